/*
 * Runs one five-reel slot game on top of WMSGPlusDeluxeSlotGame. It loads art, sounds and tile-map
 * data from an asset bundle in a queued coroutine, builds textures, tile maps, sprites and buttons
 * from them, and leaves reel weights, pay tables and replacement counts to the model held in
 * mathModel. Three or more BONUS symbols queue a free-spins bonus before pays, and a winning line
 * that holds a SWILD queues a replicating-wild bonus after pays. In that bonus
 * DetermineReplicatedSpots picks target cells and UpdateBonus turns them into the winning symbol
 * one at a time behind buffalo, flare and blast animations. Free spins use their own symbol ids 15
 * to 25, their own reel strips and a payout multiplier of 2. The bonus, update and render
 * overrides share timing through animTime, sparkTime, transitionTimer and the action queue of
 * pSprite_Dummy, and share reel shrinking through xTransScale and yTransScale, so they must stay
 * in step.
 */
using System;
using UnityEngine;
using System.Collections;
using System.IO;

namespace RENNOTIA.Foundation.Slot.BuffaloSpirit
{
	/// <summary>
	/// Game class that overrides the base init, update, render and bonus hooks, in most cases
	/// calling the base version first and then adding its own symbols, assets and features.
	/// </summary>
	public class BuffaloSpiritSlotGame : WMSGPlusDeluxeSlotGame
	{
			//====================================================================================
		// Nested Classes for math models
		//====================================================================================
		public abstract class BuffaloSpiritMathClass :PhantomMathModel
		{
			public abstract void SetReelProbs(SlotReel []slotReels);
			public abstract void InitReelProbs(SlotReel []slotReels);
			public abstract void SetFreeSpinReelProbs(SlotReel []slotReels);
			public abstract void InitFreeSpinReelProbs(SlotReel []slotReels);
			public abstract void InitSymbolPays(int[,] symbolPays);
			public abstract int GetNumberOfReplacementSymbols(int nEligiblePositions, bool bDoingFreeSpins);
		}
		
		/// <summary>
		/// Passed with the bundle file name to PhantomAssetBundle.Init in InitAssetBundles.
		/// </summary>
		public static int BuffaloSpiritBundleVersion = 1;

		//====================================================================================
		// Game Specific State variables
		//====================================================================================
		public  BuffaloSpiritMathClass mathModel;
		

		
		protected const int BUFFALO_SPIRIT_INITIAL_STATE = 0;
		
		/// <summary>
		/// Reset to BUFFALO_SPIRIT_INITIAL_STATE each time InitPreAssetVariables runs.
		/// </summary>
		protected int m_eSubGameState;

		//====================================================================================
		// Definition of symbol types for the BuffaloSpirit slot game
		//====================================================================================
		public const int BUFFALO_SPIRIT_SYMBOL_WILD			= 0;
		/// <summary>
		/// Base-game symbol ids 0 to 14, counted by BASE_SYMBOL_COUNT. They index animatingSymbols
		/// and iSymbolRank directly, so their values must stay dense and below
		/// BUFFALO_SPIRIT_SYMBOL_MAX_SYMBOL_ENUM.
		/// </summary>
		public const int BUFFALO_SPIRIT_SYMBOL_SWILD		= 1;
		public const int BUFFALO_SPIRIT_SYMBOL_COYOTE		= 2;
		public const int BUFFALO_SPIRIT_SYMBOL_OWL			= 3;
		public const int BUFFALO_SPIRIT_SYMBOL_EAGLE		= 4;
		public const int BUFFALO_SPIRIT_SYMBOL_LIZARD		= 5;
		public const int BUFFALO_SPIRIT_SYMBOL_SNAKE		= 6;
		public const int BUFFALO_SPIRIT_SYMBOL_CACTUS		= 7;
		public const int BUFFALO_SPIRIT_SYMBOL_FLOWER		= 8;
		public const int BUFFALO_SPIRIT_SYMBOL_SPADE		= 9;
		public const int BUFFALO_SPIRIT_SYMBOL_DIAMOND		= 10;
		public const int BUFFALO_SPIRIT_SYMBOL_CLUBS		= 11;
		public const int BUFFALO_SPIRIT_SYMBOL_HEART		= 12;
		public const int BUFFALO_SPIRIT_SYMBOL_MYSTERY		= 13;
		public const int BUFFALO_SPIRIT_SYMBOL_BONUS		= 14;
		public const int BASE_SYMBOL_COUNT					= 15;


		/// <summary>
		/// Free-spin variants are numbered after the base set so both sets share one
		/// animatingSymbols array. Each one equals its base id plus 13, for example COYOTE 2
		/// becomes FS_COYOTE 15 and HEART 12 becomes FS_HEART 25.
		/// </summary>
		public const int BUFFALO_SPIRIT_SYMBOL_FS_COYOTE	= 15;
		public const int BUFFALO_SPIRIT_SYMBOL_FS_OWL		= 16;
		public const int BUFFALO_SPIRIT_SYMBOL_FS_EAGLE		= 17;
		public const int BUFFALO_SPIRIT_SYMBOL_FS_LIZARD	= 18;
		public const int BUFFALO_SPIRIT_SYMBOL_FS_SNAKE		= 19;
		public const int BUFFALO_SPIRIT_SYMBOL_FS_CACTUS	= 20;
		public const int BUFFALO_SPIRIT_SYMBOL_FS_FLOWER	= 21;
		public const int BUFFALO_SPIRIT_SYMBOL_FS_SPADE		= 22;
		public const int BUFFALO_SPIRIT_SYMBOL_FS_DIAMOND	= 23;
		public const int BUFFALO_SPIRIT_SYMBOL_FS_CLUBS		= 24;
		public const int BUFFALO_SPIRIT_SYMBOL_FS_HEART		= 25;
		
		/// <summary>
		/// 15 − 4 = 11, which matches the eleven free-spin ids 15 to 25. GetSymbolCount returns
		/// this value while free spins run.
		/// </summary>
		public const int FREESPIN_SYMBOL_COUNT				= BASE_SYMBOL_COUNT - 4;
		/// <summary>
		/// 25 + 1 = 26, one past the highest id. It sizes animatingSymbols and serves as the
		/// "nothing chosen yet" value of repSymbolID, because no real symbol can equal it.
		/// </summary>
		public const int BUFFALO_SPIRIT_SYMBOL_MAX_SYMBOL_ENUM				= BUFFALO_SPIRIT_SYMBOL_FS_HEART+1;
		public const int BUFFALO_SPIRIT_NUMBER_OF_COUNTER_LOOPS				= 3;
		public const int BUFFALO_SPIRIT_NUMBER_OF_SMALL_PAY_SOUNDS			= 8;
		public const int BUFFALO_SPIRIT_NUMBER_OF_BONUS_TRIGGERS			= 3;
		public const int BUFFALO_SPIRIT_BONUS_REPLICATE_WILD				= 3;
		/// <summary>
		/// Bonus unique ids. 0 marks the free-spins bonus, used by GetBonusStatsName,
		/// GetFreeSpinValue, AddPrePayBonusRoundsToQueue and HandleInput. 1 marks the
		/// replicating-wild bonus queued in AddPostPayBonusRoundsToQueue and tested in InitBonus
		/// and UpdateBonus.
		/// </summary>
		public const int BUFFALO_SPIRIT_BONUS_DO_FREE_SPINS					= 0;
		public const int BUFFALO_SPIRIT_BONUS_REPLICATING_WILD				= 1;
		
		//====================================================================================
		// Textures Variables
		//====================================================================================
		protected PhantomAssetBundle bundle;
		
		protected Texture2D reelStrips;
		protected Texture2D freeSpinReelStrips;
		
		public PhantomTexture ptReelStrips;
		public PhantomTexture ptFreeSpinReelStrips;
		
		public PhantomSprite psReelStrips;
		public PhantomSprite psFreeSpinReelStrips;


		//====================================================================================
		// Audio Variables
		//====================================================================================
		protected bool keepSpinning;
		/// <summary>
		/// Time stamp taken in InitFreeSpinsTriggered. UpdateFreeSpinsTriggeredState waits 2562.5
		/// ms past it, or 10 ms under insta-spins, before showing the award.
		/// </summary>
		protected float transitionTimer;
		/// <summary>
		/// Filled in InitAllOtherAssets. HandleReelLandedEvent plays the entry at index "bonus
		/// symbols landed so far minus one", so a second landed BONUS plays index 1.
		/// </summary>
		protected PhantomSample[] buffaloSpirit_bonusLandSamples = new PhantomSample[5];
		
		protected PhantomSample BuffaloAnim;
		protected PhantomSample BuffaloSpiritsTune091009;
		protected PhantomSample BuffaloSpiritsTuneIntro;
		protected PhantomSample CymbalRoll;
		protected PhantomSample MysteryPrize;
		protected PhantomSample SphereLanding;
		protected PhantomSample TallyScreenBonusAmount;
		protected PhantomSample WildReelsShrink;
		protected PhantomSample WildTrigger;
		
		
		//====================================================================================
		// Sprite Variables
		//====================================================================================
		protected Texture2D BonusMountainAnimation1;
		protected Texture2D BonusMountainAnimation2;
		protected Texture2D BonusMountainAnimation3;
		protected Texture2D BonusHitAnimation;
		protected Texture2D BonusBuffaloAnimation1;
		protected Texture2D BonusBuffaloAnimation2;
		protected Texture2D BonusBuffaloAnimation3;
		protected Texture2D BonusBuffaloAnimation4;
		
		protected Texture2D WildBuffaloAnimation1;
		protected Texture2D WildBuffaloAnimation2;

		protected Texture2D MagicBlast;
		protected Texture2D WildFeature001;
		protected Texture2D WildFeature002;
		protected Texture2D torvovanAtlasTextureWide;
		
		protected PhantomTexture torvovanAtlasWide;
		
		public PhantomTexture ptBonusMountainAnimation1;
		public PhantomTexture ptBonusMountainAnimation2;
		public PhantomTexture ptBonusMountainAnimation3;
		public PhantomTexture ptBonusHitAnimation;
		
		public PhantomTexture ptBonusBuffaloAnimation1;
		public PhantomTexture ptBonusBuffaloAnimation2;
		public PhantomTexture ptBonusBuffaloAnimation3;
		public PhantomTexture ptBonusBuffaloAnimation4;
		
		public PhantomTexture ptWildBuffaloAnimation1;
		public PhantomTexture ptWildBuffaloAnimation2;

		public PhantomTexture ptFlareRays;
		public PhantomTexture ptMagicBlast;

		public PhantomTileMap ptmBonusMountain;
		public PhantomTileMap ptmBonusBuffalo;
		public PhantomTileMap ptmWildBuffalo;
		public PhantomTileMap ptmFlareRays;
		public PhantomTileMap ptmMagicBlast;
		public PhantomTileMap ptmWildFeature;
		
		
		public PhantomSprite psFlareRays;
		public PhantomSprite psMagicBlast;
		public PhantomSprite psWildFeature;
		/// <summary>
		/// One sprite per reel 0–4 and row 0–5, so each cell's animation runs on its own clock.
		/// They stay transparent except during the draw in RenderSymbolsLayer.
		/// </summary>
		public PhantomSprite[,] psBonusMountain = new PhantomSprite[5, 6];
		public PhantomSprite[,] psBonusBuffalo = new PhantomSprite[5, 6];
		public PhantomSprite[,] psWildBuffalo = new PhantomSprite[5, 6];
		/// <summary>
		/// Serves as a timer rather than a picture. Other methods queue dummy actions and sounds on
		/// it and test ActionsComplete, and RenderGameOverlay calls its Update every frame.
		/// </summary>
		protected PhantomSprite pSprite_Dummy;
		
		//====================================================================================
		// JSON Variables
		//====================================================================================
		private PhantomJSONData jsonData;
		
		//====================================================================================
		// Bonus Variables
		//====================================================================================
		private float animTime;
		/// <summary>
		/// Launch time of the current flare. The target cell takes the new symbol once 1875 ms (875
		/// + 1000) have passed since this value.
		/// </summary>
		private float sparkTime;
		/// <summary>
		/// Number of cells to convert. It comes from mathModel.GetNumberOfReplacementSymbols and is
		/// capped at 12 in DetermineReplicatedSpots.
		/// </summary>
		private int numRepSymbols;
		/// <summary>
		/// Index into repSymbols of the next target. When it equals numRepSymbols the conversion is
		/// finished and UpdateBonus checks payout status.
		/// </summary>
		private int currRepSymbol;
		/// <summary>
		/// Winning symbol that target cells are turned into. The value 26 means no SWILD line has
		/// been found yet.
		/// </summary>
		private int repSymbolID;
		/// <summary>
		/// Up to 15 (column, row) pairs, which is enough for every cell of five reels times rows 1
		/// to 3.
		/// </summary>
		private int[,] repSymbols = new int[15, 2];
		

		//====================================================================================
		// Animating TileMaps for Symbols
		//====================================================================================
		protected PhantomTileMap m_pSymbolAnims;
		
		/// <summary>
		/// Chooses which anchor layout RenderCreditAndBetInformation uses. When true it also
		/// suppresses the denomination drawing in RenderDashboardInformationText.
		/// </summary>
		protected bool bShowFreeSpinsReelPlate;
		protected Texture2D symbolsTexture;
		/// <summary>
		/// Guards the one-time award setup in UpdateFreeSpinsTriggeredState. That method clears it,
		/// and TransitionOutOfFreeSpins sets it again for the next trigger.
		/// </summary>
		protected bool once = true;
		
		#region Constructor
		//==============================================================================
		//
		//==============================================================================
		public BuffaloSpiritSlotGame()
			: base()
		{
		}
		
		//==============================================================================
		// Called to get the bonus stats name. 
		//==============================================================================
		public static string GetBonusStatsName(int iUniqueID)
		{
			// Only the free-spins id 0 has a stats name. The replicating-wild id 1 and any other
			// value fall through and return an empty string.
			switch (iUniqueID)
			{
			case BUFFALO_SPIRIT_BONUS_DO_FREE_SPINS:
				return "Free Spins";
			}

			return string.Empty;
		}
		#endregion

		#region Initialization functions.
		//==============================================================================
		//
		//==============================================================================
		public override void Awake()
		{
			base.Awake();
		}
		
		//==============================================================================
		//
		//==============================================================================
		public override void Init()
		{
			// InitSymbolPays fills symbolPays through mathModel. InitReels must create slotReels
			// before InitReelProbs passes them to mathModel, and SetSavedReels and InitBonusCoords
			// run after both.
			base.Init();
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			SetSavedReels();
			InitBonusCoords();
		}
		
		//==============================================================================
		//
		//==============================================================================
		protected override void InitRevInfo()
		{
			// Stores the keyword string that GetLastRevInfo reads, and that result is then logged
			// at TRIVIAL level.
			revKeywordSubstitionIdString = "$Id: BuffaloSpiritSlotGame.cs 22195 2014-01-30 17:28:28Z devuser $:";
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}
		
		//==============================================================================
		// Plays a number of spins and builds a payback summary.
		//==============================================================================
		private void SimulateGame(int nGames)
		{
			// Forces 1 credit on each of 30 lines, so every simulated game costs 30 credits. These
			// assignments overwrite the live bet fields.
			m_iBetPerLine = 1;
			m_iPaylinesBetCount = 30;
			
			// Buckets 0 to 29 collect line wins by payline index, and bucket 30 collects the flat
			// bonus value.
			int payoutBuckets = 31;
			long[] payouts = new long[payoutBuckets];
			// Each triggered bonus counts as 27 times the total bet: 27 × 30 × 1 = 810 credits.
			long bonusValue = 27 * m_iPaylinesBetCount * m_iBetPerLine;
			int bonusRounds = 0;
			
			PhantomArrayList<WinningLineInfo> wins = new PhantomArrayList<WinningLineInfo>();
			wins.Clear();
			
			for (int i = 0; i < payoutBuckets; i++)
			{
				payouts[i] = 0;
			}
			
			for (int game = 0; game < nGames; game++)
			{
				// Each simulated game starts by handing the reels to mathModel again through
				// InitReelProbs. The BONUS count is read here, before any replacement changes the
				// reels.
				InitReelProbs();
				int numBonusSymbols = GetTotalNumberOfSymbolsOnReels(BUFFALO_SPIRIT_SYMBOL_BONUS);
				wins = GetWinningPaylines();
				// 26 means "no SWILD line". The loop keeps the lowest winning symbol id among
				// lines that hold a SWILD, so lines won by OWL (3) and SNAKE (6) give 3.
				repSymbolID = BUFFALO_SPIRIT_SYMBOL_MAX_SYMBOL_ENUM;
				
				for (int i = 0; i < wins.Size(); i++)
				{
					payouts[wins[i].paylineIndex] += wins[i].creditsWon;
					if (IsSymbolTypeOnWinningPayline(BUFFALO_SPIRIT_SYMBOL_SWILD, wins[i]) && repSymbolID > wins[i].GetWinningSymbol())
					{
						repSymbolID = wins[i].GetWinningSymbol();
					}
				}
				
				if (repSymbolID != BUFFALO_SPIRIT_SYMBOL_MAX_SYMBOL_ENUM)
				{
					int symbol = -1;
					int eligiblePositions = 0;
					
					// Counts cells in rows 1 to 3 of the five reels that are not the chosen
					// symbol, WILD or SWILD. The count ranges from 0 to 15 and is passed to the
					// model as the eligible total.
					for (int col = 0; col < 5; col++)
					{
						for (int row = 1; row <= 3; row++)
						{
							symbol = GetSymbolImageIndex(col, row);
							if (symbol != repSymbolID && symbol != GetWildSymbol() && symbol != BUFFALO_SPIRIT_SYMBOL_SWILD)
							{
								eligiblePositions++;
							}
						}
					}
					
					// Passes false because the simulation models only the base game.
					numRepSymbols = mathModel.GetNumberOfReplacementSymbols(eligiblePositions, false);
					
					// Each pass draws random cells until it finds an eligible one. A converted
					// cell now holds repSymbolID and is rejected, so every conversion lands on a
					// different cell.
					for (int n = 0; n < numRepSymbols; n++)
					{
						// UnityEngine.Random.Range with int arguments excludes the upper bound, so
						// columns come from 0–4 and rows from 1–3.
						int col = UnityEngine.Random.Range(0, 5);
						int row = UnityEngine.Random.Range(1, 4);
						symbol = GetSymbolImageIndex(col, row);
						
						while (symbol == repSymbolID || symbol == GetWildSymbol() || symbol == BUFFALO_SPIRIT_SYMBOL_SWILD)
						{
							col = UnityEngine.Random.Range(0, 5);
							row = UnityEngine.Random.Range(1, 4);
							symbol = GetSymbolImageIndex(col, row);
						}
						
						slotReels[col].SetSymbolType(row, repSymbolID);
					}
					
					// The converted board is evaluated again and its wins are added on top of the
					// wins counted before conversion.
					wins.Clear();
					wins = GetWinningPaylines();
					repSymbolID = BUFFALO_SPIRIT_SYMBOL_MAX_SYMBOL_ENUM;
					
					for (int i = 0; i < wins.Size(); i++)
					{
						payouts[wins[i].paylineIndex] += wins[i].creditsWon;
					}
				}
				
				// The bonus decision uses the count taken before conversion. Three or more BONUS
				// symbols add one round and 810 credits to bucket 30.
				if (numBonusSymbols >= 3)
				{
					bonusRounds++;
					payouts[30] += bonusValue;
				}
			}
			
			long lineWins = 0;
			for (int i = 0; i < 30; i++)
			{
				lineWins += payouts[i];
			}
			long bonusWins = payouts[30];
			
			// Cost is 30 credits per game. For example, 1,000 games with 25,000 in line wins and
			// 10 bonuses (8,100) give 33,100 / 30,000 × 100 ≈ 110.3%.
			int totalBet = nGames * 30;
			float payback = (float)(lineWins + bonusWins) / (float)totalBet * 100f;
			// The bonus share uses the same total bet, so in the example above 8,100 / 30,000 ×
			// 100 = 27%.
			float bonusPayback = (float)bonusWins / (float)totalBet * 100f;
			
			string spinSummary = "{Spins: " + nGames.ToString() + " Payback %: " + payback.ToString() + " " + (lineWins + bonusWins).ToString() + "/" + (nGames * 30).ToString();
			spinSummary += "}";
			string bonusSummary = "{  Bonus Rounds: " + bonusRounds.ToString() + "  Bonus Win Amount: " + bonusWins.ToString() + " Bonus Value: " + bonusPayback.ToString() + "%";
			bonusSummary += "}";
			
			string results = spinSummary + Environment.NewLine + bonusSummary;
			results = "Spin results after " + nGames.ToString() + " spins are: " + Environment.NewLine + results + Environment.NewLine + Environment.NewLine;
		}
		
		//==============================================================================
		//
		//==============================================================================
		public override void InitPostAssetVariables()
		{
			
			base.InitPostAssetVariables();
			
			// Shifts every denomination rect 13/640 of the screen width left and 17/720 of the
			// height down. This runs after base.InitPostAssetVariables, so it adjusts the values
			// the base just set.
			for(int i = 0; i < denomDrawRects.Length; i++)
			{
				denomDrawRects[i].x -= 13.0f*(1.0f/640.0f);
				denomDrawRects[i].y += 17.0f*(1.0f/720);
			}
		}
		
		
		
		//==============================================================================
		// 
		//==============================================================================
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			m_eSubGameState = BUFFALO_SPIRIT_INITIAL_STATE;
			
			// 26 animating entries cover both the base and the free-spin symbol ids.
			animatingSymbolCount = BUFFALO_SPIRIT_SYMBOL_MAX_SYMBOL_ENUM;
			
			// 30 paylines and 5 paycharts. The five paycharts match HelpScreen1 to HelpScreen5 and
			// indices 0 to 4 in RenderPaycharts.
			m_iNumberOfPaylines = 30;
			m_iNumberOfPaycharts = 5;
			
			m_iPaylinesBetCount = 30;
			m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;

			m_bDoingFreeSpins = false;
			
			m_iNumberOfSmallPaySounds = BUFFALO_SPIRIT_NUMBER_OF_SMALL_PAY_SOUNDS;
			m_iNumberOfNormalPayCounterLoops = BUFFALO_SPIRIT_NUMBER_OF_COUNTER_LOOPS;
			
			// Seeds all 15 (column, row) pairs before any bonus. DetermineReplicatedSpots
			// overwrites the leading entries with real targets before UpdateBonus reads them.
			repSymbols[0, 0] = 0;
			repSymbols[0, 1] = 2;
			repSymbols[1, 0] = 1;
			repSymbols[1, 1] = 3;
			repSymbols[2, 0] = 4;
			repSymbols[2, 1] = 2;
			repSymbols[3, 0] = 5;
			repSymbols[3, 1] = 1;
			repSymbols[4, 0] = 1;
			repSymbols[4, 1] = 3;
			repSymbols[5, 0] = 4;
			repSymbols[5, 1] = 2;
			repSymbols[6, 0] = 5;
			repSymbols[6, 1] = 1;
			repSymbols[7, 0] = 0;
			repSymbols[7, 1] = 2;
			repSymbols[8, 0] = 1;
			repSymbols[8, 1] = 3;
			repSymbols[9, 0] = 4;
			repSymbols[9, 1] = 2;
			repSymbols[10, 0] = 5;
			repSymbols[10, 1] = 1;
			repSymbols[11, 0] = 1;
			repSymbols[11, 1] = 3;
			repSymbols[12, 0] = 4;
			repSymbols[12, 1] = 2;
			repSymbols[13, 0] = 5;
			repSymbols[13, 1] = 1;
			repSymbols[14, 0] = 4;
			repSymbols[14, 1] = 2;
		}
		
		//==============================================================================
		// Must create a concrete math model for each game, unfortunately.
		//==============================================================================
		public override void InitMathModel()
		{
			// Table handed to mathModel.SetSymbolImageIndices. Each assigned slot pairs an index
			// with one of this class's symbol ids, for example slot 143 holds FS_COYOTE (15).
			// Slots that are not assigned keep the array default of 0.
			int[] baseMap = new int[248];		
			
			
			baseMap[0] = BUFFALO_SPIRIT_SYMBOL_WILD;
			baseMap[8] = BUFFALO_SPIRIT_SYMBOL_COYOTE;
			baseMap[9] = BUFFALO_SPIRIT_SYMBOL_OWL;
			baseMap[10] = BUFFALO_SPIRIT_SYMBOL_EAGLE;
			baseMap[11] = BUFFALO_SPIRIT_SYMBOL_LIZARD;
			baseMap[12] = BUFFALO_SPIRIT_SYMBOL_SNAKE;
			baseMap[13] = BUFFALO_SPIRIT_SYMBOL_CACTUS;
			baseMap[14] = BUFFALO_SPIRIT_SYMBOL_FLOWER;
			baseMap[15] = BUFFALO_SPIRIT_SYMBOL_SPADE;
			baseMap[16] = BUFFALO_SPIRIT_SYMBOL_DIAMOND;
			baseMap[17] = BUFFALO_SPIRIT_SYMBOL_CLUBS;
			baseMap[18] = BUFFALO_SPIRIT_SYMBOL_HEART;
			baseMap[42] = BUFFALO_SPIRIT_SYMBOL_BONUS;
			baseMap[47] = BUFFALO_SPIRIT_SYMBOL_SWILD;


			baseMap[143] = BUFFALO_SPIRIT_SYMBOL_FS_COYOTE;
			baseMap[144] = BUFFALO_SPIRIT_SYMBOL_FS_OWL;
			baseMap[145] = BUFFALO_SPIRIT_SYMBOL_FS_EAGLE;
			baseMap[146] = BUFFALO_SPIRIT_SYMBOL_FS_LIZARD;
			baseMap[147] = BUFFALO_SPIRIT_SYMBOL_FS_SNAKE;
			baseMap[148] = BUFFALO_SPIRIT_SYMBOL_FS_CACTUS;
			baseMap[149] = BUFFALO_SPIRIT_SYMBOL_FS_FLOWER;
			baseMap[150] = BUFFALO_SPIRIT_SYMBOL_FS_SPADE;
			baseMap[151] = BUFFALO_SPIRIT_SYMBOL_FS_DIAMOND;
			baseMap[152] = BUFFALO_SPIRIT_SYMBOL_FS_CLUBS;
			baseMap[153] = BUFFALO_SPIRIT_SYMBOL_FS_HEART;
			
			

			//don't forget to call this method.
			mathModel.SetSymbolImageIndices(baseMap);
			// Runs after the index table is set, so the math variables are built with the mapping
			// in place.
			mathModel.InitMathVars();
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public  override void InitSymbolPays()
		{
			base.InitSymbolPays();

			// Each free-spin animal or plant takes the same rank as its base counterpart, for
			// example FS_COYOTE 1 like COYOTE 1. SWILD, the card symbols, MYSTERY and BONUS keep
			// whatever base.InitSymbolPays gave them.
			iSymbolRank[BUFFALO_SPIRIT_SYMBOL_WILD] = 0;
			iSymbolRank[BUFFALO_SPIRIT_SYMBOL_COYOTE] = 1;
			iSymbolRank[BUFFALO_SPIRIT_SYMBOL_OWL] = 2;
			iSymbolRank[BUFFALO_SPIRIT_SYMBOL_EAGLE] = 3;
			iSymbolRank[BUFFALO_SPIRIT_SYMBOL_LIZARD] = 4;
			iSymbolRank[BUFFALO_SPIRIT_SYMBOL_SNAKE] = 5;
			iSymbolRank[BUFFALO_SPIRIT_SYMBOL_CACTUS] = 6;
			iSymbolRank[BUFFALO_SPIRIT_SYMBOL_FLOWER] = 7;
			iSymbolRank[BUFFALO_SPIRIT_SYMBOL_FS_COYOTE] = 1;
			iSymbolRank[BUFFALO_SPIRIT_SYMBOL_FS_OWL] = 2;
			iSymbolRank[BUFFALO_SPIRIT_SYMBOL_FS_EAGLE] = 3;
			iSymbolRank[BUFFALO_SPIRIT_SYMBOL_FS_LIZARD] = 4;
			iSymbolRank[BUFFALO_SPIRIT_SYMBOL_FS_SNAKE] = 5;
			iSymbolRank[BUFFALO_SPIRIT_SYMBOL_FS_CACTUS] = 6;
			iSymbolRank[BUFFALO_SPIRIT_SYMBOL_FS_FLOWER] = 7;

			//don't forget, call it!
			mathModel.InitSymbolPays(symbolPays);
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			// Adds the bundle coroutine after the base class's own init coroutines.
			InitCoroutineQueue.Add(InitAssetBundles());
		}
		
		//==============================================================================
		// Called to Init all the asset bundle variables.
		// NOTE: The LOGIC in here, out side of asset bundle calls, must NOT require any other
		//       assets to be loaded.
		//==============================================================================
		IEnumerator InitAssetBundles()
		{
			// Coroutine that yields frames while loading. Any code after EndInitCoroutine's caller
			// that touches these fields has to wait until the queue reports this coroutine
			// finished.
			bundle = new PhantomAssetBundle();
			bundle.Init("BuffaloSpirit.unity3d", BuffaloSpiritBundleVersion);
			
			//*****************************
			// Wait for it to load...
			//*****************************
			while(!bundle.ReadyForLoad())
			{
				yield return null;
			}
			
			// Each name is used twice: as the asset name of a texture and as the name of a JSON
			// entry in jsonData.Load. The texture at index k belongs to the JSON name at index k.
			string[] jsonFilenameArray = new string[]
			{
				"BuffaloSpirit0",
				"BuffaloSpirit1",
				"BuffaloSpirit2",
				"BuffaloSpirit3",
				"BuffaloSpirit4",
                "BuffaloSpirit5"
			};
			
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
			
			for(int looper = 0; looper < jsonFilenameArray.Length; looper++)
			{
				// Loads one texture per frame and keeps textureArray in the same order as
				// jsonFilenameArray, which is the pairing jsonData.Load receives.
				textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper]);
				yield return null;
			}
			
			jsonData = new PhantomJSONData();
			jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
			
			//*******************************
			// Texture Variables
			//*******************************
			yield return null;
			


			reelPlateTexture = bundle.Load<Texture2D>("BuffaloSpiritReelPlate");
			reelStrips		  = bundle.Load<Texture2D>("BaseGameReelStrips");
			freeSpinReelStrips = bundle.Load<Texture2D>("FreeSpinReelStrips");
			
			// Free spins reuse the base reel plate; only the reel strips differ between modes.
			freeSpinReelPlateTexture = reelPlateTexture;
			
			payglass1Texture = bundle.Load<Texture2D>("HelpScreen1");
			payglass2Texture = bundle.Load<Texture2D>("HelpScreen2");
			payglass3Texture = bundle.Load<Texture2D>("HelpScreen3");
			payglass4Texture = bundle.Load<Texture2D>("HelpScreen4");
			payglass5Texture = bundle.Load<Texture2D>("HelpScreen5");

			// Symbol sheet that becomes the 5×5 tile map m_pSymbolAnims used by every
			// animatingSymbols entry.
			symbolsTexture = bundle.Load<Texture2D>("AloneSymbols.000");

			BonusMountainAnimation1 = bundle.Load<Texture2D>("BonusAnimation.000");
			BonusMountainAnimation2 = bundle.Load<Texture2D>("BonusAnimation.001");
			BonusMountainAnimation3 = bundle.Load<Texture2D>("BonusAnimation.002");
			BonusHitAnimation = bundle.Load<Texture2D>("BonusHitAnimation.000");

			MagicBlast = bundle.Load<Texture2D>("MagicBlast.000");
			
			// Atlas for the case buttons; InitPhantomTextures wraps it as torvovanAtlasWide and
			// InitButtons draws from it.
			torvovanAtlasTextureWide	= bundle.Load<Texture2D>("HotHotCaseButtons");
			
			
			
			//*******************************
			// Audio Variables
			//*******************************
			BuffaloAnim = new PhantomSample();
			BuffaloAnim.LoadSound(bundle, "BUFFALO_ANIM");
			BuffaloSpiritsTuneIntro = new PhantomSample();
			BuffaloSpiritsTuneIntro.LoadSound(bundle, "BUFFALO_SPIRITS_TUNE_INTRO", 1, string.Empty);
			CymbalRoll = new PhantomSample();
			CymbalRoll.LoadSound(bundle, "CymbalRoll");
			MysteryPrize = new PhantomSample();
			MysteryPrize.LoadSound(bundle, "MYSTERY_PRIZE");
			SphereLanding = new PhantomSample();
			SphereLanding.LoadSound(bundle, "SPHERE_LANDING");
			TallyScreenBonusAmount = new PhantomSample();
			TallyScreenBonusAmount.LoadSound(bundle, "TALLY_SCREEN_BONUS_AMOUNT");
			WildReelsShrink = new PhantomSample();
			WildReelsShrink.LoadSound(bundle, "WILD_REELS_SHRINK");
			WildTrigger = new PhantomSample();
			WildTrigger.LoadSound(bundle, "WILD_TRIGGER");
			
			m_pSampleFreeSpinMusic = new PhantomSample();
			// The free-spin track goes into the base field m_pSampleFreeSpinMusic, which
			// GetFreeSpinMusicSoundFilename returns.
			m_pSampleFreeSpinMusic.LoadSound(bundle, "BUFFALO_SPIRITS_TUNE_091009");
			
			// Called after the last Load from this bundle. FlushAllTextures later calls Flush on
			// the same bundle object.
			bundle.Unload();
			
			// Signals the init queue that this coroutine is done. It is the final statement, after
			// every asset field has been assigned.
			InitCoroutineQueue.EndInitCoroutine();
		}
		
		//==============================================================================
		// Initialize the PhantomTexture objects.
		//==============================================================================
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			
			// Wraps the button atlas at full size. The payboxes are 180×165 pixels on a 1280×720
			// layout, about 0.14 × 0.23 of the screen.
			torvovanAtlasWide	= new PhantomTexture(torvovanAtlasTextureWide, 1.0f, 1.0f);
			torvovanInnerPaybox	= new PhantomTexture(torvovanInnerPayboxTexture, 180.0f/1280.0f, 165.0f/720.0f);
			torvovanOuterPaybox	= new PhantomTexture(torvovanOuterPayboxTexture, 180.0f/1280.0f, 165.0f/720.0f);
			
			// Strips show at 947×498 pixels on a 1280×720 layout, about 0.74 × 0.69 of the screen.
			// The UV rect samples the 947×498-pixel corner of a 1024×512 texture, so the padding
			// is never drawn.
			ptReelStrips		= new PhantomTexture(reelStrips, 947.0f/1280.0f, 498.0f/720.0f, new PhantomRect(0.0f, 0.0f, 947.0f / 1024.0f, 498.0f / 512.0f));
			ptFreeSpinReelStrips = new PhantomTexture(freeSpinReelStrips, 947.0f/1280.0f, 498.0f/720.0f, new PhantomRect(0.0f, 0.0f, 947.0f / 1024.0f, 498.0f / 512.0f));

			// Wraps the mountain, hit and blast textures that InitAssetBundles loaded, for the
			// tile maps built in InitPhantomTileMaps.
			ptBonusMountainAnimation1 = new PhantomTexture(BonusMountainAnimation1);
			ptBonusMountainAnimation2 = new PhantomTexture(BonusMountainAnimation2);
			ptBonusMountainAnimation3 = new PhantomTexture(BonusMountainAnimation3);
			ptBonusHitAnimation = new PhantomTexture(BonusHitAnimation);

			ptMagicBlast = new PhantomTexture(MagicBlast);
		}
		

		
		//==============================================================================
		// Initialize the PhantomTileMap objects.
		//==============================================================================
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();

			// Clears the payline animation tile map that base.InitPhantomTileMaps created for this
			// game.
			torvovanPaylineAnimationTileMap = null;

			// Bonus Mountain Animations for Short Explosive Stacks
			ptmBonusMountain = new PhantomTileMap(
				ptBonusMountainAnimation1,
				SlotUtilityFunctions.GetSymbolSizeRatio(m_eSlotType).x * 175.0f / 1280.0f,
				SlotUtilityFunctions.GetSymbolSizeRatio(m_eSlotType).y * 263.0f / 720.0f,
				176,
				265,
				5,	// Columns
				3,	// Rows
				0,	// Animation to Start
				1024.0f,
				1024.0f);
			// Add the textures to the tilemap
			ptmBonusMountain.AddTexture(ptBonusMountainAnimation2,
			                             5,	// Columns
			                             3,	// Rows
			                             1024.0f,
			                             1024.0f);
			ptmBonusMountain.AddTexture(ptBonusMountainAnimation3,
			                             5,	// Columns
			                             3,	// Rows
			                             1024.0f,
			                             1024.0f);
			// The hit sheet adds 2×3 = 6 tiles to the three 5×3 mountain sheets (15 each), giving
			// 51 tiles in all. Other methods queue ranges 0–41 and 45–50 on this map.
			ptmBonusMountain.AddTexture(ptBonusHitAnimation,
				                             2,	// Columns
				                             3,	// Rows
				                             512.0f,
				                             1024.0f);

			// Blast sheet of 4×4 = 16 tiles, each 233×238 pixels. UpdateBonus plays tiles 0 to 11
			// of it.
			ptmMagicBlast = new PhantomTileMap(
				ptMagicBlast,
				233.0f / 1280.0f,
				238.0f / 720.0f,
				233,
				238,
				4,
				4,
				0,
				1024.0f, 
				1024.0f);
			
			// Anticipation sheet of 5×3 tiles built from the base anticipationTexture.
			// RenderGameOverlay draws it through anticipationAnimatingTileMap.
			anticipationTileMap = new PhantomTileMap(
				anticipationTexture,
				242.0f / 1280.0f,
				548.0f / 720.0f,
				202,
				341,
				5,	// columns
				3,	// rows
				0,	// Animation to start
				1024.0f,
				1024.0f);

			// Symbol sheet of 5×5 = 25 tiles, indices 0 to 24, each 174×159 pixels and shown at
			// 176×161 on a 1280×720 layout.
			m_pSymbolAnims = new PhantomTileMap(
				new PhantomTexture(symbolsTexture),
				176.0f / 1280.0f,
				161.0f / 720.0f,
				174,
				159,
				5,	// columns
				5,	// rows
				1,	// Animation to start
				1024.0f,
				1024.0f);



			// JSON-described maps laid out for 1280×720. The buffalo map is stretched in x by 213
			// / (symbol ratio x × 215), so a ratio of 1 gives about 0.99.
			ptmBonusBuffalo = new PhantomTileMap(jsonData, "BonusBuffaloAnimation", 1280, 720, (213.0f/(SlotUtilityFunctions.GetSymbolSizeRatio(m_eSlotType).x * 215.0f)), 1.0f);
			
			ptmFlareRays = new PhantomTileMap(jsonData, "FlareRays", 1280, 720);
			ptmWildFeature = new PhantomTileMap(jsonData, "WildFeature", 1280, 720);
			ptmWildBuffalo = new PhantomTileMap(jsonData, "WildBuffaloAnim", 1280, 720);
		}
		
		//==============================================================================
		// Initialize the AnimatingTileMap objects.
		//==============================================================================
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			
			// One entry per symbol id 0 to 25, so the array can be indexed directly by
			// slotSymbolTypes values.
			animatingSymbols = new AnimatingTileMap[BUFFALO_SPIRIT_SYMBOL_MAX_SYMBOL_ENUM];
			
			// The third argument selects the tile of m_pSymbolAnims for each symbol. Base and
			// free-spin pairs sit on neighbouring tiles, for example COYOTE 3 and FS_COYOTE 4.
			// WILD alone also carries ptmWildBuffalo as its second map, and MYSTERY and BONUS
			// share tile 0.
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_WILD]		= new AnimatingTileMap(m_pSymbolAnims, ptmWildBuffalo, 24, 0, 35, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_SWILD]		= new AnimatingTileMap(m_pSymbolAnims, null, 23, 0, 35, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_COYOTE]		= new AnimatingTileMap(m_pSymbolAnims, null, 3, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_OWL]			= new AnimatingTileMap(m_pSymbolAnims, null, 19, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_EAGLE]		= new AnimatingTileMap(m_pSymbolAnims, null, 5, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_LIZARD]		= new AnimatingTileMap(m_pSymbolAnims, null, 9, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_SNAKE]		= new AnimatingTileMap(m_pSymbolAnims, null, 21, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_CACTUS]		= new AnimatingTileMap(m_pSymbolAnims, null, 1, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FLOWER]		= new AnimatingTileMap(m_pSymbolAnims, null, 7, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_SPADE]		= new AnimatingTileMap(m_pSymbolAnims, null, 11, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_DIAMOND]		= new AnimatingTileMap(m_pSymbolAnims, null, 13, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_CLUBS]		= new AnimatingTileMap(m_pSymbolAnims, null, 15, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_HEART]		= new AnimatingTileMap(m_pSymbolAnims, null, 17, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_MYSTERY]		= new AnimatingTileMap(m_pSymbolAnims, null, 0, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_BONUS]		= new AnimatingTileMap(m_pSymbolAnims, null, 0, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_COYOTE]	= new AnimatingTileMap(m_pSymbolAnims, null, 4, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_OWL]		= new AnimatingTileMap(m_pSymbolAnims, null, 20, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_EAGLE]	= new AnimatingTileMap(m_pSymbolAnims, null, 6, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_LIZARD]	= new AnimatingTileMap(m_pSymbolAnims, null, 10, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_SNAKE]	= new AnimatingTileMap(m_pSymbolAnims, null, 22, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_CACTUS]	= new AnimatingTileMap(m_pSymbolAnims, null, 2, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_FLOWER]	= new AnimatingTileMap(m_pSymbolAnims, null, 8, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_SPADE]	= new AnimatingTileMap(m_pSymbolAnims, null, 12, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_DIAMOND]	= new AnimatingTileMap(m_pSymbolAnims, null, 14, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_CLUBS]	= new AnimatingTileMap(m_pSymbolAnims, null, 16, 0, 0, 16.0f);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_HEART]	= new AnimatingTileMap(m_pSymbolAnims, null, 18, 0, 0, 16.0f);
		}
		
		//==============================================================================
		// Initialize the PhantomFont objects.
		//==============================================================================
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
			
			// Moves the credits-per-line and lines-played texts to this game's anchor positions
			// after the base created them.
			torvovanCreditsPerLineText.SetAnchorPosition(0.59296876f, 0.9284722f);
			torvovanLinesPlayedText.SetAnchorPosition(0.396875f, 0.93333334f);
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			// Both strip sprites start centred on the reel plate. RenderReelPlateLayer then sets
			// position and scale from xTransPos, yTransPos and the scale fields every frame.
			psReelStrips		= new PhantomSprite(ptReelStrips);
			
			
			psReelStrips.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y);
			
			psFreeSpinReelStrips = new PhantomSprite(ptFreeSpinReelStrips);
			psFreeSpinReelStrips.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y);


			// Initialize the bonus mountain sprites
			for(int x = 0; x < 5; x++)
			{
				for(int y = 0; y < 6; y++)
				{
					// Every cell sprite starts at its symbol's centre and fully transparent, so
					// nothing shows until RenderSymbolsLayer raises the fade for one draw.
					psBonusMountain[x,y] = new PhantomSprite(ptmBonusMountain);
					psBonusMountain[x,y].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(x, y, m_eSlotType));
					psBonusMountain[x,y].SetFadeLevel(0.0f); // initially transparent

					psBonusBuffalo[x,y] = new PhantomSprite(ptmBonusBuffalo);
					psBonusBuffalo[x,y].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(x, y, m_eSlotType));
					psBonusBuffalo[x,y].SetFadeLevel(0.0f); // initially transparent
					psWildBuffalo[x,y] = new PhantomSprite(ptmWildBuffalo);
					psWildBuffalo[x,y].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(x, y, m_eSlotType));
					psWildBuffalo[x,y].SetFadeLevel(0.0f); // initially transparent
				}
			}

			// Full-screen effect sprites start hidden. Flare and blast sit at the screen centre
			// until UpdateBonus queues moves for them, and the wild-feature banner sits at 0.15 of
			// the height.
			psFlareRays = new PhantomSprite(ptmFlareRays);
			psFlareRays.SetFadeLevel(0.0f);
			psFlareRays.SetMidPosition(0.5f,0.5f);

			psMagicBlast = new PhantomSprite(ptmMagicBlast);
			psMagicBlast.SetFadeLevel(0.0f);
			psMagicBlast.SetMidPosition(0.5f,0.5f);

			psWildFeature = new PhantomSprite(ptmWildFeature);
			psWildFeature.SetFadeLevel(0.0f);
			psWildFeature.SetMidPosition(0.5f,0.15f);
			
			// Built with empty text and the more-free-spins font only to carry an action queue
			// that works as a timer.
			pSprite_Dummy = new PhantomSprite(string.Empty ,pFont_MoreFreeSpinsFont);
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void InitButtons()
		{
			base.InitButtons();
			
			PhantomRect				upSelectRect, downSelectRect;
			
			PhantomRect				anchorRect;
			
			PhantomRect				moPassiveSelectRect;
			PhantomRect				moMouseOverSelectRect;
			
			//=================================
			// Collect Button
			//=================================
			SlotUtilityFunctions.GetTORVOVANCollectButtonRects(out upSelectRect, out downSelectRect,
			                                              out moPassiveSelectRect, out moMouseOverSelectRect, m_eSlotType);
			// Collect is bound to C. None of the bet and line minus buttons get a key binding.
			collectButton = new PhantomButton(upSelectRect, downSelectRect, torvovanAtlasWide,
			                                  moPassiveSelectRect, moMouseOverSelectRect);
			collectButton.buttonEventHandler = HandleCashOutButtonEvent;
			collectButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			collectButton.SetKeybind(KeyCode.C);
			
			
			//=================================
			// Credits Per Line Minus Button
			//=================================
			SlotUtilityFunctions.GetTORVOVANCreditsPerLineMinusButtonRects(out upSelectRect, out downSelectRect,
			                                                          out moPassiveSelectRect, out moMouseOverSelectRect, m_eSlotType);
			creditsPerLineMinusButton = new PhantomButton(upSelectRect, downSelectRect, torvovanAtlasWide,
			                                              moPassiveSelectRect, moMouseOverSelectRect);
			creditsPerLineMinusButton.buttonEventHandler = HandleBetPerLineMinusButtonEvent;
			creditsPerLineMinusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			
			
			//=================================
			// Credits Per Line Plus Button
			//=================================
			SlotUtilityFunctions.GetTORVOVANCreditsPerLinePlusButtonRects(out upSelectRect, out downSelectRect,
			                                                         out moPassiveSelectRect, out moMouseOverSelectRect, m_eSlotType);
			creditsPerLinePlusButton = new PhantomButton(upSelectRect, downSelectRect, torvovanAtlasWide,
			                                             moPassiveSelectRect, moMouseOverSelectRect);
			
			// Plus buttons get key bindings: N raises credits per line and L raises lines played.
			creditsPerLinePlusButton.buttonEventHandler = HandleBetPerLineButtonEvent;
			creditsPerLinePlusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			creditsPerLinePlusButton.SetKeybind(KeyCode.N);
			
			//=================================
			// Lines Played Minus Button
			//=================================
			SlotUtilityFunctions.GetTORVOVANLinesPlayedMinusButtonRects(out upSelectRect, out downSelectRect,
			                                                       out moPassiveSelectRect, out moMouseOverSelectRect, m_eSlotType);
			linesPlayedMinusButton = new PhantomButton(upSelectRect, downSelectRect, torvovanAtlasWide,
			                                           moPassiveSelectRect, moMouseOverSelectRect);
			
			
			linesPlayedMinusButton.buttonEventHandler = HandleSelectLinesMinusButtonEvent;
			linesPlayedMinusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			
			//=================================
			// Lines Played Plus Button
			//=================================
			SlotUtilityFunctions.GetTORVOVANLinesPlayedPlusButtonRects(out upSelectRect, out downSelectRect,
			                                                      out moPassiveSelectRect, out moMouseOverSelectRect, m_eSlotType);
			
			linesPlayedPlusButton = new PhantomButton(upSelectRect, downSelectRect, torvovanAtlasWide,
			                                          moPassiveSelectRect, moMouseOverSelectRect);
			linesPlayedPlusButton.buttonEventHandler = HandleSelectLinesButtonEvent;
			linesPlayedPlusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			linesPlayedPlusButton.SetKeybind(KeyCode.L);
			
			
			
			//==============================
			// Max Bet Button
			//==============================
			SlotUtilityFunctions.GetTORVOVANMaxBetButtonRects(out upSelectRect, out downSelectRect,
			                                             out anchorRect,
			                                             out moPassiveSelectRect, out moMouseOverSelectRect, m_eSlotType);
			// Max bet, play and repeat bet all call HandlePlayRepeatBetButtonEvent and all bind
			// Space.
			torvovanMaxBetButton = new PhantomButton(upSelectRect, downSelectRect,
			                                    torvovanAtlasWide,
			                                    anchorRect, moPassiveSelectRect, moMouseOverSelectRect);
			torvovanMaxBetButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
			torvovanMaxBetButton.SetEventSounds(mousePressSample,
			                               mouseReleaseSample,
			                               mouseOverSample);
			
			torvovanMaxBetButton.SetKeybind(KeyCode.Space);
			
			
			//=================================
			// Play Button
			//=================================
			SlotUtilityFunctions.GetTORVOVANPlayButtonRects(out upSelectRect, out downSelectRect,
			                                           out anchorRect,
			                                           out moPassiveSelectRect, out moMouseOverSelectRect, m_eSlotType);
			torvovanPlayButton = new PhantomButton(upSelectRect, downSelectRect,
			                                  torvovanAtlasWide,
			                                  anchorRect, moPassiveSelectRect, moMouseOverSelectRect);
			
			torvovanPlayButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
			torvovanPlayButton.SetEventSounds(mousePressSample,
			                             mouseReleaseSample,
			                             mouseOverSample);
			
			torvovanPlayButton.SetKeybind(KeyCode.Space);
			
			
			//==============================
			// Repeat Bet Button
			//==============================
			SlotUtilityFunctions.GetTORVOVANRepeatBetButtonRects(out upSelectRect, out downSelectRect,
			                                                out anchorRect,
			                                                out moPassiveSelectRect, out moMouseOverSelectRect, m_eSlotType);
			torvovanRepeatBetButton = new PhantomButton(upSelectRect, downSelectRect,
			                                       torvovanAtlasWide,
			                                       anchorRect, moPassiveSelectRect, moMouseOverSelectRect);
			
			torvovanRepeatBetButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
			torvovanRepeatBetButton.SetEventSounds(mousePressSample,
			                                  mouseReleaseSample,
			                                  mouseOverSample);
			
			torvovanRepeatBetButton.SetKeybind(KeyCode.Space);
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
			
			// Index k holds the sample for the (k+1)-th BONUS symbol landed in a spin.
			buffaloSpirit_bonusLandSamples[0] = BONUS_TRIGGER_1;
			buffaloSpirit_bonusLandSamples[1] = BONUS_TRIGGER_2;
			buffaloSpirit_bonusLandSamples[2] = BONUS_TRIGGER_3;
			buffaloSpirit_bonusLandSamples[3] = BONUS_TRIGGER_4;
			buffaloSpirit_bonusLandSamples[4] = BONUS_TRIGGER_5;
		}
		#endregion
		
		#region Virtual Overrides
		
		//==============================================================================
		// Instead of coding Sound Filenames ad-hoc, they should use this method. As
		// this will enable centalized control and to-the-sound-file logging.
		//==============================================================================

		public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			// Every listed type returns null, and so does every other value.
			switch (eSoundType)
			{
				case SoundTypes.INTRO:
					return null;
					
				case SoundTypes.LEVER_PULL:
					return null;
					
				case SoundTypes.REEL_STOP:
					return null;

				case SoundTypes.SMALL_JACKPOT:
					return null;
					
				case SoundTypes.LARGE_JACKPOT:
					return null;
			}
			
			return null;
		}
		
		
		//==============================================================================
		// 
		//==============================================================================

		public override void PlaySymbolLandingSound(int reel, int row)
		{
			// Paylines are evaluated only when the landed reel shows a SWILD. WildTrigger then
			// plays once for each winning line that includes a SWILD, so two such lines start it
			// twice in one call. The row argument is not used.
			if (GetNumberOfSymbolsOnReel(reel, BUFFALO_SPIRIT_SYMBOL_SWILD, false) > 0)
			{
				PhantomArrayList<WinningLineInfo> wins = new PhantomArrayList<WinningLineInfo>();
                wins.Clear();
                wins = GetWinningPaylines();
				for (int i = 0; i < wins.Size(); i++)
				{
					if (IsSymbolTypeOnWinningPayline(BUFFALO_SPIRIT_SYMBOL_SWILD, wins[i]))
					{
						WildTrigger.Play();
					}
				}
			}
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override PhantomSample GetStoryboardMusicFilename()
		{
			return null;
		}

		//==============================================================================
		// 
		//==============================================================================
		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			// Returns the track loaded in InitAssetBundles. The other sound getters here return
			// null.
			return m_pSampleFreeSpinMusic;
		}

		//==============================================================================
		// 
		//==============================================================================
		public override PhantomSample GetWinningWildSoundFilename()
		{
			return null;
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
		{
			return null;
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
		{
			// Fixed beat time per counter type. Any other type gets 125, the same as GENERIC_DING.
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
			}
			return 125;
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override PhantomSample GetCounterLoopSFXFilename(CreditCounterLoopTypes eType)
		{
			// Returns null for every counter type.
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
		
		//==============================================================================
		// 
		//==============================================================================
		public override PhantomSample GetStingerSFXFilename(CreditCounterLoopTypes eType)
		{
			// Returns null for every counter type.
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
		
		//==============================================================================
		// 
		//==============================================================================
		public override PhantomSample GetSmallPaySFXFilename()
		{
			return null;
		}
		
		
		//==============================================================================
		// 
		//==============================================================================
		public override int GetBonusSymbol()
		{
			// BONUS (14) drives the free-spins trigger counts used throughout this class.
			return BUFFALO_SPIRIT_SYMBOL_BONUS;
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override int GetWildSymbol()
		{
			return BUFFALO_SPIRIT_SYMBOL_WILD;
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override bool SymbolIsWild(int symbolType)
		{
		
			// SWILD counts as wild alongside WILD. Every other id is left to the base rule.
			if (symbolType == BUFFALO_SPIRIT_SYMBOL_SWILD ||
				symbolType == BUFFALO_SPIRIT_SYMBOL_WILD)
			{
				return true;
			}

			return base.SymbolIsWild(symbolType);
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override int GetScatterSymbol()
		{
			// -1 matches no symbol id, so this game has no scatter symbol.
			return -1;
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override int GetLastSymbol()
		{
			// Highest id in use: FS_HEART (25) while free spins run and BONUS (14) otherwise,
			// because the free-spin ids follow the base ids.
			if (m_bDoingFreeSpins)
			{
				return BUFFALO_SPIRIT_SYMBOL_FS_HEART;
			}
			else
			{
				return BUFFALO_SPIRIT_SYMBOL_BONUS;
			}
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override int GetSymbolCount()
		{
			// 11 free-spin symbols or 15 base symbols, matching the two id ranges.
			if (m_bDoingFreeSpins)
			{
				return FREESPIN_SYMBOL_COUNT;
			}
			else
			{
				return BASE_SYMBOL_COUNT;
			}
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override string GetEncouragementText()
		{
			// Range(0, 13) yields 0 to 12, so every index of the 13-entry array can be drawn.
			int rval = UnityEngine.Random.Range(0, 13);

			string[] Text = new string[13]
			{
				"Good Luck",
				"Good Luck",
				"Good Luck",
				"Good Luck",
				"Good Luck",
				"Good Luck",
				"Good Luck",
				"Good Luck",
				"Good Luck",
				"Good Luck",
				"Good Luck",
				"Good Luck",
				"Good Luck"
			};

			return Text[rval];
		}
		
		//==============================================================================
		// Base this off how you rendered the reelstrps. So, if you rendered the top
		// layer first, do this first.
		//==============================================================================
		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
		}

		/// <summary>
		/// Empty override; Init still calls it.
		/// </summary>
		public override void InitBonusCoords()
		{

		}

		/// <summary>
		/// Retrigger award during free spins: 3 BONUS symbols give 10, 4 give 25, 5 give 100, and
		/// any other count gives 0. The reels are recounted on each comparison.
		/// </summary>
		protected int BSFreeSpinsWon()
		{
			int FSWon = 0;

			if (BS_NumberOfBonusSymbols() == 3)
			{
				FSWon = 10;
			}
			else if (BS_NumberOfBonusSymbols() == 4)
			{
				FSWon = 25;
			}
			else if (BS_NumberOfBonusSymbols() == 5)
			{
				FSWon = 100;
			}

			return FSWon;
		}

		/*============================================================================
		==============================================================================
		==============================================================================
		============================================================================*/
		protected int BS_NumberOfBonusSymbols()
		{
			// Counts BONUS symbols over all reels through the base counter.
			int num_bonus_symbols = GetTotalNumberOfSymbolsOnReels(BUFFALO_SPIRIT_SYMBOL_BONUS);

			return num_bonus_symbols;
		}

		//==============================================================================
		//
		//==============================================================================
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
		{
			// In free spins, 3 or more BONUS symbols add spins directly to the running count
			// rather than queueing a bonus. For example, 4 symbols add 25.
			if (m_bDoingFreeSpins)
			{
				if (GetTotalNumberOfSymbolsOnReels(BUFFALO_SPIRIT_SYMBOL_BONUS) >= 3)
				{
					// This is correct, the pre trigger and post trigger retrigger bonuses both take
					// their free spins via adding more free spins and not through a bonus item.
					// Just to keep things from fracturing between the two retrigger bonus types.
					AdjustNumberOfFreeSpins(BSFreeSpinsWon(), true);

						// Under insta-spins the retrigger animation and the 2000 ms wait on the
						// retrigger sprite are skipped.
						if (!bInstaSpinsEnabled)
						{
						    PlayRetriggerAnimation(BSFreeSpinsWon());
						    bonusRetriggerOvalSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2000);
						}
				}
			}
			else
			{
			    // Base-game award by BONUS count: 3 gives 10, 4 gives 20, 5 gives 40. Any other
			    // count leaves 0 and queues nothing.
			    int numFreeSpin = 0;
			    if (GetTotalNumberOfSymbolsOnReels(BUFFALO_SPIRIT_SYMBOL_BONUS) == 3)
			    {
			    	numFreeSpin = 10;
			    }
			    else if (GetTotalNumberOfSymbolsOnReels(BUFFALO_SPIRIT_SYMBOL_BONUS) == 4)
			    {
			    	numFreeSpin = 20;
			    }
	
			    else if (GetTotalNumberOfSymbolsOnReels(BUFFALO_SPIRIT_SYMBOL_BONUS) == 5)
			    {
			    	numFreeSpin = 40;
			    }
			    if (numFreeSpin > 0)
			    {
			    	// Only a five-symbol trigger broadcasts the FREE_SPINS special event.
			    	if (GetTotalNumberOfSymbolsOnReels(BUFFALO_SPIRIT_SYMBOL_BONUS) == 5)
					{
						SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent((int)SlotSpecialEventType.FREE_SPINS, 5));
					}

					BonusInformation pNewBonus = new BonusInformation();
					
					pNewBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
					pNewBonus.iUniqueID = BUFFALO_SPIRIT_BONUS_DO_FREE_SPINS;
					
					pNewBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
					pNewBonus.line.AddWinningSymbol(BUFFALO_SPIRIT_SYMBOL_BONUS);
					pNewBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					
					
					pNewBonus.fTimeToShowTriggered		= 0.0f;
					// Under insta-spins the transition out takes 10 instead of 5000.
					pNewBonus.fTimeToTransitionOutOf	= (bInstaSpinsEnabled)?(10.0f):(5000.0f);
					
					pNewBonus.iFreeSpinCount			= numFreeSpin;
					pNewBonus.m_bUsePayoutTaskQueue		= true;
					
					pNewBonus.bNeedsToShowPaylineInfo	= true;
					
					
					AddBonusToQueue(pNewBonus, pQueue);
				}
			}
		}

		//==============================================================================
		//
		//==============================================================================	
		public override void UpdatePayingOutState()
		{
			// Under insta-spins the whole outstanding amount is paid at once and every payline is
			// marked as shown. Zeroing the paid-out timer makes the timed block below run in the
			// same call.
			if (bInstaSpinsEnabled)
			{
				m_fCreditPaidOutTimer = 0;
				
				m_iWinAmount += m_i64CreditsToPayout;
				m_iCredits += m_i64CreditsToPayout;
				
				m_i64CreditsToPayout = 0;
				
				m_bShownAllWinningPaylines = true;
				
				m_fStateUpdateTimer = 0.0f;
			}
			
			// The counter moves only when more than 15 ms have passed since its last step.
			if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > 15.0f)
			{
				if (m_i64CreditsToPayout > 0)
				{
					//=============================
					// Calculate partial value
					//=============================
					long partialValue = m_i64CreditsToPayout;
					
					// fRatio is the time elapsed since the counter started divided by
					// m_fFreeSpinsMusicFadeInDelay, clamped to the range 0 to 1.
					double fRatio = ((PhantomUtil.PhantomGetTimeMS()-m_fCreditCounterStartTime)/m_fFreeSpinsMusicFadeInDelay);

					//normalize fRatio to 1.0f
					if (fRatio > 1.0f)
					{
						fRatio = 1.0f;
					}
					else if (fRatio < 0)
					{
						fRatio = 0;
					}

					if (m_fFreeSpinsMusicFadeInDelay > 0.0f)
					{
						// partialValue is how far credits must rise to follow the counter curve.
						// For example, ratio 0.25, win value 400, start value 1000 and credits
						// 1050 give 0.25 × 400 + 1000 − 1050 = 50. With a delay of 0 or less it
						// stays the whole outstanding amount.
						partialValue = (long)((fRatio * (double)m_iCreditCounterWinValue) + m_iCreditCounterStartValue - m_iCredits);
					}
					
					//=========================
					// Calculate partial value
					//==========================
					if (!bInstaSpinsEnabled)
					{
						// A step never pays more than is outstanding. If partialValue exceeds it,
						// the remainder is paid and the outstanding amount drops to 0.
						if (m_i64CreditsToPayout >= partialValue)
						{
							m_iWinAmount += partialValue;
							m_iCredits += partialValue;
							m_i64CreditsToPayout -= partialValue;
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
				
				// Once nothing is left to pay, the coin spray is stopped, the win animation ends,
				// and free-spin music resumes during free spins.
				if (m_i64CreditsToPayout == 0)
				{
					pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
					bShowingWinAnimation = false;
					if (m_bDoingFreeSpins) 
					{
						ContinueFreeSpinMusic();
					}
					if (!m_bShownAllWinningPaylines)
					{
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					}
					
					if ( m_bNeedToCheckPayoutStatus )
					{
						// Payout status is checked once the bonus queue is empty or 2000 ms after
						// m_fStateUpdateTimer. Reels still shrunk by a bonus are restored to full
						// scale at that point.
						if (m_BonusQueue.Size() == 0 || PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 2000.0f)
						{
							CheckPayoutStatus();
							if (yTransScale != 1.0f)
							{
								ScaleReels(1.0f, 1.0f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
							}
						}
					}
				}
				
				// Stamps this step so the next one waits another 15 ms.
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}

		/// <summary>
		/// Empty override, so this hook handles no input during bonuses. The click that starts free
		/// spins is read in HandleInput.
		/// </summary>
		public override void HandleBonusInput()
		{

		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
		{
			// Rebuilds currentWinningLines from this spin's paylines so the SWILD test below sees
			// current wins.
			ClearWinningLines();
			DoPaylinePayouts();
			for(int i = 0; i < currentWinningLines.Size(); i++){
				// Only the first winning line holding a SWILD creates a bonus. The break limits
				// each spin to one replicating-wild bonus.
				if(IsSymbolTypeOnWinningPayline(BUFFALO_SPIRIT_SYMBOL_SWILD, currentWinningLines[i])) {
                    SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent((int)SlotSpecialEventType.BONUS, 1));
					BonusInformation pNewBonus = new BonusInformation();
					
					pNewBonus.eTaskType = BonusRoundTasks.BONUS;
					pNewBonus.iUniqueID = BUFFALO_SPIRIT_BONUS_REPLICATING_WILD;
					
					// The trigger shows for 2000, or 10 under insta-spins, with no transition time
					// out.
					pNewBonus.fTimeToShowTriggered		= (bInstaSpinsEnabled)?(10.0f):(2000.0f);
					pNewBonus.fTimeToTransitionOutOf	= 0.0f;
					
					pNewBonus.m_bUsePayoutTaskQueue		= true;
					
					pNewBonus.bNeedsToShowPaylineInfo	= true;
					
					pNewBonus.bAddPaylinePayoutsEvent	= true;

					// Must run before the marking loop below, because it sets repSymbolID, which
					// that loop compares against.
					DetermineReplicatedSpots();
					
					pNewBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
					   
					pNewBonus.line.AddWinningSymbol(BUFFALO_SPIRIT_SYMBOL_SWILD);
					pNewBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

					// Marks every visible cell, rows 1 to the slot's row count, that holds a SWILD
					// or the chosen symbol, so those cells are highlighted with the bonus.
					for (int x = 0; x <= 4; x++)
					{
						for(int y = 1; y < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)+1; y++)
						{
							if(GetSymbolImageIndex(x, y) == BUFFALO_SPIRIT_SYMBOL_SWILD || GetSymbolImageIndex(x, y) == repSymbolID)
							{
								pNewBonus.line.AddSymbolOfInterest(x, y);
							}
						}
					}
					AddBonusToQueue(pNewBonus, pQueue);
					break;
				}
			}
			// Leaves currentWinningLines empty on return.
			ClearWinningLines();
		}

		protected void DetermineReplicatedSpots()
		{
			// Starts from 26, so the first SWILD line always replaces it. The lowest winning id
			// among SWILD lines wins.
			repSymbolID = BUFFALO_SPIRIT_SYMBOL_MAX_SYMBOL_ENUM;
			PhantomArrayList<int []> validSpots = new PhantomArrayList<int[]>();
			int num2Rep = 0;
			
			for(int i = 0; i < currentWinningLines.Size(); i++){
				if(repSymbolID > currentWinningLines[i].GetWinningSymbol() && IsSymbolTypeOnWinningPayline(BUFFALO_SPIRIT_SYMBOL_SWILD, currentWinningLines[i]))
				{
					repSymbolID = currentWinningLines[i].GetWinningSymbol();
				}
			}

			// Collects rows 1 to 3 of every reel that are not WILD, SWILD or the chosen symbol.
			// num2Rep counts them, from 0 up to 15.
			for(int col = 0; col < 5; col++)
			{
				for(int row = 1; row < 4; row++)
				{
					if(GetSymbolImageIndex(col, row) != BUFFALO_SPIRIT_SYMBOL_WILD && 
						GetSymbolImageIndex(col, row) != BUFFALO_SPIRIT_SYMBOL_SWILD &&
						GetSymbolImageIndex(col, row) != repSymbolID)
					{
						validSpots.Add(new int[]{col, row});
						num2Rep++;
					}
				}
			}
			
			// Range(55, 155) gives between 55 and 154 shuffles of the candidate list.
			int randomShuffleAmt = UnityEngine.Random.Range(55, 155);
			
			//Shuffle the list of valid Spots a bunch of times - to virtually guarentee that the valid spots
			//that are replaced will be relatively random
			for (int i = 0; i < randomShuffleAmt; i++)
			{
				validSpots.Shuffle();
			}
			
			// The model decides how many of the num2Rep cells change, with separate behaviour for
			// free spins.
			numRepSymbols = mathModel.GetNumberOfReplacementSymbols(num2Rep, m_bDoingFreeSpins);

			// Caps the count at 12, the value of BUFFALO_SPIRIT_SYMBOL_HEART.
			if (numRepSymbols > BUFFALO_SPIRIT_SYMBOL_HEART)
			  numRepSymbols = BUFFALO_SPIRIT_SYMBOL_HEART; 
			
			// Copies every candidate in shuffled order. UpdateBonus reads only the first
			// numRepSymbols entries, so the converted cells are a random subset.
			for(int i = 0; i < num2Rep; i++){
				repSymbols[i, 0] = validSpots[i][0];
				repSymbols[i, 1] = validSpots[i][1];
			}
		}

		public override int GetMultiplierForPayout()
		{
			// All pays are doubled while free spins run.
			if(m_bDoingFreeSpins)
			{
				return 2;
			}
			else
			{
				return 1;
			}
		}
		
		public override void TransitionOutOfFreeSpins()
		{
			base.TransitionOutOfFreeSpins();
			// Re-arms the one-time award setup for the next free-spins trigger.
			once = true;
		    if (!bInstaSpinsEnabled)
            {
                // The 1600 ms wait that UpdateTransitionOutOfFreeSpinMode checks before clearing
                // the win offset; it is not queued under insta-spins.
                pSprite_Dummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1600.0f);
            }
			TallyScreenBonusAmount.Play();
			// Makes RenderSymbolsLayer loop the mountain animation on BONUS cells until the next
			// spin starts.
			keepSpinning = true;
		}
		
		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			base.UpdateTransitionOutOfFreeSpinMode();
			
			// The offset is cleared only after the dummy wait ends and the reels are back at full
			// width.
			if (pSprite_Dummy.ActionsComplete() && xTransScale == 1.0f)
			{
				ClearFreeSpinWinOffset();
			}
		}


		//==============================================================================
		// 
		//==============================================================================
		public override void InitFreeSpinsTriggered()
		{
		    ZBELL_03a2.Play();
			// Makes the win meter show the free-spin offset until the transition out clears it.
			SetFreeSpinWinOffset();
			
			BuffaloSpiritsTuneIntro.SetFadeIn(1000.0f);

		    if (!bInstaSpinsEnabled)
		    {
                // This 2800 ms wait is one of the conditions UpdateFreeSpinsTriggeredState checks
                // before showing the award.
                pSprite_Dummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2800.0f);
		    }
		    // Every visible cell's mountain sprite gets tiles 0 to 41, not only BONUS cells.
		    // RenderSymbolsLayer draws mountain sprites only on BONUS cells.
		    for (int x = 0; x < 5; x++)
            {
                for (int y = 1; y < 4; y++)
                {
                    animTime = PhantomUtil.PhantomGetTimeMS();
                    if (!bInstaSpinsEnabled)
                    {
                        psBonusMountain[x,y].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(),0,41,16.0f);
                    }
                    // transitionTimer ends up equal to the time of the last loop pass.
                    transitionTimer = PhantomUtil.PhantomGetTimeMS();
                }
            }
			
		}

		//==============================================================================
		// 
		//==============================================================================
		public override void InitBonus()
		{
			base.InitBonus();

			// Start of the replicating-wild bonus: the reels shrink, the banner plays, and
			// UpdateBonus later launches one buffalo per target.
			if (GetCurrentBonusID() == BUFFALO_SPIRIT_BONUS_REPLICATING_WILD)
			{
				bShowingBigWin = false;
				WildReelsShrink.Play();

			    if (!bInstaSpinsEnabled)
			    {
			        // Reels shrink to half size around the plate's x centre and 0.53 of the screen
			        // height. UpdateBonus scales them back once the waits end.
			        ScaleReels(0.5f, 0.5f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, .53f);
                    pSprite_Dummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1000.0f);
			    }
			    currRepSymbol = 0;
				// Pushing sparkTime 8000 ms ahead keeps the swap check in UpdateBonus false for
				// 9875 ms, until the first launch resets sparkTime.
				sparkTime = PhantomUtil.PhantomGetTimeMS() + 8000f;


			    if (!bInstaSpinsEnabled)
			    {
			        psWildFeature.SetFadeLevel(0.0f);
                    psWildFeature.SetCurrentTile(0);
			        // The banner fades in at +600 ms over 150 ms, plays tiles 0 to 13, and fades
			        // out at +3525 ms over 500 ms.
			        psWildFeature.QueueFade(PhantomUtil.PhantomGetTimeMS() + 600.0f, 0.0f, 1.0f, 150.0f);
			        psWildFeature.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 600.0f, 0, 13, 16.0f);
			        psWildFeature.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3250.0f + 275, 1.0f, 0.0f, 500.0f);
                    psWildFeature.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1000.0f);
			    }
				// animTime becomes now − 1750, so the launch condition animTime + 2875 < now is
				// first met 1125 ms after the bonus starts.
				animTime = (PhantomUtil.PhantomGetTimeMS() - 2875) + 1125;
			}
			else if (GetCurrentBonusID() == BUFFALO_SPIRIT_BONUS_DO_FREE_SPINS)
			{
				// The intro tune for the free-spins bonus is queued on the dummy timer sprite.
				pSprite_Dummy.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), BuffaloSpiritsTuneIntro, true);
			}
		}
		
		/*==============================================================================
		==============================================================================
		==============================================================================*/

		//==============================================================================
		// 
		//==============================================================================
		public override void UpdateGame()
		{
			base.UpdateGame();
			
			// Updates the intro sample every frame, whether or not a bonus is running.
			BuffaloSpiritsTuneIntro.Update();
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			UpdateSymbolsLayer();
			
			if (GetCurrentBonusID() == BUFFALO_SPIRIT_BONUS_REPLICATING_WILD)
			{
				// Restores full size only after the reels are at half size and both the dummy wait
				// and the banner have finished. Launches below require full size.
				if (yTransScale == .5f && pSprite_Dummy.ActionsComplete() && psWildFeature.ActionsComplete() && !bInstaSpinsEnabled)
				{
					ScaleReels(1.0f, 1.0f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
				}

				if (bInstaSpinsEnabled)
				{
					// Under insta-spins every target is converted in one pass with no animation,
					// and payout status is checked right away.
					currRepSymbol = 0;

					while (currRepSymbol < numRepSymbols)
					{
						slotReels[repSymbols[currRepSymbol, 0]].SetSymbolType(
							repSymbols[currRepSymbol, 1], repSymbolID);

						currRepSymbol++;
					}

					CheckPayoutStatus();
				}
				else
				{
					// Only column 2, the middle reel, rows 0 to 5, is searched for the SWILD that
					// launches each buffalo.
					for(int i = 0; i < 6; i++)
					{
						// A launch needs a SWILD in that cell, 2875 ms since the last launch, the
						// dummy wait done and the reels at full size.
						if(GetSymbolImageIndex(2, i) == BUFFALO_SPIRIT_SYMBOL_SWILD && animTime + 2875 < PhantomUtil.PhantomGetTimeMS() && pSprite_Dummy.ActionsComplete() && yTransScale == 1.0f)
						{
							// All targets are handled, so payout status is checked and the timers
							// are cleared.
							if(numRepSymbols == currRepSymbol)
							{
								CheckPayoutStatus();
								animTime = 0.0f;
								sparkTime = 0.0f;
								break;
							}
							
							// The source cell plays buffalo tiles 0 to 45 as the launch begins.
							psBonusBuffalo[2,i].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 45, 16.0f);
							
							
							animTime = PhantomUtil.PhantomGetTimeMS();
							BuffaloAnim.Play();
	
							float sourceX = SlotUtilityFunctions.GetSymbolMidPosition(2,i, m_eSlotType).x;
							float sourceY = SlotUtilityFunctions.GetSymbolMidPosition(2,i, m_eSlotType).y;
	
							// The end point is the centre of the next target cell taken from
							// repSymbols.
							float endX = SlotUtilityFunctions.GetSymbolMidPosition(repSymbols[currRepSymbol, 0], repSymbols[currRepSymbol, 1], m_eSlotType).x;
							float endY = SlotUtilityFunctions.GetSymbolMidPosition(repSymbols[currRepSymbol, 0], repSymbols[currRepSymbol, 1], m_eSlotType).y;
							
							// 875 ms after launch the flare appears, grows from 1.0 to 1.6 and
							// back over 1000 ms, plays tiles 0 to 23 (the value of FS_DIAMOND),
							// flies a skewed parabola with a bend of 75/640 to the target, and
							// fades out at 1875 ms.
							psFlareRays.QueueFade(PhantomUtil.PhantomGetTimeMS()+875.0f, 1, 0.0f);
							psFlareRays.QueueScale(PhantomUtil.PhantomGetTimeMS()+875.0f, 1.0f, 1.6f, 500.0f);
							psFlareRays.QueueScale(PhantomUtil.PhantomGetTimeMS()+875.0f+500.0f, 1.6f, 1.0f, 500.0f);
							psFlareRays.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS()+875.0f, 0, BUFFALO_SPIRIT_SYMBOL_FS_DIAMOND, 16.0f);
							psFlareRays.QueueSkewedParabola(PhantomUtil.PhantomGetTimeMS()+875.0f, new PhantomPoint(sourceX,sourceY), new PhantomPoint(endX,endY), 75.0f/640.0f, 1000.0f);
							psFlareRays.QueueFade(PhantomUtil.PhantomGetTimeMS()+875.0f+1000.0f, 0.0f, 125.0f);
							
							// At 1875 ms the blast jumps to the target at 0.8 scale, plays tiles 0
							// to 11, and fades at 2562.5 ms. The landing sound is also queued for
							// 1875 ms.
							psMagicBlast.QueueMove(PhantomUtil.PhantomGetTimeMS()+875.0f+1000.0f, new PhantomPoint(endX,endY), 0.0f);
							psMagicBlast.QueueFade(PhantomUtil.PhantomGetTimeMS()+875.0f+1000.0f, 1.0f, 0.0f);
							psMagicBlast.QueueScale(PhantomUtil.PhantomGetTimeMS()+875.0f+1000.0f, 1.0f, 0.80f, 0.0f);
							psMagicBlast.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS()+875.0f+1000.0f, 0, 11, 16.0f);
							psMagicBlast.QueueFade(PhantomUtil.PhantomGetTimeMS()+1562.5f+1000.0f, 0.0f, 125.0f);
							sparkTime = PhantomUtil.PhantomGetTimeMS();
							psMagicBlast.QueuePlaySound(sparkTime+1000.0f+875.0f, SphereLanding);
	
							// Advancing here makes the check below refer to this launch as
							// currRepSymbol − 1.
							currRepSymbol++;
						}
						
						if((sparkTime + 1000.0f + 875.0f) < PhantomUtil.PhantomGetTimeMS())
						{
						    // The most recent target takes the chosen symbol once 1875 ms have
						    // passed since launch, timed with the blast. Later frames set the same
						    // symbol again.
						    slotReels[repSymbols[currRepSymbol-1, 0]].SetSymbolType(
								repSymbols[currRepSymbol-1, 1], repSymbolID);
						}
					}
				}
			}
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void RenderBonusRound()
		{
			// The bonus round redraws the full reel scene plus the bonus effect sprites.
			RenderReelStuff();
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			// Picks the free-spin or base strips and applies the transition position and scales,
			// so the strips shrink and grow with the symbols.
			if (m_bDoingFreeSpins)
			{
				psFreeSpinReelStrips.SetMidPosition(xTransPos, yTransPos);
				psFreeSpinReelStrips.SetXScale(xTransScale);
				psFreeSpinReelStrips.SetYScale(yTransScale);
				psFreeSpinReelStrips.Draw();
			}
			else
			{
				psReelStrips.SetMidPosition(xTransPos, yTransPos);
				psReelStrips.SetXScale(xTransScale);
				psReelStrips.SetYScale(yTransScale);
				psReelStrips.Draw();
			}
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
		}
		
		//==============================================================================
		// Handle any game specific artistic response to who has landed on a reel.
		//==============================================================================
		public override void HandleReelLandedEvent(int reel, int row)
		{
			base.HandleReelLandedEvent(reel, row);
			for (int y = 1; y < 4; y++)
			{
				if (reel < 3 && GetSymbolImageIndex(reel, y) == BUFFALO_SPIRIT_SYMBOL_BONUS)
				{
					psBonusMountain[reel,y].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(),45,50,16.0f);
				}
				else if (GetTotalNumberOfSymbolsOnReels(BUFFALO_SPIRIT_SYMBOL_BONUS) > 2 && GetSymbolImageIndex(reel, y) == BUFFALO_SPIRIT_SYMBOL_BONUS)
				{
					psBonusMountain[reel,y].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(),45,50,16.0f);
				}
			}

			int num_bonus_so_far = 0;

			for (int stops = 0; stops <= reel; stops++)
			{
				num_bonus_so_far += GetNumberOfSymbolsOnReel(stops,GetBonusSymbol(), false);
			}

			if (num_bonus_so_far >= 2 && reel < 4)
			{
				DoReelAnticipation(reel + 1);
			}
			if (reel == 4)
			{
				bDoingAnticipation = false;
			}

			if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol(), false) > 0)
			{
				if (reel <= 2 || (reel == 3 && num_bonus_so_far >= 2) || (reel == 4 && num_bonus_so_far >= 3))
				{
					buffaloSpirit_bonusLandSamples[num_bonus_so_far - 1].Play();
				}
			}
		}

		//==============================================================================
		// 
		//==============================================================================
		public override void RenderPaycharts()
		{
			if(m_iCurrentPaychartIndex == 0)
			{
				payglass1Drawable.Draw(paychartDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 1)
			{
				payglass2Drawable.Draw(paychartDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 2)
			{
				payglass3Drawable.Draw(paychartDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 3)
			{
				payglass4Drawable.Draw(paychartDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 4)
			{
				payglass5Drawable.Draw(paychartDrawRect);
			}
			
			paychartButtonPanelDrawable.Draw(paychartButtonPanelDrawRect, paychartButtonPanelUVRect);
			
			PhantomPoint mousePos = PhantomUtil.GetCurrentMouseCoord();
			
			if(paychartPrevButtonRect.Contains(mousePos))
			{
				paychartButtonPanelDrawable.Draw(paychartPrevButtonMODrawRect, paychartPrevButtonMOUVRect);
			}
			else if(paychartReturnButtonRect.Contains(mousePos))
			{
				paychartButtonPanelDrawable.Draw(paychartReturnButtonMODrawRect, paychartReturnButtonMOUVRect);
			}
			else if(paychartNextButtonRect.Contains(mousePos))
			{
				paychartButtonPanelDrawable.Draw(paychartNextButtonMODrawRect, paychartNextButtonMOUVRect);
			}
		}


		public void RenderReelStuff()
		{
			// Layers are drawn back to front: plate, case, logos and buttons, symbols, paylines,
			// meters, then overlays.
			RenderReelPlateLayer();
			
			RenderCaseDenomination();
			
			RenderGameLogoAndInfoBanners();
			RenderSlotCaseButtons();
			
			RenderPreSymbolLayer();
			RenderSymbolsLayer();
			RenderSavedSymbolsLayer();
			
			RenderSymbolOverlayLayer();
			
			//Draw Reel Overlay graphics for any across-all-reels animations;
			//should be drawn on top of symbols.
			
			RenderPaylineLayer();
			RenderPaylineOverlayLayer();
			
			RenderCreditAndBetInformation();
			RenderDashboardInformationText();
			
			RenderSkittles();
			RenderGameOverlay();

			// The three effect sprites are updated and drawn last, so they sit above the game
			// overlay and the big-win display.
			psMagicBlast.Update();
			psMagicBlast.Draw();

			psFlareRays.Update();
			psFlareRays.Draw();

			psWildFeature.Update();
			psWildFeature.Draw();

		}



		//==============================================================================
		// 
		//==============================================================================
		public override void RenderSkittles()
		{
			base.RenderSkittles();
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void RenderSymbolsLayer()
		{
		    int i;
		    int j;
            
            float symbolMidX;
            float symbolMidY;
            
            // One transform is reused for every cell, so alpha and scale are reassigned on each
            // pass.
            RenderTransform renderTransform = new RenderTransform();
            
            for (i=0; i<5; i++)
            {
                // First pass: draws normal or animating symbols of the reels that are not
                // invisible.
                for (j=0; j<6; j++)
                {
                    if (slotReels[i].iFadeState == ReelFadeStates.INVISIBLE ||
                        slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.INVISIBLE)
                    {
                        continue;
                    }
                    
                    if (slotReels[i].iFadeState == ReelFadeStates.FADE_IN)
                    {
                        // Alpha is elapsed time over fade length. For example, 100 ms into a 400
                        // ms fade gives 0.25 when fading in and 0.75 when fading out, then it is
                        // clamped to the range 0 to 1.
                        renderTransform.color.a =
                            (float)(PhantomUtil.PhantomGetTimeMS() -
                                      slotReels[i].fFadeTimer) / (float)slotReels[i].fFadeLength;
                    }
                    else if (slotReels[i].iFadeState == ReelFadeStates.FADE_OUT)
                    {
                        renderTransform.color.a =
                            1.0f - (float)(PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / (float)slotReels[i].fFadeLength;
                    }
                    else
                    {
                        renderTransform.color.a = 1.0f;
                    }
                    
                    
                    if (renderTransform.color.a > 1.0f)
                    {
                        renderTransform.color.a = 1.0f;
                    }
                    else if (renderTransform.color.a < 0.0f)
                    {
                        renderTransform.color.a = 0.0f;
                    }
                    
                    // Scale follows xTransScale and yTransScale so symbols shrink with the reels
                    // during bonuses.
                    renderTransform.xScale = xTransScale;
                    renderTransform.yScale = yTransScale;
                    
                    
                    symbolMidX = GetScalableSymbolMidPosition(i, j, m_eSlotType).x;
                    // The y position adds the reel's current spin offset, so symbols move with the
                    // spinning reel.
                    symbolMidY = GetScalableSymbolMidPosition(i, j, m_eSlotType).y + slotReels[i].fCurrentYOffset;
                    
                    // Animating symbols on visible rows go through RenderSymbolAnimation unless
                    // they animate on the second layer. Everything else is drawn static inside the
                    // reel clip rect.
                    if (slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING &&
					j >= 1 && j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
					{
						if (!SymbolAnimatesOnSecondLayer(slotReels[i].slotSymbolTypes[j]))
						{
                        	RenderSymbolAnimation(slotReels[i].slotSymbolTypes[j], i, j);
						}
                    }
                    
                    else
                    {
                        DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));
                        
                        animatingSymbols[slotReels[i].slotSymbolTypes[j]].DrawMid(symbolMidX, symbolMidY, false, renderTransform);
                        
                        
                        DrawUtils.UnSetClipRect();
                    }
                }
            }
            
            for (i=0; i<5; i++)
            {
                // Second pass: overlays the buffalo sprite on SWILD cells and the mountain sprite
                // on bonus cells of the reels that are not invisible. The fade level is set to 1
                // only for the draw and back to 0 afterwards, so the shared sprites stay hidden
                // outside this loop.
                for (j=0; j<6; j++)
                {
                    if (slotReels[i].iFadeState == ReelFadeStates.INVISIBLE ||
                        slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.INVISIBLE)
                    {
                        continue;
                    }
                    
                    if (slotReels[i].iFadeState == ReelFadeStates.FADE_IN)
                    {
                        renderTransform.color.a =
                            (float) (PhantomUtil.PhantomGetTimeMS() -
                                               slotReels[i].fFadeTimer) /
                                     (float) slotReels[i].fFadeLength;
                    }
                    else if (slotReels[i].iFadeState == ReelFadeStates.FADE_OUT)
                    {
                        renderTransform.color.a =
                            1.0f - (float) (PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / (float) slotReels[i].fFadeLength;
                    }
                    else
                    {
                        renderTransform.color.a = 1.0f;
                    }


					if (renderTransform.color.a > 1.0f)
					{
						renderTransform.color.a = 1.0f;
					}
					else if (renderTransform.color.a < 0.0f)
					{
						renderTransform.color.a = 0.0f;
					}


                    symbolMidX = GetScalableSymbolMidPosition(i, j, m_eSlotType).x;
                    symbolMidY = GetScalableSymbolMidPosition(i, j, m_eSlotType).y + slotReels[i].fCurrentYOffset;
                    
                    DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));
					if (GetSymbolImageIndex(i, j) == BUFFALO_SPIRIT_SYMBOL_SWILD)
					{
						psBonusBuffalo[i,j].SetFadeLevel(1.0f);
						// The buffalo overlay sits 6/3840 of the width right of the cell centre
						// and follows the reel scale.
						psBonusBuffalo[i,j].SetMidPosition(symbolMidX + (6.0f/3840.0f), symbolMidY);
						psBonusBuffalo[i,j].SetXScale(xTransScale);
						psBonusBuffalo[i,j].SetYScale(yTransScale);
						psBonusBuffalo[i,j].Draw();
						psBonusBuffalo[i,j].Update();
						psBonusBuffalo[i,j].SetFadeLevel(0.0f);
					}
					else if (GetSymbolImageIndex(i, j) == BUFFALO_SPIRIT_SYMBOL_BONUS)
					{
						// While keepSpinning is set, a finished mountain animation is restarted
						// with tiles 0 to 41.
						if (keepSpinning && psBonusMountain[i,j].ActionsComplete())
						{
							psBonusMountain[i,j].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(),0,41,16.0f);
						}

						// An idle mountain is held on tile 0.
						if (psBonusMountain[i,j].ActionsComplete())
						{
							psBonusMountain[i,j].SetCurrentTile(0);
						}

						psBonusMountain[i,j].SetFadeLevel(1.0f);
						psBonusMountain[i,j].SetMidPosition(symbolMidX, symbolMidY);
						psBonusMountain[i,j].SetXScale(xTransScale);
						psBonusMountain[i,j].SetYScale(yTransScale);
						psBonusMountain[i,j].Draw();
						psBonusMountain[i,j].Update();
						psBonusMountain[i,j].SetFadeLevel(0.0f);
					}
					DrawUtils.UnSetClipRect();
                }
            }
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void RenderSymbolAnimation(int symbolType, int reel, int row)
		{
			// Uses the same fade rule as RenderSymbolsLayer, applied to one reel.
			RenderTransform renderTransform = new RenderTransform();
		    
		    if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
		    {
		        renderTransform.color.a = (float) (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / (float) slotReels[reel].fFadeLength;
		    }
		    else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
		    {
		        renderTransform.color.a = 1.0f - (float) (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / (float) slotReels[reel].fFadeLength;
		    }
		    else
		    {
		        renderTransform.color.a = 1.0f;
		    }
		    
		    if (renderTransform.color.a > 1.0f)
		    {
		        renderTransform.color.a = 1.0f;
		    }
		    else if (renderTransform.color.a < 0.0f)
		    {
		        renderTransform.color.a = 0.0f;
		    }
		    
		    renderTransform.xScale = xTransScale;
		    renderTransform.yScale = yTransScale;
		    
			float symbolMidX = GetScalableSymbolMidPosition(reel, row, m_eSlotType).x;
		    float symbolMidY = GetScalableSymbolMidPosition(reel, row, m_eSlotType).y + slotReels[reel].fCurrentYOffset;
		    
		    if (symbolType == BUFFALO_SPIRIT_SYMBOL_WILD)
		    {
		       // WILD is nudged 1/2560 of the width right and 70/2400 of the height down, scaled
		       // by the current reel scale.
		       symbolMidX += 1.0f* (1.0f/2560.0f)*xTransScale;
		       symbolMidY += 70.0f * (1.0f/2400.0f)*yTransScale;
		    }
		    
		    animatingSymbols[symbolType].DrawMidWithAnimationOverride(symbolMidX, symbolMidY, true,
		                                                              renderTransform);
		    }
		
		//==============================================================================
		// 
		//==============================================================================
		public override int GetSymbolImageIndex(int reel, int row)
		{
			return base.GetSymbolImageIndex(reel, row);
		}

		//==============================================================================
		// 
		//==============================================================================
		public override void SetAllReelsToSpin()
		{
			base.SetAllReelsToSpin();
			// Clearing this when a spin starts stops the mountain loop that began with the
			// transition out of free spins.
			keepSpinning = false;
		}
		
		//==============================================================================
		//
		//==============================================================================
		public override void RenderCreditAndBetInformation ()
		{
			base.RenderCreditAndBetInformation();
			
			PhantomRect currentWinAnimDrawRect;
			
			// Picks anchor positions for credits, bet and win by reel plate mode. Both modes use
			// the same win animation rect.
			if (!bShowFreeSpinsReelPlate)
			{
				betText.SetAnchorPosition(new PhantomPoint(0.5949219f, 0.8138889f));
				creditsText.SetAnchorPosition(new PhantomPoint(0.46757814f, 0.81527776f));
				winText.SetAnchorPosition(new PhantomPoint(0.7453125f, 0.79097223f));
				
				
				currentWinAnimDrawRect = winAnimDrawRect;
			}
			
			else
			{
				creditsText.SetAnchorPosition(new PhantomPoint(0.41328126f, 0.80277777f));
				betText.SetAnchorPosition(new PhantomPoint(0.55546874f, 0.80277777f));
				winText.SetAnchorPosition(new PhantomPoint(0.67929685f, 0.7777778f));
				
				currentWinAnimDrawRect = winAnimDrawRect;
			}
			//Do not render static dashboard items if not using retail
			if (WMSGPlusDeluxeSlotGame.CONFIG_UseRetailDashBoardInformationText)
			{
				creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination,
				                                      !SlotGame.CONFIG_usingCredits,
				                                      false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				
				creditsText.Draw();
				
				RenderTransform renderBet = new RenderTransform();
				renderBet.xScale = .8f;
				
				// The bet shown is the total stake, for example 2 per line × 30 lines = 60.
				betText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount, m_eCurrentDenomination,
				                                      !SlotGame.CONFIG_usingCredits,
				                                      false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				
				betText.Draw(renderBet);
				
				if (bShowFreeSpinsReelPlate)
				{
					freeSpinsRemainingText.SetText(m_iNumberOfFreeSpins.ToString());
					freeSpinsRemainingText.Draw();
				}
				
				if (bShowingWinAnimation)
				{
					//animate the frames during the counter loop
					if ((PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime) >
					    77.0f)
					{
						// A win frame advances every 77 ms and wraps at 13, the value of
						// BUFFALO_SPIRIT_SYMBOL_MYSTERY, so frames run 0 to 12.
						currentWinAnimFrame++;
						if (currentWinAnimFrame >= BUFFALO_SPIRIT_SYMBOL_MYSTERY)
						{
							currentWinAnimFrame = 0;
							bWinAnimFirstLoop = false;
						}
						lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
					}
					if (bWinAnimFirstLoop)
					{
						RenderTransform renderTransform = new RenderTransform();
						// During the first loop the frame fades in with alpha frame/12, so frame 6
						// draws at 0.5. Later loops draw fully opaque.
						renderTransform.color.a = (float)currentWinAnimFrame / 12.0f;
						torvovanAtlas.Draw(currentWinAnimDrawRect, winAnimUVRects[currentWinAnimFrame],
						              renderTransform);
					}
					else
					{
						torvovanAtlas.Draw(currentWinAnimDrawRect, winAnimUVRects[currentWinAnimFrame]);
					}
				}	
			}
			
			string winValue;
			// With a free-spin offset the meter shows the offset, plus the free-spin win while
			// free spins run. Without one it shows the plain win or the free-spin win.
			if (!bHasFreeSpinWinOffset)
			{
				if (!m_bDoingFreeSpins)
				{
					winValue = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination,
					                                  !SlotGame.CONFIG_usingCredits,
					                                  false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				}
				else
				{
					winValue = PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination,
					                                  !SlotGame.CONFIG_usingCredits,
					                                  false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				}
			}
			else
			{
				if (!m_bDoingFreeSpins)
				{
					winValue = PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset, m_eCurrentDenomination,
					                                  !SlotGame.CONFIG_usingCredits,
					                                  false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				}
				else
				{
					winValue = PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset + m_i64FreeSpinWinAmount, m_eCurrentDenomination,
					                                  !SlotGame.CONFIG_usingCredits,
					                                  false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				}
			}
			
			//Configure text culling
			if (winValue.Length <= 3)
			{
				// The font depends on string length: up to 3 characters uses large, 4 uses medium,
				// and more uses small. For example "250" is large and "1250" is medium.
				winText.SetFont(winMeterLargeFont);
			}
			else if (winValue.Length <= 4)
			{
				winText.SetFont(winMeterMediumFont);
			}
			else
			{
				winText.SetFont(winMeterSmallFont);
			}
			
			if (WMSGPlusDeluxeSlotGame.CONFIG_UseRetailDashBoardInformationText)
			{
				winText.SetText(winValue);
				
				winText.Draw();
			}
			
			
		}
		
		public override float GetNorvaTixDuration(int reel)
		{
		    float toReturn = base.GetNorvaTixDuration( reel );
		    // Anticipation adds 1500 to the base duration for that reel.
		    if ( bDoingAnticipation )
			{
				toReturn += 1500f;
			}
		    return toReturn;
		}
		
		//==============================================================================
		//
		//==============================================================================
		public override void RenderDashboardInformationText()
		{
		    if (m_bDoingFreeSpins)
		    {
		        freeSpinsRemainingText.SetText(m_iNumberOfFreeSpins.ToString());
		        freeSpinsRemainingText.Draw();
		    }
		    
			if (!bShowFreeSpinsReelPlate && !m_bDoingFreeSpins && TORVOVANFiveReelSlotGame.drawDenom)
			{
				// Draws the first of the 17 denomination entries that matches the current
				// denomination, only in the base game with denomination drawing on.
				for (int i = 0; i < 17; i++)
				{
					if (m_eCurrentDenomination == denomValues[i])
					{
						torvovanAtlas.Draw(denomDrawRects[i], denomUVRects[i]);
						break;
					}
				}
			}
			
			// Message priority: winning line text while payouts show, then BONUS! for either
			// trigger state, then base-game spinning text, then free-spin text, else empty.
			if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
			{
				SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text,
				               currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
			}
			else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				SetMessageText("BONUS!",
				               new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
				SetMessageText("BONUS!",
				               new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if (m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
			{
				SetMessageText("Good Luck!",
				               new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if (m_bDoingFreeSpins)
			{
				SetMessageText("Bonus Reels In Play",
				               new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else
			{
				SetMessageText(string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			
			if (m_bDoingFreeSpins)
			{
				// Both modes place the message at the same point.
				SetMessagePosition(0.50f, 0.758f);
			}
			else
			{
				SetMessagePosition(0.50f, 0.758f);
			}
			torvovanMessageStrokeText.Draw();
			torvovanMessageCenterText.Draw();
		}
		
		
		//==============================================================================
		// 
		//==============================================================================
		public override void UpdateFreeSpinsTriggeredState()
		{
			// The award waits 2562.5 ms past transitionTimer, or 10 ms with reelSubState forced to
			// 2 under insta-spins.
			float delay = 2562.5f;

		    if (bInstaSpinsEnabled)
		    {
		        delay = 10;
		        reelSubState = 2;
		    }
		    // The award also needs the dummy wait finished and the current bonus's trigger time
		    // passed since m_fStateUpdateTimer.
		    if (PhantomUtil.PhantomGetTimeMS() - delay > transitionTimer && pSprite_Dummy.ActionsComplete()
		        && PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered
				)
			{
                // The reels shrink and the award texts appear only once per trigger, on the first
                // frame all waits are met.
                if (once)
                {
                    if (!bInstaSpinsEnabled)
                    {
                        ScaleReels(0.5f, 0.5f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, .53f);
                    }
                    psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(1.0f);

				    psFreeSpinsAwarded.SetText(m_iNumberOfFreeSpins.ToString());
                    psFreeSpinsAwarded.SetFadeLevel(1.0f);
                    once = false;
                }
			    // The base state update runs only after the waits pass.
			    base.UpdateFreeSpinsTriggeredState();
			}
			
			// The click-to-start sprites stay hidden in both cases. Input is accepted only while
			// the reels are at half width.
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
		
		//==============================================================================
		// 
		//==============================================================================
		public override string GetFreeSpinsPaidText(long credits)
		{
			// Shows "Bonus Pay " followed by the raw credit number.
			return "Bonus Pay " + credits;
		}
		
		//==============================================================================
		// Override these methods to check for Special Free Spins Modes in slot game code.
		//
		// Position indepenedent counter methods
		//==============================================================================
		public override bool OkToFireBetOneCredit()
		{
			// Bet changes are refused during free spins or while the relevant task queue holds
			// work. Otherwise they wait for count-up and spin to finish.
			if (m_bDoingFreeSpins || GetRelevantTaskQueue().Size() > 0)
			{
				return false;
			}
			return IsCountupAndSpinCompleted();
		}
		
		//==============================================================================
		// Override these methods to check for Special Free Spins Modes in slot game code.
		//
		// Position indepenedent counter methods
		//==============================================================================
		public override bool OkToFireBetOneLessCredit()
		{
			// Same gate as OkToFireBetOneCredit, for lowering credits per line.
			if (m_bDoingFreeSpins || GetRelevantTaskQueue().Size() > 0)
			{
				return false;
			}
			return IsCountupAndSpinCompleted();
		}
		
		//==============================================================================
		// Override these methods to check for Special Free Spins Modes in slot game code.
		//
		// Position indepenedent counter methods
		//==============================================================================
		public override bool OkToFireBetOnePayline()
		{
			// Same gate as OkToFireBetOneCredit, for adding a payline.
			if (m_bDoingFreeSpins || GetRelevantTaskQueue().Size() > 0)
			{
				return false;
			}
			return IsCountupAndSpinCompleted();
		}
		
		//==============================================================================
		// Override these methods to check for Special Free Spins Modes in slot game code.
		//
		// Position indepenedent counter methods
		//==============================================================================
		public override bool OkToFireBetOneLessPayline()
		{
			// Same gate as OkToFireBetOneCredit, for removing a payline.
			if (m_bDoingFreeSpins || GetRelevantTaskQueue().Size() > 0)
			{
				return false;
			}
			return IsCountupAndSpinCompleted();
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
			if (bDoingAnticipation)
			{
				anticipationAnimatingTileMap.Update();
				// The anticipation frame is drawn at row 2 of the anticipation reel, nudged 3/1280
				// left and 1/720 up.
				anticipationAnimatingTileMap.DrawMid(new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(anticipationReel, 2, m_eSlotType).x - (3.0f/1280.0f),
				                                                      SlotUtilityFunctions.GetSymbolMidPosition(anticipationReel, 2, m_eSlotType).y - (1.0f/720.0f)));
			}
			
			fiveOfAKindSprite.Draw();
			
			if (bShowingBigWin)
			{
				string winValue = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination,
				                                     !SlotGame.CONFIG_usingCredits,
				                                     false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				
				bigWinDrawable.Draw(bigWinDrawRect);
				
				bigWinText.SetText(winValue);
				
				bigWinText.Draw();
				
				pCoinSpray.Update();
				pCoinSpray.Draw();
				
				
				// 7000 ms into a big win the payout music fades in over 500, once per big win.
				if (!bigWinSoundDone && PhantomUtil.PhantomGetTimeMS() - bigWinTimer >= 7000f)
				{
					bigWinSoundDone = true;
					payoutMusic.SetFadeIn(500);
				}
			}
			
			
			//DRAW Anything that should be on top of everything AFTER the bigwin is displaying.
			playButtonParticleSprite.SetMidPosition(0.76f, 0.92f);
			playButtonParticleSprite.Update();
			playButtonParticleSprite.Draw();
			
			// pSprite_Dummy advances here every frame, which is what lets the waits queued on it
			// complete.
			pSprite_Dummy.Update();
		}
		
		//==============================================================================
		// Sets the reel probabilities for the coming spin.
		//==============================================================================
		public override void PreSpinCleanUp()
		{
			base.PreSpinCleanUp();
			
			// Weights for the coming spin are set per mode, free-spin or base, before every spin.
			if (m_bDoingFreeSpins)
			{
				mathModel.SetFreeSpinReelProbs(slotReels);
			}
			else
			{
				mathModel.SetReelProbs(slotReels);
			}
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override int GetFreeSpinValue()
		{
			return BUFFALO_SPIRIT_BONUS_DO_FREE_SPINS;
		}

		//==============================================================================
		//
		//==============================================================================
		public override void HandleInput()
		{
			base.HandleInput();
			// A mouse release while the reels are at half size during the free-spins bonus stops
			// the intro, starts free-spin music and flags its fade-in from now.
			if (Input.GetMouseButtonUp(0) && yTransScale == .5f  && GetCurrentBonusID() == BUFFALO_SPIRIT_BONUS_DO_FREE_SPINS)
			{
				BuffaloSpiritsTuneIntro.Stop();
				StartFreeSpinMusic();
				m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
				m_bShouldDoFreeSpinMusicFadeIn = true;
			}
		}

		//==============================================================================
		// 
		//==============================================================================
		public override void InitFreeSpinReelProbs()
		{
			base.InitFreeSpinReelProbs();

			mathModel.InitFreeSpinReelProbs(slotReels);
		}

		//==============================================================================
		// 
		//==============================================================================
		public override void InitReels()
		{
			for (int i = 0; i < m_iNumberOfReels; i++)
			{
				// Every reel from 0 to m_iNumberOfReels − 1 becomes a BuffaloSpiritSlotReel built
				// with its index and this game.
				slotReels[i] = new BuffaloSpiritSlotReel(i, 0, this);
			}
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void InitReelProbs()
		{
			base.InitReelProbs();

			// The base setup runs first, then the model applies its weights to the same reels.
			mathModel.InitReelProbs(slotReels);
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();
			
			// Rebinds every entry to the same maps InitAnimatingTileMaps gave it. WILD alone keeps
			// ptmWildBuffalo as its second map.
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_WILD].SetPhantomTileMap(m_pSymbolAnims, ptmWildBuffalo);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_SWILD].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_COYOTE].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_OWL].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_EAGLE].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_LIZARD].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_SNAKE].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_CACTUS].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FLOWER].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_SPADE].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_DIAMOND].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_CLUBS].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_HEART].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_MYSTERY].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_BONUS].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_COYOTE].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_OWL].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_EAGLE].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_LIZARD].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_SNAKE].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_CACTUS].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_FLOWER].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_SPADE].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_DIAMOND].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_CLUBS].SetPhantomTileMap(m_pSymbolAnims, null);
			animatingSymbols[BUFFALO_SPIRIT_SYMBOL_FS_HEART].SetPhantomTileMap(m_pSymbolAnims, null);
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();

			// Rebinds the strip textures and every cell and effect sprite to the maps built in
			// InitPhantomTileMaps.
			psReelStrips.SetPhantomTexture(ptReelStrips);
			psFreeSpinReelStrips.SetPhantomTexture(ptFreeSpinReelStrips);


			// Reset the initial tiles of the tilemaps that belong to the various bonus mountain sprites
			for(int x = 0; x < 5; x++)
			{
				for(int y = 0; y < 6; y++)
				{
					psBonusMountain[x,y].SetPhantomTileMap(ptmBonusMountain);
					psBonusBuffalo[x,y].SetPhantomTileMap(ptmBonusBuffalo);
					psWildBuffalo[x,y].SetPhantomTileMap(ptmWildBuffalo);
				}
			}

			psFlareRays.SetPhantomTileMap(ptmFlareRays);
			psMagicBlast.SetPhantomTileMap(ptmMagicBlast);
			psWildFeature.SetPhantomTileMap(ptmWildFeature);

		}
		
		//==============================================================================
		// 
		//==============================================================================
		
		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
		}
		
		//==============================================================================
		// 
		//==============================================================================
		public override void  FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);

			// Flushes this game's bundle after the base textures are flushed.
			bundle.Flush();
		}
		
		public override string GetSlotName()
		{
			// Fixed display name returned for this game.
			return "Buffalo Spirit";
		}
		#endregion
	}
}
