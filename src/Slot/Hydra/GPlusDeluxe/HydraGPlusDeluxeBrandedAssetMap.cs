/*
 * Loads the branded art, fonts, animated compositions, sounds and layout coordinates for the
 * game's free-spins screens, then builds the sprites that show them. InitAssetConfigs registers
 * everything in one bundle. InitializeAssets turns the loaded data into fields in a fixed order,
 * since the later sprite setup reads textures, the font, the compositions and pCoords. The public
 * methods then queue fades and animations on those sprites at caller-given times and play sounds.
 * A per-frame pair, UpdateGameOverlayLayer and RenderGameOverlay, advances and draws the overlay
 * sprites. One number sprite is shared by the free-spins-awarded and retrigger displays; each of
 * those methods moves it to its own coordinate rect before use.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe
{
	public class HydraGPlusDeluxeBrandedAssetMap : AssetMap, IHydraGPlusDeluxeUncommonSprites, IHydraGPlusDeluxeSprites
	{
		public HydraGPlusDeluxeBrandedAssetMap( Atlas atlas ):
			base(atlas)
		{
		}
	
		/// <summary>
		/// All branded assets share the one fixed bundle name. The three compositions are wrapped
		/// as AnimatingAEComposition sized to viewWidth and viewHeight. The text asset holds the
		/// rects that pCoords later reads by the COORDS indices.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			
			AssetConfig config = new AssetConfig ( "HydraGPlusDeluxeHDBranded.unity3d" );;
			config.AddJsonFilesToAssetConfig ( "Alpha" , 1 );
			config.AddJsonFilesToAssetConfig( "NonAlpha", 1 );	
			
			config.AddFileToLoad( new JsonAssetData("Fonts1" ) );
			config.AddFileToLoad( new WrappedAssetData( "FreeSpins_StartButton_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
			config.AddFileToLoad( new WrappedAssetData( "FreeSpins_TallyScreen_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
			config.AddFileToLoad( new WrappedAssetData( "Base_ReelFrame_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
			
			config.AddFileToLoad( new AssetData("SND_Anticipation", "Anticipation", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData("SND_Bell", "Bell", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData("SND_BONUS_TRIGGER_1", "BONUS_TRIGGER_1", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData("SND_BONUS_TRIGGER_2", "BONUS_TRIGGER_2", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData("SND_BONUS_TRIGGER_3", "BONUS_TRIGGER_3", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData("SND_BONUS_TRIGGER_4", "BONUS_TRIGGER_4", AssetType.Audio ) );
			config.AddFileToLoad( new AssetData("SND_BONUS_TRIGGER_5", "BONUS_TRIGGER_5", AssetType.Audio ) );
			
			config.AddFileToLoad( new AssetData( "GPlusDeluxeBrandedBaseHDNewCoords", AssetType.Text ) );
			assetConfigs.Add( config );	
		}
		
		/// <summary>
		/// The order matters. Textures, the font, the compositions and pCoords must all exist
		/// before InitReelFrameSprite and InitFreeSpinSprites use them, and those two run last.
		/// </summary>
		protected override void InitializeAssets()
		{	
			InitializeTextures();
			
			pFont_NumFreeSpinsAwarded = GetPhantomFont( "Fonts1" , "FSAwarded_" );
			
			aeComp_StartButton = GetAeComposition( "FreeSpins_StartButton_AECompData" );
			// The loop flag is set on the template composition before InitFreeSpinSprites clones
			// it for the start-button sprite.
			aeComp_StartButton.SetLoopFlag( true );
			aeComp_TallyScreen = GetAeComposition( "FreeSpins_TallyScreen_AECompData" );
			aeComp_ReelFrame = GetAeComposition( "Base_ReelFrame_AECompData" );
			
			InitializeSounds();

			pCoords = GetCoordLoader( "GPlusDeluxeBrandedBaseHDNewCoords" );
			
			InitReelFrameSprite();
			InitFreeSpinSprites();
		}
		
		private void InitializeTextures()
		{	
			pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON( "FreeSpinsAwardedText" );
			pTexture_MoreSpinsAwarded = GetPhantomTextureFromJSON( "MoreSpinsAwarded" );
			pTexture_StartButtonOnlickOverlay = GetPhantomTextureFromJSON( "StartButtonOnlickOverlay" );
		}
		
		/// <summary>
		/// The loop fills all 5 trigger slots by building each key from the index plus one. Index 0
		/// loads SND_BONUS_TRIGGER_1 and index 4 loads SND_BONUS_TRIGGER_5, which matches the five
		/// keys registered in InitAssetConfigs.
		/// </summary>
		private void InitializeSounds()
		{
			pSample_Anticipation = GetPhantomSample( "SND_Anticipation", true );
			pSample_Bell = GetPhantomSample( "SND_Bell", true );
			
			for( int iSample = 0; iSample < pSamples_BonusTrigger.Length; ++iSample )
			{
				pSamples_BonusTrigger[ iSample ] = GetPhantomSample( "SND_BONUS_TRIGGER_" + ( iSample + 1 ).ToString(), true );
			}
		}
		
		/// <summary>
		/// The reel frame is built from a clone of the composition and starts at fade level 1, so
		/// it is visible at once. The free-spins sprites start at 0.
		/// </summary>
		private void InitReelFrameSprite()
		{
			pSprite_ReelFrame = new PhantomSprite();
			pSprite_ReelFrame.CreateFromAnimatingTileMap( aeComp_ReelFrame.Clone() );
			pSprite_ReelFrame.SetFadeLevel( 1.0f );
		}
		
		/// <summary>
		/// Every sprite here starts at fade level 0 and stays hidden until a Play method queues a
		/// fade-in. Text and image sprites are centred on their rect from pCoords. The overlay
		/// sprite gets no position of its own; instead it replaces layer 6 of the start button's
		/// composition, so it is placed and shown through that composition.
		/// </summary>
		private void InitFreeSpinSprites()
		{
			pSprite_FreeSpinsAwarded = new PhantomSprite();
			pSprite_FreeSpinsAwarded.CreateFromPhantomTexture( pTexture_FreeSpinsAwarded );
			pSprite_FreeSpinsAwarded.SetFadeLevel( 0.0f );
			pSprite_FreeSpinsAwarded.SetMidPosition( pCoords.GetRect( ( int )HydraGPlusDeluxeBrandedSlotEnums.COORDS_FreeSpinsAwardedText ).Center() );
			
			pSprite_NumFreeSpinsAwarded = new PhantomSprite();
			pSprite_NumFreeSpinsAwarded.CreateFromText( string.Empty, pFont_NumFreeSpinsAwarded );
			pSprite_NumFreeSpinsAwarded.SetFadeLevel( 0.0f );
			pSprite_NumFreeSpinsAwarded.SetMidPosition( pCoords.GetRect( ( int )HydraGPlusDeluxeBrandedSlotEnums.COORDS_FSAwardedFontRect ).Center() );
			
			pSprite_MoreSpinsAwarded = new PhantomSprite();
			pSprite_MoreSpinsAwarded.CreateFromPhantomTexture( pTexture_MoreSpinsAwarded );
			pSprite_MoreSpinsAwarded.SetFadeLevel( 0.0f );
			pSprite_MoreSpinsAwarded.SetMidPosition( pCoords.GetRect( ( int )HydraGPlusDeluxeBrandedSlotEnums.COORDS_MoreSpinsAwarded ).Center() );
			
			pSprite_StartButtonOnClickOverlay = new PhantomSprite();
			pSprite_StartButtonOnClickOverlay.CreateFromPhantomTexture( pTexture_StartButtonOnlickOverlay );
			pSprite_StartButtonOnClickOverlay.SetFadeLevel( 0.0f );

			pSprite_StartButton = new PhantomSprite();
			pSprite_StartButton.CreateFromAnimatingTileMap( aeComp_StartButton.Clone() );
			pSprite_StartButton.SetFadeLevel( 0.0f );
			pSprite_StartButton.SetMidPositionXY( 0.5f, 0.5f );
			( pSprite_StartButton.GetAnimatingTileMap() as AnimatingAEComposition ).ReplaceLayerWithPhantomSprite( ( int )HydraGPlusDeluxeBrandedSlotEnums.LAYERS_FreeSpins_StartButton_Attach_StartButtonOnlickOverlay, pSprite_StartButtonOnClickOverlay, false );
			
			pSprite_TallyScreen = new PhantomSprite();
			pSprite_TallyScreen.CreateFromAnimatingTileMap( aeComp_TallyScreen.Clone() );
			pSprite_TallyScreen.SetFadeLevel( 0.0f );
		}

		/// <summary>
		/// Returns null, so callers get no sprite from this accessor.
		/// </summary>
		public PhantomSprite GetRetrigger()
		{
			return null;
		}
		
		public PhantomSprite GetClickToContinue()
		{
			return null;
		}
		
		public PhantomSprite GetFreeSpinsAwarded()
		{
			return pSprite_FreeSpinsAwarded;
		}
		
		public PhantomSprite GetNumberFreeSpinsFont()
		{
			return pSprite_NumFreeSpinsAwarded;
		}
		
		public PhantomSprite GetReelFrame()
		{
			return pSprite_ReelFrame;
		}
		
		/// <summary>
		/// Returns null; the tally screen is shown through PlayTallyAward and DisableTallyAward
		/// instead.
		/// </summary>
		public PhantomSprite GetTallyScreen()
		{
			return null;
		}
					
		/// <summary>
		/// A single shared sample serves every reel, and iReelID and fTime are not read. Stopping
		/// any reel therefore stops the sound for all of them.
		/// </summary>
		public void StartReelAnticipation( int iReelID, float fTime )
		{
			pSample_Anticipation.Play();
		}
		
		public void StopReelAnticipation( int iReelID, float fTime )
		{
			pSample_Anticipation.Stop();
		}
		
		public void StopAllAnticipations( float fTime )
		{
			pSample_Anticipation.Stop();
		}
		
		public void PlayBonusTriggered()
		{
			pSample_Bell.Play();
		}
		
		/// <summary>
		/// Indexes the 5-slot trigger array directly, so valid values are 0–4. A value of 0 plays
		/// SND_BONUS_TRIGGER_1, and 5 or more throws IndexOutOfRangeException.
		/// </summary>
		public void PlayBonusHit( int nBonusSymbolsLandedSoFar )
		{
			pSamples_BonusTrigger[ nBonusSymbolsLandedSoFar ].Play();
		}
		
		/// <summary>
		/// Moves the shared number sprite back to FSAwardedFontRect, because PlayRetrigger may have
		/// left it at the retrigger rect. It then queues fade-ins at fTime. The click overlay is
		/// hidden immediately rather than queued.
		/// </summary>
		public void PlayFSAwarded( int nFreeSpins, float fTime )
		{
			pSprite_NumFreeSpinsAwarded.SetMidPosition( pCoords.GetRect( ( int )HydraGPlusDeluxeBrandedSlotEnums.COORDS_FSAwardedFontRect ).Center() );
			pSprite_NumFreeSpinsAwarded.SetText( nFreeSpins.ToString() );
			pSprite_NumFreeSpinsAwarded.QueueFade( fTime, 0.0f, 1.0f,  100.0f );

			pSprite_StartButton.QueueFade( fTime, 0.0f, 1.0f, 100.0f );
			pSprite_StartButton.QueueStartAnimation( fTime );

			pSprite_StartButtonOnClickOverlay.SetFadeLevel( 0.0f );
			
		
			pSprite_FreeSpinsAwarded.QueueFade( fTime, 0.0f, 1.0f, 100.0f );
		}
		
		/// <summary>
		/// Queues fade-outs at fTime with a larger final argument than the fade-ins. The click
		/// overlay is set to full fade level at once.
		/// </summary>
		public void DisableFSAwarded( float fTime )
		{
			pSprite_NumFreeSpinsAwarded.QueueFade( fTime, 1.0f, 0.0f, 250.0f );
			
			pSprite_StartButton.QueueFade( fTime, 1.0f, 0.0f, 250.0f );
			pSprite_StartButton.QueueStopAnimation( fTime );
			pSprite_StartButtonOnClickOverlay.SetFadeLevel( 1.0f );
			
			
			pSprite_FreeSpinsAwarded.QueueFade( fTime, 1.0f, 0.0f, 250.0f );
		}
		
		/// <summary>
		/// Fades in the banner and count at fTime and queues their fade-out at fTime + fDuration,
		/// which it also returns. For example, fTime 2 and fDuration 3 queue the fade-out at 5 and
		/// return 5. The count sprite is left at MoreSpinsAwardedFontRect.
		/// </summary>
		public  float PlayRetrigger( int nRetriggers, float fTime, float fDuration )
		{
			pSprite_MoreSpinsAwarded.QueueFade( fTime, 0.0f, 1.0f, 100.0f );
			
			pSprite_NumFreeSpinsAwarded.SetMidPosition( pCoords.GetRect( ( int )HydraGPlusDeluxeBrandedSlotEnums.COORDS_MoreSpinsAwardedFontRect ).Center() );
			pSprite_NumFreeSpinsAwarded.SetText( nRetriggers.ToString() );
			pSprite_NumFreeSpinsAwarded.QueueFade( fTime, 0.0f, 1.0f, 100.0f );
			
			fTime += fDuration;
			pSprite_MoreSpinsAwarded.QueueFade( fTime, 1.0f, 0.0f, 100.0f );
			pSprite_NumFreeSpinsAwarded.QueueFade( fTime, 1.0f, 0.0f, 100.0f );
			
			return fTime;
		}
		
		/// <summary>
		/// The caller's font sprite is inserted into layer 4 of the tally composition on each call,
		/// replacing whatever that layer held before.
		/// </summary>
		public void PlayTallyAward( PhantomSprite pSprite_TallyFont, string strWinAmount, float fTime )
		{
			pSprite_TallyFont.SetText( strWinAmount );
			pSprite_TallyFont.QueueFade( fTime, 0.0f, 1.0f, 100.0f  );
			
			( pSprite_TallyScreen.GetAnimatingTileMap() as AnimatingAEComposition ).ReplaceLayerWithPhantomSprite( ( int )HydraGPlusDeluxeBrandedSlotEnums.LAYERS_FreeSpins_TallyScreen_Attach_TallyFontRect, pSprite_TallyFont, false );
			
			pSprite_TallyScreen.QueueFade( fTime, 0.0f, 1.0f, 100.0f  );
		}
		
		/// <summary>
		/// Hides both sprites immediately; fTime is not read.
		/// </summary>
		public void DisableTallyAward( PhantomSprite pSprite_TallyFont, float fTime )
		{
			pSprite_TallyFont.SetFadeLevel( 0.0f );
			pSprite_TallyScreen.SetFadeLevel( 0.0f );
		}
		
		public void ResetSpinBasedVariables()
		{

		}
				
		public void UpdateSymbolOverlayLayer()
		{

		}
		
		public void RenderSymbolOverlayLayer( PhantomRect pReelsClipRect )
		{

		}
		
		/// <summary>
		/// The click overlay has no separate Update or Draw call here; it is reached only as a
		/// layer inside the start-button composition. The reel frame is not updated or drawn by
		/// this pair.
		/// </summary>
		public void UpdateGameOverlayLayer()
		{
			pSprite_NumFreeSpinsAwarded.Update();
			pSprite_StartButton.Update();
			pSprite_FreeSpinsAwarded.Update();
			pSprite_MoreSpinsAwarded.Update();
			pSprite_TallyScreen.Update();
		}
		
		/// <summary>
		/// The draw order is fixed: start button first and tally screen last.
		/// </summary>
		public void RenderGameOverlay()
		{
			pSprite_StartButton.Draw();
			pSprite_FreeSpinsAwarded.Draw();
			pSprite_MoreSpinsAwarded.Draw();
			pSprite_NumFreeSpinsAwarded.Draw();
			pSprite_TallyScreen.Draw();
		}	
		
		/// <summary>
		/// Only the reel frame and tally screen follow the caller's scale and midpoint. The
		/// free-spins sprites keep their positions from pCoords. Each sprite gets its own Clone of
		/// p rather than sharing one instance.
		/// </summary>
		public void DoControlSpriteDependentUpdates( float xScale, float yScale, float globalScale, PhantomPoint pPoint_RelativeMid ) 
		{
			PhantomPoint p = pPoint_RelativeMid.Clone();

			pSprite_ReelFrame.SetXScale( xScale );
			pSprite_ReelFrame.SetYScale( yScale );
			pSprite_ReelFrame.SetScale( globalScale );
			pSprite_ReelFrame.SetMidPosition( p.Clone() );

			pSprite_TallyScreen.SetXScale( xScale );
			pSprite_TallyScreen.SetYScale( yScale );
			pSprite_TallyScreen.SetScale( globalScale );
			pSprite_TallyScreen.SetMidPosition( p.Clone() );
		}

		public PhantomTexture pTexture_FreeSpinsAwarded;
		public PhantomTexture pTexture_MoreSpinsAwarded;
		public PhantomTexture pTexture_StartButtonOnlickOverlay;
		public PhantomFont pFont_NumFreeSpinsAwarded;
		public AnimatingAEComposition aeComp_StartButton;
		public AnimatingAEComposition aeComp_TallyScreen;
		public AnimatingAEComposition aeComp_ReelFrame;
		public PhantomSprite pSprite_ReelFrame;
		public PhantomSprite pSprite_FreeSpinsAwarded;
		public PhantomSprite pSprite_NumFreeSpinsAwarded;
		public PhantomSprite pSprite_MoreSpinsAwarded;
		public PhantomSprite pSprite_StartButton;
		public PhantomSprite pSprite_StartButtonOnClickOverlay;					
		public PhantomSprite pSprite_TallyScreen;
		public PhantomSample pSample_Anticipation;
		public PhantomSample pSample_Bell;
		public CoordLoader pCoords;
		public PhantomSample[] pSamples_BonusTrigger = new PhantomSample[5];
	}
}
