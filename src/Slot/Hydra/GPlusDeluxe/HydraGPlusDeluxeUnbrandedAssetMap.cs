/*
 * Loads one unbranded HD bundle holding textures, a font, two After Effects compositions, seven
 * sounds and a coordinate file, then builds the sprites the deluxe slot overlays use.
 * InitializeAssets must fetch textures, font, compositions, sounds and coordinates before building
 * sprites, because the sprite builders read all of them. The interface methods then drive those
 * shared sprites: free-spin award and retrigger fades, anticipation and bonus sounds, and
 * per-frame update and draw. The number sprite is shared between award and retrigger displays, and
 * each method moves it to its own rectangle.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe
{
	public class HydraGPlusDeluxeUnbrandedAssetMap : AssetMap, IHydraGPlusDeluxeUncommonSprites, IHydraGPlusDeluxeSprites
	{
		//Textures
		public PhantomTexture	pTexture_FreeSpinsAwarded;
		public PhantomTexture	pTexture_MoreSpinsAwarded;
		public PhantomTexture	pTexture_StartButtonOnlickOverlay;

		//Font
		public PhantomFont		pFont_NumFreeSpinsAwarded;

		//Animations
		public AnimatingAEComposition	aeComp_StartButton;
		public AnimatingAEComposition	aeComp_ReelFrame;

		//Sprites
		public PhantomSprite		pSprite_ReelFrame;
		public PhantomSprite		pSprite_FreeSpinsAwarded;
		public PhantomSprite		pSprite_NumFreeSpinsAwarded;
		public PhantomSprite		pSprite_MoreSpinsAwarded;
		public PhantomSprite		pSprite_StartButton;
		public PhantomSprite		pSprite_StartButtonOnClickOverlay;

		//Samples
		public PhantomSample		pSample_Anticipation;
		public PhantomSample		pSample_Bell;
		/// <summary>
		/// Holds one clip per bonus symbol landed. PlayBonusHit indexes it directly.
		/// </summary>
		public PhantomSample[]		pSamples_BonusTrigger = new PhantomSample[5];

		//Other
		public CoordLoader			pCoords;

		public HydraGPlusDeluxeUnbrandedAssetMap(Atlas atlas) : base(atlas)
		{}


		/// <summary>
		/// Registers the single HD bundle along with every file InitializeAssets later looks up by
		/// name.
		/// </summary>
		protected override void InitAssetConfigs ()
		{
			base.InitAssetConfigs();

			AssetConfig pAssetConfig_Base = new AssetConfig("HydraGPlusDeluxeHDUnbranded.unity3d");
			pAssetConfig_Base.AddJsonFilesToAssetConfig("Alpha", 1);
			pAssetConfig_Base.AddJsonFilesToAssetConfig("NonAlpha", 1);
			pAssetConfig_Base.AddFileToLoad(new JsonAssetData("Fonts1"));
			// Both compositions are wrapped with the current viewWidth and viewHeight.
			pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("FreeSpins_StartButton_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pAssetConfig_Base.AddFileToLoad(new WrappedAssetData("Base_ReelFrame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Anticipation", "Anticipation", AssetType.Audio));
			pAssetConfig_Base.AddFileToLoad(new AssetData("SND_Bell", "Bell", AssetType.Audio));
			pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_1", "BONUS_TRIGGER_1", AssetType.Audio));
			pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_2", "BONUS_TRIGGER_2", AssetType.Audio));
			pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_3", "BONUS_TRIGGER_3", AssetType.Audio));
			pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_4", "BONUS_TRIGGER_4", AssetType.Audio));
			pAssetConfig_Base.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_5", "BONUS_TRIGGER_5", AssetType.Audio));
			pAssetConfig_Base.AddFileToLoad(new AssetData("GPlusDeluxeUnbrandedBaseHDNewCoords", AssetType.Text));	
			assetConfigs.Add(pAssetConfig_Base);
		}

		/// <summary>
		/// The order matters. InitReelFrameSprite needs aeComp_ReelFrame, and InitFreeSpinSprites
		/// needs the textures, the font, aeComp_StartButton and pCoords.
		/// </summary>
		protected override void InitializeAssets ()
		{	
			//Textures
			InitializeTextures();

			//Fonts
			pFont_NumFreeSpinsAwarded = GetPhantomFont("Fonts1", "FSAwarded_");

			//Animations
			aeComp_StartButton = GetAeComposition("FreeSpins_StartButton_AECompData");
			// The flag is set before InitFreeSpinSprites clones this composition for the start
			// button sprite.
			aeComp_StartButton.SetLoopFlag(true);

			aeComp_ReelFrame = GetAeComposition("Base_ReelFrame_AECompData");

			//Sounds
			InitializeSounds();

			//Other
			pCoords = GetCoordLoader("GPlusDeluxeUnbrandedBaseHDNewCoords");

			//Sprites
			InitReelFrameSprite();
			InitFreeSpinSprites();
		}
		private void InitializeTextures()
		{
			pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON("FreeSpinsAwardedText");
			pTexture_MoreSpinsAwarded = GetPhantomTextureFromJSON("MoreSpinsAwarded");
			pTexture_StartButtonOnlickOverlay = GetPhantomTextureFromJSON("StartButtonOnlickOverlay");
		}
		private void InitializeSounds()
		{
			pSample_Anticipation = GetPhantomSample("SND_Anticipation", true);
			pSample_Bell = GetPhantomSample("SND_Bell", true);
			// For i = 0 to 4 this loads SND_BONUS_TRIGGER_1 to SND_BONUS_TRIGGER_5, matching the
			// five clips registered in InitAssetConfigs.
			for(int i=0; i<pSamples_BonusTrigger.Length; i++)
				pSamples_BonusTrigger[i] = GetPhantomSample("SND_BONUS_TRIGGER_" + (i+1).ToString(), true);

		}
		private void InitReelFrameSprite()
		{
			this.pSprite_ReelFrame = new PhantomSprite();
			// The sprite is built from a clone of the reel-frame composition, not from the stored
			// one. It starts at fade level 1, the only sprite here that starts visible.
			this.pSprite_ReelFrame.CreateFromAnimatingTileMap(this.aeComp_ReelFrame.Clone());
			this.pSprite_ReelFrame.SetFadeLevel(1f);
		}
		/// <summary>
		/// Every sprite built here starts at fade level 0 and is shown later by PlayFSAwarded or
		/// PlayRetrigger.
		/// </summary>
		private void InitFreeSpinSprites()
		{
            this.pSprite_FreeSpinsAwarded = new PhantomSprite();
            this.pSprite_FreeSpinsAwarded.CreateFromPhantomTexture(this.pTexture_FreeSpinsAwarded);
            this.pSprite_FreeSpinsAwarded.SetFadeLevel(0f);
            this.pSprite_FreeSpinsAwarded.SetMidPosition(pCoords.GetRect(HydraGPlusDeluxeUnbrandedSlotEnums.COORDS_FreeSpinsAwardedText).Center());

            this.pSprite_NumFreeSpinsAwarded = new PhantomSprite();
            // Starts with empty text. PlayFSAwarded and PlayRetrigger set the count before fading
            // it in.
            this.pSprite_NumFreeSpinsAwarded.CreateFromText(string.Empty, this.pFont_NumFreeSpinsAwarded);
            this.pSprite_NumFreeSpinsAwarded.SetFadeLevel(0f);
            this.pSprite_NumFreeSpinsAwarded.SetMidPosition(pCoords.GetRect(HydraGPlusDeluxeUnbrandedSlotEnums.COORDS_FSAwardedFontRect).Center());

            this.pSprite_MoreSpinsAwarded = new PhantomSprite();
            this.pSprite_MoreSpinsAwarded.CreateFromPhantomTexture(this.pTexture_MoreSpinsAwarded);
            this.pSprite_MoreSpinsAwarded.SetFadeLevel(0f);
            this.pSprite_MoreSpinsAwarded.SetMidPosition(pCoords.GetRect(HydraGPlusDeluxeUnbrandedSlotEnums.COORDS_MoreSpinsAwarded).Center());

			this.pSprite_StartButtonOnClickOverlay = new PhantomSprite();
            this.pSprite_StartButtonOnClickOverlay.CreateFromPhantomTexture(this.pTexture_StartButtonOnlickOverlay);
            this.pSprite_StartButtonOnClickOverlay.SetFadeLevel(0f);

            this.pSprite_StartButton = new PhantomSprite();
			this.pSprite_StartButton.CreateFromAnimatingTileMap(this.aeComp_StartButton.Clone());
            this.pSprite_StartButton.SetFadeLevel(0f);
			// Only the start button is placed by relative XY instead of a coordinate rectangle.
			this.pSprite_StartButton.SetMidPositionXY(0.5f, 0.5f);

			( this.pSprite_StartButton.GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(HydraGPlusDeluxeUnbrandedSlotEnums.LAYERS_FreeSpins_StartButton_Attach_StartButtonOnclickOverlay, pSprite_StartButtonOnClickOverlay, false);
		
		}

		//CONTROLS
		public PhantomSprite GetRetrigger()						{ return null; }
		public PhantomSprite GetClickToContinue()				{ return null; }
		public PhantomSprite GetFreeSpinsAwarded()				{ return this.pSprite_FreeSpinsAwarded; }
		public PhantomSprite GetNumberFreeSpinsFont()			{ return this.pSprite_NumFreeSpinsAwarded; }
		public PhantomSprite GetReelFrame()						{ return this.pSprite_ReelFrame; }
		public PhantomSprite GetTallyScreen()					{ return null; }

		//SOUNDS
		public void StartReelAnticipation(int iReelID, float fTime)		{ this.pSample_Anticipation.Play(); }
		public void StopReelAnticipation(int iReelID, float fTime)		{ this.pSample_Anticipation.Stop(); }
		public void StopAllAnticipations(float fTime)	  				{ this.pSample_Anticipation.Stop(); }
		public void PlayBonusTriggered()								{ this.pSample_Bell.Play(); }
		/// <summary>
		/// The count indexes a five-entry array, so only 0 to 4 are valid. A value of 5 or more
		/// throws IndexOutOfRangeException.
		/// </summary>
		public void PlayBonusHit(int nBonusSymbolsLandedSoFar)			{ this.pSamples_BonusTrigger[nBonusSymbolsLandedSoFar].Play(); }

		/// <summary>
		/// All fades are queued at the same fTime, so the count, start button and award text appear
		/// together.
		/// </summary>
		public void PlayFSAwarded(int nFreeSpins, float fTime)
		{
			// PlayRetrigger moves this shared sprite to the more-spins rectangle, so it has to be
			// moved back here.
			pSprite_NumFreeSpinsAwarded.SetMidPosition(pCoords.GetRect(HydraGPlusDeluxeUnbrandedSlotEnums.COORDS_FSAwardedFontRect).Center());
			pSprite_NumFreeSpinsAwarded.SetText(nFreeSpins.ToString());
			pSprite_NumFreeSpinsAwarded.QueueFade(fTime, 0f, 1f, 100f);

			pSprite_StartButton.QueueFade(fTime, 0f, 1f, 100f);
			pSprite_StartButton.QueueStartAnimation(fTime);

			// The overlay fade is set immediately rather than queued. DisableFSAwarded sets it
			// back to 1.
			pSprite_StartButtonOnClickOverlay.SetFadeLevel(0f);

			pSprite_FreeSpinsAwarded.QueueFade(fTime, 0f, 1f, 100f);
		}
		/// <summary>
		/// Mirrors PlayFSAwarded, queuing fades from 1 to 0 at fTime and stopping the start button
		/// animation.
		/// </summary>
		public void DisableFSAwarded(float fTime)
		{
			pSprite_NumFreeSpinsAwarded.QueueFade(fTime, 1f, 0f, 250f);

			pSprite_StartButton.QueueFade(fTime, 1f, 0f, 250f);
			pSprite_StartButton.QueueStopAnimation(fTime);

			pSprite_StartButtonOnClickOverlay.SetFadeLevel(1f);

			pSprite_FreeSpinsAwarded.QueueFade(fTime, 1f, 0f, 250f);
		}

		/// <summary>
		/// Fades in at fTime and fades out at fTime + fDuration, returning that end time for
		/// chaining. For fTime 2 and fDuration 3, the fade-outs are queued at 5 and 5 is returned.
		/// </summary>
		public float PlayRetrigger(int nRetriggers, float fTime, float fDuration)
		{
            this.pSprite_MoreSpinsAwarded.QueueFade(fTime, 0f, 1f, 100f);
            this.pSprite_NumFreeSpinsAwarded.SetMidPosition(pCoords.GetRect(HydraGPlusDeluxeUnbrandedSlotEnums.COORDS_MoreSpinsAwardedFontRect).Center());
            this.pSprite_NumFreeSpinsAwarded.SetText(nRetriggers.ToString());
            this.pSprite_NumFreeSpinsAwarded.QueueFade(fTime, 0f, 1f, 100f);
			fTime+=fDuration;

            this.pSprite_MoreSpinsAwarded.QueueFade(fTime, 1f, 0f, 100f);
            this.pSprite_NumFreeSpinsAwarded.QueueFade(fTime, 1f, 0f, 100f);

			return fTime;
		}

		public void PlayTallyAward(PhantomSprite pSprite_TallyFont, string strWinAmount, float fTime)
		{
		}

		public void DisableTallyAward(PhantomSprite pSprite_TallyFont, float fTime)
		{
		}

		public void ResetSpinBasedVariables()
		{}

		public void UpdateSymbolOverlayLayer()
		{}

		public void RenderSymbolOverlayLayer(PhantomRect pReelsClipRect)
		{}

		/// <summary>
		/// The reel frame is not updated here.
		/// </summary>
		public void UpdateGameOverlayLayer()
		{
			pSprite_NumFreeSpinsAwarded.Update();
			pSprite_StartButton.Update();
			pSprite_FreeSpinsAwarded.Update();
			pSprite_MoreSpinsAwarded.Update();

		}

		/// <summary>
		/// The number sprite is drawn last, after the award texts it is placed over.
		/// </summary>
		public void RenderGameOverlay()
		{
			pSprite_StartButton.Draw();
			pSprite_FreeSpinsAwarded.Draw();
			pSprite_MoreSpinsAwarded.Draw();
			pSprite_NumFreeSpinsAwarded.Draw();
		}

		/// <summary>
		/// Applies the x, y and global scale to the reel frame and centers it on the given
		/// midpoint.
		/// </summary>
		public void DoControlSpriteDependentUpdates(float xScale, float yScale, float globalScale, PhantomPoint pPoint_RelativeMid)
		{
			PhantomPoint ppRelMid = pPoint_RelativeMid.Clone();
			this.pSprite_ReelFrame.SetXScale(xScale);
			this.pSprite_ReelFrame.SetYScale(yScale);
			this.pSprite_ReelFrame.SetScale(globalScale); 
			this.pSprite_ReelFrame.SetMidPosition(ppRelMid.Clone());
		}
	}
}
