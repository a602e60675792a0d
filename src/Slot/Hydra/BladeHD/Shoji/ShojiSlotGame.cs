/*
 * Runs a slot game with a six-reel main set and a five-reel top set whose reels sit behind sliding
 * doors. Each spin, the math model decides which doors open. The main reels stop one after
 * another, and the last one stops the top reels. Bonus symbols are counted on the main reels and
 * on top reels behind open doors, and that count drives the free spin trigger, retriggers and the
 * number of spins awarded. Two wilds behind an open door queue a wild transfer onto the main reel
 * below. During free spins, sets 1 and 3 replace sets 0 and 2, and open doors stay locked open.
 * Initialisation order matters: the asset map must exist before coords, and sprites must exist
 * before the post-asset variables.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This class is the base for the Shoji slot game.
/// </summary>
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji
{
	public class ShojiSlotGame : HydraBladeSlotGameHD
	{
		#region Instance Variables
		/// <summary>
		/// Built in InitializeAssetMaps. It supplies the coordinate loader, math loader, textures
		/// and samples read by nearly every other method, so InitCoords, InitMathModel and all
		/// sprite setup depend on it existing first.
		/// </summary>
		private ShojiAssetMap assetMap_Shoji;

		// The CoordLoader handles any scaling/placement of art assets for specific/different resolutions.
		private CoordLoader cl_Shoji = null;

		/// <summary>
		/// Twelve symbols indexed by symbol id, shared by main sets 0 and 1. Index 0 is the wild
		/// and index 11 is the bonus scatter.
		/// </summary>
		private HydraSymbol[] pSymbols_Main;
		/// <summary>
		/// Twelve ShojiSymbol instances with shadow textures, used by top sets 2 and 3. Index 0 is
		/// the wild and index 11 is the bonus.
		/// </summary>
		private HydraSymbol[] pSymbols_Feature;

		/// <summary>
		/// Per top reel, whether its door is open this spin. ResetSpinBasedVariables and
		/// ResetOpenDoorsForFreeSpin replace it from the math model. It gates which top reels count
		/// bonus symbols, which can start a wild transfer and which get locked.
		/// </summary>
		private bool[] bOpenShojiDoors;

		/// <summary>
		/// Reels locked open during free spins. A locked door is skipped by both the close and open
		/// animations, so it stays open between spins. CalibrateNormalSpins clears every lock.
		/// </summary>
		private bool[] bLockedReels = new bool[ 5 ];

		/// <summary>
		/// Set for a top reel when its open door shows exactly two wilds. Any set entry queues the
		/// wild transfer bonus, and the entry picks which main reel gets converted. It is cleared
		/// at the start of each spin.
		/// </summary>
		private bool[] bWildsTranferOnReel = new bool[ 5 ];

		/// <summary>
		/// Door layout recorded by PlayOpenDoor on each base-game spin. ResetDoorsAnim restores it
		/// when free spins end, so the base game returns with the doors it had before the feature.
		/// </summary>
		private bool[] bDoorWasOpenBeforeFS = new bool[ 5 ];

		#region Coords
		/// <summary>
		/// Door centres in the open position, taken from loader rects 26 to 30.
		/// </summary>
		private PhantomPoint[] pPoints_OpenDoorCoords;
		/// <summary>
		/// Door centres in the closed position, from rects 21 to 25. The same rects also serve as
		/// the door clip rects.
		/// </summary>
		private PhantomPoint[] pPoints_ClosedDoorCoords;
		/// <summary>
		/// Lock animation positions, from loader midpoints 16 to 20.
		/// </summary>
		private PhantomPoint[] pPoints_LockedDoorCoords;
		/// <summary>
		/// Wild transfer particle positions, from loader midpoints 59 to 63.
		/// </summary>
		private PhantomPoint[] pPoints_WildTransferCoords;
		#endregion

		#region Rects
		/// The rect used to clip the shoji doors
		private PhantomRect[] pRects_DoorClipRects;
		#endregion

		#region Sprites
		/// <summary>
		/// One door sprite per top reel. It slides between the closed and open coords and is drawn
		/// clipped to its door rect.
		/// </summary>
		private PhantomSprite[] pSprites_Doors;
		/// <summary>
		/// Lock animations shown over doors that PlayLockAnimation locks during free spins. They
		/// start hidden.
		/// </summary>
		private PhantomSprite[] pSprites_aeLock;
		/// <summary>
		/// One particle sprite per top reel, started by PlayWildTransfer for each reel flagged for
		/// transfer.
		/// </summary>
		private PhantomSprite[] pSprites_WildTransfer;
		/// <summary>
		/// Four lock info overlays, all placed at loader point 15. GetLockInfoTextIndex picks which
		/// one becomes visible from the count of open doors.
		/// </summary>
		private PhantomSprite[] pSprites_LockInfoText;
		/// <summary>
		/// Sprite built from a clone of the bottom wild composition. It is queued to animate at
		/// each non-insta spin start.
		/// </summary>
		private PhantomSprite pSprite_aeCompWildBottom;
		/// <summary>
		/// Sprite built from a clone of the bottom bonus composition. It starts one second after
		/// the wild one at each non-insta spin start.
		/// </summary>
		private PhantomSprite pSprite_aeBonusBottom;
		/// <summary>
		/// Returned by GetGlobalReelframeScalingSprite as the sprite used for reel frame scaling.
		/// </summary>
		private PhantomSprite pSprite_Scaling;
		/// <summary>
		/// Shared text sprite for the free spin count (at point 31) and the tally amount (at point
		/// 32). It is moved to the right point before each use.
		/// </summary>
		private PhantomSprite pSprite_TallyText;
		private PhantomSprite pSprite_FreeSpinBonus;
		private PhantomSprite pSprite_FreeSpinTransOut;
		private PhantomSprite pSprite_RetriggerScreen;
		private PhantomSprite pSprite_BonusGuaranteeLogo;
		/// <summary>
		/// Never drawn. Its action queue is used to play sounds at future times, and clearing the
		/// queue cancels sounds that have not played yet.
		/// </summary>
		private PhantomSprite pSprite_Sounds;
		/// <summary>
		/// Timer sprite: dummy actions give it a duration, and the update methods poll
		/// ActionsComplete to know when a screen or wild transfer may finish.
		/// </summary>
		private PhantomSprite pSprite_Timer;
		/// <summary>
		/// Timer given a 1000 ms dummy action by each lock animation.
		/// </summary>
		private PhantomSprite pSprite_LockTimer;
		/// <summary>
		/// Timer holding the retrigger screen for 3000 ms before UpdateFSRetrigger continues.
		/// </summary>
		private PhantomSprite pSprite_RetiggerTimer;
		/// <summary>
		/// Timer that runs 500 ms past the end of the free spin count-up, so the player cannot
		/// dismiss the intro before the count finishes.
		/// </summary>
		private PhantomSprite pSprite_FSTransInTimer;
		private PhantomSprite pSprite_LanternFlicker;
		/// <summary>
		/// Timer giving the wild transfer a 550 ms delay before symbols are converted.
		/// </summary>
		private PhantomSprite pSprite_DoorWTClosed;
		#endregion

		#region Samples
		/// <summary>
		/// Six rising trigger sounds. The sound played is at index bonus count minus one, so the
		/// first bonus plays index 0.
		/// </summary>
		private PhantomSample[] pSamples_BonusTrigs;
		#endregion

		/// <summary>
		/// Wild count for the top reel currently being handled. It is reset for each reel, so it
		/// never accumulates across reels.
		/// </summary>
		private int iNumWildSymbolsLanded = 0;
		/// <summary>
		/// Number of open doors counted when locks are shown. It selects the lock info overlay.
		/// </summary>
		private int iNumofLockedDoors = 0;
		/// <summary>
		/// Wild transfer stage: 2 waits for the door delay and then converts symbols; 3 waits for
		/// the main timer and then ends the bonus.
		/// </summary>
		private int iSubGameState = 0;
		/// <summary>
		/// Bonus symbols landed this spin on main reels plus open top reels. It decides the trigger
		/// (at least 3 in the base game), the retrigger (more than 2 in free spins) and the initial
		/// spins awarded.
		/// </summary>
		private int iNumBonusSymbolsLanded = 0;
		/// <summary>
		/// Bonus count that started the current free spin round. The guarantee checks it against 4.
		/// It is reset to 0 once the free spin win has been reported.
		/// </summary>
		private int iNumberOfBonusSymbolsTriggeredLastFreeSpinRound = 0;

		#region Accumulators
		/// <summary>
		/// Counts the awarded free spins up into the tally text during the trans-in. It is created
		/// in InitPostAssetVariables.
		/// </summary>
		protected CreditAccumulator	pAccum_FSAwarded	=	null;
		#endregion

		#endregion

		public ShojiSlotGame()
		{
		}

		/// Generates the asset maps for this slot game.
		protected override void InitializeAssetMaps()
		{
			// Base maps are built first so the Shoji map is added after them in the manager.
			base.InitializeAssetMaps();

			// Built from the same atlas as the base maps and registered so the manager loads it
			// with the rest.
			this.assetMap_Shoji = new ShojiAssetMap( this.atlas );
			this.assetMapManager.Add( this.assetMap_Shoji );
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// Picks storyboard music track indices without repeating; StartStoryboardMusic asks it
			// for the next track.
			this.pStoryboardMusicSelector = new RandomWithoutRepeat( 0, 11 );
			this.fDashboardTextDefaultSize = 0.65f;
		}

		public override void InitPostAssetVariables()
		{
			// Time is read before the base call so the lantern animation starts from the moment
			// initialisation began.
			float currentTime = PhantomUtil.PhantomGetTimeMS();

			base.InitPostAssetVariables();

			this.m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;

			// The lantern and tally sprites are created in InitPhantomSprites, which must have run
			// before this method.
			this.pSprite_LanternFlicker.QueueStartAnimation( currentTime );

			this.pAccum_FSAwarded = new CreditAccumulator( this.pSprite_TallyText );

			// Starts with no locked reels and an all-false saved door layout, matching a fresh
			// base game.
			ResetLockedDoors();
			SetBeforeFSOpenDoorsArray();
		}

		protected override void InitCoords()
		{
			// cl_Shoji is read here and later by InitBaseGameCoords, sprite setup and paychart
			// layout, so it is taken from the asset map before anything else.
			this.cl_Shoji = this.assetMap_Shoji.cl_Shoji;

			base.InitCoords();

			// Entry 0 of the blade coords becomes the reel frame rect. It is cloned because the
			// same rect object is edited on the following lines.
			PhantomRect reelFrameRect = cl_Shoji.GetRect( 0 );
			pList_HydraBladeCoords.ReplaceAt( 0, reelFrameRect.Clone() );

			// Entry 1 is a zero-height rect on the frame's bottom edge. For example, y 0.1 and h
			// 0.6 give y 0.7 and h 0.
			reelFrameRect.y += reelFrameRect.h;
			reelFrameRect.h = 0f;
			pList_HydraBladeCoords.ReplaceAt( 1, reelFrameRect.Clone() );

			this.pPoints_OpenDoorCoords = new PhantomPoint[ 5 ];
			this.pPoints_ClosedDoorCoords = new PhantomPoint[ 5 ];
			this.pPoints_LockedDoorCoords = new PhantomPoint[ 5 ];
			this.pPoints_WildTransferCoords = new PhantomPoint[ 5 ];
			this.pRects_DoorClipRects = new PhantomRect[ 5 ];

			// All five per-door arrays share an index with the top reels, so door i covers top
			// reel i.
			for ( int i = 0; i < 5; i ++ )
			{
				this.pPoints_OpenDoorCoords[ i ] = cl_Shoji.GetRect( 26 + i ).Center().Clone();
				this.pPoints_ClosedDoorCoords[ i ] = cl_Shoji.GetRect( 21 + i ).Center().Clone();
				this.pPoints_LockedDoorCoords[ i ] = cl_Shoji.GetMidPoint( 16 + i ).Clone();
				this.pPoints_WildTransferCoords[ i ] = cl_Shoji.GetMidPoint( 59 + i ).Clone();
				this.pRects_DoorClipRects[ i ] = cl_Shoji.GetRect( 21 + i ).Clone();
			}

			// Runs after the blade coords are replaced, so scaling uses the Shoji reel frame.
			InitScalingVariables();
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();

			// Replaces the first base coord with loader rect 0, shifted slightly left on x.
			PhantomRect baseRect = cl_Shoji.GetRect( 0 );
			baseRect.x -= 4.8828126e-11f;
			pList_HydraBaseCoords.ReplaceAt( 0, baseRect );
		}

		public override void InitPaycharts()
		{
			// Uses the plain paychart type; all pages and elements come from InitPaychartsMedia.
			this.m_pPaychartObject = new HydraPaychart();
			InitPaychartsMedia( this.m_pPaychartObject );
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			// Replaces the model built by the base call. The loader must be attached before
			// InitMathVars reads from it.
			this.mathModel = new ShojiMathModel();
			this.mathModel.SetMathLoader( this.assetMap_Shoji.ml_Shoji );
			this.mathModel.InitMathVars();
		}

		protected override void InitReelSets()
		{
			// Probability sets 0 to 3 line up with reel set ids 0 to 3: base main, free spin main,
			// base top, free spin top.
			ShojiMathModel shojiMathModel = this.mathModel as ShojiMathModel;
			int [][] theReelProbsStandard = shojiMathModel.GetReelProbsForSet( 0 );
			int [][] theReelProbsFS = shojiMathModel.GetReelProbsForSet( 1 );
			int [][] theReelProbsTopStandard = shojiMathModel.GetReelProbsForSet( 2 );
			int [][] theReelProbsTopFS = shojiMathModel.GetReelProbsForSet( 3 );

			// Each init method appends to pListReelSets, so this call order makes list position
			// equal reel set id. Code elsewhere relies on that, such as At(2) being the base top
			// set.
			InitReelSet( 0, m_iBetPerLine, pSymbols_Main, null, null, theReelProbsStandard );
			InitReelSet( 1, m_iBetPerLine, pSymbols_Main, null, null, theReelProbsFS );
			InitTopReelSet( 2, theReelProbsTopStandard );
			InitTopReelSet( 3, theReelProbsTopFS );

			( pListReelSets.At( 0 ) as ShojiReelSet ).SetTopReelSet( pListReelSets.At( 2 ) );
			( pListReelSets.At( 1 ) as ShojiReelSet ).SetTopReelSet( pListReelSets.At( 3 ) );
		}

		/// <summary>
		/// Builds a five-reel, two-row top set from the feature symbols and appends it to
		/// pListReelSets. Its landed events go to HandleReelLandedEventForTopSet, and each reel is
		/// clipped to loader rects 7 to 11. The set is added after the main sets, so it must be
		/// called in id order. Set 3 starts hidden and inactive until CalibrateFreeSpins shows it,
		/// while set 2 starts active and broadcasts its line info.
		/// </summary>
		private void InitTopReelSet( int reelSetID, int [][] reelProbs )
		{
			ShojiTopReelSet reelSet;
			HydraSlotReel reel;
			PhantomTexture texture_ReelplateScale = null;
			PhantomPoint minCenter_ReelplateScale = new PhantomPoint( ( 10.0f / 1024.0f ), ( 10.0f / 768.0f ) );

			reelSet = new ShojiTopReelSet();
			reelSet.AttachHandleReelLandedEventDelegate( HandleReelLandedEventForTopSet );
			reelSet.AttachGetMultiplierForPayoutDelegate( GetMultiplierForPayout );
			reelSet.SetReelSetID( reelSetID );
			reelSet.SetUseConstantPaylineCycleRate( true );

			for ( int i = 0; i < 5; i ++ )
			{
				// Two visible rows per top reel, clipped to that reel's rect from
				// GetClipRectForReelOnSet.
				reel = new HydraSlotReel( i, pSymbols_Feature, reelProbs[ i ], 2, GetClipRectForReelOnSet( reelSetID, i ), true );
				reel.SetStandardNorvaTixSpeed( 1f / 500f );
				reel.SetDoesReelWindUpBeforeSpinning( false );

				reelSet.Add( reel );
			}

			// Winning symbols scale up to 1.025 and use 70% of the payline cycle interval, so 700
			// ms normally and 3.5 ms in insta spins.
			HydraSymbolScalingPaylineRenderer renderer = new HydraSymbolScalingPaylineRenderer(
				GetGlobalReelframeScale,
				null,
				GetWinningSymbolMaxScale(),
				GetPaylineCycleInterval() * 0.7f,
				pPoint_ReelframeMinCenter,
				texture_ReelplateScale,
				null,
				null,
				minCenter_ReelplateScale );

			// Each feature symbol gets its own shadow texture for winning-symbol renders.
			for ( int i = 0; i < 12; i ++ )
			{
				renderer.SetCustomShadowTextureForSymbol( pSymbols_Feature[ i ], assetMap_Shoji.pTextures_ShadowSymbols[ i ] );
			}

			renderer.SetShouldAllClonedSymbolsAnimate( true );
			renderer.SetPaylineCycleRate( GetPaylineCycleInterval() * 1.2f );
			reelSet.AttachPaylineRenderer( renderer );

			if (reelSetID == 3)
			{
				reelSet.SetIsActive( false );
				reelSet.SetIsVisible( false );
			}
			else
			{
				reelSet.SetIsActive( true );

				reelSet.SetDoBroadcastLineInfo( true );

				reelSet.SetShouldAnimateAllWinningSymbolsAtOnce( true );
			}

			reelSet.Init();
			pListReelSets.Add( reelSet );
		}

		/// <summary>
		/// Winning symbols on both main and top sets grow to 102.5% of their size.
		/// </summary>
		protected override float GetWinningSymbolMaxScale()
		{
			return 1.025f;
		}

		protected override void InitSymbolRanks()
		{
			// Overrides the base ranks so the rank of each of the 12 symbols equals its id.
			base.InitSymbolRanks();

			iSymbolRank[ 0 ] = 0;
			iSymbolRank[ 1 ] = 1;
			iSymbolRank[ 2 ] = 2;
			iSymbolRank[ 3 ] = 3;
			iSymbolRank[ 4 ] = 4;
			iSymbolRank[ 5 ] = 5;
			iSymbolRank[ 6 ] = 6;
			iSymbolRank[ 7 ] = 7;
			iSymbolRank[ 8 ] = 8;
			iSymbolRank[ 9 ] = 9;
			iSymbolRank[ 10 ] = 10;
			iSymbolRank[ 11 ] = 11;
		}

		protected override void InitSymbolLists()
		{
			int i;
			// Main symbols take their size from loader rect 12 and feature symbols from rect 13.
			// The math model and iSymbolRank must already be set up, because pays and ranks are
			// read here.
			float sizeSymbolWidth = assetMap_Shoji.cl_Shoji.GetRect( 12 ).w;
			float sizeSymbolHeigth = assetMap_Shoji.cl_Shoji.GetRect( 12 ).h;

			this.pSymbols_Main = new HydraSymbol[ 12 ];

			float sizeSymbolWidthFS = assetMap_Shoji.cl_Shoji.GetRect( 13 ).w;
			float sizeSymbolHeigthFS = assetMap_Shoji.cl_Shoji.GetRect( 13 ).h;
			this.pSymbols_Feature = new HydraSymbol[ 12 ];

			HydraSymbol symbol = null;
			ShojiSymbol shojiBackFS = null;

			for ( i = 0; i < 12; i++ )
			{
				symbol = new HydraSymbol( i, assetMap_Shoji.pAnimTileMap_Main[ i ], sizeSymbolWidth, sizeSymbolHeigth );

				// Symbol 11 pays the bonus trigger pay as a scatter that needs neither adjacency
				// nor the scatter counting behaviour. Every other id takes its pay from the math
				// model.
				if ( i == 11 )
				{
					symbol.SetSymbolPay( ( this.mathModel as ShojiMathModel ).GetBonusTriggerPay() );
					symbol.SetIsScatterSymbol( true );
					symbol.SetScatterCountingBehavior( false );
					symbol.SetScattersMustBeAdjacentBehavior( false );
				}
				else
				{
					symbol.SetSymbolPay( this.mathModel.GetHydraSymbolPays( i ) );
				}

				symbol.SetSymbolRank( iSymbolRank[ i ] );

				// Symbol 0 is the wild and animates with the bottom wild composition.
				if ( i == 0 )
				{
					symbol.SetRenderBehavior( true, true );
					symbol.SetWildBehavior( true, false );

					symbol.SetAECompAsSymbolAnimation( this.assetMap_Shoji.aeComp_WildBottomSymbol );
				}

				// The bonus symbol animates with the bottom bonus composition. Being marked as a
				// bonus keeps it out of the paying symbols list in InitReelSet.
				if ( i == 11 )
				{
					symbol.SetRenderBehavior( true, true );
					symbol.SetIsBonusSymbol( true );

					symbol.SetAECompAsSymbolAnimation( this.assetMap_Shoji.aeComp_BonusBottomSymbol );
				}

				this.pSymbols_Main[ i ] = symbol;
			}

			for ( i = 0; i < 12; i++ )
			{
				// Feature symbols use the feature tile maps and the shadow textures that
				// DrawShadowSymbols draws through the doors.
				shojiBackFS = new ShojiSymbol( i, assetMap_Shoji.pAnimTileMap_Feature[ i ], sizeSymbolWidthFS, sizeSymbolHeigthFS );

				shojiBackFS.SetSymbolRank( iSymbolRank[ i ] );
				shojiBackFS.SetShadowTexture( this.assetMap_Shoji.pTextures_ShadowSymbols[ i ] );

				if ( i == 0 )
				{
					shojiBackFS.SetRenderBehavior( true, true );
					shojiBackFS.SetWildBehavior( true, false );

					shojiBackFS.SetAECompAsSymbolAnimation( this.assetMap_Shoji.aeComp_WildTopSymbol );
				}

				// The feature bonus is set up as a non-adjacent scatter with the top bonus
				// composition.
				if ( i == 11 )
				{
					shojiBackFS.SetRenderBehavior( true, true );
					shojiBackFS.SetIsBonusSymbol( true );

					symbol.SetSymbolPay( ( this.mathModel as ShojiMathModel ).GetBonusTriggerPay() );
					shojiBackFS.SetIsScatterSymbol( true );
					shojiBackFS.SetScatterCountingBehavior( false );
					shojiBackFS.SetScattersMustBeAdjacentBehavior( false );

					shojiBackFS.SetAECompAsSymbolAnimation( this.assetMap_Shoji.aeComp_BonusTopSymbol );
				}

				this.pSymbols_Feature[ i ] = shojiBackFS;
			}
		}

		public override void InitPaylineRenderer()
		{
			// Fifty paylines are used as the bet line count. No payline renderer is created here;
			// each reel set attaches its own.
			this.m_iNumberOfPaylines = 50;
			this.m_iPaylinesBetCount = this.m_iNumberOfPaylines;
		}

		/// <summary>
		/// Builds a six-reel, three-row anyway-pays main set, clipped to loader rects 1 to 6, and
		/// appends it to pListReelSets. Only main sets get the reel stop sound and the
		/// SetBonusSymbolAnimation delegate. Set 1 starts hidden and inactive until
		/// CalibrateFreeSpins, while set 0 starts active. Bonus symbols are excluded from the
		/// paying symbols, so they pay only through their scatter setup and the bonus queue.
		/// </summary>
		protected override void InitReelSet( int reelSetID, long betPerLine, HydraSymbol [] symbols, int [] [] paylines, PhantomColor [] paylineColors, int [] [] reelProbs )
		{
			ShojiReelSet reelSet;
			HydraSlotReel reel;
			PhantomArrayList<HydraSymbol> payingSymbols = new PhantomArrayList<HydraSymbol>();
			PhantomTexture texture_ReelplateScale = null;
			PhantomPoint minCenter_ReelplateScale = new PhantomPoint( ( 10.0f / 1024.0f ), ( 10.0f / 768.0f ) );

			reelSet = new ShojiReelSet();
			reelSet.AttachHandleReelLandedEventDelegate( HandleReelLandedEvent );
			reelSet.AttachGetMultiplierForPayoutDelegate( GetMultiplierForPayout );

			reelSet.SetReelSetID( reelSetID );
			reelSet.SetBetPerLine( betPerLine );
			reelSet.SetPaylinesBetCount( this.m_iPaylinesBetCount );
			reelSet.SetUseConstantPaylineCycleRate( true );

			reelSet.AttatchSetBonusSymbolAnimationsDelegate( SetBonusSymbolAnimation );

			for ( int i = 0; i < 6; i ++ )
			{
				// Unlike the top sets, each main reel shows three rows and plays a stop sound.
				reel = new HydraSlotReel( i, symbols, reelProbs[ i ], 3, GetClipRectForReelOnSet( reelSetID, i ), true );
				reel.SetReelStopSound( this.pAssetMap_Blade.pSample_ReelStop );
				reel.SetStandardNorvaTixSpeed( 1f / 500f );
				reel.SetDoesReelWindUpBeforeSpinning( false );

				reelSet.Add( reel );
			}

			reelSet.SetIsAnywayPayGame( true, true, false );

			// Assumes at least 12 symbols; any symbol marked as a bonus is left out of the
			// anyway-pays evaluation.
			for ( int i = 0; i < 12; i ++ )
			{
				if ( ( symbols[ i ].IsBonusSymbol() ) == false )
					payingSymbols.Add( symbols[ i ] );
			}

			reelSet.SetPayingSymbols( payingSymbols );

			// Main sets use 40% of the cycle interval for the scale animation (400 ms normally),
			// shorter than the top sets' 70%.
			HydraSymbolScalingPaylineRenderer renderer = new HydraSymbolScalingPaylineRenderer(
				GetGlobalReelframeScale,
				null,
				GetWinningSymbolMaxScale(),
				GetPaylineCycleInterval() * 0.4f,
				pPoint_ReelframeMinCenter,
				texture_ReelplateScale,
				null,
				null,
				minCenter_ReelplateScale );

			for ( int i = 0; i < 12; i ++ )
			{
				renderer.SetCustomShadowTextureForSymbol( symbols[ i ], this.assetMap_Shoji.pTextures_ShadowSymbols[ i ] );
			}

			renderer.SetShouldAllClonedSymbolsAnimate( true );
			renderer.SetPaylineCycleRate( GetPaylineCycleInterval() * 1.2f );
			reelSet.AttachPaylineRenderer( renderer );

			if ( reelSetID == 1 )
			{
				reelSet.SetIsActive( false );
				reelSet.SetIsVisible( false );

				reelSet.SetDoBroadcastLineInfo( true );
			}
			else
			{
				reelSet.SetIsActive( true );

				reelSet.SetDoBroadcastLineInfo( true );

				reelSet.SetShouldAnimateAllWinningSymbolsAtOnce( true );
			}

			reelSet.Init();
			pListReelSets.Add( reelSet );
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			( this.pSlotCelebrationManager as HydraBladeSlotCelebrationsHD ).InitFreeSpinSamples( this.assetMap_Shoji.pSample_ShojiLoop, null, null );
			( this.pSlotCelebrationManager as HydraBladeSlotCelebrationsHD ).SetFreeSpinMusicFadeInDuration( 500f );
			( this.pSlotCelebrationManager as HydraBladeSlotCelebrationsHD ).SetUsingWinMeter( true );
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			// Separate reel plates for the base game and for free spins.
			this.reelPlateDrawable = assetMap_Shoji.pTexture_Reelplate;
			this.freeSpinReelPlateDrawable = assetMap_Shoji.pTexture_FSReelPlate;
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			int i;
			float currentTime = PhantomUtil.PhantomGetTimeMS();

			// A new free spin cheat is built every spin, so its bonus positions change each time.
			GenerateFreeSpinsCheat();

			for ( i = 0; i < 5; i ++ )
				bWildsTranferOnReel[ i ] = false;

			// In free spins the win amount is kept, so wins accumulate across the round.
			if ( m_bDoingFreeSpins == false )
				pSlotCelebrationManager.ResetWinAmount();

			// New door layout for this spin, handed to the current main set. GetAppropriateReelSet
			// must return a main set (0 or 1), because the result is cast to ShojiReelSet.
			bOpenShojiDoors = ( this.mathModel as ShojiMathModel ).GetShojiReels( m_bDoingFreeSpins );
			( this.pListReelSets.At( GetAppropriateReelSet() ) as ShojiReelSet ).SetDoors( bOpenShojiDoors );

			iNumBonusSymbolsLanded = 0;
			bHasRetriggered = false;
			iNumofLockedDoors = 0;

			if ( bInstaSpinsEnabled == false )
			{
				pSprite_aeCompWildBottom.QueueStartAnimation( currentTime );
				pSprite_aeBonusBottom.QueueStartAnimation( currentTime + 1000f );
			}

			// PlayCloseDoors returns its duration, so opening starts after closing ends: 250 ms
			// later normally, or 5 ms in insta spins.
			currentTime += PlayCloseDoors();

			// In the base game the saved layout is cleared here, and PlayOpenDoor refills it from
			// the new layout straight after.
			if ( !m_bDoingFreeSpins )
				SetBeforeFSOpenDoorsArray();

			PlayOpenDoor( currentTime );
		}

		protected override void HandleWinningSpin( long lWinAmount )
		{
			base.HandleWinningSpin( lWinAmount );
		}

		/// Listener that is called when a reel has landed, this allows us to do something specific based on the type of game.
		public override void HandleReelLandedEvent( int reelSetID, int reelID )
		{
			int i;
			HydraReelSet activeSet = pListReelSets.At( reelSetID );
			HydraReelSet thisTopSet = m_bDoingFreeSpins ? pListReelSets.At( 3 ) : pListReelSets.At( 2 );
			bool isLast = reelID == activeSet.GetNumberOfReels() - 1;

			this.iNumBonusSymbolsLanded += GetNumberOfSymbolsOnReel( reelSetID, reelID, 11 );

			if ( isLast == false )
			{
				activeSet.StopReel( reelID + 1, 0 );
				PlayBonusSymbolLandingAnimation( reelSetID, reelID );
			}
			else
			{
				this.PlayBonusSymbolLandingAnimation( reelSetID, reelID );

				for ( i = 0; i < 5; i ++ )
					thisTopSet.GetReel( i ).Stop( 0 );
			}
		}

		/// <summary>
		/// Top reel landing. A reel behind a closed door counts nothing and can never be a wild
		/// transfer source. An open reel adds its bonus symbols to the spin total and is flagged
		/// when exactly two wilds show. For example, open reel 2 with two wilds sets the flag, and
		/// UpdateWildTransfer later converts main reel 3.
		/// </summary>
		protected void HandleReelLandedEventForTopSet( int reelSetID, int reelID )
		{
			if ( bOpenShojiDoors[ reelID ] == true )
			{
				this.iNumBonusSymbolsLanded += GetNumberOfSymbolsOnReel( reelSetID, reelID, 11 );

				this.iNumWildSymbolsLanded = 0;
				this.iNumWildSymbolsLanded += GetNumberOfSymbolsOnReel( reelSetID, reelID, 0 );

				if ( this.iNumWildSymbolsLanded == 2 )
					this.bWildsTranferOnReel[ reelID ] = true;
			}
			else
				this.bWildsTranferOnReel[ reelID ] = false;

			this.PlayBonusSymbolLandingAnimation( reelSetID, reelID );
		}

		/// <summary>
		/// Slides each open, unlocked door from closed to open, each door starting one duration
		/// after the previous (500 ms apart, 5 ms in insta). Locked doors are already open, but
		/// they are counted first so the extra open sounds follow the total. Example: two locked
		/// doors plus one newly opened door give a count of 3 and play the three-door sound.
		/// </summary>
		private void PlayOpenDoor( float fTime )
		{
			int i;
			float duration = bInstaSpinsEnabled ? 5f : 500f;
			int iNumberOfDoorsOpened = 0;

			// The base-game layout is saved here so it can be restored after free spins.
			if ( ! m_bDoingFreeSpins )
			{
				for ( i = 0; i < this.bOpenShojiDoors.Length; i++ )
					this.bDoorWasOpenBeforeFS[ i ] = this.bOpenShojiDoors[ i ];
			}

			for ( i = 0; i < 5; i++ )
				if ( bLockedReels[ i ] == true )
					iNumberOfDoorsOpened++;

			for ( i = 0; i < 5; i++ )
			{
				if ( bOpenShojiDoors[ i ] && ! bLockedReels[ i ] )
				{
					iNumberOfDoorsOpened++;

					if ( ! m_bDoingFreeSpins )
						this.pSprite_Sounds.QueuePlaySound( fTime, this.assetMap_Shoji.pSample_Door, false );

					this.pSprites_Doors[ i ].QueueMove( fTime, this.pPoints_ClosedDoorCoords[ i ], this.pPoints_OpenDoorCoords[ i ], duration );

					// Play sample
					this.pSprite_Sounds.QueuePlaySound( fTime, this.assetMap_Shoji.pSample_Door, false );

					switch ( iNumberOfDoorsOpened )
					{
						case 3:
							this.pSprite_Sounds.QueuePlaySound( fTime, this.assetMap_Shoji.pSample_DoorOpenThree, false );
							break;
						case 4:
							this.pSprite_Sounds.QueuePlaySound( fTime, this.assetMap_Shoji.pSample_DoorOpenFour, false );
							break;
						case 5:
							this.pSprite_Sounds.QueuePlaySound( fTime, this.assetMap_Shoji.pSample_DoorOpenFive, false );
							break;
					}

					fTime += duration;
				}
			}
		}

		/// <summary>
		/// Slides every unlocked door back to closed from wherever it is now, all starting
		/// together. Nothing is queued in insta spins, yet the short duration is still returned for
		/// the caller to offset its open animation.
		/// </summary>
		private float PlayCloseDoors()
		{
			int i;
			float duration = bInstaSpinsEnabled ? 5f : 250f;
			float time = PhantomUtil.PhantomGetTimeMS();

			for ( i = 0; i < 5; i ++ )
			{
				if ( ! bInstaSpinsEnabled && ! bLockedReels[ i ] )
					pSprites_Doors[ i ].QueueMoveFromCurrentPosition( time, this.pPoints_ClosedDoorCoords[ i ], duration );
			}

			return duration;
		}

		/// <summary>
		/// Animates a bonus symbol on the reel that just landed and plays the rising trigger sound
		/// for the running count. Animations stop once a trigger can no longer happen. For example,
		/// after reel 5 with none landed, spins left = 2 and needed = 3, so they stop. On top sets
		/// they continue only while more than two have landed.
		/// </summary>
		private void PlayBonusSymbolLandingAnimation( int iSetID, int iReelID )
		{
			bool bBonusOnReel = GetNumberOfSymbolsOnReel( iSetID, iReelID, 11 ) > 0;
			bool bShouldAnimate = false;

			int iSpinsLeft = 7 - iReelID;
			int iBonusNeeded = 3 - this.iNumBonusSymbolsLanded;

			if ( bBonusOnReel )
				bShouldAnimate = true;

			// Stop the bonus landing animations when a trigger is no longer possible
			if ( ( iSpinsLeft <= iBonusNeeded ) || ( ( iSetID == 2 || iSetID == 3 ) && this.iNumBonusSymbolsLanded <= 2  ) )
			{
				ResetBonusSymbols();
				bShouldAnimate = false;
			}

			if ( bShouldAnimate )
			{
				HydraSymbol symbol;
				// Only the row of a bonus symbol on this reel is animated.
				int iRow = GetSymbolRowOnReel( iSetID, iReelID, 11 );

				// Top reel bonuses animate only behind open doors. With no open door, nothing
				// plays even though bonus symbols may be present.
				if ( iSetID == 2 || iSetID == 3 )
				{
					if ( bOpenShojiDoors[ iReelID ] == true )
					{
						symbol = pListReelSets.At( iSetID ).GetHydraSymbolImage( iReelID, iRow );

						if ( ! bInstaSpinsEnabled )
						{
							symbol.StartAnimation( WinningLineTypes.NORMAL_PAYLINE );

							// The trigger sound steps up with each bonus landed. Past six, the
							// last sound is used.
							if ( this.iNumBonusSymbolsLanded <= 6 )
								this.pSamples_BonusTrigs[ this.iNumBonusSymbolsLanded - 1 ].Play();
							else
								this.pSamples_BonusTrigs[ this.pSamples_BonusTrigs.Length - 1 ].Play();
						}
					}
				}
				else
				{
					symbol = pListReelSets.At( iSetID ).GetHydraSymbolImage( iReelID, iRow );

					if ( ! bInstaSpinsEnabled )
					{
						symbol.StartAnimation( WinningLineTypes.NORMAL_PAYLINE );
						// On the main set the sound index is not clamped, so it depends on the
						// count staying within the six samples.
						this.pSamples_BonusTrigs[ this.iNumBonusSymbolsLanded - 1 ].Play();
					}
				}
			}
		}

		/// <summary>
		/// Ends the payline cycle on the current main set. It is used to cut off bonus landing
		/// animations and to clear them before the free spin intro.
		/// </summary>
		private void ResetBonusSymbols()
		{
			int iSetToQuery = GetAppropriateReelSet();
			HydraReelSet theSet = pListReelSets.At( iSetToQuery );

			theSet.EndPaylineCycle( false );
		}

		public override void InitBonusTriggered()
		{
			// Bonus id 93 rings the bells. The intro music loops only for a first trigger, not a
			// retrigger.
			if ( GetCurrentBonusID() == 93 )
			{
				pAssetMap_Blade.pSample_Bells.Play();

				if ( ! bHasRetriggered )
					this.assetMap_Shoji.pSample_Intro.Loop();
			}
		}

		public override float GetPaylineCycleInterval()
		{
			// Base for both renderers' timings: 1000 ms normally, 5 ms in insta spins, which also
			// shortens the derived scale and cycle rates.
			return bInstaSpinsEnabled ? 5f : 1000f;
		}

		/// <summary>
		/// Queued before payout. Any flagged wild transfer comes first so the converted wilds are
		/// in place when the spin pays. In free spins, more than two bonus symbols queue a
		/// retrigger. In the base game, three or more queue the optional trans-in and the free
		/// spins, and the count is recorded for the guarantee. The free spins are skipped while
		/// bTestFreeSpins is set.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			bHasRetriggered = false;

			// The retrigger flag is cleared first, so only this spin's result can set it.
			if ( AreAnyShojiReelsWild() == true )
				AddWildBonusToQueue( theQueue );

			if ( m_bDoingFreeSpins == true && iNumBonusSymbolsLanded > 2 )
			{
				bHasRetriggered = true;
				AddRetriggerBonusToQueue( theQueue );
			}

			if ( m_bDoingFreeSpins == false && iNumBonusSymbolsLanded >= 3 )
			{
				iNumberOfBonusSymbolsTriggeredLastFreeSpinRound = iNumBonusSymbolsLanded;

				if ( GameDoesDoTransIn() )
					AddTransInBonusToQueue( theQueue );

				if ( ! bTestFreeSpins )
					AddFreeSpinsBonusToQueue( theQueue );
			}
		}

		/// <summary>
		/// True when at least one of the five top reels is flagged for a wild transfer.
		/// </summary>
		private bool AreAnyShojiReelsWild()
		{
			int i = 0;

			for ( i = 0; i < 5; i ++ )
			{
				if ( this.bWildsTranferOnReel[ i ] == true )
					return true;
			}

			return false;
		}

		/// <summary>
		/// Queues bonus id 0, which InitBonus maps to PlayWildTransfer and UpdateBonus to
		/// UpdateWildTransfer. It shows triggered text but no payline info.
		/// </summary>
		protected void AddWildBonusToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
		    BonusInformation bonus = new BonusInformation();

		    bonus.bHideHUDItems = false;

		    bonus.bNeedsToShowPaylineInfo = false;

		    bonus.bNeedToShowTriggeredText = true;

		    bonus.eTaskType = BonusRoundTasks.BONUS;

		    bonus.iUniqueID = 0;

		    bonus.fTimeToShowTriggered = this.GetTimeToShowTriggeredForBonus( bonus.iUniqueID );

		    bonus.fTimeToTransitionOutOf = this.GetTimeToTransitionOutOfForBonus( bonus.iUniqueID );

		    bonus.m_bUsePayoutTaskQueue = false;

		    bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

		    AddBonusToQueue( bonus, theQueue );
		}

		protected override void AddPostPayBonusRoundsToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			// Queue up the tally screen only when the free spins have run out and we're not retriggering another round of FS.
			if ( m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && this.bHasRetriggered == false )
			{
				if ( GameDoesTallyScreenBonus() )
					AddTallyBonusToQueue( theQueue );

				// Check to see if we want to queue up the trans out after the tally screen.
				if ( GameDoesDoTransOut() )
					AddTransOutBonusToQueue( theQueue );
			}
		}

		/// <summary>
		/// Queues the trans-out as bonus id 94, whose show time is 0. It then queues the guarantee
		/// (id 1) when the round won less than ten times the total bet and was triggered by fewer
		/// than 4 bonus symbols. Example: a total bet of 50 with a win of 300 against a threshold
		/// of 500, triggered by 3, queues the guarantee.
		/// </summary>
		protected override void AddTransOutBonusToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			BonusInformation bonus = new BonusInformation();

			bonus.bHideHUDItems = false;

			bonus.bNeedsToShowPaylineInfo = false;

			bonus.bNeedToShowTriggeredText = false;

			bonus.eTaskType = BonusRoundTasks.BONUS;

			bonus.iUniqueID = 94;

			bonus.fTimeToShowTriggered = this.GetTimeToShowTriggeredForBonus( bonus.iUniqueID );

			bonus.fTimeToTransitionOutOf = this.GetTimeToTransitionOutOfForBonus( bonus.iUniqueID );

			bonus.m_bUsePayoutTaskQueue = false;

			bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			AddBonusToQueue( bonus, theQueue );

			if ( ( GetTotalBetAmount( false ) * 10L ) > m_i64FreeSpinWinAmount && iNumberOfBonusSymbolsTriggeredLastFreeSpinRound < 4 )
				AddBonusGuaranteeToQueue( theQueue );
		}

		/// <summary>
		/// Queues bonus id 1, which InitBonus handles with its own check against ten times the
		/// total bet.
		/// </summary>
		private void AddBonusGuaranteeToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			BonusInformation bonus = new BonusInformation();

			bonus.bHideHUDItems = false;

			bonus.bNeedsToShowPaylineInfo = false;

			bonus.bNeedToShowTriggeredText = false;

			bonus.eTaskType = BonusRoundTasks.BONUS;

			bonus.iUniqueID = 1;

			bonus.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus( bonus.iUniqueID );

			bonus.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus( bonus.iUniqueID );

			bonus.m_bUsePayoutTaskQueue = false;

			bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			AddBonusToQueue( bonus, theQueue );
		}

		/// <summary>
		/// For each active set, the dummy payline credits are summed inside a loop over that set's
		/// reels, and the grand total becomes the bonus guarantee offset.
		/// </summary>
		protected virtual void SetBonusGuarantee()
		{
			long curAmt = 0;
			int k = 0;
			int i;
			int o;

			// Get the paylines from the active payline sets
			for ( o = 0; o < this.pListReelSets.Size(); o ++ )
			{
				if ( this.pListReelSets.At( o ).GetIsActive() )
				{
					for ( k = 0; k < this.pListReelSets.At( o ).GetNumberOfReels(); k ++ )
					{
						PhantomArrayList<WinningLineInfo> dummyPaylines = this.pListReelSets.At( o ).GetDummyPaylines( GetTotalBetAmount( true ), m_iBetPerLine, m_bDoingFreeSpins );

						for ( i = 0; i < dummyPaylines.Size(); i ++ )
							curAmt += dummyPaylines.At( i ).creditsWon;
					}
				}
			}

			SetBonusGuaranteeOffset( curAmt );
		}

		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			// The retrigger spin count comes from the math model, using the bonus total across all
			// active sets.
			return ( this.mathModel as ShojiMathModel ).GetNumberOfRetriggerFreeSpins( GetTotalNumberOfBonusSymbolsOnReels( GetAppropriateReelSet() ) );
		}

		/// <summary>
		/// Counts bonus symbols across all active reel sets, counting top-set reels only behind
		/// open doors. The set argument does not limit the count.
		/// </summary>
		protected override int GetTotalNumberOfBonusSymbolsOnReels( int iSetID )
		{
			int iNumSymbols = 0;

			// Get the paylines from the active payline sets
			for ( int o = 0; o < this.pListReelSets.Size(); o ++ )
			{
				if ( this.pListReelSets.At( o ).GetIsActive() )
				{
					// Top sets have five reels, so k indexes the door array directly; main set
					// reels always count.
					for ( int k = 0; k < this.pListReelSets.At( o ).GetNumberOfReels(); k ++ )
						if ( ( o != 2 && o != 3 ) || bOpenShojiDoors[ k ] )
							iNumSymbols += GetNumberOfBonusSymbolsOnReel( o, k );
				}
			}

			return iNumSymbols;
		}

		/// <summary>
		/// Trans-out, retrigger and trans-in are all enabled for this game.
		/// </summary>
		protected override bool GameDoesDoTransOut()
		{
			return true;
		}

		protected override bool GameDoesRetriggerFreeSpins()
		{
			return true;
		}

		protected override bool GameDoesDoTransIn()
		{
			return true;
		}

		#region Free Spins
		/// <summary>
		/// During free spins, the normal sets are hidden and the free spin sets are shown, the top
		/// one with random stops.
		/// </summary>
		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();

			this.pListReelSets.At( 0 ).SetIsActive( false );
			this.pListReelSets.At( 0 ).SetIsVisible( false );
			this.pListReelSets.At( 1 ).SetIsVisible( true );
			this.pListReelSets.At( 1 ).SetIsActive( true );

			this.pListReelSets.At( 2 ).SetIsActive( false );
			this.pListReelSets.At( 2 ).SetIsVisible( false );

			// The top free spin set gets random stops before it is shown, so it does not open on
			// its last base-game position.
			this.pListReelSets.At( 3 ).RandomizeReels();
			this.pListReelSets.At( 3 ).SetIsVisible( true );
			this.pListReelSets.At( 3 ).SetIsActive( true );
		}

		/// <summary>
		/// Restores the base-game state: sets 0 and 2 and the saved door layout, and clears all
		/// locks and lock texts.
		/// </summary>
		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();

			this.pListReelSets.At( 1 ).SetIsActive( false );
			this.pListReelSets.At( 1 ).SetIsVisible( false );
			this.pListReelSets.At( 0 ).SetIsVisible( true );
			this.pListReelSets.At( 0 ).SetIsActive( true );
			this.pListReelSets.At( 3 ).SetIsActive( false );
			this.pListReelSets.At( 3 ).SetIsVisible( false );
			this.pListReelSets.At( 2 ).SetIsVisible( true );
			this.pListReelSets.At( 2 ).SetIsActive( true );

			// Runs while bOpenShojiDoors still holds the free spin layout, so the doors opened
			// during free spins get their sprite and lock reset before the saved base layout is
			// put back.
			ResetDoorsAnim();
			ResetLockedDoors();
			ResetLockInfoText();

			iNumofLockedDoors = 0;
		}

		/// <summary>
		/// Draws a new free spin door layout and gives it to main set 1.
		/// </summary>
		private void ResetOpenDoorsForFreeSpin()
		{
			bOpenShojiDoors = ( mathModel as ShojiMathModel ).GetShojiReels( m_bDoingFreeSpins );
			( pListReelSets.At( 1 ) as ShojiReelSet ).SetDoors( bOpenShojiDoors );
		}

		/// <summary>
		/// Hides all four lock overlays.
		/// </summary>
		private void ResetLockInfoText()
		{
			for ( int i = 0; i < 4; i ++ )
				this.pSprites_LockInfoText[ i ].SetFadeLevel( 0f );
		}

		private void ResetLockedDoors()
		{
			for ( int i = 0; i < 5; i++ )
				this.bLockedReels[ i ] = false;
		}

		/// <summary>
		/// Undoes the free spin lock visuals: a door that was open gets its sprite shown again and
		/// its lock hidden. The base-game layout is then restored, and doors that were open before
		/// free spins snap to the open position with pending moves cleared. Other doors keep their
		/// current position.
		/// </summary>
		private void ResetDoorsAnim()
		{
			for ( int i = 0; i < 5; i ++ )
			{
				if ( bOpenShojiDoors[ i ] )
				{
					pSprites_Doors[ i ].SetFadeLevel( 1f );
					pSprites_aeLock[ i ].SetFadeLevel( 0f );
				}

				bOpenShojiDoors[ i ] = bDoorWasOpenBeforeFS[ i ];

				if ( bDoorWasOpenBeforeFS[ i ] )
				{
					pSprites_Doors[ i ].ClearActionsQueue();
					pSprites_Doors[ i ].SetMidPosition( pPoints_OpenDoorCoords[ i ] );
				}
			}
		}
		#endregion

		public override void InitBonus()
		{
			base.InitBonus();

			// Id 0 starts the wild transfer. Id 1 shows the guarantee logo only if the free spin
			// win is still below ten times the total bet, and otherwise finishes at once.
			if ( GetCurrentBonusID() == 0 )
			{
				this.PlayWildTransfer();
			}
			else if ( GetCurrentBonusID() == 1 )
			{
				if ( m_i64FreeSpinWinAmount < ( 10 * GetTotalBetAmount( false ) ) )
					this.InitBonusGuarantee();
				else
					CheckPayoutStatus();
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			// The overlay layer is updated during bonuses so doors and particles keep animating
			// while the bonus runs.
			this.UpdateGameOverlayLayer();

			if ( GetCurrentBonusID() == 0 )
				this.UpdateWildTransfer();
		}

		/// <summary>
		/// Shows the free spin screen and counts the awarded spins up into the tally text. The
		/// count-up lasts 150 ms per spin, with one tick sound per spin. Example: 10 spins take
		/// 1500 ms with a tick every 150 ms, and the timer then runs another 500 ms. In insta spins
		/// nothing is queued, and UpdateFSTransIn ends at once.
		/// </summary>
		protected override void InitFSTransIn()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			int numberOfFreeSpinsAwarded = this.GetNumberOfFreeSpinsAwarded();

			if ( this.bInstaSpinsEnabled == false )
			{
				ResetBonusSymbols();

				this.pSprite_FreeSpinBonus.QueueFade( currentTime, 0, 1, 0 );
				this.pSprite_TallyText.QueueChangeText( currentTime, "0" );
				this.pSprite_TallyText.SetMidPosition( this.cl_Shoji.GetMidPoint( 31 ) );
				this.pSprite_TallyText.QueueFade( currentTime, 0, 1, 0 );

				// The duration comes from the math model's initial spins for this bonus count, the
				// same value as numberOfFreeSpinsAwarded.
				float duration = this.GetFreeSpinCountupDuration( iNumBonusSymbolsLanded );

				this.pAccum_FSAwarded.Reset();

				this.pAccum_FSAwarded.Add( numberOfFreeSpinsAwarded, duration, currentTime );

				float t = currentTime;
				float dur = duration / numberOfFreeSpinsAwarded;

				for ( int i = 0; i < numberOfFreeSpinsAwarded; i ++ )
				{
					t += dur;
					this.pSprite_Sounds.QueuePlaySound( t, this.assetMap_HydraBase.pSample_menuup );
				}

				currentTime += duration;
				this.pSprite_FSTransInTimer.QueueDummyAction( currentTime, 500f );
			}
		}

		/// <summary>
		/// Stops free spin music and payline cycling, plays the outro sounds, then shows the tally
		/// screen with the total win for 3000 ms. In insta spins only the sounds are queued, and
		/// pSprite_Timer has nothing pending.
		/// </summary>
		protected override void InitFSTransOut()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			// The displayed total includes iFreeSpinWinOffset on top of the free spin win.
			long iAmount = m_i64FreeSpinWinAmount + iFreeSpinWinOffset;

			// The money format changes once bet per line reaches 100.
			string tallyText = HydraUtil.GetMoneyStringFromPennies( iAmount, true, ( m_iBetPerLine >= 100L ), true, 1 );

			pSlotCelebrationManager.StopFreeSpinMusic( 0 );
			EndPaylineCycling();

			this.pSprite_Sounds.QueuePlaySound( currentTime, this.assetMap_Shoji.pSample_BonusOutro, false );
			this.pSprite_Sounds.QueuePlaySound( currentTime, this.assetMap_Shoji.pSample_CymbalLong, false );

			if ( this.bInstaSpinsEnabled == false )
			{
				this.pSprite_FreeSpinTransOut.QueueFade( currentTime, 0, 1, 0 );
				this.pSprite_TallyText.QueueChangeText( currentTime, tallyText );
				this.pSprite_TallyText.SetMidPosition( this.cl_Shoji.GetMidPoint( 32 ) );
				this.pSprite_TallyText.QueueFade( currentTime, 0, 1, 0 );

				this.pSprite_Timer.QueueDummyAction( currentTime, 3000f );
			}
		}

		/// <summary>
		/// Shows the retrigger screen with the newly awarded spin count for 3000 ms, unless insta
		/// spins are on.
		/// </summary>
		protected override void InitFSRetrigger()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();

			base.InitFSRetrigger();

			if ( this.bInstaSpinsEnabled == false )
			{
				this.pSprite_RetriggerScreen.QueueFade( currentTime, 0, 1, 0 );
				this.pSprite_TallyText.QueueChangeText( currentTime, this.GetNumberOfFreeSpinsAwarded().ToString() );
				this.pSprite_TallyText.SetMidPosition( this.cl_Shoji.GetMidPoint( 31 ) );
				this.pSprite_TallyText.QueueFade( currentTime, 0, 1, 0 );

				this.pSprite_RetiggerTimer.QueueDummyAction( currentTime, 3000f );
			}
		}

		/// <summary>
		/// Fades the guarantee logo in and back out after 2000 ms, then finishes the bonus
		/// immediately; the fades run on after it ends.
		/// </summary>
		private void InitBonusGuarantee()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			float delay = 2000f;

			pSprite_BonusGuaranteeLogo.QueueFade( currentTime, 0f, 1f, 0f );
			currentTime += delay;
			pSprite_BonusGuaranteeLogo.QueueFade( currentTime, 1f, 0f, 0f );

			CheckPayoutStatus();
		}

		/// <summary>
		/// Polled each frame. It finishes once the intro timer is done and the mouse button is up,
		/// or at once in insta spins. On finishing, it clears pending tick sounds, fades the
		/// screen, locks the open doors, starts free spin music and ends the bonus.
		/// </summary>
		protected override void UpdateFSTransIn()
		{
			float duration = 500;
			float time = PhantomUtil.PhantomGetTimeMS();

			// The accumulator advances its count-up every frame until the intro is dismissed.
			this.pAccum_FSAwarded.Update( (SlotMachineDenominations)this.m_eCurrentDenomination, false, 0 );

			if ( ( this.pSprite_FSTransInTimer.ActionsComplete() && PhantomUtil.IsMouseButtonUp() ) || bInstaSpinsEnabled )
			{
				this.pSprite_Sounds.ClearActionsQueue();

				if ( ! bInstaSpinsEnabled )
				{
					this.pSprite_FreeSpinBonus.QueueFade( time, 1f, 0f, 0f );
					this.pSprite_TallyText.QueueFade( time, 1f, 0f, 0f );

					this.assetMap_Shoji.pSample_Intro.SetFadeOut( duration );
					this.assetMap_Shoji.pSample_StartButton.SetVolume( 25f );
					this.assetMap_Shoji.pSample_StartButton.Play();
					this.assetMap_Shoji.pSample_CymbalLong.Play();

					time += duration;
				}

				// Doors open in the first free spin are locked here, before the first spin starts.
				this.PlayLockAnimation();
				time += duration;

				pSlotCelebrationManager.StartFreeSpinMusic();

				CheckPayoutStatus();
			}
		}

		protected override void UpdateFSTransOut()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();

			// After the 3000 ms tally, the screen fades out, unlocked doors close, and the bonus
			// ends.
			if ( this.pSprite_Timer.ActionsComplete() )
			{
				if ( bInstaSpinsEnabled == false )
				{
					this.pSprite_FreeSpinTransOut.QueueFade( currentTime, 1f, 0f, 0f );
					this.pSprite_TallyText.QueueFade( currentTime, 1f, 0f, 0f );

					this.assetMap_Shoji.pSample_ShojiLoop.SetFadeOut( 500 );
				}

				this.PlayCloseDoors();

				this.CheckPayoutStatus();
			}
		}

		protected override void UpdateFSRetrigger()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();

			// After the retrigger timer, newly opened doors are locked, but only when insta spins
			// are off.
			if ( this.pSprite_RetiggerTimer.ActionsComplete() )
			{
				if ( this.bInstaSpinsEnabled == false )
				{
					this.pSprite_RetriggerScreen.QueueFade( currentTime, 1f, 0f, 0f );
					this.pSprite_TallyText.QueueFade( currentTime, 1f, 0f, 0f );

					this.PlayLockAnimation();
				}

				this.CheckPayoutStatus();
			}
		}

		public override void UpdateFreeSpinsTriggeredState()
		{
			base.UpdateFreeSpinsTriggeredState();

			// The math model switches its reel probabilities for free spins, and the door layout
			// is redrawn for set 1.
			this.mathModel.ResetReelProbs( true );

			this.ResetOpenDoorsForFreeSpin();
		}

		#region Wild Transfer
		/// <summary>
		/// Starts a particle and sound for each flagged reel, plus a 550 ms door delay and a 2500
		/// ms main timer. The timers are queued once per flagged reel at the same start time. The
		/// stage is set to 2 even in insta spins, where the empty timers let UpdateWildTransfer
		/// proceed at once.
		/// </summary>
		private void PlayWildTransfer()
		{
			int i = 0;
			float currentTime = PhantomUtil.PhantomGetTimeMS();

			for ( i = 0; i < 5; i ++ )
			{
				if ( bWildsTranferOnReel[ i ] && ! bInstaSpinsEnabled )
				{
					pSprites_WildTransfer[ i ].QueueStartAnimation( currentTime );
					this.assetMap_Shoji.pSample_WildTransfer.Play();
					this.pSprite_DoorWTClosed.QueueDummyAction( currentTime, 550f );
					this.pSprite_Timer.QueueDummyAction( currentTime, 2500f );
				}
			}

			this.iSubGameState = 2;
		}

		/// <summary>
		/// Stage 2: after the door delay, rows 1 to 3 of main reel j + 1 are converted for each
		/// flagged top reel j. Non-bonus symbols become wild symbol 0, while bonus symbols stay but
		/// also act as wild. Stage 3: after the main timer, the particles stop and the bonus ends.
		/// </summary>
		private void UpdateWildTransfer()
		{
			int i, j, k;
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			HydraSymbol symbol;
			// The target main set follows the mode: set 1 in free spins, set 0 otherwise.
			HydraReelSet set = m_bDoingFreeSpins ? pListReelSets.At( 1 ) : pListReelSets.At( 0 );

			if ( this.iSubGameState == 2 )
			{
				if ( this.pSprite_DoorWTClosed.ActionsComplete() )
				{
					for ( j = 0; j < 5; j ++ )
					{
						if ( bWildsTranferOnReel[ j ] )
						{
							for ( k = 1; k < 4; k ++ )
							{
								symbol = set.GetHydraSymbolImage( j + 1, k );

								if ( symbol.GetIndex() != 11 )
									set.SetSymbolType( j + 1, k, 0 );
								else
									symbol.SetWildBehavior( true, true );
							}
						}
					}

					this.iSubGameState = 3;
				}
			}
			else if ( ( this.pSprite_Timer.ActionsComplete() ) && ( this.iSubGameState == 3 ) )
			{
				for ( i = 0; i < 5; i ++ )
				{
					this.pSprites_WildTransfer[ i ].QueueStopAnimation( currentTime );
				}

				this.CheckPayoutStatus();
			}
		}
		#endregion

		/// <summary>
		/// Tells the math model to lock the current doors, then marks each open, unlocked reel as
		/// locked. Outside insta spins, it fades the lock animation in, hides the door sprite and
		/// plays the lock sound 300 ms later. The lock overlay is recomputed for each newly locked
		/// door. A 1000 ms lock timer is always queued.
		/// </summary>
		private void PlayLockAnimation()
		{
			int i;
			bool bDoSample = false;
			float currentTime = PhantomUtil.PhantomGetTimeMS();

            ( mathModel as ShojiMathModel ).SetLockedShoji();

			for ( i = 0; i < 5; i ++ )
			{
				if ( bOpenShojiDoors[ i ] && ! bLockedReels[ i ] )
				{
					bLockedReels[ i ] = true;

					if ( ! bInstaSpinsEnabled )
					{
						pSprites_aeLock[ i ].QueueFade( currentTime, 0f, 1f, 0f );
						pSprites_aeLock[ i ].QueueStartAnimation( currentTime );

						pSprites_Doors[ i ].SetFadeLevel( 0f );

						bDoSample = true;
					}

					GetLockInfoTextIndex();
				}
			}

			if ( bDoSample )
				pSprite_Sounds.QueuePlaySound( currentTime + 300, this.assetMap_Shoji.pSample_LockedReel, false );

			pSprite_LockTimer.QueueDummyAction( currentTime, 1000f );
		}

		/// <summary>
		/// Counts open doors, not locked reels, and shows one overlay for the count: 1 shows
		/// overlay 0, 3 shows overlay 2, and 0, 4 or 5 show overlay 3. For a count of 2, all
		/// overlays are hidden, and the other cases change only their own overlay.
		/// </summary>
		private void GetLockInfoTextIndex()
		{
			this.iNumofLockedDoors = 0;

			for ( int j = 0; j < 5; j++ )
			{
				if ( this.bOpenShojiDoors[ j ] )
					this.iNumofLockedDoors++;
			}

			switch ( this.iNumofLockedDoors )
			{
				case 2:
					this.SetFadeOutOfAllOtherLockInfoText();
					break;
				case 1:
					this.pSprites_LockInfoText[ 0 ].SetFadeLevel( 1f );
					break;
				case 3:
					this.pSprites_LockInfoText[ 2 ].SetFadeLevel( 1f );
					break;
				default:
					this.pSprites_LockInfoText[ 3 ].SetFadeLevel( 1f );
					break;
			}
		}

		/// <summary>
		/// Hides all four lock overlays.
		/// </summary>
		protected void SetFadeOutOfAllOtherLockInfoText()
		{
			for ( int i = 0; i < 4; i ++ )
				this.pSprites_LockInfoText[ i ].SetFadeLevel( 0f );
		}

		#region Transitions
		/// <summary>
		/// Leaving free spins uses no fade and no mode-transition time.
		/// </summary>
		protected override float GetTransitionOutOfFreeSpinsFadeDuration()
		{
		    return 0.0f;
		}

		/// <summary>
		/// Reel frame scaling is tied to spin end and spin start. Both handlers are empty, so no
		/// global scale animation runs.
		/// </summary>
		protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaledown()
		{
			return SlotEventTypes.SPIN_ENDED;
		}

		protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaleup()
		{
			return SlotEventTypes.SPIN_STARTED;
		}

		protected override void HandleBeginGlobalScaledown( SlotEvent se )
		{
		}

		protected override void HandleBeginGlobalScaleup( SlotEvent se )
		{
		}
		#endregion

		#region Update / Render Methods
		/// <summary>
		/// Advances the per-frame sprites. The timer sprites are updated here too, and the bonus
		/// update methods poll them through ActionsComplete.
		/// </summary>
		protected override void UpdateSprites()
		{
			base.UpdateSprites();
			int i;

			for ( i = 0; i < 5; i ++ )
			{
				pSprites_aeLock[ i ].Update();
				this.pSprites_WildTransfer[ i ].Update();
			}

			for ( i = 0; i < 4; i ++ )
				this.pSprites_LockInfoText[ i ].Update();

			this.pSprite_FreeSpinBonus.Update();
			this.pSprite_TallyText.Update();
			this.pSprite_BlackBox.Update();
			this.pSprite_FreeSpinTransOut.Update();
			this.pSprite_RetriggerScreen.Update();
			this.pSprite_LanternFlicker.Update();
			this.pSprite_BonusGuaranteeLogo.Update();
			this.pSprite_Sounds.Update();
			this.pSprite_FSTransInTimer.Update();
			this.pSprite_RetiggerTimer.Update();
			this.pSprite_Timer.Update();
			this.pSprite_LockTimer.Update();
			this.pSprite_DoorWTClosed.Update();
		}
		#endregion

		#region Cheat Window
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			GenerateFreeSpinsCheat();
		}

		/// <summary>
		/// Builds a cheat for main set 0 that lands the bonus symbol on a random number of reels.
		/// Range gives 3 to 7 (Unity's integer Range excludes the maximum). With six reels, a goal
		/// of 7 marks every reel. Only set 0's stops are chosen; entries for the other sets stay at
		/// their default of 0.
		/// </summary>
		private void GenerateFreeSpinsCheat()
		{
			int[][][] symbols;
			int i, j, k, value;
			int goalCount = UnityEngine.Random.Range( 3, 8 );
			PhantomArrayList< bool > positionIsBonus = new PhantomArrayList<bool>();

			symbols = new int[pListReelSets.Size()][][];

			for (i=0;i<pListReelSets.Size();i++)
			{
				symbols[i] = new int[pListReelSets.At(i).GetNumberOfReels()][];

				for (j=0;j<pListReelSets.At(i).GetNumberOfReels();j++)
				{
					symbols[i][j] = new int[1];
				}
			}

			//need to choose x random positions for bonus trigger
			for ( j = 0; j < symbols[ 0 ].Length; j ++ )
			{
				// The first goalCount positions are marked as bonus before shuffling.
				if ( j < goalCount )
					positionIsBonus.Add( true );
				else
					positionIsBonus.Add( false );
			}

			// The list is shuffled repeatedly so the marked positions end up on random reels.
			for ( j = 45; j < 198; j ++ )
				positionIsBonus.Shuffle();

			for ( k = 0; k < symbols[ 0 ].Length; k ++ )
			{
				HydraSlotReel reel = pListReelSets.At( 0 ).GetReel( k );

				// Marked reels get a stop that lands symbol 11; the rest get any random stop.
				if ( positionIsBonus.At( k ) )
					value = reel.GetRandomReelStopForDesiredLandingSymbol( 11 );
				else
					value = reel.GetRandomReelStop();

				symbols[ 0 ][ k ][ 0 ] = value;
			}

			pCheatWindow.ActivateFreeSpinCheat( symbols );
		}
		#endregion

		#region Sprites
		/// <summary>
		/// Creates every sprite from the asset map and the coords built in InitCoords, so it must
		/// run after InitCoords. The bottom compositions and lock animations are cloned so each
		/// sprite animates its own copy. Screens and overlays start fully faded out, and doors
		/// start at their closed coords.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			this.pSprite_Scaling = new PhantomSprite();
			this.pSprite_Sounds = new PhantomSprite();
			this.pSprite_Timer = new PhantomSprite();
			this.pSprite_LockTimer = new PhantomSprite();
			this.pSprite_RetiggerTimer = new PhantomSprite();
			this.pSprite_FSTransInTimer = new PhantomSprite();
			this.pSprite_DoorWTClosed = new PhantomSprite();

            this.pSprite_aeCompWildBottom = new PhantomSprite();
            this.pSprite_aeCompWildBottom.CreateFromAnimatingTileMap( this.assetMap_Shoji.aeComp_WildBottomSymbol.Clone() );
            this.pSprite_aeCompWildBottom.SetMidPositionXY( 0.75f, 0.50f );

            this.pSprite_aeBonusBottom = new PhantomSprite();
            this.pSprite_aeBonusBottom.CreateFromAnimatingTileMap( this.assetMap_Shoji.aeComp_BonusBottomSymbol.Clone() );
            this.pSprite_aeBonusBottom.SetMidPositionXY( 0.75f, 0.50f );

			this.pSprite_TallyText = new PhantomSprite();
			// Created empty and hidden; InitFSTransIn, InitFSTransOut and InitFSRetrigger set its
			// text and position.
			this.pSprite_TallyText.CreateFromText( string.Empty, this.assetMap_Shoji.pFont_Tally, false );
			this.pSprite_TallyText.SetFadeLevel( 0.0f );

			this.pSprite_FreeSpinBonus = new PhantomSprite();
			this.pSprite_FreeSpinBonus.CreateFromPhantomTexture( this.assetMap_Shoji.pTexture_BonusScreen );
			this.pSprite_FreeSpinBonus.SetMidPosition( cl_Shoji.GetMidPoint( 14 ) );
			this.pSprite_FreeSpinBonus.SetFadeLevel( 0f );

			this.pSprite_FreeSpinTransOut = new PhantomSprite();
			this.pSprite_FreeSpinTransOut.CreateFromPhantomTexture( this.assetMap_Shoji.pTexture_TallyScreen );
			this.pSprite_FreeSpinTransOut.SetMidPosition( cl_Shoji.GetMidPoint( 14 ) );
			this.pSprite_FreeSpinTransOut.SetFadeLevel( 0f );

			this.pSprite_RetriggerScreen = new PhantomSprite();
			this.pSprite_RetriggerScreen.CreateFromPhantomTexture( this.assetMap_Shoji.pTexture_RetriggerScreen );
			this.pSprite_RetriggerScreen.SetMidPosition( cl_Shoji.GetMidPoint( 14 ) );
			this.pSprite_RetriggerScreen.SetFadeLevel( 0f );

			this.pSprite_LanternFlicker = new PhantomSprite();
			this.pSprite_LanternFlicker.CreateFromParticleSystem( this.assetMap_Shoji.pParticle_LanternFlicker );
			this.pSprite_LanternFlicker.SetMidPositionXY( 0.5f, 0.5f );

			this.pSprite_BonusGuaranteeLogo = new PhantomSprite();
			this.pSprite_BonusGuaranteeLogo.CreateFromPhantomTexture( this.assetMap_Shoji.pTexture_BonusGuaranteeLogo );
			this.pSprite_BonusGuaranteeLogo.SetMidPosition( cl_Shoji.GetMidPoint( 64 ) );
			this.pSprite_BonusGuaranteeLogo.SetFadeLevel( 0f );

			this.pSprites_aeLock = new PhantomSprite[ 5 ];
			this.pSprites_Doors = new PhantomSprite[ 5 ];
			this.pSprites_WildTransfer = new PhantomSprite[ 5 ];

			for ( int i = 0; i < 5; i ++ )
			{
				this.pSprites_aeLock[ i ] = new PhantomSprite();
				this.pSprites_aeLock[ i ].CreateFromAnimatingTileMap( this.assetMap_Shoji.aeComp_Lock.Clone() );
				this.pSprites_aeLock[ i ].SetMidPosition( this.pPoints_LockedDoorCoords[ i ] );
				this.pSprites_aeLock[ i ].SetFadeLevel( 0f );

				this.pSprites_Doors[ i ] = new PhantomSprite();
				this.pSprites_Doors[ i ].CreateFromPhantomTexture( this.assetMap_Shoji.pTexture_ScreenDoor );
				this.pSprites_Doors[ i ].SetMidPosition( this.pPoints_ClosedDoorCoords[ i ] );

				this.pSprites_WildTransfer[ i ] = new PhantomSprite();
				this.pSprites_WildTransfer[ i ].CreateFromParticleSystem( this.assetMap_Shoji.pParticles_WildTrasfer[ i ] );
				this.pSprites_WildTransfer[ i ].SetMidPosition( this.pPoints_WildTransferCoords[ i ] );
			}

			this.pSprites_LockInfoText = new PhantomSprite[ 4 ];

			for ( int i = 0; i < 4; i ++ )
			{
				this.pSprites_LockInfoText[ i ] = new PhantomSprite();
			}

			this.pSprites_LockInfoText[ 0 ].CreateFromPhantomTexture( this.assetMap_Shoji.pTexture_DoorLockOneInfo );
			this.pSprites_LockInfoText[ 1 ].CreateFromPhantomTexture( this.assetMap_Shoji.pTexture_DoorLockTwoInfo );
			this.pSprites_LockInfoText[ 2 ].CreateFromPhantomTexture( this.assetMap_Shoji.pTexture_DoorLockThreeInfo );
			this.pSprites_LockInfoText[ 3 ].CreateFromPhantomTexture( this.assetMap_Shoji.pTexture_DoorLockFourInfo );

			for ( int i = 0; i < 4; i ++ )
			{
				this.pSprites_LockInfoText[ i ].SetMidPosition( cl_Shoji.GetMidPoint( 15 ) );
				this.pSprites_LockInfoText[ i ].SetFadeLevel( 0f );
			}

			// The reel plate sprite is stretched by 6 on its x scale.
			spriteReelPlate.SetXScale( 6 );
		}
		#endregion

		#region Samples
		public override void InitPhantomSamples()
		{
			base.InitPhantomSamples();

			// Ordered so index n plays for the (n + 1)th bonus symbol landed.
			this.pSamples_BonusTrigs = new PhantomSample [] {
				this.pAssetMap_Blade.pSample_BTriggerNewBB3EQ1,
				this.pAssetMap_Blade.pSample_BTriggerNewBB3EQ2,
				this.pAssetMap_Blade.pSample_BTriggerNewBB3EQ3,
				this.pAssetMap_Blade.pSample_BTriggerNewBB3EQ4,
				this.pAssetMap_Blade.pSample_BTriggerNewBB3EQ5,
				this.pAssetMap_Blade.pSample_BTriggerNewBB3EQ6 };
		}
		#endregion

		#region Paytables
		/// <summary>
		/// Builds five help pages on the same background, then places each element by page index 0
		/// to 4, with every rect taken from the coordinate loader.
		/// </summary>
		private void InitPaychartsMedia( HydraPaychart paychart )
		{
			int i;

			//This sets the Help Page.
			for ( i = 0; i < 5; i++ )
			{
				paychart.AddPaychartPage( assetMap_Shoji.pTexture_HelpScreenBG );
				paychart.SetPayglassDrawRect( cl_Shoji.GetRect( 33 ) );
			}

			//This is the Page 1
			paychart.AddElementTexture( assetMap_Shoji.pTexture_PayTable, cl_Shoji.GetRect( 34 ), 0, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpPageText[ 0 ], cl_Shoji.GetRect( 35 ), 0, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpSymbols[ 0 ], cl_Shoji.GetRect( 36 ), 0, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpSymbols[ 1 ], cl_Shoji.GetRect( 37 ), 0, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpSymbols[ 2 ], cl_Shoji.GetRect( 38 ), 0, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpSymbols[ 3 ], cl_Shoji.GetRect( 39 ), 0, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpPageText[ 1 ], cl_Shoji.GetRect( 40 ), 0, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpPageText[ 2 ], cl_Shoji.GetRect( 41 ), 0, false, 2 );

			/// This is Page 2
			paychart.AddElementTexture( assetMap_Shoji.pTexture_PayTable, cl_Shoji.GetRect( 34 ), 1, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpPageText[ 0 ], cl_Shoji.GetRect( 35 ), 1, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpSymbols[ 4 ], cl_Shoji.GetRect( 42 ), 1, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpSymbols[ 5 ], cl_Shoji.GetRect( 43 ), 1, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpSymbols[ 6 ], cl_Shoji.GetRect( 44 ), 1, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpPageText[ 1 ], cl_Shoji.GetRect( 40 ), 1, false, 2 );

			//This is Page 3
			paychart.AddElementTexture( assetMap_Shoji.pTexture_ShojiScreen, cl_Shoji.GetRect( 45 ), 2, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpPageText[ 3 ], cl_Shoji.GetRect( 46 ), 2, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpPageText[ 4 ], cl_Shoji.GetRect( 47 ), 2, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpPageText[ 5 ], cl_Shoji.GetRect( 48 ), 2, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpPageText[ 6 ], cl_Shoji.GetRect( 49 ), 2, false, 2 );

			//This is Page 4
			paychart.AddElementTexture( assetMap_Shoji.pTexture_FreeSpinBonus, cl_Shoji.GetRect( 50 ), 3, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpPageText[ 7 ], cl_Shoji.GetRect( 51 ), 3, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpPageText[ 8 ], cl_Shoji.GetRect( 52 ), 3, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpPageText[ 9 ], cl_Shoji.GetRect( 53 ), 3, false, 2 );

			//This is page 5
			paychart.AddElementTexture( assetMap_Shoji.pTexture_AnyWay, cl_Shoji.GetRect( 54 ), 4, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTexture_Grid, cl_Shoji.GetRect( 55 ), 4, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpPageText[ 10 ], cl_Shoji.GetRect( 56 ), 4, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTextures_HelpPageText[ 11 ], cl_Shoji.GetRect( 58 ), 4, false, 2 );
			paychart.AddElementTexture( assetMap_Shoji.pTexture_BonusGuarantee, cl_Shoji.GetRect( 57 ), 4, false, 2 );
		}

		#region Paytable Button Delegates

		/// <summary>
		/// Paychart navigation only plays a click sound here.
		/// </summary>
		public override void HandleNextPaychart( SlotEvent e )
		{
			this.assetMap_HydraBase.pSample_Click.Play();
		}

		public override void HandlePreviousPaychart( SlotEvent e )
		{
			this.assetMap_HydraBase.pSample_Click.Play();
		}
		public override void HandleReturnToGamePaychart( SlotEvent e )
		{
			this.assetMap_HydraBase.pSample_Click.Play();
		}
		#endregion
		#endregion

		#region Rendering methods
		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
		}

		/// <summary>
		/// The lantern and lock overlays are drawn before the symbols, so symbols appear on top of
		/// them.
		/// </summary>
		public override void RenderPreSymbolLayer()
		{
			base.RenderPreSymbolLayer();
			this.pSprite_LanternFlicker.Draw();

			for ( int i = 0; i < 4; i ++ )
				this.pSprites_LockInfoText[ i ].Draw();
		}

		/// <summary>
		/// Doors are drawn first, each clipped to its own rect, then the shadows, then the base
		/// payline layer. This order keeps payline graphics above the doors.
		/// </summary>
		public override void RenderPaylineLayer()
		{
			int i;

			for ( i = 0; i < 5; i ++ )
			{
				DrawUtils.SetClipRect( pRects_DoorClipRects[ i ] );
				this.pSprites_Doors[ i ].Draw();
				DrawUtils.UnSetClipRect();
			}

			DrawShadowSymbols();

			base.RenderPaylineLayer();
		}

		/// <summary>
		/// Draw order sets layering: locks and particles, then the black box, the bonus screens and
		/// logo, and the tally text last so it sits on top.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			for ( int i = 0; i < 5; i ++ )
			{
				pSprites_aeLock[ i ].Draw();
				this.pSprites_WildTransfer[ i ].Draw();
			}

			this.pSprite_BlackBox.Draw();
			this.pSprite_FreeSpinBonus.Draw();
			this.pSprite_FreeSpinTransOut.Draw();
			this.pSprite_RetriggerScreen.Draw();
			this.pSprite_BonusGuaranteeLogo.Draw();
			this.pSprite_TallyText.Draw();
		}

		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
		}

		/// <summary>
		/// Draws the top set's shadow sprites over each door, clipped to the part of the door rect
		/// still covered by the door. The left edge follows the door's current centre. Example:
		/// clip x 0.2 and width 0.1 with the door centre at 0.25 gives width 0.1; moving the centre
		/// to 0.3 gives left 0.25 and width 0.05.
		/// </summary>
		private void DrawShadowSymbols()
		{
			int i, j;
			ShojiTopReelSet set = m_bDoingFreeSpins ? ( pListReelSets.At( 3 ) as ShojiTopReelSet ) : ( pListReelSets.At( 2 ) as ShojiTopReelSet );
			PhantomSprite theSprite;
			PhantomRect theClipRect, newClipRect;
			float width = 0f;
			float right = 0f;
			float top = 0f;
			float left = 0f;

			for ( i = 0; i < 5; i ++ )
			{
				theClipRect = this.pRects_DoorClipRects[ i ];

				right = theClipRect.x + theClipRect.w;
				left = this.pSprites_Doors[ i ].GetMidPosition().x - theClipRect.w / 2f;
				// The vertical span comes from the top reel's clip rect for the current mode.
				top = GetClipRectForReelOnSet( m_bDoingFreeSpins ? 3 : 2, i ).y;

				width = right - left;

				newClipRect = new PhantomRect( left, top, width, GetClipRectForReelOnSet( ( m_bDoingFreeSpins ? 3 : 2 ), i ).h );

				DrawUtils.SetClipRect( newClipRect );

				// Rows 0 to 3 are drawn from the spinning strip, so shadows move while the reel
				// spins.
				for ( j = 0; j < 4; j ++ )
				{
					theSprite = ( ( ShojiSymbol )( set.GetHydraSymbolImageWhileSpinning( i, j ) ) ).GetShadowSprite();

					theSprite.Draw();
				}

				DrawUtils.UnSetClipRect();
			}
		}

		/// <summary>
		/// Updates door sprites, the bottom compositions and the wild transfer particles. It is
		/// called every bonus frame through UpdateBonus.
		/// </summary>
		public override void UpdateGameOverlayLayer()
		{
			base.UpdateGameOverlayLayer();

			int i = 0;

			for ( i = 0; i < 5; i ++ )
			{
				this.pSprites_Doors[ i ].Update();
			}

            this.pSprite_aeCompWildBottom.Update();
            this.pSprite_aeBonusBottom.Update();

            for ( i = 0; i < 5; i ++ )
            {
                this.pSprites_WildTransfer[ i ].Update();
            }
		}
		#endregion

		#region Background Animation
		private float PlayWildBGAnim( float fTime )
		{
	        return fTime;
		}
		#endregion

		#region Music / Sounds
		/// <summary>
		/// Base game only: plays the next track from the selector and fades the intro out over 500
		/// ms.
		/// </summary>
		public override void StartStoryboardMusic( float fFadeInTime )
		{
			if ( !m_bDoingFreeSpins )
			{
				iCurrentNorvaTixTrack = pStoryboardMusicSelector.GetNextIndex();
				assetMap_Shoji.pSamples_NorvaTix[ iCurrentNorvaTixTrack ].Play();

				FadeOutIntro( 500.0f );
			}
		}

		/// <summary>
		/// Fades the current track only if it exists and is playing.
		/// </summary>
		public override void StopStoryboardMusic( float fFadeOutTime )
		{
			if ( assetMap_Shoji.pSamples_NorvaTix[ iCurrentNorvaTixTrack ] != null && assetMap_Shoji.pSamples_NorvaTix[ iCurrentNorvaTixTrack ].IsPlaying( 0 ) )
			{
				// Fade out the current storyboard track.
				assetMap_Shoji.pSamples_NorvaTix[ iCurrentNorvaTixTrack ].SetFadeOut( fFadeOutTime, -1, 8 );
			}
		}
		#endregion

		/// <summary>
		/// Top sets map reels 0 to 4 to loader rects 7 to 11, and main sets map reels 0 to 5 to
		/// rects 1 to 6. Any other reel index gets an empty rect.
		/// </summary>
		private PhantomRect GetClipRectForReelOnSet( int iSetID, int iReelID )
		{
			if ( iSetID == 2 || iSetID == 3 )
			{
				switch ( iReelID )
				{
					case 0:
						return assetMap_Shoji.cl_Shoji.GetRect( 7 );
					case 1:
						return assetMap_Shoji.cl_Shoji.GetRect( 8 );
					case 2:
						return assetMap_Shoji.cl_Shoji.GetRect( 9 );
					case 3:
						return assetMap_Shoji.cl_Shoji.GetRect( 10 );
					case 4:
						return assetMap_Shoji.cl_Shoji.GetRect( 11 );
				}
			}
			else
			{
				switch ( iReelID )
				{
					case 0:
						return assetMap_Shoji.cl_Shoji.GetRect( 1 );
					case 1:
						return assetMap_Shoji.cl_Shoji.GetRect( 2 );
					case 2:
						return assetMap_Shoji.cl_Shoji.GetRect( 3 );
					case 3:
						return assetMap_Shoji.cl_Shoji.GetRect( 4 );
					case 4:
						return assetMap_Shoji.cl_Shoji.GetRect( 5 );
					case 5:
						return assetMap_Shoji.cl_Shoji.GetRect( 6 );
				}
			}

			return new PhantomRect( 0, 0, 0, 0 );
		}

		///// Return the name of this slot
		public override string GetSlotName()
		{
			return "Shoji";
		}

		/// <summary>
		/// 150 ms per initial free spin; for example, 8 spins give a 1200 ms count-up.
		/// </summary>
		private float GetFreeSpinCountupDuration( int iNumBonusSymbols )
		{
			int freeSpinAmt = this.mathModel.GetNumberOfInitialFreeSpins( iNumBonusSymbols );
			float TIME = 150f;
			return freeSpinAmt * TIME;
		}

		public override PhantomSample GetIntroMusic()
		{
			return this.assetMap_Shoji.pSample_BonusOutro;
		}

		protected override PhantomSprite GetGlobalReelframeScalingSprite()
		{
			return this.pSprite_Scaling;
		}

		protected override float GetTimeToShowTriggeredForBonus( int iBonusID )
		{
			// Bonus 93 shows its triggered state for 3000 ms, and the trans-out (94) shows none.
			switch ( iBonusID )
			{
				case 93:
					return 3000f;
				case 94:
					return 0f;
			}

			return base.GetTimeToShowTriggeredForBonus( iBonusID );
		}
		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			return 0.0f;
		}

		protected override int GetNumberOfFreeSpinsAwarded()
		{
			// Counts bonus symbols from both main and open top reels, so symbols behind open doors
			// add to the spins awarded.
			return mathModel.GetNumberOfInitialFreeSpins( iNumBonusSymbolsLanded );
		}

		protected bool GetIsDoorOpenOnReel( int iReelID )
		{
			return false;
		}

		/// <summary>
		/// Clears the saved door layout; called at start-up and before each base-game spin.
		/// </summary>
		private void SetBeforeFSOpenDoorsArray()
		{
			int i = 0;

			for ( i = 0; i < 5; i ++ )
			{
				this.bDoorWasOpenBeforeFS[ i ] = false;
			}
		}

		/// <summary>
		/// Called by the main sets for each winning line. It stops every symbol animation first,
		/// then reworks bonus symbols that were made wild by a wild transfer. If the line is a
		/// bonus win, they show the plain bottom bonus animation; otherwise they show the
		/// wild-bonus one. Marking a symbol dirty makes it rebuild with the new composition.
		/// </summary>
		public void SetBonusSymbolAnimation( WinningLineInfo thisLine )
		{
			int i, j;
			HydraSymbol symbol, winningSym;
			HydraReelSet set = pListReelSets.At( GetAppropriateReelSet() );

			StopAllSymbolAnimations();

			for ( i = 0; i < set.GetNumberOfReels(); i ++ )
			{
				// Rows run from 0 to the visible row count inclusive, covering the extra strip row
				// as well.
				for ( j = 0; j <= set.GetReel( i ).GetNumberOfVisibleRows(); j ++ )
				{
					symbol = set.GetHydraSymbolImage( i, j );
					winningSym = thisLine.GetWinningHydraSymbol();

					if ( symbol.IsBonusSymbol() == true && symbol.SymbolIsWild() == true )
					{
						if ( winningSym.IsBonusSymbol() == true )
						{
							symbol.ClearListOfAECompsAsSymbolsAnimations();
							symbol.SetAECompAsSymbolAnimation( ( this.assetMap_Shoji.aeComp_BonusBottomSymbol.Clone() as AnimatingAEComposition ) );
							symbol.SetSymbolAsDirty();
						}
						else
						{
							symbol.ClearListOfAECompsAsSymbolsAnimations();
							symbol.SetAECompAsSymbolAnimation( ( this.assetMap_Shoji.aeComp_WildBonusBottomSymbol.Clone() as AnimatingAEComposition ) );
							symbol.SetSymbolAsDirty();
						}
					}
				}
			}
		}

		/// <summary>
		/// Stops animations on every row of every reel in the active sets only; hidden sets keep
		/// theirs.
		/// </summary>
		private void StopAllSymbolAnimations()
		{
			for ( int i = 0; i < pListReelSets.Size(); i ++ )
			{
				int j, k;
				HydraReelSet set = pListReelSets.At( i );
				if ( set.GetIsActive() )
				{
					for ( j = 0; j < set.GetNumberOfReels(); j ++ )
					{
						for ( k = 0; k <= set.GetReel( j ).GetNumberOfVisibleRows(); k ++ )
						{
							HydraSymbol symbol = set.GetHydraSymbolImage( j, k );
							symbol.StopAnimation();
						}
					}
				}
			}
		}

		/// <summary>
		/// Queues the free spins as bonus id 92 with the awarded count and a payout task queue.
		/// When click-to-continue is on, a nested id 97 task is added to its queue. The bonus line
		/// is then built from the bonus symbols showing.
		/// </summary>
		protected override void AddFreeSpinsBonusToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			BonusInformation bonus = new BonusInformation();

			bonus.bHideHUDItems = false;

			bonus.bNeedsToShowPaylineInfo = true;

			bonus.bNeedToShowTriggeredText = true;

			bonus.eTaskType = BonusRoundTasks.FREE_SPINS;

			bonus.iUniqueID = 92;

			bonus.fTimeToShowTriggered = this.GetTimeToShowTriggeredForBonus( bonus.iUniqueID );

			bonus.fTimeToTransitionOutOf = this.GetTimeToTransitionOutOfForBonus( bonus.iUniqueID );

			bonus.m_bUsePayoutTaskQueue = true;

			bonus.iFreeSpinCount = this.GetNumberOfFreeSpinsAwarded();

			bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			if ( this.GameDoesClickToContinue() )
			{
				BonusInformation bonusTrigger = new BonusInformation();

				bonusTrigger.bHideHUDItems = false;

				bonusTrigger.bNeedsToShowPaylineInfo = false;

				bonusTrigger.bNeedToShowTriggeredText = false;

				bonusTrigger.eTaskType = BonusRoundTasks.BONUS;

				bonusTrigger.iUniqueID = 97;

				bonusTrigger.fTimeToShowTriggered = this.GetTimeToShowTriggeredForBonus( bonusTrigger.iUniqueID );

				bonusTrigger.fTimeToTransitionOutOf = this.GetTimeToTransitionOutOfForBonus( bonusTrigger.iUniqueID );

				bonusTrigger.m_bUsePayoutTaskQueue = false;

				bonusTrigger.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

				bonus.m_TaskQueue.Add( bonusTrigger );
			}

			SetWinningLinesForBonus( bonus, GetAppropriateReelSet() );

			AddBonusToQueue( bonus, theQueue );
		}

		/// <summary>
		/// Collects every bonus symbol in rows 1 to the visible count across the active sets. Main
		/// set symbols always count, but a top set symbol counts only behind an open door, and only
		/// if ShouldTriggerFSBonus agrees. Positions are stored by reel and row alone, so main and
		/// top symbols share coordinates. The finished line replaces the bonus's line and is shown
		/// on the main set when payline info is wanted.
		/// </summary>
		protected override void SetWinningLinesForBonus( BonusInformation pBonusInfo, int iSetIDToQuery )
		{
			PhantomArrayList<HydraSymbol> pSymbolsInPayline = new PhantomArrayList<HydraSymbol>();
			HydraSymbol pHydraSymbol = null;

			int i = iSetIDToQuery;
			int j;
			int k;
			WinningLineInfo winningLine = new WinningLineInfo();

			winningLine.winningLineType = pBonusInfo.line.winningLineType;

			for ( i = 0; i < pListReelSets.Size(); i ++ )
			{
				if ( ( pListReelSets.At( i ).GetIsActive() ) )
				{
					for ( j = 0; j < pListReelSets.At( i ).GetNumberOfReels(); j ++ )
					{
						for ( k = 1; k < pListReelSets.At( i ).GetNumberOfVisibleRowsForReel( j ) + 1; k ++  )
						{
							pHydraSymbol = pListReelSets.At( i ).GetHydraSymbolImage( j, k );

							if ( pHydraSymbol.IsBonusSymbol() == true )
							{
								if ( ( i == GetAppropriateReelSet() ) || ( bOpenShojiDoors[ j ] ) )
								{
									if ( ShouldTriggerFSBonus() )
									{
										winningLine.AddSymbolOfInterest( j, k );
										winningLine.SetWinningHydraSymbol( pHydraSymbol );
										pSymbolsInPayline.Add( pHydraSymbol );
									}
								}
							}
						}
					}
				}
			}

			winningLine.winningSymbolCount = pSymbolsInPayline.Size();

			winningLine.SetSymbolsInPayline( pSymbolsInPayline );

			winningLine.payboxColor = GetColorForBonusPaybox();

			if ( pBonusInfo.bNeedsToShowPaylineInfo )
				pListReelSets.At( GetAppropriateReelSet() ).AddWinningLine( winningLine );

			pBonusInfo.line = winningLine;
		}

		protected override void AddFreeSpinWinInfoToRelevantPaylineList( WinningLineInfo line )
		{
            // Bonus guarantee: a round triggered by fewer than 4 bonus symbols is topped up to ten
            // times the total bet. Example: a bet of 50 with a win of 200 becomes 500.
            if ( ( m_i64FreeSpinWinAmount < ( 10 * GetTotalBetAmount( false ) ) ) && ( this.iNumberOfBonusSymbolsTriggeredLastFreeSpinRound < 4 ) )
            {
                m_i64FreeSpinWinAmount = ( 10 * GetTotalBetAmount( false ) );
            }

			line.creditsWon = m_i64FreeSpinWinAmount;
			line.text = GetFreeSpinsPaidText( line.creditsWon );

			// Cleared once reported, so the guarantee check for the next round uses that round's
			// own trigger count.
			this.iNumberOfBonusSymbolsTriggeredLastFreeSpinRound = 0;
		}
	}
}
