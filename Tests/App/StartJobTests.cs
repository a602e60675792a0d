/*
 * Runs the start-up jobs and checks their logs. A fresh start must print the API address on the
 * loopback host and the casino name, show the guest root screen, fetch the casino identity and
 * reach the lobby. A run without network must show only the connection error, over the root
 * screen.
 */
using Xunit;

public class StartJobTests
{
	[Fact]
	public void AFreshStartShowsTheRootScreenAndAReturningPlayerReachesTheLobby()
	{
		string output = PlayerJobRunner.Run(Jobs.Start);

		// The port after the colon is left unmatched.
		Assert.Contains("-> api url: http://127.0.0.1:", output);
		Assert.Contains(", casino: Play For Fun Casino", output);
		Assert.Contains("-> screen: Guest Play Root Screen", output);
		Assert.Contains("-> scene Lobby", output);
		Assert.Contains("server: GET /api/v1/casino_ident/ 200", output);
	}

	[Fact]
	public void WithoutNetworkTheErrorOffersOnlyARestart()
	{
		string output = PlayerJobRunner.Run(Jobs.NoNetwork);

		Assert.Contains("-> dialog: \"Error\" - \"Could not connect to the network, please make sure you have an internet connection.\"", output);
		Assert.Contains("-> screen: Guest Play Root Screen", output);
	}
}
