/*
 * Integer constants shared across ZeusIHD: the 5×3 grid size, reel-set indices, symbol ids, and
 * index positions into the asset map's composition and sound name lists and the coordinate
 * entries. Symbol ids index the tilemap and symbol-composition arrays. The AE_ and SND_ values
 * must stay aligned with the order of the name arrays in ZeusIHDAssetMap.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.ZeusIHD
{
    public class ZeusIHDSlotEnums
    {
        public const int REEL_COUNT = 5;
        public const int ROW_COUNT = 3;

        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        /// <summary>
        /// Two reel sets, main and free, matching the "Main" and "Free" reel probability keys added
        /// by ZeusIHDMathModel.
        /// </summary>
        public const int REEL_SET_COUNT = 2;

        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_ZEUS = 1;
        public const int SYMBOL_PEGASUS = 2;
        public const int SYMBOL_BOAT = 3;
        public const int SYMBOL_HELMET = 4;
        public const int SYMBOL_HARP = 5;
        public const int SYMBOL_VASE = 6;
        public const int SYMBOL_GOLD_COIN = 7;
        public const int SYMBOL_SILVER_COIN = 8;
        public const int SYMBOL_WREATH = 9;
        public const int SYMBOL_BONUS = 10;
        /// <summary>
        /// One past SYMBOL_BONUS, so loops over symbols run over ids 0 to 10. This value also sizes
        /// the asset map's tilemap arrays.
        /// </summary>
        public const int SYMBOL_COUNT = 11;

        public const int STATE_CLUMP_ANIMATION = 0;

        /// <summary>
        /// Each AE_ value is a position in sAECompFilenames. For example, AE_LIGHTING (15) selects
        /// the composition read into ae_Lighting.
        /// </summary>
        public const int AE_BG_REELPLATE = 0;
        public const int AE_FS_REELPLATE = 1;
        public const int AE_SYM_BONUS = 2;
        public const int AE_SYM_WILD = 3;
        public const int AE_SYM_BONUS_HIT = 4;
        public const int AE_BONUS_CREDITS_WON = 5;
        public const int AE_PAY_01 = 6;
        public const int AE_PAY_02 = 7;
        public const int AE_PAY_03 = 8;
        public const int AE_SYM_ZEUS_CLUMP = 9;
        public const int AE_FS_SYM_BONUS = 10;
        public const int AE_FS_SYM_BONUS_HIT = 11;
        public const int AE_10_FREE_SPINS_TRANSITION = 12;
        public const int AE_25_FREE_SPINS_TRANSITION = 13;
        public const int AE_100_FREE_SPINS_TRANSITION = 14;
        public const int AE_LIGHTING = 15;
        public const int AE_PRESS_TO_START = 16;
        public const int AE_ZEUS_OVERLAY = 17;
        public const int AE_ZEUS_UNDERLAY = 18;
        public const int AE_PLT_REEL_MASK = 19;

        /// <summary>
        /// Each SND_ value is a position in sSampleFilenames. The five bonus-hit values (1 to 5)
        /// end up one lower in pSample_BonusHits.
        /// </summary>
        public const int SND_INTRO = 0;
        public const int SND_BONUS_HIT_REEL_1 = 1;
        public const int SND_BONUS_HIT_REEL_2 = 2;
        public const int SND_BONUS_HIT_REEL_3 = 3;
        public const int SND_BONUS_HIT_REEL_4 = 4;
        public const int SND_BONUS_HIT_REEL_5 = 5;
        public const int SND_THUNDER = 6;
        public const int SND_FS_INTRO_INTRO = 7;
        public const int SND_FS_INTRO_LOOP = 8;
        public const int SND_FS_INTRO = 9;
        public const int SND_FS_LOOP = 10;
        public const int SND_BONUS_TALLY = 11;
        public const int SND_WILD_ANIMATION = 12;
        public const int SND_ZEUS_CLUMP = 13;

        /// <summary>
        /// Named positions of coordinate entries. COORDS_COUNT (17) is one past the last,
        /// COORDS_Coords_FS_Tally.
        /// </summary>
        public const int COORDS_Coords_GameWindow = 0;
        public const int COORDS_Coords_ReelFrame = 1;
        public const int COORDS_Coords_Reel1 = 2;
        public const int COORDS_Coords_Reel2 = 3;
        public const int COORDS_Coords_Reel3 = 4;
        public const int COORDS_Coords_Reel4 = 5;
        public const int COORDS_Coords_Reel5 = 6;
        public const int COORDS_Coords_Sym = 7;
        public const int COORDS_Coords_Sym_ClipRect = 8;
        public const int COORDS_Coords_SymZeus_ClipRect = 9;
        public const int COORDS_Coords_TouchToStart = 10;
        public const int COORDS_Coords_BigWinPanel = 11;
        public const int COORDS_Coords_BigWinText = 12;
        public const int COORDS_Coords_Retrigger = 13;
        public const int COORDS_Coords_BIgWinFontRect = 14;
        public const int COORDS_Coords_Info = 15;
        public const int COORDS_Coords_FS_Tally = 16;
        public const int COORDS_COUNT = 17;
    }
}
