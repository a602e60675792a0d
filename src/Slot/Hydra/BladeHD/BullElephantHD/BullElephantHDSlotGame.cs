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
	public class BullElephantHDSlotGame : HydraBladeSlotGameHD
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

		// Places in the game's coord file (BullElephant_Unity), made for this build.
		private const int COORD_BACKGROUND = 0;
		private const int COORD_REEL_FRAME = 1;
		private const int COORD_REEL_1 = 2;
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

		private static readonly PhantomPoint _CENTER = new PhantomPoint(0.5f, 0.5f);

		protected BullElephantHDAssetMap assetMap_BE;

		private HydraSymbol[] pSymbols_Main;
		private HydraSymbol[] pSymbols_Free;

		private PhantomSprite pSprite_ReelPlate;
		private PhantomSprite pSprite_Logo;
		private PhantomSprite pSprite_WinUpTo;
		private PhantomSprite pSprite_RandomWild;
		private PhantomSprite pSprite_BonusTriggered;
		private PhantomSprite pSprite_FreeSpins;
		private PhantomSprite pSprite_FreeSpinsCount;
		private PhantomSprite pSprite_TouchToStart;
		private PhantomSprite pSprite_Celebration;
		private PhantomSprite pSprite_Transition;
		private PhantomSprite pSprite_Timer = new PhantomSprite();

		private bool bTransInShowingAward = false;
		private int iBonusReelsLanded = 0;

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

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// The Blade 80 lines of the six reels, all bet.
			m_iNumberOfPaylines = 80;
			m_iPaylinesBetCount = 80;
			m_iBetPerLine = CONFIG_defaultBetPerLine;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_BE = new BullElephantHDAssetMap(atlas);
			assetMapManager.Add(assetMap_BE);
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			mathModel = new BullElephantHDMathModel();
			mathModel.SetMathLoader(assetMap_BE.mathLoader);
			mathModel.InitMathVars();
		}

		protected override void InitCoords()
		{
			base.InitCoords();
			PhantomRect tmpRect = assetMap_BE.coordLoader.GetRect(COORD_REEL_FRAME);
			pList_HydraBladeCoords[0] = tmpRect.Clone();
			tmpRect.y += tmpRect.h;
			tmpRect.h = 0;
			pList_HydraBladeCoords[1] = tmpRect.Clone();
			InitScalingVariables();
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			pList_HydraBaseCoords[0] = assetMap_BE.coordLoader.GetRect(COORD_BACKGROUND);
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
			PhantomRect symbolRect = assetMap_BE.coordLoader.GetRect(COORD_SYMBOL);
			pSymbols_Main = new HydraSymbol[SYMBOL_COUNT];
			pSymbols_Free = new HydraSymbol[SYMBOL_COUNT];

			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				pSymbols_Main[i] = new HydraSymbol(i, assetMap_BE.pAnims_BaseSymbols[i], symbolRect.w, symbolRect.h);
				pSymbols_Free[i] = new HydraSymbol(i, assetMap_BE.pAnims_BaseSymbols[i], symbolRect.w, symbolRect.h);
				pSymbols_Main[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Free[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			}

			HydraSymbol[][] sets = new HydraSymbol[][] { pSymbols_Main, pSymbols_Free };
			foreach (HydraSymbol[] syms in sets)
			{
				syms[SYMBOL_WILD].SetWildBehavior(true, false);
				syms[SYMBOL_WILD].SetAECompAsSymbolAnimation(assetMap_BE.aeCompAnims[AE_HEART]);
				syms[SYMBOL_BONUS].SetWildBehavior(false, false);
				syms[SYMBOL_BONUS].SetIsBonusSymbol(true);
				syms[SYMBOL_BONUS].SetIsScatterSymbol(true);
				syms[SYMBOL_BONUS].SetScattersMustBeAdjacentBehavior(false);
				syms[SYMBOL_BONUS].SetRenderBehavior(true, true);
				syms[SYMBOL_BONUS].SetAECompAsSymbolAnimation(assetMap_BE.aeCompAnims[AE_ELEPHANT_HIT]);
			}
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfiguration = new PaylineConfiguration_80_Lines_Blade_6x4();
		}

		protected override void InitReelSets()
		{
			InitWinstack();
			int[][] shapes = pPaylineConfiguration.GetPaylineShapes();
			PhantomColor[] colors = pPaylineConfiguration.GetPaylineColors();
			BullElephantHDMathModel math = mathModel as BullElephantHDMathModel;
			InitReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN, m_iBetPerLine, pSymbols_Main, shapes, colors, math.GetReelProbsForSet(HydraBladeSlotGameEnums.REEL_SET_MAIN));
			InitReelSet(HydraBladeSlotGameEnums.REEL_SET_FREE, m_iBetPerLine, pSymbols_Free, shapes, colors, math.GetReelProbsForSet(HydraBladeSlotGameEnums.REEL_SET_FREE));
			ActivateReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN);
		}

		/// <summary>The win stack: a mini reel a reel, its label, line number, pays and guarantee.</summary>
		private void InitWinstack()
		{
			CoordLoader c = assetMap_BE.coordLoader;
			PhantomArrayList<PhantomRect> pRects = new PhantomArrayList<PhantomRect>();
			for (int i = 0; i < REEL_COUNT; i++)
			{
				pRects.Add(c.GetRect(COORD_WINSTACK_REEL_1 + i));
			}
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

		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraReelSet reelSet = new HydraReelSet();
			reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			reelSet.SetReelSetID(iSetID);
			reelSet.AttachPaylineShapes(paylines);
			reelSet.AttachPaylineColors(paylineColors);
			reelSet.SetBetPerLine(betPerLine);
			reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			reelSet.SetShouldStopAnimationsWhenCyclingPaylines(true);
			reelSet.SetUseConstantPaylineCycleRate(iSetID != HydraBladeSlotGameEnums.REEL_SET_MAIN);

			HydraSymbolScalingPaylineRenderer pr = new HydraSymbolScalingPaylineRenderer(GetGlobalReelframeScale, pWinstack, GetWinningSymbolMaxScale(), 600, pPoint_ReelframeMinCenter, assetMap_BE.SYM_Shadow, null, null, new PhantomPoint(0, 0));
			pr.SetShouldAllClonedSymbolsAnimate();
			reelSet.AttachPaylineRenderer(pr);

			for (int i = 0; i < reelProbs.Length; i++)
			{
				HydraSlotReel reel = new HydraSlotReel(i, symbols, reelProbs[i], ROW_COUNT, assetMap_BE.coordLoader.GetRect(COORD_REEL_1 + i), true);
				reel.SetReelStopSound(pAssetMap_Blade.pSample_ReelStop);
				reel.SetRenderSymbolsOrder(false);
				reel.SetUseDirectSymbolSizeOption(true);
				reelSet.Add(reel);
			}

			reelSet.Init();
			pListReelSets.Add(reelSet);
		}

		/// <summary>Shows and runs one of the two sets, the other hidden and still.</summary>
		private void ActivateReelSet(int iSetID)
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				bool bActive = (i == iSetID);
				pListReelSets.At(i).SetIsActive(bActive);
				pListReelSets.At(i).SetIsVisible(bActive);
				pListReelSets.At(i).SetDoBroadcastLineInfo(bActive);
			}
		}

		public override float GetPaylineCycleInterval()
		{
			if (bInstaSpinsEnabled)
			{
				return 5f;
			}
			return m_bDoingFreeSpins ? 650f : 1500f;
		}

		protected override HydraPaychart GetNewHydraPaychart()
		{
			return new HydraOnDemandPaychart("BullElephantHD");
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();
			m_pPaychartObject.SetPayglassDrawRect(assetMap_BE.coordLoader.GetRect(COORD_REEL_FRAME));
		}

		public override void InitCelebrations()
		{
			BullElephantHDCelebrations cels = new BullElephantHDCelebrations(m_bShowAsCash, bCountupFreeSpinsInstantly);
			InitBladeCelebrationsHD(cels);
			cels.FreeSpinMusic = assetMap_BE.bullElephantSounds[SND_FREE_SPINS_LOOP];
			pSlotCelebrationManager = cels;
		}

		protected override PhantomSprite GetGlobalReelframeScalingSprite()
		{
			return pSprite_ReelPlate;
		}

		public override void UpdateGame()
		{
			base.UpdateGame();
			pSprite_Timer.Update();
		}

		public override void RenderReelPlateLayer()
		{
			pSprite_ReelPlate.Update();
			pSprite_ReelPlate.Draw();
			if (pWinstack != null)
			{
				pWinstack.Draw();
			}
			PhantomSprite[] info = new PhantomSprite[] { pSprite_Logo, pSprite_WinUpTo, pSprite_RandomWild };
			foreach (PhantomSprite sprite in info)
			{
				sprite.Update();
				sprite.Draw();
			}
			base.RenderReelPlateLayer();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			PhantomSprite[] banners = new PhantomSprite[] { pSprite_BonusTriggered, pSprite_FreeSpins, pSprite_FreeSpinsCount, pSprite_TouchToStart };
			foreach (PhantomSprite sprite in banners)
			{
				sprite.Update();
				sprite.Draw();
			}
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			pSprite_Transition.Update();
			pSprite_Transition.Draw();
			pSprite_Celebration.Update();
			pSprite_Celebration.Draw();
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			iBonusReelsLanded = 0;
		}

		/// <summary>
		/// Each reel that lands stops the next; a reel landing elephants plays the next Blade bonus
		/// trigger sound, rising with each.
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);
			if (iReelID < REEL_COUNT - 1)
			{
				pListReelSets.At(iSetID).StopReel(iReelID + 1, 150f);
			}
			if (GetNumberOfBonusSymbolsOnReel(iSetID, iReelID) > 0)
			{
				if (!bInstaSpinsEnabled && iBonusReelsLanded < pAssetMap_Blade.pSamples_BladeBonusTrigs.Length)
				{
					pAssetMap_Blade.pSamples_BladeBonusTrigs[iBonusReelsLanded].Play();
				}
				iBonusReelsLanded++;
			}
		}

		/// <summary>The free spins banner replaces the base game's "win up to" one.</summary>
		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			ActivateReelSet(HydraBladeSlotGameEnums.REEL_SET_FREE);
			pListReelSets.At(HydraBladeSlotGameEnums.REEL_SET_FREE).RandomizeReels();
			pSprite_WinUpTo.SetFadeLevel(0f);
			pSprite_RandomWild.SetFadeLevel(1f);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			ActivateReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN);
			pSprite_WinUpTo.SetFadeLevel(1f);
			pSprite_RandomWild.SetFadeLevel(0f);
		}

		protected override int GetNumberOfFreeSpinsAwarded()
		{
			return mathModel.GetNumberOfInitialFreeSpins(GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()));
		}

		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			return mathModel.GetNumberOfRetriggerFreeSpins(GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()));
		}

		/// <summary>Three elephants in the free spins add the retrigger's spins before the pays.</summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			if (m_bDoingFreeSpins && GameDoesRetriggerFreeSpins() && ShouldTriggerFSBonus())
			{
				bHasRetriggered = true;
				AddRetriggerBonusToQueue(theQueue);
			}
		}

		/// <summary>
		/// The trigger: the bonus triggered banner and the transition flash, then the spins
		/// awarded (celebrated) until a touch.
		/// </summary>
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			SetBonusGuaranteeOffset(0);
			bTransInShowingAward = false;
			pSprite_BonusTriggered.QueueFade(fStartTime, 0f, 1f, 250f);
			if (!bInstaSpinsEnabled)
			{
				AnimatingAEComposition pFlash = assetMap_BE.aeCompAnims[AE_TRANSITION];
				pSprite_Transition.QueueFade(fStartTime, 0f, 1f, 1f);
				pSprite_Transition.QueueStartAnimation(fStartTime);
				pSprite_Transition.QueueFade(fStartTime + pFlash.GetAnimationDuration(), 1f, 0f, 250f);
				assetMap_BE.bullElephantSounds[SND_TRANSITION].Play();
				pSprite_Timer.QueueDummyAction(fStartTime, System.Math.Max(pFlash.GetAnimationDuration(), 1000f));
			}
		}

		protected override void UpdateFSTransIn()
		{
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			if (!bTransInShowingAward)
			{
				bTransInShowingAward = true;
				pSprite_BonusTriggered.QueueFade(fStartTime, 1f, 0f, 250f);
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
			else if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
			{
				PhantomSprite[] award = new PhantomSprite[] { pSprite_FreeSpins, pSprite_FreeSpinsCount, pSprite_TouchToStart, pSprite_Celebration };
				foreach (PhantomSprite sprite in award)
				{
					sprite.QueueFade(fStartTime, 1f, 0f, 250f);
				}
				CheckPayoutStatus();
			}
		}

		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_FreeSpins.QueueFade(fStartTime, 0f, 1f, 250f);
			pSprite_FreeSpins.QueueFade(fStartTime + 1500f, 1f, 0f, 250f);
			if (!bInstaSpinsEnabled)
			{
				pSprite_Timer.QueueDummyAction(fStartTime, 1750f);
			}
		}

		protected override void UpdateFSRetrigger()
		{
			if (pSprite_Timer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>The end of the free spins: the flash back to the base reels, the guarantee checked.</summary>
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			bUseBonusGuarantee = m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset < GetBonusGuarantee();
			pSlotCelebrationManager.StopFreeSpinMusic(0);
			if (!bInstaSpinsEnabled)
			{
				AnimatingAEComposition pFlash = assetMap_BE.aeCompAnims[AE_TRANSITION];
				pSprite_Transition.QueueFade(fStartTime, 0f, 1f, 1f);
				pSprite_Transition.QueueStartAnimation(fStartTime);
				pSprite_Transition.QueueFade(fStartTime + pFlash.GetAnimationDuration(), 1f, 0f, 250f);
				assetMap_BE.bullElephantSounds[SND_TRANSITION].Play();
				pSprite_Timer.QueueDummyAction(fStartTime, System.Math.Max(pFlash.GetAnimationDuration(), 1000f));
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
		private long GetBonusGuarantee()
		{
			return (mathModel as BullElephantHDMathModel).GetBonusGuaranteeThreshold() * GetTotalBetAmount(false);
		}

		protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
		{
			if (m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset < GetBonusGuarantee())
			{
				m_i64FreeSpinWinAmount = GetBonusGuarantee() - i64BonusGuaranteeOffset;
			}
			base.AddFreeSpinWinInfoToRelevantPaylineList(line);
			line.winningLineType = WinningLineTypes.BONUS;
		}
	}
}
