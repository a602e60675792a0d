using System;
using System.IO;

/// <summary>
/// Runs one of the Player's jobs as the README's start command does, and gives what it printed.
/// </summary>
static class PlayerJobRunner
{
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
