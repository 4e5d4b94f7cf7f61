/*
 * Runs level scenarios with the PlayerCar_Script1 truck. The constructor selects it through
 * Scenes.truck after GameTest's constructor has set the default. The tests cover its HUD and touch
 * driving, unhitching a trailer on level4 before parking counts, and its crash, time-over and
 * pause dialogs, whose buttons sit at other positions than the default truck's.
 */
using UnityEngine;
using Xunit;

public class OlderTruckTests : GameTest
{
	const string Truck = "Model_Trucks_Doser";

	public OlderTruckTests()
	{
		// The base constructor runs first, so this assignment replaces the default truck for every
		// test here.
		Scenes.truck = "PlayerCar_Script1";
	}

	[Fact]
	public void TheHudAndTouchDrivingWorkOnItsOwnFields()
	{
		Load("level1");
		Assert.Equal("(704, 360, 80, 105.6)", Shown("accel-off").rect.ToString());
		// Touch 0 lands on the accelerator and touch 1 on the left steering strip. The rpm is set
		// so the torque reflects a gear.
		Run("touch 0 began 720 60", "touch 1 began 70 240", "rpm 120", "frames 2");
		Assert.Equal(1f, PlayerCar_Script1.throttle);
		Assert.Equal(25f, Get<WheelCollider>("FrontLeftWheel").motorTorque);
		Assert.Equal(-5f, Get<WheelCollider>("FrontLeftWheel").steerAngle);
		Assert.NotNull(Shown("accel-on"));
		Assert.Equal(2, Get<PlayerCar_Script1>(Truck).trackers.Count);
	}

	[Fact]
	public void TheTrailerUnhitchesAtItsSpotAndThenParkingSucceeds()
	{
		Load("level4");
		// With the trailer still hitched, reaching the park area alone is expected to show no
		// completion dialog.
		Run("move " + Truck + " 0 0 30", "frames 1");
		Assert.Null(Shown("level-cmplted-frame"));
		// Moving the trailer to its spot is expected to remove the joint, the wheel collider
		// object and the trailer's rigidbody, and to play one break sound.
		Run("move trialer 0.5 0 22.5", "frames 1");
		Assert.Null(Get<ConfigurableJoint>(Truck));
		Assert.Null(GameObject.Find("wheelcollider"));
		Assert.Null(Get<Rigidbody>("trialer"));
		Assert.Equal("Glass_Break-sound", Get<AudioSource>(Truck).lastOneShot.name);
		// The completion dialog only appears a frame after the unhitch.
		Run("frames 1");
		Assert.NotNull(Shown("level-cmplted-frame"));
		Run("click 310 160", "frames 1");
		Assert.Equal("LevelsMenu", Scene);
		// On a wide screen the dialog stays inside its 350-pixel group.
		Screen.width = 1920;
		Screen.height = 1080;
		Load("level3");
		Run("move " + Truck + " 0 0 30", "frames 1");
		// On 1920x1080 the 280x300 frame is expected at (780, 350), and the next-level click moves
		// to match it.
		Assert.Equal("(780, 350, 280, 300)", Shown("level-cmplted-frame").rect.ToString());
		Run("click 870 560", "frames 1");
		Assert.Equal("level4", Scene);
	}

	[Fact]
	public void CrashTimeOverAndPauseDialogsRestartOrLeaveAndEscapeQuits()
	{
		Load("level4");
		Run("hit RedBlock", "frames 1");
		Assert.NotNull(Shown("failed-frame"));
		Run("click 310 140", "frames 1");
		Assert.Equal("level4", Scene);
		Assert.False(Get<PlayerCar_Script1>(Truck).isCrashed);
		// Passing over the park area before the trailer is parked does not stop the countdown.
		Run("move " + Truck + " 0 0 30", "frames 1", "move " + Truck + " 0 0 5", "wait 160");
		Assert.NotNull(Shown("failed-frame"));
		Run("click 310 190", "frames 1");
		Assert.Equal("LevelsMenu", Scene);
		Load("level4");
		// One frame runs before the click so the pause button has been drawn.
		Run("frames 1", "click 20 20", "frames 1");
		Assert.NotNull(Shown("pause-menu-frame"));
		Run("click 310 160", "frames 1");
		Assert.False(Get<PlayerCar_Script1>(Truck).isPaused);
		Assert.Null(Shown("pause-menu-frame"));
		Run("click 740 20", "frames 1");
		// The camera button is expected to switch to the (0, 12, -10) view.
		Assert.Equal("(0, 12, -10)", Get<Transform>("Main Camera").position.ToString());
		Run("key escape", "frames 1");
		// Escape during play is expected to quit the application instead of opening the pause
		// menu.
		Assert.True(Engine.quit);
	}
}
