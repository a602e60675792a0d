/*
 * Adds colored cell backgrounds and an info-box background to the HydraReelSet reels, and ties
 * them to payline cycling. SetupBackgroundColorSprites builds one sprite per reel and row, and
 * SetupInfoBoxBackgroundSprite builds the info-box sprite; both must run before any reset or
 * coloring, because ResetBackgroundSprites touches both. Each time SetPaylinesToCycle or
 * UpdatePaylineCycle shows a winning line, ColorBackgroundSprites resets every cell to the
 * reel-plate color, then tints that line's cells and the info box with its paybox color. The
 * render methods draw the sprites each frame.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
{
	/// <summary>
	/// Set of reels that make the main reels of the Royal Series slot game.
	/// </summary>
	public class HydraRoyalSeriesReelSetHD : HydraReelSet
	{
		#region Fields
		
		/// <summary>
		/// Indexed as [reel][row] with 0-based rows, while symbol positions and payline shapes use
		/// 1-based rows.
		/// </summary>
		protected PhantomSprite	[][] 	pSprites_BackgroundColors;
		protected PhantomSprite 		pSprite_InfoBoxBackground;
		protected PhantomColor			pColor_ReelplateBackground;
		
		/// <summary>
		/// Set by SetupBackgroundColorSprites; the render and reset loops run over these sizes.
		/// </summary>
		protected int					iReelCount;
		protected int					iRowCount;
		
		protected int 				iCurrentColor					= 0;
		
		#endregion
		
		/// <summary>
		/// Initializes a new instance of the <see cref="HydraRoyalSeriesReelSetHD"/> class.
		/// </summary>
		public HydraRoyalSeriesReelSetHD() : base(
		)
		{
		}
		
		public void SetupBackgroundColorSprites(PhantomTexture pTexture_WhiteBox, PhantomColor pColor_BackGroundColor, int iReelInput, int iRowInput, float fSymbolWidth, float fSymbolHeight)
		{
			iReelCount = iReelInput;
			iRowCount = iRowInput;
			
			pColor_ReelplateBackground = pColor_BackGroundColor;
			
			pSprites_BackgroundColors = new PhantomSprite[iReelCount][];
			for (int iReelNum = 0; iReelNum < iReelCount; iReelNum++)
			{
				pSprites_BackgroundColors[iReelNum] = new PhantomSprite[iRowCount];
				for (int iMatrixRow = 0; iMatrixRow < iRowCount; iMatrixRow++)
				{
					pSprites_BackgroundColors[iReelNum][iMatrixRow] = new PhantomSprite();
					this.pSprites_BackgroundColors[iReelNum][iMatrixRow].CreateFromPhantomTexture(pTexture_WhiteBox);
					
					pSprites_BackgroundColors[iReelNum][iMatrixRow].SetColor(pColor_ReelplateBackground);
					
					// GetSymbolMidPosition takes a 1-based row, so grid row 0 sits on the symbol
					// at row 1.
					PhantomPoint symbolPosition = GetSymbolMidPosition(iReelNum, iMatrixRow+1);
					pSprites_BackgroundColors[iReelNum][iMatrixRow].SetMidPosition(symbolPosition);
					
					pSprites_BackgroundColors[iReelNum][iMatrixRow].SetDesiredDimensions(fSymbolWidth, fSymbolHeight);
				}
			}
		}
		
		public void RenderBackgroundColorSprites()
		{
			// Nothing is drawn while the reel set is hidden.
			if (this.bIsVisible == true)
			{
				for (int iReelNum = 0; iReelNum < iReelCount; iReelNum++)
				{
					for (int iMatrixRow = 0; iMatrixRow < iRowCount; iMatrixRow++)
					{
						// Each cell is clipped to its own reel's rectangle, and the clip is set
						// and unset around every single draw.
						PhantomRect clipRect = this.pListReels.At(iReelNum).GetClipRect();
						DrawUtils.SetClipRect(clipRect);
						pSprites_BackgroundColors[iReelNum][iMatrixRow].Update();
						pSprites_BackgroundColors[iReelNum][iMatrixRow].Draw();
						DrawUtils.UnSetClipRect();
					}
				}
			}
		}
		
		public virtual void ResetBackgroundSprites()
		{
			for (int iReelNum = 0; iReelNum < iReelCount; iReelNum++)
			{
				for (int iMatrixRow = 0; iMatrixRow < iRowCount; iMatrixRow++)
				{
					pSprites_BackgroundColors[iReelNum][iMatrixRow].SetColor(pColor_ReelplateBackground);
				}
			}
			
			// Also hides the info-box background, so SetupInfoBoxBackgroundSprite must have run
			// before this.
			pSprite_InfoBoxBackground.SetFadeLevel(0.0f);
		}
		
		public virtual void ColorBackgroundSprites(WinningLineInfo currentWinningLine)
		{
			int iReelIndex = 0;
			int iMatrixRow = 0;
			
			// Starting from a full reset means only the current line's cells end up tinted.
			ResetBackgroundSprites();
			
			PhantomColor paytableColor = currentWinningLine.payboxColor;
			// A paylineIndex of -1 marks a win given as a list of symbol positions instead of a
			// payline; each listed position is tinted after converting its 1-based row.
			if (currentWinningLine.paylineIndex == -1)
			{
				PhantomArrayList<SlotSymbolPosition> winningSymbols = currentWinningLine.symbolsOfInterest;
				for(int i = 0; i < winningSymbols.Size(); i++)
				{
					SlotSymbolPosition symbolOfInterest = currentWinningLine.symbolsOfInterest.At(i);
					
					iReelIndex = symbolOfInterest.reel;
					iMatrixRow =  symbolOfInterest.row-1;
					
					pSprites_BackgroundColors[iReelIndex][iMatrixRow].SetColor(paytableColor);
				}
			}
			else
			{
				// Line wins tint the first winningSymbolCount reels from the left along the
				// payline shape. Example: with shape {2, 2, 1, 3, 3} and 3 winning symbols, the
				// tinted cells are reel 0 row 1, reel 1 row 1 and reel 2 row 0.
				int winningSymbolCount = currentWinningLine.winningSymbolCount;
				for(int i = 0; i < winningSymbolCount; i++)
				{
					iReelIndex = i;
					int paylineIndex = currentWinningLine.paylineIndex;
					
					int[] paylineShape = GetPaylineShape(paylineIndex);
					
					iMatrixRow =  paylineShape[iReelIndex]-1;
					
					pSprites_BackgroundColors[iReelIndex][iMatrixRow].SetColor(paytableColor);
				}
			}	
			
			// The info box takes the same color and becomes fully visible.
			pSprite_InfoBoxBackground.SetColor(paytableColor);
			pSprite_InfoBoxBackground.SetFadeLevel(1.0f);
		}
		
		public override void SetPaylinesToCycle(float delay)
		{
			// Shows the first winning line at once and queues a wait on the cycle timer;
			// UpdatePaylineCycle moves to the next line when that wait completes.
			float fCurTimeMS = PhantomUtil.PhantomGetTimeMS();
			this.bCyclePaylines = true;
			this.fPaylineCycleDelay = delay;
			this.iCurrentWinningLineIndex = 0;
			this.bShownAllWinningPaylines = false;
			float waitTime = this.fPaylineCycleDelay;
			// With no winning lines, nothing is shown and the timer is left as it is.
			if (this.pCurrentWinningLines.Size() > 0)
			{
				WinningLineInfo winLine = this.pCurrentWinningLines.At(this.iCurrentWinningLineIndex);
				this.paylineRenderer.Reset();
				this.paylineRenderer.CreatePayline(winLine);
				
				ColorBackgroundSprites(winLine);
				
				winLine.SetAllWinningSymbolsToAnimate();
				SetMessageText(winLine.text, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
				// Unless a constant rate is set, the wait lasts as long as the line's longest
				// symbol animation instead of the given delay.
				if (!this.bUseConstantPaylineCycleRate)
				{
					waitTime = winLine.GetLongestAnimationInPayline();
				}
				
				// Clearing the timer first drops any wait left from an earlier cycle.
				pSprite_PaylineCycleTimer.ClearActionsQueue();		
				pSprite_PaylineCycleTimer.QueueDummyAction(fCurTimeMS, waitTime);
			}
			
			if(this.bBroadcastLineInfo)
			{
				if(this.iCurrentWinningLineIndex < this.pCurrentWinningLines.Size())
				{
					SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(this.pCurrentWinningLines,this.iCurrentWinningLineIndex,false));
				}
			}
		}
		
		/// <summary>
		/// Render (animate).
		/// </summary>
		public override void UpdatePaylineCycle()
		{
			float fCurTimeMS = PhantomUtil.PhantomGetTimeMS();
			// Advances only after the queued wait has finished. The index moves first, so both the
			// broadcast and the end check below see the next line.
			if (this.bCyclePaylines && this.pSprite_PaylineCycleTimer.ActionsComplete())
			{
				this.iCurrentWinningLineIndex++;
				if(this.bBroadcastLineInfo)
				{
					if(this.iCurrentWinningLineIndex < this.pCurrentWinningLines.Size())
					{
						SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(this.pCurrentWinningLines,this.iCurrentWinningLineIndex,false));
					}
				}
				// Once the index passes the last line, the cycle is marked complete and no further
				// wait is queued.
				if (this.iCurrentWinningLineIndex > (this.pCurrentWinningLines.Size()-1))
				{
					this.bShownAllWinningPaylines = true;
				}
				if (!this.bShownAllWinningPaylines)
				{
					WinningLineInfo winLine = this.pCurrentWinningLines.At(this.iCurrentWinningLineIndex);
					
					winLine.SetAllWinningSymbolsToAnimate();
					
					this.paylineRenderer.Reset();
					this.paylineRenderer.CreatePayline(winLine);
					
					ColorBackgroundSprites(winLine);
					
					SetMessageText(winLine.text,new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
					
					float waitTime = this.fPaylineCycleDelay;
					if (!this.bUseConstantPaylineCycleRate)
					{
						waitTime = winLine.GetLongestAnimationInPayline();
					}
					pSprite_PaylineCycleTimer.QueueDummyAction(fCurTimeMS, waitTime);
				}
			}
		}
		
		public void SetupInfoBoxBackgroundSprite(PhantomTexture pTexture_WhiteInfoBox, PhantomPoint InfoboxMidPosition)
		{
			// Created at its texture's own size, unlike the cells, and hidden until a line colors
			// it.
			this.pSprite_InfoBoxBackground = new PhantomSprite();
			this.pSprite_InfoBoxBackground.CreateFromPhantomTexture(pTexture_WhiteInfoBox);
			this.pSprite_InfoBoxBackground.SetMidPosition(InfoboxMidPosition);
			this.pSprite_InfoBoxBackground.SetFadeLevel(0.0f);
		}
		
		public void RenderInfoBoxBackgroundColorSprites()
		{
			// Drawn whether or not bIsVisible is set.
			pSprite_InfoBoxBackground.Update();
			pSprite_InfoBoxBackground.Draw();
		}
	}
}
