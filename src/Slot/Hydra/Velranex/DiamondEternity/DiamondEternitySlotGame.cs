/*
 * Sets up and runs the Diamond Eternity ways game on the Hydra slot base. During a spin, each
 * landing reel reports its wilds to the bat bowl and to iWildsLanded; after the pay, the math uses
 * that count to decide whether to queue the jackpot pick. Scatters queue the free game intro, or a
 * retrigger. InitBonus starts each round. UpdateBonus waits for the shared pSprite_Timer, then
 * either steps the jackpot pick through PICK_POT, PICK_WAIT, PICK_AWARD and PICK_DONE, or waits
 * for the touch that starts the free games. Coin taps come in through the button palette and
 * reveal the math's prizes in list order.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.DiamondEternity
{
	/// <summary>
	/// Five reels of three rows paying every way. A wild that lands on the three middle reels
	/// sends a bat to the pot, and each landed wild rolls for the jackpot pick: the pot closes and
	/// bursts, and the player taps coins until three of one jackpot are found, which pays that
	/// jackpot. The diamond is a wild that multiplies the ways it stands on. Three or more scatters
	/// start the free games on a touch; they retrigger.
	/// </summary>
	public class DiamondEternitySlotGame : HydraReelSlotGame
	{
		// Symbols, in the order of the asset map's symbol names.
		public const Int32 SYMBOL_WILD = 0;
		/// <summary>
		/// Symbol indices must match the order of the per-set symbol art and the math's pays;
		/// NUM_SYMBOLS sizes the symbol arrays.
		/// </summary>
		public const Int32 SYMBOL_DIAMOND = 12;
		public const Int32 SYMBOL_SCATTER = 13;
		public const Int32 NUM_SYMBOLS = 14;
		/// <summary>
		/// Set IDs are also list indices: InitReelSets adds the base set first and the free set
		/// second.
		/// </summary>
		public const Int32 REEL_SET_BASE = 0;
		public const Int32 REEL_SET_FREE = 1;
		public const Int32 NUM_REELS = 5;
		public const Int32 NUM_ROWS = 3;
		/// <summary>
		/// Twelve pick coins, each with a button whose event ID is its index.
		/// </summary>
		public const Int32 NUM_COINS = 12;
		private const Int32 MIN_SCATTERS = 3;
		private const Int32 BATS_PER_FILL = 3;
		/// <summary>
		/// The delay handed to StopReel when one reel has landed and the next one is told to stop.
		/// </summary>
		private const Single REEL_STOP_DELAY = 150f;

		// Bonus ids of the queued rounds.
		public const Int32 BONUS_ID_JACKPOT = 1;
		public const Int32 BONUS_ID_INTRO = 2;
		public const Int32 BONUS_ID_RETRIGGER = 3;
		public const Int32 BONUS_ID_FREE_SPINS = 4;

		// Steps of the jackpot pick.
		private const Int32 PICK_POT = 0;
		private const Int32 PICK_WAIT = 1;
		private const Int32 PICK_AWARD = 2;
		private const Int32 PICK_DONE = 3;

		// Coord lines of the game (made for this build): the screen, a symbol, the five reels,
		// the twelve coins, the four jackpot meters' text (grand, major, minor, mini) and the
		// jackpot award's text.
		private const Int32 COORDS_SCREEN = 0;
		/// <summary>
		/// Coord lines come in consecutive blocks: reels 2 to 6, coins 7 to 18, meters 19 to 22
		/// (COORDS_METER1 + 0 to 3), and the award at 23.
		/// </summary>
		private const Int32 COORDS_SYMBOL = 1;
		private const Int32 COORDS_REEL1 = 2;
		private const Int32 COORDS_COIN1 = 7;
		private const Int32 COORDS_METER1 = 19;
		private const Int32 COORDS_AWARD = 23;

		// Where the pot, the bats and the screen-wide compositions stand.
		public static PhantomPoint pScreenMidPoint = new PhantomPoint(0.5f, 0.5f);

		private DiamondEternityAssetMap assetMap;
		private DiamondEternityMathModel pMath;
		/// <summary>
		/// Built at the end of InitPhantomSprites; it runs the bats and the pot's close and burst
		/// animations and is reset when the pick ends.
		/// </summary>
		private DiamondEternityBatBowl pBatBowl;

		private PhantomSprite pSprite_BaseReelPlate;
		private PhantomSprite pSprite_FreeReelPlate;
		private PhantomSprite pSprite_BaseReelFrame;
		private PhantomSprite pSprite_FreeReelFrame;
		private PhantomSprite[] pSprites_JackpotMeters;
		private PhantomSprite[] pSprites_JackpotMeterFonts;
		private PhantomSprite pSprite_InfoText;
		private PhantomSprite pSprite_FreeGamesIntro;
		private PhantomSprite pSprite_FreeGamesLoop;
		private PhantomSprite pSprite_TouchToStart;
		private PhantomSprite pSprite_Retrigger;
		/// <summary>
		/// Each coin has two sprites: the idle coin, hidden on reveal, and the prize sprite whose
		/// art is swapped for the revealed prize or its glow.
		/// </summary>
		private PhantomSprite[] pSprites_Coins = new PhantomSprite[NUM_COINS];
		private PhantomSprite[] pSprites_CoinPrizes = new PhantomSprite[NUM_COINS];
		private PhantomSprite[] pSprites_PrizeReveals;
		private PhantomSprite pSprite_PrizeFont;
		private PhantomSprite pSprite_Timer = new PhantomSprite();

		private HydraPhantomButtonPalette pPalette_Coins;
		private BonusInformation pBonusInfo_FreeSpins;
		/// <summary>
		/// Drawn from the math once per jackpot pick; its prizes are handed out in list order,
		/// whichever coin is tapped.
		/// </summary>
		private PhantomPickemPrizeList pPickList;
		/// <summary>
		/// -1 for coins not yet picked (set in the PICK_POT step); otherwise the prize type that
		/// coin revealed.
		/// </summary>
		private Int32[] iCoinPrizeTypes = new Int32[NUM_COINS];
		/// <summary>
		/// Reveals so far of each prize type; the type index also picks the jackpot sample and the
		/// prize reveal, in the order grand, major, minor, mini.
		/// </summary>
		private Int32[] iPrizeTypeCounts = new Int32[4];
		/// <summary>
		/// Index of the next prize in pPickList, and the number of coins picked so far.
		/// </summary>
		private Int32 iPicks;
		private Int32 iPickState;
		/// <summary>
		/// Wilds landed this spin: added to as reels land, cleared per spin, and read by
		/// ShouldTriggerPickem.
		/// </summary>
		private Int32 iWildsLanded;
		private Boolean bWaitingForTouch;

		public DiamondEternitySlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Diamond Eternity";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap.pSample_SlotGameIntro;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap = new DiamondEternityAssetMap(atlas);
			assetMapManager.Add(assetMap);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// The line count is set to 50, but no payline shapes are passed to the reel sets,
			// because they pay as ways.
			m_iNumberOfPaylines = 50;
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

			pMath = new DiamondEternityMathModel();
			mathModel = pMath;
			mathModel.SetMathLoader(assetMap.pMathLoader);
			mathModel.InitMathVars();
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			pList_HydraBaseCoords.ReplaceAt(0, assetMap.pCoordsLoader.GetRect(COORDS_SCREEN));
		}

		// The symbols of one reel set: the wild and the diamond are wild, the diamond multiplies
		// the ways it stands on by the math's diamond multiplier, the scatter pays anywhere.
		private HydraSymbol[] CreateSymbols(Int32 iSet)
		{
			PhantomRect rect = assetMap.pCoordsLoader.GetRect(COORDS_SYMBOL);
			HydraSymbol[] pSymbols = new HydraSymbol[NUM_SYMBOLS];
			for (Int32 i = 0; i < NUM_SYMBOLS; i++)
			{
				// The art comes from the set's own row of pAnimsTimeMap_Symbols, so the base and
				// free sets look different but share the pays.
				pSymbols[i] = new HydraSymbol(i, assetMap.pAnimsTimeMap_Symbols[iSet][i], rect.w, rect.h);
				pSymbols[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			}
			pSymbols[SYMBOL_WILD].SetWildBehavior(true, true);
			pSymbols[SYMBOL_WILD].SetAECompAsSymbolAnimation(assetMap.ae_SymbolWildLoop);
			pSymbols[SYMBOL_DIAMOND].SetWildBehavior(true, true);
			// The diamond's multiplier is the math's value, applied only through its wild
			// substitution.
			pSymbols[SYMBOL_DIAMOND].SetWildOnlyMultiplierBehavior(pMath.GetDiamondMultiplier(), false);
			pSymbols[SYMBOL_DIAMOND].SetAECompAsSymbolAnimation(assetMap.ae_DiamondAnim);
			pSymbols[SYMBOL_SCATTER].SetIsScatterSymbol(true);
			pSymbols[SYMBOL_SCATTER].SetAECompAsSymbolAnimation(assetMap.ae_SymbolAlterOverlay);
			return pSymbols;
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			for (Int32 set = REEL_SET_BASE; set <= REEL_SET_FREE; set++)
			{
				// Each set gets its own new symbol array; the paylines and colours are null
				// because the game pays every way.
				InitReelSet(set, m_iBetPerLine, CreateSymbols(set), null, null, pMath.GetReelProbsForSet(set));
			}
		}

		protected override void InitReelSet(Int32 reelSetID, Int64 betPerLine, HydraSymbol[] symbols, Int32[][] paylines, PhantomColor[] paylineColors, Int32[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			DiamondEternityHydraReelSet pReelSet = new DiamondEternityHydraReelSet();
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetUseConstantPaylineCycleRate(true);

			for (Int32 i = 0; i < NUM_REELS; i++)
			{
				// Reel i uses coord line COORDS_REEL1 + i (2 to 6) and its own weights
				// reelProbs[i].
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], NUM_ROWS, assetMap.pCoordsLoader.GetRect(COORDS_REEL1 + i), true);
				pReel.SetReelStopSound(assetMap.pSample_ReelStop);
				pReelSet.Add(pReel);
			}

			pReelSet.AttachPaylineRenderer(new DiamondEternityPaylineRenderer(assetMap.pTileMap_EmptyPayingSymbols));

			// Only the base set starts active, visible and reporting line info; SwitchReelSets
			// moves these three flags together.
			Boolean bActive = (reelSetID == REEL_SET_BASE);
			pReelSet.SetIsActive(bActive);
			pReelSet.SetIsVisible(bActive);
			pReelSet.SetDoBroadcastLineInfo(bActive);
			// The scatter pays as a scatter only, not as a way.
			pReelSet.SetIsAnywayPayGame(true, false, false);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			pSprite_BaseReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.ae_BGReelPlate, pScreenMidPoint, 1f);
			pSprite_FreeReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.ae_FSReelPlate, pScreenMidPoint, 0f);
			pSprite_BaseReelFrame = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.ae_BGReelFrame, pScreenMidPoint, 1f);
			pSprite_FreeReelFrame = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.ae_FSReelFrame, pScreenMidPoint, 0f);

			// Grand, major, minor and mini, as the jackpot values are ordered.
			AnimatingAEComposition[] pMeters = { assetMap.ae_JackpotMeterGrand, assetMap.ae_JackpotMeterMajor, assetMap.ae_JackpotMeterMinor, assetMap.ae_JackpotMeterMini };
			pSprites_JackpotMeters = new PhantomSprite[pMeters.Length];
			pSprites_JackpotMeterFonts = new PhantomSprite[pMeters.Length];
			for (Int32 i = 0; i < pMeters.Length; i++)
			{
				pSprites_JackpotMeters[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pMeters[i], pScreenMidPoint, 1f);
				// The meters and the info text loop from the start; their fade level of 1 keeps
				// them on screen in both games.
				pSprites_JackpotMeters[i].StartAnimation();
				PhantomRect rect = assetMap.pCoordsLoader.GetRect(COORDS_METER1 + i);
				// The meter text is rewritten every frame in UpdateGameObjects, so an empty start
				// is never seen once a frame has run.
				pSprites_JackpotMeterFonts[i] = PhantomSpriteFactory.CreateFontSprite(assetMap.pFont_JackpotMeterFont, rect.Center(), 1f, string.Empty, rect.w);
			}
			pSprite_InfoText = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.ae_FuBat_InfoText, pScreenMidPoint, 1f);
			pSprite_InfoText.StartAnimation();

			pSprite_FreeGamesIntro = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.ae_FreeGamesIntro, pScreenMidPoint, 0f);
			pSprite_FreeGamesLoop = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.ae_FreeGamesLoop, pScreenMidPoint, 0f);
			pSprite_TouchToStart = PhantomSpriteFactory.CreateTextureSprite(assetMap.pTexture_TouchToStart, pScreenMidPoint, 0f);
			pSprite_Retrigger = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.ae_FreeGamesRetriggerIntro, pScreenMidPoint, 0f);

			pPalette_Coins = new HydraPhantomButtonPalette();
			for (Int32 i = 0; i < NUM_COINS; i++)
			{
				PhantomRect rect = assetMap.pCoordsLoader.GetRect(COORDS_COIN1 + i);
				pSprites_Coins[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.ae_CoinIdle, rect.Center(), 0f);
				// Prize sprites start hidden with the first prize's art; RevealCoin swaps in the
				// real art.
				pSprites_CoinPrizes[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.ae_CoinPrizes[0], rect.Center(), 0f);
				HydraPhantomButton button = new HydraPhantomButton(rect, rect.Center(), null, null, null, null);
				// The event ID is the coin index, which HandleCoinPicked passes to RevealCoin as
				// e.eventID.
				button.SetEventID(i);
				pPalette_Coins.AddButton(button);
				pPalette_Coins.SetChildButtonEventHandler(i, HandleCoinPicked);
			}
			// The coins cannot be tapped until the PICK_POT step turns the palette and its buttons
			// on.
			pPalette_Coins.SetAllChildrenActive(false);
			pPalette_Coins.SetActive(false);

			pSprites_PrizeReveals = new PhantomSprite[assetMap.ae_PrizeReveals.Length];
			for (Int32 i = 0; i < pSprites_PrizeReveals.Length; i++)
			{
				pSprites_PrizeReveals[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.ae_PrizeReveals[i], pScreenMidPoint, 0f);
			}
			PhantomRect rectAward = assetMap.pCoordsLoader.GetRect(COORDS_AWARD);
			pSprite_PrizeFont = PhantomSpriteFactory.CreateFontSprite(assetMap.pFont_PrizeFont, rectAward.Center(), 0f, string.Empty, rectAward.w);

			// The insta spin setting is read once here, as the bowl is built.
			pBatBowl = new DiamondEternityBatBowl(assetMap, BATS_PER_FILL, bInstaSpinsEnabled);
		}

		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();
			// The paychart has a single page, which is the base reel plate art.
			m_pPaychartObject.AddPaychartPageSprite(PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.ae_BGReelPlate, pScreenMidPoint, 1f));
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			DiamondEternityCelebrations pCelebrations = new DiamondEternityCelebrations(m_bShowAsCash);
			pCelebrations.SetBangups(assetMap.pSamples_Bangups);
			// The last bangup sample doubles as the big win sample.
			pCelebrations.SetBigWinSample(assetMap.pSamples_Bangups[assetMap.pSamples_Bangups.Length - 1]);
			pCelebrations.InitFreeSpinSamples(assetMap.pSample_feature_wait, null, null);
			pSlotCelebrationManager = pCelebrations;
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			// Lands a scatter on every reel of each set.
			Int32[][][] stops = new Int32[pListReelSets.Size()][][];
			for (Int32 i = 0; i < stops.Length; i++)
			{
				stops[i] = new Int32[pListReelSets[i].GetNumberOfReels()][];
				for (Int32 j = 0; j < stops[i].Length; j++)
				{
					stops[i][j] = new Int32[] { pListReelSets[i].GetReel(j).GetRandomReelStopForDesiredLandingSymbol(SYMBOL_SCATTER) };
				}
			}
			pCheatWindow.ActivateFreeSpinCheat(stops);
		}

		private Int32 GetCurrentSetID()
		{
			return m_bDoingFreeSpins ? REEL_SET_FREE : REEL_SET_BASE;
		}

		/// <summary>
		/// A wild that lands sends its bat to the pot (only the three middle reels' rows have
		/// bats) and is counted for the jackpot pick's rolls; the reels stop one after another.
		/// </summary>
		public override void HandleReelLandedEvent(Int32 reelSetID, Int32 reelID)
		{
			HydraReelSet pSet = pListReelSets.At(reelSetID);
			Single fTime = PhantomUtil.PhantomGetTimeMS();

			Int32 iWilds = 0;
			// Rows are counted from 1 to NUM_ROWS. Each wild starts a bat from its cell; for
			// example, two wilds on reel 2 add 2 to iWildsLanded and play that reel's gong-bat
			// sound once.
			for (Int32 row = 1; row <= NUM_ROWS; row++)
			{
				if (pSet.GetSymbolImageIndex(reelID, row) == SYMBOL_WILD)
				{
					pBatBowl.StartBatAnim(fTime, reelID, row);
					iWilds++;
				}
			}
			if (iWilds > 0)
			{
				iWildsLanded += iWilds;
				// Sounds are indexed by reel, and a wild's sound takes the place of a scatter's on
				// the same reel.
				assetMap.pSamples_GongBatFlyTrigs[reelID].Play();
			}
			else if (pSet.GetNumberOfSymbolsOnReel(reelID, SYMBOL_SCATTER) > 0)
			{
				assetMap.pSamples_GongTrigs[reelID].Play();
			}

			// Each landed reel stops the next one after REEL_STOP_DELAY; the last reel starts no
			// further stop.
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, REEL_STOP_DELAY);
			}
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			iWildsLanded = 0;
		}

		private BonusInformation NewBonus(Int32 iID)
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

			// For example, four scatters in the base game queue the intro, then the free spins
			// with pMath.GetNumberOfInitialFreeSpins(4) games.
			Int32 iScatters = GetNumberOfSymbols(GetCurrentSetID(), SYMBOL_SCATTER, true);
			if (iScatters >= MIN_SCATTERS)
			{
				if (!m_bDoingFreeSpins)
				{
					AddBonusToQueue(NewBonus(BONUS_ID_INTRO), theQueue);
					pBonusInfo_FreeSpins.iFreeSpinCount = pMath.GetNumberOfInitialFreeSpins(iScatters);
					AddBonusToQueue(pBonusInfo_FreeSpins, theQueue);
				}
				else
				{
					// Only the round is queued here; its extra games are added when InitBonus runs
					// it.
					AddBonusToQueue(NewBonus(BONUS_ID_RETRIGGER), theQueue);
				}
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			// Asked once per spin, after the pay, with the total wild count, so the pick follows
			// that spin's line wins.
			if (pMath.ShouldTriggerPickem(iWildsLanded))
			{
				AddBonusToQueue(NewBonus(BONUS_ID_JACKPOT), theQueue);
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();

			Single fTime = PhantomUtil.PhantomGetTimeMS();
			Int32 iBonus = GetCurrentBonusID();
			// Each round starts with an empty timer and no pending touch.
			pSprite_Timer.ClearActionsQueue();
			bWaitingForTouch = false;

			if (iBonus == BONUS_ID_JACKPOT)
			{
				InitJackpotPick(fTime);
			}
			else if (iBonus == BONUS_ID_INTRO)
			{
				assetMap.pSample_feature_trigger.Play();
				// The loop animation and the touch prompt come in when the intro ends, at fTime
				// plus the intro's duration; the loop appears at once, because its fade takes 0.
				Single fIntro = PlayOnce(fTime, pSprite_FreeGamesIntro);
				pSprite_FreeGamesLoop.QueueFade(fTime + fIntro, 0f, 1f, 0f);
				pSprite_FreeGamesLoop.QueueStartAnimation(fTime + fIntro);
				pSprite_TouchToStart.QueueFade(fTime + fIntro, 0f, 1f, 250f);
				bWaitingForTouch = true;
			}
			else if (iBonus == BONUS_ID_RETRIGGER)
			{
				assetMap.pSample_feature_trigger.Play();
				PlayOnce(fTime, pSprite_Retrigger);
				// Scatters are counted on the free set directly, since retriggers are only queued
				// during the free games.
				AdjustNumberOfFreeSpins(pMath.GetNumberOfRetriggerFreeSpins(GetNumberOfSymbols(REEL_SET_FREE, SYMBOL_SCATTER, true)), true);
			}
		}

		private Single PlayOnce(Single fTime, PhantomSprite pSprite)
		{
			// Shows the sprite at once, plays it, and fades it out over 250 ms after its duration.
			// The timer waits the duration plus 250, and the duration is returned so that callers
			// can schedule what follows. For example, a 1500 ms intro returns 1500, and the round
			// moves on at +1750.
			Single fDuration = pSprite.GetAEComp().GetAnimationDuration();
			pSprite.QueueFade(fTime, 0f, 1f, 0f);
			pSprite.QueueStartAnimation(fTime);
			pSprite.QueueFade(fTime + fDuration, 1f, 0f, 250f);
			pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : fDuration + 250f);
			return fDuration;
		}

		// The pot closes over its coins and bursts, then the twelve coins wait for the picks
		// whose prizes the math has drawn.
		private void InitJackpotPick(Single fTime)
		{
			// A new prize list and cleared counts for every pick, so nothing carries over from an
			// earlier jackpot.
			pPickList = pMath.GetPickemPickList();
			iPicks = 0;
			Array.Clear(iPrizeTypeCounts, 0, iPrizeTypeCounts.Length);
			assetMap.pSample_jackpot_hit.Play();
			pBatBowl.PlayPotCloseAnimation(fTime);
			// The burst starts when the close ends, and the coins come once the idle-close and
			// intro durations have also passed. For example, with 1000, 500 and 800 ms, the burst
			// is at +1000 and the coins at +2300.
			Single fBurst = fTime + assetMap.ae_PotClose.GetAnimationDuration();
			pBatBowl.StartPotBurstAnimation(fBurst);
			Single fCoins = fBurst + assetMap.ae_PotIldeClose.GetAnimationDuration() + assetMap.ae_FuBatIntro.GetAnimationDuration();
			pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : fCoins - fTime);
			// UpdateJackpotPick acts on this step once the timer's wait to the coins is over.
			iPickState = PICK_POT;
		}

		// A coin picked reveals the next prize of the math's list; a second of one jackpot makes
		// its coins glow, a third rings them and ends the pick.
		private void HandleCoinPicked(ButtonEvent e)
		{
			// Taps count only while coins are being chosen and no reveal is pending.
			if (iPickState != PICK_WAIT || !pSprite_Timer.ActionsComplete())
			{
				return;
			}
			RevealCoin(e.eventID);
		}

		private void RevealCoin(Int32 iCoin)
		{
			Single fTime = PhantomUtil.PhantomGetTimeMS();
			// The prize is the next one in the list, not one tied to the tapped coin; iPicks moves
			// past it.
			global::PhantomPickemPrize pPrize = pPickList.prizes[iPicks++];
			Int32 iType = pPrize.iPrizeType;
			// The button is switched off, so the same coin cannot be picked twice, and the glow
			// loop treats it as revealed.
			pPalette_Coins.SetChildActive(iCoin, false);
			assetMap.pSample_Coin_select.Play();
			iCoinPrizeTypes[iCoin] = iType;
			iPrizeTypeCounts[iType]++;
			pSprites_Coins[iCoin].SetFadeLevel(0f);
			pSprites_CoinPrizes[iCoin].CreateFromAnimatingTileMap(assetMap.ae_CoinPrizes[iType]);
			pSprites_CoinPrizes[iCoin].SetFadeLevel(1f);
			pSprites_CoinPrizes[iCoin].QueueStartAnimation(fTime);
			if (iPrizeTypeCounts[iType] > 1)
			{
				// The second prize of a type swaps every revealed coin of that type to its glow,
				// and a third or later swaps them to the ring glow. For example, revealing minor,
				// grand, minor makes both minor coins glow.
				AnimatingAEComposition pGlow = iPrizeTypeCounts[iType] == 2 ? assetMap.ae_CoinGlows[iType] : assetMap.ae_CoinRingGlows[iType];
				for (Int32 i = 0; i < NUM_COINS; i++)
				{
					if (!pPalette_Coins.GetChildActive(i) && iCoinPrizeTypes[i] == iType)
					{
						pSprites_CoinPrizes[i].CreateFromAnimatingTileMap(pGlow);
						pSprites_CoinPrizes[i].SetFadeLevel(1f);
						pSprites_CoinPrizes[i].QueueStartAnimation(fTime);
					}
				}
			}
			// Once the list is used up, the coins lock, a 1000 ms pause is queued (none during
			// insta spins), and the award follows.
			if (iPicks >= pPickList.prizes.Count)
			{
				pPalette_Coins.SetActive(false);
				pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : 1000f);
				iPickState = PICK_AWARD;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			// The jackpot round runs only through its own steps and skips the touch handling
			// below.
			if (GetCurrentBonusID() == BONUS_ID_JACKPOT)
			{
				UpdateJackpotPick();
				return;
			}
			if (bWaitingForTouch)
			{
				// A released mouse button counts as the touch; insta spins go on without one.
				if (!PhantomUtil.IsMouseButtonUp() && !bInstaSpinsEnabled)
				{
					return;
				}
				bWaitingForTouch = false;
				// Queued fades are cleared first so that none of them can bring the loop or the
				// prompt back after they are hidden.
				pSprite_FreeGamesLoop.ClearActionsQueue();
				pSprite_FreeGamesLoop.SetFadeLevel(0f);
				pSprite_TouchToStart.ClearActionsQueue();
				pSprite_TouchToStart.SetFadeLevel(0f);
				pSlotCelebrationManager.StartFreeSpinMusic();
				SetFreeSpinWinOffset();
			}
			CheckPayoutStatus();
		}

		private void UpdateJackpotPick()
		{
			Single fTime = PhantomUtil.PhantomGetTimeMS();
			if (iPickState == PICK_POT)
			{
				// Unpicked coins are marked -1, their idle sprites are shown, and every button is
				// turned on for picking.
				assetMap.pSample_feature_wait.Play();
				for (Int32 i = 0; i < NUM_COINS; i++)
				{
					iCoinPrizeTypes[i] = -1;
					pSprites_CoinPrizes[i].SetFadeLevel(0f);
					pSprites_Coins[i].SetFadeLevel(1f);
					pSprites_Coins[i].StartAnimation();
				}
				pPalette_Coins.SetAllChildrenActive(true);
				pPalette_Coins.SetActive(true);
				iPickState = PICK_WAIT;
			}
			else if (iPickState == PICK_WAIT)
			{
				// Insta spins pick the active coins in index order until the list runs out and
				// RevealCoin moves the state on.
				if (bInstaSpinsEnabled)
				{
					for (Int32 i = 0; i < NUM_COINS && iPickState == PICK_WAIT; i++)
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
				// The last pick completed its jackpot: that jackpot pays, at the bet per line.
				Int32 iType = pPickList.prizes[pPickList.prizes.Count - 1].iPrizeType;
				// The bonus win is the math's final prize times the bet per line; for example, a
				// prize of 500 at a bet per line of 2 gives 1000 pennies.
				m_i64BonusWinAmount = pMath._lFinalPrizeValue * m_iBetPerLine;
				PhantomSample[] pJackpotSamples = { assetMap.pSample_grand_jackpot, assetMap.pSample_major_jackpot, assetMap.pSample_minor_jackpot, assetMap.pSample_mini_jackpot };
				// The sample and reveal for the jackpot are chosen by the prize type, in the order
				// grand, major, minor, mini.
				pJackpotSamples[iType].Play();
				assetMap.pSample_feature_wait.Stop();
				pSprite_PrizeFont.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64BonusWinAmount, m_iBetPerLine >= 100, false, m_iBetPerLine >= 100, 0));
				pSprite_PrizeFont.SetFadeLevel(1f);
				pSprites_PrizeReveals[iType].SetFadeLevel(1f);
				pSprites_PrizeReveals[iType].QueueStartAnimation(fTime);
				// The award is held for 3000 ms (none during insta spins) before PICK_DONE clears
				// the screen.
				pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : 3000f);
				iPickState = PICK_DONE;
			}
			else if (iPickState == PICK_DONE)
			{
				// Every pick sprite is hidden and the bowl is reset before CheckPayoutStatus hands
				// back.
				for (Int32 i = 0; i < NUM_COINS; i++)
				{
					pSprites_Coins[i].SetFadeLevel(0f);
					pSprites_CoinPrizes[i].SetFadeLevel(0f);
				}
				for (Int32 i = 0; i < pSprites_PrizeReveals.Length; i++)
				{
					pSprites_PrizeReveals[i].SetFadeLevel(0f);
				}
				pSprite_PrizeFont.SetFadeLevel(0f);
				pBatBowl.ResetBowl();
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
			// The free game music fades out before the base reels return.
			pSlotCelebrationManager.StopFreeSpinMusic(500f);
			SwitchReelSets(false);
		}

		private void SwitchReelSets(Boolean bFree)
		{
			HydraReelSet pBase = pListReelSets.At(REEL_SET_BASE);
			HydraReelSet pFree = pListReelSets.At(REEL_SET_FREE);
			if (bFree)
			{
				// The free reels are randomised only on entry; the base reels keep their last
				// stop.
				pFree.RandomizeReels();
			}
			pBase.SetIsActive(!bFree);
			pBase.SetIsVisible(!bFree);
			pBase.SetDoBroadcastLineInfo(!bFree);
			pFree.SetIsActive(bFree);
			pFree.SetIsVisible(bFree);
			pFree.SetDoBroadcastLineInfo(bFree);
			pSprite_BaseReelPlate.SetFadeLevel(bFree ? 0f : 1f);
			pSprite_BaseReelFrame.SetFadeLevel(bFree ? 0f : 1f);
			pSprite_FreeReelPlate.SetFadeLevel(bFree ? 1f : 0f);
			pSprite_FreeReelFrame.SetFadeLevel(bFree ? 1f : 0f);
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

			pSprite_Timer.Update();
			pPalette_Coins.Update();
			pBatBowl.Update();
			pSprite_BaseReelPlate.Update();
			pSprite_FreeReelPlate.Update();
			pSprite_BaseReelFrame.Update();
			pSprite_FreeReelFrame.Update();
			// The meters show each jackpot at the current bet per line.
			Int32[] iJackpots = pMath.GetJackpotValues();
			for (Int32 i = 0; i < pSprites_JackpotMeters.Length; i++)
			{
				pSprites_JackpotMeters[i].Update();
				pSprites_JackpotMeterFonts[i].SetText(HydraUtil.GetMoneyStringFromPennies(iJackpots[i] * m_iBetPerLine, m_iBetPerLine >= 100, false, m_iBetPerLine >= 100, 0));
				pSprites_JackpotMeterFonts[i].Update();
			}
			pSprite_InfoText.Update();
			pSprite_FreeGamesIntro.Update();
			pSprite_FreeGamesLoop.Update();
			pSprite_TouchToStart.Update();
			pSprite_Retrigger.Update();
			for (Int32 i = 0; i < NUM_COINS; i++)
			{
				pSprites_Coins[i].Update();
				pSprites_CoinPrizes[i].Update();
			}
			for (Int32 i = 0; i < pSprites_PrizeReveals.Length; i++)
			{
				pSprites_PrizeReveals[i].Update();
			}
			pSprite_PrizeFont.Update();
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			pSprite_BaseReelPlate.Draw();
			pSprite_FreeReelPlate.Draw();
			pSprite_BaseReelFrame.Draw();
			pSprite_FreeReelFrame.Draw();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// Later draws cover earlier ones: the meters first, then the bat bowl, the free game
			// art and the coins, with the prize reveal and award text on top.
			for (Int32 i = 0; i < pSprites_JackpotMeters.Length; i++)
			{
				pSprites_JackpotMeters[i].Draw();
				pSprites_JackpotMeterFonts[i].Draw();
			}
			pSprite_InfoText.Draw();
			pBatBowl.Draw();
			pSprite_FreeGamesIntro.Draw();
			pSprite_FreeGamesLoop.Draw();
			pSprite_TouchToStart.Draw();
			pSprite_Retrigger.Draw();
			for (Int32 i = 0; i < NUM_COINS; i++)
			{
				pSprites_Coins[i].Draw();
				pSprites_CoinPrizes[i].Draw();
			}
			for (Int32 i = 0; i < pSprites_PrizeReveals.Length; i++)
			{
				pSprites_PrizeReveals[i].Draw();
			}
			pSprite_PrizeFont.Draw();
		}
	}
}
