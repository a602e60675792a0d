/*
 * Runs a five-reel mechanical slot machine on top of FiveReelSlotGame: it loads its own asset
 * bundle, builds textures, fonts, sprites and buttons from it, then drives rendering, input,
 * payline cycling and the credit count-up on each frame. Loading happens in a queued coroutine,
 * and the later Init* overrides turn the loaded Texture2D fields into drawables, fonts and
 * sprites, so they rely on that coroutine having finished first. After a spin, StartCountup moves
 * the win into m_i64CreditsToPayout, and UpdatePayingOutState or UpdateFreeSpinsPayingOutState
 * drain it in timed steps. Meanwhile UpdatePaylineLayer and AdvanceWinningLines cycle the winning
 * lines that RenderPaylineLayer draws. Public static flags hold configuration shared by every
 * instance, and OnDestroy puts the help-screen ones back to their defaults.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Abstract, so concrete games derive from it and can override the virtual hooks such as
	/// RenderReelPlateButtons, SetCaseButtonsEnabled, HandleHotHotButton and SetFreeSpinWinOffset.
	/// Most of the state it reads and writes (credits, bets, game state, render state, winning
	/// lines) is inherited from FiveReelSlotGame.
	/// </summary>
	public abstract class TORVOVANMechanicalFiveReelSlotGame : FiveReelSlotGame
	{
		/// <summary>
		/// Static configuration flags are shared by every instance and outlive any one object. Only
		/// the help-screen settings are reset in OnDestroy. CONFIG_ShowRetailDashboardButtons
		/// controls dashboard button updates, the M key and denomination picking in HandleInput.
		/// </summary>
		public static bool CONFIG_ShowRetailDashboardText = false;
		public static bool CONFIG_ShowRetailDashboardButtons = false;
		/// <summary>
		/// Version number passed to PhantomAssetBundle.Init together with the bundle file name.
		/// </summary>
		public static int TORVOVANMechanicalFiveReelSlotGameBundleVersion = 1;
		/// <summary>
		/// Draw reads these two. With drawSlotInPaycharts true, the whole machine is rendered under
		/// the paycharts. With it false and drawReelsInPaycharts true, only the reel plate and
		/// symbols are rendered there.
		/// </summary>
		public static bool drawSlotInPaycharts = true;
		public static bool drawReelsInPaycharts = false;
		/// <summary>
		/// When true, SetMessageText and RenderCreditAndBetInformation return at once. The message
		/// sprites keep their last text and the dashboard meters are neither updated nor drawn.
		/// </summary>
		public static bool CONFIG_usingJpsc = false;
		/// <summary>
		/// When useHelpScreenSubRegion is true, paychart drawing and paychart button input both run
		/// inside helpScreenSubRegion instead of the current draw region. The default rect spans
		/// the whole region.
		/// </summary>
		public static bool useHelpScreenSubRegion = false;
		public static PhantomRect helpScreenSubRegion = new PhantomRect(0f, 0f, 1f, 1f);
		/// <summary>
		/// Static toggle flipped by HandleHotHotButton. While it is true, the bet meter adds
		/// m_iFeatureBet lines' worth of bet and the hotHot button is kept in its moused-over look.
		/// Every instance sees the same value.
		/// </summary>
		public static bool bHotHotFeatureActive = false;

		protected SlotMachineDenominations[] denomValues = new SlotMachineDenominations[]
		{
			SlotMachineDenominations.PENNY,
			SlotMachineDenominations.TWO_CENTS,
			SlotMachineDenominations.PENNY,
			SlotMachineDenominations.NICKEL,
			SlotMachineDenominations.DIME,
			SlotMachineDenominations.PENNY,
			SlotMachineDenominations.PENNY,
			SlotMachineDenominations.QUARTER,
			SlotMachineDenominations.PENNY,
			SlotMachineDenominations.DOLLAR,
			SlotMachineDenominations.PENNY,
			SlotMachineDenominations.FIVE_DOLLARS,
			SlotMachineDenominations.TEN_DOLLARS,
			SlotMachineDenominations.TWENTY_FIVE_DOLLARS,
			SlotMachineDenominations.FIFTY_DOLLARS,
			SlotMachineDenominations.ONE_HUNDRED_DOLLARS,
			SlotMachineDenominations.PENNY
		};
		/// <summary>
		/// Raw textures loaded from the bundle by InitAssetBundles, one field per bundle entry.
		/// </summary>
		protected Texture2D texture_FlameyAnimWave0;
		protected Texture2D texture_FlameyAnimWave1;
		protected Texture2D texture_FlameyAnimYuhu0;
		protected Texture2D texture_FlameyAnimYuhu1;
		protected Texture2D texture_FlameyAnimPoof0;
		protected Texture2D texture_FlameyAnimPoof1;
		protected Texture2D texture_FlameyAnimJump0;
		protected Texture2D texture_FlameyAnimJump1;
		protected Texture2D texture_FlameyAnimWoop0;
		protected Texture2D texture_FlameyAnimWoop1;
		protected Texture2D texture_FlameyAnimBlast;
		protected Texture2D texture_FlameyAnimBow0;
		protected Texture2D texture_FlameyAnimBow1;
		protected Texture2D texture_FlameyAnimShowWin0;
		protected Texture2D texture_FlameyAnimShowWin1;
		protected Texture2D texture_FlameyAnimThumbsUp;
		protected Texture2D texture_FlameyAnimPoint0;
		protected Texture2D texture_FlameyAnimPoint1;
		protected Texture2D texture_FlameyAnimIdleBlink;
		protected Texture2D texture_FlameyAnimIdleMove;
		protected Texture2D texture_HotHotAssets;
		protected Texture2D texture_FlameFrameAnimation;
		protected Texture2D texture_FreeSpinRetrigger;
		protected Texture2D texture_8xPay;
		/// <summary>
		/// Each Texture2D loaded from the bundle that rendering needs is paired with a
		/// PhantomTexture built from it in InitPhantomTextures, and the drawable is what the render
		/// methods use.
		/// </summary>
		protected Texture2D slotCaseTexture;
		protected PhantomTexture slotCaseDrawable;
		protected Texture2D reelCoverTexture;
		protected PhantomTexture reelCoverDrawable;
		protected Texture2D torvovanAtlasTexture;
		protected PhantomTexture torvovanAtlas;
		protected Texture2D hotHotAtlasTexture;
		protected PhantomTexture hotHotAtlas;
		/// <summary>
		/// Starting value that TriggerFreeSpins copies into m_i64FreeSpinWinAmount.
		/// SetFreeSpinWinOffset in this class only clears the flag, so the offset is whatever
		/// iFreeSpinWinOffset already holds (zero unless something set it), unless a subclass
		/// overrides the hook.
		/// </summary>
		protected bool bHasFreeSpinWinOffset;
		protected long iFreeSpinWinOffset;
		protected Texture2D torvovanMessageCenterFontTexture;
		protected Texture2D torvovanMessageStrokeFontTexture;
		protected PhantomFont torvovanMessageStrokeFont;
		protected PhantomFont torvovanMessageCenterFont;
		/// <summary>
		/// Both sprites show the same message text. The stroke sprite is drawn first and the center
		/// sprite over it, and only the center sprite takes the colour passed to SetMessageText.
		/// </summary>
		protected PhantomSprite torvovanMessageCenterText;
		protected PhantomSprite torvovanMessageStrokeText;
		protected Texture2D hotHotButtonsTexture;
		protected PhantomTexture hotHotButtonAtlas;
		protected PhantomTexture hotHotOverlayButton;
		protected PhantomTexture hotHotMouseOverButton;
		protected Texture2D helpPageBackgroundTexture;
		protected PhantomTexture helpPageBackground;
		protected Texture2D torvovanPaylineTexture;
		protected PhantomTexture torvovanPayline;
		protected PhantomTexture torvovanInnerPaybox;
		protected PhantomTexture torvovanOuterPaybox;
		/// <summary>
		/// The big win banner and its highlight are cut from two bands of bigWinTexture.
		/// PlayPayingOutSound schedules their fades, and RenderGameOverlay updates and draws them
		/// every frame.
		/// </summary>
		protected Texture2D bigWinTexture;
		protected PhantomTexture m_pBigWinTexture;
		protected PhantomTexture m_pBigWinHighlightTexture;
		protected PhantomSprite m_pBigWinSprite;
		protected PhantomSprite m_pBigWinHighlightSprite;
		protected Texture2D fontLEDTexture;
		protected Texture2D fontHHSJBigTexture;
		protected GameObject PlayButtonParticleGameObject;
		/// <summary>
		/// Particle effect centred on the play button rect. DoPlayRepeatBet and DoMaxBet start it,
		/// and KillAllParticleSystems stops it.
		/// </summary>
		protected PhantomParticleSystem playButtonParticleSystem;
		protected PhantomSprite playButtonParticleSprite;
		/// <summary>
		/// True while the denomination picker replaces the paycharts. While it is set, Draw calls
		/// RenderDenomOverlay and HandleInput tests the mouse against rDenomSelectRect.
		/// </summary>
		protected bool bShowingChangeDenom;
		protected PhantomTexture m_pSelectDenomTexture;
		/// <summary>
		/// Badge textures indexed by slot. InitPhantomTextures fills indices 0, 1, 3, 4 and 5,
		/// which are exactly the ones RenderSlotCaseButtons draws.
		/// </summary>
		protected PhantomTexture[] m_pDenomTexture = new PhantomTexture[17];
		/// <summary>
		/// Four-entry arrays with one slot per picker choice, in the order HandleInput maps them:
		/// PENNY, TWO_CENTS, NICKEL, DIME.
		/// </summary>
		protected PhantomTexture[] m_pDenomButtonTexture = new PhantomTexture[4];
		protected PhantomTexture[] m_pDenomMOTexture = new PhantomTexture[4];
		protected PhantomSprite[] m_pDenomMOSprite = new PhantomSprite[4];
		/// <summary>
		/// Hit areas for the four picker choices, set in InitAllOtherAssets and tested against the
		/// mouse position in HandleInput.
		/// </summary>
		protected PhantomRect[] rDenomSelectRect = new PhantomRect[4];
		protected PhantomButton collectButton;
		protected PhantomButton linesPlayedMinusButton;
		protected PhantomButton linesPlayedPlusButton;
		protected PhantomButton creditsPerLineMinusButton;
		protected PhantomButton creditsPerLinePlusButton;
		/// <summary>
		/// These three buttons are all bound to Space and to HandlePlayRepeatBetButtonEvent.
		/// SetCaseButtonsEnabled shows only one of them, chosen by m_iMaxRepeatPlayState.
		/// </summary>
		protected PhantomButton torvovanMaxBetButton;
		protected PhantomButton torvovanRepeatBetButton;
		protected PhantomButton torvovanPlayButton;
		protected PhantomButton changeDenomButton;
		protected PhantomButton menuButton;
		protected PhantomButton closeMenuButton;
		protected PhantomButton nextPageButton;
		protected PhantomButton previousPageButton;
		protected PhantomButton hotHotButton;
		protected PhantomFont torvovanLinesPlayedFont;
		protected PhantomSprite torvovanLinesPlayedText;
		protected PhantomFont torvovanCreditsPerLineFont;
		protected PhantomSprite torvovanCreditsPerLineText;
		protected PhantomFont torvovanHHSJMessageFont;
		/// <summary>
		/// Highlight box drawn over one symbol of the current winning line at a time.
		/// paylineSymbolIndex picks the symbol, paylineSymbolTimer stamps when it last moved, and
		/// paylineSymbolCycleRate is the step in milliseconds (400 after InitPostAssetVariables).
		/// </summary>
		protected PhantomTexture paylineHighlightPhantomTexture;
		protected int paylineSymbolIndex;
		protected float paylineSymbolTimer;
		protected float paylineSymbolCycleRate;
		protected PhantomFont torvovanDashboardCreditsFont;
		protected PhantomFont torvovanDoublePayCreditsFont;
		protected PhantomSprite m_pCreditsTextSprite;
		protected PhantomSprite m_pBetTextSprite;
		protected PhantomSprite m_pWinTextSprite;
		protected PhantomSprite m_pLineBetTextSprite;
		protected PhantomSprite m_pLinesTextSprite;
		/// <summary>
		/// Five variants of each sound. DoBetOnePayline and DoBetOneLessPayline play
		/// m_pSampleLineSelect in turn through m_iLastLineSelectSFXPlayed, which always stays
		/// between 0 and 4.
		/// </summary>
		protected PhantomSample[] m_pSampleLineBet = new PhantomSample[5];
		protected PhantomSample[] m_pSampleLineSelect = new PhantomSample[5];
		protected int m_iLastLineSelectSFXPlayed;
		// How many small pay sounds and normal pay counter loops the game has.
		protected int m_iNumberOfSmallPaySounds;
		protected int m_iNumberOfNormalPayCounterLoops;
		/// <summary>
		/// creditCounterLoop loops while credits count up. StopCreditCounterLoop plays
		/// creditCounterStinger only if the loop was still playing.
		/// </summary>
		protected PhantomSample creditCounterLoop;
		protected PhantomSample creditCounterStinger;
		protected PhantomSample jackpotPayoutSFX;
		protected PhantomSample bigWin1Sample;
		protected PhantomSample reelStopSample;
		protected PhantomSample m_pBetPerLineSound;
		protected PhantomSample m_pSampleFSMusicIntro;
		protected PhantomSample m_pSampleFSMusicLoop;
		protected PhantomSample m_pSampleFSMusicOutro;
		/// <summary>
		/// Three samples, each loaded on its own resume of InitAssetBundles.
		/// </summary>
		protected PhantomSample[] sampleNorvaTix = new PhantomSample[3];
		protected PhantomSample m_pSampleRespinMusic;
		protected PhantomSample m_pSampleRespinEnd;
		protected PhantomSample m_pSampleBonusTrans;
		protected PhantomSample m_pSampleBonusTally;
		protected PhantomSample HHSJ_FREESPIN_MUSICSample;
		protected PhantomSample sampleHotHotButtonSFX;
		protected PhantomSample m_pFlameyGlovesSFX;
		protected PhantomSample m_pFlameyHHSJoffSFX;
		protected PhantomSample mouseOverPhantomSample;
		/// <summary>
		/// Chooses the visible spin button in SetCaseButtonsEnabled: 0 and 1 show the play button,
		/// and 2 shows the repeat-bet button. Payline changes set it to 1, while DoPlayRepeatBet
		/// and DoMaxBet set it to 2.
		/// </summary>
		protected int m_iMaxRepeatPlayState = 1;
		/// <summary>
		/// Per-reel sway parameters. They are sized to m_iNumberOfReels in InitPostAssetVariables
		/// and used in RenderSymbolsLayer to shift symbols sideways as the reel moves.
		/// </summary>
		protected float[] reelWiggleRates;
		protected float[] reelWiggleAmplitudes;
		protected float[] reelWiggleOffsets;
		/// <summary>
		/// When false, StartStoryboardMusic still stops the current storyboard music but starts
		/// none in its place.
		/// </summary>
		public bool storyboardOn = true;

		/// <summary>
		/// Kept after loading so that FlushAllTextures can call Flush on it.
		/// </summary>
		private PhantomAssetBundle bundle;

		protected TORVOVANMechanicalFiveReelSlotGame()
			: base()
		{
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// The feature bet starts at 10 before assets load. HandleHotHotButton later switches
			// it between 0 and 10 together with bHotHotFeatureActive.
			m_iFeatureBet = 10L;
			// Starts with the denomination picker closed and the line-select sound sequence at its
			// first sample.
			bShowingChangeDenom = false;
			m_iLastLineSelectSFXPlayed = 0;
		}

		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			// Queued after whatever the base class added, so this class's bundle loads in queue
			// order after the base loaders.
			InitCoroutineQueue.Add(InitAssetBundles());
		}

		/// <summary>
		/// Loads every texture, sound and particle file this class needs from its own bundle. It
		/// first waits until the bundle reports ReadyForLoad, then loads one asset per resume and
		/// yields in between, so the work is spread over many steps of the enumerator. The last
		/// steps unload the bundle and call InitCoroutineQueue.EndInitCoroutine. The Init*
		/// overrides further down read the fields set here.
		/// </summary>
		private IEnumerator InitAssetBundles()
		{
			bundle = new PhantomAssetBundle();
			bundle.Init("TORVOVANMechanicalFiveReelSlotGame.unity3d", TORVOVANMechanicalFiveReelSlotGameBundleVersion);

			// Polls on each resume until the bundle can be read. There is no timeout, so a bundle
			// that never becomes ready keeps this loader waiting.
			while (!bundle.ReadyForLoad())
				yield return null;

			reelPlateTexture = bundle.Load<Texture2D>("HotHotReelPlate", string.Empty);

			yield return null;

			// Both reel plate fields are loaded from the same bundle entry.
			freeSpinReelPlateTexture = bundle.Load<Texture2D>("HotHotReelPlate", string.Empty);

			yield return null;

			// The case texture is only loaded when CONFIG_drawCaseTexture is set.
			// InitPhantomTextures and RenderReelPlateLayer check the same flag before using it.
			if (SlotGame.CONFIG_drawCaseTexture)
				slotCaseTexture = bundle.Load<Texture2D>("HotHotCase", string.Empty);

			yield return null;

			reelCoverTexture = bundle.Load<Texture2D>("ReelCover", string.Empty);

			yield return null;

			torvovanAtlasTexture = bundle.Load<Texture2D>("TORVOVANBaseAtlas", string.Empty);

			yield return null;

			hotHotAtlasTexture = bundle.Load<Texture2D>("HotHotAssets", string.Empty);

			yield return null;

			torvovanMessageCenterFontTexture = bundle.Load<Texture2D>("Message_Font_White", string.Empty);

			yield return null;

			torvovanMessageStrokeFontTexture = bundle.Load<Texture2D>("Message_Font_Stroke", string.Empty);

			yield return null;

			hotHotButtonsTexture = bundle.Load<Texture2D>("HotHotCaseButtonsHH_Atlas", string.Empty);

			yield return null;

			torvovanPaylineTexture = bundle.Load<Texture2D>("PaylineColors", string.Empty);

			yield return null;

			bigWinTexture = bundle.Load<Texture2D>("BigWin", string.Empty);

			yield return null;

			fontLEDTexture = bundle.Load<Texture2D>("winMeterBigLED", string.Empty);

			yield return null;

			fontHHSJBigTexture = bundle.Load<Texture2D>("SpinsRemainingAndAwardFont57x73", string.Empty);

			yield return null;

			// Animation frames come in pairs where there are two: the 0 field holds the .000 entry
			// and the 1 field holds the .001 entry.
			texture_FlameyAnimWave0 = bundle.Load<Texture2D>("01Wave.000", string.Empty);

			yield return null;

			texture_FlameyAnimWave1 = bundle.Load<Texture2D>("01Wave.001", string.Empty);

			yield return null;

			texture_FlameyAnimYuhu0 = bundle.Load<Texture2D>("02Yuhu.000", string.Empty);

			yield return null;

			texture_FlameyAnimYuhu1 = bundle.Load<Texture2D>("02Yuhu.001", string.Empty);

			yield return null;

			texture_FlameyAnimPoof0 = bundle.Load<Texture2D>("03Poof.000", string.Empty);

			yield return null;

			texture_FlameyAnimPoof1 = bundle.Load<Texture2D>("03Poof.001", string.Empty);

			yield return null;

			texture_FlameyAnimJump0 = bundle.Load<Texture2D>("04Jump.000", string.Empty);

			yield return null;

			texture_FlameyAnimJump1 = bundle.Load<Texture2D>("04Jump.001", string.Empty);

			yield return null;

			texture_FlameyAnimWoop0 = bundle.Load<Texture2D>("05Swoops.000", string.Empty);

			yield return null;

			texture_FlameyAnimWoop1 = bundle.Load<Texture2D>("05Swoops.001", string.Empty);

			yield return null;

			texture_FlameyAnimBlast = bundle.Load<Texture2D>("06FingBlast.000", string.Empty);

			yield return null;

			texture_FlameyAnimBow0 = bundle.Load<Texture2D>("07Bow.000", string.Empty);

			yield return null;

			texture_FlameyAnimBow1 = bundle.Load<Texture2D>("07Bow.001", string.Empty);

			yield return null;

			texture_FlameyAnimShowWin0 = bundle.Load<Texture2D>("08ShowWin.000", string.Empty);

			yield return null;

			texture_FlameyAnimShowWin1 = bundle.Load<Texture2D>("08ShowWin.001", string.Empty);

			yield return null;

			texture_FlameyAnimThumbsUp = bundle.Load<Texture2D>("09ThumsUp.000", string.Empty);

			yield return null;

			texture_FlameyAnimPoint0 = bundle.Load<Texture2D>("10Point.000", string.Empty);

			yield return null;

			texture_FlameyAnimPoint1 = bundle.Load<Texture2D>("10Point.001", string.Empty);

			yield return null;

			texture_FlameyAnimIdleBlink = bundle.Load<Texture2D>("15IdleBlink.000", string.Empty);

			yield return null;

			texture_FlameyAnimIdleMove = bundle.Load<Texture2D>("16IdleMove.000", string.Empty);

			yield return null;

			texture_HotHotAssets = bundle.Load<Texture2D>("HotHotAssets", string.Empty);

			yield return null;

			texture_FlameFrameAnimation = bundle.Load<Texture2D>("FlameFrameTilemap", string.Empty);

			yield return null;

			texture_FreeSpinRetrigger = bundle.Load<Texture2D>("8MoreSpins", string.Empty);

			yield return null;

			// Each sound gets a new PhantomSample and is loaded on its own resume, the same way as
			// the textures.
			creditCounterLoop = new PhantomSample();
			creditCounterLoop.LoadSound(bundle, "NEWBangUpLoop");

			yield return null;

			jackpotPayoutSFX = new PhantomSample();
			jackpotPayoutSFX.LoadSound(bundle, "bigwin2");

			yield return null;

			bigWin1Sample = new PhantomSample();
			bigWin1Sample.LoadSound(bundle, "bigwin1");

			yield return null;

			reelStopSample = new PhantomSample();
			reelStopSample.LoadSound(bundle, "REEL_STOP_01");

			yield return null;

			// Loads five select samples and five bet samples alternately. The names carry suffixes
			// 1 to 5, so array index a holds suffix a + 1.
			for (int a = 0; a < 5; a++)
			{
				m_pSampleLineSelect[a] = new PhantomSample();
				m_pSampleLineSelect[a].LoadSound(bundle, "MechBtnLineSelect" + (a + 1));

				yield return null;

				m_pSampleLineBet[a] = new PhantomSample();
				m_pSampleLineBet[a].LoadSound(bundle, "linemech" + (a + 1));

				yield return null;
			}

			creditCounterStinger = new PhantomSample();
			creditCounterStinger.LoadSound(bundle, "BangUp_Loop");

			yield return null;

			playButtonParticleSystem = new PhantomParticleSystem();
			playButtonParticleSystem.LoadFromEFXFile(bundle, "PlayButton");

			yield return null;

			m_pSampleFSMusicIntro = new PhantomSample();
			m_pSampleFSMusicIntro.LoadSound(bundle, "hhsj_music_intro", 1);

			yield return null;

			m_pSampleFSMusicLoop = new PhantomSample();
			m_pSampleFSMusicLoop.LoadSound(bundle, "hhp_music_loop", 1);

			yield return null;

			m_pSampleFSMusicOutro = new PhantomSample();
			m_pSampleFSMusicOutro.LoadSound(bundle, "hhp_music_outro", 1);

			yield return null;

			m_pSampleRespinMusic = new PhantomSample();
			m_pSampleRespinMusic.LoadSound(bundle, "HHSR_RESPIN_17_sec_NEW", 1);

			yield return null;

			m_pSampleRespinEnd = new PhantomSample();
			m_pSampleRespinEnd.LoadSound(bundle, "HHSR_RESPIN_END", 1);

			yield return null;

			m_pSampleBonusTrans = new PhantomSample();
			m_pSampleBonusTrans.LoadSound(bundle, "HHSJ_BASE_TO_BONUS_TRANSITION");

			yield return null;

			m_pSampleBonusTally = new PhantomSample();
			m_pSampleBonusTally.LoadSound(bundle, "HHSJ_BONUS_TALLY");

			yield return null;

			HHSJ_FREESPIN_MUSICSample = new PhantomSample();
			HHSJ_FREESPIN_MUSICSample.LoadSound(bundle, "HHSJ_FREESPIN_MUSIC");

			yield return null;

			sampleHotHotButtonSFX = new PhantomSample();
			sampleHotHotButtonSFX.LoadSound(bundle, "flamey_gloves");

			yield return null;

			m_pFlameyGlovesSFX = new PhantomSample();
			m_pFlameyGlovesSFX.LoadSound(bundle, "flamey_gloves");

			yield return null;

			m_pFlameyHHSJoffSFX = new PhantomSample();
			m_pFlameyHHSJoffSFX.LoadSound(bundle, "hhsj_off");

			yield return null;

			// All three samples are constructed before any of them is loaded.
			for (int a = 0; a < 3; a++)
				sampleNorvaTix[a] = new PhantomSample();

			sampleNorvaTix[0].LoadSound(bundle, "NorvaTix1");
			
			yield return null;

			sampleNorvaTix[1].LoadSound(bundle, "NorvaTix2");

			yield return null;

			sampleNorvaTix[2].LoadSound(bundle, "NorvaTix3");

			yield return null;

			mouseOverPhantomSample = new PhantomSample();
			mouseOverPhantomSample.LoadSound(bundle, "MouseOver");

			yield return null;

			// Unload comes after the last load. EndInitCoroutine then tells the queue that this
			// loader has finished, which the later init steps depend on.
			bundle.Unload();

			InitCoroutineQueue.EndInitCoroutine();
		}

		/// <summary>
		/// Wraps the loaded textures in PhantomTexture drawables, many of them as sub-rectangles of
		/// an atlas. This must run after InitAssetBundles has filled the Texture2D fields.
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			// Uses the same guard as loading. When the flag is off, slotCaseDrawable stays null
			// and RenderReelPlateLayer never touches it.
			if (SlotGame.CONFIG_drawCaseTexture)
				slotCaseDrawable = new PhantomTexture(slotCaseTexture, 1f, 1f);

			reelCoverDrawable = new PhantomTexture(reelCoverTexture, 0.11484375f, 0.35555556f);
			torvovanPayline = new PhantomTexture(torvovanPaylineTexture);
			torvovanInnerPaybox = new PhantomTexture(hotHotAtlasTexture, 0f, 0f, new PhantomRect(0.70703125f, 0.39941406f, 0.14355469f, 0.08203125f));
			torvovanOuterPaybox = new PhantomTexture(hotHotAtlasTexture, 0f, 0f, new PhantomRect(0.70703125f, 0.39941406f, 0.14355469f, 0.08203125f));
			paylineHighlightPhantomTexture = new PhantomTexture(hotHotAtlasTexture, 0.11484375f, 0.11666667f, new PhantomRect(0.70703125f, 0.39941406f, 0.14355469f, 0.08203125f));
			hotHotButtonAtlas = new PhantomTexture(hotHotButtonsTexture, 1f, 1f);
			hotHotOverlayButton = new PhantomTexture(hotHotButtonsTexture, 0.14140625f, 0.11388889f, new PhantomRect(0.36132812f, 0.6269531f, 0.17675781f, 0.16015625f));
			hotHotMouseOverButton = new PhantomTexture(hotHotButtonsTexture, 0.14140625f, 0.11388889f, new PhantomRect(0.36132812f, 0.79296875f, 0.17675781f, 0.16015625f));
			torvovanAtlas = new PhantomTexture(torvovanAtlasTexture, 1f, 1f);
			hotHotAtlas = new PhantomTexture(hotHotAtlasTexture, 1f, 1f);
			helpPageBackground = new PhantomTexture(helpPageBackgroundTexture, 0.7375f, 0.8194444f);
			// Badge textures for five denominations. The index-to-denomination mapping is the
			// switch in RenderSlotCaseButtons: PENNY 0, TWO_CENTS 1, NICKEL 3, DIME 4, QUARTER 5.
			m_pDenomTexture[0] = new PhantomTexture(hotHotAtlasTexture, 0.0984375f, 0.12777779f, new PhantomRect(0f, 0f, 0.123046875f, 0.08984375f));
			m_pDenomTexture[1] = new PhantomTexture(hotHotAtlasTexture, 0.0984375f, 0.12777779f, new PhantomRect(0.123046875f, 0f, 0.123046875f, 0.08984375f));
			m_pDenomTexture[3] = new PhantomTexture(hotHotAtlasTexture, 0.0984375f, 0.12777779f, new PhantomRect(0.36914062f, 0f, 0.123046875f, 0.08984375f));
			m_pDenomTexture[4] = new PhantomTexture(hotHotAtlasTexture, 0.0984375f, 0.12777779f, new PhantomRect(0.4921875f, 0f, 0.123046875f, 0.08984375f));
			m_pDenomTexture[5] = new PhantomTexture(hotHotAtlasTexture, 0.0984375f, 0.12777779f, new PhantomRect(0.859375f, 0f, 0.123046875f, 0.08984375f));
			// Picker buttons for the four choices. RenderDenomOverlay draws them at the same x
			// positions as the m_pDenomMOSprite highlights.
			m_pDenomButtonTexture[0] = new PhantomTexture(hotHotAtlasTexture, 0.0859375f, 0.097222224f, new PhantomRect(0.7451172f, 0.6503906f, 0.107421875f, 0.068359375f));
			m_pDenomButtonTexture[1] = new PhantomTexture(hotHotAtlasTexture, 0.0859375f, 0.097222224f, new PhantomRect(0.85253906f, 0.6503906f, 0.107421875f, 0.068359375f));
			m_pDenomButtonTexture[2] = new PhantomTexture(hotHotAtlasTexture, 0.0859375f, 0.097222224f, new PhantomRect(0.7451172f, 0.71777344f, 0.107421875f, 0.068359375f));
			m_pDenomButtonTexture[3] = new PhantomTexture(hotHotAtlasTexture, 0.0859375f, 0.097222224f, new PhantomRect(0.85253906f, 0.71777344f, 0.107421875f, 0.068359375f));
			m_pSelectDenomTexture = new PhantomTexture(hotHotAtlasTexture, 0.33125f, 0.03888889f, new PhantomRect(0.36816406f, 0.6171875f, 0.4140625f, 0.02734375f));

			// Each picker slot gets its own texture object, built from the same atlas region, so
			// each highlight sprite holds a separate drawable.
			for (int a = 0; a < 4; a++)
				m_pDenomMOTexture[a] = new PhantomTexture(hotHotAtlasTexture, 0.08515625f, 0.09583333f, new PhantomRect(0.6425781f, 0.5488281f, 0.10644531f, 0.06738281f));

			// The banner and the highlight are taken from two stacked bands of bigWinTexture and
			// drawn at the same size.
			m_pBigWinTexture = new PhantomTexture(bigWinTexture, 0.4f, 0.17777778f, new PhantomRect(0f, 0f, 1f, 0.25f));
			m_pBigWinHighlightTexture = new PhantomTexture(bigWinTexture, 0.4f, 0.17777778f, new PhantomRect(0f, 0.25f, 1f, 0.25f));
		}

		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
		}

		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
		}

		/// <summary>
		/// Builds five bitmap fonts by mapping each character to a rectangle of its texture. The
		/// numeric fonts hold only digits plus at most '$', '.' and ','. Text given to sprites that
		/// use these fonts should stay within the characters added here.
		/// </summary>
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
			torvovanCreditsPerLineFont = new PhantomFont(torvovanAtlasTexture, 1024f, 1024f);
			torvovanCreditsPerLineFont.AddCharacter('0', new PhantomRect(0.0009765625f, 0.27441406f, 0.022460938f, 0.016601562f));
			torvovanCreditsPerLineFont.AddCharacter('1', new PhantomRect(0.025390625f, 0.27441406f, 0.0146484375f, 0.016601562f));
			torvovanCreditsPerLineFont.AddCharacter('2', new PhantomRect(0.049804688f, 0.27441406f, 0.022460938f, 0.016601562f));
			torvovanCreditsPerLineFont.AddCharacter('3', new PhantomRect(0.07421875f, 0.27441406f, 0.021484375f, 0.016601562f));
			torvovanCreditsPerLineFont.AddCharacter('4', new PhantomRect(0.09863281f, 0.27441406f, 0.022460938f, 0.016601562f));
			torvovanCreditsPerLineFont.AddCharacter('5', new PhantomRect(0.123046875f, 0.27441406f, 0.021484375f, 0.016601562f));
			torvovanCreditsPerLineFont.AddCharacter('6', new PhantomRect(0.14746094f, 0.27441406f, 0.0234375f, 0.016601562f));
			torvovanCreditsPerLineFont.AddCharacter('7', new PhantomRect(0.171875f, 0.27441406f, 0.020507812f, 0.016601562f));
			torvovanCreditsPerLineFont.AddCharacter('8', new PhantomRect(0.19628906f, 0.27441406f, 0.022460938f, 0.016601562f));
			torvovanCreditsPerLineFont.AddCharacter('9', new PhantomRect(0.22070312f, 0.27441406f, 0.022460938f, 0.016601562f));
			// Digits only. Every dashboard meter sprite created in InitPhantomSprites uses this
			// font.
			torvovanDashboardCreditsFont = new PhantomFont(fontLEDTexture, 512f, 128f);
			torvovanDashboardCreditsFont.AddCharacter('0', new PhantomRect(0.001953125f, 0f, 0.056640625f, 0.5234f));
			torvovanDashboardCreditsFont.AddCharacter('1', new PhantomRect(0.060546875f, 0f, 0.056640625f, 0.5234f));
			torvovanDashboardCreditsFont.AddCharacter('2', new PhantomRect(0.119140625f, 0f, 0.056640625f, 0.5234f));
			torvovanDashboardCreditsFont.AddCharacter('3', new PhantomRect(0.17773438f, 0f, 0.056640625f, 0.5234f));
			torvovanDashboardCreditsFont.AddCharacter('4', new PhantomRect(0.23632812f, 0f, 0.056640625f, 0.5234f));
			torvovanDashboardCreditsFont.AddCharacter('5', new PhantomRect(0.29492188f, 0f, 0.056640625f, 0.5234f));
			torvovanDashboardCreditsFont.AddCharacter('6', new PhantomRect(0.35351562f, 0f, 0.056640625f, 0.5234f));
			torvovanDashboardCreditsFont.AddCharacter('7', new PhantomRect(0.41210938f, 0f, 0.056640625f, 0.5234f));
			torvovanDashboardCreditsFont.AddCharacter('8', new PhantomRect(0.47070312f, 0f, 0.056640625f, 0.5234f));
			torvovanDashboardCreditsFont.AddCharacter('9', new PhantomRect(0.5292969f, 0f, 0.056640625f, 0.5234f));
			// Digits plus ',' on the shared atlas.
			torvovanDoublePayCreditsFont = new PhantomFont(torvovanAtlasTexture, 1024f, 1024f);
			torvovanDoublePayCreditsFont.AddCharacter('0', new PhantomRect(0.3154297f, 0.34960938f, 0.015625f, 0.024414062f));
			torvovanDoublePayCreditsFont.AddCharacter('1', new PhantomRect(0.33203125f, 0.34960938f, 0.015625f, 0.024414062f));
			torvovanDoublePayCreditsFont.AddCharacter('2', new PhantomRect(0.3486328f, 0.34960938f, 0.015625f, 0.024414062f));
			torvovanDoublePayCreditsFont.AddCharacter('3', new PhantomRect(0.36523438f, 0.34960938f, 0.015625f, 0.024414062f));
			torvovanDoublePayCreditsFont.AddCharacter('4', new PhantomRect(0.38183594f, 0.34960938f, 0.015625f, 0.024414062f));
			torvovanDoublePayCreditsFont.AddCharacter('5', new PhantomRect(0.3984375f, 0.34960938f, 0.015625f, 0.024414062f));
			torvovanDoublePayCreditsFont.AddCharacter('6', new PhantomRect(0.41503906f, 0.34960938f, 0.015625f, 0.024414062f));
			torvovanDoublePayCreditsFont.AddCharacter('7', new PhantomRect(0.43164062f, 0.34960938f, 0.015625f, 0.024414062f));
			torvovanDoublePayCreditsFont.AddCharacter('8', new PhantomRect(0.4482422f, 0.34960938f, 0.015625f, 0.024414062f));
			torvovanDoublePayCreditsFont.AddCharacter('9', new PhantomRect(0.46484375f, 0.34960938f, 0.015625f, 0.024414062f));
			torvovanDoublePayCreditsFont.AddCharacter(',', new PhantomRect(0.4814453f, 0.34960938f, 0.015625f, 0.024414062f));
			// Digits plus '$', '.' and ',' on a texture with a single row of glyphs.
			torvovanHHSJMessageFont = new PhantomFont(fontHHSJBigTexture, 798f, 73f);
			torvovanHHSJMessageFont.AddCharacter('0', new PhantomRect(0f, 0f, 0.07017544f, 1f));
			torvovanHHSJMessageFont.AddCharacter('1', new PhantomRect(0.071428575f, 0f, 0.04761905f, 1f));
			torvovanHHSJMessageFont.AddCharacter('2', new PhantomRect(0.14285715f, 0f, 0.0689223f, 1f));
			torvovanHHSJMessageFont.AddCharacter('3', new PhantomRect(0.21428572f, 0f, 0.06641604f, 1f));
			torvovanHHSJMessageFont.AddCharacter('4', new PhantomRect(0.2857143f, 0f, 0.0689223f, 1f));
			torvovanHHSJMessageFont.AddCharacter('5', new PhantomRect(0.35714287f, 0f, 0.06390978f, 1f));
			torvovanHHSJMessageFont.AddCharacter('6', new PhantomRect(0.42857143f, 0f, 0.06641604f, 1f));
			torvovanHHSJMessageFont.AddCharacter('7', new PhantomRect(0.5f, 0f, 0.07017544f, 1f));
			torvovanHHSJMessageFont.AddCharacter('8', new PhantomRect(0.5714286f, 0f, 0.065162905f, 1f));
			torvovanHHSJMessageFont.AddCharacter('9', new PhantomRect(0.64285713f, 0f, 0.067669176f, 1f));
			torvovanHHSJMessageFont.AddCharacter('$', new PhantomRect(0.71428573f, 0f, 0.06265664f, 1f));
			torvovanHHSJMessageFont.AddCharacter('.', new PhantomRect(0.78571427f, 0f, 0.03634085f, 1f));
			torvovanHHSJMessageFont.AddCharacter(',', new PhantomRect(0.85714287f, 0f, 0.046365913f, 1f));
			torvovanLinesPlayedFont = new PhantomFont(torvovanAtlasTexture, 1024f, 1024f);
			torvovanLinesPlayedFont.AddCharacter('0', new PhantomRect(0.0009765625f, 0.2529297f, 0.0234375f, 0.01953125f));
			torvovanLinesPlayedFont.AddCharacter('1', new PhantomRect(0.026367188f, 0.2529297f, 0.015625f, 0.01953125f));
			torvovanLinesPlayedFont.AddCharacter('2', new PhantomRect(0.051757812f, 0.2529297f, 0.024414062f, 0.01953125f));
			torvovanLinesPlayedFont.AddCharacter('3', new PhantomRect(0.07714844f, 0.2529297f, 0.022460938f, 0.01953125f));
			torvovanLinesPlayedFont.AddCharacter('4', new PhantomRect(0.10253906f, 0.2529297f, 0.0234375f, 0.01953125f));
			torvovanLinesPlayedFont.AddCharacter('5', new PhantomRect(0.12792969f, 0.2529297f, 0.0234375f, 0.01953125f));
			torvovanLinesPlayedFont.AddCharacter('6', new PhantomRect(0.15332031f, 0.2529297f, 0.0234375f, 0.01953125f));
			torvovanLinesPlayedFont.AddCharacter('7', new PhantomRect(0.17871094f, 0.2529297f, 0.022460938f, 0.01953125f));
			torvovanLinesPlayedFont.AddCharacter('8', new PhantomRect(0.20410156f, 0.2529297f, 0.022460938f, 0.01953125f));
			torvovanLinesPlayedFont.AddCharacter('9', new PhantomRect(0.22949219f, 0.2529297f, 0.0234375f, 0.01953125f));
			// The center and stroke message fonts get the same pixel dimensions, overlap setting
			// and glyph rectangles for nearly every character. This lets the two sprites in
			// RenderDashboardInformationText line up as one layered string.
			torvovanMessageCenterFont = new PhantomFont(torvovanMessageCenterFontTexture, 1024f, 96f);
			torvovanMessageCenterFont.SetPixelPerScreenDimensions(1280f, 720f);
			torvovanMessageCenterFont.SetOverlap(12, 0);
			torvovanMessageCenterFont.AddCharacter('!', new PhantomRect(0f, 0f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('"', new PhantomRect(0.0264f, 0f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('#', new PhantomRect(0.0518f, 0f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('$', new PhantomRect(0.0752f, 0f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('%', new PhantomRect(0.1016f, 0f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('&', new PhantomRect(0.1299f, 0f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('\'', new PhantomRect(0.1572f, 0f, 0.0166f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('(', new PhantomRect(0.1738f, 0f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter(')', new PhantomRect(0.1973f, 0f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('*', new PhantomRect(0.2207f, 0f, 0.0205f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('+', new PhantomRect(0.2412f, 0f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter(',', new PhantomRect(0.2646f, 0f, 0.0205f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('-', new PhantomRect(0.2852f, 0f, 0.0195f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('.', new PhantomRect(0.3047f, 0f, 0.0186f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('/', new PhantomRect(0.3232f, 0f, 0.0205f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('0', new PhantomRect(0.3438f, 0f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('1', new PhantomRect(0.3691f, 0f, 0.0225f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('2', new PhantomRect(0.3916f, 0f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('3', new PhantomRect(0.418f, 0f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('4', new PhantomRect(0.4443f, 0f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('5', new PhantomRect(0.4717f, 0f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('6', new PhantomRect(0.499f, 0f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('7', new PhantomRect(0.5254f, 0f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('8', new PhantomRect(0.5527f, 0f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('9', new PhantomRect(0.5791f, 0f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter(':', new PhantomRect(0.6045f, 0f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter(';', new PhantomRect(0.6279f, 0f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('<', new PhantomRect(0.6514f, 0f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('=', new PhantomRect(0.6768f, 0f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('>', new PhantomRect(0.7021f, 0f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('?', new PhantomRect(0.7285f, 0f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('@', new PhantomRect(0.7539f, 0f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('A', new PhantomRect(0.7822f, 0f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('B', new PhantomRect(0.8105f, 0f, 0.0293f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('C', new PhantomRect(0.8398f, 0f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('D', new PhantomRect(0.8672f, 0f, 0.0293f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('E', new PhantomRect(0.8965f, 0f, 0.0293f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('F', new PhantomRect(0.9258f, 0f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('G', new PhantomRect(0.9541f, 0f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('H', new PhantomRect(0f, 0.33333334f, 0.0303f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('I', new PhantomRect(0.0303f, 0.33333334f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('J', new PhantomRect(0.0537f, 0.33333334f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('K', new PhantomRect(0.0811f, 0.33333334f, 0.0303f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('L', new PhantomRect(0.1113f, 0.33333334f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('M', new PhantomRect(0.1367f, 0.33333334f, 0.0332f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('N', new PhantomRect(0.1699f, 0.33333334f, 0.0313f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('O', new PhantomRect(0.2012f, 0.33333334f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('P', new PhantomRect(0.2295f, 0.33333334f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('Q', new PhantomRect(0.2578f, 0.33333334f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('R', new PhantomRect(0.2861f, 0.33333334f, 0.0303f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('S', new PhantomRect(0.3164f, 0.33333334f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('T', new PhantomRect(0.3438f, 0.33333334f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('U', new PhantomRect(0.3711f, 0.33333334f, 0.0303f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('V', new PhantomRect(0.4014f, 0.33333334f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('W', new PhantomRect(0.4297f, 0.33333334f, 0.0332f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('X', new PhantomRect(0.4629f, 0.33333334f, 0.0332f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('Y', new PhantomRect(0.4961f, 0.33333334f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('Z', new PhantomRect(0.5244f, 0.33333334f, 0.0293f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('[', new PhantomRect(0.5537f, 0.33333334f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('\\', new PhantomRect(0.5801f, 0.33333334f, 0.0166f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter(']', new PhantomRect(0.5967f, 0.33333334f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('^', new PhantomRect(0.623f, 0.33333334f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('+', new PhantomRect(0.6465f, 0.33333334f, 0.0234f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('`', new PhantomRect(0.6699f, 0.33333334f, 0.0166f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('a', new PhantomRect(0.6865f, 0.33333334f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('b', new PhantomRect(0.7119f, 0.33333334f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('c', new PhantomRect(0.7383f, 0.33333334f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('d', new PhantomRect(0.7637f, 0.33333334f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('e', new PhantomRect(0.792f, 0.33333334f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('f', new PhantomRect(0.8174f, 0.33333334f, 0.0244f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('g', new PhantomRect(0.8418f, 0.33333334f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('h', new PhantomRect(0.8691f, 0.33333334f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('i', new PhantomRect(0.8955f, 0.33333334f, 0.0215f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('j', new PhantomRect(0.917f, 0.33333334f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('k', new PhantomRect(0.9424f, 0.33333334f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('l', new PhantomRect(0.9697f, 0.33333334f, 0.0215f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('m', new PhantomRect(0f, 0.6666667f, 0.0322f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('n', new PhantomRect(0.0322f, 0.6666667f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('o', new PhantomRect(0.0586f, 0.6666667f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('p', new PhantomRect(0.084f, 0.6666667f, 0.0273f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('q', new PhantomRect(0.1113f, 0.6666667f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('r', new PhantomRect(0.1377f, 0.6666667f, 0.0244f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('s', new PhantomRect(0.1621f, 0.6666667f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('t', new PhantomRect(0.1875f, 0.6666667f, 0.0215f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('u', new PhantomRect(0.209f, 0.6666667f, 0.0264f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('v', new PhantomRect(0.2354f, 0.6666667f, 0.0244f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('w', new PhantomRect(0.2598f, 0.6666667f, 0.0303f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('x', new PhantomRect(0.29f, 0.6666667f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('y', new PhantomRect(0.3184f, 0.6666667f, 0.0283f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('z', new PhantomRect(0.3467f, 0.6666667f, 0.0254f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('{', new PhantomRect(0.3721f, 0.6666667f, 0.0225f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('|', new PhantomRect(0.3945f, 0.6666667f, 0.0186f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('}', new PhantomRect(0.4131f, 0.6666667f, 0.0225f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter('~', new PhantomRect(0.4355f, 0.6666667f, 0.5635f, 0.28126666f));
			torvovanMessageCenterFont.AddCharacter(' ', new PhantomRect(0.5355f, 0.6666667f, 0.0203f, 0.28126666f));
			torvovanMessageStrokeFont = new PhantomFont(torvovanMessageStrokeFontTexture, 1024f, 96f);
			torvovanMessageStrokeFont.SetPixelPerScreenDimensions(1280f, 720f);
			torvovanMessageStrokeFont.SetOverlap(12, 0);
			torvovanMessageStrokeFont.AddCharacter('!', new PhantomRect(0f, 0f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('"', new PhantomRect(0.0264f, 0f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('#', new PhantomRect(0.0518f, 0f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('$', new PhantomRect(0.0752f, 0f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('%', new PhantomRect(0.1016f, 0f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('&', new PhantomRect(0.1299f, 0f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('\'', new PhantomRect(0.1572f, 0f, 0.0166f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('(', new PhantomRect(0.1738f, 0f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter(')', new PhantomRect(0.1973f, 0f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('*', new PhantomRect(0.2207f, 0f, 0.0205f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('+', new PhantomRect(0.2412f, 0f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter(',', new PhantomRect(0.2646f, 0f, 0.0205f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('-', new PhantomRect(0.2852f, 0f, 0.0195f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('.', new PhantomRect(0.3047f, 0f, 0.0186f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('/', new PhantomRect(0.3232f, 0f, 0.0205f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('0', new PhantomRect(0.3438f, 0f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('1', new PhantomRect(0.3691f, 0f, 0.0225f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('2', new PhantomRect(0.3916f, 0f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('3', new PhantomRect(0.418f, 0f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('4', new PhantomRect(0.4443f, 0f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('5', new PhantomRect(0.4717f, 0f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('6', new PhantomRect(0.499f, 0f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('7', new PhantomRect(0.5254f, 0f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('8', new PhantomRect(0.5527f, 0f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('9', new PhantomRect(0.5791f, 0f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter(':', new PhantomRect(0.6045f, 0f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter(';', new PhantomRect(0.6279f, 0f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('<', new PhantomRect(0.6514f, 0f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('=', new PhantomRect(0.6768f, 0f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('>', new PhantomRect(0.7021f, 0f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('?', new PhantomRect(0.7285f, 0f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('@', new PhantomRect(0.7539f, 0f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('A', new PhantomRect(0.7822f, 0f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('B', new PhantomRect(0.8105f, 0f, 0.0293f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('C', new PhantomRect(0.8398f, 0f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('D', new PhantomRect(0.8672f, 0f, 0.0293f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('E', new PhantomRect(0.8965f, 0f, 0.0293f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('F', new PhantomRect(0.9258f, 0f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('G', new PhantomRect(0.9541f, 0f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('H', new PhantomRect(0f, 0.33333334f, 0.0303f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('I', new PhantomRect(0.0303f, 0.33333334f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('J', new PhantomRect(0.0537f, 0.33333334f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('K', new PhantomRect(0.0811f, 0.33333334f, 0.0303f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('L', new PhantomRect(0.1113f, 0.33333334f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('M', new PhantomRect(0.1367f, 0.33333334f, 0.0332f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('N', new PhantomRect(0.1699f, 0.33333334f, 0.0313f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('O', new PhantomRect(0.2012f, 0.33333334f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('P', new PhantomRect(0.2295f, 0.33333334f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('Q', new PhantomRect(0.2578f, 0.33333334f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('R', new PhantomRect(0.2861f, 0.33333334f, 0.0303f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('S', new PhantomRect(0.3164f, 0.33333334f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('T', new PhantomRect(0.3438f, 0.33333334f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('U', new PhantomRect(0.3711f, 0.33333334f, 0.0303f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('V', new PhantomRect(0.4014f, 0.33333334f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('W', new PhantomRect(0.4297f, 0.33333334f, 0.0332f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('X', new PhantomRect(0.4629f, 0.33333334f, 0.0332f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('Y', new PhantomRect(0.4961f, 0.33333334f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('Z', new PhantomRect(0.5244f, 0.33333334f, 0.0293f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('[', new PhantomRect(0.5537f, 0.33333334f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('\\', new PhantomRect(0.5801f, 0.33333334f, 0.0166f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter(']', new PhantomRect(0.5967f, 0.33333334f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('^', new PhantomRect(0.623f, 0.33333334f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('+', new PhantomRect(0.6465f, 0.33333334f, 0.0234f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('`', new PhantomRect(0.6699f, 0.33333334f, 0.0166f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('a', new PhantomRect(0.6865f, 0.33333334f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('b', new PhantomRect(0.7119f, 0.33333334f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('c', new PhantomRect(0.7383f, 0.33333334f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('d', new PhantomRect(0.7637f, 0.33333334f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('e', new PhantomRect(0.792f, 0.33333334f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('f', new PhantomRect(0.8174f, 0.33333334f, 0.0244f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('g', new PhantomRect(0.8418f, 0.33333334f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('h', new PhantomRect(0.8691f, 0.33333334f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('i', new PhantomRect(0.8955f, 0.33333334f, 0.0215f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('j', new PhantomRect(0.917f, 0.33333334f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('k', new PhantomRect(0.9424f, 0.33333334f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('l', new PhantomRect(0.9697f, 0.33333334f, 0.0215f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('m', new PhantomRect(0f, 0.6666667f, 0.0322f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('n', new PhantomRect(0.0322f, 0.6666667f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('o', new PhantomRect(0.0586f, 0.6666667f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('p', new PhantomRect(0.084f, 0.6666667f, 0.0273f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('q', new PhantomRect(0.1113f, 0.6666667f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('r', new PhantomRect(0.1377f, 0.6666667f, 0.0244f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('s', new PhantomRect(0.1621f, 0.6666667f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('t', new PhantomRect(0.1875f, 0.6666667f, 0.0215f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('u', new PhantomRect(0.209f, 0.6666667f, 0.0264f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('v', new PhantomRect(0.2354f, 0.6666667f, 0.0244f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('w', new PhantomRect(0.2598f, 0.6666667f, 0.0303f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('x', new PhantomRect(0.29f, 0.6666667f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('y', new PhantomRect(0.3184f, 0.6666667f, 0.0283f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('z', new PhantomRect(0.3467f, 0.6666667f, 0.0254f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('{', new PhantomRect(0.3721f, 0.6666667f, 0.0225f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('|', new PhantomRect(0.3945f, 0.6666667f, 0.0186f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('}', new PhantomRect(0.4131f, 0.6666667f, 0.0225f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter('~', new PhantomRect(0.4355f, 0.6666667f, 0.5635f, 0.28126666f));
			torvovanMessageStrokeFont.AddCharacter(' ', new PhantomRect(0.555f, 0.6666667f, 0.0203f, 0.28126666f));
		}

		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
		}

		/// <summary>
		/// Creates the sprites for the dashboard numbers, the big win banner, the picker
		/// highlights, the play button particles and the message text. Each one is bound to a font
		/// or texture built in the earlier init steps. InitPhantomSpritesOnFocus later rebinds the
		/// same sprites.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			// Dashboard meters are right and top aligned at fixed points, so a longer number grows
			// to the left.
			m_pBetTextSprite = new PhantomSprite(string.Empty, torvovanDashboardCreditsFont);
			m_pBetTextSprite.SetMidPosition(0.3828125f, 0.75069445f);
			m_pBetTextSprite.SetScale(0.6f);
			m_pBetTextSprite.SetTextOrientation(PhantomText.PHANTOM_TEXT_ALIGN_RIGHT | PhantomText.PHANTOM_TEXT_ALIGN_TOP);
			// Both big win sprites start fully faded out. They only appear once PlayPayingOutSound
			// queues fades for them.
			m_pBigWinHighlightSprite = new PhantomSprite(m_pBigWinHighlightTexture);
			m_pBigWinHighlightSprite.SetFadeLevel(0f);
			m_pBigWinHighlightSprite.SetMidPosition(0.5f, 0.11111111f);
			m_pBigWinSprite = new PhantomSprite(m_pBigWinTexture);
			m_pBigWinSprite.SetFadeLevel(0f);
			m_pBigWinSprite.SetMidPosition(0.5f, 0.11111111f);
			m_pCreditsTextSprite = new PhantomSprite(string.Empty, torvovanDashboardCreditsFont);
			m_pCreditsTextSprite.SetMidPosition(0.3828125f, 0.65833336f);
			m_pCreditsTextSprite.SetScale(0.6f);
			m_pCreditsTextSprite.SetTextOrientation(PhantomText.PHANTOM_TEXT_ALIGN_RIGHT | PhantomText.PHANTOM_TEXT_ALIGN_TOP);

			// Picker highlights start invisible. While the picker is open, HandleInput and
			// RenderDenomOverlay set their fade level every frame.
			for (int a = 0; a < 4; a++)
			{
				m_pDenomMOSprite[a] = new PhantomSprite(m_pDenomMOTexture[a]);
				m_pDenomMOSprite[a].SetFadeLevel(0f);
			}

			m_pDenomMOSprite[0].SetMidPosition(0.3078125f, 0.18888889f);
			m_pDenomMOSprite[1].SetMidPosition(0.4390625f, 0.18888889f);
			m_pDenomMOSprite[2].SetMidPosition(0.56953126f, 0.18888889f);
			m_pDenomMOSprite[3].SetMidPosition(0.7007812f, 0.18888889f);
			m_pLineBetTextSprite = new PhantomSprite(string.Empty, torvovanDashboardCreditsFont);
			m_pLineBetTextSprite.SetMidPosition(0.26875f, 0.75069445f);
			m_pLineBetTextSprite.SetScale(0.6f);
			m_pLineBetTextSprite.SetTextOrientation(PhantomText.PHANTOM_TEXT_ALIGN_RIGHT | PhantomText.PHANTOM_TEXT_ALIGN_TOP);
			m_pLinesTextSprite = new PhantomSprite(string.Empty, torvovanDashboardCreditsFont);
			m_pLinesTextSprite.SetMidPosition(0.196875f, 0.75069445f);
			m_pLinesTextSprite.SetScale(0.6f);
			m_pLinesTextSprite.SetTextOrientation(PhantomText.PHANTOM_TEXT_ALIGN_RIGHT | PhantomText.PHANTOM_TEXT_ALIGN_TOP);
			m_pWinTextSprite = new PhantomSprite(string.Empty, torvovanDashboardCreditsFont);
			m_pWinTextSprite.SetMidPosition(0.83984375f, 0.7125f);
			m_pWinTextSprite.SetScale(1f);
			m_pWinTextSprite.SetTextOrientation(PhantomText.PHANTOM_TEXT_ALIGN_RIGHT | PhantomText.PHANTOM_TEXT_ALIGN_TOP);
			// Only the first rect is used here, and the particle sprite is centred on it.
			// InitButtons asks for the same rects to place the play button.
			SlotUtilityFunctions.GetTORVOVANPlayButtonRects(out var rect, out var rect2, out var texRect, out var texRect2, out var overTexRect, m_eSlotType);
			playButtonParticleSprite = new PhantomSprite(playButtonParticleSystem);
			playButtonParticleSprite.SetMidPosition(rect.Center());
			torvovanCreditsPerLineText = new PhantomSprite(string.Empty, torvovanCreditsPerLineFont);
			torvovanCreditsPerLineText.SetMidPosition(0.5109375f, 0.92777777f);
			torvovanCreditsPerLineText.SetScale(0.9f);
			torvovanLinesPlayedText = new PhantomSprite(string.Empty, torvovanLinesPlayedFont);
			torvovanLinesPlayedText.SetScale(0.8f);
			torvovanLinesPlayedText.SetMidPosition(0.3296875f, 0.9361111f);
			torvovanMessageCenterText = new PhantomSprite(string.Empty, torvovanMessageCenterFont);
			torvovanMessageCenterText.SetMidPosition(new PhantomPoint(0.5f, 0.745f));
			torvovanMessageStrokeText = new PhantomSprite(string.Empty, torvovanMessageStrokeFont);
			torvovanMessageStrokeText.SetMidPosition(new PhantomPoint(0.5f, 0.745f));
		}

		/// <summary>
		/// Creates every case button and help-screen button with its screen rect, atlas, texture
		/// rects, event handler, button sounds and optional key. The mouse-over sound comes from
		/// InitAssetBundles, so this must run after loading.
		/// </summary>
		public override void InitButtons()
		{
			base.InitButtons();
			PhantomRect rect = new PhantomRect(0.4171875f, 0.6486111f, 0.09453125f, 0.18611111f);
			PhantomRect rect2 = new PhantomRect(0.421875f, 0.80694443f, 0.08359375f, 0.027777778f);
			PhantomRect texRect = new PhantomRect(0.3671875f, 0.38085938f, 0.10449219f, 0.01953125f);
			PhantomRect texRect2 = new PhantomRect(0.3671875f, 0.4013672f, 0.10449219f, 0.01953125f);
			PhantomRect overTexRect = new PhantomRect(0.3671875f, 0.421875f, 0.10449219f, 0.01953125f);
			// The change-denomination button also gets a disabled texture. That texture is used
			// whenever RenderReelPlateButtons, SetCaseButtonsEnabled or
			// HandleChangeDenomButtonState turns the button off.
			changeDenomButton = new PhantomButton(rect, rect2, hotHotAtlas, texRect, texRect2, texRect2);
			changeDenomButton.AddDisabledUVRect(overTexRect);
			changeDenomButton.buttonEventHandler = HandleChangeDenom;
			changeDenomButton.SetEventSounds(m_pSampleSlotButtonPressed, m_pSampleSlotButtonReleased, mouseOverPhantomSample);
			changeDenomButton.SetKeybind(KeyCode.I);
			rect2 = new PhantomRect(0.4640625f, 0.7361111f, 0.071875f, 0.08888889f);
			texRect = new PhantomRect(0.45996094f, 0.5488281f, 0.08984375f, 0.0625f);
			closeMenuButton = new PhantomButton(rect2, rect2, hotHotAtlas, texRect, texRect, texRect);
			closeMenuButton.buttonEventHandler = HandleCloseMenuButton;
			closeMenuButton.SetEventSounds(m_pSampleSlotButtonPressed, m_pSampleSlotButtonReleased, mouseOverPhantomSample);
			// Several buttons take their rects from SlotUtilityFunctions, keyed by m_eSlotType.
			// Their placement therefore follows the slot type value held when InitButtons runs.
			SlotUtilityFunctions.GetTORVOVANCollectButtonRects(out rect, out rect2, out texRect, out texRect2, m_eSlotType);
			collectButton = new PhantomButton(rect, rect2, hotHotButtonAtlas, texRect, texRect2);
			collectButton.buttonEventHandler = HandleCashOutButtonEvent;
			collectButton.SetEventSounds(m_pSampleSlotButtonPressed, m_pSampleSlotButtonReleased, mouseOverPhantomSample);
			collectButton.SetKeybind(KeyCode.C);
			SlotUtilityFunctions.GetTORVOVANCreditsPerLineMinusButtonRects(out rect, out rect2, out texRect, out texRect2, m_eSlotType);
			creditsPerLineMinusButton = new PhantomButton(rect, rect2, hotHotButtonAtlas, texRect, texRect2);
			creditsPerLineMinusButton.buttonEventHandler = HandleBetPerLineMinusButtonEvent;
			creditsPerLineMinusButton.SetEventSounds(m_pSampleSlotButtonPressed, m_pSampleSlotButtonReleased, mouseOverPhantomSample);
			SlotUtilityFunctions.GetTORVOVANCreditsPerLinePlusButtonRects(out rect, out rect2, out texRect, out texRect2, m_eSlotType);
			creditsPerLinePlusButton = new PhantomButton(rect, rect2, hotHotButtonAtlas, texRect, texRect2);
			creditsPerLinePlusButton.buttonEventHandler = HandleBetPerLineButtonEvent;
			creditsPerLinePlusButton.SetEventSounds(m_pSampleSlotButtonPressed, m_pSampleSlotButtonReleased, mouseOverPhantomSample);
			creditsPerLinePlusButton.SetKeybind(KeyCode.N);
			// The hotHot button area is built from a centre point and a size rather than a corner.
			rect = PhantomUtil.CreateRectFromCenterCoord(0.8101562f, 0.94305557f, 0.128125f, 0.108333334f);
			rect2 = PhantomUtil.CreateRectFromCenterCoord(0.8101562f, 0.94305557f, 0.128125f, 0.108333334f);
			texRect = PhantomUtil.CreateRectFromCenterCoord(0f, 0f, 0f, 0f);
			texRect2 = PhantomUtil.CreateRectFromCenterCoord(0.08203125f, 0.5f, 0.16015625f, 0.15234375f);
			overTexRect = PhantomUtil.CreateRectFromCenterCoord(0.24511719f, 0.5f, 0.16015625f, 0.15234375f);
			hotHotButton = new PhantomButton(rect, rect2, hotHotButtonAtlas, texRect, texRect2, overTexRect);
			hotHotButton.buttonEventHandler = HandleHotHotButton;
			hotHotButton.SetEventSounds(m_pSampleSlotButtonPressed, m_pSampleSlotButtonReleased, mouseOverPhantomSample);
			SlotUtilityFunctions.GetTORVOVANLinesPlayedMinusButtonRects(out rect, out rect2, out texRect, out texRect2, m_eSlotType);
			linesPlayedMinusButton = new PhantomButton(rect, rect2, hotHotButtonAtlas, texRect, texRect2);
			linesPlayedMinusButton.buttonEventHandler = HandleSelectLinesMinusButtonEvent;
			linesPlayedMinusButton.SetEventSounds(m_pSampleSlotButtonPressed, m_pSampleSlotButtonReleased, mouseOverPhantomSample);
			SlotUtilityFunctions.GetTORVOVANLinesPlayedPlusButtonRects(out rect, out rect2, out texRect, out texRect2, m_eSlotType);
			linesPlayedPlusButton = new PhantomButton(rect, rect2, hotHotButtonAtlas, texRect, texRect2);
			linesPlayedPlusButton.buttonEventHandler = HandleSelectLinesButtonEvent;
			linesPlayedPlusButton.SetEventSounds(m_pSampleSlotButtonPressed, m_pSampleSlotButtonReleased, mouseOverPhantomSample);
			linesPlayedPlusButton.SetKeybind(KeyCode.L);
			rect = new PhantomRect(0.1859375f, 0.6402778f, 0.06171875f, 0.08194444f);
			rect2 = new PhantomRect(0.1859375f, 0.6402778f, 0.06171875f, 0.08194444f);
			texRect = new PhantomRect(0.36621094f, 0.26464844f, 0.07714844f, 0.057617188f);
			texRect2 = new PhantomRect(0.32128906f, 0.32226562f, 0.07714844f, 0.057617188f);
			overTexRect = new PhantomRect(0.3984375f, 0.32226562f, 0.07714844f, 0.057617188f);
			menuButton = new PhantomButton(rect, rect2, hotHotAtlas, texRect, texRect, texRect2);
			menuButton.AddDisabledUVRect(overTexRect);
			menuButton.buttonEventHandler = HandleMenuButton;
			menuButton.SetEventSounds(m_pSampleSlotButtonPressed, m_pSampleSlotButtonReleased, mouseOverPhantomSample);
			menuButton.SetKeybind(KeyCode.Comma);
			rect2 = new PhantomRect(0.6234375f, 0.7361111f, 0.071875f, 0.08888889f);
			texRect = new PhantomRect(0.55078125f, 0.5488281f, 0.08984375f, 0.0625f);
			nextPageButton = new PhantomButton(rect2, rect2, hotHotAtlas, texRect, texRect, texRect);
			nextPageButton.buttonEventHandler = HandleNextPageButton;
			nextPageButton.SetEventSounds(m_pSampleSlotButtonPressed, m_pSampleSlotButtonReleased, mouseOverPhantomSample);
			nextPageButton.SetKeybind(KeyCode.Period);
			rect2 = new PhantomRect(0.3046875f, 0.7361111f, 0.071875f, 0.08888889f);
			texRect = new PhantomRect(0.36914062f, 0.5488281f, 0.08984375f, 0.0625f);
			previousPageButton = new PhantomButton(rect2, rect2, hotHotAtlas, texRect, texRect, texRect);
			previousPageButton.buttonEventHandler = HandlePreviousPageButton;
			previousPageButton.SetEventSounds(m_pSampleSlotButtonPressed, m_pSampleSlotButtonReleased, mouseOverPhantomSample);
			previousPageButton.SetKeybind(KeyCode.Comma);
			// The max-bet and repeat-bet buttons start hidden and disabled, so only the play
			// button is live until SetCaseButtonsEnabled picks another one.
			SlotUtilityFunctions.GetTORVOVANMaxBetButtonRects(out rect, out rect2, out texRect, out texRect2, out overTexRect, m_eSlotType);
			torvovanMaxBetButton = new PhantomButton(rect, rect2, hotHotButtonAtlas, texRect, texRect2, overTexRect);
			torvovanMaxBetButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
			torvovanMaxBetButton.SetEventSounds(m_pSampleSlotButtonPressed, m_pSampleSlotButtonReleased, mouseOverPhantomSample);
			torvovanMaxBetButton.SetKeybind(KeyCode.Space);
			torvovanMaxBetButton.SetVisible(false);
			torvovanMaxBetButton.SetEnabled(false);
			SlotUtilityFunctions.GetTORVOVANRepeatBetButtonRects(out rect, out rect2, out texRect, out texRect2, out overTexRect, m_eSlotType);
			torvovanRepeatBetButton = new PhantomButton(rect, rect2, hotHotButtonAtlas, texRect, texRect2, overTexRect);
			torvovanRepeatBetButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
			torvovanRepeatBetButton.SetEventSounds(m_pSampleSlotButtonPressed, m_pSampleSlotButtonReleased, mouseOverPhantomSample);
			torvovanRepeatBetButton.SetKeybind(KeyCode.Space);
			torvovanRepeatBetButton.SetVisible(false);
			torvovanRepeatBetButton.SetEnabled(false);
			SlotUtilityFunctions.GetTORVOVANPlayButtonRects(out rect, out rect2, out texRect, out texRect2, out overTexRect, m_eSlotType);
			torvovanPlayButton = new PhantomButton(rect, rect2, hotHotButtonAtlas, texRect, texRect2, overTexRect);
			torvovanPlayButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
			torvovanPlayButton.SetEventSounds(m_pSampleSlotButtonPressed, m_pSampleSlotButtonReleased, mouseOverPhantomSample);
			torvovanPlayButton.SetKeybind(KeyCode.Space);
		}

		/// <summary>
		/// Each picker hit rect spans 0.0875 by 0.1 around the point where the matching highlight
		/// sprite was placed in InitPhantomSprites, so hover and highlight coincide.
		/// </summary>
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
			rDenomSelectRect[0] = new PhantomRect(0.2640625f, 0.1388889f, 0.0875f, 0.1f);
			rDenomSelectRect[1] = new PhantomRect(0.3953125f, 0.1388889f, 0.0875f, 0.1f);
			rDenomSelectRect[2] = new PhantomRect(0.5257813f, 0.1388889f, 0.0875f, 0.1f);
			rDenomSelectRect[3] = new PhantomRect(0.65703124f, 0.1388889f, 0.0875f, 0.1f);
			// Needs the payline and paybox drawables from InitPhantomTextures and the payline
			// count, so it is built here after those exist.
			paylineRenderer = new TORVOVANPaylineRenderer(torvovanPayline, torvovanInnerPaybox, torvovanOuterPaybox, null, m_eSlotType, m_iNumberOfPaylines);
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			// The payline cycle is 2000 ms, so each highlighted-symbol step lasts 2000 / 5 = 400
			// ms.
			m_fPaylineCycleRate = 2000f;
			paylineSymbolCycleRate = m_fPaylineCycleRate / 5f;
			// Each reel gets random sway settings, picked once: a rate in [3, 4], an amplitude in
			// [0, 5] divided by 1280 (at most about 0.0039), and a phase offset in [0, 6.14].
			reelWiggleAmplitudes = new float[m_iNumberOfReels];
			reelWiggleOffsets = new float[m_iNumberOfReels];
			reelWiggleRates = new float[m_iNumberOfReels];

			for (int a = 0; a < m_iNumberOfReels; a++)
			{
				reelWiggleRates[a] = UnityEngine.Random.Range(3f, 4f);
				reelWiggleAmplitudes[a] = UnityEngine.Random.Range(0f, 5f) / 1280f;
				reelWiggleOffsets[a] = UnityEngine.Random.Range(0f, 6.14f);
			}
		}

		public override void Awake()
		{
			base.Awake();
		}

		/// <summary>
		/// Static help-screen settings outlive the instance, so they are put back to their defaults
		/// here for whichever game runs next.
		/// </summary>
		public override void OnDestroy()
		{
			base.OnDestroy();
			drawSlotInPaycharts = true;
			drawReelsInPaycharts = false;
			useHelpScreenSubRegion = false;
			helpScreenSubRegion = new PhantomRect(0f, 0f, 1f, 1f);
		}

		/// <summary>
		/// The slot type is assigned after base.Start has run.
		/// </summary>
		public override void Start()
		{
			base.Start();
			m_eSlotType = SlotTypes.TORVOVAN_MECHANICAL_5X3;
		}

		/// <summary>
		/// The case art is drawn before the base reel plate, so the plate is drawn over it.
		/// </summary>
		public override void RenderReelPlateLayer()
		{
			if (SlotGame.CONFIG_drawCaseTexture)
				slotCaseDrawable.DrawMid(0.5f, 0.5f);

			base.RenderReelPlateLayer();
		}

		/// <summary>
		/// Runs every frame from RenderSlotCaseButtons. The three reel-plate buttons are enabled
		/// only when the reels are on screen, the reels are not spinning and no free spins are
		/// running. The change-denomination button must also be visible, which
		/// HandleChangeDenomButtonState controls.
		/// </summary>
		public virtual void RenderReelPlateButtons()
		{
			changeDenomButton.SetEnabled(m_eRenderState == RenderStates.SHOWING_REELS && m_eGameState != GameStates.SPINNING_REELS && m_bDoingFreeSpins == false && changeDenomButton.GetVisible());
			menuButton.SetEnabled(m_eRenderState == RenderStates.SHOWING_REELS && m_eGameState != GameStates.SPINNING_REELS && m_bDoingFreeSpins == false);
			hotHotButton.SetEnabled(m_eRenderState == RenderStates.SHOWING_REELS && m_eGameState != GameStates.SPINNING_REELS && m_bDoingFreeSpins == false);
		}

		/// <summary>
		/// Draws the case buttons and the two small counters, refreshing their text every frame
		/// from m_iPaylinesBetCount and m_iBetPerLine. Button enable states are refreshed first
		/// through RenderReelPlateButtons, so the buttons draw with this frame's state.
		/// </summary>
		public override void RenderSlotCaseButtons()
		{
			RenderReelPlateButtons();
			collectButton.Draw();
			linesPlayedMinusButton.Draw();
			linesPlayedPlusButton.Draw();
			torvovanLinesPlayedText.SetText(m_iPaylinesBetCount.ToString());
			torvovanLinesPlayedText.Update();
			torvovanLinesPlayedText.Draw();
			creditsPerLineMinusButton.Draw();
			creditsPerLinePlusButton.Draw();

			// The bet per line is shown either as a raw number or formatted by GetCreditsString
			// for the current denomination. The inherited CONFIG_bShouldDisplayBetPerLineAsCredit
			// chooses which.
			if (TORVOVANMechanicalFiveReelSlotGame.CONFIG_bShouldDisplayBetPerLineAsCredit)
				torvovanCreditsPerLineText.SetText(m_iBetPerLine.ToString());
			else
				torvovanCreditsPerLineText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));

			torvovanCreditsPerLineText.Update();
			torvovanCreditsPerLineText.Draw();
			torvovanPlayButton.Draw();

			// While the feature is on, the button is kept in its moused-over look, so the on state
			// shows on the case.
			if (TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive)
				hotHotButton.SetMousedOver(true);

			// TYPE2 machines never draw the hotHot button, although RenderReelPlateButtons and
			// HandleInput still update it.
			if (m_eSlotType != SlotTypes.TORVOVAN_MECHANICAL_5X3_TYPE2)
				hotHotButton.Draw();
			
			// Draws the badge for the current denomination, and unlisted denominations draw no
			// badge. DIME and QUARTER use slightly different x positions from the others.
			switch (m_eCurrentDenomination)
			{
				case SlotMachineDenominations.PENNY:
					m_pDenomTexture[0].DrawMid(0.45703125f, 0.74027777f);
					break;
				case SlotMachineDenominations.TWO_CENTS:
					m_pDenomTexture[1].DrawMid(0.45703125f, 0.74027777f);
					break;
				case SlotMachineDenominations.NICKEL:
					m_pDenomTexture[3].DrawMid(0.45703125f, 0.74027777f);
					break;
				case SlotMachineDenominations.DIME:
					m_pDenomTexture[4].DrawMid(0.45859376f, 0.74027777f);
					break;
				case SlotMachineDenominations.QUARTER:
					m_pDenomTexture[5].DrawMid(0.45625f, 0.74027777f);
					break;
			}

			changeDenomButton.Draw();
			menuButton.Draw();
		}

		/// <summary>
		/// Shows and enables the spin button that matches m_iMaxRepeatPlayState, and sets the menu,
		/// change-denomination and hotHot buttons. A state other than 0, 1 or 2 leaves the three
		/// spin buttons as they were.
		/// </summary>
		protected virtual void SetCaseButtonsEnabled(bool bEnabled)
		{
			if (m_iMaxRepeatPlayState == 0)
			{
				torvovanMaxBetButton.SetEnabled(false);
				torvovanMaxBetButton.SetVisible(false);
				torvovanRepeatBetButton.SetEnabled(false);
				torvovanRepeatBetButton.SetVisible(false);
				torvovanPlayButton.SetEnabled(bEnabled);
				torvovanPlayButton.SetVisible(true);
			}
			else if (m_iMaxRepeatPlayState == 1)
			{
				torvovanMaxBetButton.SetEnabled(false);
				torvovanMaxBetButton.SetVisible(false);
				torvovanRepeatBetButton.SetEnabled(false);
				torvovanRepeatBetButton.SetVisible(false);
				torvovanPlayButton.SetEnabled(bEnabled);
				torvovanPlayButton.SetVisible(true);
			}
			else if (m_iMaxRepeatPlayState == 2)
			{
				torvovanMaxBetButton.SetEnabled(false);
				torvovanMaxBetButton.SetVisible(false);
				torvovanRepeatBetButton.SetEnabled(bEnabled);
				torvovanRepeatBetButton.SetVisible(true);
				torvovanPlayButton.SetEnabled(false);
				torvovanPlayButton.SetVisible(false);
			}

			// These three follow bEnabled in every state, and the change-denomination button must
			// also be visible.
			menuButton.SetEnabled(bEnabled);
			changeDenomButton.SetEnabled(bEnabled && changeDenomButton.GetVisible());
			hotHotButton.SetEnabled(bEnabled);
		}

		/// <summary>
		/// Draws reelCoverDrawable five times along one row, after the symbols, so the covers sit
		/// over them.
		/// </summary>
		public override void RenderSymbolOverlayLayer()
		{
			reelCoverDrawable.DrawMid(0.24414062f, 0.4333f);
			reelCoverDrawable.DrawMid(0.3816406f, 0.4333f);
			reelCoverDrawable.DrawMid(0.5191406f, 0.4333f);
			reelCoverDrawable.DrawMid(0.65664065f, 0.4333f);
			reelCoverDrawable.DrawMid(0.79414064f, 0.4333f);
        }

		/// <summary>
		/// Chooses what to draw from the render state and the static paychart flags. Outside the
		/// paycharts, or when drawSlotInPaycharts is set, the whole machine is drawn layer by layer
		/// from back to front. Inside the paycharts with drawReelsInPaycharts set, only the plate
		/// and symbols are drawn, optionally inside helpScreenSubRegion. The paychart or picker
		/// overlay then goes on top.
		/// </summary>
		public override void Draw()
		{
			if (TORVOVANMechanicalFiveReelSlotGame.drawSlotInPaycharts || m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
			{
				// Layer order matters: each call draws over the one before it, so
				// RenderGameOverlay's banner and particles end up above everything else.
				RenderReelPlateLayer();
				RenderCaseDenomination();
				RenderGameLogoAndInfoBanners();
				RenderPreSymbolLayer();
				RenderSymbolsLayer();
				RenderSavedSymbolsLayer();
				RenderSymbolOverlayLayer();
				RenderPaylineLayer();
				RenderPaylineOverlayLayer();
				RenderCreditAndBetInformation();
				RenderDashboardInformationText();
				RenderSkittles();
				RenderGameOverlay();
			}
			else if (TORVOVANMechanicalFiveReelSlotGame.drawReelsInPaycharts && m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				// The current draw region is saved so it can be restored after drawing into the
				// sub-region.
				PhantomRect drawRegionRect = DrawUtils.GetDrawRegionRect();

				if (TORVOVANMechanicalFiveReelSlotGame.useHelpScreenSubRegion)
				{
					DrawUtils.SetDrawRegion(TORVOVANMechanicalFiveReelSlotGame.helpScreenSubRegion);
					// While drawing in the sub-region, the clip rect is set to the whole region,
					// and it is cleared again afterwards.
					DrawUtils.SetClipRect(new PhantomRect(0f, 0f, 1f, 1f));
				}

				RenderReelPlateLayer();
				RenderPreSymbolLayer();
				RenderSymbolsLayer();
				RenderSavedSymbolsLayer();

				if (TORVOVANMechanicalFiveReelSlotGame.useHelpScreenSubRegion)
				{
					DrawUtils.SetDrawRegion(drawRegionRect);
					DrawUtils.UnSetClipRect();
				}
			}

			if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				PhantomRect drawRegionRect = DrawUtils.GetDrawRegionRect();

				if (TORVOVANMechanicalFiveReelSlotGame.useHelpScreenSubRegion)
					DrawUtils.SetDrawRegion(TORVOVANMechanicalFiveReelSlotGame.helpScreenSubRegion);

				// The picker replaces the paychart pages while bShowingChangeDenom is set.
				if (bShowingChangeDenom)
					RenderDenomOverlay();
				else
					RenderPaycharts();

				if (TORVOVANMechanicalFiveReelSlotGame.useHelpScreenSubRegion)
					DrawUtils.SetDrawRegion(drawRegionRect);
			}
		}

		/// <summary>
		/// During payouts with at least one winning line, the message shows the text of the line
		/// currently highlighted; otherwise it is cleared. The stroke sprite is updated and drawn
		/// before the center sprite, so the center text sits on top.
		/// </summary>
		public override void RenderDashboardInformationText()
		{
			if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
				SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text, new PhantomColor(1f, 1f, 1f, 1f));
			else
				SetMessageText(string.Empty, new PhantomColor(1f, 1f, 1f, 1f));

			torvovanMessageStrokeText.SetScale(0.8f);
			torvovanMessageCenterText.SetScale(0.8f);
			torvovanMessageStrokeText.Update();
			torvovanMessageCenterText.Update();
			torvovanMessageStrokeText.Draw();
			torvovanMessageCenterText.Draw();
		}

		/// <summary>
		/// With CONFIG_usingJpsc set this does nothing, and the sprites keep their last text and
		/// colour.
		/// </summary>
		public void SetMessageText(string text, PhantomColor color)
		{
			if (TORVOVANMechanicalFiveReelSlotGame.CONFIG_usingJpsc)
				return;

			torvovanMessageStrokeText.SetText(text);
			torvovanMessageCenterText.SetText(text);
			torvovanMessageCenterText.SetColor(color);
		}

		/// <summary>
		/// Writes every dashboard meter from current values each frame. The bet meter is bet per
		/// line times lines, plus m_iFeatureBet extra lines while the hotHot feature is on. With 2
		/// per line, 20 lines and a feature bet of 10 it shows 2 * (20 + 10) = 60. The win meter
		/// shows the free-spin total during free spins and m_iWinAmount otherwise.
		/// </summary>
		public override void RenderCreditAndBetInformation()
		{
			if (TORVOVANMechanicalFiveReelSlotGame.CONFIG_usingJpsc)
				return;

			m_pCreditsTextSprite.SetText(m_iCredits.ToString());
			m_pCreditsTextSprite.Update();
			m_pCreditsTextSprite.Draw();

			if (TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive == false)
				m_pBetTextSprite.SetText((m_iBetPerLine * m_iPaylinesBetCount).ToString());
			else
				m_pBetTextSprite.SetText((m_iBetPerLine * (m_iPaylinesBetCount + m_iFeatureBet)).ToString());

			m_pBetTextSprite.Update();
			m_pBetTextSprite.Draw();
			m_pLinesTextSprite.SetText(m_iPaylinesBetCount.ToString());
			m_pLinesTextSprite.Update();
			m_pLinesTextSprite.Draw();
			m_pLineBetTextSprite.SetText(m_iBetPerLine.ToString());
			m_pLineBetTextSprite.Update();
			m_pLineBetTextSprite.Draw();

			if (m_bDoingFreeSpins == false)
				m_pWinTextSprite.SetText(m_iWinAmount.ToString());
			else
				m_pWinTextSprite.SetText(m_i64FreeSpinWinAmount.ToString());

			m_pWinTextSprite.Update();
			m_pWinTextSprite.Draw();
		}

		/// <summary>
		/// Moves to the next winning line, wrapping back to the first, and wrapping marks every
		/// line as shown. The change flag is set only when the index really moved. With one winning
		/// line the index wraps from 0 to 0, so m_bChangedPaylines is left alone. The symbol
		/// highlight restarts at the first symbol of the new line.
		/// </summary>
		public override void AdvanceWinningLines()
		{
			int lastWinningLineIndex = m_iCurrentWinningLineIndex;

			// Example: with 3 lines and index 2, the increment gives 3, which is not below 3, so
			// the index returns to 0.
			if (++m_iCurrentWinningLineIndex >= currentWinningLines.Size())
			{
				m_iCurrentWinningLineIndex = 0;
				m_bShownAllWinningPaylines = true;
			}

			if (m_iCurrentWinningLineIndex != lastWinningLineIndex)
				m_bChangedPaylines = true;

			paylineSymbolIndex = 0;
			paylineSymbolTimer = PhantomUtil.PhantomGetTimeMS();
			paylineRenderer.SetLastPaylineChangedTime();
		}

		/// <summary>
		/// Draws three things. First, the highlight box on one symbol of the current winning line.
		/// Second, the payline: all bet lines while placing bets with solid paylines on, or the
		/// current normal winning payline during payouts. Third, a row of small copies of the
		/// winning symbol.
		/// </summary>
		public override void RenderPaylineLayer()
		{
			// The highlighted reel is paylineSymbolIndex modulo the line's winningSymbolCount, and
			// its row comes from the payline shape; with 3 symbols and index 4 it highlights reel
			// 1. winningSymbolCount must be non-zero, since the modulo would throw. Lines with a
			// negative paylineIndex get no highlight.
			if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() > 0 && m_iCurrentWinningLineIndex >= 0 && currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex >= 0)
				paylineHighlightPhantomTexture.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(paylineSymbolIndex % currentWinningLines[m_iCurrentWinningLineIndex].winningSymbolCount, SlotUtilityFunctions.GetPaylineShape(currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex, m_eSlotType).GetRowForReel(paylineSymbolIndex % currentWinningLines[m_iCurrentWinningLineIndex].winningSymbolCount), m_eSlotType));

			// Draws payline indices 0 to m_iPaylinesBetCount - 1 as solid lines. With a count of 0
			// nothing is drawn.
			if (m_bShowingSolidPaylines && m_eGameState == GameStates.PLACING_BETS && m_iPaylinesBetCount > 0L)
			{
				for (int a = 0; a < m_iPaylinesBetCount; a++)
					paylineRenderer.DrawPayline(a, 0, 0L, true);
			}
			else if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
				{
					WinningLineInfo winningLineInfo = currentWinningLines[m_iCurrentWinningLineIndex];

					// Only NORMAL_PAYLINE wins have a line to draw, so other win types skip this
					// step.
					if (winningLineInfo.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
						paylineRenderer.DrawPayline(winningLineInfo.paylineIndex, winningLineInfo.winningSymbolCount, winningLineInfo.creditsWon, false);
				}
			}

			// Draws one copy of the winning symbol per matching symbol, starting at a fixed point
			// and stepping 0.05 to the right at 0.45 scale. Three symbols land at x 0.59, 0.64 and
			// 0.69.
			if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND || m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED || m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
				{
					WinningLineInfo winningLineInfo = currentWinningLines[m_iCurrentWinningLineIndex];
					int winningSymbolCount = winningLineInfo.winningSymbolCount;
					int winningSymbol = winningLineInfo.GetWinningSymbol();
					PhantomPoint point = new PhantomPoint(0.59f, 0.67f);
					RenderTransform renderTransform = new RenderTransform();
					renderTransform.globalScale = 0.45f;

					for (int a = 0; a < winningSymbolCount; a++)
					{
						animatingSymbols[winningSymbol].DrawMid(point, renderTransform);
						point.x += 0.05f;
					}
				}
			}
		}

		/// <summary>
		/// Marks the spin as paid, then runs the selected payout steps before StartCountup, which
		/// reads GetTotalWinAmount. With anti-cheat on, the bet per line is first compared with its
		/// tracked value and the result is recorded in the analytics.
		/// </summary>
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
		{
			m_bPaidOutThisSpin = true;
			m_bDoingSkillStop = false;

			if (SlotGame.CONFIG_AntiCheatEnabled)
			{
				valueTracker.DoComparisonOnValue(betPerLineTrackerHandle, m_iBetPerLine);
				slotAnalytics.RecordIsSpinClean(betPerLineTrackerHandle.GetIsSecure());
			}

			if (bDoPaylinePayouts)
				DoPaylinePayouts();

			if (bDoScatterPayouts)
				SetScatterPayout();

			StartCountup();
		}

		/// <summary>
		/// Any credits are cashed out through a vetoable cash-out event and then set to zero before
		/// the insert-money screen opens. With zero credits, no event is sent.
		/// </summary>
		public void HandleChangeDenom(ButtonEvent e)
		{
			if (m_iCredits > 0L)
			{
				SlotEventDispatcher.VetoableBroadcast(new SlotEventCashOut(m_iCredits, (int)m_eCurrentDenomination, bDreamWorld, false));
				m_iCredits = 0L;
			}

			DoShowInsertMoney();
		}

		/// <summary>
		/// Toggles the hotHot feature: on gives an extra bet of 10, off gives 0. Presses while the
		/// reels spin are ignored. Because the flag is static, every instance sees the change.
		/// </summary>
		public virtual void HandleHotHotButton(ButtonEvent e)
		{
			if (m_eGameState != GameStates.SPINNING_REELS)
			{
				if (TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive)
				{
					TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive = false;
					m_iFeatureBet = 0L;
				}
				else
				{
					TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive = true;
					m_iFeatureBet = 10L;
				}
			}
		}

		/// <summary>
		/// Draws the denomination picker: background, title, four buttons and their highlight
		/// sprites. The current denomination's sprite is forced to full opacity after Update and
		/// before Draw, so it stays lit whatever fade HandleInput gave it for hovering.
		/// </summary>
		public void RenderDenomOverlay()
		{
			helpPageBackground.DrawMid(0.5f, 0.43333334f);
			m_pSelectDenomTexture.DrawMid(0.50078124f, 0.11388889f);
			m_pDenomButtonTexture[0].DrawMid(0.3078125f, 0.19444445f);
			m_pDenomButtonTexture[1].DrawMid(0.4390625f, 0.19444445f);
			m_pDenomButtonTexture[2].DrawMid(0.56953126f, 0.19444445f);
			m_pDenomButtonTexture[3].DrawMid(0.7007812f, 0.19444445f);
			m_pDenomMOSprite[0].Update();
			m_pDenomMOSprite[1].Update();
			m_pDenomMOSprite[2].Update();
			m_pDenomMOSprite[3].Update();

			switch (m_eCurrentDenomination)
			{
				case SlotMachineDenominations.PENNY:
					m_pDenomMOSprite[0].SetFadeLevel(1f);
					break;
				case SlotMachineDenominations.TWO_CENTS:
					m_pDenomMOSprite[1].SetFadeLevel(1f);
					break;
				case SlotMachineDenominations.NICKEL:
					m_pDenomMOSprite[2].SetFadeLevel(1f);
					break;
				case SlotMachineDenominations.DIME:
					m_pDenomMOSprite[3].SetFadeLevel(1f);
					break;
			}

			m_pDenomMOSprite[0].Draw();
			m_pDenomMOSprite[1].Draw();
			m_pDenomMOSprite[2].Draw();
			m_pDenomMOSprite[3].Draw();
		}

		/// <summary>
		/// After the base action, the repeat-bet button becomes the visible spin button (state 2)
		/// and the play button particles start from the current time.
		/// </summary>
		public override void DoPlayRepeatBet()
		{
			base.DoPlayRepeatBet();
			m_iMaxRepeatPlayState = 2;
			playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
		}

		/// <summary>
		/// Same follow-up as DoPlayRepeatBet: state 2 and the particle start.
		/// </summary>
		public override void DoMaxBet()
		{
			base.DoMaxBet();
			m_iMaxRepeatPlayState = 2;
			playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
		}

		/// <summary>
		/// Runs the base input, then updates the dashboard buttons when retail buttons are enabled
		/// and the reels are showing. The change-denomination, menu and hotHot buttons are skipped
		/// during a spin or free spins. The paychart navigation buttons are updated inside the same
		/// sub-region that Draw uses, so their hit areas match where they appear.
		/// </summary>
		public override void HandleInput()
		{
			base.HandleInput();

			if (TORVOVANMechanicalFiveReelSlotGame.CONFIG_ShowRetailDashboardButtons && m_eRenderState == RenderStates.SHOWING_REELS)
			{
				collectButton.Update();
				linesPlayedPlusButton.Update();
				creditsPerLinePlusButton.Update();
				torvovanMaxBetButton.Update();
				torvovanRepeatBetButton.Update();
				torvovanPlayButton.Update();
				linesPlayedMinusButton.Update();
				creditsPerLineMinusButton.Update();

				if (m_eGameState != GameStates.SPINNING_REELS && m_bDoingFreeSpins == false)
				{
					changeDenomButton.Update();
					menuButton.Update();
					hotHotButton.Update();
				}
			}

			if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				PhantomRect drawRegionRect = DrawUtils.GetDrawRegionRect();

				if (TORVOVANMechanicalFiveReelSlotGame.useHelpScreenSubRegion)
					DrawUtils.SetDrawRegion(TORVOVANMechanicalFiveReelSlotGame.helpScreenSubRegion);

				nextPageButton.Update();
				previousPageButton.Update();
				closeMenuButton.Update();

				if (TORVOVANMechanicalFiveReelSlotGame.useHelpScreenSubRegion)
					DrawUtils.SetDrawRegion(drawRegionRect);
			}

			if (TORVOVANMechanicalFiveReelSlotGame.CONFIG_ShowRetailDashboardButtons)
			{
				// Releasing M fires MAX_BET whatever the render state is.
				if (Input.GetKeyUp(KeyCode.M))
					FireAction(SlotActions.MAX_BET);

				PhantomPoint currentMouseCoord = PhantomUtil.GetCurrentMouseCoord();

				// Picker handling: the hovered slot is half lit and the others are faded out. A
				// left-button release over a slot converts the credits, switches to that
				// denomination and closes the picker back to the reels.
				if (bShowingChangeDenom)
				{
					for (int a = 0; a < 4; a++)
					{
						if (rDenomSelectRect[a].Contains(currentMouseCoord))
						{
							m_pDenomMOSprite[a].SetFadeLevel(0.5f);

							if (Input.GetMouseButtonUp(0))
							{
								switch (a)
								{
									case 0:
										// ConvertCreditsToNewDenom must run before
										// m_eCurrentDenomination changes, because it reads the
										// current value as the old denomination.
										ConvertCreditsToNewDenom(SlotMachineDenominations.PENNY);
										m_eCurrentDenomination = SlotMachineDenominations.PENNY;
										break;
									case 1:
										ConvertCreditsToNewDenom(SlotMachineDenominations.TWO_CENTS);
										m_eCurrentDenomination = SlotMachineDenominations.TWO_CENTS;
										break;
									case 2:
										ConvertCreditsToNewDenom(SlotMachineDenominations.NICKEL);
										m_eCurrentDenomination = SlotMachineDenominations.NICKEL;
										break;
									case 3:
										ConvertCreditsToNewDenom(SlotMachineDenominations.DIME);
										m_eCurrentDenomination = SlotMachineDenominations.DIME;
										break;
								}

								bShowingChangeDenom = false;
								m_eRenderState = RenderStates.SHOWING_REELS;
							}
						}
						else
						{
							m_pDenomMOSprite[a].SetFadeLevel(0f);
						}
					}
				}
			}
		}

		/// <summary>
		/// Rescales the credit count from the current denomination to newDenom, first multiplying
		/// up to pennies and then integer-dividing by the new factor. Example: 7 credits at
		/// TWO_CENTS become 14, and NICKEL then gives 14 / 5 = 2, dropping the remainder.
		/// Denominations not listed count as a factor of 1 in either step.
		/// </summary>
		public void ConvertCreditsToNewDenom(SlotMachineDenominations newDenom)
		{
			switch (m_eCurrentDenomination)
			{
				case SlotMachineDenominations.PENNY:
					break;
				case SlotMachineDenominations.TWO_CENTS:
					m_iCredits *= 2L;
					break;
				case SlotMachineDenominations.NICKEL:
					m_iCredits *= 5L;
					break;
				case SlotMachineDenominations.DIME:
					m_iCredits *= 10L;
					break;
			}

			switch (newDenom)
			{
				case SlotMachineDenominations.PENNY:
					break;
				case SlotMachineDenominations.TWO_CENTS:
					m_iCredits /= 2L;
					break;
				case SlotMachineDenominations.NICKEL:
					m_iCredits /= 5L;
					break;
				case SlotMachineDenominations.DIME:
					m_iCredits /= 10L;
					break;
			}
		}

		/// <summary>
		/// The paychart view drawn here is only the background and the three navigation buttons.
		/// </summary>
		public override void RenderPaycharts()
		{
			helpPageBackground.DrawMid(0.5f, 0.43333334f);
			closeMenuButton.Draw();
			nextPageButton.Draw();
			previousPageButton.Draw();
		}

		/// <summary>
		/// Forces the bet-placing state, resets to the first paychart, and pays out any credits
		/// still counting up at once before asking for the paychart view.
		/// </summary>
		public void HandleMenuButton(ButtonEvent e)
		{
			if (m_eGameState != GameStates.PLACING_BETS)
				m_eGameState = GameStates.PLACING_BETS;

			m_iCurrentPaychartIndex = 0;

			if (m_i64CreditsToPayout > 0L)
				AwardRemainingCredits();

			FireAction(SlotActions.SHOW_PAYCHART);
		}

		/// <summary>
		/// Closes the view, resets the page, closes the picker and sets the render state straight
		/// to SHOWING_REELS.
		/// </summary>
		public void HandleCloseMenuButton(ButtonEvent e)
		{
			FireAction(SlotActions.CLOSE_PAYCHARTS);
			m_iCurrentPaychartIndex = 0;
			bShowingChangeDenom = false;
			m_eRenderState = RenderStates.SHOWING_REELS;
		}

		public void HandlePreviousPageButton(ButtonEvent e)
		{
			FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
		}

		public void HandleNextPageButton(ButtonEvent e)
		{
			FireAction(SlotActions.SHOW_NEXT_PAYCHART);
		}

		/// <summary>
		/// Wraps from the first page to the last: index 0 becomes m_iNumberOfPaycharts - 1.
		/// </summary>
		public override void DoShowPreviousPaychart()
		{
			if (--m_iCurrentPaychartIndex < 0)
				m_iCurrentPaychartIndex = m_iNumberOfPaycharts - 1;
		}

		/// <summary>
		/// When the paycharts are not showing, the first call opens them at page 0 and broadcasts
		/// SlotEventShowPaycharts. Later calls advance one page and wrap from the last page back to
		/// 0.
		/// </summary>
		public override void DoShowNextPaychart()
		{
			if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
			{
				SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
				m_eRenderState = RenderStates.SHOWING_PAYCHARTS;
				m_iCurrentPaychartIndex = 0;
			}
			else if (++m_iCurrentPaychartIndex >= m_iNumberOfPaycharts)
			{
				m_iCurrentPaychartIndex = 0;
			}
		}

		/// <summary>
		/// Finishes a count-up at once. It stops the counter loop, adds all pending credits to the
		/// win meter and to either the free-spin win or the balance, and marks every line as shown.
		/// With nothing pending, it goes straight to CheckPayoutStatus instead.
		/// </summary>
		public override void AwardRemainingCredits()
		{
			StopCreditCounterLoop();

			if (m_i64CreditsToPayout > 0L)
			{
				if (m_bDoingFreeSpins)
					m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
				else
					m_iCredits += m_i64CreditsToPayout;

				m_iWinAmount += m_i64CreditsToPayout;
				m_i64CreditsToPayout = 0L;
				m_bShownAllWinningPaylines = true;
			}
			else
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Drains m_i64CreditsToPayout into m_iWinAmount and m_iCredits in steps, at most one step
		/// per 52 ms. The step size grows with the spin's total win, so large wins do not take
		/// proportionally longer. Once nothing is pending, the loop stops. CheckPayoutStatus then
		/// runs 500 ms after the last step, but only once all winning lines have been shown and
		/// m_bNeedToCheckPayoutStatus is set.
		/// </summary>
		public override void UpdatePayingOutState()
		{
			// Insta spins pay everything at once and zero both timers. The timing checks below
			// then pass on the same call once the clock is past 500 ms, so no waiting happens.
			if (bInstaSpinsEnabled)
			{
				m_fCreditPaidOutTimer = 0.0f;
				m_iWinAmount += m_i64CreditsToPayout;
				m_iCredits += m_i64CreditsToPayout;
				m_i64CreditsToPayout = 0L;
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = 0f;
			}

			// Minimum gap, in milliseconds, between two count-up steps.
			float creditPaidOutTimerTarget = 52f;

			if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > creditPaidOutTimerTarget)
			{
				if (m_i64CreditsToPayout > 0L)
				{
					long winningCredits = GetTotalWinAmount();
					
					if (!CONFIG_usingCredits && m_iBetPerLine >= 100L) // divide by 100 for custom denom
						winningCredits /= 100L;

					long creditStepAmount = 1L;
					
					// Step table by total win: under 200 pays 1 per tick, under 400 pays 2, under
					// 800 pays 4, rising to 100000 per tick at 50 million and above. Example: a
					// 350 win steps 2 at a time over 175 ticks. In the custom-denomination case, a
					// 35000 total is looked up as 350 and the step of 2 is scaled back up to 200.
					if (winningCredits < 200L)
						creditStepAmount = 1L;
					else if (winningCredits < 400L)
						creditStepAmount = 2L;
					else if (winningCredits < 800L)
						creditStepAmount = 4L;
					else if (winningCredits < 2000L)
						creditStepAmount = 5L;
					else if (winningCredits < 3000L)
						creditStepAmount = 10L;
					else if (winningCredits < 5000L)
						creditStepAmount = 15L;
					else if (winningCredits < 10000L)
						creditStepAmount = 50L;
					else if (winningCredits < 50000L)
						creditStepAmount = 100L;
					else if (winningCredits < 100000L)
						creditStepAmount = 200L;
					else if (winningCredits < 250000L)
						creditStepAmount = 250L;
					else if (winningCredits < 500000L)
						creditStepAmount = 500L;
					else if (winningCredits < 1000000L)
						creditStepAmount = 1000L;
					else if (winningCredits < 5000000L)
						creditStepAmount = 5000L;
					else if (winningCredits < 10000000L)
						creditStepAmount = 10000L;
					else if (winningCredits < 50000000L)
						creditStepAmount = 20000L;
					else
						creditStepAmount = 100000L;

					if (!CONFIG_usingCredits && m_iBetPerLine >= 100L) // multiply by 100 for custom denom
						creditStepAmount *= 100L;

					// The last step pays only what is left, so the pending amount never goes below
					// zero.
					if (m_i64CreditsToPayout >= creditStepAmount)
					{
						m_iWinAmount += creditStepAmount;
						m_iCredits += creditStepAmount;
						m_i64CreditsToPayout -= creditStepAmount;
					}
					else
					{
						m_iWinAmount += m_i64CreditsToPayout;
						m_iCredits += m_i64CreditsToPayout;
						m_i64CreditsToPayout = 0L;
					}

					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				}

				if (m_i64CreditsToPayout == 0L)
				{
					StopCreditCounterLoop();

					// Keeps pushing the state timer forward until every winning line has been
					// shown, so the 500 ms wait only starts after that.
					if (m_bShownAllWinningPaylines == false)
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();

					if (m_bNeedToCheckPayoutStatus && m_fStateUpdateTimer + 500f < PhantomUtil.PhantomGetTimeMS())
						CheckPayoutStatus();
				}

				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}

		/// <summary>
		/// Begins paying out a finished spin. It broadcasts the payout event, adds the total win to
		/// the pending amount, calls the winning or losing handler, and updates session stats only
		/// outside free spins. It then picks the next state. If anything is pending or any line
		/// won, it enters SHOWING_PAYOUTS with line cycling and sounds. During free spins with no
		/// win, it enters SHOWING_PAYOUTS with all lines marked shown. Otherwise it enters
		/// PLACING_BETS and checks payout status immediately.
		/// </summary>
		public void StartCountup()
		{
			SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(), GetTotalBetAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));

			long winAmount = GetTotalWinAmount();
            // Adds to any amount still pending rather than replacing it.
            m_i64CreditsToPayout += winAmount;

            if (GetTotalWinAmount() > 0L)
                HandleWinningSpin();
            else if (GetTotalWinAmount() == 0L)
                HandleLosingSpin();

            // Free spins do not feed the session stats.
            if (!m_bDoingFreeSpins)
				UpdateSessionStats(PaidForSpin());

			// All payline and count-up timers are reset together, so UpdatePaylineLayer and the
			// paying-out update both start timing from now.
			if (m_i64CreditsToPayout > 0L || currentWinningLines.Size() > 0)
			{
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				m_iCurrentWinningLineIndex = 0;
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
				paylineSymbolIndex = 0;
				paylineSymbolTimer = PhantomUtil.PhantomGetTimeMS();
				m_bShownAllWinningPaylines = false;
				m_bChangedPaylines = true;
				m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
				paylineRenderer.SetLastPaylineChangedTime();
				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));

				// Symbol animations and the winning-symbol sound are skipped with insta spins.
				if (!bInstaSpinsEnabled)
				{
					SetAllWinningSymbolsToAnimate();
					RestartSymbolAnimations();
					PlayWinningSymbolSound();
				}

				if (m_i64CreditsToPayout > 0L)
					PlayPayingOutSound();
			}
			else if (m_bDoingFreeSpins)
			{
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				m_bShownAllWinningPaylines = true;
			}
			else
			{
				m_eGameState = GameStates.PLACING_BETS;
				m_bShownAllWinningPaylines = true;
				CheckPayoutStatus();
			}

			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}

		/// <summary>
		/// Waits out the trigger display time of the newest bonus entry, then enters free spins:
		/// reels shown, symbols idle, winning lines cleared, music started and the free spins event
		/// sent. Marking all lines shown and resetting both timers lets the free spins paying-out
		/// update proceed without waiting on earlier lines.
		/// </summary>
		public override void UpdateFreeSpinsTriggeredState()
		{
			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered)
			{
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				m_eRenderState = RenderStates.SHOWING_REELS;
				SetAllSymbolsState(SymbolStates.IDLE);
				ClearWinningLines();
				StartFreeSpinMusic();
				m_bDoingFreeSpins = true;
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}

		/// <summary>
		/// Restarts the free spin music before every free spin.
		/// </summary>
		public override void PreSpinCleanUp()
		{
			base.PreSpinCleanUp();

			if (m_bDoingFreeSpins)
				StartFreeSpinMusic();
		}

		/// <summary>
		/// Any bet change returns the game to placing bets and sets every symbol back to idle.
		/// </summary>
		public override void DoBetOneCredit()
		{
			base.DoBetOneCredit();

			if (m_eGameState != GameStates.PLACING_BETS)
				m_eGameState = GameStates.PLACING_BETS;

			SetAllSymbolsState(SymbolStates.IDLE);
		}

		public override void DoBetOneLessCredit()
		{
			base.DoBetOneLessCredit();

			if (m_eGameState != GameStates.PLACING_BETS)
				m_eGameState = GameStates.PLACING_BETS;

			SetAllSymbolsState(SymbolStates.IDLE);
		}

		/// <summary>
		/// Free-spin version of the count-up. Credits go to m_i64FreeSpinWinAmount instead of the
		/// balance, a tick happens at most every 15 ms, and each step is one hundredth of the total
		/// win, at least 1. Example: a 250 win pays 2 per tick, and a 50 win pays 1. Once
		/// everything is paid and all lines are shown, CheckPayoutStatus runs after 2000 ms.
		/// </summary>
		public override void UpdateFreeSpinsPayingOutState()
		{
			if (bInstaSpinsEnabled)
			{
				m_fCreditPaidOutTimer = 0.0f;
				m_iWinAmount += m_i64CreditsToPayout;
				m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
				m_i64CreditsToPayout = 0L;
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = 0f;
			}

			if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > 15f)
			{
				if (m_i64CreditsToPayout > 0L)
				{
					long totalWinAmount = GetTotalWinAmount() / 100L;

					if (totalWinAmount < 1L)
						totalWinAmount = 1L;

					if (m_i64CreditsToPayout >= totalWinAmount)
					{
						m_iWinAmount += totalWinAmount;
						m_i64FreeSpinWinAmount += totalWinAmount;
						m_i64CreditsToPayout -= totalWinAmount;
					}
					else
					{
						m_iWinAmount += m_i64CreditsToPayout;
						m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
						m_i64CreditsToPayout = 0L;
					}

					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				}
				else
				{
					StopCreditCounterLoop();

					if (m_bShownAllWinningPaylines == false)
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();

					if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 2000f)
						CheckPayoutStatus();
				}

				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}

		/// <summary>
		/// Cycles the highlight and the winning lines during payouts. Every paylineSymbolCycleRate
		/// ms the highlight moves one symbol, and after three passes over the line it advances to
		/// the next line. Separately, a line advances once it has been shown for cycle rate times
		/// symbol count times two, or immediately with insta spins.
		/// </summary>
		public override void UpdatePaylineLayer()
		{
			if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				if (currentWinningLines.Size() < 1)
					return;

				if (PhantomUtil.PhantomGetTimeMS() - paylineSymbolTimer > paylineSymbolCycleRate)
				{
					paylineSymbolIndex++;

					// Three passes: with 3 symbols the index reaches 9, and 9 / 3 = 3 > 2.
					// winningSymbolCount must be non-zero.
					if (paylineSymbolIndex / currentWinningLines[m_iCurrentWinningLineIndex].winningSymbolCount > 2)
					{
						paylineSymbolIndex = 0;
						AdvanceWinningLines();
						m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
						SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
					}

					paylineSymbolTimer = PhantomUtil.PhantomGetTimeMS();
				}

				// With 3 symbols and a 400 ms rate, this fires 2400 ms after the line changed.
				if (bInstaSpinsEnabled || PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer > paylineSymbolCycleRate * currentWinningLines[m_iCurrentWinningLineIndex].winningSymbolCount * 2.0f)
				{
					AdvanceWinningLines();
					m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
					SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
				}
			}
		}

		/// <summary>
		/// Adds one payline, wrapping past m_iNumberOfPaylines back to 1; with 20 lines, 20 becomes
		/// 1. Each press plays the next of the five line-select samples, cycling 0 to 4, and
		/// switches the spin button back to the play button.
		/// </summary>
		public override void DoBetOnePayline()
		{
			if (m_eGameState != GameStates.PLACING_BETS)
				m_eGameState = GameStates.PLACING_BETS;

			m_iMaxRepeatPlayState = 1;

			if (++m_iPaylinesBetCount > m_iNumberOfPaylines)
				m_iPaylinesBetCount = 1L;

			m_bIncreasedPaylineBetCount = true;
			m_bShowingSolidPaylines = true;
			m_pSampleLineSelect[m_iLastLineSelectSFXPlayed].Play();

			if (++m_iLastLineSelectSFXPlayed == 5)
				m_iLastLineSelectSFXPlayed = 0;

			SetAllSymbolsState(SymbolStates.IDLE);
		}

		/// <summary>
		/// Removes one payline, wrapping below 1 to m_iNumberOfPaylines. The line-select samples
		/// play in reverse order, wrapping from 0 to 4.
		/// </summary>
		public override void DoBetOneLessPayline()
		{
			if (m_eGameState != GameStates.PLACING_BETS)
				m_eGameState = GameStates.PLACING_BETS;

			m_iMaxRepeatPlayState = 1;

			if (--m_iPaylinesBetCount < 1L)
				m_iPaylinesBetCount = m_iNumberOfPaylines;

			m_bIncreasedPaylineBetCount = true;
			m_bShowingSolidPaylines = true;
			m_pSampleLineSelect[m_iLastLineSelectSFXPlayed].Play();

			if (--m_iLastLineSelectSFXPlayed < 0)
				m_iLastLineSelectSFXPlayed = 4;

			SetAllSymbolsState(SymbolStates.IDLE);
		}

		/// <summary>
		/// The stinger plays only if the loop was running, so calling this again after the loop has
		/// stopped stays silent.
		/// </summary>
		public override void StopCreditCounterLoop()
		{
			if (creditCounterLoop.IsPlaying())
			{
				creditCounterStinger.Play();
				creditCounterLoop.Stop();
			}
		}

		/// <summary>
		/// INTRO, LEVER_PULL and any type not listed return null, so callers must handle a missing
		/// sample. Both jackpot sizes share one sample.
		/// </summary>
		public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			switch (eSoundType)
			{
				case SoundTypes.INTRO:
					return null;
				case SoundTypes.LARGE_JACKPOT:
					return jackpotPayoutSFX;
				case SoundTypes.LEVER_PULL:
					return null;
				case SoundTypes.REEL_STOP:
					return reelStopSample;
				case SoundTypes.SMALL_JACKPOT:
					return jackpotPayoutSFX;
			}

			return null;
		}

		/// <summary>
		/// For a win of at least GetJackpotThreshold, this plays the jackpot sound and schedules
		/// the big win banner. The banner fades in over 250 ms. Its highlight fades in at 500 ms,
		/// out at 1000, in at 1500 and out at 2000, and the banner fades out from 2500. Both fades
		/// are reset to 0 first, so a new big win starts hidden. The counter loop only starts when
		/// the total bet is above zero.
		/// </summary>
		public override void PlayPayingOutSound()
		{
			long totalWinAmount = GetTotalWinAmount();

			if (totalWinAmount >= GetJackpotThreshold())
			{
				jackpotPayoutSFX.Play();
				m_pBigWinSprite.SetFadeLevel(0f);
				m_pBigWinHighlightSprite.SetFadeLevel(0f);
				m_pBigWinSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 250f);
				m_pBigWinHighlightSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 500f, 0f, 1f, 250f);
				m_pBigWinHighlightSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000f, 1f, 0f, 250f);
				m_pBigWinHighlightSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1500f, 0f, 1f, 250f);
				m_pBigWinHighlightSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 2000f, 1f, 0f, 250f);
				m_pBigWinSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 2500f, 1f, 0f, 250f);
			}

			if (m_iPaylinesBetCount * m_iBetPerLine > 0L)
				creditCounterLoop.Loop();
		}

		/// <summary>
		/// 500 times the bet per line; with 4 per line the threshold is 2000.
		/// </summary>
		public long GetJackpotThreshold()
		{
			return 500L * m_iBetPerLine;
		}

		/// <summary>
		/// Draw calls this last, so the banner and the particles cover everything else.
		/// </summary>
		public override void RenderGameOverlay()
		{
			m_pBigWinSprite.Update();
			m_pBigWinSprite.Draw();
			m_pBigWinHighlightSprite.Update();
			m_pBigWinHighlightSprite.Draw();
			playButtonParticleSprite.Update();
			playButtonParticleSprite.Draw();
		}

		/// <summary>
		/// Draws every visible symbol of every reel, six rows per reel, offset by the reel's
		/// current scroll. Reels with fade state 0 and symbols marked INVISIBLE are skipped. The
		/// clip rect is set and cleared around each symbol so drawing stays inside the reel window.
		/// </summary>
		public override void RenderSymbolsLayer()
		{
			int a = 0;
			int b = 0;
			float x = 0f;
			float y = 0f;

			for (a = 0; a < m_iNumberOfReels; a++)
			{
				for (b = 0; b < 6; b++)
				{
					if (slotReels[a].iFadeState != 0 && slotReels[a].slotSymbolAnimStates[b] != SymbolAnimStates.INVISIBLE)
					{
						PhantomPoint symbolMidPosition = SlotUtilityFunctions.GetSymbolMidPosition(a, b, m_eSlotType);
						x = symbolMidPosition.x;
						y = symbolMidPosition.y + slotReels[a].fCurrentYOffset;
						DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
						// Horizontal sway is amplitude times sin(fAmountMoved * rate + offset), so
						// it changes as the reel moves and differs from reel to reel.
						animatingSymbols[slotReels[a].slotSymbolTypes[b]].DrawMid(x + reelWiggleAmplitudes[a] * (float)System.Math.Sin(slotReels[a].fAmountMoved * reelWiggleRates[a] + reelWiggleOffsets[a]), y);
						DrawUtils.UnSetClipRect();
					}
				}
			}
		}

		/// <summary>
		/// Picks a random stop duration in ms for one reel. 60% of draws give 200, 30% give an
		/// integer from 200 to 425 (the integer Random.Range excludes the upper bound 426), and 10%
		/// give 425. A reel that is slowing down adds 1500; the first reel adds 800 and the others
		/// add 300. Example: reel 0, a draw of 95 and a slowdown give 425 + 1500 + 800 = 2725.
		/// </summary>
		public override float GetNorvaTixDuration(int reel)
		{
			float spinTime = 0f;
			int chance = UnityEngine.Random.Range(0, 100);

			if (chance < 60)
			{
				spinTime = 200f;
			}
			else if (chance < 90)
			{
				spinTime = UnityEngine.Random.Range(200, 426);
			}
			else
			{
				spinTime = 425f;
			}

			if (slotReels[reel].bDoingReelSlowDown)
				spinTime += 1500f;

			if (reel == 0)
				spinTime += 800f;
			else
				spinTime += 300f;

			return spinTime;
		}

		/// <summary>
		/// Does nothing during free spins. Otherwise the current storyboard music is always
		/// stopped, and it is replaced and faded in only when storyboardOn is true.
		/// </summary>
		public override void StartStoryboardMusic(float fFadeInTime)
		{
			if (m_bDoingFreeSpins == false)
			{
				m_pSampleStoryBoardMusic.Stop();

				if (storyboardOn)
				{
					m_pSampleStoryBoardMusic = GetStoryboardMusicFilename();
					m_pSampleStoryBoardMusic.SetFadeIn(fFadeInTime, 100, 1);
				}
			}
		}

		/// <summary>
		/// The payout multiplier is fixed at 1.
		/// </summary>
		public override int GetMultiplierForPayout()
		{
			return 1;
		}

		/// <summary>
		/// After TransitionOutOfFreeSpins, waits 3000 ms, or no time with insta spins, then leaves
		/// free spins. It updates the stats and sends the end event with the free-spin win. It then
		/// clears the lines and pending credits, zeroes the win meter, stops the music and checks
		/// payout status.
		/// </summary>
		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			float waitTime = 3000f;

			if (bInstaSpinsEnabled)
				waitTime = 0f;

			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > waitTime)
			{
				m_bDoingFreeSpins = false;
				AdjustFreeSpinStats();
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
				ClearWinningLines();
				m_i64CreditsToPayout = 0L;
				m_iWinAmount = 0L;
				StopFreeSpinMusic();
				m_bPaidOutThisSpin = false;
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Sets the state and starts the timer that UpdateTransitionOutOfFreeSpinMode measures
		/// from.
		/// </summary>
		public override void TransitionOutOfFreeSpins()
		{
			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
			ClearWinningLines();
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}

		/// <summary>
		/// Enters the free spins trigger state, seeding the free-spin win with the offset and
		/// taking the spin count from the newest bonus entry. If that entry has a display time, the
		/// bonus symbols animate and UpdateFreeSpinsTriggeredState waits it out later. With a
		/// display time of 0, the timer is zeroed and the transition runs immediately from here.
		/// The trigger event is broadcast in both cases.
		/// </summary>
		public override void TriggerFreeSpins()
		{
			m_eGameState = GameStates.SHOWING_FREE_SPINS_TRIGGERED;
			SetFreeSpinWinOffset();
			m_i64FreeSpinWinAmount = iFreeSpinWinOffset;
			SetNumberOfFreeSpins(m_CurrentBonusStack.Last().iFreeSpinCount);
			InitFreeSpinsTriggered();

			if (m_CurrentBonusStack.Last().fTimeToShowTriggered > 0f)
			{
				RestartSymbolAnimations();
				SetTriggeredBonusSymbolsToAnimate(m_CurrentBonusStack[m_CurrentBonusStack.Size() - 1].line);
			}
			else
			{
				m_fStateUpdateTimer = 0f;
				UpdateFreeSpinsTriggeredState();
			}

			SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsTriggered(m_CurrentBonusStack.Last().fTimeToShowTriggered, m_CurrentBonusStack.Last().iUniqueID, m_CurrentBonusStack.Last().bNeedToShowTriggeredText, m_CurrentBonusStack.Last().bNeedToShowFreeSpinsRemainText));
			m_bChangedPaylines = true;
			m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
			m_bPaidOutThisSpin = true;
			m_iStatsFreeSpinCount = 0;
			// Stamped again after the immediate transition, so both paths leave the timer at the
			// current time.
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}

		/// <summary>
		/// Hook for subclasses. Here it only clears the flag and leaves iFreeSpinWinOffset
		/// untouched.
		/// </summary>
		public virtual void SetFreeSpinWinOffset()
		{
		    bHasFreeSpinWinOffset = false;
		}

		public virtual void ClearFreeSpinWinOffset()
		{
			iFreeSpinWinOffset = 0L;
			bHasFreeSpinWinOffset = false;
		}

		/// <summary>
		/// Both visibility and the enabled state follow the event's visible flag.
		/// RenderReelPlateButtons and SetCaseButtonsEnabled then keep the button disabled while it
		/// is hidden.
		/// </summary>
		public override void HandleChangeDenomButtonState(SlotEvent e)
		{
			changeDenomButton.SetVisible(((SlotEventChangeDenomButtonState)e).visible);
			changeDenomButton.SetEnabled(((SlotEventChangeDenomButtonState)e).visible);
		}

		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();
		}

		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();
		}

		/// <summary>
		/// Rebinds each existing sprite to its current font, texture or particle system. The
		/// sprites must already exist from InitPhantomSprites.
		/// </summary>
		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();
			m_pBetTextSprite.SetFont(torvovanDashboardCreditsFont);
			m_pBigWinHighlightSprite.SetPhantomTexture(m_pBigWinHighlightTexture);
			m_pBigWinSprite.SetPhantomTexture(m_pBigWinTexture);
			m_pCreditsTextSprite.SetFont(torvovanDashboardCreditsFont);

			for (int a = 0; a < 4; a++)
				m_pDenomMOSprite[a].SetPhantomTexture(m_pDenomMOTexture[a]);

			m_pLineBetTextSprite.SetFont(torvovanDashboardCreditsFont);
			m_pLinesTextSprite.SetFont(torvovanDashboardCreditsFont);
			m_pWinTextSprite.SetFont(torvovanDashboardCreditsFont);
			playButtonParticleSprite.SetParticleSystem(playButtonParticleSystem);
			torvovanCreditsPerLineText.SetFont(torvovanCreditsPerLineFont);
			torvovanLinesPlayedText.SetFont(torvovanLinesPlayedFont);
			torvovanMessageCenterText.SetFont(torvovanMessageCenterFont);
			torvovanMessageStrokeText.SetFont(torvovanMessageStrokeFont);
		}

		/// <summary>
		/// Also stops the play button particles.
		/// </summary>
		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
			playButtonParticleSystem.KillAll();
		}

		/// <summary>
		/// Flushes this class's bundle after the base flush.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			bundle.Flush();
		}
	}
}
