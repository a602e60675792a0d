/*
 * The base slot game calls the Init overrides in turn. The asset map must exist before the math
 * model is built, because the math loader comes from it. The math model must exist before the
 * symbols, which take their pays from it. The bonus queue runs trigger, transition in, leaf pick
 * and then free spins; a wheel round can also be queued before the pays. Each frame, UpdateBonus
 * drives a small state machine for the current bonus, and pSprite_BonusTimer's queued actions
 * decide when each step ends. iPickedWindow and pFreeSpinsInfo carry the pick result into the free
 * spin count. Every overlay sprite is drawn each frame and is hidden by a fade level of 0 when not
 * in use.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.PeekaBooPixieHD
{
	/// <summary>
	/// Five reels of four rows on the 50 lines of the 5x4 machines, the math filling its clumps each
	/// spin. Three or more free games symbols open the leaf pick: the four windows hide the math's
	/// free spin prizes and the one touched gives the free spins, whose pays the math multiplies;
	/// three or more in the free spins add a new draw of them. Three or more wheel symbols spin the
	/// wheel three times, each stop's prize a multiplier (below 20) or credits, paid as the credits
	/// times the multipliers at the bet per line.
	/// </summary>
	public class PeekaBooPixieHDSlotGame : HydraCommonSlotGame
	{
		#region CONST
		private const int NUM_PAYLINES = 50;
		private const int BONUS_SYMBOLS_NEEDED = 3;
		private const int WHEEL_SPINS = 3;
		/// <summary>
		/// Milliseconds, like every time this class passes to PhantomGetTimeMS-based queues.
		/// </summary>
		private const float WHEEL_SPIN_DURATION = 1500.0f;
		private const float PRIZE_SHOW_DURATION = 1500.0f;

		/// <summary>
		/// The steps of the pick and the wheel, made for this build.
		/// </summary>
		private const int PICK_STATE_WAIT = 0;
		private const int PICK_STATE_OPENING = 1;
		private const int PICK_STATE_DONE = 2;
		private const int WHEEL_STATE_WAIT = 0;
		private const int WHEEL_STATE_SPINNING = 1;
		private const int WHEEL_STATE_DONE = 2;
		#endregion

		private PeekaBooPixieHDAssetMap assetMap_PP;
		private PeekaBooPixieHDMathModel pMath;

		private PhantomSprite pSprite_BonusTimer = new PhantomSprite();
		private PhantomSprite pSprite_PickBackground;
		private PhantomSprite[] pSprites_PickWindows = new PhantomSprite[4];
		private PhantomSprite[] pSprites_PickPrizes = new PhantomSprite[4];
		private PhantomSprite pSprite_Wheel;
		private PhantomSprite pSprite_WheelPrize;
		private PhantomSprite pSprite_Congratulations;

		private BonusInformation pFreeSpinsInfo;
		private PhantomPickemPrizeList pPickPrizes;
		private int iPickState;
		/// <summary>
		/// -1 means no window has been chosen yet; GetNumberOfFreeSpinsAwarded gives 0 in that
		/// state.
		/// </summary>
		private int iPickedWindow = -1;

		private int iWheelState;
		private int iWheelSpin;
		/// <summary>
		/// Credits and the multiplier build up over the three spins and are only paid after the
		/// last one.
		/// </summary>
		private long lWheelCredits;
		private long lWheelMultiplier;

		public PeekaBooPixieHDSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Peek-a-Boo Pixie";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_PP.pSample_PPIntro;
		}

		#region INIT
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			iNumberOfReels = PeekaBooPixieHDEnums.REEL_COUNT;
			iNumberOfRows = PeekaBooPixieHDEnums.REEL_ROW_COUNT;
			m_iNumberOfPaylines = NUM_PAYLINES;
			// All 50 lines are always bet, so the bet count is not a player choice here.
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			fBaseReelStopTime = 250.0f;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_PP = new PeekaBooPixieHDAssetMap(atlas);
			assetMapManager.Add(assetMap_PP);
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			pMath = new PeekaBooPixieHDMathModel();
			mathModel = pMath;
			// The math loader comes from assetMap_PP, which only exists once InitializeAssetMaps
			// has run.
			mathModel.SetMathLoader(assetMap_PP.ml_CR);
			mathModel.InitMathVars();
		}

		public override void InitPaylineRenderer()
		{
			pPaylineConfiguration = new PaylineConfiguration_50_Lines_GPlus_5x4();
		}

		/// <summary>
		/// The symbols are their compositions (the wheel bonus its tile); the free spins have their
		/// own.
		/// </summary>
		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			PhantomRect rSize = assetMap_PP.cl_PP.GetRect(PeekaBooPixieHDEnums.COORDS_Symbol_Rect);
			pSymbols_Main = new HydraSymbol[PeekaBooPixieHDEnums.SYM_COUNT];
			pSymbols_Free = new HydraSymbol[PeekaBooPixieHDEnums.SYM_COUNT];
			// The main and free spin symbols share their ids, pays and size, and differ only in
			// their art.
			for (int i = 0; i < PeekaBooPixieHDEnums.SYM_COUNT; i++)
			{
				pSymbols_Main[i] = CreateSymbol(i, assetMap_PP.ae_MainSymbols[i], rSize);
				pSymbols_Free[i] = CreateSymbol(i, assetMap_PP.ae_FreeSymbols[i], rSize);
			}
		}

		private HydraSymbol CreateSymbol(int iSymbol, AnimatingTileMap pAnim, PhantomRect rSize)
		{
			// Any null art entry, not just the wheel symbol's, falls back to the wheel bonus tile.
			if (pAnim == null)
			{
				pAnim = assetMap_PP.pAnim_WheelBonusSymbol;
			}
			// The art is cloned, so each symbol animates its own copy and not the shared asset.
			HydraSymbol pSymbol = new HydraSymbol(iSymbol, pAnim.Clone(), rSize.w, rSize.h);
			pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(iSymbol));
			// Only SYM_WILD acts as wild, and only SYM_BONUS_FREE_GAMES counts as a bonus symbol
			// for the free spin trigger.
			pSymbol.SetWildBehavior(iSymbol == PeekaBooPixieHDEnums.SYM_WILD);
			pSymbol.SetIsBonusSymbol(iSymbol == PeekaBooPixieHDEnums.SYM_BONUS_FREE_GAMES);
			return pSymbol;
		}

		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet pReelSet = new HydraReelSet();
			// These delegates route reel landings and payout multipliers back to this game, so
			// GetMultiplierForPayout below applies to every reel set.
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(iSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.AttachPaylineRenderer(new PeekaBooPixieHDPaylineRenderer(assetMap_PP.CEL_XX_Pay_Box_Anim_AECompData, assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable));

			for (int i = 0; i < iNumberOfReels; i++)
			{
				// The reel rects run in reverse: reel 0 is FRM_XX_Reel_00.
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], iNumberOfRows, assetMap_PP.cl_PP.GetRect(PeekaBooPixieHDEnums.COORDS_FRM_XX_Reel_00 - i));
				// The stop sounds cycle: with three samples, reel 3 would use sample 0 and reel 4
				// sample 1.
				pReel.SetReelStopSound(assetMap_PP.pSamples_rstop[i % assetMap_PP.pSamples_rstop.Length]);
				pReelSet.Add(pReel);
			}

			// Only the main set starts active and visible and reports line info; the free spin set
			// stays hidden until the base game switches to it.
			bool bIsBaseSet = (iSetID == PeekaBooPixieHDEnums.REEL_SET_MAIN);
			pReelSet.SetIsActive(bIsBaseSet);
			pReelSet.SetIsVisible(bIsBaseSet);
			pReelSet.SetDoBroadcastLineInfo(bIsBaseSet);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			pSprite_PickBackground = CreateSprite(assetMap_PP.CEL_XX_Leaf_Transition_Pick_Background_Anim_AECompData, new PhantomPoint(0.5f, 0.5f));
			for (int i = 0; i < pSprites_PickWindows.Length; i++)
			{
				// The pick rects also run in reverse, so window i sits in COORDS_Pick_Rect_00 - i.
				// GetNearestPickWindow relies on the same mapping.
				PhantomPoint pMid = assetMap_PP.cl_PP.GetMidPoint(PeekaBooPixieHDEnums.COORDS_Pick_Rect_00 - i);
				pSprites_PickWindows[i] = CreateSprite(assetMap_PP.ae_pickem_bobbing_windows[i], pMid);
				// The prize texts start empty, in each window's own font; UpdatePick fills them in
				// when the windows open.
				pSprites_PickPrizes[i] = new PhantomSprite(string.Empty, assetMap_PP.pFont_Pickem_Window_Fonts[i]);
				pSprites_PickPrizes[i].SetMidPosition(pMid);
				pSprites_PickPrizes[i].SetFadeLevel(0.0f);
			}
			pSprite_Wheel = CreateSprite(assetMap_PP.CEL_Wheel_Spin_Background_AECompData, assetMap_PP.cl_PP.GetMidPoint(PeekaBooPixieHDEnums.COORDS_Wheel_Spin_Rect));
			// The first wheel font is only a placeholder; each spin rebuilds the text in that
			// spin's font.
			pSprite_WheelPrize = new PhantomSprite(string.Empty, assetMap_PP.pFont_Wheel[0]);
			pSprite_WheelPrize.SetMidPosition(assetMap_PP.cl_PP.GetMidPoint(PeekaBooPixieHDEnums.COORDS_Wheel_Spin_Font_Rect));
			pSprite_WheelPrize.SetFadeLevel(0.0f);
			pSprite_Congratulations = CreateSprite(assetMap_PP.Congratulations_Anim_For_Free_Spins, assetMap_PP.cl_PP.GetMidPoint(PeekaBooPixieHDEnums.COORDS_Congratulations_Tally_Rect));
		}

		private PhantomSprite CreateSprite(AnimatingAEComposition pComp, PhantomPoint pMid)
		{
			PhantomSprite pSprite = new PhantomSprite(pComp);
			pSprite.SetMidPosition(pMid);
			pSprite.SetFadeLevel(0.0f);
			return pSprite;
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();
			for (int i = 0; i < assetMap_PP.PAY_AEComps.Length; i++)
			{
				// One page per composition, in PAY_AEComps order, each centred on the same
				// midpoint as the pick background.
				m_pPaychartObject.AddPaychartPageSprite(CreateSprite(assetMap_PP.PAY_AEComps[i], new PhantomPoint(0.5f, 0.5f)));
			}
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			PeekaBooPixieHDCelebrations pCelebrations = new PeekaBooPixieHDCelebrations(m_bShowAsCash);
			// The four bang-up samples line up, in order, with the four win steps set a few lines
			// below.
			pCelebrations.InitBaseSamples(new PhantomSample[] { assetMap_PP.pSample_small_credit_1_sec, assetMap_PP.pSample_medium_credit_2_sec, assetMap_PP.pSample_large_credit_5_sec, assetMap_PP.pSample_top_credit_10_sec }, new PhantomSample[] { assetMap_PP.pSample_snap });
			pCelebrations.InitFreeSpinIntroSample(assetMap_PP.pSample_freespin_background_intro);
			pCelebrations.InitFreeSpinSamples(assetMap_PP.pSample_freespin_background, assetMap_PP.pSample_freespin_rollup, assetMap_PP.pSample_freespin_stinger);
			// One win step (wins in bets per line) per bang-up sample, counted up for as long as the
			// sample's name says (ms): the steps are made for this build.
			pCelebrations.SetWinAmountsAndCountupDurations(new int[] { 0, 10, 50, 200 }, new float[] { 1000f, 2000f, 5000f, 10000f });
			pCelebrations.SetBigWinAEComp(assetMap_PP.INF_XX_Big_Winner_Anim_AECompDataLoop, assetMap_PP.INF_XX_Big_Winner_Exit_Anim_AECompData, assetMap_PP.pFont_Big_Winner, assetMap_PP.cl_PP.GetMidPoint(PeekaBooPixieHDEnums.COORDS_Big_Winner_Font_Rect));
			pSlotCelebrationManager = pCelebrations;
		}
		#endregion

		#region FREE SPINS
		protected override bool OneTriggerSymbolPerReelMax()
		{
			// A reel with two free games symbols adds only one toward the trigger.
			return true;
		}

		protected override bool FreeSpinTriggerConditionsMet()
		{
			// The trigger needs free games symbols on at least three reels, counted over the reel
			// set in play at the time.
			return GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet()) >= BONUS_SYMBOLS_NEEDED;
		}

		/// <summary>
		/// The pick gives the free spins: the task is kept, its count set once a window opens.
		/// </summary>
		protected override void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddFreeSpinsBonusToQueue(theQueue);
			// The entry the base call just appended is the free spins task; it is kept so that
			// UpdatePick can write its spin count once a window is picked.
			pFreeSpinsInfo = theQueue.Last();
		}

		/// <summary>
		/// The leaf pick comes between the transition in and the free spins.
		/// </summary>
		protected override void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddTransInBonusToQueue(theQueue);
			// The leaf pick is appended after whatever the base transition in adds, so it runs
			// between that and the free spins.
			AddBonusToQueue(CreateBonusInformation(PeekaBooPixieHDEnums.BONUS_PICKEM, false, false), theQueue);
		}

		protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			// The prize value is a long and is cast to int. For example, picking window 2 when its
			// prize is 10 gives 10 free spins.
			return iPickedWindow >= 0 ? (int)pPickPrizes.prizes[iPickedWindow].iPrizeValue : 0;
		}

		/// <summary>
		/// A retrigger adds a new draw of the math's free spin prizes.
		/// </summary>
		protected override int GetNumberOfRetriggerSpinsAwarded(int iSetID)
		{
			// Only the first prize of the list the math returns is used.
			return (int)pMath.GetFreeSpinPickemPrizeList().prizes[0].iPrizeValue;
		}

		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();
			// All three cues share one start time, so the animation, the sound and the timer hold
			// begin together.
			float fTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_Congratulations.CreateFromAnimatingTileMap(assetMap_PP.Congratulations_Anim_For_Retrigger);
			ShowForAWhile(pSprite_Congratulations, fTime, PRIZE_SHOW_DURATION);
			pSprite_BonusTimerDummy.QueuePlaySound(fTime, assetMap_PP.pSample_retrigger);
			// The timer holds for the show time, or only 10 ms with insta spins; ShowForAWhile
			// also skips the animation in that case.
			pSprite_BonusTimerDummy.QueueDummyAction(fTime, bInstaSpinsEnabled ? 10.0f : PRIZE_SHOW_DURATION);
		}

		/// <summary>
		/// The free spins' pays are multiplied by the math's multiplier.
		/// </summary>
		public override int GetMultiplierForPayout()
		{
			// Outside the free spins, the base multiplier applies unchanged.
			return m_bDoingFreeSpins ? pMath.GetFSMultiplier() : base.GetMultiplierForPayout();
		}

		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_BonusTimerDummy.QueuePlaySound(fTime, assetMap_PP.pSample_leaves_spinning);
			pSprite_BonusTimerDummy.QueueDummyAction(fTime, bInstaSpinsEnabled ? 10.0f : PRIZE_SHOW_DURATION);
		}
		#endregion

		#region BONUS ROUNDS
		/// <summary>
		/// Three or more wheel symbols spin the wheel before the pays.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			// The wheel needs wheel symbols on three or more reels. For example, two on reel 0 and
			// one on reel 2 count as 2, so no wheel.
			if (GetNumberOfSymbolsOnReels(GetAppropriateReelSet(), PeekaBooPixieHDEnums.SYM_BONUS_WHEEL) >= BONUS_SYMBOLS_NEEDED)
			{
				BonusInformation pInfo = CreateBonusInformation(PeekaBooPixieHDEnums.BONUS_WHEEL, true, true);
				pInfo.bAddBonusOnlyPayoutEvent = true;
				AddBonusToQueue(pInfo, theQueue);
			}
		}

		/// <summary>
		/// The reels (one each at most) showing the symbol.
		/// </summary>
		private int GetNumberOfSymbolsOnReels(int iSetID, int iSymbol)
		{
			// Rows 1 to iNumberOfRows are scanned and row 0 is skipped; the break stops at the
			// first match, so each reel adds at most 1.
			HydraReelSet pSet = pListReelSets.At(iSetID);
			int iCount = 0;
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
			{
				for (int iRow = 1; iRow <= iNumberOfRows; iRow++)
				{
					if (pSet.GetSymbolImageIndex(iReel, iRow) == iSymbol)
					{
						iCount++;
						break;
					}
				}
			}
			return iCount;
		}

		public override void InitBonus()
		{
			base.InitBonus();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// Clearing the queue stops timing left from an earlier bonus from ending this one at
			// once.
			pSprite_BonusTimer.ClearActionsQueue();

			if (GetCurrentBonusID() == PeekaBooPixieHDEnums.BONUS_PICKEM)
			{
				// The prize list is drawn once per pick; window i shows prizes[i], and the touched
				// window's prize becomes the spin count.
				pPickPrizes = pMath.GetFreeSpinPickemPrizeList();
				iPickedWindow = -1;
				iPickState = PICK_STATE_WAIT;
				pSprite_PickBackground.SetFadeLevel(1.0f);
				for (int i = 0; i < pSprites_PickWindows.Length; i++)
				{
					// The bobbing animation is restored, because UpdatePick switches the windows
					// to their opening animation.
					pSprites_PickWindows[i].CreateFromAnimatingTileMap(assetMap_PP.ae_pickem_bobbing_windows[i]);
					pSprites_PickWindows[i].SetFadeLevel(1.0f);
					pSprites_PickWindows[i].QueueStartAnimation(fTime);
					pSprites_PickPrizes[i].SetFadeLevel(0.0f);
				}
				assetMap_PP.pSample_pickem.Play();
			}
			else if (GetCurrentBonusID() == PeekaBooPixieHDEnums.BONUS_WHEEL)
			{
				iWheelSpin = 0;
				lWheelCredits = 0;
				// Credits start at 0 and the multiplier at 1, so three multiplier stops pay 0 and
				// three credit stops pay their sum.
				lWheelMultiplier = 1;
				iWheelState = WHEEL_STATE_WAIT;
				// The bonus win stays 0 until the third spin sets it.
				m_i64BonusWinAmount = 0;
				pSprite_Wheel.SetFadeLevel(1.0f);
				pSprite_Wheel.QueueStartAnimation(fTime);
				assetMap_PP.pSample_wheel_background_music.Play();
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			pSprite_BonusTimer.Update();

			if (GetCurrentBonusID() == PeekaBooPixieHDEnums.BONUS_PICKEM)
			{
				UpdatePick();
			}
			else if (GetCurrentBonusID() == PeekaBooPixieHDEnums.BONUS_WHEEL)
			{
				UpdateWheel();
			}
		}

		/// <summary>
		/// A touch opens the window under it (the nearest one), showing its free spins and then
		/// the others'; the free spins are those of the window touched.
		/// </summary>
		private void UpdatePick()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			switch (iPickState)
			{
				case PICK_STATE_WAIT:
					// With insta spins the pick happens without a touch, at whatever mouse
					// coordinate is current.
					if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
					{
						iPickedWindow = GetNearestPickWindow(PhantomUtil.GetCurrentMouseCoord());
						// The free spins task gets its count right away, before the opening
						// animation ends.
						pFreeSpinsInfo.iFreeSpinCount = GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet());
						for (int i = 0; i < pSprites_PickWindows.Length; i++)
						{
							// The one touched first, then the others.
							float fOpen = fTime + (i == iPickedWindow ? 0.0f : 750.0f);
							pSprites_PickWindows[i].CreateFromAnimatingTileMap(assetMap_PP.ae_pickem_opening_windows[i]);
							pSprites_PickWindows[i].QueueStartAnimation(fOpen);
							pSprites_PickPrizes[i].SetText(pPickPrizes.prizes[i].iPrizeValue.ToString());
							// The touched window's prize fades to full and the others only to
							// half, over 250 ms.
							pSprites_PickPrizes[i].QueueFade(fOpen, 0.0f, i == iPickedWindow ? 1.0f : 0.5f, 250.0f);
						}
						pSprite_BonusTimer.QueuePlaySound(fTime, assetMap_PP.pSample_swipe_up);
						// The extra 750 ms covers the delayed opening of the other windows before
						// the pick ends; with insta spins the hold is only 10 ms.
						pSprite_BonusTimer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 10.0f : PRIZE_SHOW_DURATION + 750.0f);
						iPickState = PICK_STATE_OPENING;
					}
					break;
				case PICK_STATE_OPENING:
					// The bonus is held here until every action queued on pSprite_BonusTimer has
					// finished.
					if (pSprite_BonusTimer.ActionsComplete())
					{
						pSprite_PickBackground.SetFadeLevel(0.0f);
						for (int i = 0; i < pSprites_PickWindows.Length; i++)
						{
							pSprites_PickWindows[i].SetFadeLevel(0.0f);
							// Pending fades are cleared so that the prize texts cannot fade back
							// in once they are hidden.
							pSprites_PickPrizes[i].ClearActionsQueue();
							pSprites_PickPrizes[i].SetFadeLevel(0.0f);
						}
						ShowForAWhile(pSprite_Congratulations, fTime, PRIZE_SHOW_DURATION);
						assetMap_PP.pSample_congrats_1.Play();
						iPickState = PICK_STATE_DONE;
						// This is reached only once per pick, on the move to PICK_STATE_DONE.
						CheckPayoutStatus();
					}
					break;
			}
		}

		private int GetNearestPickWindow(PhantomPoint pTouch)
		{
			int iNearest = 0;
			float fNearest = float.MaxValue;
			for (int i = 0; i < pSprites_PickWindows.Length; i++)
			{
				// A touch inside a rect picks it right away; otherwise the window whose centre is
				// nearest wins.
				PhantomRect pRect = assetMap_PP.cl_PP.GetRect(PeekaBooPixieHDEnums.COORDS_Pick_Rect_00 - i);
				if (pRect.Contains(pTouch))
				{
					return i;
				}
				PhantomPoint pMid = pRect.Center();
				// Squared distance is enough to find the nearest, so no square root is taken. For
				// example, a touch 3 and 4 units from a centre scores 25.
				float fDistance = (pMid.x - pTouch.x) * (pMid.x - pTouch.x) + (pMid.y - pTouch.y) * (pMid.y - pTouch.y);
				// Because the test is strict, a tie keeps the lower index.
				if (fDistance < fNearest)
				{
					fNearest = fDistance;
					iNearest = i;
				}
			}
			return iNearest;
		}

		/// <summary>
		/// A touch spins the wheel; each stop's prize multiplies (below 20) or adds credits; after
		/// the third the credits times the multipliers are paid at the bet per line.
		/// </summary>
		private void UpdateWheel()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			switch (iWheelState)
			{
				case WHEEL_STATE_WAIT:
					if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
					{
						// The stop and its prize are both asked of the math with the spin index,
						// so each of the three spins can have its own prizes.
						int iPrize = pMath.GetPrizeForWheelStop(pMath.GetNextWheelStop(iWheelSpin), iWheelSpin);
						if (pMath.IsWheelPrizeAMultiplier(iPrize))
						{
							// For example, if the math treats the stops 5, 100 and 3 as a
							// multiplier, credits and a multiplier, the result is multiplier 15
							// and credits 100. At a bet per line of 2, that pays 15 × 100 × 2 =
							// 3000.
							lWheelMultiplier *= iPrize;
							// The font is chosen by spin index, so pFont_Wheel needs at least
							// WHEEL_SPINS entries.
							pSprite_WheelPrize.CreateFromText(iPrize + "x", assetMap_PP.pFont_Wheel[iWheelSpin]);
						}
						else
						{
							lWheelCredits += iPrize;
							pSprite_WheelPrize.CreateFromText(iPrize.ToString(), assetMap_PP.pFont_Wheel[iWheelSpin]);
						}
						pSprite_WheelPrize.SetMidPosition(assetMap_PP.cl_PP.GetMidPoint(PeekaBooPixieHDEnums.COORDS_Wheel_Spin_Font_Rect));
						pSprite_WheelPrize.SetFadeLevel(0.0f);
						float fSpin = bInstaSpinsEnabled ? 10.0f : WHEEL_SPIN_DURATION;
						pSprite_BonusTimer.QueuePlaySound(fTime, assetMap_PP.pSample_start_wheel);
						pSprite_BonusTimer.QueuePlaySound(fTime + fSpin, assetMap_PP.pSample_stop_wheel);
						// The prize text fades in over 100 ms, just as the wheel stops.
						pSprite_WheelPrize.QueueFade(fTime + fSpin, 0.0f, 1.0f, 100.0f);
						// The timer covers the spin plus the prize show; with insta spins it
						// covers only the 10 ms spin.
						pSprite_BonusTimer.QueueDummyAction(fTime, fSpin + (bInstaSpinsEnabled ? 0.0f : PRIZE_SHOW_DURATION));
						iWheelState = WHEEL_STATE_SPINNING;
					}
					break;
				case WHEEL_STATE_SPINNING:
					if (pSprite_BonusTimer.ActionsComplete())
					{
						pSprite_WheelPrize.ClearActionsQueue();
						pSprite_WheelPrize.SetFadeLevel(0.0f);
						iWheelSpin++;
						// After the third spin (iWheelSpin reaching 3) the wheel is done;
						// otherwise it waits for the next touch.
						iWheelState = iWheelSpin < WHEEL_SPINS ? WHEEL_STATE_WAIT : WHEEL_STATE_DONE;
						if (iWheelState == WHEEL_STATE_DONE)
						{
							// The pay is worked out in long arithmetic once, at the end, from the
							// credits and multiplier gathered over the three spins.
							m_i64BonusWinAmount = lWheelCredits * lWheelMultiplier * m_iBetPerLine;
							pSprite_Wheel.SetFadeLevel(0.0f);
							assetMap_PP.pSample_wheel_background_music.Stop();
							CheckPayoutStatus();
						}
					}
					break;
			}
		}

		private void ShowForAWhile(PhantomSprite pSprite, float fTime, float fDuration)
		{
			// With insta spins nothing is queued, and the sprite keeps its current fade.
			if (bInstaSpinsEnabled)
			{
				return;
			}
			pSprite.ClearActionsQueue();
			// The sprite fades in over 250 ms, animates, and fades out over 250 ms starting
			// fDuration ms after fTime.
			pSprite.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			pSprite.QueueStartAnimation(fTime);
			pSprite.QueueFade(fTime + fDuration, 1.0f, 0.0f, 250.0f);
		}
		#endregion

		#region RENDER
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// Every overlay sprite is updated and drawn every frame, whichever bonus is running;
			// the unused ones stay hidden at fade level 0.
			pSprite_PickBackground.Update();
			pSprite_PickBackground.Draw();
			for (int i = 0; i < pSprites_PickWindows.Length; i++)
			{
				pSprites_PickWindows[i].Update();
				pSprites_PickWindows[i].Draw();
				pSprites_PickPrizes[i].Update();
				pSprites_PickPrizes[i].Draw();
			}
			pSprite_Wheel.Update();
			pSprite_Wheel.Draw();
			pSprite_WheelPrize.Update();
			pSprite_WheelPrize.Draw();
			pSprite_Congratulations.Update();
			pSprite_Congratulations.Draw();
		}
		#endregion
	}
}
