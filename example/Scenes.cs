// The build list of scenes, as the game's scripts need it, and what each scene holds.
using System;
using UnityEngine;

public static class Scenes
{
	// Which truck script the level scenes loaded from now on carry: PlayerCar_Script or PlayerCar_Script1.
	public static string truck = "PlayerCar_Script";

	/// <summary>
	/// The index is the build index: 0 LevelsMenu, 1 to 20 level1 to level20, 21 MainMenu, 22
	/// LevelSelection, so LoadLevel("level3") finds index 3 and the host's first Load(0) builds
	/// LevelsMenu; clearing first keeps a second call from adding the list twice.
	/// </summary>
	public static void Register()
	{
		Engine.scenes.Clear();
		Engine.scenes.Add(("LevelsMenu", LevelsMenu));
		for (int n = 1; n <= 20; n++)
		{
			// A copy for each pass: the lambdas would otherwise all share n, which is 21 once the
			// loop ends, and every level would build as level 21.
			int level = n;
			Engine.scenes.Add(("level" + level, () => Level(level)));
		}
		Engine.scenes.Add(("MainMenu", () => { }));
		Engine.scenes.Add(("LevelSelection", () => new GameObject("LevelSelection").AddComponent<LevelSelection>()));
	}

	static void LevelsMenu()
	{
		GameObject menu = new GameObject("LevelsMenu");
		GUITexture background = menu.AddComponent<GUITexture>();
		menu.AddComponent<LevelsMenuScript>().gui_Texture = background;
		new GameObject("ProgressBar").AddComponent<Renderer>();
	}

	// The truck stands at the origin facing +z, the park area 30 ahead; from level5 on, and always
	// with PlayerCar_Script1, the trailer stands behind it with its spot 22 ahead.
	static void Level(int level)
	{
		GameObject truckObject = new GameObject("Model_Trucks_Doser");
		truckObject.AddComponent<Rigidbody>();
		truckObject.AddComponent<AudioSource>();
		truckObject.AddComponent<ConfigurableJoint>();
		WheelCollider left = Wheel("FrontLeftWheel", truckObject);
		WheelCollider right = Wheel("FrontRightWheel", truckObject);
		float[] gearRatio = { 4f, 3f, 2f, 1.5f };
		// Read when the scene is built, so the host's truck command changes the truck only from
		// the next level load on.
		bool older = truck == "PlayerCar_Script1";
		if (older)
		{
			PlayerCar_Script1 car = truckObject.AddComponent<PlayerCar_Script1>();
			car.FrontLeftWheel = left;
			car.FrontRightWheel = right;
			car.GearRatio = gearRatio;
			truckObject.AddComponent<tuchsteering1>();
		}
		else
		{
			PlayerCar_Script car = truckObject.AddComponent<PlayerCar_Script>();
			car.FrontLeftWheel = left;
			car.FrontRightWheel = right;
			car.GearRatio = gearRatio;
			truckObject.AddComponent<tuchsteering>();
		}
		GameObject camera = new GameObject("Main Camera");
		camera.transform.SetParent(truckObject.transform);
		// The camera follows the truck through its target; the parent link alone moves nothing, as
		// a child transform here keeps its own pose.
		camera.AddComponent<CameraControl>().target = truckObject.transform;
		GameObject parkArea = new GameObject("parkarea");
		parkArea.transform.position = new Vector3(0f, 0f, 30f);
		parkArea.AddComponent<Renderer>();
		LevelAnimation flipbook = parkArea.AddComponent<LevelAnimation>();
		flipbook.FPS = 4f;
		flipbook.Loop = true;
		// Resources.Load gives null for a name with no file in the Resources folder, so the
		// flipbook can hold null frames.
		flipbook.frames = new Texture[] { (Texture)Resources.Load("on-stars"), (Texture)Resources.Load("off-stars"), (Texture)Resources.Load("parking") };
		GameObject block = new GameObject("RedBlock");
		// Its Collider lets the host's hit command find it and hand it to the truck's
		// OnCollisionEnter as the thing struck.
		block.transform.position = new Vector3(6f, 0f, 15f);
		block.AddComponent<Collider>();
		if (level >= 5 || older)
		{
			GameObject trailer = new GameObject("trialer");
			trailer.transform.position = new Vector3(0f, 0f, -8f);
			trailer.AddComponent<Rigidbody>();
			new GameObject("parksimble").transform.position = new Vector3(0f, 0f, 22f);
			// The host's rpm command sets every WheelCollider in the scene, so this trailer wheel
			// turns with both front wheels.
			Wheel("wheelcollider", trailer);
		}
	}

	/// <summary>
	/// Makes a named child object that carries a WheelCollider and returns the collider, so the
	/// caller can hand it to the truck script.
	/// </summary>
	static WheelCollider Wheel(string name, GameObject parent)
	{
		GameObject wheel = new GameObject(name);
		wheel.transform.SetParent(parent.transform);
		return wheel.AddComponent<WheelCollider>();
	}
}
