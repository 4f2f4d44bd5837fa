/*
 * Turns each typed line into engine frames. Point and click move the pointer onto a named object
 * and run one or two frames, wait runs frames with the pointer left where it is, and show prints
 * what is live. After every frame Report compares the last printed scene with
 * EngineHost.ActiveScene and prints only a change.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the game from typed commands: point NAME, click NAME, wait SECONDS, show. It starts on
/// title_1 and prints each scene change.
/// </summary>
public class Session
{
	/// <summary>
	/// This is null until the first Report, so the starting scene is printed once.
	/// </summary>
	string scene;

	/// <summary>Starts the game on the named scene, title_1 as a player does.</summary>
	public Session(string start = "title_1")
	{
		Scenes.Register();
		EngineHost.Boot(start);
		Report();
	}

	public void Run(string line)
	{
		// The line splits into at most two parts, so a name with spaces such as Main Camera stays
		// whole.
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) { return; }
		string argument = words.Length > 1 ? words[1] : string.Empty;
		switch (words[0])
		{
			case "point":
			case "click":
				GameObject target = GameObject.Find(argument);
				if (target == null)
				{
					Console.WriteLine("no object named " + argument);
					return;
				}
				// A click on the object already pointed at takes one frame. On any other object it
				// takes two, the first of which enters it.
				if (words[0] == "point" || EngineHost.Pointed != target) { Frame(target, false); }
				if (words[0] == "click") { Frame(target, true); }
				break;
			case "wait":
				// Seconds become frames at 64 a second, rounded: wait 0.5 runs 32 frames and wait
				// 0.1 runs 6.
				int frames = (int)Math.Round(double.Parse(argument, CultureInfo.InvariantCulture) / EngineHost.FrameTime);
				for (int i = 0; i < frames; i++) { Frame(EngineHost.Pointed, false); }
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("commands: point NAME, click NAME, wait SECONDS, show");
				break;
		}
	}

	void Frame(GameObject pointer, bool click)
	{
		EngineHost.Frame(pointer, click);
		Report();
	}

	void Report()
	{
		if (scene == EngineHost.ActiveScene) { return; }
		scene = EngineHost.ActiveScene;
		Console.WriteLine("scene " + scene);
	}

	/// <summary>Prints the texts, the visible sprites and what each audio source plays.</summary>
	void Show()
	{
		Console.WriteLine("scene " + EngineHost.ActiveScene);
		foreach (GameObject obj in EngineHost.Objects)
		{
			Text text = obj.GetComponent<Text>();
			if (text != null && !string.IsNullOrEmpty(text.text))
			{
				Console.WriteLine("text " + obj.name + ": " + text.text.Replace("\n", "\\n"));
			}
			SpriteRenderer renderer = obj.GetComponent<SpriteRenderer>();
			if (renderer != null && renderer.color.a > 0)
			{
				Console.WriteLine("sprite " + obj.name + ": " + renderer.sprite?.name);
			}
			AudioSource audio = obj.GetComponent<AudioSource>();
			if (audio != null && (audio.Playing != null || audio.OneShots.Count > 0))
			{
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "audio {0}: {1} volume {2} pitch {3} sounds [{4}]", obj.name,
					audio.Playing?.name, audio.volume, audio.pitch, string.Join(" ", audio.OneShots.ConvertAll(clip => clip?.name))));
				// Clearing means each one-shot sound is printed by only one show.
				audio.OneShots.Clear();
			}
		}
	}
}
