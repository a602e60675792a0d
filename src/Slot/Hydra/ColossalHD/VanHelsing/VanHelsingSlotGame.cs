/*
 * Sets up and runs a slot game that has five normal reels of four rows next to five colossal reels
 * of twelve rows, ten reels in all. Initialisation overrides build the asset map, math model, two
 * 58-entry symbol tables, one reel set each for main and free play, sprites, paycharts and
 * infotexts. During play, each bonus step queues animations in InitBonus, and UpdateBonus polls
 * those queues (mostly the dummy timer) before calling CheckPayoutStatus. The IsDoingFreeSpins
 * flag is set when bonus step 95 finishes and cleared at step 96, and the infotexts, colossal
 * multiplier, five-times graphic and cheat stops all read it. Bonus-landing sprites are gathered
 * per spin in PlayBonusLanding, drawn clipped to their reel area, and emptied when the next spin
 * clears its overlays.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.VanHelsing
{ 
public class VanHelsingSlotGame : HydraColossalSlotGameHD
{
	/// <summary>
	/// Built and registered in InitializeAssetMaps; the sprite, sound, math, paychart and infotext
	/// setup below all read from it, so it must exist before they run.
	/// </summary>
	public VanHelsingAssetMap assetMap_VanHelsing;
	
	// how many symbols
	public HydraSymbol[] pSymbols_Main_Normal = new HydraSymbol[ 58 ];
	/// <summary>
	/// Both tables share one index layout: ids below 23 use the small symbol size and ids 23 to 57
	/// use the big size. The first loop of InitSymbolLists leaves clump ids unfilled.
	/// </summary>
	public HydraSymbol[] pSymbols_Free_Normal = new HydraSymbol[ 58 ];
	
	/// <summary>
	/// Each of these four arrays holds three sprites, picked by the landing offset 0 to 2 computed
	/// in PlayBonusLanding. The plain pair is used on normal reels and the Small pair on colossal
	/// reels.
	/// </summary>
	protected PhantomSprite[] pSprite_BonusLandingTop = new PhantomSprite[3];
	protected PhantomSprite[] pSprite_BonusLandingSmallTop = new PhantomSprite[3];
	protected PhantomSprite[] pSprite_BonusLandingBottom = new PhantomSprite[3];
	protected PhantomSprite[] pSprite_BonusLandingSmallBottom = new PhantomSprite[3];
	
	/// <summary>
	/// Filled by PlayBonusLanding, drawn under a clip rect in RenderSymbolOverlayLayer and emptied
	/// in ClearOverlaysAndSetSymbolTypes. Both lists are used without null checks, so they must be
	/// created before either of those runs.
	/// </summary>
	protected PhantomArrayList<PhantomSprite> pList_NormalBonusLandingSprites;
	protected PhantomArrayList<PhantomSprite> pList_ColossalBonusLandingSprites;
	protected PhantomSprite pSprite_Transfer;
	
	protected PhantomSprite pSprite_TransitionAnim;
	protected PhantomSprite pSprite_FiveXBonus;
	protected PhantomSprite pSprite_FS_Infotext;
	/// <summary>
	/// Becomes true when the bonus-95 dummy timer finishes in UpdateBonus and false at bonus 96. It
	/// picks the infotext, the colossal multiplier, the five-times graphic and the cheat stops.
	/// </summary>
	protected bool IsDoingFreeSpins = false;
	
	/// <summary>
	/// Sized to m_iNumberOfPaycharts, which InitPreAssetVariables sets to 6, when InitPaycharts
	/// runs.
	/// </summary>
	protected PhantomSprite[] pSprites_Paycharts;

	/// <summary>
	/// The base infotext cycles three pages and the free one shows one page. Exactly one of them is
	/// enabled at a time, swapped on entering and leaving free spins.
	/// </summary>
	protected HydraInfotext pInfoText_Base;
	protected HydraInfotext pInfoText_Free;
		
	public VanHelsingSlotGame() {}
	
	public override string GetSlotName()
	{
		return( "Van Helsing" );
	}
	
	public override PhantomSample GetIntroMusic()
	{
		return( assetMap_VanHelsing.pSample_VanHelsing_Game_Intro );
	}
	
	/// <summary>
	/// Ids 0 to 22 are normal symbols and the colossal ids start at 23, so this method, the
	/// normal-symbol count and the first colossal image index all return 23. InitSymbolLists splits
	/// sizes at the same point with i &lt; 23.
	/// </summary>
	protected override int GetColossalSymbolHeightIndex()
	{
		return( 23 );
	}
	
	protected override bool ShouldGameAnticipateFullReelWilds()
	{
		return true;
	}
	
	protected override int GetNumberOfNormalSymbols()
	{
		return( 23 );
	}
	
	protected override int GetFirstColossalSymbolImageIndex()
	{
		return( 23 );
	}
	
	protected override float GetDelayBeforeColossalReelsStop()
	{
		return( 675f );
	}
	
	protected override void PlayColossalReelLandingSample()
	{
		// The colossal landing plays the shared reel-stop sample from the base asset map, not a
		// sample from this game's own map.
		assetMap_HydraBase.pSample_reelstop.Play();
	}

	public override void Awake()
	{
		base.Awake();
		
		// Set after base.Awake so the value stays true whatever the base method assigned.
		UsePhantomSpriteMeshRenderablePixelHack = true;
	}
		
	protected override void InitializeAssetMaps()
	{
		base.InitializeAssetMaps();
			
		assetMap_VanHelsing = new VanHelsingAssetMap( atlas );
		assetMapManager.Add( assetMap_VanHelsing );
	}
	
	public override void InitPreAssetVariables()
	{
		base.InitPreAssetVariables();
		
		bTransferBorderRendersBelowSymbol = false;
		bHasRetriggered = true;
		
		bReelsNudge = false;
		// The payline count and the payline bet count are both 100, which matches the 100-line
		// colossal configuration loaded in InitPaylineConfigData.
		m_iNumberOfPaylines = 100;
		m_iPaylinesBetCount = 100L;
		m_iNumberOfPaycharts = 6;
		
		// van helsing is an oddball, meaning it has normal reels and coloss reels
		nNumberOfNormalReels = 5;
		nNumberOfColossalReels = 5;
		// Reels 0 to 4 are normal and 5 to 9 are colossal. PlayBonusLanding, the cheat arrays and
		// the bonus counts all rely on this ordering.
		nNumberOfTotalReels = nNumberOfNormalReels + nNumberOfColossalReels;
		
		nNumberOfNormalRows = 4;
		nNumberOfColossalRows = 12;
	}
	
	protected override void InitClickToContinueBonus( float fTime )
	{
		// Every element starts fading in 650 ms after fTime and takes 250 ms. The black overlay
		// only reaches 0.4, so it dims the screen behind without hiding it.
		float fDuration = 650f;
		
		pSprite_TouchToStartTop.QueueFade( fTime + fDuration, 0f, 1f, 250f );
		pSprite_TouchToStartBottom.QueueFade( fTime + fDuration, 0f, 1f, 250f );
		pSprite_TouchToStartLeft.QueueFade( fTime + fDuration, 0f, 1f, 250f );
		pSprite_TouchToStartRight.QueueFade( fTime + fDuration, 0f, 1f, 250f );
		pSprite_TouchToStartCenter.QueueFade( fTime + fDuration, 0f, 1f, 250f );
		pSprite_TouchToStartCenter.QueueStartAnimation( fTime + fDuration );
		pSprite_TouchToStartOverlay.QueueFade( fTime + fDuration, 0f, 1f, 250f );
		pSprite_BlackOverlay.QueueFade( fTime + fDuration, 0f, 0.4f, 250f );
		
		// The spin count text is set at once but stays invisible until its queued fade brings it
		// in with the rest.
		pSprite_FreeSpinsWonFont.SetText( m_iNumberOfFreeSpins.ToString() );
		pSprite_FreeSpinsWonFont.QueueFade( fTime + fDuration, 0f, 1f, 250f );
		pSprite_FreeSpinsWonText.QueueFade( fTime + fDuration, 0f, 1f, 250f );
	}
	
	protected override void InitSymbolLists()
	{		
		int i = 0;

		CoordLoader pCoords = assetMap_Colossal_Graphics.coordLoader_HydraColossal;
		
		// The small rect gives the size of ids below 23 and the big rect the size of colossal ids.
		// The two defaults below are overwritten on every pass of the loop.
		PhantomRect pSmallRect = pCoords.GetRect( 156 );
		PhantomRect pBigRect = pCoords.GetRect( 157 );
		
		float pSmallHeight = pSmallRect.h;
		float pSmallWidth = pSmallRect.w;

		float pBigHeight = pBigRect.h;
		float pBigWidth = pBigRect.w;
		
		float pCoordinateWidth = pSmallWidth;
		float pCoordinateHeight = pSmallHeight;
			
		// Runs over all 58 ids for both tables at once. Clump ids are skipped here and are not
		// created by this loop.
		for ( i = 0; i < 58; ++i )
		{
			// clump symbols get setup in different place
			if ( IsClumpSymbol( i ) )
			{
				continue;
			}
				
			if ( i < 23 )
			{
				pCoordinateHeight = pSmallHeight;
				pCoordinateWidth = pSmallWidth;
			}
			else
			{
				pCoordinateHeight = pBigHeight;
				pCoordinateWidth = pBigWidth;
			}
			
			HydraSymbol pSymbol_Main_Normal = new HydraSymbol( i, 
				assetMap_VanHelsing.pAnimTilemap_MainNormal[ i ], pCoordinateWidth, pCoordinateHeight );
			// Bonus ids get the scatter payout instead of a per-symbol pay. The `as` cast yields
			// null unless InitMathModel has already installed a VanHelsingMathModel, and a null
			// here throws.
			if ( IsBonusSymbol( i ) )
			{
				pSymbol_Main_Normal.SetIsScatterSymbol( true );
				pSymbol_Main_Normal.SetSymbolPay( (mathModel as VanHelsingMathModel).GetScatterPayout() );
			}
			else
			{
				pSymbol_Main_Normal.SetSymbolPay( mathModel.GetHydraSymbolPays( i ) );
			}
			pSymbols_Main_Normal[ i ] = pSymbol_Main_Normal;
			
			HydraSymbol pSymbol_Free_Normal = new HydraSymbol( i, 
				assetMap_VanHelsing.pAnimTilemap_FreeNormal[ i ], pCoordinateWidth, pCoordinateHeight );
			if ( IsBonusSymbol( i ) )
			{
				pSymbol_Free_Normal.SetIsScatterSymbol( true );
				pSymbol_Free_Normal.SetSymbolPay( (mathModel as VanHelsingMathModel).GetScatterPayout() );
			}
			else
			{
				pSymbol_Free_Normal.SetSymbolPay( mathModel.GetHydraSymbolPays( i ) );
			}
			pSymbols_Free_Normal[ i ] = pSymbol_Free_Normal;
		}

		// Each entry is an inclusive [start, end] pair of ids. For example, an entry of [5, 7]
		// calls SetupTallSymbol for ids 5, 6 and 7, each time with start 5 and end 7, in both
		// tables.
		for ( int j = 0; j < VanHelsingSlotEnums.TALL_SYMBOL_LIST.Length; ++j )
		{
			int start = VanHelsingSlotEnums.TALL_SYMBOL_LIST[ j ][ 0 ];
			int end = VanHelsingSlotEnums.TALL_SYMBOL_LIST[ j ][ 1 ];
			for ( int times = start; times <= end; ++times )
			{
				SetupTallSymbol( pSymbols_Main_Normal[ times ], times, start, end );
				SetupTallSymbol( pSymbols_Free_Normal[ times ], times, start, end );
			}
		}
		
		//special render behaviors
		int[] paytables = new int[]{ 1, 4, 18, 17, 24, 31, 49, 48 };
		// These ids get the same render behaviour in the main and free tables.
		foreach (int symbolToAdd in paytables)
		{
			pSymbols_Main_Normal[ symbolToAdd ].SetRenderBehavior(true, true);
			pSymbols_Free_Normal[ symbolToAdd ].SetRenderBehavior(true, true);
		}
		
		int[] bonusSymbols = new int[]{ 18, 17, 49, 48 };
		// These four ids are marked as bonus symbols and given scatter counting in both tables.
		// This is separate from the scatter pay chosen through IsBonusSymbol in the first loop.
		foreach (int symbolToAdd in bonusSymbols)
		{
			pSymbols_Main_Normal[ symbolToAdd ].SetIsBonusSymbol(true);
			pSymbols_Main_Normal[ symbolToAdd ].SetScatterCountingBehavior(true);
			pSymbols_Free_Normal[ symbolToAdd ].SetIsBonusSymbol(true);
			pSymbols_Free_Normal[ symbolToAdd ].SetScatterCountingBehavior(true);
		}
				
		// Ids 0 and 23 are wild in both tables. Only the main table also gives id 0 the special
		// render behaviour.
		pSymbols_Main_Normal[ 0 ].SetWildBehavior( true, true );
		pSymbols_Main_Normal[ 23 ].SetWildBehavior( true, true );
		pSymbols_Main_Normal[ 0 ].SetRenderBehavior( true, true );
		
		// After the wild setup, the bonus ids are explicitly given no wild behaviour.
		pSymbols_Main_Normal[ 18 ].SetWildBehavior( false, false );
		pSymbols_Main_Normal[ 17 ].SetWildBehavior( false, false );
		pSymbols_Main_Normal[ 49 ].SetWildBehavior( false, false );
		pSymbols_Main_Normal[ 49 ].SetWildBehavior( false, false );
		
		pSymbols_Free_Normal[ 0 ].SetWildBehavior( true, true );
		pSymbols_Free_Normal[ 23 ].SetWildBehavior( true, true );
		
		pSymbols_Free_Normal[ 18 ].SetWildBehavior( false, false );
		pSymbols_Free_Normal[ 17 ].SetWildBehavior( false, false );
		pSymbols_Free_Normal[ 49 ].SetWildBehavior( false, false );
		pSymbols_Free_Normal[ 49 ].SetWildBehavior( false, false );
	}
	
	protected override void InitPaylineConfigData()
	{
		base.InitPaylineConfigData();
	
		// base.InitPaylineConfigData still runs first, but its result is replaced by the 100-line
		// colossal configuration from the base asset map.
		pPaylineConfigData = new PaylineConfigData( assetMap_HydraBase.GetTextAssetData( "PaylineConfiguration_100_Colossal" ) );
	}
	
	protected override void InitReelSets()
	{
		base.InitReelSets();
				
		// Two reel sets, keyed by the MAIN and FREESPINS game states, each pass one symbol table
		// for both the normal and colossal arguments. They use probability sets 0 and 1 from the
		// math model.
		InitColossalReelSet( (int) VanHelsingSlotEnums.GameState.MAIN, m_iBetPerLine,
			pSymbols_Main_Normal, pSymbols_Main_Normal, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(),
			(mathModel as VanHelsingMathModel).GetReelProbsForSet(0) );		
		
		InitColossalReelSet( (int) VanHelsingSlotEnums.GameState.FREESPINS, m_iBetPerLine,
			pSymbols_Free_Normal, pSymbols_Free_Normal, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(),
			(mathModel as VanHelsingMathModel).GetReelProbsForSet(1) );
	}
	
	protected override PhantomRect GetRectForReel(int iSetID, int iReelID)
	{
		PhantomRect rect = base.GetRectForReel( iSetID, iReelID );
		// Every reel rect returned by the base method is shifted by this fixed small amount in y.
		rect.y += .0017361111f;
		return rect;
	}
	
	public override void InitPhantomSprites()
	{
		// create our sprite lists
		pList_NormalBonusLandingSprites = new PhantomArrayList< PhantomSprite >();
		pList_ColossalBonusLandingSprites = new PhantomArrayList< PhantomSprite >();
		
		base.InitPhantomSprites();
		
		// The transition comp is used directly, while the tally, five-times and landing comps
		// below are cloned first.
		pSprite_TransitionAnim = CreateSpriteFromAEComp( 
			assetMap_VanHelsing.ae_Transition, 0, 0f );
		
		pSprite_TallyScreen = new PhantomSprite();
		pSprite_TallyScreen.CreateFromAnimatingTileMap( 
			assetMap_VanHelsing.ae_TallyScreen.Clone() );
		pSprite_TallyScreen.SetMidPosition( .5f, .5f );
		pSprite_TallyScreen.SetFadeLevel( 0f );
		
		pSprite_TallyFont = new PhantomSprite();
		pSprite_TallyFont.CreateFromText( string.Empty, assetMap_VanHelsing.pFont_TallyFont );
		// The tally text is centred in rect 168 of the game's coord loader and held within that
		// rect's width.
		pSprite_TallyFont.SetMidPosition( assetMap_VanHelsing.coordLoader_VanHelsing.GetRect( 168 ).Center() );
		pSprite_TallyFont.SetDrawWithinWidth( assetMap_VanHelsing.coordLoader_VanHelsing.GetRect( 168 ).w );
		pSprite_TallyFont.SetFadeLevel( 0f );
		
		pSprite_FS_Infotext = new PhantomSprite();
		pSprite_FS_Infotext.CreateFromParticleSystem( 
			assetMap_VanHelsing.pParticle_FS_Infotext );
		pSprite_FS_Infotext.SetMidPosition( .5f, .5f );
		pSprite_FS_Infotext.SetFadeLevel( 0f );
		
		pSprite_FiveXBonus = new PhantomSprite();
		pSprite_FiveXBonus.CreateFromAnimatingTileMap(
			assetMap_VanHelsing.ae_FiveXBonus.Clone() ); 
		pSprite_FiveXBonus.SetMidPosition( .5f, .5f );
		pSprite_FiveXBonus.SetFadeLevel( 1f );
		
		for ( int i = 0; i < 3; ++i )
		{
			// CreateSpriteFromAEComp is given coord 0 here; PlayBonusLanding moves these sprites
			// to the landing position before they are shown.
			pSprite_BonusLandingTop[ i ] = CreateSpriteFromAEComp( 
				assetMap_VanHelsing.ae_BonusHit_Top.Clone(), 0, 0f );
			pSprite_BonusLandingBottom[ i ] = CreateSpriteFromAEComp( 
				assetMap_VanHelsing.ae_BonusHit_Bottom.Clone(), 0, 0f );
			pSprite_BonusLandingSmallTop[ i ] = CreateSpriteFromAEComp( 
				assetMap_VanHelsing.ae_BonusHitSmall_Top.Clone(), 0, 0f );
			pSprite_BonusLandingSmallBottom[ i ] = CreateSpriteFromAEComp( 
				assetMap_VanHelsing.ae_BonusHitSmall_Bottom.Clone(), 0, 0f );
		}
	}
		
	public override void InitCelebrations()
	{
		base.InitCelebrations();
			
		pSlotCelebrationManager.InitFreeSpinSamples(
			assetMap_VanHelsing.pSample_VanHelsing_Tune, 
			assetMap_VanHelsing.pSample_VanHelsing_BangupNew, 
			assetMap_VanHelsing.pSample_VanHelsing_BangupEnd );
	}
	
	public override void InitBonusTriggered()
	{
		base.InitBonusTriggered();
		
		// Only bonus step 95 sets the free-spin win offset; all other steps use just the base
		// behaviour.
		if ( GetCurrentBonusID() == 95 )
		{
			SetFreeSpinWinOffset();
		}
	}
	
	public override void InitPaycharts()
	{
		m_pPaychartObject = new HydraPaychart();
		// Pages are added to the paychart object in index order, so pAEComp_PayCharts needs at
		// least m_iNumberOfPaycharts entries.
		pSprites_Paycharts = new PhantomSprite[m_iNumberOfPaycharts];
		
		for ( int i = 0; i < m_iNumberOfPaycharts; ++i)
		{
			pSprites_Paycharts[ i ] = new PhantomSprite();
			
			pSprites_Paycharts[ i ].CreateFromAnimatingTileMap( 
				assetMap_VanHelsing.pAEComp_PayCharts[ i ] );
			pSprites_Paycharts[ i ].SetMidPosition( .5f, .5f );
			pSprites_Paycharts[ i ].SetFadeLevel( 1f );
		
			m_pPaychartObject.AddPaychartPageSprite( pSprites_Paycharts[ i ] );
		}
	}
				
	public override void InitMathModel()
	{
		base.InitMathModel();
		
		// Other methods cast mathModel to VanHelsingMathModel, and that cast works only because of
		// this assignment.
		mathModel = new VanHelsingMathModel();
		
		mathModel.SetMathLoader( assetMap_VanHelsing.mathLoader_VanHelsing );
		mathModel.InitMathVars();
	}
	
	public override void InitPhantomTextures()
	{
		base.InitPhantomTextures();
			
		reelPlateDrawable = assetMap_VanHelsing.pTexture_ReelPlate;
		freeSpinReelPlateDrawable = 
			assetMap_VanHelsing.pTexture_FreeSpinReelPlate;
	}

	protected override void ResetSpinBasedVariables()
	{			
		// The time is read before the base reset runs, and every queue call below uses that same
		// value.
		float time = PhantomUtil.PhantomGetTimeMS();
		
		base.ResetSpinBasedVariables();
		
		// Outside free spins the base infotext is shown and the free-spin particles are stopped.
		// During free spins the five-times graphic queued by EndHeatMeter is cleared and stopped,
		// so each spin starts without it.
		if ( !IsDoingFreeSpins )
		{
			pInfoText_Base.SetEnabled( true );
			pInfoText_Free.SetEnabled( false );
			
			pSprite_FS_Infotext.QueueKillParticles( time );
			pSprite_FS_Infotext.QueueStopAnimation( time );
		}
		else
		{
			pSprite_FiveXBonus.ClearActionsQueue();
			pSprite_FiveXBonus.QueueStopAnimation( time );
			pSprite_FiveXBonus.QueueKillParticles( time );
		}	
	}

	
	bool ColossalHasWinningLine()
	{
		bool ret = false;
		int setID = GetAppropriateReelSet();
		PhantomArrayList<WinningLineInfo> pList = pListReelSets.At( setID ).GetDummyPaylines( GetTotalBetAmount( true ), m_iBetPerLine, IsDoingFreeSpins );
		for (int i = 0; i < pList.Size(); ++i)
		{
			if ( (pList.At( i ).paylineIndex % 4) != 0 )
			{
				ret = true;
				break;
			}
		}
		return ret;
	}
	
	
	public override void ClearOverlaysAndSetSymbolTypes()
	{
		// Cleared before the base call so the previous spin's landing sprites are not drawn again.
		pList_NormalBonusLandingSprites.Clear();
		pList_ColossalBonusLandingSprites.Clear();
	
		// clear during a new spin
		base.ClearOverlaysAndSetSymbolTypes();
	}
	
	public override int GetColossalReelMultiplier( int iPaylineID )
	{
		// During free spins every payline gets the math model's single colossal multiplier, and
		// iPaylineID is ignored.
		if ( IsDoingFreeSpins )
		{
			return (mathModel as VanHelsingMathModel).GetFreeSpinsColossalMultiplier();
		}
		
		return base.GetColossalReelMultiplier( iPaylineID );
	}
	
		
	public override void RenderSymbolOverlayLayer()
	{
		base.RenderSymbolOverlayLayer();
		
		// Each list is drawn only when it is non-empty, clipped to its own reel area so the
		// landing animations stay inside their reels. Update runs on each draw, so the sprites
		// advance only while they are listed.
		if ( pList_NormalBonusLandingSprites.Size() > 0 )
		{
			DrawUtils.SetClipRect( GetRectForNormalSet() );
			
			foreach ( PhantomSprite pSprite in pList_NormalBonusLandingSprites )
			{
				pSprite.Update();
				pSprite.Draw();
			}
		
			DrawUtils.UnSetClipRect();
		}
		
		if ( pList_ColossalBonusLandingSprites.Size() > 0 )
		{
			DrawUtils.SetClipRect( GetRectForColossalSet() );
			
			foreach ( PhantomSprite pSprite in pList_ColossalBonusLandingSprites )
			{
				pSprite.Update();
				pSprite.Draw();
			}
		
			DrawUtils.UnSetClipRect();
		}
	}
	
	public override void RenderMovieLayer()
	{
		base.RenderMovieLayer();
		
		pSprite_TransitionAnim.Update();
		pSprite_TransitionAnim.Draw();
	}
	
	public override void RenderGameLogoAndInfoBanners()
	{
		base.RenderGameLogoAndInfoBanners();
		
		// The infotexts are hidden during a big win unless fireworks are on. Both are drawn, and
		// their enabled state decides which one shows.
		if( !( pSlotCelebrationManager as HydraColossalSlotCelebrationsHD ).CurrentlyDoingBigWin()
			|| ( pSlotCelebrationManager as HydraColossalSlotCelebrationsHD ).GetAreFireworksEnabled() )
		{
			pInfoText_Base.Update();
			pInfoText_Base.Draw();
			
			pInfoText_Free.Update();
			pInfoText_Free.Draw();
		}
	}
	
	public override void RenderGameOverlay()
	{
		// The two timers are updated but never drawn; their action queues only measure time, and
		// UpdateBonus polls the dummy timer.
		pSprite_DummyTimer.Update();
		pSprite_NudgeTimer.Update();
		
		pSprite_NormalReel_Anticipation.Update();
		pSprite_NormalReel_Anticipation.Draw();
		
		pSprite_ColossalReel_Anticipation.Update();
		pSprite_ColossalReel_Anticipation.Draw();
		
		RenderBonusSpritesAndHighlighters();
		
		DrawRetriggerGraphics();
		
		pSprite_FS_Infotext.Update();
		pSprite_FS_Infotext.Draw();
		
		// two following sprites are below celebration layer
		pSprite_FiveXBonus.Update();
		pSprite_FiveXBonus.Draw();
		
		pSprite_TallyScreen.Update();
		pSprite_TallyScreen.Draw();
		pSprite_TallyFont.Update();
		pSprite_TallyFont.Draw();
		
		
		// The border is drawn either before or after the transfer sprites, depending on the flag.
		// InitPreAssetVariables sets it false, so the border is drawn last.
		if ( bTransferBorderRendersBelowSymbol )
		{
			RenderBorderTransfer();	
		}
		
		//__* Transfer Sprites *__//
		//Renders on top of all other symbol overlay layers.
		for ( int i = 0; i < nNumberOfColossalReels; ++i )
		{
			for ( int j = 0; j < pList_TransferSprites[i].Size(); ++j )
			{
				pList_TransferSprites[ i ].At( j ).Update();
				pList_TransferSprites[ i ].At( j ).Draw();
			}
		}
		
		
		if ( !bTransferBorderRendersBelowSymbol )
		{
			RenderBorderTransfer();
		}
	}
	
	public override void InitBonus()
	{
		base.InitBonus();
		
		float time = PhantomUtil.PhantomGetTimeMS();
		// With maxTime 12, the hold after the first step is 4000 * 12 / 16 = 3000 ms. The
		// transition fades in at t, the dummy action and intro sound start at t + 1700, and the
		// fade-out starts at t + 4700.
		float maxTime = 12f;

		if ( GetCurrentBonusID() == 95 )
		{
			if ( !bInstaSpinsEnabled )
			{
				pSprite_TransitionAnim.QueueFade( time, 1f, 1f, 250f );
				pSprite_TransitionAnim.QueuePlaySound( time,
					assetMap_VanHelsing.pSample_VanHelsing_BonusOpen );
				pSprite_TransitionAnim.QueueStartAnimation( time );
				time += 1700f;
				
				// UpdateBonus step 95 waits for this 1 ms action, so free spins begin around t +
				// 1701 while the transition animation is still on screen.
				pSprite_DummyTimer.QueueDummyAction( time, 1f );
				
				pSprite_TransitionAnim.QueuePlaySound( time,
					assetMap_VanHelsing.pSample_VanHelsing_Intro, true );
				
				time += 4000f * maxTime / 16f;
				
				pSprite_TransitionAnim.QueueFade( time, 1f, 0f, 250f );
			}
			
		}
		else if ( GetCurrentBonusID() == 99 )
		{
			
		}
		else if ( GetCurrentBonusID() == 98 )
		{
			// Free-spin music stops at once in this branch, even when insta spins skip the tally.
			pSlotCelebrationManager.StopFreeSpinMusic( 0f );
			
			if (!bInstaSpinsEnabled)
			{
				pSprite_TallyScreen.QueueFade( time, 0f, 1f, 250f );
				pSprite_TallyScreen.QueueStartAnimation( time );
				
				pSprite_TallyFont.SetText( HydraUtil.GetMoneyStringFromPennies(
					pSlotCelebrationManager.GetCurrentValue(), true, m_iBetPerLine >= 100, false, 1 ) );
				
				int endFrame = pSprite_TallyScreen.
					GetAnimatingTileMap().GetEndFrame();
				float framRate = pSprite_TallyScreen.
					GetAnimatingTileMap().GetFrameRate();
				// The tally lasts the full animation length in ms. For example, end frame 120 at
				// 30 fps gives 4000 ms: the font fades in at t + 1500, both fade out at t + 3000,
				// and the dummy timer ends at t + 4000.
				float maxFrameTime = 1000f * endFrame / framRate;
				pSprite_TallyFont.QueueFade( time + 1500f, 0f, 1f, 250f );
				
				pSprite_TallyScreen.QueuePlaySound( time,
					assetMap_VanHelsing.pSample_VanHelsing_BonusTally );
				pSprite_DummyTimer.QueueDummyAction( time, maxFrameTime );
				
				time += maxFrameTime - 1000f;
				pSprite_TallyFont.QueueFade( time, 1f, 0f, 250f );
				pSprite_TallyScreen.QueueFade( time, 1f, 0f, 250f );
			}
		}
		else if ( GetCurrentBonusID() == 96 )
		{
			// The base infotext returns to its first page before it is shown again.
			pInfoText_Base.ResetToFirstFrame();	
			
			if ( !bInstaSpinsEnabled )
			{
				// Without insta spins, a 1 ms dummy action is queued 450 ms ahead.
				pSprite_DummyTimer.QueueDummyAction( time + 450f, 1f );
			}
		}
	}
	
	public override void UpdateBonus()
	{
		base.UpdateBonus();
		
		float time = PhantomUtil.PhantomGetTimeMS();
		
		// Each branch is polled on every update of the bonus step. Its work runs only once the
		// condition is met, and then it calls CheckPayoutStatus.
		if ( GetCurrentBonusID() == 95 )
		{
			if ( pSprite_DummyTimer.ActionsComplete() )
			{
				// In this order: spins are calibrated, the free-spin flag is raised, the infotexts
				// are swapped, and the free-spin particles start.
				CalibrateFreeSpins();
				IsDoingFreeSpins = true;
				CheckPayoutStatus();
				
				pInfoText_Base.SetEnabled( false );
				pInfoText_Free.SetEnabled( true );
				
				pSprite_FS_Infotext.QueueStartAnimation( time );
				pSprite_FS_Infotext.SetFadeLevel( 1f );
			}
		}
		else if ( GetCurrentBonusID() == 99 )
		{
			// The branch waits for a mouse-button release unless insta spins are on. It then
			// starts free-spin music and fades out the intro sound queued in InitBonus.
			if ( PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled )
			{				
				pSlotCelebrationManager.StartFreeSpinMusic();
				
				if (!bInstaSpinsEnabled)
				{
					pSprite_TransitionAnim.QueueFadeOutSound( 
						time, 0f,
						assetMap_VanHelsing.pSample_VanHelsing_Intro, true );
				}
				
				CheckPayoutStatus();
			}
		}
		else if ( GetCurrentBonusID() == 98 ) 
		{
			if ( pSprite_DummyTimer.ActionsComplete() )
			{
				CheckPayoutStatus();
			}
		}
		else if ( GetCurrentBonusID() == 96 )
		{
			// The flag is cleared even when insta spins skip the music and infotext changes below.
			IsDoingFreeSpins = false;
			
			if (!bInstaSpinsEnabled)
			{
				pSlotCelebrationManager.StopFreeSpinMusic( 250f );
			
				pInfoText_Base.SetEnabled( true );
				pInfoText_Free.SetEnabled( false );
				
				pSprite_FS_Infotext.QueueKillParticles( time );
				pSprite_FS_Infotext.QueueStopAnimation( time );
			}
			
			CheckPayoutStatus();
		}
	}
	
	protected override float GetTransitionOutOfFreeSpinModeDuration()
	{
		return base.GetTransitionOutOfFreeSpinModeDuration();
	}
	
	protected override void PlayBonusLanding( int iReelID, float fTime )
	{
		CoordLoader coords = assetMap_Colossal_Graphics.coordLoader_HydraColossal;
		
		// play sound etc
		base.PlayBonusLanding( iReelID, fTime );
		
		float pSmallHeight = coords.GetRect( 156 ).h;
		float pBigHeight = coords.GetRect( 157 ).h;
		
		// Reel ids above nNumberOfNormalReels - 1, which are ids 5 to 9, are colossal and use the
		// big symbol height.
		bool isColossalSet = iReelID > ( nNumberOfNormalReels - 1 );
		float height = isColossalSet 
			? pBigHeight 
			: pSmallHeight;
		
		PhantomPoint spriteMidPt = GetMidPositionForBonusSymbol( iReelID );
		
		// Rows 1 and 2 of the landing reel are checked for bonus symbols. When only row 1 holds
		// one, the midpoint is moved by one symbol height (y minus height).
		bool isDouble = pListReelSets[ GetAppropriateReelSet() ].
			GetHydraSymbolImage( iReelID, 1 ).IsBonusSymbol();
		bool isTriple = pListReelSets[ GetAppropriateReelSet() ].
			GetHydraSymbolImage( iReelID, 2 ).IsBonusSymbol();
		
		bool isCenterDouble = isDouble && !isTriple;
		
		if ( isCenterDouble )
		{
			spriteMidPt.y -= height;
		}
		
		// Reels 0 and 2 play the first trigger sample; every other reel, including all colossal
		// reels, plays the second.
		switch ( iReelID )
		{
		case 0:
		case 2:
			assetMap_VanHelsing.pSample_BONUS_TRIG1.Play();
			break;
		case 1:
		case 4:
		case 3:
		default:
			assetMap_VanHelsing.pSample_BONUS_TRIG2.Play();
			break;
		}
		
		// %5 is to get each normalreel and colossal reel set to
		// align with its appropriate int value
		int iconLandingOffset = 0;
		// The reel id is reduced to 0 to 4 and then halved: reels 0 and 1 map to 0, 2 and 3 to 1,
		// and 4 to 2. Colossal reels 5 to 9 map the same way.
		iconLandingOffset = ( iReelID % 5 ) / 2;
		
		PhantomSprite pSprite_top = iReelID < nNumberOfNormalReels 
			? pSprite_BonusLandingTop[ iconLandingOffset ]
			: pSprite_BonusLandingSmallTop[ iconLandingOffset ];
		
		PhantomSprite pSprite_bot = iReelID < nNumberOfNormalReels
			? pSprite_BonusLandingBottom[ iconLandingOffset ]
			: pSprite_BonusLandingSmallBottom[ iconLandingOffset ];
		
		pSprite_top.SetMidPosition( spriteMidPt );
		pSprite_top.SetFadeLevel( 0f );
		
		// The bottom sprite sits one symbol height past the top sprite's final position.
		spriteMidPt.y += height;
		pSprite_bot.SetMidPosition( spriteMidPt );
		pSprite_bot.SetFadeLevel( 0f );
		
		// Both halves start 375 ms after the landing time and fade in over 1 ms.
		fTime += 375f;
		pSprite_top.QueueStartAnimation( fTime );
		pSprite_top.QueueFade( fTime, 0f, 1f, 1f );
		pSprite_bot.QueueStartAnimation( fTime );
		pSprite_bot.QueueFade( fTime, 0f, 1f, 1f );
		
		// They fade out fBonusFrames later. Both sprites are then added to the normal or colossal
		// list, which is drawn clipped in RenderSymbolOverlayLayer.
		fTime += assetMap_VanHelsing.fBonusFrames;
		pSprite_top.QueueFade( fTime, 1f, 0f, 1f );
		pSprite_bot.QueueFade( fTime, 1f, 0f, 1f );
		( iReelID < nNumberOfNormalReels ? 
			pList_NormalBonusLandingSprites 
			: pList_ColossalBonusLandingSprites ).Add( pSprite_top );
		
		( iReelID < nNumberOfNormalReels ? 
			pList_NormalBonusLandingSprites 
			: pList_ColossalBonusLandingSprites ).Add( pSprite_bot );
	}
	
	protected override int GetNumberOfFreeSpinsAwarded()
	{
		// The count spans all ten reels (ids 0 to 9) and adds the bonus symbols counted before the
		// transfer. The same total also drives the retrigger award below.
		return ( mathModel.GetNumberOfInitialFreeSpins( 
			GetNumberOfBonusSymbolsSoFar( nNumberOfTotalReels - 1 ) + iNumberOfBonusSymbolsBeforeTransfer ) );
	}
	
	protected override int GetNumberOfRetriggerSpinsAwarded()
	{
		return( mathModel.GetNumberOfRetriggerFreeSpins( 
			GetNumberOfBonusSymbolsSoFar( nNumberOfTotalReels - 1 ) + iNumberOfBonusSymbolsBeforeTransfer ) );
	}
	
	protected override void EndHeatMeter()
	{
		base.EndHeatMeter();
		
		// The five-times graphic plays only during free spins and only when a colossal winning
		// line exists.
		bool hasWinningLine = DoesColossalHaveWinningLine();
		if ( hasWinningLine && IsDoingFreeSpins )
		{
			ShowPaylineBonusGraphic();
		}
	}
	
	void ShowPaylineBonusGraphic()
	{
		float time = PhantomUtil.PhantomGetTimeMS();
		
		// The queue is cleared first so a repeat call restarts the animation instead of appending
		// to it.
		pSprite_FiveXBonus.ClearActionsQueue();
		pSprite_FiveXBonus.QueueStartAnimation( time );
	}
	

	protected override void InitCheatWindow()
	{
		base.InitCheatWindow();
		
		// Two sets of ten reels, each reel given one fixed stop, are handed to the free-spin
		// cheat.
		int[][][] pCheatArray = HydraUtil.CreateActiveReelStops( 2, nNumberOfTotalReels );
		pCheatArray[ 0 ][ 0 ][ 0 ] = 73;
		pCheatArray[ 0 ][ 1 ][ 0 ] = 24;
		pCheatArray[ 0 ][ 2 ][ 0 ] = 134;
		pCheatArray[ 0 ][ 3 ][ 0 ] = 133;
		pCheatArray[ 0 ][ 4 ][ 0 ] = 55;
		pCheatArray[ 0 ][ 5 ][ 0 ] = 11;
		pCheatArray[ 0 ][ 6 ][ 0 ] = 160;
		pCheatArray[ 0 ][ 7 ][ 0 ] = 104;
		pCheatArray[ 0 ][ 8 ][ 0 ] = 110;
		pCheatArray[ 0 ][ 9 ][ 0 ] = 118;
		
		pCheatArray[ 1 ][ 0 ][ 0 ] = 15;
		pCheatArray[ 1 ][ 1 ][ 0 ] = 178;
		pCheatArray[ 1 ][ 2 ][ 0 ] = 168;
		pCheatArray[ 1 ][ 3 ][ 0 ] = 177;
		pCheatArray[ 1 ][ 4 ][ 0 ] = 142;
		pCheatArray[ 1 ][ 5 ][ 0 ] = 56;
		pCheatArray[ 1 ][ 6 ][ 0 ] = 54;
		pCheatArray[ 1 ][ 7 ][ 0 ] = 106;
		pCheatArray[ 1 ][ 8 ][ 0 ] = 103;
		pCheatArray[ 1 ][ 9 ][ 0 ] = 113;
		
		
		pCheatWindow.ActivateFreeSpinCheat( pCheatArray );
		
		pCheatWindow.AddCustomCheat( "Trigger Free Spins", new HydraPhantomButton.HandleButtonEvent( TriggerFreeSpins ), true );
		pCheatWindow.AddCustomCheat( "Trigger Wild Transfer", new HydraPhantomButton.HandleButtonEvent( TriggerWildTransfer ), true );
		pCheatWindow.AddCustomCheat( "Trigger Wild Transfer + FS", new HydraPhantomButton.HandleButtonEvent( TriggerWildTransferAndFreeSpins ), true );
	}
	
	void TriggerFreeSpins( ButtonEvent evt )
	{
		// One stop per reel. The five normal reels get random stops that land symbol 18, and the
		// colossal reels get plain random stops.
		int[][] dest = new int[ 10 ][];
		dest[ 0 ] = new int[ 1 ];
		dest[ 1 ] = new int[ 1 ];
		dest[ 2 ] = new int[ 1 ];
		dest[ 3 ] = new int[ 1 ];
		dest[ 4 ] = new int[ 1 ];
		dest[ 5 ] = new int[ 1 ];
		dest[ 6 ] = new int[ 1 ];
		dest[ 7 ] = new int[ 1 ];
		dest[ 8 ] = new int[ 1 ];
		dest[ 9 ] = new int[ 1 ];
		
		HydraReelSet pSet = pListReelSets.At( GetAppropriateReelSet() );
		dest[ 0 ][ 0 ] = pSet.GetReel( 0 ).GetRandomReelStopForDesiredLandingSymbol( 18 );
		dest[ 1 ][ 0 ] = pSet.GetReel( 1 ).GetRandomReelStopForDesiredLandingSymbol( 18 );
		dest[ 2 ][ 0 ] = pSet.GetReel( 2 ).GetRandomReelStopForDesiredLandingSymbol( 18 );
		dest[ 3 ][ 0 ] = pSet.GetReel( 3 ).GetRandomReelStopForDesiredLandingSymbol( 18 );
		dest[ 4 ][ 0 ] = pSet.GetReel( 4 ).GetRandomReelStopForDesiredLandingSymbol( 18 );
		
		dest[ 5 ][ 0 ] = pSet.GetReel( 5 ).GetRandomReelStop();
		dest[ 6 ][ 0 ] = pSet.GetReel( 6 ).GetRandomReelStop();
		dest[ 7 ][ 0 ] = pSet.GetReel( 7 ).GetRandomReelStop();
		dest[ 8 ][ 0 ] = pSet.GetReel( 8 ).GetRandomReelStop();
		dest[ 9 ][ 0 ] = pSet.GetReel( 9 ).GetRandomReelStop();
		
		// Each reel is moved to its stop, and then the whole set is told to use these stops for
		// the next spin.
		for ( int i = 0; i < pSet.GetNumberOfReels(); ++i )
		{
			pSet.GetReel( i ).SetReelPosition( dest[ i ][ 0 ] );
		}
		
		pListReelSets.At( GetAppropriateReelSet() ).CheatAllReels ( dest );
		pListReelSets.At( GetAppropriateReelSet() ).SetReelsToCheat();
	}
		
	void TriggerWildTransfer( ButtonEvent evt )
	{
		int[][] dest = new int[ 10 ][];
		dest[ 0 ] = new int[ 1 ];
		dest[ 1 ] = new int[ 1 ];
		dest[ 2 ] = new int[ 1 ];
		dest[ 3 ] = new int[ 1 ];
		dest[ 4 ] = new int[ 1 ];
		dest[ 5 ] = new int[ 1 ];
		dest[ 6 ] = new int[ 1 ];
		dest[ 7 ] = new int[ 1 ];
		dest[ 8 ] = new int[ 1 ];
		dest[ 9 ] = new int[ 1 ];
		
		HydraReelSet pSet = pListReelSets.At( GetAppropriateReelSet() );
		// The normal reels get fixed stops that depend on whether free spins are running; the
		// colossal reels are random.
		dest[ 0 ][ 0 ] = IsDoingFreeSpins ? 9 : 10;
		dest[ 1 ][ 0 ] = IsDoingFreeSpins ? 12 : 12;
		dest[ 2 ][ 0 ] = IsDoingFreeSpins ? 64 : 4;
		dest[ 3 ][ 0 ] = IsDoingFreeSpins ? 9 : 9;
		dest[ 4 ][ 0 ] = IsDoingFreeSpins ? 133 : 9;
		
		dest[ 5 ][ 0 ] = pSet.GetReel( 5 ).GetRandomReelStop();
		dest[ 6 ][ 0 ] = pSet.GetReel( 6 ).GetRandomReelStop();
		dest[ 7 ][ 0 ] = pSet.GetReel( 7 ).GetRandomReelStop();
		dest[ 8 ][ 0 ] = pSet.GetReel( 8 ).GetRandomReelStop();
		dest[ 9 ][ 0 ] = pSet.GetReel( 9 ).GetRandomReelStop();
		
		for ( int i = 0; i < pSet.GetNumberOfReels(); ++i )
		{
			pSet.GetReel( i ).SetReelPosition( dest[ i ][ 0 ] );
		}
		
		pListReelSets.At( GetAppropriateReelSet() ).CheatAllReels ( dest );
		pListReelSets.At( GetAppropriateReelSet() ).SetReelsToCheat();
	}
	
	void TriggerWildTransferAndFreeSpins( ButtonEvent evt )
	{
		int[][] dest = new int[ 10 ][];
		dest[ 0 ] = new int[ 1 ];
		dest[ 1 ] = new int[ 1 ];
		dest[ 2 ] = new int[ 1 ];
		dest[ 3 ] = new int[ 1 ];
		dest[ 4 ] = new int[ 1 ];
		dest[ 5 ] = new int[ 1 ];
		dest[ 6 ] = new int[ 1 ];
		dest[ 7 ] = new int[ 1 ];
		dest[ 8 ] = new int[ 1 ];
		dest[ 9 ] = new int[ 1 ];
		
		HydraReelSet pSet = pListReelSets.At( GetAppropriateReelSet() );
		dest[ 0 ][ 0 ] = IsDoingFreeSpins ? 9 : 9;
		dest[ 1 ][ 0 ] = IsDoingFreeSpins ? 12 : 12;
		dest[ 2 ][ 0 ] = IsDoingFreeSpins ? 64 : 4;
		dest[ 3 ][ 0 ] = IsDoingFreeSpins ? 9 : 9;
		dest[ 4 ][ 0 ] = IsDoingFreeSpins ? 133 : 9;
		
		// Colossal reels 5, 7 and 9 are forced to land BONUS_THREE, and reels 6 and 8 stay random.
		dest[ 5 ][ 0 ] = pSet.GetReel( 5 ).GetRandomReelStopForDesiredLandingSymbol( (int)( VanHelsingSlotEnums.SymbolPaytable.BONUS_THREE ) );
		dest[ 6 ][ 0 ] = pSet.GetReel( 6 ).GetRandomReelStop();
		dest[ 7 ][ 0 ] = pSet.GetReel( 7 ).GetRandomReelStopForDesiredLandingSymbol( (int)( VanHelsingSlotEnums.SymbolPaytable.BONUS_THREE ) );
		dest[ 8 ][ 0 ] = pSet.GetReel( 8 ).GetRandomReelStop();
		dest[ 9 ][ 0 ] = pSet.GetReel( 9 ).GetRandomReelStopForDesiredLandingSymbol( (int)( VanHelsingSlotEnums.SymbolPaytable.BONUS_THREE ) );
		
		for ( int i = 0; i < pSet.GetNumberOfReels(); ++i )
		{
			pSet.GetReel( i ).SetReelPosition( dest[ i ][ 0 ] );
		}
		
		pListReelSets.At( GetAppropriateReelSet() ).CheatAllReels ( dest );
		pListReelSets.At( GetAppropriateReelSet() ).SetReelsToCheat();
	}
	
	public override void InitInfotexts()
	{
		base.InitInfotexts();
		
		CoordLoader coords = assetMap_VanHelsing.coordLoader_VanHelsing;
		
		// Rect 157 here comes from the game's own coord loader, not the colossal loader that
		// InitSymbolLists reads.
		PhantomRect pRt = coords.GetRect( 157 );
		PhantomPoint ptInfoText = pRt.Center();
		
		PhantomSprite pTextSprite_Regular1 = new PhantomSprite();
		PhantomSprite pTextSprite_Regular2 = new PhantomSprite();
		PhantomSprite pTextSprite_Regular3 = new PhantomSprite();
		
		PhantomSprite pTextSprite_FreeSpins = new PhantomSprite();
		
		pTextSprite_Regular1.CreateFromPhantomTexture(
			assetMap_VanHelsing.pTexture_InfoText01 );
		pTextSprite_Regular2.CreateFromPhantomTexture(
			assetMap_VanHelsing.pTexture_InfoText02 );
		pTextSprite_Regular3.CreateFromPhantomTexture( 
			assetMap_VanHelsing.pTexture_InfoText03 );
		
		pTextSprite_FreeSpins.CreateFromPhantomTexture( 
			assetMap_VanHelsing.pTexture_InfoTextFS );
		
		pTextSprite_Regular1.SetMidPosition( ptInfoText );
		pTextSprite_Regular2.SetMidPosition( ptInfoText );
		pTextSprite_Regular3.SetMidPosition( ptInfoText );
		
		pTextSprite_FreeSpins.SetMidPosition( ptInfoText );
		
		pInfoText_Base = new HydraInfotext( 1, 3 );
		pInfoText_Free = new HydraInfotext( 0, 0 );
		
		// Both infotexts check for updates when a spin starts.
		pInfoText_Base.SetUpdateCheckSlotEvent( SlotEventTypes.SPIN_STARTED );
		pInfoText_Free.SetUpdateCheckSlotEvent( SlotEventTypes.SPIN_STARTED );
			
		pInfoText_Base.AddInfotextSpriteAndTransitionDelegates( 
			pTextSprite_Regular1,
			new HydraInfotext.TransitionDelegate( TransInInfotext ),
			new HydraInfotext.TransitionDelegate( TransOutInfotext ) );
		
		pInfoText_Base.AddInfotextSpriteAndTransitionDelegates( 
			pTextSprite_Regular2,
			new HydraInfotext.TransitionDelegate( TransInInfotext ),
			new HydraInfotext.TransitionDelegate( TransOutInfotext ) );		
			
		pInfoText_Base.AddInfotextSpriteAndTransitionDelegates( 
			pTextSprite_Regular3,
			new HydraInfotext.TransitionDelegate( TransInInfotext ),
			new HydraInfotext.TransitionDelegate( TransOutInfotext ) );
		
		pInfoText_Free.AddInfotextSpriteAndTransitionDelegates( 
			pTextSprite_FreeSpins,
			new HydraInfotext.TransitionDelegate( TransInInfotext ),
			new HydraInfotext.TransitionDelegate( TransOutInfotext ) );
		
		// The free infotext starts disabled; UpdateBonus step 95 enables it.
		pInfoText_Free.SetEnabled( false );
	}
	
	/// <summary>
	/// Returns the time the transition takes: 200 ms (a 150 ms fade plus 50 ms) normally, and 0
	/// with insta spins, where nothing is queued.
	/// </summary>
	float TransInInfotext( PhantomSprite pSprite, float fStartTime, int iInfotextIndex )
	{
		float time = fStartTime;
		
		if (!bInstaSpinsEnabled)
		{
			pSprite.QueueFade( time, 0f, 1f, 150f );
			time += 200f;
		}
		
		return time - fStartTime;
	}
	
	/// <summary>
	/// Returns 400 ms for the fade-out normally, and 0 with insta spins.
	/// </summary>
	float TransOutInfotext( PhantomSprite pSprite, float fStartTime, int iInfotextIndex )
	{
		float time = fStartTime;
		
		if (!bInstaSpinsEnabled)
		{
			pSprite.QueueFade( time, 1f, 0f, 400f );
			time += 400f;
		}
		
		return time - fStartTime;
	}
	
	/// <summary>
	/// Used by InitSymbolLists to give the scatter payout; it matches the BONUS1 and BONUS2 values
	/// of both symbol enums.
	/// </summary>
	bool IsBonusSymbol( int iSymbolID )
	{
		return IsMainBonusSymbol( iSymbolID ) || IsColossalBonusSymbol( iSymbolID );
	}
			
	bool IsMainBonusSymbol( int iSymbolID )
	{
		bool isBonus = false;
		
		if ( iSymbolID == (int) VanHelsingSlotEnums.SymbolType.BONUS1
			|| iSymbolID == (int) VanHelsingSlotEnums.SymbolType.BONUS2 )
		{
			isBonus = true;
		}
		
		return isBonus;
	}
	
	bool IsColossalBonusSymbol( int iSymbolID )
	{
		bool isBonus = false;
		
		if ( iSymbolID == (int) VanHelsingSlotEnums.ColossalType.BONUS1
			|| iSymbolID == (int) VanHelsingSlotEnums.ColossalType.BONUS2 )
		{
			isBonus = true;
		}
		
		return isBonus;
	}
	
	/// <summary>
	/// A true result makes InitSymbolLists skip the id, so no symbol object is built for it in that
	/// loop.
	/// </summary>
	bool IsClumpSymbol( int iSymbolType )
	{
		return IsMainClumpSymbol( iSymbolType ) || IsColossalClumpSymbol( iSymbolType );
	}
	
	bool IsMainClumpSymbol( int iSymbolID )
	{
		return iSymbolID ==(int) VanHelsingSlotEnums.SymbolType.CLUMP1 
			|| iSymbolID ==(int) VanHelsingSlotEnums.SymbolType.CLUMP2 
			|| iSymbolID ==(int) VanHelsingSlotEnums.SymbolType.CLUMP3 
			|| iSymbolID ==(int) VanHelsingSlotEnums.SymbolType.CLUMP4;
	}
	
	bool IsColossalClumpSymbol( int iSymbolID )
	{
		return iSymbolID == (int) VanHelsingSlotEnums.ColossalType.CLUMP1 
			|| iSymbolID == (int) VanHelsingSlotEnums.ColossalType.CLUMP2 
			|| iSymbolID == (int) VanHelsingSlotEnums.ColossalType.CLUMP3 
			|| iSymbolID == (int) VanHelsingSlotEnums.ColossalType.CLUMP4 
			|| iSymbolID == (int) VanHelsingSlotEnums.ColossalType.CLUMP5 
			|| iSymbolID == (int) VanHelsingSlotEnums.ColossalType.CLUMP6
			|| iSymbolID == (int) VanHelsingSlotEnums.ColossalType.CLUMP7
			|| iSymbolID == (int) VanHelsingSlotEnums.ColossalType.CLUMP8;
	}
		
	PhantomSprite CreateSpriteFromParticle( NewPhantomParticleSystem pParticle,
			int pCoord, float pFade )
	{
		PhantomSprite pSprite = new PhantomSprite();
		
		pSprite.CreateFromParticleSystem( pParticle );
		pSprite.SetMidPosition( assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect(
			pCoord ).Center() );
		pSprite.SetFadeLevel( 0f );
		
		return( pSprite );
	}
		
	/// <summary>
	/// Centres the sprite on rect pCoord of the colossal coord loader and always starts it at fade
	/// 0.
	/// </summary>
	PhantomSprite CreateSpriteFromAEComp( AnimatingTileMap aeComp,
			int pCoord, float pFade )
	{
		PhantomSprite pSprite = new PhantomSprite();
		
		pSprite.CreateFromAnimatingTileMap( aeComp );
		pSprite.SetMidPosition( assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect(
			pCoord ).Center() );
		pSprite.SetFadeLevel( 0f );
		
		return( pSprite );
	}
		
	protected override NewPhantomParticleSystem GetTransferBorderParticles(int row, int reel)
	{
		// The particle table is indexed row first, then reel.
		NewPhantomParticleSystem teamWinBorderParticles = assetMap_VanHelsing.pParticle_ElectricBorder[row][reel];
		
		return( teamWinBorderParticles );
	}
	
	/// <summary>
	/// Builds dummy paylines for the current set and returns true on the first entry whose index is
	/// non-negative and not a multiple of 4. For example, indices 0, 4 and 8 give false, and 5
	/// gives true.
	/// </summary>
	bool DoesColossalHaveWinningLine()
	{
		bool ret = false;
		int setID = GetAppropriateReelSet();
		PhantomArrayList<WinningLineInfo> pList = pListReelSets.At( setID ).GetDummyPaylines( GetTotalBetAmount( true ), m_iBetPerLine, IsDoingFreeSpins );
		foreach ( WinningLineInfo info in pList )
		{
			if ( (info.paylineIndex % 4) != 0
				&& info.paylineIndex >= 0 )
			{
				ret = true;
				break;
			}
		}
		return ret;
	}
	
	/// <summary>
	/// Counts reels, not symbols: each reel from 0 to iReelID that holds any bonus symbol adds one.
	/// For example, bonuses on reels 0, 2 and 7 with iReelID 9 give 3. A negative iReelID gives 0.
	/// </summary>
	protected override int GetNumberOfBonusSymbolsSoFar( int iReelID )
	{
		int bonusCount_Main = 0;
				
		for ( int reel = 0; reel <= iReelID; ++reel )
		{
			if ( ReelHasBonusSymbol( reel ) )
			{
				bonusCount_Main ++;
			}
		}
		
		return bonusCount_Main;
	}
}
}
