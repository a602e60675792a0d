using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.RubyStarHD
{
	/// <summary>
	/// Ruby Star HD: six reels of four rows on the Blade 80 lines, the girl two rows tall (her top
	/// and bottom pieces), whole reels turned wild by the math on every spin. Three or more star
	/// bonus symbols start the free spins the math awards, shown until a touch; a free spin round
	/// that wins less than the math's bonus guarantee (times the total bet) is topped up to it.
	/// </summary>
	public class RubyStarHDSlotGame : HydraBladeHDFreeSpinSlotGame
	{
		// The symbols as RubyStarHDAssetMap lists them.
		private const int SYMBOL_WILD = 0;
		private const int SYMBOL_GIRL_TOP = 1;
		private const int SYMBOL_GIRL_BOT = 2;
		private const int SYMBOL_BONUS = 12;
		private const int SYMBOL_COUNT = 13;

		private const int REEL_COUNT = 6;
		private const int ROW_COUNT = 4;

		// Places in the game's coord file (RS_BG_Coodfile); made for this build, but for the symbol
		// rect (40), by which the asset map clips the bonus compositions (the background, reel frame and first reel are the base's 0, 1 and 2).
		private const int COORD_WINSTACK_PANEL = 8;
		private const int COORD_WINSTACK_REEL_1 = 9;
		private const int COORD_WINSTACK_MINI_TEXT = 15;
		private const int COORD_WINSTACK_LINE_TEXT = 16;
		private const int COORD_WINSTACK_PAYS_TEXT = 17;
		private const int COORD_WINSTACK_PAYS_ICON = 18;
		private const int COORD_INFO_TEXT = 19;
		private const int COORD_BONUS_TRIGGERED = 20;
		private const int COORD_FREE_SPINS = 21;
		private const int COORD_TOUCH_TO_START = 22;
		private const int COORD_TALLY_PAYS = 23;
		private const int COORD_BONUS_GUARANTEE = 24;
		private const int COORD_SYMBOL = 40;

		protected RubyStarHDAssetMap assetMap_RS;

		private PhantomSprite[] pSprites_Info;
		private PhantomSprite pSprite_TallyPays;

		private int iInfoIndex = 0;

		public RubyStarHDSlotGame() : base()
		{
		}

		public override string GetSlotName()
		{
			return "Ruby Star";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_RS.pSample_RubyStar_GameIntro;
		}

		protected override AssetMap CreateGameAssetMap()
		{
			return assetMap_RS = new RubyStarHDAssetMap(atlas);
		}

		protected override HydraPhantomMathModel CreateMathModel()
		{
			return new RubyStarHDMathModel();
		}

		protected override MathLoader GetMathLoader()
		{
			return assetMap_RS.ml_RS;
		}

		protected override CoordLoader GetCoordLoader()
		{
			return assetMap_RS.cl_RS;
		}

		protected override PhantomTexture GetSymbolShadowTexture()
		{
			return assetMap_RS.pTexture_SYM_XX_Shadow;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			CoordLoader c = assetMap_RS.cl_RS;

			pSprite_ReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_RS.PLT_BG_AECompData, _CENTER);
			pSprites_Info = new PhantomSprite[assetMap_RS.pTextures_Info.Length];
			for (int i = 0; i < pSprites_Info.Length; i++)
			{
				pSprites_Info[i] = PhantomSpriteFactory.CreateTextureSprite(assetMap_RS.pTextures_Info[i], c.GetMidPoint(COORD_INFO_TEXT), i == 0 ? 1f : 0f);
			}
			pSprite_BonusTriggered = PhantomSpriteFactory.CreateTextureSprite(assetMap_RS.pTexture_INF_BG_Text_BonusTrigger, c.GetMidPoint(COORD_BONUS_TRIGGERED), 0f);
			pSprite_FreeSpins = PhantomSpriteFactory.CreateTextureSprite(assetMap_RS.pTexture_INF_FS_Text_FreeSpins, c.GetMidPoint(COORD_FREE_SPINS), 0f);
			pSprite_TouchToStart = PhantomSpriteFactory.CreateTextureSprite(assetMap_RS.pTexture_INF_FS_Text_Touch2Start, c.GetMidPoint(COORD_TOUCH_TO_START), 0f);
			pSprite_TallyPays = PhantomSpriteFactory.CreateTextureSprite(assetMap_RS.pTexture_INF_FS_Text_Tally_Pays, c.GetMidPoint(COORD_TALLY_PAYS), 0f);
			pSprite_BonusGuarantee = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_Blade.pTexture_BonusGuarantee, c.GetMidPoint(COORD_BONUS_GUARANTEE), 0f);
			pSample_BonusGuarantee = assetMap_RS.pSample_BonusGuarantee;
			pSprite_Celebration = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_RS.CEL_FS_Over_8_AECompData, _CENTER, 0f);
		}

		protected override void InitSymbolLists()
		{
			InitSymbolLists(assetMap_RS.cl_RS.GetRect(COORD_SYMBOL), SYMBOL_COUNT, assetMap_RS.pAnim_MainSymbols, assetMap_RS.pAnim_MainSymbols, SYMBOL_WILD, SYMBOL_BONUS);
			// The girl is one symbol over two rows: each piece is the other's tall piece.
			HydraSymbol[][] sets = new HydraSymbol[][] { pSymbols_Main, pSymbols_Free };
			foreach (HydraSymbol[] syms in sets)
			{
				syms[SYMBOL_GIRL_TOP].AddTallSymbolPiece(SYMBOL_GIRL_BOT);
				syms[SYMBOL_GIRL_BOT].AddTallSymbolPiece(SYMBOL_GIRL_TOP);
				syms[SYMBOL_WILD].SetAECompAsSymbolAnimation(assetMap_RS.SYM_XX_Wild_AECompData);
				syms[SYMBOL_BONUS].SetAECompAsSymbolAnimation(assetMap_RS.SYM_XX_Bonus_Hit_AECompData);
			}
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfiguration = new PaylineConfiguration_80_Lines_Blade_6x4();
		}

		/// <summary>The win stack: a mini reel a reel, its label, line number, pays and guarantee.</summary>
		protected override void InitWinstack()
		{
			CoordLoader c = assetMap_RS.cl_RS;
			PhantomArrayList<PhantomRect> pRects = GetCoordRects(COORD_WINSTACK_REEL_1, REEL_COUNT);
			pWinstack = new RubyStarHDWinstack(assetMap_RS.pTexture_MiniReelFrame, c.GetRect(COORD_WINSTACK_PANEL), 1f);
			pWinstack.InitGrid(assetMap_HydraBase.pTexture_whiteBox, c.GetRect(COORD_SYMBOL), pRects, ROW_COUNT, assetMap_RS.pTilemap_miniReelTextTextures, 1f, c.GetRect(COORD_WINSTACK_MINI_TEXT), 0, 1, 2);
			pWinstack.InitLineText(pAssetMap_Blade.pFont_Blue, c.GetRect(COORD_WINSTACK_LINE_TEXT), 0.5f);
			pWinstack.InitWinningSymbolArea(pRects, 0.3f, c.GetRect(COORD_WINSTACK_LINE_TEXT), c.GetRect(COORD_WINSTACK_LINE_TEXT));
			pWinstack.InitPaysArea(pAssetMap_Blade.pFont_Meter, c.GetRect(COORD_WINSTACK_PAYS_TEXT), 1f, assetMap_RS.pTexture_INF_FS_Text_Tally_Pays, c.GetRect(COORD_WINSTACK_PAYS_ICON));
			pWinstack.InitBonusGuaranteeComponents(pAssetMap_Blade.pTexture_BonusGuarantee, c.GetRect(COORD_BONUS_GUARANTEE), 1f);
			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				pWinstack.SetWinstackAnimatingTilemapForSymbol(i, assetMap_RS.pAnim_MiniSymbols[i].Clone(), 0);
			}
		}

		protected override HydraPaychart GetNewHydraPaychart()
		{
			return new HydraOnDemandPaychart("RubyStarHD");
		}

		public override void RenderReelPlateLayer()
		{
			pSprite_ReelPlate.Update();
			pSprite_ReelPlate.Draw();
			if (pWinstack != null)
			{
				pWinstack.Draw();
			}
			UpdateAndDraw(pSprites_Info);
			base.RenderReelPlateLayer();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			UpdateAndDraw(pSprite_BonusTriggered, pSprite_FreeSpins, pSprite_TouchToStart, pSprite_TallyPays);
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			pSprite_Celebration.Update();
			pSprite_Celebration.Draw();
			pSprite_BonusGuarantee.Update();
			pSprite_BonusGuarantee.Draw();
		}

		/// <summary>
		/// The info banner: in the base game the logo and the ruby wild take turns a spin each; in
		/// the free spins it tells how many reels the math turned wild (two or three).
		/// </summary>
		private void ShowInfo(int iIndex)
		{
			iInfoIndex = iIndex;
			for (int i = 0; i < pSprites_Info.Length; i++)
			{
				pSprites_Info[i].SetFadeLevel(i == iIndex ? 1f : 0f);
			}
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			if (!m_bDoingFreeSpins)
			{
				ShowInfo((iInfoIndex + 1) % 2);
			}
		}

		/// <summary>In the free spins, the info banner tells the wild reels once the last reel lands.</summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);
			if (m_bDoingFreeSpins && iReelID == REEL_COUNT - 1)
			{
				ShowInfo(GetNumberOfWildReels(iSetID) >= 3 ? 3 : 2);
			}
		}

		private int GetNumberOfWildReels(int iSetID)
		{
			int iCount = 0;
			for (int iReel = 0; iReel < REEL_COUNT; iReel++)
			{
				if (GetNumberOfSymbolsOnReel(iSetID, iReel, SYMBOL_WILD) == ROW_COUNT)
				{
					iCount++;
				}
			}
			return iCount;
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			ShowInfo(2);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			ShowInfo(0);
		}

		/// <summary>The trigger: the bonus triggered banner, then the spins awarded until a touch.</summary>
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			float fStartTime = ShowBonusTriggered();
			if (!bInstaSpinsEnabled)
			{
				assetMap_RS.pSample_RS_BONUS_INTRO_V4.Play();
				pSprite_Timer.QueueDummyAction(fStartTime, assetMap_RS.SYM_XX_Bonus_Trigger_AECompData.GetAnimationDuration() + 1000f);
			}
		}

		/// <summary>
		/// The end of the free spins: the guarantee is checked, the win celebrated (past 8 and 15
		/// times the total bet) with the tally's pays, and the base reels come back.
		/// </summary>
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			long lTotalBet = GetTotalBetAmount(false);

			AnimatingAEComposition pCel = null;
			if (m_i64FreeSpinWinAmount >= 15 * lTotalBet)
			{
				pCel = assetMap_RS.CEL_FS_Over_15_AECompData;
			}
			else if (m_i64FreeSpinWinAmount >= 8 * lTotalBet)
			{
				pCel = assetMap_RS.CEL_FS_Over_8_AECompData;
			}
			float fDuration = 1500f;
			if (pCel != null && !bInstaSpinsEnabled)
			{
				pSprite_Celebration.CreateFromAnimatingTileMap(pCel.Clone());
				pSprite_Celebration.SetMidPosition(_CENTER);
				pSprite_Celebration.QueueFade(fStartTime, 0f, 1f, 1f);
				pSprite_Celebration.QueueStartAnimation(fStartTime);
				fDuration = System.Math.Max(fDuration, pCel.GetAnimationDuration());
				pSprite_Celebration.QueueFade(fStartTime + fDuration, 1f, 0f, 250f);
			}
			pSprite_TallyPays.QueueFade(fStartTime, 0f, 1f, 250f);
			pSprite_TallyPays.QueueFade(fStartTime + fDuration, 1f, 0f, 250f);
			PlayFreeSpinsEnding(assetMap_RS.pSample_RS_BONUS_OUTRO_V4, fDuration);
		}

		/// <summary>The guaranteed free spin win: the math's bonus guarantee times the total bet.</summary>
		protected override long GetBonusGuarantee()
		{
			return (mathModel as RubyStarHDMathModel).GetBonusGuaranteeCredits() * GetTotalBetAmount(false);
		}
	}
}
