/*
 * Drives a four-part streak meter for a slot game. It is built from mirrored left and right bars,
 * and each part has a plain flash sprite and a tinted color-flash sprite, plus flame bars and a
 * tile-mapped streak-meter sprite. The constructor builds and positions every sprite from the
 * asset maps. Only the static bars and the streak meter start visible; everything else starts at
 * fade 0. ActivateProgressiveMeterPart queues timed sounds on a sound-only sprite, then timed
 * fades, scale pulses and blink pulses for the awarded part, and awarding part 3 also lights the
 * flames and starts the meter animation. ResetMeterAssets hides it all again. Update advances only
 * the sound sprite, while DrawStreakMeter advances and draws every visual sprite, so both must run
 * each frame for sound and visuals to progress.
 */
using RENNOTIA.Foundation.Slot.Hydra;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.SpinStreak.Progressive
{
	/// <summary>
	/// Phantom 4 rewrite class.
	/// </summary>
	public class SpinStreakProgressiveMeter
	{
		/// <summary>
		/// Supplies the textures, animations, sound samples and coordinate loader for every sprite.
		/// The streak-meter playback info is changed on this map's animation object rather than on
		/// the sprite.
		/// </summary>
		protected HydraSpinStreakProgressiveAssetMap pAssetMap_SSP;
		/// <summary>
		/// Only used for the white box texture that the part 1 to 3 flashes are cut from.
		/// </summary>
		protected HydraBaseAssetMap					 pAssetMap_Base;
		
		protected HydraSpinStreakProgressiveCelebrations 	pSlotCelebration_Manager;
		
		
		// Sound Dummy is used so that we can trigger sounds at set times instead of all at the same time.
		protected PhantomSprite		 pSprite_SoundDummy 		= new PhantomSprite();
		
		/// <summary>
		/// Tile 0 at rest. Parts 0 to 2 jump it to tiles 3, 6 and 9, and part 3 starts an
		/// animation. It is drawn only when the in-game dash is on and InstaSpins is off.
		/// </summary>
		protected PhantomSprite		 pSprite_StreakMeter		= new PhantomSprite();
		
		/// <summary>
		/// Static bars kept at full fade; the right one is a horizontally flipped copy of the same
		/// texture.
		/// </summary>
		protected PhantomSprite		 pSprite_FlashBarL			= new PhantomSprite();
		protected PhantomSprite		 pSprite_FlashBarR			= new PhantomSprite();
		
		/// <summary>
		/// Start at fade 0 and are faded in and animated only when part 3 is awarded.
		/// </summary>
		protected PhantomSprite		 pSprite_FlameBarL			= new PhantomSprite();
		protected PhantomSprite		 pSprite_FlameBarR			= new PhantomSprite();
		
		/// <summary>
		/// Indexed by meter part 0 to 3 and always four long, which the loops in the constructor,
		/// ResetMeterAssets and DrawStreakMeter rely on. Index 0 uses the corner texture; indexes 1
		/// to 3 use the scaled white box.
		/// </summary>
		protected PhantomSprite[]	 pSprite_MeterFlashesL		= new PhantomSprite[4];
		/// <summary>
		/// Tinted overlays sharing each part's position and scale with the plain flash of the same
		/// index. The right-side array repeats the same four tints.
		/// </summary>
		protected PhantomSprite[]	 pSprite_MeterColorFlashL	= new PhantomSprite[4];
		
		protected PhantomSprite[]	 pSprite_MeterFlashesR		= new PhantomSprite[4];
		protected PhantomSprite[]	 pSprite_MeterColorFlashR	= new PhantomSprite[4];
		
		/// <summary>
		/// Together with bUsingInGameDash, decides whether DrawStreakMeter shows the streak meter.
		/// </summary>
		protected bool				 bInstaSpinsEnabled;
		protected bool 				 bUsingInGameDash;
		
		
		/// <summary>
		/// Every sprite gets its texture or animation from a Create call before its position,
		/// scale, flip, fade or color is set. The left and right sides use separate coordinate ids
		/// but identical scales, tints and fades.
		/// </summary>
		public SpinStreakProgressiveMeter( HydraSpinStreakProgressiveAssetMap assetMap, HydraBaseAssetMap assetMap_Base, HydraSpinStreakProgressiveCelebrations slotCelebrationManager,
										   bool bInstaSpins, bool CONFIG_useDash )
		{
			pAssetMap_SSP = assetMap;
			pAssetMap_Base = assetMap_Base;
			
			pSlotCelebration_Manager = slotCelebrationManager;
			
			bInstaSpinsEnabled = bInstaSpins;
			bUsingInGameDash = CONFIG_useDash;
			
			// Note this is just another mimic of Phantom 3 code.
			pSprite_StreakMeter = new PhantomSprite();
			pSprite_StreakMeter.CreateFromAnimatingTileMap( pAssetMap_SSP.pAnim_StreakMeter );
			// The meter is centred on a rect's centre, while the other sprites take a midpoint id
			// directly.
			pSprite_StreakMeter.SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetRect( 31 ).Center() );
			pSprite_StreakMeter.SetFadeLevel( 1.0f );
			pSprite_StreakMeter.SetCurrentTile( 0 );
			
			// The static reusable meter.
			pSprite_FlashBarL.CreateFromPhantomTexture( pAssetMap_SSP.pTexture_FlashBarStatic );
			// Left and right static bars get separate midpoints, and only the right one is
			// flipped.
			pSprite_FlashBarL.SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 18 ) );
			pSprite_FlashBarL.SetFadeLevel( 1.0f );
			
			pSprite_FlashBarR.CreateFromPhantomTexture( pAssetMap_SSP.pTexture_FlashBarStatic );
			pSprite_FlashBarR.SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 19 ) );
			pSprite_FlashBarR.SetHorizontalFlip( true );
			pSprite_FlashBarR.SetFadeLevel( 1.0f );
			
			pSprite_FlameBarL.CreateFromAnimatingTileMap( pAssetMap_SSP.pAnim_FlameBar );
			pSprite_FlameBarL.SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 20 ) );
			pSprite_FlameBarL.SetCurrentTile( 0 );
			// Fade 0 keeps the flame bar invisible even though it is updated and drawn every
			// frame.
			pSprite_FlameBarL.SetFadeLevel( 0.0f );
			
			pSprite_FlameBarR.CreateFromAnimatingTileMap( pAssetMap_SSP.pAnim_FlameBar );
			pSprite_FlameBarR.SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 21 ) );
			pSprite_FlameBarR.SetCurrentTile( 0 );
			pSprite_FlameBarR.SetFadeLevel( 0.0f );
			pSprite_FlameBarR.SetHorizontalFlip( true );
			
			// Next we assign 2 sprites to one of our PhantomSprite arrays.
			// The first array is our concrete graphic, the second is the color shift graphic.
			int iIndex;
			// All sixteen flash sprites must be allocated here, before the index-specific setup
			// below, since the arrays start out holding nulls.
			for( iIndex = 0; iIndex < 4; iIndex++ )
			{
				pSprite_MeterFlashesL[iIndex] 		= new PhantomSprite();
				pSprite_MeterColorFlashL[iIndex] 	= new PhantomSprite();	
				
				pSprite_MeterFlashesR[iIndex] 		= new PhantomSprite();
				pSprite_MeterColorFlashR[iIndex] 	= new PhantomSprite();
			}
			
			// We need to set Left Side Flashes here.
			// This is the first sprite changing to the attributes seen in Phantom 3 at the time every flame animation finished.
			pSprite_MeterFlashesL[0].CreateFromPhantomTexture( pAssetMap_SSP.pTexture_FlashBarWhiteCorner );
			// Part 0 of each side uses the corner piece at its own midpoint with no extra scaling.
			pSprite_MeterFlashesL[0].SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 22 ) );
			pSprite_MeterFlashesL[0].SetFadeLevel( 0.0f );
			
			// Left Flashes.
			pSprite_MeterFlashesL[1].CreateFromPhantomTexture( pAssetMap_Base.pTexture_whiteBox );
			pSprite_MeterFlashesL[1].SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 26 ) );
			// Every white-box flash shares X scale 0.33 and differs only in Y scale (2.44, 3.10,
			// 1.33 for parts 1 to 3). ActivateProgressiveMeterPart later reads these back as the
			// rest size to return to.
			pSprite_MeterFlashesL[1].SetXScale( 0.33f );
			pSprite_MeterFlashesL[1].SetYScale( 2.44f );
			pSprite_MeterFlashesL[1].SetFadeLevel( 0.0f );
			
			pSprite_MeterFlashesL[2].CreateFromPhantomTexture( pAssetMap_Base.pTexture_whiteBox );
			pSprite_MeterFlashesL[2].SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 25 ) );
			pSprite_MeterFlashesL[2].SetXScale( 0.33f );
			pSprite_MeterFlashesL[2].SetYScale( 3.10f );
			pSprite_MeterFlashesL[2].SetFadeLevel( 0.0f );
			
			pSprite_MeterFlashesL[3].CreateFromPhantomTexture( pAssetMap_Base.pTexture_whiteBox );
			pSprite_MeterFlashesL[3].SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 24 ) );
			pSprite_MeterFlashesL[3].SetXScale( 0.33f );
			pSprite_MeterFlashesL[3].SetYScale( 1.33f );
			pSprite_MeterFlashesL[3].SetFadeLevel( 0.0f );
			
			
			// Color Flashes are next.
			// This is the first sprite changing to the attributes seen in Phantom 3 at the time every flame animation finished.
			pSprite_MeterColorFlashL[0].CreateFromPhantomTexture( pAssetMap_SSP.pTexture_FlashBarWhiteCorner );
			pSprite_MeterColorFlashL[0].SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 22 ) );
			pSprite_MeterColorFlashL[0].SetFadeLevel( 0.0f );
			// Each color flash repeats its plain twin's texture, position and scale and adds a
			// per-part tint. Index 0 on both sides shares the same tint.
			pSprite_MeterColorFlashL[0].SetColor( new PhantomColor( 0.13725491f, 0.69411767f, 1.0f, 0.0f ) );
			
			// Left Flashes.
			pSprite_MeterColorFlashL[1].CreateFromPhantomTexture( pAssetMap_Base.pTexture_whiteBox );
			pSprite_MeterColorFlashL[1].SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 26 ) );
			pSprite_MeterColorFlashL[1].SetXScale( 0.33f );
			pSprite_MeterColorFlashL[1].SetYScale( 2.44f );
			pSprite_MeterColorFlashL[1].SetFadeLevel( 0.0f );
			pSprite_MeterColorFlashL[1].SetColor( new PhantomColor( 0.7647059f, 0.25490198f, 0.92941177f, 0.0f ) );
			
			pSprite_MeterColorFlashL[2].CreateFromPhantomTexture( pAssetMap_Base.pTexture_whiteBox );
			pSprite_MeterColorFlashL[2].SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 25 ) );
			pSprite_MeterColorFlashL[2].SetXScale( 0.33f );
			pSprite_MeterColorFlashL[2].SetYScale( 3.10f );
			pSprite_MeterColorFlashL[2].SetFadeLevel( 0.0f );
			pSprite_MeterColorFlashL[2].SetColor( new PhantomColor( 0.95686275f, 0.34117648f, 0.9411765f, 0.0f ) );
			
			pSprite_MeterColorFlashL[3].CreateFromPhantomTexture( pAssetMap_Base.pTexture_whiteBox );
			pSprite_MeterColorFlashL[3].SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 24 ) );
			pSprite_MeterColorFlashL[3].SetXScale( 0.33f );
			pSprite_MeterColorFlashL[3].SetYScale( 1.33f );
			pSprite_MeterColorFlashL[3].SetFadeLevel( 0.0f );
			pSprite_MeterColorFlashL[3].SetColor( new PhantomColor( 0.972549f, 0.23529412f, 0.34509805f, 0.0f ) );
			
			
			// We need to set Right Side Flashes here.
			// This is the first sprite changing to the attributes seen in Phantom 3 at the time every flame animation finished.
			pSprite_MeterFlashesR[0].CreateFromPhantomTexture( pAssetMap_SSP.pTexture_FlashBarWhiteCorner );
			// The right side mirrors the left: same textures and scales, its own midpoints, and
			// every sprite flipped.
			pSprite_MeterFlashesR[0].SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 23 ) );
			pSprite_MeterFlashesR[0].SetFadeLevel( 0.0f );
			pSprite_MeterFlashesR[0].SetHorizontalFlip( true );
			
			// Right Flashes.
			pSprite_MeterFlashesR[1].CreateFromPhantomTexture( pAssetMap_Base.pTexture_whiteBox );
			pSprite_MeterFlashesR[1].SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 29 ) );
			pSprite_MeterFlashesR[1].SetXScale( 0.33f );
			pSprite_MeterFlashesR[1].SetYScale( 2.44f );
			pSprite_MeterFlashesR[1].SetFadeLevel( 0.0f );
			pSprite_MeterFlashesR[1].SetHorizontalFlip( true );
			
			pSprite_MeterFlashesR[2].CreateFromPhantomTexture( pAssetMap_Base.pTexture_whiteBox );
			pSprite_MeterFlashesR[2].SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 28 ) );
			pSprite_MeterFlashesR[2].SetXScale( 0.33f );
			pSprite_MeterFlashesR[2].SetYScale( 3.10f );
			pSprite_MeterFlashesR[2].SetFadeLevel( 0.0f );
			pSprite_MeterFlashesR[2].SetHorizontalFlip( true );
			
			pSprite_MeterFlashesR[3].CreateFromPhantomTexture( pAssetMap_Base.pTexture_whiteBox );
			pSprite_MeterFlashesR[3].SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 27 ) );
			pSprite_MeterFlashesR[3].SetXScale( 0.33f );
			pSprite_MeterFlashesR[3].SetYScale( 1.33f );
			pSprite_MeterFlashesR[3].SetFadeLevel( 0.0f );
			pSprite_MeterFlashesR[3].SetHorizontalFlip( true );
			
			
			// Color Flashes are next.
			// This is the first sprite changing to the attributes seen in Phantom 3 at the time every flame animation finished.
			pSprite_MeterColorFlashR[0].CreateFromPhantomTexture( pAssetMap_SSP.pTexture_FlashBarWhiteCorner );
			pSprite_MeterColorFlashR[0].SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 23 ) );
			pSprite_MeterColorFlashR[0].SetFadeLevel( 0.0f );
			pSprite_MeterColorFlashR[0].SetHorizontalFlip( true );
			pSprite_MeterColorFlashR[0].SetColor( new PhantomColor( 0.13725491f, 0.69411767f, 1.0f, 0.0f ) );
			
			// Right Flashes.
			pSprite_MeterColorFlashR[1].CreateFromPhantomTexture( pAssetMap_Base.pTexture_whiteBox );
			pSprite_MeterColorFlashR[1].SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 29 ) );
			pSprite_MeterColorFlashR[1].SetXScale( 0.33f );
			pSprite_MeterColorFlashR[1].SetYScale( 2.44f );
			pSprite_MeterColorFlashR[1].SetFadeLevel( 0.0f );
			pSprite_MeterColorFlashR[1].SetHorizontalFlip( true );
			pSprite_MeterColorFlashR[1].SetColor( new PhantomColor( 0.7647059f, 0.25490198f, 0.92941177f, 0.0f ) );
			
			pSprite_MeterColorFlashR[2].CreateFromPhantomTexture( pAssetMap_Base.pTexture_whiteBox );
			pSprite_MeterColorFlashR[2].SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 28 ) );
			pSprite_MeterColorFlashR[2].SetXScale( 0.33f );
			pSprite_MeterColorFlashR[2].SetYScale( 3.10f );
			pSprite_MeterColorFlashR[2].SetFadeLevel( 0.0f );
			pSprite_MeterColorFlashR[2].SetHorizontalFlip( true );
			pSprite_MeterColorFlashR[2].SetColor( new PhantomColor( 0.95686275f, 0.34117648f, 0.9411765f, 0.0f ) );
			
			pSprite_MeterColorFlashR[3].CreateFromPhantomTexture( pAssetMap_Base.pTexture_whiteBox );
			pSprite_MeterColorFlashR[3].SetMidPosition( pAssetMap_SSP.coordLoader_SSP.GetMidPoint( 27 ) );
			pSprite_MeterColorFlashR[3].SetXScale( 0.33f );
			pSprite_MeterColorFlashR[3].SetYScale( 1.33f );
			pSprite_MeterColorFlashR[3].SetFadeLevel( 0.0f );
			pSprite_MeterColorFlashR[3].SetHorizontalFlip( true );
			pSprite_MeterColorFlashR[3].SetColor( new PhantomColor( 0.972549f, 0.23529412f, 0.34509805f, 0.0f ) );
		}
		
		/// <summary>
		/// Meter parts 0 to 3 each queue their gem's line (ruby, emerald, sapphire, diamond), 400 ms
		/// after the current clock rather than after the caller's fTime.
		/// </summary>
		protected void PlayAnouncerSounds( int iPartOfInterest )
		{
			// Timing is based on the current clock, not on the fTime the caller passed, so the
			// announcer may drift from the bar sound when fTime is not "now".
			float fSoundTime = PhantomUtil.PhantomGetTimeMS();
			
			// Part values outside 0 to 3 fall to default and queue no announcer line.
			switch( iPartOfInterest )
			{
				case 0:
				{
					pSprite_SoundDummy.QueuePlaySound( fSoundTime + 400f, pAssetMap_SSP.pSample_en_US_RUBY_CROWDV7, false );
					break;
				}
				
				case 1:
				{
					pSprite_SoundDummy.QueuePlaySound( fSoundTime + 400f, pAssetMap_SSP.pSample_en_US_EMERALD_CROWDV7, false );
					break;
				}
				
				case 2:
				{
					pSprite_SoundDummy.QueuePlaySound( fSoundTime + 400f, pAssetMap_SSP.pSample_en_US_SAPPHIRE_CROWDV7, false );
					break;
				}
				
				case 3:
				{
					pSprite_SoundDummy.QueuePlaySound( fSoundTime + 400f, pAssetMap_SSP.pSample_en_US_DIAMOND_CROWDV7, false );
					break;
				}
				
				default:
					break;
			}
		}
		
		/// <summary>
		/// Worked timeline for a call with part p in 0 to 3 and fTime = T: the bar sound plays at T
		/// and the announcer at now + 400. Both flashes on both sides fade from 0 to 1 over 10 ms
		/// at T. At T+50 they grow by 0.25 on each axis over 250 ms. At T+300 they shrink back over
		/// 250 ms. At T+550 the plain flashes fade out and start blinking. For p = 4, only the
		/// sounds play and part 3's blink is stopped.
		/// </summary>
		public void ActivateProgressiveMeterPart( int iPartOfInterest, float fTime )
		{
			// Only the slot at iPartOfInterest is ever written or read.
			float[] saveXScales = {0f,0f,0f,0f};
			float[] saveYScales = {0f,0f,0f,0f};
			
			// First setup our part of interest reaction.
			// So, everything will pulse 10 ms in a increasing fade in when a part of the meter is awarded.
			// Then, the flash and the negative color flash will hold for 500 ms.
			// This is masked for reward feedback, instead of reward lead in.
			pSprite_SoundDummy.QueuePlaySound( fTime, pAssetMap_SSP.pSample_SSP_BAR_4, false );
			
			PlayAnouncerSounds( iPartOfInterest );
			
			// Stop the pulsing of the previous part of the meter.
			if( iPartOfInterest > 0 && iPartOfInterest <= 4 )
			{
				// Stops the blink set up by the call for the previous part, so only the newest
				// plain flash keeps blinking. For part 4 this ends part 3's blink. Color flashes
				// have no pulse to end.
				pSprite_MeterFlashesL[iPartOfInterest-1].EndPulseFade( 0f );
				pSprite_MeterFlashesR[iPartOfInterest-1].EndPulseFade( 0f );
			}
			
			// Save extra scale changes for the XY flash action.
			if( iPartOfInterest <= 3 )
			{
				// The rest scale is read once from the left color flash and reused as the target
				// for all four sprites of this part. That works only because the constructor gave
				// both sides and both layers the same scale per index.
				saveXScales[iPartOfInterest] = pSprite_MeterColorFlashL[iPartOfInterest].GetXScale();
				saveYScales[iPartOfInterest] = pSprite_MeterColorFlashL[iPartOfInterest].GetYScale();
			
				// Here we perform the state change on the meter set accordingly.
				FigureOutWhichFrameToSetStreakMeter(iPartOfInterest);
			
				// A 10 ms fade from 0 to 1 makes the flash appear almost at once at fTime.
				pSprite_MeterColorFlashL[iPartOfInterest].QueueFade( fTime, 0.0f, 1.0f, 10.0f );
				pSprite_MeterFlashesL[iPartOfInterest].QueueFade( fTime, 0.0f, 1.0f, 10.0f );
			
				pSprite_MeterColorFlashR[iPartOfInterest].QueueFade( fTime, 0.0f, 1.0f, 10.0f );
				pSprite_MeterFlashesR[iPartOfInterest].QueueFade( fTime, 0.0f, 1.0f, 10.0f );
			
			
				// Now we have the big bang scale outward action.  (50ms to scale up.)
				fTime += 50.0f;
			
				// Grow phase, starting 50 ms after the original fTime: each axis goes from its
				// current scale to the rest scale plus 0.25 over 250 ms. For part 2 the Y scale
				// goes from 3.10 to 3.35.
				pSprite_MeterColorFlashL[iPartOfInterest].QueueXScale( fTime, pSprite_MeterColorFlashL[iPartOfInterest].GetXScale(), 
																	  saveXScales[iPartOfInterest] + 0.25f, 250.0f );
				pSprite_MeterColorFlashL[iPartOfInterest].QueueYScale( fTime, pSprite_MeterColorFlashL[iPartOfInterest].GetYScale(), 
																	  saveYScales[iPartOfInterest] + 0.25f, 250.0f );


				pSprite_MeterFlashesL[iPartOfInterest].QueueXScale( fTime, pSprite_MeterFlashesL[iPartOfInterest].GetXScale(), 
																	  saveXScales[iPartOfInterest] + 0.25f, 250.0f );
				pSprite_MeterFlashesL[iPartOfInterest].QueueYScale( fTime, pSprite_MeterFlashesL[iPartOfInterest].GetYScale(), 
																	  saveYScales[iPartOfInterest] + 0.25f, 250.0f );
			
			
				pSprite_MeterColorFlashR[iPartOfInterest].QueueXScale( fTime, pSprite_MeterColorFlashR[iPartOfInterest].GetXScale(), 
																	  saveXScales[iPartOfInterest] + 0.25f, 250.0f );
				pSprite_MeterColorFlashR[iPartOfInterest].QueueYScale( fTime, pSprite_MeterColorFlashR[iPartOfInterest].GetYScale(), 
																	  saveYScales[iPartOfInterest] + 0.25f, 250.0f );


				pSprite_MeterFlashesR[iPartOfInterest].QueueXScale( fTime, pSprite_MeterFlashesR[iPartOfInterest].GetXScale(), 
																	  saveXScales[iPartOfInterest] + 0.25f, 250.0f );
				pSprite_MeterFlashesR[iPartOfInterest].QueueYScale( fTime, pSprite_MeterFlashesR[iPartOfInterest].GetYScale(), 
																	  saveYScales[iPartOfInterest] + 0.25f, 250.0f );
			
				// Then we scale back to default size and start a stretch while holding.
				fTime += 250.0f;
			
				// fTime is now 300 ms past the original. This queues the return to the saved rest
				// scale over 250 ms, so each grow-and-shrink pulse ends where it started.
				pSprite_MeterColorFlashL[iPartOfInterest].QueueXScale( fTime, pSprite_MeterColorFlashL[iPartOfInterest].GetXScale(), 
																	  saveXScales[iPartOfInterest], 250.0f );
				pSprite_MeterColorFlashL[iPartOfInterest].QueueYScale( fTime, pSprite_MeterColorFlashL[iPartOfInterest].GetYScale(), 
																	  saveYScales[iPartOfInterest], 250.0f );
			
			
				pSprite_MeterFlashesL[iPartOfInterest].QueueXScale( fTime, pSprite_MeterFlashesL[iPartOfInterest].GetXScale(), 
																	  saveXScales[iPartOfInterest], 250.0f );
				pSprite_MeterFlashesL[iPartOfInterest].QueueYScale( fTime, pSprite_MeterFlashesL[iPartOfInterest].GetYScale(), 
																	  saveYScales[iPartOfInterest], 250.0f );
			
			
				pSprite_MeterColorFlashR[iPartOfInterest].QueueXScale( fTime, pSprite_MeterColorFlashR[iPartOfInterest].GetXScale(), 
																	  saveXScales[iPartOfInterest], 250.0f );
				pSprite_MeterColorFlashR[iPartOfInterest].QueueYScale( fTime, pSprite_MeterColorFlashR[iPartOfInterest].GetYScale(), 
																	  saveYScales[iPartOfInterest], 250.0f );
			
			
				pSprite_MeterFlashesR[iPartOfInterest].QueueXScale( fTime, pSprite_MeterFlashesR[iPartOfInterest].GetXScale(), 
																	  saveXScales[iPartOfInterest], 250.0f );
				pSprite_MeterFlashesR[iPartOfInterest].QueueYScale( fTime, pSprite_MeterFlashesR[iPartOfInterest].GetYScale(), 
																	  saveYScales[iPartOfInterest], 250.0f );
			
				// This is the new stuff.
				// We need to have a blinking fade for our steak flashes.
				fTime += 250.0f;
				// At 550 ms past the original fTime, the plain flash fades out over 250 ms and a
				// repeating pulse between 0 and 1 is set. The color flash is never faded out here
				// and stays at full fade until ResetMeterAssets.
				pSprite_MeterFlashesL[iPartOfInterest].QueueFade( fTime, 1.0f, 0.0f, 250.0f );
				pSprite_MeterFlashesL[iPartOfInterest].SetPulseFade( fTime, 0.0f, 1.0f, 250.0f, 100.0f );
				
				pSprite_MeterFlashesR[iPartOfInterest].QueueFade( fTime, 1.0f, 0.0f, 250.0f );
				pSprite_MeterFlashesR[iPartOfInterest].SetPulseFade( fTime, 0.0f, 1.0f, 250.0f, 100.0f );
			}
			
			
			// We need to show the infinite spin animations here in the appropriate time and situation.
			// Last part was satisfied, so that's what we play.
			if( iPartOfInterest == 3 )
			{
				// For part 3, fTime is already 550 ms past the caller's value, so the flames and
				// their sound start once the flash sequence reaches its blink. The flame sound is
				// queued to fade out over 500 ms starting 1500 ms after it begins.
				pSprite_SoundDummy.QueuePlaySound( fTime, pAssetMap_SSP.pSample_FLAME, false );
				pSprite_SoundDummy.QueueFadeOutSound( fTime + 1500f, 500f, pAssetMap_SSP.pSample_FLAME, false );
				
				// Both flame bars start animating and fade in over 10 ms at the same queued time.
				pSprite_FlameBarL.QueueStartAnimation( fTime );
				pSprite_FlameBarR.QueueStartAnimation( fTime );
				
				pSprite_FlameBarL.QueueFade( fTime, 0.0f, 1.0f, 10.0f );
				pSprite_FlameBarR.QueueFade( fTime, 0.0f, 1.0f, 10.0f );
			}
		}
		
		/// <summary>
		/// Called from ActivateProgressiveMeterPart. Tiles are set immediately rather than at the
		/// queued fTime. Parts 0, 1 and 2 step the meter to tiles 3, 6 and 9. Part 3 sets looping
		/// playback of frames 21 to 42 on the asset map's animation and starts it. Any other value
		/// leaves the meter unchanged.
		/// </summary>
		protected void FigureOutWhichFrameToSetStreakMeter( int iPart )
		{
			if( iPart == 0 )
				pSprite_StreakMeter.SetCurrentTile( 3 );
			else if( iPart == 1 )
				pSprite_StreakMeter.SetCurrentTile( 6 );
			else if( iPart == 2 )
				pSprite_StreakMeter.SetCurrentTile( 9 );
			else if( iPart == 3 )
			{
				// Do the animation step here instead.  All the checks were done in the baseSpin code which is why we are here.
				pAssetMap_SSP.pAnim_StreakMeter.SetPlaybackInfo( 21, 42, 16.0f, true, 0, 21, 21 );
				// Started at the current clock, not at the caller's fTime used for the flash
				// timeline.
				pSprite_StreakMeter.QueueStartAnimation( PhantomUtil.PhantomGetTimeMS() );
			}
		}
		
		/// <summary>
		/// Returns the meter to its constructed look. Pending sounds on the sound sprite are not
		/// cleared.
		/// </summary>
		public void ResetMeterAssets()
		{
			int iCounter;
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			for( iCounter = 0; iCounter < 4; iCounter++ )
			{
				// Queues are cleared before the fades are zeroed, so no leftover fade or scale
				// action can make a flash visible again.
				pSprite_MeterColorFlashL[iCounter].ClearActionsQueue();
				pSprite_MeterFlashesL[iCounter].ClearActionsQueue();
				
				pSprite_MeterColorFlashR[iCounter].ClearActionsQueue();
				pSprite_MeterFlashesR[iCounter].ClearActionsQueue();
				
				pSprite_MeterColorFlashL[iCounter].SetFadeLevel( 0.0f );
				pSprite_MeterFlashesL[iCounter].SetFadeLevel( 0.0f );
				
				pSprite_MeterColorFlashR[iCounter].SetFadeLevel( 0.0f );
				pSprite_MeterFlashesR[iCounter].SetFadeLevel( 0.0f );
				
				// Ends the blink that ActivateProgressiveMeterPart sets on the plain flashes.
				pSprite_MeterFlashesL[iCounter].EndPulseFade( 0.0f );
				pSprite_MeterFlashesR[iCounter].EndPulseFade( 0.0f );
			}
			
			// The flame stop and fade-out are queued at the current time rather than applied
			// directly. They take effect as DrawStreakMeter updates the flame sprites.
			pSprite_FlameBarL.QueueStopAnimation( fCurrentTime );
			pSprite_FlameBarR.QueueStopAnimation( fCurrentTime );
			
			// Fades from whatever level the flames have reached, so a partly faded flame does not
			// jump to full before going out.
			pSprite_FlameBarL.QueueFade( fCurrentTime, pSprite_FlameBarL.GetFadeLevel(), 0.0f, 10.0f );
			pSprite_FlameBarR.QueueFade( fCurrentTime, pSprite_FlameBarR.GetFadeLevel(), 0.0f, 10.0f );
			
			// Clears the looping frame range that part 3 set on the shared animation before the
			// meter is put back on tile 0.
			pAssetMap_SSP.pAnim_StreakMeter.SetPlaybackInfo( 0, 0, 16.0f, false, 0, 0, 0 );
			pSprite_StreakMeter.QueueStopAnimation( fCurrentTime );
			pSprite_StreakMeter.ClearActionsQueue();
			// Tile 0 is the same rest frame the constructor sets.
			pSprite_StreakMeter.SetCurrentTile( 0 );
		}
		
		/// <summary>
		/// Advances only the sound sprite, so queued sounds play even while the meter is not drawn.
		/// Visual sprites are advanced inside DrawStreakMeter instead.
		/// </summary>
		public void Update()
		{
			pSprite_SoundDummy.Update();
		}
		
		/// <summary>
		/// Each sprite's Update runs just before its Draw, so queued fades, scales and animations
		/// advance only as long as this method is called. Sprites are drawn in this order: static
		/// bars, then color flashes, plain flashes, flames, and the streak meter last.
		/// </summary>
		public void DrawStreakMeter()
		{
			pSprite_FlashBarL.Update();
			pSprite_FlashBarL.Draw();
			
			pSprite_FlashBarR.Update();
			pSprite_FlashBarR.Draw();
			
			int iIndex;
			// Color flashes are drawn before the plain flashes of the same side.
			for( iIndex = 0; iIndex < pSprite_MeterColorFlashL.Length; iIndex++ )
			{
				pSprite_MeterColorFlashL[iIndex].Update();
				pSprite_MeterColorFlashL[iIndex].Draw();
			}
			
			for( iIndex = 0; iIndex < pSprite_MeterFlashesL.Length; iIndex++ )
			{
				pSprite_MeterFlashesL[iIndex].Update();
				pSprite_MeterFlashesL[iIndex].Draw();
			}
			
			for( iIndex = 0; iIndex < pSprite_MeterColorFlashR.Length; iIndex++ )
			{
				pSprite_MeterColorFlashR[iIndex].Update();
				pSprite_MeterColorFlashR[iIndex].Draw();
			}
			
			for( iIndex = 0; iIndex < pSprite_MeterFlashesR.Length; iIndex++ )
			{
				pSprite_MeterFlashesR[iIndex].Update();
				pSprite_MeterFlashesR[iIndex].Draw();
			}
			
			pSprite_FlameBarL.Update();
			pSprite_FlameBarL.Draw();
			
			pSprite_FlameBarR.Update();
			pSprite_FlameBarR.Draw();
			
			// Only draw this if we are using the dash in game and not InstaSpins.
			if( bUsingInGameDash && !bInstaSpinsEnabled )
			{
				// When this branch is skipped, the streak meter's queued actions and animation are
				// not advanced either.
				pSprite_StreakMeter.Update();
				pSprite_StreakMeter.Draw();
			}
		}
	}
}
