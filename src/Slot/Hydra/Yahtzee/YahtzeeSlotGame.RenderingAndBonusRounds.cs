/*
 * Draws this game's extra sprite layers and runs its bonus rounds as phases chosen by a numeric
 * bonus ID. Each render override calls the base and then draws its own sprites. RenderGameOverlay
 * picks between the normal corner display and the three feature screens using the
 * doingYahtzeeBonus, doing42Yahtzee and doingWildMultiplier flags. InitBonus and UpdateBonus send
 * each bonus ID to a matching Init/Update pair. The Init methods queue timed fades, animations and
 * sounds from the current clock, and the Update methods shown here poll ActionsComplete each frame
 * before handing control back through CheckPayoutStatus. Landed reels stop the next reel in turn
 * and count symbol index 10 across a spin, and ResetSpinBasedVariables clears that count and the
 * leftover wild multiplier display before the next spin.
 */
using RENNOTIA.Foundation.Slot.Hydra.Yahtzee;

namespace RENNOTIA.Foundation.Slot.Hydra.Yahtzee
{
    public partial class YahtzeeSlotGame : HydraReelSlotGame
    {
        /// <summary>
        /// Sets the bonus plate's scale from reelPlateXScale and reelPlateYScale on every frame, so
        /// a change to those fields takes effect at once. The bonus plate is drawn even when its
        /// fade level is 0, because FadeToBonusReelPlate and FadeBackToBaseReelPlate only crossfade
        /// it against spriteReelPlate. The rainbow and the reel frame are drawn after both plates.
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();

            pSprite_BonusReelPlate.SetXScale(reelPlateXScale);
            pSprite_BonusReelPlate.SetYScale(reelPlateYScale);
            pSprite_BonusReelPlate.Draw();
            pSprite_RainbowAnim.Draw();
            pSprite_ReelFrame.Draw();
        }

        public override void RenderGameLogoAndInfoBanners()
        {
            base.RenderGameLogoAndInfoBanners();
            pSprite_Logo.Draw();
        }

        public override void RenderPreSymbolLayer()
        {
            base.RenderPreSymbolLayer();
            // pSprite_BonusIconsNoneActive is indexed by the length of pSprite_BonusIconsActive,
            // so it must be at least as long. The inactive icon is drawn first and the active icon
            // over it; InitBonusLanded fades in the active icon at slot numBonusSymbolsLanded - 1.
            for (int i = 0; i < pSprite_BonusIconsActive.Length; ++i)
            {
                pSprite_BonusIconsNoneActive[i].Draw();
                pSprite_BonusIconsActive[i].Draw();
            }

            pButton_PlayBonus.Draw();
            pSprite_PlayBonus.Draw();

            // SetSlotToPayout leaves at most one of these text sprites at fade level 1, so drawing
            // all of them shows only the text chosen for the current bonus symbol count.
            for (int i = 0; i < pSprite_PlayBonusTexts.Length; ++i)
            {
                pSprite_PlayBonusTexts[i].Draw();
            }
        }

        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();
            pSprite_BonusAnim.Draw();
            pSprite_BonusGlow.Draw();
        }

        /// <summary>
        /// Does not call the base. The roll and wild symbol animations share one index, so
        /// pSprite_WildSymbolAnims must be at least as long as pSprite_RollSymbolAnims.
        /// </summary>
        public override void RenderPaylineOverlayLayer()
        {
            for (int i = 0; i < pSprite_RollSymbolAnims.Length; ++i)
            {
                pSprite_RollSymbolAnims[i].Draw();
                pSprite_WildSymbolAnims[i].Draw();
            }

            // The wild multiplier symbol overlays are skipped while any feature flag is set. They
            // therefore appear only after UpdateWildMultiplier clears doingWildMultiplier, and
            // they stay until ResetSpinBasedVariables sets them to fade level 0.
            if (!doingYahtzeeBonus && !doingWildMultiplier && !doing42Yahtzee)
            {
                for (int i = 0; i < pSprites_WildMultiplierSymbolOverlay.Length; ++i)
                {
                    pSprites_WildMultiplierSymbolOverlay[i].Draw();
                }
            }
        }

        /// <summary>
        /// The three flags are tested separately, so if more than one is set, every matching screen
        /// is drawn, in the order Yahtzee bonus, 42 Yahtzee, wild multiplier.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            // RenderWildMultiplier draws the swoosh and the corner font itself, and this branch
            // requires that doingWildMultiplier is false, so neither sprite is drawn twice in one
            // frame.
            if (!doingYahtzeeBonus && !doingWildMultiplier && !doing42Yahtzee)
            {
                pSprite_TumblerSwoosh.Draw();
                pSprite_WildMultiplierCornerFont.Draw();
            }

            if (doingYahtzeeBonus)
            {
                RenderYahtzeeBonus();
            }

            if (doing42Yahtzee)
            {
                Render42Yahtzee();
            }

            if (doingWildMultiplier)
            {
                RenderWildMultiplier();
            }
        }

        /// <summary>
        /// Draws every sprite of the wild multiplier screen on each frame; what is visible at any
        /// moment comes from the fades and animations that InitWildMultiplier queued on a timeline.
        /// </summary>
        public virtual void RenderWildMultiplier()
        {
            pSprite_BlackBox.Draw();
            pSprite_WildMultiplierActive.Draw();
            pSprite_CornerTumbler.Draw();
            pSprite_TumblerSwoosh.Draw();
            pSprite_TableFrame.Draw();
            pSprite_CharacterCelebrationAnim.Draw();
            pSprite_WildMultiplierBurst.Draw();
            pSprite_WildMultiplierMeter.Draw();
            pSprite_WildMultiplierAndPlus.Draw();
            // Both dice are drawn here; UpdateWildMultiplier pins each one's tile-map frame to its
            // rolled face once its queued actions finish.
            for (int i = 0; i < pSprites_WildMultiplierDice.Length; ++i)
            {
                pSprites_WildMultiplierDice[i].Draw();
            }
            pSprite_WildMultiplierEqualSign.Draw();
            pSprite_WildMultiplierMessageBarFont.Draw();
            pSprite_WildMultiplierFont.Draw();
            pSprite_WildMultiplierCornerFont.Draw();
            pSprite_CupShake_WildMultiplier.Draw();
        }

        /// <summary>
        /// Draws every sprite of the dice bonus screen on each frame while doingYahtzeeBonus is
        /// set; visibility comes from the fade levels queued by the bonus Init methods, not from
        /// conditions here.
        /// </summary>
        public virtual void RenderYahtzeeBonus()
        {
            pSprite_BurstAnim.Draw();
            for (int i = 0; i < pSprite_BonusMessages.Length; ++i)
            {
                pSprite_BonusMessages[i].Draw();
            }
            pSprite_PadD.Draw();
            pSprite_PadC.Draw();
            pSprite_PadB.Draw();
            for (int i = 0; i < pSprite_PadDRightGreenSquare.Length; ++i)
            {
                pSprite_PadDRightGreenSquare[i].Draw();
            }
            for (int i = 0; i < pSprite_PadCRightGreenSquare.Length; ++i)
            {
                pSprite_PadCRightGreenSquare[i].Draw();
            }
            for (int i = 0; i < pSprite_PadDLeftGreenSquare.Length; ++i)
            {
                pSprite_PadDLeftGreenSquare[i].Draw();
            }
            for (int i = 0; i < pSprite_PadCLeftGreenSquare.Length; ++i)
            {
                pSprite_PadCLeftGreenSquare[i].Draw();
            }
            for (int i = 0; i < pSprite_PadBLeftGreenSquares.Length; ++i)
            {
                pSprite_PadBLeftGreenSquares[i].Draw();
            }
            for (int i = 0; i < pSprite_PadBRightGreenSquares.Length; ++i)
            {
                pSprite_PadBRightGreenSquares[i].Draw();
            }
            for (int i = 0; i < pSprite_PadBDice.Length; ++i)
            {
                pSprite_PadBDice[i].Draw();
            }
            for (int i = 0; i < pSprite_PadBDiceMultipliers.Length; ++i)
            {
                pSprite_PadBDiceMultipliers[i].Draw();
            }

            pSprite_PadBBaseValue.Draw();

            pSprite_Logo_PadDBonus.Draw();
            pSprite_Logo_PadCBonus.Draw();

            pSprite_ChanceyLogo.Draw();
            for (int i = 0; i < pSprite_PadHands.Length; ++i)
            {
                pSprite_PadHands[i].Draw();
            }
            for (int i = 0; i < pSprite_PadMessages.Length; ++i)
            {
                pSprite_PadMessages[i].Draw();
            }
            for (int i = 0; i < pSprite_PadTexts_PadD.Length; ++i)
            {
                pSprite_PadTexts_PadD[i].Draw();
            }
            for (int i = 0; i < pSprite_AmountFont_PadDBonus.Length; ++i)
            {
                pSprite_AmountFont_PadDBonus[i].Draw();
            }
            for (int i = 0; i < pSprite_PadTexts_PadC.Length; ++i)
            {
                pSprite_PadTexts_PadC[i].Draw();
            }
            for (int i = 0; i < pSprite_AmountFont_PadCBonus.Length; ++i)
            {
                pSprite_AmountFont_PadCBonus[i].Draw();
            }
            pSprite_ButtonCase.Draw();
            // pSprite_BonusKeepDiceDisplay is indexed by the length of pSprite_BonusDiceDisplay,
            // so it must be at least as long.
            for (int i = 0; i < pSprite_BonusDiceDisplay.Length; ++i)
            {
                pSprite_BonusDiceDisplay[i].Draw();
                pSprite_BonusKeepDiceDisplay[i].Draw();
            }
            for (int i = 0; i < pSprite_BonusDiceNumberDisplayAnims.Length; ++i)
            {
                pSprite_BonusDiceNumberDisplayAnims[i].Draw();
            }
            // The number display is a two-dimensional array: GetLength(0) gives the row count and
            // GetLength(1) the column count, and every cell is drawn.
            for (int i = 0; i < pSprite_BonusDiceNumberDisplayTextures.GetLength(0); ++i)
            {
                for (int j = 0; j < pSprite_BonusDiceNumberDisplayTextures.GetLength(1); ++j)
                {
                    pSprite_BonusDiceNumberDisplayTextures[i, j].Draw();
                }
            }
            pSprite_CupShake.Draw();
            pSprite_ChanceyAnimFromCup.Draw();
            pSprite_CupShakeChanceFeatureAnim.Draw();
            // The table frame and the celebration animation are shared with the other feature
            // screens; InitYahtzeeBonusTransIn centres them on coordinates 162 and 170, and
            // InitWildMultiplier moves them to 125 and 126.
            pSprite_TableFrame.Draw();
            pSprite_CharacterCelebrationAnim.Draw();
            // Clips to the rectangle at coordinate index 162, the same rectangle the table frame
            // is centred on in InitYahtzeeBonusTransIn, so the landing dice and
            // pSprite_ChanceyAnim are cut to that area. UnSetClipRect must come right after them,
            // or every later sprite in the frame would be clipped too.
            DrawUtils.SetClipRect(pList_YahtzeeCoords.At(162));
            for (int i = 0; i < pSprite_LandingDiceAnims.Length; i++)
                pSprite_LandingDiceAnims[i].Draw();
            pSprite_ChanceyAnim.Draw();
            DrawUtils.UnSetClipRect();
            // -1 marks that no die at coordEnum 163 was found. If several dice share that value,
            // only the last index in each storage is kept.
            int chanceyTopAnimatorIndex = -1;
            int chanceyBottomAnimatorIndex = -1;
            for (int i = 0; i < rolledDiceStorage.Size(); i++)
            {
                if (rolledDiceStorage.At(i).coordEnum == 163)
                    chanceyTopAnimatorIndex = i;
                rolledDiceStorage.At(i).Draw();
            }
            for (int i = 0; i < lockedDiceStorage.Size(); i++)
            {
                if (lockedDiceStorage.At(i).coordEnum == 163)
                    chanceyBottomAnimatorIndex = i;
                lockedDiceStorage.At(i).Draw();
            }
            // Each die found at coordEnum 163 is drawn a second time after both storages, so that
            // this draw comes after every other die. For example, if rolled die 2 is at 163,
            // rolled dice 3 and 4 and all locked dice are drawn after it, and then die 2 is drawn
            // again.
            if (chanceyTopAnimatorIndex != -1)
                rolledDiceStorage.At(chanceyTopAnimatorIndex).Draw();
            if (chanceyBottomAnimatorIndex != -1)
                lockedDiceStorage.At(chanceyBottomAnimatorIndex).Draw();

            for (int i = 0; i < pSprite_Chancey.Length; i++)
                pSprite_Chancey[i].Draw();

            pSprite_BonusInfoOne.Draw();
            for (int i = 0; i < pSprite_ClickToStart.Length; i++)
                pSprite_ClickToStart[i].Draw();

            // The transition sprite is drawn after the pads and dice, so it covers them during the
            // 2500 ms that InitYahtzeeBonusTransIn keeps it faded in.
            pSprite_PartyBonusTransition.Draw();

            // The tally sprites are drawn last, above everything else on the bonus screen.
            pSprite_Tally.Draw();
            pSprite_TallyLogo.Draw();
            pSprite_ChanceTally.Draw();
            pSprite_TallyTextWhite.Draw();
            pSprite_TallyTextYellow.Draw();
            pSprite_ChanceTallyTextYellow.Draw();
            pSprite_ChanceTallyTextWhite.Draw();
            pSprite_ChanceTallyBaseValue.Draw();
            pSprite_ChanceTallyChanceMultiplier.Draw();
        }

        /// <summary>
        /// Draws every sprite of the 42 Yahtzee screen on each frame while doing42Yahtzee is set,
        /// in the same way the other screens work: visibility comes from queued fades.
        /// </summary>
        public void Render42Yahtzee()
        {
            pSprite_BlackBox.Draw();
            pSprite_CornerTumbler.Draw();
            pSprite_TumblerSwoosh.Draw();
            pSprite_4ToAYahtzeeFreeRoll.Draw();
            pSprite_PadA.Draw();
            pSprite_B2B_PadC.Draw();

            pSprite_42Yahtzee_PadHighLight_Bot.Draw();
            pSprite_42Yahtzee_PadHighLight_Top.Draw();

            pSprite_B2B_Highlight_Top.Draw();
            pSprite_B2B_Highlight_MidLeft.Draw();
            pSprite_B2B_Highlight_MidRight.Draw();
            pSprite_B2B_Highlight_BotLeft.Draw();
            pSprite_B2B_Highlight_BotRight.Draw();

            pSprite_PadA_Logo.Draw();
            pSprite_PadA_FourOfAKind.Draw();
            pSprite_Text_PadATop.Draw();
            pSprite_Text_PadABot.Draw();
            pSprite_B2B_Text_Back2Back.Draw();
            pSprite_B2B_Text_ThreeOfAKind.Draw();
            pSprite_B2B_Text_FourOfAKind.Draw();
            pSprite_B2B_Text_Yahtzee_Award.Draw();
            pSprite_B2B_Text_4OfK_Award.Draw();
            pSprite_B2B_Text_3OfK_Award.Draw();
            pSprite_TableFrame.Draw();
            pSprite_CharacterCelebrationAnim.Draw();

            // Clips only the back-to-back landing dice, to the rectangle at coordinate index 29,
            // and clears the clip before the free roll panel and the rest of the sprites.
            DrawUtils.SetClipRect(pList_YahtzeeCoords.At(29));
            for (int i = 0; i < pSprite_B2B_LandingDice.Length; ++i)
            {
                pSprite_B2B_LandingDice[i].Draw();
            }
            DrawUtils.UnSetClipRect();

            pSprite_FreeRollPanel.Draw();

            for (int i = 0; i < pSprite_42Yahtzee_GlowSmallDice.Length; ++i)
            {
                pSprite_42Yahtzee_GlowSmallDice[i].Draw();
            }
            for (int i = 0; i < pSprite_42Yahtzee_SmallDice.Length; ++i)
            {
                pSprite_42Yahtzee_SmallDice[i].Draw();
            }

            pSprite_BigDiceBlueGreen.Draw();
            pSprite_FreeRoll.Draw();
            pSprite_42Yahtzee_BigDiceOverlay.Draw();
            pSprite_42Yahtzee_LandingDice.Draw();
            pSprite_42Yahtzee_TallyScreen.Draw();
            pSprite_B2B_HappyTallyText.Draw();
            pSprite_42Yahtzee_TallyScreenText.Draw();
            pSprite_CupShake_FreeRoll.Draw();
        }

        /// <summary>
        /// Chains the reel stops: each landed reel asks for the next one, and reel 4 is treated as
        /// the last, so no further stop is requested after it. This assumes reels are numbered from
        /// 0 to 4 in reel set order.
        /// </summary>
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            base.HandleReelLandedEvent(reelSetID, reelID);
            bool reelIsLastReel = ( reelID == 4 );
            bool reelIsFourthReel = (reelID == 3);
            // Adds this reel's count of symbol index 10 to a running total for the spin.
            // ResetSpinBasedVariables sets it back to 0; without that reset, counts from the
            // previous spin would carry over.
            numRollSymbolsLanded = numRollSymbolsLanded + pListReelSets.At(reelSetID).GetNumberOfSymbolsOnReel(reelID, 10);
            // Exactly four counted symbols after reel 3 lands selects the long stop. For example,
            // one symbol on each of reels 0 to 3 gives 4, and reel 4 is stopped with 5000. Three
            // symbols, or five, give the normal 250.
            if (reelIsFourthReel && numRollSymbolsLanded == 4)
            {
                // The null check comes before IsPlaying, so a missing track at
                // iCurrentNorvaTixSoundTrack is skipped instead of dereferenced; only a track that
                // is playing is faded out.
                if (pAssetMap_Yahtzee.pSamples_Norvatix.At(iCurrentNorvaTixSoundTrack) != null && pAssetMap_Yahtzee.pSamples_Norvatix.At(iCurrentNorvaTixSoundTrack).IsPlaying(0))
                {
                    pAssetMap_Yahtzee.pSamples_Norvatix.At(iCurrentNorvaTixSoundTrack).SetFadeOut(250f, -1, 8);
                }
                // A skill stop suppresses only the anticipation sound; the 5000 stop argument is
                // still used below.
                if (!m_bDoingSkillStop)
                {
                    pAssetMap_Yahtzee.pSample_PianoAnticipationLong.Play();
                }

                pListReelSets.At(reelSetID).StopReel(reelID + 1, 5000f);
            }
            else if (!reelIsLastReel)
            {
                pListReelSets.At(reelSetID).StopReel(reelID + 1, 250f);
            }
        }

        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
        {
            base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayout);
            // With no bonus symbols landed, the button and the texts keep whatever state they
            // already had.
            if (numBonusSymbolsLanded > 0)
            {
                pButton_PlayBonus.SetEnabled(true);
                pSprite_PlayBonus.SetFadeLevel(0f);
                for (int i = 0; i < pSprite_PlayBonusTexts.Length; ++i)
                {
                    // Shows only the text at index numBonusSymbolsLanded - 1. For example, 2
                    // landed symbols show text 1 and set the others to 0. A count larger than the
                    // array length matches no index, so every text ends at 0.
                    if (i == (numBonusSymbolsLanded - 1))
                    {
                        pSprite_PlayBonusTexts[i].SetFadeLevel(1f);
                    }
                    else
                    {
                        pSprite_PlayBonusTexts[i].SetFadeLevel(0f);
                    }
                }
            }
        }

        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            // Clears the counter that HandleReelLandedEvent accumulates, so the five-second
            // anticipation check starts fresh each spin.
            numRollSymbolsLanded = 0;
            // These overlays and the corner font remain visible after the wild multiplier feature
            // ends, because UpdateWildMultiplier does not clear them; this is where they are set
            // back to fade level 0.
            for (int i = 0; i < pSprites_WildMultiplierSymbolOverlay.Length; ++i)
            {
                pSprites_WildMultiplierSymbolOverlay[i].SetFadeLevel(0f);
            }
            // Sets the total back to 1 until InitWildMultiplier computes a new one from two dice.
            iWildMultiplierTotal = 1;
            pSprite_WildMultiplierCornerFont.SetFadeLevel(0f);
            pSprite_TumblerSwoosh.SetFadeLevel(0f);
        }

        /// <summary>
        /// Both fades are queued at the same timestamp and with explicit start and end levels, so
        /// the crossfade stays in step and always starts from the full base plate, whatever the
        /// current levels are.
        /// </summary>
        public virtual void FadeToBonusReelPlate(float fDuration)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            spriteReelPlate.QueueFade(fTime, 1f, 0f, fDuration);
            pSprite_BonusReelPlate.QueueFade(fTime, 0f, 1f, fDuration);
        }

        /// <summary>
        /// This is the mirror of FadeToBonusReelPlate: the base plate goes from 0 to 1 while the
        /// bonus plate goes from 1 to 0, both from the same timestamp.
        /// </summary>
        public override void FadeBackToBaseReelPlate(float fDuration)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            spriteReelPlate.QueueFade(fTime, 0f, 1f, fDuration);
            pSprite_BonusReelPlate.QueueFade(fTime, 1f, 0f, fDuration);
        }

        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();

            // For bonus ID 8 only, the intro sound is queued 200 ms after the trigger and the
            // looping track 5400 ms after it. pSprite_SoundTimer plays each one when its time is
            // reached, not immediately.
            if (GetCurrentBonusID() == 8)
            {
                float fBonusTriggeredTime = PhantomUtil.PhantomGetTimeMS();
                pSprite_SoundTimer.QueuePlaySound(fBonusTriggeredTime + 200f, pAssetMap_Yahtzee.pSample_FreeRollMusicIntro, false);
                pSprite_SoundTimer.QueuePlaySound(fBonusTriggeredTime + 5400f, pAssetMap_Yahtzee.pSample_FreeRollMusicLoop, true);
            }
        }

        /// <summary>
        /// Bonus rounds are drawn with the same RenderGameLayers call and no extra drawing of their
        /// own; the active feature screen is chosen by the flags that RenderGameOverlay checks.
        /// </summary>
        public override void RenderBonusRound()
        {
            RenderGameLayers();
        }

        /// <summary>
        /// Every ID from 0 to 17 has exactly one branch here and in UpdateBonus. The branches are
        /// tested out of numeric order, but the IDs are distinct, so the order does not matter. Any
        /// other ID runs only the base. A new phase needs a branch in both methods, or it would be
        /// initialised without being updated, or updated without being initialised.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();

            if (GetCurrentBonusID() == 0)
            {
                InitBonusLanded();
            }
            else
            if (GetCurrentBonusID() == 1)
            {
                InitYahtzeeBonusTransIn();
            }
            else
            if (GetCurrentBonusID() == 2)
            {
                InitYahtzeeBonusCupShake();
            }
            else
            if (GetCurrentBonusID() == 4)
            {
                InitYahtzeeBonusDiceRoll();
            }
            else
            if (GetCurrentBonusID() == 7)
            {
                InitYahtzeeBonusTally();
            }
            else
            if (GetCurrentBonusID() == 5)
            {
                InitYahtzeeBonusBackToBack();
            }
            else
            if (GetCurrentBonusID() == 6)
            {
                InitYahtzeeBonusChanceFeature();
            }
            else
            if (GetCurrentBonusID() == 3)
            {
                InitYahtzeeBonusTransOut();
            }
            else
            if (GetCurrentBonusID() == 8)
            {
                Init42YahtzeeTransIn();
            }
            else
            if (GetCurrentBonusID() == 9)
            {
                Init42YahtzeeTransOut();
            }
            else
            if (GetCurrentBonusID() == 10)
            {
                Init42YahtzeeDiceMatch();
            }
            else
            if (GetCurrentBonusID() == 11)
            {
                Init42YahtzeeTally();
            }
            else
            if (GetCurrentBonusID() == 13)
            {
                Init42YahtzeeB2BTransIn();
            }
            else
            if (GetCurrentBonusID() == 14)
            {
                Init42YahtzeeB2BCalculateDice();
            }
            else
            if (GetCurrentBonusID() == 15)
            {
                Init42YahtzeeB2BHighlightDice();
            }
            else
            if (GetCurrentBonusID() == 16)
            {
                Init42YahtzeeB2BTally();
            }
            else
            if (GetCurrentBonusID() == 12)
            {
                Init42YahtzeeTotalTally();
            }
            else
            if (GetCurrentBonusID() == 17)
            {
                InitWildMultiplier();
            }
        }

        public override void UpdateBonus()
        {
            base.UpdateBonus();

            // Game layers are updated on every bonus frame before the phase-specific update runs.
            UpdateGameLayers();

            if (GetCurrentBonusID() == 0)
            {
                UpdateBonusLanded();
            }
            else
            if (GetCurrentBonusID() == 1)
            {
                UpdateYahtzeeBonusTransIn();
            }
            else
            if (GetCurrentBonusID() == 2)
            {
                UpdateYahtzeeBonusCupShake();
            }
            else
            if (GetCurrentBonusID() == 4)
            {
                UpdateYahtzeeBonusDiceRoll();
            }
            else
            if (GetCurrentBonusID() == 7)
            {
                UpdateYahtzeeBonusTally();
            }
            else
            if (GetCurrentBonusID() == 5)
            {
                UpdateYahtzeeBonusBackToBack();
            }
            else
            if (GetCurrentBonusID() == 6)
            {
                UpdateYahtzeeBonusChanceFeature();
            }
            else
            if (GetCurrentBonusID() == 3)
            {
                UpdateYahtzeeBonusTransOut();
            }
            else
            if (GetCurrentBonusID() == 8)
            {
                Update42YahtzeeTransIn();
            }
            else
            if (GetCurrentBonusID() == 9)
            {
                Update42YahtzeeTransOut();
            }
            else
            if (GetCurrentBonusID() == 10)
            {
                Update42YahtzeeDiceMatch();
            }
            else
            if (GetCurrentBonusID() == 11)
            {
                Update42YahtzeeTally();
            }
            else
            if (GetCurrentBonusID() == 13)
            {
                Update42YahtzeeB2BTransIn();
            }
            else
            if (GetCurrentBonusID() == 14)
            {
                Update42YahtzeeB2BCalculateDice();
            }
            else
            if (GetCurrentBonusID() == 15)
            {
                Update42YahtzeeB2BHighlightDice();
            }
            else
            if (GetCurrentBonusID() == 16)
            {
                Update42YahtzeeB2BTally();
            }
            else
            if (GetCurrentBonusID() == 12)
            {
                Update42YahtzeeTotalTally();
            }
            else
            if (GetCurrentBonusID() == 17)
            {
                UpdateWildMultiplier();
            }
        }

        /// <summary>
        /// Marks the bonus symbol on reel 4, then the glow for the current count, then the icon.
        /// Each step is queued 500 ms after the previous one from the same start time, so the icon
        /// fade begins 1000 ms after the animation.
        /// </summary>
        protected virtual void InitBonusLanded()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            HydraSlotReel reel = pListReelSets.At(0).GetReel(4);
            // Rows are scanned from 1 through GetNumberOfVisibleRows inclusive. If several rows
            // hold symbol index 9, each match moves pSprite_BonusAnim and queues its fade and
            // animation again, so the last match sets the final position.
            for (int i = 1; i <= reel.GetNumberOfVisibleRows(); ++i)
            {
                HydraSymbol sym = reel.GetReelSymbol(i);
                if (sym.GetIndex() == 9)
                {
                    pSprite_BonusAnim.SetMidPosition(sym.GetMidPosition());
                    pSprite_BonusAnim.QueueFade(fTime, 1f, 1f);
                    pSprite_BonusAnim.QueueStartAnimation(fTime);
                }
            }

            fTime = fTime + 500f;
            // Glow coordinates start at index 19 and step by the landed count. For example, 1
            // symbol uses coordinate 19 and 3 symbols use coordinate 21. numBonusSymbolsLanded
            // must be at least 1 here and in the two array indexes below.
            pSprite_BonusGlow.SetMidPosition(pList_YahtzeeCoords.At(19 + numBonusSymbolsLanded - 1).Center());
            pSprite_BonusGlow.QueueFade(fTime, 1f, 1f);
            pSprite_BonusGlow.QueueStartAnimation(fTime);

            fTime = fTime + 500f;
            // The sound plays at once through Play, not through the timeline, even though fTime
            // has already moved 1000 ms ahead; only the icon fade waits for that time.
            pAssetMap_Yahtzee.pSamples_BonusSymbols[numBonusSymbolsLanded - 1].Play();
            pSprite_BonusIconsActive[numBonusSymbolsLanded - 1].QueueFade(fTime, 1f, 250f);
        }

        protected virtual void UpdateBonusLanded()
        {
            // Insta spins skip waiting for the animations. In either case both sprites have their
            // animation stopped and their fade set to 0 before the payout check resumes the game
            // flow.
            if ((pSprite_BonusAnim.ActionsComplete() && pSprite_BonusGlow.ActionsComplete()) || bInstaSpinsEnabled)
            {
                float time = PhantomUtil.PhantomGetTimeMS();
                pSprite_BonusAnim.QueueStopAnimation(time);
                pSprite_BonusAnim.SetFadeLevel(0f);
                pSprite_BonusGlow.QueueStopAnimation(time);
                pSprite_BonusGlow.SetFadeLevel(0f);

                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Rolls two dice, sets iWildMultiplierTotal at once, and then, unless insta spins are on,
        /// queues the whole reveal on one timeline. With t as the start, the milestones fall at
        /// t+3512.5 (cup shake), t+4512.5 (first die), t+5012.5 (second die), t+6012.5 (operator)
        /// and t+7512.5 (result). pSprite_Timer finishes at t+10512.5, which is what
        /// UpdateWildMultiplier waits for.
        /// </summary>
        protected virtual void InitWildMultiplier()
        {
            float time = PhantomUtil.PhantomGetTimeMS();
            doingWildMultiplier = true;
            bool twoOnes = false;
            // When a cheat flag is set, its fixed face replaces that die's roll from the math
            // model; each die is decided on its own.
            if (iWildMultiplierDiceOneFaceCheatEnabled)
            {
                iWildMultiplierDiceOneFace = iWildMultiplierDiceOneFaceCheat;
            }
            else
            {
                iWildMultiplierDiceOneFace = ((YahtzeeMathClass)mathModel).GetRollOfDie();
            }
            if (iWildMultiplierDiceTwoFaceCheatEnabled)
            {
                iWildMultiplierDiceTwoFace = iWildMultiplierDiceTwoFaceCheat;
            }
            else
            {
                iWildMultiplierDiceTwoFace = ((YahtzeeMathClass)mathModel).GetRollOfDie();
            }

            // The flag is inverted: GetAddOrMultiply returning true means multiplication, and
            // false means addition.
            if (((YahtzeeMathClass)mathModel).GetAddOrMultiply())
                bWildMultiplierIsAddition = false;
            else
                bWildMultiplierIsAddition = true;

            // For example, faces 3 and 4 give 7 when added and 12 when multiplied.
            if (bWildMultiplierIsAddition)
            {
                iWildMultiplierTotal = iWildMultiplierDiceOneFace + iWildMultiplierDiceTwoFace;
            }
            else
            {
                iWildMultiplierTotal = iWildMultiplierDiceOneFace * iWildMultiplierDiceTwoFace;
            }

            // Two ones override either mode and give 11, where addition would give 2 and
            // multiplication 1. twoOnes later shortens the timeline and selects the message text.
            if (iWildMultiplierDiceOneFace == 1 && iWildMultiplierDiceTwoFace == 1)
            {
                iWildMultiplierTotal = 11;
                twoOnes = true;
            }

            // Insta spins return with the total already set and doingWildMultiplier still true;
            // UpdateWildMultiplier then goes straight to CheckPayoutStatus.
            if (bInstaSpinsEnabled)
            {
                return;
            }

            pSprite_SoundTimer.QueuePlaySound(time, pAssetMap_Yahtzee.pSample_WildShout);
            pSprite_SoundTimer.QueuePlaySound(time + 1400f, pAssetMap_Yahtzee.pSample_WildMusicLoop, true);
            pSprite_Logo.QueueFade(time, 1f, 0f, 250f);

            time += 200f;
            pSprite_WildMultiplierActive.QueueFade(time, 0f, 1f, 250f);
            pSprite_RainbowAnim.QueueFade(time, 1f, 250f);
            pSprite_RainbowAnim.QueueStartAnimation(time);

            time += 1000f;
            pSprite_RainbowAnim.QueueFade(time, 1f, 0f, 250f);
            pSprite_CornerTumbler.QueueFade(time, 0f, 1f, 250f);
            // The corner tumbler plays tile-map frames 0 to 28, starting 1200 ms after t, at the
            // same time as the table frame and the celebration sprite are moved to coordinates 125
            // and 126.
            pSprite_CornerTumbler.QueueTileMapAnimation(time, 0, 28, 16f);
            pSprite_TableFrame.SetMidPosition(pList_YahtzeeCoords.At(125).Center());
            pSprite_TableFrame.QueueFade(time, 0f, 1f, 1000f);
            pSprite_CharacterCelebrationAnim.SetMidPosition(pList_YahtzeeCoords.At(126).Center());
            pSprite_CharacterCelebrationAnim.QueueFade(time, 0f, 1f, 1000f);
            pSprite_WildMultiplierBurst.QueueFade(time, 0f, 1f, 1000f);
            pSprite_WildMultiplierMeter.QueueFade(time, 0f, 1f, 1000f);
            time += 1812.5f;

            pSprite_TumblerSwoosh.QueueFade(time, 0f, 1f, 250f);
            pSprite_TumblerSwoosh.QueueStartAnimation(time);
            time += 125f;
            pSprite_BlackBox.QueueFade(time, 0.6f, 250f);
            time += 375f;

            pSprite_CupShake_WildMultiplier.QueueFade(time, 0f, 1f, 250f);
            pSprite_CupShake_WildMultiplier.QueueStartAnimation(time);
            pSprite_SoundTimer.QueuePlaySound(time, pAssetMap_Yahtzee.pSample_WildDiceShake, true);

            time += 1000f;
            pSprite_CupShake_WildMultiplier.QueueFade(time, 1f, 0f, 250f);
            // Each die lands with its own sound on a looping flag, and each sound is faded out
            // 1187.5 ms after its die is rolled; the shake sound is faded out as the first die
            // starts.
            RollDiceWildFeature(time, iWildMultiplierDiceOneFace, 0);
            pSprite_SoundTimer.QueuePlaySound(time, pAssetMap_Yahtzee.pSample_DiceLand[0], true);
            pSprite_SoundTimer.QueueFadeOutSound(time + 187.5f + 1000f, 0f, pAssetMap_Yahtzee.pSample_DiceLand[0], false);
            pSprite_SoundTimer.QueueFadeOutSound(time, 0f, pAssetMap_Yahtzee.pSample_WildDiceShake, false);

            time += 500f;

            RollDiceWildFeature(time, iWildMultiplierDiceTwoFace, 1);
            pSprite_SoundTimer.QueuePlaySound(time, pAssetMap_Yahtzee.pSample_DiceLand[1], true);
            pSprite_SoundTimer.QueueFadeOutSound(time + 187.5f + 1000f, 0f, pAssetMap_Yahtzee.pSample_DiceLand[1], false);
            time += 1000f;
            // With two ones, the operator sprite is never faded in, but its rotation and scale are
            // still queued below.
            if (!twoOnes)
            {
                pSprite_WildMultiplierAndPlus.QueueFade(time, 0f, 1f, 0f);
            }
            // Three full turns make 1080 degrees. Addition stops 45 degrees short, at 1035, so the
            // operator's final angle differs by 45 degrees between the two modes.
            int rotationFinal = 360 * 3;
            if (bWildMultiplierIsAddition)
            {
                rotationFinal -= 45;
            }
            pSprite_WildMultiplierAndPlus.QueueRotation(time, 1500f, 0f, rotationFinal);
            pSprite_WildMultiplierAndPlus.QueueScale(time, 1f, 0.6f, 1000f);
            pSprite_SoundTimer.QueuePlaySound(time, pAssetMap_Yahtzee.pSample_XSpin);
            // Only when the two dice are not both ones does the result wait for the 1500 ms
            // rotation to finish; with two ones the result appears at t+6012.5 together with the
            // rotation start, and pSprite_Timer finishes at t+9012.5.
            if (!twoOnes)
            {
                time += 1500f;
            }

            pSprite_WildMultiplierEqualSign.QueueFade(time, 0f, 1f, 0f);
            pSprite_WildMultiplierFont.QueueFade(time, 0f, 1f, 0f);
            // The text is the total followed by X. For example, a total of 12 shows "12X" both in
            // the centre and in the corner font.
            pSprite_WildMultiplierFont.SetText(iWildMultiplierTotal + "X");
            pSprite_WildMultiplierCornerFont.QueueFade(time, 0f, 1f, 0f);
            pSprite_WildMultiplierCornerFont.SetText(iWildMultiplierTotal + "X");

            SetUpWildMultiplierSymbolOverlays(time);
            pSprite_WildMultiplierMessageBarFont.QueueFade(time, 0f, 1f, 0f);
            pSprite_WildMultiplierMessageBarFont.SetText(GetWildMultiplierText(twoOnes));

            pSprite_SoundTimer.QueueFadeOutSound(time, 150f, pAssetMap_Yahtzee.pSample_XSpin, false);
            pSprite_CharacterCelebrationAnim.QueueStartAnimation(time);
            pSprite_SoundTimer.QueuePlaySound(time, pAssetMap_Yahtzee.pSample_en_US_Crowd_CheerMedium[0]);
            pSprite_SoundTimer.QueuePlaySound(time, pAssetMap_Yahtzee.pSample_TallyAppear);
            time += 3000f;
            // The dummy action on pSprite_Timer marks the end of the feature 3000 ms after the
            // result. The music loop fades out at that same moment.
            pSprite_Timer.QueueDummyAction(time, 1f);
            pSprite_SoundTimer.QueueFadeOutSound(time, 150f, pAssetMap_Yahtzee.pSample_WildMusicLoop, false);
        }

        /// <summary>
        /// Polls on every frame. It pins the dice faces once their roll actions finish, and it ends
        /// the feature when pSprite_Timer's dummy action completes.
        /// </summary>
        protected virtual void UpdateWildMultiplier()
        {
            if(bInstaSpinsEnabled)
            {
                CheckPayoutStatus();
                return;
            }

            if (pSprites_WildMultiplierDice[0].ActionsComplete())
            {
                // The tile-map frame is the face plus 11. For example, face 3 shows frame 14 and
                // face 6 shows frame 17. It is set again on every frame after the actions
                // complete.
                pSprites_WildMultiplierDice[0].GetAnimatingTileMap().SetCurrentFrame(iWildMultiplierDiceOneFace + 11);
            }
            if (pSprites_WildMultiplierDice[1].ActionsComplete())
            {
                pSprites_WildMultiplierDice[1].GetAnimatingTileMap().SetCurrentFrame(iWildMultiplierDiceTwoFace + 11);
            }

            // Brings the logo back with a 250 ms fade and sets the screen's sprites straight to 0.
            // The corner font, the swoosh and the symbol overlays are left alone, so they stay
            // visible on the reels until ResetSpinBasedVariables.
            if (pSprite_Timer.ActionsComplete())
            {
                float timeInFrames = PhantomUtil.PhantomGetTimeMS();
                pSprite_Logo.QueueFade(timeInFrames, 0f, 1f, 250f);
                pSprite_WildMultiplierActive.SetFadeLevel(0f);
                pSprite_WildMultiplierAndPlus.SetFadeLevel(0f);
                pSprite_WildMultiplierBurst.SetFadeLevel(0f);
                pSprite_WildMultiplierEqualSign.SetFadeLevel(0f);
                pSprite_WildMultiplierFont.SetFadeLevel(0f);
                pSprite_BlackBox.SetFadeLevel(0f);
                pSprites_WildMultiplierDice[0].SetFadeLevel(0f);
                pSprites_WildMultiplierDice[1].SetFadeLevel(0f);
                pSprite_TableFrame.SetFadeLevel(0f);
                pSprite_WildMultiplierMeter.SetFadeLevel(0f);
                pSprite_CornerTumbler.SetFadeLevel(0f);
                pSprite_CharacterCelebrationAnim.SetFadeLevel(0f);
                pSprite_WildMultiplierMessageBarFont.SetFadeLevel(0f);
                // Clearing the flag before CheckPayoutStatus makes RenderGameOverlay and
                // RenderPaylineOverlayLayer switch back to drawing the corner font and the symbol
                // overlays.
                doingWildMultiplier = false;
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Starts the dice bonus. It hides the reels and the play-bonus controls, crossfades to the
        /// bonus plate, shows the transition sprite for 2500 ms, then the first pad and the prompt,
        /// creates five fresh dice, and ends with pSprite_Timer at start + 3500 ms.
        /// </summary>
        protected virtual void InitYahtzeeBonusTransIn()
        {
            float time = PhantomUtil.PhantomGetTimeMS();
            bonusCheatEnabled = false;
            // pSprite_BonusIconsNoneActive and pSprite_PlayBonusTexts are indexed by the length of
            // pSprite_BonusIconsActive, so both must be at least as long.
            for (int i = 0; i < pSprite_BonusIconsActive.Length; ++i)
            {
                pSprite_BonusIconsActive[i].QueueFade(time, 0f, 250f);
                pSprite_BonusIconsNoneActive[i].QueueFade(time, 0f, 250f);
                pSprite_PlayBonusTexts[i].SetFadeLevel(0f);
            }

            m_bNeedToCheckPayoutStatus = true;
            // Setting doingYahtzeeBonus makes RenderGameOverlay draw RenderYahtzeeBonus and hides
            // the wild multiplier corner display and the symbol overlays for as long as the bonus
            // lasts.
            doingYahtzeeBonus = true;
            pButton_PlayBonus.SetEnabled(false);
            pButton_PlayBonus.SetVisible(false);
            pSlotCelebrationManager.ResetWinAmount();
            pSprite_SoundTimer.QueuePlaySound(time, pAssetMap_Yahtzee.pSample_YahtzeeBonusIntro);
            pSprite_SoundTimer.QueuePlaySound(time, pAssetMap_Yahtzee.pSample_YahtzeeBonusBackgroundMusicIntro);
            // The intro sounds start at once. The looping background track fades in 5360 ms later,
            // over 50 ms.
            pSprite_SoundTimer.QueueFadeInSound(time + 5360f, 50f, pAssetMap_Yahtzee.pSample_YahtzeeBonusBackgroundMusicLoop, true, 100);

            FadeToBonusReelPlate(250f);

            // Coordinate 162 is also the clip rectangle that RenderYahtzeeBonus uses for the
            // landing dice, so the frame and the clipped area line up.
            pSprite_TableFrame.SetMidPosition(pList_YahtzeeCoords.At(162).Center());
            pSprite_CharacterCelebrationAnim.SetMidPosition(pList_YahtzeeCoords.At(170).Center());

            // Reel set 0 is made inactive as well as invisible while the bonus runs.
            pListReelSets.At(0).SetIsActive(false);
            pListReelSets.At(0).SetIsVisible(false);
            pSprite_ReelFrame.QueueFade(time, 0f, 250f);
            pSprite_Logo.QueueFade(time, 0f, 250f);
            pSprite_PlayBonus.QueueFade(time, 0f, 250f);
            pSprite_PartyBonusTransition.QueueFade(time, 1f, 250f);
            time = time + 2500;

            pSprite_PartyBonusTransition.QueueFade(time, 0f, 250f);
            pSprite_BonusInfoOne.QueueFade(time, 1f, 250f);
            pSprite_ClickToStart[0].QueueFade(time, 1f, 250f);
            pSprite_PadD.QueueFade(time, 1f, 250f);

            // Adds five dice with indices 0 to 4 to rolledDiceStorage. Each die receives both the
            // landed and the locked texture sets, for the left, centre and right variants.
            for (int i = 0; i < 5; ++i)
            {
                rolledDiceStorage.Add(new YahtzeeSlotGame.YahtzeeBonusDice(i, pAssetMap_Yahtzee.pTextures_DiceLandedLeft, pAssetMap_Yahtzee.pTextures_DiceLandedCenter, pAssetMap_Yahtzee.pTextures_DiceLandedRight, pAssetMap_Yahtzee.pTextures_DiceLockedLeft, pAssetMap_Yahtzee.pTextures_DiceLockedCenter, pAssetMap_Yahtzee.pTextures_DiceLockedRight));
            }

            // Replaces the counters with six zeroed entries each time the bonus starts, so counts
            // from an earlier bonus do not carry over.
            diceLandedSurfaceCounter = new int[6];
            time = time + 1000;
            // The dummy action on pSprite_Timer completes 3500 ms after the start, 1000 ms after
            // the pads appear.
            pSprite_Timer.QueueDummyAction(time, 1f);
        }
    }
}
