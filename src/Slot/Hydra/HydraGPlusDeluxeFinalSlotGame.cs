using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe
{
	/// <summary>
	/// Base of the final G Plus Deluxe games (five reels, a base and a free-spin reel set, scatter
	/// bonus symbols). It loads the shared Deluxe asset map, which draws the reel anticipations,
	/// retrigger sparkle and tally font, and hands the bonus presentation to the sprite sets that the
	/// game assigns in InitializeAssetMaps: pGPlusDeluxeSlotGameSprites (the game's own bonus hit)
	/// and pGPlusDeluxeUncommonSprites (branded or unbranded free-spin awards, retrigger and tally).
	/// Free spins start on GetNumberOfBonusSymbolsNeededForBonus bonus symbols anywhere on the reels;
	/// the count of spins comes from the math model's free-spin tables.
	/// </summary>
	public abstract class HydraGPlusDeluxeFinalSlotGame : HydraCommonSlotGame
	{
		protected HydraGPlusDeluxeFinalAssetMap			assetMap_GPlusDeluxeHD;

		/// <summary>
		/// Set by this class to the shared asset map; the other two are set by the game once its own
		/// maps exist.
		/// </summary>
		protected IHydraGPlusDeluxeCommonSprites		pGPlusDeluxeCommonSprites;
		protected IHydraGPlusDeluxeSlotGameSprites		pGPlusDeluxeSlotGameSprites;
		protected IHydraGPlusDeluxeUncommonSprites		pGPlusDeluxeUncommonSprites;

		/// <summary>
		/// Time in ms the tally award stays up during the transition out of free spins.
		/// </summary>
		protected const float TALLY_DISPLAY_DURATION = 2500.0f;

		protected HydraGPlusDeluxeFinalSlotGame() : base()
		{
		}

		#region Init

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// Each landed reel orders the next one to stop after this many ms.
			fBaseReelStopTime = 250.0f;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_GPlusDeluxeHD = new HydraGPlusDeluxeFinalAssetMap(atlas);
			assetMapManager.Add(assetMap_GPlusDeluxeHD);

			pGPlusDeluxeCommonSprites = assetMap_GPlusDeluxeHD;
		}

		/// <summary>
		/// Builds one reel set of iNumberOfReels reels showing iNumberOfRows rows each, clipped to the
		/// reel rects. Set 0 (base game) starts active and visible; set 1 (free spins) starts hidden
		/// until CalibrateFreeSpins and the click-to-continue swap bring it in.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet pReelSet = new HydraReelSet();
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

			pReelSet.SetReelSetID(iSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.AttachPaylineRenderer(GetPaylineRenderer());

			PhantomRect pAllReels = GetRectForAllReels(iSetID);
			for (int i = 0; i < iNumberOfReels; i++)
			{
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], iNumberOfRows, GetRectForReel(iSetID, i));
				pReel.SetReelStopSound(assetMap_HydraBase.pSample_reelstop);
				pReel.SetMinimumScalePosition(new PhantomPoint(pAllReels.x + pAllReels.w / 2.0f, pAllReels.y + pAllReels.h));
				pReelSet.Add(pReel);
			}

			bool bIsBaseSet = (iSetID == HydraCommonSlotEnums.REEL_SET_MAIN);
			pReelSet.SetIsActive(bIsBaseSet);
			pReelSet.SetIsVisible(bIsBaseSet);
			pReelSet.SetDoBroadcastLineInfo(bIsBaseSet);
			pReelSet.Init();

			pListReelSets.Add(pReelSet);
		}

		protected virtual HydraPaylineRenderer GetPaylineRenderer()
		{
			return new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			HydraGPlusDeluxeSlotCelebrations pCelebrations = new HydraGPlusDeluxeSlotCelebrations(m_bShowAsCash);
			pCelebrations.InitCelebrationCountupFont(assetMap_GPlusDeluxeHD.pFont_Tally, GetRectForAllReels(HydraCommonSlotEnums.REEL_SET_MAIN));
			pCelebrations.SetBigWinSounds(assetMap_GPlusDeluxeHD.pSample_BigWin, assetMap_GPlusDeluxeHD.pSample_SuperWin, assetMap_GPlusDeluxeHD.pSample_MegaWin);
			pCelebrations.SetBigWinStingers(assetMap_GPlusDeluxeHD.pSample_BigWinStinger, assetMap_GPlusDeluxeHD.pSample_SuperWinStinger, assetMap_GPlusDeluxeHD.pSample_MegaWinStinger);
			pCelebrations.SetBangups(assetMap_GPlusDeluxeHD.pSamples_Bangup);
			pCelebrations.SetStingers(assetMap_GPlusDeluxeHD.pSamples_Stinger);

			pSlotCelebrationManager = pCelebrations;
		}

		/// <summary>
		/// Adds the bonus and big win cheats: reels landing on the game's bonus symbol, and the fixed
		/// stops the game gives for each big win level (none when the game gives no stops).
		/// </summary>
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			if (GetBonusSymbolIndex() >= 0)
				pCheatWindow.AddCustomCheat("Bonus Symbols", Cheat_TriggerBonus, true);
			if (GetBigWinReelStops() != null)
				pCheatWindow.AddCustomCheat("Big Win", Cheat_BigWin, true);
			if (GetSuperBigWinReelStops() != null)
				pCheatWindow.AddCustomCheat("Super Big Win", Cheat_SuperBigWin, true);
			if (GetMegaBigWinReelStops() != null)
				pCheatWindow.AddCustomCheat("Mega Big Win", Cheat_MegaBigWin, true);
		}

		#endregion

		#region Cheats

		protected virtual int[] GetBigWinReelStops()
		{
			return null;
		}

		protected virtual int[] GetSuperBigWinReelStops()
		{
			return null;
		}

		protected virtual int[] GetMegaBigWinReelStops()
		{
			return null;
		}

		private void Cheat_TriggerBonus(ButtonEvent e)
		{
			HydraReelSet pSet = GetReelSet(GetAppropriateReelSet());
			int[] iStops = new int[pSet.GetNumberOfReels()];
			for (int i = 0; i < iStops.Length; i++)
				iStops[i] = pSet.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(GetBonusSymbolIndex());
			CheatReelStops(iStops);
		}

		private void Cheat_BigWin(ButtonEvent e)
		{
			CheatReelStops(GetBigWinReelStops());
		}

		private void Cheat_SuperBigWin(ButtonEvent e)
		{
			CheatReelStops(GetSuperBigWinReelStops());
		}

		private void Cheat_MegaBigWin(ButtonEvent e)
		{
			CheatReelStops(GetMegaBigWinReelStops());
		}

		/// <summary>
		/// Lands each reel of the set in play on the given stop at the next spin.
		/// </summary>
		protected void CheatReelStops(int[] iStops)
		{
			HydraReelSet pSet = GetReelSet(GetAppropriateReelSet());
			int[][] iNextReelStops = new int[pSet.GetNumberOfReels()][];
			for (int i = 0; i < iNextReelStops.Length; i++)
			{
				iNextReelStops[i] = new int[] { iStops[i] };
				pSet.GetReel(i).SetReelPosition(iStops[i]);
			}
			pSet.CheatAllReels(iNextReelStops);
			pSet.SetReelsToCheat();
		}

		#endregion

		#region Reels

		protected virtual PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
			return assetMap_GPlusDeluxeHD.GetRectForReel(iReelID);
		}

		/// <summary>
		/// From the top-left of the first reel to the bottom-right of the last one.
		/// </summary>
		protected virtual PhantomRect GetRectForAllReels(int iSetID)
		{
			PhantomRect pFirst = GetRectForReel(iSetID, 0);
			PhantomRect pLast = GetRectForReel(iSetID, iNumberOfReels - 1);
			return new PhantomRect(pFirst.x, pFirst.y, pLast.x + pLast.w - pFirst.x, pLast.y + pLast.h - pFirst.y);
		}

		/// <summary>
		/// The index of the scatter/bonus symbol; -1 when the game has none.
		/// </summary>
		protected virtual int GetBonusSymbolIndex()
		{
			return -1;
		}

		protected virtual int GetNumberOfBonusSymbolsNeededForBonus()
		{
			return 3;
		}

		/// <summary>
		/// How long (ms) an anticipated reel keeps spinning before it stops.
		/// </summary>
		protected virtual float GetAnticipationStopDelay()
		{
			return 2000.0f;
		}

		public override void HandleReelLandedEvent(int iReelSetID, int iReelID)
		{
			// The landing reel's anticipation ends with it; the last reel ends any that is left.
			if (m_bDoingAnticipation)
			{
				StopReelAnticipation(iReelID);
				if (IsLastReel(iReelID))
					StopAllAnticipations();
			}

			base.HandleReelLandedEvent(iReelSetID, iReelID);
		}

		/// <summary>
		/// A bonus symbol on the landed reel may still lead to a trigger.
		/// </summary>
		protected override bool IsBonusPossible(int iReelSetID, int iReelID)
		{
			return GetNumberOfBonusSymbolsOnReel(iReelSetID, iReelID) > 0;
		}

		/// <summary>
		/// Plays the bonus hit for each bonus symbol on the reel, and from one symbol short of a
		/// trigger on, anticipates the next reel.
		/// </summary>
		protected override void HandlePossibilityOfBonusSymbolLanding(int iSetID, int iReelID)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			HydraReelSet pReelSet = GetReelSet(iSetID);

			for (int iRow = 1; iRow <= iNumberOfRows; iRow++)
			{
				if (pReelSet.GetHydraSymbolImage(iReelID, iRow).IsBonusSymbol())
				{
					iNumberOfBonusSymbolsLanded++;
					if (!bInstaSpinsEnabled)
					{
						if (pGPlusDeluxeSlotGameSprites != null)
							pGPlusDeluxeSlotGameSprites.PlayBonusHit(pReelSet.GetSymbolMidPosition(iReelID, iRow), fTime);
						if (pGPlusDeluxeUncommonSprites != null)
							pGPlusDeluxeUncommonSprites.PlayBonusHit(iNumberOfBonusSymbolsLanded);
					}
				}
			}

			if (iNumberOfBonusSymbolsLanded >= GetNumberOfBonusSymbolsNeededForBonus() - 1 && !IsLastReel(iReelID))
				DoReelAnticipation(iSetID, iReelID + 1);
		}

		/// <summary>
		/// Slows the reel down and holds its stop for GetAnticipationStopDelay while the
		/// anticipation plays. Not done with insta-spins, a skill stop, or past the last reel.
		/// </summary>
		protected virtual void DoReelAnticipation(int iSetID, int iReelID)
		{
			if (bInstaSpinsEnabled || m_bDoingSkillStop || iReelID > iNumberOfReels - 1)
				return;

			float fTime = PhantomUtil.PhantomGetTimeMS();
			m_bDoingAnticipation = true;

			pListReelSets.At(iSetID).GetReel(iReelID).QueueSlowDown(fTime, 3.0f * GetAnticipationStopDelay() / 4.0f);
			pListReelSets.At(iSetID).StopReel(iReelID, GetAnticipationStopDelay());

			pGPlusDeluxeCommonSprites.StartReelAnticipation(iReelID, fTime);
			if (pGPlusDeluxeUncommonSprites != null)
				pGPlusDeluxeUncommonSprites.StartReelAnticipation(iReelID, fTime);
			assetMap_GPlusDeluxeHD.pSample_AnticipationTwo.Play();
		}

		protected virtual void StopReelAnticipation(int iReelID)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			pGPlusDeluxeCommonSprites.StopReelAnticipation(iReelID, fTime);
			if (pGPlusDeluxeUncommonSprites != null)
				pGPlusDeluxeUncommonSprites.StopReelAnticipation(iReelID, fTime);
			assetMap_GPlusDeluxeHD.pSample_AnticipationTwo.Stop();
		}

		protected virtual void StopAllAnticipations()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			m_bDoingAnticipation = false;
			pGPlusDeluxeCommonSprites.StopAllAnticipations(fTime);
			if (pGPlusDeluxeUncommonSprites != null)
				pGPlusDeluxeUncommonSprites.StopAllAnticipations(fTime);
			assetMap_GPlusDeluxeHD.pSample_AnticipationTwo.Stop();
		}

		#endregion

		#region Free Spins

		protected override bool FreeSpinTriggerConditionsMet()
		{
			return GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet()) >= GetNumberOfBonusSymbolsNeededForBonus();
		}

		protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			return mathModel.GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID));
		}

		protected override int GetNumberOfRetriggerSpinsAwarded(int iSetID)
		{
			return mathModel.GetNumberOfRetriggerFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID));
		}

		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();

			if (!bInstaSpinsEnabled && pGPlusDeluxeUncommonSprites != null)
				pGPlusDeluxeUncommonSprites.PlayBonusTriggered();
		}

		protected override void DoClickToStartInitial()
		{
			base.DoClickToStartInitial();

			if (!bInstaSpinsEnabled && pGPlusDeluxeUncommonSprites != null)
				pGPlusDeluxeUncommonSprites.PlayFSAwarded(m_iNumberOfFreeSpins, PhantomUtil.PhantomGetTimeMS());
		}

		protected override void DoClickToStartMouseButtonUp()
		{
			base.DoClickToStartMouseButtonUp();

			if (pGPlusDeluxeUncommonSprites != null)
				pGPlusDeluxeUncommonSprites.DisableFSAwarded(PhantomUtil.PhantomGetTimeMS());
		}

		/// <summary>
		/// The retrigger sparkle and the retrigger award play together; UpdateFSRetrigger waits on
		/// the bonus timer for the award's duration.
		/// </summary>
		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();

			if (bInstaSpinsEnabled)
				return;

			float fTime = PhantomUtil.PhantomGetTimeMS();
			float fDuration = GetTimeToShowTriggeredForBonus(HydraCommonSlotEnums.BONUS_RETRIGGER);

			pGPlusDeluxeCommonSprites.PlayRetrigger(fTime);
			if (pGPlusDeluxeUncommonSprites != null)
				fDuration = pGPlusDeluxeUncommonSprites.PlayRetrigger(GetNumberOfRetriggerSpinsAwarded(GetAppropriateReelSet()), fTime, fDuration);

			pSprite_BonusTimerDummy.QueueDummyAction(fTime, fDuration);
		}

		/// <summary>
		/// Shows the free-spin total (with the win that triggered them) on the tally screen for
		/// TALLY_DISPLAY_DURATION; UpdateFSTransOut waits on the bonus timer before it swaps the reels
		/// back.
		/// </summary>
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();

			if (bInstaSpinsEnabled || !NeedsToShowTallyScreen() || pGPlusDeluxeUncommonSprites == null)
				return;

			float fTime = PhantomUtil.PhantomGetTimeMS();
			string strWinAmount = HydraUtil.GetMoneyStringFromPennies(iFreeSpinWinOffset + m_i64FreeSpinWinAmount, true, m_iBetPerLine >= 100, m_iBetPerLine < 100, 1);
			PhantomSprite pTallyFont = pGPlusDeluxeCommonSprites.GetTallyFontSprite();

			pGPlusDeluxeUncommonSprites.PlayTallyAward(pTallyFont, strWinAmount, fTime);
			pGPlusDeluxeUncommonSprites.DisableTallyAward(pTallyFont, fTime + TALLY_DISPLAY_DURATION);
			pSprite_BonusTimerDummy.QueueDummyAction(fTime, TALLY_DISPLAY_DURATION);
		}

		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();

			// The win of the triggering spin is shown with the free-spin total.
			SetFreeSpinWinOffset();
		}

		#endregion

		#region Update and Render

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			StopAllAnticipations();
			foreach (IHydraGPlusDeluxeSprites pSprites in GetGPlusDeluxeSprites())
				pSprites.ResetSpinBasedVariables();
		}

		public override void UpdateSymbolOverlayLayer()
		{
			base.UpdateSymbolOverlayLayer();

			foreach (IHydraGPlusDeluxeSprites pSprites in GetGPlusDeluxeSprites())
				pSprites.UpdateSymbolOverlayLayer();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();

			PhantomRect pReelsClipRect = GetRectForAllReels(GetAppropriateReelSet());
			foreach (IHydraGPlusDeluxeSprites pSprites in GetGPlusDeluxeSprites())
				pSprites.RenderSymbolOverlayLayer(pReelsClipRect);
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			foreach (IHydraGPlusDeluxeSprites pSprites in GetGPlusDeluxeSprites())
			{
				pSprites.UpdateGameOverlayLayer();
				pSprites.RenderGameOverlay();
			}
		}

		/// <summary>
		/// The sprite sets in play: the shared one, then the game's and the branded one once the game
		/// has set them.
		/// </summary>
		protected PhantomArrayList<IHydraGPlusDeluxeSprites> GetGPlusDeluxeSprites()
		{
			PhantomArrayList<IHydraGPlusDeluxeSprites> pList = new PhantomArrayList<IHydraGPlusDeluxeSprites>();
			if (pGPlusDeluxeCommonSprites != null)
				pList.Add(pGPlusDeluxeCommonSprites);
			if (pGPlusDeluxeSlotGameSprites != null)
				pList.Add(pGPlusDeluxeSlotGameSprites);
			if (pGPlusDeluxeUncommonSprites != null)
				pList.Add(pGPlusDeluxeUncommonSprites);
			return pList;
		}

		#endregion
	}
}
