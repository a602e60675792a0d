/*
 * Draws and drives the reel area for this game. The payline layer is clipped to a rect scaled by
 * the renderer's symbol scale, then the picture-pay movies, paw multiplier overlay and reel frames
 * are drawn on top at that scale. SetIsPicturePay stores whether the win is a picture pay, whether
 * all cats match and the fifth-reel multiplier; the payline cycle methods use these to fade the
 * movie and paw graphics in for a qualifying line and out otherwise. Lines are shown one at a
 * time, each held by a dummy timer action before UpdatePaylineCycle moves on, and SetScatterPayout
 * adds a scatter win as an extra line in that cycle.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGPuppiesHydra
{
    /// <summary>
    /// OMG Puppies section
    /// </summary>
    public class OMGPuppiesHydraReelSet : HydraReelSet
    {
        /// <summary>
        /// Reel frames, drawn last in RenderPaylineLayer so they cover the movies and paws; null
        /// entries are skipped.
        /// </summary>
        private PhantomSprite[] pSprites_PPReelFrames = new PhantomSprite[4];
        private PhantomSprite   pSprite_PawBase;
        private PhantomSprite   pSprite_PawMultipliers;

        /// <summary>
        /// Picture-pay movies; only entries 1 to 3 are drawn and faded in (1 for symbol 4, 2 for
        /// 12, 3 for 8), while FadeOutPicturePayGraphics covers every entry.
        /// </summary>
        private PhantomSprite[] pSprites_PPMovies = new PhantomSprite[4];

        /// <summary>
        /// Each overlay is centred on a point interpolated between these two by the current scale,
        /// then shifted by its own offset times that scale.
        /// </summary>
        private PhantomPoint    pPoint_MaxCenter;
        private PhantomPoint    pPoint_MinCenter;
        private PhantomPoint    pPoint_MovieOffset;
        private PhantomPoint    pPoint_BaseOffset;
        private PhantomPoint    pPoint_MultiOffset;

        private bool            bIsPicturePay;
        private bool            bIsSameCats;

        private float           fGlobalScale            = 1f;
        /// <summary>
        /// The paw overlay shows only when this is above 1.
        /// </summary>
        private int             iFifthReelMultiplier    = 1;

        /// <summary>
        /// Paw tile for the multiplier: 2, 3, 5, 10 and 100 map to tiles 0 to 4, e.g. 10 selects
        /// tile 3; any other value keeps the previous tile.
        /// </summary>
        private int             iMultiplierTile;

        public OMGPuppiesHydraReelSet() : base()
        {
        }
        
        public void SetPPReelFrames(PhantomSprite[] pSprites_ReelFrameInput, PhantomPoint pPoint_MaxInput, PhantomPoint pPoint_MinInput)
        {
            pSprites_PPReelFrames   = pSprites_ReelFrameInput;
            pPoint_MaxCenter        = pPoint_MaxInput;
            pPoint_MinCenter        = pPoint_MinInput;
        }
        
        public void SetPPMovies(PhantomSprite[] pSprites_MovieInput, PhantomPoint pPoint_MovieOffsetInput)
        {
            // The passed array replaces the default, and the render and fade-in code index entries
            // 1 to 3, so it needs at least four; entry 0 keeps its fade level while the rest start
            // hidden.
            pSprites_PPMovies = pSprites_MovieInput;
            for(int i = 1; i < pSprites_MovieInput.Length; i++)
            {
                pSprites_PPMovies[i].SetFadeLevel(0);
            }
            pPoint_MovieOffset = pPoint_MovieOffsetInput;
        }

        public void SetPawAssets(PhantomTexture pTexture_PawBase, PhantomTileMap pTileMap_MultiPaw, PhantomPoint pPoint_BaseOffsetInput, PhantomPoint pPoint_MultiOffsetInput)
        {
            pSprite_PawBase = new PhantomSprite();
            pSprite_PawBase.CreateFromPhantomTexture(pTexture_PawBase);

            pSprite_PawMultipliers = new PhantomSprite();
            pSprite_PawMultipliers.CreateFromTileMap(pTileMap_MultiPaw);

            // Both paw sprites start hidden until a qualifying picture pay fades them in.
            pSprite_PawBase.SetFadeLevel(0);
            pSprite_PawMultipliers.SetFadeLevel(0);

            pPoint_BaseOffset = pPoint_BaseOffsetInput;
            pPoint_MultiOffset = pPoint_MultiOffsetInput;
        }

        public override void RenderPaylineLayer()
        {
            PhantomRect rect_Clip = GetClipRect();

            // When a payline renderer is set it must be an
            // OMGPuppiesHydraSymbolScalingPaylineRenderer, since the scale is read through that
            // type.
            float fScale = 1f;

            // With no renderer the clip and the overlays below keep scale 1.
            if (paylineRenderer != null)
                fScale = fGlobalScale * ((paylineRenderer as OMGPuppiesHydraSymbolScalingPaylineRenderer).GetSymbolScale());

            PhantomRect rect_TempClip = GetClipRect();
            // The clip is rebuilt about its own centre at the scaled size, e.g. fScale 0.5 turns a
            // 400 by 300 clip into 200 by 150 on the same centre, so the base layer draws only
            // inside it.
            DrawUtils.SetClipRect(rect_TempClip.CreateRectFromCenterCoord(rect_Clip.Center().x, rect_Clip.Center().y, rect_Clip.w * fScale, rect_Clip.h * fScale));
            base.RenderPaylineLayer();
            // Clipping is lifted before the overlays so the movies, paws and frames are not cut to
            // the payline area.
            DrawUtils.UnSetClipRect();

            // The overlays take the scale again after the payline layer has drawn.
            if (paylineRenderer != null)
                fScale = fGlobalScale * ((paylineRenderer as OMGPuppiesHydraSymbolScalingPaylineRenderer).GetSymbolScale());

            PhantomPoint pMid;
            // Entry 0 is never drawn here; each movie sits at the interpolated centre plus
            // pPoint_MovieOffset times fScale.
            for (int i = 1; i < 4; i++)
            {
                if (pSprites_PPMovies[i] != null)
                {
                    pSprites_PPMovies[i].SetScale(fScale);
                    pMid = PhantomUtil.InterpolatePointsGlobally(pPoint_MaxCenter, pPoint_MinCenter, fScale);
                    pMid.x += (pPoint_MovieOffset.x * fScale);
                    pMid.y += (pPoint_MovieOffset.y * fScale);
                    pSprites_PPMovies[i].SetMidPosition(pMid);
                    pSprites_PPMovies[i].Update();
                    pSprites_PPMovies[i].Draw();
                }
            }

            if (pSprite_PawBase != null)
            {
                pSprite_PawBase.SetScale(fScale);
                pMid = PhantomUtil.InterpolatePointsGlobally(pPoint_MaxCenter, pPoint_MinCenter, fScale);
                pMid.x += (pPoint_BaseOffset.x * fScale);
                pMid.y += (pPoint_BaseOffset.y * fScale);
                pSprite_PawBase.SetMidPosition(pMid);
                pSprite_PawBase.Update();
                pSprite_PawBase.Draw();
            }

            if (pSprite_PawMultipliers != null)
            {
                pSprite_PawMultipliers.SetScale(fScale);
                pMid = PhantomUtil.InterpolatePointsGlobally(pPoint_MaxCenter, pPoint_MinCenter, fScale);
                pMid.x += (pPoint_MultiOffset.x * fScale);
                pMid.y += (pPoint_MultiOffset.y * fScale);
                pSprite_PawMultipliers.SetMidPosition(pMid);
                pSprite_PawMultipliers.Update();
                pSprite_PawMultipliers.Draw();
            }

            // Frames use the interpolated centre with no offset and come after everything else, so
            // they draw over the other overlays.
            for (int i = 0; i < 4; i++)
            {
                if (pSprites_PPReelFrames[i] != null)
                {
                    pSprites_PPReelFrames[i].SetScale(fScale);
                    pSprites_PPReelFrames[i].SetMidPosition(PhantomUtil.InterpolatePointsGlobally(pPoint_MaxCenter, pPoint_MinCenter, fScale));
                    pSprites_PPReelFrames[i].Update();
                    pSprites_PPReelFrames[i].Draw();
                }
            }
        }
        
        /// <summary>
        /// Hides every picture-pay graphic first, then shows a movie and the paw only for a line
        /// whose winning count divided by 4 is 5, when reel 4 row 1 is not image 21 and all cats
        /// match.
        /// </summary>
        private void FadeInPicturePayGraphics(int iWinningSymbolCount, int iTriggeringCat)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            FadeOutPicturePayGraphics();

            // Integer division makes a count of 16 give 4 and return, while 20 to 23 give 5 and
            // continue.
            switch (iWinningSymbolCount / 4)
            {
                case 3: //three cats required
                    return;
                case 4: //four cats required
                    return;
                case 5: //five cats required
                    break;
                default:
                    return;
            }

            if(GetSymbolImageIndex(4,1) == 21 || !bIsSameCats)
                return;

            // The triggering symbol picks the movie; 0 and any other symbol show none but can
            // still show the paw below.
            switch(iTriggeringCat)
            {
                case 0: //WILD
                    break;
                case 4: //SPIKE
                    pSprites_PPMovies[1].QueueStartAnimation(fTime);
                    pSprites_PPMovies[1].SetFadeLevel(1f);
                    break;
                case 8: //COCO
                    pSprites_PPMovies[3].QueueStartAnimation(fTime);
                    pSprites_PPMovies[3].SetFadeLevel(1f);
                    break;
                case 12: //LADY
                    pSprites_PPMovies[2].QueueStartAnimation(fTime);
                    pSprites_PPMovies[2].SetFadeLevel(1f);
                    break;
                default:
                    break;
            }

            // Uses the tile chosen in SetIsPicturePay, so that must run before the line is shown,
            // and SetPawAssets must have created the paw sprites.
            if (iFifthReelMultiplier > 1)
            {
                pSprite_PawBase.SetFadeLevel(1f);
                pSprite_PawMultipliers.SetCurrentTile(iMultiplierTile);
                pSprite_PawMultipliers.SetFadeLevel(1f);
            }

            return;
        }

        public void FadeOutPicturePayGraphics()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Covers entry 0 as well, stopping animations and particles at the current time.
            for (int i = 0; i < pSprites_PPMovies.Length; i++)
            {
                if (pSprites_PPMovies[i] != null)
                {
                    pSprites_PPMovies[i].SetFadeLevel(0f);
                    pSprites_PPMovies[i].QueueStopAnimation(fTime);
                    pSprites_PPMovies[i].QueueKillParticles(fTime);
                }
            }

            if (pSprite_PawBase != null)
            {
                pSprite_PawBase.SetFadeLevel(0f);
            }

            if (pSprite_PawMultipliers != null)
            {
                pSprite_PawMultipliers.SetFadeLevel(0f);
            }

            return;
        }

        public void SetIsPicturePay(bool bInput, bool bAllCatsAreSame, int iFifthReelMultiplierInput)
        {
            bIsPicturePay = bInput; 
            bIsSameCats = bAllCatsAreSame;
            iFifthReelMultiplier = iFifthReelMultiplierInput;

            switch (iFifthReelMultiplier)
            {
                case 2:
                    iMultiplierTile = 0;
                    break;
                case 3:
                    iMultiplierTile = 1;
                    break;
                case 5:
                    iMultiplierTile = 2;
                    break;
                case 10:
                    iMultiplierTile = 3;
                    break;
                case 100:
                    iMultiplierTile = 4;
                    break;
            }
        }

        /// <summary>
        /// Both branches begin by hiding the picture-pay graphics, so after the loop only the last
        /// winning line's result stays visible.
        /// </summary>
        protected override void StartAllWinningSymbolAnimations(float fTime)
        {
            for (int i = 0; i < pCurrentWinningLines.Size(); ++i)
            {
                WinningLineInfo _lineWin = pCurrentWinningLines.At(i);
                _lineWin.SetAllWinningSymbolsToAnimate();

                // Picture-pay graphics need the flag and at least 12 symbols in the line; shorter
                // lines hide them.
                if (bIsPicturePay && _lineWin.GetSymbolsInPayline().Size() >= 12)
                {
                    FadeInPicturePayGraphics(_lineWin.winningSymbolCount, _lineWin.GetWinningSymbol());
                }
                else
                {
                    FadeOutPicturePayGraphics();
                }
            }
        }

        public override void SetPaylinesToCycle(float delay)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            bCyclePaylines = true;
            fPaylineCycleDelay = delay;
            iCurrentWinningLineIndex = 0;
            bShownAllWinningPaylines = false;

            float _paylineCycleDelay = fPaylineCycleDelay;

            if (pCurrentWinningLines.Size() > 0)
            {
                if (bShouldAnimateAllWinningSymbolsAtOnce)
                {
                    // The first line's own fade-in or fade-out below runs after this, so it
                    // overrides whatever the last line left showing.
                    StartAllWinningSymbolAnimations(fTime);
                }

                WinningLineInfo _lineWin = pCurrentWinningLines[iCurrentWinningLineIndex];
                if (paylineRenderer != null)
                {
                    // Only this method passes the picture-pay flag to the renderer;
                    // UpdatePaylineCycle does not pass it again for later lines.
                    paylineRenderer.Reset();
                    (paylineRenderer as OMGPuppiesHydraSymbolScalingPaylineRenderer).SetPicturePay(bIsPicturePay);
                    (paylineRenderer as OMGPuppiesHydraSymbolScalingPaylineRenderer).CreatePayline(_lineWin);
                }

                _lineWin.SetAllWinningSymbolsToAnimate();

                if (bIsPicturePay && _lineWin.GetSymbolsInPayline().Size() >= 12)
                {
                    FadeInPicturePayGraphics(_lineWin.winningSymbolCount, _lineWin.GetWinningSymbol());
                }
                else
                {
                    FadeOutPicturePayGraphics();
                }

                SetMessageText(_lineWin.text, _lineWin.payboxColor);

                // Unless a constant rate is set, each line holds for its longest symbol animation
                // instead of the given delay.
                if (bUseConstantPaylineCycleRate == false)
                {
                    _paylineCycleDelay = _lineWin.GetLongestAnimationInPayline();
                }

                pSprite_PaylineCycleTimer.ClearActionsQueue();
                pSprite_PaylineCycleTimer.QueueDummyAction(fTime, _paylineCycleDelay);
            }

            if (bBroadcastLineInfo)
            {
                // The guard keeps an empty line list from broadcasting index 0.
                if (iCurrentWinningLineIndex < pCurrentWinningLines.Size())
                {
                    SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
                }
            }
        }

        public void SetGlobalScale(float fScaleInput)
        {
            fGlobalScale = fScaleInput;
        }

        public override void UpdatePaylineCycle()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Completion of the timer's dummy action is what moves the cycle on, one line per
            // hold.
            if (bCyclePaylines && pSprite_PaylineCycleTimer.ActionsComplete())
            {
                iCurrentWinningLineIndex++;

                if (bBroadcastLineInfo)
                {
                    if (iCurrentWinningLineIndex < pCurrentWinningLines.Size())
                    {
                        SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
                    }
                }

                // The cycle makes one pass without wrapping: past the last line no new timer
                // action is queued, so later calls only move the index further past the end.
                if (iCurrentWinningLineIndex > pCurrentWinningLines.Size() - 1)
                {
                    bShownAllWinningPaylines = true;
                }


                if (!bShownAllWinningPaylines)
                {
                    if (bShouldAnimateAllWinningSymbolsAtOnce)
                    {
                        StartAllWinningSymbolAnimations(fTime);
                    }

                    WinningLineInfo _lineWin = pCurrentWinningLines[iCurrentWinningLineIndex];
                    _lineWin.SetAllWinningSymbolsToAnimate();

                    if (bIsPicturePay && _lineWin.GetSymbolsInPayline().Size() >= 12)
                    {
                        FadeInPicturePayGraphics(_lineWin.winningSymbolCount, _lineWin.GetWinningSymbol());
                    }
                    else
                    {
                        FadeOutPicturePayGraphics();
                    }

                    if (paylineRenderer != null)
                    {
                        paylineRenderer.Reset();
                        (paylineRenderer as OMGPuppiesHydraSymbolScalingPaylineRenderer).CreatePayline(_lineWin);
                    }

                    SetMessageText(_lineWin.text, _lineWin.payboxColor);
                    
                    float _paylineCycleDelay = fPaylineCycleDelay;
                    if (bUseConstantPaylineCycleRate == false)
                    {
                        _paylineCycleDelay = _lineWin.GetLongestAnimationInPayline();
                    }
                    pSprite_PaylineCycleTimer.QueueDummyAction(fTime, _paylineCycleDelay);
                }
            }
        }

        public override void SetScatterPayout(long totalBet, long betPerLine, bool doingFreeSpins)
        {
            int iScatterCounter = 0;
            int iReelChecker = 0;

            // Pay data comes from the first scatter found in reel 0's symbol list; with none
            // there, no scatter pay is made.
            HydraSymbol[] pListReelSymbols  = pListReels[0/*reelState*/].pListSymbols;
            HydraSymbol pSmbl               = null;
            for (iScatterCounter = 0; iScatterCounter < pListReelSymbols.Length; iScatterCounter++)
            {
                if (pListReelSymbols[iScatterCounter] != null && pListReelSymbols[iScatterCounter].IsScatterSymbol())
                {
                    pSmbl = pListReelSymbols[iScatterCounter];
                    break;
                }
            }

            if (pSmbl == null)
                return;

            bool bScatterPaymustBeAdjacent = pSmbl.ScatterPayMustBeAdjacent();

            int iVisibleRowCount        = 0;
            int iCountScatterTilesFound = 0;

            PhantomArrayList<HydraSymbol> pListTilesContributingToScatterSum = new PhantomArrayList<HydraSymbol>();

            HydraSymbol pTempSymbolIndex;

            // SCATTERs pay anywhere on any Reel, so lets loop through the total number of Reels to count the number of scatter symbols
            for (iReelChecker = 0; iReelChecker < GetNumberOfReels(); iReelChecker++)
            {
                // visual row count - different per Reel
                bool foundReelForScatterPay = false;

                // Visible rows are addressed 1 to iVisibleRowCount; a symbol that counts one
                // scatter per reel stops the row scan at its first hit.
                for (iVisibleRowCount = 1; iVisibleRowCount < pListReels[iReelChecker/*reelState*/].iVisibleRowCount + 1; ++iVisibleRowCount)
                {
                    pTempSymbolIndex = GetHydraSymbolImage(iReelChecker/*reelState*/, iVisibleRowCount/*iRowIndex*/);
                    if (pTempSymbolIndex != null && pTempSymbolIndex.IsScatterSymbol())
                    {
                        foundReelForScatterPay = true;
                        pListTilesContributingToScatterSum.Add(pTempSymbolIndex);
                        iCountScatterTilesFound++;

                        if (pTempSymbolIndex.CountOneScatterPerReel())
                            break;
                    }
                }

                // When pay must be adjacent, counting ends at the first reel with no scatter, e.g.
                // scatters on reels 0, 1 and 3 count only those on reels 0 and 1.
                if (bScatterPaymustBeAdjacent && !foundReelForScatterPay)
                    break;
            }

            // create a winning line for scatter pay so it can cycle between payline cycles
            WinningLineInfo _lineWin = new WinningLineInfo();

            int iPaylineMultiplier = 1;
            if (PaylineUsesMultiplierForPayout(pListTilesContributingToScatterSum, -1))
            {
                iPaylineMultiplier = GetMultiplierForPayout();
            }
            long lCreditsWon = pSmbl.GetSymbolPay(iCountScatterTilesFound + nHiddenScatterSymbols) * m_iBetPerLine * iPaylineMultiplier;

            if (lCreditsWon > 0)
            {
                _lineWin.SetWinningHydraSymbol(pSmbl);
                _lineWin.SetSymbolsInPayline(pListTilesContributingToScatterSum);

                _lineWin.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                _lineWin.paylineIndex = -1; // SetSlotInitialPanning is based on paylineIndex - we shouldn't be calling it for scatter pay
                _lineWin.payboxColor = new PhantomColor(0.98f, 0f, 0.482f, 1f);
                _lineWin.creditsWon = lCreditsWon;
                _lineWin.winningSymbolCount = iCountScatterTilesFound;

                _lineWin.ClearWinningSymbols();
                _lineWin.AddWinningSymbol(pSmbl.GetIndex());

                _lineWin.iPaylineMultiplier = iPaylineMultiplier;

                //our keep on reel state will glow the symbols, this takes care of when we dont keep on reel on win
                for (int i = 0; i < pListReels.Size(); i++)
                {
                    // Every visible cell showing the scatter image is highlighted, including reels
                    // after an adjacency break, not only the counted tiles.
                    for (int j = 1; j <= pListReels[i].iVisibleRowCount; j++) //j = pVisibleRowCount
                    {
                        if (GetSymbolImageIndex(i, j) == pSmbl.GetIndex())
                        {
                            _lineWin.AddSymbolOfInterest(i, j);
                        }
                    }
                }

                _lineWin.text = GetLinePayTextForPayline(-1, lCreditsWon, GetMultiplierForPayout());
                AddWinningLine(_lineWin);

                // While a free-spin win offset is being calculated the line is still added, but no
                // scatter event is broadcast.
                if (!bCalculatingFreeSpinWinOffset)
                {
                    SlotEventDispatcher.Broadcast(new SlotEventScatterPay(iCountScatterTilesFound, doingFreeSpins, _lineWin.creditsWon));
                }
            }
        }
    }
}
