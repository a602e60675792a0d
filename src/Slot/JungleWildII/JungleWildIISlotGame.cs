/*
 * Defines one slot game on top of the base slot framework. It supplies its own assets, screen
 * layout, symbol tables and sounds, and the framework drives it through the overridden hooks.
 * Loading runs as a coroutine queued by AddInitAssetBundlesMethods, which pulls textures, JSON
 * atlas data and samples out of a single asset bundle one item per frame. The later InitPhantom*
 * methods build drawables, tile maps and sprites from the fields that coroutine sets, so they rely
 * on those fields already being filled. The JW2_SYMBOL_* constants are the shared index into the
 * base, free-spin and animating symbol arrays, and InitMathModel maps the math model's own symbol
 * ids onto them. At spin time the class rotates an info-text banner, reapplies free-spin reel
 * probabilities and plays a sound for the best wild, idol or shield payline win.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml.Serialization;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.JungleWildII
{
    /// <summary>
    /// Feeds game-specific data to TORVOVANMoneyBurstSlotGame2 through overridden Init* hooks and
    /// getters; the getters near the end hand the base class the sample and tile-map fields that
    /// are loaded and built here.
    /// </summary>
    public class JungleWildIISlotGame : TORVOVANMoneyBurstSlotGame2
    {
        /// <summary>
        /// Version number passed together with the bundle name to PhantomAssetBundle.Init in
        /// InitAssetBundles.
        /// </summary>
        protected static int JungleWildIISlotGameBundleVersion = 1;

        /// <summary>
        /// Screen size in pixels, passed to every PhantomTileMap built here; the normalized rects
        /// in InitPreAssetVariables work out to whole pixels at this size.
        /// </summary>
        protected const int SCREEN_WIDTH = 1280;
        protected const int SCREEN_HEIGHT = 720;

        /// <summary>
        /// Public field that InitMathModel, InitSymbolPays and the reel probability methods all
        /// call into, so it must be assigned before any of them runs.
        /// </summary>
        public JungleWildIIMathClass mathModel;

		/// <summary>
		/// Symbol ids, used as indices into tileMapSymbols, tileMapFSSymbols, animatingSymbols and
		/// iSymbolRank; JW2_SYMBOL_COUNT (13) sizes those arrays, so adding a symbol needs a new id
		/// below it and an entry in every table.
		/// </summary>
		protected const int JW2_SYMBOL_IDOL = 0;
		protected const int JW2_SYMBOL_SHIELD = 1;
        protected const int JW2_SYMBOL_NECKLACE = 2;
        protected const int JW2_SYMBOL_PENDANT = 3;
		protected const int JW2_SYMBOL_HEADDRESS = 4;
        protected const int JW2_SYMBOL_FROG = 5;
		protected const int JW2_SYMBOL_MONKEY = 6;
		protected const int JW2_SYMBOL_TOUCAN = 7;
		protected const int JW2_SYMBOL_BIRD = 8;
		protected const int JW2_SYMBOL_FLOWER = 9;
		protected const int JW2_SYMBOL_ORCHID = 10;
		protected const int JW2_SYMBOL_BONUS = 11;
        protected const int JW2_SYMBOL_WILD = 12;
        protected const int JW2_SYMBOL_COUNT = 13;

        protected int bonusSymbolsLanded = 0;

		/// <summary>
		/// Ranks of the three highest-paying symbols, where a lower value pays more; the values
		/// index pSample_JungleWildIIHighestPayingSymbols (COUNT = 3 matches its length) and are
		/// also written into iSymbolRank for those symbols.
		/// </summary>
		protected enum HighPayingSymbols
		{
			WILD,
            IDOL,
			SHIELD,
			COUNT
		}

        /// <summary>
        /// The bundle stays referenced after loading so that FlushAllTextures can call Flush on it;
        /// jsonData holds the atlas data that every tile map is cut from.
        /// </summary>
        protected PhantomAssetBundle bundle;
        protected PhantomJSONData jsonData;

        //level 0 textures for alpha
        protected PhantomTexture pTexture_ReelPlateCash;
        protected PhantomTexture pTexture_ReelPlateCredits;
        protected PhantomTexture pTexture_HelpScreenCash;
        protected PhantomTexture pTexture_HelpScreenCredits;

        //level 0 for nonAlpha
        protected PhantomTileMap tileMapAnimatedSymbols;
        /// <summary>
        /// Thirteen entries, one per symbol id; ChangeToBaseSymbols and ChangeToFreeSpinSymbols
        /// swap these two sets into animatingSymbols.
        /// </summary>
        protected PhantomTileMap[] tileMapSymbols = new PhantomTileMap[13];
        protected PhantomTileMap[] tileMapFSSymbols = new PhantomTileMap[13];

        protected PhantomTileMap pTileMap_InfoText;
        protected PhantomTileMap pTileMap_FreeSpinsTransitionMessage;
        /// <summary>
        /// Two retrigger message maps, returned as the same array by GetFreeSpinsRetriggerTileMap.
        /// </summary>
        protected PhantomTileMap[] pTileMap_Retrigger = new PhantomTileMap[2];

        protected AnimatingTileMap pAnims_FreeSpinsTransitionRedBall;

        protected PhantomSprite pSpr_InfoText;

        /// <summary>
        /// Two ambience loops, returned as the ambient music set by GetAmbientMusicSample.
        /// </summary>
        protected PhantomSample[] pSample_JungleWildIIAmbience = new PhantomSample[2];
        protected PhantomSample pSample_JungleWildIIFreeSpinMusic;
        protected PhantomSample pSample_JungleWildIIFreeSpinBangupLoops;
        protected PhantomSample pSample_JungleWildIIFreeSpinBangupStingers;
        protected PhantomSample pSample_JungleWildIIBonusIntroLoop;
        protected PhantomSample pSample_JungleWildIIBonusEnd;
        protected PhantomSample pSample_JungleWildIIAnticipationSound;
        protected PhantomSample[] pSample_JungleWildIIBonusTrigger = new PhantomSample[3];
		/// <summary>
		/// Sixteen win-line samples; this array's length also feeds the progress total in
		/// AddInitAssetBundlesMethods, so resizing it keeps that total in step.
		/// </summary>
		protected PhantomSample[] pSample_JungleWildIIWinLine = new PhantomSample[16];
        /// <summary>
        /// Seven separate PhantomSample instances each, every one loading the same loop or stinger
        /// sound in InitBangupLoopSamples and InitBangupStingerSamples.
        /// </summary>
        protected PhantomSample[] pSample_JungleWildIIBaseGameBangupLoops = new PhantomSample[7];
        protected PhantomSample[] pSample_JungleWildIIBaseGameBangupStingers = new PhantomSample[7];
        protected PhantomSample[] pSample_JungleWildIIHighestPayingSymbols = new PhantomSample[3];

		/// <summary>
		/// Tile boundaries of the info banner: message k plays from entry k up to entry k+1, so
		/// nine boundaries describe eight messages.
		/// </summary>
		protected int[] iFramesForInfoText = new int[9];

		/// <summary>
		/// iInfoSpinTracker counts spin resets from 0 up to 4; iInfoTextTracker selects the current
		/// banner message, from 0 to 7.
		/// </summary>
		protected int iInfoSpinTracker = 0;
		protected int iInfoTextTracker = 0;

		public JungleWildIISlotGame()
        {
        }

        public override string GetSlotName()
        {
            return "Jungle Wild II";
        }

        /// <summary>
        /// Maps a bonus id to a stats label: ids 0, 1 and 2 share the free spins label, 5 gets the
        /// retrigger label, and any other id, including 3 and 4, yields an empty string.
        /// </summary>
        public static String GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case 0:
                    {
                        return "Free Spins";
                    }
                case 1:
                    {
                        return "Free Spins";
                    }
                case 2:
                    {
                        return "Free Spins";
                    }
                case 5:
                    {
                        return "Free Spins Retriggered!";
                    }
                default:
                    {
                        return String.Empty;
                    }
            }
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // Gives each of the 13 symbol ids an animation slot, matching the animatingSymbols
            // array built in InitAnimatingTileMaps.
            animatingSymbolCount = JW2_SYMBOL_COUNT;

            // Six paycharts, matching the six payglass pages that InitAssetBundles loads and
            // InitPhantomTextures wraps.
            m_iNumberOfPaycharts = 6;
            m_iNumberOfPaylines = 60;
            m_iPaylinesBetCount = 60;
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            m_iLinesPerBet = 2;

			// Each rect value is a screen fraction that gives a whole pixel count when multiplied
			// by 1280 or 720; for example, the paychart starts at 0.13046876 × 1280 = 167 and
			// 0.011111111 × 720 = 8 and spans 960 × 563.
			paychartDrawRect = new PhantomRect(0.13046876f, 0.011111111f, 0.75f, 0.78194445f);
			paychartButtonPanelDrawRect = new PhantomRect(0.3359375f, 0.7152778f, 0.32734376f, 0.06111111f);
			paychartPrevButtonMODrawRect = new PhantomRect(0.3453125f, 0.7236111f, 0.0375f, 0.030555556f);
			paychartPrevButtonMTDoTransitionRect = new PhantomRect(0.3078125f, 0.7236111f, 0.075f, 0.030555556f);
			paychartPrevButtonDisabledDrawRect = new PhantomRect(0.0328125f, 0.7236111f, 0.0375f, 0.030555556f);
			paychartReturnButtonMODrawRect = new PhantomRect(0.4421875f, 0.7236111f, 0.11484375f, 0.033333335f);
			paychartReturnButtonMTDoTransitionRect = new PhantomRect(0.4421875f, 0.7236111f, 0.11484375f, 0.033333335f);
			paychartReturnButtonDisabledDrawRect = new PhantomRect(0.4421875f, 0.7236111f, 0.11484375f, 0.033333335f);
			paychartNextButtonMODrawRect = new PhantomRect(0.61640626f, 0.7236111f, 0.0375f, 0.030555556f);
			paychartNextButtonMTDoTransitionRect = new PhantomRect(0.61640626f, 0.7236111f, 0.075f, 0.030555556f);
			paychartNextButtonDisabledDrawRect = new PhantomRect(0.61640626f, 0.7236111f, 0.0375f, 0.030555556f);

			// Read by ResetSpinBasedVariables; each entry must be a tile that exists in
			// pTileMap_InfoText.
			iFramesForInfoText[0] = 0;
			iFramesForInfoText[1] = 6;
			iFramesForInfoText[2] = 11;
			iFramesForInfoText[3] = 18;
			iFramesForInfoText[4] = 23;
			iFramesForInfoText[5] = 29;
			iFramesForInfoText[6] = 34;
			iFramesForInfoText[7] = 41;
			iFramesForInfoText[8] = 46;
        }

        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();

			// The weight equals the number of InitCoroutineQueue.Increment calls in
			// InitAssetBundles. That is 33 fixed steps (10 atlas textures, the JSON, 2 reel
			// plates, 6 pages, 3 symbol sounds, 2 ambience loops, 4 bonus and anticipation sounds,
			// 1 step with no load, 2 reel stops and 2 bangup groups) plus one step per
			// bonus-trigger and win-line sample: 33 + 3 + 16 = 52.
			InitCoroutineQueue.Add(InitAssetBundles(), 33 + pSample_JungleWildIIBonusTrigger.Length + pSample_JungleWildIIWinLine.Length);
        }

        /// <summary>
        /// Loads every asset from one bundle, yielding after each item so the work spreads over
        /// frames and reporting each item to the progress queue; it finishes by unloading the
        /// bundle and closing its queue entry.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            int i = 0;
            bundle = new PhantomAssetBundle();
            bundle.Init("JungleWildII.unity3d", JungleWildIISlotGameBundleVersion);
            
			// Nothing can be loaded until the bundle reports ready, so this polls once per frame.
			while (!bundle.ReadyForLoad())
            {
                yield return null;
            }

            // These ten names serve twice: as the texture names loaded below and as the atlas set
            // handed to jsonData.Load, which receives the textures in the same order.
            string[] jsonFilenameArray = new string[] { "AlphaAssets1", "AlphaAssets2", "AlphaAssets3", "NonAlphaAssets1", "NonAlphaAssets2", "NonAlphaAssets3", "NonAlphaAssets4", "NonAlphaAssets5", "NonAlphaAssets6", "NonAlphaAssets7" };
            Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];

            i = 0;
            while (i < jsonFilenameArray.Length)
            {
                // Loads one texture per frame, and each texture counts as one progress step.
                textureArray[i] = bundle.Load<Texture2D>(jsonFilenameArray[i], "");
                InitCoroutineQueue.Increment();
                yield return null;

                i++;
            }

            // Runs after the texture loop because jsonData.Load takes the filled textureArray.
            jsonData = new PhantomJSONData();
            jsonData.Load(bundle, jsonFilenameArray, "", textureArray);
			InitCoroutineQueue.Increment();
            yield return null;

            reelPlateTexture = bundle.Load<Texture2D>("BaseGameReelPlate", "");
            InitCoroutineQueue.Increment();
            yield return null;

            freeSpinReelPlateTexture = bundle.Load<Texture2D>("FSReelPlate", "");
            InitCoroutineQueue.Increment();
            yield return null;

            payglass1Texture = bundle.Load<Texture2D>("Page1", "");
            InitCoroutineQueue.Increment();
            yield return null;

            payglass2Texture = bundle.Load<Texture2D>("Page2", "");
            InitCoroutineQueue.Increment();
            yield return null;

            payglass3Texture = bundle.Load<Texture2D>("Page3", "");
            InitCoroutineQueue.Increment();
            yield return null;

            payglass4Texture = bundle.Load<Texture2D>("Page4", "");
            InitCoroutineQueue.Increment();
            yield return null;

            payglass5Texture = bundle.Load<Texture2D>("Page5", "");
            InitCoroutineQueue.Increment();
            yield return null;

			payglass6Texture = bundle.Load<Texture2D>("Page6", "");
			InitCoroutineQueue.Increment();
			yield return null;

			// Indexed by HighPayingSymbols so that PlayWinningSymbolSound and PreSpinCleanUp find
			// the same sample by rank.
			pSample_JungleWildIIHighestPayingSymbols[(int)HighPayingSymbols.WILD] = new PhantomSample();
			pSample_JungleWildIIHighestPayingSymbols[(int)HighPayingSymbols.WILD].LoadSound(bundle, "JW2_WILD");
			InitCoroutineQueue.Increment();
			yield return null;

			pSample_JungleWildIIHighestPayingSymbols[(int)HighPayingSymbols.IDOL] = new PhantomSample();
			pSample_JungleWildIIHighestPayingSymbols[(int)HighPayingSymbols.IDOL].LoadSound(bundle, "JW2_IDOL");
			InitCoroutineQueue.Increment();
			yield return null;

			pSample_JungleWildIIHighestPayingSymbols[(int)HighPayingSymbols.SHIELD] = new PhantomSample();
			pSample_JungleWildIIHighestPayingSymbols[(int)HighPayingSymbols.SHIELD].LoadSound(bundle, "JW2_SHIELD");
			InitCoroutineQueue.Increment();
			yield return null;

            pSample_JungleWildIIAmbience[0] = new PhantomSample();
            pSample_JungleWildIIAmbience[0].LoadSound(bundle, "JungleWild_Norvatix_Drums_LOOP");
			InitCoroutineQueue.Increment();
			yield return null;

			pSample_JungleWildIIAmbience[1] = new PhantomSample();
			pSample_JungleWildIIAmbience[1].LoadSound(bundle, "JungleWild_Norvatix_SFX_LOOP");
			InitCoroutineQueue.Increment();
			yield return null;

            pSample_JungleWildIIBonusIntroLoop = new PhantomSample();
            pSample_JungleWildIIBonusIntroLoop.LoadSound(bundle, "BONUS_INTRO");
            InitCoroutineQueue.Increment();
            yield return null;

            pSample_JungleWildIIBonusEnd = new PhantomSample();
            pSample_JungleWildIIBonusEnd.LoadSound(bundle, "BONUS_OUTRO");
            InitCoroutineQueue.Increment();
            yield return null;

            pSample_JungleWildIIFreeSpinMusic = new PhantomSample();
            pSample_JungleWildIIFreeSpinMusic.LoadSound(bundle, "BONUS_LOOP");
            InitCoroutineQueue.Increment();
            yield return null;

			pSample_JungleWildIIAnticipationSound = new PhantomSample();
			pSample_JungleWildIIAnticipationSound.LoadSound(bundle, "ANTICIPATION");
			InitCoroutineQueue.Increment();
			yield return null;

			// Advances progress without loading anything; this is one of the 33 fixed steps
			// counted in AddInitAssetBundlesMethods.
			InitCoroutineQueue.Increment();
			yield return null;

            // reelstop and reelstopchunk are only loaded here, not created, so both must already
            // exist when this runs.
            reelstop.LoadSound(bundle, "REELSTOP");
            InitCoroutineQueue.Increment();
            yield return null;

            reelstopchunk.LoadSound(bundle, "CHUNKREELSTOP");
            InitCoroutineQueue.Increment();
            yield return null;

			i = 0;
			while(i < pSample_JungleWildIIBonusTrigger.Length)
            {
				pSample_JungleWildIIBonusTrigger[i] = new PhantomSample();
				// Sound names are 1-based: index 0 loads JG_Bonus_Trig1 and index 2 loads
				// JG_Bonus_Trig3.
				pSample_JungleWildIIBonusTrigger[i].LoadSound(bundle, "JG_Bonus_Trig" + (i + 1).ToString());
				InitCoroutineQueue.Increment();
				yield return null;

				i++;
			}

            i = 0;
            while(i < pSample_JungleWildIIWinLine.Length)
            {
                pSample_JungleWildIIWinLine[i] = new PhantomSample();
				pSample_JungleWildIIWinLine[i].LoadSound(bundle, "JW2_BASEGAME_WINLINE_" + (i + 1).ToString());
                InitCoroutineQueue.Increment();
                yield return null;

                i++;
            }

            // Each helper loads several samples but counts as a single progress step.
            InitBangupLoopSamples();
			InitCoroutineQueue.Increment();
			yield return null;

            InitBangupStingerSamples();
			InitCoroutineQueue.Increment();
			yield return null;

			// Runs only after every asset above has been taken from the bundle; EndInitCoroutine
			// then closes this queue entry.
			bundle.Unload();
			InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Creates the free-spin loop and seven base-game loops; each base-game slot gets its own
        /// PhantomSample object instead of sharing one.
        /// </summary>
        private void InitBangupLoopSamples()
        {
            pSample_JungleWildIIFreeSpinBangupLoops = new PhantomSample();
            pSample_JungleWildIIFreeSpinBangupLoops.LoadSound(bundle, "Bonus_Bangup_LOOP");
            
            for (int i = 0; i < pSample_JungleWildIIBaseGameBangupLoops.Length; i++)
            {
                pSample_JungleWildIIBaseGameBangupLoops[i] = new PhantomSample();
                pSample_JungleWildIIBaseGameBangupLoops[i].LoadSound(bundle, "Base_Bangup_LOOP");
            }
        }

        /// <summary>
        /// Same pattern as InitBangupLoopSamples, for the stinger sounds.
        /// </summary>
        private void InitBangupStingerSamples()
        {
            pSample_JungleWildIIFreeSpinBangupStingers = new PhantomSample();
            pSample_JungleWildIIFreeSpinBangupStingers.LoadSound(bundle, "Bonus_Bangup_STINGER");

            for (int i = 0; i < pSample_JungleWildIIBaseGameBangupStingers.Length; i++)
            {
                pSample_JungleWildIIBaseGameBangupStingers[i] = new PhantomSample();
                pSample_JungleWildIIBaseGameBangupStingers[i].LoadSound(bundle, "Base_Bangup_STINGER");
            }
        }

        /// <summary>
        /// Wraps the textures loaded by InitAssetBundles, so it relies on that coroutine having set
        /// them; both reel plates share one size and source rect, and all six pages share one
        /// offset.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            reelPlateDrawable = new PhantomTexture(reelPlateTexture, 0.75f, 0.8333333f, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));
            freeSpinReelPlateDrawable = new PhantomTexture(freeSpinReelPlateTexture, 0.75f, 0.8333333f, new PhantomRect(0f, 0f, 0.9375f, 0.5859375f));

			payglass1Drawable = new PhantomTexture(payglass1Texture, 1f, 1f, new PhantomRect(0.008203125f, 0.00069444446f, 1f, 1f));
			payglass2Drawable = new PhantomTexture(payglass2Texture, 1f, 1f, new PhantomRect(0.008203125f, 0.00069444446f, 1f, 1f));
			payglass3Drawable = new PhantomTexture(payglass3Texture, 1f, 1f, new PhantomRect(0.008203125f, 0.00069444446f, 1f, 1f));
			payglass4Drawable = new PhantomTexture(payglass4Texture, 1f, 1f, new PhantomRect(0.008203125f, 0.00069444446f, 1f, 1f));
            payglass5Drawable = new PhantomTexture(payglass5Texture, 1f, 1f, new PhantomRect(0.008203125f, 0.00069444446f, 1f, 1f));
			payglass6Drawable = new PhantomTexture(payglass6Texture, 1f, 1f, new PhantomRect(0.008203125f, 0.00069444446f, 1f, 1f));
        }

        /// <summary>
        /// Cuts symbol, banner and message tile maps from jsonData by name prefix; every assignment
        /// goes by symbol id, so the order of these lines does not matter.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();

			tileMapSymbols[JW2_SYMBOL_IDOL] = new PhantomTileMap(jsonData, "DietyHead_", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapSymbols[JW2_SYMBOL_SHIELD] = new PhantomTileMap(jsonData, "Shield_", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapSymbols[JW2_SYMBOL_NECKLACE] = new PhantomTileMap(jsonData, "Necklace", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapSymbols[JW2_SYMBOL_PENDANT] = new PhantomTileMap(jsonData, "Pendant", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapSymbols[JW2_SYMBOL_HEADDRESS] = new PhantomTileMap(jsonData, "Headdress", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapSymbols[JW2_SYMBOL_FROG] = new PhantomTileMap(jsonData, "Frog", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapSymbols[JW2_SYMBOL_MONKEY] = new PhantomTileMap(jsonData, "Monkey", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapSymbols[JW2_SYMBOL_TOUCAN] = new PhantomTileMap(jsonData, "Toucan", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapSymbols[JW2_SYMBOL_BIRD] = new PhantomTileMap(jsonData, "GreenBird", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapSymbols[JW2_SYMBOL_FLOWER] = new PhantomTileMap(jsonData, "Flower", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapSymbols[JW2_SYMBOL_ORCHID] = new PhantomTileMap(jsonData, "Orchid", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapSymbols[JW2_SYMBOL_WILD] = new PhantomTileMap(jsonData, "Logo_", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapSymbols[JW2_SYMBOL_BONUS] = new PhantomTileMap(jsonData, "Bonus_", SCREEN_WIDTH, SCREEN_HEIGHT);

			tileMapFSSymbols[JW2_SYMBOL_IDOL] = new PhantomTileMap(jsonData, "FS_idol", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapFSSymbols[JW2_SYMBOL_SHIELD] = new PhantomTileMap(jsonData, "FS_shield", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapFSSymbols[JW2_SYMBOL_NECKLACE] = new PhantomTileMap(jsonData, "FS_necklace", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapFSSymbols[JW2_SYMBOL_PENDANT] = new PhantomTileMap(jsonData, "FS_pendant", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapFSSymbols[JW2_SYMBOL_HEADDRESS] = new PhantomTileMap(jsonData, "FS_headdress", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapFSSymbols[JW2_SYMBOL_FROG] = new PhantomTileMap(jsonData, "FS_frog", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapFSSymbols[JW2_SYMBOL_MONKEY] = new PhantomTileMap(jsonData, "FS_monkey", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapFSSymbols[JW2_SYMBOL_TOUCAN] = new PhantomTileMap(jsonData, "FS_toucan", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapFSSymbols[JW2_SYMBOL_BIRD] = new PhantomTileMap(jsonData, "FS_bird", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapFSSymbols[JW2_SYMBOL_FLOWER] = new PhantomTileMap(jsonData, "FS_flower", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapFSSymbols[JW2_SYMBOL_ORCHID] = new PhantomTileMap(jsonData, "FS_orchid", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapFSSymbols[JW2_SYMBOL_WILD] = new PhantomTileMap(jsonData, "FS_wild", SCREEN_WIDTH, SCREEN_HEIGHT);
			tileMapFSSymbols[JW2_SYMBOL_BONUS] = new PhantomTileMap(jsonData, "FS_pyramid", SCREEN_WIDTH, SCREEN_HEIGHT);

            pTileMap_InfoText = new PhantomTileMap(jsonData, "InfoText_", SCREEN_WIDTH, SCREEN_HEIGHT);
            // The order here is the order in which GetFreeSpinsRetriggerTileMap hands these maps
            // to the base class.
            pTileMap_Retrigger[0] = new PhantomTileMap(jsonData, "20MoreFSAwarded_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_Retrigger[1] = new PhantomTileMap(jsonData, "5MoreFSAwarded_", SCREEN_WIDTH, SCREEN_HEIGHT);
            pTileMap_FreeSpinsTransitionMessage = new PhantomTileMap(jsonData, "TransMessage_", SCREEN_WIDTH, SCREEN_HEIGHT);
        }

        /// <summary>
        /// Maps the active free-spin method to a tile of TransMessage_: method 0 gives tile 2,
        /// method 1 gives tile 0 and method 2 gives tile 1; any other method falls back to the base
        /// choice.
        /// </summary>
        protected override int GetFreeSpinTransitionMessageTile()
        {
            switch (iCurrentFreeSpinMethod)
            {
                case 0:
                    return 2;
                case 1:
                    return 0;
                case 2:
                    return 1;
            }

            return base.GetFreeSpinTransitionMessageTile();
        }

        protected override PhantomTileMap GetFreeSpinTransitionMessageTileMap()
        {
            return pTileMap_FreeSpinsTransitionMessage;
        }

        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();

            // Only idol, shield, wild and bonus get a second tile map and a non-zero fifth
            // argument (37, or 45 for bonus); every other symbol passes null and 0.
            // ChangeToBaseSymbols repeats this pairing, so any change here belongs there too.
            animatingSymbols = new AnimatingTileMap[JW2_SYMBOL_COUNT];
			animatingSymbols[JW2_SYMBOL_IDOL] = new AnimatingTileMap(tileMapSymbols[JW2_SYMBOL_IDOL], tileMapSymbols[JW2_SYMBOL_IDOL], 0, 0, 37, 16);
			animatingSymbols[JW2_SYMBOL_SHIELD] = new AnimatingTileMap(tileMapSymbols[JW2_SYMBOL_SHIELD], tileMapSymbols[JW2_SYMBOL_SHIELD], 0, 0, 37, 16);
			animatingSymbols[JW2_SYMBOL_NECKLACE] = new AnimatingTileMap(tileMapSymbols[JW2_SYMBOL_NECKLACE], null, 0, 0, 0, 16);
			animatingSymbols[JW2_SYMBOL_PENDANT] = new AnimatingTileMap(tileMapSymbols[JW2_SYMBOL_PENDANT], null, 0, 0, 0, 16);
			animatingSymbols[JW2_SYMBOL_HEADDRESS] = new AnimatingTileMap(tileMapSymbols[JW2_SYMBOL_HEADDRESS], null, 0, 0, 0, 16);
			animatingSymbols[JW2_SYMBOL_FROG] = new AnimatingTileMap(tileMapSymbols[JW2_SYMBOL_FROG], null, 0, 0, 0, 16);
			animatingSymbols[JW2_SYMBOL_MONKEY] = new AnimatingTileMap(tileMapSymbols[JW2_SYMBOL_MONKEY], null, 0, 0, 0, 16);
			animatingSymbols[JW2_SYMBOL_TOUCAN] = new AnimatingTileMap(tileMapSymbols[JW2_SYMBOL_TOUCAN], null, 0, 0, 0, 16);
			animatingSymbols[JW2_SYMBOL_BIRD] = new AnimatingTileMap(tileMapSymbols[JW2_SYMBOL_BIRD], null, 0, 0, 0, 16);
			animatingSymbols[JW2_SYMBOL_FLOWER] = new AnimatingTileMap(tileMapSymbols[JW2_SYMBOL_FLOWER], null, 0, 0, 0, 16);
			animatingSymbols[JW2_SYMBOL_ORCHID] = new AnimatingTileMap(tileMapSymbols[JW2_SYMBOL_ORCHID], null, 0, 0, 0, 16);
			animatingSymbols[JW2_SYMBOL_WILD] = new AnimatingTileMap(tileMapSymbols[JW2_SYMBOL_WILD], tileMapSymbols[JW2_SYMBOL_WILD], 0, 0, 37, 16);
			animatingSymbols[JW2_SYMBOL_BONUS] = new AnimatingTileMap(tileMapSymbols[JW2_SYMBOL_BONUS], tileMapSymbols[JW2_SYMBOL_BONUS], 0, 0, 45, 16);
        }

        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
        }

        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // The banner starts on tile 0 at fade level 1; ResetSpinBasedVariables later moves it
            // through the message frames.
            pSpr_InfoText = new PhantomSprite(pTileMap_InfoText);
            pSpr_InfoText.SetCurrentTile(0);
            pSpr_InfoText.SetFadeLevel(1f);
            pSpr_InfoText.SetMidPositionXY(0.3203125f, 0.094444446f);

            // The credits, win and bet texts are set to fade level 0, the opposite end of the
            // scale from the banner's 1.
            creditsText.SetFadeLevel(0f);
            winText.SetFadeLevel(0f);
            betText.SetFadeLevel(0f);
        }

        public override void InitButtons()
        {
            base.InitButtons();
        }

        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
        }

        public override void InitMathModel()
        {
			// Builds a lookup from the math model's symbol ids to image ids: math ids 8 to 18 map
			// to idol through orchid, 0 maps to wild and 42 maps to bonus. The array has 248
			// entries, and any id not listed keeps 0, which is the same value as JW2_SYMBOL_IDOL.
			int[] SymbolImageIndices = new int[248];
			SymbolImageIndices[8] = JW2_SYMBOL_IDOL;
			SymbolImageIndices[9] = JW2_SYMBOL_SHIELD;
			SymbolImageIndices[10] = JW2_SYMBOL_NECKLACE;
			SymbolImageIndices[11] = JW2_SYMBOL_PENDANT;
			SymbolImageIndices[12] = JW2_SYMBOL_HEADDRESS;
			SymbolImageIndices[13] = JW2_SYMBOL_FROG;
			SymbolImageIndices[14] = JW2_SYMBOL_MONKEY;
			SymbolImageIndices[15] = JW2_SYMBOL_TOUCAN;
			SymbolImageIndices[16] = JW2_SYMBOL_BIRD;
			SymbolImageIndices[17] = JW2_SYMBOL_FLOWER;
			SymbolImageIndices[18] = JW2_SYMBOL_ORCHID;
			SymbolImageIndices[0] = JW2_SYMBOL_WILD;
			SymbolImageIndices[42] = JW2_SYMBOL_BONUS;

			mathModel.SetSymbolImageIndices(SymbolImageIndices);

			mathModel.InitMathVars();
        }

        /// <summary>
        /// After the base setup, pays are set before the reels and their probabilities, and
        /// InitReelProbs runs before SetSavedReels and before any free-spin probabilities, which
        /// need it first.
        /// </summary>
        public override void Init()
        {
            base.Init();
            InitPaylineRenderer();
            InitSymbolPays();
            InitReels();
            InitReelProbs();
            SetSavedReels();
            InitBonusCoords();
        }

        public override void InitAnimatingTileMapsOnFocus()
        {
            base.InitAnimatingTileMapsOnFocus();
        }

        public override void InitPhantomTextsOnFocus()
        {
            base.InitPhantomTextsOnFocus();
        }

        public override void InitPhantomSpritesOnFocus()
        {
            base.InitPhantomSpritesOnFocus();
        }

        public override void KillAllParticleSystems()
        {
            base.KillAllParticleSystems();
        }

        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);

            // Also flushes the bundle field, so InitAssetBundles must have created it beforehand.
            bundle.Flush();
        }

        /// <summary>
        /// Stores the keyword substitution string and logs the result of GetLastRevInfo at TRIVIAL
        /// level.
        /// </summary>
        protected override void InitRevInfo()
        {
            revKeywordSubstitionIdString = "$Id: JungleWildIISlotGame.cs 10932 2013-04-17 14:31:52Z builder $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
        }
		
        /// <summary>
        /// Ranks run from 0 (wild) to 7 (monkey), and a lower rank means a higher pay; toucan,
        /// bird, flower, orchid and bonus keep whatever rank base.InitSymbolPays left. The math
        /// model then receives symbolPays.
        /// </summary>
        public override void InitSymbolPays()
        {
			base.InitSymbolPays();

			iSymbolRank[JW2_SYMBOL_WILD] = (int)HighPayingSymbols.WILD;
			iSymbolRank[JW2_SYMBOL_IDOL] = (int)HighPayingSymbols.IDOL;
			iSymbolRank[JW2_SYMBOL_SHIELD] = (int)HighPayingSymbols.SHIELD;
			iSymbolRank[JW2_SYMBOL_NECKLACE] = 3;
			iSymbolRank[JW2_SYMBOL_PENDANT] = 4;
			iSymbolRank[JW2_SYMBOL_HEADDRESS] = 5;
			iSymbolRank[JW2_SYMBOL_FROG] = 6;
			iSymbolRank[JW2_SYMBOL_MONKEY] = 7;

			mathModel.InitSymbolPays(symbolPays);
        }

        public override void InitReelProbs()
        {
            base.InitReelProbs();
            mathModel.InitReelProbs(slotReels);
        }

        /// <summary>
        /// Only free-spin methods 0 and 2 take their reel probabilities from the math model; method
        /// 1 keeps the reels as the base class set them.
        /// </summary>
        public override void InitFreeSpinReelProbs() //Must call InitReelProbs() first.
        {
            base.InitFreeSpinReelProbs();

            if (iCurrentFreeSpinMethod == 0 || iCurrentFreeSpinMethod == 2)
            {
                mathModel.InitFreeSpinReelProbs(slotReels, iCurrentFreeSpinMethod);
            }
        }

        /// <summary>
        /// Per-spin counterpart of InitFreeSpinReelProbs, called from ResetSpinBasedVariables
        /// during free spins; it uses the same method filter and passes false as the last flag.
        /// </summary>
        private void SetFreeSpinReelProbs() //Must call InitReelProbs() first.
        {
            if (iCurrentFreeSpinMethod == 0 || iCurrentFreeSpinMethod == 2)
            {
                mathModel.SetFreeSpinReelProbs(slotReels, iCurrentFreeSpinMethod, false);
            }
        }

        /// <summary>
        /// Every sound type, including the default case, yields null.
        /// </summary>
        public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
        {
            switch (eSoundType)
            {
                case SoundTypes.INTRO:
                    return null;
                case SoundTypes.LEVER_PULL:
                    return null;
                case SoundTypes.REEL_STOP:
                    return null;
                case SoundTypes.SMALL_JACKPOT:
                    return null;
                case SoundTypes.LARGE_JACKPOT:
                    return null;
                default:
                    return null;
            }
        }

        protected override PhantomSample[] GetAmbientMusicSample()
        {
            return pSample_JungleWildIIAmbience;
        }

        public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
        {
            return base.GetTriggeredFeatureSoundFilename(triggeringSymbol);
        }

        /// <summary>
        /// Beat interval for each counter loop type: the generic ding and any unlisted type use
        /// 125, while normal and both jackpot types use 500.
        /// </summary>
        public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
        {
            switch (eType)
            {
                case CreditCounterLoopTypes.GENERIC_DING:
                    return 125f;
                case CreditCounterLoopTypes.NORMAL:
                    return 500f;
                case CreditCounterLoopTypes.SMALL_JACKPOT:
                    return 500f;
                case CreditCounterLoopTypes.LARGE_JACKPOT:
                    return 500f;
                default:
                    return 125f;
            }
        }

        /// <summary>
        /// Samples still playing from the last symbol win fade out over 250 instead of being cut
        /// off; silent samples are left alone.
        /// </summary>
        public override void PreSpinCleanUp()
        {
            base.PreSpinCleanUp();

            for (int i = 0; i < pSample_JungleWildIIHighestPayingSymbols.Length; i++)
            {
                if (pSample_JungleWildIIHighestPayingSymbols[i].IsPlaying())
                {
                    pSample_JungleWildIIHighestPayingSymbols[i].SetFadeOut(250f);
                }
            }
        }

        public override void ResetSpinBasedVariables()
		{
            base.ResetSpinBasedVariables();

			float fTimeMS = PhantomUtil.PhantomGetTimeMS();

			// Every fourth call advances the banner. For example, with iInfoTextTracker at 0 the
			// sprite jumps to tile 0 and animates to tile 6, then the tracker becomes 1, giving
			// tiles 6 to 11 next time. The tracker wraps to 0 after reaching 7, so entry k+1 never
			// passes index 8.
			iInfoSpinTracker++;
			if(iInfoSpinTracker >= 4)
			{
				iInfoSpinTracker = 0;

				pSpr_InfoText.SetCurrentTile(iFramesForInfoText[iInfoTextTracker]);
				pSpr_InfoText.QueueTileMapAnimation(fTimeMS, iFramesForInfoText[iInfoTextTracker], iFramesForInfoText[iInfoTextTracker + 1], 16f);
				iInfoTextTracker++;
				if(iInfoTextTracker >= 8)
				{
					iInfoTextTracker = 0;
				}
			}

            // During free spins the reel probabilities are reapplied on every spin.
            if (m_bDoingFreeSpins)
            {
                SetFreeSpinReelProbs(); //Must call InitReelProbs() first.
            }
		}

        /// <summary>
        /// Wild is symbol id 12, the same id GetLastSymbol reports.
        /// </summary>
        public override int GetWildSymbol()
        {
            return JW2_SYMBOL_WILD;
        }

        public override int GetFreeSpinSymbol()
        {
            return -1;
        }

        public override int GetBonusSymbol()
        {
            return JW2_SYMBOL_BONUS; 
        }
        
        public override int GetLastSymbol()
        {
            return JW2_SYMBOL_WILD;
        }

        public override int GetSymbolCount()
        {
            return -1;
        }

        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
        {
            base.AddPrePayBonusRoundsToQueue(pQueue);
        }

        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);
        }

        public override void RenderBonusRound()
        {
            base.RenderBonusRound();
        }

        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();

            // The banner is drawn only in the base game, although UpdateReelPlateLayer keeps
            // advancing its animation every frame.
            if (!m_bDoingFreeSpins)
			{
				pSpr_InfoText.Draw();
			}
        }

        public override void UpdateReelPlateLayer()
        {
            // Updates the logo and info banners through the base class, then steps the banner
            // sprite's queued animation.
            base.UpdateGameLogoAndInfoBanners();

			pSpr_InfoText.Update();
        }

        public override void RenderPaylineLayer()
        {
            base.RenderPaylineLayer();
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
        }

        public override void UpdateGameOverlayLayer()
        {
            base.UpdateGameOverlayLayer();
        }

        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();
        }

        public override void UpdateSymbolOverlayLayer()
        {
            base.UpdateSymbolOverlayLayer();
        }

        public override void HandleBonusInput()
        {
        }

        public override int GetSymbolImageIndex(int reel, int row)
        {
            return base.GetSymbolImageIndex(reel, row);
        }

        public override void InitBonus()
        {
            base.InitBonus();
        }

        public override void UpdateBonus()
        {
            base.UpdateBonus();
        }

        public override string GetTriggeredBonusText()
        {
            return string.Empty;
        }

        public override PhantomSample GetWinningWildSoundFilename()
        {
            return base.GetWinningWildSoundFilename();
        }

        public override void PlayBonusLandSound(int reel)
        {
            base.PlayBonusLandSound(reel);
        }

        public override void HandleReelLandedEvent(int reel, int row)
        {
            base.HandleReelLandedEvent(reel, row);
        }

        /// <summary>
        /// Every symbol switches to its free-spin art with a null second map, so during free spins
        /// no symbol carries the second tile map that idol, shield, wild and bonus have in the base
        /// game.
        /// </summary>
        protected override void ChangeToFreeSpinSymbols()
        {
			animatingSymbols[JW2_SYMBOL_IDOL].SetPhantomTileMap(tileMapFSSymbols[JW2_SYMBOL_IDOL], null);
			animatingSymbols[JW2_SYMBOL_SHIELD].SetPhantomTileMap(tileMapFSSymbols[JW2_SYMBOL_SHIELD], null);
			animatingSymbols[JW2_SYMBOL_NECKLACE].SetPhantomTileMap(tileMapFSSymbols[JW2_SYMBOL_NECKLACE], null);
			animatingSymbols[JW2_SYMBOL_PENDANT].SetPhantomTileMap(tileMapFSSymbols[JW2_SYMBOL_PENDANT], null);
			animatingSymbols[JW2_SYMBOL_HEADDRESS].SetPhantomTileMap(tileMapFSSymbols[JW2_SYMBOL_HEADDRESS], null);
			animatingSymbols[JW2_SYMBOL_FROG].SetPhantomTileMap(tileMapFSSymbols[JW2_SYMBOL_FROG], null);
			animatingSymbols[JW2_SYMBOL_MONKEY].SetPhantomTileMap(tileMapFSSymbols[JW2_SYMBOL_MONKEY], null);
			animatingSymbols[JW2_SYMBOL_TOUCAN].SetPhantomTileMap(tileMapFSSymbols[JW2_SYMBOL_TOUCAN], null);
			animatingSymbols[JW2_SYMBOL_BIRD].SetPhantomTileMap(tileMapFSSymbols[JW2_SYMBOL_BIRD], null);
			animatingSymbols[JW2_SYMBOL_FLOWER].SetPhantomTileMap(tileMapFSSymbols[JW2_SYMBOL_FLOWER], null);
			animatingSymbols[JW2_SYMBOL_ORCHID].SetPhantomTileMap(tileMapFSSymbols[JW2_SYMBOL_ORCHID], null);
			animatingSymbols[JW2_SYMBOL_WILD].SetPhantomTileMap(tileMapFSSymbols[JW2_SYMBOL_WILD], null);
			animatingSymbols[JW2_SYMBOL_BONUS].SetPhantomTileMap(tileMapFSSymbols[JW2_SYMBOL_BONUS], null);
        }

        /// <summary>
        /// Restores the pairing set up in InitAnimatingTileMaps: idol, shield, wild and bonus reuse
        /// their base map as the second map, and all other symbols get null.
        /// </summary>
        protected override void ChangeToBaseSymbols()
        {
			animatingSymbols[JW2_SYMBOL_IDOL].SetPhantomTileMap(tileMapSymbols[JW2_SYMBOL_IDOL], tileMapSymbols[JW2_SYMBOL_IDOL]);
			animatingSymbols[JW2_SYMBOL_SHIELD].SetPhantomTileMap(tileMapSymbols[JW2_SYMBOL_SHIELD], tileMapSymbols[JW2_SYMBOL_SHIELD]);
			animatingSymbols[JW2_SYMBOL_NECKLACE].SetPhantomTileMap(tileMapSymbols[JW2_SYMBOL_NECKLACE], null);
			animatingSymbols[JW2_SYMBOL_PENDANT].SetPhantomTileMap(tileMapSymbols[JW2_SYMBOL_PENDANT], null);
			animatingSymbols[JW2_SYMBOL_HEADDRESS].SetPhantomTileMap(tileMapSymbols[JW2_SYMBOL_HEADDRESS], null);
			animatingSymbols[JW2_SYMBOL_FROG].SetPhantomTileMap(tileMapSymbols[JW2_SYMBOL_FROG], null);
			animatingSymbols[JW2_SYMBOL_MONKEY].SetPhantomTileMap(tileMapSymbols[JW2_SYMBOL_MONKEY], null);
			animatingSymbols[JW2_SYMBOL_TOUCAN].SetPhantomTileMap(tileMapSymbols[JW2_SYMBOL_TOUCAN], null);
			animatingSymbols[JW2_SYMBOL_BIRD].SetPhantomTileMap(tileMapSymbols[JW2_SYMBOL_BIRD], null);
			animatingSymbols[JW2_SYMBOL_FLOWER].SetPhantomTileMap(tileMapSymbols[JW2_SYMBOL_FLOWER], null);
			animatingSymbols[JW2_SYMBOL_ORCHID].SetPhantomTileMap(tileMapSymbols[JW2_SYMBOL_ORCHID], null);
			animatingSymbols[JW2_SYMBOL_WILD].SetPhantomTileMap(tileMapSymbols[JW2_SYMBOL_WILD], tileMapSymbols[JW2_SYMBOL_WILD]);
			animatingSymbols[JW2_SYMBOL_BONUS].SetPhantomTileMap(tileMapSymbols[JW2_SYMBOL_BONUS], tileMapSymbols[JW2_SYMBOL_BONUS]);
        }

        public override PhantomSample GetFreeSpinMusicSoundFilename()
        {
            return pSample_JungleWildIIFreeSpinMusic;
        }

        /// <summary>
        /// Continuing the free-spin music restarts it through StartFreeSpinMusic.
        /// </summary>
        public override void ContinueFreeSpinMusic()
        {
            StartFreeSpinMusic();
        }

        /// <summary>
        /// These getters hand loaded fields to the base class; each returns the field itself, so
        /// the base class works with the same objects that InitAssetBundles filled.
        /// </summary>
        protected override PhantomSample[] GetBonusTriggerLandingSample()
        {
            return pSample_JungleWildIIBonusTrigger;
        }

        protected override PhantomSample[] GetWinLineSample()
        {
            return pSample_JungleWildIIWinLine;
        }

        protected override PhantomTileMap[] GetFreeSpinsRetriggerTileMap()
        {
            return pTileMap_Retrigger;
        }

        protected override PhantomSample[] GetBaseGameBangupLoopSample()
        {
            return pSample_JungleWildIIBaseGameBangupLoops;
        }

        protected override PhantomSample[] GetBaseGameBangupStingerSample()
        {
            return pSample_JungleWildIIBaseGameBangupStingers;
        }

        protected override PhantomSample GetFreeSpinBangupLoopSample()
        {
            return pSample_JungleWildIIFreeSpinBangupLoops;
        }

        protected override PhantomSample GetFreeSpinBangupStingerSample()
        {
            return pSample_JungleWildIIFreeSpinBangupStingers;
        }

        protected override PhantomSample GetBonusIntroLoopSample()
        {
            return pSample_JungleWildIIBonusIntroLoop;
        }

        protected override PhantomSample GetBonusEndSample()
        {
            return pSample_JungleWildIIBonusEnd;
        }

        protected override PhantomSample GetRetriggerSample()
        {
            return base.GetRetriggerSample();
        }

		/// <summary>
		/// Picks one sound for the most valuable wild, idol or shield payline win and plays it.
		/// </summary>
		public override void PlayWinningSymbolSound()
		{
			// No symbol sound is played during free spins or while the big-win display is showing.
			if (m_bDoingFreeSpins || bShowingBigWin)
			{
				return;
			}

			int i;
			int j;
			int iWinningSymbol;
			long iWinningValue = 0;
			int iHighestPayingSymbol = -1;
			// Scans normal payline wins only; winning lines of any other type are skipped.
			for (i = 0; i < currentWinningLines.Size(); i++)
			{
				if (currentWinningLines[i].winningLineType == WinningLineTypes.NORMAL_PAYLINE)
				{
					for (j = 0; j < currentWinningLines[i].winningSymbolCount; j++)
					{
						iWinningSymbol = currentWinningLines[i].GetWinningSymbol(j);
						// An idol or shield counts only if its line paid at least the best amount
						// seen so far, ties included. The check keeps the lower id, and idol (0)
						// is below shield (1). For example, shield on a 50-credit line sets shield
						// and 50; idol on a 40-credit line is then ignored; idol on a 60-credit
						// line switches to idol. Once idol is chosen, a later shield line does not
						// switch it back.
						if (iWinningSymbol == JW2_SYMBOL_IDOL || iWinningSymbol == JW2_SYMBOL_SHIELD)
						{
							if (currentWinningLines[i].creditsWon >= iWinningValue)
							{
								iWinningValue = currentWinningLines[i].creditsWon;
								//Wild outranks idol, idol outranks shield
								if (iHighestPayingSymbol == -1 || iHighestPayingSymbol > iWinningSymbol)
								{
									iHighestPayingSymbol = iWinningSymbol;
								}
							}
						}
						else if (iWinningSymbol == GetWildSymbol())
						{
							// A wild on any normal winning line wins outright regardless of
							// credits, and it ends the scan of that line's symbols.
							iHighestPayingSymbol = GetWildSymbol();
							break;
						}
					}
					if (iHighestPayingSymbol == GetWildSymbol())
					{
						break; // Highest paying symbol is definitely this symbol, no need to continue further!
					}
				}
			}

			// Plays at most one sample; -1, meaning no idol, shield or wild win, plays nothing.
			switch (iHighestPayingSymbol)
			{
				case JW2_SYMBOL_WILD:
					{
						pSample_JungleWildIIHighestPayingSymbols[(int)HighPayingSymbols.WILD].Play();
					}
					break;
				case JW2_SYMBOL_IDOL:
					{
						pSample_JungleWildIIHighestPayingSymbols[(int)HighPayingSymbols.IDOL].Play();
					}
					break;
				case JW2_SYMBOL_SHIELD:
					{
						pSample_JungleWildIIHighestPayingSymbols[(int)HighPayingSymbols.SHIELD].Play();
					}
					break;
			}
		}

		/// <summary>
		/// Ambient loops stay silent during free spins. Otherwise each base-class ambient sample
		/// that is not already playing fades in over 100, and a sample already playing is left
		/// untouched; a null array is skipped.
		/// </summary>
		protected override void AmbientMusicFadeIn()
		{
			if (m_bDoingFreeSpins)
			{
				return;
			}

			if (m_pSample_AmbientMusicSamples != null)
			{
				for (int i = 0; i < m_pSample_AmbientMusicSamples.Length; i++)
				{
					if (!m_pSample_AmbientMusicSamples[i].IsPlaying())
					{
						m_pSample_AmbientMusicSamples[i].SetFadeIn(100f);
					}
				}
			}
		}

		/// <summary>
		/// The big-win bonus sound is the same sample object as the free-spin music.
		/// </summary>
		protected override PhantomSample GetBigWinBonusSample()
		{
			return pSample_JungleWildIIFreeSpinMusic;
		}

		protected override PhantomSample GetAnticipationSound()
		{
			return pSample_JungleWildIIAnticipationSound;
		}
	}
}
