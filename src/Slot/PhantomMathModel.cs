using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot
{
	public class PhantomMathModel
	{
		/// <summary>
		/// Ids are assigned in declaration order from 0. Inserting a member renumbers every later
		/// symbol, including the free-spin block, and shifts any stored id or pay-table row that
		/// relies on it.
		/// </summary>
		public enum BaseMathSymbols : int
		{
			// Regular Symbols
			SYMBOL_WILD = 	0,
			SYMBOL_WILD_MULT,
			SYMBOL_WILD_MULT_2X,
			SYMBOL_WILD_MULT_3X,
			SYMBOL_WILD_MULT_4X,
			SYMBOL_WILD_MULT_5X,
			SYMBOL_WILD_MULT_10X,
			SYMBOL_OVERLAY_WILD,
			SYMBOL_A,
			SYMBOL_B,
			SYMBOL_C,
			SYMBOL_D,
			SYMBOL_E,
			SYMBOL_F,
			SYMBOL_G,
			SYMBOL_H,
			SYMBOL_I,
			SYMBOL_J,
			SYMBOL_K,
			SYMBOL_L,
			SYMBOL_NUM_0,
			SYMBOL_NUM_1,
			SYMBOL_NUM_2,
			SYMBOL_NUM_3,
			SYMBOL_NUM_4,
			SYMBOL_NUM_5,
			SYMBOL_NUM_6,
			SYMBOL_NUM_7,
			SYMBOL_NUM_8,
			SYMBOL_NUM_9,
			SYMBOL_NUM_10,
			SYMBOL_NUM_11,
			SYMBOL_SPECIAL_TALL_TOP,
			SYMBOL_SPECIAL_TALL_MIDDLE_A,
			SYMBOL_SPECIAL_TALL_MIDDLE_B,
			SYMBOL_SPECIAL_TALL_BOTTOM,
			SYMBOL_MIXED_A,
			SYMBOL_MIXED_B,
			SYMBOL_MIXED_C,
			SYMBOL_MIXED_D,
			SYMBOL_MIXED_E,
			SYMBOL_BLANK,
			SYMBOL_BONUS,
			SYMBOL_BONUS_TRIGGER,
			SYMBOL_BONUS_TOP,
			SYMBOL_BONUS_BOTTOM,
			SYMBOL_FREE_SPIN,
			SYMBOL_SPECIAL_ON_REEL_FEATURE,
			SYMBOL_SPECIAL_ON_REEL_FEATURE_A,
			SYMBOL_SPECIAL_ON_REEL_FEATURE_B,
			SYMBOL_SPECIAL_ON_REEL_FEATURE_C,
			SYMBOL_SCATTER,
			SYMBOL_MULTIPLIER_1X,
			SYMBOL_MULTIPLIER_2X,
			SYMBOL_MULTIPLIER_3X,
			SYMBOL_MULTIPLIER_4X,
			SYMBOL_MULTIPLIER_5X,
			SYMBOL_MULTIPLIER_10X,
			SYMBOL_MULTIPLIER_20X,
			SYMBOL_MULTIPLIER_50X, // 59
			
			// Stacked symbols
			STACKED_0_SYMBOL_A,
			STACKED_1_SYMBOL_A,
			STACKED_2_SYMBOL_A,
			STACKED_3_SYMBOL_A,
			STACKED_0_SYMBOL_B,
			STACKED_1_SYMBOL_B,
			STACKED_2_SYMBOL_B,
			STACKED_3_SYMBOL_B,
			STACKED_0_SYMBOL_CLUSTER,
			STACKED_1_SYMBOL_CLUSTER,
			STACKED_2_SYMBOL_CLUSTER,
			STACKED_3_SYMBOL_CLUSTER, 
			
			// Column Symbols
			COL_SYMBOL_WILD,
			COL_SYMBOL_WILD_MULT,
			COL_SYMBOL_OVERLAY_WILD,
			COL_SYMBOL_A,
			COL_SYMBOL_B,
			COL_SYMBOL_C,
			COL_SYMBOL_D,
			COL_SYMBOL_E,
			COL_SYMBOL_F,
			COL_SYMBOL_G,
			COL_SYMBOL_H,
			COL_SYMBOL_I,
			COL_SYMBOL_J,
			COL_SYMBOL_K,
			COL_SYMBOL_L,
			COL_SYMBOL_BONUS,
			COL_SYMBOL_BONUS_TOP,
			COL_SYMBOL_BONUS_BOTTOM,

			// Column Stacked symbols
			COL_STACKED_0_SYMBOL_A,
			COL_STACKED_1_SYMBOL_A,
			COL_STACKED_2_SYMBOL_A,
			COL_STACKED_3_SYMBOL_A,
			COL_STACKED_4_SYMBOL_A,
			COL_STACKED_5_SYMBOL_A,
			COL_STACKED_6_SYMBOL_A,
			COL_STACKED_7_SYMBOL_A,
			COL_STACKED_8_SYMBOL_A,
			COL_STACKED_9_SYMBOL_A,
			COL_STACKED_10_SYMBOL_A,
			COL_STACKED_11_SYMBOL_A,
			COL_STACKED_0_SYMBOL_B,
			COL_STACKED_1_SYMBOL_B,
			COL_STACKED_2_SYMBOL_B,
			COL_STACKED_3_SYMBOL_B,
			COL_STACKED_4_SYMBOL_B,
			COL_STACKED_5_SYMBOL_B,
			COL_STACKED_6_SYMBOL_B,
			COL_STACKED_7_SYMBOL_B,
			COL_STACKED_8_SYMBOL_B,
			COL_STACKED_9_SYMBOL_B,
			COL_STACKED_10_SYMBOL_B,
			COL_STACKED_11_SYMBOL_B,
			COL_STACKED_0_SYMBOL_CLUSTER,
			COL_STACKED_1_SYMBOL_CLUSTER,
			COL_STACKED_2_SYMBOL_CLUSTER,
			COL_STACKED_3_SYMBOL_CLUSTER,
			COL_STACKED_4_SYMBOL_CLUSTER,
			COL_STACKED_5_SYMBOL_CLUSTER,
			COL_STACKED_6_SYMBOL_CLUSTER,
			COL_STACKED_7_SYMBOL_CLUSTER,
			COL_STACKED_8_SYMBOL_CLUSTER,
			COL_STACKED_9_SYMBOL_CLUSTER,
			COL_STACKED_10_SYMBOL_CLUSTER,
			COL_STACKED_11_SYMBOL_CLUSTER,

			SYMBOL_SINGLE_BAR,
			SYMBOL_DOUBLE_BAR,
			SYMBOL_TRIPLE_BAR,
			SYMBOL_RED_SEVEN,
			SYMBOL_SINGLE_BAR_2X,
			SYMBOL_DOUBLE_BAR_2X,
			SYMBOL_TRIPLE_BAR_2X,
			SYMBOL_RED_SEVEN_2X,
			SYMBOL_RED_SEVEN_5X,


			// Free spin symbols
			FS_SYMBOL_WILD,
			FS_SYMBOL_WILD_MULT,
			FS_SYMBOL_WILD_MULT_2X,
			FS_SYMBOL_WILD_MULT_3X,
			FS_SYMBOL_WILD_MULT_4X,
			FS_SYMBOL_WILD_MULT_5X,
			FS_SYMBOL_WILD_MULT_10X,
			FS_SYMBOL_OVERLAY_WILD,
			FS_SYMBOL_A,
			FS_SYMBOL_B,
			FS_SYMBOL_C,
			FS_SYMBOL_D,
			FS_SYMBOL_E,
			FS_SYMBOL_F,
			FS_SYMBOL_G,
			FS_SYMBOL_H,
			FS_SYMBOL_I,
			FS_SYMBOL_J,
			FS_SYMBOL_K,
			FS_SYMBOL_L,
			FS_SYMBOL_SPECIAL_TALL_TOP,
			FS_SYMBOL_SPECIAL_TALL_MIDDLE_A,
			FS_SYMBOL_SPECIAL_TALL_MIDDLE_B,
			FS_SYMBOL_SPECIAL_TALL_BOTTOM,
			FS_SYMBOL_MIXED_A,
			FS_SYMBOL_MIXED_B,
			FS_SYMBOL_MIXED_C,
			FS_SYMBOL_MIXED_D,
			FS_SYMBOL_MIXED_E,
			FS_SYMBOL_BLANK,
			FS_SYMBOL_BONUS,
			FS_SYMBOL_BONUS_TRIGGER,
			FS_SYMBOL_BONUS_TOP,
			FS_SYMBOL_BONUS_BOTTOM,
			FS_SYMBOL_SPECIAL_ON_REEL_FEATURE,
			FS_SYMBOL_SPECIAL_ON_REEL_FEATURE_A,
			FS_SYMBOL_SPECIAL_ON_REEL_FEATURE_B,
			FS_SYMBOL_SPECIAL_ON_REEL_FEATURE_C,
			FS_SYMBOL_SCATTER,
			FS_SYMBOL_MULTIPLIER_1X,
			FS_SYMBOL_MULTIPLIER_2X,
			FS_SYMBOL_MULTIPLIER_3X,
			FS_SYMBOL_MULTIPLIER_4X,
			FS_SYMBOL_MULTIPLIER_5X,
			FS_SYMBOL_MULTIPLIER_10X,
			FS_SYMBOL_MULTIPLIER_20X,
			FS_SYMBOL_MULTIPLIER_50X, // 181
			
			// Stacked symbols
			FS_STACKED_0_SYMBOL_A,
			FS_STACKED_1_SYMBOL_A,
			FS_STACKED_2_SYMBOL_A,
			FS_STACKED_3_SYMBOL_A,
			FS_STACKED_0_SYMBOL_B,
			FS_STACKED_1_SYMBOL_B,
			FS_STACKED_2_SYMBOL_B,
			FS_STACKED_3_SYMBOL_B,
			FS_STACKED_0_SYMBOL_CLUSTER,
			FS_STACKED_1_SYMBOL_CLUSTER,
			FS_STACKED_2_SYMBOL_CLUSTER,
			FS_STACKED_3_SYMBOL_CLUSTER,
			
			// Column Symbols
			FS_COL_SYMBOL_WILD,
			FS_COL_SYMBOL_WILD_MULT,
			FS_COL_SYMBOL_OVERLAY_WILD,
			FS_COL_SYMBOL_A,
			FS_COL_SYMBOL_B,
			FS_COL_SYMBOL_C,
			FS_COL_SYMBOL_D,
			FS_COL_SYMBOL_E,
			FS_COL_SYMBOL_F,
			FS_COL_SYMBOL_G,
			FS_COL_SYMBOL_H,
			FS_COL_SYMBOL_I,
			FS_COL_SYMBOL_J,
			FS_COL_SYMBOL_K,
			FS_COL_SYMBOL_L,
			FS_COL_SYMBOL_BONUS,
			FS_COL_SYMBOL_BONUS_TOP,
			FS_COL_SYMBOL_BONUS_BOTTOM,
			
			// Column Stacked symbols
			FS_COL_STACKED_0_SYMBOL_A,
			FS_COL_STACKED_1_SYMBOL_A,
			FS_COL_STACKED_2_SYMBOL_A,
			FS_COL_STACKED_3_SYMBOL_A,
			FS_COL_STACKED_4_SYMBOL_A,
			FS_COL_STACKED_5_SYMBOL_A,
			FS_COL_STACKED_6_SYMBOL_A,
			FS_COL_STACKED_7_SYMBOL_A,
			FS_COL_STACKED_8_SYMBOL_A,
			FS_COL_STACKED_9_SYMBOL_A,
			FS_COL_STACKED_10_SYMBOL_A,
			FS_COL_STACKED_11_SYMBOL_A,
			FS_COL_STACKED_0_SYMBOL_B,
			FS_COL_STACKED_1_SYMBOL_B,
			FS_COL_STACKED_2_SYMBOL_B,
			FS_COL_STACKED_3_SYMBOL_B,
			FS_COL_STACKED_4_SYMBOL_B,
			FS_COL_STACKED_5_SYMBOL_B,
			FS_COL_STACKED_6_SYMBOL_B,
			FS_COL_STACKED_7_SYMBOL_B,
			FS_COL_STACKED_8_SYMBOL_B,
			FS_COL_STACKED_9_SYMBOL_B,
			FS_COL_STACKED_10_SYMBOL_B,
			FS_COL_STACKED_11_SYMBOL_B,
			FS_COL_STACKED_0_SYMBOL_CLUSTER,
			FS_COL_STACKED_1_SYMBOL_CLUSTER,
			FS_COL_STACKED_2_SYMBOL_CLUSTER,
			FS_COL_STACKED_3_SYMBOL_CLUSTER,
			FS_COL_STACKED_4_SYMBOL_CLUSTER,
			FS_COL_STACKED_5_SYMBOL_CLUSTER,
			FS_COL_STACKED_6_SYMBOL_CLUSTER,
			FS_COL_STACKED_7_SYMBOL_CLUSTER,
			FS_COL_STACKED_8_SYMBOL_CLUSTER,
			FS_COL_STACKED_9_SYMBOL_CLUSTER,
			FS_COL_STACKED_10_SYMBOL_CLUSTER,
			FS_COL_STACKED_11_SYMBOL_CLUSTER,
			
			/// <summary>
			/// COUNT is the number of symbols above and is not itself a symbol.
			/// </summary>
			COUNT
		};

	
		public PhantomMathModel ()
		{
			// Both are created here so SetSpinData and GetNextFrameSequence never see null before
			// any initialisation.
			pMathData = new HydraMathData ();
			fsFrameSequence = new FrameSequence ();
		}

		#region CHEATS
		#region CHEATS - Properties
		public bool bIsCheatingEnabled
		{
			get
			{
				return _bIsCheatingEnabled;
			}
			
			set
			{
				_bIsCheatingEnabled = value;
			}
		}
		#endregion
		#endregion
		
		protected FrameSequence				fsFrameSequence;
		protected bool						_bIsCheatingEnabled;
		
		// Probability of each reel stop being chosen
		protected int[][][] 				iReelProbs;
		protected int[][][] 				iReelProbsCopy;
		
		protected int[] 					nFreeSpins;
		protected int[]						nRetriggerFreeSpins;
		
		// Use MathLoader to dynamically load the RENNOTIA Foundation's Math
		protected MathLoader				mathLoader;
		
		/// <summary>
		/// The table has one slot per catalogue symbol. It is sized by COUNT, so adding symbols to
		/// the enum grows it automatically.
		/// </summary>
		protected int[]						symbolImageIndices = new int[(int)BaseMathSymbols.COUNT];

		// the number of reels on the game, this must be set
		protected int						m_iNumberOfReels = 5;
		
		protected HydraMathData				pMathData;

		/// <summary>
		/// Symbol ids used as pay-table rows must stay below this limit. The enum's COUNT has to
		/// fit within it.
		/// </summary>
		protected const int					MAX_SYMBOL_COUNT = 256;
		private int[][] 					symbolPays = new int[MAX_SYMBOL_COUNT][]; // store of all the paylines values based on symbol id


		//return what stop to generate next for this reel, base math function derived classes generate their own math functions
		public virtual int GetNextReelStop(int iReelSetId, int iReel)
		{
			// the Random.Range(int min, int max) starts at min, but does not include max
			return UnityEngine.Random.Range(0, iReelProbs[iReelSetId][iReel].Length);
		}
		
		public void SetMathLoader(MathLoader mLoader)
		{
			mathLoader = mLoader;
		}

		#region Math Initialization

		/*
		* Need to initialize all the math data at once for the base math model.  This includes pay tables, weight tables, whatever is available...
		*/
		public virtual void InitMathVars ()
		{
			// The pay table is rebuilt before the Init* hooks run, so AddSymbolPay calls made from
			// derived overrides land in fresh rows sized to m_iNumberOfReels. Set m_iNumberOfReels
			// before calling this.
			symbolPays = new int[MAX_SYMBOL_COUNT][];

			for(int i = 0; i < MAX_SYMBOL_COUNT; i++) {
				symbolPays[i] = new int[m_iNumberOfReels];
			}

			// Order matters: weight and value tables are filled first, then strips are created,
			// then the base (false) and free-spin (true) strips are made active.
			InitWeightTables ();

			InitValueTables ();
			
			CreateReelProbs ();
			
			CreateFreeSpinReelProbs();
			
			SetReelProbs (false);
			SetReelProbs (true);
		}

		public virtual void InitWeightTables ()
		{
		}
		
		public virtual void InitValueTables ()
		{

		}
		
		protected virtual void CreateReelProbs ()
		{

		}

		protected virtual void SetReelProbs (bool bDoingFreeSpins)
		{
		}
		
		public virtual void ResetReelProbs (bool bDoingFreeSpins)
		{
			// This rebuilds the active strips, undoing changes made through
			// ChangeSymbolOnReelAtStop or InsertSymbolIntoReelStrip.
			SetReelProbs(bDoingFreeSpins);
		}

		protected virtual void CreateFreeSpinReelProbs ()
		{

		}
		
		#region Cheats Code
		protected virtual void ChangeSymbolOnReelAtStop (int iReelSetId, int iReel, int stop, int indexTo)
		{
			// A reel with no strip is left alone. The set and reel indices must still be in range,
			// and the stop must lie within the strip.
			if( iReelProbs[iReelSetId][iReel] != null )
			{
				// This stores a symbol id directly at the stop, overwriting the strip in place
				// until ResetReelProbs rebuilds it.
				iReelProbs[iReelSetId][iReel][stop] = indexTo;
			}
		}

		public virtual int ChangeClumpSymbols(int iReelSetId, int iClumpIndex)
		{
			
			return -1;
		}
		
		protected virtual int GetClumpSymbol( int iClumpIndex, int iReelSetId )
		{
			int iValue = -1;

			return iValue;
		}
		#endregion
		#endregion Math Initialization
		
		#region Pay Tables
		/* 
		 * Initialize the paytable information here, don't put this in a function that requires a base model override in the SlotGame class.
		 * 
		 * - Payline Information
		 * - Symbol Weights
		 * - Free Game Information
		 */
		#region AddSymbolPay
		// Set the pay for a specific symbol by reel, you must provide all the pay values for all the reels in the game
		public void AddSymbolPay (int symbol, int pay1, int pay2, int pay3, int pay4, int pay5)
		{
		
			// This overload always replaces the row with a new array of at least five entries,
			// or m_iNumberOfReels entries if that is larger. Pays for reels at or beyond
			// m_iNumberOfReels stay 0, so with 3 reels, pay4 and pay5 are dropped.
			if( symbol > -1 && symbol < symbolPays.Length ) 
			{
				// reset the pay index
				symbolPays [symbol] = new int[Math.Max(5, m_iNumberOfReels)];
				
				//assume 5 reels
				if (m_iNumberOfReels > 0)
				{
					symbolPays [symbol] [0] = pay1;
				}
				
				if (m_iNumberOfReels > 1)
				{
					symbolPays [symbol] [1] = pay2;
				}
				
				if (m_iNumberOfReels > 2)
				{
					symbolPays [symbol] [2] = pay3;
				}
				
				if (m_iNumberOfReels > 3)
				{
					symbolPays [symbol] [3] = pay4;
				}
				
				if (m_iNumberOfReels > 4)
				{
					symbolPays [symbol] [4] = pay5;
				}
			} else {
					UnityEngine.Debug.Log("AddSymbolPay received invalid symbol location");	
			}
		}

		// Alternate symbol pay signature which allows a user to pass an entire array of pays for the given symbol.
		public void AddSymbolPay (int symbol, int[] paysForSymbol)
		{

			// Unlike the five-pay overload, this writes into the existing row. That row must
			// already be at least paysForSymbol.Length long (m_iNumberOfReels after InitMathVars,
			// or at least 5 after the other overload), or an IndexOutOfRangeException is thrown. Entries
			// past paysForSymbol.Length keep their old values.
			if( symbol > -1 && symbol < symbolPays.Length ) 
			{
				for (int i = 0; i < paysForSymbol.Length; i++)
				{
					symbolPays [symbol][i] = paysForSymbol [i];
				}

			} else {
				UnityEngine.Debug.Log("AddSymbolPay received invalid symbol location");	
			}
		}
		
		/* 
		 * Get the pay for a symbol, an reel
		 */
		protected int GetSymbolPay (int symbol, int reel)
		{
			// A row never filled reads as 0. The symbol must still be in 0 to MAX_SYMBOL_COUNT-1,
			// or the indexing throws.
			if (symbolPays[symbol] != null)
			{
				return symbolPays [symbol] [reel];
			} else {
				return 0;
			}
		}

		public int[] GetSymbolPays (int symbol)
		{
			// This returns a new array, so callers can change it without touching the stored
			// table. Only the first m_iNumberOfReels entries are copied.
			int[] paysForSymbol = new int[m_iNumberOfReels];
			
			for (int i = 0; i < m_iNumberOfReels; i++)
			{
				paysForSymbol[i] = symbolPays[symbol][i];
			}
			
			return paysForSymbol;
		}
		
		/*
		 * Set the array of symbol image indices to support how the symbol prefixes fit together
		 */
		public void SetSymbolImageIndices(int[] inSymbolImageIndices)
		{
			// The input must have at least COUNT entries. Extra entries are ignored.
			for (int i = 0; i < (int)BaseMathSymbols.COUNT; i++)
			{
				symbolImageIndices[i] = inSymbolImageIndices[i];
			}
		}
		#endregion AddSymbolPay
		
		protected virtual void RandomizeAllReelPositions (SlotReel[] slotReels)
		{
			// Each reel gets a uniformly chosen position from 0 to GetNumberOfStops()-1.
			for (int i = 0; i < slotReels.Length; ++i)
			{
				slotReels[i].SetReelPosition(UnityEngine.Random.Range(0, slotReels[i].GetNumberOfStops()));
			}
		}
		
		public virtual int GetNumberOfInitialFreeSpins (int nBonusSymbols)
		{
			int nSpins = 0;
			
			// This is indexed by the number of bonus symbols landed. For example, nFreeSpins
			// {0,0,0,10,15} with 4 symbols gives 15. Counts past the table, or a table that was
			// never set, give 0. nBonusSymbols must not be negative.
			if (nFreeSpins != null && nBonusSymbols < nFreeSpins.Length)
			{
				nSpins = nFreeSpins [nBonusSymbols];
			}
			
			return nSpins;
		}
		
		public virtual int GetNumberOfRetriggerFreeSpins (int nBonusSymbols)
		{
			int nRetriggers = 0;
			
			// Same lookup as the initial award, but from the retrigger table. A missing table or
			// an out-of-range count gives 0.
			if (nRetriggerFreeSpins != null && nBonusSymbols < nRetriggerFreeSpins.Length)
			{
				nRetriggers = nRetriggerFreeSpins [nBonusSymbols];
			}
			
			return nRetriggers;
		}
		
		public virtual void InitSymbolPays (int[][] slotGameSymbolPays)
		{
		}
		
		public virtual int[][] GetHydraSymbolPayArray ()
		{
			// SetMathLoader must be called before this. Only pay set 0 is read.
			return mathLoader.GetSymbolPayArray(0);
		}
		
		public virtual int[] GetHydraSymbolPays (int iSymbolType)
		{
			return GetHydraSymbolPayArray()[iSymbolType];
		}
		
		public virtual int GetHydraSymbolPay (int iSymbolType, int iReelID)
		{
			return GetHydraSymbolPayArray()[iSymbolType][iReelID];			
		}
		
		public virtual int GetPayForReelStops (int iSetID, int[] reelStops)
		{
			return 0;
		}
	
		public virtual void HandleSpinStarted(SlotEvent e)
		{
		}
		
		public virtual void HandleSpinEnded(SlotEvent e)
		{
		}
		#endregion Pay Tables

		#region Miscelaneous Functions
		public virtual void OnDestroy ()
		{
		}
		
		// temp math function for Pick Bonus game selections.  Only inserts symbols outside visible area
		protected void InsertSymbolIntoReelStrip (int iSetID, int iReel, int iPos, int symbolIdToInsert)
		{
			int i;
			PhantomArrayList<int> temp = new PhantomArrayList<int>();

			// The strip is rebuilt one entry longer. iPos may be 0 to the old length. Inserting at
			// 5 into a 30-stop strip gives 31 stops, and the old stops 5 and up shift by one. Stop
			// indices kept from before the insert then point one entry further along.
			for(i = 0; i < iReelProbs[iSetID][iReel].Length; i++) {
				temp.Add(iReelProbs[iSetID][iReel][i]);
			}
			temp.Insert(iPos, symbolIdToInsert);
			// The reel's array reference is replaced, so any copy taken earlier, such as in
			// iReelProbsCopy, still holds the old strip.
			iReelProbs[iSetID][iReel] = temp.ToArray();
		}

		/* Send your math result here to be communicated globally */
		public virtual void SetSpinData(HydraSlotAnalytics pAnalytics)
		{
			// Call this before DispatchSpinData, which broadcasts whatever pMathData holds at that
			// moment.
			pMathData.SetReelStopData(pAnalytics.GetReelStops());
		}

		//Send the data to be broadcasted on all the math events
		public virtual void DispatchSpinData()
		{
			// A new event is sent each time, but it carries the same pMathData object, so it
			// reflects the last SetSpinData.
			SlotEventDispatcher.Broadcast(new SlotEventMathResults(pMathData));
		}

		//need to override this when Base Math and FreeSpin Math have different frame sequences
		public virtual FrameSequence GetNextFrameSequence()
		{
			// Base and free spins share this one sequence unless a derived model overrides this
			// method.
			return fsFrameSequence;
		}
		protected virtual void SetUpFrameSequenceForSpin(bool bDoingFreeSpins)
		{

		}
		//Set Up the frame sequnece here
		public virtual void SetUpFrameSequence(bool bDoingFreeSpins)
		{

		}

		public virtual FrameSequence InterruptFrameSequence(InterruptData id)
		{
			return fsFrameSequence;
		}

		#endregion Miscelaneous Functions
	}
}
