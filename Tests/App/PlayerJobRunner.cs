using System;
using System.IO;

/// <summary>
/// Runs one of the Player's jobs as the README's start command does, and gives what it printed
/// (its output and its errors).
/// </summary>
static class PlayerJobRunner
{
	public static string Run(Action job)
	{
		Program.Boot();
		TextWriter console = Console.Out;
		TextWriter errors = Console.Error;
		var output = new StringWriter();
		TextWriter both = TextWriter.Synchronized(output);
		Console.SetOut(both);
		Console.SetError(both);
		try
		{
			job();
		}
		finally
		{
			Console.SetOut(console);
			Console.SetError(errors);
		}
		return output.ToString();
	}
}
