/*
 * Runs the game's wild-feature substates, draws its extra render layers, sets up the cheat window,
 * and builds the extra gig reel sets. Each feature substate works in three steps: Enter queues
 * animations, sounds and a dummy timer action, Update polls that sprite timer's ActionsComplete
 * and then either switches substate or calls CheckPayoutStatus, and Exit finishes up. Shared state
 * ties the parts together: pListReelSets (index 0 is used in the base game, index 1 in free
 * spins), wildBunnyPositions with nTotalNumberOfWildsAdded, and the cheat flags that the position
 * getters read. The five wild cheat toggles switch one another off, so only one is on at a time.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ElviviaDontStopTheParty
{
    public partial class ElviviaDontStopThePartySlotGame: HydraReelSlotGame
    {
        #region MrWorldWild
        
        /// <summary>
        /// Converts rows 1 to 4 of every reel that has an entry in
        /// pDict_MrWorldWildReelCoverSpritesIn, working on reel set 0. The conversion uses
        /// GetSymbolToChangeTo.
        /// </summary>
        private void EnterMrWorldWildChangeSymbolsToWildState(float startTime)
        {
            pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
            
            // Reels are visited from 4 down to 0. Each reel is handled on its own, so the order
            // changes nothing about which symbols end up changed.
            for (int wildIt = 4; wildIt >= 0; wildIt--)
            {
                if (pDict_MrWorldWildReelCoverSpritesIn.ContainsKey(wildIt))
                {
                    // Row 0 is left alone and only rows 1 to 4 are rewritten. The same row range
                    // is used for the exploding wild layer index below.
                    for (int symbolIt = 1; symbolIt < 5; symbolIt++)
                    {
                        HydraReelSet gameSet = pListReelSets.At(0);
                        HydraSymbol symbolImage = gameSet.GetHydraSymbolImage(wildIt, symbolIt);
                        // Any symbol not listed in GetSymbolToChangeTo is replaced with symbol 0,
                        // so every visible row of a covered reel is rewritten.
                        int newSymbol = GetSymbolToChangeTo(symbolImage.GetIndex());
                        gameSet.SetSymbolType(wildIt, symbolIt, newSymbol);
                    }
                }
            }
            
            // A one-second dummy action is queued after a one-second delay only when insta spins
            // are off. UpdateMrWorldWildChangeSymbolToWildState waits on this action before
            // leaving the substate.
            if (!bInstaSpinsEnabled)
            {
                pSprite_BonusTimer.QueueDummyAction(startTime + 1000.0f, 1.0f);
            }
        }
        
        private void UpdateMrWorldWildChangeSymbolToWildState()
        {
            // Polled every update. The substate ends only after the bonus timer's queued actions
            // have finished.
            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToSubstate(-1);
            }
        }

        private void ExitMrWorldWildChangeSymbolToWildState(float startTime)
        {
            // Once the reels have been converted, the win is evaluated again.
            CheckPayoutStatus();
        }
        
        /// <summary>
        /// Maps three symbol indices to their converted forms: 11 becomes 14, 12 becomes 15, and 13
        /// becomes PAYCODE_FULL_TWO_BAR. Every other index becomes 0.
        /// </summary>
        private int GetSymbolToChangeTo(int currentSymbol)
        {
            switch(currentSymbol)
            {
                case 11: return 14;
                case 13: return PAYCODE_FULL_TWO_BAR;
                case 12: return 15;
                default: return 0;
            }
        }
        #endregion
        
        #region WildBunny
        // Exploding Wild Bunny
        private void EnterWildBunnyFreeCreateAnimation(float startTime)
        {
            if (!bInstaSpinsEnabled)
            {
                // First every miss layer is enabled, the animation is rewound to frame 0 and made
                // fully visible, so the animation starts from a known state.
                for (int i = 0; i < MAX_NUM_FG_WILD_BUNNIES; ++i)
                {
                    pSprite_FG_ExplodingWildsMiss.GetAEComp().SetLayerDisabled(i, false);
                }

                pSprite_FG_ExplodingWildsMiss.GetAEComp().SetCurrentFrame(0);
                pSprite_FG_ExplodingWildsMiss.SetFadeLevel(1.0f);

                // Both explode animations start 250 ms after the substate is entered. This later
                // startTime is also used for the timer.
                startTime += 250.0f;
                pSprite_FG_ExplodingWildsMiss.QueueStartAnimation(startTime);

                pSprite_FG_ExplodingWildsMiss.SetFadeLevel(1.0f);

                // Each hit layer is hidden and each miss layer shown. The loop below then flips
                // the pair for each position that actually got a wild.
                for (int i = 0; i < MAX_NUM_FG_WILD_BUNNIES; ++i)
                {
                    pSprite_FG_ExplodingWildsHit.GetAEComp().SetLayerDisabled(i, true);
                    pSprite_FG_ExplodingWildsMiss.GetAEComp().SetLayerDisabled(i, false);
                }

                // Only the first nTotalNumberOfWildsAdded entries of wildBunnyPositions are used,
                // so that count must not exceed the list length.
                for (int i = 0; i < nTotalNumberOfWildsAdded; ++i)
                {
                    int wildSpriteIndex = 0;
                    wildSpriteIndex = wildBunnyPositions[i].reel;
                    // The layer index is reel plus (row - 1) * 5, so the layers are laid out row
                    // by row across five reels. For example, reel 2 and row 3 give 2 + 2 * 5 = 12.
                    // Rows 1 to 4 on reels 0 to 4 give indices 0 to 19.
                    wildSpriteIndex += (wildBunnyPositions[i].row - 1) * 5;

                    pSprite_FG_ExplodingWildsHit.GetAEComp().SetLayerDisabled(wildSpriteIndex, false);
                    pSprite_FG_ExplodingWildsMiss.GetAEComp().SetLayerDisabled(wildSpriteIndex, true);
                }

                pSprite_FG_ExplodingWildsHit.SetFadeLevel(1.0f);
                pSprite_FG_ExplodingWildsHit.QueueStartAnimation(startTime);
                // The timer runs for the full hit animation length.
                // UpdateWildBunnyFreeCreateAnimation waits on it.
                pSprite_ExplodingWildTimer.QueueDummyAction(startTime, pAssetMap_PB.pAEComp_FeatureAnimations_ExplodingWildsHit_AECompData.GetAnimationDuration());
            }
        }

        private void UpdateWildBunnyFreeCreateAnimation()
        {
            // When the hit animation's timer runs out, the game moves to the next substate. The
            // startTime read here is used for the fade that follows.
            if (pSprite_ExplodingWildTimer.ActionsComplete())
            {
                float startTime = PhantomUtil.PhantomGetTimeMS();
                // The substate id is used as written.
                SwitchToSubstate(1336);
                
                if (!bInstaSpinsEnabled)
                {
                    // The hit layer fades out over 500 ms. A new timer the length of the hit
                    // animation is queued, and UpdateWildBunnyFreeChangeSymbolToWild waits on that
                    // timer.
                    pSprite_FG_ExplodingWildsHit.QueueFade(startTime, 1.0f, 0.0f, 500.0f);
                    pSprite_ExplodingWildTimer.QueueDummyAction(startTime, pAssetMap_PB.pAEComp_FeatureAnimations_ExplodingWildsHit_AECompData.GetAnimationDuration());
                }
                
                // The selector cycles through 1 to 4. For example, 4 goes up to 5 and wraps back
                // to 1, so the value 0 is never reached again once it has been incremented.
                if (++fgBackgroundColorSelector >= 5)
                {
                    fgBackgroundColorSelector = 1;
                }
                // The free-spin reel frame is shown again in the next background colour each time
                // the animation ends.
                ShowFeatureReelFrameComponents(false, fgBackgroundColorSelector, false);
            }
            
        }

        private void ExitWildBunnyFreeCreateAnimation(float startTime)
        {
        }

        private void EnterWildBunnyFreeChangeSymbolToWild(float startTime)
        {
            // Free-spin wilds are written into reel set 1, not the base set.
            HydraReelSet gameSet = pListReelSets.At(1);
            // These first two glass sounds are queued even when insta spins are on.
            dummySoundSprite.QueueFadeInSound(startTime, 10.0f, pAssetMap_PB.pSample_Glass_breaks_land_tic, false, 100);
            dummySoundSprite.QueueFadeInSound(startTime + 500, 10.0f, pAssetMap_PB.pSample_Glass_breaks_land_tic, false, 100);

            // Each wild position is converted through GetSymbolToChangeTo, using the same mapping
            // as the Mr World Wild feature.
            for (int wildIt = 0; wildIt < nTotalNumberOfWildsAdded; wildIt++)
            {

                HydraSymbol symbolImage = gameSet.GetHydraSymbolImage(wildBunnyPositions[wildIt].reel, wildBunnyPositions[wildIt].row);
                int newSymbol = GetSymbolToChangeTo(symbolImage.GetIndex());
                gameSet.SetSymbolType(wildBunnyPositions[wildIt].reel, wildBunnyPositions[wildIt].row, newSymbol);
                
                // Without insta spins, each wild adds two more sounds 500 ms apart and moves
                // startTime on by 650 ms. For three wilds the pairs start at t, t+650 and t+1300.
                if (!bInstaSpinsEnabled)
                {
                    dummySoundSprite.QueueFadeInSound(startTime, 10.0f, pAssetMap_PB.pSample_Glass_breaks_land_tic, false, 100);
                    startTime += 500;
                    dummySoundSprite.QueueFadeInSound(startTime, 10.0f, pAssetMap_PB.pSample_Glass_breaks_land_tic, false, 100);
                    startTime += 150;
                }
            }
        }

        private void UpdateWildBunnyFreeChangeSymbolToWild()
        {
            // This waits on the timer queued in UpdateWildBunnyFreeCreateAnimation, not on the
            // sounds queued in Enter.
            if (pSprite_ExplodingWildTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        private void ExitWildBunnyFreeChangeSymbolToWild(float startTime)
        {
        }

        #endregion

        #region Render
        public override void RenderPreSymbolLayer()
        {

            // The dancing movie is drawn before the base pre-symbol layer, and the info text and
            // gig reel fill are drawn after it.
            pSprite_GIGDancingMovie.Draw();

            base.RenderPreSymbolLayer();

            pInfotext_BaseTextures.Draw();

            pSprite_GigReelFrameFill.Draw();
        }

        public override void RenderSymbolsLayer()
        {
            // The symbol attach backgrounds and free-spin win box overlays are drawn before
            // base.RenderSymbolsLayer, so the symbols are drawn after them.
            foreach (PhantomSprite sprite in pSprites_SymbolAttachBackground)
            {
                sprite.Draw();
            }
            foreach (PhantomSprite sprite in pSprites_FGWinBoxesOverlays)
            {
                sprite.Draw();
            }

            base.RenderSymbolsLayer();
        }

		public override void RenderGameOverlay() 
		{
			// The base overlay is drawn first. Each feature sprite below is drawn in the order
			// listed, and the bonus transition out is drawn last of all.
			base.RenderGameOverlay();

            pSprite_SuperGigPayline.Draw();

            foreach (PhantomSprite sprite in pSprites_SuperGigExplodeParticles)
            {
                sprite.Draw();
            }

            foreach (PhantomSprite sprite in pSprites_SuperGigReelLockedParticles)
            {
                sprite.Draw();
            }

            foreach (PhantomSprite sprite in pSprites_SuperGigReelLocked)
            {
                sprite.Draw();
            }

            pSprite_SuperGigMaxMultiplierReached.Draw();

            pSprite_FGReelCover.Draw();

            tallyScreenEnter.Draw();
            tallyParticle.Draw();
            tallyFontSprite.Draw();

            pSprite_FG_ExplodingWildsMiss.Draw();
            pSprite_FG_ExplodingWildsHit.Draw();

            pSprite_Retrigger.Draw();
            pSprite_RetriggerParticle.Draw();

            pSprite_PinkBunnyDrop.Draw();
            pSprite_PinkBunnyEnter.Draw();

            foreach (PhantomSprite sprite in pSprites_WildBunnyEndless)
            {
                sprite.Draw();
            }

            foreach (PhantomSprite sprite in pSprites_WildBunnyLand)
            {
                sprite.Draw();
            }

            foreach (PhantomSprite sprite in pSprites_WalkingWildSprites) 
			{
				sprite.Draw();
			}

			// Mr World Wild reel covers are drawn only for reels that have a key in the
			// dictionary. The same keys decide which reels
			// EnterMrWorldWildChangeSymbolsToWildState converts.
			foreach (int reel in pDict_MrWorldWildReelCoverSpritesIn.Keys)
			{
				pDict_MrWorldWildReelCoverSpritesIn[reel].Draw();
			}

			foreach (int reel in pDict_MrWorldWildReelCoverSpritesOut.Keys)
			{
				pDict_MrWorldWildReelCoverSpritesOut[reel].Draw();
			}

			pSprite_WorldWild_Walk.Draw();

            foreach (PhantomSprite sprite in pSprites_IceBlast)
            {
                sprite.Draw();
            }

            pSprite_BonusTransOut.Draw();
        }

        public override void RenderBonusRound()
        {
            // The bonus round uses the normal game layer rendering.
            RenderGameLayers();
        }

        public override void RenderSymbolOverlayLayer()
        {
            // The base symbol overlay comes first. Gig sprites and the payline font are drawn
            // last, after the anticipation sprite.
            base.RenderSymbolOverlayLayer();

            pSprite_GigBackgroundReelsetOverlay.Draw();
            pSprite_BonusLandingAnimation.Draw();
            pSprite_BonusFGLandingAnimation.Draw();

            foreach (PhantomSprite sprite in pSprites_GigLandingAnimation)
            {
                sprite.Draw();
            }

            foreach (int reel in pDict_GigLandingSprites.Keys)
            {
                pDict_GigLandingSprites[reel].Draw();
            }

            foreach (int reel in pDict_SymbolAnimationOverlays.Keys)
            {
                foreach (PhantomSprite sprite in pDict_SymbolAnimationOverlays[reel])
                {
                    sprite.Draw();
                }
            }

            pSprite_Anticipation.Draw();

            DoDrawGigSprites();
            
            pSprite_PaylineFont.Draw();
        }
        #endregion

        #region CheatInit
        protected override void InitCheatWindow() 
		{
			// A new cheat window is built over every reel set in pListReelSets. Each reel set then
			// gets the base text font for showing reel stops.
			pCheatWindow = new HydraCheatWindow(assetMap_HydraBase, pListReelSets);
			pCheatWindow.ActivatePauseFreeSpinsCheat(HandleFreeSpinsPausedToggle);
			for (int reelSetIterator = 0; reelSetIterator < pListReelSets.Size(); reelSetIterator++) 
			{
				pListReelSets [reelSetIterator].SetReelStopFont(assetMap_HydraBase.pFont_BaseText);
			}
			pCheatWindow.AddCustomCheat("Increment Lines", TriggerIncrementLines);
			pCheatWindow.AddCustomCheat("Decrement Lines", TriggerDecrementLines);
			pCheatWindow.AddCustomCheat("Clear Overlays", ClearAnimationOverlays);
            pCheatWindow.AddCustomCheat("Max Scatter Pay", MaxScatterSymbols);
            pCheatWindow.AddCustomCheat("Bunny Wild Covers Bonus", WildBunnyCoversBonus);
            // Each toggle cheat's button index is saved right after it is added, so its handler
            // can recolour its own button text to show whether it is on.
            iWildBunnyBonusCoversBonusSymbolsCheatId = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(iWildBunnyBonusCoversBonusSymbolsCheatId, bWildBunnyCheatCoversBonus);
            pCheatWindow.AddCustomCheat("Bunny Wild Random", RandomWildBunny);
            iWildBunnyBonusCheatId = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(iWildBunnyBonusCheatId, bWildBunnyCheat);
            pCheatWindow.AddCustomCheat("Mr WorldWild Covers Bonus", MrWorldWildCoversBonus);
            iMrWorldWildBonusCoversBonusSymbolsCheatId = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(iMrWorldWildBonusCoversBonusSymbolsCheatId, bMrWorldWildCheatCoversBonus);
            pCheatWindow.AddCustomCheat("Mr WorldWild Random", RandomMrWorldWild);
            iMrWorldWildBonusCheatId = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(iMrWorldWildBonusCheatId, bMrWorldWildCheat);
            pCheatWindow.AddCustomCheat("Mr WorldWild Reel 1", RandomMrWorldWildReelOne);
            iMrWorldWildReelOneCheatId = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(iMrWorldWildReelOneCheatId, bMrWorldWildCheatReelOne);
            // Kill Free Spins is registered with an extra true argument. Unlike the toggles above,
            // it does not store a button index.
            pCheatWindow.AddCustomCheat("Kill Free Spins", KillFreeSpins, true);
            // The stop table is built for two reel sets of five reels. Only the first stop of each
            // base game reel is set, and the values are used as written.
            int[][][] specificStops = HydraUtil.CreateActiveReelStops(2, 5); // 2 Reelsets
            specificStops[(int)ElviviaDontStopThePartyReelsets.BaseGameSet][0][0] = 126;
            specificStops[(int)ElviviaDontStopThePartyReelsets.BaseGameSet][1][0] = 15;
            specificStops[(int)ElviviaDontStopThePartyReelsets.BaseGameSet][2][0] = 7;
            specificStops[(int)ElviviaDontStopThePartyReelsets.BaseGameSet][3][0] = 21;
            specificStops[(int)ElviviaDontStopThePartyReelsets.BaseGameSet][4][0] = 15;
            pCheatWindow.ActivateFreeSpinCheat(specificStops);
            // Gig cheats are set up after the standard ones have been added.
            DoInitGigCheats();
        }

        /// <summary>
        /// Moves one reel of an active set to iReelStripIndex and leaves every other reel at its
        /// current position. Calling it several times therefore builds up a full stop pattern one
        /// reel at a time. An inactive set is left untouched.
        /// </summary>
        private void CheatIndividualReel(HydraReelSet pSet, int iReelStripIndex, int iReel)
        {
            if (pSet.GetIsActive())
            {
                for (int iReelIt = 0; iReelIt < pSet.GetNumberOfReels(); iReelIt++)
                {
                    // For example, with iReel 1 and iReelStripIndex 169, reel 1 gets 169 and reels
                    // 0, 2, 3 and 4 keep their current stops.
                    int iReelStop = iReel == iReelIt ? iReelStripIndex : pSet.GetReel(iReelIt).GetReelPosition();

                    pSet.GetReel(iReelIt).SetReelPosition(iReelStop);
                    pSet.CheatReel(iReelIt, iReelStop);
                }

                // Both the reel position and the cheat stop are written for every reel before the
                // set is told to use them.
                pSet.SetReelsToCheat();
            }
        }

        /// <summary>
        /// Toggles the cheat. Turning it on places reels 0 to 2 of the base set at fixed stops,
        /// then calls the handler of each other wild cheat that is on. Because a handler called
        /// while its flag is true takes its off branch, this switches those cheats off.
        /// </summary>
        private void WildBunnyCoversBonus(ButtonEvent e)
        {
            if (!bWildBunnyCheatCoversBonus)
            {
                HydraReelSet baseSet = pListReelSets.At((int)ElviviaDontStopThePartyReelsets.BaseGameSet);

                CheatIndividualReel(baseSet, 9, 0);
                CheatIndividualReel(baseSet, 169, 1);
                CheatIndividualReel(baseSet, 2, 2);

                bWildBunnyCheatCoversBonus = true;

                // All four other wild flags are checked here, so at most one of the five wild
                // cheats stays on.
                if (bWildBunnyCheat)
                {
                    RandomWildBunny(e);
                }
                if (bMrWorldWildCheat)
                {
                    RandomMrWorldWild(e);
                }
                if (bMrWorldWildCheatCoversBonus)
                {
                    MrWorldWildCoversBonus(e);
                }
                if (bMrWorldWildCheatReelOne)
                {
                    RandomMrWorldWildReelOne(e);
                }
            }
            else
            {
                bWildBunnyCheatCoversBonus = false;
            }
            pCheatWindow.SetCheatTextColor(iWildBunnyBonusCoversBonusSymbolsCheatId, bWildBunnyCheatCoversBonus);
        }

        /// <summary>
        /// Toggles random wild bunnies. Turning it on switches off any other wild cheat that is on,
        /// by calling that cheat's own toggle.
        /// </summary>
        private void RandomWildBunny(ButtonEvent e)
        {
            if (!bWildBunnyCheat)
            {
                bWildBunnyCheat = true;

                if (bWildBunnyCheatCoversBonus)
                {
                    WildBunnyCoversBonus(e);
                }
                if (bMrWorldWildCheat)
                {
                    RandomMrWorldWild(e);
                }
                if (bMrWorldWildCheatCoversBonus)
                {
                    MrWorldWildCoversBonus(e);
                }
                if (bMrWorldWildCheatReelOne)
                {
                    RandomMrWorldWildReelOne(e);
                }
            }
            else
            {
                bWildBunnyCheat = false;
            }
            pCheatWindow.SetCheatTextColor(iWildBunnyBonusCheatId, bWildBunnyCheat);
        }

        /// <summary>
        /// Uses the same three reel stops as WildBunnyCoversBonus. Turning it on switches off the
        /// other four wild cheats in the same way.
        /// </summary>
        private void MrWorldWildCoversBonus(ButtonEvent e)
        {
            if (!bMrWorldWildCheatCoversBonus)
            {
                HydraReelSet baseSet = pListReelSets.At((int)ElviviaDontStopThePartyReelsets.BaseGameSet);

                CheatIndividualReel(baseSet, 9, 0);
                CheatIndividualReel(baseSet, 169, 1);
                CheatIndividualReel(baseSet, 2, 2);

                bMrWorldWildCheatCoversBonus = true;

                if (bMrWorldWildCheatReelOne)
                {
                    RandomMrWorldWildReelOne(e);
                }
                if (bMrWorldWildCheat)
                {
                    RandomMrWorldWild(e);
                }
                if (bWildBunnyCheat)
                {
                    RandomWildBunny(e);
                }
                if (bWildBunnyCheatCoversBonus)
                {
                    WildBunnyCoversBonus(e);
                }
            }
            else
            {
                bMrWorldWildCheatCoversBonus = false;
            }
            pCheatWindow.SetCheatTextColor(iMrWorldWildBonusCoversBonusSymbolsCheatId, bMrWorldWildCheatCoversBonus);
        }

        /// <summary>
        /// Toggles random Mr World Wild reels. Turning it on calls each other active wild cheat's
        /// handler, which turns that cheat off.
        /// </summary>
        private void RandomMrWorldWild(ButtonEvent e)
        {
            if (!bMrWorldWildCheat)
            {
                bMrWorldWildCheat = true;

                if (bMrWorldWildCheatCoversBonus)
                {
                    MrWorldWildCoversBonus(e);
                }
                if (bMrWorldWildCheatReelOne)
                {
                    RandomMrWorldWildReelOne(e);
                }
                if (bWildBunnyCheat)
                {
                    RandomWildBunny(e);
                }
                if (bWildBunnyCheatCoversBonus)
                {
                    WildBunnyCoversBonus(e);
                }
            }
            else
            {
                bMrWorldWildCheat = false;
            }
            pCheatWindow.SetCheatTextColor(iMrWorldWildBonusCheatId, bMrWorldWildCheat);
        }

        /// <summary>
        /// Toggles the cheat that forces reel 0 to be a Mr World Wild reel. Turning it on switches
        /// off the other wild cheats.
        /// </summary>
        private void RandomMrWorldWildReelOne(ButtonEvent e)
        {
            if (!bMrWorldWildCheatReelOne)
            {
                bMrWorldWildCheatReelOne = true;

                if (bMrWorldWildCheat)
                {
                    RandomMrWorldWild(e);
                }
                if (bMrWorldWildCheatCoversBonus)
                {
                    MrWorldWildCoversBonus(e);
                }
                if (bWildBunnyCheat)
                {
                    RandomWildBunny(e);
                }
                if (bWildBunnyCheatCoversBonus)
                {
                    WildBunnyCoversBonus(e);
                }
            }
            else
            {
                bMrWorldWildCheatReelOne = false;
            }
            pCheatWindow.SetCheatTextColor(iMrWorldWildReelOneCheatId, bMrWorldWildCheatReelOne);
        }

        /// <summary>
        /// This is a one-shot cheat, not a toggle. It places all five base reels at fixed stops and
        /// sets no flag or text colour.
        /// </summary>
        private void MaxScatterSymbols(ButtonEvent e)
        {
            HydraReelSet baseSet = pListReelSets.At((int)ElviviaDontStopThePartyReelsets.BaseGameSet);

            CheatIndividualReel(baseSet, 4, 0);
            CheatIndividualReel(baseSet, 155, 1);
            CheatIndividualReel(baseSet, 4, 2);
            CheatIndividualReel(baseSet, 109, 3);
            CheatIndividualReel(baseSet, 10, 4);
        }

        /// <summary>
        /// Does nothing outside free spins. During free spins it sets the free spin count to 1.
        /// </summary>
        private void KillFreeSpins(ButtonEvent e)
        {
            if (m_bDoingFreeSpins)
            {
                SetNumberOfFreeSpins(1);
            }
        }

        // Clears the animation overlays
        protected void ClearAnimationOverlays(ButtonEvent e)
		{
			// Attach backgrounds are faded out and stopped. Win box overlays are only faded, while
			// the symbol overlays below are faded and stopped. Particles are only stopped.
			foreach (PhantomSprite reel in pSprites_SymbolAttachBackground)
			{
				reel.SetFadeLevel(0.0f);
				reel.StopAnimation();
			}
			foreach (PhantomSprite overlay in pSprites_FGWinBoxesOverlays)
			{
				overlay.SetFadeLevel(0.0f);
			}
			foreach (int reel in pDict_SymbolAnimationOverlays.Keys)
			{
				foreach (PhantomSprite overlay in pDict_SymbolAnimationOverlays[reel])
				{
					overlay.SetFadeLevel(0.0f);
					overlay.StopAnimation();
				}
			}
			foreach (int reel in pDict_SymbolAnimationParticles.Keys)
			{
				foreach (int pos in pDict_SymbolAnimationParticles[reel].Keys)
				{
					foreach (PhantomSprite particle in pDict_SymbolAnimationParticles[reel][pos])
					{
						particle.StopAnimation();
					}
				}
			}
		}

		/// <summary>
		/// Gets the wildbunny locations from the mathmodel. If a cheat is present
		/// then the wildbunny locations are generated based on the cheat.
		/// </summary>
		/// <returns>The Typedsymbolpositions for where a wild should be placed.</returns>
		private List<TypedSymbolPosition> GetWildBunnyPositionsFromMath()
		{
            // The two cheat branches build a new list. Without a cheat, the math model's prize
            // list is returned as it is.
            List<TypedSymbolPosition> wildBunnyPositions = new List<TypedSymbolPosition>();

            // The covers-bonus cheat always returns the same four positions: row 2 of reels 0, 1
            // and 2, and row 3 of reel 2.
            if (bWildBunnyCheatCoversBonus)
            {
                TypedSymbolPosition position = new TypedSymbolPosition(-1, 0, 2);
                wildBunnyPositions.Add(position);

                position = new TypedSymbolPosition(-1, 1, 2);
                wildBunnyPositions.Add(position);

                position = new TypedSymbolPosition(-1, 2, 2);
                wildBunnyPositions.Add(position);

                position = new TypedSymbolPosition(-1, 2, 3);
                wildBunnyPositions.Add(position);

                return wildBunnyPositions;
            }
            else if (bWildBunnyCheat)
            {
                // Random.Range with int bounds excludes the maximum, so this gives 4 to 9 wilds,
                // on reels 0 to 4 and rows 1 to 4.
                int numberOfWildBunnies = UnityEngine.Random.Range(4, 10);

                Dictionary<int, List<int>> reelInfo = new Dictionary<int, List<int>>();
                reelInfo.Add(0, new List<int>());
                reelInfo.Add(1, new List<int>());
                reelInfo.Add(2, new List<int>());
                reelInfo.Add(3, new List<int>());
                reelInfo.Add(4, new List<int>());

                for (int itWilds = 0; itWilds < numberOfWildBunnies; ++itWilds)
                {
                    int reel = UnityEngine.Random.Range(0, 5);
                    int row = UnityEngine.Random.Range(1, 5);

                    // Resolves collisions so that every returned position is unique. If the reel
                    // already has all four rows, the next reel is tried (4 wraps to 0). Otherwise
                    // the next row is tried (4 wraps to 1). For example, with reel 2 holding rows
                    // 1 and 3, a pick of row 3 moves on to row 4.
                    while (reelInfo[reel].Contains(row))
                    {
                        // At most 9 wilds are placed in 20 cells, so a free cell always exists and
                        // the loop ends.
                        if (reelInfo[reel].Count == 4)
                        {
                            if (reel == 4)
                            {
                                reel = 0;
                            }
                            else
                            {
                                ++reel;
                            }
                        }
                        else
                        {
                            if (row == 4)
                            {
                                row = 1;
                            }
                            else
                            {
                                ++row;
                            }
                        }
                    }
                    reelInfo[reel].Add(row);

                    TypedSymbolPosition position = new TypedSymbolPosition(-1, reel, row);
                    wildBunnyPositions.Add(position);
                }
                return wildBunnyPositions;
            }
            else
            {
                return pplWildPositions.prizes;
            }
		}

        private List<TypedSymbolPosition> GetMrWorldWildPositionsFromMath()
        {
            List<TypedSymbolPosition> mrWorldWildPositions = new List<TypedSymbolPosition>();

            // The covers-bonus cheat picks reels 0 and 2. The row given here is 2, while the other
            // branches pass -1.
            if (bMrWorldWildCheatCoversBonus)
            {
                TypedSymbolPosition position = new TypedSymbolPosition(-1, 0, 2);
                mrWorldWildPositions.Add(position);

                position = new TypedSymbolPosition(-1, 2, 2);
                mrWorldWildPositions.Add(position);

                return mrWorldWildPositions;
            }
            else if (bMrWorldWildCheat)
            {
                // Picks 2 to 4 distinct reels, skipping a taken reel by moving to the next one and
                // wrapping from 4 to 0. With at most 4 of 5 reels used, a free reel is always
                // found.
                int numberOfMrWorldWilds = UnityEngine.Random.Range(2, 5);

                List<int> reelInfo = new List<int>();

                for (int itWilds = 0; itWilds < numberOfMrWorldWilds; ++itWilds)
                {
                    int reel = UnityEngine.Random.Range(0, 5);

                    while (reelInfo.Contains(reel))
                    {
                        if (reel == 4)
                        {
                            reel = 0;
                        }
                        else
                        {
                            ++reel;
                        }
                    }
                    reelInfo.Add(reel);

                    // These positions give only a reel, with -1 as the row.
                    TypedSymbolPosition position = new TypedSymbolPosition(-1, reel, -1);
                    mrWorldWildPositions.Add(position);
                }
                return mrWorldWildPositions;
            }
            else if (bMrWorldWildCheatReelOne)
            {
                // Reel 0 is always included. Then 1 to 3 further reels are drawn from reels 1 to
                // 4.
                TypedSymbolPosition position = new TypedSymbolPosition(-1, 0, -1);
                mrWorldWildPositions.Add(position);

                int numberOfMrWorldWilds = UnityEngine.Random.Range(1, 4);

                List<int> reelInfo = new List<int>();
                reelInfo.Add(0);

                for (int itWilds = 0; itWilds < numberOfMrWorldWilds; ++itWilds)
                {
                    int reel = UnityEngine.Random.Range(1, 5);

                    while (reelInfo.Contains(reel))
                    {
                        // If a wrap reaches reel 0, it is already taken, so the loop moves on to
                        // reel 1 and later reels. At most 4 reels are ever in use, so the search
                        // ends.
                        if (reel == 4)
                        {
                            reel = 0;
                        }
                        else
                        {
                            ++reel;
                        }
                    }
                    reelInfo.Add(reel);

                    position = new TypedSymbolPosition(-1, reel, -1);
                    mrWorldWildPositions.Add(position);
                }
                return mrWorldWildPositions;
            }
            else
            {
                return pplWildPositions.prizes;
            }
        }

        private bool ShouldPerformWildBunnyAction()
        {
            // Either wild bunny cheat forces the action. Otherwise only the first prize's iType is
            // checked, and it must equal 1.
            if (bWildBunnyCheat ||
                bWildBunnyCheatCoversBonus ||
                (pplWildPositions.prizes.Count > 0 && pplWildPositions.prizes[0].iType == 1))
            {
                return true;
            }
            return false;
        }

        private bool ShouldPerformMrWorldWildAction()
        {
            // The Mr World Wild cheats apply even in free spins. The math result counts only
            // outside free spins, and only when the first prize's iType is 2.
            if (bMrWorldWildCheat ||
                bMrWorldWildCheatCoversBonus ||
                bMrWorldWildCheatReelOne ||
                (!m_bDoingFreeSpins &&
                    pplWildPositions.prizes.Count > 0 &&
                    pplWildPositions.prizes[0].iType == 2))
            {
                return true;
            }
            return false;
        }
        #endregion CheatInit

        #region SuperGig
        /// <summary>
        /// Builds one inactive, hidden gig reel set and appends it to pListReelSets. The landed
        /// handler later finds a set by indexing pListReelSets with the reel set id it receives.
        /// </summary>
        private void DoGigInitReelset(int nGigId, int nSetIndex, int nSetId, long betPerLine, HydraSymbol[] symbols, int[][] paylineShapes, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            ElviviaDontStopThePartyGigReelSet gigReelset = new ElviviaDontStopThePartyGigReelSet();
            gigReelset.AttachHandleReelLandedEventDelegate(DoHandleGigReelLandedEvent);
            gigReelset.SetReelSetID(nSetId);
            gigReelset.AttachPaylineShapes(paylineShapes);
            gigReelset.AttachPaylineColors(paylineColors);
            gigReelset.SetBetPerLine(m_iBetPerLine);
            gigReelset.SetPaylinesBetCount(1);

            // The reel set's reel count comes from the first payline shape's length. The reels
            // themselves are created from reelProbs.Length, so the two lengths need to agree.
            gigReelset.SetNumberOfReels(paylineShapes[0].Length);
            gigReelset.AttachPaylineRenderer(new HydraPaylineRenderer(null, null));

            // Only the first large bonus win gig set gets the animated underlay. The flag then
            // sends every later set, and every other gig, to the texture looked up by nGigId.
            if (nGigId == (int)ElviviaDontStopThePartyGigIds.LARGE_BONUS_WIN_GIG && !bSuperGigBigReelHasBeenInitialized)
            {
                PhantomSprite superGigReelStageUnderLay = new PhantomSprite();
                superGigReelStageUnderLay.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComp_GIGLayout_SuperGigSetReelBack_AECompData);
                gigReelset.AttachUnderlaySprite(superGigReelStageUnderLay);

                bSuperGigBigReelHasBeenInitialized = true;
            }
            else
            {
                gigReelset.AttachUnderlayTexture(pAssetMap_PB.pDict_ReelFrameTextures[nGigId]);
            }

            gigReelset.SetReelStopFont(assetMap_HydraBase.pFont_BaseText);
            gigReelset.EvaluatePayoutsInMathModel = true;
            gigReelset.SetMathModel(mathModel as ElviviaDontStopThePartyMathModel);

            int nReelCount = reelProbs.Length;
            // Each reel's screen rectangle comes from
            // pDict_GigReelRectCoordIndices[nGigId][nSetIndex][i]. That array needs at least one
            // entry per reel.
            int[] rectTopLeftDownRightCoordinates = pDict_GigReelRectCoordIndices[nGigId][nSetIndex];
            HydraSlotReelMechanical newReel;
            PhantomRect _rect;

            for (int i = 0; i < nReelCount; ++i)
            {
                _rect = pAssetMap_PB.pCoords.GetRect(rectTopLeftDownRightCoordinates[i]);
                // Each reel is built with the given symbols, its own probability table, 5 and its
                // rectangle. Bounce and random Y offset are off, and stops are always adjusted
                // when stopping.
                newReel = new HydraSlotReelMechanical(i, symbols, reelProbs[i], 5, _rect);
                newReel.RandYOffsetForReel = 0.0f;
                newReel.bBounceDisabled = true;
                newReel.SetUseDirectSymbolSizeOption(true);

                newReel.SetReelStopSound(pAssetMap_PB.pSample_spinstop);
                newReel.SetDoesAdjustReelStops(true);
                newReel.SetAlwaysAdjustReelWhenStopping(true);
                gigReelset.Add(newReel);
            }

            // The set starts inactive and invisible, with its reels randomized.
            // DoActivateGigReelset turns it on later.
            gigReelset.SetIsActive(false);
            gigReelset.SetIsVisible(false);
            gigReelset.SetDoBroadcastLineInfo(false);
            gigReelset.RandomizeReels();
            gigReelset.Init();

            pListReelSets.Add(gigReelset);
        }

        private void DoAddAnalyticsToReelSet(HydraReelSet gigSet)
        {
            // A new stop set is pushed before the reel counts for this set's id are registered.
            slotAnalytics.PushNewReelStopSet();
            slotAnalytics.InitReelCountAtSetID(gigSet.GetReelSetID(), gigSet.GetNumberOfReels());

            gigSet.InitReelAndSubreelCountForAnalytics(slotAnalytics);
        }

        private void DoActivateGigReelset(HydraReelSet gigSet, float _fTimeToAppear)
        {
            // The activator is kept in reelsetActivators. Without insta spins, its activation runs
            // after _fTimeToAppear. With insta spins, it runs at once.
            ReelsetActivator _activator = new ReelsetActivator(gigSet, true);
            reelsetActivators.Add(_activator);
            if (!bInstaSpinsEnabled)
            {
                HydraTime.StartTimer(bInstaSpinsEnabled ? 1.0f : _fTimeToAppear, false, -1, _activator.ActivateReelset);
            }
            else
            {
                _activator.ActivateReelset();
            }
        }

        /// <summary>
        /// Each landed reel stops the next one after fGigReelStopDelay, so the reels of a gig set
        /// land one after another. The chain ends when the last reel lands.
        /// </summary>
        private void DoHandleGigReelLandedEvent(int reelSetID, int reelID)
	    {
            HydraReelSet gigReelSet = pListReelSets.At(reelSetID);
            // stopIndex is the next reel to stop. For example, on a three-reel set, reel 2 landing
            // gives stopIndex 3, which equals the reel count, so the set is complete.
            int stopIndex = reelID + 1;
            bool reelSetComplete = stopIndex == gigReelSet.GetNumberOfReels();
            HydraSymbol reelSymbol = gigReelSet.GetHydraSymbolImage(reelID, 3);
            float startTime = PhantomUtil.PhantomGetTimeMS();

            // Only row 3 of the landed reel is checked for symbol 25.
            if (reelSymbol.GetIndex() == 25)
            {

                // The matching super gig set is found from pDict_GigReelsetIds[3] at reelID + 1.
                // Its three reels are set to fixed positions and it is made visible.
                int indexToSetTo = pDict_GigReelsetIds[3][reelID + 1];
                HydraReelSet superGigSet = pListReelSets.At(indexToSetTo);
                superGigSet.GetReel(0).SetReelPosition(6);
                superGigSet.GetReel(1).SetReelPosition(10);
                superGigSet.GetReel(2).SetReelPosition(4);
                superGigSet.SetIsVisible(true);

                if (!bInstaSpinsEnabled)
                {
                    pSprites_SuperGigReelLocked[reelID].QueueFade(startTime, 0.0f, 1.0f, 0.0f);
                    pSprites_SuperGigReelLocked[reelID].QueueStartAnimation(startTime);

                    pSprites_SuperGigReelLockedParticles[reelID].QueueFade(startTime, 0.0f, 1.0f, 0.0f);
                    pSprites_SuperGigReelLockedParticles[reelID].QueueStartAnimation(startTime);

                    // The lock sprite fades out instantly once its animation duration has passed.
                    // Its particles are left as they are.
                    pSprites_SuperGigReelLocked[reelID].QueueFade(startTime + pSprites_SuperGigReelLocked[reelID].GetAnimatingTileMap().GetAnimationDuration(), 1.0f, 0.0f, 0.0f);
                }
            }

            if (!reelSetComplete)
            {
                // In super gig big mode, a locked next reel is skipped, but only one reel is
                // skipped. The last reel is never skipped: with 5 reels, stopIndex 4 is stopped
                // even when locked.
                if (bIsSuperGigBigNorvaTixning && superGigReelsLocked.Contains(stopIndex) && stopIndex + 1 != gigReelSet.GetNumberOfReels())
                {
                    ++stopIndex;
                }

                gigReelSet.StopReel(stopIndex, fGigReelStopDelay);
            }
        }

        /// <summary>
        /// Multipliers 2 and 3 get their own delegates. Any other value gets the 4x delegate.
        /// </summary>
        private HydraReelSet.DelegateGetMultiplierForPayout DoGetMultiplierForGig(int nMultiplier)
        {
            switch (nMultiplier)
            {
                case 2:
                    return DoGet2xMultiplierForGig;
                case 3:
                    return DoGet3XMultiplierForGig;
                default:
                    return DoGet4XMultiplierForGig;
            }
        }

        /// <summary>
        /// Gig ids 0, 1, 2 and 4 give 4, 6, 9 and 3 reel sets. Any other id gives 1.
        /// </summary>
        private int DoGetGigReelsetCountFromGigId(int _gigId)
        {
            switch (_gigId)
            {
                case 0:
                    return 4;
                case 1:
                    return 6;
                case 2:
                    return 9;
                case 4:
                    return 3;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Gig ids 0 to 2 use the non-super gig reel set layout. Every other id uses the super gig
        /// layout.
        /// </summary>
        private int DoGetGigReelsetEnumFromGigId(int _gigId)
        {
            switch (_gigId)
            {
                case 0:
                case 1:
                case 2:
                    return (int)ElviviaDontStopThePartyReelsets.NonSuperGigSet;
                default:
                    return (int)ElviviaDontStopThePartyReelsets.SuperGigSet;
            }
        }

        /// <summary>
        /// Gig 0 has its own symbols, and gigs 1 and 2 share a symbol set. Gig 4 uses the mini
        /// super gig symbols, and any other id uses the full super gig symbols.
        /// </summary>
        private HydraSymbol[] DoGetSymbolsFromGigId(int _gigId)
        {
            switch (_gigId)
            {
                case 0:
                    return pSymbolsFourGig;
                case 1:
                case 2:
                    return pSymbolsSixNineGig;
                case 4:
                    return pSymbolsSuperGigMini;
                default:
                    return pSymbolsSuperGig;
            }
        }

        private int DoGet2xMultiplierForGig()
        {
            return 2;
        }

        private int DoGet3XMultiplierForGig()
        {
            return 3;
        }

        private int DoGet4XMultiplierForGig()
        {
            return 4;
        }

        /// <summary>
        /// Reads nCurrentSuperGigMultiplier at each call, so the payout picks up the multiplier's
        /// value at that moment.
        /// </summary>
        private int DoGetMultiplierForSuperGig()
        {
            return nCurrentSuperGigMultiplier;
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once after
        /// DoCreateGigDataStructures has created an empty dictionary.
        /// </summary>
        private void DoSetupGigReelsetCountDictionary()
        {
            pDict_GigIdsToGigSetCount.Add((int)ElviviaDontStopThePartyGigIds.FOUR_X_GIG, 4);
            pDict_GigIdsToGigSetCount.Add((int)ElviviaDontStopThePartyGigIds.THREE_X_GIG, 6);
            pDict_GigIdsToGigSetCount.Add((int)ElviviaDontStopThePartyGigIds.TWO_X_GIG, 9);
            pDict_GigIdsToGigSetCount.Add((int)ElviviaDontStopThePartyGigIds.LARGE_BONUS_WIN_GIG, 1);
        }

        /// <summary>
        /// Replaces every gig lookup with a new empty dictionary. Any entries added earlier are
        /// dropped, so this must run before the setup methods that fill them.
        /// </summary>
        private void DoCreateGigDataStructures()
        {
            pDict_GigReelsetTallySprites = new Dictionary<int, Dictionary<int, PhantomSprite>>();
            pDict_GigReelsetMultiplierBackgrounds = new Dictionary<int, Dictionary<int, PhantomSprite>>();
            pDict_GigReelsetTallyTexts = new Dictionary<int, Dictionary<int, PhantomSprite>>();
            pDict_GigReelsetPaylines = new Dictionary<int, Dictionary<int, PhantomSprite>>();
            pDict_GigLandingSprites = new Dictionary<int, PhantomSprite>();
            pDict_MultiplierLoopingEndFrame = new Dictionary<int, int>();
            pDict_MultiplierEndFrame = new Dictionary<int, int>();
            pDict_GigIntroSprites = new Dictionary<int, PhantomSprite>();
            pDict_GigIntroSymbolLayers = new Dictionary<int, int[][]>();
            pDict_GigIntroMultiplierLayers = new Dictionary<int, int[]>();
            pDict_GigIntroSetLayers = new Dictionary<int, int[]>();
            pDict_GigIdsToGigSetCount = new Dictionary<int, int>();
            pDict_GigReelsetMultiplierValues = new Dictionary<int, Dictionary<int, PhantomSprite>>();
        }
        #endregion
    }
}
