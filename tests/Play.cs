using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One game played through the example's own scenes and commands, from a fresh state (the
/// scripts' static state as a new program has it) and its own PlayerPrefs file.
/// </summary>
public sealed class Play : IDisposable
{
	readonly string prefs = Path.GetTempFileName();
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	readonly Session session;

	/// <summary>A fresh game; <paramref name="setUp"/> forces state before the first scene wakes.</summary>
	public Play(string prefsFile = null, string start = "title_1", Action setUp = null)
	{
		foreach (FieldInfo field in typeof(SystemDataList).GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			field.SetValue(null, field.FieldType == typeof(int) ? 0 : Array.CreateInstance(typeof(int), ((Array)field.GetValue(null)).Length));
		}
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile ?? prefs);
		setUp?.Invoke();
		Console.SetOut(output);
		session = new Session(start);
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	public string Do(params string[] commands)
	{
		output.GetStringBuilder().Clear();
		foreach (string command in commands) { session.Run(command); }
		return output.ToString();
	}

	public static ControllerCodeBattle Battle => GameObject.Find("BattleController")?.GetComponent<ControllerCodeBattle>();

	/// <summary>
	/// Clicks the button, then Next after each line, until the command buttons show again or the
	/// battle ends; returns what it printed, the screen after each line included.
	/// </summary>
	public string Turn(string button)
	{
		string printed = Do("click " + button, "wait 0.5");
		for (int i = 0; i < 40 && Battle != null && Battle.phase != 0; i++) { printed += Do("click Next", "wait 0.5", "show"); }
		return printed;
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefs);
	}
}
