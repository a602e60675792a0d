/*
 * Adds colored backdrops to a reel set while its winning lines cycle. One plain sprite per reel
 * and row is tinted with each line's paybox color, and an info-box sprite shows the same color.
 * SetPaylinesToCycle shows the first winning line at once and arms a timer; UpdatePaylineCycle
 * moves to the next line each time that timer finishes. Both paths go through
 * ColorBackgroundSprites. SetupBackgroundColorSprites and SetupInfoBoxBackgroundSprite must run
 * before either path, because the reset and tint steps use both sets of sprites.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
{
using System.Xml.Serialization;
using UnityEngine;
public class HydraRoyalSeriesReelSet : HydraReelSet
{
	/// <summary>
	/// Indexed [reel][row] with rows counted from 0, while winning lines and GetSymbolMidPosition
	/// count rows from 1.
	/// </summary>
	protected PhantomSprite[][] pSprites_BackgroundColors ;
	protected PhantomSprite pSprite_InfoBoxBackground ;
	protected int iReelCount ;
	protected int iRowCount ;
	protected int iCurrentColor = 0 ;

	protected PhantomColor pColor_ReelplateBackground ;

	public HydraRoyalSeriesReelSet() : base() { }

	public void SetupBackgroundColorSprites( PhantomTexture pTexture_WhiteBox, PhantomColor pColor_BackGroundColor, int iReelInput, int iRowInput, float fSymbolWidth, float fSymbolHeight )
	{
		iReelCount = iReelInput ;
		iRowCount = iRowInput ;
		pColor_ReelplateBackground = pColor_BackGroundColor ;
		pSprites_BackgroundColors = new PhantomSprite[iReelCount][] ;
		for ( int i = 0 ; i < iReelCount ; i++ )
		{
			pSprites_BackgroundColors[i] = new PhantomSprite[iRowCount] ;
			for ( int j = 0 ; j < iRowCount ; j++ )
			{
				pSprites_BackgroundColors[i][j] = new PhantomSprite() ;
				pSprites_BackgroundColors[i][j].CreateFromPhantomTexture( pTexture_WhiteBox ) ;
				pSprites_BackgroundColors[i][j].SetColor( pColor_ReelplateBackground ) ;
				// j + 1 turns this 0-based row into the 1-based row that GetSymbolMidPosition
				// takes.
				pSprites_BackgroundColors[i][j].SetMidPosition( GetSymbolMidPosition( i, j+1 ) ) ;
				pSprites_BackgroundColors[i][j].SetDesiredDimensions( fSymbolWidth, fSymbolHeight ) ;
			}
		}
	}

	public void RenderBackgroundColorSprites()
	{
		// Skipped entirely while the reel set is hidden, so sprite updates pause as well.
		if ( bIsVisible )
		{
			for ( int i = 0 ; i < iReelCount ; i++ )
			{
				for ( int j = 0 ; j < iRowCount ; j++ )
				{
					pSprites_BackgroundColors[i][j].Update() ;
					pSprites_BackgroundColors[i][j].Draw() ;
				}
			}
		}
	}

	public virtual void ResetBackgroundSprites()
	{
		for ( int i = 0 ; i < iReelCount ; i++ )
		{
			for ( int j = 0 ; j < iRowCount ; j++ )
			{
				pSprites_BackgroundColors[i][j].SetColor( pColor_ReelplateBackground ) ;
			}
		}
		pSprite_InfoBoxBackground.SetFadeLevel( 0.0f ) ;
	}

	public virtual void ColorBackgroundSprites( WinningLineInfo currentWinningLine )
	{
		int r = 0;
		int s = 0;
		int t = 0;

		// Every cell returns to the plain background before the new line is tinted, so only the
		// current line's cells stay colored.
		ResetBackgroundSprites();

		// A payline index of -1 means there is no payline shape; the listed symbolsOfInterest give
		// the reel and 1-based row of each cell directly.
		if (currentWinningLine.paylineIndex == -1 )
		{
			for ( t = 0 ; t < currentWinningLine.symbolsOfInterest.Size() ; t++ )
			{
				r = currentWinningLine.symbolsOfInterest.At(t).reel;
				s = currentWinningLine.symbolsOfInterest.At(t).row-1;
				pSprites_BackgroundColors[r][s].SetColor( currentWinningLine.payboxColor ) ;
			}
		}
		else
		{
			// For a payline, the winners run from reel 0 across the first winningSymbolCount
			// reels, and the shape gives each reel's 1-based row. Example: shape {2,1,1,3,2} with
			// 3 winners colors cells [0][1], [1][0] and [2][0].
			for (t = 0; t < currentWinningLine.winningSymbolCount; t++)
			{
				r = t ;
				s = GetPaylineShape ( currentWinningLine.paylineIndex )[r]-1 ;
				pSprites_BackgroundColors[r][s].SetColor( currentWinningLine.payboxColor ) ;
			}
		}
		pSprite_InfoBoxBackground.SetColor( currentWinningLine.payboxColor ) ;
		pSprite_InfoBoxBackground.SetFadeLevel( 1.0f ) ;
	}

	public override void SetPaylinesToCycle( float delay)
	{
		float CurrentTime = PhantomUtil.PhantomGetTimeMS() ;

		bCyclePaylines = true;
		fPaylineCycleDelay = delay;
		iCurrentWinningLineIndex = 0;
		bShownAllWinningPaylines = false;
		// The delay defaults to the fixed cycle delay and is replaced by the line's longest
		// animation when the constant rate is off.
		float infoBoxCycleDelay = fPaylineCycleDelay ;

		if ( pCurrentWinningLines.Size() > 0 )
		{
			WinningLineInfo currentLine = pCurrentWinningLines.At( iCurrentWinningLineIndex ) ;
			paylineRenderer.Reset() ;
			paylineRenderer.CreatePayline( currentLine ) ;
			ColorBackgroundSprites( currentLine ) ;

			currentLine.SetAllWinningSymbolsToAnimate();
			SetMessageText(	currentLine.text, new PhantomColor( 1.0f, 1.0f, 1.0f, 1.0f ) ) ;

			if ( !bUseConstantPaylineCycleRate )
				infoBoxCycleDelay = currentLine.GetLongestAnimationInPayline() ;

			// Clearing first drops any wait left over from an earlier cycle before the first
			// line's wait is queued.
			pSprite_PaylineCycleTimer.ClearActionsQueue() ;
			pSprite_PaylineCycleTimer.QueueDummyAction( CurrentTime, infoBoxCycleDelay ) ;
		}

		if ( bBroadcastLineInfo && iCurrentWinningLineIndex < pCurrentWinningLines.Size() )
			SlotEventDispatcher.Broadcast( new SlotEventShowWinningLine( pCurrentWinningLines, iCurrentWinningLineIndex, false ) );
	}

	public override void UpdatePaylineCycle()
	{
		float CurrentTime = PhantomUtil.PhantomGetTimeMS() ;

		if ( bCyclePaylines && pSprite_PaylineCycleTimer.ActionsComplete() )
		{
			// The index moves on before the broadcast, so listeners get the line about to be
			// shown. Once the index passes the last line, no further wait is queued.
			iCurrentWinningLineIndex += 1;

			if ( bBroadcastLineInfo && iCurrentWinningLineIndex < pCurrentWinningLines.Size() )
				SlotEventDispatcher.Broadcast( new SlotEventShowWinningLine( pCurrentWinningLines, iCurrentWinningLineIndex, false ) ) ;

			if ( iCurrentWinningLineIndex > pCurrentWinningLines.Size() - 1 )
				bShownAllWinningPaylines = true;

			if ( !bShownAllWinningPaylines )
			{
				WinningLineInfo currentLine = pCurrentWinningLines.At( iCurrentWinningLineIndex ) ;
				currentLine.SetAllWinningSymbolsToAnimate();
				paylineRenderer.Reset();
				paylineRenderer.CreatePayline( currentLine );
				ColorBackgroundSprites( currentLine ) ;
				SetMessageText(currentLine.text, new PhantomColor( 1.0f, 1.0f, 1.0f, 1.0f ));
				float infoBoxCycleDelay = fPaylineCycleDelay ;

				if ( !bUseConstantPaylineCycleRate )
					infoBoxCycleDelay  = currentLine.GetLongestAnimationInPayline() ;

				pSprite_PaylineCycleTimer.QueueDummyAction( CurrentTime, infoBoxCycleDelay ) ;
			}
		}
	}

	public void SetupInfoBoxBackgroundSprite( PhantomTexture pTexture_WhiteInfoBox, PhantomPoint InfoboxMidPosition )
	{
		// Starts hidden; ColorBackgroundSprites shows it and ResetBackgroundSprites hides it
		// again.
		pSprite_InfoBoxBackground = new PhantomSprite() ;
		pSprite_InfoBoxBackground.CreateFromPhantomTexture( pTexture_WhiteInfoBox ) ;
		pSprite_InfoBoxBackground.SetMidPosition( InfoboxMidPosition ) ;
		pSprite_InfoBoxBackground.SetFadeLevel( 0 ) ;
	}

	public void RenderInfoBoxBackgroundColorSprites()
	{
		pSprite_InfoBoxBackground.Update() ;
		pSprite_InfoBoxBackground.Draw() ;
	}
}//HydraRoyalSeriesReelSet
}//RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
