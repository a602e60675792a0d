/*
 * Runs a five-reel, 40-line slot with a base reel set (ID 0) and a free-spin reel set (ID 1),
 * wiring its assets, symbols, paylines, celebrations and math model, then driving reel stops, wild
 * stacks and bonus sequences. Reel landings flow through HandleReelLandedEvent, which counts bonus
 * symbols, adds wild-stack overlays and chains the stop of the next reel. After a spin, the bonus
 * queue builders pick which bonus IDs run. InitBonus and UpdateBonus step IDs 96, 95, 97 and 99
 * through iBonusSubState and the shared pSprite_Timer, whose queued dummy action marks when each
 * step may advance. Render overrides layer plate, frames, overlays and transition sprites around
 * the base reel drawing.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PharaohsDreamHD
{
	/// <summary>
	/// Reel set 0 is the base game and reel set 1 the free-spin game throughout;
	/// GetAppropriateReelSetID picks between them from m_bDoingFreeSpins, and many methods fetch
	/// the sets directly with At(0) and At(1).
	/// </summary>
	public class PharaohsDreamHDSlotGame : HydraReelSlotGame {
		//static property states
		private const float BG_PaylineCycleRate = 2000f;
		/// <summary>
		/// Free-spin counterpart, so free-spin wins cycle four times as fast (500 ms against 2000
		/// ms).
		/// </summary>
		private const float FS_PaylineCycleRate = 500f;
		private const float AnticipationDelay = 500f;
		
		/// <summary>
		/// Changed only by the cheat window; while false, RenderReelPlateLayer neither updates nor
		/// draws the reel-plate animation sprite.
		/// </summary>
		bool cheat_EnableReelPlateAnimation = false;

		PharaohsDreamHDAssetMap assetMap_PD;
		HydraVelranexAssetMap assetMap_VelranexBase;

		/// <summary>
		/// Indexed by symbol ID 0–14 for the base set; the end of InitSymbolLists makes ID 0 the
		/// wild and ID 10 the bonus symbol.
		/// </summary>
		HydraSymbol[] pSymbols_Main = new HydraSymbol[ 15 ];
		/// <summary>
		/// Same 15 IDs for the free-spin set, where IDs 11–14 are linked as pieces of one tall
		/// wild.
		/// </summary>
		HydraSymbol[] pSymbols_Free = new HydraSymbol[ 15 ];

		/// <summary>
		/// Kept in the same order as the infotexts added to pInfoText_Base, so
		/// GetCurrentlyShownInfotextIndex can look up the matching sprite here.
		/// </summary>
		PhantomArrayList<PhantomSprite> pList_InfoTextSprites = new PhantomArrayList<PhantomSprite>();
		/// <summary>
		/// One shared in/out animation sprite; ShowInfotext and HideInfotext replace it, so a new
		/// transition cuts off any transition still playing.
		/// </summary>
		PhantomSprite pSprite_InfoText_Transition = new PhantomSprite();

		/// <summary>
		/// Parallel to pList_WildOverlayPosition: entry i of both lists describes the same overlay,
		/// so adds and removals always happen in pairs at the same index.
		/// </summary>
		PhantomArrayList<PhantomSprite> pList_WildOverlaySprite = new PhantomArrayList<PhantomSprite>();
		PhantomArrayList<SlotSymbolPosition> pList_WildOverlayPosition = new PhantomArrayList<SlotSymbolPosition>();

		PhantomSprite pSprite_ReelPlateAnim;
		PhantomSprite pSprite_ReelPlateStars;
		PhantomSprite pSprite_ReelFrameL0;
		PhantomSprite pSprite_ReelFrameL1;
		PhantomSprite pSprite_FSReelFrameL0;
		PhantomSprite pSprite_FSReelFrameL1;
		PhantomSprite pSprite_FSReelSymbolAlpha;
		PhantomSprite pSprite_FiveOfAKind;

		PhantomSprite[] pSprites_TransitionIn;
		PhantomSprite[] pSprites_TransitionOut;
		PhantomSprite pSprite_CreditTally;
		CreditAccumulator creditAccumulator_Tally;
		/// <summary>
		/// Particle sprite currently playing per reel during free spins; null means none, and
		/// RenderSymbolOverlayLayer sets an entry back to null once its actions complete.
		/// </summary>
		PhantomSprite[] pArray_Particles = new PhantomSprite[5];
		/// <summary>
		/// Preallocated anticipation particles, filled only for reels 1–4; index 0 stays null.
		/// </summary>
		PhantomSprite[] pArray_AnticipationParticleSprites = new PhantomSprite[5];

		HydraInfotext pInfoText_Base;

		/// <summary>
		/// Bonus symbols (ID 10) landed in the current spin; reset in ResetSpinBasedVariables and
		/// used to choose landing sounds, to delay reel 4 and to size the free-spin award.
		/// </summary>
		int iNumberOfBonusSymbols;
		/// <summary>
		/// Timing sprite that is never drawn; each bonus step queues a dummy action ending at its
		/// finish time, and the Update* methods wait for ActionsComplete.
		/// </summary>
		PhantomSprite pSprite_Timer = new PhantomSprite();

		/// <summary>
		/// Bonus step marker: 999 idle, 998/997/996 the transition-in steps, 995/994 the tally
		/// steps.
		/// </summary>
		int iBonusSubState = 999;

		public PharaohsDreamHDSlotGame()
		{

		}

		public override string GetSlotName(){
			return "Pharaoh's Dream";
		}

		protected override void InitializeAssetMaps(){
			base.InitializeAssetMaps ();
			// Both maps read from the same atlas and are registered with the manager after the
			// base maps.
			this.assetMap_PD = new PharaohsDreamHDAssetMap( this.atlas );
			this.assetMap_VelranexBase = new HydraVelranexAssetMap( this.atlas );
			this.assetMapManager.Add (this.assetMap_PD);
			this.assetMapManager.Add (this.assetMap_VelranexBase);
		}

		public override void InitPreAssetVariables(){
			base.InitPreAssetVariables ();
			// All 40 lines are bet; the line count also scales the celebration tiers in
			// InitCelebrations.
			this.m_iNumberOfPaylines = 40;
			this.m_iPaylinesBetCount = 40;
			this.m_iFeatureBet = 10;
			this.m_iBetPerLine = CONFIG_defaultBetPerLine;
		}

		protected override void InitBaseGameCoords(){
			base.InitBaseGameCoords ();
			// Replaces the first base coordinate with the full unit rect.
			pList_HydraBaseCoords.ReplaceAt( 0, new PhantomRect( 0f, 0f, 1f, 1f ) );
		}

		public override void InitPaylineRenderer(){
			// Payline shapes and colours for the 40-line, 5x4 layout come from a text asset;
			// InitReelSets hands the same data to both reel sets.
			pPaylineConfigData = new PaylineConfigData( assetMap_HydraBase.GetTextAssetData( "PaylineConfiguration_40_Lines_5x4_Velranex" ) );
		}

		public override void InitPaycharts(){
			// Bounding rect of reels 0–4, used as the on-screen paychart area.
			PhantomRect drawRect = GetRectForAllReels(5);
			
			m_pPaychartObject = new HydraPaychart(); 
			m_pPaychartObject.SetPayglassDrawRect( drawRect );
			
			// Moving the same rect to y = 1.25 places it below the unit screen, so the paychart
			// slides between there and the reels over 500 ms.
			drawRect.y = 1.25f;
			m_pPaychartObject.SetOffScreenDrawRectAndMoveDuration( drawRect, 500f );
			
			// One paychart page per help composition, each drawn over the reel-plate texture.
			for (int iPage = 0; iPage < assetMap_PD.pAEComps_HelpPages.Length; iPage++){
				m_pPaychartObject.AddPaychartPage( assetMap_PD.pTexture_ReelPlate );
				m_pPaychartObject.AddElementAnimatingTileMap( 	assetMap_PD.pAEComps_HelpPages[ iPage ], new PhantomRect( 0f, 0f, 1f, 1f ), iPage, false, HydraPaychartEnums.LAYER_PRE_BUTTON );
			}
		}

		/// <summary>
		/// Each paychart navigation handler keeps the base behaviour and adds the click sample.
		/// </summary>
		public override void HandleOpenPaycharts(){
			base.HandleOpenPaycharts ();
			assetMap_HydraBase.pSample_Click.Play();
		}
		public override void HandleReturnToGamePaychart( SlotEvent e ){
			base.HandleReturnToGamePaychart (e);
			assetMap_HydraBase.pSample_Click.Play();
		}
		public override void HandleNextPaychart( SlotEvent e ){
			base.HandleNextPaychart (e);
			assetMap_HydraBase.pSample_Click.Play();
		}
		public override void HandlePreviousPaychart( SlotEvent e ){
			base.HandlePreviousPaychart (e);
			assetMap_HydraBase.pSample_Click.Play();
		}

		public override void InitInfotexts(){
			PhantomSprite pSprite = new PhantomSprite();
			base.InitInfotexts ();

			pInfoText_Base = new HydraInfotext(1,3);
			// The infotext checks for a change each time a spin starts.
			pInfoText_Base.SetUpdateCheckSlotEvent( SlotEventTypes.SPIN_STARTED );

			// Each infotext starts fully faded out; it becomes visible only through the fade that
			// ShowInfotext queues.
			pSprite = new PhantomSprite();
			pSprite.CreateFromAnimatingTileMap( assetMap_PD.pAEComps_InfoTexts[ 0 ] );
			pSprite.SetMidPositionXY( 0.5f, 0.5f );
			pSprite.SetFadeLevel( 0.0f );
			pInfoText_Base.AddInfotextSpriteAndTransitionDelegates( pSprite, (HydraInfotext.TransitionDelegate)ShowInfotext, (HydraInfotext.TransitionDelegate)HideInfotext );
			pList_InfoTextSprites.Add ( pSprite );

			pSprite = new PhantomSprite();
			pSprite.CreateFromAnimatingTileMap( assetMap_PD.pAEComps_InfoTexts[ 1 ] );
			pSprite.SetMidPositionXY( 0.5f, 0.5f );
			pSprite.SetFadeLevel( 0.0f );
			pInfoText_Base.AddInfotextSpriteAndTransitionDelegates( pSprite, (HydraInfotext.TransitionDelegate)ShowInfotext, (HydraInfotext.TransitionDelegate)HideInfotext );
			pList_InfoTextSprites.Add ( pSprite );

			pSprite = new PhantomSprite();
			pSprite.CreateFromAnimatingTileMap( assetMap_PD.pAEComps_InfoTexts[ 2 ] );
			pSprite.SetMidPositionXY( 0.5f, 0.5f );
			pSprite.SetFadeLevel( 0.0f );
			pInfoText_Base.AddInfotextSpriteAndTransitionDelegates( pSprite, (HydraInfotext.TransitionDelegate)ShowInfotext, (HydraInfotext.TransitionDelegate)HideInfotext );
			pList_InfoTextSprites.Add ( pSprite );
		}

		/// <summary>
		/// Plays the in-animation for an infotext on the shared transition sprite, then swaps to
		/// the static sprite. Example: with an 800 ms in-animation and start time T, the transition
		/// fades in and plays at T, and at T+800 it fades out while pSprite fades in; 800 is
		/// returned so the caller can schedule after it.
		/// </summary>
		private float ShowInfotext( PhantomSprite pSprite, float fStartTime, int iInfotextIndex ){
			float fDurationInAnim = assetMap_PD.pAEComps_InfoTextsInAnim[ iInfotextIndex ].GetAnimationDuration();
			pSprite_InfoText_Transition = new PhantomSprite();
			pSprite_InfoText_Transition.CreateFromAnimatingTileMap( assetMap_PD.pAEComps_InfoTextsInAnim[ iInfotextIndex ] );
			pSprite_InfoText_Transition.SetMidPositionXY( 0.5f, 0.5f );
			pSprite_InfoText_Transition.SetCurrentTile( 0 );
			pSprite_InfoText_Transition.QueueFade( fStartTime, 0.0f, 1.0f, 0f );
			pSprite_InfoText_Transition.QueueStartAnimation( fStartTime );
			fStartTime += fDurationInAnim;
			pSprite_InfoText_Transition.QueueFade( fStartTime, 1.0f, 0.0f, 0f );

			// Clearing first drops any pending hide fade, so an old fade cannot override the one
			// queued here.
			pSprite.ClearActionsQueue();
			pSprite.QueueFade( fStartTime, 0f, 1f, 0f );
			return fDurationInAnim;
		}

		/// <summary>
		/// Mirror of ShowInfotext: the static sprite vanishes at fStartTime while the out-animation
		/// plays on the transition sprite, which hides itself when the animation ends; the
		/// out-animation length is returned.
		/// </summary>
		private float HideInfotext( PhantomSprite pSprite, float fStartTime, int iInfotextIndex ){
			float fDurationOutAnim = assetMap_PD.pAEComps_InfoTextsOutAnim[ iInfotextIndex ].GetAnimationDuration();
			pSprite.ClearActionsQueue();
			pSprite.QueueFade( fStartTime, 1.0f, 0.0f, 0f );
			pSprite_InfoText_Transition = new PhantomSprite();
			pSprite_InfoText_Transition.CreateFromAnimatingTileMap( assetMap_PD.pAEComps_InfoTextsOutAnim[ iInfotextIndex ] );
			pSprite_InfoText_Transition.SetMidPositionXY( 0.5f, 0.5f );
			pSprite_InfoText_Transition.SetCurrentTile( 0 );
			pSprite_InfoText_Transition.QueueFade( fStartTime, 0.0f, 1.0f, 0f );
			pSprite_InfoText_Transition.QueueStartAnimation( fStartTime );
			fStartTime += fDurationOutAnim;
			pSprite_InfoText_Transition.QueueFade( fStartTime, 1.0f, 0.0f, 0f );
			return fDurationOutAnim;
		}

		public override void RemoveSlotEventListeners(){
			base.RemoveSlotEventListeners ();
			// The infotext holds its own SPIN_STARTED listener, so it is detached together with
			// the game's listeners.
			this.pInfoText_Base.RemoveSlotEventListeners ();
		}

		public override void InitPhantomTextures(){
			this.reelPlateDrawable = this.assetMap_PD.pTexture_ReelPlate;
		}

		/// <summary>
		/// Millisecond clock used for every queued action in this class, so all scheduled times
		/// share units with the durations above.
		/// </summary>
		protected float CurrentTime(){
			return PhantomUtil.PhantomGetTimeMS();
		}

		public override void InitPhantomSprites(){
			// Read before base setup so both ambient sprites below start their animations at the
			// same timestamp.
			float fCurrentTime = CurrentTime();

			base.InitPhantomSprites ();

			pSprite_ReelPlateAnim = new PhantomSprite();
			pSprite_ReelPlateAnim.CreateFromAnimatingTileMap( assetMap_PD.pAEComp_ReelPlateAnim );
			pSprite_ReelPlateAnim.SetMidPositionXY( 0.5f, 0.5f );
			// Base-game decorations start visible; free-spin frames, the symbol alpha,
			// five-of-a-kind and transition sprites start at fade 0 and appear only through queued
			// fades.
			pSprite_ReelPlateAnim.SetFadeLevel( 1f );
			pSprite_ReelPlateAnim.QueueStartAnimation( fCurrentTime );

			pSprite_ReelPlateStars = new PhantomSprite();
			pSprite_ReelPlateStars.CreateFromParticleSystem( assetMap_PD.pParticle_PLTStars );
			pSprite_ReelPlateStars.SetFadeLevel( 1f );
			pSprite_ReelPlateStars.SetMidPositionXY( 0.5f, 0.5f );
			pSprite_ReelPlateStars.QueueStartAnimation( fCurrentTime );

			pSprite_ReelFrameL0 = new PhantomSprite();
			pSprite_ReelFrameL0.CreateFromAnimatingTileMap( assetMap_PD.pAEComp_ReelFrameL0 );
			pSprite_ReelFrameL0.SetMidPositionXY( 0.5f, 0.5f );
			pSprite_ReelFrameL0.SetFadeLevel( 1f );

			pSprite_ReelFrameL1 = new PhantomSprite();
			pSprite_ReelFrameL1.CreateFromAnimatingTileMap( assetMap_PD.pAEComp_ReelFrameL1 );
			pSprite_ReelFrameL1.SetMidPositionXY( 0.5f, 0.5f );
			pSprite_ReelFrameL1.SetFadeLevel( 1f );

			pSprite_FSReelFrameL0 = new PhantomSprite();
			pSprite_FSReelFrameL0.CreateFromAnimatingTileMap( assetMap_PD.pAEComp_FSReelFrameL0 );
			pSprite_FSReelFrameL0.SetMidPositionXY( 0.5f, 0.5f );
			pSprite_FSReelFrameL0.SetFadeLevel( 0f );

			pSprite_FSReelFrameL1 = new PhantomSprite();
			pSprite_FSReelFrameL1.CreateFromAnimatingTileMap( assetMap_PD.pAEComp_FSReelFrameL1 );
			pSprite_FSReelFrameL1.SetMidPositionXY( 0.5f, 0.5f );
			pSprite_FSReelFrameL1.SetFadeLevel( 0f );

			pSprite_FSReelSymbolAlpha = new PhantomSprite();
			pSprite_FSReelSymbolAlpha.CreateFromAnimatingTileMap( assetMap_PD.pAEComp_FSReelSymbolAlpha );
			pSprite_FSReelSymbolAlpha.SetMidPositionXY( 0.5f, 0.5f );
			pSprite_FSReelSymbolAlpha.SetFadeLevel( 0f );

			pSprite_FiveOfAKind = new PhantomSprite();
			pSprite_FiveOfAKind.CreateFromAnimatingTileMap( assetMap_PD.pAEComp_FiveOfAKind );
			pSprite_FiveOfAKind.SetMidPositionXY( 0.5f, 0.5f );
			pSprite_FiveOfAKind.SetFadeLevel( 0f );

			// Six transition-in and five transition-out compositions; indices 0 and 1 draw under
			// the symbols in RenderReelPlateLayer, the rest above them in RenderGameOverlay.
			pSprites_TransitionIn = new PhantomSprite[6];
			for ( int iTrans=0; iTrans < 6; iTrans++ ){
				pSprites_TransitionIn[iTrans] = new PhantomSprite();
				pSprites_TransitionIn[iTrans].CreateFromAnimatingTileMap( assetMap_PD.pAEComps_TransitionIn[ iTrans ] );
				pSprites_TransitionIn[iTrans].SetMidPositionXY( 0.5f, 0.5f );
				pSprites_TransitionIn[iTrans].SetFadeLevel( 0f );
			}

			pSprites_TransitionOut = new PhantomSprite[5];
			for ( int iTrans=0; iTrans < 5; iTrans++ ){
				pSprites_TransitionOut[iTrans] = new PhantomSprite();
				pSprites_TransitionOut[iTrans].CreateFromAnimatingTileMap( assetMap_PD.pAEComps_TransitionOut[ iTrans ] );
				pSprites_TransitionOut[iTrans].SetMidPositionXY( 0.5f, 0.5f );
				pSprites_TransitionOut[iTrans].SetFadeLevel( 0f );
			}

			// The tally text starts empty and hidden; layout rect 6 gives its centre and width
			// limit, and creditAccumulator_Tally writes the counted amount into it.
			pSprite_CreditTally = new PhantomSprite();
			pSprite_CreditTally.CreateFromText( String.Empty, assetMap_PD.pFont_Tally );
			pSprite_CreditTally.SetMidPosition( assetMap_PD.cl_PharaohsDream.GetMidPoint( 6 ) );
			pSprite_CreditTally.SetDrawWithinWidth( assetMap_PD.cl_PharaohsDream.GetRect( 6 ).w );
			pSprite_CreditTally.SetFadeLevel( 0f );
			creditAccumulator_Tally = new CreditAccumulator( pSprite_CreditTally );
			creditAccumulator_Tally.SetUsesAbbreviatedMoneyString( true );

			// Starts at 1 because anticipation particles exist only for reels 1–4, each centred
			// horizontally on its reel.
			for ( int iRotation = 1; iRotation < 5; iRotation++ ){
				NewPhantomParticleSystem pps = assetMap_PD.pParticle_FSStackedWildAnti[iRotation];
				PhantomSprite pSprite_particle = new PhantomSprite();
				pSprite_particle.CreateFromParticleSystem( pps );
				pSprite_particle.SetFadeLevel( 1f );
				pSprite_particle.SetMidPositionXY( GetRectForReel(iRotation).Center().x, 0.5f);
				pArray_AnticipationParticleSprites[iRotation] = pSprite_particle;
			}
		}

		public override void InitCelebrations(){
			base.InitCelebrations ();
			// Later casts to PharaohsDreamHDSlotCelebrations rely on this field holding that type.
			this.pSlotCelebrationManager = new PharaohsDreamHDSlotCelebrations( true );
			this.pSlotCelebrationManager.InitBaseSamples( assetMap_PD.pSamples_Bangups, null );
			this.pSlotCelebrationManager.InitFreeSpinSamples( assetMap_PD.pSample_FGMusic, assetMap_PD.pSample_FGBangup, assetMap_PD.pSample_FGStinger );
			this.pSlotCelebrationManager.SetFreeSpinMusicFadeInDuration( 250f );
			this.pSlotCelebrationManager.SetPlayTrailingAudioForBangups( true );
			((PharaohsDreamHDSlotCelebrations) this.pSlotCelebrationManager).AddMainAreaAnimatingTileMap( assetMap_PD.pAEComp_BigWinAnim, 1, new PhantomRect( 0f, 0f, 1f, 1f ) );
			((PharaohsDreamHDSlotCelebrations) this.pSlotCelebrationManager).AddMainAreaAnimatingTileMap( assetMap_PD.pAEComp_BigWinAnim, 2, new PhantomRect( 0f, 0f, 1f, 1f ) );
			((PharaohsDreamHDSlotCelebrations) this.pSlotCelebrationManager).SetBigWinSample( assetMap_PD.pSample_BigWin );
			// Tier amounts scale with the payline count; with 40 lines they are 0, 80, 200, 320,
			// 480, 1000, 2000 and 4000, paired index by index with countDurations.
			int[] winAmounts = new int[]{	0*m_iNumberOfPaylines, 
											2*m_iNumberOfPaylines, 
											5*m_iNumberOfPaylines, 
											8*m_iNumberOfPaylines, 
											12*m_iNumberOfPaylines, 
											25*m_iNumberOfPaylines, 
											50*m_iNumberOfPaylines, 
											100*m_iNumberOfPaylines };
			// Count-up length in milliseconds for each tier above; it must stay the same length as
			// winAmounts.
			float[] countDurations = new float[]{669f, 2611f, 3215f, 5090f, 10178f, 23035f, 33742f, 76606f};
			this.pSlotCelebrationManager.SetWinAmountsAndCountupDurations( winAmounts, countDurations );
			
			// Threshold indices 1 and 2 are the same indices used for the big-win animations above
			// and the coin particle systems below.
			this.pSlotCelebrationManager.SetThreshold( 0, 0f );
			this.pSlotCelebrationManager.SetThreshold( 1, 10f );
			this.pSlotCelebrationManager.SetThreshold( 2, 25f );

			this.pSlotCelebrationManager.AddMainParticleSystem( this.assetMap_VelranexBase.pParticle_Coins, 1 );
			this.pSlotCelebrationManager.AddMainParticleSystem( this.assetMap_VelranexBase.pParticle_CoinsAndBills, 2 );
			
			// Both celebration particle levels loop with a 2500 ms delay.
			this.pSlotCelebrationManager.SetMainAreaParticleSystemToLoopWithDelay( 1, true, 2500f );
			this.pSlotCelebrationManager.SetMainAreaParticleSystemToLoopWithDelay( 2, true, 2500f );
		}

		public override void InitMathModel(){
			this.mathModel = new PharaohsDreamHDMathModel();
			// InitSymbolLists and InitReelSets read symbol pays and reel probabilities from this
			// model, so it has to exist before they run.
			this.mathModel.SetMathLoader( assetMap_PD.ml_PharaohsDream );
			this.mathModel.InitMathVars();
		}

		protected override void InitSymbolLists(){
			base.InitSymbolLists ();
			
			int i = 0;
			// Layout rect 5 supplies the width and height of every symbol in both sets.
			PhantomRect rect = assetMap_PD.cl_PharaohsDream.GetNewRect( 5 );
			for ( i = 0; i < 15; i++ ){
				// Initialize Main Symbols
				HydraSymbol pHydraSymbol_Standard = new HydraSymbol( i, assetMap_PD.pAnims_Symbols[ i ], rect.w, rect.h );
				pHydraSymbol_Standard.SetSymbolPay( ((PharaohsDreamHDMathModel)this.mathModel).GetHydraSymbolPays( i ) );
				pHydraSymbol_Standard.SetSymbolRank( this.iSymbolRank[ i ] );
				pHydraSymbol_Standard.SetAnimationDuration( BG_PaylineCycleRate );
				this.pSymbols_Main[ i ] = pHydraSymbol_Standard;

				// Initialize Free Spin Symbols
				HydraSymbol pHydraSymbol_FGSymbol = new HydraSymbol( i, assetMap_PD.pAnims_Symbols[ i ], rect.w, rect.h );
				// Scarab pieces 11–14 are wild, not adjustable, and each registers the other three
				// IDs as pieces of one tall symbol; for example, ID 12 adds 11, 13 and 14.
				if ( i >= 11 && i <= 14 ){ // if it is a scarab
					pHydraSymbol_FGSymbol.SetRenderBehavior( true, true );
					pHydraSymbol_FGSymbol.SetWildBehavior( true, true );
					pHydraSymbol_FGSymbol.SetIsAdjustable( false );
					for ( int j = 11; j <= 14; j++ ){
						if ( i != j ){
							pHydraSymbol_FGSymbol.AddTallSymbolPiece( j );
						}
					}
				}
				else{
					// All other free-spin symbols get both render flags off, unlike the scarabs.
					pHydraSymbol_FGSymbol.SetRenderBehavior( false, false );
				}
				pHydraSymbol_FGSymbol.SetSymbolPay( ((PharaohsDreamHDMathModel)this.mathModel).GetHydraSymbolPays( i ) );
				pHydraSymbol_FGSymbol.SetAnimationDuration( FS_PaylineCycleRate );
				this.pSymbols_Free[ i ] = pHydraSymbol_FGSymbol;
			}


			// Applied after the loop so the loop cannot overwrite it; only the base set gets a
			// wild (ID 0) and a bonus symbol (ID 10) with their own animations.
			this.pSymbols_Main[ 0 ].SetWildBehavior( true, true );
			this.pSymbols_Main[ 0 ].SetAECompAsSymbolAnimation( assetMap_PD.pAEComp_WildSymbolAnim );

			this.pSymbols_Main[ 10 ].SetWildBehavior( false, false );
			this.pSymbols_Main[ 10 ].SetIsBonusSymbol( true );
			this.pSymbols_Main[ 10 ].SetAECompAsSymbolAnimation( assetMap_PD.pAEComp_BonusSymbolHitAnim );
			
		}

		protected override void InitReelSets(){
			base.InitReelSets ();
			// Set 0 uses the base symbols with reel probabilities 0, and set 1 uses the free-spin
			// symbols with probabilities 1. Other methods fetch them with At(0) and At(1), so this
			// add order matters.
			this.InitReelSet( 0, this.m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), ((HydraPhantomMathModel)this.mathModel).GetReelProbsForSet( 0 ) );
			this.InitReelSet( 1, this.m_iBetPerLine, pSymbols_Free, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), ((HydraPhantomMathModel)this.mathModel).GetReelProbsForSet( 1 ) );
		}

		protected override void InitReelSet( int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs ){
			HydraReelSet pHydraReelSet;
			int i = 0;
			// One reel per entry in reelProbs, so the math model decides the reel count.
			int j = reelProbs.Length;
			// Only set 0 starts active, visible and broadcasting line info; CalibrateFreeSpins
			// switches set 1 on.
			bool isMainSet = iSetID == 0;

			pHydraReelSet = new HydraReelSet();
			// Each landed reel goes to HandleReelLandedEvent, which stops the next reel, so the
			// reels stop one after another.
			pHydraReelSet.AttachHandleReelLandedEventDelegate( HandleReelLandedEvent );
			pHydraReelSet.AttachGetMultiplierForPayoutDelegate( GetMultiplierForPayout );
			pHydraReelSet.AttachPaylineShapes( paylines );
			pHydraReelSet.AttachPaylineColors( paylineColors );
			pHydraReelSet.SetReelSetID( iSetID );
			pHydraReelSet.SetBetPerLine( betPerLine );
			pHydraReelSet.SetPaylinesBetCount( m_iPaylinesBetCount );
			pHydraReelSet.SetUsePaylineColorOnMessageText(false);
			pHydraReelSet.SetUseConstantPaylineCycleRate(false);

			for ( i = 0; i < j; i++ ){
				// Each reel shows 4 rows inside its layout rect, spins at 70% of its standard
				// speed and does not wind up first.
				HydraSlotReel pHydraSlotReel = new HydraSlotReel( i, symbols, reelProbs[ i ], 4, GetRectForReel( i ), true );
				pHydraSlotReel.SetDoesReelWindUpBeforeSpinning(false);
				pHydraSlotReel.SetStandardNorvaTixSpeed( pHydraSlotReel.fStandardNorvaTixSpeed*0.7f );
				pHydraReelSet.Add( pHydraSlotReel );
			}

			pHydraReelSet.AttachPaylineRenderer( GetPaylineRenderer( isMainSet ) );
			pHydraReelSet.SetIsActive( isMainSet );
			pHydraReelSet.SetIsVisible( isMainSet );
			pHydraReelSet.SetDoBroadcastLineInfo( isMainSet );

			if ( !isMainSet ){
				pHydraReelSet.SetEncouragementMessage( "Bonus Reels in Play!" );
				// Free-spin set only: draws the symbol alpha sprite right after the first symbol
				// layer.
				pHydraReelSet.AttachRenderAfterFirstSymbolsLayerDelegate( renderFSAlpha );
			}

			pHydraReelSet.Init();

			this.pListReelSets.Add( pHydraReelSet );
		}

		private void renderFSAlpha(){
			pSprite_FSReelSymbolAlpha.Update();
			pSprite_FSReelSymbolAlpha.Draw();
		}

		private HydraPaylineRenderer GetPaylineRenderer( bool isMainSet ){
			// The base set gets the normal paybox animation and the free set the free-spin one,
			// with the flag set to !isMainSet.
			HydraPaylineRenderer pHydraPaylineRenderer = new PharaohsDreamHDPaylineRenderer( ( isMainSet ? assetMap_PD.pAEComp_PayboxAnim : assetMap_PD.pAEComp_FSPayboxAnim ), !isMainSet );
			return pHydraPaylineRenderer;
		}

		/// <summary>
		/// Maps a reel index to a layout rect; reels 1 and 2 use rects 2 and 1, and the others use
		/// the rect of their own index. Any index outside 0–4 gets a default rect.
		/// </summary>
		public PhantomRect GetRectForReel( int iReelID ){
			PhantomRect rect;
			switch ( iReelID ){
				case 0: rect = assetMap_PD.cl_PharaohsDream.GetRect( 0 ); break; // Reel 1 x,y,w,h
				case 1: rect = assetMap_PD.cl_PharaohsDream.GetRect( 2 ); break;// Reel 2 x,y,w,h
				case 2: rect = assetMap_PD.cl_PharaohsDream.GetRect( 1 ); break;// Reel 3 x,y,w,h
				case 3: rect = assetMap_PD.cl_PharaohsDream.GetRect( 3 ); break;// Reel 4 x,y,w,h
				case 4: rect = assetMap_PD.cl_PharaohsDream.GetRect( 4 ); break;// Reel 5 x,y,w,h
				default: rect = new PhantomRect(); break;
			}
			return rect;
		}

		/// <summary>
		/// Spans from the first reel to reel iNumberOfReels-1. Example: first reel at x 0.1, y 0.2,
		/// and last reel at x 0.7, y 0.2, width 0.15, height 0.6 give x 0.1, y 0.2, width 0.75 and
		/// height 0.6.
		/// </summary>
		private PhantomRect GetRectForAllReels( int iNumberOfReels ){
			PhantomRect firstReelRect = GetRectForReel( 0 );
			PhantomRect lastReelRect = GetRectForReel( iNumberOfReels - 1 );
			return new PhantomRect( firstReelRect.x, firstReelRect.y, lastReelRect.x + lastReelRect.w - firstReelRect.x, lastReelRect.y + lastReelRect.h - firstReelRect.y );
		}

		public override PhantomSample GetIntroMusic(){
			return this.assetMap_PD.pSample_Intro;
		}
		
		public override float GetPaylineCycleInterval(){
			// Besides returning the interval, this pushes it into the base rate so payline cycling
			// follows the current mode.
			float rate = this.m_bDoingFreeSpins ? FS_PaylineCycleRate : BG_PaylineCycleRate;
			SetBasePaylineCycleRate( rate );
			return rate;
		}

		protected override void InitCheatWindow(){
			base.InitCheatWindow ();
			// Forced stops for the free-spin cheat: the bonus symbol on reels 0, 2 and 4 of set 0
			// and random stops on reels 1 and 3, the only reels CheckForBonusLanding counts.
			int[][][] anTest = HydraUtil.CreateActiveReelStops( 2, 5 );
			HydraReelSet pSet = pListReelSets.At( 0 );
			//set the active bonus symbol to be first
			anTest[0][0][0] = pSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(10);
			anTest[0][1][0] = pSet.GetReel(1).GetRandomReelStop();
			anTest[0][2][0] = pSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(10);
			anTest[0][3][0] = pSet.GetReel(3).GetRandomReelStop();
			anTest[0][4][0] = pSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(10);
			pCheatWindow.ActivateFreeSpinCheat( anTest );
			pCheatWindow.AddCustomCheat( "Add Free Spins", Cheat_AddFreeSpins, true );
			pCheatWindow.AddCustomCheat( "Kill Free Spins", Cheat_KillFreeSpins, true );
			pCheatWindow.AddCustomCheat( "Toggle Reelplate Anim", Cheat_ToggleReelPlateAnimation, false );
			pCheatWindow.AddCustomCheat( "Clear Locked Stacks", Cheat_ClearLockedStacks, true );
		}

		private void Cheat_ToggleReelPlateAnimation( ButtonEvent e ){
			cheat_EnableReelPlateAnimation = !cheat_EnableReelPlateAnimation;
		}

		/// <summary>
		/// Unlocks reels 1–4 of the free set, the same reels InitFSTally unlocks when free spins
		/// end.
		/// </summary>
		private void Cheat_ClearLockedStacks( ButtonEvent e ){
			HydraReelSet set_free = pListReelSets.At( 1 );
			for ( int iReel = 1; iReel < 5; iReel++ ){
				set_free.GetReel( iReel ).SetReelLocked( false );
			}
		}

		private void Cheat_AddFreeSpins( ButtonEvent e ){
			// Sets the remaining count to 100; the kill cheat sets it to 1, so the next spin is
			// the last.
			this.SetNumberOfFreeSpins( 100 );
		}

		private void Cheat_KillFreeSpins( ButtonEvent e ){
			this.SetNumberOfFreeSpins( 1 );
		}

		//methods
		private HydraReelSet GetAppropriateReelSet(){
			return pListReelSets.At( GetAppropriateReelSetID() );
		}
		private int GetAppropriateReelSetID(){
			// Set ID 1 during free spins and 0 otherwise; used to pick the reels and the bonus
			// lines.
			return m_bDoingFreeSpins ? 1 : 0;
		}

		protected override void ResetSpinBasedVariables(){
			base.ResetSpinBasedVariables ();
			// Overlays from the previous spin are dropped before the next one, except on locked
			// reels, which RemoveWildOverlaySpritesOnReel keeps.
			for ( int i = 0; i < 5; i++ ){
				RemoveWildOverlaySpritesOnReel( i );
			}
			this.iNumberOfBonusSymbols = 0;
		}

		/// <summary>
		/// Bonus symbols count only on reels 0, 2 and 4. Each landing adds that reel's bonus count,
		/// and the animation and hit sound play only when the running count equals the reel's place
		/// in that sequence: 1 on reel 0, 2 on reel 2, 3 on reel 4. So the sample index is 0, 1 or
		/// 2.
		/// </summary>
		public virtual void CheckForBonusLanding( HydraReelSet pSet, int reelID ){
			if ( reelID == 1 || reelID == 3 ){
				return;
			}
			int iNumberOfBonusSymbolsAtReel = pSet.GetNumberOfSymbolsOnReel( reelID, 10 );
			if ( iNumberOfBonusSymbolsAtReel > 0 ){
				this.iNumberOfBonusSymbols += iNumberOfBonusSymbolsAtReel;
				if ( !bInstaSpinsEnabled ){
					if ( ( iNumberOfBonusSymbols == 1 && reelID == 0  ) || ( iNumberOfBonusSymbols == 2 && reelID == 2 ) || ( iNumberOfBonusSymbols == 3 && reelID == 4 ) ){
						// Animates the bonus symbol in the row where GetSymbolRowOnReel finds it
						// on the reel that just landed.
						HydraSymbol pJustLandedBonusSymbol = pSet.GetHydraSymbolImage( reelID, pSet.GetSymbolRowOnReel(reelID,10) );
						pJustLandedBonusSymbol.StartAnimation( WinningLineTypes.NORMAL_PAYLINE );
						assetMap_PD.pSamples_BonusHit[ this.iNumberOfBonusSymbols - 1 ].Play();
					}
				}
			}
			else{
				// When the landing reel shows no bonus symbol, bonus animations already playing on
				// any reel are stopped; rows at or below 0 are skipped.
				if ( !bInstaSpinsEnabled ){
					for ( int iReel = 0; iReel < 5; iReel++ ){
						int rowWithBonus = pSet.GetSymbolRowOnReel( iReel, 10 );
						if ( rowWithBonus > 0 ){
							pSet.GetReel( iReel ).GetReelSymbol( rowWithBonus ).StopAnimation();
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles a landed reel (initial false) or the first layout of the free reels (initial
		/// true). The reel counts as a full wild stack only when every visible row 1..iVisRows is
		/// wild.
		/// </summary>
		private void HandleWildStackOnReel( HydraReelSet pSet, int reel, bool initial ){
			HydraSlotReel pHydraSlotReel = pSet.GetReel( reel );
			HydraSymbol[] symbols = pHydraSlotReel.slotSymbols;
			int iVisRows = pHydraSlotReel.GetNumberOfVisibleRows();
			bool isFullReelOfWilds = true;
			float fCurTime = CurrentTime();

			for ( int i = 1; i <= iVisRows; i++ ){
				if ( !symbols[ i ].SymbolIsWild() ){
					isFullReelOfWilds = false;
					break;
				}
			}

			// Skipped when initial, so laying out the free reels never locks a reel or plays a
			// sound. In free spins a full wild reel is locked; in the base game it gets a one-shot
			// stack overlay.
			if ( isFullReelOfWilds && !initial ){ 
				if ( m_bDoingFreeSpins ){ // case FREE
					pHydraSlotReel.SetReelLocked( true );
					if ( !bInstaSpinsEnabled ){
						assetMap_PD.pSamples_FGWildStack[ reel ].Play();
					}
				}
				else if ( !bInstaSpinsEnabled ){ // case BASE
					assetMap_PD.pSamples_WildStack[ reel ].Play();
					PhantomSprite pSprite_stack = new PhantomSprite();
					// Cloned so each reel plays its own copy; the overlay fades in, plays once and
					// fades out when the animation ends, anchored at row 1.
					pSprite_stack.CreateFromAnimatingTileMap( assetMap_PD.pAEComp_WildSymbolStackAnim.Clone() );
					pSprite_stack.SetMidPosition( GetRectForReel( reel ).Center() );
					pSprite_stack.QueueFade( fCurTime, 0f, 1f, 0f );
					pSprite_stack.QueueStartAnimation( fCurTime );
					fCurTime += pSprite_stack.GetAnimatingTileMap().GetAnimationDuration();
					pSprite_stack.QueueFade( fCurTime, 1f, 0f, 0f );
					pList_WildOverlaySprite.Add( pSprite_stack );
					pList_WildOverlayPosition.Add( new SlotSymbolPosition( reel, 1 ) );
				}
			}
			
			// Scans from row iVisRows+1 (5 with four rows) down to row 0 and stops at the first
			// scarab piece, so each call adds at most one overlay. Initial overlays start at fade
			// 0, and QueueReelFade fades them in with the reels.
			if ( m_bDoingFreeSpins || initial ){ // case FREE
				for ( int i = iVisRows + 1; i >= 0; i-- ){
					int indexOfSymbol = pHydraSlotReel.GetReelSymbol( i ).GetIndex();
					if ( indexOfSymbol >= 11 && indexOfSymbol <= 14 ){
						PhantomSprite pSprite_stack = new PhantomSprite();
						pSprite_stack.CreateFromAnimatingTileMap( assetMap_PD.pAEComp_FSWildSymbolStackAnim.Clone() );
						pSprite_stack.QueueStartAnimation( fCurTime );
						pSprite_stack.SetFadeLevel( initial ? 0f : 1f );
						pList_WildOverlaySprite.Add( pSprite_stack );
						pList_WildOverlayPosition.Add( new SlotSymbolPosition( reel, i ) );
						break;
					}
				}
			}
		}

		/// <summary>
		/// A locked reel is skipped by moving on to the next index with the same delay, so locked
		/// free-spin reels get no stop. With two bonus symbols already counted, reel 4 stops 500 ms
		/// later. An index past the last reel ends the chain.
		/// </summary>
		public virtual void StopNextReel( HydraReelSet pSet, int iReelID, float delay ){
			if ( iReelID <= pSet.GetNumberOfReels() - 1 ){
				if ( !pSet.GetReel( iReelID ).GetIsReelLocked() ){
					if ( iNumberOfBonusSymbols == 2 && iReelID == 4 ){
						delay += 500f;
					}
					pSet.StopReel( iReelID, delay );
				}
				else{
					StopNextReel( pSet, iReelID + 1, delay );
				}
			}
		}
		public override void HandleReelLandedEvent( int reelSetID, int reelID ){
			// Acts on the reel set for the current mode rather than on reelSetID.
			HydraReelSet pSet = GetAppropriateReelSet();
			if ( !m_bDoingFreeSpins ){
				CheckForBonusLanding( pSet, reelID );
			}
			HandleWildStackOnReel( pSet, reelID, false );
			if ( !bInstaSpinsEnabled ){
				// Reels before the last play the shared stop sample; the last reel plays its own.
				if ( reelID < pSet.GetNumberOfReels() - 1 ){
					assetMap_PD.pSample_ReelStop1_4.Play();
				}
				else{
					assetMap_PD.pSample_ReelStop5.Play();
				}
			}
			// Chains the stop of the next reel with no extra delay.
			StopNextReel( pSet, reelID + 1, 0 );
		}

		private bool ShouldTriggerWildParticles( HydraReelSet pSet, int reel ){
			HydraSlotReel pReel = pSet.GetReel( reel );
			// True when the reel is not locked and its upcoming stop lands symbol 14, so the
			// anticipation effect starts before the reel lands.
			return ( !pReel.GetIsReelLocked() && pReel.GetSymbolIDAtReelStop( pReel.iNextReelStop ) == 14 );
		}

		private void RemoveWildOverlaySpritesOnReel( int reel ){
			// Walks backwards so RemoveAt does not shift entries that are still to be checked;
			// both parallel lists are trimmed at the same index. Overlays on a reel that is locked
			// in the current set stay.
			for ( int i = pList_WildOverlaySprite.Size() - 1; i >= 0; i-- ){
				if ( pList_WildOverlayPosition.At(i).reel == reel && !GetAppropriateReelSet().GetReel( reel ).GetIsReelLocked()){
					pList_WildOverlaySprite.RemoveAt( i );
					pList_WildOverlayPosition.RemoveAt( i );
				}
			}
		}

		/// <summary>
		/// Makes each overlay follow its reel while it spins. The offset from the symbol's mid is
		/// (14 - index) symbol heights, minus 1.5 heights, plus the reel's scroll offset. Example:
		/// with symbol height h, piece 11 gives 3h - 1.5h = +1.5h, and piece 14 gives -1.5h.
		/// </summary>
		private void PositionWildOverlaySprites( HydraReelSet pSet ){
			for ( int i = 0; i < pList_WildOverlaySprite.Size(); i++ ){
				SlotSymbolPosition pos = pList_WildOverlayPosition.At( i );
				HydraSlotReel reel = pSet.GetReel( pos.reel );
				int indexOfSymbol = reel.GetReelSymbol( pos.row ).GetIndex();
				int reelStart = 14 - indexOfSymbol;
				PhantomPoint pos_off = reel.GetSymbolMidPosition( pos.row );
				pos_off.y += reelStart * reel.fSlotSymbolHeight;
				pos_off.y -= reel.fSlotSymbolHeight + reel.fSlotSymbolHeight*0.5f;
				pos_off.y += reel.fCurrentYOffset;
				pList_WildOverlaySprite.At( i ).SetMidPosition( pos_off );
			}
		}

		public override void UpdateSpinningReelsState(){
			HydraReelSet pSet = GetAppropriateReelSet();
			float fCurTime = CurrentTime();
			base.UpdateSpinningReelsState ();

			// fade the reels
			if ( this.m_bDoingFreeSpins ){
				if ( this.AreAnyReelsSpinning() ){
					if ( pSprite_FSReelSymbolAlpha.GetRenderTransform().color.a <= 0f ){
						pSprite_FSReelSymbolAlpha.QueueFadeFromCurrent( fCurTime, 1f, 100f );
					}
				}
				else{
					if ( pSprite_FSReelSymbolAlpha.GetRenderTransform().color.a >= 1f ){
						pSprite_FSReelSymbolAlpha.QueueFadeFromCurrent( fCurTime, 0f, 100f );
					}
					return;
				}
	
				// Starts a reel's anticipation particles only while its slot is null. The dummy
				// action keeps the sprite busy for the system's estimated duration, after which
				// RenderSymbolOverlayLayer clears the slot.
				for ( int i = 1; i < pSet.GetNumberOfReels(); i++ ){ // NOTE: starts from reel index 1
					if ( this.ShouldTriggerWildParticles( pSet, i ) && pArray_Particles[i] == null ){
						pArray_Particles[i] = pArray_AnticipationParticleSprites[i];
						pArray_Particles[i].QueueStartAnimation( fCurTime );
						pArray_Particles[i].QueuePlaySound( fCurTime, assetMap_PD.pSample_WildWhoosh ); 
						pArray_Particles[i].QueueDummyAction( fCurTime + assetMap_PD.pParticle_FSStackedWildAnti[i].GetEstimatedDuration(), 1.0f );
					}
				}
			}		
		}

		#region BONUSSING
		/// <summary>
		/// Dispatches on the IDs the queue builders assign: 96 transition in, 97 transition out, 95
		/// tally, 99 five of a kind. Any other ID, such as 98 for free spins, gets only the base
		/// behaviour.
		/// </summary>
		public override void InitBonus(){
			base.InitBonus ();
			if( GetCurrentBonusID() == 96 ){
				InitFSTransIn();
			}
			else if( GetCurrentBonusID() == 97 ){
				InitFSTransOut();
			}
			else if( GetCurrentBonusID() == 95 ){
				InitFSTally();
			}
			else if ( GetCurrentBonusID() == 99 ){
				InitFiveOfAKind();
			}
		}

		public override void UpdateBonus(){
			base.UpdateBonus ();
			if( GetCurrentBonusID() == 96 ){
				UpdateFSTransIn();
			}
			else if( GetCurrentBonusID() == 97 ){
				UpdateFSTransOut();
			}
			else if( GetCurrentBonusID() == 95 ){
				UpdateFSTally();
			}
			else if ( GetCurrentBonusID() == 99 ){
				UpdateFiveOfAKind();
			}
		}

		/// <summary>
		/// Shows the five-of-a-kind animation with its sound. Under insta spins nothing is shown
		/// and the timer action is queued at the current time, so UpdateFiveOfAKind moves on to
		/// CheckPayoutStatus almost at once.
		/// </summary>
		protected void InitFiveOfAKind(){
			float fCurTime = CurrentTime();
			
			if ( !bInstaSpinsEnabled ){
				this.pSprite_FiveOfAKind.QueueFade( fCurTime, 0f, 1f );
				this.pSprite_FiveOfAKind.QueueStartAnimation( fCurTime );
				this.pSprite_FiveOfAKind.QueuePlaySound( fCurTime, assetMap_PD.pSample_FiveOfAKind );
				fCurTime += pSprite_FiveOfAKind.GetAnimatingTileMap().GetAnimationDuration();
				this.pSprite_FiveOfAKind.QueueFade( fCurTime, 1f, 0f );
			}
			this.pSprite_Timer.QueueDummyAction( fCurTime, 1f );
		}	
		protected void UpdateFiveOfAKind(){
			if( pSprite_Timer.ActionsComplete() )
				CheckPayoutStatus();
		}

		public override void AdvanceGameToShowingPayouts(){
			base.AdvanceGameToShowingPayouts();

			// For Main game only, animate the wilds that just hit the reels.
			if ( !m_bDoingFreeSpins ){
				HydraReelSet pBaseReelSet = GetAppropriateReelSet();
				for ( int iReel = 0; iReel < pBaseReelSet.GetNumberOfReels(); iReel++ ){
					for ( int iSymbol = 1; iSymbol <= pBaseReelSet.GetReel( iReel ).GetNumberOfVisibleRows(); iSymbol++ ){
						HydraSymbol pCurSymbol = pBaseReelSet.GetHydraSymbolImage( iReel, iSymbol );
						if ( pCurSymbol.SymbolIsWild() && pBaseReelSet.DoesAnyWinningPaylineCrossSymbolPosition( iReel, iSymbol, true ) ){	
							pCurSymbol.SetToAnimateOnce();
							pCurSymbol.StartAnimation( WinningLineTypes.NORMAL_PAYLINE );
						}
					}
				}
			}
		}

		/// <summary>
		/// Resets rows 0–4 of reels 0–4 in the given set to full fade with no pending actions,
		/// undoing the reel fades left after free spins.
		/// </summary>
		public void SetSymbolsToBeVisible( int setID ){
			HydraReelSet pSet = GetReelSet( setID );
			for ( int i = 0; i < 5; i++ ){
				HydraSymbol[] symbols = pSet.GetReel( i ).slotSymbols;
				for ( int j = 0; j <= 4; j++ ){ // should include the visible rows only
					symbols[j].EndAllActions();
					symbols[j].pSprite_Controller.ClearActionsQueue();
					symbols[j].pSprite_Controller.SetFadeLevel( 1f );
				}
			}
		}

		/// <summary>
		/// Sets rows 0–4 of one reel to fromAlpha now and queues a fade to toAlpha at fTime; the
		/// action lasts fadeDuration plus 100 ms. For set 1 the reel's wild overlays fade too, so
		/// they appear and vanish with their symbols.
		/// </summary>
		private void QueueReelFade( float fTime, int setID, int reelID, float fromAlpha, float toAlpha, float fadeDuration = 200f ){
			HydraReelSet pSet = GetReelSet( setID );
			HydraSymbol[] symbols = pSet.GetReel( reelID ).slotSymbols;
			for ( int i = 0; i <= 4; i++ ){ // should include the visible rows only
				symbols[i].pSprite_Controller.SetFadeLevel( fromAlpha );
				symbols[i].AddHydraActionToQueue( new HydraSymbolActionFadeSymbol( fTime, fadeDuration + 100f, fromAlpha, toAlpha, fadeDuration ) );
			}
			if ( setID == 1 ){
				for ( int i = 0; i < pList_WildOverlayPosition.Size(); i++ ){
					if ( pList_WildOverlayPosition.At( i ).reel == reelID ){
						pList_WildOverlaySprite.At( i ).QueueFadeFromCurrent( fTime, toAlpha, fadeDuration );
					}
				}
			}
		}

		/// <summary>
		/// First step of entering free spins. The base reels fade out right to left (reel 4 at +375
		/// ms through reel 0 at +750 ms), the infotext and base decorations hide, and transition
		/// sprites 0 and 2 play. Sprite 4 starts 1750 ms after sprite 2 ends and hands over to
		/// sprite 5; the timer ends at that point, or at once under insta spins.
		/// </summary>
		protected virtual void InitFSTransIn(){
			float fCurTime = CurrentTime();

			if ( !bInstaSpinsEnabled ){
				this.QueueReelFade( fCurTime + 750f, 0, 0, 1f, 0f, 200f );
				this.QueueReelFade( fCurTime + 625f, 0, 1, 1f, 0f, 200f );
				this.QueueReelFade( fCurTime + 562.5f, 0, 2, 1f, 0f, 200f );
				this.QueueReelFade( fCurTime + 500f, 0, 3, 1f, 0f, 200f );
				this.QueueReelFade( fCurTime + 375f, 0, 4, 1f, 0f, 200f );
				this.HideInfotext( pList_InfoTextSprites.At( this.pInfoText_Base.GetCurrentlyShownInfotextIndex() ), fCurTime, this.pInfoText_Base.GetCurrentlyShownInfotextIndex() );
				this.pSprite_ReelPlateAnim.QueueFade( fCurTime, 1f, 0f, 500f );
				this.pSprite_ReelPlateStars.QueueFade( fCurTime, 1f, 0f, 500f );
				this.pSprite_ReelFrameL0.QueueFade( fCurTime, 1f, 0f, 0f );
				this.pSprite_ReelFrameL1.QueueFade( fCurTime, 1f, 0f, 0f );

				this.pSprites_TransitionIn[0].QueueFade( fCurTime, 0f, 1f, 0f );
				this.pSprites_TransitionIn[0].QueueStartAnimation( fCurTime );
				this.pSprites_TransitionIn[2].QueueFade( fCurTime, 0f, 1f, 0f );
				this.pSprites_TransitionIn[2].QueueStartAnimation( fCurTime );
				fCurTime += this.pSprites_TransitionIn[2].GetAnimatingTileMap().GetAnimationDuration();

				fCurTime += 1750f;
				this.pSprites_TransitionIn[4].QueueFade( fCurTime, 0f, 1f, 0f );
				this.pSprites_TransitionIn[4].QueueStartAnimation( fCurTime );
				fCurTime += this.pSprites_TransitionIn[4].GetAnimatingTileMap().GetAnimationDuration();
				this.pSprites_TransitionIn[4].QueueFade( fCurTime, 1f, 0f, 0f );
				this.pSprites_TransitionIn[5].QueueFade( fCurTime, 0f, 1f, 0f );
				this.pSprites_TransitionIn[5].QueueStartAnimation( fCurTime );
			}

			// 998 marks the first step. The trigger award is stored as the free-spin win offset,
			// and UpdateFSTally later adds it to the total.
			this.iBonusSubState = 998;
			this.iFreeSpinWinOffset = GetTriggerAward();
			this.pSprite_Timer.QueueDummyAction( fCurTime, 1f );
		}
		/// <summary>
		/// State machine polled each frame once the timer has ended. 998 loops the wait sample and
		/// moves to 997. 997 waits for a mouse release or insta spins, then switches to the free
		/// set, randomizes it, lays scarab overlays on reels 1–4, fades the free reels in and moves
		/// to 996. 996 shows the free frames, returns to 999 and calls CheckPayoutStatus.
		/// </summary>
		protected virtual void UpdateFSTransIn(){
			if ( this.pSprite_Timer.ActionsComplete() ){
				float fCurTime = CurrentTime();
				// The click test runs first but acts only in state 997, so a release during 998 is
				// ignored.
				if ( PhantomUtil.IsMouseButtonUp() || this.bInstaSpinsEnabled ){
					if ( this.iBonusSubState == 997 ){ // case ask to advance
						this.assetMap_PD.pSample_FGWait.Stop();
						if ( !bInstaSpinsEnabled ){
							this.pSlotCelebrationManager.StartFreeSpinMusic();
							this.pInfoText_Base.SetEnabled( false );
							this.pSprites_TransitionIn[0].QueueFade( fCurTime, 1f, 0f, 0f );
							this.pSprites_TransitionIn[2].QueueFade( fCurTime, 1f, 0f, 0f );
							this.pSprites_TransitionIn[5].QueuePlaySound( fCurTime, assetMap_PD.pSample_FGClick ); 
							this.pSprites_TransitionIn[5].QueueFade( fCurTime, 1f, 0f, 0f );
						}
						// Swaps to set 1 before it is randomized and given overlays.
						this.CalibrateFreeSpins();

						HydraReelSet pFSSet = this.GetReelSet( 1 );
						pFSSet.RandomizeReels();
						for ( int i = 1; i < 5; i++ ){
							this.HandleWildStackOnReel( pFSSet, i, true );
						}
						// Puts each new overlay on its scarab piece for the randomized stops.
						this.PositionWildOverlaySprites( pFSSet );
						if ( !bInstaSpinsEnabled ){
							this.pSprites_TransitionIn[1].QueueFade( fCurTime, 0f, 1f, 0f );
							this.pSprites_TransitionIn[1].QueueStartAnimation( fCurTime );
							this.pSprites_TransitionIn[3].QueueFade( fCurTime, 0f, 1f, 0f );
							this.pSprites_TransitionIn[3].QueueStartAnimation( fCurTime );

							// The free reels fade in left to right from +1250 ms to +1625 ms, and
							// the alpha sprite fades in from +1437.5 ms over 500 ms.
							this.pSprite_FSReelSymbolAlpha.QueueFadeFromCurrent( fCurTime + 1437.5f, 1f, 500f );
							this.QueueReelFade( fCurTime + 1250f, 1, 0, 0f, 1f, 200f );
							this.QueueReelFade( fCurTime + 1312.5f, 1, 1, 0f, 1f, 200f );
							this.QueueReelFade( fCurTime + 1437.5f, 1, 2, 0f, 1f, 200f );
							this.QueueReelFade( fCurTime + 1500f, 1, 3, 0f, 1f, 200f );
							this.QueueReelFade( fCurTime + 1625f, 1, 4, 0f, 1f, 200f );
							fCurTime += this.pSprites_TransitionIn[3].GetAnimatingTileMap().GetAnimationDuration();
						}
						this.pSprite_Timer.QueueDummyAction( fCurTime, 1f );
						this.iBonusSubState = 996;
						return;
					}
				}
				if ( this.iBonusSubState == 998 ){ // case init FS
					this.assetMap_PD.pSample_FGWait.Loop();
					this.iBonusSubState = 997;
				}
				else if ( this.iBonusSubState == 996 ){ // case conclude FS
					this.iBonusSubState = 999;
					if ( !bInstaSpinsEnabled ){
						this.pSprites_TransitionIn[1].QueueFade( fCurTime, 1f, 0f, 0f );
						this.pSprites_TransitionIn[3].QueueFade( fCurTime, 1f, 0f, 0f );
						this.pSprite_FSReelFrameL0.QueueFade( fCurTime, 0f, 1f, 0f );
						this.pSprite_FSReelFrameL1.QueueFade( fCurTime, 0f, 1f, 0f );
					}
					CheckPayoutStatus();
				}
			}
		}

		/// <summary>
		/// First step of leaving free spins. It ends payline cycling, unlocks reels 1–4, fades the
		/// free reels out right to left (reel 4 at +375 ms through reel 0 at +875 ms), plays the
		/// outro with transition sprites 0, 2 and then 4, stops the free-spin music over 250 ms,
		/// fades in the tally and sets 995.
		/// </summary>
		protected virtual void InitFSTally(){
			float fCurTime = CurrentTime();
			this.creditAccumulator_Tally.Reset();
			int i;
			HydraReelSet pReelSet = GetAppropriateReelSet();
			pReelSet.EndPaylineCycle();
			for ( i = 1; i < pReelSet.GetNumberOfReels(); i++ ){
				pReelSet.GetReel( i ).SetReelLocked( false );
			}
			if ( !bInstaSpinsEnabled ){
				this.QueueReelFade( fCurTime + 875f, 1, 0, 1f, 0f, 200f );
				this.QueueReelFade( fCurTime + 750f, 1, 1, 1f, 0f, 200f );
				this.QueueReelFade( fCurTime + 625f, 1, 2, 1f, 0f, 200f );
				this.QueueReelFade( fCurTime + 500f, 1, 3, 1f, 0f, 200f );
				this.QueueReelFade( fCurTime + 375f, 1, 4, 1f, 0f, 200f );

				this.pSprite_FSReelFrameL0.QueueFade( fCurTime, 1f, 0f, 0f );
				this.pSprite_FSReelFrameL1.QueueFade( fCurTime, 1f, 0f, 0f );
				this.pSprites_TransitionOut[0].QueueFade( fCurTime, 0f, 1f, 0f );
				this.pSprites_TransitionOut[0].QueueStartAnimation( fCurTime );

				this.pSprites_TransitionOut[2].QueuePlaySound( fCurTime, assetMap_PD.pSample_FGOutro );
				this.pSprites_TransitionOut[2].QueueFade( fCurTime, 0f, 1f, 0f );
				this.pSprites_TransitionOut[2].QueueStartAnimation( fCurTime );
				fCurTime += this.pSprites_TransitionOut[2].GetAnimatingTileMap().GetAnimationDuration();
				this.pSprites_TransitionOut[4].QueueFade( fCurTime, 0f, 1f, 0f );
				this.pSprites_TransitionOut[4].QueueStartAnimation( fCurTime );
				this.pSlotCelebrationManager.StopFreeSpinMusic( 250f);
				this.pSprite_CreditTally.QueueFade( fCurTime, 0f, 1f, 200f );
			}
			this.iBonusSubState = 995;
			this.pSprite_Timer.QueueDummyAction( fCurTime, 1f );
		}
		/// <summary>
		/// 995 adds the offset to m_i64FreeSpinWinAmount, counts the tally up to that total over
		/// 2000 ms, waits 3000 ms and switches back to the base set. 994 fades the tally and ends
		/// with CheckPayoutStatus. Example: a total bet of 40 gives an offset of 160, so a
		/// free-spin total of 1000 becomes 1160.
		/// </summary>
		protected virtual void UpdateFSTally(){
			float fCurTime = CurrentTime();
			if ( this.pSprite_Timer.ActionsComplete() ){
				if ( this.iBonusSubState == 995 ){ // case count up
					m_i64FreeSpinWinAmount += this.iFreeSpinWinOffset;
					if ( !bInstaSpinsEnabled ){
						this.creditAccumulator_Tally.Add( m_i64FreeSpinWinAmount, BG_PaylineCycleRate, fCurTime);
						fCurTime += 3000f;
					}
					this.CalibrateNormalSpins();
					// Restores full fade on set 1 so its symbols are not left faded out for the
					// next free spins.
					this.SetSymbolsToBeVisible( 1 );
					this.iBonusSubState = 994;
					this.pSprite_Timer.QueueDummyAction( fCurTime, 1f );
				}
				else if ( this.iBonusSubState == 994 ){ // case conclude count up
					if ( !bInstaSpinsEnabled ){
						this.pSprite_CreditTally.QueueFade( fCurTime, 1f,  0f, 250f  );
					}
					this.iBonusSubState = 999;
					CheckPayoutStatus();
				}
			}
		}
		
		/// <summary>
		/// The base reels fade in left to right from +500 ms to +1000 ms while outgoing sprites 0,
		/// 2 and 4 vanish and sprites 1 and 3 play. When sprite 3 ends, sprites 1 and 3 hide, and
		/// the plate animation and frames return.
		/// </summary>
		protected virtual void InitFSTransOut(){
			float fCurTime = CurrentTime();

			if ( !bInstaSpinsEnabled ){
				this.QueueReelFade( fCurTime + 500f, 0, 0, 0f, 1f, 200f );
				this.QueueReelFade( fCurTime + 625f, 0, 1, 0f, 1f, 200f );
				this.QueueReelFade( fCurTime + 750f, 0, 2, 0f, 1f, 200f );
				this.QueueReelFade( fCurTime + 875f, 0, 3, 0f, 1f, 200f );
				this.QueueReelFade( fCurTime + 1000f, 0, 4, 0f, 1f, 200f );
				this.pSprites_TransitionOut[0].QueueFade( fCurTime, 1f, 0f, 0f );
				this.pSprites_TransitionOut[2].QueueFade( fCurTime, 1f, 0f, 0f );
				this.pSprites_TransitionOut[4].QueueFade( fCurTime, 1f, 0f, 0f );

				this.pSprites_TransitionOut[1].QueueFade( fCurTime, 0f, 1f, 0f );
				this.pSprites_TransitionOut[1].QueueStartAnimation( fCurTime );
				this.pSprites_TransitionOut[3].QueueFade( fCurTime, 0f, 1f, 0f );
				this.pSprites_TransitionOut[3].QueueStartAnimation( fCurTime );
				fCurTime += this.pSprites_TransitionOut[3].GetAnimatingTileMap().GetAnimationDuration();

				this.pSprites_TransitionOut[1].QueueFade( fCurTime, 1f, 0f, 0f );
				this.pSprites_TransitionOut[3].QueueFade( fCurTime, 1f, 0f, 0f );
				this.pSprite_ReelPlateAnim.QueueFade( fCurTime, 0f, 1f, 1000f );
				this.pSprite_ReelFrameL0.QueueFade( fCurTime, 0f, 1f, 0f );
				this.pSprite_ReelFrameL1.QueueFade( fCurTime, 0f, 1f, 0f );
			}

			this.pSprite_Timer.QueueDummyAction( fCurTime, 1f );
		}
		/// <summary>
		/// Once the timer ends, re-enables and shows the current infotext, brings the stars back,
		/// and then calls CheckPayoutStatus.
		/// </summary>
		protected virtual void UpdateFSTransOut(){
			float fCurTime = CurrentTime();

			if ( this.pSprite_Timer.ActionsComplete() ){
				if ( !bInstaSpinsEnabled ){
					this.pInfoText_Base.SetEnabled( true );
					this.ShowInfotext( pList_InfoTextSprites.At( pInfoText_Base.GetCurrentlyShownInfotextIndex() ), fCurTime, this.pInfoText_Base.GetCurrentlyShownInfotextIndex() );
					this.pSprite_ReelPlateStars.QueueFade( fCurTime, 0f, 1f, 500f );
				}
				CheckPayoutStatus();
			}
		}

		protected override float GetTransitionOutOfFreeSpinModeDuration(){
			// 10 ms under insta spins and 500 ms otherwise.
			return ( bInstaSpinsEnabled ? 10f : 500f );
		}
		public override void TransitionOutOfFreeSpins(){
			base.TransitionOutOfFreeSpins ();
			// Clears the offset so a later free-spin total does not receive the trigger award
			// again.
			this.ClearFreeSpinWinOffset();
		}

		/// <summary>
		/// Swaps which set is active, visible and broadcasting line info; after either calibrate
		/// call exactly one of the two sets is on.
		/// </summary>
		public override void CalibrateFreeSpins(){
			base.CalibrateFreeSpins();
			pListReelSets.At( 0 ).SetIsActive( false );
			pListReelSets.At( 0 ).SetIsVisible( false );
			pListReelSets.At( 0 ).SetDoBroadcastLineInfo( false );
			pListReelSets.At( 1 ).SetIsVisible( true );
			pListReelSets.At( 1 ).SetIsActive( true );
			pListReelSets.At( 1 ).SetDoBroadcastLineInfo( true );
		}
		public override void CalibrateNormalSpins(){
			base.CalibrateNormalSpins();
			pListReelSets.At( 1 ).SetIsActive( false );
			pListReelSets.At( 1 ).SetIsVisible( false );
			pListReelSets.At( 1 ).SetDoBroadcastLineInfo( false );
			pListReelSets.At( 0 ).SetIsVisible( true );
			pListReelSets.At( 0 ).SetIsActive( true );
			pListReelSets.At( 0 ).SetDoBroadcastLineInfo( true );
		}

		protected override void AddPrePayBonusRoundsToQueue( PhantomArrayList<BonusInformation> theQueue ){
			// Queues the transition-in and then the free spins when a trigger is due; the
			// five-of-a-kind check follows on every spin.
			if ( this.ShouldTriggerFSBonus() ){
				this.AddTransInBonusToQueue( theQueue );
				this.AddFreeSpinsBonusToQueue( theQueue );
			}
			this.AddFiveOfAKindBonusToQueue( theQueue );
		}
		
		protected override void AddPostPayBonusRoundsToQueue( PhantomArrayList<BonusInformation> theQueue ){
			// After the last free spin, when the count reaches 0, the tally and then the
			// transition out are queued in that order, so the win is counted before the base reels
			// return.
			if ( m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 ){
				this.AddTallyBonusToQueue( theQueue );
				this.AddTransOutBonusToQueue( theQueue );
			}
		}
		
		protected virtual bool GetIsFiveOfAKindOnReels(){
			HydraReelSet pSet = GetAppropriateReelSet();
			// Any dummy line of five or more symbols counts; lines are computed for the current
			// set at the current bet.
			PhantomArrayList<WinningLineInfo> winningLines = pSet.GetDummyPaylines( GetTotalBetAmount( true ), m_iBetPerLine, this.m_bDoingFreeSpins );
			for ( int i = 0; i < winningLines.Size(); i++ ){
				WinningLineInfo currentWinningLine = winningLines.At(i);
				if ( currentWinningLine.winningSymbolCount >= 5 )
					return true;
			}
			return false;
		}

		protected virtual void AddFiveOfAKindBonusToQueue( PhantomArrayList<BonusInformation> theQueue ){
			if ( this.GetIsFiveOfAKindOnReels() ){
				BonusInformation nextBonus = new BonusInformation();
				nextBonus.eTaskType = BonusRoundTasks.BONUS;
				nextBonus.iUniqueID = 99;
				nextBonus.bNeedToShowTriggeredText = false;
				nextBonus.fTimeToShowTriggered = 0;
				nextBonus.fTimeToTransitionOutOf = 0;
				nextBonus.m_bUsePayoutTaskQueue = false;
				nextBonus.bNeedsToShowPaylineInfo = false;
				this.AddBonusToQueue( nextBonus, theQueue );
			}
		}

		private long GetTriggerAward(){
			// Total bet times four. Example: a total bet of 40 returns 160. Used as the bonus
			// line's credits and as the free-spin win offset.
			long m_lBetPerSpin = GetTotalBetAmount( true );
			int linesCrossed = 4;
			return m_lBetPerSpin * linesCrossed;
		}
		
		protected virtual int GetNumberOfFreeSpinsAwarded(){
			// Returns 0 during free spins, so ShouldTriggerFSBonus cannot retrigger; otherwise the
			// math model maps the bonus count to a number of spins.
			return m_bDoingFreeSpins ? 0 : mathModel.GetNumberOfInitialFreeSpins( iNumberOfBonusSymbols );
		}
		
		protected virtual bool ShouldTriggerFSBonus(){
			return GetNumberOfFreeSpinsAwarded() > 0; 
		}

		protected virtual void AddFreeSpinsBonusToQueue( PhantomArrayList<BonusInformation> theQueue ){
			// The only bonus here that shows payline info, so SetWinningLinesForBonus adds its
			// line to the reel set.
			BonusInformation nextBonus = new BonusInformation();
			nextBonus.bHideHUDItems = false;
			nextBonus.bNeedsToShowPaylineInfo = true;
			nextBonus.bNeedToShowTriggeredText = false;
			nextBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
			nextBonus.iUniqueID = 98;
			nextBonus.fTimeToShowTriggered = 0;
			nextBonus.fTimeToTransitionOutOf = 0;
			nextBonus.m_bUsePayoutTaskQueue = true;
			nextBonus.iFreeSpinCount = GetNumberOfFreeSpinsAwarded();
			nextBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			SetWinningLinesForBonus( nextBonus, GetAppropriateReelSetID() );
			this.AddBonusToQueue( nextBonus, theQueue );
		}

		protected virtual void AddTransInBonusToQueue( PhantomArrayList<BonusInformation> theQueue ){
			BonusInformation nextBonus = new BonusInformation();
			nextBonus.bHideHUDItems = false;
			nextBonus.bNeedsToShowPaylineInfo = false;
			nextBonus.bNeedToShowTriggeredText = false;
			nextBonus.eTaskType = BonusRoundTasks.BONUS;
			nextBonus.iUniqueID = 96;
			// 10 ms under insta spins and 500 ms otherwise.
			nextBonus.fTimeToShowTriggered = ( bInstaSpinsEnabled ? 10 : 500 );
			nextBonus.fTimeToTransitionOutOf = 0;
			nextBonus.m_bUsePayoutTaskQueue = false;
			nextBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			SetWinningLinesForBonus( nextBonus, GetAppropriateReelSetID() );
			this.AddBonusToQueue( nextBonus, theQueue );
		}

		protected virtual void AddTallyBonusToQueue( PhantomArrayList<BonusInformation> theQueue ){
			BonusInformation nextBonus = new BonusInformation();
			nextBonus.bHideHUDItems = false;
			nextBonus.bNeedsToShowPaylineInfo = false;
			nextBonus.bNeedToShowTriggeredText = false;
			nextBonus.eTaskType = BonusRoundTasks.BONUS;
			nextBonus.iUniqueID = 95;
			nextBonus.fTimeToShowTriggered = 0;
			nextBonus.fTimeToTransitionOutOf = 0;
			nextBonus.m_bUsePayoutTaskQueue = false;
			nextBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			this.AddBonusToQueue( nextBonus, theQueue );
		}
		protected virtual void AddTransOutBonusToQueue( PhantomArrayList<BonusInformation> theQueue ){
			BonusInformation nextBonus = new BonusInformation();
			nextBonus.bHideHUDItems = false;
			nextBonus.bNeedsToShowPaylineInfo = false;
			nextBonus.bNeedToShowTriggeredText = false;
			nextBonus.eTaskType = BonusRoundTasks.BONUS;
			nextBonus.iUniqueID = 97;
			nextBonus.fTimeToShowTriggered = 0;
			nextBonus.fTimeToTransitionOutOf = 0;
			nextBonus.m_bUsePayoutTaskQueue = false;
			nextBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			this.AddBonusToQueue( nextBonus, theQueue );
		}

		/// <summary>
		/// Builds a line from every bonus symbol in visible rows 1..n of each reel; the last one
		/// found becomes the winning symbol. Credits are the trigger award, and the line joins the
		/// set only when the credits are positive and payline info is shown. pBonusInfo.line is
		/// replaced in every case.
		/// </summary>
		protected virtual void SetWinningLinesForBonus( BonusInformation pBonusInfo, int iSetID ){
			PhantomArrayList<HydraSymbol> pWinningSymbols = new PhantomArrayList<HydraSymbol>();
			HydraSymbol pWinningPaylineStartSymbol = null;
			HydraReelSet pSet = pListReelSets.At( iSetID );
			WinningLineInfo pBonusLine = new WinningLineInfo();
			pBonusLine.winningLineType = pBonusInfo.line.winningLineType;
			for ( int i = 0; i < pSet.GetNumberOfReels(); i++ ){
				for ( int j = 1; j < pSet.GetNumberOfVisibleRowsForReel( i ) + 1 ; j++ ){
					pWinningPaylineStartSymbol = pSet.GetHydraSymbolImage( i, j );
					if ( pWinningPaylineStartSymbol.IsBonusSymbol() ){
						pBonusLine.AddSymbolOfInterest( i, j );
						pBonusLine.SetWinningHydraSymbol( pWinningPaylineStartSymbol );
						pWinningSymbols.Add( pWinningPaylineStartSymbol );
					}
				}
			}
			pBonusLine.winningSymbolCount = pWinningSymbols.Size();
			pBonusLine.SetSymbolsInPayline( pWinningSymbols );
			pBonusLine.creditsWon = GetTriggerAward();
			pBonusLine.SetUsesPayboxes( false );
			if ( pBonusLine.creditsWon > 0 && pBonusInfo.bNeedsToShowPaylineInfo ){
				pSet.AddWinningLine( pBonusLine );
			}
			pBonusInfo.line = pBonusLine;
		}
		#endregion BONUSSING

		#region RENDER
		public override void RenderReelPlateLayer(){
			// Draws, under the symbols: the plate animation (cheat only), the stars, frame L0 for
			// both modes and transition sprites 0 and 1.
			base.RenderReelPlateLayer ();

			if ( cheat_EnableReelPlateAnimation ){
				pSprite_ReelPlateAnim.Update();
				pSprite_ReelPlateAnim.Draw();
			}

			pSprite_ReelPlateStars.Update();
			pSprite_ReelPlateStars.Draw();

			pSprite_ReelFrameL0.Update();
			pSprite_ReelFrameL0.Draw();

			pSprite_FSReelFrameL0.Update();
			pSprite_FSReelFrameL0.Draw();

			pSprites_TransitionIn[0].Update();
			pSprites_TransitionIn[0].Draw();
			pSprites_TransitionIn[1].Update();
			pSprites_TransitionIn[1].Draw();

			pSprites_TransitionOut[0].Update();
			pSprites_TransitionOut[0].Draw();
			pSprites_TransitionOut[1].Update();
			pSprites_TransitionOut[1].Draw();
			
		}

		private void RenderWildOverlaySprites( HydraReelSet pSet ){
			// Clips to the reel area so overlays offset above or below a reel are cut off at its
			// edge.
			DrawUtils.SetClipRect( GetRectForAllReels( 5 ) );
			if ( m_bDoingFreeSpins ){
				PositionWildOverlaySprites( pSet );
			}
			for ( int i = 0; i < pList_WildOverlaySprite.Size(); i++ ){
				pList_WildOverlaySprite.At( i ).Update();
				pList_WildOverlaySprite.At( i ).Draw();
			}
			DrawUtils.UnSetClipRect();
		}

		public override void RenderSymbolOverlayLayer(){
			// Frames L1, then wild overlays, then particles are drawn over the symbols; slot 0 of
			// pArray_Particles is never assigned.
			HydraReelSet pHydraBaseGameReelSet = GetAppropriateReelSet();
			base.RenderSymbolOverlayLayer ();

			pSprite_ReelFrameL1.Update();
			pSprite_ReelFrameL1.Draw();

			pSprite_FSReelFrameL1.Update();
			pSprite_FSReelFrameL1.Draw();

			RenderWildOverlaySprites( pHydraBaseGameReelSet );

			if ( this.m_bDoingFreeSpins ){
				for ( int i = 0; i < pHydraBaseGameReelSet.GetNumberOfReels(); i++ ){
					if ( pArray_Particles[i] != null ){
						// Updating before the completion check lets the frame on which the actions
						// finish clear the slot instead of drawing.
						pArray_Particles[i].Update();
						if ( pArray_Particles[i].ActionsComplete() ){
							pArray_Particles[i] = null;
						}
						else{
							pArray_Particles[i].Draw();
						}
					}
				}
			}
		}

		public override void RenderGameOverlay(){
			base.RenderGameOverlay ();
			// The infotext update is skipped under insta spins, but the infotext is still drawn.
			if ( !bInstaSpinsEnabled ){
				this.pInfoText_Base.Update();
			}
			this.pInfoText_Base.Draw();
			this.pSprite_InfoText_Transition.Update();
			this.pSprite_InfoText_Transition.Draw();

			this.pSprite_FiveOfAKind.Update();
			this.pSprite_FiveOfAKind.Draw();

			for ( int i = 2; i < 6; i++ ){
				if ( i != 3 ){
					this.pSprites_TransitionIn[ i ].Update();
					this.pSprites_TransitionIn[ i ].Draw();
				}
			}
			// Sprite 3 of each transition group is drawn after its siblings so it stays on top.
			this.pSprites_TransitionIn[3].Update();
			this.pSprites_TransitionIn[3].Draw();

			for ( int i = 2; i < 5; i++ ){
				if ( i != 3 ){
					this.pSprites_TransitionOut[ i ].Update();
					this.pSprites_TransitionOut[ i ].Draw();
				}
			}

			this.pSprites_TransitionOut[3].Update();
			this.pSprites_TransitionOut[3].Draw();

			// The accumulator writes the current count into the tally text before the sprite is
			// drawn.
			this.creditAccumulator_Tally.Update( SlotMachineDenominations.PENNY, false, m_iBetPerLine );
			this.pSprite_CreditTally.Update();
			this.pSprite_CreditTally.Draw();
		}

		public override void RenderBonusRound(){
			base.RenderBonusRound ();
			// Keeps the reels and game layers drawn while a bonus runs.
			RenderGameLayers();
		}
		#endregion RENDER

		public override void UpdateGameObjects(){
			base.UpdateGameObjects ();
			// Advances the timer's queued actions, which every bonus step checks through
			// ActionsComplete.
			pSprite_Timer.Update();
		}
			
		// sound
		protected override void StopAllAmbientSounds(){
			base.StopAllAmbientSounds();
			// Also stops the intro music along with the base ambient sounds.
			GetIntroMusic().Stop();
		}
	}		// end class
}		//end namespace
