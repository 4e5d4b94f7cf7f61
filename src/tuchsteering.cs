using System;
using UnityEngine;

/// <summary>
/// The truck's touch controls: each frame it reads the touches and sets the static values that
/// PlayerCar_Script drives with: the pedals, the gear and the steering axis.
/// </summary>
[Serializable]
public class tuchsteering : MonoBehaviour
{
	public bool forwardHeld;

	public bool brakeHeld;

	public float steering;

	public float throttle;

	public float brakeTorque;

	public virtual void Update()
	{
		PlayerCar_Script.isParkingGear = ReadTouches(PlayerCar_Script.btnForwardRect, PlayerCar_Script.btnBrakeRect, PlayerCar_Script.tglbtnParkingRect, PlayerCar_Script.isParkingGear);
		PlayerCar_Script.ForwardButtonPressed = forwardHeld;
		PlayerCar_Script.BrakeButtonPressed = brakeHeld;
		PlayerCar_Script.xAxis = steering;
		PlayerCar_Script.throttle = throttle;
		PlayerCar_Script.brakeTorque = brakeTorque;
	}

	/// <summary>
	/// Reads the touches that have not ended or been canceled, at GUI points (origin top-left). A touch
	/// on the accelerator or the brake holds it; one that begins on the gear toggle flips the gear (true
	/// is forward, false reverse); one in the left 35% of the screen steers, from -1 at the left edge to
	/// +1 at 35% of the width. Returns the gear.
	/// </summary>
	public virtual bool ReadTouches(Rect forwardRect, Rect brakeRect, Rect gearRect, bool isParkingGear)
	{
		forwardHeld = false;
		brakeHeld = false;
		steering = 0f;
		float steeringWidth = Screen.width * 0.35f;
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				continue;
			}
			Vector2 point = new Vector2(touch.position.x, Screen.height - touch.position.y);
			forwardHeld |= forwardRect.Contains(point);
			brakeHeld |= brakeRect.Contains(point);
			if (touch.phase == TouchPhase.Began && gearRect.Contains(point))
			{
				isParkingGear = !isParkingGear;
			}
			if (point.x < steeringWidth)
			{
				steering = point.x / steeringWidth * 2f - 1f;
			}
		}
		throttle = forwardHeld ? (isParkingGear ? 1f : -1f) : 0f;
		// The brake torque is the space key's.
		brakeTorque = brakeHeld ? 1000f : 0f;
		return isParkingGear;
	}
}
