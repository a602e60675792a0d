using Xunit;

public class LoyaltyJobTests
{
	[Fact(Skip = PlayerJobRunner.WAITS_FOR_START)]
	public void ALoyaltyStartLinksTheClubCardAfterAWrongPin()
	{
		string output = PlayerJobRunner.Run(Jobs.Loyalty);

		Assert.Contains("-> screen: Loyalty Link Screen", output);
		Assert.Contains("The club ID or PIN is incorrect.", output);
		Assert.Equal("700100", Program.Server.FindAccount(Program.SEEDED_EMAIL).LoyaltyId);
	}
}
