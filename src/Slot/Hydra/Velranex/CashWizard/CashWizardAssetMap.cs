/*
 * Declares and fills the asset catalogue for one slot game. Its public fields each hold a texture,
 * tile map, font, animated composition, particle system, audio sample or loaded data object that
 * other game code reads. Loading runs in two overridden steps on the AssetMap base.
 * InitAssetConfigs registers every file to fetch from a single bundle under a string name.
 * InitializeAssets later looks each one up by that same name and stores it in a field, array slot
 * or dictionary entry. Registration and lookup are linked only by those strings, so an added or
 * renamed asset has to change in both methods, and in a field here if it is stored.
 */
using UnityEngine;

using System.Collections.Generic;

using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashWizard
{
		/// <summary>
		/// Holds no loading logic of its own: it tells the AssetMap base which files exist and
		/// where each loaded result goes. The Atlas passed to the constructor goes straight to the
		/// base. Apart from the symbol animation dictionary, which the constructor creates, every
		/// field and array stays null until InitializeAssets has run.
		/// </summary>
		public class CashWizardAssetMap : AssetMap
		{
				#region [-] VARIABLES
				// Textures
				public PhantomTexture pTexture_CardsShadow;
				public PhantomTexture pTexture_FiveSymbolSpin;
				public PhantomTexture pTexture_FreeGames_Text;
				public PhantomTexture pTexture_FSScroll_Top;
				public PhantomTexture pTexture_Infotext01;
				public PhantomTexture pTexture_Infotext02;
				public PhantomTexture pTexture_FGInfotext;
				/// <summary>
				/// Five housing textures are stored in a fixed order: 0 OneSpinOneX, 1
				/// TwoSpinsOneX, 2 ThreeSpinsOneX, 3 OneSpinTwoX, 4 TwoSpinsTwoX.
				/// pDict_CheckTextures uses the same numbers as keys. For example, index 2 here is
				/// ThreeSpinsOneX and key 2 there is ThreeSpinsOneXCheck.
				/// </summary>
				public PhantomTexture[] pTextures_CheckHousings;
				public PhantomTexture pTexture_OneSpinOneX;
				public PhantomTexture pTexture_TwoSpinsOneX;
				public PhantomTexture pTexture_ThreeSpinsOneX;
				public PhantomTexture pTexture_OneSpinTwoX;
				public PhantomTexture pTexture_TwoSpinsTwoX;
				/// <summary>
				/// Maps keys 0 to 4 to the Check texture for the housing at the same index of
				/// pTextures_CheckHousings. InitializeAssets builds a new dictionary on each call,
				/// so the field is null before that call. Reading a key outside 0 to 4 through the
				/// indexer throws KeyNotFoundException.
				/// </summary>
				public Dictionary<int, PhantomTexture> pDict_CheckTextures;
				public PhantomTexture pTexture_PickCard;
				public PhantomTexture pTexture_PickemInfoText;
				public PhantomTexture pTexture_OneSpin1xPick;
				public PhantomTexture pTexture_TwoSpins1xPick;
				public PhantomTexture pTexture_ThreeSpins1xPick;
				public PhantomTexture pTexture_OneSpin2xPick;
				public PhantomTexture pTexture_TwoSpins2xPick;
				public PhantomTexture pTexture_QuickHits_Eight;
				public PhantomTexture pTexture_QuickHits_Five;
				public PhantomTexture pTexture_QuickHits_Nine;
				public PhantomTexture pTexture_QuickHits_Seven;
				public PhantomTexture pTexture_QuickHits_Six;
				public PhantomTexture pTexture_Scroll_Top;
				public PhantomTexture pTexture_WheelCap;
				public PhantomTexture pTexture_WheelNumbers;
				public PhantomTexture pTexture_WheelTally;
				public PhantomTexture pTexture_WildSymbol;
				public PhantomTexture pTexture_WheelTotalWheel;
				public PhantomTexture pTexture_WheelTotalText;
				public PhantomTexture pTexture_XLineBetText;

				// Symbol Id Associations:
				// WildSymbol = 0
				// LeafThreeSymbol = 1
				// LeafTwoSymbol = 2
				// LeafOneSymbol = 3
				// Bar5Symbol = 4
				// BarSymbol = 5
				// SnowFlakeSymbol = 6
				// CherrySymbol = 7
				// QuickHitSymbol = 8
				// FreeGamesSymbol = 9
				// CashWheelSymbol = 10
				public AnimatingTileMap[] pAnims_Symbols;

				// Fonts
				public PhantomFont pFont_FG_TotalBonusWin;
				public PhantomFont pFont_QuickHits;
				public PhantomFont pFont_Yellow;
				public PhantomFont pFont_WheelTotal;

				// AE Comps
				public AnimatingAEComposition pAEComp_FiveOfAKind_AECompData;
				/// <summary>
				/// Seven help pages: index 0 holds Help_AE_Page01 and index 6 holds Help_AE_Page07,
				/// so page n sits at index n − 1, and index 7 or above is out of range.
				/// </summary>
				public AnimatingAEComposition[] pAEComps_HelpPage;
				public AnimatingAEComposition pAEComp_Background_BaseGameBkg_AECompData;
				public AnimatingAEComposition pAEComp_Background_FreeGameBkg_AECompData;

				public AnimatingAEComposition pAEComp_SymbolAnimations_CashWheelAntic_AECompData;
				public AnimatingAEComposition pAEComp_SymbolAnimations_FreeGamesAntic_AECompData;
				public AnimatingAEComposition pAEComp_SymbolAnimations_FreeGamesSymbol_AECompData;
				/// <summary>
				/// Holds reel symbol animations keyed by the ids in the list above the symbol
				/// array; for example, key 4 is the Bar5Symbol composition and key 8 the
				/// QuickHitSymbol one. Only ids 1, 2, 3, 4, 5, 7 and 8 get entries. Wild (0) and
				/// FreeGames (9) keep their compositions in separate fields, and ids 6 and 10 have
				/// none, so lookups for those need TryGetValue or ContainsKey.
				/// </summary>
				public Dictionary<int, AnimatingAEComposition> pDict_SymbolAnimations;
				public AnimatingAEComposition pAEComp_SymbolAnimations_Wild_AECompData;
				public AnimatingAEComposition pAEComp_SymbolAnimations_QuickHitAntic_AECompData;
				public AnimatingAEComposition pAEComp_TallyScreens_FSWheelTotalCongrats_AECompData;
				public AnimatingAEComposition pAEComp_TallyScreens_WheelTotalCongrats_AECompData;

				public AnimatingAEComposition pAEComp_TouchtoStart_AECompData;
				public AnimatingAEComposition pAEComp_Wizard_WizardAnim_AECompData;
				public AnimatingAEComposition pAEComp_Wizard_MysteryWizardStart_AECompData;
				public AnimatingAEComposition pAEComp_Wizard_MysteryWizardExit_AECompData;
				public AnimatingAEComposition pAEComp_MoreFG_AECompData;

				// Particles
				public NewPhantomParticleSystem pParticle_ATTACH_FSYouWonCredits;
				public NewPhantomParticleSystem pParticle_ATTACH_Sparkles;
				public NewPhantomParticleSystem pParticle_ATTACH_Wand;
				public NewPhantomParticleSystem pParticle_ATTACH_YouWonCredits;
				public NewPhantomParticleSystem pParticle_BlueMatched;
				public NewPhantomParticleSystem pParticle_CardWinSparkles;
				public NewPhantomParticleSystem pParticle_CashWheel;
				public NewPhantomParticleSystem pParticle_DragonTrail;
				public NewPhantomParticleSystem pParticle_FiveofaKind;
				/// <summary>
				/// Five card-reveal particle systems in the order Blue, Pink, Green, Orange,
				/// Yellow. This differs from the order they are registered in InitAssetConfigs;
				/// only this array order decides which colour an index gives.
				/// </summary>
				public NewPhantomParticleSystem[] pParticles_CardReveals;
				public NewPhantomParticleSystem pParticle_GreenMatched;
				public NewPhantomParticleSystem pParticle_OrangeMatched;
				public NewPhantomParticleSystem pParticle_PinkMatched;
				public NewPhantomParticleSystem pParticle_QuickHits_Left;
				public NewPhantomParticleSystem pParticle_QuickHits_Right;
				public NewPhantomParticleSystem pParticle_QuickHitsMystery;
				public NewPhantomParticleSystem pParticle_SnowFlake;
				public NewPhantomParticleSystem pParticle_Transition;
				public NewPhantomParticleSystem pParticle_WheelIndicator;
				public NewPhantomParticleSystem pParticle_WheelResults;
				public NewPhantomParticleSystem pParticle_WheelSpin;
				public NewPhantomParticleSystem pParticle_WizardTrail;
				public NewPhantomParticleSystem pParticle_YellowMatched;

				// Audio
				public PhantomSample pSample_CW3_BG_CreditStop;
				public PhantomSample pSample_CW3_BG_CreditSync;
				public PhantomSample pSample_CW3_BG_Loop;
				/// <summary>
				/// Two anticipation samples: index 0 is PreCog_01 and index 1 is PreCog_02, each
				/// fetched by its SND_ name.
				/// </summary>
				public PhantomSample[] pSamples_Wizard_Anticipations;
				public PhantomSample pSample_CW3_BG_QuickHitAnt;
				public PhantomSample pSample_CW3_FG_12MoreFG;

				/// <summary>
				/// Three base-game cash wheel anticipation samples, Ant1 at index 0 through Ant3 at
				/// index 2. The free-game array on the next line has the same layout with the FG
				/// versions, so one index selects the matching sound in either game mode.
				/// </summary>
				public PhantomSample[] pSamples_CW_Landing;
				public PhantomSample[] pSamples_FG_CW_Landing;

				public PhantomSample pSample_CW3_FG_CreditStop;
				public PhantomSample pSample_CW3_FG_CreditSync;
				public PhantomSample pSample_CW3_FG_LastFG;
				public PhantomSample pSample_CW3_FG_Loop;
				public PhantomSample pSample_CW3_FG_ReTriggerDing;
				public PhantomSample pSample_CW3_FG_TransIn;
				public PhantomSample pSample_CW3_FG_TransInFX;
				public PhantomSample pSample_CW3_FG_TransOut;
				public PhantomSample pSample_CW3_FG_WaitLoop;
				public PhantomSample pSample_CW3_Game_Intro;
				public PhantomSample pSample_CW3_Mystery_QuickHitAnt;
				/// <summary>
				/// Six voice-over samples in the order Congratulations, MagicalWin, Wonderful,
				/// BigWin, WhatAWin, AbsolutelyMagical. The index assignments in InitializeAssets
				/// set this order, not the order of registration.
				/// </summary>
				public PhantomSample[] pSamples_VO_Celebrations;
				public PhantomSample pSample_CW3_VO_FreeGames;
				public PhantomSample pSample_CW3_VO_GoAheadPickOne;
				public PhantomSample pSample_CW3_Wheel_1Spin1X;
				public PhantomSample pSample_CW3_Wheel_1Spin2X;
				public PhantomSample pSample_CW3_Wheel_2Spin1X;
				public PhantomSample pSample_CW3_Wheel_2Spin2X;
				public PhantomSample pSample_CW3_Wheel_3Spin1X;
				public PhantomSample pSample_CW3_Wheel_CreditStop;
				public PhantomSample pSample_CW3_Wheel_CreditSync;
				public PhantomSample pSample_CW3_Wheel_Loop;
				public PhantomSample pSample_CW3_Wheel_Pick;
				public PhantomSample pSample_CW3_Wheel_SpinAwarded;
				public PhantomSample pSample_CW3_Wheel_TouchToStart;
				public PhantomSample pSample_CW3_Wheel_TouchToStartFX;
				public PhantomSample pSample_CW3_Wheel_TransIn;
				public PhantomSample pSample_CW3_Wheel_TransOut;
				public PhantomSample pSample_CW3_Wheel_WheelHit;
				public PhantomSample pSample_CW3_Wheel_WheelSpin;
				/// <summary>
				/// Three entries: index 0 is FGAnt1, index 1 is FGAnt2, and index 2 is the same
				/// object as pSample_CW3_FG_TransIn rather than a third anticipation sample.
				/// </summary>
				public PhantomSample[] pSamples_FS_Landing;
				/// <summary>
				/// Three entries holding FGAnt1, FGAnt2 and FGAnt3. The first two come from their
				/// own lookups by the same names used for pSamples_FS_Landing, and FGAnt3 is stored
				/// nowhere else.
				/// </summary>
				public PhantomSample[] pSamples_FS_RetriggerLanding;
				public PhantomSample pSample_Set3AlarmBell;
				public PhantomSample pSample_ST_BG_ReelStop1_4;
				public PhantomSample pSample_ST_BG_ReelStop5;
				public PhantomSample pSample_CW3_BG_5OfAKind;

				// Json Files
				public CoordLoader pCoords;
				/// <summary>
				/// Built from the text entry registered as CashWizard93, the same way pCoords is
				/// built from CashWizardCoords. Both stay null until InitializeAssets runs.
				/// </summary>
				public MathLoader pMaths;
				/// <summary>
				/// Parsed from the raw text of the CashWizard_Paylines entry when InitializeAssets
				/// runs.
				/// </summary>
				public PaylineConfigData pPaylines;
				#endregion



				#region [-] CONSTRUCTOR
				/// <summary>
				/// Passes the atlas to the base and creates the symbol animation dictionary up
				/// front, so the dictionary exists before InitializeAssets adds entries to it. The
				/// other collections are allocated later, in InitializeAssets.
				/// </summary>
				public CashWizardAssetMap(Atlas atlas) : base(atlas)
				{
						pDict_SymbolAnimations = new Dictionary<int, AnimatingAEComposition>();
				}
				#endregion



				#region [-] OVERRIDES

				/// <summary>
				/// Inits the asset configs.
				/// </summary>
				protected override void InitAssetConfigs()
				{
						// The base registrations run first. This method then appends its own
						// config to assetConfigs alongside anything the base added.
						base.InitAssetConfigs();
            
						// One config for the CashWizard.unity3d bundle collects every file this
						// game registers. Each AddFileToLoad below names one entry, and
						// InitializeAssets fetches it back under that name, so a spelling change
						// on either side breaks the link.
						AssetConfig a = new AssetConfig("CashWizard.unity3d");

						// Json
						AssetMapHelper.AddJsonFilesToAssetConfig(a, "Alpha", 2);
						AssetMapHelper.AddJsonFilesToAssetConfig(a, "NonAlpha", 2);
						AssetMapHelper.AddJsonFilesToAssetConfig(a, "Fonts", 1);
            
						// TXT Files
						a.AddFileToLoad(new AssetData("CashWizard_Paylines", AssetType.Text));

						// Audio
						a.AddFileToLoad(new AssetData("SND_CW3_BG_CreditStop", "CW3_BG_CreditStop", AssetType.Audio));
						// Each audio entry carries two names. InitializeAssets looks samples up by
						// the first one, starting with SND_, so that is the name every
						// GetPhantomSample call must match.
						a.AddFileToLoad(new AssetData("SND_CW3_BG_CreditSync", "CW3_BG_CreditSync", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_BG_Loop", "CW3_BG_Loop", AssetType.Audio));
						// The two PreCog samples are read back into pSamples_Wizard_Anticipations
						// rather than into separate fields.
						a.AddFileToLoad(new AssetData("SND_CW3_BG_PreCog_01", "CW3_BG_PreCog_01", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_BG_PreCog_02", "CW3_BG_PreCog_02", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_BG_QuickHitAnt", "CW3_BG_QuickHitAnt", AssetType.Audio));
						// Ant1 to Ant3 fill pSamples_CW_Landing by index. The FG CashWheel
						// variants a few entries below fill pSamples_FG_CW_Landing the same way.
						a.AddFileToLoad(new AssetData("SND_CW3_CashWheel_Ant1", "CW3_CashWheel_Ant1", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_CashWheel_Ant2", "CW3_CashWheel_Ant2", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_CashWheel_Ant3", "CW3_CashWheel_Ant3", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_FG_12MoreFG", "CW3_FG_12MoreFG", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_FG_CashWheel_Ant1", "CW3_FG_CashWheel_Ant1", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_FG_CashWheel_Ant2", "CW3_FG_CashWheel_Ant2", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_FG_CashWheel_Ant3", "CW3_FG_CashWheel_Ant3", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_FG_CreditStop", "CW3_FG_CreditStop", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_FG_CreditSync", "CW3_FG_CreditSync", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_FG_LastFG", "CW3_FG_LastFG", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_FG_Loop", "CW3_FG_Loop", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_FG_ReTriggerDing", "CW3_FG_ReTriggerDing", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_FG_TransIn", "CW3_FG_TransIn", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_FG_TransInFX", "CW3_FG_TransInFX", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_FG_TransOut", "CW3_FG_TransOut", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_FG_WaitLoop", "CW3_FG_WaitLoop", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Game_Intro", "CW3_Game_Intro", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Mystery_QuickHitAnt", "CW3_Mystery_QuickHitAnt", AssetType.Audio));
						// The VO lines registered in this block, apart from FreeGames and
						// GoAheadPickOne, end up in pSamples_VO_Celebrations. That array uses a
						// different order from the one listed here.
						a.AddFileToLoad(new AssetData("SND_CW3_VO_AbsolutelyMagical", "CW3_VO_AbsolutelyMagical", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_VO_BigWin", "CW3_VO_BigWin", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_VO_Congratulations", "CW3_VO_Congratulations", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_VO_FreeGames", "CW3_VO_FreeGames", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_VO_GoAheadPickOne", "CW3_VO_GoAheadPickOne", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_VO_MagicalWin", "CW3_VO_MagicalWin", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_VO_WhatAWin", "CW3_VO_WhatAWin", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_VO_Wonderful", "CW3_VO_Wonderful", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Wheel_1Spin1X", "CW3_Wheel_1Spin1X", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Wheel_1Spin2X", "CW3_Wheel_1Spin2X", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Wheel_2Spin1X", "CW3_Wheel_2Spin1X", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Wheel_2Spin2X", "CW3_Wheel_2Spin2X", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Wheel_3Spin1X", "CW3_Wheel_3Spin1X", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Wheel_CreditStop", "CW3_Wheel_CreditStop", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Wheel_CreditSync", "CW3_Wheel_CreditSync", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Wheel_Loop", "CW3_Wheel_Loop", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Wheel_Pick", "CW3_Wheel_Pick", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Wheel_SpinAwarded", "CW3_Wheel_SpinAwarded", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Wheel_TouchToStart", "CW3_Wheel_TouchToStart", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Wheel_TouchToStartFX", "CW3_Wheel_TouchToStartFX", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Wheel_TransIn", "CW3_Wheel_TransIn", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Wheel_TransOut", "CW3_Wheel_TransOut", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Wheel_WheelHit", "CW3_Wheel_WheelHit", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_Wheel_WheelSpin", "CW3_Wheel_WheelSpin", AssetType.Audio));
						// The three QHCW FGAnt samples feed pSamples_FS_Landing and
						// pSamples_FS_RetriggerLanding. FGAnt1 and FGAnt2 are used by both arrays;
						// FGAnt3 is used by the retrigger array alone.
						a.AddFileToLoad(new AssetData("SND_QHCW_BG_FGAnt1", "QHCW_BG_FGAnt1", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_QHCW_BG_FGAnt2", "QHCW_BG_FGAnt2", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_QHCW_BG_FGAnt3", "QHCW_BG_FGAnt3", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_Set3_AlarmBell", "Set3_AlarmBell", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_ST_BG_ReelStop1_4", "ST_BG_ReelStop1_4", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_ST_BG_ReelStop5", "ST_BG_ReelStop5", AssetType.Audio));
						a.AddFileToLoad(new AssetData("SND_CW3_BG_5OfAKind", "CW3_BG_5OfAKind", AssetType.Audio));

						// AE Comps
						a.AddFileToLoad(new WrappedAssetData("FiveOfAKind_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

						// Every composition is registered with the base's viewWidth and
						// viewHeight, so all of them use the same view size. The seven help pages
						// become pAEComps_HelpPage in page order.
						a.AddFileToLoad(new WrappedAssetData("Help_AE_Page01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("Help_AE_Page02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("Help_AE_Page03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("Help_AE_Page04_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("Help_AE_Page05_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("Help_AE_Page06_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("Help_AE_Page07_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("Background_BaseGameBkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("Background_FreeGameBkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						// The symbol animation entries are read into pDict_SymbolAnimations by
						// symbol id. The exceptions are the Antic, FreeGamesSymbol and Wild
						// compositions, which are stored in their own fields.
						a.AddFileToLoad(new WrappedAssetData("SymbolAnimations_Bar5Symbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BarSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("SymbolAnimations_CashWheelAntic_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("SymbolAnimations_CherrySymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("SymbolAnimations_FreeGamesAntic_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("SymbolAnimations_FreeGamesSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("SymbolAnimations_LeafOne_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("SymbolAnimations_LeafThree_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("SymbolAnimations_LeafTwo_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("SymbolAnimations_QuickHitAntic_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("SymbolAnimations_QuickHitSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("SymbolAnimations_Wild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("TallyScreens_FSWheelTotalCongrats_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("TallyScreens_WheelTotalCongrats_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("TouchtoStart_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("Wizard_WizardAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("Wizard_MysteryWizardStart_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("Wizard_MysteryWizardExit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
						a.AddFileToLoad(new WrappedAssetData("MoreFG_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

						// Particles
						a.AddFileToLoad(new WrappedAssetData("ATTACH_FSYouWonCredits", typeof(NewPhantomParticleSystem)));
						// Particle systems are registered with only a name and a type, without the
						// view size given to the compositions above. InitializeAssets fetches each
						// one by that name with GetNewParticleSystem.
						a.AddFileToLoad(new WrappedAssetData("ATTACH_Sparkles", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("ATTACH_Wand", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("ATTACH_YouWonCredits", typeof(NewPhantomParticleSystem)));
						// The five CardReveal entries are spread through this alphabetical list.
						// InitializeAssets gathers them into pParticles_CardReveals in its own
						// colour order.
						a.AddFileToLoad(new WrappedAssetData("BlueCardReveal", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("BlueMatched", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("CardWinSparkles", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("CashWheel", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("DragonTrail", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("FiveofaKind", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("GreenCardReveal", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("GreenMatched", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("OrangeCardReveal", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("OrangeMatched", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("PinkCardReveal", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("PinkMatched", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("QuickHits_Left", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("QuickHits_Right", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("QuickHitsMystery", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("SnowFlake", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("Transition", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("WheelIndicator", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("WheelResults", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("WheelSpin", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("WizardTrail", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("YellowCardReveal", typeof(NewPhantomParticleSystem)));
						a.AddFileToLoad(new WrappedAssetData("YellowMatched", typeof(NewPhantomParticleSystem)));

						// Json
						a.AddFileToLoad(new AssetData("CashWizardCoords", AssetType.Text));
						// CashWizard93 and CashWizardCoords are registered as plain text.
						// InitializeAssets turns them into the math and coordinate loaders, and
						// the payline text into PaylineConfigData.
						a.AddFileToLoad(new AssetData("CashWizard93", AssetType.Text));
            
						// Asset Configs
						this.assetConfigs.Add(a);
				}

				/// <summary>
				/// Initializes the assets.
				/// </summary>
				protected override void InitializeAssets()
				{
						// Base initialisation runs first. Every lookup below then uses a name
						// registered in InitAssetConfigs, and each name has to match its
						// registration exactly.
						base.InitializeAssets();

						this.pCoords = this.GetCoordLoader("CashWizardCoords");
						this.pMaths = this.GetMathLoader("CashWizard93", false, false);
						// GetTextAsset returns the loaded text entry, and its text property holds
						// the raw payline description that the PaylineConfigData constructor
						// parses.
						this.pPaylines = new PaylineConfigData(base.GetTextAsset("CashWizard_Paylines").text);

						// Symbols
						int iTemp;
						// The order of these names fixes each symbol's id. The position in this
						// array is the index used for the tile map and for pAnims_Symbols,
						// matching the id list on the field, so WildSymbol is 0 and
						// CashWheelSymbol is 10.
						string[] spriteNames = new string[] { "WildSymbol", 
								"LeafThreeSymbol", "LeafTwoSymbol", "LeafOneSymbol", "Bar5Symbol", "BarSymbol", 
								"SnowFlakeSymbol", "CherrySymbol", "QuickHitSymbol", "FreeGamesSymbol", "CashWheelSymbol" };
						// One tile map covers all eleven symbol names, and every animating map
						// built below shares it.
						PhantomTileMap tileMap = base.GetPhantomTileMap(spriteNames);
						// The count 11 is written out here and in the loop bound instead of coming
						// from spriteNames.Length. Adding a symbol therefore means changing the
						// name list and both of these numbers together, or the loop stops short or
						// runs past the names.
						pAnims_Symbols = new AnimatingTileMap[11];
						for(iTemp = 0; iTemp < 11; iTemp++)
						{
								// Entry i is built from the shared map passed twice, with i in all
								// three index positions. So pAnims_Symbols[7] refers only to
								// CherrySymbol, position 7 in spriteNames.
								pAnims_Symbols[iTemp] =
										new RENNOTIA.Foundation.AnimatingTileMap(tileMap, tileMap, iTemp, iTemp, iTemp, 0f, false, 0f, 0, 0);
						}

						// Textures
						this.pTexture_PickCard = this.GetPhantomTextureFromJSON("PickCard");
						this.pTexture_OneSpin1xPick = this.GetPhantomTextureFromJSON("OneSpin1xPick");
						this.pTexture_TwoSpins1xPick = this.GetPhantomTextureFromJSON("TwoSpins1xPick");
						this.pTexture_ThreeSpins1xPick = this.GetPhantomTextureFromJSON("ThreeSpins1xPick");
						this.pTexture_OneSpin2xPick = this.GetPhantomTextureFromJSON("OneSpin2xPick");
						this.pTexture_TwoSpins2xPick = this.GetPhantomTextureFromJSON("TwoSpins2xPick");
						this.pTexture_PickemInfoText = this.GetPhantomTextureFromJSON("PickemInfoText");
						this.pTexture_CardsShadow = this.GetPhantomTextureFromJSON("CardsShadow");
						this.pTexture_Scroll_Top = this.GetPhantomTextureFromJSON("Scroll_Top");
						this.pTexture_FSScroll_Top = this.GetPhantomTextureFromJSON("FSScroll_Top");
						this.pTexture_Infotext01 = this.GetPhantomTextureFromJSON("Infotext01");
						this.pTexture_Infotext02 = this.GetPhantomTextureFromJSON("Infotext02");
						this.pTexture_FGInfotext = this.GetPhantomTextureFromJSON("FGInfotext");

						// The housing array and the check dictionary are filled in the same order
						// so that index and key line up. Reordering one without the other would
						// pair a housing with the wrong check texture.
						this.pTextures_CheckHousings = new PhantomTexture[5];
						this.pTextures_CheckHousings[0] = this.GetPhantomTextureFromJSON("OneSpinOneX");
						this.pTextures_CheckHousings[1] = this.GetPhantomTextureFromJSON("TwoSpinsOneX");
						this.pTextures_CheckHousings[2] = this.GetPhantomTextureFromJSON("ThreeSpinsOneX");
						this.pTextures_CheckHousings[3] = this.GetPhantomTextureFromJSON("OneSpinTwoX");
						this.pTextures_CheckHousings[4] = this.GetPhantomTextureFromJSON("TwoSpinsTwoX");

						// Recreated on each call, unlike pDict_SymbolAnimations, so its Add calls
						// never meet keys left over from an earlier run.
						pDict_CheckTextures = new Dictionary<int, PhantomTexture>();
						pDict_CheckTextures.Add(0, this.GetPhantomTextureFromJSON("OneSpinOneXCheck"));
						pDict_CheckTextures.Add(1, this.GetPhantomTextureFromJSON("TwoSpinsOneXCheck"));
						pDict_CheckTextures.Add(2, this.GetPhantomTextureFromJSON("ThreeSpinsOneXCheck"));
						pDict_CheckTextures.Add(3, this.GetPhantomTextureFromJSON("OneSpinTwoXCheck"));
						pDict_CheckTextures.Add(4, this.GetPhantomTextureFromJSON("TwoSpinsTwoXCheck"));

						this.pTexture_QuickHits_Five = this.GetPhantomTextureFromJSON("QuickHits_Five");
						this.pTexture_QuickHits_Six = this.GetPhantomTextureFromJSON("QuickHits_Six");
						this.pTexture_QuickHits_Seven = this.GetPhantomTextureFromJSON("QuickHits_Seven");
						this.pTexture_QuickHits_Eight = this.GetPhantomTextureFromJSON("QuickHits_Eight");
						this.pTexture_QuickHits_Nine = this.GetPhantomTextureFromJSON("QuickHits_Nine");

						this.pTexture_WheelCap = this.GetPhantomTextureFromJSON("WheelCap");
						this.pTexture_WheelNumbers = this.GetPhantomTextureFromJSON("WheelNumbers");
						this.pTexture_WheelTotalWheel = this.GetPhantomTextureFromJSON("WheelTotalWheel");
						this.pTexture_WheelTotalText = this.GetPhantomTextureFromJSON("WheelTotalText");
						this.pTexture_XLineBetText = this.GetPhantomTextureFromJSON("XLineBetText");

						// Fonts
						this.pFont_FG_TotalBonusWin = base.GetPhantomFont("Fonts1", "FG_TotalBonusWinFont_");
						// All four fonts are read from the same source name, Fonts1, each with its
						// own prefix.
						this.pFont_QuickHits = base.GetPhantomFont("Fonts1", "QuickHitsFont_");
						this.pFont_Yellow = base.GetPhantomFont("Fonts1", "YellowFont_");
						this.pFont_WheelTotal = base.GetPhantomFont("Fonts1", "WheelTotal_");

						// AE Comps
						this.pAEComps_HelpPage = new AnimatingAEComposition[7];
						// The help array allocated just above has seven slots, one for each of the
						// seven pages assigned next; any slot left unassigned would stay null.
						this.pAEComp_FiveOfAKind_AECompData = 
								base.GetAeComposition("FiveOfAKind_AECompData");

						this.pAEComps_HelpPage[0] = 
								base.GetAeComposition("Help_AE_Page01_AECompData");
						this.pAEComps_HelpPage[1] = 
								base.GetAeComposition("Help_AE_Page02_AECompData");
						this.pAEComps_HelpPage[2] = 
								base.GetAeComposition("Help_AE_Page03_AECompData");
						this.pAEComps_HelpPage[3] = 
								base.GetAeComposition("Help_AE_Page04_AECompData");
						this.pAEComps_HelpPage[4] = 
								base.GetAeComposition("Help_AE_Page05_AECompData");
						this.pAEComps_HelpPage[5] = 
								base.GetAeComposition("Help_AE_Page06_AECompData");
						this.pAEComps_HelpPage[6] = 
								base.GetAeComposition("Help_AE_Page07_AECompData");
						this.pAEComp_Background_BaseGameBkg_AECompData = 
								base.GetAeComposition("Background_BaseGameBkg_AECompData");
						this.pAEComp_Background_FreeGameBkg_AECompData = 
								base.GetAeComposition("Background_FreeGameBkg_AECompData");
						// Keys follow the symbol ids from the field's list: Bar5Symbol 4,
						// BarSymbol 5, CherrySymbol 7, LeafOne 3, LeafThree 1, LeafTwo 2,
						// QuickHitSymbol 8. Add throws ArgumentException on a key already present,
						// and this dictionary lives from the constructor onward, so this method
						// must run at most once per instance.
						this.pDict_SymbolAnimations.Add(4,
								base.GetAeComposition("SymbolAnimations_Bar5Symbol_AECompData"));
						this.pDict_SymbolAnimations.Add(5,
								base.GetAeComposition("SymbolAnimations_BarSymbol_AECompData"));
						this.pDict_SymbolAnimations.Add(7,
								base.GetAeComposition("SymbolAnimations_CherrySymbol_AECompData"));
						this.pDict_SymbolAnimations.Add(3,
								base.GetAeComposition("SymbolAnimations_LeafOne_AECompData"));
						this.pDict_SymbolAnimations.Add(1,
								base.GetAeComposition("SymbolAnimations_LeafThree_AECompData"));
						this.pDict_SymbolAnimations.Add(2,
								base.GetAeComposition("SymbolAnimations_LeafTwo_AECompData"));
						this.pDict_SymbolAnimations.Add(8,
								base.GetAeComposition("SymbolAnimations_QuickHitSymbol_AECompData"));
						// The anticipation, FreeGamesSymbol and Wild compositions are kept in
						// fields instead of the dictionary. So ids 0 and 9 are reached through
						// these fields rather than by key.
						this.pAEComp_SymbolAnimations_QuickHitAntic_AECompData =
								base.GetAeComposition("SymbolAnimations_QuickHitAntic_AECompData");
						this.pAEComp_SymbolAnimations_CashWheelAntic_AECompData =
								base.GetAeComposition("SymbolAnimations_CashWheelAntic_AECompData");
						this.pAEComp_SymbolAnimations_FreeGamesAntic_AECompData =
								base.GetAeComposition("SymbolAnimations_FreeGamesAntic_AECompData");
						this.pAEComp_SymbolAnimations_FreeGamesSymbol_AECompData =
								base.GetAeComposition("SymbolAnimations_FreeGamesSymbol_AECompData");
						this.pAEComp_SymbolAnimations_Wild_AECompData =
								base.GetAeComposition("SymbolAnimations_Wild_AECompData");

						this.pAEComp_TallyScreens_FSWheelTotalCongrats_AECompData =
								base.GetAeComposition("TallyScreens_FSWheelTotalCongrats_AECompData");
						this.pAEComp_TallyScreens_WheelTotalCongrats_AECompData =
								base.GetAeComposition("TallyScreens_WheelTotalCongrats_AECompData");
						this.pAEComp_TouchtoStart_AECompData = base.GetAeComposition("TouchtoStart_AECompData");
						// Only the touch-to-start composition has its loop flag set in this
						// method; every other composition keeps whatever state GetAeComposition
						// returned.
						this.pAEComp_TouchtoStart_AECompData.SetLoopFlag(true);
						this.pAEComp_Wizard_WizardAnim_AECompData = 
								base.GetAeComposition("Wizard_WizardAnim_AECompData");
						this.pAEComp_Wizard_MysteryWizardStart_AECompData =
								base.GetAeComposition("Wizard_MysteryWizardStart_AECompData");
						this.pAEComp_Wizard_MysteryWizardExit_AECompData =
								base.GetAeComposition("Wizard_MysteryWizardExit_AECompData");

						this.pAEComp_MoreFG_AECompData = base.GetAeComposition("MoreFG_AECompData");

						// Particles
						this.pParticle_ATTACH_FSYouWonCredits =
								this.GetNewParticleSystem("ATTACH_FSYouWonCredits");
						// The ATTACH_ names are fetched like any other particle system; this class
						// gives the prefix no special handling.
						this.pParticle_ATTACH_Sparkles =
								this.GetNewParticleSystem("ATTACH_Sparkles");
						this.pParticle_ATTACH_Wand =
								this.GetNewParticleSystem("ATTACH_Wand");
						this.pParticle_ATTACH_YouWonCredits =
								this.GetNewParticleSystem("ATTACH_YouWonCredits");
						
						// Card Reveals
						this.pParticles_CardReveals = new NewPhantomParticleSystem[5];
						// Index order is Blue, Pink, Green, Orange, Yellow. Code that picks a
						// reveal colour by index depends on this order, not on the registration
						// order.
						this.pParticles_CardReveals[0] = this.GetNewParticleSystem("BlueCardReveal");
						this.pParticles_CardReveals[1] = this.GetNewParticleSystem("PinkCardReveal");
						this.pParticles_CardReveals[2] = this.GetNewParticleSystem("GreenCardReveal");
						this.pParticles_CardReveals[3] = this.GetNewParticleSystem("OrangeCardReveal");
						this.pParticles_CardReveals[4] = this.GetNewParticleSystem("YellowCardReveal");

						// The Matched effects for the same five colours stay in separate named
						// fields, not in an array aligned with the reveals.
						this.pParticle_BlueMatched = this.GetNewParticleSystem("BlueMatched");
						this.pParticle_CardWinSparkles = this.GetNewParticleSystem("CardWinSparkles");
						this.pParticle_CashWheel = this.GetNewParticleSystem("CashWheel");
						this.pParticle_DragonTrail = this.GetNewParticleSystem("DragonTrail");
						this.pParticle_FiveofaKind = this.GetNewParticleSystem("FiveofaKind");
						this.pParticle_GreenMatched = this.GetNewParticleSystem("GreenMatched");
						this.pParticle_OrangeMatched = this.GetNewParticleSystem("OrangeMatched");
						this.pParticle_PinkMatched = this.GetNewParticleSystem("PinkMatched");
						this.pParticle_QuickHits_Left = this.GetNewParticleSystem("QuickHits_Left");
						this.pParticle_QuickHits_Right = this.GetNewParticleSystem("QuickHits_Right");
						this.pParticle_QuickHitsMystery = this.GetNewParticleSystem("QuickHitsMystery");
						this.pParticle_SnowFlake = this.GetNewParticleSystem("SnowFlake");
						this.pParticle_Transition = this.GetNewParticleSystem("Transition");
						this.pParticle_WheelIndicator = this.GetNewParticleSystem("WheelIndicator");
						this.pParticle_WheelResults = this.GetNewParticleSystem("WheelResults");
						this.pParticle_WheelSpin = this.GetNewParticleSystem("WheelSpin");
						this.pParticle_WizardTrail = this.GetNewParticleSystem("WizardTrail");
						this.pParticle_YellowMatched = this.GetNewParticleSystem("YellowMatched");

						// Audio
						this.pSample_CW3_BG_CreditStop = GetPhantomSample("SND_CW3_BG_CreditStop", true);
						this.pSample_CW3_BG_CreditSync = GetPhantomSample("SND_CW3_BG_CreditSync", true);
						this.pSample_CW3_BG_Loop = GetPhantomSample("SND_CW3_BG_Loop", true);

						this.pSamples_Wizard_Anticipations = new PhantomSample[2];
						this.pSamples_Wizard_Anticipations[0] = GetPhantomSample("SND_CW3_BG_PreCog_01", true);
						this.pSamples_Wizard_Anticipations[1] = GetPhantomSample("SND_CW3_BG_PreCog_02", true);

						this.pSample_CW3_BG_QuickHitAnt = GetPhantomSample("SND_CW3_BG_QuickHitAnt", true);
						this.pSample_CW3_FG_12MoreFG = GetPhantomSample("SND_CW3_FG_12MoreFG", true);

						// Slots 0 to 2 take Ant1 to Ant3, the same order used for the free-game
						// array built next, so both arrays can share one index.
						this.pSamples_CW_Landing = new PhantomSample[3];
						this.pSamples_CW_Landing[0] = GetPhantomSample("SND_CW3_CashWheel_Ant1", true);
						this.pSamples_CW_Landing[1] = GetPhantomSample("SND_CW3_CashWheel_Ant2", true);
						this.pSamples_CW_Landing[2] = GetPhantomSample("SND_CW3_CashWheel_Ant3", true);

						this.pSamples_FG_CW_Landing = new PhantomSample[3];
						this.pSamples_FG_CW_Landing[0] = GetPhantomSample("SND_CW3_FG_CashWheel_Ant1", true);
						this.pSamples_FG_CW_Landing[1] = GetPhantomSample("SND_CW3_FG_CashWheel_Ant2", true);
						this.pSamples_FG_CW_Landing[2] = GetPhantomSample("SND_CW3_FG_CashWheel_Ant3", true);

						// The six-slot array is filled by explicit index, so changing its length
						// means changing these assignments too; an unfilled slot stays null.
						this.pSamples_VO_Celebrations = new PhantomSample[6];
						this.pSamples_VO_Celebrations[0] = GetPhantomSample("SND_CW3_VO_Congratulations", true);
						this.pSamples_VO_Celebrations[1] = GetPhantomSample("SND_CW3_VO_MagicalWin", true);
						this.pSamples_VO_Celebrations[2] = GetPhantomSample("SND_CW3_VO_Wonderful", true);
						this.pSamples_VO_Celebrations[3] = GetPhantomSample("SND_CW3_VO_BigWin", true);
						this.pSamples_VO_Celebrations[4] = GetPhantomSample("SND_CW3_VO_WhatAWin", true);
						this.pSamples_VO_Celebrations[5] = GetPhantomSample("SND_CW3_VO_AbsolutelyMagical", true);

						this.pSample_CW3_FG_CreditStop = GetPhantomSample("SND_CW3_FG_CreditStop", true);
						this.pSample_CW3_FG_CreditSync = GetPhantomSample("SND_CW3_FG_CreditSync", true);
						this.pSample_CW3_FG_LastFG = GetPhantomSample("SND_CW3_FG_LastFG", true);
						this.pSample_CW3_FG_Loop = GetPhantomSample("SND_CW3_FG_Loop", true);
						this.pSample_CW3_FG_ReTriggerDing = GetPhantomSample("SND_CW3_FG_ReTriggerDing", true);
						this.pSample_CW3_FG_TransIn = GetPhantomSample("SND_CW3_FG_TransIn", true);
						this.pSample_CW3_FG_TransInFX = GetPhantomSample("SND_CW3_FG_TransInFX", true);
						this.pSample_CW3_FG_TransOut = GetPhantomSample("SND_CW3_FG_TransOut", true);
						this.pSample_CW3_FG_WaitLoop = GetPhantomSample("SND_CW3_FG_WaitLoop", true);
						this.pSample_CW3_Mystery_QuickHitAnt = GetPhantomSample("SND_CW3_Mystery_QuickHitAnt", true);
						this.pSample_CW3_VO_FreeGames = GetPhantomSample("SND_CW3_VO_FreeGames", true);
						this.pSample_CW3_VO_GoAheadPickOne = GetPhantomSample("SND_CW3_VO_GoAheadPickOne", true);

						this.pSample_CW3_Wheel_1Spin1X = GetPhantomSample("SND_CW3_Wheel_1Spin1X", true);
						this.pSample_CW3_Wheel_1Spin2X = GetPhantomSample("SND_CW3_Wheel_1Spin2X", true);
						this.pSample_CW3_Wheel_2Spin1X = GetPhantomSample("SND_CW3_Wheel_2Spin1X", true);
						this.pSample_CW3_Wheel_2Spin2X = GetPhantomSample("SND_CW3_Wheel_2Spin2X", true);
						this.pSample_CW3_Wheel_3Spin1X = GetPhantomSample("SND_CW3_Wheel_3Spin1X", true);
						this.pSample_CW3_Wheel_CreditStop = GetPhantomSample("SND_CW3_Wheel_CreditStop", true);
						this.pSample_CW3_Wheel_CreditSync = GetPhantomSample("SND_CW3_Wheel_CreditSync", true);
						this.pSample_CW3_Wheel_Loop = GetPhantomSample("SND_CW3_Wheel_Loop", true);
						this.pSample_CW3_Wheel_Pick = GetPhantomSample("SND_CW3_Wheel_Pick", true);
						this.pSample_CW3_Wheel_SpinAwarded = GetPhantomSample("SND_CW3_Wheel_SpinAwarded", true);
						this.pSample_CW3_Wheel_TouchToStartFX = GetPhantomSample("SND_CW3_Wheel_TouchToStartFX", true);
						this.pSample_CW3_Wheel_TouchToStart = GetPhantomSample("SND_CW3_Wheel_TouchToStart", true);
						this.pSample_CW3_Wheel_TransIn = GetPhantomSample("SND_CW3_Wheel_TransIn", true);
						this.pSample_CW3_Wheel_TransOut = GetPhantomSample("SND_CW3_Wheel_TransOut", true);
						this.pSample_CW3_Wheel_WheelHit = GetPhantomSample("SND_CW3_Wheel_WheelHit", true);
						this.pSample_CW3_Wheel_WheelSpin = GetPhantomSample("SND_CW3_Wheel_WheelSpin", true);

						this.pSamples_FS_Landing = new PhantomSample[3];
						this.pSamples_FS_RetriggerLanding = new PhantomSample[3];
						this.pSamples_FS_Landing[0] = GetPhantomSample("SND_QHCW_BG_FGAnt1", true);
						this.pSamples_FS_Landing[1] = GetPhantomSample("SND_QHCW_BG_FGAnt2", true);
						// Slot 2 reuses the FG TransIn sample assigned earlier in this method
						// instead of a third FGAnt. This line must stay after that assignment, or
						// the slot would copy the field's null value.
						this.pSamples_FS_Landing[2] = this.pSample_CW3_FG_TransIn;

						// The retrigger array repeats the FGAnt1 and FGAnt2 lookups. Unlike
						// pSamples_FS_Landing, it ends with FGAnt3.
						this.pSamples_FS_RetriggerLanding[0] = GetPhantomSample("SND_QHCW_BG_FGAnt1", true);
						this.pSamples_FS_RetriggerLanding[1] = GetPhantomSample("SND_QHCW_BG_FGAnt2", true);
						this.pSamples_FS_RetriggerLanding[2] = GetPhantomSample("SND_QHCW_BG_FGAnt3", true);

						this.pSample_Set3AlarmBell = GetPhantomSample("SND_Set3_AlarmBell", true);
						this.pSample_CW3_Game_Intro = GetPhantomSample("SND_CW3_Game_Intro", true);
						this.pSample_ST_BG_ReelStop1_4 = GetPhantomSample("SND_ST_BG_ReelStop1_4", true);
						this.pSample_ST_BG_ReelStop5 = GetPhantomSample("SND_ST_BG_ReelStop5", true);
						// This is the last sample lookup. Every SND_ name registered in
						// InitAssetConfigs is fetched somewhere in this method; the PreCog,
						// CashWheel Ant, VO celebration and FGAnt samples go into array slots and
						// the rest into single fields.
						this.pSample_CW3_BG_5OfAKind = GetPhantomSample("SND_CW3_BG_5OfAKind", true);
				}
				#endregion
		}
}
