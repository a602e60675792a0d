/*
 * Loads the game's textures, JSON-backed frame data, sounds and particle effects from two asset
 * bundles in a coroutine, then builds the drawable layers on top of them in stages. The coroutine
 * fills raw texture, sample and particle fields. InitPhantomTextures cuts regions out of those
 * textures, and InitPhantomTileMaps builds tile maps over the raw textures, one of those cut
 * textures and the JSON data. InitAnimatingTileMaps wraps those maps in animations, the font and
 * text methods build the digit fonts and the spin counter, and InitPhantomSprites places sprites
 * over all of it. Each stage reads fields an earlier stage set, so the coroutine must finish and
 * the stages must run in that order, each after its base-class version.
 */
using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.BrazilianBeauty
{
    public partial class BrazilianBeautySlotGame : TORVOVANFiveReelSlotGame
    {
        /*** Load the needed asset bundles. */
        private IEnumerator InitAssetBundles()
        {
            // The first bundle is opened with its version constant, and the coroutine then yields
            // one frame at a time until the bundle reports ready; no Load call on it may come
            // before this wait ends.
            bundle1 = new PhantomAssetBundle();
            bundle1.Init("BrazilianBeauty1.unity3d", BrazilianBeautyBundleVersion1);
            while (!bundle1.ReadyForLoad()) { yield return null; }

            {
                // Each name here is used twice: as the asset name of a texture in the bundle, and
                // again in the list handed to jsonData.Load with the textures. textureArray[i] is
                // the texture for name i, so both arrays must keep the same order and length.
                string[] jsonFilenameArray = { "BrazilianBeauty0", "BrazilianBeauty1", "BrazilianBeauty2", "BrazilianBeauty3", "BrazilianBeauty4" };
                Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
                for (int looper = 0; looper < jsonFilenameArray.Length; ++looper)
                {
                    textureArray[looper] = bundle1.Load<Texture2D>(jsonFilenameArray[looper], string.Empty);
                    // Yielding after each load spreads the five texture loads over five frames
                    // instead of one.
                    yield return null;
                }
                // jsonData is built only after all five textures are in the array. The frame-based
                // tile maps made in InitPhantomTileMaps depend on this load.
                jsonData = new PhantomJSONData();
                jsonData.Load(bundle1, jsonFilenameArray, string.Empty, textureArray);
                yield return null;
            }

            // From here the loads run in a single frame with no yields. Several sheets come in
            // numbered halves, with BaseSymbols.000 loaded here and BaseSymbols.001 loaded from
            // the second bundle; InitPhantomTileMaps puts each pair into one tile map with
            // AddTexture.
            texture_SymbolBasicSunGodTilemap1 = bundle1.Load<Texture2D>("BaseSymbols_Bonus.000", string.Empty);
            texture_SymbolBasicSunGodTilemap2 = bundle1.Load<Texture2D>("BaseSymbols_Bonus.001", string.Empty);
            texture_TitleInfo1 = bundle1.Load<Texture2D>("TitleArea.000", string.Empty);
            texture_TitleInfo2 = bundle1.Load<Texture2D>("TitleArea.001", string.Empty);
            texture_SymbolBasicTilemap1 = bundle1.Load<Texture2D>("BaseSymbols.000", string.Empty);
            texture_GenericSymbolLand = bundle1.Load<Texture2D>("GenericLandEffect", string.Empty);
            texture_FreeSpinMessage1 = bundle1.Load<Texture2D>("FreeSpinMessage.000", string.Empty);
            texture_SplashTally = bundle1.Load<Texture2D>("SplashTally", string.Empty);
            texture_StartBonusButton = bundle1.Load<Texture2D>("StartBonusButton", string.Empty);
            texture_MeterEffectTilemap0 = bundle1.Load<Texture2D>("Meter.000", string.Empty);
            texture_MeterEffectTilemap1 = bundle1.Load<Texture2D>("Meter.001", string.Empty);
            texture_MeterEffectTilemap2 = bundle1.Load<Texture2D>("Meter.002", string.Empty);
            texture_BonusAssets = bundle1.Load<Texture2D>("BonusAssets", string.Empty);
            texture_SymbolFreeSpinTilemap1 = bundle1.Load<Texture2D>("FreeSpinSymbols.000", string.Empty);
            texture_LightingLoopAnim1 = bundle1.Load<Texture2D>("Lightingloop.000", string.Empty);
            texture_RespinSymbols = bundle1.Load<Texture2D>("RespinSymbols", string.Empty);

            //Unload stuff
            bundle1.Unload();

            // The second bundle is opened only after the first has been told to unload. Its
            // readiness wait works the same way as the first bundle's.
            bundle2 = new PhantomAssetBundle();
            bundle2.Init("BrazilianBeauty2.unity3d", BrazilianBeautyBundleVersion2);
            while (!bundle2.ReadyForLoad()) { yield return null; }

            // Every load in this block, and the sound and particle loads below, must come before
            // bundle2.Unload at the end of the method.
            reelPlateTexture = bundle2.Load<Texture2D>("Reelplate", string.Empty);
            texture_SymbolBasicTilemap2 = bundle2.Load<Texture2D>("BaseSymbols.001", string.Empty);
            texture_FreeSpinMessage2 = bundle2.Load<Texture2D>("FreeSpinMessage.001", string.Empty);
            freeSpinReelPlateTexture = bundle2.Load<Texture2D>("FreeSpinReelplate", string.Empty);
            texture_RemainingGirlCount = bundle2.Load<Texture2D>("GirlRemainingCount", string.Empty);
            texture_FreeSpinGlowyAnim = bundle2.Load<Texture2D>("Glowy", string.Empty);
            texture_GreenGemAnim = bundle2.Load<Texture2D>("GreengemAnim.000", string.Empty);
            texture_LightingLoopAnim2 = bundle2.Load<Texture2D>("Lightingloop.001", string.Empty);
            texture_PulseMeter = bundle2.Load<Texture2D>("PulseMeter", string.Empty);
            texture_PurpleGemAnim = bundle2.Load<Texture2D>("PurplegemAnim.000", string.Empty);
            texture_PurpleStrip = bundle2.Load<Texture2D>("PurpleStrip", string.Empty);
            texture_RedGemAnim = bundle2.Load<Texture2D>("RedgemAnim.000", string.Empty);
            texture_WhiteGemAnim = bundle2.Load<Texture2D>("WhitegemAnim.000", string.Empty);
            texture_SymbolFreeSpinTilemap2 = bundle2.Load<Texture2D>("FreeSpinSymbols.001", string.Empty);
            texture_FontFreeGames = bundle2.Load<Texture2D>("FreeGames", string.Empty);
            texture_FontFreeSpinTop = bundle2.Load<Texture2D>("Freespintop", string.Empty);
            texture_FontLargeTally = bundle2.Load<Texture2D>("LargeTally", string.Empty);
            texture_FontMediumSpins = bundle2.Load<Texture2D>("Medium_spins", string.Empty);
            texture_FontMetersFree = bundle2.Load<Texture2D>("Metersfree", string.Empty);
            texture_FontNextPrize = bundle2.Load<Texture2D>("NxtPrize", string.Empty);
            payglass1Texture = bundle2.Load<Texture2D>("HelpPage1", string.Empty);
            payglass2Texture = bundle2.Load<Texture2D>("HelpPage2", string.Empty);
            payglass3Texture = bundle2.Load<Texture2D>("HelpPage3", string.Empty);
            payglass4Texture = bundle2.Load<Texture2D>("HelpPage4", string.Empty);
            texture_HelpPageBackground = bundle2.Load<Texture2D>("HelpScreenBackground", string.Empty);

            // Each sample field gets a new PhantomSample, which then loads its sound from bundle2
            // by asset name. Both steps must happen before bundle2 is unloaded.
            m_pSampleBaseToFreeTransition = new PhantomSample();
            m_pSampleBaseToFreeTransition.LoadSound(bundle2, "BaseToFreeTransition");
            m_pSampleBonusTally = new PhantomSample();
            m_pSampleBonusTally.LoadSound(bundle2, "BonusTally");
            m_pSampleButtonPress = new PhantomSample();
            m_pSampleButtonPress.LoadSound(bundle2, "BUTTONPRESS");
            m_pSampleDrumRoll = new PhantomSample();
            m_pSampleDrumRoll.LoadSound(bundle2, "DrumRoll");
            m_pSampleDrumRollEnd = new PhantomSample();
            m_pSampleDrumRollEnd.LoadSound(bundle2, "DrumRollEnd");
            m_pSampleDrumRoll2 = new PhantomSample();
            m_pSampleDrumRoll2.LoadSound(bundle2, "DrumRoll2");
            m_pSampleDrumRoll2End = new PhantomSample();
            m_pSampleDrumRoll2End.LoadSound(bundle2, "DrumRoll2End");
            // Index i loads FreeSpinMusic(i+1), so index 0 gets FreeSpinMusic1 and index 6 gets
            // FreeSpinMusic7. The array must already have at least seven slots, or the indexing
            // throws IndexOutOfRangeException.
            for (int looper = 0; looper < 7; ++looper)
            {
                m_pSamplesSpecificGameFreeSpinMusic[looper] = new PhantomSample();
                m_pSamplesSpecificGameFreeSpinMusic[looper].LoadSound(bundle2, "FreeSpinMusic" + (looper + 1).ToString());
            }
            m_pSampleFreeSpinMusicIntro = new PhantomSample();
            m_pSampleFreeSpinMusicIntro.LoadSound(bundle2, "FreeSpinMusicIntro", 1);
            m_pSampleGirlLand = new PhantomSample();
            m_pSampleGirlLand.LoadSound(bundle2, "GIRL_LAND");
            m_pSampleGirlLand2 = new PhantomSample();
            m_pSampleGirlLand2.LoadSound(bundle2, "GIRL_LAND2");
            m_pSampleGirlStop = new PhantomSample();
            m_pSampleGirlStop.LoadSound(bundle2, "GIRL_STOP");
            m_pSampleGirlTrigger = new PhantomSample();
            m_pSampleGirlTrigger.LoadSound(bundle2, "GIRL_TRIGGER");
            m_pSamplePlaceHolder = new PhantomSample();
            m_pSamplePlaceHolder.LoadSound(bundle2, "placeholder");
            m_pSampleReelStop = new PhantomSample();
            m_pSampleReelStop.LoadSound(bundle2, "reelstop");
            m_pSamplePMBangup = new PhantomSample();
            m_pSamplePMBangup.LoadSound(bundle2, "PM_BANGUP");
            m_pSampleRespinFlames = new PhantomSample();
            m_pSampleRespinFlames.LoadSound(bundle2, "RespinFlames");
            m_pSampleRespinReelStop = new PhantomSample();
            m_pSampleRespinReelStop.LoadSound(bundle2, "RespinReelStop");
            m_pSampleRespinTrigger = new PhantomSample();
            m_pSampleRespinTrigger.LoadSound(bundle2, "RespinTrigger");
            m_pSampleRespinTrigger2 = new PhantomSample();
            m_pSampleRespinTrigger2.LoadSound(bundle2, "RespinFeatureTriggered");
            m_pSampleRSLogo3 = new PhantomSample();
            m_pSampleRSLogo3.LoadSound(bundle2, "RS_LOGO_03");
            m_pSampleRSLogo4 = new PhantomSample();
            m_pSampleRSLogo4.LoadSound(bundle2, "RS_LOGO_04");
            m_pSampleRSLogo5 = new PhantomSample();
            m_pSampleRSLogo5.LoadSound(bundle2, "RS_LOGO_05");
            m_pSampleRS_SunGod = new PhantomSample();
            m_pSampleRS_SunGod.LoadSound(bundle2, "RS_SUNGOD");
            m_pSampleRS_WILD = new PhantomSample();
            m_pSampleRS_WILD.LoadSound(bundle2, "RS_WILD");
            m_pSampleRS_WILD2 = new PhantomSample();
            m_pSampleRS_WILD2.LoadSound(bundle2, "RS_WILD2");
            m_pSampleSlideSFX = new PhantomSample();
            m_pSampleSlideSFX.LoadSound(bundle2, "SLIDE_SFX");
            m_pSampleSunGod1 = new PhantomSample();
            m_pSampleSunGod1.LoadSound(bundle2, "Sungod1");
            m_pSampleSunGod2 = new PhantomSample();
            m_pSampleSunGod2.LoadSound(bundle2, "Sungod2");
            m_pSampleTouchToStart = new PhantomSample();
            m_pSampleTouchToStart.LoadSound(bundle2, "TouchToStart");
            // All five trigger samples are created first and then loaded one by one, with index i
            // getting TRIG(i+1): index 0 gets TRIG1 and index 4 gets TRIG5. The array needs at
            // least five slots.
            for (int looper = 0; looper < 5; ++looper)
            {
                m_pSampleBB_Trig[looper] = new PhantomSample();
            }
            m_pSampleBB_Trig[0].LoadSound(bundle2, "TRIG1");
            m_pSampleBB_Trig[1].LoadSound(bundle2, "TRIG2");
            m_pSampleBB_Trig[2].LoadSound(bundle2, "TRIG3");
            m_pSampleBB_Trig[3].LoadSound(bundle2, "TRIG4");
            m_pSampleBB_Trig[4].LoadSound(bundle2, "TRIG5");
            // The three particle systems are read from EFX assets in bundle2. InitPhantomSprites
            // later wraps each one in its own sprite.
            pExplosionParticleSystem = new PhantomParticleSystem();
            pExplosionParticleSystem.LoadFromEFXFile(bundle2, "Explosion");
            pMeterStarsParticleSystem = new PhantomParticleSystem();
            pMeterStarsParticleSystem.LoadFromEFXFile(bundle2, "MeterStars");
            pSplashStarsParticleSystem = new PhantomParticleSystem();
            pSplashStarsParticleSystem.LoadFromEFXFile(bundle2, "SplashStars");

            //Unload stuff
            bundle2.Unload();

            // Called once, as the last step, after both bundles have been loaded from and
            // unloaded. If the coroutine is not run to its end, this call never happens.
            InitCoroutineQueue.EndInitCoroutine();
        }

        //PRAGMA MARK - Public Interface
        public override void InitPhantomTextures()
        {
            // The base version runs first, then regions of the loaded textures are cut into
            // PhantomTextures. Every source texture here must already have been set by
            // InitAssetBundles.
            base.InitPhantomTextures();

            // The three prize bars share one size and differ only in the first rect value: 0,
            // 0.27441406 and 0.5488281. Each step equals the third rect value, 0.27441406, so the
            // bars lie side by side. Index 2 is set before 0 and 1, which is harmless because each
            // goes to its own slot.
            m_pBonusPrizeBarTexture[2] = new PhantomTexture(texture_BonusAssets, 0.21953125f, 0.09861111f, new PhantomRect(0.5488281f, 0.51464844f, 0.27441406f, 0.068359375f));
            m_pBonusGirlWhiteTexture = new PhantomTexture(texture_BonusAssets, 0.09375f, 0.15833333f, new PhantomRect(0.5859375f, 0, 0.1171875f, 0.111328125f));
            m_pBonusMiddleWhiteTexture = new PhantomTexture(texture_BonusAssets, 0.246875f, 0.047222223f, new PhantomRect(0.0009765625f, 0.58496094f, 0.30859375f, 0.033203125f));
            m_pBonusPrizeBarTexture[0] = new PhantomTexture(texture_BonusAssets, 0.21953125f, 0.09861111f, new PhantomRect(0, 0.51464844f, 0.27441406f, 0.068359375f));
            m_pBonusPrizeBarTexture[1] = new PhantomTexture(texture_BonusAssets, 0.21953125f, 0.09861111f, new PhantomRect(0.27441406f, 0.51464844f, 0.27441406f, 0.068359375f));
            m_pBonusSideWhiteTexture = new PhantomTexture(texture_BonusAssets, 0.46796876f, 0.03888889f, new PhantomRect(0.31152344f, 0.5859375f, 0.58496094f, 0.02734375f));
            m_pBonusSwirlTexture = new PhantomTexture(texture_BonusAssets, 0.1f, 0.17777778f, new PhantomRect(0.7832031f, 0.6113281f, 0.125f, 0.125f));
            m_pBonusTopMeterTexture = new PhantomTexture(texture_BonusAssets, 0.46875f, 0.15833333f, new PhantomRect(0, 0, 0.5878906f, 0.11328125f));
            // The announce panel and its three number pieces all come from the second free spin
            // message texture. The number pieces share a y of 0.5 and one size, and their first
            // values of 0.51171875, 0.67871094 and 0.8496094 set them apart across the texture.
            m_pFreeSpinAnnounceTexture = new PhantomTexture(texture_FreeSpinMessage2, 0.4f, 0.25138888f, new PhantomRect(0, 0.5f, 0.5f, 0.35351562f));
            m_pFreeSpinNumAnnounceTexture[0] = new PhantomTexture(texture_FreeSpinMessage2, 0.11640625f, 0.14444445f, new PhantomRect(0.51171875f, 0.5f, 0.14550781f, 0.203125f));
            m_pFreeSpinNumAnnounceTexture[1] = new PhantomTexture(texture_FreeSpinMessage2, 0.11640625f, 0.14444445f, new PhantomRect(0.67871094f, 0.5f, 0.14550781f, 0.203125f));
            m_pFreeSpinNumAnnounceTexture[2] = new PhantomTexture(texture_FreeSpinMessage2, 0.11640625f, 0.14444445f, new PhantomRect(0.8496094f, 0.5f, 0.14550781f, 0.203125f));
            // Built from the whole texture with no size or rect. InitPhantomTileMaps builds the
            // symbol land map on this instance, so this method must run before that one.
            m_pGenericSymbolLandTexture = new PhantomTexture(texture_GenericSymbolLand);
            m_pHelpScreenBackgroundTexture = new PhantomTexture(texture_HelpPageBackground, 0.625f, 0.8333333f);
            // The splash tally pieces follow one another down their texture without overlap. Their
            // second rect values are 0.009765625 for the upper bar, 0.13085938 for the lower bar,
            // and 0.21972656 and 0.61035156 for the infills. Each piece starts past the previous
            // piece's second plus fourth value; for example, 0.009765625 + 0.11816406 =
            // 0.12792969, which is less than 0.13085938.
            m_pInfillTexture1 = new PhantomTexture(texture_SplashTally, 0.6296875f, 0.55138886f, new PhantomRect(0, 0.21972656f, 0.7871094f, 0.3876953f));
            m_pInfillTexture2 = new PhantomTexture(texture_SplashTally, 0.6296875f, 0.55138886f, new PhantomRect(0, 0.61035156f, 0.7871094f, 0.3876953f));
            m_pLowerBarTexture = new PhantomTexture(texture_SplashTally, 0.6296875f, 0.12222222f, new PhantomRect(0, 0.13085938f, 0.7871094f, 0.0859375f));
            m_pOrangeGlowTexture = new PhantomTexture(texture_BonusAssets, 0.6265625f, 0.15833333f, new PhantomRect(0, 0.6191406f, 0.7832031f, 0.111328125f));
            m_pPurpleStripTexture = new PhantomTexture(texture_PurpleStrip, 0.5640625f, 0.5486111f);
            m_pUpperBarTexture = new PhantomTexture(texture_SplashTally, 0.6296875f, 0.16805555f, new PhantomRect(0, 0.009765625f, 0.7871094f, 0.11816406f));
        }
        /// <summary>
        /// Builds the tile maps behind every animation, after the base version. Most maps wrap a
        /// raw texture from InitAssetBundles, and split sheets get their second half through
        /// AddTexture. The symbol land map uses the PhantomTexture built in InitPhantomTextures,
        /// and the last five maps read named frames from jsonData.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();
            m_pBonusPulseMeterTilemap = new PhantomTileMap(texture_PulseMeter, 0.06875f, 0.05f, 88, 36, 11, 3, 0, 1024, 128);
            m_pBonusStartButtonTilemap = new PhantomTileMap(texture_StartBonusButton, 0.33671874f, 0.14444445f, 341, 92, 3, BRAZILIAN_BEAUTY_SYMBOL_WILD, 0, 1024, 1024);
            // The fire map starts on the first free spin message texture and adds the second one,
            // which is the same texture the announce pieces in InitPhantomTextures are cut from.
            m_pFSMessageFireTilemap = new PhantomTileMap(new PhantomTexture(texture_FreeSpinMessage1), 0.434375f, 0.43194443f, 256, 128, 4, 8, 0, 1024, 1024);
            m_pFSMessageFireTilemap.AddTexture(new PhantomTexture(texture_FreeSpinMessage2), 4, 2, 1024, 512);
            // The four gem maps share every size argument and differ only in texture. Their order
            // here, green, red, purple and white, is the index that m_pGemAnimTilemap and
            // m_pGemAnimSprite keep.
            m_pGemTilemap[0] = new PhantomTileMap(texture_GreenGemAnim, 0.1f, 0.17777778f, 128, 128, 8, 1, 0, 1024, 128);
            m_pGemTilemap[1] = new PhantomTileMap(texture_RedGemAnim, 0.1f, 0.17777778f, 128, 128, 8, 1, 0, 1024, 128);
            m_pGemTilemap[2] = new PhantomTileMap(texture_PurpleGemAnim, 0.1f, 0.17777778f, 128, 128, 8, 1, 0, 1024, 128);
            m_pGemTilemap[3] = new PhantomTileMap(texture_WhiteGemAnim, 0.1f, 0.17777778f, 128, 128, 8, 1, 0, 1024, 128);
            m_pGlowHeartTilemap = new PhantomTileMap(texture_FreeSpinGlowyAnim, 0.1f, 0.17777778f, 128, 128, 8, 4, 0, 1024, 512);
            // Lightingloop.000 comes from the first bundle and Lightingloop.001 from the second,
            // so this map joins textures that were loaded from both bundles.
            m_pLightingLoopTilemap = new PhantomTileMap(texture_LightingLoopAnim1, 0.33359376f, 0.15555556f, 256, 64, 4, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, 0, 1024, 1024);
            m_pLightingLoopTilemap.AddTexture(texture_LightingLoopAnim2, 4, 4, 1024, 256);
            // The meter effect map starts on Meter.000 and then adds Meter.001 and Meter.002, all
            // from the first bundle, each added with the same counts and sizes.
            m_pMeterEffectTilemap = new PhantomTileMap(texture_MeterEffectTilemap0, 0.625f, 0.15555556f, 800, 112, 1, 8, 1, 1024, 1024);
            m_pMeterEffectTilemap.AddTexture(texture_MeterEffectTilemap1, 1, 8, 1024, 1024);
            m_pMeterEffectTilemap.AddTexture(texture_MeterEffectTilemap2, 1, 8, 1024, 1024);
            m_pRemainingGirlCountTilemap = new PhantomTileMap(texture_RemainingGirlCount, 0.078125f, 0.1375f, 100, 99, BRAZILIAN_BEAUTY_SYMBOL_WILD, 3, 1, 1024, 512);
            // The base and free spin symbol maps are built with identical arguments, and each adds
            // its .001 half the same way. The .000 halves come from the first bundle and the .001
            // halves from the second. InitAnimatingTileMaps uses mostly the same tile numbers for
            // the two sets. The respin map differs in one count and has no second half.
            m_pSymbolBasicAnim = new PhantomTileMap(new PhantomTexture(texture_SymbolBasicTilemap1), 0.1125f, 0.18333334f, 142, 130, 7, 7, 1, 1024, 1024);
            m_pSymbolBasicAnim.AddTexture(texture_SymbolBasicTilemap2, 7, 3, 1024, 512);
            m_pSymbolBasicSunGodAnim = new PhantomTileMap(new PhantomTexture(texture_SymbolBasicSunGodTilemap1), 0.171875f, 0.2777778f, 220, 200, 4, 5, 1, 1024, 1024);
            m_pSymbolBasicSunGodAnim.AddTexture(texture_SymbolBasicSunGodTilemap2, 4, 5, 1024, 1024);
            m_pSymbolFreeSpinAnim = new PhantomTileMap(new PhantomTexture(texture_SymbolFreeSpinTilemap1), 0.1125f, 0.18333334f, 142, 130, 7, 7, 1, 1024, 1024);
            m_pSymbolFreeSpinAnim.AddTexture(texture_SymbolFreeSpinTilemap2, 7, 3, 1024, 512);
            // Uses the PhantomTexture from InitPhantomTextures instead of the raw texture, so
            // InitPhantomTextures must have run first.
            m_pSymbolLandTilemap = new PhantomTileMap(m_pGenericSymbolLandTexture, 0.2f, 0.35555556f, 256, 256, 4, 4, 0, 1024, 1024);
            m_pSymbolRespinAnim = new PhantomTileMap(new PhantomTexture(texture_RespinSymbols), 0.1125f, 0.18333334f, 142, 130, 7, 5, 1, 1024, 1024);
            m_pTitleInfoTilemap = new PhantomTileMap(new PhantomTexture(texture_TitleInfo1), 0.3984375f, 0.10555556f, 510, 76, 2, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, 1, 1024, 1024);
            m_pTitleInfoTilemap.AddTexture(texture_TitleInfo2, 2, 7, 1024, 1024);
            // These five maps are built from jsonData by frame name prefix, all with the same 1280
            // and 720 arguments. They need the JSON that InitAssetBundles loaded.
            m_pBonusBeautyTilemap = new PhantomTileMap(jsonData, "FreeSpinBeauty2_", 1280, 720);
            m_pBeautyLandTilemap = new PhantomTileMap(jsonData, "FreeSpinBeauty1_", 1280, 720);
            m_pRespinTriggerTilemap = new PhantomTileMap(jsonData, "ReSpinMessage", 1280, 720);
            ptm_RetriggerAnim = new PhantomTileMap(jsonData, "ReTrigger", 1280, 720);
            m_pRespinFireTilemap = new PhantomTileMap(jsonData, "ReSpinFireup", 1280, 720);
        }
        /// <summary>
        /// Wraps the tile maps in animations. animatingSymbols is indexed by symbol id and sized by
        /// the symbol enum's maximum. Ids 0 to 9 and 11 are written as literals and the rest
        /// through named constants; any id that is not assigned here stays null.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();
            animatingSymbols = new AnimatingTileMap[BRAZILIAN_BEAUTY_SYMBOL_MAX_SYMBOL_ENUM];
            // Still symbols pass a null second map, zeros and 30f, and name one tile. Animated
            // symbols pass the same map twice, a tile triple and 16f; entry 6, for example, passes
            // 6, 6 and 36.
            animatingSymbols[0] = new AnimatingTileMap(m_pSymbolBasicAnim, (PhantomTileMap)null, 0, 0, 0, 30f);
            animatingSymbols[1] = new AnimatingTileMap(m_pSymbolBasicAnim, (PhantomTileMap)null, 1, 0, 0, 30f);
            animatingSymbols[2] = new AnimatingTileMap(m_pSymbolBasicAnim, (PhantomTileMap)null, 2, 0, 0, 30f);
            animatingSymbols[3] = new AnimatingTileMap(m_pSymbolBasicAnim, (PhantomTileMap)null, 3, 0, 0, 30f);
            animatingSymbols[4] = new AnimatingTileMap(m_pSymbolBasicAnim, (PhantomTileMap)null, 4, 0, 0, 30f);
            animatingSymbols[5] = new AnimatingTileMap(m_pSymbolBasicAnim, (PhantomTileMap)null, 5, 0, 0, 30f);
            animatingSymbols[6] = new AnimatingTileMap(m_pSymbolBasicAnim, m_pSymbolBasicAnim, 6, 6, 36, 16f);
            animatingSymbols[7] = new AnimatingTileMap(m_pSymbolBasicAnim, (PhantomTileMap)null, 37, 0, 0, 30f);
            animatingSymbols[8] = new AnimatingTileMap(m_pSymbolBasicAnim, (PhantomTileMap)null, 38, 0, 0, 30f);
            animatingSymbols[9] = new AnimatingTileMap(m_pSymbolBasicAnim, (PhantomTileMap)null, 67, 0, 39, 16f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_WILD] = new AnimatingTileMap(m_pSymbolBasicAnim, m_pSymbolBasicAnim, 39, 39, 66, 16f);
            // The free spin symbols reuse the base sheet's layout. The ids in this block take the
            // same tile numbers as base ids 0 to 8 and the wild (0 to 6, 37, 38, and 39 to 66),
            // except the sun god, which takes tile 68.
            animatingSymbols[11] = new AnimatingTileMap(m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 0, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_CITY] = new AnimatingTileMap(m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 1, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS] = new AnimatingTileMap(m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 2, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER] = new AnimatingTileMap(m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 3, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE] = new AnimatingTileMap(m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 4, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS] = new AnimatingTileMap(m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 5, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_LOGO] = new AnimatingTileMap(m_pSymbolFreeSpinAnim, m_pSymbolFreeSpinAnim, 6, 6, 36, 16f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS] = new AnimatingTileMap(m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 37, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE] = new AnimatingTileMap(m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 38, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD] = new AnimatingTileMap(m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 68, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_FS_WILD] = new AnimatingTileMap(m_pSymbolFreeSpinAnim, m_pSymbolFreeSpinAnim, 39, 39, 66, 16f);
            // Past flute, the respin sheet does not follow symbol order: headdress takes tile 9,
            // logo 5, maracas 6, necklace 7 and wild 8. Adding or moving a respin symbol means
            // checking its cell on the sheet, not its place in this list.
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY] = new AnimatingTileMap(m_pSymbolRespinAnim, (PhantomTileMap)null, 0, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_CITY] = new AnimatingTileMap(m_pSymbolRespinAnim, (PhantomTileMap)null, 1, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS] = new AnimatingTileMap(m_pSymbolRespinAnim, (PhantomTileMap)null, 2, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER] = new AnimatingTileMap(m_pSymbolRespinAnim, (PhantomTileMap)null, 3, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE] = new AnimatingTileMap(m_pSymbolRespinAnim, (PhantomTileMap)null, 4, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS] = new AnimatingTileMap(m_pSymbolRespinAnim, (PhantomTileMap)null, 9, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO] = new AnimatingTileMap(m_pSymbolRespinAnim, (PhantomTileMap)null, 5, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS] = new AnimatingTileMap(m_pSymbolRespinAnim, (PhantomTileMap)null, 6, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE] = new AnimatingTileMap(m_pSymbolRespinAnim, (PhantomTileMap)null, 7, 0, 0, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD] = new AnimatingTileMap(m_pSymbolRespinAnim, m_pSymbolRespinAnim, BRAZILIAN_BEAUTY_SYMBOL_WILD, BRAZILIAN_BEAUTY_SYMBOL_WILD, BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO, 30f);
            animatingSymbols[BRAZILIAN_BEAUTY_SYMBOL_RS_WILD] = new AnimatingTileMap(m_pSymbolRespinAnim, (PhantomTileMap)null, 8, 0, 0, 30f);
            m_pBonusBeautyAnimTilemap = new AnimatingTileMap(m_pBonusBeautyTilemap, 0, 39, 16f, false);
            m_pBonusPulseMeterAnimTilemap = new AnimatingTileMap(m_pBonusPulseMeterTilemap, 0, BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS, 16f, true);
            m_pFSMessageFireAnimTilemap = new AnimatingTileMap(m_pFSMessageFireTilemap, 0, 39, 16f, true);
            m_pGlowHeartAnimTilemap = new AnimatingTileMap(m_pGlowHeartTilemap, 0, BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS, 16f, false);
            m_pLightingLoopAnimTilemap = new AnimatingTileMap(m_pLightingLoopTilemap, 0, 78, 16f, true);
            m_pMeterEffectAnimTilemap = new AnimatingTileMap(m_pMeterEffectTilemap, 0, BRAZILIAN_BEAUTY_SYMBOL_RS_CITY, 16f, false);
            // This one animation is placed behind all five per-reel sun god flame sprites in
            // InitPhantomSprites, so those sprites share a single animation instance. The beauty
            // land, respin fire and symbol land sprites instead get one instance per reel, built
            // below.
            m_pSunGodFlameAnimTilemap = new AnimatingTileMap(m_pSymbolBasicSunGodAnim, 0, 39, 16f, true);
            m_pTitleInfoEnterAnimTilemap = new AnimatingTileMap(m_pTitleInfoTilemap, 0, BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS, 16f, false);
            // The exit animation ends on tile 34, which leaves tiles 35 onward for the info panels
            // that InitPhantomSprites sets.
            m_pTitleInfoExitAnimTilemap = new AnimatingTileMap(m_pTitleInfoTilemap, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, 34, 16f, false);
            // Each reel gets its own animation object over a shared tile map, so indices 0 to 4
            // line up with reels 0 to 4 in InitPhantomSprites. These arrays need at least five
            // slots each, and the gem array needs four.
            for (int looper = 0; looper < 5; ++looper) m_pBeautyLandAnimTilemap[looper] = new AnimatingTileMap(m_pBeautyLandTilemap, 0, BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO, 16f, true);
            for (int looper = 0; looper < 5; ++looper) m_pRespinFireAnimTilemap[looper] = new AnimatingTileMap(m_pRespinFireTilemap, 0, BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD, 16f, true);
            for (int looper = 0; looper < 4; ++looper) m_pGemAnimTilemap[looper] = new AnimatingTileMap(m_pGemTilemap[looper], 0, 4, 16f, true);
            for (int looper = 0; looper < 5; ++looper) m_pSymbolLandAnimTilemap[looper] = new AnimatingTileMap(m_pSymbolLandTilemap, 0, BRAZILIAN_BEAUTY_SYMBOL_WILD, 16f, false);
        }

        /// <summary>
        /// The bonus and free spin fonts, each a row of digits and the credit signs on its strip.
        /// </summary>
        public override void InitPhantomFonts()
        {
            // Fonts built on textures passed 512f use the argument pair 30 and 28; those passed
            // 1024f use 42 and 41, or 58 and 54 for the large tally. All six textures come from
            // the second bundle.
            base.InitPhantomFonts();
            m_pFontFreeGames = NewDigitFont(texture_FontFreeGames, 42, 78, 1024f, 128f, 41);
            m_pFontFreeSpinTop = NewDigitFont(texture_FontFreeSpinTop, 30, 78, 512f, 128f, 28);
            m_pFontLargeTally = NewDigitFont(texture_FontLargeTally, 58, 78, 1024f, 128f, 54);
            m_pFontMediumSpins = NewDigitFont(texture_FontMediumSpins, 42, 78, 1024f, 128f, 41);
            m_pFontMetersFree = NewDigitFont(texture_FontMetersFree, 30, 78, 512f, 128f, 28);
            m_pFontNextPrize = NewDigitFont(texture_FontNextPrize, 30, 78, 512f, 128f, 28);
        }

        /// <summary>
        /// The free spins left, drawn under the win meter while free spins run.
        /// </summary>
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();
            // The counter uses the base class's dashboard credits font, not one of the bonus digit
            // fonts, and is centred both ways on an anchor looked up for this slot type.
            remainingFreeSpinsText = new PhantomText(torvovanDashboardCreditsFont);
            remainingFreeSpinsText.SetCenterAligned();
            remainingFreeSpinsText.SetMiddleAligned();
            remainingFreeSpinsText.SetAnchorPosition(SlotUtilityFunctions.GetFreeSpinCounterTextAnchorPoint(m_eSlotType));
        }

        /// <summary>
        /// The game's sprites over the textures, tile maps and particles built before. Those the
        /// game fades in when they are due start faded out; a sprite over a reel stands on that
        /// reel's middle row until the game moves it. Where the game never places a sprite, its
        /// place is made for this build.
        /// </summary>
        public override void InitPhantomSprites()
        {
            // The base sprites are built first. Every source used below, including textures,
            // animating maps, fonts and particle systems, must already have been built by the
            // earlier stages.
            base.InitPhantomSprites();
            // The help background, and further down the win text and the three particle sprites,
            // are placed directly instead of through NewFadedSprite, so none of them has its fade
            // level set here.
            m_pHelpScreenBackgroundSprite = new PhantomSprite(m_pHelpScreenBackgroundTexture);
            m_pHelpScreenBackgroundSprite.SetMidPosition(0.5f, 0.42f);
            // The title bar: tiles 0 to 34 of its map are the enter and exit animations, and the
            // five info panels follow them.
            m_pTitleBarEnterSprite = NewFadedSprite(new PhantomSprite(m_pTitleInfoEnterAnimTilemap), 0.5f, 0.0625f);
            m_pTitleBarExitSprite = NewFadedSprite(new PhantomSprite(m_pTitleInfoExitAnimTilemap), 0.5f, 0.0625f);
            for (int i = 0; i < NUM_OF_TILE_BAR_INFO_SPRITES; i++)
            {
                m_pTitleBarInfoSprite[i] = NewFadedSprite(new PhantomSprite(m_pTitleInfoTilemap), 0.5f, 0.0625f);
                // Panel i shows tile 35 + i, so panel 0 shows tile 35 and panel 4 shows tile 39.
                // Raising NUM_OF_TILE_BAR_INFO_SPRITES needs more tiles on the title map.
                m_pTitleBarInfoSprite[i].SetCurrentTile(35 + i);
            }
            for (int reel = 0; reel < 5; reel++)
            {
                // Row 2 is the middle of rows 1 to 3, the rows the overlay loop below uses, so
                // each per-reel effect starts centred on its reel.
                PhantomPoint mid = SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType);
                m_pBeautyLandSprite[reel] = NewFadedSprite(new PhantomSprite(m_pBeautyLandAnimTilemap[reel]), mid.x, mid.y);
                m_pRespinFireSprite[reel] = NewFadedSprite(new PhantomSprite(m_pRespinFireAnimTilemap[reel]), mid.x, mid.y);
                m_pSunGodFlameSprite[reel] = NewFadedSprite(new PhantomSprite(m_pSunGodFlameAnimTilemap), mid.x, mid.y);
                m_pSymbolLandSprite[reel] = NewFadedSprite(new PhantomSprite(m_pSymbolLandAnimTilemap[reel]), mid.x, mid.y);
                // The respin overlay shows a base symbol's tile over each spot of the reels.
                for (int row = 0; row < 3; row++)
                {
                    // Overlay [reel, row] is placed at symbol row row + 1, so row 0 sits at 1 and
                    // row 2 at 3. Every overlay wraps m_pSymbolBasicAnim itself rather than an
                    // animating wrapper.
                    m_pRespinOverlay[reel, row] = new PhantomSprite(m_pSymbolBasicAnim);
                    m_pRespinOverlay[reel, row].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, row + 1, m_eSlotType));
                }
            }
            // Only its position is used: it moves the clip of the respin overlay down the reels.
            pRespinOverlayRectControl = new PhantomSprite();
            pRespinOverlayRectControl.SetMidPosition(0.0f, 0.5472222f);
            // The full-screen effects share the point 0.5, 0.44. The announce panel sits a little
            // higher at 0.4, and its number pieces sit lower at 0.55.
            m_pBonusBeautySprite = NewFadedSprite(new PhantomSprite(m_pBonusBeautyAnimTilemap), 0.5f, 0.44f);
            m_pRespinTriggerSprite = NewFadedSprite(new PhantomSprite(m_pRespinTriggerTilemap), 0.5f, 0.44f);
            m_pFSMessageFireSprite = NewFadedSprite(new PhantomSprite(m_pFSMessageFireAnimTilemap), 0.5f, 0.44f);
            m_pPurpleStripSprite = NewFadedSprite(new PhantomSprite(m_pPurpleStripTexture), 0.5f, 0.44f);
            m_pFreeSpinAnnounceSprite = NewFadedSprite(new PhantomSprite(m_pFreeSpinAnnounceTexture), 0.5f, 0.4f);
            // One sprite is built per announce number texture, so NUM_OF_FREE_SPIN_ANNOUNCE must
            // not exceed the three textures built in InitPhantomTextures.
            for (int i = 0; i < NUM_OF_FREE_SPIN_ANNOUNCE; i++)
            {
                m_pFreeSpinNumAnnounceSprite[i] = NewFadedSprite(new PhantomSprite(m_pFreeSpinNumAnnounceTexture[i]), 0.5f, 0.55f);
            }
            m_pUpperBarSprite = NewFadedSprite(new PhantomSprite(m_pUpperBarTexture), 0.5f, 0.2f);
            m_pLowerBarSprite = NewFadedSprite(new PhantomSprite(m_pLowerBarTexture), 0.5f, 0.7f);
            m_pInfillSprite1 = NewFadedSprite(new PhantomSprite(m_pInfillTexture1), 0.5f, 0.44f);
            m_pInfillSprite2 = NewFadedSprite(new PhantomSprite(m_pInfillTexture2), 0.5f, 0.44f);
            // The meter pieces all share the point 0.5, 0.1, so they are drawn over one another
            // there. The girl count sits off to the side at 0.8.
            m_pLightingLoopSprite = NewFadedSprite(new PhantomSprite(m_pLightingLoopAnimTilemap), 0.5f, 0.1f);
            m_pBonusTopMeterSprite = NewFadedSprite(new PhantomSprite(m_pBonusTopMeterTexture), 0.5f, 0.1f);
            m_pGlowHeartSprite = NewFadedSprite(new PhantomSprite(m_pGlowHeartAnimTilemap), 0.5f, 0.1f);
            m_pMeterEffectSprite = NewFadedSprite(new PhantomSprite(m_pMeterEffectAnimTilemap), 0.5f, 0.1f);
            m_pBonusGirlWhiteSprite = NewFadedSprite(new PhantomSprite(m_pBonusGirlWhiteTexture), 0.5f, 0.1f);
            m_pBonusMiddleWhiteSprite = NewFadedSprite(new PhantomSprite(m_pBonusMiddleWhiteTexture), 0.5f, 0.1f);
            m_pBonusSideWhiteSprite = NewFadedSprite(new PhantomSprite(m_pBonusSideWhiteTexture), 0.5f, 0.1f);
            m_pOrangeGlowSprite = NewFadedSprite(new PhantomSprite(m_pOrangeGlowTexture), 0.5f, 0.1f);
            m_pBonusSwirlSprite = NewFadedSprite(new PhantomSprite(m_pBonusSwirlTexture), 0.5f, 0.1f);
            m_pBonusPulseMeterSprite = NewFadedSprite(new PhantomSprite(m_pBonusPulseMeterAnimTilemap), 0.5f, 0.1f);
            m_pRemainingGirlCountSprite = NewFadedSprite(new PhantomSprite(m_pRemainingGirlCountTilemap), 0.8f, 0.1f);
            for (int i = 0; i < NUM_OF_BONUS_PRIZE_BAR; i++)
            {
                // Bar i sits at x = 0.25 + 0.25 × i, giving 0.25, 0.5 and 0.75 for three bars.
                // NUM_OF_BONUS_PRIZE_BAR must not exceed the three bar textures.
                m_pBonusPrizeBarSprite[i] = NewFadedSprite(new PhantomSprite(m_pBonusPrizeBarTexture[i]), 0.25f + 0.25f * i, 0.2f);
            }
            for (int i = 0; i < NUM_OF_GEM_TILES; i++)
            {
                // NUM_OF_GEM_TILES must not exceed the four gem animations built in
                // InitAnimatingTileMaps.
                m_pGemAnimSprite[i] = NewFadedSprite(new PhantomSprite(m_pGemAnimTilemap[i]), 0.5f, 0.1f);
            }
            // The bonus meters and tallies, in the bonus fonts.
            m_pNextPrizeTextSprite = NewFadedSprite(new PhantomSprite(string.Empty, m_pFontNextPrize), 0.5f, 0.2f);
            // The credit win and bonus credit texts share the point 0.5, 0.5 but use the large
            // tally and medium spins fonts. The top award and total win sit below them, at
            // 0.5416667 and 0.6.
            m_pCurrentPrizeTextSprite = NewFadedSprite(new PhantomSprite(string.Empty, m_pFontMetersFree), 0.5f, 0.1f);
            m_pTopAwardTextSprite = NewFadedSprite(new PhantomSprite(string.Empty, m_pFontLargeTally), 0.5f, 0.5416667f);
            m_pCreditWinTextSprite = NewFadedSprite(new PhantomSprite(string.Empty, m_pFontLargeTally), 0.5f, 0.5f);
            m_pGirlTotalTextSprite = NewFadedSprite(new PhantomSprite(string.Empty, m_pFontMediumSpins), 0.5f, 0.4f);
            m_pBonusCreditTextSprite = NewFadedSprite(new PhantomSprite(string.Empty, m_pFontMediumSpins), 0.5f, 0.5f);
            m_pTotalWinTextSprite = NewFadedSprite(new PhantomSprite(string.Empty, m_pFontLargeTally), 0.5f, 0.6f);
            // The win text uses the base class's small win meter font and is placed at a fixed
            // point without a fade.
            winTextSprite = new PhantomSprite(string.Empty, winMeterSmallFont);
            winTextSprite.SetMidPosition(0.73710936f, 0.79444444f);
            // Each particle system from bundle2 gets one sprite. The splash stars and the
            // explosion sit at the centre point 0.5, 0.44, and the meter stars sit on the meters
            // at 0.5, 0.1.
            pSplashStars = new PhantomSprite(pSplashStarsParticleSystem);
            pSplashStars.SetMidPosition(0.5f, 0.44f);
            pMeterStars = new PhantomSprite(pMeterStarsParticleSystem);
            pMeterStars.SetMidPosition(0.5f, 0.1f);
            pExplosion = new PhantomSprite(pExplosionParticleSystem);
            pExplosion.SetMidPosition(0.5f, 0.44f);
            // The retrigger animation and the start bonus button start faded out, like the other
            // bonus overlays.
            ps_RetriggerAnim = NewFadedSprite(new PhantomSprite(ptm_RetriggerAnim), 0.5f, 0.44f);
            m_pBonusStartButtonSprite = NewFadedSprite(new PhantomSprite(m_pBonusStartButtonTilemap), 0.5f, 0.62f);
        }

        /// <summary>
        /// Shared by every faded sprite in this file. It sets the middle point, then sets the fade
        /// level to 0, and returns the same instance it was given, so building, placing and fading
        /// fit in one assignment. It is static because it reads only its arguments.
        /// </summary>
        private static PhantomSprite NewFadedSprite(PhantomSprite sprite, float x, float y)
        {
            sprite.SetMidPosition(x, y);
            sprite.SetFadeLevel(0f);
            return sprite;
        }
    }
}
