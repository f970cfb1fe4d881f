// Stand-in for the Unity engine's player loop: the host side that the example and the tests use.
// It loads the scenes the host registers and runs the scripts' messages as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Seconds of one frame at a time scale of 1.</summary>
		public const float FrameStep = 0.02f;

		/// <summary>The builders of the scenes by index; each returns the scene's objects.</summary>
		public static Dictionary<int, Func<GameObject[]>> Scenes = new Dictionary<int, Func<GameObject[]>>();

		/// <summary>The objects in the loaded scene.</summary>
		public static List<GameObject> Objects = new List<GameObject>();

		internal static int level;
		internal static int pendingLevel = -1;
		internal static AsyncOperation pendingLoad;
		internal static List<GameObject> destroyed = new List<GameObject>();
		internal static Vector2? click;
		internal static string typed;
		static Queue<Touch> touchQueue = new Queue<Touch>();
		static HashSet<Component> started = new HashSet<Component>();
		static List<IEnumerator> coroutines = new List<IEnumerator>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Replaces the scene with a new one from the builder of that index.</summary>
		public static void Load(int index)
		{
			Objects.Clear();
			started.Clear();
			coroutines.Clear();
			level = index;
			foreach (GameObject obj in Scenes[index]()) Add(obj);
		}

		/// <summary>Runs frames for the given seconds of play.</summary>
		public static void Run(float seconds)
		{
			for (int frame = 0; frame < Math.Round(seconds / FrameStep); frame++) Frame();
		}

		public static void Frame()
		{
			foreach (Component component in Scripts())
			{
				if (started.Add(component)) Send(component, "Start");
			}
			Input.touches = touchQueue.Count > 0 ? new[] { touchQueue.Dequeue() } : new Touch[0];
			if (Time.timeScale != 0) SendAll("FixedUpdate");
			SendAll("Update");
			foreach (IEnumerator coroutine in coroutines.ToArray())
			{
				AsyncOperation waiting = coroutine.Current as AsyncOperation;
				if (waiting != null && !waiting.isDone) continue;
				if (!coroutine.MoveNext()) coroutines.Remove(coroutine);
			}
			// Layout and repaint: the GUI runs twice a frame.
			for (int pass = 0; pass < 2; pass++)
			{
				GUI.Drawn = new List<Drawn>();
				SendAll("OnGUI");
			}
			click = null;
			typed = null;
			Objects.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			if (pendingLevel >= 0)
			{
				int index = pendingLevel;
				pendingLevel = -1;
				Load(index);
				pendingLoad.isDone = true;
			}
		}

		/// <summary>A click at this point goes to the first button of the next frame that holds it.</summary>
		public static void Click(float x, float y)
		{
			click = new Vector2(x, y);
		}

		/// <summary>A touch begins at x1 on the next frame and ends at x2 on the frame after.</summary>
		public static void Swipe(float x1, float x2)
		{
			touchQueue.Enqueue(new Touch { position = new Vector2(x1, 0), phase = TouchPhase.Began });
			touchQueue.Enqueue(new Touch { position = new Vector2(x2, 0), phase = TouchPhase.Ended });
		}

		/// <summary>The text goes to the next frame's first text field.</summary>
		public static void Type(string text)
		{
			typed = text;
		}

		/// <summary>The player meets the scene's object of that tag, or a new one where there is none.</summary>
		public static void Hit(GameObject player, string tag)
		{
			GameObject other = GameObject.FindGameObjectWithTag(tag) ?? new GameObject(tag) { tag = tag };
			Collider collider = new Collider { gameObject = other };
			foreach (Component component in player.components.ToArray())
			{
				Send(component, "OnCollisionEnter", new Collision { gameObject = other });
				Send(component, "OnTriggerEnter", collider);
			}
		}

		internal static void Add(GameObject obj)
		{
			Objects.Add(obj);
			foreach (Component component in obj.components.ToArray()) Send(component, "Awake");
		}

		internal static void StartCoroutine(MonoBehaviour owner, string methodName)
		{
			IEnumerator routine = (IEnumerator)Find(owner, methodName).Invoke(owner, null);
			if (routine.MoveNext()) coroutines.Add(routine);
		}

		static List<Component> Scripts()
		{
			List<Component> scripts = new List<Component>();
			foreach (GameObject obj in Objects.ToArray())
			{
				foreach (Component component in obj.components)
				{
					if (component is MonoBehaviour) scripts.Add(component);
				}
			}
			return scripts;
		}

		static void SendAll(string message)
		{
			foreach (Component component in Scripts())
			{
				GUI.skin = null;
				Send(component, message);
			}
		}

		/// <summary>Calls the script's method of that name, private ones included; an error in it is
		/// reported and the frame goes on, as in the engine.</summary>
		static void Send(Component component, string message, params object[] args)
		{
			MethodInfo method = Find(component, message);
			if (method == null) return;
			try
			{
				method.Invoke(component, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException error)
			{
				Console.Error.WriteLine(error.InnerException);
			}
		}

		static MethodInfo Find(Component component, string name)
		{
			Type type = component.GetType();
			MethodInfo method;
			if (!methods.TryGetValue((type, name), out method))
			{
				method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(type, name)] = method;
			}
			return method;
		}
	}
}
