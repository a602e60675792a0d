/*
 * Drives a win display from slot events. A spin-start event records the per-line bet and fades the
 * logo back in. Each show-winning-line event fills the pays text, tints grid cells at the winning
 * positions, lays out mini symbols, and shows the line type and number. The first clear event
 * after a spin resets the panel. All sprites come from the IWinstackAssets passed in and are
 * collected once into a list that Update and Draw walk in order. Per-symbol dictionaries, filled
 * through the public Add methods, override mini symbol scale, spacing and artwork.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public class NewWinstack : IWinstack
    {
        /// <summary>
        /// The line type constants are positions in the line-type sprite array. DisplayLineType
        /// makes only the sprite at the matching position visible, so the asset array must be
        /// ordered line, scatter, bonus.
        /// </summary>
        public const int LINE_TYPE_LINE = 0;
        public const int LINE_TYPE_SCATTER = 1;
        public const int LINE_TYPE_BONUS = 2;

        /// <summary>
        /// True while the logo is showing and the pays are hidden. The first winning line of a spin
        /// clears it and swaps them, and the next spin start sets it again and swaps back.
        /// </summary>
        private bool bFadeInPaysAndFadeOutLogo = true;

        // These values will no doubt change per game, but if a dev wants to don't want to manually set these,
        // we will provide defaults here.
        //
        private float fNonPaylineSymbolFadeTarget = 0.5f;
        /// <summary>
        /// Default scale applied to every mini symbol at creation, and to any symbol that has no
        /// entry in the scale override dictionary.
        /// </summary>
        private float fMiniSymbolScale = 0.45f;
        /// <summary>
        /// Multiplier on the width of the mini symbol origin rectangle that sets the distance
        /// between neighbouring mini symbol centres.
        /// </summary>
        private float fMiniSymbolSpacingFactor = 1.0f;

        private PhantomSprite pSprite_Panel;
        private PhantomSprite pSprite_Logo;
        private PhantomSprite pSprite_CellGridBackground;
        private PhantomSprite pSprite_PaysGraphic;
        private PhantomSprite pSprite_PaysFont;
        private PhantomSprite pSprite_LineIndex;
        private PhantomSprite[] pSprite_LineType;
        private PhantomSprite[] pSprite_MiniSymbols;
        /// <summary>
        /// Grid cells are indexed by reel and then by row minus one, matching the symbol positions
        /// of a winning line.
        /// </summary>
        private WinstackGridCell[][] pArray_GridCells;
        /// <summary>
        /// Holds every sprite that Update and Draw touch, in the order CreateWinstack added them.
        /// </summary>
        private List<PhantomSprite> pSpriteList_UpdateDraw;
        private IWinstackAssets winstackAssets;
        /// <summary>
        /// Per-line bet copied from the last spin-start event; it is used only to choose the pays
        /// text format.
        /// </summary>
        private long lBetPerLine;
        /// <summary>
        /// Set on spin start and consumed by the first clear event afterwards, so only one reset
        /// happens per spin.
        /// </summary>
        private bool bHaveBegunNewSpin;
        private Dictionary<int, float> fDict_MiniSymbolScaleOverrides;
        private Dictionary<int, string> sDict_BonusDisplayTexts;
        private Dictionary<int, float> fDict_GridCellNonLineFadeTarget;
        private Dictionary<int, bool> bDict_SymbolUsesAECompForMiniSymbol;
        private Dictionary<int, PhantomSprite> pDict_AssetReplacementsForSymbolIndex;
        private Dictionary<int, float> fDict_MiniSymbolSpaceFactorOverrides;
        private IWinstackPaylineSymbolSearch bonusPaylineSymbolSearch;
        private bool bAnimateSymbolsInWinstack;
        private bool bShowDecimalsInWinAmount;
        /// <summary>
        /// Its width is the base step between mini symbol centres in RespaceMiniSymbolSprites.
        /// </summary>
        private PhantomRect pRect_MiniSymbolOrigin;
        /// <summary>
        /// When false, the event handlers and Reset return at once, while Update and Draw still
        /// run.
        /// </summary>
        private bool bEnabled;

        /// <summary>
        /// The dictionaries and the draw list must exist before CreateWinstack fills the list.
        /// Listeners are added last so no event reaches a handler before the sprites are loaded.
        /// The default search repeats the winning symbol once per reel change; the
        /// BonusPaylineSymbolSearch setter can replace it.
        /// </summary>
        public NewWinstack(IWinstackAssets winAssets)
        {
            winstackAssets = winAssets;
            bEnabled = true;

            fDict_MiniSymbolScaleOverrides = new Dictionary<int, float>();
            fDict_MiniSymbolSpaceFactorOverrides = new Dictionary<int, float>();
            sDict_BonusDisplayTexts = new Dictionary<int, string>();
            fDict_GridCellNonLineFadeTarget = new Dictionary<int, float>();
            bDict_SymbolUsesAECompForMiniSymbol = new Dictionary<int, bool>();
            pDict_AssetReplacementsForSymbolIndex = new Dictionary<int, PhantomSprite>();
            pSpriteList_UpdateDraw = new List<PhantomSprite>();
            bonusPaylineSymbolSearch = new WinningSymbolPaylineSearch();
            CreateWinstack();
            AddSlotEventListeners();
        }

        /// <summary>
        /// Used only for line types other than normal paylines and specific symbols, to pick which
        /// symbols fill the mini symbol row.
        /// </summary>
        public IWinstackPaylineSymbolSearch BonusPaylineSymbolSearch
        {
            set { bonusPaylineSymbolSearch = value; }
        }

        public float NonPaylineSymbolFadeTarget
        {
            set { fNonPaylineSymbolFadeTarget = value; }
        }

        /// <summary>
        /// Setting this after construction does not rescale sprites already created. It only
        /// changes the scale PopulateMiniSymbols applies to symbols without an override.
        /// </summary>
        public float MiniSymbolScale
        {
            set { fMiniSymbolScale = value; }
        }

        public float MiniSymbolSpacingFactor
        {
            set { fMiniSymbolSpacingFactor = value; }
        }

        public bool AnimateSymbolsInWinstack
        {
            set { bAnimateSymbolsInWinstack = value; }
        }

        public bool ShowDecimalsInWinAmount
        {
            set { bShowDecimalsInWinAmount = value; }
        }

        public bool Enabled
        {
            get { return bEnabled; }
            set { bEnabled = value; }
        }

        /// <summary>
        /// Calls Update on each registered sprite in list order and skips null entries, such as
        /// those from an asset getter that returned null.
        /// </summary>
        public void Update()
        {
            foreach (PhantomSprite aSprite in pSpriteList_UpdateDraw)
            {
                if (aSprite != null)
                {
                    aSprite.Update();
                }
            }
        }

        public void Draw()
        {
            foreach (PhantomSprite aSprite in pSpriteList_UpdateDraw)
            {
                if (aSprite != null)
                {
                    aSprite.Draw();
                }
            }
        }

        /// <summary>
        /// Registers the three event handlers; Destroy removes them through
        /// RemoveSlotEventListeners.
        /// </summary>
        private void AddSlotEventListeners()
        {
            SlotEventDispatcher.AddSlotEventListener(
                SlotEventTypes.SHOW_WINNING_LINE,
                new SlotEventDispatcher.EventHandler(HandleShowWinningLine));

            SlotEventDispatcher.AddSlotEventListener(
                SlotEventTypes.SPIN_STARTED,
                new SlotEventDispatcher.EventHandler(HandleSpinStarted));

            SlotEventDispatcher.AddSlotEventListener(
                SlotEventTypes.CLEAR_WINNING_LINES,
                new SlotEventDispatcher.EventHandler(HandleClearWinningLines));
        }

        private void RemoveSlotEventListeners()
        {
            SlotEventDispatcher.RemoveSlotEventListener(
                SlotEventTypes.SHOW_WINNING_LINE,
                new SlotEventDispatcher.EventHandler(HandleShowWinningLine));

            SlotEventDispatcher.RemoveSlotEventListener(
                SlotEventTypes.SPIN_STARTED,
                new SlotEventDispatcher.EventHandler(HandleSpinStarted));

            SlotEventDispatcher.RemoveSlotEventListener(
                SlotEventTypes.CLEAR_WINNING_LINES,
                new SlotEventDispatcher.EventHandler(HandleClearWinningLines));
        }

        /// <summary>
        /// Each event shows one winning line, taken from the event's list at its current showing
        /// index, and redraws the whole panel for that line.
        /// </summary>
        private void HandleShowWinningLine(SlotEvent e)
        {
            if (!bEnabled) return;

            SlotEventShowWinningLine evt = (SlotEventShowWinningLine)e;
            WinningLineInfo winningLine = evt.winningLines.At(evt.currentShowingIndex);

            List<SlotSymbolPosition> winningSymbolPositions = winningLine.GetSlotSymbolPositionsForWinningSymbols();

            // Only the first line shown after a spin swaps the logo for the pays and mini symbols,
            // with no fade. Later lines leave that state as it is.
            if (bFadeInPaysAndFadeOutLogo)
            {
                bFadeInPaysAndFadeOutLogo = false;
                FadeLogo(false, 0f);
                FadePayText(true, 0f);
                FadeMiniSymbolsArea(true, 0f);
            }

            // The third argument is true when the per-line bet recorded at spin start is 100 or
            // more; the fourth comes from ShowDecimalsInWinAmount.
            string sPaysText = HydraUtil.GetMoneyStringFromPennies(winningLine.creditsWon,
                                                                true,
                                                                lBetPerLine >= 100,
                                                                bShowDecimalsInWinAmount,
                                                                1);

            pSprite_PaysFont.QueueChangeText(PhantomUtil.PhantomGetTimeMS(), sPaysText);

            PhantomColor initialColor = winningLine.payboxColor.Clone();
            PhantomColor fadeColor = winningLine.payboxColor.Clone();

            // Half-alpha version of the payline colour, used for cells past the winning count on
            // specific-symbol wins.
            fadeColor.a = 0.5f;

            PhantomColor gridColor;
            bool bHasWinningSymbols = winningLine.winningSymbolCount > 0;

            // Every cell returns to white first so cells tinted for the previous line do not carry
            // over. The grid is then shown only when this line has winning symbols.
            ResetAllGridCells();
            FadeGridArea(bHasWinningSymbols, 0f);

            if (bHasWinningSymbols)
            {
                for (int i = 0; i < winningSymbolPositions.Count; i++)
                {
                    SlotSymbolPosition symbolPos = winningSymbolPositions[i];

                    if (winningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        // Cells on reels below the winning count get the full colour. For example,
                        // with a count of 3, reels 0 to 2 are full and later reels are at alpha
                        // 0.5.
                        gridColor = (symbolPos.reel < winningLine.winningSymbolCount) ? initialColor : fadeColor;
                    }
                    else
                    {
                        gridColor = initialColor;
                    }

                    // Symbol rows are one higher than grid rows, so a position on row 1 tints the
                    // first cell of its column. Both layers are then updated immediately rather
                    // than waiting for the next Update pass.
                    pArray_GridCells[symbolPos.reel][symbolPos.row - 1].SetColor(gridColor);
                    pArray_GridCells[symbolPos.reel][symbolPos.row - 1].GetBackLayer().Update();
                    pArray_GridCells[symbolPos.reel][symbolPos.row - 1].GetFrontLayer().Update();
                }
            }

            // Normal and specific-symbol lines show the first winningSymbolCount symbols of the
            // payline. Other types show the entire list the configured search returns.
            ResetMiniSymbols();
            PhantomArrayList<HydraSymbol> _SymbolsInPayline = winningLine.GetSymbolsInPayline();
            if (winningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS || winningLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
            {
                PopulateMiniSymbols(_SymbolsInPayline, winningLine.winningSymbolCount);
            }
            else
            {
                // Scatters and Bonuses will only show on the left most side of the area.
                _SymbolsInPayline = bonusPaylineSymbolSearch.GetRelevantSymbolsForWinstackMiniSymbols(winningLine);
                PopulateMiniSymbols(_SymbolsInPayline, _SymbolsInPayline.Size());
            }

            // Show the little number to the right of the payline index to denote which line won.
            //
            if (bHasWinningSymbols)
            {
                DisplayLineText(winningLine.winningLineType, winningLine.paylineIndex, winningLine.GetWinningHydraSymbol());
            }
        }

        private PhantomArrayList<HydraSymbol> GetMiniSymbolsForReels(WinningLineInfo pWinningLine)
        {
            PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();

            int currentReelSymbolIsOn = -1;

            for (int i = 0; i < pWinningLine.GetSymbolsInPayline().Size(); i++)
            {
                if (currentReelSymbolIsOn != pWinningLine.symbolsOfInterest.At(i).reel)
                {
                    currentReelSymbolIsOn = pWinningLine.symbolsOfInterest.At(i).reel;
                    pSymbols.Add(pWinningLine.GetWinningHydraSymbol());
                }
            }

            return pSymbols;
        }

        /// <summary>
        /// Records the bet for the coming results. If the pays are showing, it fades back to the
        /// logo with a duration of 50 while hiding the pays, mini symbols and grid.
        /// </summary>
        private void HandleSpinStarted(SlotEvent e)
        {
            if (!bEnabled) return;

            bHaveBegunNewSpin = true;

            SlotEventSpinStarted evt = (SlotEventSpinStarted)e;
            float fFadeDuration = 50.0f;

            lBetPerLine = evt.creditsPerLine;
            if (!bFadeInPaysAndFadeOutLogo)
            {
                bFadeInPaysAndFadeOutLogo = true;
                FadeLogo(true, fFadeDuration);
                FadePayText(false, fFadeDuration);
                FadeMiniSymbolsArea(false, fFadeDuration);
                FadeGridArea(false, fFadeDuration);
            }
        }

        /// <summary>
        /// Resets only on the first clear after a spin start; further clear events before the next
        /// spin do nothing. Reset hides everything instantly and then shows the logo.
        /// </summary>
        private void HandleClearWinningLines(SlotEvent e)
        {
            if (!bEnabled) return;

            if (bHaveBegunNewSpin)
            {
                bHaveBegunNewSpin = false;
                Reset();
            }
        }

        private void ResetAllGridCells()
        {
            foreach (WinstackGridCell[] aColumn in pArray_GridCells)
            {
                foreach (WinstackGridCell aCell in aColumn)
                {
                    aCell.ResetColor();
                }
            }
        }

        private void FadeGridCells(float fTargetFadeLevel, float fFadeDuration)
        {
            foreach (WinstackGridCell[] aColumn in pArray_GridCells)
            {
                foreach (WinstackGridCell aCell in aColumn)
                {
                    aCell.Fade(fTargetFadeLevel, fFadeDuration);
                }
            }
        }

        private float GetGridCellFadeColor(int iPaylineIndex)
        {
            if (fDict_GridCellNonLineFadeTarget.ContainsKey(iPaylineIndex))
            {
                return fDict_GridCellNonLineFadeTarget[iPaylineIndex];
            }
            return fNonPaylineSymbolFadeTarget;
        }

        /// <summary>
        /// Uses Dictionary.Add, so a second override for the same symbol index throws
        /// ArgumentException, whereas the spacing and artwork setters overwrite.
        /// </summary>
        public void AddScaleOverrideForSymbolIndex(int iSymbolIndex, float fScaleOverride)
        {
            fDict_MiniSymbolScaleOverrides.Add(iSymbolIndex, fScaleOverride);
        }

        /// <summary>
        /// Fills the first nCount mini symbol sprites from pSymbols, so pSymbols must hold at least
        /// nCount entries and nCount must not exceed the mini symbol sprite count. Artwork is
        /// chosen in this order: a registered sprite replacement (its tile map if it has one, else
        /// its texture), then the symbol's first AEComp animation if flagged, else the symbol's own
        /// tile map.
        /// </summary>
        private void PopulateMiniSymbols(PhantomArrayList<HydraSymbol> pSymbols, int nCount)
        {
            RespaceMiniSymbolSprites(pSymbols, nCount);

            for (int i = 0; i < nCount; i++)
            {
                int iSymbolIndex = pSymbols.At(i).GetIndex();

                // Each used slot is brought from its current fade level to 1 with a zero duration,
                // while unused slots keep whatever level they had.
                pSprite_MiniSymbols[i].QueueFade(PhantomUtil.PhantomGetTimeMS(), pSprite_MiniSymbols[i].GetFadeLevel(), 1f, 0f);

                if (pDict_AssetReplacementsForSymbolIndex.ContainsKey(iSymbolIndex))
                {
                    if (pDict_AssetReplacementsForSymbolIndex[iSymbolIndex].GetAnimatingTileMap() != null)
                    {
                        pSprite_MiniSymbols[i].CreateFromAnimatingTileMap(pDict_AssetReplacementsForSymbolIndex[iSymbolIndex].GetAnimatingTileMap());
                    }
                    else
                    {
                        pSprite_MiniSymbols[i].CreateFromPhantomTexture(pDict_AssetReplacementsForSymbolIndex[iSymbolIndex].GetPhantomTexture());
                    }
                }
                else if (bDict_SymbolUsesAECompForMiniSymbol.ContainsKey(iSymbolIndex) && bDict_SymbolUsesAECompForMiniSymbol[iSymbolIndex])
                {
                    if (bAnimateSymbolsInWinstack)
                    {
                        pSprite_MiniSymbols[i].CreateFromAnimatingTileMap(pSymbols.At(i).GetAECompSymbolAnimations().At(0).GetAnimatingTileMap());
                    }
                    else
                    {
                        pSprite_MiniSymbols[i].CreateFromAnimatingTileMap(pSymbols.At(i).GetAECompSymbolAnimations().At(0).GetAnimatingTileMap().Clone());
                        pSprite_MiniSymbols[i].StopAnimation();
                    }
                }
                else
                {
                    pSprite_MiniSymbols[i].CreateFromAnimatingTileMap(pSymbols.At(i).GetAnimatingTileMap());
                }

                // Scale comes from the per-index override if one exists, else from
                // MiniSymbolScale.
                pSprite_MiniSymbols[i].SetScale(GetScaleForMiniSymbol(pSymbols.At(i).GetIndex()));
            }
        }

        /// <summary>
        /// Figure out where to put each mini symbol for a winning line on the Winstack.
        /// </summary>
        private void RespaceMiniSymbolSprites(PhantomArrayList<HydraSymbol> pList_Symbols, int nCount)
        {
            // Always do the first one. We most likely don't want to adjust it.
            //
            for (int nIndex = 0; nIndex < nCount - 1; nIndex++)
            {
                int hydraSymbolIndex;
                // Inside this loop nIndex + 1 is always below nCount, so index is 1 and each
                // sprite is placed relative to the one before it, leaving the first sprite where
                // it is.
                int index = ((nIndex + 1) < nCount) ? 1 : 0;
                float fSpacingFactor = fMiniSymbolSpacingFactor;

                // The spacing override is keyed by the left symbol of each pair, so an override on
                // a symbol changes the gap after it.
                hydraSymbolIndex = pList_Symbols.At(nIndex).GetIndex();

                if (fDict_MiniSymbolSpaceFactorOverrides.ContainsKey(hydraSymbolIndex))
                {
                    fSpacingFactor = fDict_MiniSymbolSpaceFactorOverrides[hydraSymbolIndex];
                }

                // Example: with origin width 40, factor 1.0 and the first sprite at x 100, the
                // next two land at 140 and 180. An override of 1.5 on the first symbol moves them
                // to 160 and 200. The first sprite's y is carried along the row.
                pSprite_MiniSymbols[nIndex + index].SetMidPosition((pSprite_MiniSymbols[nIndex].GetMidPosition().x + (pRect_MiniSymbolOrigin.w * fSpacingFactor)),
                                                                     pSprite_MiniSymbols[nIndex].GetMidPosition().y);
            }
        }

        /// <summary>
        /// Runs over every mini symbol sprite, not only the ones filled for the last line, before
        /// the new set is built.
        /// </summary>
        private void ResetMiniSymbols()
        {
            for (int i = 0; i < pSprite_MiniSymbols.Length; i++)
            {
                pSprite_MiniSymbols[i].nullPointers();
            }
        }

        private float GetScaleForMiniSymbol(int iSymbolIndex)
        {
            if (fDict_MiniSymbolScaleOverrides.ContainsKey(iSymbolIndex))
            {
                return fDict_MiniSymbolScaleOverrides[iSymbolIndex];
            }
            return fMiniSymbolScale;
        }

        /// <summary>
        /// A line counts as scatter only when its type is scatter or specific symbols and the
        /// winning symbol itself is a scatter. Bonus lines are checked next, and everything else is
        /// shown as a regular line. Only regular lines make the line number visible; scatter and
        /// bonus set its fade to 0.
        /// </summary>
        private void DisplayLineText(WinningLineTypes lineType, int iWinningLineIndex, HydraSymbol pWinningSymbol)
        {
            float fUsualFadeLevel = 0f;
            bool bSymbolIsScatter = (lineType == WinningLineTypes.SPECIFIC_SYMBOLS || lineType == WinningLineTypes.SCATTER)
                                        && pWinningSymbol.IsScatterSymbol();

            if (bSymbolIsScatter)
            {
                DisplayLineType(LINE_TYPE_SCATTER);
            }
            else if (lineType == WinningLineTypes.BONUS)
            {
                DisplayLineType(LINE_TYPE_BONUS);
            }
            else
            {
                DisplayLineType(LINE_TYPE_LINE);
                fUsualFadeLevel = 1f;
            }

            pSprite_LineIndex.ClearActionsQueue();
            // Payline indices start at 0 but are shown from 1, so index 4 is displayed as 5.
            pSprite_LineIndex.SetText((iWinningLineIndex + 1).ToString());
            pSprite_LineIndex.SetFadeLevel(fUsualFadeLevel);
        }

        /// <summary>
        /// A lineType outside the array range leaves every line-type sprite hidden.
        /// </summary>
        private void DisplayLineType(int lineType)
        {
            int i;
            float fFadeLevel = 0f;
            for (i = 0; i < pSprite_LineType.Length; i++)
            {
                fFadeLevel = (i == lineType) ? 1f : 0f;
                pSprite_LineType[i].ClearActionsQueue();
                pSprite_LineType[i].SetFadeLevel(fFadeLevel);
            }
        }

        /// <summary>
        /// Add throws ArgumentException if the same bonus id is registered twice.
        /// </summary>
        public void AddBonusDisplayTextForBonusID(int iBonusId, string sBonusDisplayText)
        {
            sDict_BonusDisplayTexts.Add(iBonusId, sBonusDisplayText);
        }

        /// <summary>
        /// Add throws ArgumentException if the same payline index is registered twice.
        /// </summary>
        public void AddNonWinningSymbolFadeTargetForPaylineIndex(int iPaylineIndex, float fTarget)
        {
            fDict_GridCellNonLineFadeTarget.Add(iPaylineIndex, fTarget);
        }

        /// <summary>
        /// Overwrites any existing entry, so passing false later turns the AEComp path off for that
        /// symbol.
        /// </summary>
        public void AddSymbolUsesAECompForMiniSymbol(int iSymbolID, bool bUseAEComp = true)
        {
            if (bDict_SymbolUsesAECompForMiniSymbol.ContainsKey(iSymbolID))
            {
                bDict_SymbolUsesAECompForMiniSymbol[iSymbolID] = bUseAEComp;
            }
            else
            {
                bDict_SymbolUsesAECompForMiniSymbol.Add(iSymbolID, bUseAEComp);
            }
        }

        /// <summary>
        /// A replacement takes priority over the AEComp flag in PopulateMiniSymbols.
        /// </summary>
        public void AddSpriteReplacementForMiniSymbol(int iSymbolID, PhantomSprite pSprite)
        {
            if (pDict_AssetReplacementsForSymbolIndex.ContainsKey(iSymbolID))
            {
                pDict_AssetReplacementsForSymbolIndex[iSymbolID] = pSprite;
            }
            else
            {
                pDict_AssetReplacementsForSymbolIndex.Add(iSymbolID, pSprite);
            }
        }

        public void AddSpacingFactorOverrideForSymbolIndex(int iSymbolID, float fSpaceFactor)
        {
            if (fDict_MiniSymbolSpaceFactorOverrides.ContainsKey(iSymbolID))
            {
                fDict_MiniSymbolSpaceFactorOverrides[iSymbolID] = fSpaceFactor;
            }
            else
            {
                fDict_MiniSymbolSpaceFactorOverrides.Add(iSymbolID, fSpaceFactor);
            }
        }

        /// <summary>
        /// Hides the logo, pays, mini symbols and grid instantly, then shows or hides the logo with
        /// no fade; the panel is left as it is. Does nothing while disabled.
        /// </summary>
        public void Reset(bool bFadeInLogo = true)
        {
            if (!bEnabled) return;

            ClearWinstack();
            FadeLogo(bFadeInLogo, 0f);
        }

        private void FadeSprite(PhantomSprite fadingSprite, float fTargetFade, float fFadeDuration)
        {
            // Clearing the queue first stops a fade still in progress from overriding the new
            // target. A zero duration sets the level at once instead of queuing a fade.
            fadingSprite.ClearActionsQueue();
            if (fFadeDuration == 0f)
            {
                fadingSprite.SetFadeLevel(fTargetFade);
            }
            else
            {
                float startTime = PhantomUtil.PhantomGetTimeMS();
                fadingSprite.QueueFade(startTime, fadingSprite.GetFadeLevel(), fTargetFade, fFadeDuration);
            }
        }

        /// <summary>
        /// Besides the cell background and every cell, this also covers the line-type sprites and
        /// the line number. Fading the grid in therefore shows all line-type sprites until
        /// DisplayLineText hides the unused ones.
        /// </summary>
        public void FadeGridArea(bool bFadeIn, float fFadeDuration = 0f)
        {
            float fTargetFade = bFadeIn ? 1f : 0f;

            FadeSprite(pSprite_CellGridBackground, fTargetFade, fFadeDuration);

            FadeGridCells(fTargetFade, fFadeDuration);

            foreach (PhantomSprite line in pSprite_LineType)
            {
                FadeSprite(line, fTargetFade, fFadeDuration);
            }
            FadeSprite(pSprite_LineIndex, fTargetFade, fFadeDuration);
        }

        public void FadeMiniSymbolsArea(bool bFadeIn, float fFadeDuration = 0f)
        {
            float fTargetFade = bFadeIn ? 1f : 0f;
            foreach (PhantomSprite miniSymbol in pSprite_MiniSymbols)
            {
                FadeSprite(miniSymbol, fTargetFade, fFadeDuration);
            }
        }

        public void FadePayText(bool bFadeIn, float fFadeDuration = 0f)
        {
            float fTargetFade = bFadeIn ? 1f : 0f;
            FadeSprite(pSprite_PaysGraphic, fTargetFade, fFadeDuration);
            FadeSprite(pSprite_PaysFont, fTargetFade, fFadeDuration);
        }

        public void FadeLogo(bool bFadeIn, float fFadeDuration = 0f)
        {
            float fTargetFade = bFadeIn ? 1f : 0f;
            FadeSprite(pSprite_Logo, fTargetFade, fFadeDuration);
        }

        public void FadePanel(bool bFadeIn, float fFadeDuration = 0f)
        {
            float fTargetFade = bFadeIn ? 1f : 0f;
            FadeSprite(pSprite_Panel, fTargetFade, fFadeDuration);
        }

        /// <summary>
        /// Fades the whole winstack, including the panel, which Reset and ClearWinstack never
        /// touch.
        /// </summary>
        public void Fade(bool bFadeIn, float fFadeDuration = 0f)
        {
            FadePanel(bFadeIn, fFadeDuration);
            FadeLogo(bFadeIn, fFadeDuration);
            FadePayText(bFadeIn, fFadeDuration);
            FadeMiniSymbolsArea(bFadeIn, fFadeDuration);
            FadeGridArea(bFadeIn, fFadeDuration);
        }

        /// <summary>
        /// Every part is set at zero duration, so the hide is immediate.
        /// </summary>
        private void ClearWinstack()
        {
            FadeLogo(false);
            FadePayText(false);
            FadeMiniSymbolsArea(false);
            FadeGridArea(false);
        }

        /// <summary>
        /// Instantiate all Winstack assets in preparation for eventual animation
        /// </summary>
        private void CreateWinstack()
        {
            // Each asset is fetched once here and held for the object's lifetime. The sizes of the
            // mini symbol array, line-type array and cell grid fix how many of each exist.
            pSprite_Panel = winstackAssets.GetWinstackPanel();
            pSprite_Logo = winstackAssets.GetWinstackLogo();
            pSprite_CellGridBackground = winstackAssets.GetWinstackCellBackground();
            pSprite_PaysGraphic = winstackAssets.GetWinstackPaysGraphic();
            pSprite_PaysFont = winstackAssets.GetWinstackPaysFont();
            pSprite_LineIndex = winstackAssets.GetWinstackLineIndexFont();
            pSprite_LineType = winstackAssets.GetWinstackLineType();
            pSprite_MiniSymbols = winstackAssets.GetWinstackMiniSymbols();
            pArray_GridCells = winstackAssets.GetWinstackCells();
            pRect_MiniSymbolOrigin = winstackAssets.GetWinstackMiniSymbolOriginRect();

            // Actions will occur in the same order as below
            pSpriteList_UpdateDraw.Add(pSprite_Panel);
            pSpriteList_UpdateDraw.Add(pSprite_Logo);
            pSpriteList_UpdateDraw.Add(pSprite_CellGridBackground);
            pSpriteList_UpdateDraw.Add(pSprite_PaysGraphic);
            pSpriteList_UpdateDraw.Add(pSprite_PaysFont);
            foreach (WinstackGridCell[] grid in pArray_GridCells)
            {
                foreach (WinstackGridCell cell in grid)
                {
                    pSpriteList_UpdateDraw.Add(cell.GetBackLayer());
                    pSpriteList_UpdateDraw.Add(cell.GetFrontLayer());
                    // Only each cell's front layer texture alpha starts at 0; the back layer keeps
                    // its loaded alpha.
                    cell.GetFrontLayer().GetPhantomTexture().color.a = 0f;
                }
            }
            foreach (PhantomSprite lineType in pSprite_LineType)
            {
                pSpriteList_UpdateDraw.Add(lineType);
            }
            pSpriteList_UpdateDraw.Add(pSprite_LineIndex);
            foreach (PhantomSprite miniSprite in pSprite_MiniSymbols)
            {
                pSpriteList_UpdateDraw.Add(miniSprite);
                // Sets the default scale before any line is shown; PopulateMiniSymbols sets it
                // again per symbol.
                miniSprite.SetScale(fMiniSymbolScale);
            }
        }

        /// <summary>
        /// Only the event listeners are removed; the sprites stay referenced by this object.
        /// </summary>
        public void Destroy()
        {
            RemoveSlotEventListeners();
        }
    }
}
