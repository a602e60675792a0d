using System;
using System.IO;

/// <summary>
/// Runs one of the Player's jobs as the README's start command does, and gives what it printed.
/// </summary>
static class PlayerJobRunner
{
	public const string WAITS_FOR_GAMES = "waits for the first slot game to come into the build (the job plays in a game)";

	public static string Run(Action job)
	{
		Program.Boot();
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			job();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
