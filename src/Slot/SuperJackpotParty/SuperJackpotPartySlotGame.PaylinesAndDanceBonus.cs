/*
 * Extends the five-reel slot game with this game's payline scoring, payline bet stepping, fixed
 * reel strips and the dance bonus that a prize pick starts. SetPaylinePayout scores one payline by
 * walking its leftmost run of matching or wild-substituted symbols. It compares a symbol award, a
 * pure-wild award and a mixed-sevens award, and hands the best to AddWinningLine.
 * HandleDancePrizeSelected both decides the dance bonus amount and queues the sounds, clips and
 * counter texts that present it, all against one running schedule time, so the amount is known at
 * once while the show plays out later. The bet-step methods and the focus hooks add game-specific
 * sprites, sounds and fonts, running base behaviour first where they call it.
 */
using System;
using UnityEngine;
using System.Runtime;

namespace RENNOTIA.Foundation.Slot
{
	namespace SuperJackpotParty
	{
		public partial class SuperJackpotPartySlotGame : TORVOVANFiveReelSlotGame
		{
			/// <summary>
			/// Leaves the bonus by running the base transition first. It then hides every present
			/// and prize sprite and the pick background by fading them to zero, and finally asks
			/// Unity to release assets no longer referenced.
			/// </summary>
			public override void TransitionOutOfBonus()
			{
				base.TransitionOutOfBonus();
				
				// The loop bound of 43 must not exceed the length of either sprite array, since
				// both are indexed with the same i.
				for(int i = 0; i < 43; ++i)
				{
					m_pBonusPresentSprite[i].SetFadeLevel(0.0f);
					presentPrizesSprites[i].SetFadeLevel(0.0f);
				}
				
				m_pPartyPickemBackgroundSprite.SetFadeLevel(0.0f);
				// Unity performs this unload as an asynchronous operation, and this method does
				// not wait for it to finish.
				Resources.UnloadUnusedAssets();
			}
			
			/// <summary>
			/// Returns true for exactly three symbol ids: SYM_BAR, SYM_JACKPOT and SYM_5.
			/// SetPaylinePayout treats these as interchangeable when scoring a mixed-sevens line.
			/// </summary>
			public bool IsASeven(int symbol)
			{
				if(symbol == SuperJackpotPartySlotSymbols.SYM_BAR || symbol == SuperJackpotPartySlotSymbols.SYM_JACKPOT || symbol == SuperJackpotPartySlotSymbols.SYM_5)
				{
					return true;
				}
				
				return false;
			}
			/// <summary>
			/// Scores one payline from its left end and, when it pays, records and broadcasts a
			/// single winning line. paylineSymbols must hold at least one entry. It needs at least
			/// five whenever the first symbol is a seven or a wild, because the mixed-sevens loops
			/// read indices 0 to 4 unless a non-seven stops them earlier.
			/// </summary>
			public override void SetPaylinePayout(PhantomArrayList<int> paylineSymbols, int payline)
			{
				WinningLineInfo currentWinningLine = new WinningLineInfo();
				float potentialWinAmount = 0f;
				// potentialWinLineCount counts the whole leftmost run including substituted wilds,
				// while wildCount counts only wilds in the leading all-wild stretch.
				int potentialWinLineCount = 1;
				int wildCount = 0;
				bool wildWin = false;
				int currentSymbol = paylineSymbols[0];
				int winningSymbol = 0;
				if(SymbolIsWild(currentSymbol))
				{
					wildCount = 1;
					wildWin = true;
				}
			
				// Extends the run while each next symbol matches, is a wild the current symbol
				// accepts, or follows leading wilds and can adopt them. Example with W wild and A
				// accepting wilds, line W W A A B: W starts wildCount at 1; the second W raises
				// the run to 2 and wildCount to 2; A replaces currentSymbol and the run reaches 3;
				// the next A makes 4; B ends the loop, leaving A over 4 positions with 2 leading
				// wilds.
				for(int i = 1; i < paylineSymbols.Size(); ++i)
				{
					if(paylineSymbols[i] == currentSymbol)
					{
						++potentialWinLineCount;
					
						if(SymbolIsWild(currentSymbol))
						{
							++wildCount;
							wildWin = true;
						}
					}
					else if(SymbolIsWild(paylineSymbols[i]) && WildsCountForSymbol(currentSymbol))
					{
						// A wild after a non-wild lengthens the run but does not raise wildCount,
						// so only the leading wilds can earn the separate wild award.
						++potentialWinLineCount;
						wildWin = true;
					}
					else if(SymbolIsWild(currentSymbol) && WildsCountForSymbol(paylineSymbols[i]))
					{
						// The first non-wild that accepts wilds takes over the run, so the leading
						// wilds become part of its line.
						currentSymbol = paylineSymbols[i];
						++potentialWinLineCount;
						wildWin = true;
					}
					else
					{
						// Any other symbol ends the run; later matches further along the line
						// never count.
						break;
					}
				}
			
				// When the run ends on the scatter symbol, the symbol and wild awards are skipped,
				// leaving potentialWinAmount at zero for the mixed-sevens check.
				if(currentSymbol != GetScatterSymbol())
				{
					float wildWinAmount = 0f;
					float symbolWinAmount = 0f;
				
					if(!SymbolIsWild(currentSymbol))
					{
						// The symbol award is the paytable value for the run length times the bet
						// per line times the payline multiplier. For example, a payout of 10 with
						// 2 per line and multiplier 1 gives 20, which the wild multiplier can
						// raise further when wilds took part.
						symbolWinAmount = GetSymbolPayout(currentSymbol, potentialWinLineCount) * (float)m_iBetPerLine * GetMultiplierForPayline(payline);
						
						if(wildWin)
						{
							symbolWinAmount *= GetWildMultiplier(paylineSymbols, potentialWinLineCount);
						}
					}
				
					if(wildCount != 0)
					{
						// The wild award pays the leading wilds as their own symbol, using the
						// same bet and payline factors.
						wildWinAmount = GetSymbolPayout(GetWildSymbol(), wildCount) * (float)m_iBetPerLine * GetMultiplierForPayline(payline);
					}
				
					// The wild award wins only when strictly greater, so a tie goes to the symbol
					// award; when both are zero nothing is recorded.
					if(wildWinAmount > symbolWinAmount)
					{
						potentialWinAmount = wildWinAmount;
						currentWinningLine.AddWinningSymbol(GetWildSymbol());
						currentWinningLine.winningSymbolCount = wildCount;
						winningSymbol = GetWildSymbol();
					}
					else if(symbolWinAmount > 0.0f)
					{
						potentialWinAmount = symbolWinAmount;
						currentWinningLine.AddWinningSymbol(currentSymbol);
						currentWinningLine.winningSymbolCount = potentialWinLineCount;
						winningSymbol = currentSymbol;
					}
				}

				// Mixed-sevens rule: a line that starts with a seven or a wild can pay a flat
				// amount for any mix of sevens and wilds from the left. This holds even when the
				// symbol run above stopped early because the sevens differ.
				if(IsASeven(paylineSymbols[0]) || paylineSymbols[0] == GetWildSymbol())
				{
					int mixedSevensSequenceCount = 0;
					bool mixedSevensSequence = true;
					int commonSevenSymbol = -1;
					long mixedSevensWinAmount;

					// Counts the leftmost stretch of sevens and wilds, stopping at the first other
					// symbol. commonSevenSymbol keeps the last seven seen and stays -1 when only
					// wilds appear.
					for(int j = 0; j < 5 && mixedSevensSequence; ++j)
					{
						if(IsASeven(paylineSymbols[j]) || paylineSymbols[j] == GetWildSymbol())
						{
							mixedSevensSequenceCount ++;
							if(IsASeven(paylineSymbols[j]))
							{
								commonSevenSymbol = paylineSymbols[j];
							}
						}
						else
						{
							mixedSevensSequence = false;
						}
					}
					
					mixedSevensWinAmount = 0;
					if(IsASeven(commonSevenSymbol))
					{
						// Flat awards are 5, 15 or 60 times the bet per line for 3, 4 or 5
						// positions, and runs of 1 or 2 pay nothing. Example: SYM_5, wild,
						// SYM_JACKPOT, SYM_BAR, other gives a count of 4 and 15 times the bet per
						// line. These amounts skip the payline multiplier used above.
						switch(mixedSevensSequenceCount)
						{
						case 3: mixedSevensWinAmount =   5 * m_iBetPerLine;break;
						case 4: mixedSevensWinAmount =  15 * m_iBetPerLine;break;
						case 5: mixedSevensWinAmount =  60 * m_iBetPerLine;break;
						}
					}
					// Replaces the earlier result only when strictly larger. The loop repeats the
					// first scan to add the same symbols to the line and to pick the last seven as
					// winningSymbol for the broadcast rank.
					if(mixedSevensWinAmount > potentialWinAmount)
					{
						mixedSevensSequence = true;
						for(int j = 0; j < 5 && mixedSevensSequence; ++j)
						{
							if(IsASeven(paylineSymbols[j]) || paylineSymbols[j] == GetWildSymbol())
							{
								currentWinningLine.AddWinningSymbol(paylineSymbols[j]);
								if(IsASeven(paylineSymbols[j]))
								{
									winningSymbol = paylineSymbols[j];
								}
							}
							else
							{
								mixedSevensSequence = false;
							}
						}
						currentWinningLine.winningSymbolCount = mixedSevensSequenceCount;
						potentialWinAmount = mixedSevensWinAmount;
					}
				}
								
				if(potentialWinAmount > 0.0f)
				{
					currentWinningLine.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
					currentWinningLine.paylineIndex = payline;
					// Applies the payout and power multipliers and truncates to whole credits. For
					// example, 12.5 times 1 times 2 gives 25, while 12.5 times 1 times 1 gives 12.
					currentWinningLine.creditsWon = (int)(potentialWinAmount * GetMultiplierForPayout() * m_iPowerMultiplier);
					// Shows the payline number counted from one, although payline itself is
					// zero-based.
					currentWinningLine.text = GetLinePayText((payline + 1), currentWinningLine.creditsWon);
					currentWinningLine.payboxColor = SlotUtilityFunctions.GetPaylineColor(payline, m_eSlotType, m_iNumberOfPaylines);
	
				
					// winningSymbol indexes iSymbolRank, so it must be a valid symbol id whenever
					// an award was found. It holds the wild id, the run symbol or the last seven,
					// depending on which award won.
					SlotEventDispatcher.Broadcast(new SlotEventLinePay(iSymbolRank[winningSymbol], currentWinningLine.winningSymbolCount, m_bDoingFreeSpins));
				
					// Only lines with a positive amount reach AddWinningLine; losing lines leave
					// no record.
					AddWinningLine(currentWinningLine);
				}
			}

	        /// <summary>
	        /// Raises the number of bet paylines by one, wrapping from m_iNumberOfPaylines back to
	        /// 1. It switches to the betting state, shows solid paylines and idles every symbol
	        /// before playing the sound chosen for the new count.
	        /// </summary>
	        public override void DoBetOnePayline()
			{
				if(m_eGameState != GameStates.PLACING_BETS){m_eGameState = GameStates.PLACING_BETS;}
				
				// Pre-increment: with 20 paylines, a count of 20 becomes 21 here and is reset to
				// 1.
				if(++m_iPaylinesBetCount > m_iNumberOfPaylines)
				{
					m_iPaylinesBetCount = 1;
				}
				
				m_bIncreasedPaylineBetCount = true;
				m_bShowingSolidPaylines = true;

				SetAllSymbolsState(SymbolStates.IDLE);
				m_iMaxRepeatPlayState = 1;
				// Picks the sound by count, mostly at index count minus one, with counts 13 and 14
				// using the WHACK_STATE constants as indices. A count above 20 matches no branch,
				// so the sound set on an earlier call plays again.
				if (m_iPaylinesBetCount == 1)
				{
					m_pLineBetSound = lineSample[0];
				}
							
				else if (m_iPaylinesBetCount == 2)
				{
					m_pLineBetSound = lineSample[1];
				}
							
				else if (m_iPaylinesBetCount == 3)
				{
					m_pLineBetSound = lineSample[2];
				}
							
				else if (m_iPaylinesBetCount == 4)
				{
					m_pLineBetSound = lineSample[3];
				}
							
				else if (m_iPaylinesBetCount == 5)
				{
					m_pLineBetSound = lineSample[4];
				}

				else if (m_iPaylinesBetCount == 6)
				{
					m_pLineBetSound = lineSample[5];
				}

				else if (m_iPaylinesBetCount == 7)
				{
					m_pLineBetSound = lineSample[6];
				}
							
				else if (m_iPaylinesBetCount == 8)
				{
					m_pLineBetSound = lineSample[7];
				}

				else if (m_iPaylinesBetCount == 9)
				{
					m_pLineBetSound = lineSample[8];
				}

				else if (m_iPaylinesBetCount == 10)
				{
					m_pLineBetSound = lineSample[9];
				}

				else if (m_iPaylinesBetCount == 11)
				{
					m_pLineBetSound = lineSample[10];
				}

				else if (m_iPaylinesBetCount == 12)
				{
					m_pLineBetSound = lineSample[11];
				}

				else if (m_iPaylinesBetCount == 13)
				{
					m_pLineBetSound = lineSample[WHACK_STATE_SELECTING];
				}

				else if (m_iPaylinesBetCount == 14)
				{
					m_pLineBetSound = lineSample[WHACK_STATE_TRANS_OUT];
				}

				else if (m_iPaylinesBetCount == 15)
				{
					m_pLineBetSound = lineSample[14];
				}
							
				else if (m_iPaylinesBetCount == 16)
				{
					m_pLineBetSound = lineSample[15];
				}

				else if (m_iPaylinesBetCount == 17)
				{
					m_pLineBetSound = lineSample[16];
				}

				else if (m_iPaylinesBetCount == 18)
				{
					m_pLineBetSound = lineSample[17];
				}

				else if (m_iPaylinesBetCount == 19)
				{
					m_pLineBetSound = lineSample[18];
				}

				else if (m_iPaylinesBetCount == 20)
				{
					m_pLineBetSound = lineSample[19];
				}

				m_pLineBetSound.Play();

			}

			/// <summary>
			/// Mirror of DoBetOnePayline: lowers the payline count by one, wrapping from 1 up to
			/// m_iNumberOfPaylines, and selects the sound with the same count-to-index table.
			/// </summary>
			public override void DoBetOneLessPayline()
			{
				if(m_eGameState != GameStates.PLACING_BETS){m_eGameState = GameStates.PLACING_BETS;}
				
				// Pre-decrement: a count of 1 becomes 0 here and is reset to the full payline
				// count.
				if(--m_iPaylinesBetCount < 1)
				{
					m_iPaylinesBetCount = m_iNumberOfPaylines;
				}
				
				m_bIncreasedPaylineBetCount = true;
				m_bShowingSolidPaylines = true;

				SetAllSymbolsState(SymbolStates.IDLE);
				m_iMaxRepeatPlayState = 1;
				if (m_iPaylinesBetCount == 1)
				{
					m_pLineBetSound = lineSample[0];
				}
							
				else if (m_iPaylinesBetCount == 2)
				{
					m_pLineBetSound = lineSample[1];
				}
							
				else if (m_iPaylinesBetCount == 3)
				{
					m_pLineBetSound = lineSample[2];
				}
							
				else if (m_iPaylinesBetCount == 4)
				{
					m_pLineBetSound = lineSample[3];
				}
							
				else if (m_iPaylinesBetCount == 5)
				{
					m_pLineBetSound = lineSample[4];
				}

				else if (m_iPaylinesBetCount == 6)
				{
					m_pLineBetSound = lineSample[5];
				}

				else if (m_iPaylinesBetCount == 7)
				{
					m_pLineBetSound = lineSample[6];
				}
							
				else if (m_iPaylinesBetCount == 8)
				{
					m_pLineBetSound = lineSample[7];
				}

				else if (m_iPaylinesBetCount == 9)
				{
					m_pLineBetSound = lineSample[8];
				}

				else if (m_iPaylinesBetCount == 10)
				{
					m_pLineBetSound = lineSample[9];
				}

				else if (m_iPaylinesBetCount == 11)
				{
					m_pLineBetSound = lineSample[10];
				}

				else if (m_iPaylinesBetCount == 12)
				{
					m_pLineBetSound = lineSample[11];
				}

				else if (m_iPaylinesBetCount == 13)
				{
					m_pLineBetSound = lineSample[WHACK_STATE_SELECTING];
				}

				else if (m_iPaylinesBetCount == 14)
				{
					m_pLineBetSound = lineSample[WHACK_STATE_TRANS_OUT];
				}

				else if (m_iPaylinesBetCount == 15)
				{
					m_pLineBetSound = lineSample[14];
				}
							
				else if (m_iPaylinesBetCount == 16)
				{
					m_pLineBetSound = lineSample[15];
				}

				else if (m_iPaylinesBetCount == 17)
				{
					m_pLineBetSound = lineSample[16];
				}

				else if (m_iPaylinesBetCount == 18)
				{
					m_pLineBetSound = lineSample[17];
				}

				else if (m_iPaylinesBetCount == 19)
				{
					m_pLineBetSound = lineSample[18];
				}

				else if (m_iPaylinesBetCount == 20)
				{
					m_pLineBetSound = lineSample[19];
				}

				m_pLineBetSound.Play();
			}
			
			/// <summary>
			/// Replaces the reels set up by the base with five fixed strips of 30, 32, 30, 30 and
			/// 35 stops, then starts each reel at a random stop. Random.Range with integer bounds
			/// excludes the maximum, so each start index lies between 0 and the strip length minus
			/// one.
			/// </summary>
			public override void InitReelProbs()
			{
				base.InitReelProbs();
				// Each entry is a symbol id in stop order. The length passed to InitReelStrip is
				// taken from each array, so strips can differ in size.
				int[] reelStrip1 = new int[]{0,9,1,8,0,1,6,0,3,1,0,10,7,1,0,9,7,8,3,0,8,1,10,0,6,1,0,9,4,7};
				int[] reelStrip2 = new int[]{8,1,10,7,0,9,1,0,7,1,8,9,1,8,3,7,1,3,7,8,1,4,9,7,0,1,8,7,2,1,7,0};
				int[] reelStrip3 = new int[]{8,9,6,8,1,7,8,3,1,8,3,1,8,7,9,8,0,9,4,8,10,1,8,2,7,8,0,3,6,0};
				int[] reelStrip4 = new int[]{8,7,9,8,1,7,8,3,0,8,7,0,8,2,10,7,8,3,1,8,7,1,0,10,8,0,1,4,9,1};
				int[] reelStrip5 = new int[]{9,5,7,3,4,0,1,3,5,7,8,10,2,8,0,9,1,0,9,5,7,8,10,1,0,7,1,8,10,0,8,3,7,0,1};
				// Strip n goes to slotReels[n-1], so slotReels must hold at least five reels.
				slotReels[0].InitReelStrip(reelStrip1, reelStrip1.Length);
				slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, reelStrip1.Length));
				slotReels[1].InitReelStrip(reelStrip2, reelStrip2.Length);
				slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, reelStrip2.Length));
				slotReels[2].InitReelStrip(reelStrip3, reelStrip3.Length);
				slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, reelStrip3.Length));
				slotReels[3].InitReelStrip(reelStrip4, reelStrip4.Length);
				slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, reelStrip4.Length));
				slotReels[4].InitReelStrip(reelStrip5, reelStrip5.Length);
				slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, reelStrip5.Length));
			}

			/// <summary>
			/// Works out the dance bonus and schedules its presentation over up to four rounds of a
			/// repeated dance. Each repetition adds twice the total bet (bet per line times lines
			/// bet) to m_iDanceWinnings, and the repetition count is the first entry of a shuffled
			/// pool. After each of the first three rounds, a draw either ends the bonus or plays
			/// one extra dance worth one total bet before the next round.
			/// </summary>
			private void HandleDancePrizeSelected()
			{
				// These sound cues are offsets from the current clock, so they are independent of
				// the schedule built below.
				if(!bInstaSpinsEnabled)
				{
					m_pDancePartyBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS()+750, danceBonusSample);
					m_pDancePartyBackgroundSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS()+3000, goSample);
				}
				
				bonusState = 1;	// Dance presentation
				float	fCurrTimeMS;
				int	i;
				int	iLastDanceChoice= -1;
				int	iDanceChoice = -1;
				m_iDanceWinnings = 0;
				
				bool bUseRandomisation = true;
				
				// fCurrTimeMS is the schedule cursor: every queued sound, clip and text is placed
				// at it. Steps inside the loops advance it even when instant spins skip the
				// visuals, so the counter timing still covers the rounds.
				fCurrTimeMS = PhantomUtil.PhantomGetTimeMS();

				PhantomArrayList<int> dancesToUse = new PhantomArrayList<int>();
				
				// INTRO ANIMATION
				if(!bInstaSpinsEnabled)
				{
					// One of four swish sounds, picked uniformly, marks the start of each round.
					int randomSwish = UnityEngine.Random.Range(0, 4);
					if(randomSwish == 0)
					{
						m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[0]);
					}
					else if(randomSwish == 1)
					{
						m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[1]);
					}
					else if(randomSwish == 2)
					{
						m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[2]);
					}
					else if(randomSwish == 3)
					{
						m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[3]);
					}
					
					// Clip 8 plays twice as an intro, and its time is added only when not in
					// instant mode.
					PlayDanceClip(8, fCurrTimeMS);
					fCurrTimeMS += GetDanceLengthTime(8);
					
					PlayDanceClip(8, fCurrTimeMS);
					fCurrTimeMS += GetDanceLengthTime(8);
				}
				
				// Maps a uniform draw of 0, 1 or 2 to dance clip 1, 6 or 0.
				iDanceChoice = UnityEngine.Random.Range(0,3);
				if(iDanceChoice == 0)
					iDanceChoice = 1; // Paytable
				else if(iDanceChoice == 1)
					iDanceChoice = 6; // Switch
				else if(iDanceChoice == 2)
					iDanceChoice = 0; // 9 wild
				
				// First-round pool: after shuffling, its first entry gives 4, 5 or 6 repetitions,
				// each equally likely.
				dancesToUse.Clear();
				dancesToUse.Add(4);
				dancesToUse.Add(5);
				dancesToUse.Add(6);
				
				dancesToUse.Shuffle();
				
				// Example: with 2 per line and 20 lines the total bet is 40, so 5 repetitions add
				// 5 times 80, or 400.
				for(i = 0; i < dancesToUse[0]; i++)
				{
					if(!bInstaSpinsEnabled)
					{
						PlayDanceClip(iDanceChoice, fCurrTimeMS);
					}
					
					fCurrTimeMS += GetDanceLengthTime(iDanceChoice);
					m_iDanceWinnings += 2 * (m_iBetPerLine * m_iPaylinesBetCount);
				}
				
				if(!bInstaSpinsEnabled)
				{
					int randomSwish = UnityEngine.Random.Range(0, 4);
					if(randomSwish == 0)
					{
						m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[0]);
					}
					else if(randomSwish == 1)
					{
						m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[1]);
					}
					else if(randomSwish == 2)
					{
						m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[2]);
					}
					else if(randomSwish == 3)
					{
						m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[3]);
					}
					
					// Pause for suspense
					
					PlayDanceClip(8, fCurrTimeMS);
					fCurrTimeMS += GetDanceLengthTime(8);
				}
				
				// Draws 0 to 99, and values below 25 end the bonus after round one, so it
				// continues with a chance of 75 in 100.
				int iDanceOutput = UnityEngine.Random.Range(0, 100);
				
				if(iDanceOutput < 25)
				{
					bUseRandomisation = false;
				}
				else
				{
					// Continuing adds one of four extra clips, each worth one total bet, then a
					// one-second gap; with the example above the winnings become 440.
					int iNextDanceChoice = UnityEngine.Random.Range(0,4);
					switch(iNextDanceChoice)
					{
					case 0:
						if(!bInstaSpinsEnabled)
						{
							PlayDanceClip(2, fCurrTimeMS);
						}
						
						fCurrTimeMS += GetDanceLengthTime(2);
						m_iDanceWinnings += m_iBetPerLine * m_iPaylinesBetCount;
						
						break;
						
					case 1:
						if(!bInstaSpinsEnabled)
						{
							PlayDanceClip(3, fCurrTimeMS);
						}
									
						fCurrTimeMS += GetDanceLengthTime(3);
						m_iDanceWinnings += m_iBetPerLine * m_iPaylinesBetCount;
						
						break;
						
					case 2:
						if(!bInstaSpinsEnabled)
						{
							PlayDanceClip(5, fCurrTimeMS);
						}
						
						fCurrTimeMS += GetDanceLengthTime(5);
						m_iDanceWinnings += m_iBetPerLine * m_iPaylinesBetCount;
						
						break;
						
					case 3:
						if(!bInstaSpinsEnabled)
						{
							PlayDanceClip(7, fCurrTimeMS);
						}
						
						fCurrTimeMS += GetDanceLengthTime(7);
						m_iDanceWinnings += m_iBetPerLine * m_iPaylinesBetCount;
						
						break;
					}
					
					fCurrTimeMS += 1000;
					
					iLastDanceChoice = iDanceChoice;
				}
				
				// Round two runs only if round one did not end the bonus, and each later round
				// repeats this shape with its own pool and stop chance.
				if(bUseRandomisation)
				{
					// INTRO ANIMATION
					if(!bInstaSpinsEnabled)
					{
						int randomSwish = UnityEngine.Random.Range(0, 4);
						if(randomSwish == 0)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[0]);
						}
						else if(randomSwish == 1)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[1]);
						}
						else if(randomSwish == 2)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[2]);
						}
						else if(randomSwish == 3)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[3]);
						}
						
						PlayDanceClip(8, fCurrTimeMS);
						fCurrTimeMS += GetDanceLengthTime(8);
						
						PlayDanceClip(8, fCurrTimeMS);
						fCurrTimeMS += GetDanceLengthTime(8);
					}
					
					iDanceChoice = UnityEngine.Random.Range(0,3);
					while(iLastDanceChoice == iDanceChoice)
					{
						iDanceChoice = UnityEngine.Random.Range(0,3);
					}
					
					if(iDanceChoice == 0)
						iDanceChoice = 1; // Paytable
					else if(iDanceChoice == 1)
						iDanceChoice = 6; // Switch
					else if(iDanceChoice == 2)
						iDanceChoice = 0; // 9 wild
					
					// Weighted pool of 229 entries: 2 repetitions with a chance of 100 in 229, 3
					// and 4 with 50 in 229 each, and 5 with 29 in 229.
					dancesToUse.Clear();
					for(i = 0; i < 100; i++)
					{
						dancesToUse.Add(2);
					}
					for(i = 0; i < 50; i++)
					{
						dancesToUse.Add(3);
					}
				
					for(i = 0; i < 50; i++)
					{
						dancesToUse.Add(4);
					}
				
					for(i = 0; i < 29; i++)
					{
						dancesToUse.Add(5);
					}
					
					dancesToUse.Shuffle();
					
					for(i = 0; i < dancesToUse[0]; i++)
					{
						if(!bInstaSpinsEnabled)
						{
							PlayDanceClip(iDanceChoice, fCurrTimeMS);
						}
						fCurrTimeMS += GetDanceLengthTime(iDanceChoice);
						m_iDanceWinnings += 2 * (m_iBetPerLine * m_iPaylinesBetCount);
					}
					
					if(!bInstaSpinsEnabled)
					{
						int randomSwish = UnityEngine.Random.Range(0, 4);
						if(randomSwish == 0)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[0]);
						}
						else if(randomSwish == 1)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[1]);
						}
						else if(randomSwish == 2)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[2]);
						}
						else if(randomSwish == 3)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[3]);
						}
						
						// Pause for suspense
						
						PlayDanceClip(8, fCurrTimeMS);
						fCurrTimeMS += GetDanceLengthTime(8);
					}
					
					iDanceOutput = UnityEngine.Random.Range(0, 100);
					
					// A draw below 33 of 100 ends the bonus after round two.
					if(iDanceOutput < 33)
					{
						bUseRandomisation = false;
					}
					else
					{
						int iNextDanceChoice = UnityEngine.Random.Range(0,4);
						switch(iNextDanceChoice)
						{
						case 0:
							if(!bInstaSpinsEnabled)
							{
								PlayDanceClip(2, fCurrTimeMS);
							}
							
							fCurrTimeMS += GetDanceLengthTime(2);
							m_iDanceWinnings += m_iBetPerLine * m_iPaylinesBetCount;
							
							break;
							
						case 1:
							if(!bInstaSpinsEnabled)
							{
								PlayDanceClip(3, fCurrTimeMS);
							}
							
							fCurrTimeMS += GetDanceLengthTime(3);
							m_iDanceWinnings += m_iBetPerLine * m_iPaylinesBetCount;
							
							break;
							
						case 2:
							if(!bInstaSpinsEnabled)
							{
								PlayDanceClip(5, fCurrTimeMS);
							}
							
							fCurrTimeMS += GetDanceLengthTime(5);
							m_iDanceWinnings += m_iBetPerLine * m_iPaylinesBetCount;

							
							break;
							
						case 3:
							if(!bInstaSpinsEnabled)
							{
								PlayDanceClip(7, fCurrTimeMS);
							}
							
							fCurrTimeMS += GetDanceLengthTime(7);
							m_iDanceWinnings += m_iBetPerLine * m_iPaylinesBetCount;

							
							break;
						}
						
						fCurrTimeMS += 1000;
					}
				
					iLastDanceChoice = iDanceChoice;
				}
				
				if(bUseRandomisation)
				{
					// INTRO ANIMATION
					if(!bInstaSpinsEnabled)
					{
						int randomSwish = UnityEngine.Random.Range(0, 4);
						if(randomSwish == 0)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[0]);
						}
						else if(randomSwish == 1)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[1]);
						}
						else if(randomSwish == 2)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[2]);
						}
						else if(randomSwish == 3)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[3]);
						}
						
						PlayDanceClip(8, fCurrTimeMS);
						fCurrTimeMS += GetDanceLengthTime(8);
						
						PlayDanceClip(8, fCurrTimeMS);
						fCurrTimeMS += GetDanceLengthTime(8);
					}
					
					iDanceChoice = UnityEngine.Random.Range(0,3);
					while(iLastDanceChoice == iDanceChoice)
					{
						iDanceChoice = UnityEngine.Random.Range(0,3);
					}
					
					if(iDanceChoice == 0)
						iDanceChoice = 1; // Paytable
					else if(iDanceChoice == 1)
						iDanceChoice = 6; // Switch
					else if(iDanceChoice == 2)
						iDanceChoice = 0; // 9 wild
					
					// Round three picks 2, 3, 4 or 6 repetitions, each equally likely.
					dancesToUse.Clear();
					dancesToUse.Add(2);
					dancesToUse.Add(3);
					dancesToUse.Add(4);
					dancesToUse.Add(6);
					
					dancesToUse.Shuffle();
					
					for(i = 0; i < dancesToUse[0]; i++)
					{
						if(!bInstaSpinsEnabled)
						{
							PlayDanceClip(iDanceChoice, fCurrTimeMS);
						}
						fCurrTimeMS += GetDanceLengthTime(iDanceChoice);
						m_iDanceWinnings += 2 * (m_iBetPerLine * m_iPaylinesBetCount);
					}
					
					if(!bInstaSpinsEnabled)
					{
						int randomSwish = UnityEngine.Random.Range(0, 4);
						if(randomSwish == 0)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[0]);
						}
						else if(randomSwish == 1)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[1]);
						}
						else if(randomSwish == 2)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[2]);
						}
						else if(randomSwish == 3)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[3]);
						}
						
						// Pause for suspense
						
						PlayDanceClip(8, fCurrTimeMS);
						fCurrTimeMS += GetDanceLengthTime(8);
					}
					
					iDanceOutput = UnityEngine.Random.Range(0, 100);
					
					// A draw below 66 of 100 ends the bonus after round three, so only 34 in 100
					// of these reach the final round.
					if(iDanceOutput < 66)
					{
						bUseRandomisation = false;
					}
					else
					{
						int iNextDanceChoice = UnityEngine.Random.Range(0,4);
						switch(iNextDanceChoice)
						{
						case 0:
							if(!bInstaSpinsEnabled)
							{
								PlayDanceClip(2, fCurrTimeMS);
							}
							
							fCurrTimeMS += GetDanceLengthTime(2);
							m_iDanceWinnings += m_iBetPerLine * m_iPaylinesBetCount;
							
							break;
							
						case 1:
							if(!bInstaSpinsEnabled)
							{
								PlayDanceClip(3, fCurrTimeMS);
							}
							
							fCurrTimeMS += GetDanceLengthTime(3);
							m_iDanceWinnings += m_iBetPerLine * m_iPaylinesBetCount;
							
							break;
							
						case 2:
							if(!bInstaSpinsEnabled)
							{
								PlayDanceClip(5, fCurrTimeMS);
							}
							
							fCurrTimeMS += GetDanceLengthTime(5);
							m_iDanceWinnings += m_iBetPerLine * m_iPaylinesBetCount;

							
							break;
							
						case 3:
							if(!bInstaSpinsEnabled)
							{
								PlayDanceClip(7, fCurrTimeMS);
							}
							
							fCurrTimeMS += GetDanceLengthTime(7);
							m_iDanceWinnings += m_iBetPerLine * m_iPaylinesBetCount;

							
							break;
						}
						
						fCurrTimeMS += 1000;
					}
				
					iLastDanceChoice = iDanceChoice;
				}
				
				if(bUseRandomisation)
				{
					// INTRO ANIMATION
					if(!bInstaSpinsEnabled)
					{
						int randomSwish = UnityEngine.Random.Range(0, 4);
						if(randomSwish == 0)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[0]);
						}
						else if(randomSwish == 1)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[1]);
						}
						else if(randomSwish == 2)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[2]);
						}
						else if(randomSwish == 3)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[3]);
						}
						
						PlayDanceClip(8, fCurrTimeMS);
						fCurrTimeMS += GetDanceLengthTime(8);
						
						PlayDanceClip(8, fCurrTimeMS);
						fCurrTimeMS += GetDanceLengthTime(8);
					}
					
					iDanceChoice = UnityEngine.Random.Range(0,3);
					while(iLastDanceChoice == iDanceChoice)
					{
						iDanceChoice = UnityEngine.Random.Range(0,3);
					}
					
					if(iDanceChoice == 0)
						iDanceChoice = 1; // Paytable
					else if(iDanceChoice == 1)
						iDanceChoice = 6; // Switch
					else if(iDanceChoice == 2)
						iDanceChoice = 0; // 9 wild
					
					// The final round picks 3, 4, 5 or 10 repetitions. No stop draw follows, so
					// the bonus always ends here.
					dancesToUse.Clear();
					dancesToUse.Add(3);
					dancesToUse.Add(4);
					dancesToUse.Add(5);
					dancesToUse.Add(10);
					
					dancesToUse.Shuffle();
					
					for(i = 0; i < dancesToUse[0]; i++)
					{
						if(!bInstaSpinsEnabled)
						{
							PlayDanceClip(iDanceChoice, fCurrTimeMS);
						}
					
						fCurrTimeMS += GetDanceLengthTime(iDanceChoice);
						m_iDanceWinnings += 2 * (m_iBetPerLine * m_iPaylinesBetCount);
					}
				
					if(!bInstaSpinsEnabled)
					{
						int randomSwish = UnityEngine.Random.Range(0, 4);
						if(randomSwish == 0)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[0]);
						}
						else if(randomSwish == 1)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[1]);
						}
						else if(randomSwish == 2)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[2]);
						}
						else if(randomSwish == 3)
						{
							m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, swishSample[3]);
						}
						
						// Pause for suspense
						
						PlayDanceClip(8, fCurrTimeMS);
						fCurrTimeMS += GetDanceLengthTime(8);
					}
				}
				
				// In normal mode, closing clip 4 with one of three split sounds ends the show; in
				// instant mode the schedule does not include it.
				if(!bInstaSpinsEnabled)
				{
					// Splits
					int randomSplit = UnityEngine.Random.Range(0, 3);
					if(randomSplit == 0)
					{
						m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, splitsSample[0]);
					}
					else if(randomSplit == 1)
					{
						m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, splitsSample[1]);
					}
					else if(randomSplit == 2)
					{
						m_pDancePartyBackgroundSprite.QueuePlaySound(fCurrTimeMS, splitsSample[2]);
					}
					
					
					PlayDanceClip(4, fCurrTimeMS);
					fCurrTimeMS += GetDanceLengthTime(4);
				}
				
				// With multiplier picks remaining, the dance winnings are multiplied by
				// m_iPresentMultiplier1 before joining the bonus total, and the counter shows the
				// multiplied value 1750 ms after the schedule end. Otherwise both present
				// multipliers reset to 1 and the winnings are added unchanged.
				if(iRemainingMultiplierPicks1 > 0)
				{
					if(!bInstaSpinsEnabled)
					{
						m_pDancePartyCounterSprite.QueueChangeText(fCurrTimeMS + 1750, PhantomSlotUtil.GetCreditsString(m_iDanceWinnings * m_iPresentMultiplier1, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
					}
					m_i64BonusWinAmount += m_iDanceWinnings * m_iPresentMultiplier1;
				}
				else
				{
					m_iPresentMultiplier1 = 1;
					m_iPresentMultiplier2 = 1;
					
					m_i64BonusWinAmount += m_iDanceWinnings * m_iPresentMultiplier1;
				}

				if(!bInstaSpinsEnabled)
				{
					// The bonus total text updates 2000 ms after the schedule end, following the
					// counter roll-up and the multiplied value.
					m_pBonusCreditsWonSprite.QueueChangeText(fCurrTimeMS + 2000, PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
				}
				//	Do a text update....
				float	fDanceTimeLeft;
				int	iNumSubsets;
				
				// Milliseconds from now until one second after the last scheduled clip; the
				// roll-up fills this window.
				fDanceTimeLeft = fCurrTimeMS + 1000 - PhantomUtil.PhantomGetTimeMS();
				
				// The cast applies to fDanceTimeLeft before the division, giving one step per 50
				// ms; for example, 6000 ms gives 120 steps.
				iNumSubsets = (int)fDanceTimeLeft / 50;
				
				long	iSubsetAmount;
				
				// Integer division, so the steps can sum to less than the total: 440 over 120
				// steps gives 3 per step and reaches 360.
				iSubsetAmount = m_iDanceWinnings / iNumSubsets;
				long	iCumulativeAmount = 0;
				
				for(i = 0; i < iNumSubsets; i++)
				{
					// Keeps the displayed amount from passing the winnings.
					if((iCumulativeAmount + iSubsetAmount) <= m_iDanceWinnings)
					{
						iCumulativeAmount += iSubsetAmount;
					}
					
					if(!bInstaSpinsEnabled)
					{
						m_pDancePartyCounterSprite.QueueChangeText(PhantomUtil.PhantomGetTimeMS() + (i*50), PhantomSlotUtil.GetCreditsString(iCumulativeAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
					}
				}
				
				if(!bInstaSpinsEnabled)
				{
					// The final text shows the exact winnings at the end of the window, covering
					// the remainder left by integer division.
					m_pDancePartyCounterSprite.QueueChangeText(PhantomUtil.PhantomGetTimeMS() + fDanceTimeLeft, PhantomSlotUtil.GetCreditsString(m_iDanceWinnings, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
					// Holds the background busy for the roll-up window plus two seconds, covering
					// the 1750 and 2000 ms texts queued above.
					m_pDancePartyBackgroundSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), fDanceTimeLeft + 2000);
				}
				
				
				
				// Broadcast once the amount is added and everything is queued, before any of the
				// presentation has played.
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));

			}
			
			/// <summary>
			/// Binds each symbol's tilemaps after the base setup. Balloon, disco, present and
			/// jackpot get an animation tilemap alongside the static one, while the other listed
			/// symbols pass null and keep only the static tilemap.
			/// </summary>
			public override void InitAnimatingTileMapsOnFocus()
			{
				base.InitAnimatingTileMapsOnFocus();

				animatingSymbols[SuperJackpotPartySlotSymbols.SYM_BALLOON].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pBalloonsAnimTilemap);
				animatingSymbols[SuperJackpotPartySlotSymbols.SYM_BALLOON2].SetPhantomTileMap(m_pStaticSymbolTilemap, null);

				animatingSymbols[SuperJackpotPartySlotSymbols.SYM_DISCO].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pDiscoBallAnimTilemap);

				animatingSymbols[SuperJackpotPartySlotSymbols.SYM_BAR].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
				animatingSymbols[SuperJackpotPartySlotSymbols.SYM_4].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
				animatingSymbols[SuperJackpotPartySlotSymbols.SYM_3].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
				animatingSymbols[SuperJackpotPartySlotSymbols.SYM_2].SetPhantomTileMap(m_pStaticSymbolTilemap, null);

				animatingSymbols[SuperJackpotPartySlotSymbols.SYM_PRESENT].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pPresentAnimTilemap);

				animatingSymbols[SuperJackpotPartySlotSymbols.SYM_6].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
				animatingSymbols[SuperJackpotPartySlotSymbols.SYM_5].SetPhantomTileMap(m_pStaticSymbolTilemap, null);

				animatingSymbols[SuperJackpotPartySlotSymbols.SYM_JACKPOT].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pJackpot7AnimTilemap);
			}
				
				
			/// <summary>
			/// Runs the base text setup first, then switches the line bet and lines played texts to
			/// the dashboard credits font, so the base choice is overridden.
			/// </summary>
			public override void InitPhantomTextsOnFocus()
			{
				base.InitPhantomTextsOnFocus();
				lineBetText.SetFont(torvovanDashboardCreditsFont);
				linesPlayedText.SetFont(torvovanDashboardCreditsFont);
			}
		}
	}
}
