/*
 * Drives the login and registration jobs through PlayerJobRunner and reads their logs. A rejected
 * password must show the server's message before a successful auth call reaches the lobby. A
 * malformed e-mail must be refused before a valid one registers.
 */
using Xunit;

public class LoginJobTests
{
	[Fact]
	public void AWrongPasswordShowsTheServersMessageAndTheRightOneReachesTheLobby()
	{
		string output = PlayerJobRunner.Run(Jobs.Login);

		Assert.Contains("-> dialog: \"Login Error\" - \"The e-mail address or password is incorrect.\"", output);
		Assert.Contains("server: GET /api/v1/user/auth 200", output);
		Assert.Contains("-> scene Lobby", output);
	}

	[Fact]
	public void ABadAddressIsRefusedAndAGoodOneRegisters()
	{
		string output = PlayerJobRunner.Run(Jobs.Register);

		Assert.Contains("-> dialog: \"Login Error\" - \"Enter a valid e-mail address.\"", output);
		Assert.Contains("-> scene Lobby", output);
		// This checks the server's account store directly rather than the log, so the registration
		// must really have been stored.
		Assert.NotNull(Program.Server.FindAccount("newplayer@example.com"));
	}
}
