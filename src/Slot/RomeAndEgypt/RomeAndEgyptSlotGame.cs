using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation.Slot.RomeAndEgypt
{

    /// <summary>
    /// Concrete game on the TORVOVANFiveByFourSlotGame base: it supplies symbols, reel strips,
    /// pays, assets and the free spin feature by overriding base hooks, and adds no public entry
    /// point beyond those overrides, ReelHasFullBonusStack, RenderReelStuff and GetBonusStatsName.
    /// </summary>
    public class RomeAndEgyptSlotGame : TORVOVANFiveByFourSlotGame
    {
        /// <summary>
        /// Sub-state of this game; INITIAL_STATE is its only value and InitPreAssetVariables sets
        /// m_eSubGameState back to it.
        /// </summary>
        public enum RomeAndEgyptSlotGameStates
        {
            INITIAL_STATE = 0,
        }

        /// <summary>
        /// Passed with the bundle file name to PhantomAssetBundle.Init in InitAssetBundles. It is
        /// public and static, so it is shared by every instance and has to hold its value before
        /// that coroutine runs.
        /// </summary>
        public static int RomeAndEgyptBundleVersion = 1;

        protected RomeAndEgyptSlotGameStates m_eSubGameState = RomeAndEgyptSlotGameStates.INITIAL_STATE;
        
        /// <summary>
        /// Symbol ids 0 to 16 index animatingSymbols, iSymbolRank, symbolPays and the reel strips.
        /// Ids 0 to 2 are the three parts of the Caesar stack; on every strip they appear as a top,
        /// middle, bottom run in consecutive stops, and GetSymbolImageIndex reports each part as
        /// the wild.
        /// </summary>
        protected const int ROME_AND_EGYPT_SYMBOL_CAESAR_TOP    = 0;
        
        protected const int ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE = 1;

        protected const int ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM = 2;

        /// <summary>
        /// Ids 3 to 5 are the three Cleopatra parts, laid out on the strips and treated by
        /// GetSymbolImageIndex, ReelHasFullBonusStack and SetAllWinningSymbolsToAnimate the same
        /// way as the Caesar parts.
        /// </summary>
        protected const int ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP    = 3;

        protected const int ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE = 4;

        protected const int ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM = 5;

        /// <summary>
        /// Ids 6 to 15 are the paying symbols; InitSymbolPays gives ranks 0 to 7 to ids 6 to 13 in
        /// this order, and the dashboard shows ids 6 to 15 with mini icons 2 to 11.
        /// </summary>
        protected const int ROME_AND_EGYPT_SYMBOL_COLOSSEUM   = 6;

        protected const int ROME_AND_EGYPT_SYMBOL_PYRAMIDS    = 7;

        protected const int ROME_AND_EGYPT_SYMBOL_TEMPLE      = 8;

        protected const int ROME_AND_EGYPT_SYMBOL_SPHINX      = 9;

        protected const int ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES      = 10;
        
        protected const int ROME_AND_EGYPT_SYMBOL_HEADDRESS      = 11;

        protected const int ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD   = 12;

        protected const int ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE      = 13;

        protected const int ROME_AND_EGYPT_SYMBOL_GRAPES      = 14;

        protected const int ROME_AND_EGYPT_SYMBOL_PLUM      = 15;

        /// <summary>
        /// No reel strip contains the wild id. It reaches play through GetWildSymbol and through
        /// the stack parts that GetSymbolImageIndex maps to it. GetLastSymbol also returns it as
        /// the highest id.
        /// </summary>
        protected const int ROME_AND_EGYPT_SYMBOL_WILD       = 16;


        /// <summary>
        /// One more than the highest id, so it sizes animatingSymbols and becomes
        /// animatingSymbolCount; a new symbol needs this raised and its slot filled in both
        /// InitAnimatingTileMaps and InitAnimatingTileMapsOnFocus.
        /// </summary>
        protected const int ROME_AND_EGYPT_SYMBOL_COUNT      = 17;

        /// <summary>
        /// Copied into m_iNumberOfNormalPayCounterLoops by InitPreAssetVariables.
        /// </summary>
        private const int ROME_AND_EGYPT_NUMBER_OF_COUNTER_LOOPS = 4;
        /// <summary>
        /// Zero, copied into m_iNumberOfSmallPaySounds by InitPreAssetVariables.
        /// </summary>
        private const int ROME_AND_EGYPT_NUMBER_OF_SMALL_PAY_SOUNDS = 0;
        private const int ROME_AND_EGYPT_NUMBER_OF_BONUS_TRIGGERS = 0;

        /// <summary>
        /// Bonus ids stored in BonusInformation.iUniqueID and compared with GetCurrentBonusID.
        /// FS_SETUP is the animated intro queued in the base game, FREE_SPIN is the free spin round
        /// that follows it, and RETRIGGER is the notice queued when spins are added during free
        /// spins.
        /// </summary>
        protected const int ROME_AND_EGYPT_BONUS_FS_SETUP = 0;
        protected const int ROME_AND_EGYPT_BONUS_FREE_SPIN = 1;
        protected const int ROME_AND_EGYPT_BONUS_RETRIGGER = 2;

        /// <summary>
        /// The Symbols tile map from jsonData; every animatingSymbols entry and all twenty wild
        /// overlay sprites draw from it.
        /// </summary>
        protected PhantomTileMap    m_pStaticSymbolTilemap;

        protected PhantomTexture    m_pTransitionBlueOverlayTexture;

        protected PhantomSprite     m_pTransitionBlueOverlaySprite;

        /// <summary>
        /// Four frames cut from the quarters of the sphinx sheet. Their sprites play the free spin
        /// intro, and UpdateBonus waits for all four to finish before it sets m_bDoingFreeSpins.
        /// </summary>
        protected PhantomTexture[]  m_pTransitionSphinxTexture = new PhantomTexture[4];

        protected PhantomSprite[]   m_pTransitionSphinxSprite  = new PhantomSprite[4];

        protected PhantomTileMap    m_pFreeSpinStartButtonTilemap;

        protected PhantomSprite     m_pFreeSpinStartButtonSprite;

        protected PhantomTexture    m_pAwardedTexture;

        protected PhantomSprite     m_pAwardedSprite;

        protected PhantomTexture    m_pWinsDoubledTexture;

        protected PhantomSprite     m_pWinsDoubledSprite;

        /// <summary>
        /// Two textures for the free spin outro. TransitionOutOfFreeSpins moves sprite 0 up into
        /// sprite 1's position and fades sprite 1 in over it at the moment the reels are swapped.
        /// </summary>
        protected PhantomTexture[]  m_pTransitionColiseumTexture = new PhantomTexture[2];

        protected PhantomSprite[]   m_pTransitionColiseumSprite  = new PhantomSprite[2];

        /// <summary>
        /// One sprite per visible cell, indexed [reel, row - 1] for slot rows 1 to 4.
        /// RenderSymbolsLayer starts an animation on a cell where a Caesar or Cleopatra part is
        /// animating, RenderSymbolOverlayLayer draws them, and AdvanceWinningLines and
        /// PreSpinCleanUp hide them.
        /// </summary>
        protected PhantomSprite[,]  m_pWildOverlaySprite         = new PhantomSprite[5, 4];

        /// <summary>
        /// Tile maps for the 5, 10, 20 and 50 spin awards in that order; InitBonus shows entry
        /// reelCount - 2, so a run of two reels uses index 0 and a run of five uses index 3.
        /// </summary>
        protected PhantomTileMap[]  m_pFreeSpinSpinsAwardedTilemap =  new PhantomTileMap[4];

        protected PhantomSprite[]   m_pFreeSpinSpinsAwardedSprite  =  new PhantomSprite[4];

        /// <summary>
        /// Text sprite that RenderCreditAndBetInformation fills with m_iNumberOfFreeSpins and draws
        /// only during free spins.
        /// </summary>
        protected PhantomSprite     m_pFreeSpinsRemainTextSprite;

        /// <summary>
        /// Tile map, sprite and text sprite for the credits won display at the end of free spins;
        /// RenderGameOverlay updates them every frame but draws them only while m_bDoingFreeSpins
        /// is true.
        /// </summary>
        protected PhantomTileMap    m_pCreditsWonTilemap;

        protected PhantomSprite     m_pCreditsWonSprite;

        protected PhantomSprite     m_pCreditsWonTextSprite;

        /// <summary>
        /// Win meter fonts used during free spins. RenderCreditAndBetInformation picks one by the
        /// length of the win string, and bigWinText and m_pCreditsWonTextSprite use the large one.
        /// </summary>
        protected PhantomFont       winFSMeterSmallFont;

        protected PhantomFont       winFSMeterMediumFont;

        protected PhantomFont       winFSMeterLargeFont;

        /// <summary>
        /// Sheet of small icons; RenderDashboardInformationText draws one per symbol of the winning
        /// line it is showing.
        /// </summary>
        protected PhantomTileMap    m_pMiniSymbolTilemap;

        /// <summary>
        /// Samples created and loaded only in InitAssetBundles, so they stay null until that
        /// coroutine reaches them.
        /// </summary>
        protected PhantomSample     m_pSampleBase2Bonus;
        
        protected PhantomSample     m_pSampleBonusTally;
    
        protected PhantomSample     m_pSampleBonus2Base;

        /// <summary>
        /// One landing sound per reel, loaded under the names Trigger1 upwards.
        /// PlaySymbolLandingSound plays the entry for the reel that extends an unbroken run of
        /// bonus reels.
        /// </summary>
        protected PhantomSample[]   m_pSampleWildTrigger = new PhantomSample[TORVOVANSlotGame.MAX_REEL_COUNT];

        /// <summary>
        /// Anticipation sound: DoReelAnticipation fades it in, and HandleReelLandedEvent stops it
        /// on every reel landing.
        /// </summary>
        protected PhantomSample     m_pSampleCymroll;

        protected PhantomSample     m_pSampleJackpotSetup;

        protected PhantomSample     m_pSampleFreeSpinIntro;
        
        /// <summary>
        /// Bell played when the FS_SETUP bonus is triggered and when free spins are retriggered.
        /// </summary>
        protected PhantomSample     zBell;

        /// <summary>
        /// Atlas data built from the four RomeAndEgypt json files and their textures.
        /// InitPhantomTextures and InitPhantomTileMaps read it, so InitAssetBundles has to have
        /// finished before they run.
        /// </summary>
        private PhantomJSONData     jsonData;
        
        private Texture2D           gfxSymbolsSmallIcon;

        private Texture2D           gfxTransitionsBlueOverlay;

        private Texture2D           gfxTransitionsSphinx;

        /// <summary>
        /// Kept after loading so FlushAllTextures can call Flush on it; null until InitAssetBundles
        /// runs.
        /// </summary>
        private PhantomAssetBundle  bundle = null;

        public RomeAndEgyptSlotGame()
        {
        }

        public override void Awake()
        {
            base.Awake();
        }


        // Needed for Slot
        public override void Init()
        {
            // InitReelProbs indexes slotReels[0] to [4], so it has to follow InitReels;
            // SetSavedReels then runs on reels already given strips and random stops.
            base.Init();
            InitPaylineRenderer();
            InitSymbolPays();
            InitReels();
            InitReelProbs();
            SetSavedReels();
            InitBonusCoords();
        }


        protected override void InitRevInfo()
        {

            // Revision keyword text for this file; the next line logs GetLastRevInfo at TRIVIAL
            // debug level.
            revKeywordSubstitionIdString = "$Id: RomeAndEgyptSlotGame.cs 21473 2014-01-14 22:07:25Z devuser $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + this.GetLastRevInfo());
        }
        
        public override void InitPreAssetVariables()
        {
            // Runs before any asset loads, so this method sets only plain numbers and state.
            base.InitPreAssetVariables();
            m_eSubGameState = RomeAndEgyptSlotGameStates.INITIAL_STATE;
            this.animatingSymbolCount = ROME_AND_EGYPT_SYMBOL_COUNT;

            // Fifty paylines, all of them bet through m_iPaylinesBetCount, so the total bet is 50
            // times the bet per line; a bet per line of 2 gives the 100 that
            // RenderCreditAndBetInformation and UpdateGame report.
            m_iNumberOfPaylines = 50;
            // Six paycharts, matching the six payglass textures loaded in InitAssetBundles.
            m_iNumberOfPaycharts = 6;

            m_iPaylinesBetCount = 50;
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            
            // Zero symbol offset; TransitionOutOfFreeSpins sets the same zero offset again when
            // free spins end.
            SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0, 0));

            // This needs to be less than or equal to the number of small pay sounds available
            m_iNumberOfSmallPaySounds = ROME_AND_EGYPT_NUMBER_OF_SMALL_PAY_SOUNDS;

            // Counter loop count taken from the class constant, four.
            m_iNumberOfNormalPayCounterLoops = ROME_AND_EGYPT_NUMBER_OF_COUNTER_LOOPS;

            this.animatingSymbolCount = ROME_AND_EGYPT_SYMBOL_COUNT;
        }

        public override void AddInitAssetBundlesMethods()
        {
            // Adds the InitAssetBundles coroutine to InitCoroutineQueue after whatever the base
            // class adds; the coroutine marks its own end with EndInitCoroutine.
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(InitAssetBundles());
        }

        /// <summary>
        /// Coroutine that loads every texture and sample for this game from one asset bundle. It
        /// yields a frame while the bundle is not ready and once per atlas texture. It then builds
        /// jsonData from the four json names and their textures, loads the other textures and all
        /// samples, unloads the bundle and calls EndInitCoroutine. Everything that reads jsonData,
        /// the gfx fields or the samples depends on this coroutine having finished.
        /// </summary>
        IEnumerator InitAssetBundles()
        {
            bundle = new PhantomAssetBundle();
            bundle.Init("RomeAndEgypt.unity3d", RomeAndEgyptBundleVersion);
            
            // Polls once per frame until the bundle can be loaded from.
            while (bundle.ReadyForLoad() == false)
            {
                yield return null;
            }
                        
            // The same four names serve as texture names and json file names, so textureArray[k]
            // pairs with jsonFilenameArray[k] when jsonData.Load receives both arrays.
            string[] jsonFilenameArray = { "RomeAndEgypt0",
                               "RomeAndEgypt1",
                               "RomeAndEgypt2",
                               "RomeAndEgypt3" };

            Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
            
            // Loads one atlas texture per name into the matching slot of textureArray.
            for (int looper = 0; looper < jsonFilenameArray.Length; looper++)
            {
                textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper], string.Empty);
                // Yields after each texture, so the four loads are spread over four frames.
                yield return null;
            }
                        
            // jsonData is built only after all four textures exist, because Load takes them
            // together with the file names.
            jsonData = new PhantomJSONData();
            jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
            yield return null;

            // Base class texture fields for the base game and free spin reel plates, the case
            // buttons, and the help pages below.
            reelPlateTexture = bundle.Load<Texture2D>("Base_Reelplate", string.Empty);
            freeSpinReelPlateTexture = bundle.Load<Texture2D>("FreeSpins_Reelplate", string.Empty);

            caseButtonsTexture = bundle.Load<Texture2D>("CaseButtons", string.Empty);

            // Six help page textures, one for each paychart counted by m_iNumberOfPaycharts.
            payglass1Texture = bundle.Load<Texture2D>("Help_Page01", string.Empty);

            payglass2Texture = bundle.Load<Texture2D>("Help_Page02", string.Empty);

            payglass3Texture = bundle.Load<Texture2D>("Help_Page03", string.Empty);

            payglass4Texture = bundle.Load<Texture2D>("Help_Page04", string.Empty);

            payglass5Texture = bundle.Load<Texture2D>("Help_Page05", string.Empty);

            payglass6Texture = bundle.Load<Texture2D>("Help_WinLines100A", string.Empty);

            // Raw textures kept in gfx fields because later code wraps them directly instead of
            // going through jsonData: InitPhantomTileMaps uses the small icon sheet, and
            // InitPhantomTextures uses the overlay and sphinx sheets.
            gfxSymbolsSmallIcon = bundle.Load<Texture2D>("SmallSymbolsForInfoMeter", string.Empty);

            gfxTransitionsBlueOverlay = bundle.Load<Texture2D>("BlueOverlay", string.Empty);

            gfxTransitionsSphinx = bundle.Load<Texture2D>("Sphinx", string.Empty);

            // Sounds
            m_pSampleBase2Bonus = new PhantomSample();
            // Each sample is created and then loaded by name while the bundle is still open.
            m_pSampleBase2Bonus.LoadSound(bundle, "BASE_TO_BONUS_TRANSITION");

            m_pSampleBonusTally = new PhantomSample();
            m_pSampleBonusTally.LoadSound(bundle, "BONUS_TALLY");

            m_pSampleBonus2Base = new PhantomSample();
            m_pSampleBonus2Base.LoadSound(bundle, "BONUS_TO_BASE_TRANSITION");

            m_pSampleCymroll = new PhantomSample();
            m_pSampleCymroll.LoadSound(bundle, "CYMROLL");

            m_pSampleJackpotSetup = new PhantomSample();
            m_pSampleJackpotSetup.LoadSound(bundle, "JackpotSetup");

            m_pSampleFreeSpinIntro = new PhantomSample();
            m_pSampleFreeSpinIntro.LoadSound(bundle, "ROME_AND_EGYPT_FREESPIN_INTRO");

            // m_pSampleFreeSpinMusic is a base class field; GetFreeSpinMusicSoundFilename returns
            // it and TransitionOutOfFreeSpins fades it out.
            m_pSampleFreeSpinMusic = new PhantomSample();
            m_pSampleFreeSpinMusic.LoadSound(bundle, "ROME_AND_EGYPT_FREESPIN_MUSIC");

            zBell = new PhantomSample();
            zBell.LoadSound(bundle, "ZBELL_03a2");

            // One trigger sound per reel up to MAX_REEL_COUNT, named Trigger1 for reel 0, Trigger2
            // for reel 1, and so on.
            for (int looper = 0; looper < m_pSampleWildTrigger.Length; looper++)
            {
                m_pSampleWildTrigger[looper] = new PhantomSample();
                m_pSampleWildTrigger[looper].LoadSound(bundle,  "Trigger" + (looper + 1));
            }

            // Every Load in this coroutine comes before this call; the field still holds the
            // bundle for the Flush in FlushAllTextures.
            bundle.Unload();

            // Marks this coroutine finished in InitCoroutineQueue.
            InitCoroutineQueue.EndInitCoroutine();
        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            // Textures looked up in jsonData by name with a 1280 by 720 reference size, the same
            // size the tile maps use.
            m_pTransitionColiseumTexture[0] = new PhantomTexture(this.jsonData, "Coliseum00", 1280, 720);

            m_pTransitionColiseumTexture[1] = new PhantomTexture(this.jsonData, "Coliseum01", 1280, 720);

            m_pWinsDoubledTexture = new PhantomTexture(this.jsonData, "FreeSpins_AllWinDoubledText", 1280, 720);

            m_pAwardedTexture = new PhantomTexture(this.jsonData, "FreeSpins_AwardedText", 1280, 720);

            // Wrapped directly from the raw overlay texture with two scale factors rather than a
            // jsonData entry.
            m_pTransitionBlueOverlayTexture = new PhantomTexture(this.gfxTransitionsBlueOverlay, 0.5640625f, 0.65f);

            // The sphinx sheet is split into quarters by UV rectangles half as wide and half as
            // high: index 0 takes offset (0, 0), 1 takes (0.5, 0), 2 takes (0, 0.5) and 3 takes
            // (0.5, 0.5). All four use the same scale.
            m_pTransitionSphinxTexture[0] = new PhantomTexture(this.gfxTransitionsSphinx, 0.625f, 0.8333333f, new PhantomRect(0, 0, 0.500f, 0.500f));

            m_pTransitionSphinxTexture[1] = new PhantomTexture(this.gfxTransitionsSphinx, 0.625f, 0.8333333f, new PhantomRect(0.500f, 0, 0.500f, 0.500f));

            m_pTransitionSphinxTexture[2] = new PhantomTexture(this.gfxTransitionsSphinx, 0.625f, 0.8333333f, new PhantomRect(0, 0.500f, 0.500f, 0.500f));

            m_pTransitionSphinxTexture[3] = new PhantomTexture(this.gfxTransitionsSphinx, 0.625f, 0.8333333f, new PhantomRect(0.500f, 0.500f, 0.500f, 0.500f));
        }

        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();
            // Tile maps looked up in jsonData by name. The spin awards go in the order 5, 10, 20,
            // 50 that InitBonus indexes by reelCount - 2.
            m_pCreditsWonTilemap = new PhantomTileMap(this.jsonData, "CreditsWon", 1280, 720);
            m_pFreeSpinSpinsAwardedTilemap[0] = new PhantomTileMap(this.jsonData, "FreeSpins_5Free", 1280, 720);
            m_pFreeSpinSpinsAwardedTilemap[1] = new PhantomTileMap(this.jsonData, "FreeSpins_10Free", 1280, 720);
            m_pFreeSpinSpinsAwardedTilemap[2] = new PhantomTileMap(this.jsonData, "FreeSpins_20Free", 1280, 720);
            m_pFreeSpinSpinsAwardedTilemap[3] = new PhantomTileMap(this.jsonData, "FreeSpins_50Free", 1280, 720);
            m_pFreeSpinStartButtonTilemap = new PhantomTileMap(this.jsonData, "FreeSpins_StartBonus", 1280, 720);
            m_pStaticSymbolTilemap =        new PhantomTileMap(this.jsonData, "Symbols", 1280, 720);
            // The mini icon tile map is built from the raw small icon texture, scaled by
            // CONFIG_hdScaleX and CONFIG_hdScaleY; RenderDashboardInformationText draws tiles 0 to
            // 11 from it.
            m_pMiniSymbolTilemap =    new PhantomTileMap(this.gfxSymbolsSmallIcon, 0.75f * TORVOVANSlotGame.CONFIG_hdScaleX, 1.2f * TORVOVANSlotGame.CONFIG_hdScaleY, 30, 27, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, 1, 1, 512, 32);
        }

        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();

            // One entry per symbol id; all SYMBOL_COUNT slots must be filled because
            // RenderSymbolsLayer indexes this array with every symbol type a reel can show.
            animatingSymbols = new AnimatingTileMap[ROME_AND_EGYPT_SYMBOL_COUNT];
    
            // Each entry points at one tile of the Symbols map: Caesar parts use tiles 0 to 2,
            // Cleopatra parts 17 to 19, the other symbols 34 to 43, and the wild shares tile 0
            // with the Caesar top. The ranges between them, 3 to 16 and 20 to 33, are the ones
            // RenderSymbolsLayer plays on the wild overlay sprites.
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_CAESAR_TOP] =      new AnimatingTileMap(m_pStaticSymbolTilemap, null, 0,  0, 0, 30.0f);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE] =   new AnimatingTileMap(m_pStaticSymbolTilemap, null, 1,  0, 0, 30.0f);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM] =   new AnimatingTileMap(m_pStaticSymbolTilemap, null, 2,  0, 0, 30.0f);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP] =   new AnimatingTileMap(m_pStaticSymbolTilemap, null, 17, 0, 0, 30.0f);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE] =   new AnimatingTileMap(m_pStaticSymbolTilemap, null, 18, 0, 0, 30.0f);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM] =   new AnimatingTileMap(m_pStaticSymbolTilemap, null, 19, 0, 0, 30.0f);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_COLOSSEUM]    =   new AnimatingTileMap(m_pStaticSymbolTilemap, null, 34,  0, 0, 30.0f);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_PYRAMIDS]     =   new AnimatingTileMap(m_pStaticSymbolTilemap, null, 35,  0, 0, 30.0f);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_TEMPLE]       =   new AnimatingTileMap(m_pStaticSymbolTilemap, null, 36,  0, 0, 30.0f);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_SPHINX]       =   new AnimatingTileMap(m_pStaticSymbolTilemap, null, 37,  0, 0, 30.0f);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES]       =   new AnimatingTileMap(m_pStaticSymbolTilemap, null, 38,  0, 0, 30.0f);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_HEADDRESS]      =   new AnimatingTileMap(m_pStaticSymbolTilemap, null, 39,  0, 0, 30.0f);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD]   =   new AnimatingTileMap(m_pStaticSymbolTilemap, null, 40, 0, 0, 30.0f);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE]      =   new AnimatingTileMap(m_pStaticSymbolTilemap, null, 41,  0, 0, 30.0f);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_GRAPES]      =   new AnimatingTileMap(m_pStaticSymbolTilemap, null, 42,  0, 0, 30.0f);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_PLUM]      =   new AnimatingTileMap(m_pStaticSymbolTilemap, null, 43,  0, 0, 30.0f);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_WILD]      =   new AnimatingTileMap(m_pStaticSymbolTilemap, null, 0,  0, 0, 30.0f);
        }

        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();

            // Glyphs sit side by side in each font texture, and each rectangle starts where the
            // previous one ends. In the large font '$' covers 0 to 0.042, and ',' starts at 0.042
            // with width 0.0254, so '.' starts at 0.0674. Each digit is 0.0488 wide, about 50 of
            // the 1024 pixels, and 0.65 of the 128 pixel height.
            winFSMeterLargeFont = new PhantomFont(fontWinMeterDynamicFontL, 1024, 128);
            winFSMeterLargeFont.SetPixelPerScreenDimensions(1280.0f, 720.0f);
            winFSMeterLargeFont.AddCharacter('$', new PhantomRect(0.000f, 0, 0.042f, 0.650f));
            winFSMeterLargeFont.AddCharacter(',', new PhantomRect(0.042f, 0, 0.0254f, 0.650f));
            winFSMeterLargeFont.AddCharacter('.', new PhantomRect(0.0674f, 0, 0.0244f, 0.650f));            
            winFSMeterLargeFont.AddCharacter('0', new PhantomRect(0.0918f, 0, 0.0488f, 0.650f));
            winFSMeterLargeFont.AddCharacter('1', new PhantomRect(0.1406f, 0, 0.0488f, 0.650f));
            winFSMeterLargeFont.AddCharacter('2', new PhantomRect(0.1895f, 0, 0.0488f, 0.650f));
            winFSMeterLargeFont.AddCharacter('3', new PhantomRect(0.2383f, 0, 0.0488f, 0.650f));
            winFSMeterLargeFont.AddCharacter('4', new PhantomRect(0.2871f, 0, 0.0488f, 0.650f));
            winFSMeterLargeFont.AddCharacter('5', new PhantomRect(0.3359f, 0, 0.0488f, 0.650f));
            winFSMeterLargeFont.AddCharacter('6', new PhantomRect(0.3848f, 0, 0.0488f, 0.650f));
            winFSMeterLargeFont.AddCharacter('7', new PhantomRect(0.4336f, 0, 0.0488f, 0.650f));
            winFSMeterLargeFont.AddCharacter('8', new PhantomRect(0.4824f, 0, 0.0488f, 0.650f));
            winFSMeterLargeFont.AddCharacter('9', new PhantomRect(0.5313f, 0, 0.0488f, 0.650f));
            
            // The same layout in a texture half as wide. Each digit is 0.0508 of 512 pixels, about
            // 26 pixels, and the digits start at 0.1836 after '$', ',' and '.'.
            winFSMeterMediumFont = new PhantomFont(fontWinMeterDynamicFontM, 512, 128);
            winFSMeterMediumFont.SetPixelPerScreenDimensions(1280.0f, 720.0f);
            winFSMeterMediumFont.AddCharacter('$', new PhantomRect(0.000f, 0, 0.0840f, 0.650f));
            winFSMeterMediumFont.AddCharacter(',', new PhantomRect(0.0840f, 0, 0.0508f, 0.650f));
            winFSMeterMediumFont.AddCharacter('.', new PhantomRect(0.1348f, 0, 0.0488f, 0.650f));
            winFSMeterMediumFont.AddCharacter('0', new PhantomRect(0.1836f, 0, 0.0508f, 0.650f));
            winFSMeterMediumFont.AddCharacter('1', new PhantomRect(0.2344f, 0, 0.0508f, 0.650f));
            winFSMeterMediumFont.AddCharacter('2', new PhantomRect(0.2852f, 0, 0.0508f, 0.650f));
            winFSMeterMediumFont.AddCharacter('3', new PhantomRect(0.3359f, 0, 0.0508f, 0.650f));
            winFSMeterMediumFont.AddCharacter('4', new PhantomRect(0.3867f, 0, 0.0508f, 0.650f));
            winFSMeterMediumFont.AddCharacter('5', new PhantomRect(0.4375f, 0, 0.0508f, 0.650f));
            winFSMeterMediumFont.AddCharacter('6', new PhantomRect(0.4883f, 0, 0.0508f, 0.650f));
            winFSMeterMediumFont.AddCharacter('7', new PhantomRect(0.5391f, 0, 0.0508f, 0.650f));
            winFSMeterMediumFont.AddCharacter('8', new PhantomRect(0.5898f, 0, 0.0508f, 0.650f));
            winFSMeterMediumFont.AddCharacter('9', new PhantomRect(0.6406f, 0, 0.0508f, 0.650f));

            // The smallest texture, 256 pixels wide, so the fractions grow. Each digit is 0.0547
            // wide, about 14 pixels, and the digits start at 0.3672 after the wider '$', ',' and
            // '.' cells.
            winFSMeterSmallFont = new PhantomFont(fontWinMeterDynamicFontS, 256, 128);
            winFSMeterSmallFont.SetPixelPerScreenDimensions(1280.0f, 720.0f);
            winFSMeterSmallFont.AddCharacter('$', new PhantomRect(0.000f, 0, 0.168f, 0.650f));
            winFSMeterSmallFont.AddCharacter(',', new PhantomRect(0.168f, 0, 0.1016f, 0.650f));
            winFSMeterSmallFont.AddCharacter('.', new PhantomRect(0.2695f, 0, 0.0977f, 0.650f));
            winFSMeterSmallFont.AddCharacter('0', new PhantomRect(0.3672f, 0, 0.0547f, 0.650f));
            winFSMeterSmallFont.AddCharacter('1', new PhantomRect(0.4219f, 0, 0.0547f, 0.650f));
            winFSMeterSmallFont.AddCharacter('2', new PhantomRect(0.4766f, 0, 0.0547f, 0.650f));
            winFSMeterSmallFont.AddCharacter('3', new PhantomRect(0.5313f, 0, 0.0547f, 0.650f));
            winFSMeterSmallFont.AddCharacter('4', new PhantomRect(0.5859f, 0, 0.0547f, 0.650f));
            winFSMeterSmallFont.AddCharacter('5', new PhantomRect(0.6406f, 0, 0.0547f, 0.650f));
            winFSMeterSmallFont.AddCharacter('6', new PhantomRect(0.6953f, 0, 0.0547f, 0.650f));
            winFSMeterSmallFont.AddCharacter('7', new PhantomRect(0.7500f, 0, 0.0547f, 0.650f));
            winFSMeterSmallFont.AddCharacter('8', new PhantomRect(0.8047f, 0, 0.0547f, 0.650f));
            winFSMeterSmallFont.AddCharacter('9', new PhantomRect(0.8594f, 0, 0.0547f, 0.650f));
        }

        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();
            // Big win text uses the large free spin meter font, centred on both axes at screen
            // fractions 0.5004 across and 0.0917 down; InitPhantomTextsOnFocus sets the same font
            // again.
            bigWinText = new PhantomText(winFSMeterLargeFont);
            bigWinText.SetMiddleAligned();
            bigWinText.SetCenterAligned();
            bigWinText.SetAnchorPosition(0.50039065f * CONFIG_screenScaleX , 0.09166667f * CONFIG_screenScaleY);
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            // Every intro and outro sprite starts at fade level 0, so nothing shows until
            // InitBonus or TransitionOutOfFreeSpins queues its fades.
            m_pAwardedSprite = new PhantomSprite(m_pAwardedTexture);
            m_pAwardedSprite.SetMidPosition(0.5f * CONFIG_screenScaleX, 0.29027778f * CONFIG_screenScaleY);
            m_pAwardedSprite.SetFadeLevel(0.0f);

            m_pCreditsWonSprite = new PhantomSprite(m_pCreditsWonTilemap);
            m_pCreditsWonSprite.SetMidPosition(0.5f * CONFIG_screenScaleX, 0.19166666f * CONFIG_screenScaleY);
            m_pCreditsWonSprite.SetFadeLevel(0.0f);

            // All four award sprites share one position, since InitBonus makes at most one of them
            // visible.
            for (int looper = 0; looper < 4; looper++)
            {
                m_pFreeSpinSpinsAwardedSprite[looper] = new PhantomSprite(m_pFreeSpinSpinsAwardedTilemap[looper]);
                m_pFreeSpinSpinsAwardedSprite[looper].SetFadeLevel(0.0f);
                m_pFreeSpinSpinsAwardedSprite[looper].SetCurrentTile(0);

                m_pFreeSpinSpinsAwardedSprite[looper].SetMidPosition(0.5f * CONFIG_screenScaleX, 0.15138888f * CONFIG_screenScaleY);
            }

            // Empty text sprite filled each frame with the spins left; it uses the base large win
            // meter font rather than the free spin fonts.
            m_pFreeSpinsRemainTextSprite = new PhantomSprite("", winMeterLargeFont);

            m_pFreeSpinStartButtonSprite = new PhantomSprite(m_pFreeSpinStartButtonTilemap);
            m_pFreeSpinStartButtonSprite.SetFadeLevel(0.0f);
            m_pFreeSpinStartButtonSprite.SetMidPosition(0.5f * CONFIG_screenScaleX, 0.4625f * CONFIG_screenScaleY);

            // Text for the free spin total, set in TransitionOutOfFreeSpins and drawn just below
            // the credits won graphic.
            m_pCreditsWonTextSprite = new PhantomSprite("", winFSMeterLargeFont);
            m_pCreditsWonTextSprite.SetMidPosition(0.5f * CONFIG_screenScaleX, 0.22916667f * CONFIG_screenScaleY);

            m_pTransitionBlueOverlaySprite = new PhantomSprite(m_pTransitionBlueOverlayTexture);
            m_pTransitionBlueOverlaySprite.SetMidPosition(0.5f * CONFIG_screenScaleX, 0.35694444f * CONFIG_screenScaleY);
            m_pTransitionBlueOverlaySprite.SetFadeLevel(0.0f);

            m_pTransitionColiseumSprite[0] = new PhantomSprite(m_pTransitionColiseumTexture[0]);
            m_pTransitionColiseumSprite[1] = new PhantomSprite(m_pTransitionColiseumTexture[1]);
            m_pTransitionColiseumSprite[0].SetFadeLevel(0.0f);
            m_pTransitionColiseumSprite[1].SetFadeLevel(0.0f);


            // Sphinx frames are placed later by InitBonus, so only their sprites and zero fade are
            // set here.
            for (int looper = 0; looper < 4; looper++)
            {
                m_pTransitionSphinxSprite[looper] = new PhantomSprite(m_pTransitionSphinxTexture[looper]);
                m_pTransitionSphinxSprite[looper].SetFadeLevel(0.0f);
            }

            // Overlay sprite [reel, row] sits over slot row row + 1, since visible rows are
            // numbered from 1 while the array starts at 0.
            for (int looper = 0; looper < 5; looper++)
            {
                for (int looper2 = 0; looper2 < 4; looper2++)
                {
                    m_pWildOverlaySprite[looper, looper2] = new PhantomSprite(m_pStaticSymbolTilemap);
                    m_pWildOverlaySprite[looper, looper2].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(looper, looper2 + 1, this.m_eSlotType));
                    m_pWildOverlaySprite[looper, looper2].SetFadeLevel(0.0f);
                }
            }

            m_pWinsDoubledSprite = new PhantomSprite(m_pWinsDoubledTexture);
            m_pWinsDoubledSprite.SetMidPosition(0.5f * CONFIG_screenScaleX, 0.59583336f * CONFIG_screenScaleY);
            m_pWinsDoubledSprite.SetFadeLevel(0.0f);
        }

        public override void InitButtons()
        {
            base.InitButtons();
        }
        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();
        }

        // Classes inheriting from Slot MUST implement the following:
        public override void InitSymbolPays()
        {
            // iSymbolRank values are what SetPaylinePayout sends in SlotEventLinePay; this method
            // sets ranks 0 to 7 for ids 6 to 13 and does not set the others.
            base.InitSymbolPays();
            iSymbolRank[ROME_AND_EGYPT_SYMBOL_COLOSSEUM]           = 0;
            iSymbolRank[ROME_AND_EGYPT_SYMBOL_PYRAMIDS]     = 1;
            iSymbolRank[ROME_AND_EGYPT_SYMBOL_TEMPLE]       = 2;
            iSymbolRank[ROME_AND_EGYPT_SYMBOL_SPHINX]       = 3;
            iSymbolRank[ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES]       = 4;
            iSymbolRank[ROME_AND_EGYPT_SYMBOL_HEADDRESS]      = 5;
            iSymbolRank[ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD]   = 6;
            iSymbolRank[ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE]  = 7;

            // Each AddSymbolPay row holds five pays, and SetPaylinePayout reads them as
            // symbolPays[symbol, count - 1] times the bet per line. The wild row is zero except in
            // its last place, and SetPaylinePayout replaces the five-wild value anyway. The Caesar
            // and Cleopatra rows are all zero, so a line priced as one of those parts pays
            // nothing.
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_WILD, 0,  0,  0,  0,  500);
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_CAESAR_TOP,  0,  0,  0,  0,  0);
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE,  0,  0,  0,  0,  0);
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM,  0,  0,  0,  0,  0);
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP,  0,  0,  0,  0,  0);
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE,  0,  0,  0,  0,  0);
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM,  0,  0,  0,  0,  0);
            // The first two places are zero for every paying symbol. If the five places are counts
            // one to five, three Colosseums pay 15 times the bet per line and five pay 150.
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_COLOSSEUM,   0,  0,  15,  50,  150);
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_PYRAMIDS,   0,  0,  15,  50,  125);
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_TEMPLE,   0,  0,  15,  50,  100);
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_SPHINX,   0,  0,  ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES,  25,  100);
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES,   0,  0,  ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES,  25,  100);
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_HEADDRESS,   0,  0,  5,  15,  100);
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD,   0,  0,  5,  15,  100);
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE,   0,  0,  5,  15,  100);
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_GRAPES,   0,  0,  5,  15,  100);
            AddSymbolPay(ROME_AND_EGYPT_SYMBOL_PLUM,   0,  0,  5,  15,  100);
        }
        public override PhantomSample GetFreeSpinMusicSoundFilename()
        {
            // Returns the base music sample filled in InitAssetBundles.
            return m_pSampleFreeSpinMusic;
        }

        public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
        {
            // Only REEL_STOP has a sample; every other sound type, listed or not, returns null.
            switch(eSoundType)
            {
            case SoundTypes.INTRO:
                return null;
            case SoundTypes.LARGE_JACKPOT:
                return null;
            case SoundTypes.LEVER_PULL:
                return null;
            case SoundTypes.REEL_STOP:
                return this.reelStopSample;
            case SoundTypes.SMALL_JACKPOT:
                return null;
            default:
                return null;
            }
        }

        /// <summary>
        /// Empty, so this override releases no samples.
        /// </summary>
        public override void DeleteSounds()
        {
           
        }

        public override void Draw()
        {
            base.Draw();
        }

        //================SLOT FLOW CONFIGURATION================
        
        public override void InitReelProbs()
        {
            // Sets the five base game reel strips and picks a random starting stop on each.
            base.InitReelProbs();           

            // Strip for reel 0. Strips list symbol ids in stop order, and each Caesar or Cleopatra
            // entry is a consecutive top, middle, bottom run, so a whole stack can sit inside the
            // four visible rows. No strip contains the wild id.
            int[] reelStrip1 = {ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_CAESAR_TOP, ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE, ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM, ROME_AND_EGYPT_SYMBOL_GRAPES,
                                ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_PLUM,
                                ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_PYRAMIDS,
                                ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_SPHINX,
                                ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PLUM,
                                ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE,
                                ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_HEADDRESS,
                                ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_GRAPES,
                                ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD,
                                ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_GRAPES,
                                ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_CAESAR_TOP, ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE,
                                ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_COLOSSEUM,
                                ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD,
                                ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_GRAPES,
                                ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE,
                                ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_HEADDRESS};
            
            // Strip for reel 1, 125 stops.
            int[] reelStrip2 = {ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES,
                                ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_GRAPES,
                                ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_TEMPLE,
                                ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD,
                                ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES,
                                ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_HEADDRESS,
                                ROME_AND_EGYPT_SYMBOL_CAESAR_TOP, ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE, ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_PYRAMIDS,
                                ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD,
                                ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES,
                                ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD,
                                ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES,
                                ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD,
                                ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_HEADDRESS,
                                ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM, ROME_AND_EGYPT_SYMBOL_PLUM,
                                ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD,
                                ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_PYRAMIDS};

            // Strip for reel 2, 125 stops.
            int[] reelStrip3 = {ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_COLOSSEUM,
                                ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_HEADDRESS,
                                ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_SPHINX,
                                ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD,
                                ROME_AND_EGYPT_SYMBOL_CAESAR_TOP, ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE, ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_PLUM,
                                ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE,
                                ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_PLUM,
                                ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_HEADDRESS,
                                ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_HEADDRESS,
                                ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_TEMPLE,
                                ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_TEMPLE,
                                ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES,
                                ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_PLUM,
                                ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES,
                                ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_CAESAR_TOP, ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE, ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE,
                                ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_GRAPES};

            // Strip for reel 3, 125 stops.
            int[] reelStrip4 = {ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES,
                                ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_PLUM,
                                ROME_AND_EGYPT_SYMBOL_CAESAR_TOP, ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE, ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE,
                                ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP,
                                ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES,
                                ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_PYRAMIDS,
                                ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_CAESAR_TOP, ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE, ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_SPHINX,
                                ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_PLUM,
                                ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM, ROME_AND_EGYPT_SYMBOL_HEADDRESS,
                                ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_GRAPES,
                                ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_CAESAR_TOP, ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE, ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM, ROME_AND_EGYPT_SYMBOL_GRAPES,
                                ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD,
                                ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE,
                                ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_PYRAMIDS,
                                ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD,
                                ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_TEMPLE};

            // Strip for reel 4, 120 stops, the only strip shorter than 125.
            int[] reelStrip5 = {ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_CAESAR_TOP, ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE, ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_PLUM,
                                ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD,
                                ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_CAESAR_TOP, ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE, ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_GRAPES,
                                ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_COLOSSEUM,
                                ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_CAESAR_TOP, ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE, ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_SPHINX,
                                ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD,
                                ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_CAESAR_TOP,
                                ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE, ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_SPHINX,
                                ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_GRAPES,
                                ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_CAESAR_TOP, ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE,
                                ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE,
                                ROME_AND_EGYPT_SYMBOL_PLUM, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM, ROME_AND_EGYPT_SYMBOL_HEADDRESS, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_COLOSSEUM,
                                ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_PLUM,
                                ROME_AND_EGYPT_SYMBOL_TEMPLE, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES, ROME_AND_EGYPT_SYMBOL_CAESAR_TOP, ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE, ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM, ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD, ROME_AND_EGYPT_SYMBOL_SPHINX, ROME_AND_EGYPT_SYMBOL_HEADDRESS,
                                ROME_AND_EGYPT_SYMBOL_COLOSSEUM, ROME_AND_EGYPT_SYMBOL_GRAPES, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM, ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE, ROME_AND_EGYPT_SYMBOL_PYRAMIDS, ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES};

            // The length given to InitReelStrip and the bound given to Random.Range must both
            // equal the strip's element count. The int overload of Random.Range excludes its upper
            // bound, so reel 0 starts at a stop from 0 to 124. Editing a strip means changing both
            // numbers for that reel.
            slotReels[0].InitReelStrip(reelStrip1, 125);
            slotReels[0].SetReelPosition((int)(UnityEngine.Random.Range(0, 125)));

            slotReels[1].InitReelStrip(reelStrip2, 125);
            slotReels[1].SetReelPosition((int)(UnityEngine.Random.Range(0, 125)));

            slotReels[2].InitReelStrip(reelStrip3, 125);
            slotReels[2].SetReelPosition((int)(UnityEngine.Random.Range(0, 125)));

            slotReels[3].InitReelStrip(reelStrip4, 125);
            slotReels[3].SetReelPosition((int)(UnityEngine.Random.Range(0, 125)));
 
            // Reel 4 uses 120 for both numbers, so its starting stop is 0 to 119.
            slotReels[4].InitReelStrip(reelStrip5, 120);
            slotReels[4].SetReelPosition((int)(UnityEngine.Random.Range(0, 120)));

        }
        public override void InitFreeSpinReelProbs()
        {
            // Calls only the base class InitReelProbs; this class adds no free spin strips of its
            // own.
            base.InitReelProbs();            
        }
        public override int GetWildSymbol()
        {
            // The wild id; GetSymbolImageIndex returns it for every Caesar and Cleopatra part as
            // well.
            return ROME_AND_EGYPT_SYMBOL_WILD;
        }
        public override int GetScatterSymbol()
        {
            // No scatter: -1 matches no symbol id, so the scatter test in SetPaylinePayout passes
            // for every line.
            return -1;
        }
        public override int GetFreeSpinSymbol()
        {
            // No free spin symbol; free spins come from the count of bonus reels in
            // AddPrePayBonusRoundsToQueue.
            return -1;
        }
        public override int GetLastSymbol()
        {
            // The highest symbol id, 16.
            return ROME_AND_EGYPT_SYMBOL_WILD;
        }
        public override int GetSymbolCount()
        {
            return ROME_AND_EGYPT_SYMBOL_COUNT;
        }
        public override void UpdateFreeSpinsPayingOutState()
        {
            base.UpdateFreeSpinsPayingOutState();
        }

        public override bool SymbolHasSound(int symbol)
        {
            // No symbol has a sound of its own.
            return false;
        }
        public override void HandleReelLandedEvent(int reel, int row)
        {
            // Runs as each reel lands. The cymroll sound stops on every landing, and reels 0 up to
            // reel are then checked with ReelHasFullBonusStack, stopping at the first miss. If all
            // of them qualify and reel is below 4, anticipation starts on the next reel. For
            // example, if reels 0 and 1 both show a Caesar part when reel 1 lands, reel 2 gets
            // anticipation and the sound fades back in; a miss on reel 1 leaves reel 2 without it.
            base.HandleReelLandedEvent(reel, row);
            
            m_pSampleCymroll.Stop();

            bool isReelComplete = true;
            int reelCount = 0;

            for (int reelLooper = 0; isReelComplete && reelLooper <= reel; reelLooper++)
            {
                if (ReelHasFullBonusStack(reelLooper) )
                {
                    reelCount++;
                }
                else
                {
                    isReelComplete = false;
                }
            }

            if (isReelComplete && reel < 4)
            {
                DoReelAnticipation(reel + 1);
            }
        }
        
        public override void DoReelAnticipation(int reel)
        {
            base.DoReelAnticipation(reel);
            // Adds the cymroll fade-in over 250 ms to the base anticipation.
            m_pSampleCymroll.SetFadeIn(250.0f);
        }
        
        public override void PlaySymbolLandingSound(int reel, int row)
        {
            // Plays m_pSampleWildTrigger[reel] only when every reel from 0 up to and including
            // reel passes ReelHasFullBonusStack, the same unbroken-run test as the bonus count.
            // The loop stops at the first reel that fails, and the sound plays only on the pass
            // for reel itself, so reel 2 completing a run of three plays Trigger3. The row
            // argument is not read.
            bool isReelComplete = true;

            for (int reelLooper = 0; isReelComplete && reelLooper <= reel; reelLooper++)
            {
                if (ReelHasFullBonusStack(reelLooper))
                {
                    if (reelLooper == reel)
                        this.m_pSampleWildTrigger[reel].Play();
                }
                else
                {
                    isReelComplete = false;
                }
            }
        }

        public override float GetNorvaTixDuration(int reel)
        {
            // Adds 1500 ms to the base duration for this reel whenever bDoingAnticipation is set.
            float spinDuration = base.GetNorvaTixDuration(reel);

            if (bDoingAnticipation == true)
            {
                spinDuration += 1500.0f;
            }

            return spinDuration;
        }
        
        public override int GetMultiplierForPayout()
        {
            // Every line win during free spins is doubled: SetPaylinePayout multiplies creditsWon
            // by this value and by m_iPowerMultiplier.
            if (m_bDoingFreeSpins)
            {
                return 2;
            }

            return 1;
        }

        // Returns true if the reel shows a wild or any part of the Caesar or Cleopatra stacks
        public bool ReelHasFullBonusStack(int reel)
        {


            // A wild anywhere the count covers decides the answer before the stack parts are
            // checked.
            if (this.GetNumberOfSymbolsOnReel(reel, GetWildSymbol(), false) >= 1)
            {
                return true;
            }

            // hasColiseum and hasPyramids record Caesar parts and Cleopatra parts respectively.
            // Either alone returns true, so one part in any row is enough; a reel showing only the
            // Caesar bottom still counts.
            bool hasColiseum = false;
            bool hasPyramids = false;

            if (this.GetNumberOfSymbolsOnReel(reel, ROME_AND_EGYPT_SYMBOL_CAESAR_TOP,    false) > 0 ||
                this.GetNumberOfSymbolsOnReel(reel, ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE, false) > 0 ||
                this.GetNumberOfSymbolsOnReel(reel, ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM, false) > 0)
            {
                hasColiseum = true;
            }

            if (this.GetNumberOfSymbolsOnReel(reel, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP, false) > 0 ||
                this.GetNumberOfSymbolsOnReel(reel, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE, false) > 0 ||
                this.GetNumberOfSymbolsOnReel(reel, ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM, false) > 0)
            {
                hasPyramids = true;
            }

            if (hasColiseum)
            {
                return true;
            }


            if (hasPyramids)
            {
                return true;
            }


            return false;
        }

		/// <summary>
		/// Maps a bonus id to a stats label. Only ROME_AND_EGYPT_BONUS_FREE_SPIN has one; FS_SETUP,
		/// RETRIGGER and any other id return an empty string.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case RomeAndEgyptSlotGame.ROME_AND_EGYPT_BONUS_FREE_SPIN:
                {
                    return "Free Spins";
                }
            }
            
            return string.Empty;
        }

        // All bonus games must call this function before the Slot class will recognize them
        public override void InitBonusTriggered()
        {
            // Only the FS_SETUP bonus rings the bell and calls SetFreeSpinWinOffset. The win meter
            // in RenderCreditAndBetInformation and UpdateGame branches on bHasFreeSpinWinOffset,
            // and UpdateTransitionOutOfFreeSpinMode clears the offset when free spins end.
            if (GetCurrentBonusID() == ROME_AND_EGYPT_BONUS_FS_SETUP)
            {
                this.zBell.Play();
                SetFreeSpinWinOffset();
            }
        }
        // Function which starts the setup of all the animations for each individual bonus game
        public override void InitBonus()
        {
            // Builds the free spin intro as a timeline of queued sprite actions measured from one
            // base time. With insta spins on, the animation is skipped: free spins start at once
            // and CheckPayoutStatus is called directly.
            if (GetCurrentBonusID() == ROME_AND_EGYPT_BONUS_FS_SETUP)
            {
                if (bInstaSpinsEnabled)
                {
                    m_bDoingFreeSpins = true;
                    CheckPayoutStatus();
                    return;
                }

                // Hides the credits won display and rewinds it to tile 0.
                m_pCreditsWonSprite.SetFadeLevel(0.0f);
                m_pCreditsWonTextSprite.SetFadeLevel(0.0f);
                m_pCreditsWonSprite.SetCurrentTile(0);

                // All intro times below are offsets in milliseconds from this moment.
                float baseTime = PhantomUtil.PhantomGetTimeMS();

                // Sphinx frame 0 starts below the screen at y 1.18 and rises to 0.4347 in about
                // 333 ms. It fades out from 1000 ms over 200 ms, and a 1333 ms dummy action keeps
                // it busy for the whole sequence. At the same centre, frame 3 shows from 333 to
                // 660 ms, frame 2 from 500 to 800 ms and frame 1 from 533 to 1000 ms.
                m_pTransitionSphinxSprite[0].SetMidPosition(0.5f * CONFIG_screenScaleX, 1.1805556f * CONFIG_screenScaleY);
                m_pTransitionSphinxSprite[0].SetFadeLevel(1.0f);
                m_pTransitionSphinxSprite[0].QueueMove(baseTime, new PhantomPoint(0.5f * CONFIG_screenScaleX, 0.4347222f * CONFIG_screenScaleY), 333.33f);
                m_pTransitionSphinxSprite[0].QueueFade(baseTime + 1000.0f, 0.0f, 200.0f); 
                m_pTransitionSphinxSprite[0].QueueDummyAction(baseTime, 1333.33f);
                m_pTransitionSphinxSprite[1].SetMidPosition(0.5f * CONFIG_screenScaleX, 0.4347222f * CONFIG_screenScaleY);
                m_pTransitionSphinxSprite[1].SetFadeLevel(0.0f);
                m_pTransitionSphinxSprite[1].QueueFade(baseTime + 533.33f, 0.0f, 1.0f, 216.66f);
                m_pTransitionSphinxSprite[1].QueueFade(baseTime + 750.0f, 1.0f, 0.0f, 250.0f);
                m_pTransitionSphinxSprite[2].SetMidPosition(0.5f * CONFIG_screenScaleX, 0.4347222f * CONFIG_screenScaleY);
                m_pTransitionSphinxSprite[2].SetFadeLevel(0.0f);
                m_pTransitionSphinxSprite[2].QueueFade(baseTime + 500.0f, 0.0f, 1.0f, 160.0f);
                m_pTransitionSphinxSprite[2].QueueFade(baseTime + 660.0f, 1.0f, 0.0f, 140.0f);
                m_pTransitionSphinxSprite[3].SetMidPosition(0.5f * CONFIG_screenScaleX, 0.4347222f * CONFIG_screenScaleY);
                m_pTransitionSphinxSprite[3].SetFadeLevel(0.0f);
                m_pTransitionSphinxSprite[3].QueueFade(baseTime + 333.3f, 0.0f, 1.0f, 166.7f);
                m_pTransitionSphinxSprite[3].QueueFade(baseTime + 500.0f, 1.0f, 0.0f, 160.0f);

                // The blue overlay fades from 0 to 0.6 over the same 1333 ms the sphinx sequence
                // lasts.
                m_pTransitionBlueOverlaySprite.SetFadeLevel(0.0f);
                m_pTransitionBlueOverlaySprite.QueueFade(baseTime, 0.0f, 0.6f, 1333.33f);

                // Everything after this starts when the sphinx sequence ends, 1333 ms in.
                baseTime += 1333.33f;

                m_pFreeSpinStartButtonSprite.SetFadeLevel(0.0f);
                // The start button fades in over 125 ms and plays tiles 0 to 9; once it reaches
                // tile 9, UpdateBonus loops it over tiles 4 to 9.
                m_pFreeSpinStartButtonSprite.QueueFade(baseTime, 0.0f, 1.0f, 125.0f);
                m_pFreeSpinStartButtonSprite.QueueTileMapAnimation(baseTime, 0, 9, 16.0f);

                // Counts the unbroken run of qualifying reels from reel 0 with the same rule as
                // AddPrePayBonusRoundsToQueue, so the award picture matches the spins granted. For
                // example, if reels 0, 1 and 2 qualify and reel 3 does not, reelCount is 3 even
                // when reel 4 qualifies.
                bool isReelComplete = true;
                int reelCount = 0;

                for (int reelLooper = 0; isReelComplete && reelLooper < 5; reelLooper++)
                {
                    if (ReelHasFullBonusStack(reelLooper))
                    {
                        reelCount++;
                    }
                    else
                    {
                        isReelComplete = false;
                    }
                }

                // A reelCount of 2 to 5 shows award sprite reelCount - 2, for 5, 10, 20 or 50
                // spins, and any other count shows none. The chosen sprite's queue is cleared
                // before it plays tiles 0 to 7, and UpdateBonus restarts it each time its queue
                // empties.
                switch(reelCount)
                {
                    case 2:
                        m_pFreeSpinSpinsAwardedSprite[0].ClearActionsQueue();
                        m_pFreeSpinSpinsAwardedSprite[0].QueueTileMapAnimation(baseTime, 0, 7, 16.0f);
                        m_pFreeSpinSpinsAwardedSprite[0].QueueDummyAction(baseTime + 1000, 500.0f);
                        m_pFreeSpinSpinsAwardedSprite[0].SetFadeLevel(1.0f);
                        break;
                    case 3:
                        m_pFreeSpinSpinsAwardedSprite[1].ClearActionsQueue();
                        m_pFreeSpinSpinsAwardedSprite[1].QueueTileMapAnimation(baseTime, 0, 7, 16.0f);
                        m_pFreeSpinSpinsAwardedSprite[1].QueueDummyAction(baseTime + 1000, 500.0f);
                        m_pFreeSpinSpinsAwardedSprite[1].SetFadeLevel(1.0f);
                        break;
                    case 4:
                        m_pFreeSpinSpinsAwardedSprite[2].ClearActionsQueue();
                        m_pFreeSpinSpinsAwardedSprite[2].QueueTileMapAnimation(baseTime, 0, 7, 16.0f);
                        m_pFreeSpinSpinsAwardedSprite[2].QueueDummyAction(baseTime + 1000, 500.0f);
                        m_pFreeSpinSpinsAwardedSprite[2].SetFadeLevel(1.0f);
                        break;
                    case 5:
                        m_pFreeSpinSpinsAwardedSprite[3].ClearActionsQueue();
                        m_pFreeSpinSpinsAwardedSprite[3].QueueTileMapAnimation(baseTime, 0, 7, 16.0f);
                        m_pFreeSpinSpinsAwardedSprite[3].SetFadeLevel(1.0f);
                        break;
                }


                // The awarded caption pops in from 10 percent scale, overshoots to 108 percent in
                // 267 ms and settles at 100 percent 230 ms later.
                m_pAwardedSprite.SetFadeLevel(1.0f);
                m_pAwardedSprite.SetScale(0.100f);
                m_pAwardedSprite.QueueScale(baseTime, 0.1f, 1.08f, 267.0f);
                m_pAwardedSprite.QueueScale(baseTime + 267.0f, 1.08f, 1.0f, 230.0f);

                // The wins doubled caption fades in from 167 to 467 ms after the base time,
                // alongside a 500 ms dummy action. HandleInput accepts a click only after this
                // sprite's queued actions have finished.
                m_pWinsDoubledSprite.SetFadeLevel(0.0f);
                m_pWinsDoubledSprite.QueueFade(baseTime + 167.0f, 0.0f, 1.0f, 300.0f);
                m_pWinsDoubledSprite.QueueDummyAction(baseTime, 500.0f);

                // The coliseum sprites stay hidden during the intro; only the outro uses them.
                m_pTransitionColiseumSprite[0].SetFadeLevel(0.0f);
                m_pTransitionColiseumSprite[1].SetFadeLevel(0.0f);

                // Intro music fades in over one second while the base-to-bonus sound plays;
                // HandleInput fades the intro music out when the player starts.
                m_pSampleFreeSpinIntro.SetFadeIn(1000.0f);
                m_pSampleBase2Bonus.Play();
            }
        }

        // Function which updates the internal state of all bonus games
        public override void UpdateBonus()
        {
            
            if (GetCurrentBonusID() == RomeAndEgyptSlotGame.ROME_AND_EGYPT_BONUS_FS_SETUP)
            {
                // During FS_SETUP, m_bDoingFreeSpins is set once all four sphinx sprites have
                // finished their queued actions. From then on the render methods switch to the
                // free spin reel plate, meters and messages. The check repeats on every update, so
                // the flag is set again each frame after that.
                bool spheonixComplete = true;
                for (int looper = 0; looper < 4; looper++)
                {
                    if (m_pTransitionSphinxSprite[looper].ActionsComplete() == false)
                    {
                        spheonixComplete = false;
                    }
                }

                if (spheonixComplete)
                {
                    m_bDoingFreeSpins = true;

                }

                // The button must be fully faded in, idle and on its last tile, 9. It then loops
                // tiles 4 to 9, so tiles 0 to 3 are seen only on the first pass.
                if (m_pFreeSpinStartButtonSprite.GetFadeLevel() == 1.0f &&
                    m_pFreeSpinStartButtonSprite.ActionsComplete() &&
                    m_pFreeSpinStartButtonSprite.GetCurrentTile() == 9)
                {
                    m_pFreeSpinStartButtonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 4, 9, 16.0f);
                }

                // Only the award sprite made visible in InitBonus has fade level 1, so only it
                // replays tiles 2 to 7, with a 500 ms hold starting 1000 ms later, each time its
                // queue empties. Once HandleInput fades it out, the fade test stops the loop.
                for (int looper = 0; looper < 4; looper++)
                {
                    if (m_pFreeSpinSpinsAwardedSprite[looper].GetFadeLevel() == 1.0f &&
                        m_pFreeSpinSpinsAwardedSprite[looper].ActionsComplete())
                    {
                        m_pFreeSpinSpinsAwardedSprite[looper].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 2, 7, 16.0f);
                        m_pFreeSpinSpinsAwardedSprite[looper].QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 1000, 500.0f);
                    }
                }
            }
            else if (GetCurrentBonusID() == RomeAndEgyptSlotGame.ROME_AND_EGYPT_BONUS_RETRIGGER)
            {
                
                // The retrigger notice has no animation of its own; CheckPayoutStatus is called on
                // each update while it is the current bonus.
                CheckPayoutStatus();
            }
        }

        // Function which updates all the rendering for bonus games 
        public override void RenderBonusRound()
        {
            // Bonus rounds reuse the full reel render pass, so the intro sprites appear through
            // RenderGameOverlay at the end of it.
            RenderReelStuff();
        }
        /// <summary>
        /// Empty and without a base call, so this class resets nothing per spin.
        /// </summary>
        public override void ResetSpinBasedVariables()
        {
        }
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
        {
            // Counts the unbroken run of reels from reel 0 that pass ReelHasFullBonusStack; a run
            // of 0 or 1 queues nothing. Two or more start free spins in the base game or add spins
            // during free spins. The base game queues the FS_SETUP intro and the FREE_SPIN round
            // on GetRelevantTaskQueue(), while a retrigger queues its notice on pQueue.
            bool isReelComplete = true;
            int reelCount = 0;

            for (int reelLooper = 0; isReelComplete && reelLooper < 5; reelLooper++)
            {
                if (ReelHasFullBonusStack(reelLooper))
                {
                    reelCount++;
                }
                else
                {
                    isReelComplete = false;
                }
            }

            // Base game trigger. For example, if reels 0 to 3 qualify and reel 4 does not,
            // reelCount is 4, the intro is queued and the round grants 20 spins.
            if (reelCount >= 2 && m_bDoingFreeSpins == false)
            {
                BonusInformation bonus = new BonusInformation();

                // The intro hides the HUD and shows no payline info; it shows its trigger for 3000
                // ms, or 1 ms with insta spins.
                bonus.bHideHUDItems = true;
                bonus.bNeedsToShowPaylineInfo = false;
                bonus.eTaskType = BonusRoundTasks.BONUS;
                bonus.iUniqueID = RomeAndEgyptSlotGame.ROME_AND_EGYPT_BONUS_FS_SETUP;
                bonus.fTimeToShowTriggered = 3000.0f;

                if (bInstaSpinsEnabled == true)
                {
                    bonus.fTimeToShowTriggered = 1.000f;
                }

                bonus.fTimeToTransitionOutOf = 0.0f;

                // The bonus line highlights specific positions rather than a payline. Its symbols
                // of interest come from the same left-to-right run: on each qualifying reel, every
                // row from 1 to the row count whose GetSymbolImageIndex is the wild, which covers
                // real wilds and every Caesar and Cleopatra part. The loop breaks at the first
                // reel that fails.
                bonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                bonus.line.AddWinningSymbol(ROME_AND_EGYPT_SYMBOL_CAESAR_TOP);
                bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                for (int i = 0; i < TORVOVANSlotGame.MAX_REEL_COUNT; i++)
                {
                    if (ReelHasFullBonusStack(i))
                    {
                        for (int j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; j++)
                        {
                            if (GetSymbolImageIndex(i, j) == GetWildSymbol())
                            {
                                bonus.line.AddSymbolOfInterest(i, j);
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                    
                AddBonusToQueue(bonus, GetRelevantTaskQueue());

                // The free spin round shows the HUD and payline info; it shows its trigger for 0
                // ms and takes 3000 ms to transition out, or 1 ms with insta spins.
                BonusInformation freeSpinRound = new BonusInformation();

                freeSpinRound.bHideHUDItems = false;
                freeSpinRound.bNeedsToShowPaylineInfo = true;
                freeSpinRound.eTaskType = BonusRoundTasks.FREE_SPINS;
                freeSpinRound.iUniqueID = RomeAndEgyptSlotGame.ROME_AND_EGYPT_BONUS_FREE_SPIN;
                freeSpinRound.fTimeToShowTriggered = 0;
                freeSpinRound.fTimeToTransitionOutOf = 3000.0f;

                if (bInstaSpinsEnabled)
                {
                    freeSpinRound.fTimeToTransitionOutOf = 1.000f;
                }

                // Spin counts by run length: 2 gives 5, 3 gives 10, 4 gives 20 and 5 gives 50. The
                // counting loop stops at reel 4 and this branch needs at least 2, so exactly one
                // case matches.
                switch (reelCount)
                {
                    case 2:
                        freeSpinRound.iFreeSpinCount = 5;
                        break;
                    case 3:
                        freeSpinRound.iFreeSpinCount = 10;
                        break;
                    case 4:
                        freeSpinRound.iFreeSpinCount = 20;
                        break;
                    case 5:
                        freeSpinRound.iFreeSpinCount = 50;
                        break;
                }
                    
                // m_iNumberOfFreeSpins takes the same count, so the meter in
                // RenderCreditAndBetInformation shows it as soon as free spins are flagged.
                m_iNumberOfFreeSpins = freeSpinRound.iFreeSpinCount;
                freeSpinRound.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                // Same winning symbol and positions of interest as the intro bonus, found by the
                // same run.
                freeSpinRound.line.AddWinningSymbol(ROME_AND_EGYPT_SYMBOL_CAESAR_TOP);
                freeSpinRound.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                for (int i = 0; i < TORVOVANSlotGame.MAX_REEL_COUNT; i++)
                {
                    if (ReelHasFullBonusStack(i))
                    {
                        for (int j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; j++)
                        {
                            if (GetSymbolImageIndex(i, j) == GetWildSymbol())
                            {
                                freeSpinRound.line.AddSymbolOfInterest(i, j);
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                    
                AddBonusToQueue(freeSpinRound, GetRelevantTaskQueue());
            }
            else if (reelCount >= 2 && m_bDoingFreeSpins == true)
            {
                // Retrigger during free spins: the bell rings and spins are added to the running
                // count from the same 5, 10, 20, 50 table; for example, three qualifying reels add
                // 10 to whatever remains.
                zBell.Play();
                switch (reelCount)
                {
                    case 2:
                        this.AdjustNumberOfFreeSpins(5, true);
                        break;
                    case 3:
                        this.AdjustNumberOfFreeSpins(10, true);
                        break;
                    case 4:
                        this.AdjustNumberOfFreeSpins(20, true);
                        break;
                    case 5:
                        this.AdjustNumberOfFreeSpins(50, true);
                        break;
                }
                
                // A short notice bonus lasting 1000 ms, or 1 ms with insta spins. Unlike the base
                // trigger it sets no winning symbol or paybox colour, only the positions of
                // interest.
                BonusInformation freeSpinRetrigger = new BonusInformation();

                freeSpinRetrigger.bHideHUDItems = false;
                freeSpinRetrigger.bNeedsToShowPaylineInfo = false;
                freeSpinRetrigger.eTaskType = BonusRoundTasks.BONUS;
                freeSpinRetrigger.iUniqueID = RomeAndEgyptSlotGame.ROME_AND_EGYPT_BONUS_RETRIGGER;
                freeSpinRetrigger.fTimeToShowTriggered = 1000.0f;

                if (bInstaSpinsEnabled == true)
                {
                    freeSpinRetrigger.fTimeToShowTriggered = 1.000f;
                }

                for (int i = 0; i < TORVOVANSlotGame.MAX_REEL_COUNT; i++)
                {
                    if (ReelHasFullBonusStack(i))
                    {
                        for (int j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; j++)
                        {
                            if (GetSymbolImageIndex(i, j) == GetWildSymbol())
                            {
                                freeSpinRetrigger.line.AddSymbolOfInterest(i, j);
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                freeSpinRetrigger.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                // Broadcasts a special slot event with arguments 0 and 1 before the notice is
                // queued.
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
                AddBonusToQueue(freeSpinRetrigger, pQueue);
            }
        }

        /// <summary>
        /// Empty: every bonus in this game is queued by AddPrePayBonusRoundsToQueue.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
        {
        }


        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            int looper = 0;

            // Clips all intro and outro sprites to screen fractions 0.1875 to 0.8125 across and
            // about 0.0167 to 0.85 down, so the sphinx and coliseum start positions far below stay
            // hidden until those sprites move up.
            DrawUtils.SetClipRect(new PhantomRect(0.1875f * CONFIG_screenScaleX, 0.016666668f * CONFIG_screenScaleY, 0.625f * CONFIG_screenScaleX, 0.83333334f * CONFIG_screenScaleY)); //3:4 

            // Each sprite is updated before it is drawn, so its queued actions advance once per
            // frame. Draw order sets the stacking, and the sphinx and coliseum frames are drawn
            // last, on top of everything else in this pass.
            m_pTransitionBlueOverlaySprite.Update();
            m_pTransitionBlueOverlaySprite.Draw();
            m_pFreeSpinStartButtonSprite.Update();
            m_pFreeSpinStartButtonSprite.Draw();
            m_pAwardedSprite.Update();
            m_pAwardedSprite.Draw();


            for (looper = 0; looper < 4; looper++)
            {
                m_pFreeSpinSpinsAwardedSprite[looper].Update();
                m_pFreeSpinSpinsAwardedSprite[looper].Draw();
            }

            
            m_pWinsDoubledSprite.Update();
            m_pWinsDoubledSprite.Draw();

            // The credits won sprites are updated every frame even while hidden so their queued
            // actions keep time, but they are drawn only during free spins;
            // TransitionOutOfFreeSpins starts them while m_bDoingFreeSpins is still true.
            m_pCreditsWonTextSprite.Update();
            m_pCreditsWonSprite.Update();

            if (m_bDoingFreeSpins)
            {
                m_pCreditsWonSprite.Draw();
                m_pCreditsWonTextSprite.Draw();
            }

            for (looper = 0; looper < 4; looper++)
            {
                m_pTransitionSphinxSprite[looper].Update();
                m_pTransitionSphinxSprite[looper].Draw();
            }

            for (looper = 0; looper < 2; looper++)
            {
                m_pTransitionColiseumSprite[looper].Update();
                m_pTransitionColiseumSprite[looper].Draw();
            }

            // Removes the clip so later drawing is not confined to it.
            DrawUtils.UnSetClipRect();
        }

        //  This function causes each symbol that will be part of the win animation to start animating
        public override void SetAllWinningSymbolsToAnimate()
        {
            // Every symbol goes idle first, so only the current line's symbols animate.
            SetAllSymbolsState(SymbolStates.IDLE);

            int paylineLooper;
            int animLooper;
            SlotSymbolPosition pos = new SlotSymbolPosition(0, 0);

            // A negative index means no line is selected, and everything stays idle.
            if (m_iCurrentWinningLineIndex >= 0)
            {
                WinningLineInfo line = currentWinningLines[m_iCurrentWinningLineIndex];

                if (line.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                {
                    // Walks the line from reel 0 for winningSymbolCount reels, using the payline
                    // shape to find the row on each reel. A symbol animates if it is the line's
                    // winning type, a wild, or any Caesar or Cleopatra part, so stack parts on a
                    // line animate with it.
                    for (paylineLooper = 0; paylineLooper < line.winningSymbolCount; paylineLooper++)
                    {
                        animLooper = SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).paylineIndexes[paylineLooper];
                        int reelSymbol = slotReels[paylineLooper].GetReelSymbol(animLooper);

                        if (line.IsWinningSymbolType(reelSymbol) ||
                            reelSymbol == GetWildSymbol() ||
                            reelSymbol == ROME_AND_EGYPT_SYMBOL_CAESAR_TOP ||
                            reelSymbol == ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE ||
                            reelSymbol == ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM ||
                            reelSymbol == ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP ||
                            reelSymbol == ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE ||
                            reelSymbol == ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM)
                        {
                            this.slotReels[paylineLooper].SetSymbolToAnimate(animLooper);
                        }
                    }
                }
                else if (line.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    // Bonus lines list exact positions, filled in AddPrePayBonusRoundsToQueue, and
                    // each one animates.
                    for (int i = 0; i < line.GetSymbolsOfInterestCount(); i++)
                    {
                        pos = line.GetSymbolOfInterest(i);
                        slotReels[pos.reel].SetSymbolToAnimate(pos.row);
                    }
                }
            }
        }
        public override void AdvanceWinningLines()
        {
            // When the shown line changes, every wild overlay has its queue cleared and is hidden
            // at once, so an overlay started for the previous line does not stay on screen.
            base.AdvanceWinningLines();

            for (int reelLooper = 0; reelLooper < 5; reelLooper++)
            {
                for (int rowLooper = 0; rowLooper < 4; rowLooper++)
                {
                    this.m_pWildOverlaySprite[reelLooper, rowLooper].ClearActionsQueue();
                    this.m_pWildOverlaySprite[reelLooper, rowLooper].SetFadeLevel(0.0f);
                }
            }
        }
        /// <summary>
        /// Prices one payline from its symbols in reel order and records a winning line if it pays.
        /// It extends a run from the first symbol, letting wilds stand in where WildsCountForSymbol
        /// allows, then compares the symbol pay with the pay for the leading wilds and keeps the
        /// larger. The result is multiplied by GetMultiplierForPayout and m_iPowerMultiplier, so
        /// free spins double it.
        /// </summary>
        public override void SetPaylinePayout(PhantomArrayList<int> paylineSymbols, int payline)
        {
            WinningLineInfo winLine = new WinningLineInfo();
            long linePay = 0;
            // adjWildCount is the run length with wilds included, wildCount counts only the wilds
            // before the run switches to a real symbol, and isWild marks that a wild took part.
            int adjWildCount = 1;
            int wildCount = 0;
            int isWild = 0;
            int trueSymbol = paylineSymbols.First();

            // A wild first symbol starts the wild count; trueSymbol may later switch to the first
            // non-wild that wilds can stand for.
            if (SymbolIsWild(trueSymbol))
            {
                wildCount = 1;
                isWild = 1;
            }

            // Example: wild, wild, Grapes, Grapes, Plum. The second wild matches trueSymbol, so
            // adjWildCount and wildCount become 2. Grapes takes over as trueSymbol if
            // WildsCountForSymbol allows, making adjWildCount 3, the next Grapes makes it 4, and
            // Plum ends the run. Wilds after the switch add to adjWildCount but not to wildCount.
            for (int symbolLooper = 1; symbolLooper < paylineSymbols.Size(); symbolLooper++)
            {
                if (paylineSymbols[symbolLooper] == trueSymbol)
                {
                    adjWildCount++;
                    if (SymbolIsWild(trueSymbol))
                    {
                        wildCount++;
                        isWild = 1;
                    }
                }
                else if (SymbolIsWild(paylineSymbols[symbolLooper]) && WildsCountForSymbol(trueSymbol))
                {
                    adjWildCount++;
                    isWild = 1;
                }
                else if (SymbolIsWild(trueSymbol) && WildsCountForSymbol(paylineSymbols[symbolLooper]))
                {
                    trueSymbol = paylineSymbols[symbolLooper];
                    adjWildCount++;
                    isWild = 1;
                }
                else
                {
                    break;
                }
            }

            // symbolToPayOut starts as the run symbol and becomes the wild if the wild pay is
            // larger; its rank goes into SlotEventLinePay.
            int symbolToPayOut = trueSymbol;
            if (trueSymbol != GetScatterSymbol())
            {
                long wildPay = 0;
                long symbolPay = 0;
                // A run made only of wilds has no symbol pay. Otherwise the pay is the table entry
                // for the run length times the bet per line, scaled by GetWildMultiplier when a
                // wild took part; that returns 1 in this class.
                if (SymbolIsWild(trueSymbol) == false)
                {
                    symbolPay = symbolPays[trueSymbol, adjWildCount - 1] * m_iBetPerLine;
                    if (isWild == 1)
                    {
                        symbolPay = symbolPay * this.GetWildMultiplier(paylineSymbols, adjWildCount);
                    }
                }

                if (wildCount != 0)
                {
                    // Wild pay uses only the leading wild count. The whole window of five reels by
                    // rows 1 to 4 is then scanned for Caesar and Cleopatra parts, regardless of
                    // this line's shape.
                    wildPay = symbolPays[GetWildSymbol(), wildCount - 1] * m_iBetPerLine;

                    bool hasCaesar = false;
                    bool hasCleopatra = false;
                    for (int reelLooper = 0; reelLooper < 5; reelLooper++)
                    {
                        for (int rowLooper = 1; rowLooper <= 4; rowLooper++)
                        {
                            if (slotReels[reelLooper].GetReelSymbol(rowLooper) == ROME_AND_EGYPT_SYMBOL_CAESAR_TOP ||
                                slotReels[reelLooper].GetReelSymbol(rowLooper) == ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE ||
                                slotReels[reelLooper].GetReelSymbol(rowLooper) == ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM)
                            {
                                hasCaesar = true;
                            }
                            else if (slotReels[reelLooper].GetReelSymbol(rowLooper) == ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP ||
                                     slotReels[reelLooper].GetReelSymbol(rowLooper) == ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE ||
                                     slotReels[reelLooper].GetReelSymbol(rowLooper) == ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM)
                            {
                                hasCleopatra = true;
                            }
                        }
                    }

                    // When exactly one character is in view, its middle part is added as an extra
                    // winning symbol; when both or neither are in view, none is added.
                    if (hasCaesar && !hasCleopatra)
                    {
                        winLine.AddWinningSymbol(ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE);
                    }
                    if (!hasCaesar && hasCleopatra)
                    {
                        winLine.AddWinningSymbol(ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE);
                    }

                    // Five wilds pay 250 times the bet per line when both characters are visible
                    // and 500 times it otherwise. This replaces the table value computed above.
                    if (wildCount == 5)
                    {
                        if (hasCaesar && hasCleopatra)
                        {
                            wildPay = 250 * m_iBetPerLine;
                        }
                        else
                        {
                            wildPay = 500 * m_iBetPerLine;
                        }
                    }

                    // WildMultiplierAffectsWildPayouts decides whether GetWildMultiplier, which
                    // returns 1 here, also scales the wild pay.
                    if (this.WildMultiplierAffectsWildPayouts())
                    {
                        wildPay = wildPay * this.GetWildMultiplier(paylineSymbols, wildCount);
                    }
                }

               
                // The larger pay wins, and ties go to the symbol. Example: five wilds with both
                // characters in view give 250 times the bet per line against a symbol pay of 0, so
                // the wild pay is taken with a count of 5.
                if (wildPay > symbolPay)
                {
                    linePay = (int)wildPay;
                    winLine.AddWinningSymbol(this.GetWildSymbol());
                    winLine.winningSymbolCount = wildCount;
                    symbolToPayOut = this.GetWildSymbol();
                }
                else if (symbolPay > 0)
                {
                    linePay = (int)symbolPay;
                    winLine.AddWinningSymbol(trueSymbol);
                    winLine.winningSymbolCount = adjWildCount;
                }
            }

            // Only paying lines are recorded. Example: a symbol pay of 15 times a bet per line of
            // 2 is 30; during free spins with a power multiplier of 1, creditsWon is 60.
            if (linePay > 0)
            {
                winLine.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
                winLine.paylineIndex = payline;
                winLine.creditsWon = linePay * this.GetMultiplierForPayout() * m_iPowerMultiplier;
                winLine.text = ("Line " + (payline + 1).ToString() + " Paid:" + PhantomSlotUtil.GetCreditsString(winLine.creditsWon, this.m_eCurrentDenomination, SlotGame.CONFIG_usingCredits == false, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine));
                winLine.payboxColor = SlotUtilityFunctions.GetPaylineColor(payline, m_eSlotType, m_iNumberOfPaylines);

                SlotEventDispatcher.Broadcast(new SlotEventLinePay(this.iSymbolRank[symbolToPayOut], winLine.winningSymbolCount, m_bDoingFreeSpins));
                AddWinningLine(winLine);
            }
        }

        public override void PreSpinCleanUp()
        {
            base.PreSpinCleanUp();
            //Hack to get the overlay symbols to stop showing when there in free spins
            for (int reelLooper = 0; reelLooper < 5; reelLooper++)
            {
                for (int rowLooper = 0; rowLooper < 4; rowLooper++)
                {
                    // Each overlay fades to 0 over 250 ms from the moment the next spin is
                    // prepared.
                    this.m_pWildOverlaySprite[reelLooper, rowLooper].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250.0f);

                }
            }
        }
        
        public override void InitFreeSpinsTriggered()
        {
            // Starts the timer that UpdateFreeSpinsTriggeredState compares with
            // fTimeToShowTriggered.
            this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }

        public override bool SymbolAnimatesOnSecondLayer(int symbolType)
        {
            // Returning false means RenderSymbolsLayer draws every animating symbol through
            // RenderSymbolAnimation in its own pass.
            return false;
        }

        public override void HandleInput()
        {
            base.HandleInput();
            // A mouse button release during the FS_SETUP intro, after the wins doubled caption has
            // finished its queued actions, dismisses the intro. The captions, start button, award
            // sprites and blue overlay fade out over 250 ms, payout status is checked, the intro
            // music fades out and the free spin music starts. The new fade keeps the caption busy
            // for 250 ms, so a release within that time is ignored.
            if ((Input.GetMouseButtonUp(0)) &&
                GetCurrentBonusID() == RomeAndEgyptSlotGame.ROME_AND_EGYPT_BONUS_FS_SETUP &&
                m_pWinsDoubledSprite.ActionsComplete() == true)
            {
                m_pWinsDoubledSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250.0f);
                m_pAwardedSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250.0f);
                m_pFreeSpinStartButtonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250.0f);

                for (int looper = 0; looper < 4; looper++)
                {
                    m_pFreeSpinSpinsAwardedSprite[looper].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250.0f);
                }

                m_pTransitionBlueOverlaySprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250.0f);

                CheckPayoutStatus();
                m_pSampleFreeSpinIntro.SetFadeOut(250.0f);
                StartFreeSpinMusic();
            }
        }
        public override int GetWildMultiplier(PhantomArrayList<int> paylineSymbols, int winningSymbolCount)
        {
            // Returns 1, so both multiplications by this value in SetPaylinePayout leave the pay
            // unchanged.
            return 1;
        }
        
        public override void RenderSymbolOverlayLayer()
        {
            // Updates and draws all twenty wild overlay sprites at their fixed cell positions;
            // hidden ones sit at fade level 0.
            for (int reelLooper = 0; reelLooper < 5; reelLooper++)
            {
                for (int rowLooper = 0; rowLooper < 4; rowLooper++)
                {
                    this.m_pWildOverlaySprite[reelLooper, rowLooper].Update();
                    this.m_pWildOverlaySprite[reelLooper, rowLooper].Draw();
                }
            }
        }

        public override void UpdateFreeSpinsTriggeredState()
        {
            // Waits until the time since InitFreeSpinsTriggered exceeds fTimeToShowTriggered of
            // the last bonus on m_CurrentBonusStack. The FREE_SPIN round queued by this class uses
            // 0, so when it is last the wait ends on the first update after any time has passed.
            if (PhantomUtil.PhantomGetTimeMS() - this.m_fStateUpdateTimer > this.m_CurrentBonusStack.Last().fTimeToShowTriggered)
            {
                // Free spins then begin: payouts state, idle symbols, cleared lines, saved reels,
                // the flag set and the started event broadcast; m_bShownAllWinningPaylines is set
                // and both timers restart from now.
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                SetAllSymbolsState(SymbolStates.IDLE);
                ClearWinningLines();
                SetSavedReels();
                m_bDoingFreeSpins = true;
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());

                m_bShownAllWinningPaylines = true;

                this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
     
        }

        public void RenderReelStuff()
        {
            // Draws the whole slot in a fixed back-to-front order, reel plate first and game
            // overlay last. The wild overlays follow the symbols so they cover them, and paylines,
            // meters and the game overlay cover both.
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

        public override void RenderSymbolsLayer()
        {
            // Draws rows 0 to 5 of each of the five reels. Rows 1 to the row count can animate;
            // every other row, and every symbol that is not animating, is drawn from
            // animatingSymbols, clipped to the reel window.
            int i = 0;
            int j = 0;

            float midX = 0;
            float midY = 0;

            RenderTransform renderInfo = new RenderTransform();

            
            for (i = 0; i < 5; i++)
            {
                for (j = 0; j < 6; j++)
                {
                    // Reel fade sets the alpha from elapsed time: while fading in it is elapsed
                    // time over fFadeLength, and while fading out it is 1 minus that, so 125 ms
                    // into a 250 ms fade gives 0.5 either way. The clamp below keeps a fade that
                    // has run past its length at 0 or 1.
                    if (this.slotReels[i].iFadeState == ReelFadeStates.INVISIBLE ||
                       this.slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.INVISIBLE)
                    {
                        continue;
                    }
                    else if (this.slotReels[i].iFadeState == ReelFadeStates.FADE_IN)
                    {
                        renderInfo.color.a = (PhantomUtil.PhantomGetTimeMS() - this.slotReels[i].fFadeTimer) / slotReels[i].fFadeLength;
                    }
                    else if (this.slotReels[i].iFadeState == ReelFadeStates.FADE_OUT)
                    {
                        renderInfo.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - this.slotReels[i].fFadeTimer) / slotReels[i].fFadeLength;
                    }
                    else
                    {
                        renderInfo.color.a = 1.0f;
                    }

                    if (renderInfo.color.a > 1.0f)
                    {
                        renderInfo.color.a = 1.0f;
                    }
                    else if (renderInfo.color.a < 0.0f)
                    {
                        renderInfo.color.a = 0.0f;
                    }

                    PhantomPoint midPoint = SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType);

                    midX = midPoint.x;
                    // fCurrentYOffset moves each symbol with its reel's scroll.
                    midY = midPoint.y + this.slotReels[i].fCurrentYOffset;

                    // Only rows 1 to the row count animate, which keeps j - 1 within the overlay
                    // array's rows 0 to 3 as long as the row count is at most 4.
                    if (this.slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING &&
                       (j >= 1 && j <= SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType)))
                    {
                        if (SymbolAnimatesOnSecondLayer(this.slotReels[i].slotSymbolTypes[j]) == false)
                        {
                            RenderSymbolAnimation(this.slotReels[i].slotSymbolTypes[j], i, j);
                        }

                        // A Caesar part starts its overlay with a 250 ms fade-in and tiles 3 to 16
                        // of the Symbols map, the end tile given by the value of
                        // ROME_AND_EGYPT_SYMBOL_WILD. The 2025 ms dummy action (135 times 15)
                        // keeps the sprite busy, so the ActionsComplete check stops this from
                        // being queued again every frame.
                        if (this.slotReels[i].GetReelSymbol(j) == ROME_AND_EGYPT_SYMBOL_CAESAR_TOP || this.slotReels[i].GetReelSymbol(j) == ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE
                            || this.slotReels[i].GetReelSymbol(j) == ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM)
                        {
                            //reel[i] , row[j-1]
                            if (m_pWildOverlaySprite[i, j - 1].ActionsComplete() == true) //fix wild symbol in position where symbol animation has to start, at the same time as reel lands.
                            {
                                m_pWildOverlaySprite[i, j - 1].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 250.0f);
                                m_pWildOverlaySprite[i, j - 1].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 3, ROME_AND_EGYPT_SYMBOL_WILD, 15.0f);
                                m_pWildOverlaySprite[i, j - 1].QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 135.0f * 15.0f);
                            }
                        }

                        // A Cleopatra part does the same with tiles 20 to 33.
                        if (this.slotReels[i].GetReelSymbol(j) == ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP || this.slotReels[i].GetReelSymbol(j) == ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE 
                            || this.slotReels[i].GetReelSymbol(j) == ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM)
                        {
                            //reel[i] , row[j-1]
                            if (m_pWildOverlaySprite[i, j - 1].ActionsComplete() == true) //fix wild symbol in position where symbol animation has to start, at the same time as reel lands.
                            {
                                m_pWildOverlaySprite[i, j - 1].QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 250.0f);
                                m_pWildOverlaySprite[i, j - 1].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 20, 33, 15.0f);
                                m_pWildOverlaySprite[i, j - 1].QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 135.0f * 15.0f);
                            }
                        }
                    }
                    else
                    {
                        // Non-animating symbols are clipped to the reels rectangle, so anything
                        // outside the reel window, including symbols moved by the scroll offset,
                        // is cut off.
                        DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
                        this.animatingSymbols[this.slotReels[i].slotSymbolTypes[j]].DrawMid(midX, midY, false, renderInfo);
                        DrawUtils.UnSetClipRect();
                    }
                }
            }
        }


        public override void RenderCreditAndBetInformation()
        {
            
            // Credit and bet text positions differ by a few thousandths of CONFIG_shiftX between
            // free spins and the base game.
            if (m_bDoingFreeSpins == true)
            {
                creditsText.SetAnchorPosition(new PhantomPoint(0.434375f * CONFIG_shiftX, 0.80833334f * CONFIG_screenScaleY));
            }
            else
            {
                creditsText.SetAnchorPosition(new PhantomPoint(0.4375f * CONFIG_shiftX, 0.80777776f * CONFIG_screenScaleY));
            }

            creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, this.m_eCurrentDenomination, SlotGame.CONFIG_usingCredits == false, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine));
            creditsText.Draw();

            if (m_bDoingFreeSpins == true)
            {
                betText.SetAnchorPosition(new PhantomPoint(0.56875f * CONFIG_shiftX, 0.80833334f * CONFIG_screenScaleY));
            }
            else
            {
                betText.SetAnchorPosition(new PhantomPoint(0.56421876f * CONFIG_shiftX, 0.80777776f * CONFIG_screenScaleY));
            }

            RenderTransform renderTransform = new RenderTransform();

            renderTransform.xScale = 0.8f;
            // Total bet is bet per line times lines bet, for example 2 times 50 gives 100, drawn
            // at 80 percent width.
            betText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount, this.m_eCurrentDenomination, SlotGame.CONFIG_usingCredits == false, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine));
            betText.Draw(renderTransform);

            // The win animation advances one frame every 33.3 ms through frames 0 to 33 and then
            // wraps. On the first loop the alpha rises with the frame, so frame 16 draws at about
            // 0.48; later loops draw at full opacity.
            if (bShowingWinAnimation == true)
            {
                if (PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 33.3f)
                {
                    currentWinAnimFrame++;

                    if (currentWinAnimFrame > 33)
                    {
                        currentWinAnimFrame = 0;                        
                        bWinAnimFirstLoop = false;
                    }

                    lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
                }

                if (bWinAnimFirstLoop == true)
                {
                    RenderTransform renderInfo = new RenderTransform();
                    renderInfo.color.a = (currentWinAnimFrame * 1.0f) / 33.0f;
                    m_pWinAnimationTilemap.DrawMid(currentWinAnimFrame, winAnimDrawRect.Center(), renderInfo);
                }
                else
                {
                    m_pWinAnimationTilemap.DrawMid(currentWinAnimFrame, winAnimDrawRect.Center());
                }
            }
            else
            {
                // With no win animation the coin spray is told to stop each frame; it is updated
                // and drawn either way.
                miniCoinSpraySprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
            }


            miniCoinSpraySprite.Update();
            miniCoinSpraySprite.Draw();

            // The win meter shows the base win or the free spin total, with iFreeSpinWinOffset
            // added when bHasFreeSpinWinOffset is set. UpdateGame picks the same amount for
            // SlotEventDashInfo, so the two branches need to change together.
            string creditsString = "";
            if (bHasFreeSpinWinOffset == false)
            {
                if (m_bDoingFreeSpins == false)
                {
                    creditsString = PhantomSlotUtil.GetCreditsString((int)m_iWinAmount, this.m_eCurrentDenomination, SlotGame.CONFIG_usingCredits == false, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
                }
                else
                {
                    creditsString = PhantomSlotUtil.GetCreditsString((int)m_i64FreeSpinWinAmount, this.m_eCurrentDenomination, SlotGame.CONFIG_usingCredits == false, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
                }
            }
            else
            {
                if (m_bDoingFreeSpins == false)
                {
                    creditsString = PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset, this.m_eCurrentDenomination, SlotGame.CONFIG_usingCredits == false, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
                }
                else
                {
                    creditsString = PhantomSlotUtil.GetCreditsString((int)(iFreeSpinWinOffset + m_i64FreeSpinWinAmount), this.m_eCurrentDenomination, SlotGame.CONFIG_usingCredits == false, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
                }
            }
            // Font by string length: up to 4 characters large, 5 or 6 medium, more than 6 small; a
            // 5-character string such as 1,250 uses the medium font.
            if (creditsString.Length <= 4)
            {
                winText.SetFont(winMeterLargeFont);
            }
            else if (creditsString.Length <= 6)
            {
                winText.SetFont(winMeterMediumFont);
            }
            else
            {
                winText.SetFont(winMeterSmallFont);
            }
            // During free spins, while credits remain to pay out, the free spin fonts replace
            // these by the same length rule; with nothing left to pay out, only strings over 6
            // characters switch to the small free spin font.
            if (m_bDoingFreeSpins)
            {
                if (this.m_i64CreditsToPayout > 0)
                {
                    if (creditsString.Length <= 4)
                    {
                        winText.SetFont(winFSMeterLargeFont);
                    }
                    else if (creditsString.Length <= 6)
                    {
                        winText.SetFont(winFSMeterMediumFont);
                    }
                    else
                    {
                        winText.SetFont(winFSMeterSmallFont);
                    }
                }
                else if (creditsString.Length > 6)
                {
                    winText.SetFont(winFSMeterSmallFont);
                }
            }
            winText.SetAnchorPosition(new PhantomPoint(0.71054685f * CONFIG_shiftX, 0.7857778f * CONFIG_screenScaleY));
            winText.SetText(creditsString);
            winText.Draw();

           
            // Spins remaining are drawn only during free spins, rebuilt from m_iNumberOfFreeSpins
            // each frame.
            if (m_bDoingFreeSpins == true)
            {
                this.m_pFreeSpinsRemainTextSprite.SetText(("" + this.m_iNumberOfFreeSpins) + "");
                this.m_pFreeSpinsRemainTextSprite.SetMidPosition(0.294222f * CONFIG_shiftX, 0.7857778f * CONFIG_screenScaleY);
                this.m_pFreeSpinsRemainTextSprite.Update();
                this.m_pFreeSpinsRemainTextSprite.Draw();
            }

            
        }

        // Function which renders the reel plate layer, this reelPlate is the decorative reelPlate behinde all the reels which conceals symbols in the slot. 
        public override void RenderReelPlateLayer()
        {
            // The base plate layer is drawn first, then this game's plate on top of it: the free
            // spin plate while m_bDoingFreeSpins is set, the base plate otherwise.
            base.RenderReelPlateLayer();
            RenderTransform renderTransform = new RenderTransform();


            if (m_bDoingFreeSpins == true)
            {
                freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), renderTransform);
            }
            else
            {
                reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType), renderTransform);
            }
        }
    
        public override void RenderDashboardInformationText()
        {
            if (!m_bDoingFreeSpins)
            {
                // Outside free spins, draws the first denomination graphic whose value equals the
                // current denomination.
                for (int i = 0; i < ROME_AND_EGYPT_SYMBOL_COUNT; i++)
                {
                    if (m_eCurrentDenomination == denomValues[i])
                    {
                        torvovan5x4Atlas.Draw(denomDrawRects[i], denomUVRects[i], null);
                        break;
                    }
                }
            }
            
            // Message priority: a shown winning line, then the trigger states, then the base game
            // spinning message, then the free spin message, then empty; the CONGRATULATIONS check
            // below overrides all of them while the credits won display is fully visible during
            // free spins.
            SetMessagePosition(0.49f * CONFIG_shiftX, 0.745f * CONFIG_screenScaleY);
            if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
            {
                SetMessageText("Pays " + PhantomSlotUtil.GetCreditsString(currentWinningLines[m_iCurrentWinningLineIndex].creditsWon, 
                               this.m_eCurrentDenomination, SlotGame.CONFIG_usingCredits == false, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine),
                               currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);

                
                // Mini icon index per symbol: any Caesar part and the wild use 0, any Cleopatra
                // part uses 1, and ids 6 to 15 use 2 to 11; a symbol not listed leaves -1.
                int symbolImageToDraw = -1;
                switch (currentWinningLines[m_iCurrentWinningLineIndex].GetWinningSymbol())
                {
                    case ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP:
                    {
                        symbolImageToDraw = 1;
                    } break;
                    case ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE:
                    {
                        symbolImageToDraw = 1;
                    } break;
                    case ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM:
                    {
                        symbolImageToDraw = 1;
                    } break;
                    case ROME_AND_EGYPT_SYMBOL_CAESAR_TOP:
                    {
                        symbolImageToDraw = 0;
                    } break;
                    case ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE:
                    {
                        symbolImageToDraw = 0;
                    } break;
                    case ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM:
                    {
                        symbolImageToDraw = 0;
                    } break;
                    case ROME_AND_EGYPT_SYMBOL_COLOSSEUM:
                    {
                        symbolImageToDraw = 2;
                    } break;
                    case ROME_AND_EGYPT_SYMBOL_PYRAMIDS:
                    {
                        symbolImageToDraw = 3;
                    } break;
                    case ROME_AND_EGYPT_SYMBOL_TEMPLE:
                    {
                        symbolImageToDraw = 4;
                    } break;
                    case ROME_AND_EGYPT_SYMBOL_SPHINX:
                    {
                        symbolImageToDraw = 5;
                    } break;
                    case ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES:
                    {
                        symbolImageToDraw = 6;
                    } break;
                    case ROME_AND_EGYPT_SYMBOL_HEADDRESS:
                    {
                        symbolImageToDraw = 7;
                    } break;
                    case ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD:
                    {
                        symbolImageToDraw = 8;
                    } break;
                    case ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE:
                    {
                        symbolImageToDraw = 9;
                    } break;
                    case ROME_AND_EGYPT_SYMBOL_GRAPES:
                    {
                        symbolImageToDraw = 10;
                    } break;
                    case ROME_AND_EGYPT_SYMBOL_PLUM:
                    {
                        symbolImageToDraw = 11;
                    } break;
                    case ROME_AND_EGYPT_SYMBOL_WILD:
                    {
                        symbolImageToDraw = 0;
                    } break;
                }

                // One icon per winning symbol, starting at 0.4 of CONFIG_shiftX and stepping 0.024
                // to the right. With three symbols the last one sits at 0.4 times CONFIG_shiftX
                // plus 0.048, and the message then starts 0.05 of CONFIG_shiftX past it.
                float midX = 0;
                for (int symbolLooper = 0; symbolLooper < currentWinningLines[m_iCurrentWinningLineIndex].winningSymbolCount; symbolLooper++)
                {
                    midX = 0.4f * CONFIG_shiftX + (symbolLooper * 0.024f);
                    this.m_pMiniSymbolTilemap.DrawMid(symbolImageToDraw, midX, 0.745f * CONFIG_screenScaleY);
                }
                SetMessagePosition(midX + 0.05f * CONFIG_shiftX, 0.745f * CONFIG_screenScaleY);
            }
            else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                SetMessageText("Bonus Trigger", new PhantomColor(1, 1, 1, 1));
            }
            else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                SetMessageText("Bonus Trigger", new PhantomColor(1, 1, 1, 1));
            }
            else if (m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
            {
                SetMessageText("Playing " + PhantomSlotUtil.GetCreditsString(this.m_iBetPerLine, this.m_eCurrentDenomination, SlotGame.CONFIG_usingCredits == false, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine) +
                               " Credits Per Line. Good Luck!", new PhantomColor(1, 1, 1, 1));
            }
            else if (m_bDoingFreeSpins)
            {
                SetMessageText("Playing Bonus Feature. Good Luck!", new PhantomColor(1, 1, 1, 1));
            }
            else
            {
                SetMessageText("", new PhantomColor(1, 1, 1, 1));
            }
            
            if (this.m_pCreditsWonSprite.GetFadeLevel() == 1.0f && m_bDoingFreeSpins == true)
            {
                SetMessageText("CONGRATULATIONS!", new PhantomColor(1, 1, 1, 1));
            }
            // Stroke text and centre text are both drawn at 75 percent scale.
            RenderTransform renderTransform = new RenderTransform();
            renderTransform.globalScale = 0.75f;
            this.torvovanMessageStrokeText.Draw(renderTransform);
            torvovanMessageCenterText.Draw(renderTransform);
        }

        public override void TransitionOutOfFreeSpins()
        {
            // Starts the outro timeline and sets the TRANSITION_OUT_OF_FREE_SPINS state, and
            // UpdateTransitionOutOfFreeSpinMode finishes it. With insta spins on, only the text,
            // sounds and positions are set and no sprite animations are queued.
            SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0, 0));
            skittleRenderer.SetDrawRectOffsetL(0, 0);
            skittleRenderer.SetDrawRectOffsetR(0, 0);
            if (bInstaSpinsEnabled == false)
            {
                m_pCreditsWonSprite.SetFadeLevel(1.0f);
                // The credits won graphic plays tiles 0 to 9 now and fades out 8000 ms later over
                // 133 ms.
                m_pCreditsWonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 9, 15.0f, 15, 5, 5, PhantomSpriteInterpolationCurveTypes.NONE, 0.0f, 0.0f);
                m_pCreditsWonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 8000.0f, 1.0f, 0.0f, 133.0f);

            }
            
            m_pCreditsWonTextSprite.SetFadeLevel(0.0f);
            // The total shown is the free spin win plus iFreeSpinWinOffset when an offset is set,
            // the same sum the win meter uses; the text fades in 750 ms from now.
            if (bHasFreeSpinWinOffset == true)
            {
                m_pCreditsWonTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + this.iFreeSpinWinOffset, this.m_eCurrentDenomination, SlotGame.CONFIG_usingCredits == false, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine));
            }
            else
            {
                m_pCreditsWonTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, this.m_eCurrentDenomination, SlotGame.CONFIG_usingCredits == false, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine));
            }
            
            if (bInstaSpinsEnabled == false)
            {
                m_pCreditsWonTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 750.0f, 0.0f, 1.0f, 250.0f);
            }

            // Free spin music fades out over 750 ms if it is playing, while the tally sound fades
            // in; UpdateTransitionOutOfFreeSpinMode fades the tally out.
            if (m_pSampleFreeSpinMusic != null && m_pSampleFreeSpinMusic.IsPlaying() == true)
            {
                m_pSampleFreeSpinMusic.SetFadeOut(750.0f);
            }

            m_pSampleBonusTally.SetFadeIn(750.0f);

            // Coliseum sprite 0 starts below the screen at y 1.1875, and sprite 1 sits at height
            // 0.4347, the same centre the sphinx frames use.
            m_pTransitionColiseumSprite[0].SetFadeLevel(0.0f);
            m_pTransitionColiseumSprite[1].SetFadeLevel(0.0f);
            m_pTransitionColiseumSprite[0].SetMidPosition(0.5f * CONFIG_screenScaleX, 1.187500f * CONFIG_screenScaleY);
            m_pTransitionColiseumSprite[1].SetMidPosition(0.5f * CONFIG_screenScaleX, 0.4347222f * CONFIG_screenScaleY);
            if (bInstaSpinsEnabled == false)
            {
                // Timeline in ms from now: at 7600 sprite 0 fades in over 62.5 ms. At 7660 the
                // bonus-to-base sound plays and sprite 0 moves up to sprite 1's position in 340
                // ms. At 8000 sprite 1 fades in over 133 ms, full at 8133, then fades out over 527
                // ms. At 8660 sprite 0 fades out over 340 ms, finishing at 9000.
                m_pTransitionColiseumSprite[0].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 7660.0f, m_pSampleBonus2Base);
                m_pTransitionColiseumSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 7600.0f, 0.0f, 1.0f, 62.5f);
                m_pTransitionColiseumSprite[0].QueueMove(PhantomUtil.PhantomGetTimeMS() + 7660.0f, m_pTransitionColiseumSprite[1].GetMidPosition(), 340.0f);
                m_pTransitionColiseumSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 8000.0f, 0.0f, 1.0f, 133.0f);
                m_pTransitionColiseumSprite[1].QueueFade(PhantomUtil.PhantomGetTimeMS() + 8133.0f, 1.0f, 0.0f, 527.0f);
                m_pTransitionColiseumSprite[0].QueueFade(PhantomUtil.PhantomGetTimeMS() + 8660.00f, 1.0f, 0.0f, 340.0f);
            }

            // UpdateTransitionOutOfFreeSpinMode measures its 8133 ms from the timer set here.
            m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
            ClearWinningLines();
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }

        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            
            // Runs once, at 8133 ms when coliseum sprite 1 has just fully faded in, or at once
            // with insta spins. The m_bDoingFreeSpins test stops it repeating because the block
            // clears that flag. It swaps the free spin reels for the saved base reels with 10 ms
            // fades, stops the music and tally, clears the offset and resets the credits won
            // display.
            if ((bInstaSpinsEnabled == true && m_bDoingFreeSpins == true) ||
                (this.m_fStateUpdateTimer + 8133 < PhantomUtil.PhantomGetTimeMS() && m_bDoingFreeSpins == true)) 
            {
                SetReelsToFadeOut(10.0f);
                SetSavedReelsToFadeIn(10.0f);
                m_bDoingFreeSpins = false;
                StopFreeSpinMusic();
                ClearFreeSpinWinOffset();

                this.m_pSampleBonusTally.SetFadeOut(250.0f);
                m_pCreditsWonSprite.ClearActionsQueue();
                m_pCreditsWonSprite.SetFadeLevel(0.0f);
                m_pCreditsWonSprite.SetCurrentTile(0);
                m_pCreditsWonSprite.Update();

                m_pCreditsWonTextSprite.SetFadeLevel(0.0f);
            }

            // The base transition completes only after both coliseum sprites are idle, about 9000
            // ms in, or immediately with insta spins since nothing was queued on them then.
            if (m_pTransitionColiseumSprite[0].ActionsComplete() == true && m_pTransitionColiseumSprite[1].ActionsComplete() == true)
            {
                base.UpdateTransitionOutOfFreeSpinMode();
                ClearFreeSpinWinOffset();
            }
        }
        
        public override int GetSymbolImageIndex(int reel, int row)
        {
            // Reports every Caesar and Cleopatra part as the wild and any other symbol as itself;
            // AddPrePayBonusRoundsToQueue relies on this to mark stack positions as symbols of
            // interest.
            if (this.slotReels [reel].GetReelSymbol (row) == ROME_AND_EGYPT_SYMBOL_CAESAR_TOP || this.slotReels [reel].GetReelSymbol (row) == ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE
                || this.slotReels [reel].GetReelSymbol (row) == ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM) {
				return GetWildSymbol ();
			} 
			else if (this.slotReels [reel].GetReelSymbol (row) == ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP || this.slotReels [reel].GetReelSymbol (row) == ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE
                    || this.slotReels [reel].GetReelSymbol (row) == ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM) {
				return GetWildSymbol ();
			} 
			else 
			{

				return this.slotReels [reel].GetReelSymbol (row);
			}
        }
        
        public override void UpdateGame()
        {
            // Slot logic updates first, so the dashboard event below carries this frame's values.
            this.UpdateSlot();

            // Same amount selection as the win meter in RenderCreditAndBetInformation: base win,
            // free spin total, or either with iFreeSpinWinOffset added.
            long winAmount = this.m_iWinAmount;
            if (bHasFreeSpinWinOffset == false)
            {
                if (m_bDoingFreeSpins == false)
                {
                    winAmount = this.m_iWinAmount;
                }
                else
                {
                    winAmount = this.m_i64FreeSpinWinAmount;
                }
            }
            else
            {
                if (m_bDoingFreeSpins == false)
                {
                    winAmount = this.iFreeSpinWinOffset;
                }
                else
                {
                    winAmount = this.iFreeSpinWinOffset + this.m_i64FreeSpinWinAmount;
                }
            }

            // Dashboard event: total bet is lines bet times bet per line, and the spin, cash out
            // and skill flags are built here from input, render and game state.
            SlotEventDispatcher.Broadcast( new SlotEventDashInfo(this.m_iPaylinesBetCount, this.m_iBetPerLine, this.m_iPaylinesBetCount * this.m_iBetPerLine,
                                                this.m_iCredits, winAmount, m_iNumberOfFreeSpins,(!this.bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS),
                                                m_eRenderState == RenderStates.SHOWING_REELS, false, this.m_strEncouragementText, !this.m_bDoingSkillStop,
                                                !this.bInputDisabled && this.OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS, this.m_eGameState == GameStates.SPINNING_REELS));
        }

        public override void InitAnimatingTileMapsOnFocus()
        {
            base.InitAnimatingTileMapsOnFocus();

            // Reattaches the Symbols tile map to every symbol entry; the list has to stay in step
            // with InitAnimatingTileMaps.
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_CAESAR_TOP].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_CAESAR_MIDDLE].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_CAESAR_BOTTOM].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_CLEOPATRA_TOP].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_CLEOPATRA_MIDDLE].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_CLEOPATRA_BOTTOM].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_COLOSSEUM].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_PYRAMIDS].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_TEMPLE].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_SPHINX].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_OLIVE_BRANCHES].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_HEADDRESS].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_SWORD_AND_SHIELD].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_WHIP_AND_CANE].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_GRAPES].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_PLUM].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
            animatingSymbols[ROME_AND_EGYPT_SYMBOL_WILD].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
        }

        public override void InitPhantomTextsOnFocus()
        {
            base.InitPhantomTextsOnFocus();

            // Restores the big win font first set in InitPhantomTexts.
            bigWinText.SetFont(winFSMeterLargeFont);
        }
		
        public override void InitPhantomSpritesOnFocus()
        {
            base.InitPhantomSpritesOnFocus();

            // Reattaches each sprite's texture, tile map or font as InitPhantomSprites first
            // assigned them; a sprite added there needs a matching line here.
            m_pAwardedSprite.SetPhantomTexture(m_pAwardedTexture);
            m_pCreditsWonSprite.SetPhantomTileMap(m_pCreditsWonTilemap);

            for (int looper = 0; looper < 4; looper++)
            {
                m_pFreeSpinSpinsAwardedSprite[looper].SetPhantomTileMap(m_pFreeSpinSpinsAwardedTilemap[looper]);
            }

            m_pFreeSpinsRemainTextSprite.SetFont(winMeterLargeFont);
            m_pFreeSpinStartButtonSprite.SetPhantomTileMap(m_pFreeSpinStartButtonTilemap);

            m_pCreditsWonTextSprite.SetFont(winFSMeterLargeFont);
		
            m_pTransitionBlueOverlaySprite.SetPhantomTexture(m_pTransitionBlueOverlayTexture);

            m_pTransitionColiseumSprite[0].SetPhantomTexture(m_pTransitionColiseumTexture[0]);
            m_pTransitionColiseumSprite[1].SetPhantomTexture(m_pTransitionColiseumTexture[1]);

            for (int looper = 0; looper < 4; looper++)
            {
                m_pTransitionSphinxSprite[looper].SetPhantomTexture(m_pTransitionSphinxTexture[looper]);
            }

            for (int looper = 0; looper < 5; looper++)
            {
                for (int looper2 = 0; looper2 < 4; looper2++)
                {
                    m_pWildOverlaySprite[looper, looper2].SetPhantomTileMap(m_pStaticSymbolTilemap);
                }
            }
            m_pWinsDoubledSprite.SetPhantomTexture(m_pWinsDoubledTexture);
        }
		
        public override void KillAllParticleSystems()
        {
            base.KillAllParticleSystems();
        }

        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);

            // Also flushes the bundle kept from InitAssetBundles; the null check covers the case
            // where that coroutine has not run.
            if(bundle != null)
                bundle.Flush();
        }

        public override string GetSlotName()
        {
            // Display name of this game.
            return "Rome And Egypt";
        }
		
		
    }
}
