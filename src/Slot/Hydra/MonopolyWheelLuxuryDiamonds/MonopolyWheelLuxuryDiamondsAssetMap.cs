/*
 * Registers and then loads every texture, tile animation, composition, particle system, sound,
 * font and text asset for one slot game, and exposes each as a public field or keyed collection.
 * InitAssetConfigs lists files by name in a single AssetConfig. InitializeAssets later fetches
 * them back by those same names, so a name must be changed on both sides together. The constructor
 * allocates every cue collection and dictionary key in advance, because InitializeAssets only
 * appends to them. A private reel loader carries state between the two phases: it registers reel
 * compositions first and builds seam and overlay data later.
 */
using System.Collections.Generic;
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyWheelLuxuryDiamonds {
/// <summary>
/// Both overrides below start by calling the base AssetMap version, so within each phase whatever
/// the base registers or resolves is handled before this game's own entries.
/// </summary>
public class MonopolyWheelLuxuryDiamondsAssetMap : AssetMap {
	/// <summary>
	/// Title images keyed by integer. InitializeAssets adds keys 0 through 22, each exactly once,
	/// giving 23 entries. pDict_PropertyCues gets the same 23 keys, and a given key names the same
	/// property in both maps, so one key serves both the image lookup and the matching speech
	/// lookup. Key 1 holds the "PropertyFreeParking" image, which pTexture_PropertyFreeParking also
	/// loads from that same name.
	/// </summary>
	public Dictionary<int, PhantomTexture> pDict_PropertyTitleTextures;

	public PhantomTexture pTexture_AE_TransReelPlate;

	public PhantomTexture pTexture_AE_MultiplierHotel;

	/// <summary>
	/// Comes from the atlas entry "SymbolDimmer", not "SymbolDim", so searching asset names for the
	/// field's suffix will not find its source.
	/// </summary>
	public PhantomTexture pTexture_SymbolDim;

	public PhantomTexture pTexture_BlackUnderlay;

	public PhantomTexture pTexture_BonusReelPlate;

	public PhantomTexture pTexture_BSReelPlate;

	public PhantomTexture pTexture_HelpBkgBlue;

	public PhantomTexture pTexture_HelpBkgBottom;

	public PhantomTexture pTexture_HelpBkgSdLeft;

	public PhantomTexture pTexture_HelpBkgSdRight;

	public PhantomTexture pTexture_HelpBkgTop;

	public PhantomTexture pTexture_MWBoard;

	public PhantomTexture pTexture_MWBoardGreenOverlay;

	public PhantomTexture pTexture_PropertyFreeParking;

	public PhantomTexture pTexture_Streak;

	public PhantomTexture pTexture_BestOptionLeft;

	public PhantomTexture pTexture_BestOptionRight;

	public PhantomTexture pTexture_HelpBkgCornerBottomLeft;

	public PhantomTexture pTexture_HelpBkgCornerBottomRight;

	public PhantomTexture pTexture_HelpBkgCornerTopLeft;

	public PhantomTexture pTexture_HelpBkgCornerTopRight;

	/// <summary>
	/// The ten PickCard textures form five pairs, each a base image and a "Grey" image with the
	/// same stem: Chance, DarkBlueGreen, LightBlueBrown, OrangePurple and Yellowred. The four
	/// colour stems are the same colour pairs named in the speech files grouped under
	/// pDict_WheelPickEndCues keys 0 to 3.
	/// </summary>
	public PhantomTexture pTexture_PickCard_Chance;

	public PhantomTexture pTexture_PickCard_ChanceGrey;

	public PhantomTexture pTexture_PickCard_DarkBlueGreen;

	public PhantomTexture pTexture_PickCard_DarkBlueGreenGrey;

	public PhantomTexture pTexture_PickCard_LightBlueBrown;

	public PhantomTexture pTexture_PickCard_LightBlueBrownGrey;

	public PhantomTexture pTexture_PickCard_OrangePurple;

	public PhantomTexture pTexture_PickCard_OrangePurpleGrey;

	public PhantomTexture pTexture_PickCard_Yellowred;

	public PhantomTexture pTexture_PickCard_YellowredGrey;

	public PhantomTexture pTexture_PressButtonText;

	public PhantomTexture pTexture_PropertyBase;

	public PhantomTexture pTexture_SmallWheel;

	public PhantomTexture pTexture_SmallWheelGlow;

	public PhantomTexture pTexture_AE_PickWheel;

	public PhantomTexture pTexture_AE_PickWheelGlow;

	public PhantomTexture pTexture_spin_button;

	public PhantomTexture pTexture_SpinButton01;

	public PhantomTexture pTexture_SpinButton02;

	public PhantomTexture pTexture_Wheel;

	public PhantomTexture pTexture_WheelPointer;

	public PhantomTexture pTexture_AE_CurvedRotatingCircle;

	/// <summary>
	/// Built in InitializeAssets from the clap frame names, with the same tile map passed as both
	/// its first and second argument. The clap sequence is the only tile animation here that spans
	/// more than one frame.
	/// </summary>
	public AnimatingTileMap pAnim_MrMon;

	/// <summary>
	/// Holds one animation per entry of symbolNames, in the same order, so an index here is the
	/// symbol's position in that array. Index 0 is "SymbolWild", 5 is "SymbolF", 6 is "SymbolE", 7
	/// to 10 are the four Bonus symbols and 11 is "BlankSymbol". The length comes from
	/// symbolNames.Length, so adding a name grows this array without other changes.
	/// </summary>
	public AnimatingTileMap[] pAnims_Symbols;

	/// <summary>
	/// Each composition field is fetched by the text after its pAEComp_ prefix; for example,
	/// pAEComp_Bkg_BonusReelPlate_AECompData comes from "Bkg_BonusReelPlate_AECompData". The one
	/// exception is pAEComp_ReelFrame_AECompData, which is read from "Reelframe_AECompData" with a
	/// lower-case f. Every one of these assets is registered with viewWidth and viewHeight.
	/// </summary>
	public AnimatingAEComposition pAEComp_Bkg_BaseReelPLate_AECompData;

	public AnimatingAEComposition pAEComp_Bkg_BonusReelPlate_AECompData;

	public AnimatingAEComposition pAEComp_BonusReelPlate_AECompData;

	public AnimatingAEComposition pAEComp_BonusTransition_Transition_AECompData;

	public AnimatingAEComposition pAEComp_Bonus_GreenOverlayFadeIn_AECompData;

	public AnimatingAEComposition pAEComp_Bonus_MWBoard_AECompData;

	public AnimatingAEComposition pAEComp_Bonus_PickWheel_AECompData;

	public AnimatingAEComposition pAEComp_Bonus_PressToSpinWheelAECompData_AECompData;

	public AnimatingAEComposition pAEComp_Bonus_ScottyTheDog_AECompData;

	public AnimatingAEComposition pAEComp_Bonus_SecondChancePickGlow_AECompData;

	public AnimatingAEComposition pAEComp_Bonus_WheelBonusDropIn_AECompData;

	public AnimatingAEComposition pAEComp_Bonus_WheelGlow_AECompData;

	public AnimatingAEComposition pAEComp_Bonus_WheelToCardTrans_AECompData;

	/// <summary>
	/// Sized to exactly four in InitializeAssets, which fills slots 0 to 3 from the Help
	/// compositions. Code that steps through pages should bound its index by Length instead of by a
	/// page count of its own.
	/// </summary>
	public AnimatingAEComposition[] pAEComps_HelpPages;

	/// <summary>
	/// Indexed three levels deep. The constructor sets it to an outer array of three null entries.
	/// InitializeAssets then replaces the whole array with the one the reel loader returns for the
	/// "Reel" and "_Reelstop" compositions, so any inner array read before that call is null.
	/// </summary>
	public AnimatingAEComposition[][][] pAEComps_ReelOverlays;

	public AnimatingAEComposition pAEComp_ReelFrame_AECompData;

	public AnimatingAEComposition pAEComp_BigWin_MWJackpotMeter_AECompData;

	/// <summary>
	/// Seven particle systems in all. The three PropertyHighlight ones receive
	/// ActivateFullOffset(true) and ActivateNewStyleClipping() right after loading.
	/// BigWinMoneyFall, MWRevealBurst and both JackpotSpark systems are kept exactly as
	/// GetNewParticleSystem returns them.
	/// </summary>
	public NewPhantomParticleSystem pParticle_BigWinMoneyFall;

	public NewPhantomParticleSystem pParticle_MWRevealBurst;

	public NewPhantomParticleSystem pParticle_PropertyHighlightFreeParking;

	public NewPhantomParticleSystem pParticle_PropertyHighlightHor;

	public NewPhantomParticleSystem pParticle_PropertyHighlightVert;

	public NewPhantomParticleSystem pParticle_JackpotSpark;

	/// <summary>
	/// Registered with the two-name WrappedAssetData overload. It shares "JackpotSpark" as its
	/// second name with pParticle_JackpotSpark but has "JackpotSparkTwo" as its first.
	/// InitializeAssets asks for each system by its first name, so the two fields come from two
	/// separate registrations.
	/// </summary>
	public NewPhantomParticleSystem pParticle_JackpotSparkTwo;

	/// <summary>
	/// The list created here is replaced in InitializeAssets by the one GetListOfSeamsOptions
	/// returns. A reference taken before then still points at this first list rather than at the
	/// loaded seams.
	/// </summary>
	public PhantomArrayList<PhantomTexture> pList_SeamOptions = new PhantomArrayList<PhantomTexture>();

	/// <summary>
	/// Most single-sample fields are read by their own suffix with "SND_" in front; for example,
	/// pSample_WHEEL_BELL comes from "SND_WHEEL_BELL", the key registered for that file in
	/// InitAssetConfigs. Renaming a key means renaming it in both methods.
	/// </summary>
	public PhantomSample pSample_2X_MULT;

	public PhantomSample pSample_3X_MULT_1;

	public PhantomSample pSample_3X_MULT_2;

	public PhantomSample pSample_3X_MULT_3;

	public PhantomSample pSample_BANGUP7_JACKPOT_END;

	public PhantomSample pSample_BANGUP7_JACKPOT_LOOP;

	public PhantomSample pSample_BILLIN3;

	/// <summary>
	/// Six slots, filled by six GetPhantomSample calls that all use the key "SND_BOARD_AWARD".
	/// InitAssetConfigs registers that file once, so the slot count is set only by the array size
	/// in InitializeAssets.
	/// </summary>
	public PhantomSample[] pSamples_Board_Awards;

	public PhantomSample pSample_BONUS_BANGUP_INTRO;

	public PhantomSample pSample_BONUS_BANGUP_LOOP;

	public PhantomSample pSample_BONUS_INTRO_LOOP_FOR_PICKING;

	public PhantomSample pSample_bonus_lvl_3;

	public PhantomSample pSample_BONUS_MUSIC;

	public PhantomSample pSample_BONUS_MUSIC_END;

	public PhantomSample pSample_BONUS_TRIGGER1;

	public PhantomSample pSample_BONUS_TRIGGER2;

	public PhantomSample pSample_BONUS_TRIGGER3;

	public PhantomSample pSample_BONUS_TRIGGERED;

	public PhantomSample pSample_BONUS_TRIG_TOPBOX_ANIM;

	public PhantomSample pSample_BUTTON_FORWARD;

	public PhantomSample pSample_CHANCE_2ND_PICK;

	public PhantomSample pSample_CHANCE_2nd_PICK_APPEAR;

	public PhantomSample pSample_CHIME10_Single;

	public PhantomSample pSample_CHIME12;

	public PhantomSample pSample_DOG_BARK;

	public PhantomSample pSample_HELPBUT;

	public PhantomSample pSample_HELPEND;

	public PhantomSample pSample_Monopoly3D_Music_v2_INTRO;

	public PhantomSample pSample_Monopoly3D_Music_v2_LOOP;

	public PhantomSample pSample_PICK_AWARD;

	public PhantomSample pSample_SIGSFX16;

	public PhantomSample pSample_SndEvtBangupFastLoop40;

	public PhantomSample pSample_TAKEWIN_BUTTON;

	public PhantomSample pSample_TALLY_MULT_AWARD;

	public PhantomSample pSample_UTILITY_BANGUP_END;

	public PhantomSample pSample_WHEEL_AWARD_HIGH;

	public PhantomSample pSample_WHEEL_AWARD_LOW;

	public PhantomSample pSample_WHEEL_AWARD_MED;

	public PhantomSample pSample_WHEEL_BELL;

	public PhantomSample pSample_WHEEL_BELL1_FINAL;

	public PhantomSample pSample_WHEEL_BELL2_FINAL;

	public PhantomSample pSample_WHEEL_BELL3_FINAL;

	public PhantomSample pSample_WHEEL_BELL4_FINAL;

	public PhantomSample pSample_WHEEL_BELL_LOOP;

	public PhantomSample pSample_WHEEL_BELL_LOOP_END;

	public PhantomSample pSample_WHEEL_CROWD_ANTICIPATION;

	public PhantomSample pSample_WHEEL_CROWD_ANTICIPATION_LONG;

	public PhantomSample pSample_WHEEL_CROWD_ANTICIPATION_LONG_BIGGEST;

	public PhantomSample pSample_WHEEL_LARGE_AWARD_APPLAUSE;

	public PhantomSample pSample_WHEEL_LIGHTS_INTRO;

	public PhantomSample pSample_WHEEL_LIGHTS_LOOP;

	public PhantomSample pSample_WHEEL_MED_AWARD_APPLAUSE;

	public PhantomSample pSample_WHEEL_MUSIC_INTRO;

	public PhantomSample pSample_WHEEL_START_BUTTON;

	public PhantomSample pSample_Intro;

	public PhantomSample pSample_en_US_JACKPOT_1a;

	public PhantomSample pSample_en_US_JACKPOT_1b;

	public PhantomSample pSample_en_US_JACKPOT_1c;

	public PhantomSample pSample_en_US_JACKPOT_1d;

	/// <summary>
	/// Seven speech samples, those whose file names start with 1 through 7. They are stored in that
	/// numeric order even though InitializeAssets adds them one by one between unrelated cues.
	/// </summary>
	public List<PhantomSample> pList_IntroCues;

	/// <summary>
	/// Seven speech samples, in the order 10, 11, 12, 13, 14, 8, 9 by the number at the start of
	/// each file name. Insertion follows the name order used in InitializeAssets, so index 5 holds
	/// the "8_" sample and index 6 the "9_" one.
	/// </summary>
	public List<PhantomSample> pList_PickAWheelCues;

	/// <summary>
	/// Keys 0 to 4, all created empty by the constructor. InitializeAssets gives key 4 five
	/// second-chance lines and keys 0 to 3 four lines each. Those four keys follow the colours
	/// named in the files: 0 dark blue and green, 1 light blue and brown, 2 orange and purple, 3
	/// yellow and red.
	/// </summary>
	public Dictionary<int, List<PhantomSample>> pDict_WheelPickEndCues;

	/// <summary>
	/// Five prompts, files 36 to 40, in that order.
	/// </summary>
	public List<PhantomSample> pList_SpinThatWheelCues;

	/// <summary>
	/// Five lines, files 41 to 45, in that order.
	/// </summary>
	public List<PhantomSample> pList_SpinStartedCues;

	/// <summary>
	/// One speech sample for each key 0 to 22, paired by key with pDict_PropertyTitleTextures. The
	/// indexer throws KeyNotFoundException for any other key, so code holding an unchecked key
	/// should use TryGetValue.
	/// </summary>
	public Dictionary<int, PhantomSample> pDict_PropertyCues;

	/// <summary>
	/// Five lines, files 68 to 72, in numeric order.
	/// </summary>
	public List<PhantomSample> pList_DoubleAwardCues;

	/// <summary>
	/// Four lines, files 73 to 76, in numeric order.
	/// </summary>
	public List<PhantomSample> pList_SecondChanceWaitCues;

	/// <summary>
	/// Two lists keyed true and false, both created by the constructor. After InitializeAssets, the
	/// true list holds files 77 to 81 and the false list files 82 to 86, five each.
	/// </summary>
	public Dictionary<bool, List<PhantomSample>> pDict_SecondChancePickCues;

	/// <summary>
	/// Eleven lines, files 87 to 97, in numeric order.
	/// </summary>
	public List<PhantomSample> pList_OutroCues;

	/// <summary>
	/// Created with the arguments 3 and 22 and shared by both load phases. InitAssetConfigs has it
	/// register its reel compositions, and InitializeAssets has it build the seam texture list and
	/// the reel overlay array. The loader itself is private; its results are exposed through
	/// pList_SeamOptions and pAEComps_ReelOverlays.
	/// </summary>
	private MechanicalReelLoader pMechanicalLoader = new MechanicalReelLoader(3, 22);

	/// <summary>
	/// Both fonts come from the same "Fonts1" source and differ only in their name prefixes,
	/// "JackpotMeterFont_" and "PropertyCardFont_".
	/// </summary>
	public PhantomFont pFont_JackpotMeter;

	public PhantomFont pFont_PropertyCard;

	/// <summary>
	/// These three are set at the very end of InitializeAssets, from the three text assets that
	/// InitAssetConfigs registers last.
	/// </summary>
	public CoordLoader pCoords;

	public MathLoader pMaths;

	public PaylineConfigData pPaylineConfigs;

	/// <summary>
	/// Passes the atlas to the base as an ILoader. The constructor then allocates every cue list
	/// and dictionary itself, because InitializeAssets never creates them. It only calls Add or
	/// reads through indexers, and Add on an unallocated list field would throw
	/// NullReferenceException.
	/// </summary>
	public MonopolyWheelLuxuryDiamondsAssetMap(Atlas atlas) : base((ILoader)atlas) {
		pDict_PropertyTitleTextures = new Dictionary<int, PhantomTexture>();
		pList_IntroCues = new List<PhantomSample>();
		pList_PickAWheelCues = new List<PhantomSample>();
		pDict_WheelPickEndCues = new Dictionary<int, List<PhantomSample>>();
		pList_SpinThatWheelCues = new List<PhantomSample>();
		pList_SpinStartedCues = new List<PhantomSample>();
		pDict_PropertyCues = new Dictionary<int, PhantomSample>();
		pList_SecondChanceWaitCues = new List<PhantomSample>();
		pList_OutroCues = new List<PhantomSample>();
		pList_DoubleAwardCues = new List<PhantomSample>();
		pDict_SecondChancePickCues = new Dictionary<bool, List<PhantomSample>>();
		// Both bool keys have to exist before InitializeAssets runs, because it reaches the lists
		// with pDict_SecondChancePickCues[true] and [false]. A Dictionary indexer read throws
		// KeyNotFoundException rather than adding a missing key.
		pDict_SecondChancePickCues.Add(true, new List<PhantomSample>());
		pDict_SecondChancePickCues.Add(false, new List<PhantomSample>());
		pAEComps_ReelOverlays = new AnimatingAEComposition[3][][];
		// Keys go in as 0, 3, 2, 1, 4. Dictionary promises no enumeration order, so code that
		// needs the colour groups in key order should look each key up rather than iterate the
		// map.
		pDict_WheelPickEndCues.Add(0, new List<PhantomSample>());
		pDict_WheelPickEndCues.Add(3, new List<PhantomSample>());
		pDict_WheelPickEndCues.Add(2, new List<PhantomSample>());
		pDict_WheelPickEndCues.Add(1, new List<PhantomSample>());
		pDict_WheelPickEndCues.Add(4, new List<PhantomSample>());
	}

	/// <summary>
	/// Assembles one AssetConfig for the game's bundle and lists every file it must supply.
	/// Particle systems and compositions go in as WrappedAssetData with their runtime type, sounds
	/// and text go in as AssetData with an AssetType, and the reel compositions go in through the
	/// private loader. Each AddFileToLoad call receives its own new object, so reassigning the two
	/// local variables does not alter entries already added.
	/// </summary>
	protected override void InitAssetConfigs() {
		base.InitAssetConfigs();
		AssetConfig assetConfig = new AssetConfig("MonopolyWheelLuxuryDiamonds.unity3d");
		// No single image is added with AddFileToLoad in this method, so the texture names
		// InitializeAssets reads, such as "Wheel" or "SpinButton01", arrive through these helper
		// calls or the base config. Each call passes a name stem and a count to AssetMapHelper.
		AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 4);
		AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 2);
		AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Fonts", 1);
		// Particle entries take only a name and a type, with no view size, unlike the composition
		// entries further down.
		WrappedAssetData wrappedAssetData = new WrappedAssetData("BigWinMoneyFall", typeof(NewPhantomParticleSystem));
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("MWRevealBurst", typeof(NewPhantomParticleSystem));
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("PropertyHighlightFreeParking", typeof(NewPhantomParticleSystem));
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("PropertyHighlightHor", typeof(NewPhantomParticleSystem));
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("PropertyHighlightVert", typeof(NewPhantomParticleSystem));
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("JackpotSpark", "JackpotSpark", typeof(NewPhantomParticleSystem));
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("JackpotSparkTwo", "JackpotSpark", typeof(NewPhantomParticleSystem));
		assetConfig.AddFileToLoad(wrappedAssetData);
		// Every composition registered in this method passes the inherited viewWidth and
		// viewHeight, and the reel loader call below is handed the same pair. A new composition
		// entry should follow the same pattern.
		wrappedAssetData = new WrappedAssetData("Bkg_BaseReelPLate_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("Bkg_BonusReelPlate_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("BonusReelPlate_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("BonusTransition_Transition_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("Bonus_GreenOverlayFadeIn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("Bonus_MWBoard_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("Bonus_PickWheel_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("Bonus_PressToSpinWheelAECompData_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("Bonus_ScottyTheDog_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("Bonus_SecondChancePickGlow_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("Bonus_WheelBonusDropIn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("Bonus_WheelGlow_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("Bonus_WheelToCardTrans_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("Help_Help1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("Help_Help2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("Help_Help3_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("Help_Help4_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("Help_Help5_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("Reelframe_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		wrappedAssetData = new WrappedAssetData("BigWin_MWJackpotMeter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
		assetConfig.AddFileToLoad(wrappedAssetData);
		// Uses the stem "Reel" and the suffix "_Reelstop". GetMechOverlays in InitializeAssets is
		// called with the identical pair, so keep the two pairs the same when changing either one.
		pMechanicalLoader.AddAecompFilesToBeLoadedToAssetBundle(assetConfig, viewWidth, viewHeight, "Reel", "_Reelstop");
		// Audio entries take a lookup key, the file name and AssetType.Audio. Each key is the file
		// name with "SND_" in front, and InitializeAssets asks for samples by that prefixed key.
		// For example, this entry becomes pSample_2X_MULT through GetPhantomSample("SND_2X_MULT").
		AssetData assetData = new AssetData("SND_2X_MULT", "2X_MULT", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_3X_MULT_1", "3X_MULT_1", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_3X_MULT_2", "3X_MULT_2", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_3X_MULT_3", "3X_MULT_3", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_BANGUP7_JACKPOT_END", "BANGUP7_JACKPOT_END", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_BANGUP7_JACKPOT_LOOP", "BANGUP7_JACKPOT_LOOP", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_BILLIN3", "BILLIN3", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_BOARD_AWARD", "BOARD_AWARD", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_BONUS_BANGUP_INTRO", "BONUS_BANGUP_INTRO", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_BONUS_BANGUP_LOOP", "BONUS_BANGUP_LOOP", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_BONUS_INTRO_LOOP_FOR_PICKING", "BONUS_INTRO_LOOP_FOR_PICKING", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_bonus_lvl_3", "bonus_lvl_3", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_BONUS_MUSIC", "BONUS_MUSIC", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_BONUS_MUSIC_END", "BONUS_MUSIC_END", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_BONUS_TRIGGER1", "BONUS_TRIGGER1", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_BONUS_TRIGGER2", "BONUS_TRIGGER2", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_BONUS_TRIGGER3", "BONUS_TRIGGER3", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_BONUS_TRIGGERED", "BONUS_TRIGGERED", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_BONUS_TRIG_TOPBOX_ANIM", "BONUS_TRIG_TOPBOX_ANIM", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_BUTTON_FORWARD", "BUTTON_FORWARD", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_CHANCE_2ND_PICK", "CHANCE_2ND_PICK", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_CHANCE_2nd_PICK_APPEAR", "CHANCE_2nd_PICK_APPEAR", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_CHIME10_Single", "CHIME10_Single", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_CHIME12", "CHIME12", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_DOG_BARK", "DOG_BARK", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_HELPBUT", "HELPBUT", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_HELPEND", "HELPEND", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_Monopoly3D_Music_v2_INTRO", "Monopoly3D_Music_v2_INTRO", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_Monopoly3D_Music_v2_LOOP", "Monopoly3D_Music_v2_LOOP", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_PICK_AWARD", "PICK_AWARD", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_SIGSFX16", "SIGSFX16", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_SndEvtBangupFastLoop40", "SndEvtBangupFastLoop40", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_TAKEWIN_BUTTON", "TAKEWIN_BUTTON", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_TALLY_MULT_AWARD", "TALLY_MULT_AWARD", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_UTILITY_BANGUP_END", "UTILITY_BANGUP_END", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_AWARD_HIGH", "WHEEL_AWARD_HIGH", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_AWARD_LOW", "WHEEL_AWARD_LOW", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_AWARD_MED", "WHEEL_AWARD_MED", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_BELL", "WHEEL_BELL", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_BELL1_FINAL", "WHEEL_BELL1_FINAL", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_BELL2_FINAL", "WHEEL_BELL2_FINAL", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_BELL3_FINAL", "WHEEL_BELL3_FINAL", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_BELL4_FINAL", "WHEEL_BELL4_FINAL", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_BELL_LOOP", "WHEEL_BELL_LOOP", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_BELL_LOOP_END", "WHEEL_BELL_LOOP_END", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_CROWD_ANTICIPATION", "WHEEL_CROWD_ANTICIPATION", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_CROWD_ANTICIPATION_LONG", "WHEEL_CROWD_ANTICIPATION_LONG", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_CROWD_ANTICIPATION_LONG_BIGGEST", "WHEEL_CROWD_ANTICIPATION_LONG_BIGGEST", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_LARGE_AWARD_APPLAUSE", "WHEEL_LARGE_AWARD_APPLAUSE", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_LIGHTS_INTRO", "WHEEL_LIGHTS_INTRO", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_LIGHTS_LOOP", "WHEEL_LIGHTS_LOOP", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_MED_AWARD_APPLAUSE", "WHEEL_MED_AWARD_APPLAUSE", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_MUSIC_INTRO", "WHEEL_MUSIC_INTRO", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_WHEEL_START_BUTTON", "WHEEL_START_BUTTON", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		// From here on, the speech files are listed in ordinal string order of their names. That
		// puts "10_" to "19_" before "1_", and places "2_" between "29_" and "30_".
		// InitializeAssets fetches them in the same order, which is why its cue lists are filled
		// out of numeric sequence.
		assetData = new AssetData("SND_10_SPCH_PickAWheelSeeProp", "10_SPCH_PickAWheelSeeProp", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_11_SPCH_TouchOneWheelToPutHousesOnProperties", "11_SPCH_TouchOneWheelToPutHousesOnProperties", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_12_SPCH_YouKnowWhatTheDeals", "12_SPCH_YouKnowWhatTheDeals", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_13_SPCH_LetsBuildSomeHouses", "13_SPCH_LetsBuildSomeHouses", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_14_SPCH_ThosePropertiesAreWorthMore", "14_SPCH_ThosePropertiesAreWorthMore", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_15_SPCH_SecondChanceWeWillSaveThatOne", "15_SPCH_SecondChanceWeWillSaveThatOne", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_16_SPCH_SecondChanceLetsHopeYouDontNeedIt", "16_SPCH_SecondChanceLetsHopeYouDontNeedIt", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_17_SPCH_SecondChanceJustInCase", "17_SPCH_SecondChanceJustInCase", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_18_SPCH_SecondChanceInCaseYouThinkYouCanDoBetter", "18_SPCH_SecondChanceInCaseYouThinkYouCanDoBetter", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_19_SPCH_SecondChanceItsAlwaysGoodToHaveBackup", "19_SPCH_SecondChanceItsAlwaysGoodToHaveBackup", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_1_SPCH_ItsTheMonoWheel", "1_SPCH_ItsTheMonoWheel", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_20_SPCH_2xOnAllLightBlueBrownWedges", "20_SPCH_2xOnAllLightBlueBrownWedges", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_21_SPCH_DoubleAllLightBlueAndBrownPays", "21_SPCH_DoubleAllLightBlueAndBrownPays", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_22_SPCH_2xLightBlueAndBrownWheelWedges", "22_SPCH_2xLightBlueAndBrownWheelWedges", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_23_SPCH_AllLightBlueAndBrownPropertiesPayDouble", "23_SPCH_AllLightBlueAndBrownPropertiesPayDouble", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_24_SPCH_2xHousesOnAllOrangeAndPurpleWedges", "24_SPCH_2xHousesOnAllOrangeAndPurpleWedges", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_25_SPCH_DoubleAllOrangeAndPurplePropertyPays", "25_SPCH_DoubleAllOrangeAndPurplePropertyPays", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_26_SPCH_2xOrangePurpleWheelWedges", "26_SPCH_2xOrangePurpleWheelWedges", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_27_SPCH_AllOrangePurplePropsPayDouble", "27_SPCH_AllOrangePurplePropsPayDouble", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_28_SPCH_2xHousesOnAllYellowRedWedges", "28_SPCH_2xHousesOnAllYellowRedWedges", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_29_SPCH_DoubleAllYellowRedPropPays", "29_SPCH_DoubleAllYellowRedPropPays", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_2_SPCH_LetsPlayTheMonoWheel", "2_SPCH_LetsPlayTheMonoWheel", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_30_SPCH_2xAllYellowRedWheelWedges", "30_SPCH_2xAllYellowRedWheelWedges", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_31_SPCH_AllYellowRedPropsPayDouble", "31_SPCH_AllYellowRedPropsPayDouble", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_32_SPCH_2xHousesDarkBlueGreenWedges", "32_SPCH_2xHousesDarkBlueGreenWedges", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_33_SPCH_DoubleAllDarkBlueAndGreen", "33_SPCH_DoubleAllDarkBlueAndGreen", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_34_SPCH_2xDarkBlueAndGreenWheelWedges", "34_SPCH_2xDarkBlueAndGreenWheelWedges", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_35_SPCH_AllDarkBlueAndGreenPayDouble", "35_SPCH_AllDarkBlueAndGreenPayDouble", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_36_SPCH_NowSpinThatWheel", "36_SPCH_NowSpinThatWheel", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_37_SPCH_GoAheadGiveThatWheelASpin", "37_SPCH_GoAheadGiveThatWheelASpin", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_38_SPCH_PressTheButtonToGetTheWheelSpinning", "38_SPCH_PressTheButtonToGetTheWheelSpinning", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_39_SPCH_GoAheadAndGiveHerASpin", "39_SPCH_GoAheadAndGiveHerASpin", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_3_SPCH_ItsTimeToPlayMonoWheel", "3_SPCH_ItsTimeToPlayMonoWheel", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_40_SPCH_SpinThatWheelLetsSeeWhatYouGot", "40_SPCH_SpinThatWheelLetsSeeWhatYouGot", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_41_SPCH_RoundAndRoundSheGoes", "41_SPCH_RoundAndRoundSheGoes", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_42_SPCH_WhenTheWheelIsASpinningYoureAWinnin", "42_SPCH_WhenTheWheelIsASpinningYoureAWinnin", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_43_SPCH_UpUpAndAround", "43_SPCH_UpUpAndAround", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_44_SPCH_SpinBabySpin", "44_SPCH_SpinBabySpin", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_45_SPCH_SpinSpinSpinWinWinWin", "45_SPCH_SpinSpinSpinWinWinWin", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_46_SPCH_AtlanticAve", "46_SPCH_AtlanticAve", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_47_SPCH_BalticAve", "47_SPCH_BalticAve", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_48_SPCH_BoardWalk", "48_SPCH_BoardWalk", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_49_SPCH_ConnecticutAve", "49_SPCH_ConnecticutAve", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_4_SPCH_MonoWheel", "4_SPCH_MonoWheel", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_50_SPCH_IllinoisAve", "50_SPCH_IllinoisAve", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_51_SPCH_IndianaAve", "51_SPCH_IndianaAve", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_52_SPCH_KentuckyAve", "52_SPCH_KentuckyAve", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_53_SPCH_MarvinGardens", "53_SPCH_MarvinGardens", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_54_SPCH_MediterraneanAve", "54_SPCH_MediterraneanAve", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_55_SPCH_NewYorkAve", "55_SPCH_NewYorkAve", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_56_SPCH_NorthCarolinaAve", "56_SPCH_NorthCarolinaAve", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_57_SPCH_OrientalAve", "57_SPCH_OrientalAve", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_58_SPCH_PacificAve", "58_SPCH_PacificAve", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_59_SPCH_ParkPlace", "59_SPCH_ParkPlace", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_5_SPCH_AnotherSpinMonoWheel", "5_SPCH_AnotherSpinMonoWheel", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_60_SPCH_PennsylvaniaAve", "60_SPCH_PennsylvaniaAve", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_61_SPCH_SaintCharlesPlace", "61_SPCH_SaintCharlesPlace", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_62_SPCH_SaintJamesPlace", "62_SPCH_SaintJamesPlace", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_63_SPCH_StateAve", "63_SPCH_StateAve", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_64_SPCH_TennesseeAve", "64_SPCH_TennesseeAve", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_65_SPCH_VentnoreAve", "65_SPCH_VentnoreAve", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_66_SPCH_VirginiaAve", "66_SPCH_VirginiaAve", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_67_SPCH_FreeParking", "67_SPCH_FreeParking", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_68_SPCH_LetsDoubleThatProperty", "68_SPCH_LetsDoubleThatProperty", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_69_SPCH_DoubleWin", "69_SPCH_DoubleWin", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_6_SPCH_TimeDealMonoWheel", "6_SPCH_TimeDealMonoWheel", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_70_SPCH_NiceTheresAHouseOnThatProperty", "70_SPCH_NiceTheresAHouseOnThatProperty", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_71_SPCH_Double", "71_SPCH_Double", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_72_SPCH_LuckyYouDoubleWin", "72_SPCH_LuckyYouDoubleWin", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_73_SPCH_2ndChanceTakeYourWinAndTryAgain", "73_SPCH_2ndChanceTakeYourWinAndTryAgain", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_74_SPCH_2ndChanceYouThinkYouCanDoBetterThenThat", "74_SPCH_2ndChanceYouThinkYouCanDoBetterThenThat", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_75_SPCH_2ndChanceWhatToDo", "75_SPCH_2ndChanceWhatToDo", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_76_SPCH_2ndChanceWillYouTakeWhatYouGot", "76_SPCH_2ndChanceWillYouTakeWhatYouGot", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_77_SPCH_LetsTryThatAgain", "77_SPCH_LetsTryThatAgain", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_78_SPCH_OnceMoreToTheWheel", "78_SPCH_OnceMoreToTheWheel", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_79_SPCH_IKnowYouCanDoBetter", "79_SPCH_IKnowYouCanDoBetter", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_7_SPCH_ItsGoTimeMonoWheel", "7_SPCH_ItsGoTimeMonoWheel", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_80_SPCH_ComeOnBigWinIKnowYoureUpThere", "80_SPCH_ComeOnBigWinIKnowYoureUpThere", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_81_SPCH_IShowedYouTheDealYoureSpinninTheWheel", "81_SPCH_IShowedYouTheDealYoureSpinninTheWheel", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_82_SPCH_AWinInTheHandIsWorthTwoInTheBush", "82_SPCH_AWinInTheHandIsWorthTwoInTheBush", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_83_SPCH_IThinkYouveMadeTheRightChoice", "83_SPCH_IThinkYouveMadeTheRightChoice", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_84_SPCH_SometimesItsBetterNotToPushYourLuck", "84_SPCH_SometimesItsBetterNotToPushYourLuck", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_85_SPCH_LooksLikeYouKnowADealWhenYOuSeeOne", "85_SPCH_LooksLikeYouKnowADealWhenYOuSeeOne", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_86_SPCH_WhenYourRightYoureRight", "86_SPCH_WhenYourRightYoureRight", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_87_SPCH_NowThatWasAWheelOfAGoodTime", "87_SPCH_NowThatWasAWheelOfAGoodTime", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_88_SPCH_MonopolyWheelWhereBigWinsAreJustAroundTheCorner", "88_SPCH_MonopolyWheelWhereBigWinsAreJustAroundTheCorner", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_89_SPCH_WithAllThatWinningIHopeYoureNotTooDizzy", "89_SPCH_WithAllThatWinningIHopeYoureNotTooDizzy", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_8_SPCH_PickWheelAnyWheel", "8_SPCH_PickWheelAnyWheel", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_90_SPCH_WheelingAndDealingItsAllPartOfTheGame", "90_SPCH_WheelingAndDealingItsAllPartOfTheGame", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_91_SPCH_ComeBackAroundAnytime", "91_SPCH_ComeBackAroundAnytime", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_92_SPCH_FromReelsToWheels", "92_SPCH_FromReelsToWheels", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_93_SPCH_YouGotToSpinTheReels", "93_SPCH_YouGotToSpinTheReels", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_94_SPCH_MonopolyWheel", "94_SPCH_MonopolyWheel", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_95_SPCH_WheelingAndDealingAreJustPartOfTheGame", "95_SPCH_WheelingAndDealingAreJustPartOfTheGame", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_96_SPCH_ExcitementAPlenty", "96_SPCH_ExcitementAPlenty", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_97_SPCH_BigWinsAwaitAroundEveryCorner", "97_SPCH_BigWinsAwaitAroundEveryCorner", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_98_SPCH_VermontAvenue", "98_SPCH_VermontAvenue", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_9_SPCH_GoAheadPickWheel", "9_SPCH_GoAheadPickWheel", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		// These four keep "en_US_" in both key and file name, and the pSample_en_US_JACKPOT fields
		// are read with the matching full keys.
		assetData = new AssetData("SND_en_US_JACKPOT_1a", "en_US_JACKPOT_1a", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_en_US_JACKPOT_1b", "en_US_JACKPOT_1b", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_en_US_JACKPOT_1c", "en_US_JACKPOT_1c", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("SND_en_US_JACKPOT_1d", "en_US_JACKPOT_1d", AssetType.Audio);
		assetConfig.AddFileToLoad(assetData);
		// Text entries use the two-argument AssetData form, so one name serves as both file and
		// key. InitializeAssets passes these same three strings to GetMathLoader, GetCoordLoader
		// and GetTextAsset.
		assetData = new AssetData("MonopolyWheelLuxuryDiamonds96", AssetType.Text);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("MonopolyWheelUnityScreenCoords", AssetType.Text);
		assetConfig.AddFileToLoad(assetData);
		assetData = new AssetData("MonopolyLuxuryDiamonds_PaylineConfig", AssetType.Text);
		assetConfig.AddFileToLoad(assetData);
		// The config joins the inherited assetConfigs list only here, after all its entries are in
		// place, so this method never adds a half-filled config to that list.
		assetConfigs.Add(assetConfig);
	}

	/// <summary>
	/// Turns the registered names into field values in a fixed sequence: textures and tile
	/// animations, particle systems, compositions with their loop flags, seam and overlay data from
	/// the reel loader, sounds and speech cues, and then fonts and the three text-backed objects. A
	/// second call on the same instance throws ArgumentException at the first Add to
	/// pDict_PropertyTitleTextures, with key 0, because the keys from the first call are still
	/// there.
	/// </summary>
	protected override void InitializeAssets() {
		base.InitializeAssets();
		// This builds 30 frame names. clapFrames.Length below sets the last frame of the clap
		// animation, so changing the count here also changes that animation.
		string[] clapFrames = AssetMapHelper.CreateStringArrayForAsset("MrMonClap_", 30);
		// The order of this array is the symbol index used everywhere: it sets the tile order in
		// symbolTileMap and each slot of pAnims_Symbols. "SymbolF" sits at 5 ahead of "SymbolE" at
		// 6, so reordering or inserting a name shifts every later symbol's index.
		string[] symbolNames = new string[12]
		{
			"SymbolWild", "SymbolA", "SymbolB", "SymbolC", "SymbolD", "SymbolF", "SymbolE", "SymbolBBonus", "SymbolCBonus", "SymbolDBonus",
			"SymbolEBonus", "BlankSymbol"
		};
		// Keys do not follow name order: 0 is "PropertyStatesAve", 1 is "PropertyFreeParking" and
		// 22 is "PropertyNewYorkAve". pDict_PropertyCues uses the matching key for each property's
		// speech; for example, key 6 holds "PropertyAtlanticAve" here and
		// "SND_46_SPCH_AtlanticAve" there. Changing a key here therefore means changing it there
		// too.
		pDict_PropertyTitleTextures.Add(0, GetPhantomTextureFromJSON("PropertyStatesAve"));
		pDict_PropertyTitleTextures.Add(6, GetPhantomTextureFromJSON("PropertyAtlanticAve"));
		pDict_PropertyTitleTextures.Add(21, GetPhantomTextureFromJSON("PropertyBalticAve"));
		pDict_PropertyTitleTextures.Add(8, GetPhantomTextureFromJSON("PropertyCardBoardWalk"));
		pDict_PropertyTitleTextures.Add(9, GetPhantomTextureFromJSON("PropertyCardMedAve"));
		pDict_PropertyTitleTextures.Add(15, GetPhantomTextureFromJSON("PropertyConnAve"));
		pDict_PropertyTitleTextures.Add(10, GetPhantomTextureFromJSON("PropertyIllAve"));
		pDict_PropertyTitleTextures.Add(18, GetPhantomTextureFromJSON("PropertyIndianaAve"));
		pDict_PropertyTitleTextures.Add(3, GetPhantomTextureFromJSON("PropertyKentAve"));
		pDict_PropertyTitleTextures.Add(13, GetPhantomTextureFromJSON("PropertyMarvinGardens"));
		pDict_PropertyTitleTextures.Add(22, GetPhantomTextureFromJSON("PropertyNewYorkAve"));
		pDict_PropertyTitleTextures.Add(11, GetPhantomTextureFromJSON("PropertyNorthCarolinaAve"));
		pDict_PropertyTitleTextures.Add(2, GetPhantomTextureFromJSON("PropertyOrientalAve"));
		pDict_PropertyTitleTextures.Add(4, GetPhantomTextureFromJSON("PropertyPacAve"));
		pDict_PropertyTitleTextures.Add(16, GetPhantomTextureFromJSON("PropertyParkPlace"));
		pDict_PropertyTitleTextures.Add(20, GetPhantomTextureFromJSON("PropertyPennAve"));
		pDict_PropertyTitleTextures.Add(17, GetPhantomTextureFromJSON("PropertyStCharles"));
		pDict_PropertyTitleTextures.Add(14, GetPhantomTextureFromJSON("PropertyStJames"));
		pDict_PropertyTitleTextures.Add(5, GetPhantomTextureFromJSON("PropertyTennAve"));
		pDict_PropertyTitleTextures.Add(19, GetPhantomTextureFromJSON("PropertyVentnorAve"));
		pDict_PropertyTitleTextures.Add(7, GetPhantomTextureFromJSON("PropertyVermontAve"));
		pDict_PropertyTitleTextures.Add(12, GetPhantomTextureFromJSON("PropertyVirginiaAve"));
		pDict_PropertyTitleTextures.Add(1, GetPhantomTextureFromJSON("PropertyFreeParking"));
		pTexture_PropertyFreeParking = GetPhantomTextureFromJSON("PropertyFreeParking");
		pTexture_AE_CurvedRotatingCircle = GetPhantomTextureFromJSON("AE_CurvedRotatingCircle");
		pTexture_AE_MultiplierHotel = GetPhantomTextureFromJSON("AE_MultiplierHotel");
		pTexture_AE_TransReelPlate = GetPhantomTextureFromJSON("AE_TransReelPlate");
		pTexture_BestOptionLeft = GetPhantomTextureFromJSON("BestOptionLeft");
		pTexture_BestOptionRight = GetPhantomTextureFromJSON("BestOptionRight");
		pTexture_BlackUnderlay = GetPhantomTextureFromJSON("BlackUnderlay");
		pTexture_BonusReelPlate = GetPhantomTextureFromJSON("BonusReelPlate");
		pTexture_BSReelPlate = GetPhantomTextureFromJSON("BSReelPlate");
		pTexture_HelpBkgBlue = GetPhantomTextureFromJSON("HelpBkgBlue");
		pTexture_HelpBkgBottom = GetPhantomTextureFromJSON("HelpBkgBottom");
		pTexture_HelpBkgCornerBottomLeft = GetPhantomTextureFromJSON("HelpBkgCornerBottomLeft");
		pTexture_HelpBkgCornerBottomRight = GetPhantomTextureFromJSON("HelpBkgCornerBottomRight");
		pTexture_HelpBkgCornerTopLeft = GetPhantomTextureFromJSON("HelpBkgCornerTopLeft");
		pTexture_HelpBkgCornerTopRight = GetPhantomTextureFromJSON("HelpBkgCornerTopRight");
		pTexture_HelpBkgSdLeft = GetPhantomTextureFromJSON("HelpBkgSdLeft");
		pTexture_HelpBkgSdRight = GetPhantomTextureFromJSON("HelpBkgSdRight");
		pTexture_HelpBkgTop = GetPhantomTextureFromJSON("HelpBkgTop");
		pTexture_MWBoard = GetPhantomTextureFromJSON("MWBoard");
		pTexture_MWBoardGreenOverlay = GetPhantomTextureFromJSON("MWBoardGreenOverlay");
		pTexture_PickCard_Chance = GetPhantomTextureFromJSON("PickCard_Chance");
		pTexture_PickCard_ChanceGrey = GetPhantomTextureFromJSON("PickCard_ChanceGrey");
		pTexture_PickCard_DarkBlueGreen = GetPhantomTextureFromJSON("PickCard_DarkBlueGreen");
		pTexture_PickCard_DarkBlueGreenGrey = GetPhantomTextureFromJSON("PickCard_DarkBlueGreenGrey");
		pTexture_PickCard_LightBlueBrown = GetPhantomTextureFromJSON("PickCard_LightBlueBrown");
		pTexture_PickCard_LightBlueBrownGrey = GetPhantomTextureFromJSON("PickCard_LightBlueBrownGrey");
		pTexture_PickCard_OrangePurple = GetPhantomTextureFromJSON("PickCard_OrangePurple");
		pTexture_PickCard_OrangePurpleGrey = GetPhantomTextureFromJSON("PickCard_OrangePurpleGrey");
		pTexture_PickCard_Yellowred = GetPhantomTextureFromJSON("PickCard_Yellowred");
		pTexture_PickCard_YellowredGrey = GetPhantomTextureFromJSON("PickCard_YellowredGrey");
		pTexture_PressButtonText = GetPhantomTextureFromJSON("PressButtonText");
		pTexture_PropertyBase = GetPhantomTextureFromJSON("PropertyBase");
		pTexture_PropertyFreeParking = GetPhantomTextureFromJSON("PropertyFreeParking");
		pTexture_SmallWheel = GetPhantomTextureFromJSON("SmallWheel");
		pTexture_SmallWheelGlow = GetPhantomTextureFromJSON("SmallWheelGlow");
		pTexture_AE_PickWheel = GetPhantomTextureFromJSON("AE_PickWheel");
		pTexture_AE_PickWheelGlow = GetPhantomTextureFromJSON("AE_PickWheelGlow");
		pTexture_spin_button = GetPhantomTextureFromJSON("spin_button");
		pTexture_SpinButton01 = GetPhantomTextureFromJSON("SpinButton01");
		pTexture_SpinButton02 = GetPhantomTextureFromJSON("SpinButton02");
		pTexture_Streak = GetPhantomTextureFromJSON("Streak");
		pTexture_Wheel = GetPhantomTextureFromJSON("Wheel");
		pTexture_WheelPointer = GetPhantomTextureFromJSON("WheelPointer");
		pTexture_AE_CurvedRotatingCircle = GetPhantomTextureFromJSON("AE_CurvedRotatingCircle");
		pTexture_SymbolDim = GetPhantomTextureFromJSON("SymbolDimmer");
		// Each tile map is built from a name array, so tile i of symbolTileMap is symbolNames[i]
		// and frame i of clapTileMap is clapFrames[i].
		PhantomTileMap symbolTileMap = GetPhantomTileMap(symbolNames);
		PhantomTileMap clapTileMap = GetPhantomTileMap(clapFrames);
		// This plays frames 0 to clapFrames.Length - 1, which is 0 to 29 for 30 names.
		pAnim_MrMon = new AnimatingTileMap(clapTileMap, clapTileMap, 0, 0, clapFrames.Length - 1, 16f);
		pAnims_Symbols = new AnimatingTileMap[symbolNames.Length];
		// All three frame arguments are i, where the clap animation passes 0, 0 and its last
		// frame. Each entry therefore covers tile i alone and never advances; for example, i = 11
		// gives a still "BlankSymbol".
		for (int i = 0; i < symbolNames.Length; i++) {
			pAnims_Symbols[i] = new AnimatingTileMap(symbolTileMap, symbolTileMap, i, i, i, 16f);
		}

		pParticle_JackpotSpark = GetNewParticleSystem("JackpotSpark");
		pParticle_JackpotSparkTwo = GetNewParticleSystem("JackpotSparkTwo");
		pParticle_BigWinMoneyFall = GetNewParticleSystem("BigWinMoneyFall");
		pParticle_MWRevealBurst = GetNewParticleSystem("MWRevealBurst");
		pParticle_PropertyHighlightFreeParking = GetNewParticleSystem("PropertyHighlightFreeParking");
		// ActivateFullOffset(true) and then ActivateNewStyleClipping() are applied to each
		// highlight system right after its fetch, before the next system is loaded. A new
		// highlight system added here would need both calls to match the other two.
		pParticle_PropertyHighlightFreeParking.ActivateFullOffset(true);
		pParticle_PropertyHighlightFreeParking.ActivateNewStyleClipping();
		pParticle_PropertyHighlightHor = GetNewParticleSystem("PropertyHighlightHor");
		pParticle_PropertyHighlightHor.ActivateFullOffset(true);
		pParticle_PropertyHighlightHor.ActivateNewStyleClipping();
		pParticle_PropertyHighlightVert = GetNewParticleSystem("PropertyHighlightVert");
		pParticle_PropertyHighlightVert.ActivateFullOffset(true);
		pParticle_PropertyHighlightVert.ActivateNewStyleClipping();
		pAEComp_BigWin_MWJackpotMeter_AECompData = GetAeComposition("BigWin_MWJackpotMeter_AECompData");
		pAEComp_Bkg_BaseReelPLate_AECompData = GetAeComposition("Bkg_BaseReelPLate_AECompData");
		pAEComp_Bkg_BonusReelPlate_AECompData = GetAeComposition("Bkg_BonusReelPlate_AECompData");
		pAEComp_BonusReelPlate_AECompData = GetAeComposition("BonusReelPlate_AECompData");
		pAEComp_BonusTransition_Transition_AECompData = GetAeComposition("BonusTransition_Transition_AECompData");
		pAEComp_Bonus_GreenOverlayFadeIn_AECompData = GetAeComposition("Bonus_GreenOverlayFadeIn_AECompData");
		pAEComp_Bonus_MWBoard_AECompData = GetAeComposition("Bonus_MWBoard_AECompData");
		pAEComp_Bonus_PickWheel_AECompData = GetAeComposition("Bonus_PickWheel_AECompData");
		pAEComp_Bonus_PressToSpinWheelAECompData_AECompData = GetAeComposition("Bonus_PressToSpinWheelAECompData_AECompData");
		// Four compositions get SetLoopFlag(true) right after their fetch: PressToSpinWheel,
		// ScottyTheDog, SecondChancePickGlow and WheelGlow. No other composition in this method
		// has its loop flag set, so the rest keep whatever setting GetAeComposition gives them.
		pAEComp_Bonus_PressToSpinWheelAECompData_AECompData.SetLoopFlag(true);
		pAEComp_Bonus_ScottyTheDog_AECompData = GetAeComposition("Bonus_ScottyTheDog_AECompData");
		pAEComp_Bonus_ScottyTheDog_AECompData.SetLoopFlag(true);
		pAEComp_Bonus_SecondChancePickGlow_AECompData = GetAeComposition("Bonus_SecondChancePickGlow_AECompData");
		pAEComp_Bonus_SecondChancePickGlow_AECompData.SetLoopFlag(true);
		pAEComp_Bonus_WheelBonusDropIn_AECompData = GetAeComposition("Bonus_WheelBonusDropIn_AECompData");
		pAEComp_Bonus_WheelGlow_AECompData = GetAeComposition("Bonus_WheelGlow_AECompData");
		pAEComp_Bonus_WheelGlow_AECompData.SetLoopFlag(true);
		pAEComp_Bonus_WheelToCardTrans_AECompData = GetAeComposition("Bonus_WheelToCardTrans_AECompData");
		pAEComp_ReelFrame_AECompData = GetAeComposition("Reelframe_AECompData");
		// The array is sized here to four, and the fetched compositions go into slots 0 to 3 in
		// the order written below.
		pAEComps_HelpPages = new AnimatingAEComposition[4];
		pAEComps_HelpPages[0] = GetAeComposition("Help_Help1_AECompData");
		pAEComps_HelpPages[1] = GetAeComposition("Help_Help2_AECompData");
		pAEComps_HelpPages[2] = GetAeComposition("Help_Help3_AECompData");
		pAEComps_HelpPages[3] = GetAeComposition("Help_Help5_AECompData");
		// Hands the loader GetPhantomTextureFromJSON as a delegate, together with "Seam0", an
		// empty string and 8, so the loader fetches its own textures through this map. This call
		// comes before GetListOfSeamsOptions on the next line, which supplies the list stored in
		// pList_SeamOptions.
		pMechanicalLoader.SetListOfSeamOptions(GetPhantomTextureFromJSON, "Seam0", string.Empty, 8);
		pList_SeamOptions = pMechanicalLoader.GetListOfSeamsOptions();
		// Passes GetAeComposition as a delegate, with the same "Reel" and "_Reelstop" pair used at
		// registration. The returned three-level array replaces the one the constructor allocated.
		pAEComps_ReelOverlays = pMechanicalLoader.GetMechOverlays(GetAeComposition, "Reel", "_Reelstop");
		pSample_2X_MULT = GetPhantomSample("SND_2X_MULT");
		pSample_3X_MULT_1 = GetPhantomSample("SND_3X_MULT_1");
		pSample_3X_MULT_2 = GetPhantomSample("SND_3X_MULT_2");
		pSample_3X_MULT_3 = GetPhantomSample("SND_3X_MULT_3");
		pSample_BANGUP7_JACKPOT_END = GetPhantomSample("SND_BANGUP7_JACKPOT_END");
		pSample_BANGUP7_JACKPOT_LOOP = GetPhantomSample("SND_BANGUP7_JACKPOT_LOOP");
		pSample_BILLIN3 = GetPhantomSample("SND_BILLIN3");
		// The array length is the only place the count of six is set, and each slot gets its own
		// GetPhantomSample result for the shared key.
		pSamples_Board_Awards = new PhantomSample[6];
		for (int i = 0; i < pSamples_Board_Awards.Length; i++) {
			pSamples_Board_Awards[i] = GetPhantomSample("SND_BOARD_AWARD");
		}
		pSample_BONUS_BANGUP_INTRO = GetPhantomSample("SND_BONUS_BANGUP_INTRO");
		pSample_BONUS_BANGUP_LOOP = GetPhantomSample("SND_BONUS_BANGUP_LOOP");
		pSample_BONUS_INTRO_LOOP_FOR_PICKING = GetPhantomSample("SND_BONUS_INTRO_LOOP_FOR_PICKING");
		pSample_bonus_lvl_3 = GetPhantomSample("SND_bonus_lvl_3");
		pSample_BONUS_MUSIC = GetPhantomSample("SND_BONUS_MUSIC");
		pSample_BONUS_MUSIC_END = GetPhantomSample("SND_BONUS_MUSIC_END");
		pSample_Intro = GetPhantomSample("SND_BONUS_MUSIC_END");
		pSample_BONUS_TRIGGER1 = GetPhantomSample("SND_BONUS_TRIGGER1");
		pSample_BONUS_TRIGGER2 = GetPhantomSample("SND_BONUS_TRIGGER2");
		pSample_BONUS_TRIGGER3 = GetPhantomSample("SND_BONUS_TRIGGER3");
		pSample_BONUS_TRIGGERED = GetPhantomSample("SND_BONUS_TRIGGERED");
		pSample_BONUS_TRIG_TOPBOX_ANIM = GetPhantomSample("SND_BONUS_TRIG_TOPBOX_ANIM");
		pSample_BUTTON_FORWARD = GetPhantomSample("SND_BUTTON_FORWARD");
		pSample_CHANCE_2ND_PICK = GetPhantomSample("SND_CHANCE_2ND_PICK");
		pSample_CHANCE_2nd_PICK_APPEAR = GetPhantomSample("SND_CHANCE_2nd_PICK_APPEAR");
		pSample_CHIME10_Single = GetPhantomSample("SND_CHIME10_Single");
		pSample_CHIME12 = GetPhantomSample("SND_CHIME12");
		pSample_DOG_BARK = GetPhantomSample("SND_DOG_BARK");
		pSample_HELPBUT = GetPhantomSample("SND_HELPBUT");
		pSample_HELPEND = GetPhantomSample("SND_HELPEND");
		pSample_Monopoly3D_Music_v2_INTRO = GetPhantomSample("SND_Monopoly3D_Music_v2_INTRO");
		pSample_Monopoly3D_Music_v2_LOOP = GetPhantomSample("SND_Monopoly3D_Music_v2_LOOP");
		pSample_PICK_AWARD = GetPhantomSample("SND_PICK_AWARD");
		pSample_SIGSFX16 = GetPhantomSample("SND_SIGSFX16");
		pSample_SndEvtBangupFastLoop40 = GetPhantomSample("SND_SndEvtBangupFastLoop40");
		pSample_TAKEWIN_BUTTON = GetPhantomSample("SND_TAKEWIN_BUTTON");
		pSample_TALLY_MULT_AWARD = GetPhantomSample("SND_TALLY_MULT_AWARD");
		pSample_UTILITY_BANGUP_END = GetPhantomSample("SND_UTILITY_BANGUP_END");
		pSample_WHEEL_AWARD_HIGH = GetPhantomSample("SND_WHEEL_AWARD_HIGH");
		pSample_WHEEL_AWARD_LOW = GetPhantomSample("SND_WHEEL_AWARD_LOW");
		pSample_WHEEL_AWARD_MED = GetPhantomSample("SND_WHEEL_AWARD_MED");
		pSample_WHEEL_BELL = GetPhantomSample("SND_WHEEL_BELL");
		pSample_WHEEL_BELL1_FINAL = GetPhantomSample("SND_WHEEL_BELL1_FINAL");
		pSample_WHEEL_BELL2_FINAL = GetPhantomSample("SND_WHEEL_BELL2_FINAL");
		pSample_WHEEL_BELL3_FINAL = GetPhantomSample("SND_WHEEL_BELL3_FINAL");
		pSample_WHEEL_BELL4_FINAL = GetPhantomSample("SND_WHEEL_BELL4_FINAL");
		pSample_WHEEL_BELL_LOOP = GetPhantomSample("SND_WHEEL_BELL_LOOP");
		pSample_WHEEL_BELL_LOOP_END = GetPhantomSample("SND_WHEEL_BELL_LOOP_END");
		pSample_WHEEL_CROWD_ANTICIPATION = GetPhantomSample("SND_WHEEL_CROWD_ANTICIPATION");
		pSample_WHEEL_CROWD_ANTICIPATION_LONG = GetPhantomSample("SND_WHEEL_CROWD_ANTICIPATION_LONG");
		pSample_WHEEL_CROWD_ANTICIPATION_LONG_BIGGEST = GetPhantomSample("SND_WHEEL_CROWD_ANTICIPATION_LONG_BIGGEST");
		pSample_WHEEL_LARGE_AWARD_APPLAUSE = GetPhantomSample("SND_WHEEL_LARGE_AWARD_APPLAUSE");
		pSample_WHEEL_LIGHTS_INTRO = GetPhantomSample("SND_WHEEL_LIGHTS_INTRO");
		pSample_WHEEL_LIGHTS_LOOP = GetPhantomSample("SND_WHEEL_LIGHTS_LOOP");
		pSample_WHEEL_MED_AWARD_APPLAUSE = GetPhantomSample("SND_WHEEL_MED_AWARD_APPLAUSE");
		pSample_WHEEL_MUSIC_INTRO = GetPhantomSample("SND_WHEEL_MUSIC_INTRO");
		pSample_WHEEL_START_BUTTON = GetPhantomSample("SND_WHEEL_START_BUTTON");
		// Speech cues are fetched in the same ordinal name order as their registrations, and each
		// Add appends, so a list's order is the order of these calls. For example,
		// pList_PickAWheelCues gets files 10 to 14 here and files 8 and 9 much later.
		pList_PickAWheelCues.Add(GetPhantomSample("SND_10_SPCH_PickAWheelSeeProp"));
		pList_PickAWheelCues.Add(GetPhantomSample("SND_11_SPCH_TouchOneWheelToPutHousesOnProperties"));
		pList_PickAWheelCues.Add(GetPhantomSample("SND_12_SPCH_YouKnowWhatTheDeals"));
		pList_PickAWheelCues.Add(GetPhantomSample("SND_13_SPCH_LetsBuildSomeHouses"));
		pList_PickAWheelCues.Add(GetPhantomSample("SND_14_SPCH_ThosePropertiesAreWorthMore"));
		// Indexer reads such as pDict_WheelPickEndCues[4] rely on the constructor having added key
		// 4. The lists under keys 0 to 4 receive their lines in the order 4, 1, 2, 3, 0, as the
		// file names come up.
		pDict_WheelPickEndCues[4].Add(GetPhantomSample("SND_15_SPCH_SecondChanceWeWillSaveThatOne"));
		pDict_WheelPickEndCues[4].Add(GetPhantomSample("SND_16_SPCH_SecondChanceLetsHopeYouDontNeedIt"));
		pDict_WheelPickEndCues[4].Add(GetPhantomSample("SND_17_SPCH_SecondChanceJustInCase"));
		pDict_WheelPickEndCues[4].Add(GetPhantomSample("SND_18_SPCH_SecondChanceInCaseYouThinkYouCanDoBetter"));
		pDict_WheelPickEndCues[4].Add(GetPhantomSample("SND_19_SPCH_SecondChanceItsAlwaysGoodToHaveBackup"));
		// Intro cues are added one at a time between other groups as files 1 to 7 come up in name
		// order. Those names appear in ascending order, so the final list still runs 1 to 7.
		pList_IntroCues.Add(GetPhantomSample("SND_1_SPCH_ItsTheMonoWheel"));
		pDict_WheelPickEndCues[1].Add(GetPhantomSample("SND_20_SPCH_2xOnAllLightBlueBrownWedges"));
		pDict_WheelPickEndCues[1].Add(GetPhantomSample("SND_21_SPCH_DoubleAllLightBlueAndBrownPays"));
		pDict_WheelPickEndCues[1].Add(GetPhantomSample("SND_22_SPCH_2xLightBlueAndBrownWheelWedges"));
		pDict_WheelPickEndCues[1].Add(GetPhantomSample("SND_23_SPCH_AllLightBlueAndBrownPropertiesPayDouble"));
		pDict_WheelPickEndCues[2].Add(GetPhantomSample("SND_24_SPCH_2xHousesOnAllOrangeAndPurpleWedges"));
		pDict_WheelPickEndCues[2].Add(GetPhantomSample("SND_25_SPCH_DoubleAllOrangeAndPurplePropertyPays"));
		pDict_WheelPickEndCues[2].Add(GetPhantomSample("SND_26_SPCH_2xOrangePurpleWheelWedges"));
		pDict_WheelPickEndCues[2].Add(GetPhantomSample("SND_27_SPCH_AllOrangePurplePropsPayDouble"));
		pDict_WheelPickEndCues[3].Add(GetPhantomSample("SND_28_SPCH_2xHousesOnAllYellowRedWedges"));
		pDict_WheelPickEndCues[3].Add(GetPhantomSample("SND_29_SPCH_DoubleAllYellowRedPropPays"));
		pList_IntroCues.Add(GetPhantomSample("SND_2_SPCH_LetsPlayTheMonoWheel"));
		pDict_WheelPickEndCues[3].Add(GetPhantomSample("SND_30_SPCH_2xAllYellowRedWheelWedges"));
		pDict_WheelPickEndCues[3].Add(GetPhantomSample("SND_31_SPCH_AllYellowRedPropsPayDouble"));
		pDict_WheelPickEndCues[0].Add(GetPhantomSample("SND_32_SPCH_2xHousesDarkBlueGreenWedges"));
		pDict_WheelPickEndCues[0].Add(GetPhantomSample("SND_33_SPCH_DoubleAllDarkBlueAndGreen"));
		pDict_WheelPickEndCues[0].Add(GetPhantomSample("SND_34_SPCH_2xDarkBlueAndGreenWheelWedges"));
		pDict_WheelPickEndCues[0].Add(GetPhantomSample("SND_35_SPCH_AllDarkBlueAndGreenPayDouble"));
		pList_SpinThatWheelCues.Add(GetPhantomSample("SND_36_SPCH_NowSpinThatWheel"));
		pList_SpinThatWheelCues.Add(GetPhantomSample("SND_37_SPCH_GoAheadGiveThatWheelASpin"));
		pList_SpinThatWheelCues.Add(GetPhantomSample("SND_38_SPCH_PressTheButtonToGetTheWheelSpinning"));
		pList_SpinThatWheelCues.Add(GetPhantomSample("SND_39_SPCH_GoAheadAndGiveHerASpin"));
		pList_IntroCues.Add(GetPhantomSample("SND_3_SPCH_ItsTimeToPlayMonoWheel"));
		pList_SpinThatWheelCues.Add(GetPhantomSample("SND_40_SPCH_SpinThatWheelLetsSeeWhatYouGot"));
		pList_SpinStartedCues.Add(GetPhantomSample("SND_41_SPCH_RoundAndRoundSheGoes"));
		pList_SpinStartedCues.Add(GetPhantomSample("SND_42_SPCH_WhenTheWheelIsASpinningYoureAWinnin"));
		pList_SpinStartedCues.Add(GetPhantomSample("SND_43_SPCH_UpUpAndAround"));
		pList_SpinStartedCues.Add(GetPhantomSample("SND_44_SPCH_SpinBabySpin"));
		pList_SpinStartedCues.Add(GetPhantomSample("SND_45_SPCH_SpinSpinSpinWinWinWin"));
		// Property speech is added by key as files 46 to 67 come up. Key 7 waits for file 98, near
		// the end of the method, so pDict_PropertyCues holds only 22 keys until that last Add.
		pDict_PropertyCues.Add(6, GetPhantomSample("SND_46_SPCH_AtlanticAve"));
		pDict_PropertyCues.Add(21, GetPhantomSample("SND_47_SPCH_BalticAve"));
		pDict_PropertyCues.Add(8, GetPhantomSample("SND_48_SPCH_BoardWalk"));
		pDict_PropertyCues.Add(15, GetPhantomSample("SND_49_SPCH_ConnecticutAve"));
		pList_IntroCues.Add(GetPhantomSample("SND_4_SPCH_MonoWheel"));
		pDict_PropertyCues.Add(10, GetPhantomSample("SND_50_SPCH_IllinoisAve"));
		pDict_PropertyCues.Add(18, GetPhantomSample("SND_51_SPCH_IndianaAve"));
		pDict_PropertyCues.Add(3, GetPhantomSample("SND_52_SPCH_KentuckyAve"));
		pDict_PropertyCues.Add(13, GetPhantomSample("SND_53_SPCH_MarvinGardens"));
		pDict_PropertyCues.Add(9, GetPhantomSample("SND_54_SPCH_MediterraneanAve"));
		pDict_PropertyCues.Add(22, GetPhantomSample("SND_55_SPCH_NewYorkAve"));
		pDict_PropertyCues.Add(11, GetPhantomSample("SND_56_SPCH_NorthCarolinaAve"));
		pDict_PropertyCues.Add(2, GetPhantomSample("SND_57_SPCH_OrientalAve"));
		pDict_PropertyCues.Add(4, GetPhantomSample("SND_58_SPCH_PacificAve"));
		pDict_PropertyCues.Add(16, GetPhantomSample("SND_59_SPCH_ParkPlace"));
		pList_IntroCues.Add(GetPhantomSample("SND_5_SPCH_AnotherSpinMonoWheel"));
		pDict_PropertyCues.Add(20, GetPhantomSample("SND_60_SPCH_PennsylvaniaAve"));
		pDict_PropertyCues.Add(17, GetPhantomSample("SND_61_SPCH_SaintCharlesPlace"));
		pDict_PropertyCues.Add(14, GetPhantomSample("SND_62_SPCH_SaintJamesPlace"));
		pDict_PropertyCues.Add(0, GetPhantomSample("SND_63_SPCH_StateAve"));
		pDict_PropertyCues.Add(5, GetPhantomSample("SND_64_SPCH_TennesseeAve"));
		pDict_PropertyCues.Add(19, GetPhantomSample("SND_65_SPCH_VentnoreAve"));
		pDict_PropertyCues.Add(12, GetPhantomSample("SND_66_SPCH_VirginiaAve"));
		pDict_PropertyCues.Add(1, GetPhantomSample("SND_67_SPCH_FreeParking"));
		pList_DoubleAwardCues.Add(GetPhantomSample("SND_68_SPCH_LetsDoubleThatProperty"));
		pList_DoubleAwardCues.Add(GetPhantomSample("SND_69_SPCH_DoubleWin"));
		pList_IntroCues.Add(GetPhantomSample("SND_6_SPCH_TimeDealMonoWheel"));
		pList_DoubleAwardCues.Add(GetPhantomSample("SND_70_SPCH_NiceTheresAHouseOnThatProperty"));
		pList_DoubleAwardCues.Add(GetPhantomSample("SND_71_SPCH_Double"));
		pList_DoubleAwardCues.Add(GetPhantomSample("SND_72_SPCH_LuckyYouDoubleWin"));
		pList_SecondChanceWaitCues.Add(GetPhantomSample("SND_73_SPCH_2ndChanceTakeYourWinAndTryAgain"));
		pList_SecondChanceWaitCues.Add(GetPhantomSample("SND_74_SPCH_2ndChanceYouThinkYouCanDoBetterThenThat"));
		pList_SecondChanceWaitCues.Add(GetPhantomSample("SND_75_SPCH_2ndChanceWhatToDo"));
		pList_SecondChanceWaitCues.Add(GetPhantomSample("SND_76_SPCH_2ndChanceWillYouTakeWhatYouGot"));
		// The true list receives files 77 to 79, then an intro cue goes elsewhere, then files 80
		// and 81 follow. Its five entries therefore arrive in two runs, but the list order is
		// still 77 to 81.
		pDict_SecondChancePickCues[true].Add(GetPhantomSample("SND_77_SPCH_LetsTryThatAgain"));
		pDict_SecondChancePickCues[true].Add(GetPhantomSample("SND_78_SPCH_OnceMoreToTheWheel"));
		pDict_SecondChancePickCues[true].Add(GetPhantomSample("SND_79_SPCH_IKnowYouCanDoBetter"));
		pList_IntroCues.Add(GetPhantomSample("SND_7_SPCH_ItsGoTimeMonoWheel"));
		pDict_SecondChancePickCues[true].Add(GetPhantomSample("SND_80_SPCH_ComeOnBigWinIKnowYoureUpThere"));
		pDict_SecondChancePickCues[true].Add(GetPhantomSample("SND_81_SPCH_IShowedYouTheDealYoureSpinninTheWheel"));
		pDict_SecondChancePickCues[false].Add(GetPhantomSample("SND_82_SPCH_AWinInTheHandIsWorthTwoInTheBush"));
		pDict_SecondChancePickCues[false].Add(GetPhantomSample("SND_83_SPCH_IThinkYouveMadeTheRightChoice"));
		pDict_SecondChancePickCues[false].Add(GetPhantomSample("SND_84_SPCH_SometimesItsBetterNotToPushYourLuck"));
		pDict_SecondChancePickCues[false].Add(GetPhantomSample("SND_85_SPCH_LooksLikeYouKnowADealWhenYOuSeeOne"));
		pDict_SecondChancePickCues[false].Add(GetPhantomSample("SND_86_SPCH_WhenYourRightYoureRight"));
		pList_OutroCues.Add(GetPhantomSample("SND_87_SPCH_NowThatWasAWheelOfAGoodTime"));
		pList_OutroCues.Add(GetPhantomSample("SND_88_SPCH_MonopolyWheelWhereBigWinsAreJustAroundTheCorner"));
		pList_OutroCues.Add(GetPhantomSample("SND_89_SPCH_WithAllThatWinningIHopeYoureNotTooDizzy"));
		pList_PickAWheelCues.Add(GetPhantomSample("SND_8_SPCH_PickWheelAnyWheel"));
		pList_OutroCues.Add(GetPhantomSample("SND_90_SPCH_WheelingAndDealingItsAllPartOfTheGame"));
		pList_OutroCues.Add(GetPhantomSample("SND_91_SPCH_ComeBackAroundAnytime"));
		pList_OutroCues.Add(GetPhantomSample("SND_92_SPCH_FromReelsToWheels"));
		pList_OutroCues.Add(GetPhantomSample("SND_93_SPCH_YouGotToSpinTheReels"));
		pList_OutroCues.Add(GetPhantomSample("SND_94_SPCH_MonopolyWheel"));
		pList_OutroCues.Add(GetPhantomSample("SND_95_SPCH_WheelingAndDealingAreJustPartOfTheGame"));
		pList_OutroCues.Add(GetPhantomSample("SND_96_SPCH_ExcitementAPlenty"));
		pList_OutroCues.Add(GetPhantomSample("SND_97_SPCH_BigWinsAwaitAroundEveryCorner"));
		pDict_PropertyCues.Add(7, GetPhantomSample("SND_98_SPCH_VermontAvenue"));
		pList_PickAWheelCues.Add(GetPhantomSample("SND_9_SPCH_GoAheadPickWheel"));
		pSample_en_US_JACKPOT_1a = GetPhantomSample("SND_en_US_JACKPOT_1a");
		pSample_en_US_JACKPOT_1b = GetPhantomSample("SND_en_US_JACKPOT_1b");
		pSample_en_US_JACKPOT_1c = GetPhantomSample("SND_en_US_JACKPOT_1c");
		pSample_en_US_JACKPOT_1d = GetPhantomSample("SND_en_US_JACKPOT_1d");
		pFont_JackpotMeter = GetPhantomFont("Fonts1", "JackpotMeterFont_");
		pFont_PropertyCard = GetPhantomFont("Fonts1", "PropertyCardFont_");
		// The coordinate and math loaders are fetched by the same file names that were registered
		// as text assets in InitAssetConfigs.
		pCoords = GetCoordLoader("MonopolyWheelUnityScreenCoords");
		pMaths = GetMathLoader("MonopolyWheelLuxuryDiamonds96");
		// The object GetTextAsset returns has its text property handed straight to the
		// PaylineConfigData constructor. This is the only text asset read here as a raw string
		// rather than through a dedicated loader method.
		pPaylineConfigs = new PaylineConfigData(GetTextAsset("MonopolyLuxuryDiamonds_PaylineConfig").text);
	}
}
}
