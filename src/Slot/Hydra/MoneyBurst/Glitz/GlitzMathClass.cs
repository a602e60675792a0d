/*
 * Supplies Glitz reel tables and free-spin counts to the HydraMoneyBurst math base.
 * CreateReelProbs and CreateFreeSpinReelProbs load reel tables by name from mathLoader into
 * iReelProbs slots 0 to 2, where slots 0 and 2 both come from "Main", and copy each one element by
 * element into iReelProbsCopy. SetReelProbs later writes those copies back into the live tables,
 * which undoes any change made to them since loading.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.Glitz
{
    public class GlitzMathClass : HydraMoneyBurstMathClass
    {
        #region Slot Game Init
        public GlitzMathClass() : base()
        {
        }
        #endregion

        //#######################################
        #region Reel/Symbol Math
        override protected void CreateReelProbs()
        {
            base.CreateReelProbs();

            iReelProbs[0] = mathLoader.GetReelProbs("Main");

            // Copy main ar for Mics math
            iReelProbsCopy[0] = new int[iReelProbs[0].Length][];

            for (int i = 0; i < iReelProbs[0].Length; i++)
            {
                iReelProbsCopy[0][i] = new int[iReelProbs[0][i].Length];

                for (int j = 0; j < iReelProbs[0][i].Length; j++)
                {
                    iReelProbsCopy[0][i][j] = iReelProbs[0][i][j];
                }
            }
        }

        override protected void CreateFreeSpinReelProbs()
        {
            base.CreateFreeSpinReelProbs();

            iReelProbs[1] = mathLoader.GetReelProbs("Free");
            // Slot 2 is loaded from the "Main" tables again, in addition to slot 0.
            iReelProbs[2] = mathLoader.GetReelProbs("Main");

            // Copy all reels for Mics math
            iReelProbsCopy[1] = new int[iReelProbs[1].Length][];
            iReelProbsCopy[2] = new int[iReelProbs[2].Length][];

            for (int i = 0; i < iReelProbs[1].Length; i++)
            {
                iReelProbsCopy[1][i] = new int[iReelProbs[1][i].Length];

                for (int j = 0; j < iReelProbs[1][i].Length; j++)
                {
                    iReelProbsCopy[1][i][j] = iReelProbs[1][i][j];
                }
            }

            for (int i = 0; i < iReelProbs[2].Length; i++)
            {
                iReelProbsCopy[2][i] = new int[iReelProbs[2][i].Length];

                for (int j = 0; j < iReelProbs[2][i].Length; j++)
                {
                    iReelProbsCopy[2][i][j] = iReelProbs[2][i][j];
                }
            }
        }
        #endregion Reel/Symbol Math

        //#######################################
        #region Mics Math Code. Ugh.
        override protected void SetReelProbs(bool bDoingFreeSpins)
        {
            base.SetReelProbs(bDoingFreeSpins);

            // Restores all three slots whether or not free spins are running, so both create
            // methods must have run first; otherwise a null row is dereferenced and throws.
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < iReelProbs[i].Length; j++)
                {
                    for (int k = 0; k < iReelProbs[i][j].Length; k++)
                    {
                        // Set from initCopy array
                        iReelProbs[i][j][k] = iReelProbsCopy[i][j][k];
                    }
                }
            }
        }
        #endregion

        //#######################################
        #region Free Spin Math.
        public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
        {
            // One or two bonus symbols give 5 spins and three give 20. Any other count, including
            // 0 or 4 and more, falls through to 0.
            switch (nBonusSymbols)
            {
                case 1:
                case 2:
                    return 5;
                case 3:
                    return 20;
            }

            return 0;
        }

        public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
        {
            // Every retrigger gives 5 spins, whatever the symbol count.
            return 5;
        }

        #endregion Free Spin Math.
    }
}
