/*
 * Draws the super wheel bonus results and looks up this game's pays from keyed math tables. The
 * constructor registers reel, weight and value keys in file order. Each wheel method draws a
 * random index from a weight table, lets a cheat value replace it, and stores the index in a field
 * so that paired getters can read the matching value-list entry. Call order matters:
 * GetWedgeStopForOuterWheel sets the game type that GetWedgeStopForInnerWheel branches on, and the
 * count getters read indices that the wheel methods write. SetHydraClumpSymbols clears all of this
 * state before it calls the base evaluation.
 */
using System.Linq.Expressions;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitWildRedSuperWheel
{
    public class QuickHitWildRedSuperWheelMathModel : HydraPhantomMathModel
    {
        // Virtual Stops. These reference the keys in the Reels math file.
        // They should always in the same order in which they are written in the reels math file.

        private const string STR_REELS_MAIN = "Main";
        private const string STR_REELS_FREE = "Free";
        /// <summary>
        /// The constructor appends the numbers 0 to 80 to this prefix, giving keys Wild_Free_0
        /// through Wild_Free_80.
        /// </summary>
        private const string STR_REELS_WILD_FREE = "Wild_Free_";

        // Weights. These reference the keys in the Weights math file.
        // They should always in the same order in which they are written in the weights math file.
        private const string STR_WEIGHTS_SUPER_WHEEL = "SuperWheelOuterWheelWeights";
        private const string STR_WEIGHTS_QH_WHEEL = "QuickHitInnerWheelWeights";
        private const string STR_WEIGHTS_XPAYS_WHEEL = "XPaysInnerWheelWeights";
        private const string STR_WEIGHTS_FREE_SPINS_WHEEL = "FreeGamesInnerWheelWeights";
        private const string STR_WEIGHTS_FREE_MULTIPLIER_WHEEL = "FreeGamesMultiplierWheelWeights";
        private const string STR_WEIGHTS_WILD_FREE_SPINS_WHEEL = "WildGamesInnerWheelWeights";
        private const string STR_WEIGHTS_WILD_FREE_WILDS_ADDED_WHEEL = "WildGamesWildsAddedWheelWeights";

        // Values. These reference the keys in the Values math file.
        // They should always in the same order in which they are written in the values math file.
        private const string STR_VALUES_QH_SCATTER = "QuickHitScatterPay";
        private const string STR_VALUES_ANY_SEVENS = "AnySevenPay";
        private const string STR_VALUES_ANY_BAR = "AnyBarPay";
        private const string STR_VALUES_SUPER_WHEEL_GAME = "SuperWheelGameType";
        private const string STR_VALUES_QH_WHEEL = "QuickHitWheelScatterPay";
        private const string STR_VALUES_XPAYS_MULTIPLIER = "XPaysWheelMultiplier";
        private const string STR_VALUES_FREE_INITIAL_FS = "FreeGamesWheelInitialFreeSpins";
        private const string STR_VALUES_FREE_MULTIPLIER = "FreeGamesMultiplier";
        private const string STR_VALUES_WILD_FREE_INITIAL_FS = "WildGamesWheelInitialFreeSpins";
        private const string STR_VALUES_WILD_FREE_WILDS_ADDED = "WildGamesWildsAdded";

        /// <summary>
        /// These codes are compared with entries of the SuperWheelGameType value list. The reset
        /// value of 0 for the game type matches none of them.
        /// </summary>
        public const int iQuickHitGame = -1;
        public const int iXPaysGame = -2;
        public const int iFreeGames = -3;
        public const int iWildFreeGames = -4;
        /// <summary>
        /// Every landing index is set to this value on reset, so a getter called before its wheel
        /// has been drawn looks up entry 999.
        /// </summary>
        private const int iResetIndexVariables = 999;

        /// <summary>
        /// Each landing index is written by the method that draws its wheel and read by the getter
        /// that turns it into a game type, count or multiplier.
        /// </summary>
        private int _iSuperWheelLandingIndex = 0;
        private int _iSuperWheelGameType = 0;

        private int _iQHWheelLandingIndex = 0;

        private int _iXPaysWheelLandingIndex = 0;

        private int _iFSLandingIndex = 0;
        private int _iFSMultiplierLandingIndex = 0;
        private int _iFSMultiplier = 0;
        private int _iWildFSLandingIndex = 0;
        private int _iWildFSWildsAddedLandingIndex = 0;
        /// <summary>
        /// This must equal REEL_SET_WILD_FREE_COUNT in the enums, because the constructor registers
        /// one reel key per wild free set.
        /// </summary>
        private const int iNumberOfWildFreeReels = 81;
        private int _iWildFSWildsAdded = 0;
        /// <summary>
        /// This is the wilds-added value divided by 5 using integer division. See
        /// GetWildsAddedLandingIndex.
        /// </summary>
        private int _iWildFSWildsAddedPerReel = 0;


        /// <summary>
        /// Each cheat setter stores its value even while cheating is disabled, and that value takes
        /// effect once bIsCheatingEnabled is true. Nothing in this class clears the cheat values,
        /// so a cheat applies to every later draw until it is set back to -1.
        /// </summary>
        public int iCheatOuterWheel
        {
            get
            {
                // While cheating is disabled the getter reports -1, and GetWedgeStopForOuterWheel
                // reads through this getter, so the stored value is not applied.
                return bIsCheatingEnabled ? _iCheatOuterWheel : -1;
            }
            set
            {
                _iCheatOuterWheel = value;
            }
        }

        public int iCheatInnerWheel
        {
            get
            {
                return bIsCheatingEnabled ? _iCheatInnerWheel : -1;
            }
            set
            {
                _iCheatInnerWheel = value;
            }
        }

        public int iCheatFreeGamesMultiplier
        {
            get
            {
                return bIsCheatingEnabled ? _iCheatFreeGamesMultiplier : -1;
            }
            set
            {
                _iCheatFreeGamesMultiplier = value;
            }
        }

        public int iCheatWildFreeGamesWildsAdded
        {
            get
            {
                return bIsCheatingEnabled ? _iCheatWildFreeGamesWildsAdded : -1;
            }
            set
            {
                _iCheatWildFreeGamesWildsAdded = value;
            }
        }

        /// <summary>
        /// A value of -1 means no cheat, and every wheel method tests for it before overriding the
        /// random index.
        /// </summary>
        private int _iCheatOuterWheel = -1;
        private int _iCheatInnerWheel = -1;
        private int _iCheatFreeGamesMultiplier = -1;
        private int _iCheatWildFreeGamesWildsAdded = -1;

        /// <summary>
        /// Keys are added in the order of the math files. The reel keys end up as Main at 0, Free
        /// at 1 and Wild_Free_0 to Wild_Free_80 at 2 to 82, which matches the REEL_SET_ ids in the
        /// enums.
        /// </summary>
        public QuickHitWildRedSuperWheelMathModel()
        {
            sReelProbKeys.Add(STR_REELS_MAIN);
            sReelProbKeys.Add(STR_REELS_FREE);

            for (int i = 0; i < iNumberOfWildFreeReels; i++)
            {
                sReelProbKeys.Add(STR_REELS_WILD_FREE + i);
            }

            sWeightKeys.Add(STR_WEIGHTS_SUPER_WHEEL);
            sWeightKeys.Add(STR_WEIGHTS_QH_WHEEL);
            sWeightKeys.Add(STR_WEIGHTS_XPAYS_WHEEL);
            sWeightKeys.Add(STR_WEIGHTS_FREE_SPINS_WHEEL);
            sWeightKeys.Add(STR_WEIGHTS_FREE_MULTIPLIER_WHEEL);
            sWeightKeys.Add(STR_WEIGHTS_WILD_FREE_SPINS_WHEEL);
            sWeightKeys.Add(STR_WEIGHTS_WILD_FREE_WILDS_ADDED_WHEEL);

            sValueKeys.Add(STR_VALUES_QH_SCATTER);
            sValueKeys.Add(STR_VALUES_ANY_SEVENS);
            sValueKeys.Add(STR_VALUES_ANY_BAR);
            sValueKeys.Add(STR_VALUES_SUPER_WHEEL_GAME);
            sValueKeys.Add(STR_VALUES_QH_WHEEL);
            sValueKeys.Add(STR_VALUES_XPAYS_MULTIPLIER);
            sValueKeys.Add(STR_VALUES_FREE_INITIAL_FS);
            sValueKeys.Add(STR_VALUES_FREE_MULTIPLIER);
            sValueKeys.Add(STR_VALUES_WILD_FREE_INITIAL_FS);
            sValueKeys.Add(STR_VALUES_WILD_FREE_WILDS_ADDED);
        }

        /// <summary>
        /// The reset runs before the base call, so each call starts with no wheel result. The
        /// indices are set to 999, the game type to 0 (so no inner wheel branch matches), the free
        /// spins multiplier to 1, and the wilds counts to 0.
        /// </summary>
        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
            _iSuperWheelLandingIndex = iResetIndexVariables;
            _iQHWheelLandingIndex = iResetIndexVariables;
            _iXPaysWheelLandingIndex = iResetIndexVariables;
            _iFSLandingIndex = iResetIndexVariables;
            _iFSMultiplierLandingIndex = iResetIndexVariables;
            _iWildFSLandingIndex = iResetIndexVariables;
            _iWildFSWildsAddedLandingIndex = iResetIndexVariables;
            _iSuperWheelGameType = 0;
            _iFSMultiplier = 1; // Null Value.
            _iWildFSWildsAdded = 0;
            _iWildFSWildsAddedPerReel = 0;


            return base.SetHydraClumpSymbols(bDoingFreeSpins);
        }

        /// <summary>
        /// The number of symbols landed is used directly as the list index. For example, 5 Quick
        /// Hit symbols read entry 5, and 0 symbols read entry 0.
        /// </summary>
        public int GetQuickHitScatterPay(int iNumberOfQHSymbolsLanded)
        {
            return GetArrayListValueAt(STR_VALUES_QH_SCATTER, iNumberOfQHSymbolsLanded);
        }

        public int GetAnySevensPay(int iNumberOfSevensSymbolsLanded)
        {
            return GetArrayListValueAt(STR_VALUES_ANY_SEVENS, iNumberOfSevensSymbolsLanded);
        }

        public int GetAnyBarsPay(int iNumberOfBarsSymbolsLanded)
        {
            return GetArrayListValueAt(STR_VALUES_ANY_BAR, iNumberOfBarsSymbolsLanded);
        }

        /// <summary>
        /// The drawn index is both the wedge returned to the caller and the index into
        /// SuperWheelGameType, so the weight table and that value list must list wedges in the same
        /// order. For example, if index 3 lands and entry 3 is -3, the next
        /// GetWedgeStopForInnerWheel draws from the free games wheel.
        /// </summary>
        public int GetWedgeStopForOuterWheel()
        {
            _iSuperWheelLandingIndex = GetWeightTable(STR_WEIGHTS_SUPER_WHEEL).GetRandomID();

            if (iCheatOuterWheel != -1)
            {
                _iSuperWheelLandingIndex = _iCheatOuterWheel;
            }

            _iSuperWheelGameType = GetArrayListValueAt(STR_VALUES_SUPER_WHEEL_GAME, _iSuperWheelLandingIndex);

            return _iSuperWheelLandingIndex;
        }

        public int GetSuperWheelGameType() { return _iSuperWheelGameType; }

        /// <summary>
        /// GetWedgeStopForOuterWheel must be called first in the same spin; otherwise the game type
        /// is still 0 from the reset. The single inner cheat value overrides whichever of the four
        /// inner wheels is chosen.
        /// </summary>
        public int GetWedgeStopForInnerWheel()
        {
            if (_iSuperWheelGameType == iQuickHitGame)
            {
                _iQHWheelLandingIndex = GetWeightTable(STR_WEIGHTS_QH_WHEEL).GetRandomID();

                if (iCheatInnerWheel != -1)
                {
                    _iQHWheelLandingIndex = _iCheatInnerWheel;
                }
                return _iQHWheelLandingIndex;

            }
            else if (_iSuperWheelGameType == iXPaysGame)
            {
                _iXPaysWheelLandingIndex = GetWeightTable(STR_WEIGHTS_XPAYS_WHEEL).GetRandomID();

                if (iCheatInnerWheel != -1)
                {
                    _iXPaysWheelLandingIndex = _iCheatInnerWheel;
                }

                return _iXPaysWheelLandingIndex;
            }
            else if (_iSuperWheelGameType == iFreeGames)
            {
                _iFSLandingIndex = GetWeightTable(STR_WEIGHTS_FREE_SPINS_WHEEL).GetRandomID();

                if (iCheatInnerWheel != -1)
                {
                    _iFSLandingIndex = _iCheatInnerWheel;
                }

                return _iFSLandingIndex;
            }
            else if (_iSuperWheelGameType == iWildFreeGames)
            {
                _iWildFSLandingIndex = GetWeightTable(STR_WEIGHTS_WILD_FREE_SPINS_WHEEL).GetRandomID();

                if (iCheatInnerWheel != -1)
                {
                    _iWildFSLandingIndex = _iCheatInnerWheel;
                }

                return _iWildFSLandingIndex;
            }
            // This is reached when the game type matches none of the four codes, for example 0
            // after a reset. The result is one more than the size of the game-type list, which
            // lies past its last index.
            return GetArrayList(STR_VALUES_SUPER_WHEEL_GAME).Size() + 1;
        }

        /// <summary>
        /// This reads the index from the last Quick Hit inner wheel draw. Before that draw it is
        /// still 999 from the reset.
        /// </summary>
        public int GetNumberOfQHSymbolsFromWheel()
        {
            return GetArrayListValueAt(STR_VALUES_QH_WHEEL, _iQHWheelLandingIndex);
        }

        public int GetXPaysMultiplier()
        {
            return GetArrayListValueAt(STR_VALUES_XPAYS_MULTIPLIER, _iXPaysWheelLandingIndex);
        }

        /// <summary>
        /// This is valid only after GetWedgeStopForInnerWheel has taken the iFreeGames branch in
        /// the same spin.
        /// </summary>
        public int GetNumberOfFreeSpins()
        {
            return GetArrayListValueAt(STR_VALUES_FREE_INITIAL_FS, _iFSLandingIndex);
        }

        /// <summary>
        /// The multiplier wheel is drawn separately from the free spins count wheel. This call
        /// stores the multiplier that GetFreeSpinWinMultiplier returns, and that value stays 1
        /// until the call is made.
        /// </summary>
        public int GetFreeSpinsMultiplierLandingIndex()
        {
            _iFSMultiplierLandingIndex = GetWeightTable(STR_WEIGHTS_FREE_MULTIPLIER_WHEEL).GetRandomID();

            if (iCheatFreeGamesMultiplier != -1)
            {
                _iFSMultiplierLandingIndex = _iCheatFreeGamesMultiplier;
            }

            _iFSMultiplier = GetArrayListValueAt(STR_VALUES_FREE_MULTIPLIER, _iFSMultiplierLandingIndex);

            return _iFSMultiplierLandingIndex;
        }

        public int GetFreeSpinWinMultiplier() { return _iFSMultiplier; }

        /// <summary>
        /// This is valid only after GetWedgeStopForInnerWheel has taken the iWildFreeGames branch.
        /// </summary>
        public int GetNumberOfWildFreeSpins()
        {
            return GetArrayListValueAt(STR_VALUES_WILD_FREE_INITIAL_FS, _iWildFSLandingIndex);
        }



        /// <summary>
        /// The per-reel count uses integer division by 5, which is the same number as NUM_OF_REELS
        /// in the enums. For example, 12 wilds added gives 2 per reel with 2 left over, and 4 wilds
        /// gives 0.
        /// </summary>
        public int GetWildsAddedLandingIndex()
        {
            _iWildFSWildsAddedLandingIndex = GetWeightTable(STR_WEIGHTS_WILD_FREE_WILDS_ADDED_WHEEL).GetRandomID();

            if (iCheatWildFreeGamesWildsAdded != -1)
            {
                _iWildFSWildsAddedLandingIndex = _iCheatWildFreeGamesWildsAdded;
            }

            _iWildFSWildsAdded = GetArrayListValueAt(STR_VALUES_WILD_FREE_WILDS_ADDED, _iWildFSWildsAddedLandingIndex);
            _iWildFSWildsAddedPerReel = GetArrayListValueAt(STR_VALUES_WILD_FREE_WILDS_ADDED, _iWildFSWildsAddedLandingIndex) / 5;

            return _iWildFSWildsAddedLandingIndex;
        }

        public int GetNumberOfWildsAdded() { return _iWildFSWildsAdded; }
        public int GetNumberOfWildsAddedPerReel() { return _iWildFSWildsAddedPerReel; }
    }
}
