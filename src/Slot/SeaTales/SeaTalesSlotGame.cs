/*
 * Runs a five-reel, 40-payline slot with a base game and a free-spin mode. Free-spin mode swaps
 * every reel symbol for a parallel set numbered 15 to 28. InitAssetBundles runs as a queued
 * coroutine and fills fields from one asset bundle; the later Init* overrides build textures, tile
 * maps, fonts, texts and sprites from those fields. After each spin, AddPrePayBonusRoundsToQueue
 * grants 15, 25 or 40 free spins for three, four or five bonus symbols.
 * AddPostPayBonusRoundsToQueue queues an upgrade bonus for five-of-a-kind lines, which UpdateBonus
 * plays through the States sequence. The shared flags m_bDoingFreeSpins and bInstaSpinsEnabled
 * decide which symbol set is used and whether timed animations are skipped.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.SeaTales
{
	/// <summary>
	/// Game-specific subclass that overrides the deluxe base game's hooks for symbols, assets,
	/// bonus flow, payout and rendering. Most behaviour is chosen per call by checking
	/// m_bDoingFreeSpins, so the same method serves both symbol sets.
	/// </summary>
	public class SeaTalesSlotGame : WMSGPlusDeluxeSlotGame
	{
		/// <summary>
		/// Unique ID of the free-spin bonus. It is set as iUniqueID on the queued BonusInformation,
		/// returned by GetFreeSpinValue, and named by GetBonusStatsName.
		/// </summary>
		public const int SEA_TALES_BONUS_FREE_SPIN       = 0;
		/// <summary>
		/// Unique ID of the five-of-a-kind upgrade bonus. InitBonus, InitBonusTriggered and
		/// UpdateBonus compare GetCurrentBonusID() against it to run the upgrade sequence.
		/// </summary>
		protected const int SEA_TALES_BONUS_5_PAY_UPGRADE    = 1;

		/// <summary>
		/// Game math supplied from outside this class. InitMathModel, InitSymbolPays, SetReelProbs
		/// and SetFreeSpinReelProbs all call into it, so it must be assigned before initialisation
		/// runs or those calls fail on null.
		/// </summary>
		public SeaTalesMathClass mathModel;

		protected const int SEA_TALES_INITIAL_STATE              = 0;

		// Base game symbols
		public const int SEA_TALES_SYMBOL_BONUS                  = 0;
		/// <summary>
		/// Base-game symbol IDs 0 to 14. They index animatingSymbols, iSymbolRank and the
		/// replacement tables, so renumbering one means updating every switch below.
		/// </summary>
		public const int SEA_TALES_SYMBOL_H1_DOLPHINS            = 1;
		public const int SEA_TALES_SYMBOL_H2_MERMAID             = 2;
		public const int SEA_TALES_SYMBOL_H3_SHIP                = 3;
		public const int SEA_TALES_SYMBOL_L3_CLUB                = 4;
		public const int SEA_TALES_SYMBOL_L4_HEART               = 5;
		public const int SEA_TALES_SYMBOL_L1_SPADE               = 6;
		public const int SEA_TALES_SYMBOL_L2_DIAMOND             = 7;
		public const int SEA_TALES_SYMBOL_M1_CHEST               = 8;
		public const int SEA_TALES_SYMBOL_M2_VASE                = 9;
		public const int SEA_TALES_SYMBOL_M3_COINS               = 10;
		public const int SEA_TALES_SYMBOL_M4_NECKLACE            = 11;
		public const int SEA_TALES_SYMBOL_BLANK                  = 12;
		public const int SEA_TALES_SYMBOL_WILD                   = 13;
		public const int SEA_TALES_SYMBOL_WILD2X                 = 14;
		/// <summary>
		/// Count of base-game IDs 0 through 14, returned by GetSymbolCount outside free spins.
		/// </summary>
		public const int BASE_SYMBOL_COUNT                       = 15;

		// Free spin symbols
		public const int SEA_TALES_SYMBOL_FS_BLANK               = 15;
		/// <summary>
		/// Free-spin counterparts of the base symbols occupy IDs 16 to 28, after FS_BLANK at 15.
		/// The shift from each base ID is not uniform: FS_H1_DOLPHINS is base plus 15, but FS_WILD
		/// is base WILD plus 14.
		/// </summary>
		public const int SEA_TALES_SYMBOL_FS_H1_DOLPHINS         = 16;
		public const int SEA_TALES_SYMBOL_FS_H2_MERMAID          = 17;
		public const int SEA_TALES_SYMBOL_FS_H3_SHIP             = 18;
		public const int SEA_TALES_SYMBOL_FS_L3_CLUB             = 19;
		public const int SEA_TALES_SYMBOL_FS_L4_HEART            = 20;
		public const int SEA_TALES_SYMBOL_FS_L1_SPADE            = 21;
		public const int SEA_TALES_SYMBOL_FS_L2_DIAMOND          = 22;
		public const int SEA_TALES_SYMBOL_FS_M1_CHEST            = 23;
		public const int SEA_TALES_SYMBOL_FS_M2_VASE             = 24;
		public const int SEA_TALES_SYMBOL_FS_M3_COINS            = 25;
		public const int SEA_TALES_SYMBOL_FS_M4_NECKLACE         = 26;
		public const int SEA_TALES_SYMBOL_FS_WILD                = 27;
		public const int SEA_TALES_SYMBOL_FS_WILD2X              = 28;
		/// <summary>
		/// Number of IDs in the free-spin range 15 through 28, returned by GetSymbolCount during
		/// free spins.
		/// </summary>
		public const int FREESPIN_SYMBOL_COUNT                   = 14;
		/// <summary>
		/// One past the highest symbol ID; sizes animatingSymbols. In UpdateBonus it is the
		/// starting value of highestSymbol, and GetSymbolRank maps it to 12, above every real rank
		/// (0 to 11), so the first real symbol compared replaces it.
		/// </summary>
		public const int SEA_TALES_SYMBOL_MAX_SYMBOL_ENUM        = 29;

		/// <summary>
		/// Handed to the base class in InitPreAssetVariables as the counter-loop and small-pay
		/// sound counts.
		/// </summary>
		protected const int SEA_TALES_NUMBER_OF_COUNTER_LOOPS    = 3;
		protected const int SEA_TALES_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
		protected const int SEA_TALES_NUMBER_OF_BONUS_TRIGGERS   = 3;

		/// <summary>
		/// Version passed to PhantomAssetBundle.Init together with the bundle name
		/// "SeaTales.unity3d".
		/// </summary>
		public static int SeaTalesBundleVersion = 1;

		/// <summary>
		/// Steps of the five-of-a-kind upgrade. At run time they go FivePay_Start,
		/// FivePay_scaleDown, FivePay_scaleUp, FivePay_symbolUpgrade, FivePay_End, then back to
		/// InitialState. This differs from the declaration order, so reordering the enum does not
		/// change the flow.
		/// </summary>
		public enum States
		{
			InitialState,

			FivePay_Start,
			FivePay_End,

			FivePay_scaleDown,
			FivePay_scaleUp,

			FivePay_symbolUpgrade,
		}
		/// <summary>
		/// Current step of the upgrade sequence. InitBonus sets it to FivePay_Start, and
		/// UpdateBonus advances it one step per qualifying frame.
		/// </summary>
		protected States m_eSubGameState = States.InitialState;
		/// <summary>
		/// Guards the one-time setup inside UpdateFreeSpinsTriggeredState. That method clears it
		/// after the first pass, and TransitionOutOfFreeSpins sets it again for the next trigger.
		/// </summary>
		protected bool once = true;
		/// <summary>
		/// Set by TransitionOutOfFreeSpins and cleared by SetAllReelsToSpin. While it is set,
		/// RenderSymbolsLayer restarts the bonus-symbol animation each time it completes, so bonus
		/// symbols keep looping until the next spin.
		/// </summary>
		protected bool keepSpinning = false;

		/// <summary>
		/// Time in ms at which the fifth reel landed with three or more bonus symbols.
		/// UpdateFreeSpinsTriggeredState waits 1250 ms past it before showing the award.
		/// </summary>
		protected float transitionTimer = 0.0f;
		/// <summary>
		/// Deadline in ms set during FivePay_symbolUpgrade. FivePay_End waits for it, and the end
		/// of UpdateBonus compares against it as well.
		/// </summary>
		protected float bonusEndTime = 0.0f;

		PhantomJSONData jsonData;
		/// <summary>
		/// Opened by InitAssetBundles and unloaded once every asset has been read. It is used again
		/// only by FlushAllTextures.
		/// </summary>
		private PhantomAssetBundle bundle;

		//Sprites needed for the game
		protected PhantomSprite [,] psBonusAnims = new PhantomSprite [5,6];
		protected PhantomSprite [,] psBonusLandingAnims = new PhantomSprite [5,6];
		protected PhantomTexture Help1;
		protected PhantomTexture Help2;
		protected PhantomTexture Help3;
		protected PhantomTexture Help4;
		protected PhantomTexture Help5;
		
		// Reel Plate
		protected Texture2D reelStrips = null;
		protected PhantomTexture ptReelStrips = null;
		protected PhantomSprite psReelStrips = null;

		/// <summary>
		/// These three arrays cover only the three visible rows. They are indexed [reel, row - 1],
		/// so screen row 1 is index 0.
		/// </summary>
		protected PhantomSprite[,] m_bonusTileSprite = new PhantomSprite[5,3];
		protected PhantomSprite[,] m_bonusRevealParticleSprite = new PhantomSprite[5,3];
		protected PhantomParticleSystem[,] m_bonusRevealParticleSystem = new PhantomParticleSystem[5,3];
		
		// TORVOVAN Atlas
		protected Texture2D torvovanAtlasTextureWide;
		protected PhantomTexture torvovanAtlasWide;
		protected PhantomTexture ptBonusAnims000;
		protected PhantomTexture ptBonusAnims001;
		protected PhantomTexture ptBonusAnims002;
		protected PhantomTexture ptBonusAnims003;

		//Attract Screen
		protected Texture2D buttonsUITexture;
		protected Texture2D t2d_MoreFSAwardedFont;
		
		protected PhantomFont pFont_MoreFSAwardedFont;
		protected PhantomTexture pTextureMoreSpinsAwarded;
		
		/// <summary>
		/// Initial rectangle only; InitPhantomSprites replaces it with a larger one centred at
		/// (0.5, 0.5).
		/// </summary>
		protected PhantomRect ctsbDrawRect         = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.4f,
			                                                                               0.22890624f,
			                                                                               0.23333333f);
		/// <summary>
		/// Basic, hover and click frames sit side by side in one texture. Their x offsets 0,
		/// 0.28808594 and 0.5761719 are 0, 1 and 2 times the shared frame width.
		/// </summary>
		protected PhantomRect ctsbExtrRectBasic    = new PhantomRect(0.0f,
			                                                     0.0f,
			                                                     0.28808594f, 0.34179688f);
		protected PhantomRect ctsbExtrRectHover    = new PhantomRect(0.28808594f,
			                                                     0.0f,
			                                                     0.28808594f, 0.34179688f);
		protected PhantomRect ctsbExtrRectClick    = new PhantomRect(0.5761719f,
			                                                     0.0f,
			                                                     0.28808594f, 0.34179688f);

		//Tilemaps
		protected PhantomTileMap BonusAnims;
		protected PhantomTileMap ptm_fiveKindUpgradeText;
		protected PhantomSprite ps_fiveKindUpgradeText;
		/// <summary>
		/// Used as a timer rather than drawn. QueueDummyAction reserves a span, and
		/// ActionsComplete() tells UpdateBonus when the wait is over. It also carries queued
		/// sounds, and UpdateGameOverlayLayer ticks it each frame.
		/// </summary>
		protected PhantomSprite pSprDummyTimer;
		
		// Sound Effects
		protected PhantomSample BonusEndORCH;
		protected PhantomSample BonusIntroORCH;
		protected PhantomSample BonusTriggerSpinner;
		protected PhantomSample BonusTuneORCH;
		
		protected PhantomSample fiveoak_shuffle1Sample;
		protected PhantomSample fiveoak_shuffle2Sample;
		protected PhantomSample fiveoak_shuffle3Sample;
		protected PhantomSample fiveoak_shuffle4Sample;
		protected PhantomSample fiveoak_shuffle5Sample;
		protected PhantomSample fiveoak_shuffle6Sample;
		protected PhantomSample fiveoak_shuffle7Sample;
		protected PhantomSample fiveofakindhitSample;

		protected PhantomSample sample_WildReelShrink;
		protected PhantomSample sample_fiveOfAKingSparkle;
		
		/// <summary>
		/// Filled in InitAllOtherAssets from the base class's five BONUS_TRIGGER samples.
		/// HandleReelLandedEvent indexes it by the cumulative bonus count minus one.
		/// </summary>
		protected PhantomSample [] seaTales_bonusLandSamples = new PhantomSample[5];

		protected PhantomSample m_pSampleFreeSpinMusicEnd;
		protected PhantomSample m_pSampleFreeSpinTally;

		protected PhantomFont torvovan5x4DashboardCreditsFont;
		protected PhantomFont winMeter5x4LargeFont;
		protected PhantomFont winMeter5x4MediumFont;
		protected PhantomFont winMeter5x4SmallFont;

		// Animation states
		protected PhantomTileMap m_pSymbolBasicAnim         = null;

		/// <summary>
		/// Selects which dashboard anchor positions RenderCreditAndBetInformation uses. When true,
		/// it also draws the free-spins-remaining text and hides the denomination graphics.
		/// </summary>
		protected bool bShowFreeSpinsReelPlate              = false;
		
		public SeaTalesSlotGame()
		{
		}
		
		/// <summary>
		/// Maps a bonus unique ID to a display name. Only SEA_TALES_BONUS_FREE_SPIN has one; every
		/// other ID, including the upgrade bonus, yields an empty string.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			switch (iUniqueID)
			{
			    case SEA_TALES_BONUS_FREE_SPIN:   return "Free Spins";
			}
			
			return string.Empty;
		}

		public override void Awake()
		{
			base.Awake();
		}

		/// <summary>
		/// Builds payline rendering, pays, reels and reel strips in that order; InitReelProbs needs
		/// the reels that InitReels creates. Random.Range with int bounds excludes the upper bound,
		/// so reel 0 lands on 0 to 32. These fixed ranges replace the positions
		/// RandomizeReelPositions chose inside InitReelProbs, and SetSavedReels then runs with the
		/// new positions.
		/// </summary>
		public override void Init()
		{
			base.Init();
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			
			slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, 33));
			slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, 66));
			slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, 42));
			slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, 34));
			slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, 77));
			SetSavedReels();
		
			InitBonusCoords ();
		}
		/// <summary>
		/// Stores the revision keyword string and logs the value GetLastRevInfo derives from it at
		/// TRIVIAL level.
		/// </summary>
		protected override void InitRevInfo()
		{
			revKeywordSubstitionIdString = "$Id: SeaTalesSlotGame.cs 9028 2013-02-19 22:42:45Z devuser $:";
			// Just log out the rev info now
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}

		/// <summary>
		/// Sets counts before any asset exists. animatingSymbolCount is 29 so every symbol ID has
		/// an animation slot. All 40 paylines are both available and bet, so m_iPaylinesBetCount
		/// also bounds the payline loops in IsPotentialFiveOfAKind and RenderPaylineLayer.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables ();
			m_eSubGameState = States.InitialState;
			animatingSymbolCount                = SEA_TALES_SYMBOL_MAX_SYMBOL_ENUM;
			
			// set variables
			m_iNumberOfPaylines                 = 40;
			m_iNumberOfPaycharts                = 5;
			m_iPaylinesBetCount                 = 40;
			m_iBetPerLine                       = FiveReelSlotGame.CONFIG_defaultBetPerLine;
			
			m_bDoingFreeSpins                   = false;
			m_iNumberOfSmallPaySounds           = SEA_TALES_NUMBER_OF_SMALL_PAY_SOUNDS;
			m_iNumberOfNormalPayCounterLoops    = SEA_TALES_NUMBER_OF_COUNTER_LOOPS;
			
			paychartDrawRect            = new PhantomRect(0.096875f, 0.10277778f,
			                                              0.859375f, 1.4277778f);
			paychartPrevButtonRect                          = new PhantomRect(0.3453125f, 0.73333335f,
			                                              0.075f, 0.06111111f);
			paychartReturnButtonRect                          = new PhantomRect(0.4421875f, 0.7291666f,
			                                              0.11484375f, 0.06666667f);
			paychartNextButtonRect                          = new PhantomRect(0.57890624f, 0.73333335f,
			                                              0.075f, 0.06111111f);
		}

		public override void InitMathModel()
		{
			// We need to map the flat texture atlas (in PNG) to symbol numbers assigned
			// in both the PHP math model and the client-side slot game
			int[] symbolImages = new int[16 * 15 + 8];
			symbolImages[0  +  0*16] = SEA_TALES_SYMBOL_WILD;
			symbolImages[1  +  0*16] = SEA_TALES_SYMBOL_WILD2X;
			symbolImages[8+0*16] = SEA_TALES_SYMBOL_H1_DOLPHINS;
			symbolImages[9+0*16] = SEA_TALES_SYMBOL_H2_MERMAID;
			symbolImages[10+0*16] = SEA_TALES_SYMBOL_H3_SHIP;
			symbolImages[11+0*16] = SEA_TALES_SYMBOL_M1_CHEST;
			symbolImages[12+0*16] = SEA_TALES_SYMBOL_M2_VASE;
			symbolImages[13+0*16] = SEA_TALES_SYMBOL_M3_COINS;
			symbolImages[14+0*16] = SEA_TALES_SYMBOL_M4_NECKLACE;
			symbolImages[15+0*16] = SEA_TALES_SYMBOL_L1_SPADE;
			symbolImages[0+1*16] = SEA_TALES_SYMBOL_L2_DIAMOND;
			symbolImages[1+1*16] = SEA_TALES_SYMBOL_L3_CLUB;
			symbolImages[2+1*16] = SEA_TALES_SYMBOL_L4_HEART;
			symbolImages[10+2*16] = SEA_TALES_SYMBOL_BONUS;
			symbolImages[7  +  8*16] = SEA_TALES_SYMBOL_FS_WILD;
			symbolImages[8  +  8*16] = SEA_TALES_SYMBOL_FS_WILD2X;
			symbolImages[15+8*16] = SEA_TALES_SYMBOL_FS_H1_DOLPHINS;
			symbolImages[0+9*16] = SEA_TALES_SYMBOL_FS_H2_MERMAID;
			symbolImages[1+9*16] = SEA_TALES_SYMBOL_FS_H3_SHIP;
			symbolImages[2+9*16] = SEA_TALES_SYMBOL_FS_M1_CHEST;
			symbolImages[3+9*16] = SEA_TALES_SYMBOL_FS_M2_VASE;
			symbolImages[4+9*16] = SEA_TALES_SYMBOL_FS_M3_COINS;
			symbolImages[5+9*16] = SEA_TALES_SYMBOL_FS_M4_NECKLACE;
			symbolImages[6+9*16] = SEA_TALES_SYMBOL_FS_L1_SPADE;
			symbolImages[7+9*16] = SEA_TALES_SYMBOL_FS_L2_DIAMOND;
			symbolImages[8+9*16] = SEA_TALES_SYMBOL_FS_L3_CLUB;
			symbolImages[9+9*16] = SEA_TALES_SYMBOL_FS_L4_HEART;
			symbolImages[5+10*16] = SEA_TALES_SYMBOL_BONUS;
			// Hands the finished table to the math model; the table is not kept on this class
			// afterwards.
			mathModel.SetSymbolImageIndices(symbolImages);
		}

		/// <summary>
		/// After the base defaults are in place, gives wild rank 0 and the H and M symbols ranks 1
		/// to 7, lower meaning stronger. The math model then fills symbolPays, so pay values come
		/// from it rather than from this method.
		/// </summary>
		public override void InitSymbolPays()
		{
			base.InitSymbolPays ();
			
			iSymbolRank[SEA_TALES_SYMBOL_WILD]                  = 0;
			iSymbolRank[SEA_TALES_SYMBOL_H1_DOLPHINS]           = 1;
			iSymbolRank[SEA_TALES_SYMBOL_H2_MERMAID]            = 2;
			iSymbolRank[SEA_TALES_SYMBOL_H3_SHIP]               = 3;
			iSymbolRank[SEA_TALES_SYMBOL_M1_CHEST]              = 4;
			iSymbolRank[SEA_TALES_SYMBOL_M2_VASE]               = 5;
			iSymbolRank[SEA_TALES_SYMBOL_M3_COINS]              = 6;
			iSymbolRank[SEA_TALES_SYMBOL_M4_NECKLACE]           = 7;
			
			mathModel.InitSymbolPays(symbolPays);
		}

		/// <summary>
		/// Appends the loader coroutine to the base class's init queue, after whatever the base
		/// added.
		/// </summary>
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			
			InitCoroutineQueue.Add(InitAssetBundles());
		}
		
		// Workhorse loading code for the slot's assets.
		private IEnumerator InitAssetBundles()
		{
			bundle = new PhantomAssetBundle();
			bundle.Init("SeaTales.unity3d", SeaTalesBundleVersion);
			while (!bundle.ReadyForLoad())
			{
				yield return null;
			}

			string[] jsonFilenameArray = {
					"SeaTales0",
					"SeaTales1",
					"SeaTales2",
					"SeaTales3",
					"SeaTales4",
					"SeaTales5",
					"SeaTales6",
					"SeaTales7",
					"SeaTales_A0",
					"SeaTales_A1",
					"SeaTales_A2",
					"SeaTales_A3",
					"SeaTales_A4",
					"SeaTales_A5"
			};

			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
			for (int looper = 0; looper < jsonFilenameArray.Length; looper++)
			{
				// Textures load in the same order as the names, because jsonData.Load pairs each
				// name with the texture at the same index.
				textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper]);
				yield return null;
			}
			// Load the JSON
			jsonData = new PhantomJSONData();
			jsonData.Load(bundle, jsonFilenameArray, "", textureArray);

			yield return null;

			// Tile maps
			ptm_fiveKindUpgradeText     = new PhantomTileMap(jsonData, "TextAnims", 1280, 720);
			BonusAnims                  = new PhantomTileMap(jsonData, "BonusSymbolAnim", 1280, 720);
			
			Help1 = new PhantomTexture(jsonData, "Page_1", 1280, 720);
			Help2 = new PhantomTexture(jsonData, "Page_2", 1280, 720);
			Help3 = new PhantomTexture(jsonData, "Page_3", 1280, 720);
			Help4 = new PhantomTexture(jsonData, "Page_4", 1280, 720);
			Help5 = new PhantomTexture(jsonData, "Page_5", 1280, 720);

			// Symbol basic animation definition
			m_pSymbolBasicAnim       = new PhantomTileMap(jsonData, "Symbols", 1280, 720, 1.03f, 1.03f);
			
			// Textures
			reelPlateTexture            = bundle.Load<Texture2D>("Reel_Plate");
			// Free spins reuse the base reel plate texture.
			freeSpinReelPlateTexture    = reelPlateTexture;
			reelStrips                  = bundle.Load<Texture2D>("ReelsBackground");
			buttonsUITexture            = bundle.Load<Texture2D>("UIButtonsEtc");
			
			t2d_MoreFSAwardedFont       = bundle.Load<Texture2D>("MoreFreeSpinsAwardedFont");
			
			// One particle system per visible cell, 5 by 3, each loading its own copy of the
			// reveal effect. UpdateBonus can then start any cell's burst on its own schedule.
			for(int i = 0; i < 5; i++)
			{
				for(int j = 0; j < 3; j++)
				{
					m_bonusRevealParticleSystem[i,j] = new PhantomParticleSystem();
					m_bonusRevealParticleSystem[i,j].LoadFromEFXFile (bundle, "UNITY_5_Of_A_Kind_reveal");
				}
			}

			// Audio
			BonusIntroORCH = new PhantomSample();
			BonusIntroORCH.LoadSound(bundle, "SeaTales_FSMusicIntro", 1, "");
			
			m_pSampleFreeSpinMusic              = new PhantomSample();
			m_pSampleFreeSpinMusic.LoadSound(bundle, "SeaTales_FSMusic_LOOP", 1, "");
			m_pSampleFreeSpinMusicEnd           = new PhantomSample();
			m_pSampleFreeSpinMusicEnd.LoadSound(bundle, "SeaTales_FSMusic_END", 1, "");

			m_pSampleFreeSpinTally              = new PhantomSample();
			m_pSampleFreeSpinTally.LoadSound(bundle, "TALLY_SCREEN_BONUS_AMOUNT");


			// 5 of a kind Audio
			fiveoak_shuffle1Sample               = new PhantomSample();
			fiveoak_shuffle1Sample.LoadSound(bundle, "5OAK_Shuffle1");
			fiveoak_shuffle2Sample               = new PhantomSample();
			fiveoak_shuffle2Sample.LoadSound(bundle, "5OAK_Shuffle2");
			fiveoak_shuffle3Sample               = new PhantomSample();
			fiveoak_shuffle3Sample.LoadSound(bundle, "5OAK_Shuffle3");
			fiveoak_shuffle4Sample               = new PhantomSample();
			fiveoak_shuffle4Sample.LoadSound(bundle, "5OAK_Shuffle4");
			fiveoak_shuffle5Sample               = new PhantomSample();
			fiveoak_shuffle5Sample.LoadSound(bundle, "5OAK_Shuffle5");
			fiveoak_shuffle6Sample               = new PhantomSample();
			fiveoak_shuffle6Sample.LoadSound(bundle, "5OAK_Shuffle6");
			fiveoak_shuffle7Sample               = new PhantomSample();
			fiveoak_shuffle7Sample.LoadSound(bundle, "5OAK_Shuffle7");
			fiveofakindhitSample                = new PhantomSample();
			fiveofakindhitSample.LoadSound(bundle, "5OAK_FinalSymbolHit");
			
			sample_fiveOfAKingSparkle           = new PhantomSample();
			sample_fiveOfAKingSparkle.LoadSound(bundle, "FiveOfAKind_Sparkle");

			sample_WildReelShrink = new PhantomSample();
			sample_WildReelShrink.LoadSound(bundle, "WILD_REELS_SHRINK");


			bundle.Unload();

			InitCoroutineQueue.EndInitCoroutine();
		}

		// Initialize the render Textures
		public override void InitPhantomTextures()
		{
			// Runs after loading, since it wraps buttonsUITexture, reelStrips and the help pages.
			// Pointing payglass1 to payglass5 at Help1 to Help5 is what RenderPaycharts draws for
			// pages 0 to 4.
			base.InitPhantomTextures();

			torvovanInnerPaybox              = new PhantomTexture(torvovanInnerPayboxTexture, 0.140625f, 0.22916667f);
			torvovanOuterPaybox              = new PhantomTexture(torvovanOuterPayboxTexture, 0.140625f, 0.22916667f);

			pTextureMoreSpinsAwarded    = new PhantomTexture(buttonsUITexture, 0.56640625f, 0.38333333f,
			                                                 new PhantomRect(0.001953125f, 0.001953125f,
			                                                                 0.7080078f, 0.26953125f));
			
			ptReelStrips                = new PhantomTexture(reelStrips, 0.7398437f, 0.69166666f,
			                                                 new PhantomRect(0.0f, 0.0f, 0.9248047f, 0.97265625f));
																			
			payglass1Drawable                       = Help1;
			payglass2Drawable                       = Help2;
			payglass3Drawable                       = Help3;
			payglass4Drawable                       = Help4;
			payglass5Drawable                       = Help5;
		}
		
		// Initialize the tilemaps
		public override void InitPhantomTileMaps()
		{
			// Sets the payline animation tile map to null before InitAllOtherAssets passes it to
			// the payline renderer. It also rebuilds the anticipation tile map from
			// anticipationTexture.
			base.InitPhantomTileMaps();

			torvovanPaylineAnimationTileMap              = null;		// Not in this game.
			anticipationTileMap     = new PhantomTileMap(anticipationTexture, 0.1890625f, 0.76111114f,
			                                             202, 341, 5, 3, 0, 1024.0f, 1024.0f);
		}

		// Animting Tile Maps seems to be the sequences of symbol animations used for each across the reels.
		public override void InitAnimatingTileMaps()
		{
			// Replaces the base array with one entry per ID 0 to 28, all drawn from the Symbols
			// tile map. Only the four wild entries pass a second tile map and two more indices.
			// Every other symbol passes null and zeros, so it has a single frame. The first index
			// of each entry matches the value GetSymbolTile returns for that symbol.
			base.InitAnimatingTileMaps();
			// Seems to be for animations, per sprite..
			animatingSymbols                        = new AnimatingTileMap[SEA_TALES_SYMBOL_MAX_SYMBOL_ENUM];
			animatingSymbolCount                    = SEA_TALES_SYMBOL_MAX_SYMBOL_ENUM;

			// Base game

			//bonus
			animatingSymbols[SEA_TALES_SYMBOL_BONUS]        = new AnimatingTileMap (m_pSymbolBasicAnim, null,  0,  0,   0, 16.0f);

			//wild
			animatingSymbols[SEA_TALES_SYMBOL_WILD]         = new AnimatingTileMap(m_pSymbolBasicAnim, m_pSymbolBasicAnim, 99, 100, 128, 16);
			animatingSymbols[SEA_TALES_SYMBOL_WILD2X]       = new AnimatingTileMap(m_pSymbolBasicAnim, m_pSymbolBasicAnim, 136, 137, 165, 16);

			//H1  Dolphins (2nd highest symbol)
			animatingSymbols[SEA_TALES_SYMBOL_H1_DOLPHINS]        	= new AnimatingTileMap (m_pSymbolBasicAnim, null,  87,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_H2_MERMAID]         	= new AnimatingTileMap (m_pSymbolBasicAnim, null,  88,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_H3_SHIP]            	= new AnimatingTileMap (m_pSymbolBasicAnim, null,  89,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_M1_CHEST]            	= new AnimatingTileMap (m_pSymbolBasicAnim, null,  94,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_M2_VASE]            	= new AnimatingTileMap (m_pSymbolBasicAnim, null,  95,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_M3_COINS]           	= new AnimatingTileMap (m_pSymbolBasicAnim, null,  96,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_M4_NECKLACE]         	= new AnimatingTileMap (m_pSymbolBasicAnim, null,  97,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_L1_SPADE]         	= new AnimatingTileMap (m_pSymbolBasicAnim, null,  92,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_L2_DIAMOND]         	= new AnimatingTileMap (m_pSymbolBasicAnim, null,  93,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_L3_CLUB]            	= new AnimatingTileMap (m_pSymbolBasicAnim, null,  90,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_L4_HEART]            	= new AnimatingTileMap (m_pSymbolBasicAnim, null,  91,  0,   0, 16.0f);

			// Bonus Game
			animatingSymbols[SEA_TALES_SYMBOL_FS_WILD]         = new AnimatingTileMap (m_pSymbolBasicAnim, m_pSymbolBasicAnim, SEA_TALES_SYMBOL_WILD, 15, 43, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_FS_WILD2X]       = new AnimatingTileMap (m_pSymbolBasicAnim, m_pSymbolBasicAnim, 14, 51, 79, 16.0f);

			animatingSymbols[SEA_TALES_SYMBOL_FS_H1_DOLPHINS]        	= new AnimatingTileMap (m_pSymbolBasicAnim, null,   6,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_FS_H2_MERMAID]         	= new AnimatingTileMap (m_pSymbolBasicAnim, null,   8,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_FS_H3_SHIP]            	= new AnimatingTileMap (m_pSymbolBasicAnim, null,  10,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_FS_M1_CHEST]            	= new AnimatingTileMap (m_pSymbolBasicAnim, null,   2,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_FS_M2_VASE]            	= new AnimatingTileMap (m_pSymbolBasicAnim, null,  12,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_FS_M3_COINS]            	= new AnimatingTileMap (m_pSymbolBasicAnim, null,   4,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_FS_M4_NECKLACE]        	= new AnimatingTileMap (m_pSymbolBasicAnim, null,   9,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_FS_L1_SPADE]         	= new AnimatingTileMap (m_pSymbolBasicAnim, null,  11,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_FS_L2_DIAMOND]        = new AnimatingTileMap (m_pSymbolBasicAnim, null,   5,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_FS_L3_CLUB]           = new AnimatingTileMap (m_pSymbolBasicAnim, null,   3,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_FS_L4_HEART]           = new AnimatingTileMap (m_pSymbolBasicAnim, null,   7,  0,   0, 16.0f);

			//Blanks
			animatingSymbols[SEA_TALES_SYMBOL_BLANK]        = new AnimatingTileMap (m_pSymbolBasicAnim, null,  0,  0,   0, 16.0f);
			animatingSymbols[SEA_TALES_SYMBOL_FS_BLANK]        = new AnimatingTileMap (m_pSymbolBasicAnim, null,  1,  0,   0, 16.0f);
		}
		
		//Initialize the Fonts for this game.
		public override void InitPhantomFonts()
		{
			// Glyphs are UV rectangles on shared atlases. On the 1024-pixel dashboard atlas,
			// digits step 17 pixels (0.0166 of the width) and are 16 pixels wide (0.015625); the
			// comma is narrower.
			base.InitPhantomFonts ();

			// TORVOVAN Dashboard 5x4 Credits Font
			// Nothing comes from the JSON, so we'll do it all here.
			torvovan5x4DashboardCreditsFont      = new PhantomFont (torvovanAtlasTexture, 1024.0f, 1024.0f);
			torvovan5x4DashboardCreditsFont.AddCharacter('0', new PhantomRect(0.3154297f, 0.34960938f,
			                                                             0.015625f, 0.024414062f));
			torvovan5x4DashboardCreditsFont.AddCharacter('1', new PhantomRect(0.33203125f, 0.34960938f,
			                                                             0.01f, 0.024414062f));
			torvovan5x4DashboardCreditsFont.AddCharacter('2', new PhantomRect(0.3486328f, 0.34960938f,
			                                                             0.015625f, 0.024414062f));
			torvovan5x4DashboardCreditsFont.AddCharacter('3', new PhantomRect(0.36523438f, 0.34960938f,
			                                                             0.015625f, 0.024414062f));
			torvovan5x4DashboardCreditsFont.AddCharacter('4', new PhantomRect(0.38183594f, 0.34960938f,
			                                                             0.015625f, 0.024414062f));
			torvovan5x4DashboardCreditsFont.AddCharacter('5', new PhantomRect(0.3984375f, 0.34960938f,
			                                                             0.015625f, 0.024414062f));
			torvovan5x4DashboardCreditsFont.AddCharacter('6', new PhantomRect(0.41503906f, 0.34960938f,
			                                                             0.015625f, 0.024414062f));
			torvovan5x4DashboardCreditsFont.AddCharacter('7', new PhantomRect(0.43164062f, 0.34960938f,
			                                                             0.015625f, 0.024414062f));
			torvovan5x4DashboardCreditsFont.AddCharacter('8', new PhantomRect(0.4482422f, 0.34960938f,
			                                                             0.015625f, 0.024414062f));
			torvovan5x4DashboardCreditsFont.AddCharacter('9', new PhantomRect(0.46484375f, 0.34960938f,
			                                                             0.015625f, 0.024414062f));
			torvovan5x4DashboardCreditsFont.AddCharacter(',', new PhantomRect(0.4814453f, 0.34960938f,
			                                                             0.0075f, 0.024414062f));

			// Font for the retrigger banner, cut from a 1024 by 128 strip. Each glyph is 120
			// pixels tall (0.9375 of 128), and '0' starts at u 0.2695 with width 0.0654, about 67
			// pixels.
			pFont_MoreFSAwardedFont         = new PhantomFont(t2d_MoreFSAwardedFont, 1024.0f, 128.0f);
			pFont_MoreFSAwardedFont.AddCharacter('$', new PhantomRect(0.0000f, 0.0000f, 0.0674f, 0.9375f));
			pFont_MoreFSAwardedFont.AddCharacter('+', new PhantomRect(0.0674f, 0.0000f, 0.0625f, 0.9375f));
			pFont_MoreFSAwardedFont.AddCharacter(',', new PhantomRect(0.1299f, 0.0000f, 0.0234f, 0.9375f));
			pFont_MoreFSAwardedFont.AddCharacter('-', new PhantomRect(0.1533f, 0.0000f, 0.0381f, 0.9375f));
			pFont_MoreFSAwardedFont.AddCharacter('.', new PhantomRect(0.1914f, 0.0000f, 0.0244f, 0.9375f));
			pFont_MoreFSAwardedFont.AddCharacter('/', new PhantomRect(0.2158f, 0.0000f, 0.0537f, 0.9375f));

			pFont_MoreFSAwardedFont.AddCharacter('0', new PhantomRect(0.2695f, 0.0000f, 0.0654f, 0.9375f));
			pFont_MoreFSAwardedFont.AddCharacter('1', new PhantomRect(0.3350f, 0.0000f, 0.0645f, 0.9375f));
			pFont_MoreFSAwardedFont.AddCharacter('2', new PhantomRect(0.3994f, 0.0000f, 0.0654f, 0.9375f));
			pFont_MoreFSAwardedFont.AddCharacter('3', new PhantomRect(0.4648f, 0.0000f, 0.0645f, 0.9375f));
			pFont_MoreFSAwardedFont.AddCharacter('4', new PhantomRect(0.5293f, 0.0000f, 0.0654f, 0.9375f));
			pFont_MoreFSAwardedFont.AddCharacter('5', new PhantomRect(0.5947f, 0.0000f, 0.0645f, 0.9375f));
			pFont_MoreFSAwardedFont.AddCharacter('6', new PhantomRect(0.6592f, 0.0000f, 0.0654f, 0.9375f));
			pFont_MoreFSAwardedFont.AddCharacter('7', new PhantomRect(0.7246f, 0.0000f, 0.0654f, 0.9375f));
			pFont_MoreFSAwardedFont.AddCharacter('8', new PhantomRect(0.7900f, 0.0000f, 0.0645f, 0.9375f));
			pFont_MoreFSAwardedFont.AddCharacter('9', new PhantomRect(0.8545f, 0.0000f, 0.0645f, 0.9375f));
			// WinMeter 5x4 Large Font
			winMeter5x4LargeFont        = new PhantomFont (fontWinMeterFontL, 54, 128, 15, 1024.0f, 128.0f);
			winMeter5x4LargeFont.SetPixelPerScreenDimensions(10.0f, 6.0f);
			winMeter5x4LargeFont.AddCharacter('$', 37);
			winMeter5x4LargeFont.AddCharacter('.', SEA_TALES_SYMBOL_FS_M3_COINS);
			winMeter5x4LargeFont.AddCharacter('0', 51);
			winMeter5x4LargeFont.AddCharacter('1', 51);
			winMeter5x4LargeFont.AddCharacter('2', 51);
			winMeter5x4LargeFont.AddCharacter('3', 51);
			winMeter5x4LargeFont.AddCharacter('4', 51);
			winMeter5x4LargeFont.AddCharacter('5', 51);
			winMeter5x4LargeFont.AddCharacter('6', 51);
			winMeter5x4LargeFont.AddCharacter('7', 51);
			winMeter5x4LargeFont.AddCharacter('8', 51);
			winMeter5x4LargeFont.AddCharacter('9', 51);
			winMeter5x4LargeFont.AddCharacter('+', 51);
			winMeter5x4LargeFont.AddCharacter('x', 51);
			winMeter5x4LargeFont.AddCharacter(',', SEA_TALES_SYMBOL_FS_M4_NECKLACE);
			
			// WinMeter 5x4 Medium Font
			// Nothing comes from the JSON, so we'll do it all here.
			winMeter5x4MediumFont       = new PhantomFont (torvovanAtlasTexture, 1024.0f, 1024.0f);
			winMeter5x4MediumFont.SetPixelPerScreenDimensions(1280.0f, 720.0f);
			winMeter5x4MediumFont.AddCharacter('0', new PhantomRect(0.0009765625f, 0.6972656f,
			                                                        0.038085938f, 0.0703125f));
			winMeter5x4MediumFont.AddCharacter('1', new PhantomRect(0.040039062f, 0.6972656f,
			                                                        0.038085938f, 0.0703125f));
			winMeter5x4MediumFont.AddCharacter('2', new PhantomRect(0.07910156f, 0.6972656f,
			                                                        0.038085938f, 0.0703125f));
			winMeter5x4MediumFont.AddCharacter('3', new PhantomRect(0.11816406f, 0.6972656f,
			                                                        0.038085938f, 0.0703125f));
			winMeter5x4MediumFont.AddCharacter('4', new PhantomRect(0.15722656f, 0.6972656f,
			                                                        0.038085938f, 0.0703125f));
			winMeter5x4MediumFont.AddCharacter('5', new PhantomRect(0.19628906f, 0.6972656f,
			                                                        0.038085938f, 0.0703125f));
			winMeter5x4MediumFont.AddCharacter('6', new PhantomRect(0.23535156f, 0.6972656f,
			                                                        0.038085938f, 0.0703125f));
			winMeter5x4MediumFont.AddCharacter('7', new PhantomRect(0.27441406f, 0.6972656f,
			                                                        0.038085938f, 0.0703125f));
			winMeter5x4MediumFont.AddCharacter('8', new PhantomRect(0.31347656f, 0.6972656f,
			                                                        0.038085938f, 0.0703125f));
			winMeter5x4MediumFont.AddCharacter('9', new PhantomRect(0.35253906f, 0.6972656f,
			                                                        0.038085938f, 0.0703125f));
			winMeter5x4MediumFont.AddCharacter(',', new PhantomRect(0.39160156f, 0.6972656f,
			                                                        0.019085938f, 0.0703125f));
			
			// WinMeter 5x4 Small Font
			// Nothing comes from the JSON, so we'll do it all here.
			winMeter5x4SmallFont        = new PhantomFont (torvovanAtlasTexture, 1024.0f, 1024.0f);
			winMeter5x4SmallFont.SetPixelPerScreenDimensions(1280.0f, 720.0f);
			winMeter5x4SmallFont.AddCharacter('0', new PhantomRect(0.58203125f, 0.62597656f,
			                                                       0.026367188f, 0.0703125f));
			winMeter5x4SmallFont.AddCharacter('1', new PhantomRect(0.6113281f, 0.62597656f,
			                                                       0.026367188f, 0.0703125f));
			winMeter5x4SmallFont.AddCharacter('2', new PhantomRect(0.640625f, 0.62597656f,
			                                                       0.026367188f, 0.0703125f));
			winMeter5x4SmallFont.AddCharacter('3', new PhantomRect(0.6699219f, 0.62597656f,
			                                                       0.026367188f, 0.0703125f));
			winMeter5x4SmallFont.AddCharacter('4', new PhantomRect(0.69921875f, 0.62597656f,
			                                                       0.026367188f, 0.0703125f));
			winMeter5x4SmallFont.AddCharacter('5', new PhantomRect(0.7285156f, 0.62597656f,
			                                                       0.026367188f, 0.0703125f));
			winMeter5x4SmallFont.AddCharacter('6', new PhantomRect(0.7578125f, 0.62597656f,
			                                                       0.026367188f, 0.0703125f));
			winMeter5x4SmallFont.AddCharacter('7', new PhantomRect(0.7871094f, 0.62597656f,
			                                                       0.026367188f, 0.0703125f));
			winMeter5x4SmallFont.AddCharacter('8', new PhantomRect(0.81640625f, 0.62597656f,
			                                                       0.026367188f, 0.0703125f));
			winMeter5x4SmallFont.AddCharacter('9', new PhantomRect(0.8457031f, 0.62597656f,
			                                                       0.026367188f, 0.0703125f));
			winMeter5x4SmallFont.AddCharacter(',', new PhantomRect(0.875f, 0.62597656f,
			                                                       0.014367187f, 0.0703125f));
		}
		
		// Initialize the PhantomTexts on the form
		public override void InitPhantomTexts()
		{
			// Creates the dashboard texts with centre and middle alignment, so the anchors below
			// are text centres. winText starts in the small font; RenderCreditAndBetInformation
			// reselects its font and anchors every frame.
			base.InitPhantomTexts();
			torvovanCreditsPerLineText.SetAnchorPosition(0.59296876f, 0.9284722f);
			torvovanLinesPlayedText.SetAnchorPosition(0.396875f, 0.93333334f);
			
			betText                         = new PhantomText (torvovan5x4DashboardCreditsFont);
			betText.SetCenterAligned();
			betText.SetMiddleAligned();
			betText.SetAnchorPosition(new PhantomPoint(0.59414065f, 0.80833334f));
			
			creditsText                             = new PhantomText (torvovanDashboardCreditsFont);
			creditsText.SetCenterAligned();
			creditsText.SetMiddleAligned();
			creditsText.SetAnchorPosition(new PhantomPoint(0.4675781f, 0.80833334f));
			
			freeSpinsRemainingText                  = new PhantomText (torvovan5x4DashboardCreditsFont);
			freeSpinsRemainingText.SetCenterAligned();
			freeSpinsRemainingText.SetMiddleAligned();
			freeSpinsRemainingText.SetAnchorPosition(new PhantomPoint(0.23789063f, 0.79097223f));
			
			winText                                 = new PhantomText (winMeter5x4SmallFont);
			winText.SetCenterAligned();
			winText.SetMiddleAligned();
			winText.SetAnchorPosition(new PhantomPoint(0.7453125f, 0.79097223f));

			bigWinText                              = new PhantomText(winMeter5x4LargeFont);
			bigWinText.SetMiddleAligned();
			bigWinText.SetCenterAligned();
			bigWinText.SetAnchorPosition(0.50039065f, 0.07777778f);
		}
		
		// Initialize th PhantomSprites on the form.
		public override void InitPhantomSprites()
		{
			// Bonus-symbol sprites start at fade 0 and become visible only where
			// RenderSymbolsLayer draws them. The upgrade tiles and particle sprites are placed at
			// row j + 1, so array index 0 sits on screen row 1.
			base.InitPhantomSprites ();

			psReelStrips                = new PhantomSprite(ptReelStrips);
			psReelStrips.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y);

			ctsbDrawRect = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.5f,
				                                                  0.41203123f,
				                                                  0.42f); 

			for(int i = 0; i < 5; i++)
			{
				for(int j = 0; j < 6; j++)
				{
					psBonusAnims[i,j] = new PhantomSprite(BonusAnims);
					psBonusAnims[i,j].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i,j, m_eSlotType));
					psBonusAnims[i,j].SetFadeLevel(0.0f);
					
					psBonusLandingAnims[i,j] = new PhantomSprite(BonusAnims);
					psBonusLandingAnims[i,j].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i,j, m_eSlotType));
					psBonusLandingAnims[i,j].SetFadeLevel(0.0f);
				}
			}
			
			for(int i = 0; i < 5; i++)
			{
				for(int j = 0; j < 3; j++)
				{
					m_bonusTileSprite[i,j] = new PhantomSprite(m_pSymbolBasicAnim);
					m_bonusTileSprite[i,j].SetVisible(false);
					m_bonusTileSprite[i,j].SetMidPosition(GetScalableSymbolMidPosition(i, j+1, m_eSlotType));
					m_bonusRevealParticleSprite[i,j] = new PhantomSprite(m_bonusRevealParticleSystem[i,j]);
					m_bonusRevealParticleSprite[i,j].SetMidPosition(GetScalableSymbolMidPosition(i,j+1, m_eSlotType));
				}
			}
			
			ps_fiveKindUpgradeText      = new PhantomSprite(ptm_fiveKindUpgradeText);
			ps_fiveKindUpgradeText.SetMidPosition(0.5f, 0.1388889f);
			ps_fiveKindUpgradeText.SetFadeLevel(1.0f);
			ps_fiveKindUpgradeText.SetVisible(false);
			pSprDummyTimer = new PhantomSprite(ptm_fiveKindUpgradeText);
	
			bonusRetriggerOvalSprite        = new PhantomSprite(pTextureMoreSpinsAwarded);
			bonusRetriggerOvalSprite.SetFadeLevel(0.0f);
			bonusRetriggerOvalSprite.SetMidPosition(0.5f, 0.4f);
			
			// Retrigger text starts empty; AddPrePayBonusRoundsToQueue writes "15", "25" or "40"
			// into it before fading it in.
			bonusRetriggerTextSprite        = new PhantomSprite(string.Empty, pFont_MoreFSAwardedFont);
			bonusRetriggerTextSprite.SetFadeLevel(0.0f);
			bonusRetriggerTextSprite.SetMidPosition(0.5f, 0.31f);
			playButtonParticleSprite.SetMidPosition(0.76f, 0.92f);

			pSprDummyTimer = new PhantomSprite(ptm_fiveKindUpgradeText);
		}
		
		// initialize other game assets (particle systems, etc)
		public override void InitAllOtherAssets()
		{
			// The land-sound array copies references from the base class, so it reflects whatever
			// those fields hold at this point. The payline renderer receives the null payline
			// animation map set in InitPhantomTileMaps.
			base.InitAllOtherAssets ();
			
			seaTales_bonusLandSamples[0] = this.BONUS_TRIGGER_1;
			seaTales_bonusLandSamples[1] = this.BONUS_TRIGGER_2;
			seaTales_bonusLandSamples[2] = this.BONUS_TRIGGER_3;
			seaTales_bonusLandSamples[3] = this.BONUS_TRIGGER_4;
			seaTales_bonusLandSamples[4] = this.BONUS_TRIGGER_5;
				
			paylineRenderer                             = new WMSGPlusDeluxePaylineRenderer
				(torvovanPayline, torvovanInnerPaybox, torvovanOuterPaybox,
				 torvovanPaylineAnimationTileMap, m_eSlotType, m_iNumberOfPaylines);
		}
		
		/// <summary>
		/// Returns null for every sound type, and the named cases lead to the same result as the
		/// default.
		/// </summary>
		public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			switch(eSoundType)
			{
			    case SoundTypes.INTRO:
				    return null;
			    case SoundTypes.LEVER_PULL:
				    return null;
			    case SoundTypes.REEL_STOP:
				    return null;
			    case SoundTypes.SMALL_JACKPOT:	// (SMALL DING) small variable accumulator starts
				    return null;
			    case SoundTypes.LARGE_JACKPOT:	// (MED DING) large variable accumulator starts
				    return null;
			}
			return null;
		}
		
		/// <summary>
		/// Overrides the base landing sound with nothing; HandleReelLandedEvent plays bonus land
		/// sounds itself.
		/// </summary>
		public override void PlaySymbolLandingSound(int reel, int row)
		{
			return;
		}
		
		public override PhantomSample GetStoryboardMusicFilename()
		{
			return null;
		}
		
		/// <summary>
		/// The only audio getter here that returns a sample: the free-spin loop loaded in
		/// InitAssetBundles.
		/// </summary>
		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return this.m_pSampleFreeSpinMusic;
		}

		public override PhantomSample GetWinningWildSoundFilename()
		{
			return null;
		}
		
		public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
		{
			return null;
		}
		
		/// <summary>
		/// Beat lengths per counter-loop type; GENERIC_DING and any unlisted type both use 125.
		/// </summary>
		public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
		{
			switch (eType)
			{
			    case CreditCounterLoopTypes.GENERIC_DING:
				    return 125;
				    
			    case CreditCounterLoopTypes.NORMAL:
				    return 545;
			    case CreditCounterLoopTypes.SMALL_JACKPOT:
				    return 575;
			    case CreditCounterLoopTypes.LARGE_JACKPOT:
				    return 526;
				    
			    default:
				    return 125;
			}
		}
		
		public override PhantomSample GetCounterLoopSFXFilename(CreditCounterLoopTypes eType)
		{
			switch (eType)
			{
			    case CreditCounterLoopTypes.NORMAL:
				    return null;
			    case CreditCounterLoopTypes.SMALL_JACKPOT:
				    return null;
			    case CreditCounterLoopTypes.LARGE_JACKPOT:
				    return null;
			}
			return null;
		}
		
		public override PhantomSample GetStingerSFXFilename(CreditCounterLoopTypes eType)
		{
			switch (eType)
			{
			    case CreditCounterLoopTypes.NORMAL:
				    return null;
			    case CreditCounterLoopTypes.SMALL_JACKPOT:
				    return null;
			    case CreditCounterLoopTypes.LARGE_JACKPOT:
				    return null;
			}
			return null;
		}
		
		public override PhantomSample GetSmallPaySFXFilename()
		{
			return null;
		}
		
		/// <summary>
		/// Picks the wild of the active symbol set: 27 during free spins, 13 otherwise.
		/// GetWild2xSymbol does the same for the doubled wild.
		/// </summary>
		public override int GetWildSymbol()
		{
			if (m_bDoingFreeSpins)
			{
				return SEA_TALES_SYMBOL_FS_WILD;
			}
			
			return SEA_TALES_SYMBOL_WILD;
		}
		
		/// <summary>
		/// Returns the same wild ID as GetWildSymbol in each mode.
		/// </summary>
		public override int GetLastSymbol()
		{
			if (m_bDoingFreeSpins)
			{
				return SEA_TALES_SYMBOL_FS_WILD;
			}
			
			return SEA_TALES_SYMBOL_WILD;
		}
		
		/// <summary>
		/// Counts only the active set: 14 free-spin IDs or 15 base IDs.
		/// </summary>
		public override int GetSymbolCount()
		{
			if (m_bDoingFreeSpins)
			{
				return FREESPIN_SYMBOL_COUNT;
			}
			
			// Excludes FS symbols.
			return BASE_SYMBOL_COUNT;
		}
		
		public override bool CanWildsMultiplyWilds()
		{
			return true;
		}
		
		/// <summary>
		/// Treats both wild and 2x wild of the active set as wild. Any other ID is left to the base
		/// class, so during free spins the base-set wilds 13 and 14 fall through to it.
		/// </summary>
		public override bool SymbolIsWild(int symbolType)
		{
			if ( symbolType == GetWildSymbol() ||
			    symbolType == GetWild2xSymbol())
			{
				return true;
			}

			return base.SymbolIsWild(symbolType);
		}
		
		/// <summary>
		/// -1 means no symbol ID matches, so no scatter symbol is reported.
		/// </summary>
		public override int GetScatterSymbol()
		{
			return -1;
		}
		
		/// <summary>
		/// Range(0, 13) excludes 13, so iRandom is 0 to 12 and always falls inside the 13-entry
		/// array. Every entry is identical.
		/// </summary>
		public override string GetEncouragementText()
		{
			int iRandom                         = UnityEngine.Random.Range(0, SEA_TALES_SYMBOL_WILD);

			string[] encouragementText = { "Good Luck","Good Luck","Good Luck","Good Luck","Good Luck",
			                                "Good Luck","Good Luck","Good Luck","Good Luck","Good Luck",
			                                "Good Luck","Good Luck","Good Luck"};
			return encouragementText[iRandom];
		}
		
		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
		}

		public override void InitBonusCoords ()
		{
			// no-op
		}

		/// <summary>
		/// Moves into the transition state and, outside insta mode, shrinks the reels to half size
		/// and shows the tally. m_fStateUpdateTimer starts the 3000 ms wait that
		/// UpdateTransitionOutOfFreeSpinMode checks.
		/// </summary>
		public override void TransitionOutOfFreeSpins()
		{
			 m_eGameState		 = GameStates.TRANSITION_OUT_OF_FREE_SPINS;

            ClearWinningLines();
            if (!bInstaSpinsEnabled)
            {
				ScaleReels(0.5f, 0.5f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, 0.53f);
            }
			
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			if (!bInstaSpinsEnabled)
			{
				psBig_Win_TallyAwardOverlay.SetFadeLevel(1.0f);
            	
				StopFreeSpinMusic(1000f / 4.0f);
				m_pSampleFreeSpinMusicEnd.Play();
				m_pSampleFreeSpinTally.Play();
				// The tally includes iFreeSpinWinOffset, so winnings carried in before free spins
				// appear in the total.
				string creditsStr	= PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_eCurrentDenomination, 
													!SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine );
				
				// Squeezes long amounts so they keep the width of five characters: "1,234.56" has
				// 8 characters and gets an x scale of 5 / 8 = 0.625.
				if (creditsStr.Length > 5)
				{
					psFreeSpinWinAmount.SetXScale(5.0f / creditsStr.Length);
				}
				else
				{
					psFreeSpinWinAmount.SetXScale(1.0f);
				}
				
				psFreeSpinWinAmount.SetText(creditsStr);
				psFreeSpinWinAmount.SetFadeLevel(1.0f);
			}
			
			// Keeps bonus symbols looping during the tally, and re-arms the one-time setup for the
			// next free-spin trigger.
			keepSpinning = true;
			
			once = true;
		}

		public override int GetBonusSymbol ()
		{
			return SEA_TALES_SYMBOL_BONUS;
		}

		/// <summary>
		/// Runs before line pays. During free spins, 3, 4 or 5 bonus symbols add 15, 25 or 40 spins
		/// straight to the running count, and only 5 broadcasts the upgrade special event. Outside
		/// free spins, the same counts queue a new free-spin bonus carrying that many spins.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
		{
			if (m_bDoingFreeSpins)
            {
                if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 3)
                {
                    AdjustNumberOfFreeSpins(15, true);
                    bonusRetriggerTextSprite.SetText("15");
                }
                else if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 4)
                {
                    AdjustNumberOfFreeSpins(25, true);
                    bonusRetriggerTextSprite.SetText("25");
                }
                else if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 5)
                {
                    
                    SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(SEA_TALES_BONUS_FREE_SPIN, SEA_TALES_BONUS_5_PAY_UPGRADE));
                    AdjustNumberOfFreeSpins(40, true); 
                    bonusRetriggerTextSprite.SetText("40");
                }

				// Outside insta mode, a retrigger shows the banner at full opacity, then queues a
				// 125 ms fade-out starting 2000 ms later.
				if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) >= 3 &&
				    !bInstaSpinsEnabled)
				{
					ZBELL_03a2.Play();
	                bonusRetriggerTextSprite.SetFadeLevel(1.0f);
	                bonusRetriggerOvalSprite.SetFadeLevel(1.0f);
	                bonusRetriggerTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 2000.0f, 1.0f, 0.0f, 125.0f);
	                bonusRetriggerOvalSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 2000.0f, 1.0f, 0.0f, 125.0f);                   
				}
            }
            else 
            {
				// Stays 0 for fewer than three bonus symbols, and then no bonus is queued.
				int useValue                    = 0;

				if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 3)
				{
					useValue                    = 15;
				}
				else if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 4)
				{	
					useValue                    = 25;
				}
				else if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 5)
				{	
					useValue                    = 40;
				}  

                if (useValue > 0)
                {				  			
					// Five bonus symbols also broadcast a special event whose second argument is
					// the literal 5, not an ID constant.
					if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 5)
					{				
						SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(SEA_TALES_BONUS_FREE_SPIN, 5));                			
					}	
			
					// there won't be any paylines to highlight if the game doesn't require a scatter symbol to trigger free spins, so don't add
					// the scatter symbols to the free spins line
					BonusInformation bonus      = new BonusInformation ();
					bonus.eTaskType             = BonusRoundTasks.FREE_SPINS;
					bonus.iUniqueID             = SEA_TALES_BONUS_FREE_SPIN;
                    bonus.line.payboxColor      = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
					bonus.line.AddWinningSymbol (GetBonusSymbol());
					bonus.line.winningLineType  = WinningLineTypes.SPECIFIC_SYMBOLS;
					// No delay before showing the trigger. The transition out takes 5000 ms, or 10
					// ms in insta mode.
					bonus.fTimeToShowTriggered  = 0000.00f;
					bonus.fTimeToTransitionOutOf = (bInstaSpinsEnabled ? 10f : 5000.0f);
                    bonus.iFreeSpinCount        = useValue;
                    bonus.m_bUsePayoutTaskQueue = true;
                    bonus.bNeedsToShowPaylineInfo   = true;

					AddBonusToQueue (bonus, pQueue);
                }
            }
		}
		
		/// <summary>
		/// Pays the lines first so currentWinningLines is filled. Every qualifying line is merged
		/// into one BONUS entry with unique ID SEA_TALES_BONUS_5_PAY_UPGRADE, which is queued only
		/// if a line qualified. The lines are cleared again at the end, so later steps rebuild
		/// them.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
		{
			ClearWinningLines();
			DoPaylinePayouts();
	
			BonusInformation bonus      = new BonusInformation();
			bonus.bAddPaylinePayoutsEvent   = true;
			bonus.bNeedsToShowPaylineInfo   = false;
			bonus.eTaskType     = BonusRoundTasks.BONUS;
			bonus.iUniqueID     = SEA_TALES_BONUS_5_PAY_UPGRADE;
			bonus.fTimeToShowTriggered          = (bInstaSpinsEnabled ? 10f : 1968.0f);
			bonus.fTimeToTransitionOutOf        = (bInstaSpinsEnabled ? 10f : 3000.0f);
			
			bonus.m_bUsePayoutTaskQueue         = false;
			bonus.line.winningLineType          = WinningLineTypes.SPECIFIC_SYMBOLS;
			bonus.line.payboxColor              = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
			
			bool fiveKindFound = false;
			for (int i = 0; i < currentWinningLines.Size(); i++)
			{
				WinningLineInfo line = currentWinningLines [i];
				
				// A line qualifies with five matching symbols, or with four wilds and no bonus
				// symbol on the fifth reel. In the four-wild case, the symbol on reel 4 of that
				// payline becomes the line's winning symbol. Every qualifying line marks all five
				// payline cells as symbols of interest for highlighting.
				if (line.winningSymbolCount == 5 || (line.IsOnlySymbolType(GetWildSymbol()) && line.winningSymbolCount == 4))
				{
					if (line.winningSymbolCount == 4)
					{
						PaylineShape shape = SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType);
						int fifthReelSymbol = slotReels[4].GetReelSymbol(shape.GetRowForReel(4));
						if (fifthReelSymbol != GetBonusSymbol())
						{
							fiveKindFound = true;
							SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(SEA_TALES_BONUS_5_PAY_UPGRADE, SEA_TALES_BONUS_5_PAY_UPGRADE));			
							bonus.line.AddWinningSymbol(fifthReelSymbol);
							
							for (int j = 0; j < 5; j++)
							{
								bonus.line.AddSymbolOfInterest(j, SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).GetRowForReel(j));
							}
						}
					}
					else
					{
						fiveKindFound = true;
						bonus.line.AddWinningSymbol(line.GetWinningSymbol());
						for (int j = 0; j < 5; j++)
						{
							bonus.line.AddSymbolOfInterest(j, SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).GetRowForReel(j));
						}
					}
				}

				if (line.winningSymbolCount == 5 || (line.IsOnlySymbolType(GetWildSymbol()) && line.winningSymbolCount == 4))
				{
					if (line.winningSymbolCount == 4)
					{
						PaylineShape shape = SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType);
						int fifthReelSymbol = slotReels[4].GetReelSymbol(shape.GetRowForReel(4));
						if (fifthReelSymbol != GetBonusSymbol())
						{
							fiveKindFound = true;
							SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(SEA_TALES_BONUS_5_PAY_UPGRADE, SEA_TALES_BONUS_5_PAY_UPGRADE));			
							bonus.line.AddWinningSymbol(fifthReelSymbol);
							
							for (int j = 0; j < 5; j++)
							{
								bonus.line.AddSymbolOfInterest(j, SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).GetRowForReel(j));
							}
						}
					}
					else
					{
						fiveKindFound = true;
						bonus.line.AddWinningSymbol(line.GetWinningSymbol());
						for (int j = 0; j < 5; j++)
						{
							bonus.line.AddSymbolOfInterest(j, SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).GetRowForReel(j));
						}
					}
				}
			}
			
			if (fiveKindFound)
			{
				AddBonusToQueue (bonus, pQueue);
				fiveofakindhitSample.Play();
			}

			ClearWinningLines();
		}
		
		/// <summary>
		/// Maps a 1-based rank to a symbol ID of the active set, with 1 as wild; anything outside 1
		/// to 12 gives -1. GetSymbolRank is 0-based, so GetSymbolFromRank(GetSymbolRank(s)) is the
		/// symbol one step above s. For example, chest has rank 4, and rank 4 here is the ship.
		/// </summary>
		public int GetSymbolFromRank(int rank)
		{
			switch (rank)
			{
			    case 1:
				    return (m_bDoingFreeSpins ? SEA_TALES_SYMBOL_FS_WILD : SEA_TALES_SYMBOL_WILD);
				    
			    case 2:
				    return (m_bDoingFreeSpins ? SEA_TALES_SYMBOL_FS_H1_DOLPHINS : SEA_TALES_SYMBOL_H1_DOLPHINS);
				    
			    case 3:
				    return (m_bDoingFreeSpins ? SEA_TALES_SYMBOL_FS_H2_MERMAID : SEA_TALES_SYMBOL_H2_MERMAID);
				    
			    case 4:
				    return (m_bDoingFreeSpins ? SEA_TALES_SYMBOL_FS_H3_SHIP : SEA_TALES_SYMBOL_H3_SHIP);
				    
			    case 5:
				    return (m_bDoingFreeSpins ? SEA_TALES_SYMBOL_FS_M1_CHEST : SEA_TALES_SYMBOL_M1_CHEST);
				    
			    case 6:
				    return (m_bDoingFreeSpins ? SEA_TALES_SYMBOL_FS_M2_VASE : SEA_TALES_SYMBOL_M2_VASE);
				
			    case 7:
				    return (m_bDoingFreeSpins ? SEA_TALES_SYMBOL_FS_M3_COINS : SEA_TALES_SYMBOL_M3_COINS);
				
			    case 8:
				    return (m_bDoingFreeSpins ? SEA_TALES_SYMBOL_FS_M4_NECKLACE : SEA_TALES_SYMBOL_M4_NECKLACE);
				    
			    case 9:
				    return (m_bDoingFreeSpins ? SEA_TALES_SYMBOL_FS_L1_SPADE : SEA_TALES_SYMBOL_L1_SPADE);
				    
			    case 10:
				    return (m_bDoingFreeSpins ? SEA_TALES_SYMBOL_FS_L2_DIAMOND : SEA_TALES_SYMBOL_L2_DIAMOND);
				    
			    case 11:
				    return (m_bDoingFreeSpins ? SEA_TALES_SYMBOL_FS_L3_CLUB : SEA_TALES_SYMBOL_L3_CLUB);
				    
			    case 12:
				    return (m_bDoingFreeSpins ? SEA_TALES_SYMBOL_FS_L4_HEART : SEA_TALES_SYMBOL_L4_HEART);
			}
			return -1;
		}
		
		/// <summary>
		/// Returns the Symbols tile index of the static frame, the same first index
		/// InitAnimatingTileMaps gives that symbol. Bonus, blanks, 2x wilds and unknown IDs give
		/// -1.
		/// </summary>
		public int GetSymbolTile(int symbol)
		{
			switch (symbol)
			{
			    // Base Game Symbols
			    case SEA_TALES_SYMBOL_WILD:
				    return 99;
			    case SEA_TALES_SYMBOL_H1_DOLPHINS:
				    return 87;
			    case SEA_TALES_SYMBOL_H2_MERMAID:
				    return 88;
			    case SEA_TALES_SYMBOL_H3_SHIP:
				    return 89;
			    case SEA_TALES_SYMBOL_M1_CHEST:
				    return 94;
			    case SEA_TALES_SYMBOL_M2_VASE:
				    return 95;
			    case SEA_TALES_SYMBOL_M3_COINS:
				    return 96;
			    case SEA_TALES_SYMBOL_M4_NECKLACE:
				    return 97;
			    case SEA_TALES_SYMBOL_L3_CLUB:
				    return 90;
			    case SEA_TALES_SYMBOL_L4_HEART:
				    return 91;
			    case SEA_TALES_SYMBOL_L1_SPADE:
				    return 92;
			    case SEA_TALES_SYMBOL_L2_DIAMOND:
				    return 93;
				
			    // Free Spins Symbols
			    case SEA_TALES_SYMBOL_FS_WILD:
				    return SEA_TALES_SYMBOL_WILD;
			    case SEA_TALES_SYMBOL_FS_H1_DOLPHINS:
				    return 6;
			    case SEA_TALES_SYMBOL_FS_H2_MERMAID:
				    return 8;
			    case SEA_TALES_SYMBOL_FS_H3_SHIP:
				    return SEA_TALES_SYMBOL_M3_COINS;
			    case SEA_TALES_SYMBOL_FS_M1_CHEST:
				    return 2;
			    case SEA_TALES_SYMBOL_FS_M2_VASE:
				    return SEA_TALES_SYMBOL_BLANK;
			    case SEA_TALES_SYMBOL_FS_M3_COINS:
				    return 4;
			    case SEA_TALES_SYMBOL_FS_M4_NECKLACE:
				    return 9;
			    case SEA_TALES_SYMBOL_FS_L3_CLUB:
				    return 3;
			    case SEA_TALES_SYMBOL_FS_L4_HEART:
				    return 7;
			    case SEA_TALES_SYMBOL_FS_L1_SPADE:
				    return SEA_TALES_SYMBOL_M4_NECKLACE;
			    case SEA_TALES_SYMBOL_FS_L2_DIAMOND:
				    return 5;
			}
			return -1;
		}
		
		/// <summary>
		/// Ranks both symbol sets identically from 0 (wild) to 11 (heart), lower meaning stronger.
		/// The sentinel 29 maps to 12, and any other ID gives -1.
		/// </summary>
		public int GetSymbolRank(int symbol)
		{
			switch (symbol)
			{
			    // Free Spins symbols
			    case SEA_TALES_SYMBOL_FS_WILD:
				    return 0;
			    case SEA_TALES_SYMBOL_FS_H1_DOLPHINS:
				    return 1;
			    case SEA_TALES_SYMBOL_FS_H2_MERMAID:
				    return 2;
			    case SEA_TALES_SYMBOL_FS_H3_SHIP:
				    return 3;
			    case SEA_TALES_SYMBOL_FS_M1_CHEST:
				    return 4;
			    case SEA_TALES_SYMBOL_FS_M2_VASE:
				    return 5;
			    case SEA_TALES_SYMBOL_FS_M3_COINS:
				    return 6;
			    case SEA_TALES_SYMBOL_FS_M4_NECKLACE:
				    return 7;
			    case SEA_TALES_SYMBOL_FS_L1_SPADE:
				    return 8;
			    case SEA_TALES_SYMBOL_FS_L2_DIAMOND:
				    return 9;
			    case SEA_TALES_SYMBOL_FS_L3_CLUB:
				    return 10;
			    case SEA_TALES_SYMBOL_FS_L4_HEART:
				    return 11;
				    
			    // Base game
			    case SEA_TALES_SYMBOL_WILD:
				    return 0;
			    case SEA_TALES_SYMBOL_H1_DOLPHINS:
				    return 1;
			    case SEA_TALES_SYMBOL_H2_MERMAID:
				    return 2;
			    case SEA_TALES_SYMBOL_H3_SHIP:
				    return 3;
			    case SEA_TALES_SYMBOL_M1_CHEST:
				    return 4;
			    case SEA_TALES_SYMBOL_M2_VASE:
				    return 5;
			    case SEA_TALES_SYMBOL_M3_COINS:
				    return 6;
			    case SEA_TALES_SYMBOL_M4_NECKLACE:
				    return 7;
			    case SEA_TALES_SYMBOL_L1_SPADE:
				    return 8;
			    case SEA_TALES_SYMBOL_L2_DIAMOND:
				    return 9;
			    case SEA_TALES_SYMBOL_L3_CLUB:
				    return 10;
			    case SEA_TALES_SYMBOL_L4_HEART:
				    return 11;

			    // Starting value when searching for the highest symbol
			    case SEA_TALES_SYMBOL_MAX_SYMBOL_ENUM:
				    return 12;
			}
			return -1;
		}
		
		// Replace Symbol functionality
		public int GetReplacementSymbol(int symbol)
		{
			// Resolve Wild 2x symbols down to the appropriate Wild symbol
			if (symbol == GetWild2xSymbol())
			{
				symbol = GetWildSymbol();	
			}
			if (symbol==SEA_TALES_SYMBOL_BONUS)
			{
				return SEA_TALES_SYMBOL_BONUS;
			}

			PhantomWeightTable replacementTable = new PhantomWeightTable();

			switch (symbol)
            {
				//base game Wild
				case SEA_TALES_SYMBOL_WILD:
				   replacementTable.Add(SEA_TALES_SYMBOL_WILD, 100);
				   break;

				//base game Dolphin
				case SEA_TALES_SYMBOL_H1_DOLPHINS:
					replacementTable.Add(SEA_TALES_SYMBOL_WILD, 100);
					break;
				case SEA_TALES_SYMBOL_H2_MERMAID:
					replacementTable.Add(SEA_TALES_SYMBOL_WILD, 45);		
					replacementTable.Add(SEA_TALES_SYMBOL_H1_DOLPHINS, 55);	
					break;
				case SEA_TALES_SYMBOL_H3_SHIP:
					replacementTable.Add(SEA_TALES_SYMBOL_WILD, 25);		
					replacementTable.Add(SEA_TALES_SYMBOL_H1_DOLPHINS, 38);		
					replacementTable.Add(SEA_TALES_SYMBOL_H2_MERMAID, 37);	
					break;
				case SEA_TALES_SYMBOL_M1_CHEST:
					replacementTable.Add(SEA_TALES_SYMBOL_WILD, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_H1_DOLPHINS, 32);		
					replacementTable.Add(SEA_TALES_SYMBOL_H2_MERMAID, 32);	
					replacementTable.Add(SEA_TALES_SYMBOL_H3_SHIP, 31);	
					break;
				case SEA_TALES_SYMBOL_M2_VASE:
					replacementTable.Add(SEA_TALES_SYMBOL_WILD, 5);		
					replacementTable.Add(SEA_TALES_SYMBOL_H1_DOLPHINS, 9);		
					replacementTable.Add(SEA_TALES_SYMBOL_H2_MERMAID, 30);	
					replacementTable.Add(SEA_TALES_SYMBOL_H3_SHIP, 30);	
					replacementTable.Add(SEA_TALES_SYMBOL_M1_CHEST, 25);	
					break;
				case SEA_TALES_SYMBOL_M3_COINS:
					replacementTable.Add(SEA_TALES_SYMBOL_WILD, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_H1_DOLPHINS, 8);	
					replacementTable.Add(SEA_TALES_SYMBOL_H2_MERMAID, 22);	
					replacementTable.Add(SEA_TALES_SYMBOL_H3_SHIP, 20);		
					replacementTable.Add(SEA_TALES_SYMBOL_M1_CHEST, 30);	
					replacementTable.Add(SEA_TALES_SYMBOL_M2_VASE, 15);	
					break;
				case SEA_TALES_SYMBOL_M4_NECKLACE:
					replacementTable.Add(SEA_TALES_SYMBOL_WILD, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_H1_DOLPHINS, 10);	
					replacementTable.Add(SEA_TALES_SYMBOL_H2_MERMAID, 15);	
					replacementTable.Add(SEA_TALES_SYMBOL_H3_SHIP, 25);	
					replacementTable.Add(SEA_TALES_SYMBOL_M1_CHEST, 20);		
					replacementTable.Add(SEA_TALES_SYMBOL_M2_VASE, 15);		
					replacementTable.Add(SEA_TALES_SYMBOL_M3_COINS, 10);	
					break;
				case SEA_TALES_SYMBOL_L3_CLUB:
					replacementTable.Add(SEA_TALES_SYMBOL_WILD, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_H1_DOLPHINS, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_H2_MERMAID, 16);		
					replacementTable.Add(SEA_TALES_SYMBOL_H3_SHIP, 10);		
					replacementTable.Add(SEA_TALES_SYMBOL_M1_CHEST, 10);	
					replacementTable.Add(SEA_TALES_SYMBOL_M2_VASE, 10);	
					replacementTable.Add(SEA_TALES_SYMBOL_M3_COINS, 18);	
					replacementTable.Add(SEA_TALES_SYMBOL_M4_NECKLACE, 12);	
					replacementTable.Add(SEA_TALES_SYMBOL_L1_SPADE, 7);	
					replacementTable.Add(SEA_TALES_SYMBOL_L2_DIAMOND, 7);		
					break;
				case SEA_TALES_SYMBOL_L4_HEART:
					replacementTable.Add(SEA_TALES_SYMBOL_WILD, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_H1_DOLPHINS, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_H2_MERMAID, 8);		
					replacementTable.Add(SEA_TALES_SYMBOL_H3_SHIP, 5);		
					replacementTable.Add(SEA_TALES_SYMBOL_M1_CHEST, 8);	
					replacementTable.Add(SEA_TALES_SYMBOL_M2_VASE, 16);	
					replacementTable.Add(SEA_TALES_SYMBOL_M3_COINS, 20);	
					replacementTable.Add(SEA_TALES_SYMBOL_M4_NECKLACE, 12);	
					replacementTable.Add(SEA_TALES_SYMBOL_L1_SPADE, 7);		
					replacementTable.Add(SEA_TALES_SYMBOL_L2_DIAMOND, 7);		
					replacementTable.Add(SEA_TALES_SYMBOL_L3_CLUB, 7);	
					break;
				case SEA_TALES_SYMBOL_L1_SPADE:
					replacementTable.Add(SEA_TALES_SYMBOL_WILD, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_H1_DOLPHINS, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_H2_MERMAID, 9);	
					replacementTable.Add(SEA_TALES_SYMBOL_H3_SHIP, 17);		
					replacementTable.Add(SEA_TALES_SYMBOL_M1_CHEST, 18);		
					replacementTable.Add(SEA_TALES_SYMBOL_M2_VASE, 17);		
					replacementTable.Add(SEA_TALES_SYMBOL_M3_COINS, 15);	
					replacementTable.Add(SEA_TALES_SYMBOL_M4_NECKLACE, 14);	
					break;
				case SEA_TALES_SYMBOL_L2_DIAMOND:
					replacementTable.Add(SEA_TALES_SYMBOL_WILD, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_H1_DOLPHINS, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_H2_MERMAID, 7);	
					replacementTable.Add(SEA_TALES_SYMBOL_H3_SHIP, 11);		
					replacementTable.Add(SEA_TALES_SYMBOL_M1_CHEST, 14);		
					replacementTable.Add(SEA_TALES_SYMBOL_M2_VASE, 15);		
					replacementTable.Add(SEA_TALES_SYMBOL_M3_COINS, 16);	
					replacementTable.Add(SEA_TALES_SYMBOL_M4_NECKLACE, 20);	
					replacementTable.Add(SEA_TALES_SYMBOL_L1_SPADE, 7);

					break;
				// FS Wild
				case SEA_TALES_SYMBOL_FS_WILD:
					replacementTable.Add(SEA_TALES_SYMBOL_FS_WILD, 100);
					break;

				// FS Dolphins
				case SEA_TALES_SYMBOL_FS_H1_DOLPHINS:
					replacementTable.Add(SEA_TALES_SYMBOL_FS_WILD, 100);
					break;
				case SEA_TALES_SYMBOL_FS_H2_MERMAID:
					replacementTable.Add(SEA_TALES_SYMBOL_FS_WILD, 45);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H1_DOLPHINS, 55);	
					break;
				case SEA_TALES_SYMBOL_FS_H3_SHIP:
					replacementTable.Add(SEA_TALES_SYMBOL_FS_WILD, 25);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H1_DOLPHINS, 38);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H2_MERMAID, 37);	
					break;
				case SEA_TALES_SYMBOL_FS_M1_CHEST:
					replacementTable.Add(SEA_TALES_SYMBOL_FS_WILD, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H1_DOLPHINS, 32);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H2_MERMAID, 32);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H3_SHIP, 31);	
					break;
				case SEA_TALES_SYMBOL_FS_M2_VASE:
					replacementTable.Add(SEA_TALES_SYMBOL_FS_WILD, 5);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H1_DOLPHINS, 9);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H2_MERMAID, 30);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H3_SHIP, 30);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M1_CHEST, 25);	
					break;
				case SEA_TALES_SYMBOL_FS_M3_COINS:
					replacementTable.Add(SEA_TALES_SYMBOL_FS_WILD, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H1_DOLPHINS, 8);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H2_MERMAID, 27);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H3_SHIP, 23);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M1_CHEST, 22);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M2_VASE, 15);	
					break;
				case SEA_TALES_SYMBOL_FS_M4_NECKLACE:
					replacementTable.Add(SEA_TALES_SYMBOL_FS_WILD, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H1_DOLPHINS, 10);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H2_MERMAID, 15);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H3_SHIP, 25);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M1_CHEST, 20);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M2_VASE, 15);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M3_COINS, 10);	
					break;
				case SEA_TALES_SYMBOL_FS_L3_CLUB:
					replacementTable.Add(SEA_TALES_SYMBOL_FS_WILD, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H1_DOLPHINS, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H2_MERMAID, 4);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H3_SHIP, 10);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M1_CHEST, 10);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M2_VASE, 10);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M3_COINS, 18);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M4_NECKLACE, 15);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_L1_SPADE, 12);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_L2_DIAMOND, 11);		
					break;
				case SEA_TALES_SYMBOL_FS_L4_HEART:
					replacementTable.Add(SEA_TALES_SYMBOL_FS_WILD, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H1_DOLPHINS, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H2_MERMAID, 3);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H3_SHIP, 5);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M1_CHEST, 12);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M2_VASE, 12);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M3_COINS, 20);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M4_NECKLACE, 12);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_L1_SPADE, 12);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_L2_DIAMOND, 11);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_L3_CLUB, 11);	
					break;
				case SEA_TALES_SYMBOL_FS_L1_SPADE:
					replacementTable.Add(SEA_TALES_SYMBOL_FS_WILD, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H1_DOLPHINS, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H2_MERMAID, 9);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H3_SHIP, 17);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M1_CHEST, 18);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M2_VASE, 17);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M3_COINS, 15);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M4_NECKLACE, 14);	
					break;
				case SEA_TALES_SYMBOL_FS_L2_DIAMOND:
					replacementTable.Add(SEA_TALES_SYMBOL_FS_WILD, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H1_DOLPHINS, 5);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H2_MERMAID, 7);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_H3_SHIP, 12);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M1_CHEST, 14);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M2_VASE, 15);
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M3_COINS, 16);		
					replacementTable.Add(SEA_TALES_SYMBOL_FS_M4_NECKLACE, 15);	
					replacementTable.Add(SEA_TALES_SYMBOL_FS_L1_SPADE, 11);		
					break;

				// Catches IDs with no table, such as blanks or the sentinel 29, and always yields
				// the base-set diamond.
				default:
					replacementTable.Add(SEA_TALES_SYMBOL_L2_DIAMOND, 100);
					break;
			}
			return replacementTable.GetRandomID();
		}

		/// <summary>
		/// Doubles the line once if any 2x wild of the active set is on it. Two 2x wilds still give
		/// 2, and winningSymbolCount is not used.
		/// </summary>
		public override int GetWildMultiplier(PhantomArrayList<int> paylineSymbols, int winningSymbolCount)
		{
			if (paylineSymbols.Contains(GetWild2xSymbol()))
			{
                return 2;
			}
            return 1;
		}
		
		/// <summary>
		/// Every payout during free spins is doubled, on top of any 2x wild multiplier.
		/// </summary>
		public override int GetMultiplierForPayout()
		{
			if (m_bDoingFreeSpins)
			{
				return 2; //Always 2x in bonus.
			}
			return 1;
		}
		
		/// <summary>
		/// Draws the full reel scene over the base bonus rendering, so the upgrade animation plays
		/// on visible reels.
		/// </summary>
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			
			RenderReelStuff();
		}
		
		/// <summary>
		/// Advances the upgrade sequence by at most one state per call. States that wait use
		/// pSprDummyTimer: 1500 ms after the shrink and 2000 ms after the regrow. In insta mode no
		/// waits or animations are queued, so the shuffle step's reel changes are what take effect.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();	
			UpdateGameOverlayLayer();
			
            bool bonusComplete = true;
			float currentTime = PhantomUtil.PhantomGetTimeMS();

			if (GetCurrentBonusID() == SEA_TALES_BONUS_5_PAY_UPGRADE)
			{
				GPlus2Anticipation2.Update();
				// The Start state does no work of its own. It lets the first frame pass before the
				// shrink starts.
				if (m_eSubGameState == States.FivePay_Start)
				{
					m_eSubGameState = States.FivePay_scaleDown;
				}
            	else if (m_eSubGameState == States.FivePay_scaleDown)
            	{
                	bShowingBigWin = false;
					
					// The upgrade caption plays frames 0 to 8 forward, then plays them backward
					// 2600 ms later, and is hidden at 2850 ms. The shrink to half size runs at the
					// same time.
					if ( !bInstaSpinsEnabled )
					{
						ps_fiveKindUpgradeText.SetVisible(true);
						ps_fiveKindUpgradeText.QueueTileMapAnimation (PhantomUtil.PhantomGetTimeMS(), 0, 8, 11.0f);
						ps_fiveKindUpgradeText.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 2600.0f,
																																					0,
																																					8,
																																					11.5f);
						ps_fiveKindUpgradeText.QueueVisible(PhantomUtil.PhantomGetTimeMS() + 2850.0f, false);
						
						ScaleReels(0.5f, 0.5f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, 0.53f);
	
						pSprDummyTimer.QueueDummyAction(currentTime, 1500.0f);
					}
					
                	m_eSubGameState = States.FivePay_scaleUp;
				}    
            	else if (m_eSubGameState == States.FivePay_scaleUp && pSprDummyTimer.ActionsComplete())
            	{
					if ( !bInstaSpinsEnabled )
					{
						ScaleReels(1.0f, 1.0f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));

						pSprDummyTimer.QueueDummyAction(currentTime, 2000.0f);
					}

					m_eSubGameState = States.FivePay_symbolUpgrade;
            	}
            	else if (m_eSubGameState == States.FivePay_symbolUpgrade && pSprDummyTimer.ActionsComplete())
            	{
                	// Runs once. It scans the winning lines for the strongest qualifying symbol,
                	// prepares the upgrade tiles, queues the shuffle, and rewrites the covered
                	// reel cells. It applies the same four-wild rule as
                	// AddPostPayBonusRoundsToQueue, using the symbol on reel 4 in place of the
                	// wild.
                	PhantomArrayList<WinningLineInfo> winningLines = GetWinningPaylines ();
					
					StopFreeSpinMusic(1000.0f);
					int highestSymbol = SEA_TALES_SYMBOL_MAX_SYMBOL_ENUM;
					int rows = 0;
					int reelIndex = 0;
					
					pSprDummyTimer.QueuePlaySound(currentTime + 1000.0f, sample_fiveOfAKingSparkle);
					
					// Figure out shuffling values and 5 of a kind winning symbols
					
					for (rows = 0; rows < winningLines.Size (); rows++)
					{
						WinningLineInfo line = winningLines[rows];
						PaylineShape shape = SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType);
						int fifthReelSymbol = slotReels[4].GetReelSymbol(shape.GetRowForReel(4));
						if (line.winningSymbolCount == 5 || (line.IsOnlySymbolType(GetWildSymbol()) && line.winningSymbolCount == 4 && fifthReelSymbol != GetBonusSymbol()))
						{
						   for (reelIndex = 0; reelIndex < 5; reelIndex++)
				            {
								int symbolChecked = line.GetWinningSymbol();
								if ((line.IsOnlySymbolType(GetWildSymbol()) && line.winningSymbolCount == 4))
								{
									shape = SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType);
									symbolChecked = slotReels[4].GetReelSymbol(shape.GetRowForReel(4));
									
								}
				                // Keeps the best-ranked symbol over all qualifying lines. Because
				                // the sentinel ranks 12, the first qualifying symbol always
				                // replaces it.
				                if (GetSymbolRank(symbolChecked) < GetSymbolRank(highestSymbol))
				                {
				                    highestSymbol = symbolChecked;
				                }
							            
				                //QUEUE PARTICLE
								if (!bInstaSpinsEnabled &&    
								    GetSymbolImageIndex(reelIndex, SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).GetRowForReel(reelIndex)) != GetWildSymbol() &&
				                    GetSymbolImageIndex(reelIndex, SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).GetRowForReel(reelIndex)) != GetWild2xSymbol())
								{
					                m_bonusRevealParticleSprite[reelIndex,SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).GetRowForReel(reelIndex)-1].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS() + 1200.0f);
		
								}
								
								//SET BASE TILE
								int newTile = GetSymbolTile(GetSymbolImageIndex(reelIndex, SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).GetRowForReel(reelIndex)));
				                m_bonusTileSprite[reelIndex, SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).GetRowForReel(reelIndex)-1].ClearActionsQueue();
				                m_bonusTileSprite[reelIndex, SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).GetRowForReel(reelIndex)-1].SetCurrentTile(newTile);

				                //Set Visible Flags for 5 of a kind
				                if ((GetSymbolImageIndex(reelIndex, SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).GetRowForReel(reelIndex)) != GetWildSymbol()) &&
			                    (GetSymbolImageIndex(reelIndex, SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).GetRowForReel(reelIndex)) != GetWild2xSymbol()))
				                {
				                    m_bonusTileSprite[reelIndex, SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).GetRowForReel(reelIndex)-1].SetVisible(true);
				                }
							}
				        }
				    }
					
					// Figure out what's convertible and what isn't
				    int wildReplacementSymbol = GetReplacementSymbol(highestSymbol);					
				    PhantomArrayList<int> animationSubset = new PhantomArrayList<int>();
				    animationSubset.Clear();
					int animationSubsetCounter = 0;
					rows = GetSymbolRank(highestSymbol);
					
				    // Adds the tile of every symbol ranked above highestSymbol, wild included. For
				    // vase (rank 5) that is chest, ship, mermaid, dolphins and wild. For wild
				    // (rank 0) the list stays empty, so no shuffle frames are queued.
				    for (; rows > 0; rows--)
				    {
						// Put all of lower-ranking symbols together
				        animationSubset.Add(GetSymbolTile(GetSymbolFromRank(rows)));
				    }
					
					animationSubset.Shuffle();	
				    
					// General shuffle animation, setting symbols along the way which are revealed
					
				    for(int shuffleCounter = 0; shuffleCounter < 8; shuffleCounter++)
				    {
						for(reelIndex = 0; reelIndex < 5; reelIndex++)
						{
							for(rows = 0; rows < 3; rows++)
							{							
								// Rewrites the reel symbol under each visible tile to the chosen
								// replacement. This happens on every pass, always with the same
								// value.
								if (m_bonusTileSprite[reelIndex, rows].GetVisible ())
								{
									// We need this for the 2x wild check -- sorry, I know it's odd.
									slotReels[reelIndex].SetSymbolType(rows + 1, wildReplacementSymbol);
								}

								if (animationSubset.Size () > 0)
								{
                                    // SET TILE ANIMATION
									if (!bInstaSpinsEnabled)
									{
                                    	m_bonusTileSprite[reelIndex, rows].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 2500.0f + shuffleCounter * 500,
									                                                	animationSubset[animationSubsetCounter], animationSubset[animationSubsetCounter], 1.0f);	
									}									                                                					
								}	
							}	
						}

						//Shuffle animation sound
						if (bonusComplete && !bInstaSpinsEnabled)
                        {
                            // Dolphins queue the first shuffle sample at the fixed 2500 ms mark
                            // instead of staggering it. A wild outcome gets no shuffle sound.
                            // Every other symbol plays GetShuffleSound(pass), ending on the hit
                            // sample at pass 7.
                            if (highestSymbol == SEA_TALES_SYMBOL_H1_DOLPHINS || 
                                highestSymbol == SEA_TALES_SYMBOL_FS_H1_DOLPHINS)
                            {
                                for (int soundRepeat = 0; soundRepeat <= 1; soundRepeat++)
                                {
                                    m_bonusTileSprite[0, 0].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 2500.0f, fiveoak_shuffle1Sample, false);
                                }
                            }
                            else if (highestSymbol != SEA_TALES_SYMBOL_WILD && 
                                     highestSymbol != SEA_TALES_SYMBOL_FS_WILD)
                            {
                                m_bonusTileSprite[0, 0].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 2500.0f + shuffleCounter * 500, GetShuffleSound(shuffleCounter), false);
                            }
                        }
						animationSubsetCounter++;
						
						if (animationSubsetCounter >= animationSubset.Size ())
						{
							// Back to the shuffle buffer (lowest ranking symbol) and
							// redo
							animationSubsetCounter = 0;
						}
					}
					
					// Final animation to show the new symbol replacements.
					for(reelIndex = 0; reelIndex < 5; reelIndex++)      //for animation loop
					{
		                for(rows = 0; rows < 3; rows++)
		                {
							// Wild and dolphin upgrades have at most one shuffle tile, so their
							// tiles hide after 1500 ms. Other upgrades run 6000 ms, or in insta
							// mode the tiles hide after 1500 ms and the deadline is 3250 ms.
							if (highestSymbol == SEA_TALES_SYMBOL_WILD || highestSymbol == SEA_TALES_SYMBOL_FS_WILD || highestSymbol == SEA_TALES_SYMBOL_H1_DOLPHINS || highestSymbol == SEA_TALES_SYMBOL_FS_H1_DOLPHINS)
		                    {
								bonusEndTime = PhantomUtil.PhantomGetTimeMS() + 1500.0f;
								m_bonusTileSprite[reelIndex, rows].QueueVisible(bonusEndTime, false);
		                    }
							else
							{
								if (!bInstaSpinsEnabled)
								{
									bonusEndTime = PhantomUtil.PhantomGetTimeMS() + 6000.0f;
									m_bonusTileSprite[reelIndex, rows].QueueVisible(bonusEndTime, false);
								}
								else
								{
									bonusEndTime = PhantomUtil.PhantomGetTimeMS() + 3250.0f;
									m_bonusTileSprite[reelIndex, rows].QueueVisible(PhantomUtil.PhantomGetTimeMS() + 1500.0f, false);
								}
		                    }
				        }
				    }	
					
					// Insta mode overrides every deadline above with just 10 ms.
					if (bInstaSpinsEnabled)
					{
						bonusEndTime = currentTime + 10.0f;
					}
					
					m_eSubGameState = States.FivePay_End;
				}
				else if (m_eSubGameState == States.FivePay_End)
				{
					bool bDone = true;
				
					//We are done when we say we are done.
					if (bonusEndTime > PhantomUtil.PhantomGetTimeMS())
					{
						bDone = false;
					}
				
					// Once the deadline passes, hands control back to the payout check and resets
					// the sequence so the next upgrade starts clean.
					if (bDone)
					{
						CheckPayoutStatus();
						m_eSubGameState          = States.InitialState;
					}
				}
			}

			// Runs on every update, for any bonus. In insta mode it hides all upgrade tiles each
			// frame.
			bool bInstaBonusEnd = true;
			
			//We are done when we say we are done.
			if (bonusEndTime > PhantomUtil.PhantomGetTimeMS())
			{
                bInstaBonusEnd = false;
			}
			
			if (bInstaBonusEnd ||
			    bInstaSpinsEnabled)
			{
				if (bInstaSpinsEnabled)
				{
					// Somtimes this is required so that the bonus icons don't stay visible after free spins
	    			for(int reelIndex = 0; reelIndex < 5; reelIndex++)
					{
						for(int rows = 0; rows < 3; rows++)
						{
							m_bonusTileSprite[reelIndex, rows].SetVisible(false);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Ticking pSprDummyTimer here keeps its timed waits and queued sounds moving during the
		/// upgrade sequence.
		/// </summary>
		public override void UpdateGameOverlayLayer()
		{
			base.UpdateGameOverlayLayer();

			pSprDummyTimer.Update();
		}
		
		/// <summary>
		/// Steps 0 to 6 play shuffle samples 1 to 7, step 7 plays the final hit, and any other
		/// value falls back to the first shuffle sample.
		/// </summary>
		public PhantomSample GetShuffleSound(int soundInt)
		{
			switch (soundInt)
			{
			case 0:
				return fiveoak_shuffle1Sample;
				
			case 1:
				return fiveoak_shuffle2Sample;
				
			case 2:
				return fiveoak_shuffle3Sample;
				
			case 3:
				return fiveoak_shuffle4Sample;
				
			case 4:
				return fiveoak_shuffle5Sample;
				
			case 5:
				return fiveoak_shuffle6Sample;
			
			case 6:
				return fiveoak_shuffle7Sample;
				
			case 7:
				return fiveofakindhitSample;
			}

			return fiveoak_shuffle1Sample;
		}
		
		/// <summary>
		/// Only the upgrade bonus arms the sub-state machine, starting at FivePay_Start. It also
		/// broadcasts the upgrade special event.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			
			if (GetCurrentBonusID() == SEA_TALES_BONUS_5_PAY_UPGRADE)
			{
                m_eSubGameState         = States.FivePay_Start;

            	SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(SEA_TALES_BONUS_5_PAY_UPGRADE, SEA_TALES_BONUS_5_PAY_UPGRADE));			
			}
		}

		/// <summary>
		/// Doubled wild of the active set: 28 during free spins, 14 otherwise.
		/// </summary>
		public int GetWild2xSymbol()
		{
			if (m_bDoingFreeSpins)
			{
				return SEA_TALES_SYMBOL_FS_WILD2X;
			}

			return SEA_TALES_SYMBOL_WILD2X;
		}
		
		/// <summary>
		/// Replaces the base handling entirely. The only effect is the shrink sound for the upgrade
		/// bonus outside insta mode.
		/// </summary>
		public override void InitBonusTriggered()
		{
			if (GetCurrentBonusID() == SEA_TALES_BONUS_5_PAY_UPGRADE && !bInstaSpinsEnabled)
			{
				sample_WildReelShrink.Play();
			}			
		}
		
		/// <summary>
		/// After displayTime has passed since TransitionOutOfFreeSpins and the tally overlay is
		/// fully shown, stops the looping free-spin music if it is still playing.
		/// </summary>
		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			base.UpdateTransitionOutOfFreeSpinMode();

			float displayTime = 3000.0f;
			if (bInstaSpinsEnabled)	// This is required since there are two tallies that play back to back
			{
				displayTime = 5.0f;
			}
			
			//Stop the base game loop.
		   if(PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > displayTime && 
                            psBig_Win_TallyAwardOverlay.GetFadeLevel() == 1.0f)
		    {
				if (m_pSampleFreeSpinMusic.IsPlaying())
				{
					m_pSampleFreeSpinMusic.Stop();
				}
		    }
		}
		
		/// <summary>
		/// Outside insta mode, moves winnings from m_i64CreditsToPayout into credits in steps at
		/// most every 15 ms, following a counter. In insta mode the whole amount moves at once;
		/// zeroing m_fCreditPaidOutTimer also makes the time check below pass straight away.
		/// </summary>
		public override void UpdatePayingOutState()
		{
			if ( bInstaSpinsEnabled )
			{
				m_fCreditPaidOutTimer		= 0.0f;
				m_iWinAmount				+= m_i64CreditsToPayout;
				m_iCredits					+= m_i64CreditsToPayout;
				m_i64CreditsToPayout		= 0;
				m_bShownAllWinningPaylines 	= true;
				m_fStateUpdateTimer			= 0.0f;
			}
			if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > 15.0f)
			{
				// win amount is up, so we wanna move credits to real credits
				
				if (m_i64CreditsToPayout > 0)
				{
					long actualWinAmount = m_i64CreditsToPayout;
					
					// Fraction of the count-up elapsed, clamped to 0 to 1. With a 2000 ms delay,
					// 500 ms elapsed, a win value of 400, a start value of 1000 and 1050 credits,
					// the step is 0.25 * 400 + 1000 - 1050 = 50. If the delay is not positive, the
					// step stays the whole remaining amount.
					double multiplier		= (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / m_fFreeSpinsMusicFadeInDelay;
					if (multiplier > 1.0)
					{
						multiplier		= 1.0;
					}
					else if (multiplier < 0.0)
					{
						multiplier		= 0.0;
					}
					
					if (m_fFreeSpinsMusicFadeInDelay > 0)
					{
						actualWinAmount		= (long) (multiplier * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_iCredits);
						
					}
					
					if (!bInstaSpinsEnabled)
					{
						// Never moves more than remains: when the computed step exceeds the
						// pending amount, only the remainder is paid and the pending amount
						// reaches 0.
						if (m_i64CreditsToPayout >= actualWinAmount)
						{
						    m_iWinAmount += actualWinAmount;
						    m_iCredits += actualWinAmount;
							m_i64CreditsToPayout -= actualWinAmount;
						}
						else
						{
						    m_iWinAmount += m_i64CreditsToPayout;
							m_iCredits += m_i64CreditsToPayout;
						    m_i64CreditsToPayout = 0;
						}
					}
					else
					{
						m_iWinAmount += m_i64CreditsToPayout;
						m_iCredits += m_i64CreditsToPayout;
						m_i64CreditsToPayout = 0;
					}
					
					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				}
				
				// When all is paid, the coin spray stops and free-spin music resumes.
				// CheckPayoutStatus runs once the bonus queue is empty or 2000 ms have passed
				// since the last payout step.
				if (m_i64CreditsToPayout == 0)
				{
					pCoinSpray.QueueStopAnimation (PhantomUtil.PhantomGetTimeMS());
					bShowingWinAnimation = false;
					if (m_bDoingFreeSpins)
					{
						ContinueFreeSpinMusic();
					}
					if (!m_bShownAllWinningPaylines)
					{
						// reset the timer for the highlighted paylines
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					}
					//Delay for the paylines...
					if(m_bNeedToCheckPayoutStatus)
					{
						//Give us a second to show some wins after the payout is fully paid.
						//After this, we're really done.
						if(m_BonusQueue.Size() == 0 || PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 2000.0f)
						{
							CheckPayoutStatus();
						}
					}
				}
				
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();	// Don't compete with the counter noise...	
			}
		}

		/// <summary>
		/// Overrides the base input handling with nothing, so bonus screens ignore clicks here.
		/// </summary>
		public override void HandleBonusInput()
		{
			// No-op here
		}
		
		//Wait for reels to get bigger before giving the user click-to-play.
		public override void UpdateFreeSpinsTriggeredState()
		{	      
            float transTimer  = 1250.0f;
            
			if (bInstaSpinsEnabled)
			{
				transTimer = 0.0f;
			}
			
			if ((PhantomUtil.PhantomGetTimeMS() - transTimer > transitionTimer) &&
				 (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered))
			{	
				if (once)
				{
					if (!bInstaSpinsEnabled)
					{
						ScaleReels(0.5f, 0.5f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, 0.53f);
						psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(1.0f);
		                psFreeSpinsAwarded.SetText(this.m_iNumberOfFreeSpins.ToString());
		                psFreeSpinsAwarded.SetFadeLevel(1.0f);
					
						psClickToStartButtonBasic.SetFadeLevel(1.0f);
						psClickToStartButtonClick.SetFadeLevel(1.0f);
		                psClickToStartButtonHover.SetFadeLevel(1.0f);
		                clickable = true;
					}
	                else
					{
						reelSubState = 2;
					}
	
					once = false;
				}
				
				//Bonus Stuff
				base.UpdateFreeSpinsTriggeredState();
			}
			
			//Set this ad the state transitions
			if (xTransScale == 0.5f)
			{
				psClickToStartButtonBasic.SetFadeLevel(0.0f);
				psClickToStartButtonClick.SetFadeLevel(0.0f);
				psClickToStartButtonHover.SetFadeLevel(0.0f);
				clickable = true;
			}
			else
			{
				psClickToStartButtonBasic.SetFadeLevel(0.0f);
				psClickToStartButtonClick.SetFadeLevel(0.0f);
				psClickToStartButtonHover.SetFadeLevel(0.0f);
				clickable = false;
			}
		}
		
		/// <summary>
		/// Plays the trigger bell and records the win offset, so the win meter can show earlier
		/// winnings alongside free-spin wins. It also fades in the intro music and reserves 2800 ms
		/// on the dummy timer.
		/// </summary>
		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();
			ZBELL_03a2.Play();
			SetFreeSpinWinOffset();			
			BonusIntroORCH.SetFadeIn(250.0f);
			pSprDummyTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2800.0f);

		}

		//Special rendering routine for the reel plate screen (it's in two places).
		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			
			psReelStrips.SetMidPosition(xTransPos, yTransPos);
			psReelStrips.SetXScale(xTransScale);
			psReelStrips.SetYScale(yTransScale);
			psReelStrips.Draw();
		}
		
		public override int GetFreeSpinSymbol()
		{
			return SEA_TALES_SYMBOL_BONUS;
		}
		
		/// <summary>
		/// Drives bonus-symbol effects as each reel stops; insta mode skips all of them. A landing
		/// burst plays on rows 1 to 3 of reels 0 to 2, on reel 3 only when more than one bonus
		/// symbol is counted, and on reel 4 only when more than two are counted.
		/// </summary>
		public override void HandleReelLandedEvent (int reel, int row)
		{
			base.HandleReelLandedEvent (reel, row);

			if (bInstaSpinsEnabled)
			{
				return;
			}
			
			for (int j = 1; j < 4; j++)
			{
				if (reel < 3)
				{
					if (GetSymbolImageIndex(reel, j) == GetFreeSpinSymbol())
					{
						psBonusLandingAnims[reel, j].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 36, 41, 16.0f);
						psBonusLandingAnims[reel, j].SetFadeLevel(1.0f);
						psBonusLandingAnims[reel, j].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000.0f, 0.0f, 0f);				
					}
				}
				else if (reel == 3 && GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) > 1)
				{
					if (GetSymbolImageIndex(reel, j) == GetFreeSpinSymbol())
					{
						psBonusLandingAnims[reel, j].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 36, 41, 16.0f);
						psBonusLandingAnims[reel, j].SetFadeLevel(1.0f);
						psBonusLandingAnims[reel, j].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000.0f, 0.0f, 0f);							
					}
				}
				else if (reel == 4 && GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) > 2)
				{
					if (GetSymbolImageIndex(reel, j) == GetFreeSpinSymbol())
					{
						psBonusLandingAnims[reel, j].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 36, 41, 16.0f);
						psBonusLandingAnims[reel, j].SetFadeLevel(1.0f);
						psBonusLandingAnims[reel, j].QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000.0f, 0.0f, 0f);							
					}
				}
			}
			
			// With three or more bonus symbols once the last reel lands, every reel's rows 1 to 3
			// play the full bonus animation, frames 0 to 35. The landing time is saved for
			// UpdateFreeSpinsTriggeredState.
			if (reel == 4 && GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) >= 3)
			{
				for(int k = 0; k < 5; k++)
				{
					for(int j = 1; j < 4; j++)
					{
			            psBonusAnims[k,j].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 35, 16.0f);					
						transitionTimer = PhantomUtil.PhantomGetTimeMS();
					}
				}		
			}

			// Cumulative bonus count on reels 0 through the one just landed. For example, one
			// bonus on reel 0 and one on reel 1 gives 2 when reel 1 lands, so anticipation starts
			// on reel 2.
			int numSymbolsOnPriorReels = 0;
			for (int i = 0; i <= reel; i++)
			{
				numSymbolsOnPriorReels += this.GetNumberOfSymbolsOnReel(i, SEA_TALES_SYMBOL_BONUS, false);
			}
			
			if (numSymbolsOnPriorReels >= 2 && reel < 4)
			{
				this.DoReelAnticipation(reel + 1);
			}
			
			// When the first four reels can still form five of a kind, reel 4 gets the
			// five-of-a-kind anticipation variant. Its sound fades out once reel 4 lands.
			if (reel == 3 && IsPotentialFiveOfAKind())
			{
				this.DoReelAnticipation(4, true);
			}
			if (reel == 4 && GPlus2Anticipation2.IsPlaying())
			{
				GPlus2Anticipation2.SetFadeOut(250.0f);
			}
			
			//Play a bonus sound only if we're guaranteed a win.
			if (GetNumberOfSymbolsOnReel(reel, SEA_TALES_SYMBOL_BONUS, false) > 0)
			{
				// Later reels need enough earlier bonus symbols before the sound plays: at least 2
				// by reel 3 and 3 by reel 4. The sample index is the cumulative count minus one,
				// so the first bonus plays sample 0.
				if (reel <= 2 || (reel == 3 && numSymbolsOnPriorReels >= 2) || (reel == 4 && numSymbolsOnPriorReels >= 3))
				{
					seaTales_bonusLandSamples[numSymbolsOnPriorReels-1].Play();
				}
			}
		}
		
		/// <summary>
		/// Plain anticipation, the form the base class calls.
		/// </summary>
		public override void DoReelAnticipation(int reel)
		{
			DoReelAnticipation(reel, false);
		}
		
		/// <summary>
		/// Does nothing during a skill stop. Otherwise it plays the matching sound, records which
		/// reel is anticipated for RenderGameOverlay, starts the overlay animation, and fades the
		/// spin music out over 100 ms. GetNorvaTixDuration reads bDoingAnticipation to lengthen the
		/// stop.
		/// </summary>
		public void DoReelAnticipation(int reel, bool isFoaK)
		{
			if (!m_bDoingSkillStop)
			{
				if (isFoaK)
				{
					this.GPlus2Anticipation2.Play();
				}
				else
				{
					this.anticipationSound.Play();
				}
				bDoingAnticipation = true;
				anticipationReel = reel;
				this.anticipationAnimatingTileMap.StartAnimating();
				this.spinMusic.SetFadeOut(100f);
			}
		}

		/// <summary>
		/// Reports whether any bet payline already has a four-symbol run on reels 0 to 3, using the
		/// wild rules. Bonus symbols are dropped from the line, so a line containing one has fewer
		/// than four entries and cannot match. For wild, H1, H1, H1: wild is seen first, H1 then
		/// takes over as the symbol to check, and the count reaches 4, giving true.
		/// </summary>
		public bool IsPotentialFiveOfAKind()
		{
            PhantomArrayList<int> paylineSymbols = new PhantomArrayList<int> ();
            PhantomArrayList<WinningLineInfo> winningLines = new PhantomArrayList<WinningLineInfo> ();
            winningLines.Clear();

            for (int i = 0; i < SEA_TALES_SYMBOL_MAX_SYMBOL_ENUM; i++)
            {
                for (int j = 0; j < m_iPaylinesBetCount; j++)
                {
					for (int k = 0; k < 4; k++)
					{
						int symbol = GetSymbolImageIndex(k, SlotUtilityFunctions.GetPaylineShape(j, m_eSlotType).GetRowForReel(k));
						if (symbol != GetBonusSymbol())
						{
							paylineSymbols.Add (symbol);
						}
					}
					
                    int winningSymbols = 1;
                    int wilds = 0;
                    // A line whose four cells are all bonus symbols has nothing to check and is
                    // skipped.
                    if (paylineSymbols.Size () == 0)
                    {
                        continue;
                    }
                    int symbolToCheck = paylineSymbols.First ();

                    if (SymbolIsWild (symbolToCheck))
                    {
                        wilds = 1;
                    }

                    for (int k = 1; k < paylineSymbols.Size (); k++)
                    {
                        if (paylineSymbols [k] == symbolToCheck)
                        {
                            winningSymbols++;
                            if (SymbolIsWild (symbolToCheck))
                            {
                                wilds++;
                            }
                        }
                        else
                        {
							                       
                            // A wild after a normal symbol extends the run when wilds count for
                            // that symbol. A normal symbol after leading wilds becomes the symbol
                            // to match. Anything else ends the run.
                            if (SymbolIsWild (paylineSymbols [k]) && WildsCountForSymbol (symbolToCheck))
                            {
                                winningSymbols++;
                                wilds++;
                            }
                            else if (SymbolIsWild (symbolToCheck) && WildsCountForSymbol (paylineSymbols [k]))
                            {
                                symbolToCheck = paylineSymbols [k];
                                winningSymbols++;
                            }
                            else
                            {
                                break;    /*break out of for loop*/
                            }
                        }
                    }
   
                    if (winningSymbols == 4)
                    {
                        return true;
                    }

                    paylineSymbols.Clear ();
                }
            }	
            return false;
		}

		/// <summary>
		/// Draws the help page for indices 0 to 4; any other index draws nothing.
		/// </summary>
		public override void RenderPaycharts()
		{
			if (m_iCurrentPaychartIndex == 0)
			{
				payglass1Drawable.Draw(paychartDrawRect);
			}
			else if (m_iCurrentPaychartIndex == 1)
			{
				payglass2Drawable.Draw(paychartDrawRect);
			}
			else if (m_iCurrentPaychartIndex == 2)
			{
				payglass3Drawable.Draw(paychartDrawRect);
			}
			else if (m_iCurrentPaychartIndex == 3)
			{
				payglass4Drawable.Draw(paychartDrawRect);
			}
			else if (m_iCurrentPaychartIndex == 4)
			{
				payglass5Drawable.Draw(paychartDrawRect);
			}
		}
		
		// All the stuff for the Reel Strip background
		public void RenderReelStuff()
		{
			RenderReelPlateLayer();
			RenderCaseDenomination();
			RenderGameLogoAndInfoBanners();
			RenderSlotCaseButtons ();
			
			RenderPreSymbolLayer();
			RenderSymbolsLayer();
			RenderSavedSymbolsLayer();
			RenderSymbolOverlayLayer();
			RenderPaylineLayer();
			RenderPaylineOverlayLayer();
			
			// Special for this game
			RenderCreditAndBetInformation();
			RenderDashboardInformationText();
			RenderSkittles();
			RenderGameOverlay();
		}
		
		/// <summary>
		/// Skipped in insta mode. While a trigger is shown, cells in the first line's symbols of
		/// interest get a scatter highlight. During payouts or five of a kind, the current line is
		/// drawn as a normal payline when its type is 0, or as individual payboxes for specific
		/// symbols.
		/// </summary>
		public override void RenderPaylineLayer()
		{
			if (bInstaSpinsEnabled)
			{
				return;
			}

			
			SlotSymbolPosition pos = null;
			
			highlighter.Update();
			
			if (this.m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED ||
			    this.m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)			
			{
				if(currentWinningLines.Size() > 0)
				{
					WinningLineInfo currentLine = currentWinningLines[0];
					
					if(currentLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{	
						// Mask indexed [reel, row - 1]. -1 leaves a cell unmarked and 0 marks it,
						// so symbol rows must fall within 1 to 4.
						int[,] tempMask = new int[5, 4] {
							{ -1, -1, -1, -1}, {-1, -1, -1, -1}, {-1, -1, -1, -1}, {-1, -1, -1, -1}, {-1, -1, -1, -1}
						};
						
						for (int i = 0; i < currentLine.symbolsOfInterest.Size(); i++)
						{
							tempMask[currentLine.symbolsOfInterest[i].reel, (currentLine.symbolsOfInterest[i].row - 1)] = 0;
						}
						
						highlighter.CreateScatterHighlight(tempMask);
					}
				}
			}
			
			if (this.m_eGameState == GameStates.SHOWING_PAYOUTS || 
			    this.m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				if(m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size () > 0)
				{
					WinningLineInfo currentLine = currentWinningLines[m_iCurrentWinningLineIndex];
					if (currentLine.winningLineType == 0)
					{
						highlighter.CreateHighlight(currentLine.paylineIndex, currentLine.winningSymbolCount);
					}
					else if (currentLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{
						int[,] tempMask = new int[5, 4] {
							{ -1, -1, -1, -1}, {-1, -1, -1, -1}, {-1, -1, -1, -1}, {-1, -1, -1, -1}, {-1, -1, -1, -1}
						};
						
						for (int i = 0; i < currentLine.symbolsOfInterest.Size(); i++)
						{
							tempMask[currentLine.symbolsOfInterest[i].reel, (currentLine.symbolsOfInterest[i].row - 1)] = 0;
						}
						
						highlighter.CreateScatterHighlight(tempMask);
					}
				}
			}
			
			//Show all paylines
			if(m_bShowingSolidPaylines && m_eGameState == GameStates.PLACING_BETS && m_iPaylinesBetCount > 0)
			{
				for(int i = 0; i < m_iPaylinesBetCount; i++)
				{
					paylineRenderer.DrawPayline(i, 0, 0, true);
				}
			}
			//Cycle through Payouts
			else if(m_eGameState == GameStates.SHOWING_PAYOUTS || 
				    m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				
				if(m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
				{
					WinningLineInfo currentLine = currentWinningLines[m_iCurrentWinningLineIndex];
					
					if (currentLine.winningLineType == 0)
					{
						//Draw a single payline
						paylineRenderer.DrawPayline(currentLine.paylineIndex,
													currentLine.winningSymbolCount,
													currentLine.creditsWon,
													false);
					}
					else if (currentLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{		
						for (int i = 0; i < currentLine.symbolsOfInterest.Size(); i++)
						{
							pos = currentLine.symbolsOfInterest[i];
							paylineRenderer.DrawPaybox(pos.reel,
								                       pos.row,
								                       currentLine.creditsWon,
								                       currentLine.payboxColor
								                       );
						}	
					}
				}
			}
			else if (this.m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED || 
			         this.m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{			
				if(currentWinningLines.Size() > 0)
				{
					WinningLineInfo currentLine = currentWinningLines[0];
					
					if(currentLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{	
						for(int i = 0; i < currentLine.symbolsOfInterest.Size(); i++)
						{
							pos = currentLine.symbolsOfInterest[i];
							paylineRenderer.DrawPaybox(pos.reel, pos.row, currentLine.creditsWon, currentLine.payboxColor);
						}
					}			
				}
			}
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
		}
		
		// In this game, this gets called inside the RenderCreditsAndInformation method.
		public override void RenderSkittles()
		{
			base.RenderSkittles ();
		}
		
		/// <summary>
		/// Draws in two passes over 5 reels by 6 rows. The first pass draws symbols, then the
		/// upgrade tile and particles on rows 1 to 3. The second draws bonus-symbol animations on
		/// top, so they cover the static frames.
		/// </summary>
		public override void RenderSymbolsLayer()
		{
			int reel = 0;
			int row = 0;
			float onScreenXPos = 0.0f, onScreenYPos = 0.0f;
			RenderTransform renderSetting = new RenderTransform();
			
			for (reel = 0; reel < 5; reel++)
			{
				for (row = 0; row < 6; row++)
				{
					// Invisible reels and invisible cells are skipped entirely, so only standing or
					// fading reels draw here.
					if (slotReels[reel].iFadeState == ReelFadeStates.INVISIBLE || slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.INVISIBLE)
					{
						continue;
					}
					
					//Apply timer and rendering effect here, so fading on/off works
					if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN )
					{
						// Alpha follows the reel's fade clock. With fFadeLength 500 and 250 ms
						// elapsed, fade-in gives 0.5 and fade-out gives 0.5. Values outside 0 to 1
						// are clamped below.
						renderSetting.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
					}
					else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
					{
						renderSetting.color.a = 1 - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
					}
					else
					{
						renderSetting.color.a = 1.0f;
					}
					
					//Cap (black or great effect for fading, but it looks better in game)
					if (renderSetting.color.a > 1.0f)
					{
						renderSetting.color.a = 1.0f;
					}
					else if (renderSetting.color.a < 0.0f)
					{
						renderSetting.color.a = 0.0f;
					}
					
	            	renderSetting.xScale = xTransScale;
			        renderSetting.yScale = yTransScale;

					PhantomPoint	ballPos			= GetScalableSymbolMidPosition(reel, row, m_eSlotType);
					onScreenXPos		= ballPos.x;
					onScreenYPos		= ballPos.y + slotReels[reel].fCurrentYOffset;
				
					//animated
					if (slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING && row >= 1 && row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
					{
						if (!SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[row]))
						{
							RenderSymbolAnimation (slotReels[reel].slotSymbolTypes[row], reel, row);
						}
	            	}
					else
					{
						DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));
						// ID 0 is the bonus symbol. During free spins its cell shows the free-spin
						// blank frame, and the second pass adds the bonus animation on top.
						if(slotReels[reel].slotSymbolTypes[row] == 0)
						{
							if(m_bDoingFreeSpins)
							{
								animatingSymbols[SEA_TALES_SYMBOL_FS_BLANK].DrawMid(onScreenXPos, onScreenYPos, false, renderSetting);
							}
							else
							{
								animatingSymbols[slotReels[reel].slotSymbolTypes[row]].DrawMid(onScreenXPos, onScreenYPos, false, renderSetting);
							}
						}
						else
						{
            				animatingSymbols[slotReels[reel].slotSymbolTypes[row]].DrawMid(onScreenXPos, onScreenYPos, false, renderSetting);
						}
						DrawUtils.UnSetClipRect();
					}
					// Rows 0, 4 and 5 have no upgrade tile or particle slot, since those arrays
					// hold only rows 1 to 3.
					if (row == 0 || row > 3)
					{
						continue;  //remaining steps are only for animation and don't even fire for the first step.
					}
					m_bonusTileSprite[reel, row-1].Update();
					m_bonusTileSprite[reel, row-1].Draw();
					
					//Draw Particle Systems
					m_bonusRevealParticleSprite[reel, row-1].Update();
					m_bonusRevealParticleSprite[reel, row-1].Draw();
				}
			}	

			//Animation base layer


			for (reel = 0; reel < 5; reel++)
			{
				for (row = 0; row < 6; row++)
				{
					if (slotReels[reel].iFadeState == ReelFadeStates.INVISIBLE || slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.INVISIBLE)
					{
						continue;
					}
					
					//Apply timer and rendering effect here, so fading on/off works
					if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN )
					{
						renderSetting.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
					}
					else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
					{
						renderSetting.color.a = 1 - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
					}
					else
					{
						renderSetting.color.a = 1.0f;
					}
					
					//Cap (black or great effect for fading, but it looks better in game)
					if (renderSetting.color.a > 1.0f)
					{
						renderSetting.color.a = 1.0f;
					}
					else if (renderSetting.color.a < 0.0f)
					{
						renderSetting.color.a = 0.0f;
					}
					
					PhantomPoint	ballPos			= GetScalableSymbolMidPosition(reel, row, m_eSlotType);
					onScreenXPos		= ballPos.x;
					onScreenYPos		= ballPos.y + slotReels[reel].fCurrentYOffset;
					
					DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));
					//BonusAnimation Step 0
					if (GetSymbolImageIndex(reel, row) == SEA_TALES_SYMBOL_BONUS)
					{
						// After free spins end, a finished bonus animation is queued again so it
						// loops. Otherwise a finished animation rests on tile 0.
						if (keepSpinning && psBonusAnims[reel, row].ActionsComplete())
						{
							psBonusAnims[reel, row].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 35, 16.0f);
						}

		                if (psBonusAnims[reel, row].ActionsComplete())
		                {
		                    psBonusAnims[reel, row].SetCurrentTile(0);
		                }
						// The sprite is raised to full opacity just for this draw and dropped back
						// to 0. It therefore shows only on cells that hold a bonus symbol this
						// frame.
						psBonusAnims[reel, row].SetFadeLevel(1.0f);
		                psBonusAnims[reel, row].SetMidPosition (onScreenXPos, onScreenYPos+0.0f*yTransScale);
						psBonusAnims[reel, row].SetXScale(xTransScale);
						psBonusAnims[reel, row].SetYScale(yTransScale);
						psBonusAnims[reel, row].Draw();
						psBonusAnims[reel, row].Update();
						psBonusAnims[reel, row].SetFadeLevel(0.0f);
					}
				
					// Landing bursts draw only while HandleReelLandedEvent holds them at full
					// opacity, and only after any main bonus animation on that cell has finished.
					if (psBonusLandingAnims[reel, row].GetFadeLevel() == 1.0f && psBonusAnims[reel, row].ActionsComplete())
					{
						psBonusLandingAnims[reel, row].SetMidPosition(onScreenXPos, onScreenYPos);
						psBonusLandingAnims[reel, row].Update();
						psBonusLandingAnims[reel, row].Draw();
						psBonusLandingAnims[reel, row].SetXScale(xTransScale);
						psBonusLandingAnims[reel, row].SetYScale(yTransScale);
					}
					DrawUtils.UnSetClipRect();
				}
			}	
		}
		
		/// <summary>
		/// Draws an animating symbol with the same fade alpha and reel scale as the static pass.
		/// The bonus symbol is shifted slightly to line up with its art, and during free spins its
		/// animation comes from the free-spin blank entry.
		/// </summary>
		public override void RenderSymbolAnimation (int symbolType, int reel, int row)
		{
			RenderTransform renderSetting = new RenderTransform();
			
			//Apply timer and rendering effect here, so fading on/off works
			if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
			{
				renderSetting.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
			}
			else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
			{
				renderSetting.color.a = 1 - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
			}
			else
			{
				renderSetting.color.a = 1.0f;
			}
			
			//Cap (black or great effect for fading, but it looks better in game)
			if (renderSetting.color.a > 1.0f)
			{
				renderSetting.color.a = 1.0f;
			}
			else if (renderSetting.color.a < 0.0f)
			{
				renderSetting.color.a = 0.0f;
			}
			
	        renderSetting.xScale = xTransScale;
	        renderSetting.yScale = yTransScale;
			
			PhantomPoint	ballPos			= GetScalableSymbolMidPosition(reel, row, m_eSlotType);
			float onScreenXPos				= ballPos.x;
			float onScreenYPos				= ballPos.y + slotReels[reel].fCurrentYOffset;

			if (symbolType == SEA_TALES_SYMBOL_BONUS)
			{
				// Nudge the bonus symbol into place
				onScreenXPos += 0.000390625f;
				onScreenYPos -= 0.029166667f;
				if (m_bDoingFreeSpins)
				{
                    animatingSymbols[SEA_TALES_SYMBOL_FS_BLANK].DrawMidWithAnimationOverride(onScreenXPos, onScreenYPos, true, renderSetting);
                }
                else
                {
                    animatingSymbols[symbolType].DrawMidWithAnimationOverride(onScreenXPos, onScreenYPos, true, renderSetting);
                }
			}
			else
			{
                animatingSymbols[symbolType].DrawMidWithAnimationOverride(onScreenXPos, onScreenYPos, true, renderSetting);
			}
		}
		
		/// <summary>
		/// A new spin stops the post-free-spin bonus loop.
		/// </summary>
		public override void SetAllReelsToSpin()
		{
			base.SetAllReelsToSpin ();

			keepSpinning = false;
		}
		
		/// <summary>
		/// Skipped in insta mode. Resets all symbols to idle, then animates the cells of the
		/// current winning line. For a normal line read right to left with count 3, reels 4, 3 and
		/// 2 are checked. Read left to right, reels 0 to 2 are checked. Cells holding the line's
		/// symbol or either wild of the active set animate.
		/// </summary>
		public override void SetAllWinningSymbolsToAnimate()
		{
			if (bInstaSpinsEnabled)
			{
				return;
			}

			SetAllSymbolsState (SymbolStates.IDLE);
			
			if(this.m_iCurrentWinningLineIndex >= 0 && this.m_iCurrentWinningLineIndex < currentWinningLines.Size())
			{
				int reel = 0, row = 0;
				SlotSymbolPosition pos;
				
				WinningLineInfo currentLine = currentWinningLines[m_iCurrentWinningLineIndex];
				
				//loop from right to left
				if(currentLine.isBackwardPayline)
				{	
					if (currentLine.winningLineType == 0)
					{
						for(reel = 4; reel > 4 - currentLine.winningSymbolCount; reel--)
						{
							//get the row for the current reel on the winning payline
							row = SlotUtilityFunctions.GetPaylineShape(currentLine.paylineIndex, m_eSlotType).paylineIndexes[reel];
							
							//check if current symbol is the winning type and has same payline
							//or if it's a wild symbol and don't print it twice
							 if (currentLine.IsWinningSymbolType(slotReels[reel].GetReelSymbol(row)) ||
								 slotReels[reel].GetReelSymbol(row) == GetWildSymbol() ||
								 slotReels[reel].GetReelSymbol(row) == GetWild2xSymbol())
							{
								slotReels[reel].SetSymbolToAnimate(row);
							}	
						}
					}
					else if (currentLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{
						for (int i = 0; i < currentLine.symbolsOfInterest.Size(); i++)
						{
							pos = (SlotSymbolPosition)currentLine.symbolsOfInterest[i];
							
							slotReels[pos.reel].SetSymbolToAnimate(pos.row);
						}
					}
				}
				//loop from left to right
				else
				{
					if (currentLine.winningLineType == 0)
					{
						for(reel = 0; reel < currentLine.winningSymbolCount; reel++)
						{
							//get the row for the current reel on the winning payline
							row = SlotUtilityFunctions.GetPaylineShape(currentLine.paylineIndex, m_eSlotType).paylineIndexes[reel];
							
							//check if current symbol is the winning type and has same payline
							//or if it's a wild symbol and don't print it twice
							if (currentLine.IsWinningSymbolType(slotReels[reel].GetReelSymbol(row)) ||
								slotReels[reel].GetReelSymbol(row) == GetWildSymbol() ||
								slotReels[reel].GetReelSymbol(row) == GetWild2xSymbol())
							{
								slotReels[reel].SetSymbolToAnimate(row);
							}
						}
					}
					else if (currentLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{
						for (int i = 0; i < currentLine.symbolsOfInterest.Size(); i++)
						{
							pos = (SlotSymbolPosition)currentLine.symbolsOfInterest[i];
							
							slotReels[pos.reel].SetSymbolToAnimate(pos.row);
						}									
					}
				}
			}
		}

		// Helper method for dashboard information rendering (down below)
		public override void RenderCreditAndBetInformation()
		{
			base.RenderCreditAndBetInformation ();
			PhantomRect winDrawRect;
			
			if (!bShowFreeSpinsReelPlate)
			{
				betText.SetAnchorPosition(new PhantomPoint(0.5949219f, 0.80833334f));
				creditsText.SetAnchorPosition(new PhantomPoint(0.4675781f, 0.81527776f));
				winText.SetAnchorPosition(new PhantomPoint(0.7453125f, 0.79097223f));
				winDrawRect = winAnimDrawRect;
			}
			else
			{
				creditsText.SetAnchorPosition(new PhantomPoint(0.41328126f, 0.80277777f));
				betText.SetAnchorPosition(new PhantomPoint(0.55625f, 0.80138886f));
				winText.SetAnchorPosition(new PhantomPoint(0.67929685f, 0.7907778f));
				winDrawRect = winAnimDrawRect;
			}
						
			//Retail codes
			if (CONFIG_UseRetailDashBoardInformationText)
			{	
				creditsText.SetText(PhantomSlotUtil.GetCreditsString(this.m_iCredits, this.m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine));
				creditsText.Draw ();
				
				RenderTransform renderSetting = new RenderTransform();
				renderSetting.xScale = 0.8f;
				
				betText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				betText.Draw (renderSetting);
			}
			
			if (bShowFreeSpinsReelPlate)
			{
	            freeSpinsRemainingText.SetText(this.m_iNumberOfFreeSpins.ToString());
	            freeSpinsRemainingText.Draw();
			}
			//RETAIL LOGIC
			
			if (CONFIG_UseRetailDashBoardInformationText)
			{
				// Update our Win Animation
				if (this.bShowingWinAnimation)
				{
					// Win animation frames advance every 77 ms and wrap after 13 frames. During
					// the first loop each frame fades in by frame / 12, so frame 6 draws at half
					// opacity.
					if (PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 77.0f)
					{
						if (++currentWinAnimFrame >= SEA_TALES_SYMBOL_WILD)
						{
							currentWinAnimFrame = 0;
							
							bWinAnimFirstLoop = false;
						}
						
						lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
					}
					
					if (bWinAnimFirstLoop)
					{
						RenderTransform tempTransform = new RenderTransform();
						tempTransform.color.a = currentWinAnimFrame/12.0f;
						
						torvovanAtlas.Draw(winDrawRect, winAnimUVRects[currentWinAnimFrame], tempTransform);			
					}
					else
					{
						torvovanAtlas.Draw(winDrawRect, winAnimUVRects[currentWinAnimFrame]);	
					}
					
				}
				
				string winAmount;

				// With a carried-in offset, the meter shows the offset alone outside free spins,
				// or the offset plus free-spin wins inside them. Without one, it shows the current
				// win or the free-spin total.
				if (!bHasFreeSpinWinOffset)
				{
					if (!m_bDoingFreeSpins)
					{
						winAmount = PhantomSlotUtil.GetCreditsString(m_iWinAmount, this.m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
					}
					else
					{
						winAmount = PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, this.m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
					}
				}
					else if (!m_bDoingFreeSpins)
				{
					winAmount = PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset, this.m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
				}
				else
				{
					winAmount = PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset + m_i64FreeSpinWinAmount, this.m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
				}

				winText.SetFont(winMeter5x4SmallFont);
				// Short amounts get bigger type: "250" uses the large font, "1250" the medium, and
				// "1,250" (five characters) the small.
				if (winAmount.Length <= 3)
				{
					winText.SetFont(winMeter5x4LargeFont);
				}
				else if (winAmount.Length <= 4)
				{
					winText.SetFont(winMeter5x4MediumFont);
				}
				
				winText.SetText(winAmount);
				winText.Draw();
			}
		}
		
		/// <summary>
		/// Adds 1500 ms to each reel's stop time while anticipation is active.
		/// </summary>
		public override float GetNorvaTixDuration (int reel)
		{
			float timeToStopReel = base.GetNorvaTixDuration (reel);
			
			if (bDoingAnticipation)
			{
				timeToStopReel += 1500.0f;
			}
			
			return timeToStopReel;
		}
		
		/// <summary>
		/// After the base text, picks the message by priority: the current line's text during
		/// payouts, "BONUS!" on triggers, "Good Luck!" while base reels spin, and "Bonus Reels In
		/// Play" otherwise during free spins. In free spins the message sits slightly right of
		/// centre.
		/// </summary>
		public override void RenderDashboardInformationText ()
		{
			base.RenderDashboardInformationText ();
			
			//Rendering the Little Phantom Messages
			
			if (!bShowFreeSpinsReelPlate && TORVOVANFiveReelSlotGame.drawDenom)
			{
				if (CONFIG_UseRetailDashBoardInformationText)
				{
					if (TORVOVANFiveReelSlotGame.denomFixedAtOneCent)
					{
						largeOneCent.DrawMid(0.33046874f, 0.77708334f, null);	
					}
					else
					{
						int iLoop;
						for (iLoop = 0; iLoop < 17; iLoop++)
						{
							if (this.m_eCurrentDenomination == this.denomValues[iLoop])
							{
								break;
							}
						}
					}
				}
			}
			
			if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
			{
				SetMessageText (currentWinningLines[m_iCurrentWinningLineIndex].text, currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
			}
			else if (this.m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				SetMessageText ("BONUS!", new PhantomColor (1.0f, 1.0f, 1.0f, 1.0f));	
			}
			else if (this.m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
				SetMessageText ("BONUS!", new PhantomColor (1.0f, 1.0f, 1.0f, 1.0f));	
			}
			else if (this.m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
			{
				SetMessageText ("Good Luck!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));	
			}
			else if (this.m_bDoingFreeSpins)
			{
				SetMessageText ("Bonus Reels In Play", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));	
			}
			else
			{
				SetMessageText (string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));	
			}
			
			//If we want a smaller, different center region for messages during bonus.
			//Hacked for Sea Tales, which uses both the retail and non-retail message regions
			
			if (this.m_bDoingFreeSpins)
			{
				SetMessagePosition( 0.515f, 0.755f);	
			}
			else
			{
				SetMessagePosition( 0.5f, 0.755f);	
			}
			
			torvovanMessageStrokeText.Draw();
	        torvovanMessageCenterText.Draw();
		}
		
		/// <summary>
		/// For 120 credits this produces "Bonus Pay 120".
		/// </summary>
		public override string GetFreeSpinsPaidText(long credits)
		{
			return "Bonus Pay " + credits;
		}
		
		/// <summary>
		/// Each bet-change check blocks changes during free spins or while any task is queued.
		/// Otherwise it waits for the count-up and spin to finish.
		/// </summary>
		public override bool OkToFireBetOneCredit()
		{
			if (this.m_bDoingFreeSpins || this.GetRelevantTaskQueue().Size() > 0)
			{
				return false;
			}
			return this.IsCountupAndSpinCompleted();
		}
		
		public override bool OkToFireBetOneLessCredit()
		{
			if (this.m_bDoingFreeSpins || this.GetRelevantTaskQueue().Size() > 0)
			{
				return false;
			}
			
			return this.IsCountupAndSpinCompleted();
		}
		
		public override bool OkToFireBetOnePayline()
		{
			if (this.m_bDoingFreeSpins || this.GetRelevantTaskQueue().Size() > 0)
			{
				return false;
			}
			
			return this.IsCountupAndSpinCompleted();
		}
		
		public override bool OkToFireBetOneLessPayline()
		{
			if (this.m_bDoingFreeSpins || this.GetRelevantTaskQueue().Size() > 0)
			{
				return false;
			}
			
			return this.IsCountupAndSpinCompleted();
		}
		
		/// <summary>
		/// Draws overlays over the reels: anticipation on the middle row of the anticipated reel,
		/// the five-of-a-kind sprite, the big win with coin spray, the play-button particles and
		/// the upgrade caption. Payout music fades in once, 7000 ms into a big win.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay ();

	        if (this.bDoingAnticipation)
	        {
	            this.anticipationAnimatingTileMap.Update();
	            this.anticipationAnimatingTileMap.DrawMid(new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(this.anticipationReel, 2, m_eSlotType).x - 0.00234375f,
			                                                               SlotUtilityFunctions.GetSymbolMidPosition(this.anticipationReel, 2, m_eSlotType).y - 0.0013888889f),
	                                                  null);
	        }

	        this.fiveOfAKindSprite.Draw();
			
			if (bShowingBigWin)
			{
                string creditsStr		= PhantomSlotUtil.GetCreditsString(m_iWinAmount, this.m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);

				bigWinDrawable.Draw(bigWinDrawRect);
				
                this.bigWinText.SetText(creditsStr);
                this.bigWinText.Draw();

				pCoinSpray.Update ();
				pCoinSpray.Draw ();
                
                if (bigWinSoundDone == false && (PhantomUtil.PhantomGetTimeMS() - bigWinTimer >= 7000))
                {
                    bigWinSoundDone = true;
					this.payoutMusic.SetFadeIn (500.0f);
                }
			}
		

	        this.playButtonParticleSprite.Update();
	        this.playButtonParticleSprite.Draw();
			
			ps_fiveKindUpgradeText.Update ();
			ps_fiveKindUpgradeText.Draw ();
			

			BonusIntroORCH.Update();
		}
		
		/// <summary>
		/// Computes line and scatter pays, then chooses the presentation. Outside insta mode, a win
		/// above 25 times the total bet (1000 at 1 per line on 40 lines) is a big win. Failing
		/// that, a normal five-symbol line may start the five-of-a-kind display instead of the
		/// plain count-up. Insta mode always just counts up.
		/// </summary>
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
		{
	        this.m_bPaidOutThisSpin = true;
    		this.m_bDoingSkillStop = false;
			// do payouts
			if(bDoPaylinePayouts)
			{
				// just get win amount
				DoPaylinePayouts();
			}
			
			if(bDoScatterPayouts)
			{
				SetScatterPayout();
			}
			
			bool bFoundFiveOfAKind = false;		
			
			if (!bInstaSpinsEnabled)
			{
				if(this.GetTotalWinAmount() > 25 * m_iBetPerLine * m_iPaylinesBetCount)
				{
					this.bShowingBigWin = true;
					
					this.bigWinSound.Play(); 
					
					bigWinTimer = PhantomUtil.PhantomGetTimeMS();
					bigWinSoundDone = false;            
					
					if (m_bDoingFreeSpins == true)
					{    
						this.StopFreeSpinMusic();
					}       
					
					//Call it up!        
					pCoinSpray.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				}
				else
				{   // looking for 5 of a kind hit.
					for(int i = 0; i < currentWinningLines.Size(); i++)
					{
						// Only the first normal five-symbol line is checked; NeedToShowFiveOfAKind
						// decides whether to show it.
						if (currentWinningLines[i].winningLineType == 0 && currentWinningLines[i].winningSymbolCount == 5)
						{
							bFoundFiveOfAKind = this.NeedToShowFiveOfAKind();
							break;
						}	
					}       
				}


				if(this.GetTotalWinAmount() > 0 || currentWinningLines.Size() > 0)
				{
					m_iCurrentWinningLineIndex = 0;
					SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(this.currentWinningLines, this.m_iCurrentWinningLineIndex, false));
				}
				
				//Normal Countup
				if(!bFoundFiveOfAKind)
				{
					StartCountup();
				}
				//Five of a Kind Sauce
				else
				{       
					// The five-of-a-kind path skips the count-up here, starts on the first line,
					// and restarts line cycling and symbol animation from it.
					StartFiveOfAKindAnim();	
					m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
					m_iCurrentWinningLineIndex = 0;
					m_bShownAllWinningPaylines = false;
					
					m_bChangedPaylines = true;
					this.m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
					paylineRenderer.SetLastPaylineChangedTime();
					
					SetAllWinningSymbolsToAnimate();
					RestartSymbolAnimations();
					
					PlayWinningSymbolSound();        
				}
			}
			else
			{
				StartCountup();
			}
		}
		
		public override void PreSpinCleanUp()
		{
			base.PreSpinCleanUp ();
		}
		
		public override int GetFreeSpinValue()
		{
			return SEA_TALES_BONUS_FREE_SPIN;
		}
		
		/// <summary>
		/// On the reel screen in retail mode, updates the dashboard buttons. It then routes clicks
		/// by screen: nothing extra for bonus screens, page navigation for paycharts, and a repeat
		/// bet on mouse-up during free spins unless paused. Keyboard shortcuts and the free-spin
		/// click-to-start are handled last.
		/// </summary>
		public override void HandleInput()
		{
       		if (m_eRenderState == RenderStates.SHOWING_REELS && CONFIG_UseRetailDashBoardInformationText)
	        {
	            collectButton.Update();
				
				linesPlayedPlusButton.Update ();
				creditsPerLinePlusButton.Update ();
				torvovanMaxBetButton.Update ();
	            if (TORVOVANFiveReelSlotGame.drawDenom && !TORVOVANFiveReelSlotGame.denomFixedAtOneCent)
				{
					torvovanRepeatBetButton.Update();	
				}
	            torvovanPlayButton.Update();
				pbHelpScreenButton.Update ();
				pbChangeDenomButton.Update ();
				
				pbDecreaseBetButton.Update ();
				pbIncreaseBetButton.Update ();
				linesPlayedMinusButton.Update ();
				creditsPerLineMinusButton.Update ();
				if (FiveReelSlotGame.CONFIG_allowCashCreditsToggle)
				{
					winAreaCreditsOrCashToggleButton.Update();
				}
	        }

	        PhantomPoint mousePos = PhantomUtil.GetCurrentMouseCoord();

	        // FireAction.  All logic is handled in RecieveAction.
	        this.HandleCheatInput();
            if (m_eRenderState == RenderStates.SHOWING_BONUS)
            {
                this.HandleBonusInput();
            }
            else if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
				if (Input.GetMouseButtonUp(0))
				{
		            if (PhantomUtil.IsPointInRect(mousePos, nextPaychartRect))
		            {
		                this.FireAction(SlotActions.SHOW_NEXT_PAYCHART);
		            }
		            else if (PhantomUtil.IsPointInRect(mousePos, previousPaychartRect))
		            {
		                this.FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
		            }
		            else if (PhantomUtil.IsPointInRect(mousePos, closePaychartRect))
		            {
		                this.FireAction(SlotActions.CLOSE_PAYCHARTS);
		            }
				}
            }
	        else if(m_bDoingFreeSpins)
	        {
				if (Input.GetMouseButtonUp(0))
				{
					if (!CheatWindow.IsPausedBetweenFreeSpins())
					{
		            	FireAction(SlotActions.PLAY_REPEAT_BET);
					}
				}
	        }
	        
			if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				// Hit tests for the paychart buttons run in the help sub-region when one is set.
				// The saved region is restored afterwards so later drawing uses the full area.
				PhantomRect savedDrawRect = DrawUtils.GetDrawRegionRect();
				
				// Save off the original size and set the draw
				// region to the size of the help screen
				if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
				{
					DrawUtils.SetDrawRegion (TORVOVANFiveReelSlotGame.helpScreenSubRegion);
				}
				mousePos = PhantomUtil.GetCurrentMouseCoord();
				
				if (paychartPrevButtonRect.Contains(mousePos))
				{
					if (Input.GetMouseButtonUp(0))
					{
						this.FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
					}
				}
				else if (paychartReturnButtonRect.Contains(mousePos))
				{
					if (Input.GetMouseButtonUp(0))
					{
						this.FireAction(SlotActions.CLOSE_PAYCHARTS);
					}
				}
				else if (paychartNextButtonRect.Contains(mousePos))
				{
		            if (Input.GetMouseButtonUp(0))
		            {
		                this.FireAction(SlotActions.SHOW_NEXT_PAYCHART);
		            }
				}
				
				if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
				{
					DrawUtils.SetDrawRegion (savedDrawRect);
				}
			}
			
			//FireAction states.  All logic here is handled in RecieveAction.
			//We fire these actions for the keyboard shortcuts.
	        if(Input.GetKeyUp(KeyCode.M))
	        {
	            FireAction(SlotActions.MAX_BET);
	        }
			
			//The Page Changes when in Pay Charts, so pass back here.
	        if(m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
	        {
	            // Comma steps back one page, and on the first page closes the charts.
	            if(Input.GetKeyUp(KeyCode.Comma))
	            {
					if (this.m_iCurrentPaychartIndex != 0)
					{
						FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
					}
					else
					{
						FireAction(SlotActions.CLOSE_PAYCHARTS);
					}
	            }
	            if(Input.GetKeyUp(KeyCode.Period))
	            {
	                FireAction(SlotActions.SHOW_NEXT_PAYCHART);
	            }
	        }
			
			// Click-to-start only works for the free-spin bonus while clickable, which requires
			// half-scale reels. Mouse-up hides the award overlay, flips the reels, scales them
			// back to full size, and swaps the intro music for the free-spin loop.
			if(GetCurrentBonusID() == GetFreeSpinValue() && this.clickable && this.clickable)
			{
				if(Input.GetMouseButtonDown(0))
				{
					StartButton.Play();
				}
				
				if(Input.GetMouseButtonUp(0))
	            {
	                psClickToStartButtonHover.SetFadeLevel(0.0f);
	                psClickToStartButtonBasic.SetFadeLevel(0.0f);
	                psClickToStartButtonClick.SetFadeLevel(0.0f);
	                psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(0.0f);
	                psFreeSpinsAwarded.SetFadeLevel(0.0f);
		                
	                clickable = false;
					FlipReels();
					ScaleReels(1.0f, 1.0f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
					
	                BonusIntroORCH.SetFadeOut(250f);
	                StartFreeSpinMusic();
	            }
			}
	    }
		
		
		/// <summary>
		/// Fills each reel slot with a game-specific reel object that holds a reference to this
		/// game.
		/// </summary>
		public override void InitReels()
		{
			for(int i = 0; i < m_iNumberOfReels; i++)
			{
				this.slotReels[i] = new SeaTalesSlotReel(i, 0, this);
			}
		}
		
		/// <summary>
		/// Base reel setup runs first, then the math model fills the reel strips with base-game
		/// data. The free-spin version does the same with free-spin data.
		/// </summary>
		private void SetReelProbs()
		{
			base.InitReelProbs ();

			mathModel.InitReelProbs(slotReels);
		}

		private void SetFreeSpinReelProbs()
		{
			base.InitFreeSpinReelProbs ();

			mathModel.InitFreeSpinReelProbs(slotReels);
		}
		
		/// <summary>
		/// Picks a random stop on each reel from 0 up to its stop count, minus one.
		/// </summary>
		private void RandomizeReelPositions()
		{
			for (int reelIndex = 0; reelIndex < m_iNumberOfReels; reelIndex++)
			{
				// The upper bound of Range(0, n) is exclusive, so the position stays below the stop count.
				this.slotReels[reelIndex].SetReelPosition(UnityEngine.Random.Range(0, this.slotReels[reelIndex].GetNumberOfStops()));
			}
		}
		
		/// <summary>
		/// Loads strips, then randomizes positions, since the stop count depends on the loaded
		/// strip. The free-spin variant below follows the same order.
		/// </summary>
		public override void InitReelProbs()
		{
			SetReelProbs();
			RandomizeReelPositions();
		}
		
		public override void InitFreeSpinReelProbs()
		{
			SetFreeSpinReelProbs();
			RandomizeReelPositions();
		}
		
		/// <summary>
		/// Points each animating symbol back at the same tile maps InitAnimatingTileMaps used,
		/// keeping the ID-to-tile-map pairing, including the second map for wilds.
		/// </summary>
		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus ();

			// Base game

			//bonus
			animatingSymbols[SEA_TALES_SYMBOL_BONUS].SetPhantomTileMap (m_pSymbolBasicAnim, null);

			//wild
			animatingSymbols[SEA_TALES_SYMBOL_WILD].SetPhantomTileMap(m_pSymbolBasicAnim, m_pSymbolBasicAnim);
			animatingSymbols[SEA_TALES_SYMBOL_WILD2X].SetPhantomTileMap(m_pSymbolBasicAnim, m_pSymbolBasicAnim);

			//H1  Dolphins (2nd highest symbol)
			animatingSymbols[SEA_TALES_SYMBOL_H1_DOLPHINS].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_H2_MERMAID].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_H3_SHIP].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_M1_CHEST].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_M2_VASE].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_M3_COINS].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_M4_NECKLACE].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_L1_SPADE].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_L2_DIAMOND].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_L3_CLUB].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_L4_HEART].SetPhantomTileMap (m_pSymbolBasicAnim, null);

			// Bonus Game
			animatingSymbols[SEA_TALES_SYMBOL_FS_WILD].SetPhantomTileMap (m_pSymbolBasicAnim, m_pSymbolBasicAnim);
			animatingSymbols[SEA_TALES_SYMBOL_FS_WILD2X].SetPhantomTileMap (m_pSymbolBasicAnim, m_pSymbolBasicAnim);
			
			animatingSymbols[SEA_TALES_SYMBOL_FS_H1_DOLPHINS].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_FS_H2_MERMAID].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_FS_H3_SHIP].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_FS_M1_CHEST].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_FS_M2_VASE].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_FS_M3_COINS].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_FS_M4_NECKLACE].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_FS_L1_SPADE].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_FS_L2_DIAMOND].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_FS_L3_CLUB].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_FS_L4_HEART].SetPhantomTileMap (m_pSymbolBasicAnim,
			                                                                 null);
			
			//Blanks
			animatingSymbols[SEA_TALES_SYMBOL_BLANK].SetPhantomTileMap (m_pSymbolBasicAnim, null);
			animatingSymbols[SEA_TALES_SYMBOL_FS_BLANK].SetPhantomTileMap (m_pSymbolBasicAnim, null);
		}
		
		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus ();
		}
		
		/// <summary>
		/// Rebinds the reel strip, bonus, upgrade-tile, particle and caption sprites to the same
		/// textures, tile maps and particle systems they were built with.
		/// </summary>
		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus ();

			psReelStrips.SetPhantomTexture(ptReelStrips);
			
			//TileMaps
			for(int i = 0; i < 5; i++)
			{
				for(int j = 0; j < 6; j++)
				{
					psBonusAnims[i,j].SetPhantomTileMap(this.BonusAnims);
					psBonusLandingAnims[i,j].SetPhantomTileMap(this.BonusAnims);					
				}
			}

			for(int i = 0; i < 5; i++)
			{
				for(int j = 0 ; j < 3; j++)
				{
					m_bonusTileSprite[i,j].SetPhantomTileMap(m_pSymbolBasicAnim);
					m_bonusRevealParticleSprite[i,j].SetParticleSystem(m_bonusRevealParticleSystem[i,j]);
				}
			}
			
			ps_fiveKindUpgradeText.SetPhantomTileMap(ptm_fiveKindUpgradeText);
			pSprDummyTimer.SetPhantomTileMap(ptm_fiveKindUpgradeText);
		}
		
		/// <summary>
		/// Also stops all 15 reveal particle systems alongside the base ones.
		/// </summary>
		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems ();
			
			for(int i = 0; i < 5; i++)
			{
				for(int j = 0 ; j < 3; j++)
				{
					m_bonusRevealParticleSystem[i,j].KillAll();
				}
			}
		}

		/// <summary>
		/// Flushes the game's bundle after the base textures.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures (fTime);

	        bundle.Flush();		
		}
		
		public override string GetSlotName()
		{
			return "Sea Tales";
		}

		// Math model specific to this game
		public abstract class SeaTalesMathClass : PhantomMathModel
		{
			public abstract void InitReelProbs(SlotReel[] slotReels);
			public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);
			public abstract void InitSymbolPays(int[,] symbolPays);
		}
	}
}
