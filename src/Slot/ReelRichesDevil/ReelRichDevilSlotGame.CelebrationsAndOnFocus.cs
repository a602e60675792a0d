/*
 * Draws the payline and highlight layer for each game state, starts the win celebration once a
 * spin pays, and rebinds textures, fonts and tilemaps when the game regains focus. SetSlotToPayout
 * runs the payouts and picks the big-win effect, the five-of-a-kind state or the credit countup.
 * It also sets index 0 of currentWinningLines as the shown line, and RenderPaylineLayer reads that
 * index to draw paylines, payboxes and highlights. The special overlays, reached through
 * GetRRDReel, are shared: SetSlotToPayout queues wild and bonus symbol animations on them, and
 * InitPhantomSpritesOnFocus binds them to the animated symbol tilemap.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ReelRichesDevil
{
	public partial class ReelRichDevilSlotGame : TORVOVANFiveReelSlotGame
	{

		public static int ReelRichDevilBundleVersion = 1;

		/// <summary>
		/// Works in two passes. First the paylineRenderer draws lines or paybox outlines chosen by
		/// game state. Then highlighter.Update runs and the highlighter draws for the same states.
		/// In the payout states the line used is currentWinningLines at m_iCurrentWinningLineIndex;
		/// in the trigger states it is always entry 0.
		/// </summary>
		public override void RenderPaylineLayer()
		{
			int iSymbol;
			// While bets are being placed with solid paylines shown, this draws every bet payline
			// from index 0 to m_iPaylinesBetCount - 1. For example, 20 lines bet draws indexes 0
			// through 19, and a count of zero draws nothing.
			if (this.m_bShowingSolidPaylines && this.m_eGameState == GameStates.PLACING_BETS && this.m_iPaylinesBetCount > 0L)
			{
				for (int i = 0; i < this.m_iPaylinesBetCount; i++)
				{
					this.paylineRenderer.DrawPayline(i, 0, 0L, true);
				}
			}
			else if (this.m_eGameState == GameStates.SHOWING_PAYOUTS || this.m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				// A negative index or an empty list means no win line is selected, so nothing is
				// drawn.
				if (this.m_iCurrentWinningLineIndex >= 0 && this.currentWinningLines.Size() > 0)
				{
					WinningLineInfo winningLineInfo = this.currentWinningLines[this.m_iCurrentWinningLineIndex];
					// Payline wins draw the line with its symbol count and credits.
					// SPECIFIC_SYMBOLS wins draw a box around each symbol position instead.
					if (winningLineInfo.winningLineType == WinningLineTypes.PAYLINE)
					{
						this.paylineRenderer.DrawPayline(winningLineInfo.paylineIndex, winningLineInfo.winningSymbolCount, winningLineInfo.creditsWon, false);
					}
					else if (winningLineInfo.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{
						iSymbol = 0;
						while (iSymbol < winningLineInfo.symbolsOfInterest.Size())
						{
							SlotSymbolPosition slotSymbolPosition = winningLineInfo.symbolsOfInterest[iSymbol];
							this.paylineRenderer.DrawPaybox(slotSymbolPosition.reel, slotSymbolPosition.row, winningLineInfo.creditsWon, winningLineInfo.payboxColor);
							iSymbol++;
						}
					}
				}
			}
			else if (this.m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED || this.m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
				// Only the first winning line is drawn here, and only when its type is
				// SPECIFIC_SYMBOLS.
				if (this.currentWinningLines.Size() > 0)
				{
					WinningLineInfo winningLineInfo = this.currentWinningLines[0];
					if (winningLineInfo.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{
						iSymbol = 0;
						while (iSymbol < winningLineInfo.symbolsOfInterest.Size())
						{
							SlotSymbolPosition slotSymbolPosition = winningLineInfo.symbolsOfInterest[iSymbol];
							this.paylineRenderer.DrawPaybox(slotSymbolPosition.reel, slotSymbolPosition.row, winningLineInfo.creditsWon, winningLineInfo.payboxColor);
							iSymbol++;
						}
					}
				}
			}
			// Updated on every call, whatever the state, before any highlight below is created and
			// drawn.
			this.highlighter.Update();
			if (this.m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED || this.m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				if (this.currentWinningLines.Size() > 0)
				{
					WinningLineInfo winningLineInfo = this.currentWinningLines[0];
					if (winningLineInfo.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{
						// The grid is 5 reels by 4 slots, all set to -1, and each symbol of
						// interest marks its cell 0. Rows are stored one-based, so row - 1 maps
						// them into the grid; for example, a symbol at reel 2, row 3 sets
						// highlightGrid[2, 2].
						int[,] highlightGrid = new int[,]
						{
							{
								-1,
								-1,
								-1,
								-1
							},
							{
								-1,
								-1,
								-1,
								-1
							},
							{
								-1,
								-1,
								-1,
								-1
							},
							{
								-1,
								-1,
								-1,
								-1
							},
							{
								-1,
								-1,
								-1,
								-1
							}
						};
						for (int i = 0; i < winningLineInfo.symbolsOfInterest.Size(); i++)
						{
							highlightGrid[winningLineInfo.symbolsOfInterest[i].reel, winningLineInfo.symbolsOfInterest[i].row - 1] = 0;
						}
						this.highlighter.CreateScatterHighlight(highlightGrid, true);
						this.highlighter.Draw();
					}
				}
			}
			// Uses the same state test as the payline pass, so the highlight matches the line or
			// boxes drawn for the current winning line.
			if (this.m_eGameState == GameStates.SHOWING_PAYOUTS || this.m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				if (this.m_iCurrentWinningLineIndex >= 0 && this.currentWinningLines.Size() > 0)
				{
					WinningLineInfo winningLineInfo = this.currentWinningLines[this.m_iCurrentWinningLineIndex];
					if (winningLineInfo.winningLineType == WinningLineTypes.PAYLINE)
					{
						// Payline wins are highlighted by payline index and winning symbol count,
						// not by a grid.
						this.highlighter.CreateHighlight(winningLineInfo.paylineIndex, winningLineInfo.winningSymbolCount);
						this.highlighter.Draw();
					}
					else if (winningLineInfo.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{
						// Uses the same grid layout and one-based row mapping as the trigger-state
						// highlight above.
						int[,] highlightGrid = new int[,]
						{
							{
								-1,
								-1,
								-1,
								-1
							},
							{
								-1,
								-1,
								-1,
								-1
							},
							{
								-1,
								-1,
								-1,
								-1
							},
							{
								-1,
								-1,
								-1,
								-1
							},
							{
								-1,
								-1,
								-1,
								-1
							}
						};
						for (int i = 0; i < winningLineInfo.symbolsOfInterest.Size(); i++)
						{
							highlightGrid[winningLineInfo.symbolsOfInterest[i].reel, winningLineInfo.symbolsOfInterest[i].row - 1] = 0;
						}
						this.highlighter.CreateScatterHighlight(highlightGrid, true);
						this.highlighter.Draw();
					}
				}
			}
		}

		/// <summary>
		/// Runs the requested payouts, then chooses one celebration. A big win and five of a kind
		/// exclude each other, because the five-of-a-kind scan runs only when the big-win test
		/// fails.
		/// </summary>
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
		{
			this.m_bPaidOutThisSpin = true;
			this.m_bDoingSkillStop = false;
			if (bDoPaylinePayouts)
			{
				this.DoPaylinePayouts();
			}
			if (bDoScatterPayouts)
			{
				this.SetScatterPayout();
			}
			int j;
			bool bFiveOfAKind = false;
			// A big win means the total win exceeds 25 times the total bet (bet per line ×
			// paylines bet). For example, 2 per line on 20 lines is a bet of 40, so the threshold
			// is 1000. A win of 1001 starts the big-win sound, timer and coin spray, while a win
			// of exactly 1000 does not.
			if (this.GetTotalWinAmount() > 25L * this.m_iBetPerLine * this.m_iPaylinesBetCount)
			{
				this.bShowingBigWin = true;
				this.bigWinSound.Play();
				this.bigWinTimer = PhantomUtil.PhantomGetTimeMS();
				this.bigWinSoundDone = false;
				this.pCoinSpray.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
			}
			else
			{
				// Stops at the first payline win with all 5 symbols matched. SPECIFIC_SYMBOLS wins
				// never count as five of a kind.
				j = 0;
				while (j < this.currentWinningLines.Size())
				{
					if (this.currentWinningLines[j].winningLineType == WinningLineTypes.PAYLINE && this.currentWinningLines[j].winningSymbolCount == 5)
					{
						bFiveOfAKind = true;
						break;
					}
					j++;
				}
			}
			// Selects the first winning line and broadcasts it. With no win and no lines, the
			// index is left unchanged and no event is sent.
			if (this.GetTotalWinAmount() > 0L || this.currentWinningLines.Size() > 0)
			{
				this.m_iCurrentWinningLineIndex = 0;
				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(this.currentWinningLines, this.m_iCurrentWinningLineIndex, false));
			}
			// Ordinary wins go to the countup. Five of a kind instead enters
			// SHOWING_FIVE_OF_A_KIND, resets the line-cycling flags and timers, and starts the
			// winning symbol animations and sound.
			if (!bFiveOfAKind)
			{
				this.StartCountup();
			}
			else
			{
				this.m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
				this.m_iCurrentWinningLineIndex = 0;
				this.m_bShownAllWinningPaylines = false;
				this.m_bChangedPaylines = true;
				this.m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
				this.paylineRenderer.SetLastPaylineChangedTime();
				this.SetAllWinningSymbolsToAnimate();
				this.RestartSymbolAnimations();
				this.PlayWinningSymbolSound();
			}
			j = 0;
			// Visits reels 0 to 4 and rows 1 to 3, the same one-based rows used in the highlight
			// grid. It stops each overlay's queued animation before deciding whether a wild or
			// bonus symbol in that cell should animate.
			while (j < 5)
			{
				for (int i = 1; i < 4; i++)
				{
					this.SpecialOverlay[this.GetRRDReel(j, i)].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
					// A wild animates only when it is on the first winning line's shape, and that
					// shape is a payline rather than scatter (index -1), on a reel within the
					// winning symbol count.
					if (this.GetSymbolImageIndex(j, i) == this.GetWildSymbol() && this.m_iCurrentWinningLineIndex >= 0 && this.currentWinningLines[this.m_iCurrentWinningLineIndex].paylineIndex != -1 && SlotUtilityFunctions.GetPaylineShape(this.currentWinningLines[this.m_iCurrentWinningLineIndex].paylineIndex, this.m_eSlotType).paylineIndexes[j] == i && this.currentWinningLines[this.m_iCurrentWinningLineIndex].winningSymbolCount > j)
					{
						this.SpecialOverlay[this.GetRRDReel(j, i)].ClearActionsQueue();
						this.SpecialOverlay[this.GetRRDReel(j, i)].SetFadeLevel(1f);
						// Plays tiles 12 to 45 of the overlay tilemap and queues a fade to 0
						// starting 2062.5 ms after now.
						this.SpecialOverlay[this.GetRRDReel(j, i)].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 12, 45, 16f);
						this.SpecialOverlay[this.GetRRDReel(j, i)].QueueFade(PhantomUtil.PhantomGetTimeMS() + 2062.5f, 0f, 0f);
						// wildSoundPlayed keeps the wild sound to one play even when several wilds
						// animate; this method never resets it.
						if (!this.wildSoundPlayed)
						{
							this.rrdwild.Play();
							this.wildSoundPlayed = true;
						}
					}
					// A bonus symbol animates only if its overlay's fade level is exactly 1,
					// tested after the wild step. It then restarts at tile 0 and plays tiles 0 to
					// 11.
					if (this.GetSymbolImageIndex(j, i) == this.GetBonusSymbol() && this.m_iCurrentWinningLineIndex >= 0 && this.SpecialOverlay[this.GetRRDReel(j, i)].GetFadeLevel() == 1f)
					{
						this.SpecialOverlay[this.GetRRDReel(j, i)].ClearActionsQueue();
						this.SpecialOverlay[this.GetRRDReel(j, i)].SetCurrentTile(0);
						this.SpecialOverlay[this.GetRRDReel(j, i)].SetFadeLevel(1f);
						this.SpecialOverlay[this.GetRRDReel(j, i)].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 11, 16f);
					}
				}
				j++;
			}
		}

		/// <summary>
		/// These overrides have empty bodies, so in this game the bet-one-more and bet-one-fewer
		/// payline actions change nothing.
		/// </summary>
		public override void DoBetOnePayline()
		{
		}

		public override void DoBetOneLessPayline()
		{
		}

		/// <summary>
		/// Only slots 0 and 10 get the animated symbol tilemap. Slots 1 to 9 get the static tilemap
		/// with null for animation. These bindings are applied after the base setup.
		/// </summary>
		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();
			this.animatingSymbols[0].SetPhantomTileMap(this.m_pSymbolStaticTilemap, this.m_pSymbolAnimTilemap);
			this.animatingSymbols[1].SetPhantomTileMap(this.m_pSymbolStaticTilemap, null);
			this.animatingSymbols[2].SetPhantomTileMap(this.m_pSymbolStaticTilemap, null);
			this.animatingSymbols[3].SetPhantomTileMap(this.m_pSymbolStaticTilemap, null);
			this.animatingSymbols[4].SetPhantomTileMap(this.m_pSymbolStaticTilemap, null);
			this.animatingSymbols[5].SetPhantomTileMap(this.m_pSymbolStaticTilemap, null);
			this.animatingSymbols[6].SetPhantomTileMap(this.m_pSymbolStaticTilemap, null);
			this.animatingSymbols[7].SetPhantomTileMap(this.m_pSymbolStaticTilemap, null);
			this.animatingSymbols[8].SetPhantomTileMap(this.m_pSymbolStaticTilemap, null);
			this.animatingSymbols[9].SetPhantomTileMap(this.m_pSymbolStaticTilemap, null);
			this.animatingSymbols[10].SetPhantomTileMap(this.m_pSymbolStaticTilemap, this.m_pSymbolAnimTilemap);
		}

		/// <summary>
		/// Both bonus texts use the slim meter font, and they are set after the base call.
		/// </summary>
		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();
			this.bonusSymbolWinText.SetFont(this.m_pMeterSlimFont);
			this.bonusSymbolCountText.SetFont(this.m_pMeterSlimFont);
		}

		/// <summary>
		/// Rebinds this game's sprites to their textures, tilemaps and fonts after the base call.
		/// The overlay loop covers reels 0 to 4 and rows 1 to 3 through GetRRDReel, the same cells
		/// SetSlotToPayout animates, using the animated tilemap those animations play from.
		/// </summary>
		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();
			for (int i = 0; i < 5; i++)
			{
				for (int j = 1; j < 4; j++)
				{
					this.SpecialOverlay[this.GetRRDReel(i, j)].SetPhantomTileMap(this.m_pSymbolAnimTilemap);
				}
			}
			this.payTableRRDButtonSprite[0].SetPhantomTexture(this.payTableRRDButtonTexture[0]);
			this.payTableRRDButtonSprite[1].SetPhantomTexture(this.payTableRRDButtonTexture[1]);
			this.payTableRRDButtonSprite[2].SetPhantomTexture(this.payTableRRDButtonTexture[2]);
			this.maxBetRRDButtonSprite[0].SetPhantomTexture(this.maxBetRRDButtonTexture[0]);
			this.maxBetRRDButtonSprite[1].SetPhantomTexture(this.maxBetRRDButtonTexture[1]);
			this.maxBetRRDButtonSprite[2].SetPhantomTexture(this.maxBetRRDButtonTexture[2]);
			// All 15 locked symbol sprites share the static symbol tilemap.
			for (int i = 0; i < 15; i++)
			{
				this.m_pLockedSymbolSprite[i].SetPhantomTileMap(this.m_pSymbolStaticTilemap);
			}
			this.pCent01_Sprite.SetPhantomTexture(this.pCent01_Texture);
			this.pCent02_Sprite.SetPhantomTexture(this.pCent02_Texture);
			this.pCent05_Sprite.SetPhantomTexture(this.pCent05_Texture);
			this.pCent10_Sprite.SetPhantomTexture(this.pCent10_Texture);
			this.pCent25_Sprite.SetPhantomTexture(this.pCent25_Texture);
			this.pBigWin1_Sprite.SetPhantomTexture(this.pBigWin1_Texture);
			this.pBigWin2_Sprite.SetPhantomTexture(this.pBigWin2_Texture);
			this.pInfoText2_Sprite.SetPhantomTexture(this.pInfoText2_Texture);
			this.pInfotext1_Sprite.SetPhantomTexture(this.pInfotext1_Texture);
			this.bonusWinSprite.SetFont(this.m_pMeterSlimFont);
			this.m_pYellowLineOverlaySprite.SetPhantomTexture(this.m_pYellowLineOverlayTexture);
			this.m_pTransitionCurtainSprite.SetPhantomTileMap(this.m_pTransitionCurtainTilemap);
			this.m_pBonusBackgroundSprite.SetPhantomTexture(this.m_pBonusBackgroundTexture);
			for (int i = 0; i < 4; i++)
			{
				this.m_pFireballPickSprite[i].SetPhantomTileMap(this.m_pFireballPickTilemap);
			}
			this.m_pSelectFireballSprite.SetPhantomTexture(this.m_pSelectFireballTexture);
			for (int i = 0; i < 4; i++)
			{
				this.m_pPrizeTierIconSprite[i].SetPhantomTexture(this.m_pPrizeTierIconTexture[i]);
				this.m_pPrizeTierIconGraySprite[i].SetPhantomTexture(this.m_pPrizeTierIconGrayTexture[i]);
			}
			for (int i = 0; i < 4; i++)
			{
				this.m_pPrizeTierLabelSprite[i].SetPhantomTexture(this.m_pPrizeTierLabelTexture[i]);
				this.m_pPrizeTierLabelGlowSprite[i].SetPhantomTexture(this.m_pPrizeTierLabelGlowTexture[i]);
			}
			this.m_pBonusMeterTotalBetSprite.SetPhantomTexture(this.m_pBonusMeterTotalBetTexture);
			this.m_pBonusMeterCreditsSprite.SetPhantomTexture(this.m_pBonusMeterCreditsTexture);
			this.m_pBonusMeterCreditsWonSprite.SetPhantomTexture(this.m_pBonusMeterCreditsWonTexture);
			for (int i = 0; i < 4; i++)
			{
				this.m_pPrizeTierSelectGemSprite[i].SetPhantomTexture(this.m_pPrizeTierSelectGemTexture[i]);
				this.m_pPrizeTierSelectGemGlowSprite[i].SetPhantomTexture(this.m_pPrizeTierSelectGemGlowTexture[i]);
			}
			this.m_pSpinStreakSprite.SetPhantomTileMap(this.m_pSpinStreakTilemap);
			// Each of the six gem slots has four colour sprites, all bound to the one gems
			// tilemap.
			for (int i = 0; i < 6; i++)
			{
				this.m_pBonusGemDiamondSprite[i].SetPhantomTileMap(this.m_pBonusGemsTilemap);
				this.m_pBonusGemSapphireSprite[i].SetPhantomTileMap(this.m_pBonusGemsTilemap);
				this.m_pBonusGemRubySprite[i].SetPhantomTileMap(this.m_pBonusGemsTilemap);
				this.m_pBonusGemEmeraldSprite[i].SetPhantomTileMap(this.m_pBonusGemsTilemap);
			}
			this.m_pTransitionPopupSprite.SetPhantomTexture(this.m_pTransitionPopupTexture);
			this.m_pBonusWinTextSprite.SetFont(this.m_pMeterSlimFont);
			this.m_pBonusAwardPopupSprite.SetPhantomTexture(this.m_pBonusAwardPopupTexture);
			this.betTextSprite.SetFont(this.m_pMeterSlimFont);
			this.betPerLineSprite.SetFont(this.m_pMeterSlimFont);
			this.text.SetFont(this.m_pRRDMessageFont);
			this.cT.SetFont(this.m_pBonusPrizeFont);
		}

		/// <summary>
		/// Stops this game's five particle systems after the base ones.
		/// </summary>
		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
			this.CongratsFontRevealFire.KillAll();
			this.MovingFireball.KillAll();
			this.PurpleRevealerLarge.KillAll();
			this.PurpleRevealerSmall.KillAll();
			this.SelectAFireball.KillAll();
		}

		/// <summary>
		/// Flushes the game's bundle after the base flush; fTime is passed only to the base.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			this.bundle.Flush();
		}

		public override string GetSlotName()
		{
			return "Reel Rich Devil";
		}
	}
}
