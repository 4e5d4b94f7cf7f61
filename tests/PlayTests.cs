/*
 * Plays level scenarios with the default PlayerCar_Script truck. They cover the HUD layout on
 * GameTest's 800x480 screen, touch driving, gears, parking, the failure and pause dialogs, camera
 * views and layout scaling. Input goes in as host command lines. Results are read from the truck's
 * static and instance fields, the wheel colliders, the audio source, PlayerPrefs and the last
 * frame's GUI calls. Park puts the truck at (0, 0, 30), which TheParkAreaSpansPlusMinus08InXAndZ
 * shows is inside the park area.
 */
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
	const string Truck = "Model_Trucks_Doser";

	static PlayerCar_Script Car()
	{
		return Get<PlayerCar_Script>(Truck);
	}

	// Loads the level and puts the truck in its park area.
	static void Park(string level)
	{
		Load(level);
		Run("move " + Truck + " 0 0 30", "frames 2");
	}

	[Fact]
	public void TheHudShowsTheControlsAndTheCountdownAndTheEngineStarts()
	{
		Load("level1");
		Run("frames 1");
		Assert.Equal("(720, 280, 60, 139)", Shown("accelerator").rect.ToString());
		Assert.Equal("(660, 120, 130, 130)", Shown("parking").rect.ToString());
		Assert.Equal("(550, 350, 100, 69)", Shown("brake").rect.ToString());
		Assert.Equal(new[] { "camera", "pause" }, Buttons());
		// The countdown is expected to read 159 right after the level starts.
		Assert.Equal("Time : 159", Engine.gui.Find(c => c.kind == "Box").text);
		AudioSource audio = Get<AudioSource>(Truck);
		Assert.Equal("startsound", audio.lastOneShot.name);
		Assert.Equal("EngineIdle", audio.clip.name);
		Assert.True(audio.isPlaying);
	}

	[Fact]
	public void TouchesDriveBrakeSteerAndAreTracked()
	{
		Load("level1");
		WheelCollider wheel = Get<WheelCollider>("FrontLeftWheel");
		Run("touch 0 began 750 130", "touch 1 began 0 240", "frames 2");
		// The pressed accelerator is expected to be drawn 15 pixels lower and 14 shorter (295 and
		// 125 instead of 280 and 139).
		Assert.Equal(12.5f, wheel.motorTorque);
		// A touch at x 0 is expected to steer fully left, giving -10.
		Assert.Equal(-10f, wheel.steerAngle);
		Assert.Equal("(720, 295, 60, 125)", Shown("accelerator").rect.ToString());
		Assert.Equal(2, Car().trackers.Count);
		// A third touch on the reverse control is expected to flip the torque to -12.5.
		Run("touch 2 began 700 300", "frames 2");
		Assert.Equal(-12.5f, wheel.motorTorque);
		Assert.NotNull(Shown("reverse"));
		// Once every touch is released and one touch lands elsewhere, only the brake acts: torque
		// 0, brake 1000, and the brake image drawn 15 lower. That single touch is the only tracker
		// left.
		Run("touch 0 ended 750 130", "touch 1 ended 0 240", "touch 2 ended 700 300", "touch 3 began 600 100", "frames 2");
		Assert.Equal(0f, wheel.motorTorque);
		Assert.Equal(1000f, wheel.brakeTorque);
		Assert.Equal("(550, 365, 100, 59)", Shown("brake").rect.ToString());
		Assert.Single(Car().trackers);
	}

	[Fact]
	public void TheGearboxShiftsUpAndDownAndPitchAndDragFollow()
	{
		Load("level1");
		AudioSource audio = Get<AudioSource>(Truck);
		// rpm 120 is expected to select gear 2 with pitch 2. One frame later the pitch is expected
		// to read 1.8, compared to 4 decimal places.
		Run("rpm 120", "frames 1");
		Assert.Equal(2, Car().CurrentGear);
		Assert.Equal(2f, audio.pitch);
		Run("frames 1");
		Assert.Equal(1.8f, audio.pitch, 4);
		Run("rpm 30", "frames 1");
		Assert.Equal(0, Car().CurrentGear);
		// A speed of 25 along z is expected to set the drag to 0.1.
		Get<Rigidbody>(Truck).velocity = new Vector3(0f, 0f, 25f);
		Run("frames 1");
		Assert.Equal(0.1f, Get<Rigidbody>(Truck).drag, 4);
	}

	[Fact]
	public void ShiftGearsKeepsTheGearWhenNoneFits()
	{
		Load("level1");
		// rpm 200 and rpm 10 are both expected to leave the gear at 0.
		Run("rpm 200", "frames 1");
		Assert.Equal(0, Car().CurrentGear);
		Run("rpm 10", "frames 1");
		Assert.Equal(0, Car().CurrentGear);
	}

	[Fact]
	public void ParkingSavesTheScoreUnlocksTheNextLevelAndTheDialogLoadsOn()
	{
		Park("level1");
		// The saved score is the 159 seconds left on the countdown.
		Assert.Equal(159, PlayerPrefs.GetInt("level1"));
		Assert.Equal(1, PlayerPrefs.GetInt("LockedLevel2"));
		Assert.NotNull(Shown("level-cmplted-frame"));
		// The dialog's three click spots lead to the next level, a restart of the same level and
		// the levels menu.
		Run("click 430 160", "frames 1");
		Assert.Equal("level2", Scene);
		Park("level1");
		Run("click 300 230", "frames 1");
		Assert.Equal("level1", Scene);
		Assert.False(Car().levelCompleted);
		Park("level1");
		Run("click 270 300", "frames 1");
		Assert.Equal("LevelsMenu", Scene);
	}

	[Fact]
	public void TheParkAreaSpansPlusMinus08InXAndZ()
	{
		// Each position starts from a fresh load. Offsets of 0.8 from (0, 30) count as parked, and
		// offsets of 0.9 do not.
		string[] inside = { "0.8 0 30", "-0.8 0 30", "0 0 30.8", "0 0 29.2" };
		string[] outside = { "0.9 0 30", "-0.9 0 30", "0 0 30.9", "0 0 29.1" };
		foreach (string position in inside)
		{
			Load("level1");
			Run("move " + Truck + " " + position, "frames 1");
			Assert.True(Car().levelCompleted, position);
		}
		foreach (string position in outside)
		{
			Load("level1");
			Run("move " + Truck + " " + position, "frames 1");
			Assert.False(Car().levelCompleted, position);
		}
	}

	[Fact]
	public void WithATrailerOnlyLevel5And6Complete()
	{
		// On level7, reaching the area is expected to show a warning and the restart button
		// instead of completing.
		Park("level7");
		Assert.NotNull(Shown("warning"));
		Assert.Equal(new[] { "camera", "pause", "restart-off" }, Buttons());
		Park("level5");
		Assert.NotNull(Shown("level-cmplted-frame"));
		// Completing level5 is expected to store 6 under LockedLevel6, not 1.
		Assert.Equal(6, PlayerPrefs.GetInt("LockedLevel6"));
		// After completion the game clock is expected to stand still over three more frames.
		float time = Time.time;
		Run("frames 3");
		Assert.Equal(time, Time.time);
	}

	[Fact]
	public void TouchingRedBlockFailsTheLevel()
	{
		Load("level1");
		string output = Run("hit RedBlock", "frames 2");
		Assert.Contains("interstitial requested", output);
		Assert.Equal("Glass_Break-sound_author-000000000", Get<AudioSource>(Truck).lastOneShot.name);
		Assert.NotNull(Shown("failed-frame"));
		Assert.Equal(new[] { "restart-off", "main-menu-off" }, Buttons());
		Run("click 310 260", "frames 1");
		Assert.Equal("LevelsMenu", Scene);
	}

	[Fact]
	public void TheTimeOverDialogShowsWhenTheCountdownEnds()
	{
		Load("level1");
		// After 158 seconds the countdown has not yet run out. Two more seconds end it.
		Run("wait 158");
		Assert.Null(Shown("failed-frame"));
		Run("wait 2");
		Assert.True(Car().timeOver);
		Assert.NotNull(Shown("failed-frame"));
		Assert.Equal(new[] { "restart-off", "main-menu-off" }, Buttons());
	}

	[Fact]
	public void PauseStopsTheCountdownAndResumeMovesTheDeadline()
	{
		Load("level1");
		string output = Run("click 40 40", "frames 1");
		Assert.Contains("interstitial requested", output);
		Assert.NotNull(Shown("pause-menu-frame"));
		Assert.Equal(1, PlayerPrefs.GetInt("pause"));
		// While paused, ten seconds pass and the display is expected to stay at 159.
		Run("wait 10");
		Assert.Equal("Time : 159", Engine.gui.Find(c => c.kind == "Box").text);
		Run("click 310 170", "frames 1");
		// Resuming is expected to move the deadline out by the ten paused seconds, to just over
		// 169.
		Assert.InRange(Car().timeDuration, 169.0, 169.2);
		Assert.Null(Shown("pause-menu-frame"));
		// The first escape is expected to pause, and a second escape to leave for the levels menu.
		Run("key escape", "frames 1");
		Assert.NotNull(Shown("pause-menu-frame"));
		Run("key escape", "frames 1");
		Assert.Equal("LevelsMenu", Scene);
	}

	[Fact]
	public void TheCameraButtonCyclesThroughTheViews()
	{
		Load("level1");
		Transform camera = Get<Transform>("Main Camera");
		// The first click is expected to give the (0, 12, -10) view and the second the (0, 3, -20)
		// view. The fifth click returns to the first view's exact position and rotation, so the
		// cycle holds four views.
		Run("click 760 40", "frames 1");
		Assert.Equal("(0, 12, -10)", camera.position.ToString());
		Vector3 backView = camera.position;
		Quaternion backViewRotation = camera.rotation;
		Assert.True(PlayerCar_Script.cameraTouchEnabled);
		Run("click 760 40", "frames 1");
		Assert.Equal("(0, 3, -20)", camera.position.ToString());
		Assert.False(PlayerCar_Script.cameraTouchEnabled);
		Run("click 760 40", "frames 1", "click 760 40", "frames 1");
		Assert.False(PlayerCar_Script.CameraViewChanged);
		Run("click 760 40", "frames 1");
		Assert.Equal(backView, camera.position);
		Assert.Equal(backViewRotation, camera.rotation);
	}

	[Fact]
	public void DialogShowsTheLevelCompleteFrameOnlyWhenCompleted()
	{
		Load("level1");
		// The GUI calls are cleared so that only dialog's own calls remain to check.
		Engine.gui.Clear();
		Car().dialog();
		Assert.Empty(Engine.gui);
		Car().levelCompleted = true;
		Car().dialog();
		Assert.Equal("DrawTexture (20, 10, 280, 300) level-cmplted-frame ", Engine.gui[0].ToString());
		Assert.Equal("restart-off", Engine.gui[1].image);
	}

	[Fact]
	public void TouchSteeringRangeGearToggleAndRelease()
	{
		Load("level1");
		Run("touch 0 began 0 240", "frames 1");
		// Steering maps x to x / 140 - 1: 0 gives -1 and 266 gives 0.9. At x 280 the touch is
		// expected to give 0 instead of 1.
		Assert.Equal(-1f, PlayerCar_Script.xAxis);
		Run("touch 0 moved 266 240", "frames 1");
		Assert.Equal(0.9f, PlayerCar_Script.xAxis, 4);
		Run("touch 0 moved 280 240", "frames 1");
		Assert.Equal(0f, PlayerCar_Script.xAxis);
		// Holding the reverse control for three frames is expected to leave parking gear.
		Run("touch 1 began 700 300", "frames 3");
		Assert.False(PlayerCar_Script.isParkingGear);
		// After reverse, the forward control is expected to give a throttle of -1 while held and 0
		// once released.
		Run("touch 1 ended 700 300", "touch 2 began 750 130", "frames 1");
		Assert.True(PlayerCar_Script.ForwardButtonPressed);
		Assert.Equal(-1f, PlayerCar_Script.throttle);
		Run("touch 2 ended 750 130", "frames 1");
		Assert.False(PlayerCar_Script.ForwardButtonPressed);
		Assert.Equal(0f, PlayerCar_Script.throttle);
	}

	[Fact]
	public void TheLayoutScalesFromTheDesignToTheScreen()
	{
		Screen.width = 1600;
		Screen.height = 960;
		Load("level1");
		// Every value is expected to double from the 800x480 layout: 720, 280, 60 and 139 become
		// 1440, 560, 120 and 278.
		Assert.Equal("(1440, 560, 120, 278)", PlayerCar_Script.btnForwardRect.ToString());
		Load("LevelsMenu");
		Assert.Equal("(100, 220, 240, 240)", Shown("level1a").rect.ToString());
	}
}
