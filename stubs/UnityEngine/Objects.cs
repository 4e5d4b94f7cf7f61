// Stand-in for the Unity engine (UnityEngine): game objects, components and assets, with only the
// members that the game's scripts and the example host use. No physics, rendering or sound: the
// components keep what the scripts set, and the host sets what physics would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// In this stub a component is removed at once and a GameObject is left in place; Unity
		/// destroys either kind, after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Component component = obj as Component;
			if (component != null)
			{
				component.gameObject.components.Remove(component);
			}
		}
	}

	public class GameObject : Object
	{
		public readonly List<Component> components = new List<Component>();
		public bool active = true;
		public Transform transform;

		// Creates the object in the scene that is loading or loaded.
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.active && o.name == name);
		}

		// As Unity's serializer does, each null public GUIStyle field gets a new GUIStyle before Awake.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.name = name;
			foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (field.FieldType == typeof(GUIStyle) && field.GetValue(component) == null)
				{
					field.SetValue(component, new GUIStyle());
				}
			}
			components.Add(component);
			if (component is MonoBehaviour)
			{
				Engine.Send(component, "Awake");
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		// Calls the method on each of the object's scripts, as physics does with OnCollisionEnter.
		public void SendMessage(string methodName, object value)
		{
			// An object with no such method passes silently here, where Unity's SendMessage logs
			// an error when nothing receives the call.
			foreach (Component component in components.ToArray())
			{
				Engine.Send(component, methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Rigidbody rigidbody
		{
			get { return gameObject.rigidbody; }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public Renderer renderer
		{
			get { return gameObject.renderer; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public Component GetComponent(string type)
		{
			return gameObject.components.Find(c => c.GetType().Name == type);
		}
	}

	// Keeps the world pose; a child does not follow its parent.
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		readonly List<Transform> children = new List<Transform>();

		public Vector3 forward
		{
			get { return rotation * new Vector3(0f, 0f, 1f); }
		}

		public Vector3 up
		{
			get { return rotation * new Vector3(0f, 1f, 0f); }
		}

		/// <summary>
		/// In this stub the child stays in any earlier parent's list as well, where Unity moves it
		/// to the new parent.
		/// </summary>
		public void SetParent(Transform parent)
		{
			parent.children.Add(this);
		}

		public Transform FindChild(string name)
		{
			return children.Find(c => c.name == name);
		}

		public void Rotate(Vector3 eulerAngles)
		{
			rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Unity returns a Coroutine from this call; this stub returns nothing.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Advance(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)GetType().GetMethod(methodName).Invoke(this, null));
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
		public float drag;
		public Vector3 velocity;
		public bool sleeping;

		public void Sleep()
		{
			sleeping = true;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f;
		public bool isPlaying;
		public AudioClip lastOneShot;

		public void Play()
		{
			isPlaying = true;
		}

		/// <summary>
		/// In this stub the delay is ignored and isPlaying turns true at once, where Unity starts
		/// the sound only after that many seconds.
		/// </summary>
		public void PlayDelayed(float delay)
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			lastOneShot = clip;
		}
	}

	public class Collider : Component
	{
	}

	public class WheelCollider : Collider
	{
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public float rpm;
	}

	public class ConfigurableJoint : Component
	{
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material
	{
		public Texture mainTexture;
		public readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value)
		{
			floats[name] = value;
		}

		public override string ToString()
		{
			string text = "mainTexture " + (mainTexture == null ? "null" : mainTexture.name);
			foreach (KeyValuePair<string, float> pair in floats)
			{
				text += ", " + pair.Key + " " + pair.Value;
			}
			return text;
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Font : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Collision
	{
		public ContactPoint[] contacts;
	}

	public struct ContactPoint
	{
		public Collider otherCollider;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation
	{
		public float progress;
		public bool isDone;
	}
}
