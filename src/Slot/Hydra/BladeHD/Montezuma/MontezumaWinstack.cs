/*
 * Sets up and drives a slot win display that keeps one hidden sprite for each mini reel text,
 * instead of a single sprite. InitGridWithMultipleMiniReelTextCoords builds two layers of grid
 * cell sprites per reel and one faded-out text sprite per texture. SetMiniReelText later picks one
 * of those sprites by frame index and makes it visible. A payline counts as a free-spin payout
 * only when the current payline's type is BONUS.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Montezuma
{

	public class MontezumaWinstack : HydraWinstack
	{
		
		/// <summary>
		/// Filled by InitGridWithMultipleMiniReelTextCoords in texture order; SetMiniReelText
		/// indexes it by frame, so a frame must be below the number of textures passed in.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_miniReelTextSprites = new PhantomArrayList<PhantomSprite>();
		
		public MontezumaWinstack(PhantomTexture backgroundTexture, PhantomRect backgroundCoord, float cellScaleFactor) : base(backgroundTexture, backgroundCoord, cellScaleFactor)
		{
		
		}
		
		/// <summary>
		/// Needs at least two reel rects for the gap calculation, at least one mini text texture
		/// for At(0), and at least as many coords as textures. Each reel gets iNumRows + 1 cells,
		/// so 3 rows gives 4.
		/// </summary>
		public virtual void InitGridWithMultipleMiniReelTextCoords(
				PhantomTexture gridCellTexture, 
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
				PhantomPoint gridCellGlobalScale = GetScalarForGridCells(gridCellTexture, symbolDimensionsRect);
				
				iBonusMiniTextFrame = bonusFrame;
				iScatterPayMiniReelTextFrame = scatterFrame;
				iLineMiniTextFrame = lineFrame;
				
				pRects_GridReelCoords = gridReelCoordRects;
				int i;
				int j;
				
				// Gap between reel 0 and reel 1 after removing one symbol width: x 100 and 300
				// with width 180 give 20. Every cell position reuses this one gap.
				float horizontalSpaceBetweenReels = pRects_GridReelCoords[1].x - pRects_GridReelCoords[0].x - symbolDimensionsRect.w;
				
				gridCellGlobalScale.x *= fGridCellGlobalScale;
				gridCellGlobalScale.y *= fGridCellGlobalScale;
				
				for (i = 0; i < pRects_GridReelCoords.Size(); i++)
				{
					pSprites_GridCells.Add(new PhantomArrayList<PhantomSprite>());
					pSprites_GridCellsBG.Add(new PhantomArrayList<PhantomSprite>());
					for (j = 0; j < iNumRows + 1; j++)
					{
						PhantomPoint cellSpriteMidPosition = GetGridCellMidPosition(pRects_GridReelCoords[i], symbolDimensionsRect, j, horizontalSpaceBetweenReels);
						PhantomSprite cell = new PhantomSprite(gridCellTexture);
						cell.SetMidPosition(cellSpriteMidPosition);
						cell.SetXScale(gridCellGlobalScale.x);
						cell.SetYScale(gridCellGlobalScale.y);
						pSprites_GridCells[i].Add(cell);
						
						PhantomSprite cellBG = new PhantomSprite(gridCellTexture);
						cellBG.SetMidPosition(cellSpriteMidPosition);
						cellBG.SetXScale(gridCellGlobalScale.x);
						cellBG.SetYScale(gridCellGlobalScale.y);
						pSprites_GridCellsBG[i].Add(cellBG);
					}
				}
				
				for (i = 0; i < pTexture_miniReelTextTextures.Length; i++)
				{
					PhantomSprite miniTextSprite = new PhantomSprite(pTexture_miniReelTextTextures[i]);
					miniTextSprite.SetMidPosition(pList_miniReelTextCoords.At(i));
					miniTextSprite.SetScale(fMiniTextScale);
					// Starts fully transparent; SetMiniReelText raises only the chosen sprite to
					// 1, and the others keep their current fade level.
					miniTextSprite.SetFadeLevel(0.0f);
					pList_miniReelTextSprites.Add(miniTextSprite);
				}
				pSprite_MiniReelText = pList_miniReelTextSprites.At(0);
		}

		protected override void SetMiniReelText(int iMiniReelSpriteFrame)
		{
				pSprite_MiniReelText = pList_miniReelTextSprites.At(iMiniReelSpriteFrame);
				pSprite_MiniReelText.SetFadeLevel(1.0f);
		}

		protected override bool IsPaylineFreeSpinsPayout(PhantomArrayList<int> symbolIndicesInPayline)
		{
				// The symbol indices are not read; only currentPayline's type decides the result.
				return currentPayline.winningLineType == WinningLineTypes.BONUS;
		}
		
	}
}
