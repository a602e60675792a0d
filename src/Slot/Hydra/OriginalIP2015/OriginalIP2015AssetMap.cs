/*
 * Loads and holds the fonts, text animations, button sounds, celebration voice clips and particle
 * effects used by the slot game's celebrations and controls. The constructor builds a 7-by-4 table
 * of voice clip names. InitAssetConfigs registers every file under a key in one bundle config,
 * including those names. InitializeAssets then fetches each key and stores the result in the
 * public fields. The keys given to AddFileToLoad and to the Get calls must match exactly, and the
 * arrays are filled at fixed slots, so callers index them by enum or level number.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015
{
    public class OriginalIP2015AssetMap : AssetMap
    {

        /// <summary>
        /// Indexed by ButtonSoundStates. InitializeAssets fills the OVER, DOWN and UP slots with
        /// the same sample instances held in the three named button fields, and this class assigns
        /// nothing to the fourth slot.
        /// </summary>
        public PhantomSample[] pSample_ButtonSounds = new PhantomSample[4];

        /// <summary>
        /// Has ten slots, but only slots 6 through 9 are filled, one per label animation, so slots
        /// 0 to 5 stay null and callers must index by level.
        /// </summary>
        public PhantomTileMap[] pTilemap_CelebrationAnims;
        /// <summary>
        /// Parallel to pTilemap_CelebrationAnims: slot i wraps the tilemap in slot i, again only
        /// for slots 6 through 9.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_CelebrationAnims;

        /// <summary>
        /// Main-area effects sit at slots 6 to 9, taken from the CelebrationLevel3 to
        /// CelebrationLevel6 assets; the other slots stay null.
        /// </summary>
        public NewPhantomParticleSystem[] pParticle_MainAreaCelebrations;
        /// <summary>
        /// Indexed by CELEBRATION_METER_TYPE LEVEL_4 to LEVEL_9. Several levels share one particle
        /// asset under different keys; for example LEVEL_7, LEVEL_8 and LEVEL_9 all come from
        /// CelebrationWinMeter3.
        /// </summary>
        public NewPhantomParticleSystem[] pParticle_WinMeterCelebrations;

        public PhantomSample pSample_ButtonPressed;
        public PhantomSample pSample_ButtonReleased;
        public PhantomSample pSample_ButtonMouseOver;
        public PhantomSample pSample_ClickToStart;
        public PhantomSample pSample_ReelStop;
        public PhantomSample pSample_LeverPull;
        public PhantomSample pSample_InsertBill;
        public PhantomSample pSample_CreditCounter;

        public PhantomSample pSample_CelebrationFireworks;
        public PhantomSample pSample_CelebrationConfettiSmall;
        public PhantomSample pSample_CelebrationConfettiMed;
        public PhantomSample pSample_CelebrationConfettiLarge;
        public PhantomSample pSample_CelebrationCoins;
        public PhantomSample pSample_CelebrationBoom;
        public PhantomSample pSample_AchievementPopUp;

        /// <summary>
        /// Indexed [voice][win type]. The outer array is created here, but each inner array of 4 is
        /// allocated only in InitializeAssets, so the inner entries are null before that runs.
        /// </summary>
        public PhantomSample[][] pSample_CelebrationVoice = new PhantomSample[7][];

        /// <summary>
        /// Kept in order: slot j holds the clip named "Win" followed by j + 1.
        /// </summary>
        public PhantomSample[] pSample_CelebrationWins = new PhantomSample[4];

        /// <summary>
        /// Clip names indexed [voice][win type]. For example, row 0 at the AMAZING slot holds
        /// "AmFemale1AmazingWin". Each string serves as both the key and the asset name when the
        /// clip is registered and later fetched.
        /// </summary>
        public string[][] string_VoiceTypeCelebrations = new string[7][];


        public PhantomFont pFont_DashInfo;

        /// <summary>
        /// The name table is filled here because InitAssetConfigs and InitializeAssets both read it
        /// to register and fetch the voice clips.
        /// </summary>
        public OriginalIP2015AssetMap(Atlas atlas) : base(atlas)
        {

            //Remember to init these strings first
            string[] string_CelebBase = new string[7]
            {
                "AmFemale1", "AmMale1", "BritishFemale1", "BritishMale1", "EpicMale", "GameShow", "YoungMale"
            };

            // Suffixes are placed by WINTYPE value rather than by list order, so each one lands at
            // the slot its enum names.
            string[] string_WinTypeType = new string[4];

            string_WinTypeType[(int)WINTYPE.AMAZING] = "AmazingWin";
            string_WinTypeType[(int)WINTYPE.EXCELLENT] = "ExcellentWin";
            string_WinTypeType[(int)WINTYPE.GOOD] = "GoodWin";
            string_WinTypeType[(int)WINTYPE.INCREDIBLE] = "IncredibleWin";

            // The bounds are CELEBVOICETYPE.MAX and WINTYPE.MAX, while the arrays are fixed at 7
            // and 4. These loops rely on those maxima not exceeding the array sizes, or the
            // indexing goes past the end.
            for (int i = 0; i < (int)CELEBVOICETYPE.MAX; ++i)
            {
                string_VoiceTypeCelebrations[i] = new string[4];
                for (int j = 0; j < (int)WINTYPE.MAX; ++j)
                {
                    // Joins voice and win type, e.g. "AmFemale1" + "AmazingWin" gives
                    // "AmFemale1AmazingWin".
                    string_VoiceTypeCelebrations[i][j] = string_CelebBase[i] + string_WinTypeType[j];
                }
            }
        }

        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();
            // Every file of the one bundle is collected into this config, which is appended to
            // assetConfigs only after all files have been added.
            AssetConfig pConfig = new AssetConfig("OriginalIPBase.unity3d");

            pConfig.AddFileToLoad(new JsonAssetData("InfoMeterFont"));

            // Registers TextAnim1 through TextAnim8; the count is one-based and inclusive.
            for (int i = 1; i <= 8; ++i)
            {
                pConfig.AddFileToLoad(new JsonAssetData("TextAnim" + i));
            }

            //Sounds
            pConfig.AddFileToLoad(new AssetData("ButtonPress", "ButtonPress", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("ButtonRelease", "ButtonRelease", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("MouseOver", "MouseOver", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("StartButton", "StartButton", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("ReelStop", "ReelStop", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("LeverPull", "LeverPull", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("InsertBill", "InsertBill", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("CreditCounter", "CreditCounter", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("CelebrationFireworks", "CelebrationFireworks", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("CelebrationConfettiSmall", "CelebrationConfettiSmall", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("CelebrationConfettiMed", "CelebrationConfettiMed", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("CelebrationConfettiLarge", "CelebrationConfettiLarge", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("CelebrationCoins", "CelebrationCoins", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("CelebrationBoom", "CelebrationBoom", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("AchievementPopUp", "AchievementPopUp", AssetType.Audio));
            // These four are fetched later by building the name "Win" + (j + 1) inside the voice
            // loop of InitializeAssets.
            pConfig.AddFileToLoad(new AssetData("Win1", "Win1", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("Win2", "Win2", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("Win3", "Win3", AssetType.Audio));
            pConfig.AddFileToLoad(new AssetData("Win4", "Win4", AssetType.Audio));

            // The outer bound is a literal 7 here, but CELEBVOICETYPE.MAX in the constructor and
            // InitializeAssets. Every key registered here comes from the constructor's name table.
            for (int i = 0; i < 7; ++i)
            {
                for (int j = 0; j < (int)WINTYPE.MAX; ++j)
                {
                    pConfig.AddFileToLoad(new AssetData(string_VoiceTypeCelebrations[i][j], string_VoiceTypeCelebrations[i][j], AssetType.Audio));
                }
            }

            // The first argument is the key that InitializeAssets fetches by; the second is the
            // particle asset inside the bundle.
            pConfig.AddFileToLoad(new WrappedAssetData("CelebrationLevel3_Level6", "CelebrationLevel3", typeof(NewPhantomParticleSystem)));
            pConfig.AddFileToLoad(new WrappedAssetData("CelebrationLevel4_Level7", "CelebrationLevel4", typeof(NewPhantomParticleSystem)));
            pConfig.AddFileToLoad(new WrappedAssetData("CelebrationLevel5_Level8", "CelebrationLevel5", typeof(NewPhantomParticleSystem)));
            pConfig.AddFileToLoad(new WrappedAssetData("CelebrationLevel6_Level9", "CelebrationLevel6", typeof(NewPhantomParticleSystem)));

            pConfig.AddFileToLoad(new WrappedAssetData("CelebrationWinMeter1_Level4", "CelebrationWinMeter1", typeof(NewPhantomParticleSystem)));
            pConfig.AddFileToLoad(new WrappedAssetData("CelebrationWinMeter2_Level5", "CelebrationWinMeter2", typeof(NewPhantomParticleSystem)));
            // Uses the same asset as the Level5 entry above but under its own key, so each meter
            // level can be fetched separately.
            pConfig.AddFileToLoad(new WrappedAssetData("CelebrationWinMeter2_Level6", "CelebrationWinMeter2", typeof(NewPhantomParticleSystem)));
            pConfig.AddFileToLoad(new WrappedAssetData("CelebrationWinMeter3_Level7", "CelebrationWinMeter3", typeof(NewPhantomParticleSystem)));
            pConfig.AddFileToLoad(new WrappedAssetData("CelebrationWinMeter3_Level8", "CelebrationWinMeter3", typeof(NewPhantomParticleSystem)));
            pConfig.AddFileToLoad(new WrappedAssetData("CelebrationWinMeter3_Level9", "CelebrationWinMeter3", typeof(NewPhantomParticleSystem)));

            // The config is added last, once it holds every file for this bundle.
            assetConfigs.Add(pConfig);
        }

        protected override void InitializeAssets()
        {
            // Fetched by the key registered as the InfoMeterFont JSON entry in InitAssetConfigs.
            pFont_DashInfo = GetPhantomFont("InfoMeterFont", "InfoMeterFont_");

            //Celebration Tilemaps
            {
                string[] string_Label1Anims = new string[16];
                string[] string_Label2Anims = new string[16];
                string[] string_Label3Anims = new string[16];
                string[] string_Label4Anims = new string[16];

                // Builds 16 frame names per label with a two-digit index: i = 3 gives
                // "Label1Anim_03", and i = 12 gives "Label1Anim_12".
                for (int i = 0; i < string_Label1Anims.Length; i++)
                {
                    if (i < 10)
                    {
                        string_Label1Anims[i] = "Label1Anim_0" + i.ToString();
                        string_Label2Anims[i] = "Label2Anim_0" + i.ToString();
                        string_Label3Anims[i] = "Label3Anim_0" + i.ToString();
                        string_Label4Anims[i] = "Label4Anim_0" + i.ToString();
                    }
                    else
                    {
                        string_Label1Anims[i] = "Label1Anim_" + i.ToString();
                        string_Label2Anims[i] = "Label2Anim_" + i.ToString();
                        string_Label3Anims[i] = "Label3Anim_" + i.ToString();
                        string_Label4Anims[i] = "Label4Anim_" + i.ToString();
                    }
                }
                // Sized 10 so each label tilemap can sit at its level slot, 6 to 9; the lower
                // slots are left null.
                pTilemap_CelebrationAnims = new PhantomTileMap[10];
                pTilemap_CelebrationAnims[6] = GetPhantomTileMap(string_Label1Anims);
                pTilemap_CelebrationAnims[7] = GetPhantomTileMap(string_Label2Anims);
                pTilemap_CelebrationAnims[8] = GetPhantomTileMap(string_Label3Anims);
                pTilemap_CelebrationAnims[9] = GetPhantomTileMap(string_Label4Anims);

                pAnimTilemap_CelebrationAnims = new AnimatingTileMap[10];
                //Will loop twicee wiith time per frame of 0.5 seconds... 
                for (int i = 6; i <= 9; ++i)
                {
                    // Each AnimatingTileMap wraps the tilemap at the same index, so slots 6 to 9
                    // of both arrays line up.
                    pAnimTilemap_CelebrationAnims[i] = new AnimatingTileMap(pTilemap_CelebrationAnims[i], 
                        0,15, 
                        16, true, 1000, 15, 5);
                    
                }
            }
            // Keys here must match the WrappedAssetData keys registered in InitAssetConfigs; the
            // CelebrationLevelN_LevelM key is stored at slot M.
            pParticle_MainAreaCelebrations = new NewPhantomParticleSystem[10];
            pParticle_MainAreaCelebrations[6] = GetNewParticleSystem("CelebrationLevel3_Level6");
            pParticle_MainAreaCelebrations[7] = GetNewParticleSystem("CelebrationLevel4_Level7");
            pParticle_MainAreaCelebrations[8] = GetNewParticleSystem("CelebrationLevel5_Level8");
            pParticle_MainAreaCelebrations[9] = GetNewParticleSystem("CelebrationLevel6_Level9");

            //WinMeter
            pParticle_WinMeterCelebrations = new NewPhantomParticleSystem[10];
            // A size of 10 relies on every CELEBRATION_METER_TYPE value used here being below 10.
            pParticle_WinMeterCelebrations[(int)CELEBRATION_METER_TYPE.LEVEL_4] =  GetNewParticleSystem("CelebrationWinMeter1_Level4");
            pParticle_WinMeterCelebrations[(int)CELEBRATION_METER_TYPE.LEVEL_5] =  GetNewParticleSystem("CelebrationWinMeter2_Level5");
            pParticle_WinMeterCelebrations[(int)CELEBRATION_METER_TYPE.LEVEL_6] =  GetNewParticleSystem("CelebrationWinMeter2_Level6");
            pParticle_WinMeterCelebrations[(int)CELEBRATION_METER_TYPE.LEVEL_7] =  GetNewParticleSystem("CelebrationWinMeter3_Level7");
            pParticle_WinMeterCelebrations[(int)CELEBRATION_METER_TYPE.LEVEL_8] =  GetNewParticleSystem("CelebrationWinMeter3_Level8");
            pParticle_WinMeterCelebrations[(int)CELEBRATION_METER_TYPE.LEVEL_9] =  GetNewParticleSystem("CelebrationWinMeter3_Level9");

            // Each sample lookup in this class passes true as the second argument.
            pSample_ButtonPressed = GetPhantomSample("ButtonPress", true);
            pSample_ButtonReleased = GetPhantomSample("ButtonRelease", true);
            pSample_ButtonMouseOver = GetPhantomSample("MouseOver", true);
            // The array entries share the instances in the named fields, so either path plays the
            // same sample.
            pSample_ButtonSounds[(int)ButtonSoundStates.OVER] = pSample_ButtonMouseOver;
            pSample_ButtonSounds[(int)ButtonSoundStates.DOWN] = pSample_ButtonPressed;
            pSample_ButtonSounds[(int)ButtonSoundStates.UP] = pSample_ButtonReleased;
            pSample_ClickToStart = GetPhantomSample("StartButton", true);
            pSample_ReelStop = GetPhantomSample("ReelStop", true);
            pSample_LeverPull = GetPhantomSample("LeverPull", true);
            pSample_InsertBill = GetPhantomSample("InsertBill", true);
            pSample_CreditCounter = GetPhantomSample("CreditCounter", true);
            pSample_CelebrationFireworks = GetPhantomSample("CelebrationFireworks", true);
            pSample_CelebrationConfettiSmall = GetPhantomSample("CelebrationConfettiSmall", true);
            pSample_CelebrationConfettiMed = GetPhantomSample("CelebrationConfettiMed", true);
            pSample_CelebrationConfettiLarge = GetPhantomSample("CelebrationConfettiLarge", true);
            pSample_CelebrationCoins = GetPhantomSample("CelebrationCoins", true);
            pSample_CelebrationBoom = GetPhantomSample("CelebrationBoom", true);
            pSample_AchievementPopUp = GetPhantomSample("AchievementPopUp", true);

            for (int i = 0; i < (int)CELEBVOICETYPE.MAX; ++i)
            {
                // The inner array is allocated here, not in the constructor, so
                // pSample_CelebrationVoice rows exist only after InitializeAssets has run.
                pSample_CelebrationVoice[i] = new PhantomSample[4];
                for (int j = 0; j < (int)WINTYPE.MAX; ++j)
                {
                    // Uses the same name strings the constructor built and InitAssetConfigs
                    // registered.
                    pSample_CelebrationVoice[i][j] = GetPhantomSample(string_VoiceTypeCelebrations[i][j], true);

                    //Also init the win sounds, but do it here since we already have the loop going
                    if (i == (int)CELEBVOICETYPE.AMFEMALE)
                    {
                        // Runs only on the AMFEMALE pass, so each Win clip is fetched once per
                        // load: j = 0 gives "Win1" and j = 3 gives "Win4".
                        pSample_CelebrationWins[j] = GetPhantomSample("Win" + (j + 1).ToString(), true);
                    }
                }
            }
        }
    }
}
