/*
 * Runs a 30-line, five-reel slot game that has a base reel set and a free-spin reel set and only
 * shows one of them at a time. The Init overrides build symbols, reels, paycharts, celebrations,
 * sprites and infotexts in the order the base class calls them. During a spin,
 * HandleReelLandedEvent stops the reels one after another, counts bonus, logo and platinum
 * symbols, and adds delays and sounds. When enough bonus symbols land, the bonus queue runs a
 * 20-button pickem, whose result sets the free spin count and multiplier. Transitions then swap
 * the active reel set, and later swap it back. The pickem is a substate machine, and all of its
 * state lives in the shared arrays that are reset between features.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinum;

namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinumHD
{
	/// <summary>
	/// Reel set 0 is the base game and reel set 1 is free spins. Their active, visible and
	/// broadcast flags are always switched together, so only one set is live at a time.
	/// </summary>
	public class QuickHitPlatinumHDSlotGame : HydraReelSlotGame
	{
		private QuickHitPlatinumHDAssetMap pAssetMap_QHP;

		// For Play symbols
		private QuickHitPlatinumPayDetailsRenderer pPayDetailsRenderer;
		/// <summary>
		/// Indexed as [reel set][symbol id]. Row 0 holds the 11 base game symbols and row 1 holds
		/// the 10 free-spin symbols, both filled in InitSymbolLists.
		/// </summary>
		private HydraSymbol[][] pSymbols;

		/// <summary>
		/// Count of bonus hit samples played this spin. PlayBonusHitSound only plays the next
		/// sample when the landing reel is exactly one past this count.
		/// </summary>
		private int nBonusHitsPlayed;
		/// <summary>
		/// Logo symbols landed so far this spin. The count only grows while
		/// IsLogoSymbolPayoutPossible still holds for the landing reel.
		/// </summary>
		private int nLogoSymbolsLanded;
		/// <summary>
		/// Platinum scatter symbols landed so far this spin. These two checks compare it to decide
		/// reel stop anticipation.
		/// </summary>
		private int nPlatinumSymbolsLanded;
		// For Bonus Round
		private PhantomSprite pSprite_Reelframe;
		private PhantomSprite pSprite_Logo;
		private PhantomSprite pSprite_Transition;
		private PhantomSprite pSprite_PickemBackdrop;
		private PhantomSprite pSprite_LeftProgressiveText;
		private PhantomSprite pSprite_RightProgressiveText;
		private PhantomSprite pSprite_BonusTimer;
		/// <summary>
		/// Built here rather than in InitPhantomSprites because it only carries queued sound play,
		/// stop and fade actions. UpdateGame updates it every frame so that those actions fire.
		/// </summary>
		private PhantomSprite pSprite_SoundPlayer = new PhantomSprite();
		/// <summary>
		/// One pickem object per button, 20 in all. The list is rebuilt on entry to the INITIAL
		/// substate and cleared in ResetPickemElementsAndGraphics.
		/// </summary>
		private PhantomArrayList<HydraPickemObject> pList_PickemObjs;
		/// <summary>
		/// Prize overlay sprites, parallel by index to pList_PickemObjs. The Show Prizes cheat
		/// reveals them at half fade.
		/// </summary>
		private PhantomArrayList<PhantomSprite> pList_CheatPrizeSprites;
		/// <summary>
		/// Holds the value of the latest pick while picking, then the completed prize chosen in
		/// UpdatePickEvaluateSubstate. Both the free spin count and the free spin multiplier read
		/// it afterwards. It is -1 right after the pickem is set up.
		/// </summary>
		private int iLastPrizeValue;
		/// <summary>
		/// Six counters, one per non-wild prize. A counter reaching 3 completes the pickem, so any
		/// prize value other than WILD must index inside this array.
		/// </summary>
		private int[] iPrizePickedCounts;
		/// <summary>
		/// True for each of the 20 buttons not yet picked, with indexes matching pList_PickemObjs.
		/// </summary>
		private bool[] bIsPickemUnpicked;
		/// <summary>
		/// Current pickem substate. It starts at LIMBO and changes only through SwitchToSubstate.
		/// </summary>
		private int iPickemSubstate;
		/// <summary>
		/// A 6 by 3 grid of red circles indexed [prize][pick number]. One circle lights per counted
		/// pick.
		/// </summary>
		private PhantomSprite[][] pSprites_RedPickedIndicators;
		/// <summary>
		/// Button ids that fed each prize. A wild pick is pushed into each of the first six lists.
		/// The winning prize's list chooses which button covers stay clear at completion.
		/// </summary>
		private PhantomArrayList<int>[] pLists_PickedIds;
		/// <summary>
		/// Button centers that fed each prize, kept parallel to pLists_PickedIds. At completion
		/// they position the red trails.
		/// </summary>
		private PhantomArrayList<PhantomPoint>[] pLists_PickedCenterPoints;
		/// <summary>
		/// Three particle trails. The counting rules cap a prize's point list at three entries,
		/// which is one trail per possible winning point.
		/// </summary>
		private PhantomSprite[] pSprites_RedTrails;
		/// <summary>
		/// One translucent cover per button. At completion all covers dim except those over the
		/// winning prize's buttons.
		/// </summary>
		private PhantomSprite[] pSprites_ButtonCovers;
		/// <summary>
		/// Three multipliers of total bet, one per left infotext page, filled at the end of
		/// InitSymbolLists.
		/// </summary>
		private long[] i64LeftProgressiveMultipliers;
		/// <summary>
		/// Three multipliers of total bet, one per right infotext page, filled at the end of
		/// InitSymbolLists.
		/// </summary>
		private long[] i64RightProgressiveMultipliers;
		/// <summary>
		/// Set by a wild pick and cleared when the pickem is set up. While set,
		/// GetNumberOfFreeSpinsFromPickem adds 5 free spins.
		/// </summary>
		private bool bIsWildPicked;
		/// <summary>
		/// Free spins awarded so far in this feature. UpdateRetriggerBonus compares it with
		/// nMaxFreeSpins.
		/// </summary>
		private int nTotalFreeSpins;
		private int nMaxFreeSpins;
		/// <summary>
		/// Set true when free spins trigger and cleared when a retrigger reaches the cap. It
		/// decides whether a retrigger is queued and whether the feature may transition out.
		/// </summary>
		private bool bIsPossibleToRetrigger;
		/// <summary>
		/// Three pages sharing one tile-map sprite; the ChangeTileLeft delegate swaps the tile and
		/// the dollar text. The right infotext works the same way.
		/// </summary>
		private HydraInfotext pInfotext_LeftProgressive;
		private HydraInfotext pInfotext_RightProgressive;
		/// <summary>
		/// The base game logo and the free-spin logo sit at the same spot. Transition bonuses
		/// enable exactly one of them at a time.
		/// </summary>
		private HydraInfotext pInfotext_Logo;
		private HydraInfotext pInfotext_FGLogo;

		// Mainly For Testing
		private int iShowPickCheatId;
		/// <summary>
		/// Toggled by the Show Prizes cheat. A new pickem applies it to its prize overlays at
		/// setup.
		/// </summary>
		private bool bIsShowPickEnabled;
		/// <summary>
		/// Offset added to each trail position after it is divided by 1280 and 720 respectively.
		/// </summary>
		private PhantomPoint pPoint_RedTrailOffset;

		// Reel Spin
		private RandomWithoutRepeat pRWR_Storyboard;

		public override string GetSlotName() { return ( "Quick Hit Platinum HD" ); }

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			// The map is created after the base maps and registered with the manager. Every later
			// Init method reads its assets and coordinates through pAssetMap_QHP.
			pAssetMap_QHP = new QuickHitPlatinumHDAssetMap( atlas );
			assetMapManager.Add( pAssetMap_QHP );
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
	
			// Thirty paylines, all bet, and five paychart pages. InitPaycharts loops over
			// m_iNumberOfPaycharts to add the pages.
			m_iNumberOfPaylines = 30;
			m_iNumberOfPaycharts = 5;
			m_iPaylinesBetCount = 30;
			// Cap on total free spins across retriggers, enforced in UpdateRetriggerBonus.
			nMaxFreeSpins = 50;
			iPickemSubstate = (int)PickemSubstates.LIMBO;

			pSprite_BonusTimer = new PhantomSprite();
			pList_PickemObjs = new PhantomArrayList<HydraPickemObject>();
			pList_CheatPrizeSprites = new PhantomArrayList<PhantomSprite>();
			// Array sizes follow the pickem layout: 6 prize counters, 20 buttons and 3 trails.
			// pLists_PickedIds is allocated with 19 lists, but the pick code only touches the
			// first six.
			iPrizePickedCounts = new int[6];
			bIsPickemUnpicked = new bool[20];
			pLists_PickedCenterPoints = new PhantomArrayList<PhantomPoint>[6];
			pLists_PickedIds = new PhantomArrayList<int>[19];
			pSprites_RedTrails = new PhantomSprite[3];
			bIsWildPicked = false;

			// The lists must exist before the Reset calls below, which clear them.
			for( int i = 0; i < pLists_PickedCenterPoints.Length; i++ )
				pLists_PickedCenterPoints[i] = new PhantomArrayList<PhantomPoint>();
			for( int i = 0; i < pLists_PickedIds.Length; i++ )
				pLists_PickedIds[i] = new PhantomArrayList<int>();

			ResetPickemPrizePickedCount();
			ResetPickemButtonPickedArray();
			ResetPickedCenterPointsArray();
			ResetPickedIndicesArray();

			// For Testing
			bIsShowPickEnabled = false;
			pPoint_RedTrailOffset = new PhantomPoint( 0.7f, -1.4f );
		}

		public override void InitInfotexts()
		{
			base.InitInfotexts();

			// Each progressive infotext is re-evaluated on SPIN_ENDED. Its three entries all
			// reference the same sprite, so switching pages only changes that sprite's tile and
			// refreshes the dollar text through ChangeTileLeft or ChangeTileRight.
			pInfotext_LeftProgressive = new HydraInfotext( 1, 3 );
			pInfotext_LeftProgressive.SetUpdateCheckSlotEvent( SlotEventTypes.SPIN_ENDED );
			PhantomSprite pSprite = new PhantomSprite();
			pSprite.CreateFromTileMap( pAssetMap_QHP.pTileMap_LeftMeters );
			pSprite.SetMidPosition( pAssetMap_QHP.pCoords.GetMidPoint( (int)HydraRectIndicies.LEFT_PROGRESSIVE_INFO ) );
			pInfotext_LeftProgressive.AddInfotextSpriteAndTransitionDelegates( pSprite, ChangeTileLeft, DoNothing );
			pInfotext_LeftProgressive.AddInfotextSpriteAndTransitionDelegates( pSprite, ChangeTileLeft, DoNothing );
			pInfotext_LeftProgressive.AddInfotextSpriteAndTransitionDelegates( pSprite, ChangeTileLeft, DoNothing );

			pInfotext_RightProgressive = new HydraInfotext( 1, 3 );
			pInfotext_RightProgressive.SetUpdateCheckSlotEvent( SlotEventTypes.SPIN_ENDED );
			pSprite = new PhantomSprite();
			pSprite.CreateFromTileMap( pAssetMap_QHP.pTileMap_RightMeters );
			pSprite.SetMidPosition( pAssetMap_QHP.pCoords.GetMidPoint( (int)HydraRectIndicies.RIGHT_PROGRESSIVE_INFO ) );
			pInfotext_RightProgressive.AddInfotextSpriteAndTransitionDelegates( pSprite, ChangeTileRight, DoNothing );
			pInfotext_RightProgressive.AddInfotextSpriteAndTransitionDelegates( pSprite, ChangeTileRight, DoNothing );
			pInfotext_RightProgressive.AddInfotextSpriteAndTransitionDelegates( pSprite, ChangeTileRight, DoNothing );

			pInfotext_Logo = new HydraInfotext(1, 1);
			pSprite = new PhantomSprite();
			pSprite.CreateFromPhantomTexture(pAssetMap_QHP.pTexture_LogoInfo);
			pSprite.SetMidPosition(pAssetMap_QHP.pCoords.GetMidPoint((int)HydraRectIndicies.LOGO_INFO_1));
			pInfotext_Logo.AddInfotextSpriteAndTransitionDelegates(pSprite, DoNothing, DoNothing);

			pInfotext_FGLogo = new HydraInfotext(1, 1);
			pSprite = new PhantomSprite();
			pSprite.CreateFromPhantomTexture(pAssetMap_QHP.pTexture_BonusLogoInfo);
			pSprite.SetMidPosition(pAssetMap_QHP.pCoords.GetMidPoint((int)HydraRectIndicies.LOGO_INFO_1));
			pInfotext_FGLogo.AddInfotextSpriteAndTransitionDelegates(pSprite, DoNothing, DoNothing);
			// The free-spin logo starts disabled. InitTransInBBonus enables it and
			// InitTransOutBBonus disables it again.
			pInfotext_FGLogo.SetEnabled(false);

			pInfotext_Logo.SetEnabled(true);
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();

			// The reel frame slot in the base coordinate list is replaced with the full screen
			// rect.
			pList_HydraBaseCoords.ReplaceAt( (int)HydraBaseCoords.REEL_FRAME, pAssetMap_QHP.pCoords.GetRect( (int)HydraRectIndicies.FULLSCREEN ) );
		}

		protected override void InitDashboard()
		{
			// Do Nothing
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			// The math model has to exist before InitSymbolLists and InitReelSets, which cast it
			// to read symbol pays and reel probabilities.
			mathModel = new QuickHitPlatinumMathClass();
			mathModel.SetMathLoader( pAssetMap_QHP.pMaths );
			mathModel.InitMathVars();
		}

		protected override void InitSymbolRanks()
		{
			// do nothing to match previous games.
		}

		/// <summary>
		/// Builds both symbol rows, attaches animations and pay tables, defines the any-pay groups,
		/// and then reads the progressive multipliers from the base game pays.
		/// </summary>
		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			int i, j, nMaxI;
			HydraSymbol pSymbol;
			PhantomRect pRect_SymbolClips = pAssetMap_QHP.pCoords.GetRect( (int)HydraRectIndicies.REELS );
			PhantomSprite pSprite;
			AnimatingTileMap pAnim;
			AnimatingTileMap[] pAnims_OverlayAnimations;
			AnimatingTileMap[] pAnims_SymbolAnimations;
			QuickHitPlatinumMathClass qhpMathModel = mathModel as QuickHitPlatinumMathClass;
			// Row 0 gets 11 symbols and row 1 gets 10. The loop's nMaxI must match these lengths.
			pSymbols = new HydraSymbol[2][];
			pSymbols[0] = new HydraSymbol[11];
			pSymbols[1] = new HydraSymbol[10];

			for( i = 0; i < 2; i++)
			{
				bool bIsBaseGame = i == 0;
				nMaxI = ( bIsBaseGame ) ? 11 : 10;
				pAnims_OverlayAnimations = ( bIsBaseGame ) ? pAssetMap_QHP.pAnims_BaseSymbolsPaying : pAssetMap_QHP.pAnims_FGSymbolsPaying;
				pAnims_SymbolAnimations = ( bIsBaseGame ) ? pAssetMap_QHP.pAnims_BaseSymbols : pAssetMap_QHP.pAnims_FGSymbols;
				for( j = 0; j < nMaxI; j++ )
				{
					// Every symbol clips to the full reels rect size. Its overlay animation sprite
					// uses a clone, so symbols do not share animation state with the asset map.
					pSymbol = new HydraSymbol( j, pAnims_SymbolAnimations[j], pRect_SymbolClips.w, pRect_SymbolClips.h );
					pSprite = new PhantomSprite();
					pAnim = pAnims_OverlayAnimations[j];
					pSprite.CreateFromAnimatingTileMap( pAnim.Clone() );
					// An After Effects composition replaces the symbol animation itself. Any other
					// tile map is layered on top as an overlay sprite.
					if( pAnim is AnimatingAEComposition )
						pSymbol.SetAECompAsSymbolAnimation( pAnim as AnimatingAEComposition );
					else
						pSymbol.AddOverlayAnimationSprite( pSprite );
					// Symbol 0 gets true as the first wild flag, and symbols 0 through 7 get true
					// as the second. Symbol 8 is the bonus, and every symbol from 8 up is a
					// scatter.
					pSymbol.SetWildBehavior( j == 0, j < 8 );
					pSymbol.SetIsBonusSymbol( j == 8 );
					pSymbol.SetIsScatterSymbol( j >= 8 );
					pSymbol.SetSymbolPay( qhpMathModel.GetHydraSymbolPays( j ) );
					pSymbol.SetSymbolRank( iSymbolRank[j] );

					pSymbols[i][j] = pSymbol;
				}

				// Symbols 1, 2 and 3 form one any-pay group with a shared table, and each lists
				// the other two as interchangeable. Symbols 4 and 5 form a second pair with a
				// smaller table.
				pSymbols[i][1].SetAnySymbolPay( new int[] { 0, 0, 10, 50, 100 } );
				pSymbols[i][2].SetAnySymbolPay( new int[] { 0, 0, 10, 50, 100 } );
				pSymbols[i][3].SetAnySymbolPay( new int[] { 0, 0, 10, 50, 100 } );
				pSymbols[i][1].AddAnyPaySymbol( 2 );
				pSymbols[i][1].AddAnyPaySymbol( 3 );
				pSymbols[i][2].AddAnyPaySymbol( 1 );
				pSymbols[i][2].AddAnyPaySymbol( 3 );
				pSymbols[i][3].AddAnyPaySymbol( 1 );
				pSymbols[i][3].AddAnyPaySymbol( 2 );
				pSymbols[i][4].SetAnySymbolPay( new int[] { 0, 0, 2, 5, 25 } );
				pSymbols[i][5].SetAnySymbolPay( new int[] { 0, 0, 2, 5, 25 } );
				pSymbols[i][4].AddAnyPaySymbol( 5 );
				pSymbols[i][5].AddAnyPaySymbol( 4 );
				// Symbol 9 gets its own pay table here, replacing the one from the math model. The
				// progressive multipliers below read from this table.
				pSymbols[i][9].SetSymbolPay( new int[] { 0, 0, 1, 5, 10, 50, 100, 650, 2000 } );
			}

			// The left tiers come from symbol 9's pays at arguments 5, 7 and 9. The right tiers
			// come from symbol 9 at 6 and 8 and from symbol 10 at 5. Symbol 10 exists only in row
			// 0, which is why the base game row is read.
			i64LeftProgressiveMultipliers = new long[3];
			i64LeftProgressiveMultipliers[0] = pSymbols[0][9].GetSymbolPay( 5 );
			i64LeftProgressiveMultipliers[1] = pSymbols[0][9].GetSymbolPay( 7 );
			i64LeftProgressiveMultipliers[2] = pSymbols[0][9].GetSymbolPay( 9 );

			i64RightProgressiveMultipliers = new long[3];
			i64RightProgressiveMultipliers[0] = pSymbols[0][9].GetSymbolPay( 6 );
			i64RightProgressiveMultipliers[1] = pSymbols[0][9].GetSymbolPay( 8 );
			i64RightProgressiveMultipliers[2] = pSymbols[0][10].GetSymbolPay( 5 );
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			QuickHitPlatinumMathClass pQHPMathModel = (QuickHitPlatinumMathClass )mathModel;
			// Both reel sets are built with the same paylines. Only BASE_GAME starts active,
			// visible and broadcasting line info, and the transition bonuses later swap these
			// flags.
			for( int i = 0; i < 2; i++ )
			{
				InitReelSet( i, m_iBetPerLine, pSymbols[i], pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(),  pQHPMathModel.GetReelProbsForSet( i ) );
				HydraReelSet pReelSet = pListReelSets.At( i );
				bool bIsActive = i == (int)QuickHitPlatinumReelSets.BASE_GAME;
				pReelSet.SetIsActive( bIsActive );
				pReelSet.SetIsVisible( bIsActive );
				pReelSet.SetDoBroadcastLineInfo( bIsActive );
			}
		}

		protected override void InitReelSet( int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs )
		{
			int i;
			// Paylines are the same length as the reel height for and so they need to be set to some length so that they are
			// physical rather than virtual.  We are accomplishing this by using a stereotypical number like 4.
			float fPaylineThickness = 4.0f;
			// Each set is a QuickHitPlatinumReelSet. The landed delegate lets
			// HandleReelLandedEvent chain the reel stops, and the multiplier delegate lets
			// GetMultiplierForPayout scale free spin pays.
			HydraReelSet pReelSet = new QuickHitPlatinumReelSet( true );
			pReelSet.SetNumberOfReels( reelProbs.Length );
			pReelSet.AttachHandleReelLandedEventDelegate( HandleReelLandedEvent );
			pReelSet.AttachGetMultiplierForPayoutDelegate( GetMultiplierForPayout );
			pReelSet.SetReelSetID( reelSetID );
			pReelSet.AttachPaylineShapes( paylines );
			pReelSet.AttachPaylineColors( paylineColors );
			pReelSet.SetBetPerLine( betPerLine );
			pReelSet.SetPaylinesBetCount( m_iPaylinesBetCount);

			HydraPaylineRenderer pPaylineRenderer = new HydraPaylineRendererHD( assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable );
			pPaylineRenderer.SetPaylineThickness( fPaylineThickness );
			// Payline boxes are turned off, so wins show only the payline strokes.
			pPaylineRenderer.SetDisplayPayboxes( false );
			pReelSet.AttachPaylineRenderer( pPaylineRenderer );

			for( i = 0; i < reelProbs.Length; i++ )
			{
				// One reel per entry in reelProbs, each clipped by GetClipRectForReelOnSet. That
				// method ignores the set id, so both sets draw reels in the same rects.
				HydraSlotReel reel = new HydraSlotReel( i, symbols, reelProbs[i], 3, GetClipRectForReelOnSet( reelSetID, i ), true );
				reel.SetStandardNorvaTixSpeed( 0.0025f );// This does specify a higher than default reel spin speed to keep up with the symbol height
				reel.SetWindupDurationDivisor( 35.0f );// The spin rate divisor for reel windup
				reel.SetWindupRiseDivisor( 20.0f );// os the duration divisors are just adjustments that can be layered merely to personality of the game.
				reel.SetBounceHeight( 33.0f/3960.0f, 33.0f/3960.0f, 33.0f/3960.0f );
				reel.SetReelStopSound( pAssetMap_QHP.pSample_reelstop );

				pReelSet.Add( reel );
			}
			pReelSet.Init();
			pListReelSets.Add( pReelSet );
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();

			pPaylineConfiguration = new QuickHitPlatinumPaylineConfiguration();
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			// InitPayDetailsRenderer reads reel set 0's symbol positions, so this must run after
			// the reel sets are built.
			pRWR_Storyboard = new RandomWithoutRepeat( 0, pAssetMap_QHP.pSamples_NorvaTix.Length );
			m_pSampleLeverPull = pAssetMap_QHP.pSample_reelcrank;
			InitPayDetailsRenderer();
			fFirstNorvaTixDuration = 325f;
		}

		/// <summary>
		/// Builds the help screens by adding the pages first and then placing textures on them. The
		/// third argument of AddElementTexture runs from 0 to 4, one value per page added in the
		/// loop.
		/// </summary>
		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();
			PhantomTexture[] pTextures_HelpSymbols = pAssetMap_QHP.pTextures_HelpSymbol;
			PhantomTexture[] pTextures_HelpText = pAssetMap_QHP.pTextures_HelpText;
			PhantomTexture[] pTextures_HelpPayLines = pAssetMap_QHP.pTextures_HelpPayLine;
			CoordLoader pCoords = pAssetMap_QHP.pCoords;
			m_pPaychartObject.SetPayglassDrawRect( pCoords.GetRect( (int)HydraRectIndicies.CONTROL_PAYGLASS ) );

			//adding multiple help screens.
			for( int i = 0; i < m_iNumberOfPaycharts; i++ )
				m_pPaychartObject.AddPaychartPage( pAssetMap_QHP.pTexture_HelpScreenBG );

			// The first group holds the symbol pay art and the top design, the second the logo and
			// sweep art with its text, and the third the bonus explanation text.
			m_pPaychartObject.AddElementTexture( pTextures_HelpSymbols[(int)QuickHitPlatinumHelpSymbols.GREEN_SEVEN]      , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.GREEN_SEVEN ),       0, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpSymbols[(int)QuickHitPlatinumHelpSymbols.RED_SEVEN]        , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.RED_SEVEN ),         0, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpSymbols[(int)QuickHitPlatinumHelpSymbols.GOLD_BAR]         , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.GOLD_BAR ),          0, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpSymbols[(int)QuickHitPlatinumHelpSymbols.REPLAY]           , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.REPLAY ),            0, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpSymbols[(int)QuickHitPlatinumHelpSymbols.BELL]             , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.BELL ),              0, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpSymbols[(int)QuickHitPlatinumHelpSymbols.BLACK_CHERRY]     , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.BLACK_CHERRY ),      0, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpSymbols[(int)QuickHitPlatinumHelpSymbols.LEFT_PROGRESSIVE]  , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.LEFT_PROGRESSIVE ),   0, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpSymbols[(int)QuickHitPlatinumHelpSymbols.RIGHT_PROGRESSIVE] , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.RIGHT_PROGRESSIVE ),  0, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpSymbols[(int)QuickHitPlatinumHelpSymbols.PLATINUM_STAR]    , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.PLATINUM_STAR ),     0, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpSymbols[(int)QuickHitPlatinumHelpSymbols.JACKPOT7]         , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.WEIGHTED_WILD ),     0, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpSymbols[10]                                               , pCoords.GetRect( 54 ),                                                0, false, 1 );

			m_pPaychartObject.AddElementTexture( pAssetMap_QHP.pTexture_HelpDesign    , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.TOP_DESIGN ), 0, false, 1);

			m_pPaychartObject.AddElementTexture( pTextures_HelpSymbols[(int)QuickHitPlatinumHelpSymbols.QUICK_HIT_LOGO], pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.QUICK_HIT_LOGO ), 1, false, 1);
			m_pPaychartObject.AddElementTexture( pTextures_HelpSymbols[(int)QuickHitPlatinumHelpSymbols.SWEEP]          , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.SWEEP ), 1, false, 1);
			
			m_pPaychartObject.AddElementTexture( pTextures_HelpText[0], pCoords.GetRect( 68 ), 1, false, 1 );
			
			m_pPaychartObject.AddElementTexture( pTextures_HelpText[1], pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.BONUSTEXT_SECTION_1 ), 2, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpText[2], pCoords.GetRect( 70 ), 2, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpText[3], pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.BONUSTEXT_SECTION_2 ), 2, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpText[4], pCoords.GetRect( 72 ), 2, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpText[5], pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.BONUSTEXT_SECTION_WILD_PRIZE ), 2, false, 1 );

			// The fourth group explains the revealed pickem prizes and free spins. The last group
			// shows the thirty-payline art and the five sample lines.
			m_pPaychartObject.AddElementTexture( pTextures_HelpText[6], pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.REVEALED_SEVEN ), 3, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpText[7], pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.REVEALED_BAR ), 3, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpText[8], pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.REVEALED_REPLAY ), 3, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpText[9], pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.REVEALED_WILD ), 3, false, 1 );
			m_pPaychartObject.AddElementTexture( pAssetMap_QHP.pTexture_HelpGraphic, pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.FREE_SPINS_GRAPHICS ), 3, false, 1 );

			m_pPaychartObject.AddElementTexture( pAssetMap_QHP.pTexture_ThirtyPayLines, pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.THIRTY_PAY_LINES ), 4, false, 1 );
			// Paylines are displayed differently here.  they use the help payline textures, but they appear slightly different than
			// the symbol display templates, so here we're using unique texture components for each line pattern.
			m_pPaychartObject.AddElementTexture( pTextures_HelpPayLines[0]          , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.PAYLINE_SAMPLE_1 ), 4, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpPayLines[1]          , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.PAYLINE_SAMPLE_2 ), 4, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpPayLines[2]          , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.PAYLINE_SAMPLE_3 ), 4, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpPayLines[3]          , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.PAYLINE_SAMPLE_4 ), 4, false, 1 );
			m_pPaychartObject.AddElementTexture( pTextures_HelpPayLines[4]          , pCoords.GetRect( (int)QuickHitPlatinumHelpCoords.PAYLINE_SAMPLE_5 ), 4, false, 1 );

			// The offscreen banner rect and a 250 ms move duration control how the paychart slides
			// in and out.
			m_pPaychartObject.SetOffScreenDrawRectAndMoveDuration( pCoords.GetRect( (int)HydraRectIndicies.CONTROL_PAYGLASS_BANNER ), 250f );
		}

		public override void InitCelebrations()
		{
			// Each celebration tier, from regular win to big win to huge win, gets its own
			// composition in the same banner rect. The free spin music samples are registered with
			// the same manager, which later starts and stops them during transitions.
			pSlotCelebrationManager = new QuickHitPlatinumHDCelebrations( m_bShowAsCash, pAssetMap_QHP.pSample_credit, pAssetMap_QHP.pSample_credit_end );

			QuickHitPlatinumHDCelebrations pQHPCelebs = pSlotCelebrationManager as QuickHitPlatinumHDCelebrations;
			CoordLoader pCoords = pAssetMap_QHP.pCoords;
			pQHPCelebs.AddCelebrationMessageTexture( pAssetMap_QHP.pAEComp_LuckyYou, (int)HydraCelebration.CELEBRATING_WIN, pCoords.GetRect( (int)HydraRectIndicies.CELEBRATION_BANNER ) );
			pQHPCelebs.AddCelebrationMessageTexture( pAssetMap_QHP.pAEComp_Champion, (int)HydraCelebration.BIG_WIN, pCoords.GetRect( (int)HydraRectIndicies.CELEBRATION_BANNER ) );
			pQHPCelebs.AddCelebrationMessageTexture( pAssetMap_QHP.pAEComp_HugeWin, (int)HydraCelebration.HUGE_WIN, pCoords.GetRect( (int)HydraRectIndicies.CELEBRATION_BANNER ) );

			pQHPCelebs.InitFreeSpinSamples( pAssetMap_QHP.pSample_QH_FullGroove, pAssetMap_QHP.pSample_credit_short, pAssetMap_QHP.pSample_credit_end );
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable = pAssetMap_QHP.pTexture_ReelPlate;
			freeSpinReelPlateDrawable = reelPlateDrawable; // No separate reel plate for free spins.
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			CoordLoader pCoords = pAssetMap_QHP.pCoords;

			// Initialize the reel frame
			pSprite_Reelframe = new PhantomSprite();
			// The reel frame tile map holds the base look at tile 0 and the free-spin look at tile
			// 1. The transition bonuses switch between the two.
			pSprite_Reelframe.CreateFromTileMap( pAssetMap_QHP.pTileMap_ReelFrameBGs );
			pSprite_Reelframe.SetMidPosition( pCoords.GetMidPoint( (int)HydraRectIndicies.CELEBRATION_BANNER ) );

			pSprite_Logo = new PhantomSprite();
			pSprite_Logo.SetMidPosition( pCoords.GetMidPoint( (int)HydraRectIndicies.LOGO_INFO_1 ) );

			// For Transition In Out of Bonus
			pSprite_Transition = new PhantomSprite();
			// The transition and pickem backdrop sprites start fully faded out. Bonus Init methods
			// queue a fade-in followed by their animation.
			pSprite_Transition.CreateFromAnimatingTileMap( pAssetMap_QHP.pAEComp_Transition );
			pSprite_Transition.SetMidPosition( pAssetMap_QHP.pCoords.GetMidPoint( (int)HydraRectIndicies.CELEBRATION_BANNER ) );
			pSprite_Transition.SetFadeLevel(0.0f);

			// For Pickem Bonus Game
			pSprite_PickemBackdrop = new PhantomSprite();
			pSprite_PickemBackdrop.CreateFromAnimatingTileMap( pAssetMap_QHP.pAEComp_BonusTransition );
			pSprite_PickemBackdrop.SetMidPosition( pCoords.GetMidPoint( (int)HydraRectIndicies.CONTROL_PLAY_SYMBOL_BOARD ) );
			pSprite_PickemBackdrop.SetFadeLevel( 0.0f );

			// For Prize Indicators
			pSprites_RedPickedIndicators = new PhantomSprite[6][];
			for( int i = 0; i < pSprites_RedPickedIndicators.Length; i++ )
			{
				pSprites_RedPickedIndicators[i] = new PhantomSprite[3];
				// This replaces the first six lists created in InitPreAssetVariables with new
				// empty lists.
				pLists_PickedIds[i] = new PhantomArrayList<int>();

				for( int j = 0; j < pSprites_RedPickedIndicators[i].Length; j++ )
				{
					int nIndex = (int)HydraRectIndicies.QH_PLATINUM_PICK_1 + i + ( 6 * j );
					pSprites_RedPickedIndicators[i][j] = new PhantomSprite();
					pSprites_RedPickedIndicators[i][j].CreateFromPhantomTexture( pAssetMap_QHP.pTexture_RedCircle );
					pSprites_RedPickedIndicators[i][j].SetMidPosition( pCoords.GetMidPoint( nIndex ) );
					pSprites_RedPickedIndicators[i][j].SetFadeLevel( 0.0f );
				}
			}

			// Each trail uses its own particle system and stays invisible until the pickem
			// completes.
			for( int i = 0; i < pSprites_RedTrails.Length; i++ )
			{
				pSprites_RedTrails[i] = new PhantomSprite();
				pSprites_RedTrails[i].CreateFromParticleSystem( pAssetMap_QHP.pParticles_RedChaser[i] );
				pSprites_RedTrails[i].SetFadeLevel( 0.0f );
			}

			// For Progressive Values
			pSprite_LeftProgressiveText = new PhantomSprite();
			// The text starts empty. SetBetPerLine and the infotext tile delegates fill in the
			// dollar amounts.
			pSprite_LeftProgressiveText.CreateFromText( string.Empty, pAssetMap_QHP.pFont_Progressive );
			pSprite_LeftProgressiveText.SetMidPosition(pCoords.GetMidPoint((int)HydraRectIndicies.QH_PLATINUM_LEFT_DOLLARS_INFO));
			pSprite_LeftProgressiveText.SetDrawWithinWidth(pCoords.GetRect((int)HydraRectIndicies.QH_PLATINUM_LEFT_DOLLARS_INFO).w);

			pSprite_RightProgressiveText = new PhantomSprite();
			pSprite_RightProgressiveText.CreateFromText( string.Empty, pAssetMap_QHP.pFont_Progressive );
			pSprite_RightProgressiveText.SetMidPosition(pCoords.GetMidPoint((int)HydraRectIndicies.QH_PLATINUM_CENTER_DOLLARS_INFO));
			pSprite_RightProgressiveText.SetDrawWithinWidth(pCoords.GetRect((int)HydraRectIndicies.QH_PLATINUM_CENTER_DOLLARS_INFO).w);

			CreateButtonCoverSprites();
		}

		/// <summary>
		/// Creates one cover per pick button from the base colored box, scaled by 3 and fully
		/// faded. ResetPickemElementsAndGraphics calls it again so every pickem starts with fresh,
		/// clear covers.
		/// </summary>
		private void CreateButtonCoverSprites()
		{
			CoordLoader pCoords = pAssetMap_QHP.pCoords;
			pSprites_ButtonCovers = new PhantomSprite[20];
			for( int i = 0; i < pSprites_ButtonCovers.Length; i++ )
			{
				pSprites_ButtonCovers[i] = new PhantomSprite();
				pSprites_ButtonCovers[i].CreateFromPhantomTexture( assetMap_HydraBase.pTexture_coloredBox );
				pSprites_ButtonCovers[i].SetScale( 3.0f );
				pSprites_ButtonCovers[i].SetFadeLevel( 0.0f );
				pSprites_ButtonCovers[i].SetMidPosition( pCoords.GetMidPoint( (int)HydraRectIndicies.QH_PLATINUM_PICK_BUTTON_1 + i ) );
			}
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			// The returned button index is kept so that HandleShowPrizes can recolor this cheat's
			// text when it toggles.
			pCheatWindow.AddCustomCheat( "Show Prizes", HandleShowPrizes, true );
			iShowPickCheatId = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor( iShowPickCheatId, bIsShowPickEnabled );

			#region Free Spin Cheats
			// Builds one cheat stop set with five reels of one symbol each: 0, BLANK,
			// LEFT_PROGRESSIVE, RIGHT_PROGRESSIVE and 0.
			int[][][] iJunk = new int[1][][];
			iJunk[0] = new int[5][];
			iJunk[0][0] = new int[1];
			iJunk[0][1] = new int[1];
			iJunk[0][2] = new int[1];
			iJunk[0][3] = new int[1];
			iJunk[0][4] = new int[1];
			iJunk[0][0][0] = 0;
			iJunk[0][1][0] = (int)HydraSymbolList.BLANK;
			iJunk[0][2][0] = (int)HydraSymbolList.LEFT_PROGRESSIVE;
			iJunk[0][3][0] = (int)HydraSymbolList.RIGHT_PROGRESSIVE;
			iJunk[0][4][0] = 0;
			pCheatWindow.ActivateFreeSpinCheat( iJunk);
			#endregion
		}

		private void HandleShowPrizes( ButtonEvent e )
		{
			bIsShowPickEnabled = !bIsShowPickEnabled;
			SetPrizeVisibility( bIsShowPickEnabled );
			pCheatWindow.SetCheatTextColor( iShowPickCheatId, bIsShowPickEnabled );
		}

		/// <summary>
		/// Only unpicked buttons are affected, so revealed picks keep their own graphics. The
		/// overlay fade is 0.5 when visible and 0 when hidden.
		/// </summary>
		private void SetPrizeVisibility( bool bIsVisible )
		{
			for( int i = 0; i < pList_PickemObjs.Size(); i++ )
			{
				float fFadeLevel = ( bIsVisible ) ? 0.5f : 0.0f;
				if( bIsPickemUnpicked[i] )
					pList_CheatPrizeSprites.At( i ).SetFadeLevel( fFadeLevel );
			}
		}

		/// <summary>
		/// The set id is unused, so reel n of either set clips to REEL_1 + n.
		/// </summary>
		private PhantomRect GetClipRectForReelOnSet( int iSetID, int iReelID )
		{
			return pAssetMap_QHP.pCoords.GetRect( (int)HydraRectIndicies.REEL_1 + iReelID );
		}

		public override PhantomSample GetIntroMusic()
		{
			return pAssetMap_QHP.pSample_QH_SLOT_INTRO;
		}

		/// <summary>
		/// Clears the per-spin landing counters that the reel landed handler accumulates.
		/// </summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			nBonusHitsPlayed = 0;
			nLogoSymbolsLanded = 0;
			nPlatinumSymbolsLanded = 0;
		}

		/// <summary>
		/// Outside free spins this defers to the base class. During free spins it returns 2 for
		/// RED7, BELL, PLATINUM, GREEN7 and BAR, and 3 for REPLAY, based on iLastPrizeValue; any
		/// other value returns 0.
		/// </summary>
		public override int GetMultiplierForPayout()
		{
			if( !m_bDoingFreeSpins )
				return base.GetMultiplierForPayout();

			int iMulti = 0;

			switch(iLastPrizeValue)
			{
			case (int)QuickHitPlatinumPickemPrizes.RED7:
				iMulti = 2;
				break;
			case (int)QuickHitPlatinumPickemPrizes.BELL:
				iMulti = 2;
				break;
			case (int)QuickHitPlatinumPickemPrizes.PLATINUM:
				iMulti = 2;
				break;
			case (int)QuickHitPlatinumPickemPrizes.GREEN7:
				iMulti = 2;
				break;
			case (int)QuickHitPlatinumPickemPrizes.BAR:
				iMulti = 2;
				break;
			case (int)QuickHitPlatinumPickemPrizes.REPLAY:
				iMulti = 3;
				break;
			}

			return ( iMulti );
		}

		/// <summary>
		/// The null checks cover calls made before the pay details renderer, the progressive text
		/// sprites or the infotexts exist. Once they do, the dollar texts are recomputed for the
		/// page currently shown.
		/// </summary>
		public override void SetBetPerLine( long lNewBetPerLineAmount )
		{
			base.SetBetPerLine( lNewBetPerLineAmount );

			if( pPayDetailsRenderer != null )
				pPayDetailsRenderer.SetBetPerLine( lNewBetPerLineAmount );

			if( pSprite_LeftProgressiveText != null && pSprite_RightProgressiveText != null	
				&& pInfotext_LeftProgressive != null && pInfotext_RightProgressive != null )
			{
				ChangeLeftProgressiveText( pInfotext_LeftProgressive.GetCurrentlyShownInfotextIndex() );
				ChangeRightProgressiveText( pInfotext_RightProgressive.GetCurrentlyShownInfotextIndex() );
			}
		}

		public override void StartStoryboardMusic( float fFadeInTime )
		{
			// Picks the storyboard track before the base call, which then plays
			// m_pSampleStoryBoardMusic.
			m_pSampleStoryBoardMusic = pAssetMap_QHP.pSamples_NorvaTix[pRWR_Storyboard.GetNextIndex()];
			base.StartStoryboardMusic( fFadeInTime );
		}

		/// <summary>
		/// Fades out the storyboard track only if it exists and is playing, on the storyboard music
		/// channel.
		/// </summary>
		public override void StopStoryboardMusic( float fFadeOutTime )
		{
			if( m_pSampleStoryBoardMusic != null && m_pSampleStoryBoardMusic.IsPlaying() )
				m_pSampleStoryBoardMusic.SetFadeOut( fFadeOutTime, -1, (int)HydraSoundChannels.STORYBOARD_MUSIC );
		}

		/// <summary>
		/// Called as each reel lands. It plays bonus and logo sounds, updates the logo and platinum
		/// counts, and then stops the next reel after a delay.
		/// </summary>
		public override void HandleReelLandedEvent( int reelSetID, int reelID )
		{
			HydraReelSet pReelSet = pListReelSets.At( reelSetID );
			bool bIsLast = reelID == ( pReelSet.GetNumberOfReels() - 1 );
			float fStopDelay = GetReelStopDelay();
			if( pReelSet.GetSymbolRowOnReel( reelID, (int)HydraSymbolList.BONUS ) != -1 )
				PlayBonusHitSound( reelID );
			// The logo hit sound is checked before AccumulateLogoSymbols changes
			// nLogoSymbolsLanded. Swapping these calls would test the sound against an inflated
			// total.
			if( pReelSet.GetSymbolRowOnReel( reelID, (int)HydraSymbolList.LOGO ) != -1 )
			{
				PlayLogoHitSound( reelID, pReelSet.GetNumberOfSymbolsOnReel( reelID, (int)HydraSymbolList.LOGO ) );
				AccumulateLogoSymbols( reelID, pReelSet.GetNumberOfSymbolsOnReel( reelID, (int)HydraSymbolList.LOGO ) );
			}
			if( pReelSet.GetSymbolRowOnReel( reelID, (int)HydraSymbolList.SCATTER_PLATINUM ) != -1 )
				AccumulatePlatinumSymbolLandings( pReelSet.GetNumberOfSymbolsOnReel( reelID, (int)HydraSymbolList.SCATTER_PLATINUM ) );
			// With 3 platinum symbols landed by reel 2, both checks pass (3 > 2 and 3 > 2), so
			// reel 3 stops after 1250 ms instead of 100 ms. With the same 3 after reel 3 lands, 3
			// > 3 fails and the normal delay returns.
			if( AreThereEnoughPlatinumSymbolsToAnticipate() && IsThereAChanceForFivePlatinumSymbols( reelID ) )
			{
				fStopDelay = GetAnticipatingReelStopDelay();
				// Middle reels get the looping anticipation sound. The last reel has no next reel
				// to delay, so it plays the alarm sample instead.
				if( !bIsLast )
					PlayPlatinumSymbolAnticipation();
				else
					pAssetMap_QHP.pSample_ProgressiveAlarm.Play();
			}

			// Each landing stops the next reel, so one landing starts the whole chain and the last
			// reel ends it.
			if( !bIsLast )
				pReelSet.StopReel( reelID + 1, fStopDelay );
		}

		/// <summary>
		/// When the player skill-stops, the anticipation sound queued by
		/// PlayPlatinumSymbolAnticipation is stopped.
		/// </summary>
		protected override void PostSpinCleanup()
		{
			if( m_bDoingSkillStop )
			{
				float fCurTime = PhantomUtil.PhantomGetTimeMS();
				pSprite_SoundPlayer.QueueStopSound( fCurTime, pAssetMap_QHP.pSample_AnticipationSpin );
			}
		}

		protected override void EndPaylineCycling()
		{
			base.EndPaylineCycling();
		}

		/// <summary>
		/// Every sprite, infotext and pickem element must be updated each frame for its queued
		/// fades, animations and sounds to advance. The insta-spin flag is pushed into each pickem
		/// object on every update.
		/// </summary>
		public override void UpdateGame()
		{
			base.UpdateGame();

			pSprite_SoundPlayer.Update();
			pSprite_Reelframe.Update();
			pSprite_Logo.Update();
			pSprite_BonusTimer.Update();
			pSprite_Transition.Update();
			pSprite_LeftProgressiveText.Update();
			pSprite_RightProgressiveText.Update();
			pInfotext_LeftProgressive.Update();
			pInfotext_RightProgressive.Update();
			pInfotext_Logo.Update();
			pInfotext_FGLogo.Update();

			// Pickem Part
			pSprite_PickemBackdrop.Update();
			for( int i = 0; i < pList_PickemObjs.Size(); i++ )
			{
				HydraPickemObject pPickem = pList_PickemObjs.At(i);
				pPickem.SetInstaSpinsEnabled( bInstaSpinsEnabled );
				pPickem.Update();
			}

			for( int i = 0; i < pSprites_RedPickedIndicators.Length; i++ )
				for( int j = 0; j < pSprites_RedPickedIndicators[i].Length; j++ )
					pSprites_RedPickedIndicators[i][j].Update();

			for( int i = 0; i < pSprites_RedTrails.Length; i++ )
				pSprites_RedTrails[i].Update();

			for( int i = 0; i < pSprites_ButtonCovers.Length; i++ )
				pSprites_ButtonCovers[i].Update(); 
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();

			pSprite_Reelframe.Draw();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();

			pInfotext_LeftProgressive.Draw();
			pSprite_LeftProgressiveText.Draw();
			pInfotext_RightProgressive.Draw();
			pSprite_RightProgressiveText.Draw();
			pInfotext_Logo.Draw();
			pInfotext_FGLogo.Draw();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();

			pSprite_Logo.Draw();
		}

		public override void RenderPaylineOverlayLayer()
		{
			base.RenderPaylineOverlayLayer();

			pPayDetailsRenderer.Draw();
		}

		/// <summary>
		/// The pickem backdrop and the transition are clipped to reel set 0's rect. Each button
		/// cover is clipped to its own button rect because its scale of 3 would otherwise spill
		/// past the button. The transition is drawn last so it covers everything.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			HydraReelSet pReelSet = pListReelSets.At( 0 );
			DrawUtils.SetClipRect( pReelSet.GetClipRect() );
			pSprite_PickemBackdrop.Draw();
			DrawUtils.UnSetClipRect();
			for( int i = 0; i < pList_PickemObjs.Size(); i++ )
				pList_PickemObjs.At( i ).Draw();
			for( int i = 0; i < pList_CheatPrizeSprites.Size(); i++ )
				pList_CheatPrizeSprites.At( i ).Draw();
			for( int i = 0; i < pSprites_RedPickedIndicators.Length; i++ )
				for( int j = 0; j < pSprites_RedPickedIndicators[i].Length; j++ )
					pSprites_RedPickedIndicators[i][j].Draw();
			for( int i = 0; i < pSprites_ButtonCovers.Length; i++ )
			{
				PhantomRect pRect = pAssetMap_QHP.pCoords.GetRect( (int)HydraRectIndicies.QH_PLATINUM_PICK_BUTTON_1 + i );
				DrawUtils.SetClipRect( pRect );
				pSprites_ButtonCovers[i].Draw(); 
				DrawUtils.UnSetClipRect();
			}
			for( int i = 0; i < pSprites_RedTrails.Length; i++ )
				pSprites_RedTrails[i].Draw();

			DrawUtils.SetClipRect( pReelSet.GetClipRect() );
			pSprite_Transition.Draw();
			DrawUtils.UnSetClipRect();
		}

		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();

			pPayDetailsRenderer.RemoveSlotEventListeners();
			pInfotext_LeftProgressive.RemoveSlotEventListeners();
			pInfotext_RightProgressive.RemoveSlotEventListeners();
		}

		private float GetReelStopDelay()
		{
			return 100f;
		}

		/// <summary>
		/// Collects reel 0's symbol mid positions for rows 0 through the visible row count, one
		/// more than the visible rows. Reel set 0 must already exist, and the renderer starts
		/// listening for slot events at once.
		/// </summary>
		private void InitPayDetailsRenderer()
		{
			HydraReelSet pReelSet = pListReelSets.At(0);
			PhantomPoint[] pPoints_Symbols = new PhantomPoint[pReelSet.GetNumberOfVisibleRowsForReel( 0 ) + 1];
			for( int i = 0; i <= pReelSet.GetNumberOfVisibleRowsForReel( 0 ); i++ )
				pPoints_Symbols[i] = pReelSet.GetSymbolMidPosition(0, i );

			pPayDetailsRenderer = new QuickHitPlatinumPayDetailsRenderer( pAssetMap_QHP.pFont_Pay, pAssetMap_QHP.pTexture_ScatterText, pAssetMap_QHP.pTexture_FeatureText,
				pPoints_Symbols, pPaylineConfiguration.GetPaylineShapes(), m_iBetPerLine, -0.02777777778f );
			pPayDetailsRenderer.AddSlotEventListeners();
		}
		
		/// <summary>
		/// Callback for each pickem object. Marks the button as picked, records its center and id
		/// under the picked prize, or under all six prizes for a wild, and then moves to
		/// PICK_REVEAL.
		/// </summary>
		private void HandleObjectPicked( int iID, int iValue, float fRevealDuration )
		{
			iLastPrizeValue = iValue;
			// Clearing the flag keeps this button disabled on later WAIT_FOR_PICK entries and
			// hidden from the prize cheat.
			bIsPickemUnpicked[iID] = false;

			if( iValue != (int)QuickHitPlatinumPickemPrizes.WILD )
			{
				pLists_PickedCenterPoints[iValue].PushBack( pAssetMap_QHP.pCoords.GetMidPoint( (int)HydraRectIndicies.QH_PLATINUM_PICK_BUTTON_1 + iID ) );
				pLists_PickedIds[iValue].PushBack( iID );
			}
			else
			{
				bIsWildPicked = true;
				for( int i = 0; i < pLists_PickedCenterPoints.Length; i++ )
				{
					PhantomPoint pRect_ButtonMid = pAssetMap_QHP.pCoords.GetMidPoint( (int)HydraRectIndicies.QH_PLATINUM_PICK_BUTTON_1 + iID );
					pLists_PickedCenterPoints[i].PushBack( pRect_ButtonMid );
					pLists_PickedIds[i].PushBack( iID );
				}
			}

			float fCurTime = PhantomUtil.PhantomGetTimeMS();
			if( !bInstaSpinsEnabled )
				pSprite_SoundPlayer.QueuePlaySound( fCurTime, pAssetMap_QHP.pSample_QHBW_Select );
			SwitchToSubstate( (int)PickemSubstates.PICK_REVEAL );
		}

		private void ResetPickemPrizePickedCount()
		{
			for( int i = 0; i < iPrizePickedCounts.Length; i++ )
				iPrizePickedCounts[i] = 0;
		}

		private void ResetPickemButtonPickedArray()
		{
			for( int i = 0; i < bIsPickemUnpicked.Length; i++ )
				bIsPickemUnpicked[i] = true;
		}

		private void ResetPickedCenterPointsArray()
		{
			for( int i = 0; i < pLists_PickedCenterPoints.Length; i++ )
				pLists_PickedCenterPoints[i].Clear();
		}

		private void ResetPickedIndicesArray()
		{
			for( int i = 0; i < pLists_PickedIds.Length; i++ )
				pLists_PickedIds[i].Clear();
		}

		/// <summary>
		/// Builds the 20 prizes for the 20 buttons: three of each of the six prizes (18), one extra
		/// GREEN7 and one WILD. Unity's integer Random.Range excludes its maximum, so the list is
		/// shuffled 15 to 36 times.
		/// </summary>
		private PhantomArrayList<int> CreatePickemPrizes()
		{
			PhantomArrayList<int> pList_Prizes = new PhantomArrayList<int>();
			for( int i = 0; i < 3; i++ )
			{
				pList_Prizes.Add( (int)QuickHitPlatinumPickemPrizes.RED7 );
				pList_Prizes.Add( (int)QuickHitPlatinumPickemPrizes.PLATINUM );
				pList_Prizes.Add( (int)QuickHitPlatinumPickemPrizes.GREEN7 );
				pList_Prizes.Add( (int)QuickHitPlatinumPickemPrizes.REPLAY );
				pList_Prizes.Add( (int)QuickHitPlatinumPickemPrizes.BELL );
				pList_Prizes.Add( (int)QuickHitPlatinumPickemPrizes.BAR );
			}
			pList_Prizes.Add( (int)QuickHitPlatinumPickemPrizes.GREEN7 );
			pList_Prizes.Add( (int)QuickHitPlatinumPickemPrizes.WILD );

			int nRandom = Random.Range( 15, 37 );
			for( int i = 0; i < nRandom; i++ )
				pList_Prizes.Shuffle();

			return ( pList_Prizes );
		}

		private float GetAnticipatingReelStopDelay()
		{
			return 1250f;
		}

		/// <summary>
		/// Plays bonus samples only for consecutive reels starting at reel 1. Bonus symbols on
		/// reels 1 and 2 play samples 0 and 1. Bonus symbols on reels 1 and 3 play only sample 0,
		/// because at reel 3 the check 3 - 1 == 1 fails. A bonus symbol on reel 0 never plays.
		/// </summary>
		private void PlayBonusHitSound( int iReelId )
		{
			if( iReelId - 1 == nBonusHitsPlayed )
			{
				pAssetMap_QHP.pSamples_BonusHits[nBonusHitsPlayed].Play();
				nBonusHitsPlayed++;
			}
		}

		private void AccumulateLogoSymbols( int iReelId, int nSymbolsOnReel )
		{
			if( IsLogoSymbolPayoutPossible( iReelId, nSymbolsOnReel + nLogoSymbolsLanded ) )
				nLogoSymbolsLanded += nSymbolsOnReel;
		}

		private void PlayLogoHitSound( int iReelId, int nSymbolsOnReel )
		{
			if( IsLogoSymbolPayoutPossible( iReelId, nSymbolsOnReel + nLogoSymbolsLanded ) )
				pAssetMap_QHP.pSample_hit8.Play();
		}

		private void AccumulatePlatinumSymbolLandings( int nSymbolsOnReel )
		{
			nPlatinumSymbolsLanded += nSymbolsOnReel;
		}

		/// <summary>
		/// True while the platinum count exceeds the index of the reel just landed. For example, 3
		/// platinum symbols after reel 2 passes, and the same 3 after reel 3 does not.
		/// </summary>
		private bool IsThereAChanceForFivePlatinumSymbols( int reelID )
		{
			return nPlatinumSymbolsLanded > reelID;
		}

		/// <summary>
		/// The sample is stopped before it is played, so repeated anticipation restarts it instead
		/// of layering copies.
		/// </summary>
		private void PlayPlatinumSymbolAnticipation()
		{
			float fCurTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_SoundPlayer.QueueStopSound( fCurTime, pAssetMap_QHP.pSample_AnticipationSpin );
			pSprite_SoundPlayer.QueuePlaySound( fCurTime, pAssetMap_QHP.pSample_AnticipationSpin );
		}

		private bool AreThereEnoughPlatinumSymbolsToAnticipate()
		{
			return nPlatinumSymbolsLanded > 2;
		}

		/// <summary>
		/// Reels 0 to 2 always allow a logo payout. Reel 3 needs at least one logo counted
		/// including this reel. Reel 4 and later need more than two; for example, 2 earlier plus 1
		/// on reel 4 gives 3 &gt; 2, which passes.
		/// </summary>
		private bool IsLogoSymbolPayoutPossible( int iReelId, int iTotalSymbolsSoFar )
		{
			if( iReelId < 3 )
				return true;
			if( iReelId == 3 )
				return iTotalSymbolsSoFar > 0;
			return iTotalSymbolsSoFar > 2;
		}

		/// <summary>
		/// Infotext page delegate. It shows tile iIndex and refreshes the dollar text for the
		/// matching tier, and returns 0 so the page switch adds no extra time.
		/// </summary>
		private float ChangeTileLeft( PhantomSprite pSprite, float fStartTime, int iIndex )
		{
			pSprite.SetCurrentTile( iIndex );
			ChangeLeftProgressiveText( iIndex );
			return 0f;
		}

		private void ChangeLeftProgressiveText( int iIndex )
		{
			// Dollar amount equals the tier multiplier times the total bet. The money string's
			// third flag is set when the bet per line is at least 100.
			long nValue = i64LeftProgressiveMultipliers[iIndex] * GetTotalBetAmount( false );
			pSprite_LeftProgressiveText.SetText( HydraUtil.GetMoneyStringFromPennies( nValue, true, m_iBetPerLine >= 100L, false, 1 ) );
		}

		private float ChangeTileRight( PhantomSprite pSprite, float fStartTime, int iIndex )
		{
			pSprite.SetCurrentTile( iIndex );
			ChangeRightProgressiveText( iIndex );
			return 0f;
		}

		private void ChangeRightProgressiveText( int iIndex )
		{
			long nValue = i64RightProgressiveMultipliers[iIndex] * GetTotalBetAmount( false );
			pSprite_RightProgressiveText.SetText( HydraUtil.GetMoneyStringFromPennies( nValue, true, m_iBetPerLine >= 100L, false, 1 ) );
		}

		private float DoNothing( PhantomSprite pSprite, float fStartTime, int iIndex ) { return 0f; }

		#region Free Spins

		/// <summary>
		/// The free spin count comes from the pickem result, so the pickem must already have set
		/// iLastPrizeValue and bIsWildPicked. Triggering also re-enables retriggers for this
		/// feature.
		/// </summary>
		public override void TriggerFreeSpins()
		{
			base.TriggerFreeSpins();
			SetNumberOfFreeSpins( GetNumberOfFreeSpinsFromPickem() );
			bIsPossibleToRetrigger = true;
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			// Seeds the running total with the first award, so retriggers count toward the 50-spin
			// cap from here.
			nTotalFreeSpins = GetNumberOfFreeSpinsFromPickem();
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
		}

		/// <summary>
		/// Maps the completed prize to spins: RED7 11, BELL 15, PLATINUM 5, GREEN7 7, BAR 10 and
		/// REPLAY 20. Any other value gives 0 before the wild bonus. A picked wild adds 5, so BAR
		/// with the wild gives 15.
		/// </summary>
		private int GetNumberOfFreeSpinsFromPickem()
		{
			int iFreeSpins = 0;

			switch( (QuickHitPlatinumPickemPrizes )iLastPrizeValue )
			{
			case QuickHitPlatinumPickemPrizes.RED7:
				iFreeSpins = 11;
				break;
			case QuickHitPlatinumPickemPrizes.BELL:
				iFreeSpins = 15;
				break;
			case QuickHitPlatinumPickemPrizes.PLATINUM:
				iFreeSpins = 5;
				break;
			case QuickHitPlatinumPickemPrizes.GREEN7:
				iFreeSpins = 7;
				break;
			case QuickHitPlatinumPickemPrizes.BAR:
				iFreeSpins = 10;
				break;
			case QuickHitPlatinumPickemPrizes.REPLAY:
				iFreeSpins = 20;
				break;
			}

			// Weighted Wild Effect
			if( bIsWildPicked )
				iFreeSpins += 5;

			return ( iFreeSpins );
		}

		/// <summary>
		/// For each active reel set with three or more bonus symbols: during free spins a retrigger
		/// is queued while retriggers are allowed. In the base game the full chain is queued:
		/// pickem intro, pickem, free spins (carrying TRANS_IN_B in its own task queue) and the
		/// base transition B.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			base.AddPrePayBonusRoundsToQueue( theQueue );

			HydraReelSet pReelSet;
			for( int i = 0; i < 2; i++ )
			{
				pReelSet = pListReelSets.At( i );
				if( pReelSet.GetIsActive() && pReelSet.GetTotalNumberOfSymbolsOnReels( (int)HydraSymbolList.BONUS, true ) > 2 )
				{
					if( m_bDoingFreeSpins )
					{
						if( bIsPossibleToRetrigger )
							AddRetriggerBonusToQueue( theQueue );
					}
					else
					{
						AddPickemTransInBonusToQueue( theQueue );
						AddPickemBonusToQueue( theQueue );
						AddFreeSpinsBonusToQueue( theQueue );
						AddTransOutBBonusToQueue( theQueue );
					}
				}
			}
		}

		/// <summary>
		/// When the last free spin is used, the return transition is queued unless a retrigger is
		/// about to fire, meaning retriggers are still allowed and the free-spin set shows three or
		/// more bonus symbols.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			base.AddPostPayBonusRoundsToQueue( theQueue );
			HydraReelSet pReelSet = pListReelSets.At( (int)QuickHitPlatinumReelSets.FREE_SPINS );

			if( m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 )
			{
				if( !bIsPossibleToRetrigger || pReelSet.GetTotalNumberOfSymbolsOnReels((int)HydraSymbolList.BONUS, true) <= 2 )
					AddTransOutABonusToQueue( theQueue );
			}
		}

		private void AddPickemTransInBonusToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			// Reveal Pay
			BonusInformation pBonus = new BonusInformation();
			pBonus.bNeedsToShowPaylineInfo = true;
			pBonus.bNeedToShowTriggeredText = true;
			pBonus.eTaskType = BonusRoundTasks.BONUS;
			// Insta-spin mode holds the trigger display for 5 ms instead of 1800 ms.
			pBonus.fTimeToShowTriggered = ( bInstaSpinsEnabled ) ? 5f : 1800f;
			pBonus.fTimeToTransitionOutOf = 0f;
			pBonus.iUniqueID = (int)QuickHitPlatinumBonusIDs.PICK_EM_TRANS_IN;
			theQueue.Add( pBonus );
		}

		private void AddPickemBonusToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			BonusInformation pBonus = new BonusInformation();
			pBonus.bNeedsToShowPaylineInfo = true;
			pBonus.bNeedToShowTriggeredText = true;
			pBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonus.fTimeToShowTriggered = 0f;
			pBonus.fTimeToTransitionOutOf = 0f;
			pBonus.iUniqueID = (int)QuickHitPlatinumBonusIDs.PICK_EM;
			theQueue.Add( pBonus );
		}

		private void AddTransInBBonusToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			BonusInformation pBonus = new BonusInformation();
			pBonus.bNeedsToShowPaylineInfo = false;
			pBonus.bNeedToShowTriggeredText = true;
			pBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonus.fTimeToShowTriggered = 0f;
			pBonus.fTimeToTransitionOutOf = 0f;
			pBonus.iUniqueID = (int)QuickHitPlatinumBonusIDs.TRANS_IN_B;
			AddBonusToQueue( pBonus, theQueue );
		}

		private void AddFreeSpinsBonusToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			BonusInformation pBonus = new BonusInformation();
			pBonus.bNeedsToShowPaylineInfo = true;
			pBonus.bNeedToShowTriggeredText = true;
			pBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonus.fTimeToShowTriggered = 0f;
			pBonus.fTimeToTransitionOutOf = 0;
			pBonus.iFreeSpinCount = 0;
			pBonus.iUniqueID = (int)QuickHitPlatinumBonusIDs.FREE_SPINS;
			pBonus.m_bUsePayoutTaskQueue = true;
			// The winning bonus symbols from reel set 0 are drawn as a line for this bonus,
			// because bNeedsToShowPaylineInfo is true.
			SetWinningLinesForBonus( pBonus, 0 );
			pBonus.line.winningLineType = WinningLineTypes.BONUS;
			// TRANS_IN_B goes into this bonus's own task queue rather than the main queue, so the
			// reel set swap happens as part of the free spins bonus.
			AddTransInBBonusToQueue( pBonus.m_TaskQueue );
			AddBonusToQueue( pBonus, theQueue );
		}

		private void AddRetriggerBonusToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			// Reveal Pay
			BonusInformation pBonus = new BonusInformation();
			pBonus.bNeedsToShowPaylineInfo = false;
			pBonus.bNeedToShowTriggeredText = true;
			pBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonus.fTimeToShowTriggered = 0f;
			pBonus.fTimeToTransitionOutOf = 0f;
			pBonus.iUniqueID = (int)QuickHitPlatinumBonusIDs.RE_TRIGGER;
			pBonus.m_bUsePayoutTaskQueue = true;
			// Reads the bonus symbols from the free-spin set. Because bNeedsToShowPaylineInfo is
			// false, the line is stored on the bonus but not added to the reel set.
			SetWinningLinesForBonus( pBonus, 1 );
			AddBonusToQueue( pBonus, theQueue );
		}

		private void AddTransOutABonusToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			BonusInformation pBonus = new BonusInformation();
			pBonus.bNeedsToShowPaylineInfo = false;
			pBonus.bNeedToShowTriggeredText = true;
			pBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonus.fTimeToShowTriggered = 0f;
			pBonus.fTimeToTransitionOutOf = 0f;
			pBonus.iUniqueID = (int)QuickHitPlatinumBonusIDs.TRANS_OUT_A;
			AddBonusToQueue( pBonus, theQueue );
		}

		private void AddTransOutBBonusToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			BonusInformation pBonus = new BonusInformation();
			pBonus.bNeedsToShowPaylineInfo = false;
			pBonus.bNeedToShowTriggeredText = true;
			pBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonus.fTimeToShowTriggered = 0f;
			pBonus.fTimeToTransitionOutOf = 0f;
			pBonus.iUniqueID = (int)QuickHitPlatinumBonusIDs.TRANS_OUT_B;
			AddBonusToQueue( pBonus, theQueue );
		}

		/// <summary>
		/// Builds a specific-symbols winning line from the bonus symbols on one reel set. The scan
		/// covers rows 1 through the visible row count and takes at most one bonus symbol per reel,
		/// because the row loop breaks at the first match.
		/// </summary>
		private void SetWinningLinesForBonus( BonusInformation pBonusInfo, int iSetID )
		{
			PhantomArrayList<HydraSymbol> pListBonusSymbols = new PhantomArrayList<HydraSymbol>();
			HydraSymbol pBonusSymbol = null;
			HydraReelSet pReelSet = pListReelSets.At( iSetID );
			WinningLineInfo pInfo = new WinningLineInfo();
			pInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			for( int i = 0; i < pReelSet.GetNumberOfReels(); i++ )
				for( int j = 1; j < pReelSet.GetNumberOfVisibleRowsForReel( i ) + 1; j++ )
				{
					pBonusSymbol = pReelSet.GetHydraSymbolImage( i, j );
					if( pBonusSymbol.IsBonusSymbol() )
					{
						pInfo.AddSymbolOfInterest( i, j );
						pInfo.SetWinningHydraSymbol( pBonusSymbol );
						pListBonusSymbols.Add( pBonusSymbol );
						break;
					}
				}

			pInfo.winningSymbolCount = pListBonusSymbols.Size();
			pInfo.SetSymbolsInPayline( pListBonusSymbols );
			// Orange paybox color for the bonus line.
			pInfo.payboxColor = new PhantomColor( 0.99215686f, 0.54901963f, 0.0f, 1f );

			if( pBonusInfo.bNeedsToShowPaylineInfo )
				pReelSet.AddWinningLine( pInfo );

			pBonusInfo.line = pInfo;
		}

		/// <summary>
		/// Only the pickem intro has extra trigger-time work here: the drum fill sample.
		/// </summary>
		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
			int iBonusID = GetCurrentBonusID();
			switch( iBonusID )
			{
			case (int)QuickHitPlatinumBonusIDs.PICK_EM_TRANS_IN:
				InitPickemTransInBonusTriggered();
				break;
			}
		}

		private void InitPickemTransInBonusTriggered()
		{
			pAssetMap_QHP.pSample_DrumFill.Play();
		}

		/// <summary>
		/// Dispatches to the Init method of whichever queued bonus is current. The RE_TRIGGER
		/// branch calls an empty method.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			switch( GetCurrentBonusID() )
			{
			case (int)QuickHitPlatinumBonusIDs.PICK_EM_TRANS_IN:
				InitPickemTransInBonus();
				break;
			case (int)QuickHitPlatinumBonusIDs.PICK_EM:
				InitPickemBonus();
				break;
			case (int)QuickHitPlatinumBonusIDs.TRANS_IN_B:
				InitTransInBBonus();
				break;
			case (int)QuickHitPlatinumBonusIDs.RE_TRIGGER:
				InitRetriggerBonus();
				break;
			case (int)QuickHitPlatinumBonusIDs.TRANS_OUT_A:
				InitTransOutABonus();
				break;
			case (int)QuickHitPlatinumBonusIDs.TRANS_OUT_B:
				InitTransOutBBonus();
				break;
			}
		}

		/// <summary>
		/// Dispatches each frame to the current bonus's Update. Each Update calls CheckPayoutStatus
		/// once its timing condition is met.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			switch( GetCurrentBonusID() )
			{
			case (int)QuickHitPlatinumBonusIDs.PICK_EM_TRANS_IN:
				UpdatePickemTransInBonus();
				break;
			case (int)QuickHitPlatinumBonusIDs.PICK_EM:
				UpdatePickemBonus();
				break;
			case (int)QuickHitPlatinumBonusIDs.TRANS_IN_B:
				UpdateTransInBBonus();
				break;
			case (int)QuickHitPlatinumBonusIDs.RE_TRIGGER:
				UpdateRetriggerBonus();
				break;
			case (int)QuickHitPlatinumBonusIDs.TRANS_OUT_A:
				UpdateTransOutABonus();
				break;
			case (int)QuickHitPlatinumBonusIDs.TRANS_OUT_B:
				UpdateTransOutBBonus();
				break;
			}
		}

		/// <summary>
		/// In insta-spin mode nothing is queued, so the backdrop stays hidden and the pick music
		/// does not start.
		/// </summary>
		private void InitPickemTransInBonus()
		{
			float fCurTime = PhantomUtil.PhantomGetTimeMS();
			// For Instant spins and turbo mode
			if( !bInstaSpinsEnabled )
			{
				pSprite_PickemBackdrop.QueueFade( fCurTime, 0f, 1f, 0f );
				pSprite_PickemBackdrop.QueueStartAnimation( fCurTime );
				pSprite_SoundPlayer.QueuePlaySound( fCurTime, pAssetMap_QHP.pSample_PickIntro );
				pSprite_SoundPlayer.QueuePlaySound( fCurTime, pAssetMap_QHP.pSample_QHBW_PickLoop, true );
			}
		}

		/// <summary>
		/// Entering INITIAL builds the 20 buttons and prizes.
		/// </summary>
		private void InitPickemBonus()
		{
			SwitchToSubstate( (int)PickemSubstates.INITIAL );
		}

		/// <summary>
		/// Swaps to the free-spin look and reel set. The logos switch only when not in insta-spin
		/// mode, while the reel set swap and the frame and logo tiles always happen. The pick loop
		/// fades over 1000 * tiles / 16 ms, so a 32-tile transition fades it in 2000 ms.
		/// </summary>
		private void InitTransInBBonus()
		{
			float fCurTime = PhantomUtil.PhantomGetTimeMS();
			int i = 0;
			bool bIsBaseReelSet = false;
			pSprite_Transition.ClearActionsQueue();
			// For instant spins and mode
			if( !bInstaSpinsEnabled )
			{
				pInfotext_FGLogo.SetEnabled(true);
				pInfotext_Logo.SetEnabled(false);
				pSprite_Transition.QueueFade(fCurTime, 0f, 1f, 0f);
				pSprite_Transition.QueueStartAnimation(fCurTime);
				pSprite_SoundPlayer.QueueFadeOutSound( fCurTime, 1000f * pSprite_Transition.GetNumberOfTiles() / 16f, pAssetMap_QHP.pSample_QHBW_PickLoop, false );
				fCurTime += 500f;
				// A 500 ms later dummy action on the timer marks when UpdateTransInBBonus may
				// reset the pickem graphics.
				pSprite_BonusTimer.QueueDummyAction( fCurTime, 1f );
			}
			for( i = 0; i < 2; i++ )
			{
				HydraReelSet pReelSet = pListReelSets.At( i );
				bIsBaseReelSet = i == (int)QuickHitPlatinumReelSets.BASE_GAME;
				pReelSet.SetIsActive( !bIsBaseReelSet );
				pReelSet.SetIsVisible( !bIsBaseReelSet );
				pReelSet.SetDoBroadcastLineInfo( !bIsBaseReelSet );
				// Only the free-spin set is randomized, so its first view differs from the base
				// reels it replaces.
				if( !bIsBaseReelSet )
					pReelSet.RandomizeReels();
			}
			pSprite_Reelframe.SetCurrentTile( 1 );
			pSprite_Logo.SetCurrentTile( 1 );
		}

		private void InitRetriggerBonus()
		{
		}

		/// <summary>
		/// Starts the return transition. Free spin music stops over 150 ms, and outside insta-spin
		/// mode the tag sample plays and the timer gets an action 250 ms later.
		/// </summary>
		private void InitTransOutABonus()
		{
			float fCurTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_Transition.ClearActionsQueue();
			if( !bInstaSpinsEnabled )
			{
				pSprite_Transition.QueueFade( fCurTime, 0f, 1f, 0f );
				pSprite_Transition.QueueStartAnimation( fCurTime );
			}
			pSlotCelebrationManager.StopFreeSpinMusic( 150f );
			// For instant spins and mode
			if( !bInstaSpinsEnabled )
			{
				pSprite_SoundPlayer.QueuePlaySound( fCurTime, pAssetMap_QHP.pSample_QH_Tag );
				fCurTime += 250f;
				pSprite_BonusTimer.QueueDummyAction( fCurTime, 1f );
			}
		}

		/// <summary>
		/// Restores the base logo infotext and hides the free-spin one.
		/// </summary>
		private void InitTransOutBBonus()
		{
			pInfotext_FGLogo.SetEnabled(false);
			pInfotext_Logo.SetEnabled(true);
		}

		/// <summary>
		/// The pickem intro ends once the backdrop's queued fade and animation are complete.
		/// </summary>
		private void UpdatePickemTransInBonus()
		{
			if( pSprite_PickemBackdrop.ActionsComplete() )
				CheckPayoutStatus();
		}

		/// <summary>
		/// Routes to the current pickem substate's update. LIMBO has no case, so once the pickem
		/// completes this does nothing.
		/// </summary>
		private void UpdatePickemBonus()
		{
			switch( iPickemSubstate )
			{
			case (int)PickemSubstates.INITIAL:
				UpdateInitialSubstate();
				break;
			case (int)PickemSubstates.WAIT_FOR_PICK:
				UpdateWaitForPickSubstate();
				break;
			case (int)PickemSubstates.PICK_REVEAL:
				UpdatePickRevealSubstate();
				break;
			case (int)PickemSubstates.PICK_EVALUATE:
				UpdatePickEvaluateSubstate();
				break;
			case (int)PickemSubstates.COMPLETE:
				UpdatePickemEndSubstate();
				break;
			}
		}

		/// <summary>
		/// The pickem graphics are reset once the timer is idle, and the transition is faded out
		/// with the free spin music started once its animation ends. In insta-spin mode neither is
		/// queued, so only CheckPayoutStatus runs.
		/// </summary>
		private void UpdateTransInBBonus()
		{
			float fCurTime = PhantomUtil.PhantomGetTimeMS();

			if( pSprite_BonusTimer.ActionsComplete() ) // For Pause when Instant /turbo Spins
				ResetPickemElementsAndGraphics( fCurTime );

			if( pSprite_Transition.ActionsComplete() )
			{
				if( !bInstaSpinsEnabled )
				{
					pSprite_Transition.QueueFade( fCurTime, 1f, 0f, 0f );
					pSlotCelebrationManager.StartFreeSpinMusic();
				}
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Adds the pickem award again, capped so the running total does not pass nMaxFreeSpins.
		/// With 45 spins so far and an award of 10, the total of 55 exceeds 50, so only 5 are added
		/// and further retriggers stop.
		/// </summary>
		private void UpdateRetriggerBonus()
		{
			int nFreeSpinsWon = GetNumberOfFreeSpinsFromPickem();
			nTotalFreeSpins += nFreeSpinsWon;
			if( nTotalFreeSpins > nMaxFreeSpins )
			{
				nFreeSpinsWon -= ( nTotalFreeSpins - nMaxFreeSpins );
				bIsPossibleToRetrigger = false;
			}
			AdjustNumberOfFreeSpins( nFreeSpinsWon, true );
			CheckPayoutStatus();
		}

		/// <summary>
		/// Once the timer action from InitTransOutABonus finishes, restores tile 0, makes the base
		/// set live again and ends payline cycling on the free-spin set.
		/// </summary>
		private void UpdateTransOutABonus()
		{
			int i = 0;
			bool bIsBaseReelSet = false;

			if( pSprite_BonusTimer.ActionsComplete() )
			{
				pSprite_Reelframe.SetCurrentTile( 0 );
				pSprite_Logo.SetCurrentTile( 0 );

				for( i = 0; i < 2; i++ )
				{
					HydraReelSet pReelSet = pListReelSets.At( i );
					bIsBaseReelSet = i == (int)QuickHitPlatinumReelSets.BASE_GAME;
					pReelSet.SetIsActive( bIsBaseReelSet );
					pReelSet.SetIsVisible( bIsBaseReelSet );
					pReelSet.SetDoBroadcastLineInfo( bIsBaseReelSet );
					if( i == 1 )
						pReelSet.EndPaylineCycle();
				}

				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// After the transition completes, it is faded out and the bonus reports its payout status.
		/// </summary>
		private void UpdateTransOutBBonus()
		{
			float fCurTime = PhantomUtil.PhantomGetTimeMS();
			if( pSprite_Transition.ActionsComplete() )
			{
				if( !bInstaSpinsEnabled )
					pSprite_Transition.QueueFade( fCurTime, 1f, 0f, 0f );
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Draws the full game layers before the base bonus rendering, so bonus visuals sit on top
		/// of the reels.
		/// </summary>
		public override void RenderBonusRound()
		{
			RenderGameLayers();
			base.RenderBonusRound();
		}

		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			return 10f;
		}

		#endregion

		#region Pickem Substate

		/// <summary>
		/// The exit runs for the old substate and the entry for the new one, both with the same
		/// time stamp, before iPickemSubstate changes, so each handler still sees the old value.
		/// When the new value is 1 and insta spins are on, random indexes are drawn until one hits
		/// an enabled button, and that button gets an automated click.
		/// </summary>
		private void SwitchToSubstate( int iSubstateToBecome )
		{
			float fCurTime = PhantomUtil.PhantomGetTimeMS();
			ExitCurrentSubstate( iPickemSubstate, iSubstateToBecome, fCurTime );
			EnterNewSubstate( iPickemSubstate, iSubstateToBecome, fCurTime );
			iPickemSubstate = iSubstateToBecome;

			if( bInstaSpinsEnabled && iPickemSubstate == 1 )
			{
				HydraPickemObject pPickem;
				do
				{
					int nVal = Random.Range( 0, pList_PickemObjs.Size() );
					pPickem = pList_PickemObjs.At( nVal );
				} while( !pPickem.GetButtonEnabled() );
				pPickem.Handle_AutomatedClick();
			}
				
		}

		private void ExitCurrentSubstate( int iExitingSubstate, int iSubstateToBecome, float fStartTime )
		{
			switch( iExitingSubstate )
			{
			case (int)PickemSubstates.INITIAL:
				ExitInitialSubstate( iSubstateToBecome, fStartTime );
				break;
			case (int)PickemSubstates.WAIT_FOR_PICK:
				ExitWaitForPickSubstate( iSubstateToBecome, fStartTime );
				break;
			case (int)PickemSubstates.PICK_REVEAL:
				ExitPickRevealSubstate( iSubstateToBecome, fStartTime );
				break;
			case (int)PickemSubstates.PICK_EVALUATE:
				ExitPickEvaluateSubstate( iSubstateToBecome, fStartTime );
				break;
			case (int)PickemSubstates.COMPLETE:
				ExitPickemEndSubstate( iSubstateToBecome, fStartTime );
				break;
			}
		}

		private void EnterNewSubstate( int iExitingSubstate, int iSubstateToBecome, float fStartTime )
		{
			switch( iSubstateToBecome )
			{
			case (int)PickemSubstates.INITIAL:
				EnterInitialSubstate( iExitingSubstate, fStartTime );
				break;
			case (int)PickemSubstates.WAIT_FOR_PICK:
				EnterWaitForPickSubstate( iExitingSubstate, fStartTime );
				break;
			case (int)PickemSubstates.PICK_REVEAL:
				EnterPickRevealSubstate( iExitingSubstate, fStartTime );
				break;
			case (int)PickemSubstates.PICK_EVALUATE:
				EnterPickEvaluateSubstate( iExitingSubstate, fStartTime );
				break;
			case (int)PickemSubstates.COMPLETE:
				EnterPickemEndSubstate( iExitingSubstate, fStartTime );
				break;
			}
		}

		// INITIAL Substate
		private void EnterInitialSubstate( int iExitingSubstate, float fStartTime )
		{
			PhantomArrayList<int> pList_Prizes = CreatePickemPrizes();
			iLastPrizeValue = -1;
			bIsWildPicked = false;
			for( int i = 0; i < 20; i++ )
			{
				int nPrizeValue = pList_Prizes.At( i );
				PhantomRect pRect_Button = pAssetMap_QHP.pCoords.GetRect( (int)HydraRectIndicies.QH_PLATINUM_PICK_BUTTON_1 + i );
				HydraPickemObject pPickemObject = new HydraPickemObject( pRect_Button, HandleObjectPicked, nPrizeValue, i );
				PhantomSprite pOverlaySprite = new PhantomSprite();
				pOverlaySprite.CreateFromPhantomTexture( pAssetMap_QHP.pTextures_BonusPickemPrizes[nPrizeValue] );
				pOverlaySprite.SetMidPosition( pRect_Button.Center() );
				pOverlaySprite.SetFadeLevel( 0.0f );
				pList_CheatPrizeSprites.Add( pOverlaySprite );

				// Queue Animation
				pPickemObject.AddPrizeAnimation( pAssetMap_QHP.pAnims_BonusPickemPrizes[nPrizeValue].Clone() );
				pPickemObject.AddUnpickedTexture( pAssetMap_QHP.pTextures_BonusPickemPrizes[ nPrizeValue ] );
				pList_PickemObjs.Add( pPickemObject );
			}
			iLastPrizeValue = -1;
			SetPrizeVisibility( bIsShowPickEnabled );
		}

		/// <summary>
		/// Outside insta-spin mode, queues a fade-in, a scale from 0 to 1 over 1000 ms and six full
		/// rotations over 1000 ms. It returns 1000 in either mode.
		/// </summary>
		private float SpinAndScalePrizeGraphic( float fStartTime, PhantomSprite pSprite )
		{
			if( !bInstaSpinsEnabled )
			{
				pSprite.QueueFade( fStartTime, 0f, 1f, 0f );
				pSprite.QueueScale( fStartTime, 0f, 1f, 1000f );
				pSprite.QueueRotation( fStartTime, 1000f, 0f, 6.0f * 360f );
			}
			
			return 1000f;
		}

		/// <summary>
		/// Moves on to picking as soon as the bonus timer has no pending action.
		/// </summary>
		private void UpdateInitialSubstate()
		{
			if( pSprite_BonusTimer.ActionsComplete() )
				SwitchToSubstate( (int)PickemSubstates.WAIT_FOR_PICK );
		}

		// INITIAL Substate

		private void ExitInitialSubstate( int iSubstateToBecome, float fStartTime ) { }

		// WAIT_FOR_PICK Substate
		private void EnterWaitForPickSubstate( int iExitingSubstate, float fStartTime )
		{
			for( int i = 0; i < pList_PickemObjs.Size(); i++ )
			{
				HydraPickemObject pPickem = pList_PickemObjs.At(i);
				pPickem.SetButtonEnabled( bIsPickemUnpicked[i] );
			}
		}

		private void UpdateWaitForPickSubstate() { }

		/// <summary>
		/// Disables every button while a pick is being revealed and evaluated, so a second click
		/// cannot arrive mid-reveal.
		/// </summary>
		private void ExitWaitForPickSubstate( int iSubstateToBecome, float fStartTime )
		{
			for( int i = 0; i < pList_PickemObjs.Size(); i++ )
			{
				HydraPickemObject pPickem = pList_PickemObjs.At( i );
				pPickem.SetButtonEnabled( false );
			}
		}

		// PICK_REVEAL Substate
		private void EnterPickRevealSubstate( int iExitingSubstate, float fStartTime )
		{
			if( !bInstaSpinsEnabled )
				pSprite_BonusTimer.QueueDummyAction( fStartTime + 1500f, 1f );
		}

		private void UpdatePickRevealSubstate()
		{
			if( pSprite_BonusTimer.ActionsComplete() )
				SwitchToSubstate( (int)PickemSubstates.PICK_EVALUATE );
		}

		private void ExitPickRevealSubstate( int iSubstateToBecome, float fStartTime ) { }

		// PICK_EVALUATE Substate
		private void EnterPickEvaluateSubstate( int iExitingSubstate, float fStartTime )
		{
			if( iLastPrizeValue == (int)QuickHitPlatinumPickemPrizes.WILD )
			{
				for( int i = 0; i < iPrizePickedCounts.Length; i++ )
				{
					if( iPrizePickedCounts[i] < 3 )
					{
						pSprites_RedPickedIndicators[i][iPrizePickedCounts[i]].SetFadeLevel( 1f );
						iPrizePickedCounts[i]++;
					}
				}
			}
			else if( iPrizePickedCounts[iLastPrizeValue] < 3 )
			{
				pSprites_RedPickedIndicators[iLastPrizeValue][iPrizePickedCounts[iLastPrizeValue]].SetFadeLevel( 1f );
				iPrizePickedCounts[iLastPrizeValue]++;
			}
		}

		/// <summary>
		/// Scans from the highest prize index down. The last assignment wins, so if a wild takes
		/// two prizes to 3 together, the lowest index is chosen. With no prize at 3, picking
		/// resumes.
		/// </summary>
		private void UpdatePickEvaluateSubstate()
		{
			int nSubstateToSwitch = (int)PickemSubstates.WAIT_FOR_PICK;
			if( pSprite_BonusTimer.ActionsComplete() )
			{
				for( int i = iPrizePickedCounts.Length - 1; i > -1; i-- )
				{
					if( iPrizePickedCounts[i] > 2 )
					{
						iLastPrizeValue = i;
						nSubstateToSwitch = (int)PickemSubstates.COMPLETE;
					}
				}

				SwitchToSubstate( nSubstateToSwitch );
			}
		}

		private void ExitPickEvaluateSubstate( int iSubstateToBecome, float fStartTime ) { }

		// COMPLETE Substate
		private void EnterPickemEndSubstate( int iExitingSubstate, float fStartTime )
		{
			float fCurTime = fStartTime;
			if( !bInstaSpinsEnabled )
				pSprite_SoundPlayer.QueuePlaySound( fCurTime, pAssetMap_QHP.pSample_MatchThree );

			// Loop through all of the buttons that weren't picked and reveal their messages
			for( int i = 0; i < pList_PickemObjs.Size(); i++ )
			{
				HydraPickemObject pPickem = pList_PickemObjs.At(i);
				pPickem.ShowUnpicked( fCurTime );
			}

			for( int i = 0; i < pSprites_ButtonCovers.Length; i++ )
				pSprites_ButtonCovers[i].SetFadeLevel( 0.5f );

			for( int i = 0; i < pLists_PickedIds[iLastPrizeValue].Size(); i++ )
			{
				int nIndex = pLists_PickedIds[iLastPrizeValue].At(i);
				pSprites_ButtonCovers[nIndex].SetFadeLevel( 0f );
			}

			PhantomPoint pPoint;
			float fCurTimeWithTrailShift = fCurTime;
			for( int i = 0; i < pLists_PickedCenterPoints[iLastPrizeValue].Size(); i++ )
			{
				pPoint = pLists_PickedCenterPoints[iLastPrizeValue].At(i);
				pSprites_RedTrails[i].SetFadeLevel( 1.0f );
				// The offset is divided by 1280 and 720 before it is added to the stored button
				// center.
				pPoint.x += pPoint_RedTrailOffset.x / 1280f;
				pPoint.y += pPoint_RedTrailOffset.y / 720f;
				pSprites_RedTrails[i].SetMidPosition( pPoint );
				if (!bInstaSpinsEnabled)
					pSprites_RedTrails[i].QueueStartAnimation(fCurTimeWithTrailShift);
			}

			fCurTime += 3000f;
			if (!bInstaSpinsEnabled)
				pSprite_BonusTimer.QueueDummyAction(fCurTime, 1f);			
		}

		/// <summary>
		/// After the 3000 ms hold, LIMBO is entered. Leaving COMPLETE calls CheckPayoutStatus,
		/// which ends the pickem bonus.
		/// </summary>
		private void UpdatePickemEndSubstate()
		{
			if( pSprite_BonusTimer.ActionsComplete() )
				SwitchToSubstate( (int)PickemSubstates.LIMBO );
		}

		private void ExitPickemEndSubstate( int iSubstateToBecome, float fStartTime )
		{
			CheckPayoutStatus();
		}

		/// <summary>
		/// Returns every pickem structure to its start state for the next feature. It clears
		/// objects and overlays, zeroes counts, marks all buttons unpicked, empties the pick lists,
		/// rebuilds clear covers and hides the trails and circles.
		/// </summary>
		private void ResetPickemElementsAndGraphics( float fStartTime )
		{
			
			if(!bInstaSpinsEnabled)
				pSprite_PickemBackdrop.QueueFade( fStartTime, 1f, 0f, 0f );
			pList_PickemObjs.Clear();
			pList_CheatPrizeSprites.Clear();
			ResetPickemPrizePickedCount();
			ResetPickemButtonPickedArray();
			ResetPickedCenterPointsArray();
			ResetPickedIndicesArray();
			CreateButtonCoverSprites();
			for( int i = 0; i < pSprites_RedTrails.Length; i++ )
				pSprites_RedTrails[i].SetFadeLevel( 0f );
			for( int i = 0; i < pSprites_RedPickedIndicators.Length; i++ )
				for( int j = 0; j < pSprites_RedPickedIndicators[i].Length; j++ )
					pSprites_RedPickedIndicators[i][j].SetFadeLevel( 0f );
		}

		#endregion
	}
}
