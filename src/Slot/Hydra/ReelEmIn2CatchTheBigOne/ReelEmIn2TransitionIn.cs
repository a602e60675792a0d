using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelEmIn2CatchTheBigOne
{
    public class ReelEmIn2TransitionIn
    {
        //Asset map to reference on
        ReelEmIn2AssetMap _pAssetMap;

        //Reel set to get symbol info from
        HydraReelSet _pReelSet;

        //0: OFF
        //1: ANIMATE
        //2: FINISHING
        //3: COMPLETE
        int iCurrentState;

        //Whether or not insta spins are enabled
        bool bInstaSpinsEnabled;

        //Sprite where the 'CLICK TO START' is drawn
        PhantomSprite pSprite_ClickToContinue = new PhantomSprite();

        //Sprite to time the different actions within the bonus
        PhantomSprite pSprite_Timer = new PhantomSprite();

        //Variable to get randomised clips from
        RandomWithoutRepeat RWOW_PressButton = new RandomWithoutRepeat(0,3);
        /// <summary>
        /// The two constructor numbers set the index range for each clip list; indexes from here
        /// are used directly on the welcome and press-button sample arrays.
        /// </summary>
        RandomWithoutRepeat RWOW_Welcome     = new RandomWithoutRepeat(0,6);
        //-------------------------

        //Creates the bonus success class
        public ReelEmIn2TransitionIn(ReelEmIn2AssetMap pAssetMap, HydraReelSet pReelSet, bool bInstaSpinsEnabledIn)
        {
            _pAssetMap = pAssetMap;
            _pReelSet  = pReelSet;

            //Whether or not insta spins are enabled
            bInstaSpinsEnabled = bInstaSpinsEnabledIn;

            //Set up the 'CLICK TO START' sprite
            pSprite_ClickToContinue.CreateFromPhantomTexture(_pAssetMap.pTexture_ClickToStart);
            pSprite_ClickToContinue.SetMidPosition(_pAssetMap.pCoordLoader.GetRect( 6).Center());
            // The prompt starts fully transparent and only becomes visible through the fade queued
            // in PlayAnimation.
            pSprite_ClickToContinue.SetFadeLevel(0);
        }

        //Get the symbols from the reel set to see if there is a scatter
        public bool ShouldFreespinsTrigger()
        {
            int i,j;
            int iSymbolCount = 0;

            //For each viewable symbol
            for (i = 0; i < 3; i++)
            {
                // Only rows 2 to 4 of each of reels 0 to 2 are counted, so a scatter elsewhere on
                // the strip never adds to the count.
                for (j = 2; j < 5; j++)
                {
                    //Check if the symbol is a scatter
                    if (_pReelSet.GetSymbolImageIndex(i,j) == 10)
                    {
                        // Image index 10 is counted as the scatter; the count grows once per
                        // matching position.
                        iSymbolCount++;
                    }
                }
            }

            //If enough scatters have been found on the reel set return 'true' else return 'false'
            return iSymbolCount > 2;
        }

        //Set up the animation to skip or play
        public void PlayAnimation()
        {
            //Animate the intro sequence
            iCurrentState = 1;

            //Get the current time
            float fTime = PhantomUtil.PhantomGetTimeMS();

            //Get the random index for the welcome clip
            int iRandIndex   = RWOW_Welcome      .GetNextIndex();

            //Get the random index for the 'Press any button to continue' clip
            int iRandIndex_PressButton = RWOW_PressButton.GetNextIndex();

            //If instanspins are not enabled 
            if (!bInstaSpinsEnabled)
            {
                //First play the bonus fanfare
                pSprite_Timer.QueuePlaySound(fTime, _pAssetMap.pSample_BONUS_INTRO);
                // The loop and the welcome clip both start when the fanfare ends, e.g. a 3000 ms
                // fanfare queued at time T puts both at T+3000.
                fTime += _pAssetMap.pSample_BONUS_INTRO.GetSampleLength();

                //Then build the loop for the music
                pSprite_Timer.QueuePlaySound(fTime, _pAssetMap.pSample_BONUS_INTRO_LOOP, true);

                //Now play the welcome clip
                pSprite_Timer.QueuePlaySound(fTime, _pAssetMap.pSamples_BonusWelcome[iRandIndex]);
                // The 500 ms pause below is added after the welcome clip's length, so the
                // press-button clip never overlaps it.
                fTime += _pAssetMap.pSamples_BonusWelcome[iRandIndex].GetSampleLength();

                //Add a little break in between
                fTime += 500;

                //Play the press button clip
                	pSprite_Timer.QueuePlaySound(fTime, _pAssetMap.pSamples_BonusPressButton[iRandIndex_PressButton]);
                // The 'CLICK TO START' fade and the timer wait both start only after the
                // press-button clip has finished.
                fTime += _pAssetMap.pSamples_BonusPressButton[iRandIndex_PressButton].GetSampleLength();
                
                //Queue to fada in the 'Press any button to continue' sprite
                pSprite_ClickToContinue.QueueFade(fTime, 0, 1, 500);
                
                //Wait some time until checking for user input
                pSprite_Timer.QueueDummyAction(fTime, 1000);
            }
        }

        //Draw the sprites to the screen
        public void Draw()
        {
            // This draws only the prompt; the timer sprite is used just for sounds and waits, so
            // it is never drawn.
            pSprite_ClickToContinue.Draw();
        }

        //Update the sprites
        public void Update()
        {
            //Check for player input
            if (pSprite_Timer.ActionsComplete() && iCurrentState == 1)
            {
                //Update state
                iCurrentState = 2;
            }

            //Update the 'CLICK TO START' sprite
            pSprite_ClickToContinue.Update();

            //Update the timer sprite
            pSprite_Timer.Update();

            //Check for user input
            HandleUserInput();
        }

        //Check if the bonus has been completed an return
        public bool BonusCompleted()
        {
            // The state goes back to 0 so completion is reported only once per intro.
            if (iCurrentState == 3)
            {
                //Reset the state cariable
                iCurrentState = 0;
                return true;
            }
            return false;
        }

        //Handle user input
        public void HandleUserInput()
        {
            // Insta spins count as a click on every frame, so state 2 passes straight to 3 with no
            // prompt and no sounds.
            float fTime = PhantomUtil.PhantomGetTimeMS();

            //Check where the mouse has been clicked
            if (PhantomUtil.IsMouseButtonDown() || bInstaSpinsEnabled)
            {
                //If we're waiting for the player to click
                if (iCurrentState == 2)
                {
                    // The prompt fade and the loop stop are queued only when the intro sounds were
                    // queued.
                    if (!bInstaSpinsEnabled)
                    {
                        //Fade out the 'CLICK TO START' sprite
                        pSprite_ClickToContinue.ClearActionsQueue();
                        // The queue is cleared first so a fade-in still pending cannot run after
                        // this fade-out.
                        pSprite_ClickToContinue.QueueFade(fTime, 1, 0, 250);

                        //Wait 1 second until the bonus continues
                        pSprite_Timer.QueueDummyAction(fTime, 1000);

                        //Stop intro sequence
                        pSprite_Timer.QueueStopSound(fTime, _pAssetMap.pSample_BONUS_INTRO_LOOP, false);
                    }

                    //Done waiting for user input
                    iCurrentState = 3;
                }
            }
        }
    }
}
