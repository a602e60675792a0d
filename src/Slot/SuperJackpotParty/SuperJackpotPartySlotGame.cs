/*
 * Holds the state, constants and asset fields of a five-reel party-themed slot game built on
 * TORVOVANFiveReelSlotGame, along with the start-up overrides that set it up. Bonus play runs on
 * two shared integers: bonusState selects one of five bonus rounds, and bonusSubState steps
 * through the current round. The pooper step codes (0 to 10) and the whack step codes (11 to 13)
 * use separate ranges, so both can share bonusSubState. Start-up goes through parent hooks:
 * AddInitAssetBundlesMethods queues bundle loading, InitPreAssetVariables resets game state, bet
 * defaults and the multiplier table, and Init calls the payline, pay, reel and bonus-coordinate
 * setup. Most fields are asset references (Unity textures and Phantom textures, sprites, tilemaps,
 * fonts and samples) that start null by C# default.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using UnityEngine;



namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
	public partial class SuperJackpotPartySlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// Static, so one value is shared by every instance of the game and outlives any single
		/// game object; it starts false.
		/// </summary>
		public static bool CONFIG_useReducedGraphics = false;

		/// <summary>
		/// Top-level phase of the game, kept in m_eSubGameState; InitPreAssetVariables puts it back
		/// to INITIAL_STATE on every call.
		/// </summary>
		public enum SuperJackpotPartySlotGameStates
		{
			INITIAL_STATE,
			/// <summary>
			/// With no explicit values, INITIAL_STATE is 0 and SPIN_REELS is 1, so a
			/// default-initialized field of this enum reads as INITIAL_STATE.
			/// </summary>
			SPIN_REELS
		}
		
		//These are the states the Super Jackpot Party Slot game can be in.
		protected SuperJackpotPartySlotGameStates m_eSubGameState = SuperJackpotPartySlotGameStates.INITIAL_STATE;
		
		//Symbol types - there are 11
		protected const int SUPER_JACKPOT_PARTY_SYMBOL_BALLOONS = 0;
		protected const int SUPER_JACKPOT_PARTY_SYMBOL_PARTY_CUPS = 1;
		protected const int SUPER_JACKPOT_PARTY_SYMBOL_DISCO_BALL = 2;
		protected const int SUPER_JACKPOT_PARTY_SYMBOL_GREEN_SEVEN = 3;
		protected const int SUPER_JACKPOT_PARTY_SYMBOL_LOGO = 4;
		protected const int SUPER_JACKPOT_PARTY_SYMBOL_PARTY_GUY = 5;
		protected const int SUPER_JACKPOT_PARTY_SYMBOL_PARTY_HORN = 6;
		protected const int SUPER_JACKPOT_PARTY_SYMBOL_PRESENT = 7;
		protected const int SUPER_JACKPOT_PARTY_SYMBOL_PUNCH_BOWL = 8;
		protected const int SUPER_JACKPOT_PARTY_SYMBOL_PURPLE_SEVEN = 9;
		/// <summary>
		/// Symbol ids run from 0 to 10 with no gaps, which is why both count constants below are
		/// 11; a new symbol would take id 11 and need both counts raised to match.
		/// </summary>
		protected const int SUPER_JACKPOT_PARTY_SYMBOL_JACKPOT_SEVEN = 10;
		protected const int BASE_SYMBOL_COUNT = 11; // base symbols are the same as anim symbols
		protected const int SUPER_JACKPOT_PARTY_SYMBOL_COUNT = 11 ; //was 12 but renderer puts a frame of Balloon Anim over Balloon....
		
		/// <summary>
		/// Fixed 1280 by 720 reference size, a 16:9 ratio; private, so only this class can read it.
		/// </summary>
		private const float SCREEN_WIDTH = 1280.0f;
		private const float SCREEN_HEIGHT = 720.0f;	

		// number of loops that play when the game is counting up normal wins
		public const int SJP_NUMBER_OF_COUNTER_LOOPS = 3;

		// number of small pay sounds
		public const int SJP_NUMBER_OF_SMALL_PAY_SOUNDS = 8;

		//The number of bonus triggers that go with the many party favors
		public const int SJP_NUMBER_OF_BONUS_TRIGGERS = 3;
		
		//The index of the party bonus animations
		protected const int SUPER_JACKPOT_PARTY_BONUS_PARTY = 0;
		
		//Number of pickable prizes
		protected int iRemainingMultiplierPicks1 = 0;
		/// <summary>
		/// Both pick counters start at 0, so a new game object has no multiplier picks left until
		/// something sets them.
		/// </summary>
		protected int iRemainingMultiplierPicks2 = 0 ;
		
		// ANIMATING TEXTURES ----------------------------------
		private Texture2D textureAloneSymbols_000; // one of the 106 frame sets of lone symbols (only one will be loaded)
		/// <summary>
		/// Private Unity texture fields; each is null until assigned.
		/// </summary>
		private Texture2D textureBalloonMass;
		private Texture2D textureBalloonsAnim_000;
		private Texture2D textureDanceBonusBox;
		private Texture2D textureDanceBonusMeter;
		private Texture2D textureDimCube;
		private Texture2D textureDiscoBallAnim_000;
		private Texture2D textureJackpot7Anim_000;
		private Texture2D textureLightsOut;
		private Texture2D textureMultiplierBonus;
		private Texture2D texturePartyAnimalAnim_000;
		private Texture2D texturePartyAnimalAnim_001;
		private Texture2D texturePartyAnimalAnim_002;
		private Texture2D texturePartyHornAnim_000;
		private Texture2D texturePartyHornAnim_001;
		private Texture2D texturePaytableButton;
		private Texture2D texturePresentAnim_000;
		private Texture2D texturePresentBonusBackground;
		private Texture2D textureSuperJackpotPartyBonusStuff;
		private Texture2D textureSuperJackpotPartyTransition;
		private Texture2D textureSuperJackpotPArtyWhack;

		/// <summary>
		/// Four numbered present textures; the count matches the four-slot m_pBonusPresentTilemap
		/// array below.
		/// </summary>
		private Texture2D texturePresent1_000; 
		private Texture2D texturePresent2_000; 
		private Texture2D texturePresent3_000; 
		private Texture2D texturePresent4_000;
		private Texture2D textureStaticParty;
		
		//Texture and Sprite for animating transition to the Party Bonus game.
		protected PhantomTexture[] m_pTransitionLettersTexture = new PhantomTexture[12];
		/// <summary>
		/// Twelve sprites to go with the twelve textures above, so index i of one array lines up
		/// with index i of the other; both arrays start filled with nulls.
		/// </summary>
		protected PhantomSprite[] m_pTransitionLettersSprite = new PhantomSprite[12];	
		
		private PhantomTexture ptTiffany;
		private PhantomSprite psTiffany;
		private PhantomTexture ptJohn;
		private PhantomSprite psJohn;
		private PhantomTexture ptJordy;
		private PhantomSprite psJordy;
		private Texture2D textureBillyAnims_000;
		private Texture2D textureCindyAnims_000;	
		private Texture2D textureJohnAnims_000;
		private Texture2D textureJordyAnims_000;
		private Texture2D textureTiffanyAnims_000;		
		private Texture2D texturePoopers;
		
		/// <summary>
		/// Hard-coded X,Y screen positions for three character animations; each pair goes with the
		/// texture and sprite fields of the same prefix above.
		/// </summary>
		private float tiffX = 575.5f;
		private float tiffY = 286.5f;
		private float johnX = 725f;
		private float johnY = 289.5f;
		private float jordX = 618.5f;
		private float jordY = 281.5f;
		
		// Extra Balloons are for final reveal - they will be animated.
		protected PhantomTexture[] m_pExtraBalloonTexture = new PhantomTexture[8];
		/// <summary>
		/// Eight sprites matching the eight-slot texture array above; every entry starts null.
		/// </summary>
		protected PhantomSprite[] m_pExtraBalloonSprite = new PhantomSprite[8];

		//Presentation textures
		protected PhantomTileMap[] m_pBonusPresentTilemap = new PhantomTileMap[4];
		/// <summary>
		/// Forty-three slots, one per present; the sprite, position and rect arrays share the same
		/// index, and the color lists below give each of those 43 slots exactly one color.
		/// </summary>
		protected PhantomSprite[] m_pBonusPresentSprite = new PhantomSprite[43]; 
		protected PhantomPoint[] m_pBonusPresentPosition = new PhantomPoint[43];
		protected PhantomRect[] m_pBonusPresentRect = new PhantomRect[43];
		
		//To help decide how many of each favor there are.
		protected int[] reds = { 41, 37, 33, 30, 26, 24, 20, 15 };
		/// <summary>
		/// Together with reds, the four lists hold 8, 14, 13 and 8 indices, 43 in all. Each index
		/// from 0 to 42 appears in exactly one list, and every list runs in descending order. To
		/// change a slot's color, move its index from one list to another rather than adding it, or
		/// that slot ends up with two colors or none.
		/// </summary>
		protected int[] purples = { 42, 39, 38, 35, 34, 31, 27, 25, 21, 16, 6, 4, 2, 0 };
		protected int[] greens = { 40, 36, 32, 28, 22, 17, 13, 11, 9, 7, 5, 3, 1 };
		protected int[] yellows = { 29, 23, 19, 18, 14, 12, 10, 8 };
		
		//There are 43 "presents" or prizes, 
		//despite having 45 unique frames.2 overall frames are duplicated
		//to allow for the possibility that a "not won" prize would be
		//selected twice.
		//Values	
		//prize values
		protected PhantomArrayList<int> presentPrizesValues = new PhantomArrayList<int>();
		//Normal prize sprites
		protected PhantomSprite[] presentPrizesSprites = new PhantomSprite[43];
		//So that the same "not won-CREDITS" prize could be the only prize in jeopardy this won't happen in this game but the system supports it
		protected PhantomSprite[] presentPrizesSpritesGrey = new PhantomSprite[43];

		//Party Favor bonuses
		//Values
		protected PhantomArrayList<int> partyFavorValues = new PhantomArrayList<int>();
		//Initial state prize sprites
		protected PhantomSprite[] partyFavorSprites = new PhantomSprite[5];
		//In case the non-winning party favor bonus is repeated.  So grey prize sprites.
		protected PhantomSprite[] partyFavorSpritesGrey = new PhantomSprite[5];
		/// <summary>
		/// Five rects, one per party favor, indexed the same way as partyFavorSprites and
		/// partyFavorSpritesGrey; five favor textures (hat, horn, noise, popper, tickler) are
		/// declared further down.
		/// </summary>
		protected PhantomRect[] partyFavorRects = new PhantomRect[5];
		
		/// <summary>
		/// Each font comes as a normal texture and a Gray one, the same lit and dimmed split used
		/// for the prize and favor sprite arrays.
		/// </summary>
		private Texture2D texturePresent_Font_3;
		private Texture2D texturePresent_Font_3_Gray;
		private Texture2D textureWhackFont;
		private Texture2D textureWhackFontGray;
		
		/// <summary>
		/// Eight help-screen pages numbered from 1, then four info-text frames numbered from 000.
		/// </summary>
		private Texture2D textureHelpScreen1;
		private Texture2D textureHelpScreen2;
		private Texture2D textureHelpScreen3;
		private Texture2D textureHelpScreen4;
		private Texture2D textureHelpScreen5;
		private Texture2D textureHelpScreen6;
		private Texture2D textureHelpScreen7;
		private Texture2D textureHelpScreen8;
		private Texture2D textureInfoText_000;
		private Texture2D textureInfoText_001;
		private Texture2D textureInfoText_002;
		private Texture2D textureInfoText_003;
		private Texture2D textureLogoTitleAnimSmall;
	
		
		//Pooper animation stuffs - includes the two start frames and end frames
		protected const int POOPER_STATE_FREEZE_FRAME = 0;
		/// <summary>
		/// Pooper steps use codes 0 to 10 in bonusSubState; a code only needs to differ from the
		/// other pooper codes and from the whack codes 11 to 13.
		/// </summary>
		protected const int POOPER_STATE_POOPER_POPUP = 1;
		protected const int POOPER_STATE_POOPER_LINES = 2;
   		protected const int POOPER_STATE_POOPER_LEAVES = 3;
		protected const int POOPER_STATE_RUNNING_AWAY = 4;
		protected const int POOPER_STATE_BKGD_DROPS = 5;
		protected const int POOPER_STATE_SELECTION = 6;
		protected const int POOPER_STATE_WAITING = 7;
		
		/// <summary>
		/// Reveal, balloons and payout continue the sequence right after waiting (7), as codes 8, 9
		/// and 10.
		/// </summary>
		protected const int POOPER_STATE_REVEAL_ALL = 8;
		protected const int POOPER_STATE_BALLOONS = 9;
		protected const int POOPER_STATE_PAYOUT = 10;
		
		/// <summary>
		/// Seven tilemaps for the pooper animation, kept in one array so each can be selected by
		/// index.
		/// </summary>
		protected PhantomTileMap[] m_pPooperAnimationTilemap = new PhantomTileMap[7];
		protected int poopersFound = 0;
		
		//Bonus states
		protected const int BONUS_STATE_PRESENTS = 0;
		/// <summary>
		/// Bonus round ids 0 to 4, stored in bonusState; bonusState is an int field with no
		/// initializer, so it reads 0 (BONUS_STATE_PRESENTS) until it is set.
		/// </summary>
		protected const int BONUS_STATE_DANCE = 1;
		protected const int BONUS_STATE_WHACK = 2;
		protected const int BONUS_STATE_MULTIPLIER = 3;
		protected const int BONUS_STATE_POOPER = 4;
		
		//Whack and Pooper state system
		protected const int WHACK_STATE_TRANS_IN = 11;
		/// <summary>
		/// Numbered 11 to 13, just past the last pooper step (10), so whack and pooper steps can
		/// share bonusSubState without one code meaning two things.
		/// </summary>
		protected const int WHACK_STATE_SELECTING = 12;
		protected const int WHACK_STATE_TRANS_OUT = 13;
		
		protected int bonusState;
		/// <summary>
		/// Starts at POOPER_STATE_FREEZE_FRAME, which is 0, the first pooper step.
		/// </summary>
		protected int bonusSubState = POOPER_STATE_FREEZE_FRAME;
		protected bool balloonSoundPlayed;
		protected bool discoBallSoundPlayed;
		
		//DanceMeter stuffs
		protected PhantomTexture m_pDancePartyBackgroundTexture;
		protected PhantomSprite m_pDancePartyBackgroundSprite;
		protected PhantomTexture m_pDancePartyMeterTexture;
		protected PhantomSprite m_pDancePartyMeterSprite;
		protected PhantomTileMap m_pDancePartyNumbersTilemap;
		protected PhantomSprite m_pDancePartyCounterSprite;
		
		private Texture2D textureDanceFont;
		private Texture2D textureFavorFont;
		private Texture2D textureFavorFontGray;
		
		
		//Dance state animation stuffs.  Just keeping all of the different flags and pulses and such.
		protected bool m_bDoingDanceParty = false;
		
		//Whack Information
		protected PhantomTexture m_pWhackBackgroundTexture;
		protected PhantomSprite m_pWhackBackgroundSprite;
		/// <summary>
		/// Two flags split the whack bonus into "needs doing" and "being done"; both start false,
		/// so a new object has no whack bonus pending or running.
		/// </summary>
		protected bool m_bDoingWhackPooperBonus = false;
		protected bool m_bNeedToDoWhackPooperBonus = false;

		//Extra Whack Stuffs
		protected PhantomTexture m_pExtraWhackTexture;
		protected PhantomTexture m_pExtraWhackGrayTexture;
		protected PhantomSprite m_pExtraWhackSprite;	
		
		//Whack Meter Stuffs
		protected PhantomTexture m_pWhackMeterTexture;
		protected PhantomSprite m_pWhackMeterSprite;
		
		private Texture2D textureMallet;
		private Texture2D textureMalletHole1_000; // Mallet hole 1 over time
		private Texture2D textureMalletHole1_001; // Mallet hole 1 over time
		private Texture2D textureMalletHole1_002; // Mallet hole 1 over time
		private Texture2D textureMalletHole1_003; // Mallet hole 1 over time
		private Texture2D textureMalletHole1_004; // Mallet hole 1 over time
		private Texture2D textureMalletHole1_005; // Mallet hole 1 over time
		private Texture2D textureMalletHole1_006; // Mallet hole 1 over time
		private Texture2D textureMalletHole1_007; // Mallet hole 1 over time
		private Texture2D textureMalletHole1_008; // Mallet hole 1 over time
		/// <summary>
		/// Ten frames, 000 to 009, make up the hole animation; they are separate fields rather than
		/// an array, so adding a frame means adding a field.
		/// </summary>
		private Texture2D textureMalletHole1_009; // Mallet hole 1 over time
		
		//Mallet Hit
		protected PhantomTileMap m_pWhackMalletTilemap;
		protected PhantomSprite m_pWhackMalletSprite;
		/// <summary>
		/// Starts false: a new object is not waiting on a whack pick.
		/// </summary>
		protected bool m_bWaitingOnWhackSelection = false;
		
		//To translate Mallet button presses into animation frames.
		protected SuperJackpotPartySlotGame.IrregularTilemap WhackMalletIrrTilemap;		
		
		//Other Stuff
		protected int m_iWhackPicksRemaining;
		
		//Presents - multipliers	
		protected int m_iPresentMultiplier1 = 1;
		/// <summary>
		/// Both multipliers start at 1 rather than 0, and 1 leaves a product unchanged (for example
		/// 50 x 1 x 1 = 50) until a pick sets them.
		/// </summary>
		protected int m_iPresentMultiplier2 = 1;
		protected PhantomTileMap m_pStaticSymbolTilemap;
		protected PhantomTileMap m_pBalloonsAnimTilemap;
		protected PhantomTileMap m_pDiscoBallAnimTilemap;
		protected PhantomTileMap m_pJackpot7AnimTilemap;
		protected PhantomTileMap m_pPresentAnimTilemap;
		protected PhantomTileMap m_pPartyGuyAnimTilemap;
		protected PhantomTileMap m_pPartyHornAnimTilemap;
		protected PhantomSprite psPartyGuyAnim;
		/// <summary>
		/// Two slots, both null until filled.
		/// </summary>
		protected PhantomSprite[] psPartyHornAnim = new PhantomSprite[2];
		
		protected PhantomTexture m_pBalloonMassTexture;
		protected PhantomSprite m_pBalloonMassSprite;
		
		//Party Favor bonus Stuffs
		//Background and Favor sprites
		protected PhantomTexture m_pPartyPickemBackgroundTexture;
		protected PhantomSprite m_pPartyPickemBackgroundSprite;
		protected PhantomTexture m_pPartyRoomTexture;
		protected PhantomSprite m_pPartyRoomSprite;
		
		//Info banner
		protected PhantomTileMap m_pInfoBannerTilemap;
		protected PhantomSprite m_pInfoBannerSprite;
		protected PhantomSprite m_pInfoBannerSprite1;
		protected PhantomSprite m_pInfoBannerSprite2;
		
		//Party characters
		protected PhantomTileMap m_pBillyPartyTilemap;
		protected PhantomTileMap m_pCindyPartyTilemap;
		protected PhantomTileMap m_pJohnPartyTilemap;
		protected PhantomTileMap m_pTiffanyPartyTilemap;
		protected PhantomTileMap m_pJordyPartyTilemap;
		protected PhantomSprite m_pBillyPartySprite;
		protected PhantomSprite m_pCindyPartySprite;
		protected PhantomSprite m_pJohnPartySprite;
		protected PhantomSprite m_pTiffanyPartySprite;
		protected PhantomSprite m_pJordyPartySprite;
		
		//Fonts
		protected PhantomFont FavorFont;
		protected PhantomFont FavorFontGray;
		protected PhantomFont WhackFont;
		protected PhantomFont WhackFontGray;
		protected PhantomFont m_pPresentFont;
		protected PhantomFont m_pPresentFontGray;
		protected PhantomFont m_pDanceFont;
		
		/// <summary>
		/// Three slots, each null until filled.
		/// </summary>
		protected PhantomTexture[] payTableButtonTexture = new PhantomTexture[3];
		
		/// <summary>
		/// Centre points for five prize characters; the names match the five PhantomTexture and
		/// PhantomSprite pairs below.
		/// </summary>
		private PhantomPoint AlienMidPos;
		private PhantomPoint BossMidPos ;
		private PhantomPoint CopMidPos;
		private PhantomPoint NerdMidPos;
		private PhantomPoint PunkMidPos;
		
		//Sprites for the five prizes
		private PhantomTexture pTextureAlien;
		private Texture2D textureAlien_001;
		private Texture2D textureBoss_000;
		private Texture2D textureBoss_001;
		private Texture2D texturenerd_000;
		private Texture2D texturePunk_000;
		private Texture2D texturePunk_001;
		private Texture2D texturePunk_002;		
		private PhantomTexture pTextureBoss;
		private Texture2D textureAlien_000;
		private PhantomTexture pTextureCop;
		private Texture2D texturecop_000;
		private Texture2D texturecop_001;
		private Texture2D texturecop_002;
		private Texture2D textureNun_000;
		private Texture2D textureNun_001;
		private Texture2D textureNun_002;
		private Texture2D textureNun_003;
		private Texture2D textureSargeant_000;
		private Texture2D textureSargeant_001;
		private Texture2D textureSargeant_002;
		private PhantomTexture pTextureNerd;
		private PhantomTexture pTexturePunk;
		private PhantomSprite pSprite_Alien;
		private PhantomSprite pSprite_Boss;
		private PhantomSprite pSprite_Cop;
		private PhantomSprite pSprite_Nerd;
		/// <summary>
		/// Five sprites, one per prize character, matching the five centre points above.
		/// </summary>
		private PhantomSprite pSprite_Punk;
		
		//Sprites for the Favor Bonus IDs in the top corners.
		
		protected PhantomTexture pTexture_Alien_Icon;
		private Texture2D textureAlienWhack_000;
		protected PhantomTexture pTexture_Boss_Icon;
		private Texture2D textureBossWhack_000;
		private Texture2D textureNerdWhack_000;
		private Texture2D texturePunkWhack_000;
		private Texture2D textureSargeantWhack_000;
		private Texture2D textureWorkerWhack_000;
		protected PhantomTexture pTexture_Cop_Icon;
		protected PhantomTexture pTexture_Dance_Bonus;
		protected PhantomTexture pTexture_Multiplier_Bonus;
		protected PhantomTexture pTexture_Nerd_Icon;
		protected PhantomTexture pTexture_Nun_Icon;
		protected PhantomTexture pTexture_PartyFavorHat;
		protected PhantomTexture pTexture_PartyFavorHorn;
		protected PhantomTexture pTexture_PartyFavorNoise;
		protected PhantomTexture pTexture_PartyFavorPopper;
		protected PhantomTexture pTexture_PartyFavorTickler;
		protected PhantomTexture pTexture_PartySaver;
		protected PhantomTexture pTexture_Party_Crowd_Surprised_Frame;
		protected PhantomTexture pTexture_Partybkgrnd;
		protected PhantomTexture pTexture_PickAPartyFavor;
		protected PhantomTexture pTexture_Punk_Icon;
		protected PhantomTexture pTexture_Serg_Icon;
		protected PhantomTexture pTexture_Whack_Pooper;
		/// <summary>
		/// Corner icon textures; most have a _Gray twin below, and the whack pooper also has a
		/// _Yellow one.
		/// </summary>
		protected PhantomTexture pTexture_Worker_Icon;

		protected PhantomTexture pTexture_Alien_Icon_Gray;
		protected PhantomTexture pTexture_Boss_Icon_Gray;
		protected PhantomTexture pTexture_Cop_Icon_Gray;
		protected PhantomTexture pTexture_Dance_Bonus_Gray;
		protected PhantomTexture pTexture_Multiplier_Bonus_Grey;
		protected PhantomTexture pTexture_Nerd_Icon_Gray;
		protected PhantomTexture pTexture_Nun_Icon_Gray;
		protected PhantomTexture pTexture_PartyFavorHatGray;
		protected PhantomTexture pTexture_PartyFavorHornGray;
		protected PhantomTexture pTexture_PartyFavorNoiseGray;
		protected PhantomTexture pTexture_PartyFavorPopperGray;
		protected PhantomTexture pTexture_PartyFavorTicklerGray;
		protected PhantomTexture pTexture_PartySavorGray;
		protected PhantomTexture pTexture_Punk_Icon_Gray;
		protected PhantomTexture pTexture_Serg_Icon_Gray;
		protected PhantomTexture pTexture_Whack_Pooper_Gray;
		protected PhantomTexture pTexture_Worker_Icon_Gray;
		/// <summary>
		/// A third look that, among the icons, only the whack pooper has, beside its normal and
		/// gray forms.
		/// </summary>
		protected PhantomTexture pTexture_Whack_Pooper_Yellow;
		protected PhantomSprite pSprite_Alien_Icon;
		protected PhantomSprite pSprite_Boss_Icon;
		protected PhantomSprite pSprite_Cop_Icon;
		protected PhantomSprite pSprite_Dance_Bonus;
		protected PhantomSprite pSprite_Multiplier_Bonus;
		protected PhantomSprite pSprite_Nerd_Icon;
		protected PhantomSprite pSprite_Nun_Icon;
		protected PhantomSprite pSprite_PartyFavorHat;
		protected PhantomSprite pSprite_PartyFavorHorn;
		protected PhantomSprite pSprite_PartyFavorNoise;
		protected PhantomSprite pSprite_PartyFavorPopper;
		protected PhantomSprite pSprite_PartyFavorTickler;
		protected PhantomSprite pSprite_PartySaver;
		protected PhantomSprite pSprite_Party_Crowd_Surprised_Frame;
		protected PhantomSprite pSprite_Partybkgrnd;
		protected PhantomSprite m_pPartyFavorBackgroundSprite;
		protected PhantomSprite pSprite_Punk_Icon;
		protected PhantomSprite pSprite_Serg_Icon;
		protected PhantomSprite pSprite_Whack_Pooper;
		protected PhantomSprite pSprite_Worker_Icon;
		protected PhantomSprite pSprite_Alien_Icon_Gray;
		protected PhantomSprite pSprite_Boss_Icon_Gray;
		protected PhantomSprite pSprite_Cop_Icon_Gray;
		protected PhantomSprite pSprite_Dance_Bonus_Gray;
		protected PhantomSprite pSprite_Multiplier_Bonus_Grey;
		protected PhantomSprite pSprite_Nerd_Icon_Gray;
		protected PhantomSprite pSprite_Nun_Icon_Gray;
		protected PhantomSprite pSprite_PartyFavorHatGray;
		protected PhantomSprite pSprite_PartyFavorHornGray;
		protected PhantomSprite pSprite_PartyFavorNoiseGray;
		protected PhantomSprite pSprite_PartyFavorPopperGray;
		protected PhantomSprite pSprite_PartyFavorTicklerGray;
		protected PhantomSprite pSprite_PartySavorGray;
		protected PhantomSprite pSprite_Punk_Icon_Gray;
		protected PhantomSprite pSprite_Serg_Icon_Gray;
		protected PhantomSprite pSprite_Whack_Pooper_Gray;
		protected PhantomSprite pSprite_Worker_Icon_Gray;
		protected PhantomSprite pSprite_Whack_Pooper_Yellow;
		
		//Second Bonus Game Information
		protected PhantomTexture m_pGameLogoTexture;
		protected PhantomSprite m_pGameLogoSprite;
		protected PhantomText lineBetText;
		protected PhantomText linesPlayedText;
		protected PhantomSprite creditsTextSprite;
		protected PhantomSprite winTextSprite;
		/// <summary>
		/// The 3x, 5x and 10x textures each have a sprite with the same prefix below.
		/// </summary>
		protected PhantomTexture p10x_Texture;
		protected PhantomTexture p3x_Texture;
		protected PhantomTexture p5X_Texture;
		protected PhantomTexture pNextPickBox_Texture;
		protected PhantomSprite p10x_Sprite;
		protected PhantomSprite p3x_Sprite;
		protected PhantomSprite p5X_Sprite;
		protected PhantomSprite m_pMultiplierBonusBackgroundSprite;
		protected PhantomSprite MultPickText;
		protected PhantomSprite DimCube;
		protected PhantomSprite m_pPooperPersonSprite;
		
		/// <summary>
		/// Also cleared in InitPreAssetVariables, so a re-initialized game does not start with this
		/// flag left set.
		/// </summary>
		protected bool m_bPlayingCountup = false;
		/// <summary>
		/// Six whack slots; these three arrays, m_iWhackPrizeValue and the first dimension of
		/// malletPoints all have 6 entries, so index i refers to the same slot in each.
		/// </summary>
		protected PhantomTileMap[] m_pWhackPooperTilemap = new PhantomTileMap[6];
		protected PhantomSprite[] m_pWhackPooperSprite = new PhantomSprite[6];
		protected PhantomSprite[] m_pWhackPrizeSprite = new PhantomSprite[6];
		
		//Extra Whack meter stuffs 
		protected PhantomSprite m_pWhackMeterPicksSprite;
		
		//Extra Whack meter stuffs 
		protected PhantomSprite m_pWhackMeterWinSprite;
		//Extra Whack meter stuffs 
		protected PhantomSprite m_pBonusTotalBetSprite;
		//Extra Whack meter stuffs 
		protected PhantomSprite m_pBonusCreditsWonSprite;

		//Extra Whack meter stuffs
		protected long m_iWhackWinnings = 0;
		/// <summary>
		/// Winnings are long, so a total stays correct past 2,147,483,647, where a 32-bit int would
		/// wrap.
		/// </summary>
		protected long m_iDanceWinnings = 0;
		/// <summary>
		/// Starts at 0, the first of the six whack slots.
		/// </summary>
		protected int m_iBonusWhackLocation = 0;
		
		//Values for the various prizes the players can land on.
		protected long[] m_iWhackPrizeValue = new long[6];
		
		//Texture and Sprite for final prize amount
		protected int m_iDisplayedWinAmount = 0;
		
		//Texture and Sprite for the intro animation.
		//Textures for Hit sequence
		//The tilemaps for the vignettes needed to make the whack occur.
		//Most feature 4 or 5 frames of animation and 7 seconds of time.
		
		protected PhantomTileMap ptmDanceArmUpAnim;
		/// <summary>
		/// Each dance vignette has a tilemap and its source texture here, plus a matching sprite
		/// with the ps prefix further down.
		/// </summary>
		private Texture2D textureDanceArm_000;
		protected PhantomTileMap ptmDanceCabbagePatchAnim;
		private Texture2D textureDanceCabbagePatchAnim_000;
		protected PhantomTileMap ptmDanceChinAnim;
		private Texture2D textureDanceChinAnim_000;
		protected PhantomTileMap ptmDanceHeadAnim;
		private Texture2D textureDanceHeadAnim_000;
		protected PhantomTileMap ptmDanceOuchAnim;
		private Texture2D textureDanceOuchAnim_000;
		protected PhantomTileMap ptmDancePoseAnim;
		private Texture2D textureDancePoseAnim_000;
		protected PhantomTileMap ptmDanceRunningAnim;
		private Texture2D textureDanceRunning_000;
		protected PhantomTileMap ptmDancetongueAnim;
		private Texture2D textureDancetongueAnim_000;
		protected PhantomTileMap ptmDanceSpinAnim;
		private Texture2D textureDanceSpinAnim_000;
		protected PhantomTileMap ptmExitFromWapAnim;
		private Texture2D textureExitFromWapAnim_000;
		protected PhantomTileMap ptmGetReadyAnim;
		private Texture2D textureGetReadyAnim_000;
		protected PhantomTileMap ptmGetWapBoardAnim;
		private Texture2D textureGetWapBoardAnim_000;
		/// <summary>
		/// This board animation has two source textures, as the bumping animation below does.
		/// </summary>
		private Texture2D textureGetWapBoardAnim_001;
		protected PhantomTileMap ptmIntroAnim;
		private Texture2D textureIntroAnim_000;
		protected PhantomTileMap ptmPushFavorBoardAnim;
		private Texture2D texturePushFavorBoardAnim_000;
		protected PhantomTileMap ptmSurpriseAnim;
		private Texture2D textureSurpriseAnim_000;
		protected PhantomTileMap ptmSurpriseBumpingAnim;
		private Texture2D textureSurpriseBumping_000;
		private Texture2D textureSurpriseBumping_001;
		protected PhantomTileMap ptmThrowsMalletAnim;
		private Texture2D textureThrowsMalletAnim_000;
		protected PhantomTileMap ptmUpAnim;
		private Texture2D textureUpAnim_000;
		
		protected PhantomSprite psDanceArmUpAnim;
		protected PhantomSprite psDanceCabbagePatchAnim;
		protected PhantomSprite psDanceChinAnim;
		protected PhantomSprite psDanceHeadAnim;
		protected PhantomSprite psDanceOuchAnim;
		protected PhantomSprite psDancePoseAnim;
	
		protected PhantomSprite psDanceRunningAnim;
		protected PhantomSprite psDancetongueAnim;
		protected PhantomSprite psDanceSpinAnim;
		protected PhantomSprite psExitFromWapAnim;
		protected PhantomSprite psGetReadyAnim;
		protected PhantomSprite psGetWapBoardAnim;
		protected PhantomSprite psIntroAnim;
		protected PhantomSprite psPushFavorBoardAnim;
		protected PhantomSprite psSurpriseAnim;
		protected PhantomSprite psSurpriseBumpingAnim;
		protected PhantomSprite psThrowsMalletAnim;
		protected PhantomSprite psUpAnim;
		
		protected PhantomTexture ptLightsOut;
		protected PhantomSprite psLightsOut;
		
		/// <summary>
		/// The six rows match the six whack slots, and each row holds five points, so
		/// malletPoints[i, 4] is the last point for slot i.
		/// </summary>
		private PhantomPoint[,] malletPoints = new PhantomPoint[6,5];
		
		//Sound Effects
		protected PhantomSample reelStopSample;
		protected PhantomSample balloonSample;
		protected PhantomSample discoBallSample;
		protected PhantomSample balloonsUpSample;
		protected PhantomSample sjpShoutSample;
		/// <summary>
		/// Seven reel samples, indexed 0 to 6.
		/// </summary>
		protected PhantomSample[] sjpReelSample = new PhantomSample[7]; 	
		protected PhantomSample partySample;
		protected PhantomSample partyHornSample;
		protected PhantomSample partyPopperSample;
		protected PhantomSample newBonusMusicSample;
		protected PhantomSample[] bupSample = new PhantomSample[2]; 
		protected PhantomSample[] paHitSample = new PhantomSample[3]; 
		protected PhantomSample bupEnd2Sample;
		protected PhantomSample hammerHitSample;
		/// <summary>
		/// Character sample sets hold from 1 to 4 clips; indexing past a set's length throws
		/// IndexOutOfRangeException.
		/// </summary>
		protected PhantomSample[] paPooperSample = new PhantomSample[6];
		protected PhantomSample[] alienSample = new PhantomSample[4];
		protected PhantomSample[] bossSample = new PhantomSample[2];
		protected PhantomSample[] copSample = new PhantomSample[2];
		protected PhantomSample[] nerdSample = new PhantomSample[2];
		protected PhantomSample[] nunSample = new PhantomSample[1];
		protected PhantomSample[] rockerSample = new PhantomSample[4];
		protected PhantomSample[] sargSample = new PhantomSample[1];
		protected PhantomSample[] pickFavorSample = new PhantomSample[4];
		protected PhantomSample alienStarsSample;
		protected PhantomSample nerdStarsSample;
		protected PhantomSample rockStarsSample;
		protected PhantomSample sargStarsSample;
		protected PhantomSample constructStarsSample;
		protected PhantomSample partySaverSample;
		protected PhantomSample prizeSpinSample;
		protected PhantomSample pooperUpSample;
		protected PhantomSample pooperDropSample;
		protected PhantomSample danceBonusSample;
		protected PhantomSample goSample;
		protected PhantomSample anticipationSample;
		protected PhantomSample bonusEnd;
		protected PhantomSample[] paMultiBonusSample = new PhantomSample[2];
		protected PhantomSample[] swishSample = new PhantomSample[4];
		protected PhantomSample[] splitsSample = new PhantomSample[3];
		protected PhantomSample prizePickSample;
		protected PhantomSample discoLoopSample;
		protected PhantomSample discoLoopEndSample;
		protected PhantomSample[] paPlayWhackSample = new PhantomSample[3]; 
		protected PhantomSample[] lineSample = new PhantomSample[20]; //Number of paylines in this game
		protected PhantomSample[] popSample = new PhantomSample[3];  //Just so many kinds of pops we need to do this.

		/// <summary>
		/// Created empty here; its four entries are added in InitPreAssetVariables.
		/// </summary>
		private PhantomWeightTable pwtVariableMultipliers = new PhantomWeightTable();

		protected int iCurrentInfoBanner; // what's happening with the info banner
		
		#region Asset Bundles
		/// <summary>
		/// Four bundle handles, each null until assigned.
		/// </summary>
		private PhantomAssetBundle bundle1;
		private PhantomAssetBundle bundle2;
		private PhantomAssetBundle bundle3;
		private PhantomAssetBundle bundle4;
		
		/// <summary>
		/// The base call comes first, so the parent's entries go into InitCoroutineQueue before
		/// this game's InitAssetBundles entry; removing it would skip whatever the parent adds.
		/// </summary>
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			InitCoroutineQueue.Add( InitAssetBundles() );			
		}
		#endregion
		
		#region Cleanup
			#endregion
		
		#region Awake
		/// <summary>
		/// Does only the parent's Awake work.
		/// </summary>
		public override void Awake()
		{
			base.Awake();
		}
	#endregion
		
		#region Init
	/// <summary>
	/// The base call runs first, then game setup in a fixed order. SetSavedReels comes after
	/// InitReels and InitReelProbs, so whatever it restores is applied on top of reels that were
	/// just set up; moving it earlier would let InitReels run after the restore.
	/// </summary>
	public override void Init()
		{
			base.Init();
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			SetSavedReels();
			InitBonusCoords();
		}
#endregion

		/// <summary>
		/// Stores the revision keyword string, then logs the last-change info at TRIVIAL debug
		/// level.
		/// </summary>
		protected override void InitRevInfo()
		{
			revKeywordSubstitionIdString = "$Id: SuperJackpotPartySlotGame.cs 20491 2013-11-23 15:07:37Z devuser $:";

			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}
		
		/// <summary>
		/// The parent version runs first and this game's values are written after it; reversing the
		/// order would let the parent overwrite them.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			//Call parent class first.

			base.InitPreAssetVariables();
			
			//We always start in this state
			m_eSubGameState = SuperJackpotPartySlotGameStates.INITIAL_STATE;

			// Uses SUPER_JACKPOT_PARTY_SYMBOL_COUNT, 11, one for each symbol id from 0 to 10.
			animatingSymbolCount = SUPER_JACKPOT_PARTY_SYMBOL_COUNT ;
			
			m_bPlayingCountup = false;
			
			//Number of lines for this game
			m_iNumberOfPaylines = 20;
			//Number of paycharts
			m_iNumberOfPaycharts = 8; // it's actuallly 7, but the slot machine addresses them as 1-7 (not 0-7)

		
			//For this game we always start on a max paylines bet, on a minimum denom for the player's credit.
			m_iPaylinesBetCount = 20;
			// Read from the shared static FiveReelSlotGame.CONFIG_defaultBetPerLine, so changing
			// that config changes the starting bet here too; with 20 lines bet, a default of 1
			// gives a 20-credit starting bet.
			m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
			
			//Some members for sound
			m_iNumberOfSmallPaySounds = 8;
			// Both literals equal SJP_NUMBER_OF_SMALL_PAY_SOUNDS (8) and
			// SJP_NUMBER_OF_COUNTER_LOOPS (3) but don't reference them, so changing either
			// constant doesn't reach these fields.
			m_iNumberOfNormalPayCounterLoops = 3;
			
			//starting info banner entry
			iCurrentInfoBanner = 0;
			
		// Four entries keyed 0 to 3; the second arguments, 3, 2, 6 and 1, sum to 12.
		pwtVariableMultipliers.Add(0, 3);
		pwtVariableMultipliers.Add(1, 2);
		pwtVariableMultipliers.Add(2, 6);
		pwtVariableMultipliers.Add(3, 1);
		
		}
	}
}
