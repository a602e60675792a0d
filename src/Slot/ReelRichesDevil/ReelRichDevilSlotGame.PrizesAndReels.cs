/*
 * Runs a slot layout in which each cell of a five-column, three-row window is its own physical
 * reel. Cells are indexed as column for row 1 and column plus five for row 2, and the row-3 cells
 * use REEL_RICH_DEVIL_SYMBOL_WILD, REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM, 12, 13 and 14.
 * SetAllReelsToSpin starts unlocked cells with a per-column delay, UpdateGameObjects lets the
 * columns stop left to right, and HandleReelLandedEvent uses ReelsDoneSpinning to play the stop
 * sound once a column settles. UpdateSpinningReelsState ends the spin when no cell turns, and
 * StartCountup adds the win to the pending payout and picks the next state. Also fills the four
 * gem pick-bonus boards with shuffled prizes and draws paycharts and the symbol layer.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ReelRichesDevil
{
	public partial class ReelRichDevilSlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// Draws the page chosen by m_iCurrentPaychartIndex, then the button panel with a
		/// mouse-over highlight on at most one of the prev, return and next buttons.
		/// </summary>
		public override void RenderPaycharts()
		{
			if (m_iCurrentPaychartIndex == 0)
			{
				payglass1Drawable.Draw(paychartDrawRect);
			}
			else if (m_iCurrentPaychartIndex == 1)
			{
				payglass2Drawable.Draw(paychartDrawRect);
			}
			else if (m_iCurrentPaychartIndex == 2)
			{
				payglass3Drawable.Draw(paychartDrawRect);
			}
			else if (m_iCurrentPaychartIndex == 3)
			{
				payglass4Drawable.Draw(paychartDrawRect);
			}
			else if (m_iCurrentPaychartIndex == 4)
			{
				payglass5Drawable.Draw(paychartDrawRect);
			}
			else if (m_iCurrentPaychartIndex == 5)
			{
				// Index 5 is one past the last page, so it wraps to 0 and the first page is drawn
				// this frame; an index below 0 or above 5 draws no page at all.
				m_iCurrentPaychartIndex = 0;
				payglass1Drawable.Draw(paychartDrawRect);
			}
			paychartButtonPanelDrawable.Draw(paychartButtonPanelDrawRect, paychartButtonPanelUVRect);
			PhantomPoint currentMouseCoord = PhantomUtil.GetCurrentMouseCoord();
			// The prev highlight is withheld for any frame in which pressable is false; pressable
			// is set back to true at the end of every render.
			if (paychartPrevButtonRect.Contains(currentMouseCoord) && pressable)
			{
				paychartButtonPanelDrawable.Draw(paychartPrevButtonMODrawRect, paychartPrevButtonMOUVRect);
			}
			else if (paychartReturnButtonRect.Contains(currentMouseCoord))
			{
				paychartButtonPanelDrawable.Draw(paychartReturnButtonMODrawRect, paychartReturnButtonMOUVRect);
			}
			else if (paychartNextButtonRect.Contains(currentMouseCoord))
			{
				paychartButtonPanelDrawable.Draw(paychartNextButtonMODrawRect, paychartNextButtonMOUVRect);
			}
			pressable = true;
		}

		/// <summary>
		/// Fills each of the four gem boards (diamond, sapphire, ruby, emerald) with six shuffled
		/// prize codes and builds a normal and a gray sprite for every slot.
		/// </summary>
		public void SetupBonusPrizes()
		{
			int i = 0;
			PhantomArrayList<int> prizes = new PhantomArrayList<int>();
			prizes.Clear();
			// Range with int arguments excludes the upper bound, so repickGem is 0 to 3 and picks
			// exactly one gem (0 diamond, 1 sapphire, 2 ruby, 3 emerald) to get its alternate
			// list. Every alternate list holds a -10 entry and no 0, while the other three boards
			// each get a 0 entry instead.
			int repickGem = UnityEngine.Random.Range(0, 4);
			if (repickGem != 0)
			{
				prizes.Add(REEL_RICH_DEVIL_SYMBOL_WILD);
				prizes.Add(ACTUAL_PHYSICAL_REELS);
				prizes.Add(20);
				prizes.Add(40);
				prizes.Add(0);
				prizes.Add(-2);
			}
			else
			{
				prizes.Add(REEL_RICH_DEVIL_SYMBOL_WILD);
				prizes.Add(ACTUAL_PHYSICAL_REELS);
				prizes.Add(20);
				prizes.Add(35);
				prizes.Add(-10);
				prizes.Add(-2);
			}
			// Every list has exactly six entries, matching the six-slot copy loop that follows;
			// adding or removing an entry without changing the loops would leave a slot stale or
			// read past the list.
			prizes.Shuffle();
			for (i = 0; i < 6; i++)
			{
				m_iDiamondPrizeValue[i] = prizes[i];
			}
			// The one list object is reused for all four gems, so it is emptied before the next
			// board's entries are added.
			prizes.Clear();
			if (repickGem != 1)
			{
				prizes.Add(5);
				prizes.Add(REEL_RICH_DEVIL_SYMBOL_WILD);
				prizes.Add(ACTUAL_PHYSICAL_REELS);
				prizes.Add(20);
				prizes.Add(0);
				prizes.Add(-2);
			}
			else
			{
				prizes.Add(5);
				prizes.Add(REEL_RICH_DEVIL_SYMBOL_WILD);
				prizes.Add(ACTUAL_PHYSICAL_REELS);
				prizes.Add(25);
				prizes.Add(-10);
				prizes.Add(-2);
			}
			prizes.Shuffle();
			for (i = 0; i < 6; i++)
			{
				m_iSapphirePrizeValue[i] = prizes[i];
			}
			prizes.Clear();
			if (repickGem != 2)
			{
				prizes.Add(5);
				prizes.Add(8);
				prizes.Add(REEL_RICH_DEVIL_SYMBOL_WILD);
				prizes.Add(ACTUAL_PHYSICAL_REELS);
				prizes.Add(0);
				prizes.Add(-2);
			}
			else
			{
				prizes.Add(5);
				prizes.Add(7);
				prizes.Add(REEL_RICH_DEVIL_SYMBOL_WILD);
				prizes.Add(ACTUAL_PHYSICAL_REELS);
				prizes.Add(-10);
				prizes.Add(-2);
			}
			prizes.Shuffle();
			for (i = 0; i < 6; i++)
			{
				m_iRubyPrizeValue[i] = prizes[i];
			}
			prizes.Clear();
			// Emerald's default list is the only one carrying -3, and only the emerald sprite code
			// below has a branch for it.
			if (repickGem != 3)
			{
				prizes.Add(3);
				prizes.Add(5);
				prizes.Add(7);
				prizes.Add(REEL_RICH_DEVIL_SYMBOL_WILD);
				prizes.Add(0);
				prizes.Add(-3);
			}
			else
			{
				prizes.Add(2);
				prizes.Add(3);
				prizes.Add(5);
				prizes.Add(7);
				prizes.Add(-10);
				prizes.Add(-2);
			}
			prizes.Shuffle();
			for (i = 0; i < 6; i++)
			{
				m_iEmeraldPrizeValue[i] = prizes[i];
			}
			prizes.Clear();
			// Positive codes become credit amounts scaled by the bet. With code 20, m_iBetPerLine
			// 5 and m_iPaylinesBetCount 30, the sprite shows 20 × 150 = 3000, formatted for the
			// current denomination. The codes 0, -10, -2 and, for emerald, -3 use fixed artwork
			// instead.
			for (i = 0; i < 6; i++)
			{
				if (m_iDiamondPrizeValue[i] > 0)
				{
					// The last argument is true when m_iBetPerLine is 100 or more; the gray copy
					// differs only by using m_pBonusPrizeFontGray.
					m_pBonusPrizeDiamondSprite[i] = new PhantomSprite(PhantomSlotUtil.GetCreditsString(m_iDiamondPrizeValue[i] * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine), m_pBonusPrizeFont, m_iBetPerLine >= 100);
					m_pBonusPrizeGrayDiamondSprite[i] = new PhantomSprite(PhantomSlotUtil.GetCreditsString(m_iDiamondPrizeValue[i] * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine), m_pBonusPrizeFontGray, m_iBetPerLine >= 100);
				}
				else if (m_iDiamondPrizeValue[i] == -10)
				{
					m_pBonusPrizeDiamondSprite[i] = new PhantomSprite(m_pBonusPrizeAwardAllPlusRepick);
					m_pBonusPrizeGrayDiamondSprite[i] = new PhantomSprite(m_pBonusPrizeAwardAllPlusRepickGray);
				}
				else if (m_iDiamondPrizeValue[i] == 0)
				{
					m_pBonusPrizeDiamondSprite[i] = new PhantomSprite(m_pBonusPrizeAwardAllGray);
					m_pBonusPrizeGrayDiamondSprite[i] = new PhantomSprite(m_pBonusPrizeAwardAll);
				}
				else if (m_iDiamondPrizeValue[i] == -2)
				{
					m_pBonusPrizeDiamondSprite[i] = new PhantomSprite(m_pBonusPrizeExtra2xPick);
					m_pBonusPrizeGrayDiamondSprite[i] = new PhantomSprite(m_pBonusPrizeExtra2xPickGray);
				}
				if (m_iSapphirePrizeValue[i] > 0)
				{
					m_pBonusPrizeSapphireSprite[i] = new PhantomSprite(PhantomSlotUtil.GetCreditsString(m_iSapphirePrizeValue[i] * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine), m_pBonusPrizeFont, m_iBetPerLine >= 100);
					m_pBonusPrizeGraySapphireSprite[i] = new PhantomSprite(PhantomSlotUtil.GetCreditsString(m_iSapphirePrizeValue[i] * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine), m_pBonusPrizeFontGray, m_iBetPerLine >= 100);
				}
				else if (m_iSapphirePrizeValue[i] == -10)
				{
					m_pBonusPrizeSapphireSprite[i] = new PhantomSprite(m_pBonusPrizeAwardAllPlusRepick);
					m_pBonusPrizeGraySapphireSprite[i] = new PhantomSprite(m_pBonusPrizeAwardAllPlusRepickGray);
				}
				else if (m_iSapphirePrizeValue[i] == 0)
				{
					m_pBonusPrizeSapphireSprite[i] = new PhantomSprite(m_pBonusPrizeAwardAllGray);
					m_pBonusPrizeGraySapphireSprite[i] = new PhantomSprite(m_pBonusPrizeAwardAll);
				}
				else if (m_iSapphirePrizeValue[i] == -2)
				{
					m_pBonusPrizeSapphireSprite[i] = new PhantomSprite(m_pBonusPrizeExtra2xPick);
					m_pBonusPrizeGraySapphireSprite[i] = new PhantomSprite(m_pBonusPrizeExtra2xPickGray);
				}
				if (m_iRubyPrizeValue[i] > 0)
				{
					m_pBonusPrizeRubySprite[i] = new PhantomSprite(PhantomSlotUtil.GetCreditsString(m_iRubyPrizeValue[i] * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine), m_pBonusPrizeFont, m_iBetPerLine >= 100);
					m_pBonusPrizeGrayRubySprite[i] = new PhantomSprite(PhantomSlotUtil.GetCreditsString(m_iRubyPrizeValue[i] * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine), m_pBonusPrizeFontGray, m_iBetPerLine >= 100);
				}
				else if (m_iRubyPrizeValue[i] == -10)
				{
					m_pBonusPrizeRubySprite[i] = new PhantomSprite(m_pBonusPrizeAwardAllPlusRepick);
					m_pBonusPrizeGrayRubySprite[i] = new PhantomSprite(m_pBonusPrizeAwardAllPlusRepickGray);
				}
				else if (m_iRubyPrizeValue[i] == 0)
				{
					m_pBonusPrizeRubySprite[i] = new PhantomSprite(m_pBonusPrizeAwardAllGray);
					m_pBonusPrizeGrayRubySprite[i] = new PhantomSprite(m_pBonusPrizeAwardAll);
				}
				else if (m_iRubyPrizeValue[i] == -2)
				{
					m_pBonusPrizeRubySprite[i] = new PhantomSprite(m_pBonusPrizeExtra2xPick);
					m_pBonusPrizeGrayRubySprite[i] = new PhantomSprite(m_pBonusPrizeExtra2xPickGray);
				}
				if (m_iEmeraldPrizeValue[i] > 0)
				{
					m_pBonusPrizeEmeraldSprite[i] = new PhantomSprite(PhantomSlotUtil.GetCreditsString(m_iEmeraldPrizeValue[i] * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine), m_pBonusPrizeFont, m_iBetPerLine >= 100);
					m_pBonusPrizeGrayEmeraldSprite[i] = new PhantomSprite(PhantomSlotUtil.GetCreditsString(m_iEmeraldPrizeValue[i] * (m_iBetPerLine * m_iPaylinesBetCount), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine), m_pBonusPrizeFontGray, m_iBetPerLine >= 100);
				}
				else if (m_iEmeraldPrizeValue[i] == -10)
				{
					m_pBonusPrizeEmeraldSprite[i] = new PhantomSprite(m_pBonusPrizeAwardAllPlusRepick);
					m_pBonusPrizeGrayEmeraldSprite[i] = new PhantomSprite(m_pBonusPrizeAwardAllPlusRepickGray);
				}
				else if (m_iEmeraldPrizeValue[i] == 0)
				{
					m_pBonusPrizeEmeraldSprite[i] = new PhantomSprite(m_pBonusPrizeAwardAllGray);
					m_pBonusPrizeGrayEmeraldSprite[i] = new PhantomSprite(m_pBonusPrizeAwardAll);
				}
				else if (m_iEmeraldPrizeValue[i] == -2)
				{
					m_pBonusPrizeEmeraldSprite[i] = new PhantomSprite(m_pBonusPrizeExtra2xPick);
					m_pBonusPrizeGrayEmeraldSprite[i] = new PhantomSprite(m_pBonusPrizeExtra2xPickGray);
				}
				else if (m_iEmeraldPrizeValue[i] == -3)
				{
					m_pBonusPrizeEmeraldSprite[i] = new PhantomSprite(m_pBonusPrizeExtra3xPick);
					m_pBonusPrizeGrayEmeraldSprite[i] = new PhantomSprite(m_pBonusPrizeExtra3xPickGray);
				}
				// All eight prize sprites for slot i sit at the middle of that slot's gem sprite
				// and start at fade level 0, so nothing shows until their fade level is raised.
				m_pBonusPrizeDiamondSprite[i].SetMidPosition(m_pBonusGemDiamondSprite[i].GetMidPosition());
				m_pBonusPrizeDiamondSprite[i].SetFadeLevel(0f);
				m_pBonusPrizeSapphireSprite[i].SetMidPosition(m_pBonusGemSapphireSprite[i].GetMidPosition());
				m_pBonusPrizeSapphireSprite[i].SetFadeLevel(0f);
				m_pBonusPrizeRubySprite[i].SetMidPosition(m_pBonusGemRubySprite[i].GetMidPosition());
				m_pBonusPrizeRubySprite[i].SetFadeLevel(0f);
				m_pBonusPrizeEmeraldSprite[i].SetMidPosition(m_pBonusGemEmeraldSprite[i].GetMidPosition());
				m_pBonusPrizeEmeraldSprite[i].SetFadeLevel(0f);
				m_pBonusPrizeGrayDiamondSprite[i].SetMidPosition(m_pBonusGemDiamondSprite[i].GetMidPosition());
				m_pBonusPrizeGrayDiamondSprite[i].SetFadeLevel(0f);
				m_pBonusPrizeGraySapphireSprite[i].SetMidPosition(m_pBonusGemSapphireSprite[i].GetMidPosition());
				m_pBonusPrizeGraySapphireSprite[i].SetFadeLevel(0f);
				m_pBonusPrizeGrayRubySprite[i].SetMidPosition(m_pBonusGemRubySprite[i].GetMidPosition());
				m_pBonusPrizeGrayRubySprite[i].SetFadeLevel(0f);
				m_pBonusPrizeGrayEmeraldSprite[i].SetMidPosition(m_pBonusGemEmeraldSprite[i].GetMidPosition());
				m_pBonusPrizeGrayEmeraldSprite[i].SetFadeLevel(0f);
			}
		}

		/// <summary>
		/// Draws the three symbol rows of every physical reel, skipping invisible reels and rows,
		/// with alpha from the reel's fade state and its vertical scroll offset applied.
		/// </summary>
		public override void RenderSymbolsLayer()
		{
			for (int i = 0; i < ACTUAL_PHYSICAL_REELS; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					RenderTransform renderTransform = new RenderTransform();
					if (slotRRDReels[i].iFadeState == ReelFadeStates.INVISIBLE || slotRRDReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.INVISIBLE)
					{
						continue;
					}
					if (slotRRDReels[i].iFadeState == ReelFadeStates.FADE_IN)
					{
						// Alpha is elapsed time over fade length: with fFadeLength 400 and 100 ms
						// since fFadeTimer, fade-in gives 0.25 and fade-out gives 0.75. The clamp
						// below keeps the result within 0 to 1 before the fade starts and after it
						// ends.
						renderTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotRRDReels[i].fFadeTimer) / slotRRDReels[i].fFadeLength;
					}
					else if (slotRRDReels[i].iFadeState == ReelFadeStates.FADE_OUT)
					{
						renderTransform.color.a = 1f - (PhantomUtil.PhantomGetTimeMS() - slotRRDReels[i].fFadeTimer) / slotRRDReels[i].fFadeLength;
					}
					else
					{
						renderTransform.color.a = 1f;
					}
					if (renderTransform.color.a > 1f)
					{
						renderTransform.color.a = 1f;
					}
					else if (renderTransform.color.a < 0f)
					{
						renderTransform.color.a = 0f;
					}
					PhantomPoint reelRichDevilSymbolMidPosition = GetReelRichDevilSymbolMidPosition(i, j);
					float x = reelRichDevilSymbolMidPosition.x;
					float y = reelRichDevilSymbolMidPosition.y + slotRRDReels[i].fCurrentYOffset;
					// Only rows 1 and 2 play their animation here, and only for symbols not
					// animated on the second layer; an animating row 0 falls through to the static
					// draw.
					if (slotRRDReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING && j >= 1 && j <= 2)
					{
						if (!SymbolAnimatesOnSecondLayer(slotRRDReels[i].slotSymbolTypes[j]))
						{
							RenderSymbolAnimation(slotRRDReels[i].slotSymbolTypes[j], i, j);
						}
					}
					else
					{
						// The clip rectangle is one TORVOVAN_5X3 symbol around this reel's row-1
						// position, so the scrolling strip shows only that single cell; rows 0 and
						// 2 appear only while scrolling through it.
						PhantomRect rect = PhantomUtil.CreateRectFromCenterCoord(GetReelRichDevilSymbolMidPosition(i, 1).x, GetReelRichDevilSymbolMidPosition(i, 1).y, SlotUtilityFunctions.GetSymbolWidth(SlotTypes.TORVOVAN_5X3), SlotUtilityFunctions.GetSymbolHeight(SlotTypes.TORVOVAN_5X3));
						DrawUtils.SetClipRect(rect);
						animatingSymbols[slotRRDReels[i].slotSymbolTypes[j]].DrawMid(x, y, false, renderTransform);
						DrawUtils.UnSetClipRect();
					}
				}
			}
		}

		/// <summary>
		/// Reports the payout, adds this spin's win to m_i64CreditsToPayout and chooses the next
		/// state from what is still to pay and whether free spins are running.
		/// </summary>
		public override void StartCountup()
		{
			if (m_bDoingFreeSpins && currentWinningLines.Size() > 0)
			{
				StopFreeSpinMusic();
			}
			// The event is built from GetTotalWinAmount before the win is added to the pending
			// payout below.
			SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(), GetTotalBetAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));
			long totalWinAmount = GetTotalWinAmount();
			// The win is added rather than assigned, so any amount still pending from before is
			// kept and also counts in the check that picks the state.
			m_i64CreditsToPayout += totalWinAmount;
			if (GetTotalWinAmount() > 0)
			{
				HandleWinningSpin();
			}
			else if (GetTotalWinAmount() == 0L)
			{
				HandleLosingSpin();
			}
			// Session statistics are updated only for spins outside free spins.
			if (!m_bDoingFreeSpins)
			{
				UpdateSessionStats(PaidForSpin());
			}
			if (m_i64CreditsToPayout > 0 || currentWinningLines.Size() > 0)
			{
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				m_iCurrentWinningLineIndex = 0;
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
				m_bShownAllWinningPaylines = false;
				m_bChangedPaylines = true;
				m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
				paylineRenderer.SetLastPaylineChangedTime();
				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
				SetAllWinningSymbolsToAnimate();
				RestartSymbolAnimations();
				PlayWinningSymbolSound();
				if (m_i64CreditsToPayout > 0)
				{
					PlayPayingOutSound();
					// When a big win is showing, the bangup loop is stopped as the paying-out
					// sound starts.
					if (bShowingBigWin)
					{
						bangup.Stop();
					}
				}
			}
			else if (m_bDoingFreeSpins)
			{
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				m_bShownAllWinningPaylines = true;
			}
			else
			{
				m_eGameState = GameStates.PLACING_BETS;
				m_bShownAllWinningPaylines = true;
				CheckPayoutStatus();
			}
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			// The win animation restarts from frame 0 only for a win above 100; this compares this
			// spin's win, not the pending total.
			if (totalWinAmount > 100)
			{
				bShowingWinAnimation = true;
				bWinAnimFirstLoop = true;
				currentWinAnimFrame = 0;
			}
		}

		/// <summary>
		/// Stops bangup and plays bangupend only when bangup is playing, so a second call in a row
		/// does nothing.
		/// </summary>
		public override void StopCreditCounterLoop()
		{
			if (bangup.IsPlaying())
			{
				bangup.Stop();
				bangupend.Play();
			}
		}

		public override int GetWildSymbol()
		{
			return REEL_RICH_DEVIL_SYMBOL_WILD;
		}

		/// <summary>
		/// Scatter and bonus both report symbol 0; HandleReelLandedEvent compares against
		/// GetBonusSymbol, so a 0 in a cell's row 1 plays the bonus trigger sound.
		/// </summary>
		public override int GetScatterSymbol()
		{
			return 0;
		}

		public override int GetBonusSymbol()
		{
			return 0;
		}

		/// <summary>
		/// The free-spin, on-reels special and jackpot getters return -1 rather than a symbol
		/// index.
		/// </summary>
		public override int GetFreeSpinSymbol()
		{
			return -1;
		}

		public override int GetOnReelsSpecialSymbol()
		{
			return -1;
		}

		public override int GetJackpotPaySymbol()
		{
			return -1;
		}

		/// <summary>
		/// GetLastSymbol and GetWildSymbol both return the wild constant, while GetSymbolCount
		/// returns REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM.
		/// </summary>
		public override int GetLastSymbol()
		{
			return REEL_RICH_DEVIL_SYMBOL_WILD;
		}

		public override int GetSymbolCount()
		{
			return REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM;
		}

		/// <summary>
		/// Grants stop permission one column at a time. Column 0 (cells 0, 5 and
		/// REEL_RICH_DEVIL_SYMBOL_WILD) gets it every frame, and each later column gets it only
		/// once all three cells of the previous column report done, so cells land left to right.
		/// </summary>
		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			slotRRDReels[0].SetOKToStopSpinning(true);
			slotRRDReels[5].SetOKToStopSpinning(true);
			slotRRDReels[REEL_RICH_DEVIL_SYMBOL_WILD].SetOKToStopSpinning(true);
			// Cells that are null are not updated.
			for (int i = 0; i < ACTUAL_PHYSICAL_REELS; i++)
			{
				if (slotRRDReels[i] != null)
				{
					slotRRDReels[i].Update();
				}
			}
			// The checks are nested so that column 4 (cells 4, 9, 14) gets permission only when
			// columns 0 to 3 are all done in the same frame.
			if (slotRRDReels[0].IsDoneSpinning() && slotRRDReels[5].IsDoneSpinning() && slotRRDReels[REEL_RICH_DEVIL_SYMBOL_WILD].IsDoneSpinning())
			{
				slotRRDReels[1].SetOKToStopSpinning(true);
				slotRRDReels[6].SetOKToStopSpinning(true);
				slotRRDReels[REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM].SetOKToStopSpinning(true);
				if (slotRRDReels[1].IsDoneSpinning() && slotRRDReels[6].IsDoneSpinning() && slotRRDReels[REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM].IsDoneSpinning())
				{
					slotRRDReels[2].SetOKToStopSpinning(true);
					slotRRDReels[7].SetOKToStopSpinning(true);
					slotRRDReels[12].SetOKToStopSpinning(true);
					if (slotRRDReels[2].IsDoneSpinning() && slotRRDReels[7].IsDoneSpinning() && slotRRDReels[12].IsDoneSpinning())
					{
						slotRRDReels[3].SetOKToStopSpinning(true);
						slotRRDReels[8].SetOKToStopSpinning(true);
						slotRRDReels[13].SetOKToStopSpinning(true);
						if (slotRRDReels[3].IsDoneSpinning() && slotRRDReels[8].IsDoneSpinning() && slotRRDReels[13].IsDoneSpinning())
						{
							slotRRDReels[4].SetOKToStopSpinning(true);
							slotRRDReels[9].SetOKToStopSpinning(true);
							slotRRDReels[14].SetOKToStopSpinning(true);
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs the base update, advances every cell again, then updates and draws the five effect
		/// sprites in the order listed.
		/// </summary>
		public override void UpdateGame()
		{
			base.UpdateGame();
			for (int i = 0; i < ACTUAL_PHYSICAL_REELS; i++)
			{
				slotRRDReels[i].Update();
			}
			CongratsFontRevealFireSprite.Update();
			CongratsFontRevealFireSprite.Draw();
			MovingFireballSprite.Update();
			MovingFireballSprite.Draw();
			PurpleRevealerLargeSprite.Update();
			PurpleRevealerLargeSprite.Draw();
			PurpleRevealerSmallSprite.Update();
			PurpleRevealerSmallSprite.Draw();
			SelectAFireballSprite.Update();
			SelectAFireballSprite.Draw();
		}

		/// <summary>
		/// Counts the first four prize tier boxes whose fade level is exactly 1, so a box still
		/// fading in is not counted; the result is 0 to 4.
		/// </summary>
		public int NumTiersRevealed()
		{
			int count = 0;
			for (int i = 0; i < 4; i++)
			{
				if (m_pPrizeTierBoxSprite[i].GetFadeLevel() == 1f)
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// When no cell is spinning, ends the spin. It broadcasts the event, stops storyboard
		/// music, enters SHOWING_PAYOUTS, clears old winning lines before checking the payout,
		/// blanks the message and fades the spin music over 100.
		/// </summary>
		public override void UpdateSpinningReelsState()
		{
			bool anySpinning = false;
			for (int i = 0; i < ACTUAL_PHYSICAL_REELS; i++)
			{
				if (slotRRDReels[i].IsSpinning())
				{
					anySpinning = true;
				}
			}
			if (!anySpinning)
			{
				SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());
				StopStoryboardMusic();
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				ClearWinningLines();
				CheckPayoutStatus();
				SetMessageText(string.Empty, new PhantomColor(1f, 1f, 1f, 1f));
				spinMusic.SetFadeOut(100f);
			}
		}

		/// <summary>
		/// Maps a (reel, row) with row 1 to 3 onto the cell that shows it and returns that cell's
		/// row-1 symbol, the one visible through the clip in RenderSymbolsLayer; for example, reel
		/// 2, row 2 reads cell 7. Any other pair falls back to slotReels[reel].GetReelSymbol(row).
		/// </summary>
		public override int GetSymbolImageIndex(int reel, int row)
		{
			if (reel == 0 && row == 1)
			{
				return slotRRDReels[0].GetReelSymbol(1);
			}
			if (reel == 0 && row == 2)
			{
				return slotRRDReels[5].GetReelSymbol(1);
			}
			if (reel == 0 && row == 3)
			{
				return slotRRDReels[REEL_RICH_DEVIL_SYMBOL_WILD].GetReelSymbol(1);
			}
			if (reel == 1 && row == 1)
			{
				return slotRRDReels[1].GetReelSymbol(1);
			}
			if (reel == 1 && row == 2)
			{
				return slotRRDReels[6].GetReelSymbol(1);
			}
			if (reel == 1 && row == 3)
			{
				return slotRRDReels[REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM].GetReelSymbol(1);
			}
			if (reel == 2 && row == 1)
			{
				return slotRRDReels[2].GetReelSymbol(1);
			}
			if (reel == 2 && row == 2)
			{
				return slotRRDReels[7].GetReelSymbol(1);
			}
			if (reel == 2 && row == 3)
			{
				return slotRRDReels[12].GetReelSymbol(1);
			}
			if (reel == 3 && row == 1)
			{
				return slotRRDReels[3].GetReelSymbol(1);
			}
			if (reel == 3 && row == 2)
			{
				return slotRRDReels[8].GetReelSymbol(1);
			}
			if (reel == 3 && row == 3)
			{
				return slotRRDReels[13].GetReelSymbol(1);
			}
			if (reel == 4 && row == 1)
			{
				return slotRRDReels[4].GetReelSymbol(1);
			}
			if (reel == 4 && row == 2)
			{
				return slotRRDReels[9].GetReelSymbol(1);
			}
			if (reel == 4 && row == 3)
			{
				return slotRRDReels[14].GetReelSymbol(1);
			}
			return slotReels[reel].GetReelSymbol(row);
		}

		/// <summary>
		/// Uses the same mapping as GetSymbolImageIndex but returns the cell index: the reel for
		/// row 1 and reel + 5 for row 2. For row 3 it returns REEL_RICH_DEVIL_SYMBOL_WILD,
		/// REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM, 12, 13 and 14 for reels 0 to 4, and -1 for any
		/// other pair, which callers must check before indexing.
		/// </summary>
		public int GetRRDReel(int reel, int row)
		{
			if (reel == 0 && row == 1)
			{
				return 0;
			}
			if (reel == 1 && row == 1)
			{
				return 1;
			}
			if (reel == 2 && row == 1)
			{
				return 2;
			}
			if (reel == 3 && row == 1)
			{
				return 3;
			}
			if (reel == 4 && row == 1)
			{
				return 4;
			}
			if (reel == 0 && row == 2)
			{
				return 5;
			}
			if (reel == 1 && row == 2)
			{
				return 6;
			}
			if (reel == 2 && row == 2)
			{
				return 7;
			}
			if (reel == 3 && row == 2)
			{
				return 8;
			}
			if (reel == 4 && row == 2)
			{
				return 9;
			}
			if (reel == 0 && row == 3)
			{
				return REEL_RICH_DEVIL_SYMBOL_WILD;
			}
			if (reel == 1 && row == 3)
			{
				return REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM;
			}
			if (reel == 2 && row == 3)
			{
				return 12;
			}
			if (reel == 3 && row == 3)
			{
				return 13;
			}
			if (reel == 4 && row == 3)
			{
				return 14;
			}
			return -1;
		}

		/// <summary>
		/// Starts every unlocked cell with a start time staggered by column and sets up the respin
		/// sound or the spin music. It plays the lever and storyboard sounds unless insta spins are
		/// on.
		/// </summary>
		public override void SetAllReelsToSpin()
		{
			float extraDelay = 0f;
			// The spin-started event is broadcast only when GetCurrentBonusID is not 0.
			if (GetCurrentBonusID() != 0)
			{
				SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxBet(), m_bDoingFreeSpins || !PaidForSpin(), GetTotalFeatureBet(), m_iLinesPerBet));
			}
			rando = UnityEngine.Random.Range(0, 6);
			if (GetCurrentBonusID() == 0)
			{
				// currRespin is clamped to 5 before indexing respin, so the sixth and later spins
				// in a row reuse the sound at index 5; it keeps climbing until the other branch
				// resets it to 0.
				if (currRespin > 5)
				{
					currRespin = 5;
				}
				if (!bInstaSpinsEnabled)
				{
					m_pSpinStreakSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 250f, respin[currRespin]);
				}
				currRespin++;
				// Spins in this branch start 350 ms later, added on top of every cell's column
				// delay.
				extraDelay = 350f;
			}
			else
			{
				currRespin = 0;
				// Range with int bounds excludes REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM, so that
				// index of spinMusicSamples is never picked.
				spinMusic = spinMusicSamples[UnityEngine.Random.Range(0, REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM)];
				if (!bInstaSpinsEnabled)
				{
					spinMusic.Play();
				}
				extraDelay = 0f;
			}
			for (int i = 0; i < ACTUAL_PHYSICAL_REELS; i++)
			{
				float globalTimerOffset = 0f;
				// The delay is 150 ms times the column (i modulo 5) plus extraDelay. For example,
				// cell 8 is column 3, giving 450 + 350 = 800 ms in the respin branch; any index
				// not listed keeps offset 0.
				switch (i)
				{
				case 0:
					globalTimerOffset = extraDelay;
					break;
				case 1:
					globalTimerOffset = 150f + extraDelay;
					break;
				case 2:
					globalTimerOffset = 300f + extraDelay;
					break;
				case 3:
					globalTimerOffset = 450f + extraDelay;
					break;
				case 4:
					globalTimerOffset = 600f + extraDelay;
					break;
				case 5:
					globalTimerOffset = extraDelay;
					break;
				case 6:
					globalTimerOffset = 150f + extraDelay;
					break;
				case 7:
					globalTimerOffset = 300f + extraDelay;
					break;
				case 8:
					globalTimerOffset = 450f + extraDelay;
					break;
				case 9:
					globalTimerOffset = 600f + extraDelay;
					break;
				case 10:
					globalTimerOffset = extraDelay;
					break;
				case 11:
					globalTimerOffset = 150f + extraDelay;
					break;
				case 12:
					globalTimerOffset = 300f + extraDelay;
					break;
				case 13:
					globalTimerOffset = 450f + extraDelay;
					break;
				case 14:
					globalTimerOffset = 600f + extraDelay;
					break;
				}
				// Locked cells are neither spun nor repositioned, but they still get
				// bAlwaysAdjustWhenStopping below.
				if (!GetSymbolLocked(i))
				{
					int newReelStop = GetNewReelStop(i);
					if (!bInstaSpinsEnabled)
					{
						// A cheat spin staggers by 150 ms times the cell index instead of by
						// column, ignores extraDelay and stops on iCheatSymbols[i]. The flag is
						// cleared after the loop, so it covers one spin only.
						if (bShouldNextSpinBeCheat)
						{
							slotRRDReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + (float)(150 * i), GetNorvaTixDuration(i), iCheatSymbols[i], NorvaTixDirections.FORWARDS);
						}
						else
						{
							slotRRDReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + globalTimerOffset, GetNorvaTixDuration(i), newReelStop, NorvaTixDirections.FORWARDS);
						}
					}
					else
					{
						// With insta spins the cell jumps to its new stop with no animation or
						// timing.
						slotRRDReels[i].SetReelPosition(newReelStop);
					}
				}
				slotRRDReels[i].bAlwaysAdjustWhenStopping = true;
			}
			bShouldNextSpinBeCheat = false;
			if (!bInstaSpinsEnabled)
			{
				PlaySlotSoundEffect(SoundTypes.LEVER_PULL);
			}
			if (!bInstaSpinsEnabled)
			{
				StartStoryboardMusic();
			}
		}

		/// <summary>
		/// After the base handling, plays the bonus trigger if the landed cell shows the bonus
		/// symbol in row 1 and starts a 5000 fade of the spin music when reel is 4. It plays the
		/// stop sound once that cell's column has settled.
		/// </summary>
		public override void HandleReelLandedEvent(int reel, int row)
		{
			base.HandleReelLandedEvent(reel, row);
			if (slotRRDReels[reel].GetReelSymbol(1) == GetBonusSymbol())
			{
				bonusTrig.Play();
			}
			if (reel == 4)
			{
				spinMusic.SetFadeOut(5000f);
			}
			if (ReelsDoneSpinning(reel))
			{
				reelstop.Play();
			}
		}

		/// <summary>
		/// Treats topReel as a column and checks its three cells: topReel, topReel + 5 and topReel
		/// + REEL_RICH_DEVIL_SYMBOL_WILD, each wrapped modulo ACTUAL_PHYSICAL_REELS.
		/// </summary>
		public bool ReelsDoneSpinning(int topReel)
		{
			int firstCell = topReel % ACTUAL_PHYSICAL_REELS;
			int secondCell = (topReel + 5) % ACTUAL_PHYSICAL_REELS;
			int thirdCell = (topReel + REEL_RICH_DEVIL_SYMBOL_WILD) % ACTUAL_PHYSICAL_REELS;
			// A column whose three cells are all locked never counts as landed, so no stop sound
			// plays for it.
			if (GetSymbolLocked(firstCell) && GetSymbolLocked(secondCell) && GetSymbolLocked(thirdCell))
			{
				return false;
			}
			// Together the three tests return true when every cell is locked or done and at least
			// one cell is actually done. For example, locked, locked, done gives true, while
			// locked, done, still spinning gives false.
			if ((GetSymbolLocked(firstCell) || slotRRDReels[firstCell].IsDoneSpinning()) && (GetSymbolLocked(secondCell) || slotRRDReels[secondCell].IsDoneSpinning()) && slotRRDReels[thirdCell].IsDoneSpinning())
			{
				return true;
			}
			if ((GetSymbolLocked(firstCell) || slotRRDReels[firstCell].IsDoneSpinning()) && (GetSymbolLocked(thirdCell) || slotRRDReels[thirdCell].IsDoneSpinning()) && slotRRDReels[secondCell].IsDoneSpinning())
			{
				return true;
			}
			if ((GetSymbolLocked(thirdCell) || slotRRDReels[thirdCell].IsDoneSpinning()) && (GetSymbolLocked(secondCell) || slotRRDReels[secondCell].IsDoneSpinning()) && slotRRDReels[firstCell].IsDoneSpinning())
			{
				return true;
			}
			return false;
		}
	}
}
