/*
 * Handles the per-spin reset, per-frame overlay drawing, bet-button state and click handling for a
 * five-reel, three-row slot with falling cascade symbols, bobbing cow ships and a timed big-win
 * presentation. PreSpinCleanUp clears win state and fades out sounds and sprites before each spin.
 * HandleReelLandedEvent drops the cascade sprites onto a reel as it stops. SetSlotToPayout tallies
 * the win, may start the big win and broadcasts the winning line. RenderGameOverlay then runs the
 * big-win animation and its sound changes each frame, timed from bigWinTimer.
 * m_iMaxRepeatPlayState, which DoMaxBet and DoPlayRepeatBet set to 2, selects which of the three
 * bet buttons SetCaseButtonsEnabled shows.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.InvadersFromPlanetMoolah
{
	public partial class InvadersFromPlanetMoolahSlotGame : TORVOVANFiveReelSlotGame
	{
		
		/// <summary>
		/// Hotspot rectangle tested against the mouse in HandleInput; a click inside it steps to
		/// the next paychart.
		/// </summary>
		public PhantomRect rHelpPageButtonRect = new PhantomRect(0.246309f, 0.933333f, 0.097115f, 0.062500f);
        /// <summary>
        /// Hotspot rectangle tested in HandleInput; a click inside it fires MAX_BET, unless
        /// paycharts have been opened.
        /// </summary>
        public PhantomRect rMaxBetButtonRect = new PhantomRect(0.54375f, 0.950f, 0.0875f, 0.0333f);

		/// <summary>
		/// Set by the help-page hotspot in HandleInput; while it is true, the max-bet hotspot is
		/// ignored.
		/// </summary>
		protected bool showingPaycharts = false;

		public override void PreSpinCleanUp()
		{
			StopAttractMode();

			m_bNeedToCheckPayoutStatus = true;
			// The bonus-queue flags are kept through free spins and are cleared only before a
			// base-game spin.
			if (!m_bDoingFreeSpins)
			{
				m_bFilledPrepayoutBonusQueueThisSpin = false;
				m_bFilledPostpayoutBonusQueueThisSpin = false;
			}

			m_bDoingSkillStop = false;
			m_bPaidOutThisSpin = false;
			m_iWinAmount = 0L;
			m_nBonusTriggerSoundsPlayed = 0;
            m_strEncouragementText = GetEncouragementText();
            m_bShowingSolidPaylines = false;
			m_bNeedToPlayWinningWildSound = false;
			
			// Picks a counter-loop index that differs from the last one played. With 3 loops and
			// the last index 1, the draw repeats until it returns 0 or 2. With 0 or 1 loops the
			// index stays 0.
			int rand = 0;
			if (m_iNumberOfNormalPayCounterLoops > 1)
			{
				rand = UnityEngine.Random.Range(0, m_iNumberOfNormalPayCounterLoops);
				while (rand == m_iLastCounterLoopPlayedIndex)
				{
					rand = UnityEngine.Random.Range(0, m_iNumberOfNormalPayCounterLoops);
				}
			}
			m_iLastCounterLoopPlayedIndex = rand;
			// Same repeat-draw rule for the small-pay sounds, so the same one is not picked twice
			// in a row when more than one exists.
			rand = 0;
			if (m_iNumberOfSmallPaySounds > 1)
			{
				rand = UnityEngine.Random.Range(0, m_iNumberOfSmallPaySounds);
				while (rand == m_iLastSmallPayPlayedIndex)
				{
					rand = UnityEngine.Random.Range(0, m_iNumberOfSmallPaySounds);
				}
			}
			m_iLastSmallPayPlayedIndex = rand;
			ClearWinningLines();
			ResetSpinBasedVariables();
			SetAllSymbolsState(SymbolStates.IDLE);
			m_pSlotCounterLoop.Stop();

			if(m_pIPM3rdTrigRamp.IsPlaying())
			{
				m_pIPM3rdTrigRamp.SetFadeOut(250f);
			}

			if(m_pIPM4thTrigSiren.IsPlaying())
			{
				m_pIPM4thTrigSiren.SetFadeOut(250f);
			}

			if (m_pSampleSmallPay.IsPlaying())
			{
				m_pSampleSmallPay.SetFadeOut(250f);
			}
			// Starts the big-win sprite's reverse tile animation instead of hiding it;
			// RenderGameOverlay keeps drawing it after the flag is cleared until these actions
			// finish.
			if (bShowingBigWin)
			{
				MoolahBigWinSprite.ClearActionsQueue();
				MoolahBigWinSprite.QueueBackwardsTileMapAnimation( 
					PhantomUtil.PhantomGetTimeMS(), 0, 8, 16.0f );
			}
			
			bShowingBigWin = false;
			if (m_pSampleWinningWild.IsPlaying())
			{
				m_pSampleWinningWild.SetFadeOut(250f);
			}
			if (m_pSampleWinningSymbol.IsPlaying())
			{
				m_pSampleWinningSymbol.SetFadeOut(250f);
			}
			if (bigWinSound.IsPlaying())
			{
				bigWinSound.SetFadeOut(250f);
			}
			
			// Paylines cycle every 1000 ms in free spins and every 2000 ms in the base game.
			if(m_bDoingFreeSpins)
			{
				m_fPaylineCycleRate = 1000f;
			}
			else
			{
				m_fPaylineCycleRate = 2000f;
			}
			
			// Each alien cow sprite starts its tile map at a different tile.
			m_pAlienCowSprite[0].SetCurrentTile(0);
			m_pAlienCowSprite[1].SetCurrentTile(44);
			m_pAlienCowSprite[2].SetCurrentTile(91);
			m_pAlienCowSprite[3].SetCurrentTile(163);
			m_pAlienCowSprite[4].SetCurrentTile(203);
			
			// Hides every cow and jackpot overlay animation; RenderSymbolOverlayLayer still
			// updates and draws them, but at fade level 0.
			for(int reel = 0; reel < 5; reel++)
			{
				for(int row = 0; row < 3; row++)
				{
					m_pCowAnimationSprites[reel, row].SetFadeLevel(0);
					m_pJackpotAnimationSprites[reel, row].SetFadeLevel(0);
				}
			}
			
			// In normal spin mode the cascade symbols left over from the last spin are queued to
			// fade out 400 ms after now. HandleReelLandedEvent clears this queue and restores full
			// fade when a reel lands.
			if(!bInstaSpinsEnabled)
			{
				for(int reel = 0; reel < 5; reel++)
				{
					for(int row = 0; row < 3; row++)
					{
						m_pCascadeSymbolSprite[reel, row].QueueFade(PhantomUtil.PhantomGetTimeMS() + 400, 1f, 0f, 1f);
					}
				}
			}

			if(m_bDoingFreeSpins)
			{
				m_pFreeSpinPlaysRemainSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 
							PLANET_MOOLAH_SYMBOL_WILD_A, 16.0f);
			}
			
			// The cascade count starts again at zero on every spin.
			iConsecutiveCollapse = 0;
		}

		public override void RenderGameOverlay()
		{
			// The skittle draw offsets are set only after this frame's skittles have been drawn.
			RenderSkittles();

			skittleRenderer.SetDrawRectOffsetL(0.0f, 0.0575f);
			skittleRenderer.SetDrawRectOffsetR(0.0f, 0.0575f);

			// The anticipation animation is drawn at row 2 of the reel being anticipated.
			if (bDoingAnticipation)
			{
				anticipationAnimatingTileMap.Update();
				anticipationAnimatingTileMap.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(anticipationReel, 2, m_eSlotType));
			}
			
			this.playButtonParticleSprite.Update();
			this.playButtonParticleSprite.Draw();

			// Beams cover four rows per reel, while the character pop-up sprites cover the three
			// visible rows.
			for(int reel = 0; reel < 5; reel++)
			{
				for(int row = 0; row < 4; row++)
				{
					m_pBeamSprite[reel, row].Update();
					m_pBeamSprite[reel, row].Draw();
				}

				for(int row = 0; row < 3; row++)
				{
					m_pCowsUpSprite[reel, row].Update();
					m_pCowsUpSprite[reel, row].Draw();
					
					m_pDogAndGalUpSprite[reel, row].Update();
					m_pDogAndGalUpSprite[reel, row].Draw();
					
					m_pGuyUpSprite[reel, row].Update();
					m_pGuyUpSprite[reel, row].Draw();
					
					m_pOldLadyUpSprite[reel, row].Update();
					m_pOldLadyUpSprite[reel, row].Draw();
					
					m_pOldManUpSprite[reel, row].Update();
					m_pOldManUpSprite[reel, row].Draw();
				}
			}
			
			// The cow ships are updated and drawn in order. The refill below is keyed only on ship
			// 0's queue, so it runs on the i = 0 pass. It then fills ships 1 to 4 before they are
			// updated that frame.
			for(int i = 0; i < 5; i++)
			{
				m_pCowShipSprite[i].Update();
				m_pCowShipSprite[i].Draw();
				
				// Queues one 4-second bob cycle for all five ships. The moves are 1000 ms, then
				// 2000 ms starting 1000 ms later, then 1000 ms starting 3000 ms later. Each cycle
				// ends at the y it began from, so the next refill continues smoothly. Even ships
				// run 0.1201 to 0.1271 to 0.1090 to 0.1201. Odd ships run 0.1160 to 0.1090 to
				// 0.1271 to 0.1160, so neighbours move in opposite directions.
				if(m_pCowShipSprite[0].ActionsQueueEmpty())
				{
					m_pCowShipSprite[0].QueueMove(PhantomUtil.PhantomGetTimeMS(), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(0,0, m_eSlotType)).x, 0.12013889f), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(0,0, m_eSlotType)).x, 0.12708333f),
						1000f);
					
					m_pCowShipSprite[1].QueueMove(PhantomUtil.PhantomGetTimeMS(), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(1,0, m_eSlotType)).x, 0.11597222f), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(1,0, m_eSlotType)).x, 0.10902778f),
						1000f);
					
					m_pCowShipSprite[2].QueueMove(PhantomUtil.PhantomGetTimeMS(), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(2,0, m_eSlotType)).x, 0.12013889f), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(2,0, m_eSlotType)).x, 0.12708333f),
						1000f);
					
					m_pCowShipSprite[3].QueueMove(PhantomUtil.PhantomGetTimeMS(), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(3,0, m_eSlotType)).x, 0.11597222f), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(3,0, m_eSlotType)).x, 0.10902778f),
						1000f);
					
					m_pCowShipSprite[4].QueueMove(PhantomUtil.PhantomGetTimeMS(), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(4,0, m_eSlotType)).x, 0.12013889f), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(4,0, m_eSlotType)).x, 0.12708333f),
						1000f);
					
					m_pCowShipSprite[0].QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000, 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(0,0, m_eSlotType)).x, 0.12708333f), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(0,0, m_eSlotType)).x, 0.10902778f),
						2000f);
					
					m_pCowShipSprite[1].QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000, 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(1,0, m_eSlotType)).x, 0.10902778f), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(1,0, m_eSlotType)).x, 0.12708333f),
						2000f);
					
					m_pCowShipSprite[2].QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000, 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(2,0, m_eSlotType)).x, 0.12708333f), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(2,0, m_eSlotType)).x, 0.10902778f),
						2000f);
					
					m_pCowShipSprite[3].QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000, 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(3,0, m_eSlotType)).x, 0.10902778f), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(3,0, m_eSlotType)).x, 0.12708333f),
						2000f);
					
					m_pCowShipSprite[4].QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000, 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(4,0, m_eSlotType)).x, 0.12708333f), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(4,0, m_eSlotType)).x, 0.10902778f),
						2000f);
					
					m_pCowShipSprite[0].QueueMove(PhantomUtil.PhantomGetTimeMS() + 3000, 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(0,0, m_eSlotType)).x, 0.10902778f), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(0,0, m_eSlotType)).x, 0.12013889f),
						1000f);
					
					m_pCowShipSprite[1].QueueMove(PhantomUtil.PhantomGetTimeMS() + 3000, 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(1,0, m_eSlotType)).x, 0.12708333f), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(1,0, m_eSlotType)).x, 0.11597222f),
						1000f);
					
					m_pCowShipSprite[2].QueueMove(PhantomUtil.PhantomGetTimeMS() + 3000, 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(2,0, m_eSlotType)).x, 0.10902778f), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(2,0, m_eSlotType)).x, 0.12013889f),
						1000f);
					
					m_pCowShipSprite[3].QueueMove(PhantomUtil.PhantomGetTimeMS() + 3000, 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(3,0, m_eSlotType)).x, 0.12708333f), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(3,0, m_eSlotType)).x, 0.11597222f),
						1000f);
					
					m_pCowShipSprite[4].QueueMove(PhantomUtil.PhantomGetTimeMS() + 3000, 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(4,0, m_eSlotType)).x, 0.10902778f), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(4,0, m_eSlotType)).x, 0.12013889f),
						1000f);
				}
				
				// Each alien cow is moved to its ship's current centre, offset 0.0444 in y, before
				// it is drawn, so it follows the bobbing.
				m_pAlienCowSprite[i].SetMidPosition(m_pCowShipSprite[i].GetMidPosition().x, (m_pCowShipSprite[i].GetMidPosition().y - 0.044444446f));
				
				m_pAlienCowSprite[i].Update();
				m_pAlienCowSprite[i].Draw();
			}
			
			// Every blast is updated each frame, but a blast is drawn only while it has queued
			// actions. A finished blast disappears without being cleared.
			for(int i = 0; i < 5; i++ )
			{
				m_pLaserBlastSprite[i, 0].Update();
				m_pLaserBlastSprite[i, 1].Update();
				m_pLaserBlastSprite[i, 2].Update();
				
				if (!m_pLaserBlastSprite[i, 0].ActionsComplete())
				{
					m_pLaserBlastSprite[i, 0].Draw();
				}
				if (!m_pLaserBlastSprite[i, 1].ActionsComplete())
				{
					m_pLaserBlastSprite[i, 1].Draw();
				}
				if (!m_pLaserBlastSprite[i, 2].ActionsComplete())
				{
					m_pLaserBlastSprite[i, 2].Draw();
				}
			}
			
			for(int i = 0; i < 3; i++)
			{
				m_pGreenLaserSprite[i].Update();
				m_pPurpleLaserSprite[i].Update();
				m_pYellowLaserSprite[i].Update();
				m_pRedLaserSprite[i].Update();
				m_pBlueLaserSprite[i].Update();
				
				m_pGreenLaserSprite[i].Draw();
				m_pPurpleLaserSprite[i].Draw();
				m_pYellowLaserSprite[i].Draw();
				m_pRedLaserSprite[i].Draw();
				m_pBlueLaserSprite[i].Draw();
			}
			
			m_pFreeSpinPlaysRemainSprite.Update();
			m_pFreeSpinPlaysRemainSprite.Draw();
			// The plays-left number copies the counter sprite's fade level, so it fades in and out
			// with the counter.
			m_pPlaysLeftTextSprite.SetText(m_iNumberOfFreeSpins.ToString());
			m_pPlaysLeftTextSprite.SetFadeLevel(m_pFreeSpinPlaysRemainSprite.GetFadeLevel());
			m_pPlaysLeftTextSprite.Update();
			m_pPlaysLeftTextSprite.Draw();
			
			m_pTransitionButtonSprite.Update();
			m_pTransitionButtonSprite.Draw();
			
			m_pSymbolDarkenSprite.Update();
			// The darken layer and the "x" label are drawn only while the bonus-credits text is
			// fully faded in. The label sprite is built again on every such frame.
			if(m_pBonusCreditsWonFontSprite.GetFadeLevel() == 1)
			{
				m_pSymbolDarkenSprite.Draw();
				PhantomSprite slash = new PhantomSprite(string.Empty, m_pBonusCreditsWonFont);
				slash.SetText("x");
				slash.SetScale(0.8f);
				slash.SetMidPosition(0.5f, 0.32222223f);
				slash.Update();
				slash.Draw();
			}
			m_pBonusCreditsWonFontSprite.Update();
			m_pBonusCreditsWonFontSprite.Draw();


            // Once nothing is left to pay out, any bang-up loop that is still playing is stopped
            // and the stinger plays. Stopping the loop keeps this from firing again on later
            // frames.
            if (m_i64CreditsToPayout == 0)
            {
                if (m_pNewBangupLoop.IsPlaying())
                {
                    m_pNewBangupLoop.Stop();
                    m_pNewBangupStinger.Play();
                }
				if (m_pBonusBangupLoop.IsPlaying())
				{
					m_pBonusBangupLoop.Stop();
					m_pNewBangupStinger.Play();
				}
            }

			if (bShowingBigWin)
			{
				// The opening 0 to 38 animation is queued by SetSlotToPayout. After it ends, tiles
				// 9 to 38 repeat for as long as the big win is shown. The cash sprite repeats 0 to
				// 38.
				if (MoolahBigWinSprite.ActionsComplete())
				{
					MoolahBigWinSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 9, 38, 16.0f);
				}
				if (MoolahBigWinCashSprite.ActionsComplete())
				{
					MoolahBigWinCashSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 38, 16.0f);
				}
				MoolahBigWinSprite.Update();
				MoolahBigWinCashSprite.Update();
				MoolahBigWinSprite.Draw();
				
				// The cash sprite is drawn inside this clip rectangle only; the clip is removed
				// before anything else is drawn.
				DrawUtils.SetClipRect(new PhantomRect(0.18359375f, 0.016666668f, 
					0.6328125f, 0.8333333f));
				MoolahBigWinCashSprite.Draw();
				DrawUtils.UnSetClipRect();
				
				
				// The win is formatted as credits or as currency, depending on CONFIG_usingCredits
				// and the current denomination.
				string strCredit = PhantomSlotUtil.GetCreditsString( 
					m_iWinAmount, m_eCurrentDenomination, 
					!SlotGame.CONFIG_usingCredits, false, 
					SlotGame.CONFIG_usingCredits, m_iBetPerLine );
				bigWinText.SetText( strCredit );
				bigWinText.Draw( null );
				
				// 7000 ms after the big win starts, the payout music fades in over 500 ms. The
				// flag makes this happen once.
				if( !bigWinSoundDone && PhantomUtil.PhantomGetTimeMS() - bigWinTimer >= 7000.0f )
				{
					bigWinSoundDone = true;
					payoutMusic.SetFadeIn( 500.0f );
				}
			}
			
			// After PreSpinCleanUp clears the flag, the reverse animation it queued keeps being
			// drawn until its actions finish.
			if( !bShowingBigWin && !MoolahBigWinSprite.ActionsComplete() )
			{
				MoolahBigWinSprite.Update();
				MoolahBigWinSprite.Draw();
			}
			
			// Runs only 8000 ms or more after the big win starts, while the big-win sound still
			// plays and the flag is still unset. It fades in the base-game or the bonus bang-up
			// loop, depending on whether free spins are running.
			if( bShowingBigWin && bigWinTimer + 8000.0f < PhantomUtil.PhantomGetTimeMS() 
					&& bigWinSound.IsPlaying() && !bigWinSoundDone )
			{
				bigWinSoundDone = true;
				
				if( !m_bDoingFreeSpins )
				{
					m_pNewBangupLoop.SetFadeIn( 250.0f );
				}
				else
				{
					m_pBonusBangupLoop.SetFadeIn( 250.0f);
				}
			}
		}

		public override void DoPlayRepeatBet()
		{
			base.DoPlayRepeatBet();

			// State 2 makes SetCaseButtonsEnabled show only the repeat-bet button.
			this.m_iMaxRepeatPlayState = 2;
			playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
		}

		public override void DoMaxBet()
		{
			base.DoMaxBet();

			// A max bet moves the bet buttons to the same repeat-bet state as a repeat bet.
			this.m_iMaxRepeatPlayState = 2;
			playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
		}

		public override void HandleBonusInput()
		{
			// Only the first bonus is handled. The button reacts only when it shows tile 0 or 3
			// and is fully faded in.
			if( GetCurrentBonusID() == 0 )
			{
				// first bonus
				if (m_pTransitionButtonSprite.GetCurrentTile() == 0
					|| m_pTransitionButtonSprite.GetCurrentTile() == 3)
				{
					if (m_pTransitionButtonSprite.GetFadeLevel() == 1.0f)
					{
						// Swaps between tiles 0 and 3 each time the 500 ms dummy action ends,
						// which makes the button blink.
						if (m_pTransitionButtonSprite.ActionsComplete())
						{
							if (m_pTransitionButtonSprite.GetCurrentTile() == 0)
							{
								m_pTransitionButtonSprite.SetCurrentTile(3);
								m_pTransitionButtonSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(),
								                                            500.0f);
							}
							else
							{
								m_pTransitionButtonSprite.SetCurrentTile(0);
								m_pTransitionButtonSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(),
								                                           500.0f);
							}
						}
						
						// click down
						if (Input.GetMouseButtonUp(0))
						{
							for (int i = 0; i < 8; ++i )
							{
								m_pBonusMeterTilesSprite[i].ClearActionsQueue();
								m_pBonusMeterTilesSprite[i].SetFadeLevel(0.0f);
							}
							
							m_pBonusTimpLoop.Stop();
							m_pInvadersButton2.Play();
							m_pTransitionButtonSprite.QueueTileMapAnimation(
								PhantomUtil.PhantomGetTimeMS(), 0, 4, 16.0f);
							
							// The free-spin counter fades in over 1000 ms, starting 312.5 ms from
							// now, while the trigger text and the button fade out.
							m_pFreeSpinPlaysRemainSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() 
																	+ 312.5f, 0.0f,
																	1.0f, 1000.0f);
							
							m_pBonusTriggerFontSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 
																0.0f, 250.0f);
							
							m_pTransitionButtonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(),
																1.0f, 0.0f, 1000.0f);
							// Payout status is checked once the bonus has been dismissed.
							CheckPayoutStatus();
						}
					}
				}
			}
		}
		
		public override bool SymbolIsWild(int symbolType)
		{
			// Wild means any of the three base-game wild symbols or any of the three free-spin
			// wild symbols. isACow tests the same six values against the symbol shown on the reel.
			if(symbolType == PLANET_MOOLAH_SYMBOL_WILD_A ||
				symbolType == PLANET_MOOLAH_SYMBOL_WILD_B ||
				symbolType == PLANET_MOOLAH_SYMBOL_WILD_C)
			{
				return true;
			}
			else if(symbolType == PLANET_MOOLAH_SYMBOL_FS_WILD_A ||
				symbolType == PLANET_MOOLAH_SYMBOL_FS_WILD_B ||
				symbolType == PLANET_MOOLAH_SYMBOL_FS_WILD_C)
			{
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// Takes a symbol type directly. isAJackpot tests the same two values against the symbol
		/// shown at a reel position.
		/// </summary>
		public bool SymbolIsJackpot(int symbolType)
		{
			if(symbolType == 0 || symbolType == 16)
			{
				return true;
			}
			
			return false;
		}

        protected override void SetCaseButtonsEnabled(bool bEnabled)
        {
			// State 0 shows only max bet, state 1 shows only play and state 2 shows only repeat
			// bet. Any other value leaves these three buttons as they are.
			if (m_iMaxRepeatPlayState == 0)
			{
				torvovanMaxBetButton.SetEnabled(bEnabled);
				torvovanMaxBetButton.SetVisible(true);
				torvovanRepeatBetButton.SetEnabled(false);
				torvovanRepeatBetButton.SetVisible(false);
				torvovanPlayButton.SetEnabled(false);
				torvovanPlayButton.SetVisible(false);
			}
			else if (m_iMaxRepeatPlayState == 1)
			{
				torvovanMaxBetButton.SetEnabled(false);
				torvovanMaxBetButton.SetVisible(false);
				torvovanRepeatBetButton.SetEnabled(false);
				torvovanRepeatBetButton.SetVisible(false);
				torvovanPlayButton.SetEnabled(bEnabled);
				torvovanPlayButton.SetVisible(true);
			}
			else if (m_iMaxRepeatPlayState == 2)
			{
				torvovanMaxBetButton.SetEnabled(false);
				torvovanMaxBetButton.SetVisible(false);
				torvovanRepeatBetButton.SetEnabled(bEnabled);
				torvovanRepeatBetButton.SetVisible(true);
				torvovanPlayButton.SetEnabled(false);
				torvovanPlayButton.SetVisible(false);
			}

			// Becomes true if any cascade sprite still has queued actions. In that case every bet
			// button is disabled, with repeat bet left visible, until the cascade has settled.
			bool bAllCascadingSymbolsActionsComplete = false;
			for (int reel = 0; reel < 5; ++reel)
			{
				for (int row = 0; row < 3; ++row)
				{
					if (!m_pCascadeSymbolSprite[reel,row].ActionsComplete())
					{
						bAllCascadingSymbolsActionsComplete = true;
					}
				}
			}
			if (bAllCascadingSymbolsActionsComplete)
			{
				torvovanMaxBetButton.SetEnabled(false);
				torvovanMaxBetButton.SetVisible(false);
				torvovanRepeatBetButton.SetEnabled(false);
				torvovanRepeatBetButton.SetVisible(true);
				torvovanPlayButton.SetEnabled(false);
				torvovanPlayButton.SetVisible(false);
			}
			
			// The collect button and the line and credit adjusters ignore the cascade check; they
			// depend only on bInputDisabled, and collect also needs the cash-out check.
			collectButton.SetEnabled(!bInputDisabled && OkToFireCashOut());
			linesPlayedMinusButton.SetEnabled(!bInputDisabled);
			linesPlayedPlusButton.SetEnabled(!bInputDisabled);
			creditsPerLineMinusButton.SetEnabled(!bInputDisabled);
			creditsPerLinePlusButton.SetEnabled(!bInputDisabled);
		}
		
		public override void HandleInput()
		{
			base.HandleInput();
			// The extra hotspots work only when the retail dashboard buttons are configured on.
			// The base input handling runs in every case.
			if(!CONFIG_ShowRetailDashboardButtons)
				return;
			
			// Paytable is Hotspot in The TV Button
			if (m_eRenderState == RenderStates.SHOWING_REELS)
			{
				// The paychart hotspot needs the collect button enabled and free spins off, so it
				// cannot open during a bonus round.
				if ((rHelpPageButtonRect.Contains(PhantomUtil.GetCurrentMouseCoord())) 
					&& collectButton.GetEnabled()
					&& !m_bDoingFreeSpins && Input.GetMouseButtonUp(0)
					&& OkToShowOrChangePaychart())
				{
					DoShowNextPaychart();
					showingPaycharts = true;
				}
				
				if(rMaxBetButtonRect.Contains(PhantomUtil.GetCurrentMouseCoord()) &&
					Input.GetMouseButtonUp(0) && !showingPaycharts && OkToFireMaxBet())
				{
					FireAction(SlotActions.MAX_BET);
				}
			}
		}

		public override void HandleReelLandedEvent(int reel, int row)
		{
			base.HandleReelLandedEvent(reel, row);
			
			// Clears any fade-out left from PreSpinCleanUp and shows the reel's three cascade
			// sprites at full level.
			m_pCascadeSymbolSprite[reel,0].ClearActionsQueue();
			m_pCascadeSymbolSprite[reel,1].ClearActionsQueue();
			m_pCascadeSymbolSprite[reel,2].ClearActionsQueue();
			
			m_pCascadeSymbolSprite[reel,0].SetFadeLevel(1.0f);
			m_pCascadeSymbolSprite[reel,1].SetFadeLevel(1.0f);
			m_pCascadeSymbolSprite[reel,2].SetFadeLevel(1.0f);
			
			// In normal mode the sprites start above the reel at y -0.65, -0.4 and -0.15, spaced
			// 0.25 apart. In insta-spin mode they are placed straight on rows 1 to 3 and no move
			// is queued.
			if(!bInstaSpinsEnabled)
			{
				m_pCascadeSymbolSprite[reel,0].SetMidPosition((SlotUtilityFunctions.GetSymbolMidPosition(reel, 0, m_eSlotType)).x, -0.65f);
				m_pCascadeSymbolSprite[reel,1].SetMidPosition((SlotUtilityFunctions.GetSymbolMidPosition(reel, 0, m_eSlotType)).x, -0.4f);
				m_pCascadeSymbolSprite[reel,2].SetMidPosition((SlotUtilityFunctions.GetSymbolMidPosition(reel, 0, m_eSlotType)).x, -0.15f);
			}
			
			else
			{
				m_pCascadeSymbolSprite[reel,0].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 1, m_eSlotType));
				m_pCascadeSymbolSprite[reel,1].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType));
				m_pCascadeSymbolSprite[reel,2].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 3, m_eSlotType));
			}
			
			// Cascade sprite r shows the tile for reel row r + 1, so sprite indices 0 to 2 map to
			// symbol rows 1 to 3.
			m_pCascadeSymbolSprite[reel,0].SetCurrentTile(GetCascadeSymbolTile(reel, 1));
			m_pCascadeSymbolSprite[reel,1].SetCurrentTile(GetCascadeSymbolTile(reel, 2));
			m_pCascadeSymbolSprite[reel,2].SetCurrentTile(GetCascadeSymbolTile(reel, 3));
			
			// The falling speed is 1.35 in the base game and 1.55 in free spins. Each sprite falls
			// to the middle of its matching symbol row.
			if(!m_bDoingFreeSpins)
			{
				if(!bInstaSpinsEnabled)
				{
					m_pCascadeSymbolSprite[reel,0].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(reel, 1, m_eSlotType)).x, 
						(SlotUtilityFunctions.GetSymbolMidPosition(reel, 1, m_eSlotType)).y), 1.35f);
					
					m_pCascadeSymbolSprite[reel,1].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType)).x, 
						(SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType)).y), 1.35f);
					
					m_pCascadeSymbolSprite[reel,2].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(reel, 3, m_eSlotType)).x, 
						(SlotUtilityFunctions.GetSymbolMidPosition(reel, 3, m_eSlotType)).y), 1.35f);
				}
			}
			
			else
			{
				if(!bInstaSpinsEnabled)
				{
					m_pCascadeSymbolSprite[reel,0].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(reel, 1, m_eSlotType)).x, 
						(SlotUtilityFunctions.GetSymbolMidPosition(reel, 1, m_eSlotType)).y), 1.55f);
					
					m_pCascadeSymbolSprite[reel,1].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType)).x, 
						(SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType)).y), 1.55f);
					
					m_pCascadeSymbolSprite[reel,2].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), 
						new PhantomPoint((SlotUtilityFunctions.GetSymbolMidPosition(reel, 3, m_eSlotType)).x, 
						(SlotUtilityFunctions.GetSymbolMidPosition(reel, 3, m_eSlotType)).y), 1.55f);
				}
			}
		}
		
		public bool isACow(int reel, int row)
		{
			// Calls GetSymbolImageIndex once for each comparison until one matches, so up to six
			// calls per test.
			return GetSymbolImageIndex(reel, row) == PLANET_MOOLAH_SYMBOL_WILD_A ||
				GetSymbolImageIndex(reel, row) == PLANET_MOOLAH_SYMBOL_WILD_B ||
				GetSymbolImageIndex(reel, row) == PLANET_MOOLAH_SYMBOL_WILD_C ||
				GetSymbolImageIndex(reel, row) == PLANET_MOOLAH_SYMBOL_FS_WILD_A ||
				GetSymbolImageIndex(reel, row) == PLANET_MOOLAH_SYMBOL_FS_WILD_B ||
				GetSymbolImageIndex(reel, row) == PLANET_MOOLAH_SYMBOL_FS_WILD_C;
		}
		
		public bool isAJackpot(int reel, int row)
		{
			return GetSymbolImageIndex(reel, row) == 0 ||
				GetSymbolImageIndex(reel, row) == 16;
		}

		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
		{
			// The skill-stop flag is cleared and the spin is marked as paid. The scatter payout is
			// set after the payline payouts have run.
			m_bPaidOutThisSpin = true;
            m_bDoingSkillStop = false;
			
			if (bDoPaylinePayouts)
			{
				DoPaylinePayouts();
			}
			if (bDoScatterPayouts)
			{
				SetScatterPayout();
			}

			// A win counts as big only when it is above 25 times the total bet. With 2 per line on
			// 20 lines, the total bet is 40 and the threshold is 1000, so a win of 1000 does not
			// trigger it and 1001 does. The timer set here controls the 7000 ms and 8000 ms sound
			// steps in RenderGameOverlay.
			if(GetTotalWinAmount() > 25L * m_iBetPerLine * m_iPaylinesBetCount)
			{
				bShowingBigWin = true;
				MoolahBigWinSprite.QueueTileMapAnimation( 
					PhantomUtil.PhantomGetTimeMS(), 0, 38, 16.0f);
				bigWinSound.Play();
				bigWinTimer = PhantomUtil.PhantomGetTimeMS();
				bigWinSoundDone = false;
			}
			
			// A negative line index is raised to 0 before the first winning line is broadcast. The
			// count-up starts whether or not anything was won.
			if((GetTotalWinAmount() > 0) || (currentWinningLines.Size() > 0))
			{
				if (m_iCurrentWinningLineIndex < 0)
				{
					m_iCurrentWinningLineIndex = 0;
				}

				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
			}
			
			StartCountup();
		}
		
		public override void RenderSymbolOverlayLayer()
		{
			// Cow animations are drawn before jackpot animations, so jackpot animations appear on
			// top where they overlap.
			for(int reel = 0; reel < 5; reel++)
			{
				for(int row = 0; row < 3; row++)
				{
					m_pCowAnimationSprites[reel, row].Update();
					m_pCowAnimationSprites[reel, row].Draw();
				}
			}
			
			for(int reel = 0; reel < 5; reel++)
			{
				for(int row = 0; row < 3; row++)
				{
					m_pJackpotAnimationSprites[reel, row].Update();
					m_pJackpotAnimationSprites[reel, row].Draw();
				}
			}
		}
	}
}
