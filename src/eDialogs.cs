/// <summary>
/// The dialogs that end or pause a level.
/// </summary>
public enum eDialogs
{
	Success,
	warning,
	Crashed,
	TimeOver,
	Paused
}
