using System;
using System.Linq;
using UnityEngine;
#if UNITY_WP8 && !UNITY_EDITOR
using WPP.Miscellaneous;
#else
#endif

namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
	public partial class SuperJackpotPartySlotGame : TORVOVANFiveReelSlotGame
	{
		public void DrawWhackPooperBonus() {
			 int i = 0;

			m_pWhackBackgroundSprite.Update();
			m_pWhackBackgroundSprite.Draw();
			for (i = 0; i < 6; i++) {
				 m_pWhackPooperSprite[ i ].Update();
				 m_pWhackPooperSprite[ i ].Draw();
			}
			m_pExtraWhackSprite.Update();
			m_pExtraWhackSprite.Draw();


			for (i = 0; i < 6; i++) {
				 m_pWhackPrizeSprite[ i ].Update();
				 m_pWhackPrizeSprite[ i ].Draw();
			}
			m_pWhackMeterSprite.Update();
			m_pWhackMeterSprite.Draw();
			m_pWhackMeterWinSprite.Update();
			m_pWhackMeterWinSprite.Draw();
			m_pWhackMeterPicksSprite.Update();
			m_pWhackMeterPicksSprite.Draw();
			
			DrawUtils.SetClipRect(new PhantomRect(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x - (SlotUtilityFunctions.GetReelPlateDrawWidth((m_eSlotType)) / 2.0f), SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y - (SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType) / 2.0f), SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType)));
			if (CONFIG_useReducedGraphics) {
				
				WhackMalletIrrTilemap.Update();
				WhackMalletIrrTilemap.Draw();
			} else {
				m_pWhackMalletSprite.Update();
				m_pWhackMalletSprite.Draw();
			}
			DrawUtils.UnSetClipRect();
			DrawFullScreenClips();
		}

		// bonus game
		public void SetupWhackPooperBonus() {
			int i = 0;
			m_bWaitingOnWhackSelection = true;
			m_pWhackBackgroundSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f);
			m_pWhackMeterSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f);
			m_pWhackMeterWinSprite.SetText("0");
			m_pWhackMeterPicksSprite.SetText("3");
			m_pWhackMeterWinSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 250.0f);
			m_pWhackMeterPicksSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 250.0f);


			for (i = 0; i < 6; i++) {
				 m_pWhackPooperSprite[ i ].SetFadeLevel(0.0f);
				 m_pWhackPooperSprite[ i ].SetCurrentTile(0);
				 m_iWhackPrizeValue[ i ] = 0;
			}
			m_iWhackWinnings = 0;
            m_iDanceWinnings = 0;
			m_iWhackPicksRemaining = 3;
			m_iBonusWhackLocation = UnityEngine.Random.Range(0, 3);
			SetupNewWhackPick();
		}

		public void SetupNewWhackPick() {
			int i = 0;
			m_iBonusWhackLocation = UnityEngine.Random.Range(0, 3);

			// setup the numbers for this round
			PhantomArrayList<Int64> PrizeList = new PhantomArrayList<Int64>();
			PrizeList.Clear();
			PrizeList.Add(2L * (m_iBetPerLine * m_iPaylinesBetCount));
			PrizeList.Add(3L * (m_iBetPerLine * m_iPaylinesBetCount));
			PrizeList.Add(5L * (m_iBetPerLine * m_iPaylinesBetCount));
			PrizeList.Shuffle();
			PrizeList.Shuffle();
			PrizeList.Shuffle();
			
			// get a shuffled list of the six prize spots
			PhantomArrayList<int> SpotList = new PhantomArrayList<int>();
			SpotList.Clear();
			for (i = 0; i < 6; i++) {
				SpotList.Add(i);
			}
			SpotList.Shuffle();
			SpotList.Shuffle();
			SpotList.Shuffle();

			for (i = 0; i < 6; i++) {
				m_pWhackPrizeSprite[ i ].SetFadeLevel(0.0f);
				m_pWhackPooperSprite[ i ].SetFadeLevel(0.0f);
				m_pWhackPooperSprite[ i ].SetCurrentTile(0);
				m_iWhackPrizeValue[ i ] = 0;
			}
			m_pExtraWhackSprite.SetFadeLevel(0.0f);

			for (i = 0; i < 3; i++) {
				int spot = SpotList[ i ];
				m_iWhackPrizeValue[ spot ] = PrizeList[ i ];
				m_pWhackPrizeSprite[ spot ].SetText(PhantomSlotUtil.GetCreditsString(m_iWhackPrizeValue[ spot ], m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				m_pWhackPooperSprite[ spot ].SetFadeLevel(1.0f);
				
				switch (spot) {
					case 0: {
							 m_pWhackPooperSprite[ 0 ].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 3, 16.0f);
							break;
						}
					case 1: {
							 m_pWhackPooperSprite[ 1 ].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 3, 16.0f);
							break;
						}
					case 2: {
							 m_pWhackPooperSprite[ 2 ].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 4, 16.0f);
							break;
						}
					case 3: {
							 m_pWhackPooperSprite[ 3 ].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 3, 16.0f);
							break;
						}
					case 4: {
							 m_pWhackPooperSprite[ 4 ].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 3, 16.0f);
							break;
						}
					case 5: {
							 m_pWhackPooperSprite[ 5 ].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 3, 16.0f);
							break;
						}
				}

				// map the bonus location to the unshuffled prize location
				if (i == m_iBonusWhackLocation) {
					m_iBonusWhackLocation = spot;
				}
			}
			
			m_bWaitingOnWhackSelection = true;
			if (CONFIG_useReducedGraphics) {
				WhackMalletIrrTilemap.SetCurrentFrame(0);
				WhackMalletIrrTilemap.SetVisible(true);
			} else {
				m_pWhackMalletSprite.SetCurrentTile(0);
				m_pWhackMalletSprite.SetFadeLevel(1.0f);
			}
		}

		public void SetupPresentPrizes() {
            int i = 0;
            m_i64BonusWinAmount = 0;
            m_iDisplayedWinAmount = 0;

            m_pBonusCreditsWonSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
            m_pBonusTotalBetSprite.SetText(PhantomSlotUtil.GetCreditsString((m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));

			if (!bInstaSpinsEnabled) {
				m_pBonusCreditsWonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 250);
				m_pBonusTotalBetSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 250);
			}

			presentPrizesValues.Clear();
			for (i = 0; i < 6; i++) {
				presentPrizesValues.Add(1);
			}
			for (i = 0; i < 10; i++) {
				presentPrizesValues.Add(2);
			}
			for (i = 0; i < 2; i++) {
				presentPrizesValues.Add(3);
			}
			for (i = 0; i < 2; i++) {
				presentPrizesValues.Add(4);
			}
			for (i = 0; i < 7; i++) {
				presentPrizesValues.Add(5);
			}
			presentPrizesValues.Add(10);
			presentPrizesValues.Add(20);
			presentPrizesValues.Add(-1);
			presentPrizesValues.Add(-12);
			presentPrizesValues.Add(-2);
			presentPrizesValues.Add(-3);
			if(CONFIG_useReducedGraphics)
			{
				presentPrizesValues.Add(-5);
				presentPrizesValues.Add(-5);

				presentPrizesValues.Add(-5);
				presentPrizesValues.Add(-5);

				presentPrizesValues.Add(-5);
				presentPrizesValues.Add(-5);
				
				presentPrizesValues.Add(-5);
				presentPrizesValues.Add(-5);
			
				presentPrizesValues.Add(-5);
				presentPrizesValues.Add(-5);
			
			}
			else
			{
				presentPrizesValues.Add(-4);
				presentPrizesValues.Add(-4);
			
				presentPrizesValues.Add(-5);
				presentPrizesValues.Add(-5);
            
				presentPrizesValues.Add(-6);
				presentPrizesValues.Add(-7);
				presentPrizesValues.Add(-8);
				presentPrizesValues.Add(-9);
				presentPrizesValues.Add(-10);
				presentPrizesValues.Add(-11);
			}

			int shuffleCount = UnityEngine.Random.Range(40, 125);
			if (!PhantomGame.CONFIG_IsCheatingEnabled) {
				for (i = 0; i < shuffleCount; i++) {
					 presentPrizesValues.Shuffle();
				}
			}

			for (i = 0; !bInstaSpinsEnabled && i < 43; i++) {
				presentPrizesSprites[ i ] = new PhantomSprite(string.Empty, m_pPresentFont);
				presentPrizesSpritesGrey[ i ] = new PhantomSprite(string.Empty, m_pPresentFontGray);

				if (presentPrizesValues[ i ] >= 1) {
					presentPrizesSprites[ i ].SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[ i ], m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
					presentPrizesSpritesGrey[ i ].SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[ i ], m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
					if (m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[ i ] >= 10000) {
						presentPrizesSprites[ i ].SetXScale(0.55f);
						presentPrizesSpritesGrey[ i ].SetXScale(0.7f);
					} else if (m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[ i ] >= 1000) {
						presentPrizesSprites[ i ].SetXScale(0.7f);
						presentPrizesSpritesGrey[ i ].SetXScale(0.8f);
					} else if (m_iBetPerLine * m_iPaylinesBetCount * presentPrizesValues[ i ] >= 100) {
						presentPrizesSprites[ i ].SetXScale(0.85f);
						presentPrizesSpritesGrey[ i ].SetXScale(0.9f);
					}
				} else if (presentPrizesValues[ i ] == -1) {
					presentPrizesSprites[ i ] = new PhantomSprite(pTexture_Multiplier_Bonus);
					presentPrizesSpritesGrey[ i ] = new PhantomSprite(pTexture_Multiplier_Bonus_Grey);
				} else if (presentPrizesValues[ i ] == -12) {
					presentPrizesSprites[ i ] = new PhantomSprite(pTexture_Multiplier_Bonus);
					presentPrizesSpritesGrey[ i ] = new PhantomSprite(pTexture_Multiplier_Bonus_Grey);
				} else if (presentPrizesValues[ i ] == -2) {
					presentPrizesSprites[ i ] = new PhantomSprite(string.Empty, m_pPresentFont);
					presentPrizesSpritesGrey[ i ] = new PhantomSprite(string.Empty, m_pPresentFontGray);
					pSprite_Dance_Bonus.SetMidPosition(m_pBonusPresentPosition[ i ]);
					pSprite_Dance_Bonus.SetFadeLevel(0.0f);
					pSprite_Dance_Bonus_Gray.SetMidPosition(m_pBonusPresentPosition[ i ]);
					pSprite_Dance_Bonus_Gray.SetFadeLevel(0.0f);
				} else if (presentPrizesValues[ i ] == -3) {
					presentPrizesSprites[ i ] = new PhantomSprite(string.Empty, m_pPresentFont);
					presentPrizesSpritesGrey[ i ] = new PhantomSprite(string.Empty, m_pPresentFontGray);
					pSprite_Whack_Pooper.SetMidPosition(m_pBonusPresentPosition[ i ]);
					pSprite_Whack_Pooper.SetFadeLevel(0.0f);
					pSprite_Whack_Pooper_Gray.SetMidPosition(m_pBonusPresentPosition[ i ]);
					pSprite_Whack_Pooper_Gray.SetFadeLevel(0.0f);
				} else if (presentPrizesValues[ i ] == -4) {
					presentPrizesSprites[ i ] = new PhantomSprite(pTexture_Boss_Icon);
					presentPrizesSpritesGrey[ i ] = new PhantomSprite(pTexture_Boss_Icon_Gray);
				} else if (presentPrizesValues[ i ] == -5) {
					presentPrizesSprites[ i ] = new PhantomSprite(pTexture_Alien_Icon);
					presentPrizesSpritesGrey[ i ] = new PhantomSprite(pTexture_Alien_Icon_Gray);
				} else if (presentPrizesValues[ i ] == -6) {
					presentPrizesSprites[ i ] = new PhantomSprite(pTexture_Nerd_Icon);
					presentPrizesSpritesGrey[ i ] = new PhantomSprite(pTexture_Nerd_Icon_Gray);
				} else if (presentPrizesValues[ i ] == -7) {
					presentPrizesSprites[ i ] = new PhantomSprite(pTexture_Nun_Icon);
					presentPrizesSpritesGrey[ i ] = new PhantomSprite(pTexture_Nun_Icon_Gray);
				} else if (presentPrizesValues[ i ] == -8) {
					presentPrizesSprites[ i ] = new PhantomSprite(pTexture_Serg_Icon);
					presentPrizesSpritesGrey[ i ] = new PhantomSprite(pTexture_Serg_Icon_Gray);
				} else if (presentPrizesValues[ i ] == -9) {
					presentPrizesSprites[ i ] = new PhantomSprite(pTexture_Worker_Icon);
					presentPrizesSpritesGrey[ i ] = new PhantomSprite(pTexture_Worker_Icon_Gray);
				} else if (presentPrizesValues[ i ] == -10) {
					presentPrizesSprites[ i ] = new PhantomSprite(pTexture_Cop_Icon);
					presentPrizesSpritesGrey[ i ] = new PhantomSprite(pTexture_Cop_Icon_Gray);
				} else if (presentPrizesValues[ i ] == -11) {
					presentPrizesSprites[ i ] = new PhantomSprite(pTexture_Punk_Icon);
					presentPrizesSpritesGrey[ i ] = new PhantomSprite(pTexture_Punk_Icon_Gray);
				}
				presentPrizesSprites[ i ].SetMidPosition(m_pBonusPresentPosition[ i ]);
				presentPrizesSprites[ i ].SetFadeLevel(0.0f);
				presentPrizesSpritesGrey[ i ].SetMidPosition(m_pBonusPresentPosition[ i ]);
				presentPrizesSpritesGrey[ i ].SetFadeLevel(0.0f);
			}
		}

		public void SetDanceWinAmount() {
			for (int i = 0; i < 43; i++) {
				if (presentPrizesValues[ i ] == -2) {

					if (m_iPresentMultiplier1 > 1) {
						m_pBonusPresentSprite[ i ].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 7, 16.0f);

						presentPrizesSprites[ i ].QueueChangeText(PhantomUtil.PhantomGetTimeMS(), PhantomSlotUtil.GetCreditsString(m_iDanceWinnings, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
						presentPrizesSprites[ i ].QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 937.5f + 500.0f, m_iPresentMultiplier1 + "X");
						presentPrizesSprites[ i ].QueueFade(PhantomUtil.PhantomGetTimeMS() + 437.5f, 1.0f, 0.0f);
						pSprite_Dance_Bonus.SetMidPosition(m_pBonusPresentPosition[ i ]);
						pSprite_Dance_Bonus.QueueFade(PhantomUtil.PhantomGetTimeMS() + 437.5f, 0.0f, 1.0f, 0.0f);
						presentPrizesSprites[ i ].QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 1375.0f + 1500.0f, PhantomSlotUtil.GetCreditsString((m_iDanceWinnings * m_iPresentMultiplier1), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
						if (m_iDanceWinnings * m_iPresentMultiplier1 >= 10000) {
							presentPrizesSprites[ i ].SetXScale(0.55f);
							presentPrizesSpritesGrey[ i ].SetXScale(0.7f);
						} else if (m_iDanceWinnings * m_iPresentMultiplier1 >= 1000) {
							presentPrizesSprites[ i ].SetXScale(0.7f);
							presentPrizesSpritesGrey[ i ].SetXScale(0.8f);
						} else if (m_iDanceWinnings * m_iPresentMultiplier1 >= 100) {
							presentPrizesSprites[ i ].SetXScale(0.85f);
							presentPrizesSpritesGrey[ i ].SetXScale(0.9f);
						}

						iRemainingMultiplierPicks1--;
						if (iRemainingMultiplierPicks1 == 0) {
							m_iPresentMultiplier1 = m_iPresentMultiplier2;
							m_iPresentMultiplier2 = 1;
							iRemainingMultiplierPicks1 = iRemainingMultiplierPicks2;
							iRemainingMultiplierPicks2 = 1;

							if (m_iPresentMultiplier1 == 1) {
								bonusState = 0;
							}
						}
					} else {
						pSprite_Dance_Bonus.SetMidPosition(m_pBonusPresentPosition[ i ]);
						pSprite_Dance_Bonus.QueueFade(PhantomUtil.PhantomGetTimeMS() + 437.5f, 0.0f, 1.0f, 0.0f);
						presentPrizesSprites[ i ].QueueChangeText(PhantomUtil.PhantomGetTimeMS(), PhantomSlotUtil.GetCreditsString(m_iDanceWinnings, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
						presentPrizesSprites[ i ].QueueFade(PhantomUtil.PhantomGetTimeMS() + 437.5f, 1.0f, 0.0f);
						if (m_iDanceWinnings >= 10000) {
							presentPrizesSprites[ i ].SetXScale(0.55f);
							presentPrizesSpritesGrey[ i ].SetXScale(0.7f);
						} else if (m_iDanceWinnings >= 1000) {
							presentPrizesSprites[ i ].SetXScale(0.7f);
							presentPrizesSpritesGrey[ i ].SetXScale(0.8f);
						} else if (m_iDanceWinnings >= 100) {
							presentPrizesSprites[ i ].SetXScale(0.85f);
							presentPrizesSpritesGrey[ i ].SetXScale(0.9f);
						}
						bonusState = 0;
					}
				}
			}
		}

		public void SetWhackWinAmount() {
			for (int i = 0; i < 43; i++) {
				if (presentPrizesValues[ i ] == -3) {
					if (m_iPresentMultiplier1 > 1) {
						m_pBonusPresentSprite[ i ].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 7, 16.0f);

						presentPrizesSprites[ i ].QueueChangeText(PhantomUtil.PhantomGetTimeMS(), PhantomSlotUtil.GetCreditsString(m_iWhackWinnings, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
						presentPrizesSprites[ i ].QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 937.5f + 500.0f, m_iPresentMultiplier1 + "X");
						presentPrizesSprites[ i ].QueueFade(PhantomUtil.PhantomGetTimeMS() + 437.5f, 0.0f, 1.0f, 0.0f);
						pSprite_Whack_Pooper.SetMidPosition(m_pBonusPresentPosition[ i ]);
						pSprite_Whack_Pooper.QueueFade(PhantomUtil.PhantomGetTimeMS() + 437.5f, 0.0f, 1.0f, 0.0f);
						presentPrizesSprites[ i ].QueueChangeText(PhantomUtil.PhantomGetTimeMS() + 1375.0f + 1500.0f, PhantomSlotUtil.GetCreditsString((m_iWhackWinnings * m_iPresentMultiplier1), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
						

						if (m_iWhackWinnings * m_iPresentMultiplier1 >= 10000) {
							presentPrizesSprites[ i ].SetXScale(0.55f);
							presentPrizesSpritesGrey[ i ].SetXScale(0.7f);
						} else if (m_iWhackWinnings * m_iPresentMultiplier1 >= 1000) {
							presentPrizesSprites[ i ].SetXScale(0.7f);
							presentPrizesSpritesGrey[ i ].SetXScale(0.8f);
						} else if (m_iWhackWinnings * m_iPresentMultiplier1 >= 100) {
							presentPrizesSprites[ i ].SetXScale(0.85f);
							presentPrizesSpritesGrey[ i ].SetXScale(0.9f);
						}

						iRemainingMultiplierPicks1--;
						if (iRemainingMultiplierPicks1 == 0) {
							m_iPresentMultiplier1 = m_iPresentMultiplier2;
							m_iPresentMultiplier2 = 1;
							iRemainingMultiplierPicks1 = iRemainingMultiplierPicks2;
							iRemainingMultiplierPicks2 = 1;

							if (m_iPresentMultiplier1 == 1) {
								bonusState = 0;
							}
						}
					} else {
						pSprite_Whack_Pooper.SetMidPosition(m_pBonusPresentPosition[ i ]);
						pSprite_Whack_Pooper.QueueFade(PhantomUtil.PhantomGetTimeMS() + 437.5f, 0.0f, 1.0f, 0.0f);
						presentPrizesSprites[ i ].QueueChangeText(PhantomUtil.PhantomGetTimeMS(), PhantomSlotUtil.GetCreditsString(m_iWhackWinnings, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
						presentPrizesSprites[ i ].QueueFade(PhantomUtil.PhantomGetTimeMS() + 437.5f, 1.0f, 0.0f);
						if (m_iWhackWinnings >= 10000) {
							presentPrizesSprites[ i ].SetXScale(0.55f);
							presentPrizesSpritesGrey[ i ].SetXScale(0.7f);
						} else if (m_iWhackWinnings >= 1000) {
							presentPrizesSprites[ i ].SetXScale(0.7f);
							presentPrizesSpritesGrey[ i ].SetXScale(0.8f);
						} else if (m_iWhackWinnings >= 100) {
							presentPrizesSprites[ i ].SetXScale(0.85f);
							presentPrizesSpritesGrey[ i ].SetXScale(0.9f);
						}
						bonusState = 0;
					}
				}
			}
		}

		public void SetupFavorPrizes() {
			int i = 0;
			int prizesRemaining = 0;
			for (i = 0; i < 43; i++) {
				if (presentPrizesSprites[ i ].GetFadeLevel() == 1.0f) {
					prizesRemaining++;
				}
			}

			if (prizesRemaining == 0) {
				partyFavorValues.Clear();
				partyFavorValues.Add(1);
				partyFavorValues.Add(2);
				partyFavorValues.Add(-1);
				partyFavorValues.Add(-1);
				partyFavorValues.Add(-1);
				partyFavorValues.Shuffle();
			} else if (prizesRemaining == 42) {
				partyFavorValues.Clear();
				partyFavorValues.Add(1);
				partyFavorValues.Add(2);
				partyFavorValues.Add(-1);
				partyFavorValues.Add(-1);
				partyFavorValues.Add(-1);
				partyFavorValues.Shuffle();
			} else {
				partyFavorValues.Clear();
				partyFavorValues.Add(1);
				partyFavorValues.Add(1);
				partyFavorValues.Add(2);
				partyFavorValues.Add(2);
				partyFavorValues.Add(-1);
				partyFavorValues.Shuffle();
			}

			if (poopersFound == 10) {
				partyFavorValues.Clear();
				partyFavorValues.Add(1);
				partyFavorValues.Add(1);
				partyFavorValues.Add(1);
				partyFavorValues.Add(2);
				partyFavorValues.Add(2);
				partyFavorValues.Shuffle();
			}

			for (i = 0; !bInstaSpinsEnabled && i < 5; i++) {
				if (partyFavorValues[ i ] == 1 || partyFavorValues[ i ] == 2) {
					partyFavorSprites[ i ] = new PhantomSprite(PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount * partyFavorValues[ i ], m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine), m_pPresentFont);
					partyFavorSpritesGrey[ i ] = new PhantomSprite(PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount * partyFavorValues[ i ], m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine), m_pPresentFontGray);
				} else {
					partyFavorSprites[ i ] = new PhantomSprite(pTexture_PartySaver);
					partyFavorSpritesGrey[ i ] = new PhantomSprite(pTexture_PartySavorGray);
				}
				partyFavorSprites[ i ].SetMidPosition(partyFavorRects[ i ].Center());
				partyFavorSprites[ i ].SetFadeLevel(0.0f);
				partyFavorSpritesGrey[ i ].SetMidPosition(partyFavorRects[ i ].Center());
				partyFavorSpritesGrey[ i ].SetFadeLevel(0.0f);
			}
		}
		public override int GetWildSymbol()
		{
			return SuperJackpotPartySlotSymbols.WILD;
		}
		public override int GetScatterSymbol()
		{
			return SuperJackpotPartySlotSymbols.SCATTER;
		}
		public override int GetBonusSymbol()
		{
			return SuperJackpotPartySlotSymbols.BONUS;
		}
		public override int GetLastSymbol()
		{
			return SuperJackpotPartySlotSymbols.LAST;
		}
		public override int GetSymbolCount()
		{
			return SuperJackpotPartySlotSymbols.COUNT;
		}
		public override void RenderGameLogoAndInfoBanners() {
			base.RenderGameLogoAndInfoBanners();
			
			// game logo
			m_pGameLogoSprite.Update();
			m_pGameLogoSprite.Draw();
			if (CONFIG_useReducedGraphics) {
				m_pInfoBannerSprite1.Update();
				m_pInfoBannerSprite1.Draw();
				m_pInfoBannerSprite2.Update();
				m_pInfoBannerSprite2.Draw();
			} else {
				// banner
				m_pInfoBannerSprite.Update();
				m_pInfoBannerSprite.Draw();
			}
		}
		public void DrawFullScreenClips() {
		}
	}
}
