/*
 * Runs the Royal Series win celebration. It picks a count-up duration and tier from how many times
 * the total bet was won, flashes a colored sprite over the reel plate through a list of colors
 * while a big-win sound plays, and can skip the count-up for the payout that follows the end of
 * free spins. GetCountupDuration sets iBangupIndex, which GetCelebrationSample and
 * StopCreditCounterLoop then read, so it must run first for each win. SetupCelebrationSprites,
 * SetBigWinSound and SetBangups must be called before a big win starts or a bangup is fetched.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
{
using System.Xml.Serialization;
using UnityEngine;
public class HydraRoyalSeriesCelebrations : HydraSlotCelebrations
{
	// Sprite stuff
	protected bool bIsAnimatingBigWin = false ;
	protected PhantomSprite pSprite_ReelPlateTopCelebration = new PhantomSprite() ;
	protected int iCurrentBigWinSkittleColor = 0 ;
	/// <summary>
	/// Set by SetupCelebrationSprites. Index 0 is the resting color, and the flash steps through
	/// the whole array.
	/// </summary>
	protected PhantomColor[] pColors_BigWinColors ;

	//Sound Stuff
	protected PhantomSample pSample_BigWin ;
	protected PhantomSample[] pSample_Bangups = new PhantomSample[6];
	/// <summary>
	/// Count-up tier from 1 to 6, set by GetCountupDuration; it stays -1 until the first win has
	/// been measured.
	/// </summary>
	protected int iBangupIndex = -1 ;

	protected bool bDoesFreeSpinWinCountupInstantly = false;
	/// <summary>
	/// One-shot flag. HandleFreeSpinsEnded sets it, and whichever of GetCountupDuration or
	/// HandleSlotPaidOut reads it first clears it.
	/// </summary>
	protected bool bCountupThisWinInstantly = false;

	public HydraRoyalSeriesCelebrations( bool showingCash ) : base( showingCash ) { }

	public void SetupCelebrationSprites (  PhantomTexture pTexture_Whitebox,
										   PhantomRect pRect_WhiteBoxDimensions,
										   PhantomColor[] pColors_Input )
	{
		pColors_BigWinColors = pColors_Input ;

		pSprite_ReelPlateTopCelebration.CreateFromPhantomTexture( pTexture_Whitebox ) ;
		pSprite_ReelPlateTopCelebration.SetMidPosition( pRect_WhiteBoxDimensions.Center() ) ;
		pSprite_ReelPlateTopCelebration.SetDesiredDimensions( pRect_WhiteBoxDimensions.w, pRect_WhiteBoxDimensions.h ) ;
		pSprite_ReelPlateTopCelebration.SetColor( pColors_BigWinColors[0] ) ;
		// Starts fully faded out; StartBigWin raises the fade to 1 to show it.
		pSprite_ReelPlateTopCelebration.SetFadeLevel( 0.0f ) ;
	}

	public virtual void SetBigWinSound(PhantomSample pSample )
	{
		pSample_BigWin = pSample ;
	}

	protected override void InitThresholdLevels()
	{
		// Only level 1 gets the low threshold of 50; levels 2 to 4 share one very large value.
		fThresholds[1] = 50.0f ;
		fThresholds[2] = 30000000000000000000.0f ;
		fThresholds[3] = 30000000000000000000.0f ;
		fThresholds[4] = 30000000000000000000.0f ;
	}

	protected override float GetCountupDuration( long betAmount, long totalWinAmount )
	{
		float fCountUpDuration = 0.0f ;

		if ( bCountupThisWinInstantly )
		{
    		// Because the flag is cleared here, only one count-up is made instant. iBangupIndex
    		// keeps its previous value.
    		bCountupThisWinInstantly = false;
			return fCountUpDuration;
		}

		// The multiple is taken against GetTotalBetAmount(). Example: a win of 500 on a total bet
		// of 100 gives 5.0, which falls in the 3.333 band, so the tier is 3 and the duration 5704.
		// With a zero bet, a positive win gives infinity (tier 6) and a zero win gives NaN, which
		// fails every test (tier 1).
		float winMulti = ((float)totalWinAmount) / ((float)GetTotalBetAmount());

		iBangupIndex = 0 ;
		if ( winMulti >= 30 )
			iBangupIndex = 6 ;
		else if ( winMulti >= 16.667f )
			iBangupIndex = 5 ;
		else if ( winMulti >= 8.333f )
			iBangupIndex = 4 ;
		else if ( winMulti >= 3.333f )
			iBangupIndex = 3 ;
		else if ( winMulti >= 2.667f )
			iBangupIndex = 2 ;
		else
			iBangupIndex = 1 ;

		switch ( iBangupIndex )
		{
			case 1 :
			default :
				fCountUpDuration = 292.0f ;
				break ;
			case 2 :
				fCountUpDuration = 573.0f ;
				break ;
			case 3 :
				fCountUpDuration = 5704.0f ;
				break ;
			case 4 :
				fCountUpDuration = 6000.0f ;
				break ;
			case 5 :
				fCountUpDuration = 12738.0f ;
				break ;
			case 6 :
				fCountUpDuration = 19305.0f ;
				break ;
		}

		return fCountUpDuration ;
	}

	protected override PhantomSample GetCelebrationSample( int iCelebrationLevel )
	{
		// Reads slot iBangupIndex - 1, so tiers 1 to 6 map to the six bangup slots 0 to 5.
		if ( pSample_Bangups[iBangupIndex-1] != null)
			return pSample_Bangups[iBangupIndex-1] ;
		else
			return null ;
	}

	public void SetBangups( PhantomSample[] pBangUps )
	{
		pSample_Bangups = pBangUps ;
	}

	public virtual void StartBigWin()
	{
		bIsAnimatingBigWin = true ;
		pSprite_ReelPlateTopCelebration.SetFadeLevel( 1.0f ) ;
		// pSample_BigWin must already have been set through SetBigWinSound.
		pSample_BigWin.Play() ;
	}

	protected override void HandleMainAreaTextures()
	{
		// Any celebration level of 1 or higher starts the big-win flash.
		if ( 1 <= iCurrentCelebrationLevel )
			StartBigWin() ;
	}

	protected override void HandleFreeSpinsStarted( SlotEvent e )
	{
		// Does not call the base handler. It sets free-spin mode itself and starts the win meter
		// at the event's iFreeSpinWinOffset.
		SlotEventFreeSpinsStarted slotEvent = (SlotEventFreeSpinsStarted)e ;
		SetDoingFreeSpins(true) ;
		m_Accumulator_winAmount.iCurrentValue = slotEvent.iFreeSpinWinOffset;
		if ( pSprite_WinAmount != null )
		{
			if ( pFont_FS_WinAmount != null )
			{
				pSprite_WinAmount.SetFont( pFont_FS_WinAmount ) ;
				pSprite_WinAmount.SetFadeLevel( 1.0f ) ;
			}

			// Moves the win display to the second celebration rect and limits it to that rect's
			// width, whether or not a free-spin font is set.
			pSprite_WinAmount.SetMidPosition( pList_CelebrationRects[1].Center() ) ;
			pSprite_WinAmount.SetDrawWithinWidth( pList_CelebrationRects[1].w ) ;
		}
	}

	protected override void HandleFreeSpinsEnded( SlotEvent e )
	{
		base.HandleFreeSpinsEnded( e ) ;

		// Runs the base handling first, then arms the instant count-up only if
		// SetDoesFreeSpinWinsCountupInstantly turned it on.
		if ( bDoesFreeSpinWinCountupInstantly )
			bCountupThisWinInstantly = true ;
	}

	protected override void HandleSlotPaidOut(	int gameType,
													long credits,
													long betAmount,
													SlotMachineDenominations denom,
													bool bDreamWorld,
													bool bDoingFreeSpins,
													bool bPaidForSpin )
	{
		// While the flag is armed, the base payout handling is skipped for this one payout and the
		// flag is consumed.
		if ( !bCountupThisWinInstantly )
			base.HandleSlotPaidOut( gameType, credits, betAmount, denom, bDreamWorld, bDoingFreeSpins, bPaidForSpin ) ;
		else
			bCountupThisWinInstantly = false ;
	}

	protected override void StopMainAreaCelebrations()
	{
		// Returns at once unless a big win is animating, so repeat calls do nothing.
		if ( !bIsAnimatingBigWin )
			return ;

		// Clearing the queue first stops any color shift in progress. The sprite is then set back
		// to color 0 and hidden, and the big-win sound fades out.
		pSprite_ReelPlateTopCelebration.ClearActionsQueue() ;
		pSprite_ReelPlateTopCelebration.SetColor( pColors_BigWinColors[0] ) ;
		pSprite_ReelPlateTopCelebration.SetFadeLevel( 0.0f ) ;
		pSample_BigWin.SetFadeOut( 500.0f ) ;
		bIsAnimatingBigWin = false ;
	}

	public virtual void RenderReelPlateTopCelebration()
	{
		float CurrentTime = PhantomUtil.PhantomGetTimeMS() ;
		// A new shift is queued only after the previous one completes, one color step at a time
		// with wrap-around. With three colors the shifts go 0→1, 1→2, 2→0. Update and Draw run
		// every call, even while the sprite is faded out.
		if ( bIsAnimatingBigWin && pSprite_ReelPlateTopCelebration.ActionsComplete() )
		{
			if ( iCurrentBigWinSkittleColor == pColors_BigWinColors.Length - 1 )
			{
				pSprite_ReelPlateTopCelebration.QueueColorShift(	CurrentTime,
																	pColors_BigWinColors[iCurrentBigWinSkittleColor],
																	pColors_BigWinColors[0],
																	10 ) ;
				iCurrentBigWinSkittleColor = 0 ;
			}
			else
			{
				pSprite_ReelPlateTopCelebration.QueueColorShift(	CurrentTime,
																	pColors_BigWinColors[iCurrentBigWinSkittleColor],
																	pColors_BigWinColors[iCurrentBigWinSkittleColor+1],
																	10 ) ;
				iCurrentBigWinSkittleColor++ ;
			}
		}

		pSprite_ReelPlateTopCelebration.Update() ;
		pSprite_ReelPlateTopCelebration.Draw() ;
	}

	public override void StopCreditCounterLoop()
	{
		base.StopCreditCounterLoop() ;
		// Fades the clip for the current tier; this is skipped before any count-up has set
		// iBangupIndex.
		if ( pSample_Bangups != null && iBangupIndex > 0 )
		{
			pSample_Bangups[iBangupIndex-1].SetFadeOut( 500f );
		}
		qc.ClearActionsQueue() ;
	}

	public void SetDoesFreeSpinWinsCountupInstantly(bool bCountupInstantly)
	{
		bDoesFreeSpinWinCountupInstantly = bCountupInstantly;
	}

	protected override void PlayPayingOutSound( bool m_bDoingFreeSpins )
	{
		float currentTime = PhantomUtil.PhantomGetTimeMS();

		// For counter-loop levels, the loop, stinger and beat time go to m_pSlotCounterLoop. Other
		// levels queue the one-shot bangup on qc at the current time.
		if ( IsCounterLoop( iCurrentCelebrationLevel ) )
		{
			PhantomSample pLoop = GetCounterLoop( iCurrentCelebrationLevel ) ;
			PhantomSample pStinger = GetStinger( iCurrentCelebrationLevel ) ;

			if ( m_pSlotCounterLoop != null && pLoop != null )
				m_pSlotCounterLoop.Start( pLoop, pStinger, GetCounterLoopBeatTime( iCurrentCelebrationLevel ) ) ;
		}
		else
		{
			PhantomSample pSound = GetCelebrationSample( iCurrentCelebrationLevel ) ;

			if ( pSound != null )
				qc.QueuePlaySound( currentTime, pSound ) ;
		}
	}
}//HydraRoyalSeriesCelebrations
}//RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
