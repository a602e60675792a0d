/*
 * Sets up the Crystal Forest slot's betting, reel probabilities, per-focus graphics, particle
 * cleanup and the timed free-spin credit count-up. The reel-probability methods call the base
 * setup first and then pass the reels to mathModel, so mathModel must be assigned beforehand.
 * UpdateFreeSpinsPayingOutState is meant to be called repeatedly: it moves credits from
 * m_i64CreditsToPayout into the win meters a slice at a time, then waits before checking the
 * payout status. The focus methods attach tilemaps, fonts and particle systems to sprites that
 * already exist.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.CrystalForest
{
	public partial class CrystalForestSlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// Static fields are shared by every instance, so a change made in one game's setup is seen
		/// by all of them.
		/// </summary>
		public static int CrystalForestBundleVersion = 1;
		/// <summary>
		/// Defaults to true; SDSlotCrystalForestGameController sets it to false in Awake.
		/// </summary>
		public static bool Config_BoxTitleMeters = true;
		public static int CRYSTAL_FOREST_NUMBER_OF_COUNTER_LOOPS = 3;
		public static int CRYSTAL_FOREST_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
		public static int CRYSTAL_FOREST_NUMBER_OF_BONUS_TRIGGERS = 3;
		protected static int METER_STATE_UNLOCKED = 1;
		protected static int METER_STATE_STARTING = 2;

		/// <summary>
		/// Pays out at most one slice per call, with at least 15 ms between slices, then waits 2000
		/// ms after the last slice before CheckPayoutStatus.
		/// </summary>
		public override void UpdateFreeSpinsPayingOutState()
		{
			// Insta-spins move the whole payout at once and zero both timers. The 15 ms gate then
			// passes and, with nothing left and paylines marked shown, the 2000 ms wait against a
			// zero timestamp normally passes, so CheckPayoutStatus runs in this same call.
			if (this.bInstaSpinsEnabled)
			{
				this.m_fCreditPaidOutTimer = 0f;
				this.m_iWinAmount += this.m_i64CreditsToPayout;
				this.m_i64FreeSpinWinAmount += this.m_i64CreditsToPayout;
				this.m_i64CreditsToPayout = 0L;
				this.m_bShownAllWinningPaylines = true;
				this.m_fStateUpdateTimer = 0f;
			}
			if (PhantomUtil.PhantomGetTimeMS() - this.m_fCreditPaidOutTimer > 15f)
			{
				if (this.m_i64CreditsToPayout > 0L)
				{
					// By default the whole remainder is paid in one slice; a positive
					// m_fFreeSpinsMusicFadeInDelay turns this into a timed count-up.
					long creditsThisTick = this.m_i64CreditsToPayout;
					double progress = 0.0;
					if (this.m_fFreeSpinsMusicFadeInDelay > 0f)
					{
						// Progress is the elapsed share of m_fFreeSpinsMusicFadeInDelay since
						// m_fCreditCounterStartTime, clamped to 0..1 below.
						progress = (PhantomUtil.PhantomGetTimeMS() - this.m_fCreditCounterStartTime) / (double)this.m_fFreeSpinsMusicFadeInDelay;
					}
					if (progress > 1.0)
					{
						progress = 1.0;
					}
					else if (progress < 0.0)
					{
						progress = 0.0;
					}
					if (this.m_fFreeSpinsMusicFadeInDelay > 0f)
					{
						// The slice is whatever brings the free-spin total up to start + progress
						// * win. Example: start 100, win 400, delay 2000 ms, 500 ms elapsed gives
						// progress 0.25 and a target of 200; with 150 already counted, 50 credits
						// are paid.
						creditsThisTick = (long)(progress * (double)this.m_iCreditCounterWinValue + (double)this.m_iCreditCounterStartValue - (double)this.m_i64FreeSpinWinAmount);
					}
					// A slice larger than what remains is capped at the remainder, so
					// m_i64CreditsToPayout never drops below zero here.
					if (this.m_i64CreditsToPayout >= creditsThisTick)
					{
						this.m_iWinAmount += creditsThisTick;
						this.m_i64FreeSpinWinAmount += creditsThisTick;
						this.m_i64CreditsToPayout -= creditsThisTick;
					}
					else
					{
						this.m_iWinAmount += this.m_i64CreditsToPayout;
						this.m_i64FreeSpinWinAmount += this.m_i64CreditsToPayout;
						this.m_i64CreditsToPayout = 0L;
					}
					// Records when the last slice was paid; the 2000 ms wait is measured from
					// this.
					this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				}
				else
				{
					this.pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
					this.bShowingWinAnimation = false;
					this.StopCreditCounterLoop();
					// While paylines are still being shown, the timer keeps being reset, so the
					// payout check waits until they are done.
					if (!this.m_bShownAllWinningPaylines)
					{
						this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					}
					if (PhantomUtil.PhantomGetTimeMS() - this.m_fStateUpdateTimer > 2000f)
					{
						this.CheckPayoutStatus();
					}
				}
				this.m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
			this.UpdateMusicFreeSpinsPayingOutState();
		}

		public override void DoPlayRepeatBet()
		{
			base.DoPlayRepeatBet();
			this.m_iMaxRepeatPlayState = 2;
			this.playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
		}

		public override void DoMaxBet()
		{
			// Max bet is ignored while the pay charts are on screen.
			if (this.m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				return;
			}
			base.DoMaxBet();
			this.m_iMaxRepeatPlayState = 2;
			this.playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
		}

		public override void DoBetOneCredit()
		{
			base.DoBetOneCredit();
		}

		public override void DoBetOneLessCredit()
		{
			base.DoBetOneLessCredit();
		}

		/// <summary>
		/// Empty override, so this call changes nothing for this game.
		/// </summary>
		public override void DoBetOnePayline()
		{
		}

		public override void DoBetOneLessPayline()
		{
		}

		/// <summary>
		/// The base setup runs first and mathModel second, so the model's values are applied last;
		/// mathModel must be non-null.
		/// </summary>
		private void SetReelProbs()
		{
			base.InitReelProbs();
			this.mathModel.InitReelProbs(this.slotReels);
		}

		private void SetFreeSpinReelProbs()
		{
			base.InitFreeSpinReelProbs();
			this.mathModel.InitFreeSpinReelProbs(this.slotReels);
		}

		private void RandomizeReelPositions()
		{
			for (int i = 0; i < this.m_iNumberOfReels; i++)
			{
				// The upper bound of Random.Range(int, int) is exclusive, so positions run from 0
				// to GetNumberOfStops() - 1 inclusive.
				this.slotReels[i].SetReelPosition(UnityEngine.Random.Range(0, this.slotReels[i].GetNumberOfStops()));
			}
		}

		public override void InitReelProbs()
		{
			this.SetReelProbs();
		}

		public override void InitFreeSpinReelProbs()
		{
			this.SetFreeSpinReelProbs();
		}

		/// <summary>
		/// Needs at least 28 animatingSymbols entries. Only indices 0, 13, 14 and 27 get a second
		/// tilemap (jackpot, wild, free-spin jackpot, free-spin wild); the rest get null.
		/// </summary>
		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();
			this.animatingSymbols[0].SetPhantomTileMap(this.m_pStaticSymbolTilemap, this.m_pJackpotSymbolTilemap);
			this.animatingSymbols[1].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[2].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[3].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[4].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[5].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[6].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[7].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[8].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[9].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[10].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[11].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[12].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[13].SetPhantomTileMap(this.m_pStaticSymbolTilemap, this.m_pWildSymbolTilemap);
			this.animatingSymbols[14].SetPhantomTileMap(this.m_pStaticSymbolTilemap, this.m_pFSJackpotSymbolTilemap);
			this.animatingSymbols[15].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[16].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[17].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[18].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[19].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[20].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[21].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[22].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[23].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[24].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[25].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[26].SetPhantomTileMap(this.m_pStaticSymbolTilemap, null);
			this.animatingSymbols[27].SetPhantomTileMap(this.m_pStaticSymbolTilemap, this.m_pFSWildSymbolTilemap);
			// One crystal animation per reel; the same crystal tilemap is passed for both
			// arguments.
			for (int i = 0; i < 5; i++)
			{
				this.m_pCrystalsAnimTilemap[i].SetPhantomTileMap(this.m_pCrystalsTilemap[i], this.m_pCrystalsTilemap[i]);
			}
		}

		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();
			this.torvovanMessageCenterText.SetFont(this.m_pCrystalForestMessageFont);
			this.creditsText.SetFont(this.pFont_MeterFontsUpdated);
			this.betText.SetFont(this.pFont_MeterFontsUpdated);
			this.winText.SetFont(this.pFont_MeterFontsUpdated);
		}

		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();
			// Cascade sprites form a 5-by-3 grid, reels by rows, and all use the static symbol
			// tilemap.
			for (int i = 0; i < 5; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					this.m_pCascadeSymbolSprite[i, j].SetPhantomTileMap(this.m_pStaticSymbolTilemap);
				}
			}
			// Eight bonus-meter tiles: three crystal stages, then the 7, 10, 15, 25 and 50
			// free-play tiles.
			this.m_pBonusMeterTilesSprite[0].SetPhantomTileMap(this.m_pBonusMeterCrystal1Tilemap);
			this.m_pBonusMeterTilesSprite[1].SetPhantomTileMap(this.m_pBonusMeterCrystal2Tilemap);
			this.m_pBonusMeterTilesSprite[2].SetPhantomTileMap(this.m_pBonusMeterCrystal3Tilemap);
			this.m_pBonusMeterTilesSprite[3].SetPhantomTileMap(this.m_pBonusMeter7FreeplaysTilemap);
			this.m_pBonusMeterTilesSprite[4].SetPhantomTileMap(this.m_pBonusMeter10FreeplaysTilemap);
			this.m_pBonusMeterTilesSprite[5].SetPhantomTileMap(this.m_pBonusMeter15FreeplaysTilemap);
			this.m_pBonusMeterTilesSprite[6].SetPhantomTileMap(this.m_pBonusMeter25FreeplaysTilemap);
			this.m_pBonusMeterTilesSprite[7].SetPhantomTileMap(this.m_pBonusMeter50FreeplaysTilemap);
			this.m_pPlaysLeftTextSprite.SetFont(this.m_pPlaysLeftFontSCALED);
			this.m_pFreeSpinPlaysRemainSprite.SetPhantomTileMap(this.m_pFreeSpinPlaysRemainingTilemap);
			this.m_pBonusTriggerFontSprite.SetFont(this.m_pBonusTriggerFont);
			this.m_pBonusCreditsWonFontSprite.SetFont(this.m_pBonusCreditsWonFont);
			this.m_pTransitionBackgroundSprite.SetPhantomTileMap(this.m_pTransitionButtonTilemap);
			this.m_pTransitionButtonSprite.SetParticleSystem(this.m_pStartBonusParticleSystem);
			this.m_pCreditsWonButtonSprite.SetParticleSystem(this.m_pCreditsWonParticleSystem);
			this.m_pMoreCreditsWonButtonSprite.SetParticleSystem(this.m_pMoreFreePlaysParticleSystem);
			for (int i = 0; i < 5; i++)
			{
				this.pSprite_CrystalAnimations[i].SetAnimatingTileMap(this.m_pCrystalsAnimTilemap[i]);
			}
			this.m_pCrystalFxSprite.SetPhantomTileMap(this.m_pCrystalFxTilemap);
		}

		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
			// Each particle system is null-checked, so this is safe to call before the focus setup
			// has created them.
			if (this.m_pStartBonusParticleSystem != null)
			{
				this.m_pStartBonusParticleSystem.KillAll();
			}
			if (this.m_pCreditsWonParticleSystem != null)
			{
				this.m_pCreditsWonParticleSystem.KillAll();
			}
			if (this.m_pMoreFreePlaysParticleSystem != null)
			{
				this.m_pMoreFreePlaysParticleSystem.KillAll();
			}
		}

		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			// The game's own bundle is flushed after the base textures.
			this.bundle.Flush();
		}


		/// <summary>
		/// Reel and pay data come from a subclass: it fills the reels for the base game and for
		/// free spins, and fills the symbol-pay table.
		/// </summary>
		public abstract class CrystalForestMathClass : PhantomMathModel
		{
			public abstract void InitReelProbs(SlotReel[] slotReels);

			public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);

			public abstract void InitSymbolPays(int[,] symbolPays);
		}
		public override string GetSlotName()
		{
			return "Crystal Forest";
		}
	}
}
