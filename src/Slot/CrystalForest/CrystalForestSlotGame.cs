/*
 * Declares the symbol and bonus ID tables, asset handles and layout state for a five-reel slot
 * game, and overrides the base class's setup hooks to fill them in. Init runs the base setup, then
 * payline, symbol-pay, reel and reel-probability setup, and restores saved reels last.
 * InitPreAssetVariables resets the substate and reel-stop sound counters, and picks paytable
 * button rectangles according to the static usingJPSCFormat flag. InitMathModel and InitSymbolPays
 * pass an image-to-symbol table and the pay data into mathModel, so that field must be set before
 * either runs. AddInitAssetBundlesMethods adds asset-bundle loading to the init coroutine queue
 * after the base class's entries.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.CrystalForest
{
	public partial class CrystalForestSlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// Static, so one value is shared by every instance. InitPreAssetVariables reads it to
		/// choose between two sets of paytable button rectangles, so it must be set before that
		/// method runs.
		/// </summary>
		public static bool usingJPSCFormat = false;
		
		/// <summary>
		/// The new keyword hides the base class's mathModel field, so code typed as the base class
		/// sees a different field. InitMathModel and InitSymbolPays call methods on this field, so
		/// it must be non-null by then or they throw a NullReferenceException.
		/// </summary>
		public new CrystalForestMathClass mathModel;

		/*
		 * Setup the state machine.  CF does not use MasterStateClass or its variables.
		 * I needed a substate integer though. So all the references to CF's "MasterStateClass.mastState" are instead "m_eSubGameState"
		 */
		protected const int CRYSTAL_FOREST_INITIAL_STATE = 0;
		protected int m_eSubGameState = 0;
		
		protected bool bCollapsedSymbols = false;
		protected bool bDoingCollapseSymbolSwitch = false;
		/// <summary>
		/// Both cascade grids are 5 by 3, so any code that indexes them must keep the first index
		/// in 0..4 and the second in 0..2.
		/// </summary>
		protected PhantomSprite[,] m_pCascadeSymbolSprite = new PhantomSprite[5,3];
		protected PhantomSprite[,] m_pSavedCascadeSymbolSprite = new PhantomSprite[5,3];

		protected int iConsecutiveCollapse = 0;

		protected PhantomRect rHelpPageButtonRect;
		protected PhantomRect rDenomButtonRect;

		//regular
		public const int CRYSTAL_FOREST_SYMBOL_JACKPOT	= 0;
		/// <summary>
		/// Base-game symbol IDs run 0..13. The values are used directly as indices into iSymbolRank
		/// in InitSymbolPays and as values in the image table in InitMathModel.
		/// </summary>
		public const int CRYSTAL_FOREST_SYMBOL_WOLF		= 1;
		public const int CRYSTAL_FOREST_SYMBOL_DRAGON		= 2;
		public const int CRYSTAL_FOREST_SYMBOL_SNOWQUEEN	= 3;
		public const int CRYSTAL_FOREST_SYMBOL_GOATBOY		= 4;
		public const int CRYSTAL_FOREST_SYMBOL_UNICORN		= 5;
		public const int CRYSTAL_FOREST_SYMBOL_CRYSTAL		= 6;
		public const int CRYSTAL_FOREST_SYMBOL_CRYSTALBALL	= 7;
		public const int CRYSTAL_FOREST_SYMBOL_CANDLE		= 8;
		public const int CRYSTAL_FOREST_SYMBOL_MUSHROOMS	= 9;
		public const int CRYSTAL_FOREST_SYMBOL_FROG		= 10;
		public const int CRYSTAL_FOREST_SYMBOL_SNOWFLAKES	= 11;
		public const int CRYSTAL_FOREST_SYMBOL_SPELLBOOK	= 12;
		public const int CRYSTAL_FOREST_SYMBOL_WILD		= 13;
		/// <summary>
		/// Equals the number of base symbols (0..13), and it is also the offset from each base
		/// symbol to its free-spin twin.
		/// </summary>
		public const int BASE_SYMBOL_COUNT = 14;

		/// <summary>
		/// Each free-spin ID is its base ID plus BASE_SYMBOL_COUNT, e.g. FS_WOLF 15 = WOLF 1 + 14
		/// and FS_WILD 27 = WILD 13 + 14. Keep that offset if symbols are added.
		/// </summary>
		public const int CRYSTAL_FOREST_SYMBOL_FS_JACKPOT	= 14;
		public const int CRYSTAL_FOREST_SYMBOL_FS_WOLF		= 15;
		public const int CRYSTAL_FOREST_SYMBOL_FS_DRAGON	= 16;
		public const int CRYSTAL_FOREST_SYMBOL_FS_SNOWQUEEN	= 17;
		public const int CRYSTAL_FOREST_SYMBOL_FS_GOATBOY	= 18;
		public const int CRYSTAL_FOREST_SYMBOL_FS_UNICORN	= 19;
		public const int CRYSTAL_FOREST_SYMBOL_FS_CRYSTAL	= 20;
		public const int CRYSTAL_FOREST_SYMBOL_FS_CRYSTALBALL	= 21;
		public const int CRYSTAL_FOREST_SYMBOL_FS_CANDLE	= 22;
		public const int CRYSTAL_FOREST_SYMBOL_FS_MUSHROOMS	= 23;
		public const int CRYSTAL_FOREST_SYMBOL_FS_FROG		= 24;
		public const int CRYSTAL_FOREST_SYMBOL_FS_SNOWFLAKES	= 25;
		public const int CRYSTAL_FOREST_SYMBOL_FS_SPELLBOOK =	26;
		public const int CRYSTAL_FOREST_SYMBOL_FS_WILD = 27;
		public const int FREESPIN_SYMBOL_COUNT = 14;

		/// <summary>
		/// Equals BASE_SYMBOL_COUNT + FREESPIN_SYMBOL_COUNT (14 + 14). InitPreAssetVariables uses
		/// it as animatingSymbolCount, so it has to cover the highest ID, 27.
		/// </summary>
		public const int CRYSTAL_FOREST_SYMBOL_COUNT = 28;

		/*extra bonus names*/
		public const int CRYSTAL_FOREST_BONUS_DO_FREE_SPINS		= 0x00;
		/// <summary>
		/// Bonus step IDs run 0x00..0x04. Only 0x00 is public. The others are protected, for use
		/// inside this class and its subclasses.
		/// </summary>
		protected const int CRYSTAL_FOREST_BONUS_INIT_FREE_SPINS		= 0x01;
		protected const int CRYSTAL_FOREST_BONUS_SETUP_CASCADE		= 0x02;
		protected const int CRYSTAL_FOREST_BONUS_REMOVE_SYMBOLS		= 0x03;
		protected const int CRYSTAL_FOREST_BONUS_FREE_SPIN_RETRIGGER 	= 0x04;

		//Special Bonus Event Id (for super bonus hits)
		public const int CF_SPECIAL_BONUS_EVENT			= 0x00;

		/// <summary>
		/// Static, so it can be called without a game instance. Only ID 0x00 has a name:
		/// GetBonusStatsName(CRYSTAL_FOREST_BONUS_DO_FREE_SPINS) returns "Free Spins". Any other
		/// value, including 0x01..0x04 or a negative number, falls through the switch and returns
		/// string.Empty.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			switch(iUniqueID)
			{
				case 0x00: return "Free Spins";
			}

			return string.Empty;
		}

		#region Variables

		#region Textures

		protected Texture2D Hi_Pay_01;
		protected Texture2D Hi_Pay_02;
		protected Texture2D Hi_Pay_03;
		protected Texture2D Hi_Pay_04;
		protected Texture2D Hi_Pay_05;
		protected Texture2D Hi_Pay_06;
		protected Texture2D Hi_Pay_07;
		protected Texture2D Hi_Pay_08;
		protected Texture2D Hi_Pay_09;
		protected Texture2D Hi_Pay_10;
		protected Texture2D Hi_Pay_11;
		protected Texture2D Hi_Pay_12;
		protected Texture2D Hi_Pay_13;
		protected Texture2D Hi_Pay_14;
		protected Texture2D Hi_Pay_15;
		protected Texture2D Hi_Pay_16;
		protected Texture2D BaseGame_BG;
		protected Texture2D CF_BigWinFont;
		protected Texture2D CF_CN_meter_font;
		protected Texture2D CF_CN_meter_font_scaled;
		protected Texture2D CF_MessageFont_17;
		protected Texture2D CF_MessageFont_23;
		protected Texture2D CF_MeterFont_MonoSpace;
		protected Texture2D CF_MeterFont_MonoSpace_Paid;
		protected Texture2D CF_MeterFont_NoSpace;
		protected Texture2D CF_MeterFont_NoSpace_Paid;
		protected Texture2D CF_PLAYS_LEFT_NUM_SCALED;
		protected Texture2D CF_PLAYS_LEFT_NUMBS;
		protected Texture2D CF_SysFont;
		protected Texture2D CF_TEXT_TALLY_NUMBS;
		protected Texture2D CF_TEXT_TRANS_NUMBERS;
		protected Texture2D CF_Bonus_BG;
		protected Texture2D Help1;
		protected Texture2D Help2;
		protected Texture2D Help3;
		protected Texture2D Help4;
		protected Texture2D CreditsWon800x600;
		protected Texture2D MoreFreePlays800x600;
		protected Texture2D t2d_CF_MeterFontNew;
		protected Texture2D t2d_WhiteBox;
		protected Texture2D t2d_skittles;
		protected Texture2D t2d_SkittleNums;
		protected Texture2D t2d_alphaOrb;
		protected Texture2D t2d_LinesPlayedNoArrows;

		protected PhantomTexture[] pTextureDenoms = new PhantomTexture[18];
		protected PhantomTexture[] m_pHelpPageButtonTexture = new PhantomTexture[4];
		protected PhantomTexture[] m_pMaxBetButtonTexture = new PhantomTexture[4];
		protected PhantomTexture[] m_pChangeDenomButtonTexture = new PhantomTexture[4];
		protected PhantomTexture[] m_pCurrentDenomTexture = new PhantomTexture[5];
		protected PhantomTexture[] m_pBonusTriggerMeterTexture = new PhantomTexture[8];

		#endregion

		#region Sprites
		protected PhantomSprite[] m_pBonusMeterTilesSprite = new PhantomSprite[8];
		protected PhantomSprite[] pSprite_CrystalAnimations = new PhantomSprite[5];
		protected PhantomSprite[,] pSprite_RegExplosionOverlay = new PhantomSprite[5,4];
		#endregion

		#region Tilemaps
		protected PhantomTileMap m_pStaticSymbolTilemap;
		protected PhantomTileMap m_pWildSymbolTilemap;
		protected PhantomTileMap m_pJackpotSymbolTilemap;
		protected PhantomTileMap m_pFSWildSymbolTilemap;
		protected PhantomTileMap m_pFSJackpotSymbolTilemap;
		protected PhantomTileMap m_pCowsUpSymbolTilemap;
		protected PhantomTileMap m_pDogAndGalUpUpSymbolTilemap;
		protected PhantomTileMap m_pGuyUpSymbolTilemap;
		protected PhantomTileMap m_pOldLadyUpSymbolTilemap;
		protected PhantomTileMap m_pOldManUpSymbolTilemap;
		protected PhantomTileMap m_pTransitionButtonTilemap;
		protected PhantomTileMap m_pBonusMeterCrystal1Tilemap;
		protected PhantomTileMap m_pBonusMeterCrystal2Tilemap;
		protected PhantomTileMap m_pBonusMeterCrystal3Tilemap;
		protected PhantomTileMap m_pBonusMeter7FreeplaysTilemap;
		protected PhantomTileMap m_pBonusMeter10FreeplaysTilemap;
		protected PhantomTileMap m_pBonusMeter15FreeplaysTilemap;
		protected PhantomTileMap m_pBonusMeter25FreeplaysTilemap;
		protected PhantomTileMap m_pBonusMeter50FreeplaysTilemap;
		protected PhantomTileMap m_pFreeSpinPlaysRemainingTilemap;
		protected PhantomTileMap m_pHiRegularPayTilemap;
		protected PhantomTileMap m_pCrystalFxTilemap;
		protected PhantomTileMap m_pCowShipTilemap;
		protected PhantomTileMap[] m_pCrystalsTilemap = new PhantomTileMap[5];
		#endregion

		#region Animating Tilemaps
		protected AnimatingTileMap[] m_pCrystalsAnimTilemap = new AnimatingTileMap[5];
		protected AnimatingTileMap[] m_pCowShipAnimTilemap = new AnimatingTileMap[5];
		#endregion

		#region Textures
		protected PhantomTexture m_pReelFrameTexture;
		protected PhantomTexture m_pFreeSpinReelFrameTexture;
		protected PhantomTexture m_pGameLogoTexture;
		protected PhantomTexture m_pReelPlateCreditMeterTexture;
		protected PhantomTexture m_pReelPlateBetMeterTexture;
		protected PhantomTexture m_pReelPlateWinMeterTexture;
		protected PhantomTexture m_pReelPlateFSCreditMeterTexture;
		protected PhantomTexture m_pReelPlateFSBetMeterTexture;
		protected PhantomTexture m_pReelPlateFSWinMeterTexture;
		protected PhantomTexture pTexture_WhiteBox;
		protected PhantomTexture pTexture_skittlesL;
		protected PhantomTexture pTexture_skittlesR;
		protected PhantomTexture pTexture_skittleNums;
		protected PhantomTexture m_pTransitionOutBonusTexture;
		protected PhantomTexture m_pRetriggerTexture;
		#endregion

		#region Sprites
		protected PhantomSprite m_pTransitionButtonSprite;
		protected PhantomSprite m_pFreeSpinPlaysRemainSprite;
		protected PhantomSprite m_pCrystalFxSprite;
		protected PhantomSprite m_pTransitionBackgroundSprite;
		protected PhantomSprite m_pCreditsWonButtonSprite;
		protected PhantomSprite m_pTransitionOutBonusSprite;
		protected PhantomSprite m_pBonusTriggerFontSprite;
		protected PhantomSprite m_pBonusCreditsWonFontSprite;
		protected PhantomSprite m_pPlaysLeftTextSprite;
		protected PhantomSprite m_pMoreCreditsWonButtonSprite;
		protected PhantomSprite m_pRetriggerSprite;
		protected PhantomSprite pSprite_alphaOrb;
		protected PhantomSprite pSprite_CF_LOGO;
		protected PhantomSprite pSprite_BonusFrame;
		protected PhantomSprite pSprite_CashFrame;
		protected PhantomSprite pSprite_CreditsFrame;
		protected PhantomSprite pSprite_PaidFrame;
		protected PhantomSprite pSprite_TotalBetFrame;
		protected PhantomSprite pSprite_WinFrame;
		protected PhantomSprite pSprite_WhiteBox;
		protected PhantomSprite pSprite_skittlesL;
		protected PhantomSprite pSprite_skittlesR;
		protected PhantomSprite pSprite_StartBonus_PartSys;
		protected PhantomSprite pSprite_LinesPlayedNoArrows;
		#endregion

		#region Fonts
		protected PhantomFont m_pMeterFontScaledHORZ;
		protected PhantomFont m_pPlaysLeftFontSCALED;
		protected PhantomFont m_pBonusTriggerFont;
		protected PhantomFont m_pBonusCreditsWonFont;
		protected PhantomFont m_pCrystalForestMessageFont;
		protected PhantomFont pFont_MeterFontsUpdated;
		#endregion

		#region Particle Systems
		protected PhantomParticleSystem m_pStartBonusParticleSystem;
		protected PhantomParticleSystem m_pMoreFreePlaysParticleSystem;
		protected PhantomParticleSystem m_pCreditsWonParticleSystem;
		protected PhantomParticleSystem partSys_StartBonus;
		#endregion

		#region PhantomSamples
		protected PhantomSample cf_end_tallyPhantomSample;
		protected PhantomSample crystal_introPhantomSample;
		protected PhantomSample cf_3rd_trigger_hitPhantomSample;
		protected PhantomSample cf_antspinPhantomSample;
		protected PhantomSample cf_3rd_trigger_bellPhantomSample;
		protected PhantomSample cf_4th_symbol_hitPhantomSample;
		protected PhantomSample cf_4th_trigger_siren4PhantomSample;
		protected PhantomSample crystal_poof4PhantomSample;
		protected PhantomSample crystal_poof5PhantomSample;
		protected PhantomSample crystal_poof1PhantomSample;
		protected PhantomSample crystal_poof3PhantomSample;
		protected PhantomSample cf_3rd_symbol_hitPhantomSample;
		protected PhantomSample banguploopPhantomSample;
		protected PhantomSample bangupendPhantomSample;
		protected PhantomSample crystal_bonus_bangup_loopPhantomSample;
		protected PhantomSample crystal_bonus_bangup_endPhantomSample;
		protected PhantomSample reeldrop1PhantomSample;
		protected PhantomSample reeldrop2PhantomSample;
		protected PhantomSample reeldrop3PhantomSample;
		protected PhantomSample reeldrop4PhantomSample;
		protected PhantomSample reeldrop5PhantomSample;
		protected PhantomSample reeldrop6PhantomSample;
		protected PhantomSample reeldrop7PhantomSample;
		protected PhantomSample reeldrop8PhantomSample;
		protected PhantomSample reeldrop9PhantomSample;
		protected PhantomSample reeldrop10PhantomSample;
		protected PhantomSample reelstopPhantomSample;
		protected PhantomSample norvatix1PhantomSample;
		protected PhantomSample norvatix3PhantomSample;
		protected PhantomSample norvatix4PhantomSample;
		protected PhantomSample norvatix6PhantomSample;
		protected PhantomSample norvatix8PhantomSample;
		protected PhantomSample norvatix9PhantomSample;
		protected PhantomSample norvatix10PhantomSample;
		protected PhantomSample crystal_wild_treeblowPhantomSample;
		protected PhantomSample line10PhantomSample;
		protected PhantomSample pSample_ZbellCF;
		//added for buttons
		protected static int METER_STATE_UNLOCKING = 2;
		protected PhantomButton button_helpCF;
		protected PhantomButton button_maxBetCF;
		protected PhantomButton button_denomCF;
		private PhantomJSONData jsonData;
		protected int iReelStopSoundToPlay = 0;
		protected int iLastBetSoundPlayed = 0;
		
		/// <summary>
		/// Created empty when the object is constructed. Nothing in this part of the class adds
		/// samples to it.
		/// </summary>
		protected PhantomArrayList<PhantomSample> pArray_ReelStopSampleList = new PhantomArrayList<PhantomSample>();

		protected int meterState = 0;
		
		private PhantomAssetBundle bundle;

		#endregion

		#endregion

		public override void Awake()
		 {
			 base.Awake();
		}

		/// <summary>
		/// The virtual calls here dispatch to the most-derived overrides, so InitSymbolPays below
		/// runs and touches mathModel during Init. SetSavedReels is called only after the reel and
		/// probability setup calls have run.
		/// </summary>
		public override void Init()
		{
			base.Init();

			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();

			SetSavedReels();
		}

		/// <summary>
		/// Stores a revision keyword string and logs what GetLastRevInfo returns at TRIVIAL debug
		/// level. Nothing in this method depends on the stored string.
		/// </summary>
		override protected void InitRevInfo()
		{
			revKeywordSubstitionIdString	= "$Id: CrystalForestSlotGame.cs 22195 2014-01-30 17:28:28Z devuser $:";

			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}

		/// <summary>
		/// base.InitPreAssetVariables runs first, so every field assigned after it here overrides
		/// the value the base set.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			bDoingCollapseSymbolSwitch = false;

			// Resetting the substate here means a re-initialisation always starts again from state
			// 0.
			m_eSubGameState = CRYSTAL_FOREST_INITIAL_STATE;

			animatingSymbolCount = CRYSTAL_FOREST_SYMBOL_COUNT; //28 for jpsc, crystalforest is 14 but neext to keep as is to not break other things like animations
			// The value comes from a symbol constant that happens to equal 25, the same as
			// m_iPaylinesBetCount below. If the constant is renumbered, the payline count silently
			// changes.
			m_iNumberOfPaylines = CRYSTAL_FOREST_SYMBOL_FS_SNOWFLAKES; //25
			m_iNumberOfPaycharts = 4;
			m_iPaylinesBetCount = 25L;

			// The default bet per line comes from a static config value on FiveReelSlotGame, so
			// changing that value affects this game too.
			m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
		 
			m_iNumberOfSmallPaySounds = CRYSTAL_FOREST_NUMBER_OF_SMALL_PAY_SOUNDS;
			m_iNumberOfNormalPayCounterLoops = 1;

			if(usingJPSCFormat == false)
			{
				// This block, and the draw and UV rects in it, is assigned only when
				// usingJPSCFormat is false. In JPSC format, this method leaves those fields as the
				// base class left them.
				rHelpPageButtonRect = new PhantomRect(0.21875f,0.7638889f,0.0625f,0.055555556f);
				rDenomButtonRect = new PhantomRect(0.3046875f,0.7638889f,0.0625f,0.055555556f);
				paychartButtonPanelDrawRect = new PhantomRect(0.3359375f, 0.77416664f, 0.32734376f, 0.061111110f);
				paychartPrevButtonMODrawRect = new PhantomRect(0.3453125f,0.7838889f,0.0375f,0.030555556f);
				paychartPrevButtonDrawRect = new PhantomRect(0.3078125f,0.75333333f,0.075f,0.06111111f);
				paychartPrevButtonDisabledDrawRect = new PhantomRect(0.3453125f,0.7838889f,0.0375f,0.030555556f);
				paychartReturnButtonMODrawRect = new PhantomRect(0.4421875f,0.7825f,0.11484375f,0.033333335f);
				paychartReturnButtonDrawRect = new PhantomRect(0.4421875f,0.74916667f,0.11484375f,0.06666667f);
				paychartReturnButtonDisabledDrawRect = new PhantomRect(0.4421875f,0.7825f,0.11484375f,0.033333335f);
				paychartNextButtonMODrawRect = new PhantomRect(0.61640626f,0.7838889f,0.0375f,0.030555556f);
				paychartNextButtonDrawRect = new PhantomRect(0.61640626f,0.75333333f,0.075f,0.06111111f);
				paychartNextButtonDisabledDrawRect = new PhantomRect(0.61640626f,0.7838889f,0.0375f,0.030555556f);
				paychartButtonPanelUVRect = new PhantomRect(0f,0.0278125f,0.8183594f,0.34375f);
				paychartPrevButtonMOUVRect = new PhantomRect(0.9042969f,0.0278125f,0.09375f,0.171875f);
				paychartPrevButtonDisabledUVRect = new PhantomRect(0.9042969f,0.4028125f,0.09375f,0.171875f);
				paychartReturnButtonMOUVRect = new PhantomRect(0.00390625f,0.395f, 0.28710938f,0.1953125f);
				paychartReturnButtonDisabledUVRect = new PhantomRect(0.296875f,0.395f,0.28710938f,0.1953125f);
				paychartNextButtonMOUVRect = new PhantomRect(0.9042969f,0.2153125f,0.09375f,0.171875f);
				paychartNextButtonDisabledUVRect = new PhantomRect(0.9042969f,0.5903125f,0.09375f,0.171875f);

				paychartPrevButtonDrawRect = new PhantomRect(0.078125f,0.71944445f,0.1140625f,0.075f);
				paychartReturnButtonDrawRect = new PhantomRect(0.2265625f,0.6888889f ,0.146875f ,0.10277778f);
				paychartNextButtonDrawRect = new PhantomRect(0.40625f,0.71944445f,0.0984375f,0.075f );
			}

			// This if/else runs after the block above, so in both formats its prev, return and
			// next button draw rects are the ones that stay in effect.
			if (usingJPSCFormat == true)
			{
				// In this format the heights match those of the other format's first draw rects,
				// e.g. 0.06111111.
				paychartPrevButtonDrawRect = new PhantomRect(0.3453125f,(0.7633333f), 0.075f,(0.06111111f));
				paychartReturnButtonDrawRect = new PhantomRect(0.4421875f,(0.75916666f), 0.11484375f, (0.06666667f));
				paychartNextButtonDrawRect = new PhantomRect(
					0.57890624f,
					(0.7633333f),
					0.075f,
					(0.06111111f));
			}
			else
			{
				paychartPrevButtonDrawRect = new PhantomRect(0.2734375f,0.76944447f,0.14453125f,0.07083333f);
				paychartReturnButtonDrawRect = new PhantomRect(0.4453125f,0.7361111f,0.125f,0.10972222f);

				paychartNextButtonDrawRect = new PhantomRect(
				0.57734376f,
					0.76944447f,
				0.14453125f,
				0.07083333f);
			}//END else

			// Set the same way in both formats. The height of 1.4277778 is larger than the other
			// rect heights in this method.
			paychartDrawRect = new PhantomRect(0.096875f,0.10277778f,0.859375f,1.4277778f);
			// Both sound counters go back to 0, so the first reel-stop and bet sounds after a
			// re-initialisation start from the beginning of their sequences.
			iReelStopSoundToPlay = 0;
			iLastBetSoundPlayed = 0;
		}//END public override void InitPreAssetVariables()

		public override void InitMathModel()
		{
			// A 248-entry table indexed by image number, giving the symbol ID for that image,
			// which SetSymbolImageIndices then receives. C# zero-fills new int arrays, so any
			// index not assigned below holds 0, which is the same value as
			// CRYSTAL_FOREST_SYMBOL_JACKPOT.
			int[] cfImages = new int[248];

			cfImages[0x08] = CRYSTAL_FOREST_SYMBOL_JACKPOT;

			cfImages[36] = CRYSTAL_FOREST_SYMBOL_SNOWQUEEN;
			cfImages[37] = CRYSTAL_FOREST_SYMBOL_UNICORN;
			cfImages[38] = CRYSTAL_FOREST_SYMBOL_DRAGON;
			cfImages[39] = CRYSTAL_FOREST_SYMBOL_GOATBOY;
			cfImages[40] = CRYSTAL_FOREST_SYMBOL_WOLF;
			cfImages[10] = CRYSTAL_FOREST_SYMBOL_CRYSTAL;
			cfImages[11] = CRYSTAL_FOREST_SYMBOL_CRYSTALBALL;
			cfImages[12] = CRYSTAL_FOREST_SYMBOL_SPELLBOOK;
			cfImages[13] = CRYSTAL_FOREST_SYMBOL_CANDLE;
			cfImages[14] = CRYSTAL_FOREST_SYMBOL_MUSHROOMS;
			cfImages[15] = CRYSTAL_FOREST_SYMBOL_FROG;
			cfImages[16] = CRYSTAL_FOREST_SYMBOL_SNOWFLAKES;

			cfImages[0] = CRYSTAL_FOREST_SYMBOL_WILD;

			// The free-spin block mirrors the base block above. Each base symbol's image index has
			// a matching entry here, which maps to that symbol's ID plus 14.
			cfImages[143] = CRYSTAL_FOREST_SYMBOL_FS_JACKPOT;

			cfImages[159] = CRYSTAL_FOREST_SYMBOL_FS_SNOWQUEEN;
			cfImages[160] = CRYSTAL_FOREST_SYMBOL_FS_UNICORN;
			cfImages[161] = CRYSTAL_FOREST_SYMBOL_FS_DRAGON;
			cfImages[162] = CRYSTAL_FOREST_SYMBOL_FS_GOATBOY;
			cfImages[163] = CRYSTAL_FOREST_SYMBOL_FS_WOLF;
			cfImages[145] = CRYSTAL_FOREST_SYMBOL_FS_CRYSTAL;
			cfImages[146] = CRYSTAL_FOREST_SYMBOL_FS_CRYSTALBALL;
			cfImages[147] = CRYSTAL_FOREST_SYMBOL_FS_SPELLBOOK;
			cfImages[148] = CRYSTAL_FOREST_SYMBOL_FS_CANDLE;
			cfImages[149] = CRYSTAL_FOREST_SYMBOL_FS_MUSHROOMS;
			cfImages[150] = CRYSTAL_FOREST_SYMBOL_FS_FROG;
			cfImages[151] = CRYSTAL_FOREST_SYMBOL_FS_SNOWFLAKES;
			cfImages[135] = CRYSTAL_FOREST_SYMBOL_FS_WILD;



			// This needs mathModel to be assigned already, or the call throws a
			// NullReferenceException.
			mathModel.SetSymbolImageIndices(cfImages);
		}//END public override void InitMathModel()


		public override void InitSymbolPays()
		{
			// The base runs first. The ranks below then overwrite only the entries they name.
			// WILD, SNOWFLAKES and all free-spin IDs are not given a rank in this method.
			base.InitSymbolPays();
			
			iSymbolRank[CRYSTAL_FOREST_SYMBOL_JACKPOT] = 0;
			// C# chained assignment evaluates from right to left, so all five picture symbols get
			// rank 1 and tie with each other.
			iSymbolRank[CRYSTAL_FOREST_SYMBOL_WOLF] =
			iSymbolRank[CRYSTAL_FOREST_SYMBOL_DRAGON] =
			iSymbolRank[CRYSTAL_FOREST_SYMBOL_SNOWQUEEN] =
			iSymbolRank[CRYSTAL_FOREST_SYMBOL_GOATBOY] =
			iSymbolRank[CRYSTAL_FOREST_SYMBOL_UNICORN] = 1;

			// The remaining symbols are ranked in pairs of increasing number: CRYSTAL 2,
			// CRYSTALBALL 3, SPELLBOOK 4, CANDLE 5, MUSHROOMS 6 and FROG 7. Jackpot stays at 0.
			iSymbolRank[CRYSTAL_FOREST_SYMBOL_CRYSTAL] = 2;
			iSymbolRank[CRYSTAL_FOREST_SYMBOL_CRYSTALBALL] = 3;

			iSymbolRank[CRYSTAL_FOREST_SYMBOL_SPELLBOOK] = 4;
			iSymbolRank[CRYSTAL_FOREST_SYMBOL_CANDLE] = 5;

			iSymbolRank[CRYSTAL_FOREST_SYMBOL_MUSHROOMS] = 6;
			iSymbolRank[CRYSTAL_FOREST_SYMBOL_FROG] = 7;


			// symbolPays goes to the math model only after the ranks are set. This method runs
			// inside Init, so mathModel must be assigned before Init is called.
			mathModel.InitSymbolPays(symbolPays);
		}//END public override void InitSymbolPays()


		/// <summary>
		/// base.AddInitAssetBundlesMethods runs first, so this game's InitAssetBundles coroutine is
		/// added to InitCoroutineQueue after every entry the base class adds.
		/// </summary>
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			InitCoroutineQueue.Add(InitAssetBundles());
		}
	}//END public class CrystalForestSlotGame : TORVOVANFiveReelSlotGame
}//END namspace
