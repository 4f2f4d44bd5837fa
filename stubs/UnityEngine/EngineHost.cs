// Stand-in for the Unity engine's player loop: not the engine. It holds the scenes' objects, sends
// the scripts their messages by reflection, as the engine does, and loads the scenes that the host
// program (example/) builds in code. See README.md.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		/// <summary>One frame of play time: 64 frames a second.</summary>
		public const float FrameTime = 1f / 64f;

		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static List<GameObject> sceneObjects = new List<GameObject>();
		static readonly List<GameObject> keptObjects = new List<GameObject>();
		static readonly List<GameObject> dropped = new List<GameObject>();
		static string pendingScene;

		public static string ActiveScene { get; private set; } = string.Empty;
		/// <summary>The object under the pointer, or null.</summary>
		public static GameObject Pointed { get; private set; }
		internal static bool MouseDown { get; private set; }
		internal static Vector3 MousePosition { get; private set; }

		/// <summary>The live objects: the active scene's and the kept ones.</summary>
		public static IEnumerable<GameObject> Objects
		{
			get
			{
				foreach (GameObject obj in keptObjects) { yield return obj; }
				foreach (GameObject obj in sceneObjects) { yield return obj; }
			}
		}

		/// <summary>Registers the code that builds a scene's objects, by scene name.</summary>
		public static void RegisterScene(string name, Action build)
		{
			builders[name] = build;
		}

		/// <summary>Drops every object, the kept ones too, and loads the named scene.</summary>
		public static void Boot(string scene)
		{
			keptObjects.Clear();
			dropped.Clear();
			Load(scene);
		}

		/// <summary>
		/// Runs one frame. The pointer moves onto <paramref name="pointer"/> (null: onto nothing);
		/// <paramref name="click"/> presses the left button on it for this frame.
		/// </summary>
		public static void Frame(GameObject pointer, bool click)
		{
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour script in scripts)
			{
				if (!script.startSent)
				{
					script.startSent = true;
					Send(script, "Start");
				}
			}
			if (pointer != Pointed)
			{
				if (Pointed != null) { SendAll(Pointed, "OnMouseExit"); }
				Pointed = pointer;
				if (pointer != null) { SendAll(pointer, "OnMouseEnter"); }
			}
			if (Pointed != null) { MousePosition = Camera.WorldToScreen(Pointed.transform.position); }
			MouseDown = click;
			if (click && Pointed != null) { SendAll(Pointed, "OnMouseDown"); }
			foreach (MonoBehaviour script in scripts) { Send(script, "Update"); }
			MouseDown = false;

			foreach (GameObject obj in dropped)
			{
				sceneObjects.Remove(obj);
				keptObjects.Remove(obj);
				if (Pointed == obj) { Pointed = null; }
			}
			dropped.Clear();
			if (pendingScene != null) { Load(pendingScene); }
		}

		internal static void Add(GameObject obj) { sceneObjects.Add(obj); }

		internal static void Destroy(GameObject obj)
		{
			if (obj != null) { dropped.Add(obj); }
		}

		internal static void Keep(GameObject obj)
		{
			if (obj != null && sceneObjects.Remove(obj)) { keptObjects.Add(obj); }
		}

		internal static void RequestLoad(string scene) { pendingScene = scene; }

		/// <summary>
		/// Drops the scene's objects but the kept ones, builds the named scene and wakes its
		/// objects; they start before their first Update.
		/// </summary>
		static void Load(string scene)
		{
			pendingScene = null;
			if (!builders.TryGetValue(scene, out Action build))
			{
				throw new ArgumentException("no scene is registered under the name " + scene);
			}
			sceneObjects = new List<GameObject>();
			Pointed = null;
			ActiveScene = scene;
			build();
			foreach (GameObject obj in sceneObjects.ToArray()) { SendAll(obj, "Awake"); }
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject obj in Objects)
			{
				foreach (Component component in obj.components)
				{
					if (component is MonoBehaviour script) { scripts.Add(script); }
				}
			}
			return scripts;
		}

		static void SendAll(GameObject obj, string message)
		{
			foreach (Component component in obj.components.ToArray())
			{
				if (component is MonoBehaviour script) { Send(script, message); }
			}
		}

		/// <summary>Calls the script's method of that name, if it has one. A throw is logged and play goes on.</summary>
		static void Send(MonoBehaviour script, string message)
		{
			Type type = script.GetType();
			if (!messages.TryGetValue((type, message), out MethodInfo method))
			{
				method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				messages[(type, message)] = method;
			}
			if (method == null) { return; }
			try
			{
				method.Invoke(script, null);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}
}
