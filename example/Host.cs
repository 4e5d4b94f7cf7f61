// The example host: it does Unity's part for the game's scripts on the engine stand-in. It starts the
// game with scene 0 of the build list, runs the player loop and feeds the input that it reads from
// standard input, one command a line (README.md lists them).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	// The fingers down, by id.
	public static readonly Dictionary<int, Touch> fingers = new Dictionary<int, Touch>();

	public static void Main()
	{
		Scenes.Register();
		Engine.Load(0);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
		{
			return;
		}
		string rest = line.Trim().Substring(words[0].Length).Trim();
		try
		{
			switch (words[0])
			{
				case "load":
					Application.LoadLevel(rest);
					break;
				case "truck":
					Scenes.truck = rest;
					break;
				case "frames":
					Frames(int.Parse(words[1]));
					break;
				case "wait":
					Frames((int)Math.Round(Number(words[1]) / Engine.step));
					break;
				case "touch":
					int id = int.Parse(words[1]);
					TouchPhase phase = Enum.Parse<TouchPhase>(words[2], true);
					fingers[id] = new Touch { fingerId = id, phase = phase, position = new Vector2(Number(words[3]), Number(words[4])) };
					break;
				case "key":
					Input.keys.Add(words[1]);
					break;
				case "mouse":
					Input.axes["Mouse X"] = Number(words[1]);
					Input.axes["Mouse Y"] = Number(words[2]);
					break;
				case "click":
					Engine.click = new Vector2(Number(words[1]), Number(words[2]));
					break;
				case "move":
					string name = string.Join(" ", words.Skip(1).Take(words.Length - 4));
					GameObject.Find(name).transform.position = new Vector3(Number(words[^3]), Number(words[^2]), Number(words[^1]));
					break;
				case "rpm":
					foreach (WheelCollider wheel in Engine.objects.SelectMany(o => o.components).OfType<WheelCollider>())
					{
						wheel.rpm = Number(words[1]);
					}
					break;
				case "hit":
					ContactPoint contact = new ContactPoint { otherCollider = GameObject.Find(rest).GetComponent<Collider>() };
					GameObject.Find("Model_Trucks_Doser").SendMessage("OnCollisionEnter", new Collision { contacts = new[] { contact } });
					break;
				case "screen":
					Engine.gui.ForEach(Console.WriteLine);
					break;
				case "show":
					Show(Engine.objects.Find(o => o.name == rest));
					break;
				case "prefs":
					foreach (KeyValuePair<string, int> pair in PlayerPrefs.values)
					{
						Console.WriteLine(pair.Key + " = " + pair.Value);
					}
					break;
				default:
					Console.WriteLine("Unknown command: " + words[0]);
					break;
			}
		}
		catch (Exception e)
		{
			Console.WriteLine("Can't run '" + line + "': " + e.Message);
		}
	}

	// Runs frames with the touches held: began and moved last one frame, then stand still; ended and
	// canceled last one frame, then are gone. Keys and axes last one frame.
	public static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
		{
			Input.touches = fingers.Values.ToArray();
			Engine.Frame();
			Input.keys.Clear();
			Input.axes.Clear();
			foreach (Touch touch in Input.touches)
			{
				Touch still = touch;
				still.phase = TouchPhase.Stationary;
				fingers[touch.fingerId] = still;
				if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				{
					fingers.Remove(touch.fingerId);
				}
			}
		}
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	// Prints the object's pose and active flag, then the public fields and properties of each of its
	// components, static ones included, less the engine's own base members.
	static void Show(GameObject shown)
	{
		Console.WriteLine(shown.name + ": position " + shown.transform.position + ", rotation " + shown.transform.rotation.eulerAngles + ", active " + shown.active);
		foreach (Component component in shown.components)
		{
			Console.WriteLine("  " + component.GetType().Name);
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;
			foreach (MemberInfo member in component.GetType().GetFields(flags).Concat<MemberInfo>(component.GetType().GetProperties(flags)))
			{
				if (member.DeclaringType.IsAssignableFrom(typeof(MonoBehaviour)) && member.Name != "enabled")
				{
					continue;
				}
				object value = member is FieldInfo ? ((FieldInfo)member).GetValue(component) : ((PropertyInfo)member).GetValue(component);
				Console.WriteLine("    " + member.Name + " = " + Format(value));
			}
		}
	}

	static string Format(object value)
	{
		if (value is UnityEngine.Object)
		{
			return ((UnityEngine.Object)value).name;
		}
		if (value is GUIStyle)
		{
			return Format(((GUIStyle)value).normal.background);
		}
		if (value is Quaternion)
		{
			return ((Quaternion)value).eulerAngles.ToString();
		}
		if (value is DictionaryEntry)
		{
			return Format(((DictionaryEntry)value).Key) + ": " + Format(((DictionaryEntry)value).Value);
		}
		if (value is IEnumerable && !(value is string))
		{
			return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Format)) + "]";
		}
		return value == null ? "null" : value.ToString();
	}
}
