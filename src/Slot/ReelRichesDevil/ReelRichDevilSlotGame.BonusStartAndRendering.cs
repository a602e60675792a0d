/*
 * Drives a five-reel slot's reel-stop selection, scatter pay, bonus start and per-frame drawing.
 * GetNewReelStop picks a symbol by weighted random choice and turns it into a stop with
 * GetSpotForSymbolOnReels. After a spin, AddPrePayBonusRoundsToQueue queues bonus 0 when a payline
 * wins or enough bonus symbols land. InitBonus then either locks winning symbols and respins
 * (bonus 0) or sets up the fireball pick screen (bonus 1). The render overrides run each frame and
 * read the game state, the winning-line list and the SpecialOverlay sprites that the scatter and
 * payline code sets.
 */
using System;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.ReelRichesDevil {
	public partial class ReelRichDevilSlotGame : TORVOVANFiveReelSlotGame {

		/// <summary>
		/// Weighted pick across symbols 0..MAX_SYMBOL_COUNT-1. For example, with weights 3,5,2
		/// (total 10) and pIdx 6, symbol 0 covers 0..2 and symbol 1 covers 3..7, so symbol 1 is
		/// chosen. If no band contains pIdx, the method falls back to a uniform random value.
		/// </summary>
		protected override int GetNewReelStop(int reel) {
			int totalReelWeight = GetTotalReelWeight(reel);
			int pIdx = UnityEngine.Random.Range(0, totalReelWeight);
			int tWeight = 0;
			for(int i = 0; i < MAX_SYMBOL_COUNT; i++) {
				int tmp = tWeight;
				tWeight += GetSymbolWeight(reel, i);
				// This check sits inside the loop, so when the flag is set it returns on the first
				// pass, before any weight comparison. The forced symbol for this reel comes from
				// iCheatSymbols.
				if(bShouldNextSpinBeCheat) {
					return GetSpotForSymbolOnReels(iCheatSymbols[reel]);
				}
				if(tmp <= pIdx && pIdx < tWeight) {
					// The flag is cleared only on this weighted path. The forced-symbol path above
					// returns without clearing it.
					bShouldNextSpinBeCheat = false;
					return GetSpotForSymbolOnReels(i);
				}
			}
			return UnityEngine.Random.Range(0, REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM);
		}

		/// <summary>
		/// Fixed table from symbol number to the value GetNewReelStop returns as the reel stop.
		/// Symbols 0..9 map one-to-one onto 0..9 in a shuffled order, and symbol 10 maps to the
		/// wild constant. Any other input yields a random value.
		/// </summary>
		public int GetSpotForSymbolOnReels(int symbol) {
			switch(symbol)
			{
			case 0:
				return 9;
			case 1:
				return 8;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 3;
			case 5:
				return 6;
			case 6:
				return 7;
			case 7:
				return 4;
			case 8:
				return 5;
			case 9:
				return 2;
			case 10:
				return REEL_RICH_DEVIL_SYMBOL_WILD;
			default:
				return UnityEngine.Random.Range(0, REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM);
			}
		}

		/// <summary>
		/// Sum of GetSymbolWeight over every symbol for one reel. It is the exclusive upper bound
		/// for the random index in GetNewReelStop, so the two loops must cover the same symbol
		/// range.
		/// </summary>
		public int GetTotalReelWeight(int reel) {
			int totalWeight = 0;
			for(int i = 0; i < MAX_SYMBOL_COUNT; i++) {
				totalWeight += GetSymbolWeight(reel, i);
			}
			return totalWeight;
		}

		/// <summary>
		/// Pays by the number of scatter symbols anywhere on the reels, as a multiple of the total
		/// bet (paylines × bet per line). For example, 20 lines at 2 per line with 8 scatters gives
		/// 10 × 40 = 400, before the payout and power multipliers. Counts from 7 to 15 pay, and 11
		/// or more all pay 200×. Any other count pays nothing.
		/// </summary>
		public override void SetScatterPayout() {
			WinningLineInfo pWinningLine = new WinningLineInfo();
			int iNumberOfScatters = GetTotalNumberOfSymbolsOnReels(GetScatterSymbol());
			// Clamps a negative count to zero so that the switch falls through with no payout.
			if(iNumberOfScatters < 0) {
				iNumberOfScatters = 0;
			}
			long i64Payout = 0;
			switch(iNumberOfScatters) {
			case 7:
				i64Payout = 5L * (m_iPaylinesBetCount * m_iBetPerLine);
				break;
			case 8:
				i64Payout = 10L * (m_iPaylinesBetCount * m_iBetPerLine);
				break;
			case 9:
				i64Payout = 25L * (m_iPaylinesBetCount * m_iBetPerLine);
				break;
			case 10:
				i64Payout = 50L * (m_iPaylinesBetCount * m_iBetPerLine);
				break;
			case 11:
				i64Payout = 200L * (m_iPaylinesBetCount * m_iBetPerLine);
				break;
			case 12:
				i64Payout = 200L * (m_iPaylinesBetCount * m_iBetPerLine);
				break;
			case 13:
				i64Payout = 200L * (m_iPaylinesBetCount * m_iBetPerLine);
				break;
			case 14:
				i64Payout = 200L * (m_iPaylinesBetCount * m_iBetPerLine);
				break;
			case 15:
				i64Payout = 200L * (m_iPaylinesBetCount * m_iBetPerLine);
				break;
			}
			if(i64Payout > 0) {
				pWinningLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				// A paylineIndex of -1 marks this as a non-payline win. AdvanceWinningLines tests
				// for -1 before it looks up a payline shape.
				pWinningLine.paylineIndex = -1;
				pWinningLine.creditsWon = i64Payout * GetMultiplierForPayout() * m_iPowerMultiplier;
				pWinningLine.winningSymbolCount = iNumberOfScatters;
				pWinningLine.ClearWinningSymbols();
				pWinningLine.AddWinningSymbol(GetScatterSymbol());
				for(int i = 0; i < m_iNumberOfReels; i++) {
					// Rows are visited from 1 to the row count inclusive, matching the indexing
					// GetSymbolImageIndex uses.
					for(int j = 1; j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); j++) {
						if(GetSymbolImageIndex(i, j) == GetScatterSymbol()) {
							pWinningLine.AddSymbolOfInterest(i, j);
							// Shows the overlay at full strength on every scatter spot.
							// RenderSymbolOverlayLayer and AdvanceWinningLines later animate or
							// hide these overlays.
							SpecialOverlay[GetRRDReel(i, j)].SetFadeLevel(1f);
						}
					}
				}
				pWinningLine.text = "Scatter Pays " + pWinningLine.creditsWon;

				AddWinningLine(pWinningLine);
				SlotEventDispatcher.Broadcast(new SlotEventScatterPay(iNumberOfScatters, m_bDoingFreeSpins, pWinningLine.creditsWon));
			} else if(GetTotalNumberOfSymbolsOnReels(GetScatterSymbol()) >= 5) {
				for(int i = 0; i < m_iNumberOfReels; i++) {
					for(int j = 1; j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); j++) {
						if(GetSymbolImageIndex(i, j) == GetScatterSymbol()) {
							pWinningLine.AddSymbolOfInterest(i, j);
							SpecialOverlay[GetRRDReel(i, j)].SetFadeLevel(1f);
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs the payline evaluation only to decide whether bonus 0 should start: any payline win
		/// or at least 3 bonus symbols queues it. The lines are cleared on both sides, so the
		/// evaluation leaves no entries in the winning-line list for the payout step.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue) {
			ClearWinningLines();
			DoPaylinePayouts();
			if (GetTotalWinAmount() > 0 || GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) >= 3) {
				BonusInformation pBonus = new BonusInformation();
				pBonus.eTaskType = BonusRoundTasks.BONUS;
				// ID 0 is the value InitBonus tests with GetCurrentBonusID to take the
				// lock-and-respin branch.
				pBonus.iUniqueID = 0;
				pBonus.m_bUsePayoutTaskQueue = false;
				pBonus.fTimeToShowTriggered = 0;
				pBonus.fTimeToTransitionOutOf = 0;
				pBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				pBonus.bNeedsToShowPaylineInfo = false;
				AddBonusToQueue(pBonus, pQueue);
			}
			ClearWinningLines();
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue) {
			//NOTHING HAPPENS
		}

		/// <summary>
		/// Bonus 0 locks the symbols on winning paylines, plus bonus symbols, and respins the
		/// remaining reels. Bonus 1 builds the pick screen: gem rows, prize-tier sprites, curtain
		/// transition and four shuffled fireballs. Bonus 1 with insta spins skips the screen and
		/// awards a fixed 24× total bet.
		/// </summary>
		public override void InitBonus() {
			m_bDoingBonusTriplePick = false;
			base.InitBonus();
			if(GetCurrentBonusID() == 0)
			{
				if(bInstaSpinsEnabled == false) {
					m_pSpinStreakSprite.SetCurrentTile(0);
					m_pSpinStreakSprite.SetFadeLevel(1f);
					// Animates tiles 0..19, then holds for 1000 ms starting 1250 ms later, so the
					// streak plays before the next queued step.
					m_pSpinStreakSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 19, 16f);
					m_pSpinStreakSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 1250f, 1000f);
				}
				ClearWinningLines();
				DoPaylinePayouts();
				int iLine, iRow, iReel;
				if(GetTotalWinAmount() > 0) {
					// For each winning line, iRow walks reels 0..winningSymbolCount-1, and the
					// payline shape gives the row on that reel. So a 3-symbol win locks exactly
					// the first three spots of its payline.
					for(iLine = 0; iLine < currentWinningLines.Size(); iLine++) {
						int paylineIndex = currentWinningLines[iLine].paylineIndex;
						for(iRow = 0; iRow < currentWinningLines[iLine].winningSymbolCount; iRow++) {
							int iLineRow = SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(iRow);
							int iLineReel = GetRRDReel(iRow, iLineRow);
							SetSymbolLocked(iLineReel, true);
							// The locked-symbol tile number equals the symbol index for 0..9. The
							// wild uses its constant. Other symbol values leave the tile
							// unchanged.
							switch(GetSymbolImageIndex(iRow, iLineRow)) {
							case 0:		// Plate
								m_pLockedSymbolSprite[iLineReel].SetCurrentTile(0);
								break;
							case 1:		// Bar
								m_pLockedSymbolSprite[iLineReel].SetCurrentTile(1);
								break;
							case 2:		// 7
								m_pLockedSymbolSprite[iLineReel].SetCurrentTile(2);
								break;
							case 3:		// Bell
								m_pLockedSymbolSprite[iLineReel].SetCurrentTile(3);
								break;
							case 4:		// Cherry
								m_pLockedSymbolSprite[iLineReel].SetCurrentTile(4);
								break;
							case 5:		// Pear
								m_pLockedSymbolSprite[iLineReel].SetCurrentTile(5);
								break;
							case 6:		// Orange
								m_pLockedSymbolSprite[iLineReel].SetCurrentTile(6);
								break;
							case 7:		// Apple
								m_pLockedSymbolSprite[iLineReel].SetCurrentTile(7);
								break;
							case 8:		// Banana
								m_pLockedSymbolSprite[iLineReel].SetCurrentTile(8);
								break;
							case 9:		// Grape
								m_pLockedSymbolSprite[iLineReel].SetCurrentTile(9);
								break;
							case 10:		// Wild
								m_pLockedSymbolSprite[iLineReel].SetCurrentTile(REEL_RICH_DEVIL_SYMBOL_WILD);
								break;
							}
							m_pLockedSymbolSprite[iLineReel].SetFadeLevel(1f);
						}
					}
				}
				if(GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) >= 3) {
					for(iReel = 0; iReel < ACTUAL_PHYSICAL_REELS; iReel++) {
						// Only row 1 of each physical reel is checked for the bonus symbol. These
						// locks use tile 0 and, unlike payline locks, do not set the fade level
						// here.
						if(slotRRDReels[iReel].GetReelSymbol(1) == GetBonusSymbol()) {
							SetSymbolLocked(iReel, true);
							m_pLockedSymbolSprite[iReel].SetCurrentTile(0);
						}
					}
				}
				ClearWinningLines();
				// If fewer spots are locked than there are physical reels, the rest are respun
				// after a 2250 ms hold on sprite 0. If every reel is locked, only a 150 ms hold is
				// queued and no spin starts.
				if(GetNumberOfLockedSymbols() < ACTUAL_PHYSICAL_REELS) {
					if(bInstaSpinsEnabled == false) {
						m_pLockedSymbolSprite[0].QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2250f);
						symbolLock.Play();
					}
					SetAllReelsToSpin();
				} else {
					m_pLockedSymbolSprite[0].QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 150f);
				}
			}
			if(GetCurrentBonusID() == 1) {
				ClearWinningLines();
				DoPaylinePayouts();
				int iLine;
				for(iLine = 0; iLine < currentWinningLines.Size(); iLine++) {
					// Adds the payline winnings of the triggering spin to normalPaylineWinAmount
					// before the list is cleared again.
					normalPaylineWinAmount += currentWinningLines[iLine].creditsWon;
				}
				ClearWinningLines();

				if(bInstaSpinsEnabled) {
					// Insta spins award 24 × bet per line × paylines directly and return, so none
					// of the pick-screen setup below runs.
					m_i64BonusWinAmount = 24L * m_iBetPerLine * m_iPaylinesBetCount;
					CheckPayoutStatus();
					return;
				}
				m_pBonusAwardPopupSprite.ClearActionsQueue();
				m_pBonusAwardPopupSprite.SetFadeLevel(0f);
				SetupBonusPrizes();
				m_bNeedToDoBonusPick = true;
				m_bDoingBonusDoublePick = false;

				// Six gem slots per colour, each reset to its colour's starting tile: diamond 0,
				// emerald 20, ruby 40, sapphire 60.
				for(iLine = 0; iLine < 6; iLine++) {
					m_pBonusGemDiamondSprite[iLine].SetCurrentTile(0);
					m_pBonusGemSapphireSprite[iLine].SetCurrentTile(60);
					m_pBonusGemRubySprite[iLine].SetCurrentTile(40);
					m_pBonusGemEmeraldSprite[iLine].SetCurrentTile(20);
					m_pBonusGemDiamondSprite[iLine].SetFadeLevel(1f);
					m_pBonusGemSapphireSprite[iLine].SetFadeLevel(1f);
					m_pBonusGemRubySprite[iLine].SetFadeLevel(1f);
					m_pBonusGemEmeraldSprite[iLine].SetFadeLevel(1f);
				}
				m_i64BonusWinAmount = 0;

				m_pPrizeTierLabelSprite[0].SetFadeLevel(0f);
				m_pPrizeTierLabelSprite[1].SetFadeLevel(0f);
				m_pPrizeTierLabelSprite[2].SetFadeLevel(0f);
				m_pPrizeTierLabelSprite[3].SetFadeLevel(0f);
				m_pPrizeTierSelectGemSprite[0].SetFadeLevel(0f);
				m_pPrizeTierSelectGemSprite[1].SetFadeLevel(0f);
				m_pPrizeTierSelectGemSprite[2].SetFadeLevel(0f);
				m_pPrizeTierSelectGemSprite[3].SetFadeLevel(0f);
				m_pPrizeTierSelectGemGlowSprite[0].SetFadeLevel(0f);
				m_pPrizeTierSelectGemGlowSprite[1].SetFadeLevel(0f);
				m_pPrizeTierSelectGemGlowSprite[2].SetFadeLevel(0f);
				m_pPrizeTierSelectGemGlowSprite[3].SetFadeLevel(0f);

				HideAllInBonus();
				m_pTransitionCurtainSprite.ClearActionsQueue();
				m_pTransitionCurtainSprite.SetCurrentTile(0);
				m_pTransitionCurtainSprite.SetFadeLevel(1f);

				bonusIntro.Play();

				m_pTransitionCurtainSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 8, 16f);
				for(iLine = 0; iLine < ACTUAL_PHYSICAL_REELS; iLine++) {
					SpecialOverlay[iLine].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 0);
				}
				int iDelay = 0;
				// The value 0 here is a literal symbol index, not GetBonusSymbol(). With more than
				// 6 of it, an extra popup shows from 625 ms to 2000 ms and the curtain waits 32
				// steps. Otherwise it waits 20 steps. Each step is 62.5 ms, so 20 steps is 1250
				// ms.
				if(GetTotalNumberOfSymbolsOnReels(0) > 6) {
					iDelay = 32;
					m_pTransitionPopupSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (10 * 62.5f), 0f, 1f, 62.5f);
					m_pTransitionPopupSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (iDelay * 62.5f), 1f, 0f, 62.5f);
					m_pTransitionPopupSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (10 * 62.5f), quicksparkle);
				} else {
					iDelay = 20;
				}
				m_pTransitionCurtainSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + (iDelay * 62.5f), 8, 13, 16f);
				m_pTransitionCurtainSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + (iDelay * 62.5f), bonusIntro2);
				// The curtain fades out 5 steps after its closing animation starts. The fireballs
				// and the select prompt fade in at the same moment, (iDelay + 5) × 62.5 ms.
				m_pTransitionCurtainSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + ((iDelay + 5) * 62.5f), 1f, 0f, 62.5f);

				m_pBonusBackgroundSprite.ClearActionsQueue();
				m_pBonusBackgroundSprite.SetFadeLevel(0f);
				m_pBonusBackgroundSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + (6 * 62.5f), 0f, 1f, 62.5f);

				PhantomArrayList<int> pRandomFireball = new PhantomArrayList<int>();
				pRandomFireball.Clear();
				for(iLine = 0; iLine < 4; iLine++) {
					m_pFireballPickSprite[iLine].ClearActionsQueue();
					m_pFireballPickSprite[iLine].SetFadeLevel(0);
					m_pFireballPickSprite[iLine].SetCurrentTile(23);
					m_pFireballPickSprite[iLine].QueueFade(PhantomUtil.PhantomGetTimeMS() + ((iDelay + 5) * 62.5f), 0f, 1f, 62.5f);
					pRandomFireball.Add(iLine);
					m_iFireballPrizeTier[iLine] = -1;
				}
				// Fills 0..3 and shuffles it, so each fireball gets a distinct prize tier and all
				// four tiers are used.
				pRandomFireball.Shuffle();
				for(iLine = 0; iLine < 4; iLine++) {
					m_iFireballPrizeTier[iLine] = pRandomFireball[iLine];
				}
				pRandomFireball.Clear();
				for(iLine = 0; iLine < 4; iLine++) {
					// Tier icons are indexed by the tier the fireball holds, yet they are placed
					// on that fireball's position. Prize gem sprites are indexed by the fireball
					// itself.
					m_pPrizeTierIconGraySprite[m_iFireballPrizeTier[iLine]].ClearActionsQueue();
					m_pPrizeTierIconSprite[m_iFireballPrizeTier[iLine]].ClearActionsQueue();
					m_pPrizeTierIconGraySprite[m_iFireballPrizeTier[iLine]].SetFadeLevel(0f);
					m_pPrizeTierIconSprite[m_iFireballPrizeTier[iLine]].SetFadeLevel(0f);
					m_pPrizeTierIconGraySprite[m_iFireballPrizeTier[iLine]].SetMidPosition(m_pFireballPickSprite[iLine].GetMidPosition());
					m_pPrizeTierIconSprite[m_iFireballPrizeTier[iLine]].SetMidPosition(m_pFireballPickSprite[iLine].GetMidPosition());
					m_pBonusPrizeDiamondSprite[iLine].SetFadeLevel(0f);
					m_pBonusPrizeSapphireSprite[iLine].SetFadeLevel(0f);
					m_pBonusPrizeRubySprite[iLine].SetFadeLevel(0f);
					m_pBonusPrizeEmeraldSprite[iLine].SetFadeLevel(0f);
					m_pBonusPrizeGrayDiamondSprite[iLine].SetFadeLevel(0f);
					m_pBonusPrizeGraySapphireSprite[iLine].SetFadeLevel(0f);
					m_pBonusPrizeGrayRubySprite[iLine].SetFadeLevel(0f);
					m_pBonusPrizeGrayEmeraldSprite[iLine].SetFadeLevel(0f);
				}
				m_pSelectFireballSprite.ClearActionsQueue();
				m_pSelectFireballSprite.SetFadeLevel(0f);
				m_pSelectFireballSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + ((iDelay + 5) * 62.5f), 0f, 1f, 62.5f);
				m_pSelectFireballSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + ((iDelay + 5) * 62.5f), selectFireball);
			}
		}

		/// <summary>
		/// Calls the layer renderers in a fixed sequence, so each one draws after those before it,
		/// with the overlay layer last.
		/// </summary>
		public void RenderReelStuff() {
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
			RenderGameOverlay();

		}

		/// <summary>
		/// Returns early when retail dashboard text is off. Otherwise it draws credits, the total
		/// bet (per line × lines), the bet per line and the win, all formatted through
		/// GetCreditsString with the current denomination.
		/// </summary>
		public override void RenderCreditAndBetInformation() {
			if(CONFIG_ShowRetailDashboardText == false) {
				return;
			}
			creditsText.SetFont(m_pMeterSlimFont);
			creditsText.SetRightAligned();
			creditsText.SetMiddleAligned();
			creditsText.SetAnchorPosition(new PhantomPoint(0.335f, 0.8f));
			creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
			creditsText.Draw();
			betTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
			betTextSprite.Update();
			betTextSprite.Draw();
			betPerLineSprite.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
			betPerLineSprite.Update();
			betPerLineSprite.Draw();

			string sWinAmount;
			// During free spins the win meter shows the running free-spin total instead of the
			// single-spin win.
			if(m_bDoingFreeSpins == false) {
				sWinAmount = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
			} else {
				sWinAmount = PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
			}
			winText.SetRightAligned();
			winText.SetMiddleAligned();
			winText.SetAnchorPosition(new PhantomPoint(0.79f, 0.8f));
			if(sWinAmount.Length <= 3) {
				winText.SetFont(m_pMeterSlimFont);
			} else if(sWinAmount.Length <= 4) {
				winText.SetFont(m_pMeterSlimFont);
			} else {
				winText.SetFont(m_pMeterSlimFont);
			}
			winText.SetText(sWinAmount);
			winText.Draw();
		}

		public override int GetWildMultiplier(PhantomArrayList<int> paylineSymbols, int winningSymbolCount) {
			return 1;
		}

		public override void RenderReelPlateLayer() {
			base.RenderReelPlateLayer();

			// Outside bonuses 0 and 1, the top area shows info text 1 or 2 when rando is 4 or 5,
			// and otherwise the logo. Any fully shown spin streak is also hidden.
			if(GetCurrentBonusID() != 0 && GetCurrentBonusID() != 1) {
				if(m_pSpinStreakSprite.GetFadeLevel() == 1f) {
					m_pSpinStreakSprite.SetFadeLevel(0);
				}

				if(rando == 4) {
					pInfotext1_Sprite.Update();
					pInfotext1_Sprite.Draw();
				} else if(rando == 5) {
					pInfoText2_Sprite.Update();
					pInfoText2_Sprite.Draw();
				} else {
					m_pGameLogoTexture.DrawMid(0.5f, 0.075f);
				}
			}
			if(CONFIG_ShowRetailDashboardText == false) {
				return;
			}
			m_pGameDashTexture.Draw(new PhantomRect(0.188f, 0.710f, 0.6245f, 0.14f));
		}

		public override void RenderDashboardInformationText() {
			if(CONFIG_ShowRetailDashboardText == false) {
				return;
			}
			// The denomination badge is drawn in every state except bonus 1. Index 2 draws
			// nothing, and indexes 5 and 6 are not checked.
			if(GetCurrentBonusID() != 1) {
				if(m_eCurrentDenomination == denomValues[0]) {
					pCent01_Sprite.Update();
					pCent01_Sprite.Draw();
				} else if(m_eCurrentDenomination == denomValues[1]) {
					pCent02_Sprite.Update();
					pCent02_Sprite.Draw();
				} else if(m_eCurrentDenomination == denomValues[2]) {
				} else if(m_eCurrentDenomination == denomValues[3]) {
					pCent05_Sprite.Update();
					pCent05_Sprite.Draw();
				} else if(m_eCurrentDenomination == denomValues[4]) {
					pCent10_Sprite.Update();
					pCent10_Sprite.Draw();
				} else if(m_eCurrentDenomination == denomValues[7]) {
					pCent25_Sprite.Update();
					pCent25_Sprite.Draw();
				}
			}
			// The first matching state sets the message: the current winning line's text while
			// showing payouts, "BONUS!" on either trigger, "Good Luck!" while reels spin outside
			// free spins, the free-spin notice, or empty.
			if(m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1) {
				text.SetText(currentWinningLines[m_iCurrentWinningLineIndex].text);
			} else if(m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED) {
				text.SetText("BONUS!");
			} else if(m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED) {
				text.SetText("BONUS!");
			}  else if(m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins) {
				text.SetText("Good  Luck!");
			}  else if(m_bDoingFreeSpins) {
				text.SetText("Bonus Reels In Play");
			} else {
				text.SetText(string.Empty);
			}
			
			text.SetMidPosition(0.5f, 0.715f);
			text.SetScale(0.5f);
			text.Update();
			text.Draw();
		}

		public override void RenderGameOverlay() {
			if(bDoingAnticipation) {
				anticipationAnimatingTileMap.Update();
				anticipationAnimatingTileMap.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(anticipationReel, 2, m_eSlotType));
			}

			if(bShowingBigWin) {
				bigWinDrawable.Draw(bigWinDrawRect);
				bigWinText.SetText(PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
				bigWinText.Draw();
				pCoinSpray.Update();
				pCoinSpray.Draw();
				// After 7000 ms of big win, with its sound not yet marked done, payout music fades
				// in over 500 ms.
				if(!bigWinSoundDone && PhantomUtil.PhantomGetTimeMS() - bigWinTimer >= 7000) {
					bigWinSoundDone = true;
					payoutMusic.SetFadeIn(500);
				}
			}
			playButtonParticleSprite.Update();
			playButtonParticleSprite.Draw();
			// The clip rect limits the spin streak to the top 15% of the screen. It is unset
			// straight after, so later draws are not clipped.
			DrawUtils.SetClipRect(new PhantomRect(0f, 0f, 1f, 0.15f));
			m_pSpinStreakSprite.Update();
			m_pSpinStreakSprite.Draw();
			DrawUtils.UnSetClipRect();
			if(bShowingBigWin) {
				pBigWin1_Sprite.Update();
				pBigWin1_Sprite.Draw();
				// After 5000 ms the sound is marked done, and bangup fades in if credits remain to
				// pay and neither payout sound is playing.
				if(bigWinTimer+5000 < PhantomUtil.PhantomGetTimeMS()) {
					bigWinSoundDone = true;
					if(!bangup.IsPlaying() && !bangupend.IsPlaying() && m_i64CreditsToPayout > 0) {
						bangup.SetFadeIn(500);
					}
				}
			}
			m_pYellowLineOverlaySprite.Update();
			m_pYellowLineOverlaySprite.Draw();
		}

		public override void RenderReelPlateButtons() {
			if(CONFIG_ShowRetailDashboardButtons == false) {
				return;
			}
			// Button enabling is refreshed only while reels are shown. Cash-out checks gate menu
			// and denomination, and bet-one checks gate both bet buttons.
			if(m_eRenderState == RenderStates.SHOWING_REELS) {
				menuButton.SetEnabled(bInputDisabled == false && OkToFireCashOut());
				denomButton.SetEnabled(bInputDisabled == false && OkToFireCashOut());
				decreaseBetButton.SetEnabled(bInputDisabled == false && OkToFireBetOneCredit());
				increaseBetButton.SetEnabled(bInputDisabled == false && OkToFireBetOneCredit());
			}
		}

		public override void RenderSymbolOverlayLayer() {
			base.RenderSymbolOverlayLayer();
			int i, j;

			for(i = 0; i < 5; i++) {
				for(j = 0; j < (3); j++) {
					WhiteBox[i,j].Update();
					WhiteBox[i,j].Draw();
				}
			}

			for(i = 0; i < ACTUAL_PHYSICAL_REELS; i++) {
				// Locked-symbol sprites are updated here but not drawn in this method.
				m_pLockedSymbolSprite[i].Update();
			}
			for(i = 0; i < 5; i++) {
				for(j = 1; j < 4; j++) {
					SpecialOverlay[GetRRDReel(i,j)].Update();
					SpecialOverlay[GetRRDReel(i,j)].Draw();
				}
			}

			for(i = 0; i < 5; i++) {
				for(j = 1; j < 4; j++) {
					// Acts only on overlays that are fully shown with no queued actions. A wild
					// overlay is hidden when no winning payline touches its spot. A bonus overlay
					// flagged in needsToRun replays its animation once, then the flag is cleared.
					if(SpecialOverlay[GetRRDReel(i,j)].GetFadeLevel() == 1f && SpecialOverlay[GetRRDReel(i,j)].ActionsComplete()) {
						if(GetSymbolImageIndex(i, j) == GetWildSymbol()) {
							if(DoesAWinningPaylineTouchSymbolSpot(i, j) == false) {
								SpecialOverlay[GetRRDReel(i,j)].SetFadeLevel(0f);
							}
						} else if(GetSymbolImageIndex(i, j) == GetBonusSymbol() && needsToRun[GetRRDReel(i,j)]) {
							SpecialOverlay[GetRRDReel(i,j)].SetCurrentTile(0);
							SpecialOverlay[GetRRDReel(i,j)].SetFadeLevel(1f);
							SpecialOverlay[GetRRDReel(i,j)].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM, 16f);
							needsToRun[GetRRDReel(i,j)] = false;
						}
					}
				}
			}
			// When nothing is left to pay, a running bangup is swapped for bangupend, ending the
			// count-up sound.
			if(m_i64CreditsToPayout == 0) {
				if(bangup.IsPlaying()) {
					bangup.Stop();
					bangupend.Play();
				}
			}
		}

		public override void AdvanceWinningLines() {
			int iLastWinningLineIndex = m_iCurrentWinningLineIndex;
			int i, j;
			// Steps to the next winning line and wraps to 0 after the last. Wrapping sets
			// m_bShownAllWinningPaylines, which stops the per-line symbol sound.
			if(++m_iCurrentWinningLineIndex >= currentWinningLines.Size()) {
				m_iCurrentWinningLineIndex = 0;
				m_bShownAllWinningPaylines = true;
			}
			if(m_iCurrentWinningLineIndex != iLastWinningLineIndex) {
				m_bChangedPaylines = true;
			}
			paylineRenderer.SetLastPaylineChangedTime();
			SetAllWinningSymbolsToAnimate();
			RestartSymbolAnimations();
			m_pSampleWinningSymbol.Stop();
			m_pSampleWinningWild.Stop();
			if(!m_bShownAllWinningPaylines) {
				PlayWinningSymbolSound();
			}

			for(i = 0; i < 5; i++) {
				for(j = 1; j < 4; j++) {
					// Every overlay spot gets a stop queued first. The checks below then restart
					// only the ones tied to the current line.
					SpecialOverlay[GetRRDReel(i,j)].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
					if(GetSymbolImageIndex(i, j) == GetWildSymbol()) {
						if(m_iCurrentWinningLineIndex >= 0) {
							// A wild spot animates only if the line is a real payline, passes
							// through this spot, and this reel falls within its winning count. For
							// example, a 3-symbol win animates wilds on reels 0..2 only.
							if(currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex != -1 && SlotUtilityFunctions.GetPaylineShape(currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex, m_eSlotType).paylineIndexes[i] == j && currentWinningLines[m_iCurrentWinningLineIndex].winningSymbolCount > i) {
								SpecialOverlay[GetRRDReel(i,j)].ClearActionsQueue();
								SpecialOverlay[GetRRDReel(i,j)].SetFadeLevel(1f);
								SpecialOverlay[GetRRDReel(i,j)].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 12, 45, 16f);
								SpecialOverlay[GetRRDReel(i,j)].QueueFade(PhantomUtil.PhantomGetTimeMS() + (33 * 62.5f), 0f, 0f);
								// wildSoundPlayed is set once and is not reset here, so the wild
								// sound plays on only the first matching line.
								if (wildSoundPlayed == false) {
									rrdwild.Play();
									wildSoundPlayed = true;
								}
							}
						}
					}
					// With 5 or 6 scatter symbols, bonus overlays replay only when the line index
					// is 0. With 7 or more, they replay on lines whose winning symbol is the bonus
					// symbol.
					if(GetTotalNumberOfSymbolsOnReels(GetScatterSymbol()) > 4) {
						if(GetTotalNumberOfSymbolsOnReels(GetScatterSymbol()) <= 6) {
							if(GetSymbolImageIndex(i, j) == GetBonusSymbol() && m_iCurrentWinningLineIndex == 0) {
								SpecialOverlay[GetRRDReel(i,j)].ClearActionsQueue();
								SpecialOverlay[GetRRDReel(i,j)].SetCurrentTile(0);
								SpecialOverlay[GetRRDReel(i,j)].SetFadeLevel(1f);
								SpecialOverlay[GetRRDReel(i,j)].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM, 16f);
							}
						} else {
							if(GetSymbolImageIndex(i, j) == GetBonusSymbol() && m_iCurrentWinningLineIndex >= 0 && currentWinningLines[m_iCurrentWinningLineIndex].GetWinningSymbol() == GetBonusSymbol()) {
								SpecialOverlay[GetRRDReel(i,j)].ClearActionsQueue();
								SpecialOverlay[GetRRDReel(i,j)].SetCurrentTile(0);
								SpecialOverlay[GetRRDReel(i,j)].SetFadeLevel(1f);
								SpecialOverlay[GetRRDReel(i,j)].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM, 16f);
							}
						}
					}
				}
			}
		}
	}
}
