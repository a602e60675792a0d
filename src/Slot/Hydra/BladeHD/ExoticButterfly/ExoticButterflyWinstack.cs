using UnityEngine;
using System;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.ExoticTreasures;
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.ExoticButterfly
{
	/// <summary>
	/// This winstack adds cell backings, custom grid textures and faded off-payline cells to the
	/// base winstack.
	/// </summary>
	public class ExoticButterflyWinstack : HydraWinstack
	{
		/// <summary>
		/// The winstack's coordinates in the game's coord file (values made for this build, from
		/// ExoticButterflySlotEnums).
		/// </summary>
		public enum WinstackCoordLocation
		{
			WINSTACK_COORD_GRID_START = ExoticButterflySlotEnums.COORDS_WinstackReelFrame,
			WINSTACK_COORD_RECT1 = ExoticButterflySlotEnums.COORDS_WinStackReel1,
			WINSTACK_COORD_PAYS_TEXT = ExoticButterflySlotEnums.COORDS_WinstackPays_FontRect,
			WINSTACK_COORD_PAYS_ICON = ExoticButterflySlotEnums.COORDS_WinstackPays,
			WINSTACK_COORD_LINE_TEXT = ExoticButterflySlotEnums.COORDS_Line50_FontRect,
		}

		#region FIELDS
		/// <summary>
		/// The grid symbol textures.
		/// The first dimension of this array should have the same length as the number of reels.
		/// The second dimension should have the same length as the number of rows + 1.
		/// </summary>
		protected PhantomSprite[][] pSprites_GridTextures;

		/// <summary>
		/// The Grid's cell backings.  This array grows on load.
		/// </summary>
		protected PhantomArrayList<PhantomArrayList<PhantomSprite>> pSprites_GridCellBackings = new PhantomArrayList<PhantomArrayList<PhantomSprite>>();
		#endregion



		#region CONSTRUCTOR
		/// <summary>
		/// Make a basic winstack.
		/// </summary>
		/// <param name="backgroundTexture">
		/// The background texture.</param>
		/// <param name="backgroundCoord">
		/// The background tex coordinate.</param>
		/// 
		/// <param name="cellScaleFactor">
		/// The scale applied to every grid cell.</param>
		public ExoticButterflyWinstack(PhantomTexture backgroundTexture,
				PhantomRect backgroundCoord, float cellScaleFactor)
			: base(backgroundTexture, backgroundCoord, cellScaleFactor)
		{
		}
		#endregion



		#region HANDLER FUNCS
		/// <summary>
		/// Changes the bet per line noted in this class.
		/// </summary>
		/// 
		/// <param name="betPerLine">The new bet per line.</param>
		public void HandleChangeBetPerLine(long betPerLine)
		{
			// The value is only stored; nothing here redraws, so it shows up through whatever
			// reads i64BetPerLine next.
			i64BetPerLine = betPerLine;
		}
		#endregion



		#region ADDER FUNCS
		/// <summary>
		/// Manually adds a grid to this winstack.  The grid textures must
		/// have the dimensions (number of reels, number of rows + 1).
		/// </summary>
		/// 
		/// <param name="grids">The two dimensional array of grid
		/// textures.</param>
		public void AddGridTextures(PhantomSprite[][] grids)
		{
			// The array is kept as given and not copied. Each reel's row count is not checked, and
			// null entries are skipped when drawing.
			pSprites_GridTextures = grids;
		}
		#endregion



		#region INIT FUNCS
		/// <summary>
		/// Initializes the winstack grid, given all of the dimensions
		/// that we need, in order to have a working grid.  The overridden
		/// version of this function adds in the cell backing images.
		/// 
		/// Creates rectangle for symbols shown in grid.
		/// Creates cells with requested texture.
		/// </summary>
		public override void InitGrid(PhantomTexture gridCellTexture, PhantomRect symbolDimensionsRect,
				PhantomArrayList<PhantomRect> gridReelCoordRects, int iNumRows, PhantomTileMap miniReelTextTilemap,
				float fMiniTextScale, PhantomRect miniReelTextCoords, int bonusFrame, int lineFrame,
				int scatterFrame)
		{
			//Setup basic grid coordinates and references through the base class.
			base.InitGrid(gridCellTexture, symbolDimensionsRect, gridReelCoordRects,
					iNumRows, miniReelTextTilemap, fMiniTextScale, miniReelTextCoords,
					bonusFrame, lineFrame, scatterFrame);


			//Set up the cell backgrounds.  We'll use the scalar to scale
			//	them to be a bit seamless with the gambler reel cells.
			int reel, row;
			// The scalar maps the cell texture's size onto the symbol rectangle's size.
			PhantomPoint midpoint, scalar = GetScalarForGridCells(gridCellTexture, symbolDimensionsRect);
			PhantomSprite currentSprite;

			//Since we know that some cell shading is the wrong size, we need to scale them a little larger.
			scalar.x *= this.fGridCellGlobalScale;
			// This applies fGridCellGlobalScale on top of the texture-to-symbol ratio.
			scalar.y *= this.fGridCellGlobalScale;

			//Save the cell padding so we don't stamp on it.
			float cellPadding = this.pRects_GridReelCoords[1].x - this.pRects_GridReelCoords[0].x - symbolDimensionsRect.w;

			//For each reel and each row:
			for (reel = 0; reel < this.pRects_GridReelCoords.Size(); ++reel)
			{
				// A new inner list is added on every call, so calling InitGrid twice leaves stale
				// reels at the front of the list.
				this.pSprites_GridCellBackings.Add(new PhantomArrayList<PhantomSprite>());
				// There is one more row than iNumRows, matching the rows plus one of the grid
				// textures.
				for (row = 0; row < (iNumRows + 1); ++row)
				{
					//Create a sprite with the provided texture...
					midpoint = GetGridCellMidPosition(pRects_GridReelCoords[reel],
							symbolDimensionsRect, row, cellPadding);
					// Each cell gets its own sprite so it can be faded and tinted on its own.
					currentSprite = new PhantomSprite(gridCellTexture);

					//Scale it according to our defined scalar.
					currentSprite.SetMidPosition(midpoint);
					// X and Y are scaled separately, so the cell can stretch unevenly to fit the
					// symbol rectangle.
					currentSprite.SetXScale(scalar.x);
					// The position is set before the scale, so the sprite's midpoint stays fixed
					// as it scales.
					currentSprite.SetYScale(scalar.y);

					//Always add to the end of the list.
					this.pSprites_GridCellBackings[reel].Add(currentSprite);
				}
			}
		}
		#endregion



		#region PAYS FUNCS
		/// <summary>
		/// The base sets up the font, texture and pay text sprite; the width limit below depends on
		/// it.
		/// </summary>
		public override void InitPaysArea(PhantomFont payFont, PhantomRect payFontCoords,
				float fontScale, PhantomTexture paysTexture, PhantomRect paysTextureCoords)
		{
			base.InitPaysArea(payFont, payFontCoords, fontScale, paysTexture, paysTextureCoords);

			//We need to make sure that our pays text area is constrained not to a height, but to a width.
			pSprite_PayText.SetDrawWithinWidth(payFontCoords.w);
		}
		#endregion



		#region PAYLINE COLOR FUNCS
		/// <summary>
		/// Checks if a given payline is a free spins payline.
		/// </summary>
		/// 
		/// <param name="symbolIndicesInPayline">The symbol indices of the payline to check.</param>
		/// 
		/// <returns>Whether or not the current payline is a bonus payline.</returns>
		protected override bool IsPaylineFreeSpinsPayout(PhantomArrayList<int> symbolIndicesInPayline)
		{
			// This reads the current payline's win type and ignores the given symbol indices.
			return (this.currentPayline.winningLineType == WinningLineTypes.BONUS);
		}



		/// <summary>
		/// Take in the color that we should draw a payline in, the
		/// association that tells us which cells correspond to which
		/// symbols in a payline, and which symbol should cause a mini
		/// reel text to be shown, then prepare this class to draw a
		/// payline in a specific color.
		/// </summary>
		/// 
		/// <param name="pColor">The payline's color.</param>
		/// <param name="symbolPositions">Which positions symbols are
		/// in.</param>
		/// <param name="iMiniReelTextFrame">The frame that the mini
		/// reel text should be.</param>
		protected override void SetupGridForPayline(PhantomColor pColor,
				PhantomArrayList<SlotSymbolPosition> symbolPositions,
				int iMiniReelTextFrame)
		{
			//For network debugging, it is possible for our symbol
			//	positions to be garbage, or our symbol positions to
			//	be a garbage list.
			if (symbolPositions != null && symbolPositions.Size() > 0)
			{
				//We need to fade the existing grid, or else
				//	we'll do ugly things with two colors.
				//To do this, first, calibrate all of our grid
				//	cells to be the same shade.
				int i, j;
				// Every cell goes back to full alpha before recoloring, so fades from the previous
				// payline don't build up.
				for (i = 0; i < pSprites_GridCells.Size(); ++i)
				{
					for (j = 0; j < pSprites_GridCells[i].Size(); ++j)
					{
						pSprites_GridCells[i][j].SetFadeLevel(1.0f);
					}
				}
				// The grid background is reset as well, or it would keep an earlier fade.
				pSprite_GridBackground.SetFadeLevel(1.0f);

				//Then, fade all cells to a lesser alpha if they
				//	are not a part of the current payline.
				SlotSymbolPosition currentSymbolPosition;
				// Only the listed positions are colored; cells not in the list keep their reset
				// full alpha.
				for (i = 0; i < symbolPositions.Size(); ++i)
				{
					currentSymbolPosition = symbolPositions[i];
					// Cells on the current payline get the full color; the other listed cells get
					// the same color at a quarter alpha.
					if (IsSymbolPositionPartOfPayline(currentSymbolPosition, currentPayline))
					{
						SetGridCellColor(pColor, currentSymbolPosition.reel,
							currentSymbolPosition.row);
					}
					else
					{
						// This is the same setter with alpha fixed at 0.25.
						SetFadedGridCelColor(pColor, currentSymbolPosition.reel,
							currentSymbolPosition.row);
					}
				}

				//And then, show the mini reel text, we'll choose not to
				//	use the line number mini reel text.
				SetMiniReelText(iMiniReelTextFrame);
			}
		}


		#region SUB HELPERS
		/// <summary>
		/// Shades a winstack grid a lighter version of a certain color.
		/// </summary>
		/// 
		/// <param name="cellColor">The color to shade the grid cells
		/// with.</param>
		/// <param name="iReelID">The reel ID of the cell that is to be
		/// colored.</param>
		/// <param name="iRowID">The row ID of the cell that is to be
		/// colored.</param>
		private void SetFadedGridCelColor(PhantomColor cellColor, int iReelID, int iRowID)
		{
			//We can do this by setting its alpha to a quarter.
			PhantomColor buttonColor = new PhantomColor(cellColor.r, cellColor.g,
				cellColor.b, 0.25f);

			//And then, we just can call the exact same function.
			SetGridCellColor(buttonColor, iReelID, iRowID);
		}
		#endregion
		#endregion



		#region DRAWING FUNCS
		/// <summary>
		/// Deals with drawing the mini reel grid.  This override adds in
		/// the custom grid texture drawing capabilities.
		/// </summary>
		protected override void DrawWinstackGrid()
		{
			// With no payline to show, neither the custom textures nor the base grid are drawn.
			if (currentPayline == null)
				return;

			//Draw the cell backings first, beneath the custom textures and the grid cells.
			//	Row 0 is the extra row that the base grid does not draw either.
			for (int reel = 0; reel < this.pSprites_GridCellBackings.Size(); ++reel)
			{
				for (int row = 1; row < this.pSprites_GridCellBackings[reel].Size(); ++row)
				{
					this.pSprites_GridCellBackings[reel][row].Draw();
				}
			}

			//Draw custom grid textures, if we have any.
			if (this.pSprites_GridTextures != null)
			{
				// The textures are drawn under the base grid, so the grid cells cover them.
				for (int reel = 0; reel < pSprites_GridTextures.Length; ++reel)
				{
					for (int row = 0; row < pSprites_GridTextures[reel].Length; ++row)
					{
						if (pSprites_GridTextures[reel][row] != null)
						{
							// Each texture is updated just before it is drawn, so its animation
							// only advances while the grid is visible.
							pSprites_GridTextures[reel][row].Update();
							pSprites_GridTextures[reel][row].Draw();
						}
					}
				}
			}

			//Then draw the underlying grid on top of the custom textures.
			base.DrawWinstackGrid();
		}
		#endregion

		/// <summary>
		/// The credits are passed on unchanged; only the local type differs.
		/// </summary>
		public override string GetStringForPay(long creditsWon)
		{
			// Int64 and long are the same type, so no conversion happens.
			Int64 creditsToDisplay = creditsWon;
			return base.GetStringForPay(creditsToDisplay);
		}

		/// <summary>
		/// This exposes the base's visibility flag for outside callers.
		/// </summary>
		public bool IsWinstackVisible()
		{
			return bIsVisible;
		}
	}
}
