namespace RENNOTIA.Foundation.Slot.Hydra.SuperChargedHD
{
	/// <summary>
	/// Base of the HD super charged reels games: a main set of five reels and three rows, and over it
	/// three mini sets of five reels (left, middle, right) that show the twelve line symbols small;
	/// the free spins have the same four sets again (sets 4 to 7). The mini sets start locked. The
	/// spin symbol landing on the main set draws a spin multiplier from the math and charges every
	/// mini set by it (BONUS_SUPERCHARGE_SPIN): a set newly charged unlocks and spins at once, and
	/// from then on a charged set spins with the main set, its lines paid times its charge. The kill
	/// symbol landing while sets are charged kills them (BONUS_KILL_MINI_SETS): their charge is lost
	/// and the consolation is paid times the charge lost, and they lock again. In the base game the
	/// player may cash the charge out with the redeem charge button: after the next spin the redeem
	/// panel shows what the sets are worth and waits for the player to redeem it or return
	/// (BONUS_REDEEM_BUTTON). Enough bonus symbols give free spins through the games' own transition
	/// rounds (trans in, retrigger, trans out by the family's ids).
	/// </summary>
	public abstract class HydraSuperChargedReelsHD : HydraReelSlotGame
	{
		public const int CONFIG_BaseSetIndex = HydraSuperChargedSlotEnumsHD.REEL_SET_MAIN;
		public const int CONFIG_FreeSetIndex = HydraSuperChargedSlotEnumsHD.REEL_SET_FS_MAIN;
		/// <summary>The free spins' bonus id (the games' stats name id 0 "Free Spins"); a game's own delay rounds share it and end as they start.</summary>
		protected const int iBonusID_FreeSpins = 0;
		protected const int iRowCountVisible = HydraSuperChargedSlotEnumsHD.ROW_COUNT_VISIBLE;
		protected const int MINI_SET_COUNT = 3;

		/// <summary>The family's symbol places: the wild first, then, after the twelve the mini sets show too, the spin, kill and bonus symbols.</summary>
		protected int iSymbol_WILD = 0;
		protected int iSymbol_GreenTrumpet = 12;
		protected int iSymbol_RedTrumpet = 13;
		protected int iSymbol_BONUS = 14;

		protected HydraSuperChargedReelsAssetMapHD pAssetMap_SuperChargedReels;

		/// <summary>Where each set's paylines scale from (filled by the games).</summary>
		protected PhantomPoint[] pPoints_MiddleBottomOfReelSets = new PhantomPoint[HydraSuperChargedSlotEnumsHD.REEL_SET_COUNT];
		/// <summary>Each mini set's charge (its spin multiplier); 0 while it is locked.</summary>
		protected int[] iArray_SuperChargedMultipliers = new int[HydraSuperChargedSlotEnumsHD.REEL_SET_COUNT];

		protected PhantomSprite pSprite_TransitionDummy = new PhantomSprite();
		protected PhantomSprite pSprite_FeatureDummy = new PhantomSprite();
		protected PhantomSprite[] pSprite_MiniSetsLockScreens = new PhantomSprite[MINI_SET_COUNT];
		protected PhantomSprite[] pSprite_KillReelSetAnims = new PhantomSprite[MINI_SET_COUNT];
		protected PhantomSprite[] pSprite_ReelFlashes = new PhantomSprite[MINI_SET_COUNT];
		protected PhantomSprite[] pSprite_MultiplierTexts = new PhantomSprite[MINI_SET_COUNT];
		protected PhantomSprite pSprite_SpinSymbolAnimation = new PhantomSprite();
		protected PhantomSprite pSprite_KillSymbolAnimation = new PhantomSprite();
		protected PhantomSprite pSprite_KillSymbolText = new PhantomSprite();
		protected PhantomSprite pSprite_RedeemPanel = new PhantomSprite();
		protected PhantomSprite pSprite_RedeemPanelText = new PhantomSprite();

		protected PhantomSample pSample_KillSymbolSFX;
		protected PhantomSample pSample_SpinSymbolSFX;
		protected PhantomSample pSample_SpinSymbolWithMultiplierSFX;

		/// <summary>The dashboard's redeem charge button, and the redeem panel's two buttons.</summary>
		protected HydraPhantomButton pHydraButton_RedeemChargeButton = new HydraPhantomButton();
		protected HydraPhantomButton pHydraButton_PanelRedeem = new HydraPhantomButton();
		protected HydraPhantomButton pHydraButton_PanelReturn = new HydraPhantomButton();
		/// <summary>Whether the redeem charge button may be offered (the games turn it off under the paycharts).</summary>
		protected bool bRedeemChargeShouldBeActive = true;
		/// <summary>The player pressed the redeem charge button: the redeem panel comes after the next spin.</summary>
		protected bool bRedeemRequested;
		protected bool bHasRetriggered;
		protected int iSuperChargedSubState = HydraSuperChargedSlotEnumsHD.SUB_INITIAL;
		/// <summary>The charge the kill round takes from the sets.</summary>
		protected int iKilledMultiplier;

		protected HydraSuperChargedReelsHD() : base()
		{
		}

		//======================================================
		// What the games give
		protected abstract PhantomTexture GetBaseSymbolShadow();
		protected abstract PhantomTexture GetBaseSymbolOutline();
		protected abstract PhantomTexture GetMiniSymbolShadow();
		protected abstract PhantomTexture GetMiniSymbolOutline();
		/// <summary>The clip rect of reel iReelID of set iSetID.</summary>
		protected abstract PhantomRect GetRectForReel(int iSetID, int iReelID);
		protected abstract int GetBonusSymbol();
		protected abstract int GetSpinSymbol();
		protected abstract int GetKillMultiplierSymbol();
		protected abstract HydraSymbol GetKillSymbol();
		protected abstract int GetNumberOfFreeSpinsAwarded();
		protected abstract int GetNumberOfRetriggerSpins();
		protected abstract int GetSpinMultiplierFromMathModel(bool bDoingFreeSpins);
		protected abstract void ChangeSpinSymbolAnimationMultiplierLayer(int iSpinMulti);
		protected abstract long GetConsolationWinningsForKilledSets();
		protected abstract float GetBounceHeightForMiniSymbol();
		/// <summary>What the charge of mini set iSetOfInterest is worth on the redeem panel.</summary>
		protected abstract long GetRedeemCreditsAwardValueOnSet(int iSetOfInterest);
		protected abstract void SetupMiniSetsLockedScreens();
		protected abstract void SetupKillReelSetAnims();
		protected abstract void SetupSpinSymbolAndKillSymbolOverlayAnims();
		protected abstract void SetupSpinAndKillSounds();
		protected abstract void InitFSTransIn();
		protected abstract void UpdateFSTransIn();
		protected abstract void InitFSRetrigger();
		protected abstract void UpdateFSRetrigger();
		protected abstract void InitFSTransOut();
		protected abstract void UpdateFSTransOut();

		//======================================================
		// Assets, sets and sprites
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			this.m_iNumberOfReels = HydraSuperChargedSlotEnumsHD.REEL_COUNT;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			this.pAssetMap_SuperChargedReels = new HydraSuperChargedReelsAssetMapHD(this.atlas);
			this.assetMapManager.Add(this.pAssetMap_SuperChargedReels);
		}

		public override void InitCelebrations()
		{
			this.pSlotCelebrationManager = new HydraSuperChargedReelsCelebrationsHD(this.m_bShowAsCash);
		}

		protected virtual bool IsMiniSet(int iSetID)
		{
			return iSetID != CONFIG_BaseSetIndex && iSetID != CONFIG_FreeSetIndex;
		}

		/// <summary>The main set of the spin: the free one in the free spins.</summary>
		protected virtual int GetMainSetIndex()
		{
			return this.m_bDoingFreeSpins ? CONFIG_FreeSetIndex : CONFIG_BaseSetIndex;
		}

		/// <summary>A free spin mini set (5 to 7) as the base set it stands for (1 to 3).</summary>
		protected int GetSetForRedeemPanelExcludingFSSets(int iSetID)
		{
			return (iSetID > CONFIG_FreeSetIndex) ? (iSetID - CONFIG_FreeSetIndex) : iSetID;
		}

		/// <summary>
		/// One set of five reels of three rows on the given symbols and strips. The main set starts
		/// active; the base mini sets show (locked) and the free spin sets wait for the free spins.
		/// </summary>
		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraReelSet pReelSet = new HydraReelSet();
			pReelSet.SetNumberOfReels(HydraSuperChargedSlotEnumsHD.REEL_COUNT);
			pReelSet.AttachHandleReelLandedEventDelegate(this.HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(() => this.GetMultiplierForSet(reelSetID));
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(this.m_iPaylinesBetCount);
			for (int i = 0; i < HydraSuperChargedSlotEnumsHD.REEL_COUNT; i++)
			{
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], iRowCountVisible, this.GetRectForReel(reelSetID, i), true);
				pReel.SetReelStopSound(this.assetMap_HydraBase.pSample_reelstop);
				if (this.IsMiniSet(reelSetID))
				{
					float fBounce = this.GetBounceHeightForMiniSymbol();
					pReel.SetBounceHeight(fBounce, fBounce / 2f, fBounce / 4f);
				}
				pReelSet.Add(pReel);
			}
			pReelSet.SetIsActive(reelSetID == CONFIG_BaseSetIndex);
			pReelSet.SetIsVisible(reelSetID < CONFIG_FreeSetIndex);
			pReelSet.SetDoBroadcastLineInfo(reelSetID == CONFIG_BaseSetIndex);
			pReelSet.Init();
			this.pListReelSets.Add(pReelSet);
		}

		/// <summary>A charged mini set pays its lines times its charge; the main sets pay as they are.</summary>
		protected virtual int GetMultiplierForSet(int iSetID)
		{
			return (this.IsMiniSet(iSetID) && this.iArray_SuperChargedMultipliers[iSetID] > 0) ? this.iArray_SuperChargedMultipliers[iSetID] : this.GetMultiplierForPayout();
		}

		/// <summary>The super charged reels never scale.</summary>
		protected virtual float GetGlobalReelframeScale()
		{
			return 1f;
		}

		protected virtual float GetWinningSymbolMaxScale()
		{
			return 1.1f;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			CoordLoader cl = this.pAssetMap_SuperChargedReels.Coords;
			this.SetupMiniSetsLockedScreens();
			this.SetupKillReelSetAnims();
			this.SetupSpinSymbolAndKillSymbolOverlayAnims();
			this.SetupSpinAndKillSounds();
			for (int i = 0; i < MINI_SET_COUNT; i++)
			{
				this.pSprite_ReelFlashes[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap_SuperChargedReels.pAEComp_ReelFlashes[i], cl.GetMidPoint(HydraSuperChargedSlotEnumsHD.COORDS_Coord_MiniReelA + 6 * i), 0f);
				this.pSprite_MultiplierTexts[i] = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap_SuperChargedReels.pFont_MiniReel, cl.GetMidPoint(HydraSuperChargedSlotEnumsHD.COORDS_Coord_MultiplierTextSetA + 2 * i), 0f, string.Empty, 1f);
			}
			this.pSprite_RedeemPanel = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAssetMap_SuperChargedReels.pAEComp_RedeemPanel, cl.GetMidPoint(HydraSuperChargedSlotEnumsHD.COORDS_Coord_RedeemPanel), 0f);
			this.pSprite_RedeemPanelText = PhantomSpriteFactory.CreateFontSprite(this.pAssetMap_SuperChargedReels.pFont_RedeemCharge, cl.GetMidPoint(HydraSuperChargedSlotEnumsHD.COORDS_Coord_RedeemPanel_FontRect), 0f, string.Empty, cl.GetRect(HydraSuperChargedSlotEnumsHD.COORDS_Coord_RedeemPanel_FontRect).w);
			this.pHydraButton_RedeemChargeButton = this.CreateButton(HydraSuperChargedSlotEnumsHD.COORDS_Coord_RedeemChargeButton, this.pAssetMap_SuperChargedReels.pTexture_RedeemButtonsForDash, this.HandleRedeemChargeButton);
			this.pHydraButton_PanelRedeem = this.CreateButton(HydraSuperChargedSlotEnumsHD.COORDS_Coord_PanelRedeemButton, this.pAssetMap_SuperChargedReels.pTexture_RedeemButtons, this.HandlePanelRedeemButton);
			this.pHydraButton_PanelReturn = this.CreateButton(HydraSuperChargedSlotEnumsHD.COORDS_Coord_PanelReturnButton, this.pAssetMap_SuperChargedReels.pTexture_ReturnToGameFromPanel, this.HandlePanelReturnButton);
			this.pHydraButton_PanelRedeem.SetVisible(false);
			this.pHydraButton_PanelReturn.SetVisible(false);
		}

		/// <summary>A button on its place of the family's coordinates, with its four state textures (normal, over, pressed, grey).</summary>
		protected HydraPhantomButton CreateButton(int iCoord, PhantomTexture[] pTextures, PhantomButton.HandleButtonEvent pHandler)
		{
			PhantomRect pRect = this.pAssetMap_SuperChargedReels.Coords.GetRect(iCoord);
			HydraPhantomButton pButton = new HydraPhantomButton(pRect, pRect.Center(), pTextures[0], pTextures[1], pTextures[2], pTextures[3]);
			pButton.buttonEventHandler = pHandler;
			return pButton;
		}

		//======================================================
		// Sets switching and the charge
		public override void CalibrateFreeSpins()
		{
			this.SetMainSetActive(CONFIG_FreeSetIndex);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			this.pListReelSets[CONFIG_FreeSetIndex].EndPaylineCycle(true);
			this.SetMainSetActive(CONFIG_BaseSetIndex);
		}

		/// <summary>The main set given and its charged mini sets spin; the other mode's four sets are hidden.</summary>
		protected void SetMainSetActive(int iMainSet)
		{
			for (int i = 0; i < this.pListReelSets.Size(); i++)
			{
				bool bOfMode = (i >= iMainSet && i < iMainSet + CONFIG_FreeSetIndex);
				this.pListReelSets[i].SetIsVisible(bOfMode);
				this.pListReelSets[i].SetIsActive(bOfMode && (i == iMainSet || this.iArray_SuperChargedMultipliers[i] > 0));
				this.pListReelSets[i].SetDoBroadcastLineInfo(i == iMainSet);
			}
			for (int i = 0; i < MINI_SET_COUNT; i++)
			{
				this.ShowCharge(iMainSet + 1 + i);
			}
		}

		/// <summary>The mini set's lock screen shows while it has no charge, its multiplier while it has.</summary>
		protected void ShowCharge(int iSetID)
		{
			int iMini = this.GetSetForRedeemPanelExcludingFSSets(iSetID) - 1;
			int iCharge = this.iArray_SuperChargedMultipliers[iSetID];
			this.pSprite_MiniSetsLockScreens[iMini].SetFadeLevel(iCharge > 0 ? 0f : 1f);
			this.pSprite_MultiplierTexts[iMini].SetText(iCharge > 0 ? (iCharge.ToString() + "x") : string.Empty);
			this.pSprite_MultiplierTexts[iMini].SetFadeLevel(iCharge > 0 ? 1f : 0f);
		}

		protected bool AnyMiniSetCharged(int iMainSet)
		{
			for (int i = iMainSet + 1; i <= iMainSet + MINI_SET_COUNT; i++)
			{
				if (this.iArray_SuperChargedMultipliers[i] > 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>The mini sets of the spin's mode lose their charge and lock again.</summary>
		protected void ResetEnhancedSpinMultipliersForMiniSets(float fTime)
		{
			int iMainSet = this.GetMainSetIndex();
			for (int i = iMainSet + 1; i <= iMainSet + MINI_SET_COUNT; i++)
			{
				this.iArray_SuperChargedMultipliers[i] = 0;
				this.pListReelSets[i].SetIsActive(false);
				this.ShowCharge(i);
			}
		}

		protected bool ReelContainsBonusSymbol(int iSetID, int iReelID)
		{
			HydraReelSet pReelSet = this.pListReelSets[iSetID];
			for (int iRow = 1; iRow <= iRowCountVisible; iRow++)
			{
				HydraSymbol pSymbol = pReelSet.GetHydraSymbolImage(iReelID, iRow);
				if (pSymbol != null && pSymbol.IsBonusSymbol())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>The first place of the main set showing the symbol (the set's middle when none does).</summary>
		protected PhantomPoint GetMidPointOfSymbol(int iSetID, int iSymbol)
		{
			HydraReelSet pReelSet = this.pListReelSets[iSetID];
			for (int iReel = 0; iReel < pReelSet.GetNumberOfReels(); iReel++)
			{
				for (int iRow = 1; iRow <= iRowCountVisible; iRow++)
				{
					if (pReelSet.GetSymbolImageIndex(iReel, iRow) == iSymbol)
					{
						return pReelSet.GetSymbolMidPosition(iReel, iRow);
					}
				}
			}
			return this.GetRectForReel(iSetID, 2).Center();
		}

		/// <summary>
		/// Each reel that lands stops the next; once the main set's last reel lands, the charged mini
		/// sets spinning with it stop in turn.
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);
			HydraReelSet pReelSet = this.pListReelSets[iSetID];
			if (iReelID < pReelSet.GetNumberOfReels() - 1)
			{
				pReelSet.StopReel(iReelID + 1, 150f);
			}
			else if (!this.IsMiniSet(iSetID))
			{
				for (int i = iSetID + 1; i <= iSetID + MINI_SET_COUNT; i++)
				{
					if (this.pListReelSets[i].GetIsActive() && this.pListReelSets[i].AnyReelIsSpinning())
					{
						this.pListReelSets[i].StopReel(0, 150f);
					}
				}
			}
		}

		/// <summary>The win of each mini set is kept for the redeem panel.</summary>
		protected override void DoPaylinePayouts()
		{
			base.DoPaylinePayouts();
			HydraSuperChargedReelsCelebrationsHD pCels = this.pSlotCelebrationManager as HydraSuperChargedReelsCelebrationsHD;
			for (int i = 0; i < this.pListReelSets.Size(); i++)
			{
				if (pCels != null && this.IsMiniSet(i) && this.pListReelSets[i].GetIsActive())
				{
					long lWin = 0;
					PhantomArrayList<WinningLineInfo> pLines = this.pListReelSets[i].GetCurrentWinningLines();
					for (int j = 0; j < pLines.Size(); j++)
					{
						lWin += pLines[j].creditsWon;
					}
					pCels.SetWinAmountForMiniSetID(this.GetSetForRedeemPanelExcludingFSSets(i), lWin);
				}
			}
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			this.bHasRetriggered = false;
			this.iSuperChargedSubState = HydraSuperChargedSlotEnumsHD.SUB_INITIAL;
		}

		//======================================================
		// The bonus queue
		protected BonusInformation CreateSuperChargedBonusInformation(int iUniqueID, BonusRoundTasks eTaskType, bool bPaysBonus)
		{
			BonusInformation pInfo = new BonusInformation();
			pInfo.bHideHUDItems = false;
			pInfo.bNeedsToShowPaylineInfo = bPaysBonus;
			pInfo.bNeedToShowTriggeredText = false;
			pInfo.eTaskType = eTaskType;
			pInfo.iUniqueID = iUniqueID;
			pInfo.fTimeToShowTriggered = 10f;
			pInfo.fTimeToTransitionOutOf = 10f;
			pInfo.m_bUsePayoutTaskQueue = (eTaskType == BonusRoundTasks.FREE_SPINS);
			pInfo.bAddBonusOnlyPayoutEvent = bPaysBonus;
			pInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			return pInfo;
		}

		/// <summary>
		/// Before the pays: the supercharge (the spin symbol on the main set), the kill (the kill
		/// symbol while sets are charged), and the free spins' trigger or retrigger.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			int iMainSet = this.GetMainSetIndex();
			if (this.GetNumberOfSymbols(iMainSet, this.GetSpinSymbol(), false) > 0)
			{
				this.AddBonusToQueue(this.CreateSuperChargedBonusInformation(HydraSuperChargedSlotEnumsHD.BONUS_SUPERCHARGE_SPIN, BonusRoundTasks.BONUS, false), theQueue);
			}
			if (this.GetNumberOfSymbols(iMainSet, this.GetKillMultiplierSymbol(), false) > 0 && (this.AnyMiniSetCharged(iMainSet) || this.GetNumberOfSymbols(iMainSet, this.GetSpinSymbol(), false) > 0))
			{
				this.AddBonusToQueue(this.CreateSuperChargedBonusInformation(HydraSuperChargedSlotEnumsHD.BONUS_KILL_MINI_SETS, BonusRoundTasks.BONUS, true), theQueue);
			}
			if (this.bTestBaseGameOnly)
			{
				return;
			}
			if (!this.m_bDoingFreeSpins && this.GetNumberOfFreeSpinsAwarded() > 0)
			{
				this.AddBonusToQueue(this.CreateSuperChargedBonusInformation(HydraSuperChargedSlotEnumsHD.BONUS_TRANS_IN, BonusRoundTasks.BONUS, false), theQueue);
				BonusInformation pFreeSpins = this.CreateSuperChargedBonusInformation(iBonusID_FreeSpins, BonusRoundTasks.FREE_SPINS, false);
				pFreeSpins.iFreeSpinCount = this.GetNumberOfFreeSpinsAwarded();
				this.SetBonusSymbolsOnLine(pFreeSpins.line, this.pListReelSets[iMainSet]);
				this.AddBonusToQueue(pFreeSpins, theQueue);
			}
			else if (this.m_bDoingFreeSpins && this.GetNumberOfRetriggerSpins() > 0)
			{
				this.bHasRetriggered = true;
				this.AddBonusToQueue(this.CreateSuperChargedBonusInformation(HydraSuperChargedSlotEnumsHD.BONUS_RETRIGGER, BonusRoundTasks.BONUS, false), theQueue);
			}
		}

		/// <summary>After the pays: the end of the free spins (unless the last one retriggered), or the redeem panel the player asked for.</summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			if (this.m_bDoingFreeSpins && this.m_iNumberOfFreeSpins == 0 && !this.bHasRetriggered)
			{
				this.AddBonusToQueue(this.CreateSuperChargedBonusInformation(HydraSuperChargedSlotEnumsHD.BONUS_TRANS_OUT, BonusRoundTasks.BONUS, false), theQueue);
			}
			else if (!this.m_bDoingFreeSpins && this.bRedeemRequested && this.AnyMiniSetCharged(CONFIG_BaseSetIndex))
			{
				this.AddBonusToQueue(this.CreateSuperChargedBonusInformation(HydraSuperChargedSlotEnumsHD.BONUS_REDEEM_BUTTON, BonusRoundTasks.BONUS, true), theQueue);
			}
		}

		//======================================================
		// The bonus rounds
		public override void InitBonus()
		{
			base.InitBonus();
			switch (this.GetCurrentBonusID())
			{
			case HydraSuperChargedSlotEnumsHD.BONUS_TRANS_IN:			this.InitFSTransIn(); break;
			case HydraSuperChargedSlotEnumsHD.BONUS_RETRIGGER:			this.InitFSRetrigger(); break;
			case HydraSuperChargedSlotEnumsHD.BONUS_TRANS_OUT:			this.InitFSTransOut(); break;
			case HydraSuperChargedSlotEnumsHD.BONUS_SUPERCHARGE_SPIN:	this.InitSuperChargeSpinBonus(); break;
			case HydraSuperChargedSlotEnumsHD.BONUS_KILL_MINI_SETS:		this.InitKillMiniSetsBonus(); break;
			case HydraSuperChargedSlotEnumsHD.BONUS_REDEEM_BUTTON:		this.InitRedeemBonus(); break;
			default: break;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			this.pSprite_TransitionDummy.Update();
			this.pSprite_FeatureDummy.Update();
			switch (this.GetCurrentBonusID())
			{
			case HydraSuperChargedSlotEnumsHD.BONUS_TRANS_IN:			this.UpdateFSTransIn(); break;
			case HydraSuperChargedSlotEnumsHD.BONUS_RETRIGGER:			this.UpdateFSRetrigger(); break;
			case HydraSuperChargedSlotEnumsHD.BONUS_TRANS_OUT:			this.UpdateFSTransOut(); break;
			case HydraSuperChargedSlotEnumsHD.BONUS_SUPERCHARGE_SPIN:	this.UpdateSuperChargeSpinBonus(); break;
			case HydraSuperChargedSlotEnumsHD.BONUS_KILL_MINI_SETS:		this.UpdateKillMiniSetsBonus(); break;
			case HydraSuperChargedSlotEnumsHD.BONUS_REDEEM_BUTTON:		this.UpdateRedeemBonus(); break;
			default: break;
			}
		}

		protected void WaitFor(float fTime, float fDuration)
		{
			this.pSprite_FeatureDummy.ClearActionsQueue();
			this.pSprite_FeatureDummy.QueueDummyAction(fTime, this.bInstaSpinsEnabled ? 10f : fDuration);
		}

		/// <summary>The spin symbol plays with the multiplier drawn; every mini set of the mode is charged by it.</summary>
		protected virtual void InitSuperChargeSpinBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iMainSet = this.GetMainSetIndex();
			int iSpinMulti = this.GetSpinMultiplierFromMathModel(this.m_bDoingFreeSpins);
			this.ChangeSpinSymbolAnimationMultiplierLayer(iSpinMulti);
			this.pSprite_SpinSymbolAnimation.SetMidPosition(this.GetMidPointOfSymbol(iMainSet, this.GetSpinSymbol()));
			this.pSprite_SpinSymbolAnimation.QueueFade(fTime, 0f, 1f, 1f);
			this.pSprite_SpinSymbolAnimation.QueueStartAnimation(fTime);
			PhantomSample pSample = (iSpinMulti > 1) ? this.pSample_SpinSymbolWithMultiplierSFX : this.pSample_SpinSymbolSFX;
			if (pSample != null && !this.bInstaSpinsEnabled)
			{
				pSample.Play();
			}
			for (int i = iMainSet + 1; i <= iMainSet + MINI_SET_COUNT; i++)
			{
				this.iArray_SuperChargedMultipliers[i] += iSpinMulti;
			}
			this.iSuperChargedSubState = HydraSuperChargedSlotEnumsHD.SUB_MINI_SPIN_SETUP;
			this.WaitFor(fTime, this.pSprite_SpinSymbolAnimation.GetAEComp() != null ? this.pSprite_SpinSymbolAnimation.GetAEComp().GetAnimationDuration() : 1000f);
		}

		/// <summary>The charged sets unlock with their sheen, those newly charged spin once now, and the round ends when they land.</summary>
		protected virtual void UpdateSuperChargeSpinBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iMainSet = this.GetMainSetIndex();
			if (!this.pSprite_FeatureDummy.ActionsComplete())
			{
				return;
			}
			if (this.iSuperChargedSubState == HydraSuperChargedSlotEnumsHD.SUB_MINI_SPIN_SETUP)
			{
				this.pAssetMap_SuperChargedReels.pSample_Super_Charged_Reels_Activate_SFX.Play();
				this.pSprite_SpinSymbolAnimation.SetFadeLevel(0f);
				bool bFirst = true;
				for (int i = iMainSet + 1; i <= iMainSet + MINI_SET_COUNT; i++)
				{
					HydraReelSet pReelSet = this.pListReelSets[i];
					this.ShowCharge(i);
					this.pSprite_ReelFlashes[i - iMainSet - 1].QueueFade(fTime, 0f, 1f, 1f);
					this.pSprite_ReelFlashes[i - iMainSet - 1].QueueStartAnimation(fTime);
					if (!pReelSet.GetIsActive())
					{
						pReelSet.SetIsActive(true);
						pReelSet.m_bInstaSpinsEnabled = this.bInstaSpinsEnabled;
						pReelSet.SpinAllReels(bFirst ? 500f : -1f, this.mathModel);
						if (!bFirst && !this.bInstaSpinsEnabled)
						{
							pReelSet.StopReel(0, 500f);
						}
						bFirst = false;
					}
				}
				this.iSuperChargedSubState = HydraSuperChargedSlotEnumsHD.SUB_MINI_SPIN_REELS;
			}
			else if (this.iSuperChargedSubState == HydraSuperChargedSlotEnumsHD.SUB_MINI_SPIN_REELS)
			{
				for (int i = iMainSet + 1; i <= iMainSet + MINI_SET_COUNT; i++)
				{
					if (!this.pListReelSets[i].AllReelsAreDoneSpinning())
					{
						return;
					}
				}
				for (int i = 0; i < MINI_SET_COUNT; i++)
				{
					this.pSprite_ReelFlashes[i].SetFadeLevel(0f);
				}
				this.iSuperChargedSubState = HydraSuperChargedSlotEnumsHD.SUB_MINI_SPIN_END;
				this.CheckPayoutStatus();
			}
		}

		/// <summary>
		/// The kill symbol plays over the charged sets: they lose their charge and lock again, and the
		/// consolation is paid times the charge lost.
		/// </summary>
		protected virtual void InitKillMiniSetsBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iMainSet = this.GetMainSetIndex();
			PhantomPoint pMid = this.GetMidPointOfSymbol(iMainSet, this.GetKillMultiplierSymbol());
			this.iKilledMultiplier = 0;
			for (int i = iMainSet + 1; i <= iMainSet + MINI_SET_COUNT; i++)
			{
				if (this.iArray_SuperChargedMultipliers[i] > 0)
				{
					this.iKilledMultiplier += this.iArray_SuperChargedMultipliers[i];
					this.pSprite_KillReelSetAnims[i - iMainSet - 1].QueueFade(fTime, 0f, 1f, 1f);
					this.pSprite_KillReelSetAnims[i - iMainSet - 1].QueueStartAnimation(fTime);
				}
			}
			this.GetKillSymbol().StopAnimation();
			this.pSprite_KillSymbolAnimation.SetMidPosition(pMid);
			this.pSprite_KillSymbolAnimation.QueueFade(fTime, 0f, 1f, 1f);
			this.pSprite_KillSymbolAnimation.QueueStartAnimation(fTime);
			this.pSprite_KillSymbolText.SetMidPosition(pMid);
			this.pSprite_KillSymbolText.SetText(this.iKilledMultiplier.ToString() + "x");
			this.pSprite_KillSymbolText.QueueFade(fTime, 0f, 1f, 250f);
			if (this.pSample_KillSymbolSFX != null && !this.bInstaSpinsEnabled)
			{
				this.pSample_KillSymbolSFX.Play();
				this.pAssetMap_SuperChargedReels.pSample_Super_Charged_Reels_Kill_Animation.Play();
			}
			this.ResetEnhancedSpinMultipliersForMiniSets(fTime);
			this.WaitFor(fTime, this.pSprite_KillSymbolAnimation.GetAEComp() != null ? this.pSprite_KillSymbolAnimation.GetAEComp().GetAnimationDuration() : 1500f);
		}

		protected virtual void UpdateKillMiniSetsBonus()
		{
			if (!this.pSprite_FeatureDummy.ActionsComplete())
			{
				return;
			}
			this.pSprite_KillSymbolAnimation.SetFadeLevel(0f);
			this.pSprite_KillSymbolText.SetFadeLevel(0f);
			for (int i = 0; i < MINI_SET_COUNT; i++)
			{
				this.pSprite_KillReelSetAnims[i].SetFadeLevel(0f);
			}
			this.PayBonus(this.GetConsolationWinningsForKilledSets() * System.Math.Max(1, this.iKilledMultiplier));
		}

		/// <summary>The round's win goes on its line on the main set, and the round ends.</summary>
		protected void PayBonus(long lCredits)
		{
			this.m_i64BonusWinAmount = lCredits;
			this.pListReelSets[this.GetMainSetIndex()].AddWinningLine(this.m_CurrentBonusStack.Last().line);
			this.CheckPayoutStatus();
		}

		/// <summary>The redeem panel shows what the base mini sets' charge is worth and waits for the player.</summary>
		protected virtual void InitRedeemBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			this.pSprite_RedeemPanelText.SetText(PhantomSlotUtil.GetCreditsString(this.GetRedeemValue(), SlotMachineDenominations.PENNY, this.m_bShowAsCash, false, !this.m_bShowAsCash, this.m_iBetPerLine));
			this.pSprite_RedeemPanel.QueueFade(fTime, 0f, 1f, 250f);
			this.pSprite_RedeemPanel.QueueStartAnimation(fTime);
			this.pSprite_RedeemPanelText.QueueFade(fTime, 0f, 1f, 250f);
			this.iSuperChargedSubState = HydraSuperChargedSlotEnumsHD.SUB_REDEEM_START;
			this.WaitFor(fTime, 250f);
		}

		protected long GetRedeemValue()
		{
			long lValue = 0;
			for (int i = CONFIG_BaseSetIndex + 1; i <= CONFIG_BaseSetIndex + MINI_SET_COUNT; i++)
			{
				lValue += this.GetRedeemCreditsAwardValueOnSet(i);
			}
			return lValue;
		}

		protected virtual void UpdateRedeemBonus()
		{
			if (!this.pSprite_FeatureDummy.ActionsComplete())
			{
				return;
			}
			if (this.iSuperChargedSubState == HydraSuperChargedSlotEnumsHD.SUB_REDEEM_START)
			{
				this.iSuperChargedSubState = HydraSuperChargedSlotEnumsHD.SUB_REDEEM_WAIT_FOR_INPUT;
				this.pHydraButton_PanelRedeem.SetVisible(true);
				this.pHydraButton_PanelReturn.SetVisible(true);
				if (this.bInstaSpinsEnabled)
				{
					this.HandlePanelRedeemButton(null);
				}
			}
			else if (this.iSuperChargedSubState == HydraSuperChargedSlotEnumsHD.SUB_REDEEM_END)
			{
				this.iSuperChargedSubState = HydraSuperChargedSlotEnumsHD.SUB_INITIAL;
				this.pSprite_RedeemPanel.SetFadeLevel(0f);
				this.pSprite_RedeemPanelText.SetFadeLevel(0f);
				long lValue = this.bRedeemRequested ? this.GetRedeemValue() : 0;
				if (this.bRedeemRequested)
				{
					this.ResetEnhancedSpinMultipliersForMiniSets(PhantomUtil.PhantomGetTimeMS());
				}
				this.bRedeemRequested = false;
				this.PayBonus(lValue);
			}
		}

		/// <summary>Between spins, with charged base sets, the player asks for the redeem panel.</summary>
		protected virtual void HandleRedeemChargeButton(ButtonEvent e)
		{
			this.bRedeemRequested = true;
		}

		protected virtual void HandlePanelRedeemButton(ButtonEvent e)
		{
			this.EndRedeemPanel();
		}

		/// <summary>Returning keeps the charge: nothing is paid.</summary>
		protected virtual void HandlePanelReturnButton(ButtonEvent e)
		{
			this.bRedeemRequested = false;
			this.EndRedeemPanel();
		}

		private void EndRedeemPanel()
		{
			if (this.iSuperChargedSubState == HydraSuperChargedSlotEnumsHD.SUB_REDEEM_WAIT_FOR_INPUT)
			{
				this.pHydraButton_PanelRedeem.SetVisible(false);
				this.pHydraButton_PanelReturn.SetVisible(false);
				this.iSuperChargedSubState = HydraSuperChargedSlotEnumsHD.SUB_REDEEM_END;
			}
		}

		//======================================================
		// Updating and drawing
		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			bool bOffered = this.bRedeemChargeShouldBeActive && !this.m_bDoingFreeSpins && !this.bRedeemRequested && this.AnyMiniSetCharged(CONFIG_BaseSetIndex);
			this.pHydraButton_RedeemChargeButton.SetEnabled(bOffered);
			this.pHydraButton_RedeemChargeButton.Update();
			this.pHydraButton_PanelRedeem.SetEnabled(this.pHydraButton_PanelRedeem.GetVisible());
			this.pHydraButton_PanelReturn.SetEnabled(this.pHydraButton_PanelReturn.GetVisible());
			this.pHydraButton_PanelRedeem.Update();
			this.pHydraButton_PanelReturn.Update();
			this.pSprite_SpinSymbolAnimation.Update();
			this.pSprite_KillSymbolAnimation.Update();
			this.pSprite_KillSymbolText.Update();
			this.pSprite_RedeemPanel.Update();
			this.pSprite_RedeemPanelText.Update();
			for (int i = 0; i < MINI_SET_COUNT; i++)
			{
				this.pSprite_MiniSetsLockScreens[i].Update();
				this.pSprite_KillReelSetAnims[i].Update();
				this.pSprite_ReelFlashes[i].Update();
				this.pSprite_MultiplierTexts[i].Update();
			}
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			for (int i = 0; i < MINI_SET_COUNT; i++)
			{
				this.pSprite_MiniSetsLockScreens[i].Draw();
				this.pSprite_ReelFlashes[i].Draw();
				this.pSprite_KillReelSetAnims[i].Draw();
				this.pSprite_MultiplierTexts[i].Draw();
			}
			this.pSprite_SpinSymbolAnimation.Draw();
			this.pSprite_KillSymbolAnimation.Draw();
			this.pSprite_KillSymbolText.Draw();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			this.pHydraButton_RedeemChargeButton.Draw();
			this.pSprite_RedeemPanel.Draw();
			this.pSprite_RedeemPanelText.Draw();
			this.pHydraButton_PanelRedeem.Draw();
			this.pHydraButton_PanelReturn.Draw();
		}
	}
}
