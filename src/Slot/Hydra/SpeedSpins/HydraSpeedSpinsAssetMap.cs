/*
 * Loads and organizes the art, fonts, sounds and screen coordinates used by the Speed Spins game
 * screen. InitAssetConfigs registers a scene bundle holding JSON atlas groups, a coordinate text
 * file and audio clips. InitializeAssets then fetches each asset by name into public fields for
 * game code to read. Some steps in InitializeAssets depend on earlier ones: the coordinate loader
 * must be fetched before the two layout helpers read it, and the multiplier tile maps must exist
 * before GetMultiplierAnims wraps them. Jackpot array slots share one order: 0 Grand, 1 Major, 2
 * Minor.
 */
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins
{
    /// <summary>
    /// Holds public references to the loaded assets. Fields stay null until InitializeAssets
    /// assigns them, except the arrays and the CoordLoader, which are created by their
    /// initializers.
    /// </summary>
    public class HydraSpeedSpinsAssetMap : AssetMap
    {
        public PhantomTexture pTexture_BankrollMeter;
        public PhantomTexture pTexture_BonusSkinnyFrame;
        public PhantomTexture pTexture_BonusSpeedSpinReels;
        public PhantomTexture pTexture_BSReelFrame;
        public PhantomTexture pTexture_FinalReelBackground;
        public PhantomTexture pTexture_FreeSpinsPlayed;
        public PhantomTexture pTexture_FreeSpinsRemaining;
        public PhantomTexture pTexture_FreeSpinsRemainingA;
        public PhantomTexture pTexture_FSReelFrame;
        public PhantomTexture pTexture_NineLinesText;
        public PhantomTexture pTexture_Retrigger;
        public PhantomTexture pTexture_SkinnyFrame;
        public PhantomTexture pTexture_SkinnyFrameBackground;
        public PhantomTexture pTexture_SkinnyFrameArrow;
        public PhantomTexture pTexture_FSSkinnyFrameArrow;
        public PhantomTexture pTexture_SpeedSpinReels;
        public PhantomTexture pTexture_TotalBetMeter;
        public PhantomTexture pTexture_TouchToStart;
        public PhantomTexture pTexture_WinMeter;
        public PhantomTexture pTexture_Reel10Bottom;
        public PhantomTexture pTexture_Reel10Top;

        /// <summary>
        /// Each button array has four slots, but InitializeAssets fills only indices 0 to 2. Slot 1
        /// ends up holding the 03 texture and slot 2 the 02 texture.
        /// </summary>
        public PhantomTexture[] pTextures_HelpButton = new PhantomTexture[4];
        public PhantomTexture[] pTextures_NextButton = new PhantomTexture[4];
        public PhantomTexture[] pTextures_PreviousButton = new PhantomTexture[4];
        public PhantomTexture[] pTextures_ReturnToGameButton = new PhantomTexture[4]; 
        /// <summary>
        /// Indexed 0 Grand, 1 Major, 2 Minor, the same order used by pTileMap_JackpotAwards and
        /// pAnim_JackpotAwards.
        /// </summary>
        public PhantomTexture[] pTextures_JackpotMeters = new PhantomTexture[3];

        public PhantomTileMap pTileMap_Anticipations;
        public PhantomTileMap pTileMap_MiniInfoText;
        public PhantomTileMap pTileMap_RevealAnim;
        public PhantomTileMap pTileMap_BlankBrownAnim;
        public PhantomTileMap pTileMap_BlankJackpotAnim;
        public PhantomTileMap pTileMap_JackpotAnim;
        public PhantomTileMap pTileMap_WildFlameAnim;
        public PhantomTileMap pTileMap_JackpotIntro;
        /// <summary>
        /// Holds one tile map per multiplier step, indices 0 to 3, built from the hand-written
        /// frame lists in InitializeAssets. Each of the first three maps ends on frames taken from
        /// the next multiplier's animation.
        /// </summary>
        public PhantomTileMap[] pTileMaps_MultiplierAnims = new PhantomTileMap[4];
        public PhantomTileMap[] pTileMap_JackpotAwards = new PhantomTileMap[3];

        public AnimatingTileMap pAnim_Reveal;
        public AnimatingTileMap pAnim_Anticipation;
        public AnimatingTileMap pAnim_EmptyCreditSymbol;
        public AnimatingTileMap pAnim_JackpotSymbol;
        public AnimatingTileMap pAnim_WildFlameAnim;
        public AnimatingTileMap pAnim_JackpotIntro;
        public AnimatingTileMap[] pAnim_JackpotAwards = new AnimatingTileMap[3];

        public PhantomFont pFont_FSAwarded;
        public PhantomFont pFont_Meter;
        public PhantomFont pFont_Message;
        public PhantomFont pFont_10thReelCredits;

        public PhantomSample pSample_ExpandAnticipation;
        public PhantomSample pSample_ExpandHit;
        public PhantomSample pSample_JackpotAnimation;
        /// <summary>
        /// Only index 1 is assigned, to the ClickM1 sound.
        /// </summary>
        public PhantomSample[] pSamples_PaychartButtons = new PhantomSample[3];
        /// <summary>
        /// Each array holds four clips, loaded from SND_SlideNotes1-4 and SND_SS_SlideSfx1-4 by the
        /// loop at the end of InitializeAssets.
        /// </summary>
        public PhantomSample[] pSamples_SlideNotes = new PhantomSample[4];
        public PhantomSample[] pSamples_SlideSFX = new PhantomSample[4];

        /// <summary>
        /// InitializeAssets replaces this with the loader built from the SpeedSpinBaseScreenCoords
        /// text. The rect indices used by GetCoordLayouts and GetReelFrameCoords refer to entries
        /// in that file.
        /// </summary>
        public CoordLoader cl_SpeedSpinsCoords = new CoordLoader();

        /// <summary>
        /// Holds five layouts of ten reel rects each, built by GetCoordLayouts.
        /// </summary>
        public PhantomArrayList<PhantomRect[]> pList_ReelSetCoords;
        public PhantomArrayList<PhantomRect> pList_ReelFrameCoords;
        /// <summary>
        /// The base game and free spins each get their own list from separate GetMultiplierAnims
        /// calls. The two lists hold distinct AnimatingTileMap objects built over the same tile
        /// maps.
        /// </summary>
        public PhantomArrayList<AnimatingTileMap> pList_BaseMultiplierAnims;
        public PhantomArrayList<AnimatingTileMap> pList_FSMultiplierAnims;

        /// <summary>
        /// The constructor adds nothing beyond passing the atlas to AssetMap.
        /// </summary>
        public HydraSpeedSpinsAssetMap(Atlas atlas) : base(atlas)
        {

        }

        protected override void InitAssetConfigs()
        {
            // The base configs are registered first, and this game's scene bundle is appended
            // after them.
            base.InitAssetConfigs();

            AssetConfig scene_AssetConfig = new AssetConfig("HydraSpeedSpins.unity3d");

            // The counts passed are 22, 1 and 1 for the Alpha, Fonts and NonAlpha groups.
            AssetMapHelper.AddJsonFilesToAssetConfig(scene_AssetConfig, "Alpha", 22);
            AssetMapHelper.AddJsonFilesToAssetConfig(scene_AssetConfig, "Fonts", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(scene_AssetConfig, "NonAlpha", 1);
            
            // InitializeAssets reads this text asset back through GetCoordLoader under the same
            // name.
            scene_AssetConfig.AddFileToLoad(new AssetData("SpeedSpinBaseScreenCoords", AssetType.Text));
            // Each audio entry pairs a lookup key with a clip name. InitializeAssets asks
            // GetPhantomSample for these exact SND_ keys, so a rename on one side needs the same
            // rename on the other.
            scene_AssetConfig.AddFileToLoad(new AssetData("SND_SlideNotes1", "SlideNotes1", AssetType.Audio));
            scene_AssetConfig.AddFileToLoad(new AssetData("SND_SlideNotes2", "SlideNotes2", AssetType.Audio));
            scene_AssetConfig.AddFileToLoad(new AssetData("SND_SlideNotes3", "SlideNotes3", AssetType.Audio));
            scene_AssetConfig.AddFileToLoad(new AssetData("SND_SlideNotes4", "SlideNotes4", AssetType.Audio));
            scene_AssetConfig.AddFileToLoad(new AssetData("SND_SS_SlideSfx1", "SS_SlideSfx1", AssetType.Audio));
            scene_AssetConfig.AddFileToLoad(new AssetData("SND_SS_SlideSfx2", "SS_SlideSfx2", AssetType.Audio));
            scene_AssetConfig.AddFileToLoad(new AssetData("SND_SS_SlideSfx3", "SS_SlideSfx3", AssetType.Audio));
            scene_AssetConfig.AddFileToLoad(new AssetData("SND_SS_SlideSfx4", "SS_SlideSfx4", AssetType.Audio));
            scene_AssetConfig.AddFileToLoad(new AssetData("SND_SS_ExpandAnticipation", "SS_ExpandAnticipation", AssetType.Audio));
            scene_AssetConfig.AddFileToLoad(new AssetData("SND_SS_ExpandHit", "SS_ExpandHit", AssetType.Audio));
            scene_AssetConfig.AddFileToLoad(new AssetData("SND_SSJackpotAnimation", "SSJackpotAnimation", AssetType.Audio));
            scene_AssetConfig.AddFileToLoad(new AssetData("SND_ClickM1", "ClickM1", AssetType.Audio));
            // None of the scene bundle's entries are registered until this Add.
            assetConfigs.Add(scene_AssetConfig);
        }

        protected override void InitializeAssets()
        {
            // Fills button states 0 to 2 from names ending 01, 02 and 03; for example, i = 1 gives
            // "Next02".
            for (int i = 0; i < 3; i++)
            {
                pTextures_HelpButton[i] = GetPhantomTextureFromJSON("HelpButton_0" + (i + 1).ToString());
                pTextures_NextButton[i] = GetPhantomTextureFromJSON("Next0" + (i + 1).ToString());
                pTextures_PreviousButton[i] = GetPhantomTextureFromJSON("PreviousButton0" + (i + 1).ToString());
                pTextures_ReturnToGameButton[i] = GetPhantomTextureFromJSON("ReturnToGame0" + (i + 1).ToString());
            }
            // Overwrites slots 1 and 2 so that slot 1 holds the 03 texture and slot 2 the 02
            // texture. The values the loop stored in those slots are replaced.
            pTextures_HelpButton[1] = GetPhantomTextureFromJSON("HelpButton_03");
            pTextures_NextButton[1] = GetPhantomTextureFromJSON("Next03");
            pTextures_PreviousButton[1] = GetPhantomTextureFromJSON("PreviousButton03");
            pTextures_ReturnToGameButton[1] = GetPhantomTextureFromJSON("ReturnToGame03");
            pTextures_HelpButton[2] = GetPhantomTextureFromJSON("HelpButton_02");
            pTextures_NextButton[2] = GetPhantomTextureFromJSON("Next02");
            pTextures_PreviousButton[2] = GetPhantomTextureFromJSON("PreviousButton02");
            pTextures_ReturnToGameButton[2] = GetPhantomTextureFromJSON("ReturnToGame02");

            pTexture_BankrollMeter = GetPhantomTextureFromJSON("BankrollMeter");
            pTexture_BonusSkinnyFrame = GetPhantomTextureFromJSON("BonusSkinnyFrame");
            pTexture_BonusSpeedSpinReels = GetPhantomTextureFromJSON("BonusSpeedSpinReels");
            pTexture_BSReelFrame = GetPhantomTextureFromJSON("BSReelFrame");
            pTexture_FinalReelBackground = GetPhantomTextureFromJSON("FinalReelBackground");
            pTexture_FreeSpinsPlayed = GetPhantomTextureFromJSON("FreeSpinsPlayed");
            pTexture_FreeSpinsRemaining = GetPhantomTextureFromJSON("FreeSpinsRemaining");
            pTexture_FreeSpinsRemainingA = GetPhantomTextureFromJSON("FreeSpinsRemainingA");
            pTexture_FSReelFrame = GetPhantomTextureFromJSON("FSReelFrame");
            // The meter order Grand, Major, Minor matches the jackpot award arrays below.
            pTextures_JackpotMeters[0] = GetPhantomTextureFromJSON("GrandJackpotMeter");
            pTextures_JackpotMeters[1] = GetPhantomTextureFromJSON("MajorJackpotMeter");
            pTextures_JackpotMeters[2] = GetPhantomTextureFromJSON("MinorJackpotMeter");
            pTexture_NineLinesText = GetPhantomTextureFromJSON("NineLinesText");
            pTexture_Retrigger = GetPhantomTextureFromJSON("Retrigger");
            pTexture_SkinnyFrame = GetPhantomTextureFromJSON("SkinnyFrame");
            pTexture_SkinnyFrameBackground = GetPhantomTextureFromJSON("SkinnyFrameBackgound");
            pTexture_SkinnyFrameArrow = GetPhantomTextureFromJSON("SkinnyFrameArrow");
            pTexture_FSSkinnyFrameArrow = GetPhantomTextureFromJSON("FSSkinnyFrameArrow");
            pTexture_SpeedSpinReels = GetPhantomTextureFromJSON("SpeedSpinReels");
            pTexture_TotalBetMeter = GetPhantomTextureFromJSON("TotalBetMeter");
            pTexture_TouchToStart = GetPhantomTextureFromJSON("TouchToStart");
            pTexture_WinMeter = GetPhantomTextureFromJSON("WinMeter");
            pTexture_Reel10Bottom = GetPhantomTextureFromJSON("TenReelOverlayBottom");
            pTexture_Reel10Top = GetPhantomTextureFromJSON("TenReelOverlayTop");

            // Each tile map is built from a generated name array of the given count, for example
            // 68 for the reveal animation. The AnimatingTileMap calls further down read that count
            // back through GetNumFrames.
            pTileMap_Anticipations = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Anticipations_", 12));
            pTileMap_MiniInfoText = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("MiniInfotext_", 4));
            pTileMap_RevealAnim = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("RevealAnim_", 68));
            pTileMap_BlankBrownAnim = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("SPSPBlankBrownAnim_", 17));
            pTileMap_BlankJackpotAnim = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("SPSPBlankJackpotAnim_", 17));
            pTileMap_JackpotAnim = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("SPSPJackpotAnim_", 24));
            pTileMap_WildFlameAnim = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WildFlameAnim_", 10));
            pTileMap_JackpotIntro = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("JackpotIntroAnim_", 25));
            // Award maps are stored in reverse of their load order, so index 0 is Grand (31
            // names), 1 is Major (48) and 2 is Minor (9).
            pTileMap_JackpotAwards[2] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("MinorJackpotAnim_", 9));
            pTileMap_JackpotAwards[1] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("MajorJackpotAnim_", 48));
            pTileMap_JackpotAwards[0] = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("GrandJackpotAwardAnim_", 31));

            // Each multiplier sequence runs into the start of the next one, so these lists are
            // spelled out by hand. The 1x list ends on Multiplier2xAnim_05, which is also the
            // first entry of the 2x list; 3x_05 and 5x_05 link the later lists the same way. The
            // lists hold 9, 8, 8 and 3 names.
            string[] strMultAnim1x = { "Multiplier1xAnim_01" , //00
			"Multiplier1xAnim_02" ,//01
			"Multiplier1xAnim_03",//02 
			"Multiplier1xAnim_04",//03 
			"Multiplier2xAnim_01",//04 
			"Multiplier2xAnim_02",//05
			"Multiplier2xAnim_03",//06
			"Multiplier2xAnim_04",//07
			"Multiplier2xAnim_05"																						};
            string[] strMultAnim2x = { "Multiplier2xAnim_05" , //00
			"Multiplier2xAnim_06" ,//01
			"Multiplier2xAnim_07",//02 
			"Multiplier3xAnim_01",//03 
			"Multiplier3xAnim_02",//04 
			"Multiplier3xAnim_03",//05
			"Multiplier3xAnim_04",//06
			"Multiplier3xAnim_05"																						};
            string[] strMultAnim3x = { "Multiplier3xAnim_05" , //00
			"Multiplier3xAnim_06" ,//01
			"Multiplier3xAnim_07",//02 
			"Multiplier5xAnim_01",//03 
			"Multiplier5xAnim_02",//04 
			"Multiplier5xAnim_03",//05
			"Multiplier5xAnim_04",//06
			"Multiplier5xAnim_05"																						};
            string[] strMultAnim5x = { "Multiplier5xAnim_05" , //00
			"Multiplier5xAnim_06" ,//01
			"Multiplier5xAnim_07"																						};

            // Indices 0 to 3 follow the 1x, 2x, 3x and 5x lists. GetMultiplierAnims relies on this
            // order and on these frame counts.
            pTileMaps_MultiplierAnims[0] = GetPhantomTileMap(strMultAnim1x);
            pTileMaps_MultiplierAnims[1] = GetPhantomTileMap(strMultAnim2x);
            pTileMaps_MultiplierAnims[2] = GetPhantomTileMap(strMultAnim3x);
            pTileMaps_MultiplierAnims[3] = GetPhantomTileMap(strMultAnim5x);

            // Frame bounds use GetNumFrames() - 1, so they track the tile counts above; for
            // RevealAnim's 68 names that is 67. The reveal animation also passes extra arguments
            // (true, 0, 67, 41) that the others omit.
            pAnim_Reveal = new AnimatingTileMap(pTileMap_RevealAnim, pTileMap_RevealAnim, 0, 0, pTileMap_RevealAnim.GetNumFrames() - 1, 16, true, 0, pTileMap_RevealAnim.GetNumFrames() - 1, 41);
            pAnim_Anticipation = new AnimatingTileMap(pTileMap_Anticipations, pTileMap_Anticipations, 0, 0, pTileMap_Anticipations.GetNumFrames() - 1, 12);
            pAnim_EmptyCreditSymbol = new AnimatingTileMap(pTileMap_BlankBrownAnim, pTileMap_BlankBrownAnim, 0, 0, pTileMap_BlankBrownAnim.GetNumFrames() - 1, 16);
            pAnim_JackpotSymbol = new AnimatingTileMap(pTileMap_JackpotAnim, pTileMap_JackpotAnim, 0, 0, pTileMap_JackpotAnim.GetNumFrames() - 1, 16);
            // Uses a fixed 9 where the others compute GetNumFrames() - 1. With 10 WildFlameAnim
            // names requested that is the same value, so the literal and that count must change
            // together.
            pAnim_WildFlameAnim = new AnimatingTileMap(pTileMap_WildFlameAnim, 0, 9, 16);
            pAnim_JackpotIntro = new AnimatingTileMap(pTileMap_JackpotIntro, pTileMap_JackpotIntro, 0, 0, pTileMap_JackpotIntro.GetNumFrames() - 1, 16);
            // Built after the award tile maps, using each map's own frame count: the upper bound
            // is 8 for Minor, 47 for Major and 30 for Grand.
            pAnim_JackpotAwards[2] = new AnimatingTileMap(pTileMap_JackpotAwards[2], pTileMap_JackpotAwards[2], 0, 0, pTileMap_JackpotAwards[2].GetNumFrames() - 1, 16);
            pAnim_JackpotAwards[1] = new AnimatingTileMap(pTileMap_JackpotAwards[1], pTileMap_JackpotAwards[1], 0, 0, pTileMap_JackpotAwards[1].GetNumFrames() - 1, 16);
            pAnim_JackpotAwards[0] = new AnimatingTileMap(pTileMap_JackpotAwards[0], pTileMap_JackpotAwards[0], 0, 0, pTileMap_JackpotAwards[0].GetNumFrames() - 1, 16);

            // All four fonts come from the Fonts1 atlas and differ only by name prefix.
            pFont_FSAwarded = GetPhantomFont("Fonts1", "FSAwardedFont_");
            pFont_Meter = GetPhantomFont("Fonts1", "MeterFont_");
            pFont_Message = GetPhantomFont("Fonts1", "SpeedSpinsMessageFont_");
            pFont_10thReelCredits = GetPhantomFont("Fonts1", "CreditsAwardedFont_");

            // Must run before GetCoordLayouts and GetReelFrameCoords, which read rects from this
            // loader. Otherwise they would read from the CoordLoader created in the field
            // initializer.
            cl_SpeedSpinsCoords = GetCoordLoader("SpeedSpinBaseScreenCoords");
            pList_ReelSetCoords = GetCoordLayouts();
            pList_ReelFrameCoords = GetReelFrameCoords();
            // Must follow the assignment of pTileMaps_MultiplierAnims above, because the
            // animations wrap those maps. Calling it twice yields two independent lists.
            pList_BaseMultiplierAnims = GetMultiplierAnims();
            pList_FSMultiplierAnims = GetMultiplierAnims();
            
            for (int i = 0; i < 4; i++)
            {
                // For i = 0 to 3, loads SND_SlideNotes1 to 4 and SND_SS_SlideSfx1 to 4, the keys
                // registered in InitAssetConfigs.
                pSamples_SlideNotes[i] = GetPhantomSample("SND_SlideNotes" + (i + 1).ToString(), true);
                pSamples_SlideSFX[i] = GetPhantomSample("SND_SS_SlideSfx" + (i + 1).ToString(), true);
            }

            pSample_ExpandAnticipation = GetPhantomSample("SND_SS_ExpandAnticipation", true);
            pSample_ExpandHit = GetPhantomSample("SND_SS_ExpandHit", true);
            pSample_JackpotAnimation = GetPhantomSample("SND_SSJackpotAnimation", true);
            // Only index 1 of the three paychart sound slots is set.
            pSamples_PaychartButtons[1] = GetPhantomSample("SND_ClickM1", true);
        }

        /// <summary>
        /// Builds five layouts of ten rects, fetching each rect from the coordinate file by index.
        /// Within a layout the indices are not consecutive: the second layout takes 32 and 33, then
        /// 44 to 46, then 34 to 38. The array position, not the file order, decides where each rect
        /// sits.
        /// </summary>
        private PhantomArrayList<PhantomRect[]> GetCoordLayouts()
        {
            PhantomArrayList<PhantomRect[]> Layouts = new PhantomArrayList<PhantomRect[]>();

            PhantomRect[] Coords = new PhantomRect[10];
            Coords[0] = cl_SpeedSpinsCoords.GetRect(15);
            Coords[1] = cl_SpeedSpinsCoords.GetRect(16);
            Coords[2] = cl_SpeedSpinsCoords.GetRect(17);
            Coords[3] = cl_SpeedSpinsCoords.GetRect(18);
            Coords[4] = cl_SpeedSpinsCoords.GetRect(19);
            Coords[5] = cl_SpeedSpinsCoords.GetRect(20);
            Coords[6] = cl_SpeedSpinsCoords.GetRect(21);
            Coords[7] = cl_SpeedSpinsCoords.GetRect(22);
            Coords[8] = cl_SpeedSpinsCoords.GetRect(23);
            Coords[9] = cl_SpeedSpinsCoords.GetRect(24);
            Layouts.Add(Coords);

            Coords = new PhantomRect[10];
            Coords[0] = cl_SpeedSpinsCoords.GetRect(32);
            Coords[1] = cl_SpeedSpinsCoords.GetRect(33);
            Coords[2] = cl_SpeedSpinsCoords.GetRect(44);
            Coords[3] = cl_SpeedSpinsCoords.GetRect(45);
            Coords[4] = cl_SpeedSpinsCoords.GetRect(46);
            Coords[5] = cl_SpeedSpinsCoords.GetRect(34);
            Coords[6] = cl_SpeedSpinsCoords.GetRect(35);
            Coords[7] = cl_SpeedSpinsCoords.GetRect(36);
            Coords[8] = cl_SpeedSpinsCoords.GetRect(37);
            Coords[9] = cl_SpeedSpinsCoords.GetRect(38);
            Layouts.Add(Coords);

            // The third layout takes 51 to 54, then 63 to 65, then 55 to 57.
            Coords = new PhantomRect[10];
            Coords[0] = cl_SpeedSpinsCoords.GetRect(51);
            Coords[1] = cl_SpeedSpinsCoords.GetRect(52);
            Coords[2] = cl_SpeedSpinsCoords.GetRect(53);
            Coords[3] = cl_SpeedSpinsCoords.GetRect(54);
            Coords[4] = cl_SpeedSpinsCoords.GetRect(63);
            Coords[5] = cl_SpeedSpinsCoords.GetRect(64);
            Coords[6] = cl_SpeedSpinsCoords.GetRect(65);
            Coords[7] = cl_SpeedSpinsCoords.GetRect(55);
            Coords[8] = cl_SpeedSpinsCoords.GetRect(56);
            Coords[9] = cl_SpeedSpinsCoords.GetRect(57);
            Layouts.Add(Coords);

            // The fourth layout takes 69 to 74, then 81 to 83, then 75.
            Coords = new PhantomRect[10];
            Coords[0] = cl_SpeedSpinsCoords.GetRect(69);
            Coords[1] = cl_SpeedSpinsCoords.GetRect(70);
            Coords[2] = cl_SpeedSpinsCoords.GetRect(71);
            Coords[3] = cl_SpeedSpinsCoords.GetRect(72);
            Coords[4] = cl_SpeedSpinsCoords.GetRect(73);
            Coords[5] = cl_SpeedSpinsCoords.GetRect(74);
            Coords[6] = cl_SpeedSpinsCoords.GetRect(81);
            Coords[7] = cl_SpeedSpinsCoords.GetRect(82);
            Coords[8] = cl_SpeedSpinsCoords.GetRect(83);
            Coords[9] = cl_SpeedSpinsCoords.GetRect(75);
            Layouts.Add(Coords);

            // The fifth layout uses 87 to 96 in order.
            Coords = new PhantomRect[10];
            Coords[0] = cl_SpeedSpinsCoords.GetRect(87);
            Coords[1] = cl_SpeedSpinsCoords.GetRect(88);
            Coords[2] = cl_SpeedSpinsCoords.GetRect(89);
            Coords[3] = cl_SpeedSpinsCoords.GetRect(90);
            Coords[4] = cl_SpeedSpinsCoords.GetRect(91);
            Coords[5] = cl_SpeedSpinsCoords.GetRect(92);
            Coords[6] = cl_SpeedSpinsCoords.GetRect(93);
            Coords[7] = cl_SpeedSpinsCoords.GetRect(94);
            Coords[8] = cl_SpeedSpinsCoords.GetRect(95);
            Coords[9] = cl_SpeedSpinsCoords.GetRect(96);
            Layouts.Add(Coords);

            return Layouts;
        }

        /// <summary>
        /// Returns five frame rects from indices 25, 40, 59, 77 and 98, the same count as the
        /// layouts from GetCoordLayouts.
        /// </summary>
        private PhantomArrayList<PhantomRect> GetReelFrameCoords()
        {
            PhantomArrayList<PhantomRect> Coords = new PhantomArrayList<PhantomRect>()
            {
                cl_SpeedSpinsCoords.GetRect(25),
                cl_SpeedSpinsCoords.GetRect(40),
                cl_SpeedSpinsCoords.GetRect(59),
                cl_SpeedSpinsCoords.GetRect(77),
                cl_SpeedSpinsCoords.GetRect(98)
            };
            return Coords;
        }

        /// <summary>
        /// Wraps the four multiplier tile maps in new AnimatingTileMap objects with end values 8,
        /// 7, 7 and 2, one less than the 9, 8, 8 and 3 names in each list. Each call creates new
        /// objects, so every caller receives separate instances.
        /// </summary>
        private PhantomArrayList<AnimatingTileMap> GetMultiplierAnims()
        {
            PhantomArrayList<AnimatingTileMap> Anims = new PhantomArrayList<AnimatingTileMap>()
            {
                new AnimatingTileMap(pTileMaps_MultiplierAnims[0], 0, 8, 16, false),
                new AnimatingTileMap(pTileMaps_MultiplierAnims[1], 0, 7, 16, false),
                new AnimatingTileMap(pTileMaps_MultiplierAnims[2], 0, 7, 16, false),
                new AnimatingTileMap(pTileMaps_MultiplierAnims[3], 0, 2, 16, false)
            };
            return Anims;
        }
    }
}
