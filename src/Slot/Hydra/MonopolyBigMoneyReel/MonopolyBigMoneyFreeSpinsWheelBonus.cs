/*
 * Runs a free-spins bonus wheel, drawn as one vertical reel. It maps the math model's strip of
 * prize values onto seven prize symbols, plays intro audio and artwork, and waits for a click. It
 * then spins to the stop stored by SetupSpinMath, calls IncrementFreeSpins on the game and fades
 * out. After Start, the owner calls Update and Draw each frame until IsDone returns true. Update
 * steps iState through transition in, waiting for input, waiting for the reel, transition out and
 * done. Timers and queued sprite fades started in Start, SpinWheel and TransOut move it between
 * those steps. With bInstaSpinsEnabled the click, the spin animation and the outro fades are
 * skipped, and the reel is placed on its stop at once.
 */
using System.Collections.Generic;
using RENNOTIA.Foundation.Slot.Hydra;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyBigMoneyReel
{
	public class MonopolyBigMoneyFreeSpinsWheelBonus
	{
		/// <summary>
		/// iState starts at 0, which is STATE_IDLE, until Start sets STATE_TRANS_IN; Update only
		/// acts on the input, reel and trans-out states.
		/// </summary>
		private const int STATE_IDLE = 0;
		private const int STATE_TRANS_IN = 1;
		private const int STATE_WAIT_FOR_INPUT = 2;
		private const int STATE_WAIT_FOR_REEL = 3;
		private const int STATE_WAIT_FOR_INPUT_2 = 4;
		private const int STATE_TRANS_OUT = 5;
		private const int STATE_DONE = 6;

		private const bool WAIT_FOR_CLICK = false;
		/// <summary>
		/// All flash timings are in milliseconds. Each flash is 50 ms rising and 200 ms fading, 250
		/// ms in total, and the total also serves as the click-to-spin prompt's fade-out time.
		/// </summary>
		private const float INDICATOR_FLASH_DURATION_TOTAL = 250.0f;
		private const float INDICATOR_FLASH_DURATION_ON = 50.0f;
		private const float INDICATOR_FLASH_DURATION_OFF = INDICATOR_FLASH_DURATION_TOTAL - INDICATOR_FLASH_DURATION_ON;
		/// <summary>
		/// After the reel stops, the flash pulses four times at 125 ms up and 125 ms down, 1000 ms
		/// in all.
		/// </summary>
		private const float INDICATOR_PULSE_DURATION = 125.0f;
		private const int INDICATOR_PULSE_AMOUNT = 4;

		/// <summary>
		/// Stays -1 until InitSprites registers a timer bound to BeginWaitingForInput; Start then
		/// runs that timer by this ID.
		/// </summary>
		private int iTimerID_ShowReel = -1;

		private MonopolyBigMoneyReelSlotGame           pSlot_Parent;
		private MonopolyBigMoneyReelAssetMap           pAssetMap_Parent;
		private MonopolyBigMoneyReelMathModel          mathModel;

		private HydraSlotReel   pReel_BonusWheel;
		private PhantomSprite   pSprite_BlackBkg;

	    private PhantomSprite   pSprite_Indicator;
		private PhantomSprite   pSprite_IndicatorFlash;

		private PhantomSprite   pSprite_Background;
		private PhantomSprite   pSprite_OverlayUpper;
		private PhantomSprite   pSprite_OverlayLower;
		private PhantomSprite   pSprite_WheelOverlay;
		private PhantomSprite   pSprite_WheelCurve_Left;
		private PhantomSprite   pSprite_WheelCurve_Right;

		private PhantomSprite   pSprite_ClickToSpin;

		private RandomWithoutRepeat rwr_ClickSounds;
		private RandomWithoutRepeat rwr_ReelBonusIntro;
		private RandomWithoutRepeat rwr_ReelBonusRetrigger;

		private int             iState;

		private bool            isIndicatorFlashingActive;
		/// <summary>
		/// The symbol last seen in reel slot 2. Update compares against it to notice each symbol
		/// passing, and its pay picks the landing sound.
		/// </summary>
		private HydraSymbol     lastSymbol;

		/// <summary>
		/// An index into reelStripValues, already shifted and wrapped by SetupSpinMath.
		/// </summary>
		private int             targetReelStop;

		private int[]           reelStripValues;

        public bool bInstaSpinsEnabled = false;

	    /// <summary>
	    /// Init_Symbols must run before InitSprites, because InitSprites sizes the flash sprite
	    /// from pReel_BonusWheel.slotSymbols[0], which Init_Symbols_BonusReel creates.
	    /// </summary>
	    public MonopolyBigMoneyFreeSpinsWheelBonus(MonopolyBigMoneyReelSlotGame pGame, MonopolyBigMoneyReelAssetMap assetMap)
		{
			pSlot_Parent	                = pGame;
			pAssetMap_Parent	            = assetMap;
		    mathModel                       = pGame.mathModel as MonopolyBigMoneyReelMathModel;

		    rwr_ClickSounds                 = new RandomWithoutRepeat(0, 7);
		    rwr_ReelBonusIntro              = new RandomWithoutRepeat(0, 3);
		    rwr_ReelBonusRetrigger          = new RandomWithoutRepeat(0, 4);

			Init_Symbols();
			InitSprites();
		}

		/// <summary>
		/// Plays a retrigger sample and times the transition artwork and the dimmed backdrop from
		/// the sample's length. The shared timer then calls BeginWaitingForInput when the sample
		/// ends.
		/// </summary>
		public void Start()
		{
			// start transition
			iState = STATE_TRANS_IN;

			PhantomSample audioReelIntro    = pAssetMap_Parent.pSample_en_US_Retrigger[rwr_ReelBonusRetrigger.GetNextIndex()];
			audioReelIntro.Play();

			// play intro audio
			float sampleDuration            = audioReelIntro.GetSampleLength();

			// fade transition artwork in/out
			const float inTime = 1250.0f;
			// The transition starts inTime before the sample ends. For a 3000 ms sample it fades
			// in at now + 1750, and the backdrop goes to 0.5 at now + 3000 once time += inTime has
			// run.
			float time = HydraTime.Time + sampleDuration - inTime;
			pAssetMap_Parent.pSprite_BG_Wheel_Transition.QueueFade(time, 0.0f, 1.0f, 0.0f);
			pAssetMap_Parent.pSprite_BG_Wheel_Transition.QueueStartAnimation(time);

			// queue display of reel after audio (and some pauses)
			HydraTime.StartTimer(sampleDuration, false, iTimerID_ShowReel, null);
			time += inTime;
			pSprite_BlackBkg.QueueFade(time, 0.0f, 0.5f, 0.0f);
		}

		public void SetupSpinMath()
		{
			const int negativeReelOffset = 3;
		    targetReelStop = mathModel.GetGoFSBigReelStop();
		    // Moves the model's stop back three places and wraps it; adding the strip length keeps
		    // the result non-negative. With a 20-entry strip, stop 1 becomes (-3 + 1 + 20) % 20 =
		    // 18, and stop 10 becomes 7.
		    targetReelStop = (-negativeReelOffset + targetReelStop + reelStripValues.Length) % reelStripValues.Length;
		}

		public int GetNumberOfSpinsAwarded()
		{
			// The spins are only reported here; TransOut is where IncrementFreeSpins is called on
			// the game.
			return mathModel.GetNumberOfRetriggerFreeSpins(0);
		}

		private void Init_Symbols()
		{
			// The strip holds prize values rather than symbol indices. It is converted below by
			// matching each value to the symbol built for that prize.
			reelStripValues = mathModel.GetGoFSBigReelStrip();
			int[] indices = new int[reelStripValues.Length];

		    // The seven prize values are distinct, so the Dictionary.Add calls below never hit a
		    // duplicate key; symbol i pays prizes[i].
		    int[] prizes = new int[] {2, 8, 3, 5, 10, 20, 50};
		    Dictionary<int, HydraSymbol> lookUpTable = new Dictionary<int, HydraSymbol>();
            HydraSymbol[] symbols = new HydraSymbol[7];

			// create all the available symbols
			PhantomRect symbolRect = pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetRect(59);
            Debug.Log(symbolRect);

			for(int i = 0; i < 7; i++)
			{
				HydraSymbol s = new HydraSymbol(i, null, symbolRect.w, symbolRect.h);
                s.SetSymbolPay(new []{prizes[i]});
				s.SetAECompAsSymbolAnimation(pAssetMap_Parent.pAEComps_FG_Wheel[i]);
			    lookUpTable.Add(prizes[i], s);
                symbols[i] = s;
			}

			// map them onto the reel strip
			for(int i = 0; i < indices.Length; i++)
			{
			    // A strip value of 10 resolves to the symbol built for prizes[4]. Any value
			    // outside the seven prizes makes the dictionary indexer throw
			    // KeyNotFoundException.
			    indices[i] = lookUpTable[reelStripValues[i]].GetIndex();
			}

			Init_Symbols_BonusReel(symbols, indices);
		}

		private void Init_Symbols_BonusReel(HydraSymbol[] symbols, int[] reelStrip)
		{
			PhantomRect reelRect = pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetRect(58);
			reelRect.SetCenter(new PhantomPoint(0.5f, 0.5f));
			// One reel holds the seven symbols and the converted strip. It is centred on
			// coordinate rect 58.
			pReel_BonusWheel = new HydraSlotReel(
				0,
				symbols,
				reelStrip,
				5,
				reelRect, true);

			// Update detects landing by polling pReel_BonusWheel.iState rather than through this
			// delegate.
			pReel_BonusWheel.AttachHandleReelLandedEventDelegate(HandleReelLanded);

		    pReel_BonusWheel.SetDoesReelWindUpBeforeSpinning(false);
			pReel_BonusWheel.SetStandardNorvaTixSpeed(0.0022f);
			pReel_BonusWheel.SetBounceEnabled(false);
			pReel_BonusWheel.SetUseDirectSymbolSizeOption(true);
			pReel_BonusWheel.SetAlwaysAdjustReelWhenStopping(false);
			pReel_BonusWheel.SetSlowDownAmount(0.002f);
			pReel_BonusWheel.fReelSlowDownDuration = 1500.0f;

		    // The reel stays hidden until BeginWaitingForInput shows it, and SetInvisible hides it
		    // again on the way out.
		    pReel_BonusWheel.SetInvisible();
		}

		private void InitSprites()
		{
			PhantomPoint aAnchor = new PhantomPoint(0.5f, 0.5f);

			//Container
			pSprite_BlackBkg			= PhantomSpriteFactory.CreateTextureSprite(pSlot_Parent.GetScreenDimmer(), new PhantomPoint(0.5f, 0.5f), 1f);
		    pSprite_BlackBkg.SetDesiredDimensions(2.0f, 2.0f);
            pSprite_BlackBkg.SetFadeLevel(0.0f);

			pAssetMap_Parent.pAEComp_FG_Wheel_Indicator_AECompData.SetLoopFlag(true);
			pSprite_Indicator		= PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_Parent.pAEComp_FG_Wheel_Indicator_AECompData, aAnchor, 0.0f);
			pSprite_Background		= PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_Parent.pAEComp_FG_Wheel_Bkg_AECompData, aAnchor, 0.0f);

			PhantomRect aOverlayRect = pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetRect(60);
			pSprite_OverlayUpper     = PhantomSpriteFactory.CreateTextureSprite(pSlot_Parent.GetScreenDimmer(), aOverlayRect.Center(), 0.0f);
			pSprite_OverlayUpper.SetDesiredDimensions(aOverlayRect.w,aOverlayRect.h);

			aOverlayRect = pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetRect(61);
			pSprite_OverlayLower     = PhantomSpriteFactory.CreateTextureSprite(pSlot_Parent.GetScreenDimmer(), aOverlayRect.Center(), 0.0f);
			pSprite_OverlayLower.SetDesiredDimensions(aOverlayRect.w,aOverlayRect.h);

			pSprite_WheelOverlay = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_Parent.pTexture_WheelOverlay, pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetRect(38).Center(), 0.0f);
			pSprite_WheelCurve_Right = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_Parent.pTexture_WheelCurve, pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetRect(75).Center(), 0.0f);
			pSprite_WheelCurve_Left = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_Parent.pTexture_WheelCurve, pAssetMap_Parent.pCoordLoader_MonopolyBigMoneyReel.GetRect(76).Center(), 0.0f);
			pSprite_WheelCurve_Left.SetHorizontalFlip(true);
			pSprite_WheelOverlay.SetScale(2.8f);

		    pSprite_IndicatorFlash = PhantomSpriteFactory.CreateTextureSprite(pSlot_Parent.GetWhiteBox(), new PhantomPoint(0.5f,0.5f), 0.0f);
		    // The flash is the size of one symbol so it can highlight the symbol under the
		    // indicator.
		    pSprite_IndicatorFlash.SetDesiredDimensions(pReel_BonusWheel.slotSymbols[0].GetSymbolWidth(), pReel_BonusWheel.slotSymbols[0].GetSymbolHeight());
			pSprite_IndicatorFlash.SetAdditive(true);

			iTimerID_ShowReel = HydraTime.InitializeTimer(iTimerID_ShowReel, BeginWaitingForInput);

			// The prompt starts on the intro comp; BeginWaitingForInput swaps in the looping
			// retrigger comp after the intro has played.
			pSprite_ClickToSpin = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_Parent.pAEComp_FG_Retrigger_Intro_AECompData, new PhantomPoint(0.5f, 0.5f), 0.0f);
		}

		public bool IsDone()
		{
			return iState == STATE_DONE;
		}

		/// <summary>
		/// The underlying game is drawn only while the wheel is not on screen for input or
		/// spinning: before Start, during the transitions, and once done.
		/// </summary>
		public bool ShouldRenderGameLayers()
		{
			return iState == STATE_IDLE || iState == STATE_TRANS_IN || iState == STATE_TRANS_OUT || iState == STATE_DONE;
		}

		private void HandleReelLanded(int reelID)
		{
		}

		/// <summary>
		/// iState changes first, so the next Update no longer reaches the WAIT_FOR_INPUT_2 case and
		/// IncrementFreeSpins runs once per bonus.
		/// </summary>
		private void TransOut()
		{
            iState = STATE_TRANS_OUT;

            pSlot_Parent.IncrementFreeSpins();

            // fade transition artwork in/out
            if (!bInstaSpinsEnabled)
            {
                // The backdrop fades from 0.5 to 0 starting 1250 ms from now, and the wheel
                // sprites are hidden by a timer at the same moment. Meanwhile the transition
                // artwork replays at full opacity, and Update waits on its actions to finish.
                pSprite_BlackBkg.QueueFade(HydraTime.Time + 1250.0f, 0.5f, 0.0f, 0.0f);
                HydraTime.StartTimer(1250.0f, false, -1, SetInvisible);
                pAssetMap_Parent.pSprite_BG_Wheel_Transition.SetFadeLevel(1.0f);
                pAssetMap_Parent.pSprite_BG_Wheel_Transition.StartAnimation();
            }
            else
            {
                SetInvisible();
            }
		}

		/// <summary>
		/// In normal play the reel spins for 3000 ms toward targetReelStop. A slow-down is queued
		/// from 1000 ms to 3000 ms, and per-symbol flashing is enabled at 2000 ms, near the end.
		/// </summary>
		private void SpinWheel()
		{
            float fStartTime = HydraTime.Time;
		    if (!bInstaSpinsEnabled)
		    {
		        pSprite_Indicator.SetFadeLevel(1.0f);
		        pSprite_Indicator.QueueStartAnimation(fStartTime);
		        pReel_BonusWheel.SpinReel(HydraTime.Time, 3000.0f, targetReelStop, NorvaTixDirections.FORWARDS);
		        pReel_BonusWheel.bOKToStopSpinning = true;

		        // trigger flashes shortly after reel is close to stop
		        pReel_BonusWheel.QueueSlowDown(HydraTime.Time + 1000.0f, 2000.0f);  // NOTE: this must match their default behaviour for this stuff to line up
		        HydraTime.StartTimer(2000.0f, false, -1, DoIndicatorFlashing);
		    }
		    else
		    {
		        // With insta spins the reel jumps straight to the stop, and Update moves directly
		        // to WAIT_FOR_INPUT_2.
		        pReel_BonusWheel.SetReelPosition(targetReelStop);
		    }
		}

        private void DoIndicatorFlashing()
        {
            isIndicatorFlashingActive = true;
        }

        /// <summary>
        /// Timer callback at the end of the intro sample. It shows the reel and its frame art, then
        /// plays the prompt intro followed by the looping prompt.
        /// </summary>
        private void BeginWaitingForInput()
		{
			pReel_BonusWheel.SetVisible();
			pSprite_Background.SetFadeLevel(1.0f);
			pSprite_OverlayUpper.SetFadeLevel(0.5f);
			pSprite_OverlayLower.SetFadeLevel(0.5f);
			pSprite_WheelOverlay.SetFadeLevel(1.0f);
			pSprite_WheelCurve_Left.SetFadeLevel(1.0f);
			pSprite_WheelCurve_Right.SetFadeLevel(1.0f);

			iState = STATE_WAIT_FOR_INPUT;

		    if (!bInstaSpinsEnabled)
		    {
		        pSprite_ClickToSpin.SetFadeLevel(1.0f);
		        float time = HydraTime.Time;
		        pSprite_ClickToSpin.SetAnimatingTileMap(pAssetMap_Parent.pAEComp_FG_Retrigger_Intro_AECompData);
		        pSprite_ClickToSpin.QueueStartAnimation(time);
		        time += pAssetMap_Parent.pAEComp_FG_Retrigger_Intro_AECompData.GetAnimationDuration();
		        pSprite_ClickToSpin.QueueStopAnimation(time);
		        pSprite_ClickToSpin.QueueChangeAnimatingTilemap(time, pAssetMap_Parent.pAEComp_FG_Retrigger_AECompData);
		        pSprite_ClickToSpin.QueueStartAnimation(time);
		        // The overlay's dummy action starts when the prompt intro ends, and Update accepts
		        // a click only after ActionsComplete on this overlay. This keeps an early click
		        // from starting the spin.
		        pSprite_WheelOverlay.QueueDummyAction(time, pAssetMap_Parent.pAEComp_FG_Retrigger_Intro_AECompData.GetAnimationDuration());
		        pAssetMap_Parent.pSample_en_US_PressSpin.Play();
		    }
		}

		/// <summary>
		/// Hides every wheel sprite and drops their pending queued actions, so fades left over from
		/// the spin cannot bring them back.
		/// </summary>
		private void SetInvisible()
		{
			pReel_BonusWheel.SetInvisible();
			pSprite_Background.SetFadeLevel(0.0f);
			pSprite_OverlayUpper.SetFadeLevel(0.0f);
			pSprite_OverlayLower.SetFadeLevel(0.0f);
			pSprite_WheelOverlay.SetFadeLevel(0.0f);
			pSprite_WheelCurve_Left.SetFadeLevel(0.0f);
			pSprite_WheelCurve_Right.SetFadeLevel(0.0f);
			pSprite_Indicator.SetFadeLevel(0.0f);
			pSprite_Indicator.ClearActionsQueue();
			pSprite_Indicator.StopAnimation();

			pSprite_IndicatorFlash.ClearActionsQueue();
		    pSprite_IndicatorFlash.SetFadeLevel(0);

		    pSprite_ClickToSpin.ClearActionsQueue();
		    pSprite_ClickToSpin.SetFadeLevel(0f);

			pAssetMap_Parent.pAEComp_FG_Retrigger_Intro_AECompData.StopAnimating();
			pAssetMap_Parent.pAEComp_FG_Retrigger_AECompData.StopAnimating();
		}

		/// <summary>
		/// Runs the state step first, then updates every sprite and the reel each frame whatever
		/// the state, so queued fades, animations and the spin keep advancing.
		/// </summary>
		public void Update()
		{
			switch(iState)
			{
				case STATE_WAIT_FOR_INPUT:
					if(PhantomUtil.IsMouseButtonDown() || bInstaSpinsEnabled)
					{
                        // Clicks are ignored, without being remembered, until the overlay's queued
                        // action from BeginWaitingForInput has finished.
                        if(pSprite_WheelOverlay.ActionsComplete())
                        {
                            pSprite_BlackBkg.SetFadeLevel(0.0f);
                            // Takes the symbol in slot 2 before spinning, so the first change seen
                            // in STATE_WAIT_FOR_REEL is a real move.
                            lastSymbol = pReel_BonusWheel.slotSymbols[2];
                            SpinWheel();

                            if (!bInstaSpinsEnabled)
                            {
                                float time = HydraTime.Time;
                                pAssetMap_Parent.pSprite_BG_Wheel_Indicator.QueueStartAnimation(time);
                                pAssetMap_Parent.pSprite_BG_Wheel_Indicator.SetFadeLevel(1.0f);

                                iState = STATE_WAIT_FOR_REEL;

                                pAssetMap_Parent.pSample_en_US_ReelBonusIntro[rwr_ReelBonusIntro.GetNextIndex()].Play();

                                // The prompt fades from 1 to 0 over 250 ms as the wheel starts.
                                pSprite_ClickToSpin.QueueFade(time, 1f, 0f, INDICATOR_FLASH_DURATION_TOTAL);
                            }
                            else
                            {
                                iState = STATE_WAIT_FOR_INPUT_2;
                            }
                        }
					}
					break;
				// wait for reel to stop
				case STATE_WAIT_FOR_REEL:
                    // Each time a new symbol reaches slot 2, a click plays. Once
                    // DoIndicatorFlashing has run, the indicator also flashes for 50 ms up and 200
                    // ms down.
                    if (lastSymbol != pReel_BonusWheel.slotSymbols[2])
                    {
                        lastSymbol = pReel_BonusWheel.slotSymbols[2];
                        pAssetMap_Parent.pSamples_WheelSpinClick[rwr_ClickSounds.GetNextIndex()].Play();
                        if (isIndicatorFlashingActive)
                        {
                            pSprite_IndicatorFlash.QueueFade(HydraTime.Time  , 0.75f,  1.0f, INDICATOR_FLASH_DURATION_ON);
                            pSprite_IndicatorFlash.QueueFade(HydraTime.Time + INDICATOR_FLASH_DURATION_ON, 1.0f,  0.0f, INDICATOR_FLASH_DURATION_OFF);
                        }
                    }

					// On stop, any flash still queued is cleared before the landing pulses are
					// queued, so the two do not overlap.
					if(pReel_BonusWheel.iState == ReelStates.STOPPED)
					{
						iState = STATE_WAIT_FOR_INPUT_2;
					    isIndicatorFlashingActive = false;
					    float time = HydraTime.Time;
					    pSprite_IndicatorFlash.ClearActionsQueue();
					    // Pays of 2, 3, 5 and 8 play the small sound; pays of 10, 20 and 50 play
					    // the big one.
					    if (lastSymbol.GetSymbolPay(0) < 10)
					    {
					        pAssetMap_Parent.pSample_FSRespinSmall.Play();
					    }
					    else
					    {
					        pAssetMap_Parent.pSample_FSRespinBig.Play();
					    }
					    // Queues four back-to-back pulses starting now. The fourth fade-out ends
					    // 1000 ms later.
					    for (int i = 0; i < INDICATOR_PULSE_AMOUNT; i++)
					    {
                            pSprite_IndicatorFlash.QueueFade(time, 0.0f, 1.0f, INDICATOR_PULSE_DURATION);
					        time += INDICATOR_PULSE_DURATION;
                            pSprite_IndicatorFlash.QueueFade(time, 1.0f, 0.0f, INDICATOR_PULSE_DURATION);
					        time += INDICATOR_PULSE_DURATION;
					    }
					}
					break;
				case STATE_WAIT_FOR_INPUT_2:
				{
					TransOut();
					break;
				}
				case STATE_TRANS_OUT:
				{
					// Waits for the transition artwork's queued actions from TransOut to end
					// before reporting done.
					if(pAssetMap_Parent.pSprite_BG_Wheel_Transition.ActionsComplete())
					
						iState = STATE_DONE;

					break;
				}
			}

			pSprite_BlackBkg.Update();
			pSprite_Background.Update();
			pReel_BonusWheel.Update();
			pSprite_IndicatorFlash.Update();
			pSprite_Indicator.Update();
			pSprite_OverlayUpper.Update();
			pSprite_OverlayLower.Update();
			pSprite_WheelCurve_Left.Update();
			pSprite_WheelCurve_Right.Update();
			pSprite_WheelOverlay.Update();
			pAssetMap_Parent.pSprite_BG_Wheel_Transition.Update();
			pSprite_ClickToSpin.Update();
		}

		/// <summary>
		/// Draw does not check the state; visibility is controlled only by the fade levels set in
		/// BeginWaitingForInput and SetInvisible.
		/// </summary>
		public void Draw()
		{
			pReel_BonusWheel.Render();
			pSprite_IndicatorFlash.Draw();
			pSprite_WheelCurve_Left.Draw();
			pSprite_WheelCurve_Right.Draw();
			pSprite_WheelOverlay.Draw();
			pSprite_OverlayUpper.Draw();
			pSprite_OverlayLower.Draw();
			pSprite_Background.Draw();
			pSprite_Indicator.Draw();
			pSprite_BlackBkg.Draw();
			pAssetMap_Parent.pSprite_BG_Wheel_Transition.Draw();

			pSprite_ClickToSpin.Draw();
		}
	}
}
