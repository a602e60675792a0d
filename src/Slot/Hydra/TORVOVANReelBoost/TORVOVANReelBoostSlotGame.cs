using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost
{
	/// <summary>
	/// Base of the six-reel reel boost games. The base set's reels grow by a row from left to right
	/// (two to seven rows) and the free spin set is the same mirrored; each reel that lands stops
	/// the next. The game queues its own free spin rounds by id: the trigger (95) walks into the
	/// free spins and waits for a touch, a retrigger (97) shows the spins added, and the end (96)
	/// shows the tally before the base reels come back. The coordinate lists (reel set, celebration
	/// and paychart places) are filled by the games.
	/// </summary>
	public abstract class TORVOVANReelBoostSlotGame : HydraSixReelBoostSlotGame
	{
		/// <summary>The places of the reel set list: the reel plate, then the base set's reels and the free set's.</summary>
		public const int COORDS_RB_REELPLATE = 0;
		public const int COORDS_RB_MAIN_REEL_1 = 2;
		public const int COORDS_RB_FREE_REEL_1 = 33;
		public const int COORDS_RB_BASE_COUNT = 68;
		public const int COORDS_RB_CELEBRATION_COUNT = 10;

		protected enum SubGameState
		{
			NONE,
			TRANS_IN_WALK,
			TRANS_IN_DONE,
			TRANS_OUT_TALLY,
			RETRIGGER_SHOW,
		}

		protected TORVOVANReelBoostAssetMap assetMap_RB;
		protected PhantomRect[] pList_RBBaseCoords;
		protected PhantomRect[] pList_RBCelebrationCoords;
		protected PhantomRect[] pList_RBPaychartCoords;

		protected PhantomTexture pTexture_FSReelPlate;
		/// <summary>Holds the frame's queued sounds; it is updated in the game and in the bonus rounds.</summary>
		protected PhantomSprite pSprite_ReelFrame = new PhantomSprite();
		/// <summary>Times the bonus rounds: a round moves on when its queued dummy action is complete.</summary>
		protected PhantomSprite pSprite_TransitionDummy = new PhantomSprite();
		protected PhantomSprite pSprite_FSAwarded = new PhantomSprite();
		protected PhantomSprite pSprite_FSAwardedText = new PhantomSprite();
		protected PhantomSprite pSprite_TouchToStart = new PhantomSprite();
		protected PhantomSprite pSprite_MoreSpinsAwarded = new PhantomSprite();
		protected PhantomSprite pSprite_RetriggerText = new PhantomSprite();
		protected PhantomSprite pSprite_TallyFrame = new PhantomSprite();
		protected PhantomSprite pSprite_TallyText = new PhantomSprite();
		/// <summary>One anticipation glow a reel.</summary>
		protected PhantomSprite[] pSprites_ReelGlow = new PhantomSprite[NUM_REELS];

		protected SubGameState m_eSubGameState = SubGameState.NONE;
		/// <summary>Set by the games when this free spin retriggered, so the end of the free spins waits.</summary>
		protected bool bFSRetriggered;
		/// <summary>The payline shapes each reel set was made with.</summary>
		protected int[][][] pPaylinesBySet = new int[2][][];

		protected TORVOVANReelBoostSlotGame() : base()
		{
		}

		//======================================================
		// Assets and coordinates
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			this.assetMap_RB = new TORVOVANReelBoostAssetMap(this.atlas);
			this.assetMapManager.Add(this.assetMap_RB);
		}

		/// <summary>The lists the games fill; every place starts empty.</summary>
		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			this.pList_RBBaseCoords = new PhantomRect[COORDS_RB_BASE_COUNT];
			this.pList_RBCelebrationCoords = new PhantomRect[COORDS_RB_CELEBRATION_COUNT];
			this.pList_RBPaychartCoords = new PhantomRect[TORVOVANReelBoostSlotPayChartEnums.POSITION_COUNT];
		}

		/// <summary>The reel plates sit on the reel set's background place.</summary>
		protected override void InitCoords()
		{
			base.InitCoords();
			this.pList_HydraBaseCoords[COORDS_HYDRA_REELPLATE] = this.pList_RBBaseCoords[COORDS_RB_REELPLATE];
		}

		public override void InitPaycharts()
		{
			this.m_pPaychartObject = this.GetNewHydraPaychart();
			this.m_pPaychartObject.SetPayglassDrawRect(this.pList_RBPaychartCoords[TORVOVANReelBoostSlotPayChartEnums.POSITION_BACKGROUND]);
			this.m_pPaychartObject.ActivateNavigationButton(0, this.assetMap_RB.pTexture_PaychartNavigationButtons_Previous, this.pList_RBPaychartCoords[TORVOVANReelBoostSlotPayChartEnums.POSITION_PREV_BUTTON], this.pList_RBPaychartCoords[TORVOVANReelBoostSlotPayChartEnums.POSITION_PREV_PAGE].Center(), this.assetMap_HydraBase.pSample_helpPrevious);
			this.m_pPaychartObject.ActivateNavigationButton(1, this.assetMap_RB.pTexture_PaychartNavigationButtons_ReturnToGame, this.pList_RBPaychartCoords[TORVOVANReelBoostSlotPayChartEnums.POSITION_RETURN_BUTTON], this.pList_RBPaychartCoords[TORVOVANReelBoostSlotPayChartEnums.POSITION_RETURN_TO_GAME].Center(), this.assetMap_HydraBase.pSample_helpReturnToGame);
			this.m_pPaychartObject.ActivateNavigationButton(2, this.assetMap_RB.pTexture_PaychartNavigationButtons_Next, this.pList_RBPaychartCoords[TORVOVANReelBoostSlotPayChartEnums.POSITION_NEXT_BUTTON], this.pList_RBPaychartCoords[TORVOVANReelBoostSlotPayChartEnums.POSITION_NEXT_PAGE].Center(), this.assetMap_HydraBase.pSample_helpNext);
			this.m_pPaychartObject.SetPaychartOpenSound(this.assetMap_HydraBase.pSample_help);
		}

		/// <summary>The free spin reel plate the game gives fades in over the base one.</summary>
		public override void InitPhantomSprites()
		{
			this.freeSpinReelPlateDrawable = this.pTexture_FSReelPlate;
			base.InitPhantomSprites();

			PhantomPoint pCenter = this.pList_RBBaseCoords[COORDS_RB_REELPLATE].Center();
			this.pSprite_FSAwarded = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_RB.pTexture_FSAwarded), pCenter);
			this.pSprite_FSAwardedText = this.CreateHiddenSprite(new PhantomSprite(string.Empty, this.assetMap_RB.pFont_YellowFontImpact90), pCenter);
			this.pSprite_TouchToStart = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_RB.pTilemap_FSButton), new PhantomPoint(pCenter.x, pCenter.y + 0.2f));
			this.pSprite_MoreSpinsAwarded = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_RB.pTexture_MoreSpinsAwarded), pCenter);
			this.pSprite_RetriggerText = this.CreateHiddenSprite(new PhantomSprite(string.Empty, this.assetMap_RB.pFont_YellowFontImpact85), pCenter);
			this.pSprite_TallyFrame = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_RB.pTexture_TallyFrame), pCenter);
			this.pSprite_TallyText = this.CreateHiddenSprite(new PhantomSprite(string.Empty, this.assetMap_RB.pFont_GoldFontImpact125), pCenter);

			PhantomTileMap[] pGlows = new PhantomTileMap[] { this.assetMap_RB.pTilemap_GlowFrames_01, this.assetMap_RB.pTilemap_GlowFrames_02, this.assetMap_RB.pTilemap_GlowFrames_03, this.assetMap_RB.pTilemap_GlowFrames_04, this.assetMap_RB.pTilemap_GlowFrames_05, this.assetMap_RB.pTilemap_GlowFrames_06 };
			for (int i = 0; i < NUM_REELS; i++)
			{
				this.pSprites_ReelGlow[i] = this.CreateHiddenSprite(new PhantomSprite(pGlows[i]), this.GetReelRect(REEL_SET_MAIN, i).Center());
			}
		}

		public override void InitCelebrations()
		{
			TORVOVANReelBoostSlotCelebrations cels = new TORVOVANReelBoostSlotCelebrations(this.m_bShowAsCash);
			cels.AddMainParticleSystem(this.assetMap_RB.pParticleCoins, HydraSlotCelebrations.WIN_LEVEL2);
			cels.AddMainParticleSystem(this.assetMap_RB.pParticleGems, HydraSlotCelebrations.WIN_LEVEL2 + 1);
			cels.AddMainParticleSystem(this.assetMap_RB.pParticleStars, HydraSlotCelebrations.WIN_LEVEL2 + 2);
			this.pSlotCelebrationManager = cels;
		}

		//======================================================
		// Reel sets
		/// <summary>The reels are made by the games once their symbols are made (InitReelSet).</summary>
		protected override void InitReelSets()
		{
		}

		protected override PhantomRect GetReelRect(int iSetID, int iReelID)
		{
			return this.pList_RBBaseCoords[((iSetID == REEL_SET_FREE) ? COORDS_RB_FREE_REEL_1 : COORDS_RB_MAIN_REEL_1) + iReelID];
		}

		protected override HydraReelSet CreateReelSet()
		{
			return new TORVOVANReelBoostReelSet();
		}

		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			this.pPaylinesBySet[reelSetID] = paylines;
		}

		public override void CalibrateFreeSpins()
		{
			this.SetActiveReelSet(REEL_SET_FREE);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			this.pListReelSets[REEL_SET_FREE].EndPaylineCycle(true);
			this.SetActiveReelSet(REEL_SET_MAIN);
		}

		//======================================================
		// Reels landing
		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			base.HandleReelLandedEvent(reelSetID, reelID);
			this.pSprites_ReelGlow[reelID].ClearActionsQueue();
			this.pSprites_ReelGlow[reelID].SetFadeLevel(0.0f);
			if (reelSetID == REEL_SET_FREE)
			{
				this.HandleReelLandedEventForFreeSet(reelSetID, reelID);
			}
			else
			{
				this.HandleReelLandedEventForMainSet(reelSetID, reelID);
			}
		}

		/// <summary>Each reel that lands stops the next one.</summary>
		public virtual void HandleReelLandedEventForMainSet(int iSetID, int iReelID)
		{
			this.StopNextReel(iSetID, iReelID);
		}

		public virtual void HandleReelLandedEventForFreeSet(int iSetID, int iReelID)
		{
			this.StopNextReel(iSetID, iReelID);
		}

		public virtual void DoReelAnticipationOnMainReelSet(int iReelID)
		{
			this.DoReelAnticipation(REEL_SET_MAIN, iReelID);
		}

		public virtual void DoReelAnticipationOnFreeReelSet(int iReelID)
		{
			this.DoReelAnticipation(REEL_SET_FREE, iReelID);
		}

		/// <summary>The reel still spinning glows; the anticipation sound plays once a spin.</summary>
		protected virtual void DoReelAnticipation(int iSetID, int iReelID)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			this.pSprites_ReelGlow[iReelID].SetMidPosition(this.GetReelRect(iSetID, iReelID).Center());
			this.pSprites_ReelGlow[iReelID].ClearActionsQueue();
			this.pSprites_ReelGlow[iReelID].QueueFade(fTime, 0.0f, 1.0f, 100.0f);
			this.pSprites_ReelGlow[iReelID].QueueTileMapAnimation(fTime, 0, 20, 16.0f);
			if (!this.bAnticipationSoundPlayed)
			{
				this.bAnticipationSoundPlayed = true;
				this.assetMap_RB.pSample_ANTICIPATION.Play();
			}
		}

		/// <summary>
		/// True while some payline of the set holds, on every reel up to iReelID, a symbol paying as
		/// much as iSymbolType or more (an index up to iSymbolType, the wild first).
		/// </summary>
		public virtual bool HasPaysOfSymbolOrHigherStillGoing(int iSetID, int iReelID, int iSymbolType)
		{
			int[][] pLines = this.pPaylinesBySet[iSetID];
			HydraReelSet pReelSet = this.pListReelSets[iSetID];
			for (int iLine = 0; iLine < pLines.Length; iLine++)
			{
				bool bGoing = true;
				for (int iReel = 0; iReel <= iReelID && bGoing; iReel++)
				{
					HydraSymbol pSymbol = pReelSet.GetHydraSymbolImage(iReel, pLines[iLine][iReel]);
					bGoing = (pSymbol != null && pSymbol.GetIndex() <= iSymbolType);
				}
				if (bGoing)
				{
					return true;
				}
			}
			return false;
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			this.bFSRetriggered = false;
			this.bAnticipationSoundPlayed = false;
		}

		//======================================================
		// Bonus rounds
		public virtual PhantomColor GetPayDetailsColor(int matchingSymbolCount)
		{
			return new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
		}

		/// <summary>The free spins the landed bonus symbols award; the games count them.</summary>
		public virtual int GetNumberOfFreeSpinsWon()
		{
			return 0;
		}

		protected virtual bool GetIsBonusTriggered()
		{
			return false;
		}

		public override void InitBonus()
		{
			base.InitBonus();
			switch (this.GetCurrentBonusID())
			{
			case BONUS_TRANS_IN:	this.InitTransInBonus(); break;
			case BONUS_TRANS_OUT:	this.InitTransOutBonus(); break;
			case BONUS_RETRIGGER:	this.InitRetriggerBonus(); break;
			default: break;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			this.UpdateBonusSprites();
			switch (this.GetCurrentBonusID())
			{
			case BONUS_TRANS_IN:	this.UpdateTransInBonus(); break;
			case BONUS_TRANS_OUT:	this.UpdateTransOutBonus(); break;
			case BONUS_RETRIGGER:	this.UpdateRetriggerBonus(); break;
			default: break;
			}
		}

		protected virtual float GetTransInWalkDuration()
		{
			return this.bInstaSpinsEnabled ? 10.0f : 2000.0f;
		}

		/// <summary>
		/// The free spins awarded show over the reels; once the walk in is over the player touches
		/// to start them.
		/// </summary>
		public virtual void InitTransInBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			float fWalk = this.GetTransInWalkDuration();
			this.m_eSubGameState = SubGameState.TRANS_IN_WALK;
			this.assetMap_RB.pSample_SymbolTransition.Play();
			this.pSprite_FSAwardedText.SetText(this.GetNumberOfFreeSpinsWon().ToString());
			this.pSprite_FSAwarded.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			this.pSprite_FSAwardedText.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			this.pSprite_TouchToStart.QueueFade(fTime + fWalk, 0.0f, 1.0f, 250.0f);
			this.pSprite_TouchToStart.QueueTileMapAnimation(fTime + fWalk, 0, 3, 8.0f);
			this.pSprite_TransitionDummy.ClearActionsQueue();
			this.pSprite_TransitionDummy.QueueDummyAction(fTime, fWalk);
		}

		public virtual void UpdateTransInBonus()
		{
			if (this.m_eSubGameState == SubGameState.TRANS_IN_WALK && this.pSprite_TransitionDummy.ActionsComplete() && (this.bInstaSpinsEnabled || PhantomUtil.IsMouseButtonUp()))
			{
				this.m_eSubGameState = SubGameState.TRANS_IN_DONE;
				this.HideBonusSprites();
				this.assetMap_RB.pSample_StartButton.Play();
				this.pSlotCelebrationManager.StartFreeSpinMusic();
				this.CheckPayoutStatus();
			}
		}

		/// <summary>The free spins' win shows on the tally before the base reels come back.</summary>
		public virtual void InitTransOutBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			this.m_eSubGameState = SubGameState.TRANS_OUT_TALLY;
			this.pSprite_TallyText.SetText(PhantomSlotUtil.GetCreditsString(this.m_i64FreeSpinWinAmount, SlotMachineDenominations.PENNY, this.m_bShowAsCash, false, !this.m_bShowAsCash, this.m_iBetPerLine));
			this.pSprite_TallyFrame.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			this.pSprite_TallyText.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			this.pSprite_TransitionDummy.ClearActionsQueue();
			this.pSprite_TransitionDummy.QueueDummyAction(fTime, this.bInstaSpinsEnabled ? 10.0f : 3000.0f);
		}

		public virtual void UpdateTransOutBonus()
		{
			if (this.m_eSubGameState == SubGameState.TRANS_OUT_TALLY && this.pSprite_TransitionDummy.ActionsComplete())
			{
				this.m_eSubGameState = SubGameState.NONE;
				this.HideBonusSprites();
				this.CheckPayoutStatus();
			}
		}

		/// <summary>The spins added (the game adds them and sets the text) show for a while.</summary>
		public virtual void InitRetriggerBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			this.m_eSubGameState = SubGameState.RETRIGGER_SHOW;
			this.pSprite_MoreSpinsAwarded.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			this.pSprite_RetriggerText.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			this.pSprite_TransitionDummy.ClearActionsQueue();
			this.pSprite_TransitionDummy.QueueDummyAction(fTime, this.bInstaSpinsEnabled ? 10.0f : 2000.0f);
		}

		public virtual void UpdateRetriggerBonus()
		{
			if (this.m_eSubGameState == SubGameState.RETRIGGER_SHOW && this.pSprite_TransitionDummy.ActionsComplete())
			{
				this.m_eSubGameState = SubGameState.NONE;
				this.HideBonusSprites();
				this.CheckPayoutStatus();
			}
		}

		protected virtual void HideBonusSprites()
		{
			PhantomSprite[] pSprites = new PhantomSprite[] { this.pSprite_FSAwarded, this.pSprite_FSAwardedText, this.pSprite_TouchToStart, this.pSprite_MoreSpinsAwarded, this.pSprite_RetriggerText, this.pSprite_TallyFrame, this.pSprite_TallyText };
			for (int i = 0; i < pSprites.Length; i++)
			{
				pSprites[i].ClearActionsQueue();
				pSprites[i].SetFadeLevel(0.0f);
			}
		}

		protected virtual void UpdateBonusSprites()
		{
			this.pSprite_ReelFrame.Update();
			this.pSprite_TransitionDummy.Update();
			this.pSprite_FSAwarded.Update();
			this.pSprite_FSAwardedText.Update();
			this.pSprite_TouchToStart.Update();
			this.pSprite_MoreSpinsAwarded.Update();
			this.pSprite_RetriggerText.Update();
			this.pSprite_TallyFrame.Update();
			this.pSprite_TallyText.Update();
		}

		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			this.pSprite_FSAwarded.Draw();
			this.pSprite_FSAwardedText.Draw();
			this.pSprite_TouchToStart.Draw();
			this.pSprite_MoreSpinsAwarded.Draw();
			this.pSprite_RetriggerText.Draw();
			this.pSprite_TallyFrame.Draw();
			this.pSprite_TallyText.Draw();
		}

		//======================================================
		// Updating and drawing
		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			this.pSprite_ReelFrame.Update();
			for (int i = 0; i < NUM_REELS; i++)
			{
				if (this.pSprites_ReelGlow[i] != null)
				{
					this.pSprites_ReelGlow[i].Update();
				}
			}
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			for (int i = 0; i < NUM_REELS; i++)
			{
				this.pSprites_ReelGlow[i].Draw();
			}
		}

		/// <summary>The big win particles stop at once.</summary>
		public virtual void KillAllParticleSystems()
		{
			this.assetMap_RB.pParticleCoins.KillAll();
			this.assetMap_RB.pParticleGems.KillAll();
			this.assetMap_RB.pParticleStars.KillAll();
		}

		public override void OnDestroy()
		{
			if (this.assetMap_RB != null && this.assetMap_RB.pParticleCoins != null)
			{
				this.KillAllParticleSystems();
			}
			base.OnDestroy();
		}
	}
}
