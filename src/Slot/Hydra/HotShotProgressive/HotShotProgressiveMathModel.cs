/*
 * Builds pay tables and reel-stop selection for six reel sets: set 0 has five reels, and sets 1 to
 * 5 are three-reel games with their own symbol IDs. InitMathVars fills a dictionary keyed by set,
 * then first, second and third symbol ID. It writes fixed pays for sets 1 to 5, then generated
 * mixed-symbol pays that only raise a value already present. InitWeightTables loads one weight
 * table per reel, CreateReelProbs loads each set's strips plus a copy, and GetNextReelStop needs
 * both. GetPayForReelStops maps three stop indices to symbol IDs and looks up the pay, giving 0
 * when there is no entry.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.HotShotProgressive
{
	/// <summary>
	/// Every array and dictionary here is indexed by the same set number 0 to 5, so a set ID must
	/// mean the same reel set in the weight tables, the strips and the pay dictionary.
	/// </summary>
	public class HotShotProgressiveMathModel : PhantomMathModel
	{
		//Random Texts
		//Main, MiniB7s, MiniDL, MiniDJ, MiniTJ, Mini7X
		private PhantomWeightTable[][] pwt_ReelStops; //(Blazing B7s, Diamond Line, Double Jackpot, Triple Jackpot, 7X Mini)
		/// <summary>
		/// While pays are set up, only the innermost level gains keys. The first two levels are
		/// pre-created for symbol IDs 0 to 47 in InitMathVars, and reads go through
		/// GetPayForSymbolIDs, which returns 0 for any missing key.
		/// </summary>
		private Dictionary< int, Dictionary< int, Dictionary< int, Dictionary< int, int > > > > pDictPayoutsForGiGFeatures; //(setID) => Dictionary< (s1) => Dictionary< (s2) => Dictionary< (s3) => (payout) > > >
		
		public HotShotProgressiveMathModel()
		{
			// Only the six outer slots are allocated here. CreateReelProbs fills each slot with
			// that set's reel strips, so reel lookups cannot work until it has run.
			iReelProbs = new int[6][][];
			iReelProbsCopy = new int[6][][];
		}

		public override void InitMathVars()
		{
			base.InitMathVars();
			
			// Rebuilt from scratch on each call, so pays from an earlier initialisation do not
			// survive.
			pDictPayoutsForGiGFeatures = new Dictionary< int, Dictionary< int, Dictionary< int, Dictionary< int, int > > > >();
			
			for( int iSetID = 0; iSetID < 6; iSetID++ )
			{
				pDictPayoutsForGiGFeatures[ iSetID ] = new Dictionary< int, Dictionary< int, Dictionary< int, int > > >();
				
				// The first two levels must exist before any pay is written, because the writers
				// assign through [s1][s2][s3] and only the last indexer adds a key. A symbol ID of
				// 48 or more in the first or second position would throw KeyNotFoundException.
				for( int s1 = 0; s1 < 48; s1++ )
				{
					pDictPayoutsForGiGFeatures[ iSetID ][ s1 ] = new Dictionary< int, Dictionary< int, int > >();
					
					for( int s2 = 0; s2 < 48; s2++ )
					{
						pDictPayoutsForGiGFeatures[ iSetID ][ s1 ][ s2 ] = new Dictionary< int, int >();
					}
				}

				// Called only after this set's levels exist. Each writer touches just its own set,
				// so building the sets one at a time is enough.
				InitPaysForSet( iSetID );
			}
		}

		private void InitPaysForSet( int iSetID )
		{
			// Set 0 has no case, so its table holds only empty innermost dictionaries and every
			// pay lookup for set 0 returns 0.
			switch( iSetID )
			{
				case 1:		InitPaysForBlazingSevens();			break;
				case 2:		InitPaysForDiamondLine();			break;
				case 3:		InitPaysForDoubleJackpot();			break;
				case 4:		InitPaysForTripleJackpot();			break;
				case 5:		InitPaysForSevenTimesPays();		break;
			}
		}

		//BLAZING SEVENS - 12: Blue B7, 13: Red B7, 14: Gold Lone Seven, 15: Blue Bar, 16: Red Bar
		private void InitPaysForBlazingSevens()
		{
			int a;
			int b;
			int c;
			
			int blazingSevens = 1;
			int blueSeven = 12;
			int redSeven = 13;
			int goldSeven = 14;
			int blueBar = 15;
			int redBar = 16;

			pDictPayoutsForGiGFeatures[ blazingSevens ][ blueSeven ][ blueSeven ][ blueSeven ] = 10;
			pDictPayoutsForGiGFeatures[ blazingSevens ][ redSeven ][ redSeven ][ redSeven ] = 10;
			pDictPayoutsForGiGFeatures[ blazingSevens ][ goldSeven ][ goldSeven ][ goldSeven ] = 5;
			pDictPayoutsForGiGFeatures[ blazingSevens ][ blueBar ][ blueBar ][ blueBar ] = 4;
			pDictPayoutsForGiGFeatures[ blazingSevens ][ redBar ][ redBar ][ redBar ] = 3;

			int[] standardSymbols = new int[]{
				goldSeven, redSeven, blueSeven
			};

			// Walks all 27 ordered triples of gold, red and blue sevens. The 3 all-same triples
			// are skipped so their 10 or 5 stays, which leaves 24 entries at 2, e.g. (14, 13, 12).
			// A seven mixed with a bar gets no entry and pays 0.
			for( a = 0; a < standardSymbols.Length ; a++ )
			for( b = 0; b < standardSymbols.Length ; b++ )
			for( c = 0; c < standardSymbols.Length ; c++ )
			{
				// True whenever the three are not all the same symbol; any two of the three
				// comparisons already decide it.
				if( standardSymbols[ a ] != standardSymbols[ b ] || standardSymbols[ b ] != standardSymbols[ c ] || standardSymbols[ a ] != standardSymbols[ c ] )
				{
					pDictPayoutsForGiGFeatures[ blazingSevens ][ standardSymbols[ a ] ][ standardSymbols[ b ] ][ standardSymbols[ c ] ] = 2;
				}
			}				
			
			int[] barSymbols = new int[]{
				redBar, blueBar
			};

			// Same scheme for the two bars: 8 ordered triples minus the 2 all-same ones gives 6
			// entries paying 1, e.g. (15, 16, 15), while the bar triples keep 4 and 3.
			for( a = 0; a < barSymbols.Length ; a++ )
			for( b = 0; b < barSymbols.Length ; b++ )
			for( c = 0; c < barSymbols.Length ; c++ )
			{
				if( barSymbols[ a ] != barSymbols[ b ] || barSymbols[ b ] != barSymbols[ c ] || barSymbols[ a ] != barSymbols[ c ] )
				{
					pDictPayoutsForGiGFeatures[ blazingSevens ][ barSymbols[ a ] ][ barSymbols[ b ] ][ barSymbols[ c ] ] = 1;
				}
			}				

		}
		
		//18: Giant Red 7 (Wild), 19: Gold Gem Bar 77, 20: Gold Bar 7, 21: Red Bar 77, 22: Red Bar, 23: Blue 7 77 (7s), 24: Silver Gem Bar 77, 25: FREE SPIN
		private void InitPaysForDiamondLine()
		{
			int a, b, c;
			
			int diamondLine = 2;
			
			int giantRedSeven = 18;
			int blueSeven = 23;
			
			int goldGemBar = 19;
			int silverGemBar = 24;
			
			int goldBar77 = 20;
			int redBar77 = 21;
			int redBar = 22;
			
			int freespin = 25;
			
			// Top pays are written first because the free-spin passes below only raise a pay that
			// is under 5, so these 50, 25, 15 and 10 entries are left as they are.
			pDictPayoutsForGiGFeatures[ diamondLine ][ giantRedSeven ][ blueSeven ][ giantRedSeven ] = 50;
			pDictPayoutsForGiGFeatures[ diamondLine ][ giantRedSeven ][ giantRedSeven ][ giantRedSeven ] = 25;
			
			pDictPayoutsForGiGFeatures[ diamondLine ][ goldGemBar ][ silverGemBar ][ goldGemBar ] = 15;
			pDictPayoutsForGiGFeatures[ diamondLine ][ goldGemBar ][ goldGemBar ][ goldGemBar ] = 10;
			
			// Three passes share this array, each with a different third element X: 25, then 23,
			// then 24. In each pass the first and third reels take giant red seven or gold gem
			// bar, and the middle reel may also take X. Any combination that is not all the same
			// symbol gets at least 5.
			int[] FreespinPayForUndoingOtherPay = new int[]{
				giantRedSeven, goldGemBar, freespin
			};
			int FreeSpinPay = 5;
			for( a = 0; a < FreespinPayForUndoingOtherPay.Length ; a++ )
			{
				if( FreespinPayForUndoingOtherPay[ a ] == freespin )
				{
					continue;
				}
				
				for( b = 0; b < FreespinPayForUndoingOtherPay.Length ; b++ )
				for( c = 0; c < FreespinPayForUndoingOtherPay.Length ; c++ )
				{
					// The first and third positions skip X, so X can only be in the middle, e.g.
					// (18, 25, 19) pays 5.
					if( FreespinPayForUndoingOtherPay[ c ] == freespin )
					{
						continue;
					}
					if( FreespinPayForUndoingOtherPay[ a ] != FreespinPayForUndoingOtherPay[ b ] ||
						FreespinPayForUndoingOtherPay[ b ] != FreespinPayForUndoingOtherPay[ c ] || 
						FreespinPayForUndoingOtherPay[ a ] != FreespinPayForUndoingOtherPay[ c ] )
					{
						int payoutForSet = GetPayForSymbolIDs( diamondLine, new int[]{
							FreespinPayForUndoingOtherPay[a],
							FreespinPayForUndoingOtherPay[b],
							FreespinPayForUndoingOtherPay[c]
						});
						
						// Keeps any larger pay already set. All-same triples are excluded, so (18,
						// 18, 18) is never reached here and keeps 25.
						if( payoutForSet < FreeSpinPay )
						{
							pDictPayoutsForGiGFeatures[ diamondLine ][ FreespinPayForUndoingOtherPay[ a ] ][ FreespinPayForUndoingOtherPay[ b ] ][ FreespinPayForUndoingOtherPay[ c ] ] = FreeSpinPay;
						}
					}
				}
			}

			// Second pass with blue seven as X: (18, 23, 19) and (19, 23, 19) get 5, while (18,
			// 23, 18) already pays 50 and is kept by the guard.
			FreespinPayForUndoingOtherPay[ 2 ] = blueSeven;
			for( a = 0; a < FreespinPayForUndoingOtherPay.Length ; a++ )
			{
				if( FreespinPayForUndoingOtherPay[ a ] == blueSeven )
				{
					continue;
				}
				
				for( b = 0; b < FreespinPayForUndoingOtherPay.Length ; b++ )
				for( c = 0; c < FreespinPayForUndoingOtherPay.Length ; c++ )
				{
					if( FreespinPayForUndoingOtherPay[ c ] == blueSeven )
					{
						continue;
					}
					if( FreespinPayForUndoingOtherPay[ a ] != FreespinPayForUndoingOtherPay[ b ] ||
					    FreespinPayForUndoingOtherPay[ b ] != FreespinPayForUndoingOtherPay[ c ] ||
					    FreespinPayForUndoingOtherPay[ a ] != FreespinPayForUndoingOtherPay[ c ] )
					{
						int payoutForSet = GetPayForSymbolIDs( diamondLine, new int[]{
							FreespinPayForUndoingOtherPay[a],
							FreespinPayForUndoingOtherPay[b],
							FreespinPayForUndoingOtherPay[c]
						});
						
						if( payoutForSet < FreeSpinPay )
						{
							pDictPayoutsForGiGFeatures[ diamondLine ][ FreespinPayForUndoingOtherPay[ a ] ][ FreespinPayForUndoingOtherPay[ b ] ][ FreespinPayForUndoingOtherPay[ c ] ] = FreeSpinPay;
						}
					}
				}
			}

			// Third pass with silver gem bar as X: (18, 24, 18) gets 5 but (19, 24, 19) keeps its
			// 15. Combinations revisited at 5 from an earlier pass do not change.
			FreespinPayForUndoingOtherPay[ 2 ] = silverGemBar;
			for( a = 0; a < FreespinPayForUndoingOtherPay.Length ; a++ )
			{
				if( FreespinPayForUndoingOtherPay[ a ] == silverGemBar )
				{
					continue;
				}
				
				for( b = 0; b < FreespinPayForUndoingOtherPay.Length ; b++ )
				for( c = 0; c < FreespinPayForUndoingOtherPay.Length ; c++ )
				{
					if( FreespinPayForUndoingOtherPay[ c ] == silverGemBar )
					{
						continue;
					}
					if( FreespinPayForUndoingOtherPay[ a ] != FreespinPayForUndoingOtherPay[ b ] ||
					    FreespinPayForUndoingOtherPay[ b ] != FreespinPayForUndoingOtherPay[ c ] ||
					    FreespinPayForUndoingOtherPay[ a ] != FreespinPayForUndoingOtherPay[ c ] )
					{
						int payoutForSet = GetPayForSymbolIDs( diamondLine, new int[]{
							FreespinPayForUndoingOtherPay[a],
							FreespinPayForUndoingOtherPay[b],
							FreespinPayForUndoingOtherPay[c]
						});
						
						if( payoutForSet < FreeSpinPay )
						{
							pDictPayoutsForGiGFeatures[ diamondLine ][ FreespinPayForUndoingOtherPay[ a ] ][ FreespinPayForUndoingOtherPay[ b ] ][ FreespinPayForUndoingOtherPay[ c ] ] = FreeSpinPay;
						}
					}
				}
			}
			
			//REST OF NON SPECIAL BAR RULES
			pDictPayoutsForGiGFeatures[ diamondLine ][ goldBar77 ][ goldBar77 ][ goldBar77 ] = 4;
			pDictPayoutsForGiGFeatures[ diamondLine ][ redBar77 ][ redBar77 ][ redBar77 ] = 3;
			pDictPayoutsForGiGFeatures[ diamondLine ][ redBar ][ redBar ][ redBar ] = 2;
			
			// Any mix of the three bar symbols that is not all the same pays 1, which covers 24 of
			// the 27 ordered triples, e.g. (20, 22, 21). The triples keep 4, 3 and 2.
			int[] BarISYM = new int[]{
				goldBar77, redBar77, redBar
			};
			for( a = 0; a < BarISYM.Length ; a++ )
			for( b = 0; b < BarISYM.Length ; b++ )
			for( c = 0; c < BarISYM.Length ; c++ )
			{
				if(BarISYM[ a ] != BarISYM[ b ] || BarISYM[ b ] != BarISYM[ c ] || BarISYM[ a ] != BarISYM[ c ])
				{
					pDictPayoutsForGiGFeatures[ diamondLine ][ BarISYM[ a ] ][ BarISYM[ b ] ][ BarISYM[ c ] ] = 1;
				}
			}
		}
		
		//DOUBLE JACKPOT - 27: Blue A7, 28: Gold A7, 29: Silver A7, 30: Seven Bar, 31: Blue Bar, 32: BAR
		private void InitPaysForDoubleJackpot()
		{
			// Fixed pays use plain assignment and overwrite. The SetupPaysForMixedSymbols calls
			// that follow only raise a pay, so swapping those calls among themselves does not
			// change the final table.
			int doubleJackpot = 3;
			
			int blueA7 = 27;
			int silverA7 = 29;
			int sevenBar = 30;
			int blueBar = 31;
			int bar = 32;

			//PAYS
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueA7 ][ blueA7 ][ blueA7 ] = 100;
			// Each two-of-a-kind pay is written for all three positions of the odd symbol, e.g.
			// (27, 27, 28), (27, 28, 27) and (28, 27, 27) all pay 100.
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueA7 ][ blueA7 ][ 28 ] = 100;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueA7 ][ 28 ][ blueA7 ] = 100;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ 28 ][ blueA7 ][ blueA7 ] = 100;

			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueA7 ][ blueA7 ][ silverA7 ] = 80;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueA7 ][ silverA7 ][ blueA7 ] = 80;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ silverA7 ][ blueA7 ][ blueA7 ] = 80;

			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueA7 ][ blueA7 ][ sevenBar ] = 60;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueA7 ][ sevenBar ][ blueA7 ] = 60;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ sevenBar ][ blueA7 ][ blueA7 ] = 60;

			pDictPayoutsForGiGFeatures[ doubleJackpot ][ 28 ][ 28 ][ blueA7 ] = 50;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ 28 ][ blueA7 ][ 28 ] = 50;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueA7 ][ 28 ][ 28 ] = 50;

			pDictPayoutsForGiGFeatures[ doubleJackpot ][ silverA7 ][ silverA7 ][ blueA7 ] = 40;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ silverA7 ][ blueA7 ][ silverA7 ] = 40;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueA7 ][ silverA7 ][ silverA7 ] = 40;

			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueA7 ][ blueA7 ][ blueBar ] = 40;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueA7 ][ blueBar ][ blueA7 ] = 40;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueBar ][ blueA7 ][ blueA7 ] = 40;

			pDictPayoutsForGiGFeatures[ doubleJackpot ][ sevenBar ][ sevenBar ][ blueA7 ] = 30;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ sevenBar ][ blueA7 ][ sevenBar ] = 30;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueA7 ][ sevenBar ][ sevenBar ] = 30;

			pDictPayoutsForGiGFeatures[ doubleJackpot ][ 28 ][ 28 ][ 28 ] = 25;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ silverA7 ][ silverA7 ][ silverA7 ] = 20;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueBar ][ blueBar ][ blueA7 ] = 20;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueBar ][ blueA7 ][ blueBar ] = 20;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueA7 ][ blueBar ][ blueBar ] = 20;

			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueA7 ][ blueA7 ][ bar ] = 20;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueA7 ][ bar ][ blueA7 ] = 20;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ bar ][ blueA7 ][ blueA7 ] = 20;

			pDictPayoutsForGiGFeatures[ doubleJackpot ][ sevenBar ][ sevenBar ][ sevenBar ] = 15;
			
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueBar ][ blueBar ][ blueBar ] = 10;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ bar ][ bar ][ blueA7 ] = 10;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ bar ][ blueA7 ][ bar ] = 10;
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ blueA7 ][ bar ][ bar ] = 10;

			//PAYS FOR MIXED INDEX SYMBOLS
			int[] setA_Mixed = new int[]{
				28, silverA7, sevenBar
			};
			int setA_Pay = 6;
			int[] setA_Special = new int[]{
				blueA7
			};
			// With one special and length 3, each ordered pair from 28, 29 and 30 gets 27 inserted
			// at each of three positions, 27 combinations in all. (29, 27, 30) becomes 6, while
			// (28, 28, 27) keeps 50.
			SetupPaysForMixedSymbols( doubleJackpot, setA_Mixed, setA_Pay, 3, setA_Special );
			// Set directly. None of the combinations from the call above can be (32, 32, 32),
			// since each of them holds 27.
			pDictPayoutsForGiGFeatures[ doubleJackpot ][ bar ][ bar ][ bar ] = 5;
			
			int[] setB_Mixed = new int[]{
				blueBar, bar
			};
			int setB_Pay = 4;
			int[] setB_Special = new int[]{
				blueA7
			};
			// Pairs of blue bar and bar with 27 anywhere get at least 4, e.g. (31, 32, 27), while
			// (32, 32, 27) keeps its 10.
			SetupPaysForMixedSymbols( doubleJackpot, setB_Mixed, setB_Pay, 3, setB_Special );
			
			int setC_Pay = 3;
			// No special here, so all 27 ordered triples of 28, 29 and 30 are tried, the triples
			// included. (29, 30, 28) becomes 3, while (28, 28, 28) keeps 25.
			SetupPaysForMixedSymbols( doubleJackpot, setA_Mixed, setC_Pay, 3 );
			
			int setD_Pay = 2;
			// Same for blue bar and bar at 2: (31, 32, 31) gets 2, and the triples keep 10 and 5.
			SetupPaysForMixedSymbols( doubleJackpot, setB_Mixed, setD_Pay, 3 );
			
			int[] setE_Mixed = new int[]{
				28, silverA7, sevenBar, blueBar, bar
			};
			int setE_Pay = 2;
			int[] setE_Special = new int[]{
				blueA7
			};
			// Any two of the five lower symbols with 27 in any position pay at least 2, e.g. (30,
			// 27, 31).
			SetupPaysForMixedSymbols( doubleJackpot, setE_Mixed, setE_Pay, 3, setE_Special );
			
			int setF_Pay = 1;
			// Any three of the five lower symbols pay at least 1, e.g. (28, 31, 32).
			SetupPaysForMixedSymbols( doubleJackpot, setE_Mixed, setF_Pay, 3 );
		}
		
		//TRIPLE JACKPOT - 34: Blue A7, 35: Gold A7, 36: Silver A7, 37: Seven Bar, 38: Blue Bar, 39: Bar
		private void InitPaysForTripleJackpot()
		{
			// Same layout as the double jackpot, with every ID 7 higher and larger pays.
			int tripleJackpot = 4;
			
			int blueA7 = 34;
			int silverA7 = 36;
			int sevenBar = 37;
			int blueBar = 38;
			int bar = 39;

			//PAYS
			pDictPayoutsForGiGFeatures[ tripleJackpot][ blueA7 ][ blueA7 ][ blueA7 ] = 1000;
			
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueA7 ][ blueA7 ][ 35 ] = 180;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueA7 ][ 35 ][ blueA7 ] = 180;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ 35 ][ blueA7 ][ blueA7 ] = 180;

			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueA7 ][ blueA7 ][ silverA7 ] = 135;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueA7 ][ silverA7 ][ blueA7 ] = 135;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ silverA7 ][ blueA7 ][ blueA7 ] = 135;

			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueA7 ][ blueA7 ][ sevenBar ] = 90;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueA7 ][ sevenBar ][ blueA7 ] = 90;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ sevenBar ][ blueA7 ][ blueA7 ] = 90;

			pDictPayoutsForGiGFeatures[ tripleJackpot ][ 35 ][ 35 ][ blueA7 ] = 60;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ 35 ][ blueA7 ][ 35 ] = 60;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueA7 ][ 35 ][ 35 ] = 60;

			pDictPayoutsForGiGFeatures[ tripleJackpot ][ silverA7 ][ silverA7 ][ blueA7 ] = 45;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ silverA7 ][ blueA7 ][ silverA7 ] = 45;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueA7 ][ silverA7 ][ silverA7 ] = 45;

			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueA7 ][ blueA7 ][ blueBar ] = 45;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueA7 ][ blueBar ][ blueA7 ] = 45;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueBar ][ blueA7 ][ blueA7 ] = 45;

			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueA7 ][ blueA7 ][ bar ] = 36;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueA7 ][ bar ][ blueA7 ] = 36;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ bar ][ blueA7 ][ blueA7 ] = 36;

			pDictPayoutsForGiGFeatures[ tripleJackpot ][ sevenBar ][ sevenBar ][ blueA7 ] = 30;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ sevenBar ][ blueA7 ][ sevenBar ] = 30;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueA7 ][ sevenBar ][ sevenBar ] = 30;

			pDictPayoutsForGiGFeatures[ tripleJackpot ][ 35 ][ 35 ][ 35 ] = 20;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ silverA7 ][ silverA7 ][ silverA7 ] = 15;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueBar ][ blueBar ][ blueA7 ] = 15;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueBar ][ blueA7 ][ blueBar ] = 15;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueA7 ][ blueBar ][ blueBar ] = 15;

			pDictPayoutsForGiGFeatures[ tripleJackpot ][ bar ][ bar ][ blueA7 ] = 12;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ bar ][ blueA7 ][ bar ] = 12;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueA7 ][ bar ][ bar ] = 12;

			pDictPayoutsForGiGFeatures[ tripleJackpot ][ sevenBar ][ sevenBar ][ sevenBar ] = 10;
			
			//PAYS FOR MIXED INDEX SYMBOLS
			int[] setA_Mixed = new int[]{
				35, silverA7, sevenBar
			};
			int setA_Pay = 9;
			int[] setA_Special = new int[]{
				blueA7
			};
			// Pairs from 35, 36 and 37 with 34 in any position get at least 9, e.g. (36, 34, 37).
			SetupPaysForMixedSymbols( tripleJackpot, setA_Mixed, setA_Pay, 3, setA_Special );
			
			int[] setB_Mixed = new int[]{
				blueBar, bar
			};
			int setB_Pay = 6;
			int[] setB_Special = new int[]{
				blueA7
			};
			SetupPaysForMixedSymbols( tripleJackpot, setB_Mixed, setB_Pay, 3, setB_Special );
			
			// The special-symbol calls above only build combinations that hold 34, so they never
			// reach these triples. The setB_Mixed call below leaves them, since 5 and 4 exceed its
			// 2.
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ blueBar ][ blueBar ][ blueBar ] = 5;
			pDictPayoutsForGiGFeatures[ tripleJackpot ][ bar ][ bar ][ bar ] = 4;
			
			int setC1_Pay = 3;
			SetupPaysForMixedSymbols( tripleJackpot, setA_Mixed, setC1_Pay, 3 );
			
			int[] setD_Mixed = new int[]{
				35, silverA7, sevenBar, blueBar, bar
			};
			int setD_Pay = 3;
			int[] setD_Special = new int[]{
				blueA7
			};
			// Uses 34 with any two of the five lower symbols, e.g. (38, 34, 36), paying at least
			// 3.
			SetupPaysForMixedSymbols( tripleJackpot, setD_Mixed, setD_Pay, 3, setD_Special );
			
			int setC2_Pay = 2;
			SetupPaysForMixedSymbols( tripleJackpot, setB_Mixed, setC2_Pay, 3 );
			
			int setF_Pay = 1;
			// Any three of the five lower symbols pay at least 1.
			SetupPaysForMixedSymbols( tripleJackpot, setD_Mixed, setF_Pay, 3 );
		}
		
		//10x Pays - 41: Blue A7, 42: Gold A7, 43: Silver A7, 44: Seven Bar, 45: Blue Bar, 46: Bar, 47: 10X Wild (Free Spins), 
		private void InitPaysForSevenTimesPays()
		{
			int sevenTimesPays = 5;
			
			int blueA7 = 41;
			int silverA7 = 43;
			int sevenBar = 44;
			int blueBar = 45;
			int bar = 46;
			int tenTimesWild = 47; //Turns into Silver A7

			//PAYS
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueA7 ][ blueA7 ][ blueA7 ] = 10000;
			
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueA7 ][ blueA7 ][ 42 ] = 1225;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueA7 ][ 42 ][ blueA7 ] = 1225;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ 42 ][ blueA7 ][ blueA7 ] = 1225;
			
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueA7 ][ blueA7 ][ silverA7 ] = 735;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueA7 ][ silverA7 ][ blueA7 ] = 735;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ silverA7 ][ blueA7 ][ blueA7 ] = 735;

			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueA7 ][ blueA7 ][ sevenBar ] = 490;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueA7 ][ sevenBar ][ blueA7 ] = 490;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ sevenBar ][ blueA7 ][ blueA7 ] = 490;

			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueA7 ][ blueA7 ][ blueBar ] = 245;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueA7 ][ blueBar ][ blueA7 ] = 245;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueBar ][ blueA7 ][ blueA7 ] = 245;

			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ 42 ][ 42 ][ blueA7 ] = 175;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ 42 ][ blueA7 ][ 42 ] = 175;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueA7 ][ 42 ][ 42 ] = 175;

			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueA7 ][ blueA7 ][ bar ] = 147;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueA7 ][ bar ][ blueA7 ] = 147;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ bar ][ blueA7 ][ blueA7 ] = 147;

			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ silverA7 ][ silverA7 ][ blueA7 ] = 105;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ silverA7 ][ blueA7 ][ silverA7 ] = 105;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueA7 ][ silverA7 ][ silverA7 ] = 105;

			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ sevenBar ][ sevenBar ][ blueA7 ] = 70;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ sevenBar ][ blueA7 ][ sevenBar ] = 70;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueA7 ][ sevenBar ][ sevenBar ] = 70;

			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueBar ][ blueBar ][ blueA7 ] = 35;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueBar ][ blueA7 ][ blueBar ] = 35;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueA7 ][ blueBar ][ blueBar ] = 35;

			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ 42 ][ 42 ][ 42 ] = 25;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ bar ][ bar ][ blueA7 ] = 21;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ bar ][ blueA7 ][ bar ] = 21;
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueA7 ][ bar ][ bar ] = 21;

			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ silverA7 ][ silverA7 ][ silverA7 ] = 15;
			
			//PAYS FOR MIXED INDEX SYMBOLS
			int[] setA_Mixed = new int[]{
				42, silverA7, sevenBar, blueBar, tenTimesWild
			};
			int setA_Pay = 14;
			int[] setA_Special = new int[]{
				bar, blueA7
			};
			// Two specials take the two-special branch: each single symbol from the five joins 46
			// and 41 in all six orders. For example, 43 gives (46, 41, 43), (46, 43, 41), (41, 46,
			// 43), (43, 46, 41), (41, 43, 46) and (43, 41, 46), each raised to 14.
			SetupPaysForMixedSymbols( sevenTimesPays, setA_Mixed, setA_Pay, 3, setA_Special );
			
			// The call above cannot reach this triple, because its combinations always hold both
			// 46 and 41.
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ sevenBar ][ sevenBar ][ sevenBar ] = 10;
			
			//PAYS FOR setB
			int[] setB_Mixed = new int[]{
				silverA7, sevenBar, blueBar
			};
			int setB_Pay = 7;
			int[] setB_Special = new int[]{
				blueA7
			};
			// Two of 43, 44 and 45 with 41 anywhere pay at least 7, e.g. (43, 41, 45), while (43,
			// 43, 41) keeps its 105.
			SetupPaysForMixedSymbols( sevenTimesPays, setB_Mixed, setB_Pay, 3, setB_Special );
			
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ blueBar ][ blueBar ][ blueBar ] = 5;
			
			pDictPayoutsForGiGFeatures[ sevenTimesPays ][ bar ][ bar ][ bar ] = 3;
			
			int setC_Pay = 2;
			int[] setC_Special = new int[]{
				bar, bar
			};
			// Both specials are bar, so each symbol from setA_Mixed joins two bars. The six orders
			// collapse to three distinct ones, e.g. (46, 46, 42), (46, 42, 46) and (42, 46, 46),
			// each at least 2 and each written twice with the same value.
			SetupPaysForMixedSymbols( sevenTimesPays, setA_Mixed, setC_Pay, 3, setC_Special );
			
			int setD_Pay = 1;
			int[] setD_Special = new int[]{
				bar
			};
			// One bar is inserted at each of three positions among any two of the five symbols,
			// e.g. (42, 46, 47), paying at least 1.
			SetupPaysForMixedSymbols( sevenTimesPays, setA_Mixed, setD_Pay, 3, setD_Special );
			
			//SETTING PAY FOR 3 FREE SPIN SYM
			SetupPaysForMixedSymbols( sevenTimesPays, setB_Mixed, 1, 3 );
		}
		
		/// <summary>
		/// Generates index tuples into possibleSymbols and hands each one to
		/// HandleSpecificMixedPayoutType, which turns indices into symbol IDs, places the specials
		/// and raises the pay. The tuple holds payoutLength minus the number of specials. With
		/// length 3 that is three indices for no special, two for one and one for two. The same
		/// array is reused for every tuple, and the handler reads it before the next overwrite.
		/// </summary>
		private void SetupPaysForMixedSymbols( int iSetID, int[] possibleSymbols, int desiredMixedPay, int payoutLength, int[] specialSymbolIDs=null )
		{
			int[] payForSymbols = new int[ payoutLength ];
			if( specialSymbolIDs != null )
			{
				payForSymbols = new int[ payoutLength - specialSymbolIDs.Length ];
			}
			
			for( int symbolInList1 = 0; symbolInList1 < possibleSymbols.Length ; symbolInList1++ )
			{
				// A tuple length of 3 gives n³ tuples and a length of 2 gives n² tuples for n
				// symbols, e.g. 9 pairs for three symbols.
				if( payForSymbols.Length > 1 )
				{
					for( int symbolInList2 = 0; symbolInList2 < possibleSymbols.Length ; symbolInList2++ )
					{
						if( payForSymbols.Length == 3 )
						{
							for( int symbolInList3 = 0; symbolInList3 < possibleSymbols.Length ; symbolInList3++ )
							{
								payForSymbols[ 0 ] = symbolInList1;
								payForSymbols[ 1 ] = symbolInList2;
								payForSymbols[ 2 ] = symbolInList3;
								HandleSpecificMixedPayoutType( iSetID, possibleSymbols, payForSymbols, desiredMixedPay, payoutLength, specialSymbolIDs );
							}
						}
						else if( payForSymbols.Length == 2 )
						{
							payForSymbols[ 0 ] = symbolInList1;
							payForSymbols[ 1 ] = symbolInList2;
							HandleSpecificMixedPayoutType( iSetID, possibleSymbols, payForSymbols, desiredMixedPay, payoutLength, specialSymbolIDs );
						}
					}
				}
				else
				{
					// A tuple length of 1 gives one tuple per symbol. For any shorter tuple the
					// handler still runs once per symbol.
					if( payForSymbols.Length == 1 )
					{
						payForSymbols[ 0 ] =symbolInList1;
					}
					HandleSpecificMixedPayoutType( iSetID, possibleSymbols, payForSymbols, desiredMixedPay, payoutLength, specialSymbolIDs );
				}
			}
		}
		
		/// <summary>
		/// Builds full three-symbol combinations from possibleSymbols[index] for each index and
		/// adds the special symbols. It writes desiredMixedPay only where the current pay is lower,
		/// so a mixed pay never lowers a fixed one. Only null, one or two specials are handled, and
		/// any other count writes nothing.
		/// </summary>
		private void HandleSpecificMixedPayoutType( int iSetID, int[] possibleSymbols, int[] possibleSymbolIndices, int desiredMixedPay, int payoutLength, int[] specialSymbolIDs )
		{
			//HANDLE SPECIAL SYMBOL COMBOS
			PhantomArrayList< int > modifiedPossibleSymbolList = new PhantomArrayList<int >();
			int singleSpecialSymbolID = -1;
			int constantSpecialIndex = 0;
			
			if( specialSymbolIDs == null || specialSymbolIDs.Length <= 1 )
			{
				if( specialSymbolIDs != null && specialSymbolIDs.Length == 1 )
				{
					singleSpecialSymbolID = specialSymbolIDs[ 0 ];
				}
				
				// The single special goes at position 2, then 1, then 0 as this counts down. With
				// indices mapping to p0, p1 and special s, that yields (p0, p1, s), (p0, s, p1)
				// and (s, p0, p1).
				constantSpecialIndex = payoutLength - 1;
				for( int specialCombo = 0; specialCombo < payoutLength ; specialCombo++ )
				{
					// Rebuilt on each pass so the previous insert does not carry over.
					modifiedPossibleSymbolList.Clear();
					for( int possIndex = 0; possIndex < possibleSymbolIndices.Length ; possIndex++ )
					{
						modifiedPossibleSymbolList.Add( possibleSymbols[ possibleSymbolIndices[ possIndex ] ] );
					}
					
					if( singleSpecialSymbolID != -1 )
					{
						modifiedPossibleSymbolList.Insert( constantSpecialIndex, singleSpecialSymbolID );
					}
					constantSpecialIndex--;
					
					int[] pWinningCombo = new int[ modifiedPossibleSymbolList.Size() ];
					for( int k = 0; k < modifiedPossibleSymbolList.Size() ; k++ )
					{
						pWinningCombo[ k ] = modifiedPossibleSymbolList.At( k );
					}
					
					int previousPayForSymbol = GetPayForSymbolIDs( iSetID, pWinningCombo );
					if( previousPayForSymbol < desiredMixedPay )
					{
						// Uses only the first three entries, so the combination must hold three
						// symbols. That holds when payoutLength is 3, as in every call here.
						pDictPayoutsForGiGFeatures[ iSetID ][ pWinningCombo[ 0 ] ][ pWinningCombo[ 1 ] ][ pWinningCombo[ 2 ] ] = desiredMixedPay;
					}
					
					// Without a special, all positions come from the indices, so one combination
					// is enough.
					if( singleSpecialSymbolID == -1 )
					{
						break;
					}
				}
			}
			else if( specialSymbolIDs != null && specialSymbolIDs.Length == 2 )
			{
				// Every ordered pair of distinct positions 0 to 2 places the two specials s0 and
				// s1 around the single listed symbol p. The six results are (s0, s1, p), (s0, p,
				// s1), (s1, s0, p), (p, s0, s1), (s1, p, s0) and (p, s1, s0), which covers every
				// order of the three.
				for( int outerIndex = 0; outerIndex < 3 ; outerIndex++ )
				for( int innerIndex = 0; innerIndex < 3 ; innerIndex++ )
				{
					if( outerIndex == innerIndex )
					{
						continue;
					}

					modifiedPossibleSymbolList.Clear();
					if( outerIndex == 0 )
					{
						modifiedPossibleSymbolList.Add( specialSymbolIDs[ 0 ] );
						if( innerIndex == 1 )
						{
							modifiedPossibleSymbolList.Add( specialSymbolIDs[ 1 ] );
							AddPossibleSymbolsToList( modifiedPossibleSymbolList, possibleSymbols, possibleSymbolIndices );
						}
						else
						{
							AddPossibleSymbolsToList( modifiedPossibleSymbolList, possibleSymbols, possibleSymbolIndices );
							modifiedPossibleSymbolList.Add( specialSymbolIDs[ 1 ] );
						}
					}
					else if( outerIndex == 1 )
					{
						if( innerIndex == 0 )
						{
							modifiedPossibleSymbolList.Add( specialSymbolIDs[ 1 ] );
							modifiedPossibleSymbolList.Add( specialSymbolIDs[ 0 ] );
							AddPossibleSymbolsToList( modifiedPossibleSymbolList, possibleSymbols, possibleSymbolIndices );
						}
						else
						{
							AddPossibleSymbolsToList( modifiedPossibleSymbolList, possibleSymbols, possibleSymbolIndices );
							modifiedPossibleSymbolList.Add( specialSymbolIDs[ 0 ] );
							modifiedPossibleSymbolList.Add( specialSymbolIDs[ 1 ] );
						}
					}
					else if( outerIndex == 2 ) //outerIndex == 2
					{
						if( innerIndex == 0 )
						{
							modifiedPossibleSymbolList.Add( specialSymbolIDs[ 1 ] );
							AddPossibleSymbolsToList( modifiedPossibleSymbolList, possibleSymbols, possibleSymbolIndices );
							modifiedPossibleSymbolList.Add( specialSymbolIDs[ 0 ] );
						}
						else
						{
							AddPossibleSymbolsToList( modifiedPossibleSymbolList, possibleSymbols, possibleSymbolIndices );
							modifiedPossibleSymbolList.Add( specialSymbolIDs[ 1 ] );
							modifiedPossibleSymbolList.Add( specialSymbolIDs[ 0 ] );
						}
					}
					
					int[] pWinningCombo = new int[ modifiedPossibleSymbolList.Size() ];
					for( int k = 0; k < modifiedPossibleSymbolList.Size() ; k++ )
					{
						pWinningCombo[ k ] = modifiedPossibleSymbolList.At( k );
					}

					int previousPayForSymbol = GetPayForSymbolIDs( iSetID, pWinningCombo );
					if( previousPayForSymbol < desiredMixedPay )
					{
						pDictPayoutsForGiGFeatures[ iSetID ][ pWinningCombo[ 0 ] ][ pWinningCombo[ 1 ] ][ pWinningCombo[ 2 ] ] = desiredMixedPay;
					}
				}
			}
		}

		
		/// <summary>
		/// Appends the symbol ID for each index in turn, so the listed symbols keep the tuple's
		/// order between the specials.
		/// </summary>
		private void AddPossibleSymbolsToList( PhantomArrayList<int> pList, int[] possibleSymbolIDs, int[] possibleSymbolIndices )
		{
			for( int i = 0; i < possibleSymbolIndices.Length ; i++ )
			{
				pList.Add( possibleSymbolIDs[ possibleSymbolIndices[ i ] ] );
			}
		}

		public override void InitWeightTables()
		{
			base.InitWeightTables();
			
			pwt_ReelStops = new PhantomWeightTable[6][];
			
			// Names follow the order of the set IDs, so the array index is the set number.
			string[] wtRandKinds = { "Main", "MiniB7s", "MiniDL", "MiniDJ", "MiniTJ", "Mini7X" };

			for( int setID = 0; setID < 6 ; setID++ )
			{
				int iNumWheels = 3;
				// A table name is the kind, then WeightedReel_, then the 1-based reel number, e.g.
				// set 2 reel index 2 loads MiniDLWeightedReel_3.
				string strGibmosSpin = wtRandKinds[ setID ] + "WeightedReel_";
				// Only the main set has five reels; the mini sets have three, matching the
				// three-symbol pay lookups.
				if( setID == 0 )
				{
					iNumWheels = 5;
				}
				pwt_ReelStops[ setID ] = new PhantomWeightTable[ iNumWheels ];
				
				string reelstopRand = strGibmosSpin;
				for( int i = 0; i < iNumWheels; i++ )
				{
					// Reset from the prefix each time so reel numbers do not pile up on one
					// another.
					reelstopRand = strGibmosSpin;
					reelstopRand += ( i+1 ).ToString();
					pwt_ReelStops[ setID ][ i ] = mathLoader.GetWeightTable( reelstopRand );
				}
			}
		}
		
		/// <summary>
		/// Loads each set's strips by name and copies them element by element into new arrays in
		/// iReelProbsCopy. Writes to iReelProbs afterwards leave the copy holding the loaded
		/// values.
		/// </summary>
		protected override void CreateReelProbs()
		{
			//Main, MiniB7s, MiniDL, MiniDJ, MiniTJ, Mini7X
			String[] reelNames = { "Main", "Translated Blazing Sevens Reels", "Translated Diamond Line Reels", "Translated Double JP Triple B7 Reels", "Translated Triple JP Triple B7 Reels", "Translated B7s 7x Pay Reels" };
			
			for( int setID = 0; setID < 6 ; setID++ )
			{
				// Each strip maps a stop index to a symbol ID, which GetPayForReelStops relies on.
				iReelProbs[ setID ] = mathLoader.GetReelProbs( reelNames[ setID ] );
				iReelProbsCopy[ setID ] = new int[ iReelProbs[ setID ].Length ][];
				for( int i = 0; i < iReelProbs[ setID ].Length ; i++ )
				{
					iReelProbsCopy[ setID ][ i ] = new int[ iReelProbs[ setID ][ i ].Length ];
					for( int j = 0; j < iReelProbs[ setID ][ i ].Length; j++ )
					{
						iReelProbsCopy[ setID ][ i ][ j ] = iReelProbs[ setID ][ i ][ j ];
					}
				}
			}
		}

		/// <summary>
		/// Returns the live strips, not iReelProbsCopy, so a caller that writes into them changes
		/// what GetPayForReelStops and GetNextReelStop read.
		/// </summary>
		public int[][] GetReelProbsForSet( int iSetID )
		{
			return iReelProbs[ iSetID ];
		}

		/// <summary>
		/// Picks a stop for one reel. The weight table yields an index, which the main set shifts
		/// back by one and the mini sets use as it is.
		/// </summary>
		public override int GetNextReelStop( int iReelSetId, int iReel )
		{
			//WEIGHTED SELECTION OF RANDOM ROWS FOR EACH SPECIFIED REEL/REEL SET
			int reelLength = iReelProbs[ iReelSetId ][ iReel ].Length;
			int blockStop = pwt_ReelStops[ iReelSetId ][ iReel ].GetRandomID();
			
			int newOffset = 1;
			if( iReelSetId != 0 )
			{
				newOffset = 0;
			}
			
			// Adding reelLength before the modulo keeps the result in range when blockStop is 0.
			// With a 20-stop main reel, 0 becomes 19 and 7 becomes 6, while a mini reel returns 7
			// unchanged.
			int visStopId = ( blockStop + reelLength - newOffset ) % reelLength;
			return visStopId;		
		}

		//symbolIDsInPayline, length is always 3
		private int GetPayForSymbolIDs( int iSetID, int[] symbolIDsInPayline )
		{
			// Walks set, first, second and third ID one level at a time and stops at the first
			// missing key, so an unknown set or symbol gives 0 instead of throwing. The setup code
			// uses this to read a combination's current pay before raising it.
			Dictionary< int, Dictionary< int, Dictionary< int, Dictionary< int, int > > > > dictPayouts = pDictPayoutsForGiGFeatures;
			Dictionary< int, Dictionary< int, Dictionary< int, int > > > dictStop1 = null;
			Dictionary< int, Dictionary< int, int > > dictStop2 = null;
			Dictionary< int, int > dictStop3 = null;
			
			int stop1 = symbolIDsInPayline[ 0 ];
			int stop2 = symbolIDsInPayline[ 1 ];
			int stop3 = symbolIDsInPayline[ 2 ];
			int paytableValue = 0;
			
			if( dictPayouts.ContainsKey( iSetID ) )
			{
				dictStop1 = dictPayouts[(iSetID)];
			}
			if( dictStop1 != null && dictStop1.ContainsKey( stop1 ) )
			{
				dictStop2 = dictStop1[ stop1 ];
			}
			if( dictStop2 != null && dictStop2.ContainsKey( stop2 ) )
			{
				dictStop3 = dictStop2[ stop2 ];
			}
			if( dictStop3 != null && dictStop3.ContainsKey( stop3 ) )
			{
				paytableValue = dictStop3[ stop3 ];
			}
			return paytableValue;
		}

		/// <summary>
		/// Maps the stops of the first three reels to symbol IDs through iReelProbs and looks up
		/// that line, ignoring any later reels. For set 0 the result is always 0 because it has no
		/// pays. A stop outside a strip throws IndexOutOfRangeException.
		/// </summary>
		public override int GetPayForReelStops( int iSetID, int[] reelStops )
		{
			int stop1 = iReelProbs[ iSetID ][ 0 ][ reelStops[ 0 ] ];
			int stop2 = iReelProbs[ iSetID ][ 1 ][ reelStops[ 1 ] ];
			int stop3 = iReelProbs[ iSetID ][ 2 ][ reelStops[ 2 ] ];

			int[] symbolIDsInPayline = new int[]{
				stop1, stop2, stop3
			};
			
			return GetPayForSymbolIDs( iSetID, symbolIDsInPayline );
		}
	}
}
