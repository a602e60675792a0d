using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Hydra reel set
    /// A hydra reel set consists of a number of reel strips, a possibly
    /// positive numbers of hidden symbols near the top of the strips, a
    /// number of visible symbols per reel, and some methods to determine
    /// which paylines are active and when spins are finished.
    /// </summary>
    public class HydraReelSet 
    {

        #region hydra_reel_set_active_reel_and_paylines_data

        protected int                   iReelSetID                 = -1;
        protected int                   nReels                     = 0;

        protected long                  m_iBetPerLine              = 0L;
        protected long                  m_iPaylinesBetCount        = -1L;

        protected bool                  bStopSymbolAnimationsWhenCyclingPaylines = false;

        protected bool                  bIsActive                  = true;
        protected bool                  bIsVisible                 = true;

        protected bool                  bIsAnyWayPay               = false;
        protected bool                  bOKToStopSpinning          = false;

        protected bool                  bScattersAreLinesAlso      = true;

        private bool                    bIgnoreOneXMultipliersInAdditive = false;

        protected NorvaTixDirections    iSpinDirection;

        protected bool                  bUseCombinationPaysText    = false;

        protected int                   nHiddenScatterSymbols      = 0;

        protected bool                  m_bShowAsCash              = true;

        // Don't really need to edit this datum... as we could easily go through the
        // HydraSlotReel objects and use their built-in sorting method... but I've chosen
        // to keep a list of this all-inclusive type in the interest of consistency.
        // Even though this kind of data is meant to be stateless, it's still worth
        // keeping around to get the visible symbols (for rendering or payout purposes).
        protected PhantomArrayList<HydraSlotReel> pListReels                 = null;

        /// <summary>
        /// Pool of active paying symbols. All paying symbols, mapped by SymbolIndex.
        /// The membership value of a given mapped symbol indicates whether that symbol
        /// is available to pay.
        /// </summary>
        protected PhantomArrayList<HydraSymbol> pList_PayingHydraSymbols   = new PhantomArrayList<HydraSymbol>();

        protected PhantomArrayList<WinningLineInfo> pCurrentWinningLines = new PhantomArrayList<WinningLineInfo>();
        protected int     iCurrentWinningLineIndex = -1;

        protected int[][] pActivePaylinesShapes = null;
        protected PhantomColor[] pActivePaylineColors = null;

        protected HydraReelWinLineTracker               pCurrentWinningLinesTracker          = null;
        protected HydraReelWinLineTracker               pDummyPaylinesTracker                = null;

        #endregion // !hydra_reel_set_active_reel_and_paylines_data

        #region hydra_reel_set_spin_data

        /// <summary>
        /// Sets the number of reels, on the hydra reel set, that correspond to the
        /// specified setId.
        /// </summary>
        /// <param name="nReels">New number of reels.</param>
        public virtual void SetNumberOfReels(int nReels)
        {
            this.nReels = nReels;
        }

        public bool AttachHandleReelLandedDelegatesToSlotReels
        {
            set
            {
                bAttachHandleReelLandedDelegatesToSlotReels = value;
            }
        }
        public delegate void DelegateHandleReelLandedEvent(int reelSetID, int reelID);
        public DelegateHandleReelLandedEvent handleReelLandedEvent;
        private bool bAttachHandleReelLandedDelegatesToSlotReels = true;

        public bool AttachOnBounceFinishedDelegatesToSlotReels
        {
            set
            {
                bAttachOnBounceFinishedDelegatesToSlotReels = value;
            }
        }
        public delegate void DelegateOnBounceFinished(int iReelSetID, int iReelID);
        public DelegateOnBounceFinished onBounceFinished;
        private bool bAttachOnBounceFinishedDelegatesToSlotReels = true;
        /// <summary>
        /// Adds a single slot reel to this reel set.
        /// </summary>
        /// <param name="slotReel">Reel to add to this reel set.</param>
        public void Add(HydraSlotReel slotReel)
        {
            // The delegates are attached when a reel is added. Changing the attach flags later
            // does not affect reels already added.
            if (bAttachHandleReelLandedDelegatesToSlotReels)
                slotReel.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);

            if (bAttachOnBounceFinishedDelegatesToSlotReels)
                slotReel.AttachOnBounceFinishedDelegate(OnBounceFinished);

            pListReels.Add(slotReel);
        }

        /// <summary>
        /// Updates all reels in this hydra reel set (both visible reel
        /// strips and the 'hidden' preceding symbols).
        /// </summary>
        public virtual void Update()
        {
            for (int i = 0; i < pListReels.Size(); i++)
            {
                pListReels[i].Update();
            }
            // The cycle timer is updated before the cycle is checked, so a delay that just
            // finished is seen this frame.
            pSprite_PaylineCycleTimer.Update();

            if (bCyclePaylines)
                UpdatePaylineCycle();
        }

        public delegate void DelegateRenderAfterFirstSymbolsLayer();
        public DelegateRenderAfterFirstSymbolsLayer renderAfterFirstSymbolsLayer = null;

        /// <summary>
        /// Attaches the render after first symbols layer delegate.
        /// </summary>
        /// <param name='delegateMethod'>
        /// Delegate method.
        /// </param>
        public void AttachRenderAfterFirstSymbolsLayerDelegate(DelegateRenderAfterFirstSymbolsLayer delegateMethod)
        {
            renderAfterFirstSymbolsLayer = delegateMethod;

        }

        public delegate void DelegateRenderAfterSecondSymbolsLayer();
        public DelegateRenderAfterSecondSymbolsLayer renderAfterSecondSymbolsLayer = null;

        /// <summary>
        /// Attaches the render after second symbols layer delegate.
        /// </summary>
        /// <param name='delegateMethod'>
        /// Delegate method.
        /// </param>
        public void AttachRenderAfterSecondSymbolsLayerDelegate(DelegateRenderAfterSecondSymbolsLayer delegateMethod)
        {
            renderAfterSecondSymbolsLayer = delegateMethod;
        }

        /// <summary>
        /// Renders the symbols layer of this reel set.
        /// </summary>
        public virtual void Render()
        {
            // The draw order is underlay, first symbol layer, first hook, second symbol layer,
            // second hook, overlay, then the dashboard text.
            if (bIsVisible)
            {
                RenderAttachedSprite(pSprite_Underlay);
                for (int i = 0; i < pListReels.Size(); i++)
                {
                    pListReels[i].RenderSymbols(false);
                }

                if (renderAfterFirstSymbolsLayer != null)
                    renderAfterFirstSymbolsLayer();

                for (int i = 0; i < pListReels.Size(); i++)
                {
                    pListReels[i].RenderSymbols(true);
                }

                if (renderAfterSecondSymbolsLayer != null)
                    renderAfterSecondSymbolsLayer();

                RenderAttachedSprite(pSprite_Overlay);

                RenderDashboardInformationText();
            }
        }

        /// <summary>
        /// Renders the symbols belonging to any of the reels that have
        /// been cheated.
        /// </summary>
        public void RenderCheatStops()
        {
            if (GetIsActive())
            {
                for (int i = 0; i < pListReels.Size(); i++)
                {
                    pListReels[i].RenderCheatStops();
                }
            }
        }

        /// <summary>
        /// Sets the reel stop font.
        /// </summary>
        public void SetReelStopFont(PhantomFont newFont)
        {
            for (int i = 0; i < pListReels.Size(); i++)
            {
                pListReels[i].SetReelStopFont(newFont);
            }
        }
        
        /// <summary>
        /// Sets the reel stop display positions.
        /// </summary>
        public void SetReelStopDisplayPositions(PhantomPoint[][] stopPoints)
        {
            for (int i = 0; i < pListReels.Size(); i++)
            {
                pListReels[i].SetReelStopDisplayPositions(stopPoints[i]);
            }
        }
        

        public void SetFadingControlledByRenderTransform(bool option)
        {
            for (int i = 0; i < pListReels.Size(); i++)
            {
                pListReels.At(i).SetFadingControlledByRenderTransform(option);
            }
        }

        public virtual void SetMinimumScalePositionForReel(int iReelID, PhantomPoint pPoint_Mid)
        {
            pListReels.At(iReelID).SetMinimumScalePosition(pPoint_Mid);
        }

        public virtual void SetMinimumScalePositionForAllReels(PhantomPoint pPoint_Mid)
        {
            for (int iReelID = 0; iReelID < GetNumberOfReels(); ++iReelID)
            {
                SetMinimumScalePositionForReel(iReelID, pPoint_Mid);
            }
        }

        protected RenderTransform rt_Stored = new RenderTransform ();
        /// <summary>
        /// Sets the render transform for symbols on all the reels in this reel set.
        /// </summary>
        /// <param name="trans">Trans.</param>
        public void SetRenderTransformForSymbols(RenderTransform trans)
        {
            for (int i = 0; i < pListReels.Size(); i++)
            {
                SetRenderTransformForSymbolsOnSlotReel(trans, i);
            }
            this.rt_Stored = trans;
        }

        /// <summary>
        /// Gets the render transform last set for the symbols.
        /// </summary>
        /// <returns>The stored render transform.</returns>
        public RenderTransform GetStoredRenderTransform()
        {
            return rt_Stored;
        }

        /// <summary>
        /// Sets the render transform for the symbols on the specified slot reel.
        /// </summary>
        /// <param name="trans">RenderTransform to set.</param>
        /// <param name="iSlotReel">Target slot reel for the render transform,
        /// as specified by an int ID.</param>
        private void SetRenderTransformForSymbolsOnSlotReel(RenderTransform trans, int iSlotReel)
        {
            pListReels[iSlotReel].SetRenderTransformOnSymbols(trans);
        }

        #endregion //!hydra_reel_set_spin_data


        #region hydra_reel_set_spin_and_stop_data

        // The time a winning line is shown before the next, unless a game gives another.
        public const float       DEFAULT_PAYLINE_TIME       = 1000.0f;
        // The reels and visible rows of the five by three grid that reel-wide overlays (the
        // action bank's hot zones) cover.
        public const int         TOTAL_REELS                = 5;
        public const int         TOTAL_VISIBLE_ROWS         = 3;
        protected float          fPaylineCycleDelay         = 1000.0f;
        protected bool           bUseConstantPaylineCycleRate = true;
        protected bool           bCyclePaylines             = false;
        protected PhantomSprite  pSprite_PaylineCycleTimer  = null;
        protected bool           bShownAllWinningPaylines   = true;
        protected bool           bShouldAnimateAllWinningSymbolsAtOnce = false;

        protected bool           bRenderInvisibleSymbolsWhenPaylineCycling = true;

        /// <summary>
        /// Renders Hydra reel set's dashboard message text.
        /// </summary>
        private void RenderDashboardInformationText()
        {
            if (messageStrokeTextSprite != null)
            {
                messageStrokeTextSprite.SetMidPosition(pList_HydraReelSetCoords[COORDS_HYDRA_REELSET_DASHBOARD_MESSAGE].Center());
                messageStrokeTextSprite.Update();
                messageStrokeTextSprite.Draw();
            }
            if (messageCenterTextSprite != null)
            {
                messageCenterTextSprite.SetMidPosition(pList_HydraReelSetCoords[COORDS_HYDRA_REELSET_DASHBOARD_MESSAGE].Center());
                messageCenterTextSprite.Update();
                messageCenterTextSprite.Draw();
            }
        }

        /// <summary>
        /// Spins the specified reel and, if a duration is given, stops it after that duration.
        /// </summary>
        /// <param name="iReelID">The reel ID to be spun.</param>
        /// <param name="norvaTixDuration">The amount of time to spin the reel for.</param>
        /// <param name="mathModel">Math model providing the next reel stop.</param>
        public virtual void SpinOneReel(int iReelID, float norvaTixDuration, PhantomMathModel mathModel)
        {
            if (bIsActive)
            {
                bOKToStopSpinning = false;
                if (m_bInstaSpinsEnabled)
                {
                    pListReels[iReelID].SetReelPosition(
                        mathModel.GetNextReelStop(iReelSetID, iReelID)
                        );
                }
                else
                {
                    int iReelPosition = mathModel.GetNextReelStop(iReelSetID, iReelID);
                    // A cheat stop replaces the model's stop for animated spins. The insta-spin
                    // branch above ignores it.
                    if (bCheatNextSpin)
                    {
                        iReelPosition = iCheatReelStops[iReelID][0];
                    }
                    pListReels[iReelID].SpinReel(
                        PhantomUtil.PhantomGetTimeMS(),
                        GetNorvaTixDuration(iReelID),
                        iReelPosition,
                        iSpinDirection);
                }
                // This clears cheat stops for every reel, not just the one spun here.
                ResetCheatVariables();
                // A duration of zero or less leaves the reel spinning until it is stopped
                // elsewhere.
                if (norvaTixDuration > 0) pListReels[iReelID].Stop(norvaTixDuration);
            }
        }

        /// <summary>
        /// Spins the specified reel.
        /// </summary>
        /// <param name="iReelID">The reel ID to be spun.</param>
        /// <param name="fTimeToStartSpinning">The time when the spin call is made. this is used as a reference for the start time of the reels.</param>
        /// <param name="mathModel">Math model providing the next reel stop.</param>
        public virtual void SpinReel(int iReelID, float fTimeToStartSpinning, PhantomMathModel mathModel)
        {
            if (bIsActive)
            {
                bOKToStopSpinning = false;
                // This overload does not apply cheat stops.
                int iReelPosition = mathModel.GetNextReelStop(iReelSetID, iReelID);
                if (m_bInstaSpinsEnabled)
                {
                    pListReels.At(iReelID).SetReelPosition(iReelPosition);
                }
                else
                {
                    pListReels.At(iReelID).SpinReel(fTimeToStartSpinning, GetNorvaTixDuration(iReelID), iReelPosition, iSpinDirection);
                }
            }
        }

        public virtual void SpinAllReels(float firstNorvaTixDuration, PhantomMathModel mathModel)
        {
            if (bIsActive)
            {
                bOKToStopSpinning = false;
                for (int i = 0; i < pListReels.Size(); ++i)
                {
                    // The stop comes from the spin result when payouts are evaluated in the math
                    // model, and from the model's next stop otherwise. A pending cheat stop
                    // overrides both.
                    int iReelStopPos = bEvaluatePayoutsInMathModel ?
                        iReelStops[i] : mathModel.GetNextReelStop(iReelSetID, i);

                    if (bCheatNextSpin)
                    {
                        iReelStopPos = iCheatReelStops[i][0];
                    }

                    // Insta spins jump straight to the stop and leave locked reels in place.
                    // Animated spins are started on every reel.
                    if (m_bInstaSpinsEnabled)
                    {
                        if (!pListReels[i].GetIsReelLocked())
                        {
                            pListReels[i].SetReelPosition(iReelStopPos);
                        }
                    }
                    else
                    {
                        pListReels[i].SpinReel(
                            PhantomUtil.PhantomGetTimeMS(),
                            GetNorvaTixDuration(i),
                            iReelStopPos,
                            iSpinDirection);
                    }
                }
                // The cheat applies to this one spin only. It is cleared once all reels have their
                // stops.
                ResetCheatVariables();
                // Only the first unlocked reel gets a stop time. The other reels are stopped
                // elsewhere.
                if (firstNorvaTixDuration > 0)
                {
                    for (int i = 0; i < pListReels.Size(); ++i)
                    {
                        if (!pListReels.At(i).GetIsReelLocked())
                        {
                            pListReels.At(i).Stop(firstNorvaTixDuration);
                            break;
                        }
                    }
                }
            }

        }

        public virtual float GetNorvaTixDuration(int reel)
        {
            // The base class returns 0. Subclasses give per-reel spin durations.
            return 0f;
        }


        /// <summary>
        /// Determines whether if any reel is spinning.
        /// </summary>
        /// <returns><c>true</c> if any reel is spinning; otherwise, <c>false</c>.</returns>
        public bool AnyReelIsSpinning()
        {
            int i;
            bool bAnyReelIsSpinning = false;
            if (bIsActive)
            {
                for (i = 0; i < pListReels.Size(); ++i)
                {
                    if (pListReels[i].IsSpinning()) bAnyReelIsSpinning = true;
                }
            }
            return bAnyReelIsSpinning;
        }

        /// <summary>
        /// Determines whether if all reels are done spinning.
        /// </summary>
        /// <returns><c>true</c> all reels are done spinning; otherwise, <c>false</c>.</returns>
        public bool AllReelsAreDoneSpinning()
        {
            int i;
            bool bAllReelsAreDoneSpinning = true;
            // An inactive reel set reports all reels done and none spinning.
            if (bIsActive)
            {
                for (i = 0; i < pListReels.Size(); ++i)
                {
                    if (!pListReels[i].IsDoneSpinning()) bAllReelsAreDoneSpinning = false;
                }
            }
            return bAllReelsAreDoneSpinning;
        }

        public bool AllReelsAreDoneShifting()
        {
            int i;
            bool bAllReelsAreDoneShifting = true;
            if (bIsActive)
            {
                for (i = 0; i < pListReels.Size(); ++i)
                {
                    if (pListReels.At(i).IsShifting()) bAllReelsAreDoneShifting = false;
                }
            }
            return bAllReelsAreDoneShifting;
        }

        /// <summary>
        /// Determines whether the specified reel is spinning.
        /// </summary>
        /// <returns><c>true</c> if the specified reel is spinning; otherwise, <c>false</c>.</returns>
        /// <param name='iReelID'>The reel ID.</param>
        public bool IsNorvaTixning(int iReelID)
        {
            return pListReels[iReelID].IsSpinning();
        }

        /// <summary>
        /// Determines if the specified reel is done spinning.
        /// </summary>
        /// <returns><c>true</c> if the indicated reel is done spinning;
        /// otherwise, <c>false</c>.</returns>
        /// <param name='iReelID'>Reel ID.</param>
        public bool IsReelDoneSpinning(int iReelID)
        {
            return pListReels[iReelID].IsDoneSpinning();
        }

        /// <summary>
        /// Does the skill stop.
        /// </summary>
        /// <param name='fSkillStopDelay'>Time between skill stops in ms.</param>
        public void DoSkillStop(float fSkillStopDelay)
        {
            int i;
            float fExtraDelay = 0;
            HydraSlotReel pSlotReel = null;

            // The set is marked as stopping before the reels are told, so later checks see the
            // skill stop in progress.
            bOKToStopSpinning = true;

            for (i = 0; i < pListReels.Size(); i++)
            {
                pSlotReel = pListReels.At(i);
                pSlotReel.DoSkillStop(fExtraDelay);
                // The delay only grows for reels still spinning. Example: delay 200 with reels 0,
                // 1 and 2 spinning gives 0, 200 and 400.
                if (!pSlotReel.IsDoneSpinning()) fExtraDelay += fSkillStopDelay;
            }
        }

        /// <summary>
        /// Determines whether it's okay to do the skill stop.
        /// </summary>
        /// <returns><c>true</c> if it's okay to do the skill stop;
        /// otherwise, <c>false</c>.</returns>
        public virtual bool OkayToDoSkillStop()
        {
            bool bOkayToDoSkillStop = false;
            HydraSlotReel pSlotReel = null;

            for (int i = 0; i < pListReels.Size(); i++)
            {
                pSlotReel = pListReels.At(i);

                // Quick note: We should never see OkayToDoSkillStop return TRUE ONLY IF one or more but not all of the reels
                //             in this reel set are "okay to skill stop" -- this is because if we have ghost reels to implement,
                //             the ghost reels will (by default) have the same speed as the non-ghost reels that preceded them.
                //             It's two of the same function, if you will, and they should return the same result in future iterations.
                if (pSlotReel.OkayToDoSkillStop()) bOkayToDoSkillStop = true;
            }
            return bOkayToDoSkillStop;
        }

        /// <summary>
        /// Gets the number of visible rows for the specified reel.
        /// </summary>
        /// <returns>The number of visible rows for the given reel.</returns>
        /// <param name="iReelID">The index of a single visible reel strip in this reel set.</param>
        public int GetNumberOfVisibleRowsForReel(int iReelID)
        {
            return pListReels[iReelID].GetNumberOfVisibleRows();
        }

        /// <summary>
        /// Gets the number of reels in this reel set.
        /// </summary>
        /// <returns>The number of reels.</returns>
        public int GetNumberOfReels()
        {
            return pListReels.Size();
        }

        /// <summary>
        /// Gets the position offset of all reels.
        /// </summary>
        /// <returns>The reel position offset in pixels,
        /// one for each reel in the reel set.</returns>
        public virtual int[][] GetAllReelPositions()
        {
            int[][] iRetVal = new int[GetNumberOfReels()][];
            for (int i = 0; i < iRetVal.Length; i++)
            {
                iRetVal[i] = pListReels[i].GetAllReelPositions();
            }
            return iRetVal;
        }


        /// <summary>
        /// Gets the clipping rect of the reel.
        /// </summary>
        /// <returns>The reel clip rect.</returns>
        /// <param name="reel">Reel to get the clip rect for.</param>
        public PhantomRect GetClipRectForReel(int reel)
        {
            return pListReels.At(reel).GetClipRect();
        }

        /// <summary>
        /// Gets the secondary clipping rect of the reel.
        /// </summary>
        /// <returns>The secondary reel clip rect.</returns>
        /// <param name="reel">Reel to get the secondary clip rect for.</param>
        public PhantomRect GetSecondaryClipRectForReel(int reel)
        {
            return pListReels.At(reel).GetSecondaryClipRect();
        }

        /// <summary>
        /// Gets the clipping rect of the reel set.
        /// </summary>
        /// <returns>The reel set clip rect.</returns>
        public PhantomRect GetClipRect()
        {
            return GetAppropriateClipRect(false);
        }

        /// <summary>
        /// Gets the secondary clipping rect of the reel set.
        /// </summary>
        /// <returns>The secondary reel set clip rect.</returns>
        public PhantomRect GetSecondaryClipRect()
        {
            return GetAppropriateClipRect(true);
        }

        private PhantomRect GetAppropriateClipRect(bool bSecondary)
        {
            float left;
            float top;
            float right;
            float bottom;

            // The rectangle spans from the first reel's top-left to the last reel's bottom-right.
            // This needs at least one reel, placed left to right.
            int iReelSetID1 = GetNumberOfReels() - 1;
            if (!bSecondary)
            {
                left = pListReels.At(0).GetClipRect().x;
                top = pListReels.At(0).GetClipRect().y;
                right = pListReels.At(iReelSetID1).GetClipRect().x + pListReels.At(iReelSetID1).GetClipRect().w;
                bottom = pListReels.At(iReelSetID1).GetClipRect().y + pListReels.At(iReelSetID1).GetClipRect().h;
            }
            else
            {
                left = pListReels.At(0).GetSecondaryClipRect().x;
                top = pListReels.At(0).GetSecondaryClipRect().y;
                right = pListReels.At(iReelSetID1).GetSecondaryClipRect().x + pListReels.At(iReelSetID1).GetSecondaryClipRect().w;
                bottom = pListReels.At(iReelSetID1).GetSecondaryClipRect().y + pListReels.At(iReelSetID1).GetSecondaryClipRect().h;
            }
            float width = right - left;
            float height = bottom - top;
            return new PhantomRect(left, top, width, height);
        }

        #region hacking_is_cheating

        protected bool bCheatNextSpin = false;
        protected int[][] iCheatReelStops;

        #endregion // !hacking_is_cheating

        #endregion // !hydra_reel_set_spin_and_stop_data


        #region hydra_reel_set_is_active_information_and_settings_data

        /// <summary>
        /// Sets whether or not the reel set should currently act on calls.
        /// </summary>
        /// <param name="active">If set to <c>true</c>, handleRotateReelRT and the
        /// other handlers of this class should pay attention to the calls.</param>
        public void SetIsActive(bool active)
        {
            bIsActive = active;
        }

        /// <summary>
        /// Gets whether or not this reel set is active.
        /// </summary>
        /// <returns><c>true</c>, if is active was gotten, <c>false</c> otherwise.</returns>
        public bool GetIsActive()
        {
            return bIsActive;
        }

        /// <summary>
        /// Gets whether or not this reel set is cheating.
        /// </summary>
        /// <returns><c>true</c>, if the reels have been instructed
        /// to stop at particular positions, <c>false</c> otherwise.</returns>
        public bool GetIsCheating()
        {
            return bCheatNextSpin;
        }

        /// <summary>
        /// Sets whether or not the reel set should actually draw out its
        /// spin events. They will still pass through and count as valid
        /// spins, but the reel positions will just not render.
        /// </summary>
        /// <param name="visible">If set to <c>false</c>, reel positions
        /// will not be rendered.</param>
        public void SetIsVisible(bool visible)
        {
            bIsVisible = visible;
        }

        /// <summary>
        /// Gets whether or not this reel set is rendered.
        /// </summary>
        /// <returns><c>true</c> if the reel set is visible; otherwise, <c>false</c>.</returns>
        public bool GetIsVisible()
        {
            return bIsVisible;
        }

        #endregion // !hydra_reel_set_is_active_information_and_settings_data

        /// <summary>
        /// Sets whether to use a constant payline cycle rate
        /// for showing the paylines.
        /// </summary>
        /// <param name="bUseConstantCycle">If set to <c>true</c> use a constant cycle.</param>
        public void SetUseConstantPaylineCycleRate(bool bUseConstantCycle)
        {
            bUseConstantPaylineCycleRate = bUseConstantCycle;
        }

        /// <summary>
        /// Sets the whether the symbols animations should stop as the reelset
        /// cycles through the paylines.
        /// </summary>
        /// <param name="bStopAnims">If set to <c>true</c> stop anims.</param>
        public void SetShouldStopAnimationsWhenCyclingPaylines(bool bStopAnims)
        {
            bStopSymbolAnimationsWhenCyclingPaylines = bStopAnims;
        }

        /// <summary>
        /// Forwards a reel's landed event, together with this reel set's ID,
        /// to the attached handler.
        /// </summary>
        /// <param name="reelId">ID of the reel that landed.</param>
        public void HandleReelLandedEvent(int reelId)
        {
            // No null check is made here, so a handler must be attached whenever reel landed
            // events are forwarded.
            handleReelLandedEvent(iReelSetID, reelId);
        }

        /// <summary>
        /// Raises the bounce finished event.
        /// </summary>
        /// <param name="iReelId">I reel identifier.</param>
        public void OnBounceFinished(int iReelId)
        {
            if (onBounceFinished != null)
                onBounceFinished(this.iReelSetID, iReelId);
        }

        /// <summary>
        /// Sets the reel set ID of this reel set.
        /// </summary>
        /// <param name="id">New reel set ID.</param>
        public void SetReelSetID(int id)
        {
            iReelSetID = id;
        }

        /// <summary>
        /// Gets the reel set ID of this reel
        /// </summary>
        /// <returns>The reel set ID.</returns>
        public int GetReelSetID()
        {
            return iReelSetID;
        }

        /// <summary>
        /// Set the bet per line.
        /// </summary>
        /// <param name="betPerLine">Bet per line.</param>
        public void SetBetPerLine(long betPerLine)
        {
            m_iBetPerLine = betPerLine;
        }

        /// <summary>
        /// Sets the paylines bet count.
        /// </summary>
        /// <param name="paylinesBetCount">Paylines bet count.</param>
        public void SetPaylinesBetCount(long paylinesBetCount)
        {
            m_iPaylinesBetCount = paylinesBetCount;
        }

        /// <summary>
        /// Attaches the handle reel landed event delegate.
        /// </summary>
        /// <param name="delegateMethod">Delegate method.</param>
        public void AttachHandleReelLandedEventDelegate(DelegateHandleReelLandedEvent delegateMethod)
        {
            handleReelLandedEvent = delegateMethod;
        }

        /// <summary>
        /// Attaches the bounce finished delegate.
        /// </summary>
        /// <param name="delegateMethod">Delegate method.</param>
        public void AttachOnBounceFinishedDelegate(DelegateOnBounceFinished delegateMethod)
        {
            onBounceFinished = delegateMethod;
        }


        /// <summary>
        /// Stops the given reel of this reel set.
        /// </summary>
        /// <param name="iReelID">The reel ID.</param>
        /// <param name="delay">Delay in ms before stop should start.</param>
        public virtual void StopReel(int iReelID, float delay)
        {
            pListReels[iReelID].Stop(delay);
        }

        /// <summary>
        /// Gets the symbol mid position.
        /// </summary>
        /// <returns>The symbol mid position.</returns>
        /// <param name='reel'>Reel.</param>
        /// <param name='row'>Row.</param>
        public PhantomPoint GetSymbolMidPosition(int reel, int row)
        {
            return pListReels[reel].GetSymbolMidPosition(row);
        }

        /// <summary>
        /// Gets the symbol image.
        /// </summary>
        /// <returns>The symbol image currently "on the wheel" at the given reel and row.</returns>
        /// <param name="reel">The index of the one (of maybe five+ total) reels.</param>
        /// <param name="row">The index of the visible row.</param>
        public virtual HydraSymbol GetHydraSymbolImage(int reel, int row)
        {
            // While a reel is still spinning, the symbol is read from its final stop, so payouts
            // can be worked out before it lands. Example: final stop 10 and row 2 on a 40-stop
            // strip reads strip entry 12, and the index wraps past the end.
            if (!pListReels[reel].IsDoneSpinning())
            {
                int iSymbolIndex = pListReels[reel].iReelStrip[HydraUtil.Mod(pListReels[reel].iFinalReelStop + row, pListReels[reel].GetNumberOfStops())];
                // A fresh clone is returned in this case, not the symbol object on the reel.
                HydraSymbol pSymbol = pListReels[reel].pListSymbols[iSymbolIndex].Clone(false);
                SlotSymbolPosition slotSymbolPos = pSymbol.SymbolPosition;
                slotSymbolPos.reel = reel;
                slotSymbolPos.row = row;
                return pSymbol;
            }
            else
            {
                return pListReels[reel].GetReelSymbol(row);
            }
        }

        /// <summary>
        /// Gets the symbol image index.
        /// </summary>
        /// <returns>The symbol image index.</returns>
        /// <param name="reel">Reel.</param>
        /// <param name="row">Row.</param>
        public int GetSymbolImageIndex(int reel, int row)
        {
            return pListReels[reel].GetSymbolImageIndex(row);
        }

        /// <summary>
        /// Gets the symbol image index off reel strip.
        /// </summary>
        /// <returns>The symbol image index off reel strip.</returns>		
        /// <param name="reel">Reel.</param>
        /// <param name="row">Row.</param>
        public int GetSymbolImageIndexOffReelStrip(int reel, int row)
        {
            return pListReels[reel].GetSymbolImageIndexOffReelStrip(row);
        }

        /// <summary>
        /// Sets the triggered bonus symbols to animate. 
        /// </summary>
        /// <param name="line">Winning line with the symbols that should animate.</param>
        public void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line)
        {
            if (line == null) return;
            if (line.GetSymbolsInPayline() != null
	            && line.GetSymbolsInPayline().Size() > 0
                && line.bUsePayboxes)
            {
                CreatePayline(line);
            }
            line.SetAllWinningSymbolsToAnimate();
        }

        /// <summary>
        /// Gets the hydra slot reel.
        /// </summary>
        /// <returns>The hydra slot reel.</returns>
        /// <param name='reel'>Slot reel id.</param>
        public HydraSlotReel GetHydraSlotReel(int reel)
        {
            return pListReels[reel];
        }

        /// <summary>
        /// Attachs the paylineShapes.
        /// </summary>
        /// <param name='paylines'>Paylines.</param>
        public void AttachPaylineShapes(int[][] paylines)
        {
            pActivePaylinesShapes = paylines;
            if (pCurrentWinningLinesTracker != null)
                pCurrentWinningLinesTracker.AttachPaylines(paylines);
            if (pDummyPaylinesTracker != null)
                pDummyPaylinesTracker.AttachPaylines(paylines);
        }

        /// <summary>
        /// Attach Payline Colors.
        /// </summary>
        /// <param name='colors'>Colors.</param>
        public void AttachPaylineColors(PhantomColor[] colors)
        {
            pActivePaylineColors = colors;
        }

        /// <summary>
        /// Attachs window information to the payline
        /// </summary>
        /// <param name='pcdIn'>Payline config data.</param>
        public void AttachWindowInformation(PaylineConfigData pcdIn)
        {
            // Without window data, both arrays are all zeros, one entry per reel.
            if(pcdIn.GetPayWindowOffset() != null)
            {
                iPayWindowOffset = pcdIn.GetPayWindowOffset();
                iPayWindowSize = pcdIn.GetPayWindowSize();
            }
            else
            {
                iPayWindowOffset = new int[pListReels.Count];
                iPayWindowSize = new int[pListReels.Count];
            }
        }

        protected int[] iPayWindowSize;
        protected int[] iPayWindowOffset;

        protected bool bCalculatingFreeSpinWinOffset = false;
        protected PhantomArrayList<WinningLineInfo> pListDummyPaylines = new PhantomArrayList<WinningLineInfo>();

        public bool m_bInstaSpinsEnabled = false;

        protected PhantomColor pColor_CustomMessageColor;
        protected bool bUseCustomMessageColor = false;
        public bool bBroadcastLineInfo = false;

        protected PhantomFont messageCenterFont           = null;
        protected PhantomFont messageStrokeFont           = null;

        protected PhantomSprite pSprite_Underlay = null;
        protected PhantomSprite pSprite_Overlay = null;

        protected PhantomSprite  messageCenterTextSprite         = null;
        protected PhantomSprite  messageStrokeTextSprite         = null;

        protected string sEncouragementMessage               = "Good Luck!";
        protected bool bUsePaylineColorOnMessageText       = true;

        // Used if we decide to use a single coords for many datapoints, instead of
        // calculating them in an array every time.
        protected PhantomArrayList<PhantomRect> pList_HydraReelSetCoords  = new PhantomArrayList<PhantomRect>();
        protected const int COORDS_HYDRA_REELSET_DASHBOARD_MESSAGE = 0;
        protected const int COORDS_HYDRA_REELSET_COUNT             = 1;

        protected bool                          bEvaluatePayoutsInMathModel     = false;
        public bool EvaluatePayoutsInMathModel
        {
            get { return bEvaluatePayoutsInMathModel; }
            set { bEvaluatePayoutsInMathModel = value; }
        }
        protected HydraPhantomMathModel pMathModel = null;
        protected int[] iReelStops;
        private ReelSetPayResult hpsprSpinPay;

        #region hydra_slot_event_listeners
        
        
        /// <summary>
        /// Adds the slot event listeners.
        /// </summary>
        public virtual void AddSlotEventListeners()
        {
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_TRIGGERED, HandleFreeSpinsTriggered);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, HandleBonusStarted);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, HandleSpinEnded);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SET_DASH_TEXT, HandleSetDashText);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, HandleToggleShowCashCredits);
        }
        
        /// <summary>
        /// Removes the slot event listeners.
        /// </summary>
        public virtual void RemoveSlotEventListeners()
        {
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_TRIGGERED, HandleFreeSpinsTriggered);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_STARTED, HandleBonusStarted);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_ENDED, HandleSpinEnded);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SET_DASH_TEXT, HandleSetDashText);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, HandleToggleShowCashCredits);
        }
        
        #endregion // !hydra_slot_event_listeners
        
        /// <summary>
        /// Called when the HydraReelSet object is destroyed.
        /// </summary>
        public virtual void OnDestroy()
        {
            // The listeners were added in the constructor. Without removing them, the dispatcher
            // would keep calling this object.
            RemoveSlotEventListeners(); 
            // This requires Init to have run, since both trackers are dereferenced.
            pCurrentWinningLinesTracker.OnDestroy();
            pCurrentWinningLinesTracker = null;
            pDummyPaylinesTracker.OnDestroy();
            pDummyPaylinesTracker = null;
        }
        
        /// <summary>
        /// Initialize a new instance of the HydraReelSet class.
        /// </summary>
        public HydraReelSet()
        {
            // The default text and multiplier delegates are attached first, so formatting works
            // even if no game attaches its own.
            AttachPaylineUsesMultiplierForPayoutDelegate(DefaultUsesMultiplierForPayout);
	        AttachGetLinePayForPayline(GetLinePayTextForPayline);
	        AttachGetLinePayText(GetLinePayLinePaysText);
	        AttachGetLinePayScatterText(GetLinePayScatterPayText);
            AttachGetLinePayMultiplier(GetLinePayMultiplierText);
            AttachGetLinePayCreditsWon(GetLinePayCreditsWonText);

            pListReels = new PhantomArrayList<HydraSlotReel>();
            pSprite_PaylineCycleTimer = new PhantomSprite();

            bOKToStopSpinning = false;
	
            // The coordinate slots must exist before SetDashboardMessageRect writes to index 0.
            InitCoords();
            AddSlotEventListeners();
        }

        /// <summary>
        /// Init this instance, and finish initializing paylines and cheat variables.
        /// </summary>
        public virtual void Init()
        {
            // This must run after all reels are added. The cheat arrays are sized from the reel
            // count, and the symbol pools use reel 0.
            InitPhantomTexts();
            InitCheatVariables();
            // The trackers are created here, not in the constructor. Adding winning lines or
            // calling OnDestroy before Init would find them null.
            pDummyPaylinesTracker = new HydraReelWinLineTracker(this, pActivePaylinesShapes);
            pCurrentWinningLinesTracker = new HydraReelWinLineTracker(this, pActivePaylinesShapes);
            pDummyPaylinesTracker.name = "Alt (Dummy) Win Line Tracker";
            pCurrentWinningLinesTracker.name = "Main (Current) Win Line Tracker";
            InitSymbolPoolsAndGameRendererGraphicPoolsOnAllReels();
        }

        /// <summary>
        /// Warms up the symbol pools by drawing and then releasing clones of
        /// the paytable symbols, a given number of times per symbol and reel.
        /// </summary>
        /// <param name="instanceCount">Number of clones per symbol and reel.</param>
        public void InitSymbolPoolsAndGameRendererGraphicPoolsOnAllReels(int instanceCount = 0)
        {
            HydraSymbol[] pPaytable = pListReels[0].pListSymbols;
            // The default of 0 creates no clones. Example: 2 instances, 10 symbols and 5 reels
            // draw and release 100 clones.
            int nInstances = instanceCount * pPaytable.Length * pListReels.Size();
            HydraSymbol[] pInstances = new HydraSymbol[nInstances];
            RenderTransform trans = new RenderTransform(0f, new PhantomColor(1f, 1f, 1f, 1f), 1f);
            PhantomPoint pPoint_Mid = new PhantomPoint(2.5f, 0.5f);

            for (int i = 0; i < nInstances; i++)
            {
                // Symbols cycle through the paytable, so each symbol is cloned in equal numbers.
                // Empty paytable slots are skipped.
                HydraSymbol pSymbol = pPaytable[i % pPaytable.Length];
                if (pSymbol != null)
                {
                    pInstances[i] = pSymbol.Clone(false);
                    pInstances[i].SetMidPosition(pPoint_Mid);
                    pInstances[i].Draw(trans);
                }
            }

            // The clones are all drawn before any is released, so the pools hold that many objects
            // at once.
            for (int i = 0; i < nInstances; i++)
            {
                if (pInstances[i] != null)
                {
                    pInstances[i].ReleaseToPool();
                }
            }
        }

        /// <summary>
        /// Init the cheat variables. This allows for tertiary cheating.
        /// For example, a reel can be cheated to land on a Jack, or a Queen,
        /// or a Three, and so on.
        /// 
        /// This array, currently, is a: "one reel stop/result per reel"
        /// setup.
        /// </summary>
        protected virtual void InitCheatVariables()
        {
            iCheatReelStops = new int[pListReels.Size()][];
            for (int i = 0; i < pListReels.Size(); i++)
            {
                iCheatReelStops[i] = new int[1];
                // A stop of -1 means that reel has no cheat.
                iCheatReelStops[i][0] = -1;
            }
        }
        
        /// <summary>
        /// Sets the encouragement message.
        /// </summary>
        /// <param name="sMessage">S message.</param>
        public virtual void SetEncouragementMessage(string sMessage)
        {
            sEncouragementMessage = sMessage;
        }
        
        /// <summary>
        /// Sets the message font.
        /// </summary>
        /// <param name="pFont">P font.</param>
        public void SetMessageFont(PhantomFont pFont)
        {
            messageCenterFont = pFont;
            InitPhantomTexts();
        }
        
        /// <summary>
        /// Sets the dashboard message rect.
        /// </summary>
        /// <param name="pRect">P rect.</param>
        public void SetDashboardMessageRect(PhantomRect pRect)
        {
            pList_HydraReelSetCoords[COORDS_HYDRA_REELSET_DASHBOARD_MESSAGE] = pRect;
        }
        
        /// <summary>
        /// Inits the coords.
        /// </summary>
        protected virtual void InitCoords()
        {
            for (int i = 0; i < COORDS_HYDRA_REELSET_COUNT; ++i)
            {
                pList_HydraReelSetCoords.Add(new PhantomRect(0, 0, 0, 0));
            }
        }
        
        /// <summary>
        /// Inits the phantom texts.
        /// </summary>
        protected virtual void InitPhantomTexts()
        {
            if (messageCenterFont != null)
            {
                messageCenterTextSprite = new PhantomSprite();
                messageCenterTextSprite.CreateFromText(string.Empty, messageCenterFont);
            }
            if (messageStrokeFont != null)
            {
                messageStrokeTextSprite = new PhantomSprite();
                messageStrokeTextSprite.CreateFromText(string.Empty, messageStrokeFont);
            }
            // always do this, regardless of whether there's a font or not.
            SetMessageDrawWithinWidth(CalculateReelSetWidth());
        }

        #region hydra_reel_win_lines_information_data

        /// <summary>
        /// Gets all the paylines that are currently considered 'winning'.
        /// </summary>
        /// <returns>The current wining lines.</returns>
        public PhantomArrayList<WinningLineInfo> GetCurrentWinningLines()
        {
            return pCurrentWinningLines;
        }

        /// <summary>
        /// Gets the list of paylines that would be considered winning for the
        /// current reel positions, without touching the current winning lines.
        /// </summary>
        /// <returns>The dummy paylines.</returns>
        public virtual PhantomArrayList<WinningLineInfo> GetDummyPaylines(long totalBet, long betPerLine, bool doingFreeSpins)
        {
            // The dummy list and tracker are cleared first, so each call reflects only the current
            // reel positions. The current winning lines are left untouched.
            pListDummyPaylines.Clear();
            pDummyPaylinesTracker.Reset();
            // While this flag is set, AddWinningLine fills the dummy list and tracker, and all win
            // broadcasts are suppressed. It must be cleared afterwards, or real wins would go to
            // the dummy list.
            bCalculatingFreeSpinWinOffset = true;
            DoPaylinePayouts();
            SetScatterPayout(totalBet, betPerLine,doingFreeSpins);
            bCalculatingFreeSpinWinOffset = false;
            pListDummyPaylines = ReSortWinningLines(pListDummyPaylines);
            return pListDummyPaylines;
        }

        /// <summary>
        /// Gets the dummy paylines with only scatter symbols. 
        /// </summary>
        /// <returns>The dummy scatter paylines.</returns>
        public virtual PhantomArrayList<WinningLineInfo> GetDummyScatterOnlyPaylines(long totalBet, long betPerLine, bool doingFreeSpins)
        {
            pListDummyPaylines.Clear();
            pDummyPaylinesTracker.Reset();
            bCalculatingFreeSpinWinOffset = true;
            SetScatterPayout(totalBet, betPerLine, doingFreeSpins);
            bCalculatingFreeSpinWinOffset = false;
            pListDummyPaylines = ReSortWinningLines(pListDummyPaylines);
            return pListDummyPaylines;
        }
        #endregion // !hydra_reel_win_lines_information_data

        #region hydra_reel_win_line_payline_data

        /// <summary>
        /// Gets the payline renderer.
        /// </summary>
        /// <returns>The payline renderer.</returns>
        public HydraPaylineRenderer GetPaylineRenderer() { return this.paylineRenderer; }

        /// <summary>
        /// Creates a payline.
        /// </summary>
        /// <param name="payline">Payline to be created.</param>
        public void CreatePayline(WinningLineInfo payline)
        {
            payline.iReelSet = iReelSetID;
            if (paylineRenderer != null)
            {
                paylineRenderer.Reset();
                paylineRenderer.CreatePayline(payline);
            }
        }

        /// <summary>
        /// Gets the number of active paylines in this game.
        /// </summary>
        /// <returns>The number of active paylines.</returns>
        public int GetNumberOfActivePaylines()
        {
            // This counts every attached shape, not only the ones being bet on.
            return this.pActivePaylinesShapes.Length;
        }

        /// <summary>
        /// Gets the payline shape of payline with payline index
        /// </summary>
        /// <returns>The payline shape for the specified index.</returns>
        /// <param name="paylineIdx">Payline index.</param>
        public int[] GetPaylineShape(int paylineIdx)
        {
            return pActivePaylinesShapes[paylineIdx];
        }

        /// <summary>
        /// Gets the color of the payline.
        /// </summary>
        /// <returns>The color of the payline being queried.</returns>
        /// <param name="payline">Payline for which we want the color of.</param>
        public virtual PhantomColor GetPaylineColor(WinningLineInfo payline)
        {
            // With no colors attached, lines get transparent black.
            return pActivePaylineColors != null ? pActivePaylineColors[payline.paylineIndex] : new PhantomColor(0f, 0f, 0f, 0f);
        }
        #endregion // !hydra_reel_win_line_payline_data

        #region hydra_reel_win_line_payline_paytext_data

        /// <summary>
        /// Gets the credits text string for combination pays. This is used
        /// for display credits won by a combo pay like '6x2 (bet1) = 24' . 
        /// 
        /// It separates the amounts by "x" and indicates times an
        /// amount is being multiplied by.
        /// </summary>
        public string GetCombinationPaysText(long i64CreditsWon, int iNumUniquePaylines, int iBasePay, int iPayoutMultiplier, int iPaylineMultiplier)
        {
            string sCreditText = "Combination pays " + iBasePay.ToString() + " x " +
                iNumUniquePaylines.ToString() + " x ";

            // Bets of 100 or more switch the money strings to cents formatting. The scale passed
            // is 0 for cents and 1 otherwise.
            bool useCents = m_iBetPerLine >= 100;
            int scale = useCents ? 0 : 1;
            // Multipliers of 1 are left out of the text.
            if (iPayoutMultiplier > 1)
            {
                sCreditText += iPayoutMultiplier.ToString() + " x ";
            }
            if (iPaylineMultiplier > 1)
            {
                sCreditText += iPaylineMultiplier.ToString() + " x ";
            }

            sCreditText += HydraUtil.GetMoneyStringFromPennies(
                m_iBetPerLine, true,
                useCents, true, scale) +
                " = " + HydraUtil.GetMoneyStringFromPennies(
                i64CreditsWon,
                true,
                useCents, true, scale);
            return sCreditText;
        }

        /// <summary>
        /// Gets the credits text string for a payline (or, the scatter label).
        /// </summary>
        /// <param name="paylineIndex">Index of a payline, or -1 for the scatter
        /// text.</param>
        /// <param name="creditsWon">The amount of credits won by the payline.</param>
        /// <param name="paylineMultiplier">The multiplier applied to the payline's
        /// winnings.</param>
        public string GetLinePayTextForPayline(int paylineIndex, long creditsWon, int paylineMultiplier)
        {
            string payText = string.Empty;

            string separator = ": ";
            // An index of -1 selects the scatter label. Any other value goes to the normal line
            // label.
            string lineText = (paylineIndex == -1 ?
                                    getLinePayScatterTextForPayline() :
                                    getLinePayNormalTextForPayline(paylineIndex));
            string multiplierText = getLinePayMulitplierText(paylineMultiplier);
            string winText = getLinePayCreditsWonText(creditsWon);

            payText = lineText + multiplierText + separator + winText;
            return payText;
        }

        /// <summary>
        /// Returns a string with the multiplier if greater than 
        /// one
        /// </summary>
        /// <param name="iMultiplier">The multiplier of this payline.</param>
        public string GetLinePayMultiplierText(int iMultiplier)
        {
            string sRetVal = string.Empty;
            if (iMultiplier > 1)
            {
                sRetVal = " at " + iMultiplier.ToString() + "x";
            }
            return sRetVal;
        }

        /// <summary>
        /// Gets the credits won text.
        /// </summary>
        /// <returns>The credits won text.</returns>
        /// <param name="creditsWon">Credits won.</param>
        public string GetLinePayCreditsWonText(long creditsWon)
        {
            string sRetVal = string.Empty;
            if (m_bShowAsCash)
            {
                // When credits are shown as cash, the amount is formatted as money. Otherwise it
                // is the raw count.
                sRetVal = HydraUtil.GetMoneyStringFromPennies(creditsWon, true, (m_iBetPerLine >= 100), false, 1);
            }
            else
            {
                sRetVal = creditsWon.ToString();
            }
            return sRetVal;
        }

        /// <summary>
        /// Gets the line pay scatter pay text.
        /// </summary>
        /// <returns>The line pay scatter pay text.</returns>
        public virtual string GetLinePayScatterPayText()
        {
            return "Scatter Pays";
        }

        /// <summary>
        /// Gets the line pay payline text.
        /// </summary>
        /// <returns>The line pay payline text.</returns>
        /// <param name="iPaylineIndex">Payline index.</param>
        public virtual string GetLinePayLinePaysText(int iPaylineIndex)
        {
            return "Line " + iPaylineIndex.ToString() + " Pays";
        }

        #endregion // !hydra_reel_win_line_payline_data

        public delegate int DelegateGetMultiplierForPayout();
        public DelegateGetMultiplierForPayout getMultiplierForPayout;

        /// <summary>
        /// Gets the multiplier for payout.
        /// </summary>
        /// <returns>The multiplier for payout.</returns>
        public int GetMultiplierForPayout()
        {
            return getMultiplierForPayout();
        }

        /// <summary>
        /// Attaches the get multiplier for payout delegate.
        /// </summary>
        /// <param name='delegateMethod'>
        /// Delegate method.
        /// </param>
        public void AttachGetMultiplierForPayoutDelegate(DelegateGetMultiplierForPayout delegateMethod)
        {
            getMultiplierForPayout = delegateMethod;
        }
        
        /// <summary>
        /// Gets the wild only multiplier.
        /// </summary>
        /// <returns>The wild only multiplier.</returns>
        /// <param name="paylineSymbols">Paylinev symbols</param>
        /// <param name="winningSymbolCount">Winning symbol count.</param>
        public virtual int GetWildOnlyMultiplier(PhantomArrayList<HydraSymbol> paylineSymbols, int winningSymbolCount)
        {
            // This mirrors GetMultiplierForPayline, but uses each symbol's wild-only multiplier.
            // Tall variants are not merged here.
            int multiplier = 1;
            for (int iSymbol = 0; iSymbol < winningSymbolCount; ++iSymbol)
            {
                if (paylineSymbols[iSymbol].WildMultiplierIsCumulative())
                {
                    if (paylineSymbols.At(iSymbol).MultiplierIsMultiplicative())
                        multiplier *= paylineSymbols.At(iSymbol).GetWildOnlyMultiplier();
                    else if (multiplier == 1)
                        multiplier *= paylineSymbols.At(iSymbol).GetWildOnlyMultiplier();
                    else if (!bIgnoreOneXMultipliersInAdditive || paylineSymbols.At(iSymbol).GetWildOnlyMultiplier() != 1)
                        multiplier += paylineSymbols.At(iSymbol).GetWildOnlyMultiplier();
                }
                else
                {
                    bool useThisMultiplier = true;
                    for (int iPreviousSymbol = iSymbol - 1; iPreviousSymbol >= 0; --iPreviousSymbol)
                    {
                        // A repeat of an earlier symbol index contributes no second multiplier.
                        if (paylineSymbols[iPreviousSymbol].GetIndex() == paylineSymbols[iSymbol].GetIndex())
                            useThisMultiplier = false;
                    }
                    if (useThisMultiplier)
                        multiplier *= paylineSymbols[iSymbol].GetWildOnlyMultiplier();
                }
            }
            return multiplier;
        }
        
        /// <summary>
        /// Gets the multiplier for payline.
        /// </summary>
        /// <returns>The multiplier for payline.</returns>
        /// <param name="paylineSymbols">Paylineval symbols.</param>
        /// <param name="winningSymbolCount">Winning symbol count.</param>
        public virtual int GetMultiplierForPayline(PhantomArrayList<HydraSymbol> paylineSymbols, int winningSymbolCount)
        {
            // Cumulative multiplicative symbols multiply together. Cumulative additive symbols add
            // up, but the first one replaces the starting 1. Example: additive 2 and 3 give 5,
            // multiplicative 2 and 3 give 6.
            int multiplier = 1;
            for (int iSymbol = 0; iSymbol < winningSymbolCount; ++iSymbol)
            {
                if (paylineSymbols[iSymbol].PaylineMultiplierIsCumulative())
                {
                    if (paylineSymbols.At(iSymbol).MultiplierIsMultiplicative())
                        multiplier *= paylineSymbols.At(iSymbol).GetPaylineMultiplier();
                    else if (multiplier == 1)
                        multiplier *= paylineSymbols.At(iSymbol).GetPaylineMultiplier();
                    else if (!bIgnoreOneXMultipliersInAdditive || paylineSymbols.At(iSymbol).GetPaylineMultiplier() != 1)
                        multiplier += paylineSymbols.At(iSymbol).GetPaylineMultiplier();
                }
                else
                {
                    // A non-cumulative multiplier counts only once per symbol index, and tall
                    // variants of an earlier symbol count with it. Example: two x2 wilds of the
                    // same kind give 2, not 4.
                    bool useThisMultiplier = true;
                    for (int iPreviousSymbol = iSymbol - 1; iPreviousSymbol >= 0; --iPreviousSymbol)
                    {
                        if (paylineSymbols[iPreviousSymbol].GetIndex() == paylineSymbols[iSymbol].GetIndex() || paylineSymbols[iPreviousSymbol].SymbolIsTallSymbol(paylineSymbols[iSymbol].GetIndex()))
                            useThisMultiplier = false;
                    }
                    if (useThisMultiplier)
                        multiplier *= paylineSymbols[iSymbol].GetPaylineMultiplier();
                }
            }
            return multiplier;
        }

        /// <summary>
        /// Some games do x4 x2 in a 4 duplicate symbol payline --
        /// this can be circumvented by changing this variable.
        /// </summary>
        /// <param name="bIgnoreOneX">Do not play multiplier x1.</param>
        public void SetIgnoreOneXMultipliersInAdditiveMode(bool bIgnoreOneX)
        {
            bIgnoreOneXMultipliersInAdditive = bIgnoreOneX;
        }

        protected HydraPaylineRenderer paylineRenderer;

        #region hydra_reel_win_line_payline_processing

        /// <summary>
        /// Attachs the payline renderer.
        /// </summary>
        /// <param name="renderer">Renderer.</param>
        public void AttachPaylineRenderer(HydraPaylineRenderer renderer)
        {
            paylineRenderer = renderer;
        }

        /// <summary>
        /// Renders the pre symbol layer.
        /// </summary>
        public virtual void RenderPreSymbolLayer()
        {
            if (paylineRenderer == null)
                return;
            paylineRenderer.RenderPreSymbolsLayer();
        }

        /// <summary>
        /// Renders the payline layer.
        /// </summary>
        public virtual void RenderPaylineLayer()
        {
            if (paylineRenderer == null)
                return;
            paylineRenderer.Update();
            paylineRenderer.Draw();
        }

        #region hydra_reel_win_line_outcome_payline_processing

        /// <summary>
        /// Determines whether or not all symbols across all paylines should be
        /// animated at the same time. This is called from payline cycling code.
        /// </summary>
        /// <param name='bShouldAnimateAllAtOnce'>
        /// If set to <c>true</c> animate all winning symbols at once.
        /// </param>
        public virtual void SetShouldAnimateAllWinningSymbolsAtOnce(bool bShouldAnimateAllAtOnce)
        {
            bShouldAnimateAllWinningSymbolsAtOnce = bShouldAnimateAllAtOnce;
        }

        /// <summary>
        /// Starts all winning symbol animations.
        /// </summary>
        /// <param name='fTime'>
        /// F time.
        /// </param>
        protected virtual void StartAllWinningSymbolAnimations(float fTime)
        {
            foreach (WinningLineInfo line in pCurrentWinningLines)
            {
                AnimateLine(line);
            }
        }

        /// <summary>
        /// Sets the paylines to cycle continually.
        /// </summary>
        /// <param name="delay">Delay each payline spends on screen, measured
        /// in milliseconds.</param>
        public virtual void SetPaylinesToCycle(float delay)
        {
            float fTimeNow = PhantomUtil.PhantomGetTimeMS();
            bCyclePaylines = true;
            fPaylineCycleDelay = delay;
            // Cycling starts at the first winning line straight away. A value of -1 means no cycle
            // is running.
            iCurrentWinningLineIndex = 0; // 0 is a valid index (mixed in with the -1 value).
            bShownAllWinningPaylines = false;

            if (!bRenderInvisibleSymbolsWhenPaylineCycling)
            {
                for (int i = 0; i < pListReels.Size(); i++)
                {
                    if (!pListReels.At(i).ConstrainRendering)
                    {
                        pListReels.At(i).ConstrainRendering = true;
                    }
                }
            }

            // With a non-constant rate, each line stays up as long as its longest symbol
            // animation.
            float fDelay = fPaylineCycleDelay; // this variable may be changed...
            if (pCurrentWinningLines.Size() > 0)
            {
                if (bShouldAnimateAllWinningSymbolsAtOnce)
                {
                    StartAllWinningSymbolAnimations(fTimeNow);
                }

                WinningLineInfo winningLine = GetLine(iCurrentWinningLineIndex);
                AnimateLine(winningLine);
                if (paylineRenderer != null)
                {
                    paylineRenderer.Reset();
                    paylineRenderer.CreatePayline(winningLine);
                }
                SetMessageText(winningLine.text, winningLine.payboxColor);

                if (!bUseConstantPaylineCycleRate)
                {
                    fDelay = GetAnimationDurationFromPayline(winningLine);
                }
                // The dummy action works as a timer. UpdatePaylineCycle moves on when it
                // completes.
                pSprite_PaylineCycleTimer.ClearActionsQueue();
                pSprite_PaylineCycleTimer.QueueDummyAction(fTimeNow, fDelay);
            }

            if (bBroadcastLineInfo && iCurrentWinningLineIndex < pCurrentWinningLines.Size())
            {
                SlotEventDispatcher.Broadcast(
                    new SlotEventShowWinningLine(
                        pCurrentWinningLines, iCurrentWinningLineIndex, false
                        ));
            }
        }

        /// <summary>
        /// Gets a line by index number.
        /// </summary>
        /// <returns>The line pointed to by the index.</returns>
        /// <param name="iCurrentWinningLineIndex">Index of the winning line.</param>
        private WinningLineInfo GetLine(int iCurrentWinningLineIndex)
        {
            return pCurrentWinningLines[iCurrentWinningLineIndex];
        }

        /// <summary>
        /// Updates the state of the payline cycle in this reel set.
        /// </summary>
        public virtual void UpdatePaylineCycle()
        {
            float fTimeNow = PhantomUtil.PhantomGetTimeMS();
            if (bCyclePaylines && pSprite_PaylineCycleTimer.ActionsComplete())
            {
                WinningLineInfo line;
                if (pCurrentWinningLines.Size() > 0
                    && iCurrentWinningLineIndex != -1
                    && iCurrentWinningLineIndex < pCurrentWinningLines.Size())
                {
                    line = GetLine(iCurrentWinningLineIndex);
                    // The previous line's animations are stopped only when that option is set.
                    // Otherwise they keep playing alongside the next line.
                    if (bStopSymbolAnimationsWhenCyclingPaylines)
                        StopAnimatingLine(line);
                }
                // The index moves past the line just shown. Once it passes the last line, the
                // cycle is marked done and no new timer is queued, so no further lines are shown.
                ++iCurrentWinningLineIndex;
                if (bBroadcastLineInfo && iCurrentWinningLineIndex < pCurrentWinningLines.Size())
                {
                    SlotEventDispatcher.Broadcast(
                        new SlotEventShowWinningLine(
                            pCurrentWinningLines, iCurrentWinningLineIndex, false
                        ));
                }

                if (iCurrentWinningLineIndex > pCurrentWinningLines.Size() - 1)
                {
                    bShownAllWinningPaylines = true;
                }

                if (!bShownAllWinningPaylines)
                {
                    if (bShouldAnimateAllWinningSymbolsAtOnce)
                    {
                        StartAllWinningSymbolAnimations(fTimeNow);
                    }
                    line = GetLine(iCurrentWinningLineIndex);
                    AnimateLine(line);
                    if (paylineRenderer != null)
                    {
                        paylineRenderer.Reset();
                        paylineRenderer.CreatePayline(line);
                    }
                    SetMessageText(line.text, line.payboxColor);
                    float fDelay = fPaylineCycleDelay;
                    if (!bUseConstantPaylineCycleRate)
                    {
                        fDelay = GetAnimationDurationFromPayline(line);
                    }
                    pSprite_PaylineCycleTimer.QueueDummyAction(fTimeNow, fDelay);
                }
            }
        }

        /// <summary>
        /// Gets the duration by measuring the time greatest symbol animations
        /// in the queried payline.
        /// </summary>
        /// <returns>The amount of time in MS that the animations run for.</returns>
        /// <param name="tempLine">Payline we need the animation time for.</param>
        private float GetAnimationDurationFromPayline(WinningLineInfo tempLine)
        {
            return tempLine.GetLongestAnimationInPayline();
        }

        /// <summary>
        /// Animates the given payline.
        /// If the symbol has an animation, it is turned on.
        /// </summary>
        /// <param name="tempLine">Payline to animate.</param>
        private void AnimateLine(WinningLineInfo tempLine)
        {
             tempLine.SetAllWinningSymbolsToAnimate();
        }

        /// <summary>
        /// Stops animating each symbol in the given payline.
        /// </summary>
        /// <param name="tempLine">Payline to stop animating.</param>
        private void StopAnimatingLine(WinningLineInfo tempLine)
        {
            tempLine.StopSymbolAnimations();
        }

        /// <summary>
        /// Should the winning line info be broadcasted.
        /// </summary>
        /// <param name='bBroadcast'>
        /// B broadcast.
        /// </param>
        public void SetDoBroadcastLineInfo(bool bBroadcast)
        {
            bBroadcastLineInfo = bBroadcast;
        }

        /// <summary>
        /// Gets the do broadcast line info.
        /// </summary>
        /// <returns>
        /// The do broadcast line info.
        /// </returns>
        public bool GetDoBroadcastLineInfo()
        {
            return bBroadcastLineInfo;
        }

        /// <summary>
        /// Determines whether it has shown all winning paylines.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance has shown all paylines which 
        /// were supposed to be considered winning in the last spin;
        /// otherwise, <c>false</c>.
        /// </returns>
        public virtual bool HasShownAllWinningPaylines()
        {
            return bShownAllWinningPaylines;
        }

        /// <summary>
        /// Ends the payline cycle, stops symbol anums, and resets payline renderer,
        /// and then clears the message text.
        /// </summary>
        public virtual void EndPaylineCycle()
        {
            EndPaylineCycle(true);
        }

        /// <summary>
        /// Ends the payline cycle, stops symbol anums, and resets payline renderer,
        /// (optionally clears current winning lines) and then clears the message text.
        /// </summary>
        public virtual void EndPaylineCycle(bool bClearWinningLines)
        {
            bCyclePaylines = false;
            pSprite_PaylineCycleTimer.ClearActionsQueue();
            if (pCurrentWinningLines.Size() > 0)
            {
                for (int i = 0; i < pCurrentWinningLines.Size(); i++)
                {
                    WinningLineInfo tempLine = GetLine(i);
                    if (bStopSymbolAnimationsWhenCyclingPaylines) tempLine.StopSymbolAnimations();
                }
            }
            // This resets the index to -1, the value UpdatePaylineCycle treats as no line shown.
            iCurrentWinningLineIndex = -1; // reset
            bShownAllWinningPaylines = true;
            if (paylineRenderer != null)
            {
                paylineRenderer.Reset();
                paylineRenderer.ClearHackVariables();
            }
            if (bClearWinningLines)
                ClearWinningLines();

            // This undoes the rendering limit that SetPaylinesToCycle turned on under the same
            // setting.
            if (!bRenderInvisibleSymbolsWhenPaylineCycling)
            {
                for (int i = 0; i < pListReels.Size(); i++)
                {
                    if (pListReels.At(i).ConstrainRendering)
                    {
                        pListReels.At(i).ConstrainRendering = false;
                    }
                }
            }

            ClearMessageText();
        }

        /// <summary>
        /// Clears the winning lines, if any are stored.
        /// </summary>
        public virtual void ClearWinningLines()
        {
            pCurrentWinningLines.Clear();
            if (pCurrentWinningLinesTracker != null) pCurrentWinningLinesTracker.Reset();
        }

        /// <summary>
        /// Gets the current index of the winning line, if any, that are currently
        /// being looped through on the payline renderer.
        /// </summary>
        /// <returns>The winning line index.</returns>
        public int GetCurrentWinningLineIndex()
        {
            return iCurrentWinningLineIndex;
        }

        /// <summary>
        /// Sets whether or not the payline renderer draws its payboxes.
        /// </summary>
        /// <param name="bDisplayPayboxesInput">If set to <c>true</c> payboxes be displayed;
        /// otherwise, <c>false</c>.</param>
        public void SetDisplayPayboxes(bool bDisplayPayboxesInput)
        {
            if (paylineRenderer != null)
                paylineRenderer.SetDisplayPayboxes(bDisplayPayboxesInput);
        }

        /// <summary>
        /// Sets the reels to cheat.
        /// This calls upon iCheatReelStops to determine what stops
        /// the reels' rows will land on when the SpinAllReel call
        /// is called by the game mode.
        /// </summary>
        public virtual void SetReelsToCheat()
        {
            bCheatNextSpin = true;
            for (int i = 0; i < pListReels.Size(); i++)
            {
                // Reels whose stop is still -1 spin normally.
                if (iCheatReelStops[i][0] != -1)
                {
                    pListReels[i].SetReelToCheat(iCheatReelStops[i][0]);
                }
            }

            // The math model also gets the cheat stops, so its pays match the forced positions.
            if (bEvaluatePayoutsInMathModel)
            {
                TellMathModelCheatStops();
            }
        }

        public void TellMathModelCheatStops()
        {
            pMathModel.SetCheatedReels(iReelSetID, iCheatReelStops);
        }

        public virtual void SetReelsToCheatCurrentReelPositions()
        {
            bCheatNextSpin = true;
            for (int i = 0; i < pListReels.Size(); i++)
            {
                // This pins the next spin to the reels' current positions.
                iCheatReelStops[i][0] = pListReels[i].GetReelPosition();
                if (iCheatReelStops[i][0] != -1)
                {
                    pListReels[i].SetReelToCheat(iCheatReelStops[i][0]);
                }
            }

            if (bEvaluatePayoutsInMathModel)
            {
                TellMathModelCheatStops();
            }
        }

        /// <summary>
        /// Resets the cheat variables.
        /// </summary>
        public void ResetCheatVariables()
        {
            bCheatNextSpin = false;
            for (int i = 0; i < pListReels.Size(); i++)
            {
                for (int j = 0; j < iCheatReelStops[i].Length; j++)
                {
                    iCheatReelStops[i][j] = -1;
                }
            }
        }

        #region Tertiary Cheating

        /// <summary>
        /// Applies a reel shift to the reel set when it stops. This can be used
        /// as a way of inserting 'near miss' situations, or to create tertiary
        /// cheating scenarios (for example, this reel must land on a 99).
        /// 
        /// This modifies the global variable iCheatReelStops[reel][0] , and
        /// should only ever be called once before the reels spin. We can then use
        /// cheat results to see where they actually stopped on spin arrival.
        /// </summary>
        /// <param name="reel">Reel.</param>
        /// <param name="symbolsToShift">Symbols to shift.</param>
        /// <param name="fLastYPosition">Float last Y position.</param>
        public virtual void CheatShiftReel(int reel, int symbolsToShift, float fLastYPosition)
        {
            // The reel moves at once. Every reel's current position then becomes its cheat stop,
            // so the next spin repeats this layout.
            int reelPositionShifted = pListReels[reel].GetReelPositionWithOffset(symbolsToShift);
            pListReels[reel].SetReelPosition(reelPositionShifted);
            for (int i = 0; i < pListReels.Size(); i++)
            {
                SetCheatReelStopToCurrentReelPosition(i);
            }
        }
        protected virtual void SetCheatReelStopToCurrentReelPosition(int reel)
        {
            iCheatReelStops[reel][0] = pListReels[reel].GetReelPosition();
        }

        /// <summary>
        /// Cheats the reel.
        /// </summary>
        /// <param name='reel'>Reel.</param>
        /// <param name='reelStop'>Reel stop.</param>
        public void CheatReel(int reel, int reelStop)
        {
            iCheatReelStops[reel][0] = reelStop;
        }

        /// <summary>
        /// Cheat all reels.
        /// </summary>
        /// <param name='reelStops'>Reel stops.</param>
        public void CheatAllReels(int[][] reelStops)
        {
            // This copies the given shape. It must not have more reels, or more stops per reel,
            // than the cheat arrays.
            for (int i = 0; i < reelStops.Length; i++)
            {
                for (int j = 0; j < reelStops[i].Length; j++)
                {
                    iCheatReelStops[i][j] = reelStops[i][j];
                }
            }
        }
        #endregion // !tertiary_cheating
        /// <summary>
        /// Determines whether or not the symbol at [reel, row] is a wild.
        /// </summary>
        /// <returns><c>true</c> if the symbol at [reel, row] is a wild;
        /// otherwise, <c>false</c>.</returns>
        /// <param name="reel">Reel number</param>
        /// <param name="row">Row number.</param>
        public bool IsSymbolWild(int reel, int row)
        {
            return pListReels[reel].GetHydraSymbolOnRow(row).SymbolIsWild();
        }

        /// <summary>
        /// Determines whether or not the symbol at [reel, row] is a bonus.
        /// </summary>
        /// <returns><c>true</c> if the symbol at [reel, row] is a bonus;
        /// otherwise, <c>false</c>.</returns>
        /// <param name="reel">Reel number.</param>
        /// <param name="row">Row number.</param>
        public bool IsSymbolBonus(int reel, int row)
        {
            return pListReels[reel].GetHydraSymbolOnRow(row).IsBonusSymbol();
        }

        /// <summary>
        /// Determines whether if the symbol at [reel, row] is a scatter.
        /// </summary>
        /// <returns><c>true</c> if this instance is symbol scatter the specified reel row; otherwise, <c>false</c>.</returns>
        /// <param name="reel">Reel number.</param>
        /// <param name="row">Row number.</param>
        public bool IsSymbolScatter(int reel, int row)
        {
            return pListReels[reel].GetHydraSymbolOnRow(row).IsScatterSymbol();
        }

        /// <summary>
        /// Gets the symbol row on reel by the given symbol type.
        /// Returns -1 if not found.
        /// </summary>
        /// <returns>
        /// Returns -1 if symbol isn't found.
        /// </returns>
        /// <param name="iReelID">Reel ID.</param>
        ///<param name="symbolType">Symbol type integer.</param>
        public int GetSymbolRowOnReel(int iReelID, int symbolType)
        {
            return pListReels[iReelID].GetSymbolRowOnReel(symbolType);
        }

        /// <summary>
        /// Gets the number of symbols of type symbolType on a given reel, at a transient
        /// row or index.
        /// </summary>
        /// <returns>The total number of symbols.</returns>
        /// <param name="reel">Reel index.</param>
        /// <param name="symbolType">Symbol ID.</param>
        public int GetNumberOfSymbolsOnReel(int reel, int symbolType)
        {
            return pListReels[reel].GetSymbolCountOnReel(symbolType, false);
        }

        /// <summary>
        /// Gets the total number of symbols on the reels.
        /// </summary>
        /// <returns>The total number of symbols on all of this reel set's
        /// reels.</returns>
        /// <param name="symbolType">Symbol type. This corresponds to a particular type
        /// of symbol the reels belonging to this reel set can take on.</param>
        /// <param name="onePerReel">If set to <c>true</c> one per reel.</param>
        public int GetTotalNumberOfSymbolsOnReels(int symbolType, bool onePerReel = false)
        {
            int nSymbols = 0;
            for (int i = 0; i < pListReels.Size(); ++i)
            {
                nSymbols += pListReels[i].GetSymbolCountOnReel(symbolType, onePerReel);
            }
            return nSymbols;
        }

        /// <summary>
        /// Sets the type of the symbol on visible row row and visible reel reelID .
        /// </summary>
        /// <param name="reelID">The visible reel index.</param>
        /// <param name="row">The visible row index.</param>
        /// <param name="symbolType">Symbol type.</param>
        public void SetSymbolType(int reelID, int row, int symbolType)
        {
            pListReels[reelID].SetSymbolType(row, symbolType);
        }
        #region message_text_data
        
        
        /// <summary>
        /// Sets the width of the message text to within this width.
        /// </summary>
        /// <param name="fWidth">The new maximum width of the message text.</param>
        public void SetMessageDrawWithinWidth(float fWidth)
        {
            if (messageCenterTextSprite != null)
            {
                messageCenterTextSprite.SetDrawWithinWidth(fWidth);
            }
            if (messageStrokeTextSprite != null)
            {
                messageStrokeTextSprite.SetDrawWithinWidth(fWidth);
            }
        }
        
        
        #endregion // !message_text_data
        #region hydra_randomization_data
        
        /// <summary>
        /// Randomizes the reels in this payline to a random spot on
        /// their reel strip.
        /// </summary>
        public virtual void RandomizeReels()
        {
            for (int i = 0; i < pListReels.Size(); i++)
            {
                pListReels[i].RandomizePosition();
            }
        }
        
        #endregion // !hydra_randomization_data
        #region message_text_logic
        protected void ClearMessageText()
        {
            SetMessageText(string.Empty, new PhantomColor (1.0f, 1.0f, 1.0f, 1.0f));
        }

        protected void SetMessageText(string message, PhantomColor color)
        {
            if (messageStrokeTextSprite != null)
            {
                messageStrokeTextSprite.SetText(message);
            }
            if (messageCenterTextSprite != null)
            {
                messageCenterTextSprite.SetText(message);
                if (bUsePaylineColorOnMessageText)
                {
                    if (bUseCustomMessageColor)
                    {
                        messageCenterTextSprite.SetColor(pColor_CustomMessageColor);
                    }
                    else
                    {
                        messageCenterTextSprite.SetColor(color);
                    }
                }
            }
        }

        /// <summary>
        /// Should the dashboard message use the colors described by
        /// the payline it's rendering?
        /// </summary>
        /// <param name='bUse'>
        /// If set to <c>true</c> use.
        /// </param>
        public void SetUsePaylineColorOnMessageText(bool bUse)
        {
            bUsePaylineColorOnMessageText = bUse;
        }

        /// <summary>
        /// Sets the custom color to use for dashboard text.
        /// </summary>
        /// <param name='bUse'>
        /// If set to <c>true</c> use.
        /// </param>
        /// <param name='pColor'>
        /// P color.
        /// </param>
        public void SetUseCustomMessageColor(bool bUse, PhantomColor pColor)
        {
            bUseCustomMessageColor = bUse;
            pColor_CustomMessageColor = pColor;
        }
        
        /// <summary>
        /// Calculates the reelset width, by measuring every reel's width.
        /// This is used for message text purposes.
        /// </summary>
        /// <returns>Reel set width.</returns>
        private float CalculateReelSetWidth()
        {
            float fReelSetWidth = 0;
            if (pListReels.Size() > 0)
            {
                for (int i = 0; i < pListReels.Size(); ++i)
                {
                    fReelSetWidth += pListReels[0].GetClipRect().w;
                }
            }
            return fReelSetWidth;
        }
        #endregion // !message_text_logic
        
        #region hydra_slot_reel_listener_actions
        /// <summary>
        /// Handles the free spins triggered slot event.
        /// </summary>
        /// <param name="e">Slot event.</param>
        protected virtual void HandleFreeSpinsTriggered(SlotEvent e)
        {
            SlotEventFreeSpinsTriggered pEvent = e as SlotEventFreeSpinsTriggered;
            if (pEvent.bShowTriggeredText)
            {
                // An empty trigger text falls back to the default bonus message.
                if (pEvent.triggeredText == string.Empty)
                {
                    SetMessageText("BONUS!", new PhantomColor(1f, 1f, 1f, 1f));
                }
                else
                {
                    SetMessageText(pEvent.triggeredText, new PhantomColor(1f, 1f, 1f, 1f));
                }
            }
        }
        /// <summary>
        /// Handles the bonus started slot event.
        /// </summary>
        /// <param name="e">Slot event.</param>
        protected virtual void HandleBonusStarted(SlotEvent e)
        {
            SlotEventBonusStarted pEvent = e as SlotEventBonusStarted;
            if (pEvent.bShowTriggeredInfoText)
            {
                if (pEvent.triggeredText == string.Empty)
                {
                    SetMessageText("BONUS!", new PhantomColor(1f, 1f, 1f, 1f));
                }
                else
                {
                    SetMessageText(pEvent.triggeredText, new PhantomColor(1f, 1f, 1f, 1f));
                }
            }
        }
        /// <summary>
        /// Handles the spin started slot event.
        /// </summary>
        /// <param name="e">Slot event.</param>
        protected virtual void HandleSpinStarted(SlotEvent e)
        {
            SetMessageText(sEncouragementMessage, new PhantomColor(1f, 1f, 1f, 1f));
            // Hidden scatters are reset at the start of every spin, so they count only for the
            // spin they were set in.
            nHiddenScatterSymbols = 0;
        }
        /// <summary>
        /// Handles the spin ended event.
        /// </summary>
        /// <param name="e">Slot event.</param>
        protected virtual void HandleSpinEnded(SlotEvent e)
        {
            ClearMessageText();
        }
        /// <summary>
        /// Handles the set dash text event.
        /// </summary>
        /// <param name="e">Slot event.</param>
        protected virtual void HandleSetDashText(SlotEvent e)
        {
            SetMessageText((e as SlotEventSetDashText).str_DashText, new PhantomColor (1.0f, 1.0f, 1.0f, 1.0f));
        }
         /// <summary>
        /// Gets the reel.
        /// </summary>
        /// <returns>The reel.</returns>
        /// <param name="iReelID">I reel I.</param>
        public virtual HydraSlotReel GetReel(int iReelID)
        {
            return pListReels[iReelID];
        }
        /// <summary>
        /// Handles the toggle show cash credits event.
        /// </summary>
        /// <param name="e">Slot event.</param>
        protected virtual void HandleToggleShowCashCredits(SlotEvent e)
        {
            SlotEventSetShowCashOrCredits pEvent = e as SlotEventSetShowCashOrCredits;
            m_bShowAsCash = pEvent.bShowingCash;
        }
        #endregion // !hydra_slot_reel_listener_actions
        
        public virtual void ResetAllLockedReels()
        {
            for (int i = 0; i < pListReels.Size(); ++i)
            {
                pListReels.At(i).SetReelLocked(false);
            }
        }

        public void DisableMessageText()
        {
            this.messageCenterTextSprite = null;
            this.messageStrokeTextSprite = null;
        }
        
        /// <summary>
        /// Inits the reel and subreel count within this reel set, for slot analytics.
        /// </summary>
        /// <param name="pAnalytics">P analytics.</param>
        public void InitReelAndSubreelCountForAnalytics(HydraSlotAnalytics pAnalytics)
        {
            HydraSlotReel pReel;
            int i;
            
            int iReelCount = pListReels.Size();
            pAnalytics.InitReelCountAtSetID(iReelSetID, iReelCount);
            
            for (i = 0; i < iReelCount; ++i)
            {
                pReel = pListReels.At(i);
                pReel.InitSubreelCountForAnalytics(iReelSetID, pAnalytics);
            }
        }
        
        /// <summary>
        /// Records the slot analytics for this reel set.
        /// </summary>
        /// <param name="pAnalytics">P analytics.</param>
        public virtual void RecordSlotAnalyticsThisSpin(HydraSlotAnalytics pAnalytics)
        {
            {
                HydraSlotReel pReel;
                int i;
                
                int iReelCount = pListReels.Size();
                for (i = 0; i < iReelCount; ++i)
                {
                    pReel = pListReels.At(i);
                    pReel.RecordSlotAnalyticsThisSpin(iReelSetID, i, pAnalytics);
                }
            }
        }
        
        /// <summary>
        /// Sets the number of hidden scatter symbols that count towards the scatter pay.
        /// </summary>
        /// <param name="nHiddenScatters">New number of hidden scatters.</param>
        public void SetNumberHiddenScatterSymbols(int nHiddenScatters)
        {
            nHiddenScatterSymbols = nHiddenScatters;
        }
        
        /// <summary>
        /// Does a winning payline touch the winning spot [iReelID, iRowID]?
        /// </summary>
        /// <returns><c>true</c> if a winning payline touches the given [iReelID, iRowID]; otherwise, <c>false</c>.</returns>
        /// <param name="iReelID">Reel ID.</param>
        /// <param name="iRowID">Row ID.</param>
        /// <param name="bCheckScatterLines">If set to <c>true</c>, scatter lines are considered.</param>
        public bool DoesAWinningPaylineTouchSymbolSpot(int iReelID, int iRowID, bool bCheckScatterLines, long nTotalBet)
        {
            int i, j;
            // The dummy paylines are recomputed on every call, with free spins treated as off.
            PhantomArrayList<WinningLineInfo> pPaylines = GetDummyPaylines(nTotalBet,m_iBetPerLine, false);
            for (i = 0; i < pPaylines.Size(); ++i)
            {
                WinningLineInfo pLine = pPaylines.At(i);
                if (pLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE ||
                    bCheckScatterLines && (pLine.winningLineType == WinningLineTypes.SCATTER
                                            || pLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS))
                {
                    if (pLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        int[] iShape = pActivePaylinesShapes[pLine.paylineIndex];
                        // Line wins are left-aligned, so a win of N symbols covers reels 0 to N -
                        // 1. Example: a count of 3 touches reels 0, 1 and 2.
                        if (iShape[iReelID] == iRowID && pLine.winningSymbolCount > iReelID)
                        {
                            return true;
                        }
                    }
                    else if (bCheckScatterLines)
                    {
                        if (pLine.winningLineType == WinningLineTypes.SCATTER
                            || pLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                        {
                            PhantomArrayList<HydraSymbol> winningSymbols = pLine.GetSymbolsInPayline();
                            for (j = 0; j < winningSymbols.Size(); ++j)
                            {
                                // For scatter and specific-symbol lines, the symbol here is
                                // compared by reference against the line's stored symbols.
                                if (GetHydraSymbolImage(iReelID, iRowID) == winningSymbols.At(j))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Does any winning payline cross the symbol position iReel, iRow
        /// </summary>
        /// <returns><c>true</c>, if any winning payline crossed the symbol position matching iReel, iRow, <c>false</c> otherwise.</returns>
        /// <param name="iReel">Reel index.</param>
        /// <param name="iRow">Row index</param>
        public virtual bool DoesAnyWinningPaylineCrossSymbolPosition(int iReel, int iRow, bool useDummyPaylines = false)
        {
            if (useDummyPaylines)
            {
                return pDummyPaylinesTracker.DoesPaylineCrossPosition(iReel, iRow);
            }
            else
            {
                return pCurrentWinningLinesTracker.DoesPaylineCrossPosition(iReel, iRow);
            }
        }
        
        #region hydra_reelset_underlay_and_overlay_sprite_capabilities
        /// <summary>
        /// Renders the attached sprite.
        /// </summary>
        /// <param name="sprite_Attached">Sprite attached.</param>
        protected virtual void RenderAttachedSprite(PhantomSprite sprite_Attached)
        {
            if (sprite_Attached != null)
            {
                // The stored render transform keeps the underlay and overlay in step with the
                // symbols.
                sprite_Attached.SetModifierRenderTransform(rt_Stored);
                // The sprite is centered on the whole reel set's clip rectangle.
                sprite_Attached.SetMidPosition(GetClipRect().Center());
                sprite_Attached.Update();
                sprite_Attached.Draw();
            }
        }
        
        /// <summary>
        /// Attaches the underlay texture, with full alpha, white color,
        /// and default positioning.
        /// </summary>
        /// <param name="pTexture_Underlay">P texture_ underlay.</param>
        public virtual void AttachUnderlayTexture(PhantomTexture pTexture_Underlay)
        {
            pSprite_Underlay = PhantomSpriteFactory.CreateTextureSprite(pTexture_Underlay, new PhantomPoint (), 1.0f);
        }
        
        /// <summary>
        /// Attaches the underlay sprite.
        /// </summary>
        /// <param name="pSprite">P sprite.</param>
        public virtual void AttachUnderlaySprite(PhantomSprite pSprite)
        {
            pSprite_Underlay = pSprite;
        }

        /// <summary>
        /// Attaches the overlay sprite.
        /// </summary>
        /// <param name="pSprite">P sprite.</param>
        public virtual void AttachOverlaySprite(PhantomSprite pSprite)
        {
            pSprite_Overlay = pSprite;
        }
        #endregion // !hydra_reelset_underlay_and_overlay_sprite_capabilities
        
        /// <summary>
        /// Sets the direction of all reels.
        /// </summary>
        /// <param name="iDirection">I direction.</param>
        public virtual void SetSpinDirection(NorvaTixDirections iDirection)
        {
            iSpinDirection = iDirection;
        }
        
        /// <summary>
        /// Gets the direction of all reels.
        /// </summary>
        /// <returns>The direction of all reels.</returns>
        public virtual NorvaTixDirections GetSpinDirection()
        {
            return iSpinDirection;
        }
        
        /// <summary>
        /// Resets the ok to stop spinning variable, which determines
        /// whether all reels are about to stop.
        /// </summary>
        public void ResetOkToStopSpinning()
        {
            bOKToStopSpinning = false;
        }
        #endregion // !hydra_reel_win_line_outcome_payline_processing
        #endregion // !hydra_reel_win_line_payline_processing
        
        #region hydra_paytable_information

        /// <summary>
        /// Sets the scatter payout for the current reel positions, either from
        /// the math model's scatter pays or by counting scatter symbols on the reels.
        /// </summary>
        /// <param name="totalBet">Total bet.</param>
        /// <param name="betPerLine">Bet per line.</param>
        /// <param name="doingFreeSpins">If set to <c>true</c> free spins are being played.</param>
        public virtual void SetScatterPayout(long totalBet, long betPerLine, bool doingFreeSpins)
        {
            int i = 0;
            int iReel = 0;
            int iRow = 0;
            List<SlotSymbolPosition> slotSymbolsOfInterest = new List<SlotSymbolPosition>();

            // With math-model evaluation, scatter lines come straight from the pay result, and no
            // local counting is done.
            if (bEvaluatePayoutsInMathModel)
            {
                // A null scatter pay means the model reported no scatter wins.
                if (hpsprSpinPay.GetScatterPay() == null)
                    return;

                for (int iPay = 0; iPay < hpsprSpinPay.GetScatterPay().Count; iPay++)
                {
                    WinningLineInfo line = new WinningLineInfo();
                    PhantomArrayList<HydraSymbol> pSymbolsInPayline = new PhantomArrayList<HydraSymbol>();
                    HydraPhantomPay pay = hpsprSpinPay.GetScatterPay()[iPay];
                    for (int iPosition = 0; iPosition < pay.lsppPayPositions.Count; iPosition++)
                    {
                        SymbolPayPosition position = pay.lsppPayPositions[iPosition];
                        pSymbolsInPayline.Add(GetHydraSymbolImage(position.iReel, position.iRow));
                    }
                    // The first pay position's symbol stands for the whole scatter line. This
                    // assumes each pay has at least one position.
                    line.SetWinningHydraSymbol(pSymbolsInPayline[0]);
                    line.SetSymbolsInPayline(pSymbolsInPayline);
                    line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    line.paylineIndex = pay.payline;
                    line.payboxColor = new PhantomColor(0.98f, 0.0f, 0.482f, 1.0f);
                    line.creditsWon = pay.pay;
                    line.winningSymbolCount = pay.lsppPayPositions.Count;
                    line.ClearWinningSymbols();
                    line.AddWinningSymbol(pay.lsppPayPositions[0].iSymbol);
                    line.iPaylineMultiplier = pay.multiplier;
                    // The model's scatter pay is per unit of total bet. Example: pay 5 with total
                    // bet 40 gives 200.
                    line.creditsWon *= totalBet;
                    line.text = GetLinePayTextForPayline(pay.payline, line.creditsWon, pay.multiplier);
                    AddWinningLine(line);
                }
            }
            else
            {
                // Only the first scatter symbol in reel 0's paytable is paid. If there is none, no
                // scatter line is made.
                HydraSymbol[] pPaytable = pListReels[0].pListSymbols;
                HydraSymbol pScatterSymbol = null;
                for (i = 0; i < pPaytable.Length; i++)
                {
                    if (pPaytable[i] != null && pPaytable[i].IsScatterSymbol())
                    {
                        pScatterSymbol = pPaytable[i];
                        break;
                    }
                }
                if (pScatterSymbol == null)
                    return;

                bool bMustBeAdjacent = pScatterSymbol.ScatterPayMustBeAdjacent();
                PhantomArrayList<HydraSymbol> pScatterSymbols = new PhantomArrayList<HydraSymbol>();
                HydraSymbol pSymbol;
                int nScatters = 0;
                for (iReel = 0; iReel < GetNumberOfReels(); iReel++)
                {
                    bool bFoundOnReel = false;
                    // Rows run from 1 up to the visible row count, so only visible symbols count.
                    for (iRow = 1; iRow < pListReels[iReel].iVisibleRowCount + 1; iRow++)
                    {
                        pSymbol = GetHydraSymbolImage(iReel, iRow);
                        if (pSymbol.IsScatterSymbol())
                        {
                            bFoundOnReel = true;
                            pScatterSymbols.Add(pSymbol);
                            slotSymbolsOfInterest.Add(new SlotSymbolPosition(iReel, iRow));
                            nScatters++;
                            // For symbols flagged as one per reel, the row scan stops after the
                            // first scatter on that reel.
                            if (pSymbol.CountOneScatterPerReel())
                                break;
                        }
                    }
                    // For adjacent-only scatters, counting stops at the first reel without a
                    // scatter.
                    if (bMustBeAdjacent && !bFoundOnReel)
                        break;
                }

                WinningLineInfo line = new WinningLineInfo();
                int iMultiplier = 1;
                if (PaylineUsesMultiplierForPayout(pScatterSymbols, -1))
                {
                    iMultiplier = GetMultiplierForPayout();
                }
                // Hidden scatters add to the visible count before the pay is looked up. Example: 3
                // visible plus 1 hidden pays the 4-scatter amount times total bet and multiplier.
                long lCreditsWon = pScatterSymbol.GetSymbolPay(nScatters + nHiddenScatterSymbols) * totalBet * iMultiplier;
                if (lCreditsWon > 0)
                {
                    line.SetWinningHydraSymbol(pScatterSymbol);
                    line.SetSymbolsInPayline(pScatterSymbols);
                    line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    // A payline index of -1 marks this as the scatter line, both for the text and
                    // for paybox lookups.
                    line.paylineIndex = -1;
                    line.payboxColor = new PhantomColor(0.98f, 0.0f, 0.482f, 1.0f);
                    line.creditsWon = lCreditsWon;
                    line.winningSymbolCount = nScatters;
                    line.ClearWinningSymbols();
                    line.AddWinningSymbol(pScatterSymbol.GetIndex());
                    line.iPaylineMultiplier = iMultiplier;
                    line.SetSlotSymbolPositionsForWinningSymbols(slotSymbolsOfInterest);
                    // Every visible scatter is marked, including ones past a gap that the adjacent
                    // rule did not pay.
                    for (int iReelID = 0; iReelID < pListReels.Size(); iReelID++)
                    {
                        for (int iRowID = 1; iRowID <= pListReels[iReelID].iVisibleRowCount; iRowID++)
                        {
                            if (GetSymbolImageIndex(iReelID, iRowID) == pScatterSymbol.GetIndex())
                            {
                                line.AddSymbolOfInterest(iReelID, iRowID);
                            }
                        }
                    }
                    line.text = GetLinePayTextForPayline(-1, lCreditsWon, iMultiplier);
                    AddWinningLine(line);
                    // The event is only sent for a real evaluation, not for a dummy one.
                    if (!bCalculatingFreeSpinWinOffset)
                    {
                        SlotEventDispatcher.Broadcast(new SlotEventScatterPay(nScatters, doingFreeSpins, line.creditsWon));
                    }
                }
            }
        }

        /// <summary>
        /// Sets the pay result computed by the math model for this reel set.
        /// </summary>
        /// <param name="spsprIn">Reel set pay result.</param>
        public virtual void SetPayResult(ReelSetPayResult spsprIn)
        {
            hpsprSpinPay = spsprIn;
        }

        /// <summary>
        /// Sets the spin result, whose reel stops are used for the next spin.
        /// </summary>
        /// <param name="srIn">Spin result.</param>
        public virtual void SetSpinResult(SpinResult srIn)
        {
            iReelStops = srIn.iReelStops;
        }

        /// <summary>
        /// Creates winning lines for the line pays computed by the math model.
        /// </summary>
        /// <param name="hppPays">Pays to process.</param>
        protected void ProcessHydraPhantomLinePays(List<HydraPhantomPay> hppPays)
        {
            int nLastSizeOfWinningLines = 0;
            List<SlotSymbolPosition> slotSymbolsOfInterest = new List<SlotSymbolPosition>();
            for (int i = 0; i < hppPays.Count; i++)
            {
                HydraPhantomPay pay = hppPays[i];
                PhantomArrayList<HydraSymbol> paylineSymbols = new PhantomArrayList<HydraSymbol>();
                int[] iWinningSymbols = new int[pay.lsppPayPositions.Count];
                slotSymbolsOfInterest = new List<SlotSymbolPosition>();
                for (int j = 0; j < pay.lsppPayPositions.Count; j++)
                {
                    SymbolPayPosition position = pay.lsppPayPositions[j];
                    paylineSymbols.Add(GetHydraSymbolImage(position.iReel, position.iRow));
                    slotSymbolsOfInterest.Add(new SlotSymbolPosition(position.iReel, position.iRow));
                    iWinningSymbols[j] = position.iSymbol;
                }
                // The math model's pay is per bet per line. CreateNewPayline applies the bet and
                // the payout multiplier.
                CreateNewPayline(paylineSymbols.First(), pay.lsppPayPositions.Count, pay.multiplier, pay.pay, paylineSymbols, pay.payline);

                // Positions are attached only when a new line was added. The search runs from the
                // end, so the newest line with this payline index gets them.
                if (pCurrentWinningLines.Size() > 0 && nLastSizeOfWinningLines < pCurrentWinningLines.Size())
                {
                    nLastSizeOfWinningLines = pCurrentWinningLines.Size();
                    for (int k = pCurrentWinningLines.Size() - 1; k > -1; k--)
                    {
                        if (pCurrentWinningLines.At(k).paylineIndex == pay.payline)
                        {
                            pCurrentWinningLines.At(k).SetSlotSymbolPositionsForWinningSymbols(slotSymbolsOfInterest);
                            for (int j = 0; j < iWinningSymbols.Length; j++)
                            {
                                pCurrentWinningLines.At(k).AddWinningSymbol(iWinningSymbols[j]);
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calculates the payouts necessary to pay all the paylines in this
        /// reel set. Any combinations should be called in a subclass of this
        /// reelset, before this base definition is called.
        /// 
        /// In terms of calculating payouts, we're only concerned with adjacent
        /// reels to a predecessor (e.g. reel 2 must be a predecessor to 3,
        /// 3 to 4, 4 to 5), and so the last-landed reel must be taken into account.
        /// </summary>
        public virtual void DoPaylinePayouts()
        {
            int i, j;
            int nLastSizeOfWinningLines = 0;

            if (bEvaluatePayoutsInMathModel)
            {
                // Do line pays if they exist
                if (hpsprSpinPay.GetLinePay() != null)
                {
                    ProcessHydraPhantomLinePays(hpsprSpinPay.GetLinePay());
                }

                // Then patterns
                if (hpsprSpinPay.GetPatternPay() != null)
                {
                    ProcessHydraPhantomLinePays(hpsprSpinPay.GetPatternPay());
                }

                // Then resort
                pCurrentWinningLines = ReSortWinningLines(pCurrentWinningLines);
            }
            else
            {
                PhantomArrayList<HydraSymbol> paytableSymbols;
                List<SlotSymbolPosition> slotSymbolsOfInterest = new List<SlotSymbolPosition>();

                PhantomArrayList<WinningLineInfo> pWinningLineList = GetWinningLineList();

                if (bIsAnyWayPay)
                {
                    DoAnywayPayPayouts();
                }
                else
                {
                    for (i = 0; i < pActivePaylinesShapes.Length; ++i)
                    {
                        // Only the first m_iPaylinesBetCount shapes are evaluated. The default of
                        // -1 evaluates none until the count is set.
                        if (i < m_iPaylinesBetCount)
                        {
                            paytableSymbols = new PhantomArrayList<HydraSymbol>();
                            slotSymbolsOfInterest = new List<SlotSymbolPosition>();

                            for (j = 0; j < pActivePaylinesShapes[i].Length; ++j)
                            {
                                // Each shape entry gives the row for reel j, so the shape length
                                // must not exceed the number of reels.
                                paytableSymbols.Add(GetHydraSymbolImage(j, pActivePaylinesShapes[i][j]));
                                slotSymbolsOfInterest.Add(new SlotSymbolPosition(j, pActivePaylinesShapes[i][j]));
                            }
                            SetPaylinePayout(paytableSymbols, i);

                            // The positions go to the newest line for payline i, and only when
                            // SetPaylinePayout actually added one.
                            if (pWinningLineList.Size() > 0 && nLastSizeOfWinningLines < pWinningLineList.Size())
                            {
                                nLastSizeOfWinningLines = pWinningLineList.Size();
                                for (int k = pWinningLineList.Size() - 1; k > -1; k--)
                                {
                                    if (pWinningLineList.At(k).paylineIndex == i)
                                    {
                                        pWinningLineList.At(k).SetSlotSymbolPositionsForWinningSymbols(slotSymbolsOfInterest);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // The list is written back through SetWinningLineList, so a re-sorting
                    // delegate affects both the real and the dummy lists.
                    SetWinningLineList(ReSortWinningLines(pWinningLineList));
                }
            }
        }
        
        /// <summary>
        /// Sets the payout of a given payline.
        /// </summary>
        /// <param name="paylineSymbols">Payline symbols.</param>
        /// <param name="payline">Payline being evaluated.</param>
        public virtual void SetPaylinePayout(PhantomArrayList<HydraSymbol> paylineSymbols, int payline)
        {
            // With math-model evaluation, lines come from ProcessHydraPhantomLinePays instead, so
            // local evaluation is skipped.
            if (bEvaluatePayoutsInMathModel)
                return;
			
            int i;
            
            // These three placeholders have index -1, which means no regular, wild-only or any-pay
            // symbol has been found yet on this line. Every check below that calls GetIndex() !=
            // -1 depends on that value.
            HydraSymbol tempRegularSymbol = new HydraSymbol(-1, null, 0, 0);
            HydraSymbol tempWildOnlySymbol = new HydraSymbol(-1, null, 0, 0);
            HydraSymbol tempAnySymbol = new HydraSymbol(-1, null, 0, 0);
            
            HydraSymbol tempSymbol;
            bool bContinueIncrementingRegularPay = true;
            bool bContinueIncrementingWildOnlyPay = true;
            bool bContinueIncrementingAnyPay = true;
            
            int iRegularPaySymbolCount = 0;
            int iWildOnlySymbolCount = 0;
            int iAnySymbolCount = 0;
            
            // Three counts run side by side over the same symbols, from left to right: the regular
            // pay, the wild-only pay and the any pay. Each count stops on its own, and only the
            // best of the three is paid at the end.
            for (i = 0; i < paylineSymbols.Size(); i++)
            {
                tempSymbol = paylineSymbols.At(i);
                // if we're looking for regularPays
                if (bContinueIncrementingRegularPay)
                {
                    // and we've already found one...
                    if (tempRegularSymbol.GetIndex () != -1)
                    {
                        // and we've got the same one...
                        if (tempSymbol.GetIndex () == tempRegularSymbol.GetIndex () || tempRegularSymbol.SymbolIsTallSymbol(tempSymbol.GetIndex()))
                        {
                            // increment iRegularPaySymbolCount
                            iRegularPaySymbolCount++;
                        }
                        // BUT what if we have a wild?
                        else if (tempSymbol.SymbolIsWild() && tempRegularSymbol.WildsCountAsThis())
                        {
                            // then that wild ups the count to equal the tempRegularSymbol
                            iRegularPaySymbolCount++;
                        }
                        // else, we're done incrementing.
                        else
                        {
                            // stop incrementing iRegularPaySymbolCount
                            bContinueIncrementingRegularPay = false;
                        }
                    }
                    else // if we don't have one... (leading wilds keep the search going)
                    {
                        // Until a regular symbol is found, wilds do not stop the search. The first
                        // non-wild symbol sets the count to i + 1, so the wilds before it are
                        // counted too. Example: W, W, K sets the count to 3 at i = 2.
                        if (!tempSymbol.SymbolIsWild())
                        {
                            // a paying, non scatter symbol that isn't excluded by leading wilds...
                            if (!tempSymbol.IsScatterSymbol() && tempSymbol.HasNormalPay()
                                && (iWildOnlySymbolCount == 0 || tempSymbol.WildsCountAsThis ()))
                            {
                                // set the normal pay symbol to be the current one...
                                iRegularPaySymbolCount = i + 1;
                                tempRegularSymbol = paylineSymbols.At(i);
                            }
                            // otherwise, we need to stop.
                            else
                            {
                                // The regular count stops if the first non-wild is a scatter or
                                // has no normal pay. It also stops if wilds came before it and
                                // this symbol does not accept wilds.
                                bContinueIncrementingRegularPay = false;
                            }
                        }
                    }
                }
                
                // if we're trying to get our wildpays...
                if (bContinueIncrementingWildOnlyPay)
                {
                    // wild found i=0
                    // 		symcount for wilds = 1, tempwildonly = wild
                    // 2nd wild found...
                    // 		then
                    // 			symcount++ to 2, and we keep going
                    if (tempWildOnlySymbol.GetIndex () != -1)
                    {
                        // Wild-only pay counts an unbroken run of wilds from the left. The first
                        // non-wild, or a wild that cannot join the first one, ends the run.
                        if (tempSymbol.SymbolIsWild())
                        {
                            if (tempSymbol.GetIndex () == tempWildOnlySymbol.GetIndex () || tempWildOnlySymbol.WildsCountAsThis () || tempWildOnlySymbol.SymbolIsTallSymbol(tempSymbol.GetIndex()))
                            {
                                iWildOnlySymbolCount++;
                            }
                            else
                            {
                                bContinueIncrementingWildOnlyPay = false;
                            }
                        }
                        else
                        {
                            bContinueIncrementingWildOnlyPay = false;
                        }
                    }
                    else
                    {
                        if (tempSymbol.SymbolIsWild())
                        {
                            iWildOnlySymbolCount = i + 1;
                            tempWildOnlySymbol = paylineSymbols.At(i);
                        }
                        else
                        {
                            // A non-wild in the first position means there is no wild-only pay on
                            // this line.
                            bContinueIncrementingWildOnlyPay = false;
                        }
                    }
                }
                
                // if we're trying to get any symbol pay
                if (bContinueIncrementingAnyPay)
                {
                    // if we found one, and, uh...
                    if (tempAnySymbol.GetIndex () != -1)
                    {
                        // Once the any-pay symbol is fixed, each later symbol must count as that
                        // symbol, or be a wild it accepts.
                        if (tempAnySymbol.SymbolCountsAsSymbol(tempSymbol.GetIndex()))
                        {
                            iAnySymbolCount++;
                        }
                        else if (tempSymbol.SymbolIsWild() && tempAnySymbol.WildsCountAsThis())
                        {
                            iAnySymbolCount++;
                        }
                        else // we need to stop setting the variables
                        {
                            bContinueIncrementingAnyPay = false;
                        }
                    }
                    else // there's no anypay symbol at all... (plain wilds keep the search going)
                    {
                        // A plain wild keeps the any-pay search going. A wild that is itself an
                        // any-pay symbol can start the any-pay run.
                        if (!tempSymbol.SymbolIsWild() || tempSymbol.IsAnyPaySymbol())
                        {
                            // an any pay, non scatter symbol that isn't excluded by leading wilds...
                            if (!tempSymbol.IsScatterSymbol() && tempSymbol.HasAnyPay()
                                && (iWildOnlySymbolCount == 0 || tempSymbol.WildsCountAsThis () || tempWildOnlySymbol.SymbolCountsAsSymbol(tempSymbol.GetIndex())))
                            {
                                // set the any pay symbol to be the current one...
                                iAnySymbolCount = i + 1;
                                tempAnySymbol = paylineSymbols.At(i);
                            }
                            else
                            {
                                // A scatter, a symbol with no any pay, or a symbol that leading
                                // wilds cannot join ends the any-pay search.
                                bContinueIncrementingAnyPay = false;
                            }
                        }
                    }
                }
                
                // The loop exits early once all three counts have stopped. Symbols further right
                // cannot change any of them.
                if (!bContinueIncrementingRegularPay && !bContinueIncrementingWildOnlyPay && !bContinueIncrementingAnyPay)
                {
                    // once we've found all the symbols we needed, break and finish up...
                    break;
                }
            }
            
            long iRegularCreditsWon = 0;
            long iWildOnlyCreditsWon = 0;
            long iAnyCreditsWon = 0;
            
            int iRegularMultiplier = 1;
            int iWildOnlyMultiplier = 1;
            int iAnyMultiplier = 1;
            
            if (tempRegularSymbol.GetSymbolPay(iRegularPaySymbolCount) > 0)
            {
                // A multiplier applies unless the run covers the whole line and the symbol's max
                // pay is flagged not to use it. Example: on a 5-symbol line, 5 of a kind without
                // that flag pays at multiplier 1.
                if (iRegularPaySymbolCount != paylineSymbols.Size() || tempRegularSymbol.GetUsesMultiplierWithMaxPay())
                {
                    iRegularMultiplier = GetMultiplierForPayline(paylineSymbols, iRegularPaySymbolCount);
                }
                iRegularCreditsWon = tempRegularSymbol.GetSymbolPay(iRegularPaySymbolCount) * iRegularMultiplier;
            }
            
            if (tempWildOnlySymbol.GetWildOnlySymbolPay(iWildOnlySymbolCount) > 0)
            {
                if (iWildOnlySymbolCount != paylineSymbols.Size() || tempWildOnlySymbol.GetUsesMultiplierWithMaxPay())
                {
                    // The wild-only pay takes its multiplier from the wild-only rules, not from
                    // the payline rules.
                    iWildOnlyMultiplier = GetWildOnlyMultiplier(paylineSymbols, iWildOnlySymbolCount);
                }
                iWildOnlyCreditsWon = tempWildOnlySymbol.GetWildOnlySymbolPay(iWildOnlySymbolCount) * iWildOnlyMultiplier;
            }
            
            if (tempAnySymbol.GetAnySymbolPay(iAnySymbolCount) > 0)
            {
                if (iAnySymbolCount != paylineSymbols.Size() || tempAnySymbol.GetUsesMultiplierWithMaxPay())
                {
                    iAnyMultiplier = GetMultiplierForPayline(paylineSymbols, iAnySymbolCount);
                }
                iAnyCreditsWon = tempAnySymbol.GetAnySymbolPay(iAnySymbolCount) * iAnyMultiplier;
            }
            
            /* Only create a payline if there was something there. Does ANY 
             * pay beat out (SpecifPay, WildPay)? */
            if (iAnyCreditsWon > 0 && iAnyCreditsWon >= iRegularCreditsWon && iAnyCreditsWon >= iWildOnlyCreditsWon)
            {
                CreateNewPayline(tempAnySymbol, iAnySymbolCount, iAnyMultiplier, iAnyCreditsWon, paylineSymbols, payline);
                
                // Broadcasts are suppressed during dummy evaluation, so trial evaluations raise no
                // game events.
                if (!bCalculatingFreeSpinWinOffset)
                {
                    SlotEventDispatcher.Broadcast(new SlotEventLinePay(tempAnySymbol.GetAnyPaySymbolRank(), iAnySymbolCount, true));
                    // When the wild-only pay equals the winning pay, its symbol rank is broadcast
                    // too. The payline itself is not doubled.
                    if (iWildOnlyCreditsWon == iAnyCreditsWon && iWildOnlySymbolCount > 0)
                    {
                        SlotEventDispatcher.Broadcast(new SlotEventLinePay(tempWildOnlySymbol.GetSymbolRank(), iWildOnlySymbolCount, true));
                    }
                }
            }
            /* Or regular pay? */
            else if (iRegularCreditsWon > 0 && iRegularCreditsWon >= iAnyCreditsWon && iRegularCreditsWon >= iWildOnlyCreditsWon)
            {
                CreateNewPayline(tempRegularSymbol, iRegularPaySymbolCount, iRegularMultiplier, iRegularCreditsWon, paylineSymbols, payline);
                if (!bCalculatingFreeSpinWinOffset)
                {
                    SlotEventDispatcher.Broadcast(new SlotEventLinePay(tempRegularSymbol.GetSymbolRank(), iRegularPaySymbolCount, true));
                    if (iWildOnlyCreditsWon == iRegularCreditsWon && iWildOnlySymbolCount > 0)
                    {
                        SlotEventDispatcher.Broadcast(new SlotEventLinePay(tempWildOnlySymbol.GetSymbolRank(), iWildOnlySymbolCount, true));
                    }
                }
            }
            /* Or wildonly? */
            else if (iWildOnlyCreditsWon > 0 && iWildOnlyCreditsWon >= iRegularCreditsWon && iWildOnlyCreditsWon >= iAnyCreditsWon)
            {
                CreateNewPayline(tempWildOnlySymbol, iWildOnlySymbolCount, iWildOnlyMultiplier, iWildOnlyCreditsWon, paylineSymbols, payline);
                if (!bCalculatingFreeSpinWinOffset)
                {
                    SlotEventDispatcher.Broadcast(new SlotEventLinePay(tempWildOnlySymbol.GetSymbolRank(), iWildOnlySymbolCount, true));
                }
            }
            /* else, no conditionals are true, so nothing happens at all. */
        }
        
        protected PhantomArrayList<WinningLineInfo> GetWinningLineList()
        {
            // This is true only during dummy evaluation, when the dummy list is the target.
            return bCalculatingFreeSpinWinOffset ? pListDummyPaylines : pCurrentWinningLines;
        }

        private void SetWinningLineList(PhantomArrayList<WinningLineInfo> lines)
        {
            if (bCalculatingFreeSpinWinOffset)
            {
                pListDummyPaylines = lines;
            }
            else
            {
                pCurrentWinningLines = lines;
            }
        }
        
        /// <summary>
        /// Creates a payline if needed.
        /// </summary>
        /// <param name='pPayingSymbol'>
        /// P paying symbol.
        /// </param>
        /// <param name='iSymbolCount'>
        /// I symbol count.
        /// </param>
        /// <param name='iMultiplier'>
        /// I multiplier.
        /// </param>
        /// <param name='lCreditsWon'>
        /// L credits won.
        /// </param>
        /// <param name='pList_PaylineSymbols'>
        /// P list_ payline symbols.
        /// </param>
        /// <param name='iPaylineIndex'>
        /// I payline index.
        /// </param>
        protected virtual void CreateNewPayline(HydraSymbol pPayingSymbol, int iSymbolCount, int iMultiplier, long lCreditsWon, PhantomArrayList<HydraSymbol> pList_PaylineSymbols, int iPaylineIndex)
        {
            WinningLineInfo line = new WinningLineInfo();
            line.SetSymbolsInPayline(pList_PaylineSymbols);
            line.AddWinningSymbol(pPayingSymbol.GetIndex());
            line.SetWinningHydraSymbol(pPayingSymbol);
            line.winningSymbolCount = iSymbolCount;
            line.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
            // The index refers to the full payline shape table, so colors and shapes are looked up
            // by it.
            line.paylineIndex = iPaylineIndex; // this INDEX needs to be findable in the list of ALL paylines, not simply active ones.
            int fMultiplier = 1;
            if (PaylineUsesMultiplierForPayout(pList_PaylineSymbols, iPaylineIndex))
            {
                fMultiplier = GetMultiplierForPayout();
            }
            // Credits equal pay × payout multiplier × bet per line. Example: pay 20, payout
            // multiplier 2, bet 5 gives 200.
            line.creditsWon = lCreditsWon * fMultiplier * m_iBetPerLine;
            // The stored multiplier is the line multiplier times the payout multiplier, and this
            // is the value shown in the text.
            line.iPaylineMultiplier = iMultiplier * fMultiplier;
            // Payline numbers are shown 1-based. The value -1 is reserved for the scatter label in
            // GetLinePayTextForPayline.
            line.text = GetLinePayTextForPayline(iPaylineIndex + 1, line.creditsWon, line.iPaylineMultiplier);
            if (paylineRenderer != null)
            {
                // Colors are only assigned when a payline renderer is attached. Otherwise the line
                // keeps its default paybox color.
                line.payboxColor = GetPaylineColor(line);
            }
            AddWinningLine(line);
        }
        
        /// <summary>
        /// Whether or not a given payline uses multipliers to determine payouts.
        /// Some pay tables have multipliers, others do not.
        /// </summary>
        /// <param name="pList_PaylineSymbols">Payline symbols.</param>
        /// <param name="iPaylineIndex">Payline index number.</param>
        /// <returns>Whether or not the specified payline uses multipliers for payout.</returns>
        protected bool PaylineUsesMultiplierForPayout(PhantomArrayList<HydraSymbol> pList_PaylineSymbols, int iPaylineIndex)
        {
            return paylineUsesMultiplierForPayout.Invoke(pList_PaylineSymbols, iPaylineIndex);
        }
        
        public delegate bool DelegatePaylineUsesMultiplierForPayout(PhantomArrayList<HydraSymbol> pList_PaylineSymbols, int iPaylineIndex);
        public DelegatePaylineUsesMultiplierForPayout paylineUsesMultiplierForPayout;
        /// <summary>
        /// Attaches the payline uses multiplier for payout delegate.
        /// </summary>
        /// <param name='delegateMethod'>
        /// Delegate method.
        /// </param>
        public void AttachPaylineUsesMultiplierForPayoutDelegate(DelegatePaylineUsesMultiplierForPayout delegateMethod)
        {
            paylineUsesMultiplierForPayout = delegateMethod;
        }
        
        /// <summary>
        /// Defaults the uses multiplier for payout.
        /// </summary>
        /// <returns><c>true</c>, if uses  multiplier for payout was defaulted, <c>false</c> otherwise.</returns>
        /// <param name="pList_PaylineSymbols">Paylinev symbols.</param>
        /// <param name="iPaylineIndex">Payline index.</param>
        private bool DefaultUsesMultiplierForPayout(PhantomArrayList<HydraSymbol> pList_PaylineSymbols, int iPaylineIndex)
        {
            return true;
        }

        public Func<int, string> getLinePayMulitplierText;

        /// <summary>
        /// Attachs the get line pay multiplier text delegate.
        /// </summary>
        /// <param name="delegateMethod">Delegate method.</param>
        public void AttachGetLinePayMultiplier(Func<int, string> delegateMethod)
        {
            this.getLinePayMulitplierText = delegateMethod;
        }

        public Func<long, string> getLinePayCreditsWonText;
        /// <summary>
        /// Attachs the get line pay credits won text delegate.
        /// </summary>
        /// <param name="delegateMethod">Delegate method.</param>
        public void AttachGetLinePayCreditsWon(Func<long, string> delegateMethod)
        {
            this.getLinePayCreditsWonText = delegateMethod;
        }

        /// <summary>
        /// Gets the line pay for payline text delegate.
        /// </summary>
        public Func<int, long, int, string> getLinePayForPayline;
        /// <summary>
        /// Attachs the get line pay payline text delegate.
        /// </summary>
        /// <param name="delegateMethod">Delegate method.</param>
        public void AttachGetLinePayForPayline(Func<int, long, int, string> delegateMethod)
        {
            this.getLinePayForPayline = delegateMethod;
        }

        /// <summary>
        /// Gets the line pay payline text delegate.
        /// </summary>
        public Func<int, string> getLinePayNormalTextForPayline;
        /// <summary>
        /// Attachs the get line pay payline text delegate.
        /// </summary>
        /// <param name="delegateMethod">Delegate method.</param>
        public void AttachGetLinePayText(Func<int, string> delegateMethod)
        {
            this.getLinePayNormalTextForPayline = delegateMethod;
        }

        /// <summary>
        /// Gets the line pay scatter payline text delegate.
        /// </summary>
        public Func<string> getLinePayScatterTextForPayline;
        /// <summary>
        /// Attachs the get line pay scatter pay text delegate.
        /// </summary>
        /// <param name="delegateMethod">Delegate method.</param>
        public void AttachGetLinePayScatterText(Func<string> delegateMethod)
        {
            this.getLinePayScatterTextForPayline = delegateMethod;
        }
        #endregion // !hydra_paytable_information
        
        public WinningLineInfo GetHighestPayingPayline()
        {
            int i;
            // With no winning lines, an empty new line is returned. On ties, the first line found
            // is kept.
            WinningLineInfo line = new WinningLineInfo ();
            for (i = 0; i < pCurrentWinningLines.Size(); i++)
            {
                WinningLineInfo tempLine = GetLine(i);
                if (tempLine.creditsWon > line.creditsWon)
                {
                    line = tempLine;
                }
            }
            return line;
        }
        
        /// <summary>
        /// Adds the winning line.
        /// </summary>
        /// <param name="winningLine">Winning line.</param>
        public void AddWinningLine(WinningLineInfo winningLine)
        {
            winningLine.iReelSet = iReelSetID;
            // The same flag as GetWinningLineList picks the list here, so a line and its tracker
            // always go to the same side.
            if (!bCalculatingFreeSpinWinOffset)
            {
                pCurrentWinningLines.Add(winningLine);
                pCurrentWinningLinesTracker.AddWinningLine(winningLine);
            }
            else
            {
                pListDummyPaylines.Add(winningLine);
                pDummyPaylinesTracker.AddWinningLine(winningLine);
            }
        }

        public delegate PhantomArrayList<WinningLineInfo> DelegateResortWinningLines(PhantomArrayList<WinningLineInfo> pList_Lines);
        public DelegateResortWinningLines resortWinningLines = null;

        public void AttachResortWinningLinesDelegate(DelegateResortWinningLines delegateMethod)
        {
            resortWinningLines = delegateMethod;
        }

        /// <summary>
        /// Resort the winning paylines. 
        /// </summary>
        /// <returns>The reordered collection of paylines.</returns>
        /// <param name="pList_Lines">Winning lines.</param>
        public virtual PhantomArrayList<WinningLineInfo> ReSortWinningLines(PhantomArrayList<WinningLineInfo> pList_Lines)
        {
            // Without a delegate, the list keeps the order in which the lines were added.
            if (resortWinningLines != null)
                return resortWinningLines(pList_Lines);
            return pList_Lines;
        }
        
        public virtual void SetMathModel(HydraPhantomMathModel pModel)
        {
            pMathModel = pModel;
        }

        #region Active Reels

        /// <summary>
        /// Sets the renders invisibles when cycling bit.
        /// Some games (most games, really) will not show the symbols
        /// in the invisible rows when lines are being cycled.
        /// This implements that behavior.
        /// </summary>
        /// <param name="bRenderInvisiblesWhenPaylineCycling">If set to <c>true</c> hide symbols in invisible rows when payline cycling.</param>
        public void SetRendersInvisibleRowsOnPaylineCycling(bool bRenderInvisiblesWhenPaylineCycling)
        {
            this.bRenderInvisibleSymbolsWhenPaylineCycling = bRenderInvisiblesWhenPaylineCycling;
        }

        /// <summary>
        /// Sets whether this reel set pays any way, and uses all symbols of
        /// the first reel as the paying symbols.
        /// </summary>
        public void SetIsAnywayPayGame(bool bIsAnyWayPayInput, bool bTreatScattersAsLinesAlso = true, bool bUseCombinationPaysTextInput = false)
        {
            bIsAnyWayPay = bIsAnyWayPayInput;
            bScattersAreLinesAlso = bTreatScattersAsLinesAlso;
            bUseCombinationPaysText = bUseCombinationPaysTextInput;

            int i;
            // Every symbol in reel 0's paytable becomes a paying candidate, including empty slots
            // and scatters.
            HydraSymbol[] pPaytable = pListReels.At(0).pListSymbols;
            PhantomArrayList<HydraSymbol> pPayingSymbols = new PhantomArrayList<HydraSymbol>();
            for (i = 0; i < pPaytable.Length; ++i)
            {
                pPayingSymbols.Add(pPaytable[i]);
            }
            this.SetPayingSymbols(pPayingSymbols);
        }

        /// <summary>
        /// Sets the paying symbols of this reel set if it is an any way pay.
        /// </summary>
        /// <param name="payingSymbols">Paying symbols.</param>
        public virtual void SetPayingSymbols(PhantomArrayList<HydraSymbol> payingSymbols)
        {
            this.pList_PayingHydraSymbols = payingSymbols;
        }
        
        /// <summary>
        /// Gets the number of reels with paying symbols filled in.
        /// </summary>
        /// <returns>The number of reels with paying symbols.</returns>
        /// <param name="pSymbol">Symbol type we are currently trying to pay for.</param>
        protected virtual int GetNumberOfReelsWithPayingSymbols(HydraSymbol pSymbol)
        {
            int iPaySymbolsPresent = 0;
            int iReelID = 0;
            
            for (iReelID = 0; iReelID < GetNumberOfReels(); iReelID++)
            {
                if (ThereIsAtLeastOnePayingSymbolOnReel(iReelID, pSymbol))
                {
                    iPaySymbolsPresent++;
                }
                else
                {
                    break;
                }
            }
            return iPaySymbolsPresent;
        }
        
        /// <summary>
        /// Checks if there is at least one paying symbol on reel iReelID
        /// </summary>
        /// <returns><c>true</c> if there is at least one paying symbol on reel (iReelID), <c>false</c> otherwise.</returns>
        /// <param name="iReelID">Reel ID.</param>
        /// <param name="pSymbol">Symbol.</param>
        private bool ThereIsAtLeastOnePayingSymbolOnReel(int iReelID, HydraSymbol pSymbol)
        {
            // A wild anywhere on the reel keeps the run going here, whether or not this symbol
            // accepts wilds.
            return GetNumberOfSymbolsOnReel(iReelID, pSymbol.GetIndex()) > 0 ||
                AreTherePaylineContributingWildsOnReel(iReelID) ||
                    GetNumberOfTallSymbolsOnReel(iReelID, pSymbol) > 0;
        }
        
        /// <summary>
        /// Gets the number of symbols on a given reel which are tall
        /// variants of the given symbol.
        /// </summary>
        /// <returns>The count.</returns>
        /// <param name="iReelID">Reel ID.</param>
        /// <param name="pSymbol">Hydra symbol type, or wild type.</param>
        protected virtual int GetNumberOfTallSymbolsOnReel(int iReelID, HydraSymbol pSymbol)
        {
            int iVariantSymbolsPresent = 0;
            // Visible rows are numbered from 1. Row 0 lies outside the visible window.
            for (int j = 1; j <= pListReels.At(iReelID).GetNumberOfVisibleRows(); j++)
            {
                HydraSymbol pOtherSymbol = pListReels.At(iReelID).GetHydraSymbolOnRow(j);
                if (pOtherSymbol.SymbolIsTallSymbol(pSymbol.GetIndex()))
                {
                    iVariantSymbolsPresent++;
                }
            }
            return iVariantSymbolsPresent;
        }
        
        /// <summary>
        /// Does the any way pay payouts.
        /// 
        /// Goes through all the paying symbols and, for each symbol that appears
        /// (itself, as a tall variant or through a wild) on consecutive reels from
        /// the left, adds a winning line that pays the symbol pay times the number
        /// of combinations times the bet per line.
        /// </summary>
        public virtual void DoAnywayPayPayouts()
        {
            int iPayingSymbolsIter;
            for (iPayingSymbolsIter = 0; iPayingSymbolsIter < pList_PayingHydraSymbols.Size(); ++iPayingSymbolsIter)
            {
                HydraSymbol pSymbol = pList_PayingHydraSymbols[iPayingSymbolsIter];
                // if we're on a scatter, and scatter calulation is skipped...
                if (pSymbol.IsScatterSymbol() && !bScattersAreLinesAlso)
                {
                    continue;
                }

                // A symbol that is a tall variant of a symbol earlier in the paying list is
                // skipped. The earlier symbol's pass already counted it.
                int iFollowingSymbol = iPayingSymbolsIter - 1;
                bool bIsPreceededByTall = false;

                if (iPayingSymbolsIter > 0)
                {
                    iFollowingSymbol = iPayingSymbolsIter - 1;
                    for (; iFollowingSymbol >= 0; --iFollowingSymbol)
                    {
                        if (pSymbol.SymbolIsTallSymbol(
                                pList_PayingHydraSymbols.At(iFollowingSymbol).GetIndex()))
                        {
                            // if the current symbol type belongs to a tall symbol earlier in the palette (following it),
                            // then just pass on everything and go on to the next... since that symbol earlier in the palette should have covered everything
                            bIsPreceededByTall = true;
                        }
                    }
                }

                if (bIsPreceededByTall) continue;

                int iSymbolLoop;
                int j;
                int nSymbolsInARow = 0; // number of symbols in a row

                // Measure things (symbols in a row along the payline) from left to right
                // Look at wilds as wilds
                // Keep the expanded digit for later on
                int[] iLinesCached = new int[GetNumberOfReels()];
                int[] iWildExpandedCached = new int[GetNumberOfReels()];
                for (int i = 0; i < iWildExpandedCached.Length; i++)
                {
                    iWildExpandedCached[i] = 0;
                }
                PhantomArrayList<HydraSymbol> pSymbolsInPayline = new PhantomArrayList<HydraSymbol>();
                List<SlotSymbolPosition> slotSymbolsOfInterest = new List<SlotSymbolPosition>();

                // determines how many reels in a row carry a paying symbol, stopping at the first reel without one.
                nSymbolsInARow = GetNumberOfReelsWithPayingSymbols(pSymbol);
                if (nSymbolsInARow > 0)
                {
                    // A zero pay for this run length means the symbol wins nothing, and the line
                    // is skipped.
                    int nSymbolPayWorth = pSymbol.GetSymbolPay(nSymbolsInARow);
                    if (nSymbolPayWorth != 0)
                    {
                        // Get all the symbols and finish evaluating the payline.
                        for (iSymbolLoop = 0; iSymbolLoop < nSymbolsInARow; ++iSymbolLoop)
                        {
                            // Figure out how many paying symbols there are on this reel.
                            iLinesCached[iSymbolLoop] = GetNumberOfPayingSymbolsOnReel(iSymbolLoop, pSymbol);
                            for (j = 1; j <= GetNumberOfVisibleRowsForReel(iSymbolLoop); j++)
                            {
                                HydraSymbol pGrabbedSym = GetHydraSymbolImage(iSymbolLoop, j);
                                if (pSymbol.GetIndex() == pGrabbedSym.GetIndex() ||
                                     pGrabbedSym.SymbolIsTallSymbol(pSymbol.GetIndex()) ||
                                     (pGrabbedSym.SymbolIsWild() && pSymbol.WildsCountAsThis()))
                                {
                                    // A wild with multiplier m on a reel adds m - 1 extra ways on
                                    // that reel. Reel 0 is excluded from this in the product
                                    // below.
                                    int iWildPayMultiplier = pGrabbedSym.GetWildOnlyMultiplier();
                                    if (iWildPayMultiplier >= 2)
                                    {
                                        iWildExpandedCached[iSymbolLoop] = iWildPayMultiplier - 1;
                                    }
                                    pSymbolsInPayline.Add(pGrabbedSym);
                                    slotSymbolsOfInterest.Add(new SlotSymbolPosition(iSymbolLoop, j));
                                }
                            }
                        }

                        // Now that we've cached that data, go back through, and calculate total # combinations following the lead of each reel (excluding
                        // reel 0).
                        int slotsPerReel = iLinesCached[0];
                        for (iSymbolLoop = 1; iSymbolLoop < nSymbolsInARow; ++iSymbolLoop)
                        {
                            slotsPerReel *= (iLinesCached[iSymbolLoop] + iWildExpandedCached[iSymbolLoop]);
                        }

                        long nMinimumCreditsNeeded;
                        // Credits equal symbol pay × ways × bet per line. Example: pay 10, 6 ways,
                        // bet 5 gives 300, which is then scaled by the payout multiplier. The
                        // casts to long keep the product from overflowing int.
                        nMinimumCreditsNeeded = (long)nSymbolPayWorth * (long)slotsPerReel * m_iBetPerLine;

                        if (nMinimumCreditsNeeded > 0)
                        {
                            nMinimumCreditsNeeded *= GetMultiplierForPayout();

                            WinningLineInfo line = new WinningLineInfo();
                            line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                            // For any-way lines, paylineIndex holds the paying symbol's index
                            // instead of a payline shape.
                            line.paylineIndex = pSymbol.GetIndex();
                            line.winningSymbolCount = pSymbolsInPayline.Size();
                            line.iNumberOfUniquePaylines = slotsPerReel;
                            if (bUseCombinationPaysText)
                            {
                                line.text = GetCombinationPaysText(
                                    nMinimumCreditsNeeded, line.iNumberOfUniquePaylines,
                                    nSymbolPayWorth, GetMultiplierForPayout(),
                                        GetMultiplierForPayline(pSymbolsInPayline, pSymbolsInPayline.Size()));
                            }
                            else
                            {
                                // With -1 the text uses the scatter label, and the multiplier
                                // shown includes the way count.
                                line.text = GetLinePayTextForPayline(-1, nMinimumCreditsNeeded,
                                    GetMultiplierForPayout() * slotsPerReel);
                            }
                            line.creditsWon = nMinimumCreditsNeeded;
                            line.payboxColor = new PhantomColor(
                                   0.98f, 0.0f, 0.482f, 1.0f);
                            line.SetSymbolsInPayline(pSymbolsInPayline);
                            line.SetSlotSymbolPositionsForWinningSymbols(slotSymbolsOfInterest);
                            if (pSymbolsInPayline != null && pSymbolsInPayline.Size() > 0)
                            {
                                line.SetWinningHydraSymbol(pSymbolsInPayline[0]);
                            }
                            line.AddWinningSymbol(pSymbol.GetIndex());
                            for (int k = 0; k < slotSymbolsOfInterest.Count; k++)
                            {
                                line.AddSymbolOfInterest(slotSymbolsOfInterest[k].reel, slotSymbolsOfInterest[k].row);
                            }
                            AddWinningLine(line);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the number of paying symbols on reel iReelID.
        /// </summary>
        /// <returns>The symbols on reel.</returns>
        /// <param name="iReelID">Reel for which the count should be evalauted.</param>
        /// <param name="pSymbol">Symbol reference that is to be checked against.</param>
        protected virtual int GetNumberOfPayingSymbolsOnReel(int iReelID, HydraSymbol pSymbol)
        {
            int iPayingSymbolsInThisRow = 0;
            int iRow = 1;
            
            for (iRow = 1; iRow <= GetNumberOfVisibleRowsForReel(iReelID); iRow++)
            {
                HydraSymbol pSymbolToCheck = GetHydraSymbolImage(iReelID, iRow);
                
                // if current symbol and paytable symbol match...
                if (pSymbol.GetIndex() == pSymbolToCheck.GetIndex() ||
                     pSymbolToCheck.SymbolIsTallSymbol(pSymbol.GetIndex()) ||
                     (pSymbolToCheck.SymbolIsWild() && pSymbol.WildsCountAsThis()))
                {
                    iPayingSymbolsInThisRow++;
                }
            }
            return iPayingSymbolsInThisRow;
        }
        
        /// <summary>
        /// Gets the number of wild symbols (not only symbols) on reel iReelID.
        /// </summary>
        /// <returns>The wilds on reel.</returns>
        /// <param name="iReelID">Reel.</param>
        protected virtual int GetNumberOfWildsOnReel(int iReelID)
        {
            int iRow;
            int iWildSymbols = 0;
            for (iRow = 1; iRow <= GetNumberOfVisibleRowsForReel(iReelID); iRow++)
            {
                if (IsSymbolWild(iReelID, iRow))
                {
                    iWildSymbols++;
                }
            }
            return iWildSymbols;
        }

        /// <summary>
        /// Are there payline contributing wilds on reel iReelID
        /// </summary>
        /// <returns><c>true</c>, if there are payline contributing wilds on the reel, <c>false</c> otherwise.</returns>
        /// <param name="iReelID">Reel ID.</param>
        protected virtual bool AreTherePaylineContributingWildsOnReel(int iReelID)
        {
            int nPayingWilds = 0;
            for (int iRow = 1; iRow <= GetNumberOfVisibleRowsForReel(iReelID); iRow++)
            {
                if (GetHydraSymbolImage(iReelID, iRow).SymbolIsWild())
                {
                    nPayingWilds++;
                }
            }
            return nPayingWilds > 0;
        }
        #endregion // !Active Reels

        /// <summary>
        /// Row positions on a reel, by the row number the reel's symbol reads take (row 0 is the
        /// hidden row above the window, so the first visible row is 1).
        /// </summary>
        public static class ReelPositionType
        {
            public const int Position_Row1 = 1;
        }
    }
}
