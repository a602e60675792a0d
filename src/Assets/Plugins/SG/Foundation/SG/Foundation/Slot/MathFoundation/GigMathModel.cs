/*
 * Forces the outcome of one reel set in a spin. Each spin setup keeps a copy of the frame
 * sequence. An interrupt takes the reel set id from its type, marks the spin cheated, and rewrites
 * the copy's results for that set. The spin results get new stops first, and the copy of those
 * stops is what the pay results are then worked out from.
 */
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

		public override global::RENNOTIA.Foundation.Slot.FrameSequence InterruptFrameSequence(global::RENNOTIA.Foundation.Slot.InterruptData id)
		{
			// The interrupt's type is read as the id of the reel set to rewrite.
			gigReelSetToCheat = id.type;
			bSpinIsCheated = gigSpinCheated = true;
			// Must run before the pay replacement on the next line, since it stores the spin copy
			// that ChangePayForGigSet reads.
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

		/// <summary>
		/// Matches pay results of the chosen reel set only, just as the spin predicate above
		/// matches its spin results.
		/// </summary>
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
			global::RENNOTIA.Foundation.Slot.Frame gigFrame = new global::RENNOTIA.Foundation.Slot.Frame();
			gigFrame.Add(gigSpinToCheat);

			(ir as global::RENNOTIA.Foundation.Slot.ReelSetPayResult).SetupResult(gigFrame);

			return ir;
		}

		protected global::RENNOTIA.Foundation.Slot.IResult ChangeStopsOnGigSet(global::RENNOTIA.Foundation.Slot.IResult ir)
		{
			ir = SetupNorvaTixFrame((ir as global::RENNOTIA.Foundation.Slot.SpinResult).iReelSetId);
			// Keeps a copy of the new stops, so the pay is worked out from this spin.
			gigSpinToCheat = ir.Clone() as global::RENNOTIA.Foundation.Slot.SpinResult;			
			return ir;
		}

		protected override void SetUpFrameSequenceForSpin(bool bDoingFreeSpins)
		{
			base.SetUpFrameSequenceForSpin(bDoingFreeSpins);
			// Taken after the base setup, so each spin's cheat starts from that spin's own
			// sequence.
			cheatSequence = fsFrameSequence.Clone();
		}

		public virtual void SetGigSpinCheated(bool bCheatGig)
		{
			// Clears or sets both flags together, so the base and this class agree.
			gigSpinCheated =bSpinIsCheated = bCheatGig;
		}



	}
}
