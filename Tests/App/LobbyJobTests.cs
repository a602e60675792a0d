/*
 * Runs the lobby-and-game job and checks three things: the lobby lists as many games as
 * Scenes.Games holds, a locked game states its unlock level, and an open game loads its scene and
 * starts playing.
 */
using Xunit;

public class LobbyJobTests
{
	[Fact]
	public void TheLobbyListsTheGamesALockedGameTellsItsLevelAndAnOpenOneLoadsItsScene()
	{
		string output = PlayerJobRunner.Run(Jobs.LobbyAndGame);

		Assert.Contains("-> lobby lists " + Scenes.Games.Count + " games", output);
		Assert.Contains("You'll unlock this game at level 3.", output);
		Assert.Contains("-> scene JungleWildII", output);
		Assert.Contains("-> playing junglewild", output);
	}
}
