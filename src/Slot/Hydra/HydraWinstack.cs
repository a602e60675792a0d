/*
 * Drives a slot machine's win-display panel: a small grid of reel cells, the winning symbols and
 * the amount paid for one winning line at a time. The Init methods build the sprites once. The
 * AddPaylineInformation methods then record each winning line of a spin, keyed by payline index.
 * SetPaylineToDisplay or SetBonusToDisplay hides everything and rebuilds the grid, symbol row,
 * line-type text and pays text for one line, and Draw renders it while visible. ResetForNewSpin
 * clears the per-spin dictionaries, so lines can be registered again under the same indices.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public class HydraWinstack
    {



        //winstack data
        protected PhantomSprite pSprite_GridBackground;
        /// <summary>
        /// One rect per reel, replaced wholesale by InitGrid; reel 0 and reel 1 must both exist
        /// because their x gap sets the cell spacing.
        /// </summary>
        protected PhantomArrayList<PhantomRect> pRects_GridReelCoords = new PhantomArrayList<PhantomRect>();
        /// <summary>
        /// Indexed [reel][row], with iNumRows + 1 rows per reel; these copies are only ever reset
        /// to white and faded, never given a payline color.
        /// </summary>
        protected PhantomArrayList<PhantomArrayList<PhantomSprite>> pSprites_GridCellsBG = new PhantomArrayList<PhantomArrayList<PhantomSprite>>();
        /// <summary>
        /// Same layout and positions as the background cells; these are the ones SetGridCellColor
        /// tints with the payline color.
        /// </summary>
        protected PhantomArrayList<PhantomArrayList<PhantomSprite>> pSprites_GridCells = new PhantomArrayList<PhantomArrayList<PhantomSprite>>();
        /// <summary>
        /// Per-spin data keyed by payline index; whether a key exists here decides which branch
        /// SetPaylineToDisplay takes.
        /// </summary>
        protected System.Collections.Generic.Dictionary<int, PhantomArrayList<SlotSymbolPosition>> pDict_PaylineSymbolPositions = new System.Collections.Generic.Dictionary<int, PhantomArrayList<SlotSymbolPosition>>();
        protected PhantomArrayList<PhantomRect> pRects_WinningSymbolCoords = new PhantomArrayList<PhantomRect>();
        protected System.Collections.Generic.Dictionary<int, AnimatingTileMap> pDict_SymbolTileMaps = new System.Collections.Generic.Dictionary<int, AnimatingTileMap>();
        /// <summary>
        /// Keys are the symbol index and the reel number joined as text, so symbol 7 on reel 2 is
        /// stored under "72".
        /// </summary>
        protected System.Collections.Generic.Dictionary<string, string> pDict_SymbolStrings = new System.Collections.Generic.Dictionary<string, string>();
        protected System.Collections.Generic.Dictionary<int, PhantomArrayList<int>> pDict_PaylineSymbolIndices = new System.Collections.Generic.Dictionary<int, PhantomArrayList<int>>();
        /// <summary>
        /// Line type per payline index: 0 shows the line number, 1 shows nothing extra and 3 shows
        /// the ways count (see SetupLineTypeComponents).
        /// </summary>
        protected System.Collections.Generic.Dictionary<int, int> pDict_PaylineTypes = new System.Collections.Generic.Dictionary<int, int>();
        /// <summary>
        /// Only filled by AddPaylineInformationForAnywayPaylineIndex, and read back only for lines
        /// whose type is 3.
        /// </summary>
        protected System.Collections.Generic.Dictionary<int, int> pDict_AnywayPayCombinationCount = new System.Collections.Generic.Dictionary<int, int>();

        /// <summary>
        /// Rebuilt for each displayed line: cleared by ResetWinningLineGraphics, then filled by
        /// CreateSymbolSpritesForPayline.
        /// </summary>
        protected PhantomArrayList<PhantomSprite> pList_WinningSymbolSprites = new PhantomArrayList<PhantomSprite>();
        /// <summary>
        /// Created here, not in an Init method, so Draw and ResetWinningLineGraphics can use it
        /// whether or not SetWinningSymbolsFontSprite is called.
        /// </summary>
        protected PhantomSprite pSprite_WinningSymbols = new PhantomSprite();
        protected PhantomSprite pSprite_GridReelNumberTexts;
        protected PhantomSprite pSprite_WinstackPays;
        protected PhantomSprite pSprite_PayText;
        protected PhantomSprite pSprite_MiniReelText;
        protected PhantomSprite pSprite_FeaturePaysText;
        protected PhantomRect pRect_MiniReelTextCoords;
        protected PhantomRect pRect_MiniReelLineTextCoord;
        protected PhantomSprite pSprite_LineIndexText;
        protected int iBonusMiniTextFrame;
        protected int iLineMiniTextFrame;
        protected int iScatterPayMiniReelTextFrame;
        /// <summary>
        /// Scale and offset per mini-text frame number, filled with three defaults by
        /// InitScaleAndOffsetArrays; frame numbers are used directly as indices.
        /// </summary>
        protected PhantomArrayList<float> pList_MiniReelTextScales = new PhantomArrayList<float>();
        protected PhantomArrayList<PhantomPoint> pList_MiniReelTextOffsets = new PhantomArrayList<PhantomPoint>();
        protected float fGridCellGlobalScale;
        /// <summary>
        /// True after InitGridWithPhantomFont; the mini reel text is then set as a string, not as a
        /// tile frame.
        /// </summary>
        protected bool bIsMiniReelTextString;
        /// <summary>
        /// True after SetWinningSymbolsFontSprite; winning symbols are then shown as one text
        /// string instead of one sprite per symbol.
        /// </summary>
        protected bool bIsWinningSymbolsTextString;
        protected PhantomRect pRect_LinePayCountCoord;
        protected PhantomSprite pSprite_AnywayPayCombinationText;
        protected bool bTextIsReelSpecific = false;
        protected bool bIsVisible = false;
        protected float fWinningSymbolScale;
        protected long i64BetPerLine;
        /// <summary>
        /// Set while a bonus is shown so that ResetForClearWinningLines leaves the display alone;
        /// only ResetForNewSpin clears it.
        /// </summary>
        protected bool bIsGuardingAgainstReset;

        /// <summary>
        /// Read by SetupGridForPayline through IsSymbolPositionPartOfPayline and the "LINE" label,
        /// so it must be assigned before that call.
        /// </summary>
        protected WinningLineInfo currentPayline;

        /// <summary>
        /// Set by InitBonusGuaranteeComponents; every use of pSprite_BonusGuarantee is guarded by
        /// this flag because the sprite does not exist otherwise.
        /// </summary>
        protected bool bDoesGameHaveBonusGuaranteeAsset;
        protected bool bShouldBonusGuaranteeAppear;
        protected PhantomSprite pSprite_BonusGuarantee;

        /// <summary>
        /// Builds only the background, the default mini-text scale and offset lists and a
        /// placeholder line-index sprite; the grid, pays and text sprites come from the Init
        /// methods, which must run before Update, Draw or any reset.
        /// </summary>
        public HydraWinstack(PhantomTexture backgroundTexture, PhantomRect backgroundCoord, float cellScaleFactor)
        {

            pSprite_GridBackground = new PhantomSprite(backgroundTexture);
            pSprite_GridBackground.SetMidPosition(backgroundCoord.Center());

            InitScaleAndOffsetArrays();

            // Placeholder so Update, DrawWinstackGrid and ResetGridGraphics work even when
            // InitLineText is never called; InitLineText replaces it.
            pSprite_LineIndexText = new PhantomSprite();

            // Kept for InitGrid, which multiplies it into every cell's scale.
            fGridCellGlobalScale = cellScaleFactor;
        }



        /// <summary>
        /// Divides the target size by the texture size on each axis; a 100 x 80 rect over a 50 x 40
        /// texture gives a scale of (2, 2).
        /// </summary>
        protected PhantomPoint GetScalarForGridCells(PhantomTexture gridCellTexture, PhantomRect gridCellDimensionRect)
        {
            return new PhantomPoint(gridCellDimensionRect.w / gridCellTexture.GetWidth(),
                                    gridCellDimensionRect.h / gridCellTexture.GetHeight());
        }

        /// <summary>
        /// The cell is centered on the reel's x, and rows step by one cell height plus the spacer.
        /// With reel.y 100, cell height 40 and spacer 10, rows 0, 1 and 2 are centered at y 80, 130
        /// and 180.
        /// </summary>
        protected PhantomPoint GetGridCellMidPosition(PhantomRect gridReelRect, PhantomRect gridCellRect, int row, float fSpacer)
        {
            return new PhantomPoint(gridReelRect.x + gridReelRect.w / 2f, gridReelRect.y - gridCellRect.h / 2f + (fSpacer + gridCellRect.h) * row);
        }


        /// <summary>
        /// Builds the tile-map form of the mini reel text and two stacked sprites per grid cell. It
        /// appends to the cell lists rather than replacing them, and the frame numbers given here
        /// are what SetupGridForPayline later compares against to choose the mini-text label.
        /// </summary>
        public virtual void InitGrid(PhantomTexture gridCellTexture, PhantomRect symbolDimensionsRect, PhantomArrayList<PhantomRect> gridReelCoordRects,
                                     int iNumRows, PhantomTileMap miniReelTextTilemap, float fMiniTextScale, PhantomRect miniReelTextCoords,
                                     int bonusFrame, int lineFrame, int scatterFrame)
        {
            PhantomPoint cellScaleFactor = GetScalarForGridCells(gridCellTexture, symbolDimensionsRect);

            iBonusMiniTextFrame = bonusFrame;
            iScatterPayMiniReelTextFrame = scatterFrame;
            iLineMiniTextFrame = lineFrame;

            pRects_GridReelCoords = gridReelCoordRects;

            int iReel;
            int iRow;

            // The horizontal gap between the first two reels, reused as the vertical gap between
            // rows. With reel 0 at x 0, reel 1 at x 110 and symbol width 100, the spacer is 10.
            float fSpacer = (pRects_GridReelCoords[1].x - pRects_GridReelCoords[0].x - symbolDimensionsRect.w);

            // The global factor is applied after the texture-to-rect ratio, so a ratio of 2 with a
            // factor of 0.9 gives a cell scale of 1.8.
            cellScaleFactor.x *= fGridCellGlobalScale;
            cellScaleFactor.y *= fGridCellGlobalScale;

            pRect_MiniReelTextCoords = miniReelTextCoords;
            pSprite_MiniReelText = new PhantomSprite(miniReelTextTilemap);
            pSprite_MiniReelText.SetXScale(fMiniTextScale);
            pSprite_MiniReelText.SetYScale(fMiniTextScale);
            pSprite_MiniReelText.SetMidPosition(miniReelTextCoords.Center());

            for (iReel = 0; iReel < pRects_GridReelCoords.Size(); iReel++)
            {
                pSprites_GridCells.Add(new PhantomArrayList<PhantomSprite>());
                pSprites_GridCellsBG.Add(new PhantomArrayList<PhantomSprite>());

                // One extra row is created; row 0 is never drawn by DrawWinstackGrid, though it is
                // still faded in, recolored and reset like the others.
                for (iRow = 0; iRow < iNumRows + 1; iRow++)
                {
                    PhantomPoint position = GetGridCellMidPosition(pRects_GridReelCoords[iReel], symbolDimensionsRect, iRow, fSpacer);

                    PhantomSprite sprite = new PhantomSprite(gridCellTexture);
                    sprite.SetMidPosition(position);
                    sprite.SetXScale(cellScaleFactor.x);
                    sprite.SetYScale(cellScaleFactor.y);

                    pSprites_GridCells[iReel].Add(sprite);

                    PhantomSprite bgSprite = new PhantomSprite(gridCellTexture);
                    bgSprite.SetMidPosition(position);
                    bgSprite.SetXScale(cellScaleFactor.x);
                    bgSprite.SetYScale(cellScaleFactor.y);

                    pSprites_GridCellsBG[iReel].Add(bgSprite);
                }
            }
        }

        /// <summary>
        /// Same grid construction as InitGrid, but the mini reel text is a font sprite that starts
        /// empty. Setting bIsMiniReelTextString makes SetupGridForPayline write labels as strings
        /// instead of selecting tiles.
        /// </summary>
        public virtual void InitGridWithPhantomFont(PhantomTexture gridCellTexture, PhantomRect symbolDimensionsRect, PhantomArrayList<PhantomRect> gridReelCoordRects,
                                            int iNumRows, PhantomFont pFont_MiniReelText, float fMiniTextScale, PhantomRect miniReelTextCoords,
                                            int bonusFrame, int lineFrame, int scatterFrame)
        {
            PhantomPoint cellScaleFactor = GetScalarForGridCells(gridCellTexture, symbolDimensionsRect);

            iBonusMiniTextFrame = bonusFrame;
            iScatterPayMiniReelTextFrame = scatterFrame;
            iLineMiniTextFrame = lineFrame;

            pRects_GridReelCoords = gridReelCoordRects;

            int iReel;
            int iRow;

            float fSpacer = (pRects_GridReelCoords[1].x - pRects_GridReelCoords[0].x - symbolDimensionsRect.w);

            cellScaleFactor.x *= fGridCellGlobalScale;
            cellScaleFactor.y *= fGridCellGlobalScale;

            pRect_MiniReelTextCoords = miniReelTextCoords;
            pSprite_MiniReelText = new PhantomSprite();
            // Starts with empty text; SetMiniReelTextWithString supplies the label once a line is
            // displayed.
            pSprite_MiniReelText.CreateFromText("", pFont_MiniReelText);
            pSprite_MiniReelText.SetXScale(fMiniTextScale);
            pSprite_MiniReelText.SetYScale(fMiniTextScale);
            pSprite_MiniReelText.SetMidPosition(miniReelTextCoords.Center());
            bIsMiniReelTextString = true;

            for (iReel = 0; iReel < pRects_GridReelCoords.Size(); iReel++)
            {
                pSprites_GridCells.Add(new PhantomArrayList<PhantomSprite>());
                pSprites_GridCellsBG.Add(new PhantomArrayList<PhantomSprite>());

                for (iRow = 0; iRow < iNumRows + 1; iRow++)
                {
                    PhantomPoint position = GetGridCellMidPosition(pRects_GridReelCoords[iReel], symbolDimensionsRect, iRow, fSpacer);

                    PhantomSprite sprite = new PhantomSprite(gridCellTexture);
                    sprite.SetMidPosition(position);
                    sprite.SetXScale(cellScaleFactor.x);
                    sprite.SetYScale(cellScaleFactor.y);

                    pSprites_GridCells[iReel].Add(sprite);

                    PhantomSprite bgSprite = new PhantomSprite(gridCellTexture);
                    bgSprite.SetMidPosition(position);
                    bgSprite.SetXScale(cellScaleFactor.x);
                    bgSprite.SetYScale(cellScaleFactor.y);

                    pSprites_GridCellsBG[iReel].Add(bgSprite);
                }
            }
        }

        /// <summary>
        /// Must be called before any anyway line (type 3) is displayed, because
        /// SetupAnywayPayComponentsForPayline uses this sprite without a null check.
        /// </summary>
        public void InitAnywayPayComponents(PhantomFont combinationCountFont, float fCombinationCountScale, PhantomTexture singleCombinationTexture, PhantomTexture multiCombinationTexture)
        {
            // Starts empty; it gets its position and text only when an anyway line is set up.
            pSprite_AnywayPayCombinationText = new PhantomSprite("", combinationCountFont);

            pSprite_AnywayPayCombinationText.SetScale(fCombinationCountScale);
        }

        public void InitFeaturePaysComponents(PhantomFont featurePaysFont, PhantomRect featurePaysCoords, float featurePaysScale, string sFeaturePayText)
        {
            // Only shown while a displayed line has no winning-symbol slots to fill;
            // ResetWinningLineGraphics fades it out again.
            pSprite_FeaturePaysText = new PhantomSprite(sFeaturePayText, featurePaysFont);
            pSprite_FeaturePaysText.SetMidPosition(featurePaysCoords.Center());
            pSprite_FeaturePaysText.SetScale(featurePaysScale);
        }

        public void InitBonusGuaranteeComponents(PhantomTexture bonusGuaranteeTexture, PhantomRect bonusGuaranteeCoords, float fBonusGuaranteeScale)
        {
            // Turns on every later use of the guarantee sprite in draw, reset and symbol setup.
            bDoesGameHaveBonusGuaranteeAsset = true;

            pSprite_BonusGuarantee = new PhantomSprite(bonusGuaranteeTexture);
            pSprite_BonusGuarantee.SetMidPosition(bonusGuaranteeCoords.Center());
            pSprite_BonusGuarantee.SetScale(fBonusGuaranteeScale);
        }

        /// <summary>
        /// Only takes effect when a guarantee asset was initialised, and is read the next time
        /// symbol sprites are built for a line.
        /// </summary>
        public void SetBonusGuaranteeShouldAppear(bool bShouldAppear)
        {
            bShouldBonusGuaranteeAppear = bShouldAppear;
        }

        /// <summary>
        /// The number of rects in winningSymbolCoords caps how many symbols a line can show.
        /// </summary>
        public virtual void InitWinningSymbolArea(PhantomArrayList<PhantomRect> winningSymbolCoords, float winningSymbolScale, PhantomRect lineCountCoords, PhantomRect lineTextCoords)
        {
            pRects_WinningSymbolCoords = winningSymbolCoords;
            fWinningSymbolScale = winningSymbolScale;
            pRect_LinePayCountCoord = lineCountCoords;
        }

        /// <summary>
        /// Replaces the placeholder line-index sprite made in the constructor. The text is
        /// constrained to the rect's width, and it stays hidden until a type-0 line sets a number.
        /// </summary>
        public void InitLineText(PhantomFont lineTextFont, PhantomRect lineTextCoords, float lineTextScale)
        {
            pRect_MiniReelLineTextCoord = lineTextCoords;
            pSprite_LineIndexText = new PhantomSprite("", lineTextFont);
            pSprite_LineIndexText.SetMidPosition(pRect_MiniReelLineTextCoord.Center());
            pSprite_LineIndexText.SetDrawWithinWidth(lineTextCoords.w);
            pSprite_LineIndexText.SetScale(lineTextScale);
        }

        /// <summary>
        /// Creates the pays label from a texture and the amount text from a font; one of the two
        /// InitPaysArea methods must run before any reset or draw.
        /// </summary>
        public virtual void InitPaysArea(PhantomFont payFont, PhantomRect payFontCoords, float fontScale, PhantomTexture paysTexture, PhantomRect paysTextureCoords)
        {
            pSprite_WinstackPays = new PhantomSprite(paysTexture);
            pSprite_WinstackPays.SetMidPosition(paysTextureCoords.Center());

            pSprite_PayText = new PhantomSprite("", payFont);
            pSprite_PayText.SetMidPosition(payFontCoords.Center());
            pSprite_PayText.SetScale(fontScale);
            pSprite_PayText.SetDrawWithinWidth(payFontCoords.w);
        }

        /// <summary>
        /// Font variant of InitPaysArea: the pays label is the fixed text "Pays" drawn with
        /// payTextFont instead of a texture.
        /// </summary>
        public virtual void InitPaysAreaForFonts(PhantomFont payFont, PhantomRect payFontCoords, float fontScale, PhantomFont payTextFont, PhantomRect paysTextureCoords)
        {
            pSprite_WinstackPays = new PhantomSprite("Pays", payTextFont);
            pSprite_WinstackPays.SetMidPosition(paysTextureCoords.Center());

            pSprite_PayText = new PhantomSprite("", payFont);
            pSprite_PayText.SetMidPosition(payFontCoords.Center());
            pSprite_PayText.SetScale(fontScale);
            pSprite_PayText.SetDrawWithinWidth(payFontCoords.w);
        }

        /// <summary>
        /// Hides the pays label and guarantee badge and blanks the amount. SetupPaysArea shows them
        /// again, but it does not touch the guarantee badge.
        /// </summary>
        protected virtual void ResetPaysArea()
        {
            pSprite_WinstackPays.SetFadeLevel(0f);
            pSprite_PayText.SetText("");

            if (bDoesGameHaveBonusGuaranteeAsset)
            {
                pSprite_BonusGuarantee.SetFadeLevel(0.0f);
            }
        }
        /// <summary>
        /// Overridable hook through which SetPaylineToDisplay shows the formatted amount.
        /// </summary>
        public virtual void SetupPaysArea(string sCreditsWon)
        {
            pSprite_WinstackPays.SetFadeLevel(1f);
            pSprite_PayText.SetText(sCreditsWon);
        }
        /// <summary>
        /// Only gates Draw; Update and the setup methods keep running while hidden.
        /// </summary>
        public void SetVisibility(bool isVisible)
        {
            bIsVisible = isVisible;
        }

        /// <summary>
        /// Chooses between GetReelSpecificSymbolText and GetSymbolText when the winning symbols are
        /// shown as text.
        /// </summary>
        public void SetUsesReelSpecificText(bool isReelSpecific)
        {
            bTextIsReelSpecific = isReelSpecific;
        }

        /// <summary>
        /// Replaces any existing tile map for the symbol; a plain Add would throw on a duplicate
        /// key.
        /// </summary>
        public void SetWinstackAnimatingTilemapForSymbol(int iSymbolIndex, AnimatingTileMap pTileMap, int iTileIndex = 0)
        {
            if (pDict_SymbolTileMaps.ContainsKey(iSymbolIndex))
            {
                pDict_SymbolTileMaps.Remove(iSymbolIndex);
            }
            pDict_SymbolTileMaps.Add(iSymbolIndex, pTileMap);
        }

        /// <summary>
        /// Writes the same string under reels 0 to 4 (keys "70" to "74" for symbol 7), adding or
        /// overwriting each one. A later reel-specific call can then override single reels.
        /// </summary>
        public void SetWinstackStringForSymbol(int iSymbolIndex, string sInput, int iTileIndex)
        {
            int iReel = 0;

            for (iReel = 0; iReel < 5; iReel++)
            {
                if (!pDict_SymbolStrings.ContainsKey(iSymbolIndex.ToString() + iReel.ToString()))
                {
                    pDict_SymbolStrings.Add(iSymbolIndex.ToString() + iReel.ToString(), sInput);
                }
                else
                {
                    pDict_SymbolStrings[iSymbolIndex.ToString() + iReel.ToString()] = sInput;
                }
            }
        }

        /// <summary>
        /// The indexer assignment adds a new key or overwrites an existing one.
        /// </summary>
        public void SetReelSpecificWinstackStringForSymbol(int iSymbolIndex, string sInput, int iTileIndex, int iReel)
        {
            pDict_SymbolStrings[iSymbolIndex.ToString() + iReel.ToString()] = sInput;
        }

        /// <summary>
        /// Switches the winning symbols to text mode; the text is filled from pDict_SymbolStrings
        /// when a line is displayed.
        /// </summary>
        public void SetWinningSymbolsFontSprite(PhantomRect pRect_WinningSymbols, PhantomFont pFont_WinningSymbols)
        {
            pSprite_WinningSymbols.CreateFromText("", pFont_WinningSymbols);
            pSprite_WinningSymbols.SetMidPosition(pRect_WinningSymbols.Center());

            bIsWinningSymbolsTextString = true;
        }

        /// <summary>
        /// Records the line as type 3 so SetupLineTypeComponents shows its ways count. Both
        /// dictionaries use Add, so registering the same index twice before ResetForNewSpin throws.
        /// </summary>
        public void AddPaylineInformationForAnywayPaylineIndex(int iPaylineIndex, PhantomArrayList<SlotSymbolPosition> symbolPositions, WinningLineInfo payline, int iPaylineLength, long iBetPerLine, int iCombinationCount)
        {
            AddPaylineInformationForPaylineIndex(3, iPaylineIndex, symbolPositions, payline, iPaylineLength, iBetPerLine);
            pDict_AnywayPayCombinationCount.Add(iPaylineIndex, iCombinationCount);
        }

        /// <summary>
        /// Affects only the amount formatting in GetStringForPay; every
        /// AddPaylineInformationForPaylineIndex call also overwrites this value.
        /// </summary>
        public virtual void SetBetPerLineForLines(long lBetPerLineInput)
        {
            i64BetPerLine = lBetPerLineInput;
        }

        public virtual string GetStringForPay(long creditsWon)
        {
            // The third argument is true when the bet per line held here is at least 100; a
            // subclass can override the whole format.
            return HydraUtil.GetMoneyStringFromPennies(creditsWon, true, (i64BetPerLine >= 100), true, 1);
        }

        /// <summary>
        /// Stores the positions, type and symbol indices for one payline index; Dictionary.Add
        /// throws if the index is already registered this spin. The last call's bet per line is the
        /// one the amount formatting uses.
        /// </summary>
        public void AddPaylineInformationForPaylineIndex(int iPaylineType, int iPaylineIndex, PhantomArrayList<SlotSymbolPosition> symbolPositions, WinningLineInfo payline, int iPaylineLength, long iBetPerLine)
        {
            i64BetPerLine = iBetPerLine;

            pDict_PaylineSymbolPositions.Add(iPaylineIndex, symbolPositions);
            pDict_PaylineTypes.Add(iPaylineIndex, iPaylineType);

            // A specific-symbols win repeats its one winning symbol for the line length, so symbol
            // 7 with length 3 is stored as [7, 7, 7].
            if (payline.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
            {
                PhantomArrayList<int> tempSymbolIndexArray = new PhantomArrayList<int>();

                int iSymbol;
                for (iSymbol = 0; iSymbol < iPaylineLength; iSymbol++)
                {
                    tempSymbolIndexArray.Add(payline.GetWinningHydraSymbol().GetIndex());
                }

                pDict_PaylineSymbolIndices.Add(iPaylineIndex, tempSymbolIndexArray);
            }
            else if (payline.winningLineType == WinningLineTypes.NORMAL_LINE)
            {
                PhantomArrayList<int> tempSymbolIndexArray = new PhantomArrayList<int>();

                int iSymbol;
                PhantomArrayList<HydraSymbol> pSymbolInPaylineArray = payline.GetSymbolsInPayline();
                for (iSymbol = 0; iSymbol < iPaylineLength; iSymbol++)
                {
                    tempSymbolIndexArray.Add(pSymbolInPaylineArray[iSymbol].GetIndex());
                }

                pDict_PaylineSymbolIndices.Add(iPaylineIndex, tempSymbolIndexArray);
            }
        }

        /// <summary>
        /// Advances only these three sprites; the others are updated inside their draw methods.
        /// </summary>
        public void Update()
        {
            pSprite_GridBackground.Update();
            pSprite_MiniReelText.Update();
            pSprite_LineIndexText.Update();
        }

        /// <summary>
        /// Draws the layers in a fixed order: background, grid cells, winning symbols, line-type
        /// text, then pays.
        /// </summary>
        public void Draw()
        {
            if (!bIsVisible)
            {
                return;
            }

            DrawGridBackground();
            DrawWinstackGrid();
            DrawWinningSymbols();
            DrawLineTypeComponents();
            DrawPays();
        }

        protected virtual void DrawGridBackground()
        {
            pSprite_GridBackground.Draw();
        }

        /// <summary>
        /// Draws every background cell before any payline cell, so the tinted cells land on top of
        /// the white ones. Rows start at 1, so row 0 of each reel is never drawn.
        /// </summary>
        protected virtual void DrawWinstackGrid()
        {
            int iReel = 0;
            int iRow;
            for (iReel = 0; iReel < pSprites_GridCellsBG.Size(); iReel++)
            {
                for (iRow = 1; iRow < pSprites_GridCellsBG[iReel].Size(); iRow++)
                {
                    pSprites_GridCellsBG[iReel][iRow].Update();
                    pSprites_GridCellsBG[iReel][iRow].Draw();
                }
            }

            for (iReel = 0; iReel < pSprites_GridCells.Size(); iReel++)
            {
                for (iRow = 1; iRow < pSprites_GridCells[iReel].Size(); iRow++)
                {
                    pSprites_GridCells[iReel][iRow].Update();
                    pSprites_GridCells[iReel][iRow].Draw();
                }
            }

            pSprite_MiniReelText.Draw();

            pSprite_LineIndexText.Draw();
        }

        /// <summary>
        /// Shows whichever symbol form the current line set up: the sprite list, or the text
        /// sprite, which is empty in sprite mode.
        /// </summary>
        protected virtual void DrawWinningSymbols()
        {
            {
                int iReel;
                for (iReel = 0; iReel < pList_WinningSymbolSprites.Size(); iReel++)
                {
                    pList_WinningSymbolSprites[iReel].Update();
                    pList_WinningSymbolSprites[iReel].Draw();
                }
            }

            pSprite_WinningSymbols.Update();
            pSprite_WinningSymbols.Draw();

            // The feature pays sprite exists only after InitFeaturePaysComponents.
            if (pSprite_FeaturePaysText != null)
            {
                pSprite_FeaturePaysText.Update();
                pSprite_FeaturePaysText.Draw();
            }

        }

        protected virtual void DrawPays()
        {
            pSprite_WinstackPays.Update();
            pSprite_WinstackPays.Draw();

            pSprite_PayText.Update();
            pSprite_PayText.Draw();

            if (bDoesGameHaveBonusGuaranteeAsset)
            {
                pSprite_BonusGuarantee.Update();
                pSprite_BonusGuarantee.Draw();
            }
        }

        /// <summary>
        /// Only anyway-pay components are drawn here; the line number for type-0 lines is drawn
        /// with the grid instead.
        /// </summary>
        protected void DrawLineTypeComponents()
        {
            DrawAnywayPayComponents();
        }

        protected void DrawAnywayPayComponents()
        {
            if (pSprite_AnywayPayCombinationText != null)
            {
                pSprite_AnywayPayCombinationText.Update();
                pSprite_AnywayPayCombinationText.Draw();
            }
        }

        /// <summary>
        /// Shows a bonus using the given line's symbolsOfInterest, with the bonus mini-text frame.
        /// No symbol sprites or pay amount are set. The guard flag stops ResetForClearWinningLines
        /// from clearing it until ResetForNewSpin.
        /// </summary>
        public void SetBonusToDisplay(WinningLineInfo bonusPayline)
        {
            ResetGridGraphics();
            ResetWinningLineGraphics();
            ResetLineTypeComponents();
            ResetPaysArea();
            bIsGuardingAgainstReset = true;
            // Must be set before SetupGridForPayline, which reads currentPayline to decide which
            // cells are highlighted.
            currentPayline = bonusPayline;
            SetupGridForPayline(bonusPayline.payboxColor, bonusPayline.symbolsOfInterest, iBonusMiniTextFrame);
        }

        /// <summary>
        /// Resets everything, then takes one of three paths. An index registered this spin uses the
        /// stored positions, symbol indices and line type. Index -1 builds the grid from the line's
        /// own symbolsOfInterest, but only for bonus or specific-symbol lines, and still builds its
        /// symbol sprites. Any other index gets only the pay amount.
        /// </summary>
        public virtual void SetPaylineToDisplay(WinningLineInfo payline)
        {
            currentPayline = payline;
            int iPaylineIndex = currentPayline.paylineIndex;
            PhantomColor payboxColor = currentPayline.payboxColor;

            ResetGridGraphics();
            ResetWinningLineGraphics();
            ResetLineTypeComponents();
            ResetPaysArea();

            // The != -1 test means a line with index -1 always takes the second path, even if -1
            // was registered.
            if (IsPaylineIndexValidPayline(iPaylineIndex) && iPaylineIndex != -1)
            {
                SetupGridForPayline(payboxColor, pDict_PaylineSymbolPositions[iPaylineIndex], iLineMiniTextFrame);
                CreateSymbolSpritesForPayline(pDict_PaylineSymbolIndices[iPaylineIndex]);
                SetupLineTypeComponents(pDict_PaylineTypes[iPaylineIndex], iPaylineIndex);
            }
            else if (iPaylineIndex == -1)
            {
                if (currentPayline.winningLineType == WinningLineTypes.BONUS)
                {
                    SetupGridForPayline(payboxColor, currentPayline.symbolsOfInterest, iBonusMiniTextFrame);
                }
                else if (currentPayline.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    SetupGridForPayline(payboxColor, currentPayline.symbolsOfInterest, iScatterPayMiniReelTextFrame);
                }
                // Runs for every -1 line, including types that got no grid setup above.
                CreateSymbolSpritesForPayline(GetSymbolIndicesFromPayline(payline));
            }

            // Runs on every path, so an unregistered index still shows its credits won.
            SetupPaysArea(GetStringForPay(currentPayline.creditsWon));
        }

        /// <summary>
        /// Returns an empty list when the payline has no symbol list, which
        /// CreateSymbolSpritesForPayline treats as zero symbols.
        /// </summary>
        protected virtual PhantomArrayList<int> GetSymbolIndicesFromPayline(WinningLineInfo payline)
        {
            PhantomArrayList<int> symbolIndices = new PhantomArrayList<int>();
            PhantomArrayList<HydraSymbol> symbolsInPayline = payline.GetSymbolsInPayline();

            if (symbolsInPayline != null)
            {
                for (int i = 0; i < symbolsInPayline.Size(); i++)
                {
                    symbolIndices.Add(symbolsInPayline[i].GetIndex());
                }
            }

            return symbolIndices;
        }

        /// <summary>
        /// True when there are no symbols or no winning-symbol slots. With 5 indices and 0 coords
        /// the minimum is 0, so the result is true.
        /// </summary>
        protected virtual bool IsPaylineFreeSpinsPayout(PhantomArrayList<int> symbolIndicesInPayline)
        {
            int numSymbols = Mathf.Min(symbolIndicesInPayline.Size(), pRects_WinningSymbolCoords.Size());

            return numSymbols == 0;
        }

        /// <summary>
        /// Expects ResetWinningLineGraphics to have run first, because sprites are appended to the
        /// list. In sprite mode the count is capped by the slot rects: 5 symbols with 3 rects give
        /// 3 sprites. Text mode uses every index, with no cap.
        /// </summary>
        protected virtual void CreateSymbolSpritesForPayline(PhantomArrayList<int> symbolIndicesInPayline)
        {
            int i;
            int numSymbols = Mathf.Min(symbolIndicesInPayline.Size(), pRects_WinningSymbolCoords.Size());

            if (!bIsWinningSymbolsTextString)
            {
                for (i = 0; i < numSymbols; i++)
                {
                    int iSymbol = symbolIndicesInPayline[i];

                    // Throws if no tile map was registered for this symbol index through
                    // SetWinstackAnimatingTilemapForSymbol.
                    PhantomSprite sprite = CreateSymbolSprite(iSymbol);
                    sprite.SetMidPosition(pRects_WinningSymbolCoords[i].Center());
                    sprite.SetScale(fWinningSymbolScale);

                    pList_WinningSymbolSprites.Add(sprite);
                }
            }
            else
            {
                if (bTextIsReelSpecific)
                {
                    pSprite_WinningSymbols.SetText(GetReelSpecificSymbolText(symbolIndicesInPayline));
                }
                else
                {
                    pSprite_WinningSymbols.SetText(GetSymbolText(symbolIndicesInPayline));
                }

            }

            // The zero count is the capped one, so the feature pays text also shows when no
            // winning-symbol rects were given.
            if (numSymbols == 0 && pSprite_FeaturePaysText != null)
            {
                pSprite_FeaturePaysText.SetFadeLevel(1.0f);
            }

            // When the guarantee is enabled, the badge is shown for lines that have no symbols and
            // hidden for all others.
            if (bDoesGameHaveBonusGuaranteeAsset && bShouldBonusGuaranteeAppear)
            {
                if (IsPaylineFreeSpinsPayout(symbolIndicesInPayline))
                {
                    pSprite_BonusGuarantee.SetFadeLevel(1.0f);
                }
                else
                {
                    pSprite_BonusGuarantee.SetFadeLevel(0.0f);
                }
            }

        }

        /// <summary>
        /// Reads only the reel 0 entry of each symbol, so [4, 9] concatenates the strings at "40"
        /// and "90". The dictionary indexer throws if a symbol has no entry.
        /// </summary>
        protected string GetSymbolText(PhantomArrayList<int> symbolIndicesInPayline)
        {
            int numSymbols;
            string sSymbol = "";
            for (numSymbols = 0; numSymbols < symbolIndicesInPayline.Size(); numSymbols++)
            {
                sSymbol += (pDict_SymbolStrings[symbolIndicesInPayline.At(numSymbols).ToString() + "0"]);
            }
            return sSymbol;
        }

        /// <summary>
        /// Uses each symbol's position in the list as its reel, so [4, 4, 9] looks up "40", "41"
        /// and "92". Missing keys are skipped instead of throwing.
        /// </summary>
        protected string GetReelSpecificSymbolText(PhantomArrayList<int> symbolIndicesInPayline)
        {
            int numSymbols;
            string sSymbol = "";
            for (numSymbols = 0; numSymbols < symbolIndicesInPayline.Size(); numSymbols++)
            {
                // The int is concatenated with a string here, so the key is built as text just as
                // in SetWinstackStringForSymbol.
                if (pDict_SymbolStrings.ContainsKey(symbolIndicesInPayline.At(numSymbols) + numSymbols.ToString()))
                {
                    sSymbol += (pDict_SymbolStrings[symbolIndicesInPayline.At(numSymbols) + numSymbols.ToString()]);
                }
            }

            return sSymbol;
        }

        protected virtual PhantomSprite CreateSymbolSprite(int iSymbolIndex)
        {
            PhantomSprite sprite = new PhantomSprite(pDict_SymbolTileMaps[iSymbolIndex]);
            return sprite;
        }

        /// <summary>
        /// A line counts as valid only if it was registered this spin through an
        /// AddPaylineInformation method.
        /// </summary>
        protected virtual bool IsPaylineIndexValidPayline(int iPaylineIndex)
        {
            return (pDict_PaylineSymbolPositions.ContainsKey(iPaylineIndex));
        }

        /// <summary>
        /// An empty or null position list returns before anything is faded in, so the grid stays
        /// hidden after the reset. Otherwise every cell and the background become visible in white.
        /// Positions on the line get the full payline color and the other listed positions get a
        /// quarter-alpha tint.
        /// </summary>
        protected virtual void SetupGridForPayline(PhantomColor pColor, PhantomArrayList<SlotSymbolPosition> symbolPositions, int iMiniReelTextFrame)
        {
            if (symbolPositions == null || symbolPositions.Size() <= 0)
            {
                return;
            }

            int i;
            for (int iReel = 0; iReel < pSprites_GridCellsBG.Size(); iReel++)
            {
                for (int iRow = 0; iRow < pSprites_GridCellsBG[iReel].Size(); iRow++)
                {
                    pSprites_GridCellsBG[iReel][iRow].SetFadeLevel(1f);
                }
            }
            for (int iReel = 0; iReel < pSprites_GridCells.Size(); iReel++)
            {
                for (int iRow = 0; iRow < pSprites_GridCells[iReel].Size(); iRow++)
                {
                    pSprites_GridCells[iReel][iRow].SetFadeLevel(1f);
                }
            }

            pSprite_GridBackground.SetFadeLevel(1f);

            for (i = 0; i < symbolPositions.Size(); i++)
            {
                SlotSymbolPosition eSymbolPosition = symbolPositions[i];
                if (IsSymbolPositionPartOfPayline(eSymbolPosition, currentPayline))
                {
                    SetGridCellColor(pColor, eSymbolPosition.reel, eSymbolPosition.row);
                }
                else
                {
                    SetFadedGridCellColor(pColor, eSymbolPosition.reel, eSymbolPosition.row);
                }
            }

            // The tile-map form picks the frame directly. The font form maps the frame number to a
            // label, checking the bonus frame first, then the scatter frame, and treating anything
            // else as a line.
            if (!bIsMiniReelTextString)
            {
                SetMiniReelText(iMiniReelTextFrame);
            }
            else
            {
                if (iMiniReelTextFrame == iBonusMiniTextFrame)
                {
                    SetMiniReelTextWithString(iMiniReelTextFrame, "BONUS!");
                }
                else if (iMiniReelTextFrame == iScatterPayMiniReelTextFrame)
                {
                    SetMiniReelTextWithString(iMiniReelTextFrame, "SCATTER PAY");
                }
                else
                {
                    SetMiniReelTextWithString(iMiniReelTextFrame, "LINE " + ((currentPayline.paylineIndex) + 1));
                }
            }
        }

        /// <summary>
        /// Clears the guard and every per-spin dictionary, so payline indices can be registered
        /// again without Dictionary.Add throwing. It then hides all display parts.
        /// </summary>
        public virtual void ResetForNewSpin()
        {
            currentPayline = null;
            bIsGuardingAgainstReset = false;

            pDict_PaylineSymbolPositions.Clear();
            pDict_PaylineSymbolIndices.Clear();
            pDict_PaylineTypes.Clear();
            pDict_AnywayPayCombinationCount.Clear();

            ResetGridGraphics();
            ResetWinningLineGraphics();
            ResetLineTypeComponents();
            ResetPaysArea();
        }

        /// <summary>
        /// Does nothing while a bonus set through SetBonusToDisplay is being guarded.
        /// </summary>
        public void ResetForClearWinningLines()
        {
            if (!bIsGuardingAgainstReset)
            {
                ResetForNewSpin();
            }
        }

        /// <summary>
        /// Returns both cell layers to opaque white and fades out every grid part, including the
        /// mini reel text and the line number.
        /// </summary>
        protected virtual void ResetGridGraphics()
        {
            int i, j;
            PhantomColor gridBackgroundColor = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
            for (i = 0; i < pSprites_GridCellsBG.Size(); i++)
            {
                for (j = 0; j < pSprites_GridCellsBG[i].Size(); j++)
                {
                    pSprites_GridCellsBG[i][j].SetColor(gridBackgroundColor);
                    pSprites_GridCellsBG[i][j].SetFadeLevel(0f);
                }
            }
            for (i = 0; i < pSprites_GridCells.Size(); i++)
            {
                for (j = 0; j < pSprites_GridCells[i].Size(); j++)
                {
                    pSprites_GridCells[i][j].SetColor(gridBackgroundColor);
                    pSprites_GridCells[i][j].SetFadeLevel(0f);
                }
            }
            pSprite_GridBackground.SetFadeLevel(0f);

            pSprite_MiniReelText.SetFadeLevel(0f);

            pSprite_LineIndexText.SetFadeLevel(0f);
        }

        protected void ResetLineTypeComponents()
        {
            ResetAnywayPayLineTypeComponents();
        }

        protected void ResetAnywayPayLineTypeComponents()
        {
            if (pSprite_AnywayPayCombinationText != null)
            {
                pSprite_AnywayPayCombinationText.SetFadeLevel(0f);
                pSprite_AnywayPayCombinationText.SetText("");
            }
        }

        /// <summary>
        /// Type 3 shows the ways count, type 0 shows the line number and type 1 adds nothing. Any
        /// other value is only logged.
        /// </summary>
        protected void SetupLineTypeComponents(int iWinstackLineType, int iPaylineIndex)
        {
            switch (iWinstackLineType)
            {
                case 3:
                    SetupAnywayPayComponentsForPayline(iPaylineIndex);
                    break;
                case 1:
                    break;
                case 0:
                    SetupLinePayComponentsForPayline(iPaylineIndex);
                    break;
                default:
                    PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "Winstack cannot support a line type of " + iWinstackLineType + " yet.");
                    break;
            }
        }

        /// <summary>
        /// The count must have been stored through AddPaylineInformationForAnywayPaylineIndex; a
        /// count of 1 reads "1 WAY" and 4 reads "4 WAYS".
        /// </summary>
        protected void SetupAnywayPayComponentsForPayline(int iPaylineIndex)
        {
            int iCombinationCount = pDict_AnywayPayCombinationCount[iPaylineIndex];

            pSprite_AnywayPayCombinationText.SetFadeLevel(1f);
            pSprite_AnywayPayCombinationText.SetMidPosition(pRect_LinePayCountCoord.Center());

            if (iCombinationCount > 1)
            {
                pSprite_AnywayPayCombinationText.SetText(iCombinationCount + " WAYS");
            }
            else
            {
                pSprite_AnywayPayCombinationText.SetText(iCombinationCount + " WAY");
            }
        }

        /// <summary>
        /// Shows the one-based line number, so index 2 is displayed as "3".
        /// </summary>
        protected void SetupLinePayComponentsForPayline(int iPaylineIndex)
        {
            pSprite_LineIndexText.SetText((iPaylineIndex + 1).ToString());
            pSprite_LineIndexText.SetFadeLevel(1f);
        }

        /// <summary>
        /// Clearing the sprite list is what keeps CreateSymbolSpritesForPayline from stacking
        /// symbols from earlier lines.
        /// </summary>
        protected virtual void ResetWinningLineGraphics()
        {
            pList_WinningSymbolSprites.Clear();

            if (pSprite_FeaturePaysText != null)
            {
                pSprite_FeaturePaysText.SetFadeLevel(0f);
            }

            pSprite_WinningSymbols.SetText("");
        }

        /// <summary>
        /// Tints only the payline cell layer, so the white background copy underneath keeps its
        /// reset color.
        /// </summary>
        protected virtual void SetGridCellColor(PhantomColor paylineColor, int iReel, int iRow)
        {
            pSprites_GridCells[iReel][iRow].SetColor(paylineColor);
        }

        protected virtual void SetFadedGridCellColor(PhantomColor cellColor, int iReelID, int iRowID)
        {
            // Keeps the payline's hue but fixes the alpha at 0.25, whatever alpha the payline
            // color had.
            PhantomColor fadedColor = new PhantomColor(cellColor.r, cellColor.g, cellColor.b, 0.25f);

            SetGridCellColor(fadedColor, iReelID, iRowID);
        }

        /// <summary>
        /// The frame number selects the tile as well as the scale and offset entries, so it must be
        /// a valid index into the three-entry lists.
        /// </summary>
        protected virtual void SetMiniReelText(int iMiniReelSpriteFrame)
        {
            float fMiniReelScale = pList_MiniReelTextScales.At(iMiniReelSpriteFrame);
            PhantomPoint pMiniReelOffset = pList_MiniReelTextOffsets.At(iMiniReelSpriteFrame);

            pSprite_MiniReelText.SetCurrentTile(iMiniReelSpriteFrame);
            pSprite_MiniReelText.SetScale(fMiniReelScale);
            pSprite_MiniReelText.SetMidPosition(pRect_MiniReelTextCoords.Center().Add(pMiniReelOffset));
            pSprite_MiniReelText.SetFadeLevel(1f);
        }

        /// <summary>
        /// Same positioning as SetMiniReelText, but it sets a text string; the frame number is used
        /// only to look up scale and offset.
        /// </summary>
        protected virtual void SetMiniReelTextWithString(int iMiniReelSpriteFrame, string sMiniReelText)
        {
            float fMiniReelScale = pList_MiniReelTextScales.At(iMiniReelSpriteFrame);
            PhantomPoint pMiniReelOffset = pList_MiniReelTextOffsets.At(iMiniReelSpriteFrame);

            pSprite_MiniReelText.SetText(sMiniReelText);
            pSprite_MiniReelText.SetScale(fMiniReelScale);
            pSprite_MiniReelText.SetMidPosition(pRect_MiniReelTextCoords.Center().Add(pMiniReelOffset));
            pSprite_MiniReelText.SetFadeLevel(1f);
        }

        /// <summary>
        /// Creates entries for frames 0 to 2 with scale 1 and no offset;
        /// SetScaleAndOffsetForMiniReelText overwrites them and cannot add new ones.
        /// </summary>
        protected void InitScaleAndOffsetArrays()
        {
            for (int i = 0; i < 3; i++)
            {
                pList_MiniReelTextScales.Add(1.0f);
                pList_MiniReelTextOffsets.Add(new PhantomPoint(0.0f, 0.0f));
            }
        }

        /// <summary>
        /// A position counts as on the line if it is one of the symbolsOfInterest, or else if its
        /// reel is below winningSymbolCount. With a count of 3, any position on reels 0 to 2 is on
        /// the line, while reel 4 needs an explicit match.
        /// </summary>
        protected virtual bool IsSymbolPositionPartOfPayline(SlotSymbolPosition position, WinningLineInfo payline)
        {
            int i;
            for (i = 0; i < payline.symbolsOfInterest.Size(); i++)
            {
                SlotSymbolPosition symbol = payline.symbolsOfInterest[i];

                if (symbol.reel == position.reel && symbol.row == position.row)
                {
                    return true;
                }
            }

            return position.reel < payline.winningSymbolCount;
        }

        /// <summary>
        /// Overwrites an existing entry, so i must be one of the three frames created by
        /// InitScaleAndOffsetArrays.
        /// </summary>
        public void SetScaleAndOffsetForMiniReelText(int i, float fScale, PhantomPoint pPointOffset)
        {
            pList_MiniReelTextScales[i] = fScale;
            pList_MiniReelTextOffsets[i] = pPointOffset;
        }


    }
}
