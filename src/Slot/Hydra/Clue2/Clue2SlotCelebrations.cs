/*
 * Drives Clue2's win celebrations on top of the Hydra base: per-level sounds, sprite animations
 * registered by celebration level, and room-by-room free spin music. Intro, counter loop, stinger
 * and upbeat arrays are indexed by the current celebration level, while the room loop, bangup and
 * intro collections are indexed by reelset. A big win with an intro plays the intro first, and
 * Update waits on an intro timer sprite before fading in the counter loop; StopCreditCounterLoop
 * cancels that wait. Free spin progression arrives as special event 98753, which picks the room
 * index and restarts the music through StartFreeSpinMusic.
 */
using UnityEngine;
using System.Collections.Generic;


namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
    public class Clue2SlotCelebrations : HydraSlotCelebrations
    {
		#region class members
		/// <summary>
		/// Type of onCelebrationEnd; StopMainAreaCelebrations passes it each positive time returned
		/// by a celebration's exit function.
		/// </summary>
		public delegate void FloatEvent(float arg);
		#endregion
		
		#region Class Members
		//Counter loop samples
		private PhantomSample[] pSamples_CounterLoops;
        private PhantomSample[] pSamples_Stingers;
        //Upbeat stuff
        private PhantomSample[] pSamples_UpbeatBackground;
        /// <summary>
        /// A non-null entry makes a counter-loop level play this intro and delay its loop; in free
        /// spins it also sets the counter fade-in delay to fIntroDelay instead of 50 ms.
        /// </summary>
        private PhantomSample[] pSamples_Intros;

        /// <summary>
        /// Set when a big-win intro starts and cleared when Update sees the timer finish or
        /// StopCreditCounterLoop cancels; only while it is set does Update start the counter loop.
        /// </summary>
        private bool bIsWaitingForIntroToEnd = false;
        /// <summary>
        /// Only updated, not drawn: it serves as a timer whose queued dummy action Update polls for
        /// completion.
        /// </summary>
        private PhantomSprite pSprite_IntroTimer;

        private float fIntroDelay;

        private float fBigWinCounterLoopFadeInDuration;

        //Animated celebrations per celebration level
        private Dictionary<int, PhantomArrayList<Clue2CelebrationInfo>> pDict_AnimatedCelebrations;
        /// <summary>
        /// Scratch reference reassigned by each method that walks the dictionary; it keeps no state
        /// between calls.
        /// </summary>
        private PhantomArrayList<Clue2CelebrationInfo> pList_AnimatedCelebrations;



        //Hydra stuff! - the free spin music per room
        private PhantomSample[] pSamples_RoomSpinLoops;
        private PhantomSample[] pSamples_RoomSpinBangup;
        /// <summary>
        /// StartFreeSpinMusic looks up every reelset index above 0 here, so each such index needs
        /// an entry or the Dictionary indexer throws KeyNotFoundException.
        /// </summary>
        private Dictionary<int, PhantomSample> pDict_RoomSpinIntros;

        /// <summary>
        /// Set by HandleFreeSpinsProgressed to ReelsetsPlayedSoFar minus one; 0 selects the
        /// first-room path in StartFreeSpinMusic.
        /// </summary>
        private int nFreeSpinsLoopIndex = 0;

        private FloatEvent onCelebrationEnd;


        //hack to fix the win amount problems when it comes to celebrations
        private bool bDoIReallyWantToUpdateTheWinAmount = true;
        #endregion


        #region Class Methods

        /// <summary>
        /// Stores references only; the sample arrays must cover every celebration level that can
        /// occur. The countup sprite goes into the base field pSprite_CelebrationCountup, which the
        /// fade and win text code here reads.
        /// </summary>
        public Clue2SlotCelebrations(bool m_bShowAsCash,
            PhantomSample[] intros,
            PhantomSample[] counterLoops, PhantomSample[] stingers, PhantomSample[] upbeatBackgrounds,
            float _fIntroDelay, float _fBigWinCounterLoopFadeInDuration,

            PhantomSprite _countupSprite,
            PhantomSample[] _roomSpinLoops, PhantomSample[] _roomSpinBangups, Dictionary<int, PhantomSample> _roomIntros,
            FloatEvent _onCelebrationEnd)
            : base(m_bShowAsCash)
        {
            pDict_AnimatedCelebrations = new Dictionary<int, PhantomArrayList<Clue2CelebrationInfo>>();

            pSamples_CounterLoops = counterLoops;
            pSamples_Stingers = stingers;
            pSamples_UpbeatBackground = upbeatBackgrounds;
            pSamples_Intros = intros;

            bIsWaitingForIntroToEnd = false;

            fIntroDelay = _fIntroDelay;
            pSprite_IntroTimer = new PhantomSprite();

            fBigWinCounterLoopFadeInDuration = _fBigWinCounterLoopFadeInDuration;

            //Free spins setup
            pSprite_CelebrationCountup = _countupSprite;

            bDoIReallyWantToUpdateTheWinAmount = true;

            #region Hydra stuff
            pSamples_RoomSpinLoops = _roomSpinLoops;
            pSamples_RoomSpinBangup = _roomSpinBangups;

            pDict_RoomSpinIntros = _roomIntros;
            #endregion
            onCelebrationEnd = _onCelebrationEnd;

        }

		#region setter for bDoIReallyWantToUpdateTheWinAmount
		/// <summary>
		/// Write-only switch: while false, UpdateWinAmount leaves the countup text untouched on
		/// every call.
		/// </summary>
		public bool DoIReallyWantToUpdateTheWinAmount
		{
			set { bDoIReallyWantToUpdateTheWinAmount = value; }
		}
		#endregion

        protected override void HandleMainAreaCelebrations()
        {
            base.HandleMainAreaCelebrations();

            // Levels with nothing registered skip everything here, including the countup fade.
            // Each registered celebration enters at the shared start time plus its own Delay and
            // fades from 0 to 1 then; with delays 0 and 300, the second appears 300 ms after the
            // first.
            if (pDict_AnimatedCelebrations.ContainsKey(iCurrentCelebrationLevel))
            {
                float fStartTime = PhantomUtil.PhantomGetTimeMS();

                pList_AnimatedCelebrations = pDict_AnimatedCelebrations[iCurrentCelebrationLevel];

                //Loop to trigger all celebrations
                for (int i = 0; i < pList_AnimatedCelebrations.Size(); ++i)
                {
                    Clue2CelebrationInfo pCelebInfo = pList_AnimatedCelebrations.At(i);

                    pCelebInfo.Enter(fStartTime + pCelebInfo.Delay);

                    pCelebInfo.CelebrationSprite.QueueFade(fStartTime + pCelebInfo.Delay, 0.0f, 1.0f, 0.0f);
                }

                if (pSprite_CelebrationCountup != null)
                {
                    // Clearing the queue first drops any fade-out still pending from
                    // StopMainAreaCelebrations, so it cannot hide the countup after this fade-in.
                    pSprite_CelebrationCountup.ClearActionsQueue();
                    pSprite_CelebrationCountup.QueueFade(fStartTime, 0.0f, 1.0f, 0.0f);

                }

            }
        }


		protected override void StopMainAreaCelebrations()
        {
            base.StopMainAreaCelebrations();
            if (pDict_AnimatedCelebrations.ContainsKey(iCurrentCelebrationLevel))
            {
                float fStartTime = PhantomUtil.PhantomGetTimeMS();

                float fExitTime = 0.0f;

                pList_AnimatedCelebrations = pDict_AnimatedCelebrations[iCurrentCelebrationLevel];

                for (int i = 0; i < pList_AnimatedCelebrations.Size(); ++i)
                {
                    Clue2CelebrationInfo pCelebInfo = pList_AnimatedCelebrations.At(i);

                    // onCelebrationEnd may fire once per celebration with a positive exit time, so
                    // one stop can report several times.
                    float fCelebrationTime = pCelebInfo.Exit(fStartTime);

                    if (fCelebrationTime > 0.0f && onCelebrationEnd != null)
                    {
                        onCelebrationEnd(fCelebrationTime);
                    }

                    pCelebInfo.Fade(fStartTime + pCelebInfo.FadeOutDelay);
                    // fExitTime keeps the largest FadeOutDelay, so the countup fades after the
                    // last celebration; delays 200 and 800 fade it at start plus 800.
                    fExitTime = Mathf.Max(fExitTime, pCelebInfo.FadeOutDelay);
                }

                if (pSprite_CelebrationCountup != null)
                {
                    pSprite_CelebrationCountup.QueueFade(fStartTime + fExitTime, pSprite_CelebrationCountup.GetFadeLevel(), 0.0f, 0.0f);
                }

            }
        }

        protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
        {
            float fStartTime = PhantomUtil.PhantomGetTimeMS();

            #region Hydra stuff
            // The free spin branch lowers the music to the countup volume over 500 ms, fades the
            // counter in after the chosen delay, and returns before any big-win counter loop
            // logic.
            if (m_bDoingFreeSpins)
            {
                float fDelay = 50.0f;
                if (pSamples_Intros[iCurrentCelebrationLevel] != null)
                {
                    pSamples_Intros[iCurrentCelebrationLevel].Play();
                    fDelay = fIntroDelay;
                }

                FadeInFreeSpinMusicCounter(fDelay);
                FadeOutFreeSpinMusic(500, (int)GetFreeSpinMusicVolumeDuringCountup());

                return;
            }
            #endregion

            if (IsCounterLoop(iCurrentCelebrationLevel))
            {
                // Without an intro the counter loop starts at once; with one, only the intro plays
                // now and Update starts the loop once the timer completes.
                if (pSamples_Intros[iCurrentCelebrationLevel] == null)
                {
                    //This is a counter loop	
                    PhantomSample pCounterLoopSound = GetCounterLoop(iCurrentCelebrationLevel);
                    PhantomSample pStingerSound = GetStinger(iCurrentCelebrationLevel);

                    if (m_pSlotCounterLoop != null && pCounterLoopSound != null)
                        m_pSlotCounterLoop.Start(pCounterLoopSound, pStingerSound, GetCounterLoopBeatTime(iCurrentCelebrationLevel));
                }
                else
                {
                    pSamples_Intros[iCurrentCelebrationLevel].Play();
                    bIsWaitingForIntroToEnd = true;

                    // The dummy action starts fIntroDelay from now, so ActionsComplete turns true
                    // only after that delay has passed.
                    pSprite_IntroTimer.QueueDummyAction(fStartTime + fIntroDelay, 1);
                }
            }
            else // Else does not have a counter loop
            {
                #region !counter loop
                //This is a plain celebration sound
                PhantomSample pCelebrationSound = GetCelebrationSample(iCurrentCelebrationLevel);

                if (pCelebrationSound != null)
                {
                    pCelebrationSound.Play();

                    if (pSprite_BaseCountersController != null)
                    {
                        pSprite_BaseCountersController.ClearActionsQueue();
                        if (pSprite_BaseStingersController != null)
                        {
                            pSprite_BaseStingersController.ClearActionsQueue();
                        }
                        // The dummy action lasting the countup duration for iBangupSampleIndex
                        // times the countup; both controllers are cleared first so nothing queued
                        // from an earlier win remains.
                        pSprite_BaseCountersController.QueueDummyAction(fStartTime, fCountupDurations[iBangupSampleIndex]);
                    }
                }
                #endregion
            }
        }
        protected override void UpdateWinAmount()
        {
            //UpdateWinAmount is called constantly during countups,
            //      so the flag allows holding the text back
            if (pSprite_CelebrationCountup != null && bDoIReallyWantToUpdateTheWinAmount)
            {
                // The text is rebuilt from the accumulator's current pennies value; the third
                // formatting argument is whether m_iBetPerLine is at least 100.
                pSprite_CelebrationCountup.SetText(
                    HydraUtil.GetMoneyStringFromPennies(
                        m_Accumulator_winAmount.GetCurrentValue(), true,
              (m_iBetPerLine >= 100), true, 1));
            }
        }

        #region Hydra stuff
        /// <summary>
        /// For room index 0 the base samples are initialized and the loop fades in over
        /// FreeSpinMusicFadeInDuration from now. For later rooms the old music fades out over 250
        /// ms, the room intro plays now, and the room loop and counter start after the intro's
        /// length without a fade.
        /// </summary>
        public override void StartFreeSpinMusic()
        {
            //we need to delay playing the loop until the intro is done playing
            float fDelay = 0.0f;
            float fFirstFadeInDuretion =
              FreeSpinMusicFadeInDuration;
            float fStartTime = PhantomUtil.PhantomGetTimeMS();;
            //The first reelset should be different than the others
            if (nFreeSpinsLoopIndex == 0)
            {
                InitFreeSpinSamples(
                    pSamples_RoomSpinLoops[nFreeSpinsLoopIndex],
                    pSamples_RoomSpinBangup[nFreeSpinsLoopIndex],
                    pSample_FreeSpinsStinger);
            }
            else
            {
                fFirstFadeInDuretion = 0.0f;
                // This must run before the samples are swapped below, since it fades out whatever
                // pSample_FreeSpinsMusic and pSample_FreeSpinsCounter hold; swapping first would
                // stop the new room's samples instead.
                StopFreeSpinMusic(250);


                PhantomSample pIntro = pDict_RoomSpinIntros[nFreeSpinsLoopIndex];

                pSprite_FreeSpinMusicController.ClearActionsQueue();

                pSprite_FreeSpinMusicController.QueuePlaySound(fStartTime, pIntro, false);


                // The loop waits for the intro: if GetSampleLength returns 4000, the loop and
                // counter are queued at now plus 4000.
                fDelay = pIntro.GetSampleLength();

                pSample_FreeSpinsMusic = pSamples_RoomSpinLoops[nFreeSpinsLoopIndex];
                pSample_FreeSpinsCounter = pSamples_RoomSpinBangup[nFreeSpinsLoopIndex];
            }



            // Nothing is queued if the chosen loop is already playing, so calling again for the
            // same room does not start it twice.
            if (pSample_FreeSpinsMusic != null && !pSample_FreeSpinsMusic.IsPlaying(0))
            {
                if (fFirstFadeInDuretion != 0.0f)
                {
                    pSprite_FreeSpinMusicController.QueueFadeInSound(fStartTime + fDelay, fFirstFadeInDuretion, pSample_FreeSpinsMusic, true, 100);
                }
                else
                {
                    // This branch queues the loop on the music controller, whose queue
                    // StopFreeSpinMusic clears.
                    pSprite_FreeSpinMusicController.QueuePlaySound(fStartTime + fDelay, pSample_FreeSpinsMusic, true);
                }
                if (pSample_FreeSpinsCounter != null)
                {
                    pSprite_FreeSpinMusicController.QueueFadeInSound(fStartTime + fDelay, 250, pSample_FreeSpinsCounter, true, 0);

                    // The counter starts in step with the music but at volume 0, so it stays
                    // silent until something raises it.
                    pSample_FreeSpinsCounter.SetVolume(0);
                }

            }
        }

        public override void StopFreeSpinMusic(float fadeOutDuration)
        {
            // Clearing the queue first cancels any intro or loop still waiting, so a queued room
            // loop cannot begin after this stop. The music fades from its unscaled volume over
            // fadeOutDuration and stops; the counter gets a zero fade and stops at once.
            pSprite_FreeSpinMusicController.ClearActionsQueue();
            //stop all music
            if (pSample_FreeSpinsMusic != null && pSample_FreeSpinsMusic.IsPlaying(0))
                pSample_FreeSpinsMusic.SetFadeOut(fadeOutDuration, pSample_FreeSpinsMusic.GetUnscaledVolume(), 
                    PhantomSample.PS_STOP_AFTER_FADE);

            if (pSample_FreeSpinsCounter != null && pSample_FreeSpinsCounter.IsPlaying())
                pSample_FreeSpinsCounter.SetFadeOut(0, pSample_FreeSpinsCounter.GetUnscaledVolume(),
                    PhantomSample.PS_STOP_AFTER_FADE);
        }

        #endregion


        public override void Update()
        {
            base.Update();
            pSprite_IntroTimer.Update();

            // Only levels 0 to 9 are scanned here and in DrawMainAreaCelebrations, so celebrations
            // at other levels are stored but never updated or drawn.
            for (int countupsCelebration = 0; countupsCelebration < 10; ++countupsCelebration)
            {
                if (pDict_AnimatedCelebrations.ContainsKey(countupsCelebration))
                {
                    pList_AnimatedCelebrations = pDict_AnimatedCelebrations[countupsCelebration];

                    //Loop to update all celebrations
                    for (int i = 0; i < pList_AnimatedCelebrations.Size(); ++i)
                    {
                        Clue2CelebrationInfo pCelebInfo = pList_AnimatedCelebrations.At(i);
                        pCelebInfo.CelebrationSprite.Update();

                    }
                }
            }



            //Check to see if the intro is complete
            if (bIsWaitingForIntroToEnd && pSprite_IntroTimer.ActionsComplete())
            {
                // Clearing the flag makes this run once per intro; the level's counter loop and
                // upbeat background, each if present, fade in together to volume 100.
                bIsWaitingForIntroToEnd = false;

                PhantomSample pSample = GetCounterLoop(iCurrentCelebrationLevel);
                PhantomSample pUpbeatBackground = pSamples_UpbeatBackground[iCurrentCelebrationLevel];
                float fStartTime = PhantomUtil.PhantomGetTimeMS();


                if (pSample != null)
                {
                    qc.QueueFadeInSound(fStartTime, fBigWinCounterLoopFadeInDuration, pSample, 
                        true, 100);
                }
                if (pUpbeatBackground != null)
                {
                    qc.QueueFadeInSound(fStartTime, fBigWinCounterLoopFadeInDuration, pUpbeatBackground, 
                        true, 100);
                }

            }
        }

        public override void StopCreditCounterLoop()
        {
            // Clearing the flag keeps a pending intro from starting the loop later, and clearing
            // qc's queue drops fade-ins not yet begun.
            bIsWaitingForIntroToEnd = false;

            qc.ClearActionsQueue();

            base.StopCreditCounterLoop();

            // Level 0 gets no extra handling; above it, the level's upbeat background and counter
            // loop stop and its stinger plays, all now.
            if (iCurrentCelebrationLevel > 0)
            {
                float fStartTime = PhantomUtil.PhantomGetTimeMS();
                PhantomSample pSample = GetCounterLoop(iCurrentCelebrationLevel);
                PhantomSample pStinger = GetStinger(iCurrentCelebrationLevel);
                PhantomSample pUpbeatBackground = pSamples_UpbeatBackground[iCurrentCelebrationLevel];


                if (pUpbeatBackground != null)
                {
                    qc.QueueStopSound(fStartTime, pUpbeatBackground);
                }
                if (pSample != null)
                {
                    qc.QueueStopSound(fStartTime, pSample);
                }
                if (pStinger != null)
                {
                    qc.QueuePlaySound(fStartTime, pStinger);
                }
            }

        }

		#region Draw
		public override void DrawMainAreaCelebrations()
        {
            base.DrawMainAreaCelebrations();
            for (int countupsCelebration = 0; countupsCelebration < 10; ++countupsCelebration)
            {
                if (pDict_AnimatedCelebrations.ContainsKey(countupsCelebration))
                {
                    pList_AnimatedCelebrations = pDict_AnimatedCelebrations[countupsCelebration];

                    //Loop to draw all celebrations
                    for (int i = 0; i < pList_AnimatedCelebrations.Size(); ++i)
                    {
                        Clue2CelebrationInfo pCelebInfo = pList_AnimatedCelebrations.At(i);
                        pCelebInfo.CelebrationSprite.Draw();
                    }

                }
            }
        }
        #endregion

        //----------------------------------------------------------------------
        //
        //  GetCounterLoop
        //
        //  Returns the sound associated with a particular celebration level
        //
        //  Parameters:
        //      iCelebrationLevel <--> The associated celebration level
        //
        //  Returns: Sound associated with a celebration level.
        //----------------------------------------------------------------------
        protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
        {
            // Entries may be null; callers here check before use.
            return pSamples_CounterLoops[iCelebrationLevel];
        }

        //----------------------------------------------------------------------
        //
        //  GetStinger
        //
        //  Returns the stinger associated with a particular celebration level
        //
        //  Parameters:
        //      iCelebrationLevel <--> The associated celebration level
        //
        //  Returns: Stinger associated with a celebration level.
        //----------------------------------------------------------------------
        protected override PhantomSample GetStinger(int iCelebrationLevel)
        {
            return pSamples_Stingers[iCelebrationLevel];
        }

        /// <summary>
        /// Celebrations at one level keep the order they were added in, which is the order they
        /// enter, exit, update and draw. The three delegates are called without null checks, so
        /// each must be supplied.
        /// </summary>
        public void AddSpriteCelebration(PhantomSprite pSprite, int celebrationLevel, float fDelay, float fFadeOutDelay,
            Clue2CelebrationInfo.DoActionOnSprite enterFunc, Clue2CelebrationInfo.FloatDoActionOnSprite exitFunc, 
            Clue2CelebrationInfo.DoActionOnSprite fadeFunc)
        {
            Clue2CelebrationInfo pCelebInfo = new Clue2CelebrationInfo(
                pSprite, fDelay, fFadeOutDelay, enterFunc, exitFunc, fadeFunc);

            AddCelebrationInfo(celebrationLevel, pCelebInfo);
        }

        private void AddCelebrationInfo(int celebrationLevel, Clue2CelebrationInfo info)
        {
            if (!pDict_AnimatedCelebrations.ContainsKey(celebrationLevel))
            {
                pDict_AnimatedCelebrations.Add(celebrationLevel, new PhantomArrayList<Clue2CelebrationInfo>());
            }
            pDict_AnimatedCelebrations[celebrationLevel].Add(info);
        }

        public override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SLOT_SPECIAL_EVENT, HandleSpecialEvent);
        }


        //Dispatches a special event once the paid out handling is finished
        protected override void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
        {
            base.HandleSlotPaidOut(gameType, credits, betAmount, denom, bDreamWorld, bDoingFreeSpins, bPaidForSpin);
            // Special event 98752 carries the current celebration level; HandleSpecialEvent here
            // ignores it, as it acts only on 98753.
            SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(98752, iCurrentCelebrationLevel));
        }

        #region Bonus trigger handling, Free Spins starting, Free Spins Progression

		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SLOT_SPECIAL_EVENT, HandleSpecialEvent);
		}

		protected override void HandleFreeSpinsEnded(SlotEvent e)
		{
			base.HandleFreeSpinsEnded(e);
		}

		private void HandleSpecialEvent(SlotEvent e)
		{
			// special event 98753 carries the free spins progression
			SlotEventSlotSpecialEvent pSSpecE = e as SlotEventSlotSpecialEvent;
			if (pSSpecE != null && pSSpecE.specialEventID == 98753)
				HandleFreeSpinsProgressed(e as SlotEventFreeSpinsProgression);
		}

		private void HandleFreeSpinsProgressed(SlotEventFreeSpinsProgression sefsp)
        {
			// The first reelset stops nothing; each later one fades the current music out over 250
			// ms. The third reelset gives index 2, so its loop, bangup and intro come from slot 2.
			if (sefsp.ReelsetsPlayedSoFar == 1)
			{
			}
			else
			{
				StopFreeSpinMusic(250);

			}
			nFreeSpinsLoopIndex = sefsp.ReelsetsPlayedSoFar - 1;

			StartFreeSpinMusic();
		}

		protected override void HandleFreeSpinsStarted(SlotEvent e)
        {
            // The direct cast throws InvalidCastException if the event is not
            // SlotEventFreeSpinsStarted.
            SlotEventFreeSpinsStarted pE =
                (SlotEventFreeSpinsStarted)e;

            SetDoingFreeSpins(true);

            ResetWinAmount();

            // The win amount is reset before iFreeSpinWinOffset is added, so the accumulator
            // starts from that offset rather than the previous total.
            AddToAccumulator(pE.iFreeSpinWinOffset, 0.0f, PhantomUtil.PhantomGetTimeMS());

            AwardRemainingCredits();

            //set the presentation
            if (pSprite_WinAmount != null)
            {
                // The free spin font and full opacity apply only when pFont_FS_WinAmount exists;
                // position and width always come from pList_CelebrationRects[1], which needs at
                // least two entries.
                if (pFont_FS_WinAmount != null)
                {
                    pSprite_WinAmount.SetFont(pFont_FS_WinAmount);
                    pSprite_WinAmount.SetFadeLevel(1.0f);
                }

                pSprite_WinAmount.SetMidPosition(pList_CelebrationRects[1].Center());
                pSprite_WinAmount.SetDrawWithinWidth(pList_CelebrationRects[1].w);
            }
        }
        #endregion

        /// <summary>
        /// Public access to the base class's protected GetPayoutThreshold.
        /// </summary>
        public int CalcPayoutThreshold(long betAmount, long winAmount)
        {
            return GetPayoutThreshold(betAmount, winAmount);
        }
        #endregion

	}//class Clue2SlotCelebrations

} //namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
