/*
 * Runs one five-reel slot game on the shared Hydra reel framework. It builds eleven reel sets: ten
 * base-game sets in five even/odd pairs, plus set 10 for free spins. It also defines symbol
 * behaviour and adds overlay animations and sounds when reels land and when lines win. At each
 * spin start a depth-and-pressure meter object chooses the base-game reel set, and ChangeReelSet
 * copies the visible symbols onto the newly active set so the swap does not show. Bonus work is
 * queued as numbered BonusInformation entries and stepped through InitBonusTriggered, InitBonus
 * and UpdateBonus, with m_eBonusGameState as the per-bonus sub-state.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.NemosVoyage
{
	public class NemosVoyageSlotGame : OriginalIPSlotGame2014
	{
		/// <summary>
		/// Payline shapes and colours for base-game reel sets 0-9. InitPaylineRenderer creates it,
		/// and it must exist before InitReelSets reads its shapes and colours.
		/// </summary>
		protected PaylineConfiguration m_pMainPaylineConfiguration;

		/// <summary>
		/// Payline configuration used only by reel set 10, the free-spin set.
		/// </summary>
		protected PaylineConfiguration m_pFreeSpinPaylineConfiguration;

		/// <summary>
		/// Base-game symbols indexed by symbol ID; the 31 slots match the loop bound in
		/// InitSymbolLists.
		/// </summary>
		protected HydraSymbol[] pSymbols_Main = new HydraSymbol[31];

		/// <summary>
		/// Free-spin symbols indexed by ID. IDs 24-46 are all wild, and SetFullReelWild reaches
		/// them by adding 23 to a landed ID (for example 5 becomes 28).
		/// </summary>
		protected HydraSymbol[] pSymbols_Free = new HydraSymbol[47];

		protected NemosVoyageAssetMap assetMap_NemosVoyage;

		/// <summary>
		/// Holds whichever delegate GetHandlerFunctionForReelSet returned last. Each reel set
		/// receives its own delegate when created, so this field only reflects the most recent
		/// call.
		/// </summary>
		public HydraReelSet.DelegateHandleReelLandedEvent handler;

		private PhantomSprite pSprite_MainReelFrame;

		private PhantomSprite pSprite_MainLogo;

		private PhantomSprite pSprite_NextIncrease;

		private PhantomSprite pSprite_OutroBackground;

		private PhantomSprite pSprite_FSSquid;

		private PhantomSprite pSprite_DeepSeaMuckBackground;

		private PhantomSprite pSprite_FSTentacleOneBack;

		private PhantomSprite pSprite_FSTentacleOneFront;

		private PhantomSprite pSprite_FSTentacleTwo;

		private PhantomSprite pSprite_FSReelFrame;

		private PhantomSprite pSprite_FS_RightPipes;

		/// <summary>
		/// One oversized squid overlay per reel, centred on that reel's clip rect.
		/// HandleNewWinningLine shows it when a whole reel is filled by symbols 1-4.
		/// </summary>
		private PhantomSprite[] pSprite_MainSquidAnimation;

		/// <summary>
		/// One oversized diver overlay per reel, shown when a whole reel is filled by symbols 5-8,
		/// just like the squid overlays.
		/// </summary>
		private PhantomSprite[] pSprite_MainDiverAnimation;

		private PhantomSprite pSprite_AwardScreenPopup;

		private PhantomSprite pSprite_AwardScreenWinAmount;

		private PhantomSprite pSprite_IntroWelcomeToSquid;

		private PhantomSprite pSprite_FSTentacleWild;

		private PhantomSprite pSprite_FSFullReelWild;

		/// <summary>
		/// Three bubble emitters, one for each bonus-symbol landing on reels 0, 2 and 4, indexed by
		/// m_nBonusTriggerSoundsPlayed.
		/// </summary>
		private PhantomSprite[] pSprite_BonusTrigBubbles;

		private PhantomSprite pSprite_IncreasePressureTrig;

		private PhantomSprite pSprite_DecreasePressureTrig;

		private PhantomSprite pSprite_SteamParticle;

		private PhantomSprite pSprite_PressureSymAttr;

		private PhantomSprite pSprite_FSBonusBubbles;

		/// <summary>
		/// Per-reel landing overlay for multiplier wilds. Its tile map is swapped to match
		/// whichever of symbols 17-19 landed.
		/// </summary>
		private PhantomSprite[] pSprite_WildLanding;

		/// <summary>
		/// Per-reel overlay that plays the pressurized-wild expansion. InitBonus chooses its tile
		/// map from the height the wild grows to.
		/// </summary>
		private PhantomSprite[] pSprite_PressurizedWild;

		/// <summary>
		/// Updated but not drawn here. It works only as a timer: SetAllReelsToSpin queues a 4000 ms
		/// dummy action on it, and OkayToDoSkillStop refuses until that action completes.
		/// </summary>
		private PhantomSprite pSprite_SkillStopPreventTimer;

		public const float CONSTFLOATZERO = 0f;

		public const float CONSTFLOATONE = 1f;

		/// <summary>
		/// Sub-state of the running bonus. Its meaning depends on the bonus ID: for ID 3, 2 means
		/// waiting for a click and 3 means starting free spins; for ID 2, 0 to 3 step through
		/// showing, waiting and hiding the tally screen.
		/// </summary>
		private int m_eBonusGameState;

		/// <summary>
		/// Free-spin spin sequence: 0 idle, 1 tentacle animation playing before the reels start, 2
		/// reels spinning. ClearOverlaysAndSetSymbolTypes sets it back to 0.
		/// </summary>
		private int m_eSpinReelsGameState;

		/// <summary>
		/// Reel set that was active before the most recent swap. CalibrateFreeSpins records it so
		/// that TurnOnMainReels can reactivate the same base-game set after free spins.
		/// </summary>
		private int iSavedReelSetID;

		/// <summary>
		/// Reel set the meter chose at the previous spin start. It starts at 0, so the first spin
		/// only swaps sets if the meter asks for another one.
		/// </summary>
		private int iReelSetIDEndOfLastSpin;

		/// <summary>
		/// [reel][row] snapshot of symbol IDs used to carry the visible symbols across a reel-set
		/// swap. Rows are 1-based, so slot 0 of each reel stays unused.
		/// </summary>
		private int[][] iSavedSymbolIndices;

		/// <summary>
		/// Multiplier wilds landed so far this spin, used as the index into the landing samples so
		/// each further landing plays the next sound. ResetSpinBasedVariables sets it back to 0.
		/// </summary>
		private int nMultWildsLanded;

		/// <summary>
		/// One counter shared by stacked and super-stacked wild landings. It indexes both sample
		/// arrays and is reset every spin.
		/// </summary>
		private int nStackedWildsLanded;

		/// <summary>
		/// Index pickers for the tentacle and pressure sample arrays; InitPhantomSamples gives them
		/// ranges from the array lengths.
		/// </summary>
		private RandomWithoutRepeat rwr_TentaclePullSounds;

		private RandomWithoutRepeat rwr_IncreasePressureSounds;

		private RandomWithoutRepeat rwr_DecreasePressureSounds;

		/// <summary>
		/// Depth-and-pressure state machine that chooses the base-game reel set, shows popups and
		/// holds progress that bet changes warn about.
		/// </summary>
		private NemosVoyageDepthPressureMeter nvDepthPressureMeter;

		private bool bDisplayMeterValues;

		/// <summary>
		/// Free-spin reel chosen to become a full-reel wild. It is -1 until the first free spin;
		/// for that value GetRectForReel returns the unit rect, so the full-reel wild is clipped to
		/// the whole screen.
		/// </summary>
		private int iFSFullReelWild = -1;

		/// <summary>
		/// True while the logo banner shows instead of the next-increase banner.
		/// NVHandleReelLandedEvent clears it at maximum pressure, and ResetSavedData and the start
		/// of ascension set it again.
		/// </summary>
		private bool bShowingLogo = true;

		private RandomWithoutRepeat rwr_EncouragementText;

		/// <summary>
		/// 17 entries to match the 0-17 range given to rwr_EncouragementText. Entries 9-16 are the
		/// same line, so it comes up more often than the others.
		/// </summary>
		private string[] strEncouragementTexts = new string[17];

		/// <summary>
		/// Short-lived copies of symbols being squashed below an expanding pressurized wild.
		/// SqueezeSymbolsIntoOblivion adds them; SetSymbolTypesToPressurizedWilds empties the list.
		/// </summary>
		private PhantomArrayList<PhantomSprite> pList_SymbolsToPressurize = new PhantomArrayList<PhantomSprite>();

		/// <summary>
		/// Static, so it outlives the instance; OnDestroy sets it back to false for the next game
		/// loaded.
		/// </summary>
		public static bool CONFIG_UsePayChartMouseOvers = false;

		public override string GetSlotName()
		{
			return "Nemo's Voyage";
		}

		protected override void InitializeAssetMaps()
		{
			// The base maps are registered first; every later init step reads
			// assetMap_NemosVoyage, so it must be created here before any of them.
			base.InitializeAssetMaps();
			assetMap_NemosVoyage = new NemosVoyageAssetMap(atlas);
			assetMapManager.Add(assetMap_NemosVoyage);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// All 40 lines are always bet; the free-spin set later takes its own line count from
			// its 75-line configuration.
			m_iNumberOfPaylines = 40;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = global::RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_defaultBetPerLine;
		}

		public override void AddSlotEventListeners()
		{
			base.AddSlotEventListeners();
			// SHOW_WINNING_LINE drives the oversized squid/diver overlays;
			// RemoveSlotEventListeners removes the same handler.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleNewWinningLine);
		}

		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleNewWinningLine);
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			// The 0-17 range matches the 17 entries filled in just below.
			rwr_EncouragementText = new RandomWithoutRepeat(0, 17);
			strEncouragementTexts[0] = "The sea is everything.";
			strEncouragementTexts[1] = "If there were no thunder, men would have little fear of lightning.";
			strEncouragementTexts[2] = "Of sharks and men.";
			strEncouragementTexts[3] = "Dive dive dive!";
			strEncouragementTexts[4] = "The Nautilus will persevere!";
			strEncouragementTexts[5] = "Good hunting!";
			strEncouragementTexts[6] = "Fair weather makes for fair seas.";
			strEncouragementTexts[7] = "Hold!";
			strEncouragementTexts[8] = "Nature's creative power is far beyond man's instinct of destruction.";
			strEncouragementTexts[9] = "Good Luck!";
			strEncouragementTexts[10] = "Good Luck!";
			strEncouragementTexts[11] = "Good Luck!";
			strEncouragementTexts[12] = "Good Luck!";
			strEncouragementTexts[13] = "Good Luck!";
			strEncouragementTexts[14] = "Good Luck!";
			strEncouragementTexts[15] = "Good Luck!";
			strEncouragementTexts[16] = "Good Luck!";
			int reel = 0;
			HydraReelSet reelSet = pListReelSets.At(0);
			int numberOfReels = reelSet.GetNumberOfReels();
			// Sized from reel set 0, so the reel sets must already exist. The +1 on each reel
			// leaves room for 1-based row indexes.
			iSavedSymbolIndices = new int[numberOfReels][];
			for (reel = 0; reel < numberOfReels; reel++)
			{
				iSavedSymbolIndices[reel] = new int[reelSet.GetNumberOfVisibleRowsForReel(reel) + 1];
			}
			InitDepthPressureMeter();
			// Test mode that starts directly in free spins: the start event is broadcast before
			// the free-spin reels replace the main ones.
			if (bInstaSpinsEnabled && bTestFreeSpins)
			{
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
				CalibrateFreeSpins();
			}
		}

		private void InitDepthPressureMeter()
		{
			// The meters are initialized first, then the math variables from the game's math
			// class, then the art, which needs both asset maps.
			nvDepthPressureMeter = new global::RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.NemosVoyage.NemosVoyageDepthPressureMeter();
			nvDepthPressureMeter.InitializeMeters();
			nvDepthPressureMeter.InitDepthPressureMathVars(mathModel as NemosVoyageMathClass);
			nvDepthPressureMeter.InitializeAssets(assetMap_NemosVoyage, assetMap_HydraBase);
		}

		protected override void InitDashboard()
		{
			base.InitDashboard();
			if (global::RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UsingInGameDashboard)
			{
				// Coordinate entries 32 and 33 are both shifted by 1/240 in y. The clone on the
				// next lines keeps rect at its own width for meter 6 while phantomRect spans both,
				// for example widths 0.1 and 0.15 give 0.25 for meter 5.
				PhantomRect rect = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(32);
				PhantomRect rect2 = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(33);
				rect.y -= 1f / 240f;
				rect2.y -= 1f / 240f;
				PhantomRect phantomRect = rect.Clone();
				phantomRect.w = rect.w + rect2.w;
				pDashboard.ActivateDashElement(0, 7, assetMap_NemosVoyage.pTexture_CreditsMeter, assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(29));
				pDashboard.ActivateDashElement(0, 5, assetMap_NemosVoyage.pTexture_BetMeter, assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(30));
				pDashboard.ActivateDashElement(0, 9, assetMap_NemosVoyage.pTexture_WinMeter, assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(31));
				pDashboard.ActivateDashElement(0, 0, assetMap_NemosVoyage.pTexture_MessageBar, assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(27));
				pDashboard.ActivateButton(0, 2, assetMap_NemosVoyage.pTextures_HelpButton, assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(28), assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(28));
				pDashboard.SetSpecificButtonSounds(0, 2, assetMap_OIPBase.pSample_ButtonPressed, assetMap_OIPBase.pSample_ButtonMouseOver, assetMap_OIPBase.pSample_ButtonReleased);
				pDashboard.ActivateMeter(0, 2, assetMap_NemosVoyage.pFont_Meter, assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(35));
				pDashboard.ActivateMeter(0, 3, assetMap_NemosVoyage.pFont_Meter, assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(34));
				pDashboard.ActivateMeter(0, 6, assetMap_NemosVoyage.pFont_MessageBar, rect);
				pDashboard.ActivateMeter(0, 7, assetMap_NemosVoyage.pFont_MessageBar, rect2);
				pDashboard.ActivateMeter(0, 5, assetMap_NemosVoyage.pFont_MessageBar, phantomRect);
			}
			// Dashboard group 1 is set up whether or not the in-game dashboard is used; its meters
			// 6 and 5 share one shifted rect.
			pDashboard.ActivateDashElement(1, 0, assetMap_NemosVoyage.pTexture_FSMeter, assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(45));
			PhantomRect rect3 = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(46);
			rect3.y -= 1f / 240f;
			pDashboard.ActivateMeter(1, 6, assetMap_NemosVoyage.pFont_MessageBar, rect3);
			pDashboard.ActivateMeter(1, 5, assetMap_NemosVoyage.pFont_MessageBar, rect3);
		}

		protected override void InitChangeBetWarningInterface()
		{
			base.InitChangeBetWarningInterface();
			pSlotChangeBetWarningInterface.ActivatePopupTexture(assetMap_NemosVoyage.pTexture_ChangeWarning);
			pSlotChangeBetWarningInterface.SetPopupMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(19));
			pSlotChangeBetWarningInterface.ActivateChoiceButton(1, assetMap_NemosVoyage.pTexture_DoNotChangeButton, assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(20), assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(20), assetMap_OIPBase.pSample_ButtonSounds);
			pSlotChangeBetWarningInterface.ActivateChoiceButton(0, assetMap_NemosVoyage.pTexture_ChangeButton, assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(21), assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(21), assetMap_OIPBase.pSample_ButtonSounds);
		}

		public override bool WarnOnBetChangeTypeRequest(SlotBetChangeTypes type, long value)
		{
			bool result = base.WarnOnBetChangeTypeRequest(type, value);
			// In the base game, changing the bet per line, the denomination or asking for max bet
			// forces the warning once the sub has any depth or pressure. The meters are paused
			// while the player decides. During free spins the base result stands.
			if (!m_bDoingFreeSpins && (type == SlotBetChangeTypes.BET_PER_LINE || type == SlotBetChangeTypes.DENOM || WarnOnMaxBetRequest(type)) && (nvDepthPressureMeter.GetCurrentDepth() > 0 || nvDepthPressureMeter.GetCurrentPressure() > 0))
			{
				result = true;
				nvDepthPressureMeter.PauseMeters();
			}
			return result;
		}

		public override void ResetSavedData()
		{
			// Resets the meter, brings back the logo banner if the next-increase banner was
			// showing (250 ms crossfade), then returns to reel set 0 with the current symbols
			// copied across.
			nvDepthPressureMeter.ResetGameState();
			float fCurrentTime = global::RENNOTIA.Foundation.PhantomUtil.PhantomGetTimeMS();
			if (!bShowingLogo)
			{
				bShowingLogo = true;
				pSprite_MainLogo.QueueFade(fCurrentTime, 0f, 1f, 250f);
				pSprite_NextIncrease.QueueFade(fCurrentTime, 1f, 0f, 250f);
			}
			ChangeReelSet(0, false);
		}

		public override void InitPaycharts()
		{
			// Five paychart pages; navigation button 0 uses rect 69, 1 uses 68 and 2 uses 67, each
			// centred on its rect.
			m_pPaychartObject = new global::RENNOTIA.Foundation.Slot.HydraPaychart();
			m_pPaychartObject.SetPayglassDrawRect(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(66));
			m_pPaychartObject.AddPaychartPage(assetMap_NemosVoyage.pTexture_PayglassPage1);
			m_pPaychartObject.AddPaychartPage(assetMap_NemosVoyage.pTexture_PayglassPage2);
			m_pPaychartObject.AddPaychartPage(assetMap_NemosVoyage.pTexture_PayglassPage3);
			m_pPaychartObject.AddPaychartPage(assetMap_NemosVoyage.pTexture_PayglassPage4);
			m_pPaychartObject.AddPaychartPage(assetMap_NemosVoyage.pTexture_PayglassPage5);
			PhantomRect rect = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(69);
			PhantomRect rect2 = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(68);
			PhantomRect rect3 = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(67);
			m_pPaychartObject.ActivateNavigationButton(0, assetMap_NemosVoyage.pTexture_PaychartNavigation_Previous, rect, rect.Center(), assetMap_OIPBase.pSample_ButtonSounds);
			m_pPaychartObject.ActivateNavigationButton(1, assetMap_NemosVoyage.pTexture_PaychartNavigation_ReturnToGame, rect2, rect2.Center(), assetMap_OIPBase.pSample_ButtonSounds);
			m_pPaychartObject.ActivateNavigationButton(2, assetMap_NemosVoyage.pTexture_PaychartNavigation_Next, rect3, rect3.Center(), assetMap_OIPBase.pSample_ButtonSounds);
		}

		public override void InitMathModel()
		{
			// Only this one math loader is set; InitMathVars must follow so the math class can
			// supply pays and reel strips.
			mathModel.SetMathLoader(assetMap_NemosVoyage.mathLoader_NemosVoyage96Percent);
			mathModel.InitMathVars();
		}

		protected override void InitSymbolPays()
		{
			base.InitSymbolPays();
			// One row of five pay values per symbol ID. The math class fills them, and
			// InitSymbolLists and GetSymbolPayForFreeSpinIndex share these rows.
			iSymbolPay = new int[MAX_SYMBOL_COUNT][];
			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
			{
				iSymbolPay[i] = new int[5];
			}
			(mathModel as NemosVoyageMathClass).InitSymbolPays(iSymbolPay);
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			pList_HydraBaseCoords[0] = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(0);
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable = assetMap_NemosVoyage.pTexture_BaseReelPlate;
			freeSpinReelPlateDrawable = assetMap_NemosVoyage.pTexture_FSReelPlate;
		}

		public override void InitPaylineRenderer()
		{
			m_pMainPaylineConfiguration = new PaylineConfiguration_40_Lines_OriginalIP();
			m_pFreeSpinPaylineConfiguration = new PaylineConfiguration_75_Lines_OriginalIPColossal();
		}

		protected override void InitSymbolLists()
		{
			// Every base symbol uses the size of coordinate rect 7, the same rect
			// GetMidpointForPressurizedWild uses for row height.
			for (int i = 0; i < 31; i++)
			{
				PhantomRect rect = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(7);
				global::RENNOTIA.Foundation.Slot.HydraSymbol symbol = new global::RENNOTIA.Foundation.Slot.HydraSymbol(i, assetMap_NemosVoyage.pAnimTilemap_Main[i], rect.w, rect.h);
				symbol.SetSymbolPay(iSymbolPay[i]);
				// Symbols 1-8 are drawn oversized; their winning sound and animation length come
				// from the diver or squid tile maps.
				if (IsOversizedMainSymbol(i))
				{
					symbol.SetRenderBehavior(true, true);
				}
				if (i == 9)
				{
					symbol.SetWinningSound(assetMap_NemosVoyage.pSample_SymbolCaptain);
				}
				else if (IsMainDiverSymbol(i))
				{
					symbol.SetWinningSound(assetMap_NemosVoyage.pSample_SymbolDiver);
					// 62.5 ms per frame is 16 frames per second, so for example a 20-frame tile
					// map gives a 1250 ms animation.
					symbol.SetAnimationDuration(62.5f * (float)assetMap_NemosVoyage.pTileMap_OversizedMainDiver.GetNumFrames());
				}
				else if (IsMainSquidSymbol(i))
				{
					symbol.SetWinningSound(assetMap_NemosVoyage.pSample_SymbolSquid);
					symbol.SetAnimationDuration(62.5f * (float)assetMap_NemosVoyage.pTileMap_OversizedMainSquid.GetNumFrames());
				}
				else if (IsWildMultiplierSymbol(i))
				{
					// Symbols 17, 18 and 19 are wilds with additive payline multipliers of 2, 3
					// and 4; two of them on one line would add rather than multiply.
					symbol.SetWildBehavior(true, true);
					symbol.SetMultiplierBehaviorAdditive();
					if (i == 17)
					{
						symbol.SetPaylineMultiplierBehavior(2, true);
					}
					else if (i == 18)
					{
						symbol.SetPaylineMultiplierBehavior(3, true);
					}
					else if (i == 19)
					{
						symbol.SetPaylineMultiplierBehavior(4, true);
					}
				}
				else if (i == 20 || i == 25 || i == 26 || i == 27 || i == 28 || i == 29 || i == 30 || i == 21 || i == 22)
				{
					symbol.SetWildBehavior(true, true);
				}
				pSymbols_Main[i] = symbol;
			}
			// Symbol 0 is made wild after the loop because the loop's branches never cover it.
			pSymbols_Main[0].SetWildBehavior(true, true);
			// Symbol 16 is the scatter and bonus symbol. Its wild flag is cleared and it is drawn
			// oversized; its animation length also sets how long bonus 0 shows its trigger.
			pSymbols_Main[16].SetIsScatterSymbol(true);
			pSymbols_Main[16].SetIsBonusSymbol(true);
			pSymbols_Main[16].SetWildBehavior(false, false);
			pSymbols_Main[16].SetRenderBehavior(true, true);
			// Squid symbols 1-4 pay for each other as one any-pay group at rank 0; diver symbols
			// 5-8 form a second group at rank 1. The rank is set again on each pass but never
			// changes.
			for (int i = 1; i <= 4; i++)
			{
				for (int j = 1; j <= 4; j++)
				{
					if (i != j)
					{
						pSymbols_Main[i].AddAnyPaySymbol(j);
						pSymbols_Main[i].SetAnyPaySymbolRank(0);
					}
				}
			}
			for (int i = 5; i <= 8; i++)
			{
				for (int j = 5; j <= 8; j++)
				{
					if (i != j)
					{
						pSymbols_Main[i].AddAnyPaySymbol(j);
						pSymbols_Main[i].SetAnyPaySymbolRank(1);
					}
				}
			}
			// Symbols 9-14 get single-symbol ranks 2-7, after the two any-pay groups.
			pSymbols_Main[9].SetSymbolRank(2);
			pSymbols_Main[10].SetSymbolRank(3);
			pSymbols_Main[11].SetSymbolRank(4);
			pSymbols_Main[12].SetSymbolRank(5);
			pSymbols_Main[13].SetSymbolRank(6);
			pSymbols_Main[14].SetSymbolRank(7);
			for (int i = 0; i < 47; i++)
			{
				PhantomRect rect2 = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(53);
				global::RENNOTIA.Foundation.Slot.HydraSymbol freeSymbol = new global::RENNOTIA.Foundation.Slot.HydraSymbol(i, assetMap_NemosVoyage.pAnimTilemap_Free[i], rect2.w, rect2.h);
				// Free-spin IDs 24-46 fall to the default of GetSymbolPayForFreeSpinIndex and get
				// an all-zero pay row; they act only as wilds.
				freeSymbol.SetSymbolPay(GetSymbolPayForFreeSpinIndex(i));
				if (i < 24)
				{
					// IDs 0-23 take the rank of their base-game counterpart, for example free ID
					// 12 takes the rank of base symbol 5.
					freeSymbol.SetSymbolRank(iSymbolRank[GetMainSymbolIndexForFreeSpinIndex(i)]);
				}
				else
				{
					freeSymbol.SetWildBehavior(true, true);
				}
				pSymbols_Free[i] = freeSymbol;
			}
			// In free spins IDs 1-8 and IDs 9-16 each pay as one any-pay group.
			for (int i = 1; i <= 8; i++)
			{
				for (int j = 1; j <= 8; j++)
				{
					if (i != j)
					{
						pSymbols_Free[i].AddAnyPaySymbol(j);
					}
				}
			}
			for (int i = 9; i <= 16; i++)
			{
				for (int j = 9; j <= 16; j++)
				{
					if (i != j)
					{
						pSymbols_Free[i].AddAnyPaySymbol(j);
					}
				}
			}
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();
			// Base sets 0-9 share the main symbols and payline shape but each gets its own reel
			// strip probabilities from the math class.
			for (int i = 0; i < 10; i++)
			{
				InitReelSet(i, m_iBetPerLine, pSymbols_Main, m_pMainPaylineConfiguration.GetPaylineShapes(), m_pMainPaylineConfiguration.GetPaylineColors(), (mathModel as NemosVoyageMathClass).GetReelProbsForSet(i));
			}
			InitReelSet(10, m_iBetPerLine, pSymbols_Free, m_pFreeSpinPaylineConfiguration.GetPaylineShapes(), m_pFreeSpinPaylineConfiguration.GetPaylineColors(), (mathModel as NemosVoyageMathClass).GetReelProbsForSet(10));
		}

		private int[] GetSymbolPayForFreeSpinIndex(int iFreeSpinIndex)
		{
			// Maps a free-spin ID onto the pay row of its base-game counterpart: 0 to 0, 1-8 to 1,
			// 9-16 to 5, and 17-23 to 9-15 in order (so 20 reads row 12). Any other ID keeps the
			// fresh zero array.
			int[] result = new int[5];
			switch (iFreeSpinIndex)
			{
			case 0:
				result = iSymbolPay[0];
				break;
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
				result = iSymbolPay[1];
				break;
			case 9:
			case 10:
			case 11:
			case 12:
			case 13:
			case 14:
			case 15:
			case 16:
				result = iSymbolPay[5];
				break;
			case 17:
				result = iSymbolPay[9];
				break;
			case 18:
				result = iSymbolPay[10];
				break;
			case 19:
				result = iSymbolPay[11];
				break;
			case 20:
				result = iSymbolPay[12];
				break;
			case 21:
				result = iSymbolPay[13];
				break;
			case 22:
				result = iSymbolPay[14];
				break;
			case 23:
				result = iSymbolPay[15];
				break;
			}
			return result;
		}

		private int GetMainSymbolIndexForFreeSpinIndex(int iFreeSpinIndex)
		{
			// Same mapping as GetSymbolPayForFreeSpinIndex but returns the base-game ID; -1 means
			// no counterpart, so callers only use it for IDs below 24.
			int result = -1;
			switch (iFreeSpinIndex)
			{
			case 0:
				result = 0;
				break;
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
				result = 1;
				break;
			case 9:
			case 10:
			case 11:
			case 12:
			case 13:
			case 14:
			case 15:
			case 16:
				result = 5;
				break;
			case 17:
				result = 9;
				break;
			case 18:
				result = 10;
				break;
			case 19:
				result = 11;
				break;
			case 20:
				result = 12;
				break;
			case 21:
				result = 13;
				break;
			case 22:
				result = 14;
				break;
			case 23:
				result = 15;
				break;
			}
			return result;
		}

		public override void InitPhantomSprites()
		{
			// One timestamp is shared, so every animation queued here starts on the same frame.
			// Most sprites start at fade 0 and later code shows them.
			float fCurrentTime = global::RENNOTIA.Foundation.PhantomUtil.PhantomGetTimeMS();
			base.InitPhantomSprites();
			pSprite_MainReelFrame = new PhantomSprite();
			pSprite_MainReelFrame.CreateFromPhantomTexture(assetMap_NemosVoyage.pTexture_ReelFrame);
			pSprite_MainReelFrame.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(1));
			pSprite_MainReelFrame.SetFadeLevel(1f);
			pSprite_FSReelFrame = new PhantomSprite();
			pSprite_FSReelFrame.CreateFromPhantomTexture(assetMap_NemosVoyage.pTexture_FSReelFrame);
			pSprite_FSReelFrame.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(43));
			pSprite_FSReelFrame.SetFadeLevel(0f);
			pSprite_OutroBackground = new PhantomSprite();
			pSprite_OutroBackground.CreateFromPhantomTexture(assetMap_NemosVoyage.pTexture_OutroBackground);
			pSprite_OutroBackground.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(60));
			pSprite_OutroBackground.SetFadeLevel(0f);
			pSprite_FSSquid = new PhantomSprite();
			pSprite_FSSquid.CreateFromPhantomTexture(assetMap_NemosVoyage.pTexture_FSSquid);
			pSprite_FSSquid.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(40));
			pSprite_FSSquid.SetFadeLevel(0f);
			pSprite_DeepSeaMuckBackground = new PhantomSprite();
			pSprite_DeepSeaMuckBackground.CreateFromPhantomTexture(assetMap_NemosVoyage.pTexture_DeepSeaMuckBackground);
			pSprite_DeepSeaMuckBackground.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(42));
			pSprite_DeepSeaMuckBackground.SetFadeLevel(0f);
			pSprite_FSTentacleOneBack = new PhantomSprite();
			pSprite_FSTentacleOneBack.CreateFromAnimatingTileMap(assetMap_NemosVoyage.pAnimTilemap_TentacleOneBack);
			// This tentacle uses a flipped and rotated copy of its tile map rather than separate
			// art.
			pSprite_FSTentacleOneBack.SetHorizontalFlip(true);
			pSprite_FSTentacleOneBack.SetRotation(-116.2f);
			pSprite_FSTentacleOneBack.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(39));
			pSprite_FSTentacleOneBack.SetFadeLevel(0f);
			pSprite_FSTentacleOneBack.QueueStartAnimation(fCurrentTime);
			pSprite_FSTentacleOneFront = new PhantomSprite();
			pSprite_FSTentacleOneFront.CreateFromAnimatingTileMap(assetMap_NemosVoyage.pAnimTilemap_TentacleOneFront);
			pSprite_FSTentacleOneFront.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(41));
			pSprite_FSTentacleOneFront.SetFadeLevel(0f);
			pSprite_FSTentacleOneFront.QueueStartAnimation(fCurrentTime);
			pSprite_FSTentacleTwo = new PhantomSprite();
			pSprite_FSTentacleTwo.CreateFromAnimatingTileMap(assetMap_NemosVoyage.pAnimTilemap_TentacleTwo);
			pSprite_FSTentacleTwo.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(38));
			pSprite_FSTentacleTwo.SetFadeLevel(0f);
			pSprite_FSTentacleTwo.QueueStartAnimation(fCurrentTime);
			pSprite_IntroWelcomeToSquid = new PhantomSprite();
			pSprite_IntroWelcomeToSquid.CreateFromPhantomTexture(assetMap_NemosVoyage.pTexture_IntroWelcomeToSquid);
			pSprite_IntroWelcomeToSquid.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(60));
			pSprite_IntroWelcomeToSquid.SetFadeLevel(0f);
			pSprite_FSTentacleWild = new PhantomSprite();
			pSprite_FSTentacleWild.CreateFromTileMap(assetMap_NemosVoyage.pTileMap_FSTentacleWild);
			pSprite_FSTentacleWild.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(55));
			pSprite_FSTentacleWild.SetFadeLevel(0f);
			pSprite_FSFullReelWild = new PhantomSprite();
			pSprite_FSFullReelWild.CreateFromAnimatingTileMap(assetMap_NemosVoyage.pAnimTilemap_FSFullReelWild);
			pSprite_FSFullReelWild.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(52));
			pSprite_FSFullReelWild.SetFadeLevel(0f);
			pSprite_FSFullReelWild.QueueStartAnimation(fCurrentTime);
			pSprite_IncreasePressureTrig = new PhantomSprite();
			pSprite_IncreasePressureTrig.CreateFromTileMap(assetMap_NemosVoyage.pTileMap_IncreasePressure);
			pSprite_IncreasePressureTrig.SetFadeLevel(0f);
			pSprite_DecreasePressureTrig = new PhantomSprite();
			pSprite_DecreasePressureTrig.CreateFromTileMap(assetMap_NemosVoyage.pTileMap_DecreasePressure);
			pSprite_DecreasePressureTrig.SetFadeLevel(0f);
			pSprite_AwardScreenPopup = new PhantomSprite();
			pSprite_AwardScreenPopup.CreateFromPhantomTexture(assetMap_NemosVoyage.pTexture_AwardScreenPopup);
			pSprite_AwardScreenPopup.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(64));
			pSprite_AwardScreenPopup.SetFadeLevel(0f);
			pSprite_AwardScreenWinAmount = new PhantomSprite();
			pSprite_AwardScreenWinAmount.CreateFromText(string.Empty, assetMap_NemosVoyage.pFont_WinMeter);
			pSprite_AwardScreenWinAmount.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(65));
			pSprite_AwardScreenWinAmount.SetFadeLevel(0f);
			pSprite_FS_RightPipes = new PhantomSprite();
			pSprite_FS_RightPipes.CreateFromPhantomTexture(assetMap_NemosVoyage.pTexture_RightPipes);
			pSprite_FS_RightPipes.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(44));
			pSprite_FS_RightPipes.SetFadeLevel(0f);
			pSprite_MainLogo = new PhantomSprite();
			pSprite_MainLogo.CreateFromAnimatingTileMap(assetMap_NemosVoyage.pAnimTilemap_Logo);
			pSprite_MainLogo.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(17));
			pSprite_MainLogo.SetFadeLevel(1f);
			pSprite_MainLogo.QueueStartAnimation(fCurrentTime);
			pSprite_NextIncrease = new PhantomSprite();
			pSprite_NextIncrease.CreateFromAnimatingTileMap(assetMap_NemosVoyage.pAnimTilemap_NextIncrease);
			pSprite_NextIncrease.SetMidPosition(assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(18));
			pSprite_NextIncrease.SetFadeLevel(0f);
			pSprite_NextIncrease.QueueStartAnimation(fCurrentTime);
			int i = 0;
			HydraReelSet reelSet = pListReelSets.At(0);
			int numberOfReels = reelSet.GetNumberOfReels();
			pSprite_MainSquidAnimation = new PhantomSprite[numberOfReels];
			pSprite_MainDiverAnimation = new PhantomSprite[numberOfReels];
			// The squid and diver overlays are placed once at each base-game reel's centre; they
			// are not moved later.
			for (i = 0; i < numberOfReels; i++)
			{
				PhantomRect phantomRect = reelSet.GetClipRectForReel(i).Clone();
				pSprite_MainSquidAnimation[i] = new PhantomSprite();
				pSprite_MainSquidAnimation[i].CreateFromTileMap(assetMap_NemosVoyage.pTileMap_OversizedMainSquid);
				pSprite_MainSquidAnimation[i].SetMidPosition(phantomRect.Center().Clone());
				pSprite_MainSquidAnimation[i].SetFadeLevel(0f);
				pSprite_MainDiverAnimation[i] = new PhantomSprite();
				pSprite_MainDiverAnimation[i].CreateFromTileMap(assetMap_NemosVoyage.pTileMap_OversizedMainDiver);
				pSprite_MainDiverAnimation[i].SetMidPosition(phantomRect.Center().Clone());
				pSprite_MainDiverAnimation[i].SetFadeLevel(0f);
			}
			pSprite_BonusTrigBubbles = new PhantomSprite[3];
			for (i = 0; i < 3; i++)
			{
				pSprite_BonusTrigBubbles[i] = new PhantomSprite();
				pSprite_BonusTrigBubbles[i].CreateFromParticleSystem(assetMap_NemosVoyage.pParticle_BonusTrigBubbles[i]);
				// Bubble emitters start at screen centre; NVHandleReelLandedEvent moves each one
				// onto the bonus symbol before starting it.
				pSprite_BonusTrigBubbles[i].SetMidPosition(0.5f, 0.5f);
			}
			pSprite_SteamParticle = new PhantomSprite();
			pSprite_SteamParticle.CreateFromParticleSystem(assetMap_NemosVoyage.pParticle_Steam);
			pSprite_SteamParticle.SetMidPosition(0.5f, 0.5f);
			pSprite_PressureSymAttr = new PhantomSprite();
			pSprite_PressureSymAttr.CreateFromParticleSystem(assetMap_NemosVoyage.pParticle_PressureSymAttr);
			pSprite_PressureSymAttr.SetMidPosition(0.5f, 0.5f);
			pSprite_FSBonusBubbles = new PhantomSprite();
			pSprite_FSBonusBubbles.CreateFromParticleSystem(assetMap_NemosVoyage.pParticle_FSBonusBubbles);
			pSprite_FSBonusBubbles.SetMidPosition(0.5f, 0.5f);
			pSprite_WildLanding = new PhantomSprite[numberOfReels];
			for (i = 0; i < numberOfReels; i++)
			{
				pSprite_WildLanding[i] = new PhantomSprite();
				pSprite_WildLanding[i].CreateFromTileMap(assetMap_NemosVoyage.pTileMap_Wild2XLanding);
				// Landing and pressurized-wild overlays also start centred; their positions are
				// set again each time they are shown.
				pSprite_WildLanding[i].SetMidPosition(0.5f, 0.5f);
				pSprite_WildLanding[i].SetFadeLevel(0f);
			}
			pSprite_PressurizedWild = new PhantomSprite[numberOfReels];
			for (i = 0; i < numberOfReels; i++)
			{
				pSprite_PressurizedWild[i] = new PhantomSprite();
				pSprite_PressurizedWild[i].CreateFromTileMap(assetMap_NemosVoyage.pTileMap_PressurizedWildTwo);
				pSprite_PressurizedWild[i].SetMidPosition(0.5f, 0.5f);
				pSprite_PressurizedWild[i].SetFadeLevel(0f);
			}
			pSprite_SkillStopPreventTimer = new PhantomSprite();
			pSprite_SkillStopPreventTimer.CreateFromText(string.Empty, assetMap_HydraBase.pFont_BaseText);
		}

		public override void InitPhantomSamples()
		{
			base.InitPhantomSamples();
			// Each picker's range follows its sample array's length, so adding samples to the
			// asset map needs no change here.
			rwr_TentaclePullSounds = new RandomWithoutRepeat(0, assetMap_NemosVoyage.pSample_TentaclePulls.Length);
			rwr_IncreasePressureSounds = new RandomWithoutRepeat(0, assetMap_NemosVoyage.pSample_IncreasePressure.Length);
			rwr_DecreasePressureSounds = new RandomWithoutRepeat(0, assetMap_NemosVoyage.pSample_DecreasePressure.Length);
			m_pSampleIntro = assetMap_NemosVoyage.pSample_Intro;
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			// This cast requires the celebration manager built by the base class to be the 2015
			// celebrations type; otherwise celebrations is null and the calls below throw.
			global::RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.OriginalIPSlotCelebrations2015 celebrations = pSlotCelebrationManager as global::RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.OriginalIPSlotCelebrations2015;
			global::RENNOTIA.Foundation.Slot.OriginalIPSlotCelebrationsSample microSample = new global::RENNOTIA.Foundation.Slot.OriginalIPSlotCelebrationsSample(new PhantomSample[1] { assetMap_NemosVoyage.pSample_Micro }, null, false);
			global::RENNOTIA.Foundation.Slot.OriginalIPSlotCelebrationsSample smallPaySample = new global::RENNOTIA.Foundation.Slot.OriginalIPSlotCelebrationsSample(assetMap_NemosVoyage.pSample_SmallPays, null, false);
			global::RENNOTIA.Foundation.Slot.OriginalIPSlotCelebrationsSample normalSample = new global::RENNOTIA.Foundation.Slot.OriginalIPSlotCelebrationsSample(assetMap_NemosVoyage.pSample_NormalCounterLoops, assetMap_NemosVoyage.pSample_NormalCounterStingers, true);
			global::RENNOTIA.Foundation.Slot.OriginalIPSlotCelebrationsSample smallJackSample = new global::RENNOTIA.Foundation.Slot.OriginalIPSlotCelebrationsSample(new PhantomSample[1] { assetMap_NemosVoyage.pSample_SmallJackLoop }, new PhantomSample[1] { assetMap_NemosVoyage.pSample_SmallJackStinger }, true);
			global::RENNOTIA.Foundation.Slot.OriginalIPSlotCelebrationsSample largeJackSample = new global::RENNOTIA.Foundation.Slot.OriginalIPSlotCelebrationsSample(new PhantomSample[1] { assetMap_NemosVoyage.pSample_LargeJackLoop }, new PhantomSample[1] { assetMap_NemosVoyage.pSample_LargeJackStinger }, true);
			// Celebration levels 1-9 map to sounds: 1 micro, 2 small pays, 3-5 share the looping
			// normal counter, 6-7 the small jackpot and 8-9 the large jackpot.
			celebrations.AddCelebrationSample(1, microSample);
			celebrations.AddCelebrationSample(2, smallPaySample);
			celebrations.AddCelebrationSample(3, normalSample);
			celebrations.AddCelebrationSample(4, normalSample);
			celebrations.AddCelebrationSample(5, normalSample);
			celebrations.AddCelebrationSample(6, smallJackSample);
			celebrations.AddCelebrationSample(7, smallJackSample);
			celebrations.AddCelebrationSample(8, largeJackSample);
			celebrations.AddCelebrationSample(9, largeJackSample);
			PhantomRect rect = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(31);
			// Win rect 31 is shifted by 1/48 in y and rect 47 by 1/240. The dashboard win font
			// stays null unless the in-game dashboard is used.
			rect.y -= 1f / 48f;
			PhantomRect rect2 = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(47);
			rect2.y -= 1f / 240f;
			PhantomFont dashboardWinFont = null;
			if (global::RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UsingInGameDashboard)
			{
				dashboardWinFont = assetMap_NemosVoyage.pFont_WinMeter;
			}
			celebrations.InitWinFonts(dashboardWinFont, assetMap_NemosVoyage.pFont_WinMeter, rect, rect2);
			celebrations.InitFreeSpinSamples(assetMap_NemosVoyage.pSample_FreeSpinsMusic, assetMap_NemosVoyage.pSample_FreeSpinsCounter, assetMap_NemosVoyage.pSample_FreeSpinsCounterStinger);
			celebrations.AddCelebrationVoiceSamples(assetMap_OIPBase.pSample_CelebrationVoice[3]);
			celebrations.AddCelebrationWinSamples(assetMap_OIPBase.pSample_CelebrationWins);
			// Win-meter celebrations start off; InitBonus turns them off for bonus 0 and back on
			// for bonus 2.
			celebrations.SetWinMeterCelebrationsActive(false);
		}

		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, global::RENNOTIA.Foundation.PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			HydraReelSet reelSet = new HydraReelSet();
			int reel = 0;
			// Base sets 0-9 and free set 10 get different landing handlers, but both end up in
			// NVHandleReelLandedEvent.
			reelSet.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(iSetID));
			reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			reelSet.SetReelSetID(iSetID);
			reelSet.AttachPaylineShapes(paylines);
			reelSet.AttachPaylineColors(paylineColors);
			reelSet.SetBetPerLine(betPerLine);
			reelSet.SetPaylinesBetCount(paylines.Length);
			// Only the free-spin set cycles its winning paylines at a constant rate; see
			// GetPaylineCycleInterval for the 250 ms and 1500 ms intervals.
			if (iSetID != 10)
			{
				reelSet.SetUseConstantPaylineCycleRate(false);
			}
			else
			{
				reelSet.SetUseConstantPaylineCycleRate(true);
			}
			// Always five reels per set. Base reels hold 4 tiles per strip and free-spin reels 12.
			for (reel = 0; reel < 5; reel++)
			{
				PhantomRect rectForReel = GetRectForReel(iSetID, reel);
				int tilesPerReelStrip = 4;
				if (iSetID == 10)
				{
					tilesPerReelStrip = 12;
				}
				global::RENNOTIA.Foundation.Slot.HydraSlotReel slotReel = new HydraSlotReel(reel, symbols, reelProbs[reel], tilesPerReelStrip, rectForReel, true);
				slotReel.SetReelStopSound(assetMap_OIPBase.pSample_ReelStop);
				// The secondary clip keeps the reel's vertical band but spans the full screen
				// width (x 0, width 1), so oversized art can spill sideways.
				PhantomRect phantomRect = rectForReel.Clone();
				phantomRect.x = 0f;
				phantomRect.w = 1f;
				slotReel.SetSecondaryClipRect(phantomRect);
				if (iSetID == 10)
				{
					// Free-spin bounce heights scale with symbol height: 0.92, 0.38 and 0.15 of a
					// symbol, so a 0.1-high symbol bounces 0.092, 0.038 and 0.015.
					float symbolHeight = symbols[0].GetSymbolHeight();
					slotReel.SetBounceHeight(0.92f * symbolHeight, 0.38f * symbolHeight, 0.15f * symbolHeight);
				}
				reelSet.Add(slotReel);
			}
			HydraPaylineRenderer paylineRenderer = new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
			paylineRenderer.SetPaylineThickness(8f);
			reelSet.AttachPaylineRenderer(paylineRenderer);
			// Only set 0 starts active, visible and broadcasting line info. GetCurrentReelSet
			// relies on at most one set being active.
			if (iSetID == 0)
			{
				reelSet.SetIsActive(true);
				reelSet.SetIsVisible(true);
				reelSet.SetDoBroadcastLineInfo(true);
			}
			else
			{
				reelSet.SetIsActive(false);
				reelSet.SetIsVisible(false);
				reelSet.SetDoBroadcastLineInfo(false);
			}
			reelSet.Init();
			// Sets are added in ID order 0-10, so the list index equals the reel set ID everywhere
			// pListReelSets.At is used.
			pListReelSets.Add(reelSet);
		}

		private PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
			// Base-game reels 0-4 use coordinate rects 6 down to 2 and free-spin reels use 52 down
			// to 48. Any other reel ID, such as -1, keeps the unit rect.
			PhantomRect result = new PhantomRect(0f, 0f, 1f, 1f);
			if (iSetID != 10)
			{
				switch (iReelID)
				{
				case 0:
					result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(6);
					break;
				case 1:
					result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(5);
					break;
				case 2:
					result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(4);
					break;
				case 3:
					result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(3);
					break;
				case 4:
					result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(2);
					break;
				}
			}
			else
			{
				switch (iReelID)
				{
				case 0:
					result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(52);
					break;
				case 1:
					result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(51);
					break;
				case 2:
					result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(50);
					break;
				case 3:
					result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(49);
					break;
				case 4:
					result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(48);
					break;
				}
			}
			return result;
		}

		public HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int reelSetID)
		{
			// Also stores the chosen delegate in handler before returning it.
			if (reelSetID != 10)
			{
				handler = HandleReelLandedEventForMainSet;
			}
			else
			{
				handler = HandleReelLandedEventForFreeSet;
			}
			return handler;
		}

		public virtual void HandleReelLandedEventForMainSet(int iSetID, int iReelID)
		{
			NVHandleReelLandedEvent(iReelID);
		}

		public virtual void HandleReelLandedEventForFreeSet(int iSetID, int iReelID)
		{
			NVHandleReelLandedEvent(iReelID);
		}

		/// <summary>
		/// Shared landing logic for every reel set. It chains reel stops, tracks bonus symbols, and
		/// in the base game plays wild and pressure effects.
		/// </summary>
		private void NVHandleReelLandedEvent(int iReelID)
		{
			float fCurrentTime = global::RENNOTIA.Foundation.PhantomUtil.PhantomGetTimeMS();
			float fStopDelay = 250f;
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			// Each landing stops the next reel 250 ms later, so reels settle in order from 0 to 4.
			if (iReelID < reelSet.GetNumberOfReels() - 1)
			{
				reelSet.StopReel(iReelID + 1, fStopDelay);
			}
			// m_nBonusTriggerSoundsPlayed counts bonus symbols on reels 0, 2 and 4 in sequence.
			// IsBonusPossible only allows a landing after the earlier ones, so the count stays
			// within 0-2 as an index into the three emitters and samples. It still counts during
			// insta spins even though nothing plays.
			if (GetNumberOfBonusSymbolsOnReel(GetCurrentReelSet(), iReelID) > 0 && IsBonusPossible(iReelID))
			{
				PhantomPoint symbolMidPosition = reelSet.GetSymbolMidPosition(iReelID, GetSymbolRowOnReel(GetCurrentReelSet(), iReelID, 16));
				if (!bInstaSpinsEnabled)
				{
					pSprite_BonusTrigBubbles[m_nBonusTriggerSoundsPlayed].SetMidPosition(symbolMidPosition);
					pSprite_BonusTrigBubbles[m_nBonusTriggerSoundsPlayed].QueueStartAnimation(fCurrentTime);
					assetMap_NemosVoyage.pSample_BonusTrigs[m_nBonusTriggerSoundsPlayed].Play();
				}
				m_nBonusTriggerSoundsPlayed++;
			}
			if (!m_bDoingFreeSpins && !bTestFreeSpins)
			{
				HandleWildMultiplierLandedEvent(iReelID);
				HandlePressurizedWildLandedEvent(iReelID);
				HandleStackedWildLandedEvent(iReelID);
				// Pressure symbols are checked only when the last reel, 4, lands, since
				// PressureSymbolLands reads reel 4 only.
				if (iReelID != 4)
				{
					return;
				}
				HandlePressureSymbolLandedEvent(iReelID);
				// When descending at maximum pressure with no pressure symbol needed, the logo
				// fades out and the next-increase banner fades in over 250 ms. bShowingLogo is
				// cleared even under insta spins.
				if (nvDepthPressureMeter.IsDescending() && nvDepthPressureMeter.IsAtMaxPressure() && !nvDepthPressureMeter.NeedPressureSymbolToAscend())
				{
					bShowingLogo = false;
					if (!bInstaSpinsEnabled)
					{
						pSprite_MainLogo.QueueFade(fCurrentTime, 1f, 0f, 250f);
						pSprite_NextIncrease.QueueFade(fCurrentTime, 0f, 1f, 250f);
					}
				}
			}
		}

		private void HandlePressureSymbolLandedEvent(int iReelID)
		{
			float fCurrentTime = global::RENNOTIA.Foundation.PhantomUtil.PhantomGetTimeMS();
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			if (!PressureSymbolLands())
			{
				return;
			}
			// The meter changes even during insta spins; only the sounds and animations below are
			// skipped.
			nvDepthPressureMeter.HandlePressureSymbolLanded();
			if (bInstaSpinsEnabled)
			{
				return;
			}
			int symbolRowOnReel = GetSymbolRowOnReel(GetCurrentReelSet(), iReelID, 23);
			int symbolRowOnReel2 = GetSymbolRowOnReel(GetCurrentReelSet(), iReelID, 24);
			int pressureSymbol = 23;
			HydraSymbol hydraSymbolImage;
			// If both pressure symbols are on reel 4, only 23 is handled. The real symbol is
			// hidden while a 16-tile trigger animation (tiles 0-15 at 16 fps) plays over it;
			// FadeOutPressureTrigAnimation shows it again at the next spin.
			if (symbolRowOnReel != -1)
			{
				pressureSymbol = 23;
				assetMap_NemosVoyage.pSample_IncreasePressureTrig.Play();
				assetMap_NemosVoyage.pSample_IncreasePressure[rwr_IncreasePressureSounds.GetNextIndex()].Play();
				pSprite_SteamParticle.QueueStartAnimation(fCurrentTime);
				assetMap_NemosVoyage.pSample_SteamBlast.Play();
				hydraSymbolImage = reelSet.GetHydraSymbolImage(iReelID, symbolRowOnReel);
				hydraSymbolImage.SetVisibility(false);
				pSprite_IncreasePressureTrig.SetFadeLevel(1f);
				pSprite_IncreasePressureTrig.QueueTileMapAnimation(fCurrentTime, 0, 15, 16f);
			}
			else if (symbolRowOnReel2 != -1)
			{
				pressureSymbol = 24;
				assetMap_NemosVoyage.pSample_DecreasePressureTrig.Play();
				assetMap_NemosVoyage.pSample_DecreasePressure[rwr_DecreasePressureSounds.GetNextIndex()].Play();
				hydraSymbolImage = reelSet.GetHydraSymbolImage(iReelID, symbolRowOnReel2);
				hydraSymbolImage.SetVisibility(false);
				pSprite_DecreasePressureTrig.SetFadeLevel(1f);
				pSprite_DecreasePressureTrig.QueueTileMapAnimation(fCurrentTime, 0, 15, 16f);
			}
			// pressureSymbol still holds 23 if neither row was found; PressureSymbolLands has
			// already ruled that out.
			PhantomPoint symbolMidPosition = reelSet.GetSymbolMidPosition(iReelID, GetSymbolRowOnReel(GetCurrentReelSet(), iReelID, pressureSymbol));
			pSprite_PressureSymAttr.SetMidPosition(symbolMidPosition);
			pSprite_PressureSymAttr.QueueStartAnimation(fCurrentTime);
		}

		private bool PressureSymbolLands()
		{
			// True if symbol 23 or 24 is anywhere on reel 4 of the active set.
			bool result = false;
			int symbol = 23;
			int symbol2 = 24;
			if (GetNumberOfSymbolsOnReel(GetCurrentReelSet(), 4, symbol) > 0 || GetNumberOfSymbolsOnReel(GetCurrentReelSet(), 4, symbol2) > 0)
			{
				result = true;
			}
			return result;
		}

		private void HandlePressurizedWildLandedEvent(int iReelID)
		{
			// Plays a per-reel landing sound for symbol 20; the expansion itself waits for bonus
			// 5.
			if (!bInstaSpinsEnabled && GetNumberOfSymbolsOnReel(GetCurrentReelSet(), iReelID, 20) > 0)
			{
				assetMap_NemosVoyage.pSample_PressurizedWildLands[iReelID].Play();
			}
		}

		private void HandleStackedWildLandedEvent(int iReelID)
		{
			if (bInstaSpinsEnabled)
			{
				return;
			}
			// If a reel holds both kinds, only the stacked sound plays. Both branches advance the
			// shared counter, so the spin's third stacked landing plays sample 2.
			int stackedCount = GetNumberOfSymbolsOnReel(GetCurrentReelSet(), iReelID, 21);
			int superStackedCount = GetNumberOfSymbolsOnReel(GetCurrentReelSet(), iReelID, 22);
			if (stackedCount > 0)
			{
				assetMap_NemosVoyage.pSample_StackedWildLands[nStackedWildsLanded].Play();
				nStackedWildsLanded++;
			}
			else if (superStackedCount > 0)
			{
				assetMap_NemosVoyage.pSample_SuperStackedWildLands[nStackedWildsLanded].Play();
				nStackedWildsLanded++;
			}
		}

		private void SetSymbolsInvisibleStartingAtRow(int iReelID, int startingRow)
		{
			int row = 0;
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			// Hides rows from startingRow through the last visible row, inclusive. Rows are
			// 1-based, so on a four-row reel startingRow 2 hides rows 2, 3 and 4.
			for (row = startingRow; row <= reelSet.GetReel(iReelID).GetNumberOfVisibleRows(); row++)
			{
				reelSet.GetHydraSymbolImage(iReelID, row).SetVisibility(false);
			}
		}

		private void HandleWildMultiplierLandedEvent(int iReelID)
		{
			if (bInstaSpinsEnabled)
			{
				return;
			}
			float fCurrentTime = global::RENNOTIA.Foundation.PhantomUtil.PhantomGetTimeMS();
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			if (!WildMultiplierLands(iReelID))
			{
				return;
			}
			// GetRowWildIsOn checks 17 before 18 before 19, so only one multiplier wild per reel
			// gets an overlay.
			int rowWildIsOn = GetRowWildIsOn(iReelID);
			if (rowWildIsOn != -1)
			{
				HydraSymbol hydraSymbolImage = reelSet.GetHydraSymbolImage(iReelID, rowWildIsOn);
				hydraSymbolImage.SetVisibility(false);
				// The overlay tile map is chosen from the landed symbol and the whole animation
				// plays from tile 0 at 16 fps. FadeOutWildLandingAnimations shows the real symbol
				// again after the spin.
				PhantomTileMap tileMapForWild = GetTileMapForWild(hydraSymbolImage.GetIndex());
				pSprite_WildLanding[iReelID].SetFadeLevel(1f);
				pSprite_WildLanding[iReelID].SetPhantomTileMap(tileMapForWild);
				pSprite_WildLanding[iReelID].SetCurrentTile(0);
				pSprite_WildLanding[iReelID].QueueTileMapAnimation(fCurrentTime, 0, tileMapForWild.GetNumFrames() - 1, 16f);
				assetMap_NemosVoyage.pSample_MultiplierWildLands[nMultWildsLanded].Play();
				nMultWildsLanded++;
			}
		}

		private PhantomPoint GetMidpointForPressurizedWild(int reel, int rowOfPressurizedWild)
		{
			PhantomPoint result = default(PhantomPoint);
			// Rect 7's height is one base-game row. The overlay is moved 1.5 rows in y from the
			// wild's own row, which is the centre of a four-row block starting at that row.
			float h = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(7).h;
			result = pListReelSets.At(GetCurrentReelSet()).GetHydraSymbolImage(reel, rowOfPressurizedWild).GetMidPosition().Clone();
			result.y += 1.5f * h;
			return result;
		}

		private PhantomTileMap GetTileMapForPressurizedWild(int height)
		{
			// Returns art for wild heights 2, 3 and 4 and null otherwise. InitBonus only asks for
			// heights above 1.
			PhantomTileMap result = null;
			if (height == 2)
			{
				result = assetMap_NemosVoyage.pTileMap_PressurizedWildTwo;
			}
			else if (height == 3)
			{
				result = assetMap_NemosVoyage.pTileMap_PressurizedWildThree;
			}
			else if (height == 4)
			{
				result = assetMap_NemosVoyage.pTileMap_PressurizedWildFour;
			}
			return result;
		}

		private PhantomTileMap GetTileMapForWild(int iSymbol)
		{
			// Tile maps exist only for multiplier wilds 17-19; any other ID gives null.
			PhantomTileMap result = null;
			switch (iSymbol)
			{
			case 17:
				result = assetMap_NemosVoyage.pTileMap_Wild2XLanding;
				break;
			case 18:
				result = assetMap_NemosVoyage.pTileMap_Wild3XLanding;
				break;
			case 19:
				result = assetMap_NemosVoyage.pTileMap_Wild4XLanding;
				break;
			}
			return result;
		}

		private bool PressurizedWildLands(int iReelID)
		{
			bool result = false;
			int symbol = 20;
			if (GetNumberOfSymbolsOnReel(GetCurrentReelSet(), iReelID, symbol) > 0)
			{
				result = true;
			}
			return result;
		}

		private bool WildMultiplierLands(int iReelID)
		{
			bool result = false;
			int symbol = 17;
			int symbol2 = 18;
			int symbol3 = 19;
			if (GetNumberOfSymbolsOnReel(GetCurrentReelSet(), iReelID, symbol) > 0 || GetNumberOfSymbolsOnReel(GetCurrentReelSet(), iReelID, symbol2) > 0 || GetNumberOfSymbolsOnReel(GetCurrentReelSet(), iReelID, symbol3) > 0)
			{
				result = true;
			}
			return result;
		}

		private int GetRowPressurizedWildIsOn(int iReelID)
		{
			return GetSymbolRowOnReel(GetCurrentReelSet(), iReelID, 20);
		}

		private int GetRowWildIsOn(int iReelID)
		{
			int symbol = 17;
			int symbol2 = 18;
			int symbol3 = 19;
			int row = GetSymbolRowOnReel(GetCurrentReelSet(), iReelID, symbol);
			if (row == -1)
			{
				row = GetSymbolRowOnReel(GetCurrentReelSet(), iReelID, symbol2);
			}
			if (row == -1)
			{
				row = GetSymbolRowOnReel(GetCurrentReelSet(), iReelID, symbol3);
			}
			return row;
		}

		private bool IsBonusPossible(int reelThatJustLanded)
		{
			// Bonus symbols only count in order: reel 0 always, reel 2 once one has counted, reel
			// 4 once two have. For example, a bonus symbol on reel 2 with none on reel 0 plays
			// nothing.
			bool result = false;
			if (reelThatJustLanded == 0)
			{
				result = true;
			}
			else if (reelThatJustLanded == 2)
			{
				if (m_nBonusTriggerSoundsPlayed > 0)
				{
					result = true;
				}
			}
			else if (reelThatJustLanded == 4 && m_nBonusTriggerSoundsPlayed > 1)
			{
				result = true;
			}
			return result;
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			// Restores any hidden pressure symbol on reel 4 before the next spin; runs for both 23
			// and 24.
			FadeOutPressureTrigAnimation(23);
			FadeOutPressureTrigAnimation(24);
			nMultWildsLanded = 0;
			nStackedWildsLanded = 0;
		}

		protected override void PostSpinCleanup()
		{
			base.PostSpinCleanup();
			// The real multiplier wild symbols are shown again once the spin is done.
			FadeOutWildLandingAnimations();
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			// Only the base game queues these. Three or more triggering bonus symbols pause the
			// meters and queue the intro transition ahead of the free spins. Ascent may be queued
			// next, and the pressurized-wild check is always queued; it ends at once in InitBonus
			// if no symbol 20 landed.
			if (!m_bDoingFreeSpins && !bTestFreeSpins)
			{
				if (!bTestBaseGameOnly && GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetCurrentReelSet()) >= 3)
				{
					nvDepthPressureMeter.PauseMeters();
					AddTransInBonusToQueue(theQueue);
					AddFreeSpinsBonusToQueue(theQueue);
				}
				if (nvDepthPressureMeter.IsAtMaxPressure() && nvDepthPressureMeter.NeedToStartAscension())
				{
					AddAscentTriggeredBonusToQueue(theQueue);
				}
				AddPressurizedWildBonusToQueue(theQueue);
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			// When the free spins run out, the outro transition is queued after the last spin's
			// pays.
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0)
			{
				AddTransOutBonusToQueue(theQueue);
			}
		}

		private void AddAscentTriggeredBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Bonus ID 4, shown in InitBonus as meter popup 0; it takes no time to show or to
			// leave.
			BonusInformation bonusInformation = new BonusInformation();
			bonusInformation.bHideHUDItems = false;
			bonusInformation.bNeedsToShowPaylineInfo = false;
			bonusInformation.bNeedToShowTriggeredText = false;
			bonusInformation.eTaskType = BonusRoundTasks.BONUS;
			bonusInformation.iUniqueID = 4;
			bonusInformation.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInformation.iUniqueID);
			bonusInformation.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInformation.iUniqueID);
			bonusInformation.m_bUsePayoutTaskQueue = false;
			bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			AddBonusToQueue(bonusInformation, theQueue);
		}

		private void AddPressurizedWildBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Bonus ID 5, the pressurized-wild expansion; InitBonus and UpdateBonus run its
			// animation and then rewrite the reel symbols.
			BonusInformation bonusInformation = new BonusInformation();
			bonusInformation.bHideHUDItems = false;
			bonusInformation.bNeedsToShowPaylineInfo = false;
			bonusInformation.bNeedToShowTriggeredText = false;
			bonusInformation.eTaskType = BonusRoundTasks.BONUS;
			bonusInformation.iUniqueID = 5;
			bonusInformation.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInformation.iUniqueID);
			bonusInformation.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInformation.iUniqueID);
			bonusInformation.m_bUsePayoutTaskQueue = false;
			bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			AddBonusToQueue(bonusInformation, theQueue);
		}

		protected virtual void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Bonus ID 1, the free spins themselves. Its task queue first holds the
			// click-to-continue bonus 3, and the spin count comes from the triggering bonus
			// symbols.
			BonusInformation bonusInformation = new BonusInformation();
			bonusInformation.bHideHUDItems = false;
			bonusInformation.bNeedsToShowPaylineInfo = true;
			bonusInformation.bNeedToShowTriggeredText = true;
			bonusInformation.eTaskType = BonusRoundTasks.FREE_SPINS;
			bonusInformation.iUniqueID = 1;
			bonusInformation.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInformation.iUniqueID);
			bonusInformation.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInformation.iUniqueID);
			bonusInformation.m_bUsePayoutTaskQueue = true;
			bonusInformation.iFreeSpinCount = GetNumberOfFreeSpinsAwarded(GetCurrentReelSet());
			bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			AddClickToContinueBonusToFreeSpinsQueue(bonusInformation.m_TaskQueue);
			SetWinningLinesForBonus(bonusInformation, GetCurrentReelSet());
			AddBonusToQueue(bonusInformation, theQueue);
		}

		protected virtual void AddClickToContinueBonusToFreeSpinsQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Bonus ID 3: waits on the intro screen for a click, then broadcasts the free-spin
			// start; see UpdateBonus.
			BonusInformation bonusInformation = new BonusInformation();
			bonusInformation.bHideHUDItems = false;
			bonusInformation.bNeedsToShowPaylineInfo = false;
			bonusInformation.bNeedToShowTriggeredText = true;
			bonusInformation.sBonusTriggerEncouragementText = "Free Spins Triggered!";
			bonusInformation.eTaskType = BonusRoundTasks.BONUS;
			bonusInformation.iUniqueID = 3;
			bonusInformation.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInformation.iUniqueID);
			bonusInformation.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInformation.iUniqueID);
			bonusInformation.m_bUsePayoutTaskQueue = false;
			bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			AddBonusToQueue(bonusInformation, theQueue);
		}

		protected virtual void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Bonus ID 0, the intro screen. It shows the triggering symbols as winning lines for
			// as long as the bonus symbol's animation runs.
			BonusInformation bonusInformation = new BonusInformation();
			bonusInformation.bHideHUDItems = false;
			bonusInformation.bNeedsToShowPaylineInfo = false;
			bonusInformation.bNeedToShowTriggeredText = false;
			bonusInformation.eTaskType = BonusRoundTasks.BONUS;
			bonusInformation.iUniqueID = 0;
			bonusInformation.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInformation.iUniqueID);
			bonusInformation.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInformation.iUniqueID);
			bonusInformation.m_bUsePayoutTaskQueue = false;
			bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			SetWinningLinesForBonus(bonusInformation, GetCurrentReelSet());
			AddBonusToQueue(bonusInformation, theQueue);
		}

		protected virtual void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Bonus ID 2, the outro tally screen, which returns to the base-game reels.
			BonusInformation bonusInformation = new BonusInformation();
			bonusInformation.bHideHUDItems = false;
			bonusInformation.bNeedsToShowPaylineInfo = false;
			bonusInformation.bNeedToShowTriggeredText = false;
			bonusInformation.eTaskType = BonusRoundTasks.BONUS;
			bonusInformation.iUniqueID = 2;
			bonusInformation.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInformation.iUniqueID);
			bonusInformation.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInformation.iUniqueID);
			bonusInformation.m_bUsePayoutTaskQueue = false;
			bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			AddBonusToQueue(bonusInformation, theQueue);
		}

		private float GetTimeToShowTriggeredForBonus(int bonusID)
		{
			// Bonus 0 shows its trigger for the bonus symbol's animation length, or 5 ms under
			// insta spins; IDs 1-5 take no time and any other ID takes 3000 ms.
			float result = 3000f;
			switch (bonusID)
			{
			case 0:
				if (bInstaSpinsEnabled)
				{
					result = 5f;
				}
				else
				{
					HydraSymbol bonusSymbol = pSymbols_Main[16];
					result = bonusSymbol.GetAnimationDuration();
				}
				break;
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
				result = 0f;
				break;
			}
			return result;
		}

		private float GetTimeToTransitionOutOfForBonus(int bonusID)
		{
			// Bonus 0 takes 2000 ms to transition out, or 5 ms under insta spins; IDs 1-5 take
			// none and any other ID 3000 ms.
			float result = 3000f;
			switch (bonusID)
			{
			case 0:
				if (!bInstaSpinsEnabled)
				{
					result = 2000f;
					break;
				}
				result = 5f;
				break;
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
				result = 0f;
				break;
			}
			return result;
		}

		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
			// Entering the intro bonus plays its sound, fades out the storyboard and ambient music
			// over 500 ms, and stops the meter's leak sounds; entering the outro fades out the
			// free-spin music and counter.
			if (GetCurrentBonusID() == 0)
			{
				assetMap_NemosVoyage.pSample_Bonus.Play();
				StopStoryboardAndAmbientMusic(500f);
				nvDepthPressureMeter.StopWaterLeakSounds();
			}
			else if (GetCurrentBonusID() == 2)
			{
				pSlotCelebrationManager.FadeOutFreeSpinMusic(500f, 0);
				pSlotCelebrationManager.FadeOutFreeSpinMusicCounter(500f);
			}
		}

		public override void InitBonus()
		{
			float fCurrentTime = global::RENNOTIA.Foundation.PhantomUtil.PhantomGetTimeMS();
			base.InitBonus();
			// Bonus 0 starts the intro loop and fades in the welcome screen; UpdateBonus waits for
			// that fade before continuing.
			if (GetCurrentBonusID() == 0)
			{
				pSlotCelebrationManager.SetWinMeterCelebrationsActive(false);
				if (!bInstaSpinsEnabled)
				{
					assetMap_NemosVoyage.pSample_FreeSpinsMusicIntro.Loop();
				}
				FadeInIntroTransitionScreen(fCurrentTime, 250f);
				return;
			}
			// Bonus 3 goes straight to state 2, waiting for a click.
			if (GetCurrentBonusID() == 3)
			{
				m_eBonusGameState = 2;
				return;
			}
			if (GetCurrentBonusID() == 2)
			{
				pSlotCelebrationManager.SetWinMeterCelebrationsActive(true);
				m_eBonusGameState = 0;
				return;
			}
			// Bonus 4 only opens meter popup 0 and lets payout continue at once.
			if (GetCurrentBonusID() == 4)
			{
				nvDepthPressureMeter.TurnOnPopup(0, true, false);
				CheckPayoutStatus();
				return;
			}
			if (GetCurrentBonusID() != 5)
			{
				return;
			}
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			int reel = 0;
			bool bPressurizedWildLanded = false;
			// Checks whether symbol 20 landed on any reel; if none did, CheckPayoutStatus ends
			// bonus 5 at once.
			for (reel = 0; !bPressurizedWildLanded && reel < reelSet.GetNumberOfReels(); reel++)
			{
				if (PressurizedWildLands(reel))
				{
					bPressurizedWildLanded = true;
				}
			}
			if (bPressurizedWildLanded)
			{
				for (reel = 0; reel < reelSet.GetNumberOfReels(); reel++)
				{
					int rowPressurizedWildIsOn = GetRowPressurizedWildIsOn(reel);
					// Skipped when the wild sits on row 4, since it has no rows below it to grow
					// into.
					if (rowPressurizedWildIsOn == -1 || rowPressurizedWildIsOn == 4)
					{
						continue;
					}
					SetSymbolsInvisibleStartingAtRow(reel, rowPressurizedWildIsOn);
					int numberOfVisibleRows = reelSet.GetReel(reel).GetNumberOfVisibleRows();
					// With four visible rows: row 1 gives height 4, row 2 height 3 and row 3
					// height 2. The real symbols from the wild's row down are hidden and the
					// expansion sprite stands in for them.
					int wildHeight = numberOfVisibleRows - rowPressurizedWildIsOn + 1;
					if (wildHeight > 1)
					{
						global::RENNOTIA.Foundation.PhantomTileMap tileMapForPressurizedWild = GetTileMapForPressurizedWild(wildHeight);
						pSprite_PressurizedWild[reel].SetPhantomTileMap(tileMapForPressurizedWild);
						pSprite_PressurizedWild[reel].SetMidPosition(GetMidpointForPressurizedWild(reel, rowPressurizedWildIsOn));
						pSprite_PressurizedWild[reel].SetFadeLevel(1f);
						pSprite_PressurizedWild[reel].SetCurrentTile(0);
						if (!bInstaSpinsEnabled)
						{
							pSprite_PressurizedWild[reel].QueueTileMapAnimation(fCurrentTime, 0, tileMapForPressurizedWild.GetNumFrames() - 1, 16f);
						}
						SqueezeSymbolsIntoOblivion(reel, rowPressurizedWildIsOn);
					}
				}
			}
			else
			{
				CheckPayoutStatus();
			}
		}

		public override void UpdateBonus()
		{
			float fCurrentTime = global::RENNOTIA.Foundation.PhantomUtil.PhantomGetTimeMS();
			base.UpdateBonus();
			// Bonus frames update only the layers, not reel spinning.
			UpdateBonusRound();
			if (GetCurrentBonusID() == 0)
			{
				// Waits for the welcome screen's queued fade to finish.
				if (pSprite_IntroWelcomeToSquid.ActionsComplete())
				{
					CheckPayoutStatus();
				}
				return;
			}
			if (GetCurrentBonusID() == 3)
			{
				if (m_eBonusGameState == 2)
				{
					// Mouse-up, or insta spins, fades the intro out and moves to state 3. The next
					// frame starts the free-spin music, broadcasts the start with
					// iFreeSpinWinOffset, and hands control back.
					if (global::RENNOTIA.Foundation.PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
					{
						FadeOutIntroTransitionScreen(fCurrentTime, 250f);
						m_eBonusGameState = 3;
					}
				}
				else if (m_eBonusGameState == 3)
				{
					if (pSlotCelebrationManager != null && !bInstaSpinsEnabled)
					{
						pSlotCelebrationManager.StartFreeSpinMusic();
					}
					SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted(iFreeSpinWinOffset));
					m_eBonusGameState = 0;
					CheckPayoutStatus();
				}
				return;
			}
			if (GetCurrentBonusID() == 2)
			{
				// Outro steps: 0 shows the tally with the free-spin winnings, 1 waits for the
				// outro background fade and then restores the main reels, 2 waits for a click and
				// fades out 500 ms later over 500 ms, and 3 restarts music over 1000 ms and
				// continues without waiting for that fade.
				if (m_eBonusGameState == 0)
				{
					EndPaylineCycling();
					FadeInTallyScreen(fCurrentTime, 250f, PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, (SlotMachineDenominations)m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
					m_eBonusGameState = 1;
				}
				else if (m_eBonusGameState == 1)
				{
					if (pSprite_OutroBackground.ActionsComplete())
					{
						m_eBonusGameState = 2;
						CalibrateNormalSpins();
					}
				}
				else if (m_eBonusGameState == 2)
				{
					if (global::RENNOTIA.Foundation.PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
					{
						FadeOutTallyScreen(fCurrentTime + 500f, 500f);
						m_eBonusGameState = 3;
					}
				}
				else if (m_eBonusGameState == 3)
				{
					m_eBonusGameState = 0;
					StartAmbientAndStoryboardMusic(1000f);
					CheckPayoutStatus();
				}
			}
			else
			{
				if (GetCurrentBonusID() != 5)
				{
					return;
				}
				// A click drops whatever the expansion sprites still have queued. Once every
				// sprite reports done, the reel symbols are rewritten as wilds and payout
				// continues.
				if (global::RENNOTIA.Foundation.PhantomUtil.IsMouseButtonUp())
				{
					PressurizedWildsClearActionsQueue();
				}
				if (PressurizedWildsActionsComplete())
				{
					SetSymbolTypesToPressurizedWilds();
					CheckPayoutStatus();
				}
			}
		}

		private void SetSymbolTypesToPressurizedWilds()
		{
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			int numberOfReels = reelSet.GetNumberOfReels();
			// Stops at the first symbol 20 in rows 1 to one less than the visible row count, and
			// writes wild IDs from that row to row 4 by the fixed patterns below: for example row
			// 2 becomes 26, 29, 30. The overlays and squeezed sprites are then removed.
			for (int i = 0; i < numberOfReels; i++)
			{
				for (int row = 1; row < reelSet.GetNumberOfVisibleRowsForReel(i); row++)
				{
					HydraSymbol hydraSymbolImage = reelSet.GetHydraSymbolImage(i, row);
					if (hydraSymbolImage.GetIndex() == 20)
					{
						if (row == 1)
						{
							reelSet.SetSymbolType(i, 1, 27);
							reelSet.SetSymbolType(i, 2, 28);
							reelSet.SetSymbolType(i, 3, 29);
							reelSet.SetSymbolType(i, 4, 30);
						}
						else if (row == 2)
						{
							reelSet.SetSymbolType(i, 2, 26);
							reelSet.SetSymbolType(i, 3, 29);
							reelSet.SetSymbolType(i, 4, 30);
						}
						else if (row == 3)
						{
							reelSet.SetSymbolType(i, 3, 25);
							reelSet.SetSymbolType(i, 4, 30);
						}
						break;
					}
				}
				pSprite_PressurizedWild[i].SetFadeLevel(0f);
			}
			pList_SymbolsToPressurize.Clear();
		}

		private void PressurizedWildsClearActionsQueue()
		{
			// Clears the queued actions of every expansion sprite still animating, which is how a
			// click skips the animation.
			for (int i = 0; i < pSprite_PressurizedWild.Length; i++)
			{
				if (!pSprite_PressurizedWild[i].ActionsComplete())
				{
					pSprite_PressurizedWild[i].ClearActionsQueue();
				}
			}
		}

		private bool PressurizedWildsActionsComplete()
		{
			// Stops at the first expansion sprite that is still busy; true means all have
			// finished, including those never started.
			bool result = true;
			for (int i = 0; result && i < pSprite_PressurizedWild.Length; i++)
			{
				if (!pSprite_PressurizedWild[i].ActionsComplete())
				{
					result = false;
				}
			}
			return result;
		}

		protected override void UpdateBonusRound()
		{
			// Only the layer updates run during bonus rounds; the spinning-reel state is not
			// updated here.
			UpdateReelPlateLayer();
			UpdateGameLogoAndInfoBanners();
			UpdateSymbolsLayer();
			UpdateSymbolOverlayLayer();
			UpdateGameOverlayLayer();
		}

		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			RenderReelPlateLayer();
			RenderDashboard();
			RenderGameLogoAndInfoBanners();
			RenderPreSymbolLayer();
			RenderSymbolsLayer();
			RenderSymbolOverlayLayer();
			RenderPaylineLayer();
			RenderPaylineOverlayLayer();
			RenderCreditAndBetInformation();
			RenderDashboardInformationText();
			RenderSkittles();
			RenderGameOverlay();
			RenderCelebrations();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			// The meter is released, and the static pay-chart flag is cleared so it does not carry
			// into another game.
			nvDepthPressureMeter.DeInit();
			CONFIG_UsePayChartMouseOvers = false;
		}

		public override void UpdateReelPlateLayer()
		{
			base.UpdateReelPlateLayer();
			pSprite_MainReelFrame.Update();
			pSprite_FSReelFrame.Update();
			pSprite_FS_RightPipes.Update();
			pSprite_FSTentacleOneFront.Update();
			pSprite_FSTentacleOneBack.Update();
			pSprite_FSTentacleTwo.Update();
			pSprite_FSSquid.Update();
			pSprite_DeepSeaMuckBackground.Update();
			pSprite_FSBonusBubbles.Update();
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			pSprite_MainReelFrame.Draw();
			nvDepthPressureMeter.RenderLeftWaterLeakParticles();
			// The free-spin scenery is drawn only in free spins or the free-spin test mode, back
			// to front: tentacle, squid, front tentacle, background, bubbles, frame and pipes.
			if (m_bDoingFreeSpins || bTestFreeSpins)
			{
				pSprite_FSTentacleTwo.Draw();
				pSprite_FSTentacleOneBack.Draw();
				pSprite_FSSquid.Draw();
				pSprite_FSTentacleOneFront.Draw();
				pSprite_DeepSeaMuckBackground.Draw();
				pSprite_FSBonusBubbles.Draw();
				pSprite_FSReelFrame.Draw();
				pSprite_FS_RightPipes.Draw();
			}
		}

		public override void UpdateGameLogoAndInfoBanners()
		{
			base.UpdateGameLogoAndInfoBanners();
			pSprite_MainLogo.Update();
			pSprite_NextIncrease.Update();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			pSprite_MainLogo.Draw();
			pSprite_NextIncrease.Draw();
		}

		private void UpdateDepthPressureMeters()
		{
			nvDepthPressureMeter.SetInstaSpinsEnabled(bInstaSpinsEnabled);
			nvDepthPressureMeter.Update();
		}

		private void RenderDepthPressureMeters()
		{
			nvDepthPressureMeter.Draw();
		}

		public override void UpdateGameOverlayLayer()
		{
			base.UpdateGameOverlayLayer();
			// The meters are updated only in the base game; the overlay screens and the skill-stop
			// timer sprite update in every mode.
			if (!m_bDoingFreeSpins && !bTestFreeSpins)
			{
				UpdateDepthPressureMeters();
			}
			pSprite_OutroBackground.Update();
			pSprite_IntroWelcomeToSquid.Update();
			pSprite_AwardScreenPopup.Update();
			pSprite_AwardScreenWinAmount.Update();
			pSprite_SteamParticle.Update();
			pSprite_SkillStopPreventTimer.Update();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			if (!m_bDoingFreeSpins && !bTestFreeSpins)
			{
				RenderDepthPressureMeters();
			}
			pSprite_OutroBackground.Draw();
			pSprite_IntroWelcomeToSquid.Draw();
			pSprite_AwardScreenPopup.Draw();
			pSprite_AwardScreenWinAmount.Draw();
			pSprite_SteamParticle.Draw();
		}

		public override void UpdateSymbolOverlayLayer()
		{
			base.UpdateSymbolOverlayLayer();
			int i = 0;
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			int numberOfReels = reelSet.GetNumberOfReels();
			for (i = 0; i < numberOfReels; i++)
			{
				// While a landing overlay shows, it is moved each frame to its symbol's current
				// midpoint so it follows reel bounce. A finished animation is held on tile 0.
				if (pSprite_WildLanding[i].GetFadeLevel() > 0f)
				{
					pSprite_WildLanding[i].SetMidPosition(reelSet.GetHydraSymbolImage(i, GetRowWildIsOn(i)).GetMidPosition());
					if (pSprite_WildLanding[i].ActionsComplete())
					{
						pSprite_WildLanding[i].SetCurrentTile(0);
					}
				}
				pSprite_WildLanding[i].Update();
				pSprite_PressurizedWild[i].Update();
				pSprite_MainDiverAnimation[i].Update();
				pSprite_MainSquidAnimation[i].Update();
			}
			// The squeezed symbol copies animate until SetSymbolTypesToPressurizedWilds empties
			// the list.
			for (i = 0; i < pList_SymbolsToPressurize.Size(); i++)
			{
				pList_SymbolsToPressurize.At(i).Update();
			}
			pSprite_PressureSymAttr.Update();
			for (i = 0; i < 3; i++)
			{
				pSprite_BonusTrigBubbles[i].Update();
			}
			pSprite_IncreasePressureTrig.Update();
			pSprite_DecreasePressureTrig.Update();
			pSprite_FSTentacleWild.Update();
			pSprite_FSFullReelWild.Update();
		}

		private void FadeOutWildLandingAnimations()
		{
			// Shows each reel's multiplier-wild symbol again and hides its landing overlay; reels
			// without one are left alone.
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			int row = 0;
			HydraSymbol hydraSymbol = default(HydraSymbol);
			for (int i = 0; i < reelSet.GetNumberOfReels(); i++)
			{
				row = GetRowWildIsOn(i);
				if (row != -1)
				{
					hydraSymbol = reelSet.GetHydraSymbolImage(i, row);
					hydraSymbol.SetVisibility(true);
					pSprite_WildLanding[i].SetFadeLevel(0f);
				}
			}
		}

		private void FadeOutPressureTrigAnimation(int symbol)
		{
			// Only reel 4 is checked. If the given symbol is there it is shown again and both
			// trigger overlays are hidden.
			int symbolRowOnReel = GetSymbolRowOnReel(GetCurrentReelSet(), 4, symbol);
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			if (symbolRowOnReel != -1)
			{
				HydraSymbol hydraSymbolImage = reelSet.GetHydraSymbolImage(4, symbolRowOnReel);
				hydraSymbolImage.SetVisibility(true);
				pSprite_IncreasePressureTrig.SetFadeLevel(0f);
				pSprite_DecreasePressureTrig.SetFadeLevel(0f);
			}
		}

		private PhantomPoint GetPressureSymbolMidPosition(int symbol)
		{
			// Midpoint of the given symbol on reel 4, or (0,0) if it is not there.
			PhantomPoint result = new PhantomPoint(0f, 0f);
			int symbolRowOnReel = GetSymbolRowOnReel(GetCurrentReelSet(), 4, symbol);
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			if (symbolRowOnReel != -1)
			{
				HydraSymbol hydraSymbolImage = reelSet.GetHydraSymbolImage(4, symbolRowOnReel);
				result = hydraSymbolImage.GetMidPosition();
			}
			return result;
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			int i = 0;
			// In the base game, overlays are drawn one reel at a time inside that reel's clip rect
			// so they cannot spill into neighbours. Pressure effects are drawn only in reel 4's
			// pass.
			if (!m_bDoingFreeSpins && !bTestFreeSpins)
			{
				for (i = 0; i < pList_SymbolsToPressurize.Size(); i++)
				{
					pList_SymbolsToPressurize.At(i).Draw();
				}
				HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
				int numberOfReels = reelSet.GetNumberOfReels();
				for (i = 0; i < numberOfReels; i++)
				{
					if (pSprite_WildLanding[i].GetFadeLevel() > 0f)
					{
						pSprite_WildLanding[i].SetMidPosition(reelSet.GetHydraSymbolImage(i, GetRowWildIsOn(i)).GetMidPosition());
						if (pSprite_WildLanding[i].ActionsComplete())
						{
							pSprite_WildLanding[i].SetCurrentTile(0);
						}
					}
					DrawUtils.SetClipRect(GetRectForReel(GetCurrentReelSet(), i));
					if (i == 4)
					{
						if (pSprite_IncreasePressureTrig.GetFadeLevel() > 0f)
						{
							pSprite_IncreasePressureTrig.SetMidPosition(GetPressureSymbolMidPosition(23));
						}
						if (pSprite_DecreasePressureTrig.GetFadeLevel() > 0f)
						{
							pSprite_DecreasePressureTrig.SetMidPosition(GetPressureSymbolMidPosition(24));
						}
						pSprite_IncreasePressureTrig.Draw();
						pSprite_DecreasePressureTrig.Draw();
						pSprite_PressureSymAttr.Draw();
					}
					pSprite_WildLanding[i].Draw();
					pSprite_PressurizedWild[i].Draw();
					DrawUtils.UnSetClipRect();
				}
				// The oversized squid and diver overlays are drawn after the loop, with no clip,
				// so they can span beyond their reel.
				for (i = 0; i < numberOfReels; i++)
				{
					pSprite_MainDiverAnimation[i].Draw();
					pSprite_MainSquidAnimation[i].Draw();
				}
			}
			for (i = 0; i < 3; i++)
			{
				pSprite_BonusTrigBubbles[i].Draw();
			}
			if (m_bDoingFreeSpins || bTestFreeSpins)
			{
				// The full-reel wild is clipped to its reel's vertical band across the whole
				// width. Before the first free spin iFSFullReelWild is -1 and that band is the
				// whole screen.
				PhantomRect phantomRect = GetRectForReel(GetCurrentReelSet(), iFSFullReelWild).Clone();
				phantomRect.x = 0f;
				phantomRect.w = 1f;
				DrawUtils.SetClipRect(phantomRect);
				pSprite_FSFullReelWild.Draw();
				DrawUtils.UnSetClipRect();
				pSprite_FSTentacleWild.Draw();
			}
		}

		private void HandleNewWinningLine(SlotEvent e)
		{
			SlotEventShowWinningLine showWinningLineEvent = e as SlotEventShowWinningLine;
			int reel = 0;
			float fCurrentTime = global::RENNOTIA.Foundation.PhantomUtil.PhantomGetTimeMS();
			if (!m_bDoingFreeSpins && !bTestFreeSpins)
			{
				WinningLineInfo lineInfo = showWinningLineEvent.winningLines.At(showWinningLineEvent.currentShowingIndex);
				// For a payline win, every reel the line covers is checked from reel 0 up to
				// winningSymbolCount, for example reels 0-2 for three of a kind. A reel filled by
				// the squid or diver group hides its four symbols and plays the oversized
				// animation, tiles 0-16 at 16 fps.
				if (lineInfo.winningLineType == WinningLineTypes.PAYLINE)
				{
					for (reel = 0; reel < lineInfo.winningSymbolCount; reel++)
					{
						if (IsFullSquidVisible(reel))
						{
							SetFullReelVisibility(reel, false);
							pSprite_MainSquidAnimation[reel].QueueFade(fCurrentTime, 0f, 1f, 0f);
							pSprite_MainSquidAnimation[reel].QueueTileMapAnimation(fCurrentTime, 0, 16, 16f);
						}
						else if (IsFullDiverVisible(reel))
						{
							SetFullReelVisibility(reel, false);
							pSprite_MainDiverAnimation[reel].QueueFade(fCurrentTime, 0f, 1f, 0f);
							pSprite_MainDiverAnimation[reel].QueueTileMapAnimation(fCurrentTime, 0, 16, 16f);
						}
					}
				}
			}
		}

		private bool IsFullSquidVisible(int reel)
		{
			if (m_bDoingFreeSpins || bTestFreeSpins)
			{
				return false;
			}
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			// True only when symbols 1-4 together fill four rows of the reel; free spins always
			// give false.
			int count = reelSet.GetNumberOfSymbolsOnReel(reel, 1);
			count += reelSet.GetNumberOfSymbolsOnReel(reel, 2);
			count += reelSet.GetNumberOfSymbolsOnReel(reel, 3);
			return count + reelSet.GetNumberOfSymbolsOnReel(reel, 4) == 4;
		}

		private bool IsFullDiverVisible(int reel)
		{
			if (m_bDoingFreeSpins || bTestFreeSpins)
			{
				return false;
			}
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			// Same test as IsFullSquidVisible for diver symbols 5-8.
			int count = reelSet.GetNumberOfSymbolsOnReel(reel, 5);
			count += reelSet.GetNumberOfSymbolsOnReel(reel, 6);
			count += reelSet.GetNumberOfSymbolsOnReel(reel, 7);
			return count + reelSet.GetNumberOfSymbolsOnReel(reel, 8) == 4;
		}

		private int GetCurrentReelSet()
		{
			// Index of the first active reel set, or 0 if none is active. Most methods here look
			// up the current set through this.
			int result = 0;
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets.At(i).GetIsActive())
				{
					result = i;
					break;
				}
			}
			return result;
		}

		private int GetAscendingReelset(int iReelSetID)
		{
			// Maps each even set to the odd set of its pair, for example 4 to 5; every other ID
			// gives -1.
			int result = -1;
			switch (iReelSetID)
			{
			case 0:
				result = 1;
				break;
			case 2:
				result = 3;
				break;
			case 4:
				result = 5;
				break;
			case 6:
				result = 7;
				break;
			case 8:
				result = 9;
				break;
			}
			return result;
		}

		private bool IsAscendingReelset(int iReelSetID)
		{
			bool result = false;
			if (iReelSetID == 1 || iReelSetID == 3 || iReelSetID == 5 || iReelSetID == 7 || iReelSetID == 9)
			{
				result = true;
			}
			return result;
		}

		private int GetDescendingReelset(int iReelSetID)
		{
			// Maps each odd set to the even set of its pair, for example 7 to 6; any other ID is
			// returned unchanged.
			int result = iReelSetID;
			switch (iReelSetID)
			{
			case 1:
				result = 0;
				break;
			case 3:
				result = 2;
				break;
			case 5:
				result = 4;
				break;
			case 7:
				result = 6;
				break;
			case 9:
				result = 8;
				break;
			}
			return result;
		}

		private int GetSavedReelSet()
		{
			return iSavedReelSetID;
		}

		private bool IsOversizedMainSymbol(int symbol)
		{
			return IsMainDiverSymbol(symbol) || IsMainSquidSymbol(symbol);
		}

		private bool IsOversizedFreeSpinSymbol(int symbol)
		{
			return IsFreeSpinDiverSymbol(symbol) || IsFreeSpinSquidSymbol(symbol);
		}

		private bool IsMainDiverSymbol(int symbol)
		{
			bool result = false;
			if (symbol == 5 || symbol == 6 || symbol == 7 || symbol == 8)
			{
				result = true;
			}
			return result;
		}

		private bool IsFreeSpinDiverSymbol(int symbol)
		{
			bool result = false;
			if (symbol == 9 || symbol == 10 || symbol == 11 || symbol == 12 || symbol == 13 || symbol == 14 || symbol == 15 || symbol == 16)
			{
				result = true;
			}
			return result;
		}

		private bool IsMainSquidSymbol(int symbol)
		{
			bool result = false;
			if (symbol == 1 || symbol == 2 || symbol == 3 || symbol == 4)
			{
				result = true;
			}
			return result;
		}

		private bool IsFreeSpinSquidSymbol(int symbol)
		{
			bool result = false;
			if (symbol == 1 || symbol == 2 || symbol == 3 || symbol == 4 || symbol == 5 || symbol == 6 || symbol == 7 || symbol == 8)
			{
				result = true;
			}
			return result;
		}

		private bool IsWildMultiplierSymbol(int symbol)
		{
			bool result = false;
			if (symbol == 17 || symbol == 18 || symbol == 19)
			{
				result = true;
			}
			return result;
		}

		public override PhantomSample GetStoryboardMusicSample()
		{
			return assetMap_NemosVoyage.pSample_Storyboard;
		}

		public override PhantomSample GetAmbientStoryboardMusicSample()
		{
			return assetMap_NemosVoyage.pSample_StoryboardAmbient;
		}

		protected override void HandleFinishedLoading(SlotEvent e)
		{
			base.HandleFinishedLoading(e);
			assetMap_NemosVoyage.pSample_UnderwaterAmbient.Loop();
		}

		public override float GetPaylineCycleInterval()
		{
			// Free spins cycle winning lines every 250 ms and the base game every 1500 ms; the
			// base cycle rate is set to match each time this is read.
			if (m_bDoingFreeSpins || bTestFreeSpins)
			{
				SetBasePaylineCycleRate(250f);
				return 250f;
			}
			SetBasePaylineCycleRate(1500f);
			return 1500f;
		}

		public override void ClearWinningLines()
		{
			base.ClearWinningLines();
			// The oversized overlays are hidden and the reel symbols under them shown again
			// whenever winning lines are cleared.
			FadeOutDiverAndSquidOverlays();
		}

		private void FadeOutDiverAndSquidOverlays()
		{
			int reel = 0;
			float fTime = global::RENNOTIA.Foundation.PhantomUtil.PhantomGetTimeMS();
			// A zero fade duration makes the overlays vanish at once.
			float fFadeDuration = 0f;
			int numberOfReels = pListReelSets.At(GetCurrentReelSet()).GetNumberOfReels();
			for (reel = 0; reel < numberOfReels; reel++)
			{
				if (pSprite_MainDiverAnimation[reel].GetFadeLevel() > 0f)
				{
					SetFullReelVisibility(reel, true);
					pSprite_MainDiverAnimation[reel].QueueFade(fTime, 1f, 0f, fFadeDuration);
				}
				if (pSprite_MainSquidAnimation[reel].GetFadeLevel() > 0f)
				{
					SetFullReelVisibility(reel, true);
					pSprite_MainSquidAnimation[reel].QueueFade(fTime, 1f, 0f, fFadeDuration);
				}
			}
		}

		private void SetFullReelVisibility(int reel, bool bIsVisible)
		{
			// Rows 1-4 of the reel in the active set are shown or hidden together.
			for (int i = 1; i <= 4; i++)
			{
				HydraSymbol hydraSymbolImage = pListReelSets.At(GetCurrentReelSet()).GetHydraSymbolImage(reel, i);
				hydraSymbolImage.SetVisibility(bIsVisible);
			}
		}

		public override string GetEncouragementText()
		{
			string text = base.GetEncouragementText();
			// Random lines only in the base game; during free spins the base class's text is
			// returned.
			if (!m_bDoingFreeSpins && !bTestFreeSpins)
			{
				text = strEncouragementTexts[rwr_EncouragementText.GetNextIndex()];
			}
			return text;
		}

		protected virtual int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			int numberOfBonusSymbolsOnReelsThatWillTriggerBonus = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID);
			// The first award and a retrigger read different tables, both keyed by the number of
			// triggering bonus symbols.
			if (!m_bDoingFreeSpins)
			{
				return (mathModel as NemosVoyageMathClass).GetNumberOfInitialFreeSpins(numberOfBonusSymbolsOnReelsThatWillTriggerBonus);
			}
			return mathModel.GetNumberOfRetriggerFreeSpins(numberOfBonusSymbolsOnReelsThatWillTriggerBonus);
		}

		private void FadeInIntroTransitionScreen(float fTime, float fFadeDuration)
		{
			if (!bInstaSpinsEnabled)
			{
				pSprite_IntroWelcomeToSquid.QueueFade(fTime, 0f, 1f, fFadeDuration);
			}
		}

		private void FadeOutIntroTransitionScreen(float fTime, float fFadeDuration)
		{
			// The intro loop stops and the click sound plays even under insta spins; only the fade
			// and the bubble emitter are skipped.
			assetMap_NemosVoyage.pSample_FreeSpinsMusicIntro.Stop();
			assetMap_OIPBase.pSample_ClickToStart.Play();
			if (!bInstaSpinsEnabled)
			{
				pSprite_IntroWelcomeToSquid.QueueFade(fTime, 1f, 0f, fFadeDuration);
				pSprite_FSBonusBubbles.QueueStartAnimation(fTime);
			}
		}

		private void FadeInTallyScreen(float fTime, float fFadeDuration, string winText)
		{
			// Under insta spins the tally screen never shows, and free-spin music is not stopped
			// here.
			if (bInstaSpinsEnabled)
			{
				return;
			}
			if (pSlotCelebrationManager != null)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(500f);
			}
			assetMap_NemosVoyage.pSample_FreeSpinsMusicOutro.Play();
			pSprite_OutroBackground.QueueFade(fTime, 0f, 1f, fFadeDuration);
			pSprite_AwardScreenPopup.QueueFade(fTime, 0f, 1f, fFadeDuration);
			pSprite_AwardScreenWinAmount.SetText(winText);
			pSprite_AwardScreenWinAmount.QueueFade(fTime, 0f, 1f, fFadeDuration);
		}

		private void FadeOutTallyScreen(float fTime, float fFadeDuration)
		{
			if (!bInstaSpinsEnabled)
			{
				assetMap_OIPBase.pSample_ClickToStart.Play();
				pSprite_OutroBackground.QueueFade(fTime, 1f, 0f, fFadeDuration);
				pSprite_AwardScreenPopup.QueueFade(fTime, 1f, 0f, fFadeDuration);
				pSprite_AwardScreenWinAmount.QueueFade(fTime, 1f, 0f, fFadeDuration);
				pSprite_FSBonusBubbles.QueueKillParticles(fTime);
			}
		}

		public override void CalibrateFreeSpins()
		{
			// The current base set is recorded before the main reels are hidden, because
			// TurnOffMainReels and later TurnOnMainReels both find that set through
			// GetSavedReelSet.
			base.CalibrateFreeSpins();
			iSavedReelSetID = GetCurrentReelSet();
			TurnOffMainReels();
			TurnOnFreeSpinReels();
		}

		private void SwitchToAscendingReelSet()
		{
			// These use the pair mappings; a set outside the mapping yields -1 from
			// GetAscendingReelset, which ChangeReelSet does not check.
			ChangeReelSet(GetAscendingReelset(GetCurrentReelSet()), false);
		}

		private void SwitchToDescendingReelSet()
		{
			ChangeReelSet(GetDescendingReelset(GetCurrentReelSet()), false);
		}

		public override void CalibrateNormalSpins()
		{
			// Reactivates the base set saved in CalibrateFreeSpins and restores the logo or the
			// next-increase banner, whichever bShowingLogo says.
			base.CalibrateNormalSpins();
			TurnOnMainReels();
			TurnOffFreeSpinReels();
		}

		private void SaveCurrentReelStripsetup()
		{
			// Copies rows 1 to the visible row count of each reel in the active set into
			// iSavedSymbolIndices.
			int reel = 0;
			int row = 0;
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			int numberOfReels = reelSet.GetNumberOfReels();
			for (reel = 0; reel < numberOfReels; reel++)
			{
				for (row = 1; row <= reelSet.GetNumberOfVisibleRowsForReel(reel); row++)
				{
					iSavedSymbolIndices[reel][row] = reelSet.GetHydraSymbolImage(reel, row).GetIndex();
				}
			}
		}

		private void ApplySavedReelStripsToNewReelSet()
		{
			// Writes the snapshot onto whichever set is active now, so it must run after the new
			// set is activated.
			int reel = 0;
			int row = 0;
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			int numberOfReels = reelSet.GetNumberOfReels();
			for (reel = 0; reel < numberOfReels; reel++)
			{
				for (row = 1; row <= reelSet.GetNumberOfVisibleRowsForReel(reel); row++)
				{
					reelSet.SetSymbolType(reel, row, iSavedSymbolIndices[reel][row]);
				}
			}
		}

		/// <summary>
		/// These four helpers save and deactivate the current set, or activate its ascending or
		/// descending partner and apply the snapshot, splitting ChangeReelSet into halves.
		/// </summary>
		private void TurnOffDescendingReels()
		{
			iSavedReelSetID = GetCurrentReelSet();
			SaveCurrentReelStripsetup();
			EndPaylineCycling();
			pListReelSets.At(iSavedReelSetID).SetIsActive(false);
			pListReelSets.At(iSavedReelSetID).SetIsVisible(false);
			pListReelSets.At(iSavedReelSetID).SetDoBroadcastLineInfo(false);
		}

		private void TurnOnAscendingReels()
		{
			pListReelSets.At(GetAscendingReelset(iSavedReelSetID)).SetIsActive(true);
			pListReelSets.At(GetAscendingReelset(iSavedReelSetID)).SetIsVisible(true);
			pListReelSets.At(GetAscendingReelset(iSavedReelSetID)).SetDoBroadcastLineInfo(true);
			ApplySavedReelStripsToNewReelSet();
		}

		private void TurnOffAscendingReels()
		{
			iSavedReelSetID = GetCurrentReelSet();
			SaveCurrentReelStripsetup();
			EndPaylineCycling();
			pListReelSets.At(iSavedReelSetID).SetIsActive(false);
			pListReelSets.At(iSavedReelSetID).SetIsVisible(false);
			pListReelSets.At(iSavedReelSetID).SetDoBroadcastLineInfo(false);
		}

		private void TurnOnDescendingReels()
		{
			pListReelSets.At(GetDescendingReelset(iSavedReelSetID)).SetIsActive(true);
			pListReelSets.At(GetDescendingReelset(iSavedReelSetID)).SetIsVisible(true);
			pListReelSets.At(GetDescendingReelset(iSavedReelSetID)).SetDoBroadcastLineInfo(true);
			ApplySavedReelStripsToNewReelSet();
		}

		private void TurnOffMainReels()
		{
			pSprite_MainReelFrame.SetFadeLevel(0f);
			pSprite_MainLogo.SetFadeLevel(0f);
			pSprite_NextIncrease.SetFadeLevel(0f);
			pListReelSets.At(GetSavedReelSet()).SetIsActive(false);
			pListReelSets.At(GetSavedReelSet()).SetIsVisible(false);
			pListReelSets.At(GetSavedReelSet()).SetDoBroadcastLineInfo(false);
		}

		private void ChangeReelSet(int iNewReelSet, bool bConsiderCurrentDirection)
		{
			// Order matters. The snapshot is taken while the old set is still active, since
			// SaveCurrentReelStripsetup finds it through GetCurrentReelSet. Then the sets are
			// swapped, and the snapshot is written onto the new one so the visible symbols do not
			// change.
			EndPaylineCycling();
			iSavedReelSetID = GetCurrentReelSet();
			SaveCurrentReelStripsetup();
			// Compared before GetReelSetID adjusts the target, so asking for the set already
			// active only copies the symbols back onto it.
			if (iNewReelSet != iSavedReelSetID)
			{
				pListReelSets.At(GetSavedReelSet()).SetIsActive(false);
				pListReelSets.At(GetSavedReelSet()).SetIsVisible(false);
				pListReelSets.At(GetSavedReelSet()).SetDoBroadcastLineInfo(false);
				iNewReelSet = GetReelSetID(iNewReelSet, bConsiderCurrentDirection);
				pListReelSets.At(iNewReelSet).SetIsActive(true);
				pListReelSets.At(iNewReelSet).SetIsVisible(true);
				pListReelSets.At(iNewReelSet).SetDoBroadcastLineInfo(true);
			}
			ApplySavedReelStripsToNewReelSet();
		}

		private int GetReelSetID(int iDesiredReelSet, bool bConsiderOldDirection)
		{
			// With bConsiderOldDirection, either member of a pair resolves to the even set if the
			// saved set is even and to the odd set otherwise. For example, asking for 4 while set
			// 3 was active gives 5.
			int result = iDesiredReelSet;
			if (!bConsiderOldDirection)
			{
				return result;
			}
			if (iDesiredReelSet == 1 || iDesiredReelSet == 0)
			{
				if (SavedReelSetIsDescending())
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (iDesiredReelSet == 3 || iDesiredReelSet == 2)
			{
				if (SavedReelSetIsDescending())
				{
					result = 2;
				}
				else
				{
					result = 3;
				}
			}
			else if (iDesiredReelSet == 5 || iDesiredReelSet == 4)
			{
				if (SavedReelSetIsDescending())
				{
					result = 4;
				}
				else
				{
					result = 5;
				}
			}
			else if (iDesiredReelSet == 7 || iDesiredReelSet == 6)
			{
				if (SavedReelSetIsDescending())
				{
					result = 6;
				}
				else
				{
					result = 7;
				}
			}
			else if (iDesiredReelSet == 9 || iDesiredReelSet == 8)
			{
				if (SavedReelSetIsDescending())
				{
					result = 8;
				}
				else
				{
					result = 9;
				}
			}
			return result;
		}

		private int GetPopupForSet(int iNewReelSet)
		{
			// Meter popups 1-4 belong to even sets 2, 4, 6 and 8; any other set gives -1.
			int result = -1;
			if (iNewReelSet == 2)
			{
				result = 1;
			}
			else if (iNewReelSet == 4)
			{
				result = 2;
			}
			else if (iNewReelSet == 6)
			{
				result = 3;
			}
			else if (iNewReelSet == 8)
			{
				result = 4;
			}
			return result;
		}

		private bool SavedReelSetIsDescending()
		{
			// True when the saved set is one of the even sets 0-8.
			bool result = false;
			if (GetSavedReelSet() == 0 || GetSavedReelSet() == 2 || GetSavedReelSet() == 4 || GetSavedReelSet() == 6 || GetSavedReelSet() == 8)
			{
				result = true;
			}
			return result;
		}

		private void TurnOnMainReels()
		{
			pSprite_MainReelFrame.SetFadeLevel(1f);
			if (bShowingLogo)
			{
				pSprite_MainLogo.SetFadeLevel(1f);
			}
			else
			{
				pSprite_NextIncrease.SetFadeLevel(1f);
			}
			pListReelSets.At(GetSavedReelSet()).SetIsActive(true);
			pListReelSets.At(GetSavedReelSet()).SetIsVisible(true);
			pListReelSets.At(GetSavedReelSet()).SetDoBroadcastLineInfo(true);
		}

		private void TurnOffFreeSpinReels()
		{
			pSprite_FSSquid.SetFadeLevel(0f);
			pSprite_FSTentacleOneBack.SetFadeLevel(0f);
			pSprite_FSTentacleOneFront.SetFadeLevel(0f);
			pSprite_FSTentacleTwo.SetFadeLevel(0f);
			pSprite_FSReelFrame.SetFadeLevel(0f);
			pSprite_FS_RightPipes.SetFadeLevel(0f);
			pSprite_DeepSeaMuckBackground.SetFadeLevel(0f);
			pSprite_FSFullReelWild.SetFadeLevel(0f);
			// The free-spin set's payline cycle is ended and the set fully switched off. The
			// full-reel wild overlay is hidden here, but the tentacle wild overlay is not.
			pListReelSets.At(10).EndPaylineCycle(true);
			pListReelSets.At(10).SetIsActive(false);
			pListReelSets.At(10).SetIsVisible(false);
			pListReelSets.At(10).SetDoBroadcastLineInfo(false);
		}

		private void TurnOnFreeSpinReels()
		{
			pSprite_FSSquid.SetFadeLevel(1f);
			pSprite_FSTentacleOneBack.SetFadeLevel(1f);
			pSprite_FSTentacleOneFront.SetFadeLevel(1f);
			pSprite_FSTentacleTwo.SetFadeLevel(1f);
			pSprite_FSReelFrame.SetFadeLevel(1f);
			pSprite_FS_RightPipes.SetFadeLevel(1f);
			pSprite_DeepSeaMuckBackground.SetFadeLevel(1f);
			// The free-spin reels are randomized each time free spins start, so they never open on
			// the stops left from the previous round.
			pListReelSets.At(10).RandomizeReels();
			pListReelSets.At(10).SetIsActive(true);
			pListReelSets.At(10).SetIsVisible(true);
			pListReelSets.At(10).SetDoBroadcastLineInfo(true);
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			// Debug buttons: test-mode toggles, forced landings, direct reel-set switches and
			// meter adjustments.
			pCheatWindow.AddCustomCheat("TestBaseGameOnly", TestBaseGameOnly, true);
			pCheatWindow.AddCustomCheat("TestFreeSpinsOnly", TestFreeSpinsOnly, false);
			pCheatWindow.ActivateFreeSpinCheat(GetCheatReelStopsForFreeSpins());
			pCheatWindow.AddCustomCheat("DiverStacks", TriggerDiverPay, false);
			pCheatWindow.AddCustomCheat("Random Bonus", TriggerRandomBonus, false);
			pCheatWindow.AddCustomCheat("SpecialWildSymbol", TriggerSpecialWildSymbol, false);
			pCheatWindow.AddCustomCheat("Test Main", TriggerMain, false);
			pCheatWindow.AddCustomCheat("Test Multiplier", TriggerMultiplierWilds, false);
			pCheatWindow.AddCustomCheat("Test Pressurized", TriggerPressurizedWilds, false);
			pCheatWindow.AddCustomCheat("Test Stacked", TriggerStackedWilds, false);
			pCheatWindow.AddCustomCheat("Test Super", TriggerSuperStackedWilds, false);
			pCheatWindow.AddCustomCheat("Show D&P Meters", ToggleDepthPressureMeters, true);
			pCheatWindow.AddCustomCheat("Extra Pressure", TriggerExtraPressure, false);
			pCheatWindow.AddCustomCheat("LowerDepth by 10", TriggerLowerDepth, false);
			pCheatWindow.AddCustomCheat("RaisePressure by 10", TriggerHigherPressure, false);
		}

		public int[][][] GetCheatReelStopsForFreeSpins()
		{
			// Shaped for all eleven reel sets with one stop per reel. Only set 0's stops are
			// given; every other entry stays 0.
			int[][][] array = new int[11][][];
			for (int i = 0; i < 11; i++)
			{
				int reel = 0;
				int numberOfReels = pListReelSets.At(i).GetNumberOfReels();
				array[i] = new int[numberOfReels][];
				for (reel = 0; reel < numberOfReels; reel++)
				{
					array[i][reel] = new int[1];
				}
			}
			array[0][0][0] = 34;
			array[0][1][0] = 12;
			array[0][2][0] = 51;
			array[0][3][0] = 35;
			array[0][4][0] = 16;
			return array;
		}

		private void TriggerSpecialWildSymbol(ButtonEvent e)
		{
			if (m_bDoingFreeSpins || bTestFreeSpins)
			{
				return;
			}
			int reel = 0;
			int[][] array = new int[5][] { new int[1], new int[1], new int[1], new int[1], new int[1] };
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			// Each reel lands on a stop showing the wild that belongs to the current set pair. For
			// sets 2 and 3, each reel picks its own multiplier wild at random.
			array[0][0] = reelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(GetCurrentSpecialWildSymbol());
			array[1][0] = reelSet.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(GetCurrentSpecialWildSymbol());
			array[2][0] = reelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(GetCurrentSpecialWildSymbol());
			array[3][0] = reelSet.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(GetCurrentSpecialWildSymbol());
			array[4][0] = reelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(GetCurrentSpecialWildSymbol());
			for (reel = 0; reel < reelSet.GetNumberOfReels(); reel++)
			{
				reelSet.GetReel(reel).SetReelPosition(array[reel][0]);
			}
			pListReelSets.At(GetCurrentReelSet()).CheatAllReels(array);
			pListReelSets.At(GetCurrentReelSet()).SetReelsToCheat();
		}

		private int GetCurrentSpecialWildSymbol()
		{
			int result = -1;
			// Pairs of sets map to their wild: 0/1 symbol 0, 2/3 a random 17-19, 4/5 symbol 20,
			// 6/7 symbol 21 and 8/9 symbol 22. Set 10 gives -1.
			switch (GetCurrentReelSet())
			{
			case 0:
			case 1:
				result = 0;
				break;
			case 2:
			case 3:
				// UnityEngine.Random.Range with int arguments excludes the upper bound, so the
				// index is 0, 1 or 2.
				result = new int[3] { 17, 18, 19 }[UnityEngine.Random.Range(0, 3)];
				break;
			case 4:
			case 5:
				result = 20;
				break;
			case 6:
			case 7:
				result = 21;
				break;
			case 8:
			case 9:
				result = 22;
				break;
			}
			return result;
		}

		private void TriggerDiverPay(ButtonEvent e)
		{
			if (m_bDoingFreeSpins || bTestFreeSpins)
			{
				return;
			}
			int reel = 0;
			int[][] array = new int[5][] { new int[1], new int[1], new int[1], new int[1], new int[1] };
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			// Every reel is forced onto symbol 5 so the diver full-reel overlay can be seen.
			array[0][0] = reelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(5);
			array[1][0] = reelSet.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(5);
			array[2][0] = reelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(5);
			array[3][0] = reelSet.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(5);
			array[4][0] = reelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(5);
			for (reel = 0; reel < reelSet.GetNumberOfReels(); reel++)
			{
				reelSet.GetReel(reel).SetReelPosition(array[reel][0]);
			}
			pListReelSets.At(GetCurrentReelSet()).CheatAllReels(array);
			pListReelSets.At(GetCurrentReelSet()).SetReelsToCheat();
		}

		private void TriggerRandomBonus(ButtonEvent e)
		{
			if (m_bDoingFreeSpins || bTestFreeSpins)
			{
				return;
			}
			int reel = 0;
			int[][] array = new int[5][] { new int[1], new int[1], new int[1], new int[1], new int[1] };
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			// Bonus symbol 16 is forced on reels 0, 2 and 4, the order IsBonusPossible counts;
			// reels 1 and 3 stop at random.
			array[0][0] = reelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(16);
			array[1][0] = reelSet.GetReel(1).GetRandomReelStop();
			array[2][0] = reelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(16);
			array[3][0] = reelSet.GetReel(3).GetRandomReelStop();
			array[4][0] = reelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(16);
			for (reel = 0; reel < reelSet.GetNumberOfReels(); reel++)
			{
				reelSet.GetReel(reel).SetReelPosition(array[reel][0]);
			}
			pListReelSets.At(GetCurrentReelSet()).CheatAllReels(array);
			pListReelSets.At(GetCurrentReelSet()).SetReelsToCheat();
		}

		private void TriggerExtraPressure(ButtonEvent e)
		{
			if (m_bDoingFreeSpins || bTestFreeSpins)
			{
				return;
			}
			int reel = 0;
			int[][] array = new int[5][] { new int[1], new int[1], new int[1], new int[1], new int[1] };
			int pressureSymbol = 23;
			// While the meter is ascending, paused or not, the forced reel-4 symbol is 24 instead
			// of 23.
			if (nvDepthPressureMeter.IsAscending() || nvDepthPressureMeter.IsAscendingButPaused())
			{
				pressureSymbol = 24;
			}
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			array[0][0] = reelSet.GetReel(0).GetRandomReelStop();
			array[1][0] = reelSet.GetReel(1).GetRandomReelStop();
			array[2][0] = reelSet.GetReel(2).GetRandomReelStop();
			array[3][0] = reelSet.GetReel(3).GetRandomReelStop();
			array[4][0] = reelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(pressureSymbol);
			for (reel = 0; reel < reelSet.GetNumberOfReels(); reel++)
			{
				reelSet.GetReel(reel).SetReelPosition(array[reel][0]);
			}
			pListReelSets.At(GetCurrentReelSet()).CheatAllReels(array);
			pListReelSets.At(GetCurrentReelSet()).SetReelsToCheat();
		}

		private void TriggerMain(ButtonEvent e)
		{
			// These switch straight to a pair's set, keeping the current direction through
			// GetReelSetID.
			ChangeReelSet(0, true);
		}

		private void TriggerMultiplierWilds(ButtonEvent e)
		{
			ChangeReelSet(2, true);
		}

		private void TriggerPressurizedWilds(ButtonEvent e)
		{
			ChangeReelSet(4, true);
		}

		private void TriggerStackedWilds(ButtonEvent e)
		{
			ChangeReelSet(6, true);
		}

		private void TriggerSuperStackedWilds(ButtonEvent e)
		{
			ChangeReelSet(8, true);
		}

		private void ToggleDepthPressureMeters(ButtonEvent e)
		{
			bDisplayMeterValues = !bDisplayMeterValues;
			nvDepthPressureMeter.SetDisplayMeterValues(bDisplayMeterValues);
		}

		private void TriggerLowerDepth(ButtonEvent e)
		{
			// Depth and pressure are pushed 10 past their current values through the meter's own
			// debug moves.
			nvDepthPressureMeter.MoveSubToNewCheatedDepth(nvDepthPressureMeter.GetCurrentDepth() + 10);
		}

		private void TriggerHigherPressure(ButtonEvent e)
		{
			nvDepthPressureMeter.MoveNeedleToNewCheatedPosition(nvDepthPressureMeter.GetCurrentPressure() + 10);
		}

		private void TestBaseGameOnly(ButtonEvent e)
		{
			bTestBaseGameOnly = !bTestBaseGameOnly;
			// Turning on base-game-only also leaves free-spin test mode, broadcasting an end with
			// zero winnings and restoring the main reels.
			if (bTestFreeSpins)
			{
				bTestFreeSpins = false;
				SlotEvent endedEvent = new SlotEventFreeSpinsEnded(0L, -1, false, 0);
				SlotEventDispatcher.Broadcast(endedEvent);
				CalibrateNormalSpins();
			}
		}

		private void TestFreeSpinsOnly(ButtonEvent e)
		{
			bTestFreeSpins = !bTestFreeSpins;
			if (bTestFreeSpins)
			{
				SlotEvent startedEvent = new SlotEventFreeSpinsStarted();
				SlotEventDispatcher.Broadcast(startedEvent);
				CalibrateFreeSpins();
			}
			else
			{
				SlotEvent endedEvent = new SlotEventFreeSpinsEnded(0L, -1, false, 0);
				SlotEventDispatcher.Broadcast(endedEvent);
				CalibrateNormalSpins();
			}
		}

		protected override float GetTransitionOutOfFreeSpinsFadeDuration()
		{
			return 0f;
		}

		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			return 500f;
		}

		public override void SetAllReelsToSpin()
		{
			float fCurrentTime = global::RENNOTIA.Foundation.PhantomUtil.PhantomGetTimeMS();
			bool bShowingPopup = false;
			// In the base game the meter may first swap ascending and descending sets, then names
			// the set to use. When that differs from the previous spin, the game swaps to it. A
			// popup for sets 2-8 is shown when not ascending and the previous set was not an
			// ascending one, holding skill stop and the first reel for 4000 ms; otherwise the
			// first reel waits 500 ms.
			if (!m_bDoingFreeSpins && !bTestFreeSpins)
			{
				if (nvDepthPressureMeter.NeedToStartAscension())
				{
					SwitchToAscendingReelSet();
				}
				else if (nvDepthPressureMeter.NeedToStartDescension())
				{
					SwitchToDescendingReelSet();
				}
				int currentReelSet = nvDepthPressureMeter.GetCurrentReelSet();
				if (iReelSetIDEndOfLastSpin != currentReelSet)
				{
					ChangeReelSet(currentReelSet, false);
					if (!IsAscendingReelset(iReelSetIDEndOfLastSpin) && !nvDepthPressureMeter.IsAscending() && !nvDepthPressureMeter.IsAscendingButPaused() && currentReelSet != 0)
					{
						nvDepthPressureMeter.TurnOnPopup(GetPopupForSet(currentReelSet), true, false);
						pSprite_SkillStopPreventTimer.QueueDummyAction(fCurrentTime, 4000f);
						SetFirstNorvaTixDuration(4000f);
						bShowingPopup = true;
					}
					iReelSetIDEndOfLastSpin = currentReelSet;
				}
				if (!bShowingPopup)
				{
					SetFirstNorvaTixDuration(500f);
				}
				base.SetAllReelsToSpin();
			}
			else
			{
				// In free spins the reels do not start here. The tentacle animation starts first
				// and UpdateSpinningReelsState starts the reels in state 1.
				SetFirstNorvaTixDuration(500f);
				SetupTentacleToSpinReels();
			}
		}

		private void SetupTentacleToSpinReels()
		{
			float fCurrentTime = global::RENNOTIA.Foundation.PhantomUtil.PhantomGetTimeMS();
			if (iFSFullReelWild != -1)
			{
				// Restores the previous full-reel wild's stop sound, then mutes the newly chosen
				// reel so only the wild's drop is heard.
				pListReelSets.At(GetCurrentReelSet()).GetReel(iFSFullReelWild).SetReelStopSound(assetMap_OIPBase.pSample_ReelStop);
			}
			iFSFullReelWild = (mathModel as NemosVoyageMathClass).GetFSFullReelWildReel();
			pListReelSets.At(GetCurrentReelSet()).GetReel(iFSFullReelWild).SetReelStopSound(null);
			PhantomPoint fSTentacleMidPosition = GetFSTentacleMidPosition(iFSFullReelWild);
			PhantomPoint fSFullReelWildMidPosition = GetFSFullReelWildMidPosition(iFSFullReelWild);
			// This value is not used below; UpdateSpinningReelsState computes its own drop start
			// point.
			fSFullReelWildMidPosition.y -= assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(52).h;
			pSprite_FSTentacleWild.SetCurrentTile(0);
			pSprite_FSTentacleWild.SetFadeLevel(1f);
			pSprite_FSTentacleWild.SetMidPosition(fSTentacleMidPosition);
			if (!bInstaSpinsEnabled)
			{
				// The tentacle plays tiles 0-6 at 16 fps with a pull sound, or jumps to tile 6
				// under insta spins. A visible full-reel wild from the last spin fades out over
				// 250 ms.
				pSprite_FSTentacleWild.QueueTileMapAnimation(fCurrentTime, 0, 6, 16f);
			}
			else
			{
				pSprite_FSTentacleWild.SetCurrentTile(6);
			}
			if (!bInstaSpinsEnabled)
			{
				pSprite_FSTentacleWild.QueuePlaySound(fCurrentTime, assetMap_NemosVoyage.pSample_TentaclePulls[rwr_TentaclePullSounds.GetNextIndex()]);
			}
			if (pSprite_FSFullReelWild.GetFadeLevel() > 0f && !bInstaSpinsEnabled)
			{
				pSprite_FSFullReelWild.QueueFade(fCurrentTime, 1f, 0f, 250f);
			}
			m_eSpinReelsGameState = 1;
		}

		private PhantomPoint GetFSTentacleMidPosition(int fullReelWildPosition)
		{
			// Tentacle positions for reels 0-4 are rects 55-59; any other reel gives screen
			// centre.
			PhantomPoint result = new PhantomPoint(0.5f, 0.5f);
			if (fullReelWildPosition == 0)
			{
				result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(55);
			}
			else if (fullReelWildPosition == 1)
			{
				result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(56);
			}
			else if (fullReelWildPosition == 2)
			{
				result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(57);
			}
			else if (fullReelWildPosition == 3)
			{
				result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(58);
			}
			else if (fullReelWildPosition == 4)
			{
				result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(59);
			}
			return result;
		}

		private PhantomPoint GetFSFullReelWildMidPosition(int fullReelWildPosition)
		{
			// Full-reel wild positions for reels 0-4 are rects 52-48, the same rects
			// GetRectForReel uses for set 10.
			PhantomPoint result = new PhantomPoint(0.5f, 0.5f);
			if (fullReelWildPosition == 0)
			{
				result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(52);
			}
			else if (fullReelWildPosition == 1)
			{
				result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(51);
			}
			else if (fullReelWildPosition == 2)
			{
				result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(50);
			}
			else if (fullReelWildPosition == 3)
			{
				result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(49);
			}
			else if (fullReelWildPosition == 4)
			{
				result = assetMap_NemosVoyage.coordLoader_NemosVoyage.GetMidPoint(48);
			}
			return result;
		}

		public override void UpdateSpinningReelsState()
		{
			float fCurrentTime = global::RENNOTIA.Foundation.PhantomUtil.PhantomGetTimeMS();
			if (!m_bDoingFreeSpins && !bTestFreeSpins)
			{
				base.UpdateSpinningReelsState();
				// Once the base-game reels have stopped and ascension must begin, the logo returns
				// over 250 ms.
				if (!AreAnyReelsSpinning() && nvDepthPressureMeter.NeedToStartAscension())
				{
					bShowingLogo = true;
					pSprite_MainLogo.QueueFade(fCurrentTime, 0f, 1f, 250f);
					pSprite_NextIncrease.QueueFade(fCurrentTime, 1f, 0f, 250f);
				}
			}
			else
			{
				if (m_eSpinReelsGameState == 1)
				{
					// State 1 waits for the tentacle's queued actions before starting the reels.
					// The full-reel wild then drops from one reel height above into place over
					// 187.5 ms while the tentacle plays tiles 7-8 and hides when the drop ends.
					if (!pSprite_FSTentacleWild.ActionsComplete())
					{
						return;
					}
					base.SetAllReelsToSpin();
					PhantomPoint fSFullReelWildMidPosition = GetFSFullReelWildMidPosition(iFSFullReelWild);
					PhantomPoint phantomPoint = fSFullReelWildMidPosition.Clone();
					phantomPoint.y -= assetMap_NemosVoyage.coordLoader_NemosVoyage.GetRect(52).h;
					pSprite_FSFullReelWild.ClearActionsQueue();
					pSprite_FSFullReelWild.SetFadeLevel(1f);
					pSprite_FSFullReelWild.SetMidPosition(phantomPoint);
					if (!bInstaSpinsEnabled)
					{
						pSprite_FSFullReelWild.QueueMove(fCurrentTime, phantomPoint, fSFullReelWildMidPosition, 187.5f);
						pSprite_FSTentacleWild.QueueTileMapAnimation(fCurrentTime, 7, 8, 16f);
						float fMoveDuration = 187.5f;
						fCurrentTime += fMoveDuration;
						pSprite_FSTentacleWild.QueueFade(fCurrentTime, 1f, 0f, 0f);
					}
					else
					{
						pSprite_FSFullReelWild.SetMidPosition(fSFullReelWildMidPosition);
						pSprite_FSTentacleWild.SetCurrentTile(9);
					}
					m_eSpinReelsGameState = 2;
				}
				else if (m_eSpinReelsGameState == 2)
				{
					base.UpdateSpinningReelsState();
				}
			}
		}

		public override void ClearOverlaysAndSetSymbolTypes()
		{
			base.ClearOverlaysAndSetSymbolTypes();
			// After free-spin reels stop, the tentacle is reset, the spin state returns to 0 and
			// the chosen reel's symbols become their wild IDs.
			if (m_bDoingFreeSpins || bTestFreeSpins)
			{
				pSprite_FSTentacleWild.SetFadeLevel(0f);
				pSprite_FSTentacleWild.SetCurrentTile(0);
				m_eSpinReelsGameState = 0;
				SetFullReelWild(iFSFullReelWild);
			}
		}

		private void SetFullReelWild(int iWildReel)
		{
			int row = 0;
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			for (row = 1; row <= reelSet.GetNumberOfVisibleRowsForReel(iWildReel); row++)
			{
				// Each landed free-spin ID is shifted by 23 into the wild range, for example 12 to
				// 35. The 47-slot free symbol array fits IDs up to 23+23.
				SetSymbolType(GetCurrentReelSet(), iWildReel, row, reelSet.GetSymbolImageIndex(iWildReel, row) + 23);
			}
		}

		private void SqueezeSymbolsIntoOblivion(int reel, int rowForPressurizedWildSymbol)
		{
			float fCurrentTime = global::RENNOTIA.Foundation.PhantomUtil.PhantomGetTimeMS();
			if (!bInstaSpinsEnabled)
			{
				// Sounds are queued on the logo sprite because its action queue keeps running
				// while the bonus plays. Expand and lock samples are indexed by reel and by wild
				// row minus one.
				pSprite_MainLogo.QueuePlaySound(fCurrentTime, assetMap_NemosVoyage.pSample_PressureWildExpands[reel][rowForPressurizedWildSymbol - 1]);
			}
			float fTime = 0f;
			float framerate = 16f;
			int lockFrameCount = 3;
			// At 16 fps, three lock frames give 187.5 ms between lock sounds.
			float fLockSoundInterval = 1000f / framerate * (float)lockFrameCount;
			// Squeeze time falls with the wild's row: row 1 takes 14 frames (875 ms), row 2 takes
			// 10 (625 ms) and row 3 takes 5 (312.5 ms).
			switch (rowForPressurizedWildSymbol)
			{
			case 1:
				fTime = 1000f / framerate * 14f;
				break;
			case 2:
				fTime = 1000f / framerate * 10f;
				break;
			case 3:
				fTime = 1000f / framerate * 5f;
				break;
			}
			if (!bInstaSpinsEnabled)
			{
				pSprite_MainLogo.QueueStopSound(fCurrentTime + fTime, assetMap_NemosVoyage.pSample_PressureWildExpands[reel][rowForPressurizedWildSymbol - 1]);
			}
			int lockSoundCount = 1;
			// Rows 1, 2 and 3 play three, two and one lock sounds, starting when the squeeze ends.
			if (rowForPressurizedWildSymbol == 1)
			{
				lockSoundCount = 3;
			}
			else if (rowForPressurizedWildSymbol == 2)
			{
				lockSoundCount = 2;
			}
			else if (rowForPressurizedWildSymbol == 3)
			{
				lockSoundCount = 1;
			}
			for (int i = 0; i < lockSoundCount; i++)
			{
				if (!bInstaSpinsEnabled)
				{
					pSprite_MainLogo.QueuePlaySound(fCurrentTime + fTime + (float)i * fLockSoundInterval, assetMap_NemosVoyage.pSample_PressureWildLocks[reel][i]);
				}
			}
			HydraReelSet reelSet = pListReelSets.At(GetCurrentReelSet());
			// Each row below the wild, down to row 4, gets a copy that moves to the bottom edge of
			// row 4 while its height scales from 1 to 0, then vanishes. The real symbols were
			// already hidden in InitBonus.
			for (int row = rowForPressurizedWildSymbol + 1; row < 5; row++)
			{
				HydraSymbol hydraSymbolImage = reelSet.GetHydraSymbolImage(reel, row);
				PhantomSprite squeezedSprite = new PhantomSprite();
				squeezedSprite.CreateFromAnimatingTileMap(hydraSymbolImage.GetAnimatingTileMap());
				PhantomPoint phantomPoint = hydraSymbolImage.GetMidPosition().Clone();
				PhantomPoint phantomPoint2 = reelSet.GetHydraSymbolImage(reel, 4).GetMidPosition().Clone();
				phantomPoint2.y += hydraSymbolImage.GetSymbolHeight() / 2f;
				squeezedSprite.SetMidPosition(phantomPoint);
				if (!bInstaSpinsEnabled)
				{
					squeezedSprite.QueueMove(fCurrentTime, phantomPoint, phantomPoint2, fTime);
					squeezedSprite.SetFadeLevel(1f);
					squeezedSprite.QueueYScale(fCurrentTime, 1f, 0f, fTime);
					squeezedSprite.QueueFade(fCurrentTime + fTime, 1f, 0f, 0f);
				}
				pList_SymbolsToPressurize.Add(squeezedSprite);
			}
		}

		public override bool OkayToDoSkillStop()
		{
			bool result = false;
			// Skill stop stays blocked while the meter popup's 4000 ms timer is running.
			if (pSprite_SkillStopPreventTimer.ActionsComplete())
			{
				result = base.OkayToDoSkillStop();
			}
			return result;
		}

		public override void UpdateFreeSpinsTriggeredState()
		{
			// Bonus 1 shows its trigger for 0 ms, so this usually switches to the free-spin reels
			// on its first update, clearing winning lines first.
			if (global::RENNOTIA.Foundation.PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered)
			{
				m_eGameState = GameStates.FINISH_SHOWING_FREE_SPINS_TRIGGERED;
				ClearWinningLines();
				CalibrateFreeSpins();
				m_bDoingFreeSpins = true;
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = global::RENNOTIA.Foundation.PhantomUtil.PhantomGetTimeMS();
			}
		}

		protected override void StopAllAmbientSounds()
		{
			base.StopAllAmbientSounds();
			// The underwater ambient loop started in HandleFinishedLoading is stopped along with
			// the base ambient sounds.
			assetMap_NemosVoyage.pSample_UnderwaterAmbient.Stop();
		}
	}
}
