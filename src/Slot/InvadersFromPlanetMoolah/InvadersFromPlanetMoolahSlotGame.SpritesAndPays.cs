/*
 * Sets up the fonts, text meters, sprites and reel-plate drawing for this slot game, and decides
 * how each payline pays and which bonus rounds go on the queue around a spin. The Init overrides
 * build on the base versions: fonts are created first, the texts and sprites then read those
 * fonts, and most sprites start fully faded until later code shows them. After each spin the
 * pre-pay and post-pay hooks run DoPaylinePayouts, queue bonus entries from the result, and clear
 * the winning lines again; SetPaylinePayout scores one line at a time for that pass. Leaving free
 * spins takes two steps: TransitionOutOfFreeSpins shows the total, then
 * UpdateTransitionOutOfFreeSpinMode waits out a hold time before it restores the base game.
 */
using System;
using System.Linq;
using System.Runtime.Serialization.Json;
using UnityEngine;
using UnityEngine.UI;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation.Slot.InvadersFromPlanetMoolah
{
	public partial class InvadersFromPlanetMoolahSlotGame : TORVOVANFiveReelSlotGame
	{
		//
		// Fonts
		//
		public override void InitPhantomFonts()
		{
			// The base fonts are set up first; the fonts made below are then read by
			// InitPhantomTexts and InitPhantomSprites, so this has to run before both of them.
			base.InitPhantomFonts();

			// Each font is the strip of its name loaded from the game's third bundle.
			m_pPlanetMoolahMeterFont = new PhantomFont( Meter_font, 1024f, 64f );
			m_pMeterFontScaledHORZ = new PhantomFont( Meter_font_scaled_HORZ, 1024f, 64f );
			m_pPlaysLeftFontSCALED = new PhantomFont( PLAYS_LEFT_NUMBS, 1024f, 128f );
			m_pBonusTriggerFont = new PhantomFont( Invaders_Thinner_Font, 1024f, 128f );
			m_pBonusCreditsWonFont = new PhantomFont( TEXT_TALLY_NUMBS, 1024f, 128f );
			m_pPlanetMoolahMessageFont = new PhantomFont( Message_Font, 1024f, 96f );
			m_pBigWinFont = new PhantomFont( BIG_WIN_NUMBS, 1024f, 128f );
		}

		public override void InitPhantomTexts()
		{
			// The base call has to come first, because bigWinText is not created here and only
			// gets its font and anchor changed below.
			base.InitPhantomTexts();

			//
			// Fonts
			//
			creditsText = new PhantomText( m_pPlanetMoolahMeterFont );
			// The credit, bet and win meters share one meter font and are each centred on both
			// axes, so a value stays centred at its anchor whatever its length.
			creditsText.SetCenterAligned();
			creditsText.SetMiddleAligned();

			betText = new PhantomText( m_pPlanetMoolahMeterFont );
			betText.SetCenterAligned();
			betText.SetMiddleAligned();

			bigWinText.SetFont( m_pBigWinFont );
			bigWinText.SetAnchorPosition( 0.50039065f, 0.111666664f );

			winText = new PhantomText( m_pPlanetMoolahMeterFont );
			winText.SetCenterAligned();
			winText.SetMiddleAligned();

		}

		//
		// Assets
		//

		public override void InitPhantomSprites()

		{
			// Every 5x3 sprite grid below uses reel 0-4 and a row index 0-2 that maps to symbol
			// row iCurrRow + 1. For example, grid row 0 sits on symbol row 1, so symbol row 0
			// never gets one of these sprites.
			base.InitPhantomSprites();

			// Cascade symbols
			for ( int iCurrReel = 0 ; iCurrReel < 5 ; iCurrReel++ )
			{
				for ( int iCurrRow = 0 ; iCurrRow < 3 ; iCurrRow++ )
				{
					// Each cell holds a cascade, cow, jackpot and several character sprites, and
					// all of them start at fade 0 so nothing shows until an effect fades it in.
					m_pCascadeSymbolSprite[ iCurrReel, iCurrRow ] = new PhantomSprite( m_pStaticSymbolTilemap );
					m_pCascadeSymbolSprite[ iCurrReel, iCurrRow ].SetFadeLevel( 0.0f );

					m_pCowAnimationSprites[iCurrReel, iCurrRow] = new PhantomSprite( m_pWildSymbolTilemap );
					m_pCowAnimationSprites[iCurrReel, iCurrRow].SetFadeLevel( 0.0f );

					m_pCowsUpSprite[iCurrReel, iCurrRow] = new PhantomSprite( m_pCowsUpSymbolTilemap );
					m_pCowsUpSprite[iCurrReel, iCurrRow].SetFadeLevel( 0.0f );
					// Each character "Up" sprite is placed at its cell's symbol midpoint and moved
					// down by its own amount: .23 for cows, .24 dog/gal, .1 guy, .11 old lady,
					// .125 old man.
					m_pCowsUpSprite[iCurrReel, iCurrRow].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( iCurrReel, iCurrRow + 1, m_eSlotType ).x, SlotUtilityFunctions.GetSymbolMidPosition( iCurrReel, iCurrRow + 1, m_eSlotType ).y - .23f );

					m_pDogAndGalUpSprite[iCurrReel, iCurrRow] = new PhantomSprite( m_pDogAndGalUpUpSymbolTilemap );
					m_pDogAndGalUpSprite[iCurrReel, iCurrRow].SetFadeLevel( 0.0f );
					m_pDogAndGalUpSprite[iCurrReel, iCurrRow].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( iCurrReel, iCurrRow + 1, m_eSlotType ).x, SlotUtilityFunctions.GetSymbolMidPosition( iCurrReel, iCurrRow + 1, m_eSlotType ).y - .24f );

					m_pGuyUpSprite[iCurrReel, iCurrRow] = new PhantomSprite( m_pGuyUpSymbolTilemap );
					m_pGuyUpSprite[iCurrReel, iCurrRow].SetFadeLevel( 0.0f );
					m_pGuyUpSprite[iCurrReel, iCurrRow].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( iCurrReel, iCurrRow + 1, m_eSlotType ).x, SlotUtilityFunctions.GetSymbolMidPosition( iCurrReel, iCurrRow + 1, m_eSlotType ).y - .1f );

					m_pOldLadyUpSprite[iCurrReel, iCurrRow] = new PhantomSprite( m_pOldLadyUpSymbolTilemap );
					m_pOldLadyUpSprite[iCurrReel, iCurrRow].SetFadeLevel( 0.0f );
					m_pOldLadyUpSprite[iCurrReel, iCurrRow].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( iCurrReel, iCurrRow + 1, m_eSlotType ).x, SlotUtilityFunctions.GetSymbolMidPosition( iCurrReel, iCurrRow + 1, m_eSlotType ).y - .11f );

					m_pOldManUpSprite[iCurrReel, iCurrRow] = new PhantomSprite( m_pOldManUpSymbolTilemap );
					m_pOldManUpSprite[iCurrReel, iCurrRow].SetFadeLevel( 0.0f );
					m_pOldManUpSprite[iCurrReel, iCurrRow].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( iCurrReel, iCurrRow + 1, m_eSlotType ).x, SlotUtilityFunctions.GetSymbolMidPosition( iCurrReel, iCurrRow + 1, m_eSlotType ).y - .125f );

					m_pJackpotAnimationSprites[ iCurrReel, iCurrRow ] = new PhantomSprite( m_pJackpotSymbolTilemap );
					m_pJackpotAnimationSprites[ iCurrReel, iCurrRow ].SetFadeLevel( 0.0f );
				}
			}

			// There are eight bonus meter tile sprites, one per texture, which matches the 8 tiles
			// given to the tally meter in InitAllOtherAssets.
			for ( int iCurr = 0; iCurr < 8; iCurr++ )
			{
				m_pBonusMeterTilesSprite[iCurr] = new PhantomSprite( m_pBonusMeterTilesTexture[iCurr] );
				m_pBonusMeterTilesSprite[iCurr].SetFadeLevel( 0.0f );
			}

			for ( int iCurr = 0 ; iCurr < 5 ; iCurr++ )
			{
				// Each reel gets a four-part beam (glow, top, medium, bottom). All four parts sit
				// at the x of that reel's row-0 symbol at fixed heights .2, .27, .35 and .44, and
				// the three body parts are moved .015 right while the glow is moved .005 left.
				m_pBeamSprite[iCurr, 0] = new PhantomSprite( m_pBeamGlowTilemap );
				m_pBeamSprite[iCurr, 1] = new PhantomSprite( m_pBeamTopTilemap );
				m_pBeamSprite[iCurr, 2] = new PhantomSprite( m_pBeamMediumTilemap );
				m_pBeamSprite[iCurr, 3] = new PhantomSprite( m_pBeamBottomTilemap );

				for ( int iCurry = 0 ; iCurry < 4 ; iCurry++ )
				{
					m_pBeamSprite[iCurr, iCurry].SetFadeLevel( 0.0f );
				}

				m_pBeamSprite[iCurr, 0].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( iCurr, 0, m_eSlotType ).x - .005f, .2f );
				m_pBeamSprite[iCurr, 1].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( iCurr, 0, m_eSlotType ).x + .015f, .27f );
				m_pBeamSprite[iCurr, 2].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( iCurr, 0, m_eSlotType ).x + .015f, .35f );
				m_pBeamSprite[iCurr, 3].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( iCurr, 0, m_eSlotType ).x + .015f, .44f );

				m_pCowShipSprite[iCurr] = new PhantomSprite( m_pCowShipAnimTilemap[iCurr] );
				// Each cow ship starts its animation right away, timed from the current clock.
				m_pCowShipSprite[iCurr].QueueStartAnimation( PhantomUtil.PhantomGetTimeMS() );

				m_pLaserBlastSprite[iCurr, 0] = new PhantomSprite( m_pLaserBlastTilemap );
				m_pLaserBlastSprite[iCurr, 1] = new PhantomSprite( m_pLaserBlastTilemap );
				m_pLaserBlastSprite[iCurr, 2] = new PhantomSprite( m_pLaserBlastTilemap );
				// The three laser blast sprites for a reel share one tilemap and sit on symbol
				// rows 1, 2 and 3 of that reel.
				m_pLaserBlastSprite[iCurr, 0].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( iCurr, 1, m_eSlotType ) );
				m_pLaserBlastSprite[iCurr, 1].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( iCurr, 2, m_eSlotType ) );
				m_pLaserBlastSprite[iCurr, 2].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( iCurr, 3, m_eSlotType ) );

			}

			//Reset cowship scale and positions
			m_pCowShipSprite[0].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( 0, 0, m_eSlotType ).x, 0.07847222f );
			// The ship heights alternate across the reels: reels 0, 2 and 4 sit at 0.0785 and
			// reels 1 and 3 at 0.0729, all at 0.75 scale.
			m_pCowShipSprite[1].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( 1, 0, m_eSlotType ).x, 0.072916664f );
			m_pCowShipSprite[2].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( 2, 0, m_eSlotType ).x, 0.07847222f );
			m_pCowShipSprite[3].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( 3, 0, m_eSlotType ).x, 0.072916664f );
			m_pCowShipSprite[4].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( 4, 0, m_eSlotType ).x, 0.07847222f );

			m_pCowShipSprite[0].SetScale( 0.75f );
			m_pCowShipSprite[1].SetScale( 0.75f );
			m_pCowShipSprite[2].SetScale( 0.75f );
			m_pCowShipSprite[3].SetScale( 0.75f );
			m_pCowShipSprite[4].SetScale( 0.75f );

			// Alien Cow
			for ( int i = 0 ; i < 5 ; i++ )
			{
				m_pAlienCowSprite[i] = new PhantomSprite( m_pAlienCowTilemap );
			}

			// The five alien cows share one tilemap but start on different tiles (0, 44, 91, 163,
			// 203), so no two of them show the same frame at the start.
			m_pAlienCowSprite[0].SetCurrentTile( 0 );
			m_pAlienCowSprite[1].SetCurrentTile( 44 );
			m_pAlienCowSprite[2].SetCurrentTile( 91 );
			m_pAlienCowSprite[3].SetCurrentTile( 163 );
			m_pAlienCowSprite[4].SetCurrentTile( 203 );

			m_pAlienCowSprite[0].SetScale( 0.75f );
			m_pAlienCowSprite[1].SetScale( 0.75f );
			m_pAlienCowSprite[2].SetScale( 0.75f );
			m_pAlienCowSprite[3].SetScale( 0.75f );
			m_pAlienCowSprite[4].SetScale( 0.75f );

			// There are three hidden sprites per laser colour, each using its own tilemap from
			// that colour's array.
			for ( int iCurr = 0 ; iCurr < 3 ; iCurr++ )
			{
				m_pGreenLaserSprite[iCurr] = new PhantomSprite( m_pGreenLaserTilemap[iCurr] );
				m_pGreenLaserSprite[iCurr].SetFadeLevel( 0.0f );

				m_pPurpleLaserSprite[iCurr] = new PhantomSprite( m_pPurpleLaserTilemap[iCurr] );
				m_pPurpleLaserSprite[iCurr].SetFadeLevel( 0.0f );

				m_pYellowLaserSprite[iCurr] = new PhantomSprite( m_pYellowLaserTilemap[iCurr] );
				m_pYellowLaserSprite[iCurr].SetFadeLevel( 0.0f );

				m_pRedLaserSprite[iCurr] = new PhantomSprite( m_pRedLaserTilemap[iCurr] );
				m_pRedLaserSprite[iCurr].SetFadeLevel( 0.0f );

				m_pBlueLaserSprite[iCurr] = new PhantomSprite( m_pBlueLaserTilemap[iCurr] );
				m_pBlueLaserSprite[iCurr].SetFadeLevel( 0.0f );
			}

			//
			// Bonus Sprite
			//
			m_pBonusCreditsWonFontSprite = new PhantomSprite( string.Empty, m_pBonusCreditsWonFont );
			m_pBonusCreditsWonFontSprite.SetFadeLevel( 0.0f );
			m_pBonusCreditsWonFontSprite.SetMidPosition( 0.5f, 0.5388889f );

			m_pBonusTriggerFontSprite = new PhantomSprite( string.Empty, m_pBonusTriggerFont );
			m_pBonusTriggerFontSprite.SetFadeLevel( 0.0f );
			m_pBonusTriggerFontSprite.SetScale( 0.75f );
			m_pBonusTriggerFontSprite.SetMidPosition( 0.5f, 0.29722223f );

			m_pFreeSpinPlaysRemainSprite = new PhantomSprite( m_pFreeSpinPlaysRemainTilemap );
			m_pFreeSpinPlaysRemainSprite.SetMidPosition( 0.3078125f, 0.7847222f );
			m_pFreeSpinPlaysRemainSprite.SetFadeLevel( 0.0f );

			m_pPlaysLeftTextSprite = new PhantomSprite( String.Empty, m_pPlaysLeftFontSCALED );
			// This depends on the banner position set just above: the plays-left number sits
			// 0.0575 to the right of the banner's midpoint at the same height, drawn at half
			// scale.
			m_pPlaysLeftTextSprite.SetMidPosition( m_pFreeSpinPlaysRemainSprite.GetMidPosition().x + 0.0575f, m_pFreeSpinPlaysRemainSprite.GetMidPosition().y );
			m_pPlaysLeftTextSprite.SetScale( .5f );

			//
			// Reel and Symbol Darken
			//
			m_pReelDarkenSprite = new PhantomSprite( m_pReelDarkenTexture );
			// The reel and symbol darken overlays share the same midpoint, (0.5, 0.43).
			m_pReelDarkenSprite.SetMidPosition( 0.5f, 0.43f );

			m_pSymbolDarkenSprite = new PhantomSprite( m_pSymbolDarkenTexture );
			m_pSymbolDarkenSprite.SetMidPosition( 0.5f, 0.43f );

			//
			// Transition button
			//
			m_pTransitionButtonSprite = new PhantomSprite( m_pTransitionButtonTilemap );
			m_pTransitionButtonSprite.SetMidPosition( 0.5f, 0.61f );
			m_pTransitionButtonSprite.SetScale( 2.0f );
			m_pTransitionButtonSprite.SetFadeLevel( 0.0f );

			//
			// Message text
			//
			messageTextSprite = new PhantomSprite( string.Empty, m_pPlanetMoolahMessageFont );
			messageTextSprite.SetMidPosition( 0.5f, 0.729f );

			// The big-win sprite and the cash sprite are placed by their own midpoints; the cash
			// sits 0.02 to the right of the big-win sprite's x.
			MoolahBigWinSprite = new PhantomSprite( MoolahBigWinTileMap );
			MoolahBigWinCashSprite = new PhantomSprite( MoolahBigWinCashTileMap );

			MoolahBigWinSprite.SetMidPosition( 0.50039065f, 0.161f );
			MoolahBigWinCashSprite.SetMidPosition( 0.5203906f, 0.5901f );
		}

		//
		// Buttons
		//

		public override void InitButtons()
		{
			// This adds no buttons of its own beyond the base set.
			base.InitButtons();
		}

		//
		// Misc Assets
		//

		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();

			// Only the JPSC layout changes the tally meter coordinates here. Mobile HD moves the
			// base x to 0.8086 and other JPSC targets use 0.8281. The free-spin meter copies the
			// base position, and the tile offsets (0 across, -0.0625 down the y axis) stack the
			// tiles in a column.
			if ( usingJPSCFormat )
			{
				if ( JPSCFormatMobileHD )
				{
					BaseTallyMeterInitialX = 0.80859375f;
				}
				else
				{
					BaseTallyMeterInitialX = 0.828125f;
				}
				BaseTallyMeterInitialY = 0.683333337f;

				FSTallyMeterInitialX = BaseTallyMeterInitialX;
				FSTallyMeterInitialY = BaseTallyMeterInitialY;

				TallyMeterTileXOffset = 0.0f;
				TallyMeterTileYOffset = -0.0625f;
			}
			// The meter has 8 tiles and is built from whatever offsets are set at this point, so
			// the JPSC values above have to be assigned before it is created.
			triggerBonusTallyMeter = new PhantomTallyMeter( tileMapUnLitMeter, tileMapLitMeter, 8, TallyMeterTileXOffset, TallyMeterTileYOffset );
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			// Both background loops start here, once the assets are loaded; the hum plays at
			// volume 20 and the ambient sounds at 60.
			m_pBackgroundHump.Loop();
			m_pBackgroundHump.SetVolume( 20.0f );

			m_pBackgroundSounds.Loop();
			m_pBackgroundSounds.SetVolume( 60.0f );

		}

		public override void TransitionOutOfFreeSpins()
		{
			// This fades the plays-remaining banner from 1 to 0 over 1000 ms.
			m_pFreeSpinPlaysRemainSprite.QueueFade( PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 1000.0f );

			if ( bShowingBigWin )
			{
				MoolahBigWinSprite.ClearActionsQueue();
				// If a big win is still on screen, its queued actions are dropped and its tilemap
				// is run backwards over tiles 0-8 to close it. The flag is cleared either way.
				MoolahBigWinSprite.QueueBackwardsTileMapAnimation( PhantomUtil.PhantomGetTimeMS(), 0, 8, 16.0f );
			}
			bShowingBigWin = false;

			if ( bHasFreeSpinWinOffset )
			{
				// With an offset present, the total shown is the free-spin win plus
				// iFreeSpinWinOffset. For example, a 500 win with an offset of 40 shows 540; only
				// the text changes, not m_i64FreeSpinWinAmount.
				m_pBonusCreditsWonFontSprite.SetText( PhantomSlotUtil.GetCreditsString( m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_eCurrentDenomination, ( RENNOTIA.Foundation.Slot.SlotGame.CONFIG_usingCredits == false ), false, RENNOTIA.Foundation.Slot.SlotGame.CONFIG_usingCredits, m_iBetPerLine ) );
			}
			else
			{
				m_pBonusCreditsWonFontSprite.SetText( PhantomSlotUtil.GetCreditsString( m_i64FreeSpinWinAmount, m_eCurrentDenomination, ( RENNOTIA.Foundation.Slot.SlotGame.CONFIG_usingCredits == false ), false, RENNOTIA.Foundation.Slot.SlotGame.CONFIG_usingCredits, m_iBetPerLine ) );
			}

			if ( !bInstaSpinsEnabled )
			{
				// Outside insta-spins the total becomes visible and gets a 3000 ms dummy action.
				// UpdateTransitionOutOfFreeSpinMode waits for that action to finish before it
				// hides the total.
				m_pBonusCreditsWonFontSprite.SetFadeLevel( 1.0f );
				m_pBonusCreditsWonFontSprite.QueueDummyAction( PhantomUtil.PhantomGetTimeMS(), 3000 );
			}
			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;

			ClearWinningLines();

			// Game state and winning lines are set before the base transition runs.
			base.TransitionOutOfFreeSpins();
		}

		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			// The hold lasts 3000 ms, or 10 ms under insta-spins. Both the hold time since
			// m_fStateUpdateTimer and the credits label's queued actions must be done before the
			// game leaves free-spin mode.
			float fHoldTime = 3000.0f;
			if ( bInstaSpinsEnabled )
			{
				fHoldTime = 10.0f;
			}
			if ( PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > fHoldTime && m_pBonusCreditsWonFontSprite.ActionsComplete() )
			{
				m_pBonusCreditsWonFontSprite.SetFadeLevel( 0.0f );
				// m_bDoingFreeSpins goes false before the stats and the ended event, so anything
				// that reads the flag during these calls already sees the base game.
				m_bDoingFreeSpins = false;

				AdjustFreeSpinStats();

				// The ended event carries the raw m_i64FreeSpinWinAmount, not the offset total
				// that was shown.
				SlotEventDispatcher.Broadcast( new SlotEventFreeSpinsEnded( m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID ) );

				ClearWinningLines();

				InitReelProbs();
				// The base reel odds are restored before the saved reels. The cascade tiles below
				// are only read after RestoreSavedReels has run.
				RestoreSavedReels();

				// The pending payout and win amount are cleared so nothing from the bonus is paid
				// again.
				m_i64CreditsToPayout = 0;
				m_iWinAmount = 0;

				// Stop the miniature soundtrack
				StopFreeSpinMusic();

				// The base cascade grid is shown again with each sprite placed and tiled from
				// symbol rows 1-3 of the restored reels.
				for ( int iCurrReel = 0 ; iCurrReel < 5 ; iCurrReel++ )
				{
					for ( int iCurrRow = 0 ; iCurrRow < 3 ; iCurrRow++ )
					{
						m_pCascadeSymbolSprite[iCurrReel, iCurrRow].SetFadeLevel( 1.0f );
						m_pCascadeSymbolSprite[iCurrReel, iCurrRow].SetMidPosition( SlotUtilityFunctions.GetSymbolMidPosition( iCurrReel, iCurrRow + 1, m_eSlotType ) );
						m_pCascadeSymbolSprite[iCurrReel, iCurrRow].SetCurrentTile( GetCascadeSymbolTile( iCurrReel, iCurrRow + 1 ) );
					}
				}
				m_bPaidOutThisSpin = false;
				// m_bPaidOutThisSpin is cleared just before CheckPayoutStatus runs.
				CheckPayoutStatus();
			}
		}

		public override PhantomSample GetSlotSoundFilename( SoundTypes eSoundType )
		{
			// Every sound type, whether listed or covered by default, gets null back.
			switch ( eSoundType )
			{
				case SoundTypes.INTRO:
					return null;

				case SoundTypes.LARGE_JACKPOT:
					return null;

				case SoundTypes.LEVER_PULL:
					return null;

				case SoundTypes.REEL_STOP:
					return null;

				case SoundTypes.SMALL_JACKPOT:
					return null;

				default:
					return null;
			}
		}

		protected override void AddPrePayBonusRoundsToQueue( PhantomArrayList<BonusInformation> pQueue )
		{
			// DoPaylinePayouts fills the winning lines, and the total is read from them.
			DoPaylinePayouts();

			if ( GetTotalWinAmount() > 0 )
			{
				// Any win queues bonus 2, which shows right away, has no transition time and does
				// not use the payout task queue.
				BonusInformation pBonus = new BonusInformation();
				pBonus.eTaskType = BonusRoundTasks.BONUS;
				pBonus.iUniqueID = 2;
				pBonus.m_bUsePayoutTaskQueue = false;
				pBonus.fTimeToShowTriggered = 0;
				pBonus.fTimeToTransitionOutOf = 0;
				// Need this so the game knows it needs to show something
				pBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				pBonus.bNeedsToShowPaylineInfo = false;
				AddBonusToQueue( pBonus, pQueue );
			}
			else if ( !HaveWinningPaylines() && !m_bDoingFreeSpins )
			{

				// Pre-pay bonus triggering and 2 post pay free spins bonus setup
				int iRand = UnityEngine.Random.Range( 0, surpriseBonusFrequencyUsingNumPaylines[m_iPaylinesBetCount] );
				if (iRand < 1)
				{
					// A trigger is two queued entries: bonus 0 shows the trigger for 2500 ms (10
					// under insta-spins), then bonus 1 starts the free spins.
					BonusInformation pBonusTrigger = new BonusInformation();
					pBonusTrigger.eTaskType = BonusRoundTasks.BONUS;
					pBonusTrigger.iUniqueID = 0;
					pBonusTrigger.fTimeToShowTriggered = 2500;
					if ( bInstaSpinsEnabled )
					{
						pBonusTrigger.fTimeToShowTriggered = 10;
					}
					pBonusTrigger.fTimeToTransitionOutOf = 0;
					pBonusTrigger.m_bUsePayoutTaskQueue = true;
					// Need this so the game knows it needs to show something
					pBonusTrigger.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					pBonusTrigger.bNeedsToShowPaylineInfo = false;
					AddBonusToQueue( pBonusTrigger, pQueue );

					// Add the FreeSpins Start
					BonusInformation pBonusTransitionIn = new BonusInformation();
					pBonusTransitionIn.eTaskType = BonusRoundTasks.FREE_SPINS;
					pBonusTransitionIn.iUniqueID = 1;
					pBonusTransitionIn.fTimeToShowTriggered = 0.0f;
					pBonusTransitionIn.fTimeToTransitionOutOf = 2500;
					if ( bInstaSpinsEnabled )
					{
						pBonusTransitionIn.fTimeToTransitionOutOf = 10;
					}
					pBonusTransitionIn.m_bUsePayoutTaskQueue = true;
					pBonusTransitionIn.bAddScatterPayoutsEvent = true;
					pBonusTransitionIn.bAddBonusOnlyPayoutEvent = true;
					// Need this so the game knows it needs to show something
					pBonusTransitionIn.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					pBonusTransitionIn.bNeedsToShowPaylineInfo = true;
					// The free spins are set to 7 spins. iConsecutiveCollapse is set to 4, and
					// that is the value RenderReelPlateLayer passes to the tally meter.
					iConsecutiveCollapse = 4;
					pBonusTransitionIn.iFreeSpinCount = 7;
					AddBonusToQueue( pBonusTransitionIn, pQueue );
				}
			}

			// Make sure to clear the winning lines
			ClearWinningLines();

		}

		protected bool HaveWinningPaylines()
		{
			// This is true whenever the winning-payline list from GetWinningPaylines is not empty.
			bool bHaveWinning = false;

			if ( GetWinningPaylines().Size() > 0 )
			{
				bHaveWinning = true;
			}

			return bHaveWinning;
		}

		public bool IsMixedSymbol( int symbol )
		{
			//Allow the dog to mix with other normal paylines symbols
			if ( symbol == 3 ||
				symbol == 2 ||
				symbol == 5 ||
				symbol == 4 ||
				symbol == 1 ||
				symbol == PLANET_MOOLAH_SYMBOL_FS_DOG ||
				symbol == PLANET_MOOLAH_SYMBOL_FS_GAL ||
				symbol == PLANET_MOOLAH_SYMBOL_FS_GUY ||
				symbol == PLANET_MOOLAH_SYMBOL_FS_OLDLADY ||
				symbol == PLANET_MOOLAH_SYMBOL_FS_OLDMAN )
			{
				// Symbols 1-5 and the five free-spin character symbols count as one group, so in
				// SetPaylinePayout any of them can continue a line started by another.
				return true;
			}

			return false;
		}

		/// <summary>
		/// This override draws nothing, so the base reel-plate buttons never show for this game.
		/// </summary>
		public override void RenderReelPlateButtons()
		{
		}

		public override void DoShowPreviousPaychart()
		{
			// Going back from the first chart wraps to the last one. For example, with 4 charts,
			// index 0 goes to 3.
			if ( ( --m_iCurrentPaychartIndex ) < 0 )
			{
				m_iCurrentPaychartIndex = m_iNumberOfPaycharts - 1;
			}

			m_pMenuPreviousButtonSound.Play();
		}

		public override void DoShowNextPaychart()
		{
			// The first press only enters paychart mode at chart 0 and broadcasts the show event.
			// Later presses step forward and wrap from the last chart back to 0.
			if ( m_eRenderState != RenderStates.SHOWING_PAYCHARTS )
			{
				SlotEventDispatcher.Broadcast( new SlotEventShowPaycharts() );

				m_eRenderState = RenderStates.SHOWING_PAYCHARTS;

				m_iCurrentPaychartIndex = 0;

				m_pMenuButtonSound.Play();
			}
			else
			{
				if ( ( ++m_iCurrentPaychartIndex ) >= m_iNumberOfPaycharts )
				{
					m_iCurrentPaychartIndex = 0;
				}

				m_pMenuNextButtonSound.Play();
			}
		}

		public override void RenderPaycharts()
		{
			// Paychart button
			if ( m_iCurrentPaychartIndex == 0 )
			{
				// Only indices 0-3 have a chart image; any other index draws no glass but still
				// sets up the button rects below.
				payglass1Drawable.DrawMid( 0.52f, 0.73f );
			}
			else if ( m_iCurrentPaychartIndex == 1 )
			{
				payglass2Drawable.DrawMid( 0.52f, 0.73f );
			}
			else if ( m_iCurrentPaychartIndex == 2 )
			{
				payglass3Drawable.DrawMid( 0.52f, 0.73f );
			}
			else if ( m_iCurrentPaychartIndex == 3 )
			{
				payglass4Drawable.DrawMid( 0.52f, 0.73f );
			}

			// The rects are rebuilt on every render from a 320x720 reference layout. For example,
			// the previous button's left edge is 81.25 / 320 = 0.254 and its top edge is 563 / 720
			// = 0.782.
			paychartPrevButtonRect = new PhantomRect( 81.25f / 320.0f, 563.0f / 720.0f, 47.75f / 320.0f, 59.0f / 720.0f );
			paychartReturnButtonRect = new PhantomRect( 130.0f / 320.0f, 536.0f / 720.0f, 59.5f / 320.0f, 74.0f / 720.0f );
			paychartNextButtonRect = new PhantomRect( 188.75f / 320.0f, 563.0f / 720.0f, 42.75f / 320.0f, 59.0f / 720.0f );
		}

		public override void SetPaylinePayout( PhantomArrayList<int> paylineSymbols, int payline )
		{
			WinningLineInfo winLine = new WinningLineInfo();
			long payout = 0;
			// wildCardMatches counts the run from the left, including the first symbol, and
			// numWildCount counts only the wilds that continue a run started by a wild.
			int wildCardMatches = 1;
			int numWildCount = 0;
			int bHasWild = 0;
			int firstSymbol = paylineSymbols.First();
			int newSymbol = 0;

			if ( SymbolIsWild( firstSymbol ) )
			{
				numWildCount = 1;
				bHasWild = 1;

			}

			for ( int ii = 1; ii < paylineSymbols.Size(); ii++ )
			{
				// Matching the current first symbol, even if it is a wild, extends the run.
				if ( paylineSymbols[ ii ] == firstSymbol )
				{
					wildCardMatches++;

					if ( SymbolIsWild( firstSymbol ) )
					{
						numWildCount++;   // move this so that we only get wilds who match the first symbol.
						bHasWild = 1;
					}
				}
				else
				{

					// A line that starts with a group symbol keeps going through any other group
					// symbol and pays as the first one. For example, 5,2,4 then a non-group,
					// non-wild symbol is a run of 3 paid as symbol 5.
					if ( IsMixedSymbol( firstSymbol ) && IsMixedSymbol( paylineSymbols[ ii ] ) )
					{
						wildCardMatches++;

						if ( SymbolIsWild( firstSymbol ) )
						{
							numWildCount++;   // move this so that we only get wilds who match the first symbol.
							bHasWild = 1;
						}


					}
					else if ( SymbolIsWild( paylineSymbols[ ii ] ) && WildsCountForSymbol( firstSymbol ) )
					{
						// this symbol is a wild
						wildCardMatches++;
						bHasWild = 1;
					}
					else if ( SymbolIsWild( firstSymbol ) && WildsCountForSymbol( paylineSymbols[ ii ] ) )
					{
						// The first symbol is a wild
						firstSymbol = paylineSymbols[ ii ];

						wildCardMatches++;
						bHasWild = 1;
					}
					else
					{
						// The first symbol that fits none of these rules ends the run.
						break;
					}
				}
			}

			// A line led by the scatter pays nothing here.
			if ( firstSymbol != GetScatterSymbol() )
			{
				long wildPayout = 0;
				long symbolPayout = 0;

				if ( !SymbolIsWild( firstSymbol ) )
				{
					// symbolPayout is the table pay times bet per line times the line multiplier,
					// times the wild multiplier when any wild joined the run. For example, a pay
					// of 10 at bet 2 and line multiplier 1 gives 20.
					symbolPayout = GetSymbolPayout( firstSymbol, wildCardMatches ) * m_iBetPerLine * GetMultiplierForPayline( payline );

					if ( bHasWild > 0 )
					{
						symbolPayout *= GetWildMultiplier( paylineSymbols, wildCardMatches );
					}

				}

				if ( numWildCount != 0 )
				{
					// wildPayout prices the leading wilds on their own. For an all-wild line it is
					// the only pay, because symbolPayout stays 0.
					wildPayout = GetSymbolPayout( GetWildSymbol(), numWildCount ) * m_iBetPerLine * GetMultiplierForPayline( payline );
				}

				// The larger of the two pays wins. On a tie the symbol pay is used, as long as it
				// is above 0.
				if ( wildPayout > symbolPayout )
				{
					// Wild has the better pay on this one
					payout = wildPayout;
					winLine.AddWinningSymbol( GetWildSymbol() );
					winLine.winningSymbolCount = numWildCount;
					newSymbol = GetWildSymbol();

				}
				else if ( symbolPayout > 0 )
				{
					// Wild doesn't apply here. Symbol has a payout.
					payout = symbolPayout;
					winLine.AddWinningSymbol( firstSymbol );
					winLine.winningSymbolCount = wildCardMatches;
					newSymbol = firstSymbol;
				}
				else
				{
					// This payline doesn't have a win. No-op
				}
			}

			if ( payout > 0 )
			{
				winLine.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
				winLine.paylineIndex = payline;
				// The credits won are the line payout times the general payout multiplier times
				// m_iPowerMultiplier. For example, 20 × 1 × 2 = 40.
				winLine.creditsWon = payout * GetMultiplierForPayout() * m_iPowerMultiplier;

				// This will set the payline pay amount in denominations or credits
				winLine.text = GetLinePayText( payline + 1, winLine.creditsWon );

				winLine.payboxColor = SlotUtilityFunctions.GetPaylineColor( payline, m_eSlotType, m_iNumberOfPaylines );


				// The line-pay event reports the rank of the paying symbol (wild or real) and how
				// many symbols paid.
				SlotEventDispatcher.Broadcast( new SlotEventLinePay( iSymbolRank[newSymbol], winLine.winningSymbolCount, m_bDoingFreeSpins ) );

				AddWinningLine( winLine );
			}
		}

		protected override void AddPostPayBonusRoundsToQueue( PhantomArrayList<BonusInformation> pQueue )
		{
			// Setup winning paylines to be paid out
			DoPaylinePayouts();

			// Post-pay uses the same pattern as pre-pay: any win queues bonus 3 without the payout
			// task queue, and the lines are then cleared.
			if ( GetTotalWinAmount() > 0 )
			{
				BonusInformation pBonusPostPayoutMessage = new BonusInformation();
				pBonusPostPayoutMessage.eTaskType = BonusRoundTasks.BONUS;
				pBonusPostPayoutMessage.iUniqueID = 3;
				pBonusPostPayoutMessage.fTimeToShowTriggered = 0;
				pBonusPostPayoutMessage.m_bUsePayoutTaskQueue = false;
				pBonusPostPayoutMessage.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				pBonusPostPayoutMessage.bNeedsToShowPaylineInfo = false;
				AddBonusToQueue( pBonusPostPayoutMessage, pQueue );
			}

			// Make sure to clear the winning lines
			ClearWinningLines();
		}

		public override void Draw()
		{


			// Nothing extra is drawn here beyond the base draw.
			base.Draw();



		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			//
			// Reel plate
			//
			RenderTransform pReelPlateTransform = new RenderTransform();
			pReelPlateTransform.xScale = reelPlateXScale;
			pReelPlateTransform.yScale = reelPlateYScale;
			// Outside free spins the title banner uses a 1280x720 reference. The default layout
			// puts it at 371.5 / 1280 = 0.290, 566 / 720 = 0.786, and the logo is drawn 15 and 5
			// reference units lower on each axis.
			if ( !m_bDoingFreeSpins )
			{
				float xtitlePosMult;
				float ytitlePosMult;
				if ( usingJPSCFormat )
				{
					if ( JPSCFormatMobileHD )
					{
						xtitlePosMult = 350.0f;
					}
					else
					{
						xtitlePosMult = 275.0f;
					}
					ytitlePosMult = 125.0f;
				}
				else
				{
					xtitlePosMult = 371.5f;
					ytitlePosMult = 566.0f;
				}
				reelPlateDrawable.DrawMid( SlotUtilityFunctions.GetReelPlateMidCoord( m_eSlotType ).x + reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord( m_eSlotType ).y + reelPlateYOffset, pReelPlateTransform );

				m_pReelFrameTexture.DrawMid( 0.5f, 0.46666667f );
				m_pLogoTextBannerTexture.DrawMid( xtitlePosMult / 1280.0f, ytitlePosMult / 720.0f );
				m_pGameLogoTexture.DrawMid( ( xtitlePosMult - 15.0f ) / 1280.0f, ( ytitlePosMult - 5.0f ) / 720.0f );
			}
			else
			{
				// Free spins draw their own reel plate and frame in place of the base art and
				// title.
				freeSpinReelPlateDrawable.DrawMid( SlotUtilityFunctions.GetReelPlateMidCoord( m_eSlotType ).x + reelPlateXOffset, SlotUtilityFunctions.GetReelPlateMidCoord( m_eSlotType ).y + reelPlateYOffset, pReelPlateTransform );
				m_pFreeSpinReelFrameTexture.DrawMid( 0.5f, 0.46666667f );
			}
			if ( !m_bDoingFreeSpins )
			{
				//Draw Tally Meter for bonus
				triggerBonusTallyMeter.DrawMid( BaseTallyMeterInitialX, BaseTallyMeterInitialY, iConsecutiveCollapse );

				for ( int iCurr = 0;iCurr < 8; iCurr++ )
				{
					m_pBonusMeterTilesSprite[iCurr].Update();
					m_pBonusMeterTilesSprite[iCurr].Draw();
				}

				if ( TORVOVANFiveReelSlotGame.CONFIG_ShowRetailDashboardText )
				{
					m_pReelPlateCreditMeterTexture.DrawMid( 0.434375f, 0.822222233f );
					m_pReelPlateBetMeterTexture.DrawMid( 0.5480469f, 0.822222233f );
					m_pReelPlateWinMeterTexture.DrawMid( 0.6628906f, 0.822222233f );
				}
			}
			else
			{
				//Draw Tally Meter for FreeSpins
				triggerBonusTallyMeter.DrawMid( FSTallyMeterInitialX, FSTallyMeterInitialY, iConsecutiveCollapse );

				for ( int iCurr = 0;iCurr < 8; iCurr++ )
				{
					m_pBonusMeterTilesSprite[iCurr].Update();
					m_pBonusMeterTilesSprite[iCurr].Draw();
				}

				// While bonus 0 (the trigger display) is current, the free-spin meter plates are
				// skipped. Both free-spin branches return here, so the help and max-bet buttons
				// below are only drawn in the base game.
				if ( GetCurrentBonusID() == 0 )
				{
					return;
				}
				else if ( TORVOVANFiveReelSlotGame.CONFIG_ShowRetailDashboardText )
				{
					m_pReelPlateFSCreditMeterTexture.DrawMid( 0.4828125f, 0.82361114f );
					m_pReelPlateFSBetMeterTexture.DrawMid( 0.59648436f, 0.82361114f );
					m_pReelPlateFSWinMeterTexture.DrawMid( 0.71132815f, 0.82361114f );
				}
				return;
			}

			if ( !TORVOVANFiveReelSlotGame.CONFIG_ShowRetailDashboardButtons )
			{
				return;
			}

			// Button textures use four states: index 0 idle, 1 unavailable, 2 hovered and 3
			// pressed with the left mouse button. A button counts as available only while bets are
			// being placed and the last cascade sprite (reel 4, row 2) has finished its actions.
			if ( ( collectButton.GetEnabled() && !m_bDoingFreeSpins ) )
			{
				if ( rHelpPageButtonRect.Contains( PhantomUtil.GetCurrentMouseCoord() ) )
				{
					if ( m_eGameState == GameStates.PLACING_BETS && m_pCascadeSymbolSprite[ 4, 2 ].ActionsComplete() )
					{
						if ( Input.GetMouseButton( 0 ) )
						{
							m_pHelpPageButtonTexture[ 3 ].DrawMid( rHelpPageButtonRect.Center() );
						}
						else
						{
							m_pHelpPageButtonTexture[ 2 ].DrawMid( rHelpPageButtonRect.Center() );
						}
					}
					else
					{
						m_pHelpPageButtonTexture[ 1 ].DrawMid( rHelpPageButtonRect.Center() );
					}
				}
				else
				{
					if ( m_eGameState == GameStates.PLACING_BETS && m_pCascadeSymbolSprite[ 4, 2 ].ActionsComplete() )
					{
						m_pHelpPageButtonTexture[ 0 ].DrawMid( rHelpPageButtonRect.Center() );
					}
					else
					{
						m_pHelpPageButtonTexture[ 1 ].DrawMid( rHelpPageButtonRect.Center() );
					}
				}

				if ( rMaxBetButtonRect.Contains( PhantomUtil.GetCurrentMouseCoord() ) )
				{
					// Max bet follows the same state rules, but it uses OkToFireMaxBet in place of
					// the betting-state check.
					if ( OkToFireMaxBet() && m_pCascadeSymbolSprite[ 4, 2 ].ActionsComplete() )
					{
						if ( Input.GetMouseButton( 0 ) )
						{
							m_pMaxBetButtonTexture[ 3 ].DrawMid( rMaxBetButtonRect.Center() );
						}
						else
						{
							m_pMaxBetButtonTexture[ 2 ].DrawMid( rMaxBetButtonRect.Center() );
						}
					}
					else
					{
						m_pMaxBetButtonTexture[ 1 ].DrawMid( rMaxBetButtonRect.Center() );
					}
				}
				else
				{
					if ( OkToFireMaxBet() && m_pCascadeSymbolSprite[ 4, 2 ].ActionsComplete() )
					{
						m_pMaxBetButtonTexture[ 0 ].DrawMid( rMaxBetButtonRect.Center() );
					}
					else
					{
						m_pMaxBetButtonTexture[ 1 ].DrawMid( rMaxBetButtonRect.Center() );
					}
				}
			}
			else
			{
				// With collect disabled, both buttons are drawn in the unavailable state.
				m_pHelpPageButtonTexture[ 1 ].DrawMid( rHelpPageButtonRect.Center() );
				m_pMaxBetButtonTexture[ 1 ].DrawMid( rMaxBetButtonRect.Center() );
			}
		}
	}
}
