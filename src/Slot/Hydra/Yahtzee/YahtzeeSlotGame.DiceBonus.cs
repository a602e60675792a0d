namespace RENNOTIA.Foundation.Slot.Hydra.Yahtzee
{
    /// <summary>
    /// The dice bonus's rounds: the player touches the cup, the dice not yet kept are rolled onto
    /// the table, the dice of the face shown most (two or more) are kept, up to three rolls or
    /// until all five are kept; the tally pays the prize for the kept dice (no pair goes to the
    /// chance feature) and a Yahtzee plays the bonus once more back to back.
    /// </summary>
    public partial class YahtzeeSlotGame : HydraReelSlotGame
    {
        // the rolls a bonus round takes at most
        private const int ROLLS_PER_ROUND = 3;

        // set once the player has touched the cup in this roll
        private bool bCupShaken;

        protected virtual void UpdateYahtzeeBonusTransIn()
        {
            if (pSprite_Timer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        protected virtual void InitYahtzeeBonusCupShake()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            yahtzeeBonusRoundNum++;
            InitYahtzeeBonusPrizes();
            bCupShaken = false;

            pSprite_BonusInfoOne.QueueFade(fTime, 0f, 250f);
            pSprite_BonusMessages[YahtzeeSlotGameEnums.BONUS_MESSAGE_TOUCH_CUP].QueueFade(fTime, 1f, 250f);
            pSprite_CupShake.QueueFade(fTime, 1f, 250f);
        }

        protected virtual void UpdateYahtzeeBonusCupShake()
        {
            if (!bCupShaken && (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled))
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();
                PhantomSample pShake = pAssetMap_Yahtzee.pSample_DiceShake[yahtzeeBonusRoundNum - 1];

                bCupShaken = true;
                pSprite_ClickToStart[0].QueueFade(fTime, 0f, 250f);
                pSprite_BonusMessages[YahtzeeSlotGameEnums.BONUS_MESSAGE_TOUCH_CUP].QueueFade(fTime, 0f, 250f);

                pSprite_SoundTimer.QueuePlaySound(fTime, pShake, true);
                pSprite_CupShake.QueueStartAnimation(fTime);
                fTime += pSprite_CupShake.GetAnimatingTileMap().GetAnimationDuration() + 300f;
                pSprite_SoundTimer.QueueStopSound(fTime, pShake);
                pSprite_CupShake.QueueFade(fTime, 0f, 250f);
                pSprite_Timer.QueueDummyAction(fTime, 1f);
            }
            else if (bCupShaken && pSprite_Timer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        protected virtual void InitYahtzeeBonusDiceRoll()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            YahtzeeMathClass yahtzeeMath = mathModel as YahtzeeMathClass;
            int i;

            // The dice not kept land on free spots of the table.
            PhantomArrayList<int> pSpots = GenerateUniqueRandomNumbers(YahtzeeSlotGameEnums.COORDS_LandingDice1_Bonus,
                YahtzeeSlotGameEnums.COORDS_LandingDice7_Bonus + 1, rolledDiceStorage.Size(), GetAlreadyUsedDiceCoordEnums(lockedDiceStorage));
            for (i = 0; i < rolledDiceStorage.Size(); i++)
            {
                YahtzeeBonusDice pDie = rolledDiceStorage.At(i);
                // a cheat lands its faces (1 to 6) in turn, a roll takes one from the math
                int iFace = (bonusCheatEnabled && i < cheatDiceSurface.Size()) ? cheatDiceSurface.At(i) : yahtzeeMath.GetRollOfDie();

                pDie.QueueFadeLanded(fTime, 0f, 0f);
                pDie.SetNumberAndOrientation(iFace - 1, UnityEngine.Random.Range(0, 3));
                pDie.SetMidPosition(pList_YahtzeeCoords.At(pSpots.At(i)).Center(), pSpots.At(i));
                pDie.QueueFadeLanded(fTime, 1f, 250f);
            }

            // The face shown most, on two dice or more, is kept (the kept dice show it already).
            ResetDiceLandedSurfaceCounter();
            for (i = 0; i < lockedDiceStorage.Size(); i++)
                diceLandedSurfaceCounter[lockedDiceStorage.At(i).number]++;
            for (i = 0; i < rolledDiceStorage.Size(); i++)
                diceLandedSurfaceCounter[rolledDiceStorage.At(i).number]++;
            int iKeptFace = FindGreatestMatchedDiceSurface();
            bool bMatched = diceLandedSurfaceCounter[iKeptFace] >= 2;

            fTime += 1000f;
            if (bMatched)
            {
                for (i = rolledDiceStorage.Size() - 1; i >= 0; i--)
                {
                    YahtzeeBonusDice pDie = rolledDiceStorage.At(i);
                    if (pDie.number != iKeptFace)
                        continue;

                    int iKeepSpot = 150 + lockedDiceStorage.Size();
                    pDie.Lock(true);
                    pDie.QueueFadeLanded(fTime, 0f, 250f);
                    pDie.SetMidPosition(pList_YahtzeeCoords.At(iKeepSpot).Center(), iKeepSpot);
                    pDie.QueueFadeLocked(fTime, 1f, 250f);
                    pSprite_BonusKeepDiceDisplay[lockedDiceStorage.Size()].QueueFade(fTime, 1f, 250f);
                    lockedDiceStorage.Add(pDie);
                    rolledDiceStorage.RemoveAt(i);
                }
                pSprite_SoundTimer.QueuePlaySound(fTime, GetRandomCheerSample(lockedDiceStorage.Size() >= 4 ? 3 : lockedDiceStorage.Size() == 3 ? 2 : 1));
            }
            else
            {
                pSprite_SoundTimer.QueuePlaySound(fTime, GetRandomNoMatchingCrowdCheer());
            }

            // Another roll while dice are left and rolls remain; the next roll comes first.
            if (lockedDiceStorage.Size() < 5 && yahtzeeBonusRoundNum < ROLLS_PER_ROUND)
            {
                pSprite_BonusMessages[YahtzeeSlotGameEnums.BONUS_MESSAGE_ROLL_AGAIN].QueueFade(fTime, 1f, 250f);
                AddYahtzeeBonusDiceRollToQueue(m_BonusQueue, true);
                AddYahtzeeBonusCupShakeToQueue(m_BonusQueue, true);
            }

            pSprite_Timer.QueueDummyAction(fTime + 1000f, 1f);
        }

        protected virtual void UpdateYahtzeeBonusDiceRoll()
        {
            if (pSprite_Timer.ActionsComplete())
            {
                pSprite_BonusMessages[YahtzeeSlotGameEnums.BONUS_MESSAGE_ROLL_AGAIN].SetFadeLevel(0f);
                CheckPayoutStatus();
            }
        }

        protected virtual void InitYahtzeeBonusTally()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            int iKept = lockedDiceStorage.Size();

            // No pair kept: the chance feature pays instead.
            if (iKept < 2)
            {
                AddYahtzeeBonusChanceFeatureToQueue(m_BonusQueue, true);
                pSprite_Timer.QueueDummyAction(fTime, 1f);
                return;
            }

            long lPrize = yahtzeeBonusPrizes[iKept];
            yahtzeeBonusWinAmount += lPrize;

            pSprite_Tally.QueueFade(fTime, 1f, 250f);
            pSprite_TallyLogo.QueueFade(fTime, 1f, 250f);
            pSprite_TallyTextWhite.SetText(YahtzeeUtil.GetMoneyStringFromPennies(lPrize, true, false, 2, m_iBetPerLine));
            pSprite_TallyTextWhite.QueueFade(fTime, 1f, 250f);
            pSprite_SoundTimer.QueuePlaySound(fTime, GetRandomCheerSample(iKept == 5 ? 3 : iKept == 4 ? 2 : 1));

            fTime += 3000f;
            pSprite_Tally.QueueFade(fTime, 0f, 250f);
            pSprite_TallyLogo.QueueFade(fTime, 0f, 250f);
            pSprite_TallyTextWhite.QueueFade(fTime, 0f, 250f);

            // A Yahtzee in the first round plays the dice again, back to back.
            if (iKept == 5 && !doingYahtzeeBonusBackToBack)
            {
                AddYahtzeeBonusBackToBackToQueue(m_BonusQueue, true);
            }

            pSprite_Timer.QueueDummyAction(fTime + 250f, 1f);
        }

        protected virtual void UpdateYahtzeeBonusTally()
        {
            if (pSprite_Timer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        protected virtual void InitYahtzeeBonusBackToBack()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            // All five dice go back in the cup for a new round.
            doingYahtzeeBonusBackToBack = true;
            yahtzeeBonusRoundNum = 0;
            for (int i = 0; i < lockedDiceStorage.Size(); i++)
            {
                YahtzeeBonusDice pDie = lockedDiceStorage.At(i);
                pDie.QueueFadeLocked(fTime, 0f, 250f);
                pDie.Lock(false);
                rolledDiceStorage.Add(pDie);
                pSprite_BonusKeepDiceDisplay[i].QueueFade(fTime, 0f, 250f);
            }
            lockedDiceStorage.Clear();
            for (int i = 0; i < rolledDiceStorage.Size(); i++)
            {
                rolledDiceStorage.At(i).QueueFadeLanded(fTime, 0f, 250f);
            }

            pSprite_B2B_Text_Back2Back.QueueFade(fTime, 1f, 250f);
            fTime += 2000f;
            pSprite_B2B_Text_Back2Back.QueueFade(fTime, 0f, 250f);

            // queued in front: cup shake, roll and tally of the new round
            AddYahtzeeBonusTallyToQueue(m_BonusQueue, true);
            AddYahtzeeBonusDiceRollToQueue(m_BonusQueue, true);
            AddYahtzeeBonusCupShakeToQueue(m_BonusQueue, true);

            pSprite_Timer.QueueDummyAction(fTime, 1f);
        }

        protected virtual void UpdateYahtzeeBonusBackToBack()
        {
            if (pSprite_Timer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }
    }
}
