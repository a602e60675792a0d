/*
 * Draws the retail dashboard and drives the spin, pay-out sound and bonus-trigger behaviour for
 * this five-reel slot, overriding base-class hooks that the shared game loop calls. Free-spin mode
 * (m_bDoingFreeSpins) and the current bonus ID steer most branches: they pick text positions, wild
 * symbols, spin staggers, music and meter animations. PlayPayingOutSound sets up the credit
 * counter and a music fade-in delay that StopCreditCounterLoop later ends with a stinger.
 * TriggerBonus sets the bonus-triggered state and then runs InitBonusTriggered, which for the
 * cascade bonus repays the lines and queues the winning symbols to fade out.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.InvadersFromPlanetMoolah
{
	public partial class InvadersFromPlanetMoolahSlotGame : TORVOVANFiveReelSlotGame
	{

		/// <summary>
		/// Does nothing unless the retail dashboard flag is set. It places the credit, bet and win
		/// fields, then writes and draws them on every call.
		/// </summary>
		public override void RenderCreditAndBetInformation()
		{
			if(TORVOVANFiveReelSlotGame.CONFIG_ShowRetailDashboardText)
			{
				// Free spins use their own field positions. When the bonus ID is 0, a second set
				// of positions replaces them straight away, so only the last calls take effect.
				if(m_bDoingFreeSpins)
				{
					creditsText.SetAnchorPosition(new PhantomPoint(0.4828125f, 0.82361114f));
					betText.SetAnchorPosition(new PhantomPoint(0.59648436f, 0.82361114f));
					winText.SetAnchorPosition(new PhantomPoint(0.71132815f, 0.82361114f));

					if(GetCurrentBonusID()==0)
					{
						creditsText.SetAnchorPosition(new PhantomPoint(0.3f,0.75f));
						betText.SetAnchorPosition(new PhantomPoint(0.725f,0.75f));
						winText.SetAnchorPosition(new PhantomPoint(0.725f, 0.8f));
					}
				}
				else
				{
					creditsText.SetAnchorPosition(new PhantomPoint(0.434375f, 0.82222223f));
					betText.SetAnchorPosition(new PhantomPoint(0.5480469f, 0.82222223f));
					winText.SetAnchorPosition(new PhantomPoint(0.6628906f, 0.82222223f));
				}

				creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				creditsText.Draw();

				// The shown bet is the per-line bet times the number of lines bet. For example, 5
				// per line on 20 lines shows 100.
				betText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine*m_iPaylinesBetCount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				betText.Draw();

				string winAmount;

				// In base play the field shows the last spin's win. During free spins it shows the
				// amount won so far in the feature instead.
				if(!m_bDoingFreeSpins)
				{
					winAmount = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				}
				else
				{
					winAmount = PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				}

				winText.SetText(winAmount);
				winText.Draw();
			}
		}

		public override void RenderDashboardInformationText()
		{
			drawDenom = TORVOVANFiveReelSlotGame.CONFIG_ShowRetailDashboardText;

			// The denomination badge is drawn only in base play, only with the dashboard flag on,
			// and only when the bonus ID is not 0. The current denomination is matched to a badge
			// by its index in denomValues.
			if(!m_bDoingFreeSpins && drawDenom && GetCurrentBonusID()!=0)
			{
				// When denomFixedAtOneCent is set, the index lookup is skipped and the one-cent
				// badge is drawn.
				if(!denomFixedAtOneCent)
				{
					if(m_eCurrentDenomination == denomValues[0])
						pDenom1Cent_Texture.DrawMid(0.6929687f, 0.74444443f);
					else if(m_eCurrentDenomination == denomValues[1])
						pDenom2Cents_Texture.DrawMid(0.6929687f, 0.74444443f);
					else if(m_eCurrentDenomination == denomValues[2])
						pDenom3Cents_Texture.DrawMid(0.6929687f, 0.74444443f);
					else if(m_eCurrentDenomination == denomValues[3])
						pDenom5Cents_Texture.DrawMid(0.6929687f, 0.74444443f);
					else if(m_eCurrentDenomination == denomValues[4])
						pDenom10Cents_Texture.DrawMid(0.6929687f, 0.74444443f);
					else if(m_eCurrentDenomination == denomValues[5])
					{
					}
					else if(m_eCurrentDenomination == denomValues[6])
						pDenom20Cents_Texture.DrawMid(0.6929687f, 0.74444443f);
					else if(m_eCurrentDenomination == denomValues[7])
						pDenom25Cents_Texture.DrawMid(0.6929687f, 0.74444443f);
					else if(m_eCurrentDenomination == denomValues[8])
						pDenom50Cents_Texture.DrawMid(0.6929687f, 0.74444443f);
					else if(m_eCurrentDenomination == denomValues[9])
						pDenom1_Texture.DrawMid(0.6929687f, 0.74444443f);
					else if(m_eCurrentDenomination == denomValues[10])
						pDenom2_Texture.DrawMid(0.6929687f, 0.74444443f);
					else if(m_eCurrentDenomination == denomValues[11])
						pDenom5_Texture.DrawMid(0.6929687f, 0.74444443f);
					else if(m_eCurrentDenomination == denomValues[12])
						pDenom10_Texture.DrawMid(0.6929687f, 0.74444443f);
					else if(m_eCurrentDenomination == denomValues[13])
						pDenom25_Texture.DrawMid(0.6929687f, 0.74444443f);
					else if(m_eCurrentDenomination == denomValues[14])
						pDenom50_Texture.DrawMid(0.6929687f, 0.74444443f);
					else if(m_eCurrentDenomination == denomValues[15])
						pDenom100_Texture.DrawMid(0.6929687f, 0.74444443f);
					else if(m_eCurrentDenomination == denomValues[16])
						pDenom500_Texture.DrawMid(0.6929687f, 0.74444443f);
				}
				else
					pDenom1Cent_Texture.DrawMid(0.6929687f, 0.74444443f);
			}
			// The message line is chosen in this order: the current winning line's text and colour
			// while payouts show, then "BONUS!" for either trigger state, then "Good Luck!" while
			// base reels spin, then the free-spin notice, and otherwise blank.
			if(m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
			{
				messageTextSprite.SetText(currentWinningLines[m_iCurrentWinningLineIndex].text);
				messageTextSprite.SetColor(currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
			}
			else if(m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				messageTextSprite.SetText("BONUS!");
				messageTextSprite.SetColor(new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if(m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
				messageTextSprite.SetText("BONUS!");
				messageTextSprite.SetColor(new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if(m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
			{
				messageTextSprite.SetText("Good Luck!");
				messageTextSprite.SetColor(new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if(m_bDoingFreeSpins)
			{
				messageTextSprite.SetText("Bonus Reels In Play");
				messageTextSprite.SetColor(new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else
			{
				messageTextSprite.SetText("");
				messageTextSprite.SetColor(new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}

			// The sprite is updated before it is drawn, so text set this frame appears this frame.
			messageTextSprite.Update();
			messageTextSprite.Draw();
		}

		/// <summary>
		/// Free spins report FS_WILD_A as the wild, while base play reports WILD_A, the wilds
		/// each mode's strips hold.
		/// </summary>
		public override int GetWildSymbol()
		{
			if(m_bDoingFreeSpins)
				return PLANET_MOOLAH_SYMBOL_FS_WILD_A;
			else
				return PLANET_MOOLAH_SYMBOL_WILD_A;
		}

		/// <summary>
		/// This and the next three getters, and GetJackpotPaySymbol, return -1 instead of a symbol
		/// index.
		/// </summary>
		public override int GetScatterSymbol()
		{
			return -1;
		}

		public override int GetBonusSymbol()
		{
			return -1;
		}

		public override int GetFreeSpinSymbol()
		{
			return -1;
		}

		public override int GetOnReelsSpecialSymbol()
		{
			return -1;
		}

        /// <summary>
        /// The last symbol follows the same mode split as GetWildSymbol: WILD_C in base play and
        /// FS_WILD_C in free spins.
        /// </summary>
        public override int GetLastSymbol()
        {
            if(m_bDoingFreeSpins)
            {
				return PLANET_MOOLAH_SYMBOL_FS_WILD_C;
            }
			else
			{
				return PLANET_MOOLAH_SYMBOL_WILD_C;
			}
		}

		/// <summary>
		/// Both modes report 16 symbols.
		/// </summary>
		public override int GetSymbolCount()
		{
			if(m_bDoingFreeSpins)
			{
				return 16;
			}
			else
			{
				return 16;
			}
		}

		/// <summary>
		/// Once iConsecutiveCollapse is above zero, a cascade has already paid, so the text adds
		/// "More". For example, 40 gives "40 More Credits Won".
		/// </summary>
		public override string GetLinePayText(int paylineIndex, long creditsWon)
		{
			if(iConsecutiveCollapse>0)
				return creditsWon + " More Credits Won";
			else
				return creditsWon + " Credits Won";
		}

		public override int GetJackpotPaySymbol()
		{
			return -1;
		}

        /// <summary>
        /// The spin-started event goes out before any reel moves. It is marked free when the game
        /// is in free spins or the spin was not paid for.
        /// </summary>
        public override void SetAllReelsToSpin()
        {
			SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxBet(), m_bDoingFreeSpins || !PaidForSpin(), GetTotalFeatureBet(), m_iLinesPerBet));

            for(int j = 0; j < m_iNumberOfReels; j++)
            {
                // A cheat spin lands each reel on its iCheatSymbols stop, and reel starts are
                // spaced 150 ms apart. Normal spins pick a random stop and space reels 10 ms
                // apart, or 5 ms during free spins. Insta-spin moves each reel to its stop with no
                // animation.
                if(bShouldNextSpinBeCheat)
				{
					slotReels[j].SpinReel(PhantomUtil.PhantomGetTimeMS() + (150 * j), GetNorvaTixDuration(j), iCheatSymbols[j], NorvaTixDirections.FORWARDS);
				}
				else if(!bInstaSpinsEnabled)
				{
					if(!m_bDoingFreeSpins)
					{
						slotReels[j].SpinReel(PhantomUtil.PhantomGetTimeMS() + (10 * j), GetNorvaTixDuration(j), UnityEngine.Random.Range(0, slotReels[j].GetNumberOfStops()), NorvaTixDirections.FORWARDS);
					}
					else
					{
						slotReels[j].SpinReel(PhantomUtil.PhantomGetTimeMS() + (5 * j), GetNorvaTixDuration(j), UnityEngine.Random.Range(0, slotReels[j].GetNumberOfStops()), NorvaTixDirections.FORWARDS);
					}
				}
				else
				{
					slotReels[j].SetReelPosition(UnityEngine.Random.Range(0, slotReels[j].GetNumberOfStops()));
				}
            }

			// The cheat flag is cleared after the loop, so a cheat affects one spin only.
			bShouldNextSpinBeCheat = false;

            PlaySlotSoundEffect(SoundTypes.LEVER_PULL);

			// This flag is set on reels 0 to 4 by a fixed count, not by m_iNumberOfReels.
			for (int i = 0; i < 5; i++)
			{
				slotReels[i].bAlwaysAdjustWhenStopping = true;
			}

			// Spin music plays only in base play with storyboardOn. UnityEngine.Random.Range with
			// integer bounds excludes 5, so the pick is one of the first five norvaTixSounds.
			if(!m_bDoingFreeSpins && storyboardOn)
			{
				switch (UnityEngine.Random.Range(0, 5))
				{
					case 0:
						spinMusic = norvaTixSounds[0];
						break;
					case 1:
						spinMusic = norvaTixSounds[1];
						break;
					case 2:
						spinMusic = norvaTixSounds[2];
						break;
					case 3:
						spinMusic = norvaTixSounds[3];
						break;
					case 4:
						spinMusic = norvaTixSounds[4];
						break;
				}
				spinMusic.Play();
			}
		}

		/// <summary>
		/// The total win is divided by the per-line bet and compared against thresholds to get a
		/// scale step. A higher step gives a longer free-spin music fade-in delay. The step also
		/// moves up one when the total bet is above two thirds of the maximum, and down one when it
		/// is below one third.
		/// </summary>
		public override void PlayPayingOutSound()
		{
			long lTotalWinAmount = GetTotalWinAmount()/m_iBetPerLine;

			int iWinScale = 0;
			if(lTotalWinAmount > 10000000)
				iWinScale = PLANET_MOOLAH_SYMBOL_FS_DOG;
			else if(lTotalWinAmount > 1500)
				iWinScale = PLANET_MOOLAH_SYMBOL_FS_GAL;
			else if(lTotalWinAmount > 1250)
				iWinScale = PLANET_MOOLAH_SYMBOL_FS_OLDMAN;
			else if(lTotalWinAmount > 1000)
				iWinScale = 16;
			else if(lTotalWinAmount > 800)
				iWinScale = PLANET_MOOLAH_SYMBOL_WILD_C;
			else if(lTotalWinAmount > 520)
				iWinScale = PLANET_MOOLAH_SYMBOL_WILD_B;
			else if(lTotalWinAmount > 281)
				iWinScale = PLANET_MOOLAH_SYMBOL_WILD_A;
			else if(lTotalWinAmount > 241)
				iWinScale = PLANET_MOOLAH_SYMBOL_TRUCK;
			else if(lTotalWinAmount > 201)
				iWinScale = PLANET_MOOLAH_SYMBOL_SHACK;
			else if(lTotalWinAmount > 161)
				iWinScale = PLANET_MOOLAH_SYMBOL_MAILBOX;
			else if(lTotalWinAmount > 129)
				iWinScale = 9;
			else if(lTotalWinAmount > 97)
				iWinScale = 8;
			else if(lTotalWinAmount > 65)
				iWinScale = 7;
			else if(lTotalWinAmount > 41)
				iWinScale = 6;
			else if(lTotalWinAmount > 33)
				iWinScale = 5;
			else if(lTotalWinAmount > 25)
				iWinScale = 4;
			else if(lTotalWinAmount > 17)
				iWinScale = 3;
			else if(lTotalWinAmount > 9)
				iWinScale = 2;
			else
				iWinScale = 1;

			//Alter the music scale based on Bet per line
			if((m_iBetPerLine * m_iPaylinesBetCount) > (m_iNumberOfPaylines * m_iMaxBetPerLine)*0.6666666666f)
			{
				//Bump the music scale up a notch
				iWinScale++;
			}
			else if((m_iBetPerLine * m_iPaylinesBetCount) < (m_iNumberOfPaylines * m_iMaxBetPerLine)*0.3333333333f)
			{
				//Bump the music scale down a notch
				iWinScale--;
			}
			
			// The step is clamped to between 1 and the FS_DOG value. Worked example: a win of 30
			// times the line bet gives step 4. With a bet above two thirds of the maximum this
			// becomes 5, so the delay is 1200.
			if(iWinScale <= 0)
				iWinScale = 1;
			else if(iWinScale > PLANET_MOOLAH_SYMBOL_FS_DOG)
				iWinScale = PLANET_MOOLAH_SYMBOL_FS_DOG;

			// Steps 1 and 2, and any value not listed, give no delay. From step 3 the delay grows,
			// reaching 48000 at step 19.
			switch(iWinScale)
			{
				case 1:
				default:
					m_fFreeSpinsMusicFadeInDelay = 0.0f;
					break;
				case 2:
					m_fFreeSpinsMusicFadeInDelay = 0.0f;
					break;
				case 3:
					m_fFreeSpinsMusicFadeInDelay = 450.0f;
					break;
				case 4:
					m_fFreeSpinsMusicFadeInDelay = 900.0f;
					break;
				case 5:
					m_fFreeSpinsMusicFadeInDelay = 1200.0f;
					break;
				case 6:
					m_fFreeSpinsMusicFadeInDelay = 1500.0f;
					break;
				case 7:
					m_fFreeSpinsMusicFadeInDelay = 2400.0f;
					break;
				case 8:
					m_fFreeSpinsMusicFadeInDelay = 2800.0f;
					break;
				case 9:
					m_fFreeSpinsMusicFadeInDelay = 3500.0f;
					break;
				case 10:
					m_fFreeSpinsMusicFadeInDelay = 3700.0f;
					break;
				case 11:
					m_fFreeSpinsMusicFadeInDelay = 5400.0f;
					break;
				case 12:
					m_fFreeSpinsMusicFadeInDelay = 6800.0f;
					break;
				case 13:
					m_fFreeSpinsMusicFadeInDelay = 9800.0f;
					break;
				case 14:
					m_fFreeSpinsMusicFadeInDelay = 15500.0f;
					break;
				case 15:
					m_fFreeSpinsMusicFadeInDelay = 22250.0f;
					break;
				case 16:
					m_fFreeSpinsMusicFadeInDelay = 28000.0f;
					break;
				case 17:
					m_fFreeSpinsMusicFadeInDelay = 34000.0f;
					break;
				case 18:
					m_fFreeSpinsMusicFadeInDelay = 39500.0f;
					break;
				case 19:
					m_fFreeSpinsMusicFadeInDelay = 48000.0f;
					break;
			}

			// The base bang-up loop runs in base play and the bonus loop in free spins.
			// StopCreditCounterLoop stops whichever of the two is playing.
			if(!m_bDoingFreeSpins)
				m_pNewBangupLoop.Loop();
			else
				m_pBonusBangupLoop.Loop();

			m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
			// The counter counts from the free-spin total during free spins, otherwise from the
			// credit meter. In both cases it counts toward the total win. The time stamps taken
			// here are the reference points for the counter and the music fade-in.
			if(m_bDoingFreeSpins)
				m_iCreditCounterStartValue = m_i64FreeSpinWinAmount;
			else
				m_iCreditCounterStartValue = m_iCredits;
			m_iCreditCounterWinValue = GetTotalWinAmount();
			m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
			m_bShouldDoFreeSpinMusicFadeIn = true;
		}

		/// <summary>
		/// Each loop is checked on its own. Any loop that is playing is stopped and followed by its
		/// matching stinger.
		/// </summary>
		public override void StopCreditCounterLoop()
		{
			if(m_pNewBangupLoop.IsPlaying())
			{
				m_pNewBangupLoop.Stop();
				m_pNewBangupStinger.Play();
			}

			if(m_pBonusBangupLoop.IsPlaying())
			{
				m_pBonusBangupLoop.Stop();
				m_pBonusBangupStinger.Play();
			}
		}

		public override void StopFreeSpinMusic()
		{
			// The free-spin music fades out over 1500 only if the sample exists and channel 0 is
			// playing.
			if(m_pSampleFreeSpinMusic != null && m_pSampleFreeSpinMusic.IsPlaying(0))
				m_pSampleFreeSpinMusic.SetFadeOut(1500f, 100, 8);
		}

		public override PhantomSample GetStoryboardMusicFilename()
		{
			return null;
		}

		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return m_pFSTheme;
		}

		public override void PlaySymbolLandingSound(int reel, int row)
		{
			base.PlaySymbolLandingSound(reel, row);
		}

		/// <summary>
		/// Returns true when any winning payline touches one of the three (reel, row) spots tied to
		/// the cow index. Any index outside 0 to 4 returns false.
		/// </summary>
		public bool CowWillRemoveSymbol(int cow)
		{
			bool willRemove = false;
			// Each cow covers one spot in each of rows 1 to 3. Across the five cows, every reel
			// appears once per row, so the fifteen spots are split with no overlap.
			switch(cow)
			{
				case 0:   
				if(DoesAWinningPaylineTouchSymbolSpot(2, 1))
				{
					willRemove = true;
				}
				if(DoesAWinningPaylineTouchSymbolSpot(0, 2))
				{
					willRemove = true;
				}
				if(DoesAWinningPaylineTouchSymbolSpot(4, 3))
				{
					willRemove = true;
				}
				break;

				case 1:   
				if(DoesAWinningPaylineTouchSymbolSpot(0, 1))
				{
					willRemove = true;
				}
				if(DoesAWinningPaylineTouchSymbolSpot(3, 2))
				{
					willRemove = true;
				}
				if(DoesAWinningPaylineTouchSymbolSpot(1, 3))
				{
					willRemove = true;
				}
				break;

				case 2:   
				if(DoesAWinningPaylineTouchSymbolSpot(1, 1))
				{
					willRemove = true;
				}
				if(DoesAWinningPaylineTouchSymbolSpot(2, 2))
				{
					willRemove = true;
				}
				if(DoesAWinningPaylineTouchSymbolSpot(0, 3))
				{
					willRemove = true;
				}
				break;

				case 3:   
				if(DoesAWinningPaylineTouchSymbolSpot(4, 1))
				{
					willRemove = true;
				}
				if(DoesAWinningPaylineTouchSymbolSpot(1, 2))
				{
					willRemove = true;
				}
				if(DoesAWinningPaylineTouchSymbolSpot(3, 3))
				{
					willRemove = true;
				}
				break;

				case 4:   
				if(DoesAWinningPaylineTouchSymbolSpot(3, 1))
				{
					willRemove = true;
				}
				if(DoesAWinningPaylineTouchSymbolSpot(4, 2))
				{
					willRemove = true;
				}
				if(DoesAWinningPaylineTouchSymbolSpot(2, 3))
				{
					willRemove = true;
				}
				break;
			}

			return(willRemove);
		}

        public override void InitBonusTriggered()
        {
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();

			// Bonus ID 0 resets the free-spin win and plays the announcer. Unless insta-spin is
			// on, it also blinks every lit meter tile.
			if(GetCurrentBonusID()==0)
			{
				m_i64FreeSpinWinAmount = 0;
				m_pAnnouncer.Play();

				if(!bInstaSpinsEnabled)
				{
					// Each tile fades in and out every 200 ms until 1000 ms and is then held by a
					// 3000 ms dummy action. The newest tile, at index iConsecutiveCollapse-1,
					// fades back in at 1200 ms so that it ends lit.
					for(int i=0; i<iConsecutiveCollapse; i++)
					{
						m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 25f);
						m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+200, 1.0f, 0.0f, 25f);
						m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+400, 0.0f, 1.0f, 25f);
						m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+600, 1.0f, 0.0f, 25f);
						m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+800, 0.0f, 1.0f, 25f);
						m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+1000, 1.0f, 0.0f, 25f);
						m_pBonusMeterTilesSprite[i].QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 3000f);
					}
					m_pBonusMeterTilesSprite[iConsecutiveCollapse-1].QueueFade(PhantomUtil.PhantomGetTimeMS()+1200, 0.0f, 1.0f, 25f);
				}
			}
			
			// Bonus ID 4 runs the same blink at twice the speed, with 100 ms steps, a 600 ms hold
			// and the newest tile relit at 600 ms.
			if(GetCurrentBonusID()==4 && !bInstaSpinsEnabled)
			{
				for(int i=0; i<iConsecutiveCollapse; i++)
				{
					m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 25f);
					m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+100, 1.0f, 0.0f, 25f);
					m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+200, 0.0f, 1.0f, 25f);
					m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+300, 1.0f, 0.0f, 25f);
					m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+400, 0.0f, 1.0f, 25f);
					m_pBonusMeterTilesSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS()+500, 1.0f, 0.0f, 25f);
					m_pBonusMeterTilesSprite[i].QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 600f);
				}
				m_pBonusMeterTilesSprite[iConsecutiveCollapse-1].QueueFade(PhantomUtil.PhantomGetTimeMS()+600, 0.0f, 1.0f, 25f);
			}

			if(GetCurrentBonusID()==(int)BonusIDs.PLANET_MOOLAH_BONUS_2)
			{
				// One more cascade in a row: the cascade sprites take the reels' symbols, the
				// winning ones fade out, and UpdateBonus drops the rest into the gaps. The queue
				// cleared the winning lines before this, so they are worked out again first.
				ClearWinningLines();
				// Paying the lines again sets both the collapse count and the winning lines that
				// the fade loop below reads.
				DoPaylinePayouts();
				iConsecutiveCollapse++;
				bCollapsedSymbols = false;
				// Sprite row 0 maps to symbol row 1, so the loops cover the three visible rows.
				// Every sprite starts fully shown on its reel symbol, and only spots touched by a
				// winning line fade. Under insta-spin they fade at once instead of over 250 ms.
				for(int reel = 0; reel < 5; reel++)
				{
					for(int row = 0; row < 3; row++)
					{
						m_pCascadeSymbolSprite[reel, row].SetFadeLevel(1.0f);
						m_pCascadeSymbolSprite[reel, row].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, row + 1, m_eSlotType));
						m_pCascadeSymbolSprite[reel, row].SetCurrentTile(GetCascadeSymbolTile(reel, row + 1));
						if(DoesAWinningPaylineTouchSymbolSpot(reel, row + 1))
						{
							if(bInstaSpinsEnabled)
							{
								m_pCascadeSymbolSprite[reel, row].SetFadeLevel(0.0f);
							}
							else
							{
								m_pCascadeSymbolSprite[reel, row].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250.0f);
							}
						}
					}
				}
				// The lines are cleared again once the fades are queued, so the wins recomputed
				// above are not left in the winning-line list.
				ClearWinningLines();
			}
		}

        /// <summary>
        /// The bonus win is zeroed before InitBonusTriggered runs, so the cascade payout there
        /// starts from zero.
        /// </summary>
        public override void TriggerBonus()
        {
            m_eGameState = GameStates.SHOWING_BONUS_TRIGGERED;
			m_i64BonusWinAmount = 0;
			InitBonusTriggered();

			if(GetCurrentBonusID()!=0)
			{
				// When the bonus has a positive trigger display time, the triggering line's
				// symbols animate. Otherwise the state timer is zeroed and the triggered state is
				// updated at once.
				if(m_CurrentBonusStack.Last().fTimeToShowTriggered>0)
				{                
					RestartSymbolAnimations();
					SetTriggeredBonusSymbolsToAnimate(m_CurrentBonusStack.Last().line);
				}
				else
				{
					m_fStateUpdateTimer = 0;
					UpdateBonusTriggeredState();
				}
			}

	        // The payline change time and the state timer are reset last. This resets the state
	        // timer again after the zeroed timer used in the branch above.
	        paylineRenderer.SetLastPaylineChangedTime();
			m_bChangedPaylines = true;
			m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }

	}
}
