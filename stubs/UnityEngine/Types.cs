// Stand-in for the Unity engine (UnityEngine): not the engine, only the members the game's scripts
// call, doing the plain work behind each. See README.md.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace UnityEngine
{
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
	}

	/// <summary>Four floats, not clamped, as in the engine.</summary>
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	/// <summary>A named blank placeholder for a picture.</summary>
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	/// <summary>A named blank placeholder for a sound.</summary>
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	/// <summary>Plays nothing aloud: it records what it was told to play.</summary>
	public class AudioSource : Component
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		/// <summary>The clip that Play started, or null.</summary>
		public AudioClip Playing { get; private set; }
		/// <summary>The clips that PlayOneShot played, oldest first.</summary>
		public List<AudioClip> OneShots { get; } = new List<AudioClip>();

		public void Play() { Playing = clip; }

		public void PlayOneShot(AudioClip sound) { OneShots.Add(sound); }
	}

	/// <summary>A 1600 x 900 screen over the world, 100 pixels a unit, the world's origin at its centre.</summary>
	public class Camera : Component
	{
		const float PixelsPerUnit = 100f;
		const float CentreX = 800f;
		const float CentreY = 450f;

		/// <summary>The camera of the scene's "Main Camera" object.</summary>
		public static Camera main => GameObject.Find("Main Camera")?.GetComponent<Camera>();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3((position.x - CentreX) / PixelsPerUnit, (position.y - CentreY) / PixelsPerUnit, position.z);
		}

		internal static Vector3 WorldToScreen(Vector3 position)
		{
			return new Vector3(position.x * PixelsPerUnit + CentreX, position.y * PixelsPerUnit + CentreY, 0);
		}
	}

	public static class Time
	{
		public static float deltaTime => EngineHost.FrameTime;
	}

	public static class Input
	{
		public static Vector3 mousePosition => EngineHost.MousePosition;

		/// <summary>True on the frame of a click of the left button (0).</summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && EngineHost.MouseDown;
	}

	public static class Mathf
	{
		/// <summary>Halves go to the even neighbour, as in the engine.</summary>
		public static int RoundToInt(float f) => (int)Math.Round(f, MidpointRounding.ToEven);

		public static float Round(float f) => (float)Math.Round(f, MidpointRounding.ToEven);
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	/// <summary>
	/// Whole numbers by key, kept in a plain text file (one "key value" a line) so that a save
	/// outlives the program. The file is the PLAYERPREFS_FILE setting, else playerprefs.txt in the
	/// working folder.
	/// </summary>
	public static class PlayerPrefs
	{
		static string loadedPath;
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") is string path && path != string.Empty ? path : "playerprefs.txt";

		static Dictionary<string, int> Values
		{
			get
			{
				if (loadedPath != FilePath)
				{
					loadedPath = FilePath;
					values.Clear();
					if (File.Exists(loadedPath))
					{
						foreach (string line in File.ReadAllLines(loadedPath))
						{
							int space = line.LastIndexOf(' ');
							if (space > 0) { values[line.Substring(0, space)] = int.Parse(line.Substring(space + 1)); }
						}
					}
				}
				return values;
			}
		}

		/// <summary>The stored value, or 0 for a missing key.</summary>
		public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) { Values[key] = value; }

		/// <summary>Writes every value to the file.</summary>
		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Values) { lines.Add(pair.Key + " " + pair.Value); }
			File.WriteAllLines(FilePath, lines);
		}
	}

	public static class Application
	{
		/// <summary>The browser's stand-in: prints the address.</summary>
		public static void OpenURL(string url) { Console.WriteLine("open " + url); }
	}

	public static class WWW
	{
		/// <summary>UTF-8 percent-encoding, a space as "+".</summary>
		public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
	}
}
