/*
 * Runs a pick-one prize bonus over the symbols of one winning line as a frame-driven state
 * machine. Initalize records the bet, the pick values and the line, dims the other reel symbols,
 * and places pick-me, particle and prize-text sprites over the line's symbols. The states then
 * wait for a click inside a pick rectangle, start the well particles and a queued sound timeline,
 * reveal every prize, wait for the sound queue to drain, and fade out. Transitions hinge on queued
 * actions finishing on dummyTimer, soundController or the highlighter, so Update must run every
 * frame for the machine to advance. Winning-line events received later fade the prize text back in
 * or out.
 */
using System;
using System.Collections.Generic;
namespace RENNOTIA.Foundation.Slot.Hydra.RainbowRiches
{
    //=============================================================================
    // RainbowRichesWWBonus - The Wishing Well Bonus state machine and other assorted 
    //                        classes used by the bonus.
    //
    // This is the first bonus state machine that has ever been created. The 
    // reason it is so convoluted is: because it's the first.
    //=============================================================================

    public class RainbowRichesWWBonus : RainbowRichesBonusFSM
    {
        //- Constants
        private const float _SYMBOL_FADE_TRANSITION_DURATION = 500.0f;
        /// <summary>
        /// Dimmed level for reel symbols: Initalize fades them from 1.0 to this value, and
        /// State_StartTransOut fades them from it back to 1.0.
        /// </summary>
        private const float _SYMBOL_FADE_LEVEL = 0.5f;

        /// <summary>
        /// Multiplied by the template pick rectangle's width to scale the white box texture so the
        /// highlighter frames one pick position.
        /// </summary>
        private const float _PAYBOX_GRAPHIC_X_SCALE_HELPER = 10.491803f;
        /// <summary>
        /// Evaluates to about 6.43 and is multiplied by the template rectangle's height for the
        /// highlighter's vertical scale.
        /// </summary>
        private const float _PAYBOX_GRAPHIC_Y_SCALE_HELPER = 90.0f / 14.0f;

        //Graphic Constants
        private const float _WINFONT_UNDERLAY_FADE_LEVEL = 0.5f;
        private const float _PICK_ME_PULSE_PER_SECOND = 2.0f;
        private const float _PICK_ME_PULSE_DURATION = 500.0f;
        /// <summary>
        /// 500 / 2 gives 250 ms per half-pulse, so one scale-up plus scale-down in QueuePulse takes
        /// 500 ms.
        /// </summary>
        private const float _PICK_ME_PULSE_CHANGE_DURATION = _PICK_ME_PULSE_DURATION / _PICK_ME_PULSE_PER_SECOND;
        private const float _PICK_ME_PULSE_SCALE_MIN = 1.0f;
        private const float _PICK_ME_PULSE_SCALE_MAX = 1.25f;

        /// <summary>
        /// Sound timeline from State_Animate_Wells: the finish sample is queued 1635 ms after the
        /// reveal sample, and a closing dummy action at 1635 + 4584 = 6219 ms marks the end of the
        /// sound queue.
        /// </summary>
        private const float _SOUND_REVEAL_DURATION=1635.0f;
        private const float _SOUND_FINISH_DURATION=4584.0f;
        /// <summary>
        /// Length of the dummyTimer wait before prizes are shown, shorter than the 6219 ms sound
        /// timeline, so sound keeps playing after the reveal.
        /// </summary>
        private const float _REVEAL_DURATION=3135.0f;
        private const float _HIGHLIGHTER_CYCLE_RATE = 2.0f;
        /// <summary>
        /// Gap in ms between highlighter hops from one pick position to the next.
        /// </summary>
        private const float _HIGHLIGHTER_CYCLE_DURATION = 500.0f;
        private const float _HIGHLIGHTER_FADE_LEVEL = 1.0f;


        //State Constants
        public const int STATE_WAIT_FOR_TRANS_IN = 3;
        /// <summary>
        /// Values 3 to 10 are this class's states. 0 and 1 are entered directly by Initalize on
        /// insta-spins and by CleanUp.
        /// </summary>
        public const int STATE_WAIT_FOR_PICK = 4;
        public const int STATE_ANIMATE_WELLS = 5;
        public const int STATE_WAIT_FOR_REVEAL = 6;
        public const int STATE_PRIZE_REVEAL = 7;
        public const int STATE_WAIT_SOUND_TO_FINISH = 8;
        public const int STATE_START_TRANS_OUT = 9;
        public const int STATE_WAIT_FOR_TRANS_OUT=10;
        /// <summary>
        /// Passed to the base constructor as the number of state slots, so it must stay one past
        /// the highest state constant.
        /// </summary>
        public const int STATE_COUNT = 11;

        //Member variables
        private RainbowRichesAssetMap assetMap;
        private HydraReelSetIterator pSetIterator; 
        
        private long betPerLine;
        private long totalBet;
        /// <summary>
        /// Prize values read through a rotated index in GetWinTextForFont, so entry 0 belongs to
        /// the picked position.
        /// </summary>
        private int[] pickemPicks;
        private WinningLineInfo lineInfo;
        
        /// <summary>
        /// Each sprite and rectangle array below has exactly five entries, one per possible line
        /// position, so lineInfo.winningSymbolCount must not exceed 5.
        /// </summary>
        private PhantomSprite[] pSprites_WellParticles;
        private PhantomSprite[] pSprites_PickMe;
        private PhantomSprite[] pSprites_WinFont;
        private PhantomSprite[] pSprites_WinFontUnderlay;
        private PhantomSprite pSprite_Highlighter;
        /// <summary>
        /// Position the highlighter currently sits at, advanced with wrap-around by
        /// QueueHighligheterPositionChange.
        /// </summary>
        private int highligherIndex;
        /// <summary>
        /// Picked position. It stays 0 until a click is matched, and Render uses it to choose which
        /// prize text to draw last.
        /// </summary>
        private int pickLocationIndex;
        /// <summary>
        /// Clickable areas, one per line symbol, recentred on the symbols in Init_BonusGraphics.
        /// </summary>
        private PhantomRect[] pRects_PickLocations;
        private PhantomRect[] pRects_WinFont;
        private HydraSymbol[] pSymbols;
        /// <summary>
        /// Offset from a pick rectangle's centre to its prize-text centre, taken from the two
        /// template rectangles.
        /// </summary>
        private PhantomPoint pPoint_WinFontOffset;
        /// <summary>
        /// Sprite used only as a sound timeline; its queue draining is what
        /// State_WaitForSoundController waits on.
        /// </summary>
        private PhantomSprite soundController=new PhantomSprite();

        private PhantomTexture pTexture_whiteBox;
        /// <summary>
        /// Lets the clear and non-matching show events skip hiding when nothing is shown.
        /// </summary>
        private bool showingWinLine;
        //======================================================================
        //- Constructor, destructors, initializers
        //======================================================================
        public RainbowRichesWWBonus(RainbowRichesAssetMap theAssetMap, PhantomTexture hydraPayboxDrawable, HydraReelSetIterator reelSetIterator) : base(STATE_COUNT)
        {
            assetMap = theAssetMap;
            pTexture_whiteBox = hydraPayboxDrawable;
            pSetIterator = reelSetIterator;
            // Must come after the assignments above, since SetupGraphics reads assetMap and
            // pTexture_whiteBox.
            SetupGraphics();
        }

        protected override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();
            // Registered in addition to the base listeners so prize text can be toggled when the
            // game cycles through winning lines.
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLine);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CLEAR_WINNING_LINES, HandleClearWinningLine);
        }

        protected override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLine);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CLEAR_WINNING_LINES, HandleClearWinningLine);
        }

        /// <summary>
        /// Shows the prize graphics when the currently shown line has payline index 97. Any other
        /// line hides them, but only if they are showing.
        /// </summary>
        private void HandleShowWinningLine(SlotEvent e)
        {
            SlotEventShowWinningLine showWinLineEvent = e as SlotEventShowWinningLine;

            WinningLineInfo winninglineInfo = showWinLineEvent.winningLines.At(showWinLineEvent.currentShowingIndex);
            if (winninglineInfo.paylineIndex == 97)
            {
                ShowWinLineGraphics();
            }
            else if (showingWinLine)
            {
                HideWinLineGraphics();
            }
        }

        private void HandleClearWinningLine(SlotEvent e)
        {
            if (showingWinLine)
            {
                HideWinLineGraphics();
            }
        }

        /// <summary>
        /// Fades prize text to full and underlays to 0.5 over 500 ms, and shows the highlighter at
        /// once. Nothing happens while lineInfo is null.
        /// </summary>
        private void ShowWinLineGraphics()
        {
            int i;
            float currentTime = PhantomUtil.PhantomGetTimeMS();
            if (lineInfo != null)
            {
                for (i = 0; i < lineInfo.winningSymbolCount; i++)
                {
                    pSprites_WinFont[i].QueueFadeFromCurrent(currentTime, 1.0f, 500.0f);
                    pSprites_WinFontUnderlay[i].QueueFadeFromCurrent(currentTime, _WINFONT_UNDERLAY_FADE_LEVEL, 500.0f);
                }
                pSprite_Highlighter.SetFadeLevel(_HIGHLIGHTER_FADE_LEVEL);
                showingWinLine = true;
            }
        }

        /// <summary>
        /// Reverse of ShowWinLineGraphics, fading both text and underlay to 0 over 500 ms and
        /// clearing the flag.
        /// </summary>
        private void HideWinLineGraphics()
        {
            int i;
            float currentTime = PhantomUtil.PhantomGetTimeMS();
            if (lineInfo != null)
            {
                for (i = 0; i < lineInfo.winningSymbolCount; i++)
                {
                    pSprites_WinFont[i].QueueFadeFromCurrent(currentTime, 0.0f, 500.0f);
                    pSprites_WinFontUnderlay[i].QueueFadeFromCurrent(currentTime, 0.0f, 500.0f);
                }
                pSprite_Highlighter.SetFadeLevel(0.0f);
                showingWinLine = false;
            }
        }

        //-----------------------------------------------------------------------
        // SetupGraphics()
        //-----------------------------------------------------------------------
        private void SetupGraphics()
        {
            int i = 0;
            // Both template rectangles supply only size from here on, because Init_BonusGraphics
            // recentres every clone on a reel symbol.
            PhantomRect offsetRect = assetMap.coordLoader.GetRect(87);
            PhantomRect winFontPlacement = assetMap.coordLoader.GetRect(88);
            pSprites_WellParticles = new PhantomSprite[5];
            pSprites_PickMe = new PhantomSprite[5];
            pSprites_WinFont = new PhantomSprite[5];
            pSprites_WinFontUnderlay = new PhantomSprite[5];
            pRects_PickLocations = new PhantomRect[5];
            pRects_WinFont = new PhantomRect[5];

            for (i = 0; i < 5; i++)
            {
                // Each of the five wishing-well particle systems backs one particle sprite,
                // created invisible at fade 0.
                assetMap.pSystems_WishingWell[i].ActivateFullOffset(true);
                assetMap.pSystems_WishingWell[i].ActivateNewStyleClipping();
                pSprites_WellParticles[i] = new PhantomSprite();
                pSprites_WellParticles[i].CreateFromParticleSystem(assetMap.pSystems_WishingWell[i]);
                pSprites_WellParticles[i].SetFadeLevel(0.0f);

                pSprites_PickMe[i] = new PhantomSprite();
                pSprites_PickMe[i].CreateFromPhantomTexture(assetMap.pTexture_PickMe);
                pSprites_PickMe[i].SetFadeLevel(0.0f);

                pSprites_WinFont[i] = new PhantomSprite();
                // Placeholder text; State_RevealPrizes replaces it with the prize amount.
                pSprites_WinFont[i].CreateFromText("$$$", assetMap.pFont_PickMeFont);
                pSprites_WinFont[i].SetFadeLevel(0.0f);
                

                pSprites_WinFontUnderlay[i] = new PhantomSprite();
                pSprites_WinFontUnderlay[i].CreateFromPhantomTexture(assetMap.pTexture_BlkUnderlay);
                pSprites_WinFontUnderlay[i].SetFadeLevel(0.0f);

                // Cloned so each position can be recentred independently of the template and of
                // the other positions.
                pRects_PickLocations[i] = offsetRect.Clone();
                pRects_WinFont[i] = winFontPlacement.Clone();
            }

            pSprite_Highlighter = new PhantomSprite();
            pSprite_Highlighter.CreateFromPhantomTexture(pTexture_whiteBox);
            pSprite_Highlighter.SetColor(new PhantomColor(1.0f, 0.0f, 1.0f, 1.0f));
            // The highlighter's size follows the pick rectangle's size through the two scale
            // helpers.
            pSprite_Highlighter.SetXScale(offsetRect.w * _PAYBOX_GRAPHIC_X_SCALE_HELPER);
            pSprite_Highlighter.SetYScale(offsetRect.h * _PAYBOX_GRAPHIC_Y_SCALE_HELPER);
            pSprite_Highlighter.SetFadeLevel(0.0f);

            // Recorded as a centre-to-centre difference so Init_BonusGraphics can add it to any
            // symbol's midpoint and keep the same relative layout.
            pPoint_WinFontOffset = new PhantomPoint(winFontPlacement.Center().x - offsetRect.Center().x , (winFontPlacement.Center().y - offsetRect.Center().y));
        }

        //-----------------------------------------------------------------------
        // CreateSprite()
        //-----------------------------------------------------------------------
        protected PhantomSprite CreateSprite(PhantomTexture pTexture, int coordEnum)
        {
            // Builds a sprite from a texture and centres it on the midpoint the coordinate loader
            // gives for coordEnum.
            PhantomSprite retDrawable = new PhantomSprite();

            retDrawable.CreateFromPhantomTexture(pTexture);
            retDrawable.SetMidPosition(assetMap.coordLoader.GetMidPoint(coordEnum));

            return retDrawable;
        }


 
        //-----------------------------------------------------------------------
        // Initalize()
        //-----------------------------------------------------------------------
        public void Initalize(long theBetPerLine,long theTotalBet,bool instaSpins,int[] picks,WinningLineInfo winLineInfo)
        {
            // Insta-spins jumps straight to state 0 and records no bet, picks or line.
            if (instaSpins)
            {
                GotoState(0);
                return;
            }

            betPerLine = theBetPerLine;
            totalBet = theTotalBet;
            pickemPicks = picks;
            lineInfo = winLineInfo;

            // Must run before Init_BonusGraphics, which reads pSymbols to place every sprite.
            LoadSymbolArrayFromLineInfo();
            FadeNonBonusSymbols(1.0f, _SYMBOL_FADE_LEVEL);
            Init_BonusGraphics();
            assetMap.pSample_ww_Loop.Loop(100);
            // The 500 ms dummy action is what STATE_WAIT_FOR_TRANS_IN waits on, matching the 500
            // ms fade-in of the pick-me sprites.
            dummyTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 500.0f);
            GotoState(STATE_WAIT_FOR_TRANS_IN);
        }
        
        //-----------------------------------------------------------------------
        // SetBonusFadeLevel()
        //-----------------------------------------------------------------------
        public override void SetBonusFadeLevel(float fadeLevel)
        {
        }

        
        //-----------------------------------------------------------------------
        // Cleanup()
        //-----------------------------------------------------------------------
        public override void CleanUp()
        {
            int i;
            float currentTime=PhantomUtil.PhantomGetTimeMS();
            // Particles are killed on all five sprites regardless of how many positions were used.
            for(i=0;i<5;i++)
            {
                pSprites_WellParticles[i].QueueKillParticles(currentTime);
            }
            pickemPicks=null;
            // Leaves the bonus through state 1 after dropping the pick values.
            GotoState(1);
        }
        
        //-----------------------------------------------------------------------
        // GetName()
        //-----------------------------------------------------------------------
        public override string GetName()
        {
            return "Wishing Well Bonus";
        }
               
        //-----------------------------------------------------------------------
        // SetupStates()
        //-----------------------------------------------------------------------
        protected override void SetupStates()
        {
            // Three states share the same dummy-timer wait, each entered after a dummyTimer action
            // has been queued: 500 ms in Initalize, 3135 ms in State_Animate_Wells, and one at
            // trans-out time in State_StartTransOut.
            states[STATE_WAIT_FOR_TRANS_IN]=State_WaitForDummyTimmer;
            states[STATE_WAIT_FOR_PICK]=State_WaitForPick;
            states[STATE_ANIMATE_WELLS]=State_Animate_Wells;
            states[STATE_WAIT_FOR_REVEAL]=State_WaitForDummyTimmer;
            states[STATE_PRIZE_REVEAL] = State_RevealPrizes;
            states[STATE_WAIT_SOUND_TO_FINISH]=State_WaitForSoundController;
            states[STATE_START_TRANS_OUT]=State_StartTransOut;
            states[STATE_WAIT_FOR_TRANS_OUT] = State_WaitForDummyTimmer;
        }
      
        //=======================================================================
        //- State Functions
        //=======================================================================

        //-----------------------------------------------------------------------
        // State_WaitForPick()
        //-----------------------------------------------------------------------
        private void State_WaitForPick()
        {
            float currentTime=PhantomUtil.PhantomGetTimeMS();
         
            // Only the pick emphasis will animate here.
            if(PhantomUtil.IsMouseButtonUp())
            {
                PhantomPoint currentMousePos=PhantomUtil.GetCurrentMouseCoord();
                for(int i=0;i<lineInfo.winningSymbolCount;i++)
                {
                    if(pRects_PickLocations[i].Contains(currentMousePos))
                    {
                        pickLocationIndex=i; 
                        GotoNextState();
                    }
                }				
            }

            // When the queued hop finishes, one more 500 ms hop is queued, so the highlighter
            // keeps cycling while the player decides.
            if (pSprite_Highlighter.ActionsComplete())
            {
                QueueHighligheterPositionChange(currentTime);
            }

            // Sprite 0 acts as the clock for all pick-me sprites because their pulses were queued
            // at the same times; when it finishes, a new pulse is queued on each.
            if (pSprites_PickMe[0].ActionsComplete())
            {                
                for (int i=0; i<lineInfo.winningSymbolCount; i++)
                {
                    QueuePulse(pSprites_PickMe[i],currentTime);
                }
            }

        }
        
        //-----------------------------------------------------------------------
        // State_Animate_Wells()
        //-----------------------------------------------------------------------
        private void State_Animate_Wells()
        {
            float currentTime=PhantomUtil.PhantomGetTimeMS();
            // Runs once: it swaps each pick-me sprite for its visible, animating particle sprite.
            for(int i=0;i<lineInfo.winningSymbolCount;i++)
            {	
                pSprites_PickMe[i].ClearActionsQueue();
                pSprites_PickMe[i].SetFadeLevel(0.0f);
                pSprites_WellParticles[i].SetFadeLevel(1.0f);
                pSprites_WellParticles[i].QueueStartAnimation(currentTime);				
            }
            pSprite_Highlighter.ClearActionsQueue();
            // Clearing the queue stops the cycling, and the highlighter is parked on the picked
            // position.
            pSprite_Highlighter.SetMidPosition(pRects_PickLocations[pickLocationIndex].Center());
            //Start sound
            assetMap.pSample_ww_Loop.Stop();
            // The loop sample stops, and with t = now, the reveal sample plays at t, the finish
            // sample at t + 1635, and the closing dummy action lands at t + 6219.
            dummyTimer.QueueDummyAction(currentTime,_REVEAL_DURATION);
            soundController.QueuePlaySound(currentTime,assetMap.pSample_ww_Reveal);
            
            currentTime+=_SOUND_REVEAL_DURATION;
            soundController.QueuePlaySound(currentTime,assetMap.pSample_ww_Finish);

            currentTime += _SOUND_FINISH_DURATION;
            soundController.QueueDummyAction(currentTime,0.0f);
            GotoNextState();
        }
        
        //-----------------------------------------------------------------------
        // State_RevealPrizes()
        //-----------------------------------------------------------------------
        private void State_RevealPrizes()
        {
            // Every position gets its prize text, so the player also sees the prizes they did not
            // pick.
            for (int i=0;i<lineInfo.winningSymbolCount;i++)
            {
                pSprites_WinFont[i].SetFadeLevel(1.0f);
                pSprites_WinFont[i].SetText(GetWinTextForFont(i));
                pSprites_WinFontUnderlay[i].SetFadeLevel(_WINFONT_UNDERLAY_FADE_LEVEL);
                if (i == pickLocationIndex)
                {
                    // The picked prize is white at full scale, while the others are grey at 0.5
                    // and scaled to 0.8 along with their underlays.
                    pSprites_WinFont[i].SetColor(new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
                    pSprites_WinFont[i].SetScale(1.0f);
                    pSprites_WinFontUnderlay[i].SetScale(1.0f);
                }
                else
                {
                    pSprites_WinFont[i].SetColor(new PhantomColor(_WINFONT_UNDERLAY_FADE_LEVEL, _WINFONT_UNDERLAY_FADE_LEVEL, _WINFONT_UNDERLAY_FADE_LEVEL, 1.0f));
                    pSprites_WinFont[i].SetScale(0.8f);
                    pSprites_WinFontUnderlay[i].SetScale(0.8f);
                }
            }

            GotoNextState();
        }

        //-----------------------------------------------------------------------
        // State_WaitForSoundController()
        //-----------------------------------------------------------------------
        private void State_WaitForSoundController()
        {
            // Waits until the 6219 ms sound timeline, including its closing dummy action, has
            // drained.
            if(soundController.ActionsComplete())
            {                
                GotoNextState();        
            }
        }

        //-----------------------------------------------------------------------
        // State_StartTransOut()
        //-----------------------------------------------------------------------
        private void State_StartTransOut()
        {
            int i;
            float transOutTime = 500.0f;
            float currentTime = PhantomUtil.PhantomGetTimeMS();

            // Undoes the dimming from Initalize over the same 500 ms transition.
            FadeNonBonusSymbols(_SYMBOL_FADE_LEVEL, 1.0f);

            for (i = 0; i < lineInfo.winningSymbolCount; i++)
            {
                pSprites_WinFont[i].QueueFade(currentTime, 1.0f, 0.0f, transOutTime);
                pSprites_WinFontUnderlay[i].QueueFade(currentTime, _WINFONT_UNDERLAY_FADE_LEVEL, 0.0f, transOutTime);
                // Particles fade from whatever level they currently have, so a fade already in
                // progress does not jump.
                pSprites_WellParticles[i].QueueFade(currentTime, pSprites_WellParticles[i].GetFadeLevel(), 0.0f, transOutTime);
                
            }

            //Queue end of state action
            currentTime += transOutTime;
            // Queued at the end time with zero duration, so the highlighter vanishes at once when
            // the 500 ms fade-out ends.
            pSprite_Highlighter.QueueFade(currentTime, 1.0f, 0.0f, 0.0f);
            // Marks the end of the fade-out for STATE_WAIT_FOR_TRANS_OUT.
            dummyTimer.QueueDummyAction(currentTime, 0.0f);
            GotoNextState();
        }

        private void FadeNonBonusSymbols(float startFade, float endFade)
        {
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			// The iterator is reset first so every symbol in the reel set is visited from the
			// start.
			pSetIterator.Reset();
			while (pSetIterator.GetNext())
			{
				// Every symbol except those with index 8 gets its own fade action, timed from the
				// same start.
				if (pSetIterator.pSymbol.GetIndex() != 8)
				{
					HydraSymbolActionFadeSymbol setFade = new HydraSymbolActionFadeSymbol(currentTime, _SYMBOL_FADE_TRANSITION_DURATION, startFade, endFade, _SYMBOL_FADE_TRANSITION_DURATION);
					pSetIterator.pSymbol.AddHydraActionToQueue(setFade);
				}
			}
		}

		private void LoadSymbolArrayFromLineInfo()
		{
			// Keeps only the first winningSymbolCount symbols of the payline, in payline order,
			// which fixes the position numbering used by all arrays.
			pSymbols = new HydraSymbol[lineInfo.winningSymbolCount];
			for (int i = 0; i < lineInfo.winningSymbolCount; i++)
			{
				pSymbols[i] = lineInfo.GetSymbolsInPayline().At(i);
			}
		}
				
		private void Init_BonusGraphics()
        {
            float currentTime = PhantomUtil.PhantomGetTimeMS();
            float holdTime;
			for (int i = 0; i < lineInfo.winningSymbolCount; i++)
			{
				PhantomPoint symbolMidPoint = pSymbols[i].GetMidPosition();
				pRects_PickLocations[i].SetCenter(symbolMidPoint);
                // The text rectangle is centred at the symbol midpoint plus the template offset,
                // so text sits at the same place relative to each symbol.
                pRects_WinFont[i].SetCenter(symbolMidPoint.Add(pPoint_WinFontOffset));

                pSprites_WinFontUnderlay[i].SetMidPosition(pRects_WinFont[i].Center());
                pSprites_WinFont[i].SetMidPosition(pRects_WinFont[i].Center());
                // Limits the prize text to the rectangle's width.
                pSprites_WinFont[i].SetDrawWithinWidth(pRects_WinFont[i].w);

                pSprites_WellParticles[i].SetMidPosition(symbolMidPoint);

                pSprites_PickMe[i].SetMidPosition(symbolMidPoint);
                // Each pulse is queued at the same start as the 500 ms fade-in, so the sprite
                // grows while it appears.
                pSprites_PickMe[i].QueueFade(currentTime, 0.0f, 1.0f, 500.0f);

                holdTime = currentTime;
                // One pulse lasts 500 ms, so this loop runs once: holdTime becomes currentTime +
                // 500, which is no longer below the limit.
                while (holdTime < currentTime + 500.0f)
                {
                    holdTime = QueuePulse(pSprites_PickMe[i],holdTime);                    
                }
			}

            highligherIndex = 0;
            holdTime = currentTime;
            pSprite_Highlighter.QueueFade(currentTime, 0.0f, _HIGHLIGHTER_FADE_LEVEL, 500.0f);
			pSprite_Highlighter.SetMidPosition(pRects_PickLocations[0].Center());
            
			// Also runs once, queuing a jump from position 0 to position 1 at currentTime + 500.
			// After that, State_WaitForPick keeps the cycle going.
			while (holdTime < currentTime + 500.0f)
			{
                holdTime = QueueHighligheterPositionChange(holdTime); 
			}
        }

        private float QueueHighligheterPositionChange(float fTime)
        {
			// The modulo wraps the index; with 3 symbols it goes 0, 1, 2, 0. It needs
			// winningSymbolCount of at least 1.
			int iNewIndex = (highligherIndex + 1) % lineInfo.winningSymbolCount;        //Make this wrap around to 0 if indexed is greater than numbers of symbols in line.
			fTime += _HIGHLIGHTER_CYCLE_DURATION;
			// Zero duration makes it a jump, so the highlighter rests 500 ms per position.
			pSprite_Highlighter.QueueMove(fTime, pRects_PickLocations[highligherIndex].Center(), pRects_PickLocations[iNewIndex].Center(), 0.0f);
			highligherIndex = iNewIndex;

            return fTime;
        }

        private float QueuePulse(PhantomSprite sprite,float fTime)
        {
            // Scales 1.0 to 1.25 over 250 ms, then back to 1.0 over the next 250 ms, and returns
            // fTime + 500 so callers can chain pulses.
            sprite.QueueScale(fTime, _PICK_ME_PULSE_SCALE_MIN, _PICK_ME_PULSE_SCALE_MAX, _PICK_ME_PULSE_CHANGE_DURATION);

            fTime += _PICK_ME_PULSE_CHANGE_DURATION;
            
            // Queue scale back down.
            sprite.QueueScale(fTime, _PICK_ME_PULSE_SCALE_MAX, _PICK_ME_PULSE_SCALE_MIN, _PICK_ME_PULSE_CHANGE_DURATION);

            fTime += _PICK_ME_PULSE_CHANGE_DURATION;
            return fTime;
        }

        //-----------------------------------------------------------------------
        // GetWinTextForFont()
        //-----------------------------------------------------------------------
        private string GetWinTextForFont(int spriteIndex)
        {
            // Rotates the pick values so the picked sprite shows pickemPicks[0]. With 5 symbols
            // and pick 2, sprite 2 gives 0, sprite 4 gives 2, and sprite 0 gives (5 + 0 - 2) % 5 =
            // 3. Adding the count first keeps the value non-negative.
            int delta=(lineInfo.winningSymbolCount+spriteIndex-pickLocationIndex)%lineInfo.winningSymbolCount;            
            // The prize in pennies is the total bet times the pick value.
            long awardedPenniesPerLine=totalBet * pickemPicks[delta];

            // The two flags passed after true depend on whether betPerLine is at least 100 and
            // always have opposite values.
            return HydraUtil.GetMoneyStringFromPennies(awardedPenniesPerLine,true,(betPerLine>=100),(betPerLine<100), 1);                
        }

        //-----------------------------------------------------------------------
        // Render()
        //-----------------------------------------------------------------------
        public override void Render()
        {
            // All five positions are drawn; those beyond the line's symbol count stay at fade 0.
            for (int i=0;i<5;i++) 
            {
                pSprites_PickMe[i].Draw();
                pSprites_WellParticles[i].Draw();
                if(i!=pickLocationIndex)
                {
                    pSprites_WinFontUnderlay[i].Draw();
                    pSprites_WinFont[i].Draw();
                }
            }

            // Order puts the non-picked prizes under the highlighter and the picked prize above
            // it.
            pSprite_Highlighter.Draw();  
            //Draw the picked prize last so it is on top
            pSprites_WinFontUnderlay[pickLocationIndex].Draw();
            pSprites_WinFont[pickLocationIndex].Draw();
        }

        //-----------------------------------------------------------------------
        // Update()
        //-----------------------------------------------------------------------
        public override void Update()
        {
            // Advances every action queue each frame. dummyTimer and soundController must be
            // updated here or the wait states never finish.
            for(int i=0;i<5;i++)
            {
                pSprites_PickMe[i].Update();
                pSprites_WinFont[i].Update();
                pSprites_WinFontUnderlay[i].Update();
                pSprites_WellParticles[i].Update();
            }
            pSprite_Highlighter.Update();
            soundController.Update();
            dummyTimer.Update();
        }
	}
}
