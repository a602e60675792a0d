/*
 * Abstract math model for a cat-themed slot, built on PhantomMathModel, that declares the contract
 * a concrete game must implement. It covers reel probability setup for base and free spins,
 * separate cat reels, fifth-cat multiplier weights and scatter pay tables. The protected fields
 * give subclasses shared storage for those pays and weight tables, and holding no logic here
 * leaves every value to the subclass.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.OMGKittens{
    public abstract class OMGKittensMathClass : PhantomMathModel{
        /// <summary>
        /// Two scatter pay arrays, one per kind of cat match, kept side by side for subclasses to
        /// fill.
        /// </summary>
        protected int[] matchingCatsScatterPay;
        protected int[] differentCatsScatterPay;
        protected int[] iWhiskersPayout;
        /// <summary>
        /// Weight tables come in pairs, one for the chance of a multiplier and one for its value,
        /// with separate free-spin copies.
        /// </summary>
        protected PhantomWeightTable pwtFifthCatMultiplierChance;
        protected PhantomWeightTable pwtFifthCatActualMultiplier;
        protected PhantomWeightTable pwtFreeSpinFifthCatMultiplierChance;
        protected PhantomWeightTable pwtFreeSpinFifthCatActualMultiplier;

        #region Abstract Methods

        public abstract void InitReelProbs(SlotReel[] slotReels);
        public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);
        public abstract void InitCatReelProbs(SlotReel[] pSlotReels_Cats, bool bRandomizeCats);
        public abstract void InitFreeSpinCatReelProbs(SlotReel[] pSlotReels_Cats, bool bRandomizeCats);
        public abstract void InitFifthCatMultiplierWeights();
        public abstract void InitFreeSpinFifthCatMultiplierWeights();
        public abstract void InitSymbolPays(int[,] symbolPays);

        public abstract void InitScatterPays();
        public abstract void InitializeWhiskersScatterPayout();

        public abstract void SetCatReelProbs(SlotReel[] pSlotReels_Cats);
        /// <summary>
        /// Fifth-reel setup takes the multiplier cat and a frame index beyond the reels themselves.
        /// </summary>
        public abstract void SetFifthReelProbs(SlotReel[] pSlotReels_Cats, int iCatThatisMultiplier, int iFrame);

        public abstract void SetFreeSpinCatReelProbs(SlotReel[] pSlotReels_Cats);
        public abstract void SetFreeSpinFifthReelProbs(SlotReel[] pSlotReels_Cats, int iCatThatisMultiplier, int iFrame);

        public abstract int GetIsFifthCatAMultiplier();
        public abstract int GetFifthCatMultiplier();

        public abstract int GetIsFreeSpinFifthCatAMultiplier();
        public abstract int GetFreeSpinFifthCatMultiplier();

        public abstract int GetCatScatterPayout(int iSymbolCount, bool bCatsAreSame);
        /// <summary>
        /// The whiskers payout returns long while the cat scatter payout returns int.
        /// </summary>
        public abstract long GetWhiskersScatterPayout(int iNumberOfWhiskers);
        public abstract void RandomizeCats(SlotReel[] pSlotReels_Cats, int iReelLength);

        #endregion
    }
}
