/*
 * Sets this slot game's screen rectangles, party favor regions, symbol ranks and pay table, and
 * runs the count-up sound and timers when a win is paid out. Each Init override calls its base
 * version first and then overwrites or adds game-specific values. PlayPayingOutSound turns the
 * win, measured against the bet, into a tier from 1 to 19. That tier picks the free-spins music
 * fade-in delay, and the method then starts the credit counter and the fade-in timer.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
	public partial class SuperJackpotPartySlotGame : TORVOVANFiveReelSlotGame
	{
		public override void InitButtons()
		{
			base.InitButtons();
			// The mouse-over, clickable and disabled rectangles of each paychart button (previous,
			// return, next) are identical, so all three states draw and hit-test in one place.
			this.paychartButtonPanelDrawRect = new PhantomRect(0.3359375f, 0.77416664f, 0.32734376f, 0.06111111f);
			this.paychartPrevButtonMODrawRect = new PhantomRect(0.3453125f, 0.7838889f, 0.0375f, 0.030555556f);
			this.paychartPrevButtonRect = new PhantomRect(0.3453125f, 0.7838889f, 0.0375f, 0.030555556f);
			this.paychartPrevButtonDisabledDrawRect = new PhantomRect(0.3453125f, 0.7838889f, 0.0375f, 0.030555556f);
			this.paychartReturnButtonMODrawRect = new PhantomRect(0.4421875f, 0.78249997f, 0.11484375f, 0.033333335f);
			this.paychartReturnButtonRect = new PhantomRect(0.4421875f, 0.78249997f, 0.11484375f, 0.033333335f);
			this.paychartReturnButtonDisabledDrawRect = new PhantomRect(0.4421875f, 0.78249997f, 0.11484375f, 0.033333335f);
			this.paychartNextButtonMODrawRect = new PhantomRect(0.61640626f, 0.7838889f, 0.0375f, 0.030555556f);
			this.paychartNextButtonRect = new PhantomRect(0.61640626f, 0.7838889f, 0.0375f, 0.030555556f);
			this.paychartNextButtonDisabledDrawRect = new PhantomRect(0.61640626f, 0.7838889f, 0.0375f, 0.030555556f);
		}

		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
			// Five favor regions fill indexes 0 to 4, so partyFavorRects must hold at least five
			// entries. The prize and whack setup calls come after these rectangles are assigned.
			this.partyFavorRects[0] = new PhantomRect(0.3515625f, 0.29444444f, 0.1171875f, 0.125f);
			this.partyFavorRects[1] = new PhantomRect(0.465625f, 0.3472222f, 0.0609375f, 0.18055555f);
			this.partyFavorRects[2] = new PhantomRect(0.5257813f, 0.29444444f, 0.1125f, 0.13055556f);
			this.partyFavorRects[3] = new PhantomRect(0.36484376f, 0.43611112f, 0.090625f, 0.119444445f);
			this.partyFavorRects[4] = new PhantomRect(0.53046876f, 0.4263889f, 0.103125f, 0.1388889f);
			this.SetupPresentPrizes();
			this.SetupFavorPrizes();
			this.InitWhackPooperAssets();
			// The bonus music starts looping at volume 0 and is left silent here.
			this.newBonusMusicSample.Loop();
			this.newBonusMusicSample.SetVolume(0f);
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			this.discoLoopSample.Loop();
			this.discoLoopSample.SetVolume(0f);
		}

		public override void ResetSpinBasedVariables()
		{
			// Clears both per-spin sound flags each time this runs. The base method is not called.
			this.balloonSoundPlayed = false;
			this.discoBallSoundPlayed = false;
		}

		public static string GetBonusStatsName(int iUniqueID)
		{
			// Only ID 0 has a stats name; every other ID yields an empty string.
			if (iUniqueID == 0)
			{
				return "Free Spins";
			}
			return string.Empty;
		}

		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			// Ranks 0 to 7 go to symbols 4, 10, 3, 9, 7, 0, 8, 1. Symbols 2, 5 and 6 get no rank
			// here, and their pay rows below are all zero.
			this.iSymbolRank[4] = 0;
			this.iSymbolRank[10] = 1;
			this.iSymbolRank[3] = 2;
			this.iSymbolRank[9] = 3;
			this.iSymbolRank[7] = 4;
			this.iSymbolRank[0] = 5;
			this.iSymbolRank[8] = 6;
			this.iSymbolRank[1] = 7;
			this.AddSymbolPay(0, 0, 0, 10, 30, 150);
			this.AddSymbolPay(1, 0, 0, 5, 15, 80);
			this.AddSymbolPay(2, 0, 0, 0, 0, 0);
			this.AddSymbolPay(3, 0, 0, 30, 100, 500);
			this.AddSymbolPay(4, 0, 10, 100, 500, 5000);
			this.AddSymbolPay(5, 0, 0, 0, 0, 0);
			this.AddSymbolPay(6, 0, 0, 0, 0, 0);
			this.AddSymbolPay(7, 0, 0, 15, 40, 200);
			this.AddSymbolPay(8, 0, 0, 5, 20, 100);
			this.AddSymbolPay(9, 0, 0, 20, 80, 400);
			this.AddSymbolPay(10, 0, 0, 50, 300, 1000);
		}

		public override void RenderPaylineLayer()
		{
			// The flag is set before the base render so the base pass sees it.
			this.highlighter.bForceSymbolClosed = true;
			base.RenderPaylineLayer();
		}

		public override void PlayPayingOutSound()
		{
			// Integer division of the total win by the per-line bet. A per-line bet of 0 throws
			// DivideByZeroException. Example: a win of 300 at 10 per line gives 30, which is above
			// 25, so the tier is 4.
			long winMultiple = this.GetTotalWinAmount() / this.m_iBetPerLine;
			int payTier = 0;
			if (winMultiple > 10000000L)
			{
				payTier = 19;
			}
			else if (winMultiple > 1500L)
			{
				payTier = 18;
			}
			else if (winMultiple > 1250L)
			{
				payTier = 17;
			}
			else if (winMultiple > 1000L)
			{
				payTier = 16;
			}
			else if (winMultiple > 800L)
			{
				payTier = 15;
			}
			else if (winMultiple > 520L)
			{
				payTier = 14;
			}
			else if (winMultiple > 281L)
			{
				payTier = 13;
			}
			else if (winMultiple > 241L)
			{
				payTier = 12;
			}
			else if (winMultiple > 201L)
			{
				payTier = 11;
			}
			else if (winMultiple > 161L)
			{
				payTier = 10;
			}
			else if (winMultiple > 129L)
			{
				payTier = 9;
			}
			else if (winMultiple > 97L)
			{
				payTier = 8;
			}
			else if (winMultiple > 65L)
			{
				payTier = 7;
			}
			else if (winMultiple > 41L)
			{
				payTier = 6;
			}
			else if (winMultiple > 33L)
			{
				payTier = 5;
			}
			else if (winMultiple > 25L)
			{
				payTier = 4;
			}
			else if (winMultiple > 17L)
			{
				payTier = 3;
			}
			else if (winMultiple > 9L)
			{
				payTier = 2;
			}
			else
			{
				payTier = 1;
			}
			// Shifts the tier by the total bet's share of the maximum total bet. With 30 lines at
			// a max of 100 each, the maximum is 3000: a bet above 2000 adds one tier and a bet
			// below 1000 removes one.
			if ((float)(this.m_iBetPerLine * this.m_iPaylinesBetCount) > (float)this.m_iNumberOfPaylines * (float)this.m_iMaxBetPerLine * 0.6666667f)
			{
				payTier++;
			}
			else if ((float)(this.m_iBetPerLine * this.m_iPaylinesBetCount) < (float)this.m_iNumberOfPaylines * (float)this.m_iMaxBetPerLine * 0.33333334f)
			{
				payTier--;
			}
			// Clamps the adjusted tier back into 1 to 19, which covers every case of the switch.
			if (payTier <= 0)
			{
				payTier = 1;
			}
			else if (payTier > 19)
			{
				payTier = 19;
			}
			switch (payTier)
			{
			case 1:
			// Tier 1 and any unmatched value share a zero delay.
			default:
				this.m_fFreeSpinsMusicFadeInDelay = 0f;
				break;
			case 2:
				this.m_fFreeSpinsMusicFadeInDelay = 0f;
				break;
			case 3:
				this.m_fFreeSpinsMusicFadeInDelay = 450f;
				break;
			case 4:
				this.m_fFreeSpinsMusicFadeInDelay = 900f;
				break;
			case 5:
				this.m_fFreeSpinsMusicFadeInDelay = 1200f;
				break;
			case 6:
				this.m_fFreeSpinsMusicFadeInDelay = 1500f;
				break;
			case 7:
				this.m_fFreeSpinsMusicFadeInDelay = 2400f;
				break;
			case 8:
				this.m_fFreeSpinsMusicFadeInDelay = 2800f;
				break;
			case 9:
				this.m_fFreeSpinsMusicFadeInDelay = 3500f;
				break;
			case 10:
				this.m_fFreeSpinsMusicFadeInDelay = 3700f;
				break;
			case 11:
				this.m_fFreeSpinsMusicFadeInDelay = 5400f;
				break;
			case 12:
				this.m_fFreeSpinsMusicFadeInDelay = 6800f;
				break;
			case 13:
				this.m_fFreeSpinsMusicFadeInDelay = 9800f;
				break;
			case 14:
				this.m_fFreeSpinsMusicFadeInDelay = 15500f;
				break;
			case 15:
				this.m_fFreeSpinsMusicFadeInDelay = 22250f;
				break;
			case 16:
				this.m_fFreeSpinsMusicFadeInDelay = 28000f;
				break;
			case 17:
				this.m_fFreeSpinsMusicFadeInDelay = 34000f;
				break;
			case 18:
				this.m_fFreeSpinsMusicFadeInDelay = 39500f;
				break;
			case 19:
				this.m_fFreeSpinsMusicFadeInDelay = 48000f;
				break;
			}
			// The count-up loop starts only when the win is at most 25 times the total bet.
			// Random.Range with int arguments excludes its upper bound, so it picks sample 0 or 1.
			if (this.GetTotalWinAmount() <= 25L * this.m_iBetPerLine * this.m_iPaylinesBetCount)
			{
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					this.bupSample[0].Loop();
				}
				else
				{
					this.bupSample[1].Loop();
				}
				this.m_bPlayingCountup = true;
			}
			this.m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
			// During free spins the counter counts up from the free-spin win total; otherwise it
			// counts up from the player's credits.
			if (this.m_bDoingFreeSpins)
			{
				this.m_iCreditCounterStartValue = this.m_i64FreeSpinWinAmount;
			}
			else
			{
				this.m_iCreditCounterStartValue = this.m_iCredits;
			}
			this.m_iCreditCounterWinValue = this.GetTotalWinAmount();
			// The fade-in timer starts at the same moment as the counter, so the tier's delay is
			// measured from this payout.
			this.m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
			this.m_bShouldDoFreeSpinMusicFadeIn = true;
		}
	}
}
