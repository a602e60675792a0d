/*
 * Plays the mega-wild feature on a reel set as a timed sequence of states: shrink, expand, hide
 * symbols, trigger, end. Init resets per-spin data and places a shrink sprite on each reel showing
 * a source symbol (indices 0 to 3). It then advances into the shrink state. Each handler starts
 * its animations and restarts one shared timer, and that timer's expiry advances the state
 * manager. The shrink step spreads wild behaviour and pay to neighbouring reels, then records full
 * and partial wild reels; these decide between one wide sprite and per-reel sprites. The owner
 * must call Update and Draw each frame, and can poll IsFinished.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SnowMaiden {
	public class SnowMaidenMegaWildsBonus {
		
		/// <summary>
		/// Shrink sprites are added in reel order, one per qualifying reel. A list index is
		/// therefore not a reel number when some reels have no source symbol.
		/// </summary>
		private List<PhantomSprite> list_WildShrinkdowns;
		private List<PhantomSprite> list_WildExpand;
		private List<PhantomSprite> list_WildTrigger;
		/// <summary>
		/// A single wide sprite covers a merged run of reels. Otherwise it stays an empty
		/// PhantomSprite, so Update and Draw need no null check.
		/// </summary>
		private PhantomSprite pSprite_ExpandingWild;
		private PhantomSprite pSprite_TriggerWild;
		
		/// <summary>
		/// STATE_INIT has no handler and is where the order starts; IsFinished tests for STATE_END.
		/// </summary>
		private const int STATE_INIT = -1;
		private const int STATE_PERFORM_SHRINK = 0;
		private const int STATE_EXPAND = 1;
		private const int STATE_CHANGE_WILDS = 2;
		private const int STATE_TRIGGER = 3;
		private const int STATE_END = 4;
		
		private HydraReelSet pSet;
		private SnowMaidenAssetMap pAssetMap;
		private SnowMaidenCelebrations pCelebrate;
		private SnowMaidenMathModel pMathmodel;
		/// <summary>
		/// Counts the full-wild reels in the current run, as computed by
		/// CalculateConsecutiveInformation.
		/// </summary>
		private int iNumberOfConsecutiveWildReels = 0;
		
		/// <summary>
		/// Vertical offsets indexed by source symbol index 0 to 3, so at least four entries are
		/// needed.
		/// </summary>
		private float[] tallWildOffsets;
		private StateManager pStateManager;
		/// <summary>
		/// One timer is shared by every state, and each handler restarts it with that state's wait.
		/// </summary>
		private int iTimerID_AdvanceState = -1;
		
		/// <summary>
		/// Recomputed in the shrink step. When false, the trigger step only waits and moves on.
		/// </summary>
		private bool bShouldAnimateTrigger = true;
		/// <summary>
		/// Per-reel flags with five entries, reallocated in every Init.
		/// </summary>
		private bool[] bIsFullReel;
		private bool[] bIsPartial;
		/// <summary>
		/// Picks which side the wide sprite centres on and which reels the three-reel check
		/// inspects.
		/// </summary>
		private int iFirstConsecReel = -1; //we start with -1
		
		/// <summary>
		/// Centres for a four-reel run: rect 4's centre shifted left, or rect 2's centre shifted
		/// right, by half of rect 10's x.
		/// </summary>
		private PhantomPoint pPointRight;
		private PhantomPoint pPointLeft;
		
		private bool bIsBase;
		
		/// <summary>
		/// Set in the shrink step; they gate the squeeze and unicorn sounds in the base game.
		/// </summary>
		private bool bIsFiveOfAKind;
		private bool bIsBigWin;
		
		private long lTotalBetAmount;
		private long lBetPerLine;
		
		public SnowMaidenMegaWildsBonus( HydraReelSet pSetToMonitor, SnowMaidenAssetMap pAMap, SnowMaidenCelebrations pCelebrations, float[] tallWildOffsetsToUse, bool bIsMain, SnowMaidenMathModel mathModel ) {
			pAssetMap = pAMap;
			pMathmodel = mathModel;
			pSet = pSetToMonitor;
			pCelebrate = pCelebrations;
			bIsBase = bIsMain;
			tallWildOffsets = tallWildOffsetsToUse;
			list_WildShrinkdowns = new List<PhantomSprite>();
			list_WildExpand = new List<PhantomSprite>();
			list_WildTrigger = new List<PhantomSprite>();
			
			pSprite_ExpandingWild = new PhantomSprite();
			pSprite_TriggerWild = new PhantomSprite();
			
			pStateManager = new StateManager();
			
			// Every handler is registered under type 0. STATE_END has a null handler, so reaching
			// it stops the sequence.
			pStateManager.AddStateIDToStateType( 0, STATE_PERFORM_SHRINK, PerformShrinkDown );
			pStateManager.AddStateIDToStateType( 0, STATE_EXPAND, PerformExpansion );
			pStateManager.AddStateIDToStateType( 0, STATE_CHANGE_WILDS, SetSymbolVisiblity );
			pStateManager.AddStateIDToStateType( 0, STATE_TRIGGER, PerformTrigger );
			pStateManager.AddStateIDToStateType( 0, STATE_END, null );
			
			pStateManager.AddStateToOrder( STATE_INIT );
			pStateManager.AddStateToOrder( STATE_PERFORM_SHRINK );
			pStateManager.AddStateToOrder( STATE_EXPAND );
			pStateManager.AddStateToOrder( STATE_CHANGE_WILDS );
			pStateManager.AddStateToOrder( STATE_TRIGGER );
			pStateManager.AddStateToOrder( STATE_END );
			
			float fOneWildWide = pAssetMap.pCoordLoader_.GetRect(10).x * 0.5f;
			pPointRight = new PhantomPoint( pAssetMap.pCoordLoader_.GetRect(4).Center().x - fOneWildWide, pAssetMap.pCoordLoader_.GetRect(4).Center().y );
			pPointLeft = new PhantomPoint( pAssetMap.pCoordLoader_.GetRect(2).Center().x + fOneWildWide, pAssetMap.pCoordLoader_.GetRect(2).Center().y );
			
			// The timer is created once, and its expiry calls AdvanceState; each StartTimer below
			// reuses this ID.
			iTimerID_AdvanceState = HydraTime.InitializeTimer( iTimerID_AdvanceState, pStateManager.AdvanceState );
		}
		
		/// <summary>
		/// Reads the symbols currently on the reels, so the spin result must already be in place.
		/// </summary>
		public void Init( long lTotalBet, long iBetPerLine ) {	
			lTotalBetAmount = lTotalBet;
			iNumberOfConsecutiveWildReels = 0;
			iFirstConsecReel = -1;
			lBetPerLine = iBetPerLine;
			list_WildShrinkdowns.Clear();
			list_WildExpand.Clear();
			list_WildTrigger.Clear();
			bIsBigWin = false;
			bIsFiveOfAKind = false;
			bIsFullReel = new bool[5];
			bIsPartial = new bool[5];
			for( int i = 0; i < bIsFullReel.Length; i++) {
				bIsFullReel[i] = false;
				bIsPartial[i] = false;
			}
			
			for( int i = 0; i < pSet.GetNumberOfReels(); i++ ) {	
				HydraSlotReel pReel = pSet.GetReel( i );
				// The first and last rows are skipped. The break keeps at most one shrink sprite
				// per reel, at the topmost source row.
				for( int j = 1; j < pReel.slotSymbols.Length - 1; j++ ) {
					if( pReel.slotSymbols[j].GetIndex() >= 0 && pReel.slotSymbols[j].GetIndex() <= 3 ) {
						CreateShrinkDownSpriteForWildWithFirstVisibleRowOf( i, j, pReel.slotSymbols[j].GetIndex() );
						break;
					}
				}
			}
			
			// Moves from STATE_INIT into the shrink state, which assumes the manager sits at the
			// first state, as End leaves it.
			pStateManager.AdvanceState();
		}
		

		public void Update() {
			// The state update runs before the sprite updates, so sprites started by a handler
			// advance in the same frame.
			pStateManager.UpdateState();
			foreach( PhantomSprite pSprite in list_WildShrinkdowns ) {
				pSprite.Update();
			}
			
			foreach( PhantomSprite pSprite in list_WildExpand ) {
				pSprite.Update();
			}
			
			pSprite_ExpandingWild.Update();
			
			foreach( PhantomSprite pSprite in list_WildTrigger ) {
				pSprite.Update();
			}
			
			pSprite_TriggerWild.Update();
		}
		
		public void Draw() {
			foreach( PhantomSprite pSprite in list_WildShrinkdowns ) {
				pSprite.Draw();
			}
			
			foreach( PhantomSprite pSprite in list_WildExpand ) {
				pSprite.Draw();
			}
			
			pSprite_ExpandingWild.Draw();
			
			foreach( PhantomSprite pSprite in list_WildTrigger ) {
				pSprite.Draw();
			}
			
			pSprite_TriggerWild.Draw();
		}
		
		/// <summary>
		/// True once the trigger state's timer has advanced into STATE_END.
		/// </summary>
		public bool IsFinished() {
			return pStateManager.CurrentState == STATE_END;
		}
		
		public void End() {
			// Only the shrink list is cleared. Expansion and trigger sprites remain until
			// ClearSprites or the next Init.
			pStateManager.ResetStateToFirst( false );
			list_WildShrinkdowns.Clear();
		}
		
		public void FadeOutSprites() {
			pSprite_ExpandingWild.SetFadeLevel( 0 );
			foreach( PhantomSprite pSprite in list_WildExpand ) {
				pSprite.SetFadeLevel( 0 );
			}
			
			foreach( PhantomSprite pSprite in list_WildTrigger ) {
				pSprite.SetFadeLevel( 0 );			
			}
			
			pSprite_TriggerWild.SetFadeLevel( 0 );
			
			// The single sprites are replaced with empty ones, so a later FadeInSprites can only
			// restore the list sprites.
			pSprite_ExpandingWild = new PhantomSprite();
			pSprite_TriggerWild = new PhantomSprite();
		}
		
		public void FadeInSprites() {
			pSprite_ExpandingWild.SetFadeLevel( 1 );
			foreach( PhantomSprite pSprite in list_WildExpand ) {
				pSprite.SetFadeLevel( 1 );
			}
			
			foreach( PhantomSprite pSprite in list_WildTrigger ) {
				pSprite.SetFadeLevel( 1 );			
			}
			
			pSprite_TriggerWild.SetFadeLevel( 1 );
			
		}
		
		private void CreateShrinkDownSpriteForWildWithFirstVisibleRowOf( int iReelID, int iRowID, int iSymbolID ) {
			
			PhantomSprite pShrink = pAssetMap.GetWildTriggerSmallShrink( bIsBase, iReelID );
			
			// The sprite sits at the row's midpoint, raised or lowered by the offset for that
			// source symbol.
			PhantomPoint pPoint = pSet.GetSymbolMidPosition(iReelID, iRowID);
			pPoint.y += tallWildOffsets[iSymbolID]; 
			pShrink.SetMidPosition( pPoint );
			
			list_WildShrinkdowns.Add( pShrink );
		}
		
		private void PerformShrinkDown() {
			// Wild conversion runs first because it sets the big-win and five-of-a-kind flags that
			// gate the squeeze sound just below.
			ChangeSymbolsToBeWild();
			float fDuration = 1000;
			for( int i = 0; i < list_WildShrinkdowns.Count; i++ ) {
				PhantomSprite pSprite = list_WildShrinkdowns[i];
				if(bIsBase)
				{
					if(bIsBigWin || bIsFiveOfAKind)
					{
						// The squeeze sound is played once per shrink sprite.
						pAssetMap.pSample_squeeze_symbol.Play();	
					}
				}
				pSprite.StartAnimation();
			}
			// The expansion state follows after a fixed 1000 ms.
			HydraTime.StartTimer( fDuration, false, iTimerID_AdvanceState, null );
		}
		
		private PhantomPoint GetCenterPointForExpanding() {
			PhantomPoint pPoint = new PhantomPoint();
			// A run of five centres on rect 3. A run of four centres on the left point when it
			// starts at reel 0 and the right point when it starts at reel 1. The three-reel case
			// uses rect 2 or 4; anything else falls back to a default point.
			if(iNumberOfConsecutiveWildReels == 5) {
				pPoint = pAssetMap.pCoordLoader_.GetRect(3).Center();
			}
			else if( iFirstConsecReel == 0 && iNumberOfConsecutiveWildReels == 4) {
				pPoint = pPointLeft;
			}
			else if( iFirstConsecReel == 1 && iNumberOfConsecutiveWildReels == 4) {
				pPoint = pPointRight;
			}
			else if( FirstAndSecondReelsAreUnicorns() ) {
				return pAssetMap.pCoordLoader_.GetRect(iFirstConsecReel == 0 ? 2 : 4 ).Center();
			}
			return pPoint;
		}
		
		private void PerformExpansion() {
			int i = 0;
			float fDuration = 0;
			// With any partial reel, every shrink sprite gets its own expansion sprite. The timer
			// waits for the longest of their animations.
			if( ContainsPartial() ) {
				
				for( i = 0; i < list_WildShrinkdowns.Count; i++ ) {
					PhantomSprite pExpreel = pAssetMap.GetExpandingWildSprite( 0, bIsBase, i );
					pExpreel.SetMidPosition( list_WildShrinkdowns[i].GetMidPosition() );
					list_WildShrinkdowns[i].SetFadeLevel( 0 );
					pExpreel.StartAnimation();	
					if( pExpreel.GetAEComp() != null && pExpreel.GetAEComp().GetAnimationDuration() > fDuration ) {
						fDuration = pExpreel.GetAEComp().GetAnimationDuration();
					}
					list_WildExpand.Add( pExpreel );
				}		
				
				HydraTime.StartTimer( fDuration, false, iTimerID_AdvanceState, null );
			}
			else {
				int j;
				bool bNoGapDetected = true;
				for( j = 0; j < bIsPartial.Length; j++ ) {				
					if( bIsPartial[j] && iNumberOfConsecutiveWildReels >= 3 && iNumberOfConsecutiveWildReels < 5 && list_WildShrinkdowns.Count > 0) {
						bNoGapDetected = false;
						// A run of three is raised to four, so the four-reel sprite and centring
						// are used.
						if( iNumberOfConsecutiveWildReels == 3 ) {
							iNumberOfConsecutiveWildReels = 4;
						}
						
						pSprite_ExpandingWild = pAssetMap.GetExpandingWildSprite( iNumberOfConsecutiveWildReels, bIsBase, 0 );
						pSprite_ExpandingWild.SetMidPosition( GetCenterPointForExpanding() );
						pSprite_ExpandingWild.StartAnimation();
						
						PhantomSprite pExpreel = pAssetMap.GetExpandingWildSprite( list_WildShrinkdowns.Count, bIsBase, 1 );
						pExpreel.SetMidPosition( list_WildShrinkdowns[ iFirstConsecReel == 0 ? list_WildShrinkdowns.Count - 1 : 0 ].GetMidPosition() );
						list_WildShrinkdowns[ iFirstConsecReel == 0 ? list_WildShrinkdowns.Count - 1 : 0 ].SetFadeLevel( 0 );
						pExpreel.StartAnimation();
						
						if( pExpreel.GetAEComp() != null && pExpreel.GetAEComp().GetAnimationDuration() > fDuration ) {
							fDuration = pExpreel.GetAEComp().GetAnimationDuration();
						}
						list_WildExpand.Add( pExpreel );
					}	
				}

				// Four or five full reels, or three whose checked reels both show symbol 0, merge
				// into one wide sprite chosen by run length. The shrink sprites are hidden, and
				// the wait is that sprite's animation length.
				if( iNumberOfConsecutiveWildReels > 3 || (iNumberOfConsecutiveWildReels == 3 && FirstAndSecondReelsAreUnicorns())) {
					pSprite_ExpandingWild = pAssetMap.GetExpandingWildSprite( iNumberOfConsecutiveWildReels, bIsBase, 0 );
					pSprite_ExpandingWild.SetMidPosition( GetCenterPointForExpanding() );
					pSprite_ExpandingWild.SetScale( 1.00f );
					foreach( PhantomSprite pSprite in list_WildShrinkdowns ) {
						pSprite.SetFadeLevel( 0 );
					}
					
					fDuration = pSprite_ExpandingWild.GetAEComp().GetAnimationDuration();
					pSprite_ExpandingWild.StartAnimation();
				}
				else if( bNoGapDetected) {
					for( i = 0; i < list_WildShrinkdowns.Count; i++ ) {
						PhantomSprite pExpreel = pAssetMap.GetExpandingWildSprite( 0, bIsBase, i );
						pExpreel.SetMidPosition( list_WildShrinkdowns[i].GetMidPosition() );
						list_WildShrinkdowns[i].SetFadeLevel( 0 );
						pExpreel.StartAnimation();	
						if( pExpreel.GetAEComp() != null && pExpreel.GetAEComp().GetAnimationDuration() > fDuration ) {
							fDuration = pExpreel.GetAEComp().GetAnimationDuration();
						}
						list_WildExpand.Add( pExpreel );
					}		
				}
				if(bIsBase)
				{
					if(bIsBigWin || bIsFiveOfAKind)
					{
						pAssetMap.pSample_unicorn.Play();	
					}
				}
				HydraTime.StartTimer( fDuration, false, iTimerID_AdvanceState, null );	
			}
		}
		
		
		/// <summary>
		/// With the run starting at reel 0 this checks reels 0 and 1, otherwise the two reels after
		/// the first one. For example, a first reel of 2 checks reels 3 and 4, and -1 checks reels
		/// 0 and 1.
		/// </summary>
		private bool FirstAndSecondReelsAreUnicorns() {
			return
				( pSet.GetReel( iFirstConsecReel == 0 ? iFirstConsecReel : ( iFirstConsecReel + 1 ) ).GetSymbolCountOnReel( 0, true ) > 0 && 
				  pSet.GetReel( iFirstConsecReel == 0 ? iFirstConsecReel + 1 : iFirstConsecReel + 2 ).GetSymbolCountOnReel( 0, true ) > 0);
		}
		
		private bool ContainsPartial () {
		 	foreach ( bool  bPartial in bIsPartial ) {
				if( bPartial ) {
					return true;
				}
			}
			return false;
		}
		
		private void PerformTrigger() {
			if( bShouldAnimateTrigger ) {
				int z = 0;
				
				// With partial reels, each per-reel expansion sprite is swapped for a trigger
				// sprite at the same spot.
				if( ContainsPartial() ) {
					foreach( PhantomSprite pSprite in list_WildExpand ) {
						PhantomSprite pTriggerreel = pAssetMap.GetWildTriggerSprite( 0, bIsBase, z );
						pSprite.SetFadeLevel( 0 );
						pTriggerreel.SetMidPosition( pSprite.GetMidPosition() );
						pTriggerreel.StartAnimation();	
						list_WildTrigger.Add( pTriggerreel ); //Special Case
						z++;
					}		
					
					HydraTime.StartTimer( 100f, false, iTimerID_AdvanceState, null );
					return;
				}
				
				int j = 0;
				bool bNoGapDetected = true;
				for( j = 0; j < bIsPartial.Length; j++ ) {				
					if( bIsPartial[j] && iNumberOfConsecutiveWildReels >= 3 && iNumberOfConsecutiveWildReels < 5 && list_WildExpand.Count > 0 ) {
						bNoGapDetected = false;
						pSprite_TriggerWild = pAssetMap.GetWildTriggerSprite( iNumberOfConsecutiveWildReels, bIsBase, 0 );
						pSprite_TriggerWild.SetMidPosition( pSprite_ExpandingWild.GetMidPosition() );
						pSprite_ExpandingWild.SetFadeLevel( 0 );
						pSprite_TriggerWild.StartAnimation();
						foreach( PhantomSprite pSprite in list_WildExpand ) {
							PhantomSprite pTriggererel = pAssetMap.GetWildTriggerSprite( list_WildExpand.Count, bIsBase, z );
							pSprite.SetFadeLevel( 0 );
							pSprite.SetScale(1);
							pTriggererel.SetMidPosition( pSprite.GetMidPosition() );
							pTriggererel.StartAnimation();
							list_WildTrigger.Add( pTriggererel );
							z++;
						}
					}
				}

				// Per-reel trigger sprites are used only when per-reel expansion sprites exist and
				// the merged three-reel case does not apply. A merged run of four or five leaves
				// the list empty, so it takes the single-trigger path below.
				if( list_WildExpand.Count > 0 && bNoGapDetected && ( iNumberOfConsecutiveWildReels != 3 || !FirstAndSecondReelsAreUnicorns() ) ) {
					foreach( PhantomSprite pSprite in list_WildExpand ) {
						PhantomSprite pTriggererel = pAssetMap.GetWildTriggerSprite( iNumberOfConsecutiveWildReels, bIsBase, z );
						pSprite.SetFadeLevel( 0 );
						pTriggererel.SetMidPosition( pSprite.GetMidPosition() );
						pTriggererel.StartAnimation();
						list_WildTrigger.Add( pTriggererel );
						z++;
					}
				}
				else {
					//Only one trigger, from the expanded reel.
					pSprite_TriggerWild = pAssetMap.GetWildTriggerSprite( iNumberOfConsecutiveWildReels, bIsBase, 0 );
					pSprite_TriggerWild.SetMidPosition( pSprite_ExpandingWild.GetMidPosition() );
					pSprite_TriggerWild.SetScale(1);
					pSprite_ExpandingWild.SetFadeLevel( 0 );
					pSprite_TriggerWild.StartAnimation();
				}
				
			}
			// The timer is armed even when the trigger animation is skipped, so the sequence still
			// reaches STATE_END.
			HydraTime.StartTimer( 100f, false, iTimerID_AdvanceState, null );	
		}
		
		/// <summary>
		/// Scans the same rows as Init for each reel. Four wilds mark a full reel, which extends
		/// the run and starts it if none is open. One to three wilds mark a partial reel, which can
		/// set the first reel without adding to the run. A reel with no wilds resets the run only
		/// while it is below three. For example, reels full, full, none, full, full end with a
		/// first reel of 3 and a run of 2.
		/// </summary>
		private void CalculateConsecutiveInformation() {
			
			for ( int y = 0; y < pSet.GetNumberOfReels(); y++ ) {	
				int iWilds = 0;
				HydraSlotReel pReel = pSet.GetReel( y );
				for ( int x = 1; x < pReel.slotSymbols.Length - 1; x++ ) {
					iWilds += ( pReel.slotSymbols[x].SymbolIsWild() ) ? 1 : 0;
					// Counting stops once a fifth wild is seen, so such a reel matches neither the
					// full nor the partial case.
					if( iWilds > 4 ) {
						break;
					}
				}
				if( iWilds == 0 ) {
					for ( int x = 1; x < pReel.slotSymbols.Length - 1; x++ ) {
						if( pReel.slotSymbols[x].SymbolIsWild() ) {
							iWilds++;
						}
					}
				}
				if( iWilds == 4 ) {
						if( iFirstConsecReel == -1 || iNumberOfConsecutiveWildReels == 0 ) { 
							iFirstConsecReel = y;
						}
						bIsFullReel[y] = true;
						iNumberOfConsecutiveWildReels++;
				} else if( iWilds < 4 && iWilds > 0 ) {
					bIsPartial[ y ] = true;
					if( iFirstConsecReel == -1 ) {
						iFirstConsecReel = y;
					}
				} else {
					if( iNumberOfConsecutiveWildReels < 3 ) {
						iFirstConsecReel = -1;
						iNumberOfConsecutiveWildReels = 0;
					}
				}
			}
		}
		
		private void SetSymbolVisiblity() {
				// Hides every source symbol, in all rows including the first and last, and the
				// symbols in the same row on the neighbouring reels.
				for ( int i = 0; i < pSet.GetNumberOfReels(); i ++ ) {
					HydraSlotReel pReel = pSet.GetReel(i);
					for ( int j = 0; j < pReel.slotSymbols.Length; j++ ) {
						if( pReel.slotSymbols[j].GetIndex() >= 0 && pReel.slotSymbols[j].GetIndex() <= 3 ) {
							pReel.slotSymbols[j].SetVisibility(false);
							
							if( i > 0) {
								pSet.GetReel( i - 1 ).slotSymbols[j].SetVisibility(false);
							}
							
							if( i + 1 < pSet.GetNumberOfReels() ) {
								pSet.GetReel( i + 1 ).slotSymbols[j].SetVisibility(false);
							}
						}
					}
				}
			
				// The trigger state follows after 100 ms.
				HydraTime.StartTimer( 100f, false, iTimerID_AdvanceState, null );	
		}
		
		private void ChangeSymbolsToBeWild() {
				for ( int i = 0; i < pSet.GetNumberOfReels(); i ++ ) {
					HydraSlotReel pReel = pSet.GetReel(i);
					for ( int j = 0; j < pReel.slotSymbols.Length; j++ ) {
						// Source symbols are hidden here as well, so the converted neighbours are
						// what remain in view.
						if( pReel.slotSymbols[j].GetIndex() >= 0 && pReel.slotSymbols[j].GetIndex() <= 3 ) {
							pReel.slotSymbols[j].SetVisibility(false);
							
							if( i > 0) {
								// The neighbour takes wild behaviour and the pay of the source symbol,
								// so the spread wild pays as the source.
								pSet.GetReel( i - 1 ).slotSymbols[j].SetWildBehavior( true, true );
								pSet.GetReel( i - 1 ).slotSymbols[j].SetWildOnlySymbolPay( pMathmodel.GetHydraSymbolPays(pReel.slotSymbols[j].GetIndex()));
							}
							
							if( i + 1 < pSet.GetNumberOfReels() ) {
								pSet.GetReel( i + 1 ).slotSymbols[j].SetWildBehavior( true, true );
								pSet.GetReel( i + 1 ).slotSymbols[j].SetWildOnlySymbolPay( pMathmodel.GetHydraSymbolPays(pReel.slotSymbols[j].GetIndex()));
							}
						}
					}
				}
			
	
			
			// Runs after the spread, so the wild counts include the neighbours that were just made
			// wild.
			CalculateConsecutiveInformation();
			
			// The trigger animates only when a source symbol sits within the counted symbols of
			// some winning line.
			bShouldAnimateTrigger = CalculateIfMegaWildIsInPayline();
			
			// Both checks read dummy paylines after the conversion. The flags are only set true
			// here and are cleared in Init.
			if( pCelebrate.IsFiveOfAKind( pSet, lTotalBetAmount )) {
				bIsFiveOfAKind = true;
			}
			
			if( pCelebrate.GetPrePayoutCelebrationLevel( pSet, lTotalBetAmount  )) {
				bIsBigWin = true;
			}
			
		}
		
		private bool CalculateIfMegaWildIsInPayline() {
			// Only the first winningSymbolCount symbols of each line are checked, and the first
			// source symbol found returns true.
			PhantomArrayList<WinningLineInfo> lines = pSet.GetDummyPaylines( lTotalBetAmount, lBetPerLine, bIsBase );
			int i;
			for( i = 0; i < lines.Size(); i++ ) {
				WinningLineInfo line = lines.At( i );
				int nSymbols = line.winningSymbolCount;
				PhantomArrayList<HydraSymbol> pSymbolArray = line.GetSymbolsInPayline();
				
				int j;
				for( j = 0; j < nSymbols; j++ ) {
					if( pSymbolArray.At( j ).GetIndex() >= 0 && pSymbolArray.At( j ).GetIndex() <= 3 ) {
						return true;
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Resets the single sprites to empty ones and empties the expansion and trigger lists. The
		/// shrink list is left for End and Init to clear.
		/// </summary>
		public void ClearSprites() {
			pSprite_ExpandingWild = new PhantomSprite();
			list_WildTrigger.Clear();
			list_WildExpand.Clear();
			pSprite_TriggerWild = new PhantomSprite();
		}
	}
}
