using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene and one clock, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the example joins it: scenes from its build list, input through its commands.
/// Each test starts as a fresh run of the game would.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Scenes.Register();
		Scenes.truck = "PlayerCar_Script";
		Host.fingers.Clear();
		PlayerPrefs.values.Clear();
		Screen.width = 800;
		Screen.height = 480;
		Time.timeScale = 1f;
		Engine.quit = false;
		PlayerCar_Script.isParkingGear = true;
		PlayerCar_Script1.isParkingGear = true;
		PlayerCar_Script.cameraTouchEnabled = true;
	}

	// Loads the scene at once and runs its first frame.
	protected static void Load(string scene)
	{
		Engine.Load(Engine.scenes.FindIndex(s => s.name == scene));
		Host.Frames(1);
	}

	// Runs host commands and returns what they printed.
	protected static string Run(params string[] lines)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			foreach (string line in lines)
			{
				Host.Run(line);
			}
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	protected static string Scene
	{
		get { return Application.loadedLevelName; }
	}

	// The last frame's first GUI call that shows this image, or null.
	protected static GuiCall Shown(string image)
	{
		return Engine.gui.Find(c => c.image == image);
	}

	protected static string[] Buttons()
	{
		return Engine.gui.Where(c => c.kind == "Button").Select(c => c.image).ToArray();
	}

	protected static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
