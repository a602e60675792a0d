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

		/// <summary>
		/// The click-to-continue screen the games fade in (InitClickToContinueBonus): its frame
		/// pieces, the family's touch to start in the centre, an overlay and a darkening of the game
		/// below, and the free spins won as text in the family's tally font. They fade out when the
		/// player touches.
		/// </summary>
		protected PhantomSprite pSprite_TouchToStartTop;
		protected PhantomSprite pSprite_TouchToStartBottom;
		protected PhantomSprite pSprite_TouchToStartLeft;
		protected PhantomSprite pSprite_TouchToStartRight;
		protected PhantomSprite pSprite_TouchToStartCenter;
		protected PhantomSprite pSprite_TouchToStartOverlay;
		protected PhantomSprite pSprite_BlackOverlay;
		protected PhantomSprite pSprite_FreeSpinsWonFont;
		protected PhantomSprite pSprite_FreeSpinsWonText;

		/// <summary>
		/// The free spins' tally screen and its amount; the games make them.
		/// </summary>
		protected PhantomSprite pSprite_TallyScreen;
		protected PhantomSprite pSprite_TallyFont;

		/// <summary>
		/// Times the nudges' steps with its queued dummy actions.
		/// </summary>
		protected PhantomSprite pSprite_NudgeTimer = new PhantomSprite();

		/// <summary>
		/// Whether the transfer borders are drawn below the transferred symbols (RenderBorderTransfer
		/// before them) or over them.
		/// </summary>
		protected bool bTransferBorderRendersBelowSymbol = true;

		/// <summary>
		/// Asks the renderer to snap the sprites' meshes to whole pixels; the stand-in draws nothing.
		/// </summary>
		protected bool UsePhantomSpriteMeshRenderablePixelHack = false;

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

		/// <summary>
		/// The colossal celebrations, with whether fireworks play over a big win.
		/// </summary>
		protected override HydraColossalSlotCelebrations CreateCelebrations()
		{
			return new HydraColossalSlotCelebrationsHD(m_bShowAsCash, false);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			pSprite_TouchToStartTop = CreateClickToContinueSprite();
			pSprite_TouchToStartBottom = CreateClickToContinueSprite();
			pSprite_TouchToStartLeft = CreateClickToContinueSprite();
			pSprite_TouchToStartRight = CreateClickToContinueSprite();
			pSprite_TouchToStartCenter = CreateClickToContinueSprite();
			pSprite_TouchToStartCenter.CreateFromPhantomTexture(assetMap_Colossal_Graphics.pTexture_TouchToStart);
			pSprite_TouchToStartCenter.SetMidPosition(assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetMidPoint("StartBonus"));
			pSprite_TouchToStartCenter.SetFadeLevel(0f);
			pSprite_TouchToStartOverlay = CreateClickToContinueSprite();
			pSprite_BlackOverlay = CreateClickToContinueSprite();
			pSprite_FreeSpinsWonFont = CreateClickToContinueSprite();
			pSprite_FreeSpinsWonFont.CreateFromText(string.Empty, assetMap_Colossal_Graphics.pFont_TallyFont);
			pSprite_FreeSpinsWonFont.SetMidPosition(assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetMidPoint("StartBonus"));
			pSprite_FreeSpinsWonFont.SetFadeLevel(0f);
			pSprite_FreeSpinsWonText = CreateClickToContinueSprite();
		}

		private PhantomSprite CreateClickToContinueSprite()
		{
			PhantomSprite pSprite = new PhantomSprite();
			pSprite.SetFadeLevel(0f);
			return pSprite;
		}

		private PhantomSprite[] GetClickToContinueSprites()
		{
			return new PhantomSprite[] { pSprite_BlackOverlay, pSprite_TouchToStartOverlay, pSprite_TouchToStartTop, pSprite_TouchToStartBottom,
				pSprite_TouchToStartLeft, pSprite_TouchToStartRight, pSprite_TouchToStartCenter, pSprite_FreeSpinsWonText, pSprite_FreeSpinsWonFont };
		}

		/// <summary>
		/// The click-to-continue screen over the touch to start.
		/// </summary>
		public override void RenderTouchToStartLayer()
		{
			base.RenderTouchToStartLayer();
			foreach (PhantomSprite pSprite in GetClickToContinueSprites())
			{
				pSprite.Update();
				pSprite.Draw();
			}
		}

		/// <summary>
		/// The transfer borders of the colossal reels.
		/// </summary>
		protected virtual void RenderBorderTransfer()
		{
			for (int i = 0; i < pList_TransferSpritesBorders.Length; i++)
			{
				for (int j = 0; j < pList_TransferSpritesBorders[i].Size(); j++)
				{
					pList_TransferSpritesBorders[i].At(j).Update();
					pList_TransferSpritesBorders[i].At(j).Draw();
				}
			}
		}

		/// <summary>
		/// The games' own UpdateBonus waits for the touch on their click-to-continue screen and
		/// moves on; here the screen fades out at that touch.
		/// </summary>
		protected override void UpdateTouchToStartBonus()
		{
			if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				foreach (PhantomSprite pSprite in GetClickToContinueSprites())
				{
					pSprite.ClearActionsQueue();
					pSprite.QueueFade(fTime, pSprite.GetFadeLevel(), 0f, 250f);
				}
			}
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
