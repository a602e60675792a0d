/*
 * Runs two pick bonuses: the Epic Chance card pick, which is part of the slot game, and a separate
 * water-wheel pick controller. Each Play method takes a start time in milliseconds, queues sprite
 * fades, animations, text and sounds at or after that time, and returns how long it added, so a
 * caller can chain the steps in order. Prize values are read from lists with PopFront, one entry
 * per revealed card or wheel, so the picked item must be shown before the unpicked ones. Card
 * prizes are sorted by fixed values: 200, 300 and 500 are credits, 2, 3 and 5 are pick-again
 * multipliers, and -25 and -110 have their own art.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
    public partial class EpicMonopolySlotGame : HydraReelSlotGame
    {
        /// <summary>
        /// Loads the intro composition on the background at the world midpoint and shows the card
        /// intro sprite. The returned time is only the card intro's animation length; the
        /// background animation is not counted.
        /// </summary>
        private float PlayEpicChanceIntro(float fTime)
        {
            float fStartingTime = fTime;

            // Play anim
            pSprite_EpicChanceBackground.QueuePlaySound(fTime, assetMap_EpicMonopoly.pSample_ChanceIntroAnimationSFX);
            pSprite_EpicChanceBackground.CreateFromAnimatingTileMap(assetMap_EpicMonopolyRemovables.aeComp_EpicChanceIntro.Clone());
            pSprite_EpicChanceBackground.SetMidPosition(pPoint_WorldMid);
            pSprite_EpicChanceBackground.SetFadeLevel(1f);
            // Both animations start at the current clock time from PhantomGetTimeMS, while the
            // intro sound above is queued at fTime.
            pSprite_EpicChanceBackground.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
            pSprite_EpicChanceCardsIntro.SetFadeLevel(1f);
            pSprite_EpicChanceCardsIntro.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
            // Rewinds the card intro to tile 0 and updates it once, so it starts from its first
            // frame.
            pSprite_EpicChanceCardsIntro.SetCurrentTile(0);
            pSprite_EpicChanceCardsIntro.Update();
            fTime += pSprite_EpicChanceCardsIntro.GetAnimatingTileMap().GetAnimationDuration();

            return fTime - fStartingTime;
        }

        /// <summary>
        /// Reveals the card the player clicked. The card index comes from be_EpicChanceWinningCard,
        /// which HandleEpicChanceCardClicked sets, and the prize comes from
        /// iEpicChanceCurrentWinningPrize. Both must be set before this runs.
        /// </summary>
        private float PlayEpicChanceWinningCardAnim(float fTime)
        {
            PhantomSample sfxToPlay = null;

            float fStartingTime = fTime;
            // The button event ID is used directly as an index into every per-card sprite array,
            // so button IDs must match card slots.
            int iCurClickedButtonID = be_EpicChanceWinningCard.eventID;

            pSprites_EpicChanceCardsFont[iCurClickedButtonID].SetFont(assetMap_EpicMonopoly.pFont_ChanceCard);
            pSprites_EpicChanceCardsFont[iCurClickedButtonID].SetText(GetEpicChanceTextForPrize(iEpicChanceCurrentWinningPrize));
            // The prize tile map changes at fTime, but the tile index below is set at once;
            // GetEpicChanceFrameForPrize picks the tile.
            pSprites_EpicChanceCardPrizes[iCurClickedButtonID].QueueChangeTilemap(fTime, assetMap_EpicMonopolyRemovables.pTileMap_ChanceCard);
            pSprites_EpicChanceCardPrizes[iCurClickedButtonID].SetCurrentTile(GetEpicChanceFrameForPrize(iEpicChanceCurrentWinningPrize));
            // The display sprite takes the winning-card animation of this slot and plays it from
            // fTime; the sound is queued after that flip.
            pSprites_EpicChanceDisplayingCard[iCurClickedButtonID].CreateFromAnimatingTileMap(pSprites_EpicChanceWinningCard[iCurClickedButtonID].GetAnimatingTileMap());
            pSprites_EpicChanceDisplayingCard[iCurClickedButtonID].QueueStartAnimation(fTime);
            fTime += pSprites_EpicChanceDisplayingCard[iCurClickedButtonID].GetAnimatingTileMap().GetAnimationDuration();

            // Sound choice by prize: 300 gives the number-reveal sample, 3 gives one of three
            // pick-again voices, -25 gives the 25 free spins voice, and any other value, -110
            // included, gives the around-the-board voice.
            if (IsEpicChanceCreditsPrize(iEpicChanceCurrentWinningPrize))
            {
                sfxToPlay = assetMap_EpicMonopoly.pSample_ChanceNumberReveal;
            }
            else if (IsEpicChancePickAgainMultiplierPrize(iEpicChanceCurrentWinningPrize))
            {
                // The integer overload of Range excludes its upper bound, so the result is 0, 1 or
                // 2 and one of the three cases always runs.
                switch (UnityEngine.Random.Range(0, 3))
                {
                    case 0:
                        sfxToPlay = assetMap_EpicMonopoly.pSample_en_US_PickAgain1;
                        break;
                    case 1:
                        sfxToPlay = assetMap_EpicMonopoly.pSample_en_US_PickAgain2;
                        break;
                    case 2:
                        sfxToPlay = assetMap_EpicMonopoly.pSample_en_US_PickAgain3;
                        break;
                }
            }
            else if (iEpicChanceCurrentWinningPrize == -25)
            {
                sfxToPlay = assetMap_EpicMonopoly.pSample_en_US_FreeSpins25;
            }
            else
            {
                sfxToPlay = assetMap_EpicMonopoly.pSample_en_US_AroundTheBoardRolls10;
            }
            pSprites_EpicChanceDisplayingCard[iCurClickedButtonID].QueuePlaySound(fTime, sfxToPlay);

            // Adds the sample length plus a 250 ms pause. Example: a 1200 ms sample after the flip
            // adds 1450 ms.
            fTime += sfxToPlay.GetSampleLength() + 250f;

            // End
            return fTime - fStartingTime;
        }

        /// <summary>
        /// Reveals the prizes of the cards that were not picked, in grey, using each slot's
        /// losing-card animation. Each revealed card takes the next entry of pList_EpicChancePrizes
        /// in slot order 0 to 4.
        /// </summary>
        private float PlayEpicChanceGreyPrizesAnim(float fTime)
        {
            float fStartingTime = fTime;

            int i = 0;
            int iPrizeValueFromMath = -1;

            for (i = 0; i < 5; i++)
            {
                if (pPalette_EpicChanceButtons.GetChildActive(i))
                {
                    // fTime is reset for each card, so all revealed cards start together. The
                    // returned time is the animation length of the last active card, or 0 if no
                    // card is active.
                    fTime = fStartingTime;

                    iPrizeValueFromMath = pList_EpicChancePrizes.PopFront();

                    // The grey font and grey tile map mark these cards as not won, in contrast
                    // with the winning card.
                    pSprites_EpicChanceCardsFont[i].SetFont(assetMap_EpicMonopoly.pFont_ChanceCardGrey);
                    pSprites_EpicChanceCardsFont[i].SetText(GetEpicChanceTextForPrize(iPrizeValueFromMath));
                    pSprites_EpicChanceCardPrizes[i].QueueChangeTilemap(fTime, assetMap_EpicMonopolyRemovables.pTileMap_ChanceCardGrey);
                    pSprites_EpicChanceCardPrizes[i].SetCurrentTile(GetEpicChanceFrameForPrize(iPrizeValueFromMath));
                    pSprites_EpicChanceDisplayingCard[i].CreateFromAnimatingTileMap(pSprites_EpicChanceLosingCard[i].GetAnimatingTileMap());
                    pSprites_EpicChanceDisplayingCard[i].QueueStartAnimation(fTime);
                    fTime += pSprites_EpicChanceDisplayingCard[i].GetAnimatingTileMap().GetAnimationDuration();
                }
            }

            return fTime - fStartingTime;
        }

        /// <summary>
        /// Fades the card intro over 500 ms, then plays the outro composition on the background.
        /// The returned time is 500 plus the outro duration.
        /// </summary>
        private float PlayEpicChanceOutro(float fTime)
        {
            float fStartingTime = fTime;
            float fDtnMS = 500f;

            // The fade starts from the current fade level, so a card intro that is already partly
            // faded does not jump back to full.
            pSprite_EpicChanceCardsIntro.QueueFade(fTime, pSprite_EpicChanceCardsIntro.GetFadeLevel(), 0f, fDtnMS);
            fTime += fDtnMS;
            pSprite_EpicChanceBackground.CreateFromAnimatingTileMap(assetMap_EpicMonopolyRemovables.aeComp_EpicChanceOutro.Clone());
            pSprite_EpicChanceBackground.SetMidPosition(pPoint_WorldMid);
            pSprite_EpicChanceBackground.SetFadeLevel(1f);
            pSprite_EpicChanceBackground.QueueStartAnimation(fTime);
            fTime += pSprite_EpicChanceBackground.GetAnimatingTileMap().GetAnimationDuration();

            return fTime - fStartingTime;
        }

        /// <summary>
        /// The dummy timer is updated but never drawn. HandleEpicChanceCardClicked uses its queued
        /// actions to block clicks. The button palette is updated here but not drawn by
        /// RenderEpicChanceGFX.
        /// </summary>
        private void UpdateEpicChanceGFX()
        {
            pSprite_EpicChanceDummyTimer.Update();
            pSprite_EpicChanceBackground.Update();
            pSprite_EpicChanceCardsIntro.Update();
            pSprite_EpicChancePickACard.Update();
            pSprite_EpicChancePickACardADD.Update();
            pPalette_EpicChanceButtons.Update();
        }

        private void RenderEpicChanceGFX()
        {
            pSprite_EpicChanceBackground.Draw();
            pSprite_EpicChanceCardsIntro.Draw();
            pSprite_EpicChancePickACard.Draw();
            pSprite_EpicChancePickACardADD.Draw();
        }

        /// <summary>
        /// A click counts only after every action on the dummy timer has finished; earlier clicks
        /// are ignored. An accepted click records the event, plays the pick sound, fades out the
        /// pick prompt and its additive pulse, and sets the substate to 4.
        /// </summary>
        private void HandleEpicChanceCardClicked(ButtonEvent e)
        {
            float fCurTime = PhantomUtil.PhantomGetTimeMS();
            if (pSprite_EpicChanceDummyTimer.ActionsComplete())
            {
                be_EpicChanceWinningCard = e;
                assetMap_EpicMonopoly.pSample_ChancePick.Play();
                pSprite_EpicChancePickACard.QueueFade(fCurTime, 1f, 0f, 500f);
                pSprite_EpicChancePickACardADD.EndPulseFade(0f);
                iEpicChanceSubstate = 4;
            }
        }

        /// <summary>
        /// Maps a prize to a card tile: -110 gives 0, -25 gives 1, 2, 3 or 5 gives 2, and 200, 300
        /// or 500 gives 3. Any other value gives -1. Example: 5 maps to tile 2.
        /// </summary>
        private int GetEpicChanceFrameForPrize(int iPrizeValueFromMath)
        {
            if (iPrizeValueFromMath == -110)
            {
                return 0;
            }
            else if (iPrizeValueFromMath == -25)
            {
                return 1;
            }
            else if (IsEpicChancePickAgainMultiplierPrize(iPrizeValueFromMath))
            {
                return 2;
            }
            else if (IsEpicChanceCreditsPrize(iPrizeValueFromMath))
            {
                return 3;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Multipliers are shown as the number with an x, so 3 becomes "3x". Credits are turned
        /// into money as prize × iWheelMultiplier × m_iBetPerLine pennies; example: 200 × 2 × 50 =
        /// 20000. The -25 and -110 cards get empty text.
        /// </summary>
        private string GetEpicChanceTextForPrize(int iPrizeValueFromMath)
        {
            if (IsEpicChancePickAgainMultiplierPrize(iPrizeValueFromMath))
            {
                return iPrizeValueFromMath.ToString() + "x";
            }
            else if (IsEpicChanceCreditsPrize(iPrizeValueFromMath))
            {
                return HydraUtil.GetMoneyStringFromPennies(iPrizeValueFromMath * iWheelMultiplier * m_iBetPerLine, true, (m_iBetPerLine >= 100), true, 1);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The credit values 200, 300 and 500 do not overlap the multiplier values, so the order of
        /// checks in the callers does not change the result.
        /// </summary>
        private bool IsEpicChanceCreditsPrize(int iPrizeValueFromMath)
        {
            if (iPrizeValueFromMath == 200 || iPrizeValueFromMath == 300 || iPrizeValueFromMath == 500)
            {
                return true;
            }
            return false;
        }

        private bool IsEpicChancePickAgainMultiplierPrize(int iPrizeValueFromMath)
        {
            if (iPrizeValueFromMath == 2 || iPrizeValueFromMath == 3 || iPrizeValueFromMath == 5)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called repeatedly during the transition. Nothing happens until more time has passed
        /// since m_fStateUpdateTimer than the transition duration; with insta-spins that duration
        /// is 5 ms. Then free spins end: the flag is cleared, stats are adjusted, the end event is
        /// broadcast with the free-spin win, lines are cleared, normal spins are recalibrated and
        /// the payout is checked.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            float fTransitionDuration = this.GetTransitionOutOfFreeSpinModeDuration();
            if (bInstaSpinsEnabled)
                fTransitionDuration = 5f;
            if ((PhantomUtil.PhantomGetTimeMS() - base.m_fStateUpdateTimer) > fTransitionDuration)
            {
                m_bDoingFreeSpins = false;
                this.AdjustFreeSpinStats();
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
                this.ClearWinningLines();
                this.CalibrateNormalSpins();
                // The paid-out flag is cleared before CheckPayoutStatus, so the payout check runs
                // on the next normal spin state.
                m_bPaidOutThisSpin = false;
                this.CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Runs the base teardown first, then tears down each dummy reel set and drops the array.
        /// dummyReelSets must be non-null here, because its Length is read. Finally it stops the
        /// two looping samples.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();

            for (int i = 0; i < dummyReelSets.Length; i++)
            {
                dummyReelSets[i].OnDestroy();
            }
            dummyReelSets = null;
            assetMap_EpicMonopoly.pSample_Elev_M_Loop.Stop();
            assetMap_EpicMonopoly.pSample_EpicNorvaTixLoop.Stop();
        }
    }

    /// <summary>
    /// Media controller for the water-wheel pick with three wheels, indexed 0 to 2 by button ID.
    /// Each prize entry is an int array: element 0 is the prize in units before the wheel
    /// multiplier and bet per line are applied, and element 1 is a code. A code of -3 keeps the
    /// prize tile layer in the wheel's composition.
    /// </summary>
    public class EpicMonopolyWWPickemMediaController : IPickemBonusMediaController
    {

        HydraPhantomButtonPalette pPalette_Buttons;
        EpicMonopolyAssetMap assetMap_Base;
        EpicMonopolyAroundTheBoardAssetMap assetMap_ATB;
        /// <summary>
        /// Set by PlayShowPicked from the first popped prize entry.
        /// </summary>
        int[] iWinningPrizeArray;

        /// <summary>
        /// These defaults are replaced by the constructor's arguments.
        /// </summary>
        int iWheelMultiplier = 1;
        long m_iBetPerLine = 1;

        /// <summary>
        /// Replaced by the list given to the constructor. PlayShowPicked and PlayShowUnpicked each
        /// pop entries from it.
        /// </summary>
        PhantomArrayList<int[]> pList_Prizes = new PhantomArrayList<int[]>();

        /*Phantom Sprites*/
        PhantomSprite pSprite_WWSoundPlayer = new PhantomSprite();
        PhantomSprite pSprite_WWBackground = new PhantomSprite();
        PhantomSprite pSprite_WWMrMBlink = new PhantomSprite();
        PhantomSprite pSprite_WWMrMTurn = new PhantomSprite();
        PhantomSprite pSprite_WWMrMTurnBack = new PhantomSprite();
        PhantomSprite pSprite_WWWaterParticle = new PhantomSprite();
        PhantomSprite pSprite_WWMoneyFalling = new PhantomSprite();
        PhantomSprite pSprite_WWPickMe = new PhantomSprite();
        /// <summary>
        /// Two text sprites that become layers 0 and 1 of the money-falling composition.
        /// PlayShowPicked fills them with alternate blocks of the win.
        /// </summary>
        PhantomSprite[] pSprites_WWMoneyFallingFont = new PhantomSprite[2] { null, null };
        PhantomSprite[] pSprites_WWPrizesGold = new PhantomSprite[3] { null, null, null };
        PhantomSprite[] pSprites_WWPrizesGrey = new PhantomSprite[3] { null, null, null };
        /// <summary>
        /// In these per-wheel arrays, the index equals the button ID passed to PlayShowPicked.
        /// </summary>
        PhantomSprite[] pSprites_WWGrey = new PhantomSprite[3] { null, null, null };
        PhantomSprite[] pSprites_WWGold = new PhantomSprite[3] { null, null, null };
        PhantomSprite[] pSprites_WWFont = new PhantomSprite[3] { null, null, null };
        PhantomSprite[] pSprites_WWLensFlare = new PhantomSprite[3] { null, null, null };

        /// <summary>
        /// Mid position shared by every full-screen composition in this controller.
        /// </summary>
        PhantomPoint pPoint_Mid = new PhantomPoint(0.5f, 0.5f);


        /// <summary>
        /// Builds every sprite at once, so both asset maps must already be loaded when this runs.
        /// </summary>
        public EpicMonopolyWWPickemMediaController(EpicMonopolyAssetMap assetMap_Base, EpicMonopolyAroundTheBoardAssetMap assetMap_ATB, HydraPhantomButtonPalette pPalette, PhantomArrayList<int[]> pList, int iWheelMultiplier, long m_iBetPerLine)
        {
            this.assetMap_Base = assetMap_Base;
            this.assetMap_ATB = assetMap_ATB;
            this.pPalette_Buttons = pPalette;
            this.pList_Prizes = pList;
            this.iWheelMultiplier = iWheelMultiplier;
            this.m_iBetPerLine = m_iBetPerLine;
            this.InitPhantomSprites();
        }

        /// <summary>
        /// Creates every sprite hidden (fade 0) and puts text, prize and flare sprites into layers
        /// of the compositions so they move with the animation. Each wheel has one font sprite,
        /// placed in both its grey composition (layer 2) and its gold composition (layer 5). Text
        /// set for a wheel therefore shows in whichever composition is visible.
        /// </summary>
        private void InitPhantomSprites()
        {
            int i = 0;

            //Background Elements
            this.pSprite_WWBackground = new PhantomSprite();
            this.pSprite_WWBackground.CreateFromPhantomTexture(assetMap_ATB.pTexture_WaterWorksBG);
            this.pSprite_WWBackground.SetFadeLevel(0f);
            this.pSprite_WWBackground.SetMidPosition(assetMap_Base.coords_EpicMonopoly.GetMidPoint(125));
            this.pSprite_WWMoneyFalling = new PhantomSprite();
            this.pSprite_WWMoneyFalling.CreateFromAnimatingTileMap(assetMap_ATB.aeComp_WWNumbersFall.Clone());
            this.pSprite_WWMoneyFalling.SetFadeLevel(0f);
            this.pSprite_WWMoneyFalling.SetMidPosition(pPoint_Mid);
            this.pSprite_WWPickMe = new PhantomSprite();
            this.pSprite_WWPickMe.CreateFromAnimatingTileMap(assetMap_ATB.aeComp_WWIntro.Clone());
            this.pSprite_WWPickMe.SetFadeLevel(0f);
            this.pSprite_WWPickMe.SetMidPosition(pPoint_Mid);
            this.pSprite_WWMrMBlink = new PhantomSprite();
            this.pSprite_WWMrMBlink.CreateFromAnimatingTileMap(assetMap_ATB.aeComp_WWMrMBlink.Clone());
            this.pSprite_WWMrMBlink.SetFadeLevel(0f);
            this.pSprite_WWMrMBlink.SetMidPosition(pPoint_Mid);
            this.pSprite_WWMrMTurn = new PhantomSprite();
            this.pSprite_WWMrMTurn.CreateFromAnimatingTileMap(assetMap_ATB.aeComp_WWMrMTurnToLook.Clone());
            this.pSprite_WWMrMTurn.SetFadeLevel(0f);
            this.pSprite_WWMrMTurn.SetMidPosition(pPoint_Mid);
            this.pSprite_WWMrMTurnBack = new PhantomSprite();
            this.pSprite_WWMrMTurnBack.CreateFromAnimatingTileMap(assetMap_ATB.aeComp_WWMrMTurnToLook.Clone());
            this.pSprite_WWMrMTurnBack.SetFadeLevel(0f);
            this.pSprite_WWMrMTurnBack.SetMidPosition(pPoint_Mid);
            // The turn-back sprite uses the same turn-to-look composition as the turn sprite,
            // played in reverse.
            this.pSprite_WWMrMTurnBack.FlipAnimationPlayback();
            this.pSprite_WWWaterParticle = new PhantomSprite();
            this.pSprite_WWWaterParticle.CreateFromParticleSystem(assetMap_ATB.pPart_WWWaterFaucet);
            this.pSprite_WWWaterParticle.SetMidPosition(pPoint_Mid);

            //Money Falling Animatingtilemap Modification
            for (i = 0; i < this.pSprites_WWMoneyFallingFont.Length; i++)
            {
                this.pSprites_WWMoneyFallingFont[i] = new PhantomSprite();
                // Starts empty; PlayShowPicked queues the amounts shown in the falling numbers.
                this.pSprites_WWMoneyFallingFont[i].CreateFromText(string.Empty, assetMap_Base.pFont_RRGold);
                this.pSprites_WWMoneyFallingFont[i].SetDrawWithinWidth(assetMap_Base.coords_EpicMonopoly.GetRect(151).w);
                this.pSprites_WWMoneyFallingFont[i].SetScale(0.9f);
                ((AnimatingAEComposition)this.pSprite_WWMoneyFalling.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(i, this.pSprites_WWMoneyFallingFont[i]);
            }

            // Gold prize sprites show tile 0 and grey prize sprites show tile 2 of the same prize
            // tile map.
            for (i = 0; i < 3; i++)
            {
                this.pSprites_WWPrizesGold[i] = new PhantomSprite();
                this.pSprites_WWPrizesGold[i].CreateFromTileMap(assetMap_ATB.pTileMap_WWPrize);
                this.pSprites_WWPrizesGold[i].SetCurrentTile(0);
                this.pSprites_WWPrizesGrey[i] = new PhantomSprite();
                this.pSprites_WWPrizesGrey[i].CreateFromTileMap(assetMap_ATB.pTileMap_WWPrize);
                this.pSprites_WWPrizesGrey[i].SetCurrentTile(2);
                this.pSprites_WWFont[i] = new PhantomSprite();
                this.pSprites_WWFont[i].CreateFromText(string.Empty, assetMap_Base.pFont_WWGold);
                this.pSprites_WWFont[i].SetDrawWithinWidth(assetMap_Base.coords_EpicMonopoly.GetRect(151).w);
                this.pSprites_WWFont[i].SetScale(0.9f);
                this.pSprites_WWLensFlare[i] = new PhantomSprite();
                this.pSprites_WWLensFlare[i].CreateFromPhantomTexture(assetMap_Base.pTexture_LensFlare);
                this.pSprites_WWLensFlare[i].SetAdditive(true);

                // The grey composition of each wheel gets the grey prize at layer 1 and the shared
                // font at layer 2. The gold composition gets the gold prize at layer 4, the font
                // at layer 5 and the additive lens flare at layer 3.
                this.pSprites_WWGrey[i] = new PhantomSprite();
                this.pSprites_WWGrey[i].CreateFromAnimatingTileMap(assetMap_ATB.aeComp_WWGrey[i].Clone());
                this.pSprites_WWGrey[i].SetFadeLevel(0f);
                this.pSprites_WWGrey[i].SetMidPosition(pPoint_Mid);
                ((AnimatingAEComposition)this.pSprites_WWGrey[i].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(1, this.pSprites_WWPrizesGrey[i]);
                ((AnimatingAEComposition)this.pSprites_WWGrey[i].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(2, this.pSprites_WWFont[i]);

                this.pSprites_WWGold[i] = new PhantomSprite();
                this.pSprites_WWGold[i].CreateFromAnimatingTileMap(assetMap_ATB.aeComp_WWSelect[i].Clone());
                this.pSprites_WWGold[i].SetFadeLevel(0f);
                this.pSprites_WWGold[i].SetMidPosition(pPoint_Mid);
                ((AnimatingAEComposition)this.pSprites_WWGold[i].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(4, this.pSprites_WWPrizesGold[i]);
                ((AnimatingAEComposition)this.pSprites_WWGold[i].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(5, this.pSprites_WWFont[i]);
                ((AnimatingAEComposition)this.pSprites_WWGold[i].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(3, this.pSprites_WWLensFlare[i]);
            }
        }

        /// <summary>
        /// The sound player is updated but never drawn, so its queued sounds still play.
        /// </summary>
        public void Update()
        {
            int i = 0;
            this.pSprite_WWSoundPlayer.Update();
            this.pSprite_WWBackground.Update();
            this.pSprite_WWWaterParticle.Update();
            this.pSprite_WWMoneyFalling.Update();
            this.pSprite_WWPickMe.Update();
            this.pSprite_WWMrMBlink.Update();
            this.pSprite_WWMrMTurn.Update();
            this.pSprite_WWMrMTurnBack.Update();
            for (i = 0; i < 3; i++)
            {
                this.pSprites_WWGrey[i].Update();
                this.pSprites_WWGold[i].Update();
            }
        }

        /// <summary>
        /// Drawn in this order: background, water and falling money, then grey wheels, then gold
        /// wheels, with the character sprites last.
        /// </summary>
        public void Draw()
        {
            int i = 0;

            this.pSprite_WWBackground.Draw();
            this.pSprite_WWWaterParticle.Draw();
            this.pSprite_WWMoneyFalling.Draw();
            this.pSprite_WWPickMe.Draw();

            for (i = 0; i < 3; i++)
            {
                this.pSprites_WWGrey[i].Draw();
            }
            for (i = 0; i < 3; i++)
            {
                this.pSprites_WWGold[i].Draw();
            }

            this.pSprite_WWMrMBlink.Draw();
            this.pSprite_WWMrMTurn.Draw();
            this.pSprite_WWMrMTurnBack.Draw();
        }

        /// <summary>
        /// Does nothing; no sprite state is reset here between bonuses.
        /// </summary>
        public void ResetGFX()
        {
        }

        /// <summary>
        /// Waits for the water-works voice sample's length plus 500 ms, then fades in the
        /// background and blinking character over 250 ms. This method does not play the voice.
        /// Example: a 2000 ms sample gives a return of 2750.
        /// </summary>
        public float PlayIntro(float fTime)
        {
            float fStartingTime = fTime;
            float fDtnMS = 250f;

            fTime += assetMap_ATB.pSample_en_US_ATB_WaterWorks.GetSampleLength() + 500f;

            this.pSprite_WWBackground.QueueFade(fTime, 0f, 1f, fDtnMS);
            this.pSprite_WWMrMBlink.QueueFade(fTime, 0f, 1f, fDtnMS);
            this.pSprite_WWMrMBlink.QueueStartAnimation(fTime);
            fTime += fDtnMS;

            return fTime - fStartingTime;
        }

        /// <summary>
        /// Shows the pick prompt with a zero-length fade at fTime, but plays the pick voice at
        /// once, not queued. The method returns 0.
        /// </summary>
        public float PlayActivateButtons(float fTime)
        {
            float fStartingTime = fTime;

            this.pSprite_WWPickMe.QueueFade(fTime, 1f, 1f, 0f);
            this.pSprite_WWPickMe.QueueStartAnimation(fTime);

            assetMap_ATB.pSample_en_US_ATB_WaterWorksPickAWheel1.Play();

            return fTime - fStartingTime;
        }

        /// <summary>
        /// Pops the first prize entry, turns the character, hides the prompt and plays the picked
        /// wheel's gold animation. It then pours money: the total is split into random blocks shown
        /// in the two falling-number slots, and the wheel's running total is updated after each
        /// block.
        /// </summary>
        public float PlayShowPicked(float fTime, int iWinningID)
        {
            float fStartingTime = fTime;
            this.iWinningPrizeArray = pList_Prizes.PopFront();
            int iReelMultToPrizeArray = this.iWinningPrizeArray[1];
            long iCumulativeWWPrize = this.iWinningPrizeArray[0];
            float fRandomAmountStart = 1f;
            // Upper bound for one block: a fifth of the total, but never below 1. Example: a total
            // of 40 gives bounds 1 to 8, and the truncated draw is 1 to 8.
            float fRandomAmountEnd = Math.Max(iCumulativeWWPrize / 5f, fRandomAmountStart);
            long iThisBlockOfWinnings = 0;
            long iCumulativeMoneyFalling = 0;
            bool bDone = false;
            bool bShowDelayOnce = true;
            int i = 0;

            assetMap_ATB.pSample_ATBWaterWheelTurn.Play();

            //Turn Mr. M to selected wheel
            this.pSprite_WWMrMBlink.QueueFade(fTime, 0f, 0f, 0f);
            this.pSprite_WWMrMTurn.QueueFade(fTime, 1f, 1f, 0f);
            this.pSprite_WWMrMTurn.QueueStartAnimation(fTime);
            //Hide Pick Me
            this.pSprite_WWPickMe.ClearActionsQueue();
            this.pSprite_WWPickMe.QueueFade(fTime, 0f, 0f, 0f);
            //Highlight Gold Wheel
            if (iReelMultToPrizeArray != -3)
            {
                ((AnimatingAEComposition)this.pSprites_WWGold[iWinningID].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(4, null);
            }
            // For code -3 the gold composition keeps its prize layer; for any other code that
            // layer was removed just before this.
            this.pSprites_WWGold[iWinningID].QueueFade(fTime, 1f, 1f, 0f);
            this.pSprites_WWGold[iWinningID].QueueStartAnimation(fTime);
            //Set Font 
            this.pSprites_WWFont[iWinningID].SetFont(assetMap_Base.pFont_WWGold);
            // The wheel counter starts at zero money and rises as each block falls.
            this.pSprites_WWFont[iWinningID].SetText(HydraUtil.GetMoneyStringFromPennies(0, true, (m_iBetPerLine >= 100), true));

            // The pour starts only after the gold select animation has finished.
            fTime += this.pSprites_WWGold[iWinningID].GetAnimatingTileMap().GetAnimationDuration();

            //Money Falling Block
            this.pSprite_WWSoundPlayer.QueuePlaySound(fTime, assetMap_ATB.pSample_ATBWaterPour, true);
            this.pSprite_WWWaterParticle.QueueStartAnimation(fTime);
            this.pSprite_WWMoneyFalling.QueueFade(fTime, 1f, 1f, 0f);

            while (!bDone)
            {
                // Each pass of the loop replays the falling composition. The two text slots take
                // one block each, half an animation apart.
                this.pSprite_WWMoneyFalling.QueueStartAnimation(fTime);
                if (bShowDelayOnce)
                {
                    // Only the first pass adds an extra half-animation lead before the first
                    // block.
                    fTime += this.pSprite_WWMoneyFalling.GetAnimatingTileMap().GetAnimationDuration() / 2f;
                    bShowDelayOnce = false;
                }

                for (i = 0; i < this.pSprites_WWMoneyFallingFont.Length; i++)
                {
                    // The upper bound is never below 1, so each block is at least 1. If the total
                    // is 0, the first block ends the loop at once.
                    iThisBlockOfWinnings = (long)UnityEngine.Random.Range((float)fRandomAmountStart, (float)fRandomAmountEnd);
                    
                    // Cuts the last block to exactly what is left. Example: total 40, 36 already
                    // shown, draw 6; the block becomes 4 and the loop ends. If this happens in
                    // slot 0, slot 1 in the same pass gets a block of 0.
                    if (iThisBlockOfWinnings + iCumulativeMoneyFalling >= iCumulativeWWPrize)
                    {
                        iThisBlockOfWinnings = iCumulativeWWPrize - iCumulativeMoneyFalling;
                        bDone = true;
                    }
                    iCumulativeMoneyFalling += iThisBlockOfWinnings;
                    

                    // A block of 0 leaves its slot blank and plays no ding.
                    if (iThisBlockOfWinnings > 0)
                    {
                        // The multiplier is applied here, since iCumulativeWWPrize is kept in
                        // prize units.
                        this.pSprites_WWMoneyFallingFont[i].QueueChangeText(fTime, HydraUtil.GetMoneyStringFromPennies(iThisBlockOfWinnings * this.iWheelMultiplier * m_iBetPerLine, true, (m_iBetPerLine >= 100), true));
                        // Plays a random ding from the array; the integer Range excludes the array
                        // length, so the index is always valid.
                        this.pSprites_WWMoneyFallingFont[i].QueuePlaySound(fTime, this.assetMap_ATB.pSamples_DingArray[UnityEngine.Random.Range(0, this.assetMap_ATB.pSamples_DingArray.Length)]);
                    }
                    else
                    {
                        this.pSprites_WWMoneyFallingFont[i].QueueChangeText(fTime, string.Empty);
                    }
                    // Each block adds half the falling animation's duration to fTime.
                    fTime += this.pSprite_WWMoneyFalling.GetAnimatingTileMap().GetAnimationDuration() / 2f;

                    // Shows the running total with the same multiplier and bet as the blocks, so
                    // after the last block it equals the full prize in money.
                    this.pSprites_WWFont[iWinningID].QueueChangeText(fTime, HydraUtil.GetMoneyStringFromPennies((long)(iCumulativeMoneyFalling * this.iWheelMultiplier * m_iBetPerLine), true, (m_iBetPerLine >= 100), true));
                }
            }
            // The water and the looping pour sound stop at the end of the last block.
            this.pSprite_WWWaterParticle.QueueStopAnimation(fTime);
            this.pSprite_WWSoundPlayer.QueueStopSound(fTime, assetMap_ATB.pSample_ATBWaterPour);

            return fTime - fStartingTime;
        }

        /// <summary>
        /// Turns the character back, resumes the blink after the turn-back animation, and reveals
        /// every active wheel in grey. Each active wheel takes the next prize entry in slot order.
        /// The return is the end of the last revealed animation plus 4000 ms. Example: a 1500 ms
        /// grey animation gives 1000 + 1500 + 4000 = 6500.
        /// </summary>
        public float PlayShowUnpicked(float fTime)
        {
            float fStartingTime = fTime;
            float fSepDelay = 1000f;
            int i = 0;

            //Turn Back
            this.pSprite_WWMrMTurn.QueueFade(fTime, 0f, 0f, 0f);
            this.pSprite_WWMrMTurnBack.QueueFade(fTime, 1f, 1f, 0f);
            this.pSprite_WWMrMTurnBack.QueueStartAnimation(fTime);
            this.pSprite_WWMrMBlink.QueueFade(fTime + this.pSprite_WWMrMTurnBack.GetAnimatingTileMap().GetAnimationDuration(), 1f, 1f, 0f);

            for (i = 0; i < 3; i++)
            {
                if (pPalette_Buttons.GetChildActive(i))
                {
                    // Every grey wheel starts 1000 ms after the start, so all revealed wheels
                    // animate together.
                    fTime = fStartingTime + fSepDelay;

                    int[] iPrizeToAdd = pList_Prizes.PopFront();
                    int iReelMult = iPrizeToAdd[1];
                    int iPrize = iPrizeToAdd[0];

                    if (iReelMult != -3)
                    {//Extra Turn will keep the visible spinning wheel
                        ((AnimatingAEComposition)this.pSprites_WWGrey[i].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(1, null);
                    }

                    this.pSprites_WWGrey[i].QueueFade(fTime, 1f, 1f, 0f);
                    this.pSprites_WWGrey[i].QueueStartAnimation(fTime);
                    // The font sprite is shared with the gold composition, so its font is switched
                    // to grey before the text is set.
                    this.pSprites_WWFont[i].SetFont(assetMap_Base.pFont_WWGrey);
                    this.pSprites_WWFont[i].SetText(HydraUtil.GetMoneyStringFromPennies(iPrize * this.iWheelMultiplier * m_iBetPerLine, true, (m_iBetPerLine >= 100), true));
                    fTime += this.pSprites_WWGrey[i].GetAnimatingTileMap().GetAnimationDuration();
                }
            }

            // With no active wheel, fTime is still at the start, so the return is 4000.
            fTime += fSepDelay * 4;
            return fTime - fStartingTime;
        }

        /// <summary>
        /// Fades the background, blink, wheels and fonts from their current levels to 0 over 250
        /// ms. fTime is not advanced, so this method returns 0.
        /// </summary>
        public float PlayOutro(float fTime)
        {
            float fStartingTime = fTime;
            float fDtnMS = 250f;
            int i = 0;

            this.pSprite_WWBackground.QueueFade(fTime, this.pSprite_WWBackground.GetFadeLevel(), 0f, fDtnMS);
            this.pSprite_WWMrMBlink.QueueFade(fTime, this.pSprite_WWMrMBlink.GetFadeLevel(), 0f, fDtnMS);
            
            for (i = 0; i < 3; i++)
            {
                this.pSprites_WWGold[i].QueueFade(fTime, this.pSprites_WWGold[i].GetFadeLevel(), 0f, fDtnMS);
                this.pSprites_WWGrey[i].QueueFade(fTime, this.pSprites_WWGrey[i].GetFadeLevel(), 0f, fDtnMS);
                this.pSprites_WWFont[i].QueueFade(fTime, this.pSprites_WWFont[i].GetFadeLevel(), 0f, fDtnMS);
            }
            
            return fTime - fStartingTime;
        }

        /// <summary>
        /// Does nothing and returns 0, so paying adds no time in this controller.
        /// </summary>
        public float PlayPayAndLeave(float fTime)
        {
            return 0f;
        }

        /// <summary>
        /// Calls nullPointers on the background, water, money-falling, prompt and character
        /// sprites, and on each wheel's grey and gold composition.
        /// </summary>
        public void DeInit()
        {
            int i = 0;
            this.pSprite_WWBackground.nullPointers();
            this.pSprite_WWWaterParticle.nullPointers();
            this.pSprite_WWMoneyFalling.nullPointers();
            this.pSprite_WWPickMe.nullPointers();
            this.pSprite_WWMrMBlink.nullPointers();
            this.pSprite_WWMrMTurn.nullPointers();
            this.pSprite_WWMrMTurnBack.nullPointers();

            for (i = 0; i < 3; i++)
            {
                this.pSprites_WWGrey[i].nullPointers();
                this.pSprites_WWGold[i].nullPointers();
            }
        }

        /// <summary>
        /// Always false, so each water-wheel bonus allows exactly one pick.
        /// </summary>
        public bool ShouldPickAgain(int iWinningID)
        {
            return false;
        }
    }
}
