/*
 * Loads the art, animation, particle, font, sound, math and coordinate assets of one slot game and
 * exposes them as public fields for other code to read. InitAssetConfigs runs first. It registers
 * one bundle with its JSON groups, every composition, particle and sound name list, and two text
 * documents. InitializeAssets then builds the math and coordinate loaders and calls six Setup
 * methods, which fetch each asset by the same names and store it in fields. Until then the fields
 * hold null or the empty PhantomSample placeholders from their initializers. Several arrays share
 * an index order, such as Mini, Minor, Major, Grand, Mega at 0 to 4.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.HighClass {
	public class HighClassAssetMap : AssetMap {

		/// <summary>
		/// Fonts set in SetUpFonts. Each comes from the Fonts1 source with its own name prefix, and
		/// each stays null until InitializeAssets runs.
		/// </summary>
		public PhantomFont pFontRetriggerCount;
		public PhantomFont pFontJackpotValues;
		public PhantomFont pWinnerFont;
		public PhantomFont pBonusWheelFont;

		/// <summary>
		/// Single textures looked up by name in SetupTextures. The Part_1 to Part_4 fields use the
		/// same High1 and High2 A to D names that SetupSymbols uses for symbol indices 1 to 8.
		/// </summary>
		public PhantomTexture pTexture_Retrigger_CountBox;
		public PhantomTexture pTexture_PickCard_FeatureText;
		public PhantomTexture pTexture_PickCard_FSText;
		public PhantomTexture pTexture_PickCard;
		public PhantomTexture pTexture_PickCard_HighRisk;

		public PhantomTexture pTexture_SymbolWatch;
		public PhantomTexture pTexture_SymbolRing;
		public PhantomTexture pTexture_SymbolEarRing;
		public PhantomTexture pTexture_SingleReel;
		public PhantomTexture pTexture_SymbolNudgeZoomMan;
		public PhantomTexture pTexture_SymbolNudgeZoomLady;
		public PhantomTexture pTexture_SymbolNudge_Man;
		public PhantomTexture pTexture_SymbolNudge_Man_Part_1;
		public PhantomTexture pTexture_SymbolNudge_Man_Part_2;
		public PhantomTexture pTexture_SymbolNudge_Man_Part_3;
		public PhantomTexture pTexture_SymbolNudge_Man_Part_4;

		public PhantomTexture pTexture_SymbolNudge_Lady_Part_1;
		public PhantomTexture pTexture_SymbolNudge_Lady_Part_2;
		public PhantomTexture pTexture_SymbolNudge_Lady_Part_3;
		public PhantomTexture pTexture_SymbolNudge_Lady_Part_4;

		public PhantomTexture pTexture_PickCard_SelectABonus;
		/// <summary>
		/// The 5X, 8X and 10X fields load HC_Multiplayer_5X, HC_Multiplayer_8X and
		/// HC_Multiplayer_10X.
		/// </summary>
		public PhantomTexture pTexture_Text_5X;
		public PhantomTexture pTexture_Text_8X;
		public PhantomTexture pTexture_Text_10X;

        /// <summary>
        /// Particle systems created in SetupParticles. Each one is fetched by a name that also
        /// appears in sParticleFilenames.
        /// </summary>
        public NewPhantomParticleSystem pParticle_Retrigger_BonusNumber;
        public NewPhantomParticleSystem pParticle_Retrigger_BG;
        public NewPhantomParticleSystem pParticle_FSMultiplier;
		public NewPhantomParticleSystem pParticle_FSIntroOutro;
        public NewPhantomParticleSystem pParticle_ReelAnticipation;
		public NewPhantomParticleSystem pParticle_Nudge_Man;
		public NewPhantomParticleSystem pParticle_Nudge_Lady;
		public NewPhantomParticleSystem pParticle_Picture_Pay_Nudge_Man;
		public NewPhantomParticleSystem pParticle_Picture_Pay_Nudge_Lady;
		public NewPhantomParticleSystem pParticle_BonusBG_Rays;
		/// <summary>
		/// Five entries each, filled from the local FireBonusTransitionString and
		/// FireBonusWheelString lists. The spin set follows the green, purple, blue, yellow, red
		/// order of wheelFilenames.
		/// </summary>
		public NewPhantomParticleSystem[] pParticle_BonusWheels;
		public NewPhantomParticleSystem[] pParticle_BonusWheelsSpin;
		public NewPhantomParticleSystem pParticle_LuckyPickTransition;
		/// <summary>
		/// One entry per WheelFrameJackPot_1 to _4 name, so its length is taken from the local
		/// wheelHoops list.
		/// </summary>
		public NewPhantomParticleSystem[] pParticle_WheelHoop; 

		/// <summary>
		/// Names of the two text documents. InitAssetConfigs queues them as AssetType.Text and
		/// InitializeAssets reads them back, so both places go through these constants.
		/// </summary>
		private const string _DOC_MATH = "ReelRichesHighClass96Math";
		private const string _DOC_COORDS = "HighClass_Coords";


		/// <summary>
		/// Both loaders are built in InitializeAssets before any Setup method runs.
		/// </summary>
		public CoordLoader coordLoader;
		public MathLoader mathLoader;


        /// <summary>
        /// 25 entries each, one per symFilenames name in SetupSymbols. At any index, the base and
        /// free-game entries wrap the same tile map in two separate AnimatingTileMap objects.
        /// </summary>
        public AnimatingTileMap[] pAnims_BaseSymbols;
        public AnimatingTileMap[] pAnims_FreeSymbols;

		/// <summary>
		/// Compositions fetched in SetupAEComps. Several are set to animate their attached layers
		/// together, and the coin bounce and frame glow arrays are set to loop.
		/// </summary>
		public AnimatingAEComposition ae_Overlay_Retrigger;
		public AnimatingAEComposition ae_RandomSelection;
		public AnimatingAEComposition ae_Bkg_LuckyPick;    
		public AnimatingAEComposition ae_Overlay_CoinSpin;          
		/// <summary>
		/// ae_Wheel_Wheels has five entries in the colour order green, purple, blue, yellow, red.
		/// The frame appear and glow arrays have four each, matching Frame1 to Frame4.
		/// </summary>
		public AnimatingAEComposition[] ae_Wheel_Wheels;
		public AnimatingAEComposition[] ae_Wheel_Frame_Appears;
		public AnimatingAEComposition[] ae_Wheel_Frame_Glows;
        public AnimatingAEComposition[] ae_Sym_CoinBounces;
		/// <summary>
		/// Landing animations are ordered Mini, Minor, Major, Grand, Mega at 0 to 4, the same order
		/// as ae_Sym_CoinBounces and pTextures_ProgressiveMeters.
		/// </summary>
		public AnimatingAEComposition[] ae_Sym_Land_Coins;
		public AnimatingAEComposition ae_Bkg_BaseGame_FreeGame_Frame;
		public AnimatingAEComposition ae_Bkg_BG_Background;
		public AnimatingAEComposition ae_Bkg_FS_BG_Background;
		public AnimatingAEComposition ae_Sym_Bonus_Land;
		public AnimatingAEComposition ae_Sym_Bonus_Trigger;
		public AnimatingAEComposition ae_Sym_Wild;
        public AnimatingAEComposition ae_Sym_Man_Nudge;
        public AnimatingAEComposition ae_Bonus_BG_Rays;
        public AnimatingAEComposition ae_Sym_Wild_TextOnly;
        public AnimatingAEComposition ae_Sym_Man_Nudge_Face;
        public AnimatingAEComposition ae_Sym_Lady_Nudge;
        public AnimatingAEComposition ae_Sym_Lady_Nudge_Face;
        public AnimatingAEComposition ae_Overlay_BonusWheelTransition;
        /// <summary>
        /// Three entries each. Index i holds the picture pay animation for reel 3 + i.
        /// </summary>
        public AnimatingAEComposition[] ae_Picture_Pay_Nudge_Man;
		public AnimatingAEComposition[] ae_Picture_Pay_Nudge_Lady;
		public AnimatingAEComposition ae_Overlay_Winner;
		public AnimatingAEComposition ae_Overlay_LuckyPickTransition;
		public AnimatingAEComposition ae_PickCard_IdleAnimation;
		public AnimatingAEComposition ae_PickCard_SelectAnimation;
		public AnimatingAEComposition ae_FG_Bonus_Landing;
		public AnimatingAEComposition ae_FG_Bonus_Trigger;

		/// <summary>
		/// Five meter texture names. SetupTextures fills them just before using them to fetch
		/// pTextures_ProgressiveMeters; until then every slot is null.
		/// </summary>
		private string[] jackpotFilenames = new string[5];

		/// <summary>
		/// 21 bang-up sound names. InitAssetConfigs registers this list next to sSoundFilenames,
		/// and SetupSounds loads entry i into pSample_GPlusDelux_Bangups[i].
		/// </summary>
		private string[] sSoundFilenames_BangUps_GPlusDelux = new string[] {   "G_LiquidBangup1_Rev1",
																			   "G_LiquidBangup2_Rev1",
																			   "G_LiquidBangup3",
																			   "G_LiquidBangup4",
																			   "G_LiquidBangup5",
																			   "G_LiquidBangup6",
																			   "G_LiquidBangup7",
																			   "G_LiquidBangup8",
																			   "G_LiquidBangup9",
																			   "G_LiquidBangup10",
																			   "G_LiquidBangup11",
																			   "G_LiquidBangup12",
                                                                               "G_LiquidBangup13Shortened",
                                                                               "G_LiquidBangup14Shortened",
                                                                               "Liquid_25_30X_Rev2NoVO",
																			   "Liquid_30_40X_Rev3NoVO",
																			   "Liquid_40_50x_Rev2NoVO",
																			   "Liquid_50_75x_Rev2NoVO",
																			   "Liquid_75_100x_Rev2NoVO",
																			   "Liquid_100_200x_Rev2NoVO",
																			   "Liquid_200x_Rev2NoVO" };

		/// <summary>
		/// Sound names registered in InitAssetConfigs. SetupSounds fetches samples by these names,
		/// some through built strings such as "CoinTrigger" + (i + 1), and each built string
		/// matches an entry here.
		/// </summary>
		private string[] sSoundFilenames = new string[] {   "BellMedium1",        
															"CoinsMoveOutToReel",
															"CoinTrigger1",        
															"CoinTrigger2",        
															"CoinTrigger3",        
															"CoinTrigger4",        
															"CoinTrigger5",         
															"HighClass_FSIntroLoop",
															"HighClass_FSMusicEnd2",
															"HighClass_FSMusicLoop2",
															"HC_BaseGameContinuous",
															"HC_Randomize1",
															"HC_Randomize2",
															"HC_Randomize3",
															"HC_Randomize4",
															"HC_Randomize5",
															"HC_Randomize6",
															"HC_Randomize7",
															"HC_Randomize8",
															"PickFinal",           
															"PickLight",           
															"ReelStopBB3v2",       
															"GemMove1",
															"GemMove2",
															"GemMove3",
															"GemMove4",
															"GemMove5",
															"RORProgSpinMusic1",
															"RORProgSpinMusicIntro",
															"RORWinCredits",           
															"RORWinProgressive",           
															"RORWinProgressive2",           
															"RORWinProgressive3",           
															"RORWinProgressiveHigh",           
															"RR_AnticipationWithSparkles",
															"RR_CoinUpgrade", 
															"RR_Trigger1",           
															"RR_Trigger2",           
															"RR_Trigger3",           
															"RR_Trigger4",           
															"RR_Trigger5",           
															"TransDiamond",
															"TransCoins",  
															"WedgeActivate",
															"HC_Multiplier2x",           
															"HC_Multiplier3x",           
															"HC_Multiplier5x",           
															"HC_RetriggerText",           
															"HC_PicturePay3",           
															"HC_PicturePay45",           
														};

		/// <summary>
		/// Each single field starts as an empty PhantomSample that SetupSounds replaces with the
		/// loaded sample. The array fields start with null slots.
		/// </summary>
		public PhantomSample pSample_HighClassReelStop = new PhantomSample();
		public PhantomSample pSample_HighClassSpinMusicIntro = new PhantomSample();
		public PhantomSample pSample_HighClassBaseGameMusicLoop = new PhantomSample();
		/// <summary>
		/// Both arrays have 21 slots, matching the 21 bang-up names.
		/// </summary>
		public PhantomSample[] pSample_GPlusDelux_Bangups = new PhantomSample[21];
		/// <summary>
		/// SetupSounds leaves several slots of this array null.
		/// </summary>
		public PhantomSample[] pSample_GPlusDelux_Stingers = new PhantomSample[21];
		public PhantomSample pSample_RR_AnticipationWithSparkles = new PhantomSample();
		/// <summary>
		/// Five slots, loaded from RR_Trigger1 to RR_Trigger5. Its length bounds the loop that also
		/// fills pSample_CoinTrigger and pSample_GemMove.
		/// </summary>
		public PhantomSample[] pSample_Bonus_Consecutive = new PhantomSample[5];
		public PhantomSample pSample_3ReelPicturePay = new PhantomSample();
		public PhantomSample pSample_45ReelPicturePay = new PhantomSample();
		public PhantomSample pSample_RetriggerCountIncrease = new PhantomSample();
		public PhantomSample pSample_BellMedium1 = new PhantomSample();
		public PhantomSample pSample_CoinsMoveOutToReel = new PhantomSample();
		public PhantomSample pSample_HighClass_FSIntroLoop = new PhantomSample();
		public PhantomSample pSample_HighClass_FSMusicLoop2 = new PhantomSample();
		public PhantomSample pSample_PickFinal = new PhantomSample();
		public PhantomSample pSample_PickLight = new PhantomSample();
		public PhantomSample pSample_RORProgSpinMusic1 = new PhantomSample();
		public PhantomSample pSample_RORProgSpinMusicIntro = new PhantomSample();
		public PhantomSample pSample_RORWinCredits = new PhantomSample();
		public PhantomSample pSample_RR_CoinUpgrade = new PhantomSample();
		public PhantomSample pSample_TransDiamond = new PhantomSample();
		public PhantomSample pSample_TransCoins = new PhantomSample();
		public PhantomSample pSample_WedgeActivate = new PhantomSample();
		/// <summary>
		/// Five slots each. They are filled by the loop bounded by
		/// pSample_Bonus_Consecutive.Length, so they need at least that many slots.
		/// </summary>
		public PhantomSample[] pSample_CoinTrigger = new PhantomSample[5];
		public PhantomSample[] pSample_GemMove = new PhantomSample[5];
		/// <summary>
		/// Slots 3 and 4 both load RORWinProgressiveHigh.
		/// </summary>
		public PhantomSample[] pSample_RORWinProgressives = new PhantomSample[5];
		/// <summary>
		/// Eight slots, one per HC_Randomize1 to HC_Randomize8.
		/// </summary>
		public PhantomSample[] pSample_HC_Randomize = new PhantomSample[8];
		public PhantomSample pSample_HC_Multiplier5x = new PhantomSample();
		public PhantomSample pSample_HC_Multiplier8x = new PhantomSample();
		public PhantomSample pSample_HC_Multiplier10x = new PhantomSample();


		/// <summary>
		/// Meter textures are indexed Mini, Minor, Major, Grand, Mega at 0 to 4. The two pick card
		/// arrays hold six textures each, in the order of the local lists in SetupTextures.
		/// </summary>
		public PhantomTexture[] pTextures_ProgressiveMeters = new PhantomTexture[5];
		public PhantomTexture[] pTexture_PickCard_NoOfFSText = new PhantomTexture[6];
		public PhantomTexture[] pTexture_PickCard_LowerPart1 = new PhantomTexture[6];

		/// <summary>
		/// Particle names registered in InitAssetConfigs. The arrays built in SetupParticles take
		/// their order from local lists there, not from this one.
		/// </summary>
		private string[] sParticleFilenames = new string[]  {   "ReelFrame_Anticipation",
																"HighSym_Nudge1Coin",           
																"HighSym_Nudge2Coin",           
																"BonusSparkle_Rays",           
																"HighSym_PicturePay_ManCoin",
																"HighSym_PicturePay_WomanCoin",
																"Mini_BWTransitionGreen",           
																"Minor_BWTransitionPink",           
																"Grand_BWTransitionYellow",           
																"Major_BWTransitionBlue",           
																"Mega_BWTransitionRed",           
																"BonusWheelGreen",    
																"BonusWheelPurple",    
																"BonusWheelBlue",    
																"BonusWheelYellow",    
																"BonusWheelRed",    
																"PickCard_Transition",           
																"WheelFrameJackPot_1",           
																"WheelFrameJackPot_2",           
																"WheelFrameJackPot_3",           
																"WheelFrameJackPot_4",      	
																"FS_CoinTransition",         
																"MultiplayerFire",    
																"FSRetrigger",           
																"BonusNumber",           
															};

		/// <summary>
		/// Wheel composition names, indexed like ae_Wheel_Wheels. The first loop in SetupAEComps
		/// reads this list with the bound of symCoinBounceFilenames, so it needs at least that
		/// list's five entries.
		/// </summary>
		private string[] wheelFilenames = new string[] {	"Wheel_Wheel_Green_AECompData",
															"Wheel_Wheel_Purple_AECompData",
															"Wheel_Wheel_Blue_AECompData",
															"Wheel_Wheel_Yellow_AECompData",
															"Wheel_Wheel_Red_AECompData",};

		/// <summary>
		/// Four frame appear names. The same loop index also reads wheelFrameGlowFilenames, so the
		/// two lists are kept the same length.
		/// </summary>
		private string[] wheelFrameAppearFilenames = new string[] {	"Wheel_Frame1_Appear_AECompData",
															"Wheel_Frame2_Appear_AECompData",
															"Wheel_Frame3_Appear_AECompData",
															"Wheel_Frame4_Appear_AECompData",};

		/// <summary>
		/// Five coin bounce names in Mini to Mega order. This list's length bounds the first loop
		/// in SetupAEComps.
		/// </summary>
		private string[] symCoinBounceFilenames = new string[] {	"BGSym_MiniCoin_BounceAnim_AECompData",
														"BGSym_MinorCoin_BounceAnim_AECompData",
														"BGSym_MajorCoin_BounceAnim_AECompData",
														"BGSym_GrandCoin_BounceAnim_AECompData",
														"BGSym_MegaCoin_BounceAnim_AECompData"};

		private string[] wheelFrameGlowFilenames = new string[] {	"Wheel_Frame1_Glow_AECompData",
															"Wheel_Frame2_Glow_AECompData",
															"Wheel_Frame3_Glow_AECompData",
															"Wheel_Frame4_Glow_AECompData",};

		/// <summary>
		/// Every composition name fetched in SetupAEComps, including the built picture pay names,
		/// appears in this list. InitAssetConfigs registers it together with the view size.
		/// </summary>
		private string[] sAECompFilenames = new string[]  {   "Background_FS_Bkg_AECompData",
		                                                      "Background_BG_Bkg_AECompData",
		                                                      "ReelFrame_BaseGame_FreeGame_AECompData",
															  "BGSym_Bonus_Landing_Anim_AECompData",
															  "BGSym_Bonus_Trigger_Anim_AECompData",
															  "BG_SymHigh_Nudge1_ManAnim_AECompData",
															  "BG_SymHigh_Nudge2_WomanAnim_AECompData",
		                                                      "BGSym_Wild_NormalPay_Anim_AECompData",
		                                                      "BG_SymHigh_Man_PicturePay_Reel3_AECompData",
		                                                      "BG_SymHigh_Man_PicturePay_Reel4_AECompData",
		                                                      "BG_SymHigh_Man_PicturePay_Reel5_AECompData",
		                                                      "BG_SymHigh_Woman_PicturePay_Reel3_AECompData",
		                                                      "BG_SymHigh_Woman_PicturePay_Reel4_AECompData",
		                                                      "BG_SymHigh_Woman_PicturePay_Reel5_AECompData",
														      "BGSym_Bonus_ReelRays_EFX_AECompData",
		                                                      "BGSym_Wild_CoinPay_Anim_AECompData",
		                                                      "BGSym_MiniCoin_LandingAnim_AECompData",
															  "BGSym_MiniCoin_BounceAnim_AECompData",
		                                                      "BGSym_MinorCoin_LandingAnim_AECompData",
															  "BGSym_MinorCoin_BounceAnim_AECompData",
		                                                      "BGSym_MajorCoin_LandingAnim_AECompData",
															  "BGSym_MajorCoin_BounceAnim_AECompData",
		                                                      "BGSym_GrandCoin_LandingAnim_AECompData",
															  "BGSym_GrandCoin_BounceAnim_AECompData",
		                                                      "BGSym_MegaCoin_LandingAnim_AECompData",
															  "BGSym_MegaCoin_BounceAnim_AECompData",
															  "BG_SymHigh_Close1_ManAnim_AECompData",
															  "BG_SymHigh_Close2_WomanAnim_AECompData",
															  "Wheel_Wheel_Green_AECompData",
															  "Wheel_Wheel_Purple_AECompData",
															  "Wheel_Wheel_Blue_AECompData",
															  "Wheel_Wheel_Yellow_AECompData",
															  "Wheel_Wheel_Red_AECompData",
															  "Wheel_Frame1_Appear_AECompData",
															  "Wheel_Frame2_Appear_AECompData",
															  "Wheel_Frame3_Appear_AECompData",
															  "Wheel_Frame4_Appear_AECompData",
															  "Wheel_Frame1_Glow_AECompData",
															  "Wheel_Frame2_Glow_AECompData",
															  "Wheel_Frame3_Glow_AECompData",
															  "Wheel_Frame4_Glow_AECompData",
		                                                      "Overlay_CoinSpin_AECompData",
		                                                      "Overlay_BonusWheelTransition_AECompData",
		                                                      "Overlay_Winner_AECompData",
															  "PickCard_Transition_AECompData",
															  "Background_PickCard_Bkg_AECompData",	
															  "PickCard_GlowLoop_Anim_AECompData",   
															  "PickCard_Select_Anim_AECompData",     
															  "PickCard_HighLight_Anim_AECompData",  
															  "FGSym_BonusWild_Landing_Anim_AECompData",
															  "FGSym_BonusWild_Trigger_Anim_AECompData",
															  "FS_Retrigger_Text_Anim_AECompData"};

		/// <summary>
		/// Only passes the atlas to the base class. No asset is fetched here; the fields are filled
		/// later by InitializeAssets.
		/// </summary>
		public HighClassAssetMap (Atlas atlas) : base (atlas)
		{
		}

		private void SetupAEComps()
		{
            // i = 0, 1 and 2 build the names for Reel3, Reel4 and Reel5. For example, i = 1 gives
            // BG_SymHigh_Man_PicturePay_Reel4_AECompData, and the Woman loop below follows the
            // same scheme.
            ae_Picture_Pay_Nudge_Man = new AnimatingAEComposition[3];
            for (int i = 0; i < ae_Picture_Pay_Nudge_Man.Length; ++i)
            {
                ae_Picture_Pay_Nudge_Man[i] = GetAeComposition("BG_SymHigh_Man_PicturePay_Reel" + (3 + i) + "_AECompData");
                ae_Picture_Pay_Nudge_Man[i].SetAttachedLayersToAnimateSimultaneously(true);
            }

            ae_Picture_Pay_Nudge_Lady = new AnimatingAEComposition[3];
            for (int i = 0; i < ae_Picture_Pay_Nudge_Lady.Length; ++i)
            {
                ae_Picture_Pay_Nudge_Lady[i] = GetAeComposition("BG_SymHigh_Woman_PicturePay_Reel" + (3 + i) + "_AECompData");
                ae_Picture_Pay_Nudge_Lady[i].SetAttachedLayersToAnimateSimultaneously(true);
            }

            ae_Bkg_BaseGame_FreeGame_Frame = GetAeComposition("ReelFrame_BaseGame_FreeGame_AECompData");
			ae_Bkg_BG_Background = GetAeComposition("Background_BG_Bkg_AECompData"); 
			ae_Bkg_FS_BG_Background = GetAeComposition("Background_FS_Bkg_AECompData"); 
			ae_Sym_Bonus_Land = GetAeComposition("BGSym_Bonus_Landing_Anim_AECompData"); 
			ae_Sym_Bonus_Trigger = GetAeComposition("BGSym_Bonus_Trigger_Anim_AECompData"); 
			ae_Sym_Wild = GetAeComposition("BGSym_Wild_NormalPay_Anim_AECompData"); 
			ae_Sym_Man_Nudge = GetAeComposition("BG_SymHigh_Nudge1_ManAnim_AECompData"); 
			ae_Sym_Man_Nudge.SetAttachedLayersToAnimateSimultaneously(true);
			ae_Bonus_BG_Rays = GetAeComposition("BGSym_Bonus_ReelRays_EFX_AECompData");
			ae_Bonus_BG_Rays.SetAttachedLayersToAnimateSimultaneously(true); 
			ae_Sym_Wild_TextOnly = GetAeComposition("BGSym_Wild_CoinPay_Anim_AECompData");
			// Coin landing compositions go in Mini, Minor, Major, Grand, Mega order at 0 to 4.
			ae_Sym_Land_Coins = new AnimatingAEComposition[5];
			ae_Sym_Land_Coins[0] = GetAeComposition("BGSym_MiniCoin_LandingAnim_AECompData"); 
			ae_Sym_Land_Coins[1] = GetAeComposition("BGSym_MinorCoin_LandingAnim_AECompData"); 
			ae_Sym_Land_Coins[2] = GetAeComposition("BGSym_MajorCoin_LandingAnim_AECompData"); 
			ae_Sym_Land_Coins[3] = GetAeComposition("BGSym_GrandCoin_LandingAnim_AECompData"); 
			ae_Sym_Land_Coins[4] = GetAeComposition("BGSym_MegaCoin_LandingAnim_AECompData"); 
			ae_Sym_Man_Nudge_Face = GetAeComposition("BG_SymHigh_Close1_ManAnim_AECompData"); 
			ae_Sym_Man_Nudge_Face.SetAttachedLayersToAnimateSimultaneously(true);
			ae_Sym_Lady_Nudge = GetAeComposition("BG_SymHigh_Nudge2_WomanAnim_AECompData"); 
			ae_Sym_Lady_Nudge.SetAttachedLayersToAnimateSimultaneously(true);
			ae_Sym_Lady_Nudge_Face = GetAeComposition("BG_SymHigh_Close2_WomanAnim_AECompData"); 
			ae_Sym_Lady_Nudge_Face.SetAttachedLayersToAnimateSimultaneously(true);
			ae_Wheel_Frame_Appears = new AnimatingAEComposition[4];
			ae_Wheel_Frame_Glows = new AnimatingAEComposition[4];
			ae_Wheel_Wheels = new AnimatingAEComposition[5];
			ae_Sym_CoinBounces = new AnimatingAEComposition[5];
            // One loop fills both ae_Wheel_Wheels and ae_Sym_CoinBounces, bounded by
            // symCoinBounceFilenames.Length (5), which equals both array sizes. Only the bounce
            // animations are set to loop; the wheel compositions are left as fetched.
            for (int i = 0; i < symCoinBounceFilenames.Length; ++i)
			{
				ae_Wheel_Wheels[i] = GetAeComposition (wheelFilenames[i]);
				ae_Sym_CoinBounces[i] = GetAeComposition(symCoinBounceFilenames[i]);
				ae_Sym_CoinBounces[i].SetLoopFlag (true);
			}
            // Same pattern for the four frames. Appear compositions keep their fetched loop
            // setting, and glow compositions are set to loop.
            for (int i = 0; i < wheelFrameAppearFilenames.Length; ++i)
            {
                ae_Wheel_Frame_Appears[i] = GetAeComposition (wheelFrameAppearFilenames[i]);
                ae_Wheel_Frame_Glows[i] = GetAeComposition(wheelFrameGlowFilenames[i]);
                ae_Wheel_Frame_Glows[i].SetLoopFlag (true);

            }
			ae_Overlay_CoinSpin = GetAeComposition("Overlay_CoinSpin_AECompData"); 
			ae_Overlay_BonusWheelTransition = GetAeComposition("Overlay_BonusWheelTransition_AECompData"); 
			ae_Overlay_Winner = GetAeComposition("Overlay_Winner_AECompData"); 
			ae_Overlay_LuckyPickTransition = GetAeComposition("PickCard_Transition_AECompData"); 
			ae_Overlay_LuckyPickTransition.SetAttachedLayersToAnimateSimultaneously(true);
			ae_Bkg_LuckyPick = GetAeComposition("Background_PickCard_Bkg_AECompData"); 
			ae_PickCard_IdleAnimation = GetAeComposition("PickCard_GlowLoop_Anim_AECompData");
			ae_PickCard_SelectAnimation = GetAeComposition("PickCard_Select_Anim_AECompData");
			ae_RandomSelection = GetAeComposition("PickCard_HighLight_Anim_AECompData");
			ae_FG_Bonus_Landing = GetAeComposition("FGSym_BonusWild_Landing_Anim_AECompData");
			ae_FG_Bonus_Trigger = GetAeComposition("FGSym_BonusWild_Trigger_Anim_AECompData");
			ae_Overlay_Retrigger = GetAeComposition("FS_Retrigger_Text_Anim_AECompData");
			ae_Overlay_Retrigger.SetAttachedLayersToAnimateSimultaneously(true);
		}

		/// <summary>
		/// Builds the symbol tables. Index 0 is the wild, 1 to 4 and 5 to 8 are the High1 and High2
		/// A to D pieces, 9 to 11 mid, 12 to 16 low, 17 the diamond bonus, 18 the grey coin, 19 to
		/// 23 the Mini to Mega progressive coins, and 24 the free-game bonus wild.
		/// </summary>
		private void SetupSymbols()
		{
			string[] symFilenames = new string[]
				{   "BG_Sym_Wild",
					"BG_Sym_High1_A",
					"BG_Sym_High1_B",
					"BG_Sym_High1_C",
					"BG_Sym_High1_D",
					"BG_Sym_High2_A",
					"BG_Sym_High2_B",
					"BG_Sym_High2_C",
					"BG_Sym_High2_D",
					"BG_Sym_Mid1",
					"BG_Sym_Mid2",
					"BG_Sym_Mid3",
					"BG_Sym_Low1",
					"BG_Sym_Low2",
					"BG_Sym_Low3",
					"BG_Sym_Low4",
					"BG_Sym_Low5",
					"BG_Sym_DiamondBonus",
					"BG_Sym_GreyCoin",
					"BG_Sym_MiniProg",   
					"BG_Sym_MinorProg",  
					"BG_Sym_MajorProg",  
					"BG_Sym_GrandProg",  
					"BG_Sym_MegaProg",
					"FG_Sym_BonusWild",		
				};


            pAnims_BaseSymbols = new AnimatingTileMap[25];
            pAnims_FreeSymbols = new AnimatingTileMap[25];
            // The bound is the literal 25, equal to both array sizes and the name count, so adding
            // a symbol means changing all three. For example, index 19 wraps BG_Sym_MiniProg in
            // both tables.
            for (int i = 0; i < 25; i++)
            {
                PhantomTileMap sym = GetPhantomTileMap(new string[] { symFilenames[i] });
                pAnims_BaseSymbols[i] = new AnimatingTileMap(sym, null, 0, 0, 0, 0, false, 0, 0, 0);
                pAnims_FreeSymbols[i] = new AnimatingTileMap(sym, null, 0, 0, 0, 0, false, 0, 0, 0);
            }
		}

		/// <summary>
		/// Looks up every texture field by name. The pick card arrays are filled by a six-step loop
		/// from two local lists, and the meter names are stored in jackpotFilenames before they are
		/// fetched.
		/// </summary>
		void SetupTextures ()
		{
			string[] pickCardFSText = new string[]	{	"Pick_15FS_Text",
														"Pick_5FS_Text",
														"Pick_2FS_Text",
														"Pick_7FS_Text",
														"Pick_10FS_Text",
														"Pick_QFS_Text"};

			string[] pickCardLowerPart = new string[]	{	"Pick_Woman_Icon",
															"Pick_2WR_Text",
															"Pick_3WR_Text",
															"Pick_5-8-10XWR_Text",
															"Pick_Man_Icon",
															"Pick_QWR_Text"};
			// The bound 6 matches both local lists and both target arrays. Each pass fills the
			// same index in both arrays; for example, i = 0 loads Pick_15FS_Text and
			// Pick_Woman_Icon.
			for (int i = 0; i < 6; ++i)
			{
				pTexture_PickCard_NoOfFSText[i] = GetPhantomTextureFromJSON(pickCardFSText[i]);
				pTexture_PickCard_LowerPart1[i] = GetPhantomTextureFromJSON(pickCardLowerPart[i]);
			}

			pTexture_PickCard_FeatureText = GetPhantomTextureFromJSON("Pick_Feature_Text");
			jackpotFilenames [0] = "ProgMeter_Mini";
			jackpotFilenames [1] = "ProgMeter_Minor";
			jackpotFilenames [2] = "ProgMeter_Major";
			jackpotFilenames [3] = "ProgMeter_Grand";
			jackpotFilenames [4] = "ProgMeter_Mega";
			pTextures_ProgressiveMeters [0] = GetPhantomTextureFromJSON (jackpotFilenames[0]);
			pTextures_ProgressiveMeters [1] = GetPhantomTextureFromJSON (jackpotFilenames[1]);
			pTextures_ProgressiveMeters [2] = GetPhantomTextureFromJSON (jackpotFilenames[2]);
			pTextures_ProgressiveMeters [3] = GetPhantomTextureFromJSON (jackpotFilenames[3]);
			pTextures_ProgressiveMeters [4] = GetPhantomTextureFromJSON (jackpotFilenames[4]);
			// The mid symbol textures reuse the names of symbol indices 9 to 11 in SetupSymbols,
			// and the nudge part textures below reuse those of indices 1 to 8.
			pTexture_SymbolWatch = GetPhantomTextureFromJSON ("BG_Sym_Mid1");
			pTexture_SymbolRing = GetPhantomTextureFromJSON ("BG_Sym_Mid2");
			pTexture_SymbolEarRing = GetPhantomTextureFromJSON ("BG_Sym_Mid3");
			pTexture_SingleReel = GetPhantomTextureFromJSON ("Reel_01");
			pTexture_SymbolNudgeZoomMan = GetPhantomTextureFromJSON ("BG_Sym_CloseHigh1");
			pTexture_SymbolNudgeZoomLady = GetPhantomTextureFromJSON ("BG_Sym_CloseHigh2");
			pTexture_SymbolNudge_Man = GetPhantomTextureFromJSON ("BG_Sym_HighMan");
			pTexture_SymbolNudge_Man_Part_1 = GetPhantomTextureFromJSON ("BG_Sym_High1_A");
			pTexture_SymbolNudge_Man_Part_2 = GetPhantomTextureFromJSON ("BG_Sym_High1_B");
			pTexture_SymbolNudge_Man_Part_3 = GetPhantomTextureFromJSON ("BG_Sym_High1_C");
			pTexture_SymbolNudge_Man_Part_4 = GetPhantomTextureFromJSON ("BG_Sym_High1_D");
			pTexture_SymbolNudge_Lady_Part_1 = GetPhantomTextureFromJSON ("BG_Sym_High2_A");
			pTexture_SymbolNudge_Lady_Part_2 = GetPhantomTextureFromJSON ("BG_Sym_High2_B");
			pTexture_SymbolNudge_Lady_Part_3 = GetPhantomTextureFromJSON ("BG_Sym_High2_C");
			pTexture_SymbolNudge_Lady_Part_4 = GetPhantomTextureFromJSON ("BG_Sym_High2_D");
			pTexture_PickCard = GetPhantomTextureFromJSON("PickCard_Frame01");
			pTexture_PickCard_FSText = GetPhantomTextureFromJSON("Pick_FreeSpin_Text");
			pTexture_PickCard_SelectABonus = GetPhantomTextureFromJSON("PickCard_SelectABonus_Text");
			pTexture_PickCard_HighRisk = GetPhantomTextureFromJSON("PickHighRisk_Frame1");
			pTexture_Text_5X = GetPhantomTextureFromJSON ("HC_Multiplayer_5X");
			pTexture_Text_10X = GetPhantomTextureFromJSON ("HC_Multiplayer_10X");
			pTexture_Text_8X = GetPhantomTextureFromJSON ("HC_Multiplayer_8X");
			pTexture_Retrigger_CountBox = GetPhantomTextureFromJSON ("FS_AdditionalBonus_InputBox");

        }


		/// <summary>
		/// Creates every particle system field. The local name lists fix the index order of the
		/// three particle arrays.
		/// </summary>
		void SetupParticles ()
		{
			string[] wheelHoops = new string[]{ "WheelFrameJackPot_1",
															"WheelFrameJackPot_2",
															"WheelFrameJackPot_3",
															"WheelFrameJackPot_4"};

			// Index order is Mini green, Minor pink, Major blue, Grand yellow, Mega red. Index 2
			// is Major and 3 is Grand, as in the coin and meter arrays.
			string[] FireBonusTransitionString = new string[] {	"Mini_BWTransitionGreen",
																"Minor_BWTransitionPink",
																"Major_BWTransitionBlue",
																"Grand_BWTransitionYellow",
																"Mega_BWTransitionRed"
															 };

			string[] FireBonusWheelString = new string[]{	"BonusWheelGreen",
															"BonusWheelPurple",
															"BonusWheelBlue",
															"BonusWheelYellow",
															"BonusWheelRed"
			 											};

            pParticle_ReelAnticipation = GetNewParticleSystem("ReelFrame_Anticipation");
			pParticle_Nudge_Man = GetNewParticleSystem("HighSym_Nudge1Coin");
			pParticle_Nudge_Lady = GetNewParticleSystem("HighSym_Nudge2Coin");
			pParticle_BonusBG_Rays = GetNewParticleSystem("BonusSparkle_Rays");
            // Only this system switches to the new clipping mode; the others are left as created.
            pParticle_BonusBG_Rays.ActivateNewStyleClipping();
            pParticle_Picture_Pay_Nudge_Man = GetNewParticleSystem("HighSym_PicturePay_ManCoin");
			pParticle_Picture_Pay_Nudge_Lady = GetNewParticleSystem("HighSym_PicturePay_WomanCoin");
			pParticle_BonusWheels = new NewPhantomParticleSystem[5];
			// Both loops are bounded by the literal 5, which equals each local name list length
			// and each array size.
			for (int i = 0; i < 5; ++i)
			{
				pParticle_BonusWheels [i] = GetNewParticleSystem (FireBonusTransitionString [i]);
			
			}
			pParticle_BonusWheelsSpin = new NewPhantomParticleSystem[5];
			for (int i = 0; i < 5; ++i)
			{
				pParticle_BonusWheelsSpin [i] = GetNewParticleSystem (FireBonusWheelString [i]);

			}
			pParticle_LuckyPickTransition = GetNewParticleSystem("PickCard_Transition");
			pParticle_WheelHoop = new NewPhantomParticleSystem[wheelHoops.Length];
			for (int i = 0; i < pParticle_WheelHoop.Length; ++i)
			{
				pParticle_WheelHoop[i] = GetNewParticleSystem (wheelHoops [i]);
			}
			pParticle_FSIntroOutro = GetNewParticleSystem("FS_CoinTransition");
			pParticle_FSMultiplier = GetNewParticleSystem("MultiplayerFire");
			pParticle_Retrigger_BG = GetNewParticleSystem("FSRetrigger");
			pParticle_Retrigger_BonusNumber = GetNewParticleSystem("BonusNumber");
		}

		/// <summary>
		/// All four fonts come from the Fonts1 source and differ only by their name prefix.
		/// </summary>
		private void SetUpFonts()
		{
			pFontRetriggerCount = GetPhantomFont ("Fonts1", "FSTallyFont_");
			pFontJackpotValues = GetPhantomFont ("Fonts1", "ProgMeterTallyFont_");
			pWinnerFont = GetPhantomFont ("Fonts1", "WinnerTallyFont_");
			pBonusWheelFont = GetPhantomFont ("Fonts1", "BonusWheel_");
		}

		/// <summary>
		/// Replaces each placeholder or null slot with a loaded sample. Every GetPhantomSample call
		/// here passes true as its second argument.
		/// </summary>
		void SetupSounds()
		{
			// This field holds the sample named HighClass_FSMusicEnd2.
			pSample_HighClassSpinMusicIntro = GetPhantomSample ("HighClass_FSMusicEnd2", true);
			pSample_HighClassBaseGameMusicLoop = GetPhantomSample ("HC_BaseGameContinuous", true);
			pSample_HighClassReelStop = GetPhantomSample ("ReelStopBB3v2", true);
			pSample_RR_AnticipationWithSparkles = GetPhantomSample ("RR_AnticipationWithSparkles", true);
			pSample_RetriggerCountIncrease = GetPhantomSample ("HC_RetriggerText", true);
			pSample_3ReelPicturePay = GetPhantomSample ("HC_PicturePay3", true);
			pSample_45ReelPicturePay = GetPhantomSample ("HC_PicturePay45", true);

			pSample_BellMedium1 = GetPhantomSample ("BellMedium1", true);
			pSample_CoinsMoveOutToReel = GetPhantomSample ("CoinsMoveOutToReel", true);
			pSample_HighClass_FSIntroLoop = GetPhantomSample ("HighClass_FSIntroLoop", true);
			pSample_HighClass_FSMusicLoop2 = GetPhantomSample ("HighClass_FSMusicLoop2", true);
			pSample_PickFinal = GetPhantomSample ("PickFinal", true);
			pSample_PickLight = GetPhantomSample ("PickLight", true);
			pSample_RORProgSpinMusic1 = GetPhantomSample ("RORProgSpinMusic1", true);
			pSample_RORProgSpinMusicIntro = GetPhantomSample ("RORProgSpinMusicIntro", true);
			pSample_RORWinCredits = GetPhantomSample ("RORWinCredits", true);
			pSample_RORWinProgressives [0] = GetPhantomSample ("RORWinProgressive", true);
			pSample_RORWinProgressives [1] = GetPhantomSample ("RORWinProgressive2", true);
			pSample_RORWinProgressives [2] = GetPhantomSample ("RORWinProgressive3", true);
			pSample_RORWinProgressives [3] = GetPhantomSample ("RORWinProgressiveHigh", true);
			pSample_RORWinProgressives [4] = GetPhantomSample ("RORWinProgressiveHigh", true);
			pSample_RR_CoinUpgrade = GetPhantomSample ("RR_CoinUpgrade", true);
			pSample_TransDiamond = GetPhantomSample ("TransDiamond", true);
			pSample_TransCoins = GetPhantomSample ("TransCoins", true);
			pSample_WedgeActivate = GetPhantomSample ("WedgeActivate", true);


			// Entry i of the bang-up name list goes to slot i, for i from 0 to 20.
			pSample_GPlusDelux_Bangups [0] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[0], true);
			pSample_GPlusDelux_Bangups [1] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[1], true);
			pSample_GPlusDelux_Bangups [2] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[2], true);
			pSample_GPlusDelux_Bangups [3] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[3], true);
			pSample_GPlusDelux_Bangups [4] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[4], true);
			pSample_GPlusDelux_Bangups [5] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[5], true);
			pSample_GPlusDelux_Bangups [6] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[6], true);
			pSample_GPlusDelux_Bangups [7] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[7], true);
			pSample_GPlusDelux_Bangups [8] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[8], true);
			pSample_GPlusDelux_Bangups [9] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[9], true);
			pSample_GPlusDelux_Bangups [10] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[10], true);
			pSample_GPlusDelux_Bangups [11] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[11], true);
			pSample_GPlusDelux_Bangups [12] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[12], true);
			pSample_GPlusDelux_Bangups [13] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[13], true);
			pSample_GPlusDelux_Bangups [14] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[14], true);
			pSample_GPlusDelux_Bangups [15] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[15], true);
			pSample_GPlusDelux_Bangups [16] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[16], true);
			pSample_GPlusDelux_Bangups [17] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[17], true);
			pSample_GPlusDelux_Bangups [18] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[18], true);
			pSample_GPlusDelux_Bangups [19] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[19], true);
			pSample_GPlusDelux_Bangups [20] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[20], true);

			// Stinger slots 2 to 13 are separate loads of the first bang-up name. Slots 0, 1 and
			// 14 to 20 stay null, so a read at those indices yields null.
			pSample_GPlusDelux_Stingers [0] = null;
			pSample_GPlusDelux_Stingers [1] = null;
			pSample_GPlusDelux_Stingers [2] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[0], true);
			pSample_GPlusDelux_Stingers [3] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[0], true);
			pSample_GPlusDelux_Stingers [4] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[0], true);
			pSample_GPlusDelux_Stingers [5] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[0], true);
			pSample_GPlusDelux_Stingers [6] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[0], true);
			pSample_GPlusDelux_Stingers [7] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[0], true);
			pSample_GPlusDelux_Stingers [8] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[0], true);
			pSample_GPlusDelux_Stingers [9] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[0], true);
			pSample_GPlusDelux_Stingers [10] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[0], true);
			pSample_GPlusDelux_Stingers [11] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[0], true);
			pSample_GPlusDelux_Stingers [12] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[0], true);
			pSample_GPlusDelux_Stingers [13] = GetPhantomSample (sSoundFilenames_BangUps_GPlusDelux[0], true);
			pSample_GPlusDelux_Stingers [14] = null;
			pSample_GPlusDelux_Stingers [15] = null;
			pSample_GPlusDelux_Stingers [16] = null;
			pSample_GPlusDelux_Stingers [17] = null;
			pSample_GPlusDelux_Stingers [18] = null;
			pSample_GPlusDelux_Stingers [19] = null;
			pSample_GPlusDelux_Stingers [20] = null;

			// Five passes build names from i + 1. For example, i = 0 loads RR_Trigger1,
			// CoinTrigger1 and GemMove1, and i = 4 loads the fifth of each.
			for (int i = 0; i < pSample_Bonus_Consecutive.Length; i++)
			{
				
				pSample_Bonus_Consecutive	[i] = GetPhantomSample ("RR_Trigger" + (i + 1), true);
				pSample_CoinTrigger			[i] = GetPhantomSample ("CoinTrigger" + (i + 1), true);
				pSample_GemMove				[i] = GetPhantomSample ("GemMove" + (i + 1), true);
			}

			// Eight passes load HC_Randomize1 through HC_Randomize8 into slots 0 to 7.
			for (int i = 0; i < pSample_HC_Randomize.Length; i++)
			{

				pSample_HC_Randomize	[i] = GetPhantomSample ("HC_Randomize" + (i + 1), true);

			}

			// The 5x, 8x and 10x fields load the HC_Multiplier2x, HC_Multiplier3x and
			// HC_Multiplier5x samples, in that order.
			pSample_HC_Multiplier5x = GetPhantomSample ("HC_Multiplier2x", true);
			pSample_HC_Multiplier8x = GetPhantomSample ("HC_Multiplier3x", true);
			pSample_HC_Multiplier10x = GetPhantomSample ("HC_Multiplier5x", true);
		}

		/// <summary>
		/// Runs before InitializeAssets fetches anything, so each composition, particle and sound
		/// name fetched later has an entry in the lists passed here.
		/// </summary>
		override protected void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			AssetConfig assetConfig = new AssetConfig("HighClass.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Fonts", 1);
			// Compositions are registered with viewWidth and viewHeight, which this class inherits
			// and does not set itself.
			assetConfig.AddAECompositionToAssetConfig(sAECompFilenames, viewWidth, viewHeight);
			assetConfig.AddParticlesToAssetConfig (sParticleFilenames);
			// Both sound lists are registered, so the bang-up names resolve in SetupSounds just
			// like the main list.
			assetConfig.AddSoundsToAssetConfig(sSoundFilenames);	
			assetConfig.AddSoundsToAssetConfig(sSoundFilenames_BangUps_GPlusDelux);
			// The two text documents are queued under the same constants that InitializeAssets
			// uses to build the loaders.
			assetConfig.AddFileToLoad(new AssetData(_DOC_MATH, AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));

			// The config is added to assetConfigs only after all of its lists and files are
			// attached.
			assetConfigs.Add(assetConfig);
		}


		/// <summary>
		/// Base initialization runs first, then the two loaders, then the Setup methods. No Setup
		/// method reads a field another one writes, so their order among themselves is not forced
		/// by this code.
		/// </summary>
		override protected void InitializeAssets()
		{
			base.InitializeAssets ();
			mathLoader = GetMathLoader(_DOC_MATH, false, false);
			coordLoader = GetCoordLoader(_DOC_COORDS);
			SetupAEComps ();
			SetupSymbols ();
			SetupTextures ();
			SetupParticles ();
			SetUpFonts ();
			SetupSounds ();
		}
	}
}
