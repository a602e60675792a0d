/*
 * Runs a five-reel slot game with two reel sets, a base set at index 0 and a free-spin set at
 * index 1; the framework builds them through the Init* overrides and drives them through landing,
 * queueing and bonus callbacks. Each reel landing counts goddess and moon symbols in the three
 * rows around the middle, and those counts decide which bonus tasks are queued before payout.
 * Bonus tasks are started by InitBonus and polled by UpdateBonus, keyed by unique ID. Most steps
 * wait on actions queued on pSprite_DummyTimer, which RenderGameOverlay advances each frame, and
 * then return control through CheckPayoutStatus.
 */
using System;

using UnityEngine;
using UnityEngine.UI;


namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MoonGoddess
{
	public class MoonGoddessSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// In milliseconds, like the PhantomGetTimeMS timers it is added to. It delays reel 3's
		/// stop when two bonus triggers have landed by reel 2, and it also sets the bounce timing
		/// of the five-of-a-kind and final-spin banners.
		/// </summary>
		protected const float fReelAnticipationDelay = 750.0f;
		protected const float fSlowDownDuration = 3000.0f;
		/// <summary>
		/// InitReelSet multiplies these numerators by 0.001, so each reel gets a slow-down amount
		/// of 0.00275, a spin speed of 0.00245 and a bounce rate of 0.00005.
		/// </summary>
		protected const float fSlowDownNumerator = 2.75f;
		protected const float fSpinNumerator = 2.45f;
		protected const float fBounceNumerator = 0.05f;
		/// <summary>
		/// InitReelSet divides these by 720, so the three bounce heights become about 0.00972,
		/// 0.00417 and 0.00139.
		/// </summary>
		protected const float fBounceHeight1 = 7.0f;
		protected const float fBounceHeight2 = 3.0f;
		protected const float fBounceHeight3 = 1.0f;
		
		/// <summary>
		/// Caps the moons collected in one free-spin round. It equals the 4 × 3 cells of
		/// WildMoonState, so when CreateWildMoons starts from an all-inactive grid there is an
		/// inactive cell left for every trigger.
		/// </summary>
		protected const int MaxMoonTriggers = 12;
		
		/// <summary>
		/// Per-row vertical offsets and scales shared by every reel. InitPreAssetVariables fills
		/// both with iNumberOfRows + 2 entries, and the scale peaks at 1.0 on the middle entry.
		/// </summary>
		public float[] posTable;
		public float[] scaleTable;

		protected MoonGoddessAssetMap assetMap_MoonGoddess;
		protected HydraVelranexAssetMap assetMap_VelranexBase;
		
		/// <summary>
		/// Base-game symbols. InitSymbolLists fills indices 0 to 10: 0 is the goddess wild counted
		/// by DoGoddessLanding, and 10 is the bonus and scatter moon counted by DoMoonLanding.
		/// </summary>
		public MoonGoddessSymbol[] pSymbols_Main = new MoonGoddessSymbol[12];
		/// <summary>
		/// Free-spin symbols 0 to 11. Both 0 and 11 are wild, and index 11 is the type the final
		/// spin writes into each cell where a wild moon dropped.
		/// </summary>
		public MoonGoddessSymbol[] pSymbols_Free = new MoonGoddessSymbol[12];
		/// <summary>
		/// Seven prize-wheel symbols, handed to MoonGoddessWheelBonus in InitPostAssetVariables.
		/// </summary>
		public DecoratedHydraSymbol[] pSymbols_Bonus = new DecoratedHydraSymbol[7];

		protected PaylineConfiguration_30_Lines_5x3_MoonGoddess m_pPaylineConfiguration;
		protected MoonGoddessPaylineRenderer m_PaylineRenderer;

		/// <summary>
		/// Wild-moon sprites added by DropAWildMoon and drawn over the symbols of any active set.
		/// Spin resets, the expanding-wild steps and the end of the final spin clear this list.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pArray_OverlaySprites = new PhantomArrayList<PhantomSprite>();
		/// <summary>
		/// Expanding-wild animation sprites. They are drawn only with reel set 0, and
		/// ClearExpandingWildSprites empties the list only while the base set is in use.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pArray_ExpandingWilds = new PhantomArrayList<PhantomSprite>();
		/// <summary>
		/// Never drawn. Its queued dummy actions act as the wait timer for bonus steps, which poll
		/// ActionsComplete, and only RenderGameOverlay advances it.
		/// </summary>
		protected PhantomSprite pSprite_DummyTimer = new PhantomSprite();
		
		protected PhantomSprite pSprite_NeonOverlay;
		protected PhantomSprite[] pSprites_ReelBack;
		protected PhantomSprite[] pSprites_ReelDivider;
		protected PhantomSprite[] pSprites_ReelShadow;
		protected PhantomSprite pSprite_FiveOfAKind;
		protected PhantomSprite pSprite_FSNeonOverlay;
		protected PhantomSprite pSprite_FSMoonBar;
		protected PhantomSprite pSprite_FSMoonBarWild;
		protected PhantomSprite pSprite_FSFinalSpin;
		protected PhantomSprite pSprite_FSFinalSpinParticleFX;
		protected PhantomSprite[] pSprites_FSReelDivider;
		protected PhantomSprite[] pSprites_FSMiniMoon;
		protected PhantomSprite[] pSprites_FSMiniMoonParticleFX;
		protected PhantomSprite pSprite_FSWildTransAE;
		protected PhantomSprite pSprite_FSSpinsText;
		protected PhantomSprite pSprite_FSWinText;
		protected PhantomSprite pSprite_TotalBonusWin;
		protected PhantomSprite pSprite_TotalBonusParticleFX;
		protected PhantomSprite pSprite_TallyText;
		protected PhantomSprite pSprite_StarTransition;
		protected PhantomSprite pSprite_BlackUnderlay;

		protected int iNumberOfReels;
		protected int iNumberOfRows;
		/// <summary>
		/// Set to iNumberOfRows / 2 + 1. The landing, wild and expanding-wild scans cover the three
		/// rows that start at iMiddleRow - 1.
		/// </summary>
		protected int iMiddleRow;
		/// <summary>
		/// Number of base-game reels this spin with a goddess wild in the scanned rows, at most one
		/// per reel. ResetSpinBasedVariables zeroes it.
		/// </summary>
		private int iWildTriggers = 0;
		/// <summary>
		/// Number of base-game reels this spin showing a goddess or a moon in the scanned rows, at
		/// most one per reel. A value of exactly three can start the wheel.
		/// </summary>
		private int iBonusTriggers = 0;
		/// <summary>
		/// Moons collected in the current free-spin round. It starts at 1 in CalibrateFreeSpins and
		/// grows up to MaxMoonTriggers. The final spin activates this many wild-moon cells and
		/// counts it back down to zero while dropping them.
		/// </summary>
		private int iFSMoonTriggers = 0;
		/// <summary>
		/// Moons that have landed but are not yet lit on the moon bar. Each step of the
		/// moon-transfer bonus lights one and decrements this.
		/// </summary>
		private int iFSMoonTransfers = 0;
		/// <summary>
		/// A 4 × 3 grid covering reels 1–4 and rows 2–4. CreateWildMoons moves a cell from INACTIVE
		/// to ACTIVE, DropAWildMoon moves it from ACTIVE to DROPPED, and the SPINNING step moves it
		/// from DROPPED back to INACTIVE once the reels land.
		/// </summary>
		private int[][] WildMoonState;
		private const int WILDMOON_INACTIVE = 0;
		private const int WILDMOON_ACTIVE = 1;
		private const int WILDMOON_DROPPED = 2;
		
		/// <summary>
		/// Current step of UpdateFinalSpin. It advances in the order of the constants below, except
		/// that MOONWILD repeats until every collected moon has dropped.
		/// </summary>
		private int iFinalSpinState;
		private const int FINAL_SPIN_STATE_INIT = 0;
		private const int FINAL_SPIN_STATE_MOONDROP = 1;
		private const int FINAL_SPIN_STATE_MOONWILD = 2;
		private const int FINAL_SPIN_STATE_STOPSPIN = 3;
		private const int FINAL_SPIN_STATE_SPINNING = 4;
		private const int FINAL_SPIN_STATE_DONE = 5;
		private RandomWithoutRepeat rworRandomizer;
		/// <summary>
		/// Index of the sample StartStoryboardMusic played. StopStoryboardMusic fades that same
		/// sample, and only while bMusicIsPlaying is set.
		/// </summary>
		private int iMusicIndex;
		private bool bMusicIsPlaying = false;
		
		protected MoonGoddessWheelBonus pWheelBonusRound;
		/// <summary>
		/// Wheel stop chosen in AddPrePayBonusRoundsToQueue, from the math model or from a one-shot
		/// cheat value. It is read again when the wheel and free-spin tasks are built and started.
		/// </summary>
		protected int iBonusWheelStop;
		/// <summary>
		/// Prize value at iBonusWheelStop. InitWheelBonus multiplies it by the total bet or by the
		/// bet per line, depending on the stop's type.
		/// </summary>
		protected int iBonusWheelPrize;

//CHEATS
		protected int iCheatWheelStop = -1;

		public MoonGoddessSlotGame() : base()
		{
		}
		
		public override string GetSlotName()
		{
			return "Moon Goddess";
		}

		public static string GetBonusStatsName(int iUniqueID)
		{
			// Only ID 0 has a name; any other ID gives an empty string.
			switch(iUniqueID)
			{
				case 0:{return "Free Spins";}
			}
			return string.Empty;
		}

		protected override void InitializeAssetMaps()
		{
			// Both asset maps are assigned only here, so this must run before any Init* method
			// that reads assetMap_MoonGoddess or assetMap_VelranexBase.
			base.InitializeAssetMaps();
			assetMap_MoonGoddess = new MoonGoddessAssetMap(this.atlas);
			assetMapManager.Add(assetMap_MoonGoddess);
			assetMap_VelranexBase = new HydraVelranexAssetMap(this.atlas);
			assetMapManager.Add(assetMap_VelranexBase);
		}
		
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
		
			iNumberOfReels = 5;
			iNumberOfRows = 5;
			// With 5 rows, integer division gives 5 / 2 = 2, so iMiddleRow is 3 and the scans
			// cover rows 2, 3 and 4.
			iMiddleRow = (iNumberOfRows / 2) + 1;

			// Only the 3-row and 5-row layouts get tables; each has one more entry than the
			// visible rows at each end. With any other row count, posTable and scaleTable stay
			// unassigned.
			if(iNumberOfRows == 3)
			{
				posTable = new float[]{0.60f,0.15f,0.0f,-0.15f,-0.60f};
				scaleTable = new float[]{0.30f,0.85f,1.0f,0.85f,0.30f};
			}
			else if(iNumberOfRows == 5)
			{
				posTable = new float[]{1.43f,0.67f,0.21f,0.0f,-0.21f,-0.67f,-1.43f};
				scaleTable = new float[]{0.10f,0.42f,0.90f,1.0f,0.90f,0.42f,0.10f};
			}

			this.m_iNumberOfPaylines 		= 30;
			this.m_iPaylinesBetCount 		= 30;
			this.m_iBetPerLine 				= HydraReelSlotGame.CONFIG_defaultBetPerLine;
			this.SetFirstNorvaTixDuration(400.0f);
		}
		
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			// With insta spins on, win celebrations are switched off entirely.
			if(bInstaSpinsEnabled == true)
			{
				pSlotCelebrationManager.SetShowCelebrations(false);
			}
			
			// Every wild-moon cell starts INACTIVE here, which CreateWildMoons depends on.
			InitWildMoons();
			// Picks spin music from pSamples_NorvaTix without repeating one index in a row. This
			// must run after the asset map exists.
			rworRandomizer = new RandomWithoutRepeat(0, assetMap_MoonGoddess.pSamples_NorvaTix.Length);
			// The wheel bonus takes the math model and the bonus symbol array, so both must exist
			// by this point.
			pWheelBonusRound = new MoonGoddessWheelBonus(assetMap_MoonGoddess, mathModel, pSymbols_Bonus);
		}
		
		public override void InitPaycharts()
		{
			int i = 0;

			this.m_pPaychartObject = assetMap_VelranexBase.CreatePaychart(pList_HydraPaychartCoords, null);
			this.m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());
			// One paychart page is added per help texture, in array order.
			for(i = 0; i < assetMap_MoonGoddess.pTextures_HelpPage.Length; i++)
			{
				this.m_pPaychartObject.AddPaychartPage(assetMap_MoonGoddess.pTextures_HelpPage[i]);
			}
		}

		public override void InitPaylineRenderer()
		{
			// The visible row count is handed to the configuration type before the configuration
			// is constructed.
			PaylineConfiguration_30_Lines_5x3_MoonGoddess.SetNumberOfVisibleRows(iNumberOfRows);
			this.m_pPaylineConfiguration = new PaylineConfiguration_30_Lines_5x3_MoonGoddess();
		}
		
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			this.pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
			// The thresholds scale with the 30 paylines: 0, 60, 150, 240, 360, 750, 1500, 3000 and
			// 7500. Each is paired with the count-up duration at the same index in the next array,
			// for example 360 with 11500.
			int[] 	this_pWinLevels = new int[]
											{
											 	(0*m_iNumberOfPaylines),
											 	(2*m_iNumberOfPaylines),
											 	(5*m_iNumberOfPaylines),
											 	(8*m_iNumberOfPaylines),
											 	(12*m_iNumberOfPaylines),
											 	(25*m_iNumberOfPaylines),
											 	(50*m_iNumberOfPaylines),
											 	(100*m_iNumberOfPaylines),
											 	(250*m_iNumberOfPaylines)
											 };
			float[]	this_pWinDurations = new float[]
											{
											 	2000.0f,
											 	3200.0f,
											 	4000.0f,
											 	5700.0f,
											 	11500.0f,
											 	26000.0f,
											 	35000.0f,
											 	80000.0f,
											 	160000.0f
											 };
			
			this.pSlotCelebrationManager.SetWinAmountsAndCountupDurations( this_pWinLevels , this_pWinDurations );
			this.pSlotCelebrationManager.SetPlayTrailingAudioForBangups(true);
			this.pSlotCelebrationManager.InitBaseSamples(assetMap_MoonGoddess.pSamples_Credit, null);
			this.pSlotCelebrationManager.InitFreeSpinSamples(assetMap_MoonGoddess.pSample_FSLoop, assetMap_MoonGoddess.pSample_FSBangup, assetMap_MoonGoddess.pSample_FSStinger);
			this.pSlotCelebrationManager.SetFreeSpinMusicFadeInDuration(250.0f);
		}
		
		public override void InitMathModel ()
		{
			base.InitMathModel ();
			// The model is created here and read later by InitSymbolLists for pays, by
			// InitReelSets for reel probabilities, and by the wheel code for stops and prizes.
			mathModel = new MoonGoddessMathModel();
			mathModel.SetMathLoader(assetMap_MoonGoddess.ml_MoonGoddess);
			mathModel.InitMathVars();
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable = assetMap_MoonGoddess.pTexture_Background;
			freeSpinReelPlateDrawable = assetMap_MoonGoddess.pTexture_FSBackground;
		}
		
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			// Most overlay sprites below start at fade level 0 and are faded in by the calibrate
			// and bonus steps; the base neon overlay, base dividers, reel backs and shadows start
			// visible.
			pSprite_NeonOverlay = new PhantomSprite();
			pSprite_NeonOverlay.CreateFromPhantomTexture(assetMap_MoonGoddess.pTexture_BackgroundOverlay);
			pSprite_NeonOverlay.SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(57).Center());
			
			pSprite_FSNeonOverlay = new PhantomSprite();
			pSprite_FSNeonOverlay.CreateFromPhantomTexture(assetMap_MoonGoddess.pTexture_FSBackgroundOverlay);
			pSprite_FSNeonOverlay.SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(58).Center());

			pSprite_FSMoonBar = new PhantomSprite();
			pSprite_FSMoonBar.CreateFromPhantomTexture(assetMap_MoonGoddess.pTexture_FSMoonBar);
			pSprite_FSMoonBar.SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(28).Center());
			pSprite_FSMoonBar.SetFadeLevel(0.0f);
			
			pSprite_FSMoonBarWild = new PhantomSprite();
			pSprite_FSMoonBarWild.CreateFromPhantomTexture(assetMap_MoonGoddess.pTexture_FSMoonBarWild);
			pSprite_FSMoonBarWild.SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(41).Center());
			pSprite_FSMoonBarWild.SetFadeLevel(0.0f);
			
			// The mini moons sit on consecutive layout rects 29 to 40. Each particle effect is
			// placed at its moon's offset from the first moon's centre, plus 0.5 on each axis, so
			// moon 0's effect lands at (0.5, 0.5).
			PhantomPoint i_Center = assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(29).Center();
			pSprites_FSMiniMoon = new PhantomSprite[MaxMoonTriggers];
			pSprites_FSMiniMoonParticleFX = new PhantomSprite[MaxMoonTriggers];
			for(int i = 0; i < MaxMoonTriggers; i++)
			{
				pSprites_FSMiniMoon[i] = new PhantomSprite();
				pSprites_FSMiniMoon[i].CreateFromPhantomTexture(assetMap_MoonGoddess.pTexture_FSMiniMoon);
				pSprites_FSMiniMoon[i].SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(29+i).Center());
				pSprites_FSMiniMoon[i].SetFadeLevel(0.0f);
				
				pSprites_FSMiniMoonParticleFX[i] = new PhantomSprite();
				pSprites_FSMiniMoonParticleFX[i].CreateFromParticleSystem(assetMap_MoonGoddess.pParticles_MiniMoon[i]);
				PhantomPoint local_Offset = assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(29+i).Center();
				pSprites_FSMiniMoonParticleFX[i].SetMidPositionXY(0.5f + (local_Offset.x - i_Center.x), 0.5f + (local_Offset.y - i_Center.y));
				pSprites_FSMiniMoonParticleFX[i].SetFadeLevel(0.0f);
			}
			
			// Reel backs use rects 18 down to 14, the same rects GetRectForReel returns for reels
			// 0 to 4.
			pSprites_ReelBack = new PhantomSprite[iNumberOfReels];
			for(int i = 0; i < iNumberOfReels; i++)
			{
				pSprites_ReelBack[i] = new PhantomSprite();
				pSprites_ReelBack[i].CreateFromPhantomTexture(assetMap_MoonGoddess.pTexture_ReelBack);
				pSprites_ReelBack[i].SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(18-i).Center());
			}
			
			// Five reels need four dividers. The base and free-spin dividers share the same rects,
			// base ones start visible and free-spin ones hidden, and the Fade* methods cross-fade
			// between them.
			pSprites_ReelDivider = new PhantomSprite[iNumberOfReels - 1];
			pSprites_FSReelDivider = new PhantomSprite[iNumberOfReels - 1];
			for(int i = 0; i < iNumberOfReels - 1; i++)
			{
				pSprites_ReelDivider[i] = new PhantomSprite();
				pSprites_ReelDivider[i].CreateFromPhantomTexture(assetMap_MoonGoddess.pTexture_ReelDivider);
				pSprites_ReelDivider[i].SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(24-i).Center());
				pSprites_ReelDivider[i].SetFadeLevel(1.0f);
				
				pSprites_FSReelDivider[i] = new PhantomSprite();
				pSprites_FSReelDivider[i].CreateFromPhantomTexture(assetMap_MoonGoddess.pTexture_FSReelDivider);
				pSprites_FSReelDivider[i].SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(24-i).Center());
				pSprites_FSReelDivider[i].SetFadeLevel(0.0f);
			}
			
			// Two shadows from one texture, one flipped vertically. They fade with whichever mode
			// is being shown.
			pSprites_ReelShadow = new PhantomSprite[2];
			pSprites_ReelShadow[0] = new PhantomSprite();
			pSprites_ReelShadow[0].CreateFromPhantomTexture(assetMap_MoonGoddess.pTexture_ReelShadow);
			pSprites_ReelShadow[0].SetVerticalFlip(true);
			pSprites_ReelShadow[0].SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(27).Center());
			pSprites_ReelShadow[1] = new PhantomSprite();
			pSprites_ReelShadow[1].CreateFromPhantomTexture(assetMap_MoonGoddess.pTexture_ReelShadow);
			pSprites_ReelShadow[1].SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(26).Center());

			pSprite_FiveOfAKind = new PhantomSprite();
			pSprite_FiveOfAKind.CreateFromPhantomTexture(assetMap_MoonGoddess.pTexture_FiveOfAKind);
			pSprite_FiveOfAKind.SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(42).Center());
			pSprite_FiveOfAKind.SetFadeLevel(0.0f);

			pSprite_FSFinalSpin = new PhantomSprite();
			pSprite_FSFinalSpin.CreateFromPhantomTexture(assetMap_MoonGoddess.pTexture_FSFinalSpin);
			pSprite_FSFinalSpin.SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(43).Center());
			pSprite_FSFinalSpin.SetFadeLevel(0.0f);
			
			pSprite_FSFinalSpinParticleFX = new PhantomSprite();
			pSprite_FSFinalSpinParticleFX.CreateFromParticleSystem(assetMap_MoonGoddess.pParticle_FinalSpin);
			pSprite_FSFinalSpinParticleFX.SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(43).Center());
			pSprite_FSFinalSpinParticleFX.SetFadeLevel(0.0f);
			
			pSprite_FSSpinsText = new PhantomSprite();
			pSprite_FSSpinsText.CreateFromText(string.Empty, assetMap_MoonGoddess.pFont_FSCount);
			pSprite_FSSpinsText.SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetNewMidPoint(56));
			pSprite_FSSpinsText.SetFadeLevel(0.0f);

			pSprite_FSWinText = new PhantomSprite();
			pSprite_FSWinText.CreateFromText(string.Empty, assetMap_MoonGoddess.pFont_FSWin);
			pSprite_FSWinText.SetDrawWithinWidth(assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(55).w*0.85f);
			pSprite_FSWinText.SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetNewMidPoint(55));
			pSprite_FSWinText.SetFadeLevel(0.0f);
			
			pSprite_FSWildTransAE = new PhantomSprite();
			pSprite_FSWildTransAE.CreateFromAnimatingTileMap(assetMap_MoonGoddess.ae_WildTrans);
			pSprite_FSWildTransAE.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
			pSprite_FSWildTransAE.SetFadeLevel(0.0f);
			
			pSprite_TotalBonusWin = new PhantomSprite();
			pSprite_TotalBonusWin.CreateFromAnimatingTileMap(assetMap_MoonGoddess.ae_TotalBonusWin);
			pSprite_TotalBonusWin.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
			pSprite_TotalBonusWin.SetFadeLevel(0.0f);

			pSprite_TotalBonusParticleFX = new PhantomSprite();
			pSprite_TotalBonusParticleFX.CreateFromParticleSystem(assetMap_MoonGoddess.pParticle_TotalBonus);
			pSprite_TotalBonusParticleFX.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
			pSprite_TotalBonusParticleFX.SetFadeLevel(0.0f);
			
			pSprite_TallyText = new PhantomSprite();
			pSprite_TallyText.CreateFromText(string.Empty, assetMap_MoonGoddess.pFont_Wheel);
			pSprite_TallyText.SetDrawWithinWidth(assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(54).w);
			pSprite_TallyText.SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetNewMidPoint(54));
			pSprite_TallyText.SetFadeLevel(0.0f);
			
			pSprite_StarTransition = new PhantomSprite();
			pSprite_StarTransition.CreateFromTileMap(assetMap_MoonGoddess.pTileMap_StarTransition);
			pSprite_StarTransition.SetMidPosition(assetMap_MoonGoddess.cl_MoonGoddess.GetMidPoint("StarTransition_"));
			pSprite_StarTransition.SetFadeLevel(0.0f);
			
			// A full-screen box at unit size centred at (0.5, 0.5), which Draw renders before
			// everything else.
			pSprite_BlackUnderlay = new PhantomSprite();
			pSprite_BlackUnderlay.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
			pSprite_BlackUnderlay.SetDesiredDimensions(1.0f,1.0f);
			pSprite_BlackUnderlay.SetMidPositionXY(0.5f,0.5f);
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			// Every main and free-spin symbol is sized from this one layout rect.
			PhantomRect i_DesiredSymbolRect = assetMap_MoonGoddess.cl_MoonGoddess.GetRect(19);
			
			//MAIN WHEEL
			for(int i = 0; i < 11; i++)
			{
				// Each symbol's index equals its array slot, and its pays come from the math model
				// for that same index.
				MoonGoddessSymbol new_Symbol = new MoonGoddessSymbol(i, assetMap_MoonGoddess.pAnims_Main[i], i_DesiredSymbolRect.w, i_DesiredSymbolRect.h);
				new_Symbol.SetSymbolPay(this.mathModel.GetHydraSymbolPays(i));
				new_Symbol.SetSymbolRank(iSymbolRank[i]);
				pSymbols_Main[i] = new_Symbol;
			}
			// The goddess (0) and the moon (10) also get landing hit animations and a star
			// underlay drawn beneath the symbol.
			pSymbols_Main[0].SetWildBehavior(true, true);
			pSymbols_Main[10].SetWildBehavior(false, true);
			pSymbols_Main[10].SetIsBonusSymbol(true);
			pSymbols_Main[10].SetIsScatterSymbol(true);
			pSymbols_Main[10].SetRenderBehavior(true, true);
			
			pSymbols_Main[0].AddSymbolHit(assetMap_MoonGoddess.pAnim_GoddessLanding);
			pSymbols_Main[0].AddPreSymbolLayerSprite(assetMap_MoonGoddess.pAnim_StarUnderlay);
			pSymbols_Main[10].AddSymbolHit(assetMap_MoonGoddess.pAnim_MoonLanding);
			pSymbols_Main[10].AddPreSymbolLayerSprite(assetMap_MoonGoddess.pAnim_StarUnderlay);
			
			//FREESPINS WHEEL
			for(int i = 0; i < MaxMoonTriggers; i++)
			{
				MoonGoddessSymbol new_Symbol = new MoonGoddessSymbol(i, assetMap_MoonGoddess.pAnims_Free[i], i_DesiredSymbolRect.w, i_DesiredSymbolRect.h);
				// Symbol 11, the wild moon the final spin writes in, pays the same as symbol 0.
				if(i == 11)
					new_Symbol.SetSymbolPay(this.mathModel.GetHydraSymbolPays(0));
				else
					new_Symbol.SetSymbolPay(this.mathModel.GetHydraSymbolPays(i));
				pSymbols_Free[i] = new_Symbol;
			}
			pSymbols_Free[0].SetWildBehavior(true, true);
			pSymbols_Free[11].SetWildBehavior(true, true);
			
			pSymbols_Free[10].AddSymbolHit(assetMap_MoonGoddess.pAnim_SparkleMoon);
			
			//BONUS WHEEL
			i_DesiredSymbolRect = assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(44);
			for(int i = 0; i < 7; i++)
			{
				PhantomRect buttonRect;
				// The wheel buttons are built around the bonus symbol rect width: symbol 5 uses
				// 70% of it, and the others use 85%.
				if(i == 5)
				{
					buttonRect = new PhantomRect(-(i_DesiredSymbolRect.w*(0.7f)) / 2.0f, 0.0f, (i_DesiredSymbolRect.w*(0.7f)), 0.0f);
				}
				else
				{
					buttonRect = new PhantomRect(-(i_DesiredSymbolRect.w*(0.85f)) / 2.0f, 0.0f, (i_DesiredSymbolRect.w*(0.85f)) / 2.0f, 0.0f);
				}

				DecoratedHydraSymbol new_Symbol = new DecoratedHydraSymbol(assetMap_MoonGoddess.pFont_Wheel, buttonRect, null , new PhantomRect(), i, assetMap_MoonGoddess.pAnims_Bonus[i], i_DesiredSymbolRect.w, i_DesiredSymbolRect.h);
				new_Symbol.SetIsAdjustable(false);
				pSymbols_Bonus[i] = new_Symbol;
			}
		}
		
		protected override void InitSymbolRanks()
		{
			base.InitSymbolRanks();
			// Only ranks 0 to 7 are assigned here; any other entries keep whatever the base call
			// set.
			this.iSymbolRank[0] = 0;
			this.iSymbolRank[1] = 1;
			this.iSymbolRank[2] = 2;
			this.iSymbolRank[3] = 3;
			this.iSymbolRank[4] = 4;
			this.iSymbolRank[5] = 5;
			this.iSymbolRank[6] = 6;
			this.iSymbolRank[7] = 7;
		}
		
		protected override void InitReelSets()
		{
			base.InitReelSets();
			// Sets are added in ID order, so each ID is also its index in pListReelSets, which the
			// rest of the code reads with At(0) and At(1).
			InitReelSet(0,
						this.m_iBetPerLine,
						pSymbols_Main,
						m_pPaylineConfiguration.GetPaylineShapes(),
						m_pPaylineConfiguration.GetPaylineColors(),
						(this.mathModel as MoonGoddessMathModel).GetReelProbsForSet(0) );
			InitReelSet(1,
						this.m_iBetPerLine,
						pSymbols_Free,
						m_pPaylineConfiguration.GetPaylineShapes(),
						m_pPaylineConfiguration.GetPaylineColors(),
						(this.mathModel as MoonGoddessMathModel).GetReelProbsForSet(1) );
		}
		
		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			HydraReelSet new_ReelSet = new HydraReelSet();

			// Every set gets the same landing handler, which counts triggers and chains the reel
			// stops.
			new_ReelSet.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(reelSetID));
			new_ReelSet.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(GetMultiplierForPayout));
						
			new_ReelSet.AttachPaylineShapes(paylines);
			new_ReelSet.AttachPaylineColors(paylineColors);
			new_ReelSet.SetReelSetID(reelSetID);
			new_ReelSet.SetBetPerLine(betPerLine);
			new_ReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			new_ReelSet.SetUseConstantPaylineCycleRate(true);
			
			// SET UP REELS
			for(int i2 = 0; i2 < iNumberOfReels; i2++)
			{
				// Each reel gets the shared row tables and timing constants, plus its own rect
				// from GetRectForReel.
				MoonGoddessSlotReel new_Reel = new MoonGoddessSlotReel(i2, symbols, reelProbs[i2], iNumberOfRows, this.GetRectForReel(reelSetID, i2));
				new_Reel.fReelSlowDownDuration			= fSlowDownDuration;
				new_Reel.fSlowDownAmount				= fSlowDownNumerator * 0.001f;
				new_Reel.SetStandardNorvaTixSpeed(fSpinNumerator * 0.001f);
				new_Reel.fBouncePixelsPerSecond			= fBounceNumerator * 0.001f;	
				new_Reel.SetDoesReelWindUpBeforeSpinning(false);
				new_Reel.SetBounceHeight(	fBounceHeight1 / 720.0f,
											fBounceHeight2 / 720.0f,
											fBounceHeight3 / 720.0f );
				new_Reel.SetBounceEnabled(true);
				new_Reel.SetUseDirectSymbolSizeOption(true);
				//
				new_Reel.SetPosTable(posTable);
				new_Reel.SetScaleTable(scaleTable);
				// The reel-stop sound depends on the set: set 0 uses the base sample and set 1 the
				// free-spin sample.
				new_Reel.SetReelStopSound( reelSetID == 0 ? assetMap_MoonGoddess.pSample_ReelStop : assetMap_MoonGoddess.pSample_FSReelStop );
				//
				new_ReelSet.Add(new_Reel);
			}
			
			// Each call replaces m_PaylineRenderer, so after InitReelSets the field holds the
			// renderer attached to set 1.
			m_PaylineRenderer = new MoonGoddessPaylineRenderer (assetMap_MoonGoddess, this.m_pPaylineConfiguration.GetPaylineMarkers());
			new_ReelSet.AttachPaylineRenderer( m_PaylineRenderer );
			
			// The free-spin set starts inactive, hidden and not broadcasting line info;
			// CalibrateFreeSpins switches it on through ActivateReelSet.
			if(reelSetID == 1)
			{
				new_ReelSet.SetIsActive(false);
				new_ReelSet.SetIsVisible(false);
				new_ReelSet.SetDoBroadcastLineInfo(false);
			}
			else
			{
				new_ReelSet.SetIsActive(true);
				new_ReelSet.SetIsVisible(true);
				new_ReelSet.SetDoBroadcastLineInfo(true);
			}

			new_ReelSet.Init();
			pListReelSets.Add(new_ReelSet);
		}
		public HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int reelSetID)
		{
			// The set ID is ignored, and HandleReelLandedEventForMainSet is returned for every
			// set.
			return new HydraReelSet.DelegateHandleReelLandedEvent(this.HandleReelLandedEventForMainSet);
		}

		public override void StartStoryboardMusic(float fFadeInTime)
		{
			base.StartStoryboardMusic(fFadeInTime);
			// Only the base game picks a random track; free-spin music comes from the celebration
			// manager.
			if(!m_bDoingFreeSpins)
			{
				iMusicIndex = rworRandomizer.GetNextIndex();
				assetMap_MoonGoddess.pSamples_NorvaTix[iMusicIndex].Play();
				bMusicIsPlaying = true;
			}
		}

		//base game needs to override this function
        public override void StopStoryboardMusic(float fFadeOutTime)
        {
        	// The base method is not called; this fades out only the sample StartStoryboardMusic
        	// started.
        	if(bMusicIsPlaying == true)
	        {
				assetMap_MoonGoddess.pSamples_NorvaTix[iMusicIndex].SetFadeOut(fFadeOutTime, -1, 8);
				bMusicIsPlaying = false;
			}
        }

        public override PhantomSample GetIntroMusic()
        {
			return assetMap_MoonGoddess.pSample_Intro;
        }

		/// <summary>
		/// Looks for the goddess (symbol 0) in rows iMiddleRow - 1 to iMiddleRow + 1 of the landed
		/// reel. The first one found counts the reel once as both a wild trigger and a bonus
		/// trigger, and the method returns true. During free spins it returns false right away, so
		/// the caller checks for moons instead.
		/// </summary>
		private bool DoGoddessLanding(int iSetID, int iReelID)
		{
			if(this.m_bDoingFreeSpins)
			{return false;}
			
			for(int iRowOffset = 0; iRowOffset < 3; iRowOffset++)
			{
				int iRowID = iRowOffset + (this.iMiddleRow-1);
				if(pListReelSets.At(iSetID).GetSymbolImageIndex(iReelID, iRowID) == 0 )
				{
					this.iWildTriggers++;
					this.iBonusTriggers++;

					if(this.bInstaSpinsEnabled == false && this.m_bDoingSkillStop == false)
					{
						PhantomSample use_Sample = null;
						// The second landing sample plays only when reel 2's goddess is the second
						// trigger of the spin, the same case that delays reel 3.
						if(this.iBonusTriggers == 2 && iReelID == 2)
						{
							use_Sample = assetMap_MoonGoddess.pSamples_GoddessLanding[1];
						}
						else
						{
							use_Sample = assetMap_MoonGoddess.pSamples_GoddessLanding[0];
						}

						(pListReelSets.At(iSetID).GetReel(iReelID) as MoonGoddessSlotReel).SymbolHit(iRowID, use_Sample);
					}

					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Stops at the first moon (symbol 10) found in the three scanned rows and returns true. In
		/// the base game the moon adds a bonus trigger. In free spins it adds a collected moon and
		/// a pending transfer, unless the final spin's reels are spinning or twelve moons are
		/// already held.
		/// </summary>
		private bool DoMoonLanding(int iSetID, int iReelID)
		{
			//BONUS
			for(int iRowOffset = 0; iRowOffset < 3; iRowOffset++)
			{
				int iRowID = iRowOffset + (this.iMiddleRow-1);
				if(pListReelSets.At(iSetID).GetSymbolImageIndex(iReelID, iRowID) == 10 )
				{
					if(this.m_bDoingFreeSpins == false)
					{
						this.iBonusTriggers++;
						
						if(this.bInstaSpinsEnabled == false && this.m_bDoingSkillStop == false)
						{
							// The moon sample plays only when the trigger count equals the reel
							// index; for example, a second trigger on reel 2 plays
							// pSamples_MoonLanding[1].
							if(this.iBonusTriggers == iReelID)
							{
								(pListReelSets.At(iSetID).GetReel(iReelID) as MoonGoddessSlotReel).SymbolHit(iRowID, assetMap_MoonGoddess.pSamples_MoonLanding[this.iBonusTriggers-1] );
							}
						}
					}
					else if(this.iFinalSpinState != FINAL_SPIN_STATE_SPINNING && this.iFSMoonTriggers < MaxMoonTriggers)
					{
						this.iFSMoonTriggers++;
						this.iFSMoonTransfers++;
						if(this.bInstaSpinsEnabled == false && this.m_bDoingSkillStop == false)
						{
							(pListReelSets.At(iSetID).GetReel(iReelID) as MoonGoddessSlotReel).SymbolHit(iRowID, assetMap_MoonGoddess.pSamples_FSMoonSymbol[iReelID] );
						}
					}
					return true;
				}
			}
			
			return false;
		}

		//override me to not play bonus triggers
		protected virtual void HandleReelLandedEventForMainSet(int iSetID, int iReelID)
		{
			this.HandleReelLandedEvent(iSetID, iReelID);
		}
		
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			// Runs once per landed reel. A reel that shows a goddess is not also checked for
			// moons. Each landing then asks the set to stop the next reel, so reels stop left to
			// right, and reel 4 stops none.
			base.HandleReelLandedEvent(iSetID, iReelID);

			float fAnticipationDelay = 0.0f;

			if(this.DoGoddessLanding(iSetID, iReelID) == false)
			{
				this.DoMoonLanding(iSetID, iReelID);
			}
			
			// Two triggers by the time reel 2 lands means one more could make three, so reel 3's
			// stop is pushed back by fReelAnticipationDelay, 750.
			if(this.iBonusTriggers == 2 && iReelID == 2)
			{
				fAnticipationDelay = fReelAnticipationDelay;
			}

            if(iReelID < (iNumberOfReels-1))
            {this.pListReelSets.At(iSetID).StopReel(iReelID+1, fAnticipationDelay);}
		}
		
		protected override void InitBaseGameCoords()
		{
            base.InitBaseGameCoords();

            //back
            pList_HydraBaseCoords.ReplaceAt(0, assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(1));
		}
		
		protected PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
 			// Reels 0 to 4 map to layout rects 18 down to 14; any other index falls back to the
 			// unit rect.
 			switch(iReelID)
 			{
 				case 0:{return assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(18);}
 				case 1:{return assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(17);}
 				case 2:{return assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(16);}
 				case 3:{return assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(15);}
 				case 4:{return assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(14);}
 			}
 			return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
		}

        public override void Draw()
        {
			// The underlay is drawn before the base drawing so it sits behind everything.
			pSprite_BlackUnderlay.Update();
			pSprite_BlackUnderlay.Draw();
			base.Draw();
        }
        
        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();

			// Both divider sets are drawn every frame; their fade levels decide which one shows.
			for(int i = 0; i < iNumberOfReels - 1; i++)
			{
				pSprites_ReelDivider[i].Update();
				pSprites_ReelDivider[i].Draw();

				pSprites_FSReelDivider[i].Update();
				pSprites_FSReelDivider[i].Draw();
			}
			
			for(int i = 0; i < iNumberOfReels; i++)
			{
				pSprites_ReelBack[i].Update();
				pSprites_ReelBack[i].Draw();
			}
        }

        public override void RenderPreSymbolLayer()
        {
            // For each active set, every reel positions its symbols and draws its pre-symbol
            // layer, then base.RenderPreSymbolLayer runs once for that set.
            for(int set_ = 0; set_ < pListReelSets.Size(); set_++)
			{
				HydraReelSet use_Set = pListReelSets.At(set_);
				if(use_Set.GetIsActive() == true)
				{
					for(int reel_ = 0; reel_ < iNumberOfReels; reel_++)
					{
 						(use_Set.GetReel(reel_) as MoonGoddessSlotReel).SetSymbolPosition();
						(use_Set.GetReel(reel_) as MoonGoddessSlotReel).RenderPreSymbolLayer();
					}

					base.RenderPreSymbolLayer();
				}
			}
        }

        public override void RenderSymbolOverlayLayer()
        {
			// For each active set, the layers go from bottom to top: final-spin particles, reel
			// symbol overlays, expanding wilds (set 0 only), wild-moon sprites, then the reel
			// shadows.
			for(int set_ = 0; set_ < pListReelSets.Size(); set_++)
			{
				HydraReelSet use_Set = pListReelSets.At(set_);
				if(use_Set.GetIsActive() == true)
				{
					{
						pSprite_FSFinalSpinParticleFX.Update();
						pSprite_FSFinalSpinParticleFX.Draw();
					}

					for(int reel_ = 0; reel_ < iNumberOfReels; reel_++)
					{
						(use_Set.GetReel(reel_) as MoonGoddessSlotReel).RenderSymbolOverlayLayer();
					}
		
					if(set_ == 0)
					{
						for(int i = 0; i < pArray_ExpandingWilds.Size(); i++)
						{
							pArray_ExpandingWilds.At(i).Update();
							pArray_ExpandingWilds.At(i).Draw();
						}
					}
					for(int i = 0; i < pArray_OverlaySprites.Size(); i++)
					{
						pArray_OverlaySprites.At(i).Update();
						pArray_OverlaySprites.At(i).Draw();
					}
					
					for(int i = 0; i < 2; i++)
					{
						pSprites_ReelShadow[i].Update();
						pSprites_ReelShadow[i].Draw();
					}
				}
			}
        }

		public override void RenderGameOverlay()
		{
			// Later draws cover earlier ones, so the neon overlays end up on top of everything
			// here. Sprites at fade level 0 are still updated and drawn each frame.
			base.RenderGameOverlay();

			pSprite_FiveOfAKind.Update();
			pSprite_FiveOfAKind.Draw();

			pSprite_FSFinalSpin.Update();
			pSprite_FSFinalSpin.Draw();
			
			// The free-spin win shown is the bonus win plus the value the celebration manager is
			// currently counting up.
			long i64FSWin = m_i64BonusWinAmount + pSlotCelebrationManager.GetCurrentValue();
			
			pSprite_FSWildTransAE.Update();
			pSprite_FSWildTransAE.Draw();
			
			if(pWheelBonusRound != null)
			{
				pWheelBonusRound.UpdateGraphics();
				pWheelBonusRound.DrawGraphics();
			}
			
			pSprite_TotalBonusWin.Update();
			pSprite_TotalBonusWin.Draw();
			
			pSprite_TotalBonusParticleFX.Update();
			pSprite_TotalBonusParticleFX.Draw();
			
			pSprite_TallyText.Update();
			pSprite_TallyText.Draw();
			
			pSprite_FSMoonBar.Update();
			pSprite_FSMoonBar.Draw();
			
			for(int i = 0; i < MaxMoonTriggers; i++)
			{
				pSprites_FSMiniMoon[i].Update();
				pSprites_FSMiniMoon[i].Draw();
				
				pSprites_FSMiniMoonParticleFX[i].Update();
				pSprites_FSMiniMoonParticleFX[i].Draw();
			}
			
			pSprite_FSMoonBarWild.Update();
			pSprite_FSMoonBarWild.Draw();
			
			// Both texts are rebuilt every frame from live values, so there is no separate refresh
			// step.
			pSprite_FSSpinsText.SetText(this.m_iNumberOfFreeSpins.ToString());
			pSprite_FSSpinsText.Update();
			pSprite_FSSpinsText.Draw();
			pSprite_FSWinText.SetText(HydraUtil.GetMoneyStringFromPennies(i64FSWin, true, m_iBetPerLine>=100, true, 1));
			pSprite_FSWinText.Update();
			pSprite_FSWinText.Draw();
			
			pSprite_StarTransition.Update();
			pSprite_StarTransition.Draw();
			
			pSprite_FSNeonOverlay.Update();
			pSprite_FSNeonOverlay.Draw();
			
			pSprite_NeonOverlay.Update();
			pSprite_NeonOverlay.Draw();
			
			// This is the only place the dummy timer's queued actions advance, and the bonus steps
			// poll it through ActionsComplete.
			pSprite_DummyTimer.Update();
		}
		
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			RenderGameLayers();
		}
		
		protected virtual int GetAppropriateReelSet()
		{
			// The base set is index 0 and the free-spin set index 1, matching the order in
			// InitReelSets.
			if(m_bDoingFreeSpins == false)
			{
				return 0;
			}
			return 1;
		}
		
		private void ClearOverlaySprites()
		{
			pArray_OverlaySprites.Clear();
		}
		
		private void ClearExpandingWildSprites()
		{
			// Expanding-wild sprites are cleared only while the base set is in use; during free
			// spins they are not drawn, since set 0 is inactive.
			if(GetAppropriateReelSet() == 0)
			{
				pArray_ExpandingWilds.Clear();
			}
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			
			// The trigger counts restart at zero for every spin before any reel lands.
			iWildTriggers = 0;
			iBonusTriggers = 0;
			
			m_PaylineRenderer.Reset();
			
			ClearExpandingWildSprites();
			ClearOverlaySprites();
			pSprite_FiveOfAKind.SetFadeLevel(0.0f);
			
			// Only reels 1 to 3 can expand, so only those lose their wild state.
			for(int i = 1; i <= 3; i++)
			{
				this.SetReelWild(i, false);
			}
		}
		
		protected void SetReelWild(int iReelID, bool isWild)
		{
			// The wild flag goes to the reel in whichever set is current, base or free.
			HydraReelSet main_Set = pListReelSets.At(GetAppropriateReelSet());
			(main_Set.GetReel(iReelID) as MoonGoddessSlotReel).SetReelWild(isWild, true);
		}

////////////////////////////////////////////////////////////
		
		private void FadeInBase(float fTime, float fDuration)
		{
			// Only reels that are fully invisible are told to fade in, so a visible or
			// still-fading reel keeps its state. The sprite fades start from their current level
			// and reach 1.0 over fDuration.
			HydraReelSet base_Set = pListReelSets.At(0);
			for(int i = 0; i < base_Set.GetNumberOfReels(); i++)
			{
				if(base_Set.GetReel(i).iFadeState == ReelFadeStates.INVISIBLE )
				{
					base_Set.GetReel(i).SetToFadeIn(fDuration);
				}
			}
			
			for(int i = 0; i < this.iNumberOfReels; i++)
			{
				pSprites_ReelBack[i].QueueFadeFromCurrent(fTime, 1.0f, fDuration);
			}
			for(int i = 0; i < this.iNumberOfReels - 1; i++)
			{
				pSprites_ReelDivider[i].QueueFadeFromCurrent(fTime, 1.0f, fDuration);
			}
			for(int i = 0; i < 2; i++)
			{
				pSprites_ReelShadow[i].QueueFadeFromCurrent(fTime, 1.0f, fDuration);
			}
			
			pSprite_NeonOverlay.QueueFadeFromCurrent(fTime, 1.0f, fDuration);
		}

		private void FadeOutBase(float fTime, float fDuration)
		{
			// Only fully visible reels are told to fade out; the sprites fade from their current
			// level to 0.
			HydraReelSet base_Set = pListReelSets.At(0);
			for(int i = 0; i < base_Set.GetNumberOfReels(); i++)
			{
				if(base_Set.GetReel(i).iFadeState == ReelFadeStates.VISIBLE )
				{
					base_Set.GetReel(i).SetToFadeOut(fDuration);
				}
			}
			
			for(int i = 0; i < this.iNumberOfReels; i++)
			{
				pSprites_ReelBack[i].QueueFadeFromCurrent(fTime, 0.0f, fDuration);
			}
			for(int i = 0; i < this.iNumberOfReels - 1; i++)
			{
				pSprites_ReelDivider[i].QueueFadeFromCurrent(fTime, 0.0f, fDuration);
			}
			for(int i = 0; i < 2; i++)
			{
				pSprites_ReelShadow[i].QueueFadeFromCurrent(fTime, 0.0f, fDuration);
			}
			
			pSprite_NeonOverlay.QueueFadeFromCurrent(fTime, 0.0f, fDuration);
		}
		
		private void FadeInFree(float fTime, float fDuration)
		{
			// Every free-spin reel is faded in without a state check, and the final-spin banner is
			// hidden instantly rather than faded.
			HydraReelSet free_Set = pListReelSets.At(1);
			for(int i = 0; i < free_Set.GetNumberOfReels(); i++)
			{
				free_Set.GetReel(i).SetToFadeIn(fDuration);
			}
			
			pSprite_FSNeonOverlay.QueueFadeFromCurrent(fTime, 1.0f, fDuration);
			pSprite_FSMoonBar.QueueFadeFromCurrent(fTime, 1.0f, fDuration);
			pSprite_FSMoonBarWild.QueueFadeFromCurrent(fTime, 1.0f, fDuration);
			pSprite_FSSpinsText.QueueFadeFromCurrent(fTime, 1.0f, fDuration);
			pSprite_FSWinText.QueueFadeFromCurrent(fTime, 1.0f, fDuration);
			
			pSprite_FSFinalSpin.SetFadeLevel(0.0f);
			for(int i = 0; i < this.pSprites_FSReelDivider.Length; i++)
			{
				pSprites_FSReelDivider[i].QueueFadeFromCurrent(fTime, 1.0f, fDuration);
			}
			for(int i = 0; i < 2; i++)
			{
				pSprites_ReelShadow[i].QueueFadeFromCurrent(fTime, 1.0f, fDuration);
			}
		}

		private void FadeOutFree(float fTime, float fDuration)
		{
			// The free-spin neon overlay, moon bar and texts are not faded here; InitTally fades
			// them out before returning to normal spins.
			HydraReelSet free_Set = pListReelSets.At(1);
			for(int i = 0; i < free_Set.GetNumberOfReels(); i++)
			{
				free_Set.GetReel(i).SetToFadeOut(fDuration);
			}
						
			pSprite_FSFinalSpin.SetFadeLevel(0.0f);
			for(int i = 0; i < this.pSprites_FSReelDivider.Length; i++)
			{
				pSprites_FSReelDivider[i].QueueFadeFromCurrent(fTime, 0.0f, fDuration);
			}
			for(int i = 0; i < 2; i++)
			{
				pSprites_ReelShadow[i].QueueFadeFromCurrent(fTime, 0.0f, fDuration);
			}
		}

		private void ActivateReelSet(int iSetID, bool active)
		{
			// Activity, visibility and line broadcast are switched together for the chosen set.
			HydraReelSet new_Set = pListReelSets.At(iSetID);
			new_Set.SetIsActive(active);
			new_Set.SetIsVisible(active);
			new_Set.SetDoBroadcastLineInfo(active);
			
			// The free-spin set is re-randomized and its payline cycle ended both when it is
			// switched on and when it is switched off, so each round opens on fresh stops.
			if(iSetID == 1)
			{
				new_Set.RandomizeReels();
				new_Set.EndPaylineCycle();
			}
		}
		
		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			this.ActivateReelSet(0, true);
			this.ActivateReelSet(1, false);

			// The two modes cross-fade over one second from the same start time.
			float fTime = PhantomUtil.PhantomGetTimeMS();
			float fFadeLength = 1.0f*1000.0f;
			this.FadeOutFree(fTime, fFadeLength);
			this.FadeInBase(fTime, fFadeLength);
			
			// A zero moon count makes UpdateMoonBar hide every mini moon.
			iFSMoonTriggers = 0;
			this.UpdateMoonBar();
		}
		
		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			this.ActivateReelSet(0, false);
			this.ActivateReelSet(1, true);

			float fTime = PhantomUtil.PhantomGetTimeMS();
			float fFadeLength = 1.0f*1000.0f;
			this.FadeOutBase(fTime, fFadeLength);
			this.FadeInFree(fTime, fFadeLength);
						
			// Free spins start with one collected moon, which UpdateMoonBar lights through its
			// index-0 branch, and no pending transfers.
			iFSMoonTriggers = 1;
			iFSMoonTransfers = 0;
			this.UpdateMoonBar();
		}

        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
        	// Tasks run in the order they are added: expanding wilds, moon transfer, the wheel
        	// with its possible free spins, then five of a kind.
        	base.AddPrePayBonusRoundsToQueue(theQueue);

			//add in the next "item" in the queue which will be executed on the next update
			//in the order that the items are added in
        	if(this.iWildTriggers > 0)
			{
				this.AddExpandingWildBonusToQueue(theQueue);
			}
			if(this.iFSMoonTransfers > 0)
			{
				this.AddMoonTransferBonusToQueue(theQueue);
			}
			// The wheel needs exactly three trigger reels, not all of them goddesses. For example,
			// a goddess on reel 1 and moons on reels 2 and 3 give 3 bonus triggers and 1 wild
			// trigger.
			if(this.iBonusTriggers == 3 && this.iWildTriggers != 3)
			{
				// A cheat stop is used once and then reset to -1, so later triggers go back to the
				// math model.
				if(iCheatWheelStop >= 0)
				{
					iBonusWheelStop = iCheatWheelStop;
					iCheatWheelStop = -1;
				}
				else
				{
					iBonusWheelStop = (this.mathModel as MoonGoddessMathModel).GetNextWheelStop();
				}

				this.AddWheelBonusToQueue(theQueue);
				
				// For this stop type the free-spin round is queued right after the wheel. The same
				// 2 × total bet that InitWheelBonus awards is kept as iFreeSpinWinOffset and added
				// back in InitTally's total.
				if( (this.mathModel as MoonGoddessMathModel).GetWheelProbs()[iBonusWheelStop] == 6) //free spins
				{
					this.AddFreeSpinBonusToQueue(theQueue);
					iFreeSpinWinOffset = 2 * GetTotalBetAmount(false);
				}
			}
			// Always queued; InitFiveOfAKindBonus decides whether anything is shown.
			this.AddFiveOfAKindBonusToQueue(theQueue);
        }
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
        	base.AddPostPayBonusRoundsToQueue(theQueue);

			if(m_bDoingFreeSpins == true)
			{
				// The last remaining free spin queues the final spin, which in turn queues the
				// tally and the transition out.
				if(m_iNumberOfFreeSpins == 1)
				{
					this.AddFinalSpinToQueue(theQueue);
				}
			}
        }
        
		protected virtual void AddExpandingWildBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Task ID 0 is dispatched to InitExpandingWildBonus and UpdateExpandingWildBonus.
			BonusInformation new_task = new BonusInformation();
			new_task.bHideHUDItems					= false;
			new_task.bNeedsToShowPaylineInfo		= false;
			new_task.bNeedToShowTriggeredText		= false;
			new_task.eTaskType						= BonusRoundTasks.BONUS;
			new_task.iUniqueID						= 0;
			new_task.fTimeToShowTriggered			= 10.0f;
			new_task.fTimeToTransitionOutOf			= 10.0f;
			new_task.m_bUsePayoutTaskQueue			= false;
			new_task.line.winningLineType 			= WinningLineTypes.SPECIFIC_SYMBOLS;
			AddBonusToQueue(new_task,theQueue);
		}
		
		protected virtual void AddWheelBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Task ID 1 shows payline info and pays through the payout task queue.
			BonusInformation new_task = new BonusInformation();
			new_task.bHideHUDItems					= false;
			new_task.bNeedsToShowPaylineInfo		= true;
			new_task.bNeedToShowTriggeredText		= false;
			new_task.eTaskType						= BonusRoundTasks.BONUS;
			new_task.iUniqueID						= 1;
			new_task.fTimeToShowTriggered			= 0.0f;
			new_task.fTimeToTransitionOutOf			= 100.0f;
			new_task.m_bUsePayoutTaskQueue			= true;
			AddBonusToQueue(new_task,theQueue);
		}
		
		protected virtual void AddFreeSpinBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Builds a win line over reels 1 to 3 and rows 2 to 4 so the triggering symbols are
			// highlighted when free spins are awarded.
			WinningLineInfo new_winLine = new WinningLineInfo();
			
			HydraReelSet main_Set = pListReelSets.At(GetAppropriateReelSet());
			PhantomArrayList<HydraSymbol> payline_Symbols = new PhantomArrayList<HydraSymbol>();
			
			for(int reelID = 1; reelID < 4; reelID++)
			{
				for(int rowID = 2; rowID < 5; rowID++)
				{
					HydraSymbol checked_Symbol = main_Set.GetReel(reelID).GetReelSymbol(rowID);
					int checked_Row = rowID;
					bool isWild = false;
					
					// A wild cell is replaced by its reel's row 2 symbol, the top of an expanded
					// reel. That symbol is then counted whatever its index.
					if(checked_Symbol.SymbolIsWild())
					{
						isWild = true;
						checked_Row = 2;
						checked_Symbol = main_Set.GetReel(reelID).GetReelSymbol(checked_Row);
					}
					
					if(checked_Symbol.GetIndex() == 10 || isWild)
					{
						payline_Symbols.Add(checked_Symbol);
						new_winLine.AddSymbolOfInterest(reelID, checked_Row);
						new_winLine.SetWinningHydraSymbol(checked_Symbol);
					}
				}
			}
			
			new_winLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			new_winLine.winningSymbolCount = payline_Symbols.Size();
			
			new_winLine.SetSymbolsInPayline(payline_Symbols);
			
			new_winLine.AddWinningSymbol(10);
			pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(new_winLine);

			BonusInformation new_task = new BonusInformation();
			new_task.bHideHUDItems					= false;
			new_task.bNeedsToShowPaylineInfo		= true;
			new_task.bNeedToShowTriggeredText		= true;
			new_task.eTaskType						= BonusRoundTasks.FREE_SPINS;
			new_task.iUniqueID						= 3;
			new_task.fTimeToShowTriggered			= 0.0f;
			new_task.fTimeToTransitionOutOf			= 100.0f;
			new_task.m_bUsePayoutTaskQueue			= true;
			new_task.line							= new_winLine;
			// The number of free spins is the prize value at the chosen wheel stop.
			new_task.iFreeSpinCount					= (this.mathModel as MoonGoddessMathModel).GetWheelPrizeValue(iBonusWheelStop);
			
			// The transition in goes into the task's own queue, so it runs as part of the
			// free-spin task rather than as a separate top-level task.
			AddTransInBonusToQueue(new_task.m_TaskQueue);

			AddBonusToQueue(new_task, theQueue);
		}
		
		private void AddTallyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Task ID 7 counts up the round total; it is queued only from AddTransOutBonusToQueue.
			BonusInformation new_task = new BonusInformation();
			new_task.bHideHUDItems					= false;
			new_task.bNeedsToShowPaylineInfo		= false;
			new_task.bNeedToShowTriggeredText		= false;
			new_task.eTaskType						= BonusRoundTasks.BONUS;
			new_task.iUniqueID						= 7;
			new_task.fTimeToShowTriggered			= 0.0f;
			new_task.m_bUsePayoutTaskQueue			= false;

			AddBonusToQueue(new_task,theQueue);
		}
		private void AddMoonTransferBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Task ID 4 lights the pending moons one at a time.
			BonusInformation new_task = new BonusInformation();
			new_task.bHideHUDItems					= false;
			new_task.bNeedsToShowPaylineInfo		= false;
			new_task.bNeedToShowTriggeredText		= false;
			new_task.eTaskType						= BonusRoundTasks.BONUS;
			new_task.iUniqueID						= 4;
			new_task.fTimeToShowTriggered			= 0.0f;
			new_task.m_bUsePayoutTaskQueue			= false;

			AddBonusToQueue(new_task,theQueue);
		}

		private void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation new_task = new BonusInformation();
			new_task.bHideHUDItems					= false;
			new_task.bNeedsToShowPaylineInfo		= false;
			new_task.bNeedToShowTriggeredText		= false;
			new_task.eTaskType						= BonusRoundTasks.BONUS;
			new_task.iUniqueID						= 6;
			// The show time is 1 with insta spins and 1750 without.
			new_task.fTimeToShowTriggered			= bInstaSpinsEnabled ? 1.0f : 1750.0f;
			new_task.m_bUsePayoutTaskQueue			= false;

			AddBonusToQueue(new_task,theQueue);
		}
		
		private void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation new_task = new BonusInformation();
			new_task.bHideHUDItems					= false;
			new_task.bNeedsToShowPaylineInfo		= false;
			new_task.bNeedToShowTriggeredText		= false;
			new_task.eTaskType						= BonusRoundTasks.BONUS;
			new_task.iUniqueID						= 8;
			new_task.fTimeToShowTriggered			= 0.0f;
			new_task.m_bUsePayoutTaskQueue			= false;
			
			// The tally is queued first, so it finishes before the transition out.
			AddTallyBonusToQueue(theQueue);
			AddBonusToQueue(new_task,theQueue);
		}

		protected virtual void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Task ID 2 is queued on every spin, including spins with no five-symbol line.
			BonusInformation new_task = new BonusInformation();
			
			new_task.bHideHUDItems					= false;
			new_task.bNeedsToShowPaylineInfo		= false;
			new_task.bNeedToShowTriggeredText		= false;
			new_task.eTaskType						= BonusRoundTasks.BONUS;
			new_task.iUniqueID						= 2;
			new_task.fTimeToShowTriggered			= 10.0f;
			new_task.fTimeToTransitionOutOf			= 10.0f;
			new_task.m_bUsePayoutTaskQueue			= false;
			new_task.line.winningLineType 			= WinningLineTypes.SPECIFIC_SYMBOLS;
			AddBonusToQueue(new_task, theQueue);
		}

		protected virtual void AddFinalSpinToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Task ID 5 is followed in the queue by the tally and then the transition out.
			BonusInformation new_task = new BonusInformation();
			
			new_task.bHideHUDItems					= false;
			new_task.bNeedsToShowPaylineInfo		= false;
			new_task.bNeedToShowTriggeredText		= false;
			new_task.eTaskType						= BonusRoundTasks.BONUS;
			new_task.iUniqueID						= 5;
			new_task.fTimeToShowTriggered			= 10.0f;
			new_task.fTimeToTransitionOutOf			= 10.0f;
			new_task.m_bUsePayoutTaskQueue			= false;
			new_task.bAddPaylinePayoutsEvent		= true;
			new_task.line.winningLineType			= WinningLineTypes.SPECIFIC_SYMBOLS;
			AddBonusToQueue(new_task, theQueue);
			
			this.AddTransOutBonusToQueue(theQueue);
		}

        public override void InitBonus()
        {
            base.InitBonus();

            // ID 3, the free-spin task, has no case here or in UpdateBonus.
            switch(GetCurrentBonusID())
            {
                case (0): { this.InitExpandingWildBonus(); 	break; }
                case (2): { this.InitFiveOfAKindBonus(); 	break; }
                case (1): { this.InitWheelBonus(); 			break; }
                case (6): { this.InitTransIn(); 			break; }
                case (5): { this.InitFinalSpin(); 			break; }
                case (8): { this.InitTransOut(); 			break; }
                case (7): { this.InitTally(); 				break; }
                case (4): { this.InitMoonTransfer(); 		break; }
            }
        }

        public override void UpdateBonus()
        {
            base.UpdateBonus();

            switch(GetCurrentBonusID())
            {
                case (0): { this.UpdateExpandingWildBonus();break; }
                case (2): { this.UpdateFiveOfAKindBonus();	break; }
                case (1): { this.UpdateWheelBonus(); 		break; }
                case (6): { this.UpdateTransIn(); 			break; }
                case (5): { this.UpdateFinalSpin(); 		break; }
                case (8): { this.UpdateTransOut(); 			break; }
                case (7): { this.UpdateTally(); 			break; }
                case (4): { this.UpdateMoonTransfer(); 		break; }
            }
        }
        
		protected virtual void InitTransIn()
		{
			// A 10 ms wait lets UpdateTransIn start the free-spin music on the next completed
			// poll.
			float fTimer = PhantomUtil.PhantomGetTimeMS();
			
			pSprite_DummyTimer.QueueDummyAction(fTimer, 10.0f);
		}

		protected virtual void UpdateTransIn()
		{
			if(pSprite_DummyTimer.ActionsComplete())
			{
				if(bInstaSpinsEnabled == false)
				{
					pSlotCelebrationManager.StartFreeSpinMusic();
				}
        		this.CheckPayoutStatus();
        	}
		}

		protected virtual void InitTransOut()
		{
			// With insta spins nothing is queued, and UpdateTransOut just waits on the dummy
			// timer's existing state.
			float fTimer = PhantomUtil.PhantomGetTimeMS();
			
			if(bInstaSpinsEnabled)
			{return;}
			
			// The star transition starts 2500 after the call. It plays frames 0 to 8, fades the
			// total-win banner and tally text out over one interval, plays frames 8 to 15, then
			// vanishes.
			fTimer += 2500.0f;
			pSprite_StarTransition.QueueFade(fTimer, 0.0f, 1.0f, 0.0f);
			pSprite_StarTransition.QueueTileMapAnimation(fTimer, 0, 8, 12.0f);
			pSprite_StarTransition.QueuePlaySound(fTimer, assetMap_MoonGoddess.pSample_Sparkle);
			
			// 8 / 12 × 1000 ≈ 666.67, using the same 8 and 12 as the first animation call.
			float fInterval = (8.0f / 12.0f) * 1000.0f;
			
			pSprite_TotalBonusWin.QueueFade(fTimer, 1.0f, 0.0f, fInterval);
			pSprite_TallyText.QueueFade(fTimer, 1.0f, 0.0f, fInterval);
			fTimer += fInterval;
			
			pSprite_StarTransition.QueueTileMapAnimation(fTimer, 8, 15, 12.0f);
			
			fTimer += fInterval;
			pSprite_StarTransition.QueueFade(fTimer, 1.0f, 0.0f, 0.0f);
			
			pSprite_DummyTimer.QueueDummyAction(fTimer, 10.0f);
		}

		protected virtual void UpdateTransOut()
		{
			if(pSprite_DummyTimer.ActionsComplete())
			{
        		this.CheckPayoutStatus();
        	}
		}
		
		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			return 100.0f;
		}

		protected override float GetTransitionOutOfFreeSpinsFadeDuration()
		{
			return 100.0f;
		}

		protected virtual void InitMoonTransfer()
		{
			float fTimer = PhantomUtil.PhantomGetTimeMS();
			
			// Without insta spins, the first moon lights one second after the task starts.
			if(bInstaSpinsEnabled == false)
			{
				fTimer += 1000.0f;
			}

			pSprite_DummyTimer.QueueDummyAction(fTimer, 10.0f);
		}

		protected virtual void UpdateMoonTransfer()
		{
			// Each completed wait lights one more moon and re-arms the timer (1250, or 10 with
			// insta spins). For example, 2 pending transfers take two steps before the task hands
			// back.
			if(pSprite_DummyTimer.ActionsComplete())
			{
				if(iFSMoonTransfers > 0)
				{
	               	float fTimer = PhantomUtil.PhantomGetTimeMS();
	               	iFSMoonTransfers--;
	               	this.UpdateMoonBar();
	               	
	               	pSprite_DummyTimer.QueueDummyAction(fTimer, bInstaSpinsEnabled ? 10.0f : 1250.0f);
	            }
				else
				{
	        		this.CheckPayoutStatus();
				}
        	}
    	}
		
		protected virtual void InitTally()
		{
			// The outro runs only without insta spins; with them, UpdateTally ends the task on its
			// first poll.
			float fTimer = PhantomUtil.PhantomGetTimeMS();
			
			if(bInstaSpinsEnabled)
			{return;}

			pSlotCelebrationManager.StopFreeSpinMusic(0.0f);
			// Restores the normal free-spin samples, which the final spin's MOONDROP step swapped
			// for the modified set.
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_MoonGoddess.pSample_FSLoop, assetMap_MoonGoddess.pSample_FSBangup, assetMap_MoonGoddess.pSample_FSStinger);
			
			assetMap_MoonGoddess.pSample_FSOutro.Play();
			
			pSprite_TotalBonusWin.GetAnimatingTileMap().SetCurrentFrame(0);
			pSprite_TotalBonusWin.QueueStartAnimation(fTimer);
			pSprite_TotalBonusWin.QueueFade(fTimer, 0.0f, 1.0f, 500.0f);
			
			pSprite_NeonOverlay.QueueFadeFromCurrent(fTimer, 1.0f, 500.0f);
			pSprite_FSNeonOverlay.QueueFadeFromCurrent(fTimer, 0.0f, 500.0f);
			pSprite_FSMoonBar.QueueFadeFromCurrent(fTimer, 0.0f, 500.0f);
			pSprite_FSMoonBarWild.QueueFadeFromCurrent(fTimer, 0.0f, 500.0f);
			pSprite_FSSpinsText.QueueFadeFromCurrent(fTimer, 0.0f, 500.0f);
			pSprite_FSWinText.QueueFadeFromCurrent(fTimer, 0.0f, 500.0f);
			
			for(int i = 0; i < MaxMoonTriggers; i++)
			{
				pSprites_FSMiniMoon[i].QueueFadeFromCurrent(fTimer, 0.0f, 500.0f);
				pSprites_FSMiniMoonParticleFX[i].QueueFadeFromCurrent(fTimer, 0.0f, 500.0f);
			}
			
			// The particle burst and tally text appear 1000 × 4 / 3 ≈ 1333.33 after the banner
			// starts. The task ends 2000 after that.
			fTimer += 1000.0f*(4.0f/3.0f);
			pSprite_TotalBonusParticleFX.QueueStartAnimation(fTimer);
			pSprite_TotalBonusParticleFX.SetFadeLevel(1.0f);
			
			// The tally shows the free-spin win plus iFreeSpinWinOffset, the wheel's 2 × total bet
			// award.
			pSprite_TallyText.SetText( HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, true, m_iBetPerLine>=100, true, 1) );
			pSprite_TallyText.QueueFade(fTimer, 0.0f, 1.0f, 0.0f);
			
			pSprite_DummyTimer.QueueDummyAction(fTimer, 2000.0f);
		}

		protected virtual void UpdateTally()
		{
			// Returning to normal spins here swaps the reel sets back before the next queued task
			// runs.
			if(pSprite_DummyTimer.ActionsComplete() || bInstaSpinsEnabled)
			{
				this.CalibrateNormalSpins();
        		this.CheckPayoutStatus();
        	}
		}

		protected virtual void InitExpandingWildBonus()
		{
			// Plays the expansion animation for each of reels 1 to 3 that shows a goddess in the
			// scanned rows, using at most one goddess per reel.
			HydraReelSet main_Set = pListReelSets.At(GetAppropriateReelSet());
			float fTimer = PhantomUtil.PhantomGetTimeMS();
			ClearExpandingWildSprites();
			ClearOverlaySprites();
			// Below three triggers, the animation plays only if temporarily treating those reels
			// as wild produces at least one winning dummy payline. With three or more triggers it
			// always plays.
			if(iBonusTriggers < 3)
			{
				//SET WILD REELS FOR DUMMY PAYLINES
				for(int reel_ = 1; reel_ <= 3; reel_++)
				{
					for(int rowOffset_ = 0; rowOffset_ < 3; rowOffset_++)
					{
						int rowID = rowOffset_ + (this.iMiddleRow-1);

						if(main_Set.GetReel(reel_).GetReelSymbol(rowID).SymbolIsWild())
						{
							(main_Set.GetReel(reel_) as MoonGoddessSlotReel).SetReelWild(true, false);
							break;
						}
					}
				}

				// CHECK PAYLINES TO SEE IF THERE IS A WIN
				PhantomArrayList<WinningLineInfo> dummy_Paylines = main_Set.GetDummyPaylines(this.GetTotalBetAmount(false), this.m_iBetPerLine, this.m_bDoingFreeSpins);				
				// No dummy win means the task ends at once, and no sprites or wild reels are
				// created.
				if(dummy_Paylines.Size() == 0)
				{
					this.CheckPayoutStatus();
					return;
				}
			}

			// The temporary wild state is removed before the animation; UpdateExpandingWildBonus
			// sets the lasting one.
			for(int reel_ = 1; reel_ <= 3; reel_++)
			{
				(main_Set.GetReel(reel_) as MoonGoddessSlotReel).SetReelWild(false, false);
				for(int rowOffset_ = 0; rowOffset_ < 3; rowOffset_++)
				{
					int rowID = rowOffset_ + (this.iMiddleRow-1);

					if(main_Set.GetReel(reel_).GetReelSymbol(rowID).SymbolIsWild())
					{
						PhantomSprite new_Sprite = new PhantomSprite();
						// The animation is chosen by the goddess's row: offset 0, 1 or 2 picks
						// pAnims_ExpandingWild[1], [2] or [3], for example [3] for a goddess in
						// row 4. Every sprite is centred on the reel's middle row.
						new_Sprite.CreateFromAnimatingTileMap(assetMap_MoonGoddess.pAnims_ExpandingWild[rowOffset_+1]);
						new_Sprite.SetMidPosition( main_Set.GetReel(reel_).GetSymbolMidPosition(this.iMiddleRow) );
						new_Sprite.SetCurrentTile(0);
						
						new_Sprite.QueueFade(fTimer, 0.0f, 1.0f, 0.0f);
						new_Sprite.QueueStartAnimation(fTimer);
						
						pArray_ExpandingWilds.Add(new_Sprite);
						
						// The goddess's star underlay fades out over 25000 / 16 = 1562.5.
						if(bInstaSpinsEnabled == false)
						{
							(main_Set.GetReel(reel_).GetReelSymbol(rowID) as MoonGoddessSymbol).FadePreSymbolLayer(fTimer, 0.0f, 25000.0f / 16.0f);
						}
						
						break;
					}
				}
			}
		
			if(bInstaSpinsEnabled == false)
			{
				// The step waits 1500 for the expansion animation before UpdateExpandingWildBonus
				// runs, or only 10 with insta spins.
				pSprite_DummyTimer.QueuePlaySound(fTimer, assetMap_MoonGoddess.pSample_ExpandingWild);
				fTimer += 1500.0f;
			}

			pSprite_DummyTimer.QueueDummyAction(fTimer, 10.0f);
		}

		protected virtual void UpdateExpandingWildBonus()
		{
			HydraReelSet main_Set = pListReelSets.At(GetAppropriateReelSet());
			// Once the wait ends, each expanding sprite is replaced by the settled animation
			// pAnims_ExpandingWild[0], and the reel becomes wild through SetReelWild so that
			// payouts see it.
			if(pSprite_DummyTimer.ActionsComplete())
			{
				float fTimer = PhantomUtil.PhantomGetTimeMS();
				ClearExpandingWildSprites();
				ClearOverlaySprites();

				for(int reel_ = 1; reel_ <= 3; reel_++)
				{
					for(int rowOffset_ = 0; rowOffset_ < 3; rowOffset_++)
					{
						int rowID = rowOffset_ + (this.iMiddleRow-1);

						if(main_Set.GetReel(reel_).GetReelSymbol(rowID).SymbolIsWild())
						{
							if(bInstaSpinsEnabled == false)
							{
								PhantomSprite new_Sprite = new PhantomSprite();
								new_Sprite.CreateFromAnimatingTileMap(assetMap_MoonGoddess.pAnims_ExpandingWild[0]);
								new_Sprite.SetMidPosition( main_Set.GetReel(reel_).GetSymbolMidPosition(this.iMiddleRow) );
								
								new_Sprite.QueueFade(fTimer, 0.0f, 1.0f, 0.0f);
								new_Sprite.QueueStartAnimation(fTimer);
								
								pArray_ExpandingWilds.Add(new_Sprite);
							}

							SetReelWild(reel_, true);
							break;
						}
					}
				}
	        	this.CheckPayoutStatus();
        	}
		}
		
		private bool HasFiveOfAKind()
		{
			// True when any dummy payline has more than four winning symbols, which means five on
			// these five-reel lines.
			HydraReelSet main_Set = pListReelSets.At(GetAppropriateReelSet());
			PhantomArrayList<WinningLineInfo> dummy_Paylines = main_Set.GetDummyPaylines(this.GetTotalBetAmount(false), this.m_iBetPerLine, this.m_bDoingFreeSpins);				
			if(dummy_Paylines.Size() > 0)
			{
				for(int k = 0; k < dummy_Paylines.Size(); k++)
				{
					WinningLineInfo checked_Winline = dummy_Paylines.At(k);
					if(checked_Winline.winningSymbolCount > 4)
					{
						return true;
					}
				}
			}
			return false;
		}

		protected virtual void InitFiveOfAKindBonus()
		{
			// When nothing is shown, no dummy action is queued, and UpdateFiveOfAKindBonus ends as
			// soon as the dummy timer reports complete.
			if(bInstaSpinsEnabled == false && HasFiveOfAKind())
			{
				float fTimer = PhantomUtil.PhantomGetTimeMS();

				pSprite_FiveOfAKind.QueueFade(fTimer, 0.0f, 1.0f, 0.0f);
				pSprite_FiveOfAKind.QueueScaleBounce(fTimer, fTimer + 1000.0f, fTimer + fReelAnticipationDelay, 0.0f, 1.0f, 1.25f, 1);
		
				// The task is released after 10 while the banner keeps going: it grows to 1.25 at
				// +2000, shrinks to 0 by +2500, then is hidden. ResetSpinBasedVariables also hides
				// it.
				pSprite_DummyTimer.QueueDummyAction(fTimer, 10.0f);
				fTimer += 2000.0f;
 			
				pSprite_FiveOfAKind.QueueScale(fTimer, 1.0f, 1.25f, 250.0f);
				fTimer += 250.0f;
				pSprite_FiveOfAKind.QueueScale(fTimer, 1.25f, 0.0f, 250.0f);

				fTimer += 250.0f;
				pSprite_FiveOfAKind.QueueFade(fTimer, 1.0f, 0.0f, 0.0f);
			}
		}
		
		protected virtual void UpdateFiveOfAKindBonus()
		{
			if(pSprite_DummyTimer.ActionsComplete())
			{
        		this.CheckPayoutStatus();
        	}
		}
		
		protected virtual void InitFinalSpin()
		{
			float fTimer = PhantomUtil.PhantomGetTimeMS();
			iFinalSpinState = FINAL_SPIN_STATE_INIT;
			
			// The counter is zeroed before the extra spin starts.
			SetNumberOfFreeSpins(0);
			
			if(bInstaSpinsEnabled == false)
			{
				pSprite_FSFinalSpin.QueuePlaySound(fTimer, assetMap_MoonGoddess.pSample_FSFinalSpin);
				pSprite_FSFinalSpin.QueueFade(fTimer, 0.0f, 1.0f, 0.0f);
				pSprite_FSFinalSpin.QueueScaleBounce(fTimer, fTimer + 1000.0f, fTimer + fReelAnticipationDelay, 0.0f, 1.0f, 1.25f, 1);

				fTimer += 2000.0f;
  				pSprite_FSFinalSpin.QueueScale(fTimer, 1.0f, 1.25f, 250.0f);
			}
			
			// Without insta spins this wait is queued at +2000, so the state machine starts as the
			// banner begins to shrink.
			pSprite_DummyTimer.QueueDummyAction(fTimer, 10.0f);
 			if(bInstaSpinsEnabled == false)
 			{
 				fTimer += 250.0f;
  				pSprite_FSFinalSpin.QueueScale(fTimer, 1.25f, 0.0f, 250.0f);

     			fTimer += 250.0f;
    			pSprite_FSFinalSpin.QueueFade(fTimer, 1.0f, 0.0f, 0.0f);
    		}
		}
		
		protected virtual void UpdateFinalSpin()
		{
			if(pSprite_DummyTimer.ActionsComplete())
			{
				// Each state runs only after the dummy timer's queued actions are complete, and
				// most states queue a new wait before moving on.
				HydraReelSet main_Set = pListReelSets.At(GetAppropriateReelSet());
				float fTimer = PhantomUtil.PhantomGetTimeMS();
				
				switch(iFinalSpinState)
				{
					//SHUT OFF SOMETHINGS AND START THE SPINNING
					case(FINAL_SPIN_STATE_INIT):
					pSlotCelebrationManager.FadeOutFreeSpinMusic(1000, 0);
					this.PreSpinCleanUp();
					this.SetAllReelsToSpin();
					// Reel 0 is held spinning. Since each landing stops the next reel, holding
					// reel 0 keeps the whole chain from stopping until STOPSPIN releases it.
					main_Set.GetReel(0).SetOKToStopSpinning(false);

					if(bInstaSpinsEnabled == false)
					{
						pSprite_DummyTimer.QueueDummyAction(fTimer + fReelAnticipationDelay, 10.0f);
					}

					iFinalSpinState = FINAL_SPIN_STATE_MOONDROP;
					break;
					
					// Plays the wild transition, starts the particles halfway through its
					// animation, and turns the collected moon count into ACTIVE cells.
					case(FINAL_SPIN_STATE_MOONDROP):
					if(bInstaSpinsEnabled == false)
					{
						pSlotCelebrationManager.StopFreeSpinMusic(0.0f);
						// The modified free-spin samples apply from here until InitTally restores
						// the normal ones.
						pSlotCelebrationManager.InitFreeSpinSamples(assetMap_MoonGoddess.pSample_FSModLoop, assetMap_MoonGoddess.pSample_FSModBangup, assetMap_MoonGoddess.pSample_FSModStinger);
						pSprite_FSWildTransAE.QueuePlaySound(fTimer, assetMap_MoonGoddess.pSample_FSMoonsWild);
						pSprite_FSWildTransAE.QueueFade(fTimer, 0.0f, 1.0f, 0.0f);
						pSprite_FSWildTransAE.QueueStartAnimation(fTimer);
						float fInterval = pSprite_FSWildTransAE.GetAnimatingTileMap().GetAnimationDuration();
						fTimer += fInterval / 2.0f;
						pSprite_FSFinalSpinParticleFX.QueueFade(fTimer, 0.0f, 1.0f, 0.0f);
						pSprite_FSFinalSpinParticleFX.QueueStartAnimation(fTimer);
						fTimer += fInterval / 2.0f;
						pSprite_FSWildTransAE.QueueFade(fTimer, 1.0f, 0.0f, 1000.0f);
					}
					
					this.CreateWildMoons();
					
					iFinalSpinState = FINAL_SPIN_STATE_MOONWILD;
					pSprite_DummyTimer.QueueDummyAction(fTimer, 10.0f);
					break;
					
					// Drops one wild moon per pass, 1750 apart without insta spins. With 3 moons
					// this state runs three times before moving to STOPSPIN.
					case(FINAL_SPIN_STATE_MOONWILD):
					if(bInstaSpinsEnabled == false)
					{
						pSlotCelebrationManager.StartFreeSpinMusic();
					}
					iFSMoonTriggers--;
					this.DropAWildMoon(fTimer);
					if(bInstaSpinsEnabled == false)
					{
						fTimer += 1750.0f;
					}
					pSprite_DummyTimer.QueueDummyAction(fTimer, 10.0f);
					
					if(iFSMoonTriggers == 0)
					{
						iFinalSpinState = FINAL_SPIN_STATE_STOPSPIN;
					}
					break;
					
					// Releases reel 0 so the chained stops can begin; moons landing from now on
					// are not collected.
					case(FINAL_SPIN_STATE_STOPSPIN):
					if(pSprite_DummyTimer.ActionsComplete())
					{
						if(bInstaSpinsEnabled == false)
						{
							pSprite_FSFinalSpinParticleFX.QueueStopAnimation(fTimer);
							pSprite_FSFinalSpinParticleFX.QueueFade(fTimer, 0.0f, 1.0f, 1000.0f);
						}
						main_Set.GetReel(0).SetOKToStopSpinning(true);
						iFinalSpinState = FINAL_SPIN_STATE_SPINNING;
					}
					break;
					
					// Once every reel has landed, each dropped cell becomes free-spin symbol 11 on
					// the reels, and its cell is reset for the next round.
					case(FINAL_SPIN_STATE_SPINNING):
					if(main_Set.AllReelsAreDoneSpinning())
					{
						int randReel = UnityEngine.Random.Range(0, 4);
						int randRow = UnityEngine.Random.Range(0, 3);
						
						//MAKE ALL WILD-FIED SYMBOLS SATISFIED
						for(randReel = 0; randReel < 4; randReel++)
						{
							for(randRow = 0; randRow < 3; randRow++)
							{
								// Grid cell [r][c] maps to reel r + 1 and row c + 2; for example,
								// [0][2] writes reel 1, row 4.
								if(WildMoonState[randReel][randRow] == WILDMOON_DROPPED)
								{
									WildMoonState[randReel][randRow] = WILDMOON_INACTIVE;
									main_Set.GetReel(randReel+1).SetSymbolType(randRow+2, 11);
								}
							}
						}
						
						ClearOverlaySprites();
						iFinalSpinState = FINAL_SPIN_STATE_DONE;
					}
					break;
					
					case(FINAL_SPIN_STATE_DONE):
					// Hands control back to the bonus queue, so the payout sees the wild symbols.
					this.CheckPayoutStatus();
					break;
				}
			}
		}
		
		private void InitWildMoons()
		{
			// Four reels by three rows, every cell INACTIVE.
			WildMoonState = new int[4][];
			for(int i = 0; i < 4; i++)
			{
				WildMoonState[i] = new int[3];
				WildMoonState[i][0] = WILDMOON_INACTIVE;
				WildMoonState[i][1] = WILDMOON_INACTIVE;
				WildMoonState[i][2] = WILDMOON_INACTIVE;
			}
		}
		
        private void CreateWildMoons()
        {
  			// Marks iFSMoonTriggers distinct random cells ACTIVE by retrying until an inactive
  			// cell is hit. The count must not exceed the inactive cells left, or the loop cannot
  			// finish.
  			for(int i = 0; i < iFSMoonTriggers; i++)
			{
				while(true)
				{
					int randReel = UnityEngine.Random.Range(0, 4);
					int randRow = UnityEngine.Random.Range(0, 3);
					if(WildMoonState[randReel][randRow] == WILDMOON_INACTIVE)
					{
						WildMoonState[randReel][randRow] = WILDMOON_ACTIVE;
						break;
					}
				}
			}
        }

        private void DropAWildMoon(float fTime)
        {
			// Retries random cells until it hits an ACTIVE one, so at least one ACTIVE cell must
			// exist when this is called. MOONWILD ensures that by dropping exactly as many moons
			// as CreateWildMoons activated.
			HydraReelSet main_Set = pListReelSets.At(GetAppropriateReelSet());
			while(true)
			{
				int randReel = UnityEngine.Random.Range(0, 4);
				int randRow = UnityEngine.Random.Range(0, 3);
				if(WildMoonState[randReel][randRow] == WILDMOON_ACTIVE)
				{
					WildMoonState[randReel][randRow] = WILDMOON_DROPPED;

					// Converts the grid cell to reel and row, as in the SPINNING step: [1][0]
					// becomes reel 2, row 2.
					randReel += 1;
					randRow += 2;
					
					MoonGoddessSlotReel use_Reel = main_Set.GetReel(randReel) as MoonGoddessSlotReel;
					
					//wild moon sprite
					PhantomSprite new_Sprite = new PhantomSprite();
					new_Sprite.CreateFromAnimatingTileMap(assetMap_MoonGoddess.pAnims_Free[11].Clone());
					
					PhantomPoint new_position = main_Set.GetSymbolMidPosition(randReel, randRow);
					// The sprite follows the reel's row offset and scale at that row, so it
					// matches how a symbol is drawn there.
					new_Sprite.SetMidPosition(new PhantomPoint(new_position.x, new_position.y + use_Reel.GetPosOffset(randRow, 0.0f) ));
					new_Sprite.SetYScale( use_Reel.GetScale(randRow, 0.0f) );
					new_Sprite.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
					new_Sprite.QueueStartAnimation(fTime);
					
					if(bInstaSpinsEnabled == false)
					{
						new_Sprite.QueuePlaySound(fTime, assetMap_MoonGoddess.pSample_FSWildSymbol);
					}

					pArray_OverlaySprites.Add(new_Sprite);
					
					break;
				}
			}
        }
        
		protected virtual void InitWheelBonus()
		{
			// Highlights every moon in rows 2 to 4 across all five reels, plus wilds in row 2
			// only, on the current bonus task's win line.
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			HydraReelSet main_Set = pListReelSets.At(GetAppropriateReelSet());
			PhantomArrayList<HydraSymbol> payline_Symbols = new PhantomArrayList<HydraSymbol>();
			WinningLineInfo bonus_Winline = m_CurrentBonusStack.Last().line;
			bonus_Winline.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			bonus_Winline.AddWinningSymbol(10);

			for(int reelID = 0; reelID < 5; reelID++)
			{
				for(int rowID = 2; rowID < 5; rowID++)
				{
					HydraSymbol checked_Symbol = main_Set.GetReel(reelID).GetReelSymbol(rowID);
					if(checked_Symbol.GetIndex() == 10 || (rowID == 2 && checked_Symbol.SymbolIsWild()) )
					{
						payline_Symbols.Add(checked_Symbol);
						bonus_Winline.AddSymbolOfInterest(reelID, rowID);
						bonus_Winline.SetWinningHydraSymbol(checked_Symbol);
					}
				}
			}
			
			bonus_Winline.winningSymbolCount = payline_Symbols.Size();
			bonus_Winline.SetSymbolsInPayline(payline_Symbols);
			
			pListReelSets.At(0).AddWinningLine(bonus_Winline);
			this.iBonusWheelPrize = (this.mathModel as MoonGoddessMathModel).GetWheelPrizeValue(iBonusWheelStop);
			int win_Type = (this.mathModel as MoonGoddessMathModel).GetWheelProbs()[iBonusWheelStop];

			// The bonus win depends on the stop type. Type 6 pays 2 × total bet. Type 5 pays prize
			// × total bet. Any other type pays prize × bet per line; for example, a prize of 50 at
			// 10 per line gives 500.
			if(win_Type == 6) //free spins
			{
				this.m_i64BonusWinAmount = 2 * GetTotalBetAmount(false);
			}
			else if(win_Type == 5) //total bet
			{
				this.m_i64BonusWinAmount = this.iBonusWheelPrize * GetTotalBetAmount(false);
			}
			else
			{
				this.m_i64BonusWinAmount = this.iBonusWheelPrize * this.m_iBetPerLine;
			}

			pWheelBonusRound.ActivateBonusRound(fTime, m_i64BonusWinAmount, GetTotalBetAmount(false), m_iBetPerLine, iBonusWheelStop, bInstaSpinsEnabled);
		}
		
		protected virtual void UpdateWheelBonus()
		{
			// The wheel reports -1 when it has finished, which hands control back to the queue.
			if(pWheelBonusRound.UpdateLogic() == -1)
			{
    	    	this.CheckPayoutStatus();
        	}
		}
		
		private void UpdateMoonBar()
		{
			// Without insta spins, walks the collected moons from index 0. Moon 0 fades in over
			// 1000. For the first higher moon whose particle effect is at zero fade, it plays the
			// collect sound, starts the particles, fades the moon in over 2000 and stops.
			float fTimer = PhantomUtil.PhantomGetTimeMS();
			int i = 0;
			for(i = 0; i < iFSMoonTriggers && this.bInstaSpinsEnabled == false; i++)
			{
				if(this.pSprites_FSMiniMoonParticleFX[i].GetFadeLevel() <= 0.0f)
				{
					if(i == 0)
					{
						pSprites_FSMiniMoon[i].QueueFadeFromCurrent(fTimer, 1.0f, 1000.0f);
					}
					else
					{
						pSprites_FSMiniMoon[i].QueuePlaySound(fTimer, assetMap_MoonGoddess.pSample_FSCollectMoon);
						pSprites_FSMiniMoonParticleFX[i].QueueFade(fTimer, 0.0f, 1.0f, 0.0f);
						pSprites_FSMiniMoonParticleFX[i].QueueStartAnimation(fTimer);
						pSprites_FSMiniMoon[i].QueueFade(fTimer, 0.0f, 1.0f, 2000.0f);
						break;
					}
				}
			}
			// From the index where the first loop stopped onward, moons and particles are set to
			// zero fade. With insta spins the first loop never runs, so every moon is hidden.
			for(; i < MaxMoonTriggers; i++)
			{
				pSprites_FSMiniMoon[i].SetFadeLevel(0.0f);
				pSprites_FSMiniMoonParticleFX[i].SetFadeLevel(0.0f);
			}
		}

//CHEAT

		protected override void InitCheatWindow()
		{
			// Every custom cheat is a button handler. The wheel-stop cheats only set
			// iCheatWheelStop, which the next wheel trigger uses once.
			base.InitCheatWindow();
			
			//set freespin active
			this.SetupActiveReelStops();
			
			this.pCheatWindow.AddCustomCheat("Trigger Expanding Wilds", TriggerExpandingWilds, false);
			
			this.pCheatWindow.AddCustomCheat("Trigger Wheel Bonus", TriggerWheelBonus, false);
			
			this.pCheatWindow.AddCustomCheat("Cheat WheelStop FreeSpins", TriggerFreespins, false);
			
			this.pCheatWindow.AddCustomCheat("Cheat Mini Jackpot", TriggerJackpotMini, false);

			this.pCheatWindow.AddCustomCheat("Cheat Minor Jackpot", TriggerJackpotMinor, false);

			this.pCheatWindow.AddCustomCheat("Cheat Major Jackpot", TriggerJackpotMajor, false);
			
			this.pCheatWindow.AddCustomCheat("Cheat Mega Jackpot", TriggerJackpotMega, false);
			
			this.pCheatWindow.AddCustomCheat("Cheat Maxi Jackpot", TriggerJackpotMaxi, false);

			this.pCheatWindow.AddCustomCheat("Cheat WheelStop Credits", TriggerCredits, false);
		}

		/// <summary>
		/// Fills two groups of five fixed reel stops, allocated by
		/// HydraUtil.CreateActiveReelStops(2, 5), and hands them to the cheat window's free-spin
		/// cheat.
		/// </summary>
		private void SetupActiveReelStops()
		{
			//1st PARAM: FREESPINS
			int[][][] ActiveStops = HydraUtil.CreateActiveReelStops(2, 5);
			
			//FREESPIN START (NON-HOLD)
			ActiveStops[0][0][0] = 18;
			ActiveStops[0][1][0] = 5;
			ActiveStops[0][2][0] = 17;
			ActiveStops[0][3][0] = 1;
			ActiveStops[0][4][0] = 24;
			
			//FREESPIN CONTINUE (NON-HOLD)
			ActiveStops[1][0][0] = 33;
			ActiveStops[1][1][0] = 14;
			ActiveStops[1][2][0] = 23;
			ActiveStops[1][3][0] = 22;
			ActiveStops[1][4][0] = 14;
		
			this.pCheatWindow.ActivateFreeSpinCheat(ActiveStops);
		}
		
		private void TriggerExpandingWilds(ButtonEvent e)
		{
			// For every reel of the current set, picks a random stop that lands the goddess
			// (symbol 0), moves the reel there, and marks the set to use those stops.
			HydraReelSet main_Set = pListReelSets.At(GetAppropriateReelSet());

			int[][]		stops;
			stops = new int[main_Set.GetNumberOfReels()][];
			stops[0] = new int[1];
			stops[1] = new int[1];
			stops[2] = new int[1];
			stops[3] = new int[1];
			stops[4] = new int[1];

			for(int reel_ = 0; reel_ < main_Set.GetNumberOfReels(); reel_++)
			{
				stops[reel_][0] = main_Set.GetReel(reel_).GetRandomReelStopForDesiredLandingSymbol(0);
				main_Set.GetReel(reel_).SetReelPosition(stops[reel_][0]);
			}

			pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(stops);
			pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
		}
		
		private void TriggerWheelBonus(ButtonEvent e)
		{
			// Same as TriggerExpandingWilds, but with the moon (symbol 10) on every reel.
			HydraReelSet main_Set = pListReelSets.At(GetAppropriateReelSet());

			int[][]		stops;
			stops = new int[main_Set.GetNumberOfReels()][];
			stops[0] = new int[1];
			stops[1] = new int[1];
			stops[2] = new int[1];
			stops[3] = new int[1];
			stops[4] = new int[1];

			for(int reel_ = 0; reel_ < main_Set.GetNumberOfReels(); reel_++)
			{
				stops[reel_][0] = main_Set.GetReel(reel_).GetRandomReelStopForDesiredLandingSymbol(10);
				main_Set.GetReel(reel_).SetReelPosition(stops[reel_][0]);
			}

			pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(stops);
			pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
		}

		private void TriggerFreespins(ButtonEvent e)
		{
			// Sets a one-shot wheel stop that AddPrePayBonusRoundsToQueue uses instead of the math
			// model's next stop.
			iCheatWheelStop = 3;
		}
		
		private void TriggerJackpotMini(ButtonEvent e)
		{
			iCheatWheelStop = 0;
		}

		private void TriggerJackpotMinor(ButtonEvent e)
		{
			iCheatWheelStop = 15;
		}
		
		private void TriggerJackpotMajor(ButtonEvent e)
		{
			iCheatWheelStop = 20;
		}
		
		private void TriggerJackpotMega(ButtonEvent e)
		{
			iCheatWheelStop = 5;
		}
		
		private void TriggerJackpotMaxi(ButtonEvent e)
		{
			iCheatWheelStop = 10;
		}
		
		private void TriggerCredits(ButtonEvent e)
		{
			iCheatWheelStop = 1;
		}
	}
}
