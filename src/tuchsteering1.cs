using System;
using UnityEngine;

/// <summary>
/// The touch controls of PlayerCar_Script1's truck: tuchsteering's touch reading, on that script's
/// static values and rectangles.
/// </summary>
[Serializable]
public class tuchsteering1 : tuchsteering
{
	public override void Update()
	{
		PlayerCar_Script1.isParkingGear = ReadTouches(PlayerCar_Script1.btnForwardRect, PlayerCar_Script1.btnBrakeRect, PlayerCar_Script1.tglbtnParkingRect, PlayerCar_Script1.isParkingGear);
		PlayerCar_Script1.ForwardButtonPressed = forwardHeld;
		PlayerCar_Script1.BrakeButtonPressed = brakeHeld;
		PlayerCar_Script1.xAxis = steering;
		PlayerCar_Script1.throttle = throttle;
		PlayerCar_Script1.brakeTorque = brakeTorque;
	}
}
