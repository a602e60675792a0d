/*
 * Runs the result and display stages of several Yahtzee bonus features: the Chance bonus, the exit
 * from the Yahtzee bonus, and the 4-to-a-Yahtzee free roll through its dice match and tally into
 * back-to-back. Each stage is an Init/Update pair. Init first settles the outcome from mathModel
 * rolls or cheat flags. Then, unless insta spins are on, it queues timed fades, moves and sounds
 * from one clock reading and ends with a dummy action on pSprite_Timer. Update polls that timer,
 * or the insta-spin flag, and calls CheckPayoutStatus. Die values, prizes and win amounts live in
 * fields shared across the stages, and a matching free roll appends four back-to-back stages to
 * m_BonusQueue.
 */
#region Using Statements


using System.Linq;

using UnityEngine;

using System.Xml.Serialization;

#endregion

namespace RENNOTIA.Foundation.Slot.Hydra.Yahtzee
 {
    public partial class YahtzeeSlotGame : HydraReelSlotGame
    {
        #region YahtzeeBonusChance

        /// <summary>
        /// Sets up the Chance bonus. It picks the die face first, then computes the win, then, unless
        /// insta spins are on, queues every fade, move and sound on one timeline that starts at the current time. The
        /// Update step waits for pSprite_Timer's dummy action, which is queued last.
        /// </summary>
        protected virtual void InitYahtzeeBonusChanceFeature()
        {
            // Every queued time below is an offset from this single clock reading, so the whole
            // sequence plays as one timeline; i_fTime only grows as steps are appended.
            float i_fTime = PhantomUtil.PhantomGetTimeMS();
            
            // The three ints are multiplied and stored as a long; a feature bet of 2, 5 per line
            // and 3 bonus symbols give a base of 30, which is shown through the pennies money
            // formatter.
            long bonusChanceBasePayout = m_iFeatureBet * m_iBetPerLine * numBonusSymbolsLanded;

            int dieValue;
            // The cheat path uses cheatDieSurface directly as a zero-based index, with no
            // subtraction, so it must already lie inside ChanceMultiplier, pSprite_Chancey and
            // both green-square arrays.
            if (bonusChanceCheatEnabled)
            {
                dieValue = cheatDieSurface;
            }
            else
            {
                // Subtracting one makes the roll a zero-based index; if rolls run 1 to 6, a roll
                // of 4 gives index 3. The same index later picks the multiplier, the shown die
                // face and the lit pad rows, so all three agree.
                dieValue = (mathModel as YahtzeeMathClass).GetRollOfDie() - 1;
            }

            // The win is fixed here, before the insta-spin return, so the fast path pays the same
            // amount. With the base of 30 above and a multiplier entry of 4, the win is 120.
            yahtzeeBonusWinAmount = (bonusChanceBasePayout * ChanceMultiplier[dieValue]);

            // Insta spins skip every visual and the dummy action too; the Update step then moves
            // on because of the flag itself.
            if (bInstaSpinsEnabled == true) { return; }

            // setupCode.
            pSprite_PadD.QueueFade(i_fTime, 0.0f, 150);
            pSprite_Logo_PadDBonus.QueueFade(i_fTime, 0.0f, 250);
            pSprite_PadHands[1].QueueFade(i_fTime, 0.0f, 250);
            pSprite_ChanceyLogo.QueueFade(i_fTime, 0.0f, 250);

            for (int i = 0; i < pSprite_PadTexts_PadD.Length; ++i)
            {
                pSprite_PadTexts_PadD[i].QueueFade(i_fTime, 0.0f, 250);
            }
            for (int i = 0; i < pSprite_AmountFont_PadDBonus.Length; ++i)
            {
                pSprite_AmountFont_PadDBonus[i].QueueFade(i_fTime, 0.0f, 250);
            }
            for (int i = 0; i < pSprite_BonusDiceDisplay.Length; ++i)
            {
                pSprite_BonusDiceDisplay[i].QueueFade(i_fTime, 1.0f, 250);
                pSprite_BonusKeepDiceDisplay[i].QueueFade(i_fTime, 0.0f, 250);
                pSprite_BonusDiceNumberDisplayAnims[i].QueueFade(i_fTime, 0.0f, 250);
            }
            for (int i = 0; i < pSprite_PadMessages.Length; ++i)
            {
                pSprite_PadMessages[i].QueueFade(i_fTime, 0.0f, 250);
            }

            for (int i = 0; i < pSprite_PadTexts_PadD.Length; ++i)
            {
                pSprite_PadTexts_PadD[i].QueueFade(i_fTime, 0.0f, 250);
            }
            for (int i = 0; i < pSprite_AmountFont_PadDBonus.Length; ++i)
            {
                pSprite_AmountFont_PadDBonus[i].QueueFade(i_fTime, 0.0f, 250);
            }

            pAssetMap_Yahtzee.pSample_ChanceySFX.Play();
            pSprite_BonusMessages[3].QueueFade(i_fTime, 1.0f, 250.0f);

            pSprite_PadB.QueueFade(i_fTime, 1.0f, 250.0f);
            // The base value text uses the same formatter arguments as the later tally texts, so
            // the pad and the tally show matching strings.
            pSprite_PadBBaseValue.SetText(YahtzeeUtil.GetMoneyStringFromPennies(bonusChanceBasePayout, true, false, 2, m_iBetPerLine));
            pSprite_PadBBaseValue.QueueFade(i_fTime, 1, 250.0f);
            for (int i = 0; i < pSprite_PadBDiceMultipliers.Length; ++i)
            {
                // Each label reads ChanceMultiplier by position, so that array needs at least as
                // many entries as there are pad multiplier sprites.
                pSprite_PadBDiceMultipliers[i].SetText(ChanceMultiplier[i].ToString() + "X");
                pSprite_PadBDiceMultipliers[i].QueueFade(i_fTime, 1, 250.0f);
            }
            for (int i = 0; i < pSprite_PadBDice.Length; ++i)
                pSprite_PadBDice[i].QueueFade(i_fTime, 1, 250.0f);

            pSprite_CupShakeChanceFeatureAnim.QueueFade(i_fTime, 1, 250.0f);
            // The cup fades in at the start time and begins shaking 300 ms later, together with
            // its looping shake sound.
            i_fTime += 300.0f;
            // The shake sample is picked by yahtzeeBonusRoundNum - 1, which treats the round
            // number as one-based; round 1 uses the first sample. The stop call below must use the
            // same index to end the loop.
            pSprite_SoundTimer.QueuePlaySound(i_fTime, pAssetMap_Yahtzee.pSample_DiceShake[yahtzeeBonusRoundNum - 1], true);
            pSprite_CupShakeChanceFeatureAnim.QueueStartAnimation(i_fTime);
            // Advancing by the tile map's own duration lines up the stop sound and the next step
            // with the end of the shake, whatever its length.
            i_fTime += pSprite_CupShakeChanceFeatureAnim.GetAnimatingTileMap().GetAnimationDuration();
            pSprite_SoundTimer.QueueStopSound(i_fTime, pAssetMap_Yahtzee.pSample_DiceShake[yahtzeeBonusRoundNum - 1]);

            pSprite_ChanceyAnimFromCup.QueueFade(i_fTime, 1.0f, 250.0f);
            // The character moves between two coordinate entries over exactly its animation
            // length, so the move and the frames finish together.
            pSprite_ChanceyAnimFromCup.QueueMove(i_fTime, pList_YahtzeeCoords.At(264).Center(), pList_YahtzeeCoords.At(263).Center(), pSprite_ChanceyAnimFromCup.GetAnimatingTileMap().GetAnimationDuration());
            pSprite_ChanceyAnimFromCup.QueueStartAnimation(i_fTime);
            // A fixed 3000 ms hold follows, not tied to that animation's duration.
            i_fTime += 3000.0f;

            pSprite_ChanceyAnimFromCup.QueueFade(i_fTime, 0.0f, 250.0f);
            pSprite_CupShakeChanceFeatureAnim.QueueFade(i_fTime, 0.0f, 250.0f);
            
            pSprite_TableFrame.QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_CharacterCelebrationAnim.QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_ChanceyAnim.QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_ChanceyAnim.QueueStartAnimation(i_fTime);
            i_fTime += pSprite_ChanceyAnim.GetAnimatingTileMap().GetAnimationDuration();
            // A 1 ms fade swaps the rolling animation for the static face chosen by dieValue at
            // the same moment, so no gap or overlap shows.
            pSprite_ChanceyAnim.QueueFade(i_fTime, 0.0f, 1.0f);
            pSprite_Chancey[dieValue].QueueFade(i_fTime, 1.0f, 1.0f);

            i_fTime += 700.0f;
            // 700 ms after the face appears, the left and right green squares on that same row
            // light up to mark the multiplier that applies.
            pSprite_PadBLeftGreenSquares[dieValue].QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_PadBRightGreenSquares[dieValue].QueueFade(i_fTime, 1.0f, 250.0f);

            i_fTime += 2000.0f;
            // The vertical scale is set at once, not queued, so it is already in effect when the
            // panel fades in 2000 ms later.
            pSprite_ChanceTally.SetYScale(1.4f);
            pSprite_ChanceTally.QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_ChanceTallyTextYellow.SetText("Chance");
            pSprite_ChanceTallyTextYellow.QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_ChanceTallyTextWhite.SetText(YahtzeeUtil.GetMoneyStringFromPennies(yahtzeeBonusWinAmount, true, false, 2, m_iBetPerLine));
            pSprite_ChanceTallyTextWhite.QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_ChanceTallyBaseValue.SetText("Base Value = " + YahtzeeUtil.GetMoneyStringFromPennies(bonusChanceBasePayout, true, false, 2, m_iBetPerLine));
            pSprite_ChanceTallyBaseValue.QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_ChanceTallyChanceMultiplier.SetText("Chance Multiplier = " + ChanceMultiplier[dieValue].ToString() + "X");
            pSprite_ChanceTallyChanceMultiplier.QueueFade(i_fTime, 1.0f, 250.0f);
            
            // The result stays up for 5000 ms. The full timeline is 300 + shake duration + 3000 +
            // Chancey duration + 700 + 2000 + 5000 ms from the start time.
            i_fTime += 5000.0f;
            // Clearing first drops any actions still pending on the timer, so ActionsComplete in
            // the Update step reflects only this dummy action.
            pSprite_Timer.ClearActionsQueue();
            pSprite_Timer.QueueDummyAction(i_fTime, 1.0f);
        }


        /// <summary>
        /// Leaves the Chance screen once the timeline has finished, or at once when insta spins are
        /// on. In that case the init queued no visuals, so the fades below only keep them hidden.
        /// </summary>
        protected virtual void UpdateYahtzeeBonusChanceFeature()
        {
            // Polled on each update; nothing happens until the dummy action queued by the init has
            // finished.
            if( ( pSprite_Timer.ActionsComplete() == true ) || ( bInstaSpinsEnabled == true ) )
            {
                float i_fTime = PhantomUtil.PhantomGetTimeMS();

                pSprite_BonusMessages[3].QueueFade(i_fTime, 0.0f, 250);
                pSprite_ChanceTally.QueueFade(i_fTime, 0.0f, 250);
                pSprite_ChanceTallyTextYellow.QueueFade(i_fTime, 0.0f, 250);
                pSprite_ChanceTallyTextWhite.QueueFade(i_fTime, 0.0f, 250);

                pSprite_PadB.QueueFade(i_fTime, 0.0f, 250.0f);
                pSprite_PadBBaseValue.QueueFade(i_fTime, 0.0f, 250.0f);
                for (int i = 0; i < pSprite_PadBDiceMultipliers.Length; ++i)
                    pSprite_PadBDiceMultipliers[i].QueueFade(i_fTime, 0, 250.0f);
                for (int i = 0; i < pSprite_PadBDice.Length; ++i)
                    pSprite_PadBDice[i].QueueFade(i_fTime, 0, 250.0f);
                // Every green square is faded, not just the dieValue row, so this step needs no
                // record of which row was lit.
                for (int i = 0; i < pSprite_PadBRightGreenSquares.Length; ++i)
                    pSprite_PadBRightGreenSquares[i].QueueFade(i_fTime, 0, 250.0f);
                for (int i = 0; i < pSprite_PadBLeftGreenSquares.Length; ++i)
                    pSprite_PadBLeftGreenSquares[i].QueueFade(i_fTime, 0, 250.0f);

                // cleanup from animation.
                pSprite_TableFrame.QueueFade(i_fTime, 0.0f, 250.0f);
                for (int i = 0; i < pSprite_Chancey.Length; ++i)
                    pSprite_Chancey[i].QueueFade(i_fTime, 0.0f, 250.0f);
                pSprite_CharacterCelebrationAnim.QueueFade(i_fTime, 0.0f, 250.0f);

                // others
                pSprite_ChanceTallyBaseValue.QueueFade(i_fTime, 0.0f, 250.0f);
                pSprite_ChanceTallyChanceMultiplier.QueueFade(i_fTime, 0.0f, 250.0f);

                // CheckPayoutStatus runs after all fade-outs are queued; the fades play on their
                // own sprite queues from this time.
                CheckPayoutStatus();
            }
        }

        #endregion


        #region YahtzeeBonusTransOut


        /// <summary>
        /// Closes the Yahtzee bonus: it passes the win to the reel set, clears per-bonus state,
        /// restores the base reels and queues a 250 ms dummy action. Unlike the other inits in this
        /// file, it queues its visuals even with insta spins on.
        /// </summary>
        protected virtual void InitYahtzeeBonusTransOut()
        {
            float i_fTime = PhantomUtil.PhantomGetTimeMS();

            // setupCode.
            for (int i = 0; i < pSprite_BonusIconsNoneActive.Length; ++i)
            {
                pSprite_BonusIconsNoneActive[i].QueueFade(i_fTime, 1.0f, 250);
            }
            for (int i = 0; i < pSprite_BonusDiceDisplay.Length; ++i)
            {
                pSprite_BonusDiceDisplay[i].QueueFade(i_fTime, 0.0f, 250);
                pSprite_BonusKeepDiceDisplay[i].QueueFade(i_fTime, 0.0f, 250);
                pSprite_BonusDiceNumberDisplayAnims[i].QueueFade(i_fTime, 0.0f, 250);
            }
            for (int i = 0; i < pSprite_BonusDiceNumberDisplayTextures.GetLength(0); ++i)
            {
                for (int j = 0; j < pSprite_BonusDiceNumberDisplayTextures.GetLength(1); ++j)
                {
                    pSprite_BonusDiceNumberDisplayTextures[i, j].QueueFade(i_fTime, 0.0f, 250);
                }
            }
            pSprite_ButtonCase.QueueFade(i_fTime, 0.0f, 250);
            // The play-bonus button is made visible at once rather than through a queued fade.
            pButton_PlayBonus.SetVisible(true);

            // reset independent vars for next time.
            doingYahtzeeBonusBackToBack = false;
            playBonusButtonPressed = false;
            cashOutButtonPressed = false;
            numBonusSymbolsLanded = 0;
            yahtzeeBonusRoundNum = 0;
            // Clearing both dice stores and the landed-surface counter carries nothing into the
            // next bonus; yahtzeeBonusRoundNum is back to 0, so it must be raised before any
            // lookup that subtracts one from it.
            rolledDiceStorage.Clear();
            lockedDiceStorage.Clear();
            ResetDiceLandedSurfaceCounter();

            // Order matters: the win is copied to m_i64BonusWinAmount and onto the line of the
            // newest bonus stack entry before yahtzeeBonusWinAmount is zeroed. Last() expects the
            // stack to hold at least one entry.
            m_i64BonusWinAmount = yahtzeeBonusWinAmount;
            m_CurrentBonusStack.Last().line.creditsWon = m_i64BonusWinAmount;
            // The bonus win joins reel set 0 as a winning line carrying the credits set just
            // above.
            pListReelSets.At(0).AddWinningLine(m_CurrentBonusStack.Last().line);
            yahtzeeBonusWinAmount = 0;

            // fade out background music
            pSprite_SoundTimer.QueueFadeOutSound(i_fTime, 500.0f, pAssetMap_Yahtzee.pSample_YahtzeeBonusBackgroundMusicLoop, false);

            // Reel set 0 is enabled and shown right after the plate fade is queued, so the base
            // reels are ready as the bonus layers fade.
            FadeBackToBaseReelPlate(250.0f);
            pListReelSets.At(0).SetIsActive(true);
            pListReelSets.At(0).SetIsVisible(true);

            // cleanup from animation.
            pSprite_ReelFrame.QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_Logo.QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_PlayBonus.QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_PadD.QueueFade(i_fTime, 0.0f, 250.0f);
            pSprite_ChanceyLogo.QueueFade(i_fTime, 0.0f, 250.0f);
            pSprite_Logo_PadDBonus.QueueFade(i_fTime, 0.0f, 250.0f);
            for (int i = 0; i < pSprite_PadHands.Length; ++i)
                pSprite_PadHands[i].QueueFade(i_fTime, 0.0f, 250.0f);
            for (int i = 0; i < pSprite_PadMessages.Length; ++i)
                pSprite_PadMessages[i].QueueFade(i_fTime, 0.0f, 250.0f);
            for (int i = 0; i < pSprite_PadTexts_PadD.Length; ++i)
                pSprite_PadTexts_PadD[i].QueueFade(i_fTime, 0.0f, 250.0f);
            for (int i = 0; i < pSprite_AmountFont_PadDBonus.Length; ++i)
                pSprite_AmountFont_PadDBonus[i].QueueFade(i_fTime, 0.0f, 250.0f);

            pSprite_PadC.QueueFade(i_fTime, 0.0f, 250.0f);
            pSprite_Logo_PadCBonus.QueueFade(i_fTime, 0.0f, 250.0f);
            for (int i = 0; i < pSprite_PadTexts_PadC.Length; ++i)
                pSprite_PadTexts_PadC[i].QueueFade(i_fTime, 0.0f, 250.0f);
            for (int i = 0; i < pSprite_AmountFont_PadCBonus.Length; ++i)
                pSprite_AmountFont_PadCBonus[i].QueueFade(i_fTime, 0.0f, 250.0f);

            pSprite_PadB.QueueFade(i_fTime, 0.0f, 250.0f);
            // The dummy action falls when the 250 ms fades end; the 500 ms music fade-out can
            // still be running when Update moves on.
            i_fTime += 250;

            pSprite_Timer.QueueDummyAction(i_fTime, 1.0f);
        }

        

        /// <summary>
        /// doingYahtzeeBonus is already false by the time CheckPayoutStatus runs.
        /// </summary>
        protected virtual void UpdateYahtzeeBonusTransOut()
        {
            if (pSprite_Timer.ActionsComplete() == true || bInstaSpinsEnabled == true)
            {
                doingYahtzeeBonus = false;
                CheckPayoutStatus();
            }
        }

        #endregion



        #region 42YahtzeeTransIn

        /// <summary>
        /// Starts the 4-to-a-Yahtzee free roll. It sets doing42Yahtzee and builds the prizes, then
        /// rolls one value shared by the four small dice and one for the large die, and picks the
        /// first award before any visuals. A match of the two values gives the higher award.
        /// </summary>
        protected virtual void Init42YahtzeeTransIn()
        {
            float i_fTime = PhantomUtil.PhantomGetTimeMS();
            
            doing42Yahtzee = true;
            Init42YahtzeePrizes();

            // Either cheat sets both values to 5, so they match and the matching-prize branch is
            // taken.
            if (four2YahtzeeB2BCheatEnabled || four2YahtzeeB2B5OAKCheatEnabled)
            {
                iValueOfSmallDice_42Y = 5;
                iValueOfLargeDie42Y = 5;
            }
            else
            {
                // Two separate rolls, each made zero-based by subtracting one; the small value is
                // shared by all four small dice, so only the large die decides a match.
                iValueOfSmallDice_42Y = (mathModel as YahtzeeMathClass).GetRollOfDie() - 1;
                iValueOfLargeDie42Y = (mathModel as YahtzeeMathClass).GetRollOfDie() - 1;
            }

            yahtzee42WinAmount = 0;

            // A match gives four2YahtzeePrizes[2], otherwise four2YahtzeePrizes[1]. The tally text
            // is set here, before the insta-spin return.
            if (iValueOfLargeDie42Y == iValueOfSmallDice_42Y)
            {
                pSprite_42Yahtzee_TallyScreenText.SetText(YahtzeeUtil.GetMoneyStringFromPennies(four2YahtzeePrizes[2], true, false, 2, m_iBetPerLine));
                iValueOf_42YahtzeeFirstAward = four2YahtzeePrizes[2];
            }
            else
            {
                pSprite_42Yahtzee_TallyScreenText.SetText(YahtzeeUtil.GetMoneyStringFromPennies(four2YahtzeePrizes[1], true, false, 2, m_iBetPerLine));
                iValueOf_42YahtzeeFirstAward = four2YahtzeePrizes[1];
            }


            // The values and award are stored before this return, so insta spins still have them
            // in the later stages.
            if (bInstaSpinsEnabled == true) { return; }


            #region SetupFor42Yahtzee
            // Playback info is reset before the landing dice are reused; Init42YahtzeeDiceMatch
            // later pins the same tile map to a single frame.
            pSprite_42Yahtzee_LandingDice.GetAnimatingTileMap().SetPlaybackInfo(0, 5, 16, true, 0, 0, -1);
            pSprite_Logo.QueueFade(i_fTime, 0.0f, 250.0f);
            i_fTime += 200.0f;

            pSprite_4ToAYahtzeeFreeRoll.QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_RainbowAnim.QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_RainbowAnim.QueueStartAnimation(i_fTime);
            pSprite_RainbowAnim.QueuePlaySound(i_fTime, pAssetMap_Yahtzee.pSample_Swoop, false);
            i_fTime += 1500.0f;
            pSprite_RainbowAnim.QueueFade(i_fTime, 0.0f, 250.0f);

            pSprite_CornerTumbler.QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_CornerTumbler.QueueStartAnimation(i_fTime);
            pSprite_CornerTumbler.QueuePlaySound(i_fTime, pAssetMap_Yahtzee.pSample_en_US_Crowd_FreeRoll1, false);

            // Each pad element starts one width of coordinate entry 117 to the left of its target
            // and slides right over 500 ms; one shared width keeps them moving as a block. For a
            // target centre x of 400 and a width of 200, the start x is 200.
            float tmpW = (float)pList_YahtzeeCoords.At(117).w;
            PhantomPoint tmpStart;
            tmpStart = new PhantomPoint(pList_YahtzeeCoords.At(117).Center().x - tmpW, pList_YahtzeeCoords.At(117).Center().y);
            pSprite_PadA.QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_PadA.QueueMove(i_fTime, tmpStart, pList_YahtzeeCoords.At(117).Center(), 500.0f);

            pSprite_PadA_Logo.QueueFade(i_fTime, 1.0f, 250.0f);
            tmpStart = new PhantomPoint(pList_YahtzeeCoords.At(120).Center().x - tmpW, pList_YahtzeeCoords.At(120).Center().y);
            pSprite_PadA_Logo.QueueMove(i_fTime, tmpStart, pList_YahtzeeCoords.At(120).Center(), 500.0f);

            pSprite_PadA_FourOfAKind.QueueFade(i_fTime, 1.0f, 250.0f);
            tmpStart = new PhantomPoint(pList_YahtzeeCoords.At(122).Center().x - tmpW, pList_YahtzeeCoords.At(122).Center().y);
            pSprite_PadA_FourOfAKind.QueueMove(i_fTime, tmpStart, pList_YahtzeeCoords.At(122).Center(), 500.0f);

            pSprite_Text_PadATop.SetText(YahtzeeUtil.GetMoneyStringFromPennies(four2YahtzeePrizes[2], true, false, 2, m_iBetPerLine));
            // The two prize texts fade from 0 to 1 over 1 ms, so they show at once while they
            // slide with the pad.
            pSprite_Text_PadATop.QueueFade(i_fTime, 0.0f, 1.0f, 1.0f);
            tmpStart = new PhantomPoint(pList_YahtzeeCoords.At(123).Center().x - tmpW, pList_YahtzeeCoords.At(123).Center().y);
            pSprite_Text_PadATop.QueueMove(i_fTime, tmpStart, pList_YahtzeeCoords.At(123).Center(), 500.0f);

            pSprite_Text_PadABot.SetText(YahtzeeUtil.GetMoneyStringFromPennies(four2YahtzeePrizes[1], true, false, 2, m_iBetPerLine));
            pSprite_Text_PadABot.QueueFade(i_fTime, 0.0f, 1.0f, 1.0f);
            tmpStart = new PhantomPoint(pList_YahtzeeCoords.At(124).Center().x - tmpW, pList_YahtzeeCoords.At(124).Center().y);
            pSprite_Text_PadABot.QueueMove(i_fTime, tmpStart, pList_YahtzeeCoords.At(124).Center(), 500.0f);

            // Positions are set at once, not queued, so the table frame and character are in place
            // before they fade in.
            pSprite_TableFrame.SetMidPosition(pList_YahtzeeCoords.At(29).Center());
            pSprite_TableFrame.QueueFade(i_fTime, 1.0f, 500);
            pSprite_CharacterCelebrationAnim.SetMidPosition(pList_YahtzeeCoords.At(30).Center());
            pSprite_CharacterCelebrationAnim.QueueFade(i_fTime, 1.0f, 500);
            pSprite_BigDiceBlueGreen.SetCurrentTile(0);
            pSprite_BigDiceBlueGreen.QueueFade(i_fTime, 1.0f, 500);
            pSprite_FreeRoll.QueueFade(i_fTime, 1.0f, 500);
            pSprite_FreeRollPanel.QueueFade(i_fTime, 1.0f, 500);

            // The loop count is fixed at four; every small die shows the same tile,
            // iValueOfSmallDice_42Y.
            for (int i = 0; i < 4; i++)
            {
                pSprite_42Yahtzee_SmallDice[i].SetCurrentTile(this.iValueOfSmallDice_42Y);
                pSprite_42Yahtzee_SmallDice[i].QueueFade(i_fTime, 1.0f, 500);
            }

            // These sounds use offsets from i_fTime as it stands here, before the increments
            // below, so they fall 3000 to 3500 ms after the corner tumbler starts.
            pSprite_CornerTumbler.QueueFadeOutSound(i_fTime + 3000.0f, 250.0f, pAssetMap_Yahtzee.pSample_DiceShake[0], false);
            pSprite_CornerTumbler.QueuePlaySound(i_fTime + 3000.0f, pAssetMap_Yahtzee.pSample_DiceLand[0], false);
            pSprite_CornerTumbler.QueuePlaySound(i_fTime + 3250.0f, pAssetMap_Yahtzee.pSample_DiceLand[1], false);
            pSprite_CornerTumbler.QueuePlaySound(i_fTime + 3500.0f, pAssetMap_Yahtzee.pSample_DiceLand[2], false);

            // Steps from here: swoosh at +1812.5, the dim box 125 ms later, the cup shake 375 ms
            // after that, the cup fading 1500 ms on, and the dice landing 2000 ms after the shake.
            // The landing starts 6012.5 ms from the start time, and the dummy action ends the step
            // at 7012.5 ms.
            i_fTime += 1812.5f;
            pSprite_TumblerSwoosh.QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_TumblerSwoosh.QueueStartAnimation(i_fTime);
            i_fTime += 125.0f;
            // The black box fades only to 0.6, so the scene behind stays dimmed but visible.
            pSprite_BlackBox.QueueFade(i_fTime, 0.6f, 250.0f);
            i_fTime += 375.0f;
            pSprite_CornerTumbler.QueuePlaySound(i_fTime, pAssetMap_Yahtzee.pSample_DiceShake[0], false);
            pSprite_CupShake_FreeRoll.QueueFade(i_fTime, 1.0f, 250.0f);
            pSprite_CupShake_FreeRoll.QueueStartAnimation(i_fTime);
            i_fTime += 1000;
            pSprite_TumblerSwoosh.QueueFade(i_fTime, 0.0f, 1.0f);
            pSprite_CharacterCelebrationAnim.QueueStartAnimation(i_fTime + 250.0f);
            pSprite_CupShake_FreeRoll.QueueFadeOutSound(i_fTime + 500.0f, 150.0f, pAssetMap_Yahtzee.pSample_DiceShake[0], false);
            pSprite_CupShake_FreeRoll.QueueFade(i_fTime + 500.0f, 1.0f, 0.0f, 250.0f);
            i_fTime += 1000;
            pSprite_42Yahtzee_LandingDice.QueueMove(i_fTime, pList_YahtzeeCoords.At(40).Center(), pList_YahtzeeCoords.At(41).Center(), 1000.0f);
            pSprite_42Yahtzee_LandingDice.QueueFade(i_fTime, 0.0f, 1.0f, 100.0f);
            pSprite_42Yahtzee_LandingDice.QueueStartAnimation(i_fTime);
            // The spoken number is for the small dice value and plays as the landing dice start;
            // the large die's frame is set in the next stage.
            pSprite_42Yahtzee_LandingDice.QueuePlaySound(i_fTime, this.Get42Yahtzee_RootForNumberSample(iValueOfSmallDice_42Y), false);
            pSprite_42Yahtzee_LandingDice.QueuePlaySound(i_fTime, pAssetMap_Yahtzee.pSample_DiceLand[0], false);
            pSprite_42Yahtzee_LandingDice.QueuePlaySound(i_fTime + 400.0f, pAssetMap_Yahtzee.pSample_DiceLand[1], false);
            pSprite_42Yahtzee_LandingDice.QueuePlaySound(i_fTime + 750.0f, pAssetMap_Yahtzee.pSample_DiceLand[2], false);
            pSprite_42Yahtzee_LandingDice.QueuePlaySound(i_fTime + 1000.0f, pAssetMap_Yahtzee.pSample_DiceLand[3], false);
            i_fTime += 1000.0f;

            #endregion

            pSprite_Timer.QueueDummyAction(i_fTime, 1.0f);
        }

        
        protected virtual void Update42YahtzeeTransIn()
        {
            if (pSprite_Timer.ActionsComplete() == true || bInstaSpinsEnabled == true)
            {
                CheckPayoutStatus();
            }
        }

        #endregion



        #region 42YahtzeeDiceMatch

        /// <summary>
        /// Shows the large die and marks the result. With insta spins off, it freezes the landing
        /// dice on the frame for iValueOfLargeDie42Y and plays cheers. It lights the top pad row on
        /// a match, or the bottom row otherwise, and pulses the small dice glow.
        /// </summary>
        protected virtual void Init42YahtzeeDiceMatch()
        {
            float i_fTime = PhantomUtil.PhantomGetTimeMS();

            if (bInstaSpinsEnabled == false)
            {
                pSprite_42Yahtzee_LandingDice.QueueStopAnimation(i_fTime);
                // The three calls pin the tile map to one frame, the die value plus 24; a value of
                // 2 gives frame 26. The animation is stopped first so queued playback does not
                // move it off that frame.
                pSprite_42Yahtzee_LandingDice.GetAnimatingTileMap().SetStaticFrame(iValueOfLargeDie42Y + 24);
                pSprite_42Yahtzee_LandingDice.GetAnimatingTileMap().SetPlaybackInfo(iValueOfLargeDie42Y + 24, iValueOfLargeDie42Y + 24, 16, true, 0f, 0, -1);
                pSprite_42Yahtzee_LandingDice.GetAnimatingTileMap().SetCurrentFrame(iValueOfLargeDie42Y + 24);

                pSprite_42Yahtzee_LandingDice.QueuePlaySound(i_fTime, this.GetRandomCheerSample(2), false);
                if (iValueOfLargeDie42Y == iValueOfSmallDice_42Y)
                {
                    pSprite_42Yahtzee_LandingDice.QueuePlaySound(i_fTime + 500, pAssetMap_Yahtzee.pSample_en_US_Crowd_Yahtzee, false);
                }
                else
                {
                    pSprite_42Yahtzee_LandingDice.QueuePlaySound(i_fTime + 500, pAssetMap_Yahtzee.pSample_en_US_Crowd_FourOfAKind, false);
                }

                pSprite_CharacterCelebrationAnim.QueueStartAnimation(i_fTime);

                if (iValueOfSmallDice_42Y == iValueOfLargeDie42Y)
                {
                    // A match adds 500 ms and switches the big dice art to tile 1, so the matching
                    // timeline runs 500 ms longer than the other.
                    i_fTime += 500;
                    pSprite_BigDiceBlueGreen.SetCurrentTile(1);
                }

                i_fTime += 500;
                pSprite_42Yahtzee_BigDiceOverlay.SetCurrentTile(iValueOfLargeDie42Y);
                pSprite_42Yahtzee_BigDiceOverlay.QueueFade(i_fTime - 1500, 0.0f, 1f, 50.0f);

                if (iValueOfSmallDice_42Y == iValueOfLargeDie42Y)
                {
                    i_fTime += 500;
                    pSprite_42Yahtzee_PadHighLight_Top.QueueFade(i_fTime, 1.0f, 1.0f);
                    pSprite_42Yahtzee_PadHighLight_Top.QueuePlaySound(i_fTime, pAssetMap_Yahtzee.pSample_en_US_BeforeBackToBack, false);
                }
                else
                {
                    i_fTime += 500;
                    pSprite_42Yahtzee_PadHighLight_Bot.QueueFade(i_fTime, 1.0f, 1.0f);
                }

                i_fTime += 250.0f;
                // Five fades, 250 ms apart, alternate the glow on and off, three times on and
                // twice off, so it ends lit.
                for (int i = 0; i < 4; ++i)
                {
                    pSprite_42Yahtzee_GlowSmallDice[i].QueueFade(i_fTime, 0.0f, 1f, 250);
                }
                i_fTime += 250.0f;
                for (int i = 0; i < 4; ++i)
                {
                    pSprite_42Yahtzee_GlowSmallDice[i].QueueFade(i_fTime, 1.0f, 0f, 250);
                }
                i_fTime += 250.0f;
                for (int i = 0; i < 4; ++i)
                {
                    pSprite_42Yahtzee_GlowSmallDice[i].QueueFade(i_fTime, 0.0f, 1f, 250);
                }
                i_fTime += 250.0f;
                for (int i = 0; i < 4; ++i)
                {
                    pSprite_42Yahtzee_GlowSmallDice[i].QueueFade(i_fTime, 1.0f, 0f, 250);
                }
                i_fTime += 250.0f;
                for (int i = 0; i < 4; ++i)
                {
                    pSprite_42Yahtzee_GlowSmallDice[i].QueueFade(i_fTime, 0.0f, 1f, 250);
                }

                // From the start time, the totals are 6950 ms with a match and 6450 ms without,
                // counting the 1200 ms below. With insta spins only that 1200 ms is queued, though
                // Update does not wait for it then.
                i_fTime += 3000.0f;
            }
            i_fTime += 1200.0f;


            pSprite_Timer.QueueDummyAction(i_fTime, 1.0f);
        }

        
        protected virtual void Update42YahtzeeDiceMatch()
        {
            if (pSprite_Timer.ActionsComplete() == true || bInstaSpinsEnabled == true)
            {
                CheckPayoutStatus();
            }
        }

        #endregion

        #region 42YahtzeeTally

        /// <summary>
        /// Shows the free-roll tally and, on a match, appends the back-to-back stages to
        /// m_BonusQueue. The appending also runs with insta spins on, so the fast path still
        /// reaches back-to-back.
        /// </summary>
        protected virtual void Init42YahtzeeTally()
        {
            float i_fTime = PhantomUtil.PhantomGetTimeMS();

            if (bInstaSpinsEnabled == false)
            {
                pSprite_SoundTimer.QueuePlaySound(i_fTime, pAssetMap_Yahtzee.pSample_TallyAppear, false);

                if (iValueOfSmallDice_42Y == iValueOfLargeDie42Y)
                {
                    pSprite_B2B_HappyTallyText.SetText("Yahtzee");
                }
                else
                {
                    pSprite_B2B_HappyTallyText.SetText("4 Of A Kind");
                }

                // The label fades in over the first 500 ms and out from 1000 to 1500 ms, while the
                // tally screen stays up.
                pSprite_B2B_HappyTallyText.QueueFade(i_fTime, 0.0f, 1.0f, 500.0f);
                pSprite_B2B_HappyTallyText.QueueFade(i_fTime + 1000.0f, 1.0f, 0.0f, 500.0f);

                pSprite_42Yahtzee_TallyScreen.QueueFade(i_fTime, 0.0f, 1.0f, 500.0f);
                pSprite_42Yahtzee_TallyScreenText.QueueFade(i_fTime, 0.0f, 1.0f, 500.0f);
            }

            // Only a match leads on to back-to-back; otherwise nothing is added to m_BonusQueue.
            if (iValueOfLargeDie42Y == iValueOfSmallDice_42Y)
            {
                if (bInstaSpinsEnabled == false)
                {
                    //sweet celebration, gather your stuff together for B2B.

                    //dis-appear 42 stuff and show B2B stuff on screen.
                    pSprite_42Yahtzee_TallyScreen.QueueFade(i_fTime + 2500.0f, 1.0f, 0.0f, 500.0f);
                    // Both tally pieces start fading at 2500 ms, after the dummy action at 2000
                    // ms, so they are still fading as the next stage begins.
                    pSprite_42Yahtzee_TallyScreenText.QueueFade(i_fTime + 2500.0f, 1.0f, 0.0f, 500.0f);
                }

                // The four stages are appended in this order: tally, highlight dice, calculate
                // dice, then trans-in.
                Add42YahtzeeB2BTallyToQueue(m_BonusQueue, true);
                Add42YahtzeeB2BHighlightDiceToQueue(m_BonusQueue, true);
                Add42YahtzeeB2BCalculateDiceToQueue(m_BonusQueue, true);
                Add42YahtzeeB2BTransInToQueue(m_BonusQueue, true);
            }

            if (bInstaSpinsEnabled == false)
            {
                // With insta spins on, no dummy action is queued, and Update moves on because of
                // the flag alone.
                pSprite_Timer.QueueDummyAction(i_fTime + 2000.0f, 250.0f);
            }
        }

        protected virtual void Update42YahtzeeTally()
        {
            if (pSprite_Timer.ActionsComplete() == true || bInstaSpinsEnabled == true)
            {
                CheckPayoutStatus();
            }
        }

        #endregion

        #region YahtzeeBackToBackTransIn

        /// <summary>
        /// Enters back-to-back from the free roll. It sets bHaveDoneB2B_From42YahtzeeBonus and
        /// rolls every entry of iValueOf_B2B_Dice, then clears the free-roll screen and throws five
        /// dice onto the pad.
        /// </summary>
        protected virtual void Init42YahtzeeB2BTransIn()
        {
            float i_fTime = PhantomUtil.PhantomGetTimeMS();

            bHaveDoneB2B_From42YahtzeeBonus = true;

            for (int i = 0; i < iValueOf_B2B_Dice.Length; ++i)
            {
                // The five-of-a-kind cheat sets every die to 5; otherwise each die is its own
                // zero-based roll. All rolls happen before the insta-spin return.
                if (four2YahtzeeB2B5OAKCheatEnabled)
                {
                    iValueOf_B2B_Dice[i] = 5;
                }
                else
                {
                    iValueOf_B2B_Dice[i] = (mathModel as YahtzeeMathClass).GetRollOfDie() - 1;
                }
            }

            if (bInstaSpinsEnabled == true) { return; }


            #region Setup4p2Yahtzee

            // SetFadeLevel hides these at once rather than through the queue, so they are gone
            // before any queued action starts.
            pSprite_42Yahtzee_PadHighLight_Top.SetFadeLevel(0.0f);
            pSprite_Text_PadABot.SetFadeLevel(0.0f);
            pSprite_Text_PadATop.SetFadeLevel(0.0f);
            pSprite_PadA_FourOfAKind.SetFadeLevel(0.0f);

            // 1 ms fades from 1 to 0 clear the free-roll pieces at the start time, and the
            // back-to-back pad and labels below appear the same way.
            pSprite_BigDiceBlueGreen.QueueFade(i_fTime, 1.0f, 0.0f, 1.0f);
            pSprite_FreeRollPanel.QueueFade(i_fTime, 1.0f, 0.0f, 1.0f);
            pSprite_42Yahtzee_BigDiceOverlay.QueueFade(i_fTime, 1.0f, 0.0f, 1.0f);
            pSprite_FreeRoll.QueueFade(i_fTime, 1.0f, 0.0f, 1.0f);
            pSprite_42Yahtzee_LandingDice.QueueFade(i_fTime, 1.0f, 0.0f, 1.0f);

            for (int i = 0; i < 4; ++i)
            {
                pSprite_42Yahtzee_SmallDice[i].QueueFade(i_fTime, 1.0f, 0.0f, 1.0f);
                pSprite_42Yahtzee_GlowSmallDice[i].QueueFade(i_fTime, 1.0f, 0.0f, 1.0f);
            }

            pSprite_B2B_PadC.QueueFade(i_fTime, 0.0f, 1.0f, 1.0f);
            pSprite_B2B_Text_Back2Back.QueueFade(i_fTime, 0.0f, 1.0f, 1.0f);
            pSprite_B2B_Text_ThreeOfAKind.QueueFade(i_fTime, 0.0f, 1.0f, 1.0f);
            pSprite_B2B_Text_FourOfAKind.QueueFade(i_fTime, 0.0f, 1.0f, 1.0f);
            // On the award labels, the Yahtzee row shows four2YahtzeePrizes[3], four of a kind
            // shows [1] and three of a kind shows [0]; index 2 is not used here.
            pSprite_B2B_Text_Yahtzee_Award.SetText(YahtzeeUtil.GetMoneyStringFromPennies(four2YahtzeePrizes[3], true, false, 2, m_iBetPerLine));
            pSprite_B2B_Text_4OfK_Award.SetText(YahtzeeUtil.GetMoneyStringFromPennies(four2YahtzeePrizes[1], true, false, 2, m_iBetPerLine));
            pSprite_B2B_Text_3OfK_Award.SetText(YahtzeeUtil.GetMoneyStringFromPennies(four2YahtzeePrizes[0], true, false, 2, m_iBetPerLine));
            pSprite_B2B_Text_Yahtzee_Award.QueueFade(i_fTime, 0.0f, 1.0f, 1.0f);
            pSprite_B2B_Text_4OfK_Award.QueueFade(i_fTime, 0.0f, 1.0f, 1.0f);
            pSprite_B2B_Text_3OfK_Award.QueueFade(i_fTime, 0.0f, 1.0f, 1.0f);
            i_fTime += 250;

            pSprite_CornerTumbler.SetFadeLevel(0.0f);
            pSprite_TumblerSwoosh.QueueFade(i_fTime, 0.0f, 1.0f, 250.0f);
            pSprite_TumblerSwoosh.QueueStartAnimation(i_fTime);
            pSprite_TumblerSwoosh.QueuePlaySound(i_fTime, pAssetMap_Yahtzee.pSample_DiceShake[0], false);
            i_fTime += 437.5f;
            pSprite_CupShake_FreeRoll.QueueFade(i_fTime, 0.0f, 1.0f, 250.0f);
            pSprite_CupShake_FreeRoll.QueueStartAnimation(i_fTime);
            i_fTime += 1000;
            pSprite_CupShake_FreeRoll.QueueFade(i_fTime, 1.0f, 0.0f, 250.0f);
            pSprite_CupShake_FreeRoll.QueueFadeOutSound(i_fTime, 500.0f, pAssetMap_Yahtzee.pSample_DiceShake[0], false);

            // Seven landing sounds, from 0 to 800 ms after the cup fade begins, are queued on the
            // happy tally text sprite.
            pSprite_B2B_HappyTallyText.QueuePlaySound(i_fTime, pAssetMap_Yahtzee.pSample_DiceLand[0], false);
            pSprite_B2B_HappyTallyText.QueuePlaySound(i_fTime + 150.0f, pAssetMap_Yahtzee.pSample_DiceLand[1], false);
            pSprite_B2B_HappyTallyText.QueuePlaySound(i_fTime + 300.0f, pAssetMap_Yahtzee.pSample_DiceLand[2], false);
            pSprite_B2B_HappyTallyText.QueuePlaySound(i_fTime + 450.0f, pAssetMap_Yahtzee.pSample_DiceLand[3], false);
            pSprite_B2B_HappyTallyText.QueuePlaySound(i_fTime + 500.0f, pAssetMap_Yahtzee.pSample_DiceLand[4], false);
            pSprite_B2B_HappyTallyText.QueuePlaySound(i_fTime + 650.0f, pAssetMap_Yahtzee.pSample_DiceLand[1], false);
            pSprite_B2B_HappyTallyText.QueuePlaySound(i_fTime + 800.0f, pAssetMap_Yahtzee.pSample_DiceLand[0], false);
            
            // Each of five landing dice starts at coordinate entry 40 and flies for 1000 ms to its
            // own slot, entries 42 to 46; the count is fixed at five, not read from the array
            // length.
            for (int i = 0; i < 5; ++i)
            {
                pSprite_B2B_LandingDice[i].QueueStartAnimation(i_fTime);
                pSprite_B2B_LandingDice[i].QueueMove(i_fTime, pList_YahtzeeCoords.At(40).Center(), pList_YahtzeeCoords.At(42 + i).Center(), 1000.0f);
                pSprite_B2B_LandingDice[i].QueueFade(i_fTime, 0.0f, 1.0f, 1.0f);
            }

            // The 1100 ms wait covers the 1000 ms flight. The total from the start time is 250 +
            // 437.5 + 1000 + 1100 = 2787.5 ms, followed by a 100 ms dummy action.
            i_fTime += 1100;

            #endregion

            pSprite_Timer.QueueDummyAction(i_fTime, 100.0f);
        }

        #endregion
    }
}
