// Stand-in for the Unity engine, which cannot run here: the objects and components the game's
// scripts call, with only the members they call.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Copies the object that owns original, with copies of its components, puts the copy in
		/// the scene at the given place and returns the copy of original.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = (GameObject)source.MemberwiseClone();
			copy.name = source.name + "(Clone)";
			copy.components = new List<Component>();
			foreach (Component component in source.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Add(copy);
			if (original is GameObject) return copy;
			return copy.components[source.components.IndexOf((Component)original)];
		}

		/// <summary>Takes the object out of the scene at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public Transform transform { get { return GetComponent<Transform>(); } }

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found) return found;
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.Objects.Find(o => o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the named method as a coroutine, stepped once a frame.</summary>
		public void StartCoroutine(string methodName)
		{
			Engine.StartCoroutine(this, methodName);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;

		public void AddForce(Vector3 force)
		{
			AddForce(force, ForceMode.Force);
		}

		/// <summary>An impulse changes the velocity at once; a force acts over one physics step.</summary>
		public void AddForce(Vector3 force, ForceMode mode)
		{
			velocity += mode == ForceMode.Impulse ? force / mass : force / mass * Engine.FrameStep;
		}
	}

	public class ConstantForce : Behaviour
	{
		public Vector3 force;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		/// <summary>There is no sound device here: the clip is not heard.</summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class Camera : Behaviour { }

	public class ParticleSystem : Component { }

	public class Texture2D : Object { }

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}
}
