/// <summary>
/// Scales a level-select screen from an 800x480 design layout to the real screen. Start loads the
/// frame, background and lock textures from Resources and sizes three full-screen rects. OnGUI
/// draws the background, then the frame inside a group at menuPos, and Escape returns to the
/// MainMenu scene. drawLevel places one level button at fractions of menuPos and opens scene
/// "level" plus the number once saved progress reaches it.
/// </summary>
[System.Serializable]
public class LevelSelection : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D levelFrame;
    public UnityEngine.Texture2D backgroundScreen;
    public UnityEngine.GUIStyle unlockStyle;
    public UnityEngine.GUIStyle locked;
    public UnityEngine.Rect backgroundScreenPos;
    public UnityEngine.Rect levelslogoPos;
    public UnityEngine.Rect levelFramePos;
    public UnityEngine.Rect menuPos;
    public virtual void  Start()
    {
        levelFrame = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/bg-frame");
        backgroundScreen = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/bg_black");
        unlockStyle.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("unlocked");
        unlockStyle.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("unlocked-on");
        unlockStyle.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("unlocked-on");
        locked.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("locked");
        // GetWidth(800) and GetHeight(480) return the full screen size, so all three rects cover
        // the screen.
        backgroundScreenPos = new UnityEngine.Rect(0, 0, GetWidth(800), GetHeight(480));
        menuPos = new UnityEngine.Rect(0, 0, GetWidth(800), GetHeight(480));
        levelFramePos = new UnityEngine.Rect(0, 0, GetWidth(800), GetHeight(480));
    }

    public virtual void  Update()
    {
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
        {
            UnityEngine.Application.LoadLevel("MainMenu");
        }
    }

    public virtual void  OnGUI()
    {
        UnityEngine.GUI.DrawTexture(backgroundScreenPos, backgroundScreen);
        UnityEngine.GUI.BeginGroup(menuPos);
        UnityEngine.GUI.DrawTexture(levelFramePos, levelFrame);
        UnityEngine.GUI.EndGroup();
    }

    public virtual void  drawLevel(System.Int32 level, System.Single x, System.Single y)
    {
        // x and y are fractions of the menu size, and width and height both come from
        // menuPos.width: on an 800-wide menu the button is 80 by 64.
        UnityEngine.Rect levelButtonPos = new UnityEngine.Rect(x*menuPos.width,y*menuPos.height,0.1f*menuPos.width,0.08f*menuPos.width);
        System.Boolean isLocked = false;
        // The saved Level key defaults to 1, so level 1 is open with no save; level 3 opens once
        // Level is 3 or more.
        if (UnityEngine.PlayerPrefs.GetInt("Level",1)>=level)
        {
            isLocked = false;
        }
        else
        {
            isLocked = true;
        }

        if (!isLocked)
        {
            if (UnityEngine.GUI.Button(levelButtonPos,"",unlockStyle))
            {
                UnityEngine.Application.LoadLevel("level" + level);
            }
        }
        else if (UnityEngine.GUI.Button(levelButtonPos,"",locked))
        {
        }
    }

    public virtual System.Int32 GetHeight(System.Single value)
    {
        // Maps a value on the 480-high design onto the screen: on a 960-pixel-high screen, 240
        // becomes 50 percent, then 480 pixels.
        System.Single percent = value*100/480;
        return UnityScript.Lang.UnityBuiltins.parseInt(UnityEngine.Screen.height * percent / 100);
    }

    public virtual System.Int32 GetWidth(System.Single value)
    {
        System.Single percent = value*100/800;
        return UnityScript.Lang.UnityBuiltins.parseInt(UnityEngine.Screen.width * percent / 100);
    }

    public virtual void  Main()
    {
    }
}
