// Stand-in for the Unity engine (UnityEngine): not the engine, only the members the game's scripts
// call, doing the plain work behind each so that the scripts run outside Unity. See README.md.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>Drops a GameObject (or a component's GameObject) at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			EngineHost.Destroy(obj is Component c ? c.gameObject : obj as GameObject);
		}

		/// <summary>Keeps the whole GameObject across scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			EngineHost.Keep(target is Component c ? c.gameObject : target as GameObject);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool startSent;
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; }

		/// <summary>A new object joins the scene that is being built or played.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			EngineHost.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>The first component of type T, or null when the object has none.</summary>
		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found) { return found; }
			}
			return default;
		}

		/// <summary>A live object of the active scene, or a kept one, by name.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject obj in EngineHost.Objects)
			{
				if (obj.name == name) { return obj; }
			}
			return null;
		}
	}
}
