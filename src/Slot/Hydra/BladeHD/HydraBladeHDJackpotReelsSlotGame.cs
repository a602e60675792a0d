namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD
{
	/// <summary>
	/// The jackpot reels the Blade HD games Dancing in Rio HD and Pirate Queen HD share (five reels
	/// of four rows on the Blade 40 lines): each spin the math frames some reels as jackpot reels
	/// (the progressive frame over the whole reel); three, four or five framed reels side by side
	/// win the Mini, Minor or Major jackpot, a multiple of the total bet, each framed reel of the run
	/// ringing as it lands. The games give the jackpots' art and sounds (InitJackpotReels), their
	/// plates, banners and transition (InitJackpotGameSprites), their win stack (InitNewWinstack)
	/// and their pay table's pages (GetPaychartPages).
	/// </summary>
	public abstract class HydraBladeHDJackpotReelsSlotGame : HydraBladeHDFreeSpinSlotGame
	{
		protected const int REEL_COUNT = 5;
		protected const int ROW_COUNT = 4;

		// The jackpots (Major, Minor, Mini) and their places: Major on reels 1-5, Minor on 1-4 or
		// 2-5, Mini on 1-3, 2-4 or 3-5, as the asset maps' six-entry arrays hold them.
		protected const int JACKPOT_NONE = -1;
		protected const int JACKPOT_MAJOR = 0;
		protected const int JACKPOT_MINOR = 1;
		protected const int JACKPOT_MINI = 2;
		protected const int JACKPOT_PLACES = 6;
		protected const int JACKPOT_MIN_REELS = 3;
		// The pieces of a jackpot reel's frame in the asset maps' jackpot symbols.
		private const int FRAME_TOP = 0;
		private const int FRAME_BOTTOM = 5;

		// Places in the games' coord files, made for this build.
		protected const int COORD_REEL_FRAME = 2;
		protected const int COORD_REEL_1 = 3;
		protected const int COORD_JACKPOT_METER_1 = 13;
		protected const int COORD_JACKPOT_WIN = 16;
		protected const int COORD_SYMBOL = 8;
		protected const int COORD_BONUS_TRIGGERED = 9;
		protected const int COORD_FREE_SPINS = 10;
		protected const int COORD_FREE_SPINS_COUNT = 11;
		protected const int COORD_TOUCH_TO_START = 12;
		protected const int COORD_LOGO = 66;

		private AnimatingTileMap[] pAnims_JackpotFrame;
		private AnimatingTileMap[] pAnims_JackpotFrameFS;
		private AnimatingAEComposition[] pAEComps_JackpotWin;
		private PhantomSample[] pSamples_JackpotReelLanded;
		private PhantomSample[] pSamples_JackpotWon;
		private PhantomSample pSample_Major;
		private PhantomSample pSample_MiniMinor;

		private PhantomSprite[] pSprites_JackpotMeters;
		private PhantomSprite[] pSprites_JackpotMeterGlows;
		private PhantomSprite pSprite_JackpotWin;
		private PhantomSprite[][] pSprites_JackpotFrames;

		private NewWinstack pNewWinstack;
		private PhantomSprite pSprite_ReelPlateFS;
		private PhantomSprite pSprite_Logo;
		private PhantomSprite pSprite_FreeSpinsCount;
		protected PhantomSprite pSprite_Transition;
		private PhantomSample pSample_BonusEnd;

		private bool[] bJackpotReels = new bool[REEL_COUNT];
		private int iJackpotPlace = JACKPOT_NONE;

		protected HydraBladeHDJackpotReelsSlotGame() : base()
		{
		}

		protected override int GetPaylineCount()
		{
			return 40;
		}

		protected override int GetReelFrameCoord()
		{
			return COORD_REEL_FRAME;
		}

		protected override int GetFirstReelCoord(int iSetID)
		{
			return COORD_REEL_1;
		}

		/// <summary>
		/// The game's plates (its base plate, the free spins' plate over it and its logo), its banners
		/// in the info font (the spins' count in the tally font), its free spins' transition and the
		/// sound of their end.
		/// </summary>
		protected void InitJackpotGameSprites(AnimatingAEComposition pPlate, AnimatingAEComposition pPlateFS, PhantomTexture pLogo, PhantomFont pInfoFont, PhantomFont pTallyFont, AnimatingAEComposition pTransition, PhantomSample pBonusEnd)
		{
			CoordLoader c = GetCoordLoader();
			pSprite_ReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(pPlate, _CENTER);
			pSprite_ReelPlateFS = PhantomSpriteFactory.CreateAnimatingAECompSprite(pPlateFS, _CENTER, 0f);
			pSprite_Logo = PhantomSpriteFactory.CreateTextureSprite(pLogo, c.GetMidPoint(COORD_LOGO), 1f);
			pSprite_BonusTriggered = PhantomSpriteFactory.CreateFontSprite(pInfoFont, c.GetMidPoint(COORD_BONUS_TRIGGERED), 0f, "BONUS TRIGGERED", c.GetRect(COORD_BONUS_TRIGGERED).w);
			pSprite_FreeSpins = PhantomSpriteFactory.CreateFontSprite(pInfoFont, c.GetMidPoint(COORD_FREE_SPINS), 0f, "FREE SPINS", c.GetRect(COORD_FREE_SPINS).w);
			pSprite_FreeSpinsCount = PhantomSpriteFactory.CreateFontSprite(pTallyFont, c.GetMidPoint(COORD_FREE_SPINS_COUNT), 0f, "10", c.GetRect(COORD_FREE_SPINS_COUNT).w);
			pSprite_TouchToStart = PhantomSpriteFactory.CreateFontSprite(pInfoFont, c.GetMidPoint(COORD_TOUCH_TO_START), 0f, "TOUCH TO START", c.GetRect(COORD_TOUCH_TO_START).w);
			pSprite_Transition = PhantomSpriteFactory.CreateAnimatingAECompSprite(pTransition, _CENTER, 0f);
			pSample_BonusEnd = pBonusEnd;
		}

		/// <summary>The win stack the asset map lays out; the bonus symbol's mini symbol is its composition.</summary>
		protected void InitNewWinstack(IWinstackAssets pAssets, int iBonus)
		{
			pNewWinstack = new NewWinstack(pAssets);
			pNewWinstack.AddSymbolUsesAECompForMiniSymbol(iBonus);
			pNewWinstack.AddScaleOverrideForSymbolIndex(iBonus, 0.3f);
			pNewWinstack.BonusPaylineSymbolSearch = new SymbolsInPaylineSearch();
			pNewWinstack.Reset(true);
		}

		/// <summary>The pay table's pages, one composition a page, in the order they are paged.</summary>
		protected abstract AnimatingAEComposition[] GetPaychartPages();

		/// <summary>Each page a sprite of its composition, at its own size over the reel frame.</summary>
		public override void InitPaycharts()
		{
			base.InitPaycharts();
			PhantomPoint pMid = GetCoordLoader().GetRect(GetReelFrameCoord()).Center();
			foreach (AnimatingAEComposition pPage in GetPaychartPages())
			{
				m_pPaychartObject.AddPaychartPageSprite(PhantomSpriteFactory.CreateAnimatingAECompSprite(pPage, pMid, 1f));
			}
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			if (pNewWinstack != null)
			{
				pNewWinstack.Destroy();
			}
		}

		/// <summary>
		/// The jackpots' meters (in the meter font) and their glows a place, the win celebrations (one
		/// a tier, or one a place), the frame pieces of the base and the free reels, the sounds of a
		/// run's reels landing and of a won jackpot, and the Major's and the others' voices.
		/// </summary>
		protected void InitJackpotReels(PhantomFont pMeterFont, AnimatingAEComposition[] pMeterGlows, AnimatingAEComposition[] pWins, AnimatingTileMap[] pFrame, AnimatingTileMap[] pFrameFS, PhantomSample[] pReelLanded, PhantomSample[] pWon, PhantomSample pMajor, PhantomSample pMiniMinor)
		{
			CoordLoader c = GetCoordLoader();
			pAnims_JackpotFrame = pFrame;
			pAnims_JackpotFrameFS = pFrameFS;
			pAEComps_JackpotWin = pWins;
			pSamples_JackpotReelLanded = pReelLanded;
			pSamples_JackpotWon = pWon;
			pSample_Major = pMajor;
			pSample_MiniMinor = pMiniMinor;

			pSprite_JackpotWin = PhantomSpriteFactory.CreateAnimatingAECompSprite(pWins[0], c.GetMidPoint(COORD_JACKPOT_WIN), 0f);
			pSprites_JackpotMeters = new PhantomSprite[3];
			pSprites_JackpotMeterGlows = new PhantomSprite[JACKPOT_PLACES];
			for (int i = 0; i < pSprites_JackpotMeters.Length; i++)
			{
				pSprites_JackpotMeters[i] = PhantomSpriteFactory.CreateFontSprite(pMeterFont, c.GetMidPoint(COORD_JACKPOT_METER_1 + i), 1f, "0", c.GetRect(COORD_JACKPOT_METER_1 + i).w);
			}
			for (int i = 0; i < JACKPOT_PLACES; i++)
			{
				pSprites_JackpotMeterGlows[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pMeterGlows[i], c.GetMidPoint(COORD_JACKPOT_METER_1 + GetJackpotTier(i)), 0f);
			}

			// A jackpot reel's frame: its top edge, a piece a row and its bottom edge.
			pSprites_JackpotFrames = new PhantomSprite[REEL_COUNT][];
			for (int iReel = 0; iReel < REEL_COUNT; iReel++)
			{
				PhantomRect reelRect = c.GetRect(COORD_REEL_1 + iReel);
				float fRowHeight = reelRect.h / ROW_COUNT;
				pSprites_JackpotFrames[iReel] = new PhantomSprite[FRAME_BOTTOM + 1];
				for (int iPiece = FRAME_TOP; iPiece <= FRAME_BOTTOM; iPiece++)
				{
					float fY = reelRect.y + (iPiece == FRAME_TOP ? 0f : iPiece == FRAME_BOTTOM ? reelRect.h : (iPiece - 0.5f) * fRowHeight);
					PhantomSprite piece = new PhantomSprite();
					piece.CreateFromAnimatingTileMap(pFrame[iPiece].Clone());
					piece.SetMidPosition(reelRect.x + reelRect.w / 2f, fY);
					piece.SetFadeLevel(0f);
					pSprites_JackpotFrames[iReel][iPiece] = piece;
				}
			}
		}

		/// <summary>The game's plates and win stack, and over them the jackpots' meters and glows.</summary>
		public override void RenderReelPlateLayer()
		{
			UpdateAndDraw(pSprite_ReelPlate, pSprite_ReelPlateFS, pSprite_Logo);
			pNewWinstack.Update();
			pNewWinstack.Draw();
			for (int i = 0; i < pSprites_JackpotMeters.Length; i++)
			{
				pSprites_JackpotMeters[i].SetText(GetJackpotAmount(i).ToString());
				pSprites_JackpotMeters[i].Update();
				pSprites_JackpotMeters[i].Draw();
			}
			foreach (PhantomSprite glow in pSprites_JackpotMeterGlows)
			{
				glow.Update();
				glow.Draw();
			}
			base.RenderReelPlateLayer();
		}

		/// <summary>The jackpot reels' frames and the won jackpot's celebration, under the game's banners.</summary>
		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			foreach (PhantomSprite[] frame in pSprites_JackpotFrames)
			{
				foreach (PhantomSprite piece in frame)
				{
					piece.Update();
					piece.Draw();
				}
			}
			pSprite_JackpotWin.Update();
			pSprite_JackpotWin.Draw();
			UpdateAndDraw(pSprite_BonusTriggered, pSprite_FreeSpins, pSprite_FreeSpinsCount, pSprite_TouchToStart);
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			pSprite_Transition.Update();
			pSprite_Transition.Draw();
		}

		/// <summary>The tier of a jackpot place: Major 0, Minor 1-2, Mini 3-5.</summary>
		private int GetJackpotTier(int iPlace)
		{
			return iPlace == 0 ? JACKPOT_MAJOR : iPlace < 3 ? JACKPOT_MINOR : JACKPOT_MINI;
		}

		/// <summary>The jackpot's amount at the current bet: the math's multiple of the total bet.</summary>
		private long GetJackpotAmount(int iTier)
		{
			return (mathModel as HydraBladeHDJackpotReelsMathModel).GetJackpotMultiplier(iTier) * GetTotalBetAmount(false);
		}

		/// <summary>
		/// The place the longest run of framed reels side by side wins (the first of equal runs),
		/// or none when no run is three reels long.
		/// </summary>
		private int GetJackpotPlace()
		{
			int iBestStart = 0, iBestLength = 0;
			for (int iStart = 0; iStart < REEL_COUNT; iStart++)
			{
				int iLength = 0;
				while (iStart + iLength < REEL_COUNT && bJackpotReels[iStart + iLength])
				{
					iLength++;
				}
				if (iLength > iBestLength)
				{
					iBestStart = iStart;
					iBestLength = iLength;
				}
			}
			if (iBestLength < JACKPOT_MIN_REELS)
			{
				return JACKPOT_NONE;
			}
			return iBestLength == REEL_COUNT ? 0 : iBestLength == REEL_COUNT - 1 ? 1 + iBestStart : 3 + iBestStart;
		}

		/// <summary>The framed reels of the run that ends at a reel, counted back from it.</summary>
		private int GetJackpotRunEndingAt(int iReel)
		{
			int iLength = 0;
			while (iReel - iLength >= 0 && bJackpotReels[iReel - iLength])
			{
				iLength++;
			}
			return iLength;
		}

		/// <summary>Each spin the math frames its jackpot reels; the frames show once their reel lands.</summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			bJackpotReels = (mathModel as HydraBladeHDJackpotReelsMathModel).GetJackpotReels(REEL_COUNT);
			iJackpotPlace = GetJackpotPlace();
			foreach (PhantomSprite[] frame in pSprites_JackpotFrames)
			{
				foreach (PhantomSprite piece in frame)
				{
					piece.SetFadeLevel(0f);
				}
			}
			foreach (PhantomSprite glow in pSprites_JackpotMeterGlows)
			{
				glow.SetFadeLevel(0f);
			}
		}

		/// <summary>A framed reel shows its frame as it lands, ringing from the third of a run.</summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);
			if (!bJackpotReels[iReelID])
			{
				return;
			}
			AnimatingTileMap[] pieces = m_bDoingFreeSpins ? pAnims_JackpotFrameFS : pAnims_JackpotFrame;
			for (int iPiece = FRAME_TOP; iPiece <= FRAME_BOTTOM; iPiece++)
			{
				PhantomSprite piece = pSprites_JackpotFrames[iReelID][iPiece];
				PhantomPoint mid = piece.GetMidPosition();
				piece.CreateFromAnimatingTileMap(pieces[iPiece].Clone());
				piece.SetMidPosition(mid);
				piece.SetFadeLevel(1f);
			}
			int iRun = GetJackpotRunEndingAt(iReelID);
			if (iRun >= JACKPOT_MIN_REELS && !bInstaSpinsEnabled)
			{
				pSamples_JackpotReelLanded[REEL_COUNT - iRun].Play();
			}
		}

		/// <summary>A won jackpot pays with the lines: one bonus line over its framed reels (a mini symbol a reel on the win stack), celebrated with its sound.</summary>
		protected override void DoPaylinePayouts()
		{
			base.DoPaylinePayouts();
			if (iJackpotPlace == JACKPOT_NONE)
			{
				return;
			}
			int iTier = GetJackpotTier(iJackpotPlace);
			int iFirstReel = iJackpotPlace == 0 ? 0 : iJackpotPlace < 3 ? iJackpotPlace - 1 : iJackpotPlace - 3;
			int iReels = REEL_COUNT - iTier;
			HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());

			WinningLineInfo line = new WinningLineInfo();
			PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();
			line.winningLineType = WinningLineTypes.BONUS;
			for (int iReel = iFirstReel; iReel < iFirstReel + iReels; iReel++)
			{
				for (int iRow = 1; iRow <= ROW_COUNT; iRow++)
				{
					HydraSymbol pSymbol = reelSet.GetHydraSymbolImage(iReel, iRow);
					line.AddSymbolOfInterest(iReel, iRow);
					line.SetWinningHydraSymbol(pSymbol);
					pSymbols.Add(pSymbol);
				}
			}
			line.winningSymbolCount = pSymbols.Size();
			line.SetSymbolsInPayline(pSymbols);
			line.creditsWon = GetJackpotAmount(iTier);
			line.text = new string[] { "MAJOR", "MINOR", "MINI" }[iTier] + " JACKPOT PAYS " + line.creditsWon;
			line.payboxColor = GetColorForBonusPaybox();
			reelSet.AddWinningLine(line);

			if (!bInstaSpinsEnabled)
			{
				float fStartTime = PhantomUtil.PhantomGetTimeMS();
				// The celebration of the place where the game has one a place, else of the tier.
				int iWin = pAEComps_JackpotWin.Length == JACKPOT_PLACES ? iJackpotPlace : iTier;
				pSprite_JackpotWin.CreateFromAnimatingTileMap(pAEComps_JackpotWin[iWin].Clone());
				pSprite_JackpotWin.SetMidPosition(GetCoordLoader().GetMidPoint(COORD_JACKPOT_WIN));
				pSprite_JackpotWin.QueueFade(fStartTime, 0f, 1f, 1f);
				pSprite_JackpotWin.QueueStartAnimation(fStartTime);
				pSprite_JackpotWin.QueueFade(fStartTime + 3000f, 1f, 0f, 250f);
				pSprites_JackpotMeterGlows[iJackpotPlace].SetFadeLevel(1f);
				pSprites_JackpotMeterGlows[iJackpotPlace].StartAnimation();
				pSamples_JackpotWon[iTier].Play();
				(iTier == JACKPOT_MAJOR ? pSample_Major : pSample_MiniMinor).Play();
			}
		}

		/// <summary>The free spins' plate over the base one.</summary>
		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			pSprite_ReelPlateFS.SetFadeLevel(1f);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			pSprite_ReelPlateFS.SetFadeLevel(0f);
		}

		protected override void ShowFreeSpinsAward(float fStartTime)
		{
			pSprite_FreeSpinsCount.SetText(GetNumberOfFreeSpinsAwarded().ToString());
			base.ShowFreeSpinsAward(fStartTime);
		}

		protected override PhantomSprite[] GetAwardSprites()
		{
			return new PhantomSprite[] { pSprite_FreeSpins, pSprite_FreeSpinsCount, pSprite_TouchToStart };
		}

		/// <summary>The end of the free spins: the guarantee checked, the ending sound, the base reels back.</summary>
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			PlayFreeSpinsEnding(pSample_BonusEnd, 1500f);
		}

		/// <summary>The guaranteed free spin win: the math's bonus guarantee times the total bet.</summary>
		protected override long GetBonusGuarantee()
		{
			return (mathModel as HydraBladeHDJackpotReelsMathModel).GetBonusGuaranteeMultiplier() * GetTotalBetAmount(false);
		}
	}
}
