/// <summary>
/// Draws a two-page level map laid out on an 800x480 design and scaled to the screen by GetWidth
/// and GetHeight. Start fills every GUIStyle with normal and pressed textures from Resources, sets
/// the label font and marks level 1 unlocked in PlayerPrefs. Each OnGUI pass draws the frame, a
/// loading badge once a level was picked, and then MapMenu, which shows ten level tiles for the
/// current Page plus page and back buttons. createLevelItem reads each level's lock flag and score
/// from PlayerPrefs to decide whether a click loads the level and how many stars to light.
/// </summary>
[System.Serializable]
public class LevelsMenuScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUISkin newSkin;
    public UnityEngine.Texture2D MenuBackgroundTexture;
    public UnityEngine.Rect levelFramePos;
    public UnityEngine.Rect menuPos;
    public UnityEngine.Texture2D levelFrame;
    public UnityEngine.GUITexture gui_Texture;
    public UnityEngine.GUIStyle level1Texture;
    public UnityEngine.GUIStyle level2Texture;
    public UnityEngine.GUIStyle level3Texture;
    public UnityEngine.GUIStyle level4Texture;
    public UnityEngine.GUIStyle level5Texture;
    public UnityEngine.GUIStyle level6Texture;
    public UnityEngine.GUIStyle level7Texture;
    public UnityEngine.GUIStyle level8Texture;
    public UnityEngine.GUIStyle level9Texture;
    public UnityEngine.GUIStyle level10Texture;
    public UnityEngine.GUIStyle level11Texture;
    public UnityEngine.GUIStyle level12Texture;
    public UnityEngine.GUIStyle level13Texture;
    public UnityEngine.GUIStyle level14Texture;
    public UnityEngine.GUIStyle level15Texture;
    public UnityEngine.GUIStyle level16Texture;
    public UnityEngine.GUIStyle level17Texture;
    public UnityEngine.GUIStyle level18Texture;
    public UnityEngine.GUIStyle level19Texture;
    public UnityEngine.GUIStyle level20Texture;
    /// <summary>
    /// Screen width and height, captured at construction and read again at the end of Start after
    /// the orientation request.
    /// </summary>
    private System.Single w;
    private System.Single h;
    public UnityEngine.GUIStyle buttonStyle;
    public UnityEngine.GUIStyle backButtonStyle;
    public UnityEngine.GUIStyle backgroundTexture;
    public UnityEngine.Texture StarTexture;
    public UnityEngine.Texture StarActiveTexture;
    public UnityEngine.Texture LevelLockedTexture;
    public UnityEngine.Texture LoadingLevelTexture;
    /// <summary>
    /// Set and polled only in startLevel, which reads its progress each frame.
    /// </summary>
    private UnityEngine.AsyncOperation asyncOperation;
    /// <summary>
    /// Set once a tile for an unlocked level is clicked; from then on OnGUI draws
    /// LoadingLevelTexture on every pass.
    /// </summary>
    private System.Boolean isLoadingLevel;
    /// <summary>
    /// Current page of the map: 1 shows levels 1 to 10, 2 shows levels 11 to 20, and any other
    /// value shows no level tiles.
    /// </summary>
    public System.Int32 Page;
    public UnityEngine.GUIStyle NextStyle;
    public UnityEngine.GUIStyle BackStyle;
    public UnityEngine.GUIStyle labels;
    public LevelsMenuScript()
    {
        w = UnityEngine.Screen.width;
        h = UnityEngine.Screen.height;
        // The map opens on the first page.
        Page = 1;
    }

    public virtual void  Start()
    {
        // The two page buttons and the back button each use an off texture normally and an on
        // texture for hover and press.
        NextStyle.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("b-off");
        NextStyle.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("b-on");
        NextStyle.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("b-on");


        BackStyle.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("n-off");
        BackStyle.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("n-on");
        BackStyle.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("n-on");

        backButtonStyle.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("back");
        backButtonStyle.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("back-on");
        backButtonStyle.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("back-on");
        // Each level tile N, from 1 to 20, gets asset LevelsMenu/levelNa normally and
        // LevelsMenu/levelNa-ON for hover and press.
        level1Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level1a");
        level1Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level1a-ON");
        level1Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level1a-ON");
        level2Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level2a");
        level2Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level2a-ON");
        level2Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level2a-ON");
        level3Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level3a");
        level3Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level3a-ON");
        level3Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level3a-ON");
        level4Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level4a");
        level4Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level4a-ON");
        level4Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level4a-ON");
        level5Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level5a");
        level5Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level5a-ON");
        level5Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level5a-ON");
        level6Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level6a");
        level6Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level6a-ON");
        level6Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level6a-ON");
        level7Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level7a");
        level7Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level7a-ON");
        level7Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level7a-ON");
        level8Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level8a");
        level8Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level8a-ON");
        level8Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level8a-ON");
        level9Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level9a");
        level9Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level9a-ON");
        level9Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level9a-ON");
        level10Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level10a");
        level10Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level10a-ON");
        level10Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level10a-ON");
        level11Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level11a");
        level11Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level11a-ON");
        level11Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level11a-ON");
        level12Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level12a");
        level12Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level12a-ON");
        level12Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level12a-ON");
        level13Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level13a");
        level13Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level13a-ON");
        level13Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level13a-ON");
        level14Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level14a");
        level14Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level14a-ON");
        level14Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level14a-ON");
        level15Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level15a");
        level15Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level15a-ON");
        level15Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level15a-ON");
        level16Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level16a");
        level16Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level16a-ON");
        level16Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level16a-ON");
        level17Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level17a");
        level17Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level17a-ON");
        level17Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level17a-ON");
        level18Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level18a");
        level18Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level18a-ON");
        level18Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level18a-ON");
        level19Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level19a");
        level19Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level19a-ON");
        level19Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level19a-ON");
        level20Texture.normal.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level20a");
        level20Texture.hover.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level20a-ON");
        level20Texture.active.background = (UnityEngine.Texture2D) UnityEngine.Resources.Load("LevelsMenu/level20a-ON");
        LoadingLevelTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("loading");
        LevelLockedTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("LevelsMenu/locked");
        // levelFrame is drawn full-screen behind the map in OnGUI; the two star textures mark
        // unearned and earned stars under each tile.
        levelFrame = (UnityEngine.Texture2D) UnityEngine.Resources.Load("bg-frame");
        StarTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("off-stars");
        StarActiveTexture = (UnityEngine.Texture) UnityEngine.Resources.Load("on-stars");
        labels.normal.textColor = UnityEngine.Color.yellow;
        // Font size is the shorter screen side divided by 15, so a 480-pixel-high landscape screen
        // gives 32.
        labels.fontSize = GetFontSize(15);
        labels.alignment = UnityEngine.TextAnchor.MiddleCenter;
        labels.font = (UnityEngine.Font) UnityEngine.Resources.Load("28 Days Later_0");
        // Both rects span the whole screen because GetWidth(800) and GetHeight(480) return the
        // full width and height.
        menuPos = new UnityEngine.Rect(0, 0, GetWidth(800), GetHeight(480));
        levelFramePos = new UnityEngine.Rect(0, 0, GetWidth(800), GetHeight(480));
        // w and h are read again after this orientation request.
        UnityEngine.Screen.orientation = UnityEngine.ScreenOrientation.LandscapeLeft;
        w = UnityEngine.Screen.width;
        h = UnityEngine.Screen.height;
        // Level 1 is marked unlocked on every start, because createLevelItem treats a missing or 0
        // LockedLevelN key as locked; Save writes the change to disk at once.
        UnityEngine.PlayerPrefs.SetInt("LockedLevel1", 1);
        UnityEngine.PlayerPrefs.Save();
    }

    public virtual void  Update()
    {
        // Escape, which Unity also reports for the Android back key, returns to MainMenu.
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
        {
            UnityEngine.Application.LoadLevel("MainMenu");
        }
    }

    public virtual void  MapMenu()
    {
        // Stretches the assigned GUITexture over the full screen on every GUI pass, so it follows
        // size changes.
        gui_Texture.pixelInset = new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height);
        // Left button, drawn with NextStyle, switches to page 1; its height is also 0.08 of the
        // screen width, so it stays square.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0.02f * UnityEngine.Screen.width, 0.77f * UnityEngine.Screen.height, 0.08f * UnityEngine.Screen.width, 0.08f * UnityEngine.Screen.width), "", NextStyle))
        {
            Page = 1;
        }

        // Right button, drawn with BackStyle, switches to page 2.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0.9f * UnityEngine.Screen.width, 0.77f * UnityEngine.Screen.height, 0.08f * UnityEngine.Screen.width, 0.08f * UnityEngine.Screen.width), "", BackStyle))
        {
            Page = 2;
        }

        if (Page == 1)
        {
            // Tiles sit in two rows of five on the 800x480 design: columns at x 50, 200, 350, 500
            // and 650, rows at y 110 and 275, each 120 by 120. On a 1600x960 screen level 5 lands
            // at 1300, 220 with size 240 by 240.
            createLevelItem(1, GetWidth(50), GetHeight(110), GetWidth(120), GetHeight(120), level1Texture);
            createLevelItem(2, GetWidth(200), GetHeight(110), GetWidth(120), GetHeight(120), level2Texture);
            createLevelItem(3, GetWidth(350), GetHeight(110), GetWidth(120), GetHeight(120), level3Texture);
            createLevelItem(4, GetWidth(500), GetHeight(110), GetWidth(120), GetHeight(120), level4Texture);
            createLevelItem(5, GetWidth(650), GetHeight(110), GetWidth(120), GetHeight(120), level5Texture);
            createLevelItem(6, GetWidth(50), GetHeight(275), GetWidth(120), GetHeight(120), level6Texture);
            createLevelItem(7, GetWidth(200), GetHeight(275), GetWidth(120), GetHeight(120), level7Texture);
            createLevelItem(8, GetWidth(350), GetHeight(275), GetWidth(120), GetHeight(120), level8Texture);
            createLevelItem(9, GetWidth(500), GetHeight(275), GetWidth(120), GetHeight(120), level9Texture);
            createLevelItem(10, GetWidth(650), GetHeight(275), GetWidth(120), GetHeight(120), level10Texture);
        }

        if (Page == 2)
        {
            // Page 2 reuses the same grid positions for levels 11 to 20.
            createLevelItem(11, GetWidth(50), GetHeight(110), GetWidth(120), GetHeight(120), level11Texture);
            createLevelItem(12, GetWidth(200), GetHeight(110), GetWidth(120), GetHeight(120), level12Texture);
            createLevelItem(13, GetWidth(350), GetHeight(110), GetWidth(120), GetHeight(120), level13Texture);
            createLevelItem(14, GetWidth(500), GetHeight(110), GetWidth(120), GetHeight(120), level14Texture);
            createLevelItem(15, GetWidth(650), GetHeight(110), GetWidth(120), GetHeight(120), level15Texture);
            createLevelItem(16, GetWidth(50), GetHeight(275), GetWidth(120), GetHeight(120), level16Texture);
            createLevelItem(17, GetWidth(200), GetHeight(275), GetWidth(120), GetHeight(120), level17Texture);
            createLevelItem(18, GetWidth(350), GetHeight(275), GetWidth(120), GetHeight(120), level18Texture);
            createLevelItem(19, GetWidth(500), GetHeight(275), GetWidth(120), GetHeight(120), level19Texture);
            createLevelItem(20, GetWidth(650), GetHeight(275), GetWidth(120), GetHeight(120), level20Texture);
        }

        // Back button at the top left, 104 by 40 design units, returns to MainMenu.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(GetWidth(25), GetHeight(5), GetWidth(104), GetHeight(40)), "", backButtonStyle))
        {
            UnityEngine.Application.LoadLevel("MainMenu");
        }
    }

    /// <summary>
    /// Draws one level tile at pixel position x, y with size w, h, which hide the class fields of
    /// the same names. A click loads the level by build index when it is unlocked; an unlocked tile
    /// gets three stars below it, lit by the saved score, and a locked one gets a padlock.
    /// </summary>
    public virtual void  createLevelItem(System.Int32 level, System.Single x, System.Single y, System.Single w, System.Single h, UnityEngine.GUIStyle levelTexture)
    {
        // The level's saved score under key levelN; GetInt returns 0 when the key is absent, which
        // lights no stars.
        System.Int32 levelStars = UnityEngine.PlayerPrefs.GetInt("level" + level);
        System.Boolean locked;
        // A level counts as locked unless its LockedLevelN key holds a nonzero value; an absent
        // key reads as 0 and locks it.
        if (UnityEngine.PlayerPrefs.GetInt("LockedLevel" + level) == 0)
        {
            locked = true;
        }
        else
        {
            locked = false;
        }

        UnityEngine.Rect levelRect = new UnityEngine.Rect(x,y,w,h);
        // The button is drawn before the lock test, so locked tiles still render and show their
        // hover texture, but a click on them loads nothing.
        if (UnityEngine.GUI.Button(levelRect,"",levelTexture) && !locked)
        {
            isLoadingLevel = true;
            // Loads by build index, so level N opens whatever scene sits at index N in the build
            // settings.
            UnityEngine.Application.LoadLevel(level);
        }

        if (!locked)
        {
            // Score thresholds: 50 or more lights three stars, 30 to 49 two, 10 to 29 one, below
            // 10 none; a score of 35 lights the first two.
            if (levelStars >= 50)
            {
                // Stars sit 130 design units below the tile top, just under the 120-high tile,
                // starting 7 units in and spaced 30 apart.
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + GetWidth(7),y + GetHeight(130),GetWidth(30),GetHeight(30)),StarActiveTexture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + GetWidth(37),y + GetHeight(130),GetWidth(30),GetHeight(30)),StarActiveTexture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + GetWidth(67),y + GetHeight(130),GetWidth(30),GetHeight(30)),StarActiveTexture);
            }

            if (levelStars >= 30 && levelStars < 50)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + GetWidth(7),y + GetHeight(130),GetWidth(30),GetHeight(30)),StarActiveTexture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + GetWidth(37),y + GetHeight(130),GetWidth(30),GetHeight(30)),StarActiveTexture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + GetWidth(67),y + GetHeight(130),GetWidth(30),GetHeight(30)),StarTexture);
            }

            if (levelStars >= 10 && levelStars < 30)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + GetWidth(7),y + GetHeight(130),GetWidth(30),GetHeight(30)),StarActiveTexture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + GetWidth(37),y + GetHeight(130),GetWidth(30),GetHeight(30)),StarTexture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + GetWidth(67),y + GetHeight(130),GetWidth(30),GetHeight(30)),StarTexture);
            }

            if (levelStars < 10)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + GetWidth(7),y + GetHeight(130),GetWidth(30),GetHeight(30)),StarTexture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + GetWidth(37),y + GetHeight(130),GetWidth(30),GetHeight(30)),StarTexture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(x + GetWidth(67),y + GetHeight(130),GetWidth(30),GetHeight(30)),StarTexture);
            }
        }

        if (locked)
        {
            // The shared buttonStyle is given the padlock texture each time a locked tile is
            // drawn.
            buttonStyle.normal.background = (UnityEngine.Texture2D) LevelLockedTexture;
            // The padlock sits 70 units right and 35 down inside the tile and measures 50 by 65
            // design units.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(x + GetWidth(70),y + GetHeight(35),GetWidth(50),GetHeight(65)),"",buttonStyle))
            {
            }
        }
    }

    public virtual System.Collections.IEnumerator  startLevel(System.Int32 level)
    {
        // Loads the scene in the background and, each frame, copies its progress, a value from 0
        // to 1, into the _Progress property of the ProgressBar object's material.
        asyncOperation = UnityEngine.Application.LoadLevelAsync(level);
        while (!asyncOperation.isDone)
        {
            // The ProgressBar object is looked up by name again on every frame after this yield.
            yield return null;
            UnityEngine.GameObject progressBar = UnityEngine.GameObject.Find("ProgressBar");
            progressBar.renderer.material.SetFloat("_Progress", asyncOperation.progress);
        }
    }

    public virtual void  OnGUI()
    {
        // The frame is drawn before the skin is set, so newSkin applies only to the controls that
        // follow.
        UnityEngine.GUI.DrawTexture(levelFramePos, levelFrame);
        UnityEngine.GUI.skin = newSkin;
        if (isLoadingLevel)
        {
            // Loading badge at the lower right, 150 by 33 design units.
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(GetWidth(600), GetHeight(410), GetWidth(150), GetHeight(33)), LoadingLevelTexture);
        }

        // MapMenu runs last so its buttons are drawn over the frame and the badge.
        MapMenu();
    }

    public virtual System.Int32 GetFontSize(System.Single Ratio)
    {
        // Divides the shorter screen side by Ratio and truncates: at 800x480, Ratio 15 gives 32.
        return ((System.Int32) (UnityEngine.Mathf.Min(UnityEngine.Screen.width, UnityEngine.Screen.height) / Ratio));
    }

    public virtual System.Int32 GetHeight(System.Int32 value)
    {
        // The 100f keeps the math in floating point; with integers, 110*100/480 would drop to 22
        // instead of about 22.9. On a 960-pixel-high screen GetHeight(110) returns 220.
        System.Single percent = value*100f/480;
        return UnityScript.Lang.UnityBuiltins.parseInt(UnityEngine.Screen.height * percent / 100);
    }

    public virtual System.Int32 GetWidth(System.Single value)
    {
        // Same scaling for the 800-wide design: on a 1600-pixel-wide screen, GetWidth(50) is 6.25
        // percent, or 100 pixels.
        System.Single percent = value*100/800;
        return UnityScript.Lang.UnityBuiltins.parseInt(UnityEngine.Screen.width * percent / 100);
    }

    public virtual void  Main()
    {
    }
}
