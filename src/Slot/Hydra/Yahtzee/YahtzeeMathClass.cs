/*
 * Adds game-specific lookups to the Hydra math model. The constructor registers one reel
 * probability key, seven score-card value tables and three weight tables by name. The methods then
 * draw random IDs from the weight tables or read a prize from the first entry, PRIZE_ID, of a
 * value table.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Yahtzee
{
	public class YahtzeeMathClass : HydraPhantomMathModel
	{
		private const int PRIZE_ID = 0;
		
		public YahtzeeMathClass()
		{
			sReelProbKeys.Add("Main");

			sValueKeys.Add("ScoreCard_Yahtzee_Extra");
			sValueKeys.Add("ScoreCard_Yahtzee_First_Roll");
			sValueKeys.Add("ScoreCard_Yahtzee_Of_One");
			sValueKeys.Add("ScoreCard_Four_Of_A_Kind");
			sValueKeys.Add("ScoreCard_Three_Of_A_Kind");
			sValueKeys.Add("ScoreCard_Two_Of_A_Kind");
			sValueKeys.Add("ScoreCard_Four_To_Yahtzee");

			sWeightKeys.Add("Dice_Roll");
			sWeightKeys.Add("Add_Multiply");
			sWeightKeys.Add("Wild_Multiplier");
		}

		public int GetRollOfDie()
		{
			return GetWeightTable("Dice_Roll").GetRandomID();
		}

		public bool GetAddOrMultiply()
		{
			// This returns true only when the table yields ID 1, and any other ID counts as false;
			// ShouldWeDoMultiplierBonus works the same way.
			return GetWeightTable("Add_Multiply").GetRandomID() == 1;
		}

		public bool ShouldWeDoMultiplierBonus()
		{
			return GetWeightTable("Wild_Multiplier").GetRandomID() == 1;
		}

		public int GetYahtzeePrize(int iRoll)
		{
			// Roll codes -2, -1 and 0 each have their own table, codes 1 to 3 share one table, and
			// any other code returns -1.
			switch(iRoll)
			{
				case -2:
					return GetArrayList("ScoreCard_Four_To_Yahtzee").At( PRIZE_ID );
				case -1:
					return GetArrayList("ScoreCard_Yahtzee_Extra").At( PRIZE_ID );
				case 0:
					return GetArrayList("ScoreCard_Yahtzee_First_Roll").At( PRIZE_ID );
				case 1:
				case 2:
				case 3:
					return GetArrayList("ScoreCard_Yahtzee_Of_One").At( PRIZE_ID );
				default:
					return -1;
			}
		}

		public int GetPrizeForRoll(int iMatched)
		{
			// Only match counts 2, 3 and 4 have prizes here, so any other count, such as 1 or 5,
			// returns 0.
			switch(iMatched)
			{
				case (2):
					return GetArrayList("ScoreCard_Two_Of_A_Kind").At( PRIZE_ID );
				case(3):
					return GetArrayList("ScoreCard_Three_Of_A_Kind").At( PRIZE_ID );
				case (4):
					return GetArrayList("ScoreCard_Four_Of_A_Kind").At( PRIZE_ID );
				default:
					return 0;
			}

		}
	}
}
