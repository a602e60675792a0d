/*
 * Runs a slot game with a main mode and a free-spin mode. Each mode has its own ten-reel set:
 * reels 0–4 are short reels of four rows and reels 5–9 are tall reels of twelve rows. The setup
 * overrides build per-mode symbol tables, reel sets, celebration sounds and fixed pools of
 * per-reel sprites; later handlers only move, start, fade and stop these sprites.
 * HandleReelLandedEvent counts bonus symbols and full wild reels as the reels stop one after
 * another, and it also drives anticipation and the chain of reel stops. After the spin,
 * AddPrePayBonusRoundsToQueue queues numbered bonus tasks that InitBonus and UpdateBonus dispatch
 * by ID, and each task ends through CheckPayoutStatus. GetAppropriateReelSetID returns 0 in the
 * main game and 1 in free spins, and every per-mode array is indexed with it, so the mode must be
 * settled before those arrays are touched.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.MonopolyBoardwalk
{
public class MonopolyBoardwalkSlotGame : OriginalIPSlotGame2015HD
{
	/// <summary>
	/// Created in InitializeAssetMaps. Nearly every later setup step reads its coordinate loader,
	/// samples, compositions or particles, so those steps would fail if it were not yet set.
	/// </summary>
	private MonopolyBoardwalkAssetMap assetMap_MonopolyBoardwalk;
	private PhantomSprite pSprite_Intro;
	private PhantomSprite pSprite_ReelFrame;
	private PhantomSprite pSprite_BGBackground;
	private PhantomSprite pSprite_FGBackground;
	private PhantomSprite pSprite_MainAnticipation;
	private PhantomSprite pSprite_ColossalAnticipation;
	private PhantomSprite pSprite_Retrigger;
	private PhantomSprite pSprite_TopInfoText;
	private PhantomSprite pSprite_TopFGInfoText;
	private PhantomSprite pSprite_BottomInfoText;
	private PhantomSprite pSprite_TransIn_Popcorn;
	private PhantomSprite pSprite_TransIn_Static;
	private PhantomSprite pSprite_TransIn_Particle1;
	private PhantomSprite pSprite_TransIn_Particle2;
	private PhantomSprite pSprite_TransIn_Obscure;
	private PhantomSprite pSprite_TransOutBkgParticle;
	private PhantomSprite pSprite_TransOut;
	private PhantomSprite pSprite_TransOutText;
	private PhantomSprite pSprite_TransOutParticle;
	private PhantomSprite pSprite_TransOutDarkOverlay;

	/// <summary>
	/// Full-screen compositions are centred on this point. Anticipation and transfer sprites are
	/// moved to pPoint_OffScreen while they are not in use, and again when the last reel lands.
	/// </summary>
	private PhantomPoint pPoint_WorldMid = new PhantomPoint (0.5f, 0.5f);
	private PhantomPoint pPoint_OffScreen = new PhantomPoint (2f, 2f);

	/// <summary>
	/// Indexed as [reel set ID][symbol type], with set 0 for the main game and set 1 for free
	/// spins. InitSymbolLists fills 58 slots per set, and the clump types keep null entries because
	/// no HydraSymbol is built for them.
	/// </summary>
	private HydraSymbol[][] pSymbols = new HydraSymbol[2][];
	/// <summary>
	/// The timer sprites below draw nothing. QueueDummyAction gives each one a wait of a chosen
	/// length, and the bonus and intro updates poll ActionsComplete to know when that wait has run
	/// out. pSprite_Sounds is used only to queue sounds at given times.
	/// </summary>
	private PhantomSprite pSprite_IntroTimer = new PhantomSprite ();
	private PhantomSprite pSprite_TransInABonusTimer = new PhantomSprite ();
	private PhantomSprite pSprite_TransInBBonusTimer = new PhantomSprite ();
	private PhantomSprite pSprite_TransOutABonusTimer = new PhantomSprite ();
	private PhantomSprite pSprite_TransOutBBonusTimer = new PhantomSprite ();
	private PhantomSprite pSprite_WildTransferBonusTimer = new PhantomSprite ();
	private PhantomSprite pSprite_Sounds = new PhantomSprite ();
	private PhantomSprite pSprite_RetriggerSpinText = new PhantomSprite ();
	private PhantomSprite pSprite_TransIn_StaticSpinText = new PhantomSprite ();
	private PhantomSprite pSprite_TransIn_StaticMultiplierText = new PhantomSprite ();
	/// <summary>
	/// In free spins this timer is re-armed for 4000 ms every time it completes, which sets the
	/// rhythm of the background fireworks layer.
	/// </summary>
	private PhantomSprite pSprite_AmbientTime = new PhantomSprite ();
	/// <summary>
	/// Each pool holds one sprite per reel index, 0 to 9. Entries 0–4 use the short-reel
	/// compositions and entries 5–9 the tall-reel ones, so at most one effect of each kind can play
	/// per reel at a time.
	/// </summary>
	private PhantomSprite[] pSprites_BGBonusLand = new PhantomSprite[10];
	private PhantomSprite[] pSprites_FGBonusLand = new PhantomSprite[10];
	private PhantomSprite[] pSprites_BonusPay = new PhantomSprite[10];
	private PhantomSprite[] pSprites_APay = new PhantomSprite[10];
	private PhantomSprite[] pSprites_FGAPay = new PhantomSprite[10];
	private PhantomSprite[] pSprites_BPay = new PhantomSprite[10];
	private PhantomSprite[] pSprites_FGBPay = new PhantomSprite[10];
	private PhantomSprite[] pSprites_BPayParticle = new PhantomSprite[10];
	private PhantomSprite[] pSprites_WildPay = new PhantomSprite[10];
	private PhantomSprite[] pSprites_FGBonusPay = new PhantomSprite[10];
	private PhantomSprite[] pSprites_FGWildPay = new PhantomSprite[10];
	/// <summary>
	/// Indexed as [set ID][short reel 0–4][tall-reel row 1–12]. The transfer sprites fly from short
	/// reel j to tall reel j+5, and slot 0 of each inner array is never filled, so every loop over
	/// these starts at 1.
	/// </summary>
	private PhantomSprite[][][] pSprites_WildTransfer = new PhantomSprite[2][][]; //...,...,1 based
	private PhantomSprite[][][] pSprites_WildOverlay = new PhantomSprite[2][][]; //...,...,1 based

	/// <summary>
	/// These intro flags work together: bShouldUpdateIntro keeps UpdateGameIntro running,
	/// bPlayingIntro and bIntroClickedThrough control whether ambient music may start, and
	/// bSpinAskedInIntro ends the intro when a spin is requested.
	/// </summary>
	private bool bIntroClickedThrough;
	private bool bPlayingIntro = true;
	private bool bShouldUpdateIntro = true;
	private bool bSpinAskedInIntro;

	/// <summary>
	/// bDoingWildTransfer lets HandleBonusInput accept a click-through only while the transfer
	/// animation runs. bHasRetriggered stops the outro from being queued on a spin that added
	/// spins.
	/// </summary>
	private bool bDoingWildTransfer;
	private bool bHasRetriggered;
	private bool bWildTransferClickedThrough;

	/// <summary>
	/// UpdateGameObjects sets this back to true once 2500 ms have passed since
	/// fTimeInfotextFadedOut.
	/// </summary>
	private bool bInfotextCanFadeOut = true;
	/// <summary>
	/// One flag per short reel, rebuilt by every call to ShouldWildTransferFeatureTrigger. A flag
	/// is true when every visible row of that reel holds a wild, and InitWildTransferBonus and
	/// FinishWildTransferBonus read it to choose which reels send wilds.
	/// </summary>
	private bool[] bWildTransferWillTrigger = new bool[5];
	/// <summary>
	/// Indexed as [set ID][tall reel − 5]. A flag is true when the wild transfer reached a bonus
	/// symbol on that tall reel and gave it wild behaviour instead of replacing it.
	/// ResetSpinBasedVariables clears only the current mode's row.
	/// </summary>
	private bool[][] bWildIsAlsoABonus = new bool[][] { new bool[5], new bool[5] };

	private float fTimeInfotextFadedOut;

	/// <summary>
	/// InitSymbolLists overwrites these for every non-clump symbol. Because each size class reads a
	/// single coordinate rect, they end up holding that rect's size, which the tall-sprite
	/// positioning helpers use as the height of one piece.
	/// </summary>
	private float fNormalSymbolWidth;
	private float fColossalSymbolWidth;
	private float fNormalSymbolHeight;
	private float fColossalSymbolHeight;

	/// <summary>
	/// iFreeSpinsCount is the award for entering free spins and iFreeSpinsIncrement the number
	/// added on a retrigger. Both are set from the bonus-symbol count just before the matching
	/// bonus is queued.
	/// </summary>
	private int iFreeSpinsCount = 1, iFreeSpinsIncrement = 1;
	/// <summary>
	/// This counter grows as bonus reels land and also indexes pSample_MBBonusTrig, so that sample
	/// array needs an entry for every count value reached during one spin.
	/// </summary>
	private int iBonusCount;
	private int iWildCount;
	/// <summary>
	/// Stage of the two-click transitions: 1 waits for the timer and a click, 2 waits for the
	/// closing timer, and 0 means finished.
	/// </summary>
	private int iBonusState;

	public MonopolyBoardwalkSlotGame ()
	{
	}

	public override string GetSlotName ()
	{
		return "Monopoly Boardwalk";
	}

	protected override void InitializeAssetMaps ()
	{
		// The graphics mode is set before base.InitializeAssetMaps runs, so the mode is already in
		// place during the base call.
		HydraReelSlotGame.CONFIG_GraphicsMode = HydraReelSlotGame.GraphicsMode.GRAPHICS_HD;

		base.InitializeAssetMaps ();
		
		// The game's asset map is registered with the manager after the base maps, using the atlas
		// field.
		assetMap_MonopolyBoardwalk = new MonopolyBoardwalkAssetMap (atlas);
		assetMapManager.Add (assetMap_MonopolyBoardwalk);
	}

	public override void InitMathModel ()
	{
		base.InitMathModel ();
		// The math model is replaced after the base call. Its loader is attached before
		// InitMathVars runs, because the variables are read through that loader.
		mathModel = new MonopolyBoardwalkMathModel ();
		mathModel.SetMathLoader (assetMap_MonopolyBoardwalk.pMathLoader);
		mathModel.InitMathVars ();
	}

	protected override void InitSymbolLists ()
	{
		base.InitSymbolLists ();
		int i = 0;
		int j = 0;
		for (j = 0; j < 2; j++) {
			// Set 0 takes its animations from pAnims_Main and set 1 from pAnims_Free. Apart from
			// that, both sets get the same symbol rules.
			bool bIsMainGame = (j == 0) ? true : false;
			//Init these arrays here because all symbol lists are created here.
			pSymbols [j] = new HydraSymbol[58];
			for (i = 0; i < pSymbols [j].Length; i++) {
				// Clump types 19–22 and 50–57 are skipped, so their entries in pSymbols stay null.
				if (!IsClumpSymbol (i)) {
					// Types 0–22 belong to the short reels and read rect 12; types 23–57 belong to
					// the tall reels and read rect 6. For example, type 24 gets rect 6's size.
					PhantomRect rSymbolSize = (i < 23) ? assetMap_MonopolyBoardwalk.pCoordLoader.GetRect (12) : assetMap_MonopolyBoardwalk.pCoordLoader.GetRect (6);
					
					if (i < 23) {
						fNormalSymbolWidth = rSymbolSize.w;
						fNormalSymbolHeight = rSymbolSize.h;
					} else {
						fColossalSymbolWidth = rSymbolSize.w;
						fColossalSymbolHeight = rSymbolSize.h;
					}

					AnimatingTileMap animMap = (bIsMainGame) ? assetMap_MonopolyBoardwalk.pAnims_Main [i] : assetMap_MonopolyBoardwalk.pAnims_Free [i];
					
					HydraSymbol symbolToUse = new HydraSymbol (i, animMap, rSymbolSize.w, rSymbolSize.h);
					symbolToUse.SetSymbolPay (mathModel.GetHydraSymbolPays (i));
					
					// Type checks run in this order. Types 9–16 and 40–47 match none of them and
					// keep only their pay, animation and size.
					if (IsWildSymbol (i)) {
						symbolToUse.SetWildBehavior (true, true);
					} else if (IsBonusSymbol (i)) {
						// Bonus symbols get an all-zero line pay and no wild behaviour. Their wins
						// come from the scatter line that SetBonusScatterPay builds instead.
						symbolToUse.SetIsBonusSymbol (true);
						symbolToUse.SetWildBehavior (false, false);
						symbolToUse.SetRenderBehavior (true, true);
						symbolToUse.SetSymbolPay (new int[5]);
						
						// Each piece of a two-high bonus symbol is linked to both pieces: 17–18 on
						// the short reels and 48–49 on the tall reels.
						if (IsMainBonusSymbol (i)) {
							SetTallSymbol (symbolToUse, 17, 18);
						} else {
							SetTallSymbol (symbolToUse, 48, 49);
						}
						
						// Only one piece of each tall group stays adjustable: 18 and 49 for bonus,
						// 4 and 31 for A, and 8 and 39 for B. Every other piece is marked not
						// adjustable.
						if (i != 18 && i != 49) {
							symbolToUse.SetIsAdjustable (false);
						}
					} else if (IsASymbol (i)) {
						// Every A piece, short or tall, shares one winning sound. B symbols get
						// none here.
						symbolToUse.SetWinningSound (assetMap_MonopolyBoardwalk.pSample_MBAPay);
						
						if (IsMainASymbol (i)) {
							// A symbols span four pieces (1–4) on short reels and eight pieces
							// (24–31) on tall reels. The B branch below follows the same layout
							// with 5–8 and 32–39.
							SetTallSymbol (symbolToUse, 1, 4);
						} else {
							SetTallSymbol (symbolToUse, 24, 31);
						}
						
						if (i != 4 && i != 31) {
							symbolToUse.SetIsAdjustable (false);
						}
					} else if (IsBSymbol (i)) {
						if (IsMainBSymbol (i)) {
							SetTallSymbol (symbolToUse, 5, 8);
						} else {
							SetTallSymbol (symbolToUse, 32, 39);
						}
						
						if (i != 8 && i != 39) {
							symbolToUse.SetIsAdjustable (false);
						}
					}
					
					pSymbols [j] [i] = symbolToUse;
				}
			}
		}
	}

	public override void InitPreAssetVariables ()
	{
		base.InitPreAssetVariables ();
		
		// All 100 paylines are always bet. With two lines per bet unit, the line count and the bet
		// count stay equal.
		m_iNumberOfPaylines = 100;
		m_iPaylinesBetCount = m_iNumberOfPaylines;
		
		m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
		m_iLinesPerBet = 2;
	}

	public override void InitPaylineRenderer ()
	{
		base.InitPaylineRenderer ();
		
		// The 100-line shapes and colours come from a text asset, and InitReelSets later passes
		// them to both reel sets.
		pPaylineConfigData = new PaylineConfigData (assetMap_HydraBase.GetTextAssetData ("PaylineConfiguration_100_Colossal"));
	}

	protected override void InitReelSets ()
	{
		base.InitReelSets ();
		
		int i = 0;
		for (i = 0; i < 2; i++) {
			// Each set gets its own reel probabilities from the math model, selected by set index,
			// while both sets share the same payline data.
			InitColossalReelSet (i, m_iBetPerLine, pSymbols [i], pPaylineConfigData.GetPaylineShapes (), pPaylineConfigData.GetPaylineColors (), (mathModel as MonopolyBoardwalkMathModel).GetReelProbsForSet (i));
		}
	}

	protected void InitColossalReelSet (int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
	{
		bool bIsMainGame = (iSetID == 0) ? true : false;
		
		HydraColossalReelSet reelSet = new HydraColossalReelSet ();
		// The three delegates are attached before Init, so landing events and multiplier lookups
		// route back into this class from the first spin.
		reelSet.AttachHandleReelLandedEventDelegate (HandleReelLandedEvent);
		reelSet.AttachGetMultiplierForPayoutDelegate (GetMultiplierForPayout);
		reelSet.AttachGetColossalReelMultiplierForPayoutDelegate (GetColossalReelMultiplier);
		
		reelSet.SetReelSetID (iSetID);
		reelSet.AttachPaylineShapes (paylines);
		reelSet.AttachPaylineColors (paylineColors);
		reelSet.SetBetPerLine (betPerLine);
		reelSet.SetPaylinesBetCount (m_iPaylinesBetCount);
		reelSet.SetUseConstantPaylineCycleRate (false);

		int i = 0;
		for (i = 0; i < 10; i++) {
			HydraSlotReel reelToInsert;
			
			if (i < 5) {
				// Reels 0–4 are built with a row count of 4 and reels 5–9 with 12.
				reelToInsert = new HydraSlotReel (i, symbols, reelProbs [i], 4, GetRectForReel (iSetID, i), true);
			} else {
				reelToInsert = new HydraSlotReel (i, symbols, reelProbs [i], 12, GetRectForReel (iSetID, i), true);
				// Tall reels take their symbol height from type 24, the first tall A piece. They
				// spin at twice the standard speed and bounce by that height scaled. For example,
				// a height of 100 gives bounce values of 92, 38 and 15.
				reelToInsert.fSlotSymbolHeight = symbols [24].GetSymbolHeight ();
				reelToInsert.SetStandardNorvaTixSpeed (reelToInsert.fStandardNorvaTixSpeed * 2);		//Colossal reels need to spin twice as fast
				reelToInsert.SetBounceHeight (0.92f * reelToInsert.fSlotSymbolHeight, 0.38f * reelToInsert.fSlotSymbolHeight, 0.15f * reelToInsert.fSlotSymbolHeight);
			}
			
			reelToInsert.SetReelStopSound (assetMap_HydraBase.pSample_reelstop);
			
			reelSet.Add (reelToInsert);
		}
		// Each call to GetPaylineRenderer builds a new renderer, so the two sets do not share one.
		reelSet.AttachPaylineRenderer (GetPaylineRenderer ());
		
		// Only set 0 starts active, visible and broadcasting line info. CalibrateFreeSpins and
		// CalibrateNormalSpins swap these three settings between the sets.
		reelSet.SetIsActive (bIsMainGame);
		reelSet.SetIsVisible (bIsMainGame);
		reelSet.SetDoBroadcastLineInfo (bIsMainGame);
		reelSet.Init ();
		
		// InitReelSets calls this for set 0 and then set 1, so the sets enter the list in ID
		// order.
		pListReelSets.Add (reelSet);
	}
	public override void InitCelebrations ()
	{
		base.InitCelebrations ();
		
		// Eighteen values that are handed unchanged to SetWinAmountsAndCountupDurations further
		// down.
		float[] afWinAmounts = new float[] { 570, 570, 1113, 2230, 2230, 4379, 4379, 8738, 8738, 17446, 34909, 17446, 34909, 52355, 69801, 17446, 34909, 52335 };
		OriginalIPSlotCelebrationsSample microPaySample = new OriginalIPSlotCelebrationsSample (new PhantomSample[] { assetMap_MonopolyBoardwalk.pSample_MBMicroPay }, null, false);
		OriginalIPSlotCelebrationsSample smallPaySample = new OriginalIPSlotCelebrationsSample (assetMap_MonopolyBoardwalk.pSample_MBSmallPay, null, false);
		// One fast counter sample serves thresholds ONE to THREE. The small-jackpot sample serves
		// FOUR and FIVE, and the large-jackpot sample serves SIX and SEVEN.
		OriginalIPSlotCelebrationsSample fastCounterSample = new OriginalIPSlotCelebrationsSample (assetMap_MonopolyBoardwalk.pSample_MBCounterLoop, new PhantomSample[] { assetMap_MonopolyBoardwalk.pSample_MBStinger }, true);
		OriginalIPSlotCelebrationsSample slowSmallJackpotSample = new OriginalIPSlotCelebrationsSample (new PhantomSample[] { assetMap_MonopolyBoardwalk.pSample_MBSmallJackLoop }, new PhantomSample[] { assetMap_MonopolyBoardwalk.pSample_MBSmallJackStinger }, true);
		OriginalIPSlotCelebrationsSample slowLargeJackpotSample = new OriginalIPSlotCelebrationsSample (new PhantomSample[] { assetMap_MonopolyBoardwalk.pSample_MBLargeJackLoop }, new PhantomSample[] { assetMap_MonopolyBoardwalk.pSample_MBLargeJackStinger }, true);

		OriginalIPSlotCelebrations2015HD pCelebrations = pSlotCelebrationManager as OriginalIPSlotCelebrations2015HD;
		pCelebrations.InitFreeSpinSamples (assetMap_MonopolyBoardwalk.pSample_MBBonusLoop, assetMap_MonopolyBoardwalk.pSample_MBBonusCounterLoop, assetMap_MonopolyBoardwalk.pSample_MBBonusCounterStinger);
		pCelebrations.AddCelebrationSample ((int)OriginalIPSlot2015CelebrationThresholds.MICROPAY, microPaySample);
		pCelebrations.AddCelebrationSample ((int)OriginalIPSlot2015CelebrationThresholds.SMALLPAY, smallPaySample);
		pCelebrations.AddCelebrationSample ((int)OriginalIPSlot2015CelebrationThresholds.ONE, fastCounterSample);
		pCelebrations.AddCelebrationSample ((int)OriginalIPSlot2015CelebrationThresholds.TWO, fastCounterSample);
		pCelebrations.AddCelebrationSample ((int)OriginalIPSlot2015CelebrationThresholds.THREE, fastCounterSample);
		pCelebrations.AddCelebrationSample ((int)OriginalIPSlot2015CelebrationThresholds.FOUR, slowSmallJackpotSample);
		pCelebrations.AddCelebrationSample ((int)OriginalIPSlot2015CelebrationThresholds.FIVE, slowSmallJackpotSample);
		pCelebrations.AddCelebrationSample ((int)OriginalIPSlot2015CelebrationThresholds.SIX, slowLargeJackpotSample);
		pCelebrations.AddCelebrationSample ((int)OriginalIPSlot2015CelebrationThresholds.SEVEN, slowLargeJackpotSample);

		pCelebrations.AddCelebrationVoiceSamples (assetMap_OIPBase.pSample_CelebrationVoice [0]);

		// Only the second array is supplied; the first argument is null. The win-meter
		// celebrations are then switched off.
		pCelebrations.SetWinAmountsAndCountupDurations (null, afWinAmounts);
		pCelebrations.SetWinMeterCelebrationsActive (false);
	}

	public override void InitPaycharts ()
	{
		base.InitPaycharts ();
		
		// The paychart glass is drawn inside rect 15 of the coordinate loader.
		m_pPaychartObject.SetPayglassDrawRect (assetMap_MonopolyBoardwalk.pCoordLoader.GetRect (15));
	}

	public override void InitPhantomSprites ()
	{
		base.InitPhantomSprites ();

		int i = 0, j = 0, k = 0;

		// Set 0's geometry positions the anticipation sprite and the wild overlays of both modes.
		// GetRectForReel returns the same rect for either set, so set 1's positions match.
		HydraReelSet pBGSet = GetReelSet(0);

		// A coloured box scaled 40 times and starting fully faded. The transitions fade it to 0.6
		// and back to 0 to dim the screen.
		pSprite_TransOutDarkOverlay = PhantomSpriteFactory.CreateTextureSprite (assetMap_HydraBase.pTexture_coloredBox, pPoint_WorldMid, 0.0f);
		pSprite_TransOutDarkOverlay.SetScale (40.0f);
		
		pSprite_Intro = PhantomSpriteFactory.CreateAnimatingAECompSprite (assetMap_MonopolyBoardwalk.pAEComp_IM_MonopolyBoardwalk_AECompData, pPoint_WorldMid, 1.0f);
		PhantomSprite tempPSprite = PhantomSpriteFactory.CreateParticleSprite (assetMap_MonopolyBoardwalk.pParticle_Intro_Fireworks, pPoint_WorldMid, 1.0f, true, true);
		// A fireworks particle replaces layer 1 of the intro composition and is set to animate
		// together with the other layers. UpdateGameIntro unloads this particle once the intro
		// ends.
		pSprite_Intro.GetAEComp ().ReplaceLayerWithPhantomSprite (1, tempPSprite, false);
		pSprite_Intro.GetAEComp ().SetAttachedLayersToAnimateSimultaneously (true);
		
		pSprite_ReelFrame = PhantomSpriteFactory.CreateAnimatingAECompSprite (assetMap_MonopolyBoardwalk.pAEComp_ReelFrame_AECompData, pPoint_WorldMid, 1.0f);
		
		pSprite_TopInfoText = PhantomSpriteFactory.CreateTextureSprite (assetMap_MonopolyBoardwalk.pTexture_TopInfoText, assetMap_MonopolyBoardwalk.pCoordLoader.GetMidPoint (14), 1.0f);
		// The free-spin top text starts hidden. The transition-in A and transition-out A updates
		// swap the fade levels of the two top texts.
		pSprite_TopFGInfoText = PhantomSpriteFactory.CreateTextureSprite (assetMap_MonopolyBoardwalk.pTexture_TopFGInfoText, assetMap_MonopolyBoardwalk.pCoordLoader.GetMidPoint (14), 0.0f);
		pSprite_BottomInfoText = PhantomSpriteFactory.CreateTextureSprite (assetMap_MonopolyBoardwalk.pTexture_BottomInfoText, assetMap_MonopolyBoardwalk.pCoordLoader.GetMidPoint (13), 1.0f);
		
		pSprite_BGBackground = PhantomSpriteFactory.CreateAnimatingAECompSprite (assetMap_MonopolyBoardwalk.pAEComp_BG_Bkg_AECompData, pPoint_WorldMid, 1.0f);
		
		// The main-game ambient particle is started at once because set 0 is live first. The
		// Calibrate methods start and stop it through layer 22.
		tempPSprite = PhantomSpriteFactory.CreateParticleSprite (assetMap_MonopolyBoardwalk.pParticle_BG_Ambient, default(PhantomPoint), 1.0f, true, true);
		tempPSprite.StartAnimation ();
		pSprite_BGBackground.GetAEComp ().ReplaceLayerWithPhantomSprite (22, tempPSprite, false);
		
		// The free-spin background starts hidden. Layer 23 holds its ambient particle and layer 16
		// holds fireworks that UpdateGameObjects restarts every four seconds.
		pSprite_FGBackground = PhantomSpriteFactory.CreateAnimatingAECompSprite (assetMap_MonopolyBoardwalk.pAEComp_FG_Bkg_AECompData, pPoint_WorldMid, 0.0f);
		
		tempPSprite = PhantomSpriteFactory.CreateParticleSprite (assetMap_MonopolyBoardwalk.pParticle_FG_Ambient, default(PhantomPoint), 1.0f, true, true);
		pSprite_FGBackground.GetAEComp ().ReplaceLayerWithPhantomSprite (23, tempPSprite, false);
		tempPSprite = PhantomSpriteFactory.CreateParticleSprite (assetMap_MonopolyBoardwalk.pParticle_FG_AmbientFireworks, default(PhantomPoint), 1.0f, true, true);
		pSprite_FGBackground.GetAEComp ().ReplaceLayerWithPhantomSprite (16, tempPSprite, false);
		
		// The main anticipation particle waits at the centre of reel 4's clip rect, which is the
		// only short reel that DoReelAnticipation targets. The colossal one waits at the parked
		// point until it is moved to a tall reel.
		pSprite_MainAnticipation = PhantomSpriteFactory.CreateParticleSprite (assetMap_MonopolyBoardwalk.pParticle_Anticipation_Main, pBGSet.GetClipRectForReel (4).Center (), 1.0f, true, true);
		pSprite_ColossalAnticipation = PhantomSpriteFactory.CreateParticleSprite (assetMap_MonopolyBoardwalk.pParticle_Anticipation_Colossal, pPoint_OffScreen, 1.0f, true, true);
		
		pSprite_TransIn_Popcorn = PhantomSpriteFactory.CreateAnimatingAECompSprite (assetMap_MonopolyBoardwalk.pAEComp_Trans_IntroIn_PopCorn_AECompData, pPoint_WorldMid, 0.0f);
		pSprite_TransIn_Static = PhantomSpriteFactory.CreateAnimatingAECompSprite (assetMap_MonopolyBoardwalk.pAEComp_Trans_IntroIn_Static_AECompData, pPoint_WorldMid, 0.0f);
		// Scale 0 hides the static composition until InitTransInABonus grows it to full size over
		// 500.
		pSprite_TransIn_Static.SetScale (0.0f);

		// Tile-map sprites replace layers 7 and 8 of the static composition.
		// DisableAppropriateLayersInTransitionIntrosAndSetVariables picks their tiles from the
		// bonus count.
		pSprite_TransIn_StaticSpinText.CreateFromTileMap (assetMap_MonopolyBoardwalk.pTileMap_SpinsText);
		pSprite_TransIn_Static.GetAEComp ().ReplaceLayerWithPhantomSprite (7, pSprite_TransIn_StaticSpinText, false);
		pSprite_TransIn_StaticMultiplierText.CreateFromTileMap (assetMap_MonopolyBoardwalk.pTileMap_MultiplierText);
		pSprite_TransIn_Static.GetAEComp ().ReplaceLayerWithPhantomSprite (8, pSprite_TransIn_StaticMultiplierText, false);
		
		pSprite_TransIn_Particle1 = PhantomSpriteFactory.CreateParticleSprite (assetMap_MonopolyBoardwalk.pParticle_Trans_IntroIn01, pPoint_WorldMid, 1.0f, true, true);
		pSprite_TransIn_Particle2 = PhantomSpriteFactory.CreateParticleSprite (assetMap_MonopolyBoardwalk.pParticle_Trans_IntroIn02, pPoint_WorldMid, 1.0f, true, true);
		pSprite_TransIn_Obscure = PhantomSpriteFactory.CreateParticleSprite (assetMap_MonopolyBoardwalk.pParticle_Trans_IntroOut, pPoint_WorldMid, 1.0f, true, true);
		
		pSprite_TransOutBkgParticle = PhantomSpriteFactory.CreateParticleSprite (assetMap_MonopolyBoardwalk.pParticle_Trans_OutroIn, pPoint_WorldMid, 1.0f, true, true);
		pSprite_TransOutBkgParticle.SetScale (0.0f);
		pSprite_TransOut = PhantomSpriteFactory.CreateAnimatingAECompSprite (assetMap_MonopolyBoardwalk.pAEComp_Trans_OutroIn_AECompData, pPoint_WorldMid, 0.0f);
		// The text sprite is as wide as layer 5 of the outro composition, which it replaces.
		// InitTransOutABonus writes the free-spin total into it.
		pSprite_TransOutText = PhantomSpriteFactory.CreateFontSprite (assetMap_MonopolyBoardwalk.pFont_GameFont, new PhantomPoint (0, 0), 1.0f, string.Empty, assetMap_MonopolyBoardwalk.pAEComp_Trans_OutroIn_AECompData.GetLayer (5).GetDrawWidth ());
		pSprite_TransOut.GetAEComp ().ReplaceLayerWithPhantomSprite (5, pSprite_TransOutText, false);
		// Built from a Clone of the particle that pSprite_TransIn_Obscure uses.
		pSprite_TransOutParticle = PhantomSpriteFactory.CreateParticleSprite (assetMap_MonopolyBoardwalk.pParticle_Trans_IntroOut.Clone (), pPoint_WorldMid, 1.0f, true, true);
		
		pSprite_Retrigger = PhantomSpriteFactory.CreateAnimatingAECompSprite (assetMap_MonopolyBoardwalk.pAEComp_FG_Retrigger_AECompData, pPoint_WorldMid, 0.0f);
		
		// The retrigger composition's layer 6 shows the spins-added tile, which
		// DisableAppropriateRetriggerLayers picks.
		pSprite_RetriggerSpinText.CreateFromTileMap (assetMap_MonopolyBoardwalk.pTileMap_SpinsText);
		pSprite_Retrigger.GetAEComp ().ReplaceLayerWithPhantomSprite (6, pSprite_RetriggerSpinText, false);

		//Creating sprite arrays here so that we can store the multiple instances of each symbol into one array to perform the needed action.
		for (i = 0; i < 10; i++) {
			// Each reel gets its own cloned composition and particle, so effects on different
			// reels run on separate timelines. Reels 0–4 take the first composition and reels 5–9
			// the second.
			pSprites_BGBonusLand [i] = PhantomSpriteFactory.CreateAnimatingAECompSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pAEComp_SymBONUS_BG_Land_AECompData.Clone () as AnimatingAEComposition : assetMap_MonopolyBoardwalk.pAEComp_SymBONUSsm_BG_Land_AECompData.Clone () as AnimatingAEComposition, pPoint_WorldMid, 0.0f);
			tempPSprite = PhantomSpriteFactory.CreateParticleSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pParticle_SymBONUS_BG_Land_Particles.Clone () : assetMap_MonopolyBoardwalk.pParticle_SymBONUS_BG_Land_Particles.Clone (), default(PhantomPoint), 1.0f, true, true);
			pSprites_BGBonusLand [i].GetAEComp ().ReplaceLayerWithPhantomSprite (2, tempPSprite, false);
			pSprites_BGBonusLand [i].GetAEComp ().SetAttachedLayersToAnimateSimultaneously (true);

			pSprites_FGBonusLand [i] = PhantomSpriteFactory.CreateAnimatingAECompSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pAEComp_SymBONUS_FG_Land_AECompData.Clone () as AnimatingAEComposition : assetMap_MonopolyBoardwalk.pAEComp_SymBONUSsm_FG_Land_AECompData.Clone () as AnimatingAEComposition, pPoint_WorldMid, 0.0f);
			tempPSprite = PhantomSpriteFactory.CreateParticleSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pParticle_SymBONUS_FG_Land_Particles.Clone () : assetMap_MonopolyBoardwalk.pParticle_SymBONUS_FG_Land_Particles.Clone (), default(PhantomPoint), 1.0f, true, true);
			pSprites_FGBonusLand [i].GetAEComp ().ReplaceLayerWithPhantomSprite (2, tempPSprite, false);
			pSprites_FGBonusLand [i].GetAEComp ().SetAttachedLayersToAnimateSimultaneously (true);

			pSprites_BonusPay [i] = PhantomSpriteFactory.CreateAnimatingAECompSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pAEComp_SymBONUS_BG_Trigger_AECompData.Clone () as AnimatingAEComposition : assetMap_MonopolyBoardwalk.pAEComp_SymBONUSsm_BG_Trigger_AECompData.Clone () as AnimatingAEComposition, pPoint_WorldMid, 0.0f);
			tempPSprite = PhantomSpriteFactory.CreateParticleSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pParticle_SymBONUS_BG_Trigger_Particles.Clone () : assetMap_MonopolyBoardwalk.pParticle_SymBONUSsm_BG_Trigger_Particles.Clone (), default(PhantomPoint), 1.0f, true, true);
			pSprites_BonusPay [i].GetAEComp ().ReplaceLayerWithPhantomSprite (2, tempPSprite, false);
			pSprites_BonusPay [i].GetAEComp ().SetAttachedLayersToAnimateSimultaneously (true);

			pSprites_APay [i] = PhantomSpriteFactory.CreateAnimatingAECompSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pAEComp_SymA_4T_Pay_AECompData.Clone () as AnimatingAEComposition : assetMap_MonopolyBoardwalk.pAEComp_SymA_8T_Pay_AECompData.Clone () as AnimatingAEComposition, pPoint_WorldMid, 0.0f);
			// The main A pay disables layer 1 on short reels, while the free-spin A pay below
			// disables layer 1 on tall reels.
			if (i < 5) {
				pSprites_APay [i].GetAEComp ().SetLayerDisabled (1, true);
			}
			tempPSprite = PhantomSpriteFactory.CreateParticleSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pParticle_SymBONUS_BG_Land_Particles.Clone () : assetMap_MonopolyBoardwalk.pParticle_SymBONUS_BG_Land_Particles.Clone (), default(PhantomPoint), 1.0f, true, true);
			// The particle goes into layer 6 of the short-reel A composition and into layer 7 of
			// the tall-reel one.
			pSprites_APay [i].GetAEComp ().ReplaceLayerWithPhantomSprite ((i < 5) ? 6 : 7, tempPSprite, false);
			pSprites_APay [i].GetAEComp ().SetAttachedLayersToAnimateSimultaneously (true);

			pSprites_FGAPay [i] = PhantomSpriteFactory.CreateAnimatingAECompSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pAEComp_SymA_4T_Pay_AECompData.Clone () as AnimatingAEComposition : assetMap_MonopolyBoardwalk.pAEComp_SymA_8T_Pay_AECompData.Clone () as AnimatingAEComposition, pPoint_WorldMid, 0.0f);
			if (i >= 5) {
				pSprites_FGAPay [i].GetAEComp ().SetLayerDisabled (1, true);
			}
			tempPSprite = PhantomSpriteFactory.CreateParticleSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pParticle_SymBONUS_BG_Land_Particles.Clone () : assetMap_MonopolyBoardwalk.pParticle_SymBONUS_BG_Land_Particles.Clone (), default(PhantomPoint), 1.0f, true, true);
			pSprites_FGAPay [i].GetAEComp ().ReplaceLayerWithPhantomSprite ((i < 5) ? 6 : 7, tempPSprite, false);
			pSprites_FGAPay [i].GetAEComp ().SetAttachedLayersToAnimateSimultaneously (true);

			pSprites_BPay [i] = PhantomSpriteFactory.CreateAnimatingAECompSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pAEComp_SymB4T_Pay_AECompData.Clone () as AnimatingAEComposition : assetMap_MonopolyBoardwalk.pAEComp_SymB8T_Pay_AECompData.Clone () as AnimatingAEComposition, pPoint_WorldMid, 0.0f);
			// The B popcorn particle is a separate sprite. HandleReelLandedEvent and
			// HandleShowWinningLine position and play it alongside the B composition of the same
			// reel.
			pSprites_BPayParticle [i] = PhantomSpriteFactory.CreateParticleSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pParticle_SymB4T_Popcorn.Clone () : assetMap_MonopolyBoardwalk.pParticle_SymB8T_Popcorn.Clone (), default(PhantomPoint), 1.0f, true, true);

			pSprites_FGBPay [i] = PhantomSpriteFactory.CreateAnimatingAECompSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pAEComp_SymB4T_Pay_AECompData.Clone () as AnimatingAEComposition : assetMap_MonopolyBoardwalk.pAEComp_SymB8T_Pay_AECompData.Clone () as AnimatingAEComposition, pPoint_WorldMid, 0.0f);
			// The free-spin B pay disables layer 2 on short reels and layer 1 on tall reels.
			if (i < 5) {
				pSprites_FGBPay [i].GetAEComp ().SetLayerDisabled (2, true);
			} else {
				pSprites_FGBPay [i].GetAEComp ().SetLayerDisabled (1, true);
			}

			pSprites_WildPay [i] = PhantomSpriteFactory.CreateAnimatingAECompSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pAEComp_BG_SymWILD_Pay_AECompData.Clone () as AnimatingAEComposition : assetMap_MonopolyBoardwalk.pAEComp_BG_SymWILDsm_Pay_AECompData.Clone () as AnimatingAEComposition, pPoint_WorldMid, 0.0f);
			tempPSprite = PhantomSpriteFactory.CreateParticleSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pParticle_BGFG_SymWILD_MParticles.Clone () : assetMap_MonopolyBoardwalk.pParticle_BGFG_SymWILDsm_MParticles.Clone(), default(PhantomPoint), 1.0f, true, true);
			pSprites_WildPay [i].GetAEComp ().ReplaceLayerWithPhantomSprite (3, tempPSprite, false);
			tempPSprite = PhantomSpriteFactory.CreateParticleSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pParticle_BG_SymWILD_RearParticles.Clone () : assetMap_MonopolyBoardwalk.pParticle_BG_SymWILDsm_RearParticles.Clone () , pPoint_WorldMid, 0.0f, true, true);
			pSprites_WildPay [i].GetAEComp ().ReplaceLayerWithPhantomSprite (1, tempPSprite, false);
			pSprites_WildPay [i].GetAEComp ().SetAttachedLayersToAnimateSimultaneously (true);

			pSprites_FGBonusPay [i] = PhantomSpriteFactory.CreateAnimatingAECompSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pAEComp_SymBONUS_FG_Trigger_AECompData.Clone () as AnimatingAEComposition : assetMap_MonopolyBoardwalk.pAEComp_SymBONUSsm_FG_Trigger_AECompData.Clone () as AnimatingAEComposition, pPoint_WorldMid, 0.0f);
			tempPSprite = PhantomSpriteFactory.CreateParticleSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pParticle_SymBONUS_FG_Trigger_Particles.Clone () : assetMap_MonopolyBoardwalk.pParticle_SymBONUSsm_FG_Trigger_Particles.Clone (), default(PhantomPoint), 1.0f, true, true);
			pSprites_FGBonusPay [i].GetAEComp ().ReplaceLayerWithPhantomSprite (2, tempPSprite, false);
			pSprites_FGBonusPay [i].GetAEComp ().SetAttachedLayersToAnimateSimultaneously (true);

			// Unlike the other pay sprites, the free-spin wild pay starts at full fade and the
			// default point. Play1DPayAEComp fades it in from 0 before each use anyway.
			pSprites_FGWildPay [i] = PhantomSpriteFactory.CreateAnimatingAECompSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pAEComp_FG_SymWILD_Pay_AECompData.Clone () as AnimatingAEComposition : assetMap_MonopolyBoardwalk.pAEComp_FG_SymWILDsm_Pay_AECompData.Clone () as AnimatingAEComposition, default(PhantomPoint), 1.0f);
			tempPSprite = PhantomSpriteFactory.CreateParticleSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pParticle_BGFG_SymWILD_MParticles.Clone () : assetMap_MonopolyBoardwalk.pParticle_BGFG_SymWILDsm_MParticles.Clone (), default(PhantomPoint), 1.0f, true, true);
			pSprites_FGWildPay [i].GetAEComp ().ReplaceLayerWithPhantomSprite (3, tempPSprite, false);
			tempPSprite = PhantomSpriteFactory.CreateParticleSprite ((i < 5) ? assetMap_MonopolyBoardwalk.pParticle_FG_SymWILD_RearParticles.Clone () : assetMap_MonopolyBoardwalk.pParticle_FG_SymWILDsm_RearParticles.Clone (), default(PhantomPoint), 1.0f, true, true);
			pSprites_FGWildPay [i].GetAEComp ().ReplaceLayerWithPhantomSprite (1, tempPSprite, false);
			pSprites_FGWildPay [i].GetAEComp ().SetAttachedLayersToAnimateSimultaneously (true);
		}

		for (i = 0; i < 2; i++) {
			pSprites_WildTransfer [i] = new PhantomSprite[5][];
			pSprites_WildOverlay [i] = new PhantomSprite[5][];
			
			for (j = 0; j < 5; j++) {
				// Thirteen slots are allocated so rows can be addressed 1 to 12 directly.
				pSprites_WildTransfer [i] [j] = new PhantomSprite[13];
				pSprites_WildOverlay [i] [j] = new PhantomSprite[13];
				
				for (k = 1; k <= 12; k++) {
					// Transfer sprites start parked and invisible. InitWildTransferBonus moves
					// each one to its source cell before animating it.
					pSprites_WildTransfer [i] [j] [k] = PhantomSpriteFactory.CreateAnimatingAECompSprite (assetMap_MonopolyBoardwalk.pAEComp_BGFG_SymWILD_Transfer_AECompData.Clone () as AnimatingAEComposition, pPoint_OffScreen, 0.0f);
					PhantomSprite transferTemp = PhantomSpriteFactory.CreateParticleSprite (assetMap_MonopolyBoardwalk.pParticle_BGFG_SymWILD_BKGParticles.Clone (), default(PhantomPoint), 1.0f, true, true);
					pSprites_WildTransfer [i] [j] [k].GetAEComp ().ReplaceLayerWithPhantomSprite (2, transferTemp, false);
					transferTemp = PhantomSpriteFactory.CreateParticleSprite (assetMap_MonopolyBoardwalk.pParticle_BGFG_SymWILD_MParticles.Clone (), default(PhantomPoint), 1.0f, true, true);
					pSprites_WildTransfer [i] [j] [k].GetAEComp ().ReplaceLayerWithPhantomSprite (6, transferTemp, false);
					pSprites_WildTransfer [i] [j] [k].GetAEComp ().SetAttachedLayersToAnimateSimultaneously (true);
					
					// Overlay k of reel j sits on tall reel j+5, row k. Set 0 uses the main wild
					// texture and set 1 the free-spin one.
					pSprites_WildOverlay [i] [j] [k] = PhantomSpriteFactory.CreateTextureSprite( (i == 0) ? assetMap_MonopolyBoardwalk.pTexture_BGWild : assetMap_MonopolyBoardwalk.pTexture_FGWild, pBGSet.GetSymbolMidPosition(j + 5, k), 0.0f);
				}
			}
		}
	}

	public override void InitPostAssetVariables ()
	{
		base.InitPostAssetVariables ();

		// The intro starts after the base's post-asset setup, and input stays disabled until
		// UpdateGameIntro ends the intro.
		InitGameIntro ();
		bPlayingIntro = true;
	}

	private void SetTallSymbol (HydraSymbol pSymbol, int iStartSymbolType, int iEndSymbolType)
	{
		//Using HydraSymbols and HydraReelSet object array sets the symbol to the reel set. Only that symbol is drawn.
		//But, since we want this to be drawn with a double-height symbol
		//we can simply add the adjoining symbols to the symbol.
		int i = 0;
		// Every type from start to end inclusive becomes a piece. For example, 24 to 31 adds eight
		// pieces.
		for (i = iStartSymbolType; i <= iEndSymbolType; i++) {
			pSymbol.AddTallSymbolPiece (i);
		}
	}

	private bool IsClumpSymbol (int iSymbolType)
	{
		// Type groups: 0 is the short wild and 23 the tall wild; A is 1–4 and 24–31; B is 5–8 and
		// 32–39; bonus is 17–18 and 48–49; clumps are 19–22 and 50–57.
		return (IsMainClumpSymbol (iSymbolType) || IsColossalClumpSymbol (iSymbolType));
	}
	private bool IsMainClumpSymbol (int iSymbolType)
	{
		return (iSymbolType == 19 || iSymbolType == 20 || iSymbolType == 21 || iSymbolType == 22);
	}
	private bool IsColossalClumpSymbol (int iSymbolType)
	{
		return (iSymbolType == 50 || iSymbolType == 51 || iSymbolType == 52 || iSymbolType == 53 || iSymbolType == 54 || iSymbolType == 55 || iSymbolType == 56 || iSymbolType == 57);
	}
	private bool IsASymbol (int iSymbolType)
	{
		return (IsMainASymbol (iSymbolType) || IsColossalASymbol (iSymbolType));
	}
	private bool IsMainASymbol (int iSymbolType)
	{
		return (iSymbolType == 1 || iSymbolType == 2 || iSymbolType == 3 || iSymbolType == 4);
	}
	private bool IsColossalASymbol (int iSymbolType)
	{
		return (iSymbolType == 24 || iSymbolType == 25 || iSymbolType == 26 || iSymbolType == 27 || iSymbolType == 28 || iSymbolType == 29 || iSymbolType == 30 || iSymbolType == 31);
	}
	private bool IsBSymbol (int iSymbolType)
	{
		return (IsMainBSymbol (iSymbolType) || IsColossalBSymbol (iSymbolType));
	}
	private bool IsMainBSymbol (int iSymbolType)
	{
		return (iSymbolType == 5 || iSymbolType == 6 || iSymbolType == 7 || iSymbolType == 8);
	}
	private bool IsColossalBSymbol (int iSymbolType)
	{
		return (iSymbolType == 32 || iSymbolType == 33 || iSymbolType == 34 || iSymbolType == 35 || iSymbolType == 36 || iSymbolType == 37 || iSymbolType == 38 || iSymbolType == 39);
	}
	private bool IsWildSymbol (int iSymbolType)
	{
		return (IsMainWildSymbol (iSymbolType) || IsColossalWildSymbol (iSymbolType));
	}
	private bool IsMainWildSymbol (int iSymbolType)
	{
		return (iSymbolType == 0);
	}
	private bool IsColossalWildSymbol (int iSymbolType)
	{
		return (iSymbolType == 23);
	}
	private bool IsBonusSymbol (int iSymbolType)
	{
		return (IsMainBonusSymbol (iSymbolType) || IsColossalBonusSymbol (iSymbolType));
	}
	private bool IsMainBonusSymbol (int iSymbolType)
	{
		return (iSymbolType == 17 || iSymbolType == 18);
	}
	private bool IsColossalBonusSymbol (int iSymbolType)
	{
		return (iSymbolType == 48 || iSymbolType == 49);
	}

	public override void UpdateGameObjects ()
	{
		base.UpdateGameObjects ();

		// One timestamp per frame serves the infotext rule and the ambient re-arm below.
		float fCurrentTime = PhantomUtil.PhantomGetTimeMS ();

		pSprite_TransInABonusTimer.Update ();
		pSprite_TransInBBonusTimer.Update ();
		pSprite_TransOutABonusTimer.Update ();
		pSprite_TransOutBBonusTimer.Update ();
		pSprite_WildTransferBonusTimer.Update ();

		pSprite_IntroTimer.Update ();
		// Once UpdateGameIntro finishes it sets pSprite_Intro to null, which is why both intro
		// calls check it.
		if (bShouldUpdateIntro) {
			UpdateGameIntro ();
		}
		if (pSprite_Intro != null) {
			pSprite_Intro.Update ();
		}

		// For example, if the text faded out at 10000 ms, the flag comes back at 12500 ms, and
		// only if it was false.
		if ((fCurrentTime >= (fTimeInfotextFadedOut + 2500)) && !bInfotextCanFadeOut) {
			bInfotextCanFadeOut = true;
		}

		pSprite_Sounds.Update ();
		pSprite_MainAnticipation.Update ();
		pSprite_ColossalAnticipation.Update ();
		pSprite_ReelFrame.Update ();
		pSprite_TopInfoText.Update ();
		pSprite_TopFGInfoText.Update ();
		pSprite_BottomInfoText.Update ();
		pSprite_BGBackground.Update ();
		Update1DSpriteArray (pSprites_BGBonusLand);
		Update1DSpriteArray (pSprites_FGBonusLand);
		Update1DSpriteArray (pSprites_BonusPay);
		Update1DSpriteArray (pSprites_FGBonusPay);
		pSprite_FGBackground.Update ();
		pSprite_AmbientTime.Update ();

		//The FG background will look like it's in the win state every 4 seconds.
		if (pSprite_AmbientTime.ActionsComplete () && m_bDoingFreeSpins) {
			pSprite_AmbientTime.QueueDummyAction (fCurrentTime, 4000.0f);
			pSprite_FGBackground.GetAEComp ().GetLayer (16).GetReplacementSprite ().StartAnimation ();
		}
		pSprite_Retrigger.Update ();
		Update1DSpriteArray (pSprites_APay);
		Update1DSpriteArray (pSprites_FGAPay);
		Update1DSpriteArray (pSprites_BPay);
		Update1DSpriteArray (pSprites_FGBPay);
		Update1DSpriteArray (pSprites_BPayParticle);
		Update1DSpriteArray (pSprites_WildPay);
		Update1DSpriteArray (pSprites_FGWildPay);

		// Only the current mode's transfer and overlay grids are updated. Their index 0 entries
		// are skipped because they were never filled.
		Update2DSpriteArray (pSprites_WildTransfer [GetAppropriateReelSetID ()], 0, 1);
		Update2DSpriteArray (pSprites_WildOverlay [GetAppropriateReelSetID ()], 0, 1);

		pSprite_TransIn_Static.Update ();
		pSprite_TransIn_Particle1.Update ();
		pSprite_TransIn_Particle2.Update ();
		pSprite_TransIn_Obscure.Update ();
		pSprite_TransIn_Popcorn.Update ();
		pSprite_TransOutDarkOverlay.Update ();
		pSprite_TransOutBkgParticle.Update ();
		pSprite_TransOut.Update ();
		pSprite_TransOutParticle.Update ();
	}

	private void Update1DSpriteArray (PhantomSprite[] pSprite, int iIStart = 0)
	{
		int j = 0;
		for (j = iIStart; j < pSprite.Length; j++) {
			pSprite [j].Update ();
		}
	}

	private void Update2DSpriteArray (PhantomSprite[][] pSprite, int iIStart = 0, int iJStart = 0)
	{
		int i = 0;
		int j = 0;
		for (i = iIStart; i < pSprite.Length; i++) {
			for (j = iJStart; j < pSprite [i].Length; j++) {
				pSprite [i] [j].Update ();
			}
		}
	}

	private void Draw1DSpriteArray (PhantomSprite[] pSprite, int iIStart = 0)
	{
		int j = 0;
		for (j = iIStart; j < pSprite.Length; j++) {
			pSprite [j].Draw ();
		}
	}

	private void Draw1DSpriteArrayClippedToReels (PhantomSprite[] pSprite, int iIStart = 0)
	{
		int j = 0;
		for (j = iIStart; j < pSprite.Length; j++) {
			// The array index doubles as the reel ID for set 0's rects, so each sprite is clipped
			// to its own reel. The clip is removed afterwards so that later draws are not clipped.
			DrawUtils.SetClipRect (GetRectForReel (0, j));
			pSprite [j].Draw ();
			DrawUtils.UnSetClipRect ();
		}
	}

	private void Draw2DSpriteArray (PhantomSprite[][] pSprite, int iIStart = 0, int iJStart = 0)
	{
		int i = 0;
		int j = 0;
		for (i = iIStart; i < pSprite.Length; i++) {
			for (j = iJStart; j < pSprite [i].Length; j++) {
				pSprite [i] [j].Draw ();
			}
		}
	}

	public override void RenderReelPlateLayer ()
	{
		base.RenderReelPlateLayer ();
		// Both backgrounds are drawn every frame. The Calibrate methods keep exactly one of them
		// faded in.
		pSprite_FGBackground.Draw ();
		pSprite_BGBackground.Draw ();
	}

	public override void RenderSymbolOverlayLayer ()
	{
		base.RenderSymbolOverlayLayer ();

		// Draw order from bottom to top: symbol pay effects, the current mode's wild overlays and
		// wild pays (not clipped), landing effects, the frame and texts, anticipation, then the
		// wild transfer flights.
		Draw1DSpriteArrayClippedToReels (pSprites_APay);
		Draw1DSpriteArrayClippedToReels (pSprites_FGAPay);
		Draw1DSpriteArrayClippedToReels (pSprites_BPay);
		Draw1DSpriteArrayClippedToReels (pSprites_FGBPay);
		Draw1DSpriteArrayClippedToReels (pSprites_BPayParticle);
		if (!m_bDoingFreeSpins) {
			Draw2DSpriteArray (pSprites_WildOverlay [0], 0, 1);
			Draw1DSpriteArray (pSprites_WildPay);
		} else {
			Draw2DSpriteArray (pSprites_WildOverlay [1], 0, 1);
			Draw1DSpriteArray (pSprites_FGWildPay);
		}
		Draw1DSpriteArrayClippedToReels (pSprites_BGBonusLand);
		Draw1DSpriteArrayClippedToReels (pSprites_FGBonusLand);

		pSprite_ReelFrame.Draw ();
		pSprite_TopInfoText.Draw ();
		pSprite_TopFGInfoText.Draw ();
		pSprite_BottomInfoText.Draw ();
		pSprite_MainAnticipation.Draw ();
		pSprite_ColossalAnticipation.Draw ();

		Draw2DSpriteArray (pSprites_WildTransfer [GetAppropriateReelSetID ()], 0, 1);
	}

	public override void RenderPaylineOverlayLayer ()
	{
		base.RenderPaylineOverlayLayer ();

		// Bonus pay effects go on the payline overlay layer, above the symbol overlays, with one
		// pool for each mode.
		if (!m_bDoingFreeSpins) {
			Draw1DSpriteArrayClippedToReels (pSprites_BonusPay);
		} else {
			Draw1DSpriteArrayClippedToReels (pSprites_FGBonusPay);
		}
	}

	public override void RenderGameOverlay ()
	{
		base.RenderGameOverlay ();

		if (pSprite_Intro != null) {
			pSprite_Intro.Draw ();
		}

		// The dimming box sits above the intro and below the retrigger and transition sprites, so
		// it darkens the reels but not the transition art.
		pSprite_TransOutDarkOverlay.Draw ();

		pSprite_Retrigger.Draw ();

		pSprite_TransIn_Particle2.Draw ();
		pSprite_TransIn_Popcorn.Draw ();
		pSprite_TransIn_Static.Draw ();
		pSprite_TransIn_Particle1.Draw ();
		pSprite_TransOutBkgParticle.Draw ();
		pSprite_TransOut.Draw ();
		pSprite_TransOutParticle.Draw ();
		pSprite_TransIn_Obscure.Draw ();
	}

	private void Play1DPayParticles (float fTime, PhantomSprite[] pSprites, SlotSymbolPosition ssp, HydraReelSet pSet)
	{
		// Looks up the sprite by the position's reel, starts it at fTime and stops it 1500 ms
		// later.
		pSprites [ssp.reel].QueueStartAnimation (fTime);
		pSprites [ssp.reel].QueueStopAnimation (fTime + 1500.0f);
	}

	private void Play1DPayAEComp (float fTime, PhantomSprite[] pSprites, SlotSymbolPosition ssp, HydraReelSet pSet)
	{
		// Fades in with a zero last argument, runs for 1300 ms, then fades out. For example, with
		// fTime 5000 it is visible from 5000 to 6300.
		pSprites [ssp.reel].QueueFade (fTime, 0.0f, 1.0f, 0.0f);
		pSprites [ssp.reel].QueueStartAnimation (fTime);
		pSprites [ssp.reel].QueueStopAnimation (fTime + 1300.0f);
		pSprites [ssp.reel].QueueFade (fTime + 1300.0f, 1.0f, 0.0f, 0.0f);
	}

	protected override void PostSpinCleanup ()
	{
		base.PostSpinCleanup ();
		// Bonus landing effects are cleared after every spin so they do not stay on screen into
		// the next spin.
		KillLandingParticlesAndAEComps (PhantomUtil.PhantomGetTimeMS ());
	}

	private void Kill1DSpriteArrayParticles (PhantomSprite[] pSprite, float fTime, int iIStart = 0)
	{
		int j = 0;
		for (j = iIStart; j < pSprite.Length; j++) {
			// The queue is cleared before the kill is queued, so no earlier queued start stays
			// pending behind it.
			pSprite [j].ClearActionsQueue ();
			pSprite [j].QueueKillParticles (fTime);
		}
	}

	private void Kill1DSpriteArrayAEComps (PhantomSprite[] pSprite, float fTime, int iIStart = 0)
	{
		int j = 0;
		for (j = iIStart; j < pSprite.Length; j++) {
			// After the queue is cleared, the composition is stopped at fTime and hidden at once
			// with fade level 0.
			pSprite [j].ClearActionsQueue ();
			pSprite [j].QueueStopAnimation (fTime);
			pSprite [j].SetFadeLevel (0.0f);
		}
	}

	protected override void ResetSpinBasedVariables ()
	{
		base.ResetSpinBasedVariables ();

		float fCurrentTime = PhantomUtil.PhantomGetTimeMS ();
		int i = 0;
		// Both counters start from zero each spin, because HandleReelLandedEvent increments them
		// reel by reel.
		iBonusCount = 0;
		iWildCount = 0;

		m_bDoingAnticipation = false;

		// The first spin ends the intro-music guard used in StartAmbientAndStoryboardMusic.
		bPlayingIntro = false;
		bHasRetriggered = false;
		for (i = 0; i < 5; i++) {
			// Only the current mode's flags are cleared. The other mode's row keeps its values
			// until a spin runs in that mode.
			bWildIsAlsoABonus [GetAppropriateReelSetID ()] [i] = false;
		}

		KillPayParticlesAndAEComps (fCurrentTime);
		KillLandingParticlesAndAEComps (fCurrentTime);
	}

	private void KillPayParticlesAndAEComps (float fTime)
	{
		int i = 0, j = 0;
		
		Kill1DSpriteArrayAEComps (pSprites_BonusPay, fTime);
		Kill1DSpriteArrayAEComps (pSprites_APay, fTime);
		Kill1DSpriteArrayAEComps (pSprites_FGAPay, fTime);
		Kill1DSpriteArrayAEComps (pSprites_BPay, fTime);
		Kill1DSpriteArrayAEComps (pSprites_FGBPay, fTime);
		Kill1DSpriteArrayParticles (pSprites_BPayParticle, fTime);
		Kill1DSpriteArrayAEComps (pSprites_WildPay, fTime);
		Kill1DSpriteArrayAEComps (pSprites_FGBonusPay, fTime);
		Kill1DSpriteArrayAEComps (pSprites_FGWildPay, fTime);
		// Besides stopping the pay effects, this hides every wild overlay of the current mode,
		// rows 1–12 on each tall reel.
		for (i = 4; i >= 0; i--) {
			for (j = 1; j <= 12; j++) {
				pSprites_WildOverlay [GetAppropriateReelSetID ()] [i] [j].SetFadeLevel (0.0f);
			}
		}
	}

	private void KillLandingParticlesAndAEComps (float fTime)
	{
		Kill1DSpriteArrayAEComps (pSprites_BGBonusLand, fTime);
		Kill1DSpriteArrayAEComps (pSprites_FGBonusLand, fTime);
	}

	private PhantomRect GetRectForReel (int iSetID, int iReelID)
	{
		// Reel IDs 0–9 map to rects 11, 10, 9, 8, 7, 5, 4, 3, 2, 1, so rect 6 is never a reel. For
		// example, reel 5 gets rect 5. iSetID is not read, so both sets share one layout.
		int[] iColMap = new int[] { 11, 10, 9, 8, 7, 5, 4, 3, 2, 1 };
		return assetMap_MonopolyBoardwalk.pCoordLoader.GetRect (iColMap [iReelID]);
	}

	HydraPaylineRenderer GetPaylineRenderer ()
	{
		HydraPaylineRendererHD pReturnPaylineRenderer = new HydraPaylineRendererHD (assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
		// The payline thickness is 8 for every renderer built here.
		pReturnPaylineRenderer.SetPaylineThickness (8.0f);
		return pReturnPaylineRenderer;
	}

	public int GetColossalReelMultiplier (int iPaylineID)
	{
		// The multiplier is 5 during free spins and 1 otherwise.
		int iMultiplier = (m_bDoingFreeSpins) ? 5 : 1;
		return iMultiplier;																											//This is just the current multiplier. Payline can add to it afterwards.
	}

	public override void InstaSpinReels (bool bBroadcastSpinStarted)
	{
		if (bBroadcastSpinStarted) {
			// The spin is broadcast as free when free spins are running or when it was not paid
			// for.
			SlotEventDispatcher.Broadcast (new SlotEventSpinStarted (m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, GetTotalBetAmount (true), GetMaxTotalBetAmount (true), (m_bDoingFreeSpins || !PaidForSpin ()), GetTotalFeatureBet (), m_iLinesPerBet));
		}
		
		// After the instant spin, every reel of each active set reports landing in reel order on
		// both the set and the reel, and only then does SetupPostSpinVariables run.
		SpinActiveReels ();
		int i = 0, j = 0;
		for (i = 0; i < pListReelSets.Size (); i++) {
			if (pListReelSets [i].GetIsActive ()) {
				for (j = 0; j < pListReelSets [i].GetNumberOfReels (); j++) {
					pListReelSets [i].HandleReelLandedEvent (j);
					pListReelSets [i].GetReel (j).InstaSpinHandleReelLandedEvent (j);
				}
			}
		}
		SetupPostSpinVariables ();
	}

	public override void HandleReelLandedEvent (int reelSetID, int reelID)
	{
		base.HandleReelLandedEvent (reelSetID, reelID);
		
		int i = 0;
		float fTimeToUse = PhantomUtil.PhantomGetTimeMS ();

		HydraReelSet pSet = GetReelSet (reelSetID);
		// For a ten-reel set, only reel 9 counts as the last reel.
		bool bIsLastReel = (reelID + 1 >= pSet.GetNumberOfReels ()) ? true : false;

		// The main-game pools are the defaults. A and B switch to the free-spin pools here, while
		// the landing pool switches only after a bonus is found.
		PhantomSprite[] pTemp = pSprites_BGBonusLand;
		PhantomSprite[] pAPayTemp = pSprites_APay;
		PhantomSprite[] pBPayTemp = pSprites_BPay;

		if (m_bDoingFreeSpins) {
			pAPayTemp = pSprites_FGAPay;
			pBPayTemp = pSprites_FGBPay;
		}

		// This test counts all four bonus pieces, 17, 48, 18 and 49, anywhere in the reel's symbol
		// data.
		if (pSet.GetNumberOfSymbolsOnReel (reelID, 17) + pSet.GetNumberOfSymbolsOnReel (reelID, 48) + pSet.GetNumberOfSymbolsOnReel (reelID, 18) + pSet.GetNumberOfSymbolsOnReel (reelID, 49) > 0) {
			// A bonus on reel 7 with none before it, or on reel 9 with fewer than two before it,
			// is ignored entirely: it gets no landing effect, no sound and no count. For example,
			// with bonuses only on reels 2 and 9, reel 9 lands with a count of 1 and is skipped.
			if (!((reelID == 7) && (iBonusCount == 0))) {
				if (!((reelID == 9) && (iBonusCount == 0))) {
					if (!((reelID == 9) && (iBonusCount == 1))) {										//It will only do anticipation if they can trigger a bonus round.
						// Only the first visible bonus piece is used. Pieces 17 and 48 are treated
						// as the top of the pair and 18 and 49 as the bottom. The landing and pay
						// sprites are moved by half a piece height, and the landing effect fades
						// in 350 ms after the reel stops.
						for (i = 1; i <= pSet.GetNumberOfVisibleRowsForReel (reelID); i++) {			//adding AEComp to landed bns symbols here.
							if (IsBonusSymbol (pSet.GetSymbolImageIndex (reelID, i))) {
								if (m_bDoingFreeSpins) {
									pTemp = pSprites_FGBonusLand;
								}
								
								if (pSet.GetSymbolImageIndex (reelID, i) == 17) {
									Set2TallMidPosition (pTemp [reelID], pSet, reelID, i, true, fNormalSymbolHeight);
									Set2TallMidPosition ((m_bDoingFreeSpins) ? pSprites_FGBonusPay [reelID] : pSprites_BonusPay [reelID], pSet, reelID, i, true, fNormalSymbolHeight);
								} else if (pSet.GetSymbolImageIndex (reelID, i) == 48) {
									Set2TallMidPosition (pTemp [reelID], pSet, reelID, i, true, fColossalSymbolHeight);
									Set2TallMidPosition ((m_bDoingFreeSpins) ? pSprites_FGBonusPay [reelID] : pSprites_BonusPay [reelID], pSet, reelID, i, true, fColossalSymbolHeight);
								} else if (pSet.GetSymbolImageIndex (reelID, i) == 18) {
									Set2TallMidPosition (pTemp [reelID], pSet, reelID, i, false, fNormalSymbolHeight);
									Set2TallMidPosition ((m_bDoingFreeSpins) ? pSprites_FGBonusPay [reelID] : pSprites_BonusPay [reelID], pSet, reelID, i, false, fNormalSymbolHeight);
								} else if (pSet.GetSymbolImageIndex (reelID, i) == 49) {
									Set2TallMidPosition (pTemp [reelID], pSet, reelID, i, false, fColossalSymbolHeight);
									Set2TallMidPosition ((m_bDoingFreeSpins) ? pSprites_FGBonusPay [reelID] : pSprites_BonusPay [reelID], pSet, reelID, i, false, fColossalSymbolHeight);
								}
								pTemp [reelID].QueueFade (fTimeToUse + 350, 0.0f, 1.0f, 1.0f);
								pTemp [reelID].QueueStartAnimation (fTimeToUse + 350);
								break;
							}
						}
						// The sample is chosen by the count before it is incremented, so the first
						// bonus reel plays entry 0 and the second plays entry 1.
						pSprite_Sounds.QueuePlaySound (fTimeToUse + 150, assetMap_MonopolyBoardwalk.pSample_MBBonusTrig [(iBonusCount)]);
						iBonusCount++;
					}
				}
			}
		}

		//This is AEComps flipping and the symbol_clump playing paying particles
		if (pSet.GetNumberOfSymbolsOnReel (reelID, 1) + pSet.GetNumberOfSymbolsOnReel (reelID, 24) + pSet.GetNumberOfSymbolsOnReel (reelID, 4) + pSet.GetNumberOfSymbolsOnReel (reelID, 31) > 0) {
			// Only the end pieces 1, 4, 24 and 31 match a branch. Middle pieces such as 2 or 27
			// pass IsASymbol but match no branch, so the loop moves on to the next row until it
			// finds an end piece.
			for (i = 1; i <= pSet.GetNumberOfVisibleRowsForReel (reelID); i++) {
				if (IsASymbol (pSet.GetSymbolImageIndex (reelID, i))) {
					if (pSet.GetSymbolImageIndex (reelID, i) == 1) {
						Set4TallMidPosition (pAPayTemp [reelID], pSet, reelID, i, true, fNormalSymbolHeight);
						break;
					} else if (pSet.GetSymbolImageIndex (reelID, i) == 4) {
						Set4TallMidPosition (pAPayTemp [reelID], pSet, reelID, i, false, fNormalSymbolHeight);
						break;
					} else if (pSet.GetSymbolImageIndex (reelID, i) == 24) {
						Set8TallMidPosition (pAPayTemp [reelID], pSet, reelID, i, true, fColossalSymbolHeight);
						break;
					} else if (pSet.GetSymbolImageIndex (reelID, i) == 31) {
						Set8TallMidPosition (pAPayTemp [reelID], pSet, reelID, i, false, fColossalSymbolHeight);
						break;
					}
				}
			}
		}

		//This is AEComps flipping
		if (pSet.GetNumberOfSymbolsOnReel (reelID, 5) + pSet.GetNumberOfSymbolsOnReel (reelID, 32) + pSet.GetNumberOfSymbolsOnReel (reelID, 8) + pSet.GetNumberOfSymbolsOnReel (reelID, 39) > 0) {
			// The same end-piece search as for A, except that the popcorn particle is moved along
			// with the composition.
			for (i = 1; i <= pSet.GetNumberOfVisibleRowsForReel (reelID); i++) {
				if (IsBSymbol (pSet.GetSymbolImageIndex (reelID, i))) {
					if (pSet.GetSymbolImageIndex (reelID, i) == 5) {
						Set4TallMidPosition (pBPayTemp [reelID], pSet, reelID, i, true, fNormalSymbolHeight);
						Set4TallMidPosition (pSprites_BPayParticle [reelID], pSet, reelID, i, true, fNormalSymbolHeight);
						break;
					} else if (pSet.GetSymbolImageIndex (reelID, i) == 8) {
						Set4TallMidPosition (pBPayTemp [reelID], pSet, reelID, i, false, fNormalSymbolHeight);
						Set4TallMidPosition (pSprites_BPayParticle [reelID], pSet, reelID, i, false, fNormalSymbolHeight);
						break;
					} else if (pSet.GetSymbolImageIndex (reelID, i) == 32) {
						Set8TallMidPosition (pBPayTemp [reelID], pSet, reelID, i, true, fColossalSymbolHeight);
						Set8TallMidPosition (pSprites_BPayParticle [reelID], pSet, reelID, i, true, fColossalSymbolHeight);
						break;
					} else if (pSet.GetSymbolImageIndex (reelID, i) == 39) {
						Set8TallMidPosition (pBPayTemp [reelID], pSet, reelID, i, false, fColossalSymbolHeight);
						Set8TallMidPosition (pSprites_BPayParticle [reelID], pSet, reelID, i, false, fColossalSymbolHeight);
						break;
					}
				}
			}
		}

		//counting the reels that landed full of wilds.
		if (pSet.GetNumberOfSymbolsOnReel (reelID, 0) == 4) {
			iWildCount++;
		}

		//if 2 scatters landed, anticipate the next reel
		if (iBonusCount >= 2) {
			if (reelID == 3 || reelID == 4 || reelID == 6 || reelID == 8) {
				DoReelAnticipation (reelID + 1);
			}
		}

		// Normally each landing stops the next reel at once. During anticipation the chain waits
		// for the delayed stop from DoReelAnticipation, but reels 5 and 7 still stop reels 6 and 8
		// immediately.
		if ((!bIsLastReel && !m_bDoingAnticipation) || (reelID == 5 || reelID == 7)) {
			pSet.StopReel (reelID + 1, 0);
		}

		if (bIsLastReel) {
			// When the last reel lands, both anticipation particles are parked and the
			// anticipation sound stops.
			pSprite_MainAnticipation.SetMidPosition (pPoint_OffScreen);
			pSprite_ColossalAnticipation.SetMidPosition (pPoint_OffScreen);
			pSprite_Sounds.QueueStopSound (fTimeToUse, assetMap_MonopolyBoardwalk.pSample_MBAnticipation);
		}
	}

	private void DoReelAnticipation (int iReel)
	{
		// A skill stop gets no anticipation and no delayed stop.
		if (m_bDoingSkillStop) {
			return;
		}

		float fTimeToUse = PhantomUtil.PhantomGetTimeMS ();
		// Of the short reels, only reel 4 is ever passed here; it uses the main particle at reel
		// 4's centre. Tall targets hide that particle and place the colossal one on the target
		// reel.
		if (iReel < 5) {
			pSprite_MainAnticipation.SetMidPosition (GetReelSet (GetAppropriateReelSetID ()).GetClipRectForReel (4).Center ());
			pSprite_MainAnticipation.QueueStartAnimation (fTimeToUse);
		} else {
			pSprite_MainAnticipation.SetMidPosition (pPoint_OffScreen);
			pSprite_ColossalAnticipation.SetMidPosition (GetReelSet (GetAppropriateReelSetID ()).GetClipRectForReel (iReel).Center ());
			pSprite_ColossalAnticipation.QueueStartAnimation (fTimeToUse);
		}

		// The target reel is stopped with a 1500 delay. The sound starts only on the first
		// anticipation of a spin, because ResetSpinBasedVariables clears the flag.
		GetReelSet (GetAppropriateReelSetID ()).StopReel (iReel, 1500);
		if (!m_bDoingAnticipation) {
			pSprite_Sounds.QueuePlaySound (fTimeToUse, assetMap_MonopolyBoardwalk.pSample_MBAnticipation);
		}
		m_bDoingAnticipation = true;
	}

	private void Set2TallMidPosition (PhantomSprite pSprite, HydraReelSet pSet, int iReel, int iRow, bool bIsTheTop, float fHeightToUse)
	{
		// Moves by half a piece height, from an end piece to the centre of a two-piece symbol. For
		// example, a piece at y 300 with height 100 becomes 350 for the top piece and 250 for the
		// bottom.
		if (bIsTheTop) {
			pSprite.SetMidPositionXY (pSet.GetSymbolMidPosition (iReel, iRow).x, pSet.GetSymbolMidPosition (iReel, iRow).y + (fHeightToUse * 0.5f));
		} else {
			pSprite.SetMidPositionXY (pSet.GetSymbolMidPosition (iReel, iRow).x, pSet.GetSymbolMidPosition (iReel, iRow).y - (fHeightToUse * 0.5f));
		}
	}

	private void Set4TallMidPosition (PhantomSprite pSprite, HydraReelSet pSet, int iReel, int iRow, bool bIsTheTop, float fHeightToUse)
	{
		// Moves by 1.5 piece heights, from an end piece to the centre of four stacked pieces. For
		// example, a height of 100 gives a shift of 150.
		if (bIsTheTop) {
			pSprite.SetMidPositionXY (pSet.GetSymbolMidPosition (iReel, iRow).x, pSet.GetSymbolMidPosition (iReel, iRow).y + (fHeightToUse * 1.5f));
		} else {
			pSprite.SetMidPositionXY (pSet.GetSymbolMidPosition (iReel, iRow).x, pSet.GetSymbolMidPosition (iReel, iRow).y - (fHeightToUse * 1.5f));
		}
	}

	private void Set8TallMidPosition (PhantomSprite pSprite, HydraReelSet pSet, int iReel, int iRow, bool bIsTheTop, float fHeightToUse)
	{
		// Moves by 3.5 piece heights, from an end piece to the centre of eight stacked pieces. For
		// example, a height of 50 gives a shift of 175.
		if (bIsTheTop) {
			pSprite.SetMidPositionXY (pSet.GetSymbolMidPosition (iReel, iRow).x, pSet.GetSymbolMidPosition (iReel, iRow).y + (fHeightToUse * 3.5f));
		} else {
			pSprite.SetMidPositionXY (pSet.GetSymbolMidPosition (iReel, iRow).x, pSet.GetSymbolMidPosition (iReel, iRow).y - (fHeightToUse * 3.5f));
		}
	}

	protected int GetAppropriateReelSetID ()
	{
		// Every per-mode array and every GetReelSet call in the game code goes through this, so it
		// returns 1 whenever free spins are running.
		if (m_bDoingFreeSpins) {
			return 1;
		} 
		return 0;
	}

	public override float GetYCoordForTheTopOfDashboard ()
	{
		// The top of the dashboard is the height of rect 0.
		return assetMap_MonopolyBoardwalk.pCoordLoader.GetRect (0).h;
	}

	protected override void HandleShowWinningLine (SlotEvent e)
	{
		base.HandleShowWinningLine (e);
		
		int i = 0;
		int iReelSetID = GetAppropriateReelSetID ();
		float fTimeToUse = PhantomUtil.PhantomGetTimeMS ();
		SlotEventShowWinningLine pEventObject = e as SlotEventShowWinningLine;
		
		HydraReelSet pSet = GetReelSet (iReelSetID);
		WinningLineInfo wLine = pEventObject.winningLines.At (pEventObject.currentShowingIndex);

		// Effects from the previously shown line are killed first, so only the current line's
		// symbols animate.
		KillPayParticlesAndAEComps (fTimeToUse);
		
		if (wLine.winningLineType == WinningLineTypes.PAYLINE) {
			int[] pShape = pSet.GetPaylineShape (wLine.paylineIndex);
			// For example, payline 8 starts at reel 0 and payline 9 at reel 5. The shape is read
			// from index 0 in both cases, and the winning count runs from the start reel.
			int iStart = (wLine.paylineIndex % 4 == 0) ? 0 : 5;		//if the payline id is divisible by four then we need to start at reel 0, otherwise we start at reel 5.
			for (i = iStart; i < wLine.winningSymbolCount + iStart; i++) {
				SlotSymbolPosition ssP = new SlotSymbolPosition (i, pShape [i - iStart]);
				if (IsASymbol (pSet.GetHydraSymbolImage (ssP.reel, ssP.row).GetIndex ())) {
					if (m_bDoingFreeSpins) {
						Play1DPayAEComp (fTimeToUse, pSprites_FGAPay, ssP, pSet);
					} else {
						Play1DPayAEComp (fTimeToUse, pSprites_APay, ssP, pSet);
					}
				} else if (IsBSymbol (pSet.GetHydraSymbolImage (ssP.reel, ssP.row).GetIndex ())) {
					if (!m_bDoingFreeSpins) {
						Play1DPayAEComp (fTimeToUse, pSprites_BPay, ssP, pSet);
					} else {
						Play1DPayAEComp (fTimeToUse, pSprites_FGBPay, ssP, pSet);
					}
					Play1DPayParticles (fTimeToUse, pSprites_BPayParticle, ssP, pSet);
				} else if (IsWildSymbol (pSet.GetHydraSymbolImage (ssP.reel, ssP.row).GetIndex ()) || (ssP.reel >= 5 && bWildIsAlsoABonus [iReelSetID] [ssP.reel - 5])) {
					if (ssP.reel >= 5) {
						pSprites_WildOverlay [(m_bDoingFreeSpins) ? 1 : 0] [ssP.reel - 5] [ssP.row].QueueFade (fTimeToUse, 0.0f, 1.0f, 0.0f);
						pSprites_WildOverlay [(m_bDoingFreeSpins) ? 1 : 0] [ssP.reel - 5] [ssP.row].QueueFade (fTimeToUse + 1500.0f, 1.0f, 0.0f, 0.0f);
					}
					((m_bDoingFreeSpins) ? pSprites_FGWildPay [ssP.reel] : pSprites_WildPay [ssP.reel]).SetMidPosition (pSet.GetSymbolMidPosition (ssP.reel, ssP.row));
					Play1DPayAEComp (fTimeToUse, (m_bDoingFreeSpins) ? pSprites_FGWildPay : pSprites_WildPay, ssP, pSet);
				}
			}
		} else if (wLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS || wLine.winningLineType == WinningLineTypes.SCATTER) {
			// For scatter and specific-symbol lines, only the bonus symbols among the positions of
			// interest get the pay composition.
			for (i = 0; i < wLine.winningSymbolCount; i++) {
				SlotSymbolPosition ssP = wLine.symbolsOfInterest [i];
				if (IsBonusSymbol (pSet.GetSymbolImageIndex (ssP.reel, ssP.row))) {
					Play1DPayAEComp (fTimeToUse, (m_bDoingFreeSpins) ? pSprites_FGBonusPay : pSprites_BonusPay, ssP, pSet);
				}
			}
		}
	}
	protected override void InitCheatWindow ()
	{
		base.InitCheatWindow ();
		GenerateFreeSpinsCheat ();

		// Each of these cheats fills one stop per reel of the current set and applies it at once.
		pCheatWindow.AddCustomCheat ("A Symbols", CheatASymbol, true);
		pCheatWindow.AddCustomCheat ("B Symbols", CheatBSymbol, true);

		pCheatWindow.AddCustomCheat ("Wild Symbols", CheatWildSymbol, true);
		pCheatWindow.AddCustomCheat ("Wild Symbols + FS", CheatWildBonusSymbol, true);

		pCheatWindow.AddCustomCheat ("Set Free Spins to 1", CheatKillFreeSpins, true);
	}

	private void GenerateFreeSpinsCheat ()
	{
		int i = 0;
		int[][][] pReturnReelArray = new int[2][][];
		int z = 0;

		// The free-spin cheat is built for both sets: the short reels land SCATTER_BB and the tall
		// reels land COLOSSAL_SCATTER_BB.
		for (z = 0; z < 2; z++) {
			pReturnReelArray [z] = new int[10][];
			for (i = 0; i < 10; i++) {
				pReturnReelArray [z] [i] = new int[1];

				if (i < 5) {
					pReturnReelArray [z] [i] [0] = GetReelSet (z).GetReel (i).GetRandomReelStopForDesiredLandingSymbol ((int)Symbol.SCATTER_BB);
				} else {
					pReturnReelArray [z] [i] [0] = GetReelSet (z).GetReel (i).GetRandomReelStopForDesiredLandingSymbol ((int)Symbol.COLOSSAL_SCATTER_BB);
				}
			}
		}
		pCheatWindow.ActivateFreeSpinCheat (pReturnReelArray);
	}

	private void CheatASymbol (ButtonEvent e)
	{
		int i;
		// The array is sized for ten reels, matching the sets built in InitColossalReelSet. Each
		// stop is applied to its reel and also given to CheatAllReels.
		int[][] pReturnReelArray = new int[10][];

		HydraReelSet pSet = GetReelSet (GetAppropriateReelSetID ());
		for (i = 0; i < pSet.GetNumberOfReels (); i++) {
			pReturnReelArray [i] = new int[1];
			if (i < 5) {
				pReturnReelArray [i] [0] = pSet.GetReel (i).GetRandomReelStopForDesiredLandingSymbol ((int)Symbol.SCATTER_A);
			} else {
				pReturnReelArray [i] [0] = pSet.GetReel (i).GetRandomReelStopForDesiredLandingSymbol ((int)Symbol.COLOSSAL_SCATTER_A);
			}
			pSet.GetReel (i).SetReelPosition (pReturnReelArray [i] [0]);
		}
		pSet.CheatAllReels (pReturnReelArray);
		pSet.SetReelsToCheat ();
	}

	private void CheatBSymbol (ButtonEvent e)
	{
		int i;
		int[][] pReturnReelArray = new int[10][];
		HydraReelSet pSet = GetReelSet (GetAppropriateReelSetID ());
		for (i = 0; i < pSet.GetNumberOfReels (); i++) {
			pReturnReelArray [i] = new int[1];
			if (i < 5) {
				pReturnReelArray [i] [0] = pSet.GetReel (i).GetRandomReelStopForDesiredLandingSymbol ((int)Symbol.SCATTER_B);
			} else {
				pReturnReelArray [i] [0] = pSet.GetReel (i).GetRandomReelStopForDesiredLandingSymbol ((int)Symbol.COLOSSAL_SCATTER_B);
			}
			pSet.GetReel (i).SetReelPosition (pReturnReelArray [i] [0]);
		}
		pSet.CheatAllReels (pReturnReelArray);
		pSet.SetReelsToCheat ();
	}

	private void CheatWildSymbol (ButtonEvent e)
	{
		int i;
		int[][] pReturnReelArray = new int[10][];
		HydraReelSet pSet = GetReelSet (GetAppropriateReelSetID ());
		for (i = 0; i < pSet.GetNumberOfReels (); i++) {
			pReturnReelArray [i] = new int[1];
			if (i < 5) {
				pReturnReelArray [i] [0] = pSet.GetReel (i).GetRandomReelStopForDesiredLandingSymbol ((int)Symbol.WILD);
			} else {
				pReturnReelArray [i] [0] = pSet.GetReel (i).GetRandomReelStopForDesiredLandingSymbol ((int)Symbol.COLOSSAL_WILD);
			}
			pSet.GetReel (i).SetReelPosition (pReturnReelArray [i] [0]);
		}
		pSet.CheatAllReels (pReturnReelArray);
		pSet.SetReelsToCheat ();
	}
	
	private void CheatWildBonusSymbol (ButtonEvent e)
	{
		int i;
		int[][] pReturnReelArray = new int[10][];
		HydraReelSet pSet = GetReelSet (GetAppropriateReelSetID ());
		for (i = 0; i < pSet.GetNumberOfReels (); i++) {
			pReturnReelArray [i] = new int[1];
			// Wilds on every short reel plus bonus symbols on the tall reels. This makes the
			// transfer land on bonus symbols, which exercises bWildIsAlsoABonus and retriggers.
			if (i < 5) {
				pReturnReelArray [i] [0] = pSet.GetReel (i).GetRandomReelStopForDesiredLandingSymbol ((int)Symbol.WILD);
			} else {
				pReturnReelArray [i] [0] = pSet.GetReel (i).GetRandomReelStopForDesiredLandingSymbol ((int)Symbol.COLOSSAL_SCATTER_BB);
			}
			pSet.GetReel (i).SetReelPosition (pReturnReelArray [i] [0]);
		}
		pSet.CheatAllReels (pReturnReelArray);
		pSet.SetReelsToCheat ();
	}

	private void CheatKillFreeSpins (ButtonEvent e)
	{
		// Has no effect outside free spins.
		if (m_bDoingFreeSpins) {
			SetNumberOfFreeSpins (1);
		}
	}
	
	protected override HydraPaychart GetNewHydraPaychart ()
	{
		return new HydraOnDemandPaychart ("MonopolyBoardwalk");
	}
	
	public override void HandleOpenPaycharts ()
	{
		base.HandleOpenPaycharts ();
		// The click sound plays after the base has handled the paychart action. The three handlers
		// below do the same.
		assetMap_HydraBase.pSample_ButtonClick.Play ();
	}
	
	public override void HandleClosePaycharts (SlotEvent e)
	{
		base.HandleClosePaycharts (e);
		assetMap_HydraBase.pSample_ButtonClick.Play ();
	}
	
	public override void HandleNextPaychart (SlotEvent e)
	{
		base.HandleNextPaychart (e);
		assetMap_HydraBase.pSample_ButtonClick.Play ();
	}
	
	public override void HandlePreviousPaychart (SlotEvent e)
	{
		base.HandlePreviousPaychart (e);
		assetMap_HydraBase.pSample_ButtonClick.Play ();
	}

	private void InitGameIntro ()
	{
		float fTimeToUse = PhantomUtil.PhantomGetTimeMS ();
		
		// Input stays disabled from here until UpdateGameIntro re-enables it. The intro timer runs
		// for the length of the intro music sample.
		SlotEventDispatcher.Broadcast (new SlotEventDisableInput ());
		
		pSprite_Intro.QueueStartAnimation (fTimeToUse);
		pSprite_IntroTimer.QueueDummyAction (fTimeToUse, assetMap_MonopolyBoardwalk.pSample_MBIntro.GetSampleLength ());
	}

	private void UpdateGameIntro ()
	{
		// A mouse release or a spin request counts as a click-through on any frame while the intro
		// is updating.
		bIntroClickedThrough = PhantomUtil.IsMouseButtonUp () || bSpinAskedInIntro;
		
		if (pSprite_IntroTimer.ActionsComplete () || bIntroClickedThrough) {
			// On a click-through, bIntroClickedThrough is still true when the music starts, which
			// lets it pass the guard in StartAmbientAndStoryboardMusic while bPlayingIntro stays
			// true until the first spin. On timeout, bPlayingIntro is cleared first.
			if (bIntroClickedThrough) {															//else, don't change fadeInTime. The slot machine will handle it.
				StartAmbientAndStoryboardMusic (150.0f);
				bIntroClickedThrough = false;
			} else {
				bPlayingIntro = false;
				StartAmbientAndStoryboardMusic (fInitialAmbientFadeInTime);
			}
			SlotEventDispatcher.Broadcast (new SlotEventEnableInput ());
			GetIntroMusic ().SetFadeOut (250.0f);
			
			// The intro sprite is hidden and released, its fireworks are unloaded and
			// bShouldUpdateIntro is cleared, so this branch runs once.
			pSprite_Intro.SetFadeLevel (0.0f);
			pSprite_Intro.nullPointers ();
			pSprite_Intro = null;
			assetMap_MonopolyBoardwalk.pParticle_Intro_Fireworks.Unload ();
			bShouldUpdateIntro = false;
		}
	}

	/// <summary>
	/// A spin asked for while the intro plays (an auto spin, the debug run) ends the intro as a
	/// click through it does, so that, as in the rest of the family, the spin cuts the intro short
	/// rather than being dropped while input is off.
	/// </summary>
	public override void HandleRequestRepeatBetExternal (SlotEvent e)
	{
		// The flag is set and the intro is ended here directly, so input is enabled again before
		// the base handles the request.
		if (bShouldUpdateIntro) {
			bSpinAskedInIntro = true;
			UpdateGameIntro ();
		}
		base.HandleRequestRepeatBetExternal (e);
	}

	public override PhantomSample GetIntroMusic ()
	{
		return assetMap_MonopolyBoardwalk.pSample_MBIntro;
	}

	protected override void AddPrePayBonusRoundsToQueue (PhantomArrayList<BonusInformation> theQueue)
	{
		base.AddPrePayBonusRoundsToQueue (theQueue);

		// The wild transfer (ID 5) is queued before any free-spin tasks, so wilds have already
		// moved when the bonus count is checked and the trigger animations play.
		if (ShouldWildTransferFeatureTrigger ()) {
			AddWildTransferBonusToQueue (theQueue);
		}

		// Three or more bonus reels in the main game queue transition-in A (0), free spins (4)
		// with transition-in B (1) inside it, and transition-out B (3). During free spins, the
		// same count queues a retrigger (6).
		if (FreeSpinsTriggerCount () >= 3) {
			if (!m_bDoingFreeSpins) {
				DisableAppropriateLayersInTransitionIntrosAndSetVariables (FreeSpinsTriggerCount ());
				AddTransInABonusToQueue (theQueue);
				AddFreeSpinsBonusToQueue (theQueue);
				AddTransOutBBonusToQueue (theQueue);
			} else {
				DisableAppropriateRetriggerLayers (FreeSpinsTriggerCount ());
				AddRetriggerBonusToQueue (theQueue);
			}
		}
	}

	protected override void AddPostPayBonusRoundsToQueue (PhantomArrayList<BonusInformation> theQueue)
	{
		base.AddPostPayBonusRoundsToQueue (theQueue);

		// The outro (ID 2) is queued only when free spins have run out and this spin did not
		// retrigger.
		if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bHasRetriggered) {
			AddTransOutABonusToQueue (theQueue);
		}
	}

	private void AddTransInABonusToQueue (PhantomArrayList<BonusInformation> theQueue)
	{
		BonusInformation bInfo = new BonusInformation ();

		bInfo.bNeedsToShowPaylineInfo = false;
		bInfo.eTaskType = BonusRoundTasks.BONUS;
		bInfo.iUniqueID = 0;
		// The trigger is shown for 3000 ms unless insta spins are on.
		bInfo.fTimeToShowTriggered = (bInstaSpinsEnabled) ? 0.0f : 3000.0f;
		bInfo.fTimeToTransitionOutOf = 0.0f;
		bInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
		SetWinningLinesForBonus (bInfo, GetReelSet (GetAppropriateReelSetID ()));
		AddBonusToQueue (bInfo, theQueue);
	}
	private void AddTransInBBonusToQueue (PhantomArrayList<BonusInformation> theQueue)
	{
		BonusInformation bInfo = new BonusInformation ();
		bInfo.eTaskType = BonusRoundTasks.BONUS;
		bInfo.iUniqueID = 1;
		bInfo.fTimeToShowTriggered = 0.0f;
		bInfo.fTimeToTransitionOutOf = 0.0f;
		bInfo.bNeedsToShowPaylineInfo = false;
		bInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
		AddBonusToQueue (bInfo, theQueue);
	}
	private void AddFreeSpinsBonusToQueue (PhantomArrayList<BonusInformation> theQueue)
	{
		BonusInformation bInfo = new BonusInformation ();
		
		bInfo.bNeedsToShowPaylineInfo = true;
		bInfo.bNeedToShowTriggeredText = true;
		bInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
		bInfo.iUniqueID = 4;
		bInfo.fTimeToShowTriggered = 0.0f;
		bInfo.fTimeToTransitionOutOf = 0.0f;
		bInfo.m_bUsePayoutTaskQueue = true;
		// The award was set by DisableAppropriateLayersInTransitionIntrosAndSetVariables just
		// before this was queued. Transition-in B goes into this bonus's own task queue, and a
		// scatter pay line is added to the set.
		bInfo.iFreeSpinCount = iFreeSpinsCount;
		bInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
		AddTransInBBonusToQueue (bInfo.m_TaskQueue);
		SetWinningLinesForBonus (bInfo, GetReelSet (GetAppropriateReelSetID ()));
		SetBonusScatterPay ();
		
		AddBonusToQueue (bInfo, theQueue);
	}
	private void AddTransOutABonusToQueue (PhantomArrayList<BonusInformation> theQueue)
	{
		BonusInformation bInfo = new BonusInformation ();
		bInfo.eTaskType = BonusRoundTasks.BONUS;
		bInfo.iUniqueID = 2;
		bInfo.fTimeToShowTriggered = (bInstaSpinsEnabled) ? 0.0f : 3000.0f;
		bInfo.fTimeToTransitionOutOf = 0.0f;
		bInfo.bNeedsToShowPaylineInfo = false;
		AddBonusToQueue (bInfo, theQueue);
	}
	private void AddTransOutBBonusToQueue (PhantomArrayList<BonusInformation> theQueue)
	{
		BonusInformation bInfo = new BonusInformation ();
		bInfo.eTaskType = BonusRoundTasks.BONUS;
		bInfo.iUniqueID = 3;
		bInfo.fTimeToShowTriggered = 0.0f;
		bInfo.fTimeToTransitionOutOf = 0.0f;
		bInfo.bNeedsToShowPaylineInfo = false;
		AddBonusToQueue (bInfo, theQueue);
	}
	private void AddWildTransferBonusToQueue (PhantomArrayList<BonusInformation> theQueue)
	{
		BonusInformation bInfo = new BonusInformation ();
		
		bInfo.eTaskType = BonusRoundTasks.BONUS;
		bInfo.iUniqueID = 5;
		bInfo.fTimeToShowTriggered = 0.0f;
		bInfo.fTimeToTransitionOutOf = 0.0f;
		bInfo.bNeedsToShowPaylineInfo = false;
		bInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
		
		AddBonusToQueue (bInfo, theQueue);
	}

	private void AddRetriggerBonusToQueue (PhantomArrayList<BonusInformation> theQueue)
	{
		BonusInformation bInfo = new BonusInformation ();
		
		bInfo.bNeedsToShowPaylineInfo = false;
		bInfo.bNeedToShowTriggeredText = true;
		bInfo.eTaskType = BonusRoundTasks.BONUS;
		bInfo.iUniqueID = 6;
		// The retrigger display lasts as long as the retrigger composition, or 0 with insta spins.
		bInfo.fTimeToShowTriggered = (bInstaSpinsEnabled) ? 0.0f : assetMap_MonopolyBoardwalk.pAEComp_FG_Retrigger_AECompData.GetAnimationDuration ();
		bInfo.fTimeToTransitionOutOf = 0.0f;
		bInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
		
		SetWinningLinesForBonus (bInfo, GetReelSet (GetAppropriateReelSetID ()));
		SetBonusScatterPay ();
		
		AddBonusToQueue (bInfo, theQueue);
	}

	public override void InitBonus ()
	{
		// IDs 0–3, 5 and 6 are handled here. ID 4, the free spins, and any other ID fall through
		// to the base.
		switch (GetCurrentBonusID()) {
		case 0:
			InitTransInABonus();
			break;
		case 1:
			InitTransInBBonus ();
			break;
		case 2:
			InitTransOutABonus ();
			break;
		case 3:
			InitTransOutBBonus ();
			break;
		case 6:
			InitRetriggerBonus ();
			break;
		case 5:
			InitWildTransferBonus ();
			break;
		default:
			base.InitBonus ();
			break;
		}
	}

	public override void InitBonusTriggered ()
	{
		float fTimeToUse = PhantomUtil.PhantomGetTimeMS ();
		
		switch (GetCurrentBonusID()) {
		case 0:
			// The trigger stops ambient music and plays the bonus sound with the trigger
			// particles. A retrigger also fades its composition in and queues the fade-out 750 ms
			// after the composition's duration. For example, a 2000 ms composition started at t
			// fades out at t+2750.
			StopAmbientAndStoryboardMusic (150.0f);
			pSprite_Sounds.QueuePlaySound (fTimeToUse, assetMap_MonopolyBoardwalk.pSample_MBBonus);
			PlayBonusTriggeredParticle ();
			break;
		case 6:
			pSprite_Sounds.QueuePlaySound (fTimeToUse, assetMap_MonopolyBoardwalk.pSample_MBBonus);
			PlayBonusTriggeredParticle ();
			pSprite_Retrigger.QueueFade (fTimeToUse, 0.0f, 1.0f, 150.0f);
			pSprite_Retrigger.QueueStartAnimation (fTimeToUse);
			fTimeToUse += 750.0f;
			pSprite_Retrigger.QueueFade (fTimeToUse + pSprite_Retrigger.GetAEComp ().GetAnimationDuration(), 1.0f, 0.0f, 150.0f);
			break;
		default:
			base.InitBonusTriggered ();
			break;
		}
	}

	public override void UpdateBonus ()
	{
		switch (GetCurrentBonusID()) {
		case 0:
			UpdateTransInABonus ();
			break;
		case 1:
			UpdateTransInBBonus ();
			break;
		case 2:
			UpdateTransOutABonus ();
			break;
		case 3:
			UpdateTransOutBBonus ();
			break;
		case 6:
			UpdateRetriggerBonus();
			break;
		case 5:
			UpdateWildTransferBonus ();
			break;
		default:
			base.UpdateBonus ();
			break;
		}
	}

	private void InitTransInABonus ()
	{
		float fTimeToUse = PhantomUtil.PhantomGetTimeMS ();
		
		// The free-spin reels are randomised before they appear.
		GetReelSet (1).RandomizeReels ();
		
		if (!bInstaSpinsEnabled) {
			pSprite_TransIn_Popcorn.QueuePlaySound (fTimeToUse, assetMap_MonopolyBoardwalk.pSample_MBFreeSpinInfo);
			
			pSprite_TransIn_Popcorn.QueueFade (fTimeToUse, 0.0f, 1.0f, 1.0f);
			pSprite_TransIn_Popcorn.QueueStartAnimation (fTimeToUse);
			
			pSprite_TransIn_Particle1.QueueFade (fTimeToUse, 0.0f, 1.0f, 1.0f);
			pSprite_TransIn_Particle1.QueueStartAnimation (fTimeToUse);
			
			pSprite_TransIn_Particle2.QueueFade (fTimeToUse, 0.0f, 1.0f, 1.0f);
			pSprite_TransIn_Particle2.QueueStartAnimation (fTimeToUse);
			
			// The dimming box and the static composition come in 1000 ms after the popcorn and
			// particles start.
			pSprite_TransOutDarkOverlay.QueueFade (fTimeToUse + 1000.0f, 0.0f, 0.6f, 500);
			
			pSprite_TransIn_Static.QueueFade (fTimeToUse + 1000.0f, 0.0f, 1.0f, 1.0f);
			pSprite_TransIn_Static.QueueScale (fTimeToUse + 1000.0f, 0.0f, 1.0f, 500);
			
			pSprite_Sounds.QueuePlaySound (fTimeToUse, assetMap_MonopolyBoardwalk.pSample_MBBonusIntro, true);
		}
		
		KillPayParticlesAndAEComps (fTimeToUse);		//Killing here so that there's no overlapping on the first bonus display from the trigger for scatters.
		KillLandingParticlesAndAEComps (fTimeToUse);
		
		SetFreeSpinWinOffset ();
		// The scatter pay for the trigger is added to the win offset. For example, a trigger on
		// three reels reads payout index 2 and multiplies it by the total bet.
		iFreeSpinWinOffset += (mathModel as MonopolyBoardwalkMathModel).GetScatterPayout ((int)Symbol.SCATTER_BB) [FreeSpinsTriggerCount () - 1] * GetTotalBetAmount (true);
		
		if (!bInstaSpinsEnabled) {
			pSprite_TransInABonusTimer.QueueDummyAction (fTimeToUse, 3000.0f);
		}
		iBonusState = 1;
	}
	private void UpdateTransInABonus ()
	{
		float fTimeToUse = PhantomUtil.PhantomGetTimeMS ();
		//Transitions can be clicked through via using the mouse.
		if (pSprite_TransInABonusTimer.ActionsComplete () && (PhantomUtil.IsMouseButtonUp () || bInstaSpinsEnabled) && (iBonusState == 1)) {
			if (!bInstaSpinsEnabled) {
				pSprite_TransIn_Obscure.QueueStartAnimation (fTimeToUse);
				pSprite_TransIn_Obscure.QueuePlaySound (fTimeToUse, assetMap_MonopolyBoardwalk.pSample_MBTransition);
			}
			iBonusState = 2;
			if (!bInstaSpinsEnabled) {
				pSprite_TransInABonusTimer.QueueDummyAction (fTimeToUse, 2000.0f);
			}
		} else if (pSprite_TransInABonusTimer.ActionsComplete () && (iBonusState == 2)) {
			// After the 2000 ms obscure stage, every transition sprite is reset, the top texts
			// switch to the free-spin version, and the bonus reports completion.
			pSprite_TransIn_Static.SetScale (0.0f);
			pSprite_TransIn_Static.SetFadeLevel (0.0f);
			pSprite_TransIn_Static.StopAnimation ();
			pSprite_TransIn_Popcorn.SetFadeLevel (0.0f);
			pSprite_TransIn_Popcorn.StopAnimation ();
			
			pSprite_TransOutDarkOverlay.SetFadeLevel (0.0f);
			
			pSprite_TransIn_Particle1.SetFadeLevel (0.0f);
			pSprite_TransIn_Particle1.StopAnimation ();
			pSprite_TransIn_Particle1.KillParticles ();
			
			pSprite_TransIn_Particle2.SetFadeLevel (0.0f);
			pSprite_TransIn_Particle2.StopAnimation ();
			
			pSprite_TopInfoText.SetFadeLevel (0.0f);
			pSprite_TopFGInfoText.SetFadeLevel (1.0f);
			
			pSprite_Sounds.QueueStopSound (fTimeToUse, assetMap_MonopolyBoardwalk.pSample_MBBonusIntro);
			pSprite_Sounds.QueuePlaySound (fTimeToUse, assetMap_OIPBase.pSample_ClickToStart);
			
			iBonusState = 0;
			CheckPayoutStatus ();
		}
	}
	private void InitTransInBBonus ()
	{
		if (!bInstaSpinsEnabled) {
			float fTimeToUse = PhantomUtil.PhantomGetTimeMS ();
			
			// Free-spin music starts, and the task completes after 2000 ms. With insta spins
			// nothing is queued.
			pSlotCelebrationManager.StartFreeSpinMusic ();
			pSprite_TransInBBonusTimer.QueueDummyAction (fTimeToUse, 2000.0f);
		}
	}
	private void UpdateTransInBBonus ()
	{
		if (pSprite_TransInBBonusTimer.ActionsComplete ()) {
			CheckPayoutStatus ();
		}
	}

	private void InitTransOutABonus ()
	{
		float fTimeToUse = PhantomUtil.PhantomGetTimeMS ();
		HydraReelSet pSet = GetReelSet (1);
		
		// The free set's payline cycle ends and all effects are killed before the outro shows the
		// total.
		pSet.EndPaylineCycle (true);
		
		KillPayParticlesAndAEComps (fTimeToUse);
		KillLandingParticlesAndAEComps (fTimeToUse);
		
		pSlotCelebrationManager.StopFreeSpinMusic (150.0f);
		
		pSprite_Sounds.QueuePlaySound (fTimeToUse, assetMap_MonopolyBoardwalk.pSample_MBBonusOutro);
		
		// The total shown is the free-spin win plus the offset built in InitTransInABonus,
		// formatted from pennies.
		pSprite_TransOutText.SetText (HydraUtil.GetMoneyStringFromPennies (m_i64FreeSpinWinAmount + iFreeSpinWinOffset, true, (m_iBetPerLine >= 100), false, 1));
		if (!bInstaSpinsEnabled) {
			pSprite_TransOutParticle.QueueFade (fTimeToUse, 0.0f, 1.0f, 1.0f);
			pSprite_TransOutParticle.QueueStartAnimation (fTimeToUse);
			pSprite_TransOutParticle.QueuePlaySound (fTimeToUse, assetMap_MonopolyBoardwalk.pSample_MBTransition);
			pSprite_TransOutABonusTimer.QueueDummyAction (fTimeToUse, 2000.0f);
		}
	}
	private void UpdateTransOutABonus ()
	{
		if (pSprite_TransOutABonusTimer.ActionsComplete ()) {
			pSprite_TopInfoText.SetFadeLevel (1.0f);
			pSprite_TopFGInfoText.SetFadeLevel (0.0f);
			// The dimming box goes to 0.6 here, and transition-out B fades it from 0.6 back to 0
			// on the closing click.
			pSprite_TransOutDarkOverlay.SetFadeLevel ((bInstaSpinsEnabled) ? 0.0f : 0.6f);
			
			CheckPayoutStatus ();
		}
	}
	
	private void InitTransOutBBonus ()
	{
		if (!bInstaSpinsEnabled) {
			// Everything in this outro starts 1000 ms from now, and its click wait ends 4250 ms
			// after that start.
			float fTimeToUse = PhantomUtil.PhantomGetTimeMS () + 1000.0f;
			
			pSprite_TransOutBkgParticle.QueueStartAnimation (fTimeToUse);
			pSprite_TransOutBkgParticle.QueueScale (fTimeToUse, 0.0f, 1.0f, 500.0f);
			pSprite_TransOutBkgParticle.QueueFade (fTimeToUse, 0.0f, 1.0f, 1.0f);
			
			pSprite_TransOut.SetAnimationFlipped (false);
			pSprite_TransOut.QueueStartAnimation (fTimeToUse);
			pSprite_TransOut.QueueFade (fTimeToUse, 0.0f, 1.0f, 1.0f);
			pSprite_TransOut.QueuePlaySound (fTimeToUse, assetMap_MonopolyBoardwalk.pSample_MBFreeSpinInfo);
			pSprite_TransOutBBonusTimer.QueueDummyAction (fTimeToUse, 4250.0f);

		}
		iBonusState = 1;
	}
	private void UpdateTransOutBBonus ()
	{
		float fTimeToUse = PhantomUtil.PhantomGetTimeMS ();
		if (pSprite_TransOutBBonusTimer.ActionsComplete () && (PhantomUtil.IsMouseButtonUp () || bInstaSpinsEnabled) && (iBonusState == 1)) {
			if (!bInstaSpinsEnabled) {
				// The closing click plays the outro composition flipped and fades the background
				// particle out. Ambient music returns only after the second 2000 ms wait.
				pSprite_TransOut.SetAnimationFlipped (true);
				pSprite_TransOut.StartAnimation ();
				
				pSprite_TransOutBkgParticle.QueueFade (fTimeToUse, 1.0f, 0.0f, 1.0f);
				pSprite_TransOutBkgParticle.SetScale (0.0f);
				
				//Reverse the animations for out.
				pSprite_TransOutBkgParticle.QueueStopAnimation (fTimeToUse);
				
				pSprite_TransOutBBonusTimer.QueueDummyAction (fTimeToUse, 2000.0f);
				pSprite_TransOutDarkOverlay.QueueFade (fTimeToUse, 0.6f, 0, 500);
				
				pSprite_Sounds.QueuePlaySound (fTimeToUse, assetMap_OIPBase.pSample_ClickToStart);
			}
			iBonusState = 2;
		} else if (pSprite_TransOutBBonusTimer.ActionsComplete () && (iBonusState == 2)) {
			pSprite_Sounds.QueueStopSound (fTimeToUse, assetMap_MonopolyBoardwalk.pSample_MBBonusOutro);
			
			iBonusState = 0;
			StartAmbientAndStoryboardMusic (fInitialAmbientFadeInTime);
			CheckPayoutStatus ();
		}
	}

	private void InitRetriggerBonus ()
	{
		int i = 0;
		int j = 0;
		HydraReelSet pSet = GetReelSet (1);

		// Spins are added before the symbols are changed, using the increment set by
		// DisableAppropriateRetriggerLayers.
		AdjustNumberOfFreeSpins (iFreeSpinsIncrement, true);

		for (i = 4; i >= 0; i--) {
			for (j = 1; j <= 12; j++) {
				// On the free set, bonus symbols on tall reels flagged by the transfer become the
				// tall wild after the retrigger has been counted.
				if (IsBonusSymbol (pSet.GetSymbolImageIndex (i + 5, j)) && bWildIsAlsoABonus [(int)HydraSlot.ReelSet.FREEREELS] [i]) {
					ChangeSymbolToWild (pSet, i + 5, j);
				}
			}
		}
	}
	private void UpdateRetriggerBonus ()
	{
		CheckPayoutStatus ();
	}

	private void InitWildTransferBonus ()
	{
		int i = 0;
		int j = 0;
		int iReelSetID = GetAppropriateReelSetID ();
		int iNumTriggers = 0;
		float fTimeToUse = PhantomUtil.PhantomGetTimeMS ();
		float fTimeOffset = 0.0f;
		float fTimeOffset2 = 0.0f;
		HydraReelSet pSet = GetReelSet (GetAppropriateReelSetID ());
		
		bDoingWildTransfer = true;
		
		// Reels are processed from 4 down to 0. Each reel that qualifies plays the transfer sound
		// and then sends twelve flights.
		for (i = 4; i >= 0; i--) {
			if (bWildTransferWillTrigger [i]) {
				pSprite_Sounds.QueuePlaySound (fTimeToUse + fTimeOffset, assetMap_MonopolyBoardwalk.pSample_MBWildTransfer);
				fTimeOffset2 = 0.0f;
				for (j = 1; j <= 12; j++) {
					// Each flight starts on short-reel row ((j-1)/3)+1 and lands on tall-reel row
					// j. For example, j=7 gives source row 3, so every short row feeds three tall
					// rows.
					pSprites_WildTransfer [iReelSetID] [i] [j].SetMidPosition (pSet.GetSymbolMidPosition (i, ((j - 1) / 3) + 1));
					pSprites_WildTransfer [iReelSetID] [i] [j].QueueFade (fTimeToUse + fTimeOffset + fTimeOffset2, 0.0f, 1.0f, 0.0f);
					pSprites_WildTransfer [iReelSetID] [i] [j].QueueStartAnimation (fTimeToUse + fTimeOffset + fTimeOffset2);
					pSprites_WildTransfer [iReelSetID] [i] [j].QueueSkewedParabola (fTimeToUse + fTimeOffset + fTimeOffset2, pSet.GetSymbolMidPosition (i, ((j - 1) / 3) + 1), pSet.GetSymbolMidPosition (i + 5, j), -0.1f, pSprites_WildTransfer [iReelSetID] [i] [j].GetAEComp ().GetAnimationDuration () - 50);
					pSprites_WildTransfer [iReelSetID] [i] [j].QueueFade (fTimeToUse + fTimeOffset + fTimeOffset2 + pSprites_WildTransfer [iReelSetID] [i] [j].GetAEComp ().GetAnimationDuration () - 50, 1.0f, 0.0f, 150.0f);
					// The overlay fades in 50 ms before the flight's composition ends, at the same
					// moment the flight fades out.
					pSprites_WildOverlay [iReelSetID] [i] [j].QueueFade (fTimeToUse + fTimeOffset + fTimeOffset2 + pSprites_WildTransfer [iReelSetID] [i] [j].GetAEComp ().GetAnimationDuration () - 50, 0.0f, 1.0f, 150.0f);
					// Flights on one reel are 60 ms apart, and each later reel starts a random 150
					// to 250 ms after the previous one.
					fTimeOffset2 += 60.0f;
				}
				iNumTriggers++;
				fTimeOffset += UnityEngine.Random.Range (150.0f, 250.0f);
			}
		}
		
		if (!bInstaSpinsEnabled) {
			// The timer lasts the reel 0 row 1 composition's duration plus the last reel's start
			// offset plus 720, the twelve 60 ms steps.
			pSprite_WildTransferBonusTimer.QueueDummyAction (fTimeToUse, pSprites_WildTransfer [iReelSetID] [0] [1].GetAEComp ().GetAnimationDuration () + fTimeOffset + fTimeOffset2);
		}
	}
	private void FinishWildTransferBonus ()
	{
		int i = 0;
		int j = 0;
		int iReelSetID = GetAppropriateReelSetID ();
		float fTimeToUse = PhantomUtil.PhantomGetTimeMS ();
		HydraReelSet pSet = GetReelSet (GetAppropriateReelSetID ());
		
		for (i = 4; i >= 0; i--) {
			// After a click-through, queued transfer sounds are dropped and the transfer sound is
			// stopped.
			if (bWildTransferClickedThrough) {
				pSprite_Sounds.ClearActionsQueue ();
				pSprite_Sounds.QueueStopSound (fTimeToUse, assetMap_MonopolyBoardwalk.pSample_MBWildTransfer);
			}
			if (bWildTransferWillTrigger [i]) {
				for (j = 1; j <= 12; j++) {
					pSprites_WildTransfer [iReelSetID] [i] [j].ClearActionsQueue ();
					pSprites_WildTransfer [iReelSetID] [i] [j].QueueStopAnimation (fTimeToUse);
					pSprites_WildTransfer [iReelSetID] [i] [j].QueueFadeFromCurrent (fTimeToUse, 0.0f, 150.0f);
					// On each target cell, bonus symbols keep their type, get wild behaviour and
					// set the reel's flag. Every other symbol becomes type 23.
					if (IsBonusSymbol (pSet.GetSymbolImageIndex (i + 5, j))) {
						bWildIsAlsoABonus [GetAppropriateReelSetID ()] [i] = true;
						pSet.GetHydraSymbolImage (i + 5, j).SetWildBehavior (true, true);
					} else {
						ChangeSymbolToWild (pSet, i + 5, j);
					}
					pSprites_WildOverlay [iReelSetID] [i] [j].ClearActionsQueue ();
					// The overlay fades out over 150 from its current level, whether or not it had
					// finished fading in.
					pSprites_WildOverlay [iReelSetID] [i] [j].QueueFadeFromCurrent (fTimeToUse, 0.0f, 150.0f);
				}
			}
		}
	}
	
	public override void HandleBonusInput ()
	{
		base.HandleBonusInput ();
		// A click, or insta spins, during the transfer clears the timer so that
		// UpdateWildTransferBonus can finish the transfer on its next check.
		if (bDoingWildTransfer && (PhantomUtil.IsMouseButtonUp () || bInstaSpinsEnabled)) {
			bWildTransferClickedThrough = true;
			pSprite_WildTransferBonusTimer.ClearActionsQueue ();
		}
	}
	private void UpdateWildTransferBonus ()
	{
		if (pSprite_WildTransferBonusTimer.ActionsComplete ()) {
			FinishWildTransferBonus ();
			// Flags are cleared after FinishWildTransferBonus, which reads
			// bWildTransferClickedThrough.
			bDoingWildTransfer = false;
			bWildTransferClickedThrough = false;
			CheckPayoutStatus ();
		}
	}

	public override void CalibrateFreeSpins ()
	{
		base.CalibrateFreeSpins ();
		
		HydraReelSet pMainGameSet = GetReelSet (0);
		HydraReelSet pFreeSpinSet = GetReelSet (1);
		// The main set is hidden, deactivated, stops broadcasting and ends its payline cycle
		// before the free set takes over. The backgrounds and their ambient particles swap as
		// well.
		pMainGameSet.SetIsActive (false);
		pMainGameSet.SetIsVisible (false);
		pMainGameSet.SetDoBroadcastLineInfo (false);
		pMainGameSet.EndPaylineCycle (false);
		
		pFreeSpinSet.SetIsActive (true);
		pFreeSpinSet.SetIsVisible (true);
		pFreeSpinSet.SetDoBroadcastLineInfo (true);
		
		pSprite_FGBackground.SetFadeLevel (1.0f);
		pSprite_FGBackground.GetAEComp ().GetLayer (23).GetReplacementSprite ().StartAnimation ();
		
		pSprite_BGBackground.SetFadeLevel (0.0f);
		pSprite_BGBackground.GetAEComp ().GetLayer (22).GetReplacementSprite ().StopAnimation ();
	}
	public override void CalibrateNormalSpins ()
	{
		base.CalibrateNormalSpins ();
		
		HydraReelSet pMainGameSet = GetReelSet (0);
		HydraReelSet pFreeSpinSet = GetReelSet (1);
		// This reverses CalibrateFreeSpins, and the free set's payline cycle ends here.
		pMainGameSet.SetIsActive (true);
		pMainGameSet.SetIsVisible (true);
		pMainGameSet.SetDoBroadcastLineInfo (true);
		
		pFreeSpinSet.SetIsActive (false);
		pFreeSpinSet.SetIsVisible (false);
		pFreeSpinSet.SetDoBroadcastLineInfo (false);
		pFreeSpinSet.EndPaylineCycle (true);
		
		pSprite_FGBackground.SetFadeLevel (0.0f);
		pSprite_FGBackground.GetAEComp ().GetLayer (23).GetReplacementSprite ().StopAnimation ();
		
		pSprite_BGBackground.SetFadeLevel (1.0f);
		pSprite_BGBackground.GetAEComp ().GetLayer (22).GetReplacementSprite ().StartAnimation ();
	}
	
	public override float GetTransitionIntoFreeSpinsFadeDuration ()
	{
		// These four overrides all return zero. The visible transitions are bonus tasks 0 to 3
		// with their own timers.
		return 0.0f;
	}

	protected override float GetTransitionOutOfBonusRoundDuration ()
	{
		return 0.0f;
	}

	protected override float GetTransitionOutOfFreeSpinModeDuration ()
	{
		return 0.0f;
	}

	protected override float GetTransitionOutOfFreeSpinsFadeDuration ()
	{
		return 0.0f;
	}

	private bool ShouldWildTransferFeatureTrigger ()
	{
		int i = 0;
		int j = 0;
		HydraReelSet pSet = GetReelSet (GetAppropriateReelSetID ());
		bool bReturnValue = false;
		
		for (i = 0; i < 5; i++) {
			// Every call rebuilds all five flags. A reel qualifies only if every visible row is
			// wild, so a single non-wild row clears its flag. For example, only reel 2 all wild
			// gives flag 2 and a return of true.
			bWildTransferWillTrigger [i] = true;
			for (j = 1; j <= pSet.GetNumberOfVisibleRowsForReel (i); j++) {
				if (!IsWildSymbol (pSet.GetSymbolImageIndex (i, j))) {
					bWildTransferWillTrigger [i] = false;
					break;
				}
			}
			if (!bReturnValue && bWildTransferWillTrigger [i]) {
				bReturnValue = true;
			}
		}
		
		return bReturnValue;
	}
	
	private int FreeSpinsTriggerCount ()
	{
		int i = 0;
		int j = 0;
		int iNumFS = 0;
		HydraReelSet pSet = GetReelSet (GetAppropriateReelSetID ());
		
		// Counts reels, not symbols: a reel with at least one visible bonus piece adds one. For
		// example, a two-piece bonus on each of three reels gives 3.
		for (i = 0; i < pSet.GetNumberOfReels (); i++) {
			for (j = 1; j <= pSet.GetNumberOfVisibleRowsForReel (i); j++) {
				if (IsBonusSymbol (pSet.GetSymbolImageIndex (i, j))) {
					iNumFS++;
					break;
				}
			}
		}
		
		return iNumFS;
	}

	private void DisableAppropriateLayersInTransitionIntrosAndSetVariables (int iBonusCount)
	{
		// The parameter is the trigger count and hides the field of the same name. 3 gives 8
		// spins, 4 gives 12, 5 or 6 give 20, and any other value gives 8, each with its text tile.
		switch (iBonusCount) {
		case 3:
			iFreeSpinsCount = 8;
			pSprite_TransIn_StaticSpinText.SetCurrentTile (0);
			pSprite_TransIn_StaticMultiplierText.SetCurrentTile (1);
			break;
		case 4:
			iFreeSpinsCount = 12;
			pSprite_TransIn_StaticSpinText.SetCurrentTile (1);
			pSprite_TransIn_StaticMultiplierText.SetCurrentTile (1);
			break;
		case 5:
		case 6:
			iFreeSpinsCount = 20;
			pSprite_TransIn_StaticSpinText.SetCurrentTile (2);
			pSprite_TransIn_StaticMultiplierText.SetCurrentTile (1);
			break;
		default:
			iFreeSpinsCount = 8;
			pSprite_TransIn_StaticSpinText.SetCurrentTile (0);
			pSprite_TransIn_StaticMultiplierText.SetCurrentTile (1);
			break;
		}
	}
	
	private void DisableAppropriateRetriggerLayers (int iBonusCount)
	{
		// Marking the retrigger here keeps AddPostPayBonusRoundsToQueue from queuing the outro on
		// this spin. The increment follows the same 8, 12, 20 table.
		bHasRetriggered = true;
		switch (iBonusCount) {
		case 3:
			pSprite_RetriggerSpinText.SetCurrentTile (0);
			iFreeSpinsIncrement = 8;
			break;
		case 4:
			pSprite_RetriggerSpinText.SetCurrentTile (1);
			iFreeSpinsIncrement = 12;
			break;
		case 5:
		case 6:
			pSprite_RetriggerSpinText.SetCurrentTile (2);
			iFreeSpinsIncrement = 20;
			break;
		default:
			pSprite_RetriggerSpinText.SetCurrentTile (0);
			iFreeSpinsIncrement = 8;
			break;
		}
	}

	private void SetWinningLinesForBonus (BonusInformation pBonusInfo, HydraReelSet pSet)
	{
		int i = 0;
		int j = 0;
		PhantomArrayList<HydraSymbol> pSymbolArray = new PhantomArrayList<HydraSymbol> ();
		for (i = 0; i < pSet.GetNumberOfReels (); i++) {
			if (pSet.GetNumberOfSymbolsOnReel (i, 17) + pSet.GetNumberOfSymbolsOnReel (i, 48) + pSet.GetNumberOfSymbolsOnReel (i, 18) + pSet.GetNumberOfSymbolsOnReel (i, 49) > 0) {
				HydraSymbol pSym = GetBonusSymbolOnReel (pSet, i);
				j = pSym.SymbolPosition.row;
				// The found piece is used as it is only when it is 18 or 49 on row 1, or 17 or 48
				// on the last row (4 or 12). Any other case gets a new two-piece-high symbol of
				// the reel's top type, centred half a piece from the found one.
				if ((j != 1 || (pSym.GetIndex () != 18 && pSym.GetIndex () != 49)) && (j != ((i < 5) ? 4 : 12) || (pSym.GetIndex () != 17 && pSym.GetIndex () != 48))) {
					HydraSymbol pAdditionalSymToInclude = new HydraSymbol ((i < 5) ? 17 : 48, null, (i < 5) ? fNormalSymbolWidth : fColossalSymbolWidth, (i < 5) ? fNormalSymbolHeight * 2 : fColossalSymbolHeight * 2);
					// For example, on a short reel with height 100, a 17 gets an offset of +50 and
					// an 18 gets −50.
					pAdditionalSymToInclude.SetMidPosition ((pSym.GetMidPosition ()).Add (new PhantomPoint (0.0f, (i < 5) ? ((pSym.GetIndex () == 17) ? fNormalSymbolHeight / 2 : -fNormalSymbolHeight / 2) : ((pSym.GetIndex () == 48) ? fColossalSymbolHeight / 2 : -fColossalSymbolHeight / 2)))); //If it's the normal symbol type then we cannot simply add fNormalSymbolHeight, because there are two versions of the scatter.
					pSymbolArray.Add (pAdditionalSymToInclude);
				} else {
					pSymbolArray.Add (pSym);
				}
				pBonusInfo.line.AddSymbolOfInterest (i, j);
			}
		}
		pBonusInfo.line.winningSymbolCount = pSymbolArray.Size ();
		pBonusInfo.line.SetSymbolsInPayline (pSymbolArray);
		pBonusInfo.line.payboxColor = new PhantomColor (253.0f / 255.0f, 140.0f / 255.0f, 0.0f / 255.0f, 1.0f);
		pBonusInfo.line.iReelSet = pSet.GetReelSetID ();

		// The line is added to the set only when payline info is shown, so transition-in A records
		// its positions without drawing them.
		if (pBonusInfo.bNeedsToShowPaylineInfo) {
			pSet.AddWinningLine (pBonusInfo.line);
		}
	}

	private HydraSymbol GetBonusSymbolOnReel (HydraReelSet pSet, int iReelID)
	{
		int i = 0;
		// Returns the first visible bonus piece from row 1 down, or null when there is none.
		for (i = 1; i <= pSet.GetNumberOfVisibleRowsForReel (iReelID); i++) {
			HydraSymbol symbolToCheck = pSet.GetHydraSymbolImage (iReelID, i);
			if (IsBonusSymbol (symbolToCheck.GetIndex ())) {
				return symbolToCheck;
			}
		}
		return null;
	}

	private void SetBonusScatterPay ()
	{
		int i = 0;
		int j = 0;
		int iFSCount = 0;
		PhantomArrayList<HydraSymbol> pSymbolArray = new PhantomArrayList<HydraSymbol> ();
		HydraSymbol pSym;
		HydraSymbol pSym2;
		WinningLineInfo wLine = new WinningLineInfo ();
		HydraReelSet pSet = GetReelSet (GetAppropriateReelSetID ());
		for (i = 0; i < pSet.GetNumberOfReels (); i++) {
			if (pSet.GetNumberOfSymbolsOnReel (i, 17) + pSet.GetNumberOfSymbolsOnReel (i, 48) + pSet.GetNumberOfSymbolsOnReel (i, 18) + pSet.GetNumberOfSymbolsOnReel (i, 49) > 0) {
				iFSCount++;
				pSym = GetBonusSymbolOnReel (pSet, i);
				j = pSym.SymbolPosition.row;
				// The same shaping as SetWinningLinesForBonus, but this also counts the reels for
				// the pay.
				if ((j != 1 || (pSym.GetIndex () != 18 && pSym.GetIndex () != 49)) && (j != ((i < 5) ? 4 : 12) || (pSym.GetIndex () != 17 && pSym.GetIndex () != 48))) {
					pSym2 = new HydraSymbol ((i < 5) ? 17 : 48, null, (i < 5) ? fNormalSymbolWidth : fColossalSymbolWidth, (i < 5) ? fNormalSymbolHeight * 2 : fColossalSymbolHeight * 2);
					pSym2.SetMidPosition ((pSym.GetMidPosition ()).Add (new PhantomPoint (0.0f, (i < 5) ? ((pSym.GetIndex () == 17) ? fNormalSymbolHeight / 2 : -fNormalSymbolHeight / 2) : ((pSym.GetIndex () == 48) ? fColossalSymbolHeight / 2 : -fColossalSymbolHeight / 2)))); //If it's the normal symbol type then we cannot simply add fNormalSymbolHeight, because there are two versions of the scatter.
					pSymbolArray.Add (pSym2);
				} else {
					pSymbolArray.Add (pSym);
				}
				wLine.AddSymbolOfInterest (i, j);
			}
		}
		wLine.winningSymbolCount = pSymbolArray.Size ();
		wLine.SetSymbolsInPayline (pSymbolArray);
		wLine.payboxColor = new PhantomColor (253.0f / 255.0f, 140.0f / 255.0f, 0.0f / 255.0f, 1.0f);
		wLine.iReelSet = pSet.GetReelSetID ();
		// The pay is indexed by the reel count minus one. For example, 4 reels read entry 3 times
		// the total bet. A count of 0 would index −1, so this runs only after a trigger has been
		// found.
		wLine.creditsWon = (mathModel as MonopolyBoardwalkMathModel).GetScatterPayout ((int)Symbol.SCATTER_BB) [iFSCount - 1] * GetTotalBetAmount (true);
		wLine.winningLineType = WinningLineTypes.SCATTER;
		// The line text is "Scatter Pay: " followed by the pay formatted from pennies.
		wLine.text = "Scatter Pay: " + HydraUtil.GetMoneyStringFromPennies (wLine.creditsWon, true, (m_iBetPerLine >= 100), false, 1);
		pSet.AddWinningLine (wLine);
	}

	private void PlayBonusTriggeredParticle ()
	{
		int i = 0;
		int j = 0;
		float fTimeToUse = PhantomUtil.PhantomGetTimeMS ();
		HydraReelSet pSet = GetReelSet (GetAppropriateReelSetID ());
		
		// Every visible bonus cell plays, but the sprites are per reel, so several cells on one
		// reel share one composition.
		for (i = 0; i < 10; i++) {
			for (j = 1; j <= pSet.GetNumberOfVisibleRowsForReel (i); j++) {
				SlotSymbolPosition ssP = new SlotSymbolPosition (i, j);
				if (IsBonusSymbol (pSet.GetSymbolImageIndex (i, j))) {
					Play1DPayAEComp (fTimeToUse, (m_bDoingFreeSpins) ? pSprites_FGBonusPay : pSprites_BonusPay, ssP, pSet);
				}
			}
		}
	}

	private void ChangeSymbolToWild (HydraReelSet pSet, int iReel, int iRow)
	{
		// Type 23 is the tall-reel wild in IsColossalWildSymbol.
		pSet.SetSymbolType (iReel, iRow, 23);
	}

	public override PhantomSample GetStoryboardMusicSample ()
	{
		return assetMap_MonopolyBoardwalk.pSample_MBStoryboard;
	}
	
	public override PhantomSample GetAmbientStoryboardMusicSample ()
	{
		return assetMap_MonopolyBoardwalk.pSample_MBStoryboardAmb;
	}

	protected override void FadeOutAmbientStoryBoardMusic (float fFadeOutDuration)
	{
		base.FadeOutAmbientStoryBoardMusic (fFadeOutDuration);
		
		// The crowd loop follows the ambient music fade-out with the same duration.
		assetMap_MonopolyBoardwalk.pSample_MBCrowd.SetFadeOut (fFadeOutDuration, 100, 2);
	}
	
	public override void StopStoryboardMusic (float fFadeOutTime)
	{
		base.StopStoryboardMusic (fFadeOutTime);
		
		assetMap_MonopolyBoardwalk.pSample_MBCrowd.SetFadeIn (fFadeOutTime, 100, 2);
	}
	
	protected override void StartAmbientAndStoryboardMusic (float fFadeInTime)
	{
		// While the intro still counts as playing, music starts only after a click-through, and
		// the crowd loop starts and fades in with it.
		if (!bPlayingIntro || bIntroClickedThrough) {
			base.StartAmbientAndStoryboardMusic (fFadeInTime);
			
			assetMap_MonopolyBoardwalk.pSample_MBCrowd.Loop (0);
			assetMap_MonopolyBoardwalk.pSample_MBCrowd.SetFadeIn (fFadeInTime, 100, 2);
		}
	}

	public override bool CollectablesEnabled ()
	{
		return true;
	}

	protected override void SetupCollectablesInfo (CollectablesSlotInfo collectableInfo)
	{
		base.SetupCollectablesInfo (collectableInfo);
		
		// Both sets are registered for collectables, and reels 5–9 of each set are added to the
		// reel filter.
		collectableInfo.SetReelSetInfo ((int) HydraSlot.ReelSet.MAIN, 80, -1);
		collectableInfo.SetReelSetInfo ((int) HydraSlot.ReelSet.FREEREELS, 80, 4);
		
		pSlotCollectablesManager.filterTableController.ReelFilterAdd ((int) HydraSlot.ReelSet.MAIN, 5);
		pSlotCollectablesManager.filterTableController.ReelFilterAdd ((int) HydraSlot.ReelSet.MAIN, 6);
		pSlotCollectablesManager.filterTableController.ReelFilterAdd ((int) HydraSlot.ReelSet.MAIN, 7);
		pSlotCollectablesManager.filterTableController.ReelFilterAdd ((int) HydraSlot.ReelSet.MAIN, 8);
		pSlotCollectablesManager.filterTableController.ReelFilterAdd ((int) HydraSlot.ReelSet.MAIN, 9);
		
		pSlotCollectablesManager.filterTableController.ReelFilterAdd ((int) HydraSlot.ReelSet.FREEREELS, 5);
		pSlotCollectablesManager.filterTableController.ReelFilterAdd ((int) HydraSlot.ReelSet.FREEREELS, 6);
		pSlotCollectablesManager.filterTableController.ReelFilterAdd ((int) HydraSlot.ReelSet.FREEREELS, 7);
		pSlotCollectablesManager.filterTableController.ReelFilterAdd ((int) HydraSlot.ReelSet.FREEREELS, 8);
		pSlotCollectablesManager.filterTableController.ReelFilterAdd ((int) HydraSlot.ReelSet.FREEREELS, 9);
	}
}
}
