/*
 * Runs several bonus sequences as substate machines that are advanced by polling: the closing
 * steps of the Hoto tally, the wheel cashout, the mystery jackpot pick-em, the drawing pick-em's
 * tile and pick handling, and the wheel bonus. Enter and pick handlers queue timed sprite, fade
 * and sound actions. They end by queuing a dummy action on pSprite_BonusTimer at the time the
 * sequence should move on. Update methods poll that timer's ActionsComplete and switch to the next
 * substate, which is kept in iBonusSubstate or passed to a SwitchTo helper. With
 * bInstaSpinsEnabled set, most visual and sound actions and the timer actions are skipped. Each
 * sequence stores its award and then calls CheckPayoutStatus.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
	public partial class TitanicSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Shows the free-spin total in the tally text and holds it for 2000 ms. The dummy action
		/// queued on the bonus timer at the end of that hold is what UpdateHotoTallyWaitSubstate
		/// waits for.
		/// </summary>
		private void EnterHotoTallyWaitSubstate(int iPreviousState, float fStartTime)
		{
		    float fTime = fStartTime;
		    float fWaitDuration = 2000f;
            // The total adds the free-spin win offset to this round's free-spin winnings, both in
            // pennies; e.g. an offset of 500 and a win of 1200 show as the money string for 1700.
            long i64FreeSpinTotalWins = iFreeSpinWinOffset + m_i64FreeSpinWinAmount;
		    string sTotal = HydraUtil.GetMoneyStringFromPennies(i64FreeSpinTotalWins, true, m_iBetPerLine >= 100, true);

		    if (!bInstaSpinsEnabled)
		    {
		        pSprite_HotoTallyText.QueueChangeText(fTime, sTotal);

		        fTime += fWaitDuration;

		        pSprite_BonusTimer.QueueDummyAction(fTime, 1f);
		    }
		}

        /// <summary>
        /// Moves to tally substate 5 (move-out) once the 2000 ms hold queued on entry has run out.
        /// </summary>
        private void UpdateHotoTallyWaitSubstate()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToHotoTallySubstate(5);
            }
        }

        private void ExitHotoTallyWaitSubstate(int iNewSubstate, float fStartTime)
        {
        }

        /// <summary>
        /// Clears the text, fades the black overlay from its maximum to zero, and slides the tally
        /// background and text from their on-screen to off-screen points. All three run in parallel
        /// over the same 1000 ms.
        /// </summary>
        private void EnterHotoTallyMoveOutSubstate(int iPreviousState, float fStartTime)
        {
            float fTime = fStartTime;

            float fMoveDuration = 1000f;

            if (!bInstaSpinsEnabled)
            {
		        pSprite_HotoTallyText.QueueChangeText(fTime, string.Empty);

                pSprite_M_BlackOverlay.QueueFade (fTime, fBackdropOverlayFadeMax, 0.0f, fMoveDuration);

                pSprite_HotoTallyBackground.QueueMove(fTime, pPoint_HotoTallyOnScreen, pPoint_HotoTallyOffScreen, fMoveDuration);
                pSprite_HotoTallyText.QueueMove(fTime, pPoint_HotoTallyTextOnScreen, pPoint_HotoTallyTextOffScreen, fMoveDuration);

                // The zero-duration fades are queued after the slide finishes, so both sprites are
                // hidden only once they have left the screen.
                fTime += fMoveDuration;

                pSprite_HotoTallyBackground.QueueFade(fTime, 1f, 0f, 0f);
                pSprite_HotoTallyText.QueueFade(fTime, 1f, 0f, 0f);

                pSprite_BonusTimer.QueueDummyAction(fTime, 1f);
            }
        }

        /// <summary>
        /// Moves to tally substate 6 (end) when the slide-out timer action completes.
        /// </summary>
        private void UpdateHotoTallyMoveOutSubstate()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToHotoTallySubstate(6);
            }
        }

        private void ExitHotoTallyMoveOutSubstate(int iNewSubstate, float fStartTime)
        {
        }

        /// <summary>
        /// Plays the generic transition sound and starts the transition particles clipped to the
        /// reel plate.
        /// </summary>
        private void EnterHotoTallyEndSubstate(int iPreviousState, float fStartTime)
        {
            float fTime = fStartTime;

            if (!bInstaSpinsEnabled)
            {
                pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_Sounds.pSample_TI_GenericTransFX);

                // ActivateTransitionParticles returns a duration, so the timer action lands when
                // the particles end.
                fTime += ActivateTransitionParticles(fTime, pRect_TransitionParticleReelPlateClip);

                pSprite_BonusTimer.QueueDummyAction(fTime, 1f);
            }
        }

        /// <summary>
        /// Substate -1 ends the tally, which runs ExitHotoTallyEndSubstate.
        /// </summary>
        private void UpdateHotoTallyEndSubstate()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToHotoTallySubstate(-1);
            }
        }

        /// <summary>
        /// Restores the base game view after the tally: jackpot value texts are faded, both Hoto
        /// banners are hidden immediately and the info text is re-enabled. Payout checking runs
        /// last, after the view has been restored.
        /// </summary>
        private void ExitHotoTallyEndSubstate(int iNewSubstate, float fStartTime)
        {
            QueueFadeForJackpotValueTextsFromCurrentFade(fStartTime, 1.0f, 0.0f);

            pSprite_HotoBannerBonusReels.SetFadeLevel(0.0f);
            pSprite_HotoBannerMultiplier.SetFadeLevel(0.0f);

            pInfoText.SetEnabled(true);

            CheckPayoutStatus();
        }
        

	    private void InitWheelCashoutBonus()
		{
        }

        /// <summary>
        /// Copies the wheel award into the bonus win amount and checks payout on every call, with
        /// no animation or substate stage.
        /// </summary>
        private void UpdateWheelCashoutBonus()
        {
            m_i64BonusWinAmount = i64WheelBonusAward;

            CheckPayoutStatus();
        }

	    /// <summary>
	    /// Builds the three pick-em objects and three blank portrait sprites, then runs the intro
	    /// graphics. In insta-spins mode the intro graphics are skipped and the current time stands
	    /// in for their end time.
	    /// </summary>
	    private void InitMysteryFeatureJackpotPickemBonus()
	    {
	        int[] iPrizes = GetJackpotPickemPrizes();

	        SetupMysteryJackpotPickemObjects(iPrizes);
	        // The blank sprites let OnMysteryJackpotPickemSelected index a portrait even when
	        // SetupMysteryJackpotPickemGraphics is skipped. When the graphics do run, that method
	        // clears them and adds real portraits.
	        SetupMysteryJackpotPickpotPlaceholders();

	        float fCurrTime = bInstaSpinsEnabled ? PhantomUtil.PhantomGetTimeMS() : SetupMysteryJackpotPickemGraphics();

            if(!bInstaSpinsEnabled)
            {
                // The timer action marks the end of the intro; substate 0 waits on it before
                // enabling the buttons.
                pSprite_BonusTimer.QueueDummyAction(fCurrTime, 1f);
            }

	        iBonusSubstate = 0;
	    }

	    /// <summary>
	    /// Updates every pick-em object, unpicked object and portrait sprite before running the
	    /// current substate. After CleanupMysteryJackpotPickem empties the lists, only the substate
	    /// step runs.
	    /// </summary>
	    private void UpdateMysteryFeatureJackpotPickemBonus()
	    {
            for (int i = 0; i < pList_PickemObjects.Size(); i++)
            {
                HydraPickemObject pObject = pList_PickemObjects.At(i);
                pObject.Update();
            }

            for (int i = 0; i < pList_UnpickedObjects.Size(); i++)
            {
                HydraPickemObject pObject = pList_UnpickedObjects.At(i);
                pObject.Update();
            }

            for (int i = 0; i < pList_JackpotPickemButtonSprites.Size(); i++)
            {
                PhantomSprite pSprite = pList_JackpotPickemButtonSprites.At(i);
                pSprite.Update();
            }
            
	        UpdateMysteryJackpotPickemSubstate();
	    }

	    private void UpdateMysteryJackpotPickemSubstate()
	    {
	        // Substate 1 has no per-frame work. The pick callback moves the game on from it by
	        // setting substate 2. Values without a case, such as 3 or -1, do nothing here.
	        switch (iBonusSubstate)
	        {
	            case 0:
                    UpdateMysteryJackpotPickemInitialSubstate();
	                break;

	            case 1:
	                break;

	            case 2:
	                UpdateMysteryJackpotPickemRevealPickSubstate();
	                break;

	            case 4:
	                UpdateMysteryJackpotPickemRevealAllSubstate();
	                break;

	            case 5:
	                UpdateMysteryJackpotPickemEndGameSubstate();
	                break;

	            case 6:
	                UpdateMysteryJackpotPickemExitGameSubstate();
	                break;
	        }
	    }

	    /// <summary>
	    /// Once the intro timer finishes, enables all three pick buttons and waits for a pick in
	    /// substate 1.
	    /// </summary>
	    private void UpdateMysteryJackpotPickemInitialSubstate()
	    {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                for (int i = 0; i < pList_PickemObjects.Size(); i++)
                {
                    HydraPickemObject pObject = pList_PickemObjects.At(i);
                    pObject.SetButtonEnabled(true);
                }

                // The substate is set before the automated click so that a pick handled during
                // that click, which sets substate 2, is not replaced by 1.
                iBonusSubstate = 1;

	            if (bInstaSpinsEnabled)
	            {
	                // The integer Range excludes its upper bound, so the automated pick is index
	                // 0, 1 or 2, one for each object.
	                int iPick = UnityEngine.Random.Range(0, 3);
	                pList_PickemObjects.At(iPick).Handle_AutomatedClick();
                }
            }
	    }

	    /// <summary>
	    /// After the 2000 ms pick delay, hides every portrait and shows the unpicked face of every
	    /// object. The cover-up sprites are dimmed except the one at the picked index, which keeps
	    /// the chosen prize bright.
	    /// </summary>
	    private void UpdateMysteryJackpotPickemRevealPickSubstate()
	    {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                float fStartTime = PhantomUtil.PhantomGetTimeMS();

                for (int i = 0; i < pList_JackpotPickemButtonSprites.Size (); i++)
                {
                    PhantomSprite pButtonSprite = pList_JackpotPickemButtonSprites.At(i);
                    pButtonSprite.SetFadeLevel(0.0f);
                }

                for (int i = 0; i < pList_PickemObjects.Size(); i++)
                {
                    HydraPickemObject pObject = pList_PickemObjects.At(i);
                    pObject.ShowUnpicked(fStartTime);
                }

                for (int i = 0; i < pSprites_CoverUps.Length; i++)
                {
                    if (i != iLastPickedPrizeID)
                    {
                        pSprites_CoverUps[i].SetFadeLevel(fBlackUnderlayOpacityLevel);
                    }
                }

                for (int i = 0; i < pList_UnpickedObjects.Size(); i++)
                {
                    HydraPickemObject pObject = pList_UnpickedObjects.At(i);
                    pObject.ShowUnpicked(fStartTime);
                }

                iBonusSubstate = 4;

                if (!bInstaSpinsEnabled)
                {
                    // Holds the full reveal for 1000 ms before the exit picture starts.
                    pSprite_BonusTimer.QueueDummyAction(fStartTime + 1000f, 1f);
                }
            }
	    }

	    /// <summary>
	    /// Fades in the exit picture, whose tile is the Jack or Rose portrait chosen during setup,
	    /// and waits for the fade to finish.
	    /// </summary>
	    private void UpdateMysteryJackpotPickemRevealAllSubstate()
	    {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();

                if (!bInstaSpinsEnabled)
                {
                    pSprite_M_JackpotPickemExitPic.QueueFade(fTime, 0.0f, 1.0f, fJackpotExitPicFadeDuration);
                }

                iBonusSubstate = 5;

                if (!bInstaSpinsEnabled)
                {
                    pSprite_BonusTimer.QueueDummyAction(fTime + fJackpotExitPicFadeDuration, 1f);
                }
            }
	    }

	    /// <summary>
	    /// Cleanup runs now, but the exit picture's fade-out starts 1000 ms later. This keeps the
	    /// picture visible for one more second, and the timer waits for the fade-out to end.
	    /// </summary>
	    private void UpdateMysteryJackpotPickemEndGameSubstate()
	    {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                float fTime = PhantomUtil.PhantomGetTimeMS() + 1000.0f;

                CleanupMysteryJackpotPickem();

                if (!bInstaSpinsEnabled)
                {
                    pSprite_M_JackpotPickemExitPic.QueueFade(fTime, 1.0f, 0.0f, fJackpotExitPicFadeDuration);
                }

                iBonusSubstate = 6;

                if (!bInstaSpinsEnabled)
                {
                    pSprite_BonusTimer.QueueDummyAction(fTime + fJackpotExitPicFadeDuration, 1f);
                }
            }
	    }
        /// <summary>
        /// Moves the award recorded at pick time into the bonus win amount, but only when the bonus
        /// queue's last entry is not null. The substate is then ended and payout is checked.
        /// </summary>
        private void UpdateMysteryJackpotPickemExitGameSubstate()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                BonusInformation pInformation = m_BonusQueue.Last();

                if (pInformation != null)
                {
                    m_i64BonusWinAmount = i64BonusAward;
                }

                iBonusSubstate = -1;

                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Creates exactly three pick objects from layout rects 50, 51 and 52, so iPrizes must hold
        /// at least three values. The unpicked list is rebuilt empty; nothing in this file adds to
        /// it.
        /// </summary>
        private void SetupMysteryJackpotPickemObjects(int[] iPrizes)
        {
            pList_PickemObjects = new PhantomArrayList<HydraPickemObject>();	        
            pList_UnpickedObjects = new PhantomArrayList<HydraPickemObject>();	        

            for (int i = 0; i < 3; i++)
            {
                PhantomRect pRect = pAssetMap_Titanic.pCoords.GetRect(50 + i);

                HydraPickemObject pObj = new HydraPickemObject(pRect, new HydraPickemObject.TransferPrizeInfo(OnMysteryJackpotPickemSelected), iPrizes[i], i);

                // Prize values 10000 and 1250 show fixed jackpot text textures. Any other value
                // shows its value times the bet per line as money; e.g. 40 with a bet per line of
                // 25 shows the string for 2500 pennies.
                switch (iPrizes[i])
                {
                    case 10000:
                        pObj.AddPrizeTexture(pAssetMap_Titanic.pTexture_MJPMaxJackpotText);

                        pObj.AddUnpickedTexture(pAssetMap_Titanic.pTexture_MJPMaxJackpotText);
                        break;

                    case 1250:
                        pObj.AddPrizeTexture(pAssetMap_Titanic.pTexture_MJPMiniJackpotText);

                        pObj.AddUnpickedTexture(pAssetMap_Titanic.pTexture_MJPMiniJackpotText);
                        break;

                    default:
                        long i64TransferAmount = iPrizes[i] * m_iBetPerLine;
                        string sMoneyString = HydraUtil.GetMoneyStringFromPennies(i64TransferAmount, true, m_iBetPerLine >= 100, true);

                        pObj.AddPrizeSpriteText(sMoneyString, pAssetMap_Titanic.pFont_MJPAward, 1.0f);
                        
                        pObj.AddUnpickedPrizeSpriteText(sMoneyString, pAssetMap_Titanic.pFont_MJPAward, 1.0f);
                        break;
                }

                // Buttons start disabled. UpdateMysteryJackpotPickemInitialSubstate enables them
                // after the intro.
                pObj.SetButtonEnabled(false);

                pList_PickemObjects.PushBack(pObj);
            }
        }

        /// <summary>
        /// Runs when an object is picked. It locks all buttons so no second pick can be made,
        /// records the picked index for the cover-up dimming, and hides that object's portrait.
        /// </summary>
        private void OnMysteryJackpotPickemSelected(int iPrizeId, int iPrizeValue, float fRevealDuration)
        {
            for (int i = pList_PickemObjects.Size() - 1; i > -1; i--)
            {
                HydraPickemObject pObject = pList_PickemObjects.At(i);
                pObject.SetButtonEnabled(false);
            }

            iLastPickedPrizeID = iPrizeId;
            PhantomSprite pPickedButtonSprite = pList_JackpotPickemButtonSprites.At(iPrizeId);
            pPickedButtonSprite.SetFadeLevel(0.0f);
            
            // The award is the picked prize value times the bet per line; e.g. 10000 with a bet
            // per line of 25 gives 250000 pennies.
            i64BonusAward = iPrizeValue * m_iBetPerLine;

            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                // Clearing the sound queue drops the looping music still queued to start after the
                // intro sound, so it cannot begin after the pick.
                pSprite_Sounds.ClearActionsQueue();
                pSprite_Sounds.QueueStopSound(fTime, pAssetMap_Sounds.pSample_TI_MJ_TransIn);
                pSprite_Sounds.QueueStopSound(fTime, pAssetMap_Sounds.pSample_TI_MJ_Loop);
                pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_Sounds.pSample_TI_MJ_Pick);

                pSprite_M_JackpotPickemPickOne.QueueFade(fTime, 1f, 0f, 0f);

                pSprite_M_JackpotPickemYouWon.QueueFade(fTime, 0f, 1f, 0f);
            }

            iBonusSubstate = 2;

            // The reveal substate waits 2000 ms after the pick. In insta-spins mode no timer
            // action is queued.
            fTime += 2000f;

            if (!bInstaSpinsEnabled)
            {
                pSprite_BonusTimer.QueueDummyAction(fTime, 1f);
            }
        }

        /// <summary>
        /// Fills the portrait list with three empty sprites, one for each pick index.
        /// </summary>
        private void SetupMysteryJackpotPickpotPlaceholders()
        {
            pList_JackpotPickemButtonSprites = new PhantomArrayList<PhantomSprite>();

            for (int i = 0; i < 3; i++)
            {
                pList_JackpotPickemButtonSprites.Add(new PhantomSprite());
            }
        }

        /// <summary>
        /// Fades in the overlay and the three character portraits, starts the intro music, then
        /// shows the "pick one" text and the banner. It returns the time the intro ends, which Init
        /// uses as the timer action time.
        /// </summary>
        private float SetupMysteryJackpotPickemGraphics()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            float fDuration = 700.0f;
            // The loop sample is queued at the intro sample's length, so it starts as the intro
            // sound ends.
            float fTransInPlusLoopPostionAssetLength = pAssetMap_Sounds.pSample_TI_MJ_TransIn.GetSampleLength();

            if (!bInstaSpinsEnabled)
            {
                ScaleMysteryFeatureOverlayTo(pVector_OverlayScaleToReels);

                // The overlay fade lasts 2100 ms, three times the portrait fade, so it covers the
                // whole staggered portrait intro.
                pSprite_M_BlackOverlay.QueueFade(fTime, 0f, fBackdropOverlayThreeQuarters, fDuration * 3f);

                pList_JackpotPickemButtonSprites.Clear();

                pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_Sounds.pSample_TI_MJ_TransIn);
                pSprite_Sounds.QueuePlaySound(fTime + fTransInPlusLoopPostionAssetLength, pAssetMap_Sounds.pSample_TI_MJ_Loop, true);
            }

            // One random draw picks the Jack or Rose art for both the portraits and the exit
            // picture, so they always match.
            bool bUseJackGraphics = ShouldMysteryJackpotUseJackAssets();

            SetMysteryJackpotExitPictureTile(bUseJackGraphics);
            
            // Portraits fade in one after another, each for 700 ms: starting at t, t+700 and
            // t+1400. After the loop fTime is t+2100, and the extra 500 ms below makes the intro
            // end at t+2600.
            for (int i = 0; i < 3; i++)
            {
                PhantomRect pRect = pAssetMap_Titanic.pCoords.GetRect(50 + i);
                PhantomSprite pButtonSprite = new PhantomSprite();
                pButtonSprite.CreateFromTileMap(GetMysteryJackpotCharacterPortraits(bUseJackGraphics));
                pButtonSprite.SetMidPosition(pRect.Center());
                // Tile i of the chosen tile map is the portrait for pick object i, placed at the
                // centre of that object's rect.
                pButtonSprite.SetCurrentTile(i);
                pButtonSprite.SetFadeLevel(0f);

                if (!bInstaSpinsEnabled)
                {
                    pButtonSprite.QueueFade(fTime, 0f, 1f, fDuration);
                }

                pList_JackpotPickemButtonSprites.Add(pButtonSprite);

                fTime += fDuration;
            }

            fTime += 500.0f;

            // The info text is turned off even in insta-spins mode. CleanupMysteryJackpotPickem
            // turns it back on.
            QueueSetBaseInfotextEnabled(fTime, false);

            if (!bInstaSpinsEnabled)
            {
                pSprite_M_JackpotPickemPickOne.QueueFade(fTime, 0.0f, 1.0f, 0f);
            }

            if (!bInstaSpinsEnabled)
            {
                QueueMysteryFeatureBannerAction(1, fTime, fTime, pSprite_M_MysteryFeatureBanner, 0f, 1f, pAssetMap_Titanic.pCoords.GetMidPoint(59), pAssetMap_Titanic.pCoords.GetMidPoint(59), 0f, 0f);
            }
            return fTime;
        }

        private void SetMysteryJackpotExitPictureTile(bool bUseJackGraphics)
        {
            // Tile 0 is used for the Jack art and tile 1 for the Rose art, matching
            // GetMysteryJackpotCharacterPortraits.
            pSprite_M_JackpotPickemExitPic.SetCurrentTile(bUseJackGraphics ? 0 : 1);
        }

        private PhantomTileMap GetMysteryJackpotCharacterPortraits(bool bShouldUseJackAssets)
        {
            return (bShouldUseJackAssets ? pAssetMap_Titanic.pTileMap_Jack : pAssetMap_Titanic.pTileMap_Rose);
        }

        private bool ShouldMysteryJackpotUseJackAssets()
        {
            // The integer Range excludes its upper bound and returns 0 or 1, so Jack is chosen
            // when it returns 1.
            return UnityEngine.Random.Range(0, 2) == 1 ? true : false;
        }

        private long GetJackpotBetMultiplier()
        {
            return m_iBetPerLine;
        }

        /// <summary>
        /// Empties all three pick-em lists, so later update calls skip them. Hides both texts, the
        /// overlay and the cover-ups, then queues the info text back on and the banner fade-out.
        /// </summary>
        private void CleanupMysteryJackpotPickem()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            pList_PickemObjects.Clear ();
            pList_UnpickedObjects.Clear();
            pList_JackpotPickemButtonSprites.Clear();

            if (!bInstaSpinsEnabled)
            {
                pSprite_M_JackpotPickemPickOne.QueueFade(fTime, 1f, 0f, 0f);
                pSprite_M_JackpotPickemYouWon.QueueFade(fTime, 1f, 0f, 0f);

                pSprite_M_BlackOverlay.QueueFade(fTime, fBackdropOverlayThreeQuarters, 0f, 0f);
            }

            for (int i = 0; i < pSprites_CoverUps.Length; i++)
            {
                // Cover-ups are reset even in insta-spins mode, undoing the dimming from the
                // reveal substate.
                pSprites_CoverUps[i].SetFadeLevel(0f);
            }
            

            QueueSetBaseInfotextEnabled (fTime, true);

            QueueMysteryFeatureBannerAction(1, fTime, fTime, pSprite_M_MysteryFeatureBanner, 1f, 0f, pAssetMap_Titanic.pCoords.GetMidPoint(59), pAssetMap_Titanic.pCoords.GetMidPoint(59), 0f, 0f);
        }

	    private void InitMysteryFeatureDrawingPickemBonus()
	    {
	        // The drawing bonus starts in substate 7, the intro movie state in the dispatcher
	        // below.
	        SwitchToDrawingSubstate(7);
	    }

	    /// <summary>
	    /// Creates nDrawingPickemCount tiles at layout rects 28 onward, each with prize value -1
	    /// because the prize is chosen when the tile is picked. A parallel list of flags, all true
	    /// at first, tracks which tiles are still unpicked by index.
	    /// </summary>
	    private void SetupMysteryDrawingPickemObjects(float fTime)
	    {
	        pList_PickemObjects = new PhantomArrayList<HydraPickemObject>();
			pList_DrawingPickemRemainsUnpicked = new PhantomArrayList<bool> ();

	        CoordLoader pCoords = pAssetMap_Titanic.pCoords;

	        for (int i = 0; i < nDrawingPickemCount; i++)
	        {   
				HydraPickemObject pObj = new HydraPickemObject(pCoords.GetRect(28 + i), new HydraPickemObject.TransferPrizeInfo(OnDrawingPickemPicked), -1, i);

	            pObj.AddOverlayTexture(pAssetMap_Titanic.pTexture_PickTile);
	            pObj.AddRevealAnimation(pAssetMap_Titanic.pAnim_PickTile);
	            pObj.ActivateButtonVisually(fTime);
				pObj.SetInstaSpinsEnabled(bInstaSpinsEnabled);

	            pList_PickemObjects.Add(pObj);
				pList_DrawingPickemRemainsUnpicked.Add(true);
	        }
	    }

        /// <summary>
        /// Handles a tile pick. It moves to the reveal substate, takes the next prize, updates the
        /// counts, reveal graphics and checkmarks, and marks the tile as picked.
        /// </summary>
        private void OnDrawingPickemPicked(int iPrizeID, int iPrizeValue, float fRevealDuration)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            SwitchToDrawingSubstate(2);

            // A cheat index is used only when it is set and cheating is enabled in the config.
            // Otherwise prizes come from the front of a preset ordered list, so the prize does not
            // depend on which tile is picked.
            int iPrize = iCheatDrawIndex != iInvalidCheatIndex && PhantomGame.CONFIG_IsCheatingEnabled ? iCheatDrawIndex : pList_OrderedDrawingPickemPrizes.PopFront();
            
			HandleSpecificPrizeLogic(iPrize, iPrizeID);
			HandleSpecificPrizeGraphics(iPrize, iPrizeID, fTime);
			HandleCheckmarkGraphics();

			pList_DrawingPickemRemainsUnpicked.ReplaceAt(iPrizeID, false);

			this.PlayRandomScratchSound(fTime);
        }

		private void PlayRandomScratchSound(float fTime)
		{
			if (!bInstaSpinsEnabled)
			{
				// The integer Range excludes its upper bound, so any entry of the scratch sound
				// array can be chosen.
				int iRandomPick = UnityEngine.Random.Range (0, pAssetMap_Sounds.pSamples_TI_Draw_ScratchSounds.Length);
				pSprite_Sounds.QueuePlaySound (fTime, pAssetMap_Sounds.pSamples_TI_Draw_ScratchSounds [iRandomPick]);
			}
		}

		/// <summary>
		/// Counts a pick toward one picture and ticks that picture's first unticked checkmark.
		/// Prize -1 is a wild and counts toward every picture. For example, prize 1 increments
		/// nPicksPerPicture[1] and sets the first false flag in row 1; -1 does this for every row.
		/// If a row is already full, no flag changes, but the count still rises.
		/// </summary>
		private void HandleSpecificPrizeLogic(int iPrize, int iPrizeID)
		{
			int nPrizeTypeStartIndex = iPrize;
			int nPrizeTypeEndIndex = iPrize + 1;

			if (iPrize == -1)
			{
				nPrizeTypeStartIndex = 0;
				nPrizeTypeEndIndex = bHaveCheckmarksAppeared.Length;
			}

			for (int i = nPrizeTypeStartIndex; i < nPrizeTypeEndIndex; i++)
			{
				nPicksPerPicture[i]++;

				for (int j = 0; j < bHaveCheckmarksAppeared[i].Length; j++)
				{
					if (!bHaveCheckmarksAppeared[i][j])
					{
						bHaveCheckmarksAppeared[i][j] = true;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Sets the revealed tile's underlay to the portrait for its prize, with the wild drawing
		/// for -1, and records how the pick relates to the final prize.
		/// </summary>
		private void HandleSpecificPrizeGraphics(int iPrize, int iPrizeID, float fTime)
		{
			// Prize Reveal graphics (Character Pictures)
			PhantomTexture pPrizePortrait = null;

			switch(iPrize)
			{
			case (int)EDrawingPickemPrizes.DRAWING_PICKEM_PREMIER_VALUE:
				pPrizePortrait = pAssetMap_Titanic.pTexture_PrizeDrawingHands;
				break;
			case (int)EDrawingPickemPrizes.DRAWING_PICKEM_MEDIUM_VALUE:
				pPrizePortrait = pAssetMap_Titanic.pTexture_PrizeDrawingLadies;
				break;
			case (int)EDrawingPickemPrizes.DRAWING_PICKEM_COMMON_VALUE:
				pPrizePortrait = pAssetMap_Titanic.pTexture_PrizeDrawingRose;
				break;
			case -1:
				pPrizePortrait = pAssetMap_Titanic.pTexture_WildDrawing;

				// Only the wild underlay is set to full scale. The others keep the small scale set
				// in SetupMysteryDrawingPickemGraphics.
				pSprites_DrawingPickemUnderlays[iPrizeID].SetScale(1f);
				break;
			}

			if(!bInstaSpinsEnabled && pPrizePortrait != null)
			{
				// This also creates the UnderLay
				pSprites_DrawingPickemUnderlays[iPrizeID].CreateFromPhantomTexture(pPrizePortrait);
				pSprites_DrawingPickemUnderlays[iPrizeID].QueueFade(fTime, 0.0f, 1.0f, fDrawingPickemRevealDuration);
			}

            // A non-wild pick whose picture has fewer than three picks so far is listed as not
            // contributing. For example, the first and second picks of a picture are listed, and
            // the third, which brings the count to 3, is not. Wild picks are never listed here.
            if (iPrize != -1 && nPicksPerPicture[iPrize] < 3)
            {
				pList_ButtonIndicesNotContributingToFinalPrize.Add(iPrizeID);
            }

			// Every pick, including wilds, is stored as a prize and tile-index pair for later
			// evaluation.
			int[] iPrizeAndIndex = new int[2];
			iPrizeAndIndex[0] = iPrize;
			iPrizeAndIndex[1] = iPrizeID;
            pList_ButtonPrizesAndIndicesPossiblyContributingToFinalPrize.Add(iPrizeAndIndex);
		}

		/// <summary>
		/// Makes every checkmark sprite visible or hidden to match its flag, so it redraws all rows
		/// after each pick.
		/// </summary>
		private void HandleCheckmarkGraphics()
		{
			// Check Mark graphics
			for (int i = 0; i < bHaveCheckmarksAppeared.Length; i++)
			{
				for (int j = 0; j < bHaveCheckmarksAppeared[i].Length; j++)
				{
					pSprites_Checkmarks[i][j].SetFadeLevel(bHaveCheckmarksAppeared[i][j] == true ? 1f : 0f);
				}
			}
		}

        /// <summary>
        /// Shows the drawing background, pictures and first frame tiles, hides every tile underlay,
        /// and writes each picture's prize. The prize text is that picture's value times the bet
        /// per line; e.g. 50 at a bet per line of 20 shows the string for 1000 pennies.
        /// </summary>
        private void SetupMysteryDrawingPickemGraphics(float fStartTime)
        {
            float fTime = fStartTime;

            ResetUnderlayScalesToSmallSize();

            if (!bInstaSpinsEnabled)
            {
                //INITIAL DISPLAY - Background appears, Starting scratch tiles appear
                pSprite_DrawingBackground.QueueFade(fTime, 0f, 1f, 0f);

                pSprite_ScratchTillYouMatch.QueueFade(fTime, 0f, 1f, 0f);

                for (int i = 0; i < pSprites_DrawingPictures.Length; i++)
                {
                    pSprites_DrawingPictures[i].SetFadeLevel(1f);
                    pSprites_DrawingFrames[i].SetFadeLevel(1f);
                    pSprites_DrawingFrames[i].SetCurrentTile(0);
                }
            }

            for (int i = 0; i < pSprites_DrawingPickemUnderlays.Length; i++)
            {
              pSprites_DrawingPickemUnderlays[i].SetFadeLevel(0f);
            }

            for (int i = 0; i < pSprites_DrawingPrizeText.Length; i++)
            {
                string sText = HydraUtil.GetMoneyStringFromPennies(pList_DrawingPrizeValues.At(i) * m_iBetPerLine, true, m_iBetPerLine >= 100, true);
                pSprites_DrawingPrizeText[i].SetText(sText);
                pSprites_DrawingPrizeText[i].SetFadeLevel(1f);
            }
        }

        /// <summary>
        /// Updates all pick tiles every frame, then runs the current drawing substate, starting
        /// from 7 (intro).
        /// </summary>
        private void UpdateMysteryFeatureDrawingPickemBonus()
        {
            for (int i = 0; i < pList_PickemObjects.Size(); i++)
            {
                HydraPickemObject pObject = pList_PickemObjects.At(i);
                pObject.Update();
            }

            switch (iBonusSubstate)
            {
                case 7: UpdateDrawingIntroMovieState(); break;
                case 0: UpdateDrawingSetupState(); break;
                case 1: UpdateDrawingWaitForPickState(); break;
                case 2: UpdateDrawingRevealPickState(); break;
                case 3: UpdateDrawingEvaluatePickState(); break;
                case 4: UpdateDrawingHighlightWinState(); break;
                case 5: UpdateDrawingTallyState(); break;
                case 6: UpdateDrawingExitState(); break;
            }
        }

	    /// <summary>
	    /// Sets the free-spin win offset before the wheel intro starts.
	    /// </summary>
	    private void InitWheelBonus()
	    {
            SetFreeSpinWinOffset();

	        SwitchToWheelBonusSubstate(7);
	    }

        /// <summary>
        /// The usual order is 7 intro, 1 wait, 8 spin, 9 end of spin, and then either 8 again, 5
        /// tally or 6 end.
        /// </summary>
        private void UpdateWheelBonus()
        {
            switch (iBonusSubstate)
            {
                case 7:
                    UpdateWheelIntroSubstate();
                    break;

                case 1:
                    UpdateWheelWaitSubstate();
                    break;

                case 8:
                    UpdateWheelSpinSubstate();
                    break;

                case 9:
                    UpdateWheelEndSpinSubstate();
                    break;

                case 5:
                    UpdateWheelTallySubstate();
                    break;

                case 6:
                    UpdateWheelEndSubstate();
                    break;
            }
        }

	    /// <summary>
	    /// Exits the current substate and enters the new one before iBonusSubstate changes. Because
	    /// of this, each Enter method receives the old substate, and the spin code uses it to tell
	    /// the first spin from a respin. Switching to -1 runs the payout check.
	    /// </summary>
	    private void SwitchToWheelBonusSubstate(int iSubstateToBecome)
	    {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            ExitCurrentWheelSubstate(iSubstateToBecome, iBonusSubstate, fTime);
            EnterCurrentWheelSubstate(iSubstateToBecome, iBonusSubstate, fTime);

            iBonusSubstate = iSubstateToBecome;

            if (iBonusSubstate == -1)
            {
                CheckPayoutStatus();
            }
	    }

	    private void EnterCurrentWheelSubstate(int iSubstateToBecome, int iCurrentBonusSubstate, float fTime)
	    {
            switch (iSubstateToBecome)
	        {
	            case 7:
	                EnterWheelIntroSubstate(iCurrentBonusSubstate, fTime);
	                break;

	            case 1:
	                EnterWheelWaitSubstate(iCurrentBonusSubstate, fTime);
	                break;

	            case 8:
	                EnterWheelSpinSubstate(iCurrentBonusSubstate, fTime);
	                break;

	            case 9:
	                EnterWheelEndSpinSubstate(iCurrentBonusSubstate, fTime);
	                break;

                case 5:
                    EnterWheelTallySubstate(iCurrentBonusSubstate, fTime);
                    break;

	            case 6:
	                EnterWheelEndSubstate(iCurrentBonusSubstate, fTime);
	                break;
	        }
	    }

	    private void ExitCurrentWheelSubstate(int iSubstateToBecome, int iCurrentBonusSubstate, float fTime)
	    {
            switch (iCurrentBonusSubstate)
	        {
                case 7:
                    ExitWheelIntroSubstate(iCurrentBonusSubstate, fTime);
                    break;

	            case 1:
	                ExitWheelWaitSubstate(iCurrentBonusSubstate, fTime);
	                break;

	            case 8:
	                ExitWheelSpinSubstate(iCurrentBonusSubstate, fTime);
	                break;

	            case 9:
	                ExitWheelEndSpinSubstate(iCurrentBonusSubstate, fTime);
	                break;

                case 5:
                    ExitWheelTallySubstate(iCurrentBonusSubstate, fTime);
                    break;

	            case 6:
	                ExitWheelEndSubstate(iCurrentBonusSubstate, fTime);
	                break;
	        }
	    }

        /// <summary>
        /// Resets the wheel award, plays the transition sounds and particles, and shows the wheel
        /// once the particles end. The intro holds for 2000 ms after that.
        /// </summary>
        private void EnterWheelIntroSubstate(int iPreviousSubstate, float fTime)
        {
            i64WheelBonusAward = 0;

            if (!bInstaSpinsEnabled)
            {
                pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_Sounds.pSample_TI_TransToWheel);

                // Keeps the original start time before fTime is moved forward by the particles.
                // The wait loop then starts when the transition sample ends, measured from the
                // original start.
                float fTransInPlusLoopPostionAssetLength = fTime;

                pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_Sounds.pSample_TI_GenericTransFX);

                fTime += ActivateTransitionParticles(fTime, pRect_TransitionParticleReelPlateClip);

                TurnOnWheelGraphics(fTime);

                fTransInPlusLoopPostionAssetLength += pAssetMap_Sounds.pSample_TI_TransToWheel.GetSampleLength();

                pSprite_Sounds.QueuePlaySound(fTransInPlusLoopPostionAssetLength, pAssetMap_Sounds.pSample_TI_Wheel_WaitLoop, true);

                fTime += 2000f;

                pSprite_BonusTimer.QueueDummyAction(fTime, 1f);
            }
        }

        private void TurnOnWheelGraphics(float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                pSprite_WheelBonusBackground.QueueFade(fTime, 0f, 1f, 0f);
                pSprite_WheelBonusStick.QueueFade(fTime, 0f, 1f, 0f);
                pSprite_WheelBonusStick.QueueRotation(fTime, 0f, 0f, 0f);
            }
        }

        private void UpdateWheelIntroSubstate()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToWheelBonusSubstate(1);
            }
        }

        private void ExitWheelIntroSubstate(int iSubstateToBecome, float fTime)
        {
        }

	    private void EnterWheelWaitSubstate(int iPreviousSubstate, float fTime)
	    {
            if (!bInstaSpinsEnabled)
            {
                pSprite_WheelTouchToSpin.QueueFade(fTime, 0f, 1f, 0f);
                pSprite_WheelTouchToSpin.QueueStartAnimation(fTime);
            }
	    }

	    /// <summary>
	    /// Any mouse button release starts the spin. In insta-spins mode the spin starts at once.
	    /// </summary>
	    private void UpdateWheelWaitSubstate()
	    {
            if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
            {
                SwitchToWheelBonusSubstate(8);
            }
	    }

        private void OnWheelButtonPressed(ButtonEvent e)
        {

        }

	    private void ExitWheelWaitSubstate(int iSubstateToBecome, float fTime)
	    {
            if (!bInstaSpinsEnabled)
            {
                pSprite_WheelTouchToSpin.QueueFade(fTime, 1f, 0f, 0f);
            }
	    }

        /// <summary>
        /// Works out the target angle, queues the spin, and sets the timer to fire when the spin
        /// ends. The starting rotation is stored so DoWheelSpinSoundWork can measure how far the
        /// wheel has turned.
        /// </summary>
        private void EnterWheelSpinSubstate(int iPreviousSubstate, float fTime)
        {
            float fTotalSpinTime = SetupWheelSpinningParameters(iPreviousSubstate);

            fTime += StartWheelSpinning(iPreviousSubstate, fTotalSpinTime, fTime);

            if (!bInstaSpinsEnabled)
            {
                pSprite_BonusTimer.QueueDummyAction(fTime, 1f);
            }

            fWheelDegrees = pSprite_WheelBonusStick.GetRotation();
        }

        /// <summary>
        /// Returns the total rotation for the next spin, which is extra full turns plus the angle
        /// of the prize at the front of the list.
        /// </summary>
        private float SetupWheelSpinningParameters(int iPreviousSubstate)
        {
            float fFinalWheelDegrees = GetWheelDegreesFromPrizeIndex(pList_WheelBonusPrizes.First());

            float fTotalWheelDegrees = 0f;

            if (iPreviousSubstate == 1)
            {
                // An integer Range excludes its upper bound, so Range(2, 3) always returns 2. The
                // first spin, coming from the wait substate, therefore adds 720 degrees; e.g. a
                // prize angle of 45 gives 765.
                fTotalWheelDegrees += (360f * UnityEngine.Random.Range(2, 3));
            }
            else
            {
                // A respin, entered from substate 9, adds one full turn. ExitWheelSpinSubstate has
                // already snapped the wheel to the previous prize angle.
                fTotalWheelDegrees = 360f;
            }
                   
            return (fTotalWheelDegrees + fFinalWheelDegrees);
        }

	    /// <summary>
	    /// The first spin lasts 5000 ms and a respin 2000 ms. The spin time is returned even in
	    /// insta-spins mode, but then no rotation is queued.
	    /// </summary>
	    private float StartWheelSpinning(int iPreviousSubstate, float fTotalDegrees, float fTime)
	    {
	        float fSpinTime = 0f;

	        if (iPreviousSubstate == 1)
	        {
	            fSpinTime = 5000f;
	        }
	        else
	        {
                fSpinTime = 2000f;
	        }

            if (!bInstaSpinsEnabled)
            {
                pSprite_WheelBonusStick.QueueRotation(fTime, fSpinTime, pSprite_WheelBonusStick.GetRotation(), fTotalDegrees);

                fTime += fSpinTime;
            }

            return fSpinTime;
	    }

        private float GetWheelDegreesFromPrizeIndex(int iPrize)
        {
            return fWheelSpinDegrees[iPrize];
        }

        private void UpdateWheelSpinSubstate()
        {
            DoWheelSpinSoundWork();

            if (IsWheelDoneSpinning())
            {
                SwitchToWheelBonusSubstate(9);
            }
        }

		/// <summary>
		/// Plays one tick each time the wheel has turned fDegreesTillSound past the last tick. For
		/// example, with a threshold of 30 and a last tick at 100, a rotation of 131 ticks and
		/// moves the mark to 131. The tick plays at once rather than through the sound queue.
		/// </summary>
		private void DoWheelSpinSoundWork()
		{
			float fDegrees = pSprite_WheelBonusStick.GetRotation();

			if (fDegrees - fWheelDegrees >= fDegreesTillSound)
			{
				fWheelDegrees = fDegrees;

				if (!bInstaSpinsEnabled)
				{
					pAssetMap_Sounds.pSample_TI_Wheel_Tick.Play();
				}
			}
		}

        private bool IsWheelDoneSpinning()
        {
            return pSprite_BonusTimer.ActionsComplete();
        }

        /// <summary>
        /// Snaps the wheel to the exact prize angle, so the end-of-spin display and any respin
        /// start from that angle.
        /// </summary>
        private void ExitWheelSpinSubstate(int iSubstateToBecome, float fTime)
        {
            float fAngle = GetWheelDegreesFromPrizeIndex(pList_WheelBonusPrizes.First());
            
            pSprite_WheelBonusStick.SetRotation(fAngle);
        }

        /// <summary>
        /// Removes the prize that was just spun. When DidWheelPrizeResultInASpin returns true, adds
        /// that prize's multiplier times the bet per line to the award and uses the credit-win
        /// sound; e.g. prize 5 at a bet per line of 20 adds 5000. The "spin again" graphic shows
        /// only if prizes remain.
        /// </summary>
        private void EnterWheelEndSpinSubstate(int iPreviousSubstate, float fTime)
        {
            int iPopPrize = pList_WheelBonusPrizes.PopFront();

            PhantomSample pSampleToPlay = pAssetMap_Sounds.pSample_TI_Wheel_Hit;

            if (DidWheelPrizeResultInASpin(iPopPrize))
            {
                long i64Credit = GetCreditMultiplierFromWheelPrize(iPopPrize) * m_iBetPerLine;
                 
                i64WheelBonusAward += i64Credit;

                pSampleToPlay = pAssetMap_Sounds.pSample_TI_Wheel_CreditWin;
                                    
                if (pList_WheelBonusPrizes.Size() > 0)
                {
                    RevealAndHideExtraSpinGraphic(fTime);
                }
            }

            if (!bInstaSpinsEnabled)
            {
                pSprite_Sounds.QueuePlaySound(fTime, pSampleToPlay);

                // Holds the result for 3000 ms before UpdateWheelEndSpinSubstate picks the next
                // substate.
                pSprite_BonusTimer.QueueDummyAction(fTime + 3000f, 1f);
            }
        }

        /// <summary>
        /// Fades the "spin again" graphic in over 100 ms, holds it, and starts fading it out 1000
        /// ms after it began.
        /// </summary>
        private void RevealAndHideExtraSpinGraphic(float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                pSprite_WheelSpinAgain.QueueFade(fTime, 0.0f, 1.0f, 100f);

                fTime += 1000f;

                pSprite_WheelSpinAgain.QueueFade(fTime, 1.0f, 0.0f, 100f);
            }
        }

        /// <summary>
        /// Matching prize indices share a multiplier (1 and 9, 3 and 7, 4 and 6), with 5 alone at
        /// 250. Any other index returns 1.
        /// </summary>
        private long GetCreditMultiplierFromWheelPrize(int iWheelPrize)
        {
            long i64Credit = 1;

            switch (iWheelPrize)
            {
                case 1:
                    i64Credit = 100; break;
                case 9:
                    i64Credit = 100; break;
                case 3:
                    i64Credit = 150; break;
                case 7:
                    i64Credit = 150; break;
                case 4:
                    i64Credit = 80; break;
                case 6:
                    i64Credit = 80; break;
                case 5:
                    i64Credit = 250; break;
            }

            return i64Credit;
        }

        private void UpdateWheelEndSpinSubstate()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                int iWheelSubstate = GetWheelSubstateAfterSpinEnd();

                SwitchToWheelBonusSubstate(iWheelSubstate);
            }
        }

        /// <summary>
        /// Respins (8) while prizes remain in the list. Otherwise it goes to the tally (5) if
        /// anything was won, or to the end (6) if the award is zero.
        /// </summary>
        private int GetWheelSubstateAfterSpinEnd()
        {
            int iSubstateIfNotSpinning = i64WheelBonusAward > 0 ? 5 : 6;

            return pList_WheelBonusPrizes.Size() == 0 ? iSubstateIfNotSpinning : 8;
        }
	}
}
