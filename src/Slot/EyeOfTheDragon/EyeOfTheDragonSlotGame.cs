/*
 * Runs the Eye of the Dragon slot on top of the 5x3 wrap-around slot base. A queued coroutine
 * loads the asset bundle, and the base class's Init* hooks then turn those assets into textures,
 * tile maps, sprites, fonts and sounds and map math-model symbol ids to the 25 image constants. In
 * the base game, three or more bonus symbols queue a setup screen and a free-spins round. During
 * free spins, a reel filled with wilds locks and queues a respin, and a reel newly filled during
 * that respin queues one more. InitBonus starts each bonus screen by its ID, UpdateBonus drives it
 * frame by frame through m_eSubGameState and the pSprTimerDummy timer, and bReelIsLocked is shared
 * by the queueing, landing, stop-order and evaluation code.
 */
using System.Collections.Generic;
using System.IO;
using System;

using UnityEngine;

namespace RENNOTIA.Foundation.Slot.EyeOfTheDragon
{
    /// <summary>
    /// Most Init* overrides call the base first and then add this game's assets, so each relies on
    /// what earlier steps built: jsonData before tile maps, tile maps before sprites, the font
    /// texture before the font.
    /// </summary>
    public class EyeOfTheDragonSlotGame : TORVOVAN5x3WrapAroundSlotGame
    {
        /// <summary>
        /// Static switch read only in InitPhantomSprites. When true it moves the touch-to-start
        /// button, both win transitions and both award fonts to other y positions, so it must be
        /// set before sprites are built to have any effect.
        /// </summary>
        public static bool usingJPSCFormat = false;
        /// <summary>
        /// Supplies reel probabilities, symbol pays and uses the symbol id table. It is not
        /// assigned in this class, so it must be set before InitMathModel, InitSymbolPays,
        /// InitReelProbs or InitFreeSpinReelProbs run.
        /// </summary>
        public	EyeOfTheDragonMathClass mathModel;

        /// <summary>
        /// Symbol image constants, used as positions in animatingSymbols and iSymbolRank. Values 13
        /// to 24 are the free-spin versions of 1 to 12 in the same order, so each free-spin value
        /// is the base value plus 12: SWORD 5 pairs with FS_SWORD 17.
        /// </summary>
        protected const int EyeOfTheDragon_SYMBOL_BONUS = 0;
        protected const int EyeOfTheDragon_SYMBOL_DRAGON = 1;
        protected const int EyeOfTheDragon_SYMBOL_CHEST = 2;
        protected const int EyeOfTheDragon_SYMBOL_CLAW = 3;
        protected const int EyeOfTheDragon_SYMBOL_SHIELD = 4;
        protected const int EyeOfTheDragon_SYMBOL_SWORD = 5;
        protected const int EyeOfTheDragon_SYMBOL_BROOCH = 6;
        protected const int EyeOfTheDragon_SYMBOL_RING = 7;
        protected const int EyeOfTheDragon_SYMBOL_SPADE = 8;
        protected const int EyeOfTheDragon_SYMBOL_HEART = 9;
        protected const int EyeOfTheDragon_SYMBOL_DIAMOND = 10;
        protected const int EyeOfTheDragon_SYMBOL_CLUB = 11;
        protected const int EyeOfTheDragon_SYMBOL_WILD = 12;
        protected const int EyeOfTheDragon_SYMBOL_FS_DRAGON = 13;
        protected const int EyeOfTheDragon_SYMBOL_FS_CHEST = 14;
        protected const int EyeOfTheDragon_SYMBOL_FS_CLAW = 15;
        protected const int EyeOfTheDragon_SYMBOL_FS_SHIELD = 16;
        protected const int EyeOfTheDragon_SYMBOL_FS_SWORD = 17;
        protected const int EyeOfTheDragon_SYMBOL_FS_BROOCH = 18;
        protected const int EyeOfTheDragon_SYMBOL_FS_RING = 19;
        protected const int EyeOfTheDragon_SYMBOL_FS_SPADE = 20;
        protected const int EyeOfTheDragon_SYMBOL_FS_HEART = 21;
        protected const int EyeOfTheDragon_SYMBOL_FS_DIAMOND = 22;
        protected const int EyeOfTheDragon_SYMBOL_FS_CLUB = 23;
        protected const int EyeOfTheDragon_SYMBOL_FS_WILD = 24;
        /// <summary>
        /// Length of the symbol tables. GetLastSymbol returns 24, one below this.
        /// </summary>
        protected const int EyeOfTheDragon_SYMBOL_COUNT = 25;
        
		/// <summary>
		/// Length of t2d_AnimatedSymbols.
		/// </summary>
		protected const int animatedSymbolTilemapCount = 2;

		
        public const int EyeOfTheDragon_NUMBER_OF_COUNTER_LOOPS = 3;
        public const int EyeOfTheDragon_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
        /// <summary>
        /// Sizes pSample_BonusTriggerB (3) and, with two added, pSample_BonusTrigger (5).
        /// </summary>
        public const int EyeOfTheDragon_NUMBER_OF_BONUS_TRIGGERS = 3;
        /// <summary>
        /// Bonus IDs are stored in BonusInformation.iUniqueID and compared with GetCurrentBonusID
        /// in InitBonus, UpdateBonus, HandleReelLandedEvent and UpdateGameObjects. Only 0 and 1
        /// have names in GetBonusStatsName.
        /// </summary>
        public const int EyeOfTheDragon_BONUS_FREE_SPIN = 0;
        public const int EyeOfTheDragon_BONUS_FS_RESPIN = 1;
        public const int EyeOfTheDragon_BONUS_FS_SETUP = 2;
        public const int EyeOfTheDragon_BONUS_FS_TRANS_OUT = 3;
        public const int EyeOfTheDragon_BONUS_FS_2ND_RESPIN = 4;
       
        /// <summary>
        /// Step within a respin bonus. InitBonus sets Respin_SpinReels, and UpdateBonus moves it to
        /// Respin_Evaluate after starting the unlocked reels.
        /// </summary>
        protected BONUS_STATES m_eSubGameState;

        protected int bonusSymbolsLanded = 0;
        /// <summary>
        /// Created and unloaded in InitAssetBundles and flushed again by FlushAllTextures.
        /// </summary>
        protected PhantomAssetBundle bundle;
        protected static int EyeOfTheDragonSlotGameBundleVersion = 1;

        protected Texture2D[] t2d_AnimatedSymbols = null;
    	protected Texture2D[] t2d_FreeSpinReelFrame = null;
		protected Texture2D[] t2d_LogoAndInfoBanner = null;
		protected Texture2D t2d_TouchToStartButton = null;
        protected Texture2D[] t2d_FreeSpinsWonTransition = null;
		protected Texture2D[] t2d_CreditsWonTransition = null;
        protected Texture2D t2d_pFont = null;
		protected Texture2D t2d_PressAnyButton = null;
		protected Texture2D[] t2d_BonusSymbolHit = null;

        protected PhantomTexture pTexture_PressAnyButton = null;
		
        protected PhantomTileMap pTileMapAnimatingSymbols = null;
        protected PhantomTileMap pTileMapFreeSpinReelFrame = null;
        protected PhantomTileMap pTileMapLogoAndInfoBanner = null;
        protected PhantomTileMap pTileMapTouchToStartButton = null;
		protected PhantomTileMap pTileMapFreeSpinsWonTransition = null;
		protected PhantomTileMap pTileMapCreditsWonTransition = null;
		protected PhantomTileMap pTileMapBonusSymbolHit = null;

        protected AnimatingTileMap pAnimFreeSpinReelFrame = null;
        protected AnimatingTileMap pAnimTouchToStartButton = null;
 
        protected PhantomFont pFont = null;

        protected PhantomParticleSystem psTransitionIntoFreeSpins = null;
		
        protected PhantomSprite[] pSprFreeSpinReelFrame = null;
        protected PhantomSprite pSprTouchToStartButton = null;
		protected PhantomSprite pSprFreeSpinsWonTransition = null;
		protected PhantomSprite pSprCreditsWonTransition = null;
        protected PhantomSprite pSprFreeSpinsAwardedFont = null;
		protected PhantomSprite pSprCreditsAwardedFont = null;
        protected PhantomSprite pSprLogoAndInfoBanner = null;
        /// <summary>
        /// Text sprite with empty text whose action queue serves as the bonus timer. InitBonus
        /// queues dummy actions on it, and UpdateBonus waits for ActionsComplete.
        /// </summary>
        protected PhantomSprite pSprTimerDummy = null;
        protected PhantomSprite pSprTransitionIntoFreeSpinsParticle = null;
		protected PhantomSprite pSprPressAnyButton = null;
		/// <summary>
		/// Bonus-hit flash sprites indexed [reel, row], one per position from GetSymbolMidPosition.
		/// Row 0 is updated but never drawn by RenderGameOverlay.
		/// </summary>
		protected PhantomSprite[,] pSprBonusSymbolHit = new PhantomSprite[5,4];

        protected PhantomSample pSample_BonusIntroLoop = null;
        protected PhantomSample pSample_BonusIntroStart = null;
        protected PhantomSample pSample_BonusSymbolAnimation = null;		
        protected PhantomSample pSample_BonusTallySequence = null;
        protected PhantomSample pSample_ClumpHit = null;
        protected PhantomSample pSample_BonusEndTransition = null;

        protected PhantomSample pSample_BonusIntro = null;
        protected PhantomSample pSample_BonusTune = null;
        protected PhantomSample pSample_RetriggerSpinCounter = null;
        protected PhantomSample pSample_TouchToStart = null;
        protected PhantomSample pSample_WildSymbolAnimation = null;
        protected PhantomSample pSample_MysterySymbol = null;

        /// <summary>
        /// Five samples, EOD_BTRIGGER1 to EOD_BTRIGGER5, loaded in the same loop as the five
        /// pSample_Number entries.
        /// </summary>
        protected PhantomSample[] pSample_BonusTrigger = new PhantomSample[EyeOfTheDragon_NUMBER_OF_BONUS_TRIGGERS + 2];
		/// <summary>
		/// Three samples, EOD_BTRIGGER1b to 3b. HandleReelLandedEvent picks one by how many bonus
		/// reels have landed so far, capped at index 2.
		/// </summary>
		protected PhantomSample[] pSample_BonusTriggerB = new PhantomSample[EyeOfTheDragon_NUMBER_OF_BONUS_TRIGGERS];
		protected PhantomSample[] pSample_Tally = new PhantomSample[4];
 		protected PhantomSample[] pSample_Number = new PhantomSample[5];
        /// <summary>
        /// respin1 plays during the first respin and respin2 during the second.
        /// </summary>
        protected PhantomSample[] pSample_Respin = new PhantomSample[2];

        /// <summary>
        /// Sprite-sheet data built in InitAssetBundles from ten texture pages. Every PhantomTileMap
        /// and pTexture_PressAnyButton takes its frames from it.
        /// </summary>
        PhantomJSONData jsonData;

		/// <summary>
		/// Banner states held in iLogoAndInfoBannerCurrentState. Logo, Respin, Wild and Bonus form
		/// the idle cycle in RenderGameLogoAndInfoBanners, while FirstRespin and SecondRespin are
		/// set only by InitBonus.
		/// </summary>
		protected int iLogoAndInfoBannerState_Wild = 1;
        protected int iLogoAndInfoBannerState_Respin = 2;
		protected int iLogoAndInfoBannerState_Bonus = 3;
        protected int iLogoAndInfoBannerState_Logo = 0;
        protected int iLogoAndInfoBannerState_FirstRespin = 4;
        protected int iLogoAndInfoBannerState_SecondRespin = 5;
        
        /// <summary>
        /// Starts at Logo (0), so the first switch shows the Respin banner.
        /// </summary>
        protected int iLogoAndInfoBannerCurrentState = 0;

        /// <summary>
        /// Gates drawing of the banner. It is cleared when the setup screen is dismissed and when a
        /// respin sequence ends, and set again by the respin and transition-out branches.
        /// </summary>
        protected bool bShowLogoBanner = true;
        /// <summary>
        /// Spins since the last banner switch. ResetSpinBasedVariables adds one per spin, and the
        /// banner advances when the count is exactly 3. Starting at 3 makes the first render switch
        /// at once.
        /// </summary>
        protected int iSpinTrackerForLogoSwitch = 3;

        /// <summary>
        /// Set while evaluating the first respin when an unlocked reel lands three wilds. It is
        /// read right there to decide whether to queue the second respin.
        /// </summary>
        private bool bNeedsToDoSecondSpin = false;

        /// <summary>
        /// Per-reel lock used during respins. Locked reels keep their wilds, are not passed to
        /// SetReelToSpin, are skipped when anticipation is chained, and change the stop order in
        /// UpdateGameObjects.
        /// </summary>
        protected bool[] bReelIsLocked = new bool[5];

        public EyeOfTheDragonSlotGame()
        {
        }

        /// <summary>
        /// Maps a bonus ID to a statistics label. The setup, transition-out and second-respin IDs
        /// (2, 3, 4) and any other value give an empty string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case EyeOfTheDragon_BONUS_FREE_SPIN: return "Free Spins";
                case EyeOfTheDragon_BONUS_FS_RESPIN: return "Respin";
                default: return String.Empty;
            }
        }

        public override void Awake()
        {
            base.Awake();
        }

        public override void Start()
        {
            base.Start();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// Highest symbol constant, FS_WILD with value 24.
        /// </summary>
        public override int GetLastSymbol()
        {
            return (EyeOfTheDragon_SYMBOL_FS_WILD);
        }


        public override int GetSymbolCount()
        {
            return (EyeOfTheDragon_SYMBOL_COUNT);
        }

        /// <summary>
        /// Sets animatingSymbolCount to 25 so UpdateGameObjects updates every animatingSymbols
        /// entry during respins, and declares three paycharts.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            animatingSymbolCount = EyeOfTheDragon_SYMBOL_COUNT;
            m_iNumberOfPaycharts = 3;
        }

        /// <summary>
        /// Adds InitAssetBundles to the init coroutine queue after the base class's entries.
        /// </summary>
        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(InitAssetBundles());
        }

        /// <summary>
        /// Coroutine that fills every asset field the later Init* steps read. It waits for the
        /// bundle and loads ten texture pages, one per frame, then builds jsonData from them. It
        /// then loads the reel plates, help textures, tally font, all sounds and the fire particle
        /// system, unloads the bundle and signals EndInitCoroutine. InitPhantomTextures,
        /// InitPhantomTileMaps and InitPhantomFonts dereference what is loaded here, so they must
        /// run after it ends.
        /// </summary>
        System.Collections.IEnumerator InitAssetBundles()
        {
            int i = 0;
            bundle = new PhantomAssetBundle();
            bundle.Init("EyeOfTheDragon.unity3d", EyeOfTheDragonSlotGameBundleVersion, string.Empty);

            // Polls once per frame; no asset is loaded until ReadyForLoad returns true.
            while (!bundle.ReadyForLoad())
            {
                yield return null;
            }

			// Names of the sprite-sheet pages. The same array goes to jsonData.Load together with
			// textureArray, so textureArray[k] is always the page named jsonFilenameArray[k].
			string[] jsonFilenameArray = new string[] { 
				"EyeoftheDragon0",
                "EyeoftheDragon1",
                "EyeoftheDragon2",
                "EyeoftheDragon3",
                "EyeoftheDragon4",
                "EyeoftheDragon5",
                "EyeoftheDragon6",
                "EyeoftheDragon7",
                "EyeoftheDragon8",
				"EyeoftheDragon9"
				};
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
			
			// Yielding after each page spreads the ten loads over ten frames.
			for (int looper=0;looper<jsonFilenameArray.Length;looper++)
			{
				textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper],string.Empty);
				yield return null;
			}
			
			// Built only after every page is loaded; InitPhantomTileMaps later reads from it.
			jsonData = new PhantomJSONData();
			jsonData.Load(bundle,jsonFilenameArray,string.Empty,textureArray);
			yield return null;
			
            t2d_AnimatedSymbols = new Texture2D[animatedSymbolTilemapCount];
            t2d_FreeSpinReelFrame = new Texture2D[4];
			t2d_LogoAndInfoBanner = new Texture2D[4];
			t2d_FreeSpinsWonTransition = new Texture2D[3];
			t2d_CreditsWonTransition = new Texture2D[3];
			t2d_BonusSymbolHit = new Texture2D[2];
			

			// Reel plate and help textures go into base-class fields, and InitPhantomTextures
			// wraps them in drawables.
			reelPlateTexture = bundle.Load<Texture2D>("Reelplate_Base",string.Empty);
			freeSpinReelPlateTexture = bundle.Load<Texture2D>("Reelplate_FS",string.Empty);
			payglass1Texture = bundle.Load<Texture2D>("Help1",string.Empty);
			payglass2Texture = bundle.Load<Texture2D>("Help2",string.Empty);
			payglass3Texture = bundle.Load<Texture2D>("Help3",string.Empty);
			// Glyph sheet that InitPhantomFonts builds pFont from.
			t2d_pFont = bundle.Load<Texture2D>("Tally_Font54x79",string.Empty);
			
			//chekout sounds now
			pSample_BonusIntroLoop = new PhantomSample();
			pSample_BonusIntroLoop.LoadSound(bundle,"BONUS_INTRO_AMBIENCE_LOOP");
			
			pSample_BonusIntroStart = new PhantomSample();
			pSample_BonusIntroStart.LoadSound(bundle,"BONUS_INTRO_AMBIENCE_START");
			
			pSample_BonusSymbolAnimation = new PhantomSample();
			pSample_BonusSymbolAnimation.LoadSound(bundle,"BONUS_SYMBOL_ANIMATION");
			
			pSample_BonusTallySequence = new PhantomSample();
			pSample_BonusTallySequence.LoadSound(bundle,"Bonus_Tally_Sequence");
			
			pSample_ClumpHit = new PhantomSample();
			pSample_ClumpHit.LoadSound(bundle,"ClumpHit");

			pSample_BonusEndTransition = new PhantomSample();
			pSample_BonusEndTransition.LoadSound(bundle,"EOD_BONUS_END_TRANS");
			
			pSample_BonusIntro = new PhantomSample();
			pSample_BonusIntro.LoadSound(bundle,"EOD_BONUS_INTRO");
			
			pSample_BonusTune = new PhantomSample();
			pSample_BonusTune.LoadSound(bundle,"EOD_BONUS_TUNE");
			
			pSample_RetriggerSpinCounter = new PhantomSample();
			pSample_RetriggerSpinCounter.LoadSound(bundle,"EOD_ReTriggerSpinCounter");
			
			pSample_TouchToStart = new PhantomSample();
			pSample_TouchToStart.LoadSound(bundle,"EOD_TOUCH_TO_START");
			
			pSample_WildSymbolAnimation = new PhantomSample();
			pSample_WildSymbolAnimation.LoadSound(bundle,"EOD_WILD");
			
			pSample_MysterySymbol = new PhantomSample();
			pSample_MysterySymbol.LoadSound(bundle,"MYSTERY_SYMBOL");


			// i runs from 0 to 4 and fills all five slots of pSample_BonusTrigger and
			// pSample_Number. Names use i + 1, so the files are numbered from 1.
			for (i = 0; i < (EyeOfTheDragon_NUMBER_OF_BONUS_TRIGGERS + 2); i++)
            {
				pSample_BonusTrigger[i] = new PhantomSample();
				pSample_BonusTrigger[i].LoadSound(bundle, ("EOD_BTRIGGER" + (i + 1).ToString()));
				pSample_Number[i] = new PhantomSample();
				pSample_Number[i].LoadSound(bundle, ("Number" + (i + 1).ToString()));
			}
								
			// Loads EOD_BTRIGGER1b, 2b and 3b into the three slots of pSample_BonusTriggerB.
			for (i = 0; i < EyeOfTheDragon_NUMBER_OF_BONUS_TRIGGERS; i++)
            {
				pSample_BonusTriggerB[i] = new PhantomSample();
				pSample_BonusTriggerB[i].LoadSound(bundle, ("EOD_BTRIGGER" + (i + 1) + "b"));
			}
			
			// Four tally samples, EOD_TALLY1 to EOD_TALLY4.
			for (i = 0; i < 4; i++)
            {
				pSample_Tally[i] = new PhantomSample();
				pSample_Tally[i].LoadSound(bundle, ("EOD_TALLY" + (i + 1).ToString()));
			}

            for (i = 0; i < 2; i++)
            {
                pSample_Respin[i] = new PhantomSample();
                pSample_Respin[i].LoadSound(bundle, ("respin" + (i + 1).ToString()));
            }

            // Fire transition that both the setup and transition-out screens start and stop
            // through pSprTransitionIntoFreeSpinsParticle.
            psTransitionIntoFreeSpins = new PhantomParticleSystem();
            psTransitionIntoFreeSpins.LoadFromEFXFile(bundle, "FireTransition");
            psTransitionIntoFreeSpins.SetLayeredRendering(true);          
            
            // Unload runs only after every asset above has been loaded, and EndInitCoroutine then
            // lets the init queue continue.
            bundle.Unload();
            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Wraps the loaded textures in drawables. Both reel plates are drawn at the slot type's
        /// reel plate size, and every payglass drawable uses a 1 by 1 size with the same
        /// sub-rectangle as the plates.
        /// </summary>
        public override void InitPhantomTextures()
        {
			PhantomPoint reelPlateDimensions;
			
			base.InitPhantomTextures();			
            
			reelPlateDimensions = new PhantomPoint();
			reelPlateDimensions.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType );
			reelPlateDimensions.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType );
			
			reelPlateDrawable = new PhantomTexture(reelPlateTexture,
				reelPlateDimensions.x,reelPlateDimensions.y,new PhantomRect(0,0,0.9375f,0.5859375f));
				
			freeSpinReelPlateDrawable = new PhantomTexture(freeSpinReelPlateTexture,
				reelPlateDimensions.x,reelPlateDimensions.y,new PhantomRect(0,0,0.9375f,0.5859375f));
				
			PhantomRect payRect = new PhantomRect(0,0,
					0.9375f,0.5859375f);
			
			payglass1Drawable = new PhantomTexture(payglass1Texture,1,1,payRect);
            payglass2Drawable = new PhantomTexture(payglass2Texture, 1, 1, payRect);
            payglass3Drawable = new PhantomTexture(payglass3Texture, 1, 1, payRect);
            payglass4Drawable = new PhantomTexture(payglass4Texture, 1, 1, payRect);
            payglass5Drawable = new PhantomTexture(payglass5Texture, 1, 1, payRect);
            payglass6Drawable = new PhantomTexture(payglass6Texture, 1, 1, payRect);
            payglass7Drawable = new PhantomTexture(payglass7Texture, 1, 1, payRect);
            payglass8Drawable = new PhantomTexture(payglass8Texture, 1, 1, payRect);
            payglass9Drawable = new PhantomTexture(payglass9Texture, 1, 1, payRect);
            payglass10Drawable = new PhantomTexture(payglass10Texture, 1, 1, payRect);
            payglass11Drawable = new PhantomTexture(payglass11Texture, 1, 1, payRect);
		}
		
        /// <summary>
        /// Builds every tile map from jsonData against a 1280 by 720 reference, with each name
        /// selecting a sheet inside it. pTexture_PressAnyButton is cut from the same data.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();
            pTileMapFreeSpinsWonTransition = new PhantomTileMap(jsonData,"FreeSpins",1280,720);
            // The scale comes from the slot type: symbol width × 1280 / 124 horizontally and
            // symbol height × 720 / 112 vertically, so the animation scale follows any change of
            // symbol size for m_eSlotType.
            pTileMapAnimatingSymbols = new PhantomTileMap(jsonData, "SymbolsAnims", 1280, 720,
                (SlotUtilityFunctions.GetSymbolWidth(m_eSlotType) * 1280.0f) / 124.0f,
                (SlotUtilityFunctions.GetSymbolHeight(m_eSlotType) * 720.0f) / 112.0f);
			pTileMapFreeSpinReelFrame = new PhantomTileMap(jsonData,"BonusReelFrame",1280,720,1.205f,1.264637f);
			pTileMapLogoAndInfoBanner = new PhantomTileMap(jsonData,"InfoTexts",1280,720);
			pTileMapTouchToStartButton = new PhantomTileMap(jsonData,"ButtonAnim",1280,720);
			pTileMapCreditsWonTransition = new PhantomTileMap(jsonData,"CreditsWon",1280,720);
			pTileMapBonusSymbolHit = new PhantomTileMap(jsonData,"BonusSymbolHit",1280,720);
			pTexture_PressAnyButton = new PhantomTexture(jsonData,"PressAnyButton",1280,720);
        }

        /// <summary>
        /// Creates one AnimatingTileMap per symbol constant on the shared symbol sheet, with the
        /// third argument giving each symbol's tile. Only BONUS and WILD pass a second map and
        /// nonzero further arguments (1, 33 and 39, 54); every other entry passes null and 0, 0.
        /// The reel frame uses 0 to 28 and the touch-to-start button 0 to 7.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();
            // Indexed by symbol constant, so the length must equal EyeOfTheDragon_SYMBOL_COUNT.
            // Every slot is filled below because UpdateGameObjects updates animatingSymbolCount
            // entries without null checks.
            animatingSymbols = new AnimatingTileMap[EyeOfTheDragon_SYMBOL_COUNT];

            animatingSymbols[EyeOfTheDragon_SYMBOL_BONUS] = new AnimatingTileMap(pTileMapAnimatingSymbols, pTileMapAnimatingSymbols, 0, 1, 33, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_DRAGON] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 37, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_CHEST] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 73, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_CLAW] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 69, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_SHIELD] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 71, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_SWORD] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 68, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_BROOCH] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 34, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_RING] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 70, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_SPADE] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 72, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_HEART] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 67, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_DIAMOND] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 36, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_CLUB] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 35, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_WILD] = new AnimatingTileMap(pTileMapAnimatingSymbols, pTileMapAnimatingSymbols, 38, 39, 54, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_DRAGON] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 58, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_CHEST] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 66, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_CLAW] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 62, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_SHIELD] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 64, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_SWORD] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 61, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_BROOCH] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 55, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_RING] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 63, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_SPADE] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 65, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_HEART] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 60, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_DIAMOND] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 57, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_CLUB] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 56, 0, 0, 16.0f);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_WILD] = new AnimatingTileMap(pTileMapAnimatingSymbols, null, 59, 0, 0, 16.0f);
            
            pAnimFreeSpinReelFrame = new AnimatingTileMap(pTileMapFreeSpinReelFrame, 0, 28, 16.0f);
            pAnimTouchToStartButton = new AnimatingTileMap(pTileMapTouchToStartButton, 0, 7, 16.0f);
        }

        /// <summary>
        /// Builds the tally font from t2d_pFont in 54 by 79 cells, and each AddCharacter pairs a
        /// glyph with a width. Thirteen characters are added, the same number as the third
        /// constructor argument.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
            pFont = new PhantomFont(t2d_pFont, 54, 79, 13, 1024.0f, 128.0f);
            pFont.AddCharacter('$', 34);
            pFont.AddCharacter(',', 24);
            pFont.AddCharacter('.', 24);
            pFont.AddCharacter('0', 48);
            pFont.AddCharacter('1', 34);
            pFont.AddCharacter('2', 46);
            pFont.AddCharacter('3', 47);
            pFont.AddCharacter('4', 49);
            pFont.AddCharacter('5', 50);
            pFont.AddCharacter('6', 49);
            pFont.AddCharacter('7', 47);
            pFont.AddCharacter('8', 47);
            pFont.AddCharacter('9', 50);
        }

        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();
        }

        /// <summary>
        /// Creates the overlay sprites. All start at fade 0 except the banner, which is not faded
        /// and starts on tile 42. When usingJPSCFormat is set, the win transitions and award fonts
        /// get smaller y values and the touch button moves to 0.5364583. The bonus-hit grid gets
        /// one sprite per reel and row at the symbol's mid position.
        /// </summary>
        public override void InitPhantomSprites()
        {
            int i;
            int j;          
            
            base.InitPhantomSprites();

            // One frame per reel, centred on that reel's row 2 position and hidden until the reel
            // lands three wilds during free spins.
            pSprFreeSpinReelFrame = new PhantomSprite[SlotUtilityFunctions.NUMBER_OF_SLOT_REELS];

            for (i = 0; i < SlotUtilityFunctions.NUMBER_OF_SLOT_REELS; i++)
            {
                pSprFreeSpinReelFrame[i] = new PhantomSprite(pAnimFreeSpinReelFrame);
                pSprFreeSpinReelFrame[i].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, 2, m_eSlotType));
                pSprFreeSpinReelFrame[i].SetFadeLevel(0.0f);
            }


            pSprLogoAndInfoBanner = new PhantomSprite(pTileMapLogoAndInfoBanner);
            pSprLogoAndInfoBanner.SetMidPosition(0.5004883f,0.065104164f);
            pSprLogoAndInfoBanner.SetCurrentTile(42);
            
            
            pSprTouchToStartButton = new PhantomSprite(pAnimTouchToStartButton);
            pSprTouchToStartButton.SetFadeLevel(0);
            pSprTouchToStartButton.SetMidPosition(0.5f,(1.0f/1.5f));
			
			if (usingJPSCFormat)
			{
				pSprTouchToStartButton.SetMidPosition(0.5f,0.5364583f);
			}
			
			pSprFreeSpinsWonTransition = new PhantomSprite(pTileMapFreeSpinsWonTransition);
            pSprFreeSpinsWonTransition.SetFadeLevel(0.0f);
            pSprFreeSpinsWonTransition.SetMidPosition(0.5f, 0.5f);
			
			if (usingJPSCFormat)
			{
				pSprFreeSpinsWonTransition.SetMidPosition(0.5f,0.36979166f);
			}
			
			pSprCreditsWonTransition = new PhantomSprite(pTileMapCreditsWonTransition);
            pSprCreditsWonTransition.SetFadeLevel(0.0f);
            pSprCreditsWonTransition.SetMidPosition(0.5f, 0.5f);
			
			if (usingJPSCFormat)
			{
				pSprCreditsWonTransition.SetMidPosition(0.5f,0.36979166f);
			}
			
            pSprFreeSpinsAwardedFont = new PhantomSprite(string.Empty, pFont);
            pSprFreeSpinsAwardedFont.SetFadeLevel(0.0f);
            pSprFreeSpinsAwardedFont.SetMidPosition(0.5f, 0.4296875f);
			
			if (usingJPSCFormat)
			{
				pSprFreeSpinsAwardedFont.SetMidPosition(0.5f,0.29947916f);
			}
			
			pSprCreditsAwardedFont = new PhantomSprite(string.Empty, pFont);
            pSprCreditsAwardedFont.SetFadeLevel(0.0f);
            pSprCreditsAwardedFont.SetMidPosition(0.5f, 0.50130206f);
			
			if (usingJPSCFormat)
			{
				pSprCreditsAwardedFont.SetMidPosition(0.5f,0.37109375f);
			}
			
            pSprTimerDummy = new PhantomSprite(string.Empty, pFont);
            pSprTransitionIntoFreeSpinsParticle = new PhantomSprite(psTransitionIntoFreeSpins);
			pSprTransitionIntoFreeSpinsParticle.SetMidPosition(0.5f,0.5f);
			
			pSprPressAnyButton = new PhantomSprite(pTexture_PressAnyButton);
            pSprPressAnyButton.SetFadeLevel(0.0f);
            pSprPressAnyButton.SetMidPosition(0.625f, 1.0f/12.0f);


			// j is the reel and i the row, matching the [reel, row] index that
			// HandleReelLandedEvent uses.
			for (j = 0;j < 5;j++)
			{
				for (i = 0;i < 4;i++)
				{
					pSprBonusSymbolHit[j,i] = new PhantomSprite(pTileMapBonusSymbolHit);
					pSprBonusSymbolHit[j,i].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(j, i, m_eSlotType));
				}
			}
        }

        public override void InitButtons()
        {
			base.InitButtons();
            
        }

        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            // Clears the second-respin flag at startup.
            bNeedsToDoSecondSpin = false;
        }

        /// <summary>
        /// Builds the table that turns math-model symbol ids into this game's image constants and
        /// hands it to mathModel before InitMathVars. Ids not listed keep the default 0, which
        /// equals EyeOfTheDragon_SYMBOL_BONUS, so any unlisted id would display as the bonus
        /// symbol.
        /// </summary>
        public override void InitMathModel()
        {
            int[] symbolImageIndices;

            // 248 entries, so ids 0 to 247 can be looked up.
            symbolImageIndices = new int[248];

            symbolImageIndices[8] = EyeOfTheDragon_SYMBOL_DRAGON;
            symbolImageIndices[9] = EyeOfTheDragon_SYMBOL_CHEST;
            symbolImageIndices[10] = EyeOfTheDragon_SYMBOL_CLAW;
            symbolImageIndices[11] = EyeOfTheDragon_SYMBOL_SHIELD;
            symbolImageIndices[12] = EyeOfTheDragon_SYMBOL_SWORD;
            symbolImageIndices[13] = EyeOfTheDragon_SYMBOL_BROOCH;
            symbolImageIndices[14] = EyeOfTheDragon_SYMBOL_RING;
            symbolImageIndices[15] = EyeOfTheDragon_SYMBOL_SPADE;
            symbolImageIndices[16] = EyeOfTheDragon_SYMBOL_HEART;
            symbolImageIndices[17] = EyeOfTheDragon_SYMBOL_DIAMOND;
            symbolImageIndices[18] = EyeOfTheDragon_SYMBOL_CLUB;
            symbolImageIndices[0] = EyeOfTheDragon_SYMBOL_WILD;
            symbolImageIndices[42] = EyeOfTheDragon_SYMBOL_BONUS;
            symbolImageIndices[143] = EyeOfTheDragon_SYMBOL_FS_DRAGON;
            symbolImageIndices[144] = EyeOfTheDragon_SYMBOL_FS_CHEST;
            symbolImageIndices[145] = EyeOfTheDragon_SYMBOL_FS_CLAW;
            symbolImageIndices[146] = EyeOfTheDragon_SYMBOL_FS_SHIELD;
            symbolImageIndices[147] = EyeOfTheDragon_SYMBOL_FS_SWORD;
            symbolImageIndices[148] = EyeOfTheDragon_SYMBOL_FS_BROOCH;
            symbolImageIndices[149] = EyeOfTheDragon_SYMBOL_FS_RING;
            symbolImageIndices[150] = EyeOfTheDragon_SYMBOL_FS_SPADE;
            symbolImageIndices[151] = EyeOfTheDragon_SYMBOL_FS_HEART;
            symbolImageIndices[152] = EyeOfTheDragon_SYMBOL_FS_DIAMOND;
            symbolImageIndices[153] = EyeOfTheDragon_SYMBOL_FS_CLUB;
            symbolImageIndices[135] = EyeOfTheDragon_SYMBOL_FS_WILD;
            
            mathModel.SetSymbolImageIndices(symbolImageIndices);
            mathModel.InitMathVars();
        }

        /// <summary>
        /// After base init, keeps InitReels ahead of InitReelProbs, which passes slotReels to
        /// mathModel. SetSavedReels and InitBonusCoords come last.
        /// </summary>
        public override void Init()
        {
            base.Init();
            InitPaylineRenderer();
            InitSymbolPays();
            InitReels();
            InitReelProbs();
            SetSavedReels();
            InitBonusCoords();
        }

        /// <summary>
        /// Re-attaches the same tile map pairing built in InitAnimatingTileMaps, with BONUS and
        /// WILD again getting the second map. Any change to that pairing must be made in both
        /// methods.
        /// </summary>
        public override void InitAnimatingTileMapsOnFocus()
        {
            base.InitAnimatingTileMapsOnFocus();

            // On focus the base-game and free-spin symbols get their tile maps set again.
            animatingSymbols[EyeOfTheDragon_SYMBOL_DRAGON].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_BONUS].SetPhantomTileMap(pTileMapAnimatingSymbols, pTileMapAnimatingSymbols);
            animatingSymbols[EyeOfTheDragon_SYMBOL_CHEST].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_CLAW].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_SHIELD].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_SWORD].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_BROOCH].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_RING].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_SPADE].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_HEART].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_DIAMOND].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_CLUB].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_WILD].SetPhantomTileMap(pTileMapAnimatingSymbols, pTileMapAnimatingSymbols);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_DRAGON].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_CHEST].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_CLAW].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_SHIELD].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_SWORD].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_BROOCH].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_RING].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_SPADE].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_HEART].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_DIAMOND].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_CLUB].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
            animatingSymbols[EyeOfTheDragon_SYMBOL_FS_WILD].SetPhantomTileMap(pTileMapAnimatingSymbols, null);
        }

        public override void InitPhantomTextsOnFocus()
        {
            base.InitPhantomTextsOnFocus();
        }

        public override void InitPhantomSpritesOnFocus()
        {
            base.InitPhantomSpritesOnFocus();
        }

        public override void KillAllParticleSystems()
        {
            base.KillAllParticleSystems();
        }

        /// <summary>
        /// Flushes the bundle after the base flush. bundle is set only by InitAssetBundles, so this
        /// needs that coroutine to have run.
        /// </summary>
        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);
            bundle.Flush();
        }

        /// <summary>
        /// Stores a keyword string and logs the last revision info at trivial debug level.
        /// </summary>
        protected override void InitRevInfo()
        {
            revKeywordSubstitionIdString = "$Id: EyeOfTheDragonSlotGame.cs 10932 2013-04-17 14:31:52Z builduser $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
        }

        /// <summary>
        /// Assigns win ranks from wild (0) down to ring (7); other symbols keep what
        /// base.InitSymbolPays set. mathModel then fills the symbolPays table.
        /// </summary>
        public override void InitSymbolPays()
        {
            base.InitSymbolPays();

            iSymbolRank[EyeOfTheDragon_SYMBOL_WILD] = 0;
            iSymbolRank[EyeOfTheDragon_SYMBOL_DRAGON] = 1;
            iSymbolRank[EyeOfTheDragon_SYMBOL_CHEST] = 2;
            iSymbolRank[EyeOfTheDragon_SYMBOL_CLAW] = 3;
            iSymbolRank[EyeOfTheDragon_SYMBOL_SHIELD] = 4;
            iSymbolRank[EyeOfTheDragon_SYMBOL_SWORD] = 5;
            iSymbolRank[EyeOfTheDragon_SYMBOL_BROOCH] = 6;
            iSymbolRank[EyeOfTheDragon_SYMBOL_RING] = 7;

            mathModel.InitSymbolPays(symbolPays);
        }

        public override void InitReelProbs()
        {
            base.InitReelProbs();
            mathModel.InitReelProbs(slotReels);
        }
        
        public override void InitFreeSpinReelProbs()
        {
            base.InitFreeSpinReelProbs();
            mathModel.InitFreeSpinReelProbs(slotReels);
        }

        /// <summary>
        /// The base result is discarded, and every case, including default, returns null.
        /// </summary>
        public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
        {
            base.GetSlotSoundFilename(eSoundType);

            switch (eSoundType)
            {
                case SoundTypes.INTRO:
                    return (null);
                case SoundTypes.LEVER_PULL:
                    return (null);
                case SoundTypes.REEL_STOP:
                    return (null);
                case SoundTypes.SMALL_JACKPOT:
                    return (null);
                case SoundTypes.LARGE_JACKPOT:
                    return (null);
                default:
                    return (null);
            }
        }

        /// <summary>
        /// Same sample that InitFreeSpinsTriggered queues to loop.
        /// </summary>
        public override PhantomSample GetFreeSpinMusicSoundFilename()
        {
            return(pSample_BonusTune);
        }

        /// <summary>
        /// Every triggering symbol gets the same bonus animation sound.
        /// </summary>
        public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
        {
            return pSample_BonusSymbolAnimation;
        }

        /// <summary>
        /// Beat time per credit counter loop: 125 for the generic ding and any unlisted type, 500
        /// for normal and both jackpot types.
        /// </summary>
        public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
        {
            switch (eType)
            {
                case CreditCounterLoopTypes.GENERIC_DING: return (125.0f);
                case CreditCounterLoopTypes.NORMAL: return (500.0f);
                case CreditCounterLoopTypes.SMALL_JACKPOT: return (500.0f);
                case CreditCounterLoopTypes.LARGE_JACKPOT: return (500.0f);
                default: return (125.0f);
            }
        }

        /// <summary>
        /// Runs per spin: hides the press-any-button prompt and counts the spin toward the banner
        /// switch in RenderGameLogoAndInfoBanners.
        /// </summary>
        public override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            pSprPressAnyButton.SetFadeLevel(0.0f);
            iSpinTrackerForLogoSwitch++;
        }

        /// <summary>
        /// Wild used by every wild count in this class: FS_WILD (24) during free spins and WILD
        /// (12) otherwise, so respin checks count only free-spin wilds.
        /// </summary>
        public override int GetWildSymbol()
        {
            if (m_bDoingFreeSpins)
            {
                return (EyeOfTheDragon_SYMBOL_FS_WILD);
            }
            else
            {
                return (EyeOfTheDragon_SYMBOL_WILD);
            }
        }

        /// <summary>
        /// Returns -1, which matches none of the symbol constants 0 to 24.
        /// </summary>
        public override int GetScatterSymbol()
        {
            return (-1);
        }

        public override int GetFreeSpinSymbol()
        {
            return (-1);

        }

        /// <summary>
        /// Same bonus symbol in base and free spins; the free-spin trigger count and landing sounds
        /// both use it.
        /// </summary>
        public override int GetBonusSymbol()
        {
            
            return (EyeOfTheDragon_SYMBOL_BONUS);
        }

        /// <summary>
        /// In the base game, three or more bonus symbols anywhere on the reels queue two entries.
        /// An FS_SETUP screen goes on theQueue, skipped under insta-spins, and the FREE_SPIN round
        /// goes on GetRelevantTaskQueue. The spin count is chosen here and copied to
        /// m_iNumberOfFreeSpins, which InitBonus shows on the setup screen.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);

            if ((!m_bDoingFreeSpins)
                && (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) >= 3))
            {
                // add FS triggering animation 
                BonusInformation bonus_info = new BonusInformation();

				bonus_info.bHideHUDItems = true;
				bonus_info.bNeedsToShowPaylineInfo = true;

                bonus_info.eTaskType = BonusRoundTasks.BONUS;
                bonus_info.iUniqueID = EyeOfTheDragon_BONUS_FS_SETUP;
                // Insta-spins cuts the triggered display time from 3000 to 10.
                bonus_info.fTimeToShowTriggered = (bInstaSpinsEnabled) ? 10.0f : 3000.0f;
                bonus_info.fTimeToTransitionOutOf = 0.0f;
                bonus_info.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                bonus_info.line.AddWinningSymbol(GetBonusSymbol());
                bonus_info.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                // Marks every bonus position in rows 1 through NUMBER_OF_SYMBOLS_ON_REEL - 2 for
                // highlighting; the first and last row indices are never scanned.
                for (int j = 0; j <SlotUtilityFunctions.NUMBER_OF_SLOT_REELS; ++j)
                {
                    for (int i = 1; i < SlotUtilityFunctions.NUMBER_OF_SYMBOLS_ON_REEL-1; ++i)
                    {
                        if (GetSymbolImageIndex(j, i) == GetBonusSymbol())
                        {
                            bonus_info.line.AddSymbolOfInterest(j, i);
                        }
                    }
                }

                // Under insta-spins the setup screen is not queued at all, so play goes straight
                // to the free-spin round.
                if (!bInstaSpinsEnabled)
                {
                    AddBonusToQueue(bonus_info, theQueue);
                }

                // add FS animation 
                BonusInformation bonus_info2 = new BonusInformation();
				
				bonus_info2.bHideHUDItems = false;
				bonus_info2.bNeedsToShowPaylineInfo = true;

                bonus_info2.eTaskType = BonusRoundTasks.FREE_SPINS;
                bonus_info2.iUniqueID = EyeOfTheDragon_BONUS_FREE_SPIN;
                bonus_info2.fTimeToShowTriggered = 0.0f;
                bonus_info2.fTimeToTransitionOutOf = (bInstaSpinsEnabled) ? 10.0f : 3000.0f;
                bonus_info2.m_bUsePayoutTaskQueue = true;
                // Count by bonus symbols: 3 gives 7 spins, 4 gives EyeOfTheDragon_SYMBOL_DIAMOND
                // (value 10), and 5 gives EyeOfTheDragon_SYMBOL_FS_CLAW (value 15). Five also
                // broadcasts a free-spins-won event carrying 5. Higher counts match no case and
                // leave iFreeSpinCount as BonusInformation set it.
                switch (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()))
                {
                    case 3:
                        bonus_info2.iFreeSpinCount = 7;
                        break;
                    case 4:
                        bonus_info2.iFreeSpinCount = EyeOfTheDragon_SYMBOL_DIAMOND;
                        break;
                    case 5:
                        bonus_info2.iFreeSpinCount = EyeOfTheDragon_SYMBOL_FS_CLAW;
                        SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent((uint)SpecialSlotEventType.TAS_FREE_SPINS_WON_COUNT, 5));
                        break;
                }
                m_iNumberOfFreeSpins = bonus_info2.iFreeSpinCount;
                bonus_info2.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                bonus_info2.line.AddWinningSymbol(GetBonusSymbol());
                bonus_info2.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                for (int j = 0; j < SlotUtilityFunctions.NUMBER_OF_SLOT_REELS; ++j)
                {
                    for (int i = 1; i <SlotUtilityFunctions.NUMBER_OF_SYMBOLS_ON_REEL-1; ++i)
                    {
                        if (GetSymbolImageIndex(j, i) == GetBonusSymbol())
                        {
                            bonus_info2.line.AddSymbolOfInterest(j, i);
                        }
                    }
                }

                // Goes on GetRelevantTaskQueue rather than theQueue, unlike the setup entry.
                AddBonusToQueue(bonus_info2, GetRelevantTaskQueue());
            }
        }

        /// <summary>
        /// After pays during free spins, a FS_RESPIN bonus is queued when a reel is full of wilds
        /// and fewer than 15 wilds are counted overall; otherwise every lock and reel frame is
        /// cleared. Separately, when m_iNumberOfFreeSpins is 0 the transition out is queued unless
        /// insta-spins is on.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);


            if (m_bDoingFreeSpins)
            {
                // The limit is EyeOfTheDragon_SYMBOL_FS_CLAW, value 15. For example, two full
                // reels (6 wilds) qualify, while 15 or more counted wilds do not.
                if (TriggerRespinFeature() && (GetTotalNumberOfSymbolsOnReels(GetWildSymbol()) < EyeOfTheDragon_SYMBOL_FS_CLAW))
                {
                    
                    BonusInformation bonus_info3 = new BonusInformation();

					bonus_info3.bHideHUDItems = true;
					bonus_info3.bNeedsToShowPaylineInfo = false;

                    bonus_info3.eTaskType = BonusRoundTasks.BONUS;
                    bonus_info3.iUniqueID = EyeOfTheDragon_BONUS_FS_RESPIN;					
					
                    bonus_info3.fTimeToShowTriggered = 0.0f;
                    bonus_info3.fTimeToTransitionOutOf = 0.0f;
  					// Both respin entries set bAddPaylinePayoutsEvent.
  					bonus_info3.bAddPaylinePayoutsEvent = true;

                    AddBonusToQueue(bonus_info3, theQueue);
                }
                else
                {
                    // No respin: unlock every reel and hide and stop the frames that
                    // HandleReelLandedEvent started.
                    for (int i = 0; i < SlotUtilityFunctions.NUMBER_OF_SLOT_REELS; i++)
                    {
                        bReelIsLocked[i] = false;
                        pSprFreeSpinReelFrame[i].SetFadeLevel(0);
                        pSprFreeSpinReelFrame[i].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    }
                }

                //this handles adding the end free spins
                if ((m_bDoingFreeSpins) && (m_iNumberOfFreeSpins == 0))
                {
                    // Checked after the respin decision, so on the last free spin the
                    // transition-out entry is added to theQueue after any respin entry.
                    BonusInformation bonusInfo = new BonusInformation();

					bonusInfo.bHideHUDItems = true;
					bonusInfo.bNeedsToShowPaylineInfo = false;

                    bonusInfo.eTaskType = BonusRoundTasks.BONUS;
                    bonusInfo.iUniqueID = EyeOfTheDragon_BONUS_FS_TRANS_OUT;
                    bonusInfo.fTimeToShowTriggered = 0.0f;
                    bonusInfo.fTimeToTransitionOutOf = 0.0f;

                    if (!bInstaSpinsEnabled)
                    {
                        AddBonusToQueue(bonusInfo, theQueue);
                    }
                }
            }
        }

        /// <summary>
        /// True when at least one reel shows exactly three of the current wild symbol, stopping at
        /// the first such reel. Through GetWildSymbol it counts free-spin wilds during free spins.
        /// </summary>
        protected bool TriggerRespinFeature()
        {
            bool retVal = false;
            for (int i = 0; i < SlotUtilityFunctions.NUMBER_OF_SLOT_REELS; ++i)
            {
                if (GetNumberOfSymbolsOnReel(i, GetWildSymbol(), true) == 3)
                {
                    retVal = true;
                    break;
                }
            }

            return(retVal);
        }

        /// <summary>
        /// Bonus-round layers in call order: reel plate, denomination, banners and case buttons,
        /// then the symbol and payline layers, then credit and dashboard text, skittles and the
        /// game overlay last.
        /// </summary>
        public override void RenderBonusRound()
		{
			RenderReelPlateLayer();
			RenderCaseDenomination();
			RenderGameLogoAndInfoBanners();
			RenderSlotCaseButtons();

			RenderPreSymbolLayer();
			RenderSymbolsLayer();
			RenderSavedSymbolsLayer();
			RenderSymbolOverlayLayer();
			RenderPaylineLayer();
			RenderPaylineOverlayLayer();

			RenderCreditAndBetInformation();
			RenderDashboardInformationText();
			
			RenderSkittles();
			RenderGameOverlay();
		}

        public override void UpdateReelPlateLayer()
        {
            base.UpdateReelPlateLayer();
        }

        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();
         }
		
		/// <summary>
		/// Reel frames are updated every frame, even while faded out.
		/// </summary>
		public override void UpdateSymbolsLayer()
        {
			int i;

            for (i = 0; i < SlotUtilityFunctions.NUMBER_OF_SLOT_REELS; i++)
            {
                pSprFreeSpinReelFrame[i].Update();
            }
			base.UpdateSymbolsLayer();
            
		}

		/// <summary>
		/// Frames are drawn before base.RenderSymbolsLayer, so the symbols come out over them.
		/// </summary>
		public override void RenderSymbolsLayer()
		{
			int i;

            for (i = 0; i < SlotUtilityFunctions.NUMBER_OF_SLOT_REELS; i++)
            {
                pSprFreeSpinReelFrame[i].Draw();
            }

			base.RenderSymbolsLayer();
		}

        /// <summary>
        /// Updates all twenty bonus-hit sprites, including row 0, plus the transition, award and
        /// touch sprites. pSprTimerDummy is updated here as well, which InitBonus and UpdateBonus
        /// rely on as a timer.
        /// </summary>
        public override void UpdateGameOverlayLayer()
        {
			int j;
			int i;
            base.UpdateGameOverlayLayer();
            pSprTimerDummy.Update();
			
			for (j = 0;j < 5;j++)
			{
				for (i = 0;i < 4;i++)
				{
					pSprBonusSymbolHit[j,i].Update();
				}
			}
			
            pSprTransitionIntoFreeSpinsParticle.Update();
            pSprFreeSpinsWonTransition.Update();
            pSprFreeSpinsAwardedFont.Update();
            pSprTouchToStartButton.Update();
			pSprCreditsWonTransition.Update();
            pSprCreditsAwardedFont.Update();
        }

        /// <summary>
        /// Draws bonus-hit sprites for rows 1 to 3 only. It then draws the fire particle, the
        /// free-spin panel and count, the touch button, and the credits panel and total, in that
        /// order.
        /// </summary>
        public override void RenderGameOverlay()
        {
			int j;
			int i;
            base.RenderGameOverlay();
			
			
			for (j = 0;j < 5;j++)
			{
				for (i = 1;i < 4;i++)
				{
					pSprBonusSymbolHit[j,i].Draw();
				}
			}

            pSprTransitionIntoFreeSpinsParticle.Draw();
            pSprFreeSpinsWonTransition.Draw();
            pSprFreeSpinsAwardedFont.Draw();
            pSprTouchToStartButton.Draw();
			pSprCreditsWonTransition.Draw();
            pSprCreditsAwardedFont.Draw();
        }

		/// <summary>
		/// Clears bDoingBangup after the base handler each time bonus input is processed.
		/// </summary>
		public override void HandleBonusInput()
		{
			base.HandleBonusInput();
			bDoingBangup = false;
		}
		
		/// <summary>
		/// Returns the base lookup unchanged; the bonus and wild position scans in this class go
		/// through it.
		/// </summary>
		public override int GetSymbolImageIndex(int reel, int row)
        {
			return (base.GetSymbolImageIndex(reel, row));
        }

        /// <summary>
        /// Advances the banner state machine once three spins have passed, then draws the banner if
        /// bShowLogoBanner is set. The idle cycle runs Logo to Respin (queues 38 to 49), Respin to
        /// Wild (50 to 64), Wild to Bonus (65 to 79), and Bonus back to Logo (79 to 80, then 24 to
        /// 37). FirstRespin and SecondRespin replay their animations at each switch but never
        /// change state here.
        /// </summary>
        public override void RenderGameLogoAndInfoBanners()
        {

            float fTime;
            fTime = PhantomUtil.PhantomGetTimeMS();
            pSprLogoAndInfoBanner.Update();

            // Exact match: ResetSpinBasedVariables increments the counter and this resets it to 0,
            // so the switch comes every third spin when a render runs between spins.
            if (iSpinTrackerForLogoSwitch == 3)
            {
                iSpinTrackerForLogoSwitch = 0;
                if (iLogoAndInfoBannerCurrentState == iLogoAndInfoBannerState_Logo)
                {
                    pSprLogoAndInfoBanner.QueueTileMapAnimation(fTime, 38, 49, 12);
                    iLogoAndInfoBannerCurrentState = iLogoAndInfoBannerState_Respin;
                }
                else if (iLogoAndInfoBannerCurrentState == iLogoAndInfoBannerState_Respin)
                {
                    pSprLogoAndInfoBanner.QueueTileMapAnimation(fTime, 50, 64, 12);
                    iLogoAndInfoBannerCurrentState = iLogoAndInfoBannerState_Wild;
                }
                else if (iLogoAndInfoBannerCurrentState == iLogoAndInfoBannerState_Wild)
                {
                    pSprLogoAndInfoBanner.QueueTileMapAnimation(fTime, 65, 79, 12);
                    iLogoAndInfoBannerCurrentState = iLogoAndInfoBannerState_Bonus;
                }
                else if (iLogoAndInfoBannerCurrentState == iLogoAndInfoBannerState_Bonus)
                {
                    pSprLogoAndInfoBanner.QueueTileMapAnimation(fTime, 79, 80, 12);
                    // The second animation starts 1000 / 6, about 166.7, after the first.
                    fTime += 1000.0f / 6.0f;
                    pSprLogoAndInfoBanner.QueueTileMapAnimation(fTime, 24, 37, 12);
                    iLogoAndInfoBannerCurrentState = iLogoAndInfoBannerState_Logo;
                }
                else if (iLogoAndInfoBannerCurrentState == iLogoAndInfoBannerState_FirstRespin)
                {
                    pSprLogoAndInfoBanner.QueueTileMapAnimation(fTime, 12, 21, 12);
                }
                else if (iLogoAndInfoBannerCurrentState == iLogoAndInfoBannerState_SecondRespin)
                {
                    pSprLogoAndInfoBanner.QueueTileMapAnimation(fTime, 22, 23, 12);
                    fTime += 1000.0f / 6.0f;
                    pSprLogoAndInfoBanner.QueueTileMapAnimation(fTime, 0, 9, 12);
                }
            }

            if (bShowLogoBanner)
            {
                pSprLogoAndInfoBanner.Update();
                pSprLogoAndInfoBanner.Draw();
            }
        }
		
		/// <summary>
		/// Starts the bonus tune looping on the free-spins-won sprite's queue at the current time.
		/// </summary>
		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();
            pSprFreeSpinsWonTransition.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(),pSample_BonusTune,true);
		}
		
		/// <summary>
		/// Restores the full banner fade that respin evaluation set to 0.
		/// </summary>
		public override void TransitionOutOfFreeSpins()
        {
			base.TransitionOutOfFreeSpins();
            pSprLogoAndInfoBanner.SetFadeLevel(1.0f);
		}

        /// <summary>
        /// Starts the bonus on top of the stack by its ID, with all actions timed from the current
        /// time t. Every branch queues a pSprTimerDummy action except the respins under
        /// insta-spins, and UpdateBonus waits for ActionsComplete before advancing.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();

			int i;
            float time = PhantomUtil.PhantomGetTimeMS();

            // Setup timeline: fire and intro start at t and the looping sounds at t+250. At t+1000
            // the won panel, the spin count and the touch button fade in and a 1000 dummy action
            // begins, so a tap is accepted from about t+2000.
            if (GetCurrentBonusID() == EyeOfTheDragon_BONUS_FS_SETUP)// handles the free spin pre triggering		
            {
                // Turns off payline info for this entry even though it was queued with it on.
                m_CurrentBonusStack.Last().bNeedsToShowPaylineInfo = false;
                if (!bInstaSpinsEnabled)
                {
                    pSprTransitionIntoFreeSpinsParticle.QueueStartAnimation(time);
                    pSprTransitionIntoFreeSpinsParticle.QueuePlaySound(time, pSample_BonusIntroStart);
                    pSprTransitionIntoFreeSpinsParticle.QueuePlaySound(time + 250.0f, pSample_BonusIntroLoop, true);
                    pSprTransitionIntoFreeSpinsParticle.QueuePlaySound(time + 250.0f, pSample_BonusIntro, true);

                    time += 1000.0f;
                    pSprFreeSpinsWonTransition.QueueFade(time, 0.0f, 1.0f, 0.0f);
                    pSprFreeSpinsWonTransition.QueueTileMapAnimation(time, 0, 4, 16.0f);
                    pSprFreeSpinsAwardedFont.QueueFade(time, 0.0f, 1.0f, 250.0f);
                    pSprFreeSpinsAwardedFont.SetText(m_iNumberOfFreeSpins.ToString());
                    pSprTouchToStartButton.QueueStartAnimation(time);
                    pSprTouchToStartButton.QueueFade(time, 0.0f, 1.0f, 250.0f);
                    pSprTimerDummy.QueueDummyAction(time, 1000.0f);
                }
                else
                {
                    pSprTimerDummy.QueueDummyAction(time, 10.0f);
                }
            }
			else if (GetCurrentBonusID() == EyeOfTheDragon_BONUS_FS_TRANS_OUT)
			{
				// Transition-out timeline mirrors the setup: fire at t, then from t+1000 the
				// credits panel and total appear, free-spin music stops, the tally plays, and a
				// 2000 dummy action runs before UpdateBonus closes it.
				if (!bInstaSpinsEnabled)
				{
					pSprTransitionIntoFreeSpinsParticle.QueueStartAnimation(time);
                    pSprTransitionIntoFreeSpinsParticle.QueuePlaySound(time, pSample_BonusIntroStart);
                    pSprTransitionIntoFreeSpinsParticle.QueuePlaySound(time + 250.0f, pSample_BonusIntroLoop, true);
                    time += 1000.0f;
                    pSprPressAnyButton.QueueFade(time, 0.0f, 0.0f);
                    pSprCreditsWonTransition.QueueFade(time, 0.0f, 1.0f, 0.0f);
                    pSprCreditsWonTransition.QueueTileMapAnimation(time, 0, 4, 16.0f);
                    // This SetText is replaced at once by the formatted credits string below.
                    pSprCreditsAwardedFont.SetText(m_i64FreeSpinWinAmount.ToString());
					pSprCreditsAwardedFont.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount,
                    m_eCurrentDenomination, (!SlotGame.CONFIG_usingCredits), (m_iBetPerLine < 100),
                    SlotGame.CONFIG_usingCredits, m_iBetPerLine));                    
                    pSprCreditsAwardedFont.QueueFade(time, 0.0f, 1.0f, 250.0f);
                    StopFreeSpinMusic(0.0f);
                    pSprCreditsAwardedFont.QueuePlaySound(time, pSample_BonusTallySequence);
					
					pSprTimerDummy.QueueDummyAction(time, 2000.0f);
				}
				else
				{
					pSprTimerDummy.QueueDummyAction(time, 10.0f);
				}
			}
            else if (GetCurrentBonusID() == EyeOfTheDragon_BONUS_FS_RESPIN)//this is the first respin
            {
                 // Locks are rebuilt from the current reels: every reel with exactly three wilds
                 // locks and all others are cleared.
                 bShowingBigWin = false;
				
				for (i = 0;i<SlotUtilityFunctions.NUMBER_OF_SLOT_REELS;i++)
				{
					bReelIsLocked[i] = false;

                    if (GetNumberOfSymbolsOnReel(i, GetWildSymbol(), true) == 3)
                    {
                        bReelIsLocked[i] = true;
                    }
                }

                // Clearing the banner queue drops any idle-cycle animation. With
                // iSpinTrackerForLogoSwitch at 3, the next banner render queues the FirstRespin
                // animation.
                pSprLogoAndInfoBanner.ClearActionsQueue();
                if (!bInstaSpinsEnabled)
                {
                    pSprLogoAndInfoBanner.QueueFade(time, 1.0f, 0.0f);
                    pSprLogoAndInfoBanner.QueueTileMapAnimation(time, 58, 59, 16.0f);
                }
                iLogoAndInfoBannerCurrentState = iLogoAndInfoBannerState_FirstRespin;
                bShowLogoBanner = true;
                iSpinTrackerForLogoSwitch = 3;
                m_eSubGameState = BONUS_STATES.Respin_SpinReels;
                if (!bInstaSpinsEnabled)
                {
                    pSprTimerDummy.QueueDummyAction(time, 1000.0f);
                }
            }
            else if (GetCurrentBonusID() == EyeOfTheDragon_BONUS_FS_2ND_RESPIN)//this is the second respin
            {
                // The second respin keeps the locks set while evaluating the first and only makes
                // the frames visible on reels with three wilds.
                bShowingBigWin = false;

                for (i = 0; i < SlotUtilityFunctions.NUMBER_OF_SLOT_REELS; i++)
                {
                    if (GetNumberOfSymbolsOnReel(i, GetWildSymbol(), true) == 3)
                    {
                        pSprFreeSpinReelFrame[i].SetFadeLevel(1.0f);
                    }
                }

                pSprLogoAndInfoBanner.ClearActionsQueue();
                if (!bInstaSpinsEnabled)
                {
                    pSprLogoAndInfoBanner.QueueFade(time, 1.0f, 0.0f);
                }
                // Queued even under insta-spins, unlike the first-respin branch.
                pSprLogoAndInfoBanner.QueueTileMapAnimation(time, 67, 71, 16.0f);
                iLogoAndInfoBannerCurrentState = iLogoAndInfoBannerState_SecondRespin;
                bShowLogoBanner = true;
                iSpinTrackerForLogoSwitch = 3;
                m_eSubGameState = BONUS_STATES.Respin_SpinReels;
                if (!bInstaSpinsEnabled)
                {
                    pSprTimerDummy.QueueDummyAction(time, 1000.0f);
                }
            }
        }

        /// <summary>
        /// Per-frame driver for the current bonus ID, run after updating the reel frames and
        /// overlay. Setup waits for the timer and a left-button release, transition-out only for
        /// the timer, and both then call CheckPayoutStatus. Each respin has two steps: spin every
        /// unlocked reel, then, once all reels stop, evaluate the locks. The first respin then
        /// either pushes the second to the front of the task queue or clears locks and frames; the
        /// second always clears them.
        /// </summary>
        public override void UpdateBonus()
        {
            base.UpdateBonus();
            

			int i;
	
			for (i = 0;i < SlotUtilityFunctions.NUMBER_OF_SLOT_REELS;i++)
			{
				pSprFreeSpinReelFrame[i].Update();
			}
            
            UpdateGameOverlayLayer();

            float time = PhantomUtil.PhantomGetTimeMS();

            if ((GetCurrentBonusID() == EyeOfTheDragon_BONUS_FS_SETUP))// handles the free spin pre triggering		
            {
                // GetMouseButtonUp(0) is true only on the frame the primary button is released, so
                // holding a press does not dismiss the screen.
                if ((pSprTimerDummy.ActionsComplete()) && (UnityEngine.Input.GetMouseButtonUp(0)))
                {
                    bShowLogoBanner = false;
                    if (!bInstaSpinsEnabled)
                    {
                        pSample_TouchToStart.Play();
                        // Plays the setup reveal backwards, with the panel fade starting 250
                        // later.
                        pSprFreeSpinsWonTransition.QueueBackwardsTileMapAnimation(time, 0, 4, 16.0f);
                        pSprFreeSpinsWonTransition.QueueFade(time + 250.0f, 1.0f, 0.0f, 250.0f);
                        pSprTouchToStartButton.QueueStopAnimation(time);
                        pSprTouchToStartButton.QueueFade(time, 1.0f, 0.0f, 250.0f);
                        pSprFreeSpinsAwardedFont.QueueFade(time, 1.0f, 0.0f, 500.0f);
                        pSprTransitionIntoFreeSpinsParticle.QueueStopAnimation(time);
                        // Called with true here and with false in the transition-out branch.
                        SetDashboardTextAnchorPositions(true);
                        pSample_BonusIntroLoop.SetFadeOut(250.0f);
                        pSample_BonusIntro.SetFadeOut(250.0f);
                        pSprTransitionIntoFreeSpinsParticle.QueuePlaySound(time + 500, pSample_BonusEndTransition);
                    }

                    CheckPayoutStatus();
                }
            }
            else if (GetCurrentBonusID() == EyeOfTheDragon_BONUS_FS_TRANS_OUT)
			{
				// Transition-out needs no tap; it closes as soon as the dummy action finishes.
				if ((pSprTimerDummy.ActionsComplete()))
                {
					// Shows the banner again and makes the next render switch it.
					bShowLogoBanner = true;
					iSpinTrackerForLogoSwitch = 3;
					
					if (!bInstaSpinsEnabled)
					{
						pSprCreditsWonTransition.QueueBackwardsTileMapAnimation(time, 0, 4, 16.0f);
                    	pSprCreditsWonTransition.QueueFade(time + 250.0f, 1.0f, 0.0f, 0.0f);
                    	pSprCreditsAwardedFont.QueueFade(time, 1.0f, 0.0f, 250.0f);
						time += 1000.0f;
						// Fire stops 1000 after the panels start closing, and the end sound plays
						// 500 after that.
						pSprTransitionIntoFreeSpinsParticle.QueueStopAnimation(time);
	                    pSample_BonusIntroLoop.SetFadeOut(250.0f);
	                   	pSprTransitionIntoFreeSpinsParticle.QueuePlaySound(time + 500, pSample_BonusEndTransition);
	                    SetDashboardTextAnchorPositions(false);
					}
					
					CheckPayoutStatus();
                }
			}
            else if (GetCurrentBonusID() == EyeOfTheDragon_BONUS_FS_RESPIN)//this is the first respin
            {
                // Step one runs once the InitBonus dummy finishes, and only unlocked reels spin.
                if ((m_eSubGameState == BONUS_STATES.Respin_SpinReels) && (pSprTimerDummy.ActionsComplete()))
                {
                    if (!bInstaSpinsEnabled)
                    {
                        pSprTransitionIntoFreeSpinsParticle.QueuePlaySound(time, pSample_Respin[0]);
                    }
                    // Only the first unlocked reel gets anticipation at spin start;
                    // HandleReelLandedEvent passes it on to later unlocked reels.
                    bool bFirst = true;

                    for (i = 0;i<SlotUtilityFunctions.NUMBER_OF_SLOT_REELS;i++)
                    {                        
                        if (!bReelIsLocked[i])
                        {
                            SetReelToSpin(i);
                            if (bFirst)
                            {
                                if (!bInstaSpinsEnabled)
                                {
                                    DoReelAnticipation(i);
                                }
                                bFirst = false;
                            }
                        }
                    }

                    m_eSubGameState = BONUS_STATES.Respin_Evaluate;
                    
                }
                else if ((m_eSubGameState == BONUS_STATES.Respin_Evaluate) && (AllReelsDoneSpinning()))
                {
                    // Step two, once no reel is spinning: the banner is hidden and the respin
                    // sound fades out.
                    pSprLogoAndInfoBanner.SetFadeLevel(0.0f);

                    if (!bInstaSpinsEnabled)
                    {
                        pSample_Respin[0].SetFadeOut(250.0f);
                    }

                    // A reel that newly lands three wilds locks and requests a second respin;
                    // reels already locked are not counted again.
                    bNeedsToDoSecondSpin = false;
                    
                    for (i=0;i<SlotUtilityFunctions.NUMBER_OF_SLOT_REELS;i++)
                    {
						if (!bReelIsLocked[i])
						{
	                        if (GetNumberOfSymbolsOnReel(i,GetWildSymbol(),true) == 3)
	                        {
	                            bNeedsToDoSecondSpin = true;
								bReelIsLocked[i] = true;
								
							}
						}
                    }


                    // Counts every lock, old and new. Example: reel 1 locked at the start and reel
                    // 3 filling now gives 2, so the respin-count event is broadcast with 2.
                    int nLockedCount = 0;
                    for (i = 0; i < SlotUtilityFunctions.NUMBER_OF_SLOT_REELS; i++)
                    {
                        if (bReelIsLocked[i])
                        {
                            nLockedCount++;
                        }
                    }

                    if (nLockedCount > 1)
                    {
                        SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent((uint)SpecialSlotEventType.TAS_FS_RESPIN_COUNT, 2));
                    }

                    bDoingBangup = false;
                    ContinueFreeSpinMusic();
 					CheckPayoutStatus();

                    // A second respin is queued only when a new reel filled and fewer than 15
                    // wilds (the value of EyeOfTheDragon_SYMBOL_FS_CLAW) are counted. PushFront
                    // puts it ahead of anything already on the task queue.
                    if ((bNeedsToDoSecondSpin) && (GetTotalNumberOfSymbolsOnReels(GetWildSymbol()) < EyeOfTheDragon_SYMBOL_FS_CLAW))
                    {
                        BonusInformation bonusInfo = new BonusInformation();
       
						bonusInfo.bHideHUDItems = true;
						bonusInfo.bNeedsToShowPaylineInfo = false;

                        bonusInfo.eTaskType = BonusRoundTasks.BONUS;
                        bonusInfo.iUniqueID = EyeOfTheDragon_BONUS_FS_2ND_RESPIN;
                        bonusInfo.fTimeToShowTriggered = 0.0f;
                        bonusInfo.fTimeToTransitionOutOf = 0.0f;
    					bonusInfo.bAddPaylinePayoutsEvent = true;

						GetRelevantTaskQueue().PushFront(bonusInfo);
                    }
                    else
                    {
                        // No second respin: clear locks and frames, queue the banner's closing
                        // animation and hide the banner.
                        for (i = 0; i < SlotUtilityFunctions.NUMBER_OF_SLOT_REELS; i++)
                        {
                            bReelIsLocked[i] = false;
                            pSprFreeSpinReelFrame[i].SetFadeLevel(0);

                            if (!bInstaSpinsEnabled)
                            {
                                pSprFreeSpinReelFrame[i].QueueStopAnimation(time);
                            }
                        }
                        if (!bInstaSpinsEnabled)
                        {
                            pSprLogoAndInfoBanner.QueueTileMapAnimation(time, 67, 69, 16.0f);
                        }
                        
                        iLogoAndInfoBannerCurrentState = iLogoAndInfoBannerState_Logo;
                        bShowLogoBanner = false;
                    }
                }
            }
            else if (GetCurrentBonusID() == EyeOfTheDragon_BONUS_FS_2ND_RESPIN)//this is the second respin
            {
                // Same spin step as the first respin, using respin2 and the locks carried over
                // from it.
                if ((m_eSubGameState == BONUS_STATES.Respin_SpinReels) && (pSprTimerDummy.ActionsComplete()))
                {
                    if (!bInstaSpinsEnabled)
                    {
                        pSprTransitionIntoFreeSpinsParticle.QueuePlaySound(time, pSample_Respin[1]);
                    }
                    bool bFirst = true;

                    for (i = 0; i < SlotUtilityFunctions.NUMBER_OF_SLOT_REELS; i++)
                    {
                        if (!bReelIsLocked[i])
                        {
                            SetReelToSpin(i);
                            if (bFirst)
                            {
                                if (!bInstaSpinsEnabled)
                                {
                                    DoReelAnticipation(i);
                                }
                                bFirst = false;
                            }
                        }
                    }
                    m_eSubGameState = BONUS_STATES.Respin_Evaluate;
                }
                else if ((m_eSubGameState == BONUS_STATES.Respin_Evaluate) && (AllReelsDoneSpinning()))
                {
                    pSprLogoAndInfoBanner.SetFadeLevel(0.0f);
                    if (!bInstaSpinsEnabled)
                    {
                        pSample_Respin[1].SetFadeOut(250.0f);
                    }

                    // No new locks are taken here; the count covers only locks carried over from
                    // the first respin.
                    int nLockedCount = 0;
                    for (i = 0; i < SlotUtilityFunctions.NUMBER_OF_SLOT_REELS; i++)
                    {
                        if (bReelIsLocked[i])
                        {
                            nLockedCount++;
                        }
                    }

                    if (nLockedCount > 1)
                    {
                        SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent((uint)SpecialSlotEventType.TAS_FS_RESPIN_COUNT, 2));
                    }

                    // The second respin always ends the sequence, and every lock and frame is
                    // cleared whatever landed.
                    for (i = 0; i < SlotUtilityFunctions.NUMBER_OF_SLOT_REELS; i++)
                    {
                        bReelIsLocked[i] = false;
                        pSprFreeSpinReelFrame[i].SetFadeLevel(0);

                        if (!bInstaSpinsEnabled)
                        {
                            pSprFreeSpinReelFrame[i].QueueStopAnimation(time);
                        }
                    }

                    bDoingBangup = false;
                    ContinueFreeSpinMusic();
                    CheckPayoutStatus();

                    if (!bInstaSpinsEnabled)
                    {
                        pSprLogoAndInfoBanner.QueueTileMapAnimation(time, 79, 81, 16.0f);
                    }
                    
                    iLogoAndInfoBannerCurrentState = iLogoAndInfoBannerState_Logo;
                    bShowLogoBanner = false;
                }
            }
        }
		
		/// <summary>
		/// Returns no text for any triggered bonus.
		/// </summary>
		public override string GetTriggeredBonusText()
		{
			return(string.Empty);
		}
		
		/// <summary>
		/// Random per-reel duration: of 100 draws, 60 give 125, 30 give a whole number from 125 to
		/// 200 (Random.Range with int arguments excludes 201), and 10 give 200. Slow-down adds 1000
		/// in free spins or 1500 otherwise, reel 0 adds 1000, and anticipation adds the same as
		/// slow-down. Example: reel 0 in the base game with slow-down, anticipation and a draw of
		/// 125 gives 125 + 1500 + 1000 + 1500 = 4125.
		/// </summary>
		public override float GetNorvaTixDuration(int reel)
        {
                float fDuration = 0.0f;

				int iChance = UnityEngine.Random.Range(0,100);
				if (iChance < 60)
				{
					fDuration = 125.0f;
				}
				else if (iChance < 90)
				{
					fDuration = UnityEngine.Random.Range(125,201);
				}
				else
				{
					fDuration = 200.0f;
				}


                if (slotReels[reel].bDoingReelSlowDown)
                {
                    if (m_bDoingFreeSpins)
                    {
                        fDuration += 1000.0f;
                    }
                    else
                    {
                        fDuration += 1500.0f;
                    }
                }

				if (reel == 0)
				{
					fDuration += 1000.0f;
				}
				
                // A skill stop returns 0 whatever was drawn or added above.
                if (m_bDoingSkillStop)
                {
                    return (0.0f);
                }

                if (bDoingAnticipation)
                {
                    if (m_bDoingFreeSpins)
                    {
                        fDuration += 1000.0f;
                    }
                    else
                    {
                        fDuration += 1500.0f;
                    }
                }

                return (fDuration);
        }

		/// <summary>
		/// After the base handler, and only when insta-spins is off, this counts reels that land
		/// bonus symbols. It plays rising trigger sounds, flashes the bonus symbol and starts
		/// anticipation on the next reel. During free spins a reel landing three wilds lights its
		/// frame, and during respins anticipation moves on to the next unlocked reel.
		/// </summary>
		public override void HandleReelLandedEvent(int reel, int row)
		{
			int i;
			float time;
            base.HandleReelLandedEvent(reel, row);
			time = PhantomUtil.PhantomGetTimeMS();

            if (bInstaSpinsEnabled)
            {
                return;
            }
			// Skips reels too late to reach three bonus reels. With NUMBER_OF_SLOT_REELS at 5,
			// landing reel 3 with none played gives 5 - 3 + 0 = 2, which is not above 2; with one
			// played it gives 3 and passes.
			if ((SlotUtilityFunctions.NUMBER_OF_SLOT_REELS - reel + m_nBonusTriggerSoundsPlayed) > 2)
			{
				if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol() ,false) > 0)
				{
					// The sound index follows how many bonus reels landed before this one, held at
					// 2 for the third and later.
					if (m_nBonusTriggerSoundsPlayed < 2)
					{
						pSample_BonusTriggerB[m_nBonusTriggerSoundsPlayed].Play();
					}
					else
					{
						pSample_BonusTriggerB[2].Play();
					}
					// Flashes only the first bonus symbol found on the reel, scanning rows 1 to
					// NUMBER_OF_SYMBOLS_ON_REEL - 2.
					for (i = 1; i < (SlotUtilityFunctions.NUMBER_OF_SYMBOLS_ON_REEL - 1); i++)
					{
						if (GetSymbolImageIndex(reel, i) == EyeOfTheDragon_SYMBOL_BONUS)
						{
							// The animation's end argument is EyeOfTheDragon_SYMBOL_COUNT, value
							// 25.
							pSprBonusSymbolHit[reel,i].QueueTileMapAnimation(time,0,EyeOfTheDragon_SYMBOL_COUNT,16.0f);
                            break;
						}
                    }
					m_nBonusTriggerSoundsPlayed += 1;
				}
				// From the second bonus reel on, each landing reel below 4 starts anticipation on
				// the next reel.
				if ((m_nBonusTriggerSoundsPlayed > 1) && (reel < 4))
				{
					DoReelAnticipation(reel + 1);
				}
			}
            if (m_bDoingFreeSpins)
            {
                // A reel full of wilds shows and starts its frame and plays the clump hit.
                // AddPostPayBonusRoundsToQueue or respin evaluation hides the frame later.
                if (GetNumberOfSymbolsOnReel(reel,GetWildSymbol(),true) == 3)
                {
                    pSprFreeSpinReelFrame[reel].SetFadeLevel(1.0f);
                    pSprFreeSpinReelFrame[reel].QueueStartAnimation(time);                    
                    pSample_ClumpHit.Play();
                    
                }
                // Reel 4 is the highest index used, so the anticipation sound stops when it lands.
                if ((reel == 4) && (anticipationSound.IsPlaying()))
                {
                    anticipationSound.Stop();
                }
            }
            
			if ((GetCurrentBonusID() == EyeOfTheDragon_BONUS_FS_RESPIN)
			 ||(GetCurrentBonusID() == EyeOfTheDragon_BONUS_FS_2ND_RESPIN))
			{
				// Starts anticipation on the first reel after this one that is not locked, passing
				// over locked reels. Reel 4 landing starts nothing.
				if (reel < 4)
				{
					for (i = reel;i < 4;i++)
					{
						if (!bReelIsLocked[i+1])
						{
							DoReelAnticipation(i+1);
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// True when no reel reports IsSpinning; the scan stops at the first reel still spinning.
		/// </summary>
		public bool AllReelsDoneSpinning()
		{
			bool retVal = true;
			for (int i = 0; i < SlotUtilityFunctions.NUMBER_OF_SLOT_REELS; i++)
			{
				if (slotReels[i].IsSpinning())
				{
					retVal = false;
					break;
				}
			}
			return(retVal);

		}
		

		/// <summary>
		/// Runs base input first. The skill-stop check fires on the press frame
		/// (GetMouseButtonDown), unlike the setup screen, which waits for release.
		/// </summary>
		public override void HandleInput()
        {
            base.HandleInput();
			PhantomPoint currentMouseCoord = PhantomUtil.GetCurrentMouseCoord();

			// Pressing the spin button while it is in use requests a skill stop, which makes
			// GetNorvaTixDuration return 0.
			if ((spinButtonRect.Contains(currentMouseCoord)) && (UnityEngine.Input.GetMouseButtonDown(0)))
			{
				DoSkillStop();
			}
		}
		
		/// <summary>
		/// During either respin this replaces the base update to control the stop order. Reels and
		/// saved reels update, reel 0 may stop at once, and each next reel may stop once the reel
		/// before it is done (if unlocked), or, if that reel is locked, once reels 0 up to it have
		/// all stopped. Example: with reel 1 locked, reel 2 may stop once reels 0 and 1 are not
		/// spinning, so stops still run left to right around locked reels.
		/// </summary>
		public override void UpdateGameObjects()
        {
			int i;
			if ((GetCurrentBonusID() == EyeOfTheDragon_BONUS_FS_RESPIN) //this is the first respin
					|| (GetCurrentBonusID() == EyeOfTheDragon_BONUS_FS_2ND_RESPIN)) //this is the second respin
			{
				for (i = 0;i < SlotUtilityFunctions.NUMBER_OF_SLOT_REELS;i++)
				{
					if (slotReels[i] != null)
					{
						slotReels[i].Update();
					}
					if (m_SavedReels[i] != null)
					{
						m_SavedReels[i].Update();
					}
				}
				
				
				// Reel 0 has no reel before it, so it is always allowed to stop.
				slotReels[0].SetOKToStopSpinning(true);
				
				for (i= 0;i < (SlotUtilityFunctions.NUMBER_OF_SLOT_REELS - 1);i++)
				{
					if ((slotReels[i].IsDoneSpinning()) && (!bReelIsLocked[i]))
					{
						slotReels[i+1].SetOKToStopSpinning(true);
					}
					else if (bReelIsLocked[i])
					{
						bool bParentReelRespinDone = true;
						int j;
						for (j = i;j >= 0;j--)
						{
							if (slotReels[j].IsSpinning())
							{
								bParentReelRespinDone = false;
							}
						}
                        if (bParentReelRespinDone)
                        {
                            slotReels[i + 1].SetOKToStopSpinning(true);
                        }
                    }
				}
				
				// Animated symbols are updated in this branch too, since base.UpdateGameObjects is
				// skipped during respins.
				for (i = 0;i < animatingSymbolCount;i++)
				{
					animatingSymbols[i].Update();
				}
			}
			else
			{
				base.UpdateGameObjects();
			}
		
		}

        /// <summary>
        /// Wild win sound only in the base game; null during free spins.
        /// </summary>
        public override PhantomSample GetWinningWildSoundFilename()
        {
            if (!m_bDoingFreeSpins)
            {
                return(pSample_WildSymbolAnimation);
            }
			return (null);
        }

        /// <summary>
        /// Free-spin music volume during bangup is 0.
        /// </summary>
        public override int GetFreeSpinMusicVolumeDuringBangup()
        {
            return (0);
        }

		/// <summary>
		/// Under insta-spins the whole pending payout moves into the win and credits at once and
		/// all paylines count as shown, before the base state update runs.
		/// </summary>
		public override void UpdatePayingOutState()
        {
			if (bInstaSpinsEnabled)
			{
				m_fCreditPaidOutTimer = 0.0f;
				m_iWinAmount += m_i64CreditsToPayout;
            	m_iCredits += m_i64CreditsToPayout;
            	m_i64CreditsToPayout = 0;
            	m_bShownAllWinningPaylines = true;
            	m_fStateUpdateTimer = 0.0f;
			}
            base.UpdatePayingOutState();
        }
		
		public override string GetSlotName()
		{
			return ("Eye of the Dragon");
		}

		/// <summary>
		/// Sub-states for m_eSubGameState; this class sets only Respin_SpinReels and
		/// Respin_Evaluate.
		/// </summary>
		public enum BONUS_STATES
		{
		    INITIAL_STATE = 0, // Don't shift constants from here on out

		    Respin_SpinReels = 1,
		    Respin_Evaluate = 2,
		    Respin_End = 3,

		    Respin1_WaitingForClick = 4,
		    Respin1_UserHasClicked = 5,
	
		    Respin2_WaitingForClick = 6,
		    Respin2_UserHasClicked = 7,
		};

		/// <summary>
		/// Math model contract for this game. The three methods below receive slotReels or
		/// symbolPays from InitReelProbs, InitFreeSpinReelProbs and InitSymbolPays, and
		/// InitMathModel also calls SetSymbolImageIndices and InitMathVars on the same instance.
		/// </summary>
		public abstract class EyeOfTheDragonMathClass : PhantomMathModel
		{
		    public abstract void InitReelProbs(SlotReel[] slotReels);
		    public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);
		    public abstract void InitSymbolPays(int[,] symbolPays);
		}
    }
}
