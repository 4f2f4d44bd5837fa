using System;

/// <summary>
/// Starts the game on title_1 and plays it from the commands on standard input, one a line, until
/// the input ends.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		Session session = new Session();
		string line;
		while ((line = Console.ReadLine()) != null) { session.Run(line); }
	}
}
