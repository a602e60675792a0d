/*
 * Runs a five-reel, 40-line slot game with two reel sets, base at index 0 and free spins at index
 * 1, by overriding HydraReelSlotGame's init, render, update, bonus and payout hooks. Bonus rounds
 * are BonusInformation records told apart by iUniqueID: 0 five of a kind, 1 pick, 2 free-spin
 * award, 3 tall-wild feature, 4 retrigger and 5 exit from free spins. The Add*ToQueue methods
 * queue them before or after payout, InitBonus starts each one, and UpdateBonus polls it until it
 * calls CheckPayoutStatus. Timed sequences queue sprite actions and park a dummy action of
 * matching length on _pSprite_Timer, and _pSprite_Timer.ActionsComplete() then gates the next
 * step. The pick round sets the free-spin count and the multiplier that GetMultiplierForPayout
 * returns during free spins, while OldWinningLines and a hidden credit accumulator shape what
 * GetTotalWinAmount pays and how UpdatePayingOutState raises credits.
 */
using UnityEngine;
using System.Collections.Generic;
using RENNOTIA;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Velranex;
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SnowMaiden
{
	/// <summary>
	/// Symbol indices 0 to 3 are the tall wild pieces and 14 is the scatter and bonus symbol in
	/// both symbol lists. The cheat array, ReelSetContainsATallWild, GetNumberOfBonusSymbols,
	/// CreateSymbolLists and HandleShowWinningLine all rely on this numbering.
	/// </summary>
	public class SnowMaidenSlotGame : HydraReelSlotGame
	{
		//assetmaps for the slot
		private SnowMaidenAssetMap _pAssetMap;
		private HydraVelranexAssetMap _pAssetMap_Velranex;
		
		//coordloader
		private CoordLoader		_cl_SnowMaiden;
		
		//math model
		private SnowMaidenMathModel _SnowMath;	
		
		//source list of symbols	
		private HydraSymbol[] pSymbols_Main;
		/// <summary>
		/// Each list holds fifteen symbols built by CreateSymbolLists; the main list feeds reel set
		/// 0 and the free list feeds reel set 1.
		/// </summary>
		private HydraSymbol[] pSymbols_Free;
		
		//random storyboards
		private HydraRandomWithoutRepeat _rwor_Storyboard;
		
		/// <summary>
		/// Holds a copy of the base reel set's dummy paylines, taken when the pick round starts.
		/// GetTotalWinAmount skips SPECIFIC_SYMBOLS lines whose payline index appears here, and
		/// each base-game spin reset empties it.
		/// </summary>
		private PhantomArrayList<WinningLineInfo> OldWinningLines;
		//for the multipliers
		private int[] _pList_NumFreeSpins;
		/// <summary>
		/// InitMathModel fills both arrays in reverse math order, and both are indexed by the
		/// picked rectangle, _iPicked.
		/// </summary>
		private int[] _pList_Multiplers;
		/// <summary>
		/// Index of the storyboard track chosen by StartStoryboardMusic; StopStoryboardMusic reuses
		/// it to fade that same track.
		/// </summary>
		private int iCurrentNorvaTixMusic;
		/// <summary>
		/// Scatters counted as reels land in the current spin. It indexes the landing sound list,
		/// drives anticipation, and is reset to 0 each spin.
		/// </summary>
		private int iBonusCount;
		/// <summary>
		/// Payout multiplier during free spins. It starts at 1 and is changed only by a pick, so it
		/// keeps the last pick's value afterwards.
		/// </summary>
		private int iFreeSpinsMulti = 1;
		//pick'em bonus information
		private BonusInformation pFreeSpins;
		/// <summary>
		/// These bonus records are reused; their timing fields are rewritten each time they are
		/// queued.
		/// </summary>
		private BonusInformation pRetrigger;
		private BonusInformation pPickem;
		private PhantomRect[] pRects_Pickem;
		
		//logic for Pickem
		private bool bDidRetrigger;
		/// <summary>
		/// Both flags are set when a retrigger or the tall-wild feature is queued this spin and
		/// cleared in ResetSpinBasedVariables. bDidMegaFeature also suppresses the five-of-a-kind
		/// bonus and the tall-wild offset handling in HandleShowWinningLine.
		/// </summary>
		private bool bDidMegaFeature;
		
		/// <summary>
		/// Pick round state: AddPickToBonusQueue sets _STATE_WAIT_FOR_PICK, and a click or a
		/// simulated pick moves it to _STATE_END.
		/// </summary>
		private int _State;
		private int _iPicked;
		
		private const int	_STATE_WAIT_FOR_PICK		= 1;
		private const int	_STATE_OUTRO				= 2;
		private const int	_STATE_END					= 3;
		
		/// <summary>
		/// Vertical animation offsets for tall wild pieces 0 to 3, filled in CreateSymbolLists.
		/// They must exist before InitPostAssetVariables builds the tall-wild controllers.
		/// </summary>
		private PhantomPoint[] tallWildOffsets;
		private BonusInformation pBonusInfo_MegaWilds_Base;
		
		/// <summary>
		/// One tall-wild controller per reel set: the base one gets reel set 0 and true, the free
		/// one gets reel set 1 and false.
		/// </summary>
		private SnowMaidenMegaWildsBonus pBonus_MegaWilds_Base;
		private SnowMaidenMegaWildsBonus pBonus_MegaWilds_Free;
		
		private SnowMaidenCelebrations pCelebrations;
		private HydraTimer pTimer;
		/// <summary>
		/// Counts up wins while celebrations are hidden, so UpdatePayingOutState still has a rising
		/// value to add to credits.
		/// </summary>
		private CreditAccumulator	pCredAccum_FreeSpinsFaker;
		
		//Aesthetic Objects
		private PhantomSprite[] _pSprites_Payline;
		/// <summary>
		/// Animated copies of bonus symbols, added by HandleShowWinningLine for scatter lines and
		/// faded out by ResetPaylineInfo.
		/// </summary>
		private List<PhantomSprite> _pSprites_BonusSymbols;
		private PhantomSprite _pSprite_BaseReelFrame;
		private PhantomSprite _pSprite_FreeReelFrame;
		private PhantomSprite _pSprite_PaylineFont;
		private PhantomSprite _pSprite_FiveOfAKind;
		private PhantomSprite _pSprite_Timer;
		private PhantomSprite _pSprite_Trans;
		private PhantomSprite _pSprite_Ant;
		private PhantomSprite _pSprite_PickIdle;
		private PhantomSprite _pSprite_Retrigger;
		private PhantomSprite _pSprite_Picked;
		private PhantomSprite _pSprite_Tally;
		private PhantomSprite _pSprite_TallyFont;
		private PhantomSprite _pSprite_Sounds;
		/// <summary>
		/// Full-screen flash, scaled 32 times about the screen centre and faded in and out around
		/// the transitions into and out of free spins.
		/// </summary>
		private PhantomSprite _pSprite_WhiteBox;
		
		public SnowMaidenSlotGame() : base()
		{
			
		}
		
		/// <summary>
		/// The free-spin cheat is added after the base window is set up, because
		/// GenerateFreeSpinCheatArray calls pCheatWindow.
		/// </summary>
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			
			GenerateFreeSpinCheatArray();
		}
		
		/// <summary>
		/// For each reel set and each of its reels, picks one stop position that lands symbol 14,
		/// the scatter. The result is shaped [reelSet][reel][1] and handed to the cheat window.
		/// </summary>
		void GenerateFreeSpinCheatArray()
		{
			int[][][] aFreeSpinScatters = new int[pListReelSets.Size()][][];
			for (int a = 0; a < pListReelSets.Size(); a++)
			{
				aFreeSpinScatters[a] = new int[pListReelSets[a].GetNumberOfReels()][];
				for (int b = 0; b < pListReelSets[a].GetNumberOfReels(); b++)
				{
					aFreeSpinScatters[a][b] = new int[1];
					aFreeSpinScatters[a][b][0] = pListReelSets[a].GetReel(b).GetRandomReelStopForDesiredLandingSymbol(14);//scatter
				}
			}
			
			pCheatWindow.ActivateFreeSpinCheat(aFreeSpinScatters);
		}
		
#region level load functions
		/// <summary>
		/// Both maps are registered after the base maps. The game's own map supplies the
		/// coordinates, math data, symbols and sounds used throughout the class.
		/// </summary>
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			
			_pAssetMap = new SnowMaidenAssetMap(atlas);
			_pAssetMap_Velranex = new HydraVelranexAssetMap(atlas);
			
			assetMapManager.Add(_pAssetMap);
			assetMapManager.Add(_pAssetMap_Velranex);
			
		}
		
		/// <summary>
		/// Fixes the line count at 40 and bets on all of them; the feature bet is 10.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			
			m_iFeatureBet = 10L;
			m_iNumberOfPaylines = 40;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
		}
		
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			
			// Supplies the track index that StartStoryboardMusic uses.
			_rwor_Storyboard = new HydraRandomWithoutRepeat(0,9);
			
			//for the MegaWilds
			pBonusInfo_MegaWilds_Base = new BonusInformation();
			pBonusInfo_MegaWilds_Base.iUniqueID = 3;
			pBonusInfo_MegaWilds_Base.fTimeToShowTriggered = 0;
			pBonusInfo_MegaWilds_Base.fTimeToTransitionOutOf = 0;
			
			// Precondition: tallWildOffsets, pListReelSets, mathModel and the celebration manager
			// must already be built. The four y offsets are passed in piece order 0 to 3.
			pBonus_MegaWilds_Base = new SnowMaidenMegaWildsBonus(pListReelSets[0], _pAssetMap, pSlotCelebrationManager as SnowMaidenCelebrations, new float[]{tallWildOffsets[0].y, tallWildOffsets[1].y, tallWildOffsets[2].y, tallWildOffsets[3].y}, true, mathModel as SnowMaidenMathModel);
			pBonus_MegaWilds_Free = new SnowMaidenMegaWildsBonus(pListReelSets[1], _pAssetMap, pSlotCelebrationManager as SnowMaidenCelebrations, new float[]{tallWildOffsets[0].y, tallWildOffsets[1].y, tallWildOffsets[2].y, tallWildOffsets[3].y}, false, mathModel as SnowMaidenMathModel);
			
			// This accumulator is fed only while celebrations are hidden; see SetSlotToPayout.
			pCredAccum_FreeSpinsFaker = new CreditAccumulator(new PhantomSprite());
			
			// Free-spin award, id 2. It pays through the payout task queue and shows its line, and
			// AddFreeSpinsToQueue fills in its spin count and scatter line.
			pFreeSpins = new BonusInformation();
			pFreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
			pFreeSpins.iUniqueID = 2;
			pFreeSpins.m_bUsePayoutTaskQueue = true;
			pFreeSpins.bAddBonusOnlyPayoutEvent = false;
			pFreeSpins.bAddPaylinePayoutsEvent = true;
			pFreeSpins.bAddScatterPayoutsEvent = false;
			pFreeSpins.bNeedsToShowPaylineInfo = true;
			pFreeSpins.line.winningLineType = WinningLineTypes.BONUS;

			// The pick round is id 1 and the retrigger is id 4; both are plain BONUS tasks whose
			// timing this class runs itself.
			pPickem = new BonusInformation();
			pPickem.eTaskType = BonusRoundTasks.BONUS;
			pPickem.iUniqueID = 1;
			
			pRetrigger = new BonusInformation();
			pRetrigger.eTaskType = BonusRoundTasks.BONUS;
			pRetrigger.iUniqueID = 4;
			
			OldWinningLines = new PhantomArrayList<WinningLineInfo>();
		}
		
		/// <summary>
		/// The loader is assigned before base.InitCoords, so any coordinate work reached during the
		/// base call can already read it.
		/// </summary>
		protected override void InitCoords()
		{
			_cl_SnowMaiden = _pAssetMap.pCoordLoader_;
			base.InitCoords();
		}
		
		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			
			// Rect 0 replaces the first base coordinate. Rects 6 to 9 are the four pick targets,
			// indexed 0 to 3 to match _pList_Multiplers and _pList_NumFreeSpins.
			pList_HydraBaseCoords.ReplaceAt(0, _cl_SnowMaiden.GetRect(0));
			
			pRects_Pickem = new PhantomRect[4];
			for(int a = 0; a < pRects_Pickem.Length; a++)
				pRects_Pickem[a] = _cl_SnowMaiden.GetRect(6+a);
		}
		
		public override void InitPaycharts()
		{
			// Help pages are fetched before base.InitPaycharts and appended after it.
			PhantomSprite[] pList_helpSprites = _pAssetMap.GetHelpPages();
			
			base.InitPaycharts();
			
			m_pPaychartObject.SetPaychartOpenSound(null);
			
			for(int a = 0;a < pList_helpSprites.Length;a++)
				m_pPaychartObject.AddPaychartPageSprite(pList_helpSprites[a]);	
		}
		
		public override void InitMathModel()
		{
			int iIndex = 0;
			base.InitMathModel();
			
			// The math model is created here and loaded from the game's math loader, before any
			// symbol or reel set reads pays or reel probabilities from it.
			mathModel = new SnowMaidenMathModel();
			mathModel.SetMathLoader(_pAssetMap.pMathLoader_);
        	mathModel.InitMathVars(); 

			_SnowMath = mathModel as SnowMaidenMathModel;
			
			_pList_Multiplers = new int[4];
			_pList_NumFreeSpins = new int[4];
			 
			// The loop runs backwards so math entry 0 lands in slot 3. With a going 3, 2, 1, 0 and
			// iIndex going 0, 1, 2, 3, slot a holds entry 3 - a, so picking rect 0 uses math entry
			// 3.
			for(int a = 3; a >= 0; a--)
			{
				_pList_Multiplers[a] = _SnowMath.GetFreeSpinMultiplier(iIndex);
				_pList_NumFreeSpins[a] = _SnowMath.GetNumberOfInitialFreeSpins(iIndex);
				iIndex++;
			}
			
		}
		
		protected override void InitSymbolLists()
		{
			// Particles are set up before the base symbol lists, and both game lists are then
			// built from the main and free tile maps.
			_pAssetMap.SetUpParticles();
			base.InitSymbolLists();
			pSymbols_Main = CreateSymbolLists(_pAssetMap.pAnimTileMap_MainStaticSymbols, true);
			pSymbols_Free = CreateSymbolLists(_pAssetMap.pAnimTileMap_FreeStaticSymbols, false);
			
		}
		
		protected override void InitReelSets()
		{
			base.InitReelSets();
			
			// Reel set 0 gets math set 0 probabilities and the main symbols, and reel set 1 gets
			// set 1 and the free symbols. Both share the same 40-line shapes from the base asset
			// map.
			int[][] aReelProbs = (mathModel as SnowMaidenMathModel).GetReelProbsForSet(0);
			int[][] aReelProbs2 = (mathModel as SnowMaidenMathModel).GetReelProbsForSet(1);
			
			pPaylineConfigData = new PaylineConfigData(assetMap_HydraBase.GetTextAssetData("PaylineConfiguration_40_Lines_5x4_Velranex"));
			   
			InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), null, aReelProbs);
			InitReelSet(1, m_iBetPerLine, pSymbols_Free, pPaylineConfigData.GetPaylineShapes(), null, aReelProbs2);
		}
		
		/// <summary>
		/// Builds a reel set of five reels, wires the landing and multiplier callbacks back into
		/// this class, and appends it to the list. InitReelSets adds id 0 and then id 1, so the
		/// list index equals the id, which later code relies on through pListReelSets[0] and [1].
		/// </summary>
		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			
			HydraReelSet pReelSet = new HydraReelSet();
			// HandleReelLandedEvent chains the reel stops one at a time, and
			// GetMultiplierForPayout applies the pick multiplier during free spins.
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);//listener;
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.SetUseConstantPaylineCycleRate(true);
			    
			HydraSlotReel pReel;
			// reelProbs needs at least five entries, one per reel.
			for(int iIndex = 0; iIndex < 5; iIndex++)
			{
				pReel = new HydraSlotReel(iIndex, symbols, reelProbs[iIndex], 4, GetClipRectForReel(iIndex), true);
				pReel.SetStandardNorvaTixSpeed(0.003f);
				pReel.SetBounceEnabled(false);
				pReel.SetUseDirectSymbolSizeOption(true);
				pReel.SetReelStopSound(_pAssetMap.pSample_ST_BG_ReelStop1_4);
				
				pReelSet.Add(pReel);
				
			}
			// Only the base set starts active, visible and broadcasting lines; CalibrateReelSet
			// swaps these flags when entering or leaving free spins.
			if(reelSetID == 0)
			{
				pReelSet.SetIsActive(true);
				pReelSet.SetIsVisible(true);
				pReelSet.SetDoBroadcastLineInfo(true);
			}
			else
			{
				pReelSet.SetIsActive(false);
				pReelSet.SetIsVisible(false);
				pReelSet.SetDoBroadcastLineInfo(false);
			}
			
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}
		
		public override void InitPhantomSprites()
		{	
			base.InitPhantomSprites();
			
			// The free-spin plate and frame start fully transparent; CalibrateFreeSpins and
			// CalibrateNormalSpins swap the two frames' fade levels.
			spriteReelPlate = _pAssetMap.GetReelPlate(true);
			spriteFreeSpinReelPlate = _pAssetMap.GetReelPlate(false);
			
			spriteFreeSpinReelPlate.SetFadeLevel(0f);
			
			_pSprite_BaseReelFrame = _pAssetMap.GetReelFrame(true);
			_pSprite_FreeReelFrame = _pAssetMap.GetReelFrame(false);
			
			_pSprite_FreeReelFrame.SetFadeLevel(0f);
			
			_pSprites_Payline = _pAssetMap.GetPaylineBoxes();
			_pSprite_PaylineFont = _pAssetMap.GetPaylineFont();
			
			_pSprite_FiveOfAKind = _pAssetMap.GetFiveOfAKindSprite();
			
			_pSprite_Trans = _pAssetMap.GetTransition();
			
			_pSprite_Ant = _pAssetMap.GetAnticipationSprite();
			
			_pSprite_PickIdle = _pAssetMap.GetIdlePickSprite();
			_pSprite_Retrigger = _pAssetMap.GetRetriggerSprite();
			
			_pSprite_Timer = new PhantomSprite();
			
			_pSprite_Tally = _pAssetMap.GetTallyScreen();
			_pSprite_TallyFont = _pAssetMap.GetTallyFont();
			
			_pSprite_Sounds = new PhantomSprite();
			
			_pSprite_WhiteBox = PhantomSpriteFactory.CreateTextureSprite(assetMap_HydraBase.pTexture_whiteBox, _pAssetMap.GetCenterScreen(), 0f);
			_pSprite_WhiteBox.SetScale(32);
			
			_pSprites_BonusSymbols = new List<PhantomSprite>();
			
			
		}
		
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			
			// Eighteen count-up values, passed as the second argument of
			// SetWinAmountsAndCountupDurations; the first argument is null.
			float[] G_Win = new float[]{500, 500, 500, 1600, 1600, 1600, 1600, 1600, 1600, 8500, 8500, 8500, 8500, 8500, 8500, 8500, 11000, 11000};
			
			pSlotCelebrationManager = new SnowMaidenCelebrations(true, _pAssetMap);
			
			pSlotCelebrationManager.InitBaseSamples(_pAssetMap.pSamples_Bangups, null);
			pSlotCelebrationManager.InitFreeSpinSamples(_pAssetMap.pSample_loop, _pAssetMap.pSample_FS_rollup_loop, _pAssetMap.pSample_FS_rollup_snap);
			pSlotCelebrationManager.SetWinAmountsAndCountupDurations(null, G_Win);
			
			// Thresholds are set for indices 0 to 5 and rise with the index from 0 to 10.
			pSlotCelebrationManager.SetThreshold(0,    0f);
			pSlotCelebrationManager.SetThreshold(1,    3f);
			pSlotCelebrationManager.SetThreshold(2,    5f);
			pSlotCelebrationManager.SetThreshold(3,    6f);
			pSlotCelebrationManager.SetThreshold(4,    8f);
			pSlotCelebrationManager.SetThreshold(5,    10f);
			
			pSlotCelebrationManager.SetFreeSpinMusicFadeInDuration(0f);
			
			// The coin particles loop and are registered as a main celebration particle system.
			_pAssetMap_Velranex.pParticle_Coins.SetLoopFlag(true);
			
			pSlotCelebrationManager.AddMainParticleSystem(_pAssetMap_Velranex.pParticle_Coins, 1);
			
			
			// This typed handle is cached for the five-of-a-kind check in
			// AddPrePayBonusRoundsToQueue.
			pCelebrations = pSlotCelebrationManager as SnowMaidenCelebrations;
		}
#endregion
		
		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			
			// Both frames are drawn every frame; their fade levels decide which one is seen.
			_pSprite_BaseReelFrame.Draw();
			_pSprite_FreeReelFrame.Draw();
		}
		
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			
			// Tall wilds are drawn inside the clip rect for the current mode. The clip is removed
			// before the remaining overlays, so bonus symbols, payline boxes and celebrations are
			// not clipped.
			DrawUtils.SetClipRect(_pAssetMap.GetClipRectForWildSymbols(m_bDoingFreeSpins));
			pBonus_MegaWilds_Base.Draw();
			pBonus_MegaWilds_Free.Draw();
			
			DrawUtils.UnSetClipRect();
			//bonus sprites
			for(int a = 0; a < _pSprites_BonusSymbols.Count; a++)
				_pSprites_BonusSymbols[a].Draw();
				
			for(int a = 0; a < _pSprites_Payline.Length; a++)
				_pSprites_Payline[a].Draw();
			
			//line
			_pSprite_PaylineFont.Draw();
			_pSprite_Ant.Draw();
			
			//celebration
			_pSprite_FiveOfAKind.Draw();
			_pSprite_Retrigger.Draw();
		}
		
		/// <summary>
		/// Drawn in this order: pick, picked choice, tally, transition, flash. The white flash
		/// therefore lands over everything else in this layer.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
			//Pick'em
			_pSprite_PickIdle.Draw();
			
			// _pSprite_Picked stays null until the first pick.
			if(_pSprite_Picked != null)
				_pSprite_Picked.Draw();
			
			_pSprite_Tally.Draw();
			_pSprite_TallyFont.Draw();
			
			_pSprite_Trans.Draw();
			
			_pSprite_WhiteBox.Draw();
		}
		
		//for the states
		public override void UpdateReelPlateLayer()
		{
			base.UpdateReelPlateLayer();
			
			_pSprite_BaseReelFrame.Update();
			_pSprite_FreeReelFrame.Update();
		}
		
		public override void UpdateSymbolOverlayLayer()
		{
			base.UpdateSymbolOverlayLayer();
			//timer
			_pSprite_Timer.Update();
			
			for(int a = 0; a < _pSprites_BonusSymbols.Count; a++)
				_pSprites_BonusSymbols[a].Update();
				
			for(int a = 0; a < _pSprites_Payline.Length; a++)
				_pSprites_Payline[a].Update();
			
			_pSprite_Ant.Update();
			//line
			_pSprite_PaylineFont.Update();
			
			_pSprite_FiveOfAKind.Update();
			_pSprite_Retrigger.Update();
		}
		
		public override void UpdateGameOverlayLayer()
		{
			base.UpdateGameOverlayLayer();
			
			// Both tall-wild controllers update every frame, whichever mode is active.
			pBonus_MegaWilds_Base.Update();
			pBonus_MegaWilds_Free.Update();
			
			_pSprite_PickIdle.Update();
			
			if(_pSprite_Picked != null)
				_pSprite_Picked.Update();
				
			_pSprite_Trans.Update();
			_pSprite_Tally.Update();
			_pSprite_TallyFont.Update();
			_pSprite_Sounds.Update();
			_pSprite_WhiteBox.Update();
		}
		
		/// <summary>
		/// Starts the current bonus by id: 0 five of a kind, 1 pick, 3 tall wilds for the active
		/// mode, 4 retrigger, 5 exit from free spins. Id 2 has no branch here. Timed bonuses queue
		/// a dummy action on _pSprite_Timer, with the span returned by the matching Init method,
		/// and UpdateBonus waits on it.
		/// </summary>
		public override void InitBonus()
		{
			int iBonus = GetCurrentBonusID();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			base.InitBonus();
			
			if(iBonus == 0) //FIVEOFAKIND NEEDS THIS TIMER
			{
				// Under insta spins nothing is queued for the five-of-a-kind celebration.
				if(!bInstaSpinsEnabled)
					_pSprite_Timer.QueueDummyAction(fTime, InitFiveOfAKind(fTime));
			}
			else if(GetCurrentBonusID() == 3)
			{
				if(m_bDoingFreeSpins)
					pBonus_MegaWilds_Free.Init(GetTotalBetAmount(true), m_iBetPerLine);
				else
					pBonus_MegaWilds_Base.Init(GetTotalBetAmount(true), m_iBetPerLine);
			
			}
			else if(iBonus == 1)
			{
				// The base set's dummy paylines are copied now, so later base-game totals in
				// GetTotalWinAmount skip matching SPECIFIC_SYMBOLS lines until the next base spin
				// reset clears the list.
				OldWinningLines = pListReelSets[0].GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, false).CreateCopy();
				
				(pSlotCelebrationManager as SnowMaidenCelebrations).FadeOutMainAreaGraphics();
				
				_pSprite_Timer.QueueDummyAction(fTime, InitPickem(fTime));
				
				pBonus_MegaWilds_Base.FadeOutSprites();
				
			}
			else if(iBonus == 4)
			{
				// The retrigger awards its extra spins while this call queues its animation.
				_pSprite_Timer.QueueDummyAction(fTime, InitRetrigger(fTime));
			}
			else if(iBonus == 5)
			{
				(pSlotCelebrationManager as SnowMaidenCelebrations).FadeOutMainAreaGraphics();
				(pSlotCelebrationManager as SnowMaidenCelebrations).ShouldPlayBangups = false;
				
				_pSprite_Timer.QueueDummyAction(fTime, InitTransOut(fTime));
			}
		}
		
		//transition out of the free spins
		private float InitTransOut(float fTime)
		{
			float fTimeStart = fTime;
			
			//need to reset it if it was triggered
			if(_pSprite_Tally.GetAEComp().IsFlippedPlayback())
				_pSprite_Tally.GetAEComp().FlipPlayback();
			
			_pSprite_Tally.QueueFade(fTime, _pSprite_Tally.GetFadeLevel(), 1f, 0f);
			_pSprite_Tally.QueuePlaySound(fTime, _pAssetMap.pSamples_Base[0]);
			_pSprite_Tally.QueueStartAnimation(fTime);
			
			// Shows the free-spin win plus iFreeSpinWinOffset; a bet per line of 100 or more
			// switches the money format flags.
			_pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_iBetPerLine >= 100, false, m_iBetPerLine >= 100, 0));
			
			// The font fades in over 550 ms, drops to zero at three quarters of the tally
			// animation, and the tally sound stops at the animation's full length.
			_pSprite_TallyFont.QueueFade(fTime, _pSprite_TallyFont.GetFadeLevel(), 1f, 550f);
			
			fTime += _pSprite_Tally.GetAEComp().GetAnimationDuration() * 0.75f;
			
			_pSprite_TallyFont.QueueFade(fTime, _pSprite_TallyFont.GetFadeLevel(), 0f, 0f);
			
			fTime += _pSprite_Tally.GetAEComp().GetAnimationDuration() * 0.25f;
			
			_pSprite_Tally.QueueStopSound(fTime, _pAssetMap.pSamples_Base[0]);
			
			// With isIntro false no sound plays, but the span still includes the intro sample
			// length.
			fTime += DoTranstion(fTime, false);
			
			//flash
			_pSprite_WhiteBox.QueueFade(fTime, 0f, 1f, 250f);
			
			_pSprite_WhiteBox.QueueFade(fTime + 300f, 1f, 0, 250f);
			
			fTime += 150f;
			
			return fTime - fTimeStart;
		}
		
		//transition into the free spins
		private float InitPickem(float fTime)
		{
			float fTimeStart = fTime;
			
			ResetPaylineInfo();
			
			_pSprite_PickIdle.QueuePlaySound(fTime, _pAssetMap.pSample_pick_loop, true);
			//quick fade
			_pSprite_PickIdle.QueueFade(fTime, _pSprite_PickIdle.GetFadeLevel(), 1, 0f);
			_pSprite_PickIdle.QueueStartAnimation(fTime);
			
			//for skippable
			return bInstaSpinsEnabled ? 0f : fTime - fTimeStart;
		}
		
		//also needs to awards the retriggered freespins
		private float InitRetrigger(float fTime)
		{
			float fTimeStart = fTime;
			
			_pSprite_Retrigger.QueueFade(fTime, _pSprite_Retrigger.GetFadeLevel(), 1, 0f);
			_pSprite_Retrigger.QueuePlaySound(fTime, _pAssetMap.pSamples_Base[0]);
			_pSprite_Retrigger.QueueStartAnimation(fTime);
			
			fTime +=  _pSprite_Retrigger.GetAEComp().GetAnimationDuration();
			
			_pSprite_Retrigger.QueueFade(fTime, _pSprite_Retrigger.GetFadeLevel(), 0f, 0f);
			
			AdjustNumberOfFreeSpins(_SnowMath.GetNumberOfRetriggerFreeSpins(3), true);
			
			return bInstaSpinsEnabled ? 0f : fTime - fTimeStart;
		}
		
		/// <summary>
		/// Fades in over 500 ms with the snow transition sound, fades out over 500 ms after the
		/// animation, then waits 1500 ms more. An animation length D gives D + 1500, or 0 under
		/// insta spins.
		/// </summary>
		private float InitFiveOfAKind(float fTime)
		{
			float fTimeStart = fTime;
			
			_pSprite_FiveOfAKind.QueueFade(fTime, _pSprite_FiveOfAKind.GetFadeLevel(), 1, 500);
			_pSprite_FiveOfAKind.QueuePlaySound(fTime, _pAssetMap.pSample_snow_transition);
			_pSprite_FiveOfAKind.QueueStartAnimation(fTime);
			
			fTime +=  _pSprite_FiveOfAKind.GetAEComp().GetAnimationDuration();
			
			_pSprite_FiveOfAKind.QueueFade(fTime, _pSprite_FiveOfAKind.GetFadeLevel(), 0f, 500);
			fTime += 1500;
			
			return bInstaSpinsEnabled ? 0f : fTime - fTimeStart;
		}
		
		/// <summary>
		/// Runs every frame while a bonus is current. It draws and updates the layers itself, then
		/// checks the current id and sets bDone when that bonus is complete, and bDone leads to
		/// CheckPayoutStatus. Id 0 instead calls CheckPayoutStatus directly once the timer drains.
		/// </summary>
		public override void UpdateBonus()
		{
			int iBonus = GetCurrentBonusID();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			RenderGameLayers();
			UpdateGameLayers();
			
			base.UpdateBonus();
			
			bool bDone = false;
			
			if(iBonus == 0 && _pSprite_Timer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
			//Pick em
			else if(iBonus == 1 && _pSprite_Timer.ActionsComplete())
			{
				// While waiting for a pick, insta spins make a random pick; otherwise a mouse
				// press inside one of the four pick rects makes it. Both paths run
				// InitSwitchAEComp, which moves the reels into free-spin mode.
				if(_State == _STATE_WAIT_FOR_PICK)
				{
					if(bInstaSpinsEnabled)
					{
						SimulatePick();
						
						_pSprite_Timer.QueueDummyAction(fTime, InitSwitchAEComp(fTime));
						// Clearing the queue right after queuing drops the wait, so the END branch
						// can run on a later frame. The sprite actions queued by InitSwitchAEComp
						// stay on their own sprites.
						_pSprite_Timer.ClearActionsQueue();
						
						_State = _STATE_END;
					}
					else if(PhantomUtil.IsMouseButtonDown() && ClickIsInSideOfRect(PhantomUtil.GetCurrentMouseCoord()))
					{
						_pSprite_Timer.QueueDummyAction(fTime, InitSwitchAEComp(fTime));
						
						_State = _STATE_END;
					}
				}
				else if(_State == _STATE_END && _pSprite_Timer.ActionsComplete())
				{
					bDone = true;
					pSlotCelebrationManager.StartFreeSpinMusic();
					
					SetFreeSpinWinOffset();
				}
			}
			else if(iBonus == 4 && _pSprite_Timer.ActionsComplete())
			{
				bDone = true;
			}
			else if(GetCurrentBonusID() == 3)
			{
				// The tall-wild bonus ends when the controller for the active mode reports
				// finished, and End is called on that controller only.
				if(!m_bDoingFreeSpins && pBonus_MegaWilds_Base.IsFinished())
				{
					bDone = true;
					pBonus_MegaWilds_Base.End();
				}
				else if(m_bDoingFreeSpins && pBonus_MegaWilds_Free.IsFinished())
				{
					bDone = true;
					pBonus_MegaWilds_Free.End();
				}
			}
			else if(iBonus == 5 && _pSprite_Timer.ActionsComplete())
			{
				// On exit, the music fades over 500 ms and the tally hides. Celebrations are
				// switched off until the next base spin reset, and tall-wild sprites swap back to
				// the base set.
				pSlotCelebrationManager.StopFreeSpinMusic(500);
				
				_pSprite_Tally.QueueFade(fTime, _pSprite_Tally.GetFadeLevel(), 0f, 0f);
				_pSprite_TallyFont.QueueFade(fTime, _pSprite_TallyFont.GetFadeLevel(), 0f, 0f);
				
				pSlotCelebrationManager.SetShowCelebrations(false);//turn off flashing lights
				
				pBonus_MegaWilds_Base.FadeInSprites();
				pBonus_MegaWilds_Free.FadeOutSprites();
				bDone = true;
			}
			
			if(bDone)
				CheckPayoutStatus();
		}
		
		/// <summary>
		/// Shows the chosen option, sets the free reel frame's tile to the pick index, and switches
		/// reel sets. It returns the picked animation length plus the intro sample length, and
		/// queues the flash and the pick sound fade at that end point.
		/// </summary>
		private float InitSwitchAEComp(float fTime)
		{
			float fTimeStart = fTime;
			
			// _iPicked must already be set by ClickIsInSideOfRect or SimulatePick.
			_pSprite_Picked = _pAssetMap.GetPickedSprite(_iPicked);
			
			_pSprite_FreeReelFrame.SetCurrentTile(_iPicked);
			
			_pSprite_Picked.QueueFade(fTime, _pSprite_Picked.GetFadeLevel(), 1, 0f);
			_pSprite_Picked.QueueStartAnimation(fTime);
			
			_pSprite_PickIdle.QueueFade(fTime, _pSprite_PickIdle.GetFadeLevel(), 0, 0f);
			
			fTime += _pSprite_Picked.GetAEComp().GetAnimationDuration();
			
			// CalibrateFreeSpins runs at queue time, not when the timer reaches this point, so the
			// free reel set becomes active as the picked animation starts.
			CalibrateFreeSpins();
			fTime += DoTranstion(fTime, true);
			
			//flash
			_pSprite_WhiteBox.QueueFade(fTime, 0f, 1f, 250f);
			
			_pSprite_Picked.QueueFade(fTime + 250, _pSprite_Picked.GetFadeLevel(), 0, 250f);
			
			_pSprite_WhiteBox.QueueFade(fTime + 300f, 1f, 0, 250f);
			
			//sound needs to stop right when transitions are to happen
			_pSprite_PickIdle.QueueFadeOutSound(fTime, 150 , _pAssetMap.pSample_pick_loop, false);
			
			return fTime - fTimeStart;
		}
		
		//touch events
		private bool ClickIsInSideOfRect(PhantomPoint phantomPoint)
		{
			for(int a = 0; a < pRects_Pickem.Length; a++)
			{
				if(pRects_Pickem[a].Contains(phantomPoint))
				{
					_pAssetMap.pSample_pickem.Play();
					
					_iPicked = a;
					
					iFreeSpinsMulti = _pList_Multiplers[_iPicked];
					AddFreeSpinsToQueue(m_BonusQueue);
					
					return true;
				}
			}
			return false;
		}
		
		//auto stop
		private void SimulatePick()
		{
		    // Random.Range with int arguments excludes the upper bound, so this picks 0 to 3,
		    // matching the four pick rects.
		    int iIndex = Random.Range(0, 4);
		
			_iPicked = iIndex;
			
			iFreeSpinsMulti = _pList_Multiplers[iIndex];
			AddFreeSpinsToQueue(m_BonusQueue);
		}
		
		/// <summary>
		/// Decides the bonuses shown before payout. The tall-wild feature is queued if any piece 0
		/// to 3 is on the active reels; otherwise five of a kind is queued if the celebration
		/// manager reports one. During free spins only, a retrigger is queued when three or more
		/// scatters are visible.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			
			if(ReelSetContainsATallWild())
			{
				bDidMegaFeature = true;
				theQueue.Add(pBonusInfo_MegaWilds_Base);
			}
			
			if(!bDidMegaFeature)
			{
				if(pCelebrations.IsFiveOfAKind(pListReelSets[m_bDoingFreeSpins ? 1 : 0], GetTotalBetAmount(true)))
					AddFiveOfAKindBonus(theQueue);
			}
			
			if(TriggerFSRetrigger() && m_bDoingFreeSpins)
			{
				bDidRetrigger = true;
				AddRetriggerToQueue(theQueue);
			}
			
			
		}
		
		/// <summary>
		/// Counts symbols 0 to 3 reel by reel on the active set and returns true as soon as the
		/// running count is above zero, so one piece on any reel is enough.
		/// </summary>
		private bool ReelSetContainsATallWild()
		{
			int iNumWilds = 0;
			for(int reelID = 0; reelID < GetCurrentReelSet().GetNumberOfReels(); reelID++)
			{
				for(int id = 0; id <= 3; id++)
				{
					iNumWilds += GetCurrentReelSet().GetNumberOfSymbolsOnReel(reelID, id);
				}
				
				if(iNumWilds > 0)
					return true;
			}
			
			return false;
		}
		
		private bool TriggerFSRetrigger()
		{
			int iMin = 2;
			//for after the payout
			int iNumBonuses = GetNumberOfBonusSymbols();
			
			// A count of 2 gives false and 3 gives true.
			return iNumBonuses > iMin;
		}
		
		private int GetNumberOfBonusSymbols()
		{
			return GetNumberOfSymbols(m_bDoingFreeSpins ? 1 : 0, 14, true);
		}
		
		/// <summary>
		/// After payout, three or more scatters in the base game queue the pick round. During free
		/// spins, the exit bonus is queued when no retrigger happened this spin and no spins
		/// remain. Three or more scatters during free spins queue nothing here, because the
		/// retrigger was already queued before payout.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			
			if(TriggerFSRetrigger())
			{
				if(!m_bDoingFreeSpins)
					AddPickToBonusQueue(theQueue);
			}
			else if(m_bDoingFreeSpins && !bDidRetrigger && m_iNumberOfFreeSpins == 0)
				AddTransOutToQueue(theQueue);
		}
		
		private void AddRetriggerToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			pRetrigger.fTimeToShowTriggered = 0f; //timing is managed here
	        pRetrigger.fTimeToTransitionOutOf = 0f;
	        
	        //so takes no time...
	        AddBonusToQueue( pRetrigger, theQueue );
		}
		
		/// <summary>
		/// The spin count comes from the pick index, so _iPicked must be set first. SetWinningLine
		/// then attaches a line of all visible scatters to this record and to the active reel set.
		/// </summary>
		private void AddFreeSpinsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			//generic bonus information, free spins need more
			pFreeSpins.fTimeToShowTriggered = 500f;
			pFreeSpins.fTimeToTransitionOutOf = 0f;
			pFreeSpins.iFreeSpinCount = _pList_NumFreeSpins[_iPicked];
			
			SetWinningLine(pFreeSpins);
			AddBonusToQueue( pFreeSpins, theQueue );
		}
		
		private void AddTransOutToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// A new record, id 5, is built each time.
			BonusInformation pTransOut = new BonusInformation();
		    pTransOut.eTaskType = BonusRoundTasks.BONUS;
			pTransOut.iUniqueID = 5;
			pTransOut.fTimeToShowTriggered = 0f; //timing is managed here
	        pTransOut.fTimeToTransitionOutOf = 0f;
	        
	        AddBonusToQueue( pTransOut, theQueue );
		}
		
		private void AddPickToBonusQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			pPickem.fTimeToShowTriggered = 0f; //timing is managed here
	        pPickem.fTimeToTransitionOutOf = 0f;
			
			//have to add first or the queue is weird off
	        AddBonusToQueue( pPickem, theQueue );
	        
	        // The state is set after queuing, so UpdateBonus waits for a pick when this bonus
	        // starts.
	        _State = _STATE_WAIT_FOR_PICK;
		}

		/// <summary>
		/// Built fresh each time with id 0. It has 10 ms show and exit times, or 0 under insta
		/// spins, with no payline info and no payout task queue.
		/// </summary>
		private void AddFiveOfAKindBonus(PhantomArrayList<BonusInformation> theQueue)
		{
			//for celebration
			BonusInformation pFiveOfAKind = new BonusInformation();
		    pFiveOfAKind.eTaskType = BonusRoundTasks.BONUS;
			pFiveOfAKind.iUniqueID = 0;
			
			pFiveOfAKind.bNeedsToShowPaylineInfo =  false;
			
			pFiveOfAKind.fTimeToShowTriggered = bInstaSpinsEnabled ? 0 : 10f;
			pFiveOfAKind.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 0 : 10f;
			
			pFiveOfAKind.m_bUsePayoutTaskQueue = false;
			pFiveOfAKind.bNeedToShowTriggeredText = false;
			
			//so takes no time...
			AddBonusToQueue( pFiveOfAKind, theQueue );
		}
		
		protected override void ResetSpinBasedVariables() 
        {
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
            base.ResetSpinBasedVariables();
            
            // Per-spin pick index, scatter count and feature flags start over each spin.
            _iPicked 		 = 0; 
            iBonusCount 	 = 0;
            bDidRetrigger 	 = false;
            bDidMegaFeature  = false;
            
            // Anticipation particles and the anticipation sprite are cleared at the start of each
            // spin.
            _pSprite_Ant.QueueKillParticles(fTime);
            _pSprite_Ant.QueueFade(fTime, _pSprite_Ant.GetFadeLevel(), 0f, 0f);
            
            // Only the active mode's tall-wild sprites are cleared.
            if(!m_bDoingFreeSpins)
            	pBonus_MegaWilds_Base.ClearSprites();
            else
            	pBonus_MegaWilds_Free.ClearSprites();
            
            ResetAllSymbols();
            
            if(_pAssetMap.pSample_windup.IsPlaying())
            	_pAssetMap.pSample_windup.Stop();
        
			// In the base game the pick's line copy is discarded, and celebrations are turned back
			// on if the exit bonus had turned them off.
			if(!m_bDoingFreeSpins)
			{
				OldWinningLines.Clear();
				
				if(!pSlotCelebrationManager.GetShowCelebrations())
					pSlotCelebrationManager.SetShowCelebrations(true);
			}
			
			(pSlotCelebrationManager as SnowMaidenCelebrations).FadeOutMainAreaGraphics();
			(pSlotCelebrationManager as SnowMaidenCelebrations).ShouldPlayBangups = true;
        }
        
        /// <summary>
        /// Marks every symbol image on the active set, five reels by rows 0 to 5, as dirty and
        /// visible, then updates it.
        /// </summary>
        private void ResetAllSymbols()
        {
        	
        	HydraReelSet pSet = pListReelSets[m_bDoingFreeSpins ? 1 : 0];
        	
    		HydraSymbol pSym;
        	for(int a = 0; a < 5; a++)
			{
				for(int b = 0; b < 6; b++)
					{
						pSym = pSet.GetHydraSymbolImage(a, b);
						pSym.SetSymbolAsDirty();
						pSym.SetVisibility(true);
						pSym.Update();
					}
			}
        }
		
		/// <summary>
		/// The two CalibrateX overrides swap the reel sets through CalibrateReelSet and show only
		/// the matching frame.
		/// </summary>
		public override void CalibrateFreeSpins()
		{
			
			CalibrateReelSet(true);
			
			_pSprite_BaseReelFrame.SetFadeLevel(0f);
			_pSprite_FreeReelFrame.SetFadeLevel(1f);
		}

		public override void CalibrateNormalSpins()
		{
			CalibrateReelSet(false);
			
			_pSprite_BaseReelFrame.SetFadeLevel(1f);
			_pSprite_FreeReelFrame.SetFadeLevel(0f);
		}
		
		/// <summary>
		/// Entering turns the base set off and the free set on, and leaving does the reverse. The
		/// free reels are randomized only on entry, before they become visible.
		/// </summary>
		private void CalibrateReelSet(bool bEntering)
		{
			HydraReelSet pBaseReelSet = pListReelSets[0];
			
			pBaseReelSet.SetIsActive(!bEntering);
			pBaseReelSet.SetIsVisible(!bEntering);
			pBaseReelSet.SetDoBroadcastLineInfo(!bEntering);
			
			HydraReelSet pFreeReelSet = pListReelSets[1];

			if(bEntering)
				pFreeReelSet.RandomizeReels();
			
			pFreeReelSet.SetIsActive(bEntering);
			pFreeReelSet.SetIsVisible(bEntering);
			pFreeReelSet.SetDoBroadcastLineInfo(bEntering);
			
			
		}
		
		public override void UpdateFreeSpinsTriggeredState()
		{
			// Waits for the fTimeToShowTriggered of the last bonus on the stack, 500 ms for the
			// free-spin award. It then enters free-spin mode and broadcasts the start with the
			// current win offset.
			if( PhantomUtil.PhantomGetTimeMS( ) - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered )
			{
				m_eGameState = GameStates.FINISH_SHOWING_FREE_SPINS_TRIGGERED;
				ClearWinningLines();
				m_bDoingFreeSpins = true;

				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted(iFreeSpinWinOffset));

				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		
		public override void SetAllReelsToSpin()
		{
			// Symbols are reset before the base class starts the spin.
			ResetAllSymbols();
			
			base.SetAllReelsToSpin();
		}
		
		/// <summary>
		/// Builds fifteen symbols sized by coordinate rect 10. Pieces 0 to 3 are unclipped tall
		/// wilds drawn inside a rect spanning reels 0 to 4, each with a cloned animation shifted by
		/// its offset and wild-only pays. Symbol 14 is the scatter and bonus symbol, and the rest
		/// are plain symbols.
		/// </summary>
		private HydraSymbol[] CreateSymbolLists(AnimatingTileMap[] pAnimTileMap, bool bIsMainSet)
		{
			float fHeight = _cl_SnowMaiden.GetRect(10).h;
			float fWidth = _cl_SnowMaiden.GetRect(10).w;
		
			HydraSymbol pSym = null;
			HydraSymbol[] pSymList = new HydraSymbol[15];
			tallWildOffsets = new PhantomPoint[4];
				
			int iTallSyms = 0;
			
			PhantomRect pClipRect = GetClipRectForReel(0);
			PhantomRect pClipRect2 = GetClipRectForReel(4);
			
			// x moves right by 0.0048732944 and the width shrinks by 0.009746589, twice that
			// amount. So both edges sit 0.0048732944 inside the outer edges of reels 0 and 4, and
			// the right edge is x4 + w4 - 0.0048732944.
			PhantomRect pArgh = new PhantomRect(pClipRect.x + 0.0048732944f, pClipRect.y, pClipRect2.x + pClipRect2.w - (pClipRect.x + 0.009746589f), pClipRect.h);
			
			// The offsets are one symbol height apart and centred on zero: with a height of 100
			// they are 150, 50, -50 and -150 for pieces 0 to 3.
			tallWildOffsets[0] = new PhantomPoint(0, _pAssetMap.pCoordLoader_.GetRect(10).h * 1.5f);
			tallWildOffsets[1] = new PhantomPoint(0,  _pAssetMap.pCoordLoader_.GetRect(10).h * 0.5f);
			tallWildOffsets[2] = new PhantomPoint(0, _pAssetMap.pCoordLoader_.GetRect(10).h * -0.5f);
			tallWildOffsets[3] = new PhantomPoint(0, _pAssetMap.pCoordLoader_.GetRect(10).h * -1.5f);
			
			for(int a = 0; a < 15; a++)
			{
				AnimatingAEComposition pSymAE = _pAssetMap.GetSymbol(a, bIsMainSet, 0);
				
				if(a >= 0 && a <= 3)
				{
					pSym = new HydraSymbolUnclipped(a, pAnimTileMap[a], fWidth, fHeight, true, pArgh);
					pSym.SetRenderBehavior(true, true); //only one AE comp
					pSym.SetAECompAsSymbolAnimationWithOffset((AnimatingAEComposition)pSymAE.Clone(), tallWildOffsets[a]);
					pSym.SetWildOnlySymbolPay((mathModel as SnowMaidenMathModel).GetHydraSymbolPays(a));
					
					iTallSyms++;
				}
				else
				{
					pSym = new HydraSymbol(a, pAnimTileMap[a], fWidth, fHeight);
					pSym.SetAECompAsSymbolAnimation((AnimatingAEComposition)pSymAE.Clone());
				}
					
				// The duration is taken from the source animation before cloning.
				pSym.SetAnimationDuration(pSymAE.GetAnimationDuration());
				
				if(a >= 0 && a < 4)
				{
					pSym.SetWildBehavior(true, true);
				}
				else if(a == 14) //the scatter
				{
					pSym.SetWildBehavior(false, false);
					pSym.SetIsBonusSymbol(true);
					
					pSym.SetIsScatterSymbol(true);
				}
				
				// Pieces 0 to 3 get both wild-only pays and regular pays from the same math entry.
				pSym.SetSymbolPay((mathModel as SnowMaidenMathModel).GetHydraSymbolPays(a));
				
				pSymList[a] = pSym;
			}
			
			return pSymList;
		}
		
		
		/// <summary>
		/// Reels 0 to 4 map to rects 1 to 5; any other id returns an empty PhantomRect.
		/// </summary>
		private PhantomRect GetClipRectForReel(int iReelID)
		{
			PhantomRect pRect = new PhantomRect();
			
			switch(iReelID)
			{
				case 0:
				{
					pRect = _cl_SnowMaiden.GetRect(1);
					break; 
				}
				case 1:
				{
					pRect = _cl_SnowMaiden.GetRect(2);
					break;
				}
				case 2:
				{
					pRect = _cl_SnowMaiden.GetRect(3);
					break;
				}
				case 3:
				{
					pRect = _cl_SnowMaiden.GetRect(4);
					break;
				}
				case 4:
				{
					pRect = _cl_SnowMaiden.GetRect(5);
					break;
				}
			}
			
			return pRect;
		}		
		
		/// <summary>
		/// Stops and hides the whole win display: symbol actions on the active set, the bonus
		/// symbol copies, the payline boxes and the win text.
		/// </summary>
		private void ResetPaylineInfo()
		{
			ClearActionsQueueOnSymbols();
			
			for(int a = 0; a < _pSprites_BonusSymbols.Count; a++)
			{
				_pSprites_BonusSymbols[a].ClearActionsQueue();
				_pSprites_BonusSymbols[a].SetFadeLevel(0f);
			}
				
			
			for(int a = 0; a < _pSprites_Payline.Length; a++)
			{
				_pSprites_Payline[a].ClearActionsQueue();
				_pSprites_Payline[a].SetFadeLevel(0f);
			}
			
			_pSprite_PaylineFont.ClearActionsQueue();
			_pSprite_PaylineFont.SetFadeLevel(0f);
			_pSprite_PaylineFont.SetText(string.Empty);
		}
		
		private void ClearActionsQueueOnSymbols()
		{
			// Covers rows 0 to 3 of the five reels on the active set, ending their actions and
			// restoring full fade.
			HydraReelSet pSet = GetCurrentReelSet();
			for(int a = 0; a < 5; a++)
				for(int b = 0; b < 4; b++)
				{
					HydraSymbol pSym = pSet.GetHydraSymbolImage(a, b);
					pSym.EndAllActions();
					pSym.pSprite_Controller.SetFadeLevel(1f);
				}
		}
		
		private HydraReelSet GetCurrentReelSet()
		{
			return (m_bDoingFreeSpins ? pListReelSets[1] : pListReelSets[0]);
		}
		//accessors and mutators
		public override string GetSlotName()
		{
			return "Snow Maiden";
		}
		
		public override PhantomSample GetIntroMusic()
		{
			return _pAssetMap.pSample_outro;
		}
		
		//music
		public override void StartStoryboardMusic(float fFadeInTime)
		{
			// Only the base game picks and plays a new track; the intro fade runs in both modes.
			if(!m_bDoingFreeSpins)
			{
				iCurrentNorvaTixMusic = _rwor_Storyboard.GetNextIndex();
				_pAssetMap.pSamples_NorvaTix[iCurrentNorvaTixMusic].Play();
			}
			
			FadeOutIntro(500f);
		}

		public override void StopStoryboardMusic(float fFadeOutTime)
		{
			// Fades the last chosen track only if it is still playing, using the caller's fade
			// time.
			if(_pAssetMap.pSamples_NorvaTix[iCurrentNorvaTixMusic].IsPlaying())
			{
				_pAssetMap.pSamples_NorvaTix[iCurrentNorvaTixMusic].SetFadeOut(fFadeOutTime, -1, 8);
			}
		}
		
		//callback
		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			float fTimeToWait = 150f;
			int iMaxReel = 4;
			
			int iNewReelID = reelID + 1; //HydraReelSet starts at 1
			
			// Scatter sounds check reel 1 always, reel 2 only after one scatter and reel 3 only
			// after two, and none during a skill stop.
			if(!m_bDoingSkillStop && iBonusCount >= 0)
			{
				if(reelID == 1)
					PlayBonusLandingSound(reelSetID, reelID);
				
				else if(reelID == 2 && iBonusCount == 1)
				{
					PlayBonusLandingSound(reelSetID, reelID);
				}
				else if(reelID == 3 && iBonusCount == 2)
				{
					PlayBonusLandingSound(reelSetID, reelID);
				}
			}
			
			if( (m_bDoingSkillStop && _pAssetMap.pSample_windup.IsPlaying()) || _pSprite_Ant.ActionsComplete())
					_pAssetMap.pSample_windup.Stop();
					
			//wait for scatters after the third reel
			if(!m_bDoingSkillStop && !m_bDoingFreeSpins && iBonusCount == 2 && reelID == 2)
			{
				
				_pSprite_Ant.SetMidPosition(_cl_SnowMaiden.GetRect(4).Center());
				_pSprite_Ant.QueueFade(fTime, _pSprite_Ant.GetFadeLevel(), 1f, 0f);
				_pSprite_Ant.QueuePlaySound(fTime, _pAssetMap.pSample_windup);
				_pSprite_Ant.QueueStartAnimation(fTime);
				fTimeToWait = _pSprite_Ant.GetNewPhantomParticleSystem().GetEstimatedDuration() - 500f;
			}
			else if(m_bDoingSkillStop)
			{
				_pSprite_Ant.QueueStopAnimation(fTime);
				_pSprite_Ant.QueueKillParticles(fTime);
			}
			
			// Reel 4 is the last, so no further stop is requested after it.
			if( reelID < iMaxReel)
				pListReelSets[reelSetID].StopReel(iNewReelID, fTimeToWait);
		}
		
		
		/// <summary>
		/// Plays the next landing sample for each bonus symbol in rows 1 through the visible row
		/// count, raising iBonusCount, so pSamples_bnsrl needs an entry for each count reached. The
		/// windup sound stops at the third scatter.
		/// </summary>
		private void PlayBonusLandingSound(int reelSetID, int reelID)
		{
			HydraReelSet pSet = pListReelSets[reelSetID];
			
			for ( int i = 1; i < pSet.GetNumberOfVisibleRowsForReel(reelSetID) + 1; ++i )
			{
				var symbol = pSet.GetReel( reelID ).GetReelSymbol( i );
				bool isBonusSymbol = symbol.IsBonusSymbol( );
				
				if (isBonusSymbol)
				{
					_pAssetMap.pSamples_bnsrl[iBonusCount].Play();
					
					iBonusCount++;
					
					if(iBonusCount == 3)
						_pAssetMap.pSample_windup.Stop();
				}
			}
			
			
		}
		
		/// <summary>
		/// Shows one winning line in the cycle. It restores the previous line's symbols, kills the
		/// asset particles, sets up highlight animations for each winning symbol, and places the
		/// payline boxes and win text. The previous line wraps, so showing index 0 restores the
		/// last line.
		/// </summary>
		protected override void HandleShowWinningLine(SlotEvent e)
		{
			int i;
		    SlotEventShowWinningLine pWinningLineEvent = e as SlotEventShowWinningLine;
		    WinningLineInfo pInfo = pWinningLineEvent.winningLines.At( pWinningLineEvent.currentShowingIndex );
		    WinningLineInfo pOldInfo = pWinningLineEvent.winningLines.At( pWinningLineEvent.currentShowingIndex - 1 < 0 ? pWinningLineEvent.winningLines.Size( ) - 1 : pWinningLineEvent.currentShowingIndex - 1 );
		    ResetPaylineInfo();
		    
		    AnimatingAEComposition pSymAE;
		    
		    float fTimeToStart = PhantomUtil.PhantomGetTimeMS() + 100;
		    
		    //from HydraReelPaytable
		    
		    PhantomArrayList<HydraSymbol> pListOfSymbolsInPayline = pInfo.GetSymbolsInPayline();
		    PhantomArrayList<HydraSymbol> pListOfSymbolsInOldPayline = pOldInfo.GetSymbolsInPayline();
		    
		    int winningSymbolCount = pInfo.winningSymbolCount;
		    float fFadeIn = 1f;
		    float fFadeOut = 0f;
		    float fTimeToFade = 0f;
		    
		    
		    for (i = 0; i < pListOfSymbolsInOldPayline.Size(); ++i)
		    {
		    	pSymAE = _pAssetMap.GetSymbol(pListOfSymbolsInOldPayline.At(i).GetIndex(), !m_bDoingFreeSpins, i);
		    	
		    	pListOfSymbolsInOldPayline.At(i).ClearListOfAECompsAsSymbolsAnimations();
		    	
		    	// Tall-wild pieces keep their offset animation unless the tall-wild feature ran
		    	// this spin; other wilds are left without an animation after clearing.
		    	if(!bDidMegaFeature && pListOfSymbolsInOldPayline.At(i).GetIndex() >= 0 && pListOfSymbolsInOldPayline.At(i).GetIndex() <= 3)
		    	{
		    		pListOfSymbolsInOldPayline.At(i).SetAECompAsSymbolAnimationWithOffset(pSymAE, tallWildOffsets[pListOfSymbolsInOldPayline.At(i).GetIndex()]);
		    	}
		    	else if(!pListOfSymbolsInOldPayline.At(i).SymbolIsWild())
		    	{
		    		pListOfSymbolsInOldPayline.At(i).SetAECompAsSymbolAnimation(pSymAE);
		    	}
		    	
		    	pListOfSymbolsInOldPayline.At(i).Update();
		    }
		    
		    
		    //remove the stacked wild syms
		   	_pAssetMap.KillAllParticles();
		    
	        for (i = 0; i < winningSymbolCount; ++i)
	        {
	        	pSymAE = _pAssetMap.GetSymbol(pListOfSymbolsInPayline.At(i).GetIndex(), !m_bDoingFreeSpins, i, true);
	        	
	        	pListOfSymbolsInPayline.At(i).ClearListOfAECompsAsSymbolsAnimations();
	        	
	            //the new updates are out of order for this wild stuff to work...
				pListOfSymbolsInPayline.At(i).Update();
				
				// Pieces 0 to 3 get the offset animation, and the other tall-wild pieces in the
				// same base-set reel have theirs cleared. The payline position i is passed as the
				// reel id.
				if(!bDidMegaFeature && pListOfSymbolsInPayline.At(i).GetIndex() >= 0 && pListOfSymbolsInPayline.At(i).GetIndex() <= 3)
				{
					pListOfSymbolsInPayline.At(i).SetAECompAsSymbolAnimationWithOffset(pSymAE, tallWildOffsets[pListOfSymbolsInPayline.At(i).GetIndex()]);
					TurnOffOtherTallWildsInReel(i, pInfo.GetSlotSymbolPositionForWinningSymbol(i).row);
				}
				else if(!pListOfSymbolsInPayline.At(i).SymbolIsWild())
				{
					pListOfSymbolsInPayline.At(i).SetAECompAsSymbolAnimation(pSymAE);
				}
				else if(pListOfSymbolsInPayline.At(i).IsBonusSymbol() && pInfo.paylineIndex == -1)
				{
					_pSprites_BonusSymbols.Add(PhantomSpriteFactory.CreateAnimatingAECompSprite(_pAssetMap.GetSymbol(pListOfSymbolsInPayline.At(i).GetIndex(), !m_bDoingFreeSpins, i, true), pListOfSymbolsInPayline.At(i).GetMidPosition(), 1f));
				}
				
				foreach(PhantomSprite pSpr in _pSprites_BonusSymbols)
					pSpr.StartAnimation();
					
				pListOfSymbolsInPayline.At(i).Update();
	            pListOfSymbolsInPayline.At(i).StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
	            
	            // Payline box i follows winning symbol i, so there must be at least
	            // winningSymbolCount boxes.
	            _pSprites_Payline[i].SetMidPosition(pListOfSymbolsInPayline.At(i).GetMidPosition());
				_pSprites_Payline[i].QueueFade(fTimeToStart, fTimeToFade, fFadeIn, fTimeToFade);
				_pSprites_Payline[i].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS() + 250);
	        }
	        
			// The win text sits on the first symbol, appears 100 ms from now, and fades out at
			// three quarters of box 0's animation length.
			_pSprite_PaylineFont.SetMidPosition(pListOfSymbolsInPayline.At(0).GetMidPosition());
			_pSprite_PaylineFont.QueueChangeText(fTimeToStart, HydraUtil.GetMoneyStringFromPennies( pInfo.creditsWon, true, m_iBetPerLine >= 100, false, 1 ));
			_pSprite_PaylineFont.QueueFade(fTimeToStart, fTimeToFade, fFadeIn, fTimeToFade);
			_pSprite_PaylineFont.QueueFade(fTimeToStart + _pSprites_Payline[0].GetAEComp().GetAnimationDuration() * 0.75f, fFadeIn, fFadeOut, fTimeToFade);
			
		    int iLoopNum = 5;
		    float fTimeToFadeBetweenSyms = 450f;//base game specs
		    for( int i2 = 0; i2 < iLoopNum; ++i2 )
		    {
		        fTimeToStart += fTimeToFadeBetweenSyms;
		    }
		}
		
		/// <summary>
		/// Clears the animation on every slot of the base-set reel that holds pieces 0 to 3, except
		/// the given row.
		/// </summary>
		private void TurnOffOtherTallWildsInReel(int iReelID, int iRowOfOneThatShouldRemainVisible)
		{
			HydraSlotReel pReel = pListReelSets[0].GetReel(iReelID);
			
			for(int a = 0; a < pReel.slotSymbols.Length; a++)
			{
				if(a != iRowOfOneThatShouldRemainVisible && pReel.slotSymbols[a].GetIndex() >= 0 && pReel.slotSymbols[a].GetIndex() <= 3)
				{
					pReel.slotSymbols[a].ClearListOfAECompsAsSymbolsAnimations();
				}
			}
		}
		//return the win amount for the win
		public override long GetTotalWinAmount()
		{
			int a, b, iReelSetIndex;
			long i64TotalWinAmount = 0;
			WinningLineInfo pWinningLine;
			PhantomArrayList<WinningLineInfo> listWinningLines;
			
			bool bNotContained = true;
			for(iReelSetIndex = 0; iReelSetIndex < pListReelSets.Size(); iReelSetIndex++)
			{
				if(pListReelSets[iReelSetIndex].GetIsActive())
				{
					
					listWinningLines = pListReelSets[iReelSetIndex].GetCurrentWinningLines();
					
					for(a = 0; a < listWinningLines.Size(); a++)
					{
						pWinningLine = listWinningLines[a];
						
						bNotContained = true;
						for(int c = 0; !m_bDoingFreeSpins && c < OldWinningLines.Size(); c++)
						{
							if(pWinningLine.paylineIndex == OldWinningLines[c].paylineIndex && pWinningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
							{
								bNotContained = false;
							}
						}
						
						if(bNotContained)
							i64TotalWinAmount += pWinningLine.creditsWon;
					}
				}
			}
				
			return i64TotalWinAmount;
		}
		
		/// <summary>
		/// Runs the payline and scatter payouts and tracks anti-cheat values when enabled. It then
		/// takes the total from GetTotalWinAmount, broadcasts it, and passes the spin to the win or
		/// loss handler; session stats are updated only outside free spins.
		/// </summary>
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
        {
            m_bPaidOutThisSpin = true;
            m_bDoingSkillStop = false;
            
            if ( bDoPaylinePayouts )
			{
			    DoPaylinePayouts();
			}
            
			if( bDoScatterPayouts )
			{
                SetScatterPayout();
			}

			if( SlotGame.CONFIG_AntiCheatEnabled )
            {
				valueTracker.DoComparisonOnValue( betPerLineTrackerHandle, m_iBetPerLine );
				slotAnalytics.RecordIsSpinClean( betPerLineTrackerHandle.GetIsSecure( ) );
            }

			long i64TotalWinAmount = GetTotalWinAmount();
			var theEvent = new SlotEventPayout(
			        i64TotalWinAmount,
			        GetTotalBetAmount( true ),
			        m_eCurrentDenomination,
			        bDreamWorld,
			        m_bDoingFreeSpins,
			        PaidForSpin( )
			    );
			    
			if(bDoWeNeedToSetTempWinningLines)
				SetTempWinningLines();
			
			// With celebrations off, the win goes into the hidden accumulator instead, which
			// UpdatePayingOutState reads for the credit increase.
			if(!pSlotCelebrationManager.GetShowCelebrations())
			{
				pCredAccum_FreeSpinsFaker.Add(i64TotalWinAmount, 0f, HydraTime.Time);
			}
			
			SlotEventDispatcher.Broadcast(theEvent);

			if(!m_bDoingFreeSpins)
				UpdateSessionStats(PaidForSpin());

			if( i64TotalWinAmount > 0 )
			{
			    HandleWinningSpin( i64TotalWinAmount );
			}
			else
			    HandleLosingSpin();

				
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}
		
		/// <summary>
		/// Each frame moves credits by the change in the displayed count: with 100 before and 130
		/// after, credits rise by 30 in the base game. In free spins the free-spin win is set to
		/// the celebration value minus iFreeSpinWinOffset instead. Insta spins skip the counting
		/// and mark all paylines as shown.
		/// </summary>
		public override void UpdatePayingOutState()
		{
			if(bInstaSpinsEnabled)
			{
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = 0;
			}
			
			long i64ValueBefore = (pSlotCelebrationManager.GetShowCelebrations() ? pSlotCelebrationManager.GetCurrentValue() : pCredAccum_FreeSpinsFaker.GetCurrentValue());
			
			if(!bInstaSpinsEnabled)
			{
				pSlotCelebrationManager.UpdateAccumulator();
				pCredAccum_FreeSpinsFaker.Update();
				
				long i64ValueAfter = (pSlotCelebrationManager.GetShowCelebrations() ? pSlotCelebrationManager.GetCurrentValue() : pCredAccum_FreeSpinsFaker.GetCurrentValue());
				
				if(m_bDoingFreeSpins)
				{
					m_i64FreeSpinWinAmount = pSlotCelebrationManager.GetCurrentValue() - iFreeSpinWinOffset;
				}
				else
				{
					long i64Diff = i64ValueAfter - i64ValueBefore;
					m_iCredits += i64Diff;
				}
			}
			
			// Once the count-up stops, or under insta spins, the finished-payout event is
			// broadcast once, guarded by m_bBroadcastedFinishedPayout. Payout status is then
			// checked after the post-pay delay, which is 0 under insta spins.
			if(!pSlotCelebrationManager.IsWinAmountAdjusting() || bInstaSpinsEnabled)
			{
				if ( !m_bBroadcastedFinishedPayout )
				{
					if ( !bInstaSpinsEnabled )
					    SlotEventDispatcher.Broadcast( new SlotEventFinishedPayout( -1,
					                                                                pSlotCelebrationManager.GetCurrentValue( ),
					                                                                GetTotalBetAmount( true ),
					                                                                m_eCurrentDenomination,
					                                                                bDreamWorld,
					                                                                m_bDoingFreeSpins,
					                                                                PaidForSpin( ) ) );

					m_bBroadcastedFinishedPayout = true;
				}

				if ( !m_bShownAllWinningPaylines )
				    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS( );

				if ( m_bNeedToCheckPayoutStatus )
				{
					float fPostPayDelayTime = GetPostPayDelayTime( );
					
					if(bInstaSpinsEnabled)
						fPostPayDelayTime = 0;
						
				    if ( NeedToFinishPayoutState( fPostPayDelayTime ) )
				        CheckPayoutStatus( );
				}
			}
		}
		
		protected override void EndPaylineCycling()
        {
            base.EndPaylineCycling();
        
            ResetPaylineInfo();
        }

        /// <summary>
        /// Collects every bonus symbol in rows 1 to 4 of the active set's five reels into the
        /// bonus's line and records them as symbols of interest. It then adds that line to the reel
        /// set's winning lines.
        /// </summary>
        private void SetWinningLine(BonusInformation pBonus)
        {
		 	int iSetID = m_bDoingFreeSpins ? 1 : 0;
		 	
	        int col, row;
	        int scatterCount = 0;
	        HydraSymbol symbol;
	        
	        PhantomArrayList<HydraSymbol> pListSymbols = new PhantomArrayList<HydraSymbol>();
	        
	        for ( col = 0; col < 5; ++col )
	        {
	            for ( row = 1; row <= 4; ++row )
	            {
	                symbol = pListReelSets[iSetID].GetHydraSymbolImage( col, row );
	                if ( symbol.IsBonusSymbol() )
	                {
	                    pBonus.line.AddSymbolOfInterest(col, row);
	                    pListSymbols.Add(symbol);
	                    ++scatterCount;
	                }
	            }
	        }
	        
	        pBonus.line.SetSymbolsInPayline(pListSymbols);
	        pBonus.line.winningSymbolCount = pListSymbols.Size();
	        pListReelSets[iSetID].AddWinningLine( pBonus.line );
		}
		
		//returns the duration to wait
		private float DoTranstion(float fTime, bool isIntro)
		{
			float fTimeStart = fTime;
			
			_pSprite_Trans.QueueFade(fTime, _pSprite_Trans.GetFadeLevel(), 1f, 0f);
			_pSprite_Trans.QueueStartAnimation(fTime);
			
			if(isIntro)
				_pSprite_Sounds.QueuePlaySound(fTime, _pAssetMap.pSample_intro);
			
			fTime += 	_pAssetMap.pSample_intro.GetSampleLength();
			
			return fTime - fTimeStart;
		}
		
		
	    public override int GetMultiplierForPayout()
	    {
	        // Free-spin payouts use the picked multiplier; otherwise the base value applies.
	        if ( m_bDoingFreeSpins )
	            return iFreeSpinsMulti;
	            
			return base.GetMultiplierForPayout();
	    }
	    
	    public override bool DoesScatterIncludeFeatureBet()
	    {
	        return true;
	    }
	    
		protected override float GetTransitionOutOfFreeSpinsFadeDuration( )
		{
			return 0f;
		}

		protected override float GetTransitionOutOfFreeSpinModeDuration( )
		{
			return 10f;
		}
		
		/// <summary>
		/// Waits 10 ms, or 5 ms under insta spins, then leaves free-spin mode. Symbols reset, stats
		/// are adjusted, the end is broadcast with the free-spin win, the reels switch back, and
		/// payout status is checked with m_bPaidOutThisSpin cleared.
		/// </summary>
		public override void UpdateTransitionOutOfFreeSpinMode( )
		{
			float fTime = GetTransitionOutOfFreeSpinModeDuration();
			
			if(bInstaSpinsEnabled)
				fTime = 5;
			
			if ( PhantomUtil.PhantomGetTimeMS( ) - m_fStateUpdateTimer > fTime)
			{
				ResetAllSymbols();
				
				m_bDoingFreeSpins = false;
				AdjustFreeSpinStats();
				
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
				
				CalibrateNormalSpins();
				
				m_bPaidOutThisSpin = false;

				CheckPayoutStatus( );
			}
		}
		
		public override void HandleSpinStarted( SlotEvent e )
		{
			base.HandleSpinStarted( e );
			
			// The start sound plays only in the base game.
			if ( !m_bDoingFreeSpins )
			    _pAssetMap.pSample_Start.Play();
		}
		
		protected override void HandleDraggingReels( PhantomPoint mousePos )
		{
			// Symbols are reset before the reels are dragged.
			ResetAllSymbols();
			
			base.HandleDraggingReels( mousePos );
		}

		public override void HandleOpenPaycharts()
		{
			assetMap_HydraBase.pSample_ButtonClick.Play();
		    base.HandleOpenPaycharts( );
		}

		/// <summary>
		/// These paychart handlers play the click sound and do nothing else.
		/// </summary>
		public override void HandleNextPaychart( SlotEvent e )
		{
			assetMap_HydraBase.pSample_ButtonClick.Play();
		}

		public override void HandlePreviousPaychart( SlotEvent e )
		{
			assetMap_HydraBase.pSample_ButtonClick.Play();
		}

		public override void HandleReturnToGamePaychart( SlotEvent e )
		{
			assetMap_HydraBase.pSample_ButtonClick.Play();
		}
	}
}
