/*
 * Lists every animation, sound, font, particle system, texture and text asset in the
 * KoozaCyriMex.unity3d bundle, first registering them for loading and then binding the loaded
 * objects to public fields. InitAssetConfigs builds one AssetConfig holding three JSON groups,
 * three text files, compositions sized to the view, audio clips under SND_ keys and particle
 * systems without a size, then appends it to assetConfigs. InitializeAssets reads the same keys
 * back through the base getters and fills the scalar fields and the position-ordered arrays. It
 * also sets simultaneous-layer or loop flags on a few compositions. Any key that is added or
 * renamed must change in both methods together, and consumers of the arrays depend on the fixed
 * index order assigned here.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.KoozaCyriMex
{
	/// <summary>
	/// Asset map subclass whose public fields are the handles that other code reads. Every field is
	/// a reference type, so it starts out null. Within this class a field is assigned only in
	/// InitializeAssets, so reading one before that method has run gives null. Scalar fields hold
	/// one asset each. Array fields hold groups that callers address by position. The position of
	/// each entry comes from the order of assignments in InitializeAssets, not from the order in
	/// which InitAssetConfigs registers the keys.
	/// </summary>
	public class KoozaCyriMexAssetMap : AssetMap
	{
		#region UI Variables

            #region AEComposition Variables
            /// <summary>
            /// Fourteen compositions filled by position. Index 0 reads SYM_WILD_AECompData. Indexes
            /// 1 to 4 read Symbols_Sym_A_01 to Symbols_Sym_D_01. Indexes 5 and 6 read the
            /// SymbolAnims_Sym_E and _F keys, and 7 to 9 read Sym_G, Sym_H and Sym_I. Indexes 10 to
            /// 12 read the BG bonus, pick and FG bonus trigger keys, and 13 reads
            /// SYM_WILD04_AECompData. A caller asking for index 3 therefore gets the composition
            /// registered as Symbols_Sym_C_01_AECompData.
            /// </summary>
            public RENNOTIA.Foundation.AnimatingAEComposition[] pAEComp_SymbolAnims;
            /// <summary>
            /// Three compositions in which index n holds the key with n+1 in its name: OneTall at
            /// 0, TwoTall at 1 and ThreeTall at 2. A lookup with 2 therefore returns the ThreeTall
            /// composition, and any index above 2 throws IndexOutOfRangeException. The same three
            /// keys are also bound to the scalar pAEComp_Symbols_*Tall fields.
            /// </summary>
            public RENNOTIA.Foundation.AnimatingAEComposition[] pAEComps_TallSymbolAnims;
            /// <summary>
            /// Five payline compositions that share the symbol numbering of pAEComp_SymbolAnims.
            /// Index 0 is null, and 1 to 4 hold the SymA to SymD payline keys, which match the A to
            /// D entries at 1 to 4 in that array. Code that indexes this array by symbol position
            /// must check for null, because index 0 yields no composition and indexes above 4
            /// throw.
            /// </summary>
            public RENNOTIA.Foundation.AnimatingAEComposition[] pAEComps_StackedSymbolAnims;
            /// <summary>
            /// Landing counterpart of pAEComps_StackedSymbolAnims with the same layout: null at 0
            /// and the SymA to SymD landing keys at 1 to 4. The same index in the two arrays picks
            /// the landing and payline versions of one key stem.
            /// </summary>
            public RENNOTIA.Foundation.AnimatingAEComposition[] pAEComps_StackedSymbolAnimsIntros;
            /// <summary>
            /// Four wild payline compositions. Index 0 is the plain SYM_WILD_AECompData and indexes
            /// 1 to 3 are the SYM_WILD02 to SYM_WILD04 payline keys. Each of those last three gets
            /// the simultaneous-layer flag as it is stored. Unlike the non-wild stacked arrays, no
            /// slot is left null.
            /// </summary>
            public RENNOTIA.Foundation.AnimatingAEComposition[] pAEComps_StackedWildSymbolAnims;
            /// <summary>
            /// Landing counterpart of pAEComps_StackedWildSymbolAnims. Index 0 again reads
            /// SYM_WILD_AECompData and 1 to 3 read the WILD02 to WILD04 landing keys, each flagged
            /// to animate attached layers simultaneously.
            /// </summary>
            public RENNOTIA.Foundation.AnimatingAEComposition[] pAEComps_StackedWildSymbolAnimsIntros;
            /// <summary>
            /// Each single composition field is bound in InitializeAssets to the registered key
            /// equal to its name without the pAEComp_ prefix. This one, for instance, reads
            /// ATTACH_SYM_WildTrickster_Payline_AECompData.
            /// </summary>
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_ATTACH_SYM_WildTrickster_Payline_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_ATTACH_SYM_WildTrickster_Landing_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_BG_Sym_Bonus_Land_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_BG_Sym_Bonus_Trigger_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_BigWin_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Bkg_BG_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_BONUS_PressToSpin_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_BONUS_TricksterBkg_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_BONUS_TricksterIntro_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_BONUS_TricksterWild_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Bonus_Trickster_Bkg_AECompData;
            /// <summary>
            /// Given the simultaneous-layer flag right after lookup. The other scalar compositions
            /// configured beyond a plain lookup are WheelBadges, FG_Sym_Bonus_Land, Paybox, the
            /// three tall symbols and SYM_WILD, plus the loop-flagged Paybox, PressToSpin_Loop and
            /// Jackpot_Meter_Winner.
            /// </summary>
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Bonus_Trickster_InfoText_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Bonus_Trickster_ReelBkg_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Bonus_Trickster_ReelLayout_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_BONUS_WheelofDeathIntro_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Bonus_WheelofDeath_Bkg_AECompData;
            /// <summary>
            /// Flagged at load to animate its attached layers simultaneously, like the trickster
            /// info text composition.
            /// </summary>
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Bonus_WheelofDeath_WheelBadges_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Bonus_WheelofDeath_Meter_FreeGames_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Bonus_WheelofDeath_Meter_Multiplier_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Bonus_WheelofDeath_ReelLayout_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Bonus_WheelofDeath_Spinner_AECompData;
            /// <summary>
            /// Receives the simultaneous-layer flag, while its trigger counterpart on the next
            /// field is left as loaded.
            /// </summary>
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_FG_Sym_Bonus_Land_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_FG_Sym_Bonus_Trigger_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_HugeWin_AECompData;
            /// <summary>
            /// Gets both the simultaneous-layer flag and the loop flag at load. It is the only
            /// scalar composition given both.
            /// </summary>
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Paybox_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_PickEm_Box_Anim_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_PickEm_Box_Selected_Anim_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_PickEm_Box_Table_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_PickEm_Box_Table_In_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_PickEm_InfoText_Intro_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_ReelLayout_BG_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_ReelBkg_BG_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_SymA_Landing_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_SymA_Payline_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_SymbolAnims_Sym_E_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_SymbolAnims_Sym_F_AECompData;
            /// <summary>
            /// The three tall symbol fields are flagged for simultaneous layers. The tall array
            /// fetches the same keys again rather than copying these fields.
            /// </summary>
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Symbols_OneTall_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Symbols_ThreeTall_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Symbols_TwoTall_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_SymB_Landing_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_SymB_Payline_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_SymC_Landing_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_SymC_Payline_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_SymD_Landing_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_SymD_Payline_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Sym_G_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Sym_H_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Sym_I_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_SYM_PICK_Land_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_SYM_PICK_Trigger_AECompData;
            /// <summary>
            /// Flagged for simultaneous layers at load. Several arrays fetch SYM_WILD_AECompData
            /// again by key instead of reusing this field.
            /// </summary>
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_SYM_WILD_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Tally_Tally_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Transition_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Wheel_Bonus_Overlay_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Wheel_Jackpot_Overlay_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Wheel_Jackpot_Tally_Colossal_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Wheel_Jackpot_Tally_Grand_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Wheel_Jackpot_Tally_Mini_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Wheel_Jackpot_Tally_Magnifique_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Wheel_PressToSpin_Intro_AECompData;
            /// <summary>
            /// Set to loop at load, while the Intro composition on the field above keeps its loaded
            /// settings.
            /// </summary>
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Wheel_PressToSpin_Loop_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Wheel_Bonus_WheelStrip_All_AECompData;
            /// <summary>
            /// Bound after pAEComp_SymbolAnims is filled, not in the alphabetical run of wheel
            /// compositions, though it is registered alongside them.
            /// </summary>
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Wheel_Bonus_Spin_AECompData;


            /// <summary>
            /// The jackpot wheel compositions from here down, plus the winner meter and the pick
            /// shadow, are bound after the stacked arrays. Among them only the winner meter is
            /// given a flag, the loop flag.
            /// </summary>
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Wheel_Jackpot_Badge_Bkg_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Wheel_Jackpot_Colossal_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Wheel_Jackpot_Grand_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Wheel_Jackpot_Magnifique_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Wheel_Jackpot_Mini_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Wheel_Jackpot_Spin_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_Jackpot_Meter_Winner_AECompData;
            public RENNOTIA.Foundation.AnimatingAEComposition pAEComp_PickEm_Shadow_AECompData;

            #endregion AEComposition Variables

            #region Sample Variables

            /// <summary>
            /// Three clips filled from SND_Kooza_BG_Ant1 to Ant3 in that order, so index k holds
            /// clip k+1.
            /// </summary>
            public RENNOTIA.Foundation.PhantomSample[] pSamples_Kooza_BG_Ant;
            /// <summary>
            /// Four stop clips in the order Mini, Grand, Colossal, Magnifique, which differs from
            /// their alphabetical registration order. Index 2, for example, gives
            /// SND_Kooza_JPWheel_Stop_Colossal. The first three positions line up with the Mini,
            /// Grand and Colossal entries of pParticle_Meters. Position 3 is Magnifique here but
            /// Tres there.
            /// </summary>
            public RENNOTIA.Foundation.PhantomSample[] pSamples_Kooza_JPReelStop;
            /// <summary>
            /// Three clips in which indexes 0 and 1 both come from SND_Kooza_WOFFG_Ant2_Windup and
            /// index 2 from SND_Kooza_WOFFG_Ant3, so the first two positions play the same clip.
            /// SND_Kooza_WOFFG_Ant_Windup is held only in its own scalar field.
            /// </summary>
            public RENNOTIA.Foundation.PhantomSample[] pSamples_Kooza_FG_Ant;
            /// <summary>
            /// Three clips from SND_Kooza_BG_PFAnt1 to PFAnt3, with index k holding clip k+1.
            /// </summary>
            public RENNOTIA.Foundation.PhantomSample[] pSamples_Kooza_BG_PFAnt;
            /// <summary>
            /// Each single sample field is bound to the audio key formed from SND_ plus its name
            /// without the pSample_ prefix. This one, for example, reads SND_Kooza_BG_BigWin.
            /// </summary>
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_BG_BigWin;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_BG_CR_Stop;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_BG_CR_Sync;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_BG_HugeWin;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_BG_Loop;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_BG_MS_Contortionists;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_BG_MS_SlamStack1;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_BG_MS_SymAppear;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_BG_WildExpand;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_FG_BigWin;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_FG_HugeWin;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_JPWheel_SpinUp1;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_JPWheel_Stop;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_JPWheel_TouchPopup;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_JPWheel_TransOut;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_JPWheel_TransOut_Tally;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_JPWheel_WaitLoop;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_Kite_TransOut;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_PF_Loop;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_PF_PickSound;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_PF_PickSound_Credits;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_PF_TransIn;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_PF_TransOut1;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_TFG_CR_Stop;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_TFG_CR_Sync;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_TFG_Loop;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_TFG_TransIn;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_TFG_TransOut;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_TFG_Upgrade_1_TrGlow;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_TFG_Upgrade_2_TrVanish;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_TFG_Upgrade_3_Trickster23;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_TFG_Upgrade_4_SymbolSelect;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_TFG_Upgrade_5_SymbolAppear;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_TFG_Upgrade_6_SymbolShatter_A;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_TFG_Upgrade_7_SymbolTransform;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_TFG_Upgrade_8_TrReappear;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_TFG_Upgrade_9_TextAppear;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_Wheel_Loop;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_Wheel_SpinUp1;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_Wheel_SpinUp2;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_Wheel_Touch;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_Wheel_TransIn;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_Wheel_TransOut;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_Wheel_WaitLoopA;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_WOFFG_Ant2_Windup;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_WOFFG_Ant3;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_WOFFG_Ant_Windup;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_WOFFG_CR_Stop1;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_WOFFG_CR_Sync;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_WOFFG_Retrig_RackDing;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_WOFFG_Retrig_TallyFX;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_WOFFG_Retrig_Wheel;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_WOFFG_TransIn;
            public RENNOTIA.Foundation.PhantomSample pSample_Kooza_WOFFG_TransOut;
            /// <summary>
            /// Read from SND_AlarmBell. Apart from the Set3 reel stops, it is the only sample key
            /// without the Kooza_ stem.
            /// </summary>
            public RENNOTIA.Foundation.PhantomSample pSample_AlarmBell;
            /// <summary>
            /// Five clips, SND_Set3_ReelStop_1 to _5, with index k holding clip k+1. Valid indexes
            /// are 0 to 4, and anything higher throws IndexOutOfRangeException.
            /// </summary>
            public RENNOTIA.Foundation.PhantomSample[] pSamples_Reelstop;

            #endregion Sample Variables

            #region Font Variables

            /// <summary>
            /// All seven fonts are built from the same source name, Font1, and differ only in the
            /// prefix string passed with it. This one uses Bonus_DeathFont_.
            /// </summary>
            public RENNOTIA.Foundation.PhantomFont pFont_DeathFont;
            public RENNOTIA.Foundation.PhantomFont pFont_ColorJackpotFont;
            public RENNOTIA.Foundation.PhantomFont pFont_JackpotFont;
            public RENNOTIA.Foundation.PhantomFont pFont_LargeJackpotFont;
            public RENNOTIA.Foundation.PhantomFont pFont_LargeColorJackpotFont;
            public RENNOTIA.Foundation.PhantomFont pFont_TallyFont;
            public RENNOTIA.Foundation.PhantomFont pFont_PickemFont;

            #endregion Font Variables

            #region PhantomParticleSystem Variables

            /// <summary>
            /// Four particle systems in the order SymWILD, SymWILD02, SymWILD03, SymWILD04. This is
            /// the same layout as pAEComps_StackedWildSymbolAnims: the plain wild at 0 and the 02
            /// to 04 variants at 1 to 3.
            /// </summary>
            public RENNOTIA.Foundation.NewPhantomParticleSystem[] pParticles_SymWILD;
            /// <summary>
            /// Four particle systems in the order Red, Blue, Green, Purple. The explicit indexes in
            /// InitializeAssets set this order, not the registration order of Blue, Green, Purple,
            /// Red, so index 0 is WheelofDeath_Land_Red.
            /// </summary>
            public RENNOTIA.Foundation.NewPhantomParticleSystem[] pParticles_WheelofDeath_Land;
            /// <summary>
            /// Single particle fields assigned in InitializeAssets use the key equal to their name
            /// without the pParticle_ prefix. This one reads ATTACH_BGBONUSTrigger.
            /// </summary>
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_ATTACH_BGBONUSTrigger;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_ATTACH_BONUS_PressToSpin_Back;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_ATTACH_BONUS_PressToSpin_Front;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_ATTACH_FGSymBonus;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_ATTACH_FGSymBonusLand;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_ATTACH_FGSymBonusTrigger;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_ATTACH_Transition;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_BigWin;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_BONUS_TricksterFallingWild;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_BONUS_TricksterWild;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_BONUS_WheelofDeathIntro;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_HugeWin;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_Paybox_BlueTop;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_Paybox_PurpleBottom;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_Paybox_BlueSide;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_Paybox_PurpleSide;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_PICK_SelectEffect;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_ReelAnticipation;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_SymA;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_SymB;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_SymbolAnticipation;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_SymC;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_SymD;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_SymWILD;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_SymWILD02;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_SymWILD03;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_SymWILD04;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_TallyParticle;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_WheelofDeath_BadgeOrangeFire;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_WheelofDeath_FireTrail;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_WheelofDeath_FireTrail_Retrigger;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_WheelofDeath_FireBkg;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_WheelofDeath_Intro;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_WheelofDeath_MeterFire_Left;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_WheelofDeath_MeterFire_Right;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_WheelofDeath_MeterGlow_Left;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_WheelofDeath_MeterGlow_Right;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_WheelofDeath_ReelExplode;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_Wheel_JackpotBannerCelebration;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_Wheel_JackpotParticle;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_Wheel_PressToSpin_Back;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_Wheel_PressToSpin_Side;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_Wheel_JackpotParticle_Colossal;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_Wheel_JackpotParticle_Grand;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_Wheel_JackpotParticle_Magnifique;
            public RENNOTIA.Foundation.NewPhantomParticleSystem pParticle_Wheel_JackpotParticle_Mini;
            /// <summary>
            /// Four particle systems in the order Mini, Grand, Colossal, Tres, although they are
            /// registered as Colossal, Grand, Mini, Tres. Index 0 is Meter_Mini and index 3 is
            /// Meter_Tres.
            /// </summary>
            public RENNOTIA.Foundation.NewPhantomParticleSystem[] pParticle_Meters;

            #endregion PhantomParticleSystem Variables

            #region Texture Variables

            /// <summary>
            /// Fifteen badge textures. Positions 2, 5, 8, 11 and 14 hold Trick, Death, Jackpot,
            /// Trick and Death. The other ten positions hold Wheel_Badge_01 to Wheel_Badge_10 in
            /// rising order. For example, index 6 gives Wheel_Badge_05 and index 8 gives
            /// Wheel_Badge_Jackpot. Trick and Death each fill two positions read from the same key.
            /// </summary>
            public RENNOTIA.Foundation.PhantomTexture[] textureBonusWheelBadges;
            /// <summary>
            /// Twelve badge textures in which every odd index is Wheel_Jackpot_Badge_02 and the
            /// even indexes run 03, 01, 03, 01, 04, 01. Wheel_Jackpot_Badge_04 appears only at
            /// index 8.
            /// </summary>
            public RENNOTIA.Foundation.PhantomTexture[] textureJPWheelBadges;
            /// <summary>
            /// Texture fields, like the badge arrays, are not registered one by one in
            /// InitAssetConfigs. They are fetched by the names passed to GetPhantomTextureFromJSON.
            /// </summary>
            public RENNOTIA.Foundation.PhantomTexture pTexture_BG_Sym_BONUS_Unselected;
            public RENNOTIA.Foundation.PhantomTexture pTexture_TricksterMainInfotext;
            /// <summary>
            /// Bound to the texture named Reel_Bkg, so the field name and the source name differ.
            /// </summary>
            public RENNOTIA.Foundation.PhantomTexture pTexture_textureSymBackground;
            /// <summary>
            /// Bound to Wheel_Jackpot_Info_01. The next field reads Wheel_Jackpot_Info_02.
            /// </summary>
            public RENNOTIA.Foundation.PhantomTexture pTexture_textureInfoText1;
            public RENNOTIA.Foundation.PhantomTexture pTexture_textureInfoText2;
            public RENNOTIA.Foundation.PhantomTexture pTexture_WheelOfDeathInfotext;
            /// <summary>
            /// The three multiplier fields map 2x, 3x and 4x to Bonus_Death_WheelBadge_11, _12 and
            /// _13 in that order.
            /// </summary>
            public RENNOTIA.Foundation.PhantomTexture pTexture_WheelOfDeathMultiplier2x;
            public RENNOTIA.Foundation.PhantomTexture pTexture_WheelOfDeathMultiplier3x;
            public RENNOTIA.Foundation.PhantomTexture pTexture_WheelOfDeathMultiplier4x;

            #endregion Texture Variables

            #region Coords Variables

            /// <summary>
            /// Built by GetCoordLoader from the Kooza_Layout text asset.
            /// </summary>
            public CoordLoader pCoords;
            #endregion Coords Variables

            #region Math Variables

            /// <summary>
            /// Built by GetMathLoader from the KoozaCyriMexMath text asset.
            /// </summary>
            public MathLoader pMaths;
            #endregion Math Variables

            #region Paylines Variables

            /// <summary>
            /// Constructed from the raw text of the Kooza_Paylines asset. Each run of
            /// InitializeAssets creates a new object, so references taken from an earlier run keep
            /// pointing at the old one.
            /// </summary>
            public PaylineConfigData pPaylines;
            #endregion Paylines Variables

		#endregion UI Variables

		#region Constructor

		/// <summary>
		/// Passes the atlas straight to the AssetMap base and does no work of its own. All fields
		/// stay null until InitializeAssets runs.
		/// </summary>
		public KoozaCyriMexAssetMap(Atlas atlas)
			: base(atlas)
		{
		}

		#endregion Constructor

		#region Assets Configuration - override

		/// <summary>
		/// Initialize asset configurations.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// The base setup runs before the main config is built and appended, so whatever the
			// base places in assetConfigs precedes it.
			base.InitAssetConfigs();

			// Main asset config.
			AssetConfig mainAssetConfig = new AssetConfig("KoozaCyriMex.unity3d");

		// Adds the Alpha, NonAlpha and Font JSON groups through AssetMapHelper with the counts 2,
		// 3 and 1. No texture or font is registered one by one in this method.
		AssetMapHelper.AddJsonFilesToAssetConfig(mainAssetConfig, "Alpha", 2);
		AssetMapHelper.AddJsonFilesToAssetConfig(mainAssetConfig, "NonAlpha", 3);
		AssetMapHelper.AddJsonFilesToAssetConfig(mainAssetConfig, "Font", 1);
            // These three text assets become the loaders in InitializeAssets. Kooza_Paylines feeds
            // PaylineConfigData, Kooza_Layout feeds GetCoordLoader and KoozaCyriMexMath feeds
            // GetMathLoader.
            mainAssetConfig.AddFileToLoad(new AssetData("Kooza_Paylines", AssetType.Text));
            mainAssetConfig.AddFileToLoad(new AssetData("Kooza_Layout", AssetType.Text));
            // The math text is registered under the same name that GetMathLoader uses later,
            // KoozaCyriMexMath.
            mainAssetConfig.AddFileToLoad(new AssetData("KoozaCyriMexMath", AssetType.Text));
            // Each composition is registered at the current view width and height from
            // the asset map. The particle systems from 442 onward carry no size.
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("ATTACH_SYM_WildTrickster_Payline_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("ATTACH_SYM_WildTrickster_Landing_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("BG_Sym_Bonus_Land_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("BG_Sym_Bonus_Trigger_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("BigWin_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Bkg_BG_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("BONUS_PressToSpin_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("BONUS_TricksterBkg_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("BONUS_TricksterIntro_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("BONUS_TricksterWild_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Bonus_Trickster_Bkg_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Bonus_Trickster_InfoText_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Bonus_Trickster_ReelBkg_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Bonus_Trickster_ReelLayout_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("BONUS_WheelofDeathIntro_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Bonus_WheelofDeath_Bkg_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Bonus_WheelofDeath_WheelBadges_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Bonus_WheelofDeath_Meter_FreeGames_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Bonus_WheelofDeath_Meter_Multiplier_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Bonus_WheelofDeath_ReelLayout_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Bonus_WheelofDeath_Spinner_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("FG_Sym_Bonus_Land_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("FG_Sym_Bonus_Trigger_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("HugeWin_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Paybox_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("PickEm_Box_Anim_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("PickEm_Box_Selected_Anim_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("PickEm_Box_Table_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("PickEm_Box_Table_In_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("PickEm_InfoText_Intro_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("ReelLayout_BG_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("ReelBkg_BG_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymA_Landing_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymA_Payline_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymbolAnims_Sym_E_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymbolAnims_Sym_F_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Symbols_OneTall_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            // The four Symbols_Sym_X_01 keys have no scalar field. They are read only into
            // positions 1 to 4 of pAEComp_SymbolAnims.
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Symbols_Sym_A_01_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Symbols_Sym_B_01_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Symbols_Sym_C_01_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Symbols_Sym_D_01_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Symbols_ThreeTall_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Symbols_TwoTall_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymB_Landing_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymB_Payline_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymC_Landing_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymC_Payline_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymD_Landing_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymD_Payline_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Sym_G_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Sym_H_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Sym_I_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SYM_PICK_Land_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SYM_PICK_Trigger_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            // SYM_WILD04_AECompData has no scalar field and fills only the last position, 13, of
            // pAEComp_SymbolAnims.
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SYM_WILD04_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SYM_WILD_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Tally_Tally_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Transition_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_Bonus_Overlay_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_Jackpot_Overlay_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_Jackpot_Tally_Colossal_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_Jackpot_Tally_Grand_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_Jackpot_Tally_Mini_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_Jackpot_Tally_Magnifique_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_PressToSpin_Intro_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_PressToSpin_Loop_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_Bonus_WheelStrip_All_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_Bonus_Spin_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            // The WILD02 to WILD04 payline keys and the landing keys below them have no scalar
            // fields. They fill positions 1 to 3 of the two stacked wild arrays.
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SYM_WILD02_Payline_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SYM_WILD03_Payline_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SYM_WILD04_Payline_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SYM_WILD02_Landing_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SYM_WILD03_Landing_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SYM_WILD04_Landing_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            // The badge background, four named jackpot compositions and the spin composition each
            // map to a scalar field of the same stem.
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_Jackpot_Badge_Bkg_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_Jackpot_Colossal_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_Jackpot_Grand_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_Jackpot_Magnifique_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_Jackpot_Mini_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_Jackpot_Spin_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Jackpot_Meter_Winner_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("PickEm_Shadow_AECompData", typeof(RENNOTIA.Foundation.AnimatingAEComposition), viewWidth, viewHeight));
            // Each audio entry carries two names: the SND_ key and the name without that prefix.
            // InitializeAssets asks GetPhantomSample only for the SND_ key.
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_BG_Ant1", "Kooza_BG_Ant1", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_BG_Ant2", "Kooza_BG_Ant2", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_BG_Ant3", "Kooza_BG_Ant3", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_BG_BigWin", "Kooza_BG_BigWin", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_BG_CR_Stop", "Kooza_BG_CR_Stop", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_BG_CR_Sync", "Kooza_BG_CR_Sync", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_BG_HugeWin", "Kooza_BG_HugeWin", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_BG_Loop", "Kooza_BG_Loop", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_BG_MS_Contortionists", "Kooza_BG_MS_Contortionists", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_BG_MS_SlamStack1", "Kooza_BG_MS_SlamStack1", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_BG_MS_SymAppear", "Kooza_BG_MS_SymAppear", AssetType.Audio));
            // The three PFAnt clips feed pSamples_Kooza_BG_PFAnt by position and have no scalar
            // fields.
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_BG_PFAnt1", "Kooza_BG_PFAnt1", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_BG_PFAnt2", "Kooza_BG_PFAnt2", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_BG_PFAnt3", "Kooza_BG_PFAnt3", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_BG_WildExpand", "Kooza_BG_WildExpand", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_FG_BigWin", "Kooza_FG_BigWin", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_FG_HugeWin", "Kooza_FG_HugeWin", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_JPWheel_SpinUp1", "Kooza_JPWheel_SpinUp1", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_JPWheel_Stop", "Kooza_JPWheel_Stop", AssetType.Audio));
            // The four stop variants are registered alphabetically but read into
            // pSamples_Kooza_JPReelStop as Mini, Grand, Colossal, Magnifique.
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_JPWheel_Stop_Colossal", "Kooza_JPWheel_Stop_Colossal", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_JPWheel_Stop_Grand", "Kooza_JPWheel_Stop_Grand", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_JPWheel_Stop_Magnifique", "Kooza_JPWheel_Stop_Magnifique", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_JPWheel_Stop_Mini", "Kooza_JPWheel_Stop_Mini", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_JPWheel_TouchPopup", "Kooza_JPWheel_TouchPopup", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_JPWheel_TransOut", "Kooza_JPWheel_TransOut", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_JPWheel_TransOut_Tally", "Kooza_JPWheel_TransOut_Tally", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_JPWheel_WaitLoop", "Kooza_JPWheel_WaitLoop", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_Kite_TransOut", "Kooza_Kite_TransOut", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_PF_Loop", "Kooza_PF_Loop", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_PF_PickSound", "Kooza_PF_PickSound", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_PF_PickSound_Credits", "Kooza_PF_PickSound_Credits", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_PF_TransIn", "Kooza_PF_TransIn", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_PF_TransOut1", "Kooza_PF_TransOut1", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_TFG_CR_Stop", "Kooza_TFG_CR_Stop", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_TFG_CR_Sync", "Kooza_TFG_CR_Sync", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_TFG_Loop", "Kooza_TFG_Loop", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_TFG_TransIn", "Kooza_TFG_TransIn", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_TFG_TransOut", "Kooza_TFG_TransOut", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_TFG_Upgrade_1_TrGlow", "Kooza_TFG_Upgrade_1_TrGlow", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_TFG_Upgrade_2_TrVanish", "Kooza_TFG_Upgrade_2_TrVanish", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_TFG_Upgrade_3_Trickster23", "Kooza_TFG_Upgrade_3_Trickster23", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_TFG_Upgrade_4_SymbolSelect", "Kooza_TFG_Upgrade_4_SymbolSelect", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_TFG_Upgrade_5_SymbolAppear", "Kooza_TFG_Upgrade_5_SymbolAppear", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_TFG_Upgrade_6_SymbolShatter_A", "Kooza_TFG_Upgrade_6_SymbolShatter_A", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_TFG_Upgrade_7_SymbolTransform", "Kooza_TFG_Upgrade_7_SymbolTransform", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_TFG_Upgrade_8_TrReappear", "Kooza_TFG_Upgrade_8_TrReappear", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_TFG_Upgrade_9_TextAppear", "Kooza_TFG_Upgrade_9_TextAppear", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_Wheel_Loop", "Kooza_Wheel_Loop", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_Wheel_SpinUp1", "Kooza_Wheel_SpinUp1", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_Wheel_SpinUp2", "Kooza_Wheel_SpinUp2", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_Wheel_Touch", "Kooza_Wheel_Touch", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_Wheel_TransIn", "Kooza_Wheel_TransIn", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_Wheel_TransOut", "Kooza_Wheel_TransOut", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_Wheel_WaitLoopA", "Kooza_Wheel_WaitLoopA", AssetType.Audio));
            // The WOFFG anticipation clips are registered once each. Ant2_Windup is read twice
            // into the FG anticipation array and once more into its scalar field.
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_WOFFG_Ant2_Windup", "Kooza_WOFFG_Ant2_Windup", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_WOFFG_Ant3", "Kooza_WOFFG_Ant3", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_WOFFG_Ant_Windup", "Kooza_WOFFG_Ant_Windup", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_WOFFG_CR_Stop1", "Kooza_WOFFG_CR_Stop1", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_WOFFG_CR_Sync", "Kooza_WOFFG_CR_Sync", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_WOFFG_Retrig_RackDing", "Kooza_WOFFG_Retrig_RackDing", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_WOFFG_Retrig_TallyFX", "Kooza_WOFFG_Retrig_TallyFX", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_WOFFG_Retrig_Wheel", "Kooza_WOFFG_Retrig_Wheel", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_WOFFG_TransIn", "Kooza_WOFFG_TransIn", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Kooza_WOFFG_TransOut", "Kooza_WOFFG_TransOut", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_AlarmBell", "AlarmBell", AssetType.Audio));
            // Five reel stop clips that InitializeAssets reads in numeric order into
            // pSamples_Reelstop.
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Set3_ReelStop_1", "Set3_ReelStop_1", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Set3_ReelStop_2", "Set3_ReelStop_2", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Set3_ReelStop_3", "Set3_ReelStop_3", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Set3_ReelStop_4", "Set3_ReelStop_4", AssetType.Audio));
            mainAssetConfig.AddFileToLoad(new AssetData("SND_Set3_ReelStop_5", "Set3_ReelStop_5", AssetType.Audio));
            // Particle systems are wrapped with only a name and a type, unlike the compositions.
            // InitializeAssets fetches each by the same name through GetNewParticleSystem.
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("ATTACH_BGBONUSTrigger", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("ATTACH_BONUS_PressToSpin_Back", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("ATTACH_BONUS_PressToSpin_Front", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("ATTACH_FGSymBonus", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("ATTACH_FGSymBonusLand", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("ATTACH_FGSymBonusTrigger", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("ATTACH_Transition", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("BigWin", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("BONUS_TricksterFallingWild", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("BONUS_TricksterWild", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("BONUS_WheelofDeathIntro", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("HugeWin", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Paybox_BlueTop", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Paybox_BlueSide", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Paybox_PurpleBottom", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Paybox_PurpleSide", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("PICK_SelectEffect", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("ReelAnticipation", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymA", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymB", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymbolAnticipation", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymC", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymD", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymWILD", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymWILD02", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymWILD03", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("SymWILD04", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("TallyParticle", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("WheelofDeath_BadgeOrangeFire", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("WheelofDeath_FireBkg", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("WheelofDeath_FireTrail", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("WheelofDeath_FireTrail_Retrigger", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("WheelofDeath_Intro", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            // Registered as Blue, Green, Purple, Red, but pParticles_WheelofDeath_Land stores them
            // as Red, Blue, Green, Purple.
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("WheelofDeath_Land_Blue", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("WheelofDeath_Land_Green", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("WheelofDeath_Land_Purple", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("WheelofDeath_Land_Red", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("WheelofDeath_MeterFire_Left", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("WheelofDeath_MeterFire_Right", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("WheelofDeath_MeterGlow_Left", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("WheelofDeath_MeterGlow_Right", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("WheelofDeath_ReelExplode", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_JackpotBannerCelebration", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_JackpotParticle", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_PressToSpin_Back", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_PressToSpin_Side", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_JackpotParticle_Colossal", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_JackpotParticle_Grand", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_JackpotParticle_Magnifique", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Wheel_JackpotParticle_Mini", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            // Registered alphabetically as Colossal, Grand, Mini, Tres, but pParticle_Meters
            // stores them as Mini, Grand, Colossal, Tres.
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Meter_Colossal", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Meter_Grand", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Meter_Mini", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
            mainAssetConfig.AddFileToLoad(new RENNOTIA.Foundation.WrappedAssetData("Meter_Tres", typeof(RENNOTIA.Foundation.NewPhantomParticleSystem)));
			
			// Add main asset config.
			assetConfigs.Add(mainAssetConfig);
		}
		
		#endregion // Assets Configuration - override
		
		#region Loader - override

		/// <summary>
		/// Binds every field from the assets registered in InitAssetConfigs, in this order: base
		/// setup, the three text-based loaders, compositions and their arrays, sounds, fonts,
		/// particle systems, then textures. Each lookup passes a literal key, so when an asset is
		/// added or renamed, this method and InitAssetConfigs must change together.
		/// </summary>
		protected override void InitializeAssets()
		{
			// The base initialization runs before any of this map's fields are read from the
			// loaded assets.
			base.InitializeAssets();
	        // The layout and math loaders come from the text assets registered under these exact
	        // names.
	        pCoords = GetCoordLoader("Kooza_Layout");
	        pMaths = GetMathLoader("KoozaCyriMexMath");
	        // Reads the text of Kooza_Paylines and passes it to the PaylineConfigData constructor.
	        // The line dereferences the result of GetTextAsset, so it throws
	        // NullReferenceException if that lookup yields null.
	        pPaylines = new PaylineConfigData(GetTextAsset("Kooza_Paylines").text);
// Shared cursor for every array filled with i++. It is set back to zero before each such array,
// because each fill leaves it equal to that array's length. A leftover value would start the next
// array past its end and throw IndexOutOfRangeException.
int i = 0;
        // load shared aecomp assets
        pAEComp_ATTACH_SYM_WildTrickster_Payline_AECompData = GetAeComposition("ATTACH_SYM_WildTrickster_Payline_AECompData");
        pAEComp_ATTACH_SYM_WildTrickster_Landing_AECompData = GetAeComposition("ATTACH_SYM_WildTrickster_Landing_AECompData");
        pAEComp_BG_Sym_Bonus_Land_AECompData = GetAeComposition("BG_Sym_Bonus_Land_AECompData");
        pAEComp_BG_Sym_Bonus_Trigger_AECompData = GetAeComposition("BG_Sym_Bonus_Trigger_AECompData");
        pAEComp_BigWin_AECompData = GetAeComposition("BigWin_AECompData");
        pAEComp_Bkg_BG_AECompData = GetAeComposition("Bkg_BG_AECompData");
        pAEComp_BONUS_PressToSpin_AECompData = GetAeComposition("BONUS_PressToSpin_AECompData");
        pAEComp_BONUS_TricksterBkg_AECompData = GetAeComposition("BONUS_TricksterBkg_AECompData");
        pAEComp_BONUS_TricksterIntro_AECompData = GetAeComposition("BONUS_TricksterIntro_AECompData");
        pAEComp_BONUS_TricksterWild_AECompData = GetAeComposition("BONUS_TricksterWild_AECompData");
        pAEComp_Bonus_Trickster_Bkg_AECompData = GetAeComposition("Bonus_Trickster_Bkg_AECompData");
        pAEComp_Bonus_Trickster_InfoText_AECompData = GetAeComposition("Bonus_Trickster_InfoText_AECompData");
        // The flag is set right after the lookup, so the field already carries it when any other
        // code first reads it. The same pattern follows for WheelBadges, FG_Sym_Bonus_Land,
        // Paybox, the tall symbols and SYM_WILD.
        pAEComp_Bonus_Trickster_InfoText_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
        pAEComp_Bonus_Trickster_ReelBkg_AECompData = GetAeComposition("Bonus_Trickster_ReelBkg_AECompData");
        pAEComp_Bonus_Trickster_ReelLayout_AECompData = GetAeComposition("Bonus_Trickster_ReelLayout_AECompData");
        pAEComp_BONUS_WheelofDeathIntro_AECompData = GetAeComposition("BONUS_WheelofDeathIntro_AECompData");
        pAEComp_Bonus_WheelofDeath_Bkg_AECompData = GetAeComposition("Bonus_WheelofDeath_Bkg_AECompData");
        pAEComp_Bonus_WheelofDeath_WheelBadges_AECompData = GetAeComposition("Bonus_WheelofDeath_WheelBadges_AECompData");
        // The wheel badges composition is flagged here, once, during load.
        pAEComp_Bonus_WheelofDeath_WheelBadges_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
        pAEComp_Bonus_WheelofDeath_Meter_FreeGames_AECompData = GetAeComposition("Bonus_WheelofDeath_Meter_FreeGames_AECompData");
        pAEComp_Bonus_WheelofDeath_Meter_Multiplier_AECompData = GetAeComposition("Bonus_WheelofDeath_Meter_Multiplier_AECompData");
        pAEComp_Bonus_WheelofDeath_ReelLayout_AECompData = GetAeComposition("Bonus_WheelofDeath_ReelLayout_AECompData");
        pAEComp_Bonus_WheelofDeath_Spinner_AECompData = GetAeComposition("Bonus_WheelofDeath_Spinner_AECompData");
        pAEComp_FG_Sym_Bonus_Land_AECompData = GetAeComposition("FG_Sym_Bonus_Land_AECompData");
        // Only the landing composition of the FG bonus pair is flagged. The trigger composition
        // below is not.
        pAEComp_FG_Sym_Bonus_Land_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
        pAEComp_FG_Sym_Bonus_Trigger_AECompData = GetAeComposition("FG_Sym_Bonus_Trigger_AECompData");
        pAEComp_HugeWin_AECompData = GetAeComposition("HugeWin_AECompData");
        pAEComp_Paybox_AECompData = GetAeComposition("Paybox_AECompData");
        pAEComp_Paybox_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
        // Paybox is also set to loop. Both flags are set once and stay on the object held by the
        // field.
        pAEComp_Paybox_AECompData.SetLoopFlag(true);
        pAEComp_PickEm_Box_Anim_AECompData = GetAeComposition("PickEm_Box_Anim_AECompData");
        pAEComp_PickEm_Box_Selected_Anim_AECompData = GetAeComposition("PickEm_Box_Selected_Anim_AECompData");
        pAEComp_PickEm_Box_Table_AECompData = GetAeComposition("PickEm_Box_Table_AECompData");
        pAEComp_PickEm_Box_Table_In_AECompData = GetAeComposition("PickEm_Box_Table_In_AECompData");
        pAEComp_PickEm_InfoText_Intro_AECompData = GetAeComposition("PickEm_InfoText_Intro_AECompData");
        pAEComp_ReelLayout_BG_AECompData = GetAeComposition("ReelLayout_BG_AECompData");
        pAEComp_ReelBkg_BG_AECompData = GetAeComposition("ReelBkg_BG_AECompData");
        pAEComp_SymA_Landing_AECompData = GetAeComposition("SymA_Landing_AECompData");
        pAEComp_SymA_Payline_AECompData = GetAeComposition("SymA_Payline_AECompData");
        pAEComp_SymbolAnims_Sym_E_AECompData = GetAeComposition("SymbolAnims_Sym_E_AECompData");
        pAEComp_SymbolAnims_Sym_F_AECompData = GetAeComposition("SymbolAnims_Sym_F_AECompData");
        pAEComp_Symbols_OneTall_AECompData = GetAeComposition("Symbols_OneTall_AECompData");
        // The three tall symbol fields are flagged one after another. pAEComps_TallSymbolAnims
        // fetches the same keys again further down.
        pAEComp_Symbols_OneTall_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
        pAEComp_Symbols_ThreeTall_AECompData = GetAeComposition("Symbols_ThreeTall_AECompData");
        pAEComp_Symbols_ThreeTall_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
        pAEComp_Symbols_TwoTall_AECompData = GetAeComposition("Symbols_TwoTall_AECompData");
        pAEComp_Symbols_TwoTall_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
        pAEComp_SymB_Landing_AECompData = GetAeComposition("SymB_Landing_AECompData");
        pAEComp_SymB_Payline_AECompData = GetAeComposition("SymB_Payline_AECompData");
        pAEComp_SymC_Landing_AECompData = GetAeComposition("SymC_Landing_AECompData");
        pAEComp_SymC_Payline_AECompData = GetAeComposition("SymC_Payline_AECompData");
        pAEComp_SymD_Landing_AECompData = GetAeComposition("SymD_Landing_AECompData");
        pAEComp_SymD_Payline_AECompData = GetAeComposition("SymD_Payline_AECompData");
        pAEComp_Sym_G_AECompData = GetAeComposition("Sym_G_AECompData");
        pAEComp_Sym_H_AECompData = GetAeComposition("Sym_H_AECompData");
        pAEComp_Sym_I_AECompData = GetAeComposition("Sym_I_AECompData");
        pAEComp_SYM_PICK_Land_AECompData = GetAeComposition("SYM_PICK_Land_AECompData");
        pAEComp_SYM_PICK_Trigger_AECompData = GetAeComposition("SYM_PICK_Trigger_AECompData");
        pAEComp_SYM_WILD_AECompData = GetAeComposition("SYM_WILD_AECompData");
        // The flag is set on the scalar wild field. Index 0 of pAEComp_SymbolAnims and of both
        // stacked wild arrays fetch SYM_WILD_AECompData again by key. Whether those entries carry
        // this flag depends on whether GetAeComposition returns the same object for a repeated
        // key.
        pAEComp_SYM_WILD_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
        pAEComp_Tally_Tally_AECompData = GetAeComposition("Tally_Tally_AECompData");
        pAEComp_Transition_AECompData = GetAeComposition("Transition_AECompData");
        pAEComp_Wheel_Bonus_Overlay_AECompData = GetAeComposition("Wheel_Bonus_Overlay_AECompData");
        pAEComp_Wheel_Jackpot_Overlay_AECompData = GetAeComposition("Wheel_Jackpot_Overlay_AECompData");
        pAEComp_Wheel_Jackpot_Tally_Colossal_AECompData = GetAeComposition("Wheel_Jackpot_Tally_Colossal_AECompData");
        pAEComp_Wheel_Jackpot_Tally_Grand_AECompData = GetAeComposition("Wheel_Jackpot_Tally_Grand_AECompData");
        pAEComp_Wheel_Jackpot_Tally_Mini_AECompData = GetAeComposition("Wheel_Jackpot_Tally_Mini_AECompData");
        pAEComp_Wheel_Jackpot_Tally_Magnifique_AECompData = GetAeComposition("Wheel_Jackpot_Tally_Magnifique_AECompData");
        pAEComp_Wheel_PressToSpin_Intro_AECompData = GetAeComposition("Wheel_PressToSpin_Intro_AECompData");
        pAEComp_Wheel_PressToSpin_Loop_AECompData = GetAeComposition("Wheel_PressToSpin_Loop_AECompData");
        // Only the loop composition of the press-to-spin pair is set to loop.
        pAEComp_Wheel_PressToSpin_Loop_AECompData.SetLoopFlag(true);
        // Allocated with exactly fourteen slots and filled by fourteen i++ assignments. Adding a
        // symbol needs both a larger size and a new line: a fifteenth assignment would throw
        // IndexOutOfRangeException, and a missing one leaves the last slot null.
        pAEComp_SymbolAnims = new RENNOTIA.Foundation.AnimatingAEComposition[14];
        i = 0;

        // Index 0 is the wild. The next four lines put the A to D symbols at 1 to 4, the same
        // numbering the stacked payline and landing arrays use for SymA to SymD.
        pAEComp_SymbolAnims[i++] = GetAeComposition("SYM_WILD_AECompData");
        pAEComp_SymbolAnims[i++] = GetAeComposition("Symbols_Sym_A_01_AECompData");
        pAEComp_SymbolAnims[i++] = GetAeComposition("Symbols_Sym_B_01_AECompData");
        pAEComp_SymbolAnims[i++] = GetAeComposition("Symbols_Sym_C_01_AECompData");
        pAEComp_SymbolAnims[i++] = GetAeComposition("Symbols_Sym_D_01_AECompData");
        // Indexes 5 and 6 use the SymbolAnims_Sym_E and _F keys, and 7 to 9 the Sym_G to Sym_I
        // keys. Their key names follow a different pattern from A to D.
        pAEComp_SymbolAnims[i++] = GetAeComposition("SymbolAnims_Sym_E_AECompData");
        pAEComp_SymbolAnims[i++] = GetAeComposition("SymbolAnims_Sym_F_AECompData");
        pAEComp_SymbolAnims[i++] = GetAeComposition("Sym_G_AECompData");
        pAEComp_SymbolAnims[i++] = GetAeComposition("Sym_H_AECompData");
        pAEComp_SymbolAnims[i++] = GetAeComposition("Sym_I_AECompData");
        // Indexes 10, 11 and 12 hold the BG bonus trigger, pick trigger and FG bonus trigger
        // compositions, each fetched again by the same key as its scalar field.
        pAEComp_SymbolAnims[i++] = GetAeComposition("BG_Sym_Bonus_Trigger_AECompData");
        pAEComp_SymbolAnims[i++] = GetAeComposition("SYM_PICK_Trigger_AECompData");
        pAEComp_SymbolAnims[i++] = GetAeComposition("FG_Sym_Bonus_Trigger_AECompData");
        // Index 13, the last of the fourteen slots, is SYM_WILD04_AECompData.
        pAEComp_SymbolAnims[i++] = GetAeComposition("SYM_WILD04_AECompData");

        // These two wheel compositions are bound here, after the symbol array, rather than with
        // the other wheel compositions above.
        pAEComp_Wheel_Bonus_Spin_AECompData = GetAeComposition("Wheel_Bonus_Spin_AECompData");
        pAEComp_Wheel_Bonus_WheelStrip_All_AECompData = GetAeComposition("Wheel_Bonus_WheelStrip_All_AECompData");

        // Filled with literal indexes rather than the cursor, so the value of i does not matter
        // here.
        pAEComps_TallSymbolAnims = new RENNOTIA.Foundation.AnimatingAEComposition[3];
        pAEComps_TallSymbolAnims[0] = GetAeComposition("Symbols_OneTall_AECompData");
        pAEComps_TallSymbolAnims[1] = GetAeComposition("Symbols_TwoTall_AECompData");
        pAEComps_TallSymbolAnims[2] = GetAeComposition("Symbols_ThreeTall_AECompData");


        // Five slots, so that the A to D entries sit at the same positions 1 to 4 as in
        // pAEComp_SymbolAnims.
        pAEComps_StackedSymbolAnims = new RENNOTIA.Foundation.AnimatingAEComposition[5];
        // A new array already holds null in every slot, so slot 0 is null either way. Callers must
        // skip index 0, which is the SYM_WILD position in pAEComp_SymbolAnims.
        pAEComps_StackedSymbolAnims[0] = null;
        pAEComps_StackedSymbolAnims[1] = GetAeComposition("SymA_Payline_AECompData");
        pAEComps_StackedSymbolAnims[2] = GetAeComposition("SymB_Payline_AECompData");
        pAEComps_StackedSymbolAnims[3] = GetAeComposition("SymC_Payline_AECompData");
        pAEComps_StackedSymbolAnims[4] = GetAeComposition("SymD_Payline_AECompData");

        // Same layout as the payline array above: null at 0 and the SymA to SymD landing keys at 1
        // to 4.
        pAEComps_StackedSymbolAnimsIntros = new RENNOTIA.Foundation.AnimatingAEComposition[5];
        pAEComps_StackedSymbolAnimsIntros[0] = null;
        pAEComps_StackedSymbolAnimsIntros[1] = GetAeComposition("SymA_Landing_AECompData");
        pAEComps_StackedSymbolAnimsIntros[2] = GetAeComposition("SymB_Landing_AECompData");
        pAEComps_StackedSymbolAnimsIntros[3] = GetAeComposition("SymC_Landing_AECompData");
        pAEComps_StackedSymbolAnimsIntros[4] = GetAeComposition("SymD_Landing_AECompData");

        // Four slots, all filled: the plain wild at 0 and the 02 to 04 payline variants at 1 to 3.
        pAEComps_StackedWildSymbolAnims = new RENNOTIA.Foundation.AnimatingAEComposition[4];
        pAEComps_StackedWildSymbolAnims[0] = GetAeComposition("SYM_WILD_AECompData");
        pAEComps_StackedWildSymbolAnims[1] = GetAeComposition("SYM_WILD02_Payline_AECompData");
        // Each variant is flagged through the array element right after it is stored. Index 0 is
        // not flagged by this array's fill.
        pAEComps_StackedWildSymbolAnims[1].SetAttachedLayersToAnimateSimultaneously(true);
        pAEComps_StackedWildSymbolAnims[2] = GetAeComposition("SYM_WILD03_Payline_AECompData");
        pAEComps_StackedWildSymbolAnims[2].SetAttachedLayersToAnimateSimultaneously(true);
        pAEComps_StackedWildSymbolAnims[3] = GetAeComposition("SYM_WILD04_Payline_AECompData");
        pAEComps_StackedWildSymbolAnims[3].SetAttachedLayersToAnimateSimultaneously(true);

        // Mirror of the payline array, with landing keys at 1 to 3 flagged the same way. Index 0
        // again fetches SYM_WILD_AECompData.
        pAEComps_StackedWildSymbolAnimsIntros = new RENNOTIA.Foundation.AnimatingAEComposition[4];
        pAEComps_StackedWildSymbolAnimsIntros[0] = GetAeComposition("SYM_WILD_AECompData");
        pAEComps_StackedWildSymbolAnimsIntros[1] = GetAeComposition("SYM_WILD02_Landing_AECompData");
        pAEComps_StackedWildSymbolAnimsIntros[1].SetAttachedLayersToAnimateSimultaneously(true);
        pAEComps_StackedWildSymbolAnimsIntros[2] = GetAeComposition("SYM_WILD03_Landing_AECompData");
        pAEComps_StackedWildSymbolAnimsIntros[2].SetAttachedLayersToAnimateSimultaneously(true);
        pAEComps_StackedWildSymbolAnimsIntros[3] = GetAeComposition("SYM_WILD04_Landing_AECompData");
        pAEComps_StackedWildSymbolAnimsIntros[3].SetAttachedLayersToAnimateSimultaneously(true);

        // The badge background, the four named jackpot compositions and the spin composition are
        // bound without any flag.
        pAEComp_Wheel_Jackpot_Badge_Bkg_AECompData = GetAeComposition("Wheel_Jackpot_Badge_Bkg_AECompData");
            pAEComp_Wheel_Jackpot_Colossal_AECompData = GetAeComposition("Wheel_Jackpot_Colossal_AECompData");
            pAEComp_Wheel_Jackpot_Grand_AECompData = GetAeComposition("Wheel_Jackpot_Grand_AECompData");
            pAEComp_Wheel_Jackpot_Magnifique_AECompData = GetAeComposition("Wheel_Jackpot_Magnifique_AECompData");
            pAEComp_Wheel_Jackpot_Mini_AECompData = GetAeComposition("Wheel_Jackpot_Mini_AECompData");
            pAEComp_Wheel_Jackpot_Spin_AECompData = GetAeComposition("Wheel_Jackpot_Spin_AECompData");

        // The winner meter composition is loaded here and set to loop on the next line.
        pAEComp_Jackpot_Meter_Winner_AECompData = GetAeComposition("Jackpot_Meter_Winner_AECompData");
        pAEComp_Jackpot_Meter_Winner_AECompData.SetLoopFlag(true);


        // Last composition bound. It has no array slot and no flag.
        pAEComp_PickEm_Shadow_AECompData = GetAeComposition("PickEm_Shadow_AECompData");


        //load shared sample assets
        pSamples_Kooza_BG_Ant = new RENNOTIA.Foundation.PhantomSample[3];
        // Reset before the three BG anticipation clips, although the cursor is already zero here
        // because no cursor-filled array has run since the symbol array's own reset.
        i = 0;
        pSamples_Kooza_BG_Ant[i++] = GetPhantomSample("SND_Kooza_BG_Ant1", true);
        pSamples_Kooza_BG_Ant[i++] = GetPhantomSample("SND_Kooza_BG_Ant2", true);
        pSamples_Kooza_BG_Ant[i++] = GetPhantomSample("SND_Kooza_BG_Ant3", true);

        // Here the reset comes before the allocation. The order does not matter, because the array
        // is only written after it exists.
        i = 0;
        pSamples_Kooza_JPReelStop = new RENNOTIA.Foundation.PhantomSample[4];
        // Index 0 Mini, 1 Grand, 2 Colossal, 3 Magnifique. Reordering these lines changes which
        // clip each index returns.
        pSamples_Kooza_JPReelStop[i++] = GetPhantomSample("SND_Kooza_JPWheel_Stop_Mini", true);
        pSamples_Kooza_JPReelStop[i++] = GetPhantomSample("SND_Kooza_JPWheel_Stop_Grand", true);
        pSamples_Kooza_JPReelStop[i++] = GetPhantomSample("SND_Kooza_JPWheel_Stop_Colossal", true);
        pSamples_Kooza_JPReelStop[i++] = GetPhantomSample("SND_Kooza_JPWheel_Stop_Magnifique", true);

        pSamples_Kooza_FG_Ant = new RENNOTIA.Foundation.PhantomSample[3];
        i = 0;
        // Indexes 0 and 1 read the same key. The scalar pSample_Kooza_WOFFG_Ant_Windup is a
        // separate key that this array does not use.
        pSamples_Kooza_FG_Ant[i++] = GetPhantomSample("SND_Kooza_WOFFG_Ant2_Windup", true);
        pSamples_Kooza_FG_Ant[i++] = GetPhantomSample("SND_Kooza_WOFFG_Ant2_Windup", true);
        pSamples_Kooza_FG_Ant[i++] = GetPhantomSample("SND_Kooza_WOFFG_Ant3", true);

        i = 0;
        // Filled with PFAnt1 to PFAnt3 in order after the reset.
        pSamples_Kooza_BG_PFAnt = new RENNOTIA.Foundation.PhantomSample[3];
        pSamples_Kooza_BG_PFAnt[i++] = GetPhantomSample("SND_Kooza_BG_PFAnt1", true);
        pSamples_Kooza_BG_PFAnt[i++] = GetPhantomSample("SND_Kooza_BG_PFAnt2", true);
        pSamples_Kooza_BG_PFAnt[i++] = GetPhantomSample("SND_Kooza_BG_PFAnt3", true);

        // Each sample, scalar or array entry, is fetched with the second argument true. The SND_
        // key must match the first argument of its AssetData registration.
        pSample_Kooza_BG_BigWin = GetPhantomSample("SND_Kooza_BG_BigWin", true);
            pSample_Kooza_BG_CR_Stop = GetPhantomSample("SND_Kooza_BG_CR_Stop", true);
            pSample_Kooza_BG_CR_Sync = GetPhantomSample("SND_Kooza_BG_CR_Sync", true);
            pSample_Kooza_BG_HugeWin = GetPhantomSample("SND_Kooza_BG_HugeWin", true);
            pSample_Kooza_BG_Loop = GetPhantomSample("SND_Kooza_BG_Loop", true);
            pSample_Kooza_BG_MS_Contortionists = GetPhantomSample("SND_Kooza_BG_MS_Contortionists", true);
            pSample_Kooza_BG_MS_SlamStack1 = GetPhantomSample("SND_Kooza_BG_MS_SlamStack1", true);
            pSample_Kooza_BG_MS_SymAppear = GetPhantomSample("SND_Kooza_BG_MS_SymAppear", true);
            pSample_Kooza_BG_WildExpand = GetPhantomSample("SND_Kooza_BG_WildExpand", true);
            pSample_Kooza_FG_BigWin = GetPhantomSample("SND_Kooza_FG_BigWin", true);
            pSample_Kooza_FG_HugeWin = GetPhantomSample("SND_Kooza_FG_HugeWin", true);
            pSample_Kooza_JPWheel_SpinUp1 = GetPhantomSample("SND_Kooza_JPWheel_SpinUp1", true);
            pSample_Kooza_JPWheel_Stop = GetPhantomSample("SND_Kooza_JPWheel_Stop", true);
            pSample_Kooza_JPWheel_TouchPopup = GetPhantomSample("SND_Kooza_JPWheel_TouchPopup", true);
            pSample_Kooza_JPWheel_TransOut = GetPhantomSample("SND_Kooza_JPWheel_TransOut", true);
            pSample_Kooza_JPWheel_TransOut_Tally = GetPhantomSample("SND_Kooza_JPWheel_TransOut_Tally", true);
            pSample_Kooza_JPWheel_WaitLoop = GetPhantomSample("SND_Kooza_JPWheel_WaitLoop", true);
            pSample_Kooza_Kite_TransOut = GetPhantomSample("SND_Kooza_Kite_TransOut", true);
            pSample_Kooza_PF_Loop = GetPhantomSample("SND_Kooza_PF_Loop", true);
            pSample_Kooza_PF_PickSound = GetPhantomSample("SND_Kooza_PF_PickSound", true);
            pSample_Kooza_PF_PickSound_Credits = GetPhantomSample("SND_Kooza_PF_PickSound_Credits", true);
            pSample_Kooza_PF_TransIn = GetPhantomSample("SND_Kooza_PF_TransIn", true);
            pSample_Kooza_PF_TransOut1 = GetPhantomSample("SND_Kooza_PF_TransOut1", true);
            pSample_Kooza_TFG_CR_Stop = GetPhantomSample("SND_Kooza_TFG_CR_Stop", true);
            pSample_Kooza_TFG_CR_Sync = GetPhantomSample("SND_Kooza_TFG_CR_Sync", true);
            pSample_Kooza_TFG_Loop = GetPhantomSample("SND_Kooza_TFG_Loop", true);
            pSample_Kooza_TFG_TransIn = GetPhantomSample("SND_Kooza_TFG_TransIn", true);
            pSample_Kooza_TFG_TransOut = GetPhantomSample("SND_Kooza_TFG_TransOut", true);
            pSample_Kooza_TFG_Upgrade_1_TrGlow = GetPhantomSample("SND_Kooza_TFG_Upgrade_1_TrGlow", true);
            pSample_Kooza_TFG_Upgrade_2_TrVanish = GetPhantomSample("SND_Kooza_TFG_Upgrade_2_TrVanish", true);
            pSample_Kooza_TFG_Upgrade_3_Trickster23 = GetPhantomSample("SND_Kooza_TFG_Upgrade_3_Trickster23", true);
            pSample_Kooza_TFG_Upgrade_4_SymbolSelect = GetPhantomSample("SND_Kooza_TFG_Upgrade_4_SymbolSelect", true);
            pSample_Kooza_TFG_Upgrade_5_SymbolAppear = GetPhantomSample("SND_Kooza_TFG_Upgrade_5_SymbolAppear", true);
            pSample_Kooza_TFG_Upgrade_6_SymbolShatter_A = GetPhantomSample("SND_Kooza_TFG_Upgrade_6_SymbolShatter_A", true);
            pSample_Kooza_TFG_Upgrade_7_SymbolTransform = GetPhantomSample("SND_Kooza_TFG_Upgrade_7_SymbolTransform", true);
            pSample_Kooza_TFG_Upgrade_8_TrReappear = GetPhantomSample("SND_Kooza_TFG_Upgrade_8_TrReappear", true);
            pSample_Kooza_TFG_Upgrade_9_TextAppear = GetPhantomSample("SND_Kooza_TFG_Upgrade_9_TextAppear", true);
            pSample_Kooza_Wheel_Loop = GetPhantomSample("SND_Kooza_Wheel_Loop", true);
            pSample_Kooza_Wheel_SpinUp1 = GetPhantomSample("SND_Kooza_Wheel_SpinUp1", true);
            pSample_Kooza_Wheel_SpinUp2 = GetPhantomSample("SND_Kooza_Wheel_SpinUp2", true);
            pSample_Kooza_Wheel_Touch = GetPhantomSample("SND_Kooza_Wheel_Touch", true);
            pSample_Kooza_Wheel_TransIn = GetPhantomSample("SND_Kooza_Wheel_TransIn", true);
            pSample_Kooza_Wheel_TransOut = GetPhantomSample("SND_Kooza_Wheel_TransOut", true);
            pSample_Kooza_Wheel_WaitLoopA = GetPhantomSample("SND_Kooza_Wheel_WaitLoopA", true);
            // These WOFFG clips are also bound as scalars, although Ant2_Windup and Ant3 already
            // fill pSamples_Kooza_FG_Ant.
            pSample_Kooza_WOFFG_Ant2_Windup = GetPhantomSample("SND_Kooza_WOFFG_Ant2_Windup", true);
            pSample_Kooza_WOFFG_Ant3 = GetPhantomSample("SND_Kooza_WOFFG_Ant3", true);
            pSample_Kooza_WOFFG_Ant_Windup = GetPhantomSample("SND_Kooza_WOFFG_Ant_Windup", true);
            pSample_Kooza_WOFFG_CR_Stop1 = GetPhantomSample("SND_Kooza_WOFFG_CR_Stop1", true);
            pSample_Kooza_WOFFG_CR_Sync = GetPhantomSample("SND_Kooza_WOFFG_CR_Sync", true);
            pSample_Kooza_WOFFG_Retrig_RackDing = GetPhantomSample("SND_Kooza_WOFFG_Retrig_RackDing", true);
            pSample_Kooza_WOFFG_Retrig_TallyFX = GetPhantomSample("SND_Kooza_WOFFG_Retrig_TallyFX", true);
            pSample_Kooza_WOFFG_Retrig_Wheel = GetPhantomSample("SND_Kooza_WOFFG_Retrig_Wheel", true);
            pSample_Kooza_WOFFG_TransIn = GetPhantomSample("SND_Kooza_WOFFG_TransIn", true);
            pSample_Kooza_WOFFG_TransOut = GetPhantomSample("SND_Kooza_WOFFG_TransOut", true);
            // The alarm bell reads SND_AlarmBell, the last scalar sample before the reel stop
            // array.
            pSample_AlarmBell = GetPhantomSample("SND_AlarmBell", true);
        // Five slots filled from SND_Set3_ReelStop_1 to _5. Index 4 holds the fifth clip.
        pSamples_Reelstop = new RENNOTIA.Foundation.PhantomSample[5];
        i = 0;
        pSamples_Reelstop[i++] = GetPhantomSample("SND_Set3_ReelStop_1", true);
        pSamples_Reelstop[i++] = GetPhantomSample("SND_Set3_ReelStop_2", true);
        pSamples_Reelstop[i++] = GetPhantomSample("SND_Set3_ReelStop_3", true);
        pSamples_Reelstop[i++] = GetPhantomSample("SND_Set3_ReelStop_4", true);
        pSamples_Reelstop[i++] = GetPhantomSample("SND_Set3_ReelStop_5", true);

        //load shared font assets
        pFont_DeathFont = GetPhantomFont("Font1", "Bonus_DeathFont_");
        // Every font reads the Font1 source and differs only by prefix, so changing the prefix
        // selects a different font from that same source.
        pFont_ColorJackpotFont = GetPhantomFont("Font1", "COLORIZE_Jackpot_");
            pFont_JackpotFont = GetPhantomFont("Font1", "Jackpot_");
            pFont_LargeJackpotFont = GetPhantomFont("Font1", "Large_Jackpot_");
            pFont_LargeColorJackpotFont = GetPhantomFont("Font1", "COLORIZE_Large_Jackpot_");
            pFont_TallyFont = GetPhantomFont("Font1", "Tally_");
            pFont_PickemFont = GetPhantomFont("Font1", "PickEm_");

        //load shared particle assets

        pParticles_SymWILD = new NewPhantomParticleSystem[4];
        // Reset before the four wild particle systems. The number of i++ lines must equal the
        // array length of four.
        i = 0;
        pParticles_SymWILD[i++] = GetNewParticleSystem("SymWILD");
        pParticles_SymWILD[i++] = GetNewParticleSystem("SymWILD02");
        pParticles_SymWILD[i++] = GetNewParticleSystem("SymWILD03");
        pParticles_SymWILD[i++] = GetNewParticleSystem("SymWILD04");

        // Single particle systems fetched by the same names they were registered under.
        pParticle_ATTACH_BGBONUSTrigger = GetNewParticleSystem("ATTACH_BGBONUSTrigger");
        pParticle_ATTACH_BONUS_PressToSpin_Back = GetNewParticleSystem("ATTACH_BONUS_PressToSpin_Back");
        pParticle_ATTACH_BONUS_PressToSpin_Front = GetNewParticleSystem("ATTACH_BONUS_PressToSpin_Front");
        pParticle_ATTACH_FGSymBonus = GetNewParticleSystem("ATTACH_FGSymBonus");
        pParticle_ATTACH_FGSymBonusLand = GetNewParticleSystem("ATTACH_FGSymBonusLand");
        pParticle_ATTACH_FGSymBonusTrigger = GetNewParticleSystem("ATTACH_FGSymBonusTrigger");
        pParticle_ATTACH_Transition = GetNewParticleSystem("ATTACH_Transition");
        pParticle_BigWin = GetNewParticleSystem("BigWin");
        pParticle_BONUS_TricksterFallingWild = GetNewParticleSystem("BONUS_TricksterFallingWild");
        pParticle_BONUS_TricksterWild = GetNewParticleSystem("BONUS_TricksterWild");
        pParticle_BONUS_WheelofDeathIntro = GetNewParticleSystem("BONUS_WheelofDeathIntro");
        pParticle_HugeWin = GetNewParticleSystem("HugeWin");
        pParticle_Paybox_BlueTop = GetNewParticleSystem("Paybox_BlueTop");
        pParticle_Paybox_PurpleBottom = GetNewParticleSystem("Paybox_PurpleBottom");
        pParticle_Paybox_BlueSide = GetNewParticleSystem("Paybox_BlueSide");
        pParticle_Paybox_PurpleSide = GetNewParticleSystem("Paybox_PurpleSide");
        pParticle_PICK_SelectEffect = GetNewParticleSystem("PICK_SelectEffect");
        pParticle_ReelAnticipation = GetNewParticleSystem("ReelAnticipation");
        pParticle_SymA = GetNewParticleSystem("SymA");
        pParticle_SymB = GetNewParticleSystem("SymB");
        pParticle_SymbolAnticipation = GetNewParticleSystem("SymbolAnticipation");
        pParticle_SymC = GetNewParticleSystem("SymC");
        pParticle_SymD = GetNewParticleSystem("SymD");
        pParticle_TallyParticle = GetNewParticleSystem("TallyParticle");
        pParticle_WheelofDeath_BadgeOrangeFire = GetNewParticleSystem("WheelofDeath_BadgeOrangeFire");
        pParticle_WheelofDeath_FireBkg = GetNewParticleSystem("WheelofDeath_FireBkg");
        pParticle_WheelofDeath_FireTrail = GetNewParticleSystem("WheelofDeath_FireTrail");
        pParticle_WheelofDeath_FireTrail_Retrigger = GetNewParticleSystem("WheelofDeath_FireTrail_Retrigger");
        pParticle_WheelofDeath_Intro = GetNewParticleSystem("WheelofDeath_Intro");



        // Written with literal indexes instead of the cursor, so this fill does not depend on i.
        // Red is at 0, Blue at 1, Green at 2 and Purple at 3.
        pParticles_WheelofDeath_Land = new NewPhantomParticleSystem[4];
        pParticles_WheelofDeath_Land[0] = GetNewParticleSystem("WheelofDeath_Land_Red");
        pParticles_WheelofDeath_Land[1] = GetNewParticleSystem("WheelofDeath_Land_Blue");
        pParticles_WheelofDeath_Land[2] = GetNewParticleSystem("WheelofDeath_Land_Green");
        pParticles_WheelofDeath_Land[3] = GetNewParticleSystem("WheelofDeath_Land_Purple");

        pParticle_WheelofDeath_MeterFire_Left = GetNewParticleSystem("WheelofDeath_MeterFire_Left");
        pParticle_WheelofDeath_MeterFire_Right = GetNewParticleSystem("WheelofDeath_MeterFire_Right");
        pParticle_WheelofDeath_MeterGlow_Left = GetNewParticleSystem("WheelofDeath_MeterGlow_Left");
        pParticle_WheelofDeath_MeterGlow_Right = GetNewParticleSystem("WheelofDeath_MeterGlow_Right");
        pParticle_WheelofDeath_ReelExplode = GetNewParticleSystem("WheelofDeath_ReelExplode");
        pParticle_Wheel_JackpotBannerCelebration = GetNewParticleSystem("Wheel_JackpotBannerCelebration");
        pParticle_Wheel_JackpotParticle = GetNewParticleSystem("Wheel_JackpotParticle");
        pParticle_Wheel_PressToSpin_Back = GetNewParticleSystem("Wheel_PressToSpin_Back");
        pParticle_Wheel_PressToSpin_Side = GetNewParticleSystem("Wheel_PressToSpin_Side");
        pParticle_Wheel_JackpotParticle_Colossal = GetNewParticleSystem("Wheel_JackpotParticle_Colossal");
        pParticle_Wheel_JackpotParticle_Grand = GetNewParticleSystem("Wheel_JackpotParticle_Grand");
        pParticle_Wheel_JackpotParticle_Magnifique = GetNewParticleSystem("Wheel_JackpotParticle_Magnifique");
        pParticle_Wheel_JackpotParticle_Mini = GetNewParticleSystem("Wheel_JackpotParticle_Mini");

        // Four meter systems filled by the cursor after a reset.
        pParticle_Meters = new NewPhantomParticleSystem[4];
        i = 0;
        // Index 0 is Mini, 1 Grand, 2 Colossal and 3 Tres. Index 2 therefore lines up with
        // Colossal in pSamples_Kooza_JPReelStop as well.
        pParticle_Meters[i++] = GetNewParticleSystem("Meter_Mini");
        pParticle_Meters[i++] = GetNewParticleSystem("Meter_Grand");
        pParticle_Meters[i++] = GetNewParticleSystem("Meter_Colossal");
        pParticle_Meters[i++] = GetNewParticleSystem("Meter_Tres");


        //load shared texture assets
        i = 0;
        // Fifteen textures filled by the cursor. Positions 2 and 11 both read Wheel_Badge_Trick,
        // and 5 and 14 both read Wheel_Badge_Death, so each repeated badge is fetched twice by
        // key.
        textureBonusWheelBadges = new PhantomTexture[15];
        textureBonusWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Badge_01");
        textureBonusWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Badge_02");
        textureBonusWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Badge_Trick");
        textureBonusWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Badge_03");
        textureBonusWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Badge_04");
        textureBonusWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Badge_Death");
        textureBonusWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Badge_05");
        textureBonusWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Badge_06");
        textureBonusWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Badge_Jackpot");
        textureBonusWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Badge_07");
        textureBonusWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Badge_08");
        textureBonusWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Badge_Trick");
        textureBonusWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Badge_09");
        textureBonusWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Badge_10");
        textureBonusWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Badge_Death");

        i = 0;
        // Twelve slots filled after a reset. The sequence runs 03, 02, 01, 02 twice, then 04, 02,
        // 01, 02, so the pattern changes only at index 8.
        textureJPWheelBadges = new PhantomTexture[12];
        textureJPWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Jackpot_Badge_03");
        textureJPWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Jackpot_Badge_02");
        textureJPWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Jackpot_Badge_01");
        textureJPWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Jackpot_Badge_02");
        textureJPWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Jackpot_Badge_03");
        textureJPWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Jackpot_Badge_02");
        textureJPWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Jackpot_Badge_01");
        textureJPWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Jackpot_Badge_02");
        textureJPWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Jackpot_Badge_04");
        textureJPWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Jackpot_Badge_02");
        textureJPWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Jackpot_Badge_01");
        textureJPWheelBadges[i++] = GetPhantomTextureFromJSON("Wheel_Jackpot_Badge_02");

        // These three fields read source names that differ from the field names: Reel_Bkg for the
        // symbol background and Wheel_Jackpot_Info_01 and _02 for the two info fields.
        pTexture_textureSymBackground = GetPhantomTextureFromJSON("Reel_Bkg");
        pTexture_textureInfoText1 = GetPhantomTextureFromJSON("Wheel_Jackpot_Info_01");
        pTexture_textureInfoText2 = GetPhantomTextureFromJSON("Wheel_Jackpot_Info_02");

        // The info text is followed by the 2x, 3x and 4x multiplier badges, read from
        // Bonus_Death_WheelBadge_11 to _13.
        pTexture_WheelOfDeathInfotext = GetPhantomTextureFromJSON("WheelofDeath_InfoText_01");
        pTexture_WheelOfDeathMultiplier2x = GetPhantomTextureFromJSON("Bonus_Death_WheelBadge_11");
        pTexture_WheelOfDeathMultiplier3x = GetPhantomTextureFromJSON("Bonus_Death_WheelBadge_12");
        pTexture_WheelOfDeathMultiplier4x = GetPhantomTextureFromJSON("Bonus_Death_WheelBadge_13");

        // Last two textures. pTexture_BG_Sym_BONUS_Unselected is the only texture field whose name
        // after the prefix matches its source name.
        pTexture_TricksterMainInfotext = GetPhantomTextureFromJSON("Trickster_InfoText_01");
        pTexture_BG_Sym_BONUS_Unselected = GetPhantomTextureFromJSON("BG_Sym_BONUS_Unselected");
		}
		
		#endregion // Loader - override
	}
}
