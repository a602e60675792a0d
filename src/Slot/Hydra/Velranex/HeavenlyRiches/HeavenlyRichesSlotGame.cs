/*
 * Runs a five-reel, three-row, 40-line slot with two reel sets: set 0 for the base game and set 1
 * for free spins. The game swaps which set is active, visible and broadcasting. After a spin
 * starts, SetupPostSpinVariables reads the landed symbols to set the big-win, free-spin and
 * envelope flags, then stops reel 0. Each HandleReelLandedEvent then stops the next reel, with a
 * delay chosen from those flags. Bonus rounds are queued by ID and driven by InitBonus and
 * UpdateBonus; most are timed steps that poll the pSprite_Dummy4Bonuses action queue and end by
 * calling CheckPayoutStatus.
 */
using System;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.RedEnvelope;
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HeavenlyRiches 
{
	public class HeavenlyRichesSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Holds this slot's sprites, samples, math data and coordinates. InitializeAssetMaps
		/// creates it, and InitPostAssetVariables, InitMathModel and the symbol setup all read it,
		/// so it must exist before they run.
		/// </summary>
		private HeavenlyRichesAssetMap assetMap_HR;
		/// <summary>
		/// Shared family asset map, used here only for the coin and gem particle systems that
		/// InitCelebrations attaches.
		/// </summary>
		private HydraVelranexAssetMap assetMap_VelranexBase;
		
		/// <summary>
		/// Each array holds fourteen symbols indexed by symbol ID. InitSymbolLists builds both
		/// arrays the same way, and they go to reel sets 0 and 1 respectively.
		/// </summary>
		private HydraSymbol[] pSymbols_Main;
		private HydraSymbol[] pSymbols_Free;
		
		private PhantomSprite[] pSprites_Paycharts;
		
		/// <summary>
		/// Stores the last delegate built by GetHandlerFunctionForReelSet. It keeps its previous
		/// value when that method receives an unknown set ID.
		/// </summary>
		public HydraReelSet.DelegateHandleReelLandedEvent handler;
		
		/// <summary>
		/// Each iUniqueID is the key that InitBonus and UpdateBonus switch on: 1 five of a kind, 2
		/// free-spin entry, 3 free-spin exit, 4 free spins, 7 retrigger and 9 scatter pay. The
		/// envelope round uses 8.
		/// </summary>
		private BonusInformation pBonusInfo_HR_TransIn;
		private BonusInformation pBonusInfo_HR_FreeSpins;
		private BonusInformation pBonusInfo_HR_TransOut;
		private BonusInformation pBonusInfo_HR_FiveOfAKind;
		private BonusInformation pBonusInfo_HR_ScatterPay;
		private BonusInformation pBonusInfo_HR_Retrigger;
		
		/// <summary>
		/// Holds the landing or retrigger animations for bonus symbols (index 13) in the order they
		/// landed this spin. They are drawn in RenderSymbolOverlayLayer and cleared at each spin
		/// reset, when free spins start, and when a bonus-symbol line is shown.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_BonusTriggerAnims;
		
		/// <summary>
		/// A particle effect and a dimming box, shown over the reels while a predicted big win,
		/// free-spin trigger or envelope bonus holds reel 0 for its longer stop.
		/// </summary>
		private PhantomSprite pSprite_PrecogAnim;
		private PhantomSprite pSprite_PrecogDarkness;
		
		private PhantomSprite pSprite_FiveOfAKindAnim;
		/// <summary>
		/// Never drawn. Its action queue is the timer that every bonus step polls with
		/// ActionsComplete, and it only advances when RenderBonusRound updates it.
		/// </summary>
		private PhantomSprite pSprite_Dummy4Bonuses = new PhantomSprite();
		
		private PhantomSprite pSprite_FiveFG_TransIn;
		
		private PhantomSprite pSprite_PressToStartLoopAnim;
		private PhantomSprite pSprite_PressToStartClickAnim;
		
		private PhantomSprite pSprite_TallyInAnim;
		private PhantomSprite pSprite_TallyOutAnim;
		private PhantomSprite pSprite_TallyCountup;
		private PhantomSprite pSprite_TallyFont;
		
		private PhantomSprite pSprite_Retrigger;
		
		/// <summary>
		/// Timer sprite used only to start the free-spin wait-loop sample after a delay. Clearing
		/// its queue drops that sound if it has not yet started.
		/// </summary>
		private PhantomSprite pSprite_Dummy4SFX = new PhantomSprite();
		
		/// <summary>
		/// Used as the next-reel stop delay in HandleReelLandedEvent, except for the base-game
		/// big-win gap and the longer gap before reel 4.
		/// </summary>
		protected float fBaseReelStopTime; // The time it takes for each reel to spin.

		/// <summary>
		/// Per-spin predictions that SetupPostSpinVariables computes from the landed result before
		/// the reels visibly stop. HandleReelLandedEvent and DoSkillStop read them.
		/// </summary>
		protected bool bIsABigWinGonnaHappen;
		protected bool bIsAFiveOfAKindGonnaHappen;
		protected bool bWillTriggerFreeSpinsWtihAFiveOfAKind;
		protected bool bWillWeTriggerFreespins;
		protected bool bGonnaDoAPrecognition;
		
		private RedEnvelopeBonusRound redEnvelopeBonus;
		/// <summary>
		/// SetWillWeTriggerEnvelopeTrickery recomputes this on every post-spin setup, free spins
		/// included. During free spins, ShouldWeTriggerTheEnvelopeFeature still keeps the round
		/// from being queued.
		/// </summary>
		protected bool bTriggerEnvelopeBonus = true;
		/// <summary>
		/// Set when reel 0 shows symbol 10. iJustLandedEnvelope counts those reel-0 hits and is
		/// reset each spin, so within a spin it is 0 or 1.
		/// </summary>
		protected bool bJustLandedLeftEnvelopeSymbol;
		protected int iJustLandedEnvelope;
		
		/// <summary>
		/// Step counter for the multi-frame bonuses: 1 to 4 during the free-spin entry, 5 to 8
		/// during the exit tally, and 0 when neither is running.
		/// </summary>
		protected int m_eSubgameState;
		
		/// <summary>
		/// Set when a retrigger is queued, so AddPostPayBonusRoundsToQueue skips the exit sequence
		/// on that spin. It is cleared at every spin reset during free spins.
		/// </summary>
		private bool bRetriggered;
		
		/// <summary>
		/// Counts up the free-spin total shown by pSprite_TallyFont during the exit sequence.
		/// RenderGameOverlay updates it every frame.
		/// </summary>
		private CreditAccumulator pAccumulator_FS_Tally;

		/// <summary>
		/// Defaults that InitPreAssetVariables assigns again. iNumberOfReels bounds the reel loops
		/// and marks the last reel, whose landing stops no further reel.
		/// </summary>
		protected int iNumberOfReels = 5;
		protected int iNumberOfRows = 3;
		
		//******************************************************************
		public HeavenlyRichesSlotGame() 
		{
		}
		public override String GetSlotName ()
		{
			return "Heavenly Riches";
		}
		
		public override PhantomSample GetIntroMusic()
		{
			return assetMap_HR.pSample_HR_SLOT_INTRO;
		}
		
		//******************************************************************
		public override void InitPreAssetVariables()
		{
			// Base setup runs first, so the values assigned below are the ones left in place
			// afterwards.
			base.InitPreAssetVariables();
			
			iNumberOfReels = 5;
			iNumberOfRows = 3;
			
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
			// Forty lines are both available and bet; DoMaxBet sets the bet count back to 40.
			// m_iNumberOfPaycharts sets how many pages InitPaycharts builds from
			// pAEComp_PayCharts.
			m_iNumberOfPaylines = 40;
			m_iPaylinesBetCount = 40;
			m_iFeatureBet = 15;
			
			m_iNumberOfPaycharts = 5;
		}
		
		//******************************************************************
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			
			// Reads reel set 0 and assetMap_HR, so the reel sets and asset maps must already exist
			// when this runs. The envelope round is bound to this base-game set.
			HydraReelSet pTempSet = pListReelSets.At(0);
			pBonusInfo_HR_TransIn = new BonusInformation();
			pBonusInfo_HR_TransIn.iUniqueID = 2;
			pBonusInfo_HR_TransIn.eTaskType = BonusRoundTasks.BONUS;
			pBonusInfo_HR_TransIn.bNeedsToShowPaylineInfo = true;
			// With insta spins, the triggered display time drops to zero here and for the
			// free-spin info below; the other bonuses use zero in every case.
			pBonusInfo_HR_TransIn.fTimeToShowTriggered = bInstaSpinsEnabled ? 0.0f : 5000.0f;	
			pBonusInfo_HR_TransIn.fTimeToTransitionOutOf = 0.0f;
			pBonusInfo_HR_TransIn.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			
			pBonusInfo_HR_FreeSpins = new BonusInformation();
			pBonusInfo_HR_FreeSpins.iUniqueID = 4;
			pBonusInfo_HR_FreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonusInfo_HR_FreeSpins.bNeedsToShowPaylineInfo = true;
			pBonusInfo_HR_FreeSpins.fTimeToShowTriggered = bInstaSpinsEnabled ? 0.0f : 1000.0f;	
			pBonusInfo_HR_FreeSpins.fTimeToTransitionOutOf = 0.0f;
			// Five free spins are awarded on trigger; InitRetriggerBonus adds more later.
			pBonusInfo_HR_FreeSpins.iFreeSpinCount = 5;
			pBonusInfo_HR_FreeSpins.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			
			pBonusInfo_HR_TransOut = new BonusInformation();
			pBonusInfo_HR_TransOut.iUniqueID = 3;
			pBonusInfo_HR_TransOut.eTaskType = BonusRoundTasks.BONUS;
			pBonusInfo_HR_TransOut.bNeedsToShowPaylineInfo = false;
			pBonusInfo_HR_TransOut.fTimeToShowTriggered = 0.0f;	
			pBonusInfo_HR_TransOut.fTimeToTransitionOutOf = 0.0f;
			
			pBonusInfo_HR_FiveOfAKind = new BonusInformation();
			pBonusInfo_HR_FiveOfAKind.iUniqueID = 1;
			pBonusInfo_HR_FiveOfAKind.eTaskType = BonusRoundTasks.BONUS;
			pBonusInfo_HR_FiveOfAKind.bNeedsToShowPaylineInfo = false;
			pBonusInfo_HR_FiveOfAKind.fTimeToShowTriggered = 0.0f;	
			pBonusInfo_HR_FiveOfAKind.fTimeToTransitionOutOf = 0.0f;
			
			pBonusInfo_HR_Retrigger = new BonusInformation();
			pBonusInfo_HR_Retrigger.iUniqueID = 7;
			pBonusInfo_HR_Retrigger.eTaskType = BonusRoundTasks.BONUS;
			pBonusInfo_HR_Retrigger.bNeedsToShowPaylineInfo = false;
			pBonusInfo_HR_Retrigger.fTimeToShowTriggered = 0.0f;	
			pBonusInfo_HR_Retrigger.fTimeToTransitionOutOf = 0.0f;
			
			pBonusInfo_HR_ScatterPay = new BonusInformation();
			pBonusInfo_HR_ScatterPay.eTaskType = BonusRoundTasks.BONUS;
			pBonusInfo_HR_ScatterPay.iUniqueID = 9;
			pBonusInfo_HR_ScatterPay.bNeedsToShowPaylineInfo = true;
			// The scatter-pay line uses the SCATTER type, and InitScatterPayBonus fills it with
			// the bonus symbols found on screen.
			pBonusInfo_HR_ScatterPay.line.winningLineType = WinningLineTypes.SCATTER;
			pBonusInfo_HR_ScatterPay.fTimeToShowTriggered = 0.0f;	
			pBonusInfo_HR_ScatterPay.fTimeToTransitionOutOf = 0.0f;
			
			// The round receives the prize and the bet per line as delegates. It therefore reads
			// the math prize and m_iBetPerLine at the moment it calls them, not now.
			redEnvelopeBonus = new RedEnvelopeBonusRound(assetMap_HR.RedTallyTextSetter, assetMap_HR.RedEnvelopeBonusActions,
				GetEnvelopeWinAmountFromMath, BetPerLineGetter, pTempSet, assetMap_HR.LeftEnvelopeSprite, assetMap_HR.RightEnvelopeSprite);

			// Info for the envelope round, ID 8, queued through AddBonusToQueue whenever
			// ShouldWeTriggerTheEnvelopeFeature returns true. It bypasses the payout task queue
			// and shows no triggered text.
			BonusInformation pUpAndAwayBonusInformation = new BonusInformation();
			pUpAndAwayBonusInformation.bHideHUDItems = false;
			pUpAndAwayBonusInformation.bNeedsToShowPaylineInfo = true;
			pUpAndAwayBonusInformation.bNeedToShowTriggeredText = false;
			pUpAndAwayBonusInformation.eTaskType = BonusRoundTasks.BONUS;
			pUpAndAwayBonusInformation.iUniqueID = 8;
			pUpAndAwayBonusInformation.fTimeToShowTriggered = 0.0f;
			pUpAndAwayBonusInformation.fTimeToTransitionOutOf = 0.0f;
			pUpAndAwayBonusInformation.m_bUsePayoutTaskQueue = false;
			pUpAndAwayBonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			redEnvelopeBonus.BonusInfo = pUpAndAwayBonusInformation;
		}
		//******************************************************************
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			int i,j;
			// The free-spin cheat table is two reel sets by five reels by one stop position. Only
			// set 0's stops are filled in; set 1's entries stay at zero.
			int[][][] cheat = new int[2][][];
			for(i=0; i<2;i++)
			{
				cheat[i] = new int[5][];
				for(j=0; j<5; j++)
				{
					cheat[i][j] = new int[1];
				}
			}
			cheat[0][0][0] = 6;
			cheat[0][1][0] = 31;
			cheat[0][2][0] = 10;
			cheat[0][3][0] = 23;
			cheat[0][4][0] = 15;
			pCheatWindow.ActivateFreeSpinCheat(cheat);
			// Each custom cheat sets fixed stop positions for the active reel set.
			pCheatWindow.AddCustomCheat("BigWin", DoBigWin, true);
			pCheatWindow.AddCustomCheat("FOAK", DoFiveOfAKind, true);
			pCheatWindow.AddCustomCheat("Red Env", DoRedEnvelope, true);
			pCheatWindow.AddCustomCheat("Full Scatter", DoFullScatter, true);
		}
		private void DoBigWin(ButtonEvent e)
		{
			// Does nothing during free spins. The stops are applied twice: SetReelPosition moves
			// each reel now, and the same array goes to CheatAllReels and SetReelsToCheat on the
			// active set. The three other cheat methods follow this pattern with their own stops.
			if(!m_bDoingFreeSpins)
			{
				HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
				int i;
				int[][] nQueuedCheat = new int[5][];
				for(i=0; i<pReelSet.GetNumberOfReels(); i++)
				{
					nQueuedCheat[i] = new int[1];
				}
				nQueuedCheat[0][0] = 30;
				nQueuedCheat[1][0] = 9;
				nQueuedCheat[2][0] = 19;
				nQueuedCheat[3][0] = 6;
				nQueuedCheat[4][0] = 4;

				for(i=0; i<pReelSet.GetNumberOfReels(); i++)
				{
					pReelSet.GetReel(i).SetReelPosition(nQueuedCheat[i][0]);
				}
				pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(nQueuedCheat);
				pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
			}
		}
		private void DoFiveOfAKind(ButtonEvent e)
		{
			if(!m_bDoingFreeSpins)
			{
				HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
				int i;
				int[][] nQueuedCheat = new int[5][];
				for(i=0; i<pReelSet.GetNumberOfReels(); i++)
				{
					nQueuedCheat[i] = new int[1];
				}
				nQueuedCheat[0][0] = 8;
				nQueuedCheat[1][0] = 10;
				nQueuedCheat[2][0] = 30;
				nQueuedCheat[3][0] = 33;
				nQueuedCheat[4][0] = 10;

				for(i=0; i<pReelSet.GetNumberOfReels(); i++)
				{
					pReelSet.GetReel(i).SetReelPosition(nQueuedCheat[i][0]);
				}
				pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(nQueuedCheat);
				pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
			}
		}
		private void DoRedEnvelope(ButtonEvent e)
		{
			if(!m_bDoingFreeSpins)
			{
				HydraReelSet pReelSet = pListReelSets.At( GetAppropriateReelSet() );
				int i;
				int[][] nQueuedCheat = new int[5][];
				for (i = 0; i < pReelSet.GetNumberOfReels(); i++)
				{
					nQueuedCheat[i] = new int[1];
				}
				nQueuedCheat[0][0] = 2;
				nQueuedCheat[1][0] = 8;
				nQueuedCheat[2][0] = 24;
				nQueuedCheat[3][0] = 7;
				nQueuedCheat[4][0] = 29;
				
				for (i = 0; i < pReelSet.GetNumberOfReels(); i++)
				{
					pReelSet.GetReel( i ).SetReelPosition( nQueuedCheat[ i ][ 0 ] );
				}
				pListReelSets.At( GetAppropriateReelSet() ).CheatAllReels( nQueuedCheat );
				pListReelSets.At( GetAppropriateReelSet() ).SetReelsToCheat();
			}
		}
		private void DoFullScatter(ButtonEvent e)
		{
			if(!m_bDoingFreeSpins)
			{
				HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
				int i;
				int[][] nQueuedCheat = new int[5][];
				for(i=0; i<pReelSet.GetNumberOfReels(); i++)
				{
					nQueuedCheat[i] = new int[1];
				}
				nQueuedCheat[0][0] = 27;
				nQueuedCheat[1][0] = 15;
				nQueuedCheat[2][0] = 0;
				nQueuedCheat[3][0] = 18;
				nQueuedCheat[4][0] = 11;

				for(i=0; i<pReelSet.GetNumberOfReels(); i++)
				{
					pReelSet.GetReel(i).SetReelPosition(nQueuedCheat[i][0]);
				}
				pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(nQueuedCheat);
				pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
			}
		}
		
		//******************************************************************
		public override void DoMaxBet()
		{
					// Sets 40 lines and the maximum bet per line before charging, so the charge
					// uses the max bet. No charge is made in tournament mode. Cleanup runs before
					// every reel is set spinning.
					m_eGameState = GameStates.SPINNING_REELS;
					m_iPaylinesBetCount = 40;
					SetBetPerLine(m_iMaxBetPerLine);
					if (!m_bTournamentMode)
					{
						ChargeForSpin();
					}
					PreSpinCleanUp();
					SetAllReelsToSpin();
		}
		
		//******************************************************************
		protected override void InitializeAssetMaps ()
		{
			base.InitializeAssetMaps();
			
			// Both maps are registered with assetMapManager; later init steps read assetMap_HR for
			// math, symbols, coordinates and sprites.
			assetMap_HR = new HeavenlyRichesAssetMap(atlas); 
			assetMapManager.Add(assetMap_HR);
			
			assetMap_VelranexBase = new HydraVelranexAssetMap(atlas);
			assetMapManager.Add(assetMap_VelranexBase);
		}
		//******************************************************************
		public override void InitMathModel()
		{
			base.InitMathModel();
			// Every cast to HeavenlyRichesMathModel in this class depends on this assignment. The
			// loader comes from assetMap_HR, so the asset maps must be initialized first.
			mathModel = new HeavenlyRichesMathModel();
			mathModel.SetMathLoader(assetMap_HR.pMaths);
			mathModel.InitMathVars();
		}
		
		//******************************************************************
		protected override void InitSymbolRanks()
		{
			base.InitSymbolRanks();
		}
		
		//******************************************************************
		protected override void InitPaylineConfigData()
		{
			// Loads payline shapes and colors from the named text asset; InitReelSets passes both
			// to each reel set.
			pPaylineConfigData = new PaylineConfigData(assetMap_HR.GetTextAssetData("PaylineConfiguration_40_Lines_HR"));
		}
		
		//******************************************************************
		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
		}
		
		//******************************************************************
		protected override void InitSymbolLists()
		{
			
			int i;
			
			// Both arrays are filled the same way: symbol size comes from slot rectangle 7 and
			// pays come from the math model for each index.
			pSymbols_Main = new HydraSymbol[14];
			pSymbols_Free = new HydraSymbol[14];
			
			for (i = 0; i < 14; i++)
			{
				HydraSymbol hydraSymbol = new HydraSymbol(i, assetMap_HR.pAnimTileMap_MainStaticSymbols[i], 
					assetMap_HR.pSlotCoords.GetRect(7).w, assetMap_HR.pSlotCoords.GetRect(7).h);
				hydraSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Main[i] = hydraSymbol;
			}
			for (i = 0; i < 14; i++)
			{
				HydraSymbol hydraSymbol = new HydraSymbol(i, assetMap_HR.pAnimTileMap_MainStaticSymbols[i], 
					assetMap_HR.pSlotCoords.GetRect(7).w, assetMap_HR.pSlotCoords.GetRect(7).h);
				hydraSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Free[i] = hydraSymbol;
			}
			
			// Setting the behavior of all symbols
			pSymbols_Main[0].SetWildBehavior(true, true);
			// Index 0 is wild, 12 scatter and 13 bonus. The scatter's pay is replaced with
			// GetScatterSymbolPay. The bonus keeps its regular pays, which InitScatterPayBonus and
			// the free-spin offset read.
			pSymbols_Main[13].SetIsBonusSymbol(true);
			pSymbols_Main[12].SetIsScatterSymbol(true);
			pSymbols_Main[12].SetSymbolPay(((HeavenlyRichesMathModel)mathModel).GetScatterSymbolPay());
			
			pSymbols_Main[0].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_SymAnim_SymWild_AECompData);
			pSymbols_Main[1].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_SymAnim_SymA_AECompData);
			pSymbols_Main[2].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_SymAnim_SymB_AECompData);
			pSymbols_Main[3].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_SymAnim_SymC_AECompData);
			pSymbols_Main[4].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_SymAnim_SymD_AECompData);
			pSymbols_Main[5].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_SymAnim_SymE_AECompData);
			pSymbols_Main[6].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_SymAnim_SymF_AECompData);
			pSymbols_Main[7].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_SymAnim_SymG_AECompData);
			pSymbols_Main[8].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_RedEnvelope_DragonRight_JackStatic_AECompData);
			pSymbols_Main[9].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_RedEnvelope_DragonRight_TenStatic_AECompData);
			pSymbols_Main[10].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_RedEnvelope_DragonLeft_NineStatic_AECompData);
			pSymbols_Main[11].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_RedEnvelope_DragonRight_NineStatic_AECompData);
			pSymbols_Main[12].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_Scatter_AECompData);
			pSymbols_Main[13].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_Bonus_AECompData);
			
			// Symbol 7 gets two pieces, 10 and 11, and symbols 10 and 11 both take piece 7.
			pSymbols_Main[8].AddTallSymbolPiece(5);
			pSymbols_Main[9].AddTallSymbolPiece(6);
			pSymbols_Main[10].AddTallSymbolPiece(7);
			pSymbols_Main[11].AddTallSymbolPiece(7);
			pSymbols_Main[5].AddTallSymbolPiece(8);
			pSymbols_Main[6].AddTallSymbolPiece(9);
			pSymbols_Main[7].AddTallSymbolPiece(10);
			pSymbols_Main[7].AddTallSymbolPiece(11);
			
			pSymbols_Main[8].SetRenderBehavior(true, true);
			pSymbols_Main[9].SetRenderBehavior(true, true);
			pSymbols_Main[10].SetRenderBehavior(true, true);
			pSymbols_Main[11].SetRenderBehavior(true, true);
			pSymbols_Main[13].SetRenderBehavior(true, true);
			
			// The free-spin list repeats the main configuration exactly, so a change to one list
			// has to be made to the other as well.
			pSymbols_Free[0].SetWildBehavior(true, true);
			pSymbols_Free[13].SetIsBonusSymbol(true);
			pSymbols_Free[12].SetIsScatterSymbol(true);
			pSymbols_Free[12].SetSymbolPay(((HeavenlyRichesMathModel)mathModel).GetScatterSymbolPay());
			
			pSymbols_Free[0].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_SymAnim_SymWild_AECompData);
			pSymbols_Free[1].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_SymAnim_SymA_AECompData);
			pSymbols_Free[2].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_SymAnim_SymB_AECompData);
			pSymbols_Free[3].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_SymAnim_SymC_AECompData);
			pSymbols_Free[4].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_SymAnim_SymD_AECompData);
			pSymbols_Free[5].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_SymAnim_SymE_AECompData);
			pSymbols_Free[6].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_SymAnim_SymF_AECompData);
			pSymbols_Free[7].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_SymAnim_SymG_AECompData);
			pSymbols_Free[8].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_RedEnvelope_DragonRight_JackStatic_AECompData);
			pSymbols_Free[9].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_RedEnvelope_DragonRight_TenStatic_AECompData);
			pSymbols_Free[10].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_RedEnvelope_DragonLeft_NineStatic_AECompData);
			pSymbols_Free[11].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_RedEnvelope_DragonRight_NineStatic_AECompData);
			pSymbols_Free[12].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_Scatter_AECompData);
			pSymbols_Free[13].SetAECompAsSymbolAnimation(assetMap_HR.pAEComp_Bonus_AECompData);
			
			pSymbols_Free[8].AddTallSymbolPiece(5);
			pSymbols_Free[9].AddTallSymbolPiece(6);
			pSymbols_Free[10].AddTallSymbolPiece(7);
			pSymbols_Free[11].AddTallSymbolPiece(7);
			pSymbols_Free[5].AddTallSymbolPiece(8);
			pSymbols_Free[6].AddTallSymbolPiece(9);
			pSymbols_Free[7].AddTallSymbolPiece(10);
			pSymbols_Free[7].AddTallSymbolPiece(11);
			
			pSymbols_Free[8].SetRenderBehavior(true, true);
			pSymbols_Free[9].SetRenderBehavior(true, true);
			pSymbols_Free[10].SetRenderBehavior(true, true);
			pSymbols_Free[11].SetRenderBehavior(true, true);
			pSymbols_Free[13].SetRenderBehavior(true, true);
		}
		
		//******************************************************************
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet (iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			
			// Landing events go straight to HandleReelLandedEvent, not through
			// GetHandlerFunctionForReelSet.
			HydraReelSet.DelegateHandleReelLandedEvent myHandler 
				= new HydraReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEvent); 
			
			HydraReelSet pSet = new HydraReelSet();
			pSet.AttachHandleReelLandedEventDelegate(myHandler);
			pSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pSet.AttachPaylineShapes(paylines);
			pSet.SetReelSetID(iSetID);
			pSet.SetBetPerLine(betPerLine);
			pSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pSet.SetUseConstantPaylineCycleRate(true);
			pSet.SetUsePaylineColorOnMessageText(false);
			
			int i;
			// Paying symbols are always clones of the main list, whatever array is passed as
			// symbols; the reels themselves use the passed array.
			PhantomArrayList<HydraSymbol> symbs = new PhantomArrayList<HydraSymbol>();
			for (i = 0; i < 14; i++)
			{
				symbs.Add(pSymbols_Main[i].Clone(false));
			}
			
			pSet.SetPayingSymbols(symbs);
			// Builds one reel per iNumberOfReels, each with its own row of reel probabilities and
			// the rectangle from GetRectForReel.
			for (i = 0; i < iNumberOfReels; i++)
			{
				HydraSlotReel reel = new HydraSlotReel(i, symbols, reelProbs[i], iNumberOfRows
					, GetRectForReel(iSetID, i), true);
				reel.SetUseDirectSymbolSizeOption(true);
				// The secondary clip spans x from 0 to 1, using the reel's own clip top and
				// height.
				PhantomRect pSecondaryClipRect = new PhantomRect(0,reel.GetClipRect().y,1,reel.GetClipRect().h);
				reel.SetSecondaryClipRect(pSecondaryClipRect);
				pSet.Add(reel);
			}
			
			HydraPaylineRendererHD paylineRendererRef = new HydraPaylineRendererHD(null, null);
			pSet.AttachPaylineRenderer(paylineRendererRef);

			// Set 1, or every set in free-spin test mode, starts hidden and not broadcasting.
			// InitReelSets then sets these flags again explicitly.
			if (iSetID == 1 || bTestFreeSpins)
			{
				pSet.SetIsActive(false);
				pSet.SetIsVisible(false);
				pSet.SetDoBroadcastLineInfo(false);
			}
			else
			{
				pSet.SetIsActive(true);
				pSet.SetIsVisible(true);
				pSet.SetDoBroadcastLineInfo(true);
			}
			pSet.Init();
			pListReelSets.Add(pSet);
		}
		
		
		//******************************************************************
		protected override void InitReelSets()
		{
			base.InitReelSets();

			// After both sets are built, set 0 is forced on and set 1 off, whatever the test flag
			// says. In test mode CalibrateFreeSpins then swaps them: on/off becomes off/on,
			// leaving set 1 active.
			InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(),
				pPaylineConfigData.GetPaylineColors(), ((HeavenlyRichesMathModel)mathModel).GetReelProbsForSet(0));
			InitReelSet(1, m_iBetPerLine, pSymbols_Free, pPaylineConfigData.GetPaylineShapes(),
				pPaylineConfigData.GetPaylineColors(), ((HeavenlyRichesMathModel)mathModel).GetReelProbsForSet(1));
			pListReelSets.At(0).SetIsActive(true);
			pListReelSets.At(0).SetIsVisible(true);
			pListReelSets.At(0).SetDoBroadcastLineInfo(true);			
			pListReelSets.At(1).SetIsActive(false);
			pListReelSets.At(1).SetIsVisible(false);
			pListReelSets.At(1).SetDoBroadcastLineInfo(false);
			
			if(bTestFreeSpins)
			{
				CalibrateFreeSpins();
			}
		}
		public override void CalibrateFreeSpins()
		{
			// Base calibration runs first, then the two reel sets are swapped.
			base.CalibrateFreeSpins();
			SwitchActivateSets();
		}
		
		private void SwitchActivateSets()
		{
			// Flips the active, visible and broadcast flags on every reel set. With one set on and
			// one off this swaps them, and a second call restores the start state. The exit
			// sequence calls it to return to set 0.
			foreach (HydraReelSet pReelSet in pListReelSets)
			{
				pReelSet.SetIsActive(!pReelSet.GetIsActive());
				pReelSet.SetIsVisible(!pReelSet.GetIsVisible());
				pReelSet.SetDoBroadcastLineInfo(!pReelSet.GetDoBroadcastLineInfo());
			}			
		}
		//******************************************************************
		protected PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
			PhantomRect pRect;
			// Reels 0 to 4 use slot rectangles 1 to 5; any other ID falls back to a unit
			// rectangle.
			if (iReelID == 0)
			{
				pRect = assetMap_HR.pSlotCoords.GetRect(1);
			}
			else if (iReelID == 1)
			{
				pRect = assetMap_HR.pSlotCoords.GetRect(2);
			}
			else if (iReelID == 2)
			{
				pRect = assetMap_HR.pSlotCoords.GetRect(3);
			}
			else if (iReelID == 3)
			{
				pRect = assetMap_HR.pSlotCoords.GetRect(4);
			}
			else if (iReelID == 4)
			{
				pRect = assetMap_HR.pSlotCoords.GetRect(5);
			}
			else
			{
				pRect = new PhantomRect(0, 0, 1, 1);
			}
			// Together these two lines move the top down by about 0.00098 and the bottom edge up
			// by about 0.00249 (0.00347 minus 0.00098), trimming both ends of the reel area.
			pRect.y += 0.0009765625f; // or, 1/1024
			pRect.h -= 0.0034722222f; // or, 128 divided by 36864, or 128 * (1/9) * (1/2048)
			return pRect;
		}
		
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
		}
		
		//******************************************************************
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			// Both reel plates are centered; the free-spin plate starts fully faded.
			spriteReelPlate = new PhantomSprite();
			spriteReelPlate.CreateFromAnimatingTileMap(assetMap_HR.pAEComp_Bkgs_BSReelPlate_AECompData);
			spriteReelPlate.SetMidPosition(0.5f, 0.5f);
			
			spriteFreeSpinReelPlate = new PhantomSprite();
			spriteFreeSpinReelPlate.CreateFromAnimatingTileMap(assetMap_HR.pAEComp_Bkgs_FGReelPlate_AECompData);
			spriteFreeSpinReelPlate.SetMidPosition(0.5f, 0.5f);
			spriteFreeSpinReelPlate.SetFadeLevel(0); // Hide it for base game.
			
			pSprite_PrecogAnim = assetMap_HR.GetPrecogParticleAnimation();
			// The darkness is a colored box scaled by 40 and centered on slot midpoint 0. It stays
			// faded out until a precognition fades it up to 0.4.
			pSprite_PrecogDarkness = new PhantomSprite();
			pSprite_PrecogDarkness.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
			pSprite_PrecogDarkness.SetMidPosition(assetMap_HR.pSlotCoords.GetMidPoint(0));
			pSprite_PrecogDarkness.SetScale(40);
			pSprite_PrecogDarkness.SetFadeLevel(0);

			pSprite_FiveOfAKindAnim = assetMap_HR.GetFOAKAnimation();
			
			pList_BonusTriggerAnims = new PhantomArrayList<PhantomSprite>();
			
			pSprite_FiveFG_TransIn = assetMap_HR.GetFiveFreeGamesTransInAnim();
			
			pSprite_PressToStartLoopAnim = assetMap_HR.GetPressToStartLoopAnim();
			
			pSprite_PressToStartClickAnim = assetMap_HR.GetPressToStartClickedAnim();
			
			// Created once and reset at the start of each exit sequence.
			pAccumulator_FS_Tally = new CreditAccumulator(null);
			
			pSprite_TallyFont = assetMap_HR.GetTallyFontSprite();
			
			pSprite_TallyInAnim = assetMap_HR.GetTallyTransIn();
			
			pSprite_TallyOutAnim = assetMap_HR.GetTallyTransOut();
			
			pSprite_TallyCountup = assetMap_HR.GetTallyCountupAnim();
			
			// Starting retrigger banner; InitRetriggerBonus replaces it with the variant for the
			// retrigger count.
			pSprite_Retrigger = assetMap_HR.GetRetriggerAnimation(1);
		}
		
		//******************************************************************
		public override void InitPaycharts()
		{
			// Creates one fully visible sprite per paychart page and hands them to the paychart
			// object in order.
			m_pPaychartObject = new HydraPaychart();
			pSprites_Paycharts = new PhantomSprite[m_iNumberOfPaycharts];
			
			for(int i=0; i<m_iNumberOfPaycharts; i++)
			{
				pSprites_Paycharts[i] = new PhantomSprite();
				pSprites_Paycharts[i].CreateFromAnimatingTileMap(assetMap_HR.pAEComp_PayCharts[i]);
				pSprites_Paycharts[i].SetMidPosition(0.5f, 0.5f);
				pSprites_Paycharts[i].SetFadeLevel(1);
				
				m_pPaychartObject.AddPaychartPageSprite(pSprites_Paycharts[i]);
			}
		}
		
		//******************************************************************
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			
			// The array is one longer than the bang-up sample list, and indexes 0 to 9 are
			// written, so at least nine bang-up samples must exist. values and durations both have
			// ten entries and are passed together.
			float[] durations = new float[assetMap_HR.pSamples_BangUps.Length + 1];
			durations[0] = 914;
			durations[1] = 2908;
			durations[2] = 2912;
			durations[3] = 4835;
			durations[4] = 8935;
			durations[5] = 26216;
			durations[6] = 37753;
			durations[7] = 80000;
			durations[8] = 160632;
			durations[9] = 160632;
			
			int[] values = new int[]{0,9,25,97,161,281,520,800,1000,10000000};
			pSlotCelebrationManager = new HeavenlyRichesCelebrations(m_bShowAsCash);
			pSlotCelebrationManager.InitBaseSamples(assetMap_HR.pSamples_BangUps, assetMap_HR.pSamples_Stingers);
			pSlotCelebrationManager.SetWinAmountsAndCountupDurations(values, durations);
			
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_HR.pSample_HR_FG_Loop, assetMap_HR.pSample_HR_FG_CR_Sync, 
				assetMap_HR.pSample_HR_FG_CR_stop); 

			
			// Thresholds use indexes 0 to 3; the particle systems below are attached at indexes 1,
			// 2 and 3.
			pSlotCelebrationManager.SetThreshold(0, 0.0f);
			pSlotCelebrationManager.SetThreshold(1, 10.0f);
			pSlotCelebrationManager.SetThreshold(2, 25.0f);
			pSlotCelebrationManager.SetThreshold(3, 75.0f);
			
			((HeavenlyRichesCelebrations)pSlotCelebrationManager).AddMainParticleSystem
				(assetMap_VelranexBase.pParticle_GlowCoins, 1);
			((HeavenlyRichesCelebrations)pSlotCelebrationManager).AddMainParticleSystem
				(assetMap_VelranexBase.pParticle_GlowCoins, 2);
			((HeavenlyRichesCelebrations)pSlotCelebrationManager).AddMainParticleSystem
				(assetMap_VelranexBase.pParticle_GlowCoinsAndGems, 3);
			
			((HeavenlyRichesCelebrations)pSlotCelebrationManager).AddBigWinAssets(assetMap_HR.GetBigWinAnimation());
			((HeavenlyRichesCelebrations)pSlotCelebrationManager).AddBigWinSamples(assetMap_HR.pSample_HR_BigWin, 
				assetMap_HR.pSample_Set3_CoinsAndGems, assetMap_HR.pSample_Set3_Coins);
			
		}
		
		//******************************************************************
		public override void InitInfotexts()
		{
			base.InitInfotexts();
		}
		//******************************************************************
		protected virtual int GetAppropriateReelSet()
		{
			// The cheats, the envelope and free-spin scans, and the scatter pay all read the set
			// chosen here.
			if (m_bDoingFreeSpins)
			{
				return 1;
			}
			return 0;
		}
		
		
		public HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int reelSetID)
		{
			// Returns a delegate for set 0 or 1 and stores it in handler. For any other ID the
			// stored handler is returned unchanged, which is null if none has been built yet.
			switch(reelSetID)
			{
				case 0:
					handler = new HydraReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEventForMainSet);
					break;
				case 1:
					handler = new HydraReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEventForFreeSet);
					break;
				default:
					break;
			}
			return handler;
		}
		
		protected virtual void HandleReelLandedEventForMainSet(int iSetID, int iReelID)
		{
			HandleReelLandedEvent(iSetID, iReelID);
		}
		
		protected virtual void HandleReelLandedEventForFreeSet(int iSetID, int iReelID)
		{
			HandleReelLandedEvent(iSetID, iReelID);
		}
		
		//******************************************************************
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{	
			// Base handling runs first, then the bonus and envelope anticipation for the reel that
			// just landed.
			base.HandleReelLandedEvent(iSetID, iReelID);
			HandlePossibilityOfBonusSymbolLanding(iSetID, iReelID);
			HandlePossibilityOfEnvelopeSymbolsLanding(iSetID, iReelID);
			// Each landing stops the next reel, so the reel-0 stop issued in
			// SetupPostSpinVariables chains through all five reels; the last reel stops nothing.
			if (iReelID < iNumberOfReels - 1)
			{
				// A predicted base-game big win cuts every gap to 750 ms and takes priority over
				// anticipation.
				if (bIsABigWinGonnaHappen && !m_bDoingFreeSpins)
				{
					pListReelSets.At( iSetID ).StopReel(iReelID + 1, 750);
				}
				else if(bTriggerEnvelopeBonus || bWillWeTriggerFreespins || m_nBonusTriggerSoundsPlayed >= 2)
				{
					// With an envelope bonus or free-spin trigger pending, or two bonus landings
					// already counted, only the base-game gap before reel 4 grows, to 1700 ms.
					// Example: reel 3 lands while the envelope flag is set, so reel 4 stops 1700
					// ms later.
					if (!m_bDoingFreeSpins && iReelID == 3)
					{
						pListReelSets.At( iSetID ).StopReel(iReelID + 1, 1700);
					}
					else
					{
						pListReelSets.At( iSetID ).StopReel(iReelID + 1, fBaseReelStopTime);
					}
				}
				else
				{
					pListReelSets.At( iSetID ).StopReel(iReelID + 1, fBaseReelStopTime);
				}
			}
			// The stop sample plays on every landing, the last reel included.
			assetMap_HR.pSample_ST_BG_ReelStop1_4.Play();
		}
		
		protected virtual void HandlePossibilityOfEnvelopeSymbolsLanding(int iSetID, int iReelID)
		{
			if (GetNumberOfSymbolsOnReel(iSetID, iReelID, 10) > 0) // The Nine on the Left Side symbol.
			{
				// Only a left-side Nine on reel 0 counts; the flag and the count are reset each
				// spin.
				if (iReelID == 0)
				{
					bJustLandedLeftEnvelopeSymbol = true;
					assetMap_HR.pSample_RedEnvelope_Ant_01.Play();
					iJustLandedEnvelope += 1;
				}
			}
			// After a left Nine on reel 0, any of symbols 8, 9 or 11 plays the second cue. This
			// can happen on reel 0 itself and again on each later reel that shows one of them.
			if (GetNumberOfSymbolsOnReel(iSetID, iReelID, 8) > 0 || GetNumberOfSymbolsOnReel(iSetID, iReelID, 9) > 0 || 
				GetNumberOfSymbolsOnReel(iSetID, iReelID, 11) > 0)
			{
				if (iJustLandedEnvelope == 1 && bJustLandedLeftEnvelopeSymbol)
				{
					assetMap_HR.pSample_RedEnvelope_Ant_02.Play();
				}
			}
		}
		
		protected virtual void HandlePossibilityOfBonusSymbolLanding(int iSetID, int iReelID)
		{
			// Landing animations fade in 320 ms after this time.
			float FGBonusTimer = PhantomUtil.PhantomGetTimeMS();
			bool jingle1 = false;
			bool jingle2 = false;
			bool jingle3 = false;
			// In the base game, bonus symbols count only in sequence: reel 0 when none is counted
			// yet, reel 2 after one, and reel 4 after two. Example: bonus symbols on reels 2 and 4
			// alone add nothing, because reel 0 was missed.
			if (GetNumberOfSymbolsOnReel(iSetID, iReelID, 13) > 0)
			{
				if (!m_bDoingFreeSpins)
				{
					if (iReelID == 0 && m_nBonusTriggerSoundsPlayed == 0)
					{
						jingle1 = true;
					}
					if (iReelID == 2 && m_nBonusTriggerSoundsPlayed == 1)
					{
						jingle2 = true;
					}
					if (iReelID == 4 && m_nBonusTriggerSoundsPlayed == 2)
					{
						jingle3 = true;
					}
					if (jingle1 || jingle2 || jingle3)
					{
						// The counter and the list grow together, so At(count - 1) addresses the
						// animation just added. This indexing relies on the two staying the same
						// length.
						m_nBonusTriggerSoundsPlayed += 1;
						
						pList_BonusTriggerAnims.Add(assetMap_HR.GetBonusLandingAnim());
						PhantomPoint pSymbolCoords = pListReelSets.At(iSetID).GetSymbolMidPosition(iReelID, 
						                                                                            GetSymbolRowOnReel(iSetID, iReelID, 13));
						
						pList_BonusTriggerAnims.At(m_nBonusTriggerSoundsPlayed - 1).SetMidPosition(pSymbolCoords);
						
						FGBonusTimer += 320;
						
						pList_BonusTriggerAnims.At(m_nBonusTriggerSoundsPlayed - 1).QueueFade(FGBonusTimer, 
						                                                                      pList_BonusTriggerAnims.At(m_nBonusTriggerSoundsPlayed - 1).GetFadeLevel(),
						                                                                      1, 10);
						pList_BonusTriggerAnims.At(m_nBonusTriggerSoundsPlayed - 1).QueueStartAnimation(FGBonusTimer);
						
						// The cue matches the count: first, second or third landing.
						switch(m_nBonusTriggerSoundsPlayed)
						{
							case 1:
							assetMap_HR.pSample_HR_Ant1.Play();
							break;
							case 2:
							assetMap_HR.pSample_HR_Ant2.Play();
							break;
							case 3:
							assetMap_HR.pSample_HR_Ant3.Play();
							break;
						}
					}
				}
				else
				{
					// During free spins any reel showing the bonus symbol counts, in any order.
					// The total becomes the number of extra spins in InitRetriggerBonus.
					m_nBonusTriggerSoundsPlayed += 1;
					
					pList_BonusTriggerAnims.Add(assetMap_HR.GetBonusRetrigAnim());
					PhantomPoint pSymbolCoords = pListReelSets.At(iSetID).GetSymbolMidPosition(iReelID, 
					                                                                            GetSymbolRowOnReel(iSetID, iReelID, 13));
					
					pList_BonusTriggerAnims.At(m_nBonusTriggerSoundsPlayed - 1).SetMidPosition(pSymbolCoords);
					
					FGBonusTimer += 320;
					
					pList_BonusTriggerAnims.At(m_nBonusTriggerSoundsPlayed - 1).QueueFade(FGBonusTimer, 
					                                                                      pList_BonusTriggerAnims.At(m_nBonusTriggerSoundsPlayed - 1).GetFadeLevel(),
					                                                                      1, 10);
					pList_BonusTriggerAnims.At(m_nBonusTriggerSoundsPlayed - 1).QueueStartAnimation(FGBonusTimer);

					assetMap_HR.pSample_HR_FG_Retrig_Antic.Play();
				}
			}
		}
		protected virtual void TriggerBonusSymbolsToAnimateAllAtOnce()
		{
			// Cancels the staggered per-landing queues and fades every trigger animation in at
			// once. Skipped with insta spins.
			if (pList_BonusTriggerAnims != null && !bInstaSpinsEnabled)
			{
				float FGBonusTimer = PhantomUtil.PhantomGetTimeMS();				
				for (int i = 0; i < pList_BonusTriggerAnims.Size(); i += 1)
				{
					pList_BonusTriggerAnims.At(i).ClearActionsQueue();
					pList_BonusTriggerAnims.At(i).QueueFade(FGBonusTimer, pList_BonusTriggerAnims.At(i).GetFadeLevel(), 1, 10);
				}
				// Only a full set of three plays the gong and replays all three animations
				// together at 0, 1500 and 3000 ms. This is called from AddPrePayBonusRoundsToQueue
				// when free spins are queued.
				if (pList_BonusTriggerAnims.Size() == 3)
				{
					pList_BonusTriggerAnims.At(0).QueuePlaySound(FGBonusTimer, assetMap_HR.pSample_HR_Gong);
					pList_BonusTriggerAnims.At(0).QueueStartAnimation(FGBonusTimer);
					pList_BonusTriggerAnims.At(1).QueueStartAnimation(FGBonusTimer);
					pList_BonusTriggerAnims.At(2).QueueStartAnimation(FGBonusTimer);
					FGBonusTimer += 1500;
					pList_BonusTriggerAnims.At(0).QueueStartAnimation(FGBonusTimer);
					pList_BonusTriggerAnims.At(1).QueueStartAnimation(FGBonusTimer);
					pList_BonusTriggerAnims.At(2).QueueStartAnimation(FGBonusTimer);
					FGBonusTimer += 1500;
					pList_BonusTriggerAnims.At(0).QueueStartAnimation(FGBonusTimer);
					pList_BonusTriggerAnims.At(1).QueueStartAnimation(FGBonusTimer);
					pList_BonusTriggerAnims.At(2).QueueStartAnimation(FGBonusTimer);
				}
			}
		}
		
		//******************************************************************
		protected override void ResetSpinBasedVariables()
		{			
			// Per-spin state is reset here; last spin's bonus-trigger animations are dropped.
			base.ResetSpinBasedVariables();
			
			iJustLandedEnvelope = 0;
			bJustLandedLeftEnvelopeSymbol = false;
			
			bWillWeTriggerFreespins = false;
			
			bGonnaDoAPrecognition = false;
			
			((HeavenlyRichesCelebrations)pSlotCelebrationManager).SetBigWinBooleans(false);
			((HeavenlyRichesCelebrations)pSlotCelebrationManager).SetRedEnvelopeBooleans(false);
			
			pList_BonusTriggerAnims.Clear();

			// bRetriggered is cleared only during free spins, so it describes a single free spin.
			if (m_bDoingFreeSpins)
			{
				bRetriggered = false;
			}
		}
		//******************************************************************
		public override void SetupPostSpinVariables()
		{
			base.SetupPostSpinVariables();
			
			// The envelope and free-spin flags are set first because the payline loop below reads
			// bWillWeTriggerFreespins. Free spins cannot be triggered this way while free spins
			// are running.
			SetWillWeTriggerEnvelopeTrickery();
			if(!m_bDoingFreeSpins)
			{
				SetWillWeTriggerFreeSpins();
			}
			
			int i, j;
			long iTotalCreditsWon = 0;

			bIsABigWinGonnaHappen = false;
			PhantomArrayList<WinningLineInfo> pDummyLines = new PhantomArrayList<WinningLineInfo>();
			// Dummy paylines from each active set give the line wins of the landed result, and
			// their credits are summed. A line of five or more symbols sets the five-of-a-kind
			// flag, or the combined flag instead when free spins also trigger.
			for (i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets.At(i).GetIsActive())
				{
					pDummyLines = pListReelSets.At(i).GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);
					for (j = 0; j < pDummyLines.Size(); j++)
					{
						iTotalCreditsWon += pDummyLines[j].creditsWon;
						if (pDummyLines[j].winningSymbolCount >= 5)
						{
							bIsAFiveOfAKindGonnaHappen = true;
							if (bWillWeTriggerFreespins)
							{
								bIsAFiveOfAKindGonnaHappen = false;
								bWillTriggerFreeSpinsWtihAFiveOfAKind = true;
							}
						}
					}
				}
			}
			
			// A big win means line wins reach ten times the total bet. Example: a total bet of 40
			// with 400 in summed wins is a big win; 399 is not.
			if (iTotalCreditsWon >= (GetTotalBetAmount(true) * 10))
			{
				bIsABigWinGonnaHappen = true;
			}
			// Any of the three predictions starts the precognition, which also lengthens the first
			// reel's stop.
			if (bIsABigWinGonnaHappen || bWillWeTriggerFreespins || bTriggerEnvelopeBonus)
			{
				((HeavenlyRichesCelebrations)pSlotCelebrationManager).SetBigWinBooleans(bIsABigWinGonnaHappen);
				((HeavenlyRichesCelebrations)pSlotCelebrationManager).SetRedEnvelopeBooleans(bTriggerEnvelopeBonus);
				PlayPrecogAnimationBeforeSpinFinishes();
				SetPrecogVariable(true);
				assetMap_HR.pSample_HR_Precog.Play();
			}
			// fFirstNorvaTixDuration is the delay before reel 0 stops: 4000 ms with a
			// precognition, 500 ms without.
			if(bGonnaDoAPrecognition)
			{
				fFirstNorvaTixDuration = 4000;
			}
			else if(!bGonnaDoAPrecognition)
			{
				fFirstNorvaTixDuration = 500;
			}
			bool first = true;
			// Only the first active set receives the stop for reel 0; the landing chain stops the
			// rest.
			for (i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets.At(i).m_bInstaSpinsEnabled = bInstaSpinsEnabled;
				if (pListReelSets.At(i).GetIsActive() && first)
				{
					first = false;
					pListReelSets.At(i).StopReel(0, fFirstNorvaTixDuration);
				}
			}
		}
		
		public void PlayPrecogAnimationBeforeSpinFinishes()
		{
			// Timeline from now: the effect and the darkness fade in over 150 ms. The darkness
			// holds at 0.4, starts fading out at 3200 ms and is gone by 3500 ms, before reel 0
			// stops at 4000 ms.
			float fCurTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_PrecogAnim.QueueFade(fCurTime, pSprite_PrecogAnim.GetFadeLevel(), 1, 150);
			pSprite_PrecogAnim.QueueStartAnimation(fCurTime);
			pSprite_PrecogDarkness.QueueFade(fCurTime, pSprite_PrecogDarkness.GetFadeLevel(), 0.4f, 150);
			pSprite_PrecogDarkness.QueueFade(fCurTime + 3200.0f, 0.4f, 0, 300); 
			
		}
		public void SetPrecogVariable(bool bEnable)
		{
			bGonnaDoAPrecognition = bEnable;
		}
		
		public override void SpinActiveReels()
		{
			bool first = true;
			
			// Every active reel set spins with the math model; analytics are recorded once, after
			// all sets have started.
			for (int i = 0; i < pListReelSets.Size(); ++i)
			{
				pListReelSets.At(i).m_bInstaSpinsEnabled = bInstaSpinsEnabled;
				if (pListReelSets.At(i).GetIsActive())
				{
					if (first)
					{
						first = false;
						pListReelSets.At(i).SpinAllReels(-1, mathModel);
					}
					else
					{
						pListReelSets.At(i).SpinAllReels(-1, mathModel);
					}
				}
			}
			
			RecordSlotAnalyticsThisSpin();
		}
		
		public override void DoSkillStop()
		{
			base.DoSkillStop();
			// A skill stop during a precognition fades its sample, effect and darkness early.
			if (bIsABigWinGonnaHappen || bGonnaDoAPrecognition || bWillWeTriggerFreespins)
			{
				StopPrecogAnimationBecuaseSomeoneSkillStopped();
			}
		}
		public void StopPrecogAnimationBecuaseSomeoneSkillStopped()
		{
			// Nothing is cancelled while insta spins are enabled.
			if (!bInstaSpinsEnabled)
			{
				assetMap_HR.pSample_HR_Precog.SetFadeOut(250);
				float fCurTime = PhantomUtil.PhantomGetTimeMS();
				pSprite_PrecogAnim.ClearActionsQueue();
				pSprite_PrecogAnim.QueueFade(fCurTime, pSprite_PrecogAnim.GetFadeLevel(), 0, 250);
				pSprite_PrecogAnim.QueueKillParticles(fCurTime);
				pSprite_PrecogDarkness.ClearActionsQueue();
				pSprite_PrecogDarkness.QueueFade(fCurTime, pSprite_PrecogDarkness.GetFadeLevel(), 0, 500);
			}
		}
		
		//******************************************************************
		protected void SetWillWeTriggerEnvelopeTrickery()
		{
			HydraReelSet pTempSet;
			int i, j;
			int iEnvelopeSymbols = 0;
			// Counts every visible cell in the active set, rows 1 through the visible row count,
			// that holds a symbol from 8 to 11. Two or more set the flag. Example: a 10 on reel 0
			// plus a 9 on reel 4 makes two, so the bonus triggers.
			bTriggerEnvelopeBonus = false;
			pTempSet = pListReelSets.At(GetAppropriateReelSet());
			for (i = 0; i < pTempSet.GetNumberOfReels(); i += 1) // reel
			{
				for (j = 1; j < pTempSet.GetNumberOfVisibleRowsForReel(i) + 1; j += 1) // row
				{
					if (pTempSet.GetSymbolImageIndex(i,j) == 8 || pTempSet.GetSymbolImageIndex(i,j) == 9 || 
						pTempSet.GetSymbolImageIndex(i,j) == 10 || pTempSet.GetSymbolImageIndex(i,j) == 11)
					{
						iEnvelopeSymbols += 1;
					}
				}
			}
			if (iEnvelopeSymbols >= 2)
			{
				bTriggerEnvelopeBonus = true;
			}
			else
			{
				bTriggerEnvelopeBonus = false;
			}
		}
		protected bool ShouldWeTriggerTheEnvelopeFeature()
		{
			if (m_bDoingFreeSpins)
			{
				// Cannot get a envelope bonus round feature in free-spin mode.
				return false;
			}
			return bTriggerEnvelopeBonus;
		}
		public long GetEnvelopeWinAmountFromMath()
		{
			// Multiplies the math prize by the bet per line; for example, a prize of 30 at 2 per
			// line pays 60. The envelope round calls this, and UpdateRedEnvelopeBonus calls it
			// again to set the bonus win.
			return ((HeavenlyRichesMathModel)mathModel).GetRedEnvelopePrize() * m_iBetPerLine;
		}
		
		private long BetPerLineGetter()
		{
			return m_iBetPerLine;
		}
		
		private bool IsIndexAnEnvelopeSymbol(int nIndex)
		{
			return nIndex == 8 || nIndex == 9 || nIndex == 10 || nIndex == 11;
		}
		
		private void InitRedEnvelopeBonus()
		{
			float curTime = PhantomUtil.PhantomGetTimeMS();
			HydraReelSet pTempSet;
			
			// Always uses set 0, since the envelope round is only queued in the base game. The
			// bonus line is added to this set before the scan.
			pTempSet = pListReelSets.At(0);
			pTempSet.AddWinningLine(redEnvelopeBonus.BonusInfo.line);
			SlotSymbolPosition left = new SlotSymbolPosition(0, 0);
			SlotSymbolPosition right = new SlotSymbolPosition(0, 0);
			HydraReelSetIterator it = new HydraReelSetIterator(pTempSet, false);
			// Scans every symbol; the last envelope found on reel 0 and on the last reel sets the
			// two positions. If a side has none, its position stays at reel 0, row 0.
			while (it.GetNext())
			{
				int nIndex = it.pSymbol.GetIndex();
				if (it.iReelID == 0) // left-most reel
				{
					if (IsIndexAnEnvelopeSymbol(nIndex))
					{
						left = new SlotSymbolPosition(it.iReelID, it.iRowID);
					}
				}
				else if (it.iReelID == pTempSet.GetNumberOfReels() - 1) // right-most reel
				{
					if (IsIndexAnEnvelopeSymbol(nIndex))
					{
						right = new SlotSymbolPosition(it.iReelID, it.iRowID);
					}
				}
			}
			// Fade out the envelopes on the playing field, replacing them with the bonus sprites.
			HydraSymbol leftSymbol = pTempSet.GetHydraSymbolImage(left.reel, left.row);
			HydraSymbol rightSymbol = pTempSet.GetHydraSymbolImage(right.reel, right.row);
			// Each envelope symbol gets two fade actions: one 500 ms from now, and one half the
			// round's action duration after that. Example: a 3000 ms duration puts the second
			// action at 2000 ms.
			curTime += 500;
			leftSymbol.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(curTime, 0.0f, 1.0f, 0.0f, 0.0f));
			rightSymbol.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(curTime, 0.0f, 1.0f, 0.0f, 0.0f));
			curTime += assetMap_HR.RedEnvelopeBonusActions.TimeInfo.Duration * 0.5f;
			leftSymbol.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(curTime, 0.0f, 0.0f, 1.0f, 0.0f));
			rightSymbol.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(curTime, 0.0f, 0.0f, 1.0f, 0.0f));
			// The positions must be set before Init runs.
			redEnvelopeBonus.SetRedEnvelopePositions(left, right);
			redEnvelopeBonus.Init();
		}
		private void UpdateRedEnvelopeBonus()
		{
			// Polled from UpdateBonus every frame. When the round finishes, it is ended, its win
			// is set from the math prize, and control returns through CheckPayoutStatus.
			redEnvelopeBonus.Update();
			if (redEnvelopeBonus.IsFinished)
			{
				redEnvelopeBonus.End();
				m_i64BonusWinAmount = GetEnvelopeWinAmountFromMath();
				CheckPayoutStatus();
			}
		}
		
		//******************************************************************
		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			// Envelope sprites advance here every frame and are drawn last in RenderGameOverlay.
			assetMap_HR.RedEnvelopeSpriteManager.UpdateManagedSprites();
		}
		
		//******************************************************************
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			
			// A base-game free-spin trigger queues the entry, the free spins and the scatter pay,
			// in that order. Clearing the flag keeps a later call this spin from queuing them
			// again.
			if (bWillWeTriggerFreespins && !m_bDoingFreeSpins)
			{
				theQueue.Add(pBonusInfo_HR_TransIn);
				theQueue.Add(pBonusInfo_HR_FreeSpins);
				TriggerBonusSymbolsToAnimateAllAtOnce();
				AddBonusToQueue(pBonusInfo_HR_ScatterPay, theQueue);
				bWillWeTriggerFreespins = false;
			}
			// During free spins, any counted bonus landing queues a retrigger and marks the spin
			// as retriggered.
			if (m_bDoingFreeSpins && m_nBonusTriggerSoundsPlayed > 0)
			{
				theQueue.Add(pBonusInfo_HR_Retrigger);
				bRetriggered = true;
			}
			// The envelope round is queued through AddBonusToQueue like the scatter pay, and never
			// during free spins.
			if (ShouldWeTriggerTheEnvelopeFeature())
			{
				AddBonusToQueue(redEnvelopeBonus.BonusInfo, theQueue);
			}
			// The five-of-a-kind celebration is skipped with insta spins and during free spins.
			if (IsThereAtLeastOneFiveOfAKindPayline() && !bInstaSpinsEnabled && !m_bDoingFreeSpins)
			{
				theQueue.Add(pBonusInfo_HR_FiveOfAKind);
			}
		}
		//******************************************************************
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			
			// The exit plays only on the spin that ends free spins with none left and no
			// retrigger. Example: the last free spin lands two bonus symbols, a retrigger is
			// queued, and no exit plays.
			if(m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bRetriggered)
			{
				theQueue.Add(pBonusInfo_HR_TransOut);
			}
		}
		
		//******************************************************************
		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();
			// Landing animations from the trigger spin are dropped once free spins start.
			pList_BonusTriggerAnims.Clear();
		}
		
		protected void SetWillWeTriggerFreeSpins()
		{
			int triggers = 0;
			HydraReelSet pTempSet;
			int i, j;
			
			pTempSet = pListReelSets.At(GetAppropriateReelSet());
			// Counts reels, not symbols: the break stops at the first bonus symbol in each reel.
			// Example: bonus symbols on reels 0, 1 and 3 give three and trigger; two on reel 1
			// alone count as one.
			for (i = 0; i < pTempSet.GetNumberOfReels(); i += 1)
			{
				for (j = 1; j <= pTempSet.GetNumberOfVisibleRowsForReel(i); j += 1)
				{
					if(pTempSet.GetSymbolImageIndex(i, j) == 13)
					{
						triggers += 1;
						break;
					}
				}
			}
			
			bWillWeTriggerFreespins = triggers >= 3 ? true : false;
		}
		
		public override void ResetFreeSpinSpecificVariables()
		{
			base.ResetFreeSpinSpecificVariables();
			bWillTriggerFreeSpinsWtihAFiveOfAKind = false;
		}
		
		//******************************************************************
		public override void InitBonus()
		{
			base.InitBonus();
			// Dispatches on the current bonus ID; ID 4 (free spins) gets no handling here beyond
			// the base call.
			if(GetCurrentBonusID() == 1)
			{
				InitFiveOfAKindBonus();
			}
			else if(GetCurrentBonusID() == 8)
			{
				InitRedEnvelopeBonus();
			}
			else if(GetCurrentBonusID() == 9)
			{
				InitScatterPayBonus();
			}
			else if(GetCurrentBonusID() == 2)
			{
				InitTransInBonus();
			}
			else if(GetCurrentBonusID() == 3)
			{
				InitTransOutBonus();
			}
			else if(GetCurrentBonusID() == 7)
			{
				InitRetriggerBonus();
			}
		}
		//******************************************************************
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			
			// ID 9 has no update step because InitScatterPayBonus finishes immediately.
			if(GetCurrentBonusID() == 1)
			{
				UpdateFiveOfAKindBonus();
			}
			else if(GetCurrentBonusID() == 8)
			{
				UpdateRedEnvelopeBonus();
			}
			else if(GetCurrentBonusID() == 2)
			{
				UpdateTransInBonus();
			}
			else if(GetCurrentBonusID() == 3)
			{
				UpdateTransOutBonus();
			}
			else if(GetCurrentBonusID() == 7)
			{
				UpdateRetriggerBonus();
			}
		}
		//******************************************************************

		public override String GetBonusPaidText(long credits)
		{
			// Scatter pay shows its own paid text; the amount includes the free-spin win added in
			// InitScatterPayBonus. The fourth argument depends on whether the bet per line is 100
			// or more.
			if(GetCurrentBonusID() == 9)
			{
				return "Free Spins Paid: " + HydraUtil.GetMoneyStringFromPennies(credits, true, m_iBetPerLine>=100, true, 0);
			}
			else
			{
				return base.GetBonusPaidText(credits);
			}
		}
		
		private void InitFiveOfAKindBonus()
		{
			// Animation, fade and sound start together. The 3000 ms dummy timer bounds the bonus;
			// with insta spins no timer is queued.
			float fCurTime = PhantomUtil.PhantomGetTimeMS();					
			pSprite_FiveOfAKindAnim.QueueFade(fCurTime, pSprite_FiveOfAKindAnim.GetFadeLevel(), 1, 250);
			pSprite_FiveOfAKindAnim.QueueStartAnimation(fCurTime);
			pSprite_FiveOfAKindAnim.QueuePlaySound(fCurTime, assetMap_HR.pSample_HR_5oaK);
			
			if(!bInstaSpinsEnabled)
			{
				// Setup my dummy timer for the duration of the animation
				pSprite_Dummy4Bonuses.QueueDummyAction(fCurTime, 2000 + 1000); // time it takes for foak animation, in ms
			}
		}
		
		private void UpdateFiveOfAKindBonus()
		{
			// Ends only when both the animation and the dummy timer have no actions left.
			if(pSprite_FiveOfAKindAnim.ActionsComplete() && pSprite_Dummy4Bonuses.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}
		protected bool IsThereAtLeastOneFiveOfAKindPayline()
		{
			return GetNumberOfFiveOfAKindPaylines()>0;
		}
		protected int GetNumberOfFiveOfAKindPaylines()
		{
			int iCount = 0;
			// Zero bets are passed because only the count matters. Only lines with exactly five
			// symbols are counted, while SetupPostSpinVariables tests for five or more.
			int iSetID = m_bDoingFreeSpins ? 1 : 0;
			
			PhantomArrayList<WinningLineInfo> pDummyLines = pListReelSets.At(iSetID).GetDummyPaylines(0, 0, m_bDoingFreeSpins);
			for (int i = 0; i < pDummyLines.Size(); i++)
			{
				if (pDummyLines[i].winningSymbolCount == 5)
				{
					iCount += 1;
				}
			}
			return iCount;
		}
		private void InitScatterPayBonus()
		{
			int i, j;
			
			int activeReelSetID = GetAppropriateReelSet();
			HydraSymbol pTempSymbol;
			int iIndex;
			
			PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();
			
			// Symbols are added to the line of the bonus now running, the last entry on the bonus
			// stack.
			WinningLineInfo pLine = m_CurrentBonusStack.Last().line;
			for(i=0; i<iNumberOfReels; i++)
			{
				// Rows start at 1, as in the other scans.
				for(j=1; j <= iNumberOfRows; j++)
				{
					pTempSymbol = pListReelSets[activeReelSetID].GetHydraSymbolImage(i, j);
					iIndex = pTempSymbol.GetIndex();
					if(iIndex == 13) // this symbol is a bonus symbol
					{
						pSymbols.Add(pTempSymbol);
						pLine.AddSymbolOfInterest(i,j);
					}
				}
			}
			// The free spins payout comes from the MathModel
			if (pSymbols.Size() >= 2) // two or more bonus symbols
			{				
				// With two or more bonus symbols, the pay is the math pay at index count minus
				// one, times the total bet, plus the free-spin winnings so far. Example: three
				// symbols with a pay of 5 at index 2 and a total bet of 40 give 200 plus the
				// free-spin win.
				pLine.SetSymbolsInPayline(pSymbols);
				pLine.winningSymbolCount = pSymbols.Size();
				int[] pPays = ((HeavenlyRichesMathModel)mathModel).GetHydraSymbolPays(13);
				m_i64BonusWinAmount = pPays[pSymbols.Size() - 1] * GetTotalBetAmount(true);
				
				m_i64BonusWinAmount += m_i64FreeSpinWinAmount;
				
				pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(pLine);
			}
			// The bonus resolves at once, whether or not it pays.
			CheckPayoutStatus();
		}
		
		private void InitTransInBonus()
		{
			// Entry step 1 starts here. Timeline from now: the banner fades in at 2000 ms and out
			// from 6000 ms, and the dummy timer runs to 5800 ms. The wait loop starts at 6000 ms
			// unless step 3 cancels it first.
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// Set what's the offset due to the free bonus that we won.
			m_eSubgameState = 1;
			SetFreeSpinWinOffset();
			
			// play alarm stinger and transition in sample
			assetMap_HR.pSample_Set3_AlarmBell.Play();
			assetMap_HR.pSample_HR_FG_TransIn.Play();
			
			// Start a dummy timer to play the holdmusic if taking too long.
			pSprite_Dummy4SFX.QueuePlaySound(fTime + 6000, assetMap_HR.pSample_HR_FG_WaitLoop, true);
			
			fTime += 2000; // two seconds before starting the anim
			// play FiveFG_TransIn, queue fade out 
			pSprite_FiveFG_TransIn.QueueFade(fTime, pSprite_FiveFG_TransIn.GetFadeLevel(), 1, 250);
			pSprite_FiveFG_TransIn.QueueStartAnimation(fTime);
			pSprite_FiveFG_TransIn.QueueFade(fTime + 4000, 1, 0, 500);
			
			fTime += 3800;
			if(!bInstaSpinsEnabled)
			{
				pSprite_Dummy4Bonuses.QueueDummyAction(fTime, 0);
			}
		}
		private void UpdateTransInBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// Step 1 waits for the opening timer, then shows the press-to-start loop with a 250 ms
			// timer.
			if(m_eSubgameState == 1 && pSprite_Dummy4Bonuses.ActionsComplete())
			{
				// Fade in the Press To Start Loops
				pSprite_PressToStartLoopAnim.QueueFade(fTime, 0, 1, 10);
				pSprite_PressToStartLoopAnim.QueueStartAnimation(fTime);
				
				fTime += 250; // Start the dummy timer so we can wait for a user action.
				if(!bInstaSpinsEnabled)
				{
					pSprite_Dummy4Bonuses.QueueDummyAction(fTime, 250); // duration of Fade in animation
				}
				m_eSubgameState = 2;
			}
			else if(m_eSubgameState == 2 && pSprite_Dummy4Bonuses.ActionsComplete())
			{
				if(PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled) // wait until the user touches the game
				{
					assetMap_HR.pSample_HR_FG_Touch.Play();
					// The offset is the bonus pay at index 2 (the three-symbol scatter pay) times
					// the total bet, and it is added to the exit tally later. Example: a pay of 5
					// and a total bet of 40 give 200.
					int[] pPays = ((HeavenlyRichesMathModel)mathModel).GetHydraSymbolPays(13);
					iFreeSpinWinOffset = pPays[2] * GetTotalBetAmount(true);
					// Fade out the PRESS TO START loop animation
					pSprite_PressToStartLoopAnim.QueueFade(fTime, 1, 0, 1500);
					pSprite_PressToStartLoopAnim.QueueStopAnimation(fTime + 250);
					
					// Start the Free Spin Music!
					((HeavenlyRichesCelebrations)pSlotCelebrationManager).StartFreeSpinMusic();

					// No new timer is queued, so step 3 can run on the next frame.
					m_eSubgameState = 3;
				}
			}
			else if(m_eSubgameState == 3 && pSprite_Dummy4Bonuses.ActionsComplete())
			{
				// Clearing the SFX timer drops the wait loop if it had not started yet; SetFade
				// fades it if it had.
				pSprite_Dummy4SFX.ClearActionsQueue();
				assetMap_HR.pSample_HR_FG_WaitLoop.SetFade(250, 100, 0); // stop the free spin wait loop SFX sound
				pSprite_PressToStartClickAnim.QueueFade(fTime, 0, 1, 10);
				pSprite_PressToStartClickAnim.QueueStartAnimation(fTime);
				pSprite_PressToStartClickAnim.QueueFade(fTime + 3000, 1, 0, 500);
				pSprite_PressToStartClickAnim.QueueStopAnimation(fTime + 4250);
				
				fTime += 1000; // after you touch the screen, wait a moment succeeded by 1 second.
				if(!bInstaSpinsEnabled)
				{
					pSprite_Dummy4Bonuses.QueueDummyAction(fTime, 10);
				}
				m_eSubgameState = 4;
			}
			else if(m_eSubgameState == 4 && pSprite_Dummy4Bonuses.ActionsComplete())
			{
				// The step counter is reset before control is handed back.
				m_eSubgameState = 0;
				// animation done, free spins triggered
				CheckPayoutStatus();
			}
		}
		
		private void InitTransOutBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();			
			// The accumulator is cleared and the music stopped. No timer is queued, so step 5 runs
			// as soon as the dummy timer is idle.
			pAccumulator_FS_Tally.Reset();
			
			// STOP FREE SPIN Music
			pSlotCelebrationManager.StopFreeSpinMusic(500);
			
			assetMap_HR.pSample_HR_FG_TransOut.Play();
			
			pSprite_TallyInAnim.QueueFade(fTime, 0, 1, 250);
			pSprite_TallyInAnim.QueueStartAnimation(fTime);
			m_eSubgameState = 5;
		}
		private void UpdateTransOutBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// The tally text is refreshed from the accumulator every frame, in every step.
			pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies(pAccumulator_FS_Tally.GetCurrentValue(),
			                                                              true, (m_iBetPerLine >= 100), true, 1));
			
			if(m_eSubgameState == 5 && pSprite_Dummy4Bonuses.ActionsComplete())
			{
				// The tally is fading in, so fade out its text for now to prep.
				pSprite_TallyFont.SetText("$0.00");
				
				pSprite_TallyFont.QueueFade(fTime + 2200, 0, 1, 500);
				// start the accumulator
				pAccumulator_FS_Tally.Add(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, 7000, fTime += 450); // 450ms delay
				
				fTime += 4500;
				if(!bInstaSpinsEnabled)
				{
					pSprite_Dummy4Bonuses.QueueDummyAction(fTime, 0);
				}
				m_eSubgameState = 6;
			}
			else if(m_eSubgameState == 6 && pSprite_Dummy4Bonuses.ActionsComplete())
			{
				// countup completed, fade out... 
				pSprite_TallyInAnim.QueueFade(fTime, 1, 0, 100);
				pSprite_TallyCountup.QueueFade(fTime, 0, 1, 10);
				pSprite_TallyCountup.QueueStartAnimation(fTime);
				fTime += 5000; 
				if(!bInstaSpinsEnabled)
				{
					pSprite_Dummy4Bonuses.QueueDummyAction(fTime, 0);
				}
				m_eSubgameState = 7;
			}
			else if(m_eSubgameState == 7 && pSprite_Dummy4Bonuses.ActionsComplete())
			{
				// Step 7 fades out the count-up and the text, starts the tally-out banner and sets
				// a 100 ms timer.
				pSprite_TallyCountup.QueueFade(fTime, 1, 0, 10);
				pSprite_TallyCountup.QueueStopAnimation(fTime);
				
				pSprite_TallyFont.QueueFade(fTime, 1, 0, 1200);
				
				// fade out the tally text and fade in the transition out banner
				pSprite_TallyOutAnim.QueueFade(fTime, 0, 1, 10);
				pSprite_TallyOutAnim.QueueStartAnimation(fTime);
				
				if(!bInstaSpinsEnabled)
				{
					pSprite_Dummy4Bonuses.QueueDummyAction(fTime, 100);
				}
				m_eSubgameState = 8;
			}
			else if(m_eSubgameState == 8 && pSprite_Dummy4Bonuses.ActionsComplete())
			{
				// Restore normal reel set and reel set state.
				SwitchActivateSets();
				// With the sets swapped back, set 0 is again active, visible and broadcasting
				// before control returns.
				CheckPayoutStatus();
				m_eSubgameState = 0;
			}
		}
		
		private void InitRetriggerBonus()
		{
			float curTime = PhantomUtil.PhantomGetTimeMS();
			curTime += 1000; // Stall for a bit so the Press to Start Animation can play out.
			
			// Adds as many spins as bonus symbols were counted this spin, and picks the banner
			// variant for that count. Timeline from now: the banner shows at 1000 ms, fades from
			// 5000 ms and stops at 7000 ms; the timer ends near 5500 ms.
			AdjustNumberOfFreeSpins(m_nBonusTriggerSoundsPlayed, true);
			
			pSprite_Retrigger = assetMap_HR.GetRetriggerAnimation(m_nBonusTriggerSoundsPlayed);
			pSprite_Retrigger.QueueFade(curTime, 0, 1, 250);
			pSprite_Retrigger.QueueStartAnimation(curTime);
			pSprite_Retrigger.QueuePlaySound(curTime, assetMap_HR.pSample_HR_FG_Retrig_Banner);
			
			pSprite_Retrigger.QueueFade(curTime + 4000, 1, 0, 250);
			pSprite_Retrigger.QueueStopAnimation(curTime + 6000);
			
			curTime += 4500;
			
			if(!bInstaSpinsEnabled)
			{
				pSprite_Dummy4Bonuses.QueueDummyAction(curTime, 10);
			}
		}
		
		private void UpdateRetriggerBonus()
		{
			if(pSprite_Dummy4Bonuses.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}
		
		//******************************************************************
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			
			// The dummy timers are updated only here, so bonus steps advance only while the bonus
			// round renders.
			pSprite_Dummy4Bonuses.Update();
			pSprite_Dummy4SFX.Update();
			
			RenderGameLayers();
		}
		
		
		//******************************************************************
		public override void RenderSymbolOverlayLayer ()
		{
			base.RenderSymbolOverlayLayer ();
			
			if (pList_BonusTriggerAnims != null)
			{
				// Trigger animations are updated and drawn on the symbol overlay, in landing
				// order.
				for (int i = 0; i < pList_BonusTriggerAnims.Size(); i += 1)
				{
					pList_BonusTriggerAnims.At(i).Update();
					pList_BonusTriggerAnims.At(i).Draw();
				}
			}
		}
		
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			pAccumulator_FS_Tally.Update();
			
			// The darkness is drawn before the precog effect, so the effect sits above the
			// dimming. Each later sprite in this method draws over the earlier ones.
			pSprite_PrecogDarkness.Update();
			pSprite_PrecogDarkness.Draw();
			
			pSprite_PrecogAnim.Update();
			pSprite_PrecogAnim.Draw();
			
			pSprite_FiveOfAKindAnim.Update();
			pSprite_FiveOfAKindAnim.Draw();
			
			pSprite_FiveFG_TransIn.Update();
			pSprite_FiveFG_TransIn.Draw();
			
			pSprite_PressToStartLoopAnim.Update();
			pSprite_PressToStartLoopAnim.Draw();
			
			pSprite_PressToStartClickAnim.Update();
			pSprite_PressToStartClickAnim.Draw();
			
			pSprite_TallyInAnim.Update();
			pSprite_TallyInAnim.Draw();
			
			pSprite_TallyOutAnim.Update();
			pSprite_TallyOutAnim.Draw();
			
			pSprite_TallyCountup.Update();
			pSprite_TallyCountup.Draw();
			
			pSprite_TallyFont.Update();
			pSprite_TallyFont.Draw();
			
			pSprite_Retrigger.Update();
			pSprite_Retrigger.Draw();
			
			assetMap_HR.RedEnvelopeSpriteManager.DrawManagedSprites();
		}
		
		protected override void HandleShowWinningLine(SlotEvent e)
		{
			// The base function simply redraws the symbols and toggles the currently rendering line.
			base.HandleShowWinningLine(e);
			
			SlotEventShowWinningLine showLineEvent = e as SlotEventShowWinningLine;
			WinningLineInfo pWinningLine = showLineEvent.winningLines.At(showLineEvent.currentShowingIndex);
			// The previous line wraps to the last one when the current index is 0; with three
			// lines and index 0, the previous line is index 2. With one line, previous and current
			// are the same, so its animations are cleared and then restarted.
			WinningLineInfo pPreviousWinningLine = 
				showLineEvent.winningLines.At(showLineEvent.currentShowingIndex - 1 < 0 ? showLineEvent.winningLines.Size() - 1 : showLineEvent.currentShowingIndex - 1);
			int i, iRed, iSym;
			
			PhantomArrayList<HydraSymbol> pWinningSymbols = pWinningLine.GetSymbolsInPayline();
			PhantomArrayList<HydraSymbol> pPrevWinningSymbols = pPreviousWinningLine.GetSymbolsInPayline();
			
			// Insta "kill" the previous lines animations.
			for (i = 0; i < pPreviousWinningLine.winningSymbolCount; ++i)
			{
				// The per-slot sprite arrays are indexed by the symbol's position in the line, not
				// by reel.
				iRed = pPreviousWinningLine.GetSymbolsInPayline()[i].GetIndex();
				// Scatter and wild symbols on the previous line get blank compositions, and their
				// particle sprites are stopped.
				if (iRed == 12)
				{
					HydraSymbol s = pPrevWinningSymbols[i];
					s.ClearListOfAECompsAsSymbolsAnimations();
					assetMap_HR.pSprites_ScatterSymbol_Bkg[i].ClearActionsQueue();
					assetMap_HR.pSprites_ScatterSymbol_Sparkles[i].ClearActionsQueue();
					assetMap_HR.pSprites_ScatterSymbol_Swoosh[i].ClearActionsQueue();
					s.SetSymbolAsDirty();
					s.SetAECompAsSymbolAnimation(assetMap_HR.pAEComps_ScatterSymbolBlank[i]);
					s.Update();
					// KillParticleSprites stops every wild and scatter sprite, not just this
					// slot's.
					KillParticleSprites();
					assetMap_HR.pSprites_ScatterSymbol_Bkg[i].Update();
					assetMap_HR.pSprites_ScatterSymbol_Sparkles[i].Update();
					assetMap_HR.pSprites_ScatterSymbol_Swoosh[i].Update();
					s.Update();
				}
				else if (iRed == 0)
				{
					HydraSymbol s = pPrevWinningSymbols[i];
					s.ClearListOfAECompsAsSymbolsAnimations();
					assetMap_HR.pSprites_WildSymbol_Wild[i].ClearActionsQueue();
					assetMap_HR.pSprites_WildSymbol_Sparkles[i].ClearActionsQueue();
					s.SetSymbolAsDirty();
					s.SetAECompAsSymbolAnimation(assetMap_HR.pAEComps_WildSymbolAnimsBlank[i]);
					s.Update();
					KillParticleSprites();
					assetMap_HR.pSprites_WildSymbol_Wild[i].Update();
					assetMap_HR.pSprites_WildSymbol_Sparkles[i].Update();
					s.Update();
				}
			}
			
			
			
			for (i = 0; i < pWinningLine.winningSymbolCount; ++i)
			{
				iSym = pWinningLine.GetSymbolsInPayline().At(i).GetIndex();
				if (iSym == 12)
				{
					HydraSymbol s = pWinningSymbols.At(i);
					s.ClearListOfAECompsAsSymbolsAnimations();
					s.SetSymbolAsDirty();
					s.SetAECompAsSymbolAnimation(assetMap_HR.pAEComps_ScatterSymbolAnims[i]);
					s.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
				}
				else if (iSym == 0)
				{
					HydraSymbol s = pWinningSymbols.At(i);
					s.ClearListOfAECompsAsSymbolsAnimations();
					s.Update();
					assetMap_HR.pSprites_WildSymbol_Wild[i].ClearActionsQueue();
					assetMap_HR.pSprites_WildSymbol_Sparkles[i].ClearActionsQueue();
					// Layers 9 and 14 of the wild composition are replaced with this slot's wild
					// and sparkle sprites; the animation starts 50 ms later.
					assetMap_HR.pAEComps_WildSymbolAnims[i].ReplaceLayerWithPhantomSprite(9, assetMap_HR.pSprites_WildSymbol_Wild[i], false);
					assetMap_HR.pAEComps_WildSymbolAnims[i].ReplaceLayerWithPhantomSprite(14, assetMap_HR.pSprites_WildSymbol_Sparkles[i], false);
					s.SetSymbolAsDirty();
					s.SetAECompAsSymbolAnimation(assetMap_HR.pAEComps_WildSymbolAnims[i]);
					s.Update();
					assetMap_HR.pSprites_WildSymbol_Wild[i].Update();
					assetMap_HR.pSprites_WildSymbol_Sparkles[i].Update();
					s.Update();
					s.GetAECompSymbolAnimations().At(0).QueueStartAnimation(HydraTime.Time + 50);
				}
				else if (iSym == 13)
				{
					// Showing a bonus-symbol line drops the landing animations so they stop
					// drawing over it.
					pList_BonusTriggerAnims.Clear();
					HydraSymbol s = pWinningSymbols.At(i);
					s.ClearListOfAECompsAsSymbolsAnimations();
					s.SetSymbolAsDirty();
					s.SetAECompAsSymbolAnimation(assetMap_HR.pAEComps_BonusSymbolAnims[i]);
					s.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
				}
			}
		}
		private void KillParticleSprites()
		{
			int i;
			// Stops one wild and one sparkle sprite per reel and nine scatter slots, and kills
			// their particles.
			for (i = 0; i < iNumberOfReels; ++i)
			{
				assetMap_HR.pSprites_WildSymbol_Wild[i].StopAnimation();
				assetMap_HR.pSprites_WildSymbol_Sparkles[i].StopAnimation();
				assetMap_HR.pSprites_WildSymbol_Wild[i].KillParticles();
				assetMap_HR.pSprites_WildSymbol_Sparkles[i].KillParticles();
			}
			for (i = 0; i < 9; ++i)
			{
				assetMap_HR.pSprites_ScatterSymbol_Bkg[i].StopAnimation();
				assetMap_HR.pSprites_ScatterSymbol_Sparkles[i].StopAnimation();
				assetMap_HR.pSprites_ScatterSymbol_Swoosh[i].StopAnimation();
				assetMap_HR.pSprites_ScatterSymbol_Bkg[i].KillParticles();
				assetMap_HR.pSprites_ScatterSymbol_Sparkles[i].KillParticles();
				assetMap_HR.pSprites_ScatterSymbol_Swoosh[i].KillParticles();
			}
		}
		
		public override void HandleOpenPaycharts()
		{
			// Each paychart action plays the click sound after the base handling.
			base.HandleOpenPaycharts();
			
			// PLAY A SOUND
			assetMap_HydraBase.pSample_ButtonClick.Play();
		}
		public override void HandleReturnToGamePaychart(SlotEvent e)
		{
			base.HandleReturnToGamePaychart(e);
			
			// PLAY A SOUND
			assetMap_HydraBase.pSample_ButtonClick.Play();
		}
		public override void HandleNextPaychart(SlotEvent e)
		{
			base.HandleNextPaychart(e);
			
			// PLAY A SOUND
			assetMap_HydraBase.pSample_ButtonClick.Play();
		}
		public override void HandlePreviousPaychart(SlotEvent e)
		{
			base.HandlePreviousPaychart(e);
			
			// PLAY A SOUND
			assetMap_HydraBase.pSample_ButtonClick.Play();
		}
		public override bool DoesScatterIncludeFeatureBet()
		{
			// Reports true to the base class; the scatter pay computed here also uses
			// GetTotalBetAmount(true).
			return true;
		}
		
	}
}
