/*
 * Configures the King Of Africa variant of a Hot Hot Penny five-reel slot on top of
 * TORVOVANHotHotPennySlotGame, overriding the base game's init, update and render hooks. The
 * InitAssetBundles coroutine loads the atlases, textures, JSON layout data and sounds from one
 * asset bundle. The later Init* overrides build tile maps, fonts, texts, sprites and buttons from
 * those fields, so they depend on that coroutine having finished. At run time the class queues the
 * free-spin entry placard and retriggers, draws the meters, denomination and message line, rolls
 * wins up into the meters, and fades in the end-of-bonus tally. Several fields are shared across
 * calls: the jsonData/bundle pair, the reelplate button palette, the fade-scheduled overlay
 * sprites and the ResetCreditAndBetInfo flag.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;


namespace RENNOTIA.Foundation.Slot.KingOfAfrica
{
	/// <summary>
	/// Game-specific subclass. Most methods call the base implementation first and then replace or
	/// add King Of Africa assets and timings.
	/// </summary>
	public class KingOfAfricaHhpSlotGame : TORVOVANHotHotPennySlotGame
	{
		#region Constant Declarations

		/// <summary>
		/// Static switch read only inside InitAssetBundles, where it adds one extra texture load
		/// when true.
		/// </summary>
		public static bool CONFIG_bIsUsingUnoptimizedGraphics = false;
		private const int NUMBER_OF_SPIN_MUSIC_SAMPLES = 4;

		/// <summary>
		/// Unique ID of the free-spin entry bonus that AddBaseFreeSpinEntryBonus queues. InitBonus,
		/// UpdateBonus and RenderBonusRound each branch on a match with GetCurrentBonusID().
		/// </summary>
		protected const int BONUS_ID_FS_SETUP = 103;

		#endregion

		#region Variable Declarations

		/// <summary>
		/// Tile map loaded from the "HHP_Tiles" JSON entry. Its only use is as the covered-tiles
		/// argument when InitAllOtherAssets builds the pick'em bonus grid.
		/// </summary>
		private PhantomTileMap m_hhpCoveredTilesTileMap = null;


		Texture2D texture2D_KOA_25_Cent_Denom = null;

		Texture2D KOAMeter = null;
		Texture2D KOAspinsFontTexture = null;

		/// <summary>
		/// Button state textures come in sets of four, numbered 1 to 4. Each set is passed to a
		/// PhantomButton constructor in numeric order, the same slot order the Exit/Next/Previous
		/// sets use (normal, mouseover, pressed, disabled).
		/// </summary>
		protected PhantomTexture pTextureCollect1 = null;
		protected PhantomTexture pTextureCollect2 = null;
		protected PhantomTexture pTextureCollect3 = null;
		protected PhantomTexture pTextureCollect4 = null;
		protected PhantomTexture pTextureDenom_1 = null;
		protected PhantomTexture pTextureDenom_2 = null;
		protected PhantomTexture pTextureDenom_3 = null;
		protected PhantomTexture pTextureDenom_4 = null;
		protected PhantomTexture pTextureHH_BUTTON1 = null;
		protected PhantomTexture pTextureHH_BUTTON2 = null;
		protected PhantomTexture pTextureHH_BUTTON3 = null;
		protected PhantomTexture pTextureHH_BUTTON4 = null;
		protected PhantomTexture pTextureHelp1 = null;
		protected PhantomTexture pTextureHelp2 = null;
		protected PhantomTexture pTextureHelp3 = null;
		protected PhantomTexture pTextureHelp4 = null;
		/// <summary>
		/// There is one denomination badge per SlotMachineDenominations case.
		/// RenderDashboardInformationText draws only the badge that matches m_eCurrentDenomination.
		/// </summary>
		protected PhantomTexture pTextureKOA_10_Cent_Denom = null;
		protected PhantomTexture pTextureKOA_10_Dollar_Denom = null;
		protected PhantomTexture pTextureKOA_1OO_Dollar_Denom = null;
		protected PhantomTexture pTextureKOA_1_Cent_Denom = null;
		protected PhantomTexture pTextureKOA_1_Dollar_Denom = null;
		protected PhantomTexture pTextureKOA_20_Cent_Denom = null;
		protected PhantomTexture pTextureKOA_25_Cent_Denom = null;
		protected PhantomTexture pTextureKOA_20_Dollar_Denom = null;
		protected PhantomTexture pTextureKOA_2_Cent_Denom = null;
		protected PhantomTexture pTextureKOA_2_Dollar_Denom = null;
		protected PhantomTexture pTextureKOA_50_Cent_Denom = null;
		protected PhantomTexture pTextureKOA_50_Dollar_Denom = null;
		protected PhantomTexture pTextureKOA_5_Cent_Denom = null;
		protected PhantomTexture pTextureKOA_5_Dollar_Denom = null;
		protected PhantomTexture pTextureMax_Bet_Spin1 = null;
		protected PhantomTexture pTextureMax_Bet_Spin2 = null;
		protected PhantomTexture pTextureMax_Bet_Spin3 = null;
		protected PhantomTexture pTextureMax_Bet_Spin4 = null;
		protected PhantomTexture pTexturePay_Table1 = null;
		protected PhantomTexture pTexturePay_Table2 = null;
		protected PhantomTexture pTexturePay_Table3 = null;
		protected PhantomTexture pTexturePay_Table4 = null;
		protected PhantomTexture pTextureSpin1 = null;
		protected PhantomTexture pTextureSpin2 = null;
		protected PhantomTexture pTextureSpin3 = null;
		protected PhantomTexture pTextureSpin4 = null;
		protected PhantomTexture pTextureStop1 = null;
		protected PhantomTexture pTextureStop2 = null;
		protected PhantomTexture pTextureStop3 = null;
		protected PhantomTexture pTextureStop4 = null;
		/// <summary>
		/// Overlay placards for the free-spin entry, retrigger and end-of-bonus tally. Their
		/// sprites below start fully faded out and appear only through queued fades.
		/// </summary>
		protected PhantomTexture pTextureBonus_Won = null;
		protected PhantomTexture pTextureFreeSpinsAwarded = null;
		protected PhantomTexture pTextureKOABonusTally = null;
		protected PhantomTexture pTextureMoreFreeSpins = null;

		/// <summary>
		/// Sprite used only as a timer. It gets dummy actions queued on it and is updated in
		/// UpdateGameOverlayLayer, but RenderGameOverlay never draws it. Its ActionsComplete()
		/// gates when the meters move back to their base positions.
		/// </summary>
		private PhantomSprite pSprite_DummyTimer = null;
		private PhantomSprite pSprite_Bonus_Won = null;
		private PhantomSprite pSprite_FreeSpinsAwarded = null;
		private PhantomSprite pSprite_KOABonusTally = null;
		private PhantomSprite pSprite_MoreFreeSpins = null;
		/// <summary>
		/// Holds digit strings drawn with KOAspinsFont: the retrigger spin count, and for the
		/// non-hot mode tally, the total bonus win.
		/// </summary>
		private PhantomSprite pSprite_TallyText = null;
		private PhantomSprite pSprite_TallyTotalWonText = null;


		/// <summary>
		/// Groups the six reelplate buttons so that a single Update call in UpdateReelPlateButtons
		/// drives all of them.
		/// </summary>
		private PhantomButtonPalette pPalette_SJPButtons = null;
		private PhantomButton pButton_SJPMaxBetSpin = null;
		private PhantomButton pButton_SJPSpinReels = null;
		private PhantomButton pButton_SJPHelp = null;
		private PhantomButton pButton_SJPCollect = null;
		private PhantomButton pButton_SJPChangeDenom = null;
		private PhantomButton pButton_KOAHotHotPennyButton = null;
		
		/// <summary>
		/// Hit rectangles in normalized screen units (x, y, width, height), kept as fields. Each
		/// one is passed twice to its PhantomButton constructor.
		/// </summary>
		protected PhantomRect moMaxBetRect;
		protected PhantomRect moSpinReelsRect;
		protected PhantomRect moHelpRect;
		protected PhantomRect moCollectRect;
		protected PhantomRect moChangeDenomRect;
		protected PhantomRect moHotHotPenny;

		/// <summary>
		/// KOAMeterFont draws the credit, bet and win meters. KOAspinsFont draws the placard
		/// digits.
		/// </summary>
		protected PhantomFont KOAMeterFont = null;
		protected PhantomFont KOAspinsFont = null;

		protected PhantomSample koa_fspinawardplacard = null;
		protected PhantomSample koa_girafewild_v2 = null;
		protected PhantomSample btrigger2 = null;
		protected PhantomSample koa_lionroar = null;

		/// <summary>
		/// Set true at the end of free spins and false when new free spins trigger. Together with
		/// pSprite_DummyTimer, it lets RenderCreditAndBetInformation return the meters to base
		/// layout before m_bDoingFreeSpins clears.
		/// </summary>
		protected bool ResetCreditAndBetInfo = false;
		/// <summary>
		/// Kept after loading so FlushAllTextures can call Flush on it, even though
		/// InitAssetBundles has already called Unload.
		/// </summary>
		private PhantomAssetBundle bundle = null;
		/// <summary>
		/// Atlas layout data built in InitAssetBundles. Every PhantomTexture and the
		/// PhantomTileMaps in InitPhantomTileMaps look up their regions in it by name, so it must
		/// be loaded before those calls run.
		/// </summary>
		private PhantomJSONData jsonData;
		#endregion


		
		#region Function Definitions
        public static int KingOfAfricaHhpBundleVersion = 1;
        
		public KingOfAfricaHhpSlotGame()
		{

		}

		public override void Init()
		{
			base.Init();
		}


        /// <summary>
        /// Stores the revision keyword string and logs it at TRIVIAL level through GetLastRevInfo.
        /// </summary>
        protected override void InitRevInfo() {
            revKeywordSubstitionIdString = "$Id: KingOfAfricaHhpSlotGame.cs 22195 2014-01-30 17:28:28Z devuser $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL,"File's Last Change: " + GetLastRevInfo());
        }
        
		/// <summary>
		/// Sets variant counts before any asset loads, because the loaders below index arrays sized
		/// or walked by these values.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// Turns on the free-spin wild reel. TransitionOutOfFreeSpins checks this flag before
			// fading mhhp_wildReelSprite out.
			mhhp_featureWildReelInFs = true;
			mhhp_TextureSymbolsArrayCount = 5;
			// Desktop has one more paychart than mobile. InitAssetBundles loads payglass9Texture
			// only when not on mobile, so 9 versus 8 matches the number of payglass textures
			// loaded. DoShowNextPaychart wraps on this count.
			if ( !CONFIG_mobile )
			{
				m_iNumberOfPaycharts = 9;
			}
			else
			{
				m_iNumberOfPaycharts = 8;
			}
			// Matches the four reel-spin sounds loaded into m_pNorvaTixSamples[0..3] in
			// InitAssetBundles.
			m_iNumberOfNorvaTixSamples = 4;
		}

		/// <summary>
		/// Adds this class's bundle loader to the init coroutine queue after the base class's
		/// loaders.
		/// </summary>
		public override void AddInitAssetBundlesMethods() {
			base.AddInitAssetBundlesMethods();
			InitCoroutineQueue.Add(InitAssetBundles());						
		}
				
		/// <summary>
		/// Runs as a coroutine, yielding one frame at each wait. It ends by calling
		/// InitCoroutineQueue.EndInitCoroutine(), which the queue needs to move past this step, so
		/// an exception before that line leaves the init chain waiting.
		/// </summary>
		IEnumerator InitAssetBundles() {
			
			bundle = new PhantomAssetBundle();
			// The bundle is initialized with the base class's
			// TORVOVANHotHotPennySlotGameBundleVersion value.
			bundle.Init("KingOfAfricaHhp.unity3d", TORVOVANHotHotPennySlotGameBundleVersion);

			// Polls once per frame until the bundle reports it can serve loads. Nothing below
			// touches the bundle before this returns true.
			while (!bundle.ReadyForLoad()) {
				yield return null;//wait till bundle is ready
			}
			
			// Each name is both an atlas texture in the bundle and a JSON layout file.
			// jsonData.Load receives the array and the matching textureArray in the same order, so
			// the two must stay aligned index for index.
			string [] jsonFilenameArray =  {
				"Symbols_and_Anims0",
				"Symbols_and_Anims1",
				"Symbols_and_Anims2",
				"Symbols_and_Anims3",
				"KOA_AlphaTextures0",
				"KOA_AlphaTextures1"
			};
			
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];

			// Loads one atlas per frame, six frames for six names, to spread the cost across
			// frames.
			for (int looper = 0; looper < jsonFilenameArray.Length; looper++) {
				textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper],string.Empty);
				yield return null;//wait till textures are loaded
			}

			jsonData = new PhantomJSONData();
			jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
			yield return null;//wait till json is loaded


			// Exit, Next and Previous each get four textures in the same state order. InitButtons
			// hands them to the paytable buttons in index order 0 to 3.
			exitButtonTextures[0] = new PhantomTexture(jsonData, "Exit_normal", SCREEN_WIDTH, SCREEN_HEIGHT);
			exitButtonTextures[1] = new PhantomTexture(jsonData, "Exit_mouseover", SCREEN_WIDTH, SCREEN_HEIGHT);
			exitButtonTextures[2] = new PhantomTexture(jsonData, "Exit_pressed", SCREEN_WIDTH, SCREEN_HEIGHT);
			exitButtonTextures[3] = new PhantomTexture(jsonData, "Exit_disabled", SCREEN_WIDTH, SCREEN_HEIGHT);

			nextButtonTextures[0] = new PhantomTexture(jsonData, "Nextnormal", SCREEN_WIDTH, SCREEN_HEIGHT);
			nextButtonTextures[1] = new PhantomTexture(jsonData, "Next_mouseover", SCREEN_WIDTH, SCREEN_HEIGHT);
			nextButtonTextures[2] = new PhantomTexture(jsonData, "Next_pressed", SCREEN_WIDTH, SCREEN_HEIGHT);
			nextButtonTextures[3] = new PhantomTexture(jsonData, "Next_disabled", SCREEN_WIDTH, SCREEN_HEIGHT);

			prevButtonTextures[0] = new PhantomTexture(jsonData, "Previous_normal", SCREEN_WIDTH, SCREEN_HEIGHT);
			prevButtonTextures[1] = new PhantomTexture(jsonData, "Previous_mouseover", SCREEN_WIDTH, SCREEN_HEIGHT);
			prevButtonTextures[2] = new PhantomTexture(jsonData, "Previous_pressed", SCREEN_WIDTH, SCREEN_HEIGHT);
			prevButtonTextures[3] = new PhantomTexture(jsonData, "Previous_disabled", SCREEN_WIDTH, SCREEN_HEIGHT);

			pTextureBonus_Won = new PhantomTexture(jsonData, "TextureBonus_Won", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureKOABonusTally = new PhantomTexture(jsonData, "TextureKOABonusTally", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureMoreFreeSpins = new PhantomTexture(jsonData, "TextureMoreFreeSpins", SCREEN_WIDTH, SCREEN_HEIGHT);

			//Grab Freespin Textures
			mhhp_fsNumberGlowTexture = new PhantomTexture(jsonData, "mhhp_fsNumberGlowTexture", SCREEN_WIDTH, SCREEN_HEIGHT);
			mhhp_fsRemainingLabelTexture = new PhantomTexture(jsonData, "mhhp_fsRemainingLabelTexture", SCREEN_WIDTH, SCREEN_HEIGHT);

			//BONUS TALLY
			mhhp_gameLabelTexture = new PhantomTexture(jsonData, "mhhp_gameLabelTexture", SCREEN_WIDTH, SCREEN_HEIGHT);

			// Extra load used only when the static unoptimized-graphics switch is set. The regular
			// denomination loads follow unconditionally.
			if (CONFIG_bIsUsingUnoptimizedGraphics) {
				pTextureKOA_25_Cent_Denom = new PhantomTexture(jsonData, "TextureCollect1", SCREEN_WIDTH, SCREEN_HEIGHT);
				
			}
			pTextureCollect1 = new PhantomTexture(jsonData, "TextureCollect1", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureCollect2 = new PhantomTexture(jsonData, "TextureCollect2", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureCollect3 = new PhantomTexture(jsonData, "TextureCollect3", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureCollect4 = new PhantomTexture(jsonData, "TextureCollect4", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureDenom_1 = new PhantomTexture(jsonData, "TextureDenom_1", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureDenom_2 = new PhantomTexture(jsonData, "TextureDenom_2", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureDenom_3 = new PhantomTexture(jsonData, "TextureDenom_3", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureDenom_4 = new PhantomTexture(jsonData, "TextureDenom_4", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureHH_BUTTON1 = new PhantomTexture(jsonData, "TextureHH_BUTTON1", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureHH_BUTTON2 = new PhantomTexture(jsonData, "TextureHH_BUTTON2", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureHH_BUTTON3 = new PhantomTexture(jsonData, "TextureHH_BUTTON3", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureHH_BUTTON4 = new PhantomTexture(jsonData, "TextureHH_BUTTON4", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureHelp1 = new PhantomTexture(jsonData, "TextureHelp1", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureHelp2 = new PhantomTexture(jsonData, "TextureHelp2", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureHelp3 = new PhantomTexture(jsonData, "TextureHelp3", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureHelp4 = new PhantomTexture(jsonData, "TextureHelp4", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureKOA_10_Cent_Denom = new PhantomTexture(jsonData, "TextureKOA_10_Cent_Denom", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureKOA_10_Dollar_Denom = new PhantomTexture(jsonData, "TextureKOA_10_Dollar_Denom", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureKOA_1OO_Dollar_Denom = new PhantomTexture(jsonData, "TextureKOA_1OO_Dollar_Denom", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureKOA_1_Cent_Denom = new PhantomTexture(jsonData, "TextureKOA_1_Cent_Denom", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureKOA_1_Dollar_Denom = new PhantomTexture(jsonData, "TextureKOA_1_Dollar_Denom", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureKOA_20_Cent_Denom = new PhantomTexture(jsonData, "TextureKOA_20_Cent_Denom", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureKOA_20_Dollar_Denom = new PhantomTexture(jsonData, "TextureKOA_20_Dollar_Denom", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureKOA_2_Cent_Denom = new PhantomTexture(jsonData, "TextureKOA_2_Cent_Denom", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureKOA_2_Dollar_Denom = new PhantomTexture(jsonData, "TextureKOA_2_Dollar_Denom", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureKOA_50_Cent_Denom = new PhantomTexture(jsonData, "TextureKOA_50_Cent_Denom", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureKOA_50_Dollar_Denom = new PhantomTexture(jsonData, "TextureKOA_50_Dollar_Denom", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureKOA_5_Cent_Denom = new PhantomTexture(jsonData, "TextureKOA_5_Cent_Denom", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureKOA_5_Dollar_Denom = new PhantomTexture(jsonData, "TextureKOA_5_Dollar_Denom", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureMax_Bet_Spin1 = new PhantomTexture(jsonData, "TextureMax_Bet_Spin1", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureMax_Bet_Spin2 = new PhantomTexture(jsonData, "TextureMax_Bet_Spin2", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureMax_Bet_Spin3 = new PhantomTexture(jsonData, "TextureMax_Bet_Spin3", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureMax_Bet_Spin4 = new PhantomTexture(jsonData, "TextureMax_Bet_Spin4", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTexturePay_Table1 = new PhantomTexture(jsonData, "TexturePay_Table1", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTexturePay_Table2 = new PhantomTexture(jsonData, "TexturePay_Table2", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTexturePay_Table3 = new PhantomTexture(jsonData, "TexturePay_Table3", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTexturePay_Table4 = new PhantomTexture(jsonData, "TexturePay_Table4", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureSpin1 = new PhantomTexture(jsonData, "TextureSpin1", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureSpin2 = new PhantomTexture(jsonData, "TextureSpin2", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureSpin3 = new PhantomTexture(jsonData, "TextureSpin3", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureSpin4 = new PhantomTexture(jsonData, "TextureSpin4", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureStop1 = new PhantomTexture(jsonData, "TextureStop1", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureStop2 = new PhantomTexture(jsonData, "TextureStop2", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureStop3 = new PhantomTexture(jsonData, "TextureStop3", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureStop4 = new PhantomTexture(jsonData, "TextureStop4", SCREEN_WIDTH, SCREEN_HEIGHT);
			pTextureFreeSpinsAwarded = new PhantomTexture(jsonData, "TextureFreeSpinsAwarded", SCREEN_WIDTH, SCREEN_HEIGHT);

			// Full textures loaded directly from the bundle by asset name, without going through
			// the JSON atlas data.
			reelPlateTexture = bundle.Load<Texture2D>("Reelplate",string.Empty);
			freeSpinReelPlateTexture = bundle.Load<Texture2D>("FS_Reelplate",string.Empty);

			mhhp_fsRemainingFontTexture2D = bundle.Load<Texture2D>("Freespin_Countdown_Numbers",string.Empty);

			payglass1Texture = bundle.Load<Texture2D>("KOA_Pay_1",string.Empty);
			payglass2Texture = bundle.Load<Texture2D>("KOA_Pay_2",string.Empty);
			payglass3Texture = bundle.Load<Texture2D>("KOA_Pay_3",string.Empty);
			payglass4Texture = bundle.Load<Texture2D>("koa_pay_04_1WC",string.Empty);
			payglass5Texture = bundle.Load<Texture2D>("KOA_Pay_5",string.Empty);
			payglass6Texture = bundle.Load<Texture2D>("KOA_Pay_6",string.Empty);
			payglass7Texture = bundle.Load<Texture2D>("KOA_Help_Bonus",string.Empty);
			// On mobile, slot 8 holds the paylines page. On desktop, slot 8 holds the buttons page
			// and slot 9 the paylines page, which is why the desktop paychart count is 9.
			if (CONFIG_mobile)
			{
				payglass8Texture = bundle.Load<Texture2D>("KOA_How_Paylines",string.Empty);
			}
			else
			{
				payglass8Texture = bundle.Load<Texture2D>("KOA_How_Buttons",string.Empty);
				payglass9Texture = bundle.Load<Texture2D>("KOA_How_Paylines",string.Empty);
			}
			
			KOAMeter = bundle.Load<Texture2D>("KOA_Meter_Font_New",string.Empty);
			KOAspinsFontTexture = bundle.Load<Texture2D>("KOAspinsFont",string.Empty);

			//Sound
			m_pNorvaTixSamples[0].LoadSound(bundle, "reel_spin3");
			m_pNorvaTixSamples[1].LoadSound(bundle, "reel_spin4");
			m_pNorvaTixSamples[2].LoadSound(bundle, "reel_spin5");
			m_pNorvaTixSamples[3].LoadSound(bundle, "reel_spin7");
			
			koa_fspinawardplacard = new PhantomSample();
			koa_fspinawardplacard.LoadSound( bundle , "koa_fspinawardplacard" );
			koa_girafewild_v2 = new PhantomSample();
			koa_girafewild_v2.LoadSound( bundle , "koa_girafewild_v2" );
			btrigger2 = new PhantomSample();
			btrigger2.LoadSound( bundle , "btrigger2" );
			koa_lionroar = new PhantomSample();
			koa_lionroar.LoadSound( bundle , "koa_lionroar" );
			mhhp_freeSpinMusic.LoadSound( bundle , "koa_freespinmusic2" );
			mhhp_gameWelcomeSample.LoadSound( bundle , "GAME_WELCOME" );
			// Only three distinct trigger sounds exist for the five bonus-land slots.
			mhhp_bonusLandSamples[0].LoadSound( bundle , "KOATrig1" );
			mhhp_bonusLandSamples[1].LoadSound( bundle , "KOATrig2" );
			mhhp_bonusLandSamples[2].LoadSound( bundle , "KOATrig3" );
			mhhp_bonusLandSamples[3] = mhhp_bonusLandSamples[2]; //copy the samples because bonus land sounds doesn't actually play all 5 samples in this game.
			mhhp_bonusLandSamples[4] = mhhp_bonusLandSamples[2];

			// These samples are created by the base class and only filled here. The help button
			// reuses m_pMenuNextButtonSound as its release sound in InitButtons.
			m_pMenuExitButtonSound.LoadSound( bundle , "HELPEND" );
			m_pMenuNextButtonSound.LoadSound( bundle , "BUTTON_FORWARD" );
			m_pMenuPreviousButtonSound.LoadSound( bundle , "BUTTON_BACK" );
			maxBetSample.LoadSound( bundle , "MaxBet" );

			// Fills 19 bang-up and stinger pairs. Indices 0 to 4 get distinct bang-up sounds, and
			// every index from 5 to 18 gets the koa_bangup3 sound. PlayPayingOutSound uses the
			// same index into both arrays, so a bang and its stinger always come from the same
			// slot.
			for (int index = 0; index < 19; ++index)
			{
				bangSamples[index] = new PhantomSample();

				if (index == 0)
					bangSamples[index].LoadSound( bundle , "koa_bnsbangup" );
				else if (index == 1)
					bangSamples[index].LoadSound( bundle , "koa_bangup1" );
				else if (index == 2)
					bangSamples[index].LoadSound( bundle , "koa_bangup1alt" );
				else if (index == 3)
					bangSamples[index].LoadSound( bundle , "koa_bangup2" );
				else if (index == 4)
					bangSamples[index].LoadSound( bundle , "koa_bangup3" );
				else
					bangSamples[index].LoadSound( bundle , "koa_bangup3" );


				stingerSamples[index] = new PhantomSample();

				// Indices 0 and 1 share the same stinger file even though their bang-ups differ.
				// Indices 5 and up load a name that differs from index 4's only in letter case.
				if (index == 0)
					stingerSamples[index].LoadSound( bundle , "koa_bangup1stinger" );
				else if (index == 1)
					stingerSamples[index].LoadSound( bundle , "koa_bangup1stinger" );
				else if (index == 2)
					stingerSamples[index].LoadSound( bundle , "koa_bangup1altstinger" );
				else if (index == 3)
					stingerSamples[index].LoadSound( bundle , "koa_bangup2stinger" );
				else if (index == 4)
					stingerSamples[index].LoadSound( bundle , "koa_bangup3stinger" );
				else
					stingerSamples[index].LoadSound( bundle , "koa_bangup3Stinger" );
			}


			// Unloads once everything has been read. The field still holds the bundle object,
			// which FlushAllTextures later calls Flush on.
			bundle.Unload();

			InitCoroutineQueue.EndInitCoroutine();
		}

		/// <summary>
		/// Builds tile maps from jsonData, so it relies on InitAssetBundles having completed.
		/// </summary>
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
			mhhp_symbolsTileMap = new PhantomTileMap(jsonData, "Symbols_and_Anims", SCREEN_WIDTH, SCREEN_HEIGHT);
			mhhp_wildReelTileMap = new PhantomTileMap( jsonData , "FreeSpinSymbolAnims" , SCREEN_WIDTH , SCREEN_HEIGHT );
			m_hhpCoveredTilesTileMap = new PhantomTileMap( jsonData , "HHP_Tiles" , SCREEN_WIDTH , SCREEN_HEIGHT );
			// Only the info-banner tile map is built with the two extra float arguments 1.0 and
			// 1.117647.
			mhhp_infoBannersTileMap = new PhantomTileMap( jsonData , "Infotexts_" , SCREEN_WIDTH , SCREEN_HEIGHT , 1.0f , 1.117647f );
		}

		/// <summary>
		/// Sets up the base symbol animations first, then the wild reel animation from the
		/// free-spin tile map built in InitPhantomTileMaps.
		/// </summary>
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			setBaseAnimatingSymbols();
			mhhp_wildReelAnimatingTileMap = new AnimatingTileMap( mhhp_wildReelTileMap , 0 , 15 , 16.0f , true , 0.0f , 15 , 6 );
		}

		/// <summary>
		/// Each AddCharacter call maps a glyph to a horizontal slice of the font strip, in
		/// normalized units (x, y, width, height). Each glyph starts where the previous one ends.
		/// For example, in the 473-pixel-wide countdown strip, '0' spans 0.093 × 473 ≈ 44 pixels,
		/// and '1' begins at 0.093.
		/// </summary>
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
			mhhp_fsRemainingFont = new PhantomFont( mhhp_fsRemainingFontTexture2D , 473.0f , 53.0f );
			mhhp_fsRemainingFont.SetPixelPerScreenDimensions(SCREEN_WIDTH , SCREEN_HEIGHT );
			mhhp_fsRemainingFont.AddCharacter( '0' , new PhantomRect( 0.0f , 0.0f , 0.093f , 1.0f ) );
			mhhp_fsRemainingFont.AddCharacter( '1' , new PhantomRect( 0.093f , 0.0f , 0.074f , 1.0f ) );
			mhhp_fsRemainingFont.AddCharacter( '2' , new PhantomRect( 0.167f , 0.0f , 0.0825f , 1.0f ) );
			mhhp_fsRemainingFont.AddCharacter( '3' , new PhantomRect( 0.2495f , 0.0f , 0.1121f , 1.0f ) );
			mhhp_fsRemainingFont.AddCharacter( '4' , new PhantomRect( 0.3615f , 0.0f , 0.1226f , 1.0f ) );
			mhhp_fsRemainingFont.AddCharacter( '5' , new PhantomRect( 0.4841f , 0.0f , 0.1036f , 1.0f ) );
			mhhp_fsRemainingFont.AddCharacter( '6' , new PhantomRect( 0.5877f , 0.0f , 0.0951f , 1.0f ) );
			mhhp_fsRemainingFont.AddCharacter( '7' , new PhantomRect( 0.6829f , 0.0f , 0.0994f , 1.0f ) );
			mhhp_fsRemainingFont.AddCharacter( '8' , new PhantomRect( 0.7822f , 0.0f , 0.1184f , 1.0f ) );
			mhhp_fsRemainingFont.AddCharacter( '9' , new PhantomRect( 0.9006f , 0.0f , 0.0973f , 1.0f ) );

			// Meter font over a 1024 × 32 strip. Its glyphs are packed edge to edge: 'A' ends at
			// 0.0137, so 'B' starts there, and 0.0137 + 0.0146 = 0.0283 gives the start of 'C'
			// (about 14 pixels each).
			KOAMeterFont = new PhantomFont(KOAMeter, 1024.0f, 32.0f);
			KOAMeterFont.SetPixelPerScreenDimensions(SCREEN_WIDTH , SCREEN_HEIGHT );

			KOAMeterFont.AddCharacter('A', new PhantomRect(0.0f, 0.0f, 0.0137f, 1.0f));
			KOAMeterFont.AddCharacter('B', new PhantomRect(0.0137f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('C', new PhantomRect(0.0283f, 0.0f, 0.0156f, 1.0f));
			KOAMeterFont.AddCharacter('D', new PhantomRect(0.0439f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('E', new PhantomRect(0.0586f, 0.0f, 0.0137f, 1.0f));
			KOAMeterFont.AddCharacter('F', new PhantomRect(0.0723f, 0.0f, 0.0137f, 1.0f));
			KOAMeterFont.AddCharacter('G', new PhantomRect(0.0859f, 0.0f, 0.0186f, 1.0f));
			KOAMeterFont.AddCharacter('H', new PhantomRect(0.1045f, 0.0f, 0.0156f, 1.0f));
			KOAMeterFont.AddCharacter('I', new PhantomRect(0.1201f, 0.0f, 0.0107f, 1.0f));
			KOAMeterFont.AddCharacter('J', new PhantomRect(0.1309f, 0.0f, 0.0156f, 1.0f));
			KOAMeterFont.AddCharacter('K', new PhantomRect(0.1465f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('L', new PhantomRect(0.1611f, 0.0f, 0.0117f, 1.0f));
			KOAMeterFont.AddCharacter('M', new PhantomRect(0.1729f, 0.0f, 0.0205f, 1.0f));
			KOAMeterFont.AddCharacter('N', new PhantomRect(0.1934f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('O', new PhantomRect(0.2080f, 0.0f, 0.0166f, 1.0f));
			KOAMeterFont.AddCharacter('P', new PhantomRect(0.2246f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('Q', new PhantomRect(0.2393f, 0.0f, 0.0176f, 1.0f));
			KOAMeterFont.AddCharacter('R', new PhantomRect(0.2568f, 0.0f, 0.0156f, 1.0f));
			KOAMeterFont.AddCharacter('S', new PhantomRect(0.2725f, 0.0f, 0.0098f, 1.0f));
			KOAMeterFont.AddCharacter('T', new PhantomRect(0.2822f, 0.0f, 0.0137f, 1.0f));
			KOAMeterFont.AddCharacter('U', new PhantomRect(0.2959f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('V', new PhantomRect(0.3105f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('W', new PhantomRect(0.3252f, 0.0f, 0.0205f, 1.0f));
			KOAMeterFont.AddCharacter('X', new PhantomRect(0.3457f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('Y', new PhantomRect(0.3604f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('Z', new PhantomRect(0.3750f, 0.0f, 0.0137f, 1.0f));
			KOAMeterFont.AddCharacter(',', new PhantomRect(0.3887f, 0.0f, 0.0068f, 1.0f));
			KOAMeterFont.AddCharacter('!', new PhantomRect(0.3955f, 0.0f, 0.0088f, 1.0f));
			KOAMeterFont.AddCharacter('?', new PhantomRect(0.4043f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('&', new PhantomRect(0.4189f, 0.0f, 0.0156f, 1.0f));
			KOAMeterFont.AddCharacter('$', new PhantomRect(0.4346f, 0.0f, 0.0117f, 1.0f));
			KOAMeterFont.AddCharacter('.', new PhantomRect(0.4463f, 0.0f, 0.0078f, 1.0f));
			// Digits start after the punctuation glyphs, and the meters need these and ',' '.' '$'
			// to show amounts.
			KOAMeterFont.AddCharacter('0', new PhantomRect(0.4541f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('1', new PhantomRect(0.4688f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('2', new PhantomRect(0.4834f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('3', new PhantomRect(0.4980f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('4', new PhantomRect(0.5127f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('5', new PhantomRect(0.5273f, 0.0f, 0.0137f, 1.0f));
			KOAMeterFont.AddCharacter('6', new PhantomRect(0.5410f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('7', new PhantomRect(0.5557f, 0.0f, 0.0146f, 1.0f));
			KOAMeterFont.AddCharacter('8', new PhantomRect(0.5703f, 0.0f, 0.0156f, 1.0f));
			KOAMeterFont.AddCharacter('9', new PhantomRect(0.5859f, 0.0f, 0.0146f, 1.0f));

			// Placard digit font on a 785 × 131 strip. Most digits are 0.1019 wide (about 80
			// pixels), '5' is narrower at 0.0828, and '6' starts at 0.5096 + 0.0828 = 0.5924.
			KOAspinsFont = new PhantomFont( KOAspinsFontTexture , 785.0f , 131.0f );
			
			KOAspinsFont.AddCharacter('0', new PhantomRect(0.0f , 0.0f, 0.1019f , 1.0f));
			KOAspinsFont.AddCharacter('1', new PhantomRect(0.1019f , 0.0f, 0.1019f , 1.0f));
			KOAspinsFont.AddCharacter('2', new PhantomRect(0.2038f , 0.0f, 0.1019f , 1.0f));
			KOAspinsFont.AddCharacter('3', new PhantomRect(0.3057f , 0.0f, 0.1019f , 1.0f));
			KOAspinsFont.AddCharacter('4', new PhantomRect(0.4076f , 0.0f, 0.1019f , 1.0f));
			KOAspinsFont.AddCharacter('5', new PhantomRect(0.5096f , 0.0f, 0.0828f , 1.0f));
			KOAspinsFont.AddCharacter('6', new PhantomRect(0.5924f , 0.0f, 0.1019f , 1.0f));
			KOAspinsFont.AddCharacter('7', new PhantomRect(0.6943f , 0.0f, 0.1019f , 1.0f));
			KOAspinsFont.AddCharacter('8', new PhantomRect(0.7962f , 0.0f, 0.1019f , 1.0f));
			KOAspinsFont.AddCharacter('9', new PhantomRect(0.8981f , 0.0f, 0.1006f , 1.0f));
		}

		/// <summary>
		/// Creates the three meter texts centred on anchor points with KOAMeterFont.
		/// RenderCreditAndBetInformation moves these anchors again on each call depending on
		/// free-spin state.
		/// </summary>
		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();

			betText = new PhantomText( KOAMeterFont );
			betText.SetCenterAligned();
			betText.SetMiddleAligned();
			betText.SetAnchorPosition(new PhantomPoint(0.5730468655f, 0.749305558f));
			
			creditsText = new PhantomText( KOAMeterFont );
			creditsText.SetCenterAligned();
			creditsText.SetMiddleAligned();
			creditsText.SetAnchorPosition(new PhantomPoint(0.2894531250f, 0.7451388836f));
			
			winText = new PhantomText( KOAMeterFont );
			winText.SetCenterAligned();
			winText.SetMiddleAligned();
			winText.SetAnchorPosition(new PhantomPoint(0.7105468750f, 0.7451388836f));
		}

		/// <summary>
		/// Reassigns fonts to texts on focus, probably because the font objects may be rebuilt
		/// then. The three meters keep KOAMeterFont, and the other texts take the base game's
		/// fonts.
		/// </summary>
		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();
			betText.SetFont(KOAMeterFont);
			bigWinText.SetFont(winMeterLargeFont);

			creditsText.SetFont(KOAMeterFont);
			freeSpinsRemainingText.SetFont(torvovanDashboardCreditsFont);

			winText.SetFont(KOAMeterFont);

			torvovanCreditsPerLineText.SetFont(torvovanCreditsPerLineFont);
			torvovanLinesPlayedText.SetFont(torvovanLinesPlayedFont);

			torvovanMessageCenterText.SetFont(torvovanMessageCenterFont);
			torvovanMessageStrokeText.SetFont(torvovanMessageStrokeFont);

		}

		/// <summary>
		/// Every overlay sprite starts at fade level 0, so it stays invisible until InitBonus,
		/// AddBaseFreeSpins or TransitionOutOfFreeSpins queue fades on it.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			
			pSprite_TallyTotalWonText = new PhantomSprite(string.Empty, KOAspinsFont);
			pSprite_TallyTotalWonText.SetFadeLevel(0.0f);
			pSprite_TallyTotalWonText.SetMidPosition(0.5042968750f, 0.4326388836f);//458 - 432
			
			// Starts with the text "8" as a placeholder. AddBaseFreeSpins overwrites it with the
			// awarded spin count before fading it in.
			pSprite_TallyText = new PhantomSprite("8", KOAspinsFont);
			pSprite_TallyText.SetFadeLevel(0.0f);
			pSprite_TallyText.SetMidPosition(0.5042968750f, 0.3493055701f);//298 - 349
			
			pSprite_Bonus_Won = new PhantomSprite(pTextureBonus_Won);
			pSprite_Bonus_Won.SetFadeLevel(0.0f);
			pSprite_Bonus_Won.SetMidPosition(0.503906250f, 0.2868055701f);//264 - 286
			
			pSprite_FreeSpinsAwarded = new PhantomSprite(pTextureFreeSpinsAwarded);
			pSprite_FreeSpinsAwarded.SetFadeLevel(0.0f);
			pSprite_FreeSpinsAwarded.SetMidPosition(0.5f, 0.4868055582f);//400 - 486
			
			pSprite_KOABonusTally = new PhantomSprite(pTextureKOABonusTally);
			pSprite_KOABonusTally.SetFadeLevel(0.0f);
			pSprite_KOABonusTally.SetMidPosition(0.5f, 0.409027785f);//337 - 409
			
			pSprite_MoreFreeSpins = new PhantomSprite(pTextureMoreFreeSpins);
			pSprite_MoreFreeSpins.SetFadeLevel(0.0f);
			pSprite_MoreFreeSpins.SetMidPosition(0.5f, 0.4819444418f);//396- 481
			
			// Gets a texture only because PhantomSprite needs one. It is updated but never drawn,
			// and serves as a timer.
			pSprite_DummyTimer = new PhantomSprite(pTextureKOABonusTally);
			pSprite_DummyTimer.SetFadeLevel(0.0f);
		}

		/// <summary>
		/// Builds the paytable navigation buttons and the six reelplate buttons. Only the reelplate
		/// buttons go into pPalette_SJPButtons. The paytable buttons are driven elsewhere through
		/// the base class's fields.
		/// </summary>
		public override void InitButtons()
		{
			base.InitButtons();
			 
			pPalette_SJPButtons = new PhantomButtonPalette();
			// Prompt flashing is turned off for the whole palette. The second argument is a period
			// in milliseconds.
			pPalette_SJPButtons.SetFlashesForPrompt(false, 1500.0f);
			pPalette_SJPButtons.SetActive(true);
			pPalette_SJPButtons.SetVisible(true);

//Start Paylist Buttons**********************************************************
			PhantomRect prevButtonRectangle = (new PhantomRect(0.2281250f, 0.7486111f, 0.1406250f,0.090277776f));
			prevButton = new PhantomButton(prevButtonRectangle,
				prevButtonRectangle,
				prevButtonTextures[0],
				prevButtonTextures[1],
				prevButtonTextures[2],
				prevButtonTextures[3]
				);
			prevButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePrevButtonEvent);
			
			PhantomRect exitButtonRectangle = (new PhantomRect(0.4296875f, 0.7486111f, 0.140625f,0.090277776f));
			exitButton = new PhantomButton(exitButtonRectangle,
				exitButtonRectangle,
				exitButtonTextures[0],
				exitButtonTextures[1],
				exitButtonTextures[2],
				exitButtonTextures[3]
			    );
			exitButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleExitButtonEvent);
			
			PhantomRect nextButtonRectangle = (new PhantomRect(0.6312500f, 0.7486111f, 0.140625f,0.090277776f));
			nextButton = new PhantomButton(nextButtonRectangle,
				nextButtonRectangle,
				nextButtonTextures[0],
				nextButtonTextures[1],
				nextButtonTextures[2],
				nextButtonTextures[3]
			    );
			nextButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleNextButtonEvent);
//End Paylist Buttons ************************************************************

			moMaxBetRect = new PhantomRect(0.7210937500f, 0.7722222f, 0.063281250f, 0.059722222f);
			// Max bet routes to HandleMaxBetButtonEvent, which disables all reelplate buttons
			// before firing MAX_BET when a bet is allowed.
			pButton_SJPMaxBetSpin = new PhantomButton( moMaxBetRect , 
			                                          moMaxBetRect ,
			                                          pTextureMax_Bet_Spin1,
			                                          pTextureMax_Bet_Spin2,
			                                          pTextureMax_Bet_Spin3,
			                                          pTextureMax_Bet_Spin4);
			
			
			pButton_SJPMaxBetSpin.SetControlName(string.Empty);
			pButton_SJPMaxBetSpin.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleMaxBetButtonEvent);
			pButton_SJPMaxBetSpin.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			pButton_SJPMaxBetSpin.SetVisible(true);
			pButton_SJPMaxBetSpin.SetEnabled(true);

			moSpinReelsRect = new PhantomRect(0.6218750f, 0.7666666f, 0.084375f, 0.06666667f);
			// The spin button fires PLAY_REPEAT_BET, the same action as
			// HandlePlayRepeatBetButtonEvent.
			pButton_SJPSpinReels = new PhantomButton( moSpinReelsRect , 
			                                         moSpinReelsRect ,
			                                         pTextureSpin1,
			                                         pTextureSpin2,
			                                         pTextureSpin3,
			                                         pTextureSpin4);

			
			pButton_SJPSpinReels.SetControlName(string.Empty);
			pButton_SJPSpinReels.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleSpinButtonEvent);
			pButton_SJPSpinReels.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			pButton_SJPSpinReels.SetVisible(true);
			pButton_SJPSpinReels.SetEnabled(true);

			moHelpRect = new PhantomRect(0.2898437500f, 0.7708333f, 0.0804687500f, 0.0625f);			
			// The help button opens the menu through HandleSecondaryHelpScreens and plays the
			// paychart "next" sound on release instead of the normal release sound.
			pButton_SJPHelp = new PhantomButton( moHelpRect , 
			                                     moHelpRect ,
			                                    pTextureHelp1,
			                                    pTextureHelp2,
			                                    pTextureHelp3,
			                                    pTextureHelp4);
			
			
			pButton_SJPHelp.SetControlName(string.Empty);
			pButton_SJPHelp.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleSecondaryHelpScreens);
			pButton_SJPHelp.SetEventSounds(mousePressSample, m_pMenuNextButtonSound, mouseOverSample);
			pButton_SJPHelp.SetVisible(true);
			pButton_SJPHelp.SetEnabled(true);

			moCollectRect = new PhantomRect(0.2164062500f, 0.7722222f, 0.0570312500f, 0.06111111f);
			// The collect button routes to the base game's cash-out handler.
			pButton_SJPCollect = new PhantomButton( moCollectRect , 
			                                       moCollectRect ,
			                                      pTextureCollect1,
			                                      pTextureCollect2,
			                                      pTextureCollect3,
			                                      pTextureCollect4);

			pButton_SJPCollect.SetControlName(string.Empty);
			pButton_SJPCollect.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleCashOutButtonEvent);
			pButton_SJPCollect.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			pButton_SJPCollect.SetVisible(true);
			pButton_SJPCollect.SetEnabled(true);

			moChangeDenomRect = new PhantomRect(0.3843750f, 0.7000000f, 0.0867187500f, 0.072222225f);
			pButton_SJPChangeDenom = new PhantomButton( moChangeDenomRect , 
			                                           moChangeDenomRect ,
			                                          pTextureDenom_1,
			                                          pTextureDenom_2,
			                                          pTextureDenom_3,
			                                          pTextureDenom_4);


			pButton_SJPChangeDenom.SetControlName(string.Empty);
			pButton_SJPChangeDenom.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleDenomButton);
			pButton_SJPChangeDenom.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			pButton_SJPChangeDenom.SetVisible(true);
			pButton_SJPChangeDenom.SetEnabled(true);

			moHotHotPenny = new PhantomRect(0.3992187500f, 0.7722222f, 0.2007812600f, 0.07083333f);
			// Routes to the base hot-hot-penny handler. ToggleHotHotMode below then reloads pays
			// and the bonus symbol animation for the new mode.
			pButton_KOAHotHotPennyButton = new PhantomButton( moHotHotPenny , 
			                                        		  moHotHotPenny ,
			                                        		  pTextureHH_BUTTON1,
			                                        		  pTextureHH_BUTTON2,
			                                        		  pTextureHH_BUTTON3,
			                                        		  pTextureHH_BUTTON4 );


			pButton_KOAHotHotPennyButton.SetControlName(string.Empty);
			pButton_KOAHotHotPennyButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleHotHotPennyButtonEvent);
			pButton_KOAHotHotPennyButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			pButton_KOAHotHotPennyButton.SetVisible(true);
			pButton_KOAHotHotPennyButton.SetEnabled(true);

			// Only buttons added here are updated by UpdateReelPlateButtons, so a new reelplate
			// button must be added to the palette as well as to the draw and enable/disable lists.
			pPalette_SJPButtons.AddButton(pButton_SJPMaxBetSpin);
			pPalette_SJPButtons.AddButton(pButton_SJPSpinReels);
			pPalette_SJPButtons.AddButton(pButton_SJPHelp);
			pPalette_SJPButtons.AddButton(pButton_SJPCollect);
			pPalette_SJPButtons.AddButton(pButton_SJPChangeDenom);
			pPalette_SJPButtons.AddButton(pButton_KOAHotHotPennyButton);


		}

		/// <summary>
		/// Builds the pick'em grid from base-class pick tile maps plus the covered-tiles map loaded
		/// in InitPhantomTileMaps, so it must run after that method.
		/// </summary>
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();

			mhhp_pickemBonusGrid = new HhpPickemBonusGrid(
				mhhp_pickAssetsTileMap,
				m_hhpCoveredTilesTileMap,
				mhhp_pickSpinsAnimatingTileMap,
				mhhp_pickPennyAnimatingTileMap);

		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
		}

		/// <summary>
		/// Base reels load their probabilities from mathModel into slotReels and then randomize
		/// their stop positions.
		/// </summary>
		public override void InitReelProbs()
		{
			mathModel.InitReelProbs(slotReels);
			RandomizeAllReelPositions();
		}

		/// <summary>
		/// Free-spin reels only randomize positions. They do not reload probabilities from
		/// mathModel.
		/// </summary>
		public override void InitFreeSpinReelProbs()
		{
			RandomizeAllReelPositions();
		}

		/// <summary>
		/// Clears the end-of-bonus flag so that, while the new free spins run, the meters use the
		/// free-spin layout in RenderCreditAndBetInformation.
		/// </summary>
		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();
			ResetCreditAndBetInfo = false;
		}

		//Start Reelplate Button Methods***********************
		public override void UpdateReelPlateButtons()
		{
			// Updates the palette on every call, including during free spins, when
			// RenderReelPlateButtons draws nothing.
			pPalette_SJPButtons.Update();
		}

		public override void RenderReelPlateButtons()
		{
			// The reelplate buttons are hidden for the whole of free spins.
			if ( !m_bDoingFreeSpins )
			{
				pButton_SJPCollect.Draw();
				pButton_SJPHelp.Draw();
				pButton_SJPSpinReels.Draw();
				pButton_SJPMaxBetSpin.Draw();
				pButton_SJPChangeDenom.Draw();
				pButton_KOAHotHotPennyButton.Draw();
			}
		}

		/// <summary>
		/// Called from HandleReelLandedEvent when reel index 4 lands. This undoes the
		/// DisableReelplateButtons call made when a bet was fired.
		/// </summary>
		private void EnableReelplateButtons()
		{
			pButton_SJPCollect.SetEnabled(true);
			pButton_SJPHelp.SetEnabled(true);
			pButton_SJPSpinReels.SetEnabled(true);
			pButton_SJPMaxBetSpin.SetEnabled(true);
			pButton_SJPChangeDenom.SetEnabled(true);
			pButton_KOAHotHotPennyButton.SetEnabled(true);
		}

		/// <summary>
		/// Blocks further reelplate input while the reels are spinning. Any button added to the
		/// palette also needs a line here and in EnableReelplateButtons.
		/// </summary>
		private void DisableReelplateButtons()
		{
			pButton_SJPCollect.SetEnabled(false);
			pButton_SJPHelp.SetEnabled(false);
			pButton_SJPSpinReels.SetEnabled(false);
			pButton_SJPMaxBetSpin.SetEnabled(false);
			pButton_SJPChangeDenom.SetEnabled(false);
			pButton_KOAHotHotPennyButton.SetEnabled(false);
		}

		//End Reelplate Button Methods*************************

		public override void InitBonus()
		{
			// For the free-spin entry bonus, the tally fades in over 250 ms and is then held by a
			// 2000 ms dummy action. The awarded placard and count text start fading in 250 ms
			// after the tally. UpdateBonus watches the tally's action queue to know when to move
			// on.
			base.InitBonus();
			
			int nextBonusId = GetCurrentBonusID();
			if ( nextBonusId == BONUS_ID_FS_SETUP )
			{
				// The three-argument QueueFade form takes start time, target level and duration.
				// The four-argument form used elsewhere also takes a starting level.
				pSprite_KOABonusTally.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1f, 250f);
				pSprite_KOABonusTally.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2000);
				pSprite_FreeSpinsAwarded.QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 1f, 250f);
				pSprite_TallyText.QueueFade(PhantomUtil.PhantomGetTimeMS()+250, 1f, 250f);
			}
		}
		/// <summary>
		/// Returns an empty string so no "bonus paid" text is shown for this game.
		/// </summary>
		public override string GetBonusPaidText(long credits)
		{
			return string.Empty;
		}

		/// <summary>
		/// Queues the placard bonus that announces free spins: ID 103, shown as triggered for 2000
		/// ms with the HUD hidden, and no payline info. It then fades in the free-spin counter
		/// sprites and plays the trigger sound.
		/// </summary>
		public void AddBaseFreeSpinEntryBonus()
		{
			BonusInformation theBonus = new BonusInformation();
			theBonus.eTaskType			= BonusRoundTasks.BONUS;
			theBonus.iUniqueID			= BONUS_ID_FS_SETUP;
			theBonus.fTimeToShowTriggered	= 2000.0f;
			theBonus.bHideHUDItems		= true;
			theBonus.bNeedsToShowPaylineInfo = false;
			theBonus.fTimeToTransitionOutOf = 0.0f;
			theBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			theBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor( m_eSlotType );
			// Registers symbol 8 as the winning symbol, then marks every visible position that
			// holds the bonus symbol so the payline box outlines those cells.
			theBonus.line.AddWinningSymbol( 8 );
			for(int reel = 0; reel < NUM_REELS; reel++) {
				// Checks rows 1, 2 and 3 of each reel. Row 0 and rows 4 and up are not scanned.
				for(int row = 1; row < 4; row++) {
					if (GetSymbolImageIndex(reel, row) == GetBonusSymbol()) {
						theBonus.line.AddSymbolOfInterest(reel, row);
					}
				}
			}
			// This bonus goes onto GetRelevantTaskQueue(). AddPrePayBonusRoundsToQueue then adds
			// the free-spin bonus to the queue it was given.
			AddBonusToQueue( theBonus , GetRelevantTaskQueue() );
			// The counter sprites wait HHP_BANNER_TRANS_TIME and then appear almost at once,
			// fading from 0 to 1 over 25 ms.
			mhhp_fsNumberGlowSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + HHP_BANNER_TRANS_TIME , 0.0f , 1.0f , 25.0f );
			mhhp_fsRemainingLabelSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + HHP_BANNER_TRANS_TIME , 0.0f , 1.0f , 25.0f );
			mhhp_fsRemainingSpinsValueSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + HHP_BANNER_TRANS_TIME , 0.0f , 1.0f , 25.0f );
			btrigger2.Play();
		}

		/// <summary>
		/// Chooses which bonus rounds to queue before pays. In hot-hot mode, two or more scatters
		/// on a spin that is not a hot-hot respin queue bonus 101 with no triggered delay.
		/// Otherwise three or more scatters start free spins, or retrigger them if free spins are
		/// already running. For example, two scatters outside hot-hot mode queue nothing.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			if (mhhp_hotHotModeActive)
			{
				if ( !mhhp_DoingHotHotRespin )
				{
					if (GetTotalNumberOfSymbolsOnReels(GetScatterSymbol()) > 1)
					{
						BonusInformation theBonus = new BonusInformation();
						theBonus.iUniqueID				= 101;
						theBonus.fTimeToShowTriggered	= 0.0f;
						theBonus.bHideHUDItems			= false;
						AddBonusToQueue( theBonus , theQueue );
					}
				}
			}
			else
			{
				if (GetTotalNumberOfSymbolsOnReels(GetScatterSymbol()) > 2)
				{
					if ( m_bDoingFreeSpins )
					{
						AddBaseFreeSpins( mhhp_baseNumberOfFreeSpins );
					}
					else
					{
						// The order matters: the win offset is set before the entry placard and
						// free-spin bonus are queued. The offset is later added to the free-spin
						// win on the meters and the tally, and cleared after the exit transition.
						SetFreeSpinWinOffset();
						AddBaseFreeSpinEntryBonus();
						AddFreespinBonusToQueue( mhhp_baseNumberOfFreeSpins , theQueue , false );
					}
				}
			}
		}

		/// <summary>
		/// Adds spins to the running count and, unless insta-spins are on, schedules the "more free
		/// spins" placard. With base time T, the tally fades in at T+500 and the count text and
		/// placard at T+800, each over 250 ms. The text and placard fade out at T+2000 over 100 ms,
		/// and the tally at T+2100 over 500 ms.
		/// </summary>
		protected void AddBaseFreeSpins(int numberOfFreeSpins)
		{
			AdjustNumberOfFreeSpins( numberOfFreeSpins , true );

			if( ! bInstaSpinsEnabled )
			{
				float aggregateWaitTime = 2000.0f;
				float baseTime = PhantomUtil.PhantomGetTimeMS();

				mhhp_retriggerSample.Play();
				pSprite_KOABonusTally.QueueFade(baseTime + 500.0f, 0.0f, 1.0f, 250.0f);
				pSprite_TallyText.SetText(numberOfFreeSpins.ToString());
				pSprite_TallyText.QueueFade(baseTime + 800.0f, 0.0f, 1.0f, 250.0f);
				pSprite_MoreFreeSpins.QueueFade(baseTime + 800.0f, 0.0f, 1.0f, 250.0f);

				pSprite_KOABonusTally.QueueFade(baseTime + aggregateWaitTime + 100.0f, 1.0f, 0.0f , 500.0f);
				pSprite_TallyText.QueueFade(baseTime + aggregateWaitTime , 1.0f, 0.0f , 100.0f);
				pSprite_MoreFreeSpins.QueueFade(baseTime + aggregateWaitTime , 1.0f, 0.0f , 100.0f);
			}

		}
	
		/// <summary>
		/// During the entry placard the reels are rendered as well, so the symbols stay visible
		/// behind the overlay.
		/// </summary>
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			
			int currentBonusId = GetCurrentBonusID();
			if ( currentBonusId == BONUS_ID_FS_SETUP )
			{
				RenderReelStuff();
			}
		}

		/// <summary>
		/// While bonus 103 is current, this updates only the three entry-placard sprites and waits
		/// until the tally's queued fade-in and 2000 ms hold are complete.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			
			int currentBonusId = GetCurrentBonusID();
			
			if ( currentBonusId == BONUS_ID_FS_SETUP )
			{
				pSprite_FreeSpinsAwarded.Update();
				pSprite_KOABonusTally.Update();
				pSprite_TallyText.Update();

				if ( pSprite_KOABonusTally.ActionsComplete() )
				{
					CheckPayoutStatus(); // this needs to be done first incase there are no paylines


						// The three placard sprites fade to 0 over 250 ms once the payout check
						// has run.
						pSprite_FreeSpinsAwarded.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250f);
						pSprite_KOABonusTally.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250f);
						pSprite_TallyText.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250f);

				}
			}
		}
		
		/// <summary>
		/// Returns the sample object itself rather than a filename: the lion roar played for
		/// winning wilds.
		/// </summary>
		public override PhantomSample GetWinningWildSoundFilename()
		{
			return koa_lionroar;
		}

		/// <summary>
		/// The first call enters paychart mode at index 0 and broadcasts the show event. Later
		/// calls step forward and wrap. With 9 paycharts, index 8 becomes 9, which is ≥ 9, so it
		/// resets to 0.
		/// </summary>
		public override void DoShowNextPaychart()
		{
			if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
			{
				SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
				m_eRenderState = RenderStates.SHOWING_PAYCHARTS;
				m_iCurrentPaychartIndex = 0;
			}
			else
			{
				if (++m_iCurrentPaychartIndex >= m_iNumberOfPaycharts)
				{
					m_iCurrentPaychartIndex = 0;
				}
				m_pMenuNextButtonSound.Play();
			}
		}

		/// <summary>
		/// Ends free spins. It sets the transition state, fades the free-spin reels out while the
		/// saved base reels fade in over 2500 ms, and schedules the win tally. The tally shows the
		/// free-spin win plus the win offset. For example, 1200 won plus an offset of 300 displays
		/// as 1500 in the current denomination format.
		/// </summary>
		public override void TransitionOutOfFreeSpins()
		{
			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
			ResetFreeSpinSpecificVariables();
			ClearWinningLines();
			SetReelsToFadeOut(2500.0f);
			SetSavedReelsToFadeIn(2500.0f);
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();

			float baseTime = PhantomUtil.PhantomGetTimeMS();
			float aggregateWaitTime = 2500.0f;

			long freeSpinWinAmount = m_i64FreeSpinWinAmount + iFreeSpinWinOffset;
			string creditsText = PhantomSlotUtil.GetCreditsString( freeSpinWinAmount , m_eCurrentDenomination , ! CONFIG_usingCredits , false , CONFIG_usingCredits , m_iBetPerLine);

			// Free-spin music stops before the award placard sound starts, so the two do not
			// overlap.
			StopFreeSpinMusic();

			koa_fspinawardplacard.Play();
			
			// Hot-hot mode uses the base class's flame tally animation. Otherwise the King Of
			// Africa tally sprites are used. Both sequences fade in around T+500 to T+800 and fade
			// out at T+2500, matching the reel crossfade.
			if( mhhp_hotHotModeActive )
			{
				mhhp_tallyAppearsNoPennyAnimSprite.QueueFlipAnimationPlayback(baseTime);
				mhhp_tallyAppearsNoPennyAnimSprite.SetFadeLevel(1.0f);
				mhhp_tallyAppearsNoPennyAnimSprite.QueueStartAnimation(baseTime);
				mhhp_tallyBonusWonSprite.QueueFade(baseTime+500, 0.0f, 1.0f, 200.0f);
				mhhp_tallyBonusWonFontSprite.SetText(creditsText);
				mhhp_tallyBonusWonFontSprite.QueueFade(baseTime+800, 0.0f, 1.0f, 300.0f);
				mhhp_tallyFireMiddleSprite.QueueStartAnimation(baseTime+800);
				mhhp_tallyFireMiddleSprite.QueueFade(baseTime+800, 0.0f, 1.0f, 100.0f);
				mhhp_tallyFireMiddleSprite.QueueFade(baseTime+800+625, 1.0f, 0.0f, 100.0f);
				// Flips the animation direction 1 ms before the 2500 ms mark, just ahead of the
				// fade-out and explosion that start at that mark.
				mhhp_tallyAppearsNoPennyAnimSprite.QueueFlipAnimationPlayback(baseTime + aggregateWaitTime-1.0f);
				mhhp_tallyAppearsNoPennyAnimSprite.QueueFade(baseTime + aggregateWaitTime, 1.0f, 0.0f , 50.0f);
				mhhp_tallyToPicksExplosionAnimSprite.QueueStartAnimation(baseTime + aggregateWaitTime);
				mhhp_tallyBonusWonSprite.QueueFade(baseTime + aggregateWaitTime, 1.0f, 0.0f, 100.0f);
				mhhp_tallyBonusWonFontSprite.QueueFade(baseTime + aggregateWaitTime, 1.0f, 0.0f, 100.0f);

				if (mhhp_featureWildReelInFs)
				{
					mhhp_wildReelSprite[mhhp_wildReelNum].QueueFadeFromCurrent(baseTime, 0.0f, aggregateWaitTime );
				}

			}
			else
			{

				pSprite_TallyTotalWonText.SetText(creditsText);

				pSprite_KOABonusTally.QueueFade(baseTime + 500.0f, 0.0f, 1.0f, 200.0f);
				pSprite_Bonus_Won.QueueFade(baseTime + 800.0f, 0.0f, 1.0f, 300.0f);
				pSprite_TallyTotalWonText.QueueFade(baseTime + 800.0f, 0.0f, 1.0f, 300.0f);		// sprite transition time
				
				pSprite_KOABonusTally.QueueFade(baseTime + aggregateWaitTime, 1.0f, 0.0f, 100.0f);	// animation playback time
				pSprite_Bonus_Won.QueueFade(baseTime + aggregateWaitTime, 1.0f, 0.0f, 100.0f);
				pSprite_TallyTotalWonText.QueueFade(baseTime + aggregateWaitTime, 1.0f, 0.0f, 100.0f);
			}


			// The free-spin counter sprites fade out at the end of the tally, in both modes.
			mhhp_fsNumberGlowSprite.QueueFade(baseTime + aggregateWaitTime , 1.0f, 0.0f , 100.0f );
			mhhp_fsRemainingLabelSprite.QueueFade(baseTime + aggregateWaitTime , 1.0f, 0.0f , 100.0f );
			mhhp_fsRemainingSpinsValueSprite.QueueFade(baseTime + aggregateWaitTime , 1.0f, 0.0f , 100.0f );
			
			// The offset-clear timer runs 3000 ms, longer than the 2500 ms tally, so the tally
			// text is already set before UpdateTransitionOutOfFreeSpinMode clears the offset.
			mhhp_clearOffsetTimer.StartTimer(3000.0f);
			// Together with the 1000 ms dummy action, this lets RenderCreditAndBetInformation
			// switch the meters back to base positions one second into the transition, even while
			// m_bDoingFreeSpins is still true.
			ResetCreditAndBetInfo = true;
			pSprite_DummyTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1000.0f);
		}

		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			base.UpdateTransitionOutOfFreeSpinMode();
			// The offset is cleared once, only after the 3000 ms timer has run out and only if an
			// offset is present.
			if (mhhp_clearOffsetTimer.IsDone() && bHasFreeSpinWinOffset)
			{
				ClearFreeSpinWinOffset();
			}
		}
		
		/// <summary>
		/// Every overlay sprite, including the undrawn timer sprite, must be updated here or its
		/// queued fades and dummy actions never advance.
		/// </summary>
		public override void UpdateGameOverlayLayer()
		{
			base.UpdateGameOverlayLayer();
			pSprite_Bonus_Won.Update();
			pSprite_FreeSpinsAwarded.Update();
			pSprite_KOABonusTally.Update();
			pSprite_MoreFreeSpins.Update();
			pSprite_TallyText.Update();
			pSprite_TallyTotalWonText.Update();
			pSprite_DummyTimer.Update();
		}

		/// <summary>
		/// Draws the placards each frame in layer order: the tally background first, then the
		/// labels and digit texts on top. Faded-out sprites are drawn but not visible.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
			pSprite_KOABonusTally.Draw();
			pSprite_Bonus_Won.Draw();
			pSprite_FreeSpinsAwarded.Draw();
			pSprite_MoreFreeSpins.Draw();
			pSprite_TallyText.Draw();
			pSprite_TallyTotalWonText.Draw();
		}	
		
		/// <summary>
		/// Steps back a paychart only when neither the menu button nor the help button is
		/// mid-click, so a click that opens the paycharts does not also page them. The help button
		/// is reset either way.
		/// </summary>
		public override void HandlePrevButtonEvent(ButtonEvent e)
		{
			if ( !menuButton.IsBeingClicked() && !pButton_SJPHelp.IsBeingClicked() )
				FireAction( SlotActions.SHOW_PREVIOUS_PAYCHART );

			pButton_SJPHelp.ResetButton();
		}

		/// <summary>
		/// After the base toggles the mode, the symbol pays and the bonus symbol animation are
		/// reloaded to match the new mode.
		/// </summary>
		protected override void ToggleHotHotMode()
		{
			base.ToggleHotHotMode();
			
			mathModel.InitSymbolPays( symbolPays , mhhp_hotHotModeActive );
			
			SetBonusSymbolAnim();
		}

		/// <summary>
		/// During free spins, permission is checked with the repeat-bet rule instead of the max-bet
		/// rule. The buttons are disabled only when a bet is allowed, but MAX_BET is always fired
		/// and the action handler decides whether anything happens.
		/// </summary>
		public override void HandleMaxBetButtonEvent(ButtonEvent e)
		{
			if ( m_bDoingFreeSpins )
			{
				if ( OkToFireRepeatBet() )
				{
					DisableReelplateButtons();
				}
			}
			else
			{
				if ( OkToFireMaxBet() )
				{
					DisableReelplateButtons();
				}
			}

			FireAction( SlotActions.MAX_BET );
		}

		/// <summary>
		/// Disables the reelplate buttons only when a repeat bet is allowed, then always fires the
		/// action.
		/// </summary>
		public override void HandlePlayRepeatBetButtonEvent(ButtonEvent e)
		{
			
			if ( OkToFireRepeatBet() )
			{
				DisableReelplateButtons();
			}

			FireAction( SlotActions.PLAY_REPEAT_BET );
		}
		
		public override void HandleSpinButtonEvent(ButtonEvent e)
		{
			
			if ( OkToFireRepeatBet() )
			{
				DisableReelplateButtons();
			}

			FireAction( SlotActions.PLAY_REPEAT_BET );
		}
		
		/// <summary>
		/// Disables the help button while the menu is open so it cannot be reopened.
		/// HandleExitButtonEvent re-enables it.
		/// </summary>
		private void HandleSecondaryHelpScreens(ButtonEvent e)
		{
			pButton_SJPHelp.SetEnabled(false);
			HandleMenuButton(e);
		}

		public override void HandleExitButtonEvent(ButtonEvent e)
		{
			FireAction( SlotActions.CLOSE_PAYCHARTS );
			pButton_SJPHelp.SetEnabled(true);
		}
		
		/// <summary>
		/// Picks the meter layout on each call. The base layout is used outside free spins, and
		/// also once free spins are ending and the 1000 ms dummy timer has run. Otherwise the
		/// free-spin layout is used.
		/// </summary>
		public override void RenderCreditAndBetInformation()
		{
			if (!m_bDoingFreeSpins || (ResetCreditAndBetInfo && pSprite_DummyTimer.ActionsComplete()))
			{
				betText.SetAnchorPosition(new PhantomPoint(0.5730468750f, 0.7493055582f));
				creditsText.SetAnchorPosition(new PhantomPoint(0.2894531250f, 0.7451388836f));
				winText.SetAnchorPosition(new PhantomPoint(0.7105468750f, 0.7451388836f));
			}
			else
			{
				betText.SetAnchorPosition(new PhantomPoint(0.501171875f, 0.7368055582f));
				creditsText.SetAnchorPosition(new PhantomPoint(0.307421875f, 0.739583313f));
				winText.SetAnchorPosition(new PhantomPoint(0.6941406250f, 0.739583313f));
			}

			creditsText.SetText( PhantomSlotUtil.GetCreditsString( m_iCredits , m_eCurrentDenomination , !CONFIG_usingCredits , false , CONFIG_usingCredits , m_iBetPerLine) );
			// Each meter is drawn within a maximum normalized width: 0.15625 for credits and
			// 0.046875 for the bet.
			creditsText.DrawWithinWidth(0.15625f );
			
			betText.SetText(PhantomSlotUtil.GetCreditsString(GetTotalBetAmount(), m_eCurrentDenomination ,  !CONFIG_usingCredits , false , CONFIG_usingCredits , m_iBetPerLine));
			betText.DrawWithinWidth(0.0468750f );

			// Advances the win animation frame once more than 77 ms have passed. After frame 12 it
			// wraps to 0 and clears the first-loop flag, giving 13 frames per loop.
			if (bShowingWinAnimation)
			{
				if ( PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 77.0f )
				{
					if ( ++currentWinAnimFrame >= 13 )
					{
						currentWinAnimFrame = 0;
						bWinAnimFirstLoop = false;
					}
					
					lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
				}
				
				if ( bWinAnimFirstLoop )
				{
					RenderTransform renderTrans =  new RenderTransform();
					renderTrans.color.a = (float)currentWinAnimFrame / 12.0f;
				}
			}

			// During free spins the win meter shows the running free-spin total plus the offset
			// rather than the last spin's win.
			long displayWinAmount = m_iWinAmount;
			if (m_bDoingFreeSpins)
			{
				displayWinAmount = m_i64FreeSpinWinAmount + iFreeSpinWinOffset;
			}
			
			string str = PhantomSlotUtil.GetCreditsString( displayWinAmount  , m_eCurrentDenomination , !CONFIG_usingCredits , false , CONFIG_usingCredits , m_iBetPerLine);
			
			if ( str.Length < 4 )
			{
				winText.SetFont(KOAMeterFont);
			}
			else if ( str.Length < 6 )
			{
				winText.SetFont(KOAMeterFont);
			}
			else
			{
				winText.SetFont(KOAMeterFont);
			}
			winText.SetText( str );
			
			winText.Draw();
		}
		
		public override void RenderDashboardInformationText()
		{

			// The denomination badge appears only when the shared drawDenom flag is set and free
			// spins are not running. Denominations with no case draw no badge.
			if ( TORVOVANFiveReelSlotGame.drawDenom == true && !m_bDoingFreeSpins )
			{
				switch(m_eCurrentDenomination)
				{
					case SlotMachineDenominations.PENNY:                  
						pTextureKOA_1_Cent_Denom.DrawMid( 0.5003906500f , 0.7340278f , null );
					break;
					
					case SlotMachineDenominations.TWO_CENTS:               
						pTextureKOA_2_Cent_Denom.DrawMid( 0.5003906500f , 0.7340278f , null );
					break;
					
					case SlotMachineDenominations.NICKEL:                 
						pTextureKOA_5_Cent_Denom.DrawMid( 0.5003906500f , 0.7340278f , null );
					break;
					
					case SlotMachineDenominations.DIME:                   
						pTextureKOA_10_Cent_Denom.DrawMid( 0.5003906500f , 0.7340278f , null );
					break;
					
					case SlotMachineDenominations.TWENTY_CENTS:     
						pTextureKOA_20_Cent_Denom.DrawMid( 0.5003906500f , 0.7340278f , null );
					break;
					
					case SlotMachineDenominations.QUARTER:              
						pTextureKOA_25_Cent_Denom.DrawMid( 0.5003906500f , 0.7340278f , null );
					break;
					
					case SlotMachineDenominations.HALF_DOLLAR:          
						pTextureKOA_50_Cent_Denom.DrawMid( 0.5003906500f , 0.7340278f , null );
					break;
					
					case SlotMachineDenominations.DOLLAR:               
						pTextureKOA_1_Dollar_Denom.DrawMid( 0.5003906500f , 0.7340278f , null );
					break;
					
					case SlotMachineDenominations.TWO_DOLLARS:          
						pTextureKOA_2_Dollar_Denom.DrawMid( 0.5003906500f , 0.7340278f , null );
					break;
					
					case SlotMachineDenominations.FIVE_DOLLARS:             
						pTextureKOA_5_Dollar_Denom.DrawMid( 0.5003906500f , 0.7340278f , null );
					break;
					
					case SlotMachineDenominations.TEN_DOLLARS:          
						pTextureKOA_10_Dollar_Denom.DrawMid( 0.5003906500f , 0.7340278f , null );
					break;
					
					case SlotMachineDenominations.TWENTY_DOLLARS:       
						pTextureKOA_20_Dollar_Denom.DrawMid( 0.5003906500f , 0.7340278f , null );
					break;
					
					case SlotMachineDenominations.FIFTY_DOLLARS:        
						pTextureKOA_50_Dollar_Denom.DrawMid( 0.5003906500f , 0.7340278f , null );
					break;
					
					case SlotMachineDenominations.ONE_HUNDRED_DOLLARS:  
						pTextureKOA_1OO_Dollar_Denom.DrawMid( 0.5003906500f , 0.7340278f , null );
					break;
					
 				}
          }//(drawDenom)
			

			//messages
			if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
			{
				SetMessageText( currentWinningLines[m_iCurrentWinningLineIndex].text , currentWinningLines[m_iCurrentWinningLineIndex].payboxColor );
			}
			else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				SetMessageText("BONUS!" ,  new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
				SetMessageText("BONUS!",  new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if (m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
			{
				SetMessageText("Good Luck!" ,  new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if (m_bDoingFreeSpins)
			{
				SetMessageText("Bonus Reels In Play" ,  new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else
			{
				SetMessageText(string.Empty ,  new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}

			if (m_bDoingFreeSpins)
			{
				SetMessagePosition(0.498828125f, 0.6770833f);
			}
			else
			{
				SetMessagePosition(0.498828125f, 0.6770833f);
			}
			// The stroke text is drawn before the centre text.
			torvovanMessageStrokeText.Draw();
			torvovanMessageCenterText.Draw();
		}

		/// <summary>
		/// The respin set uses different tile indices from the base set. Slot 8 is rebuilt with no
		/// second tile map, replacing whatever SetBonusSymbolAnim last put there.
		/// </summary>
		protected override void SetRespinAnimatingSymbols()
		{

			// Start with blanks because wilds and bonus are very different
			// and you want them to stand out on the reels.
			animatingSymbols[0] = new AnimatingTileMap(mhhp_symbolsTileMap, null, 121, 0, 0);
			animatingSymbols[8] = new AnimatingTileMap(mhhp_symbolsTileMap, null, MAX_SYMBOL_COUNT, 0, 0);

			animatingSymbols[1] = new AnimatingTileMap(mhhp_symbolsTileMap, null, 205, 0, 0);
			animatingSymbols[2] = new AnimatingTileMap(mhhp_symbolsTileMap, null, 168, 0, 0);
			animatingSymbols[3] = new AnimatingTileMap(mhhp_symbolsTileMap, null, 115, 0, 0);
			animatingSymbols[4] = new AnimatingTileMap(mhhp_symbolsTileMap, null, 119, 0, 0);
			animatingSymbols[5] = new AnimatingTileMap(mhhp_symbolsTileMap, null, 258, 0, 0);
			animatingSymbols[6] = new AnimatingTileMap(mhhp_symbolsTileMap, null, 253, 0, 0);
			animatingSymbols[7] = new AnimatingTileMap(mhhp_symbolsTileMap, null, 255, 0, 0);
		}

		/// <summary>
		/// Builds base-game animations for symbol slots 0 to 7. Only slot 0 gets a second tile map
		/// and frame range. Slot 8 is then set by SetBonusSymbolAnim so that it matches the current
		/// mode.
		/// </summary>
		protected override void setBaseAnimatingSymbols()
		{
			//	Start with blanks because wilds and bonus are very different and you want them to stand out on your reels.
			animatingSymbols[0] = new AnimatingTileMap(mhhp_symbolsTileMap, mhhp_symbolsTileMap, 120, 206, 251);
			animatingSymbols[1] = new AnimatingTileMap(mhhp_symbolsTileMap, null, 169, 0, 0);
			animatingSymbols[2] = new AnimatingTileMap(mhhp_symbolsTileMap, null, 122, 0, 0);
			animatingSymbols[3] = new AnimatingTileMap(mhhp_symbolsTileMap, null, 114, 0, 0);
			animatingSymbols[4] = new AnimatingTileMap(mhhp_symbolsTileMap, null, 118, 0, 0);
			animatingSymbols[5] = new AnimatingTileMap(mhhp_symbolsTileMap, null, 257, 0, 0);
			animatingSymbols[6] = new AnimatingTileMap(mhhp_symbolsTileMap, null, 252, 0, 0);
			animatingSymbols[7] = new AnimatingTileMap(mhhp_symbolsTileMap, null, 254, 0, 0);
			SetBonusSymbolAnim();
		}
		
		/// <summary>
		/// Slot 8 animates over frames 57 to 113 in hot-hot mode and frames 0 to 56 otherwise.
		/// ToggleHotHotMode calls this so the animation follows the mode.
		/// </summary>
		private void SetBonusSymbolAnim()
		{
			if (mhhp_hotHotModeActive)
			{
				animatingSymbols[8] = new AnimatingTileMap(mhhp_symbolsTileMap, mhhp_symbolsTileMap, MAX_SYMBOL_COUNT, 57, 113);
			}
			else
			{
				animatingSymbols[8] = new AnimatingTileMap(mhhp_symbolsTileMap, mhhp_symbolsTileMap, MAX_SYMBOL_COUNT, 0, 56);
			}
		}

		
		/// <summary>
		/// Rolls the pending payout into the win and credit meters in steps. Insta-spins move
		/// everything at once and zero the timer, so the 15 ms check below passes at once and runs
		/// the finish branch. Otherwise each call more than 15 ms after the last step adds one
		/// step. Each step is 1% of the total win, at least 1.
		/// </summary>
		public override void UpdatePayingOutState()
		{
			if ( bInstaSpinsEnabled )
			{
				m_fCreditPaidOutTimer = 0.0f;
				m_iWinAmount += m_i64CreditsToPayout;
				m_iCredits += m_i64CreditsToPayout;
				m_i64CreditsToPayout = 0;
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = 0.0f;
			}

			if ( PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > 15.0f )
			{
				if (m_i64CreditsToPayout > 0)
				{
					
					// Worked example with credits off and a line bet of 100: a total win of 2500
					// becomes factor 25, 25/100 = 0 is raised to 1, then multiplied by 100 for a
					// step of 100. With credits on, the same win gives a step of 25.
					long factor = GetTotalWinAmount();
					
					//when not using credits with a line bet of 100 or more, scale the factor down to keep the rollup rate.
					if( CONFIG_usingCredits == false && m_iBetPerLine >= 100 )
					{
						factor /= 100;
					}
									
									
					long payOut = factor / 100;
					
					if (payOut == 0)
						payOut = 1;
						
					if( CONFIG_usingCredits == false && m_iBetPerLine >= 100 )
					{
						payOut *= 100;
					}
						
					// The last step is capped at what remains, so m_i64CreditsToPayout never goes
					// below zero.
					if (m_i64CreditsToPayout >= payOut)
					{
						m_iWinAmount += payOut;
						m_iCredits += payOut;
						m_i64CreditsToPayout -= payOut;
					}
					else
					{
						m_iWinAmount += m_i64CreditsToPayout;
						m_iCredits += m_i64CreditsToPayout;
						m_i64CreditsToPayout = 0;
					}
					
					m_fStateUpdateTimer= PhantomUtil.PhantomGetTimeMS();
				}

				// Runs once the payout reaches zero, in the same call as the last step. It stops
				// the coin spray and counter sound, resumes free-spin music if needed, and runs
				// the payout check only when m_bNeedToCheckPayoutStatus is set.
				if (m_i64CreditsToPayout == 0)
				{


					pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());


					bShowingWinAnimation = false;

					//stop counter
					StopCreditCounterLoop();

					if ( m_bDoingFreeSpins )
					{
						ContinueFreeSpinMusic();
					}

					if ( !m_bShownAllWinningPaylines )
					{
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					}

					if ( m_bNeedToCheckPayoutStatus )
					{
						CheckPayoutStatus();
					}
				}
				
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}

		/// <summary>
		/// The free-spin version of the rollup uses the same 1% step rule, but adds to
		/// m_i64FreeSpinWinAmount instead of m_iCredits. It also finishes differently, described
		/// below.
		/// </summary>
		public override void UpdateFreeSpinsPayingOutState()
		{
			if ( bInstaSpinsEnabled )
			{
				m_fCreditPaidOutTimer = 0.0f;
				m_iWinAmount += m_i64CreditsToPayout;
				m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
				m_i64CreditsToPayout = 0;
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = 0.0f;
			}

			if ( PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > 15.0f )
			{
				if (m_i64CreditsToPayout > 0)
				{
					
					long factor = GetTotalWinAmount();
					
					//when not using credits with a line bet of 100 or more, scale the factor down to keep the rollup rate.
					if( CONFIG_usingCredits == false && m_iBetPerLine >= 100 )
					{
						factor /= 100;
					}
									
					
					
					long payOut = factor / 100;
					
					if (payOut == 0)
						payOut = 1;
					
					if( CONFIG_usingCredits == false && m_iBetPerLine >= 100 )
					{
						payOut *= 100;
					}

					if (m_i64CreditsToPayout >= payOut)
					{
						m_iWinAmount += payOut;
						m_i64FreeSpinWinAmount += payOut;
						m_i64CreditsToPayout -= payOut;
					}
					else
					{
						m_iWinAmount += m_i64CreditsToPayout;
						m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
						m_i64CreditsToPayout = 0;
					}
					
					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				}
				else
				{


					pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());

					bShowingWinAnimation = false;

					// If the counter sound is still playing, the free-spin music fades back in
					// over 1000 ms before the counter loop is stopped.
					if ( m_pSlotCounterLoop.IsPlaying() && m_pSampleFreeSpinMusic != null )
					{
						m_pSampleFreeSpinMusic.SetFadeIn(1000.0f, 100, 2);
					}
					//stop counter
					StopCreditCounterLoop();

					if ( !m_bShownAllWinningPaylines )
					{
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					}

					if ( PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 2000.0f )
					{
						CheckPayoutStatus();
					}
				}
				
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		
		/// <summary>
		/// Stops the coin spray along with the counter loop, so every caller that ends the rollup
		/// also ends the spray.
		/// </summary>
		public override void StopCreditCounterLoop()
		{
			m_pSlotCounterLoop.Stop();
			pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
		}

		/// <summary>
		/// Free spins always use sample pair 0. Base wins pick index 1 + Random.Range(0, 4), and
		/// since the integer Range excludes its upper bound, that gives 1 to 4. The counter starts
		/// from the free-spin total or from the credits, matching which meter the rollup increases.
		/// </summary>
		public override void PlayPayingOutSound()
		{
			int soundIndex = m_bDoingFreeSpins ? 0 : 1 + UnityEngine.Random.Range(0, 4);
			float stingerDuration = 0.0f;
			if (m_bDoingFreeSpins)
			{
				// The stinger duration is 200 ms in free spins and 100 ms in the base game.
				stingerDuration = 200.0f;
			}
			else
			{
				stingerDuration = 100.0f;
			}
			
			m_pSlotCounterLoop.Start(bangSamples[soundIndex], stingerSamples[soundIndex], stingerDuration);
			m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS(); 
			if (m_bDoingFreeSpins)
			{
				m_iCreditCounterStartValue = m_i64FreeSpinWinAmount;
			}
			else
			{
				m_iCreditCounterStartValue = m_iCredits;
			}
			m_iCreditCounterWinValue = GetTotalWinAmount();
			m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
			m_bShouldDoFreeSpinMusicFadeIn = true;
		}

		/// <summary>
		/// Re-enables the reelplate buttons only when reel index 4 reports landing. Landing events
		/// for other reels leave them disabled.
		/// </summary>
		public override void HandleReelLandedEvent(int reel, int row)
		{
			base.HandleReelLandedEvent(reel, row);
			
			if ( reel == 4 )
			{
				EnableReelplateButtons();
			}
		}

		/// <summary>
		/// Rebinds the wild reel animation to its tile map on focus.
		/// </summary>
		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();
			mhhp_wildReelAnimatingTileMap.SetPhantomTileMap( mhhp_wildReelTileMap , null );
		}
		
		public override void PlayWildReelSound()
		{
			koa_girafewild_v2.Play();
		}
		
		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();
		}
		
		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
		}

		/// <summary>
		/// Flushes this game's bundle after the base flush, using the bundle field kept after
		/// loading.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			bundle.Flush();
		}

		/// <summary>
		/// Display name of the game.
		/// </summary>
		public override string GetSlotName()
		{
			return "King Of Africa";
		}
		#endregion	
	}
}
