using RENNOTIA.Foundation.Slot.Hydra.Colossal;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD
{
	/// <summary>
	/// The HD colossal games: the colossal family (normal reels beside colossal reels, wild
	/// transfers, the heat meter) whose transfer borders are particle systems, whose touch to
	/// start is the game's own click-to-continue screen, and whose heat meter tells the game when
	/// its count-up has ended.
	/// </summary>
	public abstract class HydraColossalSlotGameHD : HydraColossalSlotGame
	{
		/// <summary>
		/// The transform the reels' symbols are drawn with: the scale of the reel frames, which
		/// the control sprite drives.
		/// </summary>
		protected RenderTransform rt_ControlSprite = new RenderTransform(0f, new PhantomColor(1f, 1f, 1f, 1f), 1f);

		protected HydraColossalSlotGameHD() : base()
		{
		}

		/// <summary>
		/// The handler a reel set reports its reels' landings to: the game's HandleReelLandedEvent.
		/// </summary>
		public HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int reelSetID)
		{
			return HandleReelLandedEvent;
		}

		public override void UpdateControlSprite()
		{
			base.UpdateControlSprite();
			rt_ControlSprite.xScale = pControlSprite_ReelScaling.GetXScale();
			rt_ControlSprite.yScale = pControlSprite_ReelScaling.GetYScale();
			rt_ControlSprite.globalScale = pControlSprite_ReelScaling.GetScale();
		}

		/// <summary>
		/// The border particles of a colossal row (0 from the top) of a colossal reel (0 from the
		/// left) as a symbol transfers onto it; none by default.
		/// </summary>
		protected virtual NewPhantomParticleSystem GetTransferBorderParticles(int row, int reel)
		{
			return null;
		}

		/// <summary>
		/// Shows the game's click-to-continue screen from fTime; the colossal touch to start by default.
		/// </summary>
		protected virtual void InitClickToContinueBonus(float fTime)
		{
			base.InitTouchToStartBonus();
		}

		/// <summary>
		/// Called once the heat meter's count-up has shown the spin's winning lines.
		/// </summary>
		protected virtual void EndHeatMeter()
		{
		}

		protected override void InitTouchToStartBonus()
		{
			if (!bInstaSpinsEnabled)
			{
				InitClickToContinueBonus(PhantomUtil.PhantomGetTimeMS());
			}
		}

		protected override void UpdateHeatMeterCountupBonus()
		{
			bool bWasCounting = bDoingHeatMeterCountup;
			base.UpdateHeatMeterCountupBonus();
			if (bWasCounting && !bDoingHeatMeterCountup)
			{
				EndHeatMeter();
			}
		}

		/// <summary>
		/// The colossal transfer sprites, and a border of the game's particles on each colossal row.
		/// </summary>
		protected override void CreateTransferSprites(int iReelID)
		{
			base.CreateTransferSprites(iReelID);

			int iSetID = GetAppropriateReelSet();
			for (int i = 0; i < nNumberOfColossalRows; i++)
			{
				NewPhantomParticleSystem pParticles = GetTransferBorderParticles(i, iReelID);
				if (pParticles == null)
				{
					continue;
				}
				PhantomSprite pBorder = new PhantomSprite();
				pBorder.CreateFromParticleSystem(pParticles);
				pBorder.SetFadeLevel(0);
				pBorder.SetMidPosition(GetSymbolMidPosition(iSetID, iReelID + nNumberOfNormalReels, i + 1));
				pList_TransferSpritesBorders[iReelID].Add(pBorder);
			}
		}
	}
}
