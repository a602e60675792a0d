/*
 * Runs the bonus start sequence for this five-reel slot, with separate paths for bonus IDs 1, 2, 3
 * and 4. TriggerBonus is the entry point: it sets the triggered state, and InitBonusTriggered lays
 * out and animates the eight bonus meter tiles. InitBonus then shows the free spin intro or
 * retrigger screen, or, for bonus 3, plays the collapse explosions. RenderBonusRound draws the
 * scene for whichever bonus is current. The methods share iConsecutiveCollapse: bonus 3 raises it,
 * the meter reads it, and bonuses 1 and 4 turn it into a spin count and reset it to zero.
 */
namespace RENNOTIA.Foundation.Slot.CrystalForest
{
	using UnityEngine;
	using System;
	using System.Linq;
	
	public partial class CrystalForestSlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// Lays out the eight meter tiles, then flashes the first iConsecutiveCollapse tiles in and
		/// out three times and highlights the last lit tile. This is skipped when insta-spins are
		/// on. Bonus 1 flashes at 200 ms steps and bonus 4 at 100 ms steps.
		/// </summary>
		public override void InitBonusTriggered ()
		{
			int i;
			// This stamp starts the triggered-state timer. TriggerBonus stamps it again after this
			// method returns.
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS ();
			if ((GetCurrentBonusID() ==1)) 
			{
				pSample_ZbellCF.Play();
				bShowingBigWin = false;
				
				if (usingJPSCFormat == true) 
				{
					for (i =0; i<8; i++)
					{
						// Tiles step 47 px along a diagonal in 1280x720 space, normalised to 0..1.
						// For example, tile 0 sits at (1210, 442.5) and tile 7 at (881, 113.5).
						m_pBonusMeterTilesSprite[i].SetMidPosition(((1210.0f-47.0f*(float)(i))/1280.0f), (442.5f-47.0f*(float)(i))/720.0f);
					}
				}
				else 
				{
					for (i =0; i<8; i++)
					{
						// Outside the JPSC layout all eight tiles share one point, so only their
						// tile frames and fades set them apart.
						m_pBonusMeterTilesSprite[i].SetMidPosition((668.0f/1280.0f), (570.5f/720.0f));
					}
				}
				
				if ((bInstaSpinsEnabled == false) && (iConsecutiveCollapse > 0))
				{
					for (i = 0; i < iConsecutiveCollapse; i++)
					{
						if (iConsecutiveCollapse <= 7)
						{
							m_pBonusMeterTilesSprite[i].SetCurrentTile(METER_STATE_UNLOCKING);
							m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 25.0f);
							m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+200.0f, 1f, 0f, 25.0f);
							m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+400.0f, 0f, 1f, 25.0f);
							m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+600.0f, 1f, 0f, 25.0f);
							m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+800.0f, 0f, 1f, 25.0f);
							m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+1000.0f, 1f, 0f, 25.0f);
							// The dummy action holds the tile's queue for 3000 ms from now, beyond
							// the last fade at 1000 ms.
							m_pBonusMeterTilesSprite[i].QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 3000.0f);
						}
					}
					// Chooses the tile to highlight: index count-1 while the count is 7 or less,
					// else tile 7. For example, a count of 5 highlights tile 4, playing frames 1
					// to 3 at +1025 ms and fading it in at +1200 ms.
					if (iConsecutiveCollapse-1 <= 6) 
					{
						m_pBonusMeterTilesSprite[(iConsecutiveCollapse-1)].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS()+1025f, 1, 3, 2f);
						m_pBonusMeterTilesSprite[(iConsecutiveCollapse-1)].QueueFade(PhantomUtil.PhantomGetTimeMS()+1200.0f, 0f, 1f, 25.0f);
					}
					else 
					{
							m_pBonusMeterTilesSprite[7].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS()+1025f, 1, 3, 2f);
							m_pBonusMeterTilesSprite[7].QueueFade(PhantomUtil.PhantomGetTimeMS()+1200.0f, 0f, 1f, 25.0f);
					}
					
					
				}
				
			}
			
			if ((GetCurrentBonusID()==4))
			{
				if (usingJPSCFormat == true) 
				{
					for (i =0; i<8; i++)
					{
						m_pBonusMeterTilesSprite[i].SetMidPosition(((1210.0f-47.0f*(float)(i))/1280.0f), (442.5f-47.0f*(float)(i))/720.0f);
					}
				}
				else 
				{
					for (i =0; i<8; i++)
					{
						m_pBonusMeterTilesSprite[i].SetMidPosition((668.0f/1280.0f), (570.5f/720.0f));
					}
				}
				
				if (bInstaSpinsEnabled == false)
				{
					for (i = 0; i < ((i > 7)? 7: iConsecutiveCollapse); i++)
					{
						if (i <= 7)
						{
							m_pBonusMeterTilesSprite[i].SetCurrentTile(METER_STATE_UNLOCKING);
							m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 25.0f);
							m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+100.0f, 1f, 0f, 25.0f);
							m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+200.0f, 0f, 1f, 25.0f);
							m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+300.0f, 1f, 0f, 25.0f);
							m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+400.0f, 0f, 1f, 25.0f);
							m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+500.0f, 1f, 0f, 25.0f);
							m_pBonusMeterTilesSprite[i].QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 600.0f);
						}
					}
					// The index here is min(count, 7) - 1, so a count of 9 highlights tile 6.
					m_pBonusMeterTilesSprite[((iConsecutiveCollapse > 7)? 7: iConsecutiveCollapse)-1].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS()+1025f, 1, 3, 2f);
					m_pBonusMeterTilesSprite[((iConsecutiveCollapse > 7)? 7: iConsecutiveCollapse)-1].QueueFade(PhantomUtil.PhantomGetTimeMS()+600.0f, 0f, 1f, 25.0f);
				}
			}
		}

		/// <summary>
		/// Puts the game in SHOWING_BONUS_TRIGGERED with a zero bonus win and starts the meter
		/// animation.
		/// </summary>
		public override void TriggerBonus()
		{
			m_eGameState = GameStates.SHOWING_BONUS_TRIGGERED;
			m_i64BonusWinAmount = 0;
			
			InitBonusTriggered();

			if (GetCurrentBonusID() != 1)
			{
				// For bonuses other than 1, a positive fTimeToShowTriggered on the newest stack
				// entry means the trigger symbols on its line animate first. Otherwise the timer
				// is zeroed and the triggered state is advanced at once.
				if(m_CurrentBonusStack.Last().fTimeToShowTriggered > 0)
				{
					RestartSymbolAnimations();
					SetTriggeredBonusSymbolsToAnimate(m_CurrentBonusStack.Last().line);
				}
				else
				{
					m_fStateUpdateTimer = 0.0f;
					UpdateBonusTriggeredState();
				}
			}

			// Resets the payline change timing so that payline cycling starts fresh from this
			// moment.
			paylineRenderer.SetLastPaylineChangedTime();
			m_bChangedPaylines = true;
			m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
			// This restamps the state timer after any immediate UpdateBonusTriggeredState call, so
			// the state that follows times from now.
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS(); 
		}

		public override void InitBonus ()
		{
			// The base setup runs before any of the bonus-specific work below.
			base.InitBonus ();
			float fTime = PhantomUtil.PhantomGetTimeMS ();
			
			// if regular freespins
			if ((GetCurrentBonusID () == 1)) {
				
				// With insta-spins on, bonus 1 skips the whole intro. It clears the collapse
				// count, enters free spins and checks payouts straight away.
				if (bInstaSpinsEnabled == true) 
				{
					iConsecutiveCollapse=0;
					m_bDoingFreeSpins = true;
					CheckPayoutStatus ();
					return;
				}
				
				pSprite_WhiteBox.QueueFade(fTime, 0f, 1f, 625.0f);
				pSprite_WhiteBox.QueueFade(fTime, 1f, 0f, 625.0f);
				
				crystal_introPhantomSample.Loop();
				
				m_pTransitionButtonSprite.SetVisible(true);
				m_pTransitionBackgroundSprite.SetCurrentTile(0);
				m_pTransitionBackgroundSprite.SetFadeLevel(1.0f);
				m_pTransitionOutBonusSprite.SetVisible(false);
				m_pTransitionOutBonusSprite.SetFadeLevel(1.0f);
				
				m_pTransitionButtonSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				
				m_pBonusTriggerFontSprite.SetScale(0.6f);
				
				// A non-JPSC layout overrides this position on the next lines.
				m_pBonusTriggerFontSprite.SetMidPosition(0.5f, (130.0f/720.0f));
				if(usingJPSCFormat == false)
				{
					m_pBonusTriggerFontSprite.SetMidPosition(0.5078125f, (135.0f/720.0f));
				}
				
				// Shows the spin count won for the collapse count: 4 gives 7, 5 gives 10, 6 gives
				// 15, 7 gives 25 and 8 gives 50. A count of 0 also shows 7 and any count above 8
				// shows 50. Counts of 1 to 3 leave the earlier text in place.
				switch (iConsecutiveCollapse)
				{
					case 4:
					{
						m_pBonusTriggerFontSprite.SetText("7");
						break;
					}
					case 5:
					{
						m_pBonusTriggerFontSprite.SetText("10");
						break;
					}
					case 6:
					{
						m_pBonusTriggerFontSprite.SetText("15");
						break;
					}
					case 7:
					{
						m_pBonusTriggerFontSprite.SetText("25");
						break;
					}
					case 8:
					{
						m_pBonusTriggerFontSprite.SetText("50");
						break;
					}
				}
				
				if (iConsecutiveCollapse == 0)
				{
					m_pBonusTriggerFontSprite.SetText("7");
				}
				if(iConsecutiveCollapse > 8)
				{
					m_pBonusTriggerFontSprite.SetText("50");
				}
				if (bInstaSpinsEnabled == false)
				{
					m_pBonusTriggerFontSprite.QueueFade(fTime+400, 0f, 1f, 250.0f);
				}
				
				// The count is cleared only after the text above has read it.
				iConsecutiveCollapse = 0;
				m_bDoingFreeSpins = true;
			} 
			else if ((GetCurrentBonusID () == 4)) 
			{
				// These visuals apply to bonus 4 and are skipped with insta-spins. The free spins
				// added further down are counted either way.
				if (bInstaSpinsEnabled == false)
				{
					m_pBonusTriggerFontSprite.ClearActionsQueue();
					
					m_pMoreCreditsWonButtonSprite.SetVisible(true);
					m_pMoreCreditsWonButtonSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
					
					m_pRetriggerSprite.SetVisible(true);
					m_pRetriggerSprite.SetFadeLevel(1.0f);
					// The retrigger sprite stays fully shown for 2500 ms, then fades out over 1000
					// ms.
					m_pRetriggerSprite.QueueFade(PhantomUtil.PhantomGetTimeMS()+2500.0f, 1f, 0f, 1000.0f);
					
					m_pBonusTriggerFontSprite.SetScale(0.6f);
					
					m_pBonusTriggerFontSprite.SetMidPosition(0.5f, (270.0f/720.0f));
					if(usingJPSCFormat == false)
					{
						m_pBonusTriggerFontSprite.SetMidPosition(0.5f, (110.0f/720.0f));
					}
					
					// Holds the font sprite's queue for 2500 ms, so its fade-in below waits behind
					// the retrigger display.
					m_pBonusTriggerFontSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2500.0f);
					switch (iConsecutiveCollapse)
					{
						case 4:
						{
							m_pBonusTriggerFontSprite.SetText("7");
							break;
						}
						case 5:
						{
							m_pBonusTriggerFontSprite.SetText("10");
							break;
						}
						case 6:
						{
							m_pBonusTriggerFontSprite.SetText("15");
							break;
						}
						case 7:
						{
							m_pBonusTriggerFontSprite.SetText("25");
							break;
						}
						case 8:
						{
							m_pBonusTriggerFontSprite.SetText("50");
							break;
						}
						
					}
				}
				if(iConsecutiveCollapse > 8)
				{
					m_pBonusTriggerFontSprite.SetText("50");
				}
				
				// Adds to the free spins already held, using the same table as the text. For
				// example, a count of 6 adds 15 to the remaining spins, and any count above 8 adds
				// 50. Counts below 4 add nothing.
				switch (iConsecutiveCollapse)
				{
					case 4:
					{
						m_iNumberOfFreeSpins += 7;
						break;
					}
					case 5:
					{
						m_iNumberOfFreeSpins += 10;
						break;
					}
					case 6:
					{
						m_iNumberOfFreeSpins += 15;
						break;
					}
					case 7:
					{
						m_iNumberOfFreeSpins += 25;
						break;
					}
					case 8:
					{
						m_iNumberOfFreeSpins += 50;
						break;
					}
				}
				
				if(iConsecutiveCollapse > 8)
				{
					m_iNumberOfFreeSpins += 50;
				}
				
				if (bInstaSpinsEnabled == false)
				{
					m_pBonusTriggerFontSprite.QueueFade(fTime + 400, 0f, 1f, 250.0f);
				}
			
				// Clearing the count here ends the collapse chain that earned these spins.
				iConsecutiveCollapse = 0;
			}
			else
			{
				// Payouts run between the two ClearWinningLines calls. The bonus 3 explosion scan
				// below runs between them, while the payline state from this payout is still
				// present.
				ClearWinningLines();
				DoPaylinePayouts ();
				
				//Increment Number of collapses
				if(GetCurrentBonusID() == 2)
				{
					bDoingCollapseSymbolSwitch = false;
				}
				if ((GetCurrentBonusID () == 3))
				{
					// Each bonus 3 round counts one more consecutive collapse. This count drives
					// the sounds here and the meter and spin awards above.
					iConsecutiveCollapse++;
					
					if (iConsecutiveCollapse == 3 && !bInstaSpinsEnabled) {
						
						// Stopping the samples before playing them restarts them from the
						// beginning if they were still sounding.
						cf_antspinPhantomSample.Stop();
						cf_3rd_trigger_bellPhantomSample.Stop();
						
						cf_antspinPhantomSample.Play();
						cf_3rd_trigger_bellPhantomSample.Play();
						
						cf_antspinPhantomSample.SetVolume(100);
					}
					if (iConsecutiveCollapse >= 4 && !bInstaSpinsEnabled){
						
						cf_4th_trigger_siren4PhantomSample.Play();
						
						cf_antspinPhantomSample.Stop();
						cf_3rd_trigger_bellPhantomSample.Stop();
						cf_4th_trigger_siren4PhantomSample.Stop();
						
						cf_4th_trigger_siren4PhantomSample.Loop();
					}
					
					bDoingCollapseSymbolSwitch = false;
					int i=0;
					
					// Fills the 5x3 cascade sprites with the symbols now showing, fully opaque,
					// before any of them fade.
					for(i=0; i<5; i++)
					{
						for(int j=0; j<3; j++)
						{
							//Reset cascade image
							m_pCascadeSymbolSprite[i, j].SetFadeLevel(1f);
							// Cascade row j holds the symbol in reel row j + 1, so the visible
							// rows 1 to 3 map to indices 0 to 2. The explosion loop uses iRow - 1
							// for the same reason.
							m_pCascadeSymbolSprite[i, j].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j+1, m_eSlotType));
							m_pCascadeSymbolSprite[i, j].SetCurrentTile(GetCascadeSymbolTile(i, j+1));
						}
					}
					
					bool[] batWinningReels = new bool[5];
					
					bCollapsedSymbols = false;
					
					// Reel rows 1 to 3 are scanned. A spot touched by a winning payline gets its
					// explosion overlay, and its cascade symbol fades out 437.5 ms later over 125
					// ms, or vanishes at once with insta-spins.
					for(int iReel=0; iReel<5; iReel++)
					{
						for(int iRow=1; iRow<4; iRow++)
						{
							int iTempSymbolImageIndex;
							if(DoesAWinningPaylineTouchSymbolSpot(iReel, iRow, true))
							{
								pSprite_RegExplosionOverlay[iReel, iRow].SetFadeLevel(1f);
								pSprite_RegExplosionOverlay[iReel, iRow].QueueTileMapAnimation(fTime, 0, CRYSTAL_FOREST_SYMBOL_FS_WOLF, 16.0f);
								
							
								//Flag reel as touched
								batWinningReels[iReel] = true;
							
								if(!bInstaSpinsEnabled)
								{
									m_pCascadeSymbolSprite[iReel, iRow-1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 437.5f, 1f, 0f, 125.0f);
							
								}
								else
								{
									m_pCascadeSymbolSprite[iReel, iRow-1].SetFadeLevel(0f);
								}
								iTempSymbolImageIndex = GetSymbolImageIndex(iReel, iRow);		//save the cascade symbol image index
							
								bDoingCollapseSymbolSwitch = false;
								
								// Add random pick to play poofs:  1/3 for double big symbol poofs,  1/4 for small symbol poofs
								int i1_high = UnityEngine.Random.Range( 0, 3);
								int i2_low = UnityEngine.Random.Range( 0, 4);
								
								if(!bInstaSpinsEnabled)
								{
								
									if ( SymbolIsHighPay(iTempSymbolImageIndex) )
									{
									    if( i1_high == 1 ) {
											crystal_poof4PhantomSample.Play();
											crystal_poof4PhantomSample.SetVolume(75);
										}
									    if( i1_high == 2 ) {
											crystal_poof5PhantomSample.Play();
											crystal_poof5PhantomSample.SetVolume(75);
										}
									}
									else
									{
									    if( i2_low == 1 ) {
											crystal_poof1PhantomSample.Play();
											crystal_poof1PhantomSample.SetVolume(50);
										}
									    if( i2_low == 2 ) {
											crystal_poof3PhantomSample.Play();
											crystal_poof3PhantomSample.SetVolume(50);
										}
									    if( i2_low == 3 ) {
											crystal_poof3PhantomSample.Play();
											crystal_poof3PhantomSample.SetVolume(50);
										}
									}
								}
							}
						}
					}
					
					
				
					// Each reel with at least one exploded spot gets its crystal animation started
					// once, however many of its spots exploded.
					if(!bInstaSpinsEnabled)
					{
						for(i=0; i<5; i++)
						{
							if(batWinningReels[i] == true)
							{
								pSprite_CrystalAnimations[i].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
							}
						}
					}
					
				}
				// Clears the lines after the explosion scan, so they don't also draw over the
				// collapse.
				ClearWinningLines();
			}
		}

		/// <summary>
		/// Draws the scene for the current bonus on top of the base round. Bonuses 2 and 3 draw
		/// only the reel content. Bonuses 1 and 4 draw the full layer stack, from reel plate
		/// through symbols and paylines to the dashboard and overlay.
		/// </summary>
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			
			if (GetCurrentBonusID() == 2)
			{
				RenderReelStuff();
			}
			
			
			if(GetCurrentBonusID() == 3)
			{
				RenderReelStuff();
			}
			
			if(GetCurrentBonusID() == 1)
			{
				RenderReelPlateLayer();
				RenderCaseDenomination();
				RenderGameLogoAndInfoBanners();
				RenderSlotCaseButtons();
				
				RenderPreSymbolLayer();
				RenderSymbolsLayer();
				RenderSavedSymbolsLayer();
				RenderSymbolOverlayLayer();
				RenderPaylineLayer();
				RenderPaylineOverlayLayer();
				
				RenderCreditAndBetInformation();
				RenderDashboardInformationText();
				RenderSkittles();
				RenderGameOverlay ();
			}
			
			if(GetCurrentBonusID() == 4)
			{
				RenderReelPlateLayer();
				RenderCaseDenomination();
				RenderGameLogoAndInfoBanners();
				RenderSlotCaseButtons();
				
				RenderPreSymbolLayer();
				RenderSymbolsLayer();
				RenderSavedSymbolsLayer();
				RenderSymbolOverlayLayer();
				RenderPaylineLayer();
				RenderPaylineOverlayLayer ();
				
				// The font sprite is repositioned on every frame, which overrides the position
				// InitBonus set for bonus 4.
				m_pBonusTriggerFontSprite.SetMidPosition(0.5f, (270.0f/720.0f));
				if(usingJPSCFormat == false)
				{
					m_pBonusTriggerFontSprite.SetMidPosition(0.5f, (244.0f/720.0f));
				}
				
				// The extra text is built and drawn each frame, but only while the bonus trigger
				// font sprite is still faded in.
				if(m_pBonusTriggerFontSprite.GetFadeLevel() > 0.0f)
				{
					PhantomText pScoreFont = new PhantomText(m_pBonusTriggerFont);
					pScoreFont.SetText("y");
					pScoreFont.SetCenterAligned();
					pScoreFont.SetMiddleAligned();
					pScoreFont.SetAnchorPosition(0.5f, 388.0f/720.0f);
					pScoreFont.Draw(null);
				}
				RenderCreditAndBetInformation();
				RenderDashboardInformationText();
				RenderSkittles();
				RenderGameOverlay();
			}
		}
		
	}
}
