/// <summary>
/// The camera views that the camera button cycles through, in order.
/// </summary>
public enum eCameraAngles
{
	Normal,
	BackView,
	topview,
	steeringview
}
