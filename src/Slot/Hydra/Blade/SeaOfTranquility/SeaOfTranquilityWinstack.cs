using RENNOTIA.Foundation.Slot.Hydra.Blade.SeaOfTranquility;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.SeaOfTranquility
{
    /// <summary>
    /// This script was written for the Sea of Tranquility game. In it's simplest form
    /// it should be able to draw a winstack grid on symbols returned from a paytable.
    /// </summary>
    public class SeaOfTranquilityWinstack : HydraWinstack
    {
        // ----------------------------------------------
        // -- Private 'Instance' Members
        // ----------------------------------------------
		private PhantomSprite pSprite_CloseEnough;
        /// <summary>
        /// Underlay sprites form a second grid with the same layout as pSprites_GridCells. Indexing
        /// is [reel][row], with iNumRows + 1 entries per reel.
        /// </summary>
        private PhantomArrayList<PhantomArrayList<PhantomSprite>> pList_UnderlaySprites;

        /// <summary>
        /// When bDisplayBGAmount is true, SetupPaysArea shows iBGAmountToDisplay in place of the
        /// credits-won text. Both values are cleared on every new spin.
        /// </summary>
        private bool bDisplayBGAmount;
        private long iBGAmountToDisplay;
        // ----------------------------------------------
        // -- Public 'Instance' Methods
        // ----------------------------------------------

        /// <summary>
        /// Constructor - allocates certain sprites in the winstack and initializes some variables
        /// </summary>
        public SeaOfTranquilityWinstack(PhantomTexture backgroundTexture, PhantomRect backgroundCoord, float cellScaleFactor)
            : base(backgroundTexture, backgroundCoord, cellScaleFactor)
        {
            bDisplayBGAmount = false;
            iBGAmountToDisplay = 0;
        }

        /// <summary>
        /// This function initializes the grid based on the screen resolution that was defined in the xml file.
        /// </summary>
        public override void InitGrid(PhantomTexture gridCellTexture, PhantomRect symbolDimensionsRect
                                       , PhantomArrayList<PhantomRect> gridReelCoordRects, int iNumRows,
                                       PhantomTileMap miniReelTextTilemap, float fMiniTextScale,
                                       PhantomRect miniReelTextCoords,
                                       int bonusFrame, int lineFrame, int scatterFrame)
        {
            PhantomPoint pScalar = GetScalarForGridCells(gridCellTexture, symbolDimensionsRect);
            iBonusMiniTextFrame = bonusFrame;
            iScatterPayMiniReelTextFrame = scatterFrame;
            iLineMiniTextFrame = lineFrame;
            pRects_GridReelCoords = gridReelCoordRects;

            // This is the horizontal gap between reel columns. It assumes at least two reel rects
            // and evenly spaced reels. For example, with reel 0 at x=100, reel 1 at x=260 and a
            // symbol width of 150, the gap is 10.
            float xSpacing = pRects_GridReelCoords[1].x - pRects_GridReelCoords[0].x - symbolDimensionsRect.w;
            // The global scale is applied after the spacing is measured, so spacing stays in
            // unscaled symbol units.
            pScalar.x *= fGridCellGlobalScale;
            pScalar.y *= fGridCellGlobalScale;

            this.pRect_MiniReelTextCoords = miniReelTextCoords;
            this.pSprite_MiniReelText = new PhantomSprite(miniReelTextTilemap);
            this.pSprite_MiniReelText.SetXScale(fMiniTextScale);
            this.pSprite_MiniReelText.SetYScale(fMiniTextScale);
            this.pSprite_MiniReelText.SetMidPosition(miniReelTextCoords.Center());

            pList_UnderlaySprites = new PhantomArrayList<PhantomArrayList<PhantomSprite>>();
            // One column of cells is made per reel rect, appended to pSprites_GridCells. Calling
            // this twice would append a second set of columns.
            for(int i = 0; i < pRects_GridReelCoords.Size(); ++i)
            {
                pSprites_GridCells.Add(new PhantomArrayList<PhantomSprite>());
                pList_UnderlaySprites.Add(new PhantomArrayList<PhantomSprite>());
                // Each reel gets iNumRows + 1 cells. With 4 rows that gives rows 0 to 4, which is
                // why row 0 and row 4 are treated specially elsewhere.
                for(int j = 0; j < iNumRows +1; ++j)
                {

                    PhantomPoint position = GetGridCellMidPosition(pRects_GridReelCoords[i], symbolDimensionsRect, j, xSpacing);
                    PhantomSprite cellSprite = new PhantomSprite( gridCellTexture );
                    cellSprite.SetMidPosition( position );
                    cellSprite.SetXScale( pScalar.x );
                    cellSprite.SetYScale( pScalar.y );

                    // The underlay shares the cell texture, position and scale, so it lines up
                    // exactly beneath its cell.
                    PhantomSprite underlaySprite = new PhantomSprite( gridCellTexture );
                    underlaySprite.SetMidPosition( position );
                    underlaySprite.SetXScale( pScalar.x );
                    underlaySprite.SetYScale( pScalar.y );

                    pSprites_GridCells[i].Add(cellSprite);
                    pList_UnderlaySprites[i].Add(underlaySprite);
                }
            }
        }

        /// <summary>
        /// A special payline pay occurs if the symbols that are included as part of this payline
        /// includes a 'CS' symbol.
        /// </summary>
        protected override bool IsPaylineFreeSpinsPayout(PhantomArrayList<int> symbolIndicesInPayline)
        {
            bool bFreeSpinPayout = false;
            for(int i = 0; i < symbolIndicesInPayline.Size(); ++i)
            {
                // Any CS symbol anywhere in the payline marks it as a free-spin payout. The loop
                // does not stop early, but the result is the same.
                if(symbolIndicesInPayline[i] == (int)SymbolImageIndices.IMAGE_INDEX_CS)
                {
                    bFreeSpinPayout = true;
                }
            }
            return bFreeSpinPayout;
        }
        
        /// <summary>
        /// We want to ignore any symbols that fall on the last row. So this script sets the color
        /// of the winstack cells only for the first 4 and ignores the 5th row.
        /// </summary>
        protected override void SetGridCellColor(PhantomColor paylineColor, int iReel, int iRow)
        {
            // Rows 4 and above are never colored. In a 4-row grid that is the extra fifth cell
            // created in InitGrid.
            if(iRow < 4)
            {
                base.SetGridCellColor(paylineColor, iReel, iRow);
            }
        }

        /// <summary>
        /// This method has been modified from the base class version in order to properly show the
        /// 'close enough' symbol instead of showing it for the symbol that actually made the payline.
        /// It also adds the "shadow layer" that we are supposed to show when there is no payline on
        /// a sprite.
        /// </summary>
        protected override void SetupGridForPayline(PhantomColor pColor, PhantomArrayList<SlotSymbolPosition> symbolPositions
                                                     , int iMiniReelTextFrame)
        {
            // With a null or empty position list, the grid, underlay and mini text are all left as
            // they were.
            if( symbolPositions != null && symbolPositions.Size() > 0)
            {
                for( int i = 0; i < pSprites_GridCells.Size(); ++i )
                {
                    for(int j = 0; j < pSprites_GridCells.At(i).Size(); ++j)
                    {
                        pSprites_GridCells.At(i).At(j).SetFadeLevel(1.0f);
                    }
                }

                for(int i = 0; i < pList_UnderlaySprites.Size(); ++i )
                {
                    for( int j = 0; j < pList_UnderlaySprites.At(i).Size(); ++j )
                    {
                        pList_UnderlaySprites.At(i).At(j).SetFadeLevel(1.0f);
                    }
                }

                pSprite_GridBackground.SetFadeLevel( 1.0f);

                // If any position lies on row 0 or row 4, no cell is colored for this payline.
                // Only the close-enough sprite is shown instead.
                if( !AreAnySymbolPositionsOnCloseEnoughRows( symbolPositions ) )
                {
                    for(int a = 0; a < symbolPositions.Size(); a++)
                    {
                        SlotSymbolPosition pPosition = symbolPositions.At(a);
                        // Positions outside the current payline are drawn in the payline color at
                        // half alpha, so near symbols show dimmed rather than hidden.
                        if( IsSymbolPositionPartOfPayline(pPosition, this.currentPayline) )
                        {
                            SetGridCellColor(pColor, pPosition.reel, pPosition.row);
                        }
                        else
                        {
                            PhantomColor loserColor = pColor;
                            loserColor.a = 0.5f; // gray the symbols that didn't make the payline
                            SetGridCellColor(loserColor, pPosition.reel, pPosition.row);
                        } 
                    }
                }
                else
                {
                    pSprite_CloseEnough.SetFadeLevel( 1.0f );
                }

                // The mini text is set in both branches, including when the close-enough sprite
                // replaces the cell colors.
                SetMiniReelText(iMiniReelTextFrame);
            }
        }

        /// <summary>
        /// Modified to show the 'close enough' sprite, and also the underlay sprites beneath the grid cells.
        /// </summary>
        protected override void DrawWinstackGrid()
        {
            // Underlays are drawn before cells, so the cells sit on top of them.
            for(int i=0; i<pList_UnderlaySprites.Size(); i++)
            {
                // Index j starts at 1, so row 0 underlays are never drawn.
                for(int j=1; j<pList_UnderlaySprites.At(i).Size(); j++)
                {
                    pList_UnderlaySprites.At(i).At(j).Update();
                    pList_UnderlaySprites.At(i).At(j).Draw();
                }
            }

			for(int a=0; a<pSprites_GridCells.Size(); a++)
			{
                // Row 0 cells are also skipped here, matching the underlay loop above.
                for(int b=1; b<pSprites_GridCells[a].Size(); b++)
                {
                    pSprites_GridCells[a][b].Update();
                    pSprites_GridCells[a][b].Draw();
                }
            }
            pSprite_MiniReelText.Draw();
            pSprite_LineIndexText.Draw();
            // This needs SetCloseEnoughGraphic to have run first, since pSprite_CloseEnough is
            // only created there.
            pSprite_CloseEnough.Update();
            pSprite_CloseEnough.Draw();
        }

        /// <summary>
        /// This method modifies the base class version of this function to also hide the shadow
        /// sprite and the 'close enough' sprite.
        /// </summary>
        protected override void ResetGridGraphics()
        {
            for(int i = 0; i < pList_UnderlaySprites.Size(); i++)
            {
                for(int j = 0; j < pList_UnderlaySprites.At(i).Size(); j++)
                {
                    pList_UnderlaySprites.At(i).At(j).SetFadeLevel(0f);
                }
            }

            // The color is reset to opaque white so that a dimmed or tinted cell from the last
            // payline does not carry over.
            var pColor = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
            for(int a = 0; a < pSprites_GridCells.Size(); a++)
            {
                for(int b = 0; b < pSprites_GridCells[a].Size(); b++)
                {
                    pSprites_GridCells[a][b].SetColor(pColor);
                    pSprites_GridCells[a][b].SetFadeLevel(0f);
                }
            }
            pSprite_GridBackground.SetFadeLevel(0f);
            pSprite_MiniReelText.SetFadeLevel(0f);
            pSprite_LineIndexText.SetFadeLevel(0f);
			// Hidden together with the other sprites, so a near miss from the previous payline
			// does not stay on screen.
			pSprite_CloseEnough.SetFadeLevel( 0f );
        }

        /// <summary>
        /// The sprite starts hidden and is faded in only by SetupGridForPayline. Calling this again
        /// replaces the sprite.
        /// </summary>
        public void SetCloseEnoughGraphic( PhantomTexture pTexture, PhantomRect pRect )
        {
            pSprite_CloseEnough = new PhantomSprite();
            pSprite_CloseEnough.CreateFromPhantomTexture( pTexture );
            pSprite_CloseEnough.SetMidPosition( pRect.Center() );
            pSprite_CloseEnough.SetFadeLevel( 0f );
        }
        private bool AreAnySymbolPositionsOnCloseEnoughRows( PhantomArrayList<SlotSymbolPosition> symPositions )
        {
            bool isAnyRowOnCloseEnough = false;
            // The search stops at the first position on a close-enough row. An empty list returns
            // false.
            for( int i = 0; isAnyRowOnCloseEnough == false && i < symPositions.Size(); i++ )
            {
                if( IsThisOnACloseEnoughRow( symPositions.At( i ).row ) )
                {
                    isAnyRowOnCloseEnough = true;
                }
            }
            return isAnyRowOnCloseEnough;
        }
        private bool IsThisOnACloseEnoughRow( int row )
        {
            bool isOnCloseEnoughRow = false;
            // Only the top row (0) and the extra bottom row (4) count as close-enough rows.
            if( (row == 0) || (row == 4))
            {
                isOnCloseEnoughRow = true;
            }
            return isOnCloseEnoughRow;
        }

        public override void ResetForNewSpin()
        {
            // The base reset runs first, then the bonus-guarantee display is turned off, so a
            // guaranteed amount never shows on the next spin.
            base.ResetForNewSpin();
            this.bDisplayBGAmount = false;
            this.iBGAmountToDisplay = 0;
        }

        /// <summary>
        /// Callers must call this again after each ResetForNewSpin to show a guaranteed amount,
        /// because that reset clears it.
        /// </summary>
        public void SetShouldShowBonusGuaranteeWinAmount( long winnings, bool bDisplay )
        {
            bDisplayBGAmount = bDisplay;
            iBGAmountToDisplay = winnings;
        }

        public override void SetupPaysArea(string sCreditsWon)
        {
            // The guaranteed amount is formatted even when it is not shown. A zero amount gives
            // GetStringForPay(0).
            string sWinAmount = GetStringForPay(iBGAmountToDisplay);
            pSprite_WinstackPays.SetFadeLevel(1.0f);
            // The guaranteed amount takes precedence over sCreditsWon whenever the flag is set.
            if (bDisplayBGAmount)
            {
                pSprite_PayText.SetText(sWinAmount);
            }
            else
            {
                pSprite_PayText.SetText(sCreditsWon);
            }
        }
    }
}
