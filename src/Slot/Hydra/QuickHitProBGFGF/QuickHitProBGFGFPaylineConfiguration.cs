namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitProBGFGF
{
	/// <summary>
	/// The game's 50 lines on its 5x4 reels. The shapes are made for this build: the 50 lines of the
	/// other 5x4 machines, each once, with their colours.
	/// </summary>
	public class QuickHitProBGFGFPaylineConfiguration : PaylineConfiguration_50_Lines_5x4
	{
	}
}
