using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    /// <summary>
    /// A reel set some of whose reels are stacked reels (HydraStackedSlotReel), named with
    /// SetReelIsStacked. Each sub-reel of a stacked reel gets its own stop and its own cheat stop
    /// (the cheat arrays hold one stop per sub-reel), its sub-reels land
    /// SetDelayBetweenStackedReels apart, and symbols asked for while it still spins are read off
    /// the sub-reels' final stops.
    /// </summary>
    public class HydraStackedReelsReelSet : HydraReelSet
    {
        protected List<int> pList_StackedReelIDs = new List<int>();
        protected float fDelayBetweenStackedReels;

        public void SetReelIsStacked(int iReelID)
        {
            if (!pList_StackedReelIDs.Contains(iReelID))
            {
                pList_StackedReelIDs.Add(iReelID);
            }

            GetStackedReel(iReelID).SetDelayBetweenSubReels(fDelayBetweenStackedReels);
        }

        public bool IsReelStacked(int iReelID)
        {
            return pList_StackedReelIDs.Contains(iReelID);
        }

        public void SetDelayBetweenStackedReels(float fDelay)
        {
            fDelayBetweenStackedReels = fDelay;

            for (int i = 0; i < pList_StackedReelIDs.Count; i++)
            {
                GetStackedReel(pList_StackedReelIDs[i]).SetDelayBetweenSubReels(fDelay);
            }
        }

        protected HydraStackedSlotReel GetStackedReel(int iReelID)
        {
            return pListReels[iReelID] as HydraStackedSlotReel;
        }

        /// <summary>
        /// One cheat stop per sub-reel for the stacked reels, one for the others; -1 is no cheat.
        /// </summary>
        protected override void InitCheatVariables()
        {
            iCheatReelStops = new int[pListReels.Size()][];
            for (int i = 0; i < pListReels.Size(); i++)
            {
                int iStops = IsReelStacked(i) ? GetStackedReel(i).GetNumberOfStackedReels() : 1;
                iCheatReelStops[i] = new int[iStops];
                for (int j = 0; j < iStops; j++)
                {
                    iCheatReelStops[i][j] = -1;
                }
            }
        }

        public override void SetReelsToCheat()
        {
            bCheatNextSpin = true;
            for (int i = 0; i < pListReels.Size(); i++)
            {
                if (IsReelStacked(i))
                {
                    GetStackedReel(i).SetSubReelsToCheat(iCheatReelStops[i]);
                }
                else if (iCheatReelStops[i][0] != -1)
                {
                    pListReels[i].SetReelToCheat(iCheatReelStops[i][0]);
                }
            }

            if (EvaluatePayoutsInMathModel)
            {
                TellMathModelCheatStops();
            }
        }

        /// <summary>
        /// Spins as the base set does; with insta spins the stacked reels' other sub-reels are
        /// also set, each on a stop of its own strip.
        /// </summary>
        public override void SpinAllReels(float firstNorvaTixDuration, PhantomMathModel mathModel)
        {
            base.SpinAllReels(firstNorvaTixDuration, mathModel);

            if (bIsActive && m_bInstaSpinsEnabled)
            {
                for (int i = 0; i < pList_StackedReelIDs.Count; i++)
                {
                    HydraStackedSlotReel pReel = GetStackedReel(pList_StackedReelIDs[i]);
                    if (pReel.GetIsReelLocked())
                    {
                        continue;
                    }

                    int[] iStops = pReel.GetAllReelPositions();
                    for (int j = 1; j < iStops.Length; j++)
                    {
                        iStops[j] = pReel.GetSubReel(j).GetRandomReelStop();
                    }
                    pReel.SetSubReelPositions(iStops);
                }
            }
        }

        public override HydraSymbol GetHydraSymbolImage(int reel, int row)
        {
            if (!IsReelStacked(reel))
            {
                return base.GetHydraSymbolImage(reel, row);
            }

            int iSubReelRow;
            HydraSlotReel pSubReel = GetStackedReel(reel).GetSubReelForRow(row, out iSubReelRow);
            HydraSymbol pSymbol;

            // As in the base set: while the sub-reel still spins, the symbol is read off its final stop.
            if (!pSubReel.IsDoneSpinning())
            {
                int iSymbolIndex = pSubReel.iReelStrip[HydraUtil.Mod(pSubReel.iFinalReelStop + iSubReelRow, pSubReel.GetNumberOfStops())];
                pSymbol = pSubReel.pListSymbols[iSymbolIndex].Clone(false);
                SlotSymbolPosition slotSymbolPos = pSymbol.SymbolPosition;
                slotSymbolPos.reel = reel;
                slotSymbolPos.row = row;
                return pSymbol;
            }

            return pSubReel.GetReelSymbol(iSubReelRow);
        }
    }
}
