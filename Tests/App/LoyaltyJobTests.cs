/*
 * Runs the loyalty job and checks its log: the casino's states are listed, the link screen shows
 * and a wrong club ID or PIN is reported. The seeded account must end up linked to club ID 700100,
 * and cancelling must run start-up again.
 */
using Xunit;

public class LoyaltyJobTests
{
	[Fact]
	public void ALoyaltyStartLinksTheClubCardAfterAWrongPinAndCancelStartsAgain()
	{
		string output = PlayerJobRunner.Run(Jobs.Loyalty);

		Assert.Contains("-> casino's states: Nevada, New Jersey", output);
		Assert.Contains("-> screen: Loyalty Link Screen", output);
		Assert.Contains("The club ID or PIN is incorrect.", output);
		Assert.Equal("700100", Program.Server.FindAccount(Program.SEEDED_EMAIL).LoyaltyId);
		Assert.Contains("-> start-up ran again", output);
	}
}
