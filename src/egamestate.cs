/// <summary>
/// Whether the level is being played or a dialog is up.
/// </summary>
public enum egamestate
{
	play,
	nonplay
}
