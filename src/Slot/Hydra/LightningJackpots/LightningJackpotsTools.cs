namespace RENNOTIA.Foundation.Slot.Hydra.LightningJackpots
{
    /// <summary>
    /// Helpers the game's parts share: the symbol shown at a place of the base game's reel set.
    /// </summary>
    public class LightningJackpotsTools
    {
        private HydraReelSet _reelSet_Base;

        public LightningJackpotsTools(HydraReelSet reelSet_Base)
        {
            _reelSet_Base = reelSet_Base;
        }

        /// <summary>
        /// The symbol the base reel set shows on reel iReel, visible row iRow (0 the top row; the
        /// reel set's row 0 is the buffer above it).
        /// </summary>
        public HydraSymbol GetBaseReelSetSymbolAt(int iReel, int iRow)
        {
            return _reelSet_Base.GetHydraSymbolImage(iReel, iRow + 1);
        }
    }
}
