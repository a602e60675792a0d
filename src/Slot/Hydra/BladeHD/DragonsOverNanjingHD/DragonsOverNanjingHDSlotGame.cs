using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.DragonsOverNanjingHD
{
	/// <summary>
	/// Dragons over Nanjing HD: six reels of four rows on its 40 lines, the two dragon symbols
	/// wild. Its reel sets stand as the enums name them: the transparent dragon reels (0, whose
	/// stops the math serves from its respin sequence), the main reels (1) and the free reels (2).
	/// Three or more bonus symbols start the free spins the math awards, shown until a touch; a
	/// free spin round that wins less than the bonus guarantee is topped up to it.
	/// </summary>
	public class DragonsOverNanjingHDSlotGame : HydraBladeHDFreeSpinSlotGame
	{
		private const int REEL_COUNT = 6;
		private const int ROW_COUNT = 4;

		// The grey still of a dragon reel symbol follows the base symbols in the asset map's list.
		private const int GREY_DRAGON_FIRST = DragonsOverNanjingHDEnum.SYMBOL_BG_FS_COUNT;

		protected DragonsOverNanjingHDAssetMap assetMap_DON;

		private HydraSymbol[] pSymbols_Dragon;

		public DragonsOverNanjingHDSlotGame() : base()
		{
		}

		public override string GetSlotName()
		{
			return "Dragons over Nanjing";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_DON.pSample_Intro;
		}

		protected override int GetPaylineCount()
		{
			return 40;
		}

		protected override AssetMap CreateGameAssetMap()
		{
			return assetMap_DON = new DragonsOverNanjingHDAssetMap(atlas);
		}

		protected override HydraPhantomMathModel CreateMathModel()
		{
			return new DragonsOverNanjingHDMathModel();
		}

		protected override MathLoader GetMathLoader()
		{
			return assetMap_DON.mathLoader;
		}

		protected override CoordLoader GetCoordLoader()
		{
			return assetMap_DON.coordLoader;
		}

		protected override int GetBackgroundCoord()
		{
			return DragonsOverNanjingHDEnum.COORDS_BackgroundRect;
		}

		protected override int GetReelFrameCoord()
		{
			return DragonsOverNanjingHDEnum.COORDS_PayTallyRect;
		}

		protected override int GetFirstReelCoord(int iSetID)
		{
			return DragonsOverNanjingHDEnum.COORDS_Reel1;
		}

		protected override PhantomTexture GetSymbolShadowTexture()
		{
			return assetMap_DON.pTexture_WS_SYM_Shadow;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			CoordLoader c = GetCoordLoader();

			pSprite_ReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_DON.aeCompAnimations[DragonsOverNanjingHDEnum.AECOMP_BG_REELS], _CENTER);
			pSprite_BonusTriggered = PhantomSpriteFactory.CreateTextureSprite(assetMap_DON.pTexture_WS_INF_Text_BonusTriggerd, c.GetMidPoint(DragonsOverNanjingHDEnum.COORDS_BonusTriggeredRectws), 0f);
			pSprite_FreeSpins = PhantomSpriteFactory.CreateTextureSprite(assetMap_DON.pTexture_WS_INF_Text_FreeSpinsAwarded, c.GetMidPoint(DragonsOverNanjingHDEnum.COORDS_FreeSpinTriggeredRectws), 0f);
			pSprite_TouchToStart = PhantomSpriteFactory.CreateTextureSprite(assetMap_DON.pTexture_WS_INF_Text_Touch2Start, c.GetMidPoint(DragonsOverNanjingHDEnum.COORDS_TouchRectws), 0f);
			pSprite_Celebration = PhantomSpriteFactory.CreateAnimatingAECompSprite(new AnimatingAEComposition(), _CENTER, 0f);
		}

		protected override void InitSymbolLists()
		{
			PhantomRect symbolRect = GetCoordLoader().GetRect(DragonsOverNanjingHDEnum.COORDS_SymbolRect);
			pSymbols_Main = new HydraSymbol[DragonsOverNanjingHDEnum.SYMBOL_BG_FS_COUNT];
			pSymbols_Free = new HydraSymbol[DragonsOverNanjingHDEnum.SYMBOL_BG_FS_COUNT];
			pSymbols_Dragon = new HydraSymbol[DragonsOverNanjingHDEnum.SYMBOL_DRG_REEL_COUNT];

			for (int i = 0; i < pSymbols_Main.Length; i++)
			{
				pSymbols_Main[i] = new HydraSymbol(i, assetMap_DON.pAnim_Grey_Static_Symbols[i], symbolRect.w, symbolRect.h);
				pSymbols_Free[i] = new HydraSymbol(i, assetMap_DON.pAnim_Grey_Static_Symbols[i], symbolRect.w, symbolRect.h);
				pSymbols_Main[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Free[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Main[i].SetAECompAsSymbolAnimation(assetMap_DON.aeCompAnimations[i]);
				pSymbols_Free[i].SetAECompAsSymbolAnimation(assetMap_DON.aeCompAnimations[i]);
			}
			// The transparent dragon pieces and the blank of the dragon reels.
			for (int i = 0; i < pSymbols_Dragon.Length; i++)
			{
				pSymbols_Dragon[i] = new HydraSymbol(i, assetMap_DON.pAnim_Grey_Static_Symbols[GREY_DRAGON_FIRST + i], symbolRect.w, symbolRect.h);
			}

			HydraSymbol[][] sets = new HydraSymbol[][] { pSymbols_Main, pSymbols_Free };
			foreach (HydraSymbol[] syms in sets)
			{
				syms[DragonsOverNanjingHDEnum.SYMBOL_WILD_1].SetWildBehavior(true, false);
				syms[DragonsOverNanjingHDEnum.SYMBOL_WILD_2].SetWildBehavior(true, false);
				syms[DragonsOverNanjingHDEnum.SYMBOL_BONUS].SetWildBehavior(false, false);
				syms[DragonsOverNanjingHDEnum.SYMBOL_BONUS].SetIsBonusSymbol(true);
				syms[DragonsOverNanjingHDEnum.SYMBOL_BONUS].SetIsScatterSymbol(true);
				syms[DragonsOverNanjingHDEnum.SYMBOL_BONUS].SetScattersMustBeAdjacentBehavior(false);
				syms[DragonsOverNanjingHDEnum.SYMBOL_BONUS].SetRenderBehavior(true, true);
			}
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfiguration = new DragonsOverNanjingPaylineConfig();
		}

		/// <summary>The dragon reels, the main reels and the free reels, at the places the enums give them.</summary>
		protected override void InitReelSets()
		{
			InitWinstack();
			HydraPhantomMathModel math = mathModel as HydraPhantomMathModel;
			int[][] lines = pPaylineConfiguration.GetPaylineShapes();
			PhantomColor[] colors = pPaylineConfiguration.GetPaylineColors();
			InitReelSet(DragonsOverNanjingHDEnum.REEL_SET_TRANSPARENT_DRGS, m_iBetPerLine, pSymbols_Dragon, lines, colors, math.GetReelProbsForSet(DragonsOverNanjingHDEnum.REEL_SET_TRANSPARENT_DRGS));
			InitReelSet(DragonsOverNanjingHDEnum.REEL_SET_MAIN, m_iBetPerLine, pSymbols_Main, lines, colors, math.GetReelProbsForSet(DragonsOverNanjingHDEnum.REEL_SET_MAIN));
			InitReelSet(DragonsOverNanjingHDEnum.REEL_SET_FREE, m_iBetPerLine, pSymbols_Free, lines, colors, math.GetReelProbsForSet(DragonsOverNanjingHDEnum.REEL_SET_FREE));
			ActivateReelSet(DragonsOverNanjingHDEnum.REEL_SET_MAIN);
		}

		protected override int GetAppropriateReelSet()
		{
			return m_bDoingFreeSpins ? DragonsOverNanjingHDEnum.REEL_SET_FREE : DragonsOverNanjingHDEnum.REEL_SET_MAIN;
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			ActivateReelSet(DragonsOverNanjingHDEnum.REEL_SET_FREE);
			pListReelSets.At(DragonsOverNanjingHDEnum.REEL_SET_FREE).RandomizeReels();
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			ActivateReelSet(DragonsOverNanjingHDEnum.REEL_SET_MAIN);
		}

		/// <summary>The win stack: a mini reel a reel in the payline box, its line number and pays.</summary>
		protected override void InitWinstack()
		{
			CoordLoader c = GetCoordLoader();
			PhantomArrayList<PhantomRect> pRects = new PhantomArrayList<PhantomRect>();
			for (int i = 0; i < REEL_COUNT; i++)
			{
				pRects.Add(c.GetRect(DragonsOverNanjingHDEnum.COORDS_PayLineReelRectws00 + i));
			}
			pWinstack = new DragonsOverNanjingHDWinstack(assetMap_DON.pTexture_WS_MiniReelFrame, c.GetRect(DragonsOverNanjingHDEnum.COORDS_PayLineBoxRectws), 1f);
			pWinstack.InitGrid(assetMap_HydraBase.pTexture_whiteBox, c.GetRect(DragonsOverNanjingHDEnum.COORDS_SymbolRect), pRects, ROW_COUNT, assetMap_DON.pTilemap_WS_miniReelTextTextures, 1f, c.GetRect(DragonsOverNanjingHDEnum.COORDS_LineNumberRectws), 0, 1, 2);
			pWinstack.InitLineText(pAssetMap_Blade.pFont_Blue, c.GetRect(DragonsOverNanjingHDEnum.COORDS_LineRectws), 0.5f);
			pWinstack.InitWinningSymbolArea(pRects, 0.3f, c.GetRect(DragonsOverNanjingHDEnum.COORDS_LineRectws), c.GetRect(DragonsOverNanjingHDEnum.COORDS_LineRectws));
			pWinstack.InitPaysArea(pAssetMap_Blade.pFont_Meter, c.GetRect(DragonsOverNanjingHDEnum.COORDS_PaysRectws), 1f, assetMap_DON.pTexture_WS_INF_Text_Pays, c.GetRect(DragonsOverNanjingHDEnum.COORDS_ScatterPayRectws));
			for (int i = 0; i < assetMap_DON.pAnim_WS_MiniSymbols.Length; i++)
			{
				pWinstack.SetWinstackAnimatingTilemapForSymbol(i, assetMap_DON.pAnim_WS_MiniSymbols[i].Clone(), 0);
			}
		}

		protected override HydraPaychart GetNewHydraPaychart()
		{
			return new HydraOnDemandPaychart("DragonsOverNanjingHD");
		}

		public override void InitCelebrations()
		{
			DragonsOverNanjingHDCelebrations cels = new DragonsOverNanjingHDCelebrations(m_bShowAsCash, bCountupFreeSpinsInstantly);
			InitBladeCelebrationsHD(cels);
			cels.InitFreeSpinSamples(assetMap_DON.pSample_FS_Music, assetMap_DON.pSample_FS_Bangup, assetMap_DON.pSample_FS_Stinger);
			pSlotCelebrationManager = cels;
		}

		public override void RenderReelPlateLayer()
		{
			pSprite_ReelPlate.Update();
			pSprite_ReelPlate.Draw();
			if (pWinstack != null)
			{
				pWinstack.Draw();
			}
			base.RenderReelPlateLayer();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			PhantomSprite[] banners = new PhantomSprite[] { pSprite_BonusTriggered, pSprite_FreeSpins, pSprite_TouchToStart };
			foreach (PhantomSprite sprite in banners)
			{
				sprite.Update();
				sprite.Draw();
			}
		}

		/// <summary>The trigger: the bonus triggered banner, then the spins awarded until a touch.</summary>
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			SetBonusGuaranteeOffset(0);
			bTransInShowingAward = false;
			pSprite_BonusTriggered.QueueFade(fStartTime, 0f, 1f, 250f);
			if (!bInstaSpinsEnabled)
			{
				assetMap_DON.pSample_Bonus_Trigs[0].Play();
				pSprite_Timer.QueueDummyAction(fStartTime, 1500f);
			}
		}

		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			pSlotCelebrationManager.StopFreeSpinMusic(0);
			if (!bInstaSpinsEnabled)
			{
				assetMap_DON.pSample_BonusTRANSOut.Play();
				pSprite_Timer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1500f);
			}
		}

		protected override void UpdateFSTransOut()
		{
			if (pSprite_Timer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>The math names no guarantee: none beyond what the spins pay.</summary>
		protected override long GetBonusGuarantee()
		{
			return 0;
		}
	}
}
