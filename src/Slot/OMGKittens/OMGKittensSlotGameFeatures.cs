using UnityEngine;

namespace RENNOTIA.Foundation.Slot.OMGKittens
{
	/// <summary>
	/// The game's art made from its sheets, the cat reels' lookups, the reel frame's scaling and the
	/// picture pay pieces that the other files of the game call. The asset names and the positions
	/// given here are made for this build.
	/// </summary>
	public partial class OMGKittensSlotGame : TORVOVANFiveReelSlotGame
	{
		protected const int OMGK_NUM_REELS = 5;

		/// <summary>
		/// The reel frame is drawn at this scale between the features; it grows to full size for a
		/// picture pay.
		/// </summary>
		protected const float OMGK_REEL_FRAME_SMALL_SCALE = 0.8f;

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			pTexture_ReelFrame = new PhantomTexture(jsonData, "ReelFrame", 1280, 720);
			pTexture_WinstackPanel = new PhantomTexture(jsonData, "WinstackPanel", 1280, 720);
			pTexture_LinePanel = new PhantomTexture(jsonData, "LinePanel", 1280, 720);
			pTexture_FortyLines = new PhantomTexture(jsonData, "FortyLines", 1280, 720);
			pTexture_FiveOfACat_MPBackground = new PhantomTexture(jsonData, "MultiplierBackground", 1280, 720);
			pTexture_FiveOfACat_Border = new PhantomTexture(jsonData, "Border5PP", 1280, 720);
			pTexture_FiveOfACat_Border3PP = new PhantomTexture(jsonData, "Border3PP", 1280, 720);
			pTexture_FiveOfACat_Border4PP = new PhantomTexture(jsonData, "Border4PP", 1280, 720);
			pTexture_FiveOfACat_TigerBG = new PhantomTexture(jsonData, "TigerBG", 1280, 720);
			pTexture_FiveOfACat_BubblesBG = new PhantomTexture(jsonData, "BubblesBG", 1280, 720);
			pTexture_FiveOfACat_WhiskersBG = new PhantomTexture(jsonData, "WhiskersBG", 1280, 720);
			pTexture_FiveOfACat_Tiger = new PhantomTexture(jsonData, "TigerPicture", 1280, 720);
			pTexture_FiveOfACat_Bubbles = new PhantomTexture(jsonData, "BubblesPicture", 1280, 720);
			pTexture_FiveOfACat_Whiskers = new PhantomTexture(jsonData, "WhiskersPicture", 1280, 720);
			pTexture_FiveOfACat_TigerFlower = new PhantomTexture(jsonData, "TigerFlower", 1280, 720);
			pTexture_FiveOfACat_BubblesBubble = new PhantomTexture(jsonData, "BubblesBubble", 1280, 720);
			pTexture_FiveOfACat_WhiskersFlower = new PhantomTexture(jsonData, "WhiskersFlower", 1280, 720);
			pTexture_FiveOfACat_SmallPawContainer = new PhantomTexture(jsonData, "SmallPawContainer", 1280, 720);
			pTexture_FiveOfACat_SmallPaw = new PhantomTexture(jsonData, "SmallPaw", 1280, 720);
			pTexture_TouchToStart = new PhantomTexture(jsonData, "TouchToStart", 1280, 720);
			pTexture_WhiteSquareFade = new PhantomTexture(jsonData, "WhiteSquare", 1280, 720);
			pTexture_FeatureTopOverlayFlash = new PhantomTexture(jsonData, "FeatureTopFlash", 1280, 720);
			pTexture_PaysText = new PhantomTexture(jsonData, "PaysText", 1280, 720);
			pTexture_Grid = new PhantomTexture(jsonData, "WhiskersGrid", 1280, 720);
			// The help pages, HelpScreen1 to HelpScreen4 of the NonAlpha1 sheet: one for each of the
			// m_iNumberOfPaycharts (four) pages the pay table shows, in SlotPaychartPages order; the
			// family base draws the current one.
			payglass1Drawable = new PhantomTexture(jsonData, "HelpScreen1", 1280, 720);
			payglass2Drawable = new PhantomTexture(jsonData, "HelpScreen2", 1280, 720);
			payglass3Drawable = new PhantomTexture(jsonData, "HelpScreen3", 1280, 720);
			payglass4Drawable = new PhantomTexture(jsonData, "HelpScreen4", 1280, 720);
		}

		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
			// Tile n of the symbol map is symbol n (0 to 36); the cats are four tiles tall each.
			pTileMapStaticSymbols = new PhantomTileMap(jsonData, "Symbols_", 1280, 720);
			pTileMap_Logo = new PhantomTileMap(jsonData, "Logo_", 1280, 720);
			pTileMap_FiveOfACat_ColorSparks = new PhantomTileMap(jsonData, "ColorSparks_", 1280, 720);
			pTileMap_FiveOfACat_WhiteSparks = new PhantomTileMap(jsonData, "WhiteSparks_", 1280, 720);
			// One frame each for 2x, 3x, 5x, 10x and 100x.
			pTileMap_FiveOfACat_Multiplier = new PhantomTileMap(jsonData, "Multiplier_", 1280, 720);
			pTileMap_Fireball = new PhantomTileMap(jsonData, "Fireball_", 1280, 720);
			// The three feature overlays over the top of the reels, one for each cat.
			pTileMap_FeatureOverlays = new PhantomTileMap(jsonData, "FeatureOverlay_", 1280, 720);
			pTileMap_GridText = new PhantomTileMap(jsonData, "GridText_", 1280, 720);
		}

		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			// One animating symbol for each symbol id, the mixed kittens id included.
			animatingSymbolCount = OMGK_SYMBOL_MIXED_KITTENS + 1;
			animatingSymbols = new AnimatingTileMap[animatingSymbolCount];
			for (int symbol = 0; symbol < animatingSymbolCount; symbol++)
			{
				animatingSymbols[symbol] = new AnimatingTileMap(pTileMapStaticSymbols, null, symbol, 0, 0);
			}
			pAnimTileMap_FiveOfACat_ColorSparks = new AnimatingTileMap(pTileMap_FiveOfACat_ColorSparks, 0, 7, 16.0f, true);
			pAnimTileMap_FiveOfACat_WhiteSparks = new AnimatingTileMap(pTileMap_FiveOfACat_WhiteSparks, 0, 7, 16.0f, true);
			pAnimTileMap_FiveOfACat_Multipliers = new AnimatingTileMap(pTileMap_FiveOfACat_Multiplier, 0, 4, 16.0f, false);
		}

		/// <summary>
		/// The symbol that the cat reel over the main reel shows at a row.
		/// </summary>
		protected int GetCatSymbolImageIndex(int reel, int row)
		{
			return pSlotReels_Cats[reel].GetReelSymbol(row);
		}

		/// <summary>
		/// The cats (each of their four parts, with or without a multiplier) and the bonus cat.
		/// </summary>
		protected bool IsSymbolACatOrBonus(int symbol)
		{
			return (symbol >= OMGK_SYMBOL_OMG_TIGER_A && symbol <= OMGK_SYMBOL_OMG_WHISKERS_D)
				|| (symbol >= OMGK_SYMBOL_OMG_BONUS_SYMBOL_A && symbol <= OMGK_SYMBOL_OMG_WHISKERS_100X_MULTI);
		}

		/// <summary>
		/// Where a point drawn at full size lies once the reel frame is scaled: pointMin at scale 0,
		/// pointMax at scale 1.
		/// </summary>
		protected PhantomPoint InterpolatePoints(PhantomPoint pointMax, PhantomPoint pointMin, float scale)
		{
			return PhantomUtil.InterpolatePointsGlobally(pointMax, pointMin, scale);
		}

		public PhantomPoint GetSymbolMidPositionWithScale(int reel, int row, SlotTypes slotType)
		{
			return InterpolatePoints(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType), pPoint_ReelFrameMinPos, pSprite_ReelFrame.GetScale());
		}

		/// <summary>
		/// The reel plate's area at the reel frame's present scale; symbols are clipped to it.
		/// </summary>
		protected PhantomRect GetReelPlateScaledRect()
		{
			return PhantomUtil.GetGlobalScaledRect(SlotUtilityFunctions.GetReelPlateDrawRect(m_eSlotType), pPoint_ReelFrameMinPos, pSprite_ReelFrame.GetScale());
		}

		/// <summary>
		/// The frame of the multiplier (2x, 3x, 5x, 10x, 100x) that the fifth reel's cat shows.
		/// </summary>
		protected int GetMultiplierFrameForScaling(int cat)
		{
			switch (iFifthCatMultiplier)
			{
				case 3: return 1;
				case 5: return 2;
				case 10: return 3;
				case 100: return 4;
			}
			return 0;
		}

		/// <summary>
		/// The reel frame scales toward a point under the reels, so the win stack and the logo
		/// above them stay clear; the picture pay's pieces are placed at full size and scale with it.
		/// </summary>
		protected void InitScalingVariables()
		{
			PhantomPoint reelPlateMid = SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType);
			pPoint_ReelFrameMaxPos = reelPlateMid;
			pPoint_ReelFrameMinPos = new PhantomPoint(reelPlateMid.x, 0.95f);
			pPoint_ReelPlateCenter = reelPlateMid;
			pPoint_WinningSymbolScaleCenter = pPoint_ReelFrameMinPos;
			pPoint_ClipRectMaxPos = reelPlateMid;
			pPoint_CatAndBGCenter = reelPlateMid;
			pPoint_FiveOfACat_BorderCenter = reelPlateMid;
			pPoint_FiveOfACat_SparksCenter = reelPlateMid;
			pPoint_FiveOfACat_MultiplierAndBGCenter = SlotUtilityFunctions.GetSymbolMidPosition(4, 2, m_eSlotType);
			pPoint_PicturePay3Center = SlotUtilityFunctions.GetSymbolMidPosition(1, 2, m_eSlotType);
			PhantomPoint reel1 = SlotUtilityFunctions.GetSymbolMidPosition(1, 2, m_eSlotType);
			PhantomPoint reel2 = SlotUtilityFunctions.GetSymbolMidPosition(2, 2, m_eSlotType);
			pPoint_PicturePay4Center = new PhantomPoint((reel1.x + reel2.x) / 2.0f, reel1.y);
			pPoint_AnticipationCenter = SlotUtilityFunctions.GetSymbolMidPosition(4, 2, m_eSlotType);
			fXOffsetClose = (reel2.x - reel1.x) / 2.0f;

			// The sprites made before these points were known take their places now.
			pSprite_ReelFrame.SetMidPosition(pPoint_ReelFrameMinPos);
			pSprite_AnticipationEffect.SetMidPosition(pPoint_AnticipationCenter);
			pSprite_MixedBackgroundHider.SetMidPosition(pPoint_ReelFrameMaxPos);
			pSprite_WinningSymbolScaler.SetScale(OMGK_REEL_FRAME_SMALL_SCALE);
		}

		/// <summary>
		/// The cat's flowers (tiger, whiskers, turning as they drift) or bubbles rise across the
		/// picture pay, from under the reels to above them.
		/// </summary>
		protected void PopulateBackgroundParticles(int cat)
		{
			PhantomTexture particle = cat == TIGER_ID ? pTexture_FiveOfACat_TigerFlower : cat == BUBBLES_ID ? pTexture_FiveOfACat_BubblesBubble : pTexture_FiveOfACat_WhiskersFlower;
			PhantomRect reelPlate = SlotUtilityFunctions.GetReelPlateDrawRect(m_eSlotType);
			pSprites_ParticleList.Clear();
			for (int i = 0; i < pPoints_ParticleSpawns.Length; i++)
			{
				float x = reelPlate.x + reelPlate.w * (i + 0.5f) / pPoints_ParticleSpawns.Length;
				pPoints_ParticleSpawns[i] = new PhantomPoint(x, reelPlate.y + reelPlate.h);
				pPoints_ParticleEnds[i] = new PhantomPoint(x, reelPlate.y);
				fParticleSpeed[i] = 2000.0f + 250.0f * (i % 3);
				bThisParticleRotates[i] = cat != BUBBLES_ID;
				PhantomSprite sprite = new PhantomSprite(particle);
				sprite.SetMidPosition(pPoints_ParticleSpawns[i]);
				pSprites_ParticleList.Add(sprite);
			}
		}

		/// <summary>
		/// The way into the five cats feature: a white flash over the reels, then the touch to
		/// start placard.
		/// </summary>
		protected void SetupTransInA(float startTime)
		{
			pSprite_WhiteSquareFade.QueueFade(startTime, 0.0f, 1.0f, 250.0f);
			pSprite_WhiteSquareFade.QueueFade(startTime + 250.0f, 1.0f, 0.0f, 250.0f);
			pSprite_TouchToStart.QueueFade(startTime + 250.0f, 0.0f, 1.0f, 250.0f);
			pSprite_DummyTimer.QueueDummyAction(startTime, 500.0f);
		}

		/// <summary>
		/// Hides the borders and sparks of a three, four or five cat pay.
		/// </summary>
		protected void FadeOutMixedPayGraphics()
		{
			float timeUTC = PhantomUtil.PhantomGetTimeMS();
			PhantomSprite[] borders = { pSprite_FiveOfACat_Border3PP, pSprite_FiveOfACat_Border4PP, pSprite_FiveOfACat_Border4PP_Underlay,
				pSprite_FiveOfACat_Border5PP, pSprite_FiveOfACat_Border5PP_Underlay, pSprite_ColorSparks, pSprite_WhiteSparks };
			foreach (PhantomSprite border in borders)
			{
				border.ClearActionsQueue();
				border.QueueFade(timeUTC, border.GetFadeLevel(), 0.0f, 250.0f);
			}
			bShowingMixedPay = false;
			iShowThisBorder = 0;
		}
	}
}
