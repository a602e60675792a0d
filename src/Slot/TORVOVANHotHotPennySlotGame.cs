using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Family base of the older hot hot penny games (the five reel games with a hot hot mode that
	/// changes their pays and the weights of their random wild reel). So far it holds the family's
	/// math model, which the games' controllers set before the game starts; the games call it to
	/// build their reel strips and pays.
	/// </summary>
	public abstract class TORVOVANHotHotPennySlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// Set by the mobile controllers; the games lay out their mobile screens when it is on.
		/// </summary>
		public static bool CONFIG_mobile = false;

		/// <summary>
		/// Math model of a hot hot penny game: its reel strips, its pays (which depend on whether the
		/// hot hot mode is on) and the reel that the random wild reel feature turns wild.
		/// </summary>
		public abstract class TorvovanHotHotPennyMathAbstractClass : PhantomMathModel
		{
			/// <summary>
			/// Gives each reel its strip and puts the reels at random stops.
			/// </summary>
			public abstract void InitReelProbs(SlotReel[] slotReels);

			/// <summary>
			/// Fills slotGameSymbolPays (symbol by count) with the pays of the mode.
			/// </summary>
			public abstract void InitSymbolPays(int[,] slotGameSymbolPays, bool hotHotModeActive);

			/// <summary>
			/// Draws the reel that turns wild, with the weights of the mode.
			/// </summary>
			public abstract int GetRandomWildReel(bool hotHotModeActive);
		}

		/// <summary>
		/// The game's math model; its controller sets it before the game starts.
		/// </summary>
		public TorvovanHotHotPennyMathAbstractClass mathModel;
	}
}
