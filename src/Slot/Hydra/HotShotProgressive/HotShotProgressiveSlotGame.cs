/*
 * Runs a five-column, three-row slot game in which each column is a stacked reel of three
 * single-row sub-reels that stop one after another. Each sub-reel landing goes through
 * HandleReelLandedEventForStackedReels, which plays the flame animations and sounds, slows the
 * next column down when exactly two feature symbols (indices 7–11) have shown, and fires the
 * of-a-kind award after the last sub-reel. After the spin, SetupOfAKindFeature scans the winning
 * lines for leading runs of symbol 0. AddPrePayBonusRoundsToQueue queues bonus 1 when more than
 * two feature symbols show, and UpdateGIGBonus then steps one mini-reel game per feature position
 * in reel-major order, adding each win to the bonus total. Per-position arrays are indexed
 * [reel][row], with row 0 kept for the offscreen symbol and rows 1–3 visible.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.HotShotProgressive
{
	// monobehaviour wrapper class that is created when slot game is instantiated
	public class HotShotProgressiveSlotGame : HydraReelSlotGame
	{
		#region CONST VARS
		private const float CONST_ZERO                                                           = 0f;
		private const float CONST_ONE                                                            = 1f;
		/// <summary>
		/// Passed as the last argument of QueueTileMapAnimation for the award, level meter and
		/// another-chance tile animations.
		/// </summary>
		private const float CONST_16                                                             = 16f;
		private const float CONST_1000                                                           = 1000f;

		/// <summary>
		/// These counts size every per-reel and per-row array and drive the rect helpers.
		/// GetRectForSubReel only maps reels 0–4 and rows 0–2, so raising either count also needs
		/// new coordinate entries there.
		/// </summary>
		private int iNumberOfReels                                                               = 5;
		/// <summary>
		/// Visible rows per column; it is also the number of single-row sub-reels stacked into each
		/// column in InitReelSet.
		/// </summary>
		private int iNumberOfRows                                                                = 3;

		#endregion

		#region ASSETS
		/// <summary>
		/// Filled for indices 0–11 in InitSymbolLists. Index 0 is the symbol whose leading runs
		/// SetupOfAKindFeature counts, and indices 7–11 are the ones IsFeatureSymbol accepts.
		/// </summary>
		private HydraSymbol[] pSymbols_Main                                                      = new HydraSymbol[12];
		private HotShotProgressiveAssetMap assetMap_HSP;

		/// <summary>
		/// Indexed [reel][row] with iNumberOfRows+1 rows, so a row index matches the reel set's
		/// symbol-image rows, including offscreen row 0.
		/// </summary>
		private PhantomSprite[][] pSprites_BlazingFireLanding;
		/// <summary>
		/// Two flame sprites per reel share one midpoint. UpdateGIGBonus starts them staggered when
		/// a mini game moves onto a new reel.
		/// </summary>
		private PhantomSprite[][] pSprites_WinningFire;
		private PhantomSprite[] pSprites_Popup;
		private PhantomSprite[] pSprites_Progressive;
		private PhantomSprite[] pSprites_ProgressiveFont;
		private PhantomSprite[] pSprites_PulseTimer;
		private PhantomSprite[] pSprites_ProgressiveMiniPayFont;
		private PhantomSprite[] pSprites_ProgressiveMiniPayFontBkg;
		/// <summary>
		/// One text sprite per entry of lMiniPayAward for the same reel. Their text is rebuilt
		/// every frame in RenderSymbolOverlayLayer and their position is set by MoveBlackBox.
		/// </summary>
		private PhantomArrayList<PhantomSprite>[] pSprites_MiniPayFont;
		private PhantomSprite pSprite_OfAKind                                                    = new PhantomSprite();
		private PhantomSprite pSprite_OfAKindMeterAnim                                           = new PhantomSprite();
		private PhantomSprite pSprite_OfAKindMeterStatic                                         = new PhantomSprite();
		private PhantomSprite pSprite_OfAKindFont                                                = new PhantomSprite();
		/// <summary>
		/// Holds no image. UpdateGIGBonus queues dummy actions on it as waits and advances its
		/// state only once ActionsComplete is true. Those waits only run out because
		/// RenderSymbolOverlayLayer calls Update on it every frame.
		/// </summary>
		private PhantomSprite pSprite_DummyTimer                                                 = new PhantomSprite();
		/// <summary>
		/// Used only to queue timed sounds, such as the anticipation wind-up and the bonus intro,
		/// loop and outro. It is updated each frame with the dummy timer.
		/// </summary>
		private PhantomSprite pSprite_SoundPlayer                                                = new PhantomSprite();
		private PhantomSprite pSprite_AnotherChance                                              = new PhantomSprite();

		/// <summary>
		/// Handed to the reel set through SetDelayBetweenStackedReels before Init.
		/// </summary>
		private float fDelayBetweenStackedReels                                                  = 60f;
		/// <summary>
		/// Replaces fBaseStopDelay for one StopReel call when the columns landed so far hold
		/// exactly two feature symbols.
		/// </summary>
		private float fAnticipationStopDelay                                                     = 1250f;
		private RandomWithoutRepeat rwor_StoryBoardIndex;
		/// <summary>
		/// Backup of fBaseStopDelay. The landing handler saves it before it may swap in the
		/// anticipation delay, then restores it after stopping the next column.
		/// </summary>
		private float fBaseStopDelay_Stored;
		/// <summary>
		/// Delay passed to StopReel for the next column. The value changes only inside a single
		/// landing event.
		/// </summary>
		private float fBaseStopDelay;

		/// <summary>
		/// Filled by SetupOfAKindFeature with (reel, row) pairs of symbol-0 hits on winning lines,
		/// cleared each spin by ResetOfAKindFeature, and read by the landing handlers to pick which
		/// flames and sounds to play.
		/// </summary>
		private PhantomArrayList<SlotSymbolPosition> pList_BlazingSlotSymbolPositions            = new PhantomArrayList<SlotSymbolPosition> ();
		/// <summary>
		/// Longest leading run of symbol 0 on any winning line, from 0 to the line length. A value
		/// above 2 turns on the flames and the of-a-kind award.
		/// </summary>
		private int iOfAKindCount;
		/// <summary>
		/// Credits of the line that gave iOfAKindCount. It is shown as money text by
		/// DoOfAKindFeature.
		/// </summary>
		private long lOfAKindWinAmount;
		/// <summary>
		/// Set when the of-a-kind award would clash with a GIG bonus (more than two feature
		/// symbols). UpdateGIGBonus then plays the award in its final state instead of the landing
		/// handler doing it.
		/// </summary>
		private bool bShouldDoOfAKindFeatureAfterGIG;

		#region GIG VARS
		/// <summary>
		/// One mini-reel game per [reel][row]. It only plays when SetupGIGFeature marked a feature
		/// symbol at that spot.
		/// </summary>
		private HotShotProgressiveGameInGame[][] gig_MiniReels;
		/// <summary>
		/// gig_Previous, gig_Current and gig_Next form a cursor over the marked mini games.
		/// SetupFirstGIG sets them, SetupNextGIGs shifts them, and ResetGIGFeature nulls them.
		/// </summary>
		private HotShotProgressiveGameInGame gig_Previous;
		private HotShotProgressiveGameInGame gig_Current;
		private HotShotProgressiveGameInGame gig_Next;
		/// <summary>
		/// Jackpot tile lists per reel, handed as a whole array to each mini game on that reel in
		/// InitPhantomSprites.
		/// </summary>
		private PhantomArrayList<int>[][] pList_iJackpotTiles;
		/// <summary>
		/// Cleared in SetupFirstGIG and set once any mini game pays. If a full pass ends with it
		/// still false, the sequence restarts from the first position.
		/// </summary>
		private bool bHasOneGIGFeatureWon; 
		/// <summary>
		/// Per-reel multipliers of the total bet shown on the progressive meters. For example, reel
		/// 3 holds 1000, so at a total bet of 40 pennies its meter shows 40000 pennies.
		/// </summary>
		private long[] lProgressiveAward;
		/// <summary>
		/// Per-reel lists of total-bet multipliers shown as mini-pay text. Entry i of reel r is
		/// drawn at the coordinate from GetCoordIndexForMiniPayFonts(r, i).
		/// </summary>
		private PhantomArrayList<long>[] lMiniPayAward;
		/// <summary>
		/// Placeholder rect, replaced in InitBaseGameCoords. It clips the mini-pay and progressive
		/// text drawn over the reels.
		/// </summary>
		private PhantomRect pRect_GIGFontClip                                                    = new PhantomRect(0f,0f,1f,1f);
		/// <summary>
		/// Set per reel in UpdateGIGBonus state 6 when a mini game reports a jackpot. It makes
		/// RenderGameLogoAndInfoBanners blink that reel's progressive text until state 9 clears it.
		/// </summary>
		private bool[] bShouldPulseJackpotFont                                                   = new bool[5];

		// gig state variables
		private int eGIGState;
		/// <summary>
		/// Feature symbols that have landed so far this spin. It is incremented by the landing
		/// handler after the landing-sound check and reset in ResetGIGAnticipation. On the last
		/// column it decides whether the feature landing sound still plays.
		/// </summary>
		private int iNumberOfFeatureSymbolsLanded;
		/// <summary>
		/// Cheat mode for the mini games. While it is true, UpdateGIGBonus holds in state 5 and
		/// does not start the current mini game.
		/// </summary>
		private bool bCheatToggleGIGCheatingEnabled;
		/// <summary>
		/// At most one of the three per-reel cheat selections is true at a time. Each Trigger
		/// method clears the other two, and TriggerCheatToggleGIGCheating clears all of them.
		/// </summary>
		private bool bCheatToggleGIGReelOneEnabled;
		private bool bCheatToggleGIGReelTwoEnabled;
		private bool bCheatToggleGIGReelThreeEnabled;
		/// <summary>
		/// Cheat window button indices, stored right after each AddCustomCheat so SetCheatTextColor
		/// recolors the matching button. They stay -1 until InitCheatWindow runs.
		/// </summary>
		private int iCheatToggleGIGEnabledID                                                     = -1;
		private int iCheatToggleGIGCheatingEnabledID                                             = -1;
		private int iCheatToggleGIGReelOneEnabledID                                              = -1;
		private int iCheatToggleGIGReelTwoEnabledID                                              = -1;
		private int iCheatToggleGIGReelThreeEnabledID                                            = -1;
		/// <summary>
		/// Starts true. While false, AddPrePayBonusRoundsToQueue neither marks mini games nor
		/// queues the bonus.
		/// </summary>
		private bool bCheatToggleGIGEnabled                                                      = true;
		#endregion

		#endregion

		#region BASIC OVERRIDES
		public HotShotProgressiveSlotGame()
		{

		}

		public override string GetSlotName()
		{
			return "Hot Shot Progressive";
		}

		public override PhantomSample GetIntroMusic()
		{
			// Needs assetMap_HSP, so it only works after InitializeAssetMaps has run.
			return assetMap_HSP.pSample_HSP_SLOT_INTRO;
		}
		#endregion

		#region INIT OVERRIDES
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// Bets are placed on all 40 lines. InitPostAssetVariables also turns line changing
			// off, so the bet line count stays at 40.
			m_iNumberOfPaylines                                                                  = 40;
			m_iPaylinesBetCount                                                                  = m_iNumberOfPaylines;

			// Assigned after the base call, so this value overrides whatever
			// base.InitPreAssetVariables set.
			fFirstNorvaTixDuration                                                               = 600f;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			// Every later init step reads assetMap_HSP, so this map has to exist before coords,
			// symbols, reels or sprites are built.
			assetMap_HSP                                                                         = new HotShotProgressiveAssetMap(atlas);

			assetMapManager.Add(assetMap_HSP);
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();

			// Entry 0 of the base coords comes from this game's coordinate list. The GIG font clip
			// below takes its horizontal extent from that rect and its vertical extent from the
			// span of all reels.
			pList_HydraBaseCoords.ReplaceAt(0, assetMap_HSP.cl_HSP.GetRect(0)); 

			// overlay for the gig reels
			pRect_GIGFontClip                                                                    = new PhantomRect(pList_HydraBaseCoords.At(0).x, GetRectForAllReels(0).y, pList_HydraBaseCoords.At(0).w, GetRectForAllReels(0).h);
		}

		protected override void InitPaychartCoords()
		{
			base.InitPaychartCoords();

			// The three entries become the back, exit and next buttons, in that order, when
			// InitPaycharts reads indices 0, 1 and 2.
			pList_HydraPaychartCoords.ReplaceAt(0, assetMap_HSP.cl_HSP.GetRect(114));

			pList_HydraPaychartCoords.ReplaceAt(1, assetMap_HSP.cl_HSP.GetRect(113));

			pList_HydraPaychartCoords.ReplaceAt(2, assetMap_HSP.cl_HSP.GetRect(115));
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			// The math model is replaced and then loaded before InitMathVars. InitSymbolLists and
			// InitReelSets read pays and reel probabilities from it afterwards, so this has to run
			// first.
			mathModel                                                                            = new HotShotProgressiveMathModel();
			mathModel.SetMathLoader(assetMap_HSP.ml_HSP);
			mathModel.InitMathVars();
		}
        #endregion

        #region SYMBOL INIT   
        protected override void InitSymbolRanks()
        {
            // Only ranks 0–6 are set here, each equal to its symbol index. Indices 7–11, which
            // InitSymbolLists also reads, keep whatever base.InitSymbolRanks left.
            base.InitSymbolRanks();

            // Set the Symbol Ranks for the Tie Break Rules
            iSymbolRank[0]                                                                       = 0; // 7
            iSymbolRank[1]                                                                       = 1; // BAR
            iSymbolRank[2]                                                                       = 2; // BAR
            iSymbolRank[3]                                                                       = 3; // BAR
            iSymbolRank[4]                                                                       = 4; // CHERRIES
            iSymbolRank[5]                                                                       = 5; // SINGLE BAR
            iSymbolRank[6]                                                                       = 6; // BAR

        }

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();

			// The config's payline shapes and colors feed InitReelSets. The shapes are also read
			// in SetupOfAKindFeature to map a line position to a row.
			pPaylineConfigData                                                                   = new PaylineConfigData(assetMap_HydraBase.GetTextAssetData("HotShotProgressivePaylineConfig"));
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			HydraSymbol pSymbol                                                                  = null;
			// All twelve symbols share the size of coordinate rect 33.
			PhantomRect rSymbolSize                                                              = assetMap_HSP.cl_HSP.GetRect(33);
			int iIterator                                                                        = 0;

			// Builds symbols 0–11. pAnims_Main must therefore hold at least twelve animations, and
			// iSymbolRank must be readable up to index 11.
			for (iIterator = 0; iIterator < 12; iIterator++)
			{
				// Each symbol gets a cloned animation, so animating one symbol does not drive the
				// shared source.
				pSymbol                                                                          = new HydraSymbol(iIterator, assetMap_HSP.pAnims_Main[iIterator].Clone(), rSymbolSize.w, rSymbolSize.h);
						
				// Pays come from the math model, which is why InitMathModel has to come first.
				pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(iIterator));
				pSymbol.SetSymbolRank(iSymbolRank[iIterator]);
				pSymbol.SetToAnimateOnce();
				pSymbols_Main[iIterator]                                                         = pSymbol;
			}

			// Symbols 0 and 1 are paired: both get the same five-entry any-symbol pay array, and
			// each names the other as an any-pay partner below.
			pSymbols_Main[0].SetAnySymbolPay(new int[]{0,0,20,50,100});
			pSymbols_Main[1].SetAnySymbolPay(new int[]{0,0,20,50,100});

			pSymbols_Main[0].AddAnyPaySymbol(1);
			pSymbols_Main[1].AddAnyPaySymbol(0);
							
			// DOUBLE BAR
			pSymbols_Main[6].SetAnySymbolPay(new int[]{0,0,2,5,10});
			// Symbols 2, 3 and 6 form a group of three. Each gets the same any-symbol pay array
			// and, below, adds the other two as partners.
			pSymbols_Main[3].SetAnySymbolPay(new int[]{0,0,2,5,10});
			pSymbols_Main[2].SetAnySymbolPay(new int[]{0,0,2,5,10});

			pSymbols_Main[6].AddAnyPaySymbol(3);
			pSymbols_Main[6].AddAnyPaySymbol(2);
							
			pSymbols_Main[3].AddAnyPaySymbol(6);
			pSymbols_Main[3].AddAnyPaySymbol(2);
							
			pSymbols_Main[2].AddAnyPaySymbol(6);
			pSymbols_Main[2].AddAnyPaySymbol(3);

			// Only symbol 4 gets its own winning sound.
			pSymbols_Main[4].SetWinningSound(assetMap_HSP.pSample_Bell);
		}
		#endregion

		#region GET RECT HELPERS
		/// <summary>
		/// Maps a row (sub-reel) and a reel to coordinate index 8 + 5*row + reel. For example, row
		/// 1 of reel 2 gives 13 + 2 = 15. A row outside 0–2 or a reel outside 0–4 leaves the index
		/// at -1, which is still passed to GetRect.
		/// </summary>
		private PhantomRect GetRectForSubReel(int iSetID, int iReelID, int iSubReelID)
		{
			int iMapIndex                                                                        = -1;
			
			switch(iSubReelID)
			{
				case 0:
					switch(iReelID)
					{
						case 0:
                            iMapIndex                                                            = 8;
							break;

						case 1:
                            iMapIndex                                                            = 9;
							break;

						case 2:
                            iMapIndex                                                            = 10;
							break;

						case 3:
                            iMapIndex                                                            = 11;
							break;

						case 4:
                            iMapIndex                                                            = 12;
							break;
					}
					break;

				case 1:
					switch(iReelID)
					{
						case 0:
                            iMapIndex                                                            = 13;
							break;

						case 1:
                            iMapIndex                                                            = 14;
							break;

						case 2:
                            iMapIndex                                                            = 15;
							break;

						case 3:
                            iMapIndex                                                            = 16;
							break;

						case 4:
                            iMapIndex                                                            = 17;
							break;
					}
					break;

				case 2:
					switch(iReelID)
					{
						case 0:
                            iMapIndex                                                            = 18;
							break;

						case 1:
                            iMapIndex                                                            = 19;
							break;

						case 2:
                            iMapIndex                                                            = 20;
							break;

						case 3:
                            iMapIndex                                                            = 21;
							break;

						case 4:
                            iMapIndex                                                            = 22;
							break;
					}
					break;
			}

			return assetMap_HSP.cl_HSP.GetRect(iMapIndex);
		}
		
		/// <summary>
		/// Bounding rect of one column, from the top-left of sub-reel 0 to the bottom-right of the
		/// last sub-reel. For example, if row 0 starts at y = 100 and the last row is at y = 300
		/// with h = 90, the height is 300 + 90 - 100 = 290.
		/// </summary>
		private PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
			PhantomPoint pUpperLeftReel                                                          = new PhantomPoint(GetRectForSubReel(iSetID, iReelID, 0).x,GetRectForSubReel(iSetID, iReelID, 0).y);
			PhantomPoint pLowerRightReel                                                         = new PhantomPoint(GetRectForSubReel(iSetID, iReelID, iNumberOfRows-1).x + GetRectForSubReel(iSetID, iReelID, iNumberOfRows-1).w,GetRectForSubReel(iSetID, iReelID, iNumberOfRows-1).y + GetRectForSubReel(iSetID, iReelID, iNumberOfRows-1).h);
			return new PhantomRect(pUpperLeftReel.x,pUpperLeftReel.y, (pLowerRightReel.x - pUpperLeftReel.x), (pLowerRightReel.y - pUpperLeftReel.y));
		}
		
		/// <summary>
		/// Bounding rect of the whole reel area, from the top-left of reel 0 to the bottom-right of
		/// the last reel. It is used for the GIG font clip, the popup clip and the black box size.
		/// </summary>
		private PhantomRect GetRectForAllReels(int iSetID)
		{
			PhantomPoint pUpperLeftAllReels                                                      = new PhantomPoint(GetRectForReel(iSetID, 0).x,GetRectForReel(iSetID, 0).y);
			PhantomPoint pLowerRightAllReels                                                     = new PhantomPoint(GetRectForReel(iSetID, iNumberOfReels-1).x + GetRectForReel(iSetID, iNumberOfReels-1).w, GetRectForReel(iSetID, iNumberOfReels-1).y + GetRectForReel(iSetID, iNumberOfReels-1).h);
			return new PhantomRect(pUpperLeftAllReels.x, pUpperLeftAllReels.y, (pLowerRightAllReels.x-pUpperLeftAllReels.x),(pLowerRightAllReels.y-pUpperLeftAllReels.y));
		}
		#endregion

		#region INIT REEL SETS
		/// <summary>
		/// Builds a new renderer on each call, adding the fire-box animation to the base payline
		/// and paybox drawables.
		/// </summary>
		private HydraPaylineRenderer GetPaylineRenderer()
		{
			HotShotProgressivePaylineRenderer pHotShotProgressivePaylineRenderer                 = new HotShotProgressivePaylineRenderer(assetMap_HydraBase.paylineDrawable,assetMap_HydraBase.payboxDrawable, assetMap_HSP.pAnim_FireBox);
			return pHotShotProgressivePaylineRenderer;
		}

		/// <summary>
		/// A sub-reel's landing delegate only passes its sub-reel ID, so each column gets its own
		/// wrapper that fixes the reel ID. A reel ID outside 0–4 returns null.
		/// </summary>
		public HydraSlotReel.DelegateHandleReelLandedEvent GetHandlerFunctionForStackedReel(int iReelID)
		{
			HydraSlotReel.DelegateHandleReelLandedEvent HandleReelLandedEvent_Function           = null;

			switch(iReelID)
			{
				case 0: 
					HandleReelLandedEvent_Function                                               = HandleReelLandedEventForFirstReel;
					break;
				case 1:
					HandleReelLandedEvent_Function                                               = HandleReelLandedEventForSecondReel;
					break;
				case 2:
					HandleReelLandedEvent_Function                                               = HandleReelLandedEventForThirdReel;
					break;
				case 3:
					HandleReelLandedEvent_Function                                               = HandleReelLandedEventForFourthReel;
					break;
				case 4:
					HandleReelLandedEvent_Function                                               = HandleReelLandedEventForFifthReel;
					break;
			}

			return HandleReelLandedEvent_Function;
		}

		private void PlayBlazingLandingSound(int iReelID)
		{
			// The hit sound is skipped for reels 0 and 1. It is indexed by reel ID, so
			// pSamples_Sevens_hit needs entries up to index 4.
			if (iReelID > 1)
			{
				assetMap_HSP.pSamples_Sevens_hit[iReelID].Play();
			}
		}

		/// <summary>
		/// True when any recorded symbol-0 hit lies on the given reel. It decides whether the
		/// column plays the hit sound when its last sub-reel lands.
		/// </summary>
		private bool ShouldPlayBlazingLandingSound(int iReelID)
		{
			for (int i = 0; i < pList_BlazingSlotSymbolPositions.Size(); i++)
			{
				int curReel                                                                      = pList_BlazingSlotSymbolPositions.At(i).reel;
				if (curReel == iReelID)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// True when a recorded symbol-0 hit matches both the reel and the row given. It decides
		/// which flame sprite starts.
		/// </summary>
		private bool ShouldPlayBlazingLandingAnimation(int iReelID, int iRowID)
		{
			for (int i = 0; i < pList_BlazingSlotSymbolPositions.Size(); i++)
			{
				int curReel                                                                      = pList_BlazingSlotSymbolPositions.At(i).reel;
				int curRow                                                                       = pList_BlazingSlotSymbolPositions.At(i).row;
				
				if ((curReel == iReelID) && (curRow == iRowID))
				{
					return true;
				}
			}
			
			return false;
		}

		// handlers for stacked reel events
		private void HandleReelLandedEventForStackedReels(int iSetID, int iReelID, int iSubReelID)
		{
			// Runs once per sub-reel stop. It plays flames and sounds, schedules the next column's
			// stop, triggers or defers the of-a-kind award, and counts landed feature symbols. Set
			// 0 is the only set, and the wrappers below always pass it.
			float fCurTime                                                                       = PhantomUtil.PhantomGetTimeMS();
			// The current reel's flame starts 50 after the previous reel's flame, so the fire
			// seems to travel across.
			float fFireLandingPause                                                              = 50f;
			// Converts the 0-based sub-reel ID to the symbol-image row used by every [reel][row]
			// array.
			int iSubReelIndex                                                                    = iSubReelID + 1; // need to add 1 because of the offscreen symbol

			// variable booleans
			HydraStackedReelsReelSet stackedReelSet                                              = pListReelSets.At(iSetID) as HydraStackedReelsReelSet;
			// The three position flags below let the handler act on specific sub-reel stops within
			// a column, and on the final column.
			bool bIsLastReel                                                                     = (iReelID == (iNumberOfReels-1));
			bool bIsLastSubReel                                                                  = (iSubReelID == (iNumberOfRows-1));
			bool bIsSecondToLastSubReel                                                          = (iSubReelID == (iNumberOfRows-2));
			// Reads iOfAKindCount as set by SetupOfAKindFeature. A run of three or more symbol 0s
			// turns on the landing flames.
			bool bShouldPlayBlazingFire                                                          = (iOfAKindCount > 2);

			// flame animation
			if (bShouldPlayBlazingFire && (iReelID > 0)) // only play fire anim when match is found
			{
				// Restarts the previous reel's flame on this row once its earlier actions finish.
				// The iReelID > 0 check keeps iReelID - 1 from being -1.
				if (pSprites_BlazingFireLanding[iReelID - 1][iSubReelIndex].ActionsComplete() && ShouldPlayBlazingLandingAnimation(iReelID - 1, iSubReelIndex))
				{
					if (!bInstaSpinsEnabled)
					{
						pSprites_BlazingFireLanding[iReelID - 1][iSubReelIndex].QueueFade(fCurTime, pSprites_BlazingFireLanding[iReelID - 1][iSubReelIndex].GetFadeLevel(), 1.0f, 0.0f);
						pSprites_BlazingFireLanding[iReelID - 1][iSubReelIndex].QueueStartAnimation(fCurTime);
					}
				}
				
				// Starts this reel's flame on the landed row if that position is one of the
				// recorded hits.
				if (ShouldPlayBlazingLandingAnimation(iReelID, iSubReelIndex))
				{
					if (!bInstaSpinsEnabled)
					{
						pSprites_BlazingFireLanding[iReelID][iSubReelIndex].QueueFade(fCurTime + fFireLandingPause, pSprites_BlazingFireLanding[iReelID][iSubReelIndex].GetFadeLevel(), 1.0f, 0.0f);
						pSprites_BlazingFireLanding[iReelID][iSubReelIndex].QueueStartAnimation(fCurTime + fFireLandingPause);
					}
				}
				
				// Ties the hit sound to the last sub-reel, so it plays at most once per column.
				if (ShouldPlayBlazingLandingSound(iReelID) && bIsLastSubReel)
				{
					PlayBlazingLandingSound(iReelID);
				}
			}
			
			// delaying the reel stop based on the 7's
			if (!bIsLastReel)
			{
				// Saves the normal delay so any anticipation change below lasts only for this one
				// StopReel call.
				fBaseStopDelay_Stored                                                            = fBaseStopDelay;

				// if one bfore end of reel and has two symbols, slow down the next reel with delay
				if ((GetTotalNumberOfFeatureSymbolsThroughReel(iSetID, iReelID + 1) > 1) && (GetTotalNumberOfFeatureSymbolsThroughReel(iSetID, iReelID + 1) < 3))
				{
					// Counts feature symbols on reels 0 through iReelID. Exactly two means the
					// next column is stopped with the longer delay. For example, one feature
					// symbol each on reels 0 and 1 gives a count of 2 when reel 1 lands, so reel 2
					// stops 1250 later.
					fBaseStopDelay                                                               = fAnticipationStopDelay;
											
					if (bIsLastSubReel && !bInstaSpinsEnabled)
					{
						// The wind-up sound is queued only on the last sub-reel, so it plays once
						// per anticipating column and not on every sub-reel.
						assetMap_HSP.pSample_wind_up_7sec.SetFadeOut(166.66667f);
						pSprite_SoundPlayer.QueuePlaySound(fCurTime, assetMap_HSP.pSample_wind_up_7sec, false);
					}
				}
				
				// The next column's stop is issued when this column's middle sub-reel lands, so
				// the columns overlap by one sub-reel stop.
				if (bIsSecondToLastSubReel) // this is to lag the two reels by one reel just in case the first encounters a wild row from the second
				{
					stackedReelSet.StopReel(iReelID + 1, fBaseStopDelay);
				}

				// Puts the normal delay back so anticipation does not leak into later columns.
				fBaseStopDelay                                                                   = fBaseStopDelay_Stored;
			}
			else // end of reel stuff
			{
				// Only the last sub-reel of the last column can trigger the award. With two or
				// fewer feature symbols there is no bonus, so it plays now. Otherwise it waits for
				// UpdateGIGBonus state 9, using the same more-than-two threshold as
				// AddPrePayBonusRoundsToQueue.
				if (bShouldPlayBlazingFire && bIsLastSubReel)
				{
					if (GetTotalNumberOfFeatureSymbols(stackedReelSet.GetReelSetID()) <= 2)
					{
						DoOfAKindFeature(fCurTime);
					}
					else
					{
						bShouldDoOfAKindFeatureAfterGIG                                          = true;
					}
				}
			}
															 
			// gig symbol landed sound                                                             
			if (ShouldPlayFeatureLandingSound(iSetID, iReelID, iSubReelIndex)) 
			{
				// Plays the per-reel feature landing sound, subject to the last-column rule in
				// ShouldPlayFeatureLandingSound.
				PlayFeatureLandingSound(iSetID, iReelID, iSubReelIndex);
			}

			// pause bonus symbol anticipation
			if ((GetNumberOfFeatureSymbolsOnReel(iSetID, iReelID) > 0) && IsFeatureSymbol(stackedReelSet.GetHydraSymbolImage(iReelID, iSubReelIndex).GetIndex()))
			{
				// Counted after the sound check, so ShouldPlayFeatureLandingSound sees only
				// earlier landings. The reel count check first skips the symbol lookup on columns
				// with no feature symbols.
				iNumberOfFeatureSymbolsLanded++;
			}
		}

		/// <summary>
		/// Every feature symbol plays on columns other than the last. On the last column it plays
		/// only if earlier landings plus the sub-reels still to land (this one included) exceed
		/// two. With 3 visible rows at row 3, (4 - 3) + 1 landed = 2, which is silent, while 2
		/// landed gives 3, which plays.
		/// </summary>
		private bool ShouldPlayFeatureLandingSound(int iSetID, int iReelID, int iRowID)
		{
			HydraReelSet hydraReelSet                                                            = pListReelSets.At(iSetID);
			bool bResult                                                                         = false;
			bool bIsLastReel                                                                     = (iReelID == (hydraReelSet.GetNumberOfReels()-1));
			
			if (!bIsLastReel || (bIsLastReel && (((hydraReelSet.GetNumberOfVisibleRowsForReel(iReelID) + 1) - iRowID) + iNumberOfFeatureSymbolsLanded > 2)))
			{
				if (IsFeatureSymbol(hydraReelSet.GetHydraSymbolImage(iReelID, iRowID).GetIndex()))
				{
					bResult = true;
				}
			}

			return bResult;
		}

		private void PlayFeatureLandingSound(int iSetID, int iReelID, int iRowID)
		{
			// Indexed by reel ID, so pSamples_scat needs an entry for each of the five reels. The
			// set and row arguments are not read.
			assetMap_HSP.pSamples_scat[iReelID].Play();
		}

		/// <summary>
		/// The five wrappers differ only in the reel ID they fix. They pass set 0 and the 0-based
		/// sub-reel ID on to the shared handler.
		/// </summary>
		private void HandleReelLandedEventForFirstReel(int iSubReelID)
		{
			HandleReelLandedEventForStackedReels(0, 0, iSubReelID);
		}

		private void HandleReelLandedEventForSecondReel(int iSubReelID)
		{
			HandleReelLandedEventForStackedReels(0, 1, iSubReelID);
		}

		private void HandleReelLandedEventForThirdReel(int iSubReelID)
		{
			HandleReelLandedEventForStackedReels(0, 2, iSubReelID);
		}

		private void HandleReelLandedEventForFourthReel(int iSubReelID)
		{
			HandleReelLandedEventForStackedReels(0, 3, iSubReelID);
		}

		private void HandleReelLandedEventForFifthReel(int iSubReelID)
		{
			HandleReelLandedEventForStackedReels(0, 4, iSubReelID);
		}

		/// <summary>
		/// Builds the stacked reel set. Each column is a HydraStackedSlotReel made of three
		/// single-row HydraSlotReels, and every sub-reel of a column uses that column's reel
		/// probability strip and landing wrapper.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			HydraStackedReelsReelSet pSet                                                        = new HydraStackedReelsReelSet();
			int iSetIterator                                                                     = 0;
			int iReelIterator                                                                    = 0;
															
			pSet.SetNumberOfReels(iNumberOfReels);
			// The set-level delegate is separate from the per-sub-reel wrappers attached in the
			// loop below, so the base landing handling still runs for the set.
			pSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pSet.SetReelSetID(iSetID);
			pSet.AttachPaylineShapes(paylines);
			pSet.AttachPaylineColors(paylineColors);
			pSet.SetBetPerLine(betPerLine);
			pSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pSet.SetMessageFont(assetMap_HSP.pFont_Meter);
			pSet.SetDashboardMessageRect(assetMap_HSP.cl_HSP.GetRect(6));
			pSet.SetMessageDrawWithinWidth(assetMap_HSP.cl_HSP.GetRect(6).w);
			pSet.SetUseCustomMessageColor(true, new PhantomColor(1f, 1f, 1f, 1f));
			pSet.SetShouldAnimateAllWinningSymbolsAtOnce(true); 

			// Create Reels
			for (iSetIterator = 0; iSetIterator < iNumberOfReels; iSetIterator++)
			{
				// reelProbs needs one strip per column. The column rect spans its three sub-reel
				// rects.
				HydraStackedSlotReel pStackedReel                                                = new HydraStackedSlotReel(iSetIterator, symbols, reelProbs[iSetIterator], iNumberOfRows, GetRectForReel(iSetID, iSetIterator));
				pStackedReel.SetNumberOfStackedReels(iNumberOfRows);

				for (iReelIterator= 0; iReelIterator < iNumberOfRows; iReelIterator++)
				{
					// Each sub-reel has one row and sits at its own sub-reel rect, so the column's
					// rows stop on their own.
					HydraSlotReel pReel                                                          = new HydraSlotReel(iReelIterator, symbols, reelProbs[iSetIterator], 1, GetRectForSubReel(iSetID, iSetIterator, iReelIterator), true);

					pReel.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForStackedReel(iSetIterator));
					// Bounce and wind-up are turned off, so sub-reels stop and start without those
					// effects between rows.
					pReel.bBounceDisabled                                                        = true;
					pReel.SetDoesReelWindUpBeforeSpinning(false);
					pReel.SetReelStopSound(assetMap_HSP.pSample_ReelStop);
					pReel.SetStandardNorvaTixSpeed(0.004f);
					pStackedReel.AttachSlotReel(iReelIterator, pReel);
				}

				// Called after all three sub-reels are attached, so the mapping covers every row.
				pStackedReel.SetMappingForAttachedReels();
				pSet.Add(pStackedReel);
				pSet.SetReelIsStacked(iSetIterator);
			}

			pSet.AttachPaylineRenderer(GetPaylineRenderer());
			pSet.AttachUnderlayTexture(assetMap_HSP.pTexture_ReelFrame);
			pSet.SetIsActive(true);
			pSet.SetIsVisible(true);
			pSet.SetDoBroadcastLineInfo(true);
			// Every setting on the set, including this stacked delay, is applied before Init runs.
			pSet.SetDelayBetweenStackedReels(fDelayBetweenStackedReels);

			// Setup the Wild Lines frame and perform any necessary tasks before starting to spin.
			pSet.Init();
			
			// Without the in-game dashboard there is nowhere to show the set's message text, so it
			// is turned off.
			if (!CONFIG_UsingInGameDashboard)
			{
				pSet.DisableMessageText();
			}

			// The handlers pass set ID 0 to pListReelSets.At, and most methods read At(0)
			// directly, so they expect this set at index 0 of the list.
			pListReelSets.Add(pSet);
		}

		protected override void InitReelSets()
		{
			// Builds the only reel set, ID 0, using the current bet per line, the twelve main
			// symbols, the payline config and the math model's reel probabilities for set 0.
			base.InitReelSets();

			// Line 7 Feature reel set
			InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), (mathModel as HotShotProgressiveMathModel).GetReelProbsForSet(0));
		}
		#endregion

		#region SPRITE INITS
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			// Free spins reuse the base reel plate.
			reelPlateDrawable = assetMap_HSP.pTexture_ReelPlate;
			freeSpinReelPlateDrawable = reelPlateDrawable;
		}
		
		/// <summary>
		/// Creates every per-reel and per-position sprite, the mini games and the award tables.
		/// Most of it is indexed [reel][row] with rows 0–3, matching the reel set's symbol-image
		/// rows.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			int iIterator                                                                        = 0;
			int iReelIterator                                                                    = 0;
			int iRowIterator                                                                     = 0;
			// Reel-stop table given to every mini game through SetReelStopRosettaStone. Its values
			// are read only by the mini game.
			int[] rosettaStoneSub                                                                = new int[]{31,30,28,27,25,24,22,21,19,18,16,15,13,12,10,9,7,6,4,3,1,0};

			// Outer arrays hold one entry per reel. The inner arrays created in the loop hold
			// iNumberOfRows+1 rows.
			pSprites_BlazingFireLanding                                                          = new PhantomSprite[iNumberOfReels][];
			gig_MiniReels                                                                        = new HotShotProgressiveGameInGame[iNumberOfReels][];
			pSprites_Popup                                                                       = new PhantomSprite[iNumberOfReels];
			pSprites_Progressive                                                                 = new PhantomSprite[iNumberOfReels];
			pSprites_MiniPayFont                                                                 = new PhantomArrayList<PhantomSprite>[iNumberOfReels];
			pSprites_ProgressiveFont                                                             = new PhantomSprite[iNumberOfReels];
			pSprites_PulseTimer                                                                  = new PhantomSprite[iNumberOfReels];
			pSprites_ProgressiveMiniPayFont                                                      = new PhantomSprite[iNumberOfReels];
			pSprites_ProgressiveMiniPayFontBkg                                                   = new PhantomSprite[iNumberOfReels];
			pSprites_WinningFire                                                                 = new PhantomSprite[iNumberOfReels][];
			pList_iJackpotTiles                                                                  = new PhantomArrayList<int>[iNumberOfReels][];
			lProgressiveAward                                                                    = new long[iNumberOfReels];
			lMiniPayAward                                                                        = new PhantomArrayList<long>[iNumberOfReels];

			for (iReelIterator=0; iReelIterator<iNumberOfReels; iReelIterator++)
			{
				// Starts fully visible. RenderGameLogoAndInfoBanners copies this sprite's fade
				// level onto the reel's progressive text every frame, so fading it blinks the
				// text.
				pSprites_PulseTimer[iReelIterator]                                               = new PhantomSprite();
				pSprites_PulseTimer[iReelIterator].SetFadeLevel(1f);
				// Rows+1 entries, so row 0 (offscreen) also gets a flame and a mini game, though
				// the update and draw loops only use rows 1–3.
				pSprites_BlazingFireLanding[iReelIterator]                                       = new PhantomSprite[iNumberOfRows+1];
				gig_MiniReels[iReelIterator]                                                     = new HotShotProgressiveGameInGame[iNumberOfRows+1];
				pList_iJackpotTiles[iReelIterator]                                               = new PhantomArrayList<int>[iNumberOfRows+1];
				lMiniPayAward[iReelIterator]                                                     = new PhantomArrayList<long>();
				pSprites_MiniPayFont[iReelIterator]                                              = new PhantomArrayList<PhantomSprite>();
										 
				for (iRowIterator=0; iRowIterator<iNumberOfRows+1; iRowIterator++)
				{
					pSprites_BlazingFireLanding[iReelIterator][iRowIterator]                     = new PhantomSprite();
					// Cloned per sprite so each flame keeps its own frame and can start and stop
					// on its own.
					pSprites_BlazingFireLanding[iReelIterator][iRowIterator].CreateFromAnimatingTileMap(assetMap_HSP.pAnim_SevenFlame.Clone());
					// Placed at the symbol midpoint of set 0 for the same [reel][row], so each
					// flame sits over its symbol.
					pSprites_BlazingFireLanding[iReelIterator][iRowIterator].SetMidPosition(GetSymbolMidPosition(0, iReelIterator, iRowIterator));
					pSprites_BlazingFireLanding[iReelIterator][iRowIterator].SetFadeLevel(CONST_ZERO);
					// gig stuff
					pList_iJackpotTiles[iReelIterator][iRowIterator]                             = new PhantomArrayList<int>();
					// One mini game per position, using its reel's tile map. Reel 1 gets the
					// diamond payline texture and every other reel the line payline, anchored at
					// the symbol midpoint.
					gig_MiniReels[iReelIterator][iRowIterator]                                   = new HotShotProgressiveGameInGame(assetMap_HSP.pTileMaps_GIGReels[iReelIterator],
                                                                                                                                    assetMap_HSP.pTexture_BonusWinMeter,
                                                                                                                                    ((iReelIterator == 1) ? assetMap_HSP.pTexture_DiamondPayline : assetMap_HSP.pTexture_LinePayline),
                                                                                                                                    assetMap_HSP.pFont_MeterNumber,
                                                                                                                                    GetSymbolMidPosition(0, iReelIterator, iRowIterator),
                                                                                                                                    mathModel);
					gig_MiniReels[iReelIterator][iRowIterator].SetWinMeterOffset(0f, assetMap_HSP.cl_HSP.GetRect(37).h);
				    gig_MiniReels[iReelIterator][iRowIterator].SetWinFontOffset(0f, assetMap_HSP.cl_HSP.GetRect(36).h);
					// The payline is lifted by the height of rect 35 on reel 1 and rect 34
					// elsewhere, matching the texture choice above.
					gig_MiniReels[iReelIterator][iRowIterator].SetPaylineOffset(0f, (iReelIterator == 1) ? (-assetMap_HSP.cl_HSP.GetRect(35).h) : (-assetMap_HSP.cl_HSP.GetRect(34).h));
					// Set IDs run 1–5, one per reel.
					gig_MiniReels[iReelIterator][iRowIterator].SetSetID(iReelIterator + 1);
					gig_MiniReels[iReelIterator][iRowIterator].SetSlotSymbolPosition(iReelIterator, iRowIterator);
					// Stays inactive until SetupGIGFeature marks it because a feature symbol
					// landed there.
					gig_MiniReels[iReelIterator][iRowIterator].SetWillBeActive(false);
					gig_MiniReels[iReelIterator][iRowIterator].SetStartTile(30);
					// Every mini game shares the same start tile and reel-stop table, so only its
					// tile map, payline texture and jackpot sample differ by reel.
					gig_MiniReels[iReelIterator][iRowIterator].SetReelStopRosettaStone(rosettaStoneSub);
					gig_MiniReels[iReelIterator][iRowIterator].SetBangupAndStingerSample(assetMap_HSP.pSamples_rollup[0], null);
					gig_MiniReels[iReelIterator][iRowIterator].SetReelStopSamples(assetMap_HSP.pSample_gig_stop, assetMap_HSP.pSamples_gig_ant);
					gig_MiniReels[iReelIterator][iRowIterator].SetSpinSample(assetMap_HSP.pSample_gig_norvatix);
					// The jackpot bell is picked per reel, so pSamples_progressive_winbell needs
					// five entries.
					gig_MiniReels[iReelIterator][iRowIterator].SetJackpotSample(assetMap_HSP.pSamples_progressive_winbell[iReelIterator]);
					gig_MiniReels[iReelIterator][iRowIterator].SetAnticipationSample(assetMap_HSP.pSample_wind_up_7sec);

				}

				pSprites_Popup[iReelIterator]                                                    = new PhantomSprite();
				// Per-reel popup, hidden until MoveBlackBox fades it in and slides it over the
				// reels.
				pSprites_Popup[iReelIterator].CreateFromPhantomTexture(assetMap_HSP.pTextures_MiniPay[iReelIterator]);
				pSprites_Popup[iReelIterator].SetFadeLevel(0f);
				
				pSprites_Progressive[iReelIterator]                                              = new PhantomSprite();
				pSprites_Progressive[iReelIterator].CreateFromPhantomTexture(assetMap_HSP.pTextures_ProgressiveMeter[iReelIterator]);
				// Progressive meters are visible from the start and stay visible.
				// RenderGameLogoAndInfoBanners draws them every frame.
				pSprites_Progressive[iReelIterator].SetFadeLevel(1f);

				pSprites_ProgressiveFont[iReelIterator]                                          = new PhantomSprite();
				pSprites_ProgressiveFont[iReelIterator].CreateFromText(string.Empty, assetMap_HSP.pFont_BonusMeter);
				// Coordinates run in reverse: reel 0 uses entry 32 and reel 4 uses entry 28.
				pSprites_ProgressiveFont[iReelIterator].SetMidPosition(assetMap_HSP.cl_HSP.GetMidPoint(32 - iReelIterator));
				pSprites_ProgressiveFont[iReelIterator].SetDrawWithinWidth(assetMap_HSP.cl_HSP.GetRect(32 - iReelIterator).w);
				pSprites_ProgressiveFont[iReelIterator].SetFadeLevel(1f);

				pSprites_ProgressiveMiniPayFont[iReelIterator]                                   = new PhantomSprite();
				pSprites_ProgressiveMiniPayFont[iReelIterator].CreateFromText(string.Empty, assetMap_HSP.pFont_BonusMeter);
				pSprites_ProgressiveMiniPayFont[iReelIterator].SetFadeLevel(0f);
				
				pSprites_ProgressiveMiniPayFontBkg[iReelIterator]                                = new PhantomSprite();
				// Reel 2 has its own background texture for the progressive mini-pay text. The
				// other reels share one.
				if (iReelIterator == 2)
				{
					pSprites_ProgressiveMiniPayFontBkg[iReelIterator].CreateFromPhantomTexture(assetMap_HSP.pTexture_DoubleProMeter);
				}
				else
				{
					pSprites_ProgressiveMiniPayFontBkg[iReelIterator].CreateFromPhantomTexture(assetMap_HSP.pTexture_ProgressiveMeter);
				}
				pSprites_ProgressiveMiniPayFontBkg[iReelIterator].SetFadeLevel(0f);

				// Two flames per reel at coordinate 101 + reel, started one after the other in
				// UpdateGIGBonus state 2.
				pSprites_WinningFire[iReelIterator]                                              = new PhantomSprite[2]; 
				for (iIterator = 0; iIterator < pSprites_WinningFire[iReelIterator].Length; iIterator++)
				{
					pSprites_WinningFire[iReelIterator][iIterator]                               = new PhantomSprite();
					pSprites_WinningFire[iReelIterator][iIterator].CreateFromAnimatingTileMap(assetMap_HSP.pAnim_WinningFire.Clone());
					pSprites_WinningFire[iReelIterator][iIterator].SetMidPosition(assetMap_HSP.cl_HSP.GetMidPoint(101 + iReelIterator));
					pSprites_WinningFire[iReelIterator][iIterator].SetFadeLevel(0f);
			   }
			}
			// Meters for reels 0–4 sit at coordinates 23–27.
			pSprites_Progressive[0].SetMidPosition(assetMap_HSP.cl_HSP.GetMidPoint(23));
			pSprites_Progressive[1].SetMidPosition(assetMap_HSP.cl_HSP.GetMidPoint(24));
			pSprites_Progressive[2].SetMidPosition(assetMap_HSP.cl_HSP.GetMidPoint(25));
			pSprites_Progressive[3].SetMidPosition(assetMap_HSP.cl_HSP.GetMidPoint(26));
			pSprites_Progressive[4].SetMidPosition(assetMap_HSP.cl_HSP.GetMidPoint(27));

			// setup font text for minipays
			lProgressiveAward[0]                                                                 = 10;
			// Progressive multipliers for reels 1–4 follow reel 0's value of 10. Each is
			// multiplied by the total bet when drawn, so reel 4 at a total bet of 40 pennies reads
			// 400000 pennies.
			lProgressiveAward[1]                                                                 = 50;
			lProgressiveAward[2]                                                                 = 100;
			lProgressiveAward[3]                                                                 = 1000;
			lProgressiveAward[4]                                                                 = 10000;

			// The number of entries per reel (6, 9, 8, 8, 8) sets how many text sprites are built.
			// With the bases in GetCoordIndexForMiniPayFonts they use coordinates 95–100, 86–94,
			// 78–85, 70–77 and 62–69, without overlap. Adding an entry shifts into the next reel's
			// range.
			lMiniPayAward[0].Add(10);
			lMiniPayAward[0].Add(5);
			lMiniPayAward[0].Add(2);
			lMiniPayAward[0].Add(4);
			lMiniPayAward[0].Add(3);
			lMiniPayAward[0].Add(1);
			
			lMiniPayAward[1].Add(25);
			lMiniPayAward[1].Add(15);
			lMiniPayAward[1].Add(10);
			lMiniPayAward[1].Add(5);
			lMiniPayAward[1].Add(5);
			lMiniPayAward[1].Add(4);
			lMiniPayAward[1].Add(3);
			lMiniPayAward[1].Add(2);
			lMiniPayAward[1].Add(1);
			
			lMiniPayAward[2].Add(25);
			lMiniPayAward[2].Add(20);
			lMiniPayAward[2].Add(15);
			lMiniPayAward[2].Add(3);
			lMiniPayAward[2].Add(10);
			lMiniPayAward[2].Add(5);
			lMiniPayAward[2].Add(2);
			lMiniPayAward[2].Add(1);
			
			lMiniPayAward[3].Add(20);
			lMiniPayAward[3].Add(15);
			lMiniPayAward[3].Add(10);
			lMiniPayAward[3].Add(3);
			lMiniPayAward[3].Add(5);
			lMiniPayAward[3].Add(4);
			lMiniPayAward[3].Add(2);
			lMiniPayAward[3].Add(1);
			
			lMiniPayAward[4].Add(25);
			lMiniPayAward[4].Add(15);
			lMiniPayAward[4].Add(10);
			lMiniPayAward[4].Add(5);
			lMiniPayAward[4].Add(3);
			lMiniPayAward[4].Add(2);
			lMiniPayAward[4].Add(1);
			lMiniPayAward[4].Add(1);
			
			// One hidden text sprite per mini-pay entry. Its text is empty until
			// RenderSymbolOverlayLayer fills it each frame.
			for (iReelIterator=0; iReelIterator<iNumberOfReels; iReelIterator++)
			{
				for (iIterator=0; iIterator<lMiniPayAward[iReelIterator].Size(); iIterator++)
				{
					PhantomSprite pNewSprite                                             = new PhantomSprite();
					pNewSprite.CreateFromText(string.Empty, assetMap_HSP.pFont_MiniPay);
					pNewSprite.SetFadeLevel(0f);
					
					pSprites_MiniPayFont[iReelIterator].Add(pNewSprite);
				}
			}
			
			// setup symbol jackpot tiles
			pList_iJackpotTiles[0][1].Add(24);
			
			// Tile lists are filled only at inner indices 0–2, so index 3 of each reel's array
			// stays empty.
			pList_iJackpotTiles[0][0].Add(18);
			pList_iJackpotTiles[0][0].Add(6);
			
			pList_iJackpotTiles[0][2].Add(18);
			
			pList_iJackpotTiles[4][1].Add(24);
			
			pList_iJackpotTiles[4][0].Add(24);
			
			pList_iJackpotTiles[4][2].Add(6);
			
			pList_iJackpotTiles[2][1].Add(15);
			
			pList_iJackpotTiles[2][0].Add(15);
			
			pList_iJackpotTiles[2][2].Add(18);
			
			pList_iJackpotTiles[3][1].Add(15);
			
			pList_iJackpotTiles[3][0].Add(15);
			
			pList_iJackpotTiles[3][2].Add(18);
			
			pList_iJackpotTiles[1][1].Add(25);
			
			pList_iJackpotTiles[1][0].Add(3);
			pList_iJackpotTiles[1][0].Add(15);
			pList_iJackpotTiles[1][0].Add(27);
			
			pList_iJackpotTiles[1][2].Add(9);
			pList_iJackpotTiles[1][2].Add(21);
			
			for (iReelIterator=0; iReelIterator<iNumberOfReels; iReelIterator++)
			{
				for (iRowIterator=0; iRowIterator<iNumberOfRows+1; iRowIterator++)
				{
					// Every row on a reel gets the same per-reel array of lists.
					gig_MiniReels[iReelIterator][iRowIterator].SetJackpotTiles(pList_iJackpotTiles[iReelIterator]);
				}
			}

			// Drawn at double scale and hidden. UpdateGIGBonus fades it in and out when a pass
			// ends with no win.
			pSprite_AnotherChance                                                                = new PhantomSprite();
			pSprite_AnotherChance.CreateFromTileMap(assetMap_HSP.pTileMap_AnotherChance);
			pSprite_AnotherChance.SetScale(2f);
			pSprite_AnotherChance.SetFadeLevel(0f);
			pSprite_AnotherChance.SetMidPosition(assetMap_HSP.cl_HSP.GetMidPoint(110));

			// Sized to the whole reel area but drawn once per sub-reel under that sub-reel's clip.
			// Its fade stays 0 until MoveBlackBox raises it to 0.85.
			pSprite_BlackBox                                                                     = new PhantomSprite();
			pSprite_BlackBox.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
			pSprite_BlackBox.SetDesiredDimensions(GetRectForAllReels(0).w, GetRectForAllReels(0).h);
			pSprite_BlackBox.SetFadeLevel(0f);
		}
		#endregion

		#region DASHBOARD
		protected override void InitDashboard()
		{
			base.InitDashboard();
			
			// These dashboard elements exist only with the in-game dashboard, matching the
			// message-text check in InitReelSet.
			if (CONFIG_UsingInGameDashboard)
			{
				// Coin in total - element 0
				pDashboard.ActivateDashElement(0, 0, assetMap_HSP.pTexture_Dash, assetMap_HSP.cl_HSP.GetMidPoint(1));
				
				// Help Button -  button 2
				pDashboard.ActivateButton(0, 2, assetMap_HSP.pTextures_HelpButton, assetMap_HSP.cl_HSP.GetRect(2), assetMap_HSP.cl_HSP.GetMidPoint(2));
				
				// Credits Meter - font 3
				pDashboard.ActivateMeter(0, 3, assetMap_HSP.pFont_MeterNumber, assetMap_HSP.cl_HSP.GetRect(4));

				// Bet per line - font 2
				pDashboard.ActivateMeter(0, 2, assetMap_HSP.pFont_MeterNumber, assetMap_HSP.cl_HSP.GetRect(3));
			}
		}
		#endregion

		#region PAYCHART AND CELEB
		public override void InitPaycharts()
		{
			int iIterator                                                                        = 0;
			
			m_pPaychartObject                                                                    = new HydraPaychart();
			// The paychart glass uses the reel plate's draw rect, so it covers the same area as
			// the reels.
			m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());
			
			// back button
			m_pPaychartObject.ActivateNavigationButton(0, assetMap_HSP.pTextures_BackButton, pList_HydraPaychartCoords.At(0), pList_HydraPaychartCoords.At(0).Center());
			
			// exit button
			m_pPaychartObject.ActivateNavigationButton(1, assetMap_HSP.pTextures_ExitButton, pList_HydraPaychartCoords.At(1), pList_HydraPaychartCoords.At(1).Center());
			
			// next button
			m_pPaychartObject.ActivateNavigationButton(2, assetMap_HSP.pTextures_NextButton, pList_HydraPaychartCoords.At(2), pList_HydraPaychartCoords.At(2).Center());
			
			// One page per help texture, in array order.
			for (iIterator=0; iIterator<assetMap_HSP.pTextures_HelpScreen.Length; iIterator++)
			{
				m_pPaychartObject.AddPaychartPage(assetMap_HSP.pTextures_HelpScreen[iIterator]);
			}

			// The paychart slides to or from coordinate rect 112 over 100.
			m_pPaychartObject.SetOffScreenDrawRectAndMoveDuration(assetMap_HSP.cl_HSP.GetRect(112), 100f);
		}
		
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			
			// win meter amounts
			float[] fWinMeter                                                                    = new float[]
			{
				300f, 450f, 900f, 1200f, 1500f, 2400f, 2800f, 3500f, 3700f, 5400f, 6800f, 9800f, 15500f, 22250, 28000f, 34000f, 39500f, 40650f
			};
			
			// The celebration manager is rebuilt here, and the eighteen meter values above are
			// passed as the second argument with null as the first.
			pSlotCelebrationManager                                                              = new HydraSlotCelebrations(m_bShowAsCash);
			pSlotCelebrationManager.InitBaseSamples(assetMap_HSP.pSamples_rollup,assetMap_HSP.pSamples_rollupSnap);
			pSlotCelebrationManager.SetWinAmountsAndCountupDurations(null, fWinMeter);
			
			if (CONFIG_UsingInGameDashboard)
			{
				// Win fonts are set up only with the in-game dashboard.
				pSlotCelebrationManager.InitWinFonts(assetMap_HSP.pFont_Win,null, assetMap_HSP.cl_HSP.GetRect(5), new PhantomRect());
			}
		}
		#endregion

		#region POST-INITS
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			// The picker covers every index of pSamples_rs, so it needs the asset map loaded and
			// the array non-empty.
			rwor_StoryBoardIndex                                                                 = new RandomWithoutRepeat(0, GetStoryboardArray().Length);
			// The line count stays at the 40 set in InitPreAssetVariables.
			bAllowLineChanging                                                                   = false;
		}

		/// <summary>
		/// Builds a forced spin for set 0 and adds the GIG cheat buttons. The outer stops array has
		/// six slots, and only slot 0 is filled.
		/// </summary>
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			int iSetIterator                                                                     = 0;
			int iReelIterator                                                                    = 0;
			int iSubReelIterator                                                                 = 0;
			HydraStackedReelsReelSet pReelSet                                                    = pListReelSets.At(iSetIterator) as HydraStackedReelsReelSet;
			HydraStackedSlotReel pStackedReel                                                    = null;
			int[][][] iReelStops                                                                 = new int[6][][];
			iReelStops[iSetIterator]                                                             = new int[pReelSet.GetNumberOfReels()][];

			for(iReelIterator = 0; iReelIterator < iReelStops[iSetIterator].Length; iReelIterator++)
			{
				pStackedReel                                                                     = pReelSet.GetReel(iReelIterator) as HydraStackedSlotReel;
				iReelStops[iSetIterator][iReelIterator]                                          = new int[pStackedReel.GetNumberOfStackedReels()];
				
				for(iSubReelIterator = 0; iSubReelIterator < iReelStops[iSetIterator][iReelIterator].Length; iSubReelIterator++)
				{
					if ((iSubReelIterator == 2))
					{
						// Row 2 of each column is forced to land feature symbol 7 + reel, 7
						// through 11. That puts five feature symbols on screen, more than the two
						// needed to queue the bonus.
						iReelStops[iSetIterator][iReelIterator][iSubReelIterator]                = pStackedReel.GetSubReel(iSubReelIterator).GetRandomReelStopForDesiredLandingSymbol(7 + iReelIterator);
					}
					else
					{
						// Rows 0 and 1 get a random base symbol. Random.Range with int arguments
						// excludes its upper bound, so the indices are 0–6 and are never feature
						// symbols.
						iReelStops[iSetIterator][iReelIterator][iSubReelIterator]                = pStackedReel.GetSubReel(iSubReelIterator).GetRandomReelStopForDesiredLandingSymbol(UnityEngine.Random.Range(0,7));
					}
				}
			}
			
			pCheatWindow.ActivateFreeSpinCheat(iReelStops);
			// Each button index is read right after its AddCustomCheat, so it must stay next to
			// the call that created the button.
			pCheatWindow.AddCustomCheat("Toggle GIG Enabled",new HydraPhantomButton.HandleButtonEvent(TriggerCheatToggleGIGEnabled), false);
			iCheatToggleGIGEnabledID                                                             = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor(iCheatToggleGIGEnabledID, bCheatToggleGIGEnabled);
			pCheatWindow.AddCustomCheat("Toggle GIG Cheating",new HydraPhantomButton.HandleButtonEvent(TriggerCheatToggleGIGCheating), true);
			iCheatToggleGIGCheatingEnabledID                                                     = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor(iCheatToggleGIGCheatingEnabledID, bCheatToggleGIGCheatingEnabled);
			// No index is stored for this button because its text color is never updated.
			pCheatWindow.AddCustomCheat("Spin GIG With Cheats",new HydraPhantomButton.HandleButtonEvent(TriggerCheatSpinGIGWithCheats), true);
			pCheatWindow.AddCustomCheat("Cheat First GIG Reel",new HydraPhantomButton.HandleButtonEvent(TriggerCheatGIGReelOne), true);
			iCheatToggleGIGReelOneEnabledID                                                      = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor(iCheatToggleGIGReelOneEnabledID, bCheatToggleGIGReelOneEnabled);
			pCheatWindow.AddCustomCheat("Cheat Second GIG Reel",new HydraPhantomButton.HandleButtonEvent(TriggerCheatGIGReelTwo), true);
			iCheatToggleGIGReelTwoEnabledID                                                      = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor(iCheatToggleGIGReelTwoEnabledID, bCheatToggleGIGReelTwoEnabled);
			pCheatWindow.AddCustomCheat("Cheat Third GIG Reel",new HydraPhantomButton.HandleButtonEvent(TriggerCheatGIGReelThree), true);
			iCheatToggleGIGReelThreeEnabledID                                                    = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor(iCheatToggleGIGReelThreeEnabledID, bCheatToggleGIGReelThreeEnabled);
		}

		/// <summary>
		/// Takes effect at the next AddPrePayBonusRoundsToQueue and does not affect a bonus already
		/// running.
		/// </summary>
		private void TriggerCheatToggleGIGEnabled(ButtonEvent pEventData)
		{
			bCheatToggleGIGEnabled                                                               = !bCheatToggleGIGEnabled;
			pCheatWindow.SetCheatTextColor(iCheatToggleGIGEnabledID, bCheatToggleGIGEnabled);
		}

		/// <summary>
		/// Acts only while cheat mode is on. It arms cheat reel stops on the current mini game,
		/// then calls the cheat-mode toggle, which turns cheat mode off and releases the state-5
		/// hold in UpdateGIGBonus. That toggle returns early if GIG is disabled.
		/// </summary>
		private void TriggerCheatSpinGIGWithCheats(ButtonEvent pEventData)
		{
			if (!bCheatToggleGIGCheatingEnabled)
			{
				return;
			}

			if (gig_Current != null)
			{
				gig_Current.SetUseCheatReelStops(true);
				TriggerCheatToggleGIGCheating(pEventData);
			}
		}

		/// <summary>
		/// Flips cheat mode, clears all three reel selections, recolors the buttons and sends the
		/// new mode to the current mini game and to every mini game in the grid, offscreen row
		/// included.
		/// </summary>
		private void TriggerCheatToggleGIGCheating(ButtonEvent pEventData)
		{
			if (!bCheatToggleGIGEnabled)
			{
				return;
			}

			int iReelIterator                                                                    = 0;
			int iRowIterator                                                                     = 0;

			bCheatToggleGIGCheatingEnabled                                                       = !bCheatToggleGIGCheatingEnabled;
			bCheatToggleGIGReelOneEnabled                                                        = false;
			bCheatToggleGIGReelTwoEnabled                                                        = false;
			bCheatToggleGIGReelThreeEnabled                                                      = false;

			pCheatWindow.SetCheatTextColor(iCheatToggleGIGReelOneEnabledID, bCheatToggleGIGReelOneEnabled);
			pCheatWindow.SetCheatTextColor(iCheatToggleGIGReelTwoEnabledID, bCheatToggleGIGReelTwoEnabled);
			pCheatWindow.SetCheatTextColor(iCheatToggleGIGReelThreeEnabledID, bCheatToggleGIGReelThreeEnabled);
			pCheatWindow.SetCheatTextColor(iCheatToggleGIGCheatingEnabledID, bCheatToggleGIGCheatingEnabled);

			if (gig_Current != null)
			{
				gig_Current.ToggleReelCheats(bCheatToggleGIGCheatingEnabled);
			}
			for (iReelIterator = 0; iReelIterator < iNumberOfReels; iReelIterator++)
			{
				for (iRowIterator = 0; iRowIterator < (iNumberOfRows+1); iRowIterator++)
				{
					gig_MiniReels[iReelIterator][iRowIterator].ToggleReelCheats(bCheatToggleGIGCheatingEnabled);
				}
			}
		}

		/// <summary>
		/// Needs cheat mode on, bonus 1 running and this reel not already selected. A second press
		/// returns early, so a selection is only cleared by picking another reel or toggling cheat
		/// mode.
		/// </summary>
		private void TriggerCheatGIGReelOne(ButtonEvent pEventData)
		{
			if (!bCheatToggleGIGCheatingEnabled || bCheatToggleGIGReelOneEnabled || (GetCurrentBonusID() != 1))
			{
				return;
			}

			if (gig_Current != null)
			{
				// Selects cheat reel 0 of the current mini game, if any, and makes this selection
				// the only one.
				gig_Current.ActivateCheatReel(0);
			}
			bCheatToggleGIGReelOneEnabled                                                        = !bCheatToggleGIGReelOneEnabled;
			bCheatToggleGIGReelTwoEnabled                                                        = false;
			bCheatToggleGIGReelThreeEnabled                                                      = false;

			pCheatWindow.SetCheatTextColor(iCheatToggleGIGReelOneEnabledID, bCheatToggleGIGReelOneEnabled);
			pCheatWindow.SetCheatTextColor(iCheatToggleGIGReelTwoEnabledID, bCheatToggleGIGReelTwoEnabled);
			pCheatWindow.SetCheatTextColor(iCheatToggleGIGReelThreeEnabledID, bCheatToggleGIGReelThreeEnabled);
		}

		/// <summary>
		/// Same as TriggerCheatGIGReelOne, for cheat reel 1.
		/// </summary>
		private void TriggerCheatGIGReelTwo(ButtonEvent pEventData)
		{
			if (!bCheatToggleGIGCheatingEnabled || bCheatToggleGIGReelTwoEnabled || (GetCurrentBonusID() != 1))
			{
				return;
			}

			if (gig_Current != null)
			{
				gig_Current.ActivateCheatReel(1);
			}
			bCheatToggleGIGReelOneEnabled                                                        = false;
			bCheatToggleGIGReelTwoEnabled                                                        = !bCheatToggleGIGReelTwoEnabled;
			bCheatToggleGIGReelThreeEnabled                                                      = false;

			pCheatWindow.SetCheatTextColor(iCheatToggleGIGReelOneEnabledID, bCheatToggleGIGReelOneEnabled);
			pCheatWindow.SetCheatTextColor(iCheatToggleGIGReelTwoEnabledID, bCheatToggleGIGReelTwoEnabled);
			pCheatWindow.SetCheatTextColor(iCheatToggleGIGReelThreeEnabledID, bCheatToggleGIGReelThreeEnabled);
		}

		/// <summary>
		/// Same as TriggerCheatGIGReelOne, for cheat reel 2.
		/// </summary>
		private void TriggerCheatGIGReelThree(ButtonEvent pEventData)
		{
			if (!bCheatToggleGIGCheatingEnabled || bCheatToggleGIGReelThreeEnabled || (GetCurrentBonusID() != 1))
			{
				return;
			}

			if (gig_Current != null)
			{
				gig_Current.ActivateCheatReel(2);
			}
			bCheatToggleGIGReelOneEnabled                                                        = false;
			bCheatToggleGIGReelTwoEnabled                                                        = false;
			bCheatToggleGIGReelThreeEnabled                                                      = !bCheatToggleGIGReelThreeEnabled;

			pCheatWindow.SetCheatTextColor(iCheatToggleGIGReelOneEnabledID, bCheatToggleGIGReelOneEnabled);
			pCheatWindow.SetCheatTextColor(iCheatToggleGIGReelTwoEnabledID, bCheatToggleGIGReelTwoEnabled);
			pCheatWindow.SetCheatTextColor(iCheatToggleGIGReelThreeEnabledID, bCheatToggleGIGReelThreeEnabled);
		}

		public override void HandleCheatInput()
		{
			base.HandleCheatInput();

			// Cheat key input reaches a mini game only while one is current.
			if (gig_Current != null)
			{
				gig_Current.HandleCheatInput();
			}
		}
		#endregion

		#region MAIN UPDATES
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			// Of-a-kind state and every mini game are reset before each spin, so old positions and
			// cursors do not carry over.
			ResetOfAKindFeature();
			ResetGIGFeature();
		}

		protected override void PostSpinCleanup()
		{
			base.PostSpinCleanup();
			// Clears the landed-feature count and fades the wind-up sound after the spin.
			ResetGIGAnticipation();
		}

		public override void SetupPostSpinVariables()
		{
			base.SetupPostSpinVariables();
			// Works out the of-a-kind run once the spin result is known.
			SetupOfAKindFeature();
		}

		// Order-critical update
		public override void RenderSymbolOverlayLayer()
		{
			// Draws in three passes: flames, mini games and the black box per position, then
			// popups and pay text, then the active mini game with its symbol on top. Changing the
			// order would hide the active position under the black box.
			base.RenderSymbolOverlayLayer();

			HydraReelSet pLine7FeatureHydraReelSet                                               = pListReelSets.At(0);
			HydraSymbol pHydraSymbol                                                             = null;
			int iReelIterator                                                                    = 0;
			int iRowIterator                                                                     = 0;
			int iMiniPayIterator                                                                 = 0;
			
			// The timers that pace UpdateGIGBonus and the queued sounds advance only through these
			// Update calls.
			pSprite_DummyTimer.Update();
			pSprite_SoundPlayer.Update();

			// Draw BlackBox first, and make sure sprites are there
			for (iReelIterator = 0; iReelIterator < pLine7FeatureHydraReelSet.GetNumberOfReels(); iReelIterator++)
			{
				// Rows start at 1, which skips the offscreen row 0.
				for (iRowIterator = 1; iRowIterator < pLine7FeatureHydraReelSet.GetNumberOfVisibleRowsForReel(iReelIterator) + 1; iRowIterator++)
				{
					pSprites_BlazingFireLanding[iReelIterator][iRowIterator].Update();
					pSprites_BlazingFireLanding[iReelIterator][iRowIterator].Draw();
					gig_MiniReels[iReelIterator][iRowIterator].Update(m_iBetPerLine);
					gig_MiniReels[iReelIterator][iRowIterator].Draw();
					// Sub-reel IDs are 0-based, so row - 1 picks the clip for this position. The
					// black box therefore only draws inside sub-reel areas.
					DrawUtils.SetClipRect(GetRectForSubReel(pLine7FeatureHydraReelSet.GetReelSetID(), iReelIterator, iRowIterator-1));
					pSprite_BlackBox.Update();
					pSprite_BlackBox.Draw();
					DrawUtils.UnSetClipRect();
				}
			}

			// Popups are clipped to the whole reel area, and pay text to the GIG font clip.
			for (iReelIterator = 0; iReelIterator < pLine7FeatureHydraReelSet.GetNumberOfReels(); iReelIterator++)
			{
				DrawUtils.SetClipRect(GetRectForAllReels(0));
				pSprites_Popup[iReelIterator].Update();
				pSprites_Popup[iReelIterator].Draw();
				DrawUtils.UnSetClipRect();

				// clip for text
				DrawUtils.SetClipRect(pRect_GIGFontClip);
				
				pSprites_ProgressiveMiniPayFontBkg[iReelIterator].Update();
				pSprites_ProgressiveMiniPayFontBkg[iReelIterator].Draw();
				for (iMiniPayIterator = 0; iMiniPayIterator < pSprites_MiniPayFont[iReelIterator].Size(); iMiniPayIterator++)
				{
					// Rebuilt each frame as multiplier times total bet in pennies, so it follows
					// bet changes. For example, entry 25 on reel 1 at a total bet of 80 shows 2000
					// pennies.
					pSprites_MiniPayFont[iReelIterator].At(iMiniPayIterator).SetText(HydraUtil.GetMoneyStringFromPennies(lMiniPayAward[iReelIterator].At(iMiniPayIterator)*GetTotalBetAmount(true), true, (m_iBetPerLine>=100), true));
					pSprites_MiniPayFont[iReelIterator].At(iMiniPayIterator).Update();
					pSprites_MiniPayFont[iReelIterator].At(iMiniPayIterator).Draw();
				}
				pSprites_ProgressiveMiniPayFont[iReelIterator].SetText(HydraUtil.GetMoneyStringFromPennies(lProgressiveAward[iReelIterator]*GetTotalBetAmount(true), true, m_iBetPerLine >= 100, true));
				pSprites_ProgressiveMiniPayFont[iReelIterator].Update();
				pSprites_ProgressiveMiniPayFont[iReelIterator].Draw();
				
				DrawUtils.UnSetClipRect();
			}
			
			// Draw the second layer with the fire/payline and payouts
			for (iReelIterator = 0; iReelIterator < pLine7FeatureHydraReelSet.GetNumberOfReels(); iReelIterator++)
			{
				// Active mini games are drawn again over the black box with their symbol, so the
				// position being played shows through the dimmed reels. An active mini game is
				// therefore updated twice per frame.
				for (iRowIterator = 1; iRowIterator < pLine7FeatureHydraReelSet.GetNumberOfVisibleRowsForReel(iReelIterator) + 1; iRowIterator++)
				{
					if (gig_MiniReels[iReelIterator][iRowIterator].GetIsActive())
					{
						pHydraSymbol                                                             = pLine7FeatureHydraReelSet.GetHydraSymbolImage(iReelIterator, iRowIterator);
						pHydraSymbol.Draw(null);
						gig_MiniReels[iReelIterator][iRowIterator].Update(m_iBetPerLine);
						gig_MiniReels[iReelIterator][iRowIterator].Draw();
					}
				}
			}

			// Drawn last so the another-chance banner sits above everything else in this layer.
			pSprite_AnotherChance.Update();
			pSprite_AnotherChance.Draw();
		}

		public override void RenderBonusRound()
		{
			// Game layers are drawn before the base bonus rendering, so the reels stay visible
			// under the bonus.
			RenderGameLayers();
			base.RenderBonusRound();
		}

		public override void RenderPaylineOverlayLayer()
		{
			base.RenderPaylineOverlayLayer();

			// The animated meter is drawn last, over the static meter and the amount text.
			pSprite_OfAKind.Update();
			pSprite_OfAKind.Draw();
			pSprite_OfAKindMeterStatic.Update();
			pSprite_OfAKindMeterStatic.Draw();
			pSprite_OfAKindFont.Update();
			pSprite_OfAKindFont.Draw();
			pSprite_OfAKindMeterAnim.Update();
			pSprite_OfAKindMeterAnim.Draw();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();

			HydraReelSet pLine7FeatureHydraReelSet                                               = pListReelSets.At(0);
			float fCurTime                                                                       = PhantomUtil.PhantomGetTimeMS();
			int iReelIterator                                                                    = 0;

			// progressive meters
			for (iReelIterator = 0; iReelIterator < pLine7FeatureHydraReelSet.GetNumberOfReels(); iReelIterator++)
			{
				pSprites_PulseTimer[iReelIterator].Update();
				// While a reel is flagged and its timer is idle, queues a fade up, a fade down 500
				// later and a wait 500 after that. Each time the queue empties the cycle restarts,
				// and the text copies this fade below.
				if (bShouldPulseJackpotFont[iReelIterator] && (!bInstaSpinsEnabled))
				{
					if (pSprites_PulseTimer[iReelIterator].ActionsComplete())
					{
						pSprites_PulseTimer[iReelIterator].QueueFade(fCurTime, 0.0f, 1.0f, 1.0f);
						fCurTime                                                               += 500; 
						pSprites_PulseTimer[iReelIterator].QueueFade(fCurTime, 1.0f, 0.0f, 1.0f);
						fCurTime                                                               += 500;
						pSprites_PulseTimer[iReelIterator].QueueDummyAction(fCurTime, 1.0f);
					}
				}
				// Meters are clipped to the reel plate's draw rect.
				DrawUtils.SetClipRect(GetReelPlateDrawRect());
				pSprites_Progressive[iReelIterator].Update();
				pSprites_Progressive[iReelIterator].Draw();
				DrawUtils.UnSetClipRect();
				for (int iFireIterator = 0; iFireIterator < pSprites_WinningFire[iReelIterator].Length; iFireIterator++)
				{
					pSprites_WinningFire[iReelIterator][iFireIterator].Update();
					pSprites_WinningFire[iReelIterator][iFireIterator].Draw();
				}
				
				// Recomputed each frame as multiplier times total bet, so the meters follow bet
				// changes.
				pSprites_ProgressiveFont[iReelIterator].SetText(HydraUtil.GetMoneyStringFromPennies(lProgressiveAward[iReelIterator]*GetTotalBetAmount(true), true, m_iBetPerLine >= 100, true));
				pSprites_ProgressiveFont[iReelIterator].SetFadeLevel(pSprites_PulseTimer[iReelIterator].GetFadeLevel());
				pSprites_ProgressiveFont[iReelIterator].Update();
				pSprites_ProgressiveFont[iReelIterator].Draw();
			}
		}

		// storyboard sounds
		public override void StartStoryboardMusic(float fFadeInTime)
		{
			// The sample is picked before the base call, which presumably starts
			// m_pSampleStoryBoardMusic.
			m_pSampleStoryBoardMusic                                                             = GetStoryboardArray()[rwor_StoryBoardIndex.GetNextIndex()];
			base.StartStoryboardMusic(fFadeInTime);
		}
		
		public override void StopStoryboardMusic(float fFadeOutTime)
		{
			// Only fades out a sample that is playing. The base method is not called.
			if((m_pSampleStoryBoardMusic != null) && m_pSampleStoryBoardMusic.IsPlaying())
			{
				m_pSampleStoryBoardMusic.SetFadeOut(fFadeOutTime);
			}
		}

		private PhantomSample[] GetStoryboardArray()
		{
			return assetMap_HSP.pSamples_rs;
		}

		// of a kind feature functions
		private void SetupOfAKindFeature()
		{
			// For each dummy winning line, counts the leading symbol-0 run, stopping at the first
			// other symbol or at winningSymbolCount, and records each hit. It keeps the longest
			// run and that line's credits. Because the test is >=, a later line with an equal run
			// replaces an earlier one.
			int iReelSetID                                                                       = 0;
			HydraReelSet pReelSet                                                                = pListReelSets.At(iReelSetID);
			PhantomArrayList<WinningLineInfo> winningLines                                       = pReelSet.GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);
			PhantomArrayList<HydraSymbol> symbolsInPayline                                       = null;
			WinningLineInfo pLineInfo                                                            = null;
			HydraSymbol curSymbol                                                                = null;
			int[][] iPaylineArray                                                                = pPaylineConfigData.GetPaylineShapes();
			int i, j;
			
			int iSevenIndex                                                                      = 0;
			int iSymbolMatchCount                                                                = 0;
			int iReelPositon                                                                     = -1;

			for (i = 0; i < winningLines.Size(); i++)
			{
				iSymbolMatchCount                                                                = 0;
				pLineInfo                                                                        = winningLines.At(i);
				symbolsInPayline                                                                 = pLineInfo.GetSymbolsInPayline();
				
				for (j = 0; j < pLineInfo.winningSymbolCount; j++)
				{
					curSymbol                                                                    = symbolsInPayline.At(j);
					if (curSymbol.GetIndex() == iSevenIndex)
					{
						iSymbolMatchCount++;
						// The payline shape gives the row used at line position j, and the
						// position is stored as (reel j, that row).
						iReelPositon                                                             = iPaylineArray[pLineInfo.paylineIndex][j];
						pList_BlazingSlotSymbolPositions.Add(new SlotSymbolPosition(j, iReelPositon));	// Blazing Symbol Position
					}
					else
					{
						break;
					}
				}
				
				if (iSymbolMatchCount >= iOfAKindCount)
				{
					lOfAKindWinAmount                                                            = pLineInfo.creditsWon;
					iOfAKindCount                                                                = iSymbolMatchCount;	// Mult Matched
				}
			}
		}

		private void ResetOfAKindFeature()
		{
			float fCurTime                                                                       = PhantomUtil.PhantomGetTimeMS();
			int iReelIterator                                                                    = 0;
			int iRowIterator                                                                     = 0;

			// Clears recorded hits, queued award actions and flame states so nothing from the last
			// spin replays.
			pList_BlazingSlotSymbolPositions.Clear();
			pSprite_OfAKind.ClearActionsQueue();
			pSprite_OfAKindMeterStatic.ClearActionsQueue();
			pSprite_OfAKindMeterAnim.ClearActionsQueue();
			pSprite_OfAKindFont.ClearActionsQueue();
			pSprite_OfAKind.SetFadeLevel(0.0f);
			pSprite_OfAKindMeterStatic.SetFadeLevel(0.0f);
			pSprite_OfAKindMeterAnim.SetFadeLevel(0.0f);
			pSprite_OfAKindFont.SetFadeLevel(0.0f);
			
			for (iReelIterator = 0; iReelIterator < iNumberOfReels; iReelIterator++)
			{
				for (iRowIterator = 1; iRowIterator < iNumberOfRows + 1; iRowIterator++)
				{
					pSprites_BlazingFireLanding[iReelIterator][iRowIterator].ClearActionsQueue();
					// Each flame gets a stop, and its fade is set to 0 at once.
					pSprites_BlazingFireLanding[iReelIterator][iRowIterator].QueueStopAnimation(fCurTime);
					pSprites_BlazingFireLanding[iReelIterator][iRowIterator].SetFadeLevel(0.0f);
				}
			}
			
			// Zeroes the count so SetupOfAKindFeature's >= comparison starts fresh.
			iOfAKindCount                                                                        = 0;
			lOfAKindWinAmount                                                                    = 0;
			bShouldDoOfAKindFeatureAfterGIG                                                      = false;
		}

		/// <summary>
		/// Rebuilds the four award sprites and queues the explosion, meter, text and fade-out
		/// sequence starting at fTime. Callers only call it when iOfAKindCount is above 2.
		/// </summary>
		private void DoOfAKindFeature(float fTime)
		{
			int iImageArrayIndex                                                                 = -1;
			int iReelIterator                                                                    = 0;
			int iRowIterator                                                                     = 0;
			
			pSprite_OfAKind                                                                      = new PhantomSprite();
			pSprite_OfAKindMeterStatic                                                           = new PhantomSprite();
			pSprite_OfAKindMeterAnim                                                             = new PhantomSprite();
			pSprite_OfAKindFont                                                                  = new PhantomSprite();
			
			// Runs of 3, 4 and 5 select images 0, 1 and 2. Any other count leaves the index at -1.
			switch (iOfAKindCount)
			{
				case 3:	// 3 of a kind
					iImageArrayIndex                                                             = 0;
					break;
				case 4:	// 4 of a kind
					iImageArrayIndex                                                             = 1;
					break;
				case 5:	// 5 of a kind
					iImageArrayIndex                                                             = 2;
					break;
			}
			
			pSprite_OfAKindMeterStatic.CreateFromPhantomTexture(assetMap_HSP.pTextures_LevelMeter[iImageArrayIndex]);
			pSprite_OfAKindMeterAnim.CreateFromTileMap(assetMap_HSP.pTileMaps_LevelMeter[iImageArrayIndex]);
			pSprite_OfAKind.CreateFromTileMap(assetMap_HSP.pTileMaps_SevenAward[iImageArrayIndex]);
			pSprite_OfAKindFont.CreateFromText(HydraUtil.GetMoneyStringFromPennies(lOfAKindWinAmount, true, (m_iBetPerLine >= 100L), true), assetMap_HSP.pFont_Tally);
			
			// Durations are 62.5 per tile. For example, a 40-tile award gives 2500, and a 30-tile
			// meter gives 1875, so the text fades in at 625.
			float fAnimDuration_OfAKind                                                          = 62.5f * pSprite_OfAKind.GetNumberOfTiles();
			float fAnimDuration_OfAKindMeter                                                     = 62.5f * pSprite_OfAKindMeterAnim.GetNumberOfTiles();
			float fAnimTime_OfAKindFontBegin                                                     = fAnimDuration_OfAKindMeter/3;
			float fAnimTime_OfAKindSoundExplodeAward                                             = 2687.5f;
			
			pSprite_OfAKind.SetScale(2f);
			pSprite_OfAKindMeterAnim.SetScale(2f);
			
			pSprite_OfAKindMeterStatic.SetFadeLevel(0f);
			pSprite_OfAKindFont.SetFadeLevel(0f);
			
			pSprite_OfAKindMeterStatic.SetMidPosition(assetMap_HSP.cl_HSP.GetMidPoint(106));
			pSprite_OfAKindMeterAnim.SetMidPosition(assetMap_HSP.cl_HSP.GetMidPoint(109));
			pSprite_OfAKind.SetMidPosition(assetMap_HSP.cl_HSP.GetMidPoint(108));
			pSprite_OfAKindFont.SetMidPosition(assetMap_HSP.cl_HSP.GetMidPoint(107));
			pSprite_OfAKindFont.SetDrawWithinWidth(assetMap_HSP.cl_HSP.GetRect(107).w);

			// With insta-spins nothing is queued, so the award does not play.
			if (!bInstaSpinsEnabled)
			{
				pSprite_OfAKindMeterAnim.QueuePlaySound(fTime, assetMap_HSP.pSample_explosion);
				pSprite_OfAKindMeterAnim.QueueTileMapAnimation(fTime, 0, (pSprite_OfAKindMeterAnim.GetNumberOfTiles() - 1), CONST_16);
				pSprite_OfAKind.QueueTileMapAnimation(fTime, 0, (pSprite_OfAKind.GetNumberOfTiles() - 1), CONST_16);
				
				pSprite_OfAKindMeterStatic.QueueFade(fTime + fAnimTime_OfAKindFontBegin, pSprite_OfAKindMeterStatic.GetFadeLevel(), 1.0f, 0.0f);
				pSprite_OfAKindFont.QueueFade(fTime + fAnimTime_OfAKindFontBegin, pSprite_OfAKindFont.GetFadeLevel(), 1.0f, 0.0f);
				
				pSprite_OfAKindMeterAnim.QueueFade(fTime + fAnimDuration_OfAKindMeter, pSprite_OfAKindMeterAnim.GetFadeLevel(), 0.0f, 0.0f);
				
				// The award explosion sound plays at a fixed 2687.5 after the start, however long
				// the animations are.
				pSprite_OfAKind.QueuePlaySound(fTime + fAnimTime_OfAKindSoundExplodeAward, assetMap_HSP.pSample_explosion_sfx);
				
				// Once the award animation ends, the award, static meter and text fade out and all
				// flames stop at that time.
				fTime                                                                            += fAnimDuration_OfAKind;
				
				pSprite_OfAKind.QueueFade(fTime, pSprite_OfAKind.GetFadeLevel(), 0f, 0f);
				
				pSprite_OfAKindMeterStatic.QueueFade(fTime, pSprite_OfAKindMeterStatic.GetFadeLevel(), 0f, 0f);
				
				pSprite_OfAKindFont.QueueFade(fTime, pSprite_OfAKindFont.GetFadeLevel(), 0f, 0f);

				// stop blazing flames
				for (iReelIterator = 0; iReelIterator < iNumberOfReels; iReelIterator++)
				{
					for (iRowIterator = 1; iRowIterator < iNumberOfRows + 1; iRowIterator++)
					{
						pSprites_BlazingFireLanding[iReelIterator][iRowIterator].QueueStopAnimation(fTime);
						pSprites_BlazingFireLanding[iReelIterator][iRowIterator].QueueFade(fTime, pSprites_BlazingFireLanding[iReelIterator][iRowIterator].GetFadeLevel(), 0f, 0f);
					}
				}
			}
		}

		// gig feature functions
		private delegate bool DelegateIsSpecificSymbol(int iSymbolType);

		/// <summary>
		/// Symbol indices 7–11 count as feature symbols. The anticipation, the landing sound, the
		/// bonus trigger and the mini game marking all use this test.
		/// </summary>
		private bool IsFeatureSymbol(int iSymbolType)
		{
			if ((iSymbolType == 7) ||
			    (iSymbolType == 8) ||
			    (iSymbolType == 9) ||
			    (iSymbolType == 10) ||
			    (iSymbolType == 11))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Counts feature symbols in rows 1 through visible rows of one reel, leaving out the
		/// offscreen row.
		/// </summary>
		private int GetNumberOfFeatureSymbolsOnReel(int iSetID, int iReelID)
		{
			HydraReelSet pReelSet                                                                = pListReelSets.At(iSetID);
			int iTotal                                                                           = 0;
			int iRowIterator                                                                     = 1;
			
			for (iRowIterator=1; iRowIterator<pReelSet.GetNumberOfVisibleRowsForReel(iReelID)+1; iRowIterator++)
			{
				if (IsFeatureSymbol(pReelSet.GetHydraSymbolImage(iReelID, iRowIterator).GetIndex()))
				{
					iTotal++;
				}
			}
			
			return iTotal;
		}

		/// <summary>
		/// iLastReel is exclusive. For example, 2 sums reels 0 and 1.
		/// </summary>
		private int GetTotalNumberOfFeatureSymbolsThroughReel(int iSetID, int iLastReel)
		{
			int iTotalFeatureSymbols                                                             = 0;
			int iReelIterator                                                                    = 0;
			
			for (iReelIterator = 0;iReelIterator<iLastReel;iReelIterator++)
			{
				iTotalFeatureSymbols                                                             += GetNumberOfFeatureSymbolsOnReel(iSetID, iReelIterator);
			}
			
			return iTotalFeatureSymbols;
		}

		/// <summary>
		/// Sums every reel of the set. This is the total checked against the more-than-two bonus
		/// threshold.
		/// </summary>
		private int GetTotalNumberOfFeatureSymbols(int iSetID)
		{
			HydraReelSet pReelSet                                                                = pListReelSets.At(iSetID);
			int iTotalFeatureSymbols                                                             = 0;
			
			iTotalFeatureSymbols                                                                 += GetTotalNumberOfFeatureSymbolsThroughReel(iSetID, pReelSet.GetNumberOfReels());
			
			return iTotalFeatureSymbols;
		}

		private void AddGIGFeatureToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Builds queue entry ID 1, the ID that InitBonusTriggered, InitBonus and UpdateBonus
			// switch on.
			BonusInformation pBonusInfo                                                          = new BonusInformation();
			
			// Fill out information for bonus queue item
			pBonusInfo.bHideHUDItems                                                             = false;
			pBonusInfo.bNeedsToShowPaylineInfo                                                   = true;
			pBonusInfo.bNeedToShowTriggeredText                                                  = true;
			pBonusInfo.eTaskType                                                                 = BonusRoundTasks.BONUS;
			pBonusInfo.iUniqueID                                                                 = 1;
			// The triggered text shows for 1250, or 10 under insta-spins.
			pBonusInfo.fTimeToShowTriggered                                                      = (bInstaSpinsEnabled) ? 10f : 1250f;
			pBonusInfo.fTimeToTransitionOutOf                                                    = 0f;
			pBonusInfo.m_bUsePayoutTaskQueue                                                     = false;
			// Setup win line params
			pBonusInfo. line.winningLineType                                                     = WinningLineTypes.SPECIFIC_SYMBOLS;
			
			// Fills the entry's line with every feature symbol position, so the trigger highlights
			// them.
			SetWinningLinesForFeature(pBonusInfo, 0, IsFeatureSymbol);
			
			AddBonusToQueue(pBonusInfo, theQueue);
		}
		
		/// <summary>
		/// Gathers each visible symbol that passes IsSpecificSymbol into one SPECIFIC_SYMBOLS line
		/// without payboxes. The line is added to the reel set only when the bonus shows payline
		/// info, and it always becomes pBonusInfo.line.
		/// </summary>
		private void SetWinningLinesForFeature(BonusInformation pBonusInfo, int iSetID, DelegateIsSpecificSymbol IsSpecificSymbol)
		{
			PhantomArrayList<HydraSymbol> pSymbolList                                            = new PhantomArrayList<HydraSymbol>();
			HydraSymbol pSymbol                                                                  = null;
			HydraReelSet pReelSet                                                                = pListReelSets.At(iSetID);
			int iReelIterator;
			int iRowIterator;
			
			WinningLineInfo pLineInfo                                                            = new WinningLineInfo();
			pLineInfo.winningLineType                                                            = WinningLineTypes.SPECIFIC_SYMBOLS;
			
			for (iReelIterator=0; iReelIterator<pReelSet.GetNumberOfReels(); iReelIterator++)
			{
				for (iRowIterator=1; iRowIterator<pReelSet.GetNumberOfVisibleRowsForReel(iReelIterator)+1; iRowIterator++)
				{
					pSymbol                                                                      = pReelSet.GetHydraSymbolImage(iReelIterator, iRowIterator);
					if (IsSpecificSymbol(pSymbol.GetIndex()))
					{
						pLineInfo.AddSymbolOfInterest(iReelIterator, iRowIterator);
						pLineInfo.SetWinningHydraSymbol(pSymbol);
						pSymbolList.Add(pSymbol);
					}
				}
			}
			
			pLineInfo.winningSymbolCount                                                         = pSymbolList.Size();
			pLineInfo.SetSymbolsInPayline(pSymbolList);
			pLineInfo.SetUsesPayboxes(false);
			
			if (pBonusInfo.bNeedsToShowPaylineInfo)
			{
				pReelSet.AddWinningLine(pLineInfo);
			}
			
			pBonusInfo.line                                                                      = pLineInfo;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			// Marks positions before the count check, so mini games are flagged even when no bonus
			// is queued. ResetGIGFeature turns them off again next spin.
			if (bCheatToggleGIGEnabled)
			{
				SetupGIGFeature();
				if (GetTotalNumberOfFeatureSymbols(0) > 2)
				{
					AddGIGFeatureToQueue(theQueue);
				}
			}
		}

		// main gig feature setup
		private void SetupGIGFeature()
		{
			// Marks a mini game as playable for each visible position showing a feature symbol.
			// Every other visible position is cleared first.
			HydraReelSet pReelSet                                                                = pListReelSets.At(0);
			int iReelIterator                                                                    = 0;
			int iRowIterator                                                                     = 1;

			for (iReelIterator = 0; iReelIterator < pReelSet.GetNumberOfReels(); iReelIterator++)
			{
				for (iRowIterator = 1; iRowIterator<pReelSet.GetNumberOfVisibleRowsForReel(iReelIterator) + 1; iRowIterator++)
				{
					gig_MiniReels[iReelIterator][iRowIterator].SetWillBeActive(false);
					if (IsFeatureSymbol(pReelSet.GetHydraSymbolImage(iReelIterator,iRowIterator).GetIndex()))
					{
						gig_MiniReels[iReelIterator][iRowIterator].SetWillBeActive(true);
					}
				}
			}
		}

		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
			
			int iBonusID                                                                         = GetCurrentBonusID();
			switch (iBonusID)
			{
				case 1: // line 7 feature
					// The trigger sound plays only for bonus 1.
					assetMap_HSP.pSample_bonus_trigger_hot_shot.Play();
					break;
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();
			
			int iBonusID                                                                         = GetCurrentBonusID();
			switch (iBonusID)
			{
				case 1: // line 7 feature
					// Bonus 1 is the only bonus this class sets up or updates.
					InitGIGBonus();
					break;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			
			int iBonusID                                                                          = GetCurrentBonusID();
			switch (iBonusID)
			{
				case 1: // line 7 feature
					UpdateGIGBonus();
					break;
			}
		}

		/// <summary>
		/// Zeroes the bonus win, then takes the first marked mini game in reel-major order as
		/// current. A backward scan then finds the next one. For example, marks at (0,2), (2,1) and
		/// (4,3) give current (0,2), while the scan sets next to (4,3), then (2,1), and stops on
		/// reaching current.
		/// </summary>
		private void SetupFirstGIG()
		{
			HydraReelSet pReelSet                                                                = pListReelSets.At(0);
			int iReelIterator                                                                    = 0;
			int iRowIterator                                                                     = 0;
			bool bFoundFirstGIG                                                                  = false;
			m_i64BonusWinAmount                                                                  = 0L;
			bHasOneGIGFeatureWon                                                                 = false;
				
			gig_Previous                                                                         = null;
			gig_Current                                                                          = null;
			gig_Next                                                                             = null;

			// The bonus is queued only when more than two feature symbols show, so a current entry
			// is found before the backward scan reads it.
			for (iReelIterator = 0; (iReelIterator < pReelSet.GetNumberOfReels()) && (!bFoundFirstGIG); iReelIterator++)
			{
				for (iRowIterator = 1; (iRowIterator < pReelSet.GetNumberOfVisibleRowsForReel(iReelIterator) + 1) && (!bFoundFirstGIG); iRowIterator++)
				{
					if (gig_MiniReels[iReelIterator][iRowIterator].GetWillBeActive())
					{
						gig_Current                                                              = gig_MiniReels[iReelIterator][iRowIterator];
						bFoundFirstGIG                                                           = true;
					}
				}
			}

			bFoundFirstGIG                                                                       = false;
			for (iReelIterator = pReelSet.GetNumberOfReels() - 1; (iReelIterator >= 0) && (!bFoundFirstGIG); iReelIterator--)
			{
				iRowIterator                                                                     = pReelSet.GetNumberOfVisibleRowsForReel(iReelIterator);
				for (; (iRowIterator >= 1) && (!bFoundFirstGIG); iRowIterator--)
				{
					if (gig_MiniReels[iReelIterator][iRowIterator].GetWillBeActive())
					{
						if ((gig_Current.GetSlotSymbolPosition().reel == iReelIterator) && (gig_Current.GetSlotSymbolPosition().row == iRowIterator))
						{
							bFoundFirstGIG                                                       = true;
						} 
						else
						{
							gig_Next                                                             = gig_MiniReels[iReelIterator][iRowIterator];
						}
					}
				}
			}
		}

		private void InitGIGBonus()
		{
			float fCurTime                                                                       = PhantomUtil.PhantomGetTimeMS();
			
			// The loop starts 7140 after the intro on the same sound player.
			if (!bInstaSpinsEnabled)
			{
				pSprite_SoundPlayer.QueuePlaySound(fCurTime, assetMap_HSP.pSample_introj);
				pSprite_SoundPlayer.QueuePlaySound(fCurTime + 7140.0f, assetMap_HSP.pSample_loopj, true);
			}

			SetupFirstGIG();
			
			// State 0 makes the first mini game visible on the next update.
			eGIGState                                                                            = 0;
		}

		/// <summary>
		/// Shifts the cursor forward and finds the new next entry with the same backward scan as
		/// SetupFirstGIG, so positions are visited in reel-major order.
		/// </summary>
		private void SetupNextGIGs()
		{
			HydraReelSet pReelSet                                                                = pListReelSets.At(0);
			int iReelIterator                                                                    = 0;
			int iRowIterator                                                                     = 0;
			bool bFoundNextGIG                                                                   = false;

			gig_Previous                                                                         = gig_Current;
			gig_Current                                                                          = gig_Next;
			gig_Next                                                                             = null;
			
			for (iReelIterator = (pReelSet.GetNumberOfReels() - 1); (iReelIterator >= 0) && (!bFoundNextGIG); iReelIterator--)
			{
				iRowIterator                                                                     = pReelSet.GetNumberOfVisibleRowsForReel(iReelIterator);
				for (; (iRowIterator >= 1) && (!bFoundNextGIG); iRowIterator--)
				{
					if (gig_MiniReels[iReelIterator][iRowIterator].GetWillBeActive())
					{
						if ((gig_Current.GetSlotSymbolPosition().reel == iReelIterator) && (gig_Current.GetSlotSymbolPosition().row == iRowIterator))
						{
							bFoundNextGIG                                                        = true;
						} 
						else
						{
							gig_Next                                                             = gig_MiniReels[iReelIterator][iRowIterator];
						}
					}
				}
			}
		}

		#region transition animation helpers
		/// <summary>
		/// Coordinate bases per reel: reel 0 = 95, reel 1 = 86, reel 2 = 78, reel 3 = 70, reel 4 =
		/// 62. Adding entry index i gives the ranges listed at lMiniPayAward. An unknown reel
		/// returns -1.
		/// </summary>
		private int GetCoordIndexForMiniPayFonts(int iReelID, int i)
		{
			int iCoordIndex                                                                      = -1;
			switch(iReelID)
			{
				case 0:
					iCoordIndex                                                                  = 95 + i;
					break;
				case 1:
					iCoordIndex                                                                  = 86 + i;
					break;
				case 2:
					iCoordIndex                                                                  = 78 + i;
					break;
				case 3:
					iCoordIndex                                                                  = 70 + i;
					break;
				case 4:
					iCoordIndex                                                                  = 62 + i;
					break;
			}
			return iCoordIndex;
		}

		/// <summary>
		/// Popup coordinate per reel; an unknown reel returns -1.
		/// </summary>
		private int GetCoordIndexForPopup(int iReelID)
		{
			int iCoordIndex                                                                      = -1;
			
			switch(iReelID)
			{
				case 0:
					iCoordIndex                                                                  = 38;
					break;
				case 1:
					iCoordIndex                                                                  = 40;
					break;
				case 2:
					iCoordIndex                                                                  = 42;
					break;
				case 3:
					iCoordIndex                                                                  = 45;
					break;
				case 4:
					iCoordIndex                                                                  = 48;
					break;
			}
			return iCoordIndex;
		}

		/// <summary>
		/// Coordinate for the progressive mini-pay text per reel; an unknown reel returns -1.
		/// </summary>
		private int GetCoordIndexForProgressiveMiniPayFont(int iReelID)
		{
			int iCoordIndex                                                                      = -1;
			
			switch(iReelID)
			{
				case 0:
					iCoordIndex                                                                  = 39;
					break;
				case 1:
					iCoordIndex                                                                  = 41;
					break;
				case 2:
					iCoordIndex                                                                  = 44;
					break;
				case 3:
					iCoordIndex                                                                  = 47;
					break;
				case 4:
					iCoordIndex                                                                  = 50;
					break;
			}
			return iCoordIndex;
		}

		/// <summary>
		/// Slides the black box, the reel's popup, the progressive text and its background, and the
		/// mini-pay texts one clip height along y. Moving on screen they go from offset to home,
		/// and off screen from home to offset. It returns fMoveDuration, for example 1250 for 1250.
		/// </summary>
		private float MoveBlackBox(float fStartTime, bool bOnScreen, int iReelID, float fMoveDuration)
		{
			HydraReelSet pReelSet                                                                = pListReelSets.At(0);
			float fCurTime                                                                       = fStartTime;
			
			int iImageArrayIndex                                                                 = -1;
			int iI                                                                               = 0;
			PhantomPoint pUpperMidPoint                                                          = pReelSet.GetClipRect().Center();
			PhantomPoint pLowerMidPoint                                                          = pReelSet.GetClipRect().Center();
			
			if (bOnScreen)
			{
				if (!bInstaSpinsEnabled)
				{
					pSprite_BlackBox.QueuePlaySound(fCurTime, assetMap_HSP.pSample_paytable_up5, false);
					pSprite_BlackBox.QueuePlaySound(fCurTime, assetMap_HSP.pSamples_GIGTriggerSounds[iReelID], false);
				}
				// Moving on, the path starts one clip height away from the clip center and ends
				// there. Moving off, it runs the other way.
				pUpperMidPoint.y += pReelSet.GetClipRect().h;
			}
			else
			{
				pLowerMidPoint.y += pReelSet.GetClipRect().h;
			}
			
			if (!bInstaSpinsEnabled)
			{
				// Under insta-spins the box jumps straight to the end of its path.
				pSprite_BlackBox.QueueFade(fCurTime, pSprite_BlackBox.GetFadeLevel(), 0.85f, 0.0f);
				pSprite_BlackBox.QueueMove(fCurTime, pUpperMidPoint.Clone(), pLowerMidPoint.Clone(), fMoveDuration);
			}
			else
			{
				pSprite_BlackBox.SetFadeLevel(0.85f);
				pSprite_BlackBox.SetMidPosition(pLowerMidPoint.Clone());
			}

			iImageArrayIndex                                                                     = GetCoordIndexForPopup(iReelID);
			
			// The popup keeps the black box's y path but takes its x from the reel's popup
			// coordinate.
			pUpperMidPoint.x                                                                     = assetMap_HSP.cl_HSP.GetMidPoint(iImageArrayIndex).x;
			pLowerMidPoint.x                                                                     = assetMap_HSP.cl_HSP.GetMidPoint(iImageArrayIndex).x;
			
			if (!bInstaSpinsEnabled)
			{
				pSprites_Popup[iReelID].QueueFade(fCurTime, pSprites_Popup[iReelID].GetFadeLevel(), 1.0f, 0.0f);
				pSprites_Popup[iReelID].QueueMove(fCurTime, pUpperMidPoint.Clone(), pLowerMidPoint.Clone(), fMoveDuration);
			}
			else
			{
				pSprites_Popup[iReelID].SetFadeLevel(1f);
				pSprites_Popup[iReelID].SetMidPosition(pLowerMidPoint.Clone());
			}

			iImageArrayIndex                                                                     = GetCoordIndexForProgressiveMiniPayFont(iReelID);
			pUpperMidPoint                                                                       = assetMap_HSP.cl_HSP.GetMidPoint(iImageArrayIndex);
			pLowerMidPoint                                                                       = assetMap_HSP.cl_HSP.GetMidPoint(iImageArrayIndex);
			
			if (bOnScreen)
			{
				pUpperMidPoint.y                                                                 += pReelSet.GetClipRect().h;
			}
			else
			{
				pLowerMidPoint.y                                                                 += pReelSet.GetClipRect().h;
			}

			if (!bInstaSpinsEnabled)
			{
				// Both texts start fading from the popup's current fade level, not their own, so
				// they come in together with the popup.
				pSprites_ProgressiveMiniPayFontBkg[iReelID].QueueFade(fCurTime, pSprites_Popup[iReelID].GetFadeLevel(), 1.0f, 0.0f);
				pSprites_ProgressiveMiniPayFont[iReelID].QueueFade(fCurTime, pSprites_Popup[iReelID].GetFadeLevel(), 1.0f, 0.0f);
				pSprites_ProgressiveMiniPayFontBkg[iReelID].QueueMove(fCurTime, pUpperMidPoint.Clone(), pLowerMidPoint.Clone(), fMoveDuration);
			}
			else
			{
				pSprites_ProgressiveMiniPayFontBkg[iReelID].SetFadeLevel(1f);
				pSprites_ProgressiveMiniPayFont[iReelID].SetFadeLevel(1f);
				pSprites_ProgressiveMiniPayFontBkg[iReelID].SetMidPosition(pLowerMidPoint.Clone());
			}
			// Width is set every move, which keeps the text inside its coordinate rect.
			pSprites_ProgressiveMiniPayFont[iReelID].SetDrawWithinWidth(assetMap_HSP.cl_HSP.GetRect(iImageArrayIndex).w);
			if (!bInstaSpinsEnabled)
			{
				pSprites_ProgressiveMiniPayFont[iReelID].QueueMove(fCurTime, pUpperMidPoint.Clone(), pLowerMidPoint.Clone(), fMoveDuration);
			}
			else
			{
				pSprites_ProgressiveMiniPayFont[iReelID].SetMidPosition(pLowerMidPoint.Clone());
			}
			
			// Each mini-pay text moves between its own coordinate and that point offset by the
			// clip height.
			for (iI = 0; iI < pSprites_MiniPayFont[iReelID].Size(); iI++)
			{
				iImageArrayIndex                                                                 = GetCoordIndexForMiniPayFonts(iReelID,iI);
				pUpperMidPoint                                                                   = assetMap_HSP.cl_HSP.GetMidPoint(iImageArrayIndex);
				pLowerMidPoint                                                                   = assetMap_HSP.cl_HSP.GetMidPoint(iImageArrayIndex);
				
				if (bOnScreen)
				{
					pUpperMidPoint.y                                                             += pReelSet.GetClipRect().h;
				}
				else
				{
					pLowerMidPoint.y                                                             += pReelSet.GetClipRect().h;
				}

				if (!bInstaSpinsEnabled)
				{
					pSprites_MiniPayFont[iReelID].At(iI).QueueFade(fCurTime, pSprites_Popup[iReelID].GetFadeLevel(), 1.0f, 0.0f);
				}
				else
				{
					pSprites_MiniPayFont[iReelID].At(iI).SetFadeLevel(1f);
				}
				pSprites_MiniPayFont[iReelID].At(iI).SetDrawWithinWidth(assetMap_HSP.cl_HSP.GetRect(iImageArrayIndex).w);
				if (!bInstaSpinsEnabled)
				{
					pSprites_MiniPayFont[iReelID].At(iI).QueueMove(fCurTime, pUpperMidPoint.Clone(), pLowerMidPoint.Clone(), fMoveDuration);
				}
				else
				{
					pSprites_MiniPayFont[iReelID].At(iI).SetMidPosition(pLowerMidPoint.Clone());
				}
			}

			// fCurTime now marks the end of the move.
			fCurTime                                                                             += fMoveDuration;
			
			// stay up until bonus is done, then fadeout and move down after
			if (!bOnScreen)
			{
				if (!bInstaSpinsEnabled)
				{
					// Moving off, the texts fade to 0 when the slide ends. The box and popup keep
					// their fade levels and stay shifted out of the reel area.
					pSprites_ProgressiveMiniPayFontBkg[iReelID].QueueFade(fCurTime, pSprites_Popup[iReelID].GetFadeLevel(), 0.0f, 0.0f);
					pSprites_ProgressiveMiniPayFont[iReelID].QueueFade(fCurTime, pSprites_Popup[iReelID].GetFadeLevel(), 0.0f, 0.0f);

					for (iI = 0; iI < pSprites_MiniPayFont[iReelID].Size(); iI++)
					{
						pSprites_MiniPayFont[iReelID].At(iI).QueueFade(fCurTime, pSprites_Popup[iReelID].GetFadeLevel(), 0.0f, 0.0f);
					}
				}
				else
				{
					pSprites_ProgressiveMiniPayFontBkg[iReelID].SetFadeLevel(0f);
					pSprites_ProgressiveMiniPayFont[iReelID].SetFadeLevel(0f);
					
					for (iI = 0; iI < pSprites_MiniPayFont[iReelID].Size(); iI++)
					{
						pSprites_MiniPayFont[iReelID].At(iI).SetFadeLevel(0f);
					}
				}
			}
			
			// Always equals fMoveDuration, since fCurTime only moved by that amount.
			return (fCurTime - fStartTime);
		}
		#endregion

		// helper functions for update
		private void UpdateGIGBonus()
		{
			// Each update runs one step of the bonus once the dummy timer is idle. State 0 shows
			// the current game. State 2 activates it and moves to 3 on a new reel or 5 otherwise.
			// State 3 slides the panel in. State 5 plays the game. State 6 counts up the win.
			// State 1 slides the panel out when the next game is on another reel. State 7 picks a
			// restart, the end or the next game. State 8 hides the banner. State 9 finishes.
			float fCurTime                                                                       = PhantomUtil.PhantomGetTimeMS();
			int iIterator                                                                        = 0;
			// A missing neighbour gives -1, so a null gig_Next never matches the current reel.
			int iPreviousReel                                                                    = (gig_Previous != null) ? gig_Previous.GetSlotSymbolPosition().reel : -1;
			int iCurrentReel                                                                     = (gig_Current != null) ? gig_Current.GetSlotSymbolPosition().reel : -1;
			int iNextReel                                                                        = (gig_Next != null) ? gig_Next.GetSlotSymbolPosition().reel : -1;
			
			pSlotCelebrationManager.UpdateAccumulator();

			// Under insta-spins no waits are queued, so a state can advance on every update.
			if (pSprite_DummyTimer.ActionsComplete()) // wait for waits
			{
				if (eGIGState == 0) // make sure the reel can show up
				{
					if (!gig_Current.GetIsVisible())
					{
						gig_Current.SetIsVisible(fCurTime, true);
					}

					eGIGState                                                                    = 2;
				} 
				else if (eGIGState == 2) // set up the curr top move centerish
				{
					// Reads the current reel's flame animation length to space out the two flames
					// below.
					float fFireDur                                                               = pSprites_WinningFire[iCurrentReel][0].GetAnimatingTileMap().GetAnimationDuration();
					
					if (gig_Previous != null)
					{
						gig_Previous.SetIsActive(false);
					}
					gig_Current.SetIsActive(true);
					
					// A new reel gets flames and the sliding panel. The same reel skips to state
					// 5, since its panel is still up.
					if (iCurrentReel != iPreviousReel)
					{
						for (iIterator=0; iIterator<pSprites_WinningFire[iCurrentReel].Length; iIterator++)
						{
							pSprites_WinningFire[iCurrentReel][iIterator].ClearActionsQueue();
							if (!bInstaSpinsEnabled)
							{
								// Start offsets are i * (duration / (i + 1)), so flame 0 starts at
								// once and flame 1 halfway through, for example 0 and 500 for a
								// 1000 animation.
								pSprites_WinningFire[iCurrentReel][iIterator].QueueFade(fCurTime + (iIterator*(fFireDur/(iIterator+1))), 0.0f, 1.0f, 0.0f);
								pSprites_WinningFire[iCurrentReel][iIterator].QueueStartAnimation(fCurTime + (iIterator*(fFireDur/(iIterator+1))));
							}
							else
							{
								pSprites_WinningFire[iCurrentReel][iIterator].SetFadeLevel(1.0f);
							}
						}
						eGIGState                                                                = 3;
					}
					else
					{
						eGIGState                                                                = 5;
					}
				}
				else if (eGIGState == 3) // Another mini starting
				{
					// Waits for the slide to finish before the game starts in state 5.
					fCurTime                                                                     += MoveBlackBox(fCurTime, true, iCurrentReel, 1250.0f);
					
					if (!bInstaSpinsEnabled)
					{
						pSprite_DummyTimer.QueueDummyAction(fCurTime, 1f);
					}
					eGIGState                                                                    = 5;
				}
				else if (eGIGState == 5 && !bCheatToggleGIGCheatingEnabled) // do the actual gig
				{
					// While cheat mode is on, no state-5 branch matches and the bonus holds here
					// until cheat mode is turned off.
					gig_Current.SetupMathVars(GetTotalBetAmount(true));
					// StartFeature returns the game's running time, and the wait lasts that long.
					fCurTime                                                                     += gig_Current.StartFeature(fCurTime);
					
					if (!bInstaSpinsEnabled)
					{
						pSprite_DummyTimer.QueueDummyAction(fCurTime, 1f);
					}
					eGIGState                                                                    = 6;
				}
				else if (eGIGState == 6) // count up the win
				{
					// A 500 pause comes before the count-up.
					fCurTime                                                                     += 500f;

					if (gig_Current.GetWinAmount() > 0)
					{
						if (gig_Current.GetWasJackpotTriggered())
						{
							bShouldPulseJackpotFont[iCurrentReel] = true;
						}

						// Counts up over 3000 through the celebration manager, and any paying game
						// marks the pass as won.
						fCurTime += gig_Current.CountupWin(fCurTime, 3000f, pSlotCelebrationManager);
						bHasOneGIGFeatureWon = true;
					}
					
					// Added even when the game paid 0, so m_i64BonusWinAmount sums every game of
					// the bonus.
					m_i64BonusWinAmount                                                          += gig_Current.GetWinAmount();
					
					if (!bInstaSpinsEnabled)
					{
						pSprite_DummyTimer.QueueDummyAction(fCurTime, 1f);
					}
					eGIGState                                                                    = 1;
				}
				else if (eGIGState == 1) // move blackbox off screen and set next gig
				{
					// The panel stays up when the next game is on the same reel. When gig_Next is
					// null, iNextReel is -1, so the panel slides out.
					if (iCurrentReel != iNextReel)
					{
						fCurTime                                                                 += MoveBlackBox(fCurTime, false, iCurrentReel, 500f);
						
						for (iIterator=0; iIterator<pSprites_WinningFire[iCurrentReel].Length; iIterator++)
						{
							// The current reel's flames end their pulse and fade out at the end of
							// the slide.
							pSprites_WinningFire[iCurrentReel][iIterator].EndPulseFade(0.0f);
							if (!bInstaSpinsEnabled)
							{
								pSprites_WinningFire[iCurrentReel][iIterator].QueueFade(fCurTime, 1.0f, 0.0f, 0.0f);
								pSprites_WinningFire[iCurrentReel][iIterator].QueueStopAnimation(fCurTime);
							}
							else
							{
								pSprites_WinningFire[iCurrentReel][iIterator].SetFadeLevel(0.0f);
								pSprites_WinningFire[iCurrentReel][iIterator].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
							}
						}
					}

					if (!bInstaSpinsEnabled)
					{
						pSprite_DummyTimer.QueueDummyAction(fCurTime, 1f);
					}
					eGIGState                                                                    = 7;
				}
				else if (eGIGState == 7) // cleanup and get ready for next gig (if exists)
				{
					gig_Current.SetIsActive(false);
					
					// No game paid and none is left: every marked game is played again from the
					// first, after the another-chance banner.
					if (!bHasOneGIGFeatureWon && gig_Next == null)
					{
						SetupFirstGIG();
						if (!bInstaSpinsEnabled)
						{
							pSprite_AnotherChance.QueueFade(fCurTime, 0f, 1f, 0f);
							pSprite_AnotherChance.QueueTileMapAnimation(fCurTime, 0, pSprite_AnotherChance.GetNumberOfTiles()-1, CONST_16);
							pSprite_AnotherChance.QueuePlaySound(fCurTime, assetMap_HSP.pSample_another_chance_vox, false);
						}
						else
						{
							pSprite_AnotherChance.SetFadeLevel(1f);
							pSprite_AnotherChance.SetCurrentTile(pSprite_AnotherChance.GetNumberOfTiles() - 1);
						}

						// The banner lasts 62.5 per tile.
						float fAnotherChanceDuration                                             = 62.5f * pSprite_AnotherChance.GetNumberOfTiles();
						fCurTime                                                                 += fAnotherChanceDuration;
						if (!bInstaSpinsEnabled)
						{
							pSprite_DummyTimer.QueueDummyAction(fCurTime, 1f);
						}
						eGIGState                                                                = 8;
					}
					else if (gig_Next == null)
					{
						// Last game done with a win: the intro stops, the loop fades and the outro
						// plays, then the bonus finishes in state 9.
						if (!bInstaSpinsEnabled)
						{
							pSprite_SoundPlayer.QueueStopSound(fCurTime, assetMap_HSP.pSample_introj);
							pSprite_SoundPlayer.QueueFadeOutSound(fCurTime, 166.66667f, assetMap_HSP.pSample_loopj, false);
							pSprite_SoundPlayer.QueuePlaySound(fCurTime, assetMap_HSP.pSample_outro, false);
							pSprite_DummyTimer.QueueDummyAction(fCurTime, 1f);
						}
						eGIGState                                                                = 9;
					}
					else if (gig_Next != null)
					{
						// Moves the cursor to the next game and goes back to state 0 to show it.
						SetupNextGIGs();
						eGIGState                                                                = 0;
					}

					if (!bInstaSpinsEnabled)
					{
						// An extra wait is queued after every state-7 branch.
						pSprite_DummyTimer.QueueDummyAction(fCurTime, 1f);
					}
				}
				else if (eGIGState == 8) // Another Chance fades out
				{
					if (!bInstaSpinsEnabled)
					{
						// Fades the banner out, then state 0 shows the first game again.
						pSprite_AnotherChance.QueueFade(fCurTime, 1f, 0f, 0f);
					}
					else
					{
						pSprite_AnotherChance.SetFadeLevel(0f);
					}
					eGIGState                                                                    = 0;
				}
				else if (eGIGState == 9) // we are done!
				{
					// Stops the jackpot blink on every reel and leaves the progressive text fully
					// visible.
					for (iIterator=0; iIterator<pSprites_PulseTimer.Length; iIterator++)
					{
						bShouldPulseJackpotFont[iIterator] = false;
						pSprites_PulseTimer[iIterator].ClearActionsQueue();
						pSprites_PulseTimer[iIterator].SetFadeLevel(1f);
					}
					// Plays the of-a-kind award the landing handler held back.
					if (bShouldDoOfAKindFeatureAfterGIG)
					{
						DoOfAKindFeature(fCurTime);
					}
					// The state stays 9, so this runs on each update while the dummy timer is
					// idle.
					CheckPayoutStatus();
				}
			}
		}

		private void ResetGIGAnticipation()
		{
			// Clears the landed-feature count that ShouldPlayFeatureLandingSound reads on the last
			// column.
			iNumberOfFeatureSymbolsLanded                                                        = 0;
			
			if (!bInstaSpinsEnabled)
			{
				assetMap_HSP.pSample_wind_up_7sec.SetFadeOut(166.66667f); // sometimes this doesn't happen, so here to be safe.
			}
		}

		/// <summary>
		/// Turns off every visible mini game and clears the cursor, so the next bonus starts with
		/// nothing left over.
		/// </summary>
		private void ResetGIGFeature()
		{
			HydraReelSet pReelSet                                                                = pListReelSets.At(0);
			int iReelIterator                                                                    = 0;
			int iRowIterator                                                                     = 0;

			for (iReelIterator = 0; iReelIterator < pReelSet.GetNumberOfReels(); iReelIterator++)
			{
				for (iRowIterator = 1; iRowIterator < pReelSet.GetNumberOfVisibleRowsForReel(iReelIterator) + 1; iRowIterator++)
				{
					gig_MiniReels[iReelIterator][iRowIterator].TurnOffEverything(PhantomUtil.PhantomGetTimeMS());
				}
			}
			
			gig_Previous                                                                         = null;
			gig_Current                                                                          = null;
			gig_Next                                                                             = null;
		}
		#endregion
	}
}
