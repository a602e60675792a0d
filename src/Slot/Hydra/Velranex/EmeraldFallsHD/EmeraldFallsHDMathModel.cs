/*
 * A math model that registers the data keys the base class reads and builds the pick feature
 * prizes. The constructor adds two reel probability sets, one weight table, four value lists and
 * two free-spin lists. SetPickemPrizeValues draws one random ID from the pick weight table, takes
 * that position from each of the three prize choice lists and shuffles the three prizes.
 * pickemPrizeValues stays null until SetPickemPrizeValues first runs and is replaced on every
 * call.
 */
using System.Linq;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.EmeraldFallsHD
{
    public class EmeraldFallsHDMathModel : HydraPhantomMathModel
    {
        private const string STR_CONST_MAIN = "Main";
        private const string STR_CONST_FREE = "Free";
        private const string STR_CONST_PICKEM_SELECTION = "pickemSelection";
        private const string STR_CONST_FREE_GAMES_MULTIPLIER = "FreeGamesMultiplier";
        private const string STR_CONST_FREE_SPINS_AWARDED = "nFreeSpins";
        private const string STR_CONST_RETRIGGERED_FREE_SPINS_AWARDED = "nRetriggers";

        /// <summary>
        /// The order matches the value keys registered in the constructor and the three prizes
        /// built in SetPickemPrizeValues.
        /// </summary>
        private string[] str_PrizeChoiceKeys = new string[] { "prizeChoiceOne", "prizeChoiceTwo", "prizeChoiceThree" };

        public PhantomPrizeList<PhantomPrize> pickemPrizeValues { get { return _pickemPrizeValues; } }
        private PhantomPrizeList<PhantomPrize> _pickemPrizeValues;

        public EmeraldFallsHDMathModel()
            : base()
        {
            sReelProbKeys.Add(STR_CONST_MAIN);
            sReelProbKeys.Add(STR_CONST_FREE);

            sWeightKeys.Add(STR_CONST_PICKEM_SELECTION);

            sValueKeys.Add(str_PrizeChoiceKeys[0]);
            sValueKeys.Add(str_PrizeChoiceKeys[1]);
            sValueKeys.Add(str_PrizeChoiceKeys[2]);
            sValueKeys.Add(STR_CONST_FREE_GAMES_MULTIPLIER);

            sFSKeys.Add(STR_CONST_FREE_SPINS_AWARDED);
            sFSKeys.Add(STR_CONST_RETRIGGERED_FREE_SPINS_AWARDED);
        }

        public int GetFreeSpinsMultiplier()
        {
            // Only the first entry of the multiplier list is read.
            return GetArrayListValueAt(STR_CONST_FREE_GAMES_MULTIPLIER, 0);
        }

        public void SetPickemPrizeValues()
        {
            PhantomPrizeList<PhantomPrize> tempPrizeList = new PhantomPrizeList<PhantomPrize>();
            PhantomPrize tempPrize;

            // The same random ID indexes all three lists: if it is 2, the prizes are entry 2 of
            // prizeChoiceOne, prizeChoiceTwo and prizeChoiceThree.
            int chosenOne = GetWeightTable(STR_CONST_PICKEM_SELECTION).GetRandomID();

            for (int i = 0; i < 3; i++)
            {
                tempPrize = new PhantomPrize(GetArrayListValueAt(str_PrizeChoiceKeys[i], chosenOne));
                tempPrizeList.Add(tempPrize);
            }

            // Shuffling discards the list order, so a prize's position no longer tells which list
            // it came from.
            tempPrizeList.Shuffle();

            _pickemPrizeValues = tempPrizeList;
        }
    }
}
