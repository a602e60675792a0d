namespace RENNOTIA.Foundation.Slot.Hydra.Blade.ReelIntensity.HotMoltenMoney
{
	/// <summary>
	/// Holds the reel strips, pay table, free-spin counts and bonus weight tables for this game.
	/// </summary>
	public class HotMoltenMoneyMathClass : PhantomMathModel
	{
		protected PhantomWeightTable pwtRedWheel;
		protected PhantomWeightTable pwtGreenWheel;
		protected PhantomWeightTable pwtMysteryPrize;
		protected PhantomWeightTable pwtBar;
		

		public HotMoltenMoneyMathClass()
		{				
			// Holds eight reel sets. Sets 0 and 1 are filled with "Main" strips and sets 2 to 7
			// with "Free" strips.
			iReelProbs = new int[8][][] ;	
		}
		
		/// <summary>
		/// Gets the reel probabilities for a particular reel set.
		/// </summary>
		/// <returns>
		/// The reel probabilities for set.
		/// </returns>
		/// <param name='iReelSetID'>
		/// I reel set I.
		/// </param>
		public int[][] GetReelProbsForSet(int iReelSetID)
		{      	
			// The ID is not range-checked. Valid IDs are 0 to 7, and any other value throws
			// IndexOutOfRangeException.
			return iReelProbs[iReelSetID];
		}
		
		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
			
			iReelProbs[1] = mathLoader.GetReelProbs("Main");
		}
		
		/// <summary>
		/// Create the freespin reel probs.
		/// </summary>
		protected override void CreateFreeSpinReelProbs()
		{
			for(int i = 2; i < 8; i++)
			{
				iReelProbs[i] = mathLoader.GetReelProbs("Free");
			}
		}
		
		/// <summary>
		/// Initializes the symbol pays.
		/// </summary>
		/// <param name='slotGameSymbolPays'>
		/// Slot game symbol pays.
		/// </param>
		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{				
			// Entry j in each array is the pay for position j on the reels. Entries 0 and 1 are
			// zero, so a symbol pays only at index 2 and above.
			AddSymbolPay(0, new int[]{0, 0, 30, 60, 120}); 
			AddSymbolPay(1, new int[]{0, 0, 30, 60, 120});  
			AddSymbolPay(2, new int[]{0, 0, 30, 60, 120}); 
			AddSymbolPay(3, new int[]{0, 0, 30, 60, 120}); 
			AddSymbolPay(4, new int[]{0, 0, 30, 60, 120});  
			AddSymbolPay(5, new int[]{0, 0, 30, 60, 120}); 
			AddSymbolPay(6, new int[]{0, 0, 30, 60, 120}); 
			AddSymbolPay(7, new int[]{0, 0, 15, 30, 50}); 
			AddSymbolPay(8, new int[]{0, 0, 15, 30, 50}); 
			AddSymbolPay(9, new int[]{0, 0, 15, 30, 50}); 
			AddSymbolPay(10, new int[]{0, 0, 5, 10, 20}); 
			AddSymbolPay(11, new int[]{0, 0, 5, 10, 20}); 
			AddSymbolPay(12, new int[]{0, 0, 5, 10, 20}); 
			AddSymbolPay(13, new int[]{0, 0, 5, 10, 20}); 
			AddSymbolPay(14, new int[]{0, 0, 5, 10, 20}); 
			AddSymbolPay(15, new int[]{0, 0, 5, 10, 20}); 
			// Symbols 16, 17 and 18 have an all-zero row, so they pay nothing from this table.
			AddSymbolPay(16, new int[5]); 
			AddSymbolPay(17, new int[5]); 
			AddSymbolPay(18, new int[5]); 
			
			for(int i = 0; i < MAX_SYMBOL_COUNT; i++)
			{			
				for(int j = 0; j < m_iNumberOfReels; j++)
				{				
					//Store the pays in the game for use
					slotGameSymbolPays[i][j] = (int)(GetSymbolPay(i,j))/5;
				}
			}	
		}
		
		/// <summary>
		/// Gets the number of initial free spins awarded on a bonus.
		/// </summary>
		/// <returns>
		/// The number of initial free spins awarded on a bonus.
		/// </returns>
		/// <param name='nBonusSymbols'>
		/// Number of bonus symbols in a spin.
		/// </param>
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{			
			// Always 10, whatever the number of bonus symbols.
			return 10;			
		}

		/// <summary>
		/// Gets the number of retrigger free spins awarded on a bonus.
		/// </summary>
		/// <returns>
		/// The number of retrigger free spins awarded on a bonus.
		/// </returns>
		/// <param name='nBonusSymbols'>
		/// Number of bonus symbols.
		/// </param>
		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			// Always 10, whatever the number of bonus symbols.
			return 10;
		}
		
		public override void InitWeightTables()
		{
			base.InitWeightTables();
			
			//Wheels then Bars then Prize
			pwtRedWheel = new PhantomWeightTable();
			// Weights total 1040, so wedge 3 comes up 250/1040, about 24% of the time.
			pwtRedWheel.Add(0,9);
			pwtRedWheel.Add(1,30);
			pwtRedWheel.Add(2,150);
			pwtRedWheel.Add(3,250);
			pwtRedWheel.Add(4,180);
			pwtRedWheel.Add(5,40);
			pwtRedWheel.Add(6,165);
			pwtRedWheel.Add(7,54);
			pwtRedWheel.Add(8,80);
			pwtRedWheel.Add(9,34);
			pwtRedWheel.Add(10,18);
			pwtRedWheel.Add(11,30);
			
			pwtGreenWheel = new PhantomWeightTable();
			// Weights total 936, e.g. wedge 0 comes up 9/936.
			pwtGreenWheel.Add(0,9);
			pwtGreenWheel.Add(1,90);
			pwtGreenWheel.Add(2,105);
			pwtGreenWheel.Add(3,120);
			pwtGreenWheel.Add(4,18);
			pwtGreenWheel.Add(5,27);
			pwtGreenWheel.Add(6,105);
			pwtGreenWheel.Add(7,27);
			pwtGreenWheel.Add(8,120);
			pwtGreenWheel.Add(9,105);
			pwtGreenWheel.Add(10,90);	
			pwtGreenWheel.Add(11,120);
			
			pwtMysteryPrize = new PhantomWeightTable();
			// The IDs are the prize values themselves. Weights total 65, so 10 is picked 20/65 of
			// the time and 50 only 1/65.
			pwtMysteryPrize.Add(3,5);
			pwtMysteryPrize.Add(5,15);
			pwtMysteryPrize.Add(8,15);
			pwtMysteryPrize.Add(10,20);
			pwtMysteryPrize.Add(15,4);
			pwtMysteryPrize.Add(20,2);
			pwtMysteryPrize.Add(25,2);
			pwtMysteryPrize.Add(40,1);
			pwtMysteryPrize.Add(50,1);	
					
			pwtBar = new PhantomWeightTable();
			// Weights total 936 (315 + 360 + 180 + 54 + 18 + 9), so bar 0 comes up 315/936, about
			// 34% of the time.
			pwtBar.Add(0,5*63);
			pwtBar.Add(1,8*45);
			pwtBar.Add(2,10*18);
			pwtBar.Add(3,54);
			pwtBar.Add(4,18);
			pwtBar.Add(5,9);
		}
		
		
		/// <summary>
		/// Gets the wheel wedge I.
		/// </summary>
		/// <returns>
		/// The wheel wedge I.
		/// </returns>
		public int GetWheelWedgeID()
		{
			// Draws from the red wheel table and returns a wedge from 0 to 11.
			return pwtRedWheel.GetRandomID();
		}
		
		/// <summary>
		/// Gets the mystery wheel wedge I.
		/// </summary>
		/// <returns>
		/// The mystery wheel wedge I.
		/// </returns>
		public int GetMysteryWheelWedgeID()
		{
			// Draws from the green wheel table and returns a wedge from 0 to 11.
			return pwtGreenWheel.GetRandomID();
		}
		
		/// <summary>
		/// Gets the bar I.
		/// </summary>
		/// <returns>
		/// The bar I.
		/// </returns>
		public int GetBarID()
		{
			return pwtBar.GetRandomID();
		}
		
		/// <summary>
		/// Gets the mystery prize.
		/// </summary>
		/// <returns>
		/// The mystery prize.
		/// </returns>
		public int GetMysteryPrize()
		{
			// The returned ID is the prize amount itself, one of the nine values in the mystery
			// prize table.
			return pwtMysteryPrize.GetRandomID();
		}
	}
}
