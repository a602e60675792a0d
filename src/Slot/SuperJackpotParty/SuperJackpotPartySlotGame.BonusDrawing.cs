/*
 * Draws the first bonus of this slot game and moves its state machine forward in the same pass, so
 * one method handles both drawing and progress. bonusState picks the phase: 0 is the present
 * board, 4 is the party-favor pick, 1 and 2 are the dance and whack rounds, and 3 is a multiplier
 * overlay. bonusSubState steps through phase 4. Most steps queue a timed dummy action on a sprite
 * as a delay, then wait for that sprite's ActionsComplete before changing state. Wins are added to
 * m_i64BonusWinAmount and shown by the credits-won sprite, and the closing step resets the
 * multipliers before calling CheckPayoutStatus.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
    public partial class SuperJackpotPartySlotGame : TORVOVANFiveReelSlotGame
    {
        /// <summary>
        /// Unless GetCurrentBonusID() returns 0, this does nothing beyond the base render, the case
        /// texture and the two HUD texts; every later block sits inside that check.
        /// </summary>
        public override void RenderBonusRound()
		{
			// The base pass runs first, so everything below is drawn over it.
			base.RenderBonusRound();

			if (CONFIG_drawCaseTexture)
				slotCaseDrawable.DrawMid(0.5f, 0.5f, null);

			// Both HUD texts are rebuilt from the current bet on every call, so a bet change shows
			// without extra bookkeeping.
			torvovanLinesPlayedText.SetText(m_iPaylinesBetCount.ToString());
			torvovanLinesPlayedText.Draw(null);
			torvovanCreditsPerLineText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
			torvovanCreditsPerLineText.Draw(null);

			// First Bonus
			if (GetCurrentBonusID() == 0) {
				// Draw Background
				m_pPartyPickemBackgroundSprite.Update();
				m_pPartyPickemBackgroundSprite.Draw();

				// Draw Win-Bet Sprites
				m_pBonusCreditsWonSprite.Update();
				m_pBonusCreditsWonSprite.Draw();
				m_pBonusTotalBetSprite.Update();
				m_pBonusTotalBetSprite.Draw();
				torvovanMessageCenterText.Draw(new RenderTransform(0, new PhantomColor(1f, 1f, 1f, 1f), 0.75f));

				// Check to see if we're polling for end of game.
				if (bonusState == 0 && m_pPooperPersonSprite.ActionsComplete()) {
					// See if all the pick de's are gone yet.
					int iPickDeeCount = 0;

					// The end-of-board check runs only in phase 0, and only while
					// m_pPooperPersonSprite has no pending actions. A running animation on that
					// sprite therefore postpones it. 9 + 8 + 10 + 8 + 8 = 43 slots. A slot counts
					// only when its coloured prize sprite's fade level is exactly 1f, so a prize
					// still fading in is not counted yet.
					for (int i = 0; i < 9 + 8 + 10 + 8 + 8; i++) {
						if (!presentPrizesSprites[i].GetFadeLevel().Equals(1f))
							continue;
						iPickDeeCount++;
					}

					// When all 43 are shown, the 2500 ms dummy action on the pick-em background
					// becomes the delay that substate 10 of phase 4 waits on. This jumps straight
					// to the closing step and skips the favor pick.
					if (iPickDeeCount == 9 + 8 + 10 + 8 + 8) {
						m_pPartyPickemBackgroundSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2500);
						bonusState = 4;
						bonusSubState = 10;
						StartBalloonTransition();
						bonusEnd.Play();
					}
				}

                // Draw the pick de's
                for (int i = 0; i < 9 + 8 + 10 + 8 + 8; i++) {
					// Present sprites are drawn before the prize sprites below, so the prizes end
					// up on top of them.
					m_pBonusPresentSprite[i].Update();
					m_pBonusPresentSprite[i].Draw();
				}

				// Each grey variant is drawn first, so the coloured one covers it when both are
				// visible.
				pSprite_Dance_Bonus_Gray.Update();
				pSprite_Dance_Bonus_Gray.Draw();
				pSprite_Dance_Bonus.Update();
				pSprite_Dance_Bonus.Draw();

				pSprite_Whack_Pooper_Gray.Update();
				pSprite_Whack_Pooper_Gray.Draw();
				pSprite_Whack_Pooper.Update();
				pSprite_Whack_Pooper.Draw();

				for (int i = 0; i < 9 + 8 + 10 + 8 + 8; i++) {
					presentPrizesSpritesGrey[i].Update();
					presentPrizesSpritesGrey[i].Draw();

					presentPrizesSprites[i].Update();
					presentPrizesSprites[i].Draw();
				}

				// Idle cycle for the party characters, run only in phase 0. Each character goes
				// from tile 0 to 1, from 1 to 0 or 2 with even odds, and from 2 back to 1, holding
				// each tile for a random time through a dummy action. Example: a character on tile
				// 1 whose hold ends draws 1, moves to tile 2 for 500–1000 ms, then returns to tile
				// 1 for 1000–3000 ms.
				if (bonusState == 0) {
					if (m_pBillyPartySprite.ActionsComplete()) {
						// Begin a party on actions complete
						if(m_pBillyPartySprite.GetCurrentTile().Equals(0) && m_pBillyPartySprite.ActionsComplete()) {
	                        m_pBillyPartySprite.SetCurrentTile(1);
	                        // The float overload of Random.Range includes both ends, so the hold
	                        // lasts from 1000 to 3000 ms.
	                        m_pBillyPartySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), UnityEngine.Random.Range(1000f, 3000f));
	                    }

						// Get Locked in a party.
						if (m_pBillyPartySprite.GetCurrentTile() == 1 && m_pBillyPartySprite.ActionsComplete()) {
							// The int overload excludes its upper bound, so this yields 0 or 1,
							// and the character returns to tile 0 or moves on to tile 2 with equal
							// odds.
							m_pBillyPartySprite.SetCurrentTile(UnityEngine.Random.Range(0, 2) == 0 ? 0 : 2);
	                        m_pBillyPartySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), UnityEngine.Random.Range(500f, 1000f));
					    } else if (m_pBillyPartySprite.GetCurrentTile() == 2 && m_pBillyPartySprite.ActionsComplete()) { 
							m_pBillyPartySprite.SetCurrentTile(1);
							m_pBillyPartySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), UnityEngine.Random.Range(1000f, 3000f));
					    }
		            }

					// Begin a party on actions complete
					if (m_pCindyPartySprite.ActionsComplete()) {
						if(m_pCindyPartySprite.GetCurrentTile().Equals(0) && m_pCindyPartySprite.ActionsComplete()) { 
							m_pCindyPartySprite.SetCurrentTile(1);
							m_pCindyPartySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), UnityEngine.Random.Range(1000f, 3000f));
					    }

						// Get Locked in a party.
						if (m_pCindyPartySprite.GetCurrentTile() == 1 && m_pCindyPartySprite.ActionsComplete()) {
							m_pCindyPartySprite.SetCurrentTile(UnityEngine.Random.Range(0, 2) == 0 ? 0 : 2);
							m_pCindyPartySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), UnityEngine.Random.Range(500f, 1000f));
						} else if (m_pCindyPartySprite.GetCurrentTile() == 2 && m_pCindyPartySprite.ActionsComplete()) { 
							m_pCindyPartySprite.SetCurrentTile(1);
							m_pCindyPartySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), UnityEngine.Random.Range(1000f, 3000f));
						}
					}

					// Begin a party on actions complete
					if (m_pJohnPartySprite != null && m_pJohnPartySprite.ActionsComplete()) {
						// This block and the two after it run only when their sprite is non-null.
						// Elsewhere in this method those three sprites are touched only on paths
						// where CONFIG_useReducedGraphics is false; when it is true, psJohn,
						// psJordy and psTiffany are used in their place.
						if(m_pJohnPartySprite.GetCurrentTile().Equals(0) && m_pJohnPartySprite.ActionsComplete()) {
							m_pJohnPartySprite.SetCurrentTile(1);
							m_pJohnPartySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), UnityEngine.Random.Range(1000f, 3000f));
					    }

						// Get Locked in a party.
						if (m_pJohnPartySprite.GetCurrentTile() == 1 && m_pJohnPartySprite.ActionsComplete()) {
							m_pJohnPartySprite.SetCurrentTile(UnityEngine.Random.Range(0, 2) == 0 ? 0 : 2);
							m_pJohnPartySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), UnityEngine.Random.Range(500f, 1000f));
						} else if (m_pJohnPartySprite.GetCurrentTile() == 2 && m_pJohnPartySprite.ActionsComplete()) { 
							m_pJohnPartySprite.SetCurrentTile(1);
							m_pJohnPartySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), UnityEngine.Random.Range(1000f, 3000f));
						}
					}

					// Begin a party on actions complete
					if (m_pTiffanyPartySprite != null && m_pTiffanyPartySprite.ActionsComplete()) {
						if(m_pTiffanyPartySprite.GetCurrentTile().Equals(0) && m_pTiffanyPartySprite.ActionsComplete()) { 
							m_pTiffanyPartySprite.SetCurrentTile(1);
							m_pTiffanyPartySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), UnityEngine.Random.Range(1000f, 3000f));
					    }

						// Get Locked in a party.
						if (m_pTiffanyPartySprite.GetCurrentTile() == 1 && m_pTiffanyPartySprite.ActionsComplete()) {
							m_pTiffanyPartySprite.SetCurrentTile(UnityEngine.Random.Range(0, 2) == 0 ? 0 : 2);
							m_pTiffanyPartySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), UnityEngine.Random.Range(500f, 1000f));
					    } else if (m_pTiffanyPartySprite.GetCurrentTile() == 2 && m_pTiffanyPartySprite.ActionsComplete()) { 
							m_pTiffanyPartySprite.SetCurrentTile(1);
							m_pTiffanyPartySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), UnityEngine.Random.Range(1000f, 3000f));
						}
					}

					// Begin a party on actions complete
					if (m_pJordyPartySprite != null && m_pJordyPartySprite.ActionsComplete()) {
						if(m_pJordyPartySprite.GetCurrentTile().Equals(0) && m_pJordyPartySprite.ActionsComplete()) { 
							m_pJordyPartySprite.SetCurrentTile(1);
							m_pJordyPartySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), UnityEngine.Random.Range(1000f, 3000f));
					    }

						// Get Locked in a party.
						if (m_pJordyPartySprite.GetCurrentTile() == 1 && m_pJordyPartySprite.ActionsComplete()) {
							m_pJordyPartySprite.SetCurrentTile(UnityEngine.Random.Range(0, 2) == 0 ? 0 : 2);
							m_pJordyPartySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), UnityEngine.Random.Range(500f, 1000f));
					    } else if (m_pJordyPartySprite.GetCurrentTile() == 2 && m_pJordyPartySprite.ActionsComplete()) { 
							m_pJordyPartySprite.SetCurrentTile(1);
							m_pJordyPartySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), UnityEngine.Random.Range(1000f, 3000f));
						}
					}
				} else if (bonusState == 4) { // Second Bonus

					// The clip rectangle is the reel plate: x is the plate mid x minus half the
					// draw width, y is the mid y minus half the height, with the full width and
					// height. Example: mid (0.5, 0.5), width 0.8 and height 0.6 give (0.1, 0.2,
					// 0.8, 0.6). The dim layer therefore covers only the reels.
					DrawUtils.SetClipRect(new PhantomRect(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x - SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType) / 2, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y - SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType)));

					// The dim layer is skipped in substates 8, 9 and 10, the steps from a normal
					// favor win onward.
					if(bonusSubState != 8 && bonusSubState != 9 && bonusSubState != 10)
					{
						DimCube.Update();
						DimCube.Draw();
					}
					
					DrawUtils.UnSetClipRect();

					// Substate 0 sets up the favor prizes and hides every party character: Billy
					// and Cindy always, plus the ps set under reduced graphics or the m_p set
					// otherwise. It then shows the surprised crowd frame with a 1000 ms hold.
					if(bonusSubState == 0)
					{
						SetupFavorPrizes();

						m_pBillyPartySprite.SetFadeLevel(0f);
						m_pCindyPartySprite.SetFadeLevel(0f);
						
						if(CONFIG_useReducedGraphics)
						{
							psTiffany.SetFadeLevel(0f);
							psJohn.SetFadeLevel(0f);
							psJordy.SetFadeLevel(0f);
						}
						else
						{
							m_pJordyPartySprite.SetFadeLevel(0f);
							m_pTiffanyPartySprite.SetFadeLevel(0f);
							m_pJohnPartySprite.SetFadeLevel(0f);
						}
						
						pSprite_Party_Crowd_Surprised_Frame.SetFadeLevel(1f);
						pSprite_Party_Crowd_Surprised_Frame.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1000);

						bonusSubState = 2;
					}
					else if(bonusSubState == 2)
					{
						// Waits out the crowd frame's 1000 ms hold.
						if(pSprite_Party_Crowd_Surprised_Frame.ActionsComplete())
							bonusSubState = 4;
					}
					else if(bonusSubState == 4)
					{
						// Also waits for m_pPooperPersonSprite, then swaps the crowd frame back to
						// the characters.
						if(m_pPooperPersonSprite.ActionsComplete())
						{
							pSprite_Party_Crowd_Surprised_Frame.SetFadeLevel(0f);
							
							m_pBillyPartySprite.SetFadeLevel(1f);
							m_pCindyPartySprite.SetFadeLevel(1f);
							
							if(!CONFIG_useReducedGraphics)
							{
								m_pJordyPartySprite.SetFadeLevel(1f);
								m_pTiffanyPartySprite.SetFadeLevel(1f);
								m_pJohnPartySprite.SetFadeLevel(1f);
								
								// Each full-graphics character plays tiles 3 to 7 at rate 16f. It
								// is queued to fade to 0 at 312.5 ms after the same start time,
								// the moment the room begins to move.
								m_pJordyPartySprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 3, 7, 16f);
								m_pTiffanyPartySprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 3, 7, 16f);
								m_pJohnPartySprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 3, 7, 16f);
								m_pJordyPartySprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 312.5f, 0f, 0f);
								m_pTiffanyPartySprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 312.5f, 0f, 0f);
								m_pJohnPartySprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 312.5f, 0f, 0f);
							}

							m_pBillyPartySprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 3, 7, 16f);
							m_pCindyPartySprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 3, 7, 16f);
							m_pBillyPartySprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 312.5f, 0f, 0f);
							m_pCindyPartySprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 312.5f, 0f, 0f);

							// The party room keeps its x and slides to y 1.5 over 500 ms, past the
							// 0–1 range the other positions here use. It is drawn over the favor
							// board, so leaving uncovers the board.
							m_pPartyRoomSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 312.5f, new PhantomPoint(m_pPartyRoomSprite.GetMidPosition().x, 1.5f), 500);

							pSprite_PartyFavorHat.SetFadeLevel(1);
							pSprite_PartyFavorHorn.SetFadeLevel(1);
							pSprite_PartyFavorNoise.SetFadeLevel(1);
							pSprite_PartyFavorPopper.SetFadeLevel(1);
							pSprite_PartyFavorTickler.SetFadeLevel(1);
							
							m_pPartyFavorBackgroundSprite.SetFadeLevel(1);
							
							// Favor layout: the hat is at x 0.5. Noise and popper share y 0.3639,
							// and tickler and horn share y 0.5028. The side favors sit at x
							// 0.4140625 and 0.5859375, each 0.0859375 from the center. Each grey
							// sprite shares its coloured sprite's position.
							pSprite_PartyFavorHat.SetMidPosition(0.5f, 0.41666666f);
							pSprite_PartyFavorHatGray.SetMidPosition(0.5f, 0.41666666f);
							
							pSprite_PartyFavorHorn.SetMidPosition(0.5859375f, 0.5027777552604675f);
							pSprite_PartyFavorHornGray.SetMidPosition(0.5859375f, 0.5027777552604675f);
							
							pSprite_PartyFavorNoise.SetMidPosition(0.4140625f, 0.36388888955116274f);
							pSprite_PartyFavorNoiseGray.SetMidPosition(0.4140625f, 0.36388888955116274f);
							
							pSprite_PartyFavorPopper.SetMidPosition(0.5859375f, 0.36388888955116274f);
							pSprite_PartyFavorPopperGray.SetMidPosition(0.5859375f, 0.36388888955116274f);
							
							pSprite_PartyFavorTickler.SetMidPosition(0.4140625f, 0.5027777552604675f);
							pSprite_PartyFavorTicklerGray.SetMidPosition(0.4140625f, 0.5027777552604675f);
							
							m_pPartyFavorBackgroundSprite.SetMidPosition(0.5f, 0.405555545157169f);
							
							// Int Range(0, 4) picks one of pickFavorSample indices 0 to 3.
							pickFavorSample[UnityEngine.Random.Range(0, 4)].Play();
							// The party loop keeps playing until a favor is picked.
							partySample.Loop();

							bonusSubState = 6;
						}
					}
					else if(bonusSubState == 6)
					{
						// Picks are accepted only after the room has finished sliding away, and
						// only on release of mouse button 0; GetMouseButtonUp is true only in the
						// frame the button is released.
						if(m_pPartyRoomSprite.ActionsComplete() && Input.GetMouseButtonUp(0))
						{
							// Index i ties together partyFavorRects, partyFavorSprites,
							// partyFavorSpritesGrey and partyFavorValues. In the grey-out steps
							// below, 0 is Noise, 1 Hat, 2 Popper, 3 Tickler and 4 Horn.
							for(int i = 0; i < 5; i++)
							{
								if(!partyFavorRects[i].Contains(PhantomUtil.GetCurrentMouseCoord()))
									continue;
									
								prizePickSample.Play();	
								partySample.Stop();							
									
								partyFavorSprites[i].SetFadeLevel(1f);
									
								// They gone won the saver!!
								if(partyFavorValues[i] == -1)
								{
									// A value of -1 pays nothing. Substate 7 then sends play back
									// to the present board rather than on to the reveal.
									m_pPartyPickemBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 250, partySaverSample);

									// Every favor except the picked one turns grey, and its
									// partyFavorSpritesGrey entry is queued to fade in at +500 ms.
									if(i != 0)
									{
										pSprite_PartyFavorNoiseGray.SetFadeLevel(1f);
										partyFavorSpritesGrey[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 500, 1f, 0f);
									}
									if(i != 1)
									{
										pSprite_PartyFavorHatGray.SetFadeLevel(1f);
										partyFavorSpritesGrey[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 500, 1f, 0f);
									}
									if(i != 2)
									{
										pSprite_PartyFavorPopperGray.SetFadeLevel(1f);
										partyFavorSpritesGrey[2].QueueFade(PhantomUtil.PhantomGetTimeMS() + 500, 1f, 0f);
									}
									if(i != 3)
									{
										pSprite_PartyFavorTicklerGray.SetFadeLevel(1f);
										partyFavorSpritesGrey[3].QueueFade(PhantomUtil.PhantomGetTimeMS() + 500, 1f, 0f);
									}
									if(i != 4)
									{
										pSprite_PartyFavorHornGray.SetFadeLevel(1f);
										partyFavorSpritesGrey[4].QueueFade(PhantomUtil.PhantomGetTimeMS() + 500, 1f, 0f);
									}
										
									// At +1000 ms the push-board animation shows, plays tiles 0 to
									// 7 and hides again at +1437.5 ms. From +1250 ms every favor
									// layer, the background and both saver sprites move one unit
									// right over 500 ms.
									psPushFavorBoardAnim.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000, 1f, 0f);
									psPushFavorBoardAnim.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 1000, 0, 7, 16f);
									psPushFavorBoardAnim.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000 + 437.5f, 0f, 0f);
										
									pSprite_PartyFavorNoise.QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000 + 250, new PhantomPoint(pSprite_PartyFavorNoise.GetMidPosition().x + 1f, pSprite_PartyFavorNoise.GetMidPosition().y), 500);
									pSprite_PartyFavorHat.QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000 + 250, new PhantomPoint(pSprite_PartyFavorHat.GetMidPosition().x + 1f, pSprite_PartyFavorHat.GetMidPosition().y), 500);
									pSprite_PartyFavorPopper.QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000 + 250, new PhantomPoint(pSprite_PartyFavorPopper.GetMidPosition().x + 1f, pSprite_PartyFavorPopper.GetMidPosition().y), 500);
									pSprite_PartyFavorTickler.QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000 + 250, new PhantomPoint(pSprite_PartyFavorTickler.GetMidPosition().x + 1f, pSprite_PartyFavorTickler.GetMidPosition().y), 500);
									pSprite_PartyFavorHorn.QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000 + 250, new PhantomPoint(pSprite_PartyFavorHorn.GetMidPosition().x + 1f, pSprite_PartyFavorHorn.GetMidPosition().y), 500);

									pSprite_PartyFavorNoiseGray.QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000 + 250, new PhantomPoint(pSprite_PartyFavorNoiseGray.GetMidPosition().x + 1f, pSprite_PartyFavorNoiseGray.GetMidPosition().y), 500);
									pSprite_PartyFavorHatGray.QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000 + 250, new PhantomPoint(pSprite_PartyFavorHatGray.GetMidPosition().x + 1f, pSprite_PartyFavorHatGray.GetMidPosition().y), 500);
									pSprite_PartyFavorPopperGray.QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000 + 250, new PhantomPoint(pSprite_PartyFavorPopperGray.GetMidPosition().x + 1f, pSprite_PartyFavorPopperGray.GetMidPosition().y), 500);
									pSprite_PartyFavorTicklerGray.QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000 + 250, new PhantomPoint(pSprite_PartyFavorTicklerGray.GetMidPosition().x + 1f, pSprite_PartyFavorTicklerGray.GetMidPosition().y), 500);
									pSprite_PartyFavorHornGray.QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000 + 250, new PhantomPoint(pSprite_PartyFavorHornGray.GetMidPosition().x + 1f, pSprite_PartyFavorHornGray.GetMidPosition().y), 500);

									// This move is the only action queued on the favor background
									// here, so substate 7 waits on this sprite to know the slide
									// is over.
									m_pPartyFavorBackgroundSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000 + 250, new PhantomPoint(m_pPartyFavorBackgroundSprite.GetMidPosition().x + 1f, m_pPartyFavorBackgroundSprite.GetMidPosition().y), 500);

									for(int j = 0; j < 5; j++)
									{
										partyFavorSprites[j].QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000 + 250, new PhantomPoint(partyFavorSprites[j].GetMidPosition().x + 1f, partyFavorSprites[j].GetMidPosition().y), 500);
										partyFavorSpritesGrey[j].QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000 + 250, new PhantomPoint(partyFavorSpritesGrey[j].GetMidPosition().x + 1f, partyFavorSpritesGrey[j].GetMidPosition().y), 500);
									}

									pSprite_PartySaver.QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000 + 250, new PhantomPoint(pSprite_PartySaver.GetMidPosition().x + 1f, pSprite_PartySaver.GetMidPosition().y), 500);
									pSprite_PartySavorGray.QueueMove(PhantomUtil.PhantomGetTimeMS() + 1000 + 250, new PhantomPoint(pSprite_PartySavorGray.GetMidPosition().x + 1f, pSprite_PartySavorGray.GetMidPosition().y), 500);
									
									m_pPartyPickemBackgroundSprite.QueueFadeInSound(PhantomUtil.PhantomGetTimeMS(), 250, newBonusMusicSample, true, 100);
										
									bonusSubState = 7;
								}
								// Normal value
								else
								{
									// Normal prize: the other four favors turn grey with no fade
									// or slide, the room sprite holds 1000 ms, and substate 8
									// follows.
									if(i != 0)
									{
										pSprite_PartyFavorNoiseGray.SetFadeLevel(1f);
									}
									if(i != 1)
									{
										pSprite_PartyFavorHatGray.SetFadeLevel(1f);
									}
									if(i != 2)
									{
										pSprite_PartyFavorPopperGray.SetFadeLevel(1f);
									}
									if(i != 3)
									{
										pSprite_PartyFavorTicklerGray.SetFadeLevel(1f);
									}
									if(i != 4)
									{
										pSprite_PartyFavorHornGray.SetFadeLevel(1f);
									}

									m_pPartyRoomSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1000);

									bonusSubState = 8;
									// Win equals bet per line × paylines × picked value. Example:
									// 2 per line on 25 lines with a value of 10 adds 500. The
									// credits-won sprite is queued to show the new total.
									m_i64BonusWinAmount += (m_iBetPerLine * m_iPaylinesBetCount * partyFavorValues[i]);
									m_pBonusCreditsWonSprite.QueueChangeText(PhantomUtil.PhantomGetTimeMS(), PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
								}
							}
						}
					}
					else if(bonusSubState == 7)
					{
						// The saver path ends here. The room returns to (0.5, 0.4056), the
						// characters reappear on tile 0, the grey favors and the favor background
						// hide, and both state fields return 0 so phase 0 resumes. The coloured
						// favor sprites are not faded; they stay one unit right, where the slide
						// left them.
						if(m_pPartyFavorBackgroundSprite.ActionsComplete())
						{
							m_pPartyRoomSprite.SetFadeLevel(1f);
							m_pPartyRoomSprite.SetMidPosition(0.5f, 0.405555545157169f);
							
							m_pBillyPartySprite.SetFadeLevel(1f);
							m_pCindyPartySprite.SetFadeLevel(1f);
							
							if(CONFIG_useReducedGraphics)
							{
								psTiffany.SetFadeLevel(1f);
								psJohn.SetFadeLevel(1f);
								psJordy.SetFadeLevel(1f);
							}
							else
							{
								m_pTiffanyPartySprite.SetFadeLevel(1f);
								m_pJohnPartySprite.SetFadeLevel(1f);
								m_pJordyPartySprite.SetFadeLevel(1f);
								
								m_pJordyPartySprite.SetCurrentTile(0);
								m_pTiffanyPartySprite.SetCurrentTile(0);
								m_pJohnPartySprite.SetCurrentTile(0);
							}
							
							m_pBillyPartySprite.SetCurrentTile(0);
							m_pCindyPartySprite.SetCurrentTile(0);
								
							pSprite_PartyFavorNoiseGray.SetFadeLevel(0f);
							pSprite_PartyFavorHatGray.SetFadeLevel(0f);
							pSprite_PartyFavorPopperGray.SetFadeLevel(0f);
							pSprite_PartyFavorTicklerGray.SetFadeLevel(0f);
							pSprite_PartyFavorHornGray.SetFadeLevel(0f);

							m_pPartyFavorBackgroundSprite.SetFadeLevel(0f);

							bonusSubState = 0;
							bonusState = 0;
						}
					}
					else if(bonusSubState == 8)
					{
						// Waits out the room's 1000 ms hold from the normal prize before revealing
						// the rest of the board.
						if(m_pPartyRoomSprite.ActionsComplete())
						{
							RevealAllInBonus();

							bonusSubState = 9;
						}
					}
					else if(bonusSubState == 9)
					{
						// Here a slot counts if either its coloured or its grey prize sprite is
						// fully shown. The dance and whack sprites each add one when either of
						// their variants is fully shown.
						int iPickDeeCount = 0;
						
						for(int i = 0; i < 9 + 8 + 10 + 8 + 8; i++)
						{
							if(!presentPrizesSprites[i].GetFadeLevel().Equals(1f) && !presentPrizesSpritesGrey[i].GetFadeLevel().Equals(1f))
								continue;
							iPickDeeCount++;	
						}
						
						if(pSprite_Dance_Bonus.GetFadeLevel().Equals(1f) || pSprite_Dance_Bonus_Gray.GetFadeLevel().Equals(1f))
							iPickDeeCount++;
							
						if(pSprite_Whack_Pooper.GetFadeLevel().Equals(1f) || pSprite_Whack_Pooper_Gray.GetFadeLevel().Equals(1f))
							iPickDeeCount++;

						// The closing step starts when this count equals 43, and it then waits on
						// a 5000 ms dummy action on the pick-em background.
						if(iPickDeeCount == 43)
						{
							StartBalloonTransition();
							m_pPartyPickemBackgroundSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 5000);
							bonusSubState = 10;
						}
					}
					else if(bonusSubState == 10 && m_pPartyPickemBackgroundSprite.ActionsComplete())
					{
						// The closing step is reached two ways: from substate 9 after 5000 ms, or
						// from the phase-0 board check after 2500 ms. It hides all favor sprites
						// and resets both state fields. It also clears both multiplier pick counts
						// and sets both multipliers to 1, so CheckPayoutStatus sees those values.
						pSprite_PartyFavorHat.SetFadeLevel(0f);
						pSprite_PartyFavorHorn.SetFadeLevel(0f);
						pSprite_PartyFavorNoise.SetFadeLevel(0f);
						pSprite_PartyFavorPopper.SetFadeLevel(0f);
						pSprite_PartyFavorTickler.SetFadeLevel(0f);
						
						pSprite_PartyFavorHatGray.SetFadeLevel(0f);
						pSprite_PartyFavorHornGray.SetFadeLevel(0f);
						pSprite_PartyFavorNoiseGray.SetFadeLevel(0f);
						pSprite_PartyFavorPopperGray.SetFadeLevel(0f);
						pSprite_PartyFavorTicklerGray.SetFadeLevel(0f);
						
						m_pPartyFavorBackgroundSprite.SetFadeLevel(0f);

						bonusSubState = 0;
						bonusState = 0;

						iRemainingMultiplierPicks1 = 0;
						iRemainingMultiplierPicks2 = 0;
						m_iPresentMultiplier1 = 1;
						m_iPresentMultiplier2 = 1;
						CheckPayoutStatus();
					}
				}

				// From here on, layers are drawn in every phase of this bonus, back to front. The
				// order is favor background, coloured favors, grey favors, the favor arrays, room,
				// crowd frame and characters, with the balloon transition on top.
				m_pPartyFavorBackgroundSprite.Update();
				m_pPartyFavorBackgroundSprite.Draw();
				pSprite_PartyFavorHat.Update();
				pSprite_PartyFavorHorn.Update();
				pSprite_PartyFavorNoise.Update();
				pSprite_PartyFavorPopper.Update();
				pSprite_PartyFavorTickler.Update();
				pSprite_PartyFavorHat.Draw();
				pSprite_PartyFavorHorn.Draw();
				pSprite_PartyFavorNoise.Draw();
				pSprite_PartyFavorPopper.Draw();
				pSprite_PartyFavorTickler.Draw();
				
				pSprite_PartyFavorHatGray.Update();
				pSprite_PartyFavorHornGray.Update();
				pSprite_PartyFavorNoiseGray.Update();
				pSprite_PartyFavorPopperGray.Update();
				pSprite_PartyFavorTicklerGray.Update();
				pSprite_PartyFavorHatGray.Draw();
				pSprite_PartyFavorHornGray.Draw();
				pSprite_PartyFavorNoiseGray.Draw();
				pSprite_PartyFavorPopperGray.Draw();
				pSprite_PartyFavorTicklerGray.Draw();

				for(int i = 0; i < 5; i++)
				{
					partyFavorSprites[i].Update();
					partyFavorSprites[i].Draw();
					partyFavorSpritesGrey[i].Update();
					partyFavorSpritesGrey[i].Draw();
				}

				m_pPartyRoomSprite.Update();
				m_pPartyRoomSprite.Draw();
				
				pSprite_Party_Crowd_Surprised_Frame.Update();
				pSprite_Party_Crowd_Surprised_Frame.Draw();
					
				// Under reduced graphics only psJohn, psJordy and psTiffany are updated and drawn;
				// otherwise the m_p John, Tiffany and Jordy sprites are.
				if(CONFIG_useReducedGraphics)
				{
					psJohn.Update();
					psJohn.Draw();
				
					psJordy.Update();
					psJordy.Draw();
				
					psTiffany.Update();
					psTiffany.Draw();
				}
				else
				{
					// All three are updated before any is drawn. The draw order Jordy, Tiffany,
					// John decides how they overlap.
					m_pJohnPartySprite.Update();
					m_pTiffanyPartySprite.Update();
					m_pJordyPartySprite.Update();
					m_pJordyPartySprite.Draw();
					m_pTiffanyPartySprite.Draw();
					m_pJohnPartySprite.Draw();
				}

				m_pBillyPartySprite.Update();
				m_pCindyPartySprite.Update();
				m_pBillyPartySprite.Draw();
				m_pCindyPartySprite.Draw();
					
				// Drawn after the characters, so the balloon transition lies over the whole party
				// scene.
				RenderBalloonTransition();

				// Third Bonus
				if (bonusState == 3) {
					// Multiplier overlay for phase 3. It shows the sprite for a multiplier of 3, 5
					// or 10, and none for any other value, such as the reset value 1.
					m_pMultiplierBonusBackgroundSprite.Update();
					m_pMultiplierBonusBackgroundSprite.Draw();
					
					if(m_iPresentMultiplier1.Equals(3))
					{
						p3x_Sprite.Update();
						p3x_Sprite.Draw();	
					}
					else if(m_iPresentMultiplier1.Equals(5))
					{
						p5X_Sprite.Update();
						p5X_Sprite.Draw();
					}
					else if(m_iPresentMultiplier1.Equals(10))
					{
						p10x_Sprite.Update();
						p10x_Sprite.Draw();
					}
					
					// Shows the picks left in iRemainingMultiplierPicks1.
					MultPickText.SetText(iRemainingMultiplierPicks1.ToString());
					MultPickText.Update();
					MultPickText.Draw();
				}

				// Fourth Bonus
				if (bonusState == 1) { // Dance Party Bonus!!
					// When the dance background's actions finish, control moves to the overlay if
					// picks remain, or to the board otherwise, and then SetDanceWinAmount runs.
					// The phase-3 block sits earlier in this method, so the overlay first appears
					// on the next call, while the rest of this block still draws once more.
					if(m_pDancePartyBackgroundSprite.ActionsComplete())
					{
						if (iRemainingMultiplierPicks1 > 0)
							bonusState = 3;
						else
							bonusState = 0;

						SetDanceWinAmount();
					}

					// Same reel-plate clip as in phase 4, so this dim layer also covers only the
					// reels.
					DrawUtils.SetClipRect(new PhantomRect(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x - SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType) / 2, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y - SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType)));

					DimCube.Update();
					DimCube.Draw();

					DrawUtils.UnSetClipRect();

					// Holds the mallet animation on tile 14 once its queued actions are done.
					if(psThrowsMalletAnim.ActionsComplete())
						psThrowsMalletAnim.SetCurrentTile(14);

					m_pDancePartyBackgroundSprite.Update();
					m_pDancePartyBackgroundSprite.Draw();
					m_pDancePartyMeterSprite.Update();
					m_pDancePartyMeterSprite.Draw();
					m_pDancePartyCounterSprite.Update();
					m_pDancePartyCounterSprite.Draw();
					psDanceArmUpAnim.Update();
					psDanceArmUpAnim.Draw();
					psDanceCabbagePatchAnim.Update();
					psDanceCabbagePatchAnim.Draw();
					psDanceChinAnim.Update();
					psDanceChinAnim.Draw();
					psDanceHeadAnim.Update();
					psDanceHeadAnim.Draw();
					psDanceOuchAnim.Update();
					psDanceOuchAnim.Draw();
					psDancePoseAnim.Update();
					psDancePoseAnim.Draw();
					psDanceRunningAnim.Update();
					psDanceRunningAnim.Draw();
					psDancetongueAnim.Update();
					psDancetongueAnim.Draw();
					psDanceSpinAnim.Update();
					psDanceSpinAnim.Draw();
				}

				// Fourth Bonus #2
				if (bonusState == 2 /* Whack-A-Pooper Bonus!!*/) { 
					// Holds the board animation on tile 18 once its queued actions are done.
					if(psGetWapBoardAnim.ActionsComplete())
						psGetWapBoardAnim.SetCurrentTile(18);

					// Setup runs once the board animation has reached tile 10 while the whack
					// background's fade is exactly 0. It is re-run on every call for as long as
					// both hold.
					if(psGetWapBoardAnim.GetCurrentTile() >= 10 && m_pWhackBackgroundSprite.GetFadeLevel().Equals(0f)) {
						bonusSubState = WHACK_STATE_SELECTING;

						SetupWhackPooperBonus();
					}

					// Drawing runs on every call in phase 2, including the call in which setup
					// just ran.
					DrawWhackPooperBonus();
				}

				// m_pPooperPersonSprite and psLightsOut are clipped to the reel plate. The
				// animations after the clip is released can draw outside it, and they come last,
				// so they lie over every other layer.
				DrawUtils.SetClipRect(new PhantomRect(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x - SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType) / 2, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y - SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType)));

				m_pPooperPersonSprite.Update();
				m_pPooperPersonSprite.Draw();
				psLightsOut.Update();
				psLightsOut.Draw();

				DrawUtils.UnSetClipRect();

				psExitFromWapAnim.Update();
				psExitFromWapAnim.Draw();
				psGetReadyAnim.Update();
				psGetReadyAnim.Draw();
				psGetWapBoardAnim.Update();
				psGetWapBoardAnim.Draw();
				psIntroAnim.Update();
				psIntroAnim.Draw();
				psPushFavorBoardAnim.Update();
				psPushFavorBoardAnim.Draw();
				psSurpriseAnim.Update();
				psSurpriseAnim.Draw();
				psSurpriseBumpingAnim.Update();
				psSurpriseBumpingAnim.Draw();
				psThrowsMalletAnim.Update();
				psThrowsMalletAnim.Draw();
				psUpAnim.Update();
				psUpAnim.Draw();
			}
		}
    }
}
