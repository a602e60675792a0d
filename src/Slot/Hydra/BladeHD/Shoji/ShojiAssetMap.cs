/*
 * Loads and holds the Shoji game's art, layout, math, font, animation, particle and sound assets.
 * InitAssetConfigs queues the files under one Shoji.unity3d config. InitializeAssets then fetches
 * each one by the key used there and stores it in the public fields that game code reads. The two
 * methods share those keys and two counts (5 wild transfer particles, 11 spin sounds), so an asset
 * added or renamed in one method must change in the other. Within InitializeAssets, the layout
 * loader and the static tile maps are read before the steps that use them.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji
{
    public class ShojiAssetMap : AssetMap
    {
        /// <summary>
        /// Filled in InitializeAssets by loops that build HelpPageText_0 and HelpSymbol_0 names.
        /// The array lengths (12 and 7) equal those loop bounds, so changing a length means
        /// changing its loop as well.
        /// </summary>
        public PhantomTexture[] pTextures_HelpPageText = new PhantomTexture[12];
        public PhantomTexture[] pTextures_HelpSymbols = new PhantomTexture[7];
        
        /// <summary>
        /// Indexed by the int value of ShojiEnums.Symbols. InitializeAssets copies the twelve named
        /// shadow textures below into it, one assignment per symbol, so any Symbols value used as
        /// an index must fall in 0 to 11.
        /// </summary>
        public PhantomTexture[] pTextures_ShadowSymbols = new PhantomTexture[12];

        public PhantomTexture pTexture_Reelplate = null;
        public PhantomTexture pTexture_FSReelPlate = null;
        public PhantomTexture pTexture_HelpScreenBG = null;
        public PhantomTexture pTexture_PayTable = null;
        public PhantomTexture pTexture_ScreenDoor = null;
        public PhantomTexture pTexture_ShojiScreen = null;
        public PhantomTexture pTexture_TallyScreen = null;
        public PhantomTexture pTexture_RetriggerScreen = null;
        public PhantomTexture pTexture_AnyWay = null;
        public PhantomTexture pTexture_BonusScreen = null;
        public PhantomTexture pTexture_FreeSpinBonus = null;
        public PhantomTexture pTexture_Grid = null;
        public PhantomTexture pTexture_WildBG = null;
        public PhantomTexture pTexture_DoorLockOneInfo = null;
        public PhantomTexture pTexture_DoorLockTwoInfo = null;
        public PhantomTexture pTexture_DoorLockThreeInfo = null;
        public PhantomTexture pTexture_DoorLockFourInfo = null;
        public PhantomTexture pTexture_BonusGuarantee = null;
        public PhantomTexture pTexture_BonusGuaranteeLogo = null;
        
        public PhantomTexture pTexture_BonusShadowSymbol = null;
        public PhantomTexture pTexture_JackShadowSymbol = null;
        public PhantomTexture pTexture_SamuriaShadowSymbol = null;
        public PhantomTexture pTexture_TreeShadowSymbol = null;
        public PhantomTexture pTexture_WildShadowSymbol = null;
        public PhantomTexture pTexture_AceShadowSymbol = null;
        public PhantomTexture pTexture_FishShadowSymbol = null;
        public PhantomTexture pTexture_GieshaShadowSymbol = null;
        public PhantomTexture pTexture_KingShadowSymbol = null;
        public PhantomTexture pTexture_QueenShadowSymbol = null;
        public PhantomTexture pTexture_StatueShadowSymbol = null;
        public PhantomTexture pTxture_TenShadowSymbol = null;
        
        
        /// <summary>
        /// Built at the end of InitializeAssets from two name lists: the main map from the bottom
        /// and shadow symbol names, the feature map from the top symbol names. The AnimatingTileMap
        /// arrays below draw their frames from these.
        /// </summary>
        public PhantomTileMap pTileMap_MainStaticSymbol = null;
        public PhantomTileMap pTileMap_FeatureStaticSymbol = null;
        
        /// <summary>
        /// Twelve entries each, built in InitializeAssets. Entries 0 and 11 are made with no tile
        /// map. Entries 1 to 10 each take one Symbols value from the matching static tile map.
        /// </summary>
        public AnimatingTileMap[] pAnimTileMap_Main = null;
        public AnimatingTileMap[] pAnimTileMap_Feature = null;

        public PhantomFont pFont_Tally = null;
        /// <summary>
        /// Layout coordinates and math data, fetched in InitializeAssets under the same names that
        /// InitAssetConfigs registers as text files.
        /// </summary>
        public CoordLoader cl_Shoji = null;
        public MathLoader ml_Shoji = null;

        /// <summary>
        /// One entry per key WildTransfer_0 to WildTransfer_4. The length 5 matches the loops in
        /// both init methods.
        /// </summary>
        public NewPhantomParticleSystem[] pParticles_WildTrasfer = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem pParticle_LanternFlicker = new NewPhantomParticleSystem();
        
        #region Audio
        
        public PhantomSample pSample_WildTransfer = null;
        public PhantomSample pSample_StartButton = null;
        public PhantomSample pSample_ShojiLoop = null;
        public PhantomSample pSample_LockedReel = null;
        public PhantomSample pSample_Intro = null;
        public PhantomSample pSample_BonusOutro = null;
        public PhantomSample pSample_CymbalLong = null;

        /// <summary>
        /// Holds SND_reel_spin_1 to SND_reel_spin_11 in that order. InitAssetConfigs registers
        /// exactly eleven such keys, so a longer array would ask GetPhantomSample for keys never
        /// registered.
        /// </summary>
        public PhantomSample[] pSamples_NorvaTix = new PhantomSample[11];
        
        public PhantomSample pSample_DoorOpenThree = null;
        public PhantomSample pSample_DoorOpenFour = null;
        public PhantomSample pSample_DoorOpenFive = null;
        public PhantomSample pSample_Door = null;

        #endregion
        
        #region AEComps
        /// <summary>
        /// These starting instances are each replaced by a GetAeComposition result in
        /// InitializeAssets.
        /// </summary>
        public AnimatingAEComposition aeComp_WildTopSymbol = new AnimatingAEComposition();
        public AnimatingAEComposition aeComp_WildBottomSymbol = new AnimatingAEComposition();
        public AnimatingAEComposition aeComp_WildBonusTopSymbol = new AnimatingAEComposition();
        public AnimatingAEComposition aeComp_WildBonusBottomSymbol = new AnimatingAEComposition();
        public AnimatingAEComposition aeComp_Lock = new AnimatingAEComposition();
        public AnimatingAEComposition aeComp_BonusTopSymbol = new AnimatingAEComposition();
        public AnimatingAEComposition aeComp_BonusBottomSymbol = new AnimatingAEComposition();
        #endregion
        
        public ShojiAssetMap(Atlas atlas) : base(atlas) { }

        /// <summary>
        /// Runs the base configs first, then queues the Shoji files. InitializeAssets later reads
        /// each file by the key given here, so adding an asset needs a matching entry in both
        /// methods.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            AssetConfig ac = new AssetConfig("Shoji.unity3d");
            // One sheet of each group (NonAlpha1, Font1, Alpha1); the helper's last argument is the
            // number of sheets in the group.
            AssetMapHelper.AddJsonFilesToAssetConfig(ac, "NonAlpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(ac, "Font", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(ac, "Alpha", 1);
            ac.AddFileToLoad(new AssetData("ShojiHDUnityCoords", AssetType.Text));                    // -> Layout
            ac.AddFileToLoad(new AssetData("Shoji96", AssetType.Text));                               // -> Math

            // Each composition's data is wrapped with the view width and height. InitializeAssets
            // reads it back with GetAeComposition under the same key.
            ac.AddFileToLoad(new WrappedAssetData("WildTopSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            ac.AddFileToLoad(new WrappedAssetData("WildBottomSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            ac.AddFileToLoad(new WrappedAssetData("WildBonusTopSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            ac.AddFileToLoad(new WrappedAssetData("WildBonusBottomSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            ac.AddFileToLoad(new WrappedAssetData("LockAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            ac.AddFileToLoad(new WrappedAssetData("BonusTopSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            ac.AddFileToLoad(new WrappedAssetData("BonusBottomSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // Five keys, WildTransfer_0 to WildTransfer_4, all name the WildTransfer source,
            // giving one key for each entry of pParticles_WildTrasfer.
            for (int i = 0; i < 5; i++)
            {
                ac.AddFileToLoad(new WrappedAssetData("WildTransfer_" + i, "WildTransfer", typeof(NewPhantomParticleSystem)));
            }

            ac.AddFileToLoad(new WrappedAssetData("LanternFlicker", typeof(NewPhantomParticleSystem)));

            #region Audio
            // The first argument is the key that InitializeAssets passes to GetPhantomSample; the
            // second argument is never referenced elsewhere in this class.
            ac.AddFileToLoad(new AssetData("SND_WildTransfer", "Wild_Transfer", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_StartButton", "StartButton", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_ShojiLoop", "Shoji_Loop", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_ShojiLockedReel", "Shoji_LockedReel", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_ShojiIntro", "Shoji_Intro", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_ShojiBonusTuneOutro", "Shoji_Bonus_Tune_Outro", AssetType.Audio));

            // Eleven spin sounds, read back in InitializeAssets by a loop that builds
            // SND_reel_spin_ plus 1 to 11.
            ac.AddFileToLoad(new AssetData("SND_reel_spin_1", "reel_spin_1", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_reel_spin_2", "reel_spin_2", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_reel_spin_3", "reel_spin_3", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_reel_spin_4", "reel_spin_4", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_reel_spin_5", "reel_spin_5", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_reel_spin_6", "reel_spin_6", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_reel_spin_7", "reel_spin_7", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_reel_spin_8", "reel_spin_8", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_reel_spin_9", "reel_spin_9", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_reel_spin_10", "reel_spin_10", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_reel_spin_11", "reel_spin_11", AssetType.Audio));
            
            // Each of these keys feeds a different field: SND_Door5 goes to pSample_Door, while
            // SND_DoorOpen5 goes to pSample_DoorOpenFive.
            ac.AddFileToLoad(new AssetData("SND_Door5", "Door5", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_DoorOpen3", "Door_3", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_DoorOpen4", "Door_4", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_DoorOpen5", "Door_5", AssetType.Audio));
            ac.AddFileToLoad(new AssetData("SND_CymbalRollLongMeduim", "CymbalRollLongMedium", AssetType.Audio));

            #endregion

            assetConfigs.Add(ac);
        }

        /// <summary>
        /// Fetches every asset registered in InitAssetConfigs and stores it in the fields. The base
        /// call runs first. The coordinate loader is read before the compositions, because the wild
        /// compositions take their clip rectangles from cl_Shoji.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            cl_Shoji = GetCoordLoader("ShojiHDUnityCoords");
            ml_Shoji = GetMathLoader("Shoji96");

            // Help Page Text
            for( int i = 0; i < 12; i++ )
            {
                // Names are built as HelpPageText_0 plus i + 1: i = 0 gives HelpPageText_01, and i
                // = 11 gives HelpPageText_012.
                pTextures_HelpPageText[i] = GetPhantomTextureFromJSON("HelpPageText_0" + ( i + 1 ).ToString());
            }
            
            // Help Page Symbol
            for( int i = 0; i < 7; i++ )
            {
                // Same pattern: i = 0 gives HelpSymbol_01, and i = 6 gives HelpSymbol_07.
                pTextures_HelpSymbols[i] = GetPhantomTextureFromJSON("HelpSymbol_0" + ( i + 1 ).ToString());
            }
            
            pTexture_AnyWay = GetPhantomTextureFromJSON("AnyWay");
            pTexture_BonusScreen = GetPhantomTextureFromJSON("BonusScreen");
            pTexture_FreeSpinBonus = GetPhantomTextureFromJSON("FreeSpinBonus");
            pTexture_Grid = GetPhantomTextureFromJSON("Grid");
            pTexture_HelpScreenBG = GetPhantomTextureFromJSON("HelpScreenBG");
            pTexture_PayTable = GetPhantomTextureFromJSON("PayTable");
            pTexture_ScreenDoor = GetPhantomTextureFromJSON("ScreenDoor");
            pTexture_ShojiScreen = GetPhantomTextureFromJSON("ShojiScreen");
            pTexture_TallyScreen = GetPhantomTextureFromJSON("TallyScreen");
            pTexture_RetriggerScreen = GetPhantomTextureFromJSON("RetriggerScreen");
            pTexture_WildBG = GetPhantomTextureFromJSON("WildBG");
            pTexture_DoorLockOneInfo = GetPhantomTextureFromJSON("DoorLockOneInfo");
            pTexture_DoorLockTwoInfo = GetPhantomTextureFromJSON("DoorLockTwoInfo");
            pTexture_DoorLockThreeInfo = GetPhantomTextureFromJSON("DoorLockThreeInfo");
            pTexture_DoorLockFourInfo = GetPhantomTextureFromJSON("DoorLockFourInfo");
            pTexture_BonusGuarantee = GetPhantomTextureFromJSON("BonusGuarantee");
            pTexture_BonusGuaranteeLogo = GetPhantomTextureFromJSON("BonusGuaranteeLogo");

            // Shadow Symbols
            
            string[] a_sShadowSymbols = { "Wild", "SamuriaBottomSymbol", "GieshaBottomSymbol", "FishBottomSymbol", "TreeBottomSymbol", "StatueBottomSymbol",
                                        "AceBottomSymbol", "KingBottomSymbol", "QueenBottomSymbol", "JackBottomSymbol", "TenBottomSymbol", "BonusBottomSymbol" };
            // Both name lists feed GetPhantomTileMap near the end of this method. The bottom list
            // runs Wild, Samuria and so on through Bonus, the same order as the assignments into
            // pTextures_ShadowSymbols below.
            string[] a_sTopSymbols = { "JackTopSymbol", "SamuriaTopSymbol", "GieshaTopSymbol", "FishTopSymbol", "TreeTopSymbol", "StatueTopSymbol",
                                        "AceTopSymbol", "KingTopSymbol", "QueenTopSymbol", "JackTopSymbol", "TenTopSymbol", "BonusTopSymbol" };
            pTexture_AceShadowSymbol = GetPhantomTextureFromJSON("AceShadowSymbol");
            pTexture_BonusShadowSymbol = GetPhantomTextureFromJSON("BonusShadowSymbol");
            pTexture_FishShadowSymbol = GetPhantomTextureFromJSON("FishShadowSymbol");
            pTexture_GieshaShadowSymbol = GetPhantomTextureFromJSON("GieshaShadowSymbol");
            pTexture_JackShadowSymbol = GetPhantomTextureFromJSON("JackShadowSymbol");
            pTexture_KingShadowSymbol = GetPhantomTextureFromJSON("KingShadowSymbol");
            pTexture_QueenShadowSymbol = GetPhantomTextureFromJSON("QueenShadowSymbol");
            pTexture_SamuriaShadowSymbol = GetPhantomTextureFromJSON("SamuriaShadowSymbol");
            pTexture_StatueShadowSymbol = GetPhantomTextureFromJSON("StatueShadowSymbol");
            pTexture_WildShadowSymbol = GetPhantomTextureFromJSON("WildShadowSymbol");
            pTexture_TreeShadowSymbol = GetPhantomTextureFromJSON("TreeShadowSymbol");
            pTxture_TenShadowSymbol = GetPhantomTextureFromJSON("TenShadowSymbol");

            // Lets game code look up a shadow texture by symbol id rather than by field name.
            pTextures_ShadowSymbols[(int)ShojiEnums.Symbols.WILD] = pTexture_WildShadowSymbol;
            pTextures_ShadowSymbols[(int)ShojiEnums.Symbols.SAMURIA] = pTexture_SamuriaShadowSymbol;
            pTextures_ShadowSymbols[(int)ShojiEnums.Symbols.GIESHA] = pTexture_GieshaShadowSymbol;
            pTextures_ShadowSymbols[(int)ShojiEnums.Symbols.FISH] = pTexture_FishShadowSymbol;
            pTextures_ShadowSymbols[(int)ShojiEnums.Symbols.TREE] = pTexture_TreeShadowSymbol;
            pTextures_ShadowSymbols[(int)ShojiEnums.Symbols.STATUE] = pTexture_StatueShadowSymbol;
            pTextures_ShadowSymbols[(int)ShojiEnums.Symbols.ACE] = pTexture_AceShadowSymbol;
            pTextures_ShadowSymbols[(int)ShojiEnums.Symbols.KING] = pTexture_KingShadowSymbol;
            pTextures_ShadowSymbols[(int)ShojiEnums.Symbols.QUEEN] = pTexture_QueenShadowSymbol;
            pTextures_ShadowSymbols[(int)ShojiEnums.Symbols.JACK] = pTexture_JackShadowSymbol;
            pTextures_ShadowSymbols[(int)ShojiEnums.Symbols.TEN] = pTxture_TenShadowSymbol;
            pTextures_ShadowSymbols[(int)ShojiEnums.Symbols.BONUS] = pTexture_BonusShadowSymbol;
            

            pTexture_Reelplate = GetPhantomTextureFromJSON("ReePlate");
            pTexture_FSReelPlate = GetPhantomTextureFromJSON("FSReelPlate");

            // Taken from the Font1 sheet that the Font helper call in InitAssetConfigs registers.
            pFont_Tally = GetPhantomFont("Font1", "TallyFont_");

            aeComp_BonusBottomSymbol = GetAeComposition("BonusBottomSymbolAECompData");
            aeComp_BonusTopSymbol = GetAeComposition("BonusTopSymbolAECompData");
            aeComp_Lock = GetAeComposition("LockAECompData");
            aeComp_WildBonusBottomSymbol = GetAeComposition("WildBonusBottomSymbolAECompData");
            aeComp_WildBonusTopSymbol = GetAeComposition("WildBonusTopSymbolAECompData");
            aeComp_WildBottomSymbol = GetAeComposition("WildBottomSymbolAECompData");
            // The two wild compositions are the only ones clipped here, using layout rectangles 12
            // and 13 from cl_Shoji. That is why cl_Shoji has to be assigned at the top of this
            // method.
            aeComp_WildBottomSymbol.CreateRelativeClipRect(cl_Shoji.GetRect(12));
            aeComp_WildTopSymbol = GetAeComposition("WildTopSymbolAECompData");
            aeComp_WildTopSymbol.CreateRelativeClipRect(cl_Shoji.GetRect(13));

            pParticle_LanternFlicker = GetNewParticleSystem("LanternFlicker");

            for (int i = 0; i < 5; i++)
            {
                // Each system is fetched by its WildTransfer_ key and switched to new-style
                // clipping before use.
                pParticles_WildTrasfer[i] = GetNewParticleSystem("WildTransfer_" + i);
                pParticles_WildTrasfer[i].ActivateNewStyleClipping();
            }

            // The tile maps must exist before the AnimatingTileMap arrays below, which take them
            // as their first argument.
            pTileMap_MainStaticSymbol = GetPhantomTileMap(a_sShadowSymbols);
            pTileMap_FeatureStaticSymbol = GetPhantomTileMap(a_sTopSymbols);
            
            // For entries 1 to 10, the third argument is the Symbols value to show from the top
            // symbol tile map; every one of them shares the same remaining arguments.
            pAnimTileMap_Feature = new AnimatingTileMap[12];
            pAnimTileMap_Feature[0] = new AnimatingTileMap(null, null); //Standard - will have Ace animation
            pAnimTileMap_Feature[1] = new AnimatingTileMap(pTileMap_FeatureStaticSymbol, null, (int)ShojiEnums.Symbols.SAMURIA, 0, 0, 16.0f, false, 0f, 0, 0); //Samuria
            pAnimTileMap_Feature[2] = new AnimatingTileMap(pTileMap_FeatureStaticSymbol, null, (int)ShojiEnums.Symbols.GIESHA, 0, 0, 16.0f, false, 0f, 0, 0); //Geisha
            pAnimTileMap_Feature[3] = new AnimatingTileMap(pTileMap_FeatureStaticSymbol, null, (int)ShojiEnums.Symbols.FISH, 0, 0, 16.0f, false, 0f, 0, 0); //Fish
            pAnimTileMap_Feature[4] = new AnimatingTileMap(pTileMap_FeatureStaticSymbol, null, (int)ShojiEnums.Symbols.TREE, 0, 0, 16.0f, false, 0f, 0, 0); //Tree
            pAnimTileMap_Feature[5] = new AnimatingTileMap(pTileMap_FeatureStaticSymbol, null, (int)ShojiEnums.Symbols.STATUE, 0, 0, 16.0f, false, 0f, 0, 0); //Statue
            pAnimTileMap_Feature[6] = new AnimatingTileMap(pTileMap_FeatureStaticSymbol, null, (int)ShojiEnums.Symbols.ACE, 0, 0, 16.0f, false, 0f, 0, 0); //Ace
            pAnimTileMap_Feature[7] = new AnimatingTileMap(pTileMap_FeatureStaticSymbol, null, (int)ShojiEnums.Symbols.KING, 0, 0, 16.0f, false, 0f, 0, 0); //King
            pAnimTileMap_Feature[8] = new AnimatingTileMap(pTileMap_FeatureStaticSymbol, null, (int)ShojiEnums.Symbols.QUEEN, 0, 0, 16.0f, false, 0f, 0, 0); //Queen
            pAnimTileMap_Feature[9] = new AnimatingTileMap(pTileMap_FeatureStaticSymbol, null, (int)ShojiEnums.Symbols.JACK, 0, 0, 16.0f, false, 0f, 0, 0); //Jack
            pAnimTileMap_Feature[10] = new AnimatingTileMap(pTileMap_FeatureStaticSymbol, null, (int)ShojiEnums.Symbols.TEN, 0, 0, 16.0f, false, 0f, 0, 0); //Ten
            pAnimTileMap_Feature[11] = new AnimatingTileMap(null, null); //No Bonus
            
            
			// Same layout as pAnimTileMap_Feature, but it draws from the main shadow symbol tile
			// map.
			pAnimTileMap_Main = new AnimatingTileMap[12];
			pAnimTileMap_Main[0] = new AnimatingTileMap(null, null); //Standard
            pAnimTileMap_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, (int)ShojiEnums.Symbols.SAMURIA, 0, 0, 16.0f, false, 0f, 0, 0); //Samuria
            pAnimTileMap_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, (int)ShojiEnums.Symbols.GIESHA, 0, 0, 16.0f, false, 0f, 0, 0); //Geisha
            pAnimTileMap_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, (int)ShojiEnums.Symbols.FISH, 0, 0, 16.0f, false, 0f, 0, 0); //Fish
            pAnimTileMap_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, (int)ShojiEnums.Symbols.TREE, 0, 0, 16.0f, false, 0f, 0, 0); //Tree
            pAnimTileMap_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, (int)ShojiEnums.Symbols.STATUE, 0, 0, 16.0f, false, 0f, 0, 0); //Statue
            pAnimTileMap_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, (int)ShojiEnums.Symbols.ACE, 0, 0, 16.0f, false, 0f, 0, 0); //Ace
            pAnimTileMap_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, (int)ShojiEnums.Symbols.KING, 0, 0, 16.0f, false, 0f, 0, 0); //King
            pAnimTileMap_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, (int)ShojiEnums.Symbols.QUEEN, 0, 0, 16.0f, false, 0f, 0, 0); //Queen
            pAnimTileMap_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, (int)ShojiEnums.Symbols.JACK, 0, 0, 16.0f, false, 0f, 0, 0); //Jack
            pAnimTileMap_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, (int)ShojiEnums.Symbols.TEN, 0, 0, 16.0f, false, 0f, 0, 0); //Ten
            pAnimTileMap_Main[11] = new AnimatingTileMap(null, null); //No Bonus
            // The loop bound is the array length 11, so entry i gets SND_reel_spin_(i + 1): entry
            // 0 is SND_reel_spin_1 and entry 10 is SND_reel_spin_11.
            for( int i = 0; i < pSamples_NorvaTix.Length; ++i )
            {
                pSamples_NorvaTix[i] = GetPhantomSample("SND_reel_spin_" + (i + 1), true);
            }
            
            pSample_Door = GetPhantomSample("SND_Door5", true);
                pSample_DoorOpenThree = GetPhantomSample("SND_DoorOpen3", true);
                pSample_DoorOpenFour = GetPhantomSample("SND_DoorOpen4", true);
                pSample_DoorOpenFive = GetPhantomSample("SND_DoorOpen5", true);
                
                pSample_WildTransfer = GetPhantomSample("SND_WildTransfer", true);
                pSample_StartButton = GetPhantomSample("SND_StartButton", true);
                pSample_ShojiLoop = GetPhantomSample("SND_ShojiLoop", true);
                 pSample_LockedReel = GetPhantomSample("SND_ShojiLockedReel", true);
                pSample_Intro = GetPhantomSample("SND_ShojiIntro", true);
                pSample_BonusOutro = GetPhantomSample("SND_ShojiBonusTuneOutro", true);
                pSample_CymbalLong = GetPhantomSample("SND_CymbalRollLongMeduim", true);
        }
    }
}
