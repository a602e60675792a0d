/*
 * Runs a lock-and-respin feature on the base game and a pick-and-reveal bonus screen, and sets up
 * the payout count-up. With bonus ID 0, UpdateBonus waits for the reels to stop, locks every reel
 * that formed part of a winning line or shows the bonus symbol, and respins until a pass locks
 * nothing new. It then clears all locks and, with five or more bonus symbols, pushes a bonus task
 * to the front of the task queue. With bonus ID 1, RenderBonusRound draws the meters, gems and
 * tier icons each frame, while UpdateBonus runs the reveal and award popup. The two rely on sprite
 * fade levels and empty action queues as their timers, plus the shared flags revealing and
 * scaleForBonus.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ReelRichesDevil 
{

    public partial class ReelRichDevilSlotGame : TORVOVANFiveReelSlotGame
    {

        /// <summary>
        /// Set to true by UpdateBonus once the transition curtain reaches tile 9, and back to false
        /// when the award popup closes. Being static, it is shared by every instance of the game.
        /// </summary>
        public static bool scaleForBonus = false;

        /// <summary>
        /// The reveal sequence in UpdateBonus starts only while this is false.
        /// </summary>
        protected bool m_bNeedToDoBonusPick = false;
        /// <summary>
        /// Set by RevealAllInBonus and cleared when the award popup closes, so the reveal fades are
        /// queued only once per bonus and not on every frame.
        /// </summary>
        protected bool revealing = false;
        /// <summary>
        /// Reset to false at the start of each spin in ResetSpinBasedVariables.
        /// </summary>
        protected bool wildSoundPlayed = false;
        /// <summary>
        /// Reset to zero whenever the game leaves the bonus round.
        /// </summary>
        protected int currRespin = 0;

        /// <summary>
        /// Buckets the win into tiers 1 to 19, using the win divided by the bet per line. It shifts
        /// the tier by one for high or low total bets and maps the tier to a music fade-in delay.
        /// It then records the start state of the credit counter.
        /// </summary>
        public override void PlayPayingOutSound()
		{
            // Integer division, so the fraction is dropped. Example: a win of 5000 at 20 per line
            // gives 250, which is above 241 and not above 281, so the tier is 12.
            long winningMagnitude = GetTotalWinAmount() / m_iBetPerLine;

            int winningMagnitudeVariation = 0;
            // Every test is strictly greater-than, so a value equal to a boundary falls into the
            // lower tier. For example, exactly 1500 gives 17, not 18.
            if (winningMagnitude > 10000000)
            {
                winningMagnitudeVariation = 19;
            }
            else if (winningMagnitude > 1500)
            {
                winningMagnitudeVariation = 18;
            }
            else if (winningMagnitude > 1250)
            {
                winningMagnitudeVariation = 17;
            }
            else if (winningMagnitude > 1000)
            {
                winningMagnitudeVariation = 16;
            }
            else if (winningMagnitude > 800)
            {
                winningMagnitudeVariation = 15;
            }
            else if (winningMagnitude > 520)
            {
                winningMagnitudeVariation = 14;
            }
            else if (winningMagnitude > 281)
            {
                winningMagnitudeVariation = 13;
            }
            else if (winningMagnitude > 241)
            {
                winningMagnitudeVariation = 12;
            }
            else if (winningMagnitude > 201)
            {
                winningMagnitudeVariation = 11;
            }
            else if (winningMagnitude > 161)
            {
                winningMagnitudeVariation = 10;
            }
            else if (winningMagnitude > 129)
            {
                winningMagnitudeVariation = 9;
            }
            else if (winningMagnitude > 97)
            {
                winningMagnitudeVariation = 8;
            }
            else if (winningMagnitude > 65)
            {
                winningMagnitudeVariation = 7;
            }
            else if (winningMagnitude > 41)
            {
                winningMagnitudeVariation = 6;
            }
            else if (winningMagnitude > 33)
            {
                winningMagnitudeVariation = 5;
            }
            else if (winningMagnitude > 25)
            {
                winningMagnitudeVariation = 4;
            }
            else if (winningMagnitude > 17)
            {
                winningMagnitudeVariation = 3;
            }
            else if (winningMagnitude > 9)
            {
                winningMagnitudeVariation = 2;
            }
            else
            {
                winningMagnitudeVariation = 1;
            }

            // Compares the total bet with thirds of the largest possible total bet. With 25 lines
            // and a maximum of 10 per line the cap is 250: a total bet of 200 (above 166.67) adds
            // one, and a bet of 50 (below 83.33) takes one off.
            if (m_iBetPerLine * m_iPaylinesBetCount > m_iNumberOfPaylines * GetMaxBetPerLine() * (2.0f / 3.0f))
            {
                winningMagnitudeVariation += 1;
            }
            else if (m_iBetPerLine * m_iPaylinesBetCount < m_iNumberOfPaylines * GetMaxBetPerLine() * (1.0f / 3.0f))
            {
                winningMagnitudeVariation -= 1;
            }

            // Clamps the adjusted tier back into 1 to 19, so tier 19 plus one stays 19 and tier 1
            // minus one becomes 1.
            if (winningMagnitudeVariation <= 0)
            {
                winningMagnitudeVariation = 1;
            }
            else if (winningMagnitudeVariation > 19)
            {
                winningMagnitudeVariation = 19;
            }

            // Tiers 1 and 2 both give no delay, and from there the delay rises with the tier. Any
            // value outside the switch falls to the default of 0, but the clamp above keeps the
            // tier in range.
            switch (winningMagnitudeVariation)
            {
                case 1:
                default:
                   	m_fFreeSpinsMusicFadeInDelay = 0;
                    break;
                case 2:
                    m_fFreeSpinsMusicFadeInDelay = 0;
                    break;
                case 3:
                    m_fFreeSpinsMusicFadeInDelay = 450;
                    break;
                case 4:
                    m_fFreeSpinsMusicFadeInDelay = 900;            
					break;
                case 5:
                    m_fFreeSpinsMusicFadeInDelay = 1200;            
					break;
                case 6:
                    m_fFreeSpinsMusicFadeInDelay = 1500;          
					break;
                case 7:
                    m_fFreeSpinsMusicFadeInDelay = 2400;              
					break;
                case 8:
                    m_fFreeSpinsMusicFadeInDelay = 2800;             
					break;
                case 9:
                    m_fFreeSpinsMusicFadeInDelay = 3500;              
					break;
                case 10:
                    m_fFreeSpinsMusicFadeInDelay = 3700;            
					break;
                case 11:
                    m_fFreeSpinsMusicFadeInDelay = 5400;           
					break;
                case 12:
                    m_fFreeSpinsMusicFadeInDelay = 6800;                
					break;
                case 13:
                    m_fFreeSpinsMusicFadeInDelay = 9800;           
					break;
                case 14:
                    m_fFreeSpinsMusicFadeInDelay = 15500;             
					break;
                case 15:
                    m_fFreeSpinsMusicFadeInDelay = 22250;              
					break;
                case 16:
                    m_fFreeSpinsMusicFadeInDelay = 28000;              
					break;
                case 17:
                    m_fFreeSpinsMusicFadeInDelay = 34000;            
					break;
                case 18:
                    m_fFreeSpinsMusicFadeInDelay = 39500;            
					break;
                case 19:
                    m_fFreeSpinsMusicFadeInDelay = 48000;                
					break;
            }
		  // The bangup fade-in is skipped while a big win is being shown.
		  if(!bShowingBigWin) {
			bangup.SetFadeIn(125.0f);
		  }
          // During free spins the counter starts from the free-spin win total; otherwise it starts
          // from the player's credits. Either way it targets the total win.
          m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
          if (m_bDoingFreeSpins)
          {
              m_iCreditCounterStartValue = m_i64FreeSpinWinAmount;
          }
          else
          {
              m_iCreditCounterStartValue = m_iCredits;
          }
          m_iCreditCounterWinValue = GetTotalWinAmount();

          // Starts the timer and raises the flag for the fade-in whose delay was chosen by the
          // switch above.
          m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
          m_bShouldDoFreeSpinMusicFadeIn = true;
      }
	/// <summary>
	/// Each entry of slotRRDReels is checked once, by the symbol at its position 1, so the result
	/// lies between 0 and ACTUAL_PHYSICAL_REELS.
	/// </summary>
	public override int GetTotalNumberOfSymbolsOnReels(int symbolType)
	{

		int symbolCount = 0;
		for (int reelIndex = 0; reelIndex < ACTUAL_PHYSICAL_REELS; reelIndex++)
		{
		    if (slotRRDReels[reelIndex].GetReelSymbol(1) == symbolType)
		    {
		        symbolCount++;
		    }
		}

		return symbolCount;
	}

    /// <summary>
    /// Counts the reels that currently hold a lock, one per reel index.
    /// </summary>
    public int GetNumberOfLockedSymbols()
    {

        int symbolCount = 0;
        for (int reelIndex = 0; reelIndex < ACTUAL_PHYSICAL_REELS; reelIndex++)
        {
            if (GetSymbolLocked(reelIndex))
            {
                symbolCount++;
            }
        }

        return symbolCount;
    }

	/*
	 * Rendering functions.
	 */
        public override void RenderBonusRound()
        {
			// Base
			if (GetCurrentBonusID() == 0) {
                // In the base game the reels are drawn and the spin streak loops: whenever its
                // queue is empty, it plays tiles 9 to 19 and then idles on a dummy action that
                // starts 687.5 ms later.
                RenderReelStuff();

		    	if (m_pSpinStreakSprite.ActionsComplete())
			    {
			        m_pSpinStreakSprite.SetCurrentTile(9);
			        m_pSpinStreakSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 9, 19, 16.0f);
			        m_pSpinStreakSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 1375.0f / 2.0f, 1000);
			    }
			}

			// Bonus
			if (GetCurrentBonusID() == 1) {
				int i;

        		RenderReelStuff();

				// The background is always drawn. The meters, gems and tier icons below appear
				// only once it has fully faded in.
				m_pBonusBackgroundSprite.Update();
				m_pBonusBackgroundSprite.Draw();

				if(m_pBonusBackgroundSprite.GetFadeLevel() == 1.0f) {
					m_pBonusMeterTotalBetSprite.Update();
					m_pBonusMeterCreditsSprite.Update();
					m_pBonusMeterCreditsWonSprite.Update();
					m_pBonusMeterTotalBetSprite.Draw();
					m_pBonusMeterCreditsSprite.Draw();
					m_pBonusMeterCreditsWonSprite.Draw();
			        
			        m_pBonusMeterTotalBetSprite.SetFadeLevel(1.0f);
			        m_pBonusMeterCreditsSprite.SetFadeLevel(1.0f);
			        m_pBonusMeterCreditsWonSprite.SetFadeLevel(1.0f);

			        cT.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			        cT.Update();
			        cT.Draw();

					betText.SetFont(m_pBonusPrizeFont);
					betText.SetAnchorPosition(new PhantomPoint(0.75f, 0.19f));
					betText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine*m_iPaylinesBetCount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
					betText.Draw();

					m_pBonusWinTextSprite.SetMidPosition(new PhantomPoint(0.723f, 0.55f));
					m_pBonusWinTextSprite.SetFont(m_pBonusPrizeFont);
					m_pBonusWinTextSprite.SetScale(1.5f);
					// The running total is rewritten only while the text sprite has no queued
					// actions, so a queued animation on it always plays with the value it started
					// with. The total adds the bonus win, the symbol bonus and the payline win.
					if(m_pBonusWinTextSprite.ActionsComplete()) {
				        m_pBonusWinTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount + symbolBonusWinAmount + normalPaylineWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
					}
					m_pBonusWinTextSprite.Update();
					m_pBonusWinTextSprite.Draw();

					// Four prize-tier boxes with glows, then six slots, each holding the plain
					// gems plus the gray and colored prize gems. Each of these arrays must have at
					// least that many entries.
					for(i = 0; i < 4; i++) {
				        m_pPrizeTierBoxSprite[i].Update();
				        m_pPrizeTierBoxSprite[i].Draw();
				        
				        m_pPrizeTierBoxGlowSprite[i].Update();
				        m_pPrizeTierBoxGlowSprite[i].Draw();
				    }

					for(i = 0; i < 6; i++) {
				        m_pBonusGemDiamondSprite[i].Update();
				        m_pBonusGemDiamondSprite[i].Draw();
				        
				        m_pBonusGemSapphireSprite[i].Update();
				        m_pBonusGemSapphireSprite[i].Draw();

				        m_pBonusGemRubySprite[i].Update();
				        m_pBonusGemRubySprite[i].Draw();

				        m_pBonusGemEmeraldSprite[i].Update();
				        m_pBonusGemEmeraldSprite[i].Draw();

				        m_pBonusPrizeGrayDiamondSprite[i].Update();
				        m_pBonusPrizeGrayDiamondSprite[i].Draw();
				        
				        m_pBonusPrizeGraySapphireSprite[i].Update();
				        m_pBonusPrizeGraySapphireSprite[i].Draw();
				        
				        m_pBonusPrizeGrayRubySprite[i].Update();
				        m_pBonusPrizeGrayRubySprite[i].Draw();
				        
				        m_pBonusPrizeGrayEmeraldSprite[i].Update();
				        m_pBonusPrizeGrayEmeraldSprite[i].Draw();
				        
				        m_pBonusPrizeDiamondSprite[i].Update();
				        m_pBonusPrizeDiamondSprite[i].Draw();
				        
				        m_pBonusPrizeSapphireSprite[i].Update();
				        m_pBonusPrizeSapphireSprite[i].Draw();
				        
				        m_pBonusPrizeRubySprite[i].Update();
				        m_pBonusPrizeRubySprite[i].Draw();
				        
				        m_pBonusPrizeEmeraldSprite[i].Update();
				        m_pBonusPrizeEmeraldSprite[i].Draw();
					}

					for(i = 0; i < 4; i++) {
					    // Once a tier's select gem is fully shown and its glow is idle, the glow
					    // fades up to 0.8 over 250 ms, back down over 250 ms, and then waits 2000
					    // ms. The pulse therefore repeats about every 2.5 seconds.
					    if(m_pPrizeTierSelectGemSprite[i].GetFadeLevel() == 1.0f && m_pPrizeTierSelectGemGlowSprite[i].ActionsComplete()) {
					        float frameDelay = 250.0f;
					        float glowMaxFadeLevel = 0.8f;
					        m_pPrizeTierSelectGemGlowSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, glowMaxFadeLevel, frameDelay);
					        m_pPrizeTierSelectGemGlowSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + frameDelay, glowMaxFadeLevel, 0.0f, frameDelay);
					        m_pPrizeTierSelectGemGlowSprite[i].QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + frameDelay * 2, 2000.0f);
					    }

					    m_pPrizeTierLabelGlowSprite[i].Update();
					    m_pPrizeTierLabelGlowSprite[i].Draw();

					    m_pPrizeTierLabelSprite[i].Update();
					    m_pPrizeTierLabelSprite[i].Draw();

					    m_pPrizeTierSelectGemSprite[i].Update();
					    m_pPrizeTierSelectGemSprite[i].Draw();

					    m_pPrizeTierSelectGemGlowSprite[i].Update();
					    m_pPrizeTierSelectGemGlowSprite[i].Draw();
					}

					m_pSelectFireballSprite.Update();
					m_pSelectFireballSprite.Draw();

					for(i = 0; i < 4; i++) {
				        m_pFireballPickSprite[i].Update();
				        m_pFireballPickSprite[i].Draw();
				    }

					for(i = 0; i < 4; i++) {
				        m_pPrizeTierIconGraySprite[i].Update();
				        m_pPrizeTierIconGraySprite[i].Draw();
				        
				        m_pPrizeTierIconSprite[i].Update();
				        m_pPrizeTierIconSprite[i].Draw();
				    }
				}

			    m_pTransitionCurtainSprite.Update();
			    m_pTransitionCurtainSprite.Draw();

			    m_pTransitionPopupSprite.Update();
			    m_pTransitionPopupSprite.Draw();

			    // The transition popup's count and prize are drawn only while it is fully visible,
			    // and symbolBonusWinAmount is recomputed on every such frame.
			    if(m_pTransitionPopupSprite.GetFadeLevel() == 1.0f) {
			        bonusSymbolCountText.SetMiddleAligned();
			        bonusSymbolCountText.SetCenterAligned();
			        bonusSymbolCountText.SetAnchorPosition(0.375f, 0.44f);
			        bonusSymbolCountText.SetText(this.GetTotalNumberOfSymbolsOnReels(0).ToString());
			        bonusSymbolCountText.Draw();

			        symbolBonusWinAmount = 0;
			        // Pays a multiple of the total bet by the number of reels showing symbol 0: 7
			        // gives 5x, 8 gives 10x, 9 gives 25x, 10 gives 50x, and 11 to 15 give 200x.
			        // Any other count leaves it at 0. Example: a total bet of 50 with 9 such reels
			        // gives 1250.
			        switch(this.GetTotalNumberOfSymbolsOnReels(0)) {
			            case 7:
			                symbolBonusWinAmount = 5 * (m_iPaylinesBetCount * m_iBetPerLine);
			                break;
			            case 8:
			                symbolBonusWinAmount = 10 * (m_iPaylinesBetCount * m_iBetPerLine);
			                break;
			            case 9:
			                symbolBonusWinAmount = 25 * (m_iPaylinesBetCount * m_iBetPerLine);
			                break;
			            case 10:
			                symbolBonusWinAmount = 50 * (m_iPaylinesBetCount * m_iBetPerLine);
			                break;
			            case 11:
			                symbolBonusWinAmount = 200 * (m_iPaylinesBetCount * m_iBetPerLine);
			                break;
			            case 12:
			                symbolBonusWinAmount = 200 * (m_iPaylinesBetCount * m_iBetPerLine);
			                break;
			            case 13:
			                symbolBonusWinAmount = 200 * (m_iPaylinesBetCount * m_iBetPerLine);
			                break;
			            case 14:
			                symbolBonusWinAmount = 200 * (m_iPaylinesBetCount * m_iBetPerLine);
			                break;
			            case 15:
			                symbolBonusWinAmount = 200 * (m_iPaylinesBetCount * m_iBetPerLine);
			                break;
			        }
			        bonusSymbolWinText.SetText(PhantomSlotUtil.GetCreditsString(symbolBonusWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			        bonusSymbolWinText.Draw();
				}

			    m_pBonusAwardPopupSprite.Update();
			    m_pBonusAwardPopupSprite.Draw();

			    bonusWinSprite.Update();
			    bonusWinSprite.Draw();
			}
		}



        /// <summary>
        /// Gray gem slot i starts fading toward full visibility 250 ms after now times i, and takes
        /// 500 ms; the last slot finishes at 1750 ms. The gray tier icon for
        /// m_iFireballPrizeTier[i] starts 375 ms times i later, so the entries of
        /// m_iFireballPrizeTier must be valid indices from 0 to 3.
        /// </summary>
        public void RevealAllInBonus()
        {
            for(int i = 0; i < 6; ++i)
            {
                m_pBonusPrizeGrayDiamondSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250.0f*i, 1.0f, 500);
                m_pBonusPrizeGraySapphireSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250.0f*i, 1.0f, 500);
                m_pBonusPrizeGrayRubySprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250.0f*i, 1.0f, 500);
                m_pBonusPrizeGrayEmeraldSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 250.0f*i, 1.0f, 500);
            }
            for(int i = 0; i < 4; ++i)
            {
                m_pPrizeTierIconGraySprite[m_iFireballPrizeTier[i]].QueueFade(PhantomUtil.PhantomGetTimeMS() + 375.0f*i, 1.0f, 500);
            }
            revealing = true;
        }

        /// <summary>
        /// Polls exact fade levels, so it turns true only once every queued fade has ended at
        /// exactly 1.0. All four gray tier icons are checked by index, so it becomes true only if
        /// the four entries of m_iFireballPrizeTier together cover indices 0 to 3.
        /// </summary>
        public bool Revealed()
        {
            for(int i = 0; i < 6; ++i)
            {
                if(m_pBonusPrizeGrayDiamondSprite[i].GetFadeLevel() != 1.0f || m_pBonusPrizeGraySapphireSprite[i].GetFadeLevel() != 1.0f || 
                   m_pBonusPrizeGrayRubySprite[i].GetFadeLevel() != 1.0f || m_pBonusPrizeGrayEmeraldSprite[i].GetFadeLevel() != 1.0f)
                {
                    return false;
                }
            }
            for(int i = 0; i < 4; ++i)
            {
                if(m_pPrizeTierIconGraySprite[i].GetFadeLevel() != 1.0f)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Hides the prize gems, tier icons, congrats fire and transition popup at once, so the
        /// bonus screen opens with these hidden. The plain gem sprites and tier boxes are not
        /// touched.
        /// </summary>
        public void HideAllInBonus()
        {
            for(int i = 0; i < 6; ++i)
            {
                m_pBonusPrizeGrayDiamondSprite[i].SetFadeLevel(0.0f);
                m_pBonusPrizeGraySapphireSprite[i].SetFadeLevel(0.0f);
                m_pBonusPrizeGrayRubySprite[i].SetFadeLevel(0.0f);
                m_pBonusPrizeGrayEmeraldSprite[i].SetFadeLevel(0.0f);
                m_pBonusPrizeDiamondSprite[i].SetFadeLevel(0.0f);
                m_pBonusPrizeSapphireSprite[i].SetFadeLevel(0.0f);
                m_pBonusPrizeRubySprite[i].SetFadeLevel(0.0f);
                m_pBonusPrizeEmeraldSprite[i].SetFadeLevel(0.0f);
            }
            for(int i = 0; i < 4; ++i)
            {
                m_pPrizeTierIconGraySprite[i].SetFadeLevel(0.0f);
                m_pPrizeTierIconSprite[i].SetFadeLevel(0.0f);
            }
            CongratsFontRevealFireSprite.SetFadeLevel(0.0f);
            m_pTransitionPopupSprite.SetFadeLevel(0.0f);
        }

        /// <summary>
        /// After the base reset, hides every reel's special overlay, marks each reel as needing to
        /// run, and clears wildSoundPlayed.
        /// </summary>
        public override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            for(int i = 0; i < ACTUAL_PHYSICAL_REELS; ++i)
            {
                SpecialOverlay[i].SetFadeLevel(0.0f);
                needsToRun[i] = true;
            }
            wildSoundPlayed = false;
        }

        /// <summary>
        /// Drives both bonus IDs. For ID 0, each pass runs once the reels have stopped and the lock
        /// timer has drained, then either respins or ends the feature. For ID 1, it handles
        /// fireball hover and the reveal-then-award popup.
        /// </summary>
        public override void UpdateBonus()
        {
			int i, j;
			int k;
			base.UpdateBonus();

            if (GetCurrentBonusID() == 0)
            {
                // Reel index 14 stopping marks the end of a spin. Dummy actions queued on lock
                // sprite 0 act as the pause between respins, since no new pass starts until they
                // finish.
                if (slotRRDReels[14].IsDoneSpinning() && m_pLockedSymbolSprite[0].ActionsComplete())
                {
                    // Each locked reel gets back the symbol shown by its lock sprite, because the
                    // tile number is used as the symbol type. Payline evaluation then sees the
                    // locked symbols.
                    for (int col = 0; col < ACTUAL_PHYSICAL_REELS; ++col)
                    {
                        if (GetSymbolLocked(col))
                        {
                            slotRRDReels[col].SetSymbolType(1, m_pLockedSymbolSprite[col].GetCurrentTile());
                        }
                    }

                    bool newSymbolHasLocked = false;
                    PhantomArrayList<int> autoWilds = new PhantomArrayList<int>();

                    // Clearing first means only lines formed by the current reel layout are used.
                    ClearWinningLines();
                    DoPaylinePayouts();

                    if (GetTotalWinAmount() > 0)
                    {
                        // Walks the first winningSymbolCount positions of each winning payline and
                        // maps each position to its physical reel. newSymbolHasLocked turns true
                        // only for a reel that was not already locked, so wins made entirely of
                        // locked reels do not cause another respin.
                        for (i = 0; i < this.currentWinningLines.Size(); i++)
                        {
                            int pl = currentWinningLines[i].paylineIndex;
                            for (k = 0; k < currentWinningLines[i].winningSymbolCount; k++)
                            {

                                int row = SlotUtilityFunctions.GetPaylineShape(pl, m_eSlotType).GetRowForReel(k);

                                int reel = GetRRDReel(k, row);
                                if (!GetSymbolLocked(reel))
                                {
                                    newSymbolHasLocked = true;
                                }

                                SetSymbolLocked(reel, true);
                                int iSymbol = GetSymbolImageIndex(k, row);
                                if (iSymbol == GetWildSymbol())
                                {
                                    autoWilds.Add(iSymbol);
                                }
                                // Symbols 0 to 10 map to the tile with the same number. Any other
                                // index keeps the sprite's old tile, but the sprite is still shown
                                // at full fade below.
                                switch (iSymbol)
                                {
                                    case 0:
                                        m_pLockedSymbolSprite[reel].SetCurrentTile(0);
                                        break;
                                    case 1:
                                        m_pLockedSymbolSprite[reel].SetCurrentTile(1);
                                        break;
                                    case 2:
                                        m_pLockedSymbolSprite[reel].SetCurrentTile(2);
                                        break;
                                    case 3:
                                        m_pLockedSymbolSprite[reel].SetCurrentTile(3);
                                        break;
                                    case 4:
                                        m_pLockedSymbolSprite[reel].SetCurrentTile(4);
                                        break;
                                    case 5:
                                        m_pLockedSymbolSprite[reel].SetCurrentTile(5);
                                        break;
                                    case 6:
                                        m_pLockedSymbolSprite[reel].SetCurrentTile(6);
                                        break;
                                    case 7:
                                        m_pLockedSymbolSprite[reel].SetCurrentTile(7);
                                        break;
                                    case 8:
                                        m_pLockedSymbolSprite[reel].SetCurrentTile(8);
                                        break;
                                    case 9:
                                        m_pLockedSymbolSprite[reel].SetCurrentTile(9);
                                        break;
                                    case 10:
                                        m_pLockedSymbolSprite[reel].SetCurrentTile(10);
                                        break;
                                }
                                m_pLockedSymbolSprite[reel].SetFadeLevel(1.0f);
                            }
                        }
                    }

                    // With three or more bonus symbols in view, every reel showing one is locked
                    // with tile 0. On the next pass, those reels are therefore restored as symbol
                    // type 0.
                    if (this.GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) >= 3)
                    {
                        for (i = 0; i < ACTUAL_PHYSICAL_REELS; i++)
                        {
                            if (slotRRDReels[i].GetReelSymbol(1) == GetBonusSymbol())
                            {
                                if (!GetSymbolLocked(i))
                                {
                                    newSymbolHasLocked = true;
                                }

                                SetSymbolLocked(i, true);
                                m_pLockedSymbolSprite[i].SetCurrentTile(0);                            
                            }
                        }
                    }

                    // The lines found above are cleared once they have been used to choose which
                    // reels to lock.
                    this.ClearWinningLines();

                    // If some reel is still unlocked, all reels spin again. The pause is 2250 ms
                    // with the lock sound, or only 50 ms under insta spins or when every reel is
                    // already locked. In the all-locked case, the next pass finds nothing new and
                    // ends the feature.
                    if (newSymbolHasLocked)
                    {
                        bool isNotAllLocked = false;
                        for (i = 0; i < ACTUAL_PHYSICAL_REELS; ++i)
                        {
                            if (!GetSymbolLocked(i))
                            {
                                this.SetAllReelsToSpin();
                                isNotAllLocked = true;
                                break;
                            }
                        }

                        if (isNotAllLocked && !bInstaSpinsEnabled)
                        {
                            m_pLockedSymbolSprite[0].QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2250.0f);
                            symbolLock.Play();
                        }
                        else
                            m_pLockedSymbolSprite[0].QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 50.0f);
                    }
                    else
                    {
                        // No new lock means the feature is over: the 5 by 3 white boxes are
                        // cleared, and every lock flag and lock sprite is reset before the bonus
                        // check.
                        for (int col = 0; col < 5; ++col)
                        {
                            for (int row = 0; row < 3; ++row)
                            {
                                WhiteBox[col, row].ClearActionsQueue();
                                WhiteBox[col, row].SetFadeLevel(0.0f);
                            }
                        }
                        for (int reel = 0; reel < ACTUAL_PHYSICAL_REELS; ++reel)
                        {
                            m_bSymbolIsLocked[reel] = false;
                            m_pLockedSymbolSprite[reel].SetFadeLevel(0.0f);
                        }

                        // EnableBonus
                        if (this.GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) >= 5)
                        {
                            // Five or more bonus symbols push a bonus task to the front of the
                            // queue. It shows the trigger for 3000, or only 10 under insta spins.
                            HideAllInBonus();
                            BonusInformation bi = new BonusInformation();
                            bi.eTaskType = BonusRoundTasks.BONUS;
                            bi.iUniqueID = 1;
                            bi.m_bUsePayoutTaskQueue = false;
                            bi.fTimeToShowTriggered = 3000;
                            if (bInstaSpinsEnabled) // Disable bonus animation when insta spins
                                bi.fTimeToShowTriggered = 10;
                            bi.fTimeToTransitionOutOf = 0;
							bi.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                            bi.bNeedsToShowPaylineInfo = true;
                            GetRelevantTaskQueue().PushFront(bi);

                            if (!bInstaSpinsEnabled)
                                bonusMusic.Loop();

                            // Rows 1 to 3 of each of the 5 columns are checked. Symbol 0 positions
                            // are marked as symbols of interest on the task's line, and idle
                            // overlays are shown on the reels that hold the bonus symbol.
                            for (i = 0; i < 5; i++)
                            {
                                for (j = 1; j < 4; j++)
                                {
                                    if (GetSymbolImageIndex(i, j) == 0)
                                    {
                                        bi.line.AddSymbolOfInterest(i, j);
                                    }

                                    if (GetSymbolImageIndex(i, j) == GetBonusSymbol() && SpecialOverlay[GetRRDReel(i, j)].ActionsComplete())
                                    {
                                        SpecialOverlay[GetRRDReel(i, j)].SetFadeLevel(1.0f);
                                    }
                                }
                            }

                            // Ten or more bonus symbols also broadcast a special event carrying
                            // that count.
                            if (this.GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) >= 10)
                            {
                                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, this.GetTotalNumberOfSymbolsOnReels(GetBonusSymbol())));
							}
                        }

                        // Runs whether or not the bonus was triggered.
                        this.CheckPayoutStatus();
                    }
                }
            }

			if (GetCurrentBonusID() == 1) {
			    // Latches true once the curtain animation reaches tile 9. The award popup's close
			    // step resets it and rewinds the curtain.
			    if(m_pTransitionCurtainSprite.GetCurrentTile() >= 9 && scaleForBonus == false) scaleForBonus = true;

			    for(i = 0; i < 4; i++) {
			        // The hit box is a 0.07 square centered on the fireball. The animation replays
			        // tiles 0 to 23 only when it is idle on its last tile, so hovering does not
			        // restart it partway through.
			        if(new PhantomRect(m_pFireballPickSprite[i].GetMidPosition().x-0.035f, m_pFireballPickSprite[i].GetMidPosition().y-0.035f, 0.07f, 0.07f).Contains(PhantomUtil.GetCurrentMouseCoord())
			           && m_pFireballPickSprite[i].ActionsComplete() && m_pFireballPickSprite[i].GetCurrentTile() == 23) {
			            m_pFireballPickSprite[i].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 23, 16.0f);
			        }
			    }

			    // The reveal starts only after the win text is idle, no pick is pending, and some
			    // bonus win exists. The popup's fade level and queue then drive two phases: hidden
			    // and idle means reveal or open, and shown and idle means close.
			    if(m_pBonusWinTextSprite.ActionsComplete() && !m_bNeedToDoBonusPick && m_i64BonusWinAmount > 0) {
			        if(m_pBonusAwardPopupSprite.GetFadeLevel() == 0.0f && m_pBonusAwardPopupSprite.ActionsComplete()) {

			            // The 4000 ms dummy action keeps the popup busy until after the last
			            // reveal fade, which ends at 1750 ms. This way, Revealed is checked again
			            // only once everything has faded in.
			            if(!revealing && m_pSelectFireballSprite.GetFadeLevel() == 0.0f && m_pBonusBackgroundSprite.GetFadeLevel() == 1.0f) {
			                RevealAllInBonus();
			                m_pBonusAwardPopupSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 4000.0f);
			            }

						if(Revealed()) {
				            m_pBonusAwardPopupSprite.SetFadeLevel(1.0f);

				            if(CongratsFontRevealFireSprite.ActionsComplete()) {
				                CongratsFontRevealFireSprite.SetFadeLevel(1.0f);
				                CongratsFontRevealFireSprite.SetMidPosition(m_pBonusAwardPopupSprite.GetMidPosition());
				                CongratsFontRevealFireSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

				            	quicksparkle.Play();
								// Range with int bounds excludes the upper bound, so an index from
								// 0 to 5 is picked, and congrats needs at least six entries.
								congrats[UnityEngine.Random.Range(0, 6)].Play();
				            }

				            bonusWinSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				            bonusWinSprite.SetMidPosition(m_pBonusAwardPopupSprite.GetMidPosition().x-0.01f, m_pBonusAwardPopupSprite.GetMidPosition().y+0.025f);
				            bonusWinSprite.SetScale(1.8f);
				            bonusWinSprite.SetFadeLevel(1.0f);
				            // Keeps the popup open for 2500 ms before the close branch below can
				            // run.
				            m_pBonusAwardPopupSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2500.0f);

							bonusMusic.SetFadeIn(100.0f);
    						bonusMusic.SetFadeOut(2500.0f, 100, 8);
			            }
			        }
			        else if(m_pBonusAwardPopupSprite.GetFadeLevel() == 1.0f && m_pBonusAwardPopupSprite.ActionsComplete()) {
			            // Closing hides the popup, tier boxes and win text, clears revealing so a
			            // later bonus can reveal again, and resets the curtain and scaleForBonus.
			            m_pBonusAwardPopupSprite.SetFadeLevel(0.0f);

			            for(i = 0; i < 4; i++)
			                m_pPrizeTierBoxSprite[i].SetFadeLevel(0.0f);

			            bonusWinSprite.SetFadeLevel(0.0f);
			            revealing = false;
			            CheckPayoutStatus();

						m_pTransitionCurtainSprite.SetCurrentTile(0);
						scaleForBonus = false;
			        }
				}
			}
		}
	
	/// <summary>
	/// On leaving the bonus round, hides the three meters and four tier boxes, and resets
	/// currRespin to zero.
	/// </summary>
	public override void UpdateTransitionOutOfBonusRound()
	{
		base.UpdateTransitionOutOfBonusRound();
		m_pBonusMeterTotalBetSprite.SetFadeLevel(0.0f);
        m_pBonusMeterCreditsSprite.SetFadeLevel(0.0f);
        m_pBonusMeterCreditsWonSprite.SetFadeLevel(0.0f);
        for (int i = 0; i < 4; i++)
            m_pPrizeTierBoxSprite[i].SetFadeLevel(0.0f);

        currRespin = 0;

	}

        /// <summary>
        /// Sends MovingFireballSprite once around a rectangle inside the sprite, then stops its
        /// animation. halfHeight and halfWidth are twice the offset from position to mid point. The
        /// path is inset by 0.06 in x, 0.01 at the top edge, and 0.02 from the far y edge.
        /// </summary>
        public void MoveTheFireball(PhantomSprite sprite)
        {
            float spriteOffset = 0.02f;
            float offsetY = 0.06f;
            float halfHeight = (sprite.GetMidPosition().y - sprite.GetPosition().y) * 2.0f;
            float halfWidth = (sprite.GetMidPosition().x - sprite.GetPosition().x) * 2.0f;
            float speed = 1700.0f;

            PhantomPoint point1 = new PhantomPoint(sprite.GetPosition().x + offsetY, sprite.GetPosition().y + 0.01f);
            PhantomPoint point2 = new PhantomPoint(sprite.GetPosition().x + offsetY, sprite.GetPosition().y + halfHeight - spriteOffset);
            PhantomPoint point3 = new PhantomPoint(sprite.GetPosition().x + halfWidth - offsetY, sprite.GetPosition().y + halfHeight - spriteOffset);
            PhantomPoint point4 = new PhantomPoint(sprite.GetPosition().x + halfWidth - offsetY, sprite.GetPosition().y + 0.01f);

            MovingFireballSprite.SetMidPosition(point1);
            MovingFireballSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
            // Each leg lasts its length times 1700, and each start time is the sum of the legs
            // before it, so the legs run back to back. Example: a height of 0.2 and a width of 0.3
            // give legs of 340 and 510, so the full loop takes 1700.
            MovingFireballSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), point2, halfHeight * speed);
            MovingFireballSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + halfHeight * speed, point2, point3, halfWidth * speed);
            MovingFireballSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + halfHeight * speed + halfWidth * speed, point3, point4, halfHeight * speed);
            MovingFireballSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + halfHeight * speed + halfWidth * speed + halfHeight * speed, point4, point1, halfWidth * speed);
            MovingFireballSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS() + halfHeight * speed + halfWidth * speed + halfHeight * speed + halfWidth * speed);
        }

        /// <summary>
        /// When a skill stop is allowed, every reel is told to stop now, at its final stop plus the
        /// slot's adjust count. The result wraps modulo the reel's stop count: a final stop of 98,
        /// an adjust of 2 and a maximum of 100 give stop 0.
        /// </summary>
        public override void DoSkillStop()
        {
            if (OkayToDoSkillStop())
            {
                m_bDoingSkillStop = true;
                
                for (int reelIndex = 0; reelIndex < ACTUAL_PHYSICAL_REELS; ++reelIndex)
                {
                    slotRRDReels[reelIndex].iNextReelStop = (slotRRDReels[reelIndex].iFinalReelStop + SlotUtilityFunctions.GetSlotAdjustCount(m_eSlotType)) %
                                                               slotRRDReels[reelIndex].iMaxReelStop;
                    slotRRDReels[reelIndex].bOKToStopSpinning = true;
                    slotRRDReels[reelIndex].fNorvaTixEndTime = PhantomUtil.PhantomGetTimeMS();
                }
            }
        }
    }
}
