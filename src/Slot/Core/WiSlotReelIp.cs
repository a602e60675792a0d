namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The reel of the Wi slot games: a SlotReel laid out by the game's display configuration, that
	/// hands its landing to the game through a delegate instead of a parent game.
	/// </summary>
	public class WiSlotReelIp : SlotReel
	{
		public delegate void HandleReelLandedEvent( int reel, int row );

		private SlotGameDisplayConfiguration displayConfiguration;
		private HandleReelLandedEvent handleReelLandedEvent;

		public WiSlotReelIp( int reelIdx, int reelStopCount, SlotGameDisplayConfiguration configuration, HandleReelLandedEvent landedHandler )
			: base( reelIdx, reelStopCount )
		{
			displayConfiguration = configuration;
			handleReelLandedEvent = landedHandler;
			InitLayout();
		}

		protected override float GetLayoutSymbolHeight()
		{
			return displayConfiguration.GetSymbolHeight();
		}

		protected override float GetLayoutNorvaTixSpeed()
		{
			return displayConfiguration.GetNorvaTixSpeed();
		}

		protected override float GetLayoutBouncePixelsPerSecond()
		{
			return displayConfiguration.GetReelBounceSpeed();
		}

		protected override float GetLayoutBounceHeight( int iBounce )
		{
			return displayConfiguration.GetReelBounceHeight( iBounce );
		}

		public override int GetNumberOfVisibleRows()
		{
			return displayConfiguration.GetSlotRowCount();
		}

		public override int GetSlotAdjustCount( SlotTypes slotType )
		{
			return displayConfiguration.GetSlotAdjustCount();
		}

		protected override void OnReelLanded()
		{
			if( handleReelLandedEvent != null )
			{
				handleReelLandedEvent( iReelIdx, 0 );
			}
		}
	}
}
