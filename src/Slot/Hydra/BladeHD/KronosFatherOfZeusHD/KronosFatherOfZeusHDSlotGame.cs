using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.KronosFatherOfZeusHD
{
	/// <summary>
	/// Kronos Father of Zeus HD: five reels of four rows on the Blade 40 lines, lines paying left
	/// to right and, for the Kronos symbols, right to left (KronosFatherOfZeusHDReelSet). A first
	/// reel filled with lightning starts the lightning respin on the other four reels (the stacked
	/// reels): the math draws how many prizes each stacked reel locks and how many of them are
	/// jackpots, and locks them respin by respin by its cadence until none are left; a Kronos prize
	/// stays on its reel as a Kronos symbol, paid by the lines, a jackpot prize turns the bonus
	/// wheel, whose stop gives the jackpot paid (times the total bet); a respin round that pays
	/// less than the respin guarantee (times the total bet) is topped up to it. Three or more bonus
	/// symbols start the free spins the math awards, shown until a touch; a free spin round that
	/// wins less than the bonus guarantee (times the total bet) is topped up to it.
	/// </summary>
	public class KronosFatherOfZeusHDSlotGame : HydraBladeHDFreeSpinSlotGame
	{
		// The symbols as KronosFatherOfZeusHDAssetMap lists them (the roles made for this build).
		private const int SYMBOL_WILD = 0;
		private const int SYMBOL_KRONOS = 9;
		private const int SYMBOL_BONUS = 10;
		private const int SYMBOL_LIGHTNING = 11;
		private const int SYMBOL_DUMMY = 12;
		private const int SYMBOL_JACKPOT = 18;
		private const int SYMBOL_COUNT = 19;

		private const int REEL_COUNT = 5;
		private const int ROW_COUNT = 4;
		private const int STACKED_REEL_COUNT = 4;
		private const int RESPINS = 2;

		// Places in the game's coord file (Kronos_Unity_ScreenCoords), made for this build, but
		// for 14, 15, 20, 22 and 23, which the asset map reads (the background, reel frame and first
		// reel are the base's 0, 1 and 2).
		private const int COORD_WINSTACK_PANEL = 7;
		private const int COORD_WINSTACK_REEL_1 = 8;
		private const int COORD_WINSTACK_LINE_TEXT = 13;
		private const int COORD_WINSTACK_PAYS_TEXT = 16;
		private const int COORD_INFO_TEXT = 17;
		private const int COORD_BONUS_TRIGGERED = 18;
		private const int COORD_FREE_SPINS = 19;
		private const int COORD_TOUCH_TO_START = 21;
		private const int COORD_SYMBOL = 23;
		private const int COORD_BONUS_GUARANTEE = 24;
		private const int COORD_RESPIN_LOGO = 25;
		private const int COORD_WINSTACK_PAYS_ICON = 26;

		protected KronosFatherOfZeusHDAssetMap assetMap_KFZ;

		private PhantomSprite[] pSprites_Info;
		private PhantomSprite pSprite_RespinLogo;

		private int iRespinsPlayed = 0;
		private long lRespinWin = 0;

		public KronosFatherOfZeusHDSlotGame() : base()
		{
		}

		public override string GetSlotName()
		{
			return "Kronos Father of Zeus";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_KFZ.pSample_en_US_Kronos;
		}

		protected override int GetPaylineCount()
		{
			return 40;
		}

		protected override AssetMap CreateGameAssetMap()
		{
			return assetMap_KFZ = new KronosFatherOfZeusHDAssetMap(atlas);
		}

		protected override HydraPhantomMathModel CreateMathModel()
		{
			return new KronosFatherOfZeusHDMathModel();
		}

		protected override MathLoader GetMathLoader()
		{
			return assetMap_KFZ.mathLoader;
		}

		protected override CoordLoader GetCoordLoader()
		{
			return assetMap_KFZ.coordLoader;
		}

		protected override PhantomTexture GetSymbolShadowTexture()
		{
			return assetMap_KFZ.pTexture_SymShadows[0];
		}

		/// <summary>The Kronos symbols pay both ways.</summary>
		protected override HydraReelSet CreateReelSet()
		{
			return new KronosFatherOfZeusHDReelSet();
		}

		/// <summary>Each symbol with its own shadow.</summary>
		protected override HydraSymbolScalingPaylineRenderer CreatePaylineRenderer(int iSetID)
		{
			HydraSymbolScalingPaylineRenderer pr = base.CreatePaylineRenderer(iSetID);
			HydraSymbol[] symbols = iSetID == HydraBladeSlotGameEnums.REEL_SET_FREE ? pSymbols_Free : pSymbols_Main;
			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				pr.SetCustomShadowTextureForSymbol(symbols[i], assetMap_KFZ.pTexture_SymShadows[i]);
			}
			return pr;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			CoordLoader c = assetMap_KFZ.coordLoader;
			pSprite_ReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_KFZ.ae_PLT_Bkg_Frame, _CENTER);
			pSprites_Info = new PhantomSprite[assetMap_KFZ.pTexture_InfoTexts.Length];
			for (int i = 0; i < pSprites_Info.Length; i++)
			{
				pSprites_Info[i] = PhantomSpriteFactory.CreateTextureSprite(assetMap_KFZ.pTexture_InfoTexts[i], c.GetMidPoint(COORD_INFO_TEXT), i == 0 ? 1f : 0f);
			}
			pSprite_RespinLogo = PhantomSpriteFactory.CreateTextureSprite(assetMap_KFZ.pTexture_RespinLogo, c.GetMidPoint(COORD_RESPIN_LOGO), 0f);
			pSprite_BonusTriggered = PhantomSpriteFactory.CreateFontSprite(assetMap_KFZ.pFont_FreeGamesAwarded, c.GetMidPoint(COORD_BONUS_TRIGGERED), 0f, "BONUS TRIGGERED", c.GetRect(COORD_BONUS_TRIGGERED).w);
			pSprite_FreeSpins = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_KFZ.ae_FreeSpinsAwarded, c.GetMidPoint(COORD_FREE_SPINS), 0f);
			pSprite_TouchToStart = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_KFZ.ae_FreeSpinsAwarded_ClickToStart, c.GetMidPoint(COORD_TOUCH_TO_START), 0f);
			pSprite_BonusGuarantee = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_Blade.pTexture_BonusGuarantee, c.GetMidPoint(COORD_BONUS_GUARANTEE), 0f);
			pSample_BonusGuarantee = assetMap_KFZ.pSample_BonusGuarantee;
			pSprite_Celebration = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_KFZ.ae_Lightning_FullScreen, _CENTER, 0f);
		}

		/// <summary>
		/// The symbols: a tile map each (the dummy where the asset map gives none) and the
		/// compositions the asset map gives; the wild substitutes, the bonus symbol scatters.
		/// </summary>
		protected override void InitSymbolLists()
		{
			AnimatingTileMap[] main = new AnimatingTileMap[SYMBOL_COUNT];
			AnimatingTileMap[] free = new AnimatingTileMap[SYMBOL_COUNT];
			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				main[i] = assetMap_KFZ.pAnims_MainSymbols[i] ?? assetMap_KFZ.pAnims_MainSymbols[SYMBOL_DUMMY];
				free[i] = assetMap_KFZ.pAnims_FreeSymbols[i] ?? assetMap_KFZ.pAnims_FreeSymbols[SYMBOL_DUMMY];
			}
			InitSymbolLists(assetMap_KFZ.coordLoader.GetRect(COORD_SYMBOL), SYMBOL_COUNT, main, free, SYMBOL_WILD, SYMBOL_BONUS);
			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				if (assetMap_KFZ.pAE_MainSymbols[i] != null)
				{
					pSymbols_Main[i].SetAECompAsSymbolAnimation(assetMap_KFZ.pAE_MainSymbols[i]);
				}
				if (assetMap_KFZ.pAE_FreeSymbols[i] != null)
				{
					pSymbols_Free[i].SetAECompAsSymbolAnimation(assetMap_KFZ.pAE_FreeSymbols[i]);
				}
			}
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfiguration = new PaylineConfiguration_40_Lines_Blade();
		}

		/// <summary>The win stack: a mini reel a reel, its line number, pays and guarantee.</summary>
		protected override void InitWinstack()
		{
			CoordLoader c = assetMap_KFZ.coordLoader;
			PhantomArrayList<PhantomRect> pRects = GetCoordRects(COORD_WINSTACK_REEL_1, REEL_COUNT);
			pWinstack = new HydraWinstack(assetMap_KFZ.pTexture_WintackGridOverlay, c.GetRect(COORD_WINSTACK_PANEL), 1f);
			pWinstack.InitGridWithPhantomFont(assetMap_KFZ.pTexture_WintackCell, c.GetRect(COORD_SYMBOL), pRects, ROW_COUNT, assetMap_KFZ.pFont_Winstack_Tally, 0.5f, c.GetRect(COORD_WINSTACK_LINE_TEXT), 0, 1, 2);
			pWinstack.InitLineText(assetMap_KFZ.pFont_Winstack_Tally, c.GetRect(COORD_WINSTACK_LINE_TEXT), 0.5f);
			pWinstack.InitWinningSymbolArea(pRects, 0.3f, c.GetRect(COORD_WINSTACK_LINE_TEXT), c.GetRect(COORD_WINSTACK_LINE_TEXT));
			pWinstack.InitPaysArea(assetMap_KFZ.pFont_Winstack_Tally, c.GetRect(COORD_WINSTACK_PAYS_TEXT), 1f, assetMap_KFZ.pTexture_InfoTexts[0], c.GetRect(COORD_WINSTACK_PAYS_ICON));
			pWinstack.InitBonusGuaranteeComponents(pAssetMap_Blade.pTexture_BonusGuarantee, c.GetRect(COORD_BONUS_GUARANTEE), 1f);
			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				AnimatingTileMap mini = assetMap_KFZ.pAnims_MainSymbols[i] ?? assetMap_KFZ.pAnims_MainSymbols[SYMBOL_DUMMY];
				pWinstack.SetWinstackAnimatingTilemapForSymbol(i, mini.Clone(), 0);
			}
		}

		protected override HydraPaychart GetNewHydraPaychart()
		{
			return new HydraOnDemandPaychart("KronosFatherOfZeusHD");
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
			UpdateAndDraw(pSprite_BonusTriggered, pSprite_FreeSpins, pSprite_TouchToStart, pSprite_RespinLogo);
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			pSprite_Celebration.Update();
			pSprite_Celebration.Draw();
			pSprite_BonusGuarantee.Update();
			pSprite_BonusGuarantee.Draw();
		}

		/// <summary>The info banners take turns a spin each in the base game.</summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			iRespinsPlayed = 0;
			lRespinWin = 0;
			pSprite_RespinLogo.SetFadeLevel(0f);
			if (!m_bDoingFreeSpins)
			{
				int iShown = 0;
				for (int i = 0; i < pSprites_Info.Length; i++)
				{
					if (pSprites_Info[i].GetFadeLevel() > 0f)
					{
						iShown = i;
					}
				}
				for (int i = 0; i < pSprites_Info.Length; i++)
				{
					pSprites_Info[i].SetFadeLevel(i == (iShown + 1) % pSprites_Info.Length ? 1f : 0f);
				}
			}
		}

		//////////////////////////////////////////////////////////////////
		//// Lightning respin                                           ////
		//////////////////////////////////////////////////////////////////

		/// <summary>The respins the last round played (0 when none was triggered).</summary>
		public int GetRespinsPlayed()
		{
			return iRespinsPlayed;
		}

		/// <summary>The lightning respin starts when the first reel lands full of lightning.</summary>
		private bool IsRespinTriggered(int iSetID)
		{
			return GetNumberOfSymbolsOnReel(iSetID, 0, SYMBOL_LIGHTNING) == ROW_COUNT;
		}

		/// <summary>
		/// The pays, after a triggered lightning respin has locked its prizes on the stacked reels:
		/// the lines pay the Kronos symbols (right to left), each jackpot turns the bonus wheel and
		/// pays its jackpot, and the round is topped up to the respin guarantee.
		/// </summary>
		protected override void DoPaylinePayouts()
		{
			int iSetID = GetAppropriateReelSet();
			bool bRespin = IsRespinTriggered(iSetID);
			if (bRespin)
			{
				PlayRespin(iSetID);
			}
			base.DoPaylinePayouts();
			if (!bRespin)
			{
				return;
			}
			HydraReelSet reelSet = pListReelSets.At(iSetID);
			KronosFatherOfZeusHDMathModel math = mathModel as KronosFatherOfZeusHDMathModel;
			long lTotalBet = GetTotalBetAmount(false);
			PhantomArrayList<WinningLineInfo> lines = reelSet.GetCurrentWinningLines();
			for (int i = 0; i < lines.Size(); i++)
			{
				lRespinWin += lines.At(i).creditsWon;
			}
			int[] wheel = math.GetBonusWheelProbs();
			for (int iReel = 1; iReel < REEL_COUNT; iReel++)
			{
				for (int iRow = 1; iRow <= ROW_COUNT; iRow++)
				{
					if (reelSet.GetHydraSymbolImage(iReel, iRow).GetIndex() == SYMBOL_JACKPOT)
					{
						int iJackpot = wheel[math.GetNextBonusWheelStop()];
						long lWon = math.GetBonusWheelWinAmount(iJackpot) * lTotalBet;
						AddRespinLine(reelSet, iReel, iRow, lWon, "JACKPOT PAYS " + lWon);
						lRespinWin += lWon;
					}
				}
			}
			long lGuarantee = math.GetRespinGuaranteeCredits() * lTotalBet;
			if (lRespinWin < lGuarantee)
			{
				AddRespinLine(reelSet, 0, 1, lGuarantee - lRespinWin, "RESPIN GUARANTEE PAYS " + (lGuarantee - lRespinWin));
				lRespinWin = lGuarantee;
			}
		}

		/// <summary>
		/// The respins: each locks the number of prizes the math's cadence gives for the respins
		/// left and the prizes still to lock (a respin locking any starts the respins over), the
		/// stacked reels' prizes filling each reel from its bottom row, the jackpots first.
		/// </summary>
		private void PlayRespin(int iSetID)
		{
			KronosFatherOfZeusHDMathModel math = mathModel as KronosFatherOfZeusHDMathModel;
			HydraReelSet reelSet = pListReelSets.At(iSetID);
			int[] perReel = math.GetNumberOfRespinSymbolsToLockPerStackedReel();
			int iRemaining = math.GetTotalNumberOfPrizesForRespinRound();
			int iJackpots = math.GetNumberOfJacpotPrizesToAwardForRespinRound();
			int iRespinsLeft = RESPINS;
			int iReel = 0, iLockedOnReel = 0;

			// The stacked reels start blank.
			for (int i = 1; i < REEL_COUNT; i++)
			{
				for (int iRow = 1; iRow <= ROW_COUNT; iRow++)
				{
					reelSet.SetSymbolType(i, iRow, SYMBOL_DUMMY);
				}
			}
			while (iRemaining > 0 && iRespinsLeft >= 0)
			{
				iRespinsPlayed++;
				int iLock = System.Math.Min(math.GetTotalNumberOfPrizesToLockThisSpin(iRespinsLeft, iRemaining), iRemaining);
				for (int i = 0; i < iLock; i++)
				{
					while (iReel < STACKED_REEL_COUNT && iLockedOnReel >= perReel[iReel])
					{
						iReel++;
						iLockedOnReel = 0;
					}
					if (iReel >= STACKED_REEL_COUNT)
					{
						break;
					}
					reelSet.SetSymbolType(iReel + 1, ROW_COUNT - iLockedOnReel, iJackpots > 0 ? SYMBOL_JACKPOT : SYMBOL_KRONOS);
					iJackpots--;
					iLockedOnReel++;
				}
				iRemaining -= iLock;
				iRespinsLeft = iLock > 0 ? RESPINS : iRespinsLeft - 1;
			}

			if (!bInstaSpinsEnabled)
			{
				float fStartTime = PhantomUtil.PhantomGetTimeMS();
				pSprite_RespinLogo.QueueFade(fStartTime, 0f, 1f, 250f);
				assetMap_KFZ.pSample_RESPIN_LIGHTNING_FX.Play();
			}
		}

		/// <summary>A respin prize as a line of its own, over the cell it stands on.</summary>
		private void AddRespinLine(HydraReelSet reelSet, int iReel, int iRow, long lWon, string sText)
		{
			WinningLineInfo line = new WinningLineInfo();
			PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();
			HydraSymbol pSymbol = reelSet.GetHydraSymbolImage(iReel, iRow);
			pSymbols.Add(pSymbol);
			line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			line.AddSymbolOfInterest(iReel, iRow);
			line.SetWinningHydraSymbol(pSymbol);
			line.winningSymbolCount = 1;
			line.SetSymbolsInPayline(pSymbols);
			line.creditsWon = lWon;
			line.text = sText;
			line.payboxColor = GetColorForBonusPaybox();
			reelSet.AddWinningLine(line);
		}

		//////////////////////////////////////////////////////////////////
		//// Free spins                                                 ////
		//////////////////////////////////////////////////////////////////

		/// <summary>The trigger: the bonus triggered banner and the intro, then the award until a touch.</summary>
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			float fStartTime = ShowBonusTriggered();
			if (!bInstaSpinsEnabled)
			{
				assetMap_KFZ.pSample_FS_INTRO_RmnDnsty.Play();
				pSprite_Timer.QueueDummyAction(fStartTime, System.Math.Max(assetMap_KFZ.ae_BonusHit.GetAnimationDuration(), 1000f));
			}
		}

		/// <summary>The end of the free spins: the guarantee checked, the lightning, the base reels back.</summary>
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			float fStartTime = PlayFreeSpinsEnding(assetMap_KFZ.pSample_RESPIN_END_HHSR_FX, 1500f);
			if (!bInstaSpinsEnabled)
			{
				pSprite_Celebration.QueueFade(fStartTime, 0f, 1f, 1f);
				pSprite_Celebration.QueueStartAnimation(fStartTime);
				pSprite_Celebration.QueueFade(fStartTime + 1500f, 1f, 0f, 250f);
			}
		}

		/// <summary>The guaranteed free spin win: the math's bonus guarantee times the total bet.</summary>
		protected override long GetBonusGuarantee()
		{
			return (mathModel as KronosFatherOfZeusHDMathModel).GetBonusGuaranteeCredits() * GetTotalBetAmount(false);
		}
	}
}
