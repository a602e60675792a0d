namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.WildShootoutHD
{
	/// <summary>
	/// Six-reel HD reel boost game (two to seven rows, the free set mirrored). The sheriff comes
	/// as a face and as a two-row figure (top and bottom pieces); a reel whose rows all show the
	/// sheriff turns into his wild forms before the pays (BONUS_FULL_REEL_WILDS), and a reel one
	/// stop short of that is nudged into place first (BONUS_NUDGE). The badge is the bonus
	/// symbol: enough of them award the math's free spins, which retrigger the same way.
	/// </summary>
	public class WildShootoutSlotGameHD : HydraReelBoostSlotGameHD
	{
		protected WildShootoutAssetMapHD assetMap_WS;

		/// <summary>The reels turning wild this spin, and the stops the nudged ones move to (-1: none).</summary>
		protected bool[] bFullReelWild = new bool[NUM_REELS];
		protected int[] iNudgeStops = new int[NUM_REELS];
		protected PhantomSprite[] pSprites_SheriffFrame = new PhantomSprite[NUM_REELS];
		protected PhantomSprite[] pSprites_SheriffWild = new PhantomSprite[NUM_REELS];
		protected PhantomSprite[] pSprites_SheriffWildText = new PhantomSprite[NUM_REELS];
		protected PhantomSprite[] pSprites_Background = new PhantomSprite[2];
		protected PhantomSprite pSprite_FeatureTimer = new PhantomSprite();
		protected int iIntroLoop;

		public WildShootoutSlotGameHD() : base()
		{
		}

		public override string GetSlotName()
		{
			return "Wild Shootout HD";
		}

		public override PhantomSample GetIntroMusic()
		{
			return this.assetMap_WS.pSample_WS_SLOT_INTRO;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			this.assetMap_WS = new WildShootoutAssetMapHD(this.atlas);
			this.assetMapManager.Add(this.assetMap_WS);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			this.animatingSymbolCount = WildShootoutSlotEnumsHD.SYMBOL_COUNT;
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			this.mathModel = new WildShootoutMathModelHD();
			this.mathModel.SetMathLoader(this.assetMap_WS.mathLoader);
			this.mathModel.InitMathVars();
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			this.pCelebrations_ReelBoost.InitFreeSpinSamples(this.assetMap_WS.pSample_BONUS_MUSIC_LOOP, null, null);
			this.pCelebrations_ReelBoost.SetBonusEndSample(this.assetMap_WS.pSample_BONUS_MUSIC_END, this.assetMap_WS.pSample_BONUS_MUSIC_END.GetSampleLength());
		}

		//======================================================
		// Symbols and reels
		protected override void InitSymbolLists()
		{
		}

		protected HydraSymbol CreateSymbol(int iSymbol, AnimatingTileMap pAnim, PhantomRect pSize)
		{
			HydraSymbol pSymbol = new HydraSymbol(iSymbol, pAnim, pSize.w, pSize.h);
			pSymbol.SetSymbolPay(this.mathModel.GetHydraSymbolPays(iSymbol));
			if (iSymbol == WildShootoutSlotEnumsHD.SYMBOL_WILD || this.IsSheriffWild(iSymbol))
			{
				pSymbol.SetWildBehavior(true, true);
				pSymbol.SetRenderBehavior(true, true);
			}
			if (iSymbol == WildShootoutSlotEnumsHD.SYMBOL_BONUS)
			{
				pSymbol.SetIsScatterSymbol(true);
				pSymbol.SetIsBonusSymbol(true);
				pSymbol.SetWildBehavior(false, false);
				pSymbol.SetRenderBehavior(true, true);
				pSymbol.SetToAnimateOnce();
			}
			return pSymbol;
		}

		protected override void InitReelSets()
		{
			PhantomRect pSize = this.assetMap_ReelBoost.coordLoader_ReelBoost.GetRect(COORDS_RB_SYMBOL);
			HydraSymbol[] pSymbols_Main = new HydraSymbol[WildShootoutSlotEnumsHD.SYMBOL_COUNT];
			HydraSymbol[] pSymbols_Free = new HydraSymbol[WildShootoutSlotEnumsHD.SYMBOL_COUNT];
			for (int i = 0; i < WildShootoutSlotEnumsHD.SYMBOL_COUNT; i++)
			{
				pSymbols_Main[i] = this.CreateSymbol(i, this.assetMap_WS.pAnims_Main[i], pSize);
				pSymbols_Free[i] = this.CreateSymbol(i, this.assetMap_WS.pAnims_Free[i], pSize);
			}
			WildShootoutMathModelHD pMath = this.mathModel as WildShootoutMathModelHD;
			this.InitReelSet(REEL_SET_MAIN, this.m_iBetPerLine, pSymbols_Main, this.paylines, this.paylineColors, pMath.GetReelProbsForSet(REEL_SET_MAIN));
			this.InitReelSet(REEL_SET_FREE, this.m_iBetPerLine, pSymbols_Free, this.fsPaylines, this.paylineColors, pMath.GetReelProbsForSet(REEL_SET_FREE));
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			for (int i = 0; i < 2; i++)
			{
				this.pSprites_Background[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.assetMap_WS.aeComp_BackgroundAECompData[i], new PhantomPoint(0.5f, 0.5f), (i == REEL_SET_MAIN) ? 1f : 0f);
				this.pSprites_Background[i].StartAnimation();
			}
			for (int i = 0; i < NUM_REELS; i++)
			{
				PhantomPoint pMid = this.GetReelRect(REEL_SET_MAIN, i).Center();
				this.pSprites_SheriffFrame[i] = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_WS.pTexture_SherrifFrameReel[i]), pMid);
				this.pSprites_SheriffWild[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.assetMap_WS.aeComp_SheriffWildCompData[REEL_SET_MAIN].Clone() as AnimatingAEComposition, pMid, 0f);
				this.pSprites_SheriffWildText[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.assetMap_WS.aeComp_SheriffWildTextAECompData.Clone() as AnimatingAEComposition, pMid, 0f);
			}
		}

		public override void FadeToFreeSpinReelPlate(float fDuration)
		{
			base.FadeToFreeSpinReelPlate(fDuration);
			float fTime = PhantomUtil.PhantomGetTimeMS();
			this.pSprites_Background[REEL_SET_MAIN].QueueFade(fTime, 1f, 0f, fDuration);
			this.pSprites_Background[REEL_SET_FREE].QueueFade(fTime, 0f, 1f, fDuration);
		}

		public override void FadeBackToBaseReelPlate(float fDuration)
		{
			base.FadeBackToBaseReelPlate(fDuration);
			float fTime = PhantomUtil.PhantomGetTimeMS();
			this.pSprites_Background[REEL_SET_MAIN].QueueFade(fTime, 0f, 1f, fDuration);
			this.pSprites_Background[REEL_SET_FREE].QueueFade(fTime, 1f, 0f, fDuration);
		}

		//======================================================
		// The sheriff on the reels
		protected bool IsSheriff(int iSymbol)
		{
			return iSymbol == WildShootoutSlotEnumsHD.SYMBOL_SHERIFF || iSymbol == WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_TOP || iSymbol == WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_BOT;
		}

		protected bool IsSheriffWild(int iSymbol)
		{
			return iSymbol == WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_WILD || iSymbol == WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_TOP_WILD || iSymbol == WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_BOT_WILD;
		}

		protected int GetNumberOfRowsWithoutSheriff(int iSetID, int iReelID)
		{
			HydraReelSet pReelSet = this.pListReelSets[iSetID];
			int iCount = 0;
			for (int iRow = 1; iRow <= pReelSet.GetNumberOfVisibleRowsForReel(iReelID); iRow++)
			{
				if (!this.IsSheriff(pReelSet.GetSymbolImageIndex(iReelID, iRow)))
				{
					iCount++;
				}
			}
			return iCount;
		}

		/// <summary>
		/// A reel showing the sheriff on all its rows but one turns wild when one stop either way
		/// (tried on the reel and put back) shows him on all of them; gives that stop, or -1.
		/// </summary>
		protected int GetNudgeStop(int iSetID, int iReelID)
		{
			if (this.GetNumberOfRowsWithoutSheriff(iSetID, iReelID) != 1)
			{
				return -1;
			}
			HydraSlotReel pReel = this.pListReelSets[iSetID].GetReel(iReelID);
			int iLength = ((WildShootoutMathModelHD)this.mathModel).GetReelProbsForSet(iSetID)[iReelID].Length;
			int iStop = pReel.GetReelPosition();
			int iFound = -1;
			for (int iDir = -1; iDir <= 1 && iFound < 0; iDir += 2)
			{
				int iTry = (iStop + iDir + iLength) % iLength;
				pReel.SetReelPosition(iTry);
				if (this.GetNumberOfRowsWithoutSheriff(iSetID, iReelID) == 0)
				{
					iFound = iTry;
				}
			}
			pReel.SetReelPosition(iStop);
			return iFound;
		}

		//======================================================
		// The badges and the free spins
		/// <summary>The fewest badges the math's free spin table pays.</summary>
		protected override int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(int iSetID)
		{
			for (int i = 1; i <= NUM_REELS * 7; i++)
			{
				if (this.mathModel.GetNumberOfInitialFreeSpins(i) > 0)
				{
					return i;
				}
			}
			return 0;
		}

		protected override int GetNumberOfFreeSpinsAwarded()
		{
			return this.mathModel.GetNumberOfInitialFreeSpins(this.GetTotalNumberOfBonusSymbols(this.GetAppropriateReelSet()));
		}

		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			return this.mathModel.GetNumberOfRetriggerFreeSpins(this.GetTotalNumberOfBonusSymbols(this.GetAppropriateReelSet()));
		}

		protected override void PlayBonusLanding(int iSetID, int iReelID, HydraSymbol pSymbol)
		{
			int iIndex = (this.iNumberOfBonusSymbolsLanded < this.assetMap_WS.pSample_BONUS_TRIGGER.Length) ? this.iNumberOfBonusSymbolsLanded : (this.assetMap_WS.pSample_BONUS_TRIGGER.Length - 1);
			this.assetMap_WS.pSample_BONUS_TRIGGER[iIndex].Play();
		}

		/// <summary>The intro loops take turns from one trigger to the next.</summary>
		protected override void PlayBonusIntroLoopSample()
		{
			this.iIntroLoop = (this.iIntroLoop + 1) % this.assetMap_WS.pSample_WILD_SHOOTOUT_INTRO_LOOP.Length;
			this.assetMap_WS.pSample_WILD_SHOOTOUT_INTRO_LOOP[this.iIntroLoop].Loop();
		}

		protected override void StopBonusIntroLoopSample()
		{
			this.assetMap_WS.pSample_WILD_SHOOTOUT_INTRO_LOOP[this.iIntroLoop].Stop();
		}

		protected override void PlayBonusTallySample()
		{
			this.assetMap_WS.pSample_BONUS_TALLY.Play();
		}

		protected override PhantomSample[] GetStoryboardSampleArray()
		{
			return this.assetMap_WS.pSample_NORVATIX;
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			for (int i = 0; i < NUM_REELS; i++)
			{
				this.bFullReelWild[i] = false;
				this.iNudgeStops[i] = -1;
				if (this.pSprites_SheriffFrame[i] != null)
				{
					this.pSprites_SheriffFrame[i].ClearActionsQueue();
					this.pSprites_SheriffFrame[i].SetFadeLevel(0f);
					this.pSprites_SheriffWild[i].ClearActionsQueue();
					this.pSprites_SheriffWild[i].SetFadeLevel(0f);
					this.pSprites_SheriffWildText[i].ClearActionsQueue();
					this.pSprites_SheriffWildText[i].SetFadeLevel(0f);
				}
			}
		}

		//======================================================
		// Bonus rounds
		/// <summary>Before the family's rounds: the nudges and the full reel wilds.</summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			int iSetID = this.GetAppropriateReelSet();
			bool bNudge = false, bWild = false;
			for (int iReel = 0; iReel < NUM_REELS; iReel++)
			{
				this.iNudgeStops[iReel] = this.GetNudgeStop(iSetID, iReel);
				this.bFullReelWild[iReel] = this.iNudgeStops[iReel] >= 0 || this.GetNumberOfRowsWithoutSheriff(iSetID, iReel) == 0;
				bNudge |= this.iNudgeStops[iReel] >= 0;
				bWild |= this.bFullReelWild[iReel];
			}
			if (bNudge)
			{
				this.AddBonusToQueue(this.CreateReelBoostBonusInformation(WildShootoutSlotEnumsHD.BONUS_NUDGE, BonusRoundTasks.BONUS, false, false), theQueue);
			}
			if (bWild)
			{
				this.AddBonusToQueue(this.CreateReelBoostBonusInformation(WildShootoutSlotEnumsHD.BONUS_FULL_REEL_WILDS, BonusRoundTasks.BONUS, false, false), theQueue);
			}
			base.AddPrePayBonusRoundsToQueue(theQueue);
		}

		public override void InitBonus()
		{
			base.InitBonus();
			switch (this.GetCurrentBonusID())
			{
			case WildShootoutSlotEnumsHD.BONUS_NUDGE:			this.InitNudgeBonus(); break;
			case WildShootoutSlotEnumsHD.BONUS_FULL_REEL_WILDS:	this.InitFullReelWildsBonus(); break;
			default: break;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			this.pSprite_FeatureTimer.Update();
			int iBonusID = this.GetCurrentBonusID();
			if ((iBonusID == WildShootoutSlotEnumsHD.BONUS_NUDGE || iBonusID == WildShootoutSlotEnumsHD.BONUS_FULL_REEL_WILDS) && this.pSprite_FeatureTimer.ActionsComplete())
			{
				this.CheckPayoutStatus();
			}
		}

		/// <summary>The reels one stop short of the sheriff move onto him.</summary>
		protected void InitNudgeBonus()
		{
			int iSetID = this.GetAppropriateReelSet();
			for (int iReel = 0; iReel < NUM_REELS; iReel++)
			{
				if (this.iNudgeStops[iReel] >= 0)
				{
					this.pListReelSets[iSetID].GetReel(iReel).SetReelPosition(this.iNudgeStops[iReel]);
				}
			}
			this.assetMap_ReelBoost.pSample_SymbolTransition.Play();
			this.StartFeatureTimer(500f);
		}

		/// <summary>Every reel showing only the sheriff turns into his wild forms, framed, before the pays.</summary>
		protected void InitFullReelWildsBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iSetID = this.GetAppropriateReelSet();
			HydraReelSet pReelSet = this.pListReelSets[iSetID];
			for (int iReel = 0; iReel < NUM_REELS; iReel++)
			{
				if (!this.bFullReelWild[iReel])
				{
					continue;
				}
				for (int iRow = 1; iRow <= pReelSet.GetNumberOfVisibleRowsForReel(iReel); iRow++)
				{
					int iSymbol = pReelSet.GetSymbolImageIndex(iReel, iRow);
					int iWild = (iSymbol == WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_TOP) ? WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_TOP_WILD : (iSymbol == WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_BOT) ? WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_BOT_WILD : WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_WILD;
					this.SetSymbolType(iSetID, iReel, iRow, iWild);
				}
				PhantomPoint pMid = this.GetReelRect(iSetID, iReel).Center();
				this.pSprites_SheriffFrame[iReel].SetMidPosition(pMid);
				this.pSprites_SheriffWild[iReel].SetMidPosition(pMid);
				this.pSprites_SheriffWildText[iReel].SetMidPosition(pMid);
				this.pSprites_SheriffFrame[iReel].QueueFade(fTime, 0f, 1f, 250f);
				this.pSprites_SheriffWild[iReel].QueueFade(fTime, 0f, 1f, 250f);
				this.pSprites_SheriffWild[iReel].QueueStartAnimation(fTime);
				this.pSprites_SheriffWildText[iReel].QueueFade(fTime, 0f, 1f, 250f);
				this.pSprites_SheriffWildText[iReel].QueueStartAnimation(fTime);
			}
			this.assetMap_WS.pSample_WILD_GUNSHOT.Play();
			(this.m_bDoingFreeSpins ? this.assetMap_WS.pSample_EXP_WILD_FREESPIN : this.assetMap_WS.pSample_EXP_WILD_BASE_GAME).Play();
			this.StartFeatureTimer(1750f);
		}

		protected void StartFeatureTimer(float fDuration)
		{
			this.pSprite_FeatureTimer.ClearActionsQueue();
			this.pSprite_FeatureTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), this.bInstaSpinsEnabled ? 10f : fDuration);
		}

		//======================================================
		// Updating and drawing
		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			for (int i = 0; i < 2; i++)
			{
				this.pSprites_Background[i].Update();
			}
			for (int i = 0; i < NUM_REELS; i++)
			{
				this.pSprites_SheriffFrame[i].Update();
				this.pSprites_SheriffWild[i].Update();
				this.pSprites_SheriffWildText[i].Update();
			}
		}

		public override void RenderReelPlateLayer()
		{
			for (int i = 0; i < 2; i++)
			{
				this.pSprites_Background[i].Draw();
			}
			base.RenderReelPlateLayer();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			for (int i = 0; i < NUM_REELS; i++)
			{
				this.pSprites_SheriffFrame[i].Draw();
				this.pSprites_SheriffWild[i].Draw();
				this.pSprites_SheriffWildText[i].Draw();
			}
		}
	}
}
