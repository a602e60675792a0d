/*
 * Runs the depth and pressure meter for a slot feature. Each normal spin sinks a submarine sprite
 * one step and raises a pressure needle. Once pressure peaks and a pressure symbol lands, the next
 * spin starts an ascent that releases pressure until the sub reaches its start position or
 * pressure hits zero. Setup calls InitDepthPressureMathVars, then InitializeAssets, then
 * InitializeMeters, which subscribes to slot events; DeInit unsubscribes. Event handlers and
 * HandlePressureSymbolLanded change the shared depth, pressure and state fields, and Update and
 * Draw run every frame. Depth bands, one per quarter of max depth, pick popups, arrows and the
 * reel set.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014;

// #################################################################################################################################

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.NemosVoyage
{
    /// <summary>
    /// Depth and pressure are plain integers that the move methods clamp to their maxima. The
    /// sprites only display them, except during a non-insta ascent, where depth is read back from
    /// the submarine's on-screen position.
    /// </summary>
    public class NemosVoyageDepthPressureMeter
    {
        /// <summary>
        /// Step sizes copied from the math model. The depth step is added on each descending spin
        /// and, in insta mode, subtracted twice over on each ascending spin.
        /// </summary>
        private int iDepthChangeAmount;
        private int iMaxDepth;
        /// <summary>
        /// Added to pressure on each descending spin and subtracted twice over on each ascending
        /// spin, so with a step of 5 a descent adds 5 and an ascent removes 10.
        /// </summary>
        private int iPressureChangeAmount;
        private int iMaxPressure;
        /// <summary>
        /// Pressure added by a pressure symbol while descending, and the amount such a symbol
        /// removes while ascending.
        /// </summary>
        private int iPressureChangeWithIncreaseSymbol;
        private int iPressureChangeWithDecreaseSymbol;

        /// <summary>
        /// Holds one of the NemosVoyageScheme DEPTH_STATE_* values; IsPaused, IsDescending and
        /// IsAscending only compare against it.
        /// </summary>
        private int m_eMeterState;        // Current meter state machine
        /// <summary>
        /// Also read by IsAscendingButPaused and by HandleSpinStarted to decide whether a normal
        /// spin should resume a paused ascent or a paused descent.
        /// </summary>
        private int iSavedMeterState;       // Used when meter gets paused: description, store current meter state machine here so we can resume into it when unpausing.

        /// <summary>
        /// Depth units, compared against iDepthThresholds to choose the popup, arrow, sub position
        /// and reel set.
        /// </summary>
        private int iCurrentDepth;
        private int iCurrentPressure;

        /// <summary>
        /// Set at spin end the first time pressure reaches max during a descent. While it is set,
        /// the next pressure symbol queues ascension through bNeedToStartAscension, and both flags
        /// clear when StartAscension runs on the following spin start.
        /// </summary>
        private bool bNeedPressureSymbol;
        private bool bNeedToStartAscension;
        /// <summary>
        /// Raised by StopAscension and consumed once by NeedToStartDescension, which clears it on
        /// read.
        /// </summary>
        private bool bNeedToStartDescension;

        /// <summary>
        /// The start position is depth 0 and the max-depth position is iMaxDepth. SetCurrentDepth
        /// interpolates linearly between their y values during an ascent.
        /// </summary>
        private PhantomPoint pSubStartPosition;
        private PhantomPoint pSubMaxDepthPosition;
        /// <summary>
        /// Indexed by popup ID 0..4. Only x stays fixed, because UpdatePopups replaces each popup's
        /// y with the submarine's y every frame.
        /// </summary>
        private PhantomPoint[] pPopupPositions;

        /// <summary>
        /// Entries 1..4 hold the resting arrow position for each depth band, and their y values
        /// also serve as the marks the sub is placed between while descending. Entry 0 stays null.
        /// The end positions are the same points shifted left.
        /// </summary>
        private PhantomPoint[] pPressureArrowStartPositions;
        private PhantomPoint[] pPressureArrowEndPositions;

        /// <summary>
        /// Speed handed to QueueMoveAtSpeed for the continuous rise toward pSubStartPosition.
        /// </summary>
        private float fSpeedOfAscent;
        /// <summary>
        /// Needle angles in degrees. Pressure 0..max maps onto -30..30, and past
        /// fPressureRedZoneRotation (16) the gauge shakes and the window cracks.
        /// </summary>
        private float fPressureStartingRotation;
        protected float fPressureEndingRotation;
        protected float fPressureRedZoneRotation;

        /// <summary>
        /// One flag per leak stage (50%, 75% and 100% of max pressure), so each stage's particles
        /// and rivet sound play once. StopAscension clears them.
        /// </summary>
        private bool[] bPlayedWaterLeakSounds = new bool[3];

        /// <summary>
        /// Set by the first ascending spin and cleared by any descending spin. The idle voice
        /// prompt therefore only plays after the player has spun at least once during the current
        /// ascent.
        /// </summary>
        private bool bHaveWeHitSpinTheFirstTimeAfterTriggeringAscent = false;
        /// <summary>
        /// Latch that limits CrackWindow to once per entry into the red zone. It clears when the
        /// needle drops back out.
        /// </summary>
        private bool bCrackedWindow = false;

        private bool bDisplayMeterValues = false;       // Cheat Text meter
        /// <summary>
        /// When set, fades and moves use zero or short durations, most sounds are skipped, and
        /// ascent depth changes per spin instead of through continuous sub movement.
        /// </summary>
        private bool bInstaSpinsEnabled = false;

        /// <summary>
        /// Five evenly spaced depth bounds starting at 0, filled by InitDepthPressureMathVars.
        /// </summary>
        private int[] iDepthThresholds = new int[5];

        private PhantomSprite pSprite_DepthText;
        private PhantomSprite pSprite_PressureText;
        private PhantomSprite pSprite_Submarine;
        private PhantomSprite pSprite_PressureGuage;
        private PhantomSprite pSprite_PressureLabel;
        private PhantomSprite pSprite_PressureNeedle;
        private PhantomSprite[] pSprite_WaterLeakParticle;
        private PhantomSprite pSprite_RedAlertLightsPressureGuage;
        private PhantomSprite pSprite_RedAlertLightsGlobal;
        private PhantomSprite[] pSprite_Popups;
        private PhantomSprite[] pSprite_PressureArrow;
        private PhantomSprite[] pSprite_PressureArrowHit;
        /// <summary>
        /// Empty text sprites used only as timers. A queued dummy action keeps ActionsComplete
        /// false until it expires.
        /// </summary>
        protected PhantomSprite pSprite_TimerPressureGaugeShake;
        protected PhantomSprite pSprite_TimerPlayerHasBeenIdleTooLong;

        private PhantomSample[] pSample_PressureMaximizedVoice;
        private PhantomSample[] pSample_VoicePopup;
        private PhantomSample[] pSample_VoiceIdles;
        private PhantomSample pSample_RivetPop;
        private PhantomSample pSample_WaterLoop;
        private PhantomSample pSample_AlarmLoop;
        private PhantomSample pSample_DepthAlarm;
        private PhantomSample pSample_RedAlert;
        private PhantomSample pSample_ResurfaceLoop;
        private PhantomSample pSample_WindowCrack;

        /// <summary>
        /// Supplies indices that PlayKeepSpinningPrompt uses directly into pSample_VoiceIdles.
        /// </summary>
        private RandomWithoutRepeat rwrPlayerHasBeedIdleTooLong;

        public NemosVoyageDepthPressureMeter()
        {

        }

        /// <summary>
        /// Must run before InitializeAssets, which reads fPressureStartingRotation to place the
        /// needle. Calling it again resets depth, pressure, ascension flags and leak stages without
        /// touching any sprite.
        /// </summary>
        public void InitDepthPressureMathVars(NemosVoyageMathClass mathModel)
        {
            // Setup all variables
            iDepthChangeAmount = mathModel.GetDepthChangeAmount();
            iMaxDepth = mathModel.GetMaxDepth();
            iPressureChangeAmount = mathModel.GetPressureChangeAmount();
            iMaxPressure = mathModel.GetMaxPressure();
            iPressureChangeWithIncreaseSymbol = mathModel.GetPressureChangeWithIncreaseSymbol();
            iPressureChangeWithDecreaseSymbol = mathModel.GetPressureChangeWithDecreaseSymbol();

            bNeedPressureSymbol = false;
            bNeedToStartAscension = false;
            bNeedToStartDescension = false;

            iCurrentPressure = 0;
            iCurrentDepth = 0;

            fSpeedOfAscent = 0.0132f;

            fPressureStartingRotation = -30.0f;      // Measured in degrees
            fPressureEndingRotation = 30.0f;
            fPressureRedZoneRotation = 16.0f;

            bPlayedWaterLeakSounds[0] = false;
            bPlayedWaterLeakSounds[1] = false;
            bPlayedWaterLeakSounds[2] = false;

            // Integer division splits max depth into four bands. With iMaxDepth 120 the thresholds
            // are 0, 30, 60, 90 and 120. With 130 the band is 32, giving 0, 32, 64, 96 and 128, so
            // the top threshold sits below the maximum.
            int iActiveRange = iMaxDepth / 4;
            for (int i = 0; i < iDepthThresholds.Length; i++)
            {
                iDepthThresholds[i] = (i * iActiveRange);
            }
        }

        /// <summary>
        /// Puts the meter into the descending state and subscribes the event handlers. Pair it with
        /// DeInit so the handlers are removed again.
        /// </summary>
        public void InitializeMeters()
        {
            m_eMeterState = NemosVoyageScheme.DEPTH_STATE_DESCENSION;    // The game begins with state at surface.					
            AddSlotEventListeners();
        }

        /// <summary>
        /// Builds every sprite and caches the samples. InitCoords runs first because the submarine,
        /// popup and arrow sprites are placed from the points it loads.
        /// </summary>
        public void InitializeAssets(NemosVoyageAssetMap assetMap_NemosVoyage, HydraBaseAssetMap assetMap_HydraBase)
        {
            // Setup initial variables for this class
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
            PhantomPoint pDefaultMidPoint = new PhantomPoint(0.5f, 0.5f);

            // Set up all Phantom Coord Variables
            InitCoords(assetMap_NemosVoyage.coordLoader_NemosVoyage);

            // Set up all Phantom Sprites
            pSprite_Submarine = new PhantomSprite();
            pSprite_Submarine.CreateFromPhantomTexture(assetMap_NemosVoyage.pTexture_DepthSub);
            // The sub starts at the position SetCurrentDepth treats as depth 0.
            pSprite_Submarine.SetMidPosition(pSubStartPosition);
            pSprite_Submarine.SetFadeLevel(1.0f);

            pSprite_DepthText = new PhantomSprite();
            pSprite_DepthText.CreateFromText(String.Empty, assetMap_HydraBase.pFont_BaseText);
            // The depth text starts just right of the sub; UpdateCheatTextMeters moves it with the
            // sub each frame.
            PhantomPoint depthTextPosition = pSprite_Submarine.GetMidPosition().Clone();
            depthTextPosition.x += 0.03125f;
            pSprite_DepthText.SetMidPosition(depthTextPosition);
            pSprite_DepthText.SetFadeLevel(1.0f);

            pSprite_PressureGuage = new PhantomSprite();
            pSprite_PressureGuage.CreateFromAnimatingTileMap(assetMap_NemosVoyage.pAnimTilemap_PressureGuage);
            pSprite_PressureGuage.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(8));
            pSprite_PressureGuage.SetFadeLevel(1.0f);
            pSprite_PressureGuage.QueueStartAnimation(fCurrentTime);

			pSprite_PressureLabel = new PhantomSprite();
			pSprite_PressureLabel.CreateFromPhantomTexture(assetMap_NemosVoyage.pTexture_PressureLabel);
			pSprite_PressureLabel.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(10));
			pSprite_PressureLabel.SetFadeLevel(1.0f);

            pSprite_PressureText = new PhantomSprite();     // Cheat Text meter
            pSprite_PressureText.CreateFromText(String.Empty, assetMap_HydraBase.pFont_BaseText);
            PhantomPoint pressureTextPosition = pSprite_PressureGuage.GetMidPosition().Clone();
            pressureTextPosition.x += 0.03125f;
            pSprite_PressureText.SetMidPosition(pressureTextPosition);
            pSprite_PressureText.SetFadeLevel(1.0f);

            pSprite_PressureNeedle = new PhantomSprite();
            pSprite_PressureNeedle.CreateFromPhantomTexture(assetMap_NemosVoyage.pTexture_PressureGuageNeedle);
            pSprite_PressureNeedle.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(9));
            pSprite_PressureNeedle.SetFadeLevel(1.0f);
            // The needle starts at the zero-pressure angle, so InitDepthPressureMathVars must
            // already have set it.
            pSprite_PressureNeedle.SetRotation(fPressureStartingRotation);

            // One particle system per leak stage. They stay idle until PlayWaterLeakSounds queues
            // their animation.
            pSprite_WaterLeakParticle = new PhantomSprite[3];
            for (int i = 0; i < 3; i++)
            {
                pSprite_WaterLeakParticle[i] = new PhantomSprite();
                pSprite_WaterLeakParticle[i].CreateFromParticleSystem(assetMap_NemosVoyage.pParticle_WaterLeak[i]);
                pSprite_WaterLeakParticle[i].SetMidPosition(pDefaultMidPoint);
            }

            pSprite_RedAlertLightsPressureGuage = new PhantomSprite();
            pSprite_RedAlertLightsPressureGuage.CreateFromParticleSystem(assetMap_NemosVoyage.pParticle_RedAlertLights2);
            pSprite_RedAlertLightsPressureGuage.SetMidPosition(pDefaultMidPoint);

            pSprite_RedAlertLightsGlobal = new PhantomSprite();
            pSprite_RedAlertLightsGlobal.CreateFromParticleSystem(assetMap_NemosVoyage.pParticle_RedAlertLights3);
            pSprite_RedAlertLightsGlobal.SetMidPosition(pDefaultMidPoint);

            // Initialize the 5 pressure arrows except for the first one (because we won't use it).
            pSprite_PressureArrow = new PhantomSprite[5];
            pSprite_PressureArrowHit = new PhantomSprite[5];
            for (int i = 0; i < 5; i++)
            {
                // Slot 0 stays null in both arrow arrays. The loops that update, draw, activate,
                // deactivate or reset arrows either null-check or skip index 0.
                if (i != 0)
                {
                    pSprite_PressureArrow[i] = new PhantomSprite();
                    pSprite_PressureArrow[i].CreateFromPhantomTexture(assetMap_NemosVoyage.pTexture_PressureArrow);
                    pSprite_PressureArrow[i].SetMidPosition(pPressureArrowStartPositions[i]);
                    pSprite_PressureArrow[i].SetFadeLevel(1.0f);

                    // The hit variant waits hidden at the end position. ActivateArrow fades it in
                    // once the plain arrow has slid there.
                    pSprite_PressureArrowHit[i] = new PhantomSprite();
                    pSprite_PressureArrowHit[i].CreateFromPhantomTexture(assetMap_NemosVoyage.pTexture_PressureArrowHit);
                    pSprite_PressureArrowHit[i].SetMidPosition(pPressureArrowEndPositions[i]);
                    pSprite_PressureArrowHit[i].SetFadeLevel(0.0f);
                }
            }

            // Popups start hidden; TurnOnPopup fades them in and usually back out.
            pSprite_Popups = new PhantomSprite[5];
            for (int i = 0; i < 5; i++)
            {
                pSprite_Popups[i] = new PhantomSprite();
                pSprite_Popups[i].CreateFromPhantomTexture(assetMap_NemosVoyage.pTexture_Popups[i]);
                pSprite_Popups[i].SetMidPosition(pPopupPositions[i]);
                pSprite_Popups[i].SetFadeLevel(0.0f);
            }

            // Setup Timer Sprites
            pSprite_TimerPressureGaugeShake = new PhantomSprite();
            pSprite_TimerPressureGaugeShake.CreateFromText(String.Empty, assetMap_HydraBase.pFont_BaseText);

            pSprite_TimerPlayerHasBeenIdleTooLong = new PhantomSprite();
            pSprite_TimerPlayerHasBeenIdleTooLong.CreateFromText(String.Empty, assetMap_HydraBase.pFont_BaseText);

            // Setup the sound array for popup voice.
            pSample_PressureMaximizedVoice = new PhantomSample[2];
            pSample_PressureMaximizedVoice[0] = assetMap_NemosVoyage.pSample_VoiceMaxPressureReached;
            pSample_PressureMaximizedVoice[1] = assetMap_NemosVoyage.pSample_VoicePressureMaximized;
            pSample_VoicePopup = assetMap_NemosVoyage.pSample_VoicePopup;

			pSample_VoiceIdles = assetMap_NemosVoyage.pSample_VoiceIdles;
            // Built from the idle-sample count, so InitializeAssets must have loaded
            // pSample_VoiceIdles before PlayKeepSpinningPrompt can run.
            rwrPlayerHasBeedIdleTooLong = new RandomWithoutRepeat(0, pSample_VoiceIdles.Length);

            pSample_RivetPop = assetMap_NemosVoyage.pSample_RivetPop;
            pSample_WaterLoop = assetMap_NemosVoyage.pSample_WaterLoop;
            pSample_AlarmLoop = assetMap_NemosVoyage.pSample_AlarmLoop;
            pSample_DepthAlarm = assetMap_NemosVoyage.pSample_DepthAlarm;
            pSample_RedAlert = assetMap_NemosVoyage.pSample_RedAlert;
            pSample_ResurfaceLoop = assetMap_NemosVoyage.pSample_ResurfaceLoop;
            pSample_WindowCrack = assetMap_NemosVoyage.pSample_WindowCrack;
        }

        /// <summary>
        /// Reports whether any popup, max-pressure or idle voice sample is playing, skipping null
        /// entries. Callers use it to avoid starting a voice line on top of another.
        /// </summary>
        private bool IsVoicePlaying()
        {
            bool isVoicePlaying = false;

            // Check individual popup voices
            for (int i = 0; i < pSample_VoicePopup.Length; i++)
            {
                if (pSample_VoicePopup[i] != null && pSample_VoicePopup[i].IsPlaying())
                    isVoicePlaying = true;
            }

            // Check Max Pressure Voices
            for (int i = 0; i < pSample_PressureMaximizedVoice.Length; i++)
            {
                if (pSample_PressureMaximizedVoice[i] != null && pSample_PressureMaximizedVoice[i].IsPlaying())
                    isVoicePlaying = true;
            }

            // Check keep spinning prompts
            for (int i = 0; i < pSample_VoiceIdles.Length; i++)
            {
                if (pSample_VoiceIdles[i] != null && pSample_VoiceIdles[i].IsPlaying())
                    isVoicePlaying = true;
            }

            return isVoicePlaying;
        }

		/// <summary>
		/// Called every frame during a non-insta ascent. A prompt plays only when the idle timer
		/// has expired (7000 ms after its last reset), the player has spun at least once in this
		/// ascent, and no other voice is playing.
		/// </summary>
		private void PlayKeepSpinningPrompt()
		{
            if (bInstaSpinsEnabled)
                return;

			if (IsAscending() &&
				pSprite_TimerPlayerHasBeenIdleTooLong.ActionsComplete() &&
				bHaveWeHitSpinTheFirstTimeAfterTriggeringAscent &&
                !IsVoicePlaying())
			{
				// Playing a prompt restarts the timer, so prompts repeat at most once per 7000 ms
				// without a spin.
				pSample_VoiceIdles[rwrPlayerHasBeedIdleTooLong.GetNextIndex()].Play();
				ResetPlayerIdleTimer();
			}
		}

        /// <summary>
        /// Popup 0 only resets the idle timer, unless free spins just ended. Any other ID,
        /// including -1, activates the arrow for the current depth band and may sound the depth
        /// alarm, and popup 4 adds the red alert. ID -1 then stops, because it has no popup sprite.
        /// </summary>
        public void TurnOnPopup(int iPopup, bool bPlayVoice, bool bJustEndedFreeSpins)
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            if (iPopup == 0)
            {
                if (!bJustEndedFreeSpins)
                    ResetPlayerIdleTimer();
            }
            else
            {
                if(!bInstaSpinsEnabled && bPlayVoice)
                    pSample_DepthAlarm.Play();

                // The arrow follows the band of the current depth rather than iPopup, so it stays
                // correct even when iPopup is -1.
                ActivatePressureArrow(GetCurrentDepthThresholdIndex());
                if (iPopup == 4 && !bInstaSpinsEnabled)
                {
                    pSample_RedAlert.Play();
                }
            }

            // GetCurrentPopupID yields -1 when depth is below the first non-zero threshold, for
            // example when an ascent rises into the top band.
            if (iPopup != -1)
            {
                // The fade-in starts now and lasts 250 ms, or is instant in insta mode.
                pSprite_Popups[iPopup].QueueFade(fCurrentTime, 0.0f, 1.0f, bInstaSpinsEnabled ? 0f : 250.0f);    

                // Depth Threshold popups fade out automatically. (On Insta Spins there isn't a fade in/fade out. Just a static appearance.
                if (!bJustEndedFreeSpins || IsAscending())
                {
                    // Reached unless free spins just ended outside an ascent (HandleFreeSpinsEnded
                    // calls this while paused). In that case the popup stays up until
                    // HandleSpinStarted fades it on the next normal spin.
                    float fPopupDisplayTime = bInstaSpinsEnabled ? 250f : 3000f;
                    if (IsAscending())
                        fPopupDisplayTime = bInstaSpinsEnabled ? 250f : 1500f;

                    // The fade-out is timed from the fade-in start. A descending display fades in
                    // over 0..250 ms, holds, and fades out over 3000..3250 ms; while ascending the
                    // fade-out starts at 1500 ms.
                    fCurrentTime += (fPopupDisplayTime);
                    pSprite_Popups[iPopup].QueueFade(fCurrentTime, 1.0f, 0.0f, bInstaSpinsEnabled ? 0f : 250.0f);
                }

                // The voice is dropped, not queued, if another voice is already playing.
                if (!bInstaSpinsEnabled && bPlayVoice && null != pSample_VoicePopup[iPopup] && !IsVoicePlaying())
                {
                    pSample_VoicePopup[iPopup].Play();
                }
            }
        }

		/// <summary>
		/// Clearing first discards any running countdown, so the 7000 ms restarts from now. In
		/// insta mode nothing is queued, which leaves the timer complete.
		/// </summary>
		private void ResetPlayerIdleTimer()
		{
			pSprite_TimerPlayerHasBeenIdleTooLong.ClearActionsQueue();

            if (!bInstaSpinsEnabled)
			    pSprite_TimerPlayerHasBeenIdleTooLong.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 7000.0f);
		}

        /// <summary>
        /// Loads fixed coordinate points by index. Arrow entry 0 is left null to match the unused
        /// arrow sprite slot.
        /// </summary>
        private void InitCoords(CoordLoader nemoCoords)
        {
            // Initialize global coordinates
            pSubStartPosition = nemoCoords.GetMidPoint(15);
            pSubMaxDepthPosition = nemoCoords.GetMidPoint(16);

            pPopupPositions = new PhantomPoint[5];
            pPopupPositions[0] = nemoCoords.GetMidPoint(26);
            pPopupPositions[1] = nemoCoords.GetMidPoint(22);
            pPopupPositions[2] = nemoCoords.GetMidPoint(23);
            pPopupPositions[3] = nemoCoords.GetMidPoint(24);
            pPopupPositions[4] = nemoCoords.GetMidPoint(25);

            pPressureArrowStartPositions = new PhantomPoint[5];
            pPressureArrowEndPositions = new PhantomPoint[5];

            pPressureArrowStartPositions[1] = nemoCoords.GetMidPoint(14);
            pPressureArrowStartPositions[2] = nemoCoords.GetMidPoint(13);
            pPressureArrowStartPositions[3] = nemoCoords.GetMidPoint(12);
            pPressureArrowStartPositions[4] = nemoCoords.GetMidPoint(11);

            // The end points are clones, so shifting x leaves the start points unchanged. Each
            // arrow slides left by this offset when activated.
            for (int i = 0; i < 5; i++)
            {
                if (i != 0)
                {
                    PhantomPoint clonedPosition = pPressureArrowStartPositions[i].Clone();
                    clonedPosition.x -= 0.03125f;
                    pPressureArrowEndPositions[i] = clonedPosition;
                }
            }
        }

        /// <summary>
        /// Hard-stops the water, alarm and resurface loops and unsubscribes the handlers that
        /// AddSlotEventListeners registered.
        /// </summary>
        public void DeInit()
        {
            StopAllLoopingSounds();

            RemoveSlotEventListeners();
        }

        /// <summary>
        /// Any handler added here must also be removed in RemoveSlotEventListeners, or it stays
        /// registered after DeInit.
        /// </summary>
        private void AddSlotEventListeners()
        {
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, HandleSpinEnded);

            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);

            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, HandleShowPaycharts);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS, HandleClosePaycharts);

            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.INSUFFICIENT_FUNDS_BET, HandleInsufficientFunds);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.LEVEL_UP, HandleLevelUp);
        }

        private void RemoveSlotEventListeners()
        {
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_ENDED, HandleSpinEnded);

            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);

            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, HandleShowPaycharts);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS, HandleClosePaycharts);

            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.INSUFFICIENT_FUNDS_BET, HandleInsufficientFunds);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.LEVEL_UP, HandleLevelUp);
        }


        /// <summary>
        /// Toggles the debug depth and pressure text, which Update refreshes and Draw renders only
        /// while this is set.
        /// </summary>
        public void SetDisplayMeterValues(bool bDisplayValues)
        {
            bDisplayMeterValues = bDisplayValues;
        }

        public int GetCurrentState()
        {
            return m_eMeterState;
        }

        public bool IsPaused()
        {
            return (GetCurrentState() == NemosVoyageScheme.DEPTH_STATE_PAUSED);
        }

        public bool IsDescending()
        {
            return (GetCurrentState() == NemosVoyageScheme.DEPTH_STATE_DESCENSION);
        }

        public bool IsAscending()
        {
            return (GetCurrentState() == NemosVoyageScheme.DEPTH_STATE_ASCENSION);
        }

        /// <summary>
        /// True when paused out of an ascent. GetCurrentReelSet and the free-spins and paycharts
        /// handlers treat this like ascending.
        /// </summary>
        public bool IsAscendingButPaused()
        {
            return (IsPaused() && iSavedMeterState == NemosVoyageScheme.DEPTH_STATE_ASCENSION);
        }

        private bool IsPressureReleased()
        {
            return (iCurrentPressure == 0);
        }

        /// <summary>
        /// Exact equality works because the needle methods clamp pressure to iMaxPressure.
        /// </summary>
        public bool IsAtMaxPressure()
        {
            return (iCurrentPressure == iMaxPressure);
        }

        public int GetCurrentDepth()
        {
            return iCurrentDepth;
        }

        public int GetCurrentPressure()
        {
            return iCurrentPressure;
        }

        /// <summary>
        /// Saves the current state for ResumeMeters. If called while already paused, it would save
        /// the paused state itself, so each handler here checks IsPaused first. Clearing the sub's
        /// queue freezes an ascent mid-move.
        /// </summary>
        public void PauseMeters()
        {
            iSavedMeterState = m_eMeterState;
            m_eMeterState = NemosVoyageScheme.DEPTH_STATE_PAUSED;
            StopSubmarine();

            // Stop alarms that would play while paused.
            pSample_AlarmLoop.Stop();
            // The alarm stops at once, while the resurface loop fades out.
            pSample_ResurfaceLoop.SetFadeOut(1000.0f, 100, 8);
        }

        private void StopSubmarine()
        {
            // Stop the sub from moving around to stop it from ascending.
            pSprite_Submarine.ClearActionsQueue();
        }

        /// <summary>
        /// Restores the saved state. For an ascent it re-queues the upward move that PauseMeters
        /// cleared and, outside insta mode, restarts the alarm and resurface loops.
        /// </summary>
        private void ResumeMeters()
        {
            m_eMeterState = iSavedMeterState;

            if (IsAscending())
            {
                HandleDepthAscension();

                // Start alarms that would play while paused.
                // Note: All sounds need to play in Insta Spin mode, not just pressure related sounds.
                if (!bInstaSpinsEnabled)
                {
                    pSample_AlarmLoop.Loop();
                    pSample_ResurfaceLoop.Loop();
                }
            }
        }

        /* SLOT EVENT HANDLING FUNCTION */
        private void HandleShowPaycharts(SlotEvent e)
        {
            // The guard keeps a second pause source from overwriting the saved state with the
            // paused state.
            if (!IsPaused())
            {
                PauseMeters();
            }
        }

        /* SLOT EVENT HANDLING FUNCTION */
        private void HandleClosePaycharts(SlotEvent e)
        {
            // Resumes only a paused descent. A paused ascent stays paused until the next normal
            // spin starts, where HandleSpinStarted resumes it and releases pressure.
            if (!IsAscending() && !IsAscendingButPaused())
            {
                ResumeMeters();
            }
        }

        /* SLOT EVENT HANDLING FUNCTION */
        private void HandleInsufficientFunds(SlotEvent e)
        {
            // Same guard as for paycharts: only the first pause saves the state.
            if (!IsPaused())
            {
                PauseMeters();
            }
        }

        /// <summary>
        /// Level-up uses the same pause path as paycharts and insufficient funds.
        /// </summary>
        private void HandleLevelUp(SlotEvent e)
        {
            if (!IsPaused())
            {
                PauseMeters();
            }
        }

        /* SLOT EVENT HANDLING FUNCTION */
        private void HandleSpinStarted(SlotEvent e)
        {
            // A normal spin first resumes a paused descent and hides the normal-spin popup. If the
            // meter is not paused, a queued ascension starts, or a descending spin moves the sub
            // one step down and raises pressure. Paused meters skip this unless a normal spin
            // arrives during a paused ascent.
            SlotEventSpinStarted spinStartedEvent = e as SlotEventSpinStarted;
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            // Do these things if it's a Normal Spin
            if (!spinStartedEvent.bFreeSpin)
            {
                // A paused ascent is not resumed here; that case is handled in the paused branch
                // below.
                if (IsPaused() && (iSavedMeterState == NemosVoyageScheme.DEPTH_STATE_DESCENSION))
                {
                    ResumeMeters();
                }

                if (!bInstaSpinsEnabled)
                {
                    if (pSprite_Popups[NemosVoyageScheme.POPUP_NORMALSPIN].GetFadeLevel() > 0.0f)
                    {
                        // Fades from the popup's current level, so a popup still fading in fades
                        // out without first jumping to full.
                        pSprite_Popups[NemosVoyageScheme.POPUP_NORMALSPIN].QueueFade(fCurrentTime, pSprite_Popups[NemosVoyageScheme.POPUP_NORMALSPIN].GetFadeLevel(), 0.0f, 250.0f);
                    }
                }
                else
                {
                    // Insta mode hides the popup instantly instead of fading it.
                    pSprite_Popups[NemosVoyageScheme.POPUP_NORMALSPIN].SetFadeLevel(0.0f);
                }
            }

            // filter paused meter states
            if (!IsPaused())
            {
                // Ascension has priority over Descension

                if (bNeedToStartAscension)     // Pressure symbol has finished animating before starting to ascend
                {
                    // The state becomes ascending here, so the IsAscending check below releases
                    // pressure on this same spin.
                    StartAscension();
                    // Clearing both flags here stops the pressure symbol that triggered the ascent
                    // from queuing it again.
                    bNeedToStartAscension = false;
                    bNeedPressureSymbol = false;
                }
                else if (IsDescending())
                {
                    MoveSubToNewDepth();                                        // Adjust depth based on math
                    // A descending spin raises pressure by iPressureChangeAmount: for example 20
                    // becomes 25 with a step of 5, clamped at max.
                    MoveNeedleToNewPosition(iPressureChangeAmount);             // Adjust Pressure according to data from math class
                    // Any descending spin clears this, so the idle prompt waits for the first spin
                    // of the next ascent.
                    bHaveWeHitSpinTheFirstTimeAfterTriggeringAscent = false;
                }

                if (IsAscending())
                {
                    HandleSpinStartedAscension();

                    // Insta mode has no continuous rise, so each ascending spin instead steps
                    // depth down by twice the depth step.
                    if (bInstaSpinsEnabled)
                        MoveSubToNewDepth();
                }
            }
            else  // If meters are paused (skip normal spin movements but resume ascension).
            {
                // A free spin during a paused ascent changes nothing here.
                if (!spinStartedEvent.bFreeSpin && (iSavedMeterState == NemosVoyageScheme.DEPTH_STATE_ASCENSION))
                {
                    // Resume 
                    ResumeMeters();
                    HandleSpinStartedAscension();
                }
            }
        }

        // This needs to be done outside of the IsPaused() condition.
        private void HandleSpinStartedAscension()
        {
            // Releases twice the per-spin step (with a step of 5, pressure 50 becomes 40). It also
            // restarts the idle countdown and records that the player has spun during this ascent.
            // It runs from both the unpaused and the resumed paths.
            MoveNeedleToNewPosition(-iPressureChangeAmount * 2);
            ResetPlayerIdleTimer();
            bHaveWeHitSpinTheFirstTimeAfterTriggeringAscent = true;
        }

        /// <summary>
        /// Raises pressure while descending and lowers it while ascending. When paused it applies a
        /// change of 0, which still redraws the needle. Once max pressure has set
        /// bNeedPressureSymbol, a landing queues ascension for the next SPIN_STARTED instead of
        /// starting it here.
        /// </summary>
        public void HandlePressureSymbolLanded()
        {
            // This needs to be called anytime a Pressure Symbol has been detected, BEFORE the SPIN_STARTED event.

            int iPressureChange = 0;
            if (IsDescending())
                iPressureChange = iPressureChangeWithIncreaseSymbol;
            else if (IsAscending())
                iPressureChange = -iPressureChangeWithDecreaseSymbol;

            // Call this manually after SPIN_ENDED for cascading pressure symbol landings
            MoveNeedleToNewPosition(iPressureChange);
            
            // The pressure change above still applies before the ascent is queued, clamped at max.
            if (bNeedPressureSymbol)
            {
                // Ascension gets queued and will begin ascension on the next spin started (so the meter gauge has time to finish animating and so it doesn't look goofy).
                bNeedToStartAscension = true;
            }
        }

        /// <summary>
        /// When free spins end during a paused ascent, shows the normal-spin popup without voice.
        /// In either case it restarts the water loop if any leak stage has played.
        /// </summary>
        private void HandleFreeSpinsEnded(SlotEvent e)
        {
            // If we ended free spins and we were ascending, then display the normal spin feature as active.
            if (IsAscendingButPaused())
            {
                TurnOnPopup(NemosVoyageScheme.POPUP_NORMALSPIN, false, true);
            }

            RestartWaterleakSounds();
        }

        /// <summary>
        /// Max pressure is checked at spin end rather than when it changes, so the effects fire
        /// after the reels stop.
        /// </summary>
        private void HandleSpinEnded(SlotEvent e)
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            // This should start the pressure being maxed at the end of the spin.
            if (IsDescending())
            {
                // The flag makes these effects fire once per descent rather than on every spin
                // spent at max.
                if (!bNeedPressureSymbol && IsAtMaxPressure())
                {
                    bNeedPressureSymbol = true;
                    // Random.Range with int bounds excludes the upper bound, so this picks index 0
                    // or 1.
                    pSample_PressureMaximizedVoice[UnityEngine.Random.Range(0, 2)].Play();

                    // Fire up RED ALERT LIGHTS.
                    pSprite_RedAlertLightsPressureGuage.QueueStartAnimation(fCurrentTime);
                    pSprite_RedAlertLightsGlobal.QueueStartAnimation(fCurrentTime);
                    CrackWindow(false);
                }
            }
            else if (IsAscending() && IsPressureReleased())
            {
                // Pressure at zero ends the ascent at spin end even if the sub has not yet reached
                // the top.
                StopAscension();
            }
        }

        /// <summary>
        /// Called every frame. With iMaxPressure 100, the needle angle passes 16 degrees from
        /// pressure 77 up (-30 + 60 × 0.77 = 16.2).
        /// </summary>
        public void ShakePressureGauge()
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
            float fPressureRotation = pSprite_PressureNeedle.GetRotation();

            if (fPressureRotation > fPressureRedZoneRotation)
            {
                // The 30 ms dummy action acts as the shake interval, so rotation changes at most
                // once per 30 ms.
                if (pSprite_TimerPressureGaugeShake.ActionsComplete())
                {                
                    float fGaugeRotation = pSprite_PressureGuage.GetRotation();

                    // The rotation flips between 1 and -1 on each tick, starting from 0 → 1, which
                    // gives a one-degree shake.
                    if (fGaugeRotation != 0.0f)
                    {
                        pSprite_PressureGuage.SetRotation(0.0f - fGaugeRotation);
                    }
                    else
                    {
                        pSprite_PressureGuage.SetRotation(1.0f);
                    }

                    // Shake the gauge:												
                    pSprite_TimerPressureGaugeShake.QueueDummyAction(fCurrentTime, 30.0f);
                }

                if (!bCrackedWindow)
                {
                    CrackWindow(true);
                    bCrackedWindow = true;
                }
            }
            else
            {
                // We're not in the red zone, make sure that the pressure gauge sprite is rotated back to 0.0f rotation
                pSprite_PressureGuage.SetRotation(0.0f);
                bCrackedWindow = false;
            }
        }

        /// <summary>
        /// Plays the window-crack sample. It is reached from the spin-end max-pressure check and
        /// from ShakePressureGauge on entering the red zone.
        /// </summary>
        private void CrackWindow(bool bFirstTime)
        {
            pSample_WindowCrack.Play();
        }

        /// <summary>
        /// Moves, fades and sounds read this flag when they are queued, so changing it does not
        /// alter actions already queued.
        /// </summary>
        public void SetInstaSpinsEnabled(bool bInstaSpinning)
        {
            bInstaSpinsEnabled = bInstaSpinning;
        }

        /// <summary>
        /// Per-frame step. During a non-insta ascent it keeps the sub rising, recomputes depth from
        /// the sub's y, and shows a popup when depth crosses into another band. The shake check and
        /// sprite updates run in every state.
        /// </summary>
        public void Update()
        {
            if (bDisplayMeterValues)
            {
                UpdateCheatTextMeters();
            }

            if (IsAscending() && !bInstaSpinsEnabled)
            {
                // Re-queues the rise whenever the queue is empty, which also restarts it after a
                // resume.
                if (pSprite_Submarine.ActionsComplete())
                {
                    // Sub has finished moving to its destination (Surface)
                    HandleDepthAscension();   // Resume ascension
                }

                // Find out if the popups need to change by storing the original threshold index.
                // Then check the current depth and see if the threshold changes (new popup).
                int iThreshold = GetCurrentDepthThresholdIndex();
                // This may end the ascent: at depth 0, SetCurrentDepth calls StopAscension, so the
                // checks after it see the descending state.
                SetCurrentDepth(pSprite_Submarine.GetMidPosition());
                int iNewThreshold = GetCurrentDepthThresholdIndex();
                if (iThreshold != iNewThreshold)
                {
                    // Rising from band 1 into band 0 gives popup ID -1, which only updates the
                    // arrows.
                    TurnOnPopup(GetCurrentPopupID(), false, false);
                }

                PlayKeepSpinningPrompt();
            }

            // Other meter updates outside of the IsAscending state:
            ShakePressureGauge();

            // Update each sprite
            pSprite_Submarine.Update();            
            UpdatePopups();
            UpdatePressureArrows();

            pSprite_TimerPressureGaugeShake.Update();
            pSprite_TimerPlayerHasBeenIdleTooLong.Update();

            pSprite_PressureGuage.Update();
			pSprite_PressureLabel.Update();
            pSprite_PressureNeedle.Update();
            for (int i = 0; i < pSprite_WaterLeakParticle.Length; i++)
            {
                pSprite_WaterLeakParticle[i].Update();
            }

            pSprite_RedAlertLightsPressureGuage.Update();
            pSprite_RedAlertLightsGlobal.Update();
        }

        private void UpdatePopups()
        {
            for (int i = 0; i < 5; i++)
            {
                PhantomPoint pSprite_PopupPosition = pSprite_Popups[i].GetMidPosition();
                // Each popup keeps its own x but takes the sub's current y, so popups travel up
                // and down with the sub.
                pSprite_Popups[i].SetMidPosition(new PhantomPoint(pSprite_PopupPosition.x, pSprite_Submarine.GetMidPosition().y));
                pSprite_Popups[i].Update();
            }
        }

        private void RenderPopups()
        {
            for (int i = 0; i < 5; i++)
            {
                pSprite_Popups[i].Draw();
            }
        }

        /// <summary>
        /// The null checks skip the unused slot 0.
        /// </summary>
        private void UpdatePressureArrows()
        {
            for (int i = 0; i < pSprite_PressureArrow.Length; i++)
            {
                if (pSprite_PressureArrow[i] != null)
                    pSprite_PressureArrow[i].Update();

                if (pSprite_PressureArrowHit[i] != null)
                    pSprite_PressureArrowHit[i].Update();
            }
        }

        private void RenderPressureArrows()
        {
            for (int i = 0; i < pSprite_PressureArrow.Length; i++)
            {
                if (pSprite_PressureArrow[i] != null)
                {
                    pSprite_PressureArrow[i].Draw();
                }

                if (pSprite_PressureArrowHit[i] != null)
                {
                    pSprite_PressureArrowHit[i].Draw();
                }
            }
        }

        /// <summary>
        /// Refreshes only the debug text. The depth label follows the sub, while the pressure label
        /// stays beside the gauge.
        /// </summary>
        private void UpdateCheatTextMeters()
        {
            PhantomPoint submarinePosition = pSprite_Submarine.GetMidPosition().Clone();
            submarinePosition.x += 0.03125f;

            pSprite_DepthText.SetMidPosition(submarinePosition);
            pSprite_DepthText.SetText(iCurrentDepth.ToString());                                // Cheat Text meter
            pSprite_PressureText.SetText(iCurrentPressure.ToString());                          // Cheat Text meter

            pSprite_DepthText.Update();
            pSprite_PressureText.Update();
        }

        /// <summary>
        /// Draws leak particles 0 and 2. Draw does not call this, so they appear only when the
        /// owner calls it separately.
        /// </summary>
        public void RenderLeftWaterLeakParticles()
        {
            pSprite_WaterLeakParticle[0].Draw();       // left
            pSprite_WaterLeakParticle[2].Draw();       // left
        }

        public void RenderRightWaterLeakParticles()
        {
            pSprite_WaterLeakParticle[1].Draw();       // right
        }

        /// <summary>
        /// The call order sets layering: gauge, needle and label first, then popups and arrows, the
        /// sub over them, the right leak, and the red alert lights on top.
        /// </summary>
        public void Draw()
        {
            pSprite_PressureGuage.Draw();
            pSprite_PressureNeedle.Draw();
            pSprite_PressureLabel.Draw();
            RenderPopups();
            RenderPressureArrows();
            pSprite_Submarine.Draw();
            RenderRightWaterLeakParticles();
            pSprite_RedAlertLightsPressureGuage.Draw();
            pSprite_RedAlertLightsGlobal.Draw();

            if (bDisplayMeterValues)
            {
                RenderCheatTextMeters();
            }
        }

        private void RenderCheatTextMeters()
        {
            pSprite_DepthText.Draw();
            pSprite_PressureText.Draw();
        }

        /// <summary>
        /// Applies one depth step and animates the sub to the matching band position over 250 ms,
        /// or instantly in insta mode. Descending adds iDepthChangeAmount, and an insta-mode ascent
        /// subtracts twice that.
        /// </summary>
        private void MoveSubToNewDepth()
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            int iDepthChange = iDepthChangeAmount;
            if (bInstaSpinsEnabled && IsAscending())
            {
                iDepthChange = -2 * iDepthChangeAmount;
            }

            iCurrentDepth += iDepthChange;
            // Every step that lands on or past the maximum clamps depth and broadcasts special
            // event 3, including each further descending spin at the bottom.
            if (iCurrentDepth >= iMaxDepth)
            {
            	iCurrentDepth = iMaxDepth;
            	SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(3, 1));
                Debug.Log("Achievement Broadcast: #24 \"Reach Max depth!\". Special Event, ID = 3, Incr = 1");
            }
            else if (iCurrentDepth < 0)
            {
                iCurrentDepth = 0;
            }

            // Need to calculate where the new sub position will take into account depth thresholds.
            pSprite_Submarine.ClearActionsQueue();

            // We are going to move the sub to the correct offset according to pressure arrow position not pre-defined sub marks
            PhantomPoint pCurrentMilestonePosition = GetNewSubPosition();
            // The move starts from wherever the sub is now, since the previous move was cleared
            // just before.
            pSprite_Submarine.QueueMove(fCurrentTime, pSprite_Submarine.GetMidPosition(), pCurrentMilestonePosition, bInstaSpinsEnabled ? 0f : 250.0f);
        }

        /// <summary>
        /// Maps depth to a point between the current band's marker and the next band's. Band 0
        /// starts from the sub's start y, and bands 1..4 start from their arrow's y.
        /// </summary>
        private PhantomPoint GetNewSubPosition()
        {
            float fNewSubPositionX = pSubStartPosition.x;
            float fNewSubPositionY = pSubStartPosition.y;

            int iCurrentDepthThreshold = GetCurrentDepthThresholdIndex();
            if (iCurrentDepthThreshold != 0)
            {
                fNewSubPositionY = pPressureArrowStartPositions[iCurrentDepthThreshold].y;
            }

            // At band 4 the next index is also 4, so both ends share arrow 4's y and the fraction
            // below has no effect.
            float fNextDepthThresholdY = pPressureArrowStartPositions[GetNextDepthThresholdIndex()].y;

            PhantomPoint pCurrentSubStartPosition = new PhantomPoint(fNewSubPositionX, fNewSubPositionY);
            PhantomPoint pSubEndPosition = new PhantomPoint(fNewSubPositionX, fNextDepthThresholdY);

            // The fraction inside a band uses a fixed band size of 30. With thresholds 0, 30, 60,
            // 90 and 120, depth 45 gives 45 % 30 = 15, a fraction of 0.5, and a point halfway
            // between arrows 1 and 2.
            float fDepthBetweenAscentTriggers = iCurrentDepth % 30;
            float fPercent = (float)fDepthBetweenAscentTriggers / 30.0f;

            PhantomPoint pCurrentMilestonePosition = PhantomUtil.InterpolatePointsVertically(pSubEndPosition, pCurrentSubStartPosition, fPercent);

            return pCurrentMilestonePosition;
        }

        /// <summary>
        /// Debug setter that places depth directly, clamping values above iMaxDepth. It always
        /// animates over 250 ms and, unlike MoveSubToNewDepth, broadcasts no event.
        /// </summary>
        public void MoveSubToNewCheatedDepth(int iNewDepth)
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            iCurrentDepth = iNewDepth;
            if (iCurrentDepth >= iMaxDepth)
            {
                iCurrentDepth = iMaxDepth;
            }
            // Need to calculate where the new sub position will take into account depth thresholds.
            pSprite_Submarine.ClearActionsQueue();

            // We are going to move the sub to the correct offset according to pressure arrow position not pre-defined sub marks
            PhantomPoint pCurrentMilestonePosition = GetNewSubPosition();

            pSprite_Submarine.QueueMove(fCurrentTime, pSprite_Submarine.GetMidPosition(), pCurrentMilestonePosition, 250.0f);
        }

        /// <summary>
        /// Adds a signed change, clamps the result to 0..iMaxPressure and sets the needle angle
        /// from it. With max 100, pressure 95 plus 10 clamps to 100 and the angle becomes 30.
        /// </summary>
        private void MoveNeedleToNewPosition(int pressureChange)
        {
            iCurrentPressure += pressureChange;

            if (iCurrentPressure >= iMaxPressure)
            {
                iCurrentPressure = iMaxPressure; // Keep the pressure from max-ing out.
            }

            // Debug clamp
            if (iCurrentPressure < 0) { iCurrentPressure = 0; }
            pSprite_PressureNeedle.SetRotation(GetCurrentNeedleRotation());

            // Reaching zero pressure while below the surface broadcasts special event 0. It also
            // broadcasts event 1 when depth is 30 or more.
            if (iCurrentPressure == 0 && iCurrentDepth > 0)
            {
            	SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
                Debug.Log("Achievement Broadcast: #21 \"Release All pressure before reaching the surface!\". Special Event, ID = 0, Incr = 1");

                if (iCurrentDepth >= 30)  
                {
                    SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
                    Debug.Log("Achievement Broadcast: #22 \"Release All pressure while still having a feature active!\". Special Event, ID = 1, Incr = 1");
                }
            }

            // Outside insta mode, each pressure change also checks whether a new leak stage has
            // been reached.
            if (!bInstaSpinsEnabled)
                PlayWaterLeakSounds();
        }

        /// <summary>
        /// Debug setter with the same clamping and angle as MoveNeedleToNewPosition. It broadcasts
        /// no events and checks leak stages even in insta mode.
        /// </summary>
        public void MoveNeedleToNewCheatedPosition(int iNewPressure)
        {
            iCurrentPressure = iNewPressure;

            if (iCurrentPressure >= iMaxPressure)
            {
                iCurrentPressure = iMaxPressure; // Keep the pressure from max-ing out.
            }

            // Debug clamp
            if (iCurrentPressure < 0) { iCurrentPressure = 0; }
            pSprite_PressureNeedle.SetRotation(GetCurrentNeedleRotation());

            PlayWaterLeakSounds();
        }

        /// <summary>
        /// Starts at most one leak stage per call, highest unplayed stage first. Each stage plays
        /// once until StopAscension clears the flags.
        /// </summary>
        private void PlayWaterLeakSounds()
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            float fPercent = GetNeedlePercentOfMax();
            bool bPlay = false;
            int iLeak = -1;

            // If pressure jumps from 40% to 100%, this call plays stage 2 only. Later calls at
            // full pressure skip it and play stage 1, then stage 0.
            if (fPercent >= 1.0 && !bPlayedWaterLeakSounds[2])
            {
                iLeak = 2;
                bPlay = true;
            }
            else if (fPercent >= 0.75f && !bPlayedWaterLeakSounds[1])
            {
                iLeak = 1;
                bPlay = true;
            }
            else if (fPercent >= 0.50f && !bPlayedWaterLeakSounds[0])
            {
                iLeak = 0;
                bPlay = true;
            }

            if (bPlay)
            {
                bPlayedWaterLeakSounds[iLeak] = true;
                pSprite_WaterLeakParticle[iLeak].QueueStartAnimation(fCurrentTime);
                pSample_RivetPop.Play();

                // A water loop that is already running fades in again instead of restarting.
                if (!pSample_WaterLoop.IsPlaying())
                {
                    pSample_WaterLoop.Loop();
                }
                else
                {
                    pSample_WaterLoop.SetFadeIn(250.0f, 100, 16);
                }

                // Each new leak stage also triggers a brief screen shake.
                DrawUtils.BeginScreenShake(100.0f, 0.01f, 0.0f);
            }
        }

        /// <summary>
        /// Fades the water loop only. The leak flags stay set, so stages do not replay until
        /// StopAscension clears them.
        /// </summary>
        public void StopWaterLeakSounds()
        {
            pSample_WaterLoop.SetFadeOut(100.0f, 100, 8);
        }

        /// <summary>
        /// Hard stops rather than fades; DeInit uses this on teardown.
        /// </summary>
        private void StopAllLoopingSounds()
        {
            pSample_WaterLoop.Stop();
            pSample_AlarmLoop.Stop();
            pSample_ResurfaceLoop.Stop();
        }

        /// <summary>
        /// Loops the water sound again if any leak stage has played since the last StopAscension.
        /// </summary>
        private void RestartWaterleakSounds()
        {
            bool bResume = false;
            for (int i = 0; i < bPlayedWaterLeakSounds.Length; i++)
            {
                if (bPlayedWaterLeakSounds[i])
                    bResume = true;
            }

            if (bResume)
                pSample_WaterLoop.Loop();
        }

        /// <summary>
        /// Pressure as a fraction of max, kept in 0..1 by the clamping in the needle methods; 50 of
        /// 100 gives 0.5.
        /// </summary>
        private float GetNeedlePercentOfMax()
        {
            float fPercentOfMax = ((float)iCurrentPressure / (float)iMaxPressure);

            return fPercentOfMax;
        }

        /// <summary>
        /// Linear map from that fraction to degrees: -30 + 60 × fraction. A fraction of 0.5 gives
        /// 0, and full pressure gives 30.
        /// </summary>
        private float GetCurrentNeedleRotation()
        {
            float fNewPressureRotation = 0.0f;
            float fRange = fPressureEndingRotation - fPressureStartingRotation;

            fNewPressureRotation = fPressureStartingRotation + (fRange * GetNeedlePercentOfMax());
            return fNewPressureRotation;
        }

        /// <summary>
        /// Switches to ascending, clears the high-pressure effects and, outside insta mode, starts
        /// the alarm and resurface loops.
        /// </summary>
        private void StartAscension()
        {
            m_eMeterState = NemosVoyageScheme.DEPTH_STATE_ASCENSION;
            StopHighPressureRelatedActions();

            if (!bInstaSpinsEnabled)
            {
                pSample_AlarmLoop.Loop();
                pSample_ResurfaceLoop.Loop();
            }

            // Special event 4 fires when the ascent begins short of max depth.
            if (iCurrentDepth < iMaxDepth)
            {
            	SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(4, 1));
                Debug.Log("Achievement Broadcast: #25 \"Be forced to start rising before reaching max depth!\". Special Event, ID = 4, Incr = 1");
            }
        }

        /// <summary>
        /// Kills the leak and red-alert particles and fades the water loop if it is playing.
        /// </summary>
        private void StopHighPressureRelatedActions()
        {
            // Stop any high pressure things (sounds, screen shake, water leaks).
            KillWaterLeakParticles();
            KillRedAlertParticles();

            if (pSample_WaterLoop.IsPlaying())
            {
                pSample_WaterLoop.SetFadeOut(100.0f, 100, 16);
            }			
        }

        private void KillAllParticleSystems()
        {
            KillWaterLeakParticles();
            KillRedAlertParticles();
        }

        private void KillWaterLeakParticles()
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            for (int i = 0; i < 3; i++)
            {
                pSprite_WaterLeakParticle[i].QueueKillParticles(fCurrentTime);
            }
        }

        private void KillRedAlertParticles()
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            pSprite_RedAlertLightsPressureGuage.QueueKillParticles(fCurrentTime);
            pSprite_RedAlertLightsGlobal.QueueKillParticles(fCurrentTime);
        }

        /// <summary>
        /// Returns to descending and raises the one-shot descension flag. It re-arms all leak
        /// stages, moves the sub over 250 ms to the band position for the current depth, and
        /// silences particles and ascension sounds. Depth itself is unchanged, so an ascent ended
        /// by released pressure resumes descending from where it stopped.
        /// </summary>
        private void StopAscension()
        {
            m_eMeterState = NemosVoyageScheme.DEPTH_STATE_DESCENSION;
            bNeedToStartDescension = true;

            bPlayedWaterLeakSounds[0] = false;
            bPlayedWaterLeakSounds[1] = false;
            bPlayedWaterLeakSounds[2] = false;

            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            // Queue the Move to surface (which is different from the normal depth move)           
            pSprite_Submarine.ClearActionsQueue();

            // We are going to move the sub to the correct offset according to pressure arrow position not pre-defined sub marks
            PhantomPoint pCurrentMilestonePosition = GetNewSubPosition();

            pSprite_Submarine.QueueMove(fCurrentTime, pSprite_Submarine.GetMidPosition(), pCurrentMilestonePosition, 250.0f);

            KillAllParticleSystems();

            // Trim down bell sounds
            StopAllAscensionSounds();
        }

        /// <summary>
        /// Queues a constant-speed rise to the start position. In insta mode nothing moves here;
        /// depth instead steps per spin in HandleSpinStarted.
        /// </summary>
        private void HandleDepthAscension()
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
                pSprite_Submarine.QueueMoveAtSpeed(fCurrentTime, pSprite_Submarine.GetMidPosition(), pSubStartPosition, fSpeedOfAscent);
        }

        /// <summary>
        /// Converts the sub's y into depth linearly: the start position maps to 0 and
        /// pSubMaxDepthPosition maps to iMaxDepth.
        /// </summary>
        private void SetCurrentDepth(PhantomPoint pCurrentSubPosition)
        {
            float fTopRange = pSubMaxDepthPosition.y - pSubStartPosition.y;
            float fCurrentDepthInPixels = (pSubMaxDepthPosition.y - pCurrentSubPosition.y);
            float fRatio = fCurrentDepthInPixels / fTopRange;
            // The cast truncates. With iMaxDepth 120, a sub 99.5% of the way up gives (1 - 0.995)
            // × 120 = 0.6, so depth 0, which ends the ascent just before the sub reaches the start
            // point.
            iCurrentDepth = (int)((1.0f - fRatio) * iMaxDepth);

            // Reaching the surface ends the ascent and zeroes pressure, even if some pressure was
            // left.
            if (iCurrentDepth == 0)
            {
                StopAscension();
                ResetPressureMeter();
            }
        }

        /// <summary>
        /// Zeroes pressure and snaps the needle to the zero angle without going through
        /// MoveNeedleToNewPosition, so no events fire and no leak check runs.
        /// </summary>
        private void ResetPressureMeter()
        {
            iCurrentPressure = 0;
            pSprite_PressureNeedle.ClearActionsQueue();
            pSprite_PressureNeedle.SetRotation(GetCurrentNeedleRotation());
        }

        /// <summary>
        /// Stops the alarm loop outright and fades out the resurface loop.
        /// </summary>
        public void StopAllAscensionSounds()
        {
            // Handle fade outs.
            pSample_AlarmLoop.Stop();
            pSample_ResurfaceLoop.SetFadeOut(1000.0f, 100, 8);
        }

        // Logic check used by depth pressure meter to know when to do the special animation based on need ascension or not.
        public bool NeedPressureSymbolToAscend()
        {
            // Read-only; the flag is cleared only when StartAscension runs.
            return bNeedPressureSymbol;
        }

        public bool NeedToStartAscension()
        {
            return bNeedToStartAscension;
        }

        /// <summary>
        /// Returns the flag raised by StopAscension and clears it, so it reports true once per
        /// ascent end.
        /// </summary>
        public bool NeedToStartDescension()
        {
            bool bDescension = bNeedToStartDescension;
            bNeedToStartDescension = false;
            return bDescension;
        }

        /// <summary>
        /// Popup ID for the current band. Bands 1..4 return their own index, and band 0 returns -1.
        /// </summary>
        private int GetCurrentPopupID()
        {
            int iPopup = -1;

            if (iCurrentDepth >= iDepthThresholds[4])
                iPopup = 4;
            else if (iCurrentDepth >= iDepthThresholds[3])
                iPopup = 3;
            else if (iCurrentDepth >= iDepthThresholds[2])
                iPopup = 2;
            else if (iCurrentDepth >= iDepthThresholds[1])
                iPopup = 1;
            else if (iCurrentDepth >= iDepthThresholds[0])
                iPopup = -1;

            return iPopup;
        }

        /// <summary>
        /// Highest threshold that depth has reached, 0..4, and -1 only for negative depth. With
        /// thresholds 0, 30, 60, 90 and 120, depth 65 gives 2.
        /// </summary>
        public int GetCurrentDepthThresholdIndex()
        {
            int iReelSet = -1;

            if (iCurrentDepth >= iDepthThresholds[4])
                iReelSet = 4;
            else if (iCurrentDepth >= iDepthThresholds[3])
                iReelSet = 3;
            else if (iCurrentDepth >= iDepthThresholds[2])
                iReelSet = 2;
            else if (iCurrentDepth >= iDepthThresholds[1])
                iReelSet = 1;
            else if (iCurrentDepth >= iDepthThresholds[0])
                iReelSet = 0;

            return iReelSet;
        }

        /// <summary>
        /// The band above the current one, capped at 4. Depth 65 gives 3, while depth 95 and depth
        /// 120 both give 4.
        /// </summary>
        public int GetNextDepthThresholdIndex()
        {
            int iReelSet = -1;

            if (iCurrentDepth >= iDepthThresholds[4])
                iReelSet = 4;
            else if (iCurrentDepth >= iDepthThresholds[3])
                iReelSet = 4;
            else if (iCurrentDepth >= iDepthThresholds[2])
                iReelSet = 3;
            else if (iCurrentDepth >= iDepthThresholds[1])
                iReelSet = 2;
            else if (iCurrentDepth >= iDepthThresholds[0])
                iReelSet = 1;

            return iReelSet;
        }

        /// <summary>
        /// Reel set is twice the band index, plus one while ascending or paused during an ascent.
        /// Depth 65 gives 4 when descending and 5 when ascending; depth 120 gives 8 or 9.
        /// </summary>
        public int GetCurrentReelSet()
        {
            int iReelSet = -1;

            if (iCurrentDepth >= iDepthThresholds[4])
            {
                if (IsAscending() || IsAscendingButPaused())
                    iReelSet = 9;
                else
                    iReelSet = 8;
            }
            else if (iCurrentDepth >= iDepthThresholds[3])
            {
                if (IsAscending() || IsAscendingButPaused())
                    iReelSet = 7;
                else
                    iReelSet = 6;
            }
            else if (iCurrentDepth >= iDepthThresholds[2])
            {
                if (IsAscending() || IsAscendingButPaused())
                    iReelSet = 5;
                else
                    iReelSet = 4;
            }
            else if (iCurrentDepth >= iDepthThresholds[1])
            {
                if (IsAscending() || IsAscendingButPaused())
                    iReelSet = 3;
                else
                    iReelSet = 2;
            }
            else if (iCurrentDepth >= iDepthThresholds[0])
            {
                if (IsAscending() || IsAscendingButPaused())
                    iReelSet = 1;
                else
                    iReelSet = 0;
            }

            return iReelSet;
        }

        /// <summary>
        /// Slides out the arrow for the given band and retracts the arrows directly above and below
        /// it. Index 0 has no arrow, so activating band 0 only retracts arrow 1.
        /// </summary>
        private void ActivatePressureArrow(int iNewReelSet)
        {
            ActivateArrow(iNewReelSet);

            // Deactivate blinking arrow on a row up.
            int iRowUp = iNewReelSet + 1;

            if (iRowUp < 5)
                DeActivateArrow(iRowUp);

            // Deactivate blinking arrow on a row down.
            int iRowDown = iNewReelSet - 1;

            // The test is greater than 0, not 0 or more, so the empty slot 0 is never passed on.
            if (iRowDown > 0)
                DeActivateArrow(iRowDown);
        }

        /// <summary>
        /// Outside insta mode the arrow slides from start to end over 1000 ms. When it arrives, it
        /// is swapped instantly for its hit sprite through zero-length fades.
        /// </summary>
        private void ActivateArrow(int iReelSet)
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            // Only activate this arrow if the pointer is not null (they are used on specific depth thresholds to make blinking iconography different from others)
            if (pSprite_PressureArrow[iReelSet] != null)
            {
                if (!bInstaSpinsEnabled)
                {
                    // The fades are scheduled 1000 ms ahead so the swap happens exactly when the
                    // slide finishes.
                    pSprite_PressureArrow[iReelSet].QueueMove(fCurrentTime, pPressureArrowStartPositions[iReelSet], pPressureArrowEndPositions[iReelSet], 1000.0f);
                    pSprite_PressureArrow[iReelSet].QueueFade(fCurrentTime + 1000.0f, 1.0f, 0.0f, 0.0f);
                    pSprite_PressureArrowHit[iReelSet].QueueFade(fCurrentTime + 1000.0f, 0.0f, 1.0f, 0.0f);
                }
                else
                {
                    // InstaSpins has hardcoded placement and no animations.
                    pSprite_PressureArrow[iReelSet].SetMidPosition(pPressureArrowEndPositions[iReelSet]);
                    pSprite_PressureArrow[iReelSet].SetFadeLevel(0.0f);
                    pSprite_PressureArrowHit[iReelSet].SetFadeLevel(1.0f);
                }
            }
        }

        /// <summary>
        /// Reverses ActivateArrow: shows the plain arrow, hides the hit sprite and slides back over
        /// 1000 ms, or snaps back in insta mode.
        /// </summary>
        private void DeActivateArrow(int iReelSet)
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            // Only deactivate this arrow if the pointer is not null (they are used on specific depth thresholds to make blinking iconography different from others)
            if (pSprite_PressureArrow[iReelSet] != null)
            {
                // Acts only when the arrow's x differs from its start x, meaning it is out or
                // still sliding, so retracting an arrow already at rest queues nothing.
                if (pSprite_PressureArrow[iReelSet].GetMidPosition().x != pPressureArrowStartPositions[iReelSet].x)
                {
                    if (!bInstaSpinsEnabled)
                    {
                        pSprite_PressureArrowHit[iReelSet].QueueFade(fCurrentTime, 1.0f, 0.0f, 0.0f);
                        pSprite_PressureArrow[iReelSet].QueueFade(fCurrentTime, 0.0f, 1.0f, 0.0f);
                        pSprite_PressureArrow[iReelSet].QueueMove(fCurrentTime, pPressureArrowEndPositions[iReelSet], pPressureArrowStartPositions[iReelSet], 1000.0f);
                    }
                    else
                    {
                        // InstaSpins has hardcoded placement and no animations.
                        pSprite_PressureArrowHit[iReelSet].SetFadeLevel(0.0f);
                        pSprite_PressureArrow[iReelSet].SetFadeLevel(1.0f);
                        pSprite_PressureArrow[iReelSet].SetMidPosition(pPressureArrowStartPositions[iReelSet]);
                    }
                }
            }
        }

        /// <summary>
        /// Retracts arrows 1..4; slot 0 has no sprite.
        /// </summary>
        private void ResetPressureArrows()
        {          
            for (int i = 0; i < 5; i++)
            {
                if (i > 0)
                {
                    DeActivateArrow(i);
                }
            }
        }

        /// <summary>
        /// Returns to a fresh descent at the surface. Depth and pressure are zeroed before
        /// StopAscension, so the sub move it queues already targets depth 0. The move is then
        /// queued again with the insta-aware duration, and the remaining effects are cleared.
        /// </summary>
        public void ResetGameState()
        {
            iCurrentDepth = 0;
            iCurrentPressure = 0;
            StopAscension();
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            // Queue the Move to surface (which is different from the normal depth move)           
            pSprite_Submarine.ClearActionsQueue();

            // We are going to move the sub to the correct offset according to pressure arrow position not pre-defined sub marks
            PhantomPoint pCurrentMilestonePosition = GetNewSubPosition();

            pSprite_Submarine.QueueMove(fCurrentTime, pSprite_Submarine.GetMidPosition(), pCurrentMilestonePosition, bInstaSpinsEnabled ? 0f : 250.0f);

            // With depth already 0, this broadcasts nothing and only sets the needle to the zero
            // angle. Any leak check finds 0% and plays nothing.
            MoveNeedleToNewPosition(0);
            StopHighPressureRelatedActions();
            StopAllAscensionSounds();

            ResetPressureArrows();
        }
    }
}
