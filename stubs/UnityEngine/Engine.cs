// Stand-in for the Unity engine (UnityEngine): its player loop, scene loading, time, input and screen.
// The host (the example) hands in the build list of scenes, sets the input of each frame and runs the
// frames; the scripts see only Unity's own members.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// The build list: each scene's name and the builder that makes its objects.
		public static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		// The GUI calls of the last frame, in the order they were made.
		public static readonly List<GuiCall> gui = new List<GuiCall>();
		// A click at a GUI point (origin top-left) for the next frame's OnGUI.
		public static Vector2? click;
		public static bool quit;
		public const float step = 1f / 30f;
		internal static float levelLoadTime;
		static int frame;
		static int nextLevel = -1;
		internal static AsyncOperation loading;
		static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float resumeAt;
		}

		// Replaces the scene at once with the one at that index of the build list.
		public static void Load(int index)
		{
			objects.Clear();
			routines.Clear();
			started.Clear();
			nextLevel = -1;
			loading = null;
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].name;
			levelLoadTime = Time.time;
			Console.WriteLine("Loaded scene " + index + ": " + scenes[index].name);
			scenes[index].build();
		}

		// One frame: Start, Update, coroutines, LateUpdate and OnGUI, then any level load.
		public static void Frame()
		{
			frame++;
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (started.Add(behaviour))
				{
					Send(behaviour, "Start");
				}
			}
			Call("Update");
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.frame < frame && Time.time >= routine.resumeAt)
				{
					routines.Remove(routine);
					Advance(routine.owner, routine.body);
				}
			}
			Call("LateUpdate");
			// As in Unity, a click reaches OnGUI in an event pass of its own before the repaint.
			if (click != null)
			{
				CallOnGUI();
			}
			click = null;
			CallOnGUI();
			Time.time += step * Time.timeScale;
			if (loading != null)
			{
				loading.progress += 0.25f;
				loading.isDone = loading.progress >= 1f;
				if (!loading.isDone)
				{
					return;
				}
			}
			if (nextLevel >= 0)
			{
				Load(nextLevel);
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(o => o.active).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
		}

		// One OnGUI pass: the frame's GUI calls are recorded anew.
		static void CallOnGUI()
		{
			gui.Clear();
			GUI.offset = new Vector2();
			Call("OnGUI");
		}

		static void Call(string methodName)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.enabled)
				{
					Send(behaviour, methodName);
				}
			}
		}

		// Calls a script's method by name, if it has one; an exception is printed and the frame goes on.
		public static void Send(Component target, string methodName, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			try
			{
				method?.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
			}
		}

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds that long.
		internal static void Advance(MonoBehaviour owner, IEnumerator body)
		{
			try
			{
				if (body.MoveNext())
				{
					WaitForSeconds wait = body.Current as WaitForSeconds;
					routines.Add(new Routine { owner = owner, body = body, frame = frame, resumeAt = Time.time + (wait == null ? 0f : wait.seconds) });
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
			}
		}

		internal static bool Queue(int index, object level)
		{
			if (index < 0 || index >= scenes.Count)
			{
				Console.WriteLine("Error: scene " + level + " can't be loaded, it is not in the build list");
				return false;
			}
			nextLevel = index;
			return true;
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			Engine.Queue(Engine.scenes.FindIndex(s => s.name == name), "'" + name + "'");
		}

		public static void LoadLevel(int index)
		{
			Engine.Queue(index, index);
		}

		// Progress climbs by a quarter each frame; the scene is replaced when it is done.
		public static AsyncOperation LoadLevelAsync(int index)
		{
			AsyncOperation operation = new AsyncOperation();
			if (Engine.Queue(index, index))
			{
				Engine.loading = operation;
			}
			return operation;
		}

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			Engine.quit = true;
		}
	}

	public static class Time
	{
		public static float time;
		public static float timeScale = 1f;

		public static float timeSinceLevelLoad
		{
			get { return time - Engine.levelLoadTime; }
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode
	{
		Escape
	}

	// What the host sets for the frame: the touches, the keys down (by name) and the axes.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static readonly HashSet<string> keys = new HashSet<string>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static bool GetKey(string name)
		{
			return keys.Contains(name);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key.ToString().ToLowerInvariant());
		}

		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	public enum ScreenOrientation
	{
		LandscapeLeft
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
		public static ScreenOrientation orientation;
	}
}
