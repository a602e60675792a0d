/*
 * Shows the amount of the winning line currently being displayed beside the first reel, plus a
 * feature or scatter label for wins that are not on a payline. It reacts to slot events once
 * AddSlotEventListeners has been called. Each show-winning-line event repositions and fades in the
 * text, and a clear event hides the text and both labels. Callers drive it each frame with Update
 * and Draw, and keep the bet per line current with SetBetPerLine, which affects how amounts are
 * formatted.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinum
{
    public class QuickHitPlatinumPayDetailsRenderer
    {
        private PhantomSprite pSprite_PayDetailsText;
        private PhantomSprite pSprite_Feature;
        private PhantomSprite pSprite_Scatter;
        private PhantomSprite pSprite_AdditionalWords;
        private long i64BetPerLine;
        /// <summary>
        /// Mid positions of the reel-one symbols, indexed by row. A payline's first entry indexes
        /// this array, and index 2 anchors scatter and feature wins.
        /// </summary>
        private PhantomPoint[] pPoints_FirstReelSymbolPositions;
        private int[][] pPaylineShapes;

        public QuickHitPlatinumPayDetailsRenderer(PhantomFont _detailsFont, PhantomTexture _scatterTexture, PhantomTexture _featureTexture, PhantomPoint[] _reelOneSymbolMidPositions, int[][] _pPaylineShapes, long _i64BetPerLine, float fTextPositionOffset)
        {
            pSprite_PayDetailsText = new PhantomSprite();
            pSprite_PayDetailsText.CreateFromText(string.Empty, _detailsFont);
            pSprite_PayDetailsText.SetFadeLevel(0f);
            pPoints_FirstReelSymbolPositions = _reelOneSymbolMidPositions;
            pPaylineShapes = _pPaylineShapes;
            i64BetPerLine = _i64BetPerLine;
            // The feature and scatter labels share one spot: a clone of the reel-one position at
            // index 2, shifted in y by fTextPositionOffset. All three sprites start at fade 0.
            PhantomPoint pPhantomPoint = pPoints_FirstReelSymbolPositions[2].Clone();
            pPhantomPoint.y += fTextPositionOffset;
            pSprite_Feature = new PhantomSprite();
            pSprite_Feature.CreateFromPhantomTexture(_featureTexture);
            pSprite_Feature.SetMidPosition(pPhantomPoint);
            pSprite_Feature.SetFadeLevel(0f);
            pSprite_Scatter = new PhantomSprite();
            pSprite_Scatter.CreateFromPhantomTexture(_scatterTexture);
            pSprite_Scatter.SetMidPosition(pPhantomPoint);
            pSprite_Scatter.SetFadeLevel(0f);
        }

        public void Update()
        {
            pSprite_PayDetailsText.Update();
            pSprite_Scatter.Update();
            pSprite_Feature.Update();
        }

        public void Draw()
        {
            pSprite_PayDetailsText.Draw();
            pSprite_Scatter.Draw();
            pSprite_Feature.Draw();
        }

        public void AddSlotEventListeners()
        {
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLine);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CLEAR_WINNING_LINES, HandleClearWinningLine);
        }

        public void RemoveSlotEventListeners()
        {
            // Must name the same handlers as AddSlotEventListeners so the removal matches.
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLine);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CLEAR_WINNING_LINES, HandleClearWinningLine);
        }

        public void SetBetPerLine(long _i64BetPerLine)
        {
            i64BetPerLine = _i64BetPerLine;
        }

        private void HandleClearWinningLine(SlotEvent e)
        {
            pSprite_PayDetailsText.SetFadeLevel(0f);
            pSprite_Feature.SetFadeLevel(0f);
            pSprite_Scatter.SetFadeLevel(0f);
        }

        private void HandleShowWinningLine(SlotEvent e)
        {
            SlotEventShowWinningLine slotEventShowWinningLine = e as SlotEventShowWinningLine;
            WinningLineInfo winningLineInfo = slotEventShowWinningLine.winningLines.At(slotEventShowWinningLine.currentShowingIndex);
            // The fourth argument is true when the bet per line is 100 or more, so the format
            // follows the value last given to SetBetPerLine.
            string moneyStringFromPennies = HydraUtil.GetMoneyStringFromPennies(winningLineInfo.creditsWon, true, i64BetPerLine >= 100, false, 1);
            int num = 0;
            // When paylineIndex is -1 and there are no symbols of interest, the text is placed at
            // this freshly built point.
            PhantomPoint phantomPoint = new PhantomPoint();
            // Both labels are hidden first, so only the one matching this line's type can show;
            // when creditsWon is 0 the text keeps its earlier state.
            pSprite_Feature.SetFadeLevel(0f);
            pSprite_Scatter.SetFadeLevel(0f);
            if (winningLineInfo.creditsWon > 0)
            {
                if (winningLineInfo.paylineIndex > -1)
                {
                    // A payline win puts the amount on reel one at the row where the payline
                    // starts: shape 3 starts at row 1, so it uses
                    // pPoints_FirstReelSymbolPositions[1].
                    num = pPaylineShapes[winningLineInfo.paylineIndex][0];
                    phantomPoint = pPoints_FirstReelSymbolPositions[num];
                }
                else if (winningLineInfo.symbolsOfInterest.Size() > 0)
                {
                    // A win with no payline but with symbols of interest uses row 2; a bonus type
                    // shows the feature label and a specific-symbols type shows the scatter label.
                    num = 2;
                    if (winningLineInfo.winningLineType == WinningLineTypes.BONUS)
                    {
                        pSprite_Feature.SetFadeLevel(1f);
                    }
                    else if (winningLineInfo.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        pSprite_Scatter.SetFadeLevel(1f);
                    }
                    phantomPoint = pPoints_FirstReelSymbolPositions[num].Clone();
                    // Lifts the text by a fixed 50/2880 in y.
                    phantomPoint.y += 50f / 2880f;
                }
                pSprite_PayDetailsText.SetText(moneyStringFromPennies);
                pSprite_PayDetailsText.SetMidPosition(phantomPoint);
                pSprite_PayDetailsText.SetFadeLevel(1f);
            }
        }
    }
}
