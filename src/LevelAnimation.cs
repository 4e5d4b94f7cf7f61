/// <summary>
/// Flips a material's main texture through frames at FPS frames per second. Start turns FPS into a
/// delay and launches Animate, which waits, shows the current frame, advances the index and starts
/// a new copy of itself; past the last frame it wraps to 0 if Loop is set, else stops.
/// </summary>
[System.Serializable]
public class LevelAnimation : UnityEngine.MonoBehaviour
{
    public System.Single FPS;
    private System.Single secondsToWait;
    public System.Boolean Loop;
    public UnityEngine.Texture[] frames;
    private System.Single currentFrame;
    public virtual void  Start()
    {
        currentFrame = 0;
        // At FPS 10 the delay is 0.1 seconds.
        secondsToWait = 1 / FPS;
        StartCoroutine(Animate());
    }

    // Animation
    public virtual System.Collections.IEnumerator  Animate()
    {
        System.Boolean finished = false;
        if (currentFrame >= frames.Length)
        {
            if (!Loop)
            {
                finished = true;
            }
            else
            {
                currentFrame = 0;
            }
        }

        yield return new UnityEngine.WaitForSeconds(secondsToWait);
        if (!finished)
        {
            renderer.material.mainTexture = frames[((System.Int32) (currentFrame))];
            currentFrame++;
            StartCoroutine("Animate");
        }

        yield return null;
    }

    public virtual void  Update()
    {
    }

    public virtual void  Main()
    {
    }
}
