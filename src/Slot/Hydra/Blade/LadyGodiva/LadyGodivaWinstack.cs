/*
 * Shows the current payline in the winstack panel as a grid of mini reel cells, sprites of the
 * winning symbols and a pay text. SetPaylineToDisplay is the entry point, and the payline renderer
 * calls it from CreatePayline. It resets the panel's graphics, then builds the grid, symbol
 * sprites, way count rect and line type parts for a payline with a valid index. For index -1 it
 * builds the grid from the bonus or specific-symbol win's symbolsOfInterest instead. InitGrid
 * creates a backing sprite for each grid cell, and DrawWinstackGrid draws those backings beneath
 * the base grid. InitWinningSymbolArea supplies the way count rects that SetPaylineToDisplay reads
 * for indexed paylines.
 */
using RENNOTIA.Foundation.Slot.Hydra;


using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LadyGodiva
{
	public class LadyGodivaWinstack : HydraWinstack
	{
		/// <summary>
		/// One list of backing sprites per reel, each with iNumRows + 1 entries, built in InitGrid.
		/// Row 0 is never drawn.
		/// </summary>
		protected PhantomArrayList<PhantomArrayList<PhantomSprite>> pSprites_GridCellBackings = new PhantomArrayList<PhantomArrayList<PhantomSprite>>();
		/// <summary>
		/// One rect for each possible number of winning symbols, looked up at index count - 1.
		/// InitWinningSymbolArea replaces the whole array.
		/// </summary>
		protected PhantomRect[] pRect_WayCountCoordArray = new PhantomRect[6];

		public LadyGodivaWinstack(PhantomTexture backgroundTexture, PhantomRect backgroundCoord, float cellScaleFactor) : base(backgroundTexture, backgroundCoord, cellScaleFactor)
		{
		}

		public void HandleChangeBetPerLine(long betPerLine)
		{
			this.i64BetPerLine = betPerLine;
		}

		public override void InitGrid(
			PhantomTexture gridCellTexture,
			PhantomRect symbolDimensionsRect,
			PhantomArrayList<PhantomRect> gridReelCoordRects,
			int iNumRows,
			PhantomTileMap miniReelTextTilemap,
			float fMiniTextScale,
			PhantomRect miniReelTextCoords,
			int bonusFrame,
			int lineFrame,
			int scatterFrame)
		{
			base.InitGrid(
				gridCellTexture,
				symbolDimensionsRect,
				gridReelCoordRects,
				iNumRows,
				miniReelTextTilemap,
				fMiniTextScale,
				miniReelTextCoords,
				bonusFrame,
				lineFrame,
				scatterFrame);
			int i;
			int j;
			PhantomSprite gridCell;
			PhantomPoint pGridCellGlobalScalar = GetScalarForGridCells(gridCellTexture, symbolDimensionsRect); // global scale * texture scale
			pGridCellGlobalScalar.x *= fGridCellGlobalScale; // Apply Hydra winstack specific global scale to this object
			pGridCellGlobalScalar.y *= fGridCellGlobalScale; // Apply Hydra winstack specific global scale to this object
			// This is the horizontal gap between the first two reel coord rects after subtracting
			// one symbol width. For example, rects at x 100 and 160 with a symbol width of 50 give
			// a gap of 10. It needs at least two reel rects.
			float midMidPositionDistance = pRects_GridReelCoords[1].x - pRects_GridReelCoords[0].x - symbolDimensionsRect.w;

			for (i = 0; i < pRects_GridReelCoords.Size(); i++) // Loop the reels
			{
				pSprites_GridCellBackings.Add(new PhantomArrayList<PhantomSprite>()); // Create a new reel column list inside the grid cell sprite list
				for (j = 0; j < iNumRows + 1; j++) // Loop the rows
				{
					PhantomPoint pGridCellMidPos = GetGridCellMidPosition(pRects_GridReelCoords[i], symbolDimensionsRect, j, midMidPositionDistance);
					gridCell = new PhantomSprite(gridCellTexture);
					gridCell.SetMidPosition(pGridCellMidPos); // Move sprite's midpoint to specified point
					gridCell.SetXScale(pGridCellGlobalScalar.x);
					gridCell.SetYScale(pGridCellGlobalScalar.y);
					pSprites_GridCellBackings[i].Add(gridCell); // Add this sprite to the proper reel column
				}
			}
		}

		public override void InitPaysArea(PhantomFont payFont, PhantomRect payFontCoords, float fontScale, PhantomTexture paysTexture, PhantomRect paysTextureCoords)
		{
			base.InitPaysArea(payFont, payFontCoords, fontScale, paysTexture, paysTextureCoords);
			// Limits the pay text to the width of its font rect.
			pSprite_PayText.SetDrawWithinWidth(payFontCoords.w);
		}

		protected override bool IsPaylineFreeSpinsPayout(PhantomArrayList<int> symbolIndicesInPayline)
		{
			bool bResult = false;
			// A win counts as a free spins payout when it is a bonus line with no winning symbol
			// types. The symbolIndicesInPayline argument is not used in this check.
			if (currentPayline.winningLineType == WinningLineTypes.BONUS
			&& currentPayline.winningSymbolTypes.Size() ==  0)
			{
				bResult = true;
			}

			return bResult;
		}

		protected override void SetupGridForPayline(PhantomColor pColor, PhantomArrayList<SlotSymbolPosition> symbolPositions, int iMiniReelTextFrame)
		{
			// A null or empty list of positions leaves the grid as the last reset left it.
			if (symbolPositions != null && symbolPositions.Size() > 0)
			{
				int i;
				SlotSymbolPosition pSymbolPos;
				for (int reelID = 0; reelID < pSprites_GridCells.Size(); reelID++)
				{
					for (int rowID = 0; rowID < pSprites_GridCells[reelID].Size(); rowID++)
					{
						// Show every grid cell
						pSprites_GridCells[reelID][rowID].SetFadeLevel(1);
					}
				}
				//Show grid background
				pSprite_GridBackground.SetFadeLevel(1f);
				//Highlight symbol positions
				for (i = 0; i < symbolPositions.Size(); i++)
				{
					// Highlight our targeted GridCells for this Paylines using the provided PhantomColor
					pSymbolPos = symbolPositions[i];
					// Cells that belong to the payline get the full payline colour. The other
					// listed positions get the same colour at alpha 0.25.
					if (IsSymbolPositionPartOfPayline(pSymbolPos, currentPayline))
					{
						SetGridCellColor(pColor, pSymbolPos.reel, pSymbolPos.row);
					}
					else
					{
						SetFadedGridCelColor(pColor, pSymbolPos.reel, pSymbolPos.row);
					}
				}

				SetMiniReelText(iMiniReelTextFrame);
			}
		}

		private void SetFadedGridCelColor(PhantomColor cellColor, int iReelID, int iRowID)
		{
			PhantomColor pColor = new PhantomColor(cellColor.r, cellColor.g, cellColor.b, 0.25f);
			SetGridCellColor(pColor, iReelID, iRowID);
		}

		protected override void DrawWinstackGrid()
		{
			// Do not draw or call base grid function until current payline is not null.
			if (currentPayline == null)
			{
				return;
			}

			// The backings are drawn before the base grid so they sit underneath it, and row 0 is
			// skipped here as well. The loop bounds come from pSprites_GridCells, so each backing
			// list needs at least as many entries as the matching grid cell list.
			for (int i = 0; i < pSprites_GridCells.Size(); i++) // Loop the reels
			{
				for (int j = 1; j < pSprites_GridCells[i].Size(); j++) // Loop the rows, skipping index 0
				{
					pSprites_GridCellBackings[i][j].Update();
					pSprites_GridCellBackings[i][j].Draw();
				}
			}
			base.DrawWinstackGrid();
		}

		public override string GetStringForPay(long creditsWon)
		{
			long otherCredits = creditsWon;
			return base.GetStringForPay(otherCredits);
		}

		public virtual void InitWinningSymbolArea(PhantomArrayList<PhantomRect> winningSymbolCoords, float winningSymbolScale, PhantomRect[] wayCountCoords)
		{
			this.pRects_WinningSymbolCoords = winningSymbolCoords;
			this.fWinningSymbolScale = winningSymbolScale;
			this.pRect_WayCountCoordArray = wayCountCoords;
		}

		public override void SetPaylineToDisplay(WinningLineInfo payline)
		{
			currentPayline = payline;
			int iPaylineIndex = currentPayline.paylineIndex;
			PhantomColor currentPaylineColor = currentPayline.payboxColor;
			ResetGridGraphics();
			ResetWinningLineGraphics();
			ResetLineTypeComponents();
			ResetPaysArea();
			// For a payline of n symbol indices, the way count rect is entry n - 1. For example, 3
			// symbols use pRect_WayCountCoordArray[2].
			if (IsPaylineIndexValidPayline(iPaylineIndex) && iPaylineIndex != -1)
			{
				SetupGridForPayline(currentPaylineColor, pDict_PaylineSymbolPositions[iPaylineIndex], iLineMiniTextFrame);
				CreateSymbolSpritesForPayline(pDict_PaylineSymbolIndices[iPaylineIndex]);
				int size = pDict_PaylineSymbolIndices[iPaylineIndex].Size();

				this.pRect_LinePayCountCoord = pRect_WayCountCoordArray[size - 1];

				SetupLineTypeComponents(pDict_PaylineTypes[iPaylineIndex], iPaylineIndex);
			}
			else if (iPaylineIndex == -1)
			{
				// A win with index -1 picks the mini reel text frame by win type: bonus or
				// specific symbols. Other win types with index -1 get no grid, but they still get
				// symbol sprites.
				if (currentPayline.winningLineType == WinningLineTypes.BONUS)
				{
					SetupGridForPayline(currentPaylineColor, currentPayline.symbolsOfInterest, iBonusMiniTextFrame);
				}
				else if(currentPayline.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
				{
					SetupGridForPayline(currentPaylineColor, currentPayline.symbolsOfInterest, iScatterPayMiniReelTextFrame);
				}
				CreateSymbolSpritesForPayline(GetSymbolIndicesFromPayline(payline));
			}
			// The pay area is set up in every case, including when the index is invalid.
			SetupPaysArea(GetStringForPay(currentPayline.creditsWon));
		}

		protected override void CreateSymbolSpritesForPayline(PhantomArrayList<int> symbolIndicesInPayline)
		{
			int i;
			int indexOfSymbol;
			// The number of sprites is capped by the number of available symbol coordinate rects.
			int numSymbolIndices = UnityEngine.Mathf.Min(symbolIndicesInPayline.Size(), pRects_WinningSymbolCoords.Size());
			for (i = 0; i < numSymbolIndices; i++)
			{
				indexOfSymbol = symbolIndicesInPayline[i];
				PhantomSprite pSpr;
				// The three Lady Godiva cell indices (21 to 23) are drawn with the sprite for
				// symbol 1.
				if (indexOfSymbol == 21
				|| indexOfSymbol == 22
				|| indexOfSymbol == 23)
				{
					pSpr = CreateSymbolSprite(1);
				}
				else
				{
					pSpr = CreateSymbolSprite(indexOfSymbol);
				}

				pSpr.SetMidPosition(pRects_WinningSymbolCoords[i].Center());
				pSpr.SetScale(fWinningSymbolScale);
				pList_WinningSymbolSprites.Add(pSpr);
			}

			// With no symbol sprites, the feature pays text is shown instead, if it exists.
			if (numSymbolIndices == 0)
			{
				if (pSprite_FeaturePaysText != null)
				{
					pSprite_FeaturePaysText.SetFadeLevel(1f);
				}
			}
			// When both bonus guarantee flags are set, the bonus guarantee sprite is shown only
			// for a free spins payout and hidden for every other win.
			if (bDoesGameHaveBonusGuaranteeAsset
			&& bShouldBonusGuaranteeAppear)
			{
				if (IsPaylineFreeSpinsPayout(symbolIndicesInPayline))
				{
					pSprite_BonusGuarantee.SetFadeLevel(1f);
				}
				else
				{
					pSprite_BonusGuarantee.SetFadeLevel(0f);
				}
			}
		}
	}
}
