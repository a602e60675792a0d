using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelEmIn2CatchTheBigOne
{
    /// <summary>
    /// States run 1 to 2 to 3; state 1 waits until the fishing bonus reports complete.
    /// </summary>
    public class ReelEmIn2TransitionOut
    {
        //Asset map to reference on
        ReelEmIn2AssetMap _pAssetMap;

        //Reel set to get symbol info from
        HydraReelSet _pReelSet;

        //Reel model to get symbol values
        ReelEmIn2MathModel _pMathModel;

        //Slot celebration manager to stop the fastswing
        HydraSlotCelebrations _pSlotCelebrationManager;

        //0: OFF
        //1: INIT
        //2: ANIMATE
        //3: COMPLETE
        int iCurrentState;

        //Whether or not insta spins are enabled
        bool bInstaSpinsEnabled;

        //Sprite asset, to animate the newspaper
        PhantomSprite pSprite_Newspaper = new PhantomSprite();

        //Sprite asset, for the newspaper photos
        PhantomSprite[] pSprite_NewspaperPhotos = new PhantomSprite[9];

        //Sprite asset, for where te tally amount goes
        PhantomSprite pSprite_NewspaperTally = new PhantomSprite();

        //Sprite asset, for the trnsparent reelframe
        PhantomSprite pSprite_ReelFrame = new PhantomSprite();

        //Sprite asset, for the trnsparent fsinfotext
        PhantomSprite pSprite_FSInfoText = new PhantomSprite();

        //Sprite asset, for the trnsparent infotext
        PhantomSprite pSprite_InfoText = new PhantomSprite();

        //Sprite to time the different actions within the bonus
        PhantomSprite pSprite_Timer = new PhantomSprite();
        //--------------------------


        //Info
        bool[] bFishWasCaught = new bool[9];
        //--------------------------

        //Creates the bonus success class
        public ReelEmIn2TransitionOut(ReelEmIn2AssetMap pAssetMap, HydraReelSet pReelSet, 
        HydraSlotCelebrations pSlotCelebrationManager, bool bInstaSpinsEnabledIn)
        {
            _pAssetMap = pAssetMap;
            _pReelSet  = pReelSet;
            _pSlotCelebrationManager = pSlotCelebrationManager;

            //Whether or not insta spins are enabled
            bInstaSpinsEnabled = bInstaSpinsEnabledIn;

            
            //Set up the newspaper
            pSprite_Newspaper.CreateFromAnimatingTileMap(_pAssetMap.pAEComp_FishNewspaper[0]);
            // The newspaper starts fully transparent and is centred on screen.
            pSprite_Newspaper.SetMidPositionXY(0.5f, 0.5f);
            pSprite_Newspaper.SetFadeLevel(0);

            //Set up the sprites for the newspaper fish
            for (int i = 0; i < 9; i++)
            {
                //Create a new phantom sprite
                pSprite_NewspaperPhotos[i] = new PhantomSprite();

                //Set it up
                pSprite_NewspaperPhotos[i].CreateFromPhantomTexture(_pAssetMap.pTextures_NewspaperPictures[i]);
                pSprite_NewspaperPhotos[i].SetMidPosition(_pAssetMap.pCoordLoader.GetRect(9 + i).Center());
                pSprite_NewspaperPhotos[i].SetFadeLevel(0);
                // Each photo starts hidden at its own slot, 9 + index; SetNewspaperTally may move
                // it.
                pSprite_NewspaperPhotos[i].SetScale(2.0f);
            }

            //Set up the sprite for the newspaper tally
            pSprite_NewspaperTally.CreateFromText("124", _pAssetMap.pFont_Tally);
            pSprite_NewspaperTally.SetMidPosition(_pAssetMap.pCoordLoader.GetRect( 16).Center());
            pSprite_NewspaperTally.SetDrawWithinWidth(_pAssetMap.pCoordLoader.GetRect( 16).w);
            pSprite_NewspaperTally.SetFadeLevel(0);
        }

        //Update the reelframe and texts to match the game
        public void ImportSprites(PhantomSprite pSprite_ReelFrameInput, PhantomSprite pSprite_FSInfoTextInput, PhantomSprite pSprite_InfoTextInput)
        {
            pSprite_ReelFrame  = pSprite_ReelFrameInput;
            pSprite_FSInfoText = pSprite_FSInfoTextInput;
            pSprite_InfoText   = pSprite_InfoTextInput;
        }

        //Get the prize data from the reelset and store locally
        public void SetNewspaperTally(long lTallyValue, long m_iBetPerLine, bool[] bFishCaught)
        {
            //Set the prize for the newspaper
            pSprite_NewspaperTally.SetText(HydraUtil.GetMoneyStringFromPennies(lTallyValue, true, (m_iBetPerLine >= 100), false, 1));

            //Update the fish to show from the game
            bFishWasCaught = bFishCaught;

            //Go through all the fishes
            int iCountForPhotoLocation   = 0;
            // Stays false when no fish was caught, and the newspaper then keeps layout 0 from the
            // constructor.
            bool bNewspaperBackgroundSet = false;
            // Walking from index 8 down, the highest caught fish picks the newspaper layout and is
            // cleared from the caught flags, so it gets no separate photo.
            for (int i = 8; i >= 0; i--)
            {
                // Here bFishWasCaught refers to the caller's array, so clearing a flag below also
                // changes the caller's array.
                if (bFishWasCaught[i])
                {
                    //If the newsastand background still needs to be set
                    if (!bNewspaperBackgroundSet)
                    {
                        //Rerender the newspaper sprite to match the amount of fish caught
                        pSprite_Newspaper.CreateFromAnimatingTileMap(_pAssetMap.pAEComp_FishNewspaper[i]);
                        pSprite_Newspaper.SetMidPositionXY(0.5f, 0.5f);
                        pSprite_Newspaper.SetFadeLevel(0);

                        //Set that it has been caught
                        bFishWasCaught[i] = false;

                        //Newspaper background has been set
                        bNewspaperBackgroundSet = true;
                    }
                    else
                    {
                        //Set the postion of the fish picture on the newspaper
                        pSprite_NewspaperPhotos[i].SetMidPosition(_pAssetMap.pCoordLoader.GetRect( 9 + iCountForPhotoLocation).Center());
                        // The remaining caught fish fill photo slots from 9 upward in descending
                        // index order, e.g. fish 8, 5 and 2 caught: layout 8, fish 5 to slot 9,
                        // fish 2 to slot 10.
                        iCountForPhotoLocation++;
                    }
                }
            }
        }

        //Draws the bonus success class
        public void Draw()
        {
            //Draw the newspaper
            pSprite_Newspaper.Draw();

            //Draw the fish onto the newspaper
            for (int i = 0; i < 9; i++)
            {
                //Draw the photo
                pSprite_NewspaperPhotos[i].Draw();
            }

            //Draw the tally
            pSprite_NewspaperTally.Draw();
        }

        //Updates the bonus success class output
        public void Update(bool bFishingBonusComplete)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            //Update the newspaper
            pSprite_Newspaper.Update();

            //Update the fish onto the newspaper
            for (int i = 0; i < 9; i++)
            {
                //Update the photo
                pSprite_NewspaperPhotos[i].Update();
            }

            //Update the tally
            pSprite_NewspaperTally.Update();

            //Update the timer sprite
            pSprite_Timer.Update();

            //If fishing bonus is complete
            if (iCurrentState == 1 && bFishingBonusComplete)
            {
                //Play the animation
                PlayAnimation();
            }
            else if (iCurrentState == 2)
            {
                //If timersprite is complete
                if (pSprite_Timer.ActionsComplete())
                {
                    //Show the reelset
                    _pReelSet.SetIsVisible(true);

                    // With insta spins the overlay is not faded out; only the reel set is shown
                    // again.
                    if (!bInstaSpinsEnabled)
                    {
                        //Transition back
                        pSprite_ReelFrame .QueueFade(fTime, 0, 1, 1);
                        pSprite_FSInfoText.QueueFade(fTime, 1, 0, 1);
                        pSprite_InfoText  .QueueFade(fTime, 0, 1, 1);

                        //Wait the allotted time before checking animations have ended
                        fTime += 4000;

                        // The 4000 ms hold above is added to the one-frame fades, so the newspaper
                        // stays visible for that time before fading.
                        pSprite_Timer.QueueDummyAction(fTime, 1);

                        // Starting 50 ms after the timer wait puts the fade-out just after it.
                        pSprite_Newspaper.QueueFade(fTime + 50, 1, 0, 1);
                        pSprite_Newspaper.QueueStopAnimation(fTime + 50);

                        //Fade out the caught fish photos
                        for (int i = 0; i < 9; i++)
                        {
                            // Only photos that were faded in are faded out; the fish chosen for
                            // the layout is skipped since its flag was cleared.
                            if (bFishWasCaught[i])
                            {
                                pSprite_NewspaperPhotos[i].QueueFade(fTime + 50, 1, 0, 1);
                            }
                        }

                        pSprite_NewspaperTally.QueueFade(fTime + 50, 1, 0, 1);
                    }

                    //If all actions have passed, transistion to finished state
                    iCurrentState = 3;
                }
            }
        }

        //Initialise a new attempt
        public void InitBonus()
        {
            //Reset class
            iCurrentState = 1;
        }

        //Set up the animation to skip or play
        public void PlayAnimation()
        {
            //Gets the current time for phantoms
            float fTime = PhantomUtil.PhantomGetTimeMS();

            //Stop freespin music
            if (!bInstaSpinsEnabled)
            {
                //Stop the fastswing
                _pSlotCelebrationManager.StopFreeSpinMusic(100);

                //Play the end sound and fade in the animating newspaper
                pSprite_Newspaper  .QueuePlaySound(fTime,    _pAssetMap.pSample_BONUS_END);
                pSprite_Newspaper  .QueueFade(fTime,    0, 1, 1);
                pSprite_Newspaper  .QueueStartAnimation(fTime);

                //Wait some tim
                fTime += 1240;

                //Fade in the caught fish photos
                for (int i = 0; i < 9; i++)
                {
                    if (bFishWasCaught[i])
                    {
                        pSprite_NewspaperPhotos[i].QueueFade(fTime, 0, 1, 1);
                    }
                }

                pSprite_NewspaperTally.QueueFade(fTime, 0, 1, 1);

                // This wait ends when the photos appear; Update then moves on to the fade-out.
                pSprite_Timer.QueueDummyAction(fTime, 1);
            }

            //Go to intermediate state
            iCurrentState = 2;
        }

        //Check if the bonus has been completed an return
        public bool BonusCompleted()
        {
            // State 3 is set in the same frame as the fade-outs are queued, so this also waits for
            // the timer to finish.
            if (pSprite_Timer.ActionsComplete() && iCurrentState == 3)
            {
                //Reset the state cariable
                iCurrentState = 0;
                return true;
            }
            return false;
        }
    }
}
