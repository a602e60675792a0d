/*
 * Builds and drives every sprite and sound cue for one five-reel slot game, turning asset-map
 * textures, particle systems and animating tile maps into sprites placed from the coords_Empire
 * coordinate table. Both asset maps must be attached before InitializeMediaController creates the
 * sprites, because every creation step reads from them. After that, UpdateAllSprites runs each
 * frame ahead of the Render layer methods, which draw reel plates, frame, effects and overlays in
 * a fixed back-to-front order. Game events such as landings, triggers, pays, anticipation and the
 * free-spin intro and outro queue timed actions on these sprites, measured in milliseconds from
 * PhantomUtil.PhantomGetTimeMS(). Per-reel landing state recorded by PlayBonusTrigs is later read
 * by PlayFreeSpinsTriggered and PlayRetrigger, and part of it is cleared by
 * ResetSpinBasedVariables.
 */
using UnityEngine;
using System;
using Debug = UnityEngine.Debug;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire
{
	public class EmpireMediaControllerHD : EmpireMediaController
	{
		/// <summary>
		/// Indices into coords_Empire. Several groups count downward from their first member, so
		/// code reaches member i as base minus i: reel i uses COORDS_Reels1 - i (reel 0 is 33, reel
		/// 4 is 29 = COORDS_Reels5), payglass topper i uses COORDS_Payglass1 - i, divider i uses
		/// COORDS_Reels_Divider1 - i, and corner i uses COORDS_Reels_CornerTL - i. Reordering these
		/// values moves sprites onto the wrong rectangles.
		/// </summary>
		public const int COORDS_Payglass_Copyright			= 0;
		public const int COORDS_Payglass3					= 1;
		public const int COORDS_Payglass2					= 2;
		public const int COORDS_Payglass1					= 3;
		public const int COORDS_Payglass_Logo				= 4;
		public const int COORDS_Popup_Trans2				= 5;
		public const int COORDS_Text_ClickContinue2			= 6;
		public const int COORDS_Text_FinalWin				= 7;
		public const int COORDS_Text_Congratulations		= 8;
		public const int COORDS_RECT_Font_BonusWin			= 9;
		public const int COORDS_Popup_Trans					= 10;
		public const int COORDS_Text_ClickContinue			= 11;
		public const int COORDS_Text_TransIntro				= 12;
		public const int COORDS_Text_20Spins				= 13;
		public const int COORDS_Text_FreeSpinsBonus			= 14;
		public const int COORDS_Text_WelcomeTo				= 15;
		public const int COORDS_Waveform 					= 16;
		public const int COORDS_Reels_FrameRight            = 17;
		public const int COORDS_Reels_FrameLeft             = 18;
        public const int COORDS_Reels_FrameBottom           = 19;
        public const int COORDS_Reels_FrameTop              = 20;
        public const int COORDS_Reels_Divider4              = 21;
        public const int COORDS_Reels_Divider3              = 22;
        public const int COORDS_Reels_Divider2              = 23;
        public const int COORDS_Reels_Divider1              = 24;
        public const int COORDS_Reels_CornerBR              = 25;
        public const int COORDS_Reels_CornerBL              = 26;
        public const int COORDS_Reels_CornerTR              = 27;
        public const int COORDS_Reels_CornerTL              = 28;
        public const int COORDS_Reels5						= 29;
		public const int COORDS_Reels4						= 30;
		public const int COORDS_Reels3						= 31;
		public const int COORDS_Reels2						= 32;
		public const int COORDS_Reels1						= 33;
        public const int COORDS_Symbol_1A                   = 34;
		/// <summary>
		/// One past the highest index above (34), so it equals the number of coordinate entries
		/// this class names.
		/// </summary>
		public const int COORDS_COUNT						= 35;

		/// <summary>
		/// Set by AttachControllerSpecificAssetMap. Nearly every method here reads textures,
		/// particles, samples or coordinates from it, so it must be attached before
		/// InitializeMediaController runs.
		/// </summary>
		protected EmpireAssetMap assetMap_Empire;

		/// <summary>
		/// One landing point per reel (five reels), written by PlayBonusTrigs and read by
		/// PlayFreeSpinsTriggered and PlayRetrigger to place trigger effects where the piece
		/// landed.
		/// </summary>
		private PhantomPoint[] pPoint_ThreeTallLanding = new PhantomPoint[] { new PhantomPoint(0f, 0f), new PhantomPoint(0f, 0f), new PhantomPoint(0f, 0f), new PhantomPoint(0f, 0f), new PhantomPoint(0f, 0f) };
		/// <summary>
		/// Per-reel flags set by PlayBonusTrigs and cleared for all five reels by
		/// ResetSpinBasedVariables. The trigger methods pass them to
		/// GetParticlesForThreeTallTriggerOnReel to pick the Cookie or Lucious effect set.
		/// </summary>
		private bool[] bCookieLanded = new bool[5];
		private bool[] bLuciousLanded = new bool[5];
		/// <summary>
		/// Piece count (1 to 3) recorded per reel by PlayBonusTrigs. It selects the one-, two- or
		/// three-tall effect. ResetSpinBasedVariables does not clear it, so it keeps its last value
		/// until the next landing on that reel.
		/// </summary>
		private int[] iThreeTallHeight = new int[5];

		/// <summary>
		/// Both plate arrays hold one sprite. InitPhantomSprites and UpdateAllSprites loop over
		/// pSprites_ReelPlates.Length for both arrays, so the two must stay the same length.
		/// </summary>
		private PhantomSprite[] pSprites_ReelPlates = new PhantomSprite[1];
		private PhantomSprite[] pSprites_FreeSpinsReelPlates = new PhantomSprite[1];
		private PhantomSprite pSprite_ReelFrameTopRim = new PhantomSprite();
		private PhantomSprite pSprite_ReelFrameBotRim = new PhantomSprite();
		private PhantomSprite pSprite_ReelFrameLeftRim = new PhantomSprite();
		private PhantomSprite pSprite_ReelFrameRightRim = new PhantomSprite();
		/// <summary>
		/// Four frame dividers and four corner pieces, placed from the divider and corner
		/// coordinate groups.
		/// </summary>
		private PhantomSprite[] pSprites_ReelFrameDivides = new PhantomSprite[4];
		private PhantomSprite[] pSprites_CornerDiamonds = new PhantomSprite[4];

		/// <summary>
		/// Each effect array below holds one sprite per reel (index = reel 0..4), filled by
		/// SetUpReelBasedParticles or SetUpReelBasedAE and placed at that reel's midpoint until an
		/// event moves it.
		/// </summary>
		private PhantomSprite[] pSprites_LuciousOneTallLandingParticles = new PhantomSprite[5];
		private PhantomSprite[] pSprites_LuciousTwoTallLandingParticles = new PhantomSprite[5];
		private PhantomSprite[] pSprites_LuciousThreeTallLandingParticles = new PhantomSprite[5];
		private PhantomSprite[] pSprites_CookieOneTallLandingParticles = new PhantomSprite[5];
		private PhantomSprite[] pSprites_CookieTwoTallLandingParticles = new PhantomSprite[5];
		private PhantomSprite[] pSprites_CookieThreeTallLandingParticles = new PhantomSprite[5];

		private PhantomSprite[] pSprites_CookieOneTallPayAE = new PhantomSprite[5];
		private PhantomSprite[] pSprites_CookieTwoTallPayAE = new PhantomSprite[5];
		private PhantomSprite[] pSprites_CookieThreeTallPayAE = new PhantomSprite[5];
		private PhantomSprite[] pSprites_LuciousOneTallPayAE = new PhantomSprite[5];
		private PhantomSprite[] pSprites_LuciousTwoTallPayAE = new PhantomSprite[5];
		private PhantomSprite[] pSprites_LuciousThreeTallPayAE = new PhantomSprite[5];

		private PhantomSprite[] pSprites_CookieOneTallBonusTrig = new PhantomSprite[5];
		private PhantomSprite[] pSprites_CookieTwoTallBonusTrig = new PhantomSprite[5];
		private PhantomSprite[] pSprites_CookieThreeTallBonusTrig = new PhantomSprite[5];
		private PhantomSprite[] pSprites_LuciousOneTallBonusTrig = new PhantomSprite[5];
		private PhantomSprite[] pSprites_LuciousTwoTallBonusTrig = new PhantomSprite[5];
		private PhantomSprite[] pSprites_LuciousThreeTallBonusTrig = new PhantomSprite[5];
		/// <summary>
		/// Built from animating tile maps rather than particle systems. It is shared by
		/// DrawBonusPayAE, PlayFreeSpinsTriggered and PlayRetrigger, and ResetSpinBasedVariables
		/// fades it out.
		/// </summary>
		private PhantomSprite[] pSprites_BonusTrigAE = new PhantomSprite[5];
		private PhantomSprite[] pSprites_Anticipation = new PhantomSprite[5];

		/// <summary>
		/// Ambient loops: UpdateAllSprites restarts each one whenever its queued actions finish,
		/// and RenderReelPlateLayer draws only the base or the free-game lights.
		/// </summary>
		private PhantomSprite pSprite_BaseGameLights = new PhantomSprite();
		private PhantomSprite pSprite_FreeGameLights = new PhantomSprite();
		private PhantomSprite pSprite_ReelSparkles = new PhantomSprite();
		/// <summary>
		/// A 5x5 jagged grid, [reel][row], positioned by GetSymbolMidPosition. RenderReelPlateLayer
		/// draws only rows 1 to 4 of each reel.
		/// </summary>
		private PhantomSprite[][] pSprites_ReelStripDots = new PhantomSprite[5][];

		/// <summary>
		/// Text sprite for the bonus win total. It is created empty, filled by SetTallyAmount, and
		/// scaled in and out by the free-spin outro methods.
		/// </summary>
		private PhantomSprite pSprite_TallyFont = new PhantomSprite();
		private PhantomSprite pSprite_TransIn = new PhantomSprite();
		private PhantomSprite pSprite_TransOut = new PhantomSprite();
		private PhantomSprite pSprite_TransAmbiance = new PhantomSprite();
		private PhantomSprite pSprite_TransWipe = new PhantomSprite();
		private PhantomSprite pSprite_TallyFontEffect = new PhantomSprite();
		private PhantomSprite pSprite_FreeSpinsOutroS = new PhantomSprite();
		private PhantomSprite pSprite_FreeSpinsOutroE = new PhantomSprite();

		/// <summary>
		/// Prompt, prompt-end and retrigger sprites exist for 5, 10, 20 and 50 free spins only. The
		/// GetAEPrompt lookups map a spin count to one of them.
		/// </summary>
		private PhantomSprite pSprite_FiveFreeSpinsPromptAE = new PhantomSprite();
		private PhantomSprite pSprite_TenFreeSpinsPromptAE = new PhantomSprite();
		private PhantomSprite pSprite_TwentyFreeSpinsPromptAE = new PhantomSprite();
		private PhantomSprite pSprite_FiftyFreeSpinsPromptAE = new PhantomSprite();
		private PhantomSprite pSprite_FiveFreeSpinsPromptEndAE = new PhantomSprite();
		private PhantomSprite pSprite_TenFreeSpinsPromptEndAE = new PhantomSprite();
		private PhantomSprite pSprite_TwentyFreeSpinsPromptEndAE = new PhantomSprite();
		private PhantomSprite pSprite_FiftyFreeSpinsPromptEndAE = new PhantomSprite();
		private PhantomSprite pSprite_FiveFreeSpinsRetriggerAE = new PhantomSprite();
		private PhantomSprite pSprite_TenFreeSpinsRetriggerAE = new PhantomSprite();
		private PhantomSprite pSprite_TwentyFreeSpinsRetriggerAE = new PhantomSprite();
		private PhantomSprite pSprite_FiftyFreeSpinsRetriggerAE = new PhantomSprite();

		/// <summary>
		/// Three waveform loops. RenderReelPlateLayer starts one and stops the others depending on
		/// game state and free-spin mode.
		/// </summary>
		private PhantomSprite pSprite_WaveformBase = new PhantomSprite();
		private PhantomSprite pSprite_WaveformSpin = new PhantomSprite();
		private PhantomSprite pSprite_WaveformFreeSpins = new PhantomSprite();

        public EmpireMediaControllerHD()
        {}

        /// <summary>
        /// The 'as' cast yields null when the map is not an EmpireAssetMap, and any later access
        /// through assetMap_Empire would then throw NullReferenceException.
        /// </summary>
        public override void AttachControllerSpecificAssetMap(AssetMap pAssetMap)
        {
            assetMap_Empire = pAssetMap as EmpireAssetMap;
        }

        public override void AttachOIPBaseAssetMap(OriginalIP2015AssetMapHD pAssetMap)
        {
            assetMap_OIPBase = pAssetMap;
        }

        public override void SetReelSetMidPoint(PhantomPoint pPoint_Mid)
        {
            pPoint_ReelSetMid = pPoint_Mid;
        }

        /// <summary>
        /// Registers one payglass page per entry in pTextures_PayglassPages, with the matching
        /// topper placed at COORDS_Payglass1 - i. Page 0 uses index 3 (Payglass1) and page 2 uses
        /// index 1 (Payglass3), so the coordinate table has topper slots for three pages. The
        /// topper array must be at least as long as the page array.
        /// </summary>
        public override void InitPaycharts(HydraPaychart m_pPaychartObject)
        {
            m_pPaychartObject.SetPayglassDrawRect(new PhantomRect(0f,0f,1f,1f));
            for(int i=0;i<assetMap_Empire.pTextures_PayglassPages.Length;i++)
            {
                m_pPaychartObject.AddPaychartPage(assetMap_Empire.pTextures_PayglassPages[i]);

                m_pPaychartObject.AddElementTexture(assetMap_Empire.pTextures_PayglassToppers[i],assetMap_Empire.coords_Empire.GetRect(COORDS_Payglass1-i),i,false,1);
            }
            // static ones appear on every page
            m_pPaychartObject.AddElementTexture(assetMap_Empire.pTexture_PayglassCopyright,assetMap_Empire.coords_Empire.GetRect(COORDS_Payglass_Copyright),0,true,2);
            m_pPaychartObject.AddElementTexture(assetMap_Empire.pTexture_PayglassLogo,assetMap_Empire.coords_Empire.GetRect(COORDS_Payglass_Logo),0,true,3);
        }

		/// <summary>
		/// Maps celebration levels 1 to 9 to sample sets: 1 micro pay, 2 small pays, 3 to 5 share
		/// one counter-loop set with a stinger, 6 and 7 the small jack loop, and 8 and 9 the large
		/// jack loop. The sets with a stinger pass true as the third argument; the two without pass
		/// false.
		/// </summary>
		public override void InitCelebrations(HydraSlotCelebrationsManager pSlotCelebrationManager)
		{
			OriginalIPSlotCelebrationsSample sample0 = new OriginalIPSlotCelebrationsSample(new PhantomSample[] { assetMap_Empire.pSample_MicroPay }, null, false);
			OriginalIPSlotCelebrationsSample sampleSmall = new OriginalIPSlotCelebrationsSample(assetMap_Empire.pSamples_SmallPays, null, false);
			OriginalIPSlotCelebrationsSample sampleLong = new OriginalIPSlotCelebrationsSample(assetMap_Empire.pSamples_CounterLoops, new PhantomSample[] { assetMap_Empire.pSample_Stinger }, true);
			OriginalIPSlotCelebrationsSample sampleSmallJack = new OriginalIPSlotCelebrationsSample(new PhantomSample[] { assetMap_Empire.pSample_SmallJackLoop }, new PhantomSample[] { assetMap_Empire.pSample_SmallJackStinger }, true);
			OriginalIPSlotCelebrationsSample sampleLargeJack = new OriginalIPSlotCelebrationsSample(new PhantomSample[] { assetMap_Empire.pSample_LargeJackLoop }, new PhantomSample[] { assetMap_Empire.pSample_LargeJackStinger }, true);
			
			// The 'as' cast gives null for any other manager type, and the InitFreeSpinSamples
			// call would then throw.
			OriginalIPSlotCelebrations2015HD mySlotCelebrationsManager = pSlotCelebrationManager as OriginalIPSlotCelebrations2015HD;
			
			mySlotCelebrationsManager.InitFreeSpinSamples(assetMap_Empire.pSample_BonusLoop, assetMap_Empire.pSample_BonusBangup, assetMap_Empire.pSample_BonusStinger);
			
			mySlotCelebrationsManager.AddCelebrationSample(1, sample0);
			mySlotCelebrationsManager.AddCelebrationSample(2, sampleSmall);
			mySlotCelebrationsManager.AddCelebrationSample(3, sampleLong);
			mySlotCelebrationsManager.AddCelebrationSample(4, sampleLong);
			mySlotCelebrationsManager.AddCelebrationSample(5, sampleLong);
			mySlotCelebrationsManager.AddCelebrationSample(6, sampleSmallJack);
			mySlotCelebrationsManager.AddCelebrationSample(7, sampleSmallJack);
			mySlotCelebrationsManager.AddCelebrationSample(8, sampleLargeJack);
			mySlotCelebrationsManager.AddCelebrationSample(9, sampleLargeJack);

			// Only the first celebration voice sample from the base asset map is added.
			mySlotCelebrationsManager.AddCelebrationVoiceSamples(assetMap_OIPBase.pSample_CelebrationVoice[0]);

			mySlotCelebrationsManager.SetWinMeterCelebrationsActive(true);
		}

		/// <summary>
		/// Sets the normal tint to opaque white, then builds all sprites. pPoint_WorldMid and both
		/// asset maps must already be in place, because sprite creation reads them.
		/// </summary>
		public override void InitializeMediaController()
		{
			pColor_Normal.Init(1.0f, 1.0f, 1.0f, 1.0f);
			InitPhantomSprites();
		}
		
		/// <summary>
		/// Creates every sprite once and sets its start position. Overlay and prompt sprites start
		/// hidden and are shown by queued actions in the intro and outro methods. Calling this
		/// again replaces the array entries with new sprites, which drops any animation state the
		/// old ones held.
		/// </summary>
		public override void InitPhantomSprites()
		{
			int i = 0;

            for(i = 0;i<pSprites_ReelPlates.Length;i++)
            {
                pSprites_ReelPlates[i] = new PhantomSprite();
                pSprites_ReelPlates[i].CreateFromPhantomTexture(assetMap_Empire.pTextures_BaseReelPlates[i]);
                pSprites_FreeSpinsReelPlates[i] = new PhantomSprite();
                pSprites_FreeSpinsReelPlates[i].CreateFromPhantomTexture(assetMap_Empire.pTextures_FreeReelPlates[i]);
                pSprites_ReelPlates[i].SetMidPosition(pPoint_WorldMid);
                pSprites_FreeSpinsReelPlates[i].SetMidPosition(pPoint_WorldMid);
            }
            pSprite_WaveformBase.CreateFromParticleSystem(assetMap_Empire.pPart_WaveformBase);
            pSprite_WaveformBase.SetMidPosition(pPoint_WorldMid);
            pSprite_WaveformSpin.CreateFromParticleSystem(assetMap_Empire.pPart_WaveformSpin);
            pSprite_WaveformSpin.SetMidPosition(pPoint_WorldMid);
            pSprite_WaveformFreeSpins.CreateFromParticleSystem(assetMap_Empire.pPart_WaveformFreeSpins);
            pSprite_WaveformFreeSpins.SetMidPosition(pPoint_WorldMid);

            pSprite_ReelFrameTopRim.CreateFromPhantomTexture(assetMap_Empire.pTexture_ReelFrameTop);
			pSprite_ReelFrameTopRim.SetMidPosition(assetMap_Empire.coords_Empire.GetMidPoint(COORDS_Reels_FrameTop));
			pSprite_ReelFrameBotRim.CreateFromPhantomTexture(assetMap_Empire.pTexture_ReelFrameBottom);
			pSprite_ReelFrameBotRim.SetMidPosition(assetMap_Empire.coords_Empire.GetMidPoint(COORDS_Reels_FrameBottom));
			pSprite_ReelFrameLeftRim.CreateFromPhantomTexture(assetMap_Empire.pTexture_ReelFrameLeft);
			pSprite_ReelFrameLeftRim.SetMidPosition(assetMap_Empire.coords_Empire.GetMidPoint(COORDS_Reels_FrameLeft));
			pSprite_ReelFrameRightRim.CreateFromPhantomTexture(assetMap_Empire.pTexture_ReelFrameRight);
			pSprite_ReelFrameRightRim.SetMidPosition(assetMap_Empire.coords_Empire.GetMidPoint(COORDS_Reels_FrameRight));

			// Divider i goes to COORDS_Reels_Divider1 - i (24, 23, 22, 21) and all four share one
			// texture.
			for(i=0;i<pSprites_ReelFrameDivides.Length;i++)
			{
				pSprites_ReelFrameDivides[i] = new PhantomSprite();
				pSprites_ReelFrameDivides[i].CreateFromPhantomTexture(assetMap_Empire.pTexture_ReelFrameDivides);
				pSprites_ReelFrameDivides[i].SetMidPosition(assetMap_Empire.coords_Empire.GetMidPoint(COORDS_Reels_Divider1-i));
			}

            // Corner i uses texture i and coordinate COORDS_Reels_CornerTL - i, giving TL, TR, BL,
            // BR for i = 0..3, so the corner texture array must follow that order.
            for (i=0;i<pSprites_CornerDiamonds.Length;i++)
            {
                pSprites_CornerDiamonds[i] = new PhantomSprite();
                pSprites_CornerDiamonds[i].CreateFromPhantomTexture(assetMap_Empire.pTexture_ReelFrameCornerDiamond[i]);
                pSprites_CornerDiamonds[i].SetMidPosition(assetMap_Empire.coords_Empire.GetMidPoint(COORDS_Reels_CornerTL -i));
            }

            // Each call fills the five per-reel sprites of one effect family. Landing sprites are
            // later moved to the landing point by PlayBonusTrigs, and pay sprites by the
            // DrawPayAEAtLocation methods.
            SetUpReelBasedParticles(pSprites_CookieOneTallLandingParticles, assetMap_Empire.pParts_CookieOneTallLand);
			SetUpReelBasedParticles(pSprites_CookieTwoTallLandingParticles, assetMap_Empire.pParts_CookieTwoTallLand);
			SetUpReelBasedParticles(pSprites_CookieThreeTallLandingParticles, assetMap_Empire.pParts_CookieThreeTallLand);
			SetUpReelBasedParticles(pSprites_LuciousOneTallLandingParticles, assetMap_Empire.pParts_LuciousOneTallLand);
			SetUpReelBasedParticles(pSprites_LuciousTwoTallLandingParticles, assetMap_Empire.pParts_LuciousTwoTallLand);
			SetUpReelBasedParticles(pSprites_LuciousThreeTallLandingParticles, assetMap_Empire.pParts_LuciousThreeTallLand);

			SetUpReelBasedParticles(pSprites_CookieOneTallPayAE, assetMap_Empire.pParts_CookieOneTallPay);
			SetUpReelBasedParticles(pSprites_CookieTwoTallPayAE, assetMap_Empire.pParts_CookieTwoTallPay);
			SetUpReelBasedParticles(pSprites_CookieThreeTallPayAE, assetMap_Empire.pParts_CookieThreeTallPay);
			SetUpReelBasedParticles(pSprites_LuciousOneTallPayAE, assetMap_Empire.pParts_LuciousOneTallPay);
			SetUpReelBasedParticles(pSprites_LuciousTwoTallPayAE, assetMap_Empire.pParts_LuciousTwoTallPay);
			SetUpReelBasedParticles(pSprites_LuciousThreeTallPayAE, assetMap_Empire.pParts_LuciousThreeTallPay);

			// The bonus trigger effect is a tile-map composition, so it uses SetUpReelBasedAE
			// instead of the particle setup.
			SetUpReelBasedAE(pSprites_BonusTrigAE, assetMap_Empire.ae_BonusTrigger);
			SetUpReelBasedParticles(pSprites_CookieOneTallBonusTrig, assetMap_Empire.pParts_CookieOneTallBonusTrig);
			SetUpReelBasedParticles(pSprites_CookieTwoTallBonusTrig, assetMap_Empire.pParts_CookieTwoTallBonusTrig);
			SetUpReelBasedParticles(pSprites_CookieThreeTallBonusTrig, assetMap_Empire.pParts_CookieThreeTallBonusTrig);
			SetUpReelBasedParticles(pSprites_LuciousOneTallBonusTrig, assetMap_Empire.pParts_LuciousOneTallBonusTrig);
			SetUpReelBasedParticles(pSprites_LuciousTwoTallBonusTrig, assetMap_Empire.pParts_LuciousTwoTallBonusTrig);
			SetUpReelBasedParticles(pSprites_LuciousThreeTallBonusTrig, assetMap_Empire.pParts_LuciousThreeTallBonusTrig);
			
            SetUpReelBasedParticles(pSprites_Anticipation, assetMap_Empire.pParts_Anticipation);

            // The outer index is the reel and the inner index the row, both 0..4. All dots share
            // the pTexture_FrameDots texture.
            for (int i2 = 0; i2 < 5; i2++)
            {
                pSprites_ReelStripDots[i2] = new PhantomSprite[5];
                for (int j = 0; j < 5; j++)
                {
                    pSprites_ReelStripDots[i2][j] = new PhantomSprite();
                    pSprites_ReelStripDots[i2][j].CreateFromPhantomTexture(assetMap_Empire.pTexture_FrameDots);
                    pSprites_ReelStripDots[i2][j].SetMidPosition(GetSymbolMidPosition(i2, j));
                }
            }

            pSprite_BaseGameLights.CreateFromParticleSystem(assetMap_Empire.pPart_BGAmbientLights);
            pSprite_BaseGameLights.SetMidPosition(pPoint_WorldMid);
			
            pSprite_FreeGameLights.CreateFromParticleSystem(assetMap_Empire.pPart_FGAmbientLights);
			pSprite_FreeGameLights.SetMidPosition(pPoint_WorldMid);

            pSprite_ReelSparkles.CreateFromParticleSystem(assetMap_Empire.pPart_AmbientReelSparkles);
            pSprite_ReelSparkles.SetMidPosition(pPoint_WorldMid);
            
            // The transition sprites are hidden at start. PlayFreeSpinsIntro and
            // PlayFreeSpinsOutro make them visible through queued actions.
            pSprite_TransIn.CreateFromAnimatingTileMap(assetMap_Empire.ae_TransStart);
			pSprite_TransIn.SetMidPosition(pPoint_WorldMid);
			pSprite_TransIn.SetVisible(false);
			
            pSprite_TransOut.CreateFromAnimatingTileMap(assetMap_Empire.ae_TransEnd);
			pSprite_TransOut.SetMidPosition(pPoint_WorldMid);
			pSprite_TransOut.SetVisible(false);

            // Not hidden here. RenderGameOverlay draws it only while it has queued actions, and
            // UpdateAllSprites schedules its restarts.
            pSprite_TransAmbiance.CreateFromAnimatingTileMap(assetMap_Empire.ae_TransAmbiance);
			pSprite_TransAmbiance.SetMidPosition(pPoint_WorldMid);

            pSprite_TransWipe.CreateFromParticleSystem(assetMap_Empire.pPart_PreTransition);
            pSprite_TransWipe.SetMidPosition(pPoint_WorldMid);

            pSprite_TallyFontEffect.CreateFromParticleSystem(assetMap_Empire.pPart_TallyFontEffect);
            pSprite_TallyFontEffect.SetMidPosition(pPoint_WorldMid);

            pSprite_FreeSpinsOutroS.CreateFromAnimatingTileMap(assetMap_Empire.ae_FreeSpinOutroStart);
            pSprite_FreeSpinsOutroS.SetMidPosition(pPoint_WorldMid);
            pSprite_FreeSpinsOutroS.SetVisible(false);

            pSprite_FreeSpinsOutroE.CreateFromAnimatingTileMap(assetMap_Empire.ae_FreeSpinOutroEnd);
            pSprite_FreeSpinsOutroE.SetMidPosition(pPoint_WorldMid);
            pSprite_FreeSpinsOutroE.SetVisible(false);

            pSprite_FiveFreeSpinsPromptAE.CreateFromAnimatingTileMap(assetMap_Empire.ae_FiveFreeSpinsPrompt);
            pSprite_FiveFreeSpinsPromptAE.SetMidPosition(pPoint_WorldMid);
            pSprite_FiveFreeSpinsPromptAE.SetVisible(false);

            pSprite_TenFreeSpinsPromptAE.CreateFromAnimatingTileMap(assetMap_Empire.ae_TenFreeSpinsPrompt);
            pSprite_TenFreeSpinsPromptAE.SetMidPosition(pPoint_WorldMid);
            pSprite_TenFreeSpinsPromptAE.SetVisible(false);

            pSprite_TwentyFreeSpinsPromptAE.CreateFromAnimatingTileMap(assetMap_Empire.ae_TwentyFreeSpinsPrompt);
            pSprite_TwentyFreeSpinsPromptAE.SetMidPosition(pPoint_WorldMid);
            pSprite_TwentyFreeSpinsPromptAE.SetVisible(false);

            pSprite_FiftyFreeSpinsPromptAE.CreateFromAnimatingTileMap(assetMap_Empire.ae_FiftyFreeSpinsPrompt);
            pSprite_FiftyFreeSpinsPromptAE.SetMidPosition(pPoint_WorldMid);
            pSprite_FiftyFreeSpinsPromptAE.SetVisible(false);

            // Retrigger sprites are not hidden, unlike the prompts. They are drawn every frame and
            // only animate after PlayRetrigger queues a start.
            pSprite_FiveFreeSpinsRetriggerAE.CreateFromAnimatingTileMap(assetMap_Empire.ae_FiveFreeSpinsRetrigger);
            pSprite_FiveFreeSpinsRetriggerAE.SetMidPosition(pPoint_WorldMid);

            pSprite_TenFreeSpinsRetriggerAE.CreateFromAnimatingTileMap(assetMap_Empire.ae_TenFreeSpinsRetrigger);
            pSprite_TenFreeSpinsRetriggerAE.SetMidPosition(pPoint_WorldMid);

            pSprite_TwentyFreeSpinsRetriggerAE.CreateFromAnimatingTileMap(assetMap_Empire.ae_TwentyFreeSpinsRetrigger);
            pSprite_TwentyFreeSpinsRetriggerAE.SetMidPosition(pPoint_WorldMid);

            pSprite_FiftyFreeSpinsRetriggerAE.CreateFromAnimatingTileMap(assetMap_Empire.ae_FiftyFreeSpinsRetrigger);
            pSprite_FiftyFreeSpinsRetriggerAE.SetMidPosition(pPoint_WorldMid);

            // End prompts get flipped playback. PlayFreeSpinsIntroEnd starts them from
            // GetEndFrame() - 1 instead of tile 0.
            pSprite_FiveFreeSpinsPromptEndAE.CreateFromAnimatingTileMap(assetMap_Empire.ae_FiveFreeSpinsPromptEnd);
            pSprite_FiveFreeSpinsPromptEndAE.SetMidPosition(pPoint_WorldMid);
            pSprite_FiveFreeSpinsPromptEndAE.FlipAnimationPlayback();
            pSprite_FiveFreeSpinsPromptEndAE.SetVisible(false);

            pSprite_TenFreeSpinsPromptEndAE.CreateFromAnimatingTileMap(assetMap_Empire.ae_TenFreeSpinsPromptEnd);
            pSprite_TenFreeSpinsPromptEndAE.SetMidPosition(pPoint_WorldMid);
            pSprite_TenFreeSpinsPromptEndAE.FlipAnimationPlayback();
            pSprite_TenFreeSpinsPromptEndAE.SetVisible(false);

            pSprite_TwentyFreeSpinsPromptEndAE.CreateFromAnimatingTileMap(assetMap_Empire.ae_TwentyFreeSpinsPromptEnd);
            pSprite_TwentyFreeSpinsPromptEndAE.SetMidPosition(pPoint_WorldMid);
            pSprite_TwentyFreeSpinsPromptEndAE.FlipAnimationPlayback();
            pSprite_TwentyFreeSpinsPromptEndAE.SetVisible(false);

            pSprite_FiftyFreeSpinsPromptEndAE.CreateFromAnimatingTileMap(assetMap_Empire.ae_FiftyFreeSpinsPromptEnd);
            pSprite_FiftyFreeSpinsPromptEndAE.SetMidPosition(pPoint_WorldMid);
            pSprite_FiftyFreeSpinsPromptEndAE.FlipAnimationPlayback();
            pSprite_FiftyFreeSpinsPromptEndAE.SetVisible(false);

            // Starts with empty text until SetTallyAmount supplies a value, and is centred on the
            // bonus-win font rectangle. SetDrawWithinWidth(0.5f) bounds how wide the text is
            // drawn.
            pSprite_TallyFont.CreateFromText(string.Empty,assetMap_Empire.pFont_Tally);
            pSprite_TallyFont.SetMidPosition(assetMap_Empire.coords_Empire.GetMidPoint(COORDS_RECT_Font_BonusWin));
            pSprite_TallyFont.SetDrawWithinWidth(0.5f);
        }

        /// <summary>
        /// Creates exactly five sprites, so both arrays must hold at least five entries. Sprite i
        /// is placed at the midpoint of COORDS_Reels1 - i, the rectangle for reel i.
        /// </summary>
        protected override void SetUpReelBasedParticles(PhantomSprite[] pSprites_Particles, NewPhantomParticleSystem[] pParts_Particles)
        {
            int i = 0;

            for(i = 0;i<5;i++)
            {
                pSprites_Particles[i] = new PhantomSprite();
                pSprites_Particles[i].CreateFromParticleSystem(pParts_Particles[i]);
                pSprites_Particles[i].SetMidPosition(assetMap_Empire.coords_Empire.GetMidPoint(COORDS_Reels1-i));
            }
        }

        /// <summary>
        /// Same five-reel layout as SetUpReelBasedParticles, but each sprite is built from an
        /// animating tile-map composition.
        /// </summary>
        protected override void SetUpReelBasedAE(PhantomSprite[] pSprites_ae, AnimatingAEComposition[] ae_Particles)
        {
            int i = 0;

            for(i = 0;i<5;i++)
            {
                pSprites_ae[i] = new PhantomSprite();
                pSprites_ae[i].CreateFromAnimatingTileMap(ae_Particles[i]);
                pSprites_ae[i].SetMidPosition(assetMap_Empire.coords_Empire.GetMidPoint(COORDS_Reels1 - i));
            }
        }

		/// <summary>
		/// Advances every sprite once per frame and must run before the Render methods so they draw
		/// current state. Ambient lights and sparkles are re-queued as soon as their actions
		/// finish, which keeps them looping. Base and free-game lights both update in either mode,
		/// so switching modes shows the other loop without a restart.
		/// </summary>
		public override void UpdateAllSprites()
        {
            int i = 0;
            float fNow = PhantomUtil.PhantomGetTimeMS();

			for(i = 0;i<pSprites_ReelPlates.Length;i++)
			{
				pSprites_ReelPlates[i].Update();
				pSprites_FreeSpinsReelPlates[i].Update();
			}
            if (pSprite_BaseGameLights.ActionsComplete())
            {
                pSprite_BaseGameLights.QueueStartAnimation(fNow);
            }
            pSprite_BaseGameLights.Update();

            if (pSprite_FreeGameLights.ActionsComplete())
            {
                pSprite_FreeGameLights.QueueStartAnimation(fNow);
            }
			pSprite_FreeGameLights.Update();

            if (pSprite_ReelSparkles.ActionsComplete())
            {
                pSprite_ReelSparkles.QueueStartAnimation(fNow);
            }
            pSprite_ReelSparkles.Update();

            pSprite_WaveformBase.Update();
            pSprite_WaveformSpin.Update();
            pSprite_WaveformFreeSpins.Update();

            pSprite_ReelFrameTopRim.Update();
            pSprite_ReelFrameBotRim.Update();
            pSprite_ReelFrameLeftRim.Update();
            pSprite_ReelFrameRightRim.Update();
			UpdateSpriteArray(pSprites_ReelFrameDivides);
            UpdateSpriteArray(pSprites_CornerDiamonds);

            UpdateSpriteArray(pSprites_LuciousOneTallLandingParticles);
            UpdateSpriteArray(pSprites_LuciousTwoTallLandingParticles);
            UpdateSpriteArray(pSprites_LuciousThreeTallLandingParticles);
            UpdateSpriteArray(pSprites_CookieOneTallLandingParticles);
            UpdateSpriteArray(pSprites_CookieTwoTallLandingParticles);
            UpdateSpriteArray(pSprites_CookieThreeTallLandingParticles);
			
			UpdateSpriteArray(pSprites_CookieOneTallPayAE);
			UpdateSpriteArray(pSprites_CookieTwoTallPayAE);
			UpdateSpriteArray(pSprites_CookieThreeTallPayAE);
			UpdateSpriteArray(pSprites_LuciousOneTallPayAE);
			UpdateSpriteArray(pSprites_LuciousTwoTallPayAE);
			UpdateSpriteArray(pSprites_LuciousThreeTallPayAE);
			
			UpdateSpriteArray(pSprites_BonusTrigAE);
			UpdateSpriteArray(pSprites_CookieOneTallBonusTrig);
			UpdateSpriteArray(pSprites_CookieTwoTallBonusTrig);
			UpdateSpriteArray(pSprites_CookieThreeTallBonusTrig);
			UpdateSpriteArray(pSprites_LuciousOneTallBonusTrig);
			UpdateSpriteArray(pSprites_LuciousTwoTallBonusTrig);
			UpdateSpriteArray(pSprites_LuciousThreeTallBonusTrig);
            UpdateSpriteArray(pSprites_Anticipation);

            pSprite_TransIn.Update();
            pSprite_TransOut.Update();
            pSprite_FreeSpinsOutroS.Update();
            pSprite_FreeSpinsOutroE.Update();
            pSprite_TransWipe.Update();
            pSprite_TallyFontEffect.Update();
			// Ambiance repeats only while a transition is up: whenever its actions finish and
			// either the outro-start sprite or the intro sprite is visible, the next play is
			// queued 2000 to 3000 ms ahead. PlayFreeSpinsIntroEnd and PlayFreeSpinsOutroEnd clear
			// its queue so it stops.
			if(pSprite_TransAmbiance.ActionsComplete() == true)
			{
				if(pSprite_FreeSpinsOutroS.GetVisible() == true)
				{	
					pSprite_TransAmbiance.QueueStartAnimation(fNow + UnityEngine.Random.Range(2000f, 3000f));
				}
				else if(pSprite_TransIn.GetVisible() == true && pSprite_FreeSpinsOutroS.GetVisible() == false)
				{
					pSprite_TransAmbiance.QueueStartAnimation(fNow + UnityEngine.Random.Range(2000f, 3000f));
				}
			}
            pSprite_TransAmbiance.Update();

            pSprite_FiveFreeSpinsPromptAE.Update();
            pSprite_TenFreeSpinsPromptAE.Update();
            pSprite_TwentyFreeSpinsPromptAE.Update();
            pSprite_FiftyFreeSpinsPromptAE.Update();
            pSprite_FiveFreeSpinsRetriggerAE.Update();
            pSprite_TenFreeSpinsRetriggerAE.Update();
            pSprite_TwentyFreeSpinsRetriggerAE.Update();
            pSprite_FiftyFreeSpinsRetriggerAE.Update();
            pSprite_FiveFreeSpinsPromptEndAE.Update();
            pSprite_TenFreeSpinsPromptEndAE.Update();
            pSprite_TwentyFreeSpinsPromptEndAE.Update();
            pSprite_FiftyFreeSpinsPromptEndAE.Update();
            pSprite_TallyFont.Update();
		}
		
		/// <summary>
		/// Draws the back layer: plates and ambient lights for the current mode
		/// (m_bDoingFreeSpins), a black box behind the waveform area, the active waveform, then the
		/// reel strip dots. This method also switches waveforms, so the waveform only changes while
		/// this layer is being rendered.
		/// </summary>
		public override void RenderReelPlateLayer()
		{
			int i = 0;
			int j = 0;
            float fNow = PhantomUtil.PhantomGetTimeMS();

            for (i = 0; i < pSprites_ReelPlates.Length; i++)
            {
                if (m_bDoingFreeSpins == false)
                {
                    pSprites_ReelPlates[i].Draw();
                }
                else
                {
                    pSprites_FreeSpinsReelPlates[i].Draw();
                }
            }

            if (m_bDoingFreeSpins == false)
            {
                pSprite_BaseGameLights.Draw();
            }
            else
            {
                pSprite_FreeGameLights.Draw();
            }

            //black background to have waveform make sense on its own
            pAssetMap_HydraBase.pTexture_whiteBox.Draw(assetMap_Empire.coords_Empire.GetRect(COORDS_Waveform),new RenderTransform(0.0f,new PhantomColor(0.0f,0.0f,0.0f,1.0f),1.0f));

            // In the base game, the spin waveform is restarted when the state is SPINNING_REELS or
            // DOING_BONUS and its previous run has completed. Otherwise, once the base waveform
            // completes, it is restarted and the spin waveform stopped. Both are drawn, and the
            // queued start and stop calls decide which one animates.
            if(m_bDoingFreeSpins == false)
            {
                if(((m_eGameState == GameStates.SPINNING_REELS) || (m_eGameState == GameStates.DOING_BONUS)) && (pSprite_WaveformSpin.ActionsComplete() == true))
                {
                    pSprite_WaveformBase.QueueStopAnimation(fNow);
                    pSprite_WaveformSpin.QueueStartAnimation(fNow);
                    pSprite_WaveformFreeSpins.QueueStopAnimation(fNow);
                }
                else if(pSprite_WaveformBase.ActionsComplete() == true)
                {
                    pSprite_WaveformSpin.QueueStopAnimation(fNow);
                    pSprite_WaveformBase.QueueStartAnimation(fNow);
                    pSprite_WaveformFreeSpins.QueueStopAnimation(fNow);
                }
                pSprite_WaveformSpin.Draw();
                pSprite_WaveformBase.Draw();
            }
            else
            {
                // In free spins, only the free-spin waveform is drawn, and it is re-queued each
                // time its actions complete.
                if(pSprite_WaveformFreeSpins.ActionsComplete() == true)
                {
                    pSprite_WaveformBase.QueueStopAnimation(fNow);
                    pSprite_WaveformSpin.QueueStopAnimation(fNow);
                    pSprite_WaveformFreeSpins.QueueStartAnimation(fNow);
                }
                pSprite_WaveformFreeSpins.Draw();
            }

			//draw the reel strip dots
            for (i=0;i<5;i++)
            {
                for (j=1;j<5;j++)
                {
                    pSprites_ReelStripDots[i][j].Draw();
                }
            }
		}

        /// <summary>
        /// These layers draw nothing for this game.
        /// </summary>
        public override void RenderPreSymbolLayer()
        { }

        public override void RenderSymbolsLayer()
        { }

        /// <summary>
        /// Draws over the symbols, back to front: frame pieces, sparkles, landing particles,
        /// clipped pay and bonus-trigger animations, trigger particles, then anticipation on top.
        /// Changing the order changes which effect covers which.
        /// </summary>
        public override void RenderSymbolOverlayLayer()
        {
            pSprite_ReelFrameTopRim.Draw();
            pSprite_ReelFrameBotRim.Draw();
            pSprite_ReelFrameLeftRim.Draw();
            pSprite_ReelFrameRightRim.Draw();
            RenderSpriteArray(pSprites_ReelFrameDivides);
            RenderSpriteArray(pSprites_CornerDiamonds);

            pSprite_ReelSparkles.Draw();

			RenderSpriteArray(pSprites_LuciousOneTallLandingParticles);
			RenderSpriteArray(pSprites_LuciousTwoTallLandingParticles);
			RenderSpriteArray(pSprites_LuciousThreeTallLandingParticles);
			RenderSpriteArray(pSprites_CookieOneTallLandingParticles);
			RenderSpriteArray(pSprites_CookieTwoTallLandingParticles);
			RenderSpriteArray(pSprites_CookieThreeTallLandingParticles);
			
			// Pay and bonus-trigger animations are clipped to their own reel rectangle so they
			// cannot spill past the reel window.
			RenderSpriteArrayClippedToReels(pSprites_BonusTrigAE);
			RenderSpriteArrayClippedToReels(pSprites_CookieOneTallPayAE);
			RenderSpriteArrayClippedToReels(pSprites_CookieTwoTallPayAE);
			RenderSpriteArrayClippedToReels(pSprites_CookieThreeTallPayAE);
			RenderSpriteArrayClippedToReels(pSprites_LuciousOneTallPayAE);
			RenderSpriteArrayClippedToReels(pSprites_LuciousTwoTallPayAE);
			RenderSpriteArrayClippedToReels(pSprites_LuciousThreeTallPayAE);

			RenderSpriteArray(pSprites_CookieOneTallBonusTrig);
			RenderSpriteArray(pSprites_CookieTwoTallBonusTrig);
			RenderSpriteArray(pSprites_CookieThreeTallBonusTrig);
			RenderSpriteArray(pSprites_LuciousOneTallBonusTrig);
			RenderSpriteArray(pSprites_LuciousTwoTallBonusTrig);
			RenderSpriteArray(pSprites_LuciousThreeTallBonusTrig);

            RenderSpriteArray(pSprites_Anticipation);
        }

        /// <summary>
        /// Full-screen overlay: transitions, then the ambiance, which is drawn only while it still
        /// has queued actions, then the outro, wipe, prompts, and finally the tally text on top of
        /// everything.
        /// </summary>
        public override void RenderGameOverlay()
        {
            pSprite_TransIn.Draw();
            pSprite_TransOut.Draw();
			
			if(pSprite_TransAmbiance.ActionsComplete() == false)
        	{
        		pSprite_TransAmbiance.Draw();
        	}
        		
            pSprite_FreeSpinsOutroS.Draw();
            pSprite_FreeSpinsOutroE.Draw();
            pSprite_TransWipe.Draw();
            pSprite_TallyFontEffect.Draw();

            pSprite_FiveFreeSpinsPromptAE.Draw();
            pSprite_TenFreeSpinsPromptAE.Draw();
            pSprite_TwentyFreeSpinsPromptAE.Draw();
            pSprite_FiftyFreeSpinsPromptAE.Draw();
            pSprite_FiveFreeSpinsRetriggerAE.Draw();
            pSprite_TenFreeSpinsRetriggerAE.Draw();
            pSprite_TwentyFreeSpinsRetriggerAE.Draw();
            pSprite_FiftyFreeSpinsRetriggerAE.Draw();
            pSprite_FiveFreeSpinsPromptEndAE.Draw();
            pSprite_TenFreeSpinsPromptEndAE.Draw();
            pSprite_TwentyFreeSpinsPromptEndAE.Draw();
            pSprite_FiftyFreeSpinsPromptEndAE.Draw();
            pSprite_TallyFont.Draw();
        }

        /// <summary>
        /// Intentionally empty overrides: this game draws nothing in these layers.
        /// </summary>
        public override void RenderDashboard()
        { }

        public override void RenderCelebrations()
        { }

        public override void RenderCelebrationsOverlayLayer()
        { }

        public override void RenderChangeBetWarningInterface()
        { }

		/// <summary>
		/// Draws each element in order. Every entry must already exist, so this can run only after
		/// InitPhantomSprites.
		/// </summary>
		private void RenderSpriteArray(PhantomSprite[] pSprite_Array)
		{
			int i = 0;
			for(i = 0;i<pSprite_Array.Length;i++)
			{
				pSprite_Array[i].Draw();
			}
		}
		
		/// <summary>
		/// Element i is clipped to COORDS_Reels1 - i, so the array order must match reel order. The
		/// clip is cleared after each draw so it does not carry over to later drawing.
		/// </summary>
		private void RenderSpriteArrayClippedToReels(PhantomSprite[] pSprite_Array)
		{	int i = 0;
			for(i = 0;i<pSprite_Array.Length;i++)
			{
                DrawUtils.SetClipRect(assetMap_Empire.coords_Empire.GetRect(COORDS_Reels1 - i));
				pSprite_Array[i].Draw();
                DrawUtils.UnSetClipRect();
			}
		}
		
		/// <summary>
		/// Calls Update on each element. The array must be fully populated.
		/// </summary>
		private void UpdateSpriteArray(PhantomSprite[] pSprite_Array)
		{
			int i = 0;
			
			for(i = 0;i<pSprite_Array.Length;i++)
			{
				pSprite_Array[i].Update();
			}
		}
				
		/// <summary>
		/// Records the landing point and piece count for 'reel', then starts a landing effect 250
		/// ms later. Cookie wins when both flags are true. The effect array is indexed by
		/// m_nBonusTriggerSoundsPlayed rather than by reel, and that sprite is moved to the landing
		/// point. The trigger sound plays only when the counter equals the reel: for example, with
		/// reel 2 and counter 2, pSamples_CookieTrigs[2] is played.
		/// </summary>
		public override void PlayBonusTrigs(int reel, bool bContainsCookie, bool bContainsLucious, PhantomPoint pPoint_ThreeTall, int m_nBonusTriggerSoundsPlayed, int iNumPiecesOnReel)
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			pPoint_ThreeTallLanding[reel] = pPoint_ThreeTall;
            iThreeTallHeight[reel] = iNumPiecesOnReel;

			if(bContainsCookie == true)
			{
				bCookieLanded[reel] = true;
				
				// A piece count outside 1 to 3 makes the lookup return null, and the next line
				// throws NullReferenceException.
				PhantomSprite[] pArray = GetParticlesForThreeTallLandingOnReel(reel, bContainsCookie, bContainsLucious, iNumPiecesOnReel);
                pArray[m_nBonusTriggerSoundsPlayed].QueueStartAnimation(fNow + 250f);
				pArray[m_nBonusTriggerSoundsPlayed].SetMidPosition(pPoint_ThreeTall);
				
				if(m_nBonusTriggerSoundsPlayed == reel)
				{
                    pArray[m_nBonusTriggerSoundsPlayed].QueuePlaySound(fNow + 250f, assetMap_Empire.pSamples_CookieTrigs[m_nBonusTriggerSoundsPlayed]);
				}
			}
			else if(bContainsLucious == true)
			{
                bLuciousLanded[reel] = true;
				
				PhantomSprite[] pArray = GetParticlesForThreeTallLandingOnReel(reel, bContainsCookie, bContainsLucious, iNumPiecesOnReel);
                pArray[m_nBonusTriggerSoundsPlayed].QueueStartAnimation(fNow + 250f);
				pArray[m_nBonusTriggerSoundsPlayed].SetMidPosition(pPoint_ThreeTall);
				
				if(m_nBonusTriggerSoundsPlayed == reel)
				{
                    pArray[m_nBonusTriggerSoundsPlayed].QueuePlaySound(fNow + 250f, assetMap_Empire.pSamples_LuciousTrigs[m_nBonusTriggerSoundsPlayed]);
				}
			}
		}

		/// <summary>
		/// For reels 0 to iNumReels - 1, uses what PlayBonusTrigs recorded to start the matching
		/// trigger particles at each landing point. Each reel's bonus-trigger animation is rewound
		/// to tile 0 at full opacity, started now, and faded to 0 over 500 ms starting 3000 ms
		/// later. Each of those reels must have a recorded landing, or the lookup returns null and
		/// the call throws.
		/// </summary>
		public override void PlayFreeSpinsTriggered(int iNumFreeSpins, int iNumReels)
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			int i = 0;
			
			for(i = 0;i<iNumReels;i++)
			{
				PhantomSprite myParticles = GetParticlesForThreeTallTriggerOnReel(i, bCookieLanded[i], bLuciousLanded[i], iThreeTallHeight[i]);
				myParticles.SetMidPosition(pPoint_ThreeTallLanding[i]);
                myParticles.QueueStartAnimation(fNow);

				pSprites_BonusTrigAE[i].SetFadeLevel(1f);
				pSprites_BonusTrigAE[i].SetCurrentTile(0);
				pSprites_BonusTrigAE[i].SetMidPosition(pPoint_ThreeTallLanding[i]);
				pSprites_BonusTrigAE[i].QueueStartAnimation(fNow);
				pSprites_BonusTrigAE[i].QueueFade(fNow + 3000f, 0f, 500f);
			}
			
			assetMap_Empire.pSample_BonusTrigger.Play();
		}

		/// <summary>
		/// Starts at most one bonus-trigger animation per reel. The first symbol of interest on a
		/// reel claims it through bDrawn, and later symbols on the same reel are skipped.
		/// iSymbolTypes must run parallel to symbolsOfInterest, because entry i is used for symbol
		/// i. Reels must be 0..4, matching the five-entry bDrawn array.
		/// </summary>
		public override void DrawBonusPayAE(WinningLineInfo myInfo, int[] iSymbolTypes)
		{
			int i = 0;
			float fNow = PhantomUtil.PhantomGetTimeMS();
			bool[] bDrawn = new bool[5];
			
			for(i = 0;i<myInfo.symbolsOfInterest.Size();i++)
			{
				SlotSymbolPosition mySymbol = myInfo.symbolsOfInterest.At(i);
				
				if(bDrawn[mySymbol.reel] == false)
				{
					bDrawn[mySymbol.reel] = true;
					
					// The offset shifts the row to the centre of the multi-row piece.
					// GetSymbolPosition accepts a fractional row, so half-row offsets land between
					// rows.
					float fOffset = GetThreeTallOffset(iSymbolTypes[i], mySymbol.row);
					PhantomPoint Pos = GetSymbolPosition(mySymbol.reel, mySymbol.row+fOffset);
					
					pSprites_BonusTrigAE[mySymbol.reel].SetFadeLevel(1f);
					pSprites_BonusTrigAE[mySymbol.reel].SetMidPosition(Pos);
                    pSprites_BonusTrigAE[mySymbol.reel].QueueStartAnimation(fNow);
					
					// A second start is queued 1000 ms after the first, on the same sprite.
					pSprites_BonusTrigAE[mySymbol.reel].QueueStartAnimation(fNow + 1000f);
				}
			}
		}

        /// <summary>
        /// Computes a point inside reel 'reel''s rectangle. x is the horizontal centre (x + w/2),
        /// and y steps a quarter of the reel height per row, from rect.y + (h/4)*(row - 0.5). With
        /// y = 0.2 and h = 0.4, row 1 gives 0.25, row 1.5 gives 0.3 and row 4 gives 0.55.
        /// </summary>
        private PhantomPoint GetSymbolPosition(int reel, float row)
        {
            float fReelRight = assetMap_Empire.coords_Empire.GetRect(COORDS_Reels1 - reel).x + (assetMap_Empire.coords_Empire.GetRect(COORDS_Reels1 - reel).w/2f);
            return new PhantomPoint(fReelRight, ((assetMap_Empire.coords_Empire.GetRect(COORDS_Reels1 - reel).y + (assetMap_Empire.coords_Empire.GetRect(COORDS_Reels1 - reel).h / 4f) * (row - 0.5f))));
        }
		
		/// <summary>
		/// Returns a row offset by symbol type. Types 0 and 3 give 1 for rows up to 1, otherwise (4
		/// - row)*0.5, so row 2 gives 1, row 3 gives 0.5 and row 4 gives 0. Types 1 and 4 give 0.5
		/// at row 1, -0.5 at row 4 and 0 otherwise. Types 2 and 5 give (1 - row)*0.5, so row 2
		/// gives -0.5. Any other type gives 0.
		/// </summary>
		private float GetThreeTallOffset(int iSymbol, int row)
		{
			if(iSymbol == 3 || iSymbol == 0)
			{
                if(row>1)
			    {
				    int iNumTilesToGoUp = 4-row;
				    return (iNumTilesToGoUp*0.5f);
			    }
			
			    return 1f;
            }
			
			if(iSymbol == 4 || iSymbol == 1)
			{
			    if(row==1)
			    {
				    return 0.5f;
			    }
			    
			    if(row==4)
			    {
				    return -0.5f;
			    }
			
			    return 0f;
			}
			
			if(iSymbol == 5 || iSymbol == 2)
			{
                int iNumTilesToGoDown = 1-row;
                return (iNumTilesToGoDown*0.5f);
            }
			
			return 0f;
		}

        /// <summary>
        /// Starts reel iReel's anticipation effect at the given point and queues its stop after
        /// GetAnticipationTime() (2000 ms). The sound comes from pSamples_Anticipation[iReel - 2],
        /// so only reels 2 and up are valid (reel 2 uses sample 0). The sound fade-out of 250 ms is
        /// queued for the same moment the effect stops.
        /// </summary>
        public override void PlayAnticipation(int iReel, PhantomPoint pPoint_ReelMid)
        {
            float fNow = PhantomUtil.PhantomGetTimeMS();

            pSprites_Anticipation[iReel].SetMidPosition(pPoint_ReelMid);
            pSprites_Anticipation[iReel].QueueStartAnimation(fNow);
			pSprites_Anticipation[iReel].QueueStopAnimation(fNow + GetAnticipationTime());
            
            assetMap_Empire.pSamples_Anticipation[iReel-2].Play(100);

            pSprites_Anticipation[iReel].QueueFadeOutSound(fNow+GetAnticipationTime(), 250f, assetMap_Empire.pSamples_Anticipation[iReel - 2], false);
        }

        /// <summary>
        /// Clearing each queue first drops any stop or sound fade still pending from
        /// PlayAnticipation, so the immediate stop and particle kill take effect now. Any
        /// anticipation sample still playing fades out over 250 ms.
        /// </summary>
        public override void StopAnticipations()
        {
            int i = 0;
            int j = 0;
            float fNow = PhantomUtil.PhantomGetTimeMS();

            for (i = 0; i < 5; i++)
            {
                pSprites_Anticipation[i].ClearActionsQueue();
                pSprites_Anticipation[i].QueueStopAnimation(fNow);
                pSprites_Anticipation[i].QueueKillParticles(fNow);
            }

            for (j = 0; j < assetMap_Empire.pSamples_Anticipation.Length; j++)
            {
                if (assetMap_Empire.pSamples_Anticipation[j].IsPlaying())
                {
                    assetMap_Empire.pSamples_Anticipation[j].SetFadeOut(250f);
                }
            }
        }

		/// <summary>
		/// Anticipation length in milliseconds. PlayAnticipation uses it for both the effect stop
		/// and the sound fade.
		/// </summary>
		public override float GetAnticipationTime()
		{
			return 2000f;
		}

		/// <summary>
		/// The text depends only on lWinAmount and lBetPerLine: the third argument of
		/// GetMoneyStringFromPennies is true when the bet per line is 100 or more. The denomination
		/// and display flags are not consulted.
		/// </summary>
		public override void SetTallyAmount(long lWinAmount, SlotMachineDenominations m_eCurrentDenomination, bool bShowAsCash, bool bUseAbbreviation, bool bUsingCurrentDenomination, long lBetPerLine)
		{
            pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies(lWinAmount,true,lBetPerLine>=100,true,1));
		}
		
		/// <summary>
		/// Rewinds the intro transition and the prompt for this spin count to tile 0, shows them,
		/// and starts them together with the wipe. Only 5, 10, 20 and 50 have prompts; any other
		/// count returns null and throws. The intro music fades in over 250 ms.
		/// </summary>
		public override void PlayFreeSpinsIntro(int iNumFreeSpins)
		{
            float fNow = PhantomUtil.PhantomGetTimeMS();
            pSprite_TransIn.SetCurrentTile(0);
			pSprite_TransIn.QueueVisible(fNow, true);
            pSprite_TransIn.QueueStartAnimation(fNow);
			pSprite_TransWipe.QueueStartAnimation(fNow);
            GetAEPromptForSpins(iNumFreeSpins).SetCurrentTile(0);
			GetAEPromptForSpins(iNumFreeSpins).QueueVisible(fNow, true);
			GetAEPromptForSpins(iNumFreeSpins).QueueStartAnimation(fNow);
            assetMap_Empire.pSample_BonusIntro.SetFadeIn(250f, 100, 2);
		}

        /// <summary>
        /// Hides the intro and the prompt for iNumFreeSpins, so it needs the same count as
        /// PlayFreeSpinsIntro. The ambiance queue is cleared so UpdateAllSprites stops repeating
        /// it. TransOut and the end prompt are shown, played, and hidden again 1500 ms later. The
        /// end prompt starts at GetEndFrame() - 1. The intro music fades out over 250 ms.
        /// </summary>
        public override void PlayFreeSpinsIntroEnd(int iNumFreeSpins)
		{
            float fNow = PhantomUtil.PhantomGetTimeMS();
            pSprite_TransIn.QueueVisible(fNow, false);
            pSprite_TransAmbiance.SetCurrentTile(0);
			pSprite_TransAmbiance.ClearActionsQueue();
			GetAEPromptForSpins(iNumFreeSpins).QueueVisible(fNow, false);
            pSprite_TransOut.SetCurrentTile(0);
			pSprite_TransOut.QueueVisible(fNow, true);
			pSprite_TransOut.QueueStartAnimation(fNow);
			pSprite_TransOut.QueueVisible(fNow + 1500f, false);
            GetEndAEPromptForSpins(iNumFreeSpins).SetCurrentTile(GetEndAEPromptForSpins(iNumFreeSpins).GetAnimatingTileMap().GetEndFrame() - 1);
            GetEndAEPromptForSpins(iNumFreeSpins).QueueVisible(fNow, true);
			GetEndAEPromptForSpins(iNumFreeSpins).QueueStartAnimation(fNow);
			GetEndAEPromptForSpins(iNumFreeSpins).QueueVisible(fNow + 1500f, false);
            assetMap_Empire.pSample_BonusIntro.SetFadeOut(250f);
		}

        /// <summary>
        /// Shows and starts the intro transition and the outro-start sprite. Because the
        /// outro-start sprite is now visible, UpdateAllSprites keeps the ambiance repeating. The
        /// tally effect starts 500 ms later, while the tally text scales from 0 to 1 over 350 ms.
        /// The outro music fades in over 250 ms.
        /// </summary>
        public override void PlayFreeSpinsOutro()
		{
            float fNow = PhantomUtil.PhantomGetTimeMS();
            pSprite_TransIn.SetCurrentTile(0);
			pSprite_TransIn.QueueVisible(fNow, true);
            pSprite_TransIn.QueueStartAnimation(fNow);
            pSprite_FreeSpinsOutroS.SetCurrentTile(0);
			pSprite_FreeSpinsOutroS.QueueVisible(fNow, true);
			pSprite_FreeSpinsOutroS.QueueStartAnimation(fNow);
			pSprite_TransWipe.QueueStartAnimation(fNow);
			pSprite_TallyFontEffect.QueueStartAnimation(fNow + 500f);
			pSprite_TallyFont.QueueScale(fNow, 0.0f, 1.0f, 350.0f);
            assetMap_Empire.pSample_BonusOutro.SetFadeIn(250f, 100, 1);
		}
		
		/// <summary>
		/// Hides the outro-start and intro sprites and stops the ambiance. TransOut starts 250 ms
		/// in and is hidden at 1750 ms, and the outro-end sprite is hidden at 1500 ms. The tally
		/// text shrinks back to scale 0 over 350 ms and the outro music fades out over 250 ms.
		/// </summary>
		public override void PlayFreeSpinsOutroEnd()
		{
            float fNow = PhantomUtil.PhantomGetTimeMS();
            pSprite_TransIn.QueueVisible(fNow, false);
            pSprite_FreeSpinsOutroS.QueueVisible(fNow, false);
			pSprite_TransAmbiance.ClearActionsQueue();
            pSprite_TransAmbiance.SetCurrentTile(0);

            pSprite_TransOut.SetCurrentTile(0);
			pSprite_TransOut.QueueVisible(fNow, true);
			pSprite_TransOut.QueueStartAnimation(fNow + 250f);
			pSprite_TransOut.QueueVisible(fNow + 1750f, false);
            pSprite_FreeSpinsOutroE.SetCurrentTile(0);
			pSprite_FreeSpinsOutroE.QueueVisible(fNow, true);
			pSprite_FreeSpinsOutroE.QueueStartAnimation(fNow);
			pSprite_FreeSpinsOutroE.QueueVisible(fNow + 1500f, false);
			pSprite_TallyFont.QueueScale(fNow, 1.0f, 0.0f, 350.0f);
            assetMap_Empire.pSample_BonusOutro.SetFadeOut(250f);
        }

        /// <summary>
        /// Replays the trigger particles and bonus-trigger animations on reels 0 to iNumReels - 1
        /// from the stored landing data. Unlike PlayFreeSpinsTriggered, it queues no fade on the
        /// animations. The retrigger animation for iNumFreeSpins starts 1000 ms later, and a count
        /// other than 5, 10, 20 or 50 gives null there and throws.
        /// </summary>
        public override void PlayRetrigger(int iNumFreeSpins, int iNumReels)
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			int i = 0;
			PhantomSprite AERetrigger = GetAEPromptForRetriggers(iNumFreeSpins);
			
			for(i = 0;i<iNumReels;i++)
			{
				PhantomSprite myParticles = GetParticlesForThreeTallTriggerOnReel(i, bCookieLanded[i], bLuciousLanded[i], iThreeTallHeight[i]);
				myParticles.SetMidPosition(pPoint_ThreeTallLanding[i]);
                myParticles.QueueStartAnimation(fNow);
				
				pSprites_BonusTrigAE[i].SetFadeLevel(1f);
				pSprites_BonusTrigAE[i].SetCurrentTile(0);
				pSprites_BonusTrigAE[i].SetMidPosition(pPoint_ThreeTallLanding[i]);
				pSprites_BonusTrigAE[i].QueueStartAnimation(fNow);
			}
			
			AERetrigger.QueueStartAnimation(fNow + 1000f);
			
			assetMap_Empire.pSample_BonusTrigger.Play();
		}

        /// <summary>
        /// Waveform switching is handled in RenderReelPlateLayer, so this override does nothing.
        /// </summary>
        public override void SetWaveformFade(float fAmbiance, float fSpin)
        { }

        /// <summary>
        /// These three lookups return null for any count other than 5, 10, 20 or 50.
        /// </summary>
        private PhantomSprite GetAEPromptForSpins(int iNumFreeSpins)
        {
            switch (iNumFreeSpins)
            {
                case 5: { return pSprite_FiveFreeSpinsPromptAE; }
                case 10: { return pSprite_TenFreeSpinsPromptAE; }
                case 20: { return pSprite_TwentyFreeSpinsPromptAE; }
                case 50: { return pSprite_FiftyFreeSpinsPromptAE; }
            }
            return null;
        }

        private PhantomSprite GetEndAEPromptForSpins(int iNumFreeSpins)
        {
            switch (iNumFreeSpins)
            {
                case 5: { return pSprite_FiveFreeSpinsPromptEndAE; }
                case 10: { return pSprite_TenFreeSpinsPromptEndAE; }
                case 20: { return pSprite_TwentyFreeSpinsPromptEndAE; }
                case 50: { return pSprite_FiftyFreeSpinsPromptEndAE; }
            }
            return null;
        }

        private PhantomSprite GetAEPromptForRetriggers(int iNumFreeSpins)
        {
            switch(iNumFreeSpins)
            {
                case 5: { return pSprite_FiveFreeSpinsRetriggerAE; }
                case 10: { return pSprite_TenFreeSpinsRetriggerAE; }
                case 20: { return pSprite_TwentyFreeSpinsRetriggerAE; }
                case 50: { return pSprite_FiftyFreeSpinsRetriggerAE; }
            }
            return null;
        }
		
		public override float GetFreeSpinsIntroDuration()
		{
			return 10f;
		}

		/// <summary>
		/// Returns the whole five-entry landing array for the piece family and height, and the
		/// caller chooses the element. Cookie is checked first. A height outside 1 to 3, or neither
		/// flag set, gives null.
		/// </summary>
		private PhantomSprite[] GetParticlesForThreeTallLandingOnReel(int iReel, bool bContainsCookie, bool bContainsLucious, int iNumPiecesOnReel)
		{
			if(bContainsCookie == true)
			{
				switch(iNumPiecesOnReel)
				{
					case 1: {return pSprites_CookieOneTallLandingParticles;}
					case 2: {return pSprites_CookieTwoTallLandingParticles;}
					case 3: {return pSprites_CookieThreeTallLandingParticles;}
				}
			}
			else if(bContainsLucious == true)
			{
				switch(iNumPiecesOnReel)
				{
					case 1: {return pSprites_LuciousOneTallLandingParticles;}
					case 2: {return pSprites_LuciousTwoTallLandingParticles;}
					case 3: {return pSprites_LuciousThreeTallLandingParticles;}
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Returns the single trigger sprite for iReel. Cookie is checked first. Any other height,
		/// or neither flag set, gives null.
		/// </summary>
		private PhantomSprite GetParticlesForThreeTallTriggerOnReel(int iReel, bool bContainsCookie, bool bContainsLucious, int iNumPiecesOnReel)
		{
			if(bContainsCookie == true)
			{
				switch(iNumPiecesOnReel)
				{
					case 1: {return pSprites_CookieOneTallBonusTrig[iReel];}
					case 2: {return pSprites_CookieTwoTallBonusTrig[iReel];}
					case 3: {return pSprites_CookieThreeTallBonusTrig[iReel];}
				}
			}
			else if(bContainsLucious == true)
			{
				switch(iNumPiecesOnReel)
				{
					case 1: {return pSprites_LuciousOneTallBonusTrig[iReel];}
					case 2: {return pSprites_LuciousTwoTallBonusTrig[iReel];}
					case 3: {return pSprites_LuciousThreeTallBonusTrig[iReel];}
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Picks reel iReel's pay effect by height 1 to 3, moves it to the point and starts it. For
		/// any other height, the fresh sprite from the declaration is positioned and queued, but it
		/// belongs to no drawn array, so nothing appears.
		/// </summary>
		public override void DrawCookiePayAEAtLocation(int iHeightOfThreeTall, int iReel, PhantomPoint pPoint_MidPoint)
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			PhantomSprite myPart = new PhantomSprite();
			switch(iHeightOfThreeTall)
			{
				case 1: {myPart = pSprites_CookieOneTallPayAE[iReel];break;}
				case 2: {myPart = pSprites_CookieTwoTallPayAE[iReel];break;}
				case 3: {myPart = pSprites_CookieThreeTallPayAE[iReel];break;}
			}
			
			myPart.SetMidPosition(pPoint_MidPoint);
			myPart.QueueStartAnimation(fNow);
		}
		
		/// <summary>
		/// Same selection as DrawCookiePayAEAtLocation, applied to the Lucious pay sprites.
		/// </summary>
		public override void DrawLuciousPayAEAtLocation(int iHeightOfThreeTall, int iReel, PhantomPoint pPoint_MidPoint)
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			PhantomSprite myPart = new PhantomSprite();
			switch(iHeightOfThreeTall)
			{
				case 1: {myPart = pSprites_LuciousOneTallPayAE[iReel];break;}
				case 2: {myPart = pSprites_LuciousTwoTallPayAE[iReel];break;}
				case 3: {myPart = pSprites_LuciousThreeTallPayAE[iReel];break;}
			}
			
			myPart.SetMidPosition(pPoint_MidPoint);
			myPart.QueueStartAnimation(fNow);
		}

		/// <summary>
		/// Clears both landing flags on all five reels and fades each bonus-trigger animation from
		/// its current level to 0 over 250 ms. Landing points and heights stay until PlayBonusTrigs
		/// overwrites them.
		/// </summary>
		public override void ResetSpinBasedVariables()
		{
			int i = 0;
			float fNow = PhantomUtil.PhantomGetTimeMS();
			
			for(i = 0;i<5;i++)
			{
				bCookieLanded[i] = false;
				bLuciousLanded[i] = false;
				
				pSprites_BonusTrigAE[i].QueueFadeFromCurrent(fNow, 0f, 250f);
			}
		}

		/// <summary>
		/// Returns true while any of the 30 pay sprites (six families times five reels) still has
		/// queued actions, and false only when all of them have finished.
		/// </summary>
		public override bool PayParticlesDrawing()
		{
			int i = 0;
			for(i = 0;i<5;i++)
			{
				if(pSprites_LuciousOneTallPayAE[i].ActionsComplete() == false || pSprites_LuciousTwoTallPayAE[i].ActionsComplete() == false || pSprites_LuciousThreeTallPayAE[i].ActionsComplete() == false || pSprites_CookieOneTallPayAE[i].ActionsComplete() == false || pSprites_CookieTwoTallPayAE[i].ActionsComplete() == false || pSprites_CookieThreeTallPayAE[i].ActionsComplete() == false)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Queues an immediate stop and particle kill on every pay sprite for all five reels.
		/// </summary>
		public override void ResetAllPayParticles()
		{
			int i = 0;
			for(i = 0;i<5;i++)
			{
				ResetCookiePayParticles(i);
				ResetLuciousPayParticles(i);
			}
		}
		
		/// <summary>
		/// Stops and kills all three Cookie pay heights on one reel at the current time, whichever
		/// height was playing.
		/// </summary>
		public override void ResetCookiePayParticles(int iReel)
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			
			pSprites_CookieThreeTallPayAE[iReel].QueueStopAnimation(fNow);
			pSprites_CookieThreeTallPayAE[iReel].QueueKillParticles(fNow);
			pSprites_CookieTwoTallPayAE[iReel].QueueStopAnimation(fNow);
			pSprites_CookieTwoTallPayAE[iReel].QueueKillParticles(fNow);
			pSprites_CookieOneTallPayAE[iReel].QueueStopAnimation(fNow);
			pSprites_CookieOneTallPayAE[iReel].QueueKillParticles(fNow);
		}
		
		public override void ResetLuciousPayParticles(int iReel)
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			
			pSprites_LuciousThreeTallPayAE[iReel].QueueStopAnimation(fNow);
			pSprites_LuciousThreeTallPayAE[iReel].QueueKillParticles(fNow);
			pSprites_LuciousTwoTallPayAE[iReel].QueueStopAnimation(fNow);
			pSprites_LuciousTwoTallPayAE[iReel].QueueKillParticles(fNow);
			pSprites_LuciousOneTallPayAE[iReel].QueueStopAnimation(fNow);
			pSprites_LuciousOneTallPayAE[iReel].QueueKillParticles(fNow);
		}
		
		protected override float GetWidthOfLargestSymbol()
		{
			return 69.0f/512.0f;
		}

        public override PhantomRect GetSymbolCoord()
        {
            return assetMap_Empire.coords_Empire.GetRect(COORDS_Symbol_1A);
        }

        /// <summary>
        /// Reel 0 maps to COORDS_Reels1 and reel 4 to COORDS_Reels5, so iReel must be 0..4.
        /// </summary>
        public override PhantomRect GetReelRect(int iReel)
        {
            return assetMap_Empire.coords_Empire.GetRect(COORDS_Reels1 - iReel);
        }
	}
}
