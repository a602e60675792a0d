/*
 * Decides on each spin which of the six reels turn fully wild and which symbol fills the clump
 * positions, using weight tables registered in the constructor. SetHydraClumpSymbols makes these
 * draws and then hands off to the base class. GetHydraClumpSymbol is queried per reel and returns
 * 0 for any wild reel. The wild reels from the last base-game spin are remembered, so later free
 * spins draw from a table named after that pair.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.RubyStarHD
{
    public class RubyStarHDMathModel : HydraPhantomMathModel
    {
        private const string REEL_SET_MAIN = "Main";
        private const string REEL_SET_FREE = "Free";

        private const string STR_CONST_WILD_REELS_BASE = "WildReels_BaseGame";
        private const string STR_CONST_BASE_CLUMP = "Myst_Symbol_Base";
        private const string STR_CONST_BASE_LADY_CLUMP = "BaseLadyClump";
        private const string STR_CONST_FS_CLUMP = "Myst_Symbol_FS";
        private const string STR_CONST_FS_AWARDED = "FreeSpinsAwarded";
        private const string STR_CONST_BONUS_GUARANTEE_CREDITS = "BonusGuarantee";

        /// <summary>
        /// False for the first free-spin call, which still uses the base wild-reel table; every
        /// free-spin call sets it to true.
        /// </summary>
        private bool bAfterInitialization = false;

        private int iClumpChoice = 1;
        /// <summary>
        /// One flag per reel, indices 0 to 5; the whole list is replaced on every
        /// SetHydraClumpSymbols call.
        /// </summary>
        private System.Collections.Generic.List<bool> bWildReels = new System.Collections.Generic.List<bool>(new[] { false, false, false, false, false, false });
        /// <summary>
        /// Zero-based indices of the wild reels from the latest base-game draw, in ascending order.
        /// </summary>
        private System.Collections.Generic.List<int> list_BaseWildReels = new System.Collections.Generic.List<int>();

        public RubyStarHDMathModel()
        {
            sReelProbKeys.Add(REEL_SET_MAIN);
            sReelProbKeys.Add(REEL_SET_FREE);

            InitWildReelBonusTables();

            sWeightKeys.Add(STR_CONST_WILD_REELS_BASE);
            sWeightKeys.Add(STR_CONST_BASE_CLUMP);
            sWeightKeys.Add(STR_CONST_BASE_LADY_CLUMP);
            sWeightKeys.Add(STR_CONST_FS_CLUMP);

            sFSKeys.Add(STR_CONST_FS_AWARDED);
            sFSKeys.Add(STR_CONST_FS_AWARDED);

            sValueKeys.Add(STR_CONST_BONUS_GUARANTEE_CREDITS);

            //force start with reel 2/4 wild because paylines shift induced by wild reels causes trouble for animation
            bWildReels[2] = true;
            bWildReels[4] = true; 
        }

        /// <summary>
        /// A wild reel overrides everything else. For clump indices -1 and -2, a choice of 1 gives
        /// 1 for -1 and 2 for -2, while any other choice, for example 5, gives 5 for both. All
        /// other indices fall back to the base class.
        /// </summary>
        override protected int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
        {
            if (bWildReels[iReel] == true)
                return 0;
            if (iClumpIndex == -1 || iClumpIndex == -2)
            {
                if (iClumpChoice == 1 && iClumpIndex == -2)
                    return iClumpChoice + 1;
                return iClumpChoice;
            }
            return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
        }

        override protected int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
            // The bonus table needs at least two entries in list_BaseWildReels; with reels 1 and 3
            // wild in the base game it reads "WildReels_Bonus_R24".
            PhantomWeightTable ptWildReel = (bDoingFreeSpins && bAfterInitialization) ? GetWildReelBonusWeightTable(list_BaseWildReels[0], list_BaseWildReels[1])
                                                                                     : GetWeightTable(STR_CONST_WILD_REELS_BASE);
            // IntToBoolVector turns the drawn ID into six reel flags.
            bWildReels = IntToBoolVector(ptWildReel.GetRandomID(), 6);
            if (!bDoingFreeSpins)
            {
                // Only base spins refresh the remembered wild reels, so free spins keep the pair
                // from the last base spin.
                list_BaseWildReels = GetBaseWildReelIDs();
            }
            else { bAfterInitialization = true; }

            // In the base game, a lady-table draw of 1 forces choice 1 and otherwise the base
            // clump table decides; free spins use the FS clump table alone.
            iClumpChoice = (bDoingFreeSpins) ? GetWeightTable(STR_CONST_FS_CLUMP).GetRandomID()
                                             : (GetWeightTable(STR_CONST_BASE_LADY_CLUMP).GetRandomID() == 1) ? 1 : GetWeightTable(STR_CONST_BASE_CLUMP).GetRandomID();
            return base.SetHydraClumpSymbols(bDoingFreeSpins);
        }

        public int GetBonusGuaranteeCredits()
        {
            // Returns the first value stored under the "BonusGuarantee" value key.
            return GetArrayListValueAt(STR_CONST_BONUS_GUARANTEE_CREDITS, 0);
        }

        private void InitWildReelBonusTables()      //Bruteforce add all tables here
        {
            int i = 0;
            // Covers every ascending pair of one-based reels 1 to 6, fifteen names in all,
            // matching the names that GetWildReelBonusWeightTable builds.
            string[] sWildReelKeys = new string [15] { "WildReels_Bonus_R12", "WildReels_Bonus_R13", "WildReels_Bonus_R14", "WildReels_Bonus_R15", "WildReels_Bonus_R16",
                                                       "WildReels_Bonus_R23", "WildReels_Bonus_R24", "WildReels_Bonus_R25", "WildReels_Bonus_R26",
                                                       "WildReels_Bonus_R34", "WildReels_Bonus_R35", "WildReels_Bonus_R36",
                                                       "WildReels_Bonus_R45", "WildReels_Bonus_R46",
                                                       "WildReels_Bonus_R56" 
                                                     };

            for (i = 0; i < sWildReelKeys.Length; i++)
                sWeightKeys.Add(sWildReelKeys[i]);
        }

        private PhantomWeightTable GetWildReelBonusWeightTable(int iFirstReelIDWild, int iSecondReelIDWild)
        {
            // Reel indices are zero-based but names are one-based, so reels 0 and 4 give
            // "WildReels_Bonus_R15"; only ascending pairs are registered.
            string sWeightTableName = "WildReels_Bonus_R" + (iFirstReelIDWild + 1) + (iSecondReelIDWild + 1);
            return mathLoader.GetWeightTable(sWeightTableName);
        }

        private System.Collections.Generic.List<int> GetBaseWildReelIDs()
        {
            int i = 0;
            System.Collections.Generic.List<int> list_BaseWildReels = new System.Collections.Generic.List<int>();
            // Scans in reel order, so the result is ascending; flags set on reels 2 and 4 give [2,
            // 4].
            for (i = 0; i < 6; i++)
                if (bWildReels[i] == true)
                    list_BaseWildReels.Add(i);

            return list_BaseWildReels;
        }
    }
}
