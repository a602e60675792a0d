
/*
 * Runs one five-reel, 100-line slot game built on the shared double money burst base, supplying
 * its assets, symbols, reel sets, sprites, sounds and bonus hooks. The init overrides fill the
 * fields in a fixed order, and each reads what an earlier step left. Coords feed the infotext
 * manager, pays and ranks feed the symbol lists, and the symbol lists and payline configuration
 * feed the reel sets. During free spins a wild landing on reels 2 to 4 sets bDoingExpandingWilds,
 * which queues a cleanup bonus with ID 0. UpdateBonus then turns that reel fully wild once the
 * dummy timer finishes, and the payline and spin cleanup overrides clear the flag and the
 * full-reel overlays. Base-game reel set 0 and free-spin reel set 1 share symbol indices, with 0
 * as the wild and 13 as the bonus scatter.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen
{
	#region public class FireQueenSlotGame : HydraDoubleMoneyBurstSlotGame
	/// <summary>
	/// Extends the double money burst base with expanding full-reel wilds on reels 2 to 4 in free
	/// spins, flame transfer effects on reels 0 and 1, anticipation and bonus-hit sprites, and a
	/// trigger award.
	/// </summary>
	public class FireQueenSlotGame : HydraDoubleMoneyBurstSlotGame
	{
		#region protected variables
		/// <summary>
		/// Coordinate loader taken from the asset map in InitBaseGameCoords; stays null until then.
		/// </summary>
		protected CoordLoader coordsFireQueen;
		/// <summary>
		/// Created in InitPaylineRenderer and read in InitReelSets for payline shapes and colours,
		/// so the renderer init must run first.
		/// </summary>
		protected PaylineConfiguration m_pPaylineConfiguration;
		protected FireQueenAssetMap assetMap_FireQueen;
		#endregion
		
		#region public variables
		/// <summary>
		/// Base-game symbols indexed by image index 0 to 13; element 0 is set up as the wild and 13
		/// as the bonus scatter in InitSymbolLists.
		/// </summary>
		public HydraSymbol[] pSymbols_Main = new HydraSymbol[14];
		/// <summary>
		/// Free-spin counterparts of pSymbols_Main with the same pays and the same wild and bonus
		/// setup, but no ranks assigned.
		/// </summary>
		public HydraSymbol[] pSymbols_Free = new HydraSymbol[14];
		#endregion
		
		#region private variables
		/// <summary>
		/// Anticipation sprite centred on reel 4 of set 0, queued by the large-reel anticipation
		/// overrides and drawn in the anticipation layer.
		/// </summary>
		private PhantomSprite pSprite_LargeReelAnticipation;

		/// <summary>
		/// Sixteen named rectangles filled in InitBaseGameCoords in a fixed index order and handed
		/// whole to the infotext manager, so moving an entry changes what the manager finds at that
		/// index.
		/// </summary>
		protected PhantomRect[] pRect_FireQueenCoords = new PhantomRect[16];
		/// <summary>
		/// Flame transfer sprites for reels 0 and 1 only, indexed [reel][row] with one extra slot
		/// so 1-based row IDs index directly.
		/// </summary>
		private PhantomSprite[][] pSprites_TransferFlameEffects = new PhantomSprite[2][];
		/// <summary>
		/// Bonus-hit sprites per reel and 1-based row, shown when symbol 13 lands.
		/// </summary>
		private PhantomSprite[][] pSprites_BonusHits = new PhantomSprite[5][];
		/// <summary>
		/// Anticipation sprites for the first two reels, indexed by reel and 1-based row (sub-reel
		/// ID plus one).
		/// </summary>
		private PhantomSprite[][] pSprites_SubReelAnticipations = new PhantomSprite[2][];
		/// <summary>
		/// Wild-hit sprites positioned on reel set 1; the render and play code only uses reels 2 to
		/// 4 and rows from 1.
		/// </summary>
		private PhantomSprite[][] pSprites_WildHits = new PhantomSprite[5][];
		/// <summary>
		/// Two expanding flame sprites per reel: index 0 uses the upward tile map and index 1 the
		/// downward one, as picked by GetExpandingWildDirection.
		/// </summary>
		private PhantomSprite[][] pSprites_WildExpandingFlames = new PhantomSprite[5][];
		/// <summary>
		/// One full-reel wild overlay sprite per reel, centred on the reel's clip rect in set 1.
		/// </summary>
		private PhantomSprite[] pSprites_WildFullReel = new PhantomSprite[5];
		/// <summary>
		/// Wild symbols from the winning line being shown in free spins. They are drawn last in the
		/// symbol overlay layer so they sit above the full-reel overlays, and the list is cleared
		/// on spin reset, calibration, each new line and the end of payline cycling.
		/// </summary>
		private PhantomArrayList<HydraSymbol> pList_SymbolsToShowOverSymbolOverlays = new PhantomArrayList<HydraSymbol>();
		/// <summary>
		/// Marks reels whose full-reel wild was played this spin. It is set even in insta spins, so
		/// the symbol types still become wild when visuals are skipped, and it is reset in
		/// ClearExpandingWildFullReelOverlays.
		/// </summary>
		private bool[] bHasFullReelWildOverlay = new bool[5];
		/// <summary>
		/// True from the first expanding wild of a free spin until the overlays are cleared. While
		/// set, it queues the cleanup bonus and triggers overlay clearing in the cleanup overrides.
		/// </summary>
		private bool bDoingExpandingWilds = false;
		#endregion

		#region Constructor
		public FireQueenSlotGame()
		{
		}//end Constructor
		#endregion

		#region public HydraSlotGame methods
		public override string GetSlotName()
		{
			return "Fire Queen";
		}//end public override string GetSlotName()
		
		/// <summary>
		/// Maps a bonus unique ID to its stats label; only ID 0 has one, and any other ID gives an
		/// empty string.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID) 
		{
			switch(iUniqueID)
			{
				case 0:
					return "Free Spins";
			}

			return string.Empty;
		}//end public static string GetBonusStatsName(int iUniqueID) 
		
		/// <summary>
		/// When insta spins are on, celebrations are turned off once the base has started.
		/// </summary>
		public override void Start()
		{
			base.Start();
			if( bInstaSpinsEnabled )
				pSlotCelebrationManager.SetShowCelebrations( false );
		}//end public override void Start()
		
		/// <summary>
		/// The asset map must be built here before any later init reads assetMap_FireQueen, because
		/// every asset and coord lookup in this class goes through it.
		/// </summary>
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_FireQueen = new FireQueenAssetMap(atlas);
			assetMapManager.Add(assetMap_FireQueen);
		}//end protected override void InitializeAssetMaps()

		/// <summary>
		/// Needs assetMap_FireQueen from InitializeAssetMaps to set the transition message font.
		/// </summary>
		protected override void InitTransitionObject()
		{
			base.InitTransitionObject();
			pFSTransition.SetMessageFont(assetMap_FireQueen.pFont_TransitionMessage);
		}//end protected override void InitTransitionObject()
		
		/// <summary>
		/// Sets 100 paylines at 2 lines per bet, with the payline bet count equal to the full 100
		/// and the default bet per line. The 8 paycharts match the eight pages added in
		/// InitPaycharts.
		/// </summary>
		public override void InitPreAssetVariables() 
		{ 
			base.InitPreAssetVariables();

			int iIndex = 0;
			m_iNumberOfPaylines = 100;
			m_iLinesPerBet = 2;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
			m_iNumberOfPaycharts = 8;

			// Clears the per-reel full-reel wild flags so no reel starts marked.
			for(iIndex = 0; iIndex < bHasFullReelWildOverlay.Length; iIndex++)
				bHasFullReelWildOverlay[iIndex] = false;
		}//end public override void InitPreAssetVariables()
		
		/// <summary>
		/// Adds the eight paytable pages in display order.
		/// </summary>
		public override void InitPaycharts()
		{
			base.InitPaycharts();
			m_pPaychartObject.AddPaychartPage(assetMap_FireQueen.pTexture_PayglassPage1);
			m_pPaychartObject.AddPaychartPage(assetMap_FireQueen.pTexture_PayglassPage2);
			m_pPaychartObject.AddPaychartPage(assetMap_FireQueen.pTexture_PayglassPage3);
			m_pPaychartObject.AddPaychartPage(assetMap_FireQueen.pTexture_PayglassPage4);
			m_pPaychartObject.AddPaychartPage(assetMap_FireQueen.pTexture_PayglassPage5);
			m_pPaychartObject.AddPaychartPage(assetMap_FireQueen.pTexture_PayglassPage6);
			m_pPaychartObject.AddPaychartPage(assetMap_FireQueen.pTexture_PayglassPage7);
			m_pPaychartObject.AddPaychartPage(assetMap_FireQueen.pTexture_PayglassPage8);
		}//end public override void InitPaycharts()
		#endregion

		#region public override void InitMathModel()
		/// <summary>
		/// The game's math loader is set before InitMathVars so the variables load from this game's
		/// data.
		/// </summary>
		public override void InitMathModel()
		{
			mathModel.SetMathLoader(assetMap_FireQueen.mathLoader_FireQueen);
			mathModel.InitMathVars();
		}//end public override void InitMathModel()
		#endregion

		#region GameVars Related Methods
		/// <summary>
		/// Builds a MAX_SYMBOL_COUNT by 5 pay table and lets the math class fill it.
		/// InitSymbolLists reads these rows, so this must run before it, and mathModel must be the
		/// game's math class or the cast throws.
		/// </summary>
		protected override void InitSymbolPays()
		{
			base.InitSymbolPays();
			iSymbolPay = new int[MAX_SYMBOL_COUNT][];
			for(int i = 0; i < MAX_SYMBOL_COUNT; i++)
				iSymbolPay[i] = new int[5];
			((FireQueenMathClass)mathModel).InitSymbolPays(iSymbolPay);
		}//end protected override void InitSymbolPays()

		/// <summary>
		/// Ranks for symbols 0 to 7 equal their index; other entries keep whatever the base set.
		/// Only the base-game symbols get ranks.
		/// </summary>
		protected override void InitSymbolRanks()
		{
			base.InitSymbolRanks();
			iSymbolRank[0] = 0;
			iSymbolRank[1] = 1;
			iSymbolRank[2] = 2;
			iSymbolRank[3] = 3;
			iSymbolRank[4] = 4;
			iSymbolRank[5] = 5;
			iSymbolRank[6] = 6;
			iSymbolRank[7] = 7;
		}//end protected override void InitSymbolRanks()

		/// <summary>
		/// Loads the game coordinate set, then fills the 16 rectangles by name. InitInfotexts
		/// passes this array on, so it must run first.
		/// </summary>
		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			coordsFireQueen = assetMap_FireQueen.GetCoordLoader("FireQueen_Unity");

			pRect_FireQueenCoords[0] = coordsFireQueen.GetRect( "WinFontRect" );
			pRect_FireQueenCoords[1] = coordsFireQueen.GetRect( "FSCreditsFontRect" );
			pRect_FireQueenCoords[2] = coordsFireQueen.GetRect( "FSTotalBetFontRect" );
			pRect_FireQueenCoords[3] = coordsFireQueen.GetRect( "FSLineMultiplierFontRect" );
			pRect_FireQueenCoords[4] = coordsFireQueen.GetRect( "SpinsLeftFontRect" );
			pRect_FireQueenCoords[5] = coordsFireQueen.GetRect( "LineMultiplierFontRect" );
			pRect_FireQueenCoords[6] = coordsFireQueen.GetRect( "TotalBetFontRect" );
			pRect_FireQueenCoords[7] = coordsFireQueen.GetRect( "CreditsFontRect" );
			pRect_FireQueenCoords[8] = coordsFireQueen.GetRect( "InfoText" );
			pRect_FireQueenCoords[9] = coordsFireQueen.GetRect( "CandleLight1" );
			pRect_FireQueenCoords[10] = coordsFireQueen.GetRect( "CandleLight2" );
			pRect_FireQueenCoords[11] = coordsFireQueen.GetRect( "CandleLight3" );
			pRect_FireQueenCoords[12] = coordsFireQueen.GetRect( "MessageBarFontRect" );
			pRect_FireQueenCoords[13] = coordsFireQueen.GetRect( "MessageFontRect" );
			pRect_FireQueenCoords[14] = coordsFireQueen.GetRect( "BigWinFontRect" );
			pRect_FireQueenCoords[15] = coordsFireQueen.GetRect( "MoreFreeSpinsFontRect" );
		}//end protected override void InitBaseGameCoords()
		#endregion
		
		#region InitPhantomTextures methods
		/// <summary>
		/// Swaps in this game's reel plate textures for the base and free-spin reels after the base
		/// textures load.
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable = assetMap_FireQueen.pTexture_ReelPlateDrawable;
			freeSpinReelPlateDrawable = assetMap_FireQueen.pTexture_FreeSpinReelPlateDrawable;
		}//end public override void InitPhantomTextures()
		
		/// <summary>
		/// Uses the 100-line payline layout; InitReelSets reads its shapes and colours.
		/// </summary>
		public override void InitPaylineRenderer()
		{
			m_pPaylineConfiguration = new PaylineConfiguration_100_LinesDoubleMoneyBurst();
		}//end public override void InitPaylineRenderer()
		#endregion

		#region protected override void InitSymbolLists()
		/// <summary>
		/// Builds 14 symbols for each reel set from that set's animated tile maps, with the same
		/// size values and pays. The scatter rules are set after the loops so they land on the
		/// final objects.
		/// </summary>
		protected override void InitSymbolLists()
		{
			int iIndex = 0;
			for(iIndex = 0; iIndex < 14; iIndex++)
			{
				HydraSymbol temp = new HydraSymbol(iIndex, assetMap_FireQueen.pAnimTilemap_Main[iIndex], 0.09765625f, 0.13055556f);
				temp.SetSymbolPay(iSymbolPay[iIndex]);
				temp.SetSymbolRank(iSymbolRank[iIndex]);
				pSymbols_Main[iIndex] = temp;
			}

			for(iIndex = 0; iIndex < 14; iIndex++)
			{
				HydraSymbol temp = new HydraSymbol(iIndex, assetMap_FireQueen.pAnimTilemap_Free[iIndex], 0.09765625f, 0.13055556f);
				temp.SetSymbolPay(iSymbolPay[iIndex]);
				pSymbols_Free[iIndex] = temp;
			}

			// In both sets, symbol 0 is the wild. Symbol 13 is explicitly not wild, and is a
			// scatter and bonus symbol that need not be adjacent to count.
			pSymbols_Main[0].SetWildBehavior(true,true);
			pSymbols_Main[13].SetWildBehavior(false,false);
			pSymbols_Main[13].SetIsScatterSymbol(true);
			pSymbols_Main[13].SetScattersMustBeAdjacentBehavior(false);
			pSymbols_Main[13].SetIsBonusSymbol(true);
			pSymbols_Main[13].SetRenderBehavior(true, true);
			
			pSymbols_Free[0].SetWildBehavior(true,true);
			pSymbols_Free[13].SetWildBehavior(false,false);
			pSymbols_Free[13].SetIsScatterSymbol(true);
			pSymbols_Free[13].SetScattersMustBeAdjacentBehavior(false);
			pSymbols_Free[13].SetIsBonusSymbol(true);
			pSymbols_Free[13].SetRenderBehavior(true, true);
		}//end protected override void InitSymbolLists()
		#endregion

		#region InitReelSet
		/// <summary>
		/// Set 0 takes the base-game symbols and set 1 the free-spin symbols, each with the math
		/// model's reel probabilities for that set. The reel count comes from set 0, so both sets
		/// are assumed to share it.
		/// </summary>
		protected override void InitReelSets()
		{
			base.InitReelSets();
			InitReelSet(0, m_iBetPerLine, pSymbols_Main, m_pPaylineConfiguration.GetPaylineShapes(), m_pPaylineConfiguration.GetPaylineColors(), ((FireQueenMathClass)mathModel).GetReelProbsForSet(0));
			InitReelSet (1, m_iBetPerLine, pSymbols_Free, m_pPaylineConfiguration.GetPaylineShapes(), m_pPaylineConfiguration.GetPaylineColors(), ((FireQueenMathClass)mathModel).GetReelProbsForSet(1));
			iNumberOfReels = pListReelSets[0].GetNumberOfReels();
		}//end protected override void InitReelSets()
		#endregion

		#region InitPhantomSprites
		/// <summary>
		/// Builds every overlay sprite hidden at fade level 0, sized and placed from the reel sets,
		/// so InitReelSets must have run. Per-reel arrays hold visible rows plus one so 1-based row
		/// IDs index directly, while the render loops start at row 1.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			// Transfer flames exist only for reels 0 and 1 and are sized from set 0's row counts.
			pSprites_TransferFlameEffects[0] = new PhantomSprite[pListReelSets[0].GetNumberOfVisibleRowsForReel(0) + 1];
			pSprites_TransferFlameEffects[1] = new PhantomSprite[pListReelSets[0].GetNumberOfVisibleRowsForReel(1) + 1];

			int iIndex1 = 0;
			int iIndex2 = 0;
			for(iIndex1 = 0; iIndex1 < pSprites_TransferFlameEffects.Length; iIndex1++)
			{
				for(iIndex2 = 0; iIndex2 < pSprites_TransferFlameEffects[iIndex1].Length; iIndex2++)
				{
					// Rows 0 to 2 use the downward transfer animation and higher rows the upward
					// one, placed by GetMidPositionForTransferEffect.
					PhantomTileMap temp = (DoesWildTransferDown(iIndex2)) ? assetMap_FireQueen.pTileMap_WildTransferDown : assetMap_FireQueen.pTileMap_WildTransferUp;

					pSprites_TransferFlameEffects[iIndex1][iIndex2] = new PhantomSprite(temp);
					pSprites_TransferFlameEffects[iIndex1][iIndex2].SetMidPosition(GetMidPositionForTransferEffect(iIndex1, iIndex2));
					pSprites_TransferFlameEffects[iIndex1][iIndex2].SetFadeLevel(0);
				}
			}

			iIndex1 = 0;
			for(iIndex1 = 0; iIndex1 < pSprites_SubReelAnticipations.Length; iIndex1++)
			{
				// Row counts and positions come from whichever reel set GetAppropriateReelSet
				// returns at init time.
				pSprites_SubReelAnticipations[iIndex1] = new PhantomSprite[pListReelSets[GetAppropriateReelSet()].GetNumberOfVisibleRowsForReel(iIndex1) + 1];

				iIndex2 = 0;
				for(iIndex2 = 0; iIndex2 < pSprites_SubReelAnticipations[iIndex1].Length; iIndex2++)
				{
					pSprites_SubReelAnticipations[iIndex1][iIndex2] = new PhantomSprite(assetMap_FireQueen.pTileMap_BaseAnticpationSymbol);
					pSprites_SubReelAnticipations[iIndex1][iIndex2].SetMidPosition(pListReelSets[GetAppropriateReelSet()].GetSymbolMidPosition(iIndex1,iIndex2));
					pSprites_SubReelAnticipations[iIndex1][iIndex2].SetFadeLevel(0);
				}
			}

			iIndex1 = 0;
			for(iIndex1 = 0; iIndex1 < pSprites_BonusHits.Length; iIndex1++)
			{
				pSprites_BonusHits[iIndex1] = new PhantomSprite[pListReelSets[GetAppropriateReelSet()].GetNumberOfVisibleRowsForReel(iIndex1) + 1];

				iIndex2 = 0;
				for(iIndex2 = 0; iIndex2 < pSprites_BonusHits[iIndex1].Length; iIndex2++)
				{
					pSprites_BonusHits[iIndex1][iIndex2] = new PhantomSprite(assetMap_FireQueen.pTileMap_BonusHit);
					pSprites_BonusHits[iIndex1][iIndex2].SetMidPosition(pListReelSets[GetAppropriateReelSet()].GetSymbolMidPosition(iIndex1, iIndex2));
					pSprites_BonusHits[iIndex1][iIndex2].SetFadeLevel(0);
				}
			}

			iIndex1 = 0;
			for(iIndex1 = 0; iIndex1 < pSprites_WildHits.Length; iIndex1++)
			{
				// Wild-hit sprites use reel set 1 only, since expanding wilds happen in free
				// spins.
				pSprites_WildHits[iIndex1] = new PhantomSprite[pListReelSets[1].GetNumberOfVisibleRowsForReel(iIndex1) + 1];

				iIndex2 = 0;
				for(iIndex2 = 0; iIndex2 < pSprites_WildHits[iIndex1].Length; iIndex2++)
				{
					pSprites_WildHits[iIndex1][iIndex2] = new PhantomSprite(assetMap_FireQueen.pTileMap_WildHit);
					pSprites_WildHits[iIndex1][iIndex2].SetMidPosition(pListReelSets[1].GetSymbolMidPosition(iIndex1, iIndex2));
					pSprites_WildHits[iIndex1][iIndex2].SetFadeLevel(0);
				}
			}

			iIndex1 = 0;
			for(iIndex1 = 0; iIndex1 < pSprites_WildExpandingFlames.Length; iIndex1++)
			{
				// Both flame directions share the centre of the reel's clip rect on set 1; only
				// the tile map differs.
				pSprites_WildExpandingFlames[iIndex1] = new PhantomSprite[2];
				pSprites_WildExpandingFlames[iIndex1][0] = new PhantomSprite(assetMap_FireQueen.pTileMap_WildReelUp);
				pSprites_WildExpandingFlames[iIndex1][1] = new PhantomSprite(assetMap_FireQueen.pTileMap_WildReelDown);

				for(iIndex2 = 0; iIndex2 < pSprites_WildExpandingFlames[iIndex1].Length; iIndex2++)
				{
					pSprites_WildExpandingFlames[iIndex1][iIndex2].SetMidPosition(GetClipRectForReelOnSet(1, iIndex1, 0).Center());
					pSprites_WildExpandingFlames[iIndex1][iIndex2].SetFadeLevel(0);
				}
			}

			iIndex1 = 0;
			for(iIndex1 = 0; iIndex1 < pSprites_WildFullReel.Length; iIndex1++)
			{
				pSprites_WildFullReel[iIndex1] = new PhantomSprite(assetMap_FireQueen.pTileMap_WildFullReel);
				pSprites_WildFullReel[iIndex1].SetMidPosition(GetClipRectForReelOnSet(1, iIndex1, 0).Center());
				pSprites_WildFullReel[iIndex1].SetFadeLevel(0);
			}

			// A single sprite covers the large reel anticipation, centred on reel 4 of the base
			// set.
			pSprite_LargeReelAnticipation = new PhantomSprite(assetMap_FireQueen.pTileMap_BaseAnticipationReel);
			pSprite_LargeReelAnticipation.SetMidPosition(pListReelSets[0].GetClipRectForReel(4).Center());
			pSprite_LargeReelAnticipation.SetFadeLevel(0);
		}//end public override void InitPhantomSprites()
		#endregion

		#region InitCelebrations methods
		/// <summary>
		/// Adds the free-spin loop, bang-up loop and bang-up end samples, then the base-game
		/// bang-up and stinger. The last two need the celebration manager to be the double money
		/// burst type.
		/// </summary>
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_FireQueen.pSample_FreeSpinLoop, assetMap_FireQueen.pSample_FSBangUpLoop, assetMap_FireQueen.pSample_FSBangUpEnd);
			(pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrations).SetBangup(assetMap_FireQueen.pSample_BaseGameBangUp);
			(pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrations).SetStinger(assetMap_FireQueen.pSample_BaseGameBangUpEnd);
		}//end public override void InitCelebrations()
		#endregion

		/// <summary>
		/// The manager is built for 5 by 3, switches infotext sets when free spins start and end,
		/// and checks for updates on each spin end. Its coords come from pRect_FireQueenCoords, so
		/// InitBaseGameCoords must have run.
		/// </summary>
		public override void InitInfotexts()
		{
			base.InitInfotexts();
			pInfotextManager = new FireQueenInfotextManager(5, 3);
			pInfotextManager.SetSwitchInfotextSetEvent(SlotEventTypes.FREE_SPINS_STARTED);
			pInfotextManager.SetSwitchInfotextSetEvent(SlotEventTypes.FREE_SPINS_ENDED);
			pInfotextManager.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_ENDED);
			pInfotextManager.InitAssets(assetMap_FireQueen);
			(pInfotextManager as FireQueenInfotextManager).InitCoords(pRect_FireQueenCoords);
		}//end public override void InitInfotexts()

		/// <summary>
		/// After the base clears, replicated wilds are set to symbol index 0, the same index
		/// GetSymbolIndexForReplicatedSymbol gives. Transfer flames then hide at once and bonus
		/// hits fade out.
		/// </summary>
		public override void ClearOverlaysAndSetSymbolTypes () 
		{ 
			base.ClearOverlaysAndSetSymbolTypes();
			SetReplicatedWildsSymbolTypes(0);
			FadeOutWildReplicationGraphics();
			ClearBonusHitAnimations();
		}//end public override void ClearOverlaysAndSetSymbolTypes()

		protected override void ResetSpinBasedVariables()
		{
			// Drops any wild symbols from the previous spin so they are not drawn above the
			// overlays.
			base.ResetSpinBasedVariables();
			pList_SymbolsToShowOverSymbolOverlays.Clear();
		}//end protected override void ResetSpinBasedVariables()

		/// <summary>
		/// Fades the ambience in over 100 ms on base-game spins only; in free spins the free-spin
		/// music is playing instead.
		/// </summary>
		public override void SetAllReelsToSpin()
		{
			base.SetAllReelsToSpin();
			if(!m_bDoingFreeSpins)
				AmbientMusicFadeIn(100);
		}//end public override void SetAllReelsToSpin()

		protected override void PostSpinCleanup()
		{
			base.PostSpinCleanup();
		}//end protected override void PostSpinCleanup()

		/// <summary>
		/// Starts a fade-in when the ambience is silent or still fading, so an ambience that is
		/// fading out is faded back in; a steady playing sample is left alone.
		/// </summary>
		private void AmbientMusicFadeIn(float fFadeDuration)
		{
			if(!assetMap_FireQueen.pSample_Ambience.IsPlaying() || assetMap_FireQueen.pSample_Ambience.IsFading())
				assetMap_FireQueen.pSample_Ambience.SetFadeIn(fFadeDuration);
		}//end private void AmbientMusicFadeIn(float fFadeDuration)

		/// <summary>
		/// Fades the ambience out only if it is playing, so calling it twice does no harm.
		/// </summary>
		private void AmbientMusicFadeOut()
		{
			if(assetMap_FireQueen.pSample_Ambience.IsPlaying())
				assetMap_FireQueen.pSample_Ambience.SetFadeOut(4000, 100, 4);
		}//end private void AmbientMusicFadeOut()

		/// <summary>
		/// Plays the trigger sample for the current count of landed bonus symbols, so the sample
		/// array needs an entry for every count reached. It then animates a bonus-hit sprite 350 ms
		/// later on each visible row (1 to row count) of the landed reel that shows symbol 13.
		/// </summary>
		protected override void PlayBonusLanding(int iSetID, int iReelID)
		{
			base.PlayBonusLanding(iSetID, iReelID);

			if(!bInstaSpinsEnabled)
				assetMap_FireQueen.pSamples_BonusTrigger[iNumberOfBonusSymbolsLanded].Play();
			float fTime = PhantomUtil.PhantomGetTimeMS() + 350.0f;
			HydraReelSet pSet = pListReelSets[iSetID];
			int iRowID = 0;
			for(iRowID = 1; iRowID <= pSet.GetNumberOfVisibleRowsForReel(iReelID); iRowID++)
			{
				if(pSet.GetSymbolImageIndex(iReelID, iRowID) == 13 && !bInstaSpinsEnabled)
				{
					pSprites_BonusHits[iReelID][iRowID].QueueFade(fTime, 0, 1, 1.0f);
					pSprites_BonusHits[iReelID][iRowID].QueueTileMapAnimation(fTime, 0, 9, 16.0f);
				}
			}
		}//end protected override void PlayBonusLanding(int iSetID, int iReelID)
		
		/// <summary>
		/// Draws the sub-reel anticipation sprites from row 1, then the large reel sprite on top.
		/// </summary>
		protected override void RenderAnticipationLayer()
		{
			base.RenderAnticipationLayer();
			for(int iIndex1 = 0; iIndex1 < pSprites_SubReelAnticipations.Length; iIndex1++)
				for(int iIndex2 = 1; iIndex2 < pSprites_SubReelAnticipations[iIndex1].Length; iIndex2++)
				{
					pSprites_SubReelAnticipations[iIndex1][iIndex2].Update();
					pSprites_SubReelAnticipations[iIndex1][iIndex2].Draw();
				}
			pSprite_LargeReelAnticipation.Update();
			pSprite_LargeReelAnticipation.Draw();
		}//end protected override void RenderAnticipationLayer()
		
		/// <summary>
		/// Draw order sets the layering: transfer flames, then bonus hits, then wild hits,
		/// full-reel wilds and expanding flames on reels 2 to 4. The collected wild symbols from
		/// the current winning line are drawn last so they stay visible above the full-reel
		/// overlay.
		/// </summary>
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			int iIndex1 = 0;
			int iIndex2 = 0;
			for(iIndex1 = 0; iIndex1 < pSprites_TransferFlameEffects.Length; iIndex1++)
				for(iIndex2 = 1; iIndex2 < pSprites_TransferFlameEffects[iIndex1].Length; iIndex2++)
				{
					pSprites_TransferFlameEffects[iIndex1][iIndex2].Update();
					pSprites_TransferFlameEffects[iIndex1][iIndex2].Draw();
				}

			for(iIndex1 = 0; iIndex1 < pSprites_BonusHits.Length; iIndex1++)
				for(iIndex2 = 1; iIndex2 < pSprites_BonusHits[iIndex1].Length; iIndex2++)
				{
					pSprites_BonusHits[iIndex1][iIndex2].Update();
					pSprites_BonusHits[iIndex1][iIndex2].Draw();
				}

			for(iIndex1 = 2; iIndex1 < pSprites_WildHits.Length; iIndex1++)
				for(iIndex2 = 1; iIndex2 < pSprites_WildHits[iIndex1].Length; iIndex2++)
				{
					pSprites_WildHits[iIndex1][iIndex2].Update();
					pSprites_WildHits[iIndex1][iIndex2].Draw();
				}

			for(iIndex1 = 2; iIndex1 < pSprites_WildFullReel.Length; iIndex1++)
			{
				pSprites_WildFullReel[iIndex1].Update();
				pSprites_WildFullReel[iIndex1].Draw();
			}

			for(iIndex1 = 2; iIndex1 < pSprites_WildExpandingFlames.Length; iIndex1++)
				for(iIndex2 = 0; iIndex2 < pSprites_WildExpandingFlames[iIndex1].Length; iIndex2++)
				{
					pSprites_WildExpandingFlames[iIndex1][iIndex2].Update();
					pSprites_WildExpandingFlames[iIndex1][iIndex2].Draw();
				}

			for(iIndex1 = 0; iIndex1 < pList_SymbolsToShowOverSymbolOverlays.Size(); iIndex1++)
				(pList_SymbolsToShowOverSymbolOverlays[iIndex1]).Draw(null);

		}//end public override void RenderSymbolOverlayLayer()

		#region protected general methods
		/// <summary>
		/// These flags turn on the base's replicating wilds, transitions into and out of free
		/// spins, the free-spin tally screen and free-spin retriggers.
		/// </summary>
		protected override bool DoesGameHaveReplicatingWilds()
		{
			return true;
		}//end protected override bool DoesGameHaveReplicatingWilds()

		protected override bool GameDoesDoTransIn()
		{
			return true;
		}//end protected override bool GameDoesDoTransIn()

		protected override bool GameDoesDoTransOut()
		{
			return true;
		}//end protected override bool GameDoesDoTransOut()
		
		protected override bool GameDoesTallyScreenBonus()
		{
			return true;
		}//end protected override bool GameDoesTallyScreenBonus()

		protected override bool GameDoesRetriggerFreeSpins()
		{
			return true;
		}//end protected override bool GameDoesRetriggerFreeSpins()
		#endregion

		#region protected wild methods
		/// <summary>
		/// Dummy wild is a copy of base-game symbol 0.
		/// </summary>
		protected override HydraSymbol GetDummyWildHydraSymbol()
		{
			return pSymbols_Main[0].Clone(false);
		}//end protected override HydraSymbol GetDummyWildHydraSymbol()

		protected override int GetSymbolIndexForReplicatedSymbol()
		{
			return 0;
		}//end protected override int GetSymbolIndexForReplicatedSymbol()

		/// <summary>
		/// Fades in and animates the transfer flame for the source cell and plays the transition
		/// sound, all at the current time. In insta spins nothing is queued. Only reels 0 and 1
		/// have transfer sprites, so iReelID must be 0 or 1.
		/// </summary>
		protected override void ActivateReplicatingWildGraphicsAndSfx(int iReelID, int iSourceRowID)
		{
			if(!bInstaSpinsEnabled)
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				pSprites_TransferFlameEffects[iReelID][iSourceRowID].QueueFade(fTime, 0, 1, 0.0f);
				pSprites_TransferFlameEffects[iReelID][iSourceRowID].QueueTileMapAnimation(fTime, 0, 23, 16.0f);
				pSprites_TransferFlameEffects[iReelID][iSourceRowID].QueuePlaySound(fTime, assetMap_FireQueen.pSample_WildTransition);
			}
		}//end protected override void ActivateReplicatingWildGraphicsAndSfx(int iReelID, int iSourceRowID)

		/// <summary>
		/// Sub-reel IDs are zero-based and sprite rows are 1-based, so sub-reel 0 maps to row 1.
		/// </summary>
		protected override void PlaySubreelAnticipationGraphics(int iReelID, int iSubReelID)
		{
			base.PlaySubreelAnticipationGraphics(iReelID, iSubReelID);
			int iRowID = iSubReelID + 1;
			float fTime = PhantomUtil.PhantomGetTimeMS() + 0;
			pSprites_SubReelAnticipations[iReelID][iRowID].QueueFade(fTime, 0, 1, 0.0f);
			pSprites_SubReelAnticipations[iReelID][iRowID].QueueTileMapAnimation(fTime, 0, 4, 16.0f, 500, 3, 2, PhantomSpriteInterpolationCurveTypes.NONE, 0, 0);
		}//end protected override void PlaySubreelAnticipationGraphics(int iReelID, int iSubReelID)

		protected override PhantomSample GetAnticipationSound()
		{
			return assetMap_FireQueen.pSample_Anticipation;
		}//end protected override PhantomSample GetAnticipationSound()
		
		/// <summary>
		/// For every sprite, including the unused row 0, it drops the queued actions, plays an exit
		/// animation now and fades out 625 ms later. The sound stops even in insta spins.
		/// </summary>
		protected override void ResetSubreelAnticipationGraphics()
		{
			int iIndex1 = 0;
			int iIndex2 = 0;
			float fTime = PhantomUtil.PhantomGetTimeMS();
			float fExitTime = fTime + 625.0f;
			for(iIndex1 = 0; iIndex1 < pSprites_SubReelAnticipations.Length; iIndex1++)
				for(iIndex2 = 0; iIndex2 < pSprites_SubReelAnticipations[iIndex1].Length; iIndex2++)
				{
					if(!bInstaSpinsEnabled)
					{
						pSprites_SubReelAnticipations[iIndex1][iIndex2].ClearActionsQueue();
						pSprites_SubReelAnticipations[iIndex1][iIndex2].QueueTileMapAnimation(fTime, 0, 10, 16.0f);
						pSprites_SubReelAnticipations[iIndex1][iIndex2].QueueFade(fExitTime, 0, 0, 0);
					}
				}
			StopAnticipationSound();
		}//end protected override void ResetSubreelAnticipationGraphics()
		
		/// <summary>
		/// Shows the large reel sprite at once, using the same animation settings as the sub-reel
		/// anticipation.
		/// </summary>
		protected override void PlayLargeReelAnticipationGraphics()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS() + 0;
			pSprite_LargeReelAnticipation.QueueFade(fTime, 0, 1, 0.0f);
			pSprite_LargeReelAnticipation.QueueTileMapAnimation(fTime, 0, 4, 16.0f, 500, 3, 2, PhantomSpriteInterpolationCurveTypes.NONE, 0, 0);
		}// protected override void PlayLargeReelAnticipationGraphics()
		
		/// <summary>
		/// Same exit as the sub-reel reset: the queue is cleared, the exit animation plays, and 625
		/// ms later the sprite fades from 1 to 0.
		/// </summary>
		protected override void ResetLargeReelAnticipationGraphics()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_LargeReelAnticipation.ClearActionsQueue();
			pSprite_LargeReelAnticipation.QueueTileMapAnimation(fTime, 0, 10, 16.0f);
			fTime += 625;
			pSprite_LargeReelAnticipation.QueueFade(fTime, 1, 0, 0);
		}//end protected override void ResetLargeReelAnticipationGraphics()

		/// <summary>
		/// Hides every bonus-hit sprite at once by clearing its queue and fading it to 0 now; in
		/// insta spins none were shown, so it skips them.
		/// </summary>
		protected void ClearBonusHitAnimations()
		{
			int iIndex1 = 0;
			int iIndex2 = 0;
			float fTime = PhantomUtil.PhantomGetTimeMS();
			for(iIndex1 = 0; iIndex1 < pSprites_BonusHits.Length; iIndex1++)
				for(iIndex2 = 0; iIndex2 < pSprites_BonusHits[iIndex1].Length; iIndex2++)
				{
					if(!bInstaSpinsEnabled)
					{
						pSprites_BonusHits[iIndex1][iIndex2].ClearActionsQueue();
						pSprites_BonusHits[iIndex1][iIndex2].QueueFade(fTime, 0, 0, 0);
					}
				}
		}//end protected void ClearBonusHitAnimations()

		/// <summary>
		/// Sets every transfer flame's fade to 0 directly, with no insta-spin check and no queued
		/// actions.
		/// </summary>
		private void FadeOutWildReplicationGraphics()
		{
			for(int iIndex1 = 0; iIndex1 < pSprites_TransferFlameEffects.Length; iIndex1++)
				for(int iIndex2 = 0; iIndex2 < pSprites_TransferFlameEffects[iIndex1].Length; iIndex2++)
					pSprites_TransferFlameEffects[iIndex1][iIndex2].SetFadeLevel(0);
		}//end private void FadeOutWildReplicationGraphics()

		/// <summary>
		/// Places a transfer flame in screen fractions. Rows 1 and 3 get y 0.3611111, rows 2 and 4
		/// get 0.5013889, and any other row stays at 0.5. Reel 0 gets x 0.38828126 and every other
		/// reel 0.49296874. For example, reel 1 row 3 gives (0.49296874, 0.3611111).
		/// </summary>
		private PhantomPoint GetMidPositionForTransferEffect(int iReelID, int iRowID)
		{
			float x = 0.5f;
			float y = 0.5f;
			switch(iRowID)
			{
				case 1:
				case 3:
					y = 0.3611111f;
					break;
				case 2:
				case 4:
					y = 0.5013889f;
					break;
			}

			if(iReelID == 0)
				x = 0.38828126f;
			else
				x = 0.49296874f;

			return new PhantomPoint(x, y);
		}//end private PhantomPoint GetMidPositionForTransferEffect(int iReelID, int iRowID)

		/// <summary>
		/// Rows 0 to 2 transfer downward and rows 3 and up upward; for example row 2 is down and
		/// row 3 is up.
		/// </summary>
		private bool DoesWildTransferDown(int iRowID)
		{
			return (iRowID < 3);
		}//end private bool DoesWildTransferDown(int iRowID)
		#endregion
		
		#region public static string GetSymbolNameFromImageIndex(int iIndex)
		/// <summary>
		/// Maps image index 0 to 13 to a symbol name; any other index gives "?".
		/// </summary>
		public static string GetSymbolNameFromImageIndex(int iIndex)
		{
			switch(iIndex)
			{
				case 1:
					return "Bird";
				case 2:
					return "Horse";
				case 3:
					return "Flower";
				case 4:
					return "Dragon";
				case 5:
					return "Ring";
				case 6:
					return "Potion";
				case 7:
					return "Candle";
				case 8:
					return "Ace";
				case 9:
					return "King";
				case 10:
					return "Queen";
				case 11:
					return "Jack";
				case 12:
					return "Ten";
				case 0:
					return "Wild";
				case 13:
					return "Bonus";
			}
			return "?";
		}//end public static string GetSymbolNameFromImageIndex(int iIndex)
		#endregion

		#region scatter handling methods
		/// <summary>
		/// Counts bonus symbols (13) on reels 2, 3 and 4 in order, stopping at the first reel
		/// without one. For example, bonus on reels 2 and 4 but not 3 gives 1, and on all three
		/// gives 3.
		/// </summary>
		protected override int GetNumberOfBonusSymbolsOnLargerReelsThatTriggerBonus()
		{
			int iCounter = 0;
			for(int iIndex = 2; iIndex < 5; iIndex++)
			{
				if(pListReelSets[GetAppropriateReelSet()].GetNumberOfSymbolsOnReel(iIndex, 13) > 0)
					iCounter++;
				else
					break;
			}//end for(int iIndex = 2; iIndex < 5; iIndex++)
			return iCounter;
		}//end protected override int GetNumberOfBonusSymbolsOnLargerReelsThatTriggerBonus()
		#endregion

		#region public Event Handling Methods
		/// <summary>
		/// In free spins only, a reel from index 2 up that lands with at least one wild (symbol 0)
		/// starts the expanding wild 350 ms after landing. This sets bDoingExpandingWilds so the
		/// cleanup bonus gets queued.
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if(GetNumberOfSymbolsOnReel(iSetID, iReelID, 0) > 0 && iReelID > 1 && m_bDoingFreeSpins)
			{
				bDoingExpandingWilds = true;
				PlayExpandingWild(fTime+350.0f, iSetID, iReelID);
			}
		}//end public override void HandleReelLandedEvent(int iSetID, int iReelID)

		/// <summary>
		/// Builds the expanding wild timeline from fTime: wild-hit sprites on the wild rows of set
		/// 1, the direction flame and nudge sound 375 ms later, the full-reel overlay 750 ms later,
		/// and a dummy timer action 1125 ms later. UpdateBonus waits for that timer. The reel is
		/// flagged for wild conversion even in insta spins.
		/// </summary>
		protected void PlayExpandingWild(float fTime, int iSetID, int iReelID)
		{
			int iRowID = 0;
			int iDirection = GetExpandingWildDirection(iSetID, iReelID);
			int iTile = GetExpandingWildTile(iSetID, iReelID);

			for(iRowID = 1; iRowID < pSprites_WildHits[iReelID].Length; iRowID++)
				if(pListReelSets[1].GetHydraSymbolImage(iReelID, iRowID).SymbolIsWild() && !bInstaSpinsEnabled)
				{
					pSprites_WildHits[iReelID][iRowID].QueueTileMapAnimation(fTime, 0, 12, 16.0f);
					pSprites_WildHits[iReelID][iRowID].QueueFade(fTime, 0, 1, 0.0f);
				}

			if(!bInstaSpinsEnabled)
			{
				fTime += 375.0f;
				pSprites_WildExpandingFlames[iReelID][iDirection].QueueFade(fTime, 0, 1, 0.0f);
				pSprites_WildExpandingFlames[iReelID][iDirection].QueueTileMapAnimation(fTime, 0, 12, 16.0f);
				pSprites_WildExpandingFlames[iReelID][iDirection].QueuePlaySound(fTime, assetMap_FireQueen.pSample_Nudge, false);

				fTime += 375.0f;
				pSprites_WildFullReel[iReelID].SetCurrentTile(iTile);
				pSprites_WildFullReel[iReelID].QueueFade(fTime, 0.0f, 1.0f, 0.0f);

				fTime += 375.0f;
				pSprite_DummyTimer.QueueDummyAction(fTime, 1.0f);
			}
			bHasFullReelWildOverlay[iReelID] = true;
		}//end protected void PlayExpandingWild(float fTime, int iSetID, int iReelID)

		/// <summary>
		/// Tile 1 is used whenever reel 3 has no wild. Otherwise reel 2 uses 0, reel 3 uses 1 and
		/// reel 4 uses 2. For example, wilds on reels 3 and 4 give reel 4 tile 2, but a wild only
		/// on reel 4 gives tile 1.
		/// </summary>
		private int GetExpandingWildTile(int iSetID, int iReelID)
		{
			if(ShouldExpandingWildUseOnlyMiddleFrame(iSetID))
				return 1;

			switch(iReelID)
			{
				case 2:
					return 0;
				case 3:
					return 1;
				case 4:
					return 2;
			}
			return 1;
		}//end private int GetExpandingWildTile(int iSetID, int iReelID)

		/// <summary>
		/// Looks only at row 1: a wild there selects flame index 1, the downward tile map, and
		/// otherwise index 0, the upward one.
		/// </summary>
		private int GetExpandingWildDirection(int iSetID, int iReelID)
		{
			int iRowID = 1;
			return (pListReelSets[iSetID].GetHydraSymbolImage(iReelID, iRowID).SymbolIsWild()) ? 1 : 0;
		}//end private int GetExpandingWildDirection(int iSetID, int iReelID)

		/// <summary>
		/// Counts wild symbols over the reel's visible rows 1 to row count.
		/// </summary>
		private int GetNumberOfWildsOnReel(int iSetID, int iReelID)
		{
			int iCounter = 0;
			int iRowID = 0;
			for(iRowID = 1; iRowID < (pListReelSets[iSetID].GetNumberOfVisibleRowsForReel(iReelID) + 1); iRowID++)
				if(pListReelSets[iSetID].GetHydraSymbolImage(iReelID, iRowID).SymbolIsWild())
					iCounter++;
			return iCounter;
		}//end private int GetNumberOfWildsOnReel(int iSetID, int iReelID)

		/// <summary>
		/// True when reel 3 of the given set shows no wild.
		/// </summary>
		private bool ShouldExpandingWildUseOnlyMiddleFrame(int iSetID)
		{
			return !(GetNumberOfWildsOnReel(iSetID, 3) > 0);
		}//end private bool ShouldExpandingWildUseOnlyMiddleFrame(int iSetID)

		/// <summary>
		/// Hides every wild-hit sprite unless in insta spins. Then for reels 2 to 4 flagged with a
		/// full-reel overlay it sets every visible row of free-spin set 1 to symbol 0, which makes
		/// the reel fully wild before CheckPayoutStatus runs.
		/// </summary>
		private void ClearExpandingWildOverlaysAndSetSymbolTypes()
		{
			int iSetID = 1;
			int iReelID = 0;
			int iRowID = 0;
			
			iReelID = 0;
			for(iReelID = 0; iReelID < pSprites_WildHits.Length; iReelID++)
			{
				iRowID = 0;
				for(iRowID = 0; iRowID < pSprites_WildHits[iReelID].Length; iRowID++)
				{
					if(!bInstaSpinsEnabled)
					{
						pSprites_WildHits[iReelID][iRowID].ClearActionsQueue();
						pSprites_WildHits[iReelID][iRowID].SetFadeLevel(0);
					}
				}
			}

			iReelID = 2;
			for(iReelID = 2; iReelID < pSprites_WildFullReel.Length; iReelID++)
			{
				if(bHasFullReelWildOverlay[iReelID])
				{
					for(iRowID = 1; iRowID < pListReelSets[iSetID].GetNumberOfVisibleRowsForReel(iReelID) + 1; iRowID++)
						SetSymbolType(iSetID, iReelID, iRowID, 0);
				}
			}
		}//end private void ClearExpandingWildOverlaysAndSetSymbolTypes()

		/// <summary>
		/// Hides both flame sprites on every reel and the full-reel sprites on flagged reels 2 to
		/// 4, clearing their flags, then ends the expanding wild state. It runs from calibration,
		/// the end of payline cycling and losing spins.
		/// </summary>
		private void ClearExpandingWildFullReelOverlays()
		{
			int iIndex1 = 0;
			int iIndex2 = 0;
			for(iIndex1 = 0; iIndex1 < pSprites_WildExpandingFlames.Length; iIndex1++)
				for(iIndex2 = 0; iIndex2 < pSprites_WildExpandingFlames[iIndex1].Length; iIndex2++)
				{
					pSprites_WildExpandingFlames[iIndex1][iIndex2].ClearActionsQueue();
					pSprites_WildExpandingFlames[iIndex1][iIndex2].SetFadeLevel(0);
				}

			for(iIndex1 = 2; iIndex1 < pSprites_WildFullReel.Length; iIndex1++)
				if(bHasFullReelWildOverlay[iIndex1])
				{
					bHasFullReelWildOverlay[iIndex1] = false;
					pSprites_WildFullReel[iIndex1].ClearActionsQueue();
					pSprites_WildFullReel[iIndex1].SetFadeLevel(0);
				}

			bDoingExpandingWilds = false;
		}//end private void ClearExpandingWildFullReelOverlays()
		#endregion

		#region overridden protected bonus queue methods
		/// <summary>
		/// Queue order matters: the expanding wild cleanup goes first so the reels become wild
		/// before payouts, then a retrigger if more than two bonus symbols (three or more) show in
		/// free spins, then the base's bonuses.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			if(m_bDoingFreeSpins && bDoingExpandingWilds)
				AddExpandingWildsCleanupBonusToQueue(theQueue);

			if(m_bDoingFreeSpins && pListReelSets[GetAppropriateReelSet()].GetTotalNumberOfSymbolsOnReels(13, true) > 2)
			{
				bHasRetriggered = true;
				AddRetriggerBonusToQueue(theQueue);
			}

			base.AddPrePayBonusRoundsToQueue(theQueue);

			// A special event is broadcast when the base game triggers free spins with 20 spins
			// awarded.
			if( !m_bDoingFreeSpins && DidTriggerFreeSpinBonus() && GetNumberOfFreeSpinsAwarded(0) == 20 )
			{
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
				UnityEngine.Debug.Log("Achievement Broadcast: #25 Hit the 20 Free Spins Bonus.  Special Event, ID = 0, Incr. = 1");
			}
		}//end protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)

		/// <summary>
		/// Queues a bonus with unique ID 0 and no HUD hiding, payline info, triggered text, timings
		/// or payout task queue. UpdateBonus keys on ID 0 to run the wild conversion.
		/// </summary>
		protected void AddExpandingWildsCleanupBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation pBonusInfo = new BonusInformation();
			pBonusInfo.bHideHUDItems = false;
			pBonusInfo.bNeedsToShowPaylineInfo = false;
			pBonusInfo.bNeedToShowTriggeredText = false;
			pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
			pBonusInfo.iUniqueID = 0;       // given to each unique bonus used so that a check can be made to see if the appropriate graphics need to be shown
			pBonusInfo.fTimeToShowTriggered = 0.0f;
			pBonusInfo.fTimeToTransitionOutOf = 0.0f;
			pBonusInfo.m_bUsePayoutTaskQueue = false;
			pBonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			AddBonusToQueue(pBonusInfo, theQueue);
		}//end protected void AddExpandingWildsCleanupBonusToQueue(PhantomArrayList<BonusInformation> theQueue)

		/// <summary>
		/// While bonus 0 runs, waits for the dummy timer queued in PlayExpandingWild, then turns
		/// flagged reels wild and checks payouts. It is polled, so these steps run on a frame after
		/// the timer completes.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			if(GetCurrentBonusID() == 0 && pSprite_DummyTimer.ActionsComplete())
			{
				ClearExpandingWildOverlaysAndSetSymbolTypes();
				CheckPayoutStatus();
			}
		}//end public override void UpdateBonus()
		//end overriden protected bonus queue methods
		#endregion

		#region InitPhaseX Methods
		protected override void InitFSTransIn()
		{
			// The free-spin win offset grows by the bonus win so far, and the ambience fades out
			// before the free-spin music.
			base.InitFSTransIn();
			iFreeSpinWinOffset += m_i64BonusWinAmount;
			AmbientMusicFadeOut();
		}//end protected override void InitFSTransIn()

		protected override void UpdateFSTRansInB()
		{
			// Starts the free-spin music once the dummy timer reports complete.
			base.UpdateFSTRansInB();
			if(pSprite_DummyTimer.ActionsComplete())
				pSlotCelebrationManager.StartFreeSpinMusic();
		}//end protected override void UpdateFSTRansInB()

		protected override void UpdateFSTransOut()
		{
			// Brings the ambience back over 2000 ms once the dummy timer finishes.
			base.UpdateFSTransOut();
			if(pSprite_DummyTimer.ActionsComplete())
				AmbientMusicFadeIn(2000.0f);
		}//end protected override void UpdateFSTransOut()

		protected override void InitFSTallyBonus()
		{
			// The free-spin music fades out over 2000 ms when the tally begins.
			base.InitFSTallyBonus();
			pSlotCelebrationManager.StopFreeSpinMusic(2000.0f);
		}//end protected override void InitFSTallyBonus()
		#endregion

		#region Event Related Methods
		/// <summary>
		/// A new normal spin drops the collected wild symbols and clears any full-reel overlays
		/// left from the last free spin.
		/// </summary>
		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			pList_SymbolsToShowOverSymbolOverlays.Clear();
			if(bDoingExpandingWilds)
				ClearExpandingWildFullReelOverlays();
		}//end public override void CalibrateNormalSpins()

		/// <summary>
		/// In free spins, collects the wilds among the first winningSymbolCount symbols of the line
		/// now shown. The overlay layer then redraws them above the full-reel overlays. The list is
		/// rebuilt from empty for each line.
		/// </summary>
		protected override void HandleShowWinningLine(SlotEvent e)
		{
			base.HandleShowWinningLine(e);

			if(!m_bDoingFreeSpins)
				return;
			
			int iIndex = 0;
			int iCurrID = (e as SlotEventShowWinningLine).currentShowingIndex;
			PhantomArrayList<WinningLineInfo> theLines = (e as SlotEventShowWinningLine).winningLines;
			PhantomArrayList<HydraSymbol> thePaylines = theLines[iCurrID].GetSymbolsInPayline();

			pList_SymbolsToShowOverSymbolOverlays.Clear();
			for(iIndex = 0; iIndex < theLines[iCurrID].winningSymbolCount; iIndex++)
			{
				if(thePaylines[iIndex].SymbolIsWild())
					pList_SymbolsToShowOverSymbolOverlays.Add(thePaylines[iIndex]);
			}
		}//end protected override void HandleShowWinningLine(SlotEvent e)

		/// <summary>
		/// Clearing here and in HandleLosingSpin removes the expanding wild overlays whether or not
		/// the spin paid.
		/// </summary>
		protected override void EndPaylineCycling()
		{
			base.EndPaylineCycling();
			pList_SymbolsToShowOverSymbolOverlays.Clear();
			if(bDoingExpandingWilds)
				ClearExpandingWildFullReelOverlays();
		}//end protected override void EndPaylineCycling()

		protected override void HandleLosingSpin()
		{
			base.HandleLosingSpin();
			if(bDoingExpandingWilds)
				ClearExpandingWildFullReelOverlays();
		}//end protected override void HandleLosingSpin()
		#endregion

		#region Bonus Trigger Calculations
		/// <summary>
		/// Bonus 93 sets the win amount to the trigger award and shows payboxes on the set in play
		/// (1 in free spins, 0 otherwise). Bonus 96 sets it to the total bet.
		/// </summary>
		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();

			if(GetCurrentBonusID() == 93)
			{
				m_i64BonusWinAmount = GetTriggerAward();
				if(m_bDoingFreeSpins)
					pListReelSets[1].SetDisplayPayboxes(true);
				else
					pListReelSets[0].SetDisplayPayboxes(true);
			}

			if(GetCurrentBonusID() == 96)
			{
				m_i64BonusWinAmount = GetTotalBetAmount(false);
			}
		}//end public override void InitBonusTriggered()
		#endregion

		#region overriden protected virtual methods
		/// <summary>
		/// Pays the total bet times 1 when 5 free spins are awarded and times 100 for any other
		/// count. For example, a total bet of 200 with 20 spins gives 20000.
		/// </summary>
		protected override long GetTriggerAward()
		{
			return GetTotalBetAmount(false) * ((GetNumberOfFreeSpinsAwarded(0) == 5) ? 1L : 100L);
		}//end protected override long GetTriggerAward()

		/// <summary>
		/// Formats the trigger pay at penny denomination, using the game's cash or credit display
		/// settings and bet per line.
		/// </summary>
		public override string GetBonusPaidText(long credits)
		{
			return "Trigger Paid: " + PhantomSlotUtil.GetCreditsString(credits, SlotMachineDenominations.PENNY, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
		}//end public override string GetBonusPaidText(long credits)
		#endregion
	}//end public class FireQueenSlotGame : HydraDoubleMoneyBurstSlotGame
	#endregion
}//end namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen
