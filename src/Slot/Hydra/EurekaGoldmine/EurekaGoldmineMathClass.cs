using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.EurekaGoldmine
{
	/// <summary>
	/// Game maths: two reel sets plus the mine ride prize and jackpot tables.
	/// </summary>
	public class EurekaGoldmineMathClass : PhantomMathModel
	{
		/// <summary>
		/// iMainReelSet is never assigned, so it is 0, and the free set is 1, giving two sets in
		/// all.
		/// </summary>
		private int iFreeReelSet = 1, iReelSetCount = 2, iMainReelSet;

		private PhantomWeightTable pwtMineRideCreditPrizeChoice, pwtMineRidePrizePoolChoice;
		private PhantomWeightTable[] pwtMineRidePrizePoolDistribution;
		private long lMajorJackpotPay, lMinorJackpotPay;

		public EurekaGoldmineMathClass() {}
		
		public override void InitMathVars()
		{
			iReelProbs = new int[iReelSetCount][][];
			// Must be sized before base.InitMathVars runs, since that is where the reel strips are
			// built into these arrays.
			iReelProbsCopy = new int[iReelSetCount][][]; //this is used to retain the last seen reels between rounds
			
			base.InitMathVars();
		}
		
		public override void InitWeightTables()
		{
			base.InitWeightTables();

			//load in the crystal cavern / mine ride data here

			pwtMineRideCreditPrizeChoice = mathLoader.GetWeightTable("MineRideCreditPrizes");
			pwtMineRidePrizePoolChoice = mathLoader.GetWeightTable("PrizePoolChoice");
			pwtMineRidePrizePoolDistribution = new PhantomWeightTable[3];
			for(int i = 0; i < 3; i++)
			{
				pwtMineRidePrizePoolDistribution[i] = mathLoader.GetWeightTable("PrizePool"+i+"");
			}

		}
		
		public override void InitValueTables()
		{
			base.InitValueTables();
			PhantomArrayList<int> majorJPValueList, minorJPValueList;

			//fetch our Mine Ride data tables here
			majorJPValueList = mathLoader.GetValueTable("MajorJackpotPay");
			minorJPValueList = mathLoader.GetValueTable("MinorJackpotPay");

			lMajorJackpotPay = majorJPValueList.At(0);
			lMinorJackpotPay = minorJPValueList.At(0);

		}
		
		protected override void CreateReelProbs() {
			iReelProbs[iMainReelSet] = mathLoader.GetReelProbs("Main");
			// Deep copy, so SetReelProbs can bring back the loaded strips after edits to
			// iReelProbs.
			iReelProbsCopy[iMainReelSet] = new int[ iReelProbs[iMainReelSet].Length][];
			for(int j = 0;j<iReelProbs[iMainReelSet].Length;j++) {
				iReelProbsCopy[iMainReelSet][j] = new int[ iReelProbs[iMainReelSet][j].Length];
				for(int i=0;i<iReelProbs[iMainReelSet][j].Length;i++) {
					iReelProbsCopy[iMainReelSet][j][i] = iReelProbs[iMainReelSet][j][i];
				}
			}
		}
		
		protected override void CreateFreeSpinReelProbs() {
			
			iReelProbs[iFreeReelSet] = mathLoader.GetReelProbs("Free");
			iReelProbsCopy[iFreeReelSet] = new int[ iReelProbs[iFreeReelSet].Length][];
			for(int j = 0;j<iReelProbs[iFreeReelSet].Length;j++) {
				iReelProbsCopy[iFreeReelSet][j] = new int[ iReelProbs[iFreeReelSet][j].Length];
				for(int i=0;i<iReelProbs[iFreeReelSet][j].Length;i++) {
					iReelProbsCopy[iFreeReelSet][j][i] = iReelProbs[iFreeReelSet][j][i];
				}
			}
		}
		
		/// <summary>
		/// Puts the chosen set back to its copy entry by entry; the arrays keep their sizes, so any
		/// references to them stay valid.
		/// </summary>
		protected override void SetReelProbs(bool bDoingFreeSpins){ 
			
			int i,j, iSelectedReelSet;
			
			if(bDoingFreeSpins)	{	iSelectedReelSet = iFreeReelSet;	} 
			else {	iSelectedReelSet = iMainReelSet; }
			
			for(i = 0;i<iReelProbs[iSelectedReelSet].Length;i++) {
				for(j=0;j<iReelProbs[iSelectedReelSet][i].Length;j++) {
					iReelProbs[iSelectedReelSet][i][j] = iReelProbsCopy[iSelectedReelSet][i][j];
				}
			}			
		}
		
		public int[][] GetReelProbsForSet(int iSetID){
			return iReelProbs[iSetID];
		}

		public PhantomArrayList<int> GetListMinePrizeValues()
		{
			int i, j;
			PhantomArrayList<int> listPrizeValues = new PhantomArrayList<int>();

			//make our weight table choice here
			int WTChoice = pwtMineRidePrizePoolChoice.GetRandomID();

			//create the choice list here
			PhantomArrayList<int> choiceList = new PhantomArrayList<int>();
			// Pool entries 0 and 1 each go in as their own id, as many times as the chosen pool
			// weights them; for entry 2, each of its weighted slots draws a fresh credit prize id.
			for(i = 0; i < 3; i++)
			{
				//get the weight of the specific prize pool choice
				int prizePoolWeight = pwtMineRidePrizePoolDistribution[WTChoice].GetWeightForUniqueID(i);
				//now go through the loop for this prize amount to create our array list of prize pool numbers
				for(j = 0; j < prizePoolWeight; j++)
				{
					//for the credit reward, we need to make a random choice from the prize weight table
					if(i == 2)
					{
						choiceList.Add(pwtMineRideCreditPrizeChoice.GetRandomID());
					}
					else //otherwise this is simply an instance of a major jackpot / minor jackpot(exit)
					{
						choiceList.Add(i);
					}
				}
			}

			//Shuffle the list a random number of times

			int shuffleAmount = Random.Range(33, 211);
			for(i = 0; i < shuffleAmount; i++)
			{
				choiceList.Shuffle();
			}

			//now add the data to the actual list of items to display;
			for(i = 0; i < 15; i++)
			{
				listPrizeValues.Add(choiceList.At(i));
			}

			return listPrizeValues;
		}

		public long GetMajorJackpotPay()
		{
			return lMajorJackpotPay;
		}

		public long GetMinorJackpotPay()
		{
			return lMinorJackpotPay;
		}


		//Faking the IBonusGame-containing number we usually get back from the dll -- Not using that, forcing this return to a 12 because we don't use IBonusGame.
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols) {
			return 12;
		}


		//Faking the IBonusGame-containing number we usually get back from the dll -- Not using that, forcing this return to a 12 because we don't use IBonusGame.
		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols) {
			return 12;
		}

	}
}
