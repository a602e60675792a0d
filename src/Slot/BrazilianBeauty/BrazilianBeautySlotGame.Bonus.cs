/*
 * Runs the bonus rounds of the slot game, branching on GetCurrentBonusID. ID 1 holds reels that
 * show the bonus symbol and respins the rest. ID 3 plays the free-spin intro and then starts free
 * spins. ID 2 drives a prize meter that moves on each landing of symbol 11. InitBonus queues timed
 * sprite actions once per bonus, UpdateBonus polls each frame for the moment to move on, and
 * RenderBonusRound draws the effects. State carries between rounds through bRespinThisReel,
 * m_iNumberFreeSpinsWon, m_iRemainingGirls and the prize fields, and with bInstaSpinsEnabled the
 * respin is settled inside InitBonus without animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RENNOTIA.Foundation.Slot;


namespace RENNOTIA.Foundation.Slot.BrazilianBeauty
{
	public partial class BrazilianBeautySlotGame : TORVOVANFiveReelSlotGame
    {
		/// <summary>
		/// Queues the opening of the current bonus against the PhantomGetTimeMS clock;
		/// base.InitBonus runs first, then the branch whose ID matches GetCurrentBonusID.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();

			if (GetCurrentBonusID() == 2)
			{
				// Every meter overlay is hidden first, so the fades queued below start from
				// invisible.
				m_pBonusBeautySprite.SetFadeLevel(0f);
				m_pBonusGirlWhiteSprite.SetFadeLevel(0f);
				m_pBonusMiddleWhiteSprite.SetFadeLevel(0f);
				m_pBonusSideWhiteSprite.SetFadeLevel(0f);
				m_pOrangeGlowSprite.SetFadeLevel(0f);

				// timeCounter is one timeline shared by all reels; each reel with the symbol adds
				// at least 5000 ms, so two landings play one after the other instead of
				// overlapping.
				float timeCounter = PhantomUtil.PhantomGetTimeMS();
				long prevValue;

				for (int i = 0; i < 5; i++)
				{
					// Only reels showing symbol 11 drive the meter, and GetSymbolRowOnReel gives
					// the row the effects start from.
					if (GetNumberOfSymbolsOnReel(i, 11, false) > 0)
					{
						int row = GetSymbolRowOnReel(i, 11);
						prevValue = 0;

						PhantomPoint symbolPosition = SlotUtilityFunctions.GetSymbolMidPosition(i, row, m_eSlotType);
						symbolPosition.y -= .07083333f;

						if (!bInstaSpinsEnabled)
						{
							// The beauty sprite moves onto the symbol in 33.3 ms, fades in, then
							// starts animating and plays its stop sound at 66.6 ms.
							m_pBonusBeautySprite.QueueMove(timeCounter, symbolPosition, 33.3f);
							m_pBonusBeautySprite.QueueFade(timeCounter + 33.3f, 0f, 1f, 33.3f);
							m_pBonusBeautySprite.QueueStartAnimation(timeCounter + 66.6f);
							m_pBonusBeautySprite.QueuePlaySound(timeCounter + 66.6f, m_pSampleGirlStop);

							// This -500 and the +500 after the block cancel out; they only pull
							// the missile sequence 500 ms earlier, so the heart fades in 1800 ms
							// after timeCounter rather than 2300.
							timeCounter -= 500f;

							// indicate where we land and then fire missile
							m_pGlowHeartSprite.QueueFade(timeCounter + 2300f, 0f, 1f, 33.3f);
							m_pGlowHeartSprite.QueueStartAnimation(timeCounter + 2300f);
							// The parabola lasts 1687.5 ms, so the heart lands at 2300 + 1687.5 =
							// 3987.5 as written, which is 3487.5 ms after the shift, the same
							// moment the explosion and meter flashes below begin.
							m_pGlowHeartSprite.QueueSkewedParabola(timeCounter + 2300f, symbolPosition, new PhantomPoint(0.509375f, 0.12222222f), .25f, 1687.5f);
							m_pGlowHeartSprite.QueueFade(timeCounter + 3987.5f, 1f, 0f, 33.3f);

							// The flashes are chained: the middle white fades in for 100 ms then
							// out from 4087.5, the side white fades in at 4087.5 and out from
							// 4154, all offsets still before the 500 ms shift is undone.
							pExplosion.QueueStartAnimation(timeCounter + 3987.5f);
							m_pMeterEffectSprite.QueueFade(timeCounter + 3987.5f, 0f, 1f, 50f);
							m_pMeterEffectSprite.QueueStartAnimation(timeCounter + 3987.5f);
							m_pMeterEffectSprite.QueueFade(timeCounter + 5487.5f, 1f, 0f, 50f);
							m_pBonusGirlWhiteSprite.QueueFade(timeCounter + 3987.5f, 1f, 0f, 100f);
							m_pBonusMiddleWhiteSprite.QueueFade(timeCounter + 3987.5f, 0f, 1f, 100f);
							m_pBonusMiddleWhiteSprite.QueueFade(timeCounter + 4087.5f, 1f, 0f, 166.6f);
							m_pBonusSideWhiteSprite.QueueFade(timeCounter + 4087.5f, 0f, 1f, 66.6f);
							m_pBonusSideWhiteSprite.QueueFade(timeCounter + 4154f, 1f, 0f, 100f);
							m_pOrangeGlowSprite.QueueFade(timeCounter + 4120.8f, 1f, 0f, 133.3f);

							timeCounter += 500f;

							// With the shift undone, the landed-beauty sprite for this reel fades
							// out at 33.3 ms and stops animating at 66.6 ms as the moving beauty
							// sprite takes its place.
							m_pBeautyLandSprite[i].QueueStopAnimation(timeCounter + 66.6f);
							m_pBeautyLandSprite[i].QueueFade(timeCounter + 33.3f, 1f, 0f, 33.3f);
							m_pBonusBeautySprite.QueueFade(timeCounter + 2533.3f, 1f, 0f, 33.3f);
							// The 5000 ms dummy action keeps the beauty sprite's queue busy;
							// UpdateBonus calls CheckPayoutStatus only once ActionsComplete is
							// true, so the payout waits for the sequence.
							m_pBonusBeautySprite.QueueDummyAction(timeCounter, 5000f);
						}

						// m_iRemainingGirls toggles between 2 and 1: a landing at 2 only plays the
						// counter animation and sets 1, a landing at 1 awards the next prize and
						// resets to 2; any other value matches no case and changes nothing.
						switch (m_iRemainingGirls)
						{
							case 2:
								if (!bInstaSpinsEnabled)
								{
									m_pRemainingGirlCountSprite.QueuePlaySound(timeCounter + 4200f, m_pSampleGirlLand);
									m_pBonusSwirlSprite.QueueFade(timeCounter + 4200f, 1f, 0f, 1000f);
									m_pBonusSwirlSprite.QueueScale(timeCounter + 4200f, 1f, 1.7f, 1000f);
									// going from '2' to '1'
									m_pRemainingGirlCountSprite.QueueTileMapAnimation(timeCounter + 4200f, 0, BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO, 24f);

									m_pBonusPulseMeterSprite.QueueFade(timeCounter + 4200f, 0f, 1f, 100f);
									m_pBonusPulseMeterSprite.QueueStartAnimation(timeCounter + 4200f);
								}
								
								m_iRemainingGirls = 1;
								break;
							case 1:
								if (!bInstaSpinsEnabled)
								{
									m_pRemainingGirlCountSprite.QueuePlaySound(timeCounter + 4200f, m_pSampleGirlLand2);
									m_pBonusPulseMeterSprite.QueueFade(timeCounter + 4200f, 1f, 0f, 100f);
									m_pBonusPulseMeterSprite.QueueStopAnimation(timeCounter + 4200f + 100f);
									m_pRemainingGirlCountSprite.QueueFade(timeCounter + 4200f, 1f, 0f, 100f);
									// The prize bar scales in over 500 ms from 4200, flashes its
									// second layer from 4700, and scales back out from 8700 before
									// fading at 9100.
									m_pBonusPrizeBarSprite[0].QueueFade(timeCounter + 4200f, 0f, 1f, 100f);
                                    m_pBonusPrizeBarSprite[0].QueueScale(timeCounter + 4200f, 0f, 1.0f, 500f);
									m_pBonusPrizeBarSprite[1].QueueFade(timeCounter + 4700f, 0f, 1f, 250f);
									m_pBonusPrizeBarSprite[1].QueueFade(timeCounter + 4700f + 250f, 1f, 0f, 250f);
									m_pBonusPrizeBarSprite[0].QueueScale(timeCounter + 8700f, 1f, 0f, 500f);
									m_pBonusPrizeBarSprite[0].QueueFade(timeCounter + 9100f, 1f, 0f, 100f);

									// Four gems launch from the current-prize text 500 ms apart,
									// at 4700, 5200, 5700 and 6200 ms, each toward a random x, and
									// fade 2000 ms after launch.
									for (int k = 0; k < 4; k++)
									{
										m_pGemAnimSprite[k].SetMidPosition(m_pCurrentPrizeTextSprite.GetMidPosition());
										m_pGemAnimSprite[k].QueueFade(timeCounter + 4700f + k * 500f, 0f, 1f, 100f);
										m_pGemAnimSprite[k].QueueStartAnimation(timeCounter + 4700f + k * 500f);
										m_pGemAnimSprite[k].QueueSkewedParabola(timeCounter + 4700f + k * 500f, new PhantomPoint(UnityEngine.Random.Range(0.1f, 0.7f), 1.0888889f), -0.33f, 2100f);
										m_pGemAnimSprite[k].QueueFade(timeCounter + 4700f + 2000f + k * 500f, 1f, 0f, 100f);
										m_pGemAnimSprite[k].QueueStopAnimation(timeCounter + 4700f + 2000f + 100f + k * 500f);
									}
								}

								// prevValue keeps the old prize so the count-up runs from it to
								// the new one; the next prize becomes current here, before a fresh
								// next prize is computed.
								prevValue = m_iBonusCurrentPrizeValue;
								m_iBonusCurrentPrizeValue = m_iBonusNextPrizeValue;

								if (!bInstaSpinsEnabled)
								{
									m_pCurrentPrizeTextSprite.QueuePlaySound(timeCounter + 4200f + 500f, m_pSamplePMBangup);

									// 101 steps, 13 ms apart from 4700 to 6000 ms, each showing
									// prevValue plus k percent of the gain, truncated by the int
									// cast; with prevValue 40 and a new prize 100, step 50 shows
									// 70.
									for (int k = 0; k <= 100; k++)
										m_pCurrentPrizeTextSprite.QueueChangeText(timeCounter + (4700f + k * 13f), PhantomSlotUtil.GetCreditsString(prevValue + (int)((m_iBonusCurrentPrizeValue - prevValue) * ((float)k * 0.01f)), m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));

									// Queued at 4200 + 500 + 1000 + 300 = 6000 ms, the same time
									// as the last step, so the text ends on the exact prize
									// whatever the truncation.
									m_pCurrentPrizeTextSprite.QueueChangeText(timeCounter + 4200f + 500f + 1000f + 300f, PhantomSlotUtil.GetCreditsString(m_iBonusCurrentPrizeValue, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
								}
								else
								{
									// With insta spins every step is queued at the current time,
									// so the ramp collapses and the exact final value is what
									// stays shown.
									for (int k = 0; k <= 100; k++)
										m_pCurrentPrizeTextSprite.QueueChangeText(PhantomUtil.PhantomGetTimeMS(), PhantomSlotUtil.GetCreditsString(prevValue + (int)((m_iBonusCurrentPrizeValue - prevValue) * ((float)k * 0.01f)), m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
									m_pCurrentPrizeTextSprite.QueueChangeText(PhantomUtil.PhantomGetTimeMS(), PhantomSlotUtil.GetCreditsString(m_iBonusCurrentPrizeValue, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
								}

								// Prize table in multiples of total bet (bet per line times
								// paylines): levels 0 to 9 give 2, 5, 10, 20, 30, 40, 50, 100,
								// 200, 300; with 1 per line on 20 lines, level 3 gives 400.
								long prizeLevel = m_iBonusNextPrizeLevel;

								if ((prizeLevel >= 0) && (prizeLevel <= 9))
								{
									switch ((int)prizeLevel)
									{
										case 0:
											m_iBonusNextPrizeValue = ((m_iBetPerLine * m_iPaylinesBetCount) * 2);
											break;
										case 1:
											m_iBonusNextPrizeValue = ((m_iBetPerLine * m_iPaylinesBetCount) * 5);
											break;
										case 2:
											m_iBonusNextPrizeValue = ((m_iBetPerLine * m_iPaylinesBetCount) * 10);
											break;
										case 3:
											m_iBonusNextPrizeValue = ((m_iBetPerLine * m_iPaylinesBetCount) * 20);
											break;
                                        case 4:
                                            m_iBonusNextPrizeValue = ((m_iBetPerLine * m_iPaylinesBetCount) * 30);
                                            break;
										case 5:
                                            m_iBonusNextPrizeValue = ((m_iBetPerLine * m_iPaylinesBetCount) * 40);
                                            break;
										case 6: 
                                            m_iBonusNextPrizeValue = ((m_iBetPerLine * m_iPaylinesBetCount) * 50);
                                            break;
										case 7:
                                            m_iBonusNextPrizeValue = ((m_iBetPerLine * m_iPaylinesBetCount) * 100);
                                            break;
										case 8:
                                            m_iBonusNextPrizeValue = ((m_iBetPerLine * m_iPaylinesBetCount) * 200);
                                            break;
										case 9:
                                            m_iBonusNextPrizeValue = ((m_iBetPerLine * m_iPaylinesBetCount) * 300);
                                            break;
									}
								}

								// Past level 9 the multiplier grows by 10 per level: level 12
								// gives 300 + 10 × 3 = 330 times total bet.
								if (m_iBonusNextPrizeLevel > 9)
								{
									m_iBonusNextPrizeValue = ((m_iBetPerLine * m_iPaylinesBetCount) * (300 + (10 * (m_iBonusNextPrizeLevel - 9))));
								}

								// The level advances after its value is set, so the following
								// award reads the next table entry.
								m_iBonusNextPrizeLevel++;

								// The next-prize text changes at once; on the animated path it
								// then fades in at 4700 ms and out at 8600 ms.
								m_pNextPrizeTextSprite.QueueChangeText(PhantomUtil.PhantomGetTimeMS(), PhantomSlotUtil.GetCreditsString(m_iBonusNextPrizeValue, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));

								if (!bInstaSpinsEnabled)
								{
									m_pNextPrizeTextSprite.QueueFade(timeCounter + 4200f + 500f, 0f, 1f, 100f);
									m_pNextPrizeTextSprite.QueueFade(timeCounter + 4200f + 500f + 3700f + 200f, 1f, 0f, 100f);

                                    // The free-spin music fade-out is queued only while the
                                    // advanced level is 7 or less.
                                    if (m_iBonusNextPrizeLevel <= 7)
                                        m_pRemainingGirlCountSprite.QueueFadeOutSound(timeCounter + 4200f + 500f, 250.0f, m_pSampleFreeSpinMusic, false);

									// The counter's tiles go back to frame 0 at 4300 ms and the
									// counter fades back in at 6500, ready for the next pair of
									// landings.
									m_pRemainingGirlCountSprite.QueueTileMapAnimation(timeCounter + 4200f + 100f, 0, 0, 24f);
									m_pRemainingGirlCountSprite.QueueFade(timeCounter + 6500f, 0f, 1f, 100f);
								}
								m_iRemainingGirls = 2;
								if (!bInstaSpinsEnabled) {
									// This extra 5000 ms, on top of the per-reel 5000 below, gives
									// an award landing a 10000 ms slot before the next reel's
									// sequence.
									m_pBonusBeautySprite.QueueDummyAction(timeCounter, 5000f);
									timeCounter += 5000f;
								}
								break;
						}

						timeCounter += 5000f;
					}
				}
			}

			if (GetCurrentBonusID() == 1)
			{
				// m_bDoingRespinBonus makes PaidForSpin report the respin as unpaid;
				// numReelsToSpin counts reels without the bonus symbol.
				m_bDoingRespinBonus = true;
				int numReelsToSpin = 0;

				// Insta path: the respin and its result are settled here and the method returns,
				// so none of the respin animation below is queued.
				if (bInstaSpinsEnabled)
				{
					// Loop over Reels
					for (int i = 0; i < m_iNumberOfReels; i++)
					{
						// A reel is held if it shows any bonus symbol and respun otherwise.
						if (GetNumberOfSymbolsOnReel(i, GetBonusSymbol(), false) == 0)
						{
							bRespinThisReel[i] = true;
							numReelsToSpin++;
						}
						else
						{
							bRespinThisReel[i] = false;
						}
					}


					// Save reels
					SetSavedReels();

					// Setup new reels and spin
					if (numReelsToSpin > 0)
					{
						// SetSavedReels ran before this, so the saved state is the layout from
						// before the respin.
						InitRespinReelProbs();
						PreSpinCleanUp();

						for (int i = 0; i < 5; i++)
						{
							if (bRespinThisReel[i])
							{
								// spin reel 
								slotReels[i].SetReelPosition(UnityEngine.Random.Range(0, slotReels[i].GetNumberOfStops()));
								// Each respun reel jumps to a random stop and is reported as
								// landed at once, with no spin animation.
								HandleReelLandedEvent(i, 0);
							}
						}
					}

					// Count First Symbols
					int numFirstSymbols = 0;

					// Held reels always count; respun reels count only if they landed a SUN_GOD
					// symbol, so 2 held reels plus 1 respun reel with SUN_GOD give 3.
					for (int i = 0; i < 5; i++)
					{
						if (bRespinThisReel[i] == false)
						{
							numFirstSymbols++;	
						}
						else if (bRespinThisReel[i] && (GetNumberOfSymbolsOnReel(i, BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD, false) > 0))
						{
							numFirstSymbols++;
						}
					}

					// Count number of free spins won
					m_iNumberFreeSpinsWon = 0;

					// Counts of 3, 4 and 5 take the free-spin total from the constants below;
					// fewer than 3 leave it at 0.
					switch (numFirstSymbols)
					{
						case 3:
							m_iNumberFreeSpinsWon = BRAZILIAN_BEAUTY_SYMBOL_WILD;
							break;
						case 4:
							m_iNumberFreeSpinsWon = BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE;
							break;
						case 5:
							m_iNumberFreeSpinsWon = BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD;
							break;
					}

					// Setup for Free Spin
					m_iRemainingGirls = 2;
					// The meter starts at current 0, next prize 2 times total bet and level 1, the
					// same start UpdateBonus sets for bonus ID 3.
					m_iBonusCurrentPrizeValue = 0;
					m_iBonusNextPrizeValue = ((m_iBetPerLine * m_iPaylinesBetCount) * 2);
					m_iBonusNextPrizeLevel = 1;

					m_bDoingFreeSpins = true;
					InitFreeSpinReelProbs();

					SetSavedReelsToFadeOut(50f);
					SetReelsToFadeIn(50f);

					// Queue Bonus
					BonusInformation info = new BonusInformation();
					// The FREE_SPINS task carries the spin count and marks the triggering symbols
					// for display.
					info.bNeedsToShowPaylineInfo = true;
					info.fTimeToShowTriggered = 0f;
					info.fTimeToTransitionOutOf = 10f;
					info.eTaskType = BonusRoundTasks.FREE_SPINS;
					info.iUniqueID = 0;
					info.iFreeSpinCount = m_iNumberFreeSpinsWon;
					info.m_bUsePayoutTaskQueue = true;
					info.bAddPaylinePayoutsEvent = true;
					info.bAddScatterPayoutsEvent = true;

					// Set the paybox color for this win
					info.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);

					info.line.AddWinningSymbol(GetBonusSymbol());
					info.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

					for (int i = 0; i < 5; i++)
					{
						// Rows are 1-based, from 1 to the row count inclusive; any cell with image
						// index 9 or SUN_GOD becomes a symbol of interest.
						for (int j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; j++)
						{
							if (GetSymbolImageIndex(i, j) == 9 || GetSymbolImageIndex(i, j) == BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD)
							{
								info.line.AddSymbolOfInterest(i, j);
							}
						}
					}

					AddBonusToQueue(info, GetRelevantTaskQueue());

					// Add the payouts to this container as it collects.
					// This destroys the bonus payout that may be happening
					// from a free game above.
					// This should be done before the free spins activate
					BonusInformation pPayoutTask = new BonusInformation();

					// The PAYOUT task goes into the same queue right after FREE_SPINS.
					pPayoutTask.eTaskType = BonusRoundTasks.PAYOUT;
					pPayoutTask.bAddPaylinePayoutsEvent = true;
					pPayoutTask.bAddScatterPayoutsEvent = true;

					AddBonusToQueue(pPayoutTask, GetRelevantTaskQueue());

					// Done with Respins
					m_bDoingRespinBonus = false;
					
					// Check for payout
					CheckPayoutStatus();

                    return;
				}

				// If the entering title bar is visible it is swapped for the exit bar, which
				// animates and fades out 1000 ms later.
				if (m_pTitleBarEnterSprite.GetFadeLevel() > 0.0f)
				{
					m_pTitleBarEnterSprite.SetFadeLevel(0.0f);
					m_pTitleBarExitSprite.SetFadeLevel(1.0f);
					m_pTitleBarExitSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
					m_pTitleBarExitSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000.0f, 1.0f, 0.0f, 33.3f);
				}

				// Fade in arms
				m_pRespinTriggerSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000.0f, 0.0f, 1.0f, 33.3f);
				// The arms play forward from 1000 ms, reverse from 2575 and fade out at 2916.7,
				// just before the reels start at 2950.
				m_pRespinTriggerSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 1000.0f, m_pSampleRespinTrigger2);
				m_pRespinTriggerSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 1000.0f, 0, 5, 16.0f);

				// Fade out arms
				m_pRespinTriggerSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 2575.0f, 0, 5, 16.0f);
				m_pRespinTriggerSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 2916.7f, 1.0f, 0.0f, 33.3f);

				// Fade in overlay
				for (int i = 0; i < 5; i++)
				{
					// Each reel is reset to held before its check below, so no flag from an
					// earlier respin is left behind.
					bRespinThisReel[i] = false;

					for (int j = 0; j < 3; j++)
					{
						// Tile 0 is set first as the default for image indices the switch does not
						// list; rows are read as j + 1 because symbol rows are 1-based.
						m_pRespinOverlay[i, j].SetCurrentTile(0);

						// place overlay symbols
						switch (GetSymbolImageIndex(i, j + 1))
						{
							// wild 
							case 0:
								m_pRespinOverlay[i, j].SetCurrentTile(0);
								break;
							// low 
							case 1:
								m_pRespinOverlay[i, j].SetCurrentTile(1);
								break;
							// low
							case 2:
								m_pRespinOverlay[i, j].SetCurrentTile(2);
								break;
							// low
							case 3:
								m_pRespinOverlay[i, j].SetCurrentTile(3);
								break;
							// high
							case 4:
								m_pRespinOverlay[i, j].SetCurrentTile(4);
								break;
							// high
							case 5:
								m_pRespinOverlay[i, j].SetCurrentTile(5);
								break;
							// scatter
							case 6:
								m_pRespinOverlay[i, j].SetCurrentTile(6);
								break;
							// ii 
							case 7:
								m_pRespinOverlay[i, j].SetCurrentTile(37);
								break;
							// Gem symbol - bonus
							case 8:
								m_pRespinOverlay[i, j].SetCurrentTile(38);
								break;
							// SUN_GOD
							case 9:
								m_pRespinOverlay[i, j].SetCurrentTile(67);

                                // The shared flame tilemap starts only if it is not already
                                // running; there is one flame sprite per reel, so with two SUN_GOD
                                // rows on one reel the row read last sets its position.
                                if (!m_pSunGodFlameAnimTilemap.IsAnimating())
                                    m_pSunGodFlameAnimTilemap.StartAnimating();

                                m_pSunGodFlameSprite[i].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j + 1, m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(i, j + 1, m_eSlotType).y - 0.05f);
    				            m_pSunGodFlameSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 250f);

								break;
							// CHEST
							case 10:
								m_pRespinOverlay[i, j].SetCurrentTile(39);
								break;
						}

						m_pRespinOverlay[i, j].SetFadeLevel(1.0f);
					}

					// See if this reel needs to spin
					if (GetNumberOfSymbolsOnReel(i, GetBonusSymbol(), false) == 0)
					{
						// Reels to respin get a fire effect that fades in at 2950 ms and out at
						// 5000 ms.
						bRespinThisReel[i] = true;
						numReelsToSpin++;

						m_pRespinFireSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 2950.0f, 0.0f, 1.0f, 33.3f);
						m_pRespinFireSprite[i].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS() + 3000.0f);
						m_pRespinFireSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 5000.0f, 1.0f, 0.0f, 33.3f);
					}
				}

				// Trigger new reels
				pRespinOverlayRectControl.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 3000.0f, m_pSampleRespinFlames);
				// The overlay rectangle starts at a fixed offset and slides to the origin over
				// 1500 ms from 2950, and the flame sound fades out at 4500.
				pRespinOverlayRectControl.SetMidPosition(0.0f, 0.5472222f);
				pRespinOverlayRectControl.QueueMove(PhantomUtil.PhantomGetTimeMS() + 2950.0f, new PhantomPoint(0.0f, 0.0f), 1500.0f);
				pRespinOverlayRectControl.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS() + 4500.0f, 500.0f, m_pSampleRespinFlames, false);

				// Save reels
				SetSavedReels();

				// Spin new reels
				if (numReelsToSpin > 0)
				{
					// Reels spin only when at least one lacks the bonus symbol; with none,
					// UpdateBonus finds no reel spinning and moves on at once.
					pRespinOverlayRectControl.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 2700.0f, m_pSampleDrumRoll, true);

					InitRespinReelProbs();
					PreSpinCleanUp();
					StartStoryboardMusic();

					// Respun reels get spin times 2000 ms apart from 6000 in reel order, held
					// reels get 2000 + 500 × i; with reels 1 and 3 respun: reel 1 gets 6000, reel
					// 3 gets 8000, reels 0, 2 and 4 get 2000, 3000 and 4000.
					float spinDelay = 6000.0f;

					for (int i = 0; i < 5; i++)
					{
						if (bRespinThisReel[i])
						{
							// spin reel one after the other
							slotReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + 2950.0f, spinDelay, UnityEngine.Random.Range(0, slotReels[i].GetNumberOfStops()), NorvaTixDirections.FORWARDS);

							spinDelay += 2000.0f;
						}
						else
						{
							// spin all reels together
							slotReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + 2950.0f, 2000.0f + (i * 500.0f), UnityEngine.Random.Range(0, slotReels[i].GetNumberOfStops()), NorvaTixDirections.FORWARDS);
						}
					}
				}
			}

			if (GetCurrentBonusID() == 3) 
			{
				// fFreeSpinSetupTimer anchors the 5000 and 10800 ms checks that UpdateBonus makes
				// for this bonus.
				fFreeSpinSetupTimer = PhantomUtil.PhantomGetTimeMS();

				m_pPurpleStripSprite.SetFadeLevel(0.0f);
				m_pPurpleStripSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 2000.0f, 0f, 0.5f, 500f);
				m_pPurpleStripSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 2000.0f, m_pSampleBaseToFreeTransition);

				// make free spin message appear
				m_pFSMessageFireSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				m_pFSMessageFireSprite.SetFadeLevel(0f);
				m_pFSMessageFireSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 2500f, 1f, 500f);
				m_pFSMessageFireSprite.QueueFadeInSound(PhantomUtil.PhantomGetTimeMS() + 3000f, 100f, m_pSampleFreeSpinMusicIntro, true, 100);

				m_pFreeSpinAnnounceSprite.SetFadeLevel(0f);
				m_pFreeSpinAnnounceSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 2500f, 1f, 500f);
				m_pFreeSpinNumAnnounceSprite[0].SetFadeLevel(0f);
				m_pFreeSpinNumAnnounceSprite[1].SetFadeLevel(0f);
				m_pFreeSpinNumAnnounceSprite[2].SetFadeLevel(0f);
				
				// Only totals of 10, 15 and 20 have an announcement sprite; any other total shows
				// none.
				switch (m_iNumberFreeSpinsWon)
				{
					case 10:
						m_pFreeSpinNumAnnounceSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 2500f, 1f, 500f);
						break;
					case 15:
						m_pFreeSpinNumAnnounceSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 2500f, 1f, 500f);
						break;
					case 20:
						m_pFreeSpinNumAnnounceSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS() + 2500f, 1f, 500f);
						break;
				}

				// make the upper bar move in
				m_pUpperBarSprite.SetMidPosition(-0.1328125f, 0.10069445f);
				// Both bars and the infill slide in from 7500 ms over 800 ms, arriving at 8300,
				// when the top award fades in and the splash stars start.
				m_pUpperBarSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 7500.0f, new PhantomPoint(0.5f, 0.10069445f), 800.0f);

				// make the lower bar move in
				m_pLowerBarSprite.SetMidPosition(-0.1328125f, 0.7916667f);
				m_pLowerBarSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 7500.0f, new PhantomPoint(0.5f, 0.7916667f), 800.0f);

				// make the first infill bar appear
				if(CONFIG_usingJPSCFormat == true)
				{
					// The two formats differ only in the y positions of the infill and the top
					// award text.
					m_pInfillSprite1.SetMidPosition(1.1328125f, 0.43055555f);
					m_pInfillSprite1.QueueMove(PhantomUtil.PhantomGetTimeMS() + 7500.0f, new PhantomPoint(0.5f, 0.43055555f), 800.0f);
					m_pInfillSprite1.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 7500.0f, m_pSampleSlideSFX);

					// make the top award text appear

					m_pTopAwardTextSprite.SetMidPosition(1.1328125f, 0.5416667f);
					m_pTopAwardTextSprite.SetFadeLevel(0.0f);

					// The top award is 300 times total bet, the level 9 multiplier of the prize
					// table.
					Int64 amount = ((m_iBetPerLine * m_iPaylinesBetCount) * 300);

					String stringValue = PhantomSlotUtil.GetCreditsString(amount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
					m_pTopAwardTextSprite.SetText(stringValue);
					m_pTopAwardTextSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 7500.0f, new PhantomPoint(0.5f, 0.5416667f), 800.0f);
					m_pTopAwardTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 8300.0f, 0.0f, 1.0f, 250.0f);
				}
				else
				{
					m_pInfillSprite1.SetMidPosition(1.1328125f, 0.4576389f);
					m_pInfillSprite1.QueueMove(PhantomUtil.PhantomGetTimeMS() + 7500.0f, new PhantomPoint(0.5f, 0.4576389f), 800.0f);
					m_pInfillSprite1.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 7500.0f, m_pSampleSlideSFX);

					// make the top award text appear

					m_pTopAwardTextSprite.SetMidPosition(1.1328125f, 0.6013889f);
					m_pTopAwardTextSprite.SetFadeLevel(0.0f);

					Int64 amount = ((m_iBetPerLine * m_iPaylinesBetCount) * 300);

					String stringValue = PhantomSlotUtil.GetCreditsString(amount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
					m_pTopAwardTextSprite.SetText(stringValue);
					m_pTopAwardTextSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 7500.0f, new PhantomPoint(0.5f, 0.6013889f), 800.0f);
					m_pTopAwardTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 8300.0f, 0.0f, 1.0f, 250.0f);
				}

				pSplashStars.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS() + 8300.0f);
			}
		}


		/// <summary>
		/// Render the bonus round.
		/// </summary>
		public override void RenderBonusRound()
		{
			// Reels are drawn first, then the effects; the explosion, meter stars and swirl are
			// also updated here, while splash stars are updated in UpdateBonus for bonus ID 3.
			RenderReelStuff();

			pSplashStars.Draw();

			pExplosion.Update();
		    pExplosion.Draw();
			pMeterStars.Update();
			pMeterStars.Draw();

			m_pBonusSwirlSprite.Update();
			m_pBonusSwirlSprite.Draw();
			
		}

		/// <summary>
        /// Updates the bonus.
        /// </summary>
        public override void UpdateBonus()
		{
			base.UpdateBonus();

			if (GetCurrentBonusID() == 2)
			{
                // During bonus ID 2 the free-spin music restarts whenever it stops, and the payout
                // check waits on the beauty sprite's queue, which InitBonus padded with dummy
                // actions.
                if (!m_pSampleFreeSpinMusic.IsPlaying())
                    StartFreeSpinMusic();

                if (m_pBonusBeautySprite.ActionsComplete())
                    CheckPayoutStatus();
			}

			// End respin
			if (GetCurrentBonusID() == 1)
			{
				// UpdateSpinningReelsState moves the respin on; the rest waits until none of the 5
				// reels is spinning.
				UpdateSpinningReelsState();

				bool bSpinning = false;

				for (int i = 0; i < 5; i++)
				{
					if (slotReels[i].IsSpinning())
						bSpinning = true;
				}

				if (bSpinning == false)
				{
					// Same count as the insta path: held reels plus respun reels that landed
					// SUN_GOD, with 3, 4 or 5 setting the free-spin total.
					int numFirstSymbols = 0;

					for (int i = 0; i < 5; i++)
					{
						if (bRespinThisReel[i] == false)
						{
							numFirstSymbols++;	
						}
						else if (bRespinThisReel[i] && (GetNumberOfSymbolsOnReel(i, BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD, false) > 0))
						{
							numFirstSymbols++;
						}
					}

					// Count number of free spins won
					m_iNumberFreeSpinsWon = 0;

					switch (numFirstSymbols)
					{
						case 3:
							m_iNumberFreeSpinsWon = BRAZILIAN_BEAUTY_SYMBOL_WILD;
							break;
						case 4:
							m_iNumberFreeSpinsWon = BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE;
							break;
						case 5:
							m_iNumberFreeSpinsWon = BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD;
							break;
					}

					// Setup for Free Spin
					m_iRemainingGirls = 2;

					// Queues bonus ID 3, the free-spin intro; the prize meter is reset there, not
					// here.
					BonusInformation info = new BonusInformation();
					info.iUniqueID = 3;
					info.fTimeToShowTriggered = 0f;
					info.bHideHUDItems = false;	

					AddBonusToQueue(info, GetRelevantTaskQueue());

					CheckPayoutStatus();
				}
			}

			if (GetCurrentBonusID() == 3)
			{
				pSplashStars.Update();

                // From 5000 ms after setup the intro music is set to fade out, and the call
                // repeats each frame after that.
                if (fFreeSpinSetupTimer + 5000f < PhantomUtil.PhantomGetTimeMS())
                    m_pSampleFreeSpinMusicIntro.SetFadeOut(1000f, 100, 8);

				// After 10800 ms, the exact test for x at 0.5, the bar's move-in target, lets this
				// block run only while the lower bar rests where InitBonus moved it.
				if ((fFreeSpinSetupTimer + 10800f) < PhantomUtil.PhantomGetTimeMS())
				{
					if (m_pLowerBarSprite.GetMidPosition().x == 0.5f)
					{
						m_pBonusStartButtonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 800.0f, 1.0f, 250.0f);
						m_pBonusStartButtonSprite.SetCurrentTile(0);
						m_pBonusStartButtonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 800.0f, 0, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, 16.0f);

						// make the lower bar move out
						m_pLowerBarSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(1.1328125f, 0.7916667f), 800.0f);
						m_pLowerBarSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), m_pSampleSlideSFX);

						pSplashStars.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());

						// The SUN_GOD flames from the respin overlay are stopped and hidden before
						// free spins begin.
						if (m_pSunGodFlameAnimTilemap.IsAnimating())
							m_pSunGodFlameAnimTilemap.StopAnimating();

						for (int i = 0; i < 5; i++)
							m_pSunGodFlameSprite[i].SetFadeLevel(0f);

                        // Setup for Free Spin
						m_iBonusCurrentPrizeValue = 0;
						// Same meter start as the insta path: current 0, next prize 2 times total
						// bet, level 1.
						m_iBonusNextPrizeValue = ((m_iBetPerLine * m_iPaylinesBetCount) * 2);
						m_iBonusNextPrizeLevel = 1;

						m_pNextPrizeTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_iBonusNextPrizeValue, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));

						m_bDoingFreeSpins = true;
						InitFreeSpinReelProbs();

						SetSavedReelsToFadeOut(50f);
						SetReelsToFadeIn(50f); 
					}
				}
			}
        }

		public override bool PaidForSpin()
		{
			// Free spins and respins report as unpaid; every other spin reports as paid.
			if (m_bDoingFreeSpins || m_bDoingRespinBonus)
			{
				return false;
			}
            else
            {
                return true;
            }
		}
	}
}
