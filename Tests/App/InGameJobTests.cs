/*
 * Runs the in-game player job once and checks its printed log. The log must show the scene loading
 * and one spin's bet and win reaching the server and the dashboard. Auto-spin must run with turbo
 * off and then on, and the pay table must page forward and back and close. The player must end
 * back in the lobby. Every check reads the same output string, so line order matters only where a
 * regex or a multi-line Contains spans several lines.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class InGameJobTests
{
	[Fact]
	public void ASpinsBetAndWinReachTheServerAndTheDashboardShowsTheNewBalance()
	{
		string output = PlayerJobRunner.Run(Jobs.InGame);

		Assert.Contains("-> scene ReelsOfDublin", output);
		// Singleline lets the lazy .*? gaps cross newlines, so the press, submission and dashboard
		// lines must appear in that order. Example: bet 10, win 25, balance 1000 -> 1015 passes
		// the checks below, because win - bet and after - before are both 15.
		Match spin = Regex.Match(output, @"-> user presses spin\n.*?-> spin submitted: bet (\d+), win (\d+); server balance (\d+) -> (\d+)\n.*?-> dashboard: credits ([\d,]+),", RegexOptions.Singleline);
		Assert.True(spin.Success, output);
		long bet = long.Parse(spin.Groups[1].Value), win = long.Parse(spin.Groups[2].Value);
		long before = long.Parse(spin.Groups[3].Value), after = long.Parse(spin.Groups[4].Value);
		Assert.True(bet > 0);
		Assert.Equal(win - bet, after - before);
		// The dashboard prints grouped digits such as 1,015, so the commas are stripped before
		// comparing with the server's new balance.
		Assert.Equal(after, long.Parse(spin.Groups[5].Value.Replace(",", string.Empty)));

		Assert.Contains("-> auto-spin running, turbo off", output);
		Assert.Contains("-> auto-spin running, turbo on", output);
		// Exactly two stops are expected, one for each turbo setting, and [3-9] allows a single
		// digit from 3 to 9.
		Assert.Equal(2, Regex.Matches(output, @"-> auto-spin stopped after [3-9] spins").Count);
		// The pay table pages on and back and closes, and nothing throws while it shows.
		Assert.Contains("-> the game shows its pay table, page 1 of 8\n-> user taps the game's nextPageButton\n-> the game shows its pay table, page 2 of 8\n-> user taps the game's previousPageButton\n-> the game shows its pay table, page 1 of 8\n-> user taps the game's closeMenuButton\n-> the game shows SHOWING_REELS", output);
		Assert.DoesNotContain("Exception:", output);
		// Only the last scene line counts, so an earlier lobby visit cannot satisfy this; TrimEnd
		// drops a trailing carriage return or space.
		Assert.EndsWith("-> scene Lobby", output.Split('\n').Where(l => l.StartsWith("-> scene")).Last().TrimEnd());
	}
}
