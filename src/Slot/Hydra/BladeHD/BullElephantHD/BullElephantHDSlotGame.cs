using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.BullElephantHD
{
	/// <summary>
	/// Bull Elephant HD: six reels of four rows on the Blade 80 lines; the math fills the reels
	/// from one of its strip sets a spin and turns one reel wild (the heart). Three or more
	/// elephant bonus symbols start the free spins the math awards, shown until a touch, with the
	/// free spins' wild reel drawn from the one the trigger had; a free spin round that wins less
	/// than the math's bonus guarantee (times the total bet) is topped up to it.
	/// </summary>
	public class BullElephantHDSlotGame : HydraBladeHDFreeSpinSlotGame
	{
		// The symbols as BullElephantHDAssetMap lists them.
		private const int SYMBOL_WILD = 0;
		private const int SYMBOL_BONUS = 11;
		private const int SYMBOL_COUNT = 12;

		private const int REEL_COUNT = 6;
		private const int ROW_COUNT = 4;

		// The asset map's compositions (aeCompAnims) and textures (pTextures) by place.
		private const int AE_BACKGROUND = 6;
		private const int AE_ELEPHANT = 7;
		private const int AE_HEART = 8;
		private const int AE_ELEPHANT_HIT = 9;
		private const int AE_TRANSITION = 10;
		private const int AE_LOGO = 11;
		private const int AE_FREE_GAMES_AWARDED = 12;
		private const int AE_BONUS_GUARANTEE = 13;
		private const int TEX_TOUCH_TO_START = 2;
		// The asset map's sounds (bullElephantSounds) by place.
		private const int SND_TRANSITION = 0;
		private const int SND_FREE_SPINS_LOOP = 1;
		private const int SND_FREE_SPINS_INTRO = 2;
		private const int SND_GAME_INTRO = 3;
		private const int SND_BONUS_GUARANTEE = 4;

		// Places in the game's coord file (BullElephant_Unity), made for this build (the background, reel frame and first reel are the base's 0, 1 and 2).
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
		private const int COORD_FREE_SPINS_COUNT = 23;
		private const int COORD_BONUS_GUARANTEE = 24;
		private const int COORD_SYMBOL = 25;

		protected BullElephantHDAssetMap assetMap_BE;

		private PhantomSprite pSprite_Logo;
		private PhantomSprite pSprite_WinUpTo;
		private PhantomSprite pSprite_RandomWild;
		private PhantomSprite pSprite_FreeSpinsCount;
		private PhantomSprite pSprite_Transition;

		public BullElephantHDSlotGame() : base()
		{
		}

		public override string GetSlotName()
		{
			return "Bull Elephant";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_BE.bullElephantSounds[SND_GAME_INTRO];
		}

		protected override AssetMap CreateGameAssetMap()
		{
			return assetMap_BE = new BullElephantHDAssetMap(atlas);
		}

		protected override HydraPhantomMathModel CreateMathModel()
		{
			return new BullElephantHDMathModel();
		}

		protected override MathLoader GetMathLoader()
		{
			return assetMap_BE.mathLoader;
		}

		protected override CoordLoader GetCoordLoader()
		{
			return assetMap_BE.coordLoader;
		}

		protected override PhantomTexture GetSymbolShadowTexture()
		{
			return assetMap_BE.SYM_Shadow;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			CoordLoader c = assetMap_BE.coordLoader;

			pSprite_ReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_BE.aeCompAnims[AE_BACKGROUND], _CENTER);
			pSprite_Logo = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_BE.aeCompAnims[AE_LOGO], _CENTER);
			pSprite_WinUpTo = PhantomSpriteFactory.CreateTextureSprite(assetMap_BE.INF_FS_Win_Up_To, c.GetMidPoint(COORD_INFO_TEXT), 1f);
			pSprite_RandomWild = PhantomSpriteFactory.CreateTextureSprite(assetMap_BE.INF_FS_Random_Wild, c.GetMidPoint(COORD_INFO_TEXT), 0f);
			pSprite_BonusTriggered = PhantomSpriteFactory.CreateTextureSprite(assetMap_BE.INF_FS_Bonus_Triggered, c.GetMidPoint(COORD_BONUS_TRIGGERED), 0f);
			pSprite_FreeSpins = PhantomSpriteFactory.CreateTextureSprite(assetMap_BE.INF_FS_Awarded, c.GetMidPoint(COORD_FREE_SPINS), 0f);
			pSprite_FreeSpinsCount = PhantomSpriteFactory.CreateFontSprite(assetMap_BE.pFont_FreeSpins, c.GetMidPoint(COORD_FREE_SPINS_COUNT), 0f, "10", c.GetRect(COORD_FREE_SPINS_COUNT).w);
			pSprite_TouchToStart = PhantomSpriteFactory.CreateTextureSprite(assetMap_BE.pTextures[TEX_TOUCH_TO_START], c.GetMidPoint(COORD_TOUCH_TO_START), 0f);
			pSprite_Celebration = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_BE.aeCompAnims[AE_FREE_GAMES_AWARDED], _CENTER, 0f);
			pSprite_Transition = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_BE.aeCompAnims[AE_TRANSITION], _CENTER, 0f);
		}

		protected override void InitSymbolLists()
		{
			InitSymbolLists(assetMap_BE.coordLoader.GetRect(COORD_SYMBOL), SYMBOL_COUNT, assetMap_BE.pAnims_BaseSymbols, assetMap_BE.pAnims_BaseSymbols, SYMBOL_WILD, SYMBOL_BONUS);
			HydraSymbol[][] sets = new HydraSymbol[][] { pSymbols_Main, pSymbols_Free };
			foreach (HydraSymbol[] syms in sets)
			{
				syms[SYMBOL_WILD].SetAECompAsSymbolAnimation(assetMap_BE.aeCompAnims[AE_HEART]);
				syms[SYMBOL_BONUS].SetAECompAsSymbolAnimation(assetMap_BE.aeCompAnims[AE_ELEPHANT_HIT]);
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
			CoordLoader c = assetMap_BE.coordLoader;
			PhantomArrayList<PhantomRect> pRects = GetCoordRects(COORD_WINSTACK_REEL_1, REEL_COUNT);
			pWinstack = new HydraWinstack(assetMap_BE.PLT_BG_Stack_Cover, c.GetRect(COORD_WINSTACK_PANEL), 1f);
			pWinstack.InitGrid(assetMap_HydraBase.pTexture_whiteBox, c.GetRect(COORD_SYMBOL), pRects, ROW_COUNT, assetMap_BE.pTileMap_MiniReelText, 1f, c.GetRect(COORD_WINSTACK_MINI_TEXT), 0, 1, 2);
			pWinstack.InitLineText(assetMap_BE.pFont_pays, c.GetRect(COORD_WINSTACK_LINE_TEXT), 0.5f);
			pWinstack.InitWinningSymbolArea(pRects, 0.3f, c.GetRect(COORD_WINSTACK_LINE_TEXT), c.GetRect(COORD_WINSTACK_LINE_TEXT));
			pWinstack.InitPaysArea(assetMap_BE.pFont_pays, c.GetRect(COORD_WINSTACK_PAYS_TEXT), 1f, assetMap_BE.INF_FS_Pays, c.GetRect(COORD_WINSTACK_PAYS_ICON));
			pWinstack.InitBonusGuaranteeComponents(pAssetMap_Blade.pTexture_BonusGuarantee, c.GetRect(COORD_BONUS_GUARANTEE), 1f);
			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				pWinstack.SetWinstackAnimatingTilemapForSymbol(i, assetMap_BE.pAnims_BaseSymbols[i].Clone(), 0);
			}
		}

		protected override HydraPaychart GetNewHydraPaychart()
		{
			return new HydraOnDemandPaychart("BullElephantHD");
		}

		public override void InitCelebrations()
		{
			BullElephantHDCelebrations cels = new BullElephantHDCelebrations(m_bShowAsCash, bCountupFreeSpinsInstantly);
			InitBladeCelebrationsHD(cels);
			cels.FreeSpinMusic = assetMap_BE.bullElephantSounds[SND_FREE_SPINS_LOOP];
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
			UpdateAndDraw(pSprite_Logo, pSprite_WinUpTo, pSprite_RandomWild);
			base.RenderReelPlateLayer();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			UpdateAndDraw(pSprite_BonusTriggered, pSprite_FreeSpins, pSprite_FreeSpinsCount, pSprite_TouchToStart);
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			pSprite_Transition.Update();
			pSprite_Transition.Draw();
			pSprite_Celebration.Update();
			pSprite_Celebration.Draw();
		}

		/// <summary>The free spins banner replaces the base game's "win up to" one.</summary>
		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			pSprite_WinUpTo.SetFadeLevel(0f);
			pSprite_RandomWild.SetFadeLevel(1f);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			pSprite_WinUpTo.SetFadeLevel(1f);
			pSprite_RandomWild.SetFadeLevel(0f);
		}

		/// <summary>
		/// The trigger: the bonus triggered banner and the transition flash, then the spins
		/// awarded (celebrated) until a touch.
		/// </summary>
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			float fStartTime = ShowBonusTriggered();
			if (!bInstaSpinsEnabled)
			{
				PlayTransition(pSprite_Transition, assetMap_BE.aeCompAnims[AE_TRANSITION], fStartTime);
				assetMap_BE.bullElephantSounds[SND_TRANSITION].Play();
			}
		}

		/// <summary>The award: the spins' count with the banners, celebrated with its sound.</summary>
		protected override void ShowFreeSpinsAward(float fStartTime)
		{
			pSprite_FreeSpinsCount.SetText(GetNumberOfFreeSpinsAwarded().ToString());
			PhantomSprite[] award = new PhantomSprite[] { pSprite_FreeSpins, pSprite_FreeSpinsCount, pSprite_TouchToStart };
			foreach (PhantomSprite sprite in award)
			{
				sprite.QueueFade(fStartTime, 0f, 1f, 250f);
			}
			if (!bInstaSpinsEnabled)
			{
				pSprite_Celebration.CreateFromAnimatingTileMap(assetMap_BE.aeCompAnims[AE_FREE_GAMES_AWARDED].Clone());
				pSprite_Celebration.SetMidPosition(_CENTER);
				pSprite_Celebration.QueueFade(fStartTime, 0f, 1f, 1f);
				pSprite_Celebration.QueueStartAnimation(fStartTime);
				assetMap_BE.bullElephantSounds[SND_FREE_SPINS_INTRO].Play();
			}
		}

		protected override PhantomSprite[] GetAwardSprites()
		{
			return new PhantomSprite[] { pSprite_FreeSpins, pSprite_FreeSpinsCount, pSprite_TouchToStart, pSprite_Celebration };
		}

		/// <summary>The end of the free spins: the flash back to the base reels, the guarantee checked.</summary>
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			bUseBonusGuarantee = m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset < GetBonusGuarantee();
			pSlotCelebrationManager.StopFreeSpinMusic(0);
			if (!bInstaSpinsEnabled)
			{
				PlayTransition(pSprite_Transition, assetMap_BE.aeCompAnims[AE_TRANSITION], PhantomUtil.PhantomGetTimeMS());
				assetMap_BE.bullElephantSounds[SND_TRANSITION].Play();
			}
		}

		protected override void UpdateFSTransOut()
		{
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			if (bUseBonusGuarantee && !bInstaSpinsEnabled)
			{
				float fStartTime = PhantomUtil.PhantomGetTimeMS();
				pSprite_Celebration.CreateFromAnimatingTileMap(assetMap_BE.aeCompAnims[AE_BONUS_GUARANTEE].Clone());
				pSprite_Celebration.SetMidPosition(_CENTER);
				pSprite_Celebration.QueueFade(fStartTime, 0f, 1f, 1f);
				pSprite_Celebration.QueueStartAnimation(fStartTime);
				pSprite_Celebration.QueueFade(fStartTime + 3000f, 1f, 0f, 100f);
				assetMap_BE.bullElephantSounds[SND_BONUS_GUARANTEE].Play();
			}
			CheckPayoutStatus();
		}

		/// <summary>The guaranteed free spin win: the math's bonus guarantee times the total bet.</summary>
		protected override long GetBonusGuarantee()
		{
			return (mathModel as BullElephantHDMathModel).GetBonusGuaranteeThreshold() * GetTotalBetAmount(false);
		}
	}
}
