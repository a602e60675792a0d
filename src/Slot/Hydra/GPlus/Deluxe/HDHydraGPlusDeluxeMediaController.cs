/*
 * Sets up and drives the HD visuals and sounds of a deluxe slot layout on top of its base media
 * controller. The constructor stores a brand sound map and the GPDAssetMap setter stores the HD
 * asset map. InitializeMediaController then reads both, building extra sprites and placing them
 * from a coordinate loader indexed by the COORDS constants. The Do methods queue fades and
 * animations from a given start time and return how long the sequence runs.
 * DoControlSpriteDependentUpdates rescales and moves the extra reel frame and tally screen pieces
 * to follow a control sprite, and the Update, Render and Stop overrides call the base first and
 * then handle this class's own sprites.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
	public class HDHydraGPlusDeluxeMediaController : HydraGPlusDeluxeMediaController
	{	
		/// <summary>
		/// Indices into the HD coordinate loader; each constant selects one rect, whose midpoint or
		/// width places a sprite. They run from 0 to 51 without gaps, and COORDS_COUNT is one past
		/// the last index.
		/// </summary>
		public const int COORDS_BigWinBackground = 0;
		public const int COORDS_SymbolSize = 1;
		public const int COORDS_ReelFrameCore = 2;
		public const int COORDS_ReelFrameRight = 3;
		public const int COORDS_ReelFrameLeft = 4;
		public const int COORDS_Reel3 = 5;
		public const int COORDS_Reel4 = 6;
		public const int COORDS_Reel1 = 7;
		public const int COORDS_Reel2 = 8;
		public const int COORDS_Reel5 = 9;
		public const int COORDS_ReelFrameCore_70Percent = 10;
		public const int COORDS_ReelFrameRight_70Percent = 11;
		public const int COORDS_ReelFrameLeft_70Percet = 12;
		public const int COORDS_Reel3_70Percent = 13;
		public const int COORDS_Reel4_70Percent = 14;
		public const int COORDS_Reel1_70Percent = 15;
		public const int COORDS_Reel2_70Percent = 16;
		public const int COORDS_Reel5_70Percent = 17;
		public const int COORDS_FSAwardedFontRect = 18;
		public const int COORDS_MoreSpinsAwarded = 19;
		public const int COORDS_MoreSpinsAwardedFontRect = 20;
		public const int COORDS_StartButtonCore = 21;
		public const int COORDS_StartButtonBottom = 22;
		public const int COORDS_StartButtonRight = 23;
		public const int COORDS_StartButtonLeft = 24;
		public const int COORDS_StartButtonTop = 25;
		public const int COORDS_StartButtonOnlickOverlay = 26;
		public const int COORDS_TallyScreenCore = 27;
		public const int COORDS_TallyScreenLeft = 28;
		public const int COORDS_TallyScreenBottom = 29;
		public const int COORDS_TallyScreenRight = 30;
		public const int COORDS_TallyFontRect = 31;
		public const int COORDS_FreeSpinsAwardedText = 32;
		public const int COORDS_BigWinMeterCore = 33;
		public const int COORDS_BigWinMeterCenter = 34;
		public const int COORDS_BigWinMeterLeft = 35;
		public const int COORDS_BigWinMeterRight = 36;		
		public const int COORDS_BigWinMeterCoreStartPos = 37;
		public const int COORDS_BigWinMeterCenterStartPos = 38;
		public const int COORDS_BigWinMeterLeftStartPos = 39;
		public const int COORDS_BigWinMeterRightStartPos = 40;
		public const int COORDS_DescriptiveText = 41;
		
		/// <summary>
		/// The _70Percent entries above hold reel frame placements at reduced size.
		/// InitCelebrations reads the core one for the big win scale-down position.
		/// </summary>
		public const int COORDS_ChaseLights_Right							= 42;
		public const int COORDS_ChaseLights_Left							= 43;
		public const int COORDS_SearchLightRight							= 44;
		public const int COORDS_SearchLightLeft								= 45;
		public const int COORDS_SearchLightBaseRight						= 46;
		public const int COORDS_SearchLightBaseLeft							= 47;
		public const int COORDS_BigWinMeterFontRect							= 48;
		public const int COORDS_BigWinText									= 49;
		public const int COORDS_BigWinMeterFontRectStartPos					= 50;
		public const int COORDS_BigWinTextStartPos							= 51;
		public const int COORDS_COUNT										= 52;
			
		/// <summary>
		/// Sprites owned by this class rather than the base. UpdateAllSprites, RenderReelplateLayer
		/// and RenderGameOverlay must each include a sprite here, or it will not animate or draw.
		/// </summary>
		private PhantomSprite pSprite_ReelFrameLeft;
		private PhantomSprite pSprite_ReelFrameRight;
		private PhantomSprite pSprite_TallyScreenBottom;
		private PhantomSprite pSprite_TallyScreenLeft;
		private PhantomSprite pSprite_TallyScreenRight;
		private PhantomSprite pSprite_StartButtonBottom;
		private PhantomSprite pSprite_StartButtonLeft;
		private PhantomSprite pSprite_StartButtonRight;
		private PhantomSprite pSprite_StartButtonTop;
		private PhantomSprite pSprite_StartButtonOverlay;
		/// <summary>
		/// FullSizeMidPos points are read once from the coordinates in InitializeMediaController.
		/// The CurPos points are those positions shifted vertically to follow the control sprite.
		/// </summary>
		PhantomPoint pPoint_LeftReelFrameFullSizeMidPos;
		PhantomPoint pPoint_RightReelFrameFullSizeMidPos;
		PhantomPoint pPoint_TallyScreenBottomFullSizeMidPos;
		PhantomPoint pPoint_TallyScreenLeftFullSizeMidPos;
		PhantomPoint pPoint_TallyScreenRightFullSizeMidPos;
		PhantomPoint pPoint_TallyScreenBottomFullSizeCurPos;
		PhantomPoint pPoint_TallyScreenLeftFullSizeCurPos;
		PhantomPoint pPoint_TallyScreenRightFullSizeCurPos;
		HydraGPlusDeluxeHDAssetMap pAssetMap_GPlusDeluxeHD;
		HydraGPlusDeluxeBrandSoundHDAssetMap pAssetMap_GPlusDeluxeBrandSoundsHD;

		/// <summary>
		/// The sound map must be given here because ResetAnticipationSoundToDefault and
		/// PlayBonusTrigger read it, and InitializeMediaController calls
		/// ResetAnticipationSoundToDefault.
		/// </summary>
		public HDHydraGPlusDeluxeMediaController(int _nReels, HydraGPlusDeluxeBrandSoundHDAssetMap _soundAssetMap) : base(_nReels)
		{
			pAssetMap_GPlusDeluxeBrandSoundsHD = _soundAssetMap;
		}
		
		// GPD Framework:

		public override AssetMap GPDAssetMap
		{
			set
			{
				// The as cast yields null for any other map type. The error is logged but the
				// field stays null, so InitializeMediaController and every coordinate lookup would
				// then fail on it.
				pAssetMap_GPlusDeluxeHD = value as HydraGPlusDeluxeHDAssetMap;
				if (pAssetMap_GPlusDeluxeHD == null)
				{
					Debug.LogError("GPDAssetMap property requires a HydraGPlusDeluxeHDAssetMap!");
				}
			}
		}
		
		public override void ResetAnticipationSoundToDefault()
		{
			AnticipationSound = pAssetMap_GPlusDeluxeBrandSoundsHD.pSample_Anticipation;
		}
				
		/// <summary>
		/// Needs both asset maps set before it runs. It calls the base first because it configures
		/// base sprites such as pSprite_Retrigger and pSprite_TallyPanel rather than creating them.
		/// </summary>
		public override void InitializeMediaController()
		{
			base.InitializeMediaController();
			ResetAnticipationSoundToDefault();
			CoordLoader coordLoader = pAssetMap_GPlusDeluxeHD.pCoordsHD;

			// The left and right frame pieces are placed at their full-size midpoints here.
			// DoControlSpriteDependentUpdates later rescales them and moves them relative to these
			// stored points.
			SetReelframeTexture(pAssetMap_GPlusDeluxeHD.pTexture_ReelFrameCore);
			pPoint_LeftReelFrameFullSizeMidPos = coordLoader.GetMidPoint(COORDS_ReelFrameLeft);
			pPoint_RightReelFrameFullSizeMidPos = coordLoader.GetMidPoint(COORDS_ReelFrameRight);
			pPoint_TallyScreenBottomFullSizeMidPos = coordLoader.GetMidPoint(COORDS_TallyScreenBottom);
			pPoint_TallyScreenLeftFullSizeMidPos = coordLoader.GetMidPoint(COORDS_TallyScreenLeft);
			pPoint_TallyScreenRightFullSizeMidPos = coordLoader.GetMidPoint(COORDS_TallyScreenRight);

			pSprite_ReelFrameLeft = new PhantomSprite();
			pSprite_ReelFrameLeft.CreateFromPhantomTexture(pAssetMap_GPlusDeluxeHD.pTexture_ReelFrameLeft);
			pSprite_ReelFrameLeft.SetMidPosition(pPoint_LeftReelFrameFullSizeMidPos);

			pSprite_ReelFrameRight = new PhantomSprite();
			pSprite_ReelFrameRight.CreateFromPhantomTexture(pAssetMap_GPlusDeluxeHD.pTexture_ReelFrameRight);
			pSprite_ReelFrameRight.SetMidPosition(pPoint_RightReelFrameFullSizeMidPos);
						
			pSprite_Retrigger.CreateFromPhantomTexture(pAssetMap_GPlusDeluxeHD.pTexture_MoreSpinsAwarded);
			pSprite_Retrigger.SetFadeLevel(0f);
			pSprite_Retrigger.SetMidPosition(coordLoader.GetMidPoint(COORDS_MoreSpinsAwarded));
			
			pSprite_RetriggerGlow.CreateFromParticleSystem(pAssetMap_GPlusDeluxeHD.pParticleSys_MoreFSAwarded);
			pSprite_RetriggerGlow.SetFadeLevel(0f);
			pSprite_RetriggerGlow.SetMidPosition(coordLoader.GetMidPoint(COORDS_MoreSpinsAwarded));
			
			// Text sprites start with empty text. The real count is set in DoRetrigger and
			// DoClickToStartInitial before they fade in.
			pSprite_FreeSpinsRetriggerFont.CreateFromText(string.Empty, pAssetMap_GPlusDeluxeHD.pFont_BigWin);
			pSprite_FreeSpinsRetriggerFont.SetFadeLevel(0f);
			pSprite_FreeSpinsRetriggerFont.SetMidPosition(coordLoader.GetMidPoint(COORDS_MoreSpinsAwardedFontRect));

			pSprite_FreeSpinsAwardedFont.CreateFromText(string.Empty, pAssetMap_GPlusDeluxeHD.pFont_BigWin);
			pSprite_FreeSpinsAwardedFont.SetFadeLevel(0f);
			pSprite_FreeSpinsAwardedFont.SetMidPosition(pAssetMap_GPlusDeluxeHD.pCoordsHD.GetMidPoint(COORDS_FSAwardedFontRect));
			// Limits the awarded-count text to the rect's width so large numbers stay inside the
			// artwork.
			pSprite_FreeSpinsAwardedFont.SetDrawWithinWidth(pAssetMap_GPlusDeluxeHD.pCoordsHD.GetRect(COORDS_FSAwardedFontRect).w);

			pSprite_FreeSpinsAwarded.CreateFromPhantomTexture(pAssetMap_GPlusDeluxeHD.pTexture_FreeSpinsAwardedText);
			pSprite_FreeSpinsAwarded.SetFadeLevel(0f);
			pSprite_FreeSpinsAwarded.SetMidPosition(coordLoader.GetMidPoint(COORDS_FreeSpinsAwardedText));

			pSprite_ClickToContinue.CreateFromAnimatingTileMap(pAssetMap_GPlusDeluxeHD.pAnim_StartButtonCore);
			pSprite_ClickToContinue.SetFadeLevel(0f);
			pSprite_ClickToContinue.SetMidPosition(coordLoader.GetMidPoint(COORDS_StartButtonCore));

			// The overlay starts invisible. DoClickToStartMouseButtonUp flashes it when the start
			// button is released.
			pSprite_StartButtonOverlay = new PhantomSprite();
			pSprite_StartButtonOverlay.CreateFromPhantomTexture(pAssetMap_GPlusDeluxeHD.pTexture_StartButtonOnClickOverlay);
			pSprite_StartButtonOverlay.SetFadeLevel(0f);
			pSprite_StartButtonOverlay.SetMidPosition(coordLoader.GetMidPoint(COORDS_StartButtonOnlickOverlay));
			
			pSprite_TallyFont.CreateFromText(string.Empty, pAssetMap_GPlusDeluxeHD.pFont_Tally);
			pSprite_TallyFont.SetFadeLevel(0f);
			pSprite_TallyFont.SetMidPosition(coordLoader.GetMidPoint(COORDS_TallyFontRect));
			pSprite_TallyFont.SetDrawWithinWidth(coordLoader.GetRect(COORDS_TallyFontRect).w);			

			pSprite_TallyPanel.CreateFromPhantomTexture(pAssetMap_GPlusDeluxeHD.pTexture_TallyScreenCenter);
			pSprite_TallyPanel.SetMidPosition(coordLoader.GetMidPoint(COORDS_TallyScreenCore));
			pSprite_TallyPanel.SetFadeLevel(0f);
			
			pSprite_TallyScreenBottom = new PhantomSprite();
			pSprite_TallyScreenBottom.CreateFromPhantomTexture(pAssetMap_GPlusDeluxeHD.pTexture_TallyScreenBottom);
			pSprite_TallyScreenBottom.SetMidPosition(pPoint_TallyScreenBottomFullSizeMidPos);
			pSprite_TallyScreenBottom.SetFadeLevel(0f);
			pSprite_TallyScreenLeft = new PhantomSprite();
			pSprite_TallyScreenLeft.CreateFromPhantomTexture(pAssetMap_GPlusDeluxeHD.pTexture_TallyScreenLeft);
			pSprite_TallyScreenLeft.SetMidPosition(pPoint_TallyScreenLeftFullSizeMidPos);
			pSprite_TallyScreenLeft.SetFadeLevel(0f);
			pSprite_TallyScreenRight = new PhantomSprite();
			pSprite_TallyScreenRight.CreateFromPhantomTexture(pAssetMap_GPlusDeluxeHD.pTexture_TallyScreenRight);
			pSprite_TallyScreenRight.SetMidPosition(pPoint_TallyScreenRightFullSizeMidPos);
			pSprite_TallyScreenRight.SetFadeLevel(0f);

			pSprite_StartButtonBottom = new PhantomSprite();
			pSprite_StartButtonBottom.CreateFromPhantomTexture(pAssetMap_GPlusDeluxeHD.pTexture_StartButtonBottom);
			pSprite_StartButtonBottom.SetMidPosition(coordLoader.GetMidPoint(COORDS_StartButtonBottom));
			pSprite_StartButtonBottom.SetFadeLevel(0f);
			pSprite_StartButtonLeft= new PhantomSprite();
			pSprite_StartButtonLeft.CreateFromPhantomTexture(pAssetMap_GPlusDeluxeHD.pTexture_StartButtonLeft);
			pSprite_StartButtonLeft.SetMidPosition(coordLoader.GetMidPoint(COORDS_StartButtonLeft));
			pSprite_StartButtonLeft.SetFadeLevel(0f);
			pSprite_StartButtonRight= new PhantomSprite();
			pSprite_StartButtonRight.CreateFromPhantomTexture(pAssetMap_GPlusDeluxeHD.pTexture_StartButtonRight);
			pSprite_StartButtonRight.SetMidPosition(coordLoader.GetMidPoint(COORDS_StartButtonRight));
			pSprite_StartButtonRight.SetFadeLevel(0f);
			pSprite_StartButtonTop = new PhantomSprite();
			pSprite_StartButtonTop.CreateFromPhantomTexture(pAssetMap_GPlusDeluxeHD.pTexture_StartButtonTop);
			pSprite_StartButtonTop.SetMidPosition(coordLoader.GetMidPoint(COORDS_StartButtonTop));
			pSprite_StartButtonTop.SetFadeLevel(0f);

			// A single anticipation sprite serves all reels. DoReelAnticipationVisuals moves it
			// onto whichever reel is anticipating, so only one reel shows it at a time.
			pSprite_ReelAnticipation.CreateFromParticleSystem(pAssetMap_GPlusDeluxeHD.pParticleSys_AnticipationFrameG_Plus5x4);
			pSprite_ReelAnticipation.SetFadeLevel(0f);
			// Assumes pSprites_AnticipationHit already holds at least NumReels slots. Each slot is
			// replaced with a fresh, hidden sprite at the anticipation scale.
			for (int i = 0; i < NumReels; i++)
			{
				pSprites_AnticipationHit[i] = new PhantomSprite();
				pSprites_AnticipationHit[i].SetFadeLevel(0f);
				pSprites_AnticipationHit[i].SetXScale(AnticipationXScale);
				pSprites_AnticipationHit[i].SetYScale(AnticipationYScale);
			}
					
			// The help screens, reel frame and reel plate all share the reel frame core rect, so
			// moving that coordinate moves all three.
			HelpScreensRect = pAssetMap_GPlusDeluxeHD.pCoordsHD.GetRect(COORDS_ReelFrameCore);
			ReelFrameRect = pAssetMap_GPlusDeluxeHD.pCoordsHD.GetRect(COORDS_ReelFrameCore);
			ReelPlateRect = pAssetMap_GPlusDeluxeHD.pCoordsHD.GetRect(COORDS_ReelFrameCore);
			
			// This is just to force the aniamtion to enter 'Done' to get the correct image rendering.
			pSprite_ClickToContinue.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());			
		}
				
        /// <summary>
        /// Builds a new celebrations object on each call and wires in the fonts, particle systems
        /// and win sounds. It then works out where the reel frame should sit when shrunk for each
        /// of the three big win tiers.
        /// </summary>
        public override HydraSlotCelebrations InitCelebrations(bool _bUsingInGameDashboard, PhantomSprite _scalingSprite, bool _bShowAsCash)
		{
			HydraGPlusDeluxeSlotCelebrationsHD tempCelebrations = new HydraGPlusDeluxeSlotCelebrationsHD(_bShowAsCash);
			
			CoordLoader coordLoader = pAssetMap_GPlusDeluxeHD.pCoordsHD;
			tempCelebrations.InitCelebrationCountupFont(pAssetMap_GPlusDeluxeHD.pFont_Tally, coordLoader.GetRect(COORDS_BigWinMeterFontRect));
			tempCelebrations.SetupAssets(pAssetMap_GPlusDeluxeHD, pAssetMap_GPDSounds, _scalingSprite);
			// The second argument tags each particle system with a number from 1 to 3, matching
			// the prefixes in the asset names.
			tempCelebrations.AddMainParticleSystem(pAssetMap_GPlusDeluxeHD.pParticleSys_1Sparkles, 1);
			tempCelebrations.AddMainParticleSystem(pAssetMap_GPlusDeluxeHD.pParticleSys_2Coins, 2);
			tempCelebrations.AddMainParticleSystem(pAssetMap_GPlusDeluxeHD.pParticleSys_3Gems, 3);
			tempCelebrations.SetBigWinSounds(pAssetMap_GPDSounds.pSample_BigWin, pAssetMap_GPDSounds.pSample_SuperWin, pAssetMap_GPDSounds.pSample_MegaWin);
			tempCelebrations.SetBigWinStingers(pAssetMap_GPDSounds.pSample_BigWinStinger, pAssetMap_GPDSounds.pSample_SuperWinStinger, pAssetMap_GPDSounds.pSample_MegaWinStinger);
			tempCelebrations.SetBangups(pAssetMap_GPDSounds.pSamples_Bangup);
			tempCelebrations.SetStingers(pAssetMap_GPDSounds.pSamples_Stinger);
			
			// Set the scale factors for the big win meter and reel frame
			tempCelebrations.SetBigWinScales(
				0.7f,
				0.65f,
				0.6f
			);
			
			PhantomRect reelFrame70 = coordLoader.GetRect(COORDS_ReelFrameCore_70Percent);
			
			PhantomRect symbolGridRect = coordLoader.GetRect(COORDS_ReelFrameCore);
			// A zero-size rect at the horizontal centre of the bottom edge of the reel frame rect.
			// Its Center serves as the bottom anchor for the interpolations below.
			PhantomRect symbolGridBottomRect = new PhantomRect( symbolGridRect.x + symbolGridRect.w / 2.0f, symbolGridRect.y + symbolGridRect.h, 0.0f, 0.0f );
			
			// Super and mega positions use interpolation factors equal to their scales, 0.65 and
			// 0.6. The big win tier instead takes its position from the precomputed 70Percent
			// rect, matching its 0.7 scale.
			PhantomPoint superWinScaledReelFrameCenterNorm = PhantomUtil.InterpolatePointsGlobally( symbolGridRect.Center(), symbolGridBottomRect.Center(), 0.65f );
			PhantomPoint megaWinScaledReelFrameCenterNorm = PhantomUtil.InterpolatePointsGlobally( symbolGridRect.Center(), symbolGridBottomRect.Center(), 0.6f );
			
			//explicit switch of yAdjust point from center of symbol grid to bottom of symbol grid - as of 5_9
			int yAdjustPointSwitch = 1152;
			// Each y is the point's y times yAdjustPointSwitch minus 7, and the same multiplier is
			// passed as the second argument. Any change to the multiplier changes both together.
			tempCelebrations.SetBigWinReelFrameScaleDownYPosition( reelFrame70.Center().y * yAdjustPointSwitch - 7, yAdjustPointSwitch );
			tempCelebrations.SetSuperBigWinReelFrameScaleDownYPosition( superWinScaledReelFrameCenterNorm.y * yAdjustPointSwitch - 7, yAdjustPointSwitch );
			tempCelebrations.SetMegaBigWinReelFrameScaleDownYPosition( megaWinScaledReelFrameCenterNorm.y * yAdjustPointSwitch - 7, yAdjustPointSwitch );

			return tempCelebrations;
		}
		
		/// <summary>
		/// Stops the base anticipations, then this class's shared anticipation sprite, then the
		/// anticipation sound.
		/// </summary>
		public override void StopAllAnticipations()
		{
			base.StopAllAnticipations();
			StopReelAnticipation();
			StopAllAnticipationSounds();
		}
		
		public override void StopAllAnticipationSounds()
		{
			AnticipationSound.Stop();
		}
		
		public override void DoAnticipationHit(float _fStartTime, int _iSetId, int _iReelId)
		{
			base.DoAnticipationHit(_fStartTime, _iSetId, _iReelId);
		}
		
		/// <summary>
		/// Both awarded sprites and all start button pieces are queued to fade at the same start
		/// time. The overlay is hidden at once. StartTime is never advanced here, so the returned
		/// length is always 0.
		/// </summary>
		public override float DoClickToStartInitial( float _fStartTime, int _nFreeSpins )
		{
			float StartTime = _fStartTime;
			
		 	pSprite_FreeSpinsAwardedFont.SetText( _nFreeSpins.ToString() );
			pSprite_FreeSpinsAwardedFont.QueueFade(StartTime,0.0f,1.0f,100.0f);
			
			pSprite_ClickToContinue.QueueFade(StartTime,0.0f,1.0f,100.0f);
		
			pSprite_StartButtonBottom.QueueFade(StartTime,0.0f,1.0f,100.0f);
		
			pSprite_StartButtonLeft.QueueFade(StartTime,0.0f,1.0f,100.0f);
		
			pSprite_StartButtonRight.QueueFade(StartTime,0.0f,1.0f,100.0f);
		
			pSprite_StartButtonTop.QueueFade(StartTime,0.0f,1.0f,100.0f);
		
			pSprite_FreeSpinsAwarded.QueueFade(StartTime,0.0f,1.0f,100.0f);
			
			pSprite_StartButtonOverlay.SetFadeLevel(0.0f);
			
			// Returns a length, like the other Do methods here.
			return StartTime - _fStartTime;
		}
			
		/// <summary>
		/// The overlay gets a zero-length fade followed by a 100-long fade, both at the same start
		/// time, which makes it flash. The other sprites fade together, and the call reports 500 as
		/// the length.
		/// </summary>
		public override float DoClickToStartMouseButtonUp( float _fStartTime )
		{
			float StartTime = _fStartTime;
			
			pSprite_StartButtonOverlay.QueueFade(StartTime, 0.0f,1.0f,0.0f);
			pSprite_StartButtonOverlay.QueueFade(StartTime,1.0f,0.0f,100.0f);
			pSprite_FreeSpinsAwardedFont.QueueFade(StartTime,1.0f,0.0f,100.0f);
		
			pSprite_ClickToContinue.QueueFade(StartTime,1.0f,0.0f,100.0f);
		
			pSprite_StartButtonBottom.QueueFade(StartTime,1.0f,0.0f,100.0f);
		
			pSprite_StartButtonLeft.QueueFade(StartTime,1.0f,0.0f,100.0f);
		
			pSprite_StartButtonRight.QueueFade(StartTime,1.0f,0.0f,100.0f);
		
			pSprite_StartButtonTop.QueueFade(StartTime,1.0f,0.0f,100.0f);
		
			pSprite_FreeSpinsAwarded.QueueFade(StartTime,1.0f,0.0f,100.0f);
			StartTime += 500.0f;
			
			return StartTime - _fStartTime;
		}
		
		/// <summary>
		/// Hides all the tally pieces at once and takes no time, undoing what DoFSTransOut showed.
		/// </summary>
		public override float DoEndFSTransOut( float _fStartTime )
		{
			pSprite_TallyPanel.SetFadeLevel(0.0f);
			pSprite_TallyScreenBottom.SetFadeLevel(0.0f);
			pSprite_TallyScreenLeft.SetFadeLevel(0.0f);
			pSprite_TallyScreenRight.SetFadeLevel(0.0f);
			pSprite_TallyFont.SetFadeLevel(0.0f);
			
			return 0;
		}
		
		/// <summary>
		/// Shows the tally panel, its edge pieces and the winnings text at their full-size
		/// positions straight away. It returns 3000 plus _fTotalScaleDuration, the time the caller
		/// should allow for the tally.
		/// </summary>
		public override float DoFSTransOut( float _fStartTime, float _fTotalScaleDuration, string _sFSWinnings)
		{
			float fStartTime = _fStartTime;
			pSprite_TallyFont.SetText(_sFSWinnings);
			pSprite_TallyFont.SetFadeLevel(1.0f);
			pSprite_TallyFont.SetMidPosition(pAssetMap_GPlusDeluxeHD.pCoordsHD.GetMidPoint(COORDS_TallyFontRect));
			pSprite_TallyPanel.SetFadeLevel(1.0f);
			pSprite_TallyScreenBottom.SetMidPosition(pPoint_TallyScreenBottomFullSizeMidPos);
			pSprite_TallyScreenBottom.SetFadeLevel(1.0f);
			pSprite_TallyScreenLeft.SetMidPosition(pPoint_TallyScreenLeftFullSizeMidPos);
			pSprite_TallyScreenLeft.SetFadeLevel(1.0f);
			pSprite_TallyScreenRight.SetMidPosition(pPoint_TallyScreenRightFullSizeMidPos);
			pSprite_TallyScreenRight.SetFadeLevel(1.0f);
			
			// Needed.
			pPoint_TallyScreenBottomFullSizeCurPos = pPoint_TallyScreenBottomFullSizeMidPos.Clone();
			pPoint_TallyScreenLeftFullSizeCurPos = pPoint_TallyScreenLeftFullSizeMidPos.Clone();
			pPoint_TallyScreenRightFullSizeCurPos = pPoint_TallyScreenRightFullSizeMidPos.Clone();
			
			fStartTime += 3000f + _fTotalScaleDuration;
			return fStartTime - _fStartTime;			
		}
		
		/// <summary>
		/// Timeline for a start time s: glow fades in at s, then fades out from s+100 over 300. The
		/// banner and count appear at s+100 and disappear at s+100+2500+400, so the method returns
		/// 3000.
		/// </summary>
		public override float DoRetrigger( float _fStartTime, int _nRespins)
		{
			float StartTime = _fStartTime;
			float DisplayTime = 2500.0f;
			float FadeTime = 100.0f;
			float FadeEndTime = 400.0f;
			
			pSprite_RetriggerGlow.QueueFade(StartTime,0,1,FadeTime);
			
			pSprite_RetriggerGlow.QueueStartAnimation(StartTime);
			StartTime += FadeTime;
			pSprite_RetriggerGlow.QueueFade(StartTime,1,0, FadeTime*3);
			
			pSprite_Retrigger.QueueFade(StartTime,0.0f,1.0f,0.0f);
			pSprite_Retrigger.QueueStartAnimation(StartTime);
			pSprite_FreeSpinsRetriggerFont.SetText( _nRespins.ToString() );
			pSprite_FreeSpinsRetriggerFont.QueueFade(StartTime,0.0f,1.0f,0.0f);
			StartTime += DisplayTime + FadeEndTime;
			pSprite_Retrigger.QueueFade(StartTime,1.0f,0.0f,0.0f);
			pSprite_FreeSpinsRetriggerFont.QueueFade(StartTime,1.0f,0.0f,0.0f);
			
			return StartTime - _fStartTime;
		}
	
		/// <summary>
		/// Advances only the sprites this class creates itself. The base call handles the shared
		/// sprites configured in InitializeMediaController.
		/// </summary>
		public override void UpdateAllSprites()
		{
			base.UpdateAllSprites();
			pSprite_ReelFrameLeft.Update();
			pSprite_ReelFrameRight.Update();
			pSprite_TallyScreenBottom.Update();
			pSprite_TallyScreenLeft.Update();
			pSprite_TallyScreenRight.Update();
			pSprite_StartButtonBottom.Update();
			pSprite_StartButtonLeft.Update();
			pSprite_StartButtonRight.Update();
			pSprite_StartButtonTop.Update();
			pSprite_StartButtonOverlay.Update();
		}
		
		/// <summary>
		/// Keeps the reel frame side pieces and tally screen pieces in step with the control sprite
		/// as it scales and moves. Each piece takes the control sprite's scales, then has its
		/// full-size position pulled toward the control sprite's midpoint.
		/// </summary>
		public override void DoControlSpriteDependentUpdates(float _xScale, float _yScale, float _globalScale, PhantomPoint _controlSpriteMidPosition, float _offsetY)
		{	
			// Update for the control sprite offset (since things can move around)
			float offsetReelframeTallyScreenBottom = _controlSpriteMidPosition.y - ReelFrameRect.Center().y;
			
			// Each current y is rebuilt from the fixed full-size y plus the offset on every call,
			// so repeated calls do not accumulate. For example, a full-size y of 500 and an offset
			// of -20 gives 480 each time.
			pPoint_TallyScreenBottomFullSizeCurPos.y = pPoint_TallyScreenBottomFullSizeMidPos.y + offsetReelframeTallyScreenBottom;
			pPoint_TallyScreenLeftFullSizeCurPos.y = pPoint_TallyScreenLeftFullSizeMidPos.y + offsetReelframeTallyScreenBottom;
			pPoint_TallyScreenRightFullSizeCurPos.y = pPoint_TallyScreenRightFullSizeMidPos.y + offsetReelframeTallyScreenBottom;
			
			// Tally panel core
			PhantomPoint tempPoint = pAssetMap_GPlusDeluxeHD.pCoordsHD.GetMidPoint(COORDS_TallyScreenCore);
			
			// The tally core midpoint is read before the base call and interpolated after it.
			// Moving this call would not change tempPoint, but the base may reposition sprites
			// this method relies on.
			base.DoControlSpriteDependentUpdates( _xScale, _yScale, _globalScale, _controlSpriteMidPosition, _offsetY );
			
			tempPoint = PhantomUtil.InterpolatePointsGlobally( tempPoint, _controlSpriteMidPosition, _globalScale );
			pSprite_TallyPanel.SetMidPosition(tempPoint);
			
			// Reel frame stuff			
			
			PhantomPoint clonedMidPos = _controlSpriteMidPosition.Clone();
			
			// First interpolate using the total scale to get the correct sizing (so we'll be parallel to the actual reelframe)
			pSprite_ReelFrameLeft.SetXScale(_xScale);
			// The side pieces take the same x, y and overall scales as the reel frame, so their
			// size matches it before they are positioned.
			pSprite_ReelFrameLeft.SetYScale(_yScale);
			pSprite_ReelFrameLeft.SetScale(_globalScale);			
			
			// Then move the sprite into place parallel to the control sprite			
			tempPoint = PhantomUtil.InterpolatePointsGlobally( pPoint_LeftReelFrameFullSizeMidPos, clonedMidPos, _globalScale );
			
			// Then scale horizontally to get us into position
			tempPoint = PhantomUtil.InterpolatePointsHorizontally( tempPoint, clonedMidPos, _xScale );
			
			// And finally, reset the y position to sit on top of the reelframe core
			tempPoint.y = pSprite_ReelFrame.GetMidPosition().y;
			
			pSprite_ReelFrameLeft.SetMidPosition( tempPoint );			
			
			// Right reelframe...

			// First interpolate using the total scale to get the correct sizing (so we'll be parallel to the actual reelframe)
			pSprite_ReelFrameRight.SetXScale(_xScale);
			// Repeats the left piece's steps for the right piece. Its x comes from the
			// interpolations and its y is forced to the reel frame core's y.
			pSprite_ReelFrameRight.SetYScale(_yScale);
			pSprite_ReelFrameRight.SetScale(_globalScale);			
			
			// Then move the sprite into place parallel to the control sprite			
			tempPoint = PhantomUtil.InterpolatePointsGlobally( pPoint_RightReelFrameFullSizeMidPos, clonedMidPos, _globalScale );
			
			// Then scale horizontally to get us into position
			tempPoint = PhantomUtil.InterpolatePointsHorizontally( tempPoint, clonedMidPos, _xScale );
			
			// And finally, reset the y position to sit on top of the reelframe core
			tempPoint.y = pSprite_ReelFrame.GetMidPosition().y;
			
			pSprite_ReelFrameRight.SetMidPosition( tempPoint );
			
			// Tally Screen Bottom...
			pSprite_TallyScreenBottom.SetXScale(_xScale);
			pSprite_TallyScreenBottom.SetYScale(_yScale);
			// The tally edge pieces start from the shifted CurPos points rather than the full-size
			// ones, so they follow the control sprite's vertical offset.
			pSprite_TallyScreenBottom.SetScale(_globalScale);			
			
			tempPoint = PhantomUtil.InterpolatePointsGlobally( pPoint_TallyScreenBottomFullSizeCurPos, clonedMidPos, _globalScale );
			
			tempPoint = PhantomUtil.InterpolatePointsHorizontally( tempPoint, clonedMidPos, _xScale );
			
			pSprite_TallyScreenBottom.SetMidPosition( tempPoint );
			
			// Tally Screen Left...
			pSprite_TallyScreenLeft.SetXScale(_xScale);
			pSprite_TallyScreenLeft.SetYScale(_yScale);
			pSprite_TallyScreenLeft.SetScale(_globalScale);

			tempPoint = PhantomUtil.InterpolatePointsGlobally( pPoint_TallyScreenLeftFullSizeCurPos, clonedMidPos, _globalScale );

			tempPoint = PhantomUtil.InterpolatePointsHorizontally( tempPoint, clonedMidPos, _xScale );
			
			pSprite_TallyScreenLeft.SetMidPosition( tempPoint );
			
			// Tally Screen Right...
			pSprite_TallyScreenRight.SetXScale(_xScale);
			pSprite_TallyScreenRight.SetYScale(_yScale);
			pSprite_TallyScreenRight.SetScale(_globalScale);

			tempPoint = PhantomUtil.InterpolatePointsGlobally( pPoint_TallyScreenRightFullSizeCurPos, clonedMidPos, _globalScale );

			tempPoint = PhantomUtil.InterpolatePointsHorizontally( tempPoint, clonedMidPos, _xScale );
			
			pSprite_TallyScreenRight.SetMidPosition( tempPoint );
			
			// Aligns the tally panel's y with the right tally piece, the last value left in
			// tempPoint, while keeping the x computed earlier from the control sprite.
			pSprite_TallyPanel.SetMidPositionXY(
				pSprite_TallyPanel.GetMidPosition().x,
				tempPoint.y
			);
		}
		
		public override void RenderReelplateLayer()
		{
			base.RenderReelplateLayer();
			
			// Drawn after the base reel plate layer, so the side pieces appear over it.
			pSprite_ReelFrameLeft.Draw();
			pSprite_ReelFrameRight.Draw();
		}
		
		public override void RenderAnticipationLayer()
		{
			base.RenderAnticipationLayer();
		}
		
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
			// The start button pieces and then the tally edges draw after the base overlay, so
			// they sit on top of it in that order.
			pSprite_StartButtonBottom.Draw();
			pSprite_StartButtonLeft.Draw();
			pSprite_StartButtonRight.Draw();
			pSprite_StartButtonTop.Draw();
			pSprite_StartButtonOverlay.Draw();
			
			pSprite_TallyScreenBottom.Draw();
			pSprite_TallyScreenLeft.Draw();
			pSprite_TallyScreenRight.Draw();
		}
		
		public override PhantomRect GetCoordRect( int iCoordIndex )
		{
			// Both this and GetBrandCoordRect read the same HD coordinate loader, so brand and
			// general indices share one table.
			return pAssetMap_GPlusDeluxeHD.pCoordsHD.GetRect( iCoordIndex );
		}
		
		public override PhantomRect GetBrandCoordRect( int iCoordIndex )
		{
			return pAssetMap_GPlusDeluxeHD.pCoordsHD.GetRect( iCoordIndex );
		}
		
		public override PhantomRect GetSymbolSize()
		{
			return pAssetMap_GPlusDeluxeHD.pCoordsHD.GetRect(COORDS_SymbolSize);
		}
		
		public override HydraPaylineRenderer CreatePaylineRenderer(PhantomSprite _scalingSprite)
		{
			// The payline renderer gets the base map's line and box drawables plus the big win
			// meter centre animation from the HD map.
			return new HydraGPlusDeluxePaylineRenderer( pAssetMap_HydraBase.paylineDrawable, pAssetMap_HydraBase.payboxDrawable, pAssetMap_GPlusDeluxeHD.pAnim_BigWinMeterCenter, _scalingSprite);
		}
		
		// Reel anticipation is now overriden slightly - new piece is that each reelframe has its own anticipation piece.
		public override void DoReelAnticipation( int _iSetId, int _iReelId )
		{
			// _iSetId is not used; the visuals depend only on the reel index, and the sound plays
			// every time.
			DoReelAnticipationVisuals( _iReelId );
			
			AnticipationSound.Play(); 
		}
		
		public override void DoReelAnticipationVisuals( int _iReelId )
		{
			// The shared anticipation sprite is made visible, centred on this reel's rect and
			// restarted at the current time. Calling this for another reel moves it there.
			PhantomRect reelRect = GetRectForReel( _iReelId );
			pSprite_ReelAnticipation.SetFadeLevel( 1.0f );
			pSprite_ReelAnticipation.SetMidPosition( reelRect.Center() );
			pSprite_ReelAnticipation.QueueStartAnimation( PhantomUtil.PhantomGetTimeMS() );
			
			pSprite_ReelAnticipation.SetXScale( AnticipationXScale );
			pSprite_ReelAnticipation.SetYScale( AnticipationYScale );
		}
		
		public override void StopReelAnticipation()
		{
			base.StopReelAnticipation();

			// Pending queued actions are cleared first so no earlier queued start can restart it.
			// The sprite is then stopped and hidden at once.
			pSprite_ReelAnticipation.ClearActionsQueue();
			pSprite_ReelAnticipation.QueueStopAnimation( PhantomUtil.PhantomGetTimeMS() );
			pSprite_ReelAnticipation.SetFadeLevel( 0.0f );
		}
		
		public override void PlayBonusTrigger( int _nTriggerSymbolsLanded )
		{
			// The landed count is used directly as the array index, so it must be within the
			// bounds of pSamples_BonusTrigger.
			pAssetMap_GPlusDeluxeBrandSoundsHD.pSamples_BonusTrigger[ _nTriggerSymbolsLanded ].Play();
		}
		
		public override PhantomSample TriggeredBell
		{
			get
			{
				// The bell comes from the brand sound map passed to the constructor, not from the
				// GPD asset map.
				return pAssetMap_GPlusDeluxeBrandSoundsHD.pSample_Bell;
			}
		}
	}
}
