/*
 * Drives a six-reel slot game with two reel sets: index 0 for the base game and index 1 for free
 * spins. It layers its own symbols, backgrounds, payline text and bonus sequences over a
 * reel-boost base class. After each spin, SetupPostSpinVariables measures how far runs of symbol
 * 13 reach, and in the base game also symbols 10–12; that reach steers landing sounds and reel
 * anticipation as the reels stop. AddPrePayBonusRoundsToQueue queues bonus IDs 0 and 1, which
 * InitBonus and UpdateBonus route to two sequences: a reveal that turns symbols 10–12 into one
 * chosen symbol, and a free-spin meter that turns scatter runs on paylines into awarded spins. The
 * meter then queues the free-spin, transition-in or retrigger tasks. The per-cell jagged arrays
 * have 2 + i rows on reel i for base-game data and 7 - i for free-spin data, and every loop
 * indexes them as [reel][row - 1].
 */
using System;
namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.MysticalFortunesHD
{
	public class MysticalFortunesHDSlotGame : HydraReelBoostSlotGameHD
	{
		/// <summary>
		/// Game-specific assets, created in InitializeAssetMaps; every other Init method that reads
		/// this field must run after that one.
		/// </summary>
		protected MysticalFortunesHDAssetMap assetMap_MysticalFortunesHD;

		/// <summary>
		/// Base-game background; starts fully shown and cross-fades with pSprites_FS_Background
		/// when the reel plate switches between modes.
		/// </summary>
		private PhantomSprite pSprites_BG_Background;

		private PhantomSprite pSprites_FS_Background;

		/// <summary>
		/// Indexed by symbol ID 0–13 and rebuilt in InitSymbolLists. Entry 13 is set up as the
		/// bonus symbol, and entries 0 and 10–12 get wild behaviour.
		/// </summary>
		public HydraSymbol[] pSymbols_Main = new HydraSymbol[14];

		/// <summary>
		/// Free-spin counterpart of pSymbols_Main, handed to reel set 1.
		/// </summary>
		public HydraSymbol[] pSymbols_Free = new HydraSymbol[14];

		/// <summary>
		/// One sprite per visible cell of the current reel set, in reel-then-row order, filled by
		/// InitRevealBonus and cleared at each spin reset.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_RevealSprites;

		/// <summary>
		/// Base-game symbol IDs recorded per cell before a reveal, shaped [reel][row - 1]; -1 marks
		/// a cell that has not been recorded yet.
		/// </summary>
		protected int[][] iSymbolPreRevealCopy = new int[6][];

		/// <summary>
		/// Free-spin counterpart of iSymbolPreRevealCopy, shaped 7 - i rows per reel to match reel
		/// set 1.
		/// </summary>
		protected int[][] iFSSymbolPreRevealCopy = new int[6][];

		/// <summary>
		/// Spins awarded by InitFSHeatMeterBonus in the base game. ResetSpinBasedVariables keeps
		/// this value while free spins run, so the awarded count is not cleared mid-feature.
		/// </summary>
		protected int iFreeSpinsWon;

		/// <summary>
		/// Spins awarded by scatter lines during free spins; cleared on every spin reset.
		/// </summary>
		protected int iRetriggerSpinsWon;

		/// <summary>
		/// Index 0 serves reel set 0 and index 1 serves reel set 1, as in the other two-element
		/// sprite arrays. The intro sprite plays frames 0–20 of the counter composition.
		/// </summary>
		protected PhantomSprite[] pSprite_FreeSpinCountup_In = new PhantomSprite[2];

		/// <summary>
		/// Plays the counter composition from frame 20 to its end frame.
		/// </summary>
		protected PhantomSprite[] pSprite_FreeSpinCountup_Out = new PhantomSprite[2];

		protected PhantomSprite[] pSprite_FreeSpinCountupText = new PhantomSprite[2];

		protected PhantomSprite[] pSprite_PaylineTextFont = new PhantomSprite[2];

		/// <summary>
		/// Next index into pList_WinningLineInfo_BG for the rotating payline text; wraps back to 0
		/// after the last line.
		/// </summary>
		protected int iWinningLineCycleCounter_BG;

		protected int iWinningLineCycleCounter_FS;

		/// <summary>
		/// True while UpdateGame should rotate the base-game payline text; cleared by
		/// PreSpinCleanUp.
		/// </summary>
		protected bool bIsPaylineCycling_BG;

		protected bool bIsPaylineCycling_FS;

		protected RandomWithoutRepeat rwor_BonusIntroSoundIndex;

		protected int iCurrentBonusIntroSoundTracker = -1;

		/// <summary>
		/// Per-cell overlays built from the base-game teller composition, shaped like
		/// iSymbolPreRevealCopy and positioned on reel set 0's cells.
		/// </summary>
		protected PhantomSprite[][] pSprites_WildOverlayAnimation = new PhantomSprite[6][];

		/// <summary>
		/// Per-cell overlays built from the free-spin teller composition, shaped 7 - i rows per
		/// reel and positioned on reel set 1's cells.
		/// </summary>
		protected PhantomSprite[][] pSprites_FSWildOverlayAnimation = new PhantomSprite[6][];

		protected PhantomSprite pSprite_RevealAnticipation = new PhantomSprite();

		/// <summary>
		/// Anticipation effect shown during the reveal bonus when any reveal symbol touches a
		/// payline.
		/// </summary>
		protected PhantomSprite pSprite_RevealAnticipationFixed = new PhantomSprite();

		/// <summary>
		/// Marker played over the reel-0 cell whose symbol is chosen as the reveal result.
		/// </summary>
		protected PhantomSprite pSprite_RevealChoosing = new PhantomSprite();

		/// <summary>
		/// Timer whose queued waits gate each step of UpdateRevealBonus; it also plays the reveal
		/// sounds.
		/// </summary>
		protected PhantomSprite pSprite_BonusTimer = new PhantomSprite();

		/// <summary>
		/// Timer that paces the payline text rotation; UpdateGame cycles the text whenever its
		/// actions are complete.
		/// </summary>
		protected PhantomSprite pSprite_PaylineTextTimer = new PhantomSprite();

		/// <summary>
		/// Set by InitRevealBonus when any reveal symbol is found. While it is true,
		/// UpdateRevealBonus performs the swap; it then clears the flag and moves on to payout
		/// checking.
		/// </summary>
		protected bool bRevealSymbolsArePresent;

		/// <summary>
		/// Starts true in InitRevealBonus. It is cleared by a non-reveal symbol past reel 0 in the
		/// base game, or before reel 5 in free spins.
		/// </summary>
		protected bool bOnlyRevealSymbols;

		/// <summary>
		/// True in free spins, or when rows 1 and 2 of base-game reel 0 hold the same symbol; in
		/// that case reveals resolve to symbol 0.
		/// </summary>
		protected bool bIsReelOneOnlyOneSymbol;

		/// <summary>
		/// Per reel: whether any reveal symbol on it sits on a winning payline or on a bonus run.
		/// Decides whether the reveal sound plays for that reel.
		/// </summary>
		protected bool[] bRevealTouchesAPayline = new bool[6];

		/// <summary>
		/// Symbol ID that every reveal symbol is turned into.
		/// </summary>
		protected int iRevealSymbolSelected;

		/// <summary>
		/// Highest reel index reached by a run of bonus or reveal symbols. Reels at or below it get
		/// landing sounds and pass anticipation on.
		/// </summary>
		protected int iHighestAnticipatedReel;

		protected int iFurthestPayingReel;

		protected bool bAnticipationConditionsMet;

		/// <summary>
		/// Base-game symbols hidden by HandlePossibilityOfBonusSymbolLanding; they are made visible
		/// again and the list is cleared at the next base-game spin reset.
		/// </summary>
		protected PhantomArrayList<HydraSymbol> pList_RevealSprites_Other = new PhantomArrayList<HydraSymbol>();

		/// <summary>
		/// Guards the glide sound so it starts once per free-spin meter run.
		/// </summary>
		protected bool bHasPlayFSGlideSound;

		/// <summary>
		/// Never drawn. Its fade level, tweened from 0 to 1, serves as the progress value of the
		/// free-spin meter glide.
		/// </summary>
		protected PhantomSprite pSprite_FSHeatMeterDummyInterpolationCalculator = new PhantomSprite();

		/// <summary>
		/// Running total of spins after each scatter line, in the order InitFSHeatMeterBonus found
		/// the lines.
		/// </summary>
		protected PhantomArrayList<int> pList_FreeSpinsPayline = new PhantomArrayList<int>();

		/// <summary>
		/// Snapshot of the base-game winning lines whose text is rotated.
		/// </summary>
		protected PhantomArrayList<WinningLineInfo> pList_WinningLineInfo_BG = new PhantomArrayList<WinningLineInfo>();

		protected PhantomArrayList<WinningLineInfo> pList_WinningLineInfo_FS = new PhantomArrayList<WinningLineInfo>();

		/// <summary>
		/// Cells, as [reel][row - 1], on base-game scatter lines that award free spins.
		/// SetWinningLinesForBonus gathers them into one highlighted line.
		/// </summary>
		protected bool[][] bIsSymbolPartOfFreeSpins = new bool[6][];

		/// <summary>
		/// Cells on retrigger lines during free spins, shaped for reel set 1.
		/// </summary>
		protected bool[][] bIsSymbolPartOfRetrigger = new bool[6][];

		/// <summary>
		/// Last running total that played the award sound, so a repeated total plays the sound only
		/// once.
		/// </summary>
		private int freeSpinCounterSoundHelper;

		/// <summary>
		/// 0 lets InitRevealBonus pick reel-0 row 1 or 2 at random; 1 or 2 forces that row.
		/// </summary>
		private int iRevealSymbolCheat;

		protected PhantomSample pNorvaTixSample;

		protected int iNorvaTixSampleIndex;

		public MysticalFortunesHDSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Mystical Fortunes HD";
		}

		public override PhantomSample GetIntroMusic()
		{
			return this.assetMap_MysticalFortunesHD.pSample_MFGameIntro;
		}

		protected override void InitializeAssetMaps()
		{
			// Runs the base map setup first, then registers this game's map so later init steps
			// can read assetMap_MysticalFortunesHD.
			base.InitializeAssetMaps();
			this.assetMap_MysticalFortunesHD = new MysticalFortunesHDAssetMap(this.atlas);
			this.assetMapManager.Add(this.assetMap_MysticalFortunesHD);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			this.pList_RevealSprites = new PhantomArrayList<PhantomSprite>();
			// Builds the per-cell arrays. Base-game data gets 2 + i rows on reel i (2 up to 7);
			// free-spin data gets 7 - i (7 down to 2). A -1 in a pre-reveal copy means no symbol
			// is recorded, so ResetSpinBasedVariables leaves that cell alone.
			for (int i = 0; i < 6; i++)
			{
				this.bIsSymbolPartOfFreeSpins[i] = new bool[2 + i];
				this.bIsSymbolPartOfRetrigger[i] = new bool[7 - i];
				this.iSymbolPreRevealCopy[i] = new int[2 + i];
				this.iFSSymbolPreRevealCopy[i] = new int[7 - i];
				// Each preset loop fills two arrays with one bound, relying on the free-spin flags
				// and base copy sharing a length per reel, and likewise the retrigger flags and
				// free-spin copy.
				for (int j = 0; j < this.bIsSymbolPartOfFreeSpins[i].Length; j++)
				{
					this.bIsSymbolPartOfFreeSpins[i][j] = false;
					this.iSymbolPreRevealCopy[i][j] = -1;
				}
				for (int k = 0; k < this.bIsSymbolPartOfRetrigger[i].Length; k++)
				{
					this.bIsSymbolPartOfRetrigger[i][k] = false;
					this.iFSSymbolPreRevealCopy[i][k] = -1;
				}
			}
			this.rwor_BonusIntroSoundIndex = new RandomWithoutRepeat(0, 3);
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			// Replaces the base model with this game's model and loads it from the asset map;
			// InitializeAssetMaps must already have run.
			this.mathModel = new MysticalFortunesHDMathModel();
			this.mathModel.SetMathLoader(this.assetMap_MysticalFortunesHD.ml_MysticalFortunes);
			this.mathModel.InitMathVars();
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();
			// One paychart page sprite per composition in pAEComp_PayPages, added in array order.
			for (int i = 0; i < this.assetMap_MysticalFortunesHD.pAEComp_PayPages.Length; i++)
			{
				PhantomSprite sprite = new PhantomSprite();
				sprite.CreateFromAnimatingTileMap(this.assetMap_MysticalFortunesHD.pAEComp_PayPages[i]);
				this.m_pPaychartObject.AddPaychartPageSprite(sprite);
			}
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			// Gives this game's free-spin loop and end samples to the shared celebration object,
			// then makes that object the active celebration manager.
			this.pCelebrations_ReelBoost.InitFreeSpinSamples(this.assetMap_MysticalFortunesHD.pSample_robinhood_LOOP, null, null);
			this.pCelebrations_ReelBoost.SetBonusEndSample(this.assetMap_MysticalFortunesHD.pSample_robinhood_END, this.assetMap_MysticalFortunesHD.pSample_robinhood_END.GetSampleLength());
			this.pSlotCelebrationManager = this.pCelebrations_ReelBoost;
		}

		protected override void InitSymbolLists()
		{
			int iSymbol = 0;
			// Every symbol is sized from rect 7 of the reel-boost coordinate loader.
			PhantomRect rect = this.assetMap_ReelBoost.coordLoader_ReelBoost.GetRect(7);
			MysticalFortunesHDMathModel mysticalMathModel = this.mathModel as MysticalFortunesHDMathModel;
			this.pSymbols_Main = new HydraSymbol[14];
			this.pSymbols_Free = new HydraSymbol[14];
			for (iSymbol = 0; iSymbol < 14; iSymbol++)
			{
				// Symbol 13 is created unclipped and with no tile animation; its eye composition
				// is attached further down.
				if (iSymbol == 13)
				{
					this.pSymbols_Main[iSymbol] = new HydraSymbolUnclipped(iSymbol, null, rect.w, rect.h, false, default(PhantomRect));
					this.pSymbols_Main[iSymbol].SetSymbolPay(mysticalMathModel.GetHydraSymbolPays(iSymbol));
					this.pSymbols_Main[iSymbol].SetAnimationDuration(this.GetPaylineCycleInterval());
					this.pSymbols_Free[iSymbol] = new HydraSymbolUnclipped(iSymbol, null, rect.w, rect.h, false, default(PhantomRect));
					this.pSymbols_Free[iSymbol].SetSymbolPay(mysticalMathModel.GetHydraSymbolPays(iSymbol));
					this.pSymbols_Free[iSymbol].SetAnimationDuration(this.GetPaylineCycleInterval());
				}
				else
				{
					this.pSymbols_Main[iSymbol] = new HydraSymbol(iSymbol, this.assetMap_MysticalFortunesHD.pAnims_BaseSymbols[iSymbol], rect.w, rect.h);
					this.pSymbols_Main[iSymbol].SetSymbolPay(mysticalMathModel.GetHydraSymbolPays(iSymbol));
					this.pSymbols_Main[iSymbol].SetAnimationDuration(this.GetPaylineCycleInterval());
					this.pSymbols_Free[iSymbol] = new HydraSymbol(iSymbol, this.assetMap_MysticalFortunesHD.pAnims_FreeSymbols[iSymbol], rect.w, rect.h);
					this.pSymbols_Free[iSymbol].SetSymbolPay(mysticalMathModel.GetHydraSymbolPays(iSymbol));
					this.pSymbols_Free[iSymbol].SetAnimationDuration(this.GetPaylineCycleInterval());
				}
			}
			// Symbols 10, 11, 12 and 0 get wild and render behaviour, with the same settings
			// repeated for the free-spin set below.
			this.pSymbols_Main[12].SetRenderBehavior(true, true);
			this.pSymbols_Main[12].SetWildBehavior(true, true);
			this.pSymbols_Main[11].SetRenderBehavior(true, true);
			this.pSymbols_Main[11].SetWildBehavior(true, true);
			this.pSymbols_Main[10].SetRenderBehavior(true, true);
			this.pSymbols_Main[10].SetWildBehavior(true, true);
			this.pSymbols_Main[0].SetWildBehavior(true, true);
			this.pSymbols_Main[0].SetRenderBehavior(true, true);
			// Symbol 0's teller animation uses a clone with its own playback settings, rather than
			// the asset map's composition itself.
			AnimatingAEComposition tellerComp_BG = this.assetMap_MysticalFortunesHD.pAEComp_SymbolTeller_BG.Clone() as AnimatingAEComposition;
			tellerComp_BG.SetPlaybackInfo(0, 0, 1f, false, 0f, 0, 0);
			this.pSymbols_Main[0].SetAECompAsSymbolAnimation(tellerComp_BG);
			// Symbol 13 is the bonus symbol in both sets. Only the main set also marks it as
			// scatter, and only the free set makes it animate once. Its animation duration follows
			// the eye composition rather than the payline interval.
			this.pSymbols_Main[13].SetWildBehavior(false, false);
			this.pSymbols_Main[13].SetIsBonusSymbol(true);
			this.pSymbols_Main[13].SetRenderBehavior(true, true);
			this.pSymbols_Main[13].SetIsScatterSymbol(true);
			this.pSymbols_Main[13].SetAECompAsSymbolAnimation(this.assetMap_MysticalFortunesHD.pAEComp_SymbolEye_BG);
			this.pSymbols_Main[13].SetAnimationDuration(this.assetMap_MysticalFortunesHD.pAEComp_SymbolEye_BG.GetAnimationDuration());
			this.pSymbols_Free[12].SetRenderBehavior(true, true);
			this.pSymbols_Free[12].SetWildBehavior(true, true);
			this.pSymbols_Free[11].SetRenderBehavior(true, true);
			this.pSymbols_Free[11].SetWildBehavior(true, true);
			this.pSymbols_Free[10].SetRenderBehavior(true, true);
			this.pSymbols_Free[10].SetWildBehavior(true, true);
			this.pSymbols_Free[0].SetWildBehavior(true, true);
			this.pSymbols_Free[0].SetRenderBehavior(true, true);
			AnimatingAEComposition tellerComp_FS = this.assetMap_MysticalFortunesHD.pAEComp_SymbolTeller_FS.Clone() as AnimatingAEComposition;
			tellerComp_FS.SetPlaybackInfo(0, 0, 1f, false, 0f, 0, 0);
			this.pSymbols_Free[0].SetAECompAsSymbolAnimation(tellerComp_FS);
			this.pSymbols_Free[13].SetWildBehavior(false, false);
			this.pSymbols_Free[13].SetIsBonusSymbol(true);
			this.pSymbols_Free[13].SetRenderBehavior(true, true);
			this.pSymbols_Free[13].SetAECompAsSymbolAnimation(this.assetMap_MysticalFortunesHD.pAEComp_SymbolEye_FS);
			this.pSymbols_Free[13].SetAnimationDuration(this.assetMap_MysticalFortunesHD.pAEComp_SymbolEye_FS.GetAnimationDuration());
			this.pSymbols_Free[13].SetToAnimateOnce();
		}

		protected override void InitReelSets()
		{
			MysticalFortunesHDMathModel mysticalMathModel = this.mathModel as MysticalFortunesHDMathModel;
			// Set 0 pairs the main symbols with the base paylines, and set 1 pairs the free
			// symbols with fsPaylines. Both take per-set reel probabilities from the math model.
			for (int i = 0; i < 2; i++)
			{
				HydraSymbol[] symbols;
				if (i == 0)
				{
					symbols = this.pSymbols_Main;
					this.InitReelSet(i, base.m_iBetPerLine, symbols, this.paylines, this.paylineColors, mysticalMathModel.GetReelProbsForSet(i));
				}
				else
				{
					symbols = this.pSymbols_Free;
					this.InitReelSet(i, base.m_iBetPerLine, symbols, this.fsPaylines, this.paylineColors, mysticalMathModel.GetReelProbsForSet(i));
				}
			}
		}

		public override float GetPaylineCycleInterval()
		{
			// Returns 250 ms per payline in free spins and the base eye animation's duration
			// otherwise, and pushes the same value into the base class on every call. Symbols
			// built in InitSymbolLists take whichever value applies at that moment.
			if (base.m_bDoingFreeSpins)
			{
				base.SetBasePaylineCycleRate(250f);
				return 250f;
			}
			base.SetBasePaylineCycleRate(this.assetMap_MysticalFortunesHD.pAEComp_SymbolEye_BG.GetAnimationDuration());
			return this.assetMap_MysticalFortunesHD.pAEComp_SymbolEye_BG.GetAnimationDuration();
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			// The two backgrounds overlap at the screen centre, and only the base one starts
			// visible.
			this.pSprites_BG_Background = new PhantomSprite();
			this.pSprites_BG_Background.CreateFromAnimatingTileMap(this.assetMap_MysticalFortunesHD.pAEComp_Background_BG);
			this.pSprites_BG_Background.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
			this.pSprites_BG_Background.SetFadeLevel(1f);
			this.pSprites_FS_Background = new PhantomSprite();
			this.pSprites_FS_Background.CreateFromAnimatingTileMap(this.assetMap_MysticalFortunesHD.pAEComp_Background_FS);
			this.pSprites_FS_Background.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
			this.pSprites_FS_Background.SetFadeLevel(0f);
			// Reveal effects sit at coordinate mid-point 1 and start hidden.
			this.pSprite_RevealAnticipation.CreateFromAnimatingTileMap(this.assetMap_MysticalFortunesHD.pAEComp_RevealAnticipation);
			this.pSprite_RevealAnticipation.SetMidPosition(this.assetMap_ReelBoost.coordLoader_ReelBoost.GetNewMidPoint(1));
			this.pSprite_RevealAnticipation.SetFadeLevel(0f);
			this.pSprite_RevealAnticipationFixed = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.assetMap_MysticalFortunesHD.pAEComp_RevealAnticipationFixed, this.assetMap_ReelBoost.coordLoader_ReelBoost.GetNewMidPoint(1), 0f);
			this.assetMap_MysticalFortunesHD.pSprite_SparkleParticleStatic.SetMidPosition(this.assetMap_ReelBoost.coordLoader_ReelBoost.GetNewMidPoint(1));
			this.pSprite_RevealChoosing.CreateFromAnimatingTileMap(this.assetMap_MysticalFortunesHD.pAEComp_RevealSelect);
			this.pSprite_RevealChoosing.SetFadeLevel(0f);
			// Wild overlays are placed through the reel sets' symbol positions, so InitReelSets
			// must have run first. The j + 1 converts the 0-based array row to the 1-based row the
			// reel set uses.
			for (int i = 0; i < 6; i++)
			{
				this.pSprites_WildOverlayAnimation[i] = new PhantomSprite[2 + i];
				this.pSprites_FSWildOverlayAnimation[i] = new PhantomSprite[7 - i];
				for (int j = 0; j < this.pSprites_WildOverlayAnimation[i].Length; j++)
				{
					this.pSprites_WildOverlayAnimation[i][j] = new PhantomSprite();
					this.pSprites_WildOverlayAnimation[i][j].CreateFromAnimatingTileMap(this.assetMap_MysticalFortunesHD.pAEComp_SymbolTeller_BG);
					this.pSprites_WildOverlayAnimation[i][j].SetMidPosition(this.pListReelSets.At(0).GetSymbolMidPosition(i, j + 1));
					this.pSprites_WildOverlayAnimation[i][j].SetFadeLevel(0f);
				}
				for (int k = 0; k < this.pSprites_FSWildOverlayAnimation[i].Length; k++)
				{
					this.pSprites_FSWildOverlayAnimation[i][k] = new PhantomSprite();
					this.pSprites_FSWildOverlayAnimation[i][k].CreateFromAnimatingTileMap(this.assetMap_MysticalFortunesHD.pAEComp_SymbolTeller_FS);
					this.pSprites_FSWildOverlayAnimation[i][k].SetMidPosition(this.pListReelSets.At(1).GetSymbolMidPosition(i, k + 1));
					this.pSprites_FSWildOverlayAnimation[i][k].SetFadeLevel(0f);
				}
			}
			// Each set gets a counter intro (frames 0–20), a counter exit (frame 20 to the end),
			// count text and a payline text sprite.
			int iSetID = 0;
			while (iSetID < 2)
			{
				this.pSprite_FreeSpinCountup_In[iSetID] = new PhantomSprite();
				AnimatingTileMap animatingTileMap_In = this.assetMap_MysticalFortunesHD.pAEComp_SpinCounters[iSetID].Clone();
				animatingTileMap_In.SetPlaybackInfo(0, 20, animatingTileMap_In.GetFrameRate(), false, 0f, 0, 0);
				this.pSprite_FreeSpinCountup_In[iSetID].CreateFromAnimatingTileMap(animatingTileMap_In);
				this.pSprite_FreeSpinCountup_In[iSetID].SetMidPosition(new PhantomPoint(0.5f, 0.5f));
				this.pSprite_FreeSpinCountup_In[iSetID].SetFadeLevel(0f);
				this.pSprite_FreeSpinCountup_Out[iSetID] = new PhantomSprite();
				AnimatingTileMap animatingTileMap_Out = this.assetMap_MysticalFortunesHD.pAEComp_SpinCounters[iSetID].Clone();
				animatingTileMap_Out.SetPlaybackInfo(20, animatingTileMap_Out.GetEndFrame(), animatingTileMap_Out.GetFrameRate(), false, 0f, 0, 0);
				this.pSprite_FreeSpinCountup_Out[iSetID].CreateFromAnimatingTileMap(animatingTileMap_Out);
				this.pSprite_FreeSpinCountup_Out[iSetID].SetMidPosition(new PhantomPoint(0.5f, 0.5f));
				this.pSprite_FreeSpinCountup_Out[iSetID].SetFadeLevel(0f);
				this.pSprite_FreeSpinCountupText[iSetID] = new PhantomSprite();
				this.pSprite_FreeSpinCountupText[iSetID].CreateFromText("0", this.assetMap_MysticalFortunesHD.pFont_SpinCounter);
				this.pSprite_FreeSpinCountupText[iSetID].SetFadeLevel(0f);
				// Count text uses rect 1 for set 0 and rect 3 for set 1; the payline text below
				// uses rect 2 for set 0 and rect 0 for set 1.
				int iRect = ((iSetID == 0) ? 1 : 3);
				this.pSprite_FreeSpinCountupText[iSetID].SetDrawWithinWidth(this.assetMap_MysticalFortunesHD.cl_MysticalFortunes.GetRect(iRect).w);
				this.pSprite_FreeSpinCountupText[iSetID].SetMidPosition(this.assetMap_MysticalFortunesHD.cl_MysticalFortunes.GetRect(iRect).Center());
				this.pSprite_PaylineTextFont[iSetID] = new PhantomSprite();
				this.pSprite_PaylineTextFont[iSetID].CreateFromText(string.Empty, this.assetMap_MysticalFortunesHD.pFont_PaylineText);
				this.pSprite_PaylineTextFont[iSetID].SetFadeLevel(0f);
				iRect = ((iSetID == 1) ? 0 : 2);
				this.pSprite_PaylineTextFont[iSetID].SetDrawWithinWidth(this.assetMap_MysticalFortunesHD.cl_MysticalFortunes.GetRect(iRect).w);
				this.pSprite_PaylineTextFont[iSetID].SetMidPosition(this.assetMap_MysticalFortunesHD.cl_MysticalFortunes.GetRect(iRect).Center());
				iSetID++;
			}
			// Starts with background layer 2 shown and the payline text hidden.
			this.TogglePaylineText(true);
		}

		public override void RenderReelPlateLayer()
		{
			// Backgrounds draw before the base reel plate, so they sit behind it; counters and
			// payline text draw after it, on top.
			this.pSprites_BG_Background.Update();
			this.pSprites_BG_Background.Draw();
			this.pSprites_FS_Background.Update();
			this.pSprites_FS_Background.Draw();
			base.RenderReelPlateLayer();
			for (int i = 0; i < 2; i++)
			{
				this.pSprite_FreeSpinCountup_In[i].Draw();
				this.pSprite_FreeSpinCountup_Out[i].Draw();
				this.pSprite_FreeSpinCountupText[i].Draw();
				this.pSprite_PaylineTextFont[i].Draw();
			}
		}

		public override void FadeBackToBaseReelPlate(float fDuration)
		{
			// Both fades start at the same time stamp and last fDuration, giving a cross-fade back
			// to the base background.
			base.FadeBackToBaseReelPlate(fDuration);
			float qT = PhantomUtil.PhantomGetTimeMS();
			this.pSprites_BG_Background.QueueFade(qT, 0f, 1f, fDuration);
			this.pSprites_FS_Background.QueueFade(qT, 1f, 0f, fDuration);
		}

		public override void FadeToFreeSpinReelPlate(float fDuration)
		{
			base.FadeToFreeSpinReelPlate(fDuration);
			float qT = PhantomUtil.PhantomGetTimeMS();
			this.pSprites_BG_Background.QueueFade(qT, 1f, 0f, fDuration);
			this.pSprites_FS_Background.QueueFade(qT, 0f, 1f, fDuration);
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			// Takes the reel set for the current mode, so the restore below writes into the set
			// that matches the chosen copy array.
			HydraReelSet hydraReelSet = this.pListReelSets.At(this.GetAppropriateReelSet());
			this.bIsReelOneOnlyOneSymbol = false;
			this.bOnlyRevealSymbols = false;
			this.bRevealSymbolsArePresent = false;
			this.bAnticipationConditionsMet = false;
			// iFreeSpinsWon survives spin resets while free spins run; iRetriggerSpinsWon is
			// cleared every time.
			if (!this.m_bDoingFreeSpins)
			{
				this.iFreeSpinsWon = 0;
			}
			this.iRetriggerSpinsWon = 0;
			this.pList_RevealSprites.Clear();
			// Symbols hidden when a reveal symbol landed are shown again only between base-game
			// spins.
			if (!this.m_bDoingFreeSpins)
			{
				for (int i = 0; i < this.pList_RevealSprites_Other.Size(); i++)
				{
					this.pList_RevealSprites_Other.At(i).SetVisibility(true);
				}
				this.pList_RevealSprites_Other.Clear();
			}
			for (int j = 0; j < 6; j++)
			{
				this.bRevealTouchesAPayline[j] = false;
			}
			int[][] preRevealCopy;
			if (!this.m_bDoingFreeSpins)
			{
				preRevealCopy = this.iSymbolPreRevealCopy;
			}
			else
			{
				preRevealCopy = this.iFSSymbolPreRevealCopy;
			}
			// Writes every recorded pre-reveal symbol back into its cell (row l + 1), undoing the
			// swaps made by the reveal bonus; cells still at -1 are skipped.
			for (int k = 0; k < preRevealCopy.Length; k++)
			{
				for (int l = 0; l < preRevealCopy[k].Length; l++)
				{
					int iSymbol = preRevealCopy[k][l];
					if (iSymbol != -1)
					{
						hydraReelSet.SetSymbolType(k, l + 1, iSymbol);
					}
				}
			}
			this.ResetWildOverlays();
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			this.ResetWildOverlays();
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			this.ResetWildOverlays();
		}

		/// <summary>
		/// Hides and stops the overlay set for the current mode and drops its queued fades, so
		/// overlays started by InitHeatMeterBonus do not carry over. Called on spin reset, spin
		/// start and both calibrations.
		/// </summary>
		private void ResetWildOverlays()
		{
			float qT = PhantomUtil.PhantomGetTimeMS();
			for (int i = 0; i < 6; i++)
			{
				if (this.m_DoingFreeSpins)
				{
					for (int j = 0; j < this.pSprites_FSWildOverlayAnimation[i].Length; j++)
					{
						this.pSprites_FSWildOverlayAnimation[i][j].SetFadeLevel(0f);
						this.pSprites_FSWildOverlayAnimation[i][j].QueueStopAnimation(qT);
						this.pSprites_FSWildOverlayAnimation[i][j].ClearActionsQueue();
					}
				}
				else
				{
					for (int k = 0; k < this.pSprites_WildOverlayAnimation[i].Length; k++)
					{
						this.pSprites_WildOverlayAnimation[i][k].SetFadeLevel(0f);
						this.pSprites_WildOverlayAnimation[i][k].QueueStopAnimation(qT);
						this.pSprites_WildOverlayAnimation[i][k].ClearActionsQueue();
					}
				}
			}
		}

		protected override int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(int iSetID)
		{
			// Reports 0 for every set.
			return 0;
		}

		protected override void PlayBonusIntroLoopSample()
		{
			this.assetMap_MysticalFortunesHD.pSample_robinhood_INTRO.Loop();
		}

		protected override void StopBonusIntroLoopSample()
		{
			this.assetMap_MysticalFortunesHD.pSample_robinhood_INTRO.Stop();
		}

		protected override void PlayBonusTallySample()
		{
			this.assetMap_MysticalFortunesHD.pSample_BONUS_TALLY.Play();
		}

		/// <summary>
		/// Picks the trigger sound by how many bonus symbols have landed so far.
		/// HandlePossibilityOfBonusSymbolLanding increments that count after this call, so the
		/// first landing uses index 0.
		/// </summary>
		protected override void PlayBonusLanding(int iSetID, int iReelID, HydraSymbol pSymbol)
		{
			this.assetMap_MysticalFortunesHD.pSamples_BONUS_TRIGGER[this.iNumberOfBonusSymbolsLanded].Play();
		}

		protected override PhantomSample[] GetStoryboardSampleArray()
		{
			return this.assetMap_MysticalFortunesHD.pSamples_NORVATIX;
		}

		protected override void HandlePossibilityOfBonusSymbolLanding(int iSetID, int iReelID)
		{
			// In the base game, if the cell at row iReelID + 3 on this reel holds symbol 11 or 12,
			// it is hidden and remembered, so the next spin reset can show it again.
			if (!this.m_bDoingFreeSpins)
			{
				int index = this.pListReelSets.At(iSetID).GetHydraSymbolImage(iReelID, iReelID + 3).GetIndex();
				if (index == 11 || index == 12)
				{
					HydraSymbol hydraSymbol = this.pListReelSets.At(iSetID).GetHydraSymbolImage(iReelID, iReelID + 3);
					hydraSymbol.SetVisibility(false);
					this.pList_RevealSprites_Other.Add(hydraSymbol);
				}
			}
			HydraReelSet hydraReelSet = this.pListReelSets.At(iSetID);
			// Reels up to iHighestAnticipatedReel, as set by SetupPostSpinVariables, get at most
			// one landing sound each because of the break. Past that reel, all anticipation stops.
			if (iReelID <= this.iHighestAnticipatedReel)
			{
				HydraSlotReel reel = this.GetReelSet(iSetID).GetReel(iReelID);
				for (int i = 1; i < hydraReelSet.GetReel(iReelID).GetNumberOfVisibleRows() + 1; i++)
				{
					HydraSymbol hydraSymbol = reel.slotSymbols[i];
					if (hydraSymbol.IsBonusSymbol())
					{
						this.PlayBonusLanding(iSetID, iReelID, hydraSymbol);
						this.iNumberOfBonusSymbolsLanded++;
						break;
					}
				}
				// Only reels 1 to 4 pass anticipation on, to reels 2 to 5; reels 0 and 5 do not.
				if (iReelID < 5 && iReelID > 0)
				{
					this.DoReelAnticipation(iSetID, iReelID + 1);
				}
			}
			else
			{
				this.StopAllAnticipations();
			}
		}

		protected override void StartPaylineCycling(int iSetID)
		{
			base.StartPaylineCycling(iSetID);
			// After the base starts payline cycling, the payline text replaces background layer 2
			// and starts rotating.
			this.TogglePaylineText(false);
			this.ShowPaylineText();
		}

		private void ShowPaylineText()
		{
			// Takes the current winning lines for the active mode and restarts their rotation at
			// index 0. The zero-length wait lets UpdateGame show the first line's text as soon as
			// the timer reports complete.
			HydraReelSet hydraReelSet = this.pListReelSets[this.GetAppropriateReelSet()];
			if (!this.m_bDoingFreeSpins)
			{
				this.pList_WinningLineInfo_BG = hydraReelSet.GetCurrentWinningLines();
				this.iWinningLineCycleCounter_BG = 0;
				this.bIsPaylineCycling_BG = true;
			}
			else
			{
				this.pList_WinningLineInfo_FS = hydraReelSet.GetCurrentWinningLines();
				this.iWinningLineCycleCounter_FS = 0;
				this.bIsPaylineCycling_FS = true;
			}
			this.pSprite_PaylineTextTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 0f);
		}

		private void CyclePaylineText()
		{
			if (!this.m_bDoingFreeSpins)
			{
				if (this.pList_WinningLineInfo_BG.Size() > 0 && this.iWinningLineCycleCounter_BG < this.pList_WinningLineInfo_BG.Size())
				{
					WinningLineInfo winningLineInfo = this.pList_WinningLineInfo_BG[this.iWinningLineCycleCounter_BG];
					this.pSprite_PaylineTextFont[this.GetAppropriateReelSet()].SetText(winningLineInfo.text);
					this.iWinningLineCycleCounter_BG++;
					if (this.iWinningLineCycleCounter_BG >= this.pList_WinningLineInfo_BG.Size())
					{
						this.iWinningLineCycleCounter_BG = 0;
					}
				}
			}
			else if (this.pList_WinningLineInfo_FS.Size() > 0 && this.iWinningLineCycleCounter_FS < this.pList_WinningLineInfo_FS.Size())
			{
				WinningLineInfo winningLineInfo = this.pList_WinningLineInfo_FS[this.iWinningLineCycleCounter_FS];
				this.pSprite_PaylineTextFont[this.GetAppropriateReelSet()].SetText(winningLineInfo.text);
				this.iWinningLineCycleCounter_FS++;
				if (this.iWinningLineCycleCounter_FS >= this.pList_WinningLineInfo_FS.Size())
				{
					this.iWinningLineCycleCounter_FS = 0;
				}
			}
			this.pSprite_PaylineTextTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), this.GetPaylineCycleInterval());
		}

		private void TogglePaylineText(bool isDiabled)
		{
			// true shows background layer 2 and hides the current set's payline text; false hides
			// the layer and shows the text. Only the payline text sprite of the current reel set
			// is touched.
			this.pSprites_BG_Background.GetAEComp().SetLayerDisabled(2, !isDiabled);
			this.pSprites_FS_Background.GetAEComp().SetLayerDisabled(2, !isDiabled);
			float fadeLevel = (isDiabled ? 0f : 1f);
			this.pSprite_PaylineTextFont[this.GetAppropriateReelSet()].SetFadeLevel(fadeLevel);
		}

		public override string GetFreeSpinsPaidText(long credits)
		{
			// Credits mode formats through the credit string helper. Cash mode formats pennies as
			// money, passing true for the flag when the bet per line is 100 or more.
			if (!base.m_bShowAsCash)
			{
				return "Bonus Pay: " + PhantomSlotUtil.GetCreditsString(credits, SlotMachineDenominations.PENNY, base.m_bShowAsCash, false, !SlotGame.CONFIG_usingCredits, base.m_iBetPerLine);
			}
			return "Bonus Pay: " + HydraUtil.GetMoneyStringFromPennies(credits, true, base.m_iBetPerLine >= 100, false, 1);
		}

		public override void PreSpinCleanUp()
		{
			// Stops both text rotations and restores layer 2 before the base cleanup runs.
			this.bIsPaylineCycling_BG = false;
			this.bIsPaylineCycling_FS = false;
			this.TogglePaylineText(true);
			base.PreSpinCleanUp();
		}

		public override void SetupPostSpinVariables()
		{
			base.SetupPostSpinVariables();
			bool bIsRunSymbol = true;
			bool bKeepScanning = true;
			bool bReelHasRunSymbol = false;
			int iLastRunReel = 0;
			this.iHighestAnticipatedReel = 0;
			this.iFurthestPayingReel = 0;
			HydraReelBoostReelSetHD hydraReelBoostReelSetHD = this.pListReelSets.At(this.GetAppropriateReelSet()) as HydraReelBoostReelSetHD;
			this.iFurthestPayingReel = hydraReelBoostReelSetHD.GetHighsestMaxWinningSymbolCount();
			// Scans reels from 0 while every reel so far holds a run symbol: 13 in either mode, or
			// 10–12 in the base game. iLastRunReel ends as the last reel of that unbroken run; it
			// stays 0 both when reel 0 alone qualifies and when no reel does.
			for (int i = 0; i < 6 && bKeepScanning; i++)
			{
				bReelHasRunSymbol = false;
				for (int j = 1; j < hydraReelBoostReelSetHD.GetReel(i).GetNumberOfVisibleRows() + 1; j++)
				{
					int symbolImageIndex = hydraReelBoostReelSetHD.GetSymbolImageIndex(i, j);
					if (symbolImageIndex == 13)
					{
						bReelHasRunSymbol = true;
					}
					else if (!this.m_bDoingFreeSpins && (symbolImageIndex == 10 || symbolImageIndex == 11 || symbolImageIndex == 12))
					{
						bReelHasRunSymbol = true;
					}
				}
				if (!bReelHasRunSymbol)
				{
					bKeepScanning = false;
				}
				else
				{
					iLastRunReel = i;
				}
			}
			// A run of at least four reels (iLastRunReel 3 or more), or any free spin, refines the
			// result per payline. Each line is followed from reel 0 while its symbols qualify, and
			// the furthest reel reached on any line wins. A line qualifying on reels 0–4 but not 5
			// gives 4.
			if (iLastRunReel > 2 || this.m_DoingFreeSpins)
			{
				for (int k = 0; k < this.m_iNumberOfPaylines; k++)
				{
					int[] paylineShape = hydraReelBoostReelSetHD.GetPaylineShape(k);
					bIsRunSymbol = true;
					for (int l = 0; l < 6; l++)
					{
						int iSymbol = hydraReelBoostReelSetHD.GetSymbolImageIndex(l, paylineShape[l]);
						if (!this.m_bDoingFreeSpins)
						{
							bIsRunSymbol = iSymbol == 13 || this.SymbolIsARevealSymbol(iSymbol);
						}
						else
						{
							bIsRunSymbol = iSymbol == 13;
						}
						if (bIsRunSymbol)
						{
							if (this.iHighestAnticipatedReel < l)
							{
								this.iHighestAnticipatedReel = l;
							}
							continue;
						}
						break;
					}
				}
			}
			else
			{
				// Shorter runs use the reel scan result directly; qualifying symbols on reels 0–2
				// only give 2.
				this.iHighestAnticipatedReel = iLastRunReel;
			}
		}

		protected override int GetNumberOfFreeSpinsAwarded()
		{
			return this.iFreeSpinsWon;
		}

		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			return this.iRetriggerSpinsWon;
		}

		protected override void HandleShowNewWinningLine(SlotEvent e)
		{
			base.HandleShowNewWinningLine(e);
			SlotEventShowWinningLine slotEventShowWinningLine = e as SlotEventShowWinningLine;
			WinningLineInfo winningLineInfo = slotEventShowWinningLine.winningLines.At(slotEventShowWinningLine.currentShowingIndex);
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// On a SPECIFIC_SYMBOLS line, and only when the dummy timer is idle and insta spins
			// are off, the timer is held for 2000 ms in either mode.
			if (!this.bInstaSpinsEnabled && winningLineInfo.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS && this.pSprite_DummyTimer.ActionsComplete())
			{
				if (!this.m_bDoingFreeSpins)
				{
					this.pSprite_DummyTimer.QueueDummyAction(fTime, 2000f);
				}
				else
				{
					this.pSprite_DummyTimer.QueueDummyAction(fTime, 2000f);
				}
			}
		}

		public override void UpdateGame()
		{
			base.UpdateGame();
			for (int i = 0; i < 2; i++)
			{
				this.pSprite_FreeSpinCountup_In[i].Update();
				this.pSprite_FreeSpinCountup_Out[i].Update();
				this.pSprite_FreeSpinCountupText[i].Update();
				this.pSprite_PaylineTextFont[i].Update();
			}
			this.pSprite_BonusTimer.Update();
			this.pSprite_PaylineTextTimer.Update();
			// Payline text advances whenever its timer has finished and either mode's rotation is
			// on. CyclePaylineText requeues the timer, so this fires once per interval.
			if (this.pSprite_PaylineTextTimer.ActionsComplete() && (this.bIsPaylineCycling_FS || this.bIsPaylineCycling_BG))
			{
				this.CyclePaylineText();
			}
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			// Draw order is: symbol overlays, anticipation effect, sparkles, choosing marker,
			// reveal poofs, then wild overlays.
			for (int i = 0; i < this.pList_SymbolOverlaySprites.Size(); i++)
			{
				this.pList_SymbolOverlaySprites.At(i).Draw();
			}
			this.pSprite_RevealAnticipationFixed.Update();
			this.pSprite_RevealAnticipationFixed.Draw();
			this.assetMap_MysticalFortunesHD.pSprite_SparkleParticleStatic.Update();
			this.assetMap_MysticalFortunesHD.pSprite_SparkleParticleStatic.Draw();
			this.pSprite_RevealChoosing.Update();
			this.pSprite_RevealChoosing.Draw();
			for (int j = 0; j < this.pList_RevealSprites.Size(); j++)
			{
				this.pList_RevealSprites.At(j).Update();
				this.pList_RevealSprites.At(j).Draw();
			}
			// Wild overlays are clipped reel by reel to the current set's reel rectangles. Both
			// the base and free-spin overlay arrays are drawn; ResetWildOverlays keeps the ones
			// for the current mode at fade 0 between uses.
			for (int k = 0; k < 6; k++)
			{
				PhantomRect clipRectForReel = this.pListReelSets.At(this.GetAppropriateReelSet()).GetClipRectForReel(k);
				DrawUtils.SetClipRect(clipRectForReel);
				for (int l = 0; l < this.pSprites_WildOverlayAnimation[k].Length; l++)
				{
					this.pSprites_WildOverlayAnimation[k][l].Update();
					this.pSprites_WildOverlayAnimation[k][l].Draw();
				}
				for (int m = 0; m < this.pSprites_FSWildOverlayAnimation[k].Length; m++)
				{
					this.pSprites_FSWildOverlayAnimation[k][m].Update();
					this.pSprites_FSWildOverlayAnimation[k][m].Draw();
				}
				DrawUtils.UnSetClipRect();
			}
		}

		/// <summary>
		/// True only for IDs 10, 11 and 12.
		/// </summary>
		protected bool SymbolIsARevealSymbol(int iSymbol)
		{
			if (iSymbol != 10 && iSymbol != 11)
			{
				return iSymbol == 12;
			}
			return true;
		}

		protected bool DoesABonusPaylineTouchRevealSpot(int iReelID, int iRowID)
		{
			// Returns true when some payline through (iReelID, iRowID) has reveal or bonus (13)
			// symbols on every reel it checks. It checks reels 0 to max(2, iReelID) - 1: for reel
			// 4 that is reels 0–3, and for reels 0 to 2 it is reels 0 and 1, which can include the
			// reel itself.
			HydraReelSet hydraReelSet = this.pListReelSets.At(this.GetAppropriateReelSet());
			int[] paylineShape = new int[6];
			for (int i = 0; i < this.m_iNumberOfPaylines; i++)
			{
				paylineShape = hydraReelSet.GetPaylineShape(i);
				if (paylineShape[iReelID] != iRowID)
				{
					continue;
				}
				int iReelsToCheck = 2;
				if (iReelID > iReelsToCheck)
				{
					iReelsToCheck = iReelID;
				}
				bool bIsBonusRun = true;
				// Once one checked reel fails, the remaining reels are not read and the line is
				// rejected.
				for (int j = 0; j < iReelsToCheck; j++)
				{
					if (bIsBonusRun)
					{
						int symbolImageIndex = hydraReelSet.GetSymbolImageIndex(j, paylineShape[j]);
						bIsBonusRun = this.SymbolIsARevealSymbol(symbolImageIndex) || symbolImageIndex == 13;
					}
				}
				if (bIsBonusRun)
				{
					return true;
				}
			}
			return false;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Queue order is: reveal (ID 0), base heat meter, free-spin meter (ID 1),
			// six-of-a-kind, then symbol overlay cleanup. Six-of-a-kind is queued only when the
			// payout level is 0 and no bonus has triggered.
			this.AddRevealBonusRoundToQueue(theQueue);
			this.AddHeatMeterBonusToQueue(theQueue);
			this.AddFreeSpinsHeatMeterBonusToQueue(theQueue);
			if (this.pCelebrations_ReelBoost.GetPayoutLevel(this.GetTotalBetAmount(true), this.GetDummyTotalWinAmount()) == 0 && !this.HasBonusTriggered())
			{
				this.Add6OAKBonusToQueue(theQueue);
			}
			this.AddSymbolOverlayCleanupToQueue(theQueue);
		}

		/// <summary>
		/// Queues bonus 0, which InitBonus and UpdateBonus route to the reveal sequence; it shows
		/// no payline info and no trigger text.
		/// </summary>
		protected void AddRevealBonusRoundToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInformation = new BonusInformation();
			bonusInformation.bHideHUDItems = false;
			bonusInformation.bNeedsToShowPaylineInfo = false;
			bonusInformation.bNeedToShowTriggeredText = false;
			bonusInformation.eTaskType = BonusRoundTasks.BONUS;
			bonusInformation.iUniqueID = 0;
			bonusInformation.fTimeToShowTriggered = 1f;
			bonusInformation.fTimeToTransitionOutOf = 1f;
			bonusInformation.m_bUsePayoutTaskQueue = false;
			bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			this.AddBonusToQueue(bonusInformation, theQueue);
		}

		/// <summary>
		/// Queues bonus 1, which is routed to InitFSHeatMeterBonus and UpdateFSHeatMeterBonus.
		/// </summary>
		protected void AddFreeSpinsHeatMeterBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInformation = new BonusInformation();
			bonusInformation.bHideHUDItems = false;
			bonusInformation.bNeedsToShowPaylineInfo = false;
			bonusInformation.bNeedToShowTriggeredText = false;
			bonusInformation.eTaskType = BonusRoundTasks.BONUS;
			bonusInformation.iUniqueID = 1;
			bonusInformation.fTimeToShowTriggered = 1f;
			bonusInformation.fTimeToTransitionOutOf = 1f;
			bonusInformation.m_bUsePayoutTaskQueue = false;
			bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			this.AddBonusToQueue(bonusInformation, theQueue);
		}

		/// <summary>
		/// Builds the transition-in task (ID 95) with the flagged cells of set 0 as its line, and
		/// puts it at the front of the given queue, ahead of anything already there.
		/// </summary>
		protected override void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInformation = new BonusInformation();
			bonusInformation.bHideHUDItems = false;
			bonusInformation.bNeedsToShowPaylineInfo = false;
			bonusInformation.bNeedToShowTriggeredText = true;
			bonusInformation.eTaskType = BonusRoundTasks.BONUS;
			bonusInformation.iUniqueID = 95;
			bonusInformation.m_bUsePayoutTaskQueue = false;
			bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			this.SetWinningLinesForBonus(bonusInformation, 0);
			bonusInformation.fTimeToShowTriggered = this.GetTimeToShowTriggeredForBonus(bonusInformation.iUniqueID);
			bonusInformation.fTimeToTransitionOutOf = this.GetTimeToTransitionOutOfForBonus(bonusInformation.iUniqueID);
			theQueue.PushFront(bonusInformation);
		}

		/// <summary>
		/// Builds the free-spin task (ID 94) for the awarded count, nests a transition-in task in
		/// its own task queue, and puts it at the front. UpdateFSHeatMeterBonus pushes a second
		/// transition-in to the front right after, so that one ends up ahead of this task.
		/// </summary>
		protected override void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInformation = new BonusInformation();
			bonusInformation.bHideHUDItems = false;
			bonusInformation.bNeedsToShowPaylineInfo = true;
			bonusInformation.bNeedToShowTriggeredText = true;
			bonusInformation.eTaskType = BonusRoundTasks.FREE_SPINS;
			bonusInformation.iUniqueID = 94;
			bonusInformation.fTimeToShowTriggered = this.GetTimeToShowTriggeredForBonus(bonusInformation.iUniqueID);
			bonusInformation.fTimeToTransitionOutOf = this.GetTimeToTransitionOutOfForBonus(bonusInformation.iUniqueID);
			bonusInformation.m_bUsePayoutTaskQueue = true;
			bonusInformation.iFreeSpinCount = this.GetNumberOfFreeSpinsAwarded();
			bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			this.SetWinningLinesForBonus(bonusInformation, this.GetAppropriateReelSet());
			this.AddTransInBonusToQueue(bonusInformation.m_TaskQueue);
			theQueue.PushFront(bonusInformation);
		}

		protected override void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
		{
			// Gathers every flagged cell (free-spin cells in the base game, retrigger cells in
			// free spins) into one SPECIFIC_SYMBOLS line. The flags are read as [reel][row - 1]
			// over the queried set's visible rows, so that set's row counts must fit the flag
			// arrays for the current mode.
			PhantomArrayList<HydraSymbol> symbolsInPayline = new PhantomArrayList<HydraSymbol>();
			HydraSymbol hydraSymbol = null;
			int iSetID = iSetIDToQuery;
			WinningLineInfo winningLineInfo = new WinningLineInfo();
			winningLineInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			for (int i = 0; i < this.pListReelSets.At(iSetIDToQuery).GetNumberOfReels(); i++)
			{
				for (int j = 1; j < this.pListReelSets.At(iSetIDToQuery).GetNumberOfVisibleRowsForReel(i) + 1; j++)
				{
					if (!this.m_bDoingFreeSpins)
					{
						if (this.bIsSymbolPartOfFreeSpins[i][j - 1])
						{
							hydraSymbol = this.pListReelSets.At(iSetID).GetHydraSymbolImage(i, j);
							winningLineInfo.AddSymbolOfInterest(i, j);
							winningLineInfo.SetWinningHydraSymbol(hydraSymbol);
							symbolsInPayline.Add(hydraSymbol);
						}
					}
					else if (this.bIsSymbolPartOfRetrigger[i][j - 1])
					{
						hydraSymbol = this.pListReelSets.At(iSetID).GetHydraSymbolImage(i, j);
						winningLineInfo.AddSymbolOfInterest(i, j);
						winningLineInfo.SetWinningHydraSymbol(hydraSymbol);
						symbolsInPayline.Add(hydraSymbol);
					}
				}
			}
			winningLineInfo.winningSymbolCount = symbolsInPayline.Size();
			winningLineInfo.SetSymbolsInPayline(symbolsInPayline);
			winningLineInfo.payboxColor = new PhantomColor(253f / 255f, 140f / 255f, 0f, 1f);
			// The line is added to the reel set only when the task shows payline info; it is
			// always stored on the task itself.
			if (pBonusInfo.bNeedsToShowPaylineInfo)
			{
				this.pListReelSets.At(iSetID).AddWinningLine(winningLineInfo);
			}
			pBonusInfo.line = winningLineInfo;
		}

		/// <summary>
		/// Retrigger task (ID 97) with trigger text, pushed to the front of the queue.
		/// </summary>
		protected override void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInformation = new BonusInformation();
			bonusInformation.bHideHUDItems = false;
			bonusInformation.bNeedsToShowPaylineInfo = false;
			bonusInformation.bNeedToShowTriggeredText = true;
			bonusInformation.eTaskType = BonusRoundTasks.BONUS;
			bonusInformation.iUniqueID = 97;
			bonusInformation.fTimeToShowTriggered = this.GetTimeToShowTriggeredForBonus(bonusInformation.iUniqueID);
			bonusInformation.fTimeToTransitionOutOf = this.GetTimeToTransitionOutOfForBonus(bonusInformation.iUniqueID);
			bonusInformation.m_bUsePayoutTaskQueue = false;
			bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			theQueue.PushFront(bonusInformation);
		}

		/// <summary>
		/// Transition-out task (ID 96), appended through AddBonusToQueue instead of pushed to the
		/// front.
		/// </summary>
		protected override void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInformation = new BonusInformation();
			bonusInformation.bHideHUDItems = false;
			bonusInformation.bNeedsToShowPaylineInfo = false;
			bonusInformation.bNeedToShowTriggeredText = false;
			bonusInformation.eTaskType = BonusRoundTasks.BONUS;
			bonusInformation.iUniqueID = 96;
			bonusInformation.fTimeToShowTriggered = this.GetTimeToShowTriggeredForBonus(bonusInformation.iUniqueID);
			bonusInformation.fTimeToTransitionOutOf = this.GetTimeToTransitionOutOfForBonus(bonusInformation.iUniqueID);
			bonusInformation.m_bUsePayoutTaskQueue = false;
			bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			this.AddBonusToQueue(bonusInformation, theQueue);
		}

		public override void InitBonus()
		{
			// IDs 0 and 1 run this game's sequences. ID 96 after a retrigger goes straight to
			// payout checking, skipping the base transition-out.
			if (this.GetCurrentBonusID() == 0)
			{
				this.InitRevealBonus();
			}
			else if (this.GetCurrentBonusID() == 1)
			{
				this.InitFSHeatMeterBonus();
			}
			else if (this.GetCurrentBonusID() == 96 && this.bHasRetriggered)
			{
				this.CheckPayoutStatus();
			}
			else
			{
				base.InitBonus();
			}
		}

		public override void UpdateBonus()
		{
			if (this.GetCurrentBonusID() == 0)
			{
				this.UpdateRevealBonus();
			}
			else if (this.GetCurrentBonusID() == 1)
			{
				this.UpdateFSHeatMeterBonus();
			}
			else
			{
				base.UpdateBonus();
			}
		}

		protected override void InitTransInBonus()
		{
			// Shows background layer 3. TogglePaylineText(false) hides layer 2 and shows the text,
			// and the next line fades the text back to 0, so layer 2 and the text both end hidden.
			base.InitTransInBonus();
			this.pSprites_BG_Background.GetAEComp().SetLayerDisabled(3, false);
			this.pSprites_FS_Background.GetAEComp().SetLayerDisabled(3, false);
			this.TogglePaylineText(false);
			this.pSprite_PaylineTextFont[this.GetAppropriateReelSet()].SetFadeLevel(0f);
		}

		/// <summary>
		/// Applies the same layer and text state as InitTransInBonus, but only once the transition
		/// timer has finished.
		/// </summary>
		protected override void UpdateRetriggerBonus()
		{
			base.UpdateRetriggerBonus();
			if (this.pSprite_TransitionDummy.ActionsComplete())
			{
				this.pSprites_BG_Background.GetAEComp().SetLayerDisabled(3, false);
				this.pSprites_FS_Background.GetAEComp().SetLayerDisabled(3, false);
				this.TogglePaylineText(false);
				this.pSprite_PaylineTextFont[this.GetAppropriateReelSet()].SetFadeLevel(0f);
			}
		}

		/// <summary>
		/// Hides layer 2 and the current set's payline text for the transition out.
		/// </summary>
		protected override void InitTransOutBonus()
		{
			base.InitTransOutBonus();
			this.TogglePaylineText(false);
			this.pSprite_PaylineTextFont[this.GetAppropriateReelSet()].SetFadeLevel(0f);
		}

		protected override void InitHeatMeterBonus()
		{
			base.InitHeatMeterBonus();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iReel = 0;
			int iRow = 0;
			int iSymbol = 0;
			bool bOnWinningLine = true;
			HydraReelSet hydraReelSet = this.pListReelSets.At(this.GetAppropriateReelSet());
			// Restarts the meter top from the first meter rectangle.
			this.heatMeterY = this.heatMeterRects[0].y;
			// Looks for symbol 0 on a winning payline, with insta spins off. In the base game its
			// overlay plays only when the payout level is below 1; in free spins it always plays.
			// Each overlay starts now and cuts out with a 1 ms fade 1700 ms later.
			for (iReel = 0; iReel < 6; iReel++)
			{
				for (iRow = 1; iRow < hydraReelSet.GetReel(iReel).GetNumberOfVisibleRows() + 1; iRow++)
				{
					iSymbol = hydraReelSet.GetSymbolImageIndex(iReel, iRow);
					if (iSymbol != 0)
					{
						continue;
					}
					bOnWinningLine = hydraReelSet.DoesAnyWinningPaylineCrossSymbolPosition(iReel, iRow, true);
					if (bOnWinningLine && !this.bInstaSpinsEnabled)
					{
						if (!this.m_bDoingFreeSpins)
						{
							if (this.pCelebrations_ReelBoost.GetPayoutLevel(this.GetTotalBetAmount(true), this.GetDummyTotalWinAmount()) < 1)
							{
								this.pSprites_WildOverlayAnimation[iReel][iRow - 1].SetFadeLevel(1f);
								this.pSprites_WildOverlayAnimation[iReel][iRow - 1].QueueStartAnimation(fTime);
								this.pSprites_WildOverlayAnimation[iReel][iRow - 1].QueueFade(fTime + 1700f, 1f, 0f, 1f);
							}
						}
						else
						{
							this.pSprites_FSWildOverlayAnimation[iReel][iRow - 1].SetFadeLevel(1f);
							this.pSprites_FSWildOverlayAnimation[iReel][iRow - 1].QueueStartAnimation(fTime);
							this.pSprites_FSWildOverlayAnimation[iReel][iRow - 1].QueueFade(fTime + 1700f, 1f, 0f, 1f);
						}
					}
				}
			}
		}

		protected override void UpdateTransInBonus()
		{
			float qT = PhantomUtil.PhantomGetTimeMS();
			// Substate 202 waits for input once the transition timer is idle. A mouse-up, or insta
			// spins, flashes the button, moves to 203 and stops the intro loop.
			if (this.m_eSubGameState == 202 && this.pSprite_TransitionDummy.ActionsComplete())
			{
				if (PhantomUtil.IsMouseButtonUp() || this.bInstaSpinsEnabled)
				{
					this.pSprite_FSButtonUnderlay.ClearActionsQueue();
					this.pSprite_FSButtonOverlay.ClearActionsQueue();
					this.pSprite_FSButtonHit.QueueFade(qT, 0f, 1f, 125f);
					qT += 125f;
					this.pSprite_FSButtonUnderlay.QueueFadeFromCurrent(qT, 0f, 125f);
					this.pSprite_FSButtonOverlay.QueueFadeFromCurrent(qT, 0f, 125f);
					this.pSprite_FSButtonHit.QueueFade(qT, 1f, 0f, 125f);
					this.m_eSubGameState = 203;
					this.StopBonusIntroLoopSample();
					if (!this.bInstaSpinsEnabled)
					{
						this.assetMap_HydraBase.pSample_MAXBET.Play();
						this.pListReelSets.At(1).SetDoBroadcastLineInfo(true);
						this.SwitchToPayDetails(0);
						this.SetPayDetailsFont(this.m_iNumberOfPaylines.ToString(), new PhantomColor(249f / 255f, 224f / 255f, 79f / 255f, 1f));
						this.assetMap_MysticalFortunesHD.pSample_robinhood_LOOP_START.Play();
						// Free-spin music is scheduled to start 85 ms before the loop-start sample
						// ends.
						HydraTime.StartTimer(this.assetMap_MysticalFortunesHD.pSample_robinhood_LOOP_START.GetSampleLength() - 85f, false, -1, new Action(this.pCelebrations_ReelBoost.StartFreeSpinMusic));
						this.pSprite_FSAwarded.SetFadeLevel(0f);
						this.pSprite_FSA_Text.SetText(string.Empty);
						this.pSprite_FSA_Text.SetFadeLevel(0f);
						// Timeline: the reels squash to zero width over 600 ms, then the white box
						// fades in over 150 ms, then a 1 ms wait marks the end that substate 203
						// waits for. Under insta spins none of this is queued, so 203 advances as
						// soon as the timer is idle.
						float fReelScaleDuration = 600f;
						this.pControlSprite_ReelScaling.QueueXScale(qT, this.pControlSprite_ReelScaling.GetXScale(), 0f, fReelScaleDuration);
						this.FadePayDetails(qT, 1f, 0f, 0f);
						this.FadeHeatMeters(qT, 1f, 0f, 0f);
						qT += fReelScaleDuration;
						this.pSprite_WhiteBox.QueueFade(qT, 0f, 1f, 150f);
						qT += 150f;
						this.pSprite_TransitionDummy.QueueDummyAction(qT, 1f);
					}
				}
				else if (this.pSprite_FSButtonOverlay.ActionsComplete())
				{
					this.pSprite_FSButtonOverlay.QueueFade(qT, 0f, 1f, 0f);
					this.pSprite_FSButtonOverlay.QueueFade(qT + 750f, 1f, 0f, 0f);
					this.pSprite_FSButtonOverlay.QueueDummyAction(qT + 750f, 750f);
				}
			}
			else if (this.m_eSubGameState == 203 && this.pSprite_TransitionDummy.ActionsComplete())
			{
				// From 203, once the transition is done, moves to 204 and hands over to payout
				// checking.
				this.m_eSubGameState = 204;
				this.CheckPayoutStatus();
			}
		}

		protected override void Init6OAKBonus()
		{
			float time = PhantomUtil.PhantomGetTimeMS();
			int iSixOfAKindCount = 0;
			// Any payout level above 0 skips the six-of-a-kind effect and goes straight to payout
			// checking.
			int payoutLevel = this.pCelebrations_ReelBoost.GetPayoutLevel(this.GetTotalBetAmount(true), this.GetDummyTotalWinAmount());
			if (payoutLevel > 0)
			{
				this.CheckPayoutStatus();
				return;
			}
			// Recomputes the dummy paylines for the current set and keeps them as the current
			// winning lines.
			this.pList_CurrentWinningLinesFound = this.pListReelSets.At(this.GetAppropriateReelSet()).GetDummyPaylines(this.GetTotalBetAmount(true), base.m_iBetPerLine, this.m_bDoingFreeSpins);
			// Counts the lines within the loop's range that have six winning symbols.
			for (int i = 0; i < this.pList_CurrentWinningLinesFound.Size() - 1; i++)
			{
				if (this.pList_CurrentWinningLinesFound.At(i).winningSymbolCount == 6)
				{
					iSixOfAKindCount++;
				}
			}
			if (iSixOfAKindCount < 1)
			{
				this.CheckPayoutStatus();
				return;
			}
			// The count becomes a composition index capped at 4. One line uses comp 0 and three
			// lines use comp 2, both with the normal sample; five or more use comp 4 with the
			// alternate sample.
			iSixOfAKindCount--;
			if (iSixOfAKindCount >= 4)
			{
				iSixOfAKindCount = 4;
				this.pSprite_6ofAKindSoundController.QueuePlaySound(time, this.assetMap_MysticalFortunesHD.pSample_Four_OF_6_OF_A_KIND);
			}
			else
			{
				this.pSprite_6ofAKindSoundController.QueuePlaySound(time, this.assetMap_MysticalFortunesHD.pSample_Six_OF_A_KIND);
			}
			this.pSprite_6ofAKindComps[iSixOfAKindCount].QueueFade(time, 0f, 1f, 250f);
			this.pSprite_6ofAKindComps[iSixOfAKindCount].QueueStartAnimation(time);
			// The timer ends 1250 ms after the start: a 250 ms fade plus 1000 ms of display.
			time += 250f + 1000f;
			this.pSprite_6OAKindTimer.QueueDummyAction(time, 1f);
		}

		protected void InitRevealBonus()
		{
			int iReel = 0;
			int iRow = 0;
			int num3 = 0;
			HydraReelSet hydraReelSet = this.pListReelSets.At(this.GetAppropriateReelSet());
			bool bFoundRevealSymbol = false;
			bool bAnyRevealTouchesPayline = false;
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// bOnlyRevealSymbols starts true and is cleared by the first cell that disqualifies
			// it.
			this.bOnlyRevealSymbols = true;
			this.bIsReelOneOnlyOneSymbol = false;
			for (iReel = 0; iReel < hydraReelSet.GetNumberOfReels(); iReel++)
			{
				for (iRow = 1; iRow < hydraReelSet.GetReel(iReel).GetNumberOfVisibleRows() + 1; iRow++)
				{
					PhantomSprite revealSprite = new PhantomSprite();
					num3 = hydraReelSet.GetSymbolImageIndex(iReel, iRow);
					// Every visible cell's symbol is recorded, reveal or not, into the copy for
					// the current mode; this overwrites any -1 left from initialization.
					if (!this.m_bDoingFreeSpins)
					{
						this.iSymbolPreRevealCopy[iReel][iRow - 1] = num3;
					}
					else
					{
						this.iFSSymbolPreRevealCopy[iReel][iRow - 1] = num3;
					}
					// Once bRevealTouchesAPayline is true for a reel it stays true, and
					// bAnyRevealTouchesPayline picks up the first true it sees.
					if (this.SymbolIsARevealSymbol(num3))
					{
						bFoundRevealSymbol = true;
						if (!this.bRevealTouchesAPayline[iReel])
						{
							this.bRevealTouchesAPayline[iReel] = hydraReelSet.DoesAnyWinningPaylineCrossSymbolPosition(iReel, iRow, true) || this.DoesABonusPaylineTouchRevealSpot(iReel, iRow);
						}
						if (!bAnyRevealTouchesPayline)
						{
							bAnyRevealTouchesPayline = this.bRevealTouchesAPayline[iReel];
						}
						revealSprite.CreateFromAnimatingTileMap(this.assetMap_MysticalFortunesHD.pAEComp_Poof.Clone());
						revealSprite.SetMidPosition(hydraReelSet.GetSymbolMidPosition(iReel, iRow));
					}
					else if ((!this.m_bDoingFreeSpins && iReel > 0) || (this.m_bDoingFreeSpins && iReel < 5))
					{
						// A non-reveal symbol clears the flag when it sits past reel 0 in the base
						// game, or before reel 5 in free spins.
						this.bOnlyRevealSymbols = false;
					}
					// One sprite is added per visible cell, even cells with no effect, so list
					// order matches the row-major cell walk that UpdateRevealBonus repeats with
					// iCell.
					this.pList_RevealSprites.Add(revealSprite);
				}
			}
			// With no reveal symbol, bRevealSymbolsArePresent stays false, so UpdateRevealBonus
			// goes straight to payout checking once the timer is idle.
			if (!bFoundRevealSymbol)
			{
				return;
			}
			this.bRevealSymbolsArePresent = true;
			// In free spins always, and in the base game when reel 0's rows 1 and 2 match, reveals
			// resolve to symbol 0 with no choosing step. Only the anticipation effect plays, and
			// only in the base game.
			if ((!this.m_bDoingFreeSpins && hydraReelSet.GetSymbolImageIndex(0, 1) == hydraReelSet.GetSymbolImageIndex(0, 2)) || this.m_bDoingFreeSpins)
			{
				this.bIsReelOneOnlyOneSymbol = true;
			}
			if (this.m_bDoingFreeSpins || this.bIsReelOneOnlyOneSymbol)
			{
				if (bAnyRevealTouchesPayline && !this.m_bDoingFreeSpins && !this.bInstaSpinsEnabled)
				{
					this.pSprite_RevealAnticipationFixed.QueueFade(fTime, 0f, 1f, 0f);
					this.pSprite_RevealAnticipationFixed.QueueStartAnimation(fTime);
					this.pSprite_RevealAnticipationFixed.QueueFade(fTime + 1000f, 1f, 0f, 0f);
					this.pSprite_RevealAnticipationFixed.QueueStopAnimation(fTime + 1000f);
					this.pSprite_RevealAnticipationFixed.QueueKillParticles(fTime + 1000f);
					this.assetMap_MysticalFortunesHD.pSprite_SparkleParticleStatic.QueueFade(fTime, 0f, 1f, 0f);
					this.assetMap_MysticalFortunesHD.pSprite_SparkleParticleStatic.QueueStartAnimation(fTime);
					this.assetMap_MysticalFortunesHD.pSprite_SparkleParticleStatic.QueueFade(fTime + 1000f, 1f, 0f, 1f);
					this.assetMap_MysticalFortunesHD.pSprite_SparkleParticleStatic.QueueStopAnimation(fTime + 1000f);
					this.assetMap_MysticalFortunesHD.pSprite_SparkleParticleStatic.QueueKillParticles(fTime + 1000f);
				}
				// Leaves a 500 ms pause before the final timer wait.
				fTime += 500f;
				this.iRevealSymbolSelected = 0;
			}
			else
			{
				// Otherwise reel 0's row 1 or 2 is chosen, and its symbol becomes the reveal
				// result. The row is random unless the cheat forces it; Unity's integer
				// Random.Range excludes its upper bound of 3.
				if (this.iRevealSymbolCheat != 0)
				{
					num3 = this.iRevealSymbolCheat;
				}
				else
				{
					num3 = UnityEngine.Random.Range(1, 3);
				}
				this.iRevealSymbolSelected = hydraReelSet.GetSymbolImageIndex(0, num3);
				if (this.iRevealSymbolSelected == 0)
				{
					this.iRevealSymbolSelected = 0;
				}
				// With a reveal on a payline and insta spins off, the anticipation and sparkles
				// run for the anticipation animation's length, then the choosing marker plays over
				// the chosen cell; fTime advances past both.
				if (bAnyRevealTouchesPayline && !this.bInstaSpinsEnabled)
				{
					this.pSprite_RevealAnticipationFixed.QueueFade(fTime, 0f, 1f, 0f);
					this.pSprite_RevealAnticipationFixed.QueueStartAnimation(fTime);
					this.pSprite_RevealAnticipationFixed.QueueFade(fTime + this.pSprite_RevealAnticipationFixed.GetAnimatingTileMap().GetAnimationDuration(), 1f, 0f, 0f);
					this.pSprite_RevealAnticipationFixed.QueueStopAnimation(fTime + this.pSprite_RevealAnticipationFixed.GetAnimatingTileMap().GetAnimationDuration());
					this.pSprite_RevealAnticipationFixed.QueueKillParticles(fTime + this.pSprite_RevealAnticipationFixed.GetAnimatingTileMap().GetAnimationDuration());
					this.assetMap_MysticalFortunesHD.pSprite_SparkleParticleStatic.QueueFade(fTime, 0f, 1f, 0f);
					this.assetMap_MysticalFortunesHD.pSprite_SparkleParticleStatic.QueueStartAnimation(fTime);
					this.assetMap_MysticalFortunesHD.pSprite_SparkleParticleStatic.QueueFade(fTime + this.pSprite_RevealAnticipationFixed.GetAnimatingTileMap().GetAnimationDuration(), 1f, 0f, 0f);
					this.assetMap_MysticalFortunesHD.pSprite_SparkleParticleStatic.QueueStopAnimation(fTime + this.pSprite_RevealAnticipationFixed.GetAnimatingTileMap().GetAnimationDuration());
					this.assetMap_MysticalFortunesHD.pSprite_SparkleParticleStatic.QueueKillParticles(fTime + this.pSprite_RevealAnticipationFixed.GetAnimatingTileMap().GetAnimationDuration());
					this.pSprite_BonusTimer.QueuePlaySound(fTime, this.assetMap_MysticalFortunesHD.pSample_MYSTERYSYM_GLOWING_WINDOW);
					fTime += this.pSprite_RevealAnticipationFixed.GetAnimatingTileMap().GetAnimationDuration();
					this.pSprite_RevealChoosing.SetCurrentTile(0);
					this.pSprite_RevealChoosing.QueueFade(fTime, 0f, 1f, 1f);
					this.pSprite_RevealChoosing.SetMidPosition(hydraReelSet.GetSymbolMidPosition(0, num3));
					this.pSprite_RevealChoosing.QueueStartAnimation(fTime);
					this.pSprite_RevealChoosing.QueueFade(fTime + this.pSprite_RevealChoosing.GetAnimatingTileMap().GetAnimationDuration(), 1f, 0f, 0f);
					fTime += this.pSprite_RevealChoosing.GetAnimatingTileMap().GetAnimationDuration();
				}
			}
			// The final wait gates UpdateRevealBonus; under insta spins no wait is queued.
			if (!this.bInstaSpinsEnabled)
			{
				this.pSprite_BonusTimer.QueueDummyAction(fTime, 1f);
			}
		}

		/// <summary>
		/// Also clears the wild overlays whenever a spin starts.
		/// </summary>
		public override void HandleSpinStarted(SlotEvent e)
		{
			base.HandleSpinStarted(e);
			this.ResetWildOverlays();
		}

		protected void UpdateRevealBonus()
		{
			int iReel = 0;
			int iRow = 0;
			int num3 = 0;
			float qT = PhantomUtil.PhantomGetTimeMS();
			bool bReelRevealed = false;
			bool bAnyRevealed = false;
			int iCell = 0;
			// A mouse press or insta spins skip the animation. Effects are stopped and cleared,
			// every reveal cell is swapped at once, the dummy paylines are recomputed, and payout
			// checking starts.
			if (PhantomUtil.IsMouseButtonDown() || this.bInstaSpinsEnabled)
			{
				for (num3 = 0; num3 < this.pList_RevealSprites.Size(); num3++)
				{
					this.pList_RevealSprites.At(num3).ClearActionsQueue();
					this.pList_RevealSprites.At(num3).QueueStopAnimation(qT);
					this.pList_RevealSprites.At(num3).QueueKillParticles(qT);
				}
				this.pList_RevealSprites.Clear();
				this.assetMap_MysticalFortunesHD.pSample_MYSTERYSYM_GLOWING_WINDOW.Stop();
				this.pSprite_BonusTimer.ClearActionsQueue();
				this.pSprite_RevealAnticipationFixed.SetFadeLevel(0f);
				this.pSprite_RevealAnticipationFixed.QueueStopAnimation(qT);
				this.assetMap_MysticalFortunesHD.pSprite_SparkleParticleStatic.QueueStopAnimation(qT);
				this.assetMap_MysticalFortunesHD.pSprite_SparkleParticleStatic.QueueKillParticles(qT);
				this.pSprite_RevealChoosing.ClearActionsQueue();
				this.pSprite_RevealChoosing.SetFadeLevel(0f);
				this.pSprite_RevealChoosing.QueueStopAnimation(qT);
				if (!this.bInstaSpinsEnabled)
				{
					this.pSprite_BonusTimer.QueueDummyAction(qT, 1f);
				}
				int[][] preRevealCopy;
				if (!this.m_bDoingFreeSpins)
				{
					preRevealCopy = this.iSymbolPreRevealCopy;
				}
				else
				{
					preRevealCopy = this.iFSSymbolPreRevealCopy;
				}
				// Rows here are 0-based, so row + 1 addresses the reel set.
				for (iReel = 0; iReel < preRevealCopy.Length; iReel++)
				{
					for (iRow = 0; iRow < preRevealCopy[iReel].Length; iRow++)
					{
						num3 = preRevealCopy[iReel][iRow];
						if (this.SymbolIsARevealSymbol(num3))
						{
							this.pListReelSets.At(this.GetAppropriateReelSet()).SetSymbolType(iReel, iRow + 1, this.iRevealSymbolSelected);
						}
					}
					this.bRevealSymbolsArePresent = false;
				}
				this.pListReelSets.At(this.GetAppropriateReelSet()).GetDummyPaylines(this.GetTotalBetAmount(true), base.m_iBetPerLine, this.m_bDoingFreeSpins);
				this.CheckPayoutStatus();
			}
			else
			{
				// Without a skip, each step waits for the bonus timer to go idle.
				if (!this.pSprite_BonusTimer.ActionsComplete())
				{
					return;
				}
				if (this.bRevealSymbolsArePresent)
				{
					int[][] preRevealCopy;
					if (!this.m_bDoingFreeSpins)
					{
						preRevealCopy = this.iSymbolPreRevealCopy;
					}
					else
					{
						preRevealCopy = this.iFSSymbolPreRevealCopy;
					}
					// Reels holding a reveal are handled left to right, each 250 ms after the
					// previous one: a reel's poofs start at qT and its swap lands at qT + 250.
					// With reveals on reels 1 and 3, the poofs start at t and t + 250 and the
					// swaps land at t + 250 and t + 500.
					for (iReel = 0; iReel < preRevealCopy.Length; iReel++)
					{
						bReelRevealed = false;
						for (iRow = 0; iRow < preRevealCopy[iReel].Length; iRow++)
						{
							num3 = preRevealCopy[iReel][iRow];
							if (this.SymbolIsARevealSymbol(num3))
							{
								if (!this.bInstaSpinsEnabled)
								{
									this.pList_RevealSprites.At(iCell).QueueStartAnimation(qT);
								}
								bAnyRevealed = true;
								if (!this.bInstaSpinsEnabled)
								{
									this.pHydraActionQueue.AddAction(new HydraSlotGameActionSetSymbolType(qT + 250f, 0f, 0, this.GetAppropriateReelSet(), iReel, iRow + 1, this.iRevealSymbolSelected));
								}
								else
								{
									this.pListReelSets.At(this.GetAppropriateReelSet()).SetSymbolType(iReel, iRow + 1, this.iRevealSymbolSelected);
								}
								bReelRevealed = true;
							}
							iCell++;
						}
						if (!bReelRevealed)
						{
							continue;
						}
						// The reveal sound plays only for reels that InitRevealBonus flagged as
						// touching a payline.
						if (this.bRevealTouchesAPayline[iReel] && !this.bInstaSpinsEnabled)
						{
							this.pSprite_BonusTimer.QueuePlaySound(qT + 250f, this.assetMap_MysticalFortunesHD.pSample_MYSTERYSYMBOL_REVEAL);
						}
						qT += 250f;
					}
					// Fallback pass that swaps reveal cells at the current qT when the pass above
					// swapped none.
					if (!bAnyRevealed)
					{
						for (iReel = 0; iReel < preRevealCopy.Length; iReel++)
						{
							for (iRow = 0; iRow < preRevealCopy[iReel].Length; iRow++)
							{
								num3 = preRevealCopy[iReel][iRow];
								if (this.SymbolIsARevealSymbol(num3))
								{
									if (!this.bInstaSpinsEnabled)
									{
										this.pHydraActionQueue.AddAction(new HydraSlotGameActionSetSymbolType(qT, 0f, 0, this.GetAppropriateReelSet(), iReel, iRow + 1, this.iRevealSymbolSelected));
									}
									else
									{
										this.pListReelSets.At(this.GetAppropriateReelSet()).SetSymbolType(iReel, iRow + 1, this.iRevealSymbolSelected);
									}
								}
							}
						}
					}
					// After the last swap comes a 1000 ms wait. Clearing the flag makes the next
					// idle timer lead to payout checking.
					if (!this.bInstaSpinsEnabled)
					{
						this.pSprite_BonusTimer.QueueDummyAction(qT, 1000f);
					}
					this.bRevealSymbolsArePresent = false;
				}
				else
				{
					this.CheckPayoutStatus();
				}
			}
		}

		protected void InitFSHeatMeterBonus()
		{
			PhantomArrayList<HydraSymbol> paylineSymbols = new PhantomArrayList<HydraSymbol>();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int i = 0;
			int j = 0;
			int iPayline = 0;
			int iScatterCount = 0;
			int[] paylineShape = null;
			int iSpinsWon = 0;
			int iLine = 0;
			WinningLineInfo winningLineInfo = new WinningLineInfo();
			PhantomArrayList<WinningLineInfo> scatterLines = new PhantomArrayList<WinningLineInfo>();
			HydraReelSet hydraReelSet = this.pListReelSets.At(this.GetAppropriateReelSet());
			this.pList_CurrentWinningLinesFound = hydraReelSet.GetDummyPaylines(this.GetTotalBetAmount(true), base.m_iBetPerLine, this.m_bDoingFreeSpins);
			this.bHasPlayFSGlideSound = false;
			// Resets the counter text, the line totals and the glide tween before the new count.
			this.pSprite_FreeSpinCountupText[this.GetAppropriateReelSet()].SetText("0");
			this.pList_FreeSpinsPayline.Clear();
			this.pSprite_FSHeatMeterDummyInterpolationCalculator.ClearActionsQueue();
			for (i = 0; i < 6; i++)
			{
				for (j = 0; j < this.bIsSymbolPartOfFreeSpins[i].Length; j++)
				{
					this.bIsSymbolPartOfFreeSpins[i][j] = false;
				}
				for (j = 0; j < this.bIsSymbolPartOfRetrigger[i].Length; j++)
				{
					this.bIsSymbolPartOfRetrigger[i][j] = false;
				}
			}
			// For each payline, counts symbol 13 from reel 0 up to the first other symbol.
			for (iPayline = 0; iPayline < this.m_iNumberOfPaylines; iPayline++)
			{
				paylineShape = hydraReelSet.GetPaylineShape(iPayline);
				iScatterCount = 0;
				paylineSymbols = new PhantomArrayList<HydraSymbol>();
				for (j = 0; j < 6; j++)
				{
					paylineSymbols.Add(hydraReelSet.GetHydraSymbolImage(j, paylineShape[j]));
				}
				for (j = 0; j < 6 && hydraReelSet.GetSymbolImageIndex(j, paylineShape[j]) == 13; j++)
				{
					iScatterCount++;
				}
				// Spins add up across lines: a run of 3 gives 1, 4 gives 2, 5 gives 3 and 6 gives
				// 5. A run of 2 or fewer gives nothing, and its line is skipped.
				switch (iScatterCount)
				{
				case 3:
					iSpinsWon++;
					break;
				case 4:
					iSpinsWon += 2;
					break;
				case 5:
					iSpinsWon += 3;
					break;
				case 6:
					iSpinsWon += 5;
					break;
				}
				if (iScatterCount <= 2)
				{
					continue;
				}
				// Qualifying lines become NORMAL_PAYLINE entries for symbol 13, with all six cells
				// on the line as the payline symbols.
				winningLineInfo = new WinningLineInfo(WinningLineTypes.NORMAL_PAYLINE, iPayline, iScatterCount, 0, 13, string.Empty, new PhantomColor(43f / 255f, 223f / 255f, 1f, 1f));
				winningLineInfo.winningSymbolCount = iScatterCount;
				winningLineInfo.SetSymbolsInPayline(paylineSymbols);
				scatterLines.Add(winningLineInfo);
				// Stores the running total after this line; a 3-run followed by a 5-run stores 1,
				// then 4.
				this.pList_FreeSpinsPayline.Add(iSpinsWon);
				// Marks only the scatter cells of the run, as [reel][row - 1], in the flag array
				// for the current mode.
				if (!this.m_bDoingFreeSpins)
				{
					for (j = 0; j < iScatterCount; j++)
					{
						this.bIsSymbolPartOfFreeSpins[j][paylineShape[j] - 1] = true;
					}
					continue;
				}
				for (j = 0; j < iScatterCount; j++)
				{
					this.bIsSymbolPartOfRetrigger[j][paylineShape[j] - 1] = true;
				}
			}
			// The total goes to the free-spin award in the base game and to the retrigger award in
			// free spins.
			if (!this.m_bDoingFreeSpins)
			{
				this.iFreeSpinsWon = iSpinsWon;
			}
			else
			{
				this.iRetriggerSpinsWon = iSpinsWon;
			}
			// No qualifying line ends the bonus at once.
			if (scatterLines.Size() == 0)
			{
				this.CheckPayoutStatus();
				return;
			}
			// Lines are shown last-found first, while pList_FreeSpinsPayline keeps found order,
			// and both lists are read by the same index. With totals [1, 4], the first line shown
			// is the later-found one and the counter shows 1.
			PhantomArrayList<WinningLineInfo> reversedLines = new PhantomArrayList<WinningLineInfo>();
			reversedLines.Clear();
			for (iLine = scatterLines.Size() - 1; iLine >= 0; iLine--)
			{
				WinningLineInfo winningLine = scatterLines.At(iLine);
				reversedLines.Add(winningLine);
			}
			this.pList_CurrentWinningLinesFound = reversedLines;
			if (!this.bInstaSpinsEnabled)
			{
				// The meter fraction is spins over 140; 14 spins give 0.1.
				this.fPercentOfWinningLinesForHeatMeter = (float)iSpinsWon / 140f;
				this.pSprite_PayDetailsSprite.SetFadeLevel(1f);
				this.pSprites_BG_Background.GetAEComp().SetLayerDisabled(3, true);
				this.pSprites_FS_Background.GetAEComp().SetLayerDisabled(3, true);
				this.TogglePaylineText(false);
				this.pSprite_PaylineTextFont[this.GetAppropriateReelSet()].SetFadeLevel(0f);
				// The counter intro starts now; 500 ms later the count text fades and scales in,
				// and 1000 ms after that the glide begins.
				this.pSprite_FreeSpinCountup_In[this.GetAppropriateReelSet()].QueueFade(fTime, 0f, 1f, 1f);
				this.pSprite_FreeSpinCountup_In[this.GetAppropriateReelSet()].QueueStartAnimation(fTime);
				fTime += 500f;
				this.pSprite_DummyTimer.QueuePlaySound(fTime, this.assetMap_MysticalFortunesHD.pSample_MYSTERYSYMBOL_REVEAL);
				this.pSprite_FreeSpinCountupText[this.GetAppropriateReelSet()].QueueFade(fTime, 0f, 1f, 1f);
				this.pSprite_FreeSpinCountupText[this.GetAppropriateReelSet()].QueueScale(fTime, 0f, 1f, 250f);
				fTime += 1000f;
			}
			this.pList_nthOfAKindPayline.Clear();
			this.previousWinningSymbolCount = 0;
			this.previousPaylineShown = 0;
			WinningLineInfo firstLine = this.pList_CurrentWinningLinesFound.At(0);
			this.iHeatMeterSoundTracker = firstLine.winningSymbolCount;
			// The glide lasts the meter fraction times 2000 ms, so 0.1 gives 200 ms. The
			// interpolation sprite's fade tween from 0 to 1 over that time drives
			// UpdateFSHeatMeterBonus.
			float fFullMeterGlideTime = 2000f;
			float fGlideTime = this.fPercentOfWinningLinesForHeatMeter * fFullMeterGlideTime;
			if (!this.bInstaSpinsEnabled)
			{
				this.pSprite_FSHeatMeterDummyInterpolationCalculator.SetFadeLevel(0f);
				this.pSprite_FSHeatMeterDummyInterpolationCalculator.QueueFade(fTime, 0f, 1f, fGlideTime);
			}
			this.currentPaylineShown = 0;
			if (!this.bInstaSpinsEnabled)
			{
				this.pSprite_PaylineTimer.QueueDummyAction(fTime, 250f);
				this.pSprite_HeatMeterSparkle.QueueKillParticles(fTime);
				this.pSprite_HeatMeterSparkle.QueueStartAnimation(fTime);
			}
			this.bHasPaylineTimerStarted = false;
		}

		protected void UpdateFSHeatMeterBonus()
		{
			if (!this.bInstaSpinsEnabled)
			{
				this.pSprite_FSHeatMeterDummyInterpolationCalculator.Update();
			}
			int iSymbolCount = 0;
			int iPreviousSymbolCount = 0;
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// One spin equals 1/140 of the meter height; a height of 280 gives 2 units per spin.
			float fMeterStep = this.heatMeterRect.h / 140f;
			float fadeLevel = this.pSprite_FSHeatMeterDummyInterpolationCalculator.GetFadeLevel();
			this.heatMeterH = fMeterStep;
			this.pSprite_PaylineTimer.Update();
			// A mouse press or insta spins settle the meter at once. Each line is drawn in turn,
			// and the meter grows by the change in running total from the previous entry. The
			// first entry adds nothing, because previous and current are both 0.
			if (PhantomUtil.IsMouseButtonDown() || this.bInstaSpinsEnabled)
			{
				this.assetMap_MysticalFortunesHD.pSample_FSPIN_INCREMENT_GLIDE.Stop();
				this.pSprite_HeatMeterSparkle.ClearActionsQueue();
				this.pSprite_HeatMeterSparkle.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
				this.pSprite_HeatMeterSparkle.QueueKillParticles(PhantomUtil.PhantomGetTimeMS());
				this.currentPaylineShown = 0;
				this.previousPaylineShown = this.currentPaylineShown;
				while (this.currentPaylineShown < this.pList_CurrentWinningLinesFound.Size())
				{
					fMeterStep = this.heatMeterRect.h / 140f;
					if (this.pList_CurrentWinningLinesFound.At(this.currentPaylineShown).winningLineType == WinningLineTypes.NORMAL_PAYLINE)
					{
						iSymbolCount = this.pList_CurrentWinningLinesFound.At(this.currentPaylineShown).winningSymbolCount;
						if (this.currentPaylineShown > 0)
						{
							iPreviousSymbolCount = this.pList_CurrentWinningLinesFound.At(this.currentPaylineShown - 1).winningSymbolCount;
						}
						this.pListReelSets.At(this.GetAppropriateReelSet()).CreatePayline(this.pList_CurrentWinningLinesFound.At(this.currentPaylineShown));
						// When a longer run follows a shorter one, the active meter rectangle's
						// top is first moved to heatMeterY.
						if (iSymbolCount > iPreviousSymbolCount && iPreviousSymbolCount != 0)
						{
							if (!this.m_bDoingFreeSpins)
							{
								this.heatMeterRects[4].y = this.heatMeterY;
							}
							else
							{
								this.pRect_FSHeatMeterRects[4].y = this.heatMeterY;
							}
						}
						// The payline timer gets 250 ms before a longer run and
						// heatMeterTimePerLine otherwise; the last line queues nothing.
						if (this.currentPaylineShown < this.pList_CurrentWinningLinesFound.Size() - 1)
						{
							if (iSymbolCount < this.pList_CurrentWinningLinesFound.At(this.currentPaylineShown + 1).winningSymbolCount)
							{
								if (!this.bInstaSpinsEnabled)
								{
									this.pSprite_PaylineTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 250f);
								}
							}
							else if (!this.bInstaSpinsEnabled)
							{
								this.pSprite_PaylineTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), this.heatMeterTimePerLine);
							}
						}
						fMeterStep *= (float)(this.pList_FreeSpinsPayline.At(this.currentPaylineShown) - this.pList_FreeSpinsPayline.At(this.previousPaylineShown));
						this.heatMeterY -= fMeterStep;
						if (!this.m_bDoingFreeSpins)
						{
							this.heatMeterRects[4].y = this.heatMeterY;
							this.heatMeterRects[4].h += fMeterStep;
						}
						else
						{
							this.pRect_FSHeatMeterRects[4].y = this.heatMeterY;
							this.pRect_FSHeatMeterRects[4].h += fMeterStep;
						}
						this.SwitchToPayDetails(6);
						this.SetPayDetailsFont(this.pList_FreeSpinsPayline.At(this.currentPaylineShown).ToString(), new PhantomColor(43f / 255f, 223f / 255f, 1f, 1f));
						this.pSprite_FreeSpinCountupText[this.GetAppropriateReelSet()].SetText(this.pList_FreeSpinsPayline.At(this.currentPaylineShown).ToString());
					}
					this.previousPaylineShown = this.currentPaylineShown;
					this.currentPaylineShown++;
				}
				// Finishes the counter: the intro is stopped and hidden, the exit starts at once,
				// and the text scales out over 250 ms and then fades. Layer 3 and layer 2 are
				// shown again.
				this.pSprite_FreeSpinCountup_In[this.GetAppropriateReelSet()].ClearActionsQueue();
				this.pSprite_FreeSpinCountup_Out[this.GetAppropriateReelSet()].ClearActionsQueue();
				this.pSprite_FreeSpinCountupText[this.GetAppropriateReelSet()].ClearActionsQueue();
				this.pSprites_BG_Background.GetAEComp().SetLayerDisabled(3, false);
				this.pSprites_FS_Background.GetAEComp().SetLayerDisabled(3, false);
				this.TogglePaylineText(true);
				this.pSprite_FreeSpinCountup_In[this.GetAppropriateReelSet()].SetFadeLevel(0f);
				this.pSprite_FreeSpinCountup_Out[this.GetAppropriateReelSet()].SetFadeLevel(1f);
				this.pSprite_FreeSpinCountup_Out[this.GetAppropriateReelSet()].StartAnimation();
				this.pSprite_FreeSpinCountupText[this.GetAppropriateReelSet()].QueueScale(fTime, 1f, 0f, 250f);
				this.pSprite_FreeSpinCountupText[this.GetAppropriateReelSet()].QueueFade(fTime + 250f, 1f, 0f, 1f);
				this.bHasPaylineTimerStarted = false;
				// In the base game this queues free spins and transition-in; transition-in ends up
				// first because both go to the front. In free spins it marks a retrigger and
				// queues that task. bTestBaseGameOnly blocks both branches here.
				if (!this.m_bDoingFreeSpins && !this.bTestBaseGameOnly)
				{
					this.AddFreeSpinsBonusToQueue(this.GetRelevantTaskQueue());
					this.AddTransInBonusToQueue(this.GetRelevantTaskQueue());
				}
				else if (!this.bTestBaseGameOnly)
				{
					this.bHasRetriggered = true;
					this.AddRetriggerBonusToQueue(this.GetRelevantTaskQueue());
				}
				this.CheckPayoutStatus();
				return;
			}
			HydraReelSet hydraReelSet = this.pListReelSets.At(this.GetAppropriateReelSet());
			this.previousPaylineShown = this.currentPaylineShown;
			// Maps glide progress to a line index. With 5 lines, progress 0.6 gives (int)(0.6 × 4)
			// = 2, and progress 1 reaches the last line.
			this.currentPaylineShown = (int)(fadeLevel * (float)(this.pList_CurrentWinningLinesFound.Size() - 1));
			// Meter growth is the change in running total since the index read on the previous
			// frame; with no index change it is 0.
			fMeterStep *= (float)(this.pList_FreeSpinsPayline.At(this.currentPaylineShown) - this.pList_FreeSpinsPayline.At(this.previousPaylineShown));
			if (this.currentPaylineShown < this.pList_CurrentWinningLinesFound.Size())
			{
				if (this.currentPaylineShown > 0 && !this.bHasPlayFSGlideSound)
				{
					this.bHasPlayFSGlideSound = true;
					this.assetMap_MysticalFortunesHD.pSample_FSPIN_INCREMENT_GLIDE.Play();
				}
				WinningLineInfo winningLineInfo = this.pList_CurrentWinningLinesFound.At(this.currentPaylineShown);
				WinningLineInfo previousLineInfo = this.pList_CurrentWinningLinesFound.At(this.previousPaylineShown);
				if (winningLineInfo.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
				{
					iPreviousSymbolCount = previousLineInfo.winningSymbolCount;
					iSymbolCount = winningLineInfo.winningSymbolCount;
					// A line is drawn when the index changes, or at index 0 once the count text
					// has finished its intro. At index 0 that second condition holds on every
					// frame it is checked.
					if (this.previousPaylineShown != this.currentPaylineShown || (this.currentPaylineShown == 0 && this.pSprite_FreeSpinCountupText[this.GetAppropriateReelSet()].ActionsComplete()))
					{
						hydraReelSet.CreatePayline(winningLineInfo);
						// The award sound plays only when the running total differs from the last
						// total that played it and is above 0.
						if (this.freeSpinCounterSoundHelper != this.pList_FreeSpinsPayline.At(this.currentPaylineShown))
						{
							this.freeSpinCounterSoundHelper = this.pList_FreeSpinsPayline.At(this.currentPaylineShown);
							if (this.freeSpinCounterSoundHelper > 0)
							{
								this.assetMap_MysticalFortunesHD.pSample_FSPIN_INCREMENT_AWARD.Play();
							}
						}
						this.pSprite_FreeSpinCountupText[this.GetAppropriateReelSet()].SetText(this.pList_FreeSpinsPayline.At(this.currentPaylineShown).ToString());
						this.heatMeterY -= fMeterStep;
						if (!this.m_bDoingFreeSpins)
						{
							this.heatMeterRects[4].y = this.heatMeterY;
							this.heatMeterRects[4].h += fMeterStep;
						}
						else
						{
							this.pRect_FSHeatMeterRects[4].y = this.heatMeterY;
							this.pRect_FSHeatMeterRects[4].h += fMeterStep;
						}
						// The sparkle stops once the meter top moves above heatMeterRect.y; it is
						// repositioned to follow the top either way.
						if (this.heatMeterY < this.heatMeterRect.y)
						{
							this.pSprite_HeatMeterSparkle.QueueStopAnimation(fTime);
						}
						this.pSprite_HeatMeterSparkle.SetMidPositionXY(0.5f, this.heatMeterY - this.heatMeterSparkleHeight * this.heatMeterSparkleAdjuster);
						this.SwitchToPayDetails(6);
						this.SetPayDetailsFont(this.pList_FreeSpinsPayline.At(this.currentPaylineShown).ToString(), new PhantomColor(43f / 255f, 223f / 255f, 1f, 1f));
					}
				}
				else
				{
					iPreviousSymbolCount = 1;
				}
			}
			// On reaching the last line, once per run, the glide sound and sparkle stop. With
			// insta spins off, the count text and intro then fade out 1500 ms later, and the exit
			// animation starts at that time.
			if (this.currentPaylineShown >= this.pList_CurrentWinningLinesFound.Size() - 1 && !this.bHasPaylineTimerStarted)
			{
				this.assetMap_MysticalFortunesHD.pSample_FSPIN_INCREMENT_GLIDE.Stop();
				this.pSprite_HeatMeterSparkle.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
				this.bHasPaylineTimerStarted = true;
				if (!this.bInstaSpinsEnabled)
				{
					fTime += 1500f;
					this.pSprite_FreeSpinCountupText[this.GetAppropriateReelSet()].QueueScale(fTime, 1f, 0f, 250f);
					this.pSprite_FreeSpinCountupText[this.GetAppropriateReelSet()].QueueFade(fTime + 250f, 1f, 0f, 1f);
					this.pSprite_FreeSpinCountup_In[this.GetAppropriateReelSet()].QueueFade(fTime, 1f, 0f, 1f);
					this.pSprite_FreeSpinCountup_Out[this.GetAppropriateReelSet()].SetFadeLevel(1f);
					this.pSprite_FreeSpinCountup_Out[this.GetAppropriateReelSet()].QueueStartAnimation(fTime);
					fTime += 500f;
				}
			}
			// When the payline timer finishes after that, the follow-up tasks are queued as in the
			// skip path. Here the retrigger branch runs whenever the base-game branch does not.
			if (this.bHasPaylineTimerStarted && this.pSprite_PaylineTimer.ActionsComplete())
			{
				this.bHasPaylineTimerStarted = false;
				if (!this.m_bDoingFreeSpins && !this.bTestBaseGameOnly)
				{
					this.AddFreeSpinsBonusToQueue(this.GetRelevantTaskQueue());
					this.AddTransInBonusToQueue(this.GetRelevantTaskQueue());
				}
				else
				{
					this.bHasRetriggered = true;
					this.AddRetriggerBonusToQueue(this.GetRelevantTaskQueue());
				}
				this.CheckPayoutStatus();
			}
		}

		public override void UpdateBonusTriggeredState()
		{
			// Bonus 96 after a retrigger skips the base triggered state, matching InitBonus.
			if (this.GetCurrentBonusID() == 96)
			{
				if (this.bHasRetriggered)
				{
					this.CheckPayoutStatus();
				}
				else
				{
					base.UpdateBonusTriggeredState();
				}
			}
			else
			{
				base.UpdateBonusTriggeredState();
			}
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			// Two sets of cheat reel stops, index 0 for the base game and 1 for free spins, each
			// holding one stop for each of the six reels.
			int[][][] crFreeSpins = new int[2][][];
			for (int i = 0; i < crFreeSpins.Length; i++)
			{
				bool bBaseGame = i == 0;
				crFreeSpins[i] = new int[6][];
				crFreeSpins[i][0] = new int[1];
				crFreeSpins[i][1] = new int[1];
				crFreeSpins[i][2] = new int[1];
				crFreeSpins[i][3] = new int[1];
				crFreeSpins[i][4] = new int[1];
				crFreeSpins[i][5] = new int[1];
				crFreeSpins[i][0][0] = ((!bBaseGame) ? 112 : 1);
				crFreeSpins[i][1][0] = ((!bBaseGame) ? 77 : 99);
				crFreeSpins[i][2][0] = ((!bBaseGame) ? 105 : 93);
				crFreeSpins[i][3][0] = ((!bBaseGame) ? 4 : 53);
				crFreeSpins[i][4][0] = ((!bBaseGame) ? 36 : 73);
				crFreeSpins[i][5][0] = ((!bBaseGame) ? 0 : 143);
			}
			this.pCheatWindow.ActivateFreeSpinCheat(crFreeSpins);
			// Adds four custom cheats; the reveal selection button is added last, which
			// TriggerRevealSymbolCheat relies on when relabelling.
			this.pCheatWindow.AddCustomCheat("Kill FS", new HydraPhantomButton.HandleButtonEvent(this.CheatKillFS), true);
			this.pCheatWindow.AddCustomCheat("Kill Bankroll", new HydraPhantomButton.HandleButtonEvent(this.CheatKillBankRoll), false);
			this.pCheatWindow.AddCustomCheat("Mass Reveal Symbol", new HydraPhantomButton.HandleButtonEvent(this.TriggerMassRevealSymbol), false);
			this.pCheatWindow.AddCustomCheat("Reveal Selection: Off", new HydraPhantomButton.HandleButtonEvent(this.TriggerRevealSymbolCheat), true);
		}

		private void TriggerMassRevealSymbol(ButtonEvent e)
		{
			int[][] crCheatValues = new int[6][];
			for (int i = 0; i < crCheatValues.Length; i++)
			{
				crCheatValues[i] = new int[1];
			}
			// Moves all six base-set reels to fixed stops, then registers the same stops as the
			// cheat result for set 0.
			HydraReelSet hydraReelSet = this.pListReelSets.At(0);
			crCheatValues[0][0] = 15;
			crCheatValues[1][0] = 45;
			crCheatValues[2][0] = 30;
			crCheatValues[3][0] = 25;
			crCheatValues[4][0] = 15;
			crCheatValues[5][0] = 45;
			for (int j = 0; j < 6; j++)
			{
				hydraReelSet.GetReel(j).SetReelPosition(crCheatValues[j][0]);
			}
			this.pListReelSets.At(0).CheatAllReels(crCheatValues);
			this.pListReelSets.At(0).SetReelsToCheat();
		}

		private void TriggerRevealSymbolCheat(ButtonEvent e)
		{
			// Cycles 0 → 1 → 2 → 0. The values 1 and 2 match the reel-0 rows InitRevealBonus can
			// pick, and 0 is labelled Off. The label is written to the last custom button added.
			this.iRevealSymbolCheat++;
			if (this.iRevealSymbolCheat >= 3)
			{
				this.iRevealSymbolCheat = 0;
			}
			this.pCheatWindow.SetCheatText(this.pCheatWindow.GetLastCustomButtonIndex(), "Reveal Selection: " + ((this.iRevealSymbolCheat == 0) ? "Off" : this.iRevealSymbolCheat.ToString()));
		}

		private void CheatKillFS(ButtonEvent e)
		{
			// During free spins, sets the remaining count to 0 while set 1's reels spin and to 1
			// otherwise; outside free spins it does nothing.
			if (this.m_bDoingFreeSpins)
			{
				if (this.pListReelSets[1].AnyReelIsSpinning())
				{
					this.m_iNumberOfFreeSpins = 0;
				}
				else
				{
					this.m_iNumberOfFreeSpins = 1;
				}
			}
		}

		private void CheatKillBankRoll(ButtonEvent e)
		{
			// Sets the credits to the maximum total bet.
			this.m_iCredits = this.GetMaxTotalBetAmount(true);
		}
	}
}
