/*
 * Registers this game's assets on one bundle config, then looks each one up by name and stores it
 * in public fields for the rest of the game. InitAssetConfigs builds a single AssetConfig from
 * three filename arrays and two document constants: After Effects compositions, audio, particle
 * systems and two text documents. InitializeAssets lets the base class set up first. It then
 * builds the math and coordinate loaders from those documents and fills the composition, symbol,
 * sound and particle fields. The names used in the Setup methods have to match the names
 * registered in the arrays. Sound keys carry an SND_ prefix both where they are registered and
 * where they are looked up.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.ActionBank.ActionBankBlackGoldOnTheDouble;

namespace RENNOTIA.Foundation.Slot.Hydra.ActionBank.ActionBankBlackGoldOnTheDouble
{
    public class ActionBankBlackGoldOnTheDoubleAssetMap : AssetMap
    {
        //=================================================================================================
        const string _DOC_MATH = "ActionBankBlackGoldOnTheDouble96";
        /// <summary>
        /// Both document names are registered as text assets in InitAssetConfigs and read back by
        /// the same constants in InitializeAssets, so the two uses have to stay in step.
        /// </summary>
        const string _DOC_COORDS = "ActionBankBlackGold_UNITY_Coords";

        //AE COMPS
        public AnimatingAEComposition[] aeComps_Symbol;
        /// <summary>
        /// Null until InitializeAssets fills it from the _DOC_MATH text document.
        /// </summary>
        public MathLoader mathLoader;
        public AnimatingAEComposition aeComp_PLT_Bkg;
        public AnimatingAEComposition aeComp_PLT_Frm;
        public AnimatingAEComposition aeComp_PLT_Frm_BGReels;
        public AnimatingAEComposition aeComp_PLT_Frm_FSReels;
        public AnimatingAEComposition aeComp_PLT_Frm_Coins;
        public AnimatingAEComposition aeComp_PLT_Winstack;
        public AnimatingAEComposition aeComp_PLT_Winstack_Banners;
        public AnimatingAEComposition aeComp_SYM_Scatter_Hit;
        public AnimatingAEComposition aeComp_SYM_Scatter_Hit_Intro;
        public AnimatingAEComposition aeComp_SYM_Scatter_Hit_Outro;
        public AnimatingAEComposition aeComp_SYM_Double_Hit;
        public AnimatingAEComposition aeComp_CEL_FS_GameTally;
        public AnimatingAEComposition aeComp_CEL_5OAK;
        public AnimatingAEComposition aeComp_CEL_BigWin;
        public AnimatingAEComposition aeComp_CEL_Bonus_Doubled;
        public AnimatingAEComposition aeComp_CEL_FS_Final_Tally_Intro;
        public AnimatingAEComposition aeComp_CEL_PressToStart;
        /// <summary>
        /// Both banner arrays are sized from local name lists in SetupAEComps, so each currently
        /// holds one composition.
        /// </summary>
        public AnimatingAEComposition[] aeComps_InfoBannerFSLeft;
        public AnimatingAEComposition[] aeComps_InfoBannerFSRight;

        //SOUNDS
        public PhantomSample[] samples_ABTB7_BG_Ant;
        /// <summary>
        /// Every sample field is filled in SetupSounds through the GetPhantomSample override, which
        /// adds the SND_ prefix that the config used as the key.
        /// </summary>
        public PhantomSample sample_ABTB7_GameIntro;
        public PhantomSample sample_ABTB7_BG_Double;
        public PhantomSample sample_ABTB7_FG_Double;
        public PhantomSample sample_ABTB7_FG_Loop;
        public PhantomSample sample_ABTB7_FG_TransOut;
        public PhantomSample sample_ABTB7_FG_TransToWait;
        public PhantomSample sample_ABTB7_FG_WaitLoop;
        public PhantomSample sample_ABTB7_FG_WindUpNoDouble;
        public PhantomSample sample_ABTB7_BG_ActionBankAnt;
        public PhantomSample sample_aFGCreditStop;
        public PhantomSample sample_aFGCreditSync;
        public PhantomSample sample_ABTB7_BonusWinDoubled;
        public PhantomSample sample_ABTB7_FG_Credit_Sync_Double;
        public PhantomSample sample_ABTB7_BG_5aK;
        public PhantomSample sample_ABTB7_BG_BigWin;

        //PARICLE SYSTEMS
        public NewPhantomParticleSystem particle_CEL_5OAK_Coins;
        public NewPhantomParticleSystem particle_CEL_5OAK_Flare;
        public NewPhantomParticleSystem particle_CEL_BigWin_Coins;
        public NewPhantomParticleSystem particle_CEL_BigWin_Flare;
        public NewPhantomParticleSystem particle_CEL_Bonus_Doubled;
        public NewPhantomParticleSystem particle_CEL_FS_GameTally;
        public NewPhantomParticleSystem particle_CEL_FS_GameTally_Flare;
        public NewPhantomParticleSystem particle_CEL_PressToStart_Boom;
        public NewPhantomParticleSystem particle_FlarePurple;
        public NewPhantomParticleSystem particle_Reel_Anti;
        public NewPhantomParticleSystem particle_SYM_A;
        public NewPhantomParticleSystem particle_SYM_B;
        public NewPhantomParticleSystem particle_SYM_C;
        public NewPhantomParticleSystem particle_SYM_D;
        public NewPhantomParticleSystem particle_Sym_Double_Hit;
        public NewPhantomParticleSystem particle_Sym_Double_Trigger;
        public NewPhantomParticleSystem particle_SYM_E;
        public NewPhantomParticleSystem particle_SYM_F;
        public NewPhantomParticleSystem particle_SYM_Scatter_Hit;
        public NewPhantomParticleSystem particle_SYM_Scatter_Trigger;
        public NewPhantomParticleSystem particle_SYM_Wild;


        //=================================================================================================
        string[] _strings_AECompFilename = new string[]
        {       
                "CEL_5OAK_AECompData", 
                "CEL_BigWin_AECompData", 
                "CEL_Bonus_Doubled_AECompData", 
                "CEL_FS_Final_Tally_Intro_AECompData", 
                "CEL_FS_GameTally_AECompData", 
                "CEL_PressToStart_AECompData", 
                "INF_FS_Left_01_AECompData", 
                "INF_FS_Right_01_AECompData", 
                "PLT_Bkg_AECompData", 
                "PLT_Frm_AECompData", 
                "PLT_Frm_BGReels_AECompData", 
                "PLT_Frm_Coins_AECompData", 
                "PLT_Frm_FSReels_AECompData", 
                "PLT_Winstack_AECompData", 
                "PLT_Winstack_Banners_AECompData", 
                "SYM_A_AECompData", 
                "SYM_B_AECompData", 
                "SYM_C_AECompData", 
                "SYM_D_AECompData", 
                "SYM_Double_Hit_AECompData", 
                "SYM_Double_Trigger_AECompData", 
                "SYM_E_AECompData", 
                "SYM_F_AECompData", 
                "SYM_G_AECompData", 
                "SYM_Scatter_Hit_AECompData", 
                "SYM_Scatter_Hit_Intro_AECompData", 
                "SYM_Scatter_Hit_Outro_AECompData", 
                "SYM_Scatter_Trigger_AECompData", 
                "SYM_Wild_AECompData", 

                
        };

        /// <summary>
        /// Each name is used twice: as the file to load, and with SND_ in front as the key it is
        /// stored under. The Ant_1 to Ant_3 entries end up in the samples_ABTB7_BG_Ant array
        /// instead of single fields.
        /// </summary>
        string[] _strings_SoundFilename = new string[]
        {
                "ABTB7_BG_5aK", 
                "ABTB7_BG_ActionBankAnt", 
                "ABTB7_BG_Ant_1", 
                "ABTB7_BG_Ant_2", 
                "ABTB7_BG_Ant_3", 
                "ABTB7_BG_BigWin", 
                "ABTB7_BG_Double", 
                "ABTB7_BonusWinDoubled", 
                "ABTB7_FG_Credit_Sync_Double", 
                "ABTB7_FG_Double", 
                "ABTB7_FG_Loop", 
                "ABTB7_FG_TransOut", 
                "ABTB7_FG_TransToWait", 
                "ABTB7_FG_WaitLoop", 
                "ABTB7_FG_WindUpNoDouble", 
                "ABTB7_GameIntro", 
                "aFGCreditStop", 
                "aFGCreditSync", 
        };

        /// <summary>
        /// Passed whole to AddParticlesToAssetConfig; SetupParticles looks up the same 21 names in
        /// the same order, one field each.
        /// </summary>
        string[] _strings_ParticleFilename = new string[]
        {
                "CEL_5OAK_Coins", 
                "CEL_5OAK_Flare", 
                "CEL_BigWin_Coins", 
                "CEL_BigWin_Flare", 
                "CEL_Bonus_Doubled", 
                "CEL_FS_GameTally", 
                "CEL_FS_GameTally_Flare", 
                "CEL_PressToStart_Boom", 
                "FlarePurple", 
                "Reel_Anti", 
                "SYM_A", 
                "SYM_B", 
                "SYM_C", 
                "SYM_D", 
                "Sym_Double_Hit", 
                "Sym_Double_Trigger", 
                "SYM_E", 
                "SYM_F", 
                "SYM_Scatter_Hit", 
                "SYM_Scatter_Trigger", 
                "SYM_Wild", 
        };

        //=================================================================================================
        public ActionBankBlackGoldOnTheDoubleAssetMap (Atlas atlas) : base(atlas)
        {
        }

        protected override void InitAssetConfigs()
        {
            // The base configs are set up first, and this game's config is appended to
            // assetConfigs after them.
            base.InitAssetConfigs();

            // One config collects everything this game registers, so all of its assets come from
            // this one bundle file.
            AssetConfig acDefault = new AssetConfig("ActionBankBlackGoldOnTheDouble.unity3d");
            AssetMapHelper.AddJsonFilesToAssetConfig(acDefault, "Alpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(acDefault, "NonAlpha", 1);
            // Registers every composition in _strings_AECompFilename at the current view size.
            // Every name that SetupAEComps and SetupSymbols fetch appears in that array, and a new
            // composition needs an entry there too.
            acDefault.AddAECompositionToAssetConfig(_strings_AECompFilename, viewWidth, viewHeight);
            for (int i = 0; i < _strings_SoundFilename.Length; i++)
            {
                // The file ABTB7_GameIntro, for example, is stored under the key
                // SND_ABTB7_GameIntro, and GetPhantomSample below adds the same prefix when
                // looking it up.
                acDefault.AddFileToLoad(new AssetData("SND_" + _strings_SoundFilename[i], _strings_SoundFilename[i], AssetType.Audio));
            }
            acDefault.AddParticlesToAssetConfig(_strings_ParticleFilename);
            // Both documents are loaded as plain text and handed to the math and coordinate
            // loaders in InitializeAssets.
            acDefault.AddFileToLoad(new AssetData(_DOC_MATH, AssetType.Text));
            acDefault.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));

            assetConfigs.Add(acDefault);
        }

        protected override void InitializeAssets()
        {
            // Base initialization runs before any lookup in this method.
            base.InitializeAssets();

            // The math loader and the inherited assetMapCoordLoader read the same two document
            // names that InitAssetConfigs registered.
            mathLoader = GetMathLoader(_DOC_MATH, false, false);
            assetMapCoordLoader = GetCoordLoader(_DOC_COORDS);

            // The four Setup steps each fill a separate group of fields.
            SetupAEComps();
            SetupSymbols();
            SetupSounds();
            SetupParticles();
        }

        //=================================================================================================
        void SetupAEComps()
        {
            // Each field is fetched by the exact string listed in _strings_AECompFilename, so
            // renaming an asset means changing both places.
            aeComp_PLT_Bkg  = GetAeComposition( "PLT_Bkg_AECompData");
            aeComp_PLT_Frm  = GetAeComposition( "PLT_Frm_AECompData");
            aeComp_PLT_Frm_BGReels  = GetAeComposition( "PLT_Frm_BGReels_AECompData");
            aeComp_PLT_Frm_FSReels  = GetAeComposition( "PLT_Frm_FSReels_AECompData");
            aeComp_PLT_Frm_Coins  = GetAeComposition( "PLT_Frm_Coins_AECompData");
            aeComp_PLT_Winstack  = GetAeComposition( "PLT_Winstack_AECompData");
            aeComp_PLT_Winstack_Banners  = GetAeComposition( "PLT_Winstack_Banners_AECompData");
            aeComp_SYM_Scatter_Hit  = GetAeComposition( "SYM_Scatter_Hit_AECompData");
            // The loop flag is set right after the fetch. In this method, only this composition
            // and CEL_PressToStart are given it.
            aeComp_SYM_Scatter_Hit.SetLoopFlag(true);
            aeComp_SYM_Scatter_Hit_Intro  = GetAeComposition( "SYM_Scatter_Hit_Intro_AECompData");
            aeComp_SYM_Scatter_Hit_Outro  = GetAeComposition( "SYM_Scatter_Hit_Outro_AECompData");
            aeComp_SYM_Double_Hit  = GetAeComposition( "SYM_Double_Hit_AECompData");
            aeComp_CEL_FS_GameTally  = GetAeComposition( "CEL_FS_GameTally_AECompData");
            aeComp_CEL_5OAK  = GetAeComposition( "CEL_5OAK_AECompData");
            aeComp_CEL_BigWin  = GetAeComposition( "CEL_BigWin_AECompData");
            aeComp_CEL_Bonus_Doubled  = GetAeComposition( "CEL_Bonus_Doubled_AECompData");
            aeComp_CEL_FS_Final_Tally_Intro  = GetAeComposition( "CEL_FS_Final_Tally_Intro_AECompData");
            aeComp_CEL_PressToStart  = GetAeComposition( "CEL_PressToStart_AECompData");
            aeComp_CEL_PressToStart.SetLoopFlag(true);
            // The banner name lists are local, so adding a name here grows the array with no other
            // change, as long as the name is also in _strings_AECompFilename.
            string[] strings_infoBannerFSLeftNames = new string[]
            {
            
                "INF_FS_Left_01_AECompData", 
            };
            aeComps_InfoBannerFSLeft = new AnimatingAEComposition[strings_infoBannerFSLeftNames.Length];
            for (int i = 0; i < strings_infoBannerFSLeftNames.Length; i++)
            {
                aeComps_InfoBannerFSLeft[i]  = GetAeComposition( strings_infoBannerFSLeftNames[i]);
            }
            string[] strings_infoBannerFSRightNames = new string[]
            {
            
                "INF_FS_Right_01_AECompData", 
            };
            aeComps_InfoBannerFSRight = new AnimatingAEComposition[strings_infoBannerFSRightNames.Length];
            for (int i = 0; i < strings_infoBannerFSRightNames.Length; i++)
            {
                aeComps_InfoBannerFSRight[i]  = GetAeComposition( strings_infoBannerFSRightNames[i]);
            }
        }
        void SetupSymbols()
        {
            // Array index follows list position: 0 is the wild, 1 to 7 are SYM_A to SYM_G, 8 is
            // the scatter trigger and 10 is the double trigger. Positions 9 and 11 are empty
            // strings.
            string[] strings_symbolNames = new string[]
            {
                "SYM_Wild_AECompData",
                "SYM_A_AECompData",
                "SYM_B_AECompData",
                "SYM_C_AECompData",
                "SYM_D_AECompData",
                "SYM_E_AECompData",
                "SYM_F_AECompData",
                "SYM_G_AECompData",
                "SYM_Scatter_Trigger_AECompData",
                "",
                "SYM_Double_Trigger_AECompData",
                "",
                
            };

            aeComps_Symbol = new AnimatingAEComposition[strings_symbolNames.Length];
            for(int i=0; i<strings_symbolNames.Length; i++)
            {
                // Empty names are skipped rather than fetched, so slots 9 and 11 stay null while
                // the later indices keep their positions. Code reading this array has to allow for
                // null there.
                if(strings_symbolNames[i] != "")
                {
                    aeComps_Symbol[i] = GetAeComposition(strings_symbolNames[i]);
                }
            }
        }
        /// <summary>
        /// Callers pass the bare sound name and this override adds SND_ to match the registered
        /// key. A name that already starts with SND_ would be looked up as SND_SND_ followed by the
        /// name.
        /// </summary>
        public override PhantomSample GetPhantomSample(string string_SoundName, bool bUseNewSoundFunctionality = true)
        {
            PhantomSample ret = base.GetPhantomSample("SND_" + string_SoundName, bUseNewSoundFunctionality);
            return ret;
        }
        void SetupSounds()
        {
            sample_ABTB7_GameIntro  = GetPhantomSample("ABTB7_GameIntro");
            sample_ABTB7_BG_Double  = GetPhantomSample("ABTB7_BG_Double");
            sample_ABTB7_FG_Double  = GetPhantomSample("ABTB7_FG_Double");
            sample_ABTB7_FG_Loop  = GetPhantomSample("ABTB7_FG_Loop");
            sample_ABTB7_FG_TransOut  = GetPhantomSample("ABTB7_FG_TransOut");
            sample_ABTB7_FG_TransToWait  = GetPhantomSample("ABTB7_FG_TransToWait");
            sample_ABTB7_FG_WaitLoop  = GetPhantomSample("ABTB7_FG_WaitLoop");
            sample_ABTB7_FG_WindUpNoDouble  = GetPhantomSample("ABTB7_FG_WindUpNoDouble");
            sample_ABTB7_BG_ActionBankAnt  = GetPhantomSample("ABTB7_BG_ActionBankAnt");
            sample_aFGCreditSync  = GetPhantomSample("aFGCreditSync");
            sample_aFGCreditStop  = GetPhantomSample("aFGCreditStop");
            sample_ABTB7_BonusWinDoubled  = GetPhantomSample("ABTB7_BonusWinDoubled");
            sample_ABTB7_FG_Credit_Sync_Double  = GetPhantomSample("ABTB7_FG_Credit_Sync_Double");
            sample_ABTB7_BG_5aK  = GetPhantomSample("ABTB7_BG_5aK");
            sample_ABTB7_BG_BigWin  = GetPhantomSample("ABTB7_BG_BigWin");
            // The three Ant samples are stored in list order, so index 0 of samples_ABTB7_BG_Ant
            // is ABTB7_BG_Ant_1.
            string[] strings_Ants =
            {
                "ABTB7_BG_Ant_1",
                "ABTB7_BG_Ant_2",
                "ABTB7_BG_Ant_3",
            };

            samples_ABTB7_BG_Ant = new PhantomSample[strings_Ants.Length];
            for (int i = 0; i < strings_Ants.Length; i++)
            {
                samples_ABTB7_BG_Ant[i] = GetPhantomSample(strings_Ants[i]);
            }
        }

        void SetupParticles()
        {
            // Each name matches one entry of _strings_ParticleFilename, in the same order as that
            // array.
            particle_CEL_5OAK_Coins = GetNewParticleSystem("CEL_5OAK_Coins");
            particle_CEL_5OAK_Flare = GetNewParticleSystem("CEL_5OAK_Flare");
            particle_CEL_BigWin_Coins = GetNewParticleSystem("CEL_BigWin_Coins");
            particle_CEL_BigWin_Flare = GetNewParticleSystem("CEL_BigWin_Flare");
            particle_CEL_Bonus_Doubled = GetNewParticleSystem("CEL_Bonus_Doubled");
            particle_CEL_FS_GameTally = GetNewParticleSystem("CEL_FS_GameTally");
            particle_CEL_FS_GameTally_Flare = GetNewParticleSystem("CEL_FS_GameTally_Flare");
            particle_CEL_PressToStart_Boom = GetNewParticleSystem("CEL_PressToStart_Boom");
            particle_FlarePurple = GetNewParticleSystem("FlarePurple");
            particle_Reel_Anti = GetNewParticleSystem("Reel_Anti");
            particle_SYM_A = GetNewParticleSystem("SYM_A");
            particle_SYM_B = GetNewParticleSystem("SYM_B");
            particle_SYM_C = GetNewParticleSystem("SYM_C");
            particle_SYM_D = GetNewParticleSystem("SYM_D");
            particle_Sym_Double_Hit = GetNewParticleSystem("Sym_Double_Hit");
            particle_Sym_Double_Trigger = GetNewParticleSystem("Sym_Double_Trigger");
            particle_SYM_E = GetNewParticleSystem("SYM_E");
            particle_SYM_F = GetNewParticleSystem("SYM_F");
            particle_SYM_Scatter_Hit = GetNewParticleSystem("SYM_Scatter_Hit");
            particle_SYM_Scatter_Trigger = GetNewParticleSystem("SYM_Scatter_Trigger");
            particle_SYM_Wild = GetNewParticleSystem("SYM_Wild");
	    }
    }    
}
