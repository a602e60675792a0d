/*
 * Draws a random ID from weightsList rows of {ID, weight}, each ID chosen with chance weight over
 * total; GetRandomID sums the total through Init on first use.
 */
using System;
using UnityEngine;

namespace Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation
{
	public class HydraPhantomWeightTable
	{
        public int[][] weightsList;
        public int totalWeight = -1;
        public System.Random rand = new System.Random();

		public HydraPhantomWeightTable()
		{
		}

        public void Init()
        {
            totalWeight = 0;

            foreach (var wt in weightsList)
            {
                totalWeight += wt[1];
            }
        }
    
        public int GetRandomID()				
        {
            int iReturnValue = -1;	
            int iRunningTotal = 0;
            int iRand = 0;
            bool bCanStop = false;

            if (totalWeight == -1)
            {
                Init();
            }

            iRand = rand.Next(0, this.totalWeight);


            // Walks the rows until the running weight passes the roll: rows {7,1},{9,3} give total
            // 4, roll 0 picks 7, rolls 1 to 3 pick 9; a zero total returns -1.
            for (int i = 0; (i < weightsList.Length) && !bCanStop; ++i)
            {
                iRunningTotal += weightsList[i][1];
                if (iRunningTotal > iRand)
                {
                    bCanStop = true;
                    iReturnValue = weightsList[i][0];
                }
            }
			return iReturnValue;
		}
    

    }
}
