/*
 * Abstract reel slot game that installs OriginalIPDashboard and OriginalIPSlotCelebrations2015,
 * orders winning lines for sound, and runs ambient and storyboard music around spins and payouts.
 * HandleFinishedLoading queues a dummy action on a text-less sprite for the end of the intro.
 * UpdateGameOverlayLayer polls it and starts both tracks once, guarded by
 * bStartedAmbStoryboardMusic, which an early spin also sets. START_PAYOUTS fades music out,
 * FINISHED_PAYOUT restarts it, and spin end swaps storyboard for ambient; most of these return
 * early during free spins. Encouragement text alternates randomly between fixed and game-supplied
 * lines.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015
{
    public abstract class OriginalIPSlotGame2015 : HydraReelSlotGame
    {
        /// <summary>
        /// The dashboard's info meters of mode 0, as the dashboard numbers its text meters.
        /// </summary>
        public enum INFOMETER
        {
            LAST_WON = 0,
            ROUND_WON = 1,
            CREDITS = 2,
            TOTAL_BET = 3
        }

        //Sample used for starting that sample.
        protected PhantomSample m_pSampleAmbientStoryBoardMusic = null;

        //Sprite used for removing that sample.
        protected PhantomSprite pSprite_SoundFadeInAmbientController;

        protected OriginalIP2015AssetMap assetMap_OIPBase;

        //Mutex for ambient and storyboard music
        bool bStartedAmbStoryboardMusic = false;

        /* Configuration! */
        protected float fIntroWaitTime = -1;
        /// <summary>
        /// fIntroWaitTime above stays -1 unless SetIntroWaitTime sets a positive value, which then
        /// replaces the intro length when timing the first music start; this field is the fade-in
        /// used for that start.
        /// </summary>
        protected float fInitialAmbientFadeInTime = 1000f;

        /// <summary>
        /// Stays -1 until InitCheatWindow stores the button's index for ToggleDreamworld to
        /// recolour.
        /// </summary>
        protected int idxTogglingDreamworld = -1;

        /// <summary>
        /// The base generator is created lazily on first use with 15 entries, one per fixed
        /// message; the game one is rebuilt each time SetGameEncouragementText runs.
        /// </summary>
        private RandomWithoutRepeat rwr_BaseEncouragementText = null;
        private RandomWithoutRepeat rwr_GameEncouragementText = null;

        /// <summary>
        /// While null, GetEncouragementText always falls back to the fixed messages.
        /// </summary>
        private string[] string_GameEncouragementText = null;

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            // InitCelebrations reads particle systems, tile-map animations and samples from this
            // map.
            assetMap_OIPBase = new OriginalIP2015AssetMap(atlas);
            assetMapManager.Add(assetMap_OIPBase);
        }

        public override void InitPreAssetVariables()//OIP
        {
            base.InitPreAssetVariables();

            // Bet per line starts at the configured default rather than whatever the base set.
            m_iBetPerLine = CONFIG_defaultBetPerLine;
        }

        public override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();

            //Slot Events
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.START_PAYOUTS, HandleStartPayouts);
            // HandleStartPayouts fades music out when payouts begin, and HandleFinishedPayout
            // starts it again once a payout ends.
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleFinishedPayout);
        }

        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();

            //Slot Events
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.START_PAYOUTS, HandleStartPayouts);
            // Removes the same two handlers, so this pair must stay in step with
            // AddSlotEventListeners.
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleFinishedPayout);
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            bAllowLineChanging = false;//OIP
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            pSprite_SoundFadeInAmbientController = new PhantomSprite();
            // The sprite shows empty text; it serves only as a timer whose queued dummy action
            // marks when music may start.
            pSprite_SoundFadeInAmbientController.CreateFromText("", assetMap_HydraBase.pFont_BaseText);
        }

        public override void InitPhantomSamples()
        {
            base.InitPhantomSamples();
            
            // The default returns null, so without an override there is no ambient track and only
            // storyboard music plays.
            PhantomSample ambient = GetAmbientStoryboardMusicSample();
            if (ambient != null)
            {
                m_pSampleAmbientStoryBoardMusic = ambient;
            }
        }

        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            pCheatWindow.AddCustomCheat("Toggle Dreamworld", ToggleDreamworld, false);
            // The index is kept so ToggleDreamworld can recolour this same button; its colour
            // follows bDreamWorld.
            idxTogglingDreamworld = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(idxTogglingDreamworld, bDreamWorld);
        }

        void ToggleDreamworld(ButtonEvent e)
        {
            // The change is requested by broadcast with the negated flag; the button is then
            // recoloured from bDreamWorld as it stands after the broadcast.
            SlotEventDispatcher.Broadcast(new SlotEventChangePaybackOdds(!bDreamWorld));
            pCheatWindow.SetCheatTextColor(idxTogglingDreamworld, bDreamWorld);
        }

        protected override void InitDashboard()
        {
            // Colours are stored on the freshly built dashboard so ActivateMeter applies them
            // later. Meters 0–3 of mode 0, the INFOMETER entries, all get (1, 0, 0).
            pDashboard = new OriginalIPDashboard();

            /* OIP 2015 Specific Code! */
            PhantomColor pColor = new PhantomColor(1f, 0f, 0f);
            (pDashboard as OriginalIPDashboard).SetMeterColor(0, 1, pColor);
            (pDashboard as OriginalIPDashboard).SetMeterColor(0, 0, pColor);
            (pDashboard as OriginalIPDashboard).SetMeterColor(0, 2, pColor);
            (pDashboard as OriginalIPDashboard).SetMeterColor(0, 3, pColor);

        }

        protected override void InitPaychartCoords()
        {
            base.InitPaychartCoords();
        }
        public override void InitPaycharts()
        {
            // Replaces the base paycharts with a plain HydraPaychart whose payglass covers the
            // reel plate draw rect.
            m_pPaychartObject = new HydraPaychart();
            m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());
        }

        protected override void InitSymbolPays()
        {
            base.InitSymbolPays();
            // Rebuilds the pay table after the base call, discarding its contents:
            // MAX_SYMBOL_COUNT rows of five zeroes each.
            iSymbolPay = new int[MAX_SYMBOL_COUNT][];
            for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
            {
                iSymbolPay[i] = new int[5];
            }

        }

        protected override void InitCoords()
        {
            base.InitCoords();
        }

        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();
            // The first base-game coordinate becomes the whole unit area, (0, 0) to (1, 1).
            pList_HydraBaseCoords[0] = new PhantomRect(0, 0, 1f, 1f);
        }

        protected override void InitDashboardCoords()
        {
            base.InitDashboardCoords();
        }

        protected override void InitCelebrationCoords()
        {
            base.InitCelebrationCoords();
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // The base manager is replaced, and thresholds are installed straight away from
            // GetCelebrationThresholds.
            pSlotCelebrationManager = new OriginalIPSlotCelebrations2015(m_bShowAsCash);
            (pSlotCelebrationManager as OriginalIPSlotCelebrations2015).SetThresholds(GetCelebrationThresholds());

            // Levels 4–9 get win-meter particles when the in-game dashboard is on. Only 6–9 get
            // main-area particles and tile-map animations, the same levels that
            // AddCelebrationVoiceSamples and AddCelebrationWinSamples fill from the four-entry
            // arrays passed below.
            for (int i = 4; i <= 9; i++)
            {
                if (CONFIG_UsingInGameDashboard)
                {
                    pSlotCelebrationManager.AddWinMeterParticleSystem(assetMap_OIPBase.pParticle_WinMeterCelebrations[i], i);
                }

                if (i >= 6)//AnimTilemaps are matched to voices
                {
                    pSlotCelebrationManager.AddMainParticleSystem(assetMap_OIPBase.pParticle_MainAreaCelebrations[i], i);
                    (pSlotCelebrationManager as OriginalIPSlotCelebrations2015).SetTileMapAnimations(i, assetMap_OIPBase.pAnimTilemap_CelebrationAnims[i]);
                }
            }

            (pSlotCelebrationManager as OriginalIPSlotCelebrations2015).AddCelebrationVoiceSamples(assetMap_OIPBase.pSample_CelebrationVoice[5]);
            (pSlotCelebrationManager as OriginalIPSlotCelebrations2015).AddCelebrationWinSamples(assetMap_OIPBase.pSample_CelebrationWins);
            pSlotCelebrationManager.SetSinScaleModifier(750f, 1f, 1.1f);
        }

        virtual protected float[] GetCelebrationThresholds()
        {
            // Index is the celebration level: 0, 0, 0.25, 1, then 5, 10, 15, 35, 50 and 100 for
            // levels 4–9. The celebration manager stores the returned array by reference.
            float[] thresholds = new float[10];
            for (int i = 0; i < 10; i++)
            {
                thresholds[i] = 0;
            }

            thresholds[0] = 0;
            thresholds[1] = 0;
            thresholds[2] = 0.25f;
            thresholds[3] = 1;

            thresholds[4] = 5f;
            thresholds[5] = 10f;
            thresholds[6] = 15f;
            thresholds[7] = 35f;
            thresholds[8] = 50f;
            thresholds[9] = 100f;

            return thresholds;
        }

        protected override void RenderGameLayers()
        {
            // Calls run in draw order, so the dashboard, celebrations and change-bet warning
            // follow reels, paylines, credit text and overlay.
            RenderReelPlateLayer();
            RenderGameLogoAndInfoBanners();
            RenderPreSymbolLayer();
            RenderSymbolsLayer();
            RenderSymbolOverlayLayer();
            RenderPaylineLayer();
            RenderPaylineOverlayLayer();

            RenderCreditAndBetInformation();
            RenderDashboardInformationText();

            RenderSkittles();
            RenderGameOverlay();

            RenderDashboard();
            RenderCelebrations();
            RenderCelebrationsOverlayLayer();
            RenderChangeBetWarningInterface();
        }

        public override void RenderBonusRound()
        {
            base.RenderBonusRound();
            // Bonus rounds draw the base bonus content first and then the full game layer stack.
            RenderGameLayers();
        }



        /* OIP 2013 Specific Code */
        public override PhantomArrayList<WinningLineInfo> ResortWinningLines(PhantomArrayList<WinningLineInfo> pList_Lines)
        {
            WinningLineInfo tempWinningLineInfo;

            //Bubble Sort goes here!  Higher paying lines come first.
            int j;
            int i;
            bool bSwapped = true;
            // Sorts in place and returns the same list. It is a bubble sort by creditsWon, highest
            // first, that stops after a pass with no swaps and runs at most Size − 1 passes.
            // Swapping only on strictly greater keeps equal-paying lines in their original order.
            // Example: credits 5, 20, 10 become 20, 10, 5.
            for (j = 1; bSwapped && (j < pList_Lines.Size()); j++)
            {
                bSwapped = false;
                for (i = 0; i < pList_Lines.Size() - 1; i++)
                {
                    if (pList_Lines[i + 1].creditsWon > pList_Lines[i].creditsWon)
                    {
                        tempWinningLineInfo = pList_Lines[i];
                        pList_Lines[i] = pList_Lines[i + 1];
                        pList_Lines[i + 1] = tempWinningLineInfo;
                        bSwapped = true;
                    }
                }
            }

            // Continuing the example, if only the 5-credit line's symbol has a sound, the list
            // becomes 5, 20, 10: the first such line in sorted order moves to the front.
            bool bFoundSymbolWithSound = false;


            HydraSymbol pWinningSymbol;
            for (i = 0; i < pList_Lines.Size(); i++)
            {
                pWinningSymbol = pList_Lines[i].GetWinningHydraSymbol();
                if (pWinningSymbol.GetWinningSymbolSound() != null)
                {
                    // PushFront shifts every entry by one, so the original copy now sits at i + 1
                    // and is removed there.
                    pList_Lines.PushFront(pList_Lines[i]);
                    pList_Lines.RemoveAt(i + 1);
                    bFoundSymbolWithSound = true;
                    break;
                }
            }

            // Only when no winning symbol has a sound is the paying wild checked, with the same
            // move-to-front.
            if (!bFoundSymbolWithSound)
            {
                for (i = 0; i < pList_Lines.Size(); i++)
                {
                    pWinningSymbol = pList_Lines[i].GetPayingWildSymbol();
                    if (pWinningSymbol != null && pWinningSymbol.GetWinningSymbolSound() != null)
                    {
                        pList_Lines.PushFront(pList_Lines[i]);
                        pList_Lines.RemoveAt(i + 1);
                        break;
                    }
                }
            }
            return pList_Lines;
        }

        public override void PlayWinningSymbolSound()
        {
            // Each active reel set with wins is checked on its first line, which
            // ResortWinningLines has put first, trying the winning symbol and then the paying
            // wild. The break ends the whole loop once a sound plays, so at most one plays.
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                if (pListReelSets[i].GetIsActive())
                {
                    PhantomArrayList<WinningLineInfo> pListWinLines = pListReelSets[i].GetCurrentWinningLines();
                    if (pListWinLines.Size() > 0)
                    {
                        HydraSymbol pWinningSymbol = pListWinLines[0].GetWinningHydraSymbol();
                        if (pWinningSymbol != null)
                        {
                            PhantomSample pWinningSample = pWinningSymbol.GetWinningSymbolSound();
                            if (pWinningSample != null)
                            {
                                pWinningSample.Play();
                                break;
                            }
                        }
                        pWinningSymbol = pListWinLines[0].GetPayingWildSymbol();
                        if (pWinningSymbol != null)
                        {
                            PhantomSample pWinningSample = pWinningSymbol.GetWinningSymbolSound();
                            if (pWinningSample != null)
                            {
                                pWinningSample.Play();
                                break;
                            }
                        }
                    }
                }
            }
        }


        public virtual PhantomSample GetAmbientStoryboardMusicSample()
        {
            // The default is no ambient track; subclasses override this to supply one, and
            // InitPhantomSamples reads it once.
            return null;
        }


        public override void StartStoryboardMusic(float fFadeInTime)
        {
            if (m_bDoingFreeSpins)
            {
                return;
            }

            // With no storyboard sample nothing happens here, not even for the ambient track.
            if (m_pSampleStoryBoardMusic != null)
            {
                if (m_pSampleStoryBoardMusic.IsPlaying())
                {
                    // If the storyboard is already playing, SetFade gets its current unscaled
                    // volume and 100 while the ambient track fades out over the same time;
                    // otherwise both tracks are started.
                    m_pSampleStoryBoardMusic.SetFade(fFadeInTime, m_pSampleStoryBoardMusic.GetUnscaledVolume(), 100);
                    FadeOutAmbientStoryBoardMusic(fFadeInTime);
                }
                else
                {
                    StartAmbientAndStoryboardMusic(fFadeInTime);
                }
            }
        }

        virtual protected void FadeOutAmbientStoryBoardMusic(float fFadeOutDuration)
        {
            if (m_pSampleAmbientStoryBoardMusic != null)
            {
                m_pSampleAmbientStoryBoardMusic.SetFadeOut(fFadeOutDuration, 100, 2);
            }
        }

        virtual protected void FadeOutStoryBoardMusic(float fFadeOutDuration)
        {
            if (m_pSampleStoryBoardMusic != null)
            {
                m_pSampleStoryBoardMusic.SetFadeOut(fFadeOutDuration, 100, 2);
            }
        }

        public override void UpdateSpinningReelsState()//OIP 2015
        {
            //Make sure all of the reels have stopped spinning
            if (!AreAnyReelsSpinning())
            {
                // Once no reel spins, the spin ends in this order: cleanup, spin-ended broadcast,
                // music swap unless insta-spins are on, state SHOWING_PAYOUTS, cleared winning
                // lines, then the payout check.
                PostSpinCleanup();
                SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());
                if (bInstaSpinsEnabled == false)
                {
                    // Over 2000 ms the storyboard fades out and the ambient track fades back in.
                    StopStoryboardMusic(2000f);
                }
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                ClearWinningLines();
                CheckPayoutStatus();
            }
        }

        public override void SetAllReelsToSpin()
        {
            base.SetAllReelsToSpin();
            // Spinning while the intro plays cuts the intro over 250 ms and brings storyboard
            // music in over 500 ms. Setting the flag stops UpdateGameOverlayLayer's intro timer
            // from starting music a second time.
            if (m_pSampleIntro != null && m_pSampleIntro.IsPlaying())
            {
                m_pSampleIntro.SetFadeOut(250);
                StartStoryboardMusic(500);
                bStartedAmbStoryboardMusic = true;//POST BETOUT
            }
        }

        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            if (m_bDoingFreeSpins)
            {
                return;
            }

            // The storyboard only fades when IsPlaying(0) reports it playing. The ambient fade-in
            // below happens either way, over the same duration.
            if (m_pSampleStoryBoardMusic != null && m_pSampleStoryBoardMusic.IsPlaying(0))
            {
                m_pSampleStoryBoardMusic.SetFadeOut(fFadeOutTime, -1, 2);
            }


            if (m_pSampleAmbientStoryBoardMusic != null)
            {
                m_pSampleAmbientStoryBoardMusic.SetFadeIn(fFadeOutTime, 100, 2);
            }
        }

        virtual protected void QueueAmbientAndStoryboardMusic(float fStartTime)
        {
            // Queued only if at least one music sample exists; the dummy action's completion is
            // what UpdateGameOverlayLayer waits for.
            if (m_pSampleAmbientStoryBoardMusic != null || m_pSampleStoryBoardMusic != null)
            {
                pSprite_SoundFadeInAmbientController.QueueDummyAction(fStartTime, 0);
            }
        }

        virtual protected void StartAmbientAndStoryboardMusic(float fFadeInTime)
        {
            if (m_pSampleAmbientStoryBoardMusic != null)
            {
                // Both tracks loop, but only the ambient one gets a fade-in here.
                m_pSampleAmbientStoryBoardMusic.Loop();
                m_pSampleAmbientStoryBoardMusic.SetFadeIn(fFadeInTime, 100, 2);
            }

            if (m_pSampleStoryBoardMusic != null)
            {
                m_pSampleStoryBoardMusic.Loop();
            }
        }

        virtual protected void StopAmbientAndStoryboardMusic(float fFadeOutTime)
        {
            FadeOutAmbientStoryBoardMusic(fFadeOutTime);
            FadeOutStoryBoardMusic(fFadeOutTime);
            // Setting the flag also cancels a pending intro-timed start, so music stopped here is
            // not restarted by UpdateGameOverlayLayer.
            bStartedAmbStoryboardMusic = true;
        }

        virtual public void HandleStartPayouts(SlotEvent e)//POST BET OUT
        {
            if (!m_bDoingFreeSpins)
            {
                // Outside free spins, music drops out over 50 ms as payouts start.
                StopAmbientAndStoryboardMusic(50f);
            }
        }

        protected void SetIntroWaitTime(float fNewWait)
        {
            // A positive value replaces the intro sample's length in HandleFinishedLoading; zero
            // or a negative value keeps the sample length.
            fIntroWaitTime = fNewWait;
        }

        protected override void HandleFinishedLoading(SlotEvent e)
        {
            base.HandleFinishedLoading(e);
            float fStartTime = PhantomUtil.PhantomGetTimeMS();
            if (m_pSampleIntro != null)
            {
                // Example: loaded at 10000 ms with a 4000 ms intro and the default -1 wait, music
                // is timed for 14000. After SetIntroWaitTime(2500) it is timed for 12500. Without
                // an intro sample it is timed for now.
                fStartTime += fIntroWaitTime > 0 ? fIntroWaitTime : m_pSampleIntro.GetSampleLength();
            }
            QueueAmbientAndStoryboardMusic(fStartTime);
        }

        virtual public void HandleFinishedPayout(SlotEvent e)//POST-PAYOUT, PRE SPIN
        {
            if (!m_bDoingFreeSpins)
            {
                // After each payout outside free spins, both tracks restart, with the ambient one
                // fading in over 1000 ms.
                StartAmbientAndStoryboardMusic(1000f);
            }
        }

        public override void UpdateGameOverlayLayer()
        {
            base.UpdateGameOverlayLayer();

            // The timer sprite is updated every frame so its queued action can complete.
            pSprite_SoundFadeInAmbientController.Update();

            // The flag makes this start one-shot; an early spin and StopAmbientAndStoryboardMusic
            // also set it.
            if (!bStartedAmbStoryboardMusic)
            {
                if (pSprite_SoundFadeInAmbientController.ActionsComplete())
                {
                    bStartedAmbStoryboardMusic = true;
                    StartAmbientAndStoryboardMusic(fInitialAmbientFadeInTime);
                }
            }
        }

        public void SetGameEncouragementText(string[] string_NewText)
        {
            string_GameEncouragementText = string_NewText;
            // The array must not be null; its length sets the generator's range, and the generator
            // is rebuilt on each call.
            rwr_GameEncouragementText = new RandomWithoutRepeat(0, string_GameEncouragementText.Length);
        }

        public override string GetEncouragementText()
        {
            // Random.Range with int arguments excludes the upper bound, so this is 0 or 1. The
            // fixed messages are used about half the time when game text is set, and always when
            // it is not.
            if (UnityEngine.Random.Range(0, 2) == 0 || string_GameEncouragementText == null)
            {
                if( rwr_BaseEncouragementText == null )
                {
                    rwr_BaseEncouragementText = new RandomWithoutRepeat( 0, 15 );//The number is the amount of base game generic messages
                }

                // During free spins the fixed branch returns string.Empty without drawing an
                // index, while the game-text branch still returns a line.
                if (!m_bDoingFreeSpins)
                {
                    switch( rwr_BaseEncouragementText.GetNextIndex() )
                    {
                        case 0:
                            return "Good luck!";
                        case 1:
                            return "Happy Spinning!";
                        case 2:
                            return "Win! Win! Win!";
                        case 3:
                            return "Can you get a 5-pay this spin?";
                        case 4:
                            return "You gotta spend big to win big!";
                        case 5:
                            return "Spin to win!";
                        case 6:
                            return "Feed me!";
                        case 7:
                            return "Keep winning!";
                        case 8:
                            return "Best of luck!";
                        case 9:
                            return "Bonne chance!";
                        case 10:
                            return "Luck!";
                        case 11:
                            return "Cash is coming your way!";
                        case 12:
                            return "Don't stop now!";
                        case 13:
                            return "A bonus round cometh!";
                        case 14:
                            return "Big wins are around the corner!";
                        default:
                            break;
                    }
                }
            }
            else
            {
                return string_GameEncouragementText[rwr_GameEncouragementText.GetNextIndex()];
            }
            return string.Empty;
        }

        #region Last Minute Hackery, Can't SetLoopPoints or FadeOut from LSamples, but need to restart other samples on FadeOutComplete, hence they must be put here, difficult to override

        protected override void UpdateGameLayers()
        {
            base.UpdateGameLayers();
            // Adds an overlay update pass after the base layers; UpdateCelebrationsOverlayLayer is
            // empty here for subclasses to fill.
            UpdateCelebrationsOverlayLayer();
        }

        virtual public void UpdateCelebrationsOverlayLayer()
        {

        }

        #endregion
    }
}
