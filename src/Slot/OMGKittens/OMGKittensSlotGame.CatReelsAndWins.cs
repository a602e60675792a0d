/*
 * Extends the five-reel slot game with a second set of cat reels, pSlotReels_Cats, that spin,
 * stop, fade, save and restore alongside the main slotReels. Most overrides call the base version
 * first and then repeat the step for each cat reel. A spin picks a random main-reel stop and takes
 * the cat stop from GetCatReelStopPosition, which can be forced through iReelCheat. The math model
 * decides whether the fifth cat is a multiplier and what its value is. Win handling picks payout
 * audio from the win-to-bet ratio, pulses the reel frame scale and applies a free-spin win floor.
 * SetSavedReels creates the saved cat reels that the restore, clear and saved-fade methods later
 * use.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.OMGKittens
{
    public partial class OMGKittensSlotGame : TORVOVANFiveReelSlotGame
    {
        /// <summary>
        /// Draws one symbol cell. Alpha comes from the fade state of the live reel in slotReels,
        /// while the symbol and its animation state come from the reels argument, so the strip
        /// passed in is drawn with the fade of the live reel at the same index.
        /// </summary>
        private void DrawIndividualSlotSymbolFromReel(int reel, int row, SlotReel[] reels, float iScale)
        {
            float x = 0;
            float y = 0;
            RenderTransform rotation = new RenderTransform();

            // Fade alpha is elapsed time over fade length: with fFadeLength 500 and 125 elapsed
            // since fFadeTimer, FADE_IN gives 0.25 and FADE_OUT gives 0.75.
            if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
            {
                float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
                rotation.color.a = (fCurrentTime - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
            }
            else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
            {
                float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
                rotation.color.a = 1 - (fCurrentTime - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
            }
            else if (slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.INVISIBLE)
            {
                // An invisible symbol is still drawn fully opaque when bShowBaseReels is set;
                // otherwise it is drawn at alpha 0.
                if (bShowBaseReels)
                    rotation.color.a = 1.0f;
                else
                    rotation.color.a = 0;
            }
            else
            {
                rotation.color.a = 1;
            }

            // Clamping keeps alpha in 0..1 once a fade runs past its length, or when the current
            // time is before fFadeTimer.
            if (rotation.color.a > 1) rotation.color.a = 1;
            else if (rotation.color.a < 0) rotation.color.a = 0;

            rotation.globalScale = pSprite_ReelFrame.GetScale();

            // Each draw moves the reel frame sprite, interpolating between its max and min points
            // by the frame's current scale, so queued frame scaling also shifts the frame.
            pSprite_ReelFrame.SetMidPosition(InterpolatePoints(pPoint_ReelFrameMaxPos, pPoint_ReelFrameMinPos, pSprite_ReelFrame.GetScale()));

            PhantomPoint coords = this.GetSymbolMidPositionWithScale(reel, row, m_eSlotType);

            x = coords.x;
            // Shifts the symbol by the live reel's current vertical offset.
            y = (coords.y + slotReels[reel].fCurrentYOffset);

            // Only rows 1 through the slot's row count animate here; an ANIMATING symbol outside
            // that range falls through to a still draw. Symbols that animate on the second layer
            // are not drawn here at all.
            if (reels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING && row >= 1 && row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
            {
                if (!this.SymbolAnimatesOnSecondLayer(reels[reel].slotSymbolTypes[row]))
                    RenderSymbolAnimation(reels[reel].slotSymbolTypes[row], reel, row);
            }
            else
            {
                int iSymbolToDraw = reels[reel].slotSymbolTypes[row];
                // Blank symbols are skipped. The clip rect is set and unset around each draw, so
                // nothing is painted outside the scaled reel plate.
                if (iSymbolToDraw != OMGK_SYMBOL_BLANK)
                {
                    DrawUtils.SetClipRect(GetReelPlateScaledRect());
                    animatingSymbols[reels[reel].slotSymbolTypes[row]].DrawMidWithAnimationOverride(x, y, false, rotation);
                    DrawUtils.UnSetClipRect();
                }
            }
        }

        /// <summary>
        /// Also lets every cat reel stop, so both strips can finish the spin.
        /// </summary>
        public override void SetAllReelsReadyToStop()
        {
            base.SetAllReelsReadyToStop();
            for (int i = 0; i < m_iNumberOfReels; i++)
            {
                pSlotReels_Cats[i].SetOKToStopSpinning(true);
            }
        }

        /// <summary>
        /// With insta spins, both reels jump straight to their stops instead of animating. Both
        /// spins start from the same fCurrentTime. GetNorvaTixDuration depends only on the reel
        /// index and bDoingAnticipation, so both strips get the same duration.
        /// </summary>
        public override void SetReelToSpin(int iReel)
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            if (this.bInstaSpinsEnabled == false)
                slotReels[iReel].SpinReel(fCurrentTime, GetNorvaTixDuration(iReel), UnityEngine.Random.Range(0, slotReels[iReel].GetNumberOfStops()), NorvaTixDirections.FORWARDS);
            else
                slotReels[iReel].SetReelPosition(UnityEngine.Random.Range(0, slotReels[iReel].GetNumberOfStops()));

            int iCatStop = GetCatReelStopPosition(iReel);

            if (this.bInstaSpinsEnabled == false)
                pSlotReels_Cats[iReel].SpinReel(fCurrentTime, GetNorvaTixDuration(iReel), iCatStop, NorvaTixDirections.FORWARDS);
            else
                pSlotReels_Cats[iReel].SetReelPosition(iCatStop);
        }

        /// <summary>
        /// After the base call, IDLE also stops every symbol animation on the cat reels; other
        /// states affect only the base reels.
        /// </summary>
        public override void SetAllSymbolsState(SymbolStates symState)
        {
            base.SetAllSymbolsState(symState);

            if (symState == SymbolStates.IDLE)
            {
                for (int i = 0; i < m_iNumberOfReels; i++)
                {
                    pSlotReels_Cats[i].StopAllSymbolAnimations();
                }
            }
        }

        /// <summary>
        /// Counts the symbol on the reel that GetSlotReelContainingSymbol picks: ids up to 11 are
        /// counted on the cat reel, larger ids on the main reel.
        /// </summary>
        public override bool ReelHasSymbol(int reel, int symbol)
        {
            SlotReel currentReel = GetSlotReelContainingSymbol(reel, symbol);
            if (currentReel.GetSymbolCountOnReel(symbol) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Snapshots each cat reel into a new SlotReel with the same strip, stop count, position
        /// and first six symbol slots, then hides the snapshot. RestoreSavedReels, ClearSavedReels
        /// and the saved-fade methods index these entries, so this must run before them.
        /// </summary>
        public override void SetSavedReels()
        {
            base.SetSavedReels();

            for (int i = 0; i < m_iNumberOfReels; i++)
            {
                this.pSlotReels_SavedCats[i] = new SlotReel(i, this.pSlotReels_Cats[i].GetNumberOfStops(), this);
                this.pSlotReels_SavedCats[i].InitReelStrip(this.pSlotReels_Cats[i].iReelStrip, this.pSlotReels_Cats[i].GetNumberOfStops());
                this.pSlotReels_SavedCats[i].SetReelPosition(this.pSlotReels_Cats[i].GetReelPosition());
                // Six slots are copied, so slotSymbolTypes on every reel must hold at least six
                // entries.
                for (int j = 0; j < 6; j++)
                {
                    this.pSlotReels_SavedCats[i].slotSymbolTypes[j] = this.pSlotReels_Cats[i].GetReelSymbol(j);
                }
                this.pSlotReels_SavedCats[i].SetInvisible();
            }
        }

        /// <summary>
        /// Puts each cat reel back at its saved position with its six saved symbol slots and makes
        /// it visible; the strip itself is not copied back. Ends by calling SetFreeSpinWinOffset.
        /// </summary>
        public override void RestoreSavedReels()
        {
            base.RestoreSavedReels();

            for (int i = 0; i < m_iNumberOfReels; i++)
            {
                this.pSlotReels_Cats[i].SetReelPosition(this.pSlotReels_SavedCats[i].GetReelPosition());
                this.pSlotReels_Cats[i].SetVisible();
                for (int j = 0; j < 6; j++)
                {
                    this.pSlotReels_Cats[i].slotSymbolTypes[j] = this.pSlotReels_SavedCats[i].GetReelSymbol(j);
                }
            }

            this.SetFreeSpinWinOffset();
        }

        /// <summary>
        /// Only hides the saved cat reels and keeps the objects, so a later restore still finds
        /// them.
        /// </summary>
        public override void ClearSavedReels()
        {
            base.ClearSavedReels();

            for (int i = 0; i < m_iNumberOfReels; i++)
            {
                this.pSlotReels_SavedCats[i].SetInvisible();
            }
        }

        /// <summary>
        /// Fades the saved cat reels with the same duration after the base saved reels.
        /// </summary>
        public override void SetSavedReelsToFadeIn(float fFadeDuration)
        {
            base.SetSavedReelsToFadeIn(fFadeDuration);
            for (int i = 0; i < m_iNumberOfReels; i++)
            {
                pSlotReels_SavedCats[i].SetToFadeIn(fFadeDuration);
            }
        }

        public override void SetSavedReelsToFadeOut(float fFadeDuration)
        {
            base.SetSavedReelsToFadeOut(fFadeDuration);
            for (int i = 0; i < m_iNumberOfReels; i++)
            {
                pSlotReels_SavedCats[i].SetToFadeOut(fFadeDuration);
            }
        }

        /// <summary>
        /// Gives the live cat reels the same fade duration as the base reels.
        /// </summary>
        public override void SetReelsToFadeIn(float fFadeDuration)
        {
            base.SetReelsToFadeIn(fFadeDuration);
            for (int i = 0; i < m_iNumberOfReels; i++)
            {
                pSlotReels_Cats[i].SetToFadeIn(fFadeDuration);
            }
        }

        public override void SetReelsToFadeOut(float fFadeDuration)
        {
            base.SetReelsToFadeOut(fFadeDuration);
            for (int i = 0; i < m_iNumberOfReels; i++)
            {
                pSlotReels_Cats[i].SetToFadeOut(fFadeDuration);
            }
        }

        /// <summary>
        /// Returns early only when both slotReels and pSlotReels_Cats already have entries.
        /// Otherwise it fills slotReels with zero-stop reels and creates no cat reels. The loop
        /// needs slotReels already allocated with m_iNumberOfReels slots.
        /// </summary>
        public override void InitReels()
        {
            if (slotReels != null && slotReels.Length > 0 && pSlotReels_Cats != null && pSlotReels_Cats.Length > 0)
                return;

            for (int i = 0; i < m_iNumberOfReels; i++)
            {
                slotReels[i] = new SlotReel(i, 0, this);
            }
        }

        /// <summary>
        /// lol is fixed at 0, so the first branch sets the base to 125. Reel 0 adds 1000 and
        /// anticipation adds 2000: reel 0 during anticipation gives 3125, and reel 3 without it
        /// gives 125.
        /// </summary>
        public override float GetNorvaTixDuration(int reel)
        {
            float fDuration = 0;
            int lol = 0;

            if (lol < 60)
                fDuration = 125;
            else if (lol < 90)
                fDuration = UnityEngine.Random.Range(125, 201);
            else
                fDuration = 200;

            if (reel == 0)
                fDuration += 1000;

            if (bDoingAnticipation == true)
                fDuration += 2000;

            return fDuration;
        }

        /// <summary>
        /// Always returns the main reel; the winning line is not consulted.
        /// </summary>
        private SlotReel GetSlotReelForWinningSymbolAnimation(int iReel, WinningLineInfo pWinningLine)
        {
            return slotReels[iReel];
        }

        /// <summary>
        /// Symbol ids of 11 or below, negatives included, map to the cat reel; larger ids map to
        /// the main reel.
        /// </summary>
        private SlotReel GetSlotReelContainingSymbol(int reel, int symbol)
        {
            if (symbol <= 11)
                return pSlotReels_Cats[reel];
            else
                return slotReels[reel];
        }

        /// <summary>
        /// Without a cheat, picks a random group n in 0..stops/4-1 and returns (stops + 4n - 1) %
        /// stops, which is the stop just before a multiple of four. For example, 20 stops and n = 3
        /// give 31 % 20 = 11, and n = 0 gives 19.
        /// </summary>
        private int GetCatReelStopPosition(int iReel)
        {
            int number = UnityEngine.Random.Range(0, pSlotReels_Cats[iReel].GetNumberOfStops() / 4);
            int x = 0;

            // Cheat values 0,4,...,16 target cat 0; 1,5,...,17 target cat 1; 2,6,...,18 target cat
            // 2; and 20 targets cat 3. The first strip position whose symbol maps to that cat is
            // found, and the stop one before it is returned, wrapping to the last strip index when
            // the match is at 0. Values above 20 use the random path.
            if (iReelCheat[iReel] != -1)
            {
                switch (iReelCheat[iReel])
                {
                    case -1:
                        break;
                    case 0:
                    case 4:
                    case 8:
                    case 12:
                    case 16:
                        for (x = 0; x < pSlotReels_Cats[iReel].GetNumberOfStops(); x++)
                        {
                            if (GetCatFromSymbolIndex(pSlotReels_Cats[iReel].iReelStrip[x]) == 0)
                            {
                                number = x;
                                number--;
                                if (number < 0)
                                {
                                    number = pSlotReels_Cats[iReel].iReelStrip.Length - 1;
                                }
                                return number;
                            }
                        }
                        // If no strip position matches the cat, control falls through to the
                        // formula below with the random n.
                        break;
                    case 1:
                    case 5:
                    case 9:
                    case 13:
                    case 17:
                        for (x = 0; x < pSlotReels_Cats[iReel].GetNumberOfStops(); x++)
                        {
                            if (GetCatFromSymbolIndex(pSlotReels_Cats[iReel].iReelStrip[x]) == 1)
                            {
                                number = x;
                                number--;
                                if (number < 0)
                                {
                                    number = pSlotReels_Cats[iReel].iReelStrip.Length - 1;
                                }
                                return number;
                            }
                        }
                        break;
                    case 2:
                    case 6:
                    case 10:
                    case 14:
                    case 18:
                        for (x = 0; x < pSlotReels_Cats[iReel].GetNumberOfStops(); x++)
                        {
                            if (GetCatFromSymbolIndex(pSlotReels_Cats[iReel].iReelStrip[x]) == 2)
                            {
                                number = x;
                                number--;
                                if (number < 0)
                                {
                                    number = pSlotReels_Cats[iReel].iReelStrip.Length - 1;
                                }
                                return number;
                            }
                        }
                        break;
                    case 3:
                    case 7:
                    case 11:
                    case 15:
                    case 19:
                        // Cheats 3, 7, 11, 15 and 19 force n = 0, so the formula below gives stops
                        // - 1.
                        number = 0;
                        break;
                    case 20:
                        for (x = 0; x < pSlotReels_Cats[iReel].GetNumberOfStops(); x++)
                        {
                            if (GetCatFromSymbolIndex(pSlotReels_Cats[iReel].iReelStrip[x]) == 3)
                            {
                                number = x;
                                number--;
                                if (number < 0)
                                {
                                    number = pSlotReels_Cats[iReel].iReelStrip.Length - 1;
                                }
                                return number;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            // Adding stops before the modulo keeps the result non-negative when n is 0.
            number = ((pSlotReels_Cats[iReel].GetNumberOfStops() + ((number * 4) - 1)) % pSlotReels_Cats[iReel].GetNumberOfStops());
            return number;
        }

        /// <summary>
        /// Maps a symbol image index to a cat group: 0–3 and 20–24 give 0, 4–7 and 25–29 give 1,
        /// 8–11 and 30–34 give 2, 16–19 give 3, and anything else gives -1.
        /// </summary>
        private int GetCatFromSymbolIndex(int iSymbolImageIndex)
        {
            switch (iSymbolImageIndex)
            {
                case 4:
                case 5:
                case 6:
                case 7:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                    return 1;
                case 8:
                case 9:
                case 10:
                case 11:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                    return 2;
                case 0:
                case 1:
                case 2:
                case 3:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                    return 0;
                case 16:
                case 17:
                case 18:
                case 19:
                    return 3;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Asks the math model which cat (0, 1 or 2) is the multiplier, using the free-spin getter
        /// during free spins; -1 or any other value changes nothing. For a chosen cat, it records
        /// iCatThatisMultiplier, stores the multiplier through SetCatMultiplier, and then sets the
        /// fifth-reel probabilities on the cat reels for that cat and its frame.
        /// </summary>
        private void CheckIfCatMultiplier()
        {
            int cat = -1;
            if (!m_bDoingFreeSpins)
                cat = mathModel.GetIsFifthCatAMultiplier();
            else
                cat = mathModel.GetIsFreeSpinFifthCatAMultiplier();

            switch (cat)
            {
                case -1:
                    break;
                case 0:
                    iCatThatisMultiplier = 0;
                    SetCatMultiplier();

                    if (!m_bDoingFreeSpins)
                    {
                        mathModel.SetFifthReelProbs(pSlotReels_Cats, 0, GetMultiplierFrameForScaling(0));
                    }
                    else
                    {
                        mathModel.SetFreeSpinFifthReelProbs(pSlotReels_Cats, 0, GetMultiplierFrameForScaling(0));
                    }

                    break;
                case 1:
                    iCatThatisMultiplier = 1;
                    SetCatMultiplier();

                    if (!m_bDoingFreeSpins)
                    {
                        mathModel.SetFifthReelProbs(pSlotReels_Cats, 1, GetMultiplierFrameForScaling(1));
                    }
                    else
                    {
                        mathModel.SetFreeSpinFifthReelProbs(pSlotReels_Cats, 1, GetMultiplierFrameForScaling(1));
                    }

                    break;
                case 2:
                    iCatThatisMultiplier = 2;
                    SetCatMultiplier();

                    if (!m_bDoingFreeSpins)
                    {
                        mathModel.SetFifthReelProbs(pSlotReels_Cats, 2, GetMultiplierFrameForScaling(2));
                    }
                    else
                    {
                        mathModel.SetFreeSpinFifthReelProbs(pSlotReels_Cats, 2, GetMultiplierFrameForScaling(2));
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Stores the raw multiplier in iFifthCatMultiplier first, then maps it to a frame index:
        /// 2→0, 3→1, 5→2, 10→3, 100→4. Any other value also returns 0. CheckIfCatMultiplier
        /// discards the return value.
        /// </summary>
        private int SetCatMultiplier()
        {
            int iMultiplier = 0;
            if (!m_bDoingFreeSpins)
                iMultiplier = mathModel.GetFifthCatMultiplier();
            else
                iMultiplier = mathModel.GetFreeSpinFifthCatMultiplier();
            iFifthCatMultiplier = iMultiplier;
            switch (iMultiplier)
            {
                case 2:
                    return 0;
                case 3:
                    return 1;
                case 5:
                    return 2;
                case 10:
                    return 3;
                case 100:
                    return 4;
            }
            return 0;
        }

        /// <summary>
        /// The empty override means calls run no code here.
        /// </summary>
        public override void BigWinHelperMethod()
        {

        }

        /// <summary>
        /// Chooses one of 21 payout tiers from the integer win-to-bet ratio; each tier also sets
        /// the free-spin music fade-in delay. Requires a nonzero total bet. Example: a win of 450
        /// on a bet of 25 gives ratio 18, which first passes &gt; 15, giving tier 11 and delay
        /// 14409.
        /// </summary>
        public override void PlayPayingOutSound()
        {
            long iRatio = GetTotalWinAmount() / GetTotalBetAmount(false);
            int iSample = 0;
            PhantomSample bangup;
            PhantomSample stinger;

            float currTime = PhantomUtil.PhantomGetTimeMS();

            // The thresholds are strict: a ratio of exactly 300 lands in tier 19, and a ratio of 2
            // or below stays at tier 0.
            if (iRatio > 300)
            {
                iSample = 20;
            }
            else if (iRatio > 200)
            {
                iSample = 19;
            }
            else if (iRatio > 150)
            {
                iSample = 18;
            }
            else if (iRatio > 100)
            {
                iSample = 17;
            }
            else if (iRatio > 75)
            {
                iSample = 16;
            }
            else if (iRatio > 50)
            {
                iSample = 15;
            }
            else if (iRatio > 40)
            {
                iSample = 14;
            }
            else if (iRatio > 30)
            {
                iSample = 13;
            }
            else if (iRatio > 20)
            {
                iSample = 12;
            }
            else if (iRatio > 15)
            {
                iSample = 11;
            }
            else if (iRatio > 12)
            {
                iSample = 10;
            }
            else if (iRatio > 10)
            {
                iSample = 9;
            }
            else if (iRatio > 9)
            {
                iSample = 8;
            }
            else if (iRatio > 8)
            {
                iSample = 7;
            }
            else if (iRatio > 7)
            {
                iSample = 6;
            }
            else if (iRatio > 6)
            {
                iSample = 5;
            }
            else if (iRatio > 5)
            {
                iSample = 4;
            }
            else if (iRatio > 4)
            {
                iSample = 3;
            }
            else if (iRatio > 3)
            {
                iSample = 2;
            }
            else if (iRatio > 2)
            {
                iSample = 1;
            }

            switch (iSample)
            {
                case 0:
                    m_fFreeSpinsMusicFadeInDelay = 1327;
                    break;
                case 1:
                    m_fFreeSpinsMusicFadeInDelay = 2255;
                    break;
                case 2:
                    m_fFreeSpinsMusicFadeInDelay = 3189;
                    break;
                case 3:
                    m_fFreeSpinsMusicFadeInDelay = 4400;
                    break;
                case 4:
                    m_fFreeSpinsMusicFadeInDelay = 4934;
                    break;
                case 5:
                    m_fFreeSpinsMusicFadeInDelay = 5600;
                    break;
                case 6:
                    m_fFreeSpinsMusicFadeInDelay = 6541;
                    break;
                case 7:
                    m_fFreeSpinsMusicFadeInDelay = 7746;
                    break;
                case 8:
                    m_fFreeSpinsMusicFadeInDelay = 8950;
                    break;
                case 9:
                    m_fFreeSpinsMusicFadeInDelay = 9755;
                    break;
                case 10:
                    m_fFreeSpinsMusicFadeInDelay = 11573;
                    break;
                case 11:
                    m_fFreeSpinsMusicFadeInDelay = 14409;
                    break;
                case 12:
                    m_fFreeSpinsMusicFadeInDelay = 16287;
                    break;
                case 13:
                    m_fFreeSpinsMusicFadeInDelay = 18685;
                    break;
                case 14:
                    m_fFreeSpinsMusicFadeInDelay = 28512;
                    break;
                case 15:
                    m_fFreeSpinsMusicFadeInDelay = 30714;
                    break;
                case 16:
                    m_fFreeSpinsMusicFadeInDelay = 39400;
                    break;
                case 17:
                    m_fFreeSpinsMusicFadeInDelay = 41173;
                    break;
                case 18:
                    m_fFreeSpinsMusicFadeInDelay = 46184;
                    break;
                case 19:
                    m_fFreeSpinsMusicFadeInDelay = 55727;
                    break;
                case 20:
                    m_fFreeSpinsMusicFadeInDelay = 77955;
                    break;
            }
            
            // Both sample arrays are indexed by tier, so each needs at least 21 entries.
            bangup = pSample_BangUpSamples[iSample];
            stinger = pSample_StingerSamples[iSample];
            
            // In the base game, bangup and stinger play through payoutMusic. In free spins, only
            // the free-spin stinger is queued, delayed by the tier's delay, and a free-spin bangup
            // that is already playing is set to volume 100.
            if (!m_bDoingFreeSpins)
            {
                payoutMusic.Start(bangup, stinger, GetCounterLoopBeatTime(CreditCounterLoopTypes.GENERIC_DING));
            }
            else
            {
                if (pSample_FreeSpinBangup.IsPlaying())
                {
                    pSample_FreeSpinBangup.SetVolume(100);
                }
                currTime += m_fFreeSpinsMusicFadeInDelay;
                pSprite_DummyTimer.QueueFadeInSound(currTime, 50, pSample_FreeSpinStinger, false);
            }

            // The counter starts from the free-spin total during free spins and from the credit
            // balance otherwise, and counts up by GetTotalWinAmount.
            this.m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
            if (this.m_bDoingFreeSpins)
            {
                this.m_iCreditCounterStartValue = this.m_i64FreeSpinWinAmount;
            }
            else
            {
                this.m_iCreditCounterStartValue = this.m_iCredits;
            }
            this.m_iCreditCounterWinValue = this.GetTotalWinAmount();
            // The fade-in timer and flag are set in both modes.
            m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
            m_bShouldDoFreeSpinMusicFadeIn = true;
        }

        /// <summary>
        /// Plays only outside free spins and only when m_pSampleStoryBoardMusic is set, but the
        /// sample queued is the current pSample_NorvaTixSamples track, starting now with its last
        /// argument true.
        /// </summary>
        public override void StartStoryboardMusic(float fFadeInTime)
        {
            if (m_pSampleStoryBoardMusic != null && !m_bDoingFreeSpins)
            {
                pSprite_DummyTimer.QueueFadeInSound(PhantomUtil.PhantomGetTimeMS(), fFadeInTime, pSample_NorvaTixSamples[iCurrentSpinTrack], true);
            }
        }

        /// <summary>
        /// Fades out the current track and advances iCurrentSpinTrack through 0..8, wrapping after
        /// 8. When the track is not playing, nothing fades and the index stays, so the same track
        /// is used next time.
        /// </summary>
        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            if (pSample_NorvaTixSamples[iCurrentSpinTrack].IsPlaying())
            {
                pSprite_DummyTimer.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), fFadeOutTime, pSample_NorvaTixSamples[iCurrentSpinTrack], false);
                iCurrentSpinTrack++;
                if (iCurrentSpinTrack == 9)
                {
                    iCurrentSpinTrack = 0;
                }
            }
        }

        /// <summary>
        /// The reel plate is drawn first in every case, so pages render on top of it. With base
        /// functionality off, the page drawable for the current index is drawn (an unmatched index
        /// draws no page), then the button panel, then at most one hover highlight, checked in the
        /// order previous, return, next.
        /// </summary>
        public override void RenderPaycharts()
        {
            RenderTransform rotation = new RenderTransform();
            rotation.xScale = FiveReelSlotGame.reelPlateXScale;
            rotation.yScale = FiveReelSlotGame.reelPlateYScale;
            this.reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + FiveReelSlotGame.reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + FiveReelSlotGame.reelPlateYOffset, rotation);

            if (useBaseClassFunctionality == true)
                base.RenderPaycharts();
            else
            {

                if (m_iCurrentPaychartIndex == (int)SlotPaychartPages.BASIC)
                {
                    this.payglass1Drawable.Draw(paychartDrawRect);
                }
                else if (m_iCurrentPaychartIndex == (int)SlotPaychartPages.BONUS)
                {
                    this.payglass2Drawable.Draw(paychartDrawRect);
                }
                else if (m_iCurrentPaychartIndex == (int)SlotPaychartPages.FH)
                {
                    this.payglass3Drawable.Draw(paychartDrawRect);
                }
                else if (m_iCurrentPaychartIndex == (int)SlotPaychartPages.ECAT)
                {
                    this.payglass4Drawable.Draw(paychartDrawRect);
                }
                else if (m_iCurrentPaychartIndex == (int)SlotPaychartPages.DOG)
                {
                    this.payglass5Drawable.Draw(paychartDrawRect);
                }
                else if (m_iCurrentPaychartIndex == (int)SlotPaychartPages.EL)
                {
                    this.payglass6Drawable.Draw(paychartDrawRect);
                }
                else if (m_iCurrentPaychartIndex == (int)SlotPaychartPages.FHORSE)
                {
                    this.payglass7Drawable.Draw(paychartDrawRect);
                }
                else if (m_iCurrentPaychartIndex == (int)SlotPaychartPages.FIN)
                {
                    this.payglass8Drawable.Draw(paychartDrawRect);
                }
                else if (m_iCurrentPaychartIndex == (int)SlotPaychartPages.FFG)
                {
                    this.payglass9Drawable.Draw(paychartDrawRect);
                }
                else if (m_iCurrentPaychartIndex == (int)SlotPaychartPages.TFISH)
                {
                    this.payglass10Drawable.Draw(paychartDrawRect);
                }
                else if (m_iCurrentPaychartIndex == (int)SlotPaychartPages.WD)
                {
                    this.payglass11Drawable.Draw(paychartDrawRect);
                }

                this.paychartButtonPanelDrawable.Draw(this.paychartButtonPanelDrawRect, this.paychartButtonPanelUVRect);

                PhantomPoint mousePos = PhantomUtil.GetCurrentMouseCoord();

                bool bDisplayButtons = false;

                // Highlights show only while the left mouse button is held, unless the config flag
                // enables mouse-over highlights.
                if (UnityEngine.Input.GetMouseButton(0) || TORVOVANFiveReelSlotGame.CONFIG_bUseHelpscreenButtonMouseOverHighlights == true)
                {
                    bDisplayButtons = true;
                }

                if (this.paychartPrevButtonRect.Contains(mousePos) && bDisplayButtons)
                {
                    this.paychartButtonPanelDrawable.Draw(paychartPrevButtonMODrawRect, paychartPrevButtonMOUVRect);
                }
                else if (this.paychartReturnButtonRect.Contains(mousePos) && bDisplayButtons)
                {
                    this.paychartButtonPanelDrawable.Draw(paychartReturnButtonMODrawRect, paychartReturnButtonMOUVRect);
                }
                else if (this.paychartNextButtonRect.Contains(mousePos) && bDisplayButtons)
                {
                    this.paychartButtonPanelDrawable.Draw(paychartNextButtonMODrawRect, paychartNextButtonMOUVRect);
                }
            }
        }

        public override void AdvanceWinningLines()
        {
            base.AdvanceWinningLines();
        }

        /// <summary>
        /// Queues one pulse on the winning-symbol scaler: it grows by
        /// WINNING_SYMBOL_MAX_SCALE_INCREMENT over 4 cycle units, then shrinks back over 3.25 units
        /// starting 6 units later. With m_fPaylineCycleRate at 1000, a unit is 100: the scaler
        /// grows over 400, and the shrink runs from 600 to 925.
        /// </summary>
        private void UpdateOverlaySymbols()
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            float fCycleRate = m_fPaylineCycleRate / 10;

            pSprite_WinningSymbolScaler.QueueScale(fCurrentTime, pSprite_ReelFrame.GetScale(), pSprite_ReelFrame.GetScale() + WINNING_SYMBOL_MAX_SCALE_INCREMENT, fCycleRate * 4);
            fCurrentTime += (fCycleRate * 6);
            pSprite_WinningSymbolScaler.QueueScale(fCurrentTime, pSprite_ReelFrame.GetScale() + WINNING_SYMBOL_MAX_SCALE_INCREMENT, pSprite_ReelFrame.GetScale(), fCycleRate * 3.25f);
        }

        /// <summary>
        /// Only reels 0–3 have fireball tables; any other reel returns -1. iType must be a valid
        /// index into the chosen table.
        /// </summary>
        private float GetFireballScale(int iReel, int iType)
        {
            if (iReel == 0)
                return fReelZero_FireballScale[iType];
            else if (iReel == 1)
                return fReelOne_FireballScale[iType];
            else if (iReel == 2)
                return fReelTwo_FireballScale[iType];
            else if (iReel == 3)
                return fReelThree_FireballScale[iType];
            return -1;
        }

        private float GetFireballRotation(int iReel, int iType)
        {
            if (iReel == 0)
                return fReelZero_FireballRotation[iType];
            else if (iReel == 1)
                return fReelOne_FireballRotation[iType];
            else if (iReel == 2)
                return fReelTwo_FireballRotation[iType];
            else if (iReel == 3)
                return fReelThree_FireballRotation[iType];
            return -1;
        }

        /// <summary>
        /// Reels other than 0–3 fall back to reel 0's center rather than a sentinel value.
        /// </summary>
        private PhantomPoint GetFireballCenter(int iReel, int iType)
        {
            if (iReel == 0)
                return pPoint_ReelZero_FireballCenter[iType];
            else if (iReel == 1)
                return pPoint_ReelOne_FireballCenter[iType];
            else if (iReel == 2)
                return pPoint_ReelTwo_FireballCenter[iType];
            else if (iReel == 3)
                return pPoint_ReelThree_FireballCenter[iType];
            return pPoint_ReelZero_FireballCenter[iType];
        }

        public override void HandleWinningSpin()
        {
            // The time is taken before base.HandleWinningSpin, so every queued action starts from
            // the moment the method began.
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            base.HandleWinningSpin();

            if (!m_bDoingFreeSpins)
            {
                // Outside free spins, logo and pays text get fades with arguments 1,0 and the grid
                // sprites get fades with 0,1, all starting at the same time.
                this.pSprite_Logo.QueueFade(fCurrentTime, 1, 0, 0);
                this.pSprite_PaysText.QueueFade(fCurrentTime, 1, 0);
                this.pSprite_Grid.QueueFade(fCurrentTime, 0, 1, 0);
                this.pSprite_GridText.QueueFade(fCurrentTime, 0, 1, 0);
                this.pSprite_GridLineText.QueueFade(fCurrentTime, 0, 1, 0);
            }

            if (m_bDoingFreeSpins)
            {
                float fCycleRate = m_fPaylineCycleRate / 10;

                // When every reel shows the same cat, the scaler pulses as in
                // UpdateOverlaySymbols. The frame's 1 to .8 scale over 180 then starts 9.25 cycle
                // units later, or immediately if the cats differ.
                if (AreAllCatsSame())
                {
                    pSprite_WinningSymbolScaler.QueueScale(fCurrentTime, pSprite_ReelFrame.GetScale(), pSprite_ReelFrame.GetScale() + WINNING_SYMBOL_MAX_SCALE_INCREMENT, fCycleRate * 4);
                    fCurrentTime += (fCycleRate * 6);
                    pSprite_WinningSymbolScaler.QueueScale(fCurrentTime, pSprite_ReelFrame.GetScale() + WINNING_SYMBOL_MAX_SCALE_INCREMENT, pSprite_ReelFrame.GetScale(), fCycleRate * 3.25f);
                    fCurrentTime += (fCycleRate * 3.25f);
                }

                pSprite_ReelFrame.QueueScale(fCurrentTime, 1, .8f, 180);
            }
        }

        public override string GetBonusPaidText(long credits)
        {
            return "Whiskers Scatter Bonus Pays " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
        }

        /// <summary>
        /// Compares each reel with the one before it and stops comparing at the first mismatch, so
        /// any differing neighbours give false; one reel or none gives true. For example, cats
        /// 2,2,1,2,2 fail at reel 2 and the result stays false.
        /// </summary>
        private bool AreAllCatsSame()
        {
            bool bAllCatsSame = true;

            bool bCatsSame = true;
            for (int i = 0; i < m_iNumberOfReels; i++)
            {
                if (i > 0 && bCatsSame == true)
                {
                    bCatsSame = AreCatsSame(i, i - 1);
                    bAllCatsSame = bCatsSame;
                }
            }

            return bAllCatsSame;
        }

        /// <summary>
        /// Clears twice m_iNumberOfReels entries, so bReelsLandedThisSpin must hold at least that
        /// many; the getter and setter below index it directly.
        /// </summary>
        private void ResetReelsLandedThisSpin()
        {
            for (int i = 0; i < m_iNumberOfReels * 2; i++)
            {
                bReelsLandedThisSpin[i] = false;
            }
        }

        private bool HasReelLandedThisSpin(int iReel)
        {
            return bReelsLandedThisSpin[iReel];
        }

        private void SetReelLandedThisSpin(int iReel)
        {
            bReelsLandedThisSpin[iReel] = true;
        }

        /// <summary>
        /// Raises the running free-spin total so that, together with iFreeSpinWinOffset, it reaches
        /// at least ten times the total bet. For example, with bet 50, total 200 and offset 100,
        /// 300 &lt; 500, so the total becomes 400. The line then carries the whole free-spin total,
        /// not its own win.
        /// </summary>
        protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
        {
            if ((m_i64FreeSpinWinAmount + iFreeSpinWinOffset) < (10 * GetTotalBetAmount()))
            {
                m_i64FreeSpinWinAmount = (10 * GetTotalBetAmount()) - iFreeSpinWinOffset;
            }

            line.creditsWon = m_i64FreeSpinWinAmount;
            line.text = GetFreeSpinsPaidText(line.creditsWon);

            GetRelevantPaylineList().PushBack(line);
        }

        public override void UpdateTransitionOutOfFreeSpinMode()
        //	Transitions all graphical aspects from free spin mode back to base game.
        {
            float fDuration = GetTransitionOutOfFreeSpinsDuration();
            // Nothing happens until fDuration has passed since m_fStateUpdateTimer; insta spins
            // cut the wait to 5.
            if (this.bInstaSpinsEnabled == true)
            {
                fDuration = 5;
            }
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > fDuration)
            {
                m_bDoingFreeSpins = false;

                AdjustFreeSpinStats();

                // The end event is broadcast before any totals are reset, so it carries the final
                // free-spin win.
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));

                ClearWinningLines();
                InitReelProbs();
                // RestoreSavedReels calls SetFreeSpinWinOffset, and the next line clears that
                // offset again.
                RestoreSavedReels();
                ClearFreeSpinWinOffset();

                // Pending payout and win amount are zeroed before CheckPayoutStatus runs, so it
                // sees no outstanding payout.
                m_i64CreditsToPayout = 0;
                m_iWinAmount = 0L;

                StopFreeSpinMusic();

                m_bPaidOutThisSpin = false;

                CheckPayoutStatus();
            }
        }

        public override void DoShowNextPaychart()
        {
            // On first entering paycharts, drops the winning-symbol overlays and any queued frame
            // and scaler actions, and snaps both to .8, the scale the free-spin frame animation
            // ends at, before the base page change.
            if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
            {
                this.pSprites_WinningSymbolShadowOverlay.Clear();
                this.pSprites_WinningSymbolShadowOutlineOverlay.Clear();
                m_bShownAllWinningPaylines = true;
                this.pSprite_ReelFrame.ClearActionsQueue();
                this.pSprite_ReelFrame.SetScale(.8f);
                this.pSprite_WinningSymbolScaler.ClearActionsQueue();
                this.pSprite_WinningSymbolScaler.SetScale(.8f);
                Debug.Log("Test test");
            }
            base.DoShowNextPaychart();
        }

        public static int OMGKSlotGameBundleVersion = 1;
    }
}
