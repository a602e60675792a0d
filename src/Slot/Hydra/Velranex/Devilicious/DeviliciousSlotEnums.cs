namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Devilicious
{
	/// <summary>
	/// The game's modes, which index its per-mode art and sounds: base and free games have their
	/// own symbols (reel sets 0 and 1, 2 and 3), the pick and the wheel their own music.
	/// </summary>
	public enum Game
	{
		BaseGame = 0,
		FreeGames = 1,
		Pickem = 2,
		WheelGame = 3
	}

	// The values below (coord lines and composition layers) are made for this build.
	public class DeviliciousSlotEnums
	{
		/// <summary>
		/// The coord line of each of the fifteen reel positions, reel by reel from the top row,
		/// where the free spin pick's tiles stand.
		/// </summary>
		public static readonly int[] _iReelRectCoordIDs = new int[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 };

		/// <summary>
		/// The coord line of each of the fifteen symbol positions, in the same order.
		/// </summary>
		public static readonly int[] _iSymbolRectCoordIDs = new int[] { 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31 };

		/// <summary>
		/// The layer of the tile fade composition that shows each free spin prize, by prize; layers
		/// 3 and 5 carry the tile background and particles.
		/// </summary>
		public static readonly int[] LAYERS_Bonus_TileFade = new int[] { 6, 7, 8, 9 };
	}
}
