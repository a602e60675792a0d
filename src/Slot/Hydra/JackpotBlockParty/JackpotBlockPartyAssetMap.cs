/*
 * Declares and loads every texture, tile map, font, sound, particle system and data file this slot
 * game uses, and exposes the results as public fields. InitAssetConfigs queues names to load from
 * one JackpotBlockParty.unity3d bundle. InitializeAssets builds lists of frame names in loops,
 * asks the inherited AssetMap helpers for each asset by name, and groups the results into indexed
 * and jagged arrays. The two methods share only these name strings, so any name InitializeAssets
 * requests must match an entry queued in InitAssetConfigs. Many array indexes carry meaning, such
 * as party slot, character pair or symbol id, so slot order matters as much as content.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty
{
	/// <summary>
	/// Most fields start null and are set only inside InitializeAssets. The fixed-size arrays are
	/// allocated here with empty slots that InitializeAssets fills by index. The lookups are done
	/// by helpers inherited from AssetMap (GetPhantomTileMap, GetPhantomTextureFromJSON,
	/// GetPhantomFont, GetPhantomSample, GetParticleSystem and the loader getters), called with the
	/// names hard-coded below.
	/// </summary>
	public class JackpotBlockPartyAssetMap : AssetMap
	{
//		Textures
		public PhantomTexture[] pTexture_HelpButtons = new PhantomTexture[4];
		/// <summary>
		/// Five tally graphics in a fixed order: 0 TallyCongratulations, 1 TallyCredits, 2
		/// TallyInPicks, 3 TallySparkle, 4 TallyYouveWon. Any code indexing this array depends on
		/// that order, so reorder the loads in InitializeAssets only together with those indexes.
		/// </summary>
		public PhantomTexture[] pTexture_TallyGfx = new PhantomTexture[5];
		/// <summary>
		/// Two entries, loaded from "Anticipation_01" and "Anticipation_02" in that order.
		/// </summary>
		public PhantomTexture[] pTexture_Anticipation = new PhantomTexture[2];
		/// <summary>
		/// One lock image per party slot. Slots 0 and 1 both load "BlueLock", slot 2 loads
		/// "PinkLock" and slot 3 "YellowLock". The locked-text array below uses the same slot
		/// pattern.
		/// </summary>
		public PhantomTexture[] pTexture_PartyLocks = new PhantomTexture[4];
		public PhantomTexture[] pTexture_PartyLockedText = new PhantomTexture[4];
		/// <summary>
		/// Each of the three paychart button arrays has four slots. Slots 0, 1 and 3 load the "_01"
		/// image and slot 2 loads the "_02" image. Unlike the other textures, these are requested
		/// with the extra x and y arguments set at the top of InitializeAssets.
		/// </summary>
		public PhantomTexture[] pTexture_PaychartNavigationButtons_Previous = new PhantomTexture[4];
		public PhantomTexture[] pTexture_PaychartNavigationButtons_ReturnToGame = new PhantomTexture[4];
		public PhantomTexture[] pTexture_PaychartNavigationButtons_Next = new PhantomTexture[4];
		/// <summary>
		/// Loaded from "Reelplate". PickemBackground and BonusReelPlate are both requested with the
		/// same name, "BonusBackground", in two separate calls.
		/// </summary>
		public PhantomTexture pTexture_ReelPlateDrawable;
		public PhantomTexture pTexture_PickemBackground;
		public PhantomTexture pTexture_TallyBackground;
		public PhantomTexture pTexture_PAP_PunchPanel;
		public PhantomTexture pTexture_PAP_PunchText;
		public PhantomTexture pTexture_PVP_Panel;
		public PhantomTexture pTexture_PVP_Banner;
		/// <summary>
		/// Five help screens are kept as separate fields rather than an array, loaded from
		/// "HelpScreen_01" through "HelpScreen_05".
		/// </summary>
		public PhantomTexture pTexture_HelpScreen_01;
		public PhantomTexture pTexture_HelpScreen_02;
		public PhantomTexture pTexture_HelpScreen_03;
		public PhantomTexture pTexture_HelpScreen_04;
		public PhantomTexture pTexture_HelpScreen_05;
		public PhantomTexture pTexture_BaseDash;
		public PhantomTexture pTexture_BonusDash;
		/// <summary>
		/// Loaded from "DashDimmer", a name that differs from the field name. PartyDimmer below is
		/// loaded from "PartyDarken" in the same way.
		/// </summary>
		public PhantomTexture pTexture_ShadowDash;
		public PhantomTexture pTexture_ReelFrame;
		public PhantomTexture pTexture_PartyDimmer;
		public PhantomTexture pTexture_BonusReelPlate;
		public PhantomTexture pTexture_BigWinMeter;
		public PhantomTexture pTexture_BigWinText;
		public PhantomTexture pTexture_SuperBigWinText;
		public PhantomTexture pTexture_PunchGloveDark;
		public PhantomTexture pTexture_PickAPresentText;
		public PhantomTexture pTexture_Logo;

		//	Tilemaps
		public PhantomTileMap pTileMap_MainStaticSymbols;
		/// <summary>
		/// Built from 23 names, Wild_01 to Wild_23. The bonus maps below hold 17 (Reel1Bonus,
		/// Reel3Bonus) and 20 (Reel5Bonus) frames.
		/// </summary>
		public PhantomTileMap pTileMap_WildAnim;
		public PhantomTileMap pTileMap_BONUS_R1;
		public PhantomTileMap pTileMap_BONUS_R3;
		public PhantomTileMap pTileMap_BONUS_R5;
		public PhantomTileMap pTileMap_TransIn;
		/// <summary>
		/// Six names, PickAPresentAwards_01 to _06. pTileMap_PickAPresent_Anim is built from the
		/// list named pPickAPresentGloveName, whose 24 entries are PickAPresent_01 to
		/// PickAPresent_24.
		/// </summary>
		public PhantomTileMap pTileMap_PickAPresentAwards;
		public PhantomTileMap pTileMap_PartyUnlockExplosion;
		public PhantomTileMap pTileMap_PickAPresent_Anim;
		/// <summary>
		/// Sizes as built: 15 Chicks frames, 4 PunchAward frames (PAP_Prizes), 16 PunchAwardAnim
		/// frames and 17 PunchGlove frames.
		/// </summary>
		public PhantomTileMap pTileMap_PAP_Chicks;
		public PhantomTileMap pTileMap_PAP_Prizes;
		public PhantomTileMap pTileMap_PAP_AwardAnim;
		public PhantomTileMap pTileMap_PAP_PunchGlove;
		/// <summary>
		/// Built from 26 PrivatePartyPresent frames. PVP_Texts holds three names in order:
		/// PrivatePartyText_01, PrivatePartyText_02, PrivatePartyTitle.
		/// </summary>
		public PhantomTileMap pTileMap_PVP_PresentAnims;
		public PhantomTileMap pTileMap_PVP_Texts;
		/// <summary>
		/// Two entries, BonusInfotext_01 and BonusInfotext_02.
		/// </summary>
		public PhantomTileMap pTileMap_BlockParty_Texts;
		/// <summary>
		/// Built from the pPlungerAnims list, whose 23 entries use the "PooperPrize_" prefix.
		/// BuzzKill is built from the 23 "BuzzKillPrize_" names.
		/// </summary>
		public PhantomTileMap pTileMap_Pooper;
		public PhantomTileMap pTileMap_BuzzKill;
		public PhantomTileMap pTileMap_Prizes;
		/// <summary>
		/// Built from the 20-entry PlungerLarge name list.
		/// </summary>
		public PhantomTileMap pTileMap_Plunger;
		public PhantomTileMap pTileMap_CreditAwardIndicator;
		public PhantomTileMap[] pTileMap_PresentsUnderlay;
		/// <summary>
		/// Null until InitializeAssets assigns a four-slot array: 0 red, 1 yellow, 2 purple, 3
		/// green box frames, 28 frames each. pAnimTileMap_PresentsOverlay uses the same slot
		/// colours.
		/// </summary>
		public PhantomTileMap[] pTileMap_PresentsOverlay;
		/// <summary>
		/// Outer index is the party slot, 0 to 3. InitializeAssets gives each slot its own inner
		/// two-element array: [0] Alien/OldLady, [1] Boss/Orrin, [2] Magician/Jester, [3]
		/// SnobGirl/Bouncer. Reading an inner slot before InitializeAssets runs throws, since only
		/// the outer array exists here.
		/// </summary>
		public PhantomTileMap[][] pTileMap_Characters = new PhantomTileMap[4][];
		/// <summary>
		/// Mirrors the pTileMap_Characters grid exactly. Each cell holds three frames picked out of
		/// that character's full sequence.
		/// </summary>
		public PhantomTileMap[][] pTileMap_Characters_Hit = new PhantomTileMap[4][];
		/// <summary>
		/// InitializeAssets replaces this array with a new one. Slots are filled green, blue, pink,
		/// yellow, an order unlike the lock textures.
		/// </summary>
		public PhantomTileMap[] pTileMap_PartyBackgrounds = new PhantomTileMap[4];

//		Animating Tilemaps
		public AnimatingTileMap[] pAnimTilemap_Main;
		public AnimatingTileMap[] pAnimTileMap_PresentsOverlay;
		/// <summary>
		/// Shaped like pTileMap_Characters: four party slots, each with an inner pair built in
		/// InitializeAssets from the tile map in the same cell.
		/// </summary>
		public AnimatingTileMap[][] pAnimTileMap_Characters = new AnimatingTileMap[4][];
		public AnimatingTileMap pAnimTileMap_Plunger;
		public AnimatingTileMap pAnimTileMap_PAP_AwardAnim;
		/// <summary>
		/// Seven slots: 0 PooperPrize, 1 BuzzKillPrize, 2 PlungerPrize, 3 SuperPlungerPrize, 4
		/// PunchPrize, 5 PrivatePartyPrize, 6 PartySaverPrize frame sets.
		/// </summary>
		public AnimatingTileMap[] pAnimTileMap_BlockPartyPrizes;
		public AnimatingTileMap pAnimTileMap_TransIn;
		public AnimatingTileMap pAnimTileMap_PartyUnlockExplosion;
		public AnimatingTileMap pAnimTileMap_PVP_PresentAnims;
		public AnimatingTileMap pAnimTileMap_PAP_PunchGlove;
		public AnimatingTileMap pAnimTileMap_PAP_Chicks;

//		Fonts
		public PhantomFont pFont_BigWinFont;
		public PhantomFont pFont_BonusMeterFont;
		public PhantomFont pFont_BonusWinFont;
		public PhantomFont pFont_CreditsBetFont;
		public PhantomFont pFont_FeatureFontColor;
		public PhantomFont pFont_FeatureFontGrey;
		public PhantomFont pFont_GoldFont;
		public PhantomFont pFont_MessageFont;
		public PhantomFont pFont_PresentFontWhite;
		public PhantomFont pFont_PresentFontGrey;
		public PhantomFont pFont_ReelFont;
		public PhantomFont pFont_TallyFont;
		public PhantomFont pFont_WinMeterFont;

//		Sounds
		public PhantomSample pSample_AlienDisappear;
		public PhantomSample pSample_AlienGunSpin;
		public PhantomSample pSample_BACH_PIANO;
		public PhantomSample pSample_BIRD_CHIRPS;
		public PhantomSample pSample_BOING;
		public PhantomSample pSample_BONUS_BANGUP;
		public PhantomSample pSample_BOUNCE1;
		public PhantomSample pSample_BOUNCE2;
		public PhantomSample pSample_BOUNCE3;
		public PhantomSample pSample_BOUNCE4;
		public PhantomSample pSample_BOXING_BELL;
		public PhantomSample pSample_CASHREG;
		public PhantomSample pSample_CREDIT_TOTAL;
		public PhantomSample pSample_CROWD_ARENA;
		public PhantomSample pSample_CROWD_CHEER;
		public PhantomSample pSample_CYMBAL_ROLL;
		public PhantomSample pSample_DETONATOR;
		public PhantomSample pSample_DINNER_BELL;
		public PhantomSample pSample_DiscoLoop;
		public PhantomSample pSample_HARP_REVEAL;
		public PhantomSample pSample_JesterBell;
		public PhantomSample pSample_Magician_ArmRaise;
		public PhantomSample pSample_Magician_HatRaise;
		public PhantomSample pSample_NewBonusMusic;
		public PhantomSample pSample_OrrinArmSwish;
		public PhantomSample pSample_OrrinToothBling;
		public PhantomSample pSample_PARTY_HORN1;
		public PhantomSample pSample_PARTY_HORN2;
		public PhantomSample pSample_PARTY_HORN3;
		public PhantomSample pSample_PARTYHORN2;
		public PhantomSample pSample_PICK_SFX;
		public PhantomSample pSample_POOPER_BREAKDOWN;
		public PhantomSample pSample_POP_ANIMATE;
		public PhantomSample pSample_POPPER;
		public PhantomSample pSample_PRESENT_CREDITS;
		public PhantomSample pSample_PRESENTPICK_MUSIC;
		public PhantomSample pSample_PRESENTS_APPEAR;
		public PhantomSample pSample_PRIVATE_AMBIENCE;
		public PhantomSample pSample_PRIZESPIN;
		public PhantomSample pSample_PUNCH_SFX;
		public PhantomSample pSample_SCRATCH;
		public PhantomSample pSample_SIREN;
		public PhantomSample pSample_SURPRISE_EXPLOSION;
		public PhantomSample pSample_WINDCHIME;
		public PhantomSample pSample_AWW;
		public PhantomSample pSample_BLOCKPARTY_SHOUT;
		public PhantomSample pSample_BRIGHT_CROWD;
		public PhantomSample pSample_CROWD_TALLY;
		public PhantomSample pSample_CROWD1;
		public PhantomSample pSample_CROWD2;
		public PhantomSample pSample_JACKPOT;
		public PhantomSample pSample_OH;
		public PhantomSample pSample_OOH;
		public PhantomSample pSample_PARTY_SAVER;
		public PhantomSample pSample_SURPRISE;
		public PhantomSample pSample_SURPRISESHOUT;
		public PhantomSample pSample_SURPRISESHOUT_FULL;
		public PhantomSample pSample_WOW;
		public PhantomSample pSample_en_US_DJ_BLOCKPARTY;
		public PhantomSample pSample_en_US_DJ_BLOCKPARTYDELAY;
		public PhantomSample pSample_en_US_DJ_FIVEOFAKIND_01;
		public PhantomSample pSample_en_US_DJ_FIVEOFAKIND_02;
		public PhantomSample pSample_en_US_DJ_FIVEOFAKIND_03;
		public PhantomSample pSample_en_US_DJ_FIVEOFAKIND_04;
		public PhantomSample pSample_en_US_DJ_OPENPARTY_02a;
		public PhantomSample pSample_en_US_DJ_OPENPARTY_02b;
		public PhantomSample pSample_en_US_DJ_OPENPARTY_02c;
		public PhantomSample pSample_en_US_DJ_OPENPARTY_02d;
		public PhantomSample pSample_en_US_DJ_OPENPARTY_02e;
		public PhantomSample pSample_en_US_DJ_OPENPARTY_02f;
		/// <summary>
		/// Set in InitializeAssets to the six takes 02a to 02f in letter order. The _3 array holds
		/// four takes (a-d) and the _4 array six (a-f).
		/// </summary>
		public PhantomSample[] pSample_DJ_OpenParty_2; 
		public PhantomSample pSample_en_US_DJ_OPENPARTY_03a;
		public PhantomSample pSample_en_US_DJ_OPENPARTY_03b;
		public PhantomSample pSample_en_US_DJ_OPENPARTY_03c;
		public PhantomSample pSample_en_US_DJ_OPENPARTY_03d;
		public PhantomSample[] pSample_DJ_OpenParty_3; 
		public PhantomSample pSample_en_US_DJ_OPENPARTY_04a;
		public PhantomSample pSample_en_US_DJ_OPENPARTY_04b;
		public PhantomSample pSample_en_US_DJ_OPENPARTY_04c;
		public PhantomSample pSample_en_US_DJ_OPENPARTY_04d;
		public PhantomSample pSample_en_US_DJ_OPENPARTY_04e;
		public PhantomSample pSample_en_US_DJ_OPENPARTY_04f;
		public PhantomSample[] pSample_DJ_OpenParty_4; 
		/// <summary>
		/// One take-array per party slot. Slots 0 and 1 point to the same pSample_DJ_OpenParty_2
		/// object, so writing an element through either slot changes both.
		/// </summary>
		public PhantomSample[][] pSample_PartyOpenSounds;
		public PhantomSample pSample_en_US_DJ_PPLUNGER_01;
		public PhantomSample pSample_en_US_DJ_PPLUNGER_02;
		public PhantomSample pSample_en_US_DJ_PPLUNGER_03;
		/// <summary>
		/// Each grouping array below holds the same object references as the individual fields
		/// loaded just before it. It is assigned a new array in InitializeAssets rather than
		/// allocated here.
		/// </summary>
		public PhantomSample[] pSample_DJ_Plungers;
		public PhantomSample pSample_en_US_DJ_PRESENTPICK_01;
		public PhantomSample pSample_en_US_DJ_PRESENTPICK_02;
		public PhantomSample[] pSample_DJ_PresentPick;
		public PhantomSample pSample_en_US_DJ_PSAVER_01;
		public PhantomSample pSample_en_US_DJ_PSAVER_02;
		public PhantomSample pSample_en_US_DJ_PSAVER_03;
		public PhantomSample[] pSample_DJ_PartySaver;
		public PhantomSample pSample_en_US_DJ_SPOPEN_01;
		public PhantomSample pSample_en_US_DJ_SPOPEN_02;
		public PhantomSample pSample_en_US_DJ_SPOPEN_03;
		public PhantomSample[] pSample_DJ_SuperPlungerOpen;
		public PhantomSample pSample_en_US_DJ_SUPER1;
		public PhantomSample pSample_en_US_DJ_SUPER2;
		public PhantomSample[] pSample_DJ_SuperPlungerReveal;
		public PhantomSample pSample_en_US_DJBIGWIN_01;
		public PhantomSample pSample_en_US_DJBIGWIN_02;
		public PhantomSample pSample_en_US_DJBIGWIN_03;
		public PhantomSample pSample_en_US_DJBIGWIN_04;
		public PhantomSample pSample_en_US_DJBONUS_INSTRUCT_01;
		public PhantomSample pSample_en_US_DJBONUS_INSTRUCT_02;
		public PhantomSample[] pSample_DJ_BonusInstructionIntro;
		public PhantomSample pSample_en_US_DJCREDITS_01;
		public PhantomSample pSample_en_US_DJCREDITS_02;
		public PhantomSample pSample_en_US_DJCREDITS_03;
		public PhantomSample pSample_en_US_DJCREDITS_04;
		public PhantomSample pSample_en_US_DJCREDITS_05;
		public PhantomSample[] pSample_DJ_CreditReveal;
		public PhantomSample pSample_en_US_DJIDLE_01;
		public PhantomSample pSample_en_US_DJIDLE_02;
		public PhantomSample pSample_en_US_DJIDLE_03;
		public PhantomSample[] pSample_DJ_Idle;
		public PhantomSample pSample_en_US_DJTALLY_GENERIC1;
		public PhantomSample pSample_en_US_DJTALLY_GENERIC2;
		public PhantomSample pSample_en_US_DJTALLY_GENERIC3;
		public PhantomSample[] pSample_DJ_Tally_Generic;
		public PhantomSample pSample_en_US_DJTALLY_HIGH1;
		public PhantomSample pSample_en_US_DJTALLY_HIGH2;
		public PhantomSample pSample_en_US_DJTALLY_HIGH3;
		public PhantomSample pSample_en_US_DJTALLY_HIGH4;
		public PhantomSample pSample_en_US_DJTALLY1;
		public PhantomSample pSample_en_US_DJTALLY2;
		public PhantomSample[] pSample_DJ_TallyIntro;
		public PhantomSample pSample_en_US_HOST_01;
		public PhantomSample pSample_en_US_HOST_02;
		public PhantomSample pSample_en_US_HOST_03;
		public PhantomSample[] pSample_PrivateParty_HostIntro;
		public PhantomSample pSample_en_US_HOSTREVEAL_01;
		public PhantomSample pSample_en_US_HOSTREVEAL_02;
		public PhantomSample pSample_en_US_HOSTREVEAL_03;
		public PhantomSample pSample_en_US_HOSTREVEAL_04;
		public PhantomSample[] pSample_PrivateParty_HostPrizeReveal;
		public PhantomSample pSample_en_US_REF_01;
		public PhantomSample pSample_en_US_REF_02;
		public PhantomSample pSample_en_US_REF_03;
		public PhantomSample[] pSample_PunchAPooper_RefIntro;
		public PhantomSample pSample_en_US_REFCOMMENT_01;
		public PhantomSample pSample_en_US_REFCOMMENT_02;
		public PhantomSample pSample_en_US_REFCOMMENT_03;
		public PhantomSample pSample_en_US_REFCOMMENT_04;
		public PhantomSample[] pSample_PunchAPooper_RefKnockoutComments;
		public PhantomSample pSample_Anticipation;
		public PhantomSample pSample_bigwin;
		public PhantomSample pSample_iplayBigWin;
		public PhantomSample pSample_iplayBiggestWin;
		public PhantomSample pSample_BUTTONCLICK;
		public PhantomSample pSample_iButtonSFX01;
		public PhantomSample pSample_iButtonSFX02;
		public PhantomSample pSample_iButtonSFX03;
		public PhantomSample pSample_iButtonSFX04_Cashin;
		public PhantomSample pSample_iButtonSFX05a;
		public PhantomSample pSample_iButtonSFX05b;
		public PhantomSample pSample_iButtonSFX05c;
		public PhantomSample pSample_iButtonSFX06a;
		public PhantomSample pSample_iButtonSFX06b;
		public PhantomSample pSample_IPtune1;
		public PhantomSample pSample_IPtune2;
		public PhantomSample pSample_IPtune3;
		public PhantomSample pSample_IPtune4;
		public PhantomSample pSample_IPtune5;
		public PhantomSample pSample_IPtune6;
		public PhantomSample pSample_IPtune7;
		public PhantomSample pSample_IPtune8;
		public PhantomSample pSample_IPtune9;
		public PhantomSample pSample_IPtune10;
		public PhantomSample pSample_IPtune11;
		public PhantomSample pSample_IPtune2Stinger;
		public PhantomSample pSample_IPtune3Stinger;
		public PhantomSample pSample_IPtune4Stinger;
		public PhantomSample pSample_IPtune5Stinger;
		public PhantomSample pSample_IPtune6Stinger;
		public PhantomSample pSample_IPtune7Stinger;
		public PhantomSample pSample_IPtune8Stinger;
		public PhantomSample pSample_IPtune9Stinger;
		public PhantomSample pSample_IPtune10Stinger;
		public PhantomSample pSample_IPtune11Stinger;
		public PhantomSample pSample_RB_BELLS3BB2EQLooped;
		public PhantomSample pSample_REEL01;
		public PhantomSample pSample_REEL02;
		public PhantomSample pSample_REEL03;
		public PhantomSample pSample_REEL04;
		public PhantomSample pSample_REEL05;
		public PhantomSample pSample_REEL06;
		public PhantomSample pSample_REEL07;
		public PhantomSample pSample_REEL08;
		public PhantomSample pSample_ReelStop;
		public PhantomSample pSample_RMBiPlayDanceTune;
		public PhantomSample pSample_en_US_ALIEN1;
		public PhantomSample pSample_en_US_ALIEN2;
		public PhantomSample pSample_en_US_ALIEN3;
		public PhantomSample pSample_en_US_BOSS1;
		public PhantomSample pSample_en_US_BOSS2;
		public PhantomSample pSample_en_US_BOSS3;
		public PhantomSample pSample_en_US_BOUNCER1;
		public PhantomSample pSample_en_US_BOUNCER2;
		public PhantomSample pSample_en_US_BOUNCER3;
		public PhantomSample pSample_en_US_CEO1;
		public PhantomSample pSample_en_US_CEO2;
		public PhantomSample pSample_en_US_CEO3;
		public PhantomSample pSample_en_US_DUMMY1;
		public PhantomSample pSample_en_US_DUMMY2;
		public PhantomSample pSample_en_US_DUMMY3;
		public PhantomSample pSample_en_US_HEIRESS1;
		public PhantomSample pSample_en_US_HEIRESS2;
		public PhantomSample pSample_en_US_HEIRESS3;
		public PhantomSample pSample_en_US_JESTER1;
		public PhantomSample pSample_en_US_JESTER2;
		public PhantomSample pSample_en_US_JESTER3;
		public PhantomSample pSample_en_US_MAGICIAN1;
		public PhantomSample pSample_en_US_MAGICIAN2;
		public PhantomSample pSample_en_US_MAGICIAN3;
		public PhantomSample pSample_en_US_OLD_LADY1;
		public PhantomSample pSample_en_US_OLD_LADY2;
		public PhantomSample pSample_en_US_OLD_LADY3;
		/// <summary>
		/// Parallel eleven-slot arrays. BangUps[k] holds IPtune(k+1) and Stingers[k] holds
		/// IPtune(k+1)Stinger, except Stingers[0], which is set to null. Code that reads a stinger
		/// must therefore handle slot 0.
		/// </summary>
		public PhantomSample[] pSample_BangUps = new PhantomSample[11];
		public PhantomSample[] pSample_Stingers = new PhantomSample[11];
		/// <summary>
		/// Eight entries, REEL01 to REEL08 at indexes 0 to 7.
		/// </summary>
		public PhantomSample[] pSamples_StoryboardMusic = new PhantomSample[8];
		/// <summary>
		/// Each character array holds three lines in numeric order. The SnobGirl array is filled
		/// from the HEIRESS samples.
		/// </summary>
		public PhantomSample[] pSample_AlienVoiceOvers = new PhantomSample[3];
		public PhantomSample[] pSample_BossVoiceOvers = new PhantomSample[3];
		public PhantomSample[] pSample_BouncerVoiceOvers = new PhantomSample[3];
		public PhantomSample[] pSample_CEOVoiceOvers = new PhantomSample[3];
		public PhantomSample[] pSample_DummyVoiceOvers = new PhantomSample[3];
		public PhantomSample[] pSample_SnobGirlVoiceOvers = new PhantomSample[3];
		public PhantomSample[] pSample_JesterVoiceOvers = new PhantomSample[3];
		public PhantomSample[] pSample_MagicianVoiceOvers = new PhantomSample[3];
		public PhantomSample[] pSample_OldLadyVoiceOvers = new PhantomSample[3];
		/// <summary>
		/// Outer index is the party slot, filled in InitializeAssets with inner pairs: [0]
		/// Alien/OldLady, [1] Boss/CEO, [2] Magician/Jester, [3] SnobGirl/Bouncer. The inner index
		/// pairs with the same cell of pTileMap_Characters.
		/// </summary>
		public PhantomSample[][][] pSample_CharacterVoiceOvers = new PhantomSample[4][][];

//		Particles
		public PhantomParticleSystem pParticle_Coins;
		public PhantomParticleSystem pParticle_Diamonds;

//		Loaders
		public CoordLoader coordLoader_JPBP;
		public MathLoader mathLoader_JPBP;

		/// <summary>
		/// Hands the atlas to AssetMap and does no other work. Every field set in InitializeAssets
		/// stays at its initializer value or null until that override runs.
		/// </summary>
		public JackpotBlockPartyAssetMap(Atlas atlas) : base(atlas) { }
		/// <summary>
		/// Adds a single AssetConfig to the inherited assetConfigs list. Its queued entries fall
		/// into JSON data, wrapped particle systems, audio clips and text files. The names are the
		/// same strings InitializeAssets later passes to the lookup helpers, so keep the two lists
		/// in step when you add or rename an asset.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Every asset in this map comes from this one bundle name.
			AssetConfig unity3dConfig = new AssetConfig("JackpotBlockParty.unity3d");
			// Twenty-four "Alpha" and three "NonAlpha" JSON entries are queued in numeric order.
			// The texture and tile-map requests in InitializeAssets name individual frames, not
			// these entries, so nothing in this file records which entry holds a given frame.
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha1"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha2"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha3"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha4"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha5"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha6"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha7"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha8"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha9"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha10"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha11"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha12"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha13"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha14"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha15"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha16"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha17"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha18"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha19"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha20"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha21"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha22"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha23"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("Alpha24"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("NonAlpha1"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("NonAlpha2"));
			unity3dConfig.AddFileToLoad(new JsonAssetData("NonAlpha3"));
			// Matches the first argument of every GetPhantomFont call in InitializeAssets.
			unity3dConfig.AddFileToLoad(new JsonAssetData("Fonts"));
			// These two use WrappedAssetData with the PhantomParticleSystem type rather than plain
			// AssetData. Their names are the ones passed to GetParticleSystem.
			unity3dConfig.AddFileToLoad(new WrappedAssetData("Coins", typeof(PhantomParticleSystem)));
			unity3dConfig.AddFileToLoad(new WrappedAssetData("Diamonds", typeof(PhantomParticleSystem)));
			// Audio clips are queued one by one. The names here match the strings passed to
			// GetPhantomSample, mostly in the same order they are fetched.
			unity3dConfig.AddFileToLoad(new AssetData("AlienDisappear", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("AlienGunSpin", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("BACH_PIANO", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("BIRD_CHIRPS", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("BOING", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("BONUS_BANGUP", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("BOUNCE1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("BOUNCE2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("BOUNCE3", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("BOUNCE4", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("BOXING_BELL", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("CASHREG", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("CREDIT_TOTAL", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("CROWD_ARENA", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("CROWD_CHEER", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("CYMBAL_ROLL", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("DETONATOR", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("DINNER_BELL", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("DiscoLoop", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("HARP_REVEAL", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("JesterBell", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("Magician_ArmRaise", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("Magician_HatRaise", AssetType.Audio));
			// Spelled with capitals "NEW". The matching GetPhantomSample call uses the same
			// spelling even though the field is named pSample_NewBonusMusic.
			unity3dConfig.AddFileToLoad(new AssetData("NEWBonusMusic", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("OrrinArmSwish", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("OrrinToothBling", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("PARTY_HORN1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("PARTY_HORN2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("PARTY_HORN3", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("PARTYHORN2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("PICK_SFX", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("POOPER_BREAKDOWN", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("POP_ANIMATE", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("POPPER", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("PRESENT_CREDITS", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("PRESENTPICK_MUSIC", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("PRESENTS_APPEAR", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("PRIZESPIN", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("PRIVATE_AMBIENCE", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("PUNCH_SFX", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("SCRATCH", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("SIREN", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("SURPRISE_EXPLOSION", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("WINDCHIME", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("AWW", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("BLOCKPARTY_SHOUT", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("BRIGHT_CROWD", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("CROWD_TALLY", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("CROWD1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("CROWD2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("JACKPOT", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("OH", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("OOH", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("PARTY_SAVER", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("SURPRISE", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("SURPRISESHOUT", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("SURPRISESHOUT_FULL", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("WOW", AssetType.Audio));
			// Voice-over lines are queued individually. Their grouping into arrays happens only in
			// InitializeAssets, so queue a new take here and also add it to the right array there.
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_BLOCKPARTY", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_BLOCKPARTYDELAY", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_FIVEOFAKIND_01", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_FIVEOFAKIND_02", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_FIVEOFAKIND_03", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_FIVEOFAKIND_04", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_02a", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_02b", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_02c", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_02d", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_02e", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_02f", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_03a", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_03b", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_03c", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_03d", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_04a", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_04b", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_04c", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_04d", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_04e", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_04f", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_PPLUNGER_01", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_PPLUNGER_02", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_PPLUNGER_03", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_PRESENTPICK_01", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_PRESENTPICK_02", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_PSAVER_01", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_PSAVER_02", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_PSAVER_03", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_SPOPEN_01", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_SPOPEN_02", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_SPOPEN_03", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_SUPER1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJ_SUPER2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJBIGWIN_01", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJBIGWIN_02", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJBIGWIN_03", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJBIGWIN_04", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJBONUS_INSTRUCT_01", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJBONUS_INSTRUCT_02", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJCREDITS_01", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJCREDITS_02", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJCREDITS_03", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJCREDITS_04", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJCREDITS_05", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJIDLE_01", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJIDLE_02", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJIDLE_03", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJTALLY_GENERIC1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJTALLY_GENERIC2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJTALLY_GENERIC3", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJTALLY_HIGH1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJTALLY_HIGH2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJTALLY_HIGH3", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJTALLY_HIGH4", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJTALLY1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DJTALLY2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_HOST_01", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_HOST_02", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_HOST_03", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_HOSTREVEAL_01", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_HOSTREVEAL_02", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_HOSTREVEAL_03", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_HOSTREVEAL_04", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_REF_01", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_REF_02", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_REF_03", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_REFCOMMENT_01", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_REFCOMMENT_02", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_REFCOMMENT_03", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_REFCOMMENT_04", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("Anticipation", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("bigwin", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("iplayBigWin", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("iplayBiggestWin", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("BUTTONCLICK", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("iButtonSFX01", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("iButtonSFX02", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("iButtonSFX03", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("iButtonSFX04_Cashin", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("iButtonSFX05a", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("iButtonSFX05b", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("iButtonSFX05c", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("iButtonSFX06a", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("iButtonSFX06b", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune3", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune4", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune5", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune6", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune7", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune8", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune9", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune10", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune11", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune2Stinger", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune3Stinger", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune4Stinger", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune5Stinger", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune6Stinger", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune7Stinger", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune8Stinger", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune9Stinger", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune10Stinger", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("IPtune11Stinger", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("RB_BELLS3BB2EQLooped", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("REEL01", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("REEL02", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("REEL03", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("REEL04", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("REEL05", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("REEL06", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("REEL07", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("REEL08", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("ReelStop", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("RMBiPlayDanceTune", AssetType.Audio));
			// Character voice lines, three per character. HEIRESS is the set later stored as the
			// SnobGirl voice-overs.
			unity3dConfig.AddFileToLoad(new AssetData("en_US_ALIEN1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_ALIEN2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_ALIEN3", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_BOSS1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_BOSS2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_BOSS3", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_BOUNCER1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_BOUNCER2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_BOUNCER3", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_CEO1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_CEO2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_CEO3", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DUMMY1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DUMMY2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_DUMMY3", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_HEIRESS1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_HEIRESS2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_HEIRESS3", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_JESTER1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_JESTER2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_JESTER3", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_MAGICIAN1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_MAGICIAN2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_MAGICIAN3", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_OLD_LADY1", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_OLD_LADY2", AssetType.Audio));
			unity3dConfig.AddFileToLoad(new AssetData("en_US_OLD_LADY3", AssetType.Audio));
			// The two text entries feed the loaders: "JPBP_Coords" goes to GetCoordLoader and
			// "JackpotBlockParty96" to GetMathLoader at the end of InitializeAssets.
			unity3dConfig.AddFileToLoad(new AssetData("JPBP_Coords", AssetType.Text));
			unity3dConfig.AddFileToLoad(new AssetData("JackpotBlockParty96", AssetType.Text));
			// Only this one config is added, so a missing or misnamed entry in it has no other
			// config to fall back on.
			assetConfigs.Add(unity3dConfig);
		}

		/// <summary>
		/// Works in a fixed order. It first builds frame-name lists, then turns them into tile maps
		/// and textures, and then wraps tile maps in AnimatingTileMap objects. After that it
		/// fetches particles, fonts and sounds, groups sounds into arrays, and finally creates the
		/// loaders. The animating maps read tile-map fields set earlier in this method, and the
		/// sound arrays read sample fields set earlier, so moving a block ahead of what it reads
		/// would leave nulls.
		/// </summary>
		protected override void InitializeAssets()
		{
			int i;
			// Passed only to the paychart navigation button textures.
			int x = 1280;
			int y = 720;
			// Order fixes each symbol's id. The same ids index pAnimTilemap_Main, whose entry 0
			// takes the wild animation and entries 9 to 11 the bonus animations.
			string[] pSymbolNameMain = new string[12]{ "WildSymbol", "Hi1Symbol", "Hi2Symbol", "Mid1Symbol", "Mid2Symbol", "Mid3Symbol", "Lo1Symbol", "Lo2Symbol", "Lo3Symbol", "Reel1BonusSymbol", "Reel3BonusSymbol", "Reel5BonusSymbol"};
			string[] pTallyTextOverlayNamePVP = new string[3]{"PrivatePartyText_01", "PrivatePartyText_02", "PrivatePartyTitle" };
			string[] pTallyTextOverlayNameBP = new string[2]{ "BonusInfotext_01", "BonusInfotext_02"};
			// Each array length sets how many names its loop generates, so changing a frame count
			// only needs the size here, plus any hard-coded frame indexes later that depend on it.
			string[] pWildSymbolAnimName = new string[23];
			string[] pReel1BonusSymbolAnimName = new string[17];
			string[] pReel3BonusSymbolAnimName = new string[17];
			string[] pReel5BonusSymbolAnimName = new string[20];
			string[] pTransInAnimName = new string[14];
			string[] pPickAPresentAwardNames = new string[6];
			string[] pPickAPresentGloveName = new string[24];
			string[] pPickAPresent_Chicks_Anim_Names = new string[15];
			string[] pCharacterAlien = new string[37];
			string[] pCharacterOldLady = new string[20];
			string[] pCharacterBoss = new string[33];
			string[] pCharacterOrrin = new string[24];
			string[] pCharacterMagician = new string[32];
			string[] pCharacterJester = new string[27];
			string[] pCharacterSnobGirl = new string[43];
			string[] pCharacterBouncer = new string[20];
			string[] pCharacter_Hit_Alien = new string[3];
			string[] pCharacter_Hit_OldLady = new string[3];
			string[] pCharacter_Hit_Boss = new string[3];
			string[] pCharacter_Hit_Orrin = new string[3];
			string[] pCharacter_Hit_SnobGirl = new string[3];
			string[] pCharacter_Hit_Bouncer = new string[3];
			string[] pCharacter_Hit_Magician = new string[3];
			string[] pCharacter_Hit_Jester = new string[3];
			string[] pPunchAwardNames = new string[4];
			string[] pPunchAwardAnimNames = new string[16];
			string[] pPunchGloveNames = new string[17];
			string[] pPrivatePartyPresentNames = new string[26];
			string[] pPartyUnlockExplosionNames = new string[16];
			string[] pBackgroundSpritesGreen = new string[3];
			string[] pBackgroundSpritesPink = new string[3];
			string[] pBackgroundSpritesBlue = new string[3];
			string[] pBackgroundSpritesYellow = new string[3];
			string[] pBlockPartyBox_Red = new string[28];
			string[] pBlockPartyBox_Yellow = new string[28];
			string[] pBlockPartyBox_Purple = new string[28];
			string[] pBlockPartyBox_Green = new string[28];
			string[] pBuzzKillPrize_Anims = new string[23];
			string[] pPlungerAnims = new string[23];
			string[] pPlungerPrizes = new string[8];
			string[] pSuperPlungerWildPrizes = new string[18];
			string[] pFiveOfAKindPrizes = new string[8];
			string[] pPrivatePartyPrizes = new string[13];
			string[] pPlungerLarge = new string[20];
			string[] pPartySaver = new string[8];

			// Each of these loops pads names to two digits. Indexes below 9 get "_0" plus i+1, and
			// the rest get "_" plus i+1. For example, i=8 gives PickAPresent_09 and i=9 gives
			// PickAPresent_10. The 24-entry array therefore runs from PickAPresent_01 to
			// PickAPresent_24.
			for (i = 0; i < pPickAPresentGloveName.Length; i++) { if (i < 9) { pPickAPresentGloveName[i] = "PickAPresent_0" + (i + 1).ToString(); } else { pPickAPresentGloveName[i] = "PickAPresent_" + (i + 1).ToString(); } }
			for (i = 0; i < pPartyUnlockExplosionNames.Length; i++) { if (i < 9) { pPartyUnlockExplosionNames[i] = "PartyUnlockExplosion_0" + (i + 1).ToString(); } else { pPartyUnlockExplosionNames[i] = "PartyUnlockExplosion_" + (i + 1).ToString(); } }
			for (i = 0; i < pPrivatePartyPresentNames.Length; i++) { if (i < 9) { pPrivatePartyPresentNames[i] = "PrivatePartyPresent_0" + (i + 1).ToString(); } else { pPrivatePartyPresentNames[i] = "PrivatePartyPresent_" + (i + 1).ToString(); } }
			for (i = 0; i < pPunchGloveNames.Length; i++) { if (i < 9) { pPunchGloveNames[i] = "PunchGlove_0" + (i + 1).ToString(); } else { pPunchGloveNames[i] = "PunchGlove_" + (i + 1).ToString(); } }
			for (i = 0; i < pPunchAwardAnimNames.Length; i++) { if (i < 9) { pPunchAwardAnimNames[i] = "PunchAwardAnim_0" + (i + 1).ToString(); } else { pPunchAwardAnimNames[i] = "PunchAwardAnim_" + (i + 1).ToString(); } }
			// No else branch: the "_0" prefix is always used, giving PunchAward_01 to
			// PunchAward_04. This stays two-digit only while the array has at most nine entries.
			for (i = 0; i < pPunchAwardNames.Length; i++) { pPunchAwardNames[i] = "PunchAward_0" + (i + 1).ToString(); }
			for (i = 0; i < pPickAPresent_Chicks_Anim_Names.Length; i++) { if (i < 9) { pPickAPresent_Chicks_Anim_Names[i] = "Chicks_0" + (i + 1).ToString(); } else { pPickAPresent_Chicks_Anim_Names[i] = "Chicks_" + (i + 1).ToString(); } }
			for (i = 0; i < pWildSymbolAnimName.Length; i++) { if (i < 9) { pWildSymbolAnimName[i] = "Wild_0" + (i + 1).ToString(); } else { pWildSymbolAnimName[i] = "Wild_" + (i + 1).ToString(); } }
			for (i = 0; i < pReel1BonusSymbolAnimName.Length; i++) { if (i < 9) { pReel1BonusSymbolAnimName[i] = "Reel1Bonus_0" + (i + 1).ToString(); } else { pReel1BonusSymbolAnimName[i] = "Reel1Bonus_" + (i + 1).ToString(); } }
			for (i = 0; i < pReel3BonusSymbolAnimName.Length; i++) { if (i < 9) { pReel3BonusSymbolAnimName[i] = "Reel3Bonus_0" + (i + 1).ToString(); } else { pReel3BonusSymbolAnimName[i] = "Reel3Bonus_" + (i + 1).ToString(); } }
			for (i = 0; i < pReel5BonusSymbolAnimName.Length; i++) { if (i < 9) { pReel5BonusSymbolAnimName[i] = "Reel5Bonus_0" + (i + 1).ToString(); } else { pReel5BonusSymbolAnimName[i] = "Reel5Bonus_" + (i + 1).ToString(); } }
			for (i = 0; i < pTransInAnimName.Length; i++) { if (i < 9) { pTransInAnimName[i] = "TransIn_0" + (i + 1).ToString(); } else { pTransInAnimName[i] = "TransIn_" + (i + 1).ToString(); } }
			for (i = 0; i < pPickAPresentAwardNames.Length; i++) { if (i < 9) { pPickAPresentAwardNames[i] = "PickAPresentAwards_0" + (i + 1).ToString(); } else { pPickAPresentAwardNames[i] = "PickAPresentAwards_" + (i + 1).ToString(); } }
			// One loop fills all four colour lists, bounded by the green list's length. That works
			// because all four are declared with 28 entries, giving for example RedBox_01 to
			// RedBox_28. A different length for one colour would need its own bound.
			for (i = 0; i < pBlockPartyBox_Green.Length; i++) { if (i < 9) { pBlockPartyBox_Red[i] = "RedBox_0" + (i + 1).ToString(); pBlockPartyBox_Purple[i] = "PurpleBox_0" + (i + 1).ToString(); pBlockPartyBox_Yellow[i] = "YellowBox_0" + (i + 1).ToString(); pBlockPartyBox_Green[i] = "GreenBox_0" + (i + 1).ToString(); } else { pBlockPartyBox_Red[i] = "RedBox_" + (i + 1).ToString(); pBlockPartyBox_Purple[i] = "PurpleBox_" + (i + 1).ToString(); pBlockPartyBox_Yellow[i] = "YellowBox_" + (i + 1).ToString(); pBlockPartyBox_Green[i] = "GreenBox_" + (i + 1).ToString(); } }
			// One loop over the 23 BuzzKill indexes fills lists of several sizes. The 8-entry
			// PlungerPrize, PartySaverPrize and PunchPrize lists are written only while i is below
			// 8. PrivatePartyPrize (13 entries) is written while i is below 13, SuperPlungerPrize
			// (18) while i is below 18, and BuzzKillPrize and PooperPrize (23) at every index.
			// Each branch boundary equals the length of a list it stops writing.
			for (i = 0; i < pBuzzKillPrize_Anims.Length; i++) { if (i < 9) { if (i < 8) { pPlungerPrizes[i] = "PlungerPrize_0" + (i + 1).ToString(); pPartySaver[i] = "PartySaverPrize_0" + (i + 1).ToString();; pFiveOfAKindPrizes[i] = "PunchPrize_0" + (i + 1).ToString(); } pBuzzKillPrize_Anims[i] = "BuzzKillPrize_0" + (i + 1).ToString(); pPlungerAnims[i] = "PooperPrize_0" + (i + 1).ToString(); pSuperPlungerWildPrizes[i] = "SuperPlungerPrize_0" + (i + 1).ToString(); pPrivatePartyPrizes[i] = "PrivatePartyPrize_0" + (i + 1).ToString(); } else if (i < 13) { pPrivatePartyPrizes[i] = "PrivatePartyPrize_" + (i).ToString(); pBuzzKillPrize_Anims[i] = "BuzzKillPrize_" + (i).ToString(); pPlungerAnims[i] = "PooperPrize_" + (i).ToString(); pSuperPlungerWildPrizes[i] = "SuperPlungerPrize_" + (i).ToString(); } else if (i < 18) { pBuzzKillPrize_Anims[i] = "BuzzKillPrize_" + (i).ToString(); pPlungerAnims[i] = "PooperPrize_" + (i).ToString(); pSuperPlungerWildPrizes[i] = "SuperPlungerPrize_" + (i).ToString(); } else { pBuzzKillPrize_Anims[i] = "BuzzKillPrize_" + (i).ToString(); pPlungerAnims[i] = "PooperPrize_" + (i).ToString(); } }
			// Fills all 20 PlungerLarge names. The first nine are zero-padded, PlungerLarge_01 to
			// PlungerLarge_09.
			for (i = 0; i < pPlungerLarge.Length; i++) { if (i < 9) { pPlungerLarge[i] = "PlungerLarge_0" + (i + 1).ToString(); } else { pPlungerLarge[i] = "PlungerLarge_" + (i).ToString(); } }
			// A single loop fills all eight character name lists, which range from 20 to 43
			// entries.
			for (i = 0; i < 72; i++)
			{ 
				// Every list has at least 20 entries, so writing index 0 to 8 into all eight is in
				// range. Each name is padded, e.g. CharacterBoss_01 to CharacterBoss_09.
				if (i < 9) 
				{ 
					pCharacterAlien[i] = "CharacterAlien_0" + (i + 1).ToString(); 
					pCharacterOldLady[i] = "CharacterOldLady_0" + (i + 1).ToString(); 
					pCharacterBoss[i] = "CharacterBoss_0" + (i + 1).ToString(); 
					pCharacterOrrin[i] = "CharacterOrrin_0" + (i + 1).ToString(); 
					pCharacterMagician[i] = "CharacterMagician_0" + (i + 1).ToString(); 
					pCharacterJester[i] = "CharacterJester_0" + (i + 1).ToString(); 
					pCharacterSnobGirl[i] = "CharacterSnobGirl_0" + (i + 1).ToString(); 
					pCharacterBouncer[i] = "CharacterBouncer_0" + (i + 1).ToString(); 
				} 
				else 
				{ 
					// Each guard bound equals the length of the list it writes: OldLady and
					// Bouncer 20, Orrin 24, Jester 27, Magician 32, Boss 33, Alien 37, SnobGirl
					// 43. Every list is therefore filled completely and never overrun. From i = 43
					// on, no guard passes and the loop writes nothing.
					if(i < 20)
					{
						pCharacterOldLady[i] = "CharacterOldLady_" + (i + 1).ToString();
						pCharacterBouncer[i] = "CharacterBouncer_" + (i + 1).ToString();
					}
					if(i < 24)
					{
						pCharacterOrrin[i] = "CharacterOrrin_" + (i + 1).ToString();
					}
					if(i < 27)
					{
						pCharacterJester[i] = "CharacterJester_" + (i + 1).ToString();
					}
					if(i < 32)
					{
						pCharacterMagician[i] = "CharacterMagician_" + (i + 1).ToString();
					}
					if(i < 33)
					{
						pCharacterBoss[i] = "CharacterBoss_" + (i + 1).ToString();
					}
					if(i < 37)
					{
						pCharacterAlien[i] = "CharacterAlien_" + (i + 1).ToString();
					}
					if(i < 43)
					{
						pCharacterSnobGirl[i] = "CharacterSnobGirl_" + (i + 1).ToString();
					}
				} 
			}

			// Hit frames reuse three frames of each character's full sequence. For example,
			// CharacterAlien_23, _35 and _36 all lie within Alien's 37 generated names. Changing a
			// character's frame count can move these numbers out of range.
			pCharacter_Hit_Alien[0] = "CharacterAlien_23";
			pCharacter_Hit_Alien[1] = "CharacterAlien_35";
			pCharacter_Hit_Alien[2] = "CharacterAlien_36";

			pCharacter_Hit_OldLady[0] = "CharacterOldLady_12";
			pCharacter_Hit_OldLady[1] = "CharacterOldLady_18";
			pCharacter_Hit_OldLady[2] = "CharacterOldLady_19";

			pCharacter_Hit_Boss[0] = "CharacterBoss_26";
			pCharacter_Hit_Boss[1] = "CharacterBoss_31";
			pCharacter_Hit_Boss[2] = "CharacterBoss_32";

			pCharacter_Hit_Orrin[0] = "CharacterOrrin_17";
			pCharacter_Hit_Orrin[1] = "CharacterOrrin_22";
			pCharacter_Hit_Orrin[2] = "CharacterOrrin_23";

			pCharacter_Hit_Magician[0] = "CharacterMagician_20";
			pCharacter_Hit_Magician[1] = "CharacterMagician_30";
			pCharacter_Hit_Magician[2] = "CharacterMagician_31";

			pCharacter_Hit_Jester[0] = "CharacterJester_20";
			pCharacter_Hit_Jester[1] = "CharacterJester_25";
			pCharacter_Hit_Jester[2] = "CharacterJester_26";

			pCharacter_Hit_SnobGirl[0] = "CharacterSnobGirl_35";
			pCharacter_Hit_SnobGirl[1] = "CharacterSnobGirl_41";
			pCharacter_Hit_SnobGirl[2] = "CharacterSnobGirl_42";

			pCharacter_Hit_Bouncer[0] = "CharacterBouncer_11";
			pCharacter_Hit_Bouncer[1] = "CharacterBouncer_18";
			pCharacter_Hit_Bouncer[2] = "CharacterBouncer_19";

			// Each party background has three sprites: slots 0 and 1 use the same coloured quad
			// and slot 2 uses its grey variant.
			pBackgroundSpritesGreen[0] = "GreenQuad";
			pBackgroundSpritesGreen[1] = "GreenQuad";
			pBackgroundSpritesGreen[2] = "GreenQuadGrey";
			pBackgroundSpritesPink[0] = "PinkQuad";
			pBackgroundSpritesPink[1] = "PinkQuad";
			pBackgroundSpritesPink[2] = "PinkQuadGrey";
			pBackgroundSpritesBlue[0] = "BlueQuad";
			pBackgroundSpritesBlue[1] = "BlueQuad";
			pBackgroundSpritesBlue[2] = "BlueQuadGrey";
			pBackgroundSpritesYellow[0] = "YellowQuad";
			pBackgroundSpritesYellow[1] = "YellowQuad";
			pBackgroundSpritesYellow[2] = "YellowQuadGrey";
			// Replaces the four-slot array created by the field initializer with a new one of the
			// same size.
			pTileMap_PartyBackgrounds = new PhantomTileMap[4];
			// Slot order is green, blue, pink, yellow.
			pTileMap_PartyBackgrounds[0] = GetPhantomTileMap(pBackgroundSpritesGreen);
			pTileMap_PartyBackgrounds[1] = GetPhantomTileMap(pBackgroundSpritesBlue);
			pTileMap_PartyBackgrounds[2] = GetPhantomTileMap(pBackgroundSpritesPink);
			pTileMap_PartyBackgrounds[3] = GetPhantomTileMap(pBackgroundSpritesYellow);

			pTileMap_Pooper = GetPhantomTileMap(pPlungerAnims);
			pTileMap_BuzzKill = GetPhantomTileMap(pBuzzKillPrize_Anims);
			// Slots are assigned out of order, but the result is 0 red, 1 yellow, 2 purple, 3
			// green.
			pTileMap_PresentsOverlay = new PhantomTileMap[4];
			pTileMap_PresentsOverlay[0] = GetPhantomTileMap(pBlockPartyBox_Red);
			pTileMap_PresentsOverlay[2] = GetPhantomTileMap(pBlockPartyBox_Purple);
			pTileMap_PresentsOverlay[3] = GetPhantomTileMap(pBlockPartyBox_Green);
			pTileMap_PresentsOverlay[1] = GetPhantomTileMap(pBlockPartyBox_Yellow);
			pTileMap_Plunger = GetPhantomTileMap(pPlungerLarge);
			// Built from the twelve symbol names in id order. pAnimTilemap_Main passes the id as
			// the third constructor argument.
			pTileMap_MainStaticSymbols = GetPhantomTileMap(pSymbolNameMain);//wild is at index zero
			pTileMap_WildAnim = GetPhantomTileMap(pWildSymbolAnimName);
			pTileMap_BONUS_R1 = GetPhantomTileMap(pReel1BonusSymbolAnimName);
			pTileMap_BONUS_R3 = GetPhantomTileMap(pReel3BonusSymbolAnimName);
			pTileMap_BONUS_R5 = GetPhantomTileMap(pReel5BonusSymbolAnimName);
			pTileMap_TransIn = GetPhantomTileMap(pTransInAnimName);
			pTileMap_PickAPresentAwards = GetPhantomTileMap(pPickAPresentAwardNames);
			// Each party slot gets a fresh two-element inner array before its cells are written.
			// The same shape is built in parallel for the hit frames, and the cell positions must
			// match pAnimTileMap_Characters and pSample_CharacterVoiceOvers.
			pTileMap_Characters[0] = new PhantomTileMap[2];
			pTileMap_Characters[0][0] = GetPhantomTileMap(pCharacterAlien);
			pTileMap_Characters[0][1] = GetPhantomTileMap(pCharacterOldLady);
			pTileMap_Characters_Hit[0] = new PhantomTileMap[2];
			pTileMap_Characters_Hit[0][0] = GetPhantomTileMap(pCharacter_Hit_Alien);
			pTileMap_Characters_Hit[0][1] = GetPhantomTileMap(pCharacter_Hit_OldLady);

			pTileMap_Characters[1] = new PhantomTileMap[2];
			pTileMap_Characters[1][0] = GetPhantomTileMap(pCharacterBoss);
			pTileMap_Characters[1][1] = GetPhantomTileMap(pCharacterOrrin);
			pTileMap_Characters_Hit[1] = new PhantomTileMap[2];
			pTileMap_Characters_Hit[1][0] = GetPhantomTileMap(pCharacter_Hit_Boss);
			pTileMap_Characters_Hit[1][1] = GetPhantomTileMap(pCharacter_Hit_Orrin);

			pTileMap_Characters[2] = new PhantomTileMap[2];
			pTileMap_Characters[2][0] = GetPhantomTileMap(pCharacterMagician);
			pTileMap_Characters[2][1] = GetPhantomTileMap(pCharacterJester);
			pTileMap_Characters_Hit[2] = new PhantomTileMap[2];
			pTileMap_Characters_Hit[2][0] = GetPhantomTileMap(pCharacter_Hit_Magician);
			pTileMap_Characters_Hit[2][1] = GetPhantomTileMap(pCharacter_Hit_Jester);

			pTileMap_Characters[3] = new PhantomTileMap[2];
			pTileMap_Characters[3][0] = GetPhantomTileMap(pCharacterSnobGirl);
			pTileMap_Characters[3][1] = GetPhantomTileMap(pCharacterBouncer);
			pTileMap_Characters_Hit[3] = new PhantomTileMap[2];
			pTileMap_Characters_Hit[3][0] = GetPhantomTileMap(pCharacter_Hit_SnobGirl);
			pTileMap_Characters_Hit[3][1] = GetPhantomTileMap(pCharacter_Hit_Bouncer);

			// These maps come from the lists filled earlier: 15 Chicks frames, 4 PunchAward
			// frames, 16 PunchAwardAnim frames, 17 PunchGlove frames, 26 PrivatePartyPresent
			// frames, 3 PVP text names, 2 block party text names, 16 explosion frames and 24
			// PickAPresent frames.
			pTileMap_PAP_Chicks = GetPhantomTileMap(pPickAPresent_Chicks_Anim_Names);
			pTileMap_PAP_Prizes = GetPhantomTileMap(pPunchAwardNames);
			pTileMap_PAP_AwardAnim = GetPhantomTileMap(pPunchAwardAnimNames);
			pTileMap_PAP_PunchGlove = GetPhantomTileMap(pPunchGloveNames);
			pTileMap_PVP_PresentAnims = GetPhantomTileMap(pPrivatePartyPresentNames);
			pTileMap_PVP_Texts = GetPhantomTileMap(pTallyTextOverlayNamePVP);
			pTileMap_BlockParty_Texts = GetPhantomTileMap(pTallyTextOverlayNameBP);
			pTileMap_PartyUnlockExplosion = GetPhantomTileMap(pPartyUnlockExplosionNames);
			pTileMap_PickAPresent_Anim = GetPhantomTileMap(pPickAPresentGloveName);


//		Textures
			pTexture_PVP_Panel = GetPhantomTextureFromJSON("PrivatePartyPanel");
			pTexture_PVP_Banner = GetPhantomTextureFromJSON("PrivatePartyTitle");
			pTexture_PAP_PunchPanel = GetPhantomTextureFromJSON("PunchPanel");
			pTexture_PAP_PunchText = GetPhantomTextureFromJSON("PunchText");
			pTexture_ReelFrame = GetPhantomTextureFromJSON("Reelframe");
			pTexture_BaseDash = GetPhantomTextureFromJSON("BaseDash");
			pTexture_BonusDash = GetPhantomTextureFromJSON("BonusDash");
			pTexture_ShadowDash = GetPhantomTextureFromJSON("DashDimmer");
			pTexture_BonusReelPlate = GetPhantomTextureFromJSON("BonusBackground");
			pTexture_Logo = GetPhantomTextureFromJSON("Logo");
			// Slots 0 and 1 share one image name and slots 2 and 3 the other, so four indexes map
			// onto two images.
			pTexture_HelpButtons[0] = GetPhantomTextureFromJSON("MenuButton_01");
			pTexture_HelpButtons[1] = GetPhantomTextureFromJSON("MenuButton_01");
			pTexture_HelpButtons[2] = GetPhantomTextureFromJSON("MenuButton_02");
			pTexture_HelpButtons[3] = GetPhantomTextureFromJSON("MenuButton_02");
			pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("Reelplate");
			pTexture_PickemBackground = GetPhantomTextureFromJSON("BonusBackground");
			pTexture_TallyBackground = GetPhantomTextureFromJSON("TallyBackground");
			pTexture_HelpScreen_01 = GetPhantomTextureFromJSON("HelpScreen_01");
			pTexture_HelpScreen_02 = GetPhantomTextureFromJSON("HelpScreen_02");
			pTexture_HelpScreen_03 = GetPhantomTextureFromJSON("HelpScreen_03");
			pTexture_HelpScreen_04 = GetPhantomTextureFromJSON("HelpScreen_04");
			pTexture_HelpScreen_05 = GetPhantomTextureFromJSON("HelpScreen_05");
			pTexture_PAP_PunchPanel = GetPhantomTextureFromJSON("PunchPanel");
			pTexture_PAP_PunchText = GetPhantomTextureFromJSON("PunchText");
			pTexture_BigWinMeter = GetPhantomTextureFromJSON("BigWinMeter");
			pTexture_BigWinText = GetPhantomTextureFromJSON("BigWinText");
			pTexture_SuperBigWinText = GetPhantomTextureFromJSON("SuperBigWinText");
			pTexture_PickAPresentText = GetPhantomTextureFromJSON("PickAPresentText");
			// Slot 2 is the only one given the "_02" image in each of the three button arrays.
			// Every call passes the same x and y values declared above.
			pTexture_PaychartNavigationButtons_Previous[0] = GetPhantomTextureFromJSON("BackButton_01", x, y);
			pTexture_PaychartNavigationButtons_Previous[1] = GetPhantomTextureFromJSON("BackButton_01", x, y);
			pTexture_PaychartNavigationButtons_Previous[2] = GetPhantomTextureFromJSON("BackButton_02", x, y);
			pTexture_PaychartNavigationButtons_Previous[3] = GetPhantomTextureFromJSON("BackButton_01", x, y);	
			pTexture_PaychartNavigationButtons_ReturnToGame[0] = GetPhantomTextureFromJSON("ReturnButton_01", x, y);
			pTexture_PaychartNavigationButtons_ReturnToGame[1] = GetPhantomTextureFromJSON("ReturnButton_01", x, y);
			pTexture_PaychartNavigationButtons_ReturnToGame[2] = GetPhantomTextureFromJSON("ReturnButton_02", x, y);
			pTexture_PaychartNavigationButtons_ReturnToGame[3] = GetPhantomTextureFromJSON("ReturnButton_01", x, y);
			pTexture_PaychartNavigationButtons_Next[0] = GetPhantomTextureFromJSON("NextButton_01", x, y);
			pTexture_PaychartNavigationButtons_Next[1] = GetPhantomTextureFromJSON("NextButton_01", x, y);
			pTexture_PaychartNavigationButtons_Next[2] = GetPhantomTextureFromJSON("NextButton_02", x, y);
			pTexture_PaychartNavigationButtons_Next[3] = GetPhantomTextureFromJSON("NextButton_01", x, y);
			// The slot order fixed here is the order any caller indexing pTexture_TallyGfx depends
			// on.
			pTexture_TallyGfx[0] = GetPhantomTextureFromJSON("TallyCongratulations");
			pTexture_TallyGfx[1] = GetPhantomTextureFromJSON("TallyCredits");
			pTexture_TallyGfx[2] = GetPhantomTextureFromJSON("TallyInPicks");
			pTexture_TallyGfx[3] = GetPhantomTextureFromJSON("TallySparkle");
			pTexture_TallyGfx[4] = GetPhantomTextureFromJSON("TallyYouveWon");
			pTexture_Anticipation[0] = GetPhantomTextureFromJSON("Anticipation_01");
			pTexture_Anticipation[1] = GetPhantomTextureFromJSON("Anticipation_02");
			// Slots 0 and 1 both load the blue images, then pink and yellow, the same pattern as
			// the locked-text array.
			pTexture_PartyLocks[0] = GetPhantomTextureFromJSON("BlueLock");
			pTexture_PartyLocks[1] = GetPhantomTextureFromJSON("BlueLock");
			pTexture_PartyLocks[2] = GetPhantomTextureFromJSON("PinkLock");
			pTexture_PartyLocks[3] = GetPhantomTextureFromJSON("YellowLock");
			pTexture_PartyLockedText[0] = GetPhantomTextureFromJSON("BlueLockedText");
			pTexture_PartyLockedText[1] = GetPhantomTextureFromJSON("BlueLockedText");
			pTexture_PartyLockedText[2] = GetPhantomTextureFromJSON("PinkLockedText");
			pTexture_PartyLockedText[3] = GetPhantomTextureFromJSON("YellowLockedText");
			pTexture_PartyDimmer = GetPhantomTextureFromJSON("PartyDarken");
			
//		Animating TileMaps
			pAnimTilemap_Main = new AnimatingTileMap[12];
			// The wild symbol uses static frame 0 and the 23-frame wild animation map. The value
			// 22 passed here twice matches that map's last frame index.
			pAnimTilemap_Main[0] = new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_WildAnim, 0, 0, 22, 16f, false, 0f, 22, 0);
			// Entries 1 to 8 pass null instead of an animation map and zeros for the frame values,
			// so each one wraps only its static frame.
			pAnimTilemap_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 1, 0, 0, 16f);
			pAnimTilemap_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 2, 0, 0, 16f);
			pAnimTilemap_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 3, 0, 0, 16f);
			pAnimTilemap_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 4, 0, 0, 16f);
			pAnimTilemap_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 5, 0, 0, 16f);
			pAnimTilemap_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 6, 0, 0, 16f);
			pAnimTilemap_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 7, 0, 0, 16f);
			pAnimTilemap_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 8, 0, 0, 16f);
			// The bonus symbols at indexes 9 to 11 animate from their own reel bonus symbol maps.
			pAnimTilemap_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_BONUS_R1, 9, 0, 16, 16f, false, 0f, 16, 0);
			pAnimTilemap_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_BONUS_R3, 10, 0, 16, 16f, false, 0f, 16, 0);
			pAnimTilemap_Main[11] = new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_BONUS_R5, 11, 0, 19, 16f, false, 0f, 15, 0);
			// The shorter constructor is used here, with no separate static map. 13 matches the
			// last index of the 14-frame TransIn map and 15 the last index of the 16-frame
			// explosion map. The PVP present map has 26 frames but is passed 13.
			pAnimTileMap_TransIn = new AnimatingTileMap(pTileMap_TransIn, 0, 13, 16f, true, 0f, 13, 11);
			pAnimTileMap_PartyUnlockExplosion = new AnimatingTileMap(pTileMap_PartyUnlockExplosion, 0, 15, 16f, false, 0f, 0, 0);
			pAnimTileMap_PVP_PresentAnims = new AnimatingTileMap(pTileMap_PVP_PresentAnims, 0, 13, 16f, true, 0f, 13, 4);
			// Each cell wraps the tile map in the same cell of pTileMap_Characters. The end values
			// given (19, 11, 25, 16, 19, 19, 34, 10) are each smaller than that character's
			// generated frame count.
			pAnimTileMap_Characters[0] = new AnimatingTileMap[2];
			pAnimTileMap_Characters[0][0] = new AnimatingTileMap(pTileMap_Characters[0][0], 0, 19, 16f, false);
			pAnimTileMap_Characters[0][1] = new AnimatingTileMap(pTileMap_Characters[0][1], 0, 11, 16f, false);
			pAnimTileMap_Characters[1] = new AnimatingTileMap[2];
			pAnimTileMap_Characters[1][0] = new AnimatingTileMap(pTileMap_Characters[1][0], 0, 25, 16f, false);
			pAnimTileMap_Characters[1][1] = new AnimatingTileMap(pTileMap_Characters[1][1], 0, 16, 16f, false);
			pAnimTileMap_Characters[2] = new AnimatingTileMap[2];
			pAnimTileMap_Characters[2][0] = new AnimatingTileMap(pTileMap_Characters[2][0], 0, 19, 16f, false);
			pAnimTileMap_Characters[2][1] = new AnimatingTileMap(pTileMap_Characters[2][1], 0, 19, 16f, false);
			pAnimTileMap_Characters[3] = new AnimatingTileMap[2];
			pAnimTileMap_Characters[3][0] = new AnimatingTileMap(pTileMap_Characters[3][0], 0, 34, 16f, false);
			pAnimTileMap_Characters[3][1] = new AnimatingTileMap(pTileMap_Characters[3][1], 0, 10, 16f, false);
			// The glove passes 16, the last index of its 17 frames, and the chicks pass 14, the
			// last index of 15. The chicks are the only one of the two constructed with true.
			pAnimTileMap_PAP_PunchGlove = new AnimatingTileMap(pTileMap_PAP_PunchGlove, 0, 16, 16f, false);
			pAnimTileMap_PAP_Chicks = new AnimatingTileMap(pTileMap_PAP_Chicks, 0, 14, 16f, true);
			pAnimTileMap_PresentsOverlay = new AnimatingTileMap[4];
			// Each present overlay passes its colour's map as both maps, with frame values 3, 3
			// and 15 on the 28-frame box sequences. Slots match pTileMap_PresentsOverlay: 0 red, 1
			// yellow, 2 purple, 3 green.
			pAnimTileMap_PresentsOverlay[0] = new AnimatingTileMap(pTileMap_PresentsOverlay[0], pTileMap_PresentsOverlay[0], 3, 3, 15, 16f, true, 0f, 15, 4);
			pAnimTileMap_PresentsOverlay[2] = new AnimatingTileMap(pTileMap_PresentsOverlay[2], pTileMap_PresentsOverlay[2], 3, 3, 15, 16f, true, 0f, 15, 4);
			pAnimTileMap_PresentsOverlay[3] = new AnimatingTileMap(pTileMap_PresentsOverlay[3], pTileMap_PresentsOverlay[3], 3, 3, 15, 16f, true, 0f, 15, 4);
			pAnimTileMap_PresentsOverlay[1] = new AnimatingTileMap(pTileMap_PresentsOverlay[1], pTileMap_PresentsOverlay[1], 3, 3, 15, 16f, true, 0f, 15, 4);
			pAnimTileMap_PAP_AwardAnim = new AnimatingTileMap(pTileMap_PAP_AwardAnim, 0, 15, 16f, false);	
			// All seven slots are filled, each with GetPhantomTileMap called twice on the same
			// name list to supply both maps, rather than reusing fields such as pTileMap_BuzzKill
			// or pTileMap_Pooper. Most use 6 as the frame value. SuperPlunger uses 17, the last
			// index of its 18 names, and PrivateParty uses 11 with 13 names.
			pAnimTileMap_BlockPartyPrizes = new AnimatingTileMap[7];
			pAnimTileMap_BlockPartyPrizes[1] = new AnimatingTileMap(GetPhantomTileMap(pBuzzKillPrize_Anims), GetPhantomTileMap(pBuzzKillPrize_Anims), 0, 0, 6, 16f, false, 0f, 0, 0);
			pAnimTileMap_BlockPartyPrizes[0] = new AnimatingTileMap(GetPhantomTileMap(pPlungerAnims), GetPhantomTileMap(pPlungerAnims), 0, 0, 6, 16f, false, 0f, 0, 0);
			pAnimTileMap_BlockPartyPrizes[2] = new AnimatingTileMap(GetPhantomTileMap(pPlungerPrizes), GetPhantomTileMap(pPlungerPrizes), 0, 0, 6, 16f, false, 0f, 0, 0);
			pAnimTileMap_BlockPartyPrizes[3] = new AnimatingTileMap(GetPhantomTileMap(pSuperPlungerWildPrizes), GetPhantomTileMap(pSuperPlungerWildPrizes), 0, 0, 17, 16f, false, 0f, 0, 0);
			pAnimTileMap_BlockPartyPrizes[4] = new AnimatingTileMap(GetPhantomTileMap(pFiveOfAKindPrizes), GetPhantomTileMap(pFiveOfAKindPrizes), 0, 0, 6, 16f, false, 0f, 0, 0);
			pAnimTileMap_BlockPartyPrizes[5] = new AnimatingTileMap(GetPhantomTileMap(pPrivatePartyPrizes), GetPhantomTileMap(pPrivatePartyPrizes), 0, 0, 11, 16f, false, 0f, 0, 0);
			pAnimTileMap_BlockPartyPrizes[6] = new AnimatingTileMap(GetPhantomTileMap(pPartySaver), GetPhantomTileMap(pPartySaver), 0, 0, 6, 16f, false, 0f, 0, 0);
			//Particles
				pParticle_Coins = GetParticleSystem("Coins");
				pParticle_Diamonds = GetParticleSystem("Diamonds");
			//Fonts
				pFont_BigWinFont = GetPhantomFont("Fonts", "BigWinFont_");
				pFont_BonusMeterFont = GetPhantomFont("Fonts", "BonusMeterFont_");
				pFont_BonusWinFont = GetPhantomFont("Fonts", "BonusWinFont_");
				pFont_CreditsBetFont = GetPhantomFont("Fonts", "CreditsBetFont_");
				pFont_FeatureFontColor = GetPhantomFont("Fonts", "FeatureFontColor_");
				pFont_FeatureFontGrey = GetPhantomFont("Fonts", "FeatureFontGrey_");
				pFont_GoldFont = GetPhantomFont("Fonts", "GoldFont_");
				pFont_MessageFont = GetPhantomFont("Fonts", "MessageFont_");
				pFont_PresentFontWhite = GetPhantomFont("Fonts", "PresentFontWhite_");
				pFont_PresentFontGrey = GetPhantomFont("Fonts", "PresentFontGrey_");
				pFont_ReelFont = GetPhantomFont("Fonts", "ReelFont_");
				pFont_TallyFont = GetPhantomFont("Fonts", "TallyFont_");
				pFont_WinMeterFont = GetPhantomFont("Fonts", "WinMeterFont_");

			//	Sounds
				pSample_AlienDisappear = GetPhantomSample("AlienDisappear", true);
				pSample_AlienGunSpin = GetPhantomSample("AlienGunSpin", true);
				pSample_BACH_PIANO = GetPhantomSample("BACH_PIANO", true);
				pSample_BIRD_CHIRPS = GetPhantomSample("BIRD_CHIRPS", true);
				pSample_BOING = GetPhantomSample("BOING", true);
				pSample_BONUS_BANGUP = GetPhantomSample("BONUS_BANGUP", true);
				pSample_BOUNCE1 = GetPhantomSample("BOUNCE1", true);
				pSample_BOUNCE2 = GetPhantomSample("BOUNCE2", true);
				pSample_BOUNCE3 = GetPhantomSample("BOUNCE3", true);
				pSample_BOUNCE4 = GetPhantomSample("BOUNCE4", true);
				pSample_BOXING_BELL = GetPhantomSample("BOXING_BELL", true);
				pSample_CASHREG = GetPhantomSample("CASHREG", true);
				pSample_CREDIT_TOTAL = GetPhantomSample("CREDIT_TOTAL", true);
				pSample_CROWD_ARENA = GetPhantomSample("CROWD_ARENA", true);
				pSample_CROWD_CHEER = GetPhantomSample("CROWD_CHEER", true);
				pSample_CYMBAL_ROLL = GetPhantomSample("CYMBAL_ROLL", true);
				pSample_DETONATOR = GetPhantomSample("DETONATOR", true);
				pSample_DINNER_BELL = GetPhantomSample("DINNER_BELL", true);
				pSample_DiscoLoop = GetPhantomSample("DiscoLoop", true);
				pSample_HARP_REVEAL = GetPhantomSample("HARP_REVEAL", true);
				pSample_JesterBell = GetPhantomSample("JesterBell", true);
				pSample_Magician_ArmRaise = GetPhantomSample("Magician_ArmRaise", true);
				pSample_Magician_HatRaise = GetPhantomSample("Magician_HatRaise", true);
				pSample_NewBonusMusic = GetPhantomSample("NEWBonusMusic", true);
				pSample_OrrinArmSwish = GetPhantomSample("OrrinArmSwish", true);
				pSample_OrrinToothBling = GetPhantomSample("OrrinToothBling", true);
				pSample_PARTY_HORN1 = GetPhantomSample("PARTY_HORN1", true);
				pSample_PARTY_HORN2 = GetPhantomSample("PARTY_HORN2", true);
				pSample_PARTY_HORN3 = GetPhantomSample("PARTY_HORN3", true);
				pSample_PARTYHORN2 = GetPhantomSample("PARTYHORN2", true);
				pSample_PICK_SFX = GetPhantomSample("PICK_SFX", true);
				pSample_POOPER_BREAKDOWN = GetPhantomSample("POOPER_BREAKDOWN", true);
				pSample_POP_ANIMATE = GetPhantomSample("POP_ANIMATE", true);
				pSample_POPPER = GetPhantomSample("POPPER", true);
				pSample_PRESENT_CREDITS = GetPhantomSample("PRESENT_CREDITS", true);
				pSample_PRESENTPICK_MUSIC = GetPhantomSample("PRESENTPICK_MUSIC", true);
				pSample_PRESENTS_APPEAR = GetPhantomSample("PRESENTS_APPEAR", true);
				pSample_PRIVATE_AMBIENCE = GetPhantomSample("PRIVATE_AMBIENCE", true);
				pSample_PRIZESPIN = GetPhantomSample("PRIZESPIN", true);
				pSample_PUNCH_SFX = GetPhantomSample("PUNCH_SFX", true);
				pSample_SCRATCH = GetPhantomSample("SCRATCH", true);
				pSample_SIREN = GetPhantomSample("SIREN", true);
				pSample_SURPRISE_EXPLOSION = GetPhantomSample("SURPRISE_EXPLOSION", true);
				pSample_WINDCHIME = GetPhantomSample("WINDCHIME", true);
				pSample_AWW = GetPhantomSample("AWW", true);
				pSample_BLOCKPARTY_SHOUT = GetPhantomSample("BLOCKPARTY_SHOUT", true);
				pSample_BRIGHT_CROWD = GetPhantomSample("BRIGHT_CROWD", true);
				pSample_CROWD_TALLY = GetPhantomSample("CROWD_TALLY", true);
				pSample_CROWD1 = GetPhantomSample("CROWD1", true);
				pSample_CROWD2 = GetPhantomSample("CROWD2", true);
				pSample_JACKPOT = GetPhantomSample("JACKPOT", true);
				pSample_OH = GetPhantomSample("OH", true);
				pSample_OOH = GetPhantomSample("OOH", true);
				pSample_PARTY_SAVER = GetPhantomSample("PARTY_SAVER", true);
				pSample_SURPRISE = GetPhantomSample("SURPRISE", true);
				pSample_SURPRISESHOUT = GetPhantomSample("SURPRISESHOUT", true);
				pSample_SURPRISESHOUT_FULL = GetPhantomSample("SURPRISESHOUT_FULL", true);
				pSample_WOW = GetPhantomSample("WOW", true);
				pSample_en_US_DJ_BLOCKPARTY = GetPhantomSample("en_US_DJ_BLOCKPARTY", true);
				pSample_en_US_DJ_BLOCKPARTYDELAY = GetPhantomSample("en_US_DJ_BLOCKPARTYDELAY", true);
				pSample_en_US_DJ_FIVEOFAKIND_01 = GetPhantomSample("en_US_DJ_FIVEOFAKIND_01", true);
				pSample_en_US_DJ_FIVEOFAKIND_02 = GetPhantomSample("en_US_DJ_FIVEOFAKIND_02", true);
				pSample_en_US_DJ_FIVEOFAKIND_03 = GetPhantomSample("en_US_DJ_FIVEOFAKIND_03", true);
				pSample_en_US_DJ_FIVEOFAKIND_04 = GetPhantomSample("en_US_DJ_FIVEOFAKIND_04", true);
				pSample_en_US_DJ_OPENPARTY_02a = GetPhantomSample("en_US_DJ_OPENPARTY_02a", true);
				pSample_en_US_DJ_OPENPARTY_02b = GetPhantomSample("en_US_DJ_OPENPARTY_02b", true);
				pSample_en_US_DJ_OPENPARTY_02c = GetPhantomSample("en_US_DJ_OPENPARTY_02c", true);
				pSample_en_US_DJ_OPENPARTY_02d = GetPhantomSample("en_US_DJ_OPENPARTY_02d", true);
				pSample_en_US_DJ_OPENPARTY_02e = GetPhantomSample("en_US_DJ_OPENPARTY_02e", true);
				pSample_en_US_DJ_OPENPARTY_02f = GetPhantomSample("en_US_DJ_OPENPARTY_02f", true);
				// The six 02 takes go in letter order: index 0 is take a and index 5 is take f.
				pSample_DJ_OpenParty_2 = new PhantomSample[6];
				pSample_DJ_OpenParty_2[0] = pSample_en_US_DJ_OPENPARTY_02a;
				pSample_DJ_OpenParty_2[1] = pSample_en_US_DJ_OPENPARTY_02b;
				pSample_DJ_OpenParty_2[2] = pSample_en_US_DJ_OPENPARTY_02c;
				pSample_DJ_OpenParty_2[3] = pSample_en_US_DJ_OPENPARTY_02d;
				pSample_DJ_OpenParty_2[4] = pSample_en_US_DJ_OPENPARTY_02e;
				pSample_DJ_OpenParty_2[5] = pSample_en_US_DJ_OPENPARTY_02f;
				pSample_en_US_DJ_OPENPARTY_03a = GetPhantomSample("en_US_DJ_OPENPARTY_03a", true);
				pSample_en_US_DJ_OPENPARTY_03b = GetPhantomSample("en_US_DJ_OPENPARTY_03b", true);
				pSample_en_US_DJ_OPENPARTY_03c = GetPhantomSample("en_US_DJ_OPENPARTY_03c", true);
				pSample_en_US_DJ_OPENPARTY_03d = GetPhantomSample("en_US_DJ_OPENPARTY_03d", true);
				pSample_DJ_OpenParty_3 = new PhantomSample[4];
				pSample_DJ_OpenParty_3[0] = pSample_en_US_DJ_OPENPARTY_03a;
				pSample_DJ_OpenParty_3[1] = pSample_en_US_DJ_OPENPARTY_03b;
				pSample_DJ_OpenParty_3[2] = pSample_en_US_DJ_OPENPARTY_03c;
				pSample_DJ_OpenParty_3[3] = pSample_en_US_DJ_OPENPARTY_03d;
				pSample_en_US_DJ_OPENPARTY_04a = GetPhantomSample("en_US_DJ_OPENPARTY_04a", true);
				pSample_en_US_DJ_OPENPARTY_04b = GetPhantomSample("en_US_DJ_OPENPARTY_04b", true);
				pSample_en_US_DJ_OPENPARTY_04c = GetPhantomSample("en_US_DJ_OPENPARTY_04c", true);
				pSample_en_US_DJ_OPENPARTY_04d = GetPhantomSample("en_US_DJ_OPENPARTY_04d", true);
				pSample_en_US_DJ_OPENPARTY_04e = GetPhantomSample("en_US_DJ_OPENPARTY_04e", true);
				pSample_en_US_DJ_OPENPARTY_04f = GetPhantomSample("en_US_DJ_OPENPARTY_04f", true);
				pSample_DJ_OpenParty_4 = new PhantomSample[6];
				pSample_DJ_OpenParty_4[0] = pSample_en_US_DJ_OPENPARTY_04a;
				pSample_DJ_OpenParty_4[1] = pSample_en_US_DJ_OPENPARTY_04b;
				pSample_DJ_OpenParty_4[2] = pSample_en_US_DJ_OPENPARTY_04c;
				pSample_DJ_OpenParty_4[3] = pSample_en_US_DJ_OPENPARTY_04d;
				pSample_DJ_OpenParty_4[4] = pSample_en_US_DJ_OPENPARTY_04e;
				pSample_DJ_OpenParty_4[5] = pSample_en_US_DJ_OPENPARTY_04f;
				// Party slots 0 and 1 both point to the OpenParty_2 array, slot 2 to the _3 array
				// and slot 3 to the _4 array. Random picks within a slot must stay below that
				// array's length: 6, 6, 4 and 6.
				pSample_PartyOpenSounds = new PhantomSample[4][];
				pSample_PartyOpenSounds[0] = pSample_DJ_OpenParty_2;
				pSample_PartyOpenSounds[1] = pSample_DJ_OpenParty_2;
				pSample_PartyOpenSounds[2] = pSample_DJ_OpenParty_3;
				pSample_PartyOpenSounds[3] = pSample_DJ_OpenParty_4;
				// Each of these DJ groups has the same size as the number of takes loaded for it.
				pSample_en_US_DJ_PPLUNGER_01 = GetPhantomSample("en_US_DJ_PPLUNGER_01", true);
				pSample_en_US_DJ_PPLUNGER_02 = GetPhantomSample("en_US_DJ_PPLUNGER_02", true);
				pSample_en_US_DJ_PPLUNGER_03 = GetPhantomSample("en_US_DJ_PPLUNGER_03", true);
				pSample_DJ_Plungers = new PhantomSample[3];
				pSample_DJ_Plungers[0] = pSample_en_US_DJ_PPLUNGER_01;
				pSample_DJ_Plungers[1] = pSample_en_US_DJ_PPLUNGER_02;
				pSample_DJ_Plungers[2] = pSample_en_US_DJ_PPLUNGER_03;
				pSample_en_US_DJ_PRESENTPICK_01 = GetPhantomSample("en_US_DJ_PRESENTPICK_01", true);
				pSample_en_US_DJ_PRESENTPICK_02 = GetPhantomSample("en_US_DJ_PRESENTPICK_02", true);
				pSample_DJ_PresentPick = new PhantomSample[2];
				pSample_DJ_PresentPick[0] = pSample_en_US_DJ_PRESENTPICK_01;
				pSample_DJ_PresentPick[1] = pSample_en_US_DJ_PRESENTPICK_02;
				pSample_en_US_DJ_PSAVER_01 = GetPhantomSample("en_US_DJ_PSAVER_01", true);
				pSample_en_US_DJ_PSAVER_02 = GetPhantomSample("en_US_DJ_PSAVER_02", true);
				pSample_en_US_DJ_PSAVER_03 = GetPhantomSample("en_US_DJ_PSAVER_03", true);
				pSample_DJ_PartySaver = new PhantomSample[3];
				pSample_DJ_PartySaver[0] = pSample_en_US_DJ_PSAVER_01;
				pSample_DJ_PartySaver[1] = pSample_en_US_DJ_PSAVER_01;
				pSample_DJ_PartySaver[2] = pSample_en_US_DJ_PSAVER_01;
				pSample_en_US_DJ_SPOPEN_01 = GetPhantomSample("en_US_DJ_SPOPEN_01", true);
				pSample_en_US_DJ_SPOPEN_02 = GetPhantomSample("en_US_DJ_SPOPEN_02", true);
				pSample_en_US_DJ_SPOPEN_03 = GetPhantomSample("en_US_DJ_SPOPEN_03", true);
				pSample_DJ_SuperPlungerOpen = new PhantomSample[3];
				pSample_DJ_SuperPlungerOpen[0] = pSample_en_US_DJ_SPOPEN_01;
				pSample_DJ_SuperPlungerOpen[1] = pSample_en_US_DJ_SPOPEN_02;
				pSample_DJ_SuperPlungerOpen[2] = pSample_en_US_DJ_SPOPEN_03;
				pSample_en_US_DJ_SUPER1 = GetPhantomSample("en_US_DJ_SUPER1", true);
				pSample_en_US_DJ_SUPER2 = GetPhantomSample("en_US_DJ_SUPER2", true);
				pSample_DJ_SuperPlungerReveal = new PhantomSample[2];
				pSample_DJ_SuperPlungerReveal[0] = pSample_en_US_DJ_SUPER1;
				pSample_DJ_SuperPlungerReveal[1] = pSample_en_US_DJ_SUPER2;
				// The big-win and credit lines are loaded into individual fields only.
				pSample_en_US_DJBIGWIN_01 = GetPhantomSample("en_US_DJBIGWIN_01", true);
				pSample_en_US_DJBIGWIN_02 = GetPhantomSample("en_US_DJBIGWIN_02", true);
				pSample_en_US_DJBIGWIN_03 = GetPhantomSample("en_US_DJBIGWIN_03", true);
				pSample_en_US_DJBIGWIN_04 = GetPhantomSample("en_US_DJBIGWIN_04", true);
				pSample_en_US_DJBONUS_INSTRUCT_01 = GetPhantomSample("en_US_DJBONUS_INSTRUCT_01", true);
				pSample_en_US_DJBONUS_INSTRUCT_02 = GetPhantomSample("en_US_DJBONUS_INSTRUCT_02", true);
				pSample_DJ_BonusInstructionIntro = new PhantomSample[2];
				pSample_DJ_BonusInstructionIntro[0] = pSample_en_US_DJBONUS_INSTRUCT_01;
				pSample_DJ_BonusInstructionIntro[1] = pSample_en_US_DJBONUS_INSTRUCT_02;
				pSample_en_US_DJCREDITS_01 = GetPhantomSample("en_US_DJCREDITS_01", true);
				pSample_en_US_DJCREDITS_02 = GetPhantomSample("en_US_DJCREDITS_02", true);
				pSample_en_US_DJCREDITS_03 = GetPhantomSample("en_US_DJCREDITS_03", true);
				pSample_en_US_DJCREDITS_04 = GetPhantomSample("en_US_DJCREDITS_04", true);
				pSample_en_US_DJCREDITS_05 = GetPhantomSample("en_US_DJCREDITS_05", true);
				pSample_en_US_DJIDLE_01 = GetPhantomSample("en_US_DJIDLE_01", true);
				pSample_en_US_DJIDLE_02 = GetPhantomSample("en_US_DJIDLE_02", true);
				pSample_en_US_DJIDLE_03 = GetPhantomSample("en_US_DJIDLE_03", true);
				pSample_DJ_Idle = new PhantomSample[3];
				pSample_DJ_Idle[0] = pSample_en_US_DJIDLE_01;
				pSample_DJ_Idle[1] = pSample_en_US_DJIDLE_02;
				pSample_DJ_Idle[2] = pSample_en_US_DJIDLE_03;
				pSample_en_US_DJTALLY_GENERIC1 = GetPhantomSample("en_US_DJTALLY_GENERIC1", true);
				pSample_en_US_DJTALLY_GENERIC2 = GetPhantomSample("en_US_DJTALLY_GENERIC2", true);
				pSample_en_US_DJTALLY_GENERIC3 = GetPhantomSample("en_US_DJTALLY_GENERIC3", true);
				pSample_DJ_Tally_Generic = new PhantomSample[3];
				pSample_DJ_Tally_Generic[0] = pSample_en_US_DJTALLY_GENERIC1;
				pSample_DJ_Tally_Generic[1] = pSample_en_US_DJTALLY_GENERIC2;
				pSample_DJ_Tally_Generic[2] = pSample_en_US_DJTALLY_GENERIC3;
				pSample_en_US_DJTALLY_HIGH1 = GetPhantomSample("en_US_DJTALLY_HIGH1", true);
				pSample_en_US_DJTALLY_HIGH2 = GetPhantomSample("en_US_DJTALLY_HIGH2", true);
				pSample_en_US_DJTALLY_HIGH3 = GetPhantomSample("en_US_DJTALLY_HIGH3", true);
				pSample_en_US_DJTALLY_HIGH4 = GetPhantomSample("en_US_DJTALLY_HIGH4", true);
				pSample_en_US_DJTALLY1 = GetPhantomSample("en_US_DJTALLY1", true);
				pSample_en_US_DJTALLY2 = GetPhantomSample("en_US_DJTALLY2", true);
				pSample_DJ_TallyIntro = new PhantomSample[2];
				pSample_DJ_TallyIntro[0] = pSample_en_US_DJTALLY1;
				pSample_DJ_TallyIntro[1] = pSample_en_US_DJTALLY2;
				pSample_en_US_HOST_01 = GetPhantomSample("en_US_HOST_01", true);
				pSample_en_US_HOST_02 = GetPhantomSample("en_US_HOST_02", true);
				pSample_en_US_HOST_03 = GetPhantomSample("en_US_HOST_03", true);
				pSample_PrivateParty_HostIntro = new PhantomSample[3];
				pSample_PrivateParty_HostIntro[0] = pSample_en_US_HOST_01;
				pSample_PrivateParty_HostIntro[1] = pSample_en_US_HOST_02;
				pSample_PrivateParty_HostIntro[2] = pSample_en_US_HOST_03;
				pSample_en_US_HOSTREVEAL_01 = GetPhantomSample("en_US_HOSTREVEAL_01", true);
				pSample_en_US_HOSTREVEAL_02 = GetPhantomSample("en_US_HOSTREVEAL_02", true);
				pSample_en_US_HOSTREVEAL_03 = GetPhantomSample("en_US_HOSTREVEAL_03", true);
				pSample_en_US_HOSTREVEAL_04 = GetPhantomSample("en_US_HOSTREVEAL_04", true);
				pSample_PrivateParty_HostPrizeReveal = new PhantomSample[4];
				pSample_PrivateParty_HostPrizeReveal[0] = pSample_en_US_HOSTREVEAL_01;
				pSample_PrivateParty_HostPrizeReveal[1] = pSample_en_US_HOSTREVEAL_02;
				pSample_PrivateParty_HostPrizeReveal[2] = pSample_en_US_HOSTREVEAL_03;
				pSample_PrivateParty_HostPrizeReveal[3] = pSample_en_US_HOSTREVEAL_04;
				pSample_en_US_REF_01 = GetPhantomSample("en_US_REF_01", true);
				pSample_en_US_REF_02 = GetPhantomSample("en_US_REF_02", true);
				pSample_en_US_REF_03 = GetPhantomSample("en_US_REF_03", true);
				pSample_PunchAPooper_RefIntro = new PhantomSample[3];
				pSample_PunchAPooper_RefIntro[0] = pSample_en_US_REF_01;
				pSample_PunchAPooper_RefIntro[1] = pSample_en_US_REF_02;
				pSample_PunchAPooper_RefIntro[2] = pSample_en_US_REF_03;
				pSample_en_US_REFCOMMENT_01 = GetPhantomSample("en_US_REFCOMMENT_01", true);
				pSample_en_US_REFCOMMENT_02 = GetPhantomSample("en_US_REFCOMMENT_02", true);
				pSample_en_US_REFCOMMENT_03 = GetPhantomSample("en_US_REFCOMMENT_03", true);
				pSample_en_US_REFCOMMENT_04 = GetPhantomSample("en_US_REFCOMMENT_04", true);
				pSample_PunchAPooper_RefKnockoutComments = new PhantomSample[4];
				pSample_PunchAPooper_RefKnockoutComments[0] = pSample_en_US_REFCOMMENT_01;
				pSample_PunchAPooper_RefKnockoutComments[1] = pSample_en_US_REFCOMMENT_02;
				pSample_PunchAPooper_RefKnockoutComments[2] = pSample_en_US_REFCOMMENT_03;
				pSample_PunchAPooper_RefKnockoutComments[3] = pSample_en_US_REFCOMMENT_04;
				pSample_Anticipation = GetPhantomSample("Anticipation", true);
				pSample_bigwin = GetPhantomSample("bigwin", true);
				pSample_iplayBigWin = GetPhantomSample("iplayBigWin", true);
				pSample_iplayBiggestWin = GetPhantomSample("iplayBiggestWin", true);
				pSample_BUTTONCLICK = GetPhantomSample("BUTTONCLICK", true);
				pSample_iButtonSFX01 = GetPhantomSample("iButtonSFX01", true);
				pSample_iButtonSFX02 = GetPhantomSample("iButtonSFX02", true);
				pSample_iButtonSFX03 = GetPhantomSample("iButtonSFX03", true);
				pSample_iButtonSFX04_Cashin = GetPhantomSample("iButtonSFX04_Cashin", true);
				pSample_iButtonSFX05a = GetPhantomSample("iButtonSFX05a", true);
				pSample_iButtonSFX05b = GetPhantomSample("iButtonSFX05b", true);
				pSample_iButtonSFX05c = GetPhantomSample("iButtonSFX05c", true);
				pSample_iButtonSFX06a = GetPhantomSample("iButtonSFX06a", true);
				pSample_iButtonSFX06b = GetPhantomSample("iButtonSFX06b", true);
				pSample_IPtune1 = GetPhantomSample("IPtune1", true);
				pSample_IPtune2 = GetPhantomSample("IPtune2", true);
				pSample_IPtune3 = GetPhantomSample("IPtune3", true);
				pSample_IPtune4 = GetPhantomSample("IPtune4", true);
				pSample_IPtune5 = GetPhantomSample("IPtune5", true);
				pSample_IPtune6 = GetPhantomSample("IPtune6", true);
				pSample_IPtune7 = GetPhantomSample("IPtune7", true);
				pSample_IPtune8 = GetPhantomSample("IPtune8", true);
				pSample_IPtune9 = GetPhantomSample("IPtune9", true);
				pSample_IPtune10 = GetPhantomSample("IPtune10", true);
				pSample_IPtune11 = GetPhantomSample("IPtune11", true);
				pSample_IPtune2Stinger = GetPhantomSample("IPtune2Stinger", true);
				pSample_IPtune3Stinger = GetPhantomSample("IPtune3Stinger", true);
				pSample_IPtune4Stinger = GetPhantomSample("IPtune4Stinger", true);
				pSample_IPtune5Stinger = GetPhantomSample("IPtune5Stinger", true);
				pSample_IPtune6Stinger = GetPhantomSample("IPtune6Stinger", true);
				pSample_IPtune7Stinger = GetPhantomSample("IPtune7Stinger", true);
				pSample_IPtune8Stinger = GetPhantomSample("IPtune8Stinger", true);
				pSample_IPtune9Stinger = GetPhantomSample("IPtune9Stinger", true);
				pSample_IPtune10Stinger = GetPhantomSample("IPtune10Stinger", true);
				pSample_IPtune11Stinger = GetPhantomSample("IPtune11Stinger", true);
				pSample_RB_BELLS3BB2EQLooped = GetPhantomSample("RB_BELLS3BB2EQLooped", true);
				pSample_REEL01 = GetPhantomSample("REEL01", true);
				pSample_REEL02 = GetPhantomSample("REEL02", true);
				pSample_REEL03 = GetPhantomSample("REEL03", true);
				pSample_REEL04 = GetPhantomSample("REEL04", true);
				pSample_REEL05 = GetPhantomSample("REEL05", true);
				pSample_REEL06 = GetPhantomSample("REEL06", true);
				pSample_REEL07 = GetPhantomSample("REEL07", true);
				pSample_REEL08 = GetPhantomSample("REEL08", true);
				pSample_ReelStop = GetPhantomSample("ReelStop", true);
				pSample_RMBiPlayDanceTune = GetPhantomSample("RMBiPlayDanceTune", true);
				pSample_en_US_ALIEN1 = GetPhantomSample("en_US_ALIEN1", true);
				pSample_en_US_ALIEN2 = GetPhantomSample("en_US_ALIEN2", true);
				pSample_en_US_ALIEN3 = GetPhantomSample("en_US_ALIEN3", true);
				// These arrays were allocated as three-slot fields, so only their elements are
				// assigned here. Later code holds the same objects, so any change to an element is
				// seen everywhere.
				pSample_AlienVoiceOvers[0] = pSample_en_US_ALIEN1;
				pSample_AlienVoiceOvers[1] = pSample_en_US_ALIEN2;
				pSample_AlienVoiceOvers[2] = pSample_en_US_ALIEN3;
				pSample_en_US_BOSS1 = GetPhantomSample("en_US_BOSS1", true);
				pSample_en_US_BOSS2 = GetPhantomSample("en_US_BOSS2", true);
				pSample_en_US_BOSS3 = GetPhantomSample("en_US_BOSS3", true);
				pSample_BossVoiceOvers[0] = pSample_en_US_BOSS1;
				pSample_BossVoiceOvers[1] = pSample_en_US_BOSS2;
				pSample_BossVoiceOvers[2] = pSample_en_US_BOSS3;
				pSample_en_US_BOUNCER1 = GetPhantomSample("en_US_BOUNCER1", true);
				pSample_en_US_BOUNCER2 = GetPhantomSample("en_US_BOUNCER2", true);
				pSample_en_US_BOUNCER3 = GetPhantomSample("en_US_BOUNCER3", true);
				pSample_BouncerVoiceOvers[0] = pSample_en_US_BOUNCER1;
				pSample_BouncerVoiceOvers[1] = pSample_en_US_BOUNCER2;
				pSample_BouncerVoiceOvers[2] = pSample_en_US_BOUNCER3;
				pSample_en_US_CEO1 = GetPhantomSample("en_US_CEO1", true);
				pSample_en_US_CEO2 = GetPhantomSample("en_US_CEO2", true);
				pSample_en_US_CEO3 = GetPhantomSample("en_US_CEO3", true);
				pSample_CEOVoiceOvers[0] = pSample_en_US_CEO1;
				pSample_CEOVoiceOvers[1] = pSample_en_US_CEO2;
				pSample_CEOVoiceOvers[2] = pSample_en_US_CEO3;
				pSample_en_US_DUMMY1 = GetPhantomSample("en_US_DUMMY1", true);
				pSample_en_US_DUMMY2 = GetPhantomSample("en_US_DUMMY2", true);
				pSample_en_US_DUMMY3 = GetPhantomSample("en_US_DUMMY3", true);
				pSample_DummyVoiceOvers[0] = pSample_en_US_DUMMY1;
				pSample_DummyVoiceOvers[1] = pSample_en_US_DUMMY2;
				pSample_DummyVoiceOvers[2] = pSample_en_US_DUMMY3;
				pSample_en_US_HEIRESS1 = GetPhantomSample("en_US_HEIRESS1", true);
				pSample_en_US_HEIRESS2 = GetPhantomSample("en_US_HEIRESS2", true);
				pSample_en_US_HEIRESS3 = GetPhantomSample("en_US_HEIRESS3", true);
				pSample_SnobGirlVoiceOvers[0] = pSample_en_US_HEIRESS1;
				pSample_SnobGirlVoiceOvers[1] = pSample_en_US_HEIRESS2;
				pSample_SnobGirlVoiceOvers[2] = pSample_en_US_HEIRESS3;
				pSample_en_US_JESTER1 = GetPhantomSample("en_US_JESTER1", true);
				pSample_en_US_JESTER2 = GetPhantomSample("en_US_JESTER2", true);
				pSample_en_US_JESTER3 = GetPhantomSample("en_US_JESTER3", true);
				pSample_JesterVoiceOvers[0] = pSample_en_US_JESTER1;
				pSample_JesterVoiceOvers[1] = pSample_en_US_JESTER2;
				pSample_JesterVoiceOvers[2] = pSample_en_US_JESTER3;
				pSample_en_US_MAGICIAN1 = GetPhantomSample("en_US_MAGICIAN1", true);
				pSample_en_US_MAGICIAN2 = GetPhantomSample("en_US_MAGICIAN2", true);
				pSample_en_US_MAGICIAN3 = GetPhantomSample("en_US_MAGICIAN3", true);
				pSample_MagicianVoiceOvers[0] = pSample_en_US_MAGICIAN1;
				pSample_MagicianVoiceOvers[1] = pSample_en_US_MAGICIAN2;
				pSample_MagicianVoiceOvers[2] = pSample_en_US_MAGICIAN3;
				pSample_en_US_OLD_LADY1 = GetPhantomSample("en_US_OLD_LADY1", true);
				pSample_en_US_OLD_LADY2 = GetPhantomSample("en_US_OLD_LADY2", true);
				pSample_en_US_OLD_LADY3 = GetPhantomSample("en_US_OLD_LADY3", true);
				pSample_OldLadyVoiceOvers[0] = pSample_en_US_OLD_LADY1;
				pSample_OldLadyVoiceOvers[1] = pSample_en_US_OLD_LADY2;
				pSample_OldLadyVoiceOvers[2] = pSample_en_US_OLD_LADY3;
				// Each party slot gets a fresh inner pair, laid out like the character tile-map
				// grid. Slot 1's second voice set is the CEO lines, placed in the cell that
				// pTileMap_Characters fills with Orrin.
				pSample_CharacterVoiceOvers[0] = new PhantomSample[2][];
				pSample_CharacterVoiceOvers[0][0] = pSample_AlienVoiceOvers;
				pSample_CharacterVoiceOvers[0][1] = pSample_OldLadyVoiceOvers;
				pSample_CharacterVoiceOvers[1] = new PhantomSample[2][];
				pSample_CharacterVoiceOvers[1][0] = pSample_BossVoiceOvers;
				pSample_CharacterVoiceOvers[1][1] = pSample_CEOVoiceOvers;
				pSample_CharacterVoiceOvers[2] = new PhantomSample[2][];
				pSample_CharacterVoiceOvers[2][0] = pSample_MagicianVoiceOvers;
				pSample_CharacterVoiceOvers[2][1] = pSample_JesterVoiceOvers;
				pSample_CharacterVoiceOvers[3] = new PhantomSample[2][];
				pSample_CharacterVoiceOvers[3][0] = pSample_SnobGirlVoiceOvers;
				pSample_CharacterVoiceOvers[3][1] = pSample_BouncerVoiceOvers;
			//SoundMaps
				pSamples_StoryboardMusic[0] = pSample_REEL01;
				pSamples_StoryboardMusic[1] = pSample_REEL02;
				pSamples_StoryboardMusic[2] = pSample_REEL03;
				pSamples_StoryboardMusic[3] = pSample_REEL04;
				pSamples_StoryboardMusic[4] = pSample_REEL05;
				pSamples_StoryboardMusic[5] = pSample_REEL06;
				pSamples_StoryboardMusic[6] = pSample_REEL07;
				pSamples_StoryboardMusic[7] = pSample_REEL08;
				// Index k holds IPtune(k+1), e.g. index 4 is IPtune5 and Stingers[4] is
				// IPtune5Stinger. Keep both arrays in step when you add a tune.
				pSample_BangUps[0] = pSample_IPtune1;
				pSample_BangUps[1] = pSample_IPtune2;
				pSample_BangUps[2] = pSample_IPtune3;
				pSample_BangUps[3] = pSample_IPtune4;
				pSample_BangUps[4] = pSample_IPtune5;
				pSample_BangUps[5] = pSample_IPtune6;
				pSample_BangUps[6] = pSample_IPtune7;
				pSample_BangUps[7] = pSample_IPtune8;
				pSample_BangUps[8] = pSample_IPtune9;
				pSample_BangUps[9] = pSample_IPtune10;
				pSample_BangUps[10] = pSample_IPtune11;
				// Slot 0 is null because no IPtune1Stinger is loaded, so code that plays
				// Stingers[k] must check for null when k is 0.
				pSample_Stingers[0] = null;
				pSample_Stingers[1] = pSample_IPtune2Stinger;
				pSample_Stingers[2] = pSample_IPtune3Stinger;
				pSample_Stingers[3] = pSample_IPtune4Stinger;
				pSample_Stingers[4] = pSample_IPtune5Stinger;
				pSample_Stingers[5] = pSample_IPtune6Stinger;
				pSample_Stingers[6] = pSample_IPtune7Stinger;
				pSample_Stingers[7] = pSample_IPtune8Stinger;
				pSample_Stingers[8] = pSample_IPtune9Stinger;
				pSample_Stingers[9] = pSample_IPtune10Stinger;
				pSample_Stingers[10] = pSample_IPtune11Stinger;
			//Loaders
				coordLoader_JPBP = GetCoordLoader("JPBP_Coords");
				mathLoader_JPBP = GetMathLoader("JackpotBlockParty96", false, false);
		
		}
	}
}
