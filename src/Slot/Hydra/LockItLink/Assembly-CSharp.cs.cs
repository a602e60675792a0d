namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
	public class TestLockitVisuals : ILockitBonusVisuals
	{
		private PhantomPoint[][] positions;
		private System.Collections.Generic.List<PhantomSprite> lockitSprites;
		private PhantomSprite sprite_DummyTimer;

		private PhantomTexture lockitTexture;

		public TestLockitVisuals(HydraReelSet reelset, PhantomTexture texture)
		{
			lockitTexture = texture;

			positions = new PhantomPoint[reelset.GetNumberOfReels()][];

			for (int reel = 0; reel < reelset.GetNumberOfReels(); reel++)
			{
				// Two more slots than visible rows, because visible rows are indexed from 1. Slot
				// 0 and the last slot are never filled here.
				positions[reel] = new PhantomPoint[reelset.GetNumberOfVisibleRowsForReel(reel) + 2];
				// Rows run from 1 to the visible row count inclusive, matching the 1-based row
				// index passed to GetSymbolMidPosition.
				for (int row = 1; row <= reelset.GetNumberOfVisibleRowsForReel(reel); row++)
				{
					positions[reel][row] = reelset.GetSymbolMidPosition(reel, row);
				}
			}

			lockitSprites = new System.Collections.Generic.List<PhantomSprite>();
			sprite_DummyTimer = new PhantomSprite();
		}

		/// <summary>
		/// Only the sprite list is cleared. Actions queued on the dummy timer stay, so IsCompleted
		/// is unaffected.
		/// </summary>
		public void Reset()
		{
			lockitSprites.Clear();
		}

		public void AddNewLockits(System.Collections.Generic.List<CellContainer> addedCells, System.Collections.Generic.List<CellContainer> allClumps, ClumpingReport initialClumpReport)
		{
			UnityEngine.Debug.Log("We have " + allClumps.Count + " clumps");
			if (initialClumpReport != null)
			{
				CreateInitialLockitVisuals(initialClumpReport);
			}
			else
			{
				AddAdditionalLockits(addedCells, allClumps);
			}
		}

		private void CreateInitialLockitVisuals(ClumpingReport initialClumpReport)
		{
			float preDelay = 250.0f;
			float moveTime = 750.0f;
			float startTime;
			PhantomColor oldColorSingle = new PhantomColor(1.0f, 1.0f, 1.0f, 0.35f);
			PhantomColor oldColorClump = new PhantomColor(0.0f, 1.0f, 1.0f, 0.35f);
			PhantomSprite newSprite;
			PhantomPoint oldPosition;
			PhantomPoint newPosition;
			// All sprites share one start time, so they move together after the pre-delay.
			startTime = PhantomUtil.PhantomGetTimeMS() + preDelay;
			// OldPositions and NewPositions are paired by index, so NewPositions needs at least as
			// many entries as OldPositions.
			for (int i = 0; i < initialClumpReport.OldPositions.Count; i++)
			{
				oldPosition = positions[initialClumpReport.OldPositions[i].XIndex][initialClumpReport.OldPositions[i].YIndex];
				newPosition = positions[initialClumpReport.NewPositions[i].XIndex][initialClumpReport.NewPositions[i].YIndex];
				newSprite = new PhantomSprite();
				newSprite.CreateFromPhantomTexture(lockitTexture);
				newSprite.SetMidPosition(oldPosition);
				newSprite.SetColor(oldColorSingle);

				newSprite.QueueMove(startTime, oldPosition, newPosition, moveTime);
				// A zero-length colour shift queued for when the move ends. The sprite snaps to
				// the clump colour on arrival.
				newSprite.QueueColorShift(startTime + moveTime, oldColorSingle, oldColorClump, 0.0f);

				lockitSprites.Add(newSprite);
			}

			// The timer runs for preDelay + moveTime from startTime, so it is what IsCompleted
			// waits on. With 250 and 750 it starts 250 ms from now and lasts 1000 ms, ending 1250
			// ms from now, 250 ms after the moves finish.
			sprite_DummyTimer.QueueDummyAction(startTime, moveTime + preDelay);
			initialClumpReport = null;
		}

		private void AddAdditionalLockits(System.Collections.Generic.List<CellContainer> addedCells, System.Collections.Generic.List<CellContainer> allClumps)
		{
			CellContainer clump;
			PhantomSprite newSprite;
			Cell cell;
			PhantomColor oldColorSingle = new PhantomColor(1.0f, 1.0f, 1.0f, 0.35f);
			PhantomColor oldColorClump = new PhantomColor(0.0f, 1.0f, 1.0f, 0.35f);
			// Every sprite is rebuilt from the full clump list, so earlier sprites are dropped
			// rather than added to.
			lockitSprites.Clear();
			for (int i = 0; i < allClumps.Count; i++)
			{
				clump = allClumps[i];
				for (int j = 0; j < clump.CellCount; j++)
				{
					cell = clump.Cells[j];
					newSprite = new PhantomSprite();
					newSprite.CreateFromPhantomTexture(lockitTexture);
					newSprite.SetMidPosition(positions[cell.XIndex][cell.YIndex]);
					// Only clumps of more than two cells get the clump colour. Groups of one or
					// two are drawn as singles.
					newSprite.SetColor((clump.CellCount > 2) ? oldColorClump : oldColorSingle);
					lockitSprites.Add(newSprite);
				}
			}
		}
		public void Update()
		{
			sprite_DummyTimer.Update();
			foreach (PhantomSprite pSprite in lockitSprites)
			{
				pSprite.Update();
			}
		}

		public void Draw()
		{
			foreach (PhantomSprite pSprite in lockitSprites)
			{
				pSprite.Draw();
			}
		}

		/// <summary>
		/// Completion follows only the dummy timer, not the individual sprites. Once the timer
		/// finishes this returns true.
		/// </summary>
		public bool IsCompleted()
		{
			return sprite_DummyTimer.ActionsComplete();
		}

	}

}
namespace RENNOTIA.Foundation.Slot
{
	public class BonusTriggerResult : Result, IResult
	{
		protected DoCheckForBonus check;
		/// <summary>
		/// -1 until a bonus type is set.
		/// </summary>
		public int BonusTypeTriggered = -1;

		public BonusTriggerResult(DoCheckForBonus b) {
			check = b;
		}
			
		public virtual void SetupResult(RENNOTIA.Foundation.Slot.Frame lPreviousResults)
		{
			//do nothing
		}

		public virtual void Cleanup()
		{
		}
		/// <summary>
		/// Returns the same instance, so every cloned frame shares this object and sees any change
		/// to BonusTypeTriggered.
		/// </summary>
		public virtual IResult Clone()
		{
			return this;
		}

		public delegate int DoCheckForBonus(RENNOTIA.Foundation.Slot.SpinResult srLastSpin);
	}
}
namespace Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation
{
	public class ChoiceNode : Node
	{

		public HydraPhantomWeightTable choiceWeights;

		public ChoiceNode()
		{
		}
	}
}
namespace RENNOTIA.Foundation.Slot
{
	public static class FakeMathData
	{
		public static int[][] GetFakeMechReelProbs(int iNumberOfReels, int iNumOfStops, int iSymbolCount, int iBlankSymbolType)
		{
			int iReelIndex;
			int iStop;
			int[][] iFakeReelProbs = new int[iNumberOfReels][];
			RandomWithoutRepeat rGenerator = new RandomWithoutRepeat(0, iSymbolCount);

			for (iReelIndex = 0; iReelIndex < iFakeReelProbs.Length; iReelIndex++)
			{
				// A random start, then the fill flag flips on every stop, so symbols and blanks
				// alternate along the reel.
				bool fill = UnityEngine.Random.Range(0, 2) == 0 ? false : true;
				// Each reel gets max(iNumOfStops, iSymbolCount) stops. For example, 20 stops with
				// 8 symbols gives 20, and 5 stops with 8 symbols gives 8.
				if (iNumOfStops > iSymbolCount)
				{
					iFakeReelProbs[iReelIndex] = new int[iNumOfStops];
				}
				else
				{
					iFakeReelProbs[iReelIndex] = new int[iSymbolCount];
				}
				for (iStop = 0; iStop < iFakeReelProbs[iReelIndex].Length; iStop++)
				{
					int sym = -1;
					// Redraws until the value isn't the blank symbol, so filled stops never hold a
					// blank.
					do
					{
						sym = rGenerator.GetNextIndex();
					} while (sym == iBlankSymbolType);
					iFakeReelProbs[iReelIndex][iStop] = fill ? sym : iBlankSymbolType;
					fill = !fill;
				}



			}
			return iFakeReelProbs;
		}

		public static int[][] GetFakeReelProbs(int iNumberOfReels, int iNumOfStops, int iSymbolCount)
		{
			int iReelIndex;
			int iStop;
			int[][] iFakeReelProbs = new int[iNumberOfReels][];
			RandomWithoutRepeat rGenerator = new RandomWithoutRepeat(0, iSymbolCount);

			for (iReelIndex = 0; iReelIndex < iFakeReelProbs.Length; iReelIndex++)
			{
				if (iNumOfStops > iSymbolCount)
				{
					iFakeReelProbs[iReelIndex] = new int[iNumOfStops];
				}
				else
				{
					iFakeReelProbs[iReelIndex] = new int[iSymbolCount];
				}
				for (iStop = 0; iStop < iFakeReelProbs[iReelIndex].Length; iStop++)
				{
					iFakeReelProbs[iReelIndex][iStop] = rGenerator.GetNextIndex(); ;
				}
			}

			return iFakeReelProbs;
		}

		public static int[] GetFakeHydraPay(int iSymbolType)
		{
			// The same table is returned for every symbol type, and a new array is made on each
			// call.
			int[] iPayTable = new int[] { 0, 0, 10, 20, 100 };

			return iPayTable;
		}

		public static int[] GetFakeMechPay(int iSymbolType)
		{
			int[] iPayTable = new int[] { 0, 10, 200 };

			return iPayTable;
		}
	}
}
namespace Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation
{
	public class Fork
	{
		public int trail;
		public int node;
		public int increment;

		public Fork()
		{
		}

	}
}
namespace RENNOTIA.Foundation.Slot
{
	public class Frame
	{
		public System.Collections.Generic.List<IResult> fFrame = new System.Collections.Generic.List<IResult>();
		public FrameInfo searchInformation = new FrameInfo();

		public Frame()
		{
		}

		public void Add(IResult irResultIn)
		{
			fFrame.Add(irResultIn);
		}

		public void Cleanup()
		{
			for (int i = 0; i < fFrame.Count; i++)
			{
				fFrame[i].Cleanup();
			}

		}

		public Frame Clone()
		{
			Frame frameClone = new Frame();

			foreach (IResult tempResult in fFrame)
			{
				frameClone.Add(tempResult.Clone());
			}
			return frameClone;
		}

	}
}
namespace RENNOTIA.Foundation.Slot
{
	public class FrameInfo
	{
		public int iFrameId;
		public FrameInfo()
		{ }
	}

	public class FrameSequence
	{

		public System.Collections.Generic.List<Frame> lfFrameSequence = new System.Collections.Generic.List<Frame>();

		public FrameSequence()
		{
		}

		/// <summary>
		/// Drops the front frame. Throws ArgumentOutOfRangeException when the sequence is empty.
		/// </summary>
		public void AdvanceFrame()
		{
			lfFrameSequence.RemoveAt(0);
		}

		public void Add(Frame fFrameIn)
		{
			lfFrameSequence.Add(fFrameIn);
		}

		public void Cleanup()
		{
			for (int i = 0; i < lfFrameSequence.Count; i++)
			{
				lfFrameSequence[i].Cleanup();
			}
			lfFrameSequence.Clear();
		}

		public FrameSequence Clone()
		{
			FrameSequence sequenceClone = new FrameSequence();
			foreach (Frame frametemp in lfFrameSequence)
			{
				sequenceClone.Add(frametemp.Clone());
			}
			return sequenceClone;
		}

		public System.Collections.Generic.List<IResult> FindResults(System.Func<IResult, FrameInfo, bool> searchFunc, System.Func<IResult, IResult> toDoResult = null)
		{
			System.Collections.Generic.List<IResult> resultList = new System.Collections.Generic.List<IResult>();

			foreach (Frame tempFrame in lfFrameSequence)
			{
				foreach (IResult tempResult in tempFrame.fFrame)
				{
					if (searchFunc(tempResult, tempFrame.searchInformation))
						resultList.Add(toDoResult != null ? toDoResult(tempResult) : tempResult);
				}
			}

			return resultList;
		}

		public void ReplaceResults(System.Func<IResult, FrameInfo, bool> searchFunc, System.Func<IResult, IResult> replace)
		{

			// A new list of new frames replaces the old one, so references to the previous frames
			// don't see the change. Unmatched results are cloned and matched ones take replace's
			// return value. The new frames get a fresh FrameInfo, not the old searchInformation.
			System.Collections.Generic.List<Frame> tempList = new System.Collections.Generic.List<Frame>();
			Frame tempFrame;
			foreach (Frame tFrame in lfFrameSequence)
			{
				tempFrame = new Frame();
				foreach (IResult tempResult in tFrame.fFrame)
				{
					if (searchFunc(tempResult, tFrame.searchInformation))
						tempFrame.Add(replace(tempResult));
					else
						tempFrame.Add(tempResult.Clone());
				}
				tempList.Add(tempFrame.Clone());
			}
			lfFrameSequence = tempList;

		}
	}
}
namespace Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation
{
	public class GigMathModel : global::RENNOTIA.Foundation.Slot.HydraPhantomMathModel
	{
		protected bool gigSpinCheated;
		private int gigReelSetToCheat;
		private global::RENNOTIA.Foundation.Slot.SpinResult gigSpinToCheat;
		private global::RENNOTIA.Foundation.Slot.FrameSequence cheatSequence;

		public GigMathModel()
		{

		}

		/// <summary>
		/// Needs SetUpFrameSequenceForSpin to have run first, since cheatSequence is only created
		/// there.
		/// </summary>
		public override global::RENNOTIA.Foundation.Slot.FrameSequence InterruptFrameSequence(global::RENNOTIA.Foundation.Slot.InterruptData id)
		{
			gigReelSetToCheat = id.type;
			bSpinIsCheated = gigSpinCheated = true;
			// Stops must be replaced before pay, because ChangeStopsOnGigSet sets gigSpinToCheat,
			// which ChangePayForGigSet reads.
			cheatSequence.ReplaceResults(FindGigRelevantGigSpinResult, ChangeStopsOnGigSet);
			cheatSequence.ReplaceResults(FindGigRelevantGigPayResult, ChangePayForGigSet);
			return cheatSequence;

		}

		protected bool FindGigRelevantGigSpinResult(global::RENNOTIA.Foundation.Slot.IResult ir, global::RENNOTIA.Foundation.Slot.FrameInfo fi)
		{
			if (ir is global::RENNOTIA.Foundation.Slot.SpinResult && (ir as global::RENNOTIA.Foundation.Slot.SpinResult).iReelSetId == gigReelSetToCheat)
			{
				return true;
			}
			return false;
		}

		protected bool FindGigRelevantGigPayResult(global::RENNOTIA.Foundation.Slot.IResult ir, global::RENNOTIA.Foundation.Slot.FrameInfo fi)
		{
			if (ir is global::RENNOTIA.Foundation.Slot.ReelSetPayResult && (ir as global::RENNOTIA.Foundation.Slot.ReelSetPayResult).iReelSetId == gigReelSetToCheat)
			{
				return true;
			}
			return false;
		}

		protected global::RENNOTIA.Foundation.Slot.IResult ChangePayForGigSet(global::RENNOTIA.Foundation.Slot.IResult ir)
		{
			// The pay is recomputed from a frame holding only the forced spin, and the pay result
			// is changed in place.
			global::RENNOTIA.Foundation.Slot.Frame gigFrame = new global::RENNOTIA.Foundation.Slot.Frame();
			gigFrame.Add(gigSpinToCheat);

			(ir as global::RENNOTIA.Foundation.Slot.ReelSetPayResult).SetupResult(gigFrame);

			return ir;
		}

		protected global::RENNOTIA.Foundation.Slot.IResult ChangeStopsOnGigSet(global::RENNOTIA.Foundation.Slot.IResult ir)
		{
			ir = SetupNorvaTixFrame((ir as global::RENNOTIA.Foundation.Slot.SpinResult).iReelSetId);
			// A clone is kept so later changes to the returned spin don't alter the spin the pay
			// is computed from.
			gigSpinToCheat = ir.Clone() as global::RENNOTIA.Foundation.Slot.SpinResult;			
			return ir;
		}

		protected override void SetUpFrameSequenceForSpin(bool bDoingFreeSpins)
		{
			base.SetUpFrameSequenceForSpin(bDoingFreeSpins);
			// A clone, so the forced-outcome replacements never touch fsFrameSequence itself.
			cheatSequence = fsFrameSequence.Clone();
		}

		public virtual void SetGigSpinCheated(bool bCheatGig)
		{
			gigSpinCheated =bSpinIsCheated = bCheatGig;
		}



	}
}
namespace RENNOTIA.Foundation.Slot
{
	public class HydraMathData
	{
		public const int INVALID_DATA = -1;

		private int[][][] iMostRecentReelStops;

		public HydraMathData()
		{
		}

		/// <summary>
		/// Returns the stored array itself, so changes by the caller alter the stored stops. It is
		/// null until SetReelStopData is called.
		/// </summary>
		public int[][][] GetReelStops()
		{
			return iMostRecentReelStops;
		}

		/// <summary>
		/// A deep copy of every level, so the caller's array can change afterwards without
		/// affecting the stored stops. A null argument or inner array throws.
		/// </summary>
		public void SetReelStopData(int[][][] iReelStopData)
		{
			iMostRecentReelStops = new int[iReelStopData.Length][][];

			for (int i = 0; i < iReelStopData.Length; i++)
			{
				iMostRecentReelStops[i] = new int[iReelStopData[i].Length][];
				for (int j = 0; j < iReelStopData[i].Length; j++)
				{
					iMostRecentReelStops[i][j] = new int[iReelStopData[i][j].Length];
					for (int k = 0; k < iMostRecentReelStops[i][j].Length; k++)
					{
						iMostRecentReelStops[i][j][k] = iReelStopData[i][j][k];
					}
				}
			}
		}

		public virtual HydraMathData Clone()
		{
			HydraMathData hClone = new HydraMathData();

			CopyDataIntoClone(hClone);
			return hClone;
		}

		protected virtual void CopyDataIntoClone(HydraMathData clone)
		{
			clone.SetReelStopData(iMostRecentReelStops);
		}

		public virtual void Reset()
		{
			//hydra info			
			ResetReelStops();
		}

		/// <summary>
		/// Needs the stops to have been set first. Every entry becomes INVALID_DATA and the array
		/// shapes stay the same.
		/// </summary>
		private void ResetReelStops()
		{
			for (int i = 0; i < iMostRecentReelStops.Length; i++)
			{
				for (int j = 0; j < iMostRecentReelStops[i].Length; j++)
				{
					for (int k = 0; k < iMostRecentReelStops[i][j].Length; k++)
					{
						iMostRecentReelStops[i][j][k] = INVALID_DATA;
					}
				}
			}
		}
	}
}
