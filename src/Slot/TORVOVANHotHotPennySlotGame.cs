using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Family base of the older hot hot penny games (the five reel games with a hot hot mode that
	/// changes their pays and the weights of their random wild reel). It holds the family's math
	/// model, which the games' controllers set before the game starts, the symbols every game of the
	/// family shares (the wild, seven line symbols and the bonus scatter), the hot hot mode, the
	/// free spins with their random wild reel, the hot hot pick'em bonus and the paychart buttons.
	/// The games load their own art and sounds into the fields named mhhp_ here.
	/// </summary>
	public abstract class TORVOVANHotHotPennySlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// Set by the mobile controllers; the games lay out their mobile screens when it is on.
		/// </summary>
		public static bool CONFIG_mobile = false;

		/// <summary>
		/// Math model of a hot hot penny game: its reel strips, its pays (which depend on whether the
		/// hot hot mode is on) and the reel that the random wild reel feature turns wild.
		/// </summary>
		public abstract class TorvovanHotHotPennyMathAbstractClass : PhantomMathModel
		{
			/// <summary>
			/// Gives each reel its strip and puts the reels at random stops.
			/// </summary>
			public abstract void InitReelProbs(SlotReel[] slotReels);

			/// <summary>
			/// Fills slotGameSymbolPays (symbol by count) with the pays of the mode.
			/// </summary>
			public abstract void InitSymbolPays(int[,] slotGameSymbolPays, bool hotHotModeActive);

			/// <summary>
			/// Draws the reel that turns wild, with the weights of the mode.
			/// </summary>
			public abstract int GetRandomWildReel(bool hotHotModeActive);
		}

		/// <summary>
		/// The game's math model; its controller sets it before the game starts.
		/// </summary>
		public TorvovanHotHotPennyMathAbstractClass mathModel;

		/// <summary>
		/// The games lay out their art for a 1280 by 720 screen.
		/// </summary>
		protected const int SCREEN_WIDTH = 1280;
		protected const int SCREEN_HEIGHT = 720;
		protected const int NUM_REELS = 5;

		/// <summary>
		/// How long the info banners take to change; the free spin counters fade in after it.
		/// </summary>
		protected const float HHP_BANNER_TRANS_TIME = 500.0f;

		/// <summary>
		/// Version of the games' bundles and of the family's own bundle.
		/// </summary>
		public static int TORVOVANHotHotPennySlotGameBundleVersion = 1;

		/// <summary>
		/// The family's symbols: the wild, the line symbols 1 to 7 and the bonus scatter 8 (the math
		/// model's ids 0, 8 to 14 and 42).
		/// </summary>
		protected const int HHP_SYMBOL_WILD = 0;
		protected const int HHP_SYMBOL_BONUS = 8;
		protected const int HHP_SYMBOL_COUNT = 9;

		/// <summary>
		/// The pick'em bonus that two or more scatters start in hot hot mode, and the free spins.
		/// </summary>
		protected const int HHP_BONUS_PICKEM = 101;
		protected const int HHP_BONUS_FREE_SPINS = 102;

		#region Hot hot penny variables
		protected bool mhhp_hotHotModeActive = false;
		/// <summary>
		/// Set while the free spins that the pick'em bonus won are played.
		/// </summary>
		protected bool mhhp_DoingHotHotRespin = false;
		/// <summary>
		/// Blocks a second toggle while the mode's switch is shown.
		/// </summary>
		protected PhantomSimpleTimer mhhp_toggleTimer = new PhantomSimpleTimer();
		protected int mhhp_baseNumberOfFreeSpins = 8;
		/// <summary>
		/// When set, one random reel turns wild on every free spin.
		/// </summary>
		protected bool mhhp_featureWildReelInFs = false;
		protected int mhhp_wildReelNum = 0;
		protected bool mhhp_wildReelSetThisSpin = false;
		protected int mhhp_TextureSymbolsArrayCount = 0;
		/// <summary>
		/// Free spins that the picks have won so far in the pick'em bonus.
		/// </summary>
		protected int mhhp_pickedFreeSpins = 0;
		protected bool mhhp_pickemFinished = false;
		protected PhantomSimpleTimer mhhp_clearOffsetTimer = new PhantomSimpleTimer();
		protected PhantomSimpleTimer mhhp_pickemEndTimer = new PhantomSimpleTimer();
		protected HhpPickemBonusGrid mhhp_pickemBonusGrid;
		#endregion

		#region Hot hot penny art and sounds
		protected PhantomTileMap mhhp_symbolsTileMap;
		protected PhantomTileMap mhhp_wildReelTileMap;
		protected PhantomTileMap mhhp_infoBannersTileMap;
		protected PhantomTileMap mhhp_pickAssetsTileMap;
		protected PhantomTileMap mhhp_pickSpinsTileMap;
		protected PhantomTileMap mhhp_pickPennyTileMap;
		protected PhantomTileMap mhhp_tallyAppearsNoPennyTileMap;
		protected PhantomTileMap mhhp_tallyFireMiddleTileMap;
		protected PhantomTileMap mhhp_tallyToPicksExplosionTileMap;
		protected AnimatingTileMap mhhp_wildReelAnimatingTileMap;
		protected AnimatingTileMap mhhp_pickSpinsAnimatingTileMap;
		protected AnimatingTileMap mhhp_pickPennyAnimatingTileMap;
		protected AnimatingTileMap mhhp_tallyAppearsNoPennyAnimatingTileMap;
		protected AnimatingTileMap mhhp_tallyFireMiddleAnimatingTileMap;
		protected AnimatingTileMap mhhp_tallyToPicksExplosionAnimatingTileMap;

		protected Texture2D mhhp_fsRemainingFontTexture2D;
		protected PhantomFont mhhp_fsRemainingFont;
		protected PhantomTexture mhhp_fsNumberGlowTexture;
		protected PhantomTexture mhhp_fsRemainingLabelTexture;
		protected PhantomTexture mhhp_gameLabelTexture;
		protected PhantomTexture mhhp_tallyBonusWonTexture;

		protected PhantomSprite mhhp_fsNumberGlowSprite;
		protected PhantomSprite mhhp_fsRemainingLabelSprite;
		protected PhantomSprite mhhp_fsRemainingSpinsValueSprite;
		protected PhantomSprite mhhp_tallyAppearsNoPennyAnimSprite;
		protected PhantomSprite mhhp_tallyBonusWonSprite;
		protected PhantomSprite mhhp_tallyBonusWonFontSprite;
		protected PhantomSprite mhhp_tallyFireMiddleSprite;
		protected PhantomSprite mhhp_tallyToPicksExplosionAnimSprite;
		protected PhantomSprite[] mhhp_wildReelSprite = new PhantomSprite[NUM_REELS];

		protected PhantomSample mhhp_freeSpinMusic;
		protected PhantomSample mhhp_gameWelcomeSample;
		protected PhantomSample mhhp_retriggerSample;
		protected PhantomSample mhhp_toggleSample;
		/// <summary>
		/// One sound for each bonus symbol landed in a spin, the first to the fifth.
		/// </summary>
		protected PhantomSample[] mhhp_bonusLandSamples = new PhantomSample[NUM_REELS];
		private int mhhp_bonusSymbolsLandedThisSpin = 0;
		#endregion

		#region Paychart buttons
		protected PhantomButton prevButton;
		protected PhantomButton exitButton;
		protected PhantomButton nextButton;
		protected PhantomTexture[] prevButtonTextures = new PhantomTexture[4];
		protected PhantomTexture[] exitButtonTextures = new PhantomTexture[4];
		protected PhantomTexture[] nextButtonTextures = new PhantomTexture[4];
		#endregion

		private PhantomJSONData mhhp_familyJsonData;

		/// <summary>
		/// The paylines and the pays come before the reels and their strips; the saved reels are
		/// copied from the new ones last.
		/// </summary>
		public override void Init()
		{
			base.Init();
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			SetSavedReels();
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			mhhp_hotHotModeActive = false;
			mhhp_DoingHotHotRespin = false;
			mhhp_wildReelSetThisSpin = false;
			// Every line is bet, at the default bet per line.
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
		}

		/// <summary>
		/// The sound objects that the games load are made here, after the games have set their
		/// counts in InitPreAssetVariables and before their loaders run; the family's own bundle is
		/// queued after the games' loaders.
		/// </summary>
		public override void AddInitAssetBundlesMethods()
		{
			mhhp_freeSpinMusic = new PhantomSample();
			mhhp_gameWelcomeSample = new PhantomSample();
			for (int i = 0; i < mhhp_bonusLandSamples.Length; i++)
			{
				mhhp_bonusLandSamples[i] = new PhantomSample();
			}
			m_pNorvaTixSamples = new PhantomSample[m_iNumberOfNorvaTixSamples];
			for (int i = 0; i < m_iNumberOfNorvaTixSamples; i++)
			{
				m_pNorvaTixSamples[i] = new PhantomSample();
			}
			base.AddInitAssetBundlesMethods();
			InitCoroutineQueue.Add(InitFamilyAssetBundle());
		}

		/// <summary>
		/// The family's own art: the pick'em tiles and their reveals, the free spin tally's
		/// animations and the mode's sounds.
		/// </summary>
		private IEnumerator InitFamilyAssetBundle()
		{
			PhantomAssetBundle familyBundle = new PhantomAssetBundle();
			familyBundle.Init("TORVOVANHotHotPennySlotGame.unity3d", TORVOVANHotHotPennySlotGameBundleVersion);
			while (!familyBundle.ReadyForLoad())
			{
				yield return null;
			}
			string[] jsonFilenameArray = { "HotHotPennyAssets" };
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
			for (int i = 0; i < jsonFilenameArray.Length; i++)
			{
				textureArray[i] = familyBundle.Load<Texture2D>(jsonFilenameArray[i], string.Empty);
				yield return null;
			}
			mhhp_familyJsonData = new PhantomJSONData();
			mhhp_familyJsonData.Load(familyBundle, jsonFilenameArray, string.Empty, textureArray);
			mhhp_retriggerSample = new PhantomSample();
			mhhp_retriggerSample.LoadSound(familyBundle, "HHP_Retrigger");
			mhhp_toggleSample = new PhantomSample();
			mhhp_toggleSample.LoadSound(familyBundle, "HHP_Toggle");
			familyBundle.Unload();
			InitCoroutineQueue.EndInitCoroutine();
		}

		/// <summary>
		/// Math ids 0, 8 to 14 and 42 are the wild, the seven line symbols and the bonus scatter.
		/// </summary>
		public override void InitMathModel()
		{
			int[] symbolToImageIndex = new int[248];
			symbolToImageIndex[0] = HHP_SYMBOL_WILD;
			for (int i = 8; i <= 14; i++)
			{
				symbolToImageIndex[i] = i - 7;
			}
			symbolToImageIndex[42] = HHP_SYMBOL_BONUS;
			mathModel.SetSymbolImageIndices(symbolToImageIndex);
			mathModel.InitMathVars();
		}

		/// <summary>
		/// The pays depend on the hot hot mode; ToggleHotHotMode builds them again.
		/// </summary>
		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			mathModel.InitSymbolPays(symbolPays, mhhp_hotHotModeActive);
		}

		public override int GetWildSymbol() { return HHP_SYMBOL_WILD; }
		public override int GetScatterSymbol() { return HHP_SYMBOL_BONUS; }
		public override int GetBonusSymbol() { return HHP_SYMBOL_BONUS; }
		public override int GetFirstSymbol() { return 0; }
		public override int GetLastSymbol() { return HHP_SYMBOL_BONUS; }
		public override int GetSymbolCount() { return HHP_SYMBOL_COUNT; }

		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
			mhhp_pickAssetsTileMap = new PhantomTileMap(mhhp_familyJsonData, "PickTiles_", SCREEN_WIDTH, SCREEN_HEIGHT);
			mhhp_pickSpinsTileMap = new PhantomTileMap(mhhp_familyJsonData, "PickRevealSpins_", SCREEN_WIDTH, SCREEN_HEIGHT);
			mhhp_pickPennyTileMap = new PhantomTileMap(mhhp_familyJsonData, "PickRevealPenny_", SCREEN_WIDTH, SCREEN_HEIGHT);
			mhhp_tallyAppearsNoPennyTileMap = new PhantomTileMap(mhhp_familyJsonData, "TallyAppearsNoPenny_", SCREEN_WIDTH, SCREEN_HEIGHT);
			mhhp_tallyFireMiddleTileMap = new PhantomTileMap(mhhp_familyJsonData, "TallyFireMiddle_", SCREEN_WIDTH, SCREEN_HEIGHT);
			mhhp_tallyToPicksExplosionTileMap = new PhantomTileMap(mhhp_familyJsonData, "TallyToPicksExplosion_", SCREEN_WIDTH, SCREEN_HEIGHT);
		}

		/// <summary>
		/// The animating symbols (one a symbol, filled by the games' setBaseAnimatingSymbols) and
		/// the family's animations.
		/// </summary>
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			animatingSymbolCount = HHP_SYMBOL_COUNT;
			animatingSymbols = new AnimatingTileMap[HHP_SYMBOL_COUNT];
			mhhp_pickSpinsAnimatingTileMap = new AnimatingTileMap(mhhp_pickSpinsTileMap, 0, 7, 16.0f, false);
			mhhp_pickPennyAnimatingTileMap = new AnimatingTileMap(mhhp_pickPennyTileMap, 0, 7, 16.0f, false);
			mhhp_tallyAppearsNoPennyAnimatingTileMap = new AnimatingTileMap(mhhp_tallyAppearsNoPennyTileMap, 0, 7, 16.0f, false);
			mhhp_tallyFireMiddleAnimatingTileMap = new AnimatingTileMap(mhhp_tallyFireMiddleTileMap, 0, 7, 16.0f, true);
			mhhp_tallyToPicksExplosionAnimatingTileMap = new AnimatingTileMap(mhhp_tallyToPicksExplosionTileMap, 0, 7, 16.0f, false);
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			mhhp_tallyBonusWonTexture = new PhantomTexture(mhhp_familyJsonData, "TallyBonusWon", SCREEN_WIDTH, SCREEN_HEIGHT);
		}

		/// <summary>
		/// The free spin counters sit above the reels; the tally's pieces and the wild reels start
		/// hidden.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			mhhp_fsNumberGlowSprite = new PhantomSprite(mhhp_fsNumberGlowTexture);
			mhhp_fsNumberGlowSprite.SetMidPosition(0.5f, 0.0625f);
			mhhp_fsNumberGlowSprite.SetFadeLevel(0.0f);
			mhhp_fsRemainingLabelSprite = new PhantomSprite(mhhp_fsRemainingLabelTexture);
			mhhp_fsRemainingLabelSprite.SetMidPosition(0.42f, 0.0625f);
			mhhp_fsRemainingLabelSprite.SetFadeLevel(0.0f);
			mhhp_fsRemainingSpinsValueSprite = new PhantomSprite(string.Empty, mhhp_fsRemainingFont);
			mhhp_fsRemainingSpinsValueSprite.SetMidPosition(0.5f, 0.0625f);
			mhhp_fsRemainingSpinsValueSprite.SetFadeLevel(0.0f);

			mhhp_tallyAppearsNoPennyAnimSprite = new PhantomSprite(mhhp_tallyAppearsNoPennyAnimatingTileMap);
			mhhp_tallyAppearsNoPennyAnimSprite.SetMidPosition(0.5f, 0.4f);
			mhhp_tallyAppearsNoPennyAnimSprite.SetFadeLevel(0.0f);
			mhhp_tallyBonusWonSprite = new PhantomSprite(mhhp_tallyBonusWonTexture);
			mhhp_tallyBonusWonSprite.SetMidPosition(0.5f, 0.32f);
			mhhp_tallyBonusWonSprite.SetFadeLevel(0.0f);
			mhhp_tallyBonusWonFontSprite = new PhantomSprite(string.Empty, winMeterLargeFont);
			mhhp_tallyBonusWonFontSprite.SetMidPosition(0.5f, 0.43f);
			mhhp_tallyBonusWonFontSprite.SetFadeLevel(0.0f);
			mhhp_tallyFireMiddleSprite = new PhantomSprite(mhhp_tallyFireMiddleAnimatingTileMap);
			mhhp_tallyFireMiddleSprite.SetMidPosition(0.5f, 0.43f);
			mhhp_tallyFireMiddleSprite.SetFadeLevel(0.0f);
			mhhp_tallyToPicksExplosionAnimSprite = new PhantomSprite(mhhp_tallyToPicksExplosionAnimatingTileMap);
			mhhp_tallyToPicksExplosionAnimSprite.SetMidPosition(0.5f, 0.4f);

			// One wild reel sprite over each reel, shown when the reel turns wild.
			for (int reel = 0; reel < NUM_REELS; reel++)
			{
				mhhp_wildReelSprite[reel] = new PhantomSprite(mhhp_wildReelAnimatingTileMap);
				mhhp_wildReelSprite[reel].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType));
				mhhp_wildReelSprite[reel].SetFadeLevel(0.0f);
			}
		}

		/// <summary>
		/// The paychart buttons: previous and next page, and back to the game.
		/// </summary>
		public virtual void HandlePrevButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
		}

		public virtual void HandleNextButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.SHOW_NEXT_PAYCHART);
		}

		public virtual void HandleExitButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.CLOSE_PAYCHARTS);
		}

		/// <summary>
		/// The spin button plays the current bet again.
		/// </summary>
		public virtual void HandleSpinButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.PLAY_REPEAT_BET);
		}

		/// <summary>
		/// The hot hot penny button turns the mode on or off between spins.
		/// </summary>
		public void HandleHotHotPennyButtonEvent(ButtonEvent e)
		{
			bool bBetweenSpins = m_CurrentBonusStack.Size() == 0 && (m_eGameState == GameStates.PLACING_BETS || m_eGameState == GameStates.SHOWING_PAYOUTS);
			if (bBetweenSpins && (!mhhp_toggleTimer.IsStarted() || mhhp_toggleTimer.IsDone()))
			{
				ToggleHotHotMode();
			}
		}

		/// <summary>
		/// Switches the mode; the games build their pays and bonus symbol again for it. The mode
		/// cannot change during free spins.
		/// </summary>
		protected virtual void ToggleHotHotMode()
		{
			if (m_bDoingFreeSpins)
			{
				return;
			}
			mhhp_hotHotModeActive = !mhhp_hotHotModeActive;
			mhhp_toggleTimer.StartTimer(1000.0f);
			if (mhhp_toggleSample != null)
			{
				mhhp_toggleSample.Play();
			}
		}

		/// <summary>
		/// The games set their symbols' animations for the base game and for the hot hot pick'em,
		/// and give the sound of the wild reel.
		/// </summary>
		protected abstract void setBaseAnimatingSymbols();

		protected abstract void SetRespinAnimatingSymbols();

		public abstract void PlayWildReelSound();

		/// <summary>
		/// Queues free spins: numberOfFreeSpins of them, or as many more when they are a retrigger.
		/// </summary>
		protected void AddFreespinBonusToQueue(int numberOfFreeSpins, PhantomArrayList<BonusInformation> theQueue, bool bRetrigger)
		{
			BonusInformation theBonus = new BonusInformation();
			theBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
			theBonus.iUniqueID = HHP_BONUS_FREE_SPINS;
			theBonus.iFreeSpinCount = bRetrigger ? m_iNumberOfFreeSpins + numberOfFreeSpins : numberOfFreeSpins;
			theBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 10.0f : 2000.0f;
			theBonus.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 10.0f : 2000.0f;
			theBonus.m_bUsePayoutTaskQueue = true;
			theBonus.bNeedsToShowPaylineInfo = true;
			theBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			theBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
			theBonus.line.AddWinningSymbol(GetBonusSymbol());
			for (int reel = 0; reel < NUM_REELS; reel++)
			{
				for (int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); row++)
				{
					if (GetSymbolImageIndex(reel, row) == GetBonusSymbol())
					{
						theBonus.line.AddSymbolOfInterest(reel, row);
					}
				}
			}
			AddBonusToQueue(theBonus, theQueue);
		}

		/// <summary>
		/// The reels, their symbols and the case, as the bonus screens draw them behind their own art.
		/// </summary>
		public void RenderReelStuff()
		{
			RenderReelPlateLayer();
			RenderGameLogoAndInfoBanners();
			RenderPreSymbolLayer();
			RenderSymbolsLayer();
			RenderSavedSymbolsLayer();
			RenderSymbolOverlayLayer();
		}

		#region Free spins and the wild reel
		public override void SetReelToSpin(int iReel)
		{
			base.SetReelToSpin(iReel);
			if (iReel == 0)
			{
				// A new spin: the last spin's wild reel and bonus sounds are done, and outside free
				// spins the hot hot free spins are over.
				mhhp_wildReelSetThisSpin = false;
				if (!m_bDoingFreeSpins)
				{
					mhhp_DoingHotHotRespin = false;
				}
				mhhp_bonusSymbolsLandedThisSpin = 0;
				for (int reel = 0; reel < NUM_REELS; reel++)
				{
					mhhp_wildReelSprite[reel].SetFadeLevel(0.0f);
				}
			}
		}

		/// <summary>
		/// Each landed bonus symbol plays the next bonus land sound. In free spins with the wild reel
		/// feature, once the last reel lands a random reel (weighted by the mode) turns wild before
		/// the spin is paid.
		/// </summary>
		public override void HandleReelLandedEvent(int reel, int row)
		{
			base.HandleReelLandedEvent(reel, row);
			for (int r = 1; r <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); r++)
			{
				if (GetSymbolImageIndex(reel, r) == GetBonusSymbol() && mhhp_bonusSymbolsLandedThisSpin < mhhp_bonusLandSamples.Length)
				{
					mhhp_bonusLandSamples[mhhp_bonusSymbolsLandedThisSpin++].Play();
				}
			}
			if (reel == NUM_REELS - 1 && m_bDoingFreeSpins && mhhp_featureWildReelInFs && !mhhp_wildReelSetThisSpin)
			{
				mhhp_wildReelSetThisSpin = true;
				mhhp_wildReelNum = mathModel.GetRandomWildReel(mhhp_hotHotModeActive);
				for (int r = 1; r <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); r++)
				{
					slotReels[mhhp_wildReelNum].SetSymbolType(r, HHP_SYMBOL_WILD);
				}
				mhhp_wildReelSprite[mhhp_wildReelNum].SetFadeLevel(1.0f);
				mhhp_wildReelSprite[mhhp_wildReelNum].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				PlayWildReelSound();
			}
		}

		public override void UpdateGameOverlayLayer()
		{
			base.UpdateGameOverlayLayer();
			mhhp_fsRemainingSpinsValueSprite.SetText(m_iNumberOfFreeSpins.ToString());
			mhhp_fsNumberGlowSprite.Update();
			mhhp_fsRemainingLabelSprite.Update();
			mhhp_fsRemainingSpinsValueSprite.Update();
			mhhp_tallyAppearsNoPennyAnimSprite.Update();
			mhhp_tallyBonusWonSprite.Update();
			mhhp_tallyBonusWonFontSprite.Update();
			mhhp_tallyFireMiddleSprite.Update();
			mhhp_tallyToPicksExplosionAnimSprite.Update();
			for (int reel = 0; reel < NUM_REELS; reel++)
			{
				mhhp_wildReelSprite[reel].Update();
			}
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			for (int reel = 0; reel < NUM_REELS; reel++)
			{
				mhhp_wildReelSprite[reel].Draw();
			}
			mhhp_fsNumberGlowSprite.Draw();
			mhhp_fsRemainingLabelSprite.Draw();
			mhhp_fsRemainingSpinsValueSprite.Draw();
			mhhp_tallyAppearsNoPennyAnimSprite.Draw();
			mhhp_tallyBonusWonSprite.Draw();
			mhhp_tallyBonusWonFontSprite.Draw();
			mhhp_tallyFireMiddleSprite.Draw();
			mhhp_tallyToPicksExplosionAnimSprite.Draw();
		}
		#endregion

		#region The paycharts
		/// <summary>
		/// The paychart pages are the game's pay glass pages, one to nine, drawn over the reel
		/// plate with the previous, back and next buttons below them.
		/// </summary>
		public override void UpdatePaycharts()
		{
			prevButton.Update();
			exitButton.Update();
			nextButton.Update();
		}

		public override void RenderPaycharts()
		{
			PhantomTexture[] pages = { payglass1Drawable, payglass2Drawable, payglass3Drawable, payglass4Drawable, payglass5Drawable,
				payglass6Drawable, payglass7Drawable, payglass8Drawable, payglass9Drawable };
			if (m_iCurrentPaychartIndex >= 0 && m_iCurrentPaychartIndex < pages.Length && pages[m_iCurrentPaychartIndex] != null)
			{
				pages[m_iCurrentPaychartIndex].Draw(SlotUtilityFunctions.GetReelPlateDrawRect(m_eSlotType), (RenderTransform)null);
			}
			prevButton.Draw();
			exitButton.Draw();
			nextButton.Draw();
		}
		#endregion

		#region The hot hot pick'em bonus
		/// <summary>
		/// The pick'em grid hides pennies and one, two or three free spins. Each pick of spins adds
		/// them to the award; the first penny ends the picks, uncovers the grid and the spins won
		/// are played as hot hot free spins (added to the running ones during free spins).
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			if (GetCurrentBonusID() == HHP_BONUS_PICKEM)
			{
				mhhp_pickedFreeSpins = 0;
				mhhp_pickemFinished = false;
				mhhp_pickemEndTimer.ResetTimer();
				mhhp_pickemBonusGrid.ResetAndRandomizeTiles();
				SetRespinAnimatingSymbols();
			}
		}

		public override void HandleBonusInput()
		{
			base.HandleBonusInput();
			if (GetCurrentBonusID() != HHP_BONUS_PICKEM || mhhp_pickemFinished)
			{
				return;
			}
			HhpPickemBonusGrid.TileKindEnum picked = mhhp_pickemBonusGrid.HandleInput();
			switch (picked)
			{
				case HhpPickemBonusGrid.TileKindEnum.oneSpin:
					mhhp_pickedFreeSpins += 1;
					break;
				case HhpPickemBonusGrid.TileKindEnum.twoSpins:
					mhhp_pickedFreeSpins += 2;
					break;
				case HhpPickemBonusGrid.TileKindEnum.threeSpins:
					mhhp_pickedFreeSpins += 3;
					break;
				case HhpPickemBonusGrid.TileKindEnum.penny:
					mhhp_pickemFinished = true;
					mhhp_pickemBonusGrid.QueueUncoverAllTiles(1000.0f);
					mhhp_pickemEndTimer.StartTimer(3000.0f);
					break;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			if (GetCurrentBonusID() != HHP_BONUS_PICKEM)
			{
				return;
			}
			mhhp_pickemBonusGrid.Update();
			if (mhhp_pickemFinished && mhhp_pickemEndTimer.IsDone())
			{
				mhhp_pickemFinished = false;
				mhhp_pickemEndTimer.ResetTimer();
				setBaseAnimatingSymbols();
				if (mhhp_pickedFreeSpins > 0)
				{
					if (m_bDoingFreeSpins)
					{
						AdjustNumberOfFreeSpins(mhhp_pickedFreeSpins, true);
					}
					else
					{
						mhhp_DoingHotHotRespin = true;
						SetFreeSpinWinOffset();
						AddFreespinBonusToQueue(mhhp_pickedFreeSpins, GetRelevantTaskQueue(), false);
					}
				}
				CheckPayoutStatus();
			}
		}

		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			if (GetCurrentBonusID() == HHP_BONUS_PICKEM)
			{
				RenderReelStuff();
				mhhp_pickemBonusGrid.Draw(false);
			}
		}
		#endregion
	}
}
