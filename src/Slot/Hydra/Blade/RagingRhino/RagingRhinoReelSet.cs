namespace RENNOTIA.Foundation.Slot.Hydra.Blade.RagingRhino
{
	/// <summary>
	/// The anyway-pay reel set of Raging Rhino. While a payout holds the free spin wins, the win
	/// the set shows on its lines' text is the line's win plus the free spin win offset (the
	/// game shows the same offset on its meter); the offset is cleared with the next spin.
	/// </summary>
	public class RagingRhinoReelSet : HydraAnywayPayReelSet
	{
		protected long i64FSOffsetSpoof;

		public RagingRhinoReelSet() : base()
		{
		}

		public void SetFSOffsetSpoof(long i64Offset)
		{
			i64FSOffsetSpoof = i64Offset;
		}

		public long GetFSOffsetSpoof()
		{
			return i64FSOffsetSpoof;
		}

		/// <summary>The attached symbol scaling renderer cycles its paylines at the given rate (ms).</summary>
		public void SetAttachedPaylineRendererCycleRate(float fCycleRate)
		{
			HydraSymbolScalingPaylineRenderer pRenderer = paylineRenderer as HydraSymbolScalingPaylineRenderer;
			if (pRenderer != null)
			{
				pRenderer.SetPaylineCycleRate(fCycleRate);
			}
		}

		protected override string GetAnywayPayWinningLineText(long i64CreditsWon, int iNumUniquePaylines, int iBasePay, int iMultiplier, int iWildMultiplier)
		{
			return base.GetAnywayPayWinningLineText(i64CreditsWon + i64FSOffsetSpoof, iNumUniquePaylines, iBasePay, iMultiplier, iWildMultiplier);
		}
	}
}
