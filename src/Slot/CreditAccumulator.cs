namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Class that holds a potentially incremental update to the credits on the machine, plus the duration to
    /// make the adjustment, for each increment. Used to add increments of credits to the user as the reels come
    /// to a stop during credit awarding at the end of a spin.
    /// </summary>
    public class ValueAdjustment
    {
        public float fAddDuration = 0.0f;
        public float fAddStartTime = 0.0f;
        public long iStartValue = 0;
        public long iValueToAdd = 0;
    }

    /// <summary>
    /// Class that holds the credit value that the user can see and interact with. The text is displayed in the credit
    /// meter of the machine graphics.
    /// </summary>
    public class CreditAccumulator
    {
        public PhantomArrayList<ValueAdjustment> adjustmentList = new PhantomArrayList<ValueAdjustment>();
        public PhantomSprite pSprite;
        public long iCurrentValue = 0;
        public bool bAddingValue = false;
        public bool bAbbreviateMoneyString = false;

        // Required members for dependencies passed to their corresponding sprite
        SlotMachineDenominations currentDenom;
        bool bCash;
        long currentBetPerLine = 0L;

        // Members used to control sound behaviors when credits are placed into/removed from the balance meter
        bool bUsesBangup = false;
        bool bUsesStinger = false;
        PhantomSample pSampleBangup = null;
        PhantomSample pSampleStinger = null;
        PhantomSprite pSprMusicDummy = null;

        // Members used to control balance display 'pulse' behavior
        bool bUsesPulse = false;
        PhantomSineScaleModifier pSinScaleMod_ForSprite;

        //-----------------------------------------------------------------------
        // Main methods
        //-----------------------------------------------------------------------

        // Constructor
        public CreditAccumulator(PhantomSprite pTextSprite)
        {
            pSprite = pTextSprite;
            iCurrentValue = 0;
            bAddingValue = false;
            adjustmentList.Clear();

            pSampleBangup = new PhantomSample();
            pSampleStinger = new PhantomSample();
            pSprMusicDummy = new PhantomSprite();
        }

        // Destructor
        ~CreditAccumulator()
        {
        }

        /// <summary>
        /// Sets the associated sprite
        /// </summary>
        /// <param name="sprite"></param>
        public void SetSprite(PhantomSprite sprite)
        {
            pSprite = sprite;
        }

        /// <summary>
        /// Sets the associated sin modifier
        /// </summary>
        /// <param name="pSinMod"></param>
        public void SetSinModifier(PhantomSineScaleModifier pSinMod)
        {
            pSinScaleMod_ForSprite = pSinMod;
        }

        /// <summary>
        /// Starts the 'pulse' behavior
        /// </summary>
        public void StartPulse()
        {
            bUsesPulse = true;
            pSinScaleMod_ForSprite.Reset();
        }

        /// <summary>
        /// Stops the 'pulse' behavior
        /// </summary>
        public void StopPulse()
        {
            bUsesPulse = false;
        }

        /// <summary>
        /// Simple updated that doesn't pass any information to update
        /// </summary>
        public void Update()
        {
            // With bet per line 0, the text is shown as the raw number.
            Update(SlotMachineDenominations.PENNY, false, 0L);
        }

        /// <summary>
        /// Updates the internal counter, updating the sprites text, and playing the necessary sounds
        /// that are associated with the credit counter meter.
        ///    1) bangup/rollup audio when balance is increasing;
        ///    2) stinger when the balance finishes increasing.
        /// </summary>
        /// <param name="denom"></param>
        /// <param name="bShowCash"></param>
        /// <param name="betPerLine"></param>
        public void Update(SlotMachineDenominations denom, bool bShowCash, long betPerLine)
        {
            // Perform necessary operations required of pSprMusicDummy, which purports this to
            //  be a MusicSprite instance of behavior
            pSprMusicDummy.Update();

            currentDenom = denom;
            bCash = bShowCash;
            currentBetPerLine = betPerLine;

            if (bAddingValue)
            {
                ValueAdjustment va = new ValueAdjustment();
                va = adjustmentList.First();

                // The zero check comes after the division. A zero duration gives an infinite or
                // NaN fraction first, then is forced to 1.
                float fFraction = ((PhantomUtil.PhantomGetTimeMS() - va.fAddStartTime) / va.fAddDuration);

                if (va.fAddDuration == 0.0f)
                {
                    fFraction = 1.0f;
                }

                // The bangup loop is queued only when no queued action is pending and it is not
                // already playing, so it starts once per run.
                if (bUsesBangup && (pSprMusicDummy.ActionsComplete() && (!pSampleBangup.IsPlaying())))
                {
                    pSprMusicDummy.QueuePlaySound(va.fAddStartTime, pSampleBangup, true);
                }

                if (fFraction > 1.0f)
                {
                    fFraction = 1.0f;
                }
                else if (fFraction < 0.0f)
                {
                    fFraction = 0.0f;
                }

                // For example, a start of 100, an add of 50 and a fraction of 0.4 display 120.
                iCurrentValue = va.iStartValue + (long)(va.iValueToAdd * fFraction);
                if (pSprite != null)
                {
                    if (bAbbreviateMoneyString)
                    {
                        pSprite.SetText(HydraUtil.GetMoneyStringFromPennies(iCurrentValue, bAbbreviateMoneyString, (currentBetPerLine >= 100L), true, 1));
                    }
                    else if (currentBetPerLine > 0L)
                    {
                        pSprite.SetText(PhantomSlotUtil.GetCreditsString(iCurrentValue, currentDenom, bCash, false, (currentBetPerLine < 100L), currentBetPerLine));
                    }
                    else
                    {
                        pSprite.SetText(iCurrentValue.ToString());
                    }
                }

                // At the end, the exact sum is written so float rounding never leaves the meter
                // short.
                if (fFraction == 1.0f)
                {
                    iCurrentValue = va.iStartValue + va.iValueToAdd;

                    if (pSprite != null)
                    {
                        if (bAbbreviateMoneyString)
                        {
                            pSprite.SetText(HydraUtil.GetMoneyStringFromPennies(iCurrentValue, bAbbreviateMoneyString, (currentBetPerLine >= 100L), true, 1));
                        }
                        else if (currentBetPerLine > 0L)
                        {
                            pSprite.SetText(PhantomSlotUtil.GetCreditsString(iCurrentValue, currentDenom, bCash, false, (currentBetPerLine < 100L), currentBetPerLine));
                        }
                        else
                        {
                            pSprite.SetText(iCurrentValue.ToString());
                        }
                    }

                    adjustmentList.PopFront();
                    if (adjustmentList.Size() > 0)
                    {
                        // The next adjustment restarts from now and from the value just reached.
                        // Its original start time and value are discarded.
                        adjustmentList[0].fAddStartTime = PhantomUtil.PhantomGetTimeMS();
                        adjustmentList[0].iStartValue = iCurrentValue;
                    }
                    else
                    {
                        bAddingValue = false;

                        if (bUsesBangup && pSampleBangup.IsPlaying())
                        {
                            pSampleBangup.Stop();
                        }
                        // The stinger plays only when the whole queue has drained, not after each
                        // adjustment.
                        if (bUsesStinger)
                        {
                            pSampleStinger.Play();
                        }
                    }
                }
            }
            else
            {
                // Pulsing stops whenever nothing is being added, so StartPulse only takes visible
                // effect during an add.
                bUsesPulse = false;
            }

            if (pSinScaleMod_ForSprite != null && bUsesPulse)
            {
                pSinScaleMod_ForSprite.Update(pSprite);
            }
        }

        /// <summary>
        /// Main add method... takes a numeric value in pennies, and adds it to the internal
        /// counter over the specified duration so that the user sees / hears an appropriate time and
        /// behavior.
        /// </summary>
        /// <param name="newAmountToAdd"></param>
        /// <param name="fDuration"></param>
        /// <param name="fWhen"></param>
        public void Add(long newAmountToAdd, float fDuration, float fWhen)
        {
            // fWhen is an absolute time on the PhantomGetTimeMS clock. Before it, the fraction
            // clamps to 0 and the meter shows the start value.
            ValueAdjustment va = new ValueAdjustment();

            bAddingValue = true;

            va.iStartValue = iCurrentValue;
            va.iValueToAdd = newAmountToAdd;
            va.fAddDuration = fDuration;
            va.fAddStartTime = fWhen;

            adjustmentList.Add(va);
        }

        /// <summary>
        /// Awards credits bypassing the increment operations, effectively setting the value to
        /// the final target value.
        /// </summary>
        /// <returns></returns>
        public long AwardRemainingCredits()
        {
            // This returns only the amount newly applied. It is 0 when nothing is pending.
            long iStartValue = GetCurrentValue();

            if (bAddingValue)
            {
                for (int i = 0; i < adjustmentList.Size(); i++)
                {
                    ValueAdjustment va = new ValueAdjustment();
                    va = adjustmentList[i];

                    if (i == 0)
                    {
                        // The first adjustment finishes from its own start, and later ones are
                        // summed onto it. This ignores start values captured at Add time.
                        iCurrentValue = va.iStartValue + va.iValueToAdd;
                    }
                    else
                    {
                        iCurrentValue += va.iValueToAdd;
                    }

                    if (pSprite != null)
                    {
                        if (currentBetPerLine > 0L)
                        {
                            pSprite.SetText(PhantomSlotUtil.GetCreditsString(iCurrentValue, currentDenom, bCash, false, (currentBetPerLine < 100L), currentBetPerLine));
                        }
                        else
                        {
                            pSprite.SetText(iCurrentValue.ToString());
                        }
                    }
                }
                adjustmentList.Clear();
                bAddingValue = false;

                if (bUsesBangup && pSampleBangup.IsPlaying())
                {
                    pSampleBangup.Stop();
                }
                if (bUsesStinger)
                {
                    pSampleStinger.Play();
                }
            }

            // The change is measured from the value displayed at the call, not from the queued
            // starts.
            return GetCurrentValue() - iStartValue;
        }

        /// <summary>
        /// Resets the counter to zero, and clears out any adjustments.
        /// </summary>
        public void Reset()
        {
            if (pSprite != null)
            {
                if (currentBetPerLine > 0L)
                {
                    pSprite.SetText(PhantomSlotUtil.GetCreditsString(0, currentDenom, bCash, false, (currentBetPerLine < 100L), currentBetPerLine));
                }
                else
                {
                    pSprite.SetText("0");
                }
            }

            iCurrentValue = 0;

            adjustmentList.Clear();
            bAddingValue = false;
        }

        /// <summary>
        /// Returns the adjusting flag
        /// </summary>
        /// <returns></returns>
        public bool IsAdjusting()
        {
            return bAddingValue;
        }

        /// <summary>
        /// Returns the current counter value.
        /// </summary>
        /// <returns></returns>
        public long GetCurrentValue()
        {
            // A long can never be NaN, so this always returns iCurrentValue.
            return (double.IsNaN(iCurrentValue) ? 0L : iCurrentValue);
        }

        //-----------------------------------------------------------------------
        // Getter/Setter methods
        //-----------------------------------------------------------------------

        /// <summary>
        /// Attaches bangup and stinger PhantomSamples to the class so that the audio is played
        /// when the display increase/decreases.
        /// </summary>
        /// <param name="bangup"></param>
        /// <param name="stinger"></param>
        public void AttachBangupAndStinger(PhantomSample bangup, PhantomSample stinger)
        {
            // A null argument leaves that sound's current setting untouched rather than disabling
            // it.
            if (bangup != null)
            {
                bUsesBangup = true;
                pSampleBangup = bangup;
            }
            if (stinger != null)
            {
                bUsesStinger = true;
                pSampleStinger = stinger;
            }
        }

        /// <summary>
        /// Sets whether to use an abbreviated money string (1k, 200, 3.345m, 2.3b, etc...) to be used in
        /// values that are too large to be shown in a small window.
        /// </summary>
        /// <param name="useAbb"></param>
        public void SetUsesAbbreviatedMoneyString(bool useAbb)
        {
            bAbbreviateMoneyString = useAbb;
        }
    }
}
