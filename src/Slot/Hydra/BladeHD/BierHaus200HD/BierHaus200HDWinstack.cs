using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.BierHaus200HD
{
	/// <summary>
	/// A simple wrapper class for HydraWinstack that sets up some extra Phantom Sprites for custom operation of 200 HD.
	/// </summary>
	public class BierHaus200HDWinstack : HydraWinstack
	{
		/// <summary>
		/// One sprite per mini reel text texture, filled in the same order as the textures, so a
		/// frame number given to SetMiniReelText is an index into this list.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_miniReelTextSprites = new PhantomArrayList<PhantomSprite>();

		/// <summary>
		/// Handles setting up the winstack.
		/// </summary>
		/// <param name="backgroundTexture"> The texture for the background of the winstack.</param>
		/// <param name="backgroundCoord"> The coordinates for the background of the winstack.</param>
		/// <param name="cellScaleFactor"> The cell scale factor.</param>
		public BierHaus200HDWinstack(PhantomTexture backgroundTexture, PhantomRect backgroundCoord, float cellScaleFactor) : base(backgroundTexture, backgroundCoord, cellScaleFactor)
		{
		}

		/// <summary>
		/// Inits the grid for multiple mini reel text.
		/// In this case, multiple mini reels text.
		/// </summary>
		/// <param name="gridCellTexture"> Grid cell texture.</param>
		/// <param name="symbolDimensionsRect"> Symbol dimensions rect.</param>
		/// <param name="gridReelCoordRects"> Grid reel coord rects.</param>
		/// <param name="iNumRows"> I number rows.</param>
		/// <param name="pTexture_miniReelTextTextures"> P texture mini reel text textures.</param>
		/// <param name="fMiniTextScale"> F mini text scale.</param>
		/// <param name="pList_miniReelTextCoords"> P list mini reel text coords.</param>
		/// <param name="bonusFrame"> Bonus frame.</param>
		/// <param name="lineFrame"> Line frame.</param>
		/// <param name="scatterFrame"> Scatter frame.</param>
		public virtual void InitGridWithMultipleMiniReelTextCoords(	PhantomTexture gridCellTexture,
														PhantomRect symbolDimensionsRect,
														PhantomArrayList<PhantomRect> gridReelCoordRects,
														int iNumRows,
														PhantomTexture[] pTexture_miniReelTextTextures,
														float fMiniTextScale,
														PhantomArrayList<PhantomPoint> pList_miniReelTextCoords,
														int bonusFrame,
														int lineFrame,
														int scatterFrame)
		{
			//setup grid cell scale
			PhantomPoint pGridCellScale = GetScalarForGridCells(gridCellTexture, symbolDimensionsRect);

			// Finish setting up the frame locations for the mini reels for bonus, linepay and scatter.
			iBonusMiniTextFrame = bonusFrame;
			// These frame numbers are later used as indices into pList_miniReelTextSprites, so
			// each must be below the number of mini reel text textures passed in.
			iScatterPayMiniReelTextFrame = scatterFrame;
			iLineMiniTextFrame = lineFrame;

			// The list is kept by reference rather than copied, and at least two reel rects are
			// needed because the gap below is read from entries 0 and 1.
			pRects_GridReelCoords = gridReelCoordRects;

			//calculate position of the grid cells
			float gridCellPixelDifference = pRects_GridReelCoords[1].x - pRects_GridReelCoords[0].x - symbolDimensionsRect.w;
			// The global scale is applied after GetScalarForGridCells, so it multiplies the
			// texture-to-symbol fit rather than replacing it.
			pGridCellScale.x *= fGridCellGlobalScale;
			pGridCellScale.y *= fGridCellGlobalScale;
			// Each reel gets a new inner list in both the cell and background lists, so
			// pSprites_GridCells[i] and pSprites_GridCellsBG[i] always line up with reel i.
			int numReels = pRects_GridReelCoords.Size();
            for (int i = 0; i < numReels; ++i) {
                //Grid Cell Backgroundsprites
                pSprites_GridCells.Add(new PhantomArrayList<PhantomSprite>());
                pSprites_GridCellsBG.Add(new PhantomArrayList<PhantomSprite>());
				// One cell more than iNumRows is built per reel. The reel set reads visible rows
				// from index 1 up to the visible row count, so for 3 rows, indices 0 to 3 are
				// created and row index k maps straight to cell k.
				for (int j = 0; j < iNumRows + 1; ++j) {
					PhantomSprite gridCellSprite, gridCellSpriteBG;
					// The centroid is shared by the foreground and background cell so that the two
					// layers sit exactly on top of each other.
					PhantomPoint gridCentroid = GetGridCellMidPosition(pRects_GridReelCoords[i], symbolDimensionsRect, j, gridCellPixelDifference);

					gridCellSprite = new PhantomSprite(gridCellTexture);
					gridCellSprite.SetMidPosition(gridCentroid);
					gridCellSprite.SetXScale(pGridCellScale.x);
					gridCellSprite.SetYScale(pGridCellScale.y);
					pSprites_GridCells[i].Add(gridCellSprite);

					// The background cell is a separate sprite on the same texture, so its colour
					// and fade can change without touching the foreground cell.
					gridCellSpriteBG = new PhantomSprite(gridCellTexture);
					gridCellSpriteBG.SetMidPosition(gridCentroid);
					gridCellSpriteBG.SetXScale(pGridCellScale.x);
					gridCellSpriteBG.SetYScale(pGridCellScale.y);
					pSprites_GridCellsBG[i].Add(gridCellSpriteBG);
				}
			}

			// Init Phantom Sprites for the mini reels
			// Initialize the mini reel text. Create new PhantomSprites for each such frame with the current accompanying coords, and add them to the list.
			for (var i = 0; i < pTexture_miniReelTextTextures.Length; i++) {
				// Each mini reel text texture is paired with the coordinate at the same index, so
				// the coordinate list must hold at least as many points as there are textures.
				PhantomSprite miniReelTextSprite = new PhantomSprite(pTexture_miniReelTextTextures[i]);
				miniReelTextSprite.SetMidPosition(pList_miniReelTextCoords.At(i));
				miniReelTextSprite.SetScale(fMiniTextScale);
				// Every sprite starts invisible. Only the frame picked in SetMiniReelText is faded
				// in.
				miniReelTextSprite.SetFadeLevel(0.0f);

				pList_miniReelTextSprites.Add(miniReelTextSprite);
			}

			// A default frame is chosen so that pSprite_MiniReelText is never null before the
			// first payline is shown. This needs at least one texture.
			pSprite_MiniReelText = pList_miniReelTextSprites.At(0);
		}

		/// <summary>
		/// Sets the mini reel text.
		/// </summary>
		/// <param name="iMiniReelSpriteFrame">I mini reel sprite frame.</param>
		protected override void SetMiniReelText(int iMiniReelSpriteFrame)
		{
			// Only the chosen sprite is faded in here, and sprites faded in earlier are not faded
			// out in this method.
			pSprite_MiniReelText = pList_miniReelTextSprites.At(iMiniReelSpriteFrame);
			pSprite_MiniReelText.SetFadeLevel(1.0f);
		}

		/// <summary>
		/// Determines whether this instance is paylineFreeSpinsPayout the specified symbolIndicesInPayline.
		/// </summary>
		/// <returns><c>true</c> if this instance is paylineFreeSpinsPayout the specified symbolIndicesInPayline; otherwise, <c>false</c>.</returns>
		/// <param name="symbolIndicesInPayline">Symbol indices in payline.</param>
		protected override bool IsPaylineFreeSpinsPayout(PhantomArrayList<int> symbolIndicesInPayline)
		{
			// The symbol indices are ignored. Only the line type decides whether this counts as a
			// free spins payout.
			return currentPayline.winningLineType == WinningLineTypes.BONUS;
		}

		/// <summary>
		/// Sets the faded grid cell color.
		/// </summary>
		/// <param name="cellColor">Cell color.</param>
		/// <param name="iReelID">I reel I.</param>
		/// <param name="iRowID">I row I.</param>
		protected override void SetFadedGridCellColor(PhantomColor cellColor, int iReelID, int iRowID)
		{
			// Each colour channel is scaled to 75% with alpha forced to 1. For example, pure red
			// (1, 0, 0) becomes (0.75, 0, 0, 1).
			PhantomColor newColor = new PhantomColor(cellColor.r * 0.75f, cellColor.g * 0.75f, cellColor.b * 0.75f, 1.0f);
			SetGridCellColor(newColor, iReelID, iRowID);
		}

		/// <summary>
		/// Sets the payline to display.
		/// </summary>
		/// <param name="payline">Payline.</param>
		/// Overridden file to handle the sprite text for any-way.
		public override void SetPaylineToDisplay(WinningLineInfo payline)
		{
			
			// currentPayline is set before anything else because IsPaylineFreeSpinsPayout and the
			// branches below read it.
			currentPayline = payline;

			int paylineIndex = currentPayline.paylineIndex;
			PhantomColor payboxColor = currentPayline.payboxColor;

			// Everything from the previous payline is cleared first, so the cells, symbol sprites
			// and pay text of two lines are never shown together.
			ResetGridGraphics();
			ResetWinningLineGraphics();
			ResetLineTypeComponents();
			ResetPaysArea();
			
			
			// An index of -1 marks a payline that is not a regular line (a bonus or scatter win),
			// so it is sent to the branch below instead.
			if (IsPaylineIndexValidPayline(paylineIndex) && paylineIndex != -1) {
				//this is a regular payline, i.e. all symbols are on the same payline
				
				//set up the gridcell for this payline, as well as the mini text
				SetupGridForPayline(payboxColor, pDict_PaylineSymbolPositions[paylineIndex], iLineMiniTextFrame);
				
				//setup consistent winningsymbol render on payline
				CreateSymbolSpritesForPayline(pDict_PaylineSymbolIndices[paylineIndex]); //sets up sprites for the winning symbols
				
				//set up any extra stuff for linepay variants
				SetupLineTypeComponents(pDict_PaylineTypes[paylineIndex], paylineIndex);
				
				//line pay area is set below if we have money to display
			} else if (paylineIndex == -1) {
				// For index -1, the line type picks the mini text frame and which symbols are
				// drawn. Any other line type gets no grid setup.
				if (currentPayline.winningLineType == WinningLineTypes.BONUS)
				{
					//Gridcell Setup for the Free Spins/Bonus symbols.
					SetupGridForPayline(payboxColor, currentPayline.symbolsOfInterest, iBonusMiniTextFrame);
					// A fixed one-entry index list is passed here, so the symbols shown for bonus
					// wins do not come from this payline.
					PhantomArrayList<int> miniTextSprites = new PhantomArrayList<int>();
					miniTextSprites.Add(11);
					CreateSymbolSpritesForPayline(miniTextSprites);
					
					// Display the winning symbol count in a little part of the win display box.
					pSprite_AnywayPayCombinationText.SetText("x" + currentPayline.winningSymbolCount.ToString() + " COMBINATION");
					pSprite_AnywayPayCombinationText.SetFadeLevel(1);
					pSprite_AnywayPayCombinationText.SetMidPosition(pRect_LinePayCountCoord.Center());
				}
				else if (currentPayline.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
				{
					//gridcell Setup for the Scatterpay symbols
					SetupGridForPayline(payboxColor, currentPayline.symbolsOfInterest, iScatterPayMiniReelTextFrame);
					// The scatter positions come from the payline itself, unlike the bonus branch,
					// which uses a fixed list.
					CreateSymbolSpritesForPayline(GetSymbolIndicesFromPayline(payline));
				}
			} // else we should not have this situation when we already established that this is indeed a payline win, have a payline index and that we have a payline to actually work with
			
			
			
			//some validation on the payline
			if (currentPayline.creditsWon > 0)
			{
				// Pay text is only set when credits were won, so a zero-credit line leaves the
				// pays area as reset above.
				SetupPaysArea(GetStringForPay(currentPayline.creditsWon));
			}
		}
	}
}//end of RENNOTIA.Foundation.Slot.Hydra.BladeHD.BierHaus200HD namespace
