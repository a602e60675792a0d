/*
 * Runs a six-reel slot title on top of the Blade HD base class. It sets up paylines, builds a
 * base-game reel set (ID 0) and a free-spins reel set (ID 1), creates the title's sprites, and
 * updates and draws them each frame. As reels land, HandleReelLandedEvent counts the reels that
 * show a bonus logo and flags reels filled with four base wilds. Those tallies drive
 * AddPrePayBonusRoundsToQueue, which can queue a leopard animation, a scatter-pay display, the
 * free-spins transition in, or a retrigger. Each queued phase has an Init method that queues timed
 * fades plus a dummy action on pSprite_Timer, and an Update method that polls that timer (with
 * iBonusSubstate for multi-step phases) or a tap before calling CheckPayoutStatus. At the end of
 * free spins the scatter value is added to the free-spins win, which is raised to a guaranteed
 * minimum of credits times bet per line, and a cheat pickem hands a wild-reel bitmask to the math
 * model until ResetPickem clears it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.SnowLeopardHD
{
	/// <summary>
	/// The fields below hold per-spin tallies cleared in ResetSpinBasedVariables, the sprites this
	/// class creates, and the cheat-pickem state.
	/// </summary>
	public class SnowLeopardHDSlotGame : HydraBladeSlotGameHD
	{
		#region ConstsVars
		/// <summary>
		/// Fade levels passed to the sprite queue calls: 0 hides a sprite and 1 shows it fully.
		/// </summary>
		private const float _FLOAT0 = 0f;
		private const float _FLOAT_HALF = 0.5f;
		private const float _FLOAT1 = 1f;
		/// <summary>
		/// Durations are in milliseconds and are added to PhantomGetTimeMS timestamps. The reel
		/// stop time is passed to StopReel for the reel after each one that lands.
		/// </summary>
		private const float _REEL_STOP_TIME = 150f;
		private const float _SHORT_DURATION = 125f;
		private const float _STANDARD_DURATION = 250f;
		/// <summary>
		/// The white-transition fade and the free-spins music fade both last 500 ms, so in
		/// InitFSTransOut the music fades out over the same span in which the screen turns white.
		/// </summary>
		private const float _FADE_DURATION_FOR_WHITE_TRANS = 500f;
		private const float _FADE_DURATION_FOR_FS_MUSIC = 500f;
		private const float _1SECOND = 1000f;
		/// <summary>
		/// Returned by GetTransitionOutOfFreeSpinModeDuration once the bonus guarantee is applied;
		/// the large guarantee graphic is held this long before it fades.
		/// </summary>
		private const float _LENGTH_SHOW_BONUS_GUARANTEE = 1500f;
		/// <summary>
		/// Must equal the number of combination indices below (0–9), since
		/// InitWinningProgressiveCases sizes the table with it and GetIndexForLeopardAnimation
		/// loops up to it.
		/// </summary>
		private const int _NUMBER_COMBINATIONS_TRIGGER_LEOPARD_BONUS = 10;
		/// <summary>
		/// Row indices into bCombinationsForPlayingLeopardAnim; the digits name the zero-based
		/// reels that must each be entirely wild. Order matters: GetIndexForLeopardAnimation keeps
		/// the last match, so a wider span, which always has a higher index, wins over the narrower
		/// spans it contains.
		/// </summary>
		public const int _BONUS_LEOPARD_ON_REELS_345 = 0;
		public const int _BONUS_LEOPARD_ON_REELS_234 = 1;
		public const int _BONUS_LEOPARD_ON_REELS_123 = 2;
		public const int _BONUS_LEOPARD_ON_REELS_012 = 3;
		public const int _BONUS_LEOPARD_ON_REELS_2345 = 4;
		public const int _BONUS_LEOPARD_ON_REELS_1234 = 5;
		public const int _BONUS_LEOPARD_ON_REELS_0123 = 6;
		public const int _BONUS_LEOPARD_ON_REELS_12345 = 7;
		public const int _BONUS_LEOPARD_ON_REELS_01234 = 8;
		public const int _BONUS_LEOPARD_ON_REELS_012345 = 9;
		/// <summary>
		/// One row per combination index, each REEL_COUNT long. A true entry requires that reel to
		/// be fully wild; a false entry puts no condition on that reel.
		/// </summary>
		bool[][] bCombinationsForPlayingLeopardAnim;
		/// <summary>
		/// Payline cycle intervals in ms. GetPaylineRenderer hands 40% of each to the renderer (800
		/// ms base, 300 ms free spins), and the base value is also the minimum length of the
		/// scatter-pay display.
		/// </summary>
		private const float _BG_PAYLINE_CYCLE_RATE = 2000f;
		private const float _FS_PAYLINE_CYCLE_RATE = 750f;
		/// <summary>
		/// HandleSpinStarted cycles the info text when its counter equals this value and otherwise
		/// increments the counter. With 1, the counter goes 0→1 on one base spin, then cycles and
		/// resets on the next, so the text changes every second base-game spin.
		/// </summary>
		private const int _SPINS_BEFORE_CYCLING_INFO_TEXT = 1;
		/// <summary>
		/// Index of the logo texture in pSprite_All_InfoTexts; the info text returns to it when
		/// free spins begin.
		/// </summary>
		private const int _INFOTEXT_INDEX_FOR_GAME_LOGO = 0;
		
		
		/// <summary>
		/// Set in UpdateFSTransOut when the free-spins total falls short of the guarantee.
		/// HandleShowWinningLine and GetTransitionOutOfFreeSpinModeDuration read it, and
		/// InitFSTransIn clears it.
		/// </summary>
		private bool bHasBonusGuarnteeBeenTriggered;
		/// <summary>
		/// Symbol tables for reel set 0 and reel set 1, indexed by symbol ID and filled in
		/// InitSymbolLists.
		/// </summary>
		private HydraSymbol[] pSymbols_BG;
		private HydraSymbol[] pSymbols_FS;
		/// <summary>
		/// Created in InitPostAssetVariables and destroyed in OnDestroy; reset at each spin, on
		/// paychart display and at every reel-set swap.
		/// </summary>
		private NewWinstack pNewWinstack;
		/// <summary>
		/// Sprites for the reel plate, the free-spins award screen, the white transition, the
		/// retrigger display and the current info text; pSprite_Current_InfoText is only ever
		/// assigned entries of pSprite_All_InfoTexts.
		/// </summary>
		private PhantomSprite pSprite_ReelPlate, pSprite_WS_BonusTriggerd_Graphic, pSprite_WS_FreeGamesAwarded_Graphic, pSprite_WS_TouchToStart_Graphic, pSprite_FreeSpinsAwardedCountup, pSprite_Timer, pSprite_Sound, pSprite_WhiteTransition, pSprite_FS_Retrigger_Cel, pSprite_FS_Retrigger_Font, pSprite_Current_InfoText;
		/// <summary>
		/// The bonus hit animations hold one sprite per reel, indexed by reel ID.
		/// </summary>
		private PhantomSprite[] pSprite_All_InfoTexts, pSprite_BonusHitAnims;
		/// <summary>
		/// Receives a dummy action ending with each queued hit animation; AreAnyReelsSpinning
		/// reports true until its actions complete.
		/// </summary>
		private PhantomSprite pSprite_BonusHitAnimTimer;
		private PhantomSprite pSprite_LeopardBonusAnim;
		private PhantomSprite pSprite_BonusGuarantee;
		private PhantomSprite[] pSprites_MiniSymbol;
		/// <summary>
		/// Reel-plate overlays for leopard spans of three, four, five and six reels;
		/// InitLeopardBonusAnimation picks one by span width.
		/// </summary>
		private PhantomSprite pSprite_LeopardBonus_3ReelPlate;
		private PhantomSprite pSprite_LeopardBonus_4ReelPlate;
		private PhantomSprite pSprite_LeopardBonus_5ReelPlate;
		private PhantomSprite pSprite_LeopardBonus_6ReelPlate;
		/// <summary>
		/// The large guarantee graphic is shown at the end of free spins. The small one appears
		/// while the free-spins paid line is displayed, if the guarantee applied.
		/// </summary>
		private PhantomSprite pSprite_BonusGuarantee_Large;
		private PhantomSprite pSprite_BonusGuarantee_Small;
		/// <summary>
		/// Scatter-pay amount text and its graphic. InitCycleScatterPay shows them; they are hidden
		/// when that phase ends, at each spin reset and on return from the paychart.
		/// </summary>
		private PhantomSprite pSprite_WinstackPaysTextForPostFS;
		private PhantomSprite pSprite_WinstackPaysGraphic;
		private SnowLeopardHDAssetMap assetMap_SL;
		private CoordLoader cl_SL;
		/// <summary>
		/// Per-reel flag set when a landed reel shows exactly four base wilds; ResetWildLandedData
		/// clears it each spin, and it is matched against the leopard combination table.
		/// </summary>
		private bool[] bIsEntireReelWild;
		/// <summary>
		/// Info-text cycle counter, and the index of the info text currently shown.
		/// </summary>
		private int iCounter_ForInfoTextCycling, iInfoText_Index;
		/// <summary>
		/// Counts reels, not symbols: each landed reel with at least one bonus logo adds one, so a
		/// reel holding two logos still adds one. It is reset per spin and selects landing sounds,
		/// free-spin counts and the scatter-pay amount.
		/// </summary>
		private int iNumBonusSymbolsLanded;
		/// <summary>
		/// Step of the current multi-step phase. InitFSTransIn sets 1, and UpdateFSTransIn moves it
		/// to 2 and then 3. InitFSTransOut sets 0, and UpdateFSTransOut moves it to 1.
		/// </summary>
		private int iBonusSubstate;
		#endregion ConstsVars
		
		/// <summary>
		/// Six reels. This sizes the per-reel arrays and the leopard combination rows, and fixes
		/// the bit positions of the cheat wild-reel mask.
		/// </summary>
		private const int REEL_COUNT = 6;
		// Values made for this build: three bonus symbols start the free spins and queue the
		// scatter pay; each reel shows NUM_ROWS rows; the coin and jewel systems take the Blade
		// HD base's particle slots; the big win meter uses the Blade win meter coordinates.
		private const int NUM_BONUS_ROUNDS_NORM = 3;
		/// <summary>
		/// Equal to the free-spins trigger count, so every base-game free-spins trigger also queues
		/// the scatter-pay display.
		/// </summary>
		private const int NUM_SCATTERS_BONUS_GUARANTEE = 3;
		private const int _ONE = 1;
		private const int _ALL_WINDOWS = HydraCheatWindow.ALL_WINDOWS;
		private const int SLOT_REEL_CE_SLEEP_FOR_HEARTBEATHYDRARIGHTREEL = SnowLeopardHDSlotEnums.NUM_ROWS;
		private const int SECONDARY_PARTICLE_3 = 3;
		private const int SECONDARY_PARTICLE_4 = 4;
		private const int _RECT_WINCOUNTUP_DST = Blade.HydraBladeSlotGameEnums.COORDS_BLADE_WIN_METER_TEXT_BIG_WIN;
		private const int _RECT_BIGWIN_METER = Blade.HydraBladeSlotGameEnums.COORDS_BLADE_WIN_METER_BACKGROUND_BIG_WIN;

		private PhantomPoint _CENTER_POINT = new PhantomPoint(0.5f, 0.5f);
		
		/// <summary>
		/// Cheat pickem state: bCheatSet locks the choice after Set, and bCheatButtonClicked
		/// records that a reel button was pressed since the last reset.
		/// </summary>
		private bool bCheatSet = false;
		private bool bCheatButtonClicked = false;
		/// <summary>
		/// Wild-reel bitmask in which reel r is bit (REEL_COUNT − 1 − r), so reel 0 is bit 5 (value
		/// 32) and reel 5 is bit 0 (value 1); −1 means no reel is picked.
		/// </summary>
		private int iCheatReelBin = -1;
		/// <summary>
		/// Index into sOpenCheatWindow for the pickem label; Next flips it between 0 and 1.
		/// </summary>
		private int iOpenCheatWindow = 0;
		private string[] sOpenCheatWindow = { "Base", "Free Spins" };
		
		public SnowLeopardHDSlotGame()
		{}
		
		public override string GetSlotName()
		{
			return "Snow Leopard";
		}
		
		public override void OnDestroy()
		{
			base.OnDestroy();
			// The winstack is created by this class in InitPostAssetVariables, so it is destroyed
			// here after the base teardown.
			pNewWinstack.Destroy();
		}
		
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			
			// Payline and paychart counts for this title; m_iPaylinesBetCount is also passed to
			// each reel set in InitReelSet.
			m_iNumberOfPaylines = 100;
			m_iPaylinesBetCount = 100;
			m_iBetPerLine = CONFIG_defaultBetPerLine;
			m_iLinesPerBet = 2;
			m_iNumberOfPaycharts = 6;
			
			iNumBonusSymbolsLanded = 0;
			iInfoText_Index = _INFOTEXT_INDEX_FOR_GAME_LOGO;
			iCounter_ForInfoTextCycling = 0;
			// Sized by REEL_COUNT so HandleReelLandedEvent can index it by reel ID.
			bIsEntireReelWild = new bool[REEL_COUNT];
			
			// The leopard combination table must exist before any reel lands, since
			// GetIndexForLeopardAnimation reads it.
			InitWinningProgressiveCases();
		}
		
		public override PhantomSample GetIntroMusic()
		{
			return assetMap_SL.pSample_Intro;
		}
		
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			
			// The asset map is created and registered before InitCoords, InitMathModel and sprite
			// creation, all of which read assetMap_SL.
			assetMap_SL = new SnowLeopardHDAssetMap(atlas);
			assetMapManager.Add(assetMap_SL);
		}
		
		protected override void InitCoords()
		{
			base.InitCoords();
			
			cl_SL = assetMap_SL.coordLoader;
			
			// Override the coords
			PhantomRect tempRect = GetRectForAllReels(REEL_COUNT);
			// Makes entry 1 of the Blade coordinate list a zero-height rect along the bottom edge
			// of the six reels. For example, a reel area at y = 100 with h = 400 becomes y = 500,
			// h = 0.
			tempRect.y += tempRect.h;
			tempRect.h = 0f;
			pList_HydraBladeCoords.ReplaceAt(1, tempRect);
			
			// Init the scaling variables
			InitScalingVariables(); // assetMap gets loaded on demand so we need to do this later
		}
		
		public override void InitMathModel()
		{
			base.InitMathModel();
			// Replaces the base math model. The loader is attached before InitMathVars runs, and
			// symbol pays and reel probabilities are later read from this model.
			mathModel = new SnowLeopardHDMathModel();
			mathModel.SetMathLoader(assetMap_SL.mathLoader);
			mathModel.InitMathVars();
		}
		
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			
			// Many of these members inherited from HydraSlotGameHD are unused by this title, but are initialized anyway so they can be released by the CP
			pSprite_BonusHitAnimTimer = new PhantomSprite();
			// pSprite_Timer and pSprite_Sound are used only for their action queues: bonus phases
			// poll the timer's ActionsComplete, and landing and guarantee sounds are queued on the
			// sound sprite.
			pSprite_Timer = new PhantomSprite();
			pSprite_Sound = new PhantomSprite();
			
			// Reel plate composition at full fade, drawn every frame in RenderReelPlateLayer.
			pSprite_ReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_PADDED_REEL_PLATE], _CENTER_POINT, _FLOAT1);
			
			// Starts hidden with empty text; CountupFreeSpinsWon queues its number changes and
			// InitFSTransIn fades it in.
			pSprite_FreeSpinsAwardedCountup = PhantomSpriteFactory.CreateFontSprite(assetMap_SL.pFont_FSAwarded, cl_SL.GetMidPoint(SnowLeopardHDCoords._RECT_FS_COUNTER), _FLOAT0, string.Empty, _FLOAT1);
			pSprite_FreeSpinsAwardedCountup.SetScale(0.7f);
			
			pSprite_WhiteTransition = PhantomSpriteFactory.CreateTextureSprite(assetMap_HydraBase.pTexture_whiteBox, _CENTER_POINT, _FLOAT0);
			// Scaled by 100 and started at fade 0; the free-spins transitions fade it to 1 and
			// back so the reel-set swap happens under it.
			pSprite_WhiteTransition.SetScale(100.0f);
			
			// Load the graphics
			pSprite_WS_BonusTriggerd_Graphic = PhantomSpriteFactory.CreateTextureSprite(assetMap_SL.pTexture_BonusTriggered, cl_SL.GetMidPoint(SnowLeopardHDCoords._RECT_BONUS_TRIGGERED_TEXT), _FLOAT0);
			// The award-screen graphics start hidden. InitFSTransIn shows Bonus Triggered first
			// and swaps to Free Games Awarded one second later, and UpdateFSTransIn pulses Touch
			// To Start.
			pSprite_WS_FreeGamesAwarded_Graphic = PhantomSpriteFactory.CreateTextureSprite(assetMap_SL.pTexture_FreeGamesAwarded, cl_SL.GetMidPoint(SnowLeopardHDCoords._RECT_FREE_GAMES_AWARDED), _FLOAT0);
			pSprite_WS_TouchToStart_Graphic = PhantomSpriteFactory.CreateTextureSprite(assetMap_SL.pTexture_TouchToStart, cl_SL.GetMidPoint(SnowLeopardHDCoords._RECT_TOUCH_TO_START), _FLOAT0);
			
			pSprite_BonusHitAnims = new PhantomSprite[REEL_COUNT];
			for (int i = 0; i < pSprite_BonusHitAnims.Length; i++)
			{
				// Each reel gets its own clone of the hit composition, so hit animations on
				// different reels can run at the same time.
				pSprite_BonusHitAnims[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_BONUSHIT_ANIM].Clone() as AnimatingAEComposition, _CENTER_POINT, _FLOAT0);
			}
			
			pSprite_All_InfoTexts = new PhantomSprite[SnowLeopardHDAssetMap._INFO_TEXT_NUMBER];
			// Entry 0 is the logo and entry 1 the wild info text, both placed at the same spot;
			// CycleInfoTexts steps through the array.
			pSprite_All_InfoTexts[0] = PhantomSpriteFactory.CreateTextureSprite(assetMap_SL.pTexture_InfoText_Logo, cl_SL.GetMidPoint(SnowLeopardHDCoords._RECT_INFOTEXT_HELP_BASE), _FLOAT1);
			pSprite_All_InfoTexts[1] = PhantomSpriteFactory.CreateTextureSprite(assetMap_SL.pTexture_InfoText_WildSub, cl_SL.GetMidPoint(SnowLeopardHDCoords._RECT_INFOTEXT_HELP_BASE), _FLOAT1);
			pSprite_Current_InfoText = pSprite_All_InfoTexts[iInfoText_Index];
			
			// The leopard animation starts hidden; InitLeopardBonusAnimation positions it, fades
			// it in and starts it.
			pSprite_LeopardBonusAnim = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_LEOPARDBONUS_ANIM], _CENTER_POINT, _FLOAT0);
			// The retrigger graphic and count start hidden until InitFSRetrigger fades them in.
			pSprite_FS_Retrigger_Cel = PhantomSpriteFactory.CreateTextureSprite(assetMap_SL.pTexture_RetriggerGraphic, cl_SL.GetMidPoint(SnowLeopardHDCoords._RECT_FS_RETRIGGER_CEL), _FLOAT0);
			pSprite_FS_Retrigger_Font = PhantomSpriteFactory.CreateFontSprite(assetMap_SL.pFont_FSAwarded, cl_SL.GetMidPoint(SnowLeopardHDCoords._RECT_FS_RETRIGGER_FONT_HUD), _FLOAT0, string.Empty, _FLOAT1);
			pSprite_FreeSpinsAwardedCountup.SetScale(0.7f);
			// Mini symbols
			pSprites_MiniSymbol = new PhantomSprite[SnowLeopardHDAssetMap._MINI_SYMBOL_NUM];
			for (int i = 0; i < pSprites_MiniSymbol.Length; i++)
			{
				// Mini symbols are created at the origin. InitPostAssetVariables hands each one to
				// the winstack, so they must exist before it runs.
				pSprites_MiniSymbol[i] = PhantomSpriteFactory.CreateTextureSprite(assetMap_SL.pTextures_MiniSymbols[i], new PhantomPoint(), _FLOAT1);
			}
			
			// Leopard bonus 
			assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_REELPLATE_3LEOPARD].SetAttachedLayersToAnimateSimultaneously(true);
			// Looping and simultaneous-layer settings are applied to the shared compositions
			// before the sprites wrap them, so the sparkles keep running until
			// InitLeopardBonusAnimation queues the stop.
			assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_REELPLATE_3LEOPARD].SetLoops(true);
			pSprite_LeopardBonus_3ReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_REELPLATE_3LEOPARD], _CENTER_POINT, _FLOAT0);
			assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_REELPLATE_4LEOPARD].SetAttachedLayersToAnimateSimultaneously(true);
			assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_REELPLATE_4LEOPARD].SetLoops(true);
			pSprite_LeopardBonus_4ReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_REELPLATE_4LEOPARD], _CENTER_POINT, _FLOAT0);
			assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_REELPLATE_5LEOPARD].SetAttachedLayersToAnimateSimultaneously(true);
			assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_REELPLATE_5LEOPARD].SetLoops(true);
			pSprite_LeopardBonus_5ReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_REELPLATE_5LEOPARD], _CENTER_POINT, _FLOAT0);
			assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_REELPLATE_6LEOPARD].SetAttachedLayersToAnimateSimultaneously(true);
			assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_REELPLATE_6LEOPARD].SetLoops(true);
			pSprite_LeopardBonus_6ReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_REELPLATE_6LEOPARD], _CENTER_POINT, _FLOAT0);
			// There are 2 particles per Reelplate animation, sparkling at the top and bottom of the animation,
			// we replace reference to they AECompBmp necessary to have more unique particles. 
			for (int iParticle = 0; iParticle <= 1; iParticle++)
			{
				// Each call clones the sparkle system, so the four plates get eight separate
				// particle systems on layers 0 and 1.
				pSprite_LeopardBonus_3ReelPlate.GetAEComp().ReplaceLayerWithPhantomSprite(
					iParticle, 
					PhantomSpriteFactory.CreateParticleSprite(assetMap_SL.pParticles_ReelFrameSparkle.Clone() as NewPhantomParticleSystem, _CENTER_POINT, _FLOAT1, false, true),
					false);
				pSprite_LeopardBonus_4ReelPlate.GetAEComp().ReplaceLayerWithPhantomSprite(
					iParticle, 
					PhantomSpriteFactory.CreateParticleSprite(assetMap_SL.pParticles_ReelFrameSparkle.Clone() as NewPhantomParticleSystem, _CENTER_POINT, _FLOAT1, false, true),
					false);
				pSprite_LeopardBonus_5ReelPlate.GetAEComp().ReplaceLayerWithPhantomSprite(
					iParticle, 
					PhantomSpriteFactory.CreateParticleSprite(assetMap_SL.pParticles_ReelFrameSparkle.Clone() as NewPhantomParticleSystem, _CENTER_POINT, _FLOAT1, false, true),
					false);
				pSprite_LeopardBonus_6ReelPlate.GetAEComp().ReplaceLayerWithPhantomSprite(
					iParticle, 
					PhantomSpriteFactory.CreateParticleSprite(assetMap_SL.pParticles_ReelFrameSparkle.Clone() as NewPhantomParticleSystem, _CENTER_POINT, _FLOAT1, false, true),
					false);
			}
			
			// Bonus guarantee
			pSprite_BonusGuarantee_Large = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_Blade.pTexture_BonusGuarantee, cl_SL.GetMidPoint(SnowLeopardHDCoords._RECT_BGT_GUARANTEE), _FLOAT0);
			// Drawn at twice its size in RenderGameOverlay.
			pSprite_BonusGuarantee_Large.SetScale(2.0f);
			// HandleShowWinningLine shows this only on the free-spins paid line, after the
			// guarantee applied.
			pSprite_BonusGuarantee_Small = PhantomSpriteFactory.CreateTextureSprite(assetMap_SL.pTexture_BonusGuarantee_Small, cl_SL.GetMidPoint(SnowLeopardHDCoords._RECT_INFOTEXT_POST_FS), _FLOAT0);

			// show "Scatter Pays" after FS
			pSprite_WinstackPaysTextForPostFS = PhantomSpriteFactory.CreateFontSprite(assetMap_SL.pFont_LargeWinstackFont, cl_SL.GetMidPoint(SnowLeopardHDCoords._RECT_TICKET_VALUE), _FLOAT0, "$15.23", cl_SL.GetRect(SnowLeopardHDCoords._RECT_TICKET_VALUE).w);
			// Both scatter-pay sprites start hidden; InitCycleScatterPay sets the money text
			// before fading them in.
			pSprite_WinstackPaysGraphic = PhantomSpriteFactory.CreateTextureSprite(assetMap_SL.pTexture_Winstack_PaysGraphic, cl_SL.GetMidPoint(SnowLeopardHDCoords._RECT_TICKET_VALUE_GRAPH), _FLOAT0);	
		}
		
		protected override HydraPaychart GetNewHydraPaychart()
		{
			// Paychart pages are loaded on demand under the title key passed here.
			return new HydraOnDemandPaychart("SnowLeopardHD");
		}


		public override void InitPaycharts()
		{
			base.InitPaycharts();
			
			// The payglass area comes from the title's own coordinate loader.
			m_pPaychartObject.SetPayglassDrawRect(assetMap_SL.coordLoader.GetRect(SnowLeopardHDCoords._RECT_PAYGLASS));
		}

		public override void HandleShowPaycharts(SlotEvent e)
		{
			// Opening the paychart hides the info text and the small guarantee graphic and clears
			// the winstack. HandleReturnToGamePaychart shows the info text again but leaves the
			// small guarantee hidden.
			pSprite_Current_InfoText.SetFadeLevel(_FLOAT0);
			
			pSprite_BonusGuarantee_Small.SetFadeLevel(0);
			
			pNewWinstack.Reset(true);
		}
		
		public override void HandleReturnToGamePaychart(SlotEvent e)
		{
			base.HandleReturnToGamePaychart(e);
			pSprite_Current_InfoText.SetFadeLevel(_FLOAT1);
			pSprite_WinstackPaysTextForPostFS.SetFadeLevel(0f);
			pSprite_WinstackPaysGraphic.SetFadeLevel(0f);
			// Help sounds are picked from the base asset arrays at the title's index, as in the
			// next and previous handlers.
			assetMap_HydraBase.pSample_helpReturnToGame[SnowLeopardHDAssetMap._SND_HELP_ORIGIN_INDEX].Play();
		}
		
		public override void HandleNextPaychart(SlotEvent e)
		{
			base.HandleNextPaychart(e);
			assetMap_HydraBase.pSample_helpNext[SnowLeopardHDAssetMap._SND_HELP_ORIGIN_INDEX].Play();
		}
		
		public override void HandlePreviousPaychart(SlotEvent e)
		{
			base.HandlePreviousPaychart(e);
			assetMap_HydraBase.pSample_helpPrevious[SnowLeopardHDAssetMap._SND_HELP_ORIGIN_INDEX].Play();
		}
		
		protected override void InitSymbolLists()
		{			
			// Every symbol in both sets is sized to one symbol grid cell.
			PhantomRect symbolRect = cl_SL.GetRect(SnowLeopardHDCoords._RECT_SYMBLOGRID_1X1);
			pSymbols_BG = new HydraSymbol[EnumSlotSymbols.NUMBER_OF_SYMBOLS];
			pSymbols_FS = new HydraSymbol[EnumSlotSymbols.NUMBER_OF_SYMBOLS];
			int i = 0;
			
			// Create the base game symbols
			for (i = 0; i < EnumSlotSymbols.NUMBER_OF_SYMBOLS; i++)
			{
				// The bonus logo is a HydraSymbolUnclipped in both reel sets, animated by
				// composition 0.
				if (i == SnowLeopardHDEnums._LOGO_ID) // Bonus logo
				{
					pSymbols_BG[i] = new HydraSymbolUnclipped(i, assetMap_SL.pAnim_BGAndFS_Symbols[i], symbolRect.w, symbolRect.h, false, default(PhantomRect));
					pSymbols_FS[i] = new HydraSymbolUnclipped(i, assetMap_SL.pAnim_BGAndFS_Symbols[i], symbolRect.w, symbolRect.h, false, default(PhantomRect));
					pSymbols_BG[i].SetAECompAsSymbolAnimation(assetMap_SL.aeCompAnimations[0]);
					pSymbols_FS[i].SetAECompAsSymbolAnimation(assetMap_SL.aeCompAnimations[0]);
				}
				else if (i == 0) // This case is added to account for the special blur effect during spins
				{
					// Symbol 0, the wild, shows a separate dummy back image in the base set, while
					// the free-spins set uses the shared symbol image; the wild cel composition is
					// clipped to one grid cell.
					pSymbols_BG[i] = new HydraSymbol(i, assetMap_SL.pAnim_BG_DummyBackForWildSym, symbolRect.w, symbolRect.h);
					pSymbols_FS[i] = new HydraSymbol(i, assetMap_SL.pAnim_BGAndFS_Symbols[i], symbolRect.w, symbolRect.h);
					assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_NEW_WILD_CEL].CreateRelativeClipRect(cl_SL.GetRect(SnowLeopardHDCoords._RECT_SYMBLOGRID_1X1));
					assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_NEW_WILD_CEL].SetRelativeClipRect(true);
					pSymbols_BG[i].SetAECompAsSymbolAnimation(assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_NEW_WILD_CEL]);
					pSymbols_BG[i].SetAECompAsSymbolAnimation(assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_NEW_WILD_CEL_SUB_LOOP]);
				}
				else
				{
					pSymbols_BG[i] = new HydraSymbol(i, assetMap_SL.pAnim_BGAndFS_Symbols[i], symbolRect.w, symbolRect.h);
					pSymbols_FS[i] = new HydraSymbol(i, assetMap_SL.pAnim_BGAndFS_Symbols[i], symbolRect.w, symbolRect.h);
				}
				
				// assign payouts to the symbols
				pSymbols_BG[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				// Both sets take their pays from the same math-model table, indexed by symbol ID.
				pSymbols_FS[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			}
			
			// The jaguar and tiger are the only tall symbols in this game.  Each of them is made up of
			// two pieces that each occupy a space in the symbol grid, so each symbol is added as the tall piece of the other.
			// This odd setup is necessary because of the specific slot math design for this game.
			// Add the tall symbols
			pSymbols_BG[SnowLeopardHDEnums._TIGER_ID].AddTallSymbolPiece(SnowLeopardHDEnums._JAGUAR_ID);
			pSymbols_BG[SnowLeopardHDEnums._JAGUAR_ID].AddTallSymbolPiece(SnowLeopardHDEnums._TIGER_ID);
			pSymbols_FS[SnowLeopardHDEnums._TIGER_ID].AddTallSymbolPiece(SnowLeopardHDEnums._JAGUAR_ID);
			pSymbols_FS[SnowLeopardHDEnums._JAGUAR_ID].AddTallSymbolPiece(SnowLeopardHDEnums._TIGER_ID);

			// Set wild card and bonus behaviors
			pSymbols_BG[0].SetWildBehavior(true, false); 	// set to wildcard, _DOES_NOT_MULTIPLY
			// The last symbol index is made a non-wild bonus scatter in both sets; with adjacency
			// off, it counts on any reel.
			pSymbols_BG[EnumSlotSymbols.NUMBER_OF_SYMBOLS - 1].SetWildBehavior(false, false); // set to bonus
			pSymbols_BG[EnumSlotSymbols.NUMBER_OF_SYMBOLS - 1].SetIsBonusSymbol(true);
			pSymbols_BG[EnumSlotSymbols.NUMBER_OF_SYMBOLS - 1].SetIsScatterSymbol(true);
			pSymbols_BG[EnumSlotSymbols.NUMBER_OF_SYMBOLS - 1].SetScattersMustBeAdjacentBehavior(false);
			pSymbols_BG[EnumSlotSymbols.NUMBER_OF_SYMBOLS - 1].SetRenderBehavior(true, true);
			
			pSymbols_FS[EnumSlotSymbols.NUMBER_OF_SYMBOLS - 1].SetWildBehavior(false, false); // set to logo and retain bonus status
			pSymbols_FS[EnumSlotSymbols.NUMBER_OF_SYMBOLS - 1].SetIsBonusSymbol(true);
			pSymbols_FS[EnumSlotSymbols.NUMBER_OF_SYMBOLS - 1].SetIsScatterSymbol(true);
			pSymbols_FS[EnumSlotSymbols.NUMBER_OF_SYMBOLS - 1].SetScattersMustBeAdjacentBehavior(false);
			pSymbols_FS[EnumSlotSymbols.NUMBER_OF_SYMBOLS - 1].SetRenderBehavior(true, true);
			pSymbols_FS[0].SetWildBehavior(true, false);	// set to wildcard, _DOES_NOT_MULTIPLY
		}
		
		
		protected override void InitReelSets()
		{
			// Set 0 is the base game and set 1 is free spins, each with its own symbols and
			// matching reel probability table. Sets are appended in this order, so a set's list
			// position equals its ID, which other methods rely on when they call pListReelSets.At.
			InitReelSet(0, m_iBetPerLine, pSymbols_BG, assetMap_SL.pPaylineConfig.GetPaylineShapes(), assetMap_SL.pPaylineConfig.GetPaylineColors(), (mathModel as SnowLeopardHDMathModel).GetReelProbsForSet(0));
			InitReelSet(1, m_iBetPerLine, pSymbols_FS, assetMap_SL.pPaylineConfig.GetPaylineShapes(), assetMap_SL.pPaylineConfig.GetPaylineColors(), (mathModel as SnowLeopardHDMathModel).GetReelProbsForSet(1));
			
			// In free-spins test mode the free-spins set starts active and the base set is
			// switched off. Otherwise the base set, already active from InitReelSet, is enabled
			// again.
			if(bTestFreeSpins)
			{
				ToggleReelSet(1, true);
				ToggleReelSet(0, false);
			}
			else
			{
				ToggleReelSet(0, true);
			}
		}
		
		/// <summary>
		/// Sets activity, visibility and line broadcasting together, so all three stay in step for
		/// that set.
		/// </summary>
		private void ToggleReelSet(int iSetID, bool isEnabled)
		{
			pListReelSets.At(iSetID).SetIsActive(isEnabled);
			pListReelSets.At(iSetID).SetIsVisible(isEnabled);
			pListReelSets.At(iSetID).SetDoBroadcastLineInfo(isEnabled);
		}
		
		/// <summary>
		/// Builds one reel set. It hooks the landing and multiplier delegates, attaches paylines
		/// and the renderer, adds one reel per row of reelProbs, then calls Init and appends the
		/// set to pListReelSets.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			int i;
			
			////
			//  NOTE: The HydraBlade base game code, assumes that the base game (0) set s active and the free spins set (1) is not.  This assumption is made when the reelset init method is called, 
			//        and is often used by crew slots to aid in determining hot to hook up events to their implementing classes.  In other words, do not change the code below, to set set (1)
			//        to enabled without alerting the core slots crew.
			//
			
			HydraReelSet hydraReelSet0 = new HydraReelSet();
			// Hook up the delegtes
			hydraReelSet0.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			hydraReelSet0.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			// Setting top level trackable data
			hydraReelSet0.SetReelSetID(iSetID);
			hydraReelSet0.AttachPaylineShapes(paylines);
			hydraReelSet0.AttachPaylineColors(paylineColors);
			hydraReelSet0.SetBetPerLine(betPerLine);
			hydraReelSet0.SetPaylinesBetCount(m_iPaylinesBetCount);
			hydraReelSet0.SetShouldStopAnimationsWhenCyclingPaylines(true);
			hydraReelSet0.AttachPaylineRenderer(GetPaylineRenderer(iSetID));
			hydraReelSet0.SetIsActive(iSetID == 0 ? true : false);
			hydraReelSet0.SetIsVisible(iSetID == 0 ? true : false);
			hydraReelSet0.SetDoBroadcastLineInfo(iSetID == 0 ? true : false);
			
			// One reel per row of reelProbs. GetRectForReel only has rects for IDs 0–5 and returns
			// an empty rect for any other ID.
			for (i = 0; i < reelProbs.Length; i++)
			{
				HydraSlotReel reel = new HydraSlotReel(i, symbols, reelProbs[i], SLOT_REEL_CE_SLEEP_FOR_HEARTBEATHYDRARIGHTREEL, GetRectForReel(i), true);
				
				reel.SetRenderSymbolsOrder(false);
				reel.SetUseDirectSymbolSizeOption(true);
				
				reel.SetReelStopSound(pAssetMap_Blade.pSample_ReelStop);
				
				hydraReelSet0.Add(reel);
			}
			
			// Init runs only after all reels are added; then the set is appended to pListReelSets.
			hydraReelSet0.Init();
			pListReelSets.Add(hydraReelSet0);
		}
		
		/// <summary>
		/// Picks the cycle interval for the set and builds a symbol-scaling renderer with 40% of it
		/// as its timing value: 2000 × 0.4 = 800 ms in the base game and 750 × 0.4 = 300 ms in free
		/// spins. Cloned symbols animate only in set 0.
		/// </summary>
		private HydraPaylineRenderer GetPaylineRenderer(int iSetID)
		{
			float fPaylineCycleRate;
			
			if (iSetID == 0)
			{
				fPaylineCycleRate = GetPaylineCycleIntervals(false);
			}
			else
			{
				fPaylineCycleRate = GetPaylineCycleIntervals(true);
			}
			
			HydraPaylineRenderer newRenderer = new HydraSymbolScalingPaylineRenderer(GetGlobalReelframeScale, 
																					 null,
																					 GetWinningSymbolMaxScale(), 
																					 fPaylineCycleRate * .4f, 
																					 pPoint_ReelframeMinCenter, 
																					 assetMap_SL.pTexture_Shadow, 
																					 null, 
																					 null, 
																					 GetMaxShadowOffset());
			// Declare custom behaviors on the payline renderer
			(newRenderer as HydraSymbolScalingPaylineRenderer).SetShouldAllClonedSymbolsAnimate(iSetID == 0 ? true : false);
			(newRenderer as HydraSymbolScalingPaylineRenderer).SetPaylineCycleRate(fPaylineCycleRate);
			
			return newRenderer;
		}
		
		
		public override float GetPaylineCycleInterval()
		{
			// Reads the current free-spins flag on each call, so the interval follows the game as
			// it switches modes.
			return GetPaylineCycleIntervals(m_bDoingFreeSpins);
		}
		
		private float GetPaylineCycleIntervals(bool isFreeSpin)
		{
			if (isFreeSpin)
			{
				return _FS_PAYLINE_CYCLE_RATE;
			}
			else
			{
				return _BG_PAYLINE_CYCLE_RATE;	
			}
		}
		
		private PhantomPoint GetMaxShadowOffset()
		{
			// A zero offset, so the renderer is given no shadow displacement.
			return new PhantomPoint(0.0f, 0.0f);
		}
		
		private void CycleInfoTexts()
		{
			// Pre-increments, then wraps by the constant: with two entries, index 1 becomes 2 % 2
			// = 0 and the logo shows again.
			iInfoText_Index = (++iInfoText_Index) % SnowLeopardHDAssetMap._INFO_TEXT_NUMBER;
			pSprite_Current_InfoText = pSprite_All_InfoTexts[iInfoText_Index];
		}
		
		private PhantomRect GetRectForReel(int iReelID)
		{
			// Local Declarations
			PhantomRect rec;
			rec = new PhantomRect();
			
			// Statements
			switch (iReelID)
			{
				// Maps reel IDs 0–5 to their coordinate rects; any other ID falls to the default
				// and gets an empty rect.
				case 0:
				{
					rec = assetMap_SL.coordLoader.GetRect(SnowLeopardHDCoords._RECT_REEL_LEFT);
					break;
				}
				case 1:
				{
					rec = assetMap_SL.coordLoader.GetRect(SnowLeopardHDCoords._RECT_REEL_LEFT_MIDDLE);
					break;
				}
				case 2:
				{
					rec = assetMap_SL.coordLoader.GetRect(SnowLeopardHDCoords._RECT_REEL_MIDDLE);
					break;
				}
				case 3:
				{
					rec = assetMap_SL.coordLoader.GetRect(SnowLeopardHDCoords._RECT_REEL_RIGHT_MIDDLE);
					break;
				}
				case 4:
				{
					rec = assetMap_SL.coordLoader.GetRect(SnowLeopardHDCoords._RECT_REEL_RIGHT);
					break;
				}
				case 5:
				{
					rec = assetMap_SL.coordLoader.GetRect(SnowLeopardHDCoords._RECT_REEL_FAR_RIGHT);
					break;
				}
				default: break;
			}
			
			return rec;
			
		}
		
		private PhantomRect GetRectForAllReels(int iNumberOfReels)
		{
			PhantomRect recFirstReel, recLastReel;
			recFirstReel = GetRectForReel(0);
			recLastReel = GetRectForReel(iNumberOfReels - 1);
			
			// Bounding rect from the first reel's top-left to the last reel's bottom-right. With
			// the first reel at x = 100 and the last at x = 600, w = 150, the width is 600 + 150 −
			// 100 = 650.
			return new PhantomRect(recFirstReel.x, recFirstReel.y, recLastReel.x + recLastReel.w - recFirstReel.x, recLastReel.y + recLastReel.h - recFirstReel.y);
		}
		
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			// The casts that follow expect this manager to be a HydraBladeSlotCelebrationsHD; the
			// coin spray and jewels particle systems are then registered on it.
			pSlotCelebrationManager = new SnowLeopardHDCelebrations(m_bShowAsCash, bCountupFreeSpinsInstantly);
			
			(pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).SetBangups(pAssetMap_Blade.pSamples_BladeBangUps);
			(pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).SetStingers(pAssetMap_Blade.pSamples_BladeStingers);
			pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_Blade.pParticle_CoinSpray, SECONDARY_PARTICLE_3);
			pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_Blade.pParticle_Jewels, SECONDARY_PARTICLE_4);
			
			(pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).SetUsingWinMeter(true);
			(pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).InitBigWinBeams(pAssetMap_Blade.pParticle_BladeHoG);
			(pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).InitBigWinFaderSprite(assetMap_HydraBase.pTexture_coloredBox);
			(pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).SetBigWinFont(pAssetMap_Blade.pFont_BigWinFont, pList_HydraBladeCoords[_RECT_WINCOUNTUP_DST]);
			(pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).InitBigWinMeterGlowAndFlash(pAssetMap_Blade.pParticle_BladeWinMeter);
			(pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).AddBigWinMeterBackgroundTextureAndCountupRect(pAssetMap_Blade.pTexture_BigWinMeter, pList_HydraBladeCoords[_RECT_BIGWIN_METER], pList_HydraBladeCoords[_RECT_WINCOUNTUP_DST]);
			
			// Coin samples 0, 1 and 2 become the three big-win sounds, so the array needs at least
			// three entries.
			PhantomSample[] pSamples_Coins = pAssetMap_Blade.pSample_Coins;
			(pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).SetBigWinSounds(pSamples_Coins[0], pSamples_Coins[1], pSamples_Coins[2]);
			// Only the free-spins music is set here. PlayFSLoopMusic starts it during the
			// transition in, and InitFSTransOut fades it out.
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_SL.pSample_FreeSpinsMusic, null, null);
		}
		
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			
			// Built after the sprites exist, since each mini symbol ID is given its sprite from
			// pSprites_MiniSymbol.
			pNewWinstack = new NewWinstack(assetMap_SL);
			pNewWinstack.MiniSymbolScale = 1.0f;
			for (int iMiniSymbolID = 0; iMiniSymbolID < SnowLeopardHDAssetMap._MINI_SYMBOL_NUM; iMiniSymbolID++)
			{
				pNewWinstack.AddSpriteReplacementForMiniSymbol(iMiniSymbolID, pSprites_MiniSymbol[iMiniSymbolID]);
			}
			pNewWinstack.Reset(true);
		}

		public override void StartStoryboardMusic(float fFadeInTime)
		{   
			// Starting the storyboard only fades out the intro, and stopping it does nothing.
			FadeOutIntro(fFadeInTime);
		}
		
		public override void StopStoryboardMusic(float fFadeOutTime)
		{   return; }
		
		/// <summary>
		/// Called through the reel set delegate each time a reel lands. It paces the next reel,
		/// records fully wild reels, counts bonus-logo reels and queues sounds and hit animations
		/// for them.
		/// </summary>
		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			HydraReelSet reelSet = GetReelSet(reelSetID);
			// make the next reel spin slower for tension
			if (reelID < reelSet.GetNumberOfReels() - 1)
			{
				// Re-issues the stop for the following reel with 150 ms; the last reel has no
				// follower.
				reelSet.StopReel(reelID + 1, _REEL_STOP_TIME);
			}
			
			// if reelID has 4 wilds, set bIsEntireReelWild
			if (GetNumberOfSpecificSymbolsOnReel(reelSetID, reelID, SnowLeopardHDEnums._WHITE_LEOPARD_WILD_BASE_ID) == 4)
			{
				// Only exactly four base-wild symbols flag the reel, and the flag stays until the
				// next spin reset.
				bIsEntireReelWild[reelID] = true;
			}
			
			// Count the number of bonus symbols that have landed
			if (GetNumberOfSpecificSymbolsOnReel(reelSetID, reelID, SnowLeopardHDEnums._LOGO_ID) > 0)
			{
        		// Incremented before the sound and animation checks, so those checks see a count
        		// that includes this reel.
        		iNumBonusSymbolsLanded++;
                // Sound and hit effects start 350 ms after landing. With insta spins on, none are
                // queued.
                float fSND_LONG_DELAY = PhantomUtil.PhantomGetTimeMS();
                if (!this.bInstaSpinsEnabled) // Pacing adjustment
                {
            		fSND_LONG_DELAY += 350;
            		// play the bonus symbol sound as it lands
            		if (ShouldPlayBonusSymbolLandingSound(reelID))
            		{
                		// The sample is chosen by the count so far: the first bonus reel plays
                		// entry 0 and the third plays entry 2, so the array needs an entry for
                		// each reel that can reach this call.
                		pSprite_Sound.QueuePlaySound(fSND_LONG_DELAY, pAssetMap_Blade.pSamples_BladeBonusTrigs[iNumBonusSymbolsLanded - 1]);
            		}
					
					// play the golden snow hit animation
            		if (ShouldPlayBonusHitAnimation(reelID))
            		{
						// Centres the hit animation on the topmost bonus symbol of this reel,
						// shows and starts it at the delayed time, and hides it after the
						// composition's duration. The hit timer gets a dummy action at that end,
						// so AreAnyReelsSpinning keeps the game waiting.
						pSprite_BonusHitAnims[reelID].SetMidPosition(GetBonusSymbolMidPosition(reelSetID, reelID));
						pSprite_BonusHitAnims[reelID].QueueFadeFromCurrent(fSND_LONG_DELAY, _FLOAT1, _FLOAT0);
						pSprite_BonusHitAnims[reelID].QueueStartAnimation(fSND_LONG_DELAY);
						pSprite_BonusHitAnims[reelID].QueueFadeFromCurrent(fSND_LONG_DELAY + assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_BONUSHIT_ANIM].GetAnimationDuration(), _FLOAT0, _FLOAT0);
						pSprite_BonusHitAnimTimer.QueueDummyAction(fSND_LONG_DELAY + assetMap_SL.aeCompAnimations[SnowLeopardHDAssetMap._AE_COMP_BONUSHIT_ANIM].GetAnimationDuration(), _FLOAT0);
					}
				}
			}
		    // In the base game, when the last reel lands with three or more bonus reels, bells
		    // play 2 × 250 = 500 ms later.
		    if (!this.bInstaSpinsEnabled && reelID == REEL_COUNT - 1 && !m_DoingFreeSpins && iNumBonusSymbolsLanded >= NUM_BONUS_ROUNDS_NORM)
		    {
	     	   	pSprite_Sound.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + _STANDARD_DURATION * 2, pAssetMap_Blade.pSample_Bells);
			}
		}
		
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			
			// Per-spin reset: clears the winstack and scatter-pay text, zeroes the bonus reel
			// count, shows the info text, clears the wild flags and drops any cheat choice.
			pNewWinstack.Reset(true);
			pSprite_WinstackPaysTextForPostFS.SetFadeLevel(0f);
			pSprite_WinstackPaysGraphic.SetFadeLevel(0f);
			
			iNumBonusSymbolsLanded = 0;
			pSprite_Current_InfoText.SetFadeLevel(_FLOAT1);
			
			ResetWildLandedData();
			// Clears bIsCheating in the math model, so a cheat chosen with Set is cleared at this
			// reset.
			ResetPickem(m_bDoingFreeSpins);
		}
		
		public override void HandleSpinStarted(SlotEvent e)
		{
			base.HandleSpinStarted(e);
			// The small guarantee graphic is hidden at every spin start; HandleShowWinningLine may
			// show it again.
			pSprite_BonusGuarantee_Small.SetFadeLevel(_FLOAT0);
			
			if (!m_DoingFreeSpins)
			{
				// Info text cycling runs only in the base game.
				if (iCounter_ForInfoTextCycling == _SPINS_BEFORE_CYCLING_INFO_TEXT)
				{
					CycleInfoTexts();
					iCounter_ForInfoTextCycling = 0;
				}
				else
				{
					iCounter_ForInfoTextCycling++;
				}
			}
		}
		
		protected override void HandleShowWinningLine(SlotEvent e)
		{
			base.HandleShowWinningLine(e);
			// Shows the small guarantee only while the displayed line is a bonus line whose text
			// contains "Free" and the guarantee was applied. The info text is hidden during every
			// line display.
			SlotEventShowWinningLine showWinLine = e as SlotEventShowWinningLine;
			WinningLineInfo wli = showWinLine.winningLines.At(showWinLine.currentShowingIndex);
			if (wli.winningLineType == WinningLineTypes.BONUS && wli.text.Contains("Free") && bHasBonusGuarnteeBeenTriggered)
			{
				pSprite_BonusGuarantee_Small.SetFadeLevel(_FLOAT1);	
			}
			else
			{
				pSprite_BonusGuarantee_Small.SetFadeLevel(_FLOAT0);
			}
			pSprite_Current_InfoText.SetFadeLevel(_FLOAT0);
		}
		
		protected override bool AreAnyReelsSpinning()
		{
			// Unfinished bonus hit animations count as spinning reels, so the game waits for them.
			return base.AreAnyReelsSpinning() || !AreAllHitAnimationsFinished();
		}
		
		public override void InitBonus()
		{
			base.InitBonus();
			// Dispatches by bonus ID to this title's leopard and scatter-pay phases; any other ID
			// gets only the base behaviour.
			if (GetCurrentBonusID() == SnowLeopardHDEnums._LEOPARD_BONUS)
			{
				InitLeopardBonusAnimation();
			}
			else if (GetCurrentBonusID() == SnowLeopardHDEnums._CYCLE_SCATTER_PAY)
			{
				InitCycleScatterPay();
			}
		}
		
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			// Game layers are updated on every bonus frame, before the title's phase update.
			UpdateGameLayers();
			
			if (GetCurrentBonusID() == SnowLeopardHDEnums._LEOPARD_BONUS)
			{
				UpdateLeopardBonusAnimation();
			}
			else if (GetCurrentBonusID() == SnowLeopardHDEnums._CYCLE_SCATTER_PAY)
			{
				UpdateCycleScatterPay();
			}
		}
		
		protected override int GetNumberOfFreeSpinsAwarded()
		{
			// Both counts are looked up from the math model by the number of bonus-logo reels, not
			// the number of logos.
			return mathModel.GetNumberOfInitialFreeSpins(iNumBonusSymbolsLanded);
		}
		
		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			return mathModel.GetNumberOfRetriggerFreeSpins(iNumBonusSymbolsLanded);
		}
		
		/// <summary>
		/// Title flags: no click to continue, retriggers allowed, and both free-spins transitions
		/// used. The pre-pay and post-pay queue methods read them.
		/// </summary>
		protected override bool GameDoesClickToContinue()
		{
			return false;
		}
		
		protected override bool GameDoesRetriggerFreeSpins()
		{
			return true;
		}
		
		protected override bool GameDoesDoTransIn()
		{
			return true;
		}
		
		protected override bool GameDoesDoTransOut()
		{
			return true;
		}
		
		protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			// Triggered-text and transition-out times are zero for every bonus ID; the title's own
			// phases pace themselves with pSprite_Timer.
			return 0f;
		}
		
		protected override float GetTimeToTransitionOutOfForBonus(int iBonusID)
		{    
			return 0f;
		}
		
		/// <summary>
		/// Queues the scatter-pay display as a SCATTER-type bonus with no triggered text, no
		/// payline info and no delays; InitCycleScatterPay and UpdateCycleScatterPay run it.
		/// </summary>
		private void AddCycleScatterPayBonus(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation newBonus = new BonusInformation();
			newBonus.bHideHUDItems = false;
			newBonus.bNeedsToShowPaylineInfo = false; 
			newBonus.bNeedToShowTriggeredText = false;
			newBonus.eTaskType = BonusRoundTasks.BONUS;
			newBonus.iUniqueID = SnowLeopardHDEnums._CYCLE_SCATTER_PAY;
			newBonus.fTimeToShowTriggered = 0f;
			newBonus.fTimeToTransitionOutOf = 0f; 
			newBonus.m_bUsePayoutTaskQueue = false;
			newBonus.line.winningLineType = WinningLineTypes.SCATTER;
			
			AddBonusToQueue(newBonus, theQueue);
		}
		
		protected override void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddTransInBonusToQueue(theQueue);
			// Relies on the base appending the trans-in entry last, and retypes that entry as a
			// bonus line.
			theQueue.Last().line.winningLineType = WinningLineTypes.BONUS;
		}
		
		protected override void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddRetriggerBonusToQueue(theQueue);
			// The retrigger entry takes its winning lines from the active reel set, and the
			// override below stamps that set ID on the line.
			SetWinningLinesForBonus(theQueue.Last(), GetAppropriateReelSet());
		}
		
		protected override void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddFreeSpinsBonusToQueue(theQueue);
			theQueue.Last().line.winningLineType = WinningLineTypes.BONUS;
			// Resets the cheat pickem with the free-spins flag, so the default free-spins wild
			// reel button is disabled.
			ResetPickem(true);
		}
		
		/// <summary>
		/// Queues the leopard animation bonus with payline info shown, no triggered text and a 10
		/// ms transition out.
		/// </summary>
		protected void AddLeopardAnimationBonus(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation newBonus;
			
			newBonus = new BonusInformation();

			newBonus.eTaskType = BonusRoundTasks.BONUS;
			newBonus.iUniqueID = SnowLeopardHDEnums._LEOPARD_BONUS;
			
			newBonus.bHideHUDItems = false;
			newBonus.bNeedsToShowPaylineInfo = true;
			newBonus.fTimeToShowTriggered = 0f; // disable triggered text
			newBonus.fTimeToTransitionOutOf = 10f;
			newBonus.m_bUsePayoutTaskQueue = false;

			AddBonusToQueue(newBonus, theQueue);
		}
		
		protected override void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
		{
			base.SetWinningLinesForBonus(pBonusInfo, iSetIDToQuery);
			pBonusInfo.line.iReelSet = iSetIDToQuery;
		}
		
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
		{
			// Scatter payouts are always turned off here; the scatter value reaches the free-spins
			// win as the guarantee offset instead.
			base.SetSlotToPayout(bDoPaylinePayouts, false, bDoBonusOnlyPayout);
		}
		
		protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
		{
			// SL THEMED BONUS INFO PAYBOX - SET TEXT TO "FREE SPINS PAID: x.xx"
			WinningLineInfo wli = GetDummyFSTriggeringWinningLine(0);
			
			// The offset is added to the stored free-spins win before the floor check, so the win
			// field itself changes here.
			m_i64FreeSpinWinAmount += i64BonusGuaranteeOffset;
			// The floor is guarantee credits × bet per line. With 20 credits and a bet per line of
			// 5 the floor is 100; a win of 60 plus an offset of 25 is 85, so it is raised to 100
			// and bUseBonusGuarantee is set.
			if (m_i64FreeSpinWinAmount < (mathModel as SnowLeopardHDMathModel).GetBonusGuaranteeCredits() * m_iBetPerLine)
			{
				bUseBonusGuarantee = true;
				m_i64FreeSpinWinAmount = (mathModel as SnowLeopardHDMathModel).GetBonusGuaranteeCredits() * m_iBetPerLine;
			}
			wli.creditsWon = m_i64FreeSpinWinAmount;
			wli.text = GetFreeSpinsPaidText(m_i64FreeSpinWinAmount);
			wli.winningLineType = WinningLineTypes.BONUS;
			wli.payboxColor = GetColorForBonusPaybox();
			
			pListReelSets.At(0).AddWinningLine(wli);
		}
		
		/// <summary>
		/// Builds a bonus-type line from every bonus symbol visible on the given set, scanning rows
		/// 1 up to the visible count on each reel. With no bonus symbols, the line has a count of
		/// zero and no positions.
		/// </summary>
		private WinningLineInfo GetDummyFSTriggeringWinningLine(int reelSetID)
		{
			PhantomArrayList<HydraSymbol> pSymbolsOnLine = new PhantomArrayList<HydraSymbol>();
			List<SlotSymbolPosition> lSlotSymbolPositionsForWinningSymbols = new List<SlotSymbolPosition>();
			HydraSymbol hydraSymbol = null;
			int setID = reelSetID; // get the reelSetID at the moment a line winning info was created
			int iReelID, iRowID;
			
			WinningLineInfo wli = new WinningLineInfo();
			wli.winningLineType = WinningLineTypes.BONUS;
			
			for (iReelID = 0; iReelID < pListReelSets.At(setID).GetNumberOfReels(); iReelID++)
			{
				for (iRowID = 1; iRowID < pListReelSets.At(setID).GetNumberOfVisibleRowsForReel(iReelID) + 1; iRowID++)
				{
					hydraSymbol = pListReelSets.At(setID).GetHydraSymbolImage(iReelID, iRowID);
					
					if (hydraSymbol.IsBonusSymbol())
					{   
						wli.AddSymbolOfInterest(iReelID, iRowID);
						wli.SetWinningHydraSymbol(hydraSymbol);
						pSymbolsOnLine.Add(hydraSymbol);
						lSlotSymbolPositionsForWinningSymbols.Add(new SlotSymbolPosition(iReelID, iRowID));
					}
				}
			}       
			
			wli.winningSymbolCount = pSymbolsOnLine.Size();
			wli.SetSymbolsInPayline(pSymbolsOnLine);

			wli.SetSlotSymbolPositionsForWinningSymbols(lSlotSymbolPositionsForWinningSymbols);
			
			wli.payboxColor = GetColorForBonusPaybox();
			
			return wli;
		}
		
		
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// SL bonus guarantee game defines 98 (chaser) and 99 (scatter payout) as new bonus ID's.
			// If the player has at least 4 bonus symbols, then we need to add a queued "chaser" and a scatter payout to the beginning of the 
			// events queue.  The actual triggering of bonus round still comes from the c2 event handling as a FS retriggering event, inside HydraSlotGameHD base class.	
			if (ShouldTriggerLeopardBonusAnimation())
			{
				// The leopard animation is queued first, so it plays before any scatter pay or
				// transition in.
				AddLeopardAnimationBonus(theQueue);
			}
			
			// Free-spins test mode queues none of the free-spins phases.
			if (!bTestFreeSpins)
			{
				// On a base-game trigger (three or more bonus reels, not in base-only test mode),
				// the queue gets scatter pay, transition in and then free spins, in that order.
				if (!m_bDoingFreeSpins && iNumBonusSymbolsLanded >= NUM_BONUS_ROUNDS_NORM && !bTestBaseGameOnly)
				{
					if (iNumBonusSymbolsLanded >= NUM_SCATTERS_BONUS_GUARANTEE)
					{
						AddCycleScatterPayBonus(theQueue);
					}
					
					if (GameDoesDoTransIn())
					{
						AddTransInBonusToQueue(theQueue);
					}
					AddFreeSpinsBonusToQueue(theQueue);
				}
				
				if (m_bDoingFreeSpins && GameDoesRetriggerFreeSpins() && iNumBonusSymbolsLanded >= NUM_BONUS_ROUNDS_NORM)
				{
					// Marks the retrigger, so AddPostPayBonusRoundsToQueue does not queue the
					// transition out on this spin.
					bHasRetriggered = true;
					AddRetriggerBonusToQueue(theQueue);
				}
			}
		}
		
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
            // The transition out is queued only when free spins run out with no retrigger.
            if (!bTestFreeSpins && m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bHasRetriggered && GameDoesDoTransOut())
			{
				AddTransOutBonusToQueue(theQueue);
			}
		}
		
		protected override bool ShouldTriggerFSBonus()
		{
			// Counts bonus symbols on the active set, while the queueing above counts reels with a
			// bonus logo; the two agree when no reel shows more than one logo.
			return GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()) >= NUM_BONUS_ROUNDS_NORM;
		}
		
		private bool ShouldTriggerLeopardBonusAnimation()
		{
			// Needs a matching fully-wild span and at least one dummy payline on the active set
			// that contains a paying wild.
			if (GetIndexForLeopardAnimation() < 0)
			{
				return false;
			}
			else
			{
				int iSetID = m_bDoingFreeSpins ? 1 : 0;
				PhantomArrayList<WinningLineInfo> wLines = pListReelSets.At(iSetID).GetDummyPaylines(0, 0, m_bDoingFreeSpins);
				for (int i = 0; i < wLines.Size(); i++)
				{
					if (wLines[i].ContainsAPayingWildSymbol())
					{
						return true;
					}
				}
				return false;
			}
		}
		
		/// <summary>
		/// Plays the leopard animation over the wild span. Under insta spins nothing is queued or
		/// played here, including the timer action that UpdateLeopardBonusAnimation waits on.
		/// </summary>
		private void InitLeopardBonusAnimation()
		{
			float fTimeToStartLeopardAnimation = PhantomUtil.PhantomGetTimeMS();
			
			// Produce the special animation in the reel area - the size of the animation depends on where
			if(!this.bInstaSpinsEnabled) // Pace adjustment
			{
				// Span width picks the plate: six wild reels use the 6-reel plate, five the 5-reel
				// plate, four the 4-reel plate and three the 3-reel plate. The chosen plate fades
				// in and starts now; at the end of the leopard composition's duration it has its
				// particles killed, stops and drops to fade 0.
				if (GetIndexForLeopardAnimation() == _BONUS_LEOPARD_ON_REELS_012345)
				{
					// Set animation clip rect, the animation frame size, as well as particles and their speed and movement parameters
					pSprite_LeopardBonusAnim.GetAEComp().CreateRelativeClipRect(cl_SL.GetRect(SnowLeopardHDCoords._RECT_PADDED_BASE_REEL_AREA_12345));
					// put reel plate on its reels center
					pSprite_LeopardBonus_6ReelPlate.SetMidPosition(GetMidpointForLeopardAnimation());
					
					// Fade out the reel plate after it reaches the bottom (it is only suppposed to animate on the reelplates that the animation actually spans)
					pSprite_LeopardBonus_6ReelPlate.QueueFadeFromCurrent(fTimeToStartLeopardAnimation, _FLOAT1, _FLOAT0);
					pSprite_LeopardBonus_6ReelPlate.QueueStartAnimation(fTimeToStartLeopardAnimation);
					pSprite_LeopardBonus_6ReelPlate.QueueKillParticles(fTimeToStartLeopardAnimation + pSprite_LeopardBonusAnim.GetAEComp().GetAnimationDuration()); // Kill particles before fading faster than the particle lifetime
					pSprite_LeopardBonus_6ReelPlate.QueueStopAnimation(fTimeToStartLeopardAnimation + pSprite_LeopardBonusAnim.GetAEComp().GetAnimationDuration());
					pSprite_LeopardBonus_6ReelPlate.QueueFade(fTimeToStartLeopardAnimation + pSprite_LeopardBonusAnim.GetAEComp().GetAnimationDuration(), _FLOAT1, _FLOAT0, _FLOAT0);
				}
				else if (GetIndexForLeopardAnimation() == _BONUS_LEOPARD_ON_REELS_01234 || GetIndexForLeopardAnimation() == _BONUS_LEOPARD_ON_REELS_12345)
				{
					// Set animation clip rect, the animation frame size, as well as particles and their speed and movement parameters
					pSprite_LeopardBonusAnim.GetAEComp().CreateRelativeClipRect(cl_SL.GetRect(SnowLeopardHDCoords._RECT_PADDED_BASE_REEL_AREA_2345));
					// put reel plate on its reels center
					pSprite_LeopardBonus_5ReelPlate.SetMidPosition(GetMidpointForLeopardAnimation());
					
					// Fade out the reel plate after it reaches the bottom (it is only suppposed to animate on the reelplates that the animation actually spans)
					pSprite_LeopardBonus_5ReelPlate.QueueFadeFromCurrent(fTimeToStartLeopardAnimation, _FLOAT1, _FLOAT0);
					pSprite_LeopardBonus_5ReelPlate.QueueStartAnimation(fTimeToStartLeopardAnimation);
					pSprite_LeopardBonus_5ReelPlate.QueueKillParticles(fTimeToStartLeopardAnimation + pSprite_LeopardBonusAnim.GetAEComp().GetAnimationDuration()); // Kill particles before fading faster than the particle lifetime
					pSprite_LeopardBonus_5ReelPlate.QueueStopAnimation(fTimeToStartLeopardAnimation + pSprite_LeopardBonusAnim.GetAEComp().GetAnimationDuration());
					pSprite_LeopardBonus_5ReelPlate.QueueFade(fTimeToStartLeopardAnimation + pSprite_LeopardBonusAnim.GetAEComp().GetAnimationDuration(), _FLOAT1, _FLOAT0, _FLOAT0);
				}
				else if (GetIndexForLeopardAnimation() == _BONUS_LEOPARD_ON_REELS_0123 || GetIndexForLeopardAnimation() == _BONUS_LEOPARD_ON_REELS_1234 || GetIndexForLeopardAnimation() == _BONUS_LEOPARD_ON_REELS_2345)
				{
					// Set animation clip rect, the animation frame size, as well as particles and their speed and movement parameters
					pSprite_LeopardBonusAnim.GetAEComp().CreateRelativeClipRect(cl_SL.GetRect(SnowLeopardHDCoords._RECT_PADDED_BASE_REEL_AREA_1234));
					// put reel plate on its reels center
					pSprite_LeopardBonus_4ReelPlate.SetMidPosition(GetMidpointForLeopardAnimation());

					// Fade out the reel plate after it reaches the bottom (it is only suppposed to animate on the reelplates that the animation actually spans)
					pSprite_LeopardBonus_4ReelPlate.QueueFadeFromCurrent(fTimeToStartLeopardAnimation, _FLOAT1, _FLOAT0);
					pSprite_LeopardBonus_4ReelPlate.QueueStartAnimation(fTimeToStartLeopardAnimation);
					pSprite_LeopardBonus_4ReelPlate.QueueKillParticles(fTimeToStartLeopardAnimation + pSprite_LeopardBonusAnim.GetAEComp().GetAnimationDuration()); // Kill particles before fading faster than the particle lifetime
					pSprite_LeopardBonus_4ReelPlate.QueueStopAnimation(fTimeToStartLeopardAnimation + pSprite_LeopardBonusAnim.GetAEComp().GetAnimationDuration());	
					pSprite_LeopardBonus_4ReelPlate.QueueFade(fTimeToStartLeopardAnimation + pSprite_LeopardBonusAnim.GetAEComp().GetAnimationDuration(), _FLOAT1, _FLOAT0, _FLOAT0);
				}
				else if (GetIndexForLeopardAnimation() == _BONUS_LEOPARD_ON_REELS_012 || GetIndexForLeopardAnimation() == _BONUS_LEOPARD_ON_REELS_123 || GetIndexForLeopardAnimation() == _BONUS_LEOPARD_ON_REELS_234 || GetIndexForLeopardAnimation() == _BONUS_LEOPARD_ON_REELS_345)
				{
					// Set animation clip rect, the animation frame size, as well as particles and their speed and movement parameters
					pSprite_LeopardBonusAnim.GetAEComp().CreateRelativeClipRect(cl_SL.GetRect(SnowLeopardHDCoords._RECT_PADDED_BASE_REEL_AREA_345));
					// put reel plate on its reels center
					pSprite_LeopardBonus_3ReelPlate.SetMidPosition(GetMidpointForLeopardAnimation());
					
					// Fade out the reel plate after it reaches the bottom (it is only suppposed to animate on the reelplates that the animation actually spans)
					pSprite_LeopardBonus_3ReelPlate.QueueFadeFromCurrent(fTimeToStartLeopardAnimation, _FLOAT1, _FLOAT0);
					pSprite_LeopardBonus_3ReelPlate.QueueStartAnimation(fTimeToStartLeopardAnimation);
					pSprite_LeopardBonus_3ReelPlate.QueueKillParticles(fTimeToStartLeopardAnimation + pSprite_LeopardBonusAnim.GetAEComp().GetAnimationDuration()); // Kill particles before fading faster than the particle lifetime
					pSprite_LeopardBonus_3ReelPlate.QueueStopAnimation(fTimeToStartLeopardAnimation + pSprite_LeopardBonusAnim.GetAEComp().GetAnimationDuration()); 
					pSprite_LeopardBonus_3ReelPlate.QueueFade(fTimeToStartLeopardAnimation + pSprite_LeopardBonusAnim.GetAEComp().GetAnimationDuration(), _FLOAT1, _FLOAT0, _FLOAT0);
				}
				
				// The leopard composition is centred on the span midpoint, faded from 0 to 1 and
				// started now, and the roar plays at once.
				pSprite_LeopardBonusAnim.SetMidPosition(GetMidpointForLeopardAnimation());
				pSprite_LeopardBonusAnim.QueueFade(fTimeToStartLeopardAnimation, _FLOAT0, _FLOAT1, _FLOAT0);
				pSprite_LeopardBonusAnim.QueueStartAnimation(fTimeToStartLeopardAnimation);
				
				// leopard roar
				assetMap_SL.pSample_BonusLeopardRoar.Play();
				
				// The timer ends with the leopard composition; UpdateLeopardBonusAnimation waits
				// for it.
				pSprite_Timer.QueueDummyAction(fTimeToStartLeopardAnimation + pSprite_LeopardBonusAnim.GetAEComp().GetAnimationDuration(), _FLOAT0);
			}
		}
		
		private void UpdateLeopardBonusAnimation()
		{
			// Once the timer is done, the animation is hidden and the payout flow moves on.
			if (pSprite_Timer.ActionsComplete())
			{
				pSprite_LeopardBonusAnim.SetFadeLevel(_FLOAT0);
				CheckPayoutStatus();
			}
		}
		
		/// <summary>
		/// Computes the scatter value of the landed bonus reels.
		/// </summary>
		private long CalculateBonusGuaranteeOffset()
		{ 
			long iBonusGuaranteeOffset = 0;
			int[] iPays = mathModel.GetHydraSymbolPays(SnowLeopardHDEnums._LOGO_ID);
			// Indexed by bonus reels minus one and multiplied by the total bet: with 3 reels,
			// iPays[2] = 5 and a total bet of 200, the offset is 1000. With a count of 0 the index
			// would be −1; both callers are reached from bonuses queued only when the count is 3
			// or more.
			iBonusGuaranteeOffset = iPays[iNumBonusSymbolsLanded - 1] * GetTotalBetAmount(true);	// You get paid by the total bet, not just bet amount
			return iBonusGuaranteeOffset;
		}
		
		private void InitCycleScatterPay()
		{
			// Add a dummy winning line with the bonus symbols and set its winning line type to scatter.
			WinningLineInfo wli = GetDummyFSTriggeringWinningLine(0);
			// A dummy line holding the bonus symbols is added to set 0 as a scatter line and made
			// the line to cycle.
			wli.payboxColor = new PhantomColor(250f/255f, 0f, 123f/255f, 1f);
			wli.winningLineType = WinningLineTypes.SCATTER;
			
			pListReelSets.At(0).AddWinningLine(wli);
			// The offset is turned into a money string by HydraUtil; the two flags depend on
			// whether the bet per line is at least 100.
			string iBonusGuarnteeOffsetString = HydraUtil.GetMoneyStringFromPennies(CalculateBonusGuaranteeOffset(), true, m_iBetPerLine >= 100, m_iBetPerLine < 100);
			pSprite_WinstackPaysTextForPostFS.QueueChangeText(PhantomUtil.PhantomGetTimeMS(), iBonusGuarnteeOffsetString);
			pListReelSets.At(GetAppropriateReelSet()).SetPaylinesToCycle(0);
			pNewWinstack.FadePayText(false, 0);
			pSprite_WinstackPaysTextForPostFS.SetFadeLevel(1f);
			pSprite_WinstackPaysGraphic.SetFadeLevel(1f);
			
			// The offset is counted up only if it is positive, and the countup's duration sets how
			// long the display stays.
			iFreeSpinWinOffset = CalculateBonusGuaranteeOffset();
			float fTimeToCountThroughScatterWinnings = 0f;
			
			if (iFreeSpinWinOffset > 0)
			{
				(pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).DoSpoofFreeSpinOffsetCountup(iFreeSpinWinOffset, GetTotalBetAmount(true), PhantomUtil.PhantomGetTimeMS());
				fTimeToCountThroughScatterWinnings = (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).GetSpoofFreeSpinOffsetCountupDuration(GetTotalBetAmount(true), iFreeSpinWinOffset);
			}
			
			// Broadcasts the same amount as dash text.
			SlotEventDispatcher.Broadcast(new SlotEventSetDashText("Scatter Pays: " + (iBonusGuarnteeOffsetString)));
			
			// The timer ends at whichever is later, the countup end or 2000 ms from now. A 3500 ms
			// countup holds 3500 ms; an 800 ms one holds 2000 ms.
			pSprite_Timer.QueueDummyAction(UnityEngine.Mathf.Max(PhantomUtil.PhantomGetTimeMS() + fTimeToCountThroughScatterWinnings, PhantomUtil.PhantomGetTimeMS() + _BG_PAYLINE_CYCLE_RATE), _FLOAT0);
		}
		
		/// <summary>
		/// Polled while the scatter-pay bonus runs, updating the celebration accumulator each
		/// frame.
		/// </summary>
		private void UpdateCycleScatterPay()
		{
			pSlotCelebrationManager.UpdateAccumulator();
			// A tap, or insta spins, ends the display early by clearing the timer and stopping the
			// countup.
			bool bUserClicked = PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled;			// If the user clicks, the animation is interrupted
			if (pSprite_Timer.ActionsComplete() || bUserClicked)
			{
				if (bUserClicked)
				{
					pSprite_Timer.ClearActionsQueue();
					(pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).StopSpoofFreeSpinOffsetCountup();
				}
				// Hides the amount and graphic before handing control back to the payout flow.
				pSprite_WinstackPaysTextForPostFS.SetFadeLevel(_FLOAT0);
				pSprite_WinstackPaysGraphic.SetFadeLevel(_FLOAT0);
				// Don't need to clear winning lines in the pListReelSets.At(0)
				CheckPayoutStatus();
			}
		}
		
		protected override void InitFSTransIn()
		{
			// Call base first
			base.InitFSTransIn();
			// Add a dummy winning line with the bonus symbols
			WinningLineInfo wli = GetDummyFSTriggeringWinningLine(0);
			// Adds a bonus line with the triggering symbols to set 0 and cycles it, hides the
			// winstack's mini symbols and pay text, and clears the guarantee flag for this
			// free-spins round.
			wli.payboxColor = new PhantomColor(250f/255f, 0f, 123f/255f, 1f);
			pListReelSets.At(0).AddWinningLine(wli);
			pListReelSets.At(GetAppropriateReelSet()).SetPaylinesToCycle(0);
			pNewWinstack.FadeMiniSymbolsArea(false, 0);
			pNewWinstack.FadePayText(false, 0);
			bHasBonusGuarnteeBeenTriggered = false;
			
			//licensing - moved outside !bInstaSpinsEnabled, sound should still play when insta spins enabled
			pAssetMap_Blade.pSample_Bells.Play();
			
			float fTimeToStartWS = PhantomUtil.PhantomGetTimeMS();
			// The offset goes to the base through SetBonusGuaranteeOffset and is kept in
			// iFreeSpinWinOffset for the countup.
			SetBonusGuaranteeOffset(CalculateBonusGuaranteeOffset());
			iFreeSpinWinOffset = CalculateBonusGuaranteeOffset(); // used for countup				
			
			if (!bInstaSpinsEnabled)
			{
				// Timeline: at 0 ms Bonus Triggered fades in over 125 ms and the info text hides.
				// At 1000 ms it fades out while Free Games Awarded and the spin count fade in.
				pSprite_WS_BonusTriggerd_Graphic.QueueFadeFromCurrent(fTimeToStartWS, _FLOAT1, _SHORT_DURATION);
				pSprite_Current_InfoText.SetFadeLevel(_FLOAT0);
				fTimeToStartWS += _1SECOND;
				pSprite_WS_BonusTriggerd_Graphic.QueueFadeFromCurrent(fTimeToStartWS, _FLOAT0, _SHORT_DURATION);
				pSprite_WS_FreeGamesAwarded_Graphic.QueueFadeFromCurrent(fTimeToStartWS, _FLOAT1, _SHORT_DURATION);
				pSprite_FreeSpinsAwardedCountup.QueueFade(fTimeToStartWS, _FLOAT0, _FLOAT1, _SHORT_DURATION);
			}
			// The count starts rolling at the 1000 ms mark. The timer action is placed at that
			// same time, not at the count's end, so substate 1 can accept a tap while the numbers
			// roll.
			CountupFreeSpinsWon(fTimeToStartWS);
			if (!bInstaSpinsEnabled)
			{
				pSprite_Timer.QueueDummyAction(fTimeToStartWS, _FLOAT0);
			}
			// Substate 1: waiting for a tap.
			iBonusSubstate = 1;
		}
		
		/// <summary>
		/// Polled each frame of the transition in. Substate 1 waits for a tap, and substate 2 swaps
		/// the reel sets while the screen is white.
		/// </summary>
		protected override void UpdateFSTransIn()
		{
			float fTimeToUpdateSL = PhantomUtil.PhantomGetTimeMS();
			
			// countup
			pSlotCelebrationManager.UpdateAccumulator();
			
			if (pSprite_Timer.ActionsComplete() && iBonusSubstate == 1)
			{
				bool bUserClicked = PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled;
				
				// While waiting, pulses Touch To Start: fade in over 500 ms, fade out 750 ms
				// later, then a dummy action 750 ms after that. The pulse is queued again whenever
				// the sprite's queue has emptied.
				if (pSprite_WS_TouchToStart_Graphic.ActionsComplete() && !bUserClicked)
				{
					pSprite_WS_TouchToStart_Graphic.QueueFade(fTimeToUpdateSL, _FLOAT0, _FLOAT1, _FADE_DURATION_FOR_WHITE_TRANS);
					fTimeToUpdateSL += _FS_PAYLINE_CYCLE_RATE;
					pSprite_WS_TouchToStart_Graphic.QueueFade(fTimeToUpdateSL, _FLOAT1, _FLOAT0, _FADE_DURATION_FOR_WHITE_TRANS);
					fTimeToUpdateSL += _FS_PAYLINE_CYCLE_RATE;
					pSprite_WS_TouchToStart_Graphic.QueueDummyAction(fTimeToUpdateSL, _FLOAT0);
				}
				
				if (bUserClicked)
				{	
					// if we are doing an insta spins, we don't need to transition out of anything
					if (!bInstaSpinsEnabled)
					{
						// On a tap, the screen fades to white over 500 ms and HydraTime starts the
						// free-spins music after a delay of fTimeToUpdateSL minus the current
						// time; the timer then marks the end of the fade.
						pSprite_WhiteTransition.QueueFadeFromCurrent(fTimeToUpdateSL, _FLOAT1, _FADE_DURATION_FOR_WHITE_TRANS);
						
						HydraTime.StartTimer((fTimeToUpdateSL - PhantomUtil.PhantomGetTimeMS()), false, -1, PlayFSLoopMusic);
						fTimeToUpdateSL += _FADE_DURATION_FOR_WHITE_TRANS;
						pSprite_Timer.QueueDummyAction(fTimeToUpdateSL, _FLOAT0);
					}
					
					// Under insta spins no timer action is queued, so substate 2 runs as soon as
					// the timer reports complete.
					iBonusSubstate = 2;
				}
			}
			else if (pSprite_Timer.ActionsComplete() && iBonusSubstate == 2)
			{
				// lets do the switching like this module always did
				pNewWinstack.Reset(true);
				
				// While the screen is white, the payout flow advances and the sets swap
				// visibility: base hidden, free spins shown.
				CheckPayoutStatus();
				
				pListReelSets.At(0).SetIsVisible(false);
				pListReelSets.At(1).SetIsVisible(true);
				
				if (!bInstaSpinsEnabled)
				{
					// Clears and fades out the award graphics and count, resets the info text to
					// the logo, and fades the white back out over 500 ms.
					pSprite_WS_TouchToStart_Graphic.ClearActionsQueue();
					pSprite_WS_TouchToStart_Graphic.QueueFadeFromCurrent(fTimeToUpdateSL, _FLOAT0, _SHORT_DURATION);
					pSprite_WS_FreeGamesAwarded_Graphic.QueueFadeFromCurrent(fTimeToUpdateSL, _FLOAT0, _SHORT_DURATION);
					pSprite_FreeSpinsAwardedCountup.ClearActionsQueue();
					pSprite_FreeSpinsAwardedCountup.QueueFadeFromCurrent(fTimeToUpdateSL, _FLOAT0, _SHORT_DURATION);
					pSprite_Current_InfoText = pSprite_All_InfoTexts[_INFOTEXT_INDEX_FOR_GAME_LOGO];
					pSprite_Current_InfoText.SetFadeLevel(_FLOAT1);
					pSprite_WhiteTransition.QueueFadeFromCurrent(fTimeToUpdateSL, _FLOAT0, _FADE_DURATION_FOR_WHITE_TRANS);
					fTimeToUpdateSL += _FADE_DURATION_FOR_WHITE_TRANS;
					pSprite_Timer.QueueDummyAction(fTimeToUpdateSL, _FLOAT0);
				}
				
				// Substate 3 matches neither branch, so later calls only update the accumulator.
				iBonusSubstate = 3;
			}
		}
		
		private void PlayFSLoopMusic()
		{
			pSlotCelebrationManager.StartFreeSpinMusic();
		}
		
		protected override void InitFSRetrigger()
		{
			// Call the base's init method
			base.InitFSRetrigger();
			
			// Payline cycling on the free-spins set stops before the retrigger display.
			pListReelSets[1].EndPaylineCycle();
			
			//_________________________________Stop the wild spread animation
			int iReel = 0;
			HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());
			for (iReel = 0; iReel < REEL_COUNT; iReel++)
			{
				HydraSlotReel hydraReel = reelSet.GetReel(iReel);
				// Stops the animation of every visible symbol, rows ROW_TOP up to the visible row
				// count inclusive, on each of the six reels.
				for (int row = SymbolIdOrderConstants.ROW_TOP; row <= hydraReel.iVisibleRowCount; row++)
				{
					hydraReel.GetReelSymbol(row).StopAnimation();
				}
			}
			
			float fTimeRetriggerAnim = PhantomUtil.PhantomGetTimeMS();
			// Retrigger graphics and font
			if (!this.bInstaSpinsEnabled) // Pacing adjustment
			{
				// Shows the retrigger count and graphic over 250 ms, holds them 3000 ms, then
				// fades them out; the timer marks that 3000 ms point.
				pSprite_FS_Retrigger_Font.SetText(GetNumberOfRetriggerSpinsAwarded().ToString()); 
				pSprite_FS_Retrigger_Font.QueueFadeFromCurrent(fTimeRetriggerAnim, _FLOAT1, _STANDARD_DURATION);
				
				pSprite_FS_Retrigger_Cel.QueueFadeFromCurrent(fTimeRetriggerAnim, _FLOAT1, _STANDARD_DURATION);
				fTimeRetriggerAnim += 3000;
				pSprite_FS_Retrigger_Cel.QueueFadeFromCurrent(fTimeRetriggerAnim, 0, _STANDARD_DURATION);
				pSprite_FS_Retrigger_Font.QueueFadeFromCurrent(fTimeRetriggerAnim, 0, _STANDARD_DURATION);
				pSprite_Timer.QueueDummyAction(fTimeRetriggerAnim, 0);
			}
		}
		
		protected override void UpdateFSRetrigger()
		{
			// Call base to update rolling count number
			base.UpdateFSRetrigger();
			
			// If the sprites are done rendering, check if payout complete
			if (pSprite_Timer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}
		
		protected override void InitFSTransOut()
		{
			// Ends free-spins cycling and resets both renderers before the switch back.
			pListReelSets[1].EndPaylineCycle();
			pListReelSets[1].GetPaylineRenderer().Reset();
			pListReelSets[0].GetPaylineRenderer().Reset();
			
			if (!bInstaSpinsEnabled)
			{
				// The music fades over 500 ms while the screen fades to white over the same 500
				// ms; the timer marks the end.
				pSlotCelebrationManager.StopFreeSpinMusic(_FADE_DURATION_FOR_FS_MUSIC);
				// Fade to white
				float fTimeToTransOut = PhantomUtil.PhantomGetTimeMS();
				pSprite_WhiteTransition.QueueFadeFromCurrent(fTimeToTransOut, _FLOAT1, _FADE_DURATION_FOR_WHITE_TRANS);
				fTimeToTransOut += _FADE_DURATION_FOR_WHITE_TRANS;
				pSprite_Timer.QueueDummyAction(fTimeToTransOut, _FLOAT0);
			}
			iBonusSubstate = 0;
		}
		
		/// <summary>
		/// Substate 0 waits for the white screen; substate 1 waits for the fade back and then
		/// checks the guarantee.
		/// </summary>
		protected override void UpdateFSTransOut()
		{
			if (pSprite_Timer.ActionsComplete() && iBonusSubstate == 0)
			{
				// Switch back to the base game reel set
				pNewWinstack.Reset(true);
				// Under the white screen, the sets swap back, the current info text is restored
				// and the white fades out over 500 ms.
				pListReelSets.At(0).SetIsVisible(true);
				pListReelSets.At(1).SetIsVisible(false);
				
				if (!bInstaSpinsEnabled)
				{
					pSprite_Current_InfoText = pSprite_All_InfoTexts[iInfoText_Index];
					pSprite_Current_InfoText.SetFadeLevel(_FLOAT1);
					float fTimeToFadeIn = PhantomUtil.PhantomGetTimeMS();
					pSprite_WhiteTransition.QueueFade(fTimeToFadeIn, _FLOAT1, _FLOAT0, _FADE_DURATION_FOR_WHITE_TRANS);
					fTimeToFadeIn += _FADE_DURATION_FOR_WHITE_TRANS;
					pSprite_Timer.QueueDummyAction(fTimeToFadeIn, _FLOAT0);
				}
				
				iBonusSubstate = 1;
			}
			
			if (pSprite_Timer.ActionsComplete() && iBonusSubstate == 1)
			{
				// Same test as AddFreeSpinWinInfoToRelevantPaylineList. With a floor of 20 credits
				// × 5 per line = 100, a win of 60 plus an offset of 25 triggers the guarantee,
				// while 80 plus 25 does not.
				if (m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset < (mathModel as SnowLeopardHDMathModel).GetBonusGuaranteeCredits() * m_iBetPerLine)
				{
					bHasBonusGuarnteeBeenTriggered = true; // this variable will be used to get right text at the end of the game
					float fTimeToShowGuarantee = PhantomUtil.PhantomGetTimeMS();
					if (!bInstaSpinsEnabled)
					{
						pSprite_BonusGuarantee_Large.SetFadeLevel(_FLOAT1);
						// The large graphic shows at once and fades after
						// GetTransitionOutOfFreeSpinModeDuration, which returns 1500 ms now that
						// the flag is set.
						pSprite_BonusGuarantee_Large.QueueFadeFromCurrent(fTimeToShowGuarantee + GetTransitionOutOfFreeSpinModeDuration(), _FLOAT0, _FLOAT0);
						pSprite_Sound.QueuePlaySound(fTimeToShowGuarantee, assetMap_SL.pSample_BonusGuarantee);
					}
				}
				
				CheckPayoutStatus();
			}
		}
		
		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			// Returns 10 ms when the guarantee did not apply.
			return bHasBonusGuarnteeBeenTriggered ? _LENGTH_SHOW_BONUS_GUARANTEE : 10f;
		}
		
		// We animate a spinning counter by QUEUEING up updates in pSprites for the legit un-calibrated FS
		protected float CountupFreeSpinsWon(float fTime)
		{
			// Picks a step rate by spins awarded. Up to 10 spins step at 125 ms with a sound every
			// step; up to 15 at 83.33 ms and up to 20 at 62.5 ms with sounds on even counts; up to
			// 100 at 25 ms with a sound every sixth count; above 100 at 25 ms with no sound.
			int noqCase = 0;
			int iqCase = 1;
			int pqCase = 2;
			int qqCase = 3;
			bool[] countupCases;
			countupCases = new bool[4];
			float rate;

      if (GetNumberOfFreeSpinsAwarded() <= 10) // 3/9/13 pacing change
      {
         rate = _SHORT_DURATION;
         countupCases[noqCase] = true;
      }
      else if (GetNumberOfFreeSpinsAwarded() <= 15)
      {
         rate = 83.33f;
         countupCases[iqCase] = true;
      }
      else if (GetNumberOfFreeSpinsAwarded() <= 20)
      {
         rate = 62.5f;
         countupCases[pqCase] = true;
      }
      else if (GetNumberOfFreeSpinsAwarded() <= 100)
      {
         rate = 25f;
         countupCases[qqCase] = true;
      }
      else
      {
         rate = 25f;
      }
			
			// Counts from 1 to the award, advancing fTime by the rate each step, and returns the
			// time after the last step: 12 spins at 83.33 ms end 1000 ms after the start. Under
			// insta spins nothing is queued, but the time still advances.
			for ( int iNumber = _ONE; iNumber <= GetNumberOfFreeSpinsAwarded(); iNumber ++, fTime += rate)
			{
            if (!bInstaSpinsEnabled)
            {	
				pSprite_FreeSpinsAwardedCountup.QueueChangeText(fTime, iNumber.ToString());
            }
				
                if (!bInstaSpinsEnabled)
                {
						if (countupCases[noqCase])
						{
							pSprite_FreeSpinsAwardedCountup.QueuePlaySound(fTime, assetMap_HydraBase.pSample_menuup);
						}
						else
						{
							// This case, we only want a ding every other count up
							if(countupCases[iqCase] || countupCases[pqCase])
							{
								// The ding is played on the even counts only, ie 2, 4, 6, ...
								if(iNumber % 2  == 0)
								{
									pSprite_FreeSpinsAwardedCountup.QueuePlaySound(fTime, assetMap_HydraBase.pSample_menuup);
									// continue still runs the loop's increment, so fTime advances;
									// it only skips the every-sixth check, which the mutually
									// exclusive cases make false here anyway.
									continue;
								}
							}
							if(countupCases[qqCase])
							{
								// in the final case we want a ding every 6 entries
								if(iNumber % 6 == 0)
								{
									pSprite_FreeSpinsAwardedCountup.QueuePlaySound(fTime, assetMap_HydraBase.pSample_menuup);
								}
							}
						}
                }
			}
			return fTime;
		}
		
		private bool ShouldPlayBonusHitAnimation(int reelID)
		{
			// The count already includes this reel. Reel 5 never plays the hit animation, reel 4
			// skips it when it is the first bonus reel (count 1), and reels 0–3 always play it.
			if ((reelID == 4 && iNumBonusSymbolsLanded < 2) || (reelID == 5))
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		
		private bool ShouldPlayBonusSymbolLandingSound(int reelID)
		{
			// Reel 4 stays silent when it is the first bonus reel; reel 5 plays only when it is
			// the third or later bonus reel (count 3 or more).
			if ((reelID == 4 && iNumBonusSymbolsLanded < 2) || (reelID == 5 && iNumBonusSymbolsLanded < 3))
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		
		public override void CalibrateFreeSpins() { 
			base.CalibrateFreeSpins();
			
			// In free-spins mode only set 1 broadcasts line info; the winstack is cleared and set
			// 0 stops cycling paylines.
			pListReelSets[0].SetDoBroadcastLineInfo(false);
			pListReelSets[1].SetDoBroadcastLineInfo(true);
			pNewWinstack.Reset(true);
			pListReelSets[0].EndPaylineCycle(true);
		}
		
		public override void CalibrateNormalSpins() {
			base.CalibrateNormalSpins();

               		// Back in the base game only set 0 broadcasts. The free-spins offset is
               		// cleared and the winstack fades; the winstack is reset only when there was no
               		// free-spins win to show.
               		pListReelSets[0].SetDoBroadcastLineInfo(true);
			pListReelSets[1].SetDoBroadcastLineInfo(false);
			
			ClearFreeSpinWinOffset();
			pNewWinstack.Fade(true, 0);
			if (m_i64FreeSpinWinAmount <= 0)
			{
				pNewWinstack.Reset(true);
			}
		}
		
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			
			// Reel stops for two reel sets of six reels each, registered as the free-spins cheat.
			int[][][] customCheat1 =  HydraUtil.CreateActiveReelStops(2, 6);
			customCheat1[0][0][0] = 43;
			customCheat1[0][1][0] = 64;
			customCheat1[0][2][0] = 111;
			customCheat1[0][3][0] = 28;
			customCheat1[0][4][0] = 41;
			customCheat1[0][5][0] = 67;
			
			customCheat1[1][0][0] = 187;
			customCheat1[1][1][0] = 37;
			customCheat1[1][2][0] = 219;
			customCheat1[1][3][0] = 198;
			customCheat1[1][4][0] = 97;
			customCheat1[1][5][0] = 40;
			
			pCheatWindow.ActivateFreeSpinCheat(customCheat1);
			pCheatWindow.ActivateFreeSpinCheat(customCheat1);
			
			// Kill Free Spins leaves one spin remaining; Kill Bankroll sets credits to the maximum
			// total bet.
			pCheatWindow.AddCustomCheat("Kill Free Spins", Cheat_KillFreeSpins, true);
			
			pCheatWindow.AddCustomCheat("Kill Bankroll", CheatKillBankRoll, false);
			// pickem
			// Pickem wild reel options: 1 - 6 reels wild on base
			pCheatWindow.AddPickemCheatWindow();
			// Two pickem windows of six reel buttons each: in the base window one reel is picked
			// at a time, while in the free-spins window reels are toggled on and off.
			for (int i = _ONE; i <= REEL_COUNT; i++)
			{
				pCheatWindow.AddPickemCheatButton("Reel " + i, CheatBaseWild, SnowLeopardHDEnums._CHEAT_WINDOW_BASE, false);
			}
			// Pickem wild reel options: 1 - 6 reels wild on FS
			pCheatWindow.AddPickemCheatWindow();
			for (int i = _ONE; i <= REEL_COUNT; i++)
			{
				pCheatWindow.AddPickemCheatButton("Reel " + i, CheatFSWilds, SnowLeopardHDEnums._CHEAT_WINDOW_FREESPINS, false);
			}
			// Next/Set/Reset buttons
			pCheatWindow.AddPickemCheatButton("Next", Next, _ALL_WINDOWS, true);
			// Next, Set and Reset appear in all windows.
			pCheatWindow.AddPickemCheatButton("Set", Set, _ALL_WINDOWS, true);
			pCheatWindow.AddPickemCheatButton("Reset", ResetButton, _ALL_WINDOWS, true);
			
			// Set the text
			pCheatWindow.AddPickemPickedText(sOpenCheatWindow[iOpenCheatWindow]);
		}
		
		private void CheatKillBankRoll(ButtonEvent e)
		{
			m_iCredits = GetMaxTotalBetAmount(true);
		}
		
		private void CheatBaseWild(ButtonEvent e)
		{
			if (!m_bDoingFreeSpins)
			{
				bCheatButtonClicked = true;
				if (iCheatReelBin != -1)
				{
					// Turns the previous mask back into its button: log2 gives the bit, and
					// REEL_COUNT − 1 − bit gives the reel. For example, button 1 gives bit 6 − 1 −
					// 1 = 4, mask 16; then log2(16) = 4 and 6 − 1 − 4 = 1.
					pCheatWindow.ToggleButtonGreen(SnowLeopardHDEnums._CHEAT_WINDOW_BASE, REEL_COUNT - 1 - (int)(System.Math.Log(iCheatReelBin) / System.Math.Log(2)));
				}
				iCheatReelBin = 1 << (REEL_COUNT - e.eventID - 1);		// (e.eventID+1 - 1)-> 0-5 since reels order from right to left
				pCheatWindow.ToggleButtonGreen(SnowLeopardHDEnums._CHEAT_WINDOW_BASE, e.eventID);
			}
		}
		
		private void CheatFSWilds(ButtonEvent e)
		{
			if (m_bDoingFreeSpins) 
			{
				bCheatButtonClicked = true;
				if (iCheatReelBin == -1) 
				{
					// The first press in free spins starts from the math model's default wild reel
					// mask and disables that reel's button.
					iCheatReelBin = (mathModel as SnowLeopardHDMathModel).wildReelBase;
					pCheatWindow.SetPickemButtonActive(SnowLeopardHDEnums._CHEAT_WINDOW_FREESPINS, REEL_COUNT - 1 - (int)(System.Math.Log(iCheatReelBin) / System.Math.Log(2)), false);
				}
				// XOR toggles the pressed reel's bit: mask 4 (reel 3) with reel 0 pressed gives 4
				// ^ 32 = 36.
				iCheatReelBin ^= 1 << (REEL_COUNT - e.eventID - 1);
				pCheatWindow.ToggleButtonGreen(SnowLeopardHDEnums._CHEAT_WINDOW_FREESPINS, e.eventID);
			}
		}
		
		protected override void Set(ButtonEvent e)
		{
			// Applies once per reset, and only after a reel button was pressed. The mask goes to
			// the math model and the buttons lock until ResetButton or the next spin reset.
			if (!bCheatSet && bCheatButtonClicked)
			{
				(mathModel as SnowLeopardHDMathModel).bIsCheating = true;
				(mathModel as SnowLeopardHDMathModel).iWildCheat = iCheatReelBin;
				SetAllButtonsActive(false);
				bCheatSet = true;
			}
		}
		
		private void ResetButton(ButtonEvent e)
		{
			// Only an applied cheat can be reset.
			if (bCheatSet) 
			{
				ResetPickem(m_bDoingFreeSpins);
				bCheatButtonClicked = false;
			}
		}
		
		private void ResetPickem(bool bDoingFreeSpins)
		{
			(mathModel as SnowLeopardHDMathModel).bIsCheating = false;
			// Buttons are reactivated in the window for the current mode. The mask starts from the
			// default wild reel mask in free spins, or −1 in the base game.
			SetAllButtonsActive(true, m_bDoingFreeSpins ? SnowLeopardHDEnums._CHEAT_WINDOW_FREESPINS : SnowLeopardHDEnums._CHEAT_WINDOW_BASE);
			iCheatReelBin = m_bDoingFreeSpins ? (mathModel as SnowLeopardHDMathModel).wildReelBase : -1;			// FS: set _DEFAULT_FS_WILDBIN, as in Calibration..., BG: no wilds
			bCheatSet = false;	
			
			// disable the default wild pattern
			if (bDoingFreeSpins)
			{
				// When called for free spins, the default wild reel's button is disabled.
				pCheatWindow.SetPickemButtonActive(SnowLeopardHDEnums._CHEAT_WINDOW_FREESPINS, REEL_COUNT - 1 - (int)(System.Math.Log((mathModel as SnowLeopardHDMathModel).wildReelBase) / System.Math.Log(2)), false);
			}
		}
		
		private void SetAllButtonsActive(bool bActive, int iActiveWindow = -1)
		{
			for (int i = 0; i < REEL_COUNT; i++)
			{
				// With −1, the cheat window's currently active window is used.
				pCheatWindow.SetPickemButtonActive(iActiveWindow == -1 ? pCheatWindow.GetActiveWindow() : iActiveWindow, i, bActive);
			}
		}
		
		private void Cheat_KillFreeSpins(ButtonEvent e)
		{
			SetNumberOfFreeSpins(1);
		}
		
		protected override void Next(ButtonEvent e)
		{
			// 2 cheat windows only - base and free spins only
			pCheatWindow.RemovePickemPickedText();
			base.Next(e);
			// XOR flips the index between 0 and 1, and the new value picks the label.
			pCheatWindow.AddPickemPickedText(sOpenCheatWindow[iOpenCheatWindow ^= 1]);
		}
		
		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			// NOTE: this step moved the reelsets to be done BEFORE the low level functions of the internal Update method of the PhantomModuleComponent
			//		 This approach is correct and this will avoid error conditions related to flash states not knowing which reelsets have seen all their events.
			// Update the sprites
			UpdateSprites();
		}
		
		protected override void UpdateSprites()
		{
			// Every sprite the title uses is updated here, including pSprite_Timer, pSprite_Sound
			// and pSprite_BonusHitAnimTimer, whose ActionsComplete the bonus phases poll.
			pSprite_ReelPlate.Update();
			pNewWinstack.Update();
			pSprite_Current_InfoText.Update();
			pSprite_FreeSpinsAwardedCountup.Update();
			pSprite_WS_BonusTriggerd_Graphic.Update();
			pSprite_WS_FreeGamesAwarded_Graphic.Update();
			pSprite_WS_TouchToStart_Graphic.Update();
			pSprite_Timer.Update();
			pSprite_Sound.Update();
			pSprite_BonusHitAnimTimer.Update();
			pSprite_WhiteTransition.Update();
			// Update all sprite arrays
			UpdateAllSpritesInArray(pSprite_All_InfoTexts);
			UpdateAllSpritesInArray(pSprite_BonusHitAnims);
			pSprite_LeopardBonusAnim.Update();
			pSprite_LeopardBonus_3ReelPlate.Update();
			pSprite_LeopardBonus_4ReelPlate.Update();
			pSprite_LeopardBonus_5ReelPlate.Update();
			pSprite_LeopardBonus_6ReelPlate.Update();
			pSprite_FS_Retrigger_Cel.Update();
			pSprite_FS_Retrigger_Font.Update();
			// Update bonus guarantee
			pSprite_BonusGuarantee_Large.Update();
			pSprite_BonusGuarantee_Small.Update();
			pSprite_WinstackPaysTextForPostFS.Update();
			pSprite_WinstackPaysGraphic.Update();
		}
		
		private void UpdateAllSpritesInArray(PhantomSprite[] pSprites)
		{
			for (int i = 0; i < pSprites.Length; i++)
			{
				pSprites[i].Update();
			}
		}
		
		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			// The title's reel plate is drawn after the base reel plate layer.
			pSprite_ReelPlate.Draw();
		}
		
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			// Hit animations draw above the symbols, one per reel.
			for (int i = 0; i < pSprite_BonusHitAnims.Length; i++)
			{
				pSprite_BonusHitAnims[i].Draw();
			}
		}
		
		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			// Drawn in order, later sprites on top: winstack, info text, award screen, count,
			// scatter-pay amount and small guarantee.
			pNewWinstack.Draw();
			pSprite_Current_InfoText.Draw();
			pSprite_WS_BonusTriggerd_Graphic.Draw(); 
			pSprite_WS_FreeGamesAwarded_Graphic.Draw();  
			pSprite_WS_TouchToStart_Graphic.Draw();
			pSprite_FreeSpinsAwardedCountup.Draw();
			// bonus guarantee stuff
			pSprite_WinstackPaysTextForPostFS.Draw();
			pSprite_WinstackPaysGraphic.Draw();
			pSprite_BonusGuarantee_Small.Draw();
		}
		
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			// The leopard animation and plates draw first, then the white transition, then the
			// retrigger display, and last the large guarantee, so the guarantee draws above the
			// white transition.
			pSprite_LeopardBonusAnim.Draw();
			pSprite_LeopardBonus_3ReelPlate.Draw();
			pSprite_LeopardBonus_4ReelPlate.Draw();
			pSprite_LeopardBonus_5ReelPlate.Draw();
			pSprite_LeopardBonus_6ReelPlate.Draw();
			pSprite_WhiteTransition.Draw();
			// Retrigger font and fade
			pSprite_FS_Retrigger_Cel.Draw();
			pSprite_FS_Retrigger_Font.Draw();
			
			// bonus guarantee
			pSprite_BonusGuarantee_Large.Draw();
		}
		
		/// <summary>
		/// Counts symbols with the given ID on one reel's visible rows, from ROW_TOP up to the
		/// visible row count inclusive; a reel with none returns 0.
		/// </summary>
		private int GetNumberOfSpecificSymbolsOnReel(int iSetID, int iReelID, int iSymbolIndex)
		{
			int count = 0;
			// Iteraet through all the rows
			for (int iRowID = SymbolIdOrderConstants.ROW_TOP; iRowID < pListReelSets[iSetID].GetNumberOfVisibleRowsForReel(iReelID) + 1; iRowID++)
			{
				HydraSymbol symbol = pListReelSets[iSetID].GetHydraSymbolImage(iReelID, iRowID);
				if (symbol.GetIndex() == iSymbolIndex)
				{
					count++;
				}
			}
			return count;
		}
		
		private PhantomPoint GetBonusSymbolMidPosition(int iSetID, int iReelID)
		{
			HydraSymbol symbol;
			// Returns the midpoint of the topmost bonus symbol on the reel, or (0, 0) if the reel
			// shows none.
			PhantomPoint midPoint = new PhantomPoint(0f, 0f);
			// Iteraet through all the rows
			for (int iRowID = SymbolIdOrderConstants.ROW_TOP; iRowID < pListReelSets.At(iSetID).GetNumberOfVisibleRowsForReel(iReelID) + 1; iRowID++)
			{
				symbol = pListReelSets.At(iSetID).GetHydraSymbolImage(iReelID, iRowID);
				if (symbol.IsBonusSymbol())
				{
					midPoint =  pListReelSets.At(iSetID).GetReel(iReelID).GetSymbolMidPosition(iRowID);
					break;
				}
			}
			return midPoint;
		}
		
		private bool AreAllHitAnimationsFinished()
		{
			return pSprite_BonusHitAnimTimer.ActionsComplete(); 
		}
		
		private void ResetWildLandedData()
		{
			for (int i = 0; i < bIsEntireReelWild.Length; i++)
			{
				bIsEntireReelWild[i] = false;
			}
		}
		
		private void InitWinningProgressiveCases()
		{
			// Rows are indexed by the combination constants; every span is a contiguous run of
			// three to six reels.
			bCombinationsForPlayingLeopardAnim = new bool[_NUMBER_COMBINATIONS_TRIGGER_LEOPARD_BONUS][];
			bCombinationsForPlayingLeopardAnim[_BONUS_LEOPARD_ON_REELS_345] = new bool[REEL_COUNT] {false, false, false, true, true, true};
			bCombinationsForPlayingLeopardAnim[_BONUS_LEOPARD_ON_REELS_234] = new bool[REEL_COUNT] {false, false, true, true, true, false};
			bCombinationsForPlayingLeopardAnim[_BONUS_LEOPARD_ON_REELS_123] = new bool[REEL_COUNT] {false, true, true, true, false, false};
			bCombinationsForPlayingLeopardAnim[_BONUS_LEOPARD_ON_REELS_012] = new bool[REEL_COUNT] {true, true, true, false, false, false};
			bCombinationsForPlayingLeopardAnim[_BONUS_LEOPARD_ON_REELS_2345] = new bool[REEL_COUNT] {false, false, true, true, true, true};
			bCombinationsForPlayingLeopardAnim[_BONUS_LEOPARD_ON_REELS_1234] = new bool[REEL_COUNT] {false, true, true, true, true, false};
			bCombinationsForPlayingLeopardAnim[_BONUS_LEOPARD_ON_REELS_0123] = new bool[REEL_COUNT] {true, true, true, true, false, false};
			bCombinationsForPlayingLeopardAnim[_BONUS_LEOPARD_ON_REELS_12345] = new bool[REEL_COUNT] {false, true, true, true, true, true};
			bCombinationsForPlayingLeopardAnim[_BONUS_LEOPARD_ON_REELS_01234] = new bool[REEL_COUNT] {true, true, true, true, true, false};
			bCombinationsForPlayingLeopardAnim[_BONUS_LEOPARD_ON_REELS_012345] = new bool[REEL_COUNT] {true, true, true, true, true, true};
		}
		
		private int GetIndexForLeopardAnimation()
		{
			int iWinningCombo;
			int iCombosIndex = -1;
			// Every combination is tested. One matches when each reel it marks true is fully wild,
			// which the loop shows by reaching the last reel without a break. The last match is
			// kept, so with reels 1–4 wild the 234, 123 and 1234 rows match and 5 is returned;
			// with no match, −1 is returned.
			for (iWinningCombo = 0; iWinningCombo < _NUMBER_COMBINATIONS_TRIGGER_LEOPARD_BONUS; iWinningCombo++)
			{
				for (int iReel = 0; iReel < REEL_COUNT; iReel++)
				{
					// If the score was false when it should have been true, go to the next combination
					if (bCombinationsForPlayingLeopardAnim[iWinningCombo][iReel] && bCombinationsForPlayingLeopardAnim[iWinningCombo][iReel] != bIsEntireReelWild[iReel])
					{
						break;
					}
					// As soon as one combination's reel was totally wild, return it
					else if (iReel == REEL_COUNT - 1)
					{
						iCombosIndex = iWinningCombo;
					}
				}
			}
			return iCombosIndex;
		}
		
		private PhantomPoint GetMidpointForLeopardAnimation()
		{
			int iStartingReel = 0;
			int iEndingReel = 0;
			
			// Calculate the starting and ending reel of the special leopard bonus animation
			switch (GetIndexForLeopardAnimation())
			{
				// Maps the combination to its first and last reel; any other value, including −1,
				// leaves both at 0.
				case _BONUS_LEOPARD_ON_REELS_012345:
				{
					iStartingReel = 0;
					iEndingReel = 5;
					break;
				}
				case _BONUS_LEOPARD_ON_REELS_01234:
				{
					iStartingReel = 0;
					iEndingReel = 4;
					break;
				}
				case _BONUS_LEOPARD_ON_REELS_0123:
				{
					iStartingReel = 0;
					iEndingReel = 3;
					break;
				}
				case _BONUS_LEOPARD_ON_REELS_012:
				{
					iStartingReel = 0;
					iEndingReel = 2;
					break;
				}
				
				case _BONUS_LEOPARD_ON_REELS_12345:
				{
					iStartingReel = 1;
					iEndingReel = 5;
					break;
				}
				case _BONUS_LEOPARD_ON_REELS_1234:
				{
					iStartingReel = 1;
					iEndingReel = 4;
					break;
				}
				case _BONUS_LEOPARD_ON_REELS_123:
				{
					iStartingReel = 1;
					iEndingReel = 3;
					break;
				}
				
				case _BONUS_LEOPARD_ON_REELS_2345:
				{
					iStartingReel = 2;
					iEndingReel = 5;
					break;
				}
				
				case _BONUS_LEOPARD_ON_REELS_234:
				{
					iStartingReel = 2;
					iEndingReel = 4;
					break;
				}
				
				case _BONUS_LEOPARD_ON_REELS_345:
				{
					iStartingReel = 3;
					iEndingReel = 5;
					break;
				}
			}
			
			// Calculate which reel has the earlier ID
			int iReelWithCenterOfSpecialLeopardAnimation = (iEndingReel - iStartingReel) / 2 + iStartingReel;
			
			// Get the midpoint of the reel plate of the midpoint reel we just calculated
			PhantomPoint pointToReturn = GetRectForReel(iReelWithCenterOfSpecialLeopardAnimation).Center();
			
			// If the length of the animation is even, then slide the point we are returning by 1/2 of reelsquare.w
			if (((iStartingReel - iEndingReel) % 2) != 0)
			{
				// The centre reel is start + (end − start) / 2 with integer division. An even
				// number of reels gives an odd difference, so the point moves right by half a
				// cell: reels 1–4 give centre reel 2, and (1 − 4) % 2 is −1 in C#, not 0, so the
				// shift applies.
				pointToReturn.x += (cl_SL.GetRect(SnowLeopardHDCoords._RECT_SYMBLOGRID_1X1).w / 2);
			}
			
			return pointToReturn;
		}

		public override bool CollectablesEnabled()
		{
			// Collectables are turned on for this title.
			return true;
		}
		
		protected override void SetupCollectablesInfo(CollectablesSlotInfo collectableInfo)
		{
			base.SetupCollectablesInfo(collectableInfo);
			// Both reel sets are registered with the same value 24; the free-spins set gets
			// CollectablesGameConstants.SL_JAG_BONUS_REEL where the base set gets −1.
			collectableInfo.SetReelSetInfo(0, 24, -1);
			collectableInfo.SetReelSetInfo(1, 24, CollectablesGameConstants.SL_JAG_BONUS_REEL);
		}
	}
}
