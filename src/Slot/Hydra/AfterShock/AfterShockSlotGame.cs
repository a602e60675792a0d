/*
 * Runs the After Shock mechanical reel game: it builds one reel set of AfterShockSlotReel reels
 * from the math model's strips and payline config, chains their stops left to right and, once the
 * math reports the feature, queues an intro shake, the respins as free spins and an outro. During
 * the respins SpinActiveReels marks any reel showing its multiplier wild to nudge, and the music
 * follows the math's respin counter. The intro and outro are small state machines stepped by
 * UpdateBonus, timed by actions queued on pSprite_BonusTimer and ended once through
 * FinishRespinBonus. Insta-spins cut every shake and tally to 10 ms and skip their sounds and the
 * plate and frame art.
 */
using UnityEngine;

using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.AfterShock {
	/// <summary>
	/// Three mechanical reels of five rows (rows 2 to 4 in the window, 3 the centre) on the lines of
	/// its payline config, paid by the math model. When the math starts the after shock feature the
	/// reels shake, and the respins of its script follow as free spins: a reel showing its
	/// multiplier wild (the 3x on the middle reel, the 2x on the others) nudges around it instead of
	/// spinning. The respins end with a last shake and the tally.
	/// </summary>
	public class AfterShockSlotGame : HydraReelSlotGame {
		#region CONST
		/// <summary>
		/// Bonus round ids, made for this build: the shake before the respins and the one after
		/// them.
		/// </summary>
		public const int BONUS_RESPIN_INTRO = 1;
		public const int BONUS_RESPINS = 2;
		public const int BONUS_RESPIN_OUTRO = 3;

		/// <summary>
		/// Times are in milliseconds, matching PhantomGetTimeMS: a shake or tally lasts 1.5 s, or
		/// 10 ms when insta-spins are on.
		/// </summary>
		private const float SHAKE_DURATION = 1500.0f;
		private const float SHAKE_SYMBOL_HEIGHT_MULTIPLIER = 0.025f;
		private const float SHAKE_PIXELS_PER_SECOND = 0.05f;
		private const float TALLY_DURATION = 1500.0f;
		#endregion

		private AfterShockAssetMap assetMap_AfterShock;
		private AfterShockMathModel pMath_AfterShock;

		private HydraSymbol[] pSymbols_Main;

		private PhantomSprite pSprite_ReelPlate;
		private PhantomSprite pSprite_ReelFrame;
		private PhantomSprite[] pSprites_HelpPages;
		private PhantomSprite pSprite_BonusTimer = new PhantomSprite();

		/// <summary>
		/// Step of the running intro or outro; set by InitBonus and advanced by UpdateRespinIntro
		/// or UpdateRespinOutro.
		/// </summary>
		private int iRespinSubState;
		/// <summary>
		/// Guards FinishRespinBonus, because the limbo step is reached on every update once the
		/// timer ends and CheckPayoutStatus must be called only once per bonus.
		/// </summary>
		private bool bRespinSubStateDone;

		public AfterShockSlotGame() : base() { }

		public override string GetSlotName() {
			return "After Shock";
		}

		public override PhantomSample GetIntroMusic() {
			return assetMap_AfterShock.pSample_Intro_Aftershock;
		}

		protected override void InitializeAssetMaps() {
			base.InitializeAssetMaps();
			assetMap_AfterShock = new AfterShockAssetMap( atlas );
			assetMapManager.Add( assetMap_AfterShock );
		}

		public override void InitMathModel() {
			base.InitMathModel();
			// The loader is set before InitMathVars and the payline config added after it;
			// pMath_AfterShock then holds the same object under its own type so later code needs
			// no cast.
			mathModel = new AfterShockMathModel();
			mathModel.SetMathLoader( assetMap_AfterShock.ml_MathLoader );
			mathModel.InitMathVars();
			( mathModel as AfterShockMathModel ).AddPaylineConfig( assetMap_AfterShock.pcd_AfterShock );
			pMath_AfterShock = mathModel as AfterShockMathModel;

			// Payouts are evaluated by the math model, and the reel set built below is set the
			// same way.
			bEvaluatePayoutsInMathModel = true;
		}

		public override void InitPostAssetVariables() {
			base.InitPostAssetVariables();
			m_iBetPerLine = 1;
		}

		public override void InitPaylineRenderer() {
			pPaylineConfigData = assetMap_AfterShock.pcd_AfterShock;
			// Every shape in the config is a payline, and all of them are always bet.
			m_iNumberOfPaylines = pPaylineConfigData.GetPaylineShapes().Length;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
		}

		protected override void InitBaseGameCoords() {
			base.InitBaseGameCoords();
			pList_HydraBaseCoords.ReplaceAt( 0, assetMap_AfterShock.cl_AfterShock.GetRect( AfterShockSlotEnums.COORDS_ClipToReel ) );
		}

		protected override void InitSymbolLists() {
			base.InitSymbolLists();

			PhantomRect pSymbolRect = assetMap_AfterShock.cl_AfterShock.GetRect( AfterShockSlotEnums.COORDS_SampleSymbolSize );
			int[] iSevens = { AfterShockSlotEnums.SYMBOL_A, AfterShockSlotEnums.SYMBOL_B };
			int[] iBars = { AfterShockSlotEnums.SYMBOL_C, AfterShockSlotEnums.SYMBOL_D, AfterShockSlotEnums.SYMBOL_E };

			// Needs InitMathModel to have run, since pays come from mathModel and the mixed pay
			// arrays from pMath_AfterShock.
			pSymbols_Main = new HydraSymbol[AfterShockSlotEnums.SYMBOL_COUNT];
			for( int i = 0; i < AfterShockSlotEnums.SYMBOL_COUNT; ++i ) {
				HydraSymbol pSymbol = new HydraSymbol( i, assetMap_AfterShock.pAnims_Main[i], pSymbolRect.w, pSymbolRect.h );
				// The blank gets false for both flags, every other symbol true.
				pSymbol.SetRenderBehavior( i != AfterShockSlotEnums.SYMBOL_BLANK, i != AfterShockSlotEnums.SYMBOL_BLANK );
				// Wild status covers every id up to SYMBOL_WILD3X, so the wilds must keep the
				// lowest ids.
				pSymbol.SetWildBehavior( i <= AfterShockSlotEnums.SYMBOL_WILD3X, false );
				pSymbol.SetSymbolPay( mathModel.GetHydraSymbolPays( i ) );

				// The two sevens pay mixed with each other, the three bars likewise.
				int[] iGroup = System.Array.IndexOf( iSevens, i ) >= 0 ? iSevens : ( System.Array.IndexOf( iBars, i ) >= 0 ? iBars : null );
				if( iGroup != null ) {
					foreach( int iOther in iGroup ) {
						if( iOther != i ) {
							pSymbol.AddAnyPaySymbol( iOther );
						}
					}
					pSymbol.SetAnySymbolPay( iGroup == iSevens ? pMath_AfterShock.GetSevenMixedPayArray() : pMath_AfterShock.GetBarMixedPayArray() );
				}
				pSymbols_Main[i] = pSymbol;
			}
		}

		protected override void InitReelSets() {
			// Only the main set is built; later At(REEL_SET_MAIN) lookups rely on that id being
			// its position in pListReelSets.
			int[][] pReelProbs = pMath_AfterShock.GetReelProbsForSet( AfterShockSlotEnums.REEL_SET_MAIN );
			InitReelSet( AfterShockSlotEnums.REEL_SET_MAIN, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), pReelProbs );
		}

		protected override void InitReelSet( int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs ) {
			base.InitReelSet( iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs );
			HydraReelSet pReelSet = new HydraReelSet();
			pReelSet.AttachHandleReelLandedEventDelegate( HandleReelLandedEvent );
			pReelSet.AttachGetMultiplierForPayoutDelegate( GetMultiplierForPayout );

			pReelSet.SetReelSetID( iSetID );
			pReelSet.AttachPaylineShapes( paylines );
			pReelSet.AttachPaylineColors( paylineColors );
			pReelSet.SetBetPerLine( betPerLine );
			pReelSet.SetPaylinesBetCount( m_iPaylinesBetCount );
			pReelSet.AttachPaylineRenderer( GetPaylineRenderer() );

			// The first symbol's height is used to lay out the mechanical overlays for every reel.
			InitMechSlotGameAdvancedSettings pSettings = new InitMechSlotGameAdvancedSettings( symbols[0].GetSymbolHeight(), assetMap_AfterShock.aeComp_MechOverlays, assetMap_AfterShock.pList_SeamOptions, true, -1f );
			for( int i = 0; i < AfterShockSlotEnums.NUM_OF_REELS; ++i ) {
				// Reel i takes strip reelProbs[i], so reelProbs needs one strip per reel.
				AfterShockSlotReel pReel = new AfterShockSlotReel( i, symbols, reelProbs[i], AfterShockSlotEnums.NUM_OF_ROWS, GetClipRectForReel( i ) );
				pReel.SetReelStopSound( assetMap_AfterShock.pSample_AftershockReelStop );
				pReel.SetReelStripOverlays( pSettings.ReturnAlteredMechanicalOverlays()[i], 1 );
				pReel.RandYOffsetForReel = pSettings.GetReelOffsetAmount( i );
				pReel.SetDoesReelWindUpBeforeSpinning( false );
				pReel.SetUseDirectSymbolSizeOption( true );
				pReel.SetStandardNorvaTixSpeed( 0.0052f );
				pReel.SetBounceHeight( 0.13888889f / 4, -0.011111111f, 0.009722223f );
				pReel.fBouncePixelsPerSecond = 0.0002f;
				pReelSet.Add( pReel );
			}

			pReelSet.SetIsActive( true );
			pReelSet.SetIsVisible( true );
			pReelSet.SetDoBroadcastLineInfo( true );
			pReelSet.EvaluatePayoutsInMathModel = true;
			pReelSet.SetMathModel( pMath_AfterShock );
			pReelSet.AttachWindowInformation( assetMap_AfterShock.pcd_AfterShock );
			// Init runs after every reel and setting is attached; only then is the set added to
			// the list that REEL_SET_MAIN indexes.
			pReelSet.Init();
			pListReelSets.Add( pReelSet );
		}

		/// <summary>
		/// The reel rects run in reverse: reel 0 is ReelRect1.
		/// </summary>
		private PhantomRect GetClipRectForReel( int iReelID ) {
			switch( iReelID ) {
				case 0: return assetMap_AfterShock.cl_AfterShock.GetRect( AfterShockSlotEnums.COORDS_ReelRect1 );
				case 1: return assetMap_AfterShock.cl_AfterShock.GetRect( AfterShockSlotEnums.COORDS_ReelRect2 );
				case 2: return assetMap_AfterShock.cl_AfterShock.GetRect( AfterShockSlotEnums.COORDS_ReelRect3 );
				// Any other id gets a 1 by 1 rect at the origin instead of an error.
				default: return new PhantomRect( 0, 0, 1, 1 );
			}
		}

		/// <summary>
		/// One dimmer overlay a reel, as the other mechanical games.
		/// </summary>
		private HydraPaylineRenderer GetPaylineRenderer() {
			PhantomSprite[] pOverlays = new PhantomSprite[AfterShockSlotEnums.NUM_OF_REELS];
			for( int i = 0; i < pOverlays.Length; ++i ) {
				pOverlays[i] = new PhantomSprite();
				pOverlays[i].CreateFromPhantomTexture( assetMap_AfterShock.pTexture_SymbolDimmer );
				pOverlays[i].SetFadeLevel( 0.0f );
			}
			HydraPaylineRendererMechanical pRenderer = new HydraPaylineRendererMechanical( pOverlays, null, null, null, assetMap_AfterShock.cl_AfterShock.GetRect( AfterShockSlotEnums.COORDS_ClipToReel ) );
			pRenderer.FadeDuration = 400.0f;
			pRenderer.TimesToHighlightLine = 2;
			// With three overlays this is 400 × 3 × 2 = 2400 ms; GetPaylineCycleInterval reads the
			// value back from the renderer.
			pRenderer.PaylineCycleInterval = pRenderer.FadeDuration * pOverlays.Length * pRenderer.TimesToHighlightLine;
			pRenderer.ScaleOfPaylineOverlay = 4.0f;
			pRenderer.UseAdditive = false;
			return pRenderer;
		}

		public override float GetPaylineCycleInterval() {
			return ( pListReelSets.At( AfterShockSlotEnums.REEL_SET_MAIN ).GetPaylineRenderer() as HydraPaylineRendererMechanical ).PaylineCycleInterval;
		}

		public override void InitPhantomSprites() {
			base.InitPhantomSprites();

			pSprite_ReelPlate = new PhantomSprite();
			pSprite_ReelPlate.CreateFromAnimatingTileMap( assetMap_AfterShock.aeComp_ReelPlateAndTransition );
			pSprite_ReelPlate.SetMidPosition( 0.5f, 0.5f );
			pSprite_ReelPlate.SetFadeLevel( 1.0f );

			pSprite_ReelFrame = new PhantomSprite();
			pSprite_ReelFrame.CreateFromAnimatingTileMap( assetMap_AfterShock.aeComp_ReelFrameOverlays );
			pSprite_ReelFrame.SetMidPosition( 0.5f, 0.5f );
			pSprite_ReelFrame.SetFadeLevel( 1.0f );

			pSprites_HelpPages = new PhantomSprite[assetMap_AfterShock.aeComps_HelpPages.Length];
			for( int i = 0; i < pSprites_HelpPages.Length; ++i ) {
				pSprites_HelpPages[i] = new PhantomSprite();
				pSprites_HelpPages[i].CreateFromAnimatingTileMap( assetMap_AfterShock.aeComps_HelpPages[i] );
				pSprites_HelpPages[i].SetMidPosition( 0.5f, 0.5f );
				pSprites_HelpPages[i].SetFadeLevel( 1.0f );
			}
		}

		public override void InitPaycharts() {
			base.InitPaycharts();
			m_pPaychartObject.SetPayglassDrawRect( assetMap_AfterShock.cl_AfterShock.GetRect( AfterShockSlotEnums.COORDS_ClipToReel ) );
			for( int i = 0; i < pSprites_HelpPages.Length; ++i ) {
				m_pPaychartObject.AddPaychartPageSprite( pSprites_HelpPages[i] );
			}
		}

		public override void InitCelebrations() {
			base.InitCelebrations();

			// Thresholds and countup durations pair by index: 25 goes with 1500 ms and 201 with
			// 6800 ms.
			int[] iWinAmounts = new int[] { 0, 9, 17, 25, 41, 97, 201, 520, 1500, 10000000 };
			float[] fCountups = new float[] { 0, 450, 900, 1500, 2400, 3700, 6800, 15500, 28000, 48000 };

			pSlotCelebrationManager = new HydraSlotCelebrations( m_bShowAsCash );
			pSlotCelebrationManager.SetWinAmountsAndCountupDurations( iWinAmounts, fCountups );
			pSlotCelebrationManager.InitBaseSamples( new PhantomSample[] { assetMap_AfterShock.pSample_LOLFreeSpinSplits }, new PhantomSample[] { assetMap_AfterShock.pSample_LOLKickBass } );
		}

		#region REELS
		/// <summary>
		/// The reels stop left to right, each 150 ms after the one before; a multiplier wild landing
		/// in the window sounds.
		/// </summary>
		public override void HandleReelLandedEvent( int reelSetID, int reelID ) {
			// Each landing stops the next reel 150 ms later, so once reel 0 lands the rest come
			// down in turn; the last reel stops nothing.
			if( reelID < AfterShockSlotEnums.NUM_OF_REELS - 1 ) {
				pListReelSets.At( reelSetID ).StopReel( reelID + 1, 150.0f );
			}
			// Checked on landing, so the rows read are this reel's final ones; insta-spins skip
			// the sound.
			if( !bInstaSpinsEnabled && GetMultiplierWildRow( reelID ) >= 0 ) {
				assetMap_AfterShock.pSample_WaterMarkSymbolLand.Play();
			}
		}

		/// <summary>
		/// The multiplier wild a reel carries: the 3x on the middle reel, the 2x on the others (as
		/// the reel searches for it).
		/// </summary>
		private int GetMultiplierWildSymbol( int iReelID ) {
			return iReelID == 1 ? AfterShockSlotEnums.SYMBOL_WILD3X : AfterShockSlotEnums.SYMBOL_WILD2X;
		}

		/// <summary>
		/// The row (2 to 4) of the window where the reel shows its multiplier wild, or -1.
		/// </summary>
		public int GetMultiplierWildRow( int iReelID ) {
			HydraReelSet pSet = pListReelSets.At( AfterShockSlotEnums.REEL_SET_MAIN );
			// Rows are scanned from FROM_CENTER_UP downward, so if two copies show, the upper row
			// is returned.
			for( int iRow = AfterShockSlotEnums.FROM_CENTER_UP; iRow <= AfterShockSlotEnums.FROM_CENTER_DOWN; ++iRow ) {
				if( pSet.GetSymbolImageIndex( iReelID, iRow ) == GetMultiplierWildSymbol( iReelID ) ) {
					return iRow;
				}
			}
			return -1;
		}

		/// <summary>
		/// During the respins a reel that shows its multiplier wild nudges around it; the others
		/// spin.
		/// </summary>
		public override void SpinActiveReels() {
			HydraReelSet pSet = pListReelSets.At( AfterShockSlotEnums.REEL_SET_MAIN );
			for( int i = 0; i < AfterShockSlotEnums.NUM_OF_REELS; ++i ) {
				( pSet.GetReel( i ) as AfterShockSlotReel ).SetShouldNudgeInsteadOfSpin( m_bDoingFreeSpins && GetMultiplierWildRow( i ) >= 0 );
			}
			base.SpinActiveReels();
		}

		/// <summary>
		/// Queues a shake on every reel from fTime.
		/// </summary>
		private void ShakeReels( float fTime, float fDuration ) {
			HydraReelSet pSet = pListReelSets.At( AfterShockSlotEnums.REEL_SET_MAIN );
			for( int i = 0; i < AfterShockSlotEnums.NUM_OF_REELS; ++i ) {
				( pSet.GetReel( i ) as AfterShockSlotReel ).QueueShake( fTime, SHAKE_SYMBOL_HEIGHT_MULTIPLIER, SHAKE_PIXELS_PER_SECOND, fDuration );
			}
		}
		#endregion

		#region MUSIC
		public override void StartStoryboardMusic( float fFadeInTime ) {
			if( m_bDoingFreeSpins ) {
				// The groove cycles with the respin counter: with 4 grooves, counter 5 plays
				// groove 1.
				assetMap_AfterShock.pSamples_AftershockBouncingReelsGroove[pMath_AfterShock.GetRespinCounter() % assetMap_AfterShock.pSamples_AftershockBouncingReelsGroove.Length].Play();
			}
			FadeOutIntro( 500.0f );
		}

		public override void StopStoryboardMusic( float fFadeOutTime ) {
			foreach( PhantomSample pSample in assetMap_AfterShock.pSamples_AftershockBouncingReelsGroove ) {
				if( pSample.IsPlaying() ) {
					pSample.Stop();
				}
			}
			if( m_bDoingFreeSpins ) {
				// The counter is clamped into the array, so a counter past the last end hit plays
				// the last one; with 3 hits, counter 7 gives index 2.
				int iHit = Mathf.Clamp( pMath_AfterShock.GetRespinCounter(), 0, assetMap_AfterShock.pSamples_LOLFreeSpinEndHit.Length - 1 );
				assetMap_AfterShock.pSamples_LOLFreeSpinEndHit[iHit].Play();
			}
		}
		#endregion

		#region BONUS
		/// <summary>
		/// After a spin that starts the feature: the intro shake, then the script's remaining
		/// respins as free spins. After the last respin: the outro.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue( PhantomArrayList<BonusInformation> theQueue ) {
			base.AddPostPayBonusRoundsToQueue( theQueue );

			if( !m_bDoingFreeSpins ) {
				if( pMath_AfterShock.ShouldStartAfterShockFeature() ) {
					// The intro shake is queued ahead of the respins.
					AddBonusToQueue( CreateRespinBonus( BONUS_RESPIN_INTRO ), theQueue );

					BonusInformation pRespins = CreateRespinBonus( BONUS_RESPINS );
					pRespins.eTaskType = BonusRoundTasks.FREE_SPINS;
					pRespins.m_bUsePayoutTaskQueue = true;
					// Only the respins still left in the script: 5 respins with the counter at 1
					// gives 4 free spins.
					pRespins.iFreeSpinCount = pMath_AfterShock.GetNumberOfRespins() - pMath_AfterShock.GetRespinCounter();
					AddBonusToQueue( pRespins, theQueue );
				}
			} else if( m_iNumberOfFreeSpins == 0 ) {
				AddBonusToQueue( CreateRespinBonus( BONUS_RESPIN_OUTRO ), theQueue );
			}
		}

		private BonusInformation CreateRespinBonus( int iBonusID ) {
			BonusInformation pInfo = new BonusInformation();
			BonusInformationFactory.CreateGenericInfo( pInfo, iBonusID, 10.0f, 10.0f );
			pInfo.bHideHUDItems = false;
			pInfo.bNeedToShowTriggeredText = false;
			pInfo.bNeedToShowFreeSpinsRemainText = false;
			return pInfo;
		}

		public override void InitBonus() {
			base.InitBonus();

			int iBonusID = GetCurrentBonusID();
			if( iBonusID == BONUS_RESPIN_INTRO ) {
				// BONUS_RESPINS sets no step here and UpdateBonus skips it; it runs as free spins.
				iRespinSubState = AfterShockSlotEnums.RESPIN_INTRO_STATE_ACTIVATE;
			} else if( iBonusID == BONUS_RESPIN_OUTRO ) {
				iRespinSubState = AfterShockSlotEnums.RESPIN_OUTRO_STATE_SHAKE;
			}
			// Cleared for every bonus so each intro and outro can finish once.
			bRespinSubStateDone = false;
		}

		public override void UpdateBonus() {
			base.UpdateBonus();
			// The timer sprite is updated here, before the step that checks ActionsComplete.
			pSprite_BonusTimer.Update();

			int iBonusID = GetCurrentBonusID();
			if( iBonusID == BONUS_RESPIN_INTRO ) {
				UpdateRespinIntro();
			} else if( iBonusID == BONUS_RESPIN_OUTRO ) {
				UpdateRespinOutro();
			}
		}

		/// <summary>
		/// Activate: the voice and explosions, the reels shake. Land reels: the shake ends. Limbo:
		/// on to the respins.
		/// </summary>
		private void UpdateRespinIntro() {
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// With the 1500 ms shake the three explosions fall at 0, 500 and 1000 ms.
			float fShake = bInstaSpinsEnabled ? 10.0f : SHAKE_DURATION;

			switch( iRespinSubState ) {
				case AfterShockSlotEnums.RESPIN_INTRO_STATE_ACTIVATE:
					if( !bInstaSpinsEnabled ) {
						pSprite_BonusTimer.QueuePlaySound( fTime, assetMap_AfterShock.pSample_en_US_Aftershock_Processed_wDelay );
						pSprite_BonusTimer.QueuePlaySound( fTime, assetMap_AfterShock.pSample_AftershockExplosionFX );
						pSprite_BonusTimer.QueuePlaySound( fTime + fShake / 3, assetMap_AfterShock.pSample_AftershockExplosionFX2 );
						pSprite_BonusTimer.QueuePlaySound( fTime + 2 * fShake / 3, assetMap_AfterShock.pSample_AftershockExplosionFX3 );
						ShakeReels( fTime, fShake );
					}
					// Queued in both modes, so the next step waits for the full shake, or 10 ms
					// with insta-spins.
					pSprite_BonusTimer.QueueDummyAction( fTime, fShake );
					iRespinSubState = AfterShockSlotEnums.RESPIN_INTRO_STATE_LAND_REELS;
					break;
				case AfterShockSlotEnums.RESPIN_INTRO_STATE_LAND_REELS:
					if( pSprite_BonusTimer.ActionsComplete() ) {
						iRespinSubState = AfterShockSlotEnums.RESPIN_INTRO_STATE_LIMBO;
					}
					break;
				case AfterShockSlotEnums.RESPIN_INTRO_STATE_LIMBO:
					// Limbo is reached again on each update; FinishRespinBonus acts only the first
					// time.
					FinishRespinBonus();
					break;
			}
		}

		/// <summary>
		/// Shake: the last shake and its sounds. Respin: the shake ends. Leave: the tally. Limbo:
		/// back to the base game.
		/// </summary>
		private void UpdateRespinOutro() {
			float fTime = PhantomUtil.PhantomGetTimeMS();

			switch( iRespinSubState ) {
				case AfterShockSlotEnums.RESPIN_OUTRO_STATE_SHAKE:
					float fShake = bInstaSpinsEnabled ? 10.0f : SHAKE_DURATION;
					if( !bInstaSpinsEnabled ) {
						pSprite_BonusTimer.QueuePlaySound( fTime, assetMap_AfterShock.pSample_ExplosionAttackFX );
						pSprite_BonusTimer.QueuePlaySound( fTime, assetMap_AfterShock.pSample_AftershockEndFX );
						ShakeReels( fTime, fShake );
					}
					pSprite_BonusTimer.QueueDummyAction( fTime, fShake );
					iRespinSubState = AfterShockSlotEnums.RESPIN_OUTRO_STATE_RESPIN;
					break;
				case AfterShockSlotEnums.RESPIN_OUTRO_STATE_RESPIN:
					if( pSprite_BonusTimer.ActionsComplete() ) {
						// fTime here is the moment the shake ended, so the tally sound starts then
						// and the end pad plays 1500 ms later.
						float fTally = bInstaSpinsEnabled ? 10.0f : TALLY_DURATION;
						if( !bInstaSpinsEnabled ) {
							pSprite_BonusTimer.QueuePlaySound( fTime, assetMap_AfterShock.pSample_LOLTallyScreen );
							pSprite_BonusTimer.QueuePlaySound( fTime + fTally, assetMap_AfterShock.pSample_LOLEndDelayPad );
						}
						pSprite_BonusTimer.QueueDummyAction( fTime, fTally );
						iRespinSubState = AfterShockSlotEnums.RESPIN_OUTRO_STATE_LEAVE;
					}
					break;
				case AfterShockSlotEnums.RESPIN_OUTRO_STATE_LEAVE:
					if( pSprite_BonusTimer.ActionsComplete() ) {
						iRespinSubState = AfterShockSlotEnums.RESPIN_OUTRO_STATE_LIMBO;
					}
					break;
				case AfterShockSlotEnums.RESPIN_OUTRO_STATE_LIMBO:
					FinishRespinBonus();
					break;
			}
		}

		private void FinishRespinBonus() {
			if( !bRespinSubStateDone ) {
				bRespinSubStateDone = true;
				// CheckPayoutStatus is called exactly once per bonus, on the first limbo update.
				CheckPayoutStatus();
			}
		}

		#endregion

		#region RENDER
		public override void RenderReelPlateLayer() {
			base.RenderReelPlateLayer();
			// Plate and frame are updated only when drawn, so their animation pauses while
			// insta-spins are on.
			if( !bInstaSpinsEnabled ) {
				pSprite_ReelPlate.Update();
				pSprite_ReelPlate.Draw();
			}
		}

		public override void RenderGameOverlay() {
			base.RenderGameOverlay();
			if( !bInstaSpinsEnabled ) {
				pSprite_ReelFrame.Update();
				pSprite_ReelFrame.Draw();
			}
		}
		#endregion
	}
}
