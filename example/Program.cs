using System;

/// <summary>
/// Starts the game on title_1 (or on the scene named as the argument) and plays it from the
/// commands on standard input, one a line, until the input ends.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		Session session = new Session(args.Length > 0 ? args[0] : "title_1");
		string line;
		while ((line = Console.ReadLine()) != null) { session.Run(line); }
	}
}
