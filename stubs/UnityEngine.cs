// A plain stand-in for the Unity engine, the scripts' host, which can't run here: only the members
// that the scripts, the example and the tests call. Engine plays the engine's part, one frame a call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// No parents here, so position and localPosition are one value.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position { get; set; }

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		/// <summary>
		/// Runs the routine at once up to its first yield; the engine moves it one step a frame.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Engine.coroutines.Add(routine);
		}
	}

	public class Camera : Behaviour
	{
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0f, 0f, 0f); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		/// <summary>
		/// Drops z.
		/// </summary>
		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2 { x = v.x, y = v.y };
		}

		public static float Distance(Vector2 a, Vector2 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>
		/// Both ends included.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * (generator.Next(16777217) / 16777216f);
		}

		/// <summary>
		/// The upper end left out.
		/// </summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	/// <summary>
	/// The engine's part: the loaded scene's objects and the frames. As for a loaded scene, each script
	/// of an active GameObject gets Awake once, then Start once, then Update each frame while enabled;
	/// after Update each coroutine that ran before the frame moves one step (any yield waits a frame).
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();

		/// <summary>
		/// Unloads every object and coroutine, as loading an empty scene does.
		/// </summary>
		public static void NewScene()
		{
			objects.Clear();
			coroutines.Clear();
		}

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			IEnumerator[] running = coroutines.ToArray();
			foreach (MonoBehaviour script in Scripts().Where(script => !script.awoken))
			{
				script.awoken = true;
				Send(script, "Awake");
			}
			foreach (MonoBehaviour script in Scripts().Where(script => script.enabled && !script.started))
			{
				script.started = true;
				Send(script, "Start");
			}
			foreach (MonoBehaviour script in Scripts().Where(script => script.enabled))
				Send(script, "Update");
			foreach (IEnumerator routine in running)
				if (!routine.MoveNext())
					coroutines.Remove(routine);
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		/// <summary>
		/// Calls the component's method of that name, private or not, as Unity sends its messages.
		/// </summary>
		internal static void Send(Component component, string message)
		{
			MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method != null)
				method.Invoke(component, null);
		}
	}
}

namespace UnityEngine.AI
{
	/// <summary>
	/// The body's navigation agent; nothing navigates here.
	/// </summary>
	public class NavMeshAgent : Behaviour
	{
	}
}
