/*
 * Runs a five-reel, three-row ways game on two reel sets, one for the base game and one for free
 * games, and only one of them is active at a time. After each spin, the pre-pay and post-pay hooks
 * queue bonus rounds with ids from BONUS_ID_*. These cover the mystery reveal, the free games
 * intro and free spins, a retrigger, the red envelope, the pick and the free games tally.
 * InitBonus starts each round, and UpdateBonus polls it every frame. Every round except the
 * envelope waits on the shared invisible pSprite_Timer before it calls CheckPayoutStatus. The pick
 * walks a prize list taken from FuDaoLeMathModel through the PICK_* steps, and the envelope round
 * hands off to FuDaoLeEnvelopeFeature.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.FuDaoLe
{
	/// <summary>
	/// Five reels of three rows paying every way. The mystery stacks turn into the symbol the math
	/// draws for the spin before it pays; the 2x and 3x wilds multiply their ways. Envelopes on
	/// both outer reels open the red envelope bonus; the math's progressive level starts the pick,
	/// where the player taps coins until three of one award are found, which pays it. Three or
	/// more free games symbols start the free games on a touch; they retrigger, and a tally ends
	/// them.
	/// </summary>
	public class FuDaoLeSlotGame : HydraReelSlotGame
	{
		// Symbols, in the order of the asset map's symbol tables (20 is never on the strips).
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_WILD_2X = 1;
		public const int SYMBOL_WILD_3X = 2;
		public const int SYMBOL_MYSTERY_FIRST = 3;
		public const int SYMBOL_MYSTERY_LAST = 5;
		/// <summary>
		/// The four envelope symbols are 16 to 19. IsEnvelope treats any of them as a trigger
		/// symbol.
		/// </summary>
		public const int SYMBOL_ENVELOPE_FIRST = 16;
		public const int SYMBOL_ENVELOPE_LAST = 19;
		public const int SYMBOL_UNUSED = 20;
		public const int SYMBOL_FREE_GAMES = 21;
		public const int NUM_SYMBOLS = 22;
		public const int REEL_SET_BASE = 0;
		public const int REEL_SET_FREE = 1;
		public const int NUM_REELS = 5;
		public const int NUM_ROWS = 3;
		/// <summary>
		/// There is one coin, award sprite and button per coin coord, from COORDS_COIN1 through
		/// COORDS_COIN1 + 11.
		/// </summary>
		public const int NUM_COINS = 12;
		// Free games a trigger or a retrigger gives (the eight free games art; made for this build).
		public const int FREE_GAMES = 8;
		private const int MIN_FREE_GAMES_SYMBOLS = 3;
		/// <summary>
		/// This is the gap, in milliseconds, between one reel landing and the next reel being told
		/// to stop.
		/// </summary>
		private const float REEL_STOP_DELAY = 150f;

		// Bonus ids of the queued rounds.
		public const int BONUS_ID_REVEAL = 1;
		public const int BONUS_ID_ENVELOPE = 2;
		public const int BONUS_ID_PICK = 3;
		public const int BONUS_ID_INTRO = 4;
		public const int BONUS_ID_RETRIGGER = 5;
		public const int BONUS_ID_TALLY = 6;
		public const int BONUS_ID_FREE_SPINS = 7;

		// Steps of the pick.
		private const int PICK_INTRO = 0;
		private const int PICK_WAIT = 1;
		private const int PICK_AWARD = 2;
		private const int PICK_DONE = 3;

		// Coord lines of the game (made for this build): the screen, a symbol, the five reels,
		// the twelve coins, the pick's win text and the free games' credits text.
		private const int COORDS_SCREEN = 0;
		private const int COORDS_SYMBOL = 1;
		private const int COORDS_REEL1 = 2;
		private const int COORDS_COIN1 = 7;
		private const int COORDS_PICK_WIN = 19;
		private const int COORDS_FREE_CREDITS = 20;

		// Count-up lengths a bang-up (made for this build), for wins above these many bets per line.
		private static readonly int[] WIN_AMOUNTS = { 0, 5, 10, 25, 50, 100, 250, 500, 1000 };
		/// <summary>
		/// This array pairs with WIN_AMOUNTS by index, and both hold nine entries. For example, the
		/// entry for 25 matches 3500 ms.
		/// </summary>
		private static readonly float[] COUNTUP_DURATIONS = { 700f, 1500f, 2500f, 3500f, 5000f, 7000f, 9000f, 12000f, 15000f };

		private static readonly PhantomPoint pScreenMid = new PhantomPoint(0.5f, 0.5f);

		private FuDaoLeAssetMap assetMap;
		private FuDaoLeMathModel pMath;
		private FuDaoLeEnvelopeFeature pEnvelopeFeature;

		private PhantomSprite pSprite_BaseReelPlate;
		private PhantomSprite pSprite_FreeReelPlate;
		private PhantomSprite pSprite_MysteryReveal;
		private PhantomSprite pSprite_FreeGamesIntro;
		private PhantomSprite pSprite_FreeGamesButton;
		private PhantomSprite pSprite_CreditsIntro;
		private PhantomSprite pSprite_CreditsFont;
		private PhantomSprite pSprite_PickTransIn;
		private PhantomSprite pSprite_PickScoreBoard;
		private PhantomSprite[] pSprites_Coins = new PhantomSprite[NUM_COINS];
		private PhantomSprite[] pSprites_CoinAwards = new PhantomSprite[NUM_COINS];
		private PhantomSprite[] pSprites_CheckMarks;
		private PhantomSprite pSprite_WinnerTally;
		private PhantomSprite pSprite_PickWinFont;
		/// <summary>
		/// This timer sprite is never drawn. PlayOnce and RevealCoin queue dummy actions on it, and
		/// UpdateBonus holds every timer-gated round until ActionsComplete.
		/// </summary>
		private PhantomSprite pSprite_Timer = new PhantomSprite();

		private HydraPhantomButtonPalette pPalette_Coins;
		private BonusInformation pBonusInfo_FreeSpins;
		private PhantomPickemPrizeList pPickList;
		/// <summary>
		/// This array is indexed by prize level 1 to 4, so slot 0 is never used. InitPick clears it
		/// and RevealCoin increments it.
		/// </summary>
		private int[] iAwardCounts = new int[5];
		private int iPicks;
		private int iPickState;
		/// <summary>
		/// The value is -1 until a reveal runs. It is reset at the start of every spin's pre-pay
		/// check.
		/// </summary>
		private int iRevealedSymbol = -1;
		/// <summary>
		/// This flag is set only by the free games intro. It makes UpdateBonus wait for a touch
		/// before the round ends.
		/// </summary>
		private bool bWaitingForTouch;

		public FuDaoLeSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Fu Dao Le";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap.pSample_FDL_FG_GameIntro;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap = new FuDaoLeAssetMap(atlas);
			assetMapManager.Add(assetMap);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			m_iNumberOfPaylines = 50;
			// The payline bet count always equals the 50 lines.
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			pBonusInfo_FreeSpins = new BonusInformation();
			pBonusInfo_FreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonusInfo_FreeSpins.iUniqueID = BONUS_ID_FREE_SPINS;
			pBonusInfo_FreeSpins.bNeedsToShowPaylineInfo = true;
			pBonusInfo_FreeSpins.fTimeToShowTriggered = 500f;
			pBonusInfo_FreeSpins.fTimeToTransitionOutOf = 0f;
			pBonusInfo_FreeSpins.line.winningLineType = WinningLineTypes.BONUS;
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			pMath = new FuDaoLeMathModel();
			mathModel = pMath;
			mathModel.SetMathLoader(assetMap.pMaths);
			mathModel.InitMathVars();
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			// Entry 0 of the base coords is replaced with the game's screen rect.
			pList_HydraBaseCoords.ReplaceAt(0, assetMap.pSlotCoords.GetRect(COORDS_SCREEN));
		}

		// The symbols of one reel set: the three wilds (the 2x and 3x multiplying the ways they
		// stand on) and the free games symbol, which pays anywhere at the math's bonus pays.
		private HydraSymbol[] CreateSymbols(AnimatingTileMap[] pTileMaps)
		{
			// Every symbol takes the same size, the rect from COORDS_SYMBOL.
			PhantomRect rect = assetMap.pSlotCoords.GetRect(COORDS_SYMBOL);
			// These are indexed by symbol id 0 to 15. The three mystery ids, 3 to 5, share one
			// stack animation, and ids 16 and above get none here.
			AnimatingAEComposition[] pAnims = { assetMap.pAEComp_SymAnim_SymbolWild_AECompData, assetMap.pAEComp_SymAnim_SymbolWild2x_AECompData, assetMap.pAEComp_SymAnim_SymbolWild3x_AECompData,
				assetMap.pAEComp_SymAnim_MysteryStack_AECompData, assetMap.pAEComp_SymAnim_MysteryStack_AECompData, assetMap.pAEComp_SymAnim_MysteryStack_AECompData,
				assetMap.pAEComp_SymAnim_SymbolA_AECompData, assetMap.pAEComp_SymAnim_SymbolB_AECompData, assetMap.pAEComp_SymAnim_SymbolC_AECompData, assetMap.pAEComp_SymAnim_SymbolD_AECompData,
				assetMap.pAEComp_SymAnim_SymbolE_AECompData, assetMap.pAEComp_SymAnim_SymbolF_AECompData, assetMap.pAEComp_SymAnim_SymbolG_AECompData, assetMap.pAEComp_SymAnim_SymbolH_AECompData,
				assetMap.pAEComp_SymAnim_SymbolI_AECompData, assetMap.pAEComp_SymAnim_SymbolJ_AECompData };
			HydraSymbol[] pSymbols = new HydraSymbol[NUM_SYMBOLS];
			for (int i = 0; i < NUM_SYMBOLS; i++)
			{
				// Slot 20 has no tile map: it takes the wild's, and never lands.
				pSymbols[i] = new HydraSymbol(i, pTileMaps[i] ?? pTileMaps[SYMBOL_WILD], rect.w, rect.h);
				// Each symbol is given its math pay first. The free games symbol's pay is then
				// replaced below.
				pSymbols[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				if (i < pAnims.Length)
				{
					pSymbols[i].SetAECompAsSymbolAnimation(pAnims[i]);
				}
			}
			for (int i = SYMBOL_WILD; i <= SYMBOL_WILD_3X; i++)
			{
				pSymbols[i].SetWildBehavior(true, true);
			}
			pSymbols[SYMBOL_WILD_2X].SetWildOnlyMultiplierBehavior(2, false);
			pSymbols[SYMBOL_WILD_3X].SetWildOnlyMultiplierBehavior(3, false);
			// The free games symbol becomes a scatter that pays the math's bonus pay instead of
			// its way pay.
			pSymbols[SYMBOL_FREE_GAMES].SetIsScatterSymbol(true);
			pSymbols[SYMBOL_FREE_GAMES].SetSymbolPay(pMath.GetBonusSymbolPay());
			pSymbols[SYMBOL_FREE_GAMES].SetAECompAsSymbolAnimation(assetMap.pAEComp_SymAnim_SymbolFreeGames_AECompData);
			return pSymbols;
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			// Both reel sets are built the same way. They differ only in the static symbol art and
			// in the math's reel strips for each set.
			InitReelSet(REEL_SET_BASE, m_iBetPerLine, CreateSymbols(assetMap.pAnimTileMap_MainStaticSymbols), null, null, pMath.GetReelProbsForSet(REEL_SET_BASE));
			InitReelSet(REEL_SET_FREE, m_iBetPerLine, CreateSymbols(assetMap.pAnimTileMap_FreeStaticSymbols), null, null, pMath.GetReelProbsForSet(REEL_SET_FREE));
		}

		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet pReelSet = new HydraReelSet();
			// Landing events chain the reel stops through HandleReelLandedEvent.
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetUseConstantPaylineCycleRate(true);

			PhantomSample[] pStops = { assetMap.pSample_FDL_Reelstop_01, assetMap.pSample_FDL_Reelstop_02, assetMap.pSample_FDL_Reelstop_03, assetMap.pSample_FDL_Reelstop_04, assetMap.pSample_FDL_Reelstop_05 };
			for (int i = 0; i < NUM_REELS; i++)
			{
				// Reel i reads strip reelProbs[i] and coord rect COORDS_REEL1 + i. Each reel gets
				// its own stop sound by index.
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], NUM_ROWS, assetMap.pSlotCoords.GetRect(COORDS_REEL1 + i), true);
				pReel.SetReelStopSound(pStops[i]);
				pReelSet.Add(pReel);
			}

			pReelSet.AttachPaylineRenderer(new HydraPaylineRenderer((PhantomTexture)null, (PhantomTexture)null));

			// The base set starts active, visible and broadcasting, and the free set starts
			// hidden. SwitchReelSets swaps them later.
			bool bActive = (reelSetID == REEL_SET_BASE);
			pReelSet.SetIsActive(bActive);
			pReelSet.SetIsVisible(bActive);
			pReelSet.SetDoBroadcastLineInfo(bActive);
			// The free games symbol pays as a scatter only, not as a way.
			pReelSet.SetIsAnywayPayGame(true, false, false);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			pSprite_BaseReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_ReelPlate_Base_AECompData, pScreenMid, 1f);
			pSprite_FreeReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_ReelPlate_FG_AECompData, pScreenMid, 0f);
			pSprite_MysteryReveal = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_SymAnim_ModReveal_AECompData, pScreenMid, 0f);
			pSprite_FreeGamesIntro = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_FreeGames_Intro_AECompData, pScreenMid, 0f);
			pSprite_FreeGamesButton = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_FreeGames_ButtonLoop_AECompData, pScreenMid, 0f);
			pSprite_CreditsIntro = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_FreeGames_CreditsIntro_AECompData, pScreenMid, 0f);
			PhantomRect rectCredits = assetMap.pSlotCoords.GetRect(COORDS_FREE_CREDITS);
			// The credits text is centred in its coord rect and limited to its width. It is empty
			// and invisible until the tally.
			pSprite_CreditsFont = PhantomSpriteFactory.CreateFontSprite(assetMap.pFont_CreditMeterFont, rectCredits.Center(), 0f, string.Empty, rectCredits.w);

			pSprite_PickTransIn = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_Pick_TransIn_AECompData, pScreenMid, 0f);
			pSprite_PickScoreBoard = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_Pick_ScoreBoard_AECompData, pScreenMid, 0f);
			pPalette_Coins = new HydraPhantomButtonPalette();
			for (int i = 0; i < NUM_COINS; i++)
			{
				PhantomRect rect = assetMap.pSlotCoords.GetRect(COORDS_COIN1 + i);
				pSprites_Coins[i] = PhantomSpriteFactory.CreateTextureSprite(assetMap.pTexture_PickCoin, rect.Center(), 0f);
				pSprites_CoinAwards[i] = PhantomSpriteFactory.CreateTextureSprite(assetMap.pTexture_MiniAward, rect.Center(), 0f);
				// The button's event id is the coin index, so HandleCoinPicked can pass e.eventID
				// straight to RevealCoin as an index into the coin arrays.
				HydraPhantomButton button = new HydraPhantomButton(rect, rect.Center(), null, null, null, null);
				button.SetEventID(i);
				pPalette_Coins.AddButton(button);
				pPalette_Coins.SetChildButtonEventHandler(i, HandleCoinPicked);
			}
			pPalette_Coins.SetAllChildrenActive(false);
			// The coins accept no taps until UpdatePick's intro step turns them on.
			pPalette_Coins.SetActive(false);
			// The awards' check marks on the score board, by the math's progressive level (1 mini
			// to 4 maxi).
			AnimatingAEComposition[] pChecks = { null, assetMap.pAEComp_Pick_CheckMarkMini_AECompData, assetMap.pAEComp_Pick_CheckMarkMinor_AECompData, assetMap.pAEComp_Pick_CheckMarkMajor_AECompData, assetMap.pAEComp_Pick_CheckMarkMaxi_AECompData };
			// Slot 0 stays null, so every loop over the check marks starts at 1.
			pSprites_CheckMarks = new PhantomSprite[pChecks.Length];
			for (int i = 1; i < pChecks.Length; i++)
			{
				pSprites_CheckMarks[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pChecks[i], pScreenMid, 0f);
			}
			pSprite_WinnerTally = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_Pick_WinnerTallyIn_AECompData, pScreenMid, 0f);
			PhantomRect rectWin = assetMap.pSlotCoords.GetRect(COORDS_PICK_WIN);
			pSprite_PickWinFont = PhantomSpriteFactory.CreateFontSprite(assetMap.pFont_PickWinFont, rectWin.Center(), 0f, string.Empty, rectWin.w);
		}

		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();
			for (int i = 0; i < assetMap.pAEComp_PayCharts.Length; i++)
			{
				m_pPaychartObject.AddPaychartPageSprite(PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_PayCharts[i], pScreenMid, 1f));
			}
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			FuDaoLeCelebrations pCelebrations = new FuDaoLeCelebrations(m_bShowAsCash);
			pCelebrations.InitBaseSamples(assetMap.pSamples_BangUps, assetMap.pSamples_Stingers);
			pCelebrations.SetBangups(assetMap.pSamples_BangUps);
			pCelebrations.SetWinAmountsAndCountupDurations(WIN_AMOUNTS, COUNTUP_DURATIONS);
			pCelebrations.AddBigWinSamples(assetMap.pSample_FDL_FG_BigWin, assetMap.pSample_Set3_CoinsAndGems);
			pCelebrations.AddBigWinAssetsForFuDaoLe(assetMap.pAEComps_BigWinCords, assetMap.pPartSys_BWFireWorks, assetMap.pParticleSystem_BigWinExplosion, assetMap.pAEComp_BigWin_Awarded_AECompData);
			pCelebrations.InitFreeSpinSamples(assetMap.pSample_FDL_FG_Loop, assetMap.pSample_FDL_FG_CreditSync, assetMap.pSample_FDL_FG_CreditStop);
			pSlotCelebrationManager = pCelebrations;
		}

		public override void InitBonus()
		{
			base.InitBonus();

			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iBonus = GetCurrentBonusID();
			// Clearing the timer drops any wait left from an earlier round, so this round's own
			// waits decide when it ends.
			pSprite_Timer.ClearActionsQueue();
			bWaitingForTouch = false;

			if (iBonus == BONUS_ID_REVEAL)
			{
				RevealMysteryStacks(fTime);
			}
			else if (iBonus == BONUS_ID_ENVELOPE)
			{
				// The feature is built once on the first envelope round and reused after that.
				if (pEnvelopeFeature == null)
				{
					pEnvelopeFeature = new FuDaoLeEnvelopeFeature(assetMap, pListReelSets.At(REEL_SET_BASE), bInstaSpinsEnabled);
				}
				// The prize is the math's bank prize times the bet per line. For example, 500 × 10
				// gives 5000.
				m_i64BonusWinAmount = pMath.GetBankProgressivePrize() * m_iBetPerLine;
				pEnvelopeFeature.InitBonus(m_i64BonusWinAmount, m_iBetPerLine);
			}
			else if (iBonus == BONUS_ID_PICK)
			{
				InitPick(fTime);
			}
			else if (iBonus == BONUS_ID_INTRO)
			{
				assetMap.pSample_FDL_FG_TransIn.Play();
				float fIntro = PlayOnce(fTime, pSprite_FreeGamesIntro);
				// The wait button fades in, loops and starts its wait sound only once the intro
				// animation ends. The same moment is then waited on by UpdateBonus's touch check.
				pSprite_FreeGamesButton.QueueFade(fTime + fIntro, 0f, 1f, 0f);
				pSprite_FreeGamesButton.QueueStartAnimation(fTime + fIntro);
				pSprite_FreeGamesButton.QueuePlaySound(fTime + fIntro, assetMap.pSample_FDL_FG_WaitLoop, true);
				bWaitingForTouch = true;
			}
			else if (iBonus == BONUS_ID_RETRIGGER)
			{
				assetMap.pSample_FDL_FG_SFX_RetriggerGong.Play();
				// A retrigger adds another FREE_GAMES games to the ones left.
				AdjustNumberOfFreeSpins(FREE_GAMES, true);
			}
			else if (iBonus == BONUS_ID_TALLY)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(500f);
				assetMap.pSample_FDL_FG_TransOut.Play();
				// The text shows the free spin win plus iFreeSpinWinOffset.
				pSprite_CreditsFont.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_iBetPerLine >= 100, false, m_iBetPerLine >= 100, 0));
				float fIntro = PlayOnce(fTime, pSprite_CreditsIntro);
				pSprite_CreditsFont.QueueFade(fTime, 0f, 1f, 250f);
				// The text fades in with the credits intro and fades out over 250 ms once that
				// animation ends.
				pSprite_CreditsFont.QueueFade(fTime + fIntro, 1f, 0f, 250f);
			}
		}

		/// <summary>
		/// Shows the sprite at once, starts its animation and fades it out over 250 ms after it
		/// ends. The timer is held for duration + 250 ms, or 0 under insta spins. For example, with
		/// a 2000 ms animation the sprite fades from 2000 to 2250 ms and the timer frees at 2250.
		/// The return value lets callers schedule more steps after the animation.
		/// </summary>
		private float PlayOnce(float fTime, PhantomSprite pSprite)
		{
			float fDuration = pSprite.GetAEComp().GetAnimationDuration();
			pSprite.QueueFade(fTime, 0f, 1f, 0f);
			pSprite.QueueStartAnimation(fTime);
			pSprite.QueueFade(fTime + fDuration, 1f, 0f, 250f);
			pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : fDuration + 250f);
			return fDuration;
		}

		private HydraReelSet GetCurrentReelSet()
		{
			// The set is chosen by m_bDoingFreeSpins. Reveals, mystery checks and free games
			// counts therefore read whichever set is in play.
			return pListReelSets.At(m_bDoingFreeSpins ? REEL_SET_FREE : REEL_SET_BASE);
		}

		private static bool IsMystery(int iSymbol)
		{
			return iSymbol >= SYMBOL_MYSTERY_FIRST && iSymbol <= SYMBOL_MYSTERY_LAST;
		}

		private static bool IsEnvelope(int iSymbol)
		{
			return iSymbol >= SYMBOL_ENVELOPE_FIRST && iSymbol <= SYMBOL_ENVELOPE_LAST;
		}

		private bool HasSymbolOnReel(HydraReelSet pSet, int iReel, System.Func<int, bool> pIs)
		{
			// Rows are read as 1 to NUM_ROWS, the same numbering that RevealMysteryStacks uses.
			for (int row = 1; row <= NUM_ROWS; row++)
			{
				if (pIs(pSet.GetSymbolImageIndex(iReel, row)))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The symbol the last mystery stacks turned into, or -1.
		/// </summary>
		public int GetRevealedSymbol()
		{
			return iRevealedSymbol;
		}

		// Every mystery stack on the reels turns into the symbol the math drew for this spin.
		private void RevealMysteryStacks(float fTime)
		{
			HydraReelSet pSet = GetCurrentReelSet();
			iRevealedSymbol = pMath.GetSymbolToReveal();
			assetMap.pSample_FDL_BG_MStackReveal.Play();
			for (int reel = 0; reel < NUM_REELS; reel++)
			{
				for (int row = 1; row <= NUM_ROWS; row++)
				{
					// Only mystery symbols are replaced. Every replaced position gets the same
					// drawn symbol.
					if (IsMystery(pSet.GetSymbolImageIndex(reel, row)))
					{
						pSet.SetSymbolType(reel, row, iRevealedSymbol);
					}
				}
			}
			// The return value is not needed here. The reveal round simply ends when the timer
			// frees.
			PlayOnce(fTime, pSprite_MysteryReveal);
		}

		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			HydraReelSet pSet = pListReelSets.At(reelSetID);

			// If the free games symbol is on the reel, the gong plays. Otherwise the precog sound
			// plays only if a mystery symbol is on the reel.
			if (pSet.GetNumberOfSymbolsOnReel(reelID, SYMBOL_FREE_GAMES) > 0)
			{
				assetMap.pSample_FDL_BG_Gong.Play();
			}
			else if (HasSymbolOnReel(pSet, reelID, IsMystery))
			{
				assetMap.pSample_FDL_BG_Precog.Play();
			}
			// Each landed reel stops the next one 150 ms later, so the stops chain from reel 0 to
			// the last reel.
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, REEL_STOP_DELAY);
			}
		}

		private BonusInformation NewBonus(int iID)
		{
			BonusInformation pBonus = new BonusInformation();
			pBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonus.iUniqueID = iID;
			pBonus.bNeedsToShowPaylineInfo = false;
			pBonus.fTimeToShowTriggered = 0f;
			pBonus.fTimeToTransitionOutOf = 0f;
			return pBonus;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			HydraReelSet pSet = GetCurrentReelSet();
			// The value is reset on every spin, so GetRevealedSymbol returns -1 unless this spin's
			// reveal has run.
			iRevealedSymbol = -1;
			for (int reel = 0; reel < NUM_REELS; reel++)
			{
				if (HasSymbolOnReel(pSet, reel, IsMystery))
				{
					AddBonusToQueue(NewBonus(BONUS_ID_REVEAL), theQueue);
					// One reveal round covers every reel, so queueing stops at the first reel with
					// a mystery symbol.
					break;
				}
			}
			// The count is taken on the set in play, so the same threshold triggers in the base
			// game and retriggers in free games.
			int iFreeGamesSymbols = GetNumberOfSymbols(m_bDoingFreeSpins ? REEL_SET_FREE : REEL_SET_BASE, SYMBOL_FREE_GAMES, true);
			if (iFreeGamesSymbols >= MIN_FREE_GAMES_SYMBOLS)
			{
				if (!m_bDoingFreeSpins)
				{
					// The intro round is queued ahead of the free spins round, so the touch wait
					// comes first.
					AddBonusToQueue(NewBonus(BONUS_ID_INTRO), theQueue);
					pBonusInfo_FreeSpins.iFreeSpinCount = FREE_GAMES;
					AddBonusToQueue(pBonusInfo_FreeSpins, theQueue);
				}
				else
				{
					AddBonusToQueue(NewBonus(BONUS_ID_RETRIGGER), theQueue);
				}
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			if (!m_bDoingFreeSpins)
			{
				// Envelopes on both outer reels open the red envelope; the math lets one land on
				// the first reel only when the spin is to trigger it.
				HydraReelSet pSet = pListReelSets.At(REEL_SET_BASE);
				// This needs at least one envelope anywhere in reel 0's rows and one in the last
				// reel's rows.
				if (HasSymbolOnReel(pSet, 0, IsEnvelope) && HasSymbolOnReel(pSet, NUM_REELS - 1, IsEnvelope))
				{
					AddBonusToQueue(NewBonus(BONUS_ID_ENVELOPE), theQueue);
				}
				if (pMath.ShouldWeTriggerProgressivePickem())
				{
					AddBonusToQueue(NewBonus(BONUS_ID_PICK), theQueue);
				}
			}
			else if (m_iNumberOfFreeSpins == 0 && GetNumberOfSymbols(REEL_SET_FREE, SYMBOL_FREE_GAMES, true) < MIN_FREE_GAMES_SYMBOLS)
			{
				AddBonusToQueue(NewBonus(BONUS_ID_TALLY), theQueue);
			}
		}

		// The coins wait for the picks whose awards the math has drawn.
		private void InitPick(float fTime)
		{
			// The math supplies the whole ordered prize list up front, and picks consume it from
			// index 0.
			pPickList = pMath.GetJackpotMatchingPickScript();
			iPicks = 0;
			System.Array.Clear(iAwardCounts, 0, iAwardCounts.Length);
			assetMap.pSample_FDL_PF_TransIn.Play();
			PlayOnce(fTime, pSprite_PickTransIn);
			iPickState = PICK_INTRO;
		}

		private void HandleCoinPicked(ButtonEvent e)
		{
			// Taps are ignored outside the waiting step and while an animation still holds the
			// timer.
			if (iPickState != PICK_WAIT || !pSprite_Timer.ActionsComplete())
			{
				return;
			}
			RevealCoin(e.eventID);
		}

		// A coin picked shows the next award of the math's list; the third of one award checks it
		// on the score board and ends the pick.
		private void RevealCoin(int iCoin)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// The prize shown depends on how many picks have been made, not on which coin was
			// tapped.
			global::PhantomPickemPrize pPrize = pPickList.prizes[iPicks++];
			int iLevel = pPrize.iPrizeType;
			PhantomTexture[] pAwards = { null, assetMap.pTexture_MiniAward, assetMap.pTexture_MinorAward, assetMap.pTexture_MajorAward, assetMap.pTexture_MaxiAward };
			PhantomSample[] pSamples = { null, assetMap.pSample_FDL_PF_SFX_PickMini, assetMap.pSample_FDL_PF_SFX_PickMinor, assetMap.pSample_FDL_PF_SFX_PickMajor, assetMap.pSample_FDL_PF_SFX_PickMaxi };
			// The tapped coin's button is turned off, so the same coin cannot be revealed twice.
			pPalette_Coins.SetChildActive(iCoin, false);
			pSamples[iLevel].Play();
			iAwardCounts[iLevel]++;
			pSprites_Coins[iCoin].SetFadeLevel(0f);
			pSprites_CoinAwards[iCoin].CreateFromPhantomTexture(pAwards[iLevel]);
			pSprites_CoinAwards[iCoin].SetFadeLevel(1f);
			// The pick ends when the list is used up, and the last prize's level is the one
			// checked. For example, with the list Mini, Major, Mini, Minor, Mini, the fifth pick
			// checks Mini. The timer then holds for 1000 ms, or 0 under insta spins.
			if (iPicks >= pPickList.prizes.Count)
			{
				pPalette_Coins.SetActive(false);
				pSprites_CheckMarks[iLevel].SetFadeLevel(1f);
				pSprites_CheckMarks[iLevel].QueueStartAnimation(fTime);
				pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : 1000f);
				iPickState = PICK_AWARD;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			int iBonus = GetCurrentBonusID();
			// The envelope round runs on the feature's own state and never waits on pSprite_Timer.
			if (iBonus == BONUS_ID_ENVELOPE)
			{
				pEnvelopeFeature.UpdateBonus();
				if (pEnvelopeFeature.IsFinished())
				{
					pEnvelopeFeature.EndBonus();
					CheckPayoutStatus();
				}
				return;
			}
			// Every remaining round waits here until the animations it queued have finished.
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			if (iBonus == BONUS_ID_PICK)
			{
				UpdatePick();
				return;
			}
			if (bWaitingForTouch)
			{
				// The round holds until the mouse button is released, unless insta spins are
				// enabled, which skip the wait.
				if (!PhantomUtil.IsMouseButtonUp() && !bInstaSpinsEnabled)
				{
					return;
				}
				bWaitingForTouch = false;
				assetMap.pSample_FDL_FG_WaitLoop.Stop();
				assetMap.pSample_FDL_FG_TransToFG.Play();
				pSprite_FreeGamesButton.ClearActionsQueue();
				pSprite_FreeGamesButton.SetFadeLevel(0f);
				pSlotCelebrationManager.StartFreeSpinMusic();
				// Free spin music and the win offset start only when the player confirms.
				SetFreeSpinWinOffset();
			}
			if (iBonus == BONUS_ID_TALLY)
			{
				// The credits text is cleared once the tally's timer has run out.
				pSprite_CreditsFont.SetText(string.Empty);
			}
			// Reveal, intro, retrigger and tally rounds all end here after their timer wait.
			CheckPayoutStatus();
		}

		private void UpdatePick()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (iPickState == PICK_INTRO)
			{
				assetMap.pSample_FDL_Pick_Loop.Play();
				pSprite_PickScoreBoard.SetFadeLevel(1f);
				pSprite_PickScoreBoard.StartAnimation();
				// Every coin face is shown and every award is hidden before the coin buttons are
				// turned on.
				for (int i = 0; i < NUM_COINS; i++)
				{
					pSprites_CoinAwards[i].SetFadeLevel(0f);
					pSprites_Coins[i].SetFadeLevel(1f);
				}
				pPalette_Coins.SetAllChildrenActive(true);
				pPalette_Coins.SetActive(true);
				iPickState = PICK_WAIT;
			}
			else if (iPickState == PICK_WAIT)
			{
				if (bInstaSpinsEnabled)
				{
					// Under insta spins, active coins are revealed in index order in one frame
					// until RevealCoin leaves the waiting step.
					for (int i = 0; i < NUM_COINS && iPickState == PICK_WAIT; i++)
					{
						if (pPalette_Coins.GetChildActive(i))
						{
							RevealCoin(i);
						}
					}
				}
			}
			else if (iPickState == PICK_AWARD)
			{
				// The award found three times pays, at the bet per line.
				int iLevel = pPickList.prizes[pPickList.prizes.Count - 1].iPrizeType;
				// The pay is the math's value for that level times the bet per line. For example,
				// a value of 200 at a bet of 5 gives 1000.
				m_i64BonusWinAmount = pMath.GetProgressivePrizeValue(iLevel) * m_iBetPerLine;
				assetMap.pSample_FDL_Pick_Loop.Stop();
				assetMap.pSample_UWinBell.Play();
				pSprite_PickWinFont.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64BonusWinAmount, m_iBetPerLine >= 100, false, m_iBetPerLine >= 100, 0));
				pSprite_PickWinFont.SetFadeLevel(1f);
				// PlayOnce holds the timer, so the done step runs only after the winner tally
				// animation has finished.
				PlayOnce(fTime, pSprite_WinnerTally);
				iPickState = PICK_DONE;
			}
			else if (iPickState == PICK_DONE)
			{
				assetMap.pSample_FDL_PF_TransOut.Play();
				for (int i = 0; i < NUM_COINS; i++)
				{
					pSprites_Coins[i].SetFadeLevel(0f);
					pSprites_CoinAwards[i].SetFadeLevel(0f);
				}
				for (int i = 1; i < pSprites_CheckMarks.Length; i++)
				{
					pSprites_CheckMarks[i].SetFadeLevel(0f);
				}
				pSprite_PickScoreBoard.SetFadeLevel(0f);
				pSprite_PickWinFont.SetFadeLevel(0f);
				CheckPayoutStatus();
			}
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			SwitchReelSets(true);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			SwitchReelSets(false);
		}

		private void SwitchReelSets(bool bFree)
		{
			HydraReelSet pBase = pListReelSets.At(REEL_SET_BASE);
			HydraReelSet pFree = pListReelSets.At(REEL_SET_FREE);
			if (bFree)
			{
				// Only the free set is re-randomized, and only when free games start. The base
				// set's reels are not randomized here.
				pFree.RandomizeReels();
			}
			pBase.SetIsActive(!bFree);
			pBase.SetIsVisible(!bFree);
			pBase.SetDoBroadcastLineInfo(!bFree);
			pFree.SetIsActive(bFree);
			pFree.SetIsVisible(bFree);
			pFree.SetDoBroadcastLineInfo(bFree);
			// Only the plate for the set in play is shown.
			pSprite_BaseReelPlate.SetFadeLevel(bFree ? 0f : 1f);
			pSprite_FreeReelPlate.SetFadeLevel(bFree ? 1f : 0f);
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

			// The timer is updated here every frame. UpdateBonus reads its ActionsComplete.
			pSprite_Timer.Update();
			pPalette_Coins.Update();
			if (pEnvelopeFeature != null)
			{
				// The feature's graphics update on every frame once it exists, not only during the
				// envelope round.
				pEnvelopeFeature.UpdateBonusGraphics();
			}
			pSprite_BaseReelPlate.Update();
			pSprite_FreeReelPlate.Update();
			pSprite_MysteryReveal.Update();
			pSprite_FreeGamesIntro.Update();
			pSprite_FreeGamesButton.Update();
			pSprite_CreditsIntro.Update();
			pSprite_CreditsFont.Update();
			pSprite_PickTransIn.Update();
			pSprite_PickScoreBoard.Update();
			for (int i = 0; i < NUM_COINS; i++)
			{
				pSprites_Coins[i].Update();
				pSprites_CoinAwards[i].Update();
			}
			for (int i = 1; i < pSprites_CheckMarks.Length; i++)
			{
				pSprites_CheckMarks[i].Update();
			}
			pSprite_WinnerTally.Update();
			pSprite_PickWinFont.Update();
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			pSprite_BaseReelPlate.Draw();
			pSprite_FreeReelPlate.Draw();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// Sprites are drawn in order, so later ones sit above earlier ones. This puts the
			// pick's win text over the coins and the score board.
			pSprite_MysteryReveal.Draw();
			if (pEnvelopeFeature != null)
			{
				pEnvelopeFeature.DrawBonusGraphics();
			}
			pSprite_FreeGamesIntro.Draw();
			pSprite_FreeGamesButton.Draw();
			pSprite_CreditsIntro.Draw();
			pSprite_CreditsFont.Draw();
			pSprite_PickTransIn.Draw();
			pSprite_PickScoreBoard.Draw();
			for (int i = 0; i < NUM_COINS; i++)
			{
				pSprites_Coins[i].Draw();
				pSprites_CoinAwards[i].Draw();
			}
			for (int i = 1; i < pSprites_CheckMarks.Length; i++)
			{
				pSprites_CheckMarks[i].Draw();
			}
			pSprite_WinnerTally.Draw();
			pSprite_PickWinFont.Draw();
		}
	}
}
