/*
 * Runs a five-reel slot game with two modes: a base reel set and a free spin reel set, each with
 * its own twelve-symbol list, sharing one payline table. The Init methods build asset maps,
 * sprites, celebrations, the math model, symbols and reel sets, in an order the base class drives.
 * As reels land, HandleReelLandedEvent counts goddess and temple symbols, starts overlays, and
 * sets stop gaps and a pre-pay delay. AddPrePayBonusRoundsToQueue and AddPostPayBonusRoundsToQueue
 * then turn those counts into bonus tasks by numeric ID, and InitBonus/UpdateBonus dispatch each
 * ID to a pickem, five-of-a-kind, retrigger or mode-transition handler. Most handlers step forward
 * only once pSprite_Timer's queued actions finish, and insta-spin mode skips most visuals and
 * sounds.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MoonDynastyHD
{
	public class MoonDynastyHDSlotGame: HydraReelSlotGame
	{
		#region MoonDynasty Constants
		/// <summary>
		/// Default gap in milliseconds between one reel landing and the next reel being told to
		/// stop. HandleReelLandedEvent swaps in a longer gap when a full wild stack or the spin-up
		/// sound plays, and also uses this value to offset the spin-up sound.
		/// </summary>
		private const float _REEL_STOP_TIME = 150.0f;
		/// <summary>
		/// Wait in milliseconds between loops of the celebration particles for win levels 1 to 3,
		/// passed to the celebration manager with the hopper coin sounds.
		/// </summary>
		protected const float fParticlesLoopingDelay = 1500.0f;
		/// <summary>
		/// Fade time in milliseconds used when free spin music starts, when the press-to-spin loop
		/// is faded out, and when the alarm fades at the end of free spins.
		/// </summary>
		protected const float fFSMusicFadeDuration = 250.0f;
		/// <summary>
		/// Cap on free spins awarded over a whole free spin session. iTotalNumFreeSpins is checked
		/// against it before a retrigger is queued and again in InitRetrigger. The same value also
		/// sets the payline count in InitPreAssetVariables and one celebration tier in
		/// InitCelebrations.
		/// </summary>
		protected const int fMaxFreeSpins = 50;
		/// <summary>
		/// Slide time for paychart pages. It is also reused for the free games meter fade-in, the
		/// free spin music fade-out, and several pSprite_Timer waits in the transitions.
		/// </summary>
		protected const float fPaychartMoveDuration = 500.0f;
		/// <summary>
		/// Added to the current time in TriggerBonusHitAnimation, so a goddess hit overlay starts
		/// 400 ms after its reel lands.
		/// </summary>
		protected const float fWaitForReelDebounceDuration = 400.0f;
		protected const float fTransitionFadeInDuration = 100.0f;	//Rainbow/cloud/lady/etc. fade in at the end of TransitionIn to cover up the rainbow being instantiated
		protected const float fWhiteScreenHoldDuration = 100.0f;	//Time to hold whitescreen at full alpha in TransitionIn and TransitionOut, as a small buffer between the rainbow fading in and the stuff behind it fading out
		// The reel set of each mode of play, and the grid, as the enums give them.
		protected const int GameMode_Base = MoonDynastyHDEnums.REEL_SET_MAIN;
		protected const int GameMode_Free = MoonDynastyHDEnums.REEL_SET_FREE;
		/// <summary>
		/// These two size the cheat stop arrays. Many loops in this class use the literal 5 for the
		/// reel count, so those loops match only while NUM_REELS is 5.
		/// </summary>
		protected const int NUM_REELSETS = MoonDynastyHDEnums.REEL_SET_COUNT;
		protected const int NUM_REELS = MoonDynastyHDEnums.NUM_REELS;

		#endregion

		#region private variables
		/// <summary>
		/// Both maps are created in InitializeAssetMaps. Almost every other method reads art,
		/// sounds, rects or math data from assetMap_MD, so that method has to run before any of
		/// them.
		/// </summary>
		MoonDynastyHDAssetMap assetMap_MD;
		HydraVelranexAssetMap assetMap_VelranexBase;

		/// <summary>
		/// Twelve symbols per mode, built in InitSymbolLists. The array index equals the symbol ID
		/// that the reels, the math model pay table and the symbol animation arrays all use.
		/// </summary>
		HydraSymbol[] pSymbols_Main;
		HydraSymbol[] pSymbols_Free;

		/// <summary>
		/// The base background starts fully visible and the free spin background starts hidden. The
		/// transitions cross-swap their fades, and only these two are updated and drawn in the reel
		/// plate layer.
		/// </summary>
		PhantomSprite pSprite_BG_Bkg;
		PhantomSprite pSprite_FG_Bkg;
		/// <summary>
		/// Starts as an empty sprite so the overlay update and draw calls have something to act on
		/// before the first five-of-a-kind. InitFiveOfAKind replaces it with a new sprite each time
		/// that bonus starts.
		/// </summary>
		PhantomSprite pSprite_FiveOfAKind;
		PhantomSprite pSprite_FSTotalPlayedText;
		PhantomSprite pSprite_FSRemainsText;
		PhantomSprite pSprite_FSWinAmountText;
		PhantomSprite pSprite_TRN_Full_BkgIntro;
		PhantomSprite pSprite_TRN_Full_Clouds_Back_Intro;
		PhantomSprite pSprite_TRN_Full_Coins_Intro;
		PhantomSprite pSprite_TRN_Full_Lady_Intro;
		PhantomSprite pSprite_TRN_Full_Rainbow_Intro;
		PhantomSprite pSprite_TRN_Full_Rainbow_Outro;
		PhantomSprite pSprite_TRN_Congrats;
		PhantomSprite pSprite_TRN_Congrats_TallyText;
		PhantomSprite pSprite_GlowingTallyBox;
		PhantomSprite pSprite_Overlay_PressToSpin;
		PhantomSprite pSprite_TRN_CoinWipe;
		PhantomSprite pSprite_TRN_SparkleRise;
		PhantomSprite pSprite_TRN_Start_Burst;
		PhantomSprite pSprite_FG_Meter;
		PhantomSprite pSprite_TRN_FG5_Bkg;
		PhantomSprite pSprite_TRN_FG5_Clouds;
		PhantomSprite pSprite_TRN_FG5_Glow;
		PhantomSprite pSprite_TRN_FG5_Sparkles;
		PhantomSprite pSprite_TRN_FG5_Text;
		/// <summary>
		/// Full-screen white sprite that TriggerTransitionAnimation fades up and down to hide the
		/// swap of transition art. It is drawn last so it covers everything else.
		/// </summary>
		PhantomSprite pSprite_WhiteScreen;

		//These are all particle effects or sparkles that play over legitimate symbols
		PhantomSprite[] pSprite_GoddessHitSparkles;
		/// <summary>
		/// Goddess hit and win sparkles have three entries each, indexed by reel / 2, so reels 0
		/// and 1 share entry 0, reels 2 and 3 share entry 1, and reel 4 uses entry 2. Temple
		/// sparkles are indexed by reel - 1, so reels 1 to 3 use entries 0 to 2.
		/// </summary>
		PhantomSprite[] pSprite_GoddessWinSparkles;
		PhantomSprite[] pSprite_TempleSparkles;
		/// <summary>
		/// One wild sparkle per reel and row, indexed [reel][row - 1], five reels by four rows. It
		/// is attached to wild animations in PostSpinCleanup.
		/// </summary>
		PhantomSprite[][] pSprite_WildSparkles;

		/// <summary>
		/// Never given art. Its action queue acts as a clock: sounds and dummy actions are queued
		/// on it, and the bonus Update methods move to their next step only once ActionsComplete
		/// reports the queue empty.
		/// </summary>
		PhantomSprite pSprite_Timer;
		protected PhantomSprite[] pSprite_Paycharts;

		/// <summary>
		/// Cleared at the start of each spin in ResetSpinBasedVariables, filled with reel glows and
		/// goddess hit overlays as reels land, and updated and drawn only when insta spins are off.
		/// </summary>
		PhantomArrayList<PhantomSprite> pList_SymbolOverlays;	//Sprites rendered in "symbol overlay layer" of GOSL, so stuff like particles that sit on top of symbols

		/// <summary>
		/// Goddess symbols summed over the reels as they land this spin. Exactly 3 in base play
		/// queues free spins, and at least 1 during free spins queues a retrigger. It is reset to 0
		/// in ResetSpinBasedVariables.
		/// </summary>
		int iNumBonusSymbolLanded;
		/// <summary>
		/// Temples counted as reels land in base play. This drives only the ant anticipation
		/// sounds; the pickem trigger instead counts temples on the whole reel set after the spin.
		/// </summary>
		int iNumTempleSymbolLanded;
		/// <summary>
		/// Step counter shared by both transitions: InitTransIn sets it to 0 and UpdateTransIn
		/// moves it through 4, while InitTransOut sets it to 5 and UpdateTransOut moves it through
		/// 8. Because the ranges differ, each Update method ignores the other's values.
		/// </summary>
		int iBonusSubstate = -1;
		/// <summary>
		/// Set when a retrigger is queued and cleared each spin. It stops
		/// AddPostPayBonusRoundsToQueue from queueing the exit transition on a spin that added more
		/// free spins.
		/// </summary>
		bool bRetriggeredSpin;
		/// <summary>
		/// Set to 5 when free spins are first queued, then raised by InitRetrigger up to
		/// fMaxFreeSpins. DoPlayRepeatBet subtracts the remaining count from it to show how many
		/// spins have been played.
		/// </summary>
		int iTotalNumFreeSpins;	//should not get reset as we wish to track the total OSAFS number on client end
		/// <summary>
		/// Written only when the last reel lands, from a full wild stack glow or a goddess hit. Any
		/// value above zero queues a delay task ahead of the other bonuses, and it is reset to 0
		/// each spin.
		/// </summary>
		float fDelayPrePayDuration;

		/// <summary>
		/// Set when HandleShowWinningLine blinks a symbol that has no animation, so
		/// EndPaylineCycling knows it must clear the blink fades and restore full opacity.
		/// </summary>
		bool _bNeedToStopSymbolBlink;
		/// <summary>
		/// Gap in milliseconds between the fade steps in BlinkSymbol.
		/// </summary>
		const float _BLINK_PAUSE_DURATION = 400.0f;

		/// <summary>
		/// Normalized screen midpoint used as the anchor for full-screen overlays and transition
		/// art.
		/// </summary>
		PhantomPoint _CENTER = new PhantomPoint(0.5f, 0.5f);

		#endregion

		#region cheat things

		/// <summary>
		/// Built in InitAllOtherAssets. The media controller is also cast back to its concrete type
		/// to pass in bet info and the cheat multiplier, and to read the prize multiplier back out.
		/// </summary>
		HydraPickemBonus pPickemBonus;
		IPickemBonusMediaController mcPickemBonus;

		/// <summary>
		/// CheatRefreshButtons compares this value against each button value to mark the selected
		/// one, so it should always hold a value from iCheatPickemMultiplierButtonValues.
		/// </summary>
		protected int iCheatPickemMultiplierValue; //0 if vanilla, otherwise just gets passed to the math model sim an additional time for free spins

		/// <summary>
		/// Button index equals array index. Index 0 is labelled "None" and the others "Nx", for
		/// example index 3 shows "5x".
		/// </summary>
		int[] iCheatPickemMultiplierButtonValues = new int[] {0, 3, 4, 5, 6, 7, 8, 10, 15, 20, 25, 40, 50, 100}; //All possible multipliers the pickem can net trigger

		#endregion

//---------------------------------------------------------------------------------------------------

		// Classwide methods ---------------------------------------------

		public MoonDynastyHDSlotGame()
		{
		}

		/// <summary>
		/// Returns the display name of the slot.
		/// </summary>
		public override string GetSlotName()
		{
			return "Moon Dynasty";
		}

		public override PhantomSample GetIntroMusic()
		{
			// Reads from assetMap_MD, so it returns a usable sample only after InitializeAssetMaps
			// has run.
			return assetMap_MD.pSample_MD_GameIntro;
		}

		protected override void InitializeAssetMaps()
		{
			// The base maps are built first. Both game maps read from the same atlas and are then
			// registered with the manager.
			base.InitializeAssetMaps();
			assetMap_MD = new MoonDynastyHDAssetMap(atlas);
			assetMap_VelranexBase = new HydraVelranexAssetMap(atlas);
			assetMapManager.Add(assetMap_MD);
			assetMapManager.Add(assetMap_VelranexBase);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// The payline count is taken from fMaxFreeSpins, so it is 50, and all 50 lines are
			// bet. InitCelebrations multiplies its win tiers by this count.
			m_iNumberOfPaylines = fMaxFreeSpins;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
		}

		/// <summary>
		/// Initializes all other assets.  Now the reel art will be initialize BEFORE symbol art, so the float width and height of the symbols will be accessible
		/// when initializing animations for the symbols.
		/// </summary>
		public override void InitAllOtherAssets()
		{
			// Builds three pickem buttons whose event IDs 0 to 2 match the random range used for
			// insta clicks in UpdatePickem. Each button rect comes from asset set 0 of
			// GetPickemButtonRect. The media controller needs assetMap_MD and the math model to
			// exist already, and it is given GetPickemButtonRect as a delegate so it can request
			// rects by button and asset ID itself.
			base.InitAllOtherAssets();
			int i;
			HydraPhantomButtonPalette pickemButtonPalette = new HydraPhantomButtonPalette();
			for (i = 0; i < 3; i++)
			{
				PhantomRect rect = GetPickemButtonRect(i, 0);
				HydraPhantomButton button = new HydraPhantomButton(rect, rect.Center(), null, null, null, null);
				button.SetEventID(i);
				pickemButtonPalette.AddButton(button, false);
			}
			mcPickemBonus = new MoonDynastyHDMediaController(assetMap_MD, mathModel as MoonDynastyHDMathModel, GetPickemButtonRect);
			pPickemBonus = new HydraPickemBonus(mcPickemBonus, pickemButtonPalette, bInstaSpinsEnabled, false);
		}

		public override void InitPaycharts()
		{
			// The rect at y 0 is passed as the draw rect and the one at y -1 as the off-screen
			// rect, both one unit tall, so a page slides one full height in fPaychartMoveDuration.
			PhantomRect payboxRect = new PhantomRect(0.0f, -1.0f, 1.0f, 1.0f);
			PhantomRect offScreenRect = new PhantomRect(payboxRect.x, 0.0f, payboxRect.w, payboxRect.h);
			m_pPaychartObject = new HydraPaychart();
			m_pPaychartObject.SetPayglassDrawRect(offScreenRect);
			m_pPaychartObject.SetOffScreenDrawRectAndMoveDuration(payboxRect, fPaychartMoveDuration);

			// Needs pSprite_Paycharts, which InitPhantomSprites fills. If this runs before that
			// method, reading Length of a null array throws.
			for (int i = 0; i < pSprite_Paycharts.Length; i++)
			{
			    m_pPaychartObject.AddPaychartPageSprite(pSprite_Paycharts[i]);
			}
		}

		public override void HandleShowPaycharts(SlotEvent e)
		{
			// The paychart handlers only play the click sound and do not call the base handler.
			assetMap_HydraBase.pSample_ButtonClick.Play();
		}

		public override void HandleNextPaychart(SlotEvent e)
		{
			assetMap_HydraBase.pSample_ButtonClick.Play();
		}

		public override void HandlePreviousPaychart(SlotEvent e)
		{
			assetMap_HydraBase.pSample_ButtonClick.Play();
		}

		public override void HandleReturnToGamePaychart(SlotEvent e)
		{
			assetMap_HydraBase.pSample_ButtonClick.Play();
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			// The black box is stretched full-screen and left transparent. The pickem and
			// press-to-spin steps later fade it to half opacity.
			pSprite_BlackBox.SetScale(1.0f);
			pSprite_BlackBox.SetDesiredDimensions(1.0f, 1.0f);
			pSprite_BlackBox.SetFadeLevel(0.0f);
			// The base background starts at full alpha. Every other sprite here is created at
			// alpha 0 and stays hidden until a queued fade shows it.
			pSprite_BG_Bkg = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_BG_Bkg, _CENTER, 1.0f);
			pSprite_FG_Bkg = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_FG_Bkg, _CENTER, 0.0f);
			pSprite_FG_Meter = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_FG_Meter, _CENTER, 0.0f);
			pSprite_FiveOfAKind = new PhantomSprite();
			// Each particle system is cloned so that every sprite owns its own instance. These
			// four are then placed into AE compositions by layer index rather than drawn on their
			// own.
			PhantomSprite pParticle_TRN_RainbowConfetti = PhantomSpriteFactory.CreateParticleSprite(assetMap_MD.pParticle_TRN_RainbowConfetti.Clone(), _CENTER, 1.0f, true, true);
			PhantomSprite pParticle_TRN_MoonSwirl = PhantomSpriteFactory.CreateParticleSprite(assetMap_MD.pParticle_TRN_MoonSwirl.Clone(), _CENTER, 1.0f, true, true);
			PhantomSprite pParticle_TRN_CoinPlate = PhantomSpriteFactory.CreateParticleSprite(assetMap_MD.pParticle_TRN_CoinPlate.Clone(), _CENTER, 1.0f, true, true);
			PhantomSprite pParticle_TRN_FG5_5Burst = PhantomSpriteFactory.CreateParticleSprite(assetMap_MD.pParticle_TRN_FG5_5Burst.Clone(), _CENTER, 1.0f, true, true);
			pSprite_TRN_FG5_Bkg = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_TRN_FG5_Bkg, _CENTER, 0.0f);
			pSprite_TRN_FG5_Clouds = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_TRN_FG5_Clouds, _CENTER, 0.0f);
			pSprite_TRN_FG5_Glow = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_TRN_FG5_Glow, _CENTER, 0.0f);
			pSprite_TRN_FG5_Sparkles = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_TRN_FG5_Sparkles, _CENTER, 0.0f);
			pSprite_TRN_FG5_Text = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_TRN_FG5_Text, _CENTER, 0.0f);
			// After a layer is replaced with a sprite, SetAttachedLayersToAnimateSimultaneously
			// makes the attached particles run together with the composition's timeline. The same
			// pair of calls is used for every composition below.
			pSprite_TRN_FG5_Text.GetAEComp().ReplaceLayerWithPhantomSprite(9, pParticle_TRN_FG5_5Burst, false);
			pSprite_TRN_FG5_Text.GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);
			pSprite_TRN_Full_BkgIntro = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_TRN_Full_BkgIntro, _CENTER, 0.0f);
			pSprite_TRN_Full_BkgIntro.GetAEComp().ReplaceLayerWithPhantomSprite(2, pParticle_TRN_RainbowConfetti, false);
			pSprite_TRN_Full_BkgIntro.GetAEComp().ReplaceLayerWithPhantomSprite(3, pParticle_TRN_MoonSwirl, false);
			pSprite_TRN_Full_BkgIntro.GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);
			pSprite_TRN_Full_Lady_Intro = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_TRN_Full_Lady_Intro, _CENTER, 0.0f);
			pSprite_TRN_Full_Lady_Intro.GetAEComp().ReplaceLayerWithPhantomSprite(7, pParticle_TRN_CoinPlate, false);
			pSprite_TRN_Full_Lady_Intro.GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);
			pSprite_TRN_Full_Clouds_Back_Intro = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_TRN_Full_Clouds_Back_Intro, _CENTER, 0.0f);
			pSprite_TRN_Full_Coins_Intro = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_TRN_Full_Coins_Intro, _CENTER, 0.0f);
			pSprite_TRN_Full_Rainbow_Intro = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_TRN_Full_Rainbow_Intro, _CENTER, 0.0f);
			pSprite_TRN_Full_Rainbow_Outro = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_TRN_Full_Rainbow_Outro, _CENTER, 0.0f);
			pSprite_TRN_CoinWipe = PhantomSpriteFactory.CreateParticleSprite(assetMap_MD.pParticle_TRN_CoinWipe.Clone(), _CENTER, 0.0f, true, true);
			pSprite_TRN_SparkleRise = PhantomSpriteFactory.CreateParticleSprite(assetMap_MD.pParticle_TRN_SparkleRise.Clone(), _CENTER, 0.0f, true, true);
			pSprite_TRN_Start_Burst = PhantomSpriteFactory.CreateParticleSprite(assetMap_MD.pParticle_TRN_Start_Burst.Clone(), _CENTER, 0.0f, true, true);
			pSprite_Overlay_PressToSpin = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_Overlay_PressToSpin, _CENTER, 0.0f);
			pSprite_TRN_Congrats = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_TRN_Congrats, _CENTER, 0.0f);
			pSprite_TRN_Congrats.GetAEComp().ReplaceLayerWithPhantomSprite(8, PhantomSpriteFactory.CreateParticleSprite(assetMap_MD.pParticle_TRN_Congrats_Sparkles1, default(PhantomPoint), 1.0f, true, true), false);
			pSprite_TRN_Congrats.GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);
			//The centering of tallybox controls (text) is whacky, and the sprite is also already centered along Hydra.  So just reference the RawRect and center that.
			PhantomRect TallyBoxRect = assetMap_MD.cl_MD.GetRect(21);
			pSprite_TRN_Congrats_TallyText = PhantomSpriteFactory.CreateFontSprite(assetMap_MD.pFont_CongratsTallyFont, TallyBoxRect.Center(), 0.0f, String.Empty, TallyBoxRect.w);

			pSprite_GlowingTallyBox = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.ae_FRM_FG_TallyGlow, _CENTER, 0.0f);
			pSprite_GlowingTallyBox.GetAEComp().ReplaceLayerWithPhantomSprite(0, PhantomSpriteFactory.CreateParticleSprite(assetMap_MD.pParticle_FG_FRM_TallySparkle, default(PhantomPoint), 1.0f, true, true), false);
			pSprite_GlowingTallyBox.GetAEComp().SetAttachedLayersToAnimateSimultaneously(true);

			PhantomRect FSTotalRect = assetMap_MD.cl_MD.GetRect(12);
			// The free games meter texts start empty and transparent. InitTransIn,
			// DoPlayRepeatBet, InitRetrigger and UpdateGame fill them, and ShowFreeGamesMeter
			// fades them.
			pSprite_FSTotalPlayedText = PhantomSpriteFactory.CreateFontSprite(assetMap_MD.pFont_FGTallyRFont, FSTotalRect.Center(), 0.0f, String.Empty, 1.0f);
			PhantomRect FSRemainRect = assetMap_MD.cl_MD.GetRect(13);
			pSprite_FSRemainsText = PhantomSpriteFactory.CreateFontSprite(assetMap_MD.pFont_FGTallyYFont, FSRemainRect.Center(), 0.0f, String.Empty, 1.0f);
			PhantomRect FSWinAmountTextRect = assetMap_MD.cl_MD.GetRect(14);
			pSprite_FSWinAmountText = PhantomSpriteFactory.CreateFontSprite(assetMap_MD.pFont_FGTallyYFont, FSWinAmountTextRect.Center(), 0.0f, String.Empty, FSWinAmountTextRect.w);

			// One paychart sprite is made per page composition, at full alpha, and InitPaycharts
			// hands them to the paychart object in this order.
			pSprite_Paycharts = new PhantomSprite[assetMap_MD.aecomp_Paycharts.Length];
			for(int j = 0; j < assetMap_MD.aecomp_Paycharts.Length; j++)
			{
				pSprite_Paycharts[j] = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MD.aecomp_Paycharts[j], _CENTER, 1.0f);
			}
			// Three sparkles per kind, matching the reel / 2 and reel - 1 index mappings used
			// where they are attached.
			pSprite_GoddessHitSparkles = new PhantomSprite[3];
			pSprite_GoddessWinSparkles = new PhantomSprite[3];
			pSprite_TempleSparkles = new PhantomSprite[3];
			for (int j = 0; j < 3; j++)
			{
				pSprite_GoddessHitSparkles[j] = PhantomSpriteFactory.CreateParticleSprite(assetMap_MD.pParticle_Scatter_Anti_Sparkle.Clone(), default(PhantomPoint), 1.0f, true, true);
				pSprite_GoddessWinSparkles[j] = PhantomSpriteFactory.CreateParticleSprite(assetMap_MD.pParticle_Sym_Scatter_Sparkle.Clone(), default(PhantomPoint), 1.0f, true, true);
				pSprite_TempleSparkles[j] = PhantomSpriteFactory.CreateParticleSprite(assetMap_MD.pParticle_Sym_Bonus_Sparkles.Clone(), default(PhantomPoint), 1.0f, true, true);
			}
			// Five reels by four rows, indexed [reel][row - 1] by PostSpinCleanup.
			pSprite_WildSparkles = new PhantomSprite[5][];
			for (int i = 0; i < 5; i++)
			{
				pSprite_WildSparkles[i] = new PhantomSprite[4];
				for (int j = 0; j < 4; j++)
				{
					pSprite_WildSparkles[i][j] = PhantomSpriteFactory.CreateParticleSprite(assetMap_MD.pParticle_Sym_WildSparkle.Clone(), default(PhantomPoint), 1.0f, true, true);
				}
			}
			pSprite_WhiteScreen = new PhantomSprite();
			pSprite_WhiteScreen.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_whiteBox);
			// A white texture scaled by 100 about the screen centre so it covers the whole view,
			// starting fully transparent.
			pSprite_WhiteScreen.SetScale(100.0f);
			pSprite_WhiteScreen.SetMidPosition(_CENTER);
			pSprite_WhiteScreen.SetFadeLevel(0.0f);
		    pList_SymbolOverlays = new PhantomArrayList<PhantomSprite>();
			pSprite_Timer = new PhantomSprite(); //for nonframeperfect stuff
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			// A new celebration manager is created here, replacing any that the base call set up,
			// using the cash display flag.
			pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
			pSlotCelebrationManager.SetPlayTrailingAudioForBangups(true);
			// With 50 paylines these tiers come to 0, 100, 250, 400, 600, 1250, 2500, 5000 and
			// 12500. Each tier is paired index by index with the countup durations below, so 0
			// takes 669 ms and 12500 takes 181604 ms.
			int[] winAmounts = new int[]
			{
				(0) * m_iNumberOfPaylines,
				(2) * m_iNumberOfPaylines,
				(5) * m_iNumberOfPaylines,
				(8) * m_iNumberOfPaylines,
				(12) * m_iNumberOfPaylines,
				(25) * m_iNumberOfPaylines,
				(fMaxFreeSpins) * m_iNumberOfPaylines,
				(100) * m_iNumberOfPaylines,
				(250) * m_iNumberOfPaylines
			};
			float[] countupDurations = new float[]
			{
				669.0f,
				2611.0f,
				3208.0f,
				5080.0f,
				10171.0f,
				23035.0f,
				33740.0f,
				76606.0f,
				181604.0f
			};
			pSlotCelebrationManager.SetWinAmountsAndCountupDurations(winAmounts, countupDurations);

			// Win level 0 starts at any amount above 1e-20, so any nonzero win reaches at least
			// level 0. Level 4's threshold is set near the top of the float range.
			pSlotCelebrationManager.SetThreshold(HydraSlotCelebrations.WIN_LEVEL0, 1e-20f);
			pSlotCelebrationManager.SetThreshold(HydraSlotCelebrations.WIN_LEVEL1, 10.0f);
			pSlotCelebrationManager.SetThreshold(HydraSlotCelebrations.WIN_LEVEL2, 25.0f);
			pSlotCelebrationManager.SetThreshold(HydraSlotCelebrations.WIN_LEVEL3, 100.0f);
			pSlotCelebrationManager.SetThreshold(HydraSlotCelebrations.WIN_LEVEL4, 3.402823e+31f);

			// coins only
			pSlotCelebrationManager.AddMainParticleSystem(assetMap_VelranexBase.pParticle_Coins, HydraSlotCelebrations.WIN_LEVEL1);

			// coins only
			pSlotCelebrationManager.AddMainParticleSystem(assetMap_VelranexBase.pParticle_Coins, HydraSlotCelebrations.WIN_LEVEL2);

			// coins and bills
			pSlotCelebrationManager.AddMainParticleSystem(assetMap_VelranexBase.pParticle_CoinsAndBills, HydraSlotCelebrations.WIN_LEVEL3);

			// Levels 1 and 2 loop coins with the hopper sound, and level 3 loops coins and bills
			// with the clapping variant, waiting fParticlesLoopingDelay between loops.
			pSlotCelebrationManager.SetMainAreaParticleSystemToLoopWithDelay(HydraSlotCelebrations.WIN_LEVEL1, true, fParticlesLoopingDelay, assetMap_MD.pSample_hopperCoins);
			pSlotCelebrationManager.SetMainAreaParticleSystemToLoopWithDelay(HydraSlotCelebrations.WIN_LEVEL2, true, fParticlesLoopingDelay, assetMap_MD.pSample_hopperCoins);
			pSlotCelebrationManager.SetMainAreaParticleSystemToLoopWithDelay(HydraSlotCelebrations.WIN_LEVEL3, true, fParticlesLoopingDelay, assetMap_MD.pSample_hopperCoinsClap);

			// Levels 1 to 3 are each given the same dummy texture on a full-screen rect.
			pSlotCelebrationManager.AddMainTexture(assetMap_MD.pTexture_Dummy, HydraSlotCelebrations.WIN_LEVEL1, new PhantomRect(0f, 0f, 1f, 1f));
			pSlotCelebrationManager.AddMainTexture(assetMap_MD.pTexture_Dummy, HydraSlotCelebrations.WIN_LEVEL2, new PhantomRect(0f, 0f, 1f, 1f));
			pSlotCelebrationManager.AddMainTexture(assetMap_MD.pTexture_Dummy, HydraSlotCelebrations.WIN_LEVEL3, new PhantomRect(0f, 0f, 1f, 1f));

			pSlotCelebrationManager.InitBaseSamples(assetMap_MD.pSample_Bangups, null);
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_MD.pSample_RD_FGLoop, assetMap_MD.pSample_SJSFGRack, assetMap_MD.pSample_SJSFGRackEnd);
			pSlotCelebrationManager.SetFreeSpinMusicFadeInDuration(fFSMusicFadeDuration);
		}

		public override void InitMathModel()
		{
			// Must run before InitSymbolLists and InitReelSets, which read symbol pays and reel
			// probabilities from this model.
			mathModel = new MoonDynastyHDMathModel();
			mathModel.SetMathLoader(assetMap_MD.ml_MD);
			mathModel.InitMathVars();
		}

		protected override void InitSymbolLists()
		{
			// This is called AFTER the reel data art is set, so we can access reel rect width and height now and have it be proper.
			// This is nessecary for the non-SmartArt symbols, which have AEComps with explicitly defined width/height, which turns out
			// to be not nescessarily equal to Pidgeon or the CoinLock's ideas of width/height.
			int i;
			// Rect 11 supplies the width and height used for every symbol in both modes.
			PhantomRect widthHeightRect = assetMap_MD.cl_MD.GetRect(11);
			pSymbols_Main = new HydraSymbol[12];
			HydraSymbol symbol = null;
			for (i = 0; i < 12; i++)
			{
				// A symbol with a tile map uses it directly. Otherwise it gets an empty tile map
				// and its AE composition as the animation, so each ID needs at least one of the
				// two assets.
				if (assetMap_MD.animTilemap_BaseSymbols[i] != null)
				{
					symbol = new HydraSymbol(i, assetMap_MD.animTilemap_BaseSymbols[i], widthHeightRect.w, widthHeightRect.h);
				}
				else
				{
					symbol = new HydraSymbol(i, new AnimatingTileMap(), widthHeightRect.w, widthHeightRect.h);
					symbol.SetAECompAsSymbolAnimation(assetMap_MD.aecomp_BaseSymbols[i]);
				}
				symbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Main[i] = symbol;
			}
			// Symbol 0 gets wild behaviour, symbol 10 is a bonus symbol with wild behaviour turned
			// off, and symbol 11 is a bonus symbol. The free list below repeats these settings.
			pSymbols_Main[0].SetWildBehavior(true, true);
			pSymbols_Main[10].SetIsBonusSymbol(true);
			pSymbols_Main[10].SetWildBehavior(false, false);
			pSymbols_Main[11].SetIsBonusSymbol(true);

			// Free spin symbols take the same pays from the math model and differ only in art.
			pSymbols_Free = new HydraSymbol[12];
			for (i = 0; i < 12; i++)
			{
				if (assetMap_MD.animTilemap_FreeSymbols[i] != null)
				{
					symbol = new HydraSymbol(i, assetMap_MD.animTilemap_FreeSymbols[i], widthHeightRect.w, widthHeightRect.h);
				}
				else
				{
					symbol = new HydraSymbol(i, new AnimatingTileMap(), widthHeightRect.w, widthHeightRect.h);
					symbol.SetAECompAsSymbolAnimation(assetMap_MD.aecomp_FreeSymbols[i]);
				}
				symbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Free[i] = symbol;
			}
			pSymbols_Free[0].SetWildBehavior(true, true);
			pSymbols_Free[10].SetIsBonusSymbol(true);
			pSymbols_Free[10].SetWildBehavior(false, false);
			pSymbols_Free[11].SetIsBonusSymbol(true);
		}

		protected override void InitPaylineConfigData()
		{
			pPaylineConfigData = new PaylineConfigData(assetMap_HydraBase.GetTextAssetData("PaylineConfiguration_50_Lines_WildHuskies"));
		}

		protected override void InitReelSets()
		{
		    // Sets are looked up elsewhere with pListReelSets.At(set ID), and InitReelSet appends,
		    // so the base set has to be added before the free set for the IDs to line up with list
		    // positions.
		    base.InitReelSets();

			int[][] reelProbs_Main = (mathModel as MoonDynastyHDMathModel).GetReelProbsForSet(GameMode_Base);
			int[][] reelProbs_Free = (mathModel as MoonDynastyHDMathModel).GetReelProbsForSet(GameMode_Free);
			InitReelSet(GameMode_Base, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), null, reelProbs_Main);
			InitReelSet(GameMode_Free, m_iBetPerLine, pSymbols_Free, pPaylineConfigData.GetPaylineShapes(), null, reelProbs_Free);
		}

		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			// Only the base set starts active and visible; the transitions and the Calibrate
			// methods switch between the two sets.
			bool isEnabled = iSetID == GameMode_Base;
			int i;
			HydraReelSet reelSet = new HydraReelSet();
			// Both sets report landings to HandleReelLandedEvent and ask GetMultiplierForPayout
			// for the pay multiplier, so those methods serve whichever set is spinning.
			reelSet.AttachHandleReelLandedEventDelegate(this.HandleReelLandedEvent);
			reelSet.AttachGetMultiplierForPayoutDelegate(this.GetMultiplierForPayout);
			reelSet.SetReelSetID(iSetID);
			reelSet.SetBetPerLine(m_iBetPerLine);
			reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			reelSet.SetShouldStopAnimationsWhenCyclingPaylines(false);
			reelSet.SetUseConstantPaylineCycleRate(false);
			reelSet.AttachPaylineShapes(paylines);
			reelSet.AttachPaylineColors(paylineColors);
			// Builds five reels, each given its own rect and the set's probabilities. Reels 0 to 3
			// share one stop sound and reel 4 gets another.
			for (i = 0; i < 5; i++)
			{
				HydraSlotReel reel = new HydraSlotReel(i, symbols, reelProbs[i], 4, GetReelRect(i), true);
				reel.SetReelStopSound(i != 4 ? assetMap_MD.pSamples_ST_BG_ReelStop1_4 : assetMap_MD.pSamples_ST_BG_ReelStop5);
				reel.SetUseDirectSymbolSizeOption(true);
				reelSet.Add(reel);
			}
			// The renderer is built with no textures and payboxes are turned off.
			HydraPaylineRenderer paylineRenderer = new HydraPaylineRenderer((PhantomTexture)null, (PhantomTexture)null);
			paylineRenderer.SetDisplayPayboxes(false);
			reelSet.AttachPaylineRenderer(paylineRenderer);
			reelSet.SetDoBroadcastLineInfo(true);
			reelSet.SetIsActive(isEnabled);
			reelSet.SetIsVisible(isEnabled);
			reelSet.Init();
			pListReelSets.Add(reelSet);
		}

		private PhantomRect GetReelRect(int reelID)
		{
			// The rect ID falls by two per reel: reel 0 uses 10, reel 1 uses 8, down to reel 4
			// using 2. Any other reel ID leaves it at 0.
			int iWidthHeightRectID = 0;
			switch (reelID)
			{
			case 0:
				iWidthHeightRectID = 10;
				break;
			case 1:
				iWidthHeightRectID = 8;
				break;
			case 2:
				iWidthHeightRectID = 6;
				break;
			case 3:
				iWidthHeightRectID = 4;
				break;
			case 4:
				iWidthHeightRectID = 2;
				break;
			}
			return assetMap_MD.cl_MD.GetRect(iWidthHeightRectID);
		}

		public override int GetMultiplierForPayout()
		{
            // Pays are tripled during free spins. For example, a 40 credit line win becomes 120.
            return ((m_bDoingFreeSpins) ? 3 : 1);
		}

//---------------------------------------------------------------------------------------------------

		// State management related methods ---------------------------------------------

		protected override void ResetSpinBasedVariables()
		{
			// Clears the per-spin counters, overlays and pre-pay delay, so each spin's landing
			// logic starts from zero.
			base.ResetSpinBasedVariables();
			bRetriggeredSpin = false;
			iNumBonusSymbolLanded = 0;
			iNumTempleSymbolLanded = 0;
		    pList_SymbolOverlays.Clear();
			fDelayPrePayDuration = 0.0f;
		}

		protected override void PostSpinCleanup()
		{
			base.PostSpinCleanup();
			// After each spin, rebuilds the animation of every visible wild, goddess and temple
			// symbol on the active set, using a fresh composition clone with a sparkle sprite
			// attached. Goddess and temple symbols are rebuilt only in base play.
			HydraReelSet reelSet = GetReelSet(GetAppropriateReelSetID());
			for (int i = 0; i < 5; i++)
			{
				HydraSlotReel reel = reelSet.GetReel(i);
				// Visible rows are numbered from 1, so row j maps to sparkle index j - 1.
				for (int j = 1; j <= reel.iVisibleRowCount; j++)
				{
					HydraSymbol symbol = reel.GetReelSymbol(j);
					AnimatingAEComposition newSymbol;
					switch (symbol.GetIndex())
					{
						case MoonDynastyHDMathModel.SYMBOLID_WILD:
							if (GetAppropriateReelSetID() == GameMode_Base)
							{
								newSymbol = assetMap_MD.aecomp_BaseSymbols[symbol.GetIndex()].Clone() as AnimatingAEComposition;
							}
							else
							{
								newSymbol = assetMap_MD.aecomp_FreeSymbols[symbol.GetIndex()].Clone() as AnimatingAEComposition;
							}
							// Layer 1 of the wild composition is replaced with the sparkle for
							// this reel and row.
							newSymbol.ReplaceLayerWithPhantomSprite(1, pSprite_WildSparkles[i][j - 1], false);
							newSymbol.SetAttachedLayersToAnimateSimultaneously(true);
							symbol.ClearListOfAECompsAsSymbolsAnimations();
							symbol.SetAECompAsSymbolAnimation(newSymbol);
							break;
						case MoonDynastyHDMathModel.SYMBOLID_GODDESS_BONUS:
							if (GetAppropriateReelSetID() == GameMode_Base)
							{
								// Integer division maps reels 0 and 1 to sparkle 0, reels 2 and 3
								// to sparkle 1, and reel 4 to sparkle 2.
								int iCurReel = (i / 2);
								newSymbol = assetMap_MD.aecomp_BaseSymbols[symbol.GetIndex()].Clone() as AnimatingAEComposition;
								newSymbol.ReplaceLayerWithPhantomSprite(24, pSprite_GoddessWinSparkles[iCurReel], false);
								newSymbol.SetAttachedLayersToAnimateSimultaneously(true);
								symbol.ClearListOfAECompsAsSymbolsAnimations();
								symbol.SetAECompAsSymbolAnimation(newSymbol);
							}
							break;
						case MoonDynastyHDMathModel.SYMBOLID_TEMPLE_BONUS:
							if (GetAppropriateReelSetID() == GameMode_Base)
							{
								// Maps reels 1, 2 and 3 to temple sparkles 0, 1 and 2.
								int iCurReel = (i - 1);
								newSymbol = assetMap_MD.aecomp_BaseSymbols[symbol.GetIndex()].Clone() as AnimatingAEComposition;
								newSymbol.ReplaceLayerWithPhantomSprite(18, pSprite_TempleSparkles[iCurReel], false);
								newSymbol.SetAttachedLayersToAnimateSimultaneously(true);
								symbol.ClearListOfAECompsAsSymbolsAnimations();
								symbol.SetAECompAsSymbolAnimation(newSymbol);
							}
							break;
						default:
							break;
					}
				}
			}
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			// The free spin cheat puts a goddess on reels 0, 2 and 4 and random stops on reels 1
			// and 3, for both sets.
			int[][][] desiredReelStops = HydraUtil.CreateActiveReelStops(NUM_REELSETS, NUM_REELS);
			desiredReelStops[GameMode_Base][0][0] = this.GetRandomStopForSymbol(GameMode_Base, 0, MoonDynastyHDMathModel.SYMBOLID_GODDESS_BONUS);
			desiredReelStops[GameMode_Base][1][0] = this.GetRandomStopForSymbol(GameMode_Base, 1, -1);
			desiredReelStops[GameMode_Base][2][0] = this.GetRandomStopForSymbol(GameMode_Base, 2, MoonDynastyHDMathModel.SYMBOLID_GODDESS_BONUS);
			desiredReelStops[GameMode_Base][3][0] = this.GetRandomStopForSymbol(GameMode_Base, 3, -1);
			desiredReelStops[GameMode_Base][4][0] = this.GetRandomStopForSymbol(GameMode_Base, 4, MoonDynastyHDMathModel.SYMBOLID_GODDESS_BONUS);
			desiredReelStops[GameMode_Free][0][0] = this.GetRandomStopForSymbol(GameMode_Free, 0, MoonDynastyHDMathModel.SYMBOLID_GODDESS_BONUS);
			desiredReelStops[GameMode_Free][1][0] = this.GetRandomStopForSymbol(GameMode_Free, 1, -1);
			desiredReelStops[GameMode_Free][2][0] = this.GetRandomStopForSymbol(GameMode_Free, 2, MoonDynastyHDMathModel.SYMBOLID_GODDESS_BONUS);
			desiredReelStops[GameMode_Free][3][0] = this.GetRandomStopForSymbol(GameMode_Free, 3, -1);
			desiredReelStops[GameMode_Free][4][0] = this.GetRandomStopForSymbol(GameMode_Free, 4, MoonDynastyHDMathModel.SYMBOLID_GODDESS_BONUS);
			pCheatWindow.ActivateFreeSpinCheat(desiredReelStops);
			pCheatWindow.AddCustomCheat("Find Temples", this.CheatFindTemples, true);
			pCheatWindow.AddCustomCheat("Find Goddesses", this.CheatFindGoddesses, true);
			pCheatWindow.AddCustomCheat("Big Win", this.CheatBigWin, true);
			pCheatWindow.AddCustomCheat("Kill Free Spins", this.CheatKillFS, true);
			pCheatWindow.AddCustomCheat("Kill Bankroll", this.CheatKillBankRoll, false);
			pCheatWindow.AddPickemCheatWindow();
			// Adds one pickem cheat button per multiplier value, so button positions match array
			// indexes.
			for(int i = 0; i < iCheatPickemMultiplierButtonValues.Length; i++)
			{
				pCheatWindow.AddPickemCheatButton(CheatGetPickemButtonText(i), this.CheatPickemMultiplier, 0, false);
			}
			CheatRefreshButtons();
		}

		private string CheatGetPickemButtonText(int idx)
		{
			// Index 0 is labelled "None"; the others show their multiplier followed by "x".
			if(idx == 0)
			{
				return "None";
			}
			else
			{
				return iCheatPickemMultiplierButtonValues[idx].ToString() + "x";
			}
		}

		private int GetRandomStopForSymbol(int reelSetId, int reelId, int symbolId)
		{
			HydraReelSet reelSet = pListReelSets.At(reelSetId);
			int stub;
			// A symbol ID of -1 asks for any random stop; any other ID asks for a random stop that
			// lands that symbol.
			if (symbolId != -1)
			{//specific symbol
				stub = reelSet.GetReel(reelId).GetRandomReelStopForDesiredLandingSymbol(symbolId);
			}
			else
			{//any symbol
				stub = reelSet.GetReel(reelId).GetRandomReelStop();
			}
			return stub;
		}

		private void CheatFindTemples(ButtonEvent e)
		{
			CheatFindSymbols(MoonDynastyHDMathModel.SYMBOLID_TEMPLE_BONUS);
		}

		private void CheatFindGoddesses(ButtonEvent e)
		{
			CheatFindSymbols(MoonDynastyHDMathModel.SYMBOLID_GODDESS_BONUS);
		}

		private void CheatFindSymbols(int symbolId)
		{
			HydraReelSet reelSet = GetAppropriateReelSet();
			int i;
			// Builds one stop per reel that lands the wanted symbol on the active set. It moves
			// each reel there and then hands the whole table to the reel set as a cheat.
			int[][] desiredReelStops = new int[NUM_REELS][];
			for (int reelIdx = 0; reelIdx < NUM_REELS; reelIdx++)
			{
				desiredReelStops[reelIdx] = new int[1];
			}
			for (i = 0; i < 5; i++)
			{
				desiredReelStops[i][0] = this.GetRandomStopForSymbol(GetAppropriateReelSetID(), i, symbolId);
				reelSet.GetReel(i).SetReelPosition(desiredReelStops[i][0]);
			}
			reelSet.CheatAllReels(desiredReelStops);
			reelSet.SetReelsToCheat();
		}

		private void CheatKillBankRoll(ButtonEvent e)
		{
			m_iCredits = GetMaxTotalBetAmount(true);
		}

		private void CheatBigWin(ButtonEvent e)
		{
			HydraReelSet reelSet = GetAppropriateReelSet();
			int currentSet = GetAppropriateReelSetID();
			int[][] desiredReelStops = new int[NUM_REELS][];
			int[][] reelProbs = (mathModel as MoonDynastyHDMathModel).GetReelProbsForSet(currentSet);

			// For each reel, scans its probability row up to the first 0 and uses the index just
			// before it as the stop. For example, a row of 4, 7, 2, 0 gives stop 2; a row with no
			// 0 gives Length - 1.
			for (int i = 0; i < 5; i++)
			{
				desiredReelStops[i] = new int[1];
				int stopCounter;
				for(stopCounter = 0; stopCounter < reelProbs[i].Length; stopCounter++)
				{
					if(reelProbs[i][stopCounter] == 0)	//Found the end of the reel (there's no symbol ID that corresponds to a "blank" spot)
					{
						break;
					}
				}
				//We want the stop before that, so subtract 1.
				desiredReelStops[i][0] = stopCounter - 1;
				reelSet.GetReel(i).SetReelPosition(desiredReelStops[i][0]);
			}
			reelSet.CheatAllReels(desiredReelStops);
			reelSet.SetReelsToCheat();
		}

	    private void CheatPickemMultiplier(ButtonEvent e)
        {
			// The button's eventID is used as an index into the multiplier values. The choice is
			// pushed to the media controller and the labels are refreshed.
			iCheatPickemMultiplierValue = iCheatPickemMultiplierButtonValues[e.eventID];
			(mcPickemBonus as MoonDynastyHDMediaController).SetCheatMultiplier(iCheatPickemMultiplierValue);
            CheatRefreshButtons(); //So the "SELECTED" text will be updated
        }

		private void CheatKillFS(ButtonEvent e)
		{
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins > 1)
			{//keep at least 1 fs to play if we're already fs mode
				// The remaining-spins text is rewritten even when no change was made.
				SetNumberOfFreeSpins(1);
			}
			pSprite_FSRemainsText.SetText(m_iNumberOfFreeSpins.ToString());
		}

        private void CheatRefreshButtons()
        {
			// Appends " (SELECTED)" to the button whose value equals the current cheat multiplier
			// and writes plain labels on the rest.
			for(int i = 0; i < iCheatPickemMultiplierButtonValues.Length; i++)
            {
                if (iCheatPickemMultiplierValue == iCheatPickemMultiplierButtonValues[i])
                {
                    pCheatWindow.SetPickemButtonText(pCheatWindow.GetActiveWindow(), i, CheatGetPickemButtonText(i) + " (SELECTED)");
                }
                else
                {
                    pCheatWindow.SetPickemButtonText(pCheatWindow.GetActiveWindow(), i, CheatGetPickemButtonText(i));
                }
            }
        }

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Order of the queued tasks: the pre-pay delay, then the pickem, then the free spin
			// transition and award, then the retrigger, then five-of-a-kind.
			base.AddPrePayBonusRoundsToQueue(theQueue);
			if (fDelayPrePayDuration > 0)
			{
				AddDummyActionToQueue(theQueue);
			}
			// The pickem is queued when the active reel set shows three or more temples, in either
			// mode.
			if (GetAppropriateReelSet().GetTotalNumberOfSymbolsOnReels(MoonDynastyHDMathModel.SYMBOLID_TEMPLE_BONUS, true) >= 3)
			{
				AddPickemBonusToQueue(theQueue);
			}
			// Free spins start only from base play with exactly three goddesses.
			if (!m_bDoingFreeSpins && (iNumBonusSymbolLanded == 3))
			{
				AddTransInBonusToQueue(theQueue);
				AddFreeSpinsBonusToQueue(theQueue);
			}
			// A retrigger needs at least one goddess and a session total still below the cap.
			// bRetriggeredSpin then blocks the exit transition for this spin.
			if (m_bDoingFreeSpins && (iNumBonusSymbolLanded >= 1) && (iTotalNumFreeSpins < fMaxFreeSpins))	//also should only happen if we aren't maxed out on retriggers yet...
			{
				AddRetriggerBonusToQueue(theQueue);
				bRetriggeredSpin = true;
			}
			// Five-of-a-kind is checked with dummy paylines built from the current reels.
			if (GetIsFiveOfAKindOnReels())
			{
				AddFiveOfAKindBonusToQueue(theQueue);
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			// The exit transition is queued only after the last free spin, and only when this spin
			// did not add more free spins.
			if (m_bDoingFreeSpins && !FreeSpinsRemain() && !bRetriggeredSpin)	//no more FS, we aren't retriggering, and we're in FS mode
			{
				AddTransOutToQueue(theQueue);
			}
		}

		private void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation transIn = new BonusInformation();
			transIn.bHideHUDItems = false;
			transIn.bNeedsToShowPaylineInfo = false;
			transIn.bNeedToShowTriggeredText = false;
			transIn.eTaskType = BonusRoundTasks.BONUS;
			// ID 2 is handled by InitTransIn and UpdateTransIn.
			transIn.iUniqueID = 2;
			transIn.fTimeToShowTriggered = 0;
			transIn.fTimeToTransitionOutOf = 0;
			AddBonusToQueue(transIn, theQueue);
		}

		private void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation addFS = new BonusInformation();
			addFS.bHideHUDItems = false;
			addFS.bNeedsToShowPaylineInfo = true;
			addFS.bNeedToShowTriggeredText = true;
			addFS.eTaskType = BonusRoundTasks.FREE_SPINS;
			addFS.iUniqueID = 3;
			addFS.fTimeToShowTriggered = 0;
			addFS.fTimeToTransitionOutOf = 0;
			addFS.m_bUsePayoutTaskQueue = true; //HITL doesn't require CoinLockIn, and HYDRA HUD and WinSound are handled serverside in FS, so we need to use the payout queue instead to have that happen client-side
			// The initial award comes from the math model based on the goddess count.
			addFS.iFreeSpinCount = (mathModel as MoonDynastyHDMathModel).GetNumberOfInitialFreeSpins(iNumBonusSymbolLanded);
			addFS.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			AddBonusToQueue(addFS, theQueue);
			iTotalNumFreeSpins = 5;	//For Moon Dynasty, the same # of spins have to be awarded when you retrigger anyway, so start at 5 and then add from there.
		}

		private void AddTransOutToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation transOut = new BonusInformation();
			transOut.bHideHUDItems = false;
			transOut.bNeedsToShowPaylineInfo = false;
			transOut.bNeedToShowTriggeredText = false;
			transOut.eTaskType = BonusRoundTasks.BONUS;
			// ID 5 is handled by InitTransOut and UpdateTransOut.
			transOut.iUniqueID = 5;
			transOut.fTimeToShowTriggered = 0;
			transOut.fTimeToTransitionOutOf = 0;
			transOut.m_bUsePayoutTaskQueue = false;
			transOut.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			AddBonusToQueue(transOut, theQueue);
		}

		private void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation retrigger = new BonusInformation();
			retrigger.bHideHUDItems = false;
			retrigger.bNeedsToShowPaylineInfo = false;
			retrigger.bNeedToShowTriggeredText = false;
			retrigger.eTaskType = BonusRoundTasks.BONUS;
			// ID 4 is handled by InitRetrigger and UpdateRetrigger.
			retrigger.iUniqueID = 4;
			retrigger.fTimeToShowTriggered = 0;
			retrigger.fTimeToTransitionOutOf = 0;
			AddBonusToQueue(retrigger, theQueue);
		}

		private void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation fiveOfAKind = new BonusInformation();
			fiveOfAKind.eTaskType = BonusRoundTasks.BONUS;
			// ID 1 is handled by InitFiveOfAKind and UpdateFiveOfAKind.
			fiveOfAKind.iUniqueID = 1;
			fiveOfAKind.fTimeToShowTriggered = 0;
			fiveOfAKind.fTimeToTransitionOutOf = 0;
			fiveOfAKind.m_bUsePayoutTaskQueue = false;
			fiveOfAKind.bNeedsToShowPaylineInfo = false;
			AddBonusToQueue(fiveOfAKind, theQueue);
		}

		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			return 0; //We handle our own fadeouts in RenderBonusRound here
		}

		public override void InitBonus()
		{
			base.InitBonus();
			// Bonus IDs: 0 is the pickem, 1 five-of-a-kind, 2 the free spin entry, 4 a retrigger
			// and 5 the free spin exit. ID 3 (the free spin award) and ID 6 (the delay) have no
			// Init step here.
			switch (GetCurrentBonusID())
			{
			case 0:
				InitPickem();
				break;
			case 1:
				InitFiveOfAKind();
				break;
			case 2:
				InitTransIn();
				break;
			case 5:
				InitTransOut();
				break;
			case 4:
				InitRetrigger();
				break;
			default:
				break;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			switch (GetCurrentBonusID())
			{
				case 0:
					UpdatePickem();
					break;
				case 1:
					UpdateFiveOfAKind();
					break;
				case 2:
					UpdateTransIn();
					break;
				case 5:
					UpdateTransOut();
					break;
				case 4:
					UpdateRetrigger();
					break;
				default:
					// IDs 3 and 6, and any other ID, go straight to the payout check on their
					// first update.
					CheckPayoutStatus();	//FS should be sorted, start off the win roll over screen if something is paying out, otherwise go back into spinning mode
					break;
			}
			UpdateGameLayers();
		}

		private void InitTransIn()
		{
			// Entry timeline, when insta spins are off: the alarm starts at 0 and crossfades into
			// the press-to-spin loop at 2500 ms. The intro art appears in stages at 0, 30, 230 and
			// 1000 ms, the meter fades in from 1000 ms, and a dummy action at 5000 ms holds
			// substate 0 until then.
			float curTime = PhantomUtil.PhantomGetTimeMS();
			long Pay = GetBaseGameBonusScatterPay();
			iFreeSpinWinOffset += Pay; //add this to later per-FS win amounts, since it's the "base" for M1 and hydra assumes it'll be nonzero when calculating FS win box stuff, so we have to simulate that
			string txtToShows = "Trigger Pay " + HydraUtil.GetMoneyStringFromPennies(Pay, true, (m_iBetPerLine >= 100), true, 0);
			SlotEventDispatcher.Broadcast(new SlotEventSetDashText(txtToShows));
			if (!bInstaSpinsEnabled)
			{
				pSprite_Timer.QueuePlaySound(curTime, assetMap_MD.pSample_ProgressiveAlarm_5Sec);
				pSprite_Timer.QueueFadeOutSound(curTime + 2500.0f, 200.0f, assetMap_MD.pSample_ProgressiveAlarm_5Sec, false);
				pSprite_Timer.QueueFadeInSound(curTime + 2500.0f, 200.0f, assetMap_MD.pSample_RD_PressSpin, true, 100);
				pSprite_TRN_FG5_Bkg.QueueFade(curTime, 0.0f, 1.0f, 0.0f);
				pSprite_TRN_FG5_Sparkles.QueueFade(curTime, 0.0f, 1.0f, 0.0f);
				pSprite_TRN_FG5_Sparkles.QueueStartAnimation(curTime);
				pSprite_TRN_FG5_Clouds.QueueFade(curTime + 30.0f, 0.0f, 1.0f, 0.0f);
				pSprite_TRN_FG5_Clouds.QueueStartAnimation(curTime + 30.0f);
				pSprite_TRN_FG5_Text.QueueFade(curTime + 230.0f, 0.0f, 1.0f, 0.0f);
				pSprite_TRN_FG5_Text.QueueStartAnimation(curTime + 230.0f);
				pSprite_TRN_FG5_Glow.QueueFade(curTime + 1000.0f, 0.0f, 1.0f, 0.0f);
				pSprite_TRN_FG5_Glow.QueueStartAnimation(curTime + 1000.0f);
				ShowFreeGamesMeter(true, curTime + 1000.0f, fPaychartMoveDuration);
				pSprite_Timer.QueueDummyAction(curTime + 5000.0f, 1.0f);
			}
			// Starts the entry step machine. With insta spins on, no timer actions are queued, so
			// UpdateTransIn moves one step per update.
			iBonusSubstate = 0;
			if (!bInstaSpinsEnabled)
			{
				pSprite_FSWinAmountText.SetText(HydraUtil.GetMoneyStringFromPennies(Pay, true, (m_iBetPerLine >= 100), true, 1));
				pSprite_FSTotalPlayedText.SetText("0");
			}
			// The meter shows the initial award, from the same math model call used when the task
			// was queued.
			int iNumFreeSpins = (mathModel as MoonDynastyHDMathModel).GetNumberOfInitialFreeSpins(iNumBonusSymbolLanded);
			if (!bInstaSpinsEnabled)
			{
				pSprite_FSRemainsText.SetText(iNumFreeSpins.ToString());
			}
		}

		private void UpdateTransIn()
		{
			float curTime = PhantomUtil.PhantomGetTimeMS();
			// Each case queues its work and moves iBonusSubstate on. The next case runs only after
			// the timer queue from the previous case drains.
			if (pSprite_Timer.ActionsComplete())
			{
				switch (iBonusSubstate)
				{
					case 0:
						if (!bInstaSpinsEnabled)
						{
							// Starts the full transition and fades out the intro art once the
							// white screen is up. The returned delay is then queued on the timer
							// so substate 1 waits for the middle of the coin wipe.
							float delayToFadeBlackBox = TriggerTransitionAnimation(0, fTransitionFadeInDuration);
							pSprite_TRN_FG5_Bkg.QueueFade(curTime + fTransitionFadeInDuration, 1.0f, 0.0f, 1.0f);
							pSprite_TRN_FG5_Sparkles.QueueStopAnimation(curTime + fTransitionFadeInDuration);
							pSprite_TRN_FG5_Sparkles.QueueFade(curTime + fTransitionFadeInDuration, 1.0f, 0.0f, 1.0f);
							pSprite_TRN_FG5_Clouds.QueueStopAnimation(curTime + fTransitionFadeInDuration);
							pSprite_TRN_FG5_Clouds.QueueFade(curTime + fTransitionFadeInDuration, 1.0f, 0.0f, 1.0f);
							pSprite_TRN_FG5_Text.QueueStopAnimation(curTime + fTransitionFadeInDuration);
							pSprite_TRN_FG5_Text.QueueFade(curTime + fTransitionFadeInDuration, 1.0f, 0.0f, 1.0f);
							pSprite_TRN_FG5_Glow.QueueStopAnimation(curTime + fTransitionFadeInDuration);
							pSprite_TRN_FG5_Glow.QueueFade(curTime + fTransitionFadeInDuration, 1.0f, 0.0f, 1.0f);
							pSprite_Timer.QueueDummyAction(curTime + delayToFadeBlackBox, 1.0f);
						}
						iBonusSubstate = 1;
						break;
					case 1: //we wait to pear these out until the black box is on top, so we don't see opaque or fading out is sight
						if (!bInstaSpinsEnabled)
						{
							// Behind the coin wipe, clears the transition art, dims the screen for
							// the press-to-spin prompt, crossfades to the free spin background,
							// swaps the reel sets, and waits fPaychartMoveDuration.
							CleanupTransitionAnimation(0);
							pSprite_BlackBox.QueueFade(curTime, 0.0f, 0.5f, 0.0f);
							pSprite_Overlay_PressToSpin.QueueFade(curTime, 0.0f, 1.0f, 0.0f);
							pSprite_Overlay_PressToSpin.QueueStartAnimation(curTime);
							pSprite_BG_Bkg.QueueFade(curTime, 1.0f, 0.0f, 0.0f);
							pSprite_FG_Bkg.QueueFade(curTime, 0.0f, 1.0f, 0.0f);
							ToggleReelSet(GameMode_Base, false);
							ToggleReelSet(GameMode_Free, true);
							pSprite_Timer.QueueDummyAction(curTime + fPaychartMoveDuration, 1.0f);
							pSprite_Timer.QueuePlaySound(curTime, assetMap_MD.pSample_RD_FgCoinsDown, false);
						}
						iBonusSubstate = 2;
						break;
					case 2:
						if (!bInstaSpinsEnabled)
						{
							pSprite_TRN_CoinWipe.QueueStopAnimation(curTime);
							pSprite_TRN_CoinWipe.QueueFade(curTime, 1.0f, 0.0f, 0.0f);  //Need to kill coin wipes off a bit sooner or else we get weirdness when we hit 2 retriggers in succession. (On the second, they "flash" for a little bit when we toggle the black box on then off)
						}
						iBonusSubstate = 3;
						break;
					case 3:
						// Stays in substate 3 until a mouse button is down, or moves on at once in
						// insta mode.
						bool bEndState = PhantomUtil.IsMouseButtonDown() || bInstaSpinsEnabled;
						if (bEndState)
						{
							iBonusSubstate = 4; //Don't set it to -1
						}
						break;
					case 4:
						// Removes the dim and the prompt, then hands control to the payout check.
						pSprite_BlackBox.QueueFade(curTime, 0.5f, 0.0f, 0.0f);
						pSprite_Overlay_PressToSpin.QueueStopAnimation(curTime);
						pSprite_Overlay_PressToSpin.QueueFade(curTime, 1.0f, 0.0f, 0.0f);

						CheckPayoutStatus(); //This all really should have ended by now, which means GS just kicked up another payout, so just jump into payout and let the task list check carry it from there
						break;
					default:
						break;
				}
			}
		}

		public override void TriggerFreeSpins()
		{
			base.TriggerFreeSpins();
			if (!bInstaSpinsEnabled)
			{
				// Fades the press-to-spin loop before free spin music starts, whatever the insta
				// state of the game.
				pSprite_Timer.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), fFSMusicFadeDuration, assetMap_MD.pSample_RD_PressSpin, false); //Kill press-to-spin here so we don't get the DISGUSTING crossfade from it to music which might be loaded async in
			}
			pSlotCelebrationManager.StartFreeSpinMusic();
		}

		public override void DoPlayRepeatBet()
		{
			base.DoPlayRepeatBet();
			if (m_bDoingFreeSpins)
			{
				int iNumberOfTotalFreeSpinsPlayed = iTotalNumFreeSpins - m_iNumberOfFreeSpins; //There's some other stuff already going on to ensure that the FS award black box stuff is set once it is time for bonus to start
				if (!bInstaSpinsEnabled)
				{
					// For example, a session total of 10 with 7 spins left shows 3 played.
					pSprite_FSTotalPlayedText.SetText(iNumberOfTotalFreeSpinsPlayed.ToString());
					pSprite_FSRemainsText.SetText(m_iNumberOfFreeSpins.ToString());
				}
			}
		}

		private void InitTransOut()
		{
			float curTime = PhantomUtil.PhantomGetTimeMS();
			long FSWin = m_i64FreeSpinWinAmount + iFreeSpinWinOffset; //include the offset from  the BG win here, since that's auto-added by M1 graphics code
			// Free spin music fades out over fPaychartMoveDuration as the congratulations screen
			// starts.
			pSlotCelebrationManager.StopFreeSpinMusic(fPaychartMoveDuration);
			if (!bInstaSpinsEnabled)
			{
				// Exit timeline, when insta spins are off: alarm at 0, banner at 0, tally text at
				// 1600 ms, press-to-spin loop at 2500 ms, and a hold until 5000 ms.
				pSprite_Timer.QueuePlaySound(curTime, assetMap_MD.pSample_ProgressiveAlarm_5Sec);
				pSprite_Timer.QueueFadeOutSound(curTime + 2500.0f, fFSMusicFadeDuration, assetMap_MD.pSample_ProgressiveAlarm_5Sec, false);
				pSprite_TRN_Congrats.QueueFade(curTime, 0.0f, 1.0f, 0.0f);
				pSprite_TRN_Congrats.QueueStartAnimation(curTime);
				pSprite_TRN_Congrats_TallyText.SetText(HydraUtil.GetMoneyStringFromPennies(FSWin, true, (m_iBetPerLine >= 100), true, 0));
				pSprite_TRN_Congrats_TallyText.QueueFade(curTime + 1600.0f, 0.0f, 1.0f, 0.0f); //Regression work showed this delay is perfect
				pSprite_Timer.QueueFadeInSound(curTime + 2500.0f, 200.0f, assetMap_MD.pSample_RD_PressSpin, true, 100);
				pSprite_Timer.QueueDummyAction(curTime + 5000.0f, 1.0f);
			}
			// Substates 5 to 8 belong to UpdateTransOut.
			iBonusSubstate = 5;
		}

		private void UpdateTransOut()
		{
			// Runs the mirror of the entry sequence: transition art, then the swap back to the
			// base set and background, then removal of the meter, then the payout check. Each step
			// waits for the timer queue to empty.
			if (pSprite_Timer.ActionsComplete())
			{
				float curTime = PhantomUtil.PhantomGetTimeMS();
				switch (iBonusSubstate)
				{
					case 5:
						if (!bInstaSpinsEnabled)
						{
							// Mode 1 flips the transition art and plays the outro rainbow. The
							// returned delay holds substate 6 until the coin wipe covers the
							// screen.
							float delayToFadeBlackBox = TriggerTransitionAnimation(1, fTransitionFadeInDuration);
							pSprite_TRN_Congrats.QueueFade(curTime + fTransitionFadeInDuration, 1.0f, 0.0f, 0.0f);
							pSprite_TRN_Congrats.QueueStopAnimation(curTime + fTransitionFadeInDuration);
							pSprite_TRN_Congrats_TallyText.QueueFade(curTime + fTransitionFadeInDuration, 1.0f, 0.0f, 0.0f);
							pSprite_Timer.QueueDummyAction(curTime + delayToFadeBlackBox, 1.0f);
						}
						iBonusSubstate = 6;
						break;
					case 6: //we wait to pear these out until the white screen is on top, so we don't see opaque or fading out is sight
						if (!bInstaSpinsEnabled)
						{
							// Swaps the backgrounds and reel sets back to base play while the wipe
							// covers the screen.
							CleanupTransitionAnimation(1);
							pSprite_BG_Bkg.QueueFade(curTime, 0.0f, 1.0f, 0.0f);
							pSprite_FG_Bkg.QueueFade(curTime, 1.0f, 0.0f, 0.0f);
							ToggleReelSet(GameMode_Base, true);
							ToggleReelSet(GameMode_Free, false);
							pSprite_Timer.QueueDummyAction(curTime + fPaychartMoveDuration, 1.0f);
							pSprite_Timer.QueuePlaySound(curTime, assetMap_MD.pSample_RD_FgCoinsDown, false);
						}
						iBonusSubstate = 7;
						break;
					case 7:
						if (!bInstaSpinsEnabled)
						{
							// Fades the press-to-spin loop, removes the coin wipe and hides the
							// meter at once (duration 0).
							pSprite_Timer.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), fFSMusicFadeDuration, assetMap_MD.pSample_RD_PressSpin, false);
							pSprite_TRN_CoinWipe.QueueStopAnimation(curTime);
							pSprite_TRN_CoinWipe.QueueFade(curTime, 1.0f, 0.0f, 0.0f); //Need to kill coinwipes off a bit sooner or else we get weirdness when we switch to BG mode
							ShowFreeGamesMeter(false, curTime, 0.0f);
							pSprite_Timer.QueueDummyAction(curTime + fPaychartMoveDuration, 1.0f);
						}
						iBonusSubstate = 8;
						break;
					case 8:
						CheckPayoutStatus(); //This should be done by now, won't need to work on the CongratsSprites anymore, since another payout was generated by GS, and so can check queue
						break;
					default:
						break;
				}
			}
		}

		private void InitFiveOfAKind()
		{
			float curTime = PhantomUtil.PhantomGetTimeMS();
			// The overlay is chosen by the current mode. It fades in, plays, and fades out on its
			// own after the composition's length.
			AnimatingAEComposition pVelranexAnim = (m_bDoingFreeSpins) ? assetMap_MD.ae_Overlay_FG_5Kind : assetMap_MD.ae_Overlay_BG_5Kind;
			pSprite_FiveOfAKind = PhantomSpriteFactory.CreateAnimatingAECompSprite(pVelranexAnim, _CENTER, 0.0f);
			pSprite_FiveOfAKind.QueueFade(curTime, 0.0f, 1.0f, 0.0f);
			pSprite_FiveOfAKind.QueueStartAnimation(curTime);
			float animDuration = pVelranexAnim.GetAnimationDuration();
			pSprite_FiveOfAKind.QueueFade(curTime + animDuration, 1.0f, 0.0f, 0.0f);
			pSprite_FiveOfAKind.QueueStopAnimation(curTime + animDuration);
			if (!bInstaSpinsEnabled)
			{
				pSprite_Timer.QueuePlaySound(curTime, assetMap_MD.pSample_WoHo, false);
				pSprite_Timer.QueueDummyAction(curTime + assetMap_MD.pSample_WoHo.GetSampleLength(), 0.0f); //Dummy action to ensure sound is fully played
			}
		}

		private void UpdateFiveOfAKind()
		{
			// Once the timer drains (at once in insta mode), hides the overlay in case it is still
			// showing and moves on to payout.
			if (pSprite_Timer.ActionsComplete())
			{
				float curTime = PhantomUtil.PhantomGetTimeMS();
				pSprite_FiveOfAKind.QueueFade(curTime, 1.0f, 0.0f, 0.0f);
				pSprite_FiveOfAKind.QueueStopAnimation(curTime);
				CheckPayoutStatus();
			}
		}

		private void InitRetrigger()
		{
			// Clamps the award to the cap. For example, with 45 spins so far and a math model
			// award of 10, only 5 are added and the total becomes 50. If the cap was already
			// reached, nothing is added and no timer action is queued.
			if (iTotalNumFreeSpins < fMaxFreeSpins)
			{
				int iNumFreeSpinsToAdd = (mathModel as MoonDynastyHDMathModel).GetNumberOfRetriggerFreeSpins(iNumBonusSymbolLanded);
				//make sure we don't overshoot our limit
				if (iTotalNumFreeSpins + iNumFreeSpinsToAdd > fMaxFreeSpins)
				{
					iNumFreeSpinsToAdd = fMaxFreeSpins - iTotalNumFreeSpins;
				}
				iTotalNumFreeSpins += iNumFreeSpinsToAdd;
				AdjustNumberOfFreeSpins(iNumFreeSpinsToAdd, true);
				if (!bInstaSpinsEnabled)
				{
					pSprite_FSRemainsText.SetText(m_iNumberOfFreeSpins.ToString());
				}
				float curTime = PhantomUtil.PhantomGetTimeMS();
				float animDuration = pSprite_GlowingTallyBox.GetAEComp().GetAnimationDuration(); //We could cache this pointer, but cloned AECs sometimes break the original, so avoid doing that for Properties
				pSprite_GlowingTallyBox.QueueFade(curTime, 0.0f, 1.0f, 0.0f);
				pSprite_GlowingTallyBox.QueueStartAnimation(curTime);
				// The select sound is queued on the remaining-spins text sprite instead of the
				// timer.
				pSprite_FSRemainsText.QueuePlaySound(curTime, assetMap_MD.pSample_Select, false);
				if (!bInstaSpinsEnabled)
				{
					// Holds the bonus until the glowing tally box animation has played through.
					pSprite_Timer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + animDuration, 1.0f);
				}
			}
		}

		private void UpdateRetrigger()
		{
			// Stops and hides the glowing tally box, then moves on to payout.
			if (pSprite_Timer.ActionsComplete())
			{
				float curTime = PhantomUtil.PhantomGetTimeMS();
				pSprite_GlowingTallyBox.QueueStopAnimation(curTime);
				pSprite_GlowingTallyBox.QueueFade(curTime, 1.0f, 0.0f, 0.0f);
				CheckPayoutStatus();
			}
		}

		protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
		{
			line.creditsWon = m_i64FreeSpinWinAmount + iFreeSpinWinOffset; //add this to later per-FS win amounts, since it's the "base" for M1 and hydra assumes it'll be nonzero when calculating FS win box stuff, so we have to simulate that
			line.text = GetFreeSpinsPaidText(line.creditsWon);
			line.winningLineType = WinningLineTypes.BONUS;
			// The free spin total is shown as a bonus line on the base set, with every goddess on
			// the base reels marked as its trigger symbols.
			SetTriggerSymbolsOnPayline(GameMode_Base, line, MoonDynastyHDMathModel.SYMBOLID_GODDESS_BONUS);
			pListReelSets.At(GameMode_Base).AddWinningLine(line);
		}

		public override void CalibrateFreeSpins()
		{
			// Makes the free spin set the only active and visible set, without touching line
			// broadcasts.
			HydraReelSet paylinesSet = pListReelSets.At(GameMode_Base);
			HydraReelSet freeSpinsSet = pListReelSets.At(GameMode_Free);
			paylinesSet.SetIsActive(false);
			paylinesSet.SetIsVisible(false);
			freeSpinsSet.SetIsActive(true);
			freeSpinsSet.SetIsVisible(true);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins(); // stops the current spin
			HydraReelSet paylinesSet = pListReelSets.At(GameMode_Base);
			HydraReelSet freeSpinsSet = pListReelSets.At(GameMode_Free);
			freeSpinsSet.EndPaylineCycle();
			paylinesSet.SetIsActive(true);
			paylinesSet.SetIsVisible(true);
			freeSpinsSet.SetIsActive(false);
			freeSpinsSet.SetIsVisible(false);
		}

		// Overriden from HydraReelSlotGame
		public override void HandleReelLandedEvent( int iSetID, int iReelID )
		{
			// Runs once per landed reel, in reel order, and schedules the next reel's stop. The
			// stop gap is _REEL_STOP_TIME unless a full wild stack or the spin-up sound supplies a
			// longer wait. On the last reel it records fDelayPrePayDuration, which decides whether
			// a delay task leads the bonus queue.
			HydraReelSet reelSet = GetReelSet(iSetID);
			float curTime = PhantomUtil.PhantomGetTimeMS();
			float particlesDuration = 0.0f;
			// Adds this reel's goddess count to the running total for the spin.
			iNumBonusSymbolLanded += reelSet.GetNumberOfSymbolsOnReel(iReelID, MoonDynastyHDMathModel.SYMBOLID_GODDESS_BONUS);
			//Plays Ant sound effect for Temples when they land on 2-4th reel IF it's nonFS and If theres a temple before it.
			if (!m_bDoingFreeSpins)
			{
				int iNumTempleSymbols = reelSet.GetNumberOfSymbolsOnReel(iReelID, MoonDynastyHDMathModel.SYMBOLID_TEMPLE_BONUS);
				if (iNumTempleSymbols> 0)
				{
					// The ant sound plays for a temple on reel 1, on reel 2 only after exactly one
					// earlier temple, and on reel 3 only after exactly two. iReelID - 1 picks
					// sounds 0 to 2.
					if ((iReelID == 1) || (iReelID == 2 && iNumTempleSymbolLanded == 1) || (iReelID == 3 && iNumTempleSymbolLanded == 2))
					{
					    if (!bInstaSpinsEnabled) pSprite_Timer.QueuePlaySound(curTime, assetMap_MD.pSample_QHB_Ants[iReelID - 1]);
					}
					iNumTempleSymbolLanded += iNumTempleSymbols;
				}
			}
			// A reel showing four wilds gets a glow overlay and sound, and the next reel waits for
			// the glow's full length. On the last reel that length becomes the pre-pay delay.
			if (reelSet.GetNumberOfSymbolsOnReel(iReelID, MoonDynastyHDMathModel.SYMBOLID_WILD) == 4)
			{
				PhantomSprite pSprite_Anim = new PhantomSprite();
				pSprite_Anim = PhantomSpriteFactory.CreateAnimatingAECompSprite((assetMap_MD.ae_FRM_Reel_Glow.Clone()) as AnimatingAEComposition, GetReelRect(iReelID).Center(), 1.0f);
				pSprite_Anim.QueueStartAnimation(curTime);
				pList_SymbolOverlays.Add(pSprite_Anim);
				assetMap_MD.pSample_WildsFullStack.Play();
				particlesDuration = assetMap_MD.ae_FRM_Reel_Glow.GetAnimationDuration();
				if (iReelID == (NUM_REELS - 1))
				{
					fDelayPrePayDuration = particlesDuration;
				}
			}
			//Play SpinUp if we're at the 4th reel
			if ((iReelID == 3) && (iNumBonusSymbolLanded == 2) && !m_bDoingFreeSpins)
			{
				// With two goddesses landed by reel 3 in base play, the sound's length replaces
				// the glow wait for the next reel's stop.
				particlesDuration = assetMap_MD.pSample_RD_Anticipation_SpinUp.GetSampleLength();
				if (!bInstaSpinsEnabled)
				{
					pSprite_Timer.QueuePlaySound(curTime + _REEL_STOP_TIME, assetMap_MD.pSample_RD_Anticipation_SpinUp);
				}
			}
			float hitDur;
			// Play the Hit animation for the 5th reel without waiting for any more reels to land (the code will do this for the last reel)
			if (!m_bDoingFreeSpins)
			{
				// In base play the hit plays only for a chain on reels 0, 2 and 4 in order, so the
				// count equals 1, 2 and 3 on those reels.
				if ((iReelID == 0 && iNumBonusSymbolLanded == 1) || (iReelID == 2 && iNumBonusSymbolLanded == 2) || (iReelID == 4 && iNumBonusSymbolLanded == 3))
				{
					hitDur = TriggerBonusHitAnimation(iSetID, iReelID);
					assetMap_MD.pSample_Mustang_Anticipations[iNumBonusSymbolLanded - 1].Play(); //numBonusSymbolLanded will be between 1 and 3 at this point, so just subtract 1 to get the right Sample!
					if (iReelID == (NUM_REELS - 1))
					{
						// If a full wild stack on reel 4 already set the delay, this later
						// assignment replaces it. For example, a 2000 ms hit gives 1500 ms.
						fDelayPrePayDuration = hitDur * 0.75f; //The end of the anticipation should also be the exact same time as the 5th "eye" anim plays, so we need it to be longer than that...
					}
				}
			}
			else
			{
				// During free spins any reel with a goddess plays the hit.
				if (reelSet.GetNumberOfSymbolsOnReel(iReelID, MoonDynastyHDMathModel.SYMBOLID_GODDESS_BONUS) > 0)
				{
					hitDur = TriggerBonusHitAnimation(iSetID, iReelID);
					assetMap_MD.pSample_Mustang_Anticipations[iNumBonusSymbolLanded - 1].Play(); //numBonusSymbolLanded will be between 1 and 3 at this point, so just subtract 1 to get the right Sample!
					if (iReelID == (NUM_REELS - 1))
					{
						fDelayPrePayDuration = hitDur * 0.75f; //The end of the anticipation should also be the exact same time as the 5th "eye" anim plays, so we need it to be longer than that...
					}
				}
			}
			// Every reel but the last stops the next one. After the last reel, the timer queue is
			// cleared.
			if (iReelID < reelSet.GetNumberOfReels() - 1)
			{
				if (particlesDuration == 0.0f)
				{
					reelSet.StopReel(iReelID + 1, _REEL_STOP_TIME);
				}
				else
				{
					reelSet.StopReel(iReelID + 1, particlesDuration);
				}
			}
			else
			{
				pSprite_Timer.ClearActionsQueue(); //We don't want to have a dummy action in here unless pSprite Timer is being used by someone above.
			}
		}

		protected override void HandleShowWinningLine(SlotEvent e)
		{
			// For each symbol of the shown line that has no composition animation in the current
			// mode, queues a blink and flags the blink so EndPaylineCycling can undo it.
			base.HandleShowWinningLine(e);
			int i;
			HydraSymbol pSymbol;
			float curTime = PhantomUtil.PhantomGetTimeMS();
			SlotEventShowWinningLine eventShowWinningLine = e as SlotEventShowWinningLine;
			WinningLineInfo pWinningLineInfo = eventShowWinningLine.winningLines.At(eventShowWinningLine.currentShowingIndex);
			for (i = 0; i < pWinningLineInfo.winningSymbolCount; i++)
			{
				pSymbol = pWinningLineInfo.GetSymbolsInPayline().At(i);
				if (!SymbolHasAnimation(pSymbol.GetIndex()))
				{
					BlinkSymbol(pSymbol.pSprite_Controller, curTime);
					if (!_bNeedToStopSymbolBlink)
					{
						_bNeedToStopSymbolBlink = true;
					}
				}
			}
		}

		private bool SymbolHasAnimation(int iSymbolID)
		{
			// A symbol counts as animated when the current mode's composition array has an entry
			// at its ID.
			if (GetAppropriateReelSetID() == GameMode_Base)
			{
				if (assetMap_MD.aecomp_BaseSymbols[iSymbolID] != null)
				{
					return true;
				}
			}
			else
			{
				if (assetMap_MD.aecomp_FreeSymbols[iSymbolID] != null)
				{
					return true;
				}
			}
			return false;
		}

		private void BlinkSymbol(PhantomSprite sprite, float fTime)
		{
			// Clears the sprite's queue, then fades it off, on, off and on at t, t+400, t+800 and
			// t+1200 ms.
			sprite.ClearActionsQueue();
			sprite.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			fTime += _BLINK_PAUSE_DURATION;
			sprite.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			fTime += _BLINK_PAUSE_DURATION;
			sprite.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			fTime += _BLINK_PAUSE_DURATION;
			sprite.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
		}

		protected override void EndPaylineCycling()
		{
			base.EndPaylineCycling();
			// Only when a blink was started, clears every symbol's queued fades on the active set
			// and restores full opacity.
			if (_bNeedToStopSymbolBlink)
			{
				HydraReelSetIterator pIterator = new HydraReelSetIterator(GetAppropriateReelSet(), false);
				while (pIterator.GetNext())
				{
					pIterator.pSymbol.pSprite_Controller.ClearActionsQueue();
					pIterator.pSymbol.pSprite_Controller.SetFadeLevel(1.0f);
				}
				_bNeedToStopSymbolBlink = false;
			}
		}

		//Avoids game overlays flashing on if cycling paylines for wins when not in FS mode
		public override void UpdateReelPlateLayer()
		{
			// The base method is not called; only the two backgrounds update here.
			pSprite_BG_Bkg.Update();
			pSprite_FG_Bkg.Update();
		}

		//Avoids game overlays flashing on if cycling paylines for wins when not in FS mode
		public override void RenderReelPlateLayer()
		{
			pSprite_BG_Bkg.Draw();
			pSprite_FG_Bkg.Draw();
		}
		public override void UpdateGame()
		{
			base.UpdateGame();
			if (m_DoingFreeSpins && !bInstaSpinsEnabled) //Ensure sprite gets updated AFTER reel losses are accounted inside of UpdateGame
			{
				pSlotCelebrationManager.UpdateAccumulator(); //Update win meter
				pSprite_FSWinAmountText.SetText(HydraUtil.GetMoneyStringFromPennies(pSlotCelebrationManager.GetCurrentValue(), true, (m_iBetPerLine >= 100), true, 1));
			}
			//Update Sprites that need periodic updating
			pSprite_Timer.Update();
		}
		public override void RenderBonusRound()
		{
			// Draws the base bonus layers, then this game's layers.
			base.RenderBonusRound();
			RenderGameLayers();
		}

		public override void UpdateSymbolOverlayLayer()
		{
			// Overlays are neither updated nor drawn in insta mode, though they are still created.
			if (!bInstaSpinsEnabled)
			{
				int i;
				for (i = 0; i < pList_SymbolOverlays.Size(); i++)
				{
					pList_SymbolOverlays.At(i).Update();
				}
			}
		}
		
		public override void RenderSymbolOverlayLayer()
		{
			if (!bInstaSpinsEnabled)
			{
				int i;
				for (i = 0; i < pList_SymbolOverlays.Size(); i++)
				{
					pList_SymbolOverlays.At(i).Draw();
				}
			}
		}

		public override void UpdateGameOverlayLayer()
		{
			base.UpdateGameOverlayLayer();
			// Update Sprites that need periodic updating
			pSprite_TRN_Congrats.Update();
			// Every overlay and transition sprite updates in every frame, whatever the mode, so
			// their queued fades keep running on time.
			pSprite_TRN_Congrats_TallyText.Update();
			pSprite_FiveOfAKind.Update();
			pSprite_BlackBox.Update();
			pSprite_Overlay_PressToSpin.Update();
			pPickemBonus.Update();
			pSprite_TRN_FG5_Bkg.Update();
			pSprite_TRN_FG5_Clouds.Update();
			pSprite_TRN_FG5_Sparkles.Update();
			pSprite_TRN_FG5_Text.Update();
			pSprite_TRN_FG5_Glow.Update();
			pSprite_TRN_Full_BkgIntro.Update();
			pSprite_TRN_Full_Rainbow_Intro.Update();
			pSprite_TRN_Full_Rainbow_Outro.Update();
			pSprite_TRN_Full_Clouds_Back_Intro.Update();
			pSprite_TRN_Full_Lady_Intro.Update();
			pSprite_TRN_Full_Coins_Intro.Update();
			pSprite_TRN_SparkleRise.Update();
			pSprite_TRN_Start_Burst.Update();
			pSprite_TRN_CoinWipe.Update();
			pSprite_FG_Meter.Update();
			pSprite_FSTotalPlayedText.Update();
			pSprite_GlowingTallyBox.Update();
			pSprite_FSRemainsText.Update();
			pSprite_FSWinAmountText.Update();
			pSprite_WhiteScreen.Update();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			// In insta mode none of these overlays is drawn. The order sets stacking, so the
			// pickem is covered by the transition art, and the meter is drawn above it.
			if (!bInstaSpinsEnabled)
			{
				pSprite_TRN_Congrats.Draw();
				pSprite_TRN_Congrats_TallyText.Draw();
				pSprite_FiveOfAKind.Draw();
				pSprite_BlackBox.Draw();
				pSprite_Overlay_PressToSpin.Draw();
				pPickemBonus.Draw();
				pSprite_TRN_FG5_Bkg.Draw();
				pSprite_TRN_FG5_Clouds.Draw();
				pSprite_TRN_FG5_Sparkles.Draw();
				pSprite_TRN_FG5_Text.Draw();
				pSprite_TRN_FG5_Glow.Draw();
				pSprite_TRN_Full_BkgIntro.Draw();
				pSprite_TRN_Full_Rainbow_Intro.Draw();
				pSprite_TRN_Full_Rainbow_Outro.Draw();
				pSprite_TRN_Full_Clouds_Back_Intro.Draw();
				pSprite_TRN_Full_Lady_Intro.Draw();
				pSprite_TRN_Full_Coins_Intro.Draw();
				pSprite_TRN_SparkleRise.Draw();
				pSprite_TRN_Start_Burst.Draw();
				pSprite_TRN_CoinWipe.Draw();
				pSprite_FG_Meter.Draw();
				pSprite_FSTotalPlayedText.Draw();
				pSprite_GlowingTallyBox.Draw();
				pSprite_FSRemainsText.Draw();
				pSprite_FSWinAmountText.Draw();
				pSprite_WhiteScreen.Draw(); //Always draw this last since it's the whitescreen! :)
			}
		}

		private HydraReelSet GetAppropriateReelSet()
		{
			return pListReelSets.At(GetAppropriateReelSetID());
		}

		private int GetAppropriateReelSetID()
		{
			// Free spins use the free set; anything else uses the base set.
			if (m_bDoingFreeSpins)
			{
				return GameMode_Free;
			}
			return GameMode_Base;
		}

		private long GetBaseGameBonusScatterPay()
		{
			// The pay is the math model multiplier for the goddess count on the base set times the
			// total bet. For example, a multiplier of 2 on a 50 cent bet gives 100.
			int iNumberOfSymbols = GetNumberOfSymbols(GameMode_Base, MoonDynastyHDMathModel.SYMBOLID_GODDESS_BONUS, true);
			return (mathModel as MoonDynastyHDMathModel).GetBonusPayMultiplier(iNumberOfSymbols) * GetTotalBetAmount(true);
		}

		private bool GetIsFiveOfAKindOnReels()
		{
			int i;
			bool bIs5OfAKind = false;
			HydraReelSet reelSet = GetAppropriateReelSet();
			// Any dummy line with at least NUM_REELS winning symbols counts as five of a kind.
			PhantomArrayList<WinningLineInfo> dummyPaylines = reelSet.GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);
			for (i = 0; i < dummyPaylines.Size(); i++)
			{
				if (dummyPaylines.At(i).winningSymbolCount >= NUM_REELS)
				{
				    bIs5OfAKind = true;
				    break;
				}
			}
			return bIs5OfAKind;
		}

		private PhantomRect GetPickemButtonRect(int buttonId, int assetId)
		{
			//buttonId, assetId => rect id
			int[] iButtonIDsDepressed = new int[] {15, 16, 17}; 
			int[] iButtonIDsHover = new int[] {18, 19, 20};
			PhantomRect stub;
			// Asset 0 reads the depressed rects 15 to 17, asset 1 the hover rects 18 to 20, and
			// any other asset gets an empty rect. buttonId must be 0, 1 or 2.
			switch (assetId)
			{
			case 0:
				stub = assetMap_MD.cl_MD.GetRect(iButtonIDsDepressed[buttonId]);
				break;
			case 1:
				stub = assetMap_MD.cl_MD.GetRect(iButtonIDsHover[buttonId]);
				break;
			default:
				stub = new PhantomRect();
				break;
			}

		  return stub;
		}

		private void InitPickem()
		{
			(mcPickemBonus as MoonDynastyHDMediaController).SetBetInfo(GetTotalBetAmount(true), m_iBetPerLine);
			// Passes the current bet to the controller, dims the screen to half opacity and resets
			// the pickem state.
			float curTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_BlackBox.QueueFade(curTime, 0.00f, 0.5f, 0.000f); //Fade in to 50% opacity
			pPickemBonus.ResetState();
		}

		private void UpdatePickem()
		{
			pPickemBonus.UpdateBonus();
			// Insta mode clicks a random button from 0 to 2 on every update until the pickem
			// finishes.
			if(bInstaSpinsEnabled)
			{
				ButtonEvent e = new ButtonEvent();
                e.eventID = UnityEngine.Random.Range(0, 3);
                pPickemBonus.InstaClick(e);
			}
			if (pPickemBonus.IsFinished())
			{
				//Hide the black box
				float curTime = PhantomUtil.PhantomGetTimeMS();
				pSprite_BlackBox.QueueFade(curTime, 0.5f, 0.0f, 0.0f);

			    WinningLineInfo line = new WinningLineInfo();
				line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				line.paylineIndex = -1;
			    // The win is the prize multiplier times the total bet. For example, 5x on a 50
			    // cent bet pays 250, added as a line with no payline index.
			    line.creditsWon = (mcPickemBonus as MoonDynastyHDMediaController).GetPickemMultiplierPrizeValue() * GetTotalBetAmount(true);
				line.text = "Feature Pays: " + HydraUtil.GetMoneyStringFromPennies(line.creditsWon, true, (m_iBetPerLine >= 100), true, 0);
				// The line shows the base temple symbol and marks every temple on the active set
				// as its trigger.
				line.SetWinningHydraSymbol(pSymbols_Main[MoonDynastyHDMathModel.SYMBOLID_TEMPLE_BONUS]);
                SetTriggerSymbolsOnPayline(GetAppropriateReelSetID(), line, MoonDynastyHDMathModel.SYMBOLID_TEMPLE_BONUS);
				GetAppropriateReelSet().AddWinningLine(line);
				if(bInstaSpinsEnabled)
				{
					// In insta mode the bonus end is also broadcast with the win.
					SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(line.creditsWon, m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, GetCurrentBonusID()));
				}
				CheckPayoutStatus();
			}
		}

		private void AddPickemBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation pickem = new BonusInformation();
			pickem.bHideHUDItems = false;
			pickem.bNeedsToShowPaylineInfo = false;
			pickem.bNeedToShowTriggeredText = false;
			pickem.eTaskType = BonusRoundTasks.BONUS;
			pickem.iUniqueID = 0;
			pickem.fTimeToShowTriggered = 0;
			pickem.fTimeToTransitionOutOf = 0;
			AddBonusToQueue(pickem, theQueue);
		}

		private void AddDummyActionToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation dummyTask = new BonusInformation();
			dummyTask.bHideHUDItems = false;
			dummyTask.bNeedsToShowPaylineInfo = false;
			dummyTask.bNeedToShowTriggeredText = false;
			dummyTask.eTaskType = BonusRoundTasks.BONUS;
			dummyTask.iUniqueID = 6;
			// The delay rides on the show-triggered time, which is zero in insta mode.
			dummyTask.fTimeToShowTriggered = (bInstaSpinsEnabled) ? 0.0f : fDelayPrePayDuration;
			dummyTask.fTimeToTransitionOutOf = 0;
			dummyTask.m_bUsePayoutTaskQueue = false; //May revert to being true if it turns out M1 can't handle M2's jackpots declared event in bonus ready phase
			AddBonusToQueue(dummyTask, theQueue);
		}

		// Moon Dynasty helper methods ---------------------------------------------

		private void SetTriggerSymbolsOnPayline(int reelSetId, WinningLineInfo line, int symbolId)
		{
			// Marks every symbol with the given ID across five reels and rows 1 to 4 of the given
			// set, and sets the line's symbol count to how many were found. For example, three
			// goddesses give a count of 3.
			PhantomArrayList<HydraSymbol> pListBonusSymbols = new PhantomArrayList<HydraSymbol>();
			HydraReelSet reelSet = pListReelSets.At(reelSetId);
			line.payboxColor = new PhantomColor(0.98f, 0.0f, 0.482f, 1.0f);
			line.AddWinningSymbol(symbolId);
			for (int idx = 0; idx < 5; idx++)
			{
				for (int rowId = 1; rowId <= 4; rowId++)
				{
					HydraSymbol pSymbol = reelSet.GetHydraSymbolImage(idx, rowId);
					if (pSymbol.GetIndex() == symbolId)
					{
						 line.AddSymbolOfInterest(idx, rowId);
						pListBonusSymbols.Add(reelSet.GetHydraSymbolImage(idx, rowId));
					}
				}
			}
			line.SetSymbolsInPayline(pListBonusSymbols);
			line.winningSymbolCount = pListBonusSymbols.Size();
		}

		private float TriggerBonusHitAnimation(int reelSetId, int reelId)
		{
			// Places one hit overlay on the first bonus symbol found on the reel, starting 400 ms
			// later and fading after the mode's scatter composition length. It returns that
			// length, or 0 if no bonus symbol is found.
			float curTime = PhantomUtil.PhantomGetTimeMS();
			HydraReelSet reelSet = pListReelSets.At(reelSetId);
			HydraSlotReel reel = reelSet.GetReel(reelId);
			int i;
			float sparkleTime = 0.0f;
			//Figure out which of these symbols is bonus
			for (i = 1; i <= (reelSet.GetNumberOfVisibleRowsForReel(reelId)); i++)	//Increments from 1.
			{
				HydraSymbol pSymbol = reelSet.GetHydraSymbolImage(reelId, i);
				if (pSymbol.IsBonusSymbol())
				{
					PhantomPoint pSymbolPosition = reel.GetSymbolMidPosition(i);
					PhantomSprite pSprite_GoddessHit; //There should only be one symbol with "IsBonusSymbol," and we want this particle effect to go ON TOP of the symbol, so we can't use the symbol's spritecontroller
					// Uses the same reel / 2 mapping as PostSpinCleanup to pick a shared sparkle.
					int iCurReel = (reelId / 2);
					if (reelSetId == GameMode_Base)
					{
						sparkleTime = assetMap_MD.ae_Sym_BG_ScatterAnti.GetAnimationDuration();
						pSprite_GoddessHit = PhantomSpriteFactory.CreateAnimatingAECompSprite((assetMap_MD.ae_Sym_BG_ScatterAnti.Clone()) as AnimatingAEComposition, pSymbolPosition, 0.0f);
						pSprite_GoddessHit.GetAEComp().ReplaceLayerWithPhantomSprite(1, pSprite_GoddessHitSparkles[iCurReel], false);
						pSprite_GoddessHit.GetAEComp().SetAttachedLayersToAnimateSimultaneously(true); //Yes need to call this again even if done in initphantomsprites
					}
					else
					{
						sparkleTime = assetMap_MD.ae_Sym_FG_ScatterAnti.GetAnimationDuration();
						pSprite_GoddessHit = PhantomSpriteFactory.CreateAnimatingAECompSprite((assetMap_MD.ae_Sym_FG_ScatterAnti.Clone()) as AnimatingAEComposition, pSymbolPosition, 0.0f);
						pSprite_GoddessHit.GetAEComp().ReplaceLayerWithPhantomSprite(1, pSprite_GoddessHitSparkles[iCurReel], false);
						pSprite_GoddessHit.GetAEComp().SetAttachedLayersToAnimateSimultaneously(true); //Yes need to call this again even if done in initphantomsprites
					}
					curTime += fWaitForReelDebounceDuration; //(reelId * (pVelranexAnim.GetAnimationDuration() + DebounceTimeperReel)) is too slow
					pSprite_GoddessHit.QueueFade(curTime, 0.0f, 1.0f, 0.0f);
					pSprite_GoddessHit.QueueStartAnimation(curTime);
					pSprite_GoddessHit.QueueStopAnimation(curTime + sparkleTime);
					pSprite_GoddessHit.QueueFade(curTime + sparkleTime, 1.0f, 0.0f, 0.0f);
					pList_SymbolOverlays.Add(pSprite_GoddessHit);
					break;
				}
			}
			return sparkleTime;	//return the animation time of the Anti, so we can take that into account when calculating fDelayPrePayDuration
		}

		private void ToggleReelSet(int iSetID, bool isEnabled)
		{
			// Active, visible and line broadcasting are switched together.
			pListReelSets.At(iSetID).SetIsActive(isEnabled);
			pListReelSets.At(iSetID).SetIsVisible(isEnabled);
			pListReelSets.At(iSetID).SetDoBroadcastLineInfo(isEnabled);	//We don't want the inactive win meter increasing, only the active one
			if (iSetID == GameMode_Free && isEnabled)
			{
				pListReelSets.At(iSetID).RandomizeReels();	//When you switch to FS, RGSes pick new reel stops, so we want to have sim'd that too
			}
		}

		private void ShowFreeGamesMeter(bool enabled, float startTime, float duration)
		{
			// Fades the meter frame and its three texts together in the given direction.
			if (enabled)
			{
				pSprite_FG_Meter.QueueFade(startTime, 0.0f, 1.0f, duration);
				pSprite_FSTotalPlayedText.QueueFade(startTime, 0.0f, 1.0f, duration);
				pSprite_FSRemainsText.QueueFade(startTime, 0.0f, 1.0f, duration);
				pSprite_FSWinAmountText.QueueFade(startTime, 0.0f, 1.0f, duration);
			}
			else
			{
				pSprite_FG_Meter.QueueFade(startTime, 1.0f, 0.0f, duration);
				pSprite_FSTotalPlayedText.QueueFade(startTime, 1.0f, 0.0f, duration);
				pSprite_FSRemainsText.QueueFade(startTime, 1.0f, 0.0f, duration);
				pSprite_FSWinAmountText.QueueFade(startTime, 1.0f, 0.0f, duration);
			}
		}

		private float TriggerTransitionAnimation(int mode, float fadeDuration) //return the amount of delay to wait before fading a black box in on top, and/or png changes between base and FG
		{
			// Mode 0 is the entry transition and mode 1 the exit. With the 100 ms fade used by
			// both callers, the white screen rises over 0 to 100 ms, and the intro art starts at
			// 100 ms. The white screen starts falling at 200 ms, and the rainbow and sparkles
			// start 633 and 867 ms after the 100 ms mark.
			float curTime = PhantomUtil.PhantomGetTimeMS();

			// The exit transition shows the same four intro pieces mirrored horizontally.
			if (mode == 0)
			{
				pSprite_TRN_Full_BkgIntro.SetHorizontalFlip(false);
				pSprite_TRN_Full_Clouds_Back_Intro.SetHorizontalFlip(false);
				pSprite_TRN_Full_Lady_Intro.SetHorizontalFlip(false);
				pSprite_TRN_Full_Coins_Intro.SetHorizontalFlip(false);
			}
			else
			{
				pSprite_TRN_Full_BkgIntro.SetHorizontalFlip(true);
				pSprite_TRN_Full_Clouds_Back_Intro.SetHorizontalFlip(true);
				pSprite_TRN_Full_Lady_Intro.SetHorizontalFlip(true);
				pSprite_TRN_Full_Coins_Intro.SetHorizontalFlip(true);
			}

			//Main Transition Anim
			pSprite_Timer.QueuePlaySound(curTime, assetMap_MD.pSample_RD_FgIntro, false);
			pSprite_WhiteScreen.QueueFade(curTime, 0.0f, 1.0f, fadeDuration);
			curTime += fadeDuration;
			pSprite_WhiteScreen.QueueFade(curTime + fWhiteScreenHoldDuration, 1.0f, 0.0f, fadeDuration);
			pSprite_TRN_Full_BkgIntro.QueueFade(curTime, 0.0f, 1.0f, 0.0f);
			pSprite_TRN_Full_BkgIntro.QueueStartAnimation(curTime);
			pSprite_TRN_Full_Clouds_Back_Intro.QueueFade(curTime, 0.0f, 1.0f, 0.0f);
			pSprite_TRN_Full_Clouds_Back_Intro.QueueStartAnimation(curTime);
			pSprite_TRN_Full_Lady_Intro.QueueFade(curTime, 0.0f, 1.0f, 0.0f);
			pSprite_TRN_Full_Lady_Intro.QueueStartAnimation(curTime);
			pSprite_TRN_Full_Coins_Intro.QueueFade(curTime, 0.0f, 1.0f, 0.0f);
			float delayToFadeRainbow = 633.3333f;	//44 frames, a little bit after the rainbow "flash frame" is visible to hide the swap to the opaque version from an eyeball
			//Ensure if the delay ends up shorter than the fade (which occurs often), we use the fade duration as our midpoint (so it lasts at least one frame)
			float rainbowFadeDuration = ((delayToFadeRainbow > fadeDuration) ? 0.0f : (fadeDuration - delayToFadeRainbow));
			// Both rainbow delays exceed 100 ms, so their fade lengths come to 0 here.
			if (mode == 0)
			{
				pSprite_TRN_Full_Rainbow_Intro.QueueFade(curTime + delayToFadeRainbow, 0.0f, 1.0f, rainbowFadeDuration);
				pSprite_TRN_Full_Rainbow_Intro.QueueStartAnimation(curTime + delayToFadeRainbow);
			}
			else
			{
				pSprite_TRN_Full_Rainbow_Outro.QueueFade(curTime + delayToFadeRainbow, 0.0f, 1.0f, rainbowFadeDuration);
				pSprite_TRN_Full_Rainbow_Outro.QueueStartAnimation(curTime + delayToFadeRainbow);
			}

			//Sparkles
			pSprite_TRN_Start_Burst.QueueFade(curTime, 0.0f, 1.0f, 0.0f);
			pSprite_TRN_Start_Burst.QueueStartAnimation(curTime);
			float delaySparkle = 866.6667f;	//52 frames
			//Ensure if the delay ends up shorter than the fade (which occurs often), we use the fade duration as our midpoint (so it lasts at least one frame)
			float sparkleFadeDuration = ((delaySparkle > fadeDuration) ? 0.0f : (fadeDuration - delaySparkle));
			pSprite_TRN_SparkleRise.QueueFade(curTime + delaySparkle, 0.0f, 1.0f, sparkleFadeDuration);
			pSprite_TRN_SparkleRise.QueueStartAnimation(curTime + delaySparkle);
			//Restart the sparkles as a cover for the symbols swapping in
			float timeToPlayM2Sparkles = 4000.0f;
			// Rise sparkles restart 4000 ms after the intro art starts.
			pSprite_TRN_SparkleRise.QueueStopAnimation(curTime + timeToPlayM2Sparkles);
			pSprite_TRN_SparkleRise.QueueStartAnimation(curTime + timeToPlayM2Sparkles);

			//Swipe
			float delayToSwipe = timeToPlayM2Sparkles - 200.0f;
			// The coin wipe and its sound start 200 ms before that restart, at 3800 ms.
			pSprite_TRN_CoinWipe.QueueFade(curTime + delayToSwipe, 0.0f, 1.0f, 0.0f);
			pSprite_TRN_CoinWipe.QueueStartAnimation(curTime + delayToSwipe);
			pSprite_Timer.QueuePlaySound(curTime + delayToSwipe, assetMap_MD.pSample_RD_FgCoinsUp, false);
			//Return the point in the timeline at the middle of the coin wipe, relative to the start of the transition
			float fCoinWipeDuration = pSprite_TRN_CoinWipe.GetNewPhantomParticleSystem().GetEstimatedDuration();
			// The return value is the wipe start plus half its estimated length. For example, a
			// 1000 ms wipe returns 4300, which the callers queue as their wait.
			return delayToSwipe + (fCoinWipeDuration / 2.0f);
		}

		private void CleanupTransitionAnimation(int mode)
		{
			// Stops and hides everything that TriggerTransitionAnimation started except the coin
			// wipe, using the same mode to choose the rainbow.
			float curTime = PhantomUtil.PhantomGetTimeMS();

			//Main Transition Anim
			pSprite_TRN_Full_BkgIntro.QueueStopAnimation(curTime);
			pSprite_TRN_Full_BkgIntro.QueueFade(curTime, 1.0f, 0.0f, 0.0f);
			pSprite_TRN_Full_Clouds_Back_Intro.QueueStopAnimation(curTime);
			pSprite_TRN_Full_Clouds_Back_Intro.QueueFade(curTime, 1.0f, 0.0f, 0.0f);
			pSprite_TRN_Full_Lady_Intro.QueueStopAnimation(curTime);
			pSprite_TRN_Full_Lady_Intro.QueueFade(curTime, 1.0f, 0.0f, 0.0f);
			pSprite_TRN_Full_Coins_Intro.QueueFade(curTime, 1.0f, 0.0f, 0.0f);
			if (mode == 0)
			{
				pSprite_TRN_Full_Rainbow_Intro.QueueStopAnimation(curTime);
				pSprite_TRN_Full_Rainbow_Intro.QueueFade(curTime, 1.0f, 0.0f, 0.0f);
			}
			else
			{
				pSprite_TRN_Full_Rainbow_Outro.QueueStopAnimation(curTime);
				pSprite_TRN_Full_Rainbow_Outro.QueueFade(curTime, 1.0f, 0.0f, 0.0f);
			}

			//Sparkles
			pSprite_TRN_Start_Burst.QueueStopAnimation(curTime);
			pSprite_TRN_Start_Burst.QueueFade(curTime, 1.0f, 0.0f, 0.0f);
			pSprite_TRN_SparkleRise.QueueStopAnimation(curTime);
			pSprite_TRN_SparkleRise.QueueFade(curTime, 1.0f, 0.0f, 0.0f);

			//Swipe should have ended already as that animation ends well before the transition does, so no need for fading it out
		}
	}
}
