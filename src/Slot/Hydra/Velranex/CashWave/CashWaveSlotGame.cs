/*
 * Runs a five-reel, four-row, 40-line slot game on top of HydraReelSlotGame. The framework's init
 * overrides build the asset maps, the symbol lists, two reel sets (base game at position 0, free
 * spins at position 1), the sprites, the celebrations and the cheat buttons; the per-frame
 * overrides advance and draw those sprites. A spin lands reel by reel through
 * HandleReelLandedEvent, which chains the reel stops and counts bonus symbols. After the spin,
 * numbered bonus entries are queued: InitBonus queues timed fades, waves and sounds for the
 * current entry, and UpdateBonus calls CheckPayoutStatus once DummyTimer has run out of queued
 * actions. Three or more bonus symbols switch play to the free-spin set, where on each spin the
 * two reels at m_iNumberOfFreeSpins and m_iNumberOfFreeSpins + 1 turn wild. Asset maps must exist
 * before any other init step, and the math model before the symbol lists, because later steps read
 * them.
 */
using System;

using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashWave
{
	//=========================================================
	// CashWaveSlotGame.cs
	//
	// This file contains the HYDRA slot game child class
	// for the CashWave slot game.
	//=========================================================
	
	/// <summary>
    /// Concrete CashWaveSlotGame class. Derives from HydraReelSlotGame.
    /// </summary>
	public class CashWaveSlotGame : HydraReelSlotGame 
	{
		//=========================================================
        // Constants:
        //========================================================= 
		private const float _FLOAT0 = 0.0f;
		private const float _FLOAT1 = 1.0f;
		private const float _FLOAT_HALF = .5f;
	    /// <summary>
	    /// Base-game value passed to StopReel for the next reel each time a reel lands. The timing
	    /// constants below are added to PhantomUtil.PhantomGetTimeMS() values, so they are
	    /// milliseconds.
	    /// </summary>
	    private const float _REEL_STOP_TIME = 150.0f;
		/// <summary>
		/// Added to the running stop value for each non-wild reel in SetReelFreeSpinDurations. With
		/// m_iNumberOfFreeSpins = 1, the values are 2062.5 for reel 0, 2476.5 for wild reels 1 and
		/// 2, 2476.5 for reel 3 and 2890.5 for reel 4.
		/// </summary>
		private const float _REEL_STOP_TIME_FREE_SPIN = 414.0f;
        /// <summary>
        /// Gap between the four fade steps of BlinkOverlay and BlinkSymbol, so one blink sequence
        /// takes 1500 ms from its first to its last fade.
        /// </summary>
        private const float _BLINK_PAUSE = 500.0f;
		/// <summary>
		/// Fade length used for the centred fades in QueueWaveTransitionGroup, for the
		/// five-of-a-kind fade-out and for the click-to-continue fade, and the two bonus times of
		/// the free-spins bonus entry.
		/// </summary>
		private const float _SHORT_DURATION = 125.0f;
		/// <summary>
		/// Times four this gives the 1000 ms delay in bonus 96; times 0.02 it gives the 5 ms
		/// transition durations returned by the GetTransition overrides.
		/// </summary>
		private const float _STANDARD_DURATION = 250.0f;
		
		// Since there are more spinning symbols in CashWave, we apply a multipler to spin speed.
		private const float _SPIN_SPEED_MULTIPLIER = 0.87f;
		
		// Misc.:
		//--------------------------------------------------------- 
		
		private const float _PAYCHART_MOVE_DURATION = 750.0f;
		
		// Reel Stop Conditions:
		//--------------------------------------------------------- 

        private const float _FIRST_REEL_SPIN_DURATION_NORMAL = 500.0f;
        /// <summary>
        /// Starting stop value for reel 0 in SetReelFreeSpinDurations. Later non-wild reels add
        /// _REEL_STOP_TIME_FREE_SPIN to it.
        /// </summary>
        private const float _FIRST_REEL_SPIN_DURATION_FREESPINS = 2062.5f;
		
		// Five-of-a-kind:
		//---------------------------------------------------------
		
		private const float _FOK_ANIMATION_DURATION_SHOW = 583.3333f;
		/// <summary>
		/// Added to _FOK_ANIMATION_DURATION_SHOW, so the second tile-map animation of the
		/// five-of-a-kind sprite starts 916.67 ms after the first.
		/// </summary>
		private const float _FOK_ANIMATION_DURATION_IN = 333.33334f;
		private const float _FOK_ANIMATION_DURATION_OUT = 250.0f;
		
		// Bonus Symbol Hits:
		//---------------------------------------------------------
		
	    private const float _DURATION_BONUS_HIT_ANIMATION = 500.0f;
		
		// Wave Animations:
		//---------------------------------------------------------
		
		private const float _DURATION_WAVE_ANIMATION_TOTAL = 1062.5f;
		/// <summary>
		/// Time from the start of a wave to the moment the sprites under it are switched.
		/// QueueWaveTransitionGroup fades screens in and out centred on this point, and
		/// SetAllReelsToSpin shifts the wild overlays at it.
		/// </summary>
		private const float _DURATION_WAVE_ANIMATION_SCREEN_HIDDEN = 750.0f;
		
		// Free Spins Awarded:
		//---------------------------------------------------------
		
		private const float _DURATION_SHOW_FREE_SPINS_AWARDED = 3000.0f;
		/// <summary>
		/// Equals 3000 plus two wave lengths of 1062.5. Bonus 91 queues the full value on
		/// DummyTimer when click-to-continue is off, and half of it (2562.5 ms) when it is on.
		/// </summary>
		private const float _DURATION_FREE_SPINS_AWARDED_TOTAL = 5125.0f;
		
		// Free Spins Tally:
		//---------------------------------------------------------
		
		private const float _DURATION_SHOW_TALLY_SCREEN = 4000.0f;
		/// <summary>
		/// Equals the 4000 ms tally display plus two wave lengths. Bonuses 95 and 96 both queue
		/// half of it (3062.5 ms) on DummyTimer.
		/// </summary>
		private const float _DURATION_TALLY_TOTAL = 6125.0f;
		
		// Spin Delay Messages:
		//---------------------------------------------------------
		
		private const float _BEAT_PULSE_FREQUENCY = 723.375f;
		/// <summary>
		/// Period of the click-to-continue pulse. Each pulse scales up over _BEAT_PULSE_DURATION
		/// and back down over the same time, so 180.84 ms of each 723.375 ms period is spent
		/// scaling.
		/// </summary>
		private const float _BEAT_PULSE_DURATION = 90.421875f;
		private const float _BEAT_PULSE_SCALE = 1.1f;
		/// <summary>
		/// Length of the first pulse queued in InitBonus for bonus 92. It also shifts that pulse's
		/// start, so beatTimer is measured from the end of this shift.
		/// </summary>
		private const float _BEAT_PULSE_LAG_ADJUSTMENT = 90.421875f;
		
		//=========================================================
        // Members:
        //========================================================= 
		
		private CashWaveAssetMap assetMap_CashWave;
		/// <summary>
		/// Shared asset map that supplies the paychart, the dashboard and the coin particle
		/// systems; assetMap_CashWave supplies everything specific to this game.
		/// </summary>
		public HydraVelranexAssetMap assetMap_VelranexBase;
		
		// Phantom Sprites:
		//---------------------------------------------------------
		
		private PhantomSprite pSprite_FiveOfKind;
		/// <summary>
		/// Full-screen wave animation, created at twice its normal scale. QueueWave fades it in and
		/// out around each screen change, and its horizontal flip is set to true while free spins
		/// run and back to false for the tally.
		/// </summary>
		private PhantomSprite pSprite_Wave;
		/// <summary>
		/// Only one of these two reel frames is visible at a time: CalibrateFreeSpins and
		/// CalibrateNormalSpins swap their fade levels, and InitPhantomSprites starts with the main
		/// frame shown.
		/// </summary>
		private PhantomSprite pSprite_MainReelFrame;
		private PhantomSprite pSprite_FreeReelFrame;
		private PhantomSprite pSprite_FreeSpinsAwarded;
		private PhantomSprite pSprite_TallyScreen;
		/// <summary>
		/// Text sprite holding the final free-spin win. Bonus 95 sets its text and fades it
		/// together with pSprite_TallyScreen.
		/// </summary>
		private PhantomSprite pSprite_TallyScreenFont;
		private PhantomSprite pSprite_ClickToContinue;
		
		// Sound-effect Controllers:
		//---------------------------------------------------------
		
		private PhantomSprite pSprite_BellSoundController = new PhantomSprite();
		/// <summary>
		/// These two sprites draw nothing; they only hold queued sound actions so a looping sample
		/// can be started and later stopped or faded at a set time. UpdateGame must keep updating
		/// them.
		/// </summary>
		private PhantomSprite pSprite_WaitSoundController = new PhantomSprite();
		
		// Overlays:
		//---------------------------------------------------------
		
		private PhantomSprite[] pSprites_WildOverlays;
		/// <summary>
		/// One entry per reel for each array. Blink overlay i is moved onto the i-th winning symbol
		/// of a payline, while wild overlay i stays at the midpoint of reel i.
		/// </summary>
		private PhantomSprite[] pSprites_FSBlinkOverlays;
		/// <summary>
		/// Set when a winning line starts blinking, so HandleClearWinningLine restores sprites only
		/// after something was changed.
		/// </summary>
		private bool winningLinesNeedClear = false;
		
		// Flags:
		//---------------------------------------------------------
		
		private bool cheat_ClickToContinueEnabled = true;

		
		// Beat-pulse:
		//--------------------------------------------------------- 
		
		private float beatTimer = 0.0f;
		/// <summary>
		/// Running average of how late each pulse fired, in milliseconds. UpdateBonus adds it to
		/// the current time so later pulses fire that much earlier.
		/// </summary>
		private float beatTimeSmoother = 0.0f;
		
		// Symbol Lists:
		//--------------------------------------------------------- 
		
		private HydraSymbol[] pSymbols_MainSymbols;
		/// <summary>
		/// Both arrays are indexed by symbol ID (0 to 11). The base reel set uses the main list and
		/// the free-spin set uses the free list, so wild and bonus settings must be made in both.
		/// </summary>
		private HydraSymbol[] pSymbols_FreeSymbols;
		
		// Spin-based Variables:
		//--------------------------------------------------------- 
		
		private bool freeSpins_IsRetriggred;
		/// <summary>
		/// Number of bonus symbols found so far while reels land. It is reset by
		/// ResetSpinBasedVariables and decides which reel HandleReelLandedEvent scans next and
		/// which anticipation sample plays.
		/// </summary>
		private int bonus_SymbolCount;
		/// <summary>
		/// One transform instance is given to every reel set through SetRenderTransformForSymbols,
		/// so a change to it applies to the symbols of both sets.
		/// </summary>
		protected RenderTransform rt_ControlSprite = new RenderTransform();
		
		// Cheats:
		//--------------------------------------------------------- 
		
		private bool transparentWildOverlays;
		/// <summary>
		/// Button indices returned by GetLastCustomButtonIndex right after each button is added.
		/// They are needed later to recolour those buttons when their flag flips.
		/// </summary>
		private int cheat_WildOverlayIndex;
		private int cheat_SkipClickToContIndex;
		
		// Storyboard Music:
		//---------------------------------------------------------
		
		private int storyBoard_MusicIndex;
		private bool storyBoard_IsPlaying;
		/// <summary>
		/// Created in InitPhantomSamples with the range 0 to the number of storyboard samples, so
		/// it must exist before StartStoryboardMusic runs.
		/// </summary>
		private RandomWithoutRepeat storyBoard_Randomizer;
		
		// Dummy Timer:
		//---------------------------------------------------------
		
		private PhantomSprite DummyTimer = new PhantomSprite();
		
	    //=========================================================
        // Methods:
        //========================================================= 

		//---------------------------------------------------------
        // GetSlotName()
		//
		// Get the name of this slot instance. Used by 
		// the framework to construct file names for assets
		// and config files.
        //---------------------------------------------------------  
       	
       	public override string GetSlotName()
		{
			// The framework builds asset and config file names from this string, so it must match
			// the names of those files.
			return "CashWave";
		}
		
	    //---------------------------------------------------------
        // InitializeAssetMaps()
		//
		// Intialize the child class's asset map.
        //--------------------------------------------------------- 		
		
		protected override void InitializeAssetMaps() 
		{
			// The base maps are set up first, then both game maps are built from the same atlas
			// and registered. Every later init step reads assetMap_CashWave, so this has to run
			// before them.
			base.InitializeAssetMaps();
			
			assetMap_CashWave = new CashWaveAssetMap(atlas);
			assetMap_VelranexBase = new HydraVelranexAssetMap(atlas);
		
			assetMapManager.Add(assetMap_CashWave);
			assetMapManager.Add(assetMap_VelranexBase);				
		}
		
		//---------------------------------------------------------
        // InitPreAssetVariables
		//
		// Initialize game variables. Maintains compatibility.
        //---------------------------------------------------------  
		
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			
			// Every payline is bet, so m_iPaylinesBetCount is always 40. The reel sets and the
			// celebration win amounts read these values later.
			m_iNumberOfPaylines = 40;
	    	m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
		}
		
		//---------------------------------------------------------
        // InitBaseGameCoords()
		//
		// Configured draw coords for the background images for the
		// slot game.
        //--------------------------------------------------------- 
		
		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			
			// Only entry 0 of the base coordinates is replaced; the other entries keep what the
			// base call set.
			pList_HydraBaseCoords[0] = assetMap_CashWave.coordLoader.GetRect(0);
		}
		
		//---------------------------------------------------------
        // InitPaycharts()
		//
		// Initialize the slot games paychart object and bind
		// all the play-chart specific configuration items.
        //--------------------------------------------------------- 
		
		public override void InitPaycharts()
		{
			// The paychart comes from the shared map, but its glass rectangle, its help pages and
			// its off-screen rectangle come from this game's coordinates. Pages are added in the
			// order of pTextures_HelpPages.
			m_pPaychartObject = assetMap_VelranexBase.CreatePaychart(pList_HydraPaychartCoords, null);
			m_pPaychartObject.SetPayglassDrawRect(assetMap_CashWave.coordLoader.GetRect(12));

			foreach (PhantomTexture pTex in assetMap_CashWave.pTextures_HelpPages)
			{
				m_pPaychartObject.AddPaychartPage(pTex);
			}

			m_pPaychartObject.SetOffScreenDrawRectAndMoveDuration(assetMap_CashWave.coordLoader.GetRect(13), _PAYCHART_MOVE_DURATION);
		}
		
		//---------------------------------------------------------
        // InitInfotexts()
		//
		// Initialize the slot game's Infotexts
        //---------------------------------------------------------  
		
		public override void InitInfotexts()
		{
			base.InitInfotexts();
		}
		
		//---------------------------------------------------------
        // InitPhantomTextures()
		//
		// Initialize all the textures used by the child class of HydraReelSlotGame.
        //---------------------------------------------------------  
		
		public override void InitPhantomTextures()
		{
			// Only assigns the two plate textures; the base InitPhantomSprites sets their draw
			// coordinates.
			reelPlateDrawable = assetMap_CashWave.pTexture_MainPlate;
			freeSpinReelPlateDrawable = assetMap_CashWave.pTexture_FreePlate;
		}
		
		//---------------------------------------------------------
        // InitPhantomSprites
		//
		// Initialize all the sprites used by the child class HydraReelSlotGame.
        //---------------------------------------------------------  
		
		public override void InitPhantomSprites()
		{
			// Parent call handles reel plate draw coordinates:
			
			base.InitPhantomSprites();
			
			// Five-of-a-kind:
			pSprite_FiveOfKind = new PhantomSprite();
			// Starts hidden; bonus 97 fades it in and plays tile frames 0 to 3 and then 3 to 5
			// when a five-of-a-kind is found.
			pSprite_FiveOfKind.CreateFromTileMap(assetMap_CashWave.pTile_5ofAKindAnim);
			pSprite_FiveOfKind.SetMidPosition(assetMap_CashWave.coordLoader.GetMidPoint(9));
			pSprite_FiveOfKind.SetFadeLevel(_FLOAT0);
			
			// Waves:
			pSprite_Wave = CreateAnimatingSprite(assetMap_CashWave.pAnim_WaveAnim, 0, 2f);
			
			// Reel Frame(s):
			pSprite_MainReelFrame = CreateTextureSprite(assetMap_CashWave.pTexture_MainReelFrame, 1);
			// Both helpers create sprites at fade level 0, so the main frame is raised to 1 here
			// for the base game to start with its frame showing.
			pSprite_MainReelFrame.SetFadeLevel(_FLOAT1);
			
			pSprite_FreeReelFrame = CreateTextureSprite(assetMap_CashWave.pTexture_FreeReelFrame, 2);
					
			// Free Spins Awarded:
			pSprite_FreeSpinsAwarded = CreateTextureSprite(assetMap_CashWave.pTexture_TransInScreen, 0);

			// Free Spins Tally:
			pSprite_TallyScreen = CreateTextureSprite(assetMap_CashWave.pTexture_TransOutScreen, 10);
			pSprite_ClickToContinue = CreateTextureSprite(assetMap_CashWave.pTexture_ClickToContinue, 15);
			
			pSprite_TallyScreenFont = new PhantomSprite();
			// Created with empty text; bonus 95 writes the tally into it. SetDrawWithinWidth keeps
			// the text inside the width of coordinate rectangle 11.
			pSprite_TallyScreenFont.CreateFromText(string.Empty, assetMap_CashWave.pFont_Tally);
			pSprite_TallyScreenFont.SetMidPosition(assetMap_CashWave.coordLoader.GetMidPoint(11));
			float width = assetMap_CashWave.coordLoader.GetRect(11).w;
			pSprite_TallyScreenFont.SetDrawWithinWidth(width);
			pSprite_TallyScreenFont.SetFadeLevel(_FLOAT0);
			
			// Overlays:
			//---------------------------------------------------------
			
			pSprites_FSBlinkOverlays = new PhantomSprite[5];
			pSprites_WildOverlays = new PhantomSprite[5];
			
			// Coordinates 3 to 7 are also the reel rectangles returned by GetRectForReel, so both
			// overlay types for reel n start centred on reel n.
			for (int n = 0; n < 5; n++)
			{
				// Phantom Sprite FSBLink Background:
				pSprites_FSBlinkOverlays[n] = CreateTextureSprite(assetMap_CashWave.pTexture_FGBlankSymbol, 3 + n);
				// Phantom Sprites CashWave Wild Overlays:
				pSprites_WildOverlays[n] = CreateAnimatingSprite(assetMap_CashWave.pAnim_ExpandingWildOverlay, 3 + n);
			}
			
			// BORDERS:
			//---------------------------------------------------------

			InitBorderSprite(2, assetMap_CashWave.pTextures_ReelplateBorders[2], assetMap_CashWave.coordLoader.GetMidPoint(16));
			// Each border is set with its own texture and midpoint; the calls run in the order 2,
			// 3, 0, 1 against coordinates 16 to 19.
			InitBorderSprite(3, assetMap_CashWave.pTextures_ReelplateBorders[3], assetMap_CashWave.coordLoader.GetMidPoint(17));
			InitBorderSprite(0, assetMap_CashWave.pTextures_ReelplateBorders[0], assetMap_CashWave.coordLoader.GetMidPoint(18));
			InitBorderSprite(1, assetMap_CashWave.pTextures_ReelplateBorders[1], assetMap_CashWave.coordLoader.GetMidPoint(19));
		}
		
		//---------------------------------------------------------
        // InitCelebrations
		//
		// Initialize and configure the child class's SlotCelebrationManager object
		// Game-specific configurations are done in this method.
        //---------------------------------------------------------
		
		public override void InitCelebrations()
		{
			// The celebration object is fully configured and only then assigned to
			// pSlotCelebrationManager, so the base class never sees a half-built one.
			HydraSlotCelebrations pHydraCelebs = new HydraSlotCelebrations(true);
			pHydraCelebs.InitBaseSamples(assetMap_CashWave.pSamples_CelebrationMusic, null);
			pHydraCelebs.InitFreeSpinSamples(assetMap_CashWave.pSample_FSMusic, assetMap_CashWave.pSample_FSCreditSync, assetMap_CashWave.pSample_FSCreditStop );
			pHydraCelebs.SetFreeSpinMusicFadeInDuration(125f);


			// Init VelranexCelebrations for shared particles
			int[] winAmounts =
			{
				0 * m_iNumberOfPaylines, 2 * m_iNumberOfPaylines, 5 * m_iNumberOfPaylines, 8 * m_iNumberOfPaylines, 12 * m_iNumberOfPaylines,
				25 * m_iNumberOfPaylines, 50 * m_iNumberOfPaylines, 100 * m_iNumberOfPaylines, 250 * m_iNumberOfPaylines
			};

			// Each win amount is a multiple of the line count; with 40 lines the amounts are 0,
			// 80, 200, 320, 480, 1000, 2000, 4000 and 10000, each paired by position with a
			// count-up duration in this array. Both arrays must keep the same length.
			float[] countUpDurations =
			{
				669f, 2611f, 3215f, 5090f, 10178f, 23035f, 33742f, 76606f, 181604f
			};

			pHydraCelebs.SetPlayTrailingAudioForBangups(true);
			pHydraCelebs.SetWinAmountsAndCountupDurations(winAmounts, countUpDurations);
            // Threshold slots 0 to 4 are set; slot 0 gets a value just above zero and slot 4 a
            // very large value.
            pHydraCelebs.SetThreshold(0, 1e-20f);
            pHydraCelebs.SetThreshold(1, 10);
            pHydraCelebs.SetThreshold(2, 25f);
            pHydraCelebs.SetThreshold(3, 100f);
            pHydraCelebs.SetThreshold(4, 3.402823e+31f);

			// Add particle systems to the celeb manager, so the celeb
			// manager can control them
			pHydraCelebs.AddMainParticleSystem(assetMap_VelranexBase.pParticle_Coins, 1);
			// The same coin system is added under slots 1 and 2, and coins with bills under slot
			// 3. Each slot then loops every 2500 ms with a coin-burst sound.
			pHydraCelebs.AddMainParticleSystem(assetMap_VelranexBase.pParticle_Coins, 2);
			pHydraCelebs.AddMainParticleSystem(assetMap_VelranexBase.pParticle_CoinsAndBills, 3);

			// Set loop parameters for the particle systems
			pHydraCelebs.SetMainAreaParticleSystemToLoopWithDelay(1, true, 2500, assetMap_CashWave.pSample_CoinBurst);
			pHydraCelebs.SetMainAreaParticleSystemToLoopWithDelay(2, true, 2500, assetMap_CashWave.pSample_CoinBurst);
			pHydraCelebs.SetMainAreaParticleSystemToLoopWithDelay(3, true, 2500, assetMap_CashWave.pSample_CoinBurst);

			pSlotCelebrationManager = pHydraCelebs;
		}
		
		//---------------------------------------------------------
        // InitMathModel()
		//
		// Instantiate the child class's MathModel subclass and 
		// tie it to the game's MathLoader object.
        //---------------------------------------------------------  
		
		public override void InitMathModel()
		{
			// The math model must be created and given the loader before InitSymbolLists, because
			// that method reads symbol pays through mathModel.
			mathModel = new CashWaveMathClass();
			mathModel.SetMathLoader(assetMap_CashWave.mathLoader);
			mathModel.InitMathVars();		
		}

		//---------------------------------------------------------
        // InitSymbolLists()
        //---------------------------------------------------------  		
		
		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();	
			
			// Configure for symbols that are actually in the symbol list:
			PhantomRect rect = assetMap_CashWave.coordLoader.GetRect(8);
			pSymbols_MainSymbols = new HydraSymbol[12];
			pSymbols_FreeSymbols = new HydraSymbol[12];
			
			// The delegate builds the main and the free-spin version of one symbol ID with the
			// same rank and pays, so the two lists stay in step. Each ID must be called once, or
			// its array slot stays null.
			SetupSymbolDelegate setupSymbol = delegate(int symbolID, int symbolRank)
			{
				HydraSymbol newSymbol = null;
				
				// Avoid duplicating code:
				
				// Setup MAIN
				newSymbol = new HydraSymbol(
					symbolID, 
					assetMap_CashWave.pAnims_MainSymbols[symbolID], 
					rect.w, rect.h
				);
				newSymbol.SetSymbolRank(symbolRank);
				newSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(symbolID));
				
				pSymbols_MainSymbols[symbolID] = newSymbol;
				
				// Setup FREE SPINS
				newSymbol = new HydraSymbol(
					symbolID, 
					assetMap_CashWave.pAnims_FreeSymbols[symbolID], 
					rect.w, rect.h
				);
				newSymbol.SetSymbolRank(symbolRank);
				newSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(symbolID));
				
				pSymbols_FreeSymbols[symbolID] = newSymbol;
			};
		
			// Ranks are for sorting symbols based on their value in the paytable.
			// They simply represent the earning power of each symbol, but they
			// have no special meaning.
			setupSymbol(0, 0);
			setupSymbol(1, 0);
			setupSymbol(2, 1);
			setupSymbol(3, 2);
			setupSymbol(4, 3);
			setupSymbol(5, 4);
			setupSymbol(6, 5);
			setupSymbol(7, 6);
			setupSymbol(8, 7);
			// Symbols 9, 10 and 11 get rank -1; symbol 0 shares rank 0 with symbol 1.
			setupSymbol(9, -1);
			setupSymbol(10, -1);
			setupSymbol(11, -1);
				
			// To make a symbol a wild, both the main and free spin list need to be configured properly.
			pSymbols_MainSymbols[0].SetWildBehavior(true, true);
			
			// Symbol 11 is a bonus and scatter symbol in both lists. AddBonus_TransIn and
			// HandleReelLandedEvent count it through IsBonusSymbol, and bonus 98 turns whole reels
			// into symbol 0, which is wild here.
			pSymbols_MainSymbols[11].SetIsBonusSymbol(true);
			pSymbols_MainSymbols[11].SetWildBehavior(false, false); //don't auto win
			pSymbols_MainSymbols[11].SetIsScatterSymbol(true);

            pSymbols_FreeSymbols[0].SetWildBehavior(true, true);
			
			pSymbols_FreeSymbols[11].SetIsBonusSymbol(true);
			pSymbols_FreeSymbols[11].SetWildBehavior(false, false); //don't auto win
			pSymbols_FreeSymbols[11].SetIsScatterSymbol(true);
		}

		//---------------------------------------------------------
        // InitReelSets()
        //---------------------------------------------------------  
		
		protected override void InitReelSets()
		{
		    base.InitReelSets();

            // The cast is needed because GetReelProbsForSet belongs to CashWaveMathClass. Set 0
            // uses the main symbols and set 1 uses the free symbols, with the same payline shapes
            // and colours.
            CashWaveMathClass mathHack = mathModel as CashWaveMathClass;
		    
            // The Payline configuration class has all the info about paylines that we need for this game.  So just grab thevalues from it and assign them to our InitReelSet call.
            PaylineConfiguration_40_Lines_5x4_Velranex paylineConfig = new PaylineConfiguration_40_Lines_5x4_Velranex();

            // Base Game Parameters:
            InitReelSet(0, m_iBetPerLine, pSymbols_MainSymbols, paylineConfig.GetPaylineShapes(), paylineConfig.GetPaylineColors(), mathHack.GetReelProbsForSet(0));
            
            // Free Games:
            InitReelSet(1, m_iBetPerLine, pSymbols_FreeSymbols, paylineConfig.GetPaylineShapes(), paylineConfig.GetPaylineColors(), mathHack.GetReelProbsForSet(1));		
        }

        /// <summary>
        /// Every reel in both sets has four rows, whatever the set or reel ID.
        /// </summary>
        public int InitReel_GetRows(int iSetID, int iReelID)
        {
            return 4;
        }

        public void InitReel_AdditionalSetup(HydraSlotReel pReel, int iSetID, int iReelID)
        {
            // The first bounce height, 0.083333336, is the same value GetBounceHeight returns for
            // index 0 (0.5 / 6).
            pReel.fBounceHeight = new[] {0.083333336f, 0f, 0f};
            pReel.SetStandardNorvaTixSpeed(.0030885f);
            pReel.fBouncePixelsPerSecond = .0003f;
            pReel.SetReelStopSound(assetMap_CashWave.pSample_reelstop);
        }

        /// <summary>
        /// Builds one reel set, adds it to pListReelSets and activates it only when iSetID is 0.
        /// The number of reels comes from the number of probability rows, so five rows give five
        /// reels.
        /// </summary>
        protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
	    {
            // local variables to simplify access to member variables
		    int i = 0;

            // Each reel gets its own probability row, its row count and its rectangle from
            // GetRectForReel.
            int iNumberOfReels = reelProbs.Length;

	        bool bActive = iSetID == 0;

	        HydraReelSet pReelSet = new HydraReelSet();

            // Set up Delegates:
            pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            // Landings of every reel are sent to HandleReelLandedEvent, which chains the stops;
            // the multiplier delegate from InitReelSet_GetMultiplierFunction is fixed at 1.
            pReelSet.AttachGetMultiplierForPayoutDelegate(InitReelSet_GetMultiplierFunction(iSetID));

	        pReelSet.SetReelSetID(iSetID);
	        pReelSet.AttachPaylineShapes(paylines);
	        pReelSet.AttachPaylineColors(paylineColors);
	        pReelSet.SetBetPerLine(betPerLine);
	        pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

            for (i = 0; i < iNumberOfReels; i++)
            {   
                HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], InitReel_GetRows(iSetID, i), GetRectForReel(iSetID, i), true);
            
                // Every reel scales around the centre of the rectangle that covers all reels.
                // Because GetRectForReel ignores the set ID, both sets use the same centre.
                pReel.SetMinimumScalePosition(GetRectForAllReels(iNumberOfReels).Center());
	            InitReel_AdditionalSetup(pReel, iSetID, i);
                
                pReelSet.Add(pReel);
            }
            
            pReelSet.SetRenderTransformForSymbols(rt_ControlSprite);
                
            pReelSet.AttachPaylineRenderer(InitReelSet_GetPaylineRenderer(iSetID));
            
            // Only set 0 starts active, visible and broadcasting line info. Set 1 stays off until
            // CalibrateFreeSpins turns it on.
            pReelSet.SetIsActive(bActive);
				pReelSet.SetIsVisible(bActive);
	        pReelSet.SetDoBroadcastLineInfo(bActive);
				
				if (!bActive)
				{
					pReelSet.SetEncouragementMessage("Bonus Reels in Play!");
				}

	        // Init runs only after all reels, delegates and settings are in place.
	        pReelSet.Init();

	        // GetAppropriateReelSet reads this list by position 0 or 1, so the order in which
	        // InitReelSets adds the sets matters.
	        pListReelSets.Add(pReelSet);	
	    }

        protected HydraPaylineRenderer InitReelSet_GetPaylineRenderer(int iSetID)
        {
            // Create Payline Renderer:
            HydraPaylineRenderer pPaylineRenderer = new HydraPaylineRenderer((PhantomTexture)null, (PhantomTexture)null);

            return pPaylineRenderer;
        }
		
		//---------------------------------------------------------
        // InitDashboard()
        //---------------------------------------------------------  		
		
		protected override void InitDashboard()
		{
			// The dashboard is built only when the framework flag is set. Elements 0 and 1 get the
			// base and free-spin underlays at the same midpoint.
			if(HydraReelSlotGame.CONFIG_UsingInGameDashboard)
			{
				pDashboard = assetMap_VelranexBase.CreateDashboard(null);

				pDashboard.ActivateDashElement(
					0, 
					0, 
					assetMap_CashWave.pTexture_BSDashUnderlay,
					assetMap_CashWave.coordLoader.GetMidPoint(14)
				);

				pDashboard.ActivateDashElement(
					1, 
					0, 
					assetMap_CashWave.pTexture_FSDashUnderlay,
					assetMap_CashWave.coordLoader.GetMidPoint(14)
				);
			}
		}

	    //---------------------------------------------------------
        // InitPhantomSamples()
        //---------------------------------------------------------  
		
		public override void InitPhantomSamples()
		{
			base.InitPhantomSamples();
			
			// The storyboard randomizer covers every storyboard sample index, from 0 up to the
			// array length.
			storyBoard_Randomizer = new RandomWithoutRepeat(0, assetMap_CashWave.pSamples_StoryboardMusic.Length);
			m_pSampleLeverPull = assetMap_CashWave.pSample_norvatixStart;
		}

        public override PhantomSample GetIntroMusic()
        {
            return assetMap_CashWave.pSample_CW_SlotIntro;
        }
				
		public override float GetPaylineCycleInterval()
		{
		    // Interval in milliseconds that this override returns to the base class.
		    return 2000.0f;	
		}
		
	    protected virtual float GetBounceHeight(int bounceIndex)
        {
	        // Index 0 gives 0.5 / 6 ≈ 0.0833, index 1 gives 0.2 / 5.76 ≈ 0.0347, and any other
	        // index gives 0.08 / 5.76 ≈ 0.0139.
	        if(bounceIndex == 0)
	        {
				return .5f / 6.0f;
	        }
	        else if(bounceIndex == 1)
	        {
				return .200f / 5.760f;
	        }
	        else
	        {
				return .080f / 5.760f;
	        }
        }

        protected virtual HydraReelSet.DelegateGetMultiplierForPayout InitReelSet_GetMultiplierFunction(int iSetID)
        {
            // Every payout in both sets is multiplied by 1; a subclass can override this method to
            // return a different delegate per set.
            return () => 1;
        }
		

	    //---------------------------------------------------------
        // AddSlotEventListeners
        //---------------------------------------------------------  	
		
		public override void AddSlotEventListeners()
		{
			base.AddSlotEventListeners();
			
			// The clear-line handler is added and removed in pairs with the base listeners, so it
			// is not left registered after removal.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CLEAR_WINNING_LINES, HandleClearWinningLine);
		}
		
		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();
			
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CLEAR_WINNING_LINES, HandleClearWinningLine);
		}
		
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			
			// The stop table is indexed as [set][reel][0]. Set 0 gets fixed stop positions for its
			// five reels, and set 1 gets 0 on every reel.
			int[][][] reeledStops = HydraUtil.CreateActiveReelStops(2, 5);
			
			// Main:
			reeledStops[0][0][0] = 30;
			reeledStops[0][1][0] = 29;
			reeledStops[0][2][0] = 10;
			reeledStops[0][3][0] = 33;
			reeledStops[0][4][0] = 26;
			
			// Free Spins:
			reeledStops[1][0][0] = 0;
			reeledStops[1][1][0] = 0;
			reeledStops[1][2][0] = 0;
			reeledStops[1][3][0] = 0;
			reeledStops[1][4][0] = 0;
			
			pCheatWindow.ActivateFreeSpinCheat(reeledStops);
			pCheatWindow.AddCustomCheat("Kill Free Spins", Cheat_KillFreeSpins, true);
			
			// Wild Overlay Debug Cheat:
			pCheatWindow.AddCustomCheat("Debug Wild Overlays", Cheat_DebugWildOverlays, true);
			// The index is read right after AddCustomCheat, so it refers to the button just added.
			// Its colour shows the current value of the flag.
			cheat_WildOverlayIndex = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor(cheat_WildOverlayIndex, transparentWildOverlays);
			
			// Click to Continue toggle:
			pCheatWindow.AddCustomCheat("Click To Cont Enabled", Cheat_DisableCTC, true);
			cheat_SkipClickToContIndex = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor(cheat_SkipClickToContIndex, cheat_ClickToContinueEnabled);
		}
		
		private void Cheat_DisableCTC(ButtonEvent e)
		{
			// Flip Flag:
			cheat_ClickToContinueEnabled = !cheat_ClickToContinueEnabled;
			
			// Update button color:
			pCheatWindow.SetCheatTextColor(cheat_SkipClickToContIndex, cheat_ClickToContinueEnabled);
			
		}
		
		private void Cheat_KillFreeSpins(ButtonEvent e)
        {
            if (AreAnyReelsSpinning())
            {
                // While reels spin the count is set to 0; otherwise it is set to 1.
                SetNumberOfFreeSpins(0);
            }
            else
            {
                SetNumberOfFreeSpins(1);
            }
        }
		
		private void Cheat_DebugWildOverlays(ButtonEvent e)
		{
			// Flip Flag:
			transparentWildOverlays = !transparentWildOverlays;
			
			// Update button color:
			pCheatWindow.SetCheatTextColor(cheat_WildOverlayIndex, transparentWildOverlays);
		}

		public override void SetAllReelsToSpin()
		{
			base.SetAllReelsToSpin();
			
			// During free spins the wave starts 500 ms after the spin begins, and the wild
			// overlays shift 750 ms later, when the wave covers the screen. Preset stop values
			// then replace the landing-chain stops used in the base game.
			float timeMS = PhantomUtil.PhantomGetTimeMS();
			
			if(m_bDoingFreeSpins)
			{
				// Add fake bonus delay:
				timeMS += 500.0f;
							
				QueueWave(timeMS);
				timeMS += _DURATION_WAVE_ANIMATION_SCREEN_HIDDEN;
									
				// Shift overlays between main and bonus reel:
				ShiftWildOverlays(timeMS);
				
				SetReelFreeSpinDurations();
			}
			
		}
		
		public override bool OkayToDoSkillStop()
		{
			// Can't skill stop when free spins are playing.

			return !m_bDoingFreeSpins && base.OkayToDoSkillStop();
		}
		
		private void SetReelFreeSpinDurations()
		{
			int i;
			
			// Each reel gets a stop value up front, because HandleReelLandedEvent chains no stops
			// during free spins.
			float lastReelStopDuration = _FIRST_REEL_SPIN_DURATION_FREESPINS;
			HydraReelSet pAppropriateSet = GetAppropriateReelSet();
			
			// Set the reel barrel duration's for a free-spins cycle:
			for(i = 0; i < 5; i += 1)
			{
				// Wild reels don't add to the stop delay:
				if ((i == m_iNumberOfFreeSpins) || (i == (m_iNumberOfFreeSpins + 1)))
				{
					pAppropriateSet.StopReel(i, lastReelStopDuration);
				}
				else
				{
					pAppropriateSet.StopReel(i, lastReelStopDuration);
					
					lastReelStopDuration += _REEL_STOP_TIME_FREE_SPIN;
				}
			}
		}
		
		private void ShiftWildOverlays(float fTime)
		{
			for(int i = 0; i < 5; i++)
			{
				// Old fades are cleared first, so a new shift replaces the queue instead of adding
				// to it. With insta-spins on, the queues are only cleared and no fades are queued.
				pSprites_WildOverlays[i].ClearActionsQueue();
				
				if(!bInstaSpinsEnabled)
				{
					// Show overlays on the wild reels only:
					if ((i == m_iNumberOfFreeSpins) || (i == (m_iNumberOfFreeSpins + 1)))
					{
						// Wild reels fade to 1, or to 0.5 when the debug cheat is on; all other
						// overlays fade to 0. The fade duration is 0, so the change takes effect
						// at fTime.
						pSprites_WildOverlays[i].QueueFade(fTime, pSprites_WildOverlays[i].GetFadeLevel(), transparentWildOverlays ? .5f : 1.0f, 0.0f);
					}
					else
					{
						pSprites_WildOverlays[i].QueueFade(fTime, pSprites_WildOverlays[i].GetFadeLevel(), 0.0f, 0.0f);
					}
				}
			}
			
			// An animation start is queued only on overlay 0.
			if (!bInstaSpinsEnabled) pSprites_WildOverlays[0].QueueStartAnimation(fTime);
		}
	    
	    
	    //---------------------------------------------------------
        // HandleReelLandedEvent
		//
		// This event is fired every time a reel finishes coasting
		// in a given ReelSet.
		//
		// The Stop Reel Handler:
        //---------------------------------------------------------  	
		
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{	
			// In the base game each landing asks the next reel to stop after _REEL_STOP_TIME, or
			// after 5 during a skill stop. The last reel schedules nothing, and free spins skip
			// chaining because their stops are preset.
			HydraReelSet pActiveReelSet = GetReelSet(iSetID);
	
			if (iReelID < (pActiveReelSet.GetNumberOfReels() - 1))
			{
				if(m_bDoingSkillStop)
				{
					pActiveReelSet.StopReel(iReelID + 1, 5.0f);
				}
				else if(!m_bDoingFreeSpins)
				{
					pActiveReelSet.StopReel(iReelID + 1, _REEL_STOP_TIME);
				}
			}
			
			// A reel is scanned only while bonus_SymbolCount equals iReelID - 1, so each scan
			// needs every earlier scanned reel to have added one bonus symbol. For example, reel 2
			// is scanned only after one symbol was counted. The scan skips the first and last
			// entries of the barrel.
			if(!m_bDoingFreeSpins && (iReelID - 1) == bonus_SymbolCount)
			{
				HydraSymbol[] pBarrelSymbols = pActiveReelSet.GetReel(iReelID).slotSymbols;
				
				// Check for Bonus Symbols and apply action:
				for(int iRowID = 1; iRowID < pBarrelSymbols.Length - 1; iRowID++)
				{
					if(pBarrelSymbols[iRowID].IsBonusSymbol())
					{				
						bonus_SymbolCount += 1;
						
						if(!bInstaSpinsEnabled)
						{
							HydraSymbolActionHitAnimation animAction = new HydraSymbolActionHitAnimation(PhantomUtil.PhantomGetTimeMS(), _DURATION_BONUS_HIT_ANIMATION, assetMap_CashWave.pAnim_MainBonusSymbolHitAnim);
							
							// The hit animation is queued at landing time. The sample depends on
							// the count: the first, second and third hits each pick their own
							// sample, and the second uses another one during a skill stop.
							pBarrelSymbols[iRowID].AddHydraActionToQueue(animAction);
							
							if(1 == bonus_SymbolCount)
								assetMap_CashWave.pSample_MERC_Ant_01.Play();
							else if (2 == bonus_SymbolCount)
							{
								if(m_bDoingSkillStop)
								{
									assetMap_CashWave.pSample_MERC_Ant_SKILL.Play();
								}
								else
								{
									assetMap_CashWave.pSample_MERC_Ant_02.Play();
									// On a second bonus symbol outside a skill stop, StopReel is
									// called again for the next reel with 2000 instead of
									// _REEL_STOP_TIME.
									pActiveReelSet.StopReel(iReelID + 1, 2000.0f);
								}
							}
							else if (3 == bonus_SymbolCount)
								assetMap_CashWave.pSample_MERC_Ant_03.Play();
							
						}
						
						// At most one bonus symbol per reel is counted, because the scan stops at
						// the first hit.
						break;
					}
				}
			}
		}
		
		protected override void HandleShowWinningLine(SlotEvent e)
		{
			float timeMS = PhantomUtil.PhantomGetTimeMS();
			SlotEventShowWinningLine showLine = (SlotEventShowWinningLine)e;
			
			// Only the payline now being shown is blinked. Symbols 0, 1 and 11 are skipped because
			// SymbolHasAnimation marks them as animated.
			WinningLineInfo info = showLine.winningLines.At(showLine.currentShowingIndex);
			
			winningLinesNeedClear = true;
			
			for (int i = 0; i < info.winningSymbolCount; i++)
			{	
				HydraSymbol symbol = info.GetSymbolsInPayline().At(i);
				
				if (!SymbolHasAnimation(symbol.GetIndex()))
				{
					if(m_bDoingFreeSpins)
					{
						// In free spins the blink overlay at payline position i is moved onto the
						// symbol; in the base game the symbol's own sprite is faded.
						BlinkOverlay(symbol, i, timeMS);
					}
					else
					{
						BlinkSymbol(symbol.pSprite_Controller, timeMS); 
					}
				}
			}
		}
		
		private void HandleClearWinningLine(SlotEvent e)
		{
			if(winningLinesNeedClear)
			{
				// The mode must match the one HandleShowWinningLine used: free spins hide the
				// overlays, and the base game restores every symbol sprite of the current set to
				// full fade.
				if(m_bDoingFreeSpins)
				{
					foreach (PhantomSprite pSprite in pSprites_FSBlinkOverlays)
					{
						// Halt blink overlays and hide them:
						pSprite.ClearActionsQueue();
						pSprite.SetFadeLevel(0.0f);
					}
				}
				else
				{
					// Halt blink symbols and set them to show:
					HydraReelSetIterator iSymbol = new HydraReelSetIterator(GetAppropriateReelSet(), false);

					while(iSymbol.GetNext())
					{
						iSymbol.pSymbol.pSprite_Controller.ClearActionsQueue();
						iSymbol.pSymbol.pSprite_Controller.SetFadeLevel(_FLOAT1);
					}
				}
				
				winningLinesNeedClear = false;
			}
		}
		
		private bool SymbolHasAnimation(int iSymbolID)
		{
			// These IDs must match the symbols whose own animations should play instead of a
			// blink.
			return
			(
				iSymbolID == 0 ||
				iSymbolID == 11 ||
				iSymbolID == 1
			);	
		}
		
		private void BlinkOverlay(HydraSymbol symbol, int i, float fTime)
		{
			// The overlay is picked by the symbol's position in the payline, not by reel. The four
			// fades run 0→1, 1→0, 0→1, 1→0 every 500 ms, so the overlay ends hidden.
			PhantomSprite pSprite_BlinkOverlay = pSprites_FSBlinkOverlays[i];
			
			if (!bInstaSpinsEnabled)
			{
				pSprite_BlinkOverlay.SetMidPosition(symbol.GetMidPosition());
			
				pSprite_BlinkOverlay.ClearActionsQueue();
				pSprite_BlinkOverlay.QueueFade(fTime, _FLOAT0, _FLOAT1, 0.0f);
				fTime += _BLINK_PAUSE;
				pSprite_BlinkOverlay.QueueFade(fTime, _FLOAT1, _FLOAT0, 0.0f);
				fTime += _BLINK_PAUSE;
				pSprite_BlinkOverlay.QueueFade(fTime, _FLOAT0, _FLOAT1, 0.0f);
				fTime += _BLINK_PAUSE;
				pSprite_BlinkOverlay.QueueFade(fTime, _FLOAT1, _FLOAT0, 0.0f); 
			}
		}
		
		private void BlinkSymbol(PhantomSprite sprite, float fTime)
		{
			// The symbol fades 1→0, 0→1, 1→0, 0→1, so it ends fully visible again. With
			// insta-spins on, the queue is only cleared.
			sprite.ClearActionsQueue();
    	
			if (!bInstaSpinsEnabled)
			{
				sprite.QueueFade(fTime, _FLOAT1, _FLOAT0, 0.0f);
				fTime += _BLINK_PAUSE;
				sprite.QueueFade(fTime, _FLOAT0, _FLOAT1, 0.0f);
				fTime += _BLINK_PAUSE;
				sprite.QueueFade(fTime, _FLOAT1, _FLOAT0, 0.0f);
				fTime += _BLINK_PAUSE;
				sprite.QueueFade(fTime, _FLOAT0, _FLOAT1, 0.0f);
			}
		} 
		
		//---------------------------------------------------------
        // ResetSpinBasedVariables()
		//
		// Clear any member variables that are tied to the current
		// spin cycle
        //---------------------------------------------------------  
		
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			// Clears the per-spin flags so bonus counting in HandleReelLandedEvent starts again
			// from zero each spin.
			freeSpins_IsRetriggred = false;
			bonus_SymbolCount = 0;
		}
		
		//---------------------------------------------------------
        // StartStoryboardMusic()
		//
		// Fire any music events associated with a switch into the
		// attract scene view
        //---------------------------------------------------------  	
		
		public override void StartStoryboardMusic(float fFadeInTime)
		{
			base.StartStoryboardMusic(fFadeInTime);

			// A storyboard sample is picked and played only outside free spins. The index is kept
			// so StopStoryboardMusic fades the same sample.
			if(!m_bDoingFreeSpins)
			{
				storyBoard_MusicIndex = storyBoard_Randomizer.GetNextIndex();
				assetMap_CashWave.pSamples_StoryboardMusic[storyBoard_MusicIndex].Play();
				storyBoard_IsPlaying = true;
			}
		}
		
		public override void StopStoryboardMusic(float fFadeOutTime)
		{
			if(storyBoard_IsPlaying)
			{
				// The fade applies only when a storyboard sample was started; the flag stays set
				// afterwards.
				assetMap_CashWave.pSamples_StoryboardMusic[storyBoard_MusicIndex].SetFadeOut(fFadeOutTime, -1, 8);
			}
		}
		
		//---------------------------------------------------------
        // CalibrateFreeSpins()
		//
		// The free spin transition method. Turns off the Base Reel Set, 
		// randomizes the free spin reel set, updates various GUI items
        //---------------------------------------------------------  		
	
		public override void CalibrateFreeSpins()
		{	
			// Set 0 is turned off and set 1 is randomized and turned on, so only one set is
			// active, visible and broadcasting at a time. The reel frames swap in the same way.
			SetFreeSpinWinOffset();
			
			// REEL SETS:
			GetReelSet(0).SetIsActive(false);
			GetReelSet(0).SetIsVisible(false);
			GetReelSet(0).SetDoBroadcastLineInfo(false);
			GetReelSet(1).RandomizeReels();
			GetReelSet(1).SetIsActive(true);
			GetReelSet(1).SetIsVisible(true);
			GetReelSet(1).SetDoBroadcastLineInfo(true);
			
			// REEL PLATES:
			pSprite_FreeReelFrame.SetFadeLevel(_FLOAT1);
			pSprite_MainReelFrame.SetFadeLevel(_FLOAT0);
			
			// Without Click To Continue, restore game input and start free spins right away:
			if (!cheat_ClickToContinueEnabled)
			{
				SlotEventDispatcher.Broadcast(new SlotEventEnableInput());
				
				// Cancel sample and get ready for next wait:
				pSprite_WaitSoundController.QueueStopSound(PhantomUtil.PhantomGetTimeMS(), assetMap_CashWave.pSample_CW_Wait);
				pSlotCelebrationManager.StartFreeSpinMusic();
				pSprite_Wave.SetHorizontalFlip(true);
			}
		}
		
		//---------------------------------------------------------
        // CalibrateNormalSpins()
		//
		// Turn off free spins mode, return to standard collection.
        //---------------------------------------------------------  
		
		public override void CalibrateNormalSpins()
		{		
			// The exact reverse of CalibrateFreeSpins. The free set's payline cycle is ended
			// before the set is hidden.
			ClearFreeSpinWinOffset();
			
			// REEL SETS:
			GetReelSet(0).SetIsActive(true);
			GetReelSet(0).SetIsVisible(true);
			GetReelSet(0).SetDoBroadcastLineInfo(true);
			GetReelSet(1).EndPaylineCycle(true);
			GetReelSet(1).SetIsActive(false);
			GetReelSet(1).SetIsVisible(false);
			GetReelSet(1).SetDoBroadcastLineInfo(false);
			
			// REEL PLATES:
			pSprite_FreeReelFrame.SetFadeLevel(_FLOAT0);
			pSprite_MainReelFrame.SetFadeLevel(_FLOAT1);
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// The base game queues the trigger check and the free spins queue the wild wave; in
			// both modes the five-of-a-kind entry (97) is then queued after it.
			if(m_bDoingFreeSpins)
			{
				AddBonus_WildWave(theQueue);
			}
			else
			{
				AddBonus_TransIn(theQueue);
			}
			
			AddBonus_FiveOfKind(theQueue);
		}
		
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// This Last Bonus is seperate because it needs execute after calls to CheckPayoutStatus.
			
			if(m_bDoingFreeSpins && !FreeSpinsRemain() && !freeSpins_IsRetriggred)
			{
				AddBonus_TallyScreen(theQueue);
			}
		}
		
		private void AddBonus_TransIn(PhantomArrayList<BonusInformation> theQueue)
		{
			int bonusSymbol = 0;
			
			// Counts at most one bonus symbol per reel, because a hit moves the iterator to the
			// next reel. So three means three different reels.
			HydraReelSetIterator iSymbol = new HydraReelSetIterator(GetAppropriateReelSet(), false);
			
			while(iSymbol.GetNext())
			{	
				if(iSymbol.pSymbol.IsBonusSymbol())
				{
					bonusSymbol += 1;
					
					iSymbol.ShiftToNextReel();
				}
			}

			// Only trigger the bonus with at least three bonus symbols:
			if (bonusSymbol > 2)
			{
				// Disable input first:
				SlotEventDispatcher.Broadcast(new SlotEventDisableInput());
				
				BonusInformation newBonus;
				
				newBonus = SetupNewBonus(91);
				theQueue.PushBack(newBonus);
			
				AddBonus_FreeSpins(theQueue);
				AddBonus_TransOut(theQueue);
			}
		}
		
		private void AddBonus_FreeSpins(PhantomArrayList<BonusInformation> theQueue)
		{
			// Entry 93 awards five free spins and shows its bonus symbols as a winning line
			// through SetWinningLinesForBonus.
			BonusInformation newBonus = SetupNewBonus(93);
			
			newBonus.bNeedsToShowPaylineInfo = true;
			newBonus.bNeedToShowTriggeredText = true;
			newBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
			newBonus.fTimeToShowTriggered = _SHORT_DURATION;
			newBonus.fTimeToTransitionOutOf = _SHORT_DURATION;
			newBonus.m_bUsePayoutTaskQueue = true;
			
			newBonus.iFreeSpinCount = 5;
			
			// Add a Click to Continue item:
			if (!bInstaSpinsEnabled && cheat_ClickToContinueEnabled)
			{
				BonusInformation clickContinue = SetupNewBonus(92);
				
				// All delay items are cleared:
				clickContinue.fTimeToShowTriggered = 0.0f;
				clickContinue.fTimeToTransitionOutOf = 0.0f;
				
				newBonus.m_TaskQueue.PushBack(clickContinue);
			}

			SetWinningLinesForBonus(newBonus);
			
			theQueue.PushBack(newBonus);
		}
		
		private void AddBonus_FiveOfKind(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation newBonus = SetupNewBonus(97);
			theQueue.PushBack(newBonus);
		}
		
		private void AddBonus_TransOut(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation newBonus = SetupNewBonus(96);
			theQueue.PushBack(newBonus);
		}
		
		private void AddBonus_WildWave(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation newBonus = SetupNewBonus(98);
			theQueue.PushBack(newBonus);
		}
		
		private void AddBonus_TallyScreen(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation newBonus = SetupNewBonus(95);
			theQueue.PushBack(newBonus);
		}
		
		// INTERNAL METHODS - UTILITY
		//---------------------------------------------------------
		
		private BonusInformation SetupNewBonus(int iUniqueID)
		{
			// Every entry starts with payline info and triggered text off and both times at 5.
			// Callers change only the fields they need.
			BonusInformation newBonus = new BonusInformation
			{
				bHideHUDItems = false,
				bNeedsToShowPaylineInfo = false,
				bNeedToShowTriggeredText = false,
				fTimeToShowTriggered = 5.0f,
				fTimeToTransitionOutOf = 5.0f,
				m_bUsePayoutTaskQueue = false,
				iUniqueID = iUniqueID
			};

            newBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			return newBonus;
		}
		
		private void SetWinningLinesForBonus(BonusInformation pBonusInfo)
		{
			PhantomArrayList<HydraSymbol> symbols = new PhantomArrayList<HydraSymbol>();
			int bonusSymbol = 0;
			
			// Simply find all the bonus symbols we have and create a bonus object:
			WinningLineInfo info = new WinningLineInfo();
			
			HydraReelSetIterator iSymbol = new HydraReelSetIterator(GetAppropriateReelSet(), false);
			
			while(iSymbol.GetNext())
			{	
				if(iSymbol.pSymbol.IsBonusSymbol())
				{
					bonusSymbol += 1;
					
					info.AddSymbolOfInterest(iSymbol.iReelID, iSymbol.iRowID);
					// After the loop, the winning symbol set is the last bonus symbol found.
					info.SetWinningHydraSymbol(iSymbol.pSymbol);
					symbols.Add(iSymbol.pSymbol);
					
					// After a hit the iterator moves to the next reel, so each reel adds at most
					// one bonus symbol, matching the trigger count in AddBonus_TransIn.
					iSymbol.ShiftToNextReel();
				}
			}
			
			info.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			info.winningSymbolCount = symbols.Size();
			info.SetSymbolsInPayline(symbols);
			
			// The line is added to the reel set only when the entry shows payline info (true for
			// entry 93), but it is always stored on the bonus.
			if(pBonusInfo.bNeedsToShowPaylineInfo)
			{
				iSymbol.pSet.AddWinningLine(info);
			}
			
			pBonusInfo.line = info;
		}
		
		//---------------------------------------------------------
        // TriggerBonus()
		//
		// Execute all actions associated with the bonus
		// being triggered
        //---------------------------------------------------------  
		
		public override void TriggerBonus()
        {
			base.TriggerBonus();

			// Entry 91 starts a looping alarm on the bell controller. InitBonus for 91 fades it
			// out 4062.5 ms after its start time.
			if (GetCurrentBonusID() == 91 && !bInstaSpinsEnabled)
			{
				pSprite_BellSoundController.QueuePlaySound(
					PhantomUtil.PhantomGetTimeMS(), 
					assetMap_CashWave.pSample_WinAlarm_2SecLoop, 
					true
				);
			}
        }
		
		//---------------------------------------------------------
        // InitBonus()
		//
		// One of four possible bonus methods. Init is called when 
		// the HydraBonusRound object is added to the top of the
		// bonus round queue.  
        //---------------------------------------------------------  
		
		public override void InitBonus()
		{
			int iID = GetCurrentBonusID();
			float timeMS = PhantomUtil.PhantomGetTimeMS();

            // Each branch queues its actions from the current time. UpdateBonus then waits for
            // DummyTimer, except for 92, which also waits for a click, and 98, which finishes
            // here.
            if (iID == 97)
			{
				if(!bInstaSpinsEnabled)
				{
					// 5-OF-A-KIND - TRIGGERED
					if(HasFiveOfAKind())
					{
						// Timeline from start t: fade in and frames 0–3 at t; frames 3–5 at t +
						// 916.67; fade-out from t + 1041.67 to t + 1166.67; DummyTimer ends at t +
						// 1166.67.
						pSprite_FiveOfKind.QueueTileMapAnimation(timeMS, 0, 3, 12);
						pSprite_FiveOfKind.QueueFade(timeMS, _FLOAT0, _FLOAT1, _FLOAT0);
						assetMap_CashWave.pSample_WoHo.Play();
						timeMS += _FOK_ANIMATION_DURATION_SHOW + _FOK_ANIMATION_DURATION_IN;
						pSprite_FiveOfKind.QueueTileMapAnimation(timeMS, 3, 5, 12);
						timeMS += _FOK_ANIMATION_DURATION_OUT;
						pSprite_FiveOfKind.QueueFade((timeMS - _SHORT_DURATION), _FLOAT1, _FLOAT0, _SHORT_DURATION);
						DummyTimer.QueueDummyAction(timeMS, 0.0f);
					}
				}
			}
			else if(iID == 91)
			{
				// From start t: the wave starts at t, the awarded screen fades in from t + 687.5
				// to t + 812.5, the second wave starts at t + 3750, and the screen fades out from
				// t + 4437.5.
				QueueWaveTransitionGroup(timeMS, _DURATION_SHOW_FREE_SPINS_AWARDED, pSprite_FreeSpinsAwarded);
				
				if (!bInstaSpinsEnabled)
				{
					if (cheat_ClickToContinueEnabled)
					{
						DummyTimer.QueueDummyAction(timeMS, _DURATION_FREE_SPINS_AWARDED_TOTAL * _FLOAT_HALF);
					}
					else
					{
						DummyTimer.QueueDummyAction(timeMS, _DURATION_FREE_SPINS_AWARDED_TOTAL);
					}
					
					// The alarm fade starts at t + 4062.5 and lasts one wave length.
					timeMS += _DURATION_SHOW_FREE_SPINS_AWARDED + _DURATION_WAVE_ANIMATION_TOTAL;
					
					pSprite_BellSoundController.QueueFadeOutSound(
						timeMS, 
						_DURATION_WAVE_ANIMATION_TOTAL, 
						assetMap_CashWave.pSample_WinAlarm_2SecLoop, 
						true
					);
				}
			}
			else if(iID == 92)
			{
				// Game pause, with blinking text to announce free spins:
				
				if (!bInstaSpinsEnabled)
				{
					// The wait starts 2562.5 ms after this entry begins. The message fades in over
					// the 125 ms before that point, and the wait loop starts with it.
					timeMS += _DURATION_WAVE_ANIMATION_TOTAL + _DURATION_WAVE_ANIMATION_SCREEN_HIDDEN * 2.0f;
					
					// Start wait here - used to grip game until player is ready:
					DummyTimer.QueueDummyAction(timeMS, 0.0f);
					pSprite_WaitSoundController.QueuePlaySound(timeMS, assetMap_CashWave.pSample_CW_Wait, true);
					
					// Fade in Message:
					pSprite_ClickToContinue.QueueFade((timeMS - _SHORT_DURATION), _FLOAT0, _FLOAT1, _SHORT_DURATION);
					
					// Allow -SUPER- long display time for message:
					timeMS += _BEAT_PULSE_LAG_ADJUSTMENT;
					
					// Start Beat Pulse Timer and skip 1st beat (and to fix lag):
					beatTimer = timeMS + _BEAT_PULSE_FREQUENCY;	
					pSprite_ClickToContinue.QueueScale(timeMS, _FLOAT1, _BEAT_PULSE_SCALE, _BEAT_PULSE_LAG_ADJUSTMENT);
					pSprite_ClickToContinue.QueueScale(timeMS + _BEAT_PULSE_LAG_ADJUSTMENT, _BEAT_PULSE_SCALE, _FLOAT1, _BEAT_PULSE_LAG_ADJUSTMENT);
				}
			}
			else if(iID == 95)
			{
				// The tally shows the offset plus the free-spin win. The money-format flags depend
				// on whether m_iBetPerLine is at least 100.
				long finalFreeSpinWinValue = iFreeSpinWinOffset + m_i64FreeSpinWinAmount;
                string tempString = HydraUtil.GetMoneyStringFromPennies(finalFreeSpinWinValue, true, m_iBetPerLine >= 100, m_iBetPerLine < 100, 1);
				pSprite_Wave.SetHorizontalFlip(false);
				
				pSprite_TallyScreenFont.SetText(tempString);
				// The tally screen and its text fade together around the two waves, as in entry
				// 91, with a 4000 ms display.
				QueueWaveTransitionGroup(timeMS, _DURATION_SHOW_TALLY_SCREEN, pSprite_TallyScreen, pSprite_TallyScreenFont);
				
				if (!bInstaSpinsEnabled)
				{
					// Stop current free-spins music for now:
					pSlotCelebrationManager.StopFreeSpinMusic(_STANDARD_DURATION);
				
					assetMap_CashWave.pSample_CW_Outro.Play();
					DummyTimer.QueueDummyAction(timeMS, _DURATION_TALLY_TOTAL * _FLOAT_HALF);
				}
			}
			else if(iID == 96)
			{
				for(int i = 0; i < 5; i++)
				{
					// All wild overlays are hidden at once before the return to the base game.
					pSprites_WildOverlays[i].SetFadeLevel(0.0f);
				}
				
				timeMS += _STANDARD_DURATION * 4.0f;
				
				if(!bInstaSpinsEnabled) DummyTimer.QueueDummyAction(
					timeMS,
					_DURATION_TALLY_TOTAL * _FLOAT_HALF
				);
			}
			else if(iID == 98)
			{
				// Shift overlays to bonus reel:
				ShiftWildOverlays(timeMS);
				
				// Turn the wild reels into wild symbols:
				int row, reel;
				// Every visible row of the two wild reels becomes symbol 0, which InitSymbolLists
				// set as wild. CheckPayoutStatus is called at once, so this entry waits for
				// nothing.
				HydraReelSet pSet = GetAppropriateReelSet();
		
				for(reel = 0; reel < 5; reel += 1)
				{
					if ((reel == m_iNumberOfFreeSpins) || (reel == (m_iNumberOfFreeSpins + 1)))
					{
						HydraSlotReel pReel = pSet.GetReel(reel);
						
						// Rows start at 1 and stop at iVisibleRowCount, so entry 0 of the barrel
						// is left unchanged.
						for(row = 1; row < pReel.iVisibleRowCount + 1; row += 1)
						{	
							pReel.SetSymbolType(row, 0);
						}
					}
				}
				
				// Make sure each overlay burst passes symbol and draws onto reels:
				
				CheckPayoutStatus();
			}
		}

		//---------------------------------------------------------
        // UpdateBonus()
		//
		// One of four possible bonus methods. Init is called when 
		// the HydraBonusRound object is one tick away from changing
		// into a new bonus object.
        //---------------------------------------------------------
		
		public override void UpdateBonus()
		{
		    int iID = GetCurrentBonusID();
		    
		    // These entries end as soon as DummyTimer has no actions left.
		    if(iID == 97 || iID == 91 || iID == 95 || iID == 96)
		    {
				if(DummyTimer.ActionsComplete())
				{
					CheckPayoutStatus();
				}
		    }
			else if(iID == 92)
			{
				float timeMS = PhantomUtil.PhantomGetTimeMS();
				
				// After the wait, a mouse-button release or insta-spins ends the entry. Without
				// insta-spins, input, music, the message fade-out and the wave flip are handled
				// first.
				if (DummyTimer.ActionsComplete())
				{
					// Check if player clicked or flagged to do it:
					if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
					{
						// Enable game input again:
						if (!bInstaSpinsEnabled)
						{
							SlotEventDispatcher.Broadcast(new SlotEventEnableInput());
							pSprite_WaitSoundController.QueueStopSound(timeMS, assetMap_CashWave.pSample_CW_Wait);
							pSlotCelebrationManager.StartFreeSpinMusic();
							pSprite_ClickToContinue.QueueFade(timeMS, _FLOAT1, _FLOAT0, _SHORT_DURATION);
							pSprite_Wave.SetHorizontalFlip(true);
						}
						
						CheckPayoutStatus();
					}
					else if(((timeMS + beatTimeSmoother) >= beatTimer) && !bInstaSpinsEnabled)
					{
						// "Normalize" the beat timer drift caused by computer hiccups:
						float tempTime = timeMS - beatTimer;
						// Example: beatTimer 1000, now 1020, smoother 0 gives lateness 20 and a
						// new smoother of 1.2, so the next check fires 1.2 ms early. beatTimer
						// always moves by one full period.
						beatTimeSmoother = beatTimeSmoother + (tempTime - beatTimeSmoother) * 0.06f;
						
						pSprite_ClickToContinue.QueueScale(timeMS, _FLOAT1, _BEAT_PULSE_SCALE, _BEAT_PULSE_DURATION);
						pSprite_ClickToContinue.QueueScale(timeMS + _BEAT_PULSE_DURATION, _BEAT_PULSE_SCALE, _FLOAT1, _BEAT_PULSE_DURATION);
					
						beatTimer += _BEAT_PULSE_FREQUENCY;
					}
				}
			}
		}
		
		//---------------------------------------------------------
        // GetTransitionIntoFreeSpinsFadeDuration()
        //---------------------------------------------------------  
		
		public override float GetTransitionIntoFreeSpinsFadeDuration()
		{
			// Returns 250 × 0.02 = 5 ms, as do the other transitions below, except the free-spin
			// mode exit when insta-spins are off.
			return _STANDARD_DURATION * 0.02f;
		}
		
		protected override float GetTransitionOutOfBonusRoundDuration()
		{
			// We can't wait long before running the queue or the worker methods.

			return _STANDARD_DURATION * 0.02f;
		}
		
		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			// 5 ms with insta-spins on, otherwise 250 ms.
			return bInstaSpinsEnabled ? _STANDARD_DURATION * 0.02f : _STANDARD_DURATION;
		}
		
		protected override float GetTransitionOutOfFreeSpinsFadeDuration()
		{
			return _STANDARD_DURATION * 0.02f;
		}
		
        //---------------------------------------------------------
        // UpdateGame()
		//
		// Update game objects
        //---------------------------------------------------------  		
		
		public override void UpdateGame() {
			
			base.UpdateGame();

			// Every sprite with queued actions must be updated each frame, including DummyTimer
			// and the sound controllers, or their queues never run and UpdateBonus would never see
			// DummyTimer finish.
			DummyTimer.Update();
			pSprite_FiveOfKind.Update();
			pSprite_Wave.Update();
			pSprite_FreeSpinsAwarded.Update();
			pSprite_TallyScreen.Update();
			pSprite_TallyScreenFont.Update();
			pSprite_ClickToContinue.Update();
			pSprite_BellSoundController.Update();
			pSprite_WaitSoundController.Update();
			
			int iCount;
			
			for(iCount = 0; iCount < 5; iCount += 1)
			{
				pSprites_FSBlinkOverlays[iCount].Update();
			}
			
			for(iCount = 0; iCount < 5; iCount += 1)
			{
				pSprites_WildOverlays[iCount].Update();
			}
		}
		
        //---------------------------------------------------------
        // RenderReelPlateLayer()
		//
		// Render game objects
        //---------------------------------------------------------  


		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			
			// Both frames are drawn every frame; their fade levels decide which one shows.
			pSprite_MainReelFrame.Draw();
			pSprite_FreeReelFrame.Draw();
		}
		
		//---------------------------------------------------------
        // RenderSymbolOverlayLayer()
		//
		// Render game objects
        //--------------------------------------------------------- 

		public override void RenderSymbolOverlayLayer()
		{
			for(int i = 0; i < 5; i++)
			{
				// For each reel, the blink overlay is drawn first and the wild overlay after it.
				pSprites_FSBlinkOverlays[i].Draw();
				pSprites_WildOverlays[i].Draw();
			}
		}
		
		//---------------------------------------------------------
        // RenderBonusRound()
		//
		// Overide of HydraReelSlotGame's render method. During the
		// bonus round the regular game layers are drawn.
        //--------------------------------------------------------- 
		
		public override void RenderBonusRound()
		{
		    // Bonus rounds draw the normal game layers, so the reels stay on screen under the
		    // bonus sprites.
		    this.RenderGameLayers();
		}
		
		
		//---------------------------------------------------------
        // RenderDashboard()
        //---------------------------------------------------------
		
		protected override void RenderDashboard()
		{
			base.RenderDashboard();
		}

		//---------------------------------------------------------
        // RenderGameOverlay()
		//
		// Overide of HydraReelSlotGame's render method. This is where
		// we'll want to draw our overlays above everything else on
		// the gameboard.
        //---------------------------------------------------------  
		
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
			// The wave is drawn after the awarded and tally screens, so in this draw order it
			// comes on top of them.
			pSprite_FiveOfKind.Draw();
			pSprite_FreeSpinsAwarded.Draw();
			pSprite_TallyScreen.Draw();
			pSprite_TallyScreenFont.Draw();
			pSprite_ClickToContinue.Draw();
			pSprite_Wave.Draw();
		}
		
		//---------------------------------------------------------
        // HasFiveOfAKind()
		//
		// 5-of-a-kind is either a scatter win or win line win.
		// This method will determine what type of win.
        //--------------------------------------------------------- 
		
		private bool HasFiveOfAKind() {
	        // Looks for any payline in GetDummyPaylines with more than four winning symbols, that
	        // is five or more.
	        PhantomArrayList<WinningLineInfo> dummyPaylines = GetAppropriateReelSet().GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);
	        WinningLineInfo info;
		    int i = 0;
	        
		    if (dummyPaylines.Size() > 0)
		    {
                i = 0;
	            
		        for (i = 0; i < dummyPaylines.Size(); i++)
		        {
		            info = dummyPaylines.At(i);
		            if (info.winningSymbolCount > 4)
		                return true;
		        }
		    }
	        
		    return false;
		}
		
		private void QueueWaveTransitionGroup(float fTime, float displayTime, params PhantomSprite [] sprites)
		{
			// Queues two waves around a display period. Example with display 3000 from t: waves at
			// t and t + 3750; the sprites fade in from t + 687.5 and out from t + 4437.5, each
			// fade centred on the moment a wave covers the screen.
			QueueWave(fTime);
			
			fTime += _DURATION_WAVE_ANIMATION_SCREEN_HIDDEN;
			
			if(!bInstaSpinsEnabled)
			{
				foreach(PhantomSprite sprite in sprites)
				{
					sprite.QueueFade((fTime - _SHORT_DURATION / 2.0f), _FLOAT0, _FLOAT1, _SHORT_DURATION);
				}
			}
			
			// With insta-spins on, only the timing advances; QueueWave itself also queues nothing
			// then.
			fTime += displayTime;
			
			QueueWave(fTime);
			
			fTime += _DURATION_WAVE_ANIMATION_SCREEN_HIDDEN;
			
			if(!bInstaSpinsEnabled)
			{
				foreach(PhantomSprite sprite in sprites)
				{
					sprite.QueueFade((fTime - _SHORT_DURATION / 2.0f), _FLOAT1, _FLOAT0, _SHORT_DURATION);
				}
			}
		}
		
		private void QueueWave(float ftime)
		{
			if(!bInstaSpinsEnabled)
			{	
				// The fades have zero duration, so the wave appears at ftime and disappears 1062.5
				// ms later, with its sound and animation starting at the same moment.
				pSprite_Wave.QueueFade(ftime, _FLOAT0, _FLOAT1, _FLOAT0);
				pSprite_Wave.QueuePlaySound(ftime, assetMap_CashWave.pSample_CW_Wave);
				pSprite_Wave.QueueStartAnimation(ftime);
				
				ftime += _DURATION_WAVE_ANIMATION_TOTAL;
				
				pSprite_Wave.QueueFade(ftime, _FLOAT1, _FLOAT0, _FLOAT0);
			}
		}
		
		private void KillQueueWave()
		{
			// Cancels queued wave actions, hides the sprite and stops the wave sample.
			pSprite_Wave.ClearActionsQueue();
			pSprite_Wave.SetFadeLevel(_FLOAT0);
			assetMap_CashWave.pSample_CW_Wave.Stop();
		}
		
		private PhantomSprite CreateAnimatingSprite(AnimatingTileMap anim, int coord, float scale = _FLOAT1)
		{
			// The sprite is placed at coordinate midpoint coord, scaled, and starts hidden at fade
			// level 0.
			PhantomSprite pSprite = new PhantomSprite();
			pSprite.CreateFromAnimatingTileMap(anim);
			pSprite.SetMidPosition(assetMap_CashWave.coordLoader.GetMidPoint(coord));
			pSprite.SetScale(scale);
			pSprite.SetFadeLevel(_FLOAT0);

			return pSprite;
		}
		
		private PhantomSprite CreateTextureSprite(PhantomTexture tex, int coord, float scale = _FLOAT1)
		{
			// Same as CreateAnimatingSprite, but built from a static texture.
			PhantomSprite pSprite = new PhantomSprite();
			pSprite.CreateFromPhantomTexture(tex);
			pSprite.SetMidPosition(assetMap_CashWave.coordLoader.GetMidPoint(coord));
			pSprite.SetScale(scale);
			pSprite.SetFadeLevel(_FLOAT0);
			return pSprite;
		}

        public HydraReelSet GetAppropriateReelSet()
        {
            // Returns the set at list position 1 during free spins and position 0 otherwise.
            return pListReelSets.At(GetAppropriateReelSetID());
        }

        public virtual int GetAppropriateReelSetID()
        {
            return m_bDoingFreeSpins ? 1 : 0;
        }

        public PhantomRect GetRectForReel(int iSetID, int iReelID)
        {
            // The set ID is not used: reel n of either set gets coordinate rectangle 3 + n.
            return assetMap_CashWave.coordLoader.GetRect(3 + iReelID);
        }

        protected virtual PhantomRect GetRectForAllReels(int iNumberOfReels)
        {
            // Spans from the top-left of reel 0 to the bottom-right of the last reel. Example:
            // reel 0 at (100, 50) and reel 4 at x 500, width 80, y 50, height 320 give (100, 50,
            // 480, 320).
            PhantomPoint firstPoint = new PhantomPoint(GetRectForReel(GetAppropriateReelSetID(), 0).x, GetRectForReel(GetAppropriateReelSetID(), 0).y);
            
            PhantomPoint secondPoint = new PhantomPoint(
                GetRectForReel(GetAppropriateReelSetID(), iNumberOfReels - 1).x + GetRectForReel(GetAppropriateReelSetID(), iNumberOfReels - 1).w, 
                GetRectForReel(GetAppropriateReelSetID(), iNumberOfReels - 1).y + GetRectForReel(GetAppropriateReelSetID(), iNumberOfReels - 1).h
            );
        
            return new PhantomRect(firstPoint.x, firstPoint.y, secondPoint.x - firstPoint.x, secondPoint.y - firstPoint.y);
        }

        private delegate void SetupSymbolDelegate(int symbolID, int symbolRank);
    }
}
