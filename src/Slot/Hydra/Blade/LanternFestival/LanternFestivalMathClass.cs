/**
 * LanternFestivalMathClass for Lantern Festival
 * This contains the CreateReelProbs, InitWeightTables, InitValueTables Function declarations.
 *
 * PhantomMathClass is for loading and retreaving Values and Math values during spin.  This class holds all of the maths, 
 * and allows access to those Math variables to any who call it. (Mathclass.GetValue(val))
 */
#region USINGS
using System;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;


#endregion

/**
 * LanternFestivalMathClass
 * This class initializes the reelstrips, and holds the Jackpot Math equations.
 *
 * It controls the 
 * ReelStrips
 * Free spin counts
 * Jackpot weights and prizes
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival
{
    public class LanternFestivalMathClass : HydraBladeMathClass
    {
        public const int NUM_JACKPOTS = 3;
		public const int NUM_REELS = 5; 
		public const int TOP_PRIZE = 0;

        private PhantomWeightTable[] pwtJackpotWeights;
        private int[] iJackpotPrizes;


        /// <summary>
        /// LanternFestivalMathClass constructor.  Initializes the reel prob holders for the
        /// main game and free spins reel strips.
        /// </summary>
        public LanternFestivalMathClass()
        {
            // Two outer slots, indexed by the reel set ids: REELSET_MAIN and REELSET_FREE.
            iReelProbs = new int[2][][];
            iReelProbsCopy = new int[2][][];
        }

        /// <summary>
        /// CreateReelProbs() 
        /// This loads the reels 
        /// </summary>
        protected override void CreateReelProbs()
        {
            iReelProbs[LanternFesitvalSlotGameEnums.REELSET_MAIN] = mathLoader.GetReelProbs("Main"); ;
            iReelProbs[LanternFesitvalSlotGameEnums.REELSET_FREE] = mathLoader.GetReelProbs("Free"); ;

        }


        /// <summary>
        /// InitWeightTables
        /// This function initializes the weight tables for the jackpots
        /// </summary>
        public override void InitWeightTables()
        {
            int i;

            string sJackpot = "Jackpot_";
            pwtJackpotWeights = new PhantomWeightTable[NUM_JACKPOTS];
            for (i = 0; i < NUM_JACKPOTS; i++)
            {
                // Loads the tables Jackpot_0, Jackpot_1 and Jackpot_2. Index i lines up with
                // iJackpotPrizes[i].
                pwtJackpotWeights[i] = mathLoader.GetWeightTable(sJackpot + i.ToString());
            }

        }




        /// <summary>
        /// InitValueTables  
        /// This function initializes the valueTables
        /// 
        /// nFreeSpins stands for the exact amount of FreeSpins awarded when scatters are landed
        /// iJackpotPrizes stands for the prizes for each jackpot in value form.
        /// </summary>
        public override void InitValueTables()
        {
            // Reads exactly six FSCount entries, so the table must hold at least six.
            nFreeSpins = new int[6];
            for (int i = 0; i < 6; i++)
            {
                nFreeSpins[i] = mathLoader.GetValueTable("FSCount").At(i);
            }
            iJackpotPrizes = new int[NUM_JACKPOTS];
            for (int i = 0; i < NUM_JACKPOTS; i++)
            {
                iJackpotPrizes[i] = mathLoader.GetValueTable("JackpotPrizes").At(i);
            }
        }



        /// <summary>
        /// GetJackpotPrizeValueArray 
        /// This function returns an int array that contains the jackpot prizes for each jackpot.
        /// </summary>
        public int[] GetJackpotPrizeValueArray()
        {
            int[] jackpotArr = new int[NUM_JACKPOTS];
            for (int i = 0; i < NUM_JACKPOTS; i++)
            {
                // The prize is the weighted random ID times the base prize. For example, ID 3 with
                // a prize of 50 gives 150, and ID 0 gives 0. Each call draws again, so repeated
                // calls can differ.
                jackpotArr[i] = pwtJackpotWeights[i].GetRandomID() * iJackpotPrizes[i];

            }

            return jackpotArr;

        }





    }
}
