/*
 * Runs the pointer input for bonus 1, a two-stage pick: the player first picks one of four
 * fireballs, which opens one of four gem tiers, then picks one of that tier's six gems to reveal a
 * prize. Each pick sets off queued sprite fades, tile animations and sounds, timed against
 * PhantomUtil.PhantomGetTimeMS, and the method only schedules them. Opening a tier animates its
 * six gems onto an idle tile, and the gem loop reacts only to gems on that idle tile or its hover
 * tile. The two stages are linked through shared fields: m_bNeedToDoBonusPick, the double and
 * triple flags, the running m_i64BonusWinAmount and the fade levels of the prompts.
 * Input.GetMouseButtonUp is true only in the frame the button is released, so picks register only
 * if this method runs in that frame.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ReelRichesDevil;

public partial class ReelRichDevilSlotGame : TORVOVANFiveReelSlotGame
{
	/// <summary>
	/// Does nothing unless the current bonus ID is 1. In one call it handles at most one fireball
	/// pick, and at most one gem reacts to the pointer.
	/// </summary>
	public override void HandleBonusInput()
	{
		// Holds the start time of the most recent staggered reveal. The -10 branches queue the
		// returning fireball prompt relative to it, so the prompt comes back only after the last
		// hidden gem has been shown.
		float revealTime = 0f;
		int i = 0;
		int j = 0;
		if (GetCurrentBonusID() == 1)
		{
			// m_iFireballPrizeTier maps each of the four fireballs to a tier index from 0 to 3.
			// The switch below treats 0 as emerald, 1 as ruby, 2 as sapphire and 3 as diamond, and
			// that index selects the matching icon, box, label and prompt sprites.
			for (i = 0; i < 4; i++)
			{
				// A fireball counts as picked on button release inside a 0.07 square around its
				// midpoint. The prompt must be fully shown and idle, and the fireball's tier not
				// opened yet (its box still hidden). The method returns at once, so a gem pick
				// cannot also happen in the same call.
				if (new PhantomRect(m_pFireballPickSprite[i].GetMidPosition().x - 0.035f, m_pFireballPickSprite[i].GetMidPosition().y - 0.035f, 0.07f, 0.07f).Contains(PhantomUtil.GetCurrentMouseCoord()) && m_pSelectFireballSprite.GetFadeLevel() == 1.0 && m_pSelectFireballSprite.ActionsComplete() && m_pPrizeTierBoxSprite[m_iFireballPrizeTier[i]].GetFadeLevel() == 0f && Input.GetMouseButtonUp(0))
				{
					// The picked tier's icon fades in from 500 ms to 1000 ms after the click.
					m_pPrizeTierIconSprite[m_iFireballPrizeTier[i]].QueueFade(PhantomUtil.PhantomGetTimeMS() + 500f, 0f, 1f, 500f);
					// The burst effect is moved and restarted only when its earlier run has
					// finished, so a second quick pick does not cut off an animation that is still
					// playing.
					if (SelectAFireballSprite.ActionsComplete())
					{
						SelectAFireballSprite.SetMidPosition(m_pPrizeTierIconSprite[m_iFireballPrizeTier[i]].GetMidPosition());
						SelectAFireballSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
					}
					// Each fireball except the picked one has its queued actions cleared and is
					// set to tile 24. The -10 branches further down set all four back to tile 23.
					for (j = 0; j < 4; j++)
					{
						if (j != i)
						{
							m_pFireballPickSprite[j].ClearActionsQueue();
							m_pFireballPickSprite[j].SetCurrentTile(24);
						}
					}
					// The glow fades in over 250 ms and plays the highlight sound, then fades out
					// over the next 250 ms, which gives one half-second flash on the tier box.
					m_pPrizeTierBoxGlowSprite[m_iFireballPrizeTier[i]].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 250f);
					m_pPrizeTierBoxGlowSprite[m_iFireballPrizeTier[i]].QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), levelHighlight, loop: false);
					m_pPrizeTierBoxGlowSprite[m_iFireballPrizeTier[i]].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250f, 1f, 0f, 250f);
					// The moving fireball is sent to the glowing box only when its previous move
					// has finished.
					if (MovingFireballSprite.ActionsComplete())
					{
						MoveTheFireball(m_pPrizeTierBoxGlowSprite[m_iFireballPrizeTier[i]]);
					}
					// The timeline after a pick is: box from 250 to 750 ms, label and tier voice
					// at 1500 ms, gem prompt from 2000 to 2500 ms, and the "select any gem" sound
					// at 3500 ms. Gem clicks need the gem prompt at fade level 1, so no gem in the
					// tier can be picked until about 2.5 s after the fireball pick.
					m_pPrizeTierBoxSprite[m_iFireballPrizeTier[i]].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250f, 0f, 1f, 500f);
					m_pPrizeTierLabelSprite[m_iFireballPrizeTier[i]].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1500f, 0f, 1f, 500f);
					m_pPrizeTierSelectGemSprite[m_iFireballPrizeTier[i]].QueueFade(PhantomUtil.PhantomGetTimeMS() + 2000f, 0f, 1f, 500f);
					// The fireball prompt fades out between 500 and 1000 ms. Its fade level drops
					// below 1, and its actions stay busy until the fade ends, so both the fireball
					// test above and the gem stage below wait.
					m_pSelectFireballSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 500f, 1f, 0f, 500f);
					// Each of the six gems in the picked tier plays a short tile run. The run ends
					// on that tier's idle tile (emerald 26, ruby 46, sapphire 66, diamond 6),
					// which is one of the two tiles the gem loop accepts, so this step is what
					// makes the tier's gems pickable.
					for (int k = 0; k < 6; k++)
					{
						switch (m_iFireballPrizeTier[i])
						{
						case 0:
							m_pBonusGemEmeraldSprite[k].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 20, 26, 16f);
							break;
						case 1:
							m_pBonusGemRubySprite[k].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 40, 46, 16f);
							break;
						case 2:
							m_pBonusGemSapphireSprite[k].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 60, 66, 16f);
							break;
						case 3:
							m_pBonusGemDiamondSprite[k].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 6, 16f);
							break;
						}
					}
					m_pPrizeTierLabelSprite[m_iFireballPrizeTier[i]].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 1500f, prizeTier[m_iFireballPrizeTier[i]]);
					m_pPrizeTierSelectGemSprite[m_iFireballPrizeTier[i]].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 3500f, selectAnyGem);
					fireballSelect.Play();
					return;
				}
			}
			// Once a gem is found under the pointer, this flag stops the pick loop, so overlapping
			// gems cannot all light up or be picked in the same call.
			bool gemHovered = false;
			// Turns a gem from its hover tile back to its idle tile once the pointer leaves it.
			// The test here uses a 0.07 by 0.08 box anchored at the sprite position, while the
			// pick test below uses a box of the same size centred on the sprite midpoint.
			for (i = 0; i < 6; i++)
			{
				if (!new PhantomRect(m_pBonusGemEmeraldSprite[i].GetPosition().x, m_pBonusGemEmeraldSprite[i].GetPosition().y, 0.07f, 0.08f).Contains(PhantomUtil.GetCurrentMouseCoord()) && m_pBonusGemEmeraldSprite[i].GetCurrentTile() == 27)
				{
					m_pBonusGemEmeraldSprite[i].SetCurrentTile(26);
				}
				if (!new PhantomRect(m_pBonusGemRubySprite[i].GetPosition().x, m_pBonusGemRubySprite[i].GetPosition().y, 0.07f, 0.08f).Contains(PhantomUtil.GetCurrentMouseCoord()) && m_pBonusGemRubySprite[i].GetCurrentTile() == 47)
				{
					m_pBonusGemRubySprite[i].SetCurrentTile(46);
				}
				if (!new PhantomRect(m_pBonusGemSapphireSprite[i].GetPosition().x, m_pBonusGemSapphireSprite[i].GetPosition().y, 0.07f, 0.08f).Contains(PhantomUtil.GetCurrentMouseCoord()) && m_pBonusGemSapphireSprite[i].GetCurrentTile() == 67)
				{
					m_pBonusGemSapphireSprite[i].SetCurrentTile(66);
				}
				if (!new PhantomRect(m_pBonusGemDiamondSprite[i].GetPosition().x, m_pBonusGemDiamondSprite[i].GetPosition().y, 0.07f, 0.08f).Contains(PhantomUtil.GetCurrentMouseCoord()) && m_pBonusGemDiamondSprite[i].GetCurrentTile() == 7)
				{
					m_pBonusGemDiamondSprite[i].SetCurrentTile(6);
				}
			}
			// Gems cannot be picked while the fireball prompt is still fading or running any other
			// queued action.
			if (!m_pSelectFireballSprite.ActionsComplete())
			{
				return;
			}
			// The loop runs only while a gem pick is pending and no gem has yet taken the hover.
			// Within one index i, all four tier arrays are checked, but a gem is idle only in an
			// opened tier.
			for (i = 0; m_bNeedToDoBonusPick && !gemHovered && i < 6; i++)
			{
				// Only a gem resting on idle tile 26 or hover tile 27 is considered. A revealed
				// gem plays on to tile 39 and then fades out, so it drops out of this test for
				// good.
				if (m_pBonusGemEmeraldSprite[i].GetCurrentTile() == 26 || m_pBonusGemEmeraldSprite[i].GetCurrentTile() == 27)
				{
					// A gem that is still animating is ignored. The else branch at the end of this
					// block resets an idle gem to tile 26 when the pointer is not over it.
					if (m_pBonusGemEmeraldSprite[i].ActionsComplete())
					{
						if (PhantomUtil.CreateRectFromCenterCoord(m_pBonusGemEmeraldSprite[i].GetMidPosition().x, m_pBonusGemEmeraldSprite[i].GetMidPosition().y, 0.07f, 0.08f).Contains(PhantomUtil.GetCurrentMouseCoord()))
						{
							// Tile 27 is the hover highlight. The pointer-away reset above turns
							// it back to tile 26.
							m_pBonusGemEmeraldSprite[i].SetCurrentTile(27);
							gemHovered = true;
							// The click counts only when this tier's "select a gem" prompt is
							// fully shown, that is, after the delay queued by the fireball pick or
							// after a -2/-3 result shows the prompt again.
							if (Input.GetMouseButtonUp(0) && m_pPrizeTierSelectGemSprite[0].GetFadeLevel() == 1f)
							{
								// The pick is spent here. Only the -10, -2 and -3 results set the
								// flag back to true, so a credit or a 0 result ends picking as far
								// as this method is concerned.
								m_bNeedToDoBonusPick = false;
								m_pPrizeTierSelectGemSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 500f);
								// The gem plays tiles 27 to 39, and at +750 ms it fades out over
								// 62.5 ms while its prize sprite fades in over the same 62.5 ms,
								// swapping one for the other.
								m_pBonusGemEmeraldSprite[i].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 27, 39, 16f);
								m_pBonusGemEmeraldSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 750f, 1f, 0f, 62.5f);
								m_pBonusPrizeEmeraldSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 750f, 0f, 1f, 62.5f);
								if (m_iEmeraldPrizeValue[i] > 0)
								{
									m_i64BonusWinAmount += m_iEmeraldPrizeValue[i] * m_iBetPerLine * m_iPaylinesBetCount;
									// An armed double adds the same amount again and is cleared.
									// In the example above, the total rises by another 100 and the
									// tile shows 5 × 2 × 20 = 200.
									if (m_bDoingBonusDoublePick)
									{
										m_bDoingBonusDoublePick = false;
										m_i64BonusWinAmount += m_iEmeraldPrizeValue[i] * m_iBetPerLine * m_iPaylinesBetCount;
										revealTime = PhantomUtil.PhantomGetTimeMS() + 875f + (float)j * 250f;
										m_pBonusPrizeEmeraldSprite[i].QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_iEmeraldPrizeValue[i] * 2 * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
									}
									else if (m_bDoingBonusTriplePick)
									{
										// An armed triple adds the amount twice more. The tile
										// then shows value × 3 × bet per line × paylines; in the
										// example that is 5 × 3 × 2 × 10 = 300. This flag is read
										// and cleared only in the emerald direct-pick branch of
										// this method.
										m_bDoingBonusTriplePick = false;
										m_i64BonusWinAmount += m_iEmeraldPrizeValue[i] * m_iBetPerLine * m_iPaylinesBetCount;
										m_i64BonusWinAmount += m_iEmeraldPrizeValue[i] * m_iBetPerLine * m_iPaylinesBetCount;
										m_pBonusPrizeEmeraldSprite[i].QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 1125f, PhantomSlotUtil.GetCreditsString((int)((double)m_iEmeraldPrizeValue[i] * 3.0 * (double)m_iBetPerLine * (double)m_iPaylinesBetCount), m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
									}
									// The running total text changes at +1125 ms, after the
									// gem-to-prize swap that ends at about +812 ms, and a 2000 ms
									// dummy action is queued after it.
									m_pBonusWinTextSprite.QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 1125f, PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
									m_pBonusWinTextSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 1125f, 2000f);
									// The gray prize sprites of the other five gems in this tier
									// fade in at +1125 ms. The picked index is skipped.
									for (j = 0; j < 6; j++)
									{
										if (j != i)
										{
											m_pBonusPrizeGrayEmeraldSprite[j].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1125f, 0f, 1f, 500f);
										}
									}
									// The value decides between the large and small reveal effect
									// and sound. The cut-off is 3 for emerald, 7 for ruby, and the
									// named constants REEL_RICH_DEVIL_SYMBOL_WILD for sapphire and
									// ACTUAL_PHYSICAL_REELS for diamond.
									if (m_iEmeraldPrizeValue[i] > 3)
									{
										BigItemPick.Play();
										if (PurpleRevealerLargeSprite.ActionsComplete())
										{
											PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeEmeraldSprite[i].GetMidPosition());
											PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
										}
									}
									else
									{
										SmallItemPick.Play();
										if (PurpleRevealerSmallSprite.ActionsComplete())
										{
											PurpleRevealerSmallSprite.SetMidPosition(m_pBonusPrizeEmeraldSprite[i].GetMidPosition());
											PurpleRevealerSmallSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
										}
									}
								}
								else if (m_iEmeraldPrizeValue[i] == -10)
								{
									multPick.Play();
									m_bNeedToDoBonusPick = true;
									// A -2 met during the scan sets doublePending, which doubles
									// the next credit tile at a higher index. For example, values
									// 4, -2, 3 at j = 1, 2, 3 add 4, then 3 twice. A doubler armed
									// by an earlier pick doubles the first credit tile found.
									bool doublePending = false;
									for (j = 0; j < 6; j++)
									{
										if (m_pBonusPrizeEmeraldSprite[j].GetFadeLevel() == 0.0 && m_pBonusPrizeEmeraldSprite[j].ActionsComplete())
										{
											// The reveals are staggered by 250 ms per index. j = 0
											// starts at +875 ms and j = 5 at +2125 ms, and each
											// one swaps at +750 ms and updates the total text at
											// +1125 ms.
											revealTime = PhantomUtil.PhantomGetTimeMS() + 875f + (float)j * 250f;
											m_pBonusGemEmeraldSprite[j].QueueTileMapAnimation(revealTime, 27, 39, 16f);
											m_pBonusGemEmeraldSprite[j].QueueFade(revealTime + 750f, 1f, 0f, 62.5f);
											m_pBonusPrizeEmeraldSprite[j].QueueFade(revealTime + 750f, 0f, 1f, 62.5f);
											if (m_iEmeraldPrizeValue[j] > 0)
											{
												m_i64BonusWinAmount += m_iEmeraldPrizeValue[j] * m_iBetPerLine * m_iPaylinesBetCount;
												if (doublePending || m_bDoingBonusDoublePick)
												{
													m_bDoingBonusDoublePick = false;
													doublePending = false;
													m_i64BonusWinAmount += m_iEmeraldPrizeValue[j] * m_iBetPerLine * m_iPaylinesBetCount;
													m_pBonusPrizeEmeraldSprite[j].QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_iEmeraldPrizeValue[j] * 2 * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
												}
												m_pBonusWinTextSprite.QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
												m_pBonusWinTextSprite.QueueDummyAction(revealTime + 1125f, 2000f);
											}
											else if (m_iEmeraldPrizeValue[j] == -2)
											{
												doublePending = true;
											}
										}
									}
									// When NumTiersRevealed reports 4, the break leaves the gem
									// loop at once, so no new fireball prompt is queued and no
									// further gem in this call is checked.
									if (NumTiersRevealed() == 4)
									{
										break;
									}
									// Otherwise the fireball prompt and its sound return 1500 ms
									// after the last staggered reveal started, which is after that
									// reveal's text update. All four fireballs are set to tile 23.
									m_pSelectFireballSprite.QueueFade(revealTime + 1500f, 0f, 1f, 500f);
									m_pSelectFireballSprite.QueuePlaySound(revealTime + 1500f, selectAnotherFireball);
									for (j = 0; j < 4; j++)
									{
										m_pFireballPickSprite[j].SetCurrentTile(23);
									}
									if (PurpleRevealerLargeSprite.ActionsComplete())
									{
										PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeEmeraldSprite[i].GetMidPosition());
										PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
									}
								}
								else if (m_iEmeraldPrizeValue[i] == 0)
								{
									multPick.Play();
									// doubleRevealed is never set true in this branch. Only a
									// doubler left pending from an earlier pick doubles a tile
									// here, and that flag is cleared once it has doubled one
									// credit tile in this pass.
									bool doubleRevealed = false;
									for (j = 0; j < 6; j++)
									{
										if (m_pBonusPrizeEmeraldSprite[j].GetFadeLevel() == 0.0 && m_pBonusPrizeEmeraldSprite[j].ActionsComplete())
										{
											revealTime = PhantomUtil.PhantomGetTimeMS() + 875f + (float)j * 250f;
											m_pBonusGemEmeraldSprite[j].QueueTileMapAnimation(revealTime, 27, 39, 16f);
											m_pBonusGemEmeraldSprite[j].QueueFade(revealTime + 750f, 1f, 0f, 62.5f);
											if (m_iEmeraldPrizeValue[j] > 0)
											{
												m_pBonusPrizeEmeraldSprite[j].QueueFade(revealTime + 750f, 0f, 1f, 62.5f);
												m_i64BonusWinAmount += m_iEmeraldPrizeValue[j] * m_iBetPerLine * m_iPaylinesBetCount;
												if (doubleRevealed || m_bDoingBonusDoublePick)
												{
													m_bDoingBonusDoublePick = false;
													m_i64BonusWinAmount += m_iEmeraldPrizeValue[j] * m_iBetPerLine * m_iPaylinesBetCount;
													m_pBonusPrizeEmeraldSprite[j].QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString((int)((float)m_iEmeraldPrizeValue[j] * 2f * (float)m_iBetPerLine * (float)m_iPaylinesBetCount), m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
												}
												m_pBonusWinTextSprite.QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
												m_pBonusWinTextSprite.QueueDummyAction(revealTime + 1125f, 2000f);
											}
										}
									}
									if (PurpleRevealerLargeSprite.ActionsComplete())
									{
										PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeEmeraldSprite[i].GetMidPosition());
										PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
									}
								}
								else if (m_iEmeraldPrizeValue[i] == -2)
								{
									m_bNeedToDoBonusPick = true;
									m_pPrizeTierSelectGemSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 500f, 0f, 1f, 500f);
									m_bDoingBonusDoublePick = true;
									pickScreenMultiplier2X.Play();
									if (PurpleRevealerLargeSprite.ActionsComplete())
									{
										PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeEmeraldSprite[i].GetMidPosition());
										PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
									}
								}
								else if (m_iEmeraldPrizeValue[i] == -3)
								{
									m_bNeedToDoBonusPick = true;
									m_pPrizeTierSelectGemSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 500f, 0f, 1f, 500f);
									m_bDoingBonusTriplePick = true;
									pickScreenMultiplier2X.Play();
									if (PurpleRevealerLargeSprite.ActionsComplete())
									{
										PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeEmeraldSprite[i].GetMidPosition());
										PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
									}
								}
							}
						}
						else
						{
							// An idle or hovered gem that is not under the pointer goes back to
							// idle tile 26.
							m_pBonusGemEmeraldSprite[i].SetCurrentTile(26);
						}
					}
				}
				// The ruby gems follow the emerald logic with idle and hover tiles 46 and 47,
				// reveal tiles 47 to 59, prompt index 1 and a large-effect cut-off of 7. This tier
				// has no branch for -3.
				if (m_pBonusGemRubySprite[i].GetCurrentTile() == 46 || m_pBonusGemRubySprite[i].GetCurrentTile() == 47)
				{
					if (m_pBonusGemRubySprite[i].ActionsComplete())
					{
						if (PhantomUtil.CreateRectFromCenterCoord(m_pBonusGemRubySprite[i].GetMidPosition().x, m_pBonusGemRubySprite[i].GetMidPosition().y, 0.07f, 0.08f).Contains(PhantomUtil.GetCurrentMouseCoord()))
						{
							m_pBonusGemRubySprite[i].SetCurrentTile(47);
							gemHovered = true;
							if (Input.GetMouseButtonUp(0) && m_pPrizeTierSelectGemSprite[1].GetFadeLevel() == 1f)
							{
								m_bNeedToDoBonusPick = false;
								m_pPrizeTierSelectGemSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 500f);
								m_pBonusGemRubySprite[i].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 47, 59, 16f);
								m_pBonusGemRubySprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 750f, 1f, 0f, 62.5f);
								m_pBonusPrizeRubySprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 750f, 0f, 1f, 62.5f);
								if (m_iRubyPrizeValue[i] > 0)
								{
									// Same bet scaling as emerald: value × bet per line ×
									// paylines, with a second addition when a double is armed.
									m_i64BonusWinAmount += m_iRubyPrizeValue[i] * m_iBetPerLine * m_iPaylinesBetCount;
									if (m_bDoingBonusDoublePick)
									{
										m_bDoingBonusDoublePick = false;
										m_i64BonusWinAmount += m_iRubyPrizeValue[i] * m_iBetPerLine * m_iPaylinesBetCount;
										m_pBonusPrizeRubySprite[i].QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_iRubyPrizeValue[i] * 2 * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
									}
									m_pBonusWinTextSprite.QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 1125f, PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
									m_pBonusWinTextSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 1125f, 2000f);
									for (j = 0; j < 6; j++)
									{
										if (j != i)
										{
											m_pBonusPrizeGrayRubySprite[j].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1125f, 0f, 1f, 500f);
										}
									}
									if (m_iRubyPrizeValue[i] > 7)
									{
										BigItemPick.Play();
										if (PurpleRevealerLargeSprite.ActionsComplete())
										{
											PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeRubySprite[i].GetMidPosition());
											PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
										}
									}
									else
									{
										SmallItemPick.Play();
										if (PurpleRevealerSmallSprite.ActionsComplete())
										{
											PurpleRevealerSmallSprite.SetMidPosition(m_pBonusPrizeRubySprite[i].GetMidPosition());
											PurpleRevealerSmallSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
										}
									}
								}
								else if (m_iRubyPrizeValue[i] == -10)
								{
									// Reveals each hidden ruby gem in index order, staggered by
									// 250 ms. A -2 tile doubles the next credit tile after it, and
									// NumTiersRevealed decides whether the fireball prompt comes
									// back.
									multPick.Play();
									m_bNeedToDoBonusPick = true;
									bool doublePending = false;
									for (j = 0; j < 6; j++)
									{
										if (m_pBonusPrizeRubySprite[j].GetFadeLevel() == 0.0 && m_pBonusPrizeRubySprite[j].ActionsComplete())
										{
											revealTime = PhantomUtil.PhantomGetTimeMS() + 875f + (float)j * 250f;
											m_pBonusGemRubySprite[j].QueueTileMapAnimation(revealTime, 47, 59, 16f);
											m_pBonusGemRubySprite[j].QueueFade(revealTime + 750f, 1f, 0f, 62.5f);
											m_pBonusPrizeRubySprite[j].QueueFade(revealTime + 750f, 0f, 1f, 62.5f);
											if (m_iRubyPrizeValue[j] > 0)
											{
												m_i64BonusWinAmount += m_iRubyPrizeValue[j] * m_iBetPerLine * m_iPaylinesBetCount;
												if (doublePending || m_bDoingBonusDoublePick)
												{
													m_bDoingBonusDoublePick = false;
													doublePending = false;
													m_i64BonusWinAmount += m_iRubyPrizeValue[j] * m_iBetPerLine * m_iPaylinesBetCount;
													m_pBonusPrizeRubySprite[j].QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_iRubyPrizeValue[j] * 2 * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
												}
												m_pBonusWinTextSprite.QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
												m_pBonusWinTextSprite.QueueDummyAction(revealTime + 1125f, 2000f);
											}
											else if (m_iRubyPrizeValue[j] == -2)
											{
												doublePending = true;
											}
										}
									}
									if (NumTiersRevealed() == 4)
									{
										break;
									}
									m_pSelectFireballSprite.QueueFade(revealTime + 1500f, 0f, 1f, 500f);
									m_pSelectFireballSprite.QueuePlaySound(revealTime + 1500f, selectAnotherFireball);
									for (j = 0; j < 4; j++)
									{
										m_pFireballPickSprite[j].SetCurrentTile(23);
									}
									if (PurpleRevealerLargeSprite.ActionsComplete())
									{
										PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeRubySprite[i].GetMidPosition());
										PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
									}
								}
								else if (m_iRubyPrizeValue[i] == 0)
								{
									// A ruby 0 reveals the rest of the tier without offering
									// another pick. Only credit tiles show their prize.
									multPick.Play();
									bool doubleRevealed = false;
									for (j = 0; j < 6; j++)
									{
										if (m_pBonusPrizeRubySprite[j].GetFadeLevel() == 0f && m_pBonusPrizeRubySprite[j].ActionsComplete())
										{
											revealTime = PhantomUtil.PhantomGetTimeMS() + 875f + (float)j * 250f;
											m_pBonusGemRubySprite[j].QueueTileMapAnimation(revealTime, 47, 59, 16f);
											m_pBonusGemRubySprite[j].QueueFade(revealTime + 750f, 1f, 0f, 62.5f);
											if (m_iRubyPrizeValue[j] > 0)
											{
												m_pBonusPrizeRubySprite[j].QueueFade(revealTime + 750f, 0f, 1f, 62.5f);
												m_i64BonusWinAmount += m_iRubyPrizeValue[j] * m_iBetPerLine * m_iPaylinesBetCount;
												if (doubleRevealed || m_bDoingBonusDoublePick)
												{
													m_bDoingBonusDoublePick = false;
													m_i64BonusWinAmount += m_iRubyPrizeValue[j] * m_iBetPerLine * m_iPaylinesBetCount;
													m_pBonusPrizeRubySprite[j].QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_iRubyPrizeValue[j] * 2 * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
												}
												m_pBonusWinTextSprite.QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
												m_pBonusWinTextSprite.QueueDummyAction(revealTime + 1125f, 2000f);
											}
										}
									}
									if (PurpleRevealerLargeSprite.ActionsComplete())
									{
										PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeRubySprite[i].GetMidPosition());
										PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
									}
								}
								else if (m_iRubyPrizeValue[i] == -2)
								{
									// A ruby -2 shows the ruby prompt again and arms the double
									// for the next credit.
									m_bNeedToDoBonusPick = true;
									m_pPrizeTierSelectGemSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 500f, 0f, 1f, 500f);
									m_bDoingBonusDoublePick = true;
									pickScreenMultiplier2X.Play();
									if (PurpleRevealerLargeSprite.ActionsComplete())
									{
										PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeRubySprite[i].GetMidPosition());
										PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
									}
								}
							}
						}
						else
						{
							// Resets the ruby gem to idle tile 46 when the pointer is elsewhere.
							m_pBonusGemRubySprite[i].SetCurrentTile(46);
						}
					}
				}
				// The sapphire gems use idle and hover tiles 66 and 67, reveal tiles 67 to 79 and
				// prompt index 2. Apart from that they match ruby, including the lack of a -3
				// branch.
				if (m_pBonusGemSapphireSprite[i].GetCurrentTile() == 66 || m_pBonusGemSapphireSprite[i].GetCurrentTile() == 67)
				{
					if (m_pBonusGemSapphireSprite[i].ActionsComplete())
					{
						if (PhantomUtil.CreateRectFromCenterCoord(m_pBonusGemSapphireSprite[i].GetMidPosition().x, m_pBonusGemSapphireSprite[i].GetMidPosition().y, 0.07f, 0.08f).Contains(PhantomUtil.GetCurrentMouseCoord()))
						{
							m_pBonusGemSapphireSprite[i].SetCurrentTile(67);
							gemHovered = true;
							if (Input.GetMouseButtonUp(0) && m_pPrizeTierSelectGemSprite[2].GetFadeLevel() == 1f)
							{
								m_bNeedToDoBonusPick = false;
								m_pPrizeTierSelectGemSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 500f);
								m_pBonusGemSapphireSprite[i].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 67, 79, 16f);
								m_pBonusGemSapphireSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 750f, 1f, 0f, 62.5f);
								m_pBonusPrizeSapphireSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 750f, 0f, 1f, 62.5f);
								if (m_iSapphirePrizeValue[i] > 0)
								{
									m_i64BonusWinAmount += m_iSapphirePrizeValue[i] * m_iBetPerLine * m_iPaylinesBetCount;
									if (m_bDoingBonusDoublePick)
									{
										m_bDoingBonusDoublePick = false;
										m_i64BonusWinAmount += m_iSapphirePrizeValue[i] * m_iBetPerLine * m_iPaylinesBetCount;
										m_pBonusPrizeSapphireSprite[i].QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_iSapphirePrizeValue[i] * 2 * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
									}
									m_pBonusWinTextSprite.QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 1125f, PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
									m_pBonusWinTextSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 1125f, 2000f);
									for (j = 0; j < 6; j++)
									{
										if (j != i)
										{
											m_pBonusPrizeGraySapphireSprite[j].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1125f, 0f, 1f, 500f);
										}
									}
									// The large reveal effect is chosen when the value exceeds
									// REEL_RICH_DEVIL_SYMBOL_WILD.
									if (m_iSapphirePrizeValue[i] > REEL_RICH_DEVIL_SYMBOL_WILD)
									{
										BigItemPick.Play();
										if (PurpleRevealerLargeSprite.ActionsComplete())
										{
											PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeSapphireSprite[i].GetMidPosition());
											PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
										}
									}
									else
									{
										SmallItemPick.Play();
										if (PurpleRevealerSmallSprite.ActionsComplete())
										{
											PurpleRevealerSmallSprite.SetMidPosition(m_pBonusPrizeSapphireSprite[i].GetMidPosition());
											PurpleRevealerSmallSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
										}
									}
								}
								else if (m_iSapphirePrizeValue[i] == -10)
								{
									// Hidden sapphire gems are revealed in index order. A pending
									// doubler applies to the next credit tile, and after the scan
									// the four-tier check either ends the loop or brings back the
									// fireball prompt.
									multPick.Play();
									m_bNeedToDoBonusPick = true;
									bool doublePending = false;
									for (j = 0; j < 6; j++)
									{
										if (m_pBonusPrizeSapphireSprite[j].GetFadeLevel() == 0.0 && m_pBonusPrizeSapphireSprite[j].ActionsComplete())
										{
											revealTime = PhantomUtil.PhantomGetTimeMS() + 875f + (float)j * 250f;
											m_pBonusGemSapphireSprite[j].QueueTileMapAnimation(revealTime, 67, 79, 16f);
											m_pBonusGemSapphireSprite[j].QueueFade(revealTime + 750f, 1f, 0f, 62.5f);
											m_pBonusPrizeSapphireSprite[j].QueueFade(revealTime + 750f, 0f, 1f, 62.5f);
											if (m_iSapphirePrizeValue[j] > 0)
											{
												m_i64BonusWinAmount += m_iSapphirePrizeValue[j] * m_iBetPerLine * m_iPaylinesBetCount;
												if (doublePending || m_bDoingBonusDoublePick)
												{
													m_bDoingBonusDoublePick = false;
													doublePending = false;
													m_i64BonusWinAmount += m_iSapphirePrizeValue[j] * m_iBetPerLine * m_iPaylinesBetCount;
													m_pBonusPrizeSapphireSprite[j].QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_iSapphirePrizeValue[j] * 2 * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
												}
												m_pBonusWinTextSprite.QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
												m_pBonusWinTextSprite.QueueDummyAction(revealTime + 1125f, 2000f);
											}
											else if (m_iSapphirePrizeValue[j] == -2)
											{
												doublePending = true;
											}
										}
									}
									if (NumTiersRevealed() == 4)
									{
										break;
									}
									m_pSelectFireballSprite.QueueFade(revealTime + 1500f, 0f, 1f, 500f);
									m_pSelectFireballSprite.QueuePlaySound(revealTime + 1500f, selectAnotherFireball);
									for (j = 0; j < 4; j++)
									{
										m_pFireballPickSprite[j].SetCurrentTile(23);
									}
									if (PurpleRevealerLargeSprite.ActionsComplete())
									{
										PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeSapphireSprite[i].GetMidPosition());
										PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
									}
								}
								else if (m_iSapphirePrizeValue[i] == 0)
								{
									// A sapphire 0 reveals the remaining gems. No new prompt is
									// queued and the pick flag stays cleared.
									multPick.Play();
									bool doubleRevealed = false;
									for (j = 0; j < 6; j++)
									{
										if (m_pBonusPrizeSapphireSprite[j].GetFadeLevel() == 0f && m_pBonusPrizeSapphireSprite[j].ActionsComplete())
										{
											revealTime = PhantomUtil.PhantomGetTimeMS() + 875f + (float)j * 250f;
											m_pBonusGemSapphireSprite[j].QueueTileMapAnimation(revealTime, 67, 79, 16f);
											m_pBonusGemSapphireSprite[j].QueueFade(revealTime + 750f, 1f, 0f, 62.5f);
											if (m_iSapphirePrizeValue[j] > 0)
											{
												m_pBonusPrizeSapphireSprite[j].QueueFade(revealTime + 750f, 0f, 1f, 62.5f);
												m_i64BonusWinAmount += m_iSapphirePrizeValue[j] * m_iBetPerLine * m_iPaylinesBetCount;
												if (doubleRevealed || m_bDoingBonusDoublePick)
												{
													m_bDoingBonusDoublePick = false;
													m_i64BonusWinAmount += m_iSapphirePrizeValue[j] * m_iBetPerLine * m_iPaylinesBetCount;
													m_pBonusPrizeSapphireSprite[j].QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_iSapphirePrizeValue[j] * 2 * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
												}
												m_pBonusWinTextSprite.QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
												m_pBonusWinTextSprite.QueueDummyAction(revealTime + 1125f, 2000f);
											}
										}
									}
									if (PurpleRevealerLargeSprite.ActionsComplete())
									{
										PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeSapphireSprite[i].GetMidPosition());
										PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
									}
								}
								else if (m_iSapphirePrizeValue[i] == -2)
								{
									// A sapphire -2 shows prompt 2 again and arms the double.
									m_bNeedToDoBonusPick = true;
									m_pPrizeTierSelectGemSprite[2].QueueFade(PhantomUtil.PhantomGetTimeMS() + 500f, 0f, 1f, 500f);
									m_bDoingBonusDoublePick = true;
									pickScreenMultiplier2X.Play();
									if (PurpleRevealerLargeSprite.ActionsComplete())
									{
										PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeSapphireSprite[i].GetMidPosition());
										PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
									}
								}
							}
						}
						else
						{
							// Resets the sapphire gem to idle tile 66 when it is not under the
							// pointer.
							m_pBonusGemSapphireSprite[i].SetCurrentTile(66);
						}
					}
				}
				// The diamond gems use the same logic written with early continues: a gem not on
				// idle tile 6 or hover tile 7, or one still animating, is skipped.
				if (m_pBonusGemDiamondSprite[i].GetCurrentTile() != 6 && m_pBonusGemDiamondSprite[i].GetCurrentTile() != 7)
				{
					continue;
				}
				if (!m_pBonusGemDiamondSprite[i].ActionsComplete())
				{
					continue;
				}
				if (PhantomUtil.CreateRectFromCenterCoord(m_pBonusGemDiamondSprite[i].GetMidPosition().x, m_pBonusGemDiamondSprite[i].GetMidPosition().y, 0.07f, 0.08f).Contains(PhantomUtil.GetCurrentMouseCoord()))
				{
					m_pBonusGemDiamondSprite[i].SetCurrentTile(7);
					gemHovered = true;
					// Hovering without a release, or a release while diamond prompt 3 is not fully
					// shown, only keeps the highlight.
					if (!(Input.GetMouseButtonUp(0) && m_pPrizeTierSelectGemSprite[3].GetFadeLevel() == 1f))
					{
						continue;
					}
					m_bNeedToDoBonusPick = false;
					m_pPrizeTierSelectGemSprite[3].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 500f);
					// The diamond reveal plays tiles 7 to 19, and the gem and prize sprites swap
					// at +750 ms.
					m_pBonusGemDiamondSprite[i].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 7, 19, 16f);
					m_pBonusGemDiamondSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 750f, 1f, 0f, 62.5f);
					m_pBonusPrizeDiamondSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 750f, 0f, 1f, 62.5f);
					if (m_iDiamondPrizeValue[i] > 0)
					{
						m_i64BonusWinAmount += m_iDiamondPrizeValue[i] * m_iBetPerLine * m_iPaylinesBetCount;
						if (m_bDoingBonusDoublePick)
						{
							m_bDoingBonusDoublePick = false;
							m_i64BonusWinAmount += m_iDiamondPrizeValue[i] * m_iBetPerLine * m_iPaylinesBetCount;
							m_pBonusPrizeDiamondSprite[i].QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_iDiamondPrizeValue[i] * 2 * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
						}
						m_pBonusWinTextSprite.QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 1125f, PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
						m_pBonusWinTextSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 1125f, 2000f);
						for (j = 0; j < 6; j++)
						{
							if (j != i)
							{
								m_pBonusPrizeGrayDiamondSprite[j].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1125f, 0f, 1f, 500f);
							}
						}
						// The large reveal effect is chosen when the value exceeds
						// ACTUAL_PHYSICAL_REELS.
						if (m_iDiamondPrizeValue[i] > ACTUAL_PHYSICAL_REELS)
						{
							BigItemPick.Play();
							if (PurpleRevealerLargeSprite.ActionsComplete())
							{
								PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeDiamondSprite[i].GetMidPosition());
								PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
							}
						}
						else
						{
							SmallItemPick.Play();
							if (PurpleRevealerSmallSprite.ActionsComplete())
							{
								PurpleRevealerSmallSprite.SetMidPosition(m_pBonusPrizeDiamondSprite[i].GetMidPosition());
								PurpleRevealerSmallSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
							}
						}
					}
					else if (m_iDiamondPrizeValue[i] == -10)
					{
						// Hidden diamond gems are revealed in index order, 250 ms apart. A -2 met
						// during the scan doubles the next credit tile.
						multPick.Play();
						m_bNeedToDoBonusPick = true;
						bool doublePending = false;
						for (j = 0; j < 6; j++)
						{
							if (m_pBonusPrizeDiamondSprite[j].GetFadeLevel() == 0.0 && m_pBonusPrizeDiamondSprite[j].ActionsComplete())
							{
								revealTime = PhantomUtil.PhantomGetTimeMS() + 875f + (float)j * 250f;
								m_pBonusGemDiamondSprite[j].QueueTileMapAnimation(revealTime, 7, 19, 16f);
								m_pBonusGemDiamondSprite[j].QueueFade(revealTime + 750f, 1f, 0f, 62.5f);
								m_pBonusPrizeDiamondSprite[j].QueueFade(revealTime + 750f, 0f, 1f, 62.5f);
								if (m_iDiamondPrizeValue[j] > 0)
								{
									m_i64BonusWinAmount += m_iDiamondPrizeValue[j] * m_iBetPerLine * m_iPaylinesBetCount;
									if (doublePending || m_bDoingBonusDoublePick)
									{
										m_bDoingBonusDoublePick = false;
										doublePending = false;
										m_i64BonusWinAmount += m_iDiamondPrizeValue[j] * m_iBetPerLine * m_iPaylinesBetCount;
										m_pBonusPrizeDiamondSprite[j].QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_iDiamondPrizeValue[j] * 2 * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
									}
									m_pBonusWinTextSprite.QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
									m_pBonusWinTextSprite.QueueDummyAction(revealTime + 1125f, 2000f);
								}
								else if (m_iDiamondPrizeValue[j] == -2)
								{
									doublePending = true;
								}
							}
						}
						// After the diamond reveal, four opened tiers end the loop here. Otherwise
						// the fireball prompt returns 1500 ms after the last reveal started.
						if (NumTiersRevealed() == 4)
						{
							break;
						}
						m_pSelectFireballSprite.QueueFade(revealTime + 1500f, 0f, 1f, 500f);
						m_pSelectFireballSprite.QueuePlaySound(revealTime + 1500f, selectAnotherFireball);
						for (j = 0; j < 4; j++)
						{
							m_pFireballPickSprite[j].SetCurrentTile(23);
						}
						if (PurpleRevealerLargeSprite.ActionsComplete())
						{
							PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeDiamondSprite[i].GetMidPosition());
							PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						}
					}
					else if (m_iDiamondPrizeValue[i] == 0)
					{
						// A diamond 0 reveals the remaining gems. Only credit tiles fade in their
						// prize, and the pick flag stays cleared.
						multPick.Play();
						bool doubleRevealed = false;
						for (j = 0; j < 6; j++)
						{
							if (m_pBonusPrizeDiamondSprite[j].GetFadeLevel() == 0f && m_pBonusPrizeDiamondSprite[j].ActionsComplete())
							{
								revealTime = PhantomUtil.PhantomGetTimeMS() + 875f + (float)j * 250f;
								m_pBonusGemDiamondSprite[j].QueueTileMapAnimation(revealTime, 7, 19, 16f);
								m_pBonusGemDiamondSprite[j].QueueFade(revealTime + 750f, 1f, 0f, 62.5f);
								if (m_iDiamondPrizeValue[j] > 0)
								{
									m_pBonusPrizeDiamondSprite[j].QueueFade(revealTime + 750f, 0f, 1f, 62.5f);
									m_i64BonusWinAmount += m_iDiamondPrizeValue[j] * m_iBetPerLine * m_iPaylinesBetCount;
									if (doubleRevealed || m_bDoingBonusDoublePick)
									{
										m_bDoingBonusDoublePick = false;
										m_i64BonusWinAmount += m_iDiamondPrizeValue[j] * m_iBetPerLine * m_iPaylinesBetCount;
										m_pBonusPrizeDiamondSprite[j].QueueChangeText(revealTime + 1125f, PhantomSlotUtil.GetCreditsString(m_iDiamondPrizeValue[j] * 2 * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
									}
									// In this branch the total text changes at +1500 ms, 375 ms
									// after the tile's own text, while the dummy action still
									// starts at +1125 ms.
									m_pBonusWinTextSprite.QueueChangeText(revealTime + 1500f, PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, abreviate: false, CONFIG_usingCredits, (float)m_iBetPerLine));
									m_pBonusWinTextSprite.QueueDummyAction(revealTime + 1125f, 2000f);
								}
							}
						}
						if (PurpleRevealerLargeSprite.ActionsComplete())
						{
							PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeDiamondSprite[i].GetMidPosition());
							PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						}
					}
					else if (m_iDiamondPrizeValue[i] == -2)
					{
						// A diamond -2 shows prompt 3 again and arms the double for the next
						// credit.
						m_bNeedToDoBonusPick = true;
						m_pPrizeTierSelectGemSprite[3].QueueFade(PhantomUtil.PhantomGetTimeMS() + 500f, 0f, 1f, 500f);
						m_bDoingBonusDoublePick = true;
						pickScreenMultiplier2X.Play();
						if (PurpleRevealerLargeSprite.ActionsComplete())
						{
							PurpleRevealerLargeSprite.SetMidPosition(m_pBonusPrizeDiamondSprite[i].GetMidPosition());
							PurpleRevealerLargeSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						}
					}
				}
				else
				{
					// Resets the diamond gem to idle tile 6 when the pointer is not over it.
					m_pBonusGemDiamondSprite[i].SetCurrentTile(6);
				}
			}
		}
	}
}
