using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// A reel made of several smaller reels stacked one above the other (sub-reels), each spinning
    /// and landing on its own stop. To the reel set it is one reel: its visible rows are the
    /// sub-reels' visible rows in order (SetMappingForAttachedReels), it counts as spinning while any
    /// sub-reel spins, and it reports itself landed once every sub-reel is done.
    /// </summary>
    public class HydraStackedSlotReel : HydraSlotReel
    {
        protected HydraSlotReel[] pSubReels = new HydraSlotReel[0];
        /// <summary>For each of this reel's rows (buffer rows included): the sub-reel that shows it and its row there.</summary>
        protected int[] iRowSubReel;
        protected int[] iRowSubReelRow;
        protected float fDelayBetweenSubReels;
        protected bool bWaitingForSubReelsToLand;

        public HydraStackedSlotReel(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn)
            : base(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn)
        {
        }

        public void SetNumberOfStackedReels(int iCount)
        {
            pSubReels = new HydraSlotReel[iCount];
        }

        public int GetNumberOfStackedReels()
        {
            return pSubReels.Length;
        }

        public void AttachSlotReel(int iSubReelID, HydraSlotReel pReel)
        {
            pSubReels[iSubReelID] = pReel;
        }

        public HydraSlotReel GetSubReel(int iSubReelID)
        {
            return pSubReels[iSubReelID];
        }

        /// <summary>
        /// The sub-reel that shows the given row of this reel, and the row it has there.
        /// </summary>
        public HydraSlotReel GetSubReelForRow(int row, out int iSubReelRow)
        {
            iSubReelRow = iRowSubReelRow[row];
            return pSubReels[iRowSubReel[row]];
        }

        public void SetDelayBetweenSubReels(float fDelay)
        {
            fDelayBetweenSubReels = fDelay;
        }

        /// <summary>
        /// Maps this reel's rows onto the attached sub-reels, top to bottom: the first sub-reel's
        /// visible rows come first, then the next one's. The top buffer row is the first sub-reel's,
        /// the bottom buffer row the last one's. Call it once all sub-reels are attached.
        /// </summary>
        public void SetMappingForAttachedReels()
        {
            int iRows = iVisibleRowCount + 2;
            iRowSubReel = new int[iRows];
            iRowSubReelRow = new int[iRows];

            iRowSubReel[0] = 0;
            iRowSubReelRow[0] = 0;

            int iRow = 1;
            for (int iSub = 0; iSub < pSubReels.Length && iRow <= iVisibleRowCount; iSub++)
            {
                for (int iSubRow = 1; iSubRow <= pSubReels[iSub].GetNumberOfVisibleRows() && iRow <= iVisibleRowCount; iSubRow++)
                {
                    iRowSubReel[iRow] = iSub;
                    iRowSubReelRow[iRow] = iSubRow;
                    iRow++;
                }
            }

            int iLast = pSubReels.Length - 1;
            for (; iRow < iRows; iRow++)
            {
                iRowSubReel[iRow] = iLast;
                iRowSubReelRow[iRow] = Math.Min(pSubReels[iLast].GetNumberOfVisibleRows() + 1 + (iRow - iVisibleRowCount - 1), pSubReels[iLast].slotSymbols.Length - 1);
            }

            RefreshSymbolsFromSubReels();
        }

        /// <summary>
        /// Copies the sub-reels' current symbols into this reel's rows, so that wins, paylines and
        /// symbol queries made on this reel see what the sub-reels show.
        /// </summary>
        protected void RefreshSymbolsFromSubReels()
        {
            if (iRowSubReel == null)
            {
                return;
            }

            for (int iRow = 0; iRow < slotSymbols.Length; iRow++)
            {
                HydraSlotReel pSub = pSubReels[iRowSubReel[iRow]];
                slotSymbols[iRow] = pSub.slotSymbols[iRowSubReelRow[iRow]];
                slotSymbolTypes[iRow] = pSub.slotSymbolTypes[iRowSubReelRow[iRow]];
            }
        }

        public override void Update()
        {
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].Update();
            }

            RefreshSymbolsFromSubReels();

            if (bWaitingForSubReelsToLand && IsDoneSpinning())
            {
                bWaitingForSubReelsToLand = false;
                iState = ReelStates.STOPPED;
                HandleReelLandedEvent(iSlotReelID);
            }
        }

        /// <summary>
        /// Spins every sub-reel: the first lands on the given stop, the others on stops drawn from
        /// their own strips (see SpinSubReels to give each one its stop).
        /// </summary>
        public override void SpinReel(float startTime, float spinDuration, int reelStopIdx, NorvaTixDirections direction)
        {
            int[] iStops = new int[pSubReels.Length];
            for (int i = 0; i < pSubReels.Length; i++)
            {
                iStops[i] = (i == 0) ? reelStopIdx : pSubReels[i].GetRandomReelStop();
            }
            SpinSubReels(startTime, spinDuration, iStops, direction);
        }

        public virtual void SpinSubReels(float startTime, float spinDuration, int[] iStops, NorvaTixDirections direction)
        {
            if (GetIsReelLocked())
            {
                return;
            }

            iFinalReelStop = iStops[0];
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].SpinReel(startTime, spinDuration, iStops[i], direction);
            }
            iState = ReelStates.SPINNING;
            bWaitingForSubReelsToLand = true;
        }

        public override void SetReelPosition(int idx)
        {
            // The base constructor places the reel before any sub-reel is attached.
            if (pSubReels.Length == 0)
            {
                base.SetReelPosition(idx);
                return;
            }

            pSubReels[0].SetReelPosition(idx);
            RefreshSymbolsFromSubReels();
        }

        public virtual void SetSubReelPositions(int[] iStops)
        {
            for (int i = 0; i < pSubReels.Length && i < iStops.Length; i++)
            {
                pSubReels[i].SetReelPosition(iStops[i]);
            }
            RefreshSymbolsFromSubReels();
        }

        public override void RandomizePosition()
        {
            // Called by the base constructor, before any sub-reel is attached.
            if (pSubReels.Length == 0)
            {
                base.RandomizePosition();
                return;
            }

            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].RandomizePosition();
            }
            RefreshSymbolsFromSubReels();
        }

        public override int GetReelPosition()
        {
            if (pSubReels.Length == 0)
            {
                return base.GetReelPosition();
            }
            return pSubReels[0].GetReelPosition();
        }

        public override int[] GetAllReelPositions()
        {
            int[] iPositions = new int[pSubReels.Length];
            for (int i = 0; i < pSubReels.Length; i++)
            {
                iPositions[i] = pSubReels[i].GetReelPosition();
            }
            return iPositions;
        }

        public override void SetReelToCheat(int cheatedReelStop)
        {
            if (pSubReels.Length == 0)
            {
                base.SetReelToCheat(cheatedReelStop);
                return;
            }
            pSubReels[0].SetReelToCheat(cheatedReelStop);
        }

        /// <summary>
        /// Cheats each sub-reel's next stop; a stop of -1 leaves that sub-reel to spin normally.
        /// </summary>
        public virtual void SetSubReelsToCheat(int[] iStops)
        {
            for (int i = 0; i < pSubReels.Length && i < iStops.Length; i++)
            {
                if (iStops[i] != -1)
                {
                    pSubReels[i].SetReelToCheat(iStops[i]);
                }
            }
        }

        /// <summary>
        /// Lets the sub-reels land, one after the other, fDelayBetweenSubReels apart.
        /// </summary>
        public override void Stop(float delay)
        {
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].Stop(delay + i * fDelayBetweenSubReels);
            }
        }

        public override void DoSkillStop(float fDelay)
        {
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].DoSkillStop(fDelay);
            }
        }

        public override bool OkayToDoSkillStop()
        {
            for (int i = 0; i < pSubReels.Length; i++)
            {
                if (pSubReels[i].IsSpinning() && !pSubReels[i].OkayToDoSkillStop())
                {
                    return false;
                }
            }
            return true;
        }

        public override void SetOKToStopSpinning(bool bVal)
        {
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].SetOKToStopSpinning(bVal);
            }
        }

        public override bool GetOKToStopSpinning()
        {
            for (int i = 0; i < pSubReels.Length; i++)
            {
                if (!pSubReels[i].GetOKToStopSpinning())
                {
                    return false;
                }
            }
            return true;
        }

        public override bool IsSpinning()
        {
            for (int i = 0; i < pSubReels.Length; i++)
            {
                if (pSubReels[i].IsSpinning())
                {
                    return true;
                }
            }
            return false;
        }

        public override bool IsDoneSpinning()
        {
            for (int i = 0; i < pSubReels.Length; i++)
            {
                if (!pSubReels[i].IsDoneSpinning())
                {
                    return false;
                }
            }
            return true;
        }

        public override bool IsShifting()
        {
            return IsSpinning();
        }

        public override void SetToFadeIn(float fDuration)
        {
            base.SetToFadeIn(fDuration);
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].SetToFadeIn(fDuration);
            }
        }

        public override void SetToFadeOut(float fDuration)
        {
            base.SetToFadeOut(fDuration);
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].SetToFadeOut(fDuration);
            }
        }

        public override void SetVisible()
        {
            base.SetVisible();
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].SetVisible();
            }
        }

        public override void SetInvisible()
        {
            base.SetInvisible();
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].SetInvisible();
            }
        }

        public override void SetReelLocked(bool bLocked)
        {
            base.SetReelLocked(bLocked);
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].SetReelLocked(bLocked);
            }
        }

        public override void SetSymbolType(int pos, int type)
        {
            if (iRowSubReel == null)
            {
                base.SetSymbolType(pos, type);
                return;
            }
            pSubReels[iRowSubReel[pos]].SetSymbolType(iRowSubReelRow[pos], type);
            RefreshSymbolsFromSubReels();
        }

        public override PhantomPoint GetSymbolMidPosition(int row)
        {
            // Until the sub-reels are mapped (the base constructor places the reel) the reel's own rows are used.
            if (iRowSubReel == null)
            {
                return base.GetSymbolMidPosition(row);
            }
            return pSubReels[iRowSubReel[row]].GetSymbolMidPosition(iRowSubReelRow[row]);
        }

        public override void SetRenderTransformOnSymbols(RenderTransform trans)
        {
            base.SetRenderTransformOnSymbols(trans);
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].SetRenderTransformOnSymbols(trans);
            }
        }

        public override void SetMinimumScalePosition(PhantomPoint pPoint_Mid)
        {
            base.SetMinimumScalePosition(pPoint_Mid);
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].SetMinimumScalePosition(pPoint_Mid);
            }
        }

        public override void Render()
        {
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].Render();
            }
        }

        public override void RenderSymbols(bool bSecondLayer)
        {
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].RenderSymbols(bSecondLayer);
            }
        }

        public override void RenderCheatStops()
        {
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].RenderCheatStops();
            }
        }

        public override void InitSubreelCountForAnalytics(int iSetID, HydraSlotAnalytics pAnalytics)
        {
            pAnalytics.InitSubreelCountForReelAtSetID(iSetID, iSlotReelID, pSubReels.Length);
        }

        public override void RecordSlotAnalyticsThisSpin(int iSetID, int iReelID, HydraSlotAnalytics pAnalytics)
        {
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].SetReelStopIndexForAnalytics(iSetID, iReelID, i, pAnalytics);
            }
        }

        public override void SetupReelForCollectables(ISGSlotCollectablesManager collectablesManager, int iSetID, int iParentReelID = REEL_ID_PARENTLESS)
        {
            base.SetupReelForCollectables(collectablesManager, iSetID, iParentReelID);
            for (int i = 0; i < pSubReels.Length; i++)
            {
                pSubReels[i].SetupReelForCollectables(collectablesManager, iSetID, iSlotReelID);
            }
        }
    }
}
