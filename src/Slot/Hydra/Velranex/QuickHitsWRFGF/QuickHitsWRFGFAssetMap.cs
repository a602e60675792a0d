/*
 * Registers the files one slot game needs and, once they have loaded, stores each one in a public
 * field that the rest of the game reads. InitAssetConfigs builds one AssetConfig for the game's
 * bundle. It queues JSON atlas groups, After Effects compositions, audio, particle systems and
 * text files, then adds that config to assetConfigs. InitializeAssets runs later and fetches every
 * asset by the same name it was queued under, filling single fields and indexed arrays. The static
 * name lists tie the two methods together, so a name changed in one place must change in the
 * other.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitsWRFGF
{
    public class QuickHitsWRFGFAssetMap : AssetMap
    {
        /// <summary>
        /// The help page names are built as "HelpPages_Help0" + (page + 1), so this count has to
        /// match the seven HelpPages entries in AECompFiles. Because of the fixed "0" in that
        /// prefix, any page number of 10 or more would build a name such as
        /// "HelpPages_Help010_AECompData".
        /// </summary>
        private const int HelpPageCount = 7;
        /// <summary>
        /// Must match the "norvatixN" entries in SoundFiles. InitializeAssets asks for
        /// "SND_norvatix1" to "SND_norvatix" + NorvaTixCount, so raising this without adding the
        /// sound files asks for names that were never queued.
        /// </summary>
        private const int NorvaTixCount = 4;
        /// <summary>
        /// Sets the length of pSample_QHPasses. Every slot is filled from the one queued name
        /// "SND_QHPass2mix", so raising this needs no new entry in SoundFiles.
        /// </summary>
        private const int QHPassCount = 3;

        /// <summary>
        /// Each name here is queued as an AnimatingAEComposition at the map's view size. This is
        /// the only list that queues compositions. SymbolFiles and PickEmSymbolFiles only name
        /// entries that must already appear here, and the single composition fields in
        /// InitializeAssets are also fetched from these names.
        /// </summary>
        private static readonly string[] AECompFiles =
        {
            "QHFeverLayout_BaseReelPlate_AECompData",
            "QHFeverLayout_BonusFeverReelPlate_AECompData",
            "QHFeverLayout_LockingWildReelPlate_AECompData",
            "QHFeverLayout_MultiplyReelPlate_AECompData",
            "QHFeverLayout_PickUmBG_AECompData",
            "Backgrounds_BaseBackground_AECompData",
            "Backgrounds_FeverBackground_AECompData",
            "Backgrounds_LockingBackground_AECompData",
            "Backgrounds_MultiplyBackground_AECompData",
            "HelpPages_Help01_AECompData",
            "HelpPages_Help02_AECompData",
            "HelpPages_Help03_AECompData",
            "HelpPages_Help04_AECompData",
            "HelpPages_Help05_AECompData",
            "HelpPages_Help06_AECompData",
            "HelpPages_Help07_AECompData",
            "SymbolAnimations_ASymbol_AECompData",
            "SymbolAnimations_BSymbol_AECompData",
            "SymbolAnimations_CSymbol_AECompData",
            "SymbolAnimations_DSymbol_AECompData",
            "SymbolAnimations_ESymbol_AECompData",
            "SymbolAnimations_FreeGamesSymbol_AECompData",
            "SymbolAnimations_FSymbol_AECompData",
            "SymbolAnimations_GSymbol_AECompData",
            "SymbolAnimations_LockingWildSymbol_AECompData",
            "SymbolAnimations_QuickHitSymbol_AECompData",
            "SymbolAnimations_WildSymbolAnimation_AECompData",
            "SymbolAnimations_QuickHitFeverSymbol_AECompData",
            "SymbolAnimations_FreeGamesSymbolLand_AECompData",
            "SymbolAnimations_QuickHitFeverShake_AECompData",
            "TransitionandCelebrationScreens_LockingWildTransition_AECompData",
            "TransitionandCelebrationScreens_2xGrow_AECompData",
            "TransitionandCelebrationScreens_3xGrow_AECompData",
            "TransitionandCelebrationScreens_5ofakind_AECompData",
            "TransitionandCelebrationScreens_BigWinCycle_AECompData",
            "TransitionandCelebrationScreens_BigWinIn_AECompData",
            "TransitionandCelebrationScreens_BigWinOut_AECompData",
            "TransitionandCelebrationScreens_BlankButton_AECompData",
            "TransitionandCelebrationScreens_FeverGrow_AECompData",
            "TransitionandCelebrationScreens_LockingWildsGrow_AECompData",
            "TransitionandCelebrationScreens_NotSelectedButton_AECompData",
            "TransitionandCelebrationScreens_Pick3_AECompData",
            "TransitionandCelebrationScreens_PickUmStarCelebration_AECompData",
            "TransitionandCelebrationScreens_StationaryButton_AECompData",
            "TransitionandCelebrationScreens_TallyScreenEndless_AECompData",
            "TransitionandCelebrationScreens_TallyScreenEnter_AECompData",
            "TransitionandCelebrationScreens_TallyScreenExit_AECompData"
        };

        /// <summary>
        /// Each entry is the bare file name. InitAssetConfigs registers it under the key "SND_" +
        /// name, and InitializeAssets fetches it by that key. For example, "credit-end" is loaded
        /// from the file credit-end and read back as "SND_credit-end". The norvatix entries must
        /// stay in step with NorvaTixCount, and the QHB_CreditRack entries with PaySoundFiles.
        /// </summary>
        private static readonly string[] SoundFiles =
        {
            "GameIntro",
            "BigWinSound",
            "credit-end",
            "credit",
            "FG_CreditRack",
            "FG_CreditRackEnd",
            "jackpot-celebration",
            "ProgressiveAlarm",
            "ProgressiveAlarmLong",
            "QHBG_LockingWilds_MusicTransition",
            "QHBG_Multiplier_MusicTransition",
            "QHBG_QHFever_MusicTransition_02",
            "QHBG_QHFever_TransFX",
            "QHB_5aK",
            "QHB_Ant1",
            "QHB_Ant2",
            "QHB_Ant3",
            "QHB_CreditRack_01",
            "QHB_CreditRack_02",
            "QHB_CreditRack_03",
            "QHB_CreditRack_04",
            "QHB_CreditRack_05",
            "QHB_CreditRack_06",
            "QHB_CreditRack_07",
            "QHB_CreditRack_08",
            "QHB_CreditRack_09",
            "QHB_FG_2X3X_Credit_Sync",
            "QHB_FG_2X3X_Loop",
            "QHB_FG_2X_TransIn",
            "QHB_FG_3X_TransIn",
            "QHB_FG_Credit_Stop",
            "QHB_FG_LockingWilds_Loop",
            "QHB_FG_LockingWild_Credit_Sync",
            "QHB_FG_QuickHitFever_Credit_Sync",
            "QHB_FG_QuickHitFever_Loop",
            "QHB_FinalRackUp_Loop",
            "QHB_FinalRackUp_Stop",
            "QHB_QuickHitAnt",
            "QHB_TransIn_LockingWild",
            "QHB_TransIn_QuickHitFever",
            "QHB_TransOut",
            "QHF_Alarm",
            "QHF_IntroFX",
            "QHF_LockedWild",
            "QHF_LockingWilds_TransFX_02",
            "QHF_Multiplier_TransFX",
            "QHF_QHFever_TransFX_02",
            "QHF_StackedQH_JK",
            "QHPass2mix",
            "norvatix1",
            "norvatix2",
            "norvatix3",
            "norvatix4",
            "Set3_BG_ReelStop1-4",
            "Set3_BG_ReelStop5",
            "Set3_Coins",
            "Set3_CoinsAndGems",
            "SJSFGRack",
            "SJSFGRackEnd",
            "Checkmarks",
            "QHB_FG_WaitLoop",
            "QHB_TransIn_ToPick",
            "QHBG_Select_02",
            "Set3_AlarmBell",
            "Siren_11"
        };

        /// <summary>
        /// Queued as particle systems under these exact names. Several fields in InitializeAssets
        /// read them under different field names, for example MultiplierTransferScreen into
        /// pParticle_FGMultTransition and LockSwitch into pParticle_LockTransferParticle.
        /// </summary>
        private static readonly string[] ParticleFiles =
        {
            "QuickHitAnticipation",
            "YellowBurst",
            "BlueBurst",
            "MultiplierTransferScreen",
            "FeverTransferScreen",
            "PickUmTransferScreen",
            "PickUmTransferScreenCounters",
            "BigWinBackgroundParticle",
            "LockingWildTransfer",
            "LockSwitch"
        };

        /// <summary>
        /// This order sets the indices of pAEComps_Symbols. Index 0 is the wild animation, 1 to 7
        /// are symbols A to G, 8 is FreeGames, 9 is LockingWild and 10 is QuickHit. Code that
        /// indexes that array depends on this order. These names are only fetched here. They are
        /// queued through AECompFiles, so a new entry must be added there as well.
        /// </summary>
        private static readonly string[] SymbolFiles =
        {
            "SymbolAnimations_WildSymbolAnimation_AECompData",
            "SymbolAnimations_ASymbol_AECompData",
            "SymbolAnimations_BSymbol_AECompData",
            "SymbolAnimations_CSymbol_AECompData",
            "SymbolAnimations_DSymbol_AECompData",
            "SymbolAnimations_ESymbol_AECompData",
            "SymbolAnimations_FSymbol_AECompData",
            "SymbolAnimations_GSymbol_AECompData",
            "SymbolAnimations_FreeGamesSymbol_AECompData",
            "SymbolAnimations_LockingWildSymbol_AECompData",
            "SymbolAnimations_QuickHitSymbol_AECompData"
        };

        /// <summary>
        /// This order sets the indices of pAEComps_PickEmSymbols: 0 is FeverGrow, 1 is
        /// LockingWildsGrow, 2 is 3xGrow and 3 is 2xGrow. The order differs from AECompFiles, where
        /// 2xGrow comes before 3xGrow, so indices cannot be read off that list.
        /// </summary>
        private static readonly string[] PickEmSymbolFiles =
        {
            "TransitionandCelebrationScreens_FeverGrow_AECompData",
            "TransitionandCelebrationScreens_LockingWildsGrow_AECompData",
            "TransitionandCelebrationScreens_3xGrow_AECompData",
            "TransitionandCelebrationScreens_2xGrow_AECompData"
        };

        /// <summary>
        /// These are already the full lookup keys, "SND_" plus the QHB_CreditRack names in
        /// SoundFiles, so InitializeAssets passes them straight through. Index 0 holds
        /// CreditRack_01 and index 8 holds CreditRack_09.
        /// </summary>
        private static readonly string[] PaySoundFiles =
        {
            "SND_QHB_CreditRack_01",
            "SND_QHB_CreditRack_02",
            "SND_QHB_CreditRack_03",
            "SND_QHB_CreditRack_04",
            "SND_QHB_CreditRack_05",
            "SND_QHB_CreditRack_06",
            "SND_QHB_CreditRack_07",
            "SND_QHB_CreditRack_08",
            "SND_QHB_CreditRack_09"
        };

        public AnimatingAEComposition pAEComp_Backgrounds_BaseBackground_AECompData;
        public AnimatingAEComposition pAEComp_Backgrounds_FeverBackground_AECompData;
        public AnimatingAEComposition pAEComp_Backgrounds_LockingBackground_AECompData;
        public AnimatingAEComposition pAEComp_Backgrounds_MultiplyBackground_AECompData;
        /// <summary>
        /// Filled in SymbolFiles order with 11 entries, so each index maps to the symbol listed at
        /// the same position there.
        /// </summary>
        public AnimatingAEComposition[] pAEComps_Symbols;
        public AnimatingAEComposition pAEComp_SymbolAnimations_QuickHitFeverShake_AECompData;
        /// <summary>
        /// Holds the QuickHitFeverSymbol composition, which is kept apart from pAEComps_Symbols
        /// because SymbolFiles does not list it.
        /// </summary>
        public AnimatingAEComposition pAEComp_Symbol_QuickHitFever;
        public AnimatingAEComposition pAEComp_SymbolAnimations_FreeGamesSymbolLand_AECompData;
        /// <summary>
        /// Filled in PickEmSymbolFiles order: FeverGrow, LockingWildsGrow, 3xGrow, 2xGrow.
        /// </summary>
        public AnimatingAEComposition[] pAEComps_PickEmSymbols;
        public AnimatingAEComposition pAEComp_QHFeverLayout_BaseReelPlate_AECompData;
        public AnimatingAEComposition pAEComp_QHFeverLayout_BonusFeverReelPlate_AECompData;
        public AnimatingAEComposition pAEComp_QHFeverLayout_LockingWildReelPlate_AECompData;
        public AnimatingAEComposition pAEComp_QHFeverLayout_MultiplyReelPlate_AECompData;
        public AnimatingAEComposition pAEComp_QHFeverLayout_PickUmBG_AECompData;
        public AnimatingAEComposition pAEComp_TransitionandCelebrationScreens_LockingWildTransition_AECompData;
        public AnimatingAEComposition pAEComp_TransitionandCelebrationScreens_5ofakind_AECompData;
        /// <summary>
        /// The only composition in this map that InitializeAssets sets to loop.
        /// </summary>
        public AnimatingAEComposition pAEComp_TransitionandCelebrationScreens_BigWinCycle_AECompData;
        public AnimatingAEComposition pAEComp_TransitionandCelebrationScreens_BigWinIn_AECompData;
        public AnimatingAEComposition pAEComp_TransitionandCelebrationScreens_BigWinOut_AECompData;
        public AnimatingAEComposition pAEComp_TransitionandCelebrationScreens_BlankButton_AECompData;
        public AnimatingAEComposition pAEComp_TransitionandCelebrationScreens_NotSelectedButton_AECompData;
        public AnimatingAEComposition pAEComp_TransitionandCelebrationScreens_Pick3_AECompData;
        public AnimatingAEComposition pAEComp_TransitionandCelebrationScreens_PickUmStarCelebration_AECompData;
        public AnimatingAEComposition pAEComp_TransitionandCelebrationScreens_StationaryButton_AECompData;
        public AnimatingAEComposition pAEComp_TransitionandCelebrationScreens_TallyScreenEndless_AECompData;
        public AnimatingAEComposition pAEComp_TransitionandCelebrationScreens_TallyScreenEnter_AECompData;
        public AnimatingAEComposition pAEComp_TransitionandCelebrationScreens_TallyScreenExit_AECompData;
        /// <summary>
        /// Holds the seven help page compositions. Index 0 is Help01 and index 6 is Help07.
        /// </summary>
        public AnimatingAEComposition[] pAEComps_PayScreens;
        /// <summary>
        /// Holds the nine credit rack samples in PaySoundFiles order.
        /// </summary>
        public PhantomSample[] pSamples_Pays;
        public PhantomSample pSample_GameIntro;
        public PhantomSample pSample_BigWinSound;
        public PhantomSample pSample_credit_end;
        public PhantomSample pSample_credit;
        public PhantomSample pSample_FG_CreditRack;
        public PhantomSample pSample_FG_CreditRackEnd;
        public PhantomSample pSample_jackpot_celebration;
        public PhantomSample pSample_ProgressiveAlarm;
        public PhantomSample pSample_ProgressiveAlarmLong;
        public PhantomSample pSample_QHBG_LockingWilds_MusicTransition;
        public PhantomSample pSample_QHBG_Multiplier_MusicTransition;
        public PhantomSample pSample_QHBG_QHFever_MusicTransition_02;
        public PhantomSample pSample_QHBG_QHFever_TransFX;
        public PhantomSample pSample_QHB_5aK;
        public PhantomSample pSample_QHB_Ant1;
        public PhantomSample pSample_QHB_Ant2;
        public PhantomSample pSample_QHB_Ant3;
        public PhantomSample pSample_QHB_FG_2X3X_Credit_Sync;
        public PhantomSample pSample_QHB_FG_2X3X_Loop;
        public PhantomSample pSample_QHB_FG_2X_TransIn;
        public PhantomSample pSample_QHB_FG_3X_TransIn;
        public PhantomSample pSample_QHB_FG_Credit_Stop;
        public PhantomSample pSample_QHB_FG_LockingWilds_Loop;
        public PhantomSample pSample_QHB_FG_LockingWild_Credit_Sync;
        public PhantomSample pSample_QHB_FG_QuickHitFever_Credit_Sync;
        public PhantomSample pSample_QHB_FG_QuickHitFever_Loop;
        public PhantomSample pSample_QHB_FinalRackUp_Loop;
        public PhantomSample pSample_QHB_FinalRackUp_Stop;
        public PhantomSample pSample_QHB_QuickHitAnt;
        public PhantomSample pSample_QHB_TransIn_LockingWild;
        public PhantomSample pSample_QHB_TransIn_QuickHitFever;
        public PhantomSample pSample_QHB_TransOut;
        public PhantomSample pSample_QHF_Alarm;
        public PhantomSample pSample_QHF_IntroFX;
        public PhantomSample pSample_QHF_LockedWild;
        public PhantomSample pSample_QHF_LockingWilds_TransFX_02;
        public PhantomSample pSample_QHF_Multiplier_TransFX;
        public PhantomSample pSample_QHF_QHFever_TransFX_02;
        public PhantomSample pSample_QHF_StackedQH_JK;
        /// <summary>
        /// Three slots, all fetched from the same key "SND_QHPass2mix".
        /// </summary>
        public PhantomSample[] pSample_QHPasses;
        /// <summary>
        /// Index 0 holds norvatix1 and index 3 holds norvatix4.
        /// </summary>
        public PhantomSample[] pSamples_norvaTixs;
        public PhantomSample pSample_Set3_BG_ReelStop1_4;
        public PhantomSample pSample_Set3_BG_ReelStop5;
        public PhantomSample pSample_Set3_Coins;
        public PhantomSample pSample_Set3_CoinsAndGems;
        public PhantomSample pSample_SJSFGRack;
        public PhantomSample pSample_SJSFGRackEnd;
        public PhantomSample pSample_Checkmarks;
        public PhantomSample pSample_QHB_FG_WaitLoop;
        public PhantomSample pSample_QHB_TransIn_ToPick;
        public PhantomSample pSample_QHBG_Select_02;
        public PhantomSample pSample_Set3_AlarmBell;
        public PhantomSample pSample_Siren_11;
        /// <summary>
        /// Read from the "Fonts1" atlas with the "TallyFont_" name prefix, not from the file lists.
        /// </summary>
        public PhantomFont pFont_TallyFont;
        public NewPhantomParticleSystem pParticle_QuickHitAnticipation;
        public NewPhantomParticleSystem pParticle_YellowBurst;
        public NewPhantomParticleSystem pParticle_BlueBurst;
        /// <summary>
        /// Filled from the particle file "MultiplierTransferScreen". The next field is filled from
        /// "FeverTransferScreen".
        /// </summary>
        public NewPhantomParticleSystem pParticle_FGMultTransition;
        public NewPhantomParticleSystem pParticle_FGFeverTransition;
        public NewPhantomParticleSystem pParticle_LockingWildTransfer;
        /// <summary>
        /// Filled from "PickUmTransferScreen". The counters field that follows is filled from
        /// "PickUmTransferScreenCounters".
        /// </summary>
        public NewPhantomParticleSystem pParticle_PickemTransferScreen;
        public NewPhantomParticleSystem pParticle_PickumTransferScreenCounters;
        /// <summary>
        /// Filled from "BigWinBackgroundParticle", and the field after it from "LockSwitch".
        /// </summary>
        public NewPhantomParticleSystem pParticle_BigWinParticle;
        public NewPhantomParticleSystem pParticle_LockTransferParticle;
        /// <summary>
        /// Built in InitializeAssets by parsing the text asset "QuickHitsWRFGFPaylineConfigData".
        /// </summary>
        public PaylineConfigData pPaylineConfig;
        /// <summary>
        /// Read from the "QHUnityLayout" text asset queued in InitAssetConfigs.
        /// </summary>
        public CoordLoader pCoords;
        /// <summary>
        /// Read from the "QuikHitsWRFGF96" text asset. That name is spelled "QuikHits" in both
        /// places and must stay that way.
        /// </summary>
        public MathLoader pMath;
        /// <summary>
        /// These textures are fetched by name through GetPhantomTextureFromJSON. None of their
        /// names appear in the static file lists, so adding one means changing only
        /// InitializeAssets and the atlas data.
        /// </summary>
        public PhantomTexture pPickemBGTextutre;
        public PhantomTexture pPickemBGLeftTexture;
        public PhantomTexture pPickemBGRightTexture;
        public PhantomTexture pPickemQuestionTexture;
        public PhantomTexture pPickem3XCountTexture;
        public PhantomTexture pPickem2XCountTexture;
        public PhantomTexture pPickemQHFCountTexture;
        public PhantomTexture pPickemLockingCountTexture;
        public PhantomTexture pPickemCheckMark;
        public PhantomTexture pPickemUntil;
        public PhantomTexture pUnselectedButton;
        public PhantomTexture pPickemSymbol;

        /// <summary>
        /// All loading is done by the two overrides. The constructor body is empty and only passes
        /// the atlas to AssetMap.
        /// </summary>
        public QuickHitsWRFGFAssetMap(Atlas atlas) : base(atlas)
        {
        }

        /// <summary>
        /// Builds a single AssetConfig for the bundle "QuickHitsWildRedFreeGamesFever.unity3d" and
        /// fills it from the static lists. Every name queued here is what a Get call in
        /// InitializeAssets must ask for, so the two methods have to be edited together.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // Runs the AssetMap setup before this game's config is added, so anything the base
            // places in assetConfigs comes before this one.
            base.InitAssetConfigs();
            AssetConfig config = new AssetConfig("QuickHitsWildRedFreeGamesFever.unity3d");
            // Registers the JSON atlas groups by group name and a count: 1 for "Alpha", 1 for
            // "Fonts" and 4 for "NonAlpha". The tally font later read from "Fonts1" comes from
            // these groups, not from a queued file name.
            AssetMapHelper.AddJsonFilesToAssetConfig(config, "Alpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(config, "Fonts", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(config, "NonAlpha", 4);

            foreach (string fileName in AECompFiles)
            {
                // Each composition is wrapped with the map's viewWidth and viewHeight, so all of
                // them are set up at the same view size.
                config.AddFileToLoad(new WrappedAssetData(fileName, typeof(AnimatingAEComposition), viewWidth, viewHeight));
            }

            foreach (string soundName in SoundFiles)
            {
                // The key gains an "SND_" prefix while the bare name stays the file to load. Keys
                // in InitializeAssets must carry the prefix, for example "SND_QHB_Ant1" for the
                // file QHB_Ant1.
                config.AddFileToLoad(new AssetData("SND_" + soundName, soundName, AssetType.Audio));
            }

            foreach (string particleName in ParticleFiles)
            {
                // Particle systems are queued by their bare names, with no prefix, which is why
                // GetNewParticleSystem asks for these exact strings.
                config.AddFileToLoad(new WrappedAssetData(particleName, typeof(NewPhantomParticleSystem)));
            }

            // The layout text feeds GetCoordLoader, and the payline text feeds the
            // PaylineConfigData constructor, in InitializeAssets.
            config.AddFileToLoad(new AssetData("QHUnityLayout", AssetType.Text));
            config.AddFileToLoad(new AssetData("QuickHitsWRFGFPaylineConfigData", AssetType.Text));
            assetConfigs.Add(config);
            // Queued for the GetMathLoader call that ends InitializeAssets, under the same
            // "QuikHitsWRFGF96" name.
            config.AddFileToLoad(new AssetData("QuikHitsWRFGF96", AssetType.Text));
        }

        #region Assets

        /// <summary>
        /// Calls the base first, then binds each loaded asset to its field by the name it was
        /// queued under. Array fields are sized from the static lists or constants, so their
        /// lengths follow those definitions. A few assets are configured right after they are
        /// fetched, so those lines must stay after their fetch.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();
            pAEComp_Backgrounds_BaseBackground_AECompData = GetAeComposition("Backgrounds_BaseBackground_AECompData");
            pAEComp_Backgrounds_FeverBackground_AECompData = GetAeComposition("Backgrounds_FeverBackground_AECompData");
            pAEComp_Backgrounds_LockingBackground_AECompData = GetAeComposition("Backgrounds_LockingBackground_AECompData");
            pAEComp_Backgrounds_MultiplyBackground_AECompData = GetAeComposition("Backgrounds_MultiplyBackground_AECompData");

            // Worked through the loop, page 0 asks for "HelpPages_Help01_AECompData" and page 6
            // asks for "HelpPages_Help07_AECompData". These match the seven queued help entries.
            pAEComps_PayScreens = new AnimatingAEComposition[HelpPageCount];
            for (int page = 0; page < HelpPageCount; page++)
            {
                pAEComps_PayScreens[page] = GetAeComposition("HelpPages_Help0" + (page + 1) + "_AECompData");
            }

            // The array length comes from SymbolFiles.Length, which is 11, so adding a name to
            // that list grows the array with no other change here.
            pAEComps_Symbols = new AnimatingAEComposition[SymbolFiles.Length];
            for (int symbol = 0; symbol < SymbolFiles.Length; symbol++)
            {
                pAEComps_Symbols[symbol] = GetAeComposition(SymbolFiles[symbol]);
            }

            // Sized from PickEmSymbolFiles.Length, which is 4, and filled in that list's order.
            pAEComps_PickEmSymbols = new AnimatingAEComposition[PickEmSymbolFiles.Length];
            for (int pick = 0; pick < PickEmSymbolFiles.Length; pick++)
            {
                pAEComps_PickEmSymbols[pick] = GetAeComposition(PickEmSymbolFiles[pick]);
            }

            // These three symbol compositions sit outside both arrays, so each one is fetched by
            // its full name.
            pAEComp_SymbolAnimations_QuickHitFeverShake_AECompData = GetAeComposition("SymbolAnimations_QuickHitFeverShake_AECompData");
            pAEComp_Symbol_QuickHitFever = GetAeComposition("SymbolAnimations_QuickHitFeverSymbol_AECompData");
            pAEComp_SymbolAnimations_FreeGamesSymbolLand_AECompData = GetAeComposition("SymbolAnimations_FreeGamesSymbolLand_AECompData");

            pAEComp_QHFeverLayout_BaseReelPlate_AECompData = GetAeComposition("QHFeverLayout_BaseReelPlate_AECompData");
            pAEComp_QHFeverLayout_BonusFeverReelPlate_AECompData = GetAeComposition("QHFeverLayout_BonusFeverReelPlate_AECompData");
            pAEComp_QHFeverLayout_LockingWildReelPlate_AECompData = GetAeComposition("QHFeverLayout_LockingWildReelPlate_AECompData");
            pAEComp_QHFeverLayout_MultiplyReelPlate_AECompData = GetAeComposition("QHFeverLayout_MultiplyReelPlate_AECompData");
            pAEComp_QHFeverLayout_PickUmBG_AECompData = GetAeComposition("QHFeverLayout_PickUmBG_AECompData");

            pAEComp_TransitionandCelebrationScreens_LockingWildTransition_AECompData= GetAeComposition("TransitionandCelebrationScreens_LockingWildTransition_AECompData");
            pAEComp_TransitionandCelebrationScreens_5ofakind_AECompData= GetAeComposition("TransitionandCelebrationScreens_5ofakind_AECompData");
            pAEComp_TransitionandCelebrationScreens_BigWinCycle_AECompData= GetAeComposition("TransitionandCelebrationScreens_BigWinCycle_AECompData");
            // Must follow the fetch on the line above, since it is called on the returned
            // composition. BigWinIn and BigWinOut are not given this flag here.
            pAEComp_TransitionandCelebrationScreens_BigWinCycle_AECompData.SetLoopFlag(true);
            pAEComp_TransitionandCelebrationScreens_BigWinIn_AECompData= GetAeComposition("TransitionandCelebrationScreens_BigWinIn_AECompData");
            pAEComp_TransitionandCelebrationScreens_BigWinOut_AECompData= GetAeComposition("TransitionandCelebrationScreens_BigWinOut_AECompData");
            pAEComp_TransitionandCelebrationScreens_BlankButton_AECompData= GetAeComposition("TransitionandCelebrationScreens_BlankButton_AECompData");
            pAEComp_TransitionandCelebrationScreens_NotSelectedButton_AECompData= GetAeComposition("TransitionandCelebrationScreens_NotSelectedButton_AECompData");
            pAEComp_TransitionandCelebrationScreens_Pick3_AECompData= GetAeComposition("TransitionandCelebrationScreens_Pick3_AECompData");
            pAEComp_TransitionandCelebrationScreens_PickUmStarCelebration_AECompData= GetAeComposition("TransitionandCelebrationScreens_PickUmStarCelebration_AECompData");
            pAEComp_TransitionandCelebrationScreens_StationaryButton_AECompData= GetAeComposition("TransitionandCelebrationScreens_StationaryButton_AECompData");
            pAEComp_TransitionandCelebrationScreens_TallyScreenEndless_AECompData = GetAeComposition("TransitionandCelebrationScreens_TallyScreenEndless_AECompData");
            pAEComp_TransitionandCelebrationScreens_TallyScreenEnter_AECompData= GetAeComposition("TransitionandCelebrationScreens_TallyScreenEnter_AECompData");
            pAEComp_TransitionandCelebrationScreens_TallyScreenExit_AECompData= GetAeComposition("TransitionandCelebrationScreens_TallyScreenExit_AECompData");

            // PaySoundFiles already holds full keys, so no "SND_" prefix is added. Index 0 reads
            // "SND_QHB_CreditRack_01" and index 8 reads "SND_QHB_CreditRack_09".
            pSamples_Pays = new PhantomSample[PaySoundFiles.Length];
            for (int pay = 0; pay < PaySoundFiles.Length; pay++)
            {
                pSamples_Pays[pay] = GetPhantomSample(PaySoundFiles[pay], true);
            }

            // The length comes from NorvaTixCount, not from SoundFiles, so both have to be kept at
            // four entries together.
            pSamples_norvaTixs = new PhantomSample[NorvaTixCount];
            for (int reel = 0; reel < NorvaTixCount; reel++)
            {
                // For example, reel 0 becomes "SND_norvatix1" and reel 3 becomes "SND_norvatix4".
                pSamples_norvaTixs[reel] = GetPhantomSample("SND_norvatix" + (reel + 1), true);
            }

            // Every GetPhantomSample call in this method passes true as its second argument. Keys
            // keep any hyphens from SoundFiles, as in "SND_credit-end", while the field names use
            // underscores.
            pSample_GameIntro = GetPhantomSample("SND_GameIntro", true);
            pSample_BigWinSound = GetPhantomSample("SND_BigWinSound", true);
            pSample_credit_end = GetPhantomSample("SND_credit-end", true);
            pSample_credit = GetPhantomSample("SND_credit", true);
            pSample_FG_CreditRack = GetPhantomSample("SND_FG_CreditRack", true);
            pSample_FG_CreditRackEnd = GetPhantomSample("SND_FG_CreditRackEnd", true);
            pSample_jackpot_celebration = GetPhantomSample("SND_jackpot-celebration", true);
            pSample_ProgressiveAlarm = GetPhantomSample("SND_ProgressiveAlarm", true);
            pSample_ProgressiveAlarmLong = GetPhantomSample("SND_ProgressiveAlarmLong", true);
            pSample_QHBG_LockingWilds_MusicTransition = GetPhantomSample("SND_QHBG_LockingWilds_MusicTransition", true);
            pSample_QHBG_Multiplier_MusicTransition = GetPhantomSample("SND_QHBG_Multiplier_MusicTransition", true);
            pSample_QHBG_QHFever_MusicTransition_02 = GetPhantomSample("SND_QHBG_QHFever_MusicTransition_02", true);
            pSample_QHBG_QHFever_TransFX = GetPhantomSample("SND_QHBG_QHFever_TransFX", true);
            pSample_QHB_5aK = GetPhantomSample("SND_QHB_5aK", true);
            pSample_QHB_Ant1 = GetPhantomSample("SND_QHB_Ant1", true);
            pSample_QHB_Ant2 = GetPhantomSample("SND_QHB_Ant2", true);
            pSample_QHB_Ant3 = GetPhantomSample("SND_QHB_Ant3", true);
            pSample_QHB_FG_2X3X_Credit_Sync = GetPhantomSample("SND_QHB_FG_2X3X_Credit_Sync", true);
            pSample_QHB_FG_2X3X_Loop = GetPhantomSample("SND_QHB_FG_2X3X_Loop", true);
            pSample_QHB_FG_2X_TransIn = GetPhantomSample("SND_QHB_FG_2X_TransIn", true);
            pSample_QHB_FG_3X_TransIn = GetPhantomSample("SND_QHB_FG_3X_TransIn", true);
            pSample_QHB_FG_Credit_Stop = GetPhantomSample("SND_QHB_FG_Credit_Stop", true);
            pSample_QHB_FG_LockingWilds_Loop = GetPhantomSample("SND_QHB_FG_LockingWilds_Loop", true);
            pSample_QHB_FG_LockingWild_Credit_Sync = GetPhantomSample("SND_QHB_FG_LockingWild_Credit_Sync", true);
            pSample_QHB_FG_QuickHitFever_Credit_Sync = GetPhantomSample("SND_QHB_FG_QuickHitFever_Credit_Sync", true);
            pSample_QHB_FG_QuickHitFever_Loop = GetPhantomSample("SND_QHB_FG_QuickHitFever_Loop", true);
            pSample_QHB_FinalRackUp_Loop = GetPhantomSample("SND_QHB_FinalRackUp_Loop", true);
            pSample_QHB_FinalRackUp_Stop = GetPhantomSample("SND_QHB_FinalRackUp_Stop", true);
            pSample_QHB_QuickHitAnt = GetPhantomSample("SND_QHB_QuickHitAnt", true);
            pSample_QHB_TransIn_LockingWild = GetPhantomSample("SND_QHB_TransIn_LockingWild", true);
            pSample_QHB_TransIn_QuickHitFever = GetPhantomSample("SND_QHB_TransIn_QuickHitFever", true);
            pSample_QHB_TransOut = GetPhantomSample("SND_QHB_TransOut", true);
            pSample_QHF_Alarm = GetPhantomSample("SND_QHF_Alarm", true);
            pSample_QHF_IntroFX = GetPhantomSample("SND_QHF_IntroFX", true);
            pSample_QHF_LockedWild = GetPhantomSample("SND_QHF_LockedWild", true);
            pSample_QHF_LockingWilds_TransFX_02 = GetPhantomSample("SND_QHF_LockingWilds_TransFX_02", true);
            pSample_QHF_Multiplier_TransFX = GetPhantomSample("SND_QHF_Multiplier_TransFX", true);
            pSample_QHF_QHFever_TransFX_02 = GetPhantomSample("SND_QHF_QHFever_TransFX_02", true);
            pSample_QHF_StackedQH_JK = GetPhantomSample("SND_QHF_StackedQH_JK", true);

            // The array length is QHPassCount, which is 3.
            pSample_QHPasses = new PhantomSample[QHPassCount];
            for (int pass = 0; pass < QHPassCount; pass++)
            {
                // The key does not depend on pass, so all three slots ask for the same
                // "SND_QHPass2mix" sound.
                pSample_QHPasses[pass] = GetPhantomSample("SND_QHPass2mix", true);
            }

            // The key keeps the hyphen from "Set3_BG_ReelStop1-4", while the field name uses an
            // underscore in its place.
            pSample_Set3_BG_ReelStop1_4 = GetPhantomSample("SND_Set3_BG_ReelStop1-4", true);
            pSample_Set3_BG_ReelStop5 = GetPhantomSample("SND_Set3_BG_ReelStop5", true);
            pSample_Set3_Coins = GetPhantomSample("SND_Set3_Coins", true);
            pSample_Set3_CoinsAndGems = GetPhantomSample("SND_Set3_CoinsAndGems", true);
            pSample_SJSFGRack = GetPhantomSample("SND_SJSFGRack", true);
            pSample_SJSFGRackEnd = GetPhantomSample("SND_SJSFGRackEnd", true);
            pSample_Checkmarks = GetPhantomSample("SND_Checkmarks", true);
            pSample_QHB_FG_WaitLoop = GetPhantomSample("SND_QHB_FG_WaitLoop", true);
            pSample_QHB_TransIn_ToPick = GetPhantomSample("SND_QHB_TransIn_ToPick", true);
            pSample_QHBG_Select_02 = GetPhantomSample("SND_QHBG_Select_02", true);
            pSample_Set3_AlarmBell = GetPhantomSample("SND_Set3_AlarmBell", true);
            pSample_Siren_11 = GetPhantomSample("SND_Siren_11", true);

            // The font is read from the "Fonts1" atlas using the "TallyFont_" prefix. The
            // coordinate loader is built from the layout text queued in InitAssetConfigs.
            pFont_TallyFont = GetPhantomFont("Fonts1", "TallyFont_");
            pCoords = GetCoordLoader("QHUnityLayout");

            // Each particle name matches an entry in ParticleFiles. Several fields use different
            // names than their files, such as "MultiplierTransferScreen" going into
            // pParticle_FGMultTransition.
            pParticle_QuickHitAnticipation = GetNewParticleSystem("QuickHitAnticipation");
            pParticle_BlueBurst = GetNewParticleSystem("BlueBurst");
            // ActivateFullOffset(true) is applied only to the blue and yellow bursts. Each call
            // has to follow its own fetch, since it runs on the returned system.
            pParticle_BlueBurst.ActivateFullOffset(true);
            pParticle_YellowBurst = GetNewParticleSystem("YellowBurst");
            pParticle_YellowBurst.ActivateFullOffset(true);
            pParticle_FGMultTransition = GetNewParticleSystem("MultiplierTransferScreen");
            pParticle_FGFeverTransition = GetNewParticleSystem("FeverTransferScreen");
            pParticle_PickemTransferScreen = GetNewParticleSystem("PickUmTransferScreen");
            pParticle_LockingWildTransfer = GetNewParticleSystem("LockingWildTransfer");
            pParticle_PickumTransferScreenCounters = GetNewParticleSystem("PickUmTransferScreenCounters");
            pParticle_BigWinParticle = GetNewParticleSystem("BigWinBackgroundParticle");
            pParticle_LockTransferParticle = GetNewParticleSystem("LockSwitch");

            // Parses the queued payline text into a PaylineConfigData object that is kept for the
            // rest of the game.
            pPaylineConfig = new PaylineConfigData(GetTextAssetData("QuickHitsWRFGFPaylineConfigData"));

            // These textures come from the JSON atlas groups registered in InitAssetConfigs and
            // are fetched by frame name, such as "2xCheck_1" for the check mark or "BlackButton"
            // for the unselected button.
            pPickemBGTextutre = GetPhantomTextureFromJSON("PickUmBGBase");
            pPickemBGLeftTexture = GetPhantomTextureFromJSON("PickUmLeftBase");
            pPickemBGRightTexture = GetPhantomTextureFromJSON("PickUmRightBase");
            pPickemQuestionTexture = GetPhantomTextureFromJSON("button1_1");
            pPickem3XCountTexture = GetPhantomTextureFromJSON("3xPickUmCounter");
            pPickem2XCountTexture = GetPhantomTextureFromJSON("2xPickUmCounter");
            pPickemQHFCountTexture = GetPhantomTextureFromJSON("QHFeverPickUmCounter");
            pPickemLockingCountTexture = GetPhantomTextureFromJSON("LockingWildsPickUmCounter");
            pPickemCheckMark = GetPhantomTextureFromJSON("2xCheck_1");
            pPickemUntil = GetPhantomTextureFromJSON("PickUntil");
            pUnselectedButton = GetPhantomTextureFromJSON("BlackButton");

            // Reads the math data last, from the "QuikHitsWRFGF96" text queued in
            // InitAssetConfigs, with both of its flags set to false.
            pMath = GetMathLoader("QuikHitsWRFGF96", false, false);
        }

        #endregion
    }
}
