using UnityEngine;
using System;
using System.Xml.Serialization;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD {
    /// <summary>
    /// Abstract base for the 2015 themed games: it picks the art set, wires the payout events to
    /// the ambient and storyboard music fades, and builds the dashboard, paychart and celebrations.
    /// </summary>
    public abstract class OriginalIPSlotGame2015HD : HydraReelSlotGame
    {
        /// <summary>
        /// Index of the dreamworld cheat button; stays -1 until InitCheatWindow adds it.
        /// </summary>
        protected int idxTogglingDreamworld = -1;

        /// <summary>
        /// Any value of zero or less means "wait for the full intro sample length" in
        /// HandleFinishedLoading.
        /// </summary>
        protected float fIntroWaitTime = -1;
        /// <summary>
        /// Fade-in time used the first time the ambient and storyboard music starts after the
        /// intro, in the same units as the other fade times here (milliseconds, judging by the 2000
        /// and 250 values passed elsewhere).
        /// </summary>
        protected float fInitialAmbientFadeInTime = 1000;

        protected PhantomSample m_pSampleAmbientStoryBoardMusic;
        protected PhantomSprite pSprite_SoundFadeInAmbientController;
        protected RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.OriginalIP2015AssetMap assetMap_OIPBase;

        /// <summary>
        /// Guards the one-time music start in UpdateGameOverlayLayer; SetAllReelsToSpin and
        /// StopAmbientAndStoryboardMusic also set it so the queued start never fires on top of
        /// music that is already running.
        /// </summary>
        protected bool bStartedAmbStoryboardMusic = false;

        /// <summary>
        /// Both pickers are built lazily: the base one on first use, the game one in
        /// SetGameEncouragementText.
        /// </summary>
        private RandomWithoutRepeat rwr_BaseEncouragementText = null;
        private RandomWithoutRepeat rwr_GameEncouragementText = null;
        private string[] string_GameEncouragementText = null;

        protected OriginalIPSlotGame2015HD() {

        }

        //OIP requires two different sets of art, so we need to be able to set this
        //manually
        protected void SetGraphicsMode(int iGraphicsMode) {
            CONFIG_GraphicsMode = iGraphicsMode;
        }

        //Override this method to do more stuff
        // You should create a new AssetMap and then call this to initialize it.
        protected override void InitializeAssetMaps() {
            base.InitializeAssetMaps();
            // Only modes 1 and 2 build a map; any other mode leaves assetMap_OIPBase null and that
            // null is still added to the manager.
            if (CONFIG_GraphicsMode == 1) {
                assetMap_OIPBase = new RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.OriginalIP2015AssetMap(atlas);
            }
            else if (CONFIG_GraphicsMode == 2) {
                assetMap_OIPBase = new OriginalIP2015AssetMapHD(atlas);
            }
            assetMapManager.Add(assetMap_OIPBase);
        }
        //Fills out variables for gameplay and config
        public override void InitPreAssetVariables() {
            base.InitPreAssetVariables();
            //Graphics mode 1 = Normal high rez graphics
            SetGraphicsMode(1);
            
            // The starting balance is fixed here rather than read from a save.
            m_iCredits = 100000000; //Who doesn't like free credits :)
            m_iBetPerLine = CONFIG_defaultBetPerLine;
        }
        

        //Override this method to add event listeners for your slot game
        //IF you do, make sure you call the base class version first.
        public override void AddSlotEventListeners() {
            base.AddSlotEventListeners();

            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.START_PAYOUTS, HandleStartPayouts);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleFinishedPayout);
        }

        public override void RemoveSlotEventListeners() {
            base.RemoveSlotEventListeners();

            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.START_PAYOUTS, HandleStartPayouts);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleFinishedPayout);
        }

        //This function is for configuring how the slot game works. Like does it have free spins, how
        //long should the delays be between stuff like that!
        public override void InitPostAssetVariables() {
            base.InitPostAssetVariables();
            bAllowLineChanging = false;
        }

        //Override this method to add new phantom sprites to do more animations
        public override void InitPhantomSprites() {
            base.InitPhantomSprites();

            pSprite_SoundFadeInAmbientController = new PhantomSprite();
            // An empty-text sprite used only as a timer: its queued dummy action delays the first
            // music start, and nothing is drawn from it.
            pSprite_SoundFadeInAmbientController.CreateFromText(string.Empty, assetMap_HydraBase.pFont_BaseText);
        }

        //Override this method to load different samples
        public override void InitPhantomSamples() {
            base.InitPhantomSamples();

            // A null result keeps any sample already stored, so a subclass that has no ambient
            // track simply gets no ambient music.
            PhantomSample pSampleAmbientAndStoryBoardMusic = GetAmbientStoryboardMusicSample();
            if (pSampleAmbientAndStoryBoardMusic != null) {
                m_pSampleAmbientStoryBoardMusic = pSampleAmbientAndStoryBoardMusic;
            }
        }

        protected override void InitCheatWindow() {
		    base.InitCheatWindow();
            pCheatWindow.AddCustomCheat("Toggle Dreamworld", ToggleDreamworld, false);
            // Must be read straight after AddCustomCheat, since it returns the index of the most
            // recently added button.
            idxTogglingDreamworld = pCheatWindow.GetLastCustomButtonIndex();

            pCheatWindow.SetCheatTextColor(idxTogglingDreamworld, bDreamWorld);
        }

        private void ToggleDreamworld(ButtonEvent e) {
            // The flag is flipped by broadcasting an event rather than assigned here, so the text
            // colour below shows bDreamWorld as it stands once the broadcast returns.
            SlotEventDispatcher.Broadcast(new SlotEventChangePaybackOdds((bDreamWorld == false)));
            pCheatWindow.SetCheatTextColor(idxTogglingDreamworld, bDreamWorld);
        }

        protected override void InitDashboard() {
		    pDashboard = new RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.OriginalIPDashboard();

		    // Slot 0 of all four info meters is drawn in red.
		    PhantomColor pRed = new PhantomColor(1.0f, 0.0f, 0.0f, 1.0f);
		    ((RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.OriginalIPDashboard)pDashboard).SetMeterColor(0, (int)OriginalIPSlotGame2015.INFOMETER.TOTAL_BET, pRed);
            ((RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.OriginalIPDashboard)pDashboard).SetMeterColor(0, (int)OriginalIPSlotGame2015.INFOMETER.CREDITS, pRed);
            ((RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.OriginalIPDashboard)pDashboard).SetMeterColor(0, (int)OriginalIPSlotGame2015.INFOMETER.LAST_WON, pRed);
            ((RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.OriginalIPDashboard)pDashboard).SetMeterColor(0, (int)OriginalIPSlotGame2015.INFOMETER.ROUND_WON, pRed);
	    }

        protected override void InitPaychartCoords()
        {
            base.InitPaychartCoords();
        }

		//Setup the paychart!
        public override void InitPaycharts() {
            // This replaces the base paychart set-up entirely; the payglass covers the reel plate.
            // The game's own kind of paychart (Monopoly Boardwalk's pages come on demand).
            m_pPaychartObject = GetNewHydraPaychart();
            m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());
        }
		
        protected override void InitSymbolPays() {
		    base.InitSymbolPays();

            iSymbolPay = new int[MAX_SYMBOL_COUNT][];
            for(int a=0;a<MAX_SYMBOL_COUNT;++a) {
                // Five pay entries per symbol, one per reel count; the values start at zero for
                // subclasses to fill in.
                iSymbolPay[a] = new int[5];
            }
        }

        protected override void InitCoords() {
            base.InitCoords();
        }

        //Base game coords
        protected override void InitBaseGameCoords() {
            base.InitBaseGameCoords();
            // The base game area takes the whole unit rectangle.
            pList_HydraBaseCoords[0] = new PhantomRect(0,0,1,1);
        }

        //Dashboard coords!
        protected override void InitDashboardCoords() {
            base.InitDashboardCoords();
        }

        //Win celebration coords
        protected override void InitCelebrationCoords() {
            base.InitCelebrationCoords();
        }

        //Celebration objects
        public override void InitCelebrations() {
            base.InitCelebrations();

            // Built before the casts below, which assume this concrete type.
            pSlotCelebrationManager = new OriginalIPSlotCelebrations2015HD(m_bShowAsCash, CONFIG_GraphicsMode);

            ((OriginalIPSlotCelebrations2015HD)pSlotCelebrationManager).SetThresholds(GetCelebrationThresholds());

            //Add all the requirted particles
            ((OriginalIPSlotCelebrations2015HD)pSlotCelebrationManager).AddAssetMap(assetMap_OIPBase);
            ((OriginalIPSlotCelebrations2015HD)pSlotCelebrationManager).AddEffects(CONFIG_GraphicsMode);

            ((OriginalIPSlotCelebrations2015HD)pSlotCelebrationManager).AddCelebrationVoiceSamples(assetMap_OIPBase.pSample_CelebrationVoice[5]);
            ((OriginalIPSlotCelebrations2015HD)pSlotCelebrationManager).AddCelebrationWinSamples(assetMap_OIPBase.pSample_CelebrationWins);

            // 750 is the period and 1.0 to 1.10 the scale range of the celebration pulse.
            pSlotCelebrationManager.SetSinScaleModifier(750, 1.0f, 1.10f);
        }

        //You should override this one in the subclass and return the values!
        protected virtual float[] GetCelebrationThresholds()
        {
            // Ten ascending thresholds, one per celebration level 0-9; levels 0 and 1 both sit at
            // 0, so any win reaches at least level 1.
            float[] fTemp = new float[10];
            for (int i = 0; i < 10; ++i)
            {
                fTemp[i] = 0;
            }
            fTemp[0] = 0;
            fTemp[1] = 0;
            fTemp[2] = 0.25f;
            fTemp[3] = 1f;
            fTemp[4] = 5;
            fTemp[5] = 10;
            fTemp[6] = 15;
            fTemp[7] = 35;
            fTemp[8] = 50;
            fTemp[9] = 100;
            return fTemp;
        }

        //Do all the rendering for the game
        protected override void RenderGameLayers() {
            // Painter's order: each later call draws over the earlier ones, so moving a call
            // changes what is hidden.
            RenderReelPlateLayer();
            RenderGameLogoAndInfoBanners();
            RenderPreSymbolLayer();
            //render any symbols that need to be UNDER the reels, like Roast Beef in Bulls'n'Beavs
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

            //Render put on top of all layers
            RenderChangeBetWarningInterface();
        }

        //Render the bonus round. The method is called rather oddly since we will likely need something
        //The method will be used AFTER RenderGameLayers if a bonus round exists
        public override void RenderBonusRound() {
            base.RenderBonusRound();
            // The bonus round redraws the whole game on top of the base bonus rendering.
            RenderGameLayers();
        }

        //We might be able to scrap this, but let's keep it just in case...
        public override PhantomArrayList<WinningLineInfo> ResortWinningLines(PhantomArrayList<WinningLineInfo> pList_Lines)
        {

            //Sort both by what wins more and whether or not the winning symbol has a sound (Then it stops)
            //We attempt to sort this intelligently

            WinningLineInfo pTemp;
            int a, b;
            bool allsorted = false;
            bool bDone = false;

            //Sort by the highest win
            for (a = 1, b = 0; a < pList_Lines.Size(); a++, b = 0)
            {
                allsorted = false;

                for (b = 0, allsorted = false; b < pList_Lines.Size() - 1; b++)
                {
                    if (pList_Lines[b + 1].creditsWon > pList_Lines[b].creditsWon)
                    {
                        pTemp = pList_Lines[b];
                        pList_Lines[b] = pList_Lines[b + 1];
                        pList_Lines[b + 1] = pTemp;

                        allsorted = true;
                    }
                }
                // The flag is misnamed: it is true when a swap happened.
                if (allsorted == false) //We haven't done any sorting at all, that means we're done!
                    break;
            }
            bDone = false;
            HydraSymbol pPayingSymbol;
            // The first line, in win order, whose symbol has its own sound is moved to the front
            // so that its sound is the one played; the order of the rest is kept. This assumes
            // every line has a winning symbol.
            for (a = 0; a < pList_Lines.Size(); a++)
            {
                pPayingSymbol = pList_Lines[a].GetWinningHydraSymbol();
                //If its a regular symbol, then this win has the highest priority so AAAALLLL of the stupid sounds will play like over each other...
                if (pPayingSymbol.GetWinningSymbolSound() != null)
                {
                    // After PushFront the line that was at index a has shifted to a+1, which is
                    // why the removal targets a+1.
                    pList_Lines.PushFront(pList_Lines[a]);
                    pList_Lines.RemoveAt(a + 1);
                    bDone = true;
                    break;
                }
            }

            // Wild sounds are used only when no regular symbol on any line has a sound.
            if (!bDone)
            {
                for (a = 0; a < pList_Lines.Size(); a++)
                {
                    pPayingSymbol = pList_Lines[a].GetPayingWildSymbol();

                    //Give spots to wilds, hopefully we don't run into issues with wild sounds...
                    if (pPayingSymbol != null)
                    {
                        PhantomSample pSample = pPayingSymbol.GetWinningSymbolSound();
                        if (pSample != null)
                        {
                            pList_Lines.PushFront(pList_Lines[a]);
                            pList_Lines.RemoveAt(a + 1);
                            break;
                        }
                    }

                }
            }
            return pList_Lines;
        }

        //This function is called by the reelsets so that the game can play sounds on symbolsinfo that exists!
        public override void PlayWinningSymbolSound()
        {
            //Play the sound of the winning symbol of the highest line
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                if (pListReelSets[i].GetIsActive())
                {
                    PhantomArrayList<WinningLineInfo> pListHighestLines = pListReelSets[i].GetCurrentWinningLines();
                    if (pListHighestLines.Size() <= 0)
                        continue;
                    HydraSymbol pHydraSymbol = pListHighestLines[0].GetWinningHydraSymbol();
                    if (pHydraSymbol != null)
                    {
                        PhantomSample pSample = pHydraSymbol.GetWinningSymbolSound();
                        if (pSample != null)
                        {
                            pSample.Play();
                            return;
                        }
                    }
                    pHydraSymbol = pListHighestLines[0].GetPayingWildSymbol();

                    if (pHydraSymbol != null)
                    {
                        PhantomSample pSample = pHydraSymbol.GetWinningSymbolSound();
                        if (pSample != null)
                        {
                            pSample.Play();
                            return;
                        }
                    }
                }
            }
        }

        public virtual PhantomSample GetAmbientStoryboardMusicSample() { return null; }

        //This one plays the storyboard music
        public override void StartStoryboardMusic(float fFadeInTime)
        {
            // During free spins the free-spin music is left alone, so this does nothing.
            if (m_bDoingFreeSpins)
                return;

            if (m_pSampleStoryBoardMusic != null)
            {
                // If the music is still playing, it is faded back up from its current volume to
                // 100 and the ambient track is faded down, instead of restarting both.
                if (m_pSampleStoryBoardMusic.IsPlaying())
                {
                    //Have to make it fade back in since FadeToZero was called
                    m_pSampleStoryBoardMusic.SetFade(fFadeInTime, m_pSampleStoryBoardMusic.GetUnscaledVolume(), 100);
                    FadeOutAmbientStoryBoardMusic(fFadeInTime);
                }
                else
                {
                StartAmbientAndStoryboardMusic(fFadeInTime);
                }
            }
        }

        protected virtual void FadeOutAmbientStoryBoardMusic(float fFadeOutDuration)
        {
            if (m_pSampleAmbientStoryBoardMusic != null)
            {
                // Fades from 100 to 2.
                m_pSampleAmbientStoryBoardMusic.SetFadeOut(fFadeOutDuration, 100, 2);
            }
        }
        protected virtual void FadeOutStoryBoardMusic(float fFadeOutDuration)
        {
            if (m_pSampleStoryBoardMusic != null)
            {
                m_pSampleStoryBoardMusic.SetFadeOut(fFadeOutDuration, 100, 2);
            }
        }

        //By overriding this one we can starrt the storyboard music at the right time! ;)
        public override void UpdateSpinningReelsState()
        {
            if (AreAnyReelsSpinning() == false)
            {
                PostSpinCleanup();
                //Broadcast sppin ended!
                SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());

                if (bInstaSpinsEnabled == false)
                {
                    // With insta-spins on, the storyboard music is left playing through the
                    // payout.
                    StopStoryboardMusic(2000);
                }

                // The state must be set before CheckPayoutStatus, which evaluates the wins.
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                ClearWinningLines();
                CheckPayoutStatus();
            }
        }

        public override void SetAllReelsToSpin()
        {
            base.SetAllReelsToSpin();
            // Spinning during the intro cuts it short and starts the music early; the flag cancels
            // the queued start so the music is not started twice.
            if (m_pSampleIntro != null && m_pSampleIntro.IsPlaying())
            {
                m_pSampleIntro.SetFadeOut(250);
                StartStoryboardMusic(500);
                bStartedAmbStoryboardMusic = true;
            }
        }

        //Stop the storyboard music
        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            if (m_bDoingFreeSpins)
                return;

            if (m_pSampleStoryBoardMusic != null)
            {
                // The storyboard fade-out starts from the current volume (-1) and runs alongside
                // the ambient fade-in.
                if (m_pSampleStoryBoardMusic.IsPlaying(0))
                {
                    //Fade it and adjust the reel sounds
                    m_pSampleStoryBoardMusic.SetFadeOut(fFadeOutTime, -1, 2);
                }
            }
            if (m_pSampleAmbientStoryBoardMusic != null)
            {
                // Ambient takes over from the storyboard music for the same duration.
                m_pSampleAmbientStoryBoardMusic.SetFadeIn(fFadeOutTime, 100, 2);
            }
        }

        protected virtual void QueueAmbientAndStoryboardMusic(float fStartTime)
        {
            if (m_pSampleAmbientStoryBoardMusic != null || m_pSampleStoryBoardMusic != null)
            {
                // fStartTime is an absolute time in ms; UpdateGameOverlayLayer polls for the
                // action to finish and then starts the music.
                pSprite_SoundFadeInAmbientController.QueueDummyAction(fStartTime, 0);
                //All changes are made in Update()
            }
        }

        protected virtual void StartAmbientAndStoryboardMusic(float fFadeInTime)
        {
            if (m_pSampleAmbientStoryBoardMusic != null)
            {
                // Both tracks loop; only ambient is faded in, so the storyboard track starts at
                // whatever volume it already has.
                m_pSampleAmbientStoryBoardMusic.Loop(0);
                m_pSampleAmbientStoryBoardMusic.SetFadeIn(fFadeInTime, 100, 2);
            }
            if (m_pSampleStoryBoardMusic != null)
            {
                m_pSampleStoryBoardMusic.Loop(0);
            }
        }

        protected virtual void StopAmbientAndStoryboardMusic(float fFadeOutTime)
        {
            FadeOutAmbientStoryBoardMusic(fFadeOutTime);
            FadeOutStoryBoardMusic(fFadeOutTime);

            // Also marks the music as started so that a pending queued start cannot restart it
            // during the payouts.
            bStartedAmbStoryboardMusic = true;
        }

        //This one when we starts, start payouts.
        public virtual void HandleStartPayouts(SlotEvent e)
        {
            if (!m_bDoingFreeSpins)
            {
                // A 50 ms fade, short enough to clear the way for the win sounds.
                StopAmbientAndStoryboardMusic(50);
            }
        }

        protected void SetIntroWaitTime(float fNewWait) {
            fIntroWaitTime = fNewWait;
        }

        //On finished loading start the sprites
        protected override void HandleFinishedLoading(SlotEvent e)
        {
            base.HandleFinishedLoading(e);

            // Start time = now + intro wait, e.g. now=10000 with a 3000 ms intro gives 13000; with
            // no intro sample, music is queued to start immediately.
            float fCurr = PhantomUtil.PhantomGetTimeMS();
            if (m_pSampleIntro != null)
            {
                fCurr += (fIntroWaitTime > 0f) ? fIntroWaitTime : m_pSampleIntro.GetSampleLength();
            }

            QueueAmbientAndStoryboardMusic(fCurr);

        }

        public virtual void HandleFinishedPayout(SlotEvent e)
        {
			if (!m_bDoingFreeSpins) {
				StartAmbientAndStoryboardMusic(1000);
            }
        }

        //handle updates to objects such as handling sounds
        public override void UpdateGameOverlayLayer()
        {
            base.UpdateGameOverlayLayer();
            pSprite_SoundFadeInAmbientController.Update();
            // Runs once: the flag is set before starting, and is also set by any earlier spin or
            // payout stop.
            if (!bStartedAmbStoryboardMusic && pSprite_SoundFadeInAmbientController.ActionsComplete())
            {
                bStartedAmbStoryboardMusic = true;
                StartAmbientAndStoryboardMusic(fInitialAmbientFadeInTime);
            }
            
        }

        /// <summary>
        /// Needs a non-null array with at least one entry; the picker is rebuilt for each new
        /// array.
        /// </summary>
        public void SetGameEncouragementText(string[] string_NewText)
        {
            string_GameEncouragementText = string_NewText;
            rwr_GameEncouragementText = new RandomWithoutRepeat(0, string_GameEncouragementText.Length);
        }


        public override string GetEncouragementText()
        {
            // A coin flip between base and game text; with no game text the base list is always
            // used.
            if (UnityEngine.Random.Range(0, 2) == 0 || string_GameEncouragementText == null)
            {
                //Which base string to use
                if (rwr_BaseEncouragementText == null)
                {
                    // The range must match the 15 cases below (0 to 14).
                    rwr_BaseEncouragementText = new RandomWithoutRepeat(0, 15);
                }

                // During free spins the base branch returns an empty string.
                if (!m_bDoingFreeSpins)
                {
                    switch (rwr_BaseEncouragementText.GetNextIndex())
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
                    }
                }
            }
            else
            {
                return string_GameEncouragementText[rwr_GameEncouragementText.GetNextIndex()];
            }
            return string.Empty;

        }

        protected override void UpdateGameLayers()
        {
            base.UpdateGameLayers();
            UpdateCelebrationsOverlayLayer();
        }
		
		public virtual void UpdateCelebrationsOverlayLayer()
        {
        }
    }
}
