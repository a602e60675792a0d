/*
 * Runs a pick-or-spin wheel bonus as a state machine in iState, advanced once per frame by Update.
 * Start plays the intro transition. SetupSpinMath loads the predetermined wheel stops and the pick
 * prizes from the math model. Each round, the choice returned by MrM.HandleInput either spins the
 * wheel to the next stop or collects. A landed credit value is added to the credit meter; a
 * multiplier symbol adds a multiple of what the meter already shows. Timed actions queued on
 * pSprite_Transition act as the wait gate between states. Collecting runs TransOut, which books
 * the payout into the parent game and moves on to STATE_DONE.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyBigMoneyReel {
	public class MonopolyBigMoneyUtilityWheelBonus
	{
		/// <summary>
		/// Values of iState. Start sets TRANS_IN, TransOut sets TRANS_OUT, and Update sets every
		/// other value. IDLE and DONE have no case in Update, so nothing advances out of them.
		/// </summary>
		private const int STATE_IDLE = 0;
		private const int STATE_TRANS_IN = 1;
		private const int STATE_MAKE_THE_CHOICE = 2;
		private const int STATE_WAIT_FOR_REEL = 3;
		private const int STATE_REEL_CLEANUP = 4;
		private const int STATE_COLLECT_PRIZE = 5;
		private const int STATE_TRANS_OUT = 6;
		private const int STATE_DONE = 7;

		/// <summary>
		/// About 1066.67 time units: the delay after the transition starts before the bonus layers
		/// are shown or hidden and the intro voice plays.
		/// </summary>
		private const float TRANSITION_FLASH_TIME						= 3200.0f / 3.0f;

		/// <summary>
		/// Index into pReel_BonusWheel.slotSymbols of the symbol the indicator tracks and whose pay
		/// is read as the prize when the wheel lands.
		/// </summary>
		private const int TARGET_SYMBOL = 3;

		private MonopolyBigMoneyReelSlotGame	pSlot_Parent;
		private MonopolyBigMoneyReelAssetMap	pAssetMap_Parent;

		private MonopolyBigMoneyReelMathModel	mathModel;

		private	HydraSlotReel			pReel_BonusWheel;

		private PhantomSprite			pSprite_BlackBkg;
		private PhantomSprite			pSprite_IndicatorFlash;
		private PhantomSprite			pSprite_Background;

		private PhantomSprite			pSprite_Wheel_Background;

		private PhantomSprite			pSprite_SymbolWinAnimX;

		private PhantomSprite			pSprite_Transition;

		private PhantomSprite pSprite_BG_WheelCurve_Left;
		private PhantomSprite pSprite_BG_WheelCurve_Right;
		private PhantomSprite pSprite_BG_Wheel_Overlay;

		/// <summary>
		/// Five credit values times three font sprites each, stored at value index + 5 * copy. Copy
		/// 0 goes into the base symbol compositions and copies 1 and 2 go into the two clones made
		/// per value in InitSymbols.
		/// </summary>
		private PhantomSprite[]			pSprite_SymbolFonts								= new PhantomSprite[15];
		/// <summary>
		/// Each click flash fades in over 50 and out over the remaining 200, so one flash spans
		/// 250.
		/// </summary>
		private const float INDICATOR_FLASH_DURATION_TOTAL = 250f;
		private const float INDICATOR_FLASH_DURATION_ON = 50f;
		private const float INDICATOR_FLASH_DURATION_OFF = INDICATOR_FLASH_DURATION_TOTAL - INDICATOR_FLASH_DURATION_ON;
		/// <summary>
		/// On landing, 4 pulses of 125 in plus 125 out give 1000 of flashing.
		/// </summary>
		private const float INDICATOR_PULSE_DURATION = 125f;
		private const int INDICATOR_PULSE_AMOUNT = 4;

		private PhantomSprite			pSprite_BonusMeter;
		private PhantomSprite			musicController						= new PhantomSprite();
		private PhantomSprite			soundController						= new PhantomSprite();

		private CreditAccumulator		creditAccum;

		/// <summary>
		/// Credit or multiplier value at each strip position, as given by the math model. Each
		/// entry must be one of valuesByID or the lookup in InitSymbols throws
		/// KeyNotFoundException.
		/// </summary>
		private int[]										reelStripValues;
		private int[]										valuesByID;

		private RandomWithoutRepeat rwr_ClickSounds									= null;
		private RandomWithoutRepeat rwr_CreditsWonVoice								= null;
		private RandomWithoutRepeat rwr_SpinVoice									= null;
		private RandomWithoutRepeat rwr_PickHandVoice								= null;
		private RandomWithoutRepeat rwr_BigWinVoice									= null;

		/// <summary>
		/// Y threshold set in Init_Symbols_BonusReel; CheckForSymbolChange compares the tracked
		/// symbol against it to detect a symbol passing the indicator.
		/// </summary>
		private																float symbolSwitchPosition				= 0.0f;	

		/// <summary>
		/// Timer IDs start at -1 and are replaced by the IDs returned from
		/// HydraTime.InitializeTimer in InitSprites.
		/// </summary>
		private int													timerID_IndicatorFlashing = -1;
		private bool												isIndicatorFlashingActive = false;
		private int													timerID_SetVisable = -1;
		private int													timerID_SetInvisable = -1;

		/// <summary>
		/// Symbol under the indicator; the flash sprite follows its position every frame and its
		/// pay becomes the prize on landing.
		/// </summary>
		private HydraSymbol lastSymbol;
		private PhantomSample pSample_pickHandTarget;

		private int iState;
		/// <summary>
		/// Index of the next entry in stopList. It is reset in SetupSpinMath and incremented once
		/// per spin, so spins beyond the list length would index past its end.
		/// </summary>
		private int targetReelStopIndex			= 0;

		private MonopolyBigMoneyUtilityWheelBonus_MrM MrM;

		private List<int> stopList;

		/// <summary>
		/// Copied to MrM in Start. When true, the bonus skips audio, animations and meter count-ups
		/// and places the wheel directly.
		/// </summary>
		public		bool bInstaSpinsEnabled			= false;
		/// <summary>
		/// The first spin after a non-insta Start plays spin voice 0; each later spin plays the
		/// index drawn from rwr_SpinVoice on the previous spin.
		/// </summary>
		private		int			spinVoiceID											= 0;
		//============================================================================
		// 
		//============================================================================
		public MonopolyBigMoneyUtilityWheelBonus(MonopolyBigMoneyReelSlotGame pGame, MonopolyBigMoneyReelAssetMap assetMap)
		{
			pSlot_Parent		= pGame;
			pAssetMap_Parent	= assetMap;

			// The as-cast yields null for any other math model type, and InitSymbols would then
			// throw on its first use.
			mathModel = pGame.mathModel as MonopolyBigMoneyReelMathModel;

			rwr_ClickSounds				= new RandomWithoutRepeat(0, 7);
			rwr_CreditsWonVoice			= new RandomWithoutRepeat(0, 4);
			rwr_SpinVoice				= new RandomWithoutRepeat(1, 5);
			rwr_PickHandVoice			= new RandomWithoutRepeat(0, 3);
			rwr_BigWinVoice				= new RandomWithoutRepeat(0, 11);

			// InitSymbols must run before InitSprites because it creates pReel_BonusWheel, whose
			// first symbol sizes the indicator flash sprite.
			InitSymbols();

			InitSprites();

			MrM = new MonopolyBigMoneyUtilityWheelBonus_MrM(assetMap);
		}
		//============================================================================
		// 
		//============================================================================
		
		public long GetFinalPayout()
		{
			// Example: a utilities result of 350 with a bet per line of 2 gives 700.
			return mathModel.GetUtilitiesFinalResult() * this.pSlot_Parent.GetBetPerLine();
		}
		
		//============================================================================
		// 
		//============================================================================
		public void Start()
		{			
			// MrM gets the insta flag before anything it does for this bonus.
			MrM.bInstaSpinsEnabled = bInstaSpinsEnabled;
			// 1 is STATE_TRANS_IN. Update stays there until pSprite_Transition has finished its
			// queued actions, so the intro animation and fade below set how long it lasts.
			iState = 1;

			float time = HydraTime.Time;
			if (!bInstaSpinsEnabled)
			{
				PlayTriggerSound();
				// Restarts the intro from frame 0 at full opacity and fades it out instantly once
				// its full animation duration has passed.
				pSprite_Transition.SetFadeLevel(1.0f);
				pSprite_Transition.GetAnimatingTileMap().SetCurrentFrame(0);
				pSprite_Transition.QueueStartAnimation(time);
				pSprite_Transition.QueueFade(HydraTime.Time + pAssetMap_Parent.pAEComp_Bonus_Intro.GetAnimationDuration(), 1.0f, 0.0f, 0.0f);

				pSprite_Transition.QueuePlaySound(time + TRANSITION_FLASH_TIME, pAssetMap_Parent.pSample_en_US_UtilitiesIntro1);

				// After the flash delay, SetVisable shows the wheel, backgrounds and meter behind
				// the transition. In insta mode no timer starts here.
				HydraTime.StartTimer(TRANSITION_FLASH_TIME, false, this.timerID_SetVisable);

				time += TRANSITION_FLASH_TIME;
				spinVoiceID = 0;
			}

			// Starts the wheel at a random stop and resets the tracked symbol to the one now at
			// the target slot.
			pReel_BonusWheel.SetReelPosition(pReel_BonusWheel.GetRandomReelStop());
			lastSymbol = pReel_BonusWheel.slotSymbols[TARGET_SYMBOL];
		}

		private void PlayTriggerSound()
		{
			pAssetMap_Parent.pSample_MBM_UtilitiesMusic_Intro.Play();
			// The music loop is queued to start exactly when the intro sample ends.
			musicController.QueuePlaySound(HydraTime.Time + (this.pAssetMap_Parent.pSample_MBM_UtilitiesMusic_Intro.GetSampleLength()), this.pAssetMap_Parent.pSample_MBM_UtilitiesMusic_Loop, true);
		}

		//============================================================================
		// 
		//============================================================================
		public void SetupSpinMath()
		{
			// Must be called before the first spin, since SpinWheel reads stopList at
			// targetReelStopIndex.
			targetReelStopIndex = 0;
			
			stopList				= mathModel.GetUtilitiesReelStops();
			
			// Builds a comma-separated debug line of the stops; TrimEnd removes the trailing
			// comma.
			string result			= "[";
			foreach(int thispos in stopList)
			{
				result += thispos + ",";
			}
			result					= "StopList:[" +  result.TrimEnd(new char[] {','}) + "]";
			Debug.Log(result);
			
			// MrM receives the pick prize list for the same bonus.
			MrM.SetPrizeList(mathModel.GetUtilitiesPickemPrizeList());
		}

		private void InitSymbols()
		{
			reelStripValues = mathModel.GetUtilitiesBigReelStrip();
			// Index in this array is the symbol index. The five positive entries are credit
			// values. -2 and -3 mark the multiplier symbols, which Update turns into a multiple of
			// the current meter value.
			valuesByID = new int[] { 20, 50, 100, 200, 500, -2, -3};

			// The strip translated from values to symbol indices, as HydraSlotReel takes it.
			int[] iReelStop = new int[reelStripValues.Length];

			AnimatingAEComposition[] pSymbolAECompData = GetSymbolAEComps();
			PhantomRect pRect_Ute_Wheel_Symbol = pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetRect((int)MonopolyBigMoneyReelRectID.RECT_ID__UTILITY_WHEEL_SYMBOL);
			// Maps each value to its symbol; a duplicate value in valuesByID would make Add throw.
			Dictionary<int, HydraSymbol> symbolsByVal = new Dictionary<int, HydraSymbol>();

			HydraSymbol[] pUtilityWheelReelSyms = new HydraSymbol[7];
			HydraSymbol tmpHSym;
			for (int symbolValIndex = 0; symbolValIndex < 7; symbolValIndex++)
			{
				tmpHSym = new HydraSymbol(symbolValIndex, null, pRect_Ute_Wheel_Symbol.w, pRect_Ute_Wheel_Symbol.h);
				tmpHSym.SetSymbolPay(new int[] { valuesByID[symbolValIndex] });
				tmpHSym.SetAECompAsSymbolAnimation(pSymbolAECompData[symbolValIndex]);
				symbolsByVal.Add(valuesByID[symbolValIndex], tmpHSym);
				pUtilityWheelReelSyms[symbolValIndex] = tmpHSym;
				// For each credit value, two clones get their font layer replaced with font copies
				// 1 and 2 and are returned to the pool. Example: value index 2 uses font sprites 7
				// and 12.
				if (symbolValIndex < 5)
				{
					for (int i = 0; i < 2; i++)
					{
						tmpHSym = tmpHSym.Clone(true);
						AnimatingAEComposition pATM = tmpHSym.GetAECompSymbolAnimations().At(0).GetAEComp();
						pATM.GetLayer(1).SetReplacementSprite(pSprite_SymbolFonts[symbolValIndex + (5 * (i + 1))]);

						tmpHSym.ReleaseToPool();
					}
				}
				
			}
			string symbolResults = string.Empty;
			for (int i = 0; i < iReelStop.Length; i++)
			{
				// Example: a strip value of 100 maps to the symbol at index 2.
				iReelStop[i] = symbolsByVal[reelStripValues[i]].GetIndex();
				symbolResults += iReelStop[i] + ",";
			}
			Debug.Log("ReelStrip:" + symbolResults.TrimEnd(new char[] {','}));
		
			
			// Builds and configures the reel from the seven base symbols and the translated strip.
			Init_Symbols_BonusReel(pUtilityWheelReelSyms,  iReelStop);
		}
		
		/// <summary>
		/// Depends on valuesByID already being set, for the array length and the font text.
		/// </summary>
		private AnimatingAEComposition[] GetSymbolAEComps()
		{
			int i, j;
			PhantomPoint p = new PhantomPoint(0.5f, 0.5f);

			AnimatingAEComposition[] pSymbolAECompData = new AnimatingAEComposition[valuesByID.Length];
			PhantomSprite newSprite = null;

			// Each credit value gets three font sprites showing its number; copy 0 replaces layer
			// 1 of a clone of the A-symbol composition.
			for (i = 0; i < 5; i++)
			{
				for (j = 0; j < 3; j++)
				{
					pSprite_SymbolFonts[i + (5 * j)] = PhantomSpriteFactory.CreateFontSprite(pAssetMap_Parent.pFont_BonusWheelSymFont, p, 1.0f, valuesByID[i].ToString(), 1.0f);
				}

				pSymbolAECompData[i] = pAssetMap_Parent.pAEComp_Bonus_Wheel_Sym_A_AECompData.Clone() as AnimatingAEComposition;
				pSymbolAECompData[i].GetLayer(1).SetReplacementSprite(pSprite_SymbolFonts[i]);
			}

			// The two multiplier symbols share a clone of the B composition whose layer 0 is
			// replaced by a running idle animation: 2x for index 5 (value -2) and 3x for index 6
			// (value -3).
			newSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_Parent.pAEComp_Bonus_Wheel_Sym_B2xIdle_AECompData, new PhantomPoint(), 1.0f);
			newSprite.StartAnimation();
			pSymbolAECompData[5] = pAssetMap_Parent.pAEComp_Bonus_Wheel_Sym_B_AECompData.Clone() as AnimatingAEComposition;
			pSymbolAECompData[5].GetLayer(0).SetReplacementSprite(newSprite);			
			
			newSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_Parent.pAEComp_Bonus_Wheel_Sym_B3xIdle_AECompData, new PhantomPoint(), 1.0f);
			newSprite.StartAnimation();
			pSymbolAECompData[6] = pAssetMap_Parent.pAEComp_Bonus_Wheel_Sym_B_AECompData.Clone() as AnimatingAEComposition;
			pSymbolAECompData[6].GetLayer(0).SetReplacementSprite(newSprite);			

			return pSymbolAECompData;
		}
		
		private void Init_Symbols_BonusReel(HydraSymbol[] symbols, int[] reelStrip)
		{
			PhantomRect pRect_Ute_Wheel = pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetRect((int)MonopolyBigMoneyReelRectID.RECT_ID__UTILITY_WHEEL);
			pReel_BonusWheel = new HydraSlotReel((int)MonopolyBigMoneyReelReelID.SLOTS_REEL, symbols, reelStrip, (int)MonopolyBigMoneyReelSlotHeightID.BASE_3x5, pRect_Ute_Wheel, true);
			// The handler does nothing. Landing is detected in Update by polling the reel's
			// iState.
			pReel_BonusWheel.AttachHandleReelLandedEventDelegate(HandleReelLanded);
			
			pReel_BonusWheel.SetDoesReelWindUpBeforeSpinning( false );
			pReel_BonusWheel.SetStandardNorvaTixSpeed( 0.0022f );
			pReel_BonusWheel.SetBounceEnabled( false );					//! IMPORTANT:  TURN OFF ALL BOUNCING!!!
			pReel_BonusWheel.SetUseDirectSymbolSizeOption( true );
			pReel_BonusWheel.SetAlwaysAdjustReelWhenStopping( false );	//! IMPORTANT:  TURN OFF ALWAYS ADJUST!!!
			pReel_BonusWheel.SetDoesAdjustReelStops( false );			//! IMPORTANT:  TURN OFF ADJUST!!!
			pReel_BonusWheel.SetSlowDownAmount( 0.002f );
			pReel_BonusWheel.fReelSlowDownDuration				= 1500.0f;

			// The reel is hidden until SetVisable. Update is called here so symbol positions exist
			// before they are read below.
			pReel_BonusWheel.SetInvisible();
			pReel_BonusWheel.Update();

			lastSymbol = pReel_BonusWheel.slotSymbols[TARGET_SYMBOL];
			// The threshold is the tracked symbol's mid y plus half its height. Example: mid 0.40
			// and height 0.10 give 0.45.
			symbolSwitchPosition = lastSymbol.GetMidPosition().y + (this.lastSymbol.GetSymbolHeight()/2);
			Debug.Log(symbolSwitchPosition);
		}

		//============================================================================
		// 
		//============================================================================
		private void InitSprites()
		{
			PhantomPoint pMidPoint = new PhantomPoint(0.5f, 0.5f);

			// Full-screen dimmer, scaled to twice the unit size and kept invisible until
			// SetVisable.
			pSprite_BlackBkg				= PhantomSpriteFactory.CreateTextureSprite(this.pSlot_Parent.GetScreenDimmer(), new PhantomPoint(0.5f, 0.5f), 1.0f);
			pSprite_BlackBkg.SetDesiredDimensions(2.0f, 2.0f);
			pSprite_BlackBkg.SetFadeLevel(0.0f);

			pSprite_Transition				= PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_Parent.pAEComp_Bonus_Intro, pMidPoint, 0.0f);

			pSprite_Background				= PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_Parent.pAEComp_Bonus_Bkg_AECompData, pMidPoint, 0.0f);
			pSprite_Wheel_Background		= PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_Parent.pAEComp_Bonus_Wheel_Bkg_AECompData, pMidPoint, 0.0f);

			// Additive white box the size of one wheel symbol, invisible until a flash or pulse
			// fades it in.
			pSprite_IndicatorFlash			= PhantomSpriteFactory.CreateTextureSprite(this.pSlot_Parent.GetWhiteBox(), new PhantomPoint(0.5f, 0.5f), 0.0f);
			pSprite_IndicatorFlash.SetDesiredDimensions(pReel_BonusWheel.slotSymbols[0].GetSymbolWidth(), pReel_BonusWheel.slotSymbols[0].GetSymbolHeight());
			pSprite_IndicatorFlash.SetAdditive(true);

			// Places the multiplier win animation at the wheel midpoint, shifted by layer 0's
			// frame-0 x offset from centre and scaled as that layer is. Example: xPos 0.52 moves
			// it 0.02 right.
			PhantomAfterEffectsFrameInfo afterEffectsFrameInfo = pAssetMap_Parent.pAEComp_Bonus_Wheel_Sym_B_AECompData.GetLayer(0).GetFrame(0);
			PhantomPoint winSymbolMidPoint = pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetNewMidPoint((int)MonopolyBigMoneyReelRectID.RECT_ID__UTILITY_WHEEL);
			winSymbolMidPoint.x += afterEffectsFrameInfo.xPos - 0.5f;

			pSprite_SymbolWinAnimX	= PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_Parent.pAEComp_Bonus_Wheel_Sym_B2xWin_AECompData, winSymbolMidPoint, 0.0f);
			pSprite_SymbolWinAnimX.SetXScale(afterEffectsFrameInfo.xScale);
			pSprite_SymbolWinAnimX.SetYScale(afterEffectsFrameInfo.yScale);

			PhantomRect ute_WheelMeterRect = pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetRect((int)MonopolyBigMoneyReelRectID.RECT_ID__BONUS_METER);
			// Meter text starts as a placeholder, and the accumulator is set to 0. The value shown
			// comes from creditAccum, which counts up with a bangup sound and stinger.
			pSprite_BonusMeter			= PhantomSpriteFactory.CreateFontSprite(pAssetMap_Parent.pFont_BonusMeterFont, ute_WheelMeterRect.Center(), 0.0f, "100", ute_WheelMeterRect.w);
			creditAccum = new CreditAccumulator(pSprite_BonusMeter);
			creditAccum.AttachBangupAndStinger(pAssetMap_Parent.pSample_BANGUP2[0], pAssetMap_Parent.pSample_BANGUP2_STINGER[0]);
			
			creditAccum.iCurrentValue	= 0;
	
			pSprite_BG_Wheel_Overlay = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_Parent.pTexture_WheelOverlay, pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetMidPoint((int)MonopolyBigMoneyReelRectID.RECT_ID__UTILITY_WHEEL), 0.0f);
			pSprite_BG_WheelCurve_Right = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_Parent.pTexture_WheelCurve, pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetMidPoint((int)MonopolyBigMoneyReelRectID.RECT_ID__BG_WHEEL_CURVE_RIGHT), 0.0f);
			pSprite_BG_WheelCurve_Left = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_Parent.pTexture_WheelCurve, pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetMidPoint((int)MonopolyBigMoneyReelRectID.RECT_ID__BG_WHEEL_CURVE_LEFT), 0.0f);
			pSprite_BG_WheelCurve_Left.SetHorizontalFlip(true);
			// The overlay keeps its own x but takes the left curve's y.
			pSprite_BG_Wheel_Overlay.SetMidPositionXY(pSprite_BG_Wheel_Overlay.GetMidPosition().x, pSprite_BG_WheelCurve_Left.GetMidPosition().y);

			// Registers the callbacks. Start, TransOut and SpinWheel later start these timers by
			// ID.
			timerID_SetVisable = HydraTime.InitializeTimer(this.timerID_SetVisable, SetVisable);
			timerID_SetInvisable = HydraTime.InitializeTimer(this.timerID_SetInvisable, SetInvisible);
			timerID_IndicatorFlashing = HydraTime.InitializeTimer(this.timerID_IndicatorFlashing, DoIndicatorFlashing);
		}
		//============================================================================
		// 
		//============================================================================
		public bool IsDone()
		{
			return iState == STATE_DONE;
		}

		//============================================================================
		//
		//============================================================================
		public bool ShouldRenderGameLayers()
		{
			// The parent game's layers are drawn only before the bonus starts and from the outro
			// on, when the bonus no longer covers the screen.
			return iState == STATE_IDLE || iState == STATE_TRANS_OUT || iState == STATE_DONE;
		}
		
		//============================================================================
		//
		//============================================================================
		private void HandleReelLanded(int reelID)
		{
		}
		
		//=============================	
		private void TransOut()
		{
			// Books the payout before the state change, in both normal and insta modes.
			this.InitWinningLine();

			iState = STATE_TRANS_OUT;
			if (!bInstaSpinsEnabled)
			{
				musicController.QueueStopSound(HydraTime.Time, pAssetMap_Parent.pSample_MBM_UtilitiesMusic_Loop);
				musicController.QueuePlaySound(HydraTime.Time, pAssetMap_Parent.pSample_MBM_UtilitiesMusicEnding);

				pSprite_Transition.SetFadeLevel(1.0f);
				pSprite_Transition.GetAnimatingTileMap().SetCurrentFrame(0);
				pSprite_Transition.QueueStartAnimation(HydraTime.Time);
				pSprite_Transition.QueueFade(HydraTime.Time + pAssetMap_Parent.pAEComp_Bonus_Intro.GetAnimationDuration(), 1.0f, 0.0f, 0.0f);

				// Hides the bonus layers after the flash delay while the outro transition plays
				// over them.
				HydraTime.StartTimer(TRANSITION_FLASH_TIME, false, timerID_SetInvisable);
                // Example: with a total bet of 50, a payout of 1250 or more plays a big-win voice.
                if (this.GetFinalPayout() >= this.pSlot_Parent.GetTotalBetAmount(true) * 25)   
                {
                    this.pAssetMap_Parent.pSamples_en_US_UtilitiesOutroBig[this.rwr_BigWinVoice.GetNextIndex()].Play();
                }
                else
                {
                    this.pAssetMap_Parent.pSample_en_US_UtilitiesOutro.Play();
                }
			} else
			{
				// Insta mode hides at once, and with no transition actions queued TRANS_OUT can
				// complete right away.
				SetInvisible();
			}
			

		}


		//============================================================================
		//
		//============================================================================
		private void SpinWheel(float delay)
		{	
			// Stop position is the math model stop minus 3, wrapped around the strip. Example:
			// strip length 20 and stop 1 give (1 + 20 - 3) % 20 = 18.
			int position = (this.stopList[this.targetReelStopIndex] + reelStripValues.Length - 3) % reelStripValues.Length;
			if (!bInstaSpinsEnabled)
			{
				float time = HydraTime.Time + delay;
				// The spin starts after the delay, with a slowdown queued 1000 later. The spin
				// voice plays at spin start.
				pReel_BonusWheel.SpinReel(time, 3000.0f, position, NorvaTixDirections.FORWARDS);
				pReel_BonusWheel.bOKToStopSpinning	= true;

				pReel_BonusWheel.QueueSlowDown(time + 1000.0f, 3000.0f);
				pSprite_Transition.QueuePlaySound(time, pAssetMap_Parent.pSample_en_US_UtilitiesSpin[spinVoiceID]);
				spinVoiceID = this.rwr_SpinVoice.GetNextIndex();
				// Click flashing is enabled 2500 after the spin starts, for the slowing part of
				// the spin.
				HydraTime.StartTimer(delay + 2500.0f, false, timerID_IndicatorFlashing, DoIndicatorFlashing);
			} else
			{
				// Insta mode jumps straight to the stop, so Update sees the reel's landed state
				// without a spin.
				pReel_BonusWheel.SetReelPosition(position);
			}
		}

		private void DoIndicatorFlashing()
		{
			// Read in STATE_WAIT_FOR_REEL, where it adds a flash to each click.
			isIndicatorFlashingActive = true;
		}

		private void SetVisable()
		{
			pReel_BonusWheel.SetVisible();
			pSprite_BlackBkg.SetFadeLevel(1.0f);
			pSprite_Background.SetFadeLevel(1.0f);
			pSprite_Wheel_Background.SetFadeLevel(1.0f);
			pSprite_BonusMeter.SetFadeLevel(1.0f);
			
			MrM.SetVisable();

			if (!bInstaSpinsEnabled)
			{
				// Normal mode resets the meter and counts it up to 100 over 3000. Insta mode
				// leaves the meter value unchanged.
				creditAccum.iCurrentValue = 0;
				creditAccum.Add(100, 3000.0f, HydraTime.Time);
			}

			pSprite_BG_WheelCurve_Left.SetFadeLevel(1);
			pSprite_BG_WheelCurve_Right.SetFadeLevel(1);
			pSprite_BG_Wheel_Overlay.SetFadeLevel(1);
		}

		private void SetInvisible()
		{
			pReel_BonusWheel.SetInvisible();
			pSprite_BlackBkg.SetFadeLevel(0.0f);
			pSprite_Background.SetFadeLevel(0.0f);
			pSprite_Wheel_Background.SetFadeLevel(0.0f);
			pSprite_BonusMeter.SetFadeLevel(0.0f);
			pSprite_SymbolWinAnimX.SetFadeLevel(0.0f);
			
			MrM.SetInvisable();
			pSprite_IndicatorFlash.ClearActionsQueue();
			pSprite_IndicatorFlash.SetFadeLevel(0.0f);

			pSprite_BG_WheelCurve_Left.SetFadeLevel(0);
			pSprite_BG_WheelCurve_Right.SetFadeLevel(0);
			pSprite_BG_Wheel_Overlay.SetFadeLevel(0);
			// Finishes any count-up in progress so the meter shows its final value.
			creditAccum.AwardRemainingCredits();
		}

		private bool CheckForSymbolChange()
		{
			// When the tracked symbol's mid moves past the threshold, tracking moves to slot
			// TARGET_SYMBOL-1 and the caller plays a click.
			if (lastSymbol.GetMidPosition().y > symbolSwitchPosition)
			{
				lastSymbol = pReel_BonusWheel.slotSymbols[TARGET_SYMBOL-1];
				return true;
			}

			return false;
		}

		//============================================================================
		// 
		//============================================================================
		public void Update()
		{
			// The music and sound controllers run their queued plays and stops in every state.
			musicController.Update();
			soundController.Update();
			
			int i;
			float t;
			switch (iState)
			{
				case STATE_TRANS_IN:
					
					// Leaves the intro once the transition's queued actions have finished.
					if(pSprite_Transition.ActionsComplete())
					{
						if (!bInstaSpinsEnabled)
						{
							MrM.QueueShowInfoText(HydraTime.Time);
							pSample_pickHandTarget = pAssetMap_Parent.pSamples_en_US_UtilitiesPickAHand[rwr_PickHandVoice.GetNextIndex()];
							pSample_pickHandTarget.Play();
						}
						
						iState = STATE_MAKE_THE_CHOICE;
					}
					break;
					
				case STATE_MAKE_THE_CHOICE:
					// A positive choice collects and 0 spins. Any other value leaves the state
					// waiting for input.
					int choice = MrM.HandleInput();
					if (choice > 0)
					{
						
						iState = STATE_COLLECT_PRIZE;
						if (!bInstaSpinsEnabled)
						{
							// Choice 2 doubles the meter: pending credits are awarded, then the
							// current value is added again. Example: 400 becomes 800 over 1000,
							// starting after 500.
							if (choice == 2)
							{
								creditAccum.AwardRemainingCredits();
								creditAccum.Add(creditAccum.GetCurrentValue(), 1000, HydraTime.Time + 500.0f);
							}
						pSprite_Transition.ClearActionsQueue();
						// A 3250 dummy action holds STATE_COLLECT_PRIZE before TransOut runs.
						pSprite_Transition.QueueDummyAction(startTime:  HydraTime.Time, duration: 3250.0f);
						}
					} else if (choice == 0)
					{
						if (!bInstaSpinsEnabled)
						{
							pSample_pickHandTarget.Stop();
						}
						// Spins after 500, hides any multiplier win animation and moves to the
						// next stop for the next round.
						SpinWheel(500);
						pSprite_SymbolWinAnimX.StopAnimation();
						pSprite_SymbolWinAnimX.SetFadeLevel(0.0f);
						lastSymbol = pReel_BonusWheel.slotSymbols[TARGET_SYMBOL];
						targetReelStopIndex++;
						iState = STATE_WAIT_FOR_REEL;
					}
					break;
					
				case STATE_WAIT_FOR_REEL:
					if (!bInstaSpinsEnabled)
					{
						if (CheckForSymbolChange())
						{
							this.pAssetMap_Parent.pSamples_WheelSpinClick[this.rwr_ClickSounds.GetNextIndex()].Play();
							if (isIndicatorFlashingActive)
							{
								// A click flash goes 0.75 to 1 over 50, then 1 to 0 over 200.
								pSprite_IndicatorFlash.QueueFade(HydraTime.Time, 0.75f, 1.0f, INDICATOR_FLASH_DURATION_ON);
								pSprite_IndicatorFlash.QueueFade(startTime: HydraTime.Time + INDICATOR_FLASH_DURATION_ON, startFade: 1.0f, endFade: 0.0f, duration: INDICATOR_FLASH_DURATION_OFF);
							}
						}
					}



					// Reel state 0 is taken as landed. Clicks stop flashing, and four full pulses
					// replace any queued flashes.
					if ((int)pReel_BonusWheel.iState == 0)
					{
						isIndicatorFlashingActive = false;
					    t = HydraTime.Time;
                        pSprite_IndicatorFlash.ClearActionsQueue();
						if (!bInstaSpinsEnabled)
						{
							for (i = 0; i < INDICATOR_PULSE_AMOUNT; i++)
							{
								pSprite_IndicatorFlash.QueueFade(t, 0.0f, 1.0f, INDICATOR_PULSE_DURATION);
								t += INDICATOR_PULSE_DURATION;
								pSprite_IndicatorFlash.QueueFade(t, 1.0f, 0.0f, INDICATOR_PULSE_DURATION);
								t += INDICATOR_PULSE_DURATION;
							}
						}
						long prize = lastSymbol.GetSymbolPay(1);
						float timeToWait = 500.0f;

						if (!bInstaSpinsEnabled)
						{
							// For multipliers, pending credits are awarded first so the current
							// value is final. The prize is then that value times (multiplier - 1).
							// Example: meter 300 with -3 adds 600, giving 900.
							if (prize < 0)
							{
								
								if (prize == -2)
								{
									pSprite_SymbolWinAnimX.SetAnimatingTileMap(pAssetMap_Parent.pAEComp_Bonus_Wheel_Sym_B2xWin_AECompData);
									pAssetMap_Parent.pSample_UtilitiesCreditsSmall.Play();
								} else
								{
									pSprite_SymbolWinAnimX.SetAnimatingTileMap(pAssetMap_Parent.pAEComp_Bonus_Wheel_Sym_B3xWin_AECompData);
									pAssetMap_Parent.pSample_UtilitiesCreditsBig.Play();
								}

								pSprite_SymbolWinAnimX.SetFadeLevel(1.0f);
								pSprite_SymbolWinAnimX.StartAnimation();
								if (creditAccum.IsAdjusting())
								{
									creditAccum.AwardRemainingCredits();
								}

								prize *= -1;
								prize = (creditAccum.GetCurrentValue() * (prize - 1));

							} else
							{
								// Credit values below 100 play the 2x electric sound, others the
								// 3x one. The wait is extended to the sound's length if it is
								// longer than 500.
								if (prize < 100)
								{
									pAssetMap_Parent.pSample_UtilitiesElectric2x.Play();
									timeToWait = SetGreater(timeToWait, pAssetMap_Parent.pSample_UtilitiesElectric2x.GetSampleLength());
								} else
								{
									pAssetMap_Parent.pSample_UtilitiesElectric3x.Play();
									timeToWait = SetGreater(timeToWait, pAssetMap_Parent.pSample_UtilitiesElectric3x.GetSampleLength());
								}

								pAssetMap_Parent.pSample_en_US_UtilitiesWWCredits[rwr_CreditsWonVoice.GetNextIndex()].Play();
							}

							// Count-up time is prize * 500 / 50, that is prize * 10, clamped to
							// 500..3000. Example: 200 gives 2000, 20 gives 500, 500 gives 3000.
							float tickDuration = (float)(((prize) * 500) / INDICATOR_FLASH_DURATION_ON);
							

							if (tickDuration > 3000)
							{
								tickDuration = 3000;
							} else if (tickDuration < 500)
							{
								tickDuration = 500;
							}

							creditAccum.Add(prize, tickDuration, HydraTime.Time);
						}

						// The dummy action gates STATE_REEL_CLEANUP. It is still queued in insta
						// mode, even though the meter receives no credits there.
						pSprite_Transition.QueueDummyAction(startTime: HydraTime.Time, duration: timeToWait);

						iState = STATE_REEL_CLEANUP;
					}
					break;
				case STATE_REEL_CLEANUP:
				// The next choice waits for both the transition wait and MrM.
				if (pSprite_Transition.ActionsComplete() && MrM.DoneWaitingForMrM())
					{
						if (!bInstaSpinsEnabled)
						{
							MrM.QueueShowInfoText(HydraTime.Time);
							pSample_pickHandTarget = pAssetMap_Parent.pSamples_en_US_UtilitiesPickAHandAgain[rwr_PickHandVoice.GetNextIndex()];
							pSample_pickHandTarget.Play();
						}
						
						iState = STATE_MAKE_THE_CHOICE;
					}
					break;
				case STATE_COLLECT_PRIZE:
					// Collect goes to TransOut only after the collect delay has elapsed.
					if (pSprite_Transition.ActionsComplete())
					{
						TransOut();
					}
					break;
				case STATE_TRANS_OUT:
					
					// STATE_DONE follows once the outro transition's actions finish, so IsDone
					// turns true only then.
					if(pSprite_Transition.ActionsComplete())
					{
						iState = STATE_DONE;
					}
					
					break;
			}
			pSprite_BlackBkg.Update();
			pReel_BonusWheel.Update();
			pSprite_Background.Update();
			pSprite_Wheel_Background.Update();
			

			pSprite_SymbolWinAnimX.Update();
			// The flash follows the tracked symbol each frame, including after tracking switches
			// in CheckForSymbolChange.
			pSprite_IndicatorFlash.SetMidPosition(lastSymbol.GetMidPosition());
			pSprite_IndicatorFlash.Update();
			MrM.Update();
			creditAccum.Update();
			pSprite_BonusMeter.Update();
			pSprite_Transition.Update();
			pSprite_BG_WheelCurve_Left.Update();
			pSprite_BG_WheelCurve_Right.Update();
			pSprite_BG_Wheel_Overlay.Update();
		}

		private float SetGreater(float a, float b)
		{
			// Returns the larger value, used to stretch the post-landing wait to a sound's length.
			return a > b ? a : b;
		}
		//============================================================================
		// 
		//============================================================================
		public void Draw()
		{
			pSprite_BlackBkg.Draw();
			pSprite_Background.Draw();
			

			// The reel, the win animation and the indicator flash are clipped to the wheel window.
			// The curves, overlay and wheel frame are drawn after them, on top.
			DrawUtils.SetClipRect(pReel_BonusWheel.GetClipRect());
				pReel_BonusWheel.Render();

			

			pSprite_SymbolWinAnimX.Draw();
			pSprite_IndicatorFlash.Draw();
			DrawUtils.UnSetClipRect();
			
			pSprite_BG_WheelCurve_Left.Draw();
			pSprite_BG_WheelCurve_Right.Draw();
			pSprite_BG_Wheel_Overlay.Draw();
			
			pSprite_Wheel_Background.Draw();
			
			MrM.Draw();

			pSprite_BonusMeter.Draw();
			// Drawn last so the transition covers everything during intro and outro.
			pSprite_Transition.Draw();

		}

		public void InitWinningLine()
		{
            long result = GetFinalPayout();
            // The booked win is at least 5 times the total bet. Example: total bet 40 and payout
            // 120 give 200.
            result = (result < 5 * pSlot_Parent.GetTotalBetAmount(true))? 5 * pSlot_Parent.GetTotalBetAmount(true) : result;
			// Adds the bonus winning line to reel set 0 and adds the amount to the parent's bonus
			// win total.
			this.pSlot_Parent.GetReelSet(0).AddWinningLine(this.pSlot_Parent.pBonusInfo_Utility_Wheel.line);
			this.pSlot_Parent.IncrementBonusWinAmount(result);
		}
	}
}
