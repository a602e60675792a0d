/*
 * Runs the Raging Rhino slot on top of the Hydra Blade base game, paying wins by "anyway pay" over
 * six reels instead of fixed paylines. The Init methods build coordinates, sprites, symbols and
 * two reel sets. On each spin the landed-reel handler stops the reels left to right and plays
 * bonus-hit effects. Afterwards the pre-pay queue adds this game's bonus rounds, and
 * SetSlotToPayout computes the anyway-pay wins itself. Every bonus stage queues its timing on the
 * image-less pSprite_Timer and calls CheckPayoutStatus once that sprite's actions finish. A free
 * spin win offset set at the transition in is added to the displayed meter until the next spin
 * resets it.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.RagingRhino
{
	public class RagingRhinoSlotGame : HydraBladeSlotGame
	{
		// Symbol ids, the order of the asset map's static symbols: the wild, the rhino, the ten
		// paying symbols, the bonus (free spin) symbol, then the 2x and 3x wilds.
		protected const int SYMBOL_PAWSWILD = 0;
		protected const int SYMBOL_RHINO = 1;
		protected const int SYMBOL_CHEETAH = 2;
		protected const int SYMBOL_GORILLA = 3;
		protected const int SYMBOL_ALLIGATOR = 4;
		protected const int SYMBOL_PORCUPINE = 5;
		protected const int SYMBOL_ACE = 6;
		protected const int SYMBOL_KING = 7;
		protected const int SYMBOL_QUEEN = 8;
		protected const int SYMBOL_JACK = 9;
		protected const int SYMBOL_TEN = 10;
		protected const int SYMBOL_NINE = 11;
		protected const int SYMBOL_FREE_SPIN = 12;
		protected const int SYMBOL_WILD2X = 13;
		protected const int SYMBOL_WILD3X = 14;

		// The base game and free spin reel sets.
		protected const int REELSET_0 = 0;
		protected const int REELSET_1 = 1;

		// The game's own bonus rounds, and the Blade free spin transitions it checks for.
		protected const int UNIQUE_ID_SHOW_FS_TRIGGER = 1;
		protected const int UNIQUE_ID_SHOW_MULTIPLIER_WILDS = 2;
		protected const int UNIQUE_ID_SHOW_ALL_WINNING_COMBOS = 3;
		/// <summary>
		/// The free spin transition ids come from the shared Blade enums, so the bonus dispatch
		/// below can recognise the base class's transitions and skip or alter symbol animation for
		/// them.
		/// </summary>
		protected const int UNIQUE_ID_FS_TRANS_IN = HydraBladeSlotGameEnums.BONUS_TRANS_IN;
		protected const int UNIQUE_ID_FS_TRANS_OUT = HydraBladeSlotGameEnums.BONUS_TRANS_OUT;

		// Its dashboard buttons.
		protected const int BUTTON_HELP = HydraDashboardEnums.BUTTON_Paychart;
		protected const int BUTTON_DENOM = HydraDashboardEnums.BUTTON_DenomChange;

		// Asset map
		protected RagingRhinoAssetMap pAssetMap_RR;
		
		// Sprites
		protected PhantomSprite pSprite_ReelFrame;
		protected PhantomSprite pSprite_WinstackFrame;
		protected PhantomSprite pSprite_LeftLinePanel;
		protected PhantomSprite pSprite_RightLinePanel;
		protected PhantomSprite pSprite_WaysToWinLeft;
		protected PhantomSprite pSprite_WaysToWinRight;
		protected PhantomSprite pSprite_WaysToWinTextLeft;
		protected PhantomSprite pSprite_WaysToWinTextRight;
		protected PhantomSprite pSprite_BonusGuarantee;
		protected PhantomSprite pSprite_Logo;
		protected PhantomSprite pSprite_ClickToContinue;
		protected PhantomSprite pSprite_TouchToStart;
		protected PhantomSprite pSprite_FSAwarded;
		protected PhantomSprite pSprite_BonusTriggered;
		protected PhantomSprite pSprite_FSAwardedText;
		protected PhantomSprite pSprite_RetriggerFSAwarded;
		protected PhantomSprite pSprite_RetriggerFrame;
		protected PhantomSprite pSprite_RetriggerText;
		/// <summary>
		/// One bonus-hit sprite per reel, indexed by reel id 0 to 5, so each reel can show one hit
		/// effect at a time.
		/// </summary>
		protected PhantomSprite[] pSprites_BonusHit = new PhantomSprite[6];
		
		protected PhantomSample pSample_RhinoReelSymbol;
		
		// Coords
		protected PhantomArrayList<PhantomRect> pList_RagingRhinoCoords = new PhantomArrayList<PhantomRect>();
		
		/// <summary>
		/// Free spins won by the current trigger, set by GetNumberOfFreeSpinsAwarded and read by
		/// CountupFreeSpinsWon; -1 means none recorded this spin, and the count-up then queues
		/// nothing.
		/// </summary>
		protected int iNumFreeSpinswon;

		protected int[][] paylines;
		protected PhantomColor[] paylineColors;
		
		/// <summary>
		/// Indexed by symbol id, 0 to 14, matching the SYMBOL_ constants and the asset map's static
		/// symbol animations.
		/// </summary>
		protected HydraSymbol[] pSymbols_Main = new HydraSymbol[15];
		/// <summary>
		/// Kept in step with the next list: entry i of the symbols matches entry i of the
		/// positions, both filled by FindAllCombinationsForSymbolOnSet and FindPayingScatterSymbols
		/// and cleared in ResetSpinBasedVariables.
		/// </summary>
		protected PhantomArrayList<HydraSymbol> pList_AllSymbolCombinations = new PhantomArrayList<HydraSymbol>();
		protected PhantomArrayList<SlotSymbolPosition> pList_AllSymbolCombinationPositions = new PhantomArrayList<SlotSymbolPosition>();
		
		protected PhantomArrayList<PhantomRect> pList_BonusPositionRects = new PhantomArrayList<PhantomRect>();
		
		/// <summary>
		/// One overlay per wild that turns into a multiplier wild, created in InitChangeWildsBonus
		/// and cleared when the show-all-combinations bonus ends.
		/// </summary>
		private PhantomArrayList<PhantomSprite> pSprites_WildOverlays = new PhantomArrayList<PhantomSprite>();
		/// <summary>
		/// Parallel to pList_WildSymbolImageIndices: entry i is a wild's reel and row, and entry i
		/// of the other list is the symbol id it was changed to.
		/// </summary>
		private PhantomArrayList<SlotSymbolPosition> pList_WildPositions = new PhantomArrayList<SlotSymbolPosition>();
		private PhantomArrayList<int> pList_WildSymbolImageIndices = new PhantomArrayList<int>();
		
		/// <summary>
		/// Carries no image; its action queue serves as the clock for every bonus stage, and
		/// ActionsComplete on it decides when each stage may finish.
		/// </summary>
		protected PhantomSprite pSprite_Timer;
		
		/// <summary>
		/// Bonus symbols counted on the current spin as reels land; it picks the hit sound and
		/// gates the late-reel hit effects, and is reset to 0 each spin.
		/// </summary>
		private int iNumBonusSymbolsLanded;
		
		/// <summary>
		/// The free spin win offset taken at the transition in, added to the meter value only while
		/// bIsShowingSpoofOffset is true.
		/// </summary>
		private long i64SpoofOffset;
		private bool bIsShowingSpoofOffset;
		/// <summary>
		/// Set when a free spin win line is added, so the next SetSlotToPayout switches the offset
		/// display on once and then clears this flag.
		/// </summary>
		private bool bNextPayoutIncludesFreeSpinWins;
		
		public RagingRhinoSlotGame()
		{
		}

		public override string GetSlotName() { return "Raging Rhino"; }

		/// <summary>
		/// Maps bonus id 0 to its statistics name; any other id returns an empty string.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			switch (iUniqueID)
			{
				case 0: return "Free Spins";
			}
			
			return string.Empty;
		}
		
		// Resources and general functions
		
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			// The game's asset map is built from the shared atlas and registered with the manager,
			// so the later Init methods can read textures and samples from pAssetMap_RR.
			pAssetMap_RR = new RagingRhinoAssetMap(atlas);
			assetMapManager.Add(pAssetMap_RR);
		}
		
		public override PhantomSample GetIntroMusic() { return pAssetMap_RR.pSample_RR_SLOT_INTRO; }

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			
			// Two payline shapes are still registered, rows 1 and 2 in InitPaylineRenderer, even
			// though wins are found by anyway pay rather than by following lines.
			bCountupFreeSpinsInstantly = true;
			animatingSymbolCount = 15;

			m_iNumberOfPaylines       = 2; // Anyway pay plays 2 paylines now
			m_iPaylinesBetCount       = 2;
			m_iBetPerLine             = CONFIG_defaultBetPerLine;
			
			// Created without a texture because it only runs queued timing actions and is never
			// drawn.
			pSprite_Timer = new PhantomSprite();
			
			iNumFreeSpinswon = -1;
		}
		
		protected override void InitCoords()
		{
			base.InitCoords();
			
			// Fills every slot first so the indexed assignments below never fall outside the list.
			for (int a = 0; a < 800; ++a)
			{
				pList_RagingRhinoCoords.Add(new PhantomRect(0, 0, 0, 0));
			}
			
			pList_RagingRhinoCoords[ 0] = new PhantomRect(0.150000f,0.065278f,0.700000f,0.669444f);
			pList_RagingRhinoCoords[ 7] = new PhantomRect(0.292188f,0.097222f,0.014063f,0.019444f);
			
			pList_RagingRhinoCoords[ 1] = new PhantomRect(0.292188f,0.097222f,0.014063f,0.086111f);
			pList_RagingRhinoCoords[ 2] = new PhantomRect(0.307813f,0.097222f,0.014063f,0.086111f);
			pList_RagingRhinoCoords[ 3] = new PhantomRect(0.323438f,0.097222f,0.014063f,0.086111f);
			pList_RagingRhinoCoords[ 4] = new PhantomRect(0.339063f,0.097222f,0.014063f,0.086111f);
			pList_RagingRhinoCoords[ 5] = new PhantomRect(0.354688f,0.097222f,0.014063f,0.086111f);
			pList_RagingRhinoCoords[ 6] = new PhantomRect(0.370313f,0.097222f,0.014063f,0.086111f);
			
			pList_RagingRhinoCoords[8]  = new PhantomRect(0.394531f,0.123611f,0.034375f,0.048611f);
			pList_RagingRhinoCoords[9]  = new PhantomRect(0.430469f,0.123611f,0.034375f,0.048611f);
			pList_RagingRhinoCoords[10] = new PhantomRect(0.466406f,0.123611f,0.034375f,0.048611f);
			pList_RagingRhinoCoords[11] = new PhantomRect(0.502344f,0.123611f,0.034375f,0.048611f);
			pList_RagingRhinoCoords[12] = new PhantomRect(0.538281f,0.123611f,0.034375f,0.048611f);
			pList_RagingRhinoCoords[13] = new PhantomRect(0.574219f,0.123611f,0.034375f,0.048611f);
			
			pList_RagingRhinoCoords[14] = new PhantomRect(0.182813f,0.458333f,0.035156f,0.052778f);
			pList_RagingRhinoCoords[15] = new PhantomRect(0.782812f,0.458333f,0.035156f,0.052778f);
			
			pList_RagingRhinoCoords[16] = new PhantomRect(0.178125f,0.400000f,0.044531f,0.054167f);
			pList_RagingRhinoCoords[17] = new PhantomRect(0.778125f,0.400000f,0.044531f,0.054167f);
			
			pList_RagingRhinoCoords[18] = new PhantomRect(0.275781f,0.090278f,0.432031f,0.104167f);
			pList_RagingRhinoCoords[19] = new PhantomRect(0.389063f,0.116667f,0.267188f,0.083333f);
			pList_RagingRhinoCoords[20] = new PhantomRect(0.389063f,0.068056f,0.267188f,0.083333f);
			pList_RagingRhinoCoords[21] = new PhantomRect(0.546875f,0.093056f,0.267188f,0.083333f);
			pList_RagingRhinoCoords[22] = new PhantomRect(0.375000f,0.090278f,0.312500f,0.097222f);
			
			pList_RagingRhinoCoords[24] = new PhantomRect(0.329687f,0.458333f,0.339063f,0.083333f);
			pList_RagingRhinoCoords[23] = new PhantomRect(0.304687f,0.337500f,0.386719f,0.111111f);
			pList_RagingRhinoCoords[26] = new PhantomRect(0.278906f,0.297222f,0.440625f,0.318056f);
			pList_RagingRhinoCoords[25] = new PhantomRect(0.322656f,0.088889f,0.354688f,0.609722f);
			
			// These entries replace the base class's Blade coordinates for the reel area, win
			// stack, line panels and mini-reel labels used when the sprites and the win stack are
			// built.
			pList_HydraBladeCoords[ 0] = new PhantomRect(0.150000f,0.065278f,0.700000f,0.669444f);
			pList_HydraBladeCoords[ 1] = new PhantomRect(0.150000f,0.723611f,0.700000f,0.000000f);
			pList_HydraBladeCoords[ 2] = new PhantomRect(0.276563f,0.062500f,0.446094f,0.272222f);
			pList_HydraBladeCoords[ 3] = new PhantomRect(0.168750f,0.383333f,0.100000f,0.145833f);
			pList_HydraBladeCoords[ 4] = new PhantomRect(0.731250f,0.383333f,0.100000f,0.145833f);
			pList_HydraBladeCoords[ 5] = new PhantomRect(0.288281f,0.090278f,0.100000f,0.098611f);
			pList_HydraBladeCoords[19] = new PhantomRect(0.645313f,0.081944f,0.0375f,0.027778f);
			pList_HydraBladeCoords[20] = new PhantomRect(0.616406f,0.101389f,0.094531f,0.072222f);
			pList_HydraBladeCoords[27] = new PhantomRect(0.289844f,0.079167f,0.096875f,0.029167f);
			pList_HydraBladeCoords[28] = new PhantomRect(0.395313f,0.077778f,0.212500f,0.044444f);
			pList_HydraBladeCoords[29] = new PhantomRect(0.328906f,0.079167f,0.096875f,0.029167f);
			
			InitScalingVariables();
		}
		
		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			
			// Entry 1 is the dashboard message rect that InitReelSet hands to each reel set.
			pList_HydraBaseCoords[0] = new PhantomRect(0.150000f,0.065278f,0.700000f,0.669444f);
			pList_HydraBaseCoords[1] = new PhantomRect(3.281250f,0.644445f,0.125780f,0.016667f);
		}
		
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			this.reelPlateDrawable = pAssetMap_RR.pTexture_ReelplateDrawable;
			// Free spins reuse the base game reel plate, so the plate does not change when the
			// bonus starts.
			this.freeSpinReelPlateDrawable = this.reelPlateDrawable;
		}
		
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
		}
		
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			
			pSprite_ReelFrame = new PhantomSprite(pAssetMap_RR.pTexture_ReelFrame);
			// Placed at the centre of the same rect as HydraBladeCoords[0], so the reel frame
			// lines up with the reel area.
			pSprite_ReelFrame.SetMidPosition(pList_RagingRhinoCoords[0].Center());

			pSprite_WinstackFrame = new PhantomSprite(pAssetMap_RR.pTexture_WinstackPanel);
			pSprite_WinstackFrame.SetMidPosition(pList_HydraBladeCoords[2].Center());
			
			pSprite_LeftLinePanel = new PhantomSprite(pAssetMap_RR.pTexture_LinePanelLeft);
			pSprite_LeftLinePanel.SetMidPosition(pList_HydraBladeCoords[3].Center());
			pSprite_RightLinePanel = new PhantomSprite(pAssetMap_RR.pTexture_LinePanelRight);
			pSprite_RightLinePanel.SetMidPosition(pList_HydraBladeCoords[4].Center());
			
			pSprite_WaysToWinLeft = new PhantomSprite(pAssetMap_RR.pTexture_WaysToWin);
			pSprite_WaysToWinLeft.SetMidPosition(pList_RagingRhinoCoords[14].Center());
			pSprite_WaysToWinRight = new PhantomSprite(pAssetMap_RR.pTexture_WaysToWin);
			pSprite_WaysToWinRight.SetMidPosition(pList_RagingRhinoCoords[15].Center());
			
			// Both side panels show the fixed text "4096"; SetDrawWithinWidth keeps the digits
			// inside their rect and the Y scale flattens them.
			pSprite_WaysToWinTextLeft = new PhantomSprite("4096", pAssetMap_RR.pFont_Numbers);
			pSprite_WaysToWinTextLeft.SetMidPosition(pList_RagingRhinoCoords[16].Center());
			pSprite_WaysToWinTextLeft.SetDrawWithinWidth(pList_RagingRhinoCoords[16].w);
			pSprite_WaysToWinTextLeft.SetYScale(0.7035f);
			pSprite_WaysToWinTextRight = new PhantomSprite("4096", pAssetMap_RR.pFont_Numbers);
			pSprite_WaysToWinTextRight.SetMidPosition(pList_RagingRhinoCoords[17].Center());
			pSprite_WaysToWinTextRight.SetDrawWithinWidth(pList_RagingRhinoCoords[17].w);
			pSprite_WaysToWinTextRight.SetYScale(0.7035f);
			
			pSprite_Logo = new PhantomSprite(pAssetMap_RR.pTexture_Logo);
			pSprite_Logo.SetMidPosition(pList_RagingRhinoCoords[18].Center());
			
			pSprite_BonusGuarantee = new PhantomSprite(pAssetMap_RR.pTexture_BonusGuarantee);
			pSprite_BonusGuarantee.SetMidPosition(pList_RagingRhinoCoords[25].Center());
			// The sprites that start at fade level 0 stay hidden until a queued fade brings them
			// in during a bonus stage.
			pSprite_BonusGuarantee.SetFadeLevel(0.0f);
			
			pSprite_CreditMeterBackground = new PhantomSprite(pAssetMap_RR.pTexture_CreditsMeter);
			pSprite_CreditMeterBackground.SetMidPosition(pList_HydraBladeCoords[10].Center());
			pSprite_TotalBetBackground = new PhantomSprite(pAssetMap_RR.pTexture_TotalBetMeter);
			pSprite_TotalBetBackground.SetMidPosition(pList_HydraBladeCoords[12].Center());
			
			pSprite_ClickToContinue = new PhantomSprite(pAssetMap_RR.pTexture_ClickToStart);
			pSprite_ClickToContinue.SetMidPosition(pList_RagingRhinoCoords[19].Center());
			pSprite_ClickToContinue.SetFadeLevel(0.0f);
			
			pSprite_FSAwarded = new PhantomSprite(pAssetMap_RR.pTexture_FreeSpinsAwarded);
			pSprite_FSAwarded.SetMidPosition(pList_RagingRhinoCoords[20].Center());
			pSprite_FSAwarded.SetFadeLevel(0.0f);
			// The count text starts empty; CountupFreeSpinsWon later queues the numbers 1 to N
			// into it.
			pSprite_FSAwardedText = new PhantomSprite(string.Empty, pAssetMap_RR.pFont_Retrigger);
			pSprite_FSAwardedText.SetMidPosition(pList_RagingRhinoCoords[21].Center());
			pSprite_FSAwardedText.SetFadeLevel(0.0f);
			pSprite_FSAwardedText.SetScale(0.6f);
			pSprite_BonusTriggered = new PhantomSprite(pAssetMap_RR.pTexture_BonusTriggered);
			pSprite_BonusTriggered.SetMidPosition(pList_RagingRhinoCoords[22].Center());
			pSprite_BonusTriggered.SetFadeLevel(0.0f);
			
			pSprite_RetriggerFSAwarded = new PhantomSprite(pAssetMap_RR.pTexture_Retrigger_FSAwarded);
			pSprite_RetriggerFSAwarded.SetMidPosition(pList_RagingRhinoCoords[24].Center());
			pSprite_RetriggerFSAwarded.SetFadeLevel(0.0f);
			pSprite_RetriggerText = new PhantomSprite(string.Empty, pAssetMap_RR.pFont_Retrigger);
			pSprite_RetriggerText.SetMidPosition(pList_RagingRhinoCoords[23].Center());
			pSprite_RetriggerText.SetFadeLevel(0.0f);
			pSprite_RetriggerText.SetScale(0.4f);
			
			pSprite_RetriggerFrame = new PhantomSprite(pAssetMap_RR.pTexture_Retrigger_FSFrame);
			pSprite_RetriggerFrame.SetMidPosition(pList_RagingRhinoCoords[26].Center());
			pSprite_RetriggerFrame.SetFadeLevel(0.0f);
			
			// One hit-effect sprite per reel, each with its own tile map, so effects on several
			// reels can run at once.
			for (int a = 0; a < 6; ++a)
			{
				pSprites_BonusHit[a] = new PhantomSprite(pAssetMap_RR.pTileMap_BonusHit);
				pSprites_BonusHit[a].SetFadeLevel(0.0f);
			}
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			
			// Each listed position receives a symbol id; every other of the 248 entries keeps the
			// default 0, the same value as SYMBOL_PAWSWILD.
			int[] symbolImageIndices = new int[248];
			symbolImageIndices[ 0] = SYMBOL_PAWSWILD;
			symbolImageIndices[ 8] = SYMBOL_RHINO;
			symbolImageIndices[ 9] = SYMBOL_CHEETAH;
			symbolImageIndices[10] = SYMBOL_GORILLA;
			symbolImageIndices[11] = SYMBOL_ALLIGATOR;
			symbolImageIndices[12] = SYMBOL_PORCUPINE;
			symbolImageIndices[13] = SYMBOL_ACE;
			symbolImageIndices[14] = SYMBOL_KING;
			symbolImageIndices[15] = SYMBOL_QUEEN;
			symbolImageIndices[16] = SYMBOL_JACK;
			symbolImageIndices[17] = SYMBOL_TEN;
			symbolImageIndices[18] = SYMBOL_NINE;
			symbolImageIndices[42] = SYMBOL_FREE_SPIN;
				
			// The table is set before InitMathVars so the model's variables are built with it in
			// place.
			mathModel.SetSymbolImageIndices(symbolImageIndices);
			mathModel.InitMathVars();
		}
		
		protected override void InitSymbolPays()
		{
			base.InitSymbolPays();
			
			// Each symbol gets six pay entries, one per reel count: entry n-1 is the pay for a run
			// over the first n reels, for example iSymbolPay[s][2] for three reels.
			iSymbolPay = new int[MAX_SYMBOL_COUNT][];
			for (int a = 0; a < MAX_SYMBOL_COUNT; ++a)
			{
				iSymbolPay[a] = new int[6];
			}
			
			// Pays are filled only when the model is a RagingRhinoMathClass; otherwise every entry
			// stays 0 and the anyway-pay checks find nothing that pays.
			RagingRhinoMathClass rrMath = mathModel as RagingRhinoMathClass;
			if (rrMath != null)
			{
				rrMath.InitSymbolPays(iSymbolPay);
			}
		}
		
		protected override void InitSymbolRanks()
		{
			base.InitSymbolRanks();

			// Only these eight symbols get a rank here; the rest keep whatever the base class set.
			// The rank is what SlotEventLinePay carries for a win.
			iSymbolRank[SYMBOL_RHINO     ] = 0;
			iSymbolRank[SYMBOL_GORILLA   ] = 1;
			iSymbolRank[SYMBOL_CHEETAH   ] = 2;
			iSymbolRank[SYMBOL_ALLIGATOR ] = 3;
			iSymbolRank[SYMBOL_PORCUPINE ] = 4;
			iSymbolRank[SYMBOL_ACE       ] = 5;
			iSymbolRank[SYMBOL_KING      ] = 6;
			iSymbolRank[SYMBOL_QUEEN     ] = 7;
		}
		
		protected override void InitPaychartCoords()
		{
			base.InitPaychartCoords();
			
			pList_HydraPaychartCoords[1] = new PhantomRect(0.469531f,0.651389f,0.055469f,0.058333f);
			pList_HydraPaychartCoords[0] = new PhantomRect(0.322656f,0.651389f,0.055469f,0.058333f);
			pList_HydraPaychartCoords[2] = new PhantomRect(0.617969f,0.651389f,0.055469f,0.058333f);
			pList_HydraPaychartCoords[3] = new PhantomRect(0.336719f,0.744444f,0.327344f,0.061111f);
		}

		public override void InitPaycharts()
		{
			this.m_pPaychartObject = new HydraPaychart();
			// The pay pages are drawn over the reel plate's rect, and the three buttons use the
			// paychart rects set in InitPaychartCoords.
			this.m_pPaychartObject.SetPayglassDrawRect(this.GetReelPlateDrawRect());
			this.m_pPaychartObject.AddPaychartPage(pAssetMap_RR.pTexture_PayglassPage1);
			this.m_pPaychartObject.AddPaychartPage(pAssetMap_RR.pTexture_PayglassPage2);
			this.m_pPaychartObject.AddPaychartPage(pAssetMap_RR.pTexture_PayglassPage3);
			this.m_pPaychartObject.AddPaychartPage(pAssetMap_RR.pTexture_PayglassPage4);
			
			this.m_pPaychartObject.ActivateNavigationButton(0, pAssetMap_RR.pTexture_PaychartNavigationButton_Previous, this.pList_HydraPaychartCoords[0], this.pList_HydraPaychartCoords[0].Center(), assetMap_HydraBase.pSample_helpPrevious);
			this.m_pPaychartObject.ActivateNavigationButton(1, pAssetMap_RR.pTexture_PaychartNavigationButton_ReturnToGame, this.pList_HydraPaychartCoords[1], this.pList_HydraPaychartCoords[1].Center(), assetMap_HydraBase.pSample_helpReturnToGame);
			this.m_pPaychartObject.ActivateNavigationButton(2, pAssetMap_RR.pTexture_PaychartNavigationButton_Next, this.pList_HydraPaychartCoords[2], this.pList_HydraPaychartCoords[2].Center(), assetMap_HydraBase.pSample_helpNext);
			
			this.m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
		}
		
		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();

			paylines = new int[2][];
			// Each array gives the row per reel for all six reels: the first shape stays on row 1,
			// the second on row 2.
			paylines[0] = new int[]{1,1,1,1,1,1};
			paylines[1] = new int[]{2,2,2,2,2,2};
			
			paylineColors = new PhantomColor[] {
				new PhantomColor(1.0f, 162f / 255f, 0.0f, 1.0f),
				new PhantomColor(1.0f,  95f / 255f,  27f / 255f, 1.0f)
			};
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			
			(pSlotCelebrationManager as HydraBladeSlotCelebrations).AddWinMeterBackgroundTexture(pAssetMap_RR.pTexture_WinMeter, pList_HydraBladeCoords[14]);
			pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_RR.pSample_FreeSpinMusic,     null, null);
		}
		
		public override void InitInfotexts()
		{
			base.InitInfotexts();
		}
		
		protected override void InitSymbolLists()
		{
			// Builds the 15 symbols in id order, each at the base size divided by 1.6, with its
			// pay row and rank attached.
			for (int a = 0; a < 15; ++a)
			{
				HydraSymbol newSymbol = new HydraSymbol(a, pAssetMap_RR.pAnim_StaticSymbols[a],
				                                        0.147500f / 1.6f, 0.240000f / 1.6f);
				newSymbol.SetSymbolPay(iSymbolPay[a]);
				newSymbol.SetSymbolRank(iSymbolRank[a]);
				
				pSymbols_Main[a] = newSymbol;
			}
			
			// All three wilds substitute; the 2x and 3x wilds also carry a multiplier that
			// DoAnywayPayForSymbolOnReelset adds to a reel's line count.
			pSymbols_Main[SYMBOL_PAWSWILD      ].SetWildBehavior(true, true);
			pSymbols_Main[SYMBOL_WILD2X        ].SetWildBehavior(true, true);
			pSymbols_Main[SYMBOL_WILD2X        ].SetWildOnlyMultiplierBehavior(2, true);
			pSymbols_Main[SYMBOL_WILD3X        ].SetWildBehavior(true, true);
			pSymbols_Main[SYMBOL_WILD3X        ].SetWildOnlyMultiplierBehavior(3, true);
			
			// The bonus symbol neither substitutes nor is replaced by wilds; it is the scatter
			// that triggers and retriggers free spins.
			pSymbols_Main[SYMBOL_FREE_SPIN     ].SetWildBehavior(false, false);
			pSymbols_Main[SYMBOL_FREE_SPIN     ].SetIsScatterSymbol(true);
			pSymbols_Main[SYMBOL_FREE_SPIN     ].SetIsBonusSymbol(true);
			pSymbols_Main[SYMBOL_RHINO    ].SetRenderBehavior(true, true);
		}
		
		protected override void InitReelSets()
		{
			base.InitReelSets();
			
			RagingRhinoMathClass rrMath = mathModel as RagingRhinoMathClass;
			// Set 0 must be built first, because InitReelSet creates pWinstack only for set 0 and
			// every reel set's payline renderer takes whatever pWinstack holds at that moment.
			InitReelSet(REELSET_0, m_iBetPerLine, pSymbols_Main, paylines, paylineColors, rrMath.GetReelProbsForSet(0));
			InitReelSet(REELSET_1, m_iBetPerLine, pSymbols_Main, paylines, paylineColors, rrMath.GetReelProbsForSet(0));
			
			// Only set 0 is made active and visible here; InitReelSet leaves each new set
			// inactive, hidden and silent.
			pListReelSets[REELSET_0].SetIsActive(true);
			pListReelSets[REELSET_0].SetIsVisible(true);
			pListReelSets[REELSET_0].SetDoBroadcastLineInfo(true);
		}
		
		protected override void InitDashboard()
		{
			base.InitDashboard();
			
			if (CONFIG_UseInGameDashboard)
			{
				pDashboard.ActivateButton(0,         BUTTON_HELP,           pAssetMap_RR.pTextures_HelpButton,       pList_HydraBladeCoords[18],  pList_HydraBladeCoords[18].Center());
				pDashboard.ActivateButton(0,         BUTTON_DENOM,          pAssetMap_RR.pTextures_DenomButton,      pList_HydraBladeCoords[21],  pList_HydraBladeCoords[21].Center());
			}
		}
		
		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraReelSet.DelegateHandleReelLandedEvent handleReelLandedDelegate = HandleReelLandedEvent;
			// Index 1 is the base-coordinate rect set in InitBaseGameCoords for the dashboard
			// message.
			int g_nbWinningLinesIndex = 1;
			
			RagingRhinoReelSet rrRS = new RagingRhinoReelSet();
			rrRS.AttachHandleReelLandedEventDelegate(handleReelLandedDelegate);
			rrRS.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			
			rrRS.SetReelSetID(reelSetID);
			rrRS.AttachPaylineShapes(paylines);
			rrRS.AttachPaylineColors(paylineColors);
			rrRS.SetBetPerLine(betPerLine);
			rrRS.SetPaylinesBetCount(m_iPaylinesBetCount);
			rrRS.SetMessageFont(pAssetMap_RR.pFont_Meter);
			rrRS.SetDashboardMessageRect(pList_HydraBaseCoords[g_nbWinningLinesIndex]);
			
			PhantomArrayList<HydraSymbol> phantomSymbols = new PhantomArrayList<HydraSymbol>();
			// Clones symbols 1 to GetHighestAnywayPayingSymbolIndex, so the reel set's paying list
			// holds the rhino through the nine and leaves out the wilds and the bonus symbol.
			for (int a = 1; a <= GetHighestAnywayPayingSymbolIndex(); ++a)
			{
				phantomSymbols.Add(pSymbols_Main[a].Clone(false));
			}
			rrRS.SetPayingSymbols(phantomSymbols);
			
			// Six reels, each with its own probability row from reelProbs and its own clip rect
			// from GetClipRectForReelOnSet.
			for (int c = 0; c < 6; ++c)
			{
				HydraSlotReel reel = new HydraSlotReel(c, symbols, reelProbs[c], 4, GetClipRectForReelOnSet(reelSetID, c), true);
				reel.SetReelStopSound(pAssetMap_Blade.pSample_ReelStop);
				reel.SetMinimumScalePosition(pList_HydraBladeCoords[1].Center());
				rrRS.Add(reel);
			}
			
			PhantomArrayList<PhantomRect> tempRects = new PhantomArrayList<PhantomRect>();
			PhantomArrayList<PhantomRect> tempRectsArray = new PhantomArrayList<PhantomRect>();
			// tempRects collects rects 1 to 6 for the mini-reel grid and tempRectsArray collects
			// rects 8 to 13 for the winning-symbol area, one per reel.
			for (int indexBonus = 0; indexBonus < 6; ++indexBonus) {
				tempRects.Add(pList_RagingRhinoCoords[1 + indexBonus]);//1-6
				tempRectsArray.Add(pList_RagingRhinoCoords[8 + indexBonus]);//8-13
			}
			if(reelSetID == 0)
			{
				pWinstack = new HydraWinstack(pAssetMap_RR.pTexture_WinstackMiniReel,
				                              pList_HydraBladeCoords[5]  ,
				                              0.9f);
				pWinstack.InitGrid(assetMap_HydraBase.pTexture_whiteBox, pList_RagingRhinoCoords[7], tempRects, 4,
				                   pAssetMap_RR.pTileMap_MiniReelText, 1f, pList_HydraBladeCoords[27], 0, 1, 2);
				pWinstack.SetScaleAndOffsetForMiniReelText(1, 0.7f, new PhantomPoint(-0.0078125f, -0.0069444445f));
				pWinstack.SetScaleAndOffsetForMiniReelText(2, 0.7f, new PhantomPoint(-0.01171875f, -0.0069444445f));
				pWinstack.InitWinningSymbolArea(tempRectsArray, 0.3f, pList_HydraBladeCoords[28], pList_HydraBladeCoords[29]);
				pWinstack.InitPaysArea(pAssetMap_Blade.pFont_Blue, pList_HydraBladeCoords[20], 0.6f, pAssetMap_RR.pTexture_WinstackPays, pList_HydraBladeCoords[19]);
				pWinstack.InitAnywayPayComponents(pAssetMap_Blade.pFont_Blue, 0.3f, pAssetMap_RR.pTexture_LineSingular, pAssetMap_RR.pTexture_LinePlural);
				pWinstack.InitFeaturePaysComponents(pAssetMap_Blade.pFont_Blue, pList_HydraBladeCoords[28], 0.6f, "Free Spins Pay");
				pWinstack.InitBonusGuaranteeComponents(pAssetMap_RR.pTexture_BonusGuarantee, pList_HydraBladeCoords[5], 0.2f);
				
				// Every one of the 15 symbols gets its own cloned animation in the win stack,
				// keyed by symbol id.
				for (int a = 0; a < 15; ++a)
				{
					pWinstack.SetWinstackAnimatingTilemapForSymbol(a, pAssetMap_RR.pAnim_StaticSymbols[a].Clone(), a);
				}
			}
			
			// The renderer scales winning symbols about the reel frame's minimum centre and draws
			// shadow and outline textures around them with this small offset.
			PhantomPoint scaleOffset = new PhantomPoint(0.0048828125f, 0.008680555555555556f);
			
			HydraSymbolScalingPaylineRenderer hydraScalingPaylineRenderer
				= new HydraSymbolScalingPaylineRenderer(GetGlobalReelframeScale, pWinstack,
				                                        GetWinningSymbolMaxScale(), m_fPaylineCycleRate * 0.4f,
				                                        pPoint_ReelframeMinCenter, pAssetMap_RR.pTexture_BlackShadow,
				                                        pAssetMap_RR.pTexture_BlackOutline, pAssetMap_RR.pTexture_BlackOutline, scaleOffset
				                                       );
			rrRS.AttachPaylineRenderer(hydraScalingPaylineRenderer);
			
			rrRS.SetIsActive(false);
			rrRS.SetIsVisible(false);
			rrRS.SetDoBroadcastLineInfo(false);
			
			// Init runs only after the reels and renderer are attached, and only then is the set
			// added to pListReelSets, so its index equals reelSetID when sets are built in order.
			rrRS.Init();
			pListReelSets.Add(rrRS);
		}
		
		// Game Update functions

		public override void UpdateGame()
		{
			UpdateSlot();

			// The meter shows the celebration manager's current value plus the free spin win
			// offset while that offset is on, so the offset appears on top of the counted-up wins.
			long lSlotMeterCreditLines =
				this.pSlotCelebrationManager.GetCurrentValue() + (bIsShowingSpoofOffset ? i64SpoofOffset : 0);
			
			// Spin and cash-out are reported usable only while input is enabled and the reels are
			// showing; skill stop is offered whenever one is not already running.
			SlotEventDispatcher.Broadcast(new SlotEventDashInfo( m_iPaylinesBetCount,
				m_iBetPerLine, GetTotalBetAmount(true), m_iCredits, lSlotMeterCreditLines, m_iNumberOfFreeSpins,
				(!bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS), (m_eRenderState == RenderStates.SHOWING_REELS), false, m_strEncouragementText,
				!m_bDoingSkillStop, (!bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS),
				m_eGameState == GameStates.SPINNING_REELS, m_iNumberOfPaylines));

			pSprite_IntroMusicController.Update();
		}
		
		protected override void ResetSpinBasedVariables()
		{
			// Clears the offset display and resets the reel set's copy before the base reset runs,
			// so the offset never carries into the next spin.
			if(bIsShowingSpoofOffset)
				ResetFreeSpinWinOffsetSpoofingVariables();
			
			base.ResetSpinBasedVariables();
			
			pList_AllSymbolCombinations.Clear();
			pList_AllSymbolCombinationPositions.Clear();
			
			// The logo comes back at the start of each base game spin; during free spins it stays
			// as the transition left it.
			if (!m_bDoingFreeSpins)
				pSprite_Logo.SetFadeLevel(1.0f);

			iNumFreeSpinswon = -1;
			iNumBonusSymbolsLanded = 0;
		}
		
		protected override void HandleWinningSpin(long lWinAmount)
		{
			base.HandleWinningSpin(lWinAmount);
			pSprite_Logo.SetFadeLevel(0.0f);
		}

		protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
		{
			base.AddFreeSpinWinInfoToRelevantPaylineList(line);
			// Sets the flag that makes the next SetSlotToPayout switch on the offset display.
			bNextPayoutIncludesFreeSpinWins = true;
		}
		
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
		{
			// On the first payout after free spin wins, the offset is handed to the reel set and
			// the win stack is told whether the bonus guarantee should show.
			if (bNextPayoutIncludesFreeSpinWins)
			{
				bIsShowingSpoofOffset = true;
				(pListReelSets[GetAppropriateReelSet()] as RagingRhinoReelSet).SetFSOffsetSpoof(i64SpoofOffset);
				pWinstack.SetBonusGuaranteeShouldAppear(bUseBonusGuarantee);
				
				bNextPayoutIncludesFreeSpinWins = false;
			}
			
			// Anyway pay is computed here, and the base call gets false for paylines so it does
			// not also pay the two registered line shapes.
			if (bDoPaylinePayouts)
				DoAnywayPayPayouts();
			
			base.SetSlotToPayout(false, bDoScatterPayouts, bDoBonusOnlyPayout);
		}
		
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			
			// Queue order during free spins: retrigger first, then the multiplier-wild change,
			// then the show-all-combinations round last.
			if (m_bDoingFreeSpins || bTestFreeSpins)
			{
				// Two or more bonus symbols retrigger; bTestFreeSpins suppresses it.
				if (GameDoesRetriggerFreeSpins() && GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()) > 1 && !bTestFreeSpins)
				{
					bHasRetriggered = true;
					this.AddRetriggerBonusToQueue(theQueue);
				}
				
				// Wilds are changed to multiplier wilds on the reels here, when the round is
				// queued; the queued round only reveals the change with overlays.
				if (this.GetNumberOfWildsContributingToAnyPayline() > 0)
				{
					ClearGlobalScaleCountdown();
					DoChangeWildPrepWork();
					this.AddChangeWildsToMultipliersBonusToQueue(theQueue);
				}
			}
			else if(GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()) >= 3 && !bTestFreeSpins)
			{
				AddShowFreespinTriggerBeforeAllWinningCombinationsBonus(theQueue);
				pAssetMap_Blade.pSample_Bells.Play();
			}
			
			AddShowAllWinningCombinationsBonusToQueue(theQueue);
		}
		
		private void AddCleanupBonusHitsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation newBonus = new BonusInformation();
			
			newBonus.bHideHUDItems = false;
			newBonus.bNeedsToShowPaylineInfo = false;
			newBonus.bNeedToShowFreeSpinsRemainText = false;
			newBonus.bNeedToShowTriggeredText = false;
			
			newBonus.eTaskType = BonusRoundTasks.BONUS;
			newBonus.iUniqueID = 102;
			
			newBonus.fTimeToShowTriggered = 1f;
			newBonus.fTimeToTransitionOutOf = 1f;
			
			AddBonusToQueue(newBonus, theQueue);
		}
		
		private void AddShowFreespinTriggerBeforeAllWinningCombinationsBonus(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation newBonus = new BonusInformation();
			
			newBonus.bHideHUDItems = false;
			newBonus.bNeedsToShowPaylineInfo = false;
			newBonus.bNeedToShowFreeSpinsRemainText = false;
			newBonus.bNeedToShowTriggeredText = false;
			
			newBonus.eTaskType = BonusRoundTasks.BONUS;
			newBonus.iUniqueID = UNIQUE_ID_SHOW_FS_TRIGGER;
			
			newBonus.fTimeToShowTriggered = 1f;
			// The bonus waits 1500 in normal play but only 10 with insta spins on; the same
			// pattern shortens the other rounds below.
			newBonus.fTimeToTransitionOutOf = (bInstaSpinsEnabled) ? 10f : 1500.0f;
			
			newBonus.m_bUsePayoutTaskQueue = false;
			
			// The trigger display uses the winning lines for set 0, so the bonus symbols are what
			// SetTriggeredBonusSymbolsToAnimate animates.
			SetWinningLinesForBonus(newBonus, GetAppropriateReelSet());
			
			AddBonusToQueue(newBonus, theQueue);
		}

		private void AddChangeWildsToMultipliersBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation newBonus = new BonusInformation();

			newBonus.bHideHUDItems = false;
			newBonus.bNeedsToShowPaylineInfo = false;
			newBonus.bNeedToShowFreeSpinsRemainText = false;
			newBonus.bNeedToShowTriggeredText = false;

			newBonus.iUniqueID = UNIQUE_ID_SHOW_MULTIPLIER_WILDS;

			newBonus.fTimeToShowTriggered = 1f;
			newBonus.fTimeToTransitionOutOf = (bInstaSpinsEnabled) ? 10f : 1500.0f;

			newBonus.m_bUsePayoutTaskQueue = false;

			AddBonusToQueue(newBonus, theQueue);
		}
		
		protected override void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddRetriggerBonusToQueue(theQueue);
			
			// Broadcasts special event id 0 with an increment of 1 each time a retrigger round is
			// queued.
			SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
			UnityEngine.Debug.Log("Achievement Broadcast: #25 Retrigger the Bonus Round 5 times.  Special Event, ID = 0, Incr. = 1");
		}

		private void SetupShowAllWinningSymbolsBonus(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation newBonus = new BonusInformation();
			
			newBonus.bHideHUDItems = false;
			newBonus.bNeedsToShowPaylineInfo = false;
			newBonus.bNeedToShowFreeSpinsRemainText = false;
			newBonus.bNeedToShowTriggeredText = false;
			
			newBonus.eTaskType = BonusRoundTasks.BONUS;
			newBonus.iUniqueID = UNIQUE_ID_SHOW_ALL_WINNING_COMBOS;
			
			newBonus.fTimeToShowTriggered = 1f;
			newBonus.fTimeToTransitionOutOf = (bInstaSpinsEnabled) ? 10f : 1000.0f;

			newBonus.m_bUsePayoutTaskQueue = false;
			
			// All winning symbols of every combination go into one line of type SPECIFIC_SYMBOLS,
			// with each position added as a symbol of interest, so they show together rather than
			// one combination at a time.
			newBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			newBonus.line.winningSymbolCount = pList_AllSymbolCombinations.Size();
			newBonus.line.SetSymbolsInPayline(pList_AllSymbolCombinations);
			
			for (int a = 0; a < pList_AllSymbolCombinationPositions.Size(); ++a)
			{
				newBonus.line.AddSymbolOfInterest(pList_AllSymbolCombinationPositions[a].reel,
					pList_AllSymbolCombinationPositions[a].row);
			}
			
			(pListReelSets[GetAppropriateReelSet()] as RagingRhinoReelSet).SetAttachedPaylineRendererCycleRate(2000f);
			
			AddBonusToQueue(newBonus, theQueue);
		}
		
		private void AddShowAllWinningCombinationsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Fills the combination lists from set 0; the round is queued only when something won
			// and insta spins are off.
			DoFindTotalAmountOfWinningSymbolsForReelset(pListReelSets[GetAppropriateReelSet()]);
			if (pList_AllSymbolCombinations.Size() > 0 && !this.bInstaSpinsEnabled)
			{
				SetupShowAllWinningSymbolsBonus(theQueue);
			}
		}
		
		private int GetNumberOfWildsContributingToAnyPayline()
		{
			PhantomArrayList<SlotSymbolPosition> finalPaylineWilds = GetWildPositionsContributingToAnyPayline(pListReelSets[GetAppropriateReelSet()]);
			return finalPaylineWilds.Size();
		}

		protected override void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line)
		{
			// For the combinations round a rhino run covering one or two reels leaves the rhinos
			// still and gives only the other symbols the normal-payline animation; longer runs,
			// and no run at all, use the base animation.
			if (this.GetCurrentBonusID() == UNIQUE_ID_SHOW_ALL_WINNING_COMBOS)
			{
				int baseLength = GetBasePaylineLengthForSymbol(line.symbolsOfInterest, SYMBOL_RHINO);
				if (baseLength < 3 && baseLength != 0)
				{
					PhantomArrayList<HydraSymbol> allPaylineSymbols = line.GetSymbolsInPayline();
					for (int a = 0; a < allPaylineSymbols.Size(); ++a)
					{
						if (allPaylineSymbols[a].GetIndex() != SYMBOL_RHINO)
						{
							allPaylineSymbols[a].StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
						}
					}
				}
				else
				{
					base.SetTriggeredBonusSymbolsToAnimate(line);
				}
				
				// The payline is drawn for the combinations and trigger rounds, and the rhino
				// sound is queued only when a rhino run covers three or more reels.
				pListReelSets[GetAppropriateReelSet()].CreatePayline(line);
				if (this.ShouldRhinoSymbolSoundPlay(line))
				{
					this.pSprite_Timer.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), this.pAssetMap_RR.pSample_RhinoReelSymbol);
				}
			}
			else if (this.GetCurrentBonusID() == UNIQUE_ID_SHOW_FS_TRIGGER)
			{
				base.SetTriggeredBonusSymbolsToAnimate(line);
				pListReelSets[GetAppropriateReelSet()].CreatePayline(line);
			}
			else if(this.GetCurrentBonusID() != 97 &&
					this.GetCurrentBonusID() != UNIQUE_ID_FS_TRANS_IN && 
			        this.GetCurrentBonusID() != UNIQUE_ID_FS_TRANS_OUT)
			{
				base.SetTriggeredBonusSymbolsToAnimate(line);
			}
		}
		
		/// <summary>
		/// Counts distinct reels among the positions that hold the given symbol, or hold a wild
		/// once at least one reel has been counted. For example rhino, wild, rhino on reels 0, 1
		/// and 2 gives 3, while a wild listed first on reel 0 is skipped.
		/// </summary>
		private int GetBasePaylineLengthForSymbol(PhantomArrayList<SlotSymbolPosition> symbolsOfInterest, int iSymbolIndex)
		{
			PhantomArrayList<int> reelsUsed = new PhantomArrayList<int>();
			
			for (int a = 0; a < symbolsOfInterest.Size(); ++a)
			{
				if (reelsUsed.Contains(symbolsOfInterest[a].reel) == false)
				{
					HydraSymbol symbolImage = pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(symbolsOfInterest[a].reel, symbolsOfInterest[a].row);
					if ((symbolImage.SymbolIsWild() && reelsUsed.Size() > 0) || pListReelSets[GetAppropriateReelSet()].GetSymbolImageIndex(symbolsOfInterest[a].reel, symbolsOfInterest[a].row) == iSymbolIndex)
					{
						reelsUsed.Add(symbolsOfInterest[a].reel);
					}
				}
			}
			
			return reelsUsed.Size();
		}
		
		private bool ShouldRhinoSymbolSoundPlay(WinningLineInfo line)
		{
			return GetBasePaylineLengthForSymbol(line.symbolsOfInterest, SYMBOL_RHINO) > 2;
		}
		
		/// <summary>
		/// Base init runs first, then this game's own rounds are started by bonus id; ids it does
		/// not own start nothing extra here.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			
			if (this.GetCurrentBonusID() == UNIQUE_ID_SHOW_ALL_WINNING_COMBOS)
			{
				this.InitShowAllCombinationsBonus();
			}
			else if (this.GetCurrentBonusID() == UNIQUE_ID_SHOW_MULTIPLIER_WILDS)
			{
				this.InitChangeWildsBonus();
			}
			else if (this.GetCurrentBonusID() == UNIQUE_ID_SHOW_FS_TRIGGER)
			{
				this.InitShowFSTriggerBonus();
			}
		}
		
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			
			if (this.GetCurrentBonusID() == UNIQUE_ID_SHOW_ALL_WINNING_COMBOS)
			{
				this.UpdateShowAllCombinationsBonus();
			}
			else if (this.GetCurrentBonusID() == UNIQUE_ID_SHOW_MULTIPLIER_WILDS)
			{
				this.UpdateChangeWildsBonus();
			}
			else if (this.GetCurrentBonusID() == UNIQUE_ID_SHOW_FS_TRIGGER)
			{
				this.UpdateShowFSTriggerBonus();
			}
		}
		
		// Individual Bonus functions
		private void InitShowAllCombinationsBonus()
		{
			if (!this.bInstaSpinsEnabled)
			{
				// The round stays up for one and a half payline cycles before the timer lets it
				// finish; with insta spins nothing is queued, so ActionsComplete lets it end on
				// the next update.
				float fTime = PhantomUtil.PhantomGetTimeMS();

				fTime += this.m_fPaylineCycleRate * 1.5f;

				pSprite_Timer.QueueDummyAction(fTime, 1f);
			}
		}
		
		private int GetNumberOfSymbolsFromAllSymbolCombinations(int iSymbolIndex)
		{
			int numberFoundSoFar = 0;
			
			for (int a = 0; a < pList_AllSymbolCombinations.Size(); ++a)
			{
				if (pList_AllSymbolCombinations[a].GetIndex() == iSymbolIndex)
				{
					++numberFoundSoFar;
				}
			}
			
			return numberFoundSoFar;
		}
		
		private void UpdateShowAllCombinationsBonus()
		{
			if (pSprite_Timer.ActionsComplete())
			{
				// Overlays from the multiplier-wild round are removed when this round ends, so
				// they stay on screen until all combinations have been shown.
				pSprites_WildOverlays.Clear();
				CheckPayoutStatus();
			}
		}
		
		private void InitShowFSTriggerBonus()
		{
			if (!this.bInstaSpinsEnabled)
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				
				fTime += this.m_fPaylineCycleRate * 1.5f;
				
				pSprite_Timer.QueueDummyAction(fTime, 1f);
			}
		}
		
		private void UpdateShowFSTriggerBonus()
		{
			if (pSprite_Timer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}
		
		/// <summary>
		/// For each contributing wild the math model picks a multiplier, which is mapped to a
		/// symbol id and written into the reel set at that position; the id list stays in step with
		/// pList_WildPositions.
		/// </summary>
		private void DoChangeWildPrepWork()
		{
			pList_WildSymbolImageIndices.Clear();
			
			pList_WildPositions = this.GetWildPositionsContributingToAnyPayline(pListReelSets[GetAppropriateReelSet()]);
			
			for (int a = 0; a < pList_WildPositions.Size(); ++a)
			{
				int newWildImageIndex = GetRandomWildMultiplierValue();
				int newSlotSymbolIndex = GetNewSymbolIndexForMultiplierWild(newWildImageIndex);
				
				pList_WildSymbolImageIndices.Add(newSlotSymbolIndex);
				pListReelSets[GetAppropriateReelSet()].SetSymbolType(pList_WildPositions[a].reel, pList_WildPositions[a].row, newSlotSymbolIndex);
			}
		}
		
		private void InitChangeWildsBonus()
		{
			// Overlays appear one at a time, 1500 apart; for three wilds they start at t, t + 1500
			// and t + 3000, and the timer completes at t + 4500.
			float fTime = PhantomUtil.PhantomGetTimeMS();
			HydraReelSet pSet = this.pListReelSets[GetAppropriateReelSet()];
			
			for (int a = 0; a < pList_WildPositions.Size(); ++a)
			{
				SlotSymbolPosition currentPos = pList_WildPositions[a];
				
				HydraSymbol symbol = pSet.GetHydraSymbolImage(currentPos.reel, currentPos.row);
				int newImageIndex = pList_WildSymbolImageIndices[a];
				// The overlay is cloned from the new symbol's animation and placed over the symbol
				// already on the reel.
				PhantomSprite newWildOverlay = new PhantomSprite(pAssetMap_RR.pAnim_StaticSymbols[newImageIndex].Clone());
				newWildOverlay.SetFadeLevel(0.0f);
				newWildOverlay.SetMidPosition(symbol.GetMidPosition());
				
				if (!this.bInstaSpinsEnabled)
				{
					newWildOverlay.QueueFade(fTime, 0.0f, 1.0f, 0f);

					newWildOverlay.QueueStartAnimation(fTime);
					newWildOverlay.QueuePlaySound(fTime, pAssetMap_RR.pSample_RhinoMultiplier);
				}
				
				pSprites_WildOverlays.Add(newWildOverlay);
				
				if (!this.bInstaSpinsEnabled)
				{
					fTime += 1500f;
				}
			}
			if (!this.bInstaSpinsEnabled)
				pSprite_Timer.QueueDummyAction(fTime, 1f);
		}
		
		/// <summary>
		/// 2 gives the 2x wild, 3 gives the 3x wild, and any other value gives the plain wild.
		/// </summary>
		private int GetNewSymbolIndexForMultiplierWild(int iMultiplierValue)
		{
			switch (iMultiplierValue)
			{
				case 2: return SYMBOL_WILD2X;
				case 3: return SYMBOL_WILD3X;
			}
			
			return SYMBOL_PAWSWILD;
		}
		
		private void UpdateChangeWildsBonus()
		{
			if (pSprite_Timer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}
		
		// Free spins Transition in
		protected override bool GameDoesDoTransIn() { return true; }

		
		/// <summary>
		/// Zeroes the stored offset, turns off its display and clears the reel set's copy.
		/// </summary>
		private void ResetFreeSpinWinOffsetSpoofingVariables()
		{
			i64SpoofOffset = 0;
			bIsShowingSpoofOffset = false;
			(pListReelSets[GetAppropriateReelSet()] as RagingRhinoReelSet).SetFSOffsetSpoof(0);
		}
		
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			// The offset is taken after the bonus guarantee amount is set, so i64SpoofOffset holds
			// the value after both steps.
			SetFreeSpinWinOffset();
			CalculateBonusGuaranteeOffset();
			i64SpoofOffset = iFreeSpinWinOffset;
			
			if (!this.bInstaSpinsEnabled)
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				pSprite_Logo.QueueFade(fTime, 1.0f, 0.0f, 0f);
				// Timeline: the logo fades out and the triggered banner fades in at t, then at t +
				// 2000 the banner is swapped for the awarded panel and the count-up starts.
				pSprite_BonusTriggered.QueueFade(fTime, 0.0f, 1.0f, 150f);
				BeginGlobalReelframeScaleFromCurrentScale(fTime, GetGlobalScaleMin(),
					GetDurationToScaleToSpecificAmount(GetGlobalScaleMin()));
				
				pSprite_Timer.QueuePlaySound(fTime, pAssetMap_RR.pSample_FreeSpinIntro);
				
				fTime += 2000.0f;
				
				pSprite_BonusTriggered.QueueFade(fTime, 1.0f, 0.0f, 150f);
				pSprite_FSAwarded.QueueFade(fTime, 0.0f, 1.0f, 150f);
				pSprite_FSAwardedText.QueueFade(fTime, 0.0f, 1.0f, 150f);
				pSprite_ClickToContinue.QueueFade(fTime, 0.0f, 1.0f, 150f);
				
				// The count-up returns the time its last number is shown, so click-to-continue
				// fades out and the timer completes right after it.
				fTime = CountupFreeSpinsWon(fTime);
				
				pSprite_ClickToContinue.QueueFade(fTime, 1.0f, 0.0f, 150f);
				
				pSprite_Timer.QueueDummyAction(fTime, 1f);
				
				fTime += 500.0f;
			}
		}
		
		private void CalculateBonusGuaranteeOffset()
		{
			// Sums credits from the dummy lines whose paylineIndex is -1 and stores that total as
			// the bonus guarantee offset.
			long lGuaranteeWinnings = 0;
			PhantomArrayList<WinningLineInfo> dummyPaylines = pListReelSets[GetAppropriateReelSet()].GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);
			for (int a = 0; a < dummyPaylines.Size(); ++a)
			{
				if (dummyPaylines[a].paylineIndex == -1)
				{
					lGuaranteeWinnings += dummyPaylines[a].creditsWon;
				}
			}
			
			SetBonusGuaranteeOffset(lGuaranteeWinnings);
		}
		
		protected override void UpdateFSTransIn()
		{
			base.UpdateFSTransIn();
			
			if (pSprite_Timer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}
		
		protected float CountupFreeSpinsWon(float fTime)
		{
			int a;

			int iIndexNormalIncrement = 0;
			int iIndexFastestIncrement = 1;
			int iIndexSlightlyFasterIncrement = 2;
			int iIndexSlowestIncrement = 3;
			
			bool[] bIncrementArray = new bool[4];
			float fIncrementRate;
			// Each tier's rate times its top count is about 1250 ms: 8 × 156.25, 15 × 83.33, 20 ×
			// 62.5 and 50 × 25. Above 50 the rate is 25 and no tier flag is set, so no sounds
			// play.
			if (iNumFreeSpinswon <= 8)
			{
				fIncrementRate = 156.25f;
				bIncrementArray[iIndexNormalIncrement] = true;
			}
			else if (iNumFreeSpinswon <= 15)
			{
				fIncrementRate = 83.33f;
				bIncrementArray[iIndexFastestIncrement] = true;
			}
			else if (iNumFreeSpinswon <= 20)
			{
				fIncrementRate = 62.50f;
				bIncrementArray[iIndexSlightlyFasterIncrement] = true;
			}
			else if (iNumFreeSpinswon <= 50)
			{
				fIncrementRate = 25.00f;
				bIncrementArray[iIndexSlowestIncrement] = true;
			}
			else
			{
				fIncrementRate = 25.00f;
			}
		
			// Each step shows the next number and adds one rate to fTime. For 15 spins the text
			// runs 1 to 15 with a sound on even numbers only (7 sounds), and the returned time is
			// fTime plus about 1250.
			for(a=1 ; a <= iNumFreeSpinswon ; a++, fTime += fIncrementRate)
			{
				pSprite_FSAwardedText.QueueChangeText(fTime, a.ToString());
				if (bIncrementArray[iIndexNormalIncrement])
				{
					pSprite_FSAwardedText.QueuePlaySound(fTime, this.assetMap_HydraBase.pSample_menuup);
				}
				else if (bIncrementArray[iIndexFastestIncrement] || bIncrementArray[iIndexSlightlyFasterIncrement])
				{
					if ((a % 2) == 0)
						pSprite_FSAwardedText.QueuePlaySound(fTime, this.assetMap_HydraBase.pSample_menuup);
				}
				else if (bIncrementArray[iIndexSlowestIncrement])
				{
					if ((a % 6) == 0)
						pSprite_FSAwardedText.QueuePlaySound(fTime, this.assetMap_HydraBase.pSample_menuup);
				}
			}
			return fTime;
		}
		
		// Free spins Click to Continue

		protected override bool GameDoesClickToContinue() { return true; }

        protected override void InitFSClickToContinue()
		{
			base.InitFSClickToContinue();
			if (!this.bInstaSpinsEnabled)
			{
				// The free spin music starts here, and the timer holds the prompt for 500 before
				// it accepts a click.
				pSlotCelebrationManager.StartFreeSpinMusic();
				
				float fTime = PhantomUtil.PhantomGetTimeMS();
				fTime += 500.0f;
				pSprite_Timer.QueueDummyAction(fTime, 1f);
			}
		}
		
		protected override void UpdateFSClickToContinue()
		{
			base.UpdateFSClickToContinue();

			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			if (pSprite_Timer.ActionsComplete())
			{
				// While waiting, the prompt blinks: fade in, hold 1250, fade out, then a 250 gap,
				// and a new blink is queued each time the previous one finishes.
				if (pSprite_ClickToContinue.ActionsComplete() && !bInstaSpinsEnabled)
				{
					pSprite_ClickToContinue.QueueFade(fTime, 0.0f, 1.0f, 150f);
					fTime += 1250.0f;
					pSprite_ClickToContinue.QueueFade(fTime, 1.0f, 0.0f, 150f);
					fTime += 250.0f;
					pSprite_ClickToContinue.QueueDummyAction(fTime, 1f);
				}
				
				// A mouse release, or insta spins, ends the prompt: the blink is cleared and the
				// prompt and awarded panel fade out over 250.
				if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
				{
					if (!bInstaSpinsEnabled)
					{
						pSprite_ClickToContinue.ClearActionsQueue();
						pSprite_ClickToContinue.QueueFade(fTime, 1.0f, 0.0f, 250f);
						pSprite_FSAwarded.QueueFade(fTime, 1.0f, 0.0f, 250f);
						pSprite_FSAwardedText.QueueFade(fTime, 1.0f, 0.0f, 250f);
					}
					CheckPayoutStatus();
				}
			}
		}
		
		// Free spins Transition out
		
		protected override bool GameDoesDoTransOut() { return true; }
		
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			if (!this.bInstaSpinsEnabled)
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				// The free spin music fades over 100 and the end sample plays; the round lasts
				// 2000, and the bonus guarantee shows at once when it applies.
				pSlotCelebrationManager.StopFreeSpinMusic(100.0f);
				pAssetMap_RR.pSample_FreeSpinEnd.Play();
				
				pSprite_Timer.QueueDummyAction(fTime + 2000f, 1f);
				if (bUseBonusGuarantee)
				{
					pSprite_BonusGuarantee.SetFadeLevel(1.0f);
				}
			}
		}
		
		protected override void UpdateFSTransOut()
		{
			base.UpdateFSTransOut();
			
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			if (pSprite_Timer.ActionsComplete())
			{
				CheckPayoutStatus();
				// The guarantee panel is queued to vanish 1000 after the round completes.
				fTime += 1000f;
				pSprite_BonusGuarantee.QueueFade(fTime, 1.0f, 0.0f, 0f);
			}
		}
		
		// Free Spins retrigger sequence
		
		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();
			
			if (!this.bInstaSpinsEnabled)
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				
				pSprite_RetriggerFSAwarded.QueueFade(fTime, 0.0f, 1.0f, 150f);
				pSprite_RetriggerFrame.QueueFade(fTime, 0.0f, 1.0f, 150f);
				pSprite_RetriggerText.QueueFade(fTime, 0.0f, 1.0f, 150f);
				// The panel shows the retrigger award for the current bonus-symbol count and stays
				// for 2500 before the timer completes.
				pSprite_RetriggerText.QueueChangeText(fTime, GetNumberOfRetriggerSpinsAwarded().ToString());
				
				fTime += 2500f;
				
				pSprite_Timer.QueueDummyAction(fTime, 1f);
			}
		}
		
		protected override void UpdateFSRetrigger()
		{
			base.UpdateFSRetrigger();
			
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			if (pSprite_Timer.ActionsComplete())
			{
				if (!bInstaSpinsEnabled)
				{
					pSprite_RetriggerFSAwarded.QueueFade(fTime, 1.0f, 0.0f, 150f);
					pSprite_RetriggerFrame.QueueFade(fTime, 1.0f, 0.0f, 150f);
					pSprite_RetriggerText.QueueFade(fTime, 1.0f, 0.0f, 150f);
				}
				
				CheckPayoutStatus();
			}
		}
		
		protected virtual PhantomRect GetClipRectForReelOnSet(int iSetID, int iReelID)
		{
			return GetClipRectForReelOnSetAtFullSize(iSetID, iReelID);
		}
		
		protected virtual PhantomRect GetClipRectForReelOnSetAtFullSize(int iSetID, int iReelID)
		{
			// Six columns of equal width for reel ids 0 to 5; any other id gets a small rect at
			// the origin.
			switch (iReelID)
			{
				case 0: return new PhantomRect(0.166406f, 0.080556f, 0.109375f, 0.627778f);
				case 1: return new PhantomRect(0.278125f, 0.080556f, 0.109375f, 0.627778f);
				case 2: return new PhantomRect(0.389063f, 0.080556f, 0.109375f, 0.627778f);
				case 3: return new PhantomRect(0.500781f, 0.080556f, 0.109375f, 0.627778f);
				case 4: return new PhantomRect(0.611719f, 0.080556f, 0.109375f, 0.627778f);
				case 5: return new PhantomRect(0.723438f, 0.080556f, 0.109375f, 0.627778f);
				default: return new PhantomRect(0f, 0f, 0.078125f, 0.138889f);
			}
		}
		
		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			base.HandleReelLandedEvent(reelSetID, reelID);
			
			// Rows 1 to 4 of the landed reel are checked for the bonus symbol.
			for (int a = 1; a < 5; ++a)
			{
				if (GetSymbolImageIndex(reelSetID, reelID, a) == SYMBOL_FREE_SPIN)
				{
					if (!m_bDoingFreeSpins)
					{
						// In the base game reel 4 needs at least one earlier hit and reel 5 at
						// least two, so a hit there animates only while the count can still reach
						// the three used for the trigger. In free spins reel 5 needs one earlier
						// hit, matching the retrigger at two.
						if (reelID <= 3)
						{
							PlayBonusHitAnimation(reelID, a);
						}
						else if (reelID == 4 && iNumBonusSymbolsLanded > 0)
						{
							PlayBonusHitAnimation(reelID, a);
						}
						else if (reelID == 5 && iNumBonusSymbolsLanded > 1)
						{
							PlayBonusHitAnimation(reelID, a);
						}
					}
					else if (reelID <= 4)
					{
						PlayBonusHitAnimation(reelID, a);
					}
					else if (reelID == 5 && iNumBonusSymbolsLanded > 0)
					{
						PlayBonusHitAnimation(reelID, a);
					}
				}
			}
			
			// Reels stop in a chain: each landed reel stops the next one 250 later, and reel 5
			// ends the chain.
			bool shouldStopReel = (reelID == 5);
			
			if (shouldStopReel == false)
			{
				pListReelSets[reelSetID].StopReel(reelID + 1, 250.0f);
			}
		}
		
		private void PlayBonusHitAnimation(int reelID, int rowID)
		{
			if (!bInstaSpinsEnabled)
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				fTime += 325f;
				// The effect starts 325 after the landing and fades out after 62.5 per tile, for
				// example 1250 later with 20 tiles. The sound is picked by the hit count before
				// this hit, so the first hit uses entry 0.
				pSprites_BonusHit[reelID].QueueFade(fTime, 0.0f, 1.0f, 0f);
				pSprites_BonusHit[reelID].QueueTileMapAnimation(fTime, 0, pSprites_BonusHit[reelID].GetNumberOfTiles(), 16f);
				pSprites_BonusHit[reelID].SetMidPosition(GetSymbolMidPosition(GetAppropriateReelSet(), reelID, rowID));
				
				pSprite_Timer.QueuePlaySound(fTime, pAssetMap_Blade.pSamples_BladeBonusTrigs[iNumBonusSymbolsLanded]);
				
				fTime += 62.5f * pSprites_BonusHit[reelID].GetNumberOfTiles();
				pSprites_BonusHit[reelID].QueueFade(fTime, 1.0f, 0.0f, 0f);
			}

			// Counted even with insta spins, so the gating and retrigger logic still see every
			// hit.
			++iNumBonusSymbolsLanded;
		}
		
		public override void SetAllReelsToSpin()
		{
			base.SetAllReelsToSpin();
			
			for (int a = 0; a < 6; ++a)
			{
				// Any visible hit effect makes StopBonusHitAnimation clear all six sprites at
				// once.
				if (pSprites_BonusHit[a].GetFadeLevel() > 0.0f)
				{
					StopBonusHitAnimation();
				}
			}
		}
		
		private void StopBonusHitAnimation()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			for (int a = 0; a < 6; ++a)
			{
				pSprites_BonusHit[a].ClearActionsQueue();
				pSprites_BonusHit[a].QueueStopAnimation(fTime);
				pSprites_BonusHit[a].QueueFade(fTime, 1.0f, 0.0f, 0f);
			}
		}
		
		public override long GetTotalBetAmount(bool includeFeatureBet)
		{
			// The total bet is always 40 times the bet per line, whatever includeFeatureBet says;
			// a bet of 5 per line gives 200.
			return 40 * m_iBetPerLine;
		}
		
		// Raging Rhino specific functions
		
		// Anyway Pay functions
		protected virtual void DoAnywayPayPayouts()
		{
			// Both reel sets are checked, but only the active ones pay.
			for (int a = 0; a < 2; ++a)
			{
				if (pListReelSets[a].GetIsActive())
				{
					DoAnywayPayForReelset(pListReelSets[a]);
				}
			}

			pListReelSets[GetAppropriateReelSet()].GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);
		}
		
		protected virtual void DoAnywayPayForReelset(HydraReelSet pSet)
		{
			// Starts at index 0, so the plain wild is evaluated as a paying symbol along with the
			// rhino through the nine.
			for (int a = 0; a <= GetHighestAnywayPayingSymbolIndex(); ++a)
			{
				DoAnywayPayForSymbolOnReelset(a, pSet);
			}
		}
		
		protected void DoFindTotalAmountOfWinningSymbolsForReelset(HydraReelSet pSet)
		{
			// The list made here is passed to each search but is not filled by it; results go into
			// pList_AllSymbolCombinations and its position list, then any paying scatters are
			// added.
			PhantomArrayList<SlotSymbolPosition> wildLocations = new PhantomArrayList<SlotSymbolPosition>();
			
			for (int a = 0; a <= GetHighestAnywayPayingSymbolIndex(); ++a)
			{
				FindAllCombinationsForSymbolOnSet(a, pSet, wildLocations);
			}
			
			FindPayingScatterSymbols();
		}
		
		protected virtual void DoAnywayPayForSymbolOnReelset(int iSymbolIndex, HydraReelSet pSet)
		{
			int payingReelCount = 0;
			long lCreditsWon = 0;
			int iWildMultiplier = 0;
			int[] symbolsOnReels = new int[pSet.GetNumberOfReels()];
			int[] wildsOnReels = new int[pSet.GetNumberOfReels()];
			PhantomArrayList<HydraSymbol> paylineSymbols = new PhantomArrayList<HydraSymbol>();
			PhantomArrayList<SlotSymbolPosition> symbolLocations = new PhantomArrayList<SlotSymbolPosition>();
			HydraSymbol payingSymbol;

			HydraSymbol sequenceSubstitutionSymbol = null;
			
			for (int r = 0; r < wildsOnReels.Length; ++r)
				wildsOnReels[r] = 0;
			
			// The run covers consecutive reels from reel 0 that hold the symbol, or a wild once
			// the run has started; the first reel without either ends it.
			for (int r = 0; r < pSet.GetNumberOfReels(); ++r)
			{
				if (pSet.GetNumberOfSymbolsOnReel(r, iSymbolIndex) > 0 || AreTherePaylineContributingWildsOnReel(payingReelCount, pSet, r))
				{
					payingReelCount++;
				}
				else break;
			}
			
			// A win needs a nonzero pay for the run length. Each reel's count is the symbol plus
			// all three wild kinds, and a 2x or 3x wild that matches adds 1 or 2 more through
			// wildsOnReels.
			if (payingReelCount > 0 && iSymbolPay[iSymbolIndex][payingReelCount - 1] > 0)
			{
				for (int r = 0; r < payingReelCount; ++r)
				{
					symbolsOnReels[r] = pSet.GetNumberOfSymbolsOnReel(r, iSymbolIndex);
					symbolsOnReels[r] += pSet.GetNumberOfSymbolsOnReel(r, SYMBOL_PAWSWILD);
					symbolsOnReels[r] += pSet.GetNumberOfSymbolsOnReel(r, SYMBOL_WILD2X);
					symbolsOnReels[r] += pSet.GetNumberOfSymbolsOnReel(r, SYMBOL_WILD3X);

					for (int c = 1; c <= pSet.GetNumberOfVisibleRowsForReel(r); ++c)
					{
						payingSymbol = pSet.GetHydraSymbolImage(r, c);
						// The first match becomes the symbol later wilds are tested against, so on
						// later reels a wild counts only if that first symbol accepts wild
						// substitution.
						if (payingSymbol.GetIndex() == iSymbolIndex || CanSymbolSubstituteForParticularSymbol(payingSymbol, sequenceSubstitutionSymbol))
						{
							if (paylineSymbols.Size() == 0)
							{
								sequenceSubstitutionSymbol = payingSymbol;
							}
							if(payingSymbol.GetWildOnlyMultiplier() >= 2)
							{
								wildsOnReels[r] += (payingSymbol.GetWildOnlyMultiplier() - 1);
							}
							paylineSymbols.Add(payingSymbol);
							symbolLocations.Add(new SlotSymbolPosition(r, c));
						}
					}
				}

				// Lines are multiplied reel by reel, and reel 0 adds no wild multiplier. Example:
				// 2 cheetahs on reel 0, a cheetah and a 2x wild on reel 1, one cheetah on reel 2
				// gives 2 × (2 + 1) × 1 = 6 lines.
				int iLinesWon = symbolsOnReels[0];
				for (int r = 1; r < payingReelCount; ++r)
				{
					iLinesWon *= symbolsOnReels[r] + wildsOnReels[r];
				}

				int iBasePay = iSymbolPay[iSymbolIndex][payingReelCount - 1];
				// Credits are base pay × lines × bet per line, computed in long to avoid int
				// overflow, then scaled by the reel set's payout multiplier.
				lCreditsWon = (long) iBasePay * (long) iLinesWon * m_iBetPerLine;
				if (lCreditsWon > 0)
				{
					long lPayMultiplierValue = pSet.GetMultiplierForPayout();
					
					long lFinalCreditAmount = lCreditsWon * lPayMultiplierValue;
					
					// Pay the winningline out properly
					WinningLineInfo currentPayline = new WinningLineInfo();
					
					currentPayline.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					// The symbol id is stored as the payline index, so each paying symbol has its
					// own anyway-pay entry in the win stack.
					currentPayline.paylineIndex = iSymbolIndex;
					currentPayline.winningSymbolCount = paylineSymbols.Size();
					currentPayline.AddWinningSymbol(iSymbolIndex);
					currentPayline.text = GetAnywayPayWinningLineText(lFinalCreditAmount, iLinesWon, iBasePay, pSet.GetMultiplierForPayout(), iWildMultiplier);
					currentPayline.creditsWon = lFinalCreditAmount;
					currentPayline.payboxColor = this.GetColorForBonusPaybox();
					currentPayline.SetSymbolsInPayline(paylineSymbols);
					currentPayline.SetWinningHydraSymbol(paylineSymbols[0]);
					
					for (int a = 0; a < symbolLocations.Size(); ++a)
					{
						currentPayline.AddSymbolOfInterest(symbolLocations[a].reel,
						                                   symbolLocations[a].row);
					}
					
					pWinstack.AddPaylineInformationForAnywayPaylineIndex(iSymbolIndex, currentPayline.symbolsOfInterest,
					                                                     currentPayline, payingReelCount, m_iBetPerLine, iLinesWon);
					SlotEventDispatcher.Broadcast(new SlotEventLinePay(currentPayline
						.GetWinningHydraSymbol()
						.GetSymbolRank(),
						payingReelCount,
						true));
					pSet.AddWinningLine(currentPayline);
				}
			}
		}
		protected override PhantomColor GetColorForBonusPaybox() { return new PhantomColor(0.98f, 0f, 0.482f, 1.0f); }
		
		/// <summary>
		/// Returns the length of the leading run for the symbol on set 0, using the same
		/// reel-by-reel rule as the payout.
		/// </summary>
		protected int GetBasePaylineLengthForSymbol(int iSymbolIndex)
		{
			int reelsUsedInCombination = 0;
			
			int r;
			
			HydraReelSet pSet = pListReelSets[GetAppropriateReelSet()];
			
			for (r = 0; r < pSet.GetNumberOfReels(); ++r)
			{
				if (pSet.GetNumberOfSymbolsOnReel(r, iSymbolIndex) > 0 || AreTherePaylineContributingWildsOnReel(reelsUsedInCombination, pSet, r))
				{
					reelsUsedInCombination++;
				}
				else break;
			}
			
			return reelsUsedInCombination;
		}
		
		protected PhantomArrayList<SlotSymbolPosition> GetWildPositionsContributingToAnyPayline(HydraReelSet pSet)
		{
			PhantomArrayList<HydraSymbol> symbolsOnFinalCombination = new PhantomArrayList<HydraSymbol>();
			PhantomArrayList<SlotSymbolPosition> locationsOfWilds = new PhantomArrayList<SlotSymbolPosition>();
			
			int c;
			int r;
			int reelsUsedInCombination = 0;
			PhantomArrayList<HydraSymbol> paylineSymbols = new PhantomArrayList<HydraSymbol>();
			HydraSymbol payingSymbol;

			HydraSymbol sequenceSubstitutionSymbol = null;
			
			// Checks every symbol id from 0 to 14 with the payout's run rule, and for each paying
			// run records the position of every wild found in it, counting each symbol object
			// once.
			for (c = 0; c < 15; ++c)
			{
				reelsUsedInCombination = 0;
				paylineSymbols.Clear();
				
				for (r = 0; r < pSet.GetNumberOfReels(); ++r)
				{
					if (pSet.GetNumberOfSymbolsOnReel(r, c) > 0 || AreTherePaylineContributingWildsOnReel(reelsUsedInCombination, pSet, r))
					{
						reelsUsedInCombination++;
					}
					else break;
				}
				
				if (reelsUsedInCombination > 0 && iSymbolPay[c][reelsUsedInCombination - 1] > 0)
				{
					for (r = 0; r < reelsUsedInCombination; ++r)
					{
						for (int c2 = 1; c2 <= pSet.GetNumberOfVisibleRowsForReel(r); ++c2)
						{
							payingSymbol = pSet.GetHydraSymbolImage(r, c2);
							if (payingSymbol.GetIndex() == c ||
							    CanSymbolSubstituteForParticularSymbol(payingSymbol, sequenceSubstitutionSymbol))
							{
								if (paylineSymbols.Size() == 0)
								{
									sequenceSubstitutionSymbol = payingSymbol;
								}
								
								if (!symbolsOnFinalCombination.Contains(payingSymbol))
								{
									symbolsOnFinalCombination.Add(payingSymbol);
									
									if (payingSymbol.SymbolIsWild())
									{
										locationsOfWilds.Add(new SlotSymbolPosition(r, c2));
									}
								}
								paylineSymbols.Add(payingSymbol);
							}
						}
					}
				}
			}
			
			return locationsOfWilds;
		}
		
		protected virtual void FindAllCombinationsForSymbolOnSet(int iSymbolIndex, HydraReelSet pSet,
		                                                         PhantomArrayList<SlotSymbolPosition> wildLocations)
		{
			int reelsUsedInCombination = 0;
			
			int r;
			
			PhantomArrayList<HydraSymbol> paylineSymbols = new PhantomArrayList<HydraSymbol>();
			HydraSymbol payingSymbol;

			HydraSymbol sequenceSubstitutionSymbol = null;
			
			for (r = 0; r < pSet.GetNumberOfReels(); ++r)
			{
				if (pSet.GetNumberOfSymbolsOnReel(r, iSymbolIndex) > 0 || AreTherePaylineContributingWildsOnReel(reelsUsedInCombination, pSet, r))
				{
					reelsUsedInCombination++;
				}
				else break;
			}
			
			// Only runs with a nonzero pay are recorded, and Contains keeps a symbol shared by two
			// combinations, such as a wild, from being listed twice.
			if (reelsUsedInCombination > 0 && iSymbolPay[iSymbolIndex][reelsUsedInCombination - 1] > 0)
			{
				for (r = 0; r < reelsUsedInCombination; ++r)
				{
					for (int c2 = 1; c2 <= pSet.GetNumberOfVisibleRowsForReel(r); ++c2)
					{
						payingSymbol = pSet.GetHydraSymbolImage(r, c2);
						if (payingSymbol.GetIndex() == iSymbolIndex ||
						    CanSymbolSubstituteForParticularSymbol(payingSymbol, sequenceSubstitutionSymbol))
						{
							if (paylineSymbols.Size() == 0)
							{
								sequenceSubstitutionSymbol = payingSymbol;
							}
							if (!pList_AllSymbolCombinations.Contains(payingSymbol))
							{
								pList_AllSymbolCombinations.Add(payingSymbol);
								pList_AllSymbolCombinationPositions.Add(new SlotSymbolPosition(r, c2));
							}
							paylineSymbols.Add(payingSymbol);
						}
					}
				}
			}
		}
		
		private void FindPayingScatterSymbols()
		{
			int scatterNumberInReelset = pListReelSets[GetAppropriateReelSet()].GetTotalNumberOfSymbolsOnReels(SYMBOL_FREE_SPIN, false);
			
			// Scatters pay by total count anywhere on the reels, so when the pay for that count is
			// nonzero every scatter on every reel is added.
			if (scatterNumberInReelset > 0 && iSymbolPay[SYMBOL_FREE_SPIN][scatterNumberInReelset - 1] > 0)
			{
				for (int a = 0; a < pListReelSets[GetAppropriateReelSet()].GetNumberOfReels(); ++a)
				{
					for (int b = 1; b <= pListReelSets[GetAppropriateReelSet()].GetNumberOfVisibleRowsForReel(a); ++b)
					{
						HydraSymbol currentSymbol = pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(a, b);
						
						if (currentSymbol.IsScatterSymbol())
						{
							pList_AllSymbolCombinations.Add(currentSymbol);
							pList_AllSymbolCombinationPositions.Add(new SlotSymbolPosition(a, b));
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Looks up the multiplier symbol chosen for a wild at this reel and row, falling back to
		/// the plain wild when the position is not listed.
		/// </summary>
		private int GetNewImageIndexForWild(int iReel, int iRow)
		{
			for (int a = 0; a < pList_WildPositions.Size(); ++a)
			{
				SlotSymbolPosition temp = pList_WildPositions[a];
				if (temp.reel == iReel && temp.row == iRow)
				{
					return pList_WildSymbolImageIndices[a];
				}
			}
			
			return SYMBOL_PAWSWILD; // Should never be hit
		}
		
		protected bool AreTherePaylineContributingWildsOnReel(int iPaylineLengthSoFar, HydraReelSet pSet, int iReelID)
		{
			int wildsOnReel = 0;
			// Wilds never start a run: with nothing counted yet this returns false, so reel 0 must
			// hold the symbol itself.
			if (iPaylineLengthSoFar > 0)
			{
				wildsOnReel += pSet.GetNumberOfSymbolsOnReel(iReelID, SYMBOL_PAWSWILD);
				wildsOnReel += pSet.GetNumberOfSymbolsOnReel(iReelID, SYMBOL_WILD2X);
				wildsOnReel += pSet.GetNumberOfSymbolsOnReel(iReelID, SYMBOL_WILD3X);
				return (wildsOnReel > 0);
			}
			return false;
		}
		
		protected bool CanSymbolSubstituteForParticularSymbol(HydraSymbol pSymbolThatCanBeSubstitute,
		                                                      HydraSymbol pSymbolToSubstituteFor)
		{
			// Returns false before any first match is set, so until then only exact symbol matches
			// are accepted.
			if (pSymbolToSubstituteFor == null)
			{
				return false;
			}
			return pSymbolToSubstituteFor.WildsCountAsThis() && pSymbolThatCanBeSubstitute.SymbolIsWild();
		}
		
		protected virtual int GetHighestAnywayPayingSymbolIndex() { return SYMBOL_NINE; }
		
		protected virtual string GetAnywayPayWinningLineText(long i64CreditsWon, int iNumUniquePaylines, int iBasePay, int iMultiplier, int iWildMultiplier)
		{
			string strWinningText = string.Empty;

			// Formats "Combination pays" as base pay x lines x bet = win, adding the multiplier as
			// an extra factor only when iWildMultiplier is above 1.
			if (iWildMultiplier > 1)
			{
				strWinningText = "Combination pays " + iBasePay + "x" + iNumUniquePaylines + "x" + iMultiplier + "x" + PhantomSlotUtil.GetCreditsString(m_iBetPerLine, SlotMachineDenominations.PENNY, m_bShowAsCash, false, (m_iBetPerLine < 100), m_iBetPerLine) + " = " + PhantomSlotUtil.GetCreditsString(i64CreditsWon, SlotMachineDenominations.PENNY, m_bShowAsCash, false, (m_iBetPerLine < 100), m_iBetPerLine);
			}
			else
			{
				strWinningText = "Combination pays " + iBasePay + "x" + iNumUniquePaylines + "x" + PhantomSlotUtil.GetCreditsString(m_iBetPerLine, SlotMachineDenominations.PENNY, m_bShowAsCash, false, (m_iBetPerLine < 100), m_iBetPerLine) + " = " + PhantomSlotUtil.GetCreditsString(i64CreditsWon, SlotMachineDenominations.PENNY, m_bShowAsCash, false, (m_iBetPerLine < 100), m_iBetPerLine);
			}

			return strWinningText;
		}
		
		public override string GetFreeSpinsPaidText(long credits)
		{
			// The free spin win offset is added to the credits before they are shown as an
			// abbreviated money string.
			return "Free Spins Paid: " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(credits + (long)iFreeSpinWinOffset, m_iBetPerLine >= 100, true, 1);			
		}
		
		// Render

		protected override void UpdateSprites()
		{
			base.UpdateSprites();
			
			pSprite_Timer.Update();
			
			pSprite_ReelFrame.Update();
			pSprite_WinstackFrame.Update();
			pSprite_LeftLinePanel.Update();
			pSprite_RightLinePanel.Update();
			pSprite_WaysToWinLeft.Update();
			pSprite_WaysToWinRight.Update();
			pSprite_WaysToWinTextLeft.Update();
			pSprite_WaysToWinTextRight.Update();
			pSprite_Logo.Update();
			pSprite_ClickToContinue.Update();
			pSprite_FSAwarded.Update();
			pSprite_FSAwardedText.Update();
			pSprite_BonusTriggered.Update();
			pSprite_RetriggerFrame.Update();
			pSprite_RetriggerFSAwarded.Update();
			pSprite_RetriggerText.Update();
			
			// Overlays are updated every frame while the list holds them; the bonus-hit and
			// guarantee sprites are updated in the render methods instead.
			for (int a = 0; a < pSprites_WildOverlays.Size(); ++a)
			{
				pSprites_WildOverlays[a].Update();
			}
		}
		
		public override void RenderPreSymbolLayer()
		{
			base.RenderPreSymbolLayer();
			// The reel frame is not drawn here by name; it is the sprite returned by
			// GetGlobalReelframeScalingSprite and is drawn through
			// DrawGlobalReelframeScalingSprite after the panels.
			pSprite_WinstackFrame.Draw();
			pSprite_LeftLinePanel.Draw();
			pSprite_RightLinePanel.Draw();
			pSprite_WaysToWinLeft.Draw();
			pSprite_WaysToWinRight.Draw();
			pSprite_WaysToWinTextLeft.Draw();
			pSprite_WaysToWinTextRight.Draw();
			pWinstack.Draw();
			pSprite_Logo.Draw();
			pSprite_ClickToContinue.Draw();
			pSprite_FSAwarded.Draw();
			pSprite_FSAwardedText.Draw();
			pSprite_BonusTriggered.Draw();
			
			DrawGlobalReelframeScalingSprite();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			
			for (int a = 0; a < pSprites_WildOverlays.Size(); ++a)
			{
				pSprites_WildOverlays[a].Draw();
			}
			
			// Each hit sprite is updated and drawn in the same call, so its queued fades and tiles
			// advance only while this layer renders.
			for (int a = 0; a < 6; ++a)
			{
				pSprites_BonusHit[a].Update();
				pSprites_BonusHit[a].Draw();
			}
		}
		
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
			pSprite_RetriggerFrame.Draw();
			pSprite_RetriggerFSAwarded.Draw();
			pSprite_RetriggerText.Draw();
			
			// The guarantee panel also updates only here, so its fade-out queued in
			// UpdateFSTransOut runs as this overlay renders.
			pSprite_BonusGuarantee.Update();
			pSprite_BonusGuarantee.Draw();
		}

		
		public static string GetSymbolName(int iSymbolIndex)
		{
			// Named ids are 0 to 12; the 2x and 3x wilds and any other value fall through to the
			// default string.
			switch (iSymbolIndex)
			{
				case SYMBOL_PAWSWILD: return "Wild";
				case SYMBOL_RHINO: return "Rhino";
				case SYMBOL_CHEETAH: return "Cheetah";
				case SYMBOL_GORILLA: return "Gorilla";
				case SYMBOL_ALLIGATOR: return "Alligator";
				case SYMBOL_PORCUPINE: return "Porcupine";
				case SYMBOL_ACE: return "Ace";
				case SYMBOL_KING: return "King";
				case SYMBOL_QUEEN: return "Queen";
				case SYMBOL_JACK: return "Jack";
				case SYMBOL_TEN: return "Ten";
				case SYMBOL_NINE: return "Nine";
				case SYMBOL_FREE_SPIN: return "Bonus";
			}
			
			return "WRONG!!!";
		}
		
		protected override PhantomSprite GetGlobalReelframeScalingSprite()
		{
			// The reel frame sprite scales down when a spin ends and back up when the next spin
			// starts.
			return pSprite_ReelFrame;
		}
		
		protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaledown()
		{
			return SlotEventTypes.SPIN_ENDED;
		}
		
		protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaleup()
		{
			return SlotEventTypes.SPIN_STARTED;
		}
		
		// Overrides
		
		public override void CalibrateFreeSpins()
		{
		}
		
		public override void CalibrateNormalSpins()
		{
			// Starting normal spins clears the free spin win offset.
			ClearFreeSpinWinOffset();
		}
		
		protected override int GetAppropriateReelSet()
		{
			// Every lookup in the game resolves to set 0, in free spins as well as the base game.
			return REELSET_0;
		}
		
		protected override int GetNumberOfFreeSpinsAwarded()
		{
			// 3, 4, 5 or 6 bonus symbols award 8, 15, 20 or 50 spins and record the count for the
			// count-up; six also broadcasts special event id 1. Any other count returns 0 and
			// leaves the record unchanged.
			switch (this.GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()))
			{
				case 3:
					iNumFreeSpinswon = 8;
					return 8;
				
				case 4:
					iNumFreeSpinswon = 15;
					return 15;
				
				case 5:
					iNumFreeSpinswon = 20; 
					return 20;
				
				case 6:
					iNumFreeSpinswon = 50;
					SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
					UnityEngine.Debug.Log("Achievement Broadcast: #24 Hit the 50 Free Spin Bonus Round.  Special Event, ID = 1, Incr. = 1");
					return 50;
			}
			
			return 0;
		}
		
		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			// Retriggers award 5, 8, 15, 20 or 50 spins for 2 to 6 bonus symbols, and 0 otherwise.
			switch (this.GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()))
			{
				case 2: return 5;
				case 3: return 8;
				case 4: return 15;
				case 5: return 20;
				case 6: return 50;
			}
			
			return 0;
		}
		
		protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			// Since GameDoesDoTransIn returns true, only the transition out uses the bonus
			// symbol's animation length as its show time.
			if (((GameDoesDoTransIn() == false) && iBonusID == UNIQUE_ID_FS_TRANS_IN) || iBonusID == UNIQUE_ID_FS_TRANS_OUT)
			{
				int iFreeSpinsSymbolIndex = 12;
				AnimatingTileMap pAnimToUse = pAssetMap_RR.pAnim_StaticSymbols[iFreeSpinsSymbolIndex];
				
				return GetAnimDurationFromAnimTileMap(pAnimToUse.Clone());
			}
			else
			{
				return base.GetTimeToShowTriggeredForBonus(iBonusID);
			}
		}
		
		protected override bool GameDoesRetriggerFreeSpins() { return true; }

		public override long GetMaxTotalBetAmount(bool includeFeatureBet)
		{
			long max = 0;
			// Unlike GetTotalBetAmount, the maximum adds the feature bet: feature bet times the
			// max bet per line plus 40 times the max bet per line.
			max = m_iFeatureBet * GetMaxBetPerLine() + 40 * GetMaxBetPerLine();
			return max;
		}

		private int GetRandomWildMultiplierValue()
		{
            return ((RagingRhinoMathClass) mathModel).GetMultiplierForWild();
		}
	}
}
