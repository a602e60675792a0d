using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.TwinFireHD
{
	public class TwinFireHDMathModel : HydraPhantomMathModel
	{
		bool gigSpinCheated = false;
		/*
		 *  < Twin Fire Math >
		 *  Setting "activeReelSet" to 0 is a normal spin.
		 *  Setting "activeReelSet" to 1 is a DragonLink Spin.
		 */
		int fsCount = 0;
		int activeReelSet = 0;

		private const int LADDER_POS_TOT = 9;
		//Wieghts used to choose which panel on the ladder the picks will resolve to
		private const string PICK_BIN = "PickBin_Pos_";

		//Prizes associated with the specific ladder levels
		private const string LEVELS = "Level_Prizes";
		// value of the prize picked this round
		private long prizePicked;

		int gigReelSetToCheat;

		public TwinFireHDMathModel ()
		{
			sReelProbKeys.Add("Main");
			sReelProbKeys.Add("Free");
			sReelProbKeys.Add("TB7");
			sReelProbKeys.Add("DL");
			sReelProbKeys.Add("DJTB7");
			sReelProbKeys.Add("TJDB7");
			sReelProbKeys.Add("7XB7");
			bEvaluatePayoutsInMathModel = true;
			// One weight table per ladder position, keyed PickBin_Pos_0 to PickBin_Pos_8.
			for( int i = 0; i < LADDER_POS_TOT; i++ )
				sWeightKeys.Add(PICK_BIN + i);
			sValueKeys.Add(LEVELS);
		}


		public List<PhantomPickemPrizeList> GetPickemPicks()
		{
			List<PhantomPickemPrizeList> prizePicks = new List<PhantomPickemPrizeList>();
			PhantomPickemPrizeList newPool;
			int wedgeArrID;
			int[] chosenPosArr;
			int pos = 0;
			int suiteNum;

			// Each weight ID packs two picks in one byte, high nibble and low nibble; each pick
			// holds a step count in bits 0-2 and a position above them. The loop climbs the ladder
			// by the step count until a pick lands on a nonzero position. Example: ID 0x1A gives
			// picks 1 and 10; pick 10 means step 2 at position 1.
			for( int tid = 0; tid < LADDER_POS_TOT && pos == 0; )
			{
				newPool = new PhantomPickemPrizeList();
				wedgeArrID = GetWeightTable(PICK_BIN + tid).GetRandomID();
				chosenPosArr = new int[]{wedgeArrID >> 4, wedgeArrID & 15 };
				RandomizeArray(chosenPosArr);
				suiteNum = chosenPosArr[0] & 7;
				pos = chosenPosArr[0] >> 3;
				tid += suiteNum;
				// tid can pass LADDER_POS_TOT here, since it is advanced before the loop bound is
				// checked again.
				prizePicked = GetArrayListValueAt(LEVELS, tid);
				newPool.Add(new PhantomPickemPrize(suiteNum, pos));
				newPool.Add(new PhantomPickemPrize(chosenPosArr[1] & 7, chosenPosArr[1] >> 3));
				prizePicks.Add(newPool.Clone());
			}
			return prizePicks;
		}

		public long GetValueForPrizePicked()
		{
			return prizePicked;
		}

		public override void InitMathVars()
		{
			base.InitMathVars();
			resultGenerator.Clear();
			// Order matters: reel stops must exist before bonus logic reads them, and payouts are
			// computed last.
			resultGenerator = new List<HydraPhantomMathModel.FrameGenrator>{ SpinGenerator, DoBonusLogic , PayGenerator };
		}


		public override FrameSequence InterruptFrameSequence(InterruptData id)
		{
			gigReelSetToCheat = (id as TwinFireInteruptData).gigReelSetToCheat;
			// This flag stays set once raised, so later bonus-panel spins keep using cheated
			// stops.
			bSpinIsCheated = gigSpinCheated = true;

			cheatSequence.ReplaceResults(FindGigRelevantGigSpinResult, ChangeStopsOnGigSet);
			cheatSequence.ReplaceResults(FindGigRelevantGigPayResult, ChangePayForGigSet);

			return cheatSequence;
		}

		protected bool FindGigRelevantGigSpinResult(IResult ir, FrameInfo fi)
		{
			if(ir is SpinResult && (ir as SpinResult).iReelSetId == gigReelSetToCheat)
			{
				return true;
			}

			return false;
		}

		protected bool FindGigRelevantGigPayResult(IResult ir, FrameInfo fi)
		{
			if(ir is ReelSetPayResult && (ir as ReelSetPayResult).iReelSetId == gigReelSetToCheat)
			{
				return true;
			}

			return false;
		}

		protected IResult ChangePayForGigSet(IResult ir)
		{
			Frame testFrame = new Frame();
			// The pay result is rebuilt from the stops captured in ChangeStopsOnGigSet, so that
			// replacement must run first.
			testFrame.Add(gigSpinToCheat);
			(ir as ReelSetPayResult).SetupResult(testFrame);
			return ir;
		}

		protected IResult ChangeStopsOnGigSet(IResult ir)
		{
			ir = SetupNorvaTixFrame((ir as SpinResult).iReelSetId);
			gigSpinToCheat = ir.Clone() as SpinResult;
			return ir;
		}

		public override Frame SpinGenerator(Frame lFrameIn)
		{
			iActiveSets.Clear();
			iActiveSets.Add(activeReelSet);

			return base.SpinGenerator(lFrameIn);
		}
		SpinResult gigSpinToCheat;
		FrameSequence cheatSequence;

		protected override void SetUpFrameSequenceForSpin(bool bDoingFreeSpins)
		{
			base.SetUpFrameSequenceForSpin(bDoingFreeSpins);
			cheatSequence = fsFrameSequence.Clone();
		}

		protected override int[] SetReelStops(int iReelSet)
		{
			// Main and free-spin sets use normal stop selection; only bonus panels can be forced.
			if (iReelSet == 0 || iReelSet == 1)
				return base.SetReelStops(iReelSet);

			else
			{
			int reelCount;
			reelCount = iReelProbs[iReelSet].Length;
			int[] tStopArray = new int[reelCount];
			if (gigSpinCheated)
			{
				return GetCheatedReelStops(iReelSet);
			}
			else
			{
				for (int i = 0; i < reelCount; i++)
				{
					tStopArray[i] = GetRandomStopForReel(iReelSet, i);
				}
			}
			return tStopArray;
			}
		}

		protected Frame DoBonusLogic(Frame spinFrameIn)
		{
			Frame newFrame = new Frame();
			List<int> ReelSetsActivated = new List<int>();
			int colorReelCount = 0;

			iActiveSets.Clear();

			newFrame.Add(spinFrameIn.fFrame[0]);

			// The following loop checks which bonus symbols appeared on the main panel and counts them
			for (int iID = (int)TWIN_SYM_ID.SYM_ID_TB7; iID <= (int)TWIN_SYM_ID.SYM_ID_7XB7; iID++)
			{
				if (0 < (spinFrameIn.fFrame[0] as SpinResult).pwPayWindow.GetSymbolCount(iID))
				{
					int reelSetID = iID - (int)TWIN_SYM_ID.SYM_ID_TB7 + 2; // maps the bonus symbol to the index of its reel set
					ReelSetsActivated.Add(reelSetID);
					colorReelCount += 1;
				}
			}
			// Bonus panels spin only when at least three different bonus symbols land on the main
			// panel.
			if (2 < colorReelCount) // NOTE: colorReelCount only tells whether more then 2 perks were won not which or how many games are invoked
			{
				foreach (int iReelSet in ReelSetsActivated)
					iActiveSets.Add(iReelSet); // add the newly activated panel to the list of active panels

				newFrame = base.SpinGenerator(spinFrameIn);
				newFrame.Add(spinFrameIn.fFrame[0]);
            }

			// The main set is added back after the bonus spin so the next spin and the payout
			// include it.
			iActiveSets.Add(activeReelSet);

			if( 0 < fsCount )
			{
				fsCount--;
				// Exactly three main wilds during free spins add 12 more spins.
				if ((spinFrameIn.fFrame[0] as SpinResult).pwPayWindow.GetSymbolCount((int)TWIN_SYM_ID.SYM_ID_MAIN_WILD) == 3)
					fsCount += 12;
			}
			else if( (spinFrameIn.fFrame[0] as SpinResult).pwPayWindow.GetSymbolCount((int)TWIN_SYM_ID.SYM_ID_DL) == 2 )
			{
				if ((spinFrameIn.fFrame[0] as SpinResult).pwPayWindow.GetSymbolCount((int)TWIN_SYM_ID.SYM_ID_MAIN_WILD) == 1)
				{
					activeReelSet = 1;
					fsCount = 12;
				}
			}

			if( fsCount == 0 )
				activeReelSet = 0;
			return newFrame;
		}
	}

	/// <summary>
	/// The symbol IDs the math reads from the main pay window (the asset map's symbol order): the
	/// wild, the five mini-reel symbols (9 to 13, one for each mini panel, reel sets 2 to 6) and the
	/// free games symbol.
	/// </summary>
	public enum TWIN_SYM_ID
	{
		SYM_ID_MAIN_WILD = 0,
		SYM_ID_TB7 = 9,
		SYM_ID_7XB7 = 13,
		SYM_ID_DL = 14
	}
}
