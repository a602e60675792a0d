using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Shared base for the colossal reel games: a main five by three reel set beside a colossal
    /// five by twelve set that spin together, with colossal wilds and the top and bottom bonus
    /// symbols that trigger the free spins.
    /// </summary>
    public abstract class TORVOVANColossalReelsSlotGame : TORVOVANFiveReelSlotGame
    {
        /// <summary>
        /// Shows the denomination buttons (minus 10, plus 10, max denom level and denom).
        /// </summary>
        public static bool CONFIG_bUseChangeDenomButton = true;

        /// <summary>
        /// Draws this family's own colossal dashboard (meters and buttons) over the game.
        /// </summary>
        public static bool CONFIG_bDisplayColossalUI = true;

        /// <summary>
        /// The heat meter starts full (250 credits) unless this is set; then it starts empty and
        /// fills up.
        /// </summary>
        public static bool CONFIG_bDisplayInvertedHeatMeter = false;

        /// <summary>
        /// Math model of a colossal game: the games' own math classes derive from it. The reels of
        /// both sets hold symbol images (see SetSymbolImageIndices); mystery clumps on them are
        /// revealed after each spin as the symbol the model draws for that spin.
        /// </summary>
        public abstract class ColossalMathClass : PhantomMathModel
        {
            public abstract void InitReelProbs(SlotReel[] slotReels);
            public abstract void SetReelProbs(SlotReel[] slotReels);
            public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);
            public abstract void SetFreeSpinReelProbs(SlotReel[] slotReels);
            public abstract void InitSymbolPays(int[,] slotGameSymbolPays);

            /// <summary>
            /// Draws the symbols this spin's mystery clumps reveal (base or free-spin tables).
            /// </summary>
            public abstract void SetRevealSymbol(bool bDoingFreeSpins);

            /// <summary>
            /// Piece position of a mystery clump image, or -1 for an image that is not one.
            /// </summary>
            public abstract int GetClumpSymbolOffset(int symbol);

            /// <summary>
            /// The image the piece at clusterOffset of a clump shows once revealed, on the main set
            /// (bMainReelSet) or on the colossal set.
            /// </summary>
            public abstract int GetSymbolToRevealOnReel(int clusterOffset, bool bDoingFreeSpins, bool bMainReelSet, int reel);

            /// <summary>
            /// The image drawn for a symbol on a reel, with mystery pieces swapped for their reveal.
            /// </summary>
            public abstract int GetSymbolImageIndex(int symbol, int reel, bool bDoingFreeSpins);

            public abstract int GetFreeSpinMultiplier();
        }

        /// <summary>
        /// The game's math model; its controller sets it before the game starts.
        /// </summary>
        public ColossalMathClass mathModel;

        /// <summary>
        /// The symbols of the family: wilds (base and free spins, plain and colossal) and the top
        /// and bottom halves of the bonus symbol on either set.
        /// </summary>
        public abstract int GetFSWildSymbol();
        public abstract int GetColossalWildSymbol();
        public abstract int GetFSColossalWildSymbol();
        public abstract int GetBonusSymbolTop();
        public abstract int GetBonusSymbolBottom();
        public abstract int GetColossalBonusSymbolTop();
        public abstract int GetColossalBonusSymbolBottom();

        /// <summary>
        /// Whether candidateSymbol counts as controlSymbol on a line (wilds and colossal pieces of a
        /// symbol do).
        /// </summary>
        public abstract bool SymbolCountsAsSymbol(int controlSymbol, int candidateSymbol);

        /// <summary>
        /// Whether a symbol stays drawn over a wild carried across from the colossal set.
        /// </summary>
        public abstract bool SymbolDrawsOverWildTransfer(int symbol);

        /// <summary>
        /// Pay of count symbols of a type that pays in any position.
        /// </summary>
        public abstract int GetAnySymbolPay(int symbolType, int count);

        /// <summary>
        /// The stinger that ends the count-up.
        /// </summary>
        public abstract void PlayStinger();

        /// <summary>
        /// Draws what special symbols add over the reels; nothing unless the game has some.
        /// </summary>
        public virtual void DrawSpecialCasesForSpecialSymbols()
        {
        }

        /// <summary>
        /// The gold boxes drawn around winning symbols, and their fade.
        /// </summary>
        public virtual void RenderGoldPayboxes()
        {
        }

        public virtual void SetGoldBoxesFadeLevel(float fFadeLevel)
        {
        }
    }
}
