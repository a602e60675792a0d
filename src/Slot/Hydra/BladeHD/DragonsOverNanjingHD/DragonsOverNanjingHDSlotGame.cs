using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.DragonsOverNanjingHD
{
	/// <summary>
	/// Dragons over Nanjing HD: six reels of four rows on its 40 lines, the two dragon symbols
	/// wild. Its reel sets stand as the enums name them: the transparent dragon reels (0, whose
	/// stops the math serves from its respin sequence), the main reels (1) and the free reels (2).
	/// Three or more bonus symbols start the free spins the math awards, shown until a touch; a
	/// free spin round that wins less than the bonus guarantee is topped up to it.
	/// The dragon reels turn with the reels each spin to the first stops of the math's dragon
	/// sequence; two dragons or more start the dragon boost, whose respins turn the reels without
	/// a dragon to the sequence's next stops while each adds a dragon (dragons stay), and whose end
	/// pays the progressive level the math drew (dragons on three to six adjacent reels), times
	/// the total bet, with the spin's pays.
	/// </summary>
	public class DragonsOverNanjingHDSlotGame : HydraBladeHDFreeSpinSlotGame
	{
		private const int REEL_COUNT = 6;
		private const int ROW_COUNT = 4;

		// The grey still of a dragon reel symbol follows the base symbols in the asset map's list.
		private const int GREY_DRAGON_FIRST = DragonsOverNanjingHDEnum.SYMBOL_BG_FS_COUNT;

		protected DragonsOverNanjingHDAssetMap assetMap_DON;

		private HydraSymbol[] pSymbols_Dragon;

		// As the math's least number of dragons that respin.
		private const int MIN_DRAGONS_TO_RESPIN = 2;

		// Each award level's meter: three dragons' four levels, four dragons' three, five dragons' two, six dragons' one.
		private static readonly int[] PROG_METER_COORDS = new int[] {
			DragonsOverNanjingHDEnum.COORDS_Prog4Rect00, DragonsOverNanjingHDEnum.COORDS_Prog4Rect01, DragonsOverNanjingHDEnum.COORDS_Prog4Rect02, DragonsOverNanjingHDEnum.COORDS_Prog4Rect03,
			DragonsOverNanjingHDEnum.COORDS_Prog3Rect00, DragonsOverNanjingHDEnum.COORDS_Prog3Rect01, DragonsOverNanjingHDEnum.COORDS_Prog3Rect02,
			DragonsOverNanjingHDEnum.COORDS_Prog2Rect00, DragonsOverNanjingHDEnum.COORDS_Prog2Rect01, DragonsOverNanjingHDEnum.COORDS_Prog1Rect00 };

		private PhantomSprite[] pSprites_ProgMeters;
		private PhantomSprite pSprite_DragonAward;
		private int iDragonBoostSubstate = DragonsOverNanjingHDEnum.SUBSTATE_DRGBOOST_FINISH;
		private int iDragonsLanded = 0;
		private int iDragonRespins = 0;
		private int iDragonAwardLevel = -1;
		private long lDragonAward = 0;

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

		//////////////////////////////////////////////////////////////////
		//// Dragon boost and progressives                             ////
		//////////////////////////////////////////////////////////////////

		/// <summary>The respins the last dragon boost played (0 when none).</summary>
		public int GetDragonRespinsPlayed()
		{
			return iDragonRespins;
		}

		/// <summary>The award level the last dragon boost paid (-1 when none).</summary>
		public int GetDragonAwardLevel()
		{
			return iDragonAwardLevel;
		}

		/// <summary>A dragon reel holds a dragon when its four pieces fill it (the first on the top row).</summary>
		public bool IsDragonOnReel(int iReel)
		{
			return pListReelSets.At(DragonsOverNanjingHDEnum.REEL_SET_TRANSPARENT_DRGS).GetHydraSymbolImage(iReel, 1).GetIndex() == DragonsOverNanjingHDEnum.SYMBOL_TRANSPARENT_DRG1;
		}

		public int GetNumberOfDragons()
		{
			int iDragons = 0;
			for (int i = 0; i < REEL_COUNT; i++)
			{
				iDragons += IsDragonOnReel(i) ? 1 : 0;
			}
			return iDragons;
		}

		/// <summary>The dragon reels turn with the reels, each stopping as its reel lands.</summary>
		public override void SpinActiveReels()
		{
			base.SpinActiveReels();
			HydraReelSet dragons = pListReelSets.At(DragonsOverNanjingHDEnum.REEL_SET_TRANSPARENT_DRGS);
			dragons.SetIsVisible(true);
			for (int i = 0; i < REEL_COUNT; i++)
			{
				dragons.GetReel(i).SetReelLocked(false);
			}
			SpinDragonReels(0f);
		}

		/// <summary>
		/// The next spin of the math's dragon sequence (all six reels read it): the reels without
		/// a dragon turn to its stops (a reel holding a dragon is locked).
		/// </summary>
		private void SpinDragonReels(float fStopDelay)
		{
			HydraReelSet dragons = pListReelSets.At(DragonsOverNanjingHDEnum.REEL_SET_TRANSPARENT_DRGS);
			for (int i = 0; i < REEL_COUNT; i++)
			{
				int iStop = mathModel.GetNextReelStop(DragonsOverNanjingHDEnum.REEL_SET_TRANSPARENT_DRGS, i);
				HydraSlotReel reel = dragons.GetReel(i);
				if (bInstaSpinsEnabled || reel.GetIsReelLocked())
				{
					reel.SetReelPosition(iStop);
					continue;
				}
				reel.SpinReel(PhantomUtil.PhantomGetTimeMS(), 0f, iStop, dragons.GetSpinDirection());
				if (fStopDelay > 0f)
				{
					reel.Stop(fStopDelay + i * 150f);
				}
			}
		}

		private bool AnyDragonReelSpinning()
		{
			HydraReelSet dragons = pListReelSets.At(DragonsOverNanjingHDEnum.REEL_SET_TRANSPARENT_DRGS);
			for (int i = 0; i < REEL_COUNT; i++)
			{
				if (dragons.GetReel(i).IsSpinning())
				{
					return true;
				}
			}
			return false;
		}

		protected override bool AreAnyReelsSpinning()
		{
			return base.AreAnyReelsSpinning() || AnyDragonReelSpinning();
		}

		/// <summary>A reel landing stops its dragon reel; a dragon landing plays a hit.</summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			if (iSetID == DragonsOverNanjingHDEnum.REEL_SET_TRANSPARENT_DRGS)
			{
				if (!bInstaSpinsEnabled && IsDragonOnReel(iReelID))
				{
					assetMap_DON.pSample_Drg_Hits[System.Math.Min(GetNumberOfDragons(), assetMap_DON.pSample_Drg_Hits.Length) - 1].Play();
				}
				return;
			}
			base.HandleReelLandedEvent(iSetID, iReelID);
			pListReelSets.At(DragonsOverNanjingHDEnum.REEL_SET_TRANSPARENT_DRGS).StopReel(iReelID, 0f);
		}

		/// <summary>Two dragons or more start the dragon boost before the pays.</summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			if (GetNumberOfDragons() >= MIN_DRAGONS_TO_RESPIN)
			{
				BonusInformation info = new BonusInformation();
				info.eTaskType = BonusRoundTasks.BONUS;
				info.iUniqueID = DragonsOverNanjingHDEnum.BONUS_DRAGON_BOOST;
				info.bHideHUDItems = false;
				info.fTimeToShowTriggered = 0;
				info.fTimeToTransitionOutOf = 0;
				AddBonusToQueue(info, theQueue);
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();
			if (GetCurrentBonusID() == DragonsOverNanjingHDEnum.BONUS_DRAGON_BOOST)
			{
				iDragonBoostSubstate = DragonsOverNanjingHDEnum.SUBSTATE_DRGBOOST_TRIGGERED_FIRST_TIME;
				iDragonsLanded = GetNumberOfDragons();
				LockDragons();
				if (!bInstaSpinsEnabled)
				{
					assetMap_DON.pSample_DrgBoost_ReSpin_Loop.Play();
					pSprite_Timer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1000f);
				}
			}
		}

		private void LockDragons()
		{
			for (int i = 0; i < REEL_COUNT; i++)
			{
				pListReelSets.At(DragonsOverNanjingHDEnum.REEL_SET_TRANSPARENT_DRGS).GetReel(i).SetReelLocked(IsDragonOnReel(i));
			}
		}

		/// <summary>
		/// The dragon boost: a respin after each pause while the last one added a dragon and a
		/// reel is left, then the award the math drew (or none), then the pays.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			if (GetCurrentBonusID() != DragonsOverNanjingHDEnum.BONUS_DRAGON_BOOST || !pSprite_Timer.ActionsComplete())
			{
				return;
			}
			switch (iDragonBoostSubstate)
			{
			case DragonsOverNanjingHDEnum.SUBSTATE_DRGBOOST_TRIGGERED_FIRST_TIME:
			case DragonsOverNanjingHDEnum.SUBSTATE_DRGBOOST_WAIT_FOR_DRG_LOOP_HIT_LAST_FRAME:
				iDragonRespins++;
				SpinDragonReels(500f);
				iDragonBoostSubstate = DragonsOverNanjingHDEnum.SUBSTATE_DRGBOOST_SPINNING;
				break;
			case DragonsOverNanjingHDEnum.SUBSTATE_DRGBOOST_SPINNING:
				if (AnyDragonReelSpinning())
				{
					break;
				}
				int iDragons = GetNumberOfDragons();
				bool bAdded = iDragons > iDragonsLanded;
				iDragonsLanded = iDragons;
				LockDragons();
				if (bAdded && iDragons < REEL_COUNT)
				{
					if (!bInstaSpinsEnabled)
					{
						assetMap_DON.pSample_ReSpinDragon_Hits[System.Math.Min(iDragonRespins, assetMap_DON.pSample_ReSpinDragon_Hits.Length) - 1].Play();
						pSprite_Timer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 750f);
					}
					iDragonBoostSubstate = DragonsOverNanjingHDEnum.SUBSTATE_DRGBOOST_WAIT_FOR_DRG_LOOP_HIT_LAST_FRAME;
				}
				else
				{
					ShowDragonAward();
					iDragonBoostSubstate = DragonsOverNanjingHDEnum.SUBSTATE_DRGBOOST_SHOW_WINNINGS;
				}
				break;
			case DragonsOverNanjingHDEnum.SUBSTATE_DRGBOOST_SHOW_WINNINGS:
				assetMap_DON.pSample_DrgBoost_ReSpin_Loop.Stop();
				iDragonBoostSubstate = DragonsOverNanjingHDEnum.SUBSTATE_DRGBOOST_FINISH;
				CheckPayoutStatus();
				break;
			}
		}

		/// <summary>The award level the math drew (its prize is the level's), its celebration and tier music.</summary>
		private void ShowDragonAward()
		{
			DragonsOverNanjingHDMathModel math = mathModel as DragonsOverNanjingHDMathModel;
			long lPrize = math.GetProgAmmountWon();
			for (int i = DragonsOverNanjingHDEnum.PROG_AWARD_LEVEL_1; i <= DragonsOverNanjingHDEnum.PROG_AWARD_LEVEL_10 && lPrize > 0; i++)
			{
				if (math.GetProgressivePayOut(i) == lPrize)
				{
					iDragonAwardLevel = i;
					lDragonAward = lPrize * GetTotalBetAmount(false);
				}
			}
			if (bInstaSpinsEnabled)
			{
				return;
			}
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			if (iDragonAwardLevel < 0)
			{
				assetMap_DON.pSample_DrgBoost_ReSpin_No_Hit.Play();
				pSprite_Timer.QueueDummyAction(fStartTime, 1000f);
				return;
			}
			PhantomSample[] tiers = new PhantomSample[] { assetMap_DON.pSample_Cymbal_Crash, assetMap_DON.pSample_Progressive_Award_Med, assetMap_DON.pSample_Progressive_Award_High, assetMap_DON.pSample_Progressive_Award_Top };
			tiers[iDragonAwardLevel < 4 ? 0 : iDragonAwardLevel < 7 ? 1 : iDragonAwardLevel < 9 ? 2 : 3].Play();
			pSprite_DragonAward = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_DON.aeCompAnimations[DragonsOverNanjingHDEnum.AECOMP_PROG_AWARD_1 + iDragonAwardLevel], _CENTER);
			pSprite_DragonAward.QueueStartAnimation(fStartTime);
			pSprite_DragonAward.QueueFade(fStartTime + 2750f, 1f, 0f, 250f);
			pSprite_Timer.QueueDummyAction(fStartTime, 3000f);
		}

		/// <summary>The dragon boost's award pays with the spin, over the dragons' reels.</summary>
		protected override void DoPaylinePayouts()
		{
			base.DoPaylinePayouts();
			if (lDragonAward <= 0)
			{
				return;
			}
			HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());
			WinningLineInfo line = new WinningLineInfo();
			PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();
			for (int iReel = 0; iReel < REEL_COUNT; iReel++)
			{
				for (int iRow = 1; iRow <= ROW_COUNT && IsDragonOnReel(iReel); iRow++)
				{
					pSymbols.Add(reelSet.GetHydraSymbolImage(iReel, iRow));
					line.AddSymbolOfInterest(iReel, iRow);
				}
			}
			line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			line.SetWinningHydraSymbol(pSymbols.At(0));
			line.winningSymbolCount = pSymbols.Size();
			line.SetSymbolsInPayline(pSymbols);
			line.creditsWon = lDragonAward;
			line.text = "DRAGON AWARD PAYS " + lDragonAward;
			line.payboxColor = GetColorForBonusPaybox();
			reelSet.AddWinningLine(line);
			lDragonAward = 0;
		}

		/// <summary>Each spin starts with no dragon boost played; the meters show the levels' prizes at the bet.</summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			iDragonRespins = 0;
			iDragonAwardLevel = -1;
			lDragonAward = 0;
			UpdateProgressiveMeters();
		}

		private void UpdateProgressiveMeters()
		{
			DragonsOverNanjingHDMathModel math = mathModel as DragonsOverNanjingHDMathModel;
			if (pSprites_ProgMeters == null)
			{
				pSprites_ProgMeters = new PhantomSprite[PROG_METER_COORDS.Length];
				for (int i = 0; i < pSprites_ProgMeters.Length; i++)
				{
					PhantomRect rect = GetCoordLoader().GetRect(PROG_METER_COORDS[i]);
					pSprites_ProgMeters[i] = PhantomSpriteFactory.CreateFontSprite(assetMap_DON.pFont_ProgressiveRed, rect.Center(), 1f, "", rect.w);
				}
			}
			for (int i = 0; i < pSprites_ProgMeters.Length; i++)
			{
				pSprites_ProgMeters[i].SetText((math.GetProgressivePayOut(i) * GetTotalBetAmount(false)).ToString());
			}
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			for (int i = 0; pSprites_ProgMeters != null && i < pSprites_ProgMeters.Length; i++)
			{
				pSprites_ProgMeters[i].Update();
				pSprites_ProgMeters[i].Draw();
			}
			if (pSprite_DragonAward != null)
			{
				pSprite_DragonAward.Update();
				pSprite_DragonAward.Draw();
			}
		}

		/// <summary>The math names no guarantee: none beyond what the spins pay.</summary>
		protected override long GetBonusGuarantee()
		{
			return 0;
		}
	}
}
