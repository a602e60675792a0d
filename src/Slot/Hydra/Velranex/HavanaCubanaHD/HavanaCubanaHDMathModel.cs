/*
 * Supplies this game's random outcomes from named weight tables. The constructor registers every
 * reel-probability, value and weight key the model reads; GetNextReelStop then draws a stop for
 * one reel from the base or free-spin table, GetCompassSpinAngle draws from the directional-wild
 * table, and GetScatterPays returns the scatter pay list.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HavanaCubanaHD
{
	public class HavanaCubanaHDMathModel : HydraPhantomMathModel
	{
		#region Protected Constants

		private const string STR_CONST_MAIN = "Main";
		private const string STR_CONST_FREE = "Free";
		private const string STR_CONST_SCATTER_PAY = "SCATTER_PAY";
		private const string STR_CONST_FREE_GAMES = "FREE_GAMES";

		protected const int NUM_REELS = 5;

		#endregion


		#region Private Members

		private string[] str_DirectionalWildWeights = { "BASE_DW_WEIGHTS", "FREE_DW_WEIGHTS" };

		private string[] str_MainWeightedReelstops = { "BASE_STOP_1",
													    "BASE_STOP_2",
													    "BASE_STOP_3",
													    "BASE_STOP_4",
													    "BASE_STOP_5" };

		private string[] str_FreeWeightedReelstops = { "FREE_STOP_1",
													    "FREE_STOP_2",
													    "FREE_STOP_3",
													    "FREE_STOP_4",
													    "FREE_STOP_5" };

		#endregion


	    #region Public Methods

		public HavanaCubanaHDMathModel()
		{
			int index = 0;

			sReelProbKeys.Add(STR_CONST_MAIN);
			sReelProbKeys.Add(STR_CONST_FREE);

			sValueKeys.Add(STR_CONST_SCATTER_PAY);

			for (index = 0; index < str_DirectionalWildWeights.Length; index++)
				sWeightKeys.Add(str_DirectionalWildWeights[index]);

			// Weight keys are added interleaved per reel, BASE_STOP_n then FREE_STOP_n. NUM_REELS
			// must not exceed the 5 entries in each stop array.
			for (index = 0; index < NUM_REELS; index++)
			{
				sWeightKeys.Add(str_MainWeightedReelstops[index]);
				sWeightKeys.Add(str_FreeWeightedReelstops[index]);
			}
		}

		public override int GetNextReelStop(int iReelSetId, int iReel)
		{
			// Any reel set id other than 0 selects the free-spin stop tables. iReel must be 0 to
			// 4.
			string sWeightTableKey = (iReelSetId == 0) ? str_MainWeightedReelstops[iReel] : str_FreeWeightedReelstops[iReel];
			PhantomWeightTable pWeightTable = GetWeightTable(sWeightTableKey);

			int offset = -2;
			int iSelectedID = pWeightTable.GetRandomID();
			int iNumItems = pWeightTable.GetNumberOfItems();

            // Shifts the drawn id back two positions with wrap-around, and adding iNumItems keeps
            // the dividend non-negative for C#'s %. With 20 items, id 5 gives 3 and id 0 gives 18.
            return (iSelectedID + offset + iNumItems) % iNumItems;
		}

		/// <summary>
		/// What the bonus symbols pay as scatters, by how many of them land.
		/// </summary>
		public int[] GetScatterPays()
		{
			return GetArrayList(STR_CONST_SCATTER_PAY).ToArray();
		}

		public int GetCompassSpinAngle(bool bDoingFreeSpins)
		{
			string sWeightTableKey = str_DirectionalWildWeights[(bDoingFreeSpins) ? 1 : 0];
			PhantomWeightTable pWeightTable = GetWeightTable(sWeightTableKey);

			// The drawn id is returned unchanged as the angle, so the directional-wild table's ids
			// are themselves the angle values.
			int iSelectedID = pWeightTable.GetRandomID();

			return iSelectedID;
		}

		#endregion
	}


}
