/*
 * Adds a Win It Again meter to a five-reel slot. After each spin, the win or a mystery boost
 * enters a rotation of six value slots, and the five on the meter are summed into a running total.
 * A coroutine loads textures and sounds from an asset bundle, the Init methods build sprites,
 * fonts and texts from them, and the Render and Update methods advance queued, time-stamped
 * animations each frame. A cash out while the total is above zero is vetoed and a popup is shown;
 * closing that popup sends the cash out again. The popup also clears the meter and can hold input
 * until the server acknowledges an award.
 */
using System;
using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Subclasses supply mathModel and may override AwardCashoutPopup. That method returns 0 here,
    /// so a cashout popup shows the sorry panel unless a subclass returns an amount.
    /// </summary>
    public abstract class TORVOVANWinItAgainFiveReelSlotGame : TORVOVANFiveReelSlotGame
    {
        //Default WIA Swipe (sample)
        protected PhantomSample winItAgainSlideSample;
        //Bangup SFX (sample)
        protected PhantomSample winItAgainSlideSample2;
        //WIA to Win Meter Credit Rise (sample)
        protected PhantomSample winItAgainCreditRiseSample;
        //WIA Lightning Effect (sample)
        protected PhantomSample winItAgainThunderSFXSample;
        //WinItAgain Ambience
        protected PhantomSample winItAgainAmbienceSample;
        //WinItAgain Speech
        protected PhantomSample winItAgainSpeechSample;
        //WIA Explosion SFX (sample)
        protected PhantomSample winItAgainMysteryBoostSFXSample;
        //Explosion Speech
        protected PhantomSample winItAgainMysteryBoostSpeechSample;
        //Cashout Button
        protected PhantomTexture winItAgainCashoutButtonPhantomTexture;
        //Cashout Popup
        protected PhantomTexture winItAgainCashoutPopupPhantomTexture;
        //Sorry header
        protected PhantomTexture winItAgainCashoutSorryHeaderPhantomTexture;
        //Sorry footer
        protected PhantomTexture winItAgainCashoutSorryFooterPhantomTexture;
        //Win header
        protected PhantomTexture winItAgainCashoutWinHeaderPhantomTexture;
        //Win footer
        protected PhantomTexture winItAgainCashoutWinFooterPhantomTexture;
        //WIA Assets Texture2D
        protected Texture2D WIA_AssetsTexture2D;
        //WinMeterToWIA Texture2D
        protected Texture2D WinMeterToWIATexture2D;
        //MysteryBoostExplosion Texture2D
        protected Texture2D MysteryBoostExplosionTexture2D;
        //RetnaBurn Texture2D
        protected Texture2D RetnaBurnTexture2D;
        //WIAtoWinMeter Texture2D
        protected Texture2D WIAtoWinMeterTexture2D;
        //SparkleLoop Texture2D
        protected Texture2D SparkleLoopTexture2D;
        //StreakyBurst Texture2D
        protected Texture2D StreakyBurstTexture2D;
        //Recent win font Texture2D
        protected Texture2D WIA_RecentWin_FontTexture2D;
        //Total font Texture2D
        protected Texture2D WIA_Total_FontTexture2D;
        //Cashout popup Texture2D
        protected Texture2D CashoutChanceTexture2D;
        //Cashout font Texture2D
        protected Texture2D CashOutFontTexture2D;

        //WinItAgain Sparkle Loops
        protected AnimatingTileMap[] winItAgainSparkleLoops;
        //Swipe from win meter sprite
        protected PhantomTileMap winItAgainSwipeFromWinMeterTileMap;
        /// <summary>
        /// This sprite plays frames 0 to 3 of its tile map when a spin win or a mystery boost
        /// reaches the meter, in InitWinItAgainBonus.
        /// </summary>
        protected PhantomSprite winItAgainSwipeFromWinMeterSprite;
        //Mystery Boost Explosion overlay sprite
        protected PhantomTileMap winItAgainMysteryBoostExplosionTileMap;
        /// <summary>
        /// Queued only for a mystery boost. Its midpoint sits near the first meter slot.
        /// </summary>
        protected PhantomSprite winItAgainMysteryBoostExplosionSprite;
        //Retna Burn overlay sprite
        protected PhantomTileMap winItAgainRetnaBurnTileMap;
        /// <summary>
        /// Queued only when this spin has a win greater than zero.
        /// </summary>
        protected PhantomSprite winItAgainRetnaBurnSprite;
        //Values
        protected WinItAgainValue[] winItAgainValues;
        //Swipe from WIA sprite
        protected PhantomTileMap winItAgainSwipeFromWIATileMap;
        /// <summary>
        /// InitAwardWinItAgainBonus uses this sprite as the cloud effect and also queues its timed
        /// sounds on it. UpdateAwardWinItAgainBonus waits for its actions to finish.
        /// </summary>
        protected PhantomSprite winItAgainSwipeFromWIASprite;
        //WinItAgainWinLevelsSamples
        protected PhantomSample[] winItAgainMeterBurstSamples;
        //Win sprite
        protected PhantomTexture winItAgainWinTexture;
        /// <summary>
        /// WIN, IT and AGAIN are separate sprites, so StartSparkleLoopSprites can pop each one 300
        /// ms after the previous one.
        /// </summary>
        protected PhantomSprite winItAgainWinSprite;
        //It sprite
        protected PhantomTexture winItAgainItTexture;
        protected PhantomSprite winItAgainItSprite;
        //Again sprite
        protected PhantomTexture winItAgainAgainTexture;
        protected PhantomSprite winItAgainAgainSprite;
        //WinItAgain Sparkle Sprites
        protected PhantomTileMap winItAgainSparkleLoopTileMap;
        /// <summary>
        /// Six sparkle sprites, one per meter slot plus one at the total. InitPhantomSprites draws
        /// the first five at 0.66 scale.
        /// </summary>
        protected PhantomSprite[] winItAgainSparkleLoopSprites;
        //WIA Streaky Burst Around Meter
        protected PhantomTileMap winItAgainStreakyBurstTileMap;
        /// <summary>
        /// These sit at the same six points as the sparkle sprites. InitAwardWinItAgainBonus
        /// flashes them one after another, 500 ms apart.
        /// </summary>
        protected PhantomSprite[] winItAgainStreakyBurstMeterSprites;
        //WinItAgain Streaky Burst Sprites
        protected bool winItAgainShowingStreakyBurst;
        //WinItAgain Win Fonts
        protected PhantomFont winItAgainWinFont;
        /// <summary>
        /// The value font draws each meter amount, and the total font draws the sum next to the
        /// equals sign.
        /// </summary>
        protected PhantomFont winItAgainTotalFont;
        //WinItAgain Win Total Text
        protected PhantomText winItAgainTotalText;
        //Scatter particle systems
        protected PhantomParticleSystem[,] scatterParticleSystems = new PhantomParticleSystem[5, 3];
        /// <summary>
        /// Indexed [reel, row - 1] for five reels and three rows. Symbol positions carry 1-based
        /// rows, so RenderPaylineLayer subtracts 1 before indexing.
        /// </summary>
        protected PhantomSprite[,] scatterParticleSystemSprites = new PhantomSprite[5, 3];
        //pSampleWIABangup
        protected PhantomSample pSampleWIABangup;
        //pSampleWIABangend
        protected PhantomSample pSampleWIABangend;
        //pSampleWIASfX
        protected PhantomSample pSampleWIASfX;
        //WinItAgainWinLevelsSamples
        protected PhantomSample[] winItAgainWinLevelsSamples;
        //Pluses 
        protected PhantomPoint pPoint_WIAFirstPlus = new PhantomPoint(0.277734375f, 0.094444444f);
        /// <summary>
        /// The four plus points and the equals point share one height and step roughly 0.1 apart
        /// horizontally, between the meter slot points used by the sparkle sprites.
        /// </summary>
        protected PhantomPoint pPoint_WIASecondPlus  = new PhantomPoint(0.376953125f, 0.094444444f);
        protected PhantomPoint pPoint_WIAThirdPlus  = new PhantomPoint(0.476171875f, 0.094444444f);
        protected PhantomPoint pPoint_WIAFourthPlus  = new PhantomPoint(0.574609375f, 0.094444444f);
        //Equals
        protected PhantomPoint pPoint_WIAEquals  = new PhantomPoint(0.674609375f, 0.094444444f);
        protected PhantomTexture winItAgainPlusOverlayTexture;
        protected PhantomTexture winItAgainEqualsOverlayTexture;
        //WIAMysteryTexture
        protected PhantomTexture winItAgainMysteryTexture;

        private const int SCREEN_WIDTH = 1280;
        private const int SCREEN_HEIGHT = 720;
        /// <summary>
        /// Static and public, so every instance shares it. InitAssetBundles reads it when it calls
        /// bundle.Init.
        /// </summary>
        public static int TORVOVANWinItAgainFiveReelSlotGameBundleVersion = 1;
        /// <summary>
        /// Kept after loading so FlushAllTextures can call Flush on it. InitAssetBundles has
        /// already called Unload on it by then.
        /// </summary>
        private PhantomAssetBundle bundle;

        //WIACashoutPopupSprite
        protected PhantomSprite winItAgainCashoutPopupSprite;
        /// <summary>
        /// ShowCashoutPopup shows the sorry header and footer when AwardCashoutPopup returns 0 or
        /// less. It shows the win header, win footer and amount text when the award is above zero.
        /// </summary>
        protected PhantomSprite winItAgainCashoutSorryHeaderSprite;
        protected PhantomSprite winItAgainCashoutSorryFooterSprite;
        protected PhantomSprite winItAgainCashoutWinHeaderSprite;
        protected PhantomSprite winItAgainCashoutWinFooterSprite;
        //CashoutFont
        protected PhantomFont winItAgainCashoutFont;
        //WIACashOutTextSprite
        protected PhantomSprite winItAgainCashoutTextSprite;
        //WIACashoutSample
        protected PhantomSample winItAgainCashoutSound;
        //XForm for the cashout button
        protected RenderTransform pRenterTransWIACashoutButton = new RenderTransform();
        //WIACashoutButtonRect
        protected PhantomRect winItAgainCashoutButtonRect;

        /// <summary>
        /// Set only by WinItAgainVetoCashout, when it blocks a cash out because the meter holds a
        /// total.
        /// </summary>
        protected bool winItAgainPopupDoCashout;
        /// <summary>
        /// RenderGameOverlay draws this over the popup only while
        /// waitingForServerOnWinItAgainCashout is true.
        /// </summary>
        protected PhantomText winItAgainServerText;

        //WIA Math Model
        public WMSWIAMathClass mathModel;

        /// <summary>
        /// A static switch shared by all instances. When true, a popup that awards credits also
        /// sets the per-instance waiting flag below.
        /// </summary>
        public static bool waitForServerOnWinItAgainCashout = false;
        /// <summary>
        /// While true, HandleInput ignores clicks on the popup so it stays open, and the overlay
        /// shows the server text. The SPECIAL_AWARD_ACKNOWLEDGED listener clears it.
        /// </summary>
        protected bool waitingForServerOnWinItAgainCashout;

        /// <summary>
        /// The loops throughout the class depend on the array sizes fixed here: six sparkle loops,
        /// sparkle sprites, bursts and values, five meter burst sounds and three win level sounds.
        /// </summary>
        protected TORVOVANWinItAgainFiveReelSlotGame()
            : base()
        {
            //WinItAgain Sparkle Loops
            winItAgainSparkleLoops = new AnimatingTileMap[6];
            //WinItAgain Sparkle sprites 
            winItAgainSparkleLoopSprites = new PhantomSprite[6];
            //WinItAgain Streaky Burst Sprites
            winItAgainStreakyBurstMeterSprites = new PhantomSprite[6];
            //WinItAgainSamples
            winItAgainMeterBurstSamples = new PhantomSample[5];
            //WinItAgain Streaky Burst Sprites
            winItAgainShowingStreakyBurst = false;
            //WinItAgainCashoutVariables
            waitingForServerOnWinItAgainCashout = false;
            //WinItAgainWinLevelsSamples
            winItAgainWinLevelsSamples = new PhantomSample[3];
            //WinItAgain Win Values
            winItAgainValues = new WinItAgainValue[6];
            pSampleWIABangup = null;
            pSampleWIABangend = null;
            pSampleWIASfX = null;
        }

        /// <summary>
        /// The base call runs first, so any init coroutines the base adds are queued ahead of this
        /// bundle load.
        /// </summary>
        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(InitAssetBundles());
        }

        /// <summary>
        /// A queued coroutine. It waits frame by frame until the bundle can load, then loads one
        /// asset per frame by yielding after each. InitPhantomTextures, InitPhantomTileMaps and
        /// InitPhantomFonts read the Texture2D fields it fills, so they must run after it has
        /// finished.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            bundle = new PhantomAssetBundle();
            bundle.Init("TORVOVANWinItAgainFiveReelSlotGame.unity3d", TORVOVANWinItAgainFiveReelSlotGameBundleVersion);

            // Yielding null waits one frame, so the game keeps running while the bundle gets
            // ready.
            while (!bundle.ReadyForLoad())
            {
                yield return null;
            }

            // Load Font Textures
            WIA_RecentWin_FontTexture2D = bundle.Load<Texture2D>("WIA_RecentWin_Font", string.Empty);
            yield return null;

            WIA_Total_FontTexture2D = bundle.Load<Texture2D>("WIA_Total_Font", string.Empty);
            yield return null;

            // Load WIA Bonus
            WIA_AssetsTexture2D = bundle.Load<Texture2D>("WIA_Assets", string.Empty);
            yield return null;

            WinMeterToWIATexture2D = bundle.Load<Texture2D>("WinMeterToWIA", string.Empty);
            yield return null;

            MysteryBoostExplosionTexture2D = bundle.Load<Texture2D>("MysteryBoostExplosion", string.Empty);
            yield return null;

            RetnaBurnTexture2D = bundle.Load<Texture2D>("RetnaBurn", string.Empty);
            yield return null;

            WIAtoWinMeterTexture2D = bundle.Load<Texture2D>("WIAtoWinMeter", string.Empty);
            yield return null;

            SparkleLoopTexture2D = bundle.Load<Texture2D>("SparkleLoop", string.Empty);
            yield return null;

            StreakyBurstTexture2D = bundle.Load<Texture2D>("StreakyBurst", string.Empty);
            yield return null;

            CashoutChanceTexture2D = bundle.Load<Texture2D>("CashoutChance", string.Empty);
            yield return null;

            CashOutFontTexture2D = bundle.Load<Texture2D>("CashOutFont", string.Empty);
            yield return null;

            // Scatter Particle Systems
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // Fifteen systems are built, one per reel and row, and each loads the same
                    // effect. A frame passes between loads.
                    scatterParticleSystems[i, j] = new PhantomParticleSystem();
                    scatterParticleSystems[i, j].LoadFromEFXFile(bundle, "SymbolFrameParticle");
                    yield return null;
                }
            }

            //Default WIA Swipe (sample)
            winItAgainSlideSample = new PhantomSample();
            winItAgainSlideSample.LoadSound(bundle, "genericclick");
            yield return null;

            //Bangup SFX (sample)
            winItAgainSlideSample2 = new PhantomSample();
            winItAgainSlideSample2.LoadSound(bundle, "WIA_SLIDE");
            yield return null;

            //WIA to Win Meter Credit Rise (sample)
            winItAgainCreditRiseSample = new PhantomSample();
            winItAgainCreditRiseSample.LoadSound(bundle, "CREDIT_RISE");
            yield return null;

            //WIA Meterburstlining (sample)
            for (int i = 0; i < 5; i++)
            {
                // The name is built from i + 1, so array slots 0 to 4 get MeterBurst1 to
                // MeterBurst5.
                winItAgainMeterBurstSamples[i] = new PhantomSample();
                winItAgainMeterBurstSamples[i].LoadSound(bundle, "MeterBurst" + (i + 1));
                yield return null;
            }

            //WIA Lightning Effect (sample)
            winItAgainThunderSFXSample = new PhantomSample();
            winItAgainThunderSFXSample.LoadSound(bundle, "ThunderSFX");
            yield return null;

            //WinItAgain Ambience
            winItAgainAmbienceSample = new PhantomSample();
            winItAgainAmbienceSample.LoadSound(bundle, "WIA_Ambience");
            yield return null;

            //WinItAgain Speech
            winItAgainSpeechSample = new PhantomSample();
            winItAgainSpeechSample.LoadSound(bundle, "SPEECH_WIA");
            yield return null;

            //WIA Explosion SFX (sample)
            winItAgainMysteryBoostSFXSample = new PhantomSample();
            winItAgainMysteryBoostSFXSample.LoadSound(bundle, "MysteryBoost_SFX");
            yield return null;

            //Explosion Speech
            winItAgainMysteryBoostSpeechSample = new PhantomSample();
            winItAgainMysteryBoostSpeechSample.LoadSound(bundle, "SPEECH_MB");
            yield return null;

            winItAgainCashoutSound = new PhantomSample();
            winItAgainCashoutSound.LoadSound(bundle, "MysteryAward_SFX");
            yield return null;

            //WinItAgainLevelsSamples
            winItAgainWinLevelsSamples[0] = new PhantomSample();
            winItAgainWinLevelsSamples[1] = new PhantomSample();
            winItAgainWinLevelsSamples[2] = new PhantomSample();
            winItAgainWinLevelsSamples[0].LoadSound(bundle, "WIA_WinLevel01");
            yield return null;
            winItAgainWinLevelsSamples[1].LoadSound(bundle, "WIA_WinLevel03");
            yield return null;
            winItAgainWinLevelsSamples[2].LoadSound(bundle, "WIA_WinLevel04");
            yield return null;

            //pSampleWIABangup
            pSampleWIABangup = new PhantomSample();
            pSampleWIABangup.LoadSound(bundle, "WIA_BANGUP");
            yield return null;
            //pSampleWIABangend
            pSampleWIABangend = new PhantomSample();
            pSampleWIABangend.LoadSound(bundle, "WIA_BANGUP_STINGER");
            yield return null;
            //pSampleWIASfX
            pSampleWIASfX = new PhantomSample();
            pSampleWIASfX.LoadSound(bundle, "WIA_SFX");
            yield return null;

            // Unload comes after the last Load call. Any asset added to this list must be loaded
            // above this line.
            bundle.Unload();

            // Reached only after every load above has yielded, so the init queue is told this
            // coroutine has finished only once all assets are in place.
            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// The base runs first, then the paybox textures are rebuilt for the slot type. The Win It
        /// Again textures are cut from two images: WIA_Assets for the meter pieces and the cashout
        /// button, CashoutChance for the popup panels. Each PhantomRect picks the region of its
        /// image.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            // The inner and outer paybox both take their width and height from
            // SlotUtilityFunctions for m_eSlotType, replacing the textures the base call left in
            // these fields.
            torvovanInnerPaybox = new PhantomTexture(torvovanInnerPayboxTexture, SlotUtilityFunctions.GetPayboxWidth(m_eSlotType), SlotUtilityFunctions.GetPayboxHeight(m_eSlotType));
            torvovanOuterPaybox = new PhantomTexture(torvovanOuterPayboxTexture, SlotUtilityFunctions.GetPayboxWidth(m_eSlotType), SlotUtilityFunctions.GetPayboxHeight(m_eSlotType));

            winItAgainMysteryTexture = new PhantomTexture(WIA_AssetsTexture2D, 0.09375f, 0.06666667f, new PhantomRect(0.01171875f, 0.75390625f, 0.46875f, 0.1875f));
            winItAgainPlusOverlayTexture = new PhantomTexture(WIA_AssetsTexture2D, 0.01171875f, 0.025f, new PhantomRect(0.91015625f, 0.01171875f, 0.05859375f, 0.0703125f));
            winItAgainEqualsOverlayTexture = new PhantomTexture(WIA_AssetsTexture2D, 0.01171875f, 0.019444445f, new PhantomRect(0.91015625f, 0.09765625f, 0.05859375f, 0.0546875f));
            winItAgainWinTexture = new PhantomTexture(WIA_AssetsTexture2D, 0.06796875f, 0.03888889f, new PhantomRect(0.56640625f, 0.62890625f, 0.33984375f, 0.109375f));
            winItAgainItTexture = new PhantomTexture(WIA_AssetsTexture2D, 0.03203125f, 0.033333335f, new PhantomRect(0.67578125f, 0.75390625f, 0.16015625f, 0.09375f));
            winItAgainAgainTexture = new PhantomTexture(WIA_AssetsTexture2D, 0.1078125f, 0.03888889f, new PhantomRect(0.01171875f, 0.55078125f, 0.5390625f, 0.109375f));
            winItAgainCashoutButtonPhantomTexture = new PhantomTexture(WIA_AssetsTexture2D, 0.1375f, 0.11666667f, new PhantomRect(0.01171875f, 0.01171875f, 0.671875f, 0.328125f));
            winItAgainCashoutPopupPhantomTexture = new PhantomTexture(CashoutChanceTexture2D, 0.546875f, 0.5125f, new PhantomRect(0.0029296875f, 0.0029296875f, 0.68359375f, 0.36035156f));
            winItAgainCashoutSorryHeaderPhantomTexture = new PhantomTexture(CashoutChanceTexture2D, 0.471875f, 0.23194444f, new PhantomRect(0.0029296875f, 0.36816406f, 0.58984375f, 0.16308594f));
            winItAgainCashoutSorryFooterPhantomTexture = new PhantomTexture(CashoutChanceTexture2D, 0.38671875f, 0.029166667f, new PhantomRect(0.0029296875f, 0.63378906f, 0.48339844f, 0.020507812f));
            winItAgainCashoutWinHeaderPhantomTexture = new PhantomTexture(CashoutChanceTexture2D, 0.45234376f, 0.0625f, new PhantomRect(0.0029296875f, 0.5361328f, 0.5654297f, 0.043945312f));
            winItAgainCashoutWinFooterPhantomTexture = new PhantomTexture(CashoutChanceTexture2D, 0.43828124f, 0.0625f, new PhantomRect(0.0029296875f, 0.58496094f, 0.54785156f, 0.043945312f));
        }

        //This calculates the pixels that the sprites need to be
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();

            // Each tile map slices one sprite sheet into equal frames. The frame ranges queued
            // later must fit in the frames each sheet holds: 0 to 3 for the win meter swipe, 0 to
            // 11 for the explosion, 0 to 21 for the retna burn, clouds and streaky burst, and 0 to
            // 12 for the sparkles.
            winItAgainSwipeFromWinMeterTileMap = new PhantomTileMap(WinMeterToWIATexture2D, 0.5492188f, 0.75f, 510f, 254f, 2, 2, 1, 1024f, 512f);
            winItAgainMysteryBoostExplosionTileMap = new PhantomTileMap(MysteryBoostExplosionTexture2D, 0.234375f, 0.33194444f, 126f, 126f, 8, 2, 1, 1024f, 256f);
            winItAgainRetnaBurnTileMap = new PhantomTileMap(RetnaBurnTexture2D, 0.1046875f, 0.14027777f, 62f, 62f, 16, 2, 1, 1024f, 128f);
            winItAgainSwipeFromWIATileMap = new PhantomTileMap(WIAtoWinMeterTexture2D, 0.30546874f, 0.8513889f, 126f, 254f, 8, 2, 1, 1024f, 1024f);
            winItAgainSparkleLoopTileMap = new PhantomTileMap(SparkleLoopTexture2D, 0.134375f, 0.06388889f, 126f, 30f, 8, 2, 1, 1024f, 64f);
            winItAgainStreakyBurstTileMap = new PhantomTileMap(StreakyBurstTexture2D, 0.1203125f, 0.22083333f, 62f, 62f, 16, 2, 1, 1024f, 128f);
        }

        /// <summary>
        /// Each sparkle gets its own AnimatingTileMap over the one shared sparkle tile map, playing
        /// frames 0 to 12 at 24 per second. Starting or stopping one sparkle leaves the others
        /// alone.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();
            for (int i = 0; i < 6; i++)
            {
                winItAgainSparkleLoops[i] = new AnimatingTileMap(winItAgainSparkleLoopTileMap, 0, 12, 24f, true);
            }
        }

        /// <summary>
        /// Builds three digit fonts from the loaded textures: one for the cashout amount, one for
        /// meter values and one for the total. Each font gets thirteen AddCharacter calls, for the
        /// ten digits, period, comma and dollar sign, matching the 13 passed to its constructor.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
            //CashoutFont
            winItAgainCashoutFont = new PhantomFont(CashOutFontTexture2D, 66, 128, 13, 1024, 128);
            winItAgainCashoutFont.AddCharacter('0', 61);
            winItAgainCashoutFont.AddCharacter('1', 45);
            winItAgainCashoutFont.AddCharacter('2', 61);
            winItAgainCashoutFont.AddCharacter('3', 61);
            winItAgainCashoutFont.AddCharacter('4', 64);
            winItAgainCashoutFont.AddCharacter('5', 61);
            winItAgainCashoutFont.AddCharacter('6', 61);
            winItAgainCashoutFont.AddCharacter('7', 50);
            winItAgainCashoutFont.AddCharacter('8', 61);
            winItAgainCashoutFont.AddCharacter('9', 61);
            winItAgainCashoutFont.AddCharacter('.', 22);
            winItAgainCashoutFont.AddCharacter(',', 22);
            winItAgainCashoutFont.AddCharacter('$', 63);

            //WIAWinFont
            winItAgainWinFont = new PhantomFont(WIA_RecentWin_FontTexture2D, 17, 32, 13, 256, 32);
            winItAgainWinFont.AddCharacter('0', 12);
            winItAgainWinFont.AddCharacter('1', 9);
            winItAgainWinFont.AddCharacter('2', 12);
            winItAgainWinFont.AddCharacter('3', 12);
            winItAgainWinFont.AddCharacter('4', 12);
            winItAgainWinFont.AddCharacter('5', 11);
            winItAgainWinFont.AddCharacter('6', 12);
            winItAgainWinFont.AddCharacter('7', 10);
            winItAgainWinFont.AddCharacter('8', 11);
            winItAgainWinFont.AddCharacter('9', 12);
            winItAgainWinFont.AddCharacter('.', 5);
            winItAgainWinFont.AddCharacter(',', 5);
            winItAgainWinFont.AddCharacter('$', 12);

            //WIATotalFont
            winItAgainTotalFont = new PhantomFont(WIA_Total_FontTexture2D, 17, 32, 13, 256, 31);
            winItAgainTotalFont.AddCharacter('0', 16);
            winItAgainTotalFont.AddCharacter('1', 12);
            winItAgainTotalFont.AddCharacter('2', 16);
            winItAgainTotalFont.AddCharacter('3', 16);
            winItAgainTotalFont.AddCharacter('4', 17);
            winItAgainTotalFont.AddCharacter('5', 16);
            winItAgainTotalFont.AddCharacter('6', 16);
            winItAgainTotalFont.AddCharacter('7', 14);
            winItAgainTotalFont.AddCharacter('8', 16);
            winItAgainTotalFont.AddCharacter('9', 16);
            winItAgainTotalFont.AddCharacter('.', 8);
            winItAgainTotalFont.AddCharacter(',', 8);
            winItAgainTotalFont.AddCharacter('$', 17);
        }

        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();

            //WIATotalArea
            winItAgainTotalText = new PhantomText(winItAgainTotalFont);
            // The total text starts at the formatted amount for zero, using the same formatting
            // flags as every later update, so it is never blank.
            winItAgainTotalText.SetAnchorPosition(0.75f, 0.093055554f);
            winItAgainTotalText.SetText(PhantomSlotUtil.GetCreditsString(0L, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
            winItAgainTotalText.Update();

            //WinItAgainServerText
            winItAgainServerText = new PhantomText(torvovanMessageCenterFont, true);
            winItAgainServerText.SetCenterAligned();
            winItAgainServerText.SetMiddleAligned();
            winItAgainServerText.SetText("Waiting for server...");
            winItAgainServerText.SetAnchorPosition(0.5f, 0.4965278f);
            winItAgainServerText.Update();
        }

        /// <summary>
        /// Every effect sprite starts hidden and appears only through queued QueueVisible calls.
        /// ShowCashoutPopup sets the popup sprites visible directly.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
             
            //WIASwipeFromWinMeterSprite
            winItAgainSwipeFromWinMeterSprite = new PhantomSprite(winItAgainSwipeFromWinMeterTileMap);
            winItAgainSwipeFromWinMeterSprite.SetMidPosition(0.49570313f, 0.4763889f);
            winItAgainSwipeFromWinMeterSprite.SetVisible(false);

            //WIAMysteryBoostExplosion
            winItAgainMysteryBoostExplosionSprite = new PhantomSprite(winItAgainMysteryBoostExplosionTileMap);
            winItAgainMysteryBoostExplosionSprite.SetMidPosition(0.234375f, 0.088194445f);
            winItAgainMysteryBoostExplosionSprite.SetVisible(false);

            //WIARetnaBurnSprite
            winItAgainRetnaBurnSprite = new PhantomSprite(winItAgainRetnaBurnTileMap);
            winItAgainRetnaBurnSprite.SetMidPosition(0.23359375f, 0.09375f);
            winItAgainRetnaBurnSprite.SetVisible(false);

            //WIASwipeFromWIASprite
            winItAgainSwipeFromWIASprite = new PhantomSprite(winItAgainSwipeFromWIATileMap);
            winItAgainSwipeFromWIASprite.SetMidPosition(0.6597656f, 0.42569444f);
            winItAgainSwipeFromWIASprite.SetVisible(false);

            //WIAMeterLights
            for (int i = 0; i < 6; i++)
            {
                winItAgainSparkleLoopSprites[i] = new PhantomSprite(winItAgainSparkleLoops[i]);
                // The first five sparkles sit on the meter slots at 0.66 scale. The sixth, at the
                // total, keeps its full size.
                if (i < 5)
                {
                    winItAgainSparkleLoopSprites[i].SetScale(0.66f);
                }
                winItAgainSparkleLoopSprites[i].SetVisible(false);
            }

            // These six points match the streaky burst points set below, so a burst and a sparkle
            // share each slot.
            winItAgainSparkleLoopSprites[0].SetMidPosition(0.22734375f, 0.093055554f);
            winItAgainSparkleLoopSprites[1].SetMidPosition(0.328125f, 0.093055554f);
            winItAgainSparkleLoopSprites[2].SetMidPosition(0.42734376f, 0.093055554f);
            winItAgainSparkleLoopSprites[3].SetMidPosition(0.5257813f, 0.093055554f);
            winItAgainSparkleLoopSprites[4].SetMidPosition(0.625f, 0.093055554f);
            winItAgainSparkleLoopSprites[5].SetMidPosition(0.7484375f, 0.09166667f);

            //WIAWinGraphicSprite
            winItAgainWinSprite = new PhantomSprite(winItAgainWinTexture);
            winItAgainWinSprite.SetMidPosition(0.36367187f, 0.048611112f);
            winItAgainWinSprite.SetVisible(false);
            //WIAItGraphicSprite
            winItAgainItSprite = new PhantomSprite(winItAgainItTexture);
            winItAgainItSprite.SetMidPosition(0.41757813f, 0.05138889f);
            winItAgainItSprite.SetVisible(false);
            //WIAAgainGraphicSprite
            winItAgainAgainSprite = new PhantomSprite(winItAgainAgainTexture);
            winItAgainAgainSprite.SetMidPosition(0.4890625f, 0.048611112f);
            winItAgainAgainSprite.SetVisible(false);

            //CashoutPopup
            winItAgainCashoutPopupSprite = new PhantomSprite(winItAgainCashoutPopupPhantomTexture);
            winItAgainCashoutPopupSprite.SetMidPosition(0.5f, 0.39930555f);
            winItAgainCashoutPopupSprite.SetVisible(false);

            winItAgainCashoutSorryHeaderSprite = new PhantomSprite(winItAgainCashoutSorryHeaderPhantomTexture);
            winItAgainCashoutSorryHeaderSprite.SetMidPosition(0.5023438f, 0.33819443f);
            winItAgainCashoutSorryHeaderSprite.SetVisible(false);

            winItAgainCashoutSorryFooterSprite = new PhantomSprite(winItAgainCashoutSorryFooterPhantomTexture);
            winItAgainCashoutSorryFooterSprite.SetMidPosition(0.5019531f, 0.6215278f);
            winItAgainCashoutSorryFooterSprite.SetVisible(false);

            winItAgainCashoutWinHeaderSprite = new PhantomSprite(winItAgainCashoutWinHeaderPhantomTexture);
            winItAgainCashoutWinHeaderSprite.SetMidPosition(0.50820315f, 0.22430556f);
            winItAgainCashoutWinHeaderSprite.SetVisible(false);

            winItAgainCashoutWinFooterSprite = new PhantomSprite(winItAgainCashoutWinFooterPhantomTexture);
            winItAgainCashoutWinFooterSprite.SetMidPosition(0.50039065f, 0.5659722f);
            winItAgainCashoutWinFooterSprite.SetVisible(false);

            //WIACashoutTextSprite
            winItAgainCashoutTextSprite = new PhantomSprite(string.Empty, winItAgainCashoutFont);
            // Starts with empty text. ShowCashoutPopup fills in the awarded amount before making
            // it visible.
            winItAgainCashoutTextSprite.SetMidPosition(0.5f, 0.4f);
            winItAgainCashoutTextSprite.SetTextOrientation(PhantomText.PHANTOM_TEXT_ALIGN_CENTER | PhantomText.PHANTOM_TEXT_ALIGN_MIDDLE);
            winItAgainCashoutTextSprite.SetVisible(false);

            //WinItAgainWin/Total Area
            for (int i = 0; i < 6; i++ )
            {
                winItAgainStreakyBurstMeterSprites[i] = new PhantomSprite(winItAgainStreakyBurstTileMap);
                winItAgainStreakyBurstMeterSprites[i].SetVisible(false);
            }

            winItAgainStreakyBurstMeterSprites[0].SetMidPosition(0.22734375f, 0.093055554f);
            winItAgainStreakyBurstMeterSprites[1].SetMidPosition(0.328125f, 0.093055554f);
            winItAgainStreakyBurstMeterSprites[2].SetMidPosition(0.42734376f, 0.093055554f);
            winItAgainStreakyBurstMeterSprites[3].SetMidPosition(0.5257813f, 0.093055554f);
            winItAgainStreakyBurstMeterSprites[4].SetMidPosition(0.625f, 0.093055554f);
            winItAgainStreakyBurstMeterSprites[5].SetMidPosition(0.7484375f, 0.09166667f);

            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    scatterParticleSystemSprites[i, j] = new PhantomSprite(scatterParticleSystems[i, j]);
                    // Rows are passed as j + 1, so symbol rows run 1 to 3 while the array index
                    // runs 0 to 2.
                    scatterParticleSystemSprites[i, j].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j + 1, m_eSlotType));
                }
            }
        }


        public override void InitPostAssetVariables()
        {
            // Runs once assets exist. It shifts the dash layout, disables the bet, menu and
            // denomination controls, creates the six meter values and registers the listeners that
            // OnDestroy removes.
            base.InitPostAssetVariables();

            for (int i = 0; i < denomDrawRects.Length; i++)
            {
                // Each denomination rect's x decreases by 0.0703125 and its y increases by
                // 0.013888889, on top of whatever the base call set.
                denomDrawRects[i].x -= 0.0703125f;
                denomDrawRects[i].y += 0.013888889f;
            }

            winText.SetAnchorPosition(new PhantomPoint(0.66445315f, 0.7638889f));
            winAnimDrawRect = new PhantomRect(0.5953125f, 0.6805556f, 0.140625f, 0.16666667f);

            creditsText.SetAnchorPosition(new PhantomPoint(0.35546875f, 0.7888889f));
            betText.SetAnchorPosition(new PhantomPoint(0.5367187f, 0.7888889f));

            // Decrease Bet Button
            decreaseBetButton.SetMidPosition(new PhantomPoint(0.50390625f, 0.7708333f));
            // Both bet buttons are disabled here, and the menu and denomination buttons are also
            // hidden.
            decreaseBetButton.SetEnabled(false);

            // Increase Bet Button
            increaseBetButton.SetMidPosition(new PhantomPoint(0.5703125f, 0.7708333f));
            increaseBetButton.SetEnabled(false);

            // Options Button
            menuButton.SetMidPosition(new PhantomPoint(0.234375f, 0.7638889f));
            menuButton.SetVisible(false);
            menuButton.SetEnabled(false);

            // QG Button
            denomButton.SetMidPosition(new PhantomPoint(0.3125f, 0.7638889f));
            denomButton.SetVisible(false);
            denomButton.SetEnabled(false);

            for (int i = 0; i < 6; i++)
            {
                // SetIndex(i) gives the six values the distinct indices 0 to 5. SlideAlt later
                // advances all six together with wraparound, which keeps the indices distinct, so
                // exactly one value sits at index 0 for FindIndexZero.
                winItAgainValues[i] = new WinItAgainValue(winItAgainWinFont, winItAgainMysteryTexture);
                winItAgainValues[i].SetIndex(i); 
            }

            //WIACashoutButtonPhantomRect
            winItAgainCashoutButtonRect = new PhantomRect(0.6808594f, 0.022222223f, 0.134375f, 0.11666667f);

            //Add SlotEvent Listeners
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CASH_OUT, WinItAgainHandleCashout, WinItAgainVetoCashout);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPECIAL_AWARD_ACKNOWLEDGED, WinItAgainHandleSpecialAwardAcknowledged);
        }

        /// <summary>
        /// Removes this class's listeners before the base teardown, mirroring the registration in
        /// InitPostAssetVariables.
        /// </summary>
        public override void OnDestroy()
        {
            // Remove SlotEvent Listeners
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CASH_OUT, WinItAgainHandleCashout, WinItAgainVetoCashout);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPECIAL_AWARD_ACKNOWLEDGED, WinItAgainHandleSpecialAwardAcknowledged);

            base.OnDestroy();
        }

        //returns total value from boxes.
        public long GetWinItAgainTotal()
        {
            // Gives the same sum as CountTotalValue. A value counts only while its index is 1 to
            // 5, so the value at index 0 is left out even if it still holds an old amount.
            long total = 0;
            for (int i = 0; i < 6; i++)
            {
                if (winItAgainValues[i].GetIndex() > 0)
                {
                    total += winItAgainValues[i].GetValue();
                }
            }
            return total;
        }

        //Cashout Voted for by game state manager
        public void WinItAgainHandleCashout(SlotEvent e)
        {

        }

        /// <summary>
        /// Runs when a cash out is requested. If the meter total is above zero, it flags a pending
        /// cash out, shows the popup and denies the request; HandleInput broadcasts the cash out
        /// again once the popup is closed. If the total is zero, it allows the cash out.
        /// </summary>
        public VetoVote WinItAgainVetoCashout(SlotEvent e)
        {

            if (CountTotalValue() > 0)
            {
                //set bool that reminds us that we are waiting for the popup to be clicked
                winItAgainPopupDoCashout = true;

                ShowCashoutPopup();

                //veto the cashout from going through 
                return VetoVote.DENY;
            }
            else
            {
                return VetoVote.ALLOW;
            }
        }

        public void WinItAgainHandleSpecialAwardAcknowledged(SlotEvent e)
        {
            // Clears the wait set by ShowCashoutPopup. HandleInput can then close the popup on the
            // next mouse release, and the server text stops drawing.
            waitingForServerOnWinItAgainCashout = false;
        }

        /// <summary>
        /// Everything is queued relative to time, in milliseconds. Sparkles appear and animate at
        /// time, then WIN, IT and AGAIN each pop to 1.25 scale for 200 ms and return to 1, 300 ms
        /// apart. For example, with time 1000, WIN pops at 1000, IT at 1300 and AGAIN at 1600. The
        /// ambience sample is queued on the WIN sprite with the extra flag set to true.
        /// </summary>
        public virtual void StartSparkleLoopSprites(float time)
        {
            for (int i = 0; i < 6; i++)
            {
                winItAgainSparkleLoopSprites[i].QueueVisible(time, true);
                winItAgainSparkleLoopSprites[i].QueueStartAnimation(time);
            }

            winItAgainWinSprite.QueueVisible(time, true);
            winItAgainWinSprite.QueueScale(time, 1, 1.25f, 200);
            winItAgainWinSprite.QueueScale(time + 200, 1, 1, 0);

            winItAgainItSprite.QueueVisible(time + 300, true);
            winItAgainItSprite.QueueScale(time + 300, 1, 1.25f, 200);
            winItAgainItSprite.QueueScale(time + 300 + 200, 1, 1, 0);

            winItAgainAgainSprite.QueueVisible(time + 600, true);
            winItAgainAgainSprite.QueueScale(time + 600, 1, 1.25f, 200);
            winItAgainAgainSprite.QueueScale(time + 600 + 200, 1, 1, 0);

            winItAgainWinSprite.QueuePlaySound(time, winItAgainAmbienceSample, true);

            winItAgainShowingStreakyBurst = true;
        }

        /// <summary>
        /// Hides at time everything StartSparkleLoopSprites showed and stops the sparkle
        /// animations. It also plays the speech sample and fades the ambience out over 3000 ms from
        /// that time.
        /// </summary>
        public virtual void StopSparkleLoopSprites(float time)
        {
            for (int i = 0; i < 6; i++)
            {
                winItAgainSparkleLoopSprites[i].QueueVisible(time, false);
                winItAgainSparkleLoopSprites[i].QueueStopAnimation(time);
            }

            winItAgainWinSprite.QueueVisible(time, false);
            winItAgainItSprite.QueueVisible(time, false);
            winItAgainAgainSprite.QueueVisible(time, false);

            winItAgainWinSprite.QueuePlaySound(time, winItAgainSpeechSample);
            winItAgainWinSprite.QueueFadeOutSound(time, 3000, winItAgainAmbienceSample, false);

            winItAgainShowingStreakyBurst = false;
        }

        public override void RenderDashboardInformationText()
        {
            // Check for current denomination and render draw rect
            const int k_iNumDenomLevels = 17;
            // Draws the rect of the first of the 17 denomination levels that equals the current
            // one. If none match, nothing is drawn. denomValues, denomDrawRects and denomUVRects
            // each need at least 17 entries.
            for (int i = 0; i < k_iNumDenomLevels; ++i)
            {
                if (m_eCurrentDenomination != denomValues[i])
                    continue;

                torvovanAtlas.Draw(denomDrawRects[i], denomUVRects[i]);
                break;
            }
            
            // The branches are checked in order, so winning line text comes before the bonus
            // messages. Good Luck shows only while reels spin outside free spins, and any other
            // free spin state shows Bonus Reels In Play.
            if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
            {
                SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text, currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
            }
            else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                SetMessageText("BONUS!", new PhantomColor(1f, 1f, 1f, 1f));
            }
            else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                SetMessageText("BONUS!", new PhantomColor(1f, 1f, 1f, 1f));
            }
            else if (m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
            {
                SetMessageText("Good Luck!", new PhantomColor(1f, 1f, 1f, 1f));
            }
            else if (m_bDoingFreeSpins)
            {
                SetMessageText("Bonus Reels In Play", new PhantomColor(1f, 1f, 1f, 1f));
            }
            else
            {
                SetMessageText(string.Empty, new PhantomColor(1f, 1f, 1f, 1f));
            }

            // The message is placed at a fixed point each frame, after its text has been chosen.
            SetMessagePosition(0.3828125f, 0.7125f);
            torvovanMessageStrokeText.Draw();
            torvovanMessageCenterText.Draw();
        }

        /// <summary>
        /// Draws the meter each frame, back to front: sparkles, values, streaky bursts, plus and
        /// equals signs, the total and the WIN IT AGAIN words. Each sprite's Update runs just
        /// before its Draw, so its queued actions advance once per frame.
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();

            //RenderCashoutButton
            if (winItAgainCashoutButtonRect.Contains(PhantomUtil.GetCurrentMouseCoord()))
            {
                // The cashout button graphic is drawn only while the mouse is inside its rect.
                // HandleInput handles clicks in that same rect.
                winItAgainCashoutButtonPhantomTexture.DrawMid(winItAgainCashoutButtonRect.Center(), pRenterTransWIACashoutButton);
            }

            for (int i = 0; i < 6; i++ )
            {
                winItAgainSparkleLoopSprites[i].Update();
                winItAgainSparkleLoopSprites[i].Draw();
            }
            for (int i = 0; i < 6; i++)
            {
                // The insta spin flag passed here is the one Slide and SlideAlt read later to drop
                // their entry delay.
                winItAgainValues[i].Update(bInstaSpinsEnabled);
                winItAgainValues[i].Draw();
            }
            for (int i = 0; i < 6; i++)
            {
                winItAgainStreakyBurstMeterSprites[i].Update();
                winItAgainStreakyBurstMeterSprites[i].Draw();
            }

            winItAgainPlusOverlayTexture.DrawMid(pPoint_WIAFirstPlus);
            winItAgainPlusOverlayTexture.DrawMid(pPoint_WIASecondPlus);
            winItAgainPlusOverlayTexture.DrawMid(pPoint_WIAThirdPlus);
            winItAgainPlusOverlayTexture.DrawMid(pPoint_WIAFourthPlus);

            winItAgainEqualsOverlayTexture.DrawMid(pPoint_WIAEquals);

            winItAgainTotalText.Update();
            // DrawWithinWidth keeps a long total inside 0.12 of the width.
            winItAgainTotalText.DrawWithinWidth(0.12f);

            winItAgainWinSprite.Update();
            winItAgainWinSprite.Draw();
            winItAgainItSprite.Update();
            winItAgainItSprite.Draw();
            winItAgainAgainSprite.Update();
            winItAgainAgainSprite.Draw();
        }

        public override void RenderGameOverlay()
        {
            // The overlay effects are drawn after the base overlay, then the popup panels and
            // amount, with the server text last, so the popup covers the swipe and burst effects.
            base.RenderGameOverlay();

            winItAgainMysteryBoostExplosionSprite.Update();
            winItAgainMysteryBoostExplosionSprite.Draw();
            winItAgainRetnaBurnSprite.Update();
            winItAgainRetnaBurnSprite.Draw();
            winItAgainSwipeFromWinMeterSprite.Update();
            winItAgainSwipeFromWinMeterSprite.Draw();
            winItAgainSwipeFromWIASprite.Update();
            winItAgainSwipeFromWIASprite.Draw();
            //CashoutPopup
            winItAgainCashoutPopupSprite.Update();
            winItAgainCashoutPopupSprite.Draw();
            winItAgainCashoutSorryHeaderSprite.Update(); 
            winItAgainCashoutSorryHeaderSprite.Draw();
            winItAgainCashoutSorryFooterSprite.Update();
            winItAgainCashoutSorryFooterSprite.Draw();
            winItAgainCashoutWinHeaderSprite.Update();
            winItAgainCashoutWinHeaderSprite.Draw();
            winItAgainCashoutWinFooterSprite.Update();
            winItAgainCashoutWinFooterSprite.Draw();
            winItAgainCashoutTextSprite.Update();
            winItAgainCashoutTextSprite.Draw();
            if (waitingForServerOnWinItAgainCashout)
            {
                winItAgainServerText.Update();
                winItAgainServerText.Draw();
            }
        }

        /// <summary>
        /// Shows the popup and settles the meter. If AwardCashoutPopup returns more than zero, the
        /// win panel and formatted amount appear, the amount is added straight to m_iCredits and a
        /// special award is broadcast; otherwise the sorry panel shows. Either way all six values
        /// are zeroed and the total reset, so the meter is cleared even after a sorry result. For
        /// example, an award of 250 adds 250 to m_iCredits.
        /// </summary>
        public virtual void ShowCashoutPopup()
        {
            winItAgainCashoutSound.Play();
            winItAgainCashoutPopupSprite.SetVisible(true);
            long cashoutPopupWinAmount = AwardCashoutPopup();
            if (cashoutPopupWinAmount > 0)
            {
                winItAgainCashoutWinHeaderSprite.SetVisible(true);
                winItAgainCashoutWinFooterSprite.SetVisible(true);
                winItAgainCashoutTextSprite.SetText(PhantomSlotUtil.GetCreditsString(cashoutPopupWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
                winItAgainCashoutTextSprite.SetVisible(true);
                m_iCredits += cashoutPopupWinAmount;

                // Broadcast win event for third party interfaces so they know we have awarded a win.
                SlotEventDispatcher.Broadcast(new SlotEventSpecialAward(cashoutPopupWinAmount));

                // Only a paid award can start the server wait, which then holds the popup open
                // until the acknowledgement arrives.
                if (waitForServerOnWinItAgainCashout)
                {
                    waitingForServerOnWinItAgainCashout = true;
                }
            }
            else
            {
                winItAgainCashoutSorryHeaderSprite.SetVisible(true);
                winItAgainCashoutSorryFooterSprite.SetVisible(true);
            }
            // The values keep their indices; only their amounts and mystery marks are cleared, so
            // the rotation goes on from the same place.
            for (int i = 0; i < 6; i++)
            {
                winItAgainValues[i].SetValue(0, false, SlotGame.CONFIG_usingCredits, m_eCurrentDenomination, m_iBetPerLine);
            }
            winItAgainTotalText.SetText(PhantomSlotUtil.GetCreditsString(0, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
        }

        /// <summary>
        /// Returns 0 here, which leads ShowCashoutPopup to the sorry panel. A subclass returns the
        /// amount to award.
        /// </summary>
        public virtual long AwardCashoutPopup()
        {
            return 0;
        }

        /// <summary>
        /// Pays out the meter total as the bonus win. With insta spins, the amount is set and
        /// CheckPayoutStatus is called at once. Otherwise a timeline is queued from now: bursts and
        /// meter sounds every 500 ms, each value hidden in turn, clouds and thunder at 3500 ms,
        /// then values shown again and sparkles stopped at about 4417 ms.
        /// UpdateAwardWinItAgainBonus waits for the clouds before calling CheckPayoutStatus.
        /// </summary>
        public virtual void InitAwardWinItAgainBonus()
        {
            if (bInstaSpinsEnabled)
            {
                //Quiet Mode, Total Credit Award is instant
                m_i64BonusWinAmount = CountTotalValue();
                CheckPayoutStatus();
            }
            else
            {
                //Animated Mode, Total Credit Award adds up over time before hitting WinMeter
                for (int i = 0; i < 6; i++)
                {
                    //StreakyBursts Appear as they are awarded
                    winItAgainStreakyBurstMeterSprites[i].QueueVisible(PhantomUtil.PhantomGetTimeMS() + i * 500, true);
                    // Each burst plays frames 0 to 21 at 24 per second. The 22 frames last 22 / 24
                    // seconds, about 916.67 ms, hence the hide 916.6667 ms later. Burst i starts
                    // at i × 500, so the sixth starts at 2500.
                    winItAgainStreakyBurstMeterSprites[i].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + i * 500, 0, 21, 24.0f);                    
                    //StreakyBursts that appeared in order as they are awarded dissapear after the animation elapses
                    winItAgainStreakyBurstMeterSprites[i].QueueVisible(PhantomUtil.PhantomGetTimeMS() + i * 500 + 916.6667f, false);
                }
                for (int i = 0; i < 6; i++) // Additional 6th element in the loop to have one element more to draw
                {
                    // The hide time comes from the value's index, not its array slot. index % 5 ×
                    // 500 gives 0 for indices 0 and 5, and 500, 1000, 1500 and 2000 for indices 1
                    // to 4. All six reappear at 3500 + 916.6667 ms, when the clouds hide.
                    winItAgainValues[i].QueueVisible(PhantomUtil.PhantomGetTimeMS() + winItAgainValues[i].GetIndex() % 5 * 500, false);
                    winItAgainValues[i].QueueVisible(PhantomUtil.PhantomGetTimeMS() + 3500 + 916.6667f, true);
                    if (i < 5)
                    {
                        // Meter burst sounds 1 to 5 play at 0, 500, 1000, 1500 and 2000 ms. The
                        // sixth pass adds burst sound 4 again at 2500 and thunder at 3500.
                        winItAgainSwipeFromWIASprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + i * 500, winItAgainMeterBurstSamples[i]);
                    }
                    else
                    {
                        winItAgainSwipeFromWIASprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 2500, winItAgainMeterBurstSamples[3]);
                        winItAgainSwipeFromWIASprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 3500, winItAgainThunderSFXSample);
                    }
                }
                //Clouds expand out and WIA Changes Values 
                winItAgainSwipeFromWIASprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + 3500, true);
                // The clouds run the same 22 frames at 24 per second as the bursts, which is why
                // they hide 916.6667 ms after 3500.
                winItAgainSwipeFromWIASprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3500, 0, 21, 24.0f);
                //Clouds fade after the WIA Values are updated                
                winItAgainSwipeFromWIASprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + 3500 + 916.6667f, false);
                // The sparkles and the WIN IT AGAIN words go away at the same moment the clouds
                // hide.
                StopSparkleLoopSprites(PhantomUtil.PhantomGetTimeMS() + 3500 + 916.6667f);
                //WIA Total is then written to the bonusWinAmount for the Counter to award the game through NetPlay
                m_i64BonusWinAmount = CountTotalValue();
            }
        }

        /// <summary>
        /// Pushes this spin's result into the meter: the spin win if any, else a mystery boost
        /// worth GetMysteryBoostValue × m_iBetPerLine, else zero. The amount goes into the value at
        /// index 0, then all six slide one place, so it fades in at the first slot and the value at
        /// the far end leaves. Splash effects follow unless insta spins are on.
        /// UpdateWinItAgainBonus waits for all of it.
        /// </summary>
        public virtual void InitWinItAgainBonus()
        {
            //A Lone Win is the only situation when a CoinBurst on the Mystery Box is not required
            float delay = 0;
            bool winMeterBurst = false;
            int testIndex;
            if (GetSpinWinAmount() > 0)
            {
                // FindIndexZero returns the value that is off the meter. Its old amount is
                // overwritten here.
                testIndex = FindIndexZero();
                winItAgainValues[testIndex].SetValue(GetSpinWinAmount(), false, SlotGame.CONFIG_usingCredits, m_eCurrentDenomination, m_iBetPerLine);
            }
            else if (AwardMysteryBoost())
            {
                winMeterBurst = true;
                testIndex = FindIndexZero();
                // For example, a boost value of 5 at 3 per line stores 15, marked as a mystery
                // boost so its mystery sprite fades in with it.
                winItAgainValues[testIndex].SetValue(GetMysteryBoostValue() * m_iBetPerLine, true, SlotGame.CONFIG_usingCredits, m_eCurrentDenomination, m_iBetPerLine);
            }
            else //MysteryBoost is not awarded this play, but league is still sending WinItAgain Event
            {
                testIndex = FindIndexZero();
                winItAgainValues[testIndex].SetValue(GetSpinWinAmount(), false, SlotGame.CONFIG_usingCredits, m_eCurrentDenomination, m_iBetPerLine);
            }

            // The new amount is still at index 0 here, so this sum covers only amounts already on
            // the meter. For example, an empty meter and a spin win of 40 give 0, so the else
            // branch slides everything with zero duration.
            if (CountTotalValue() > 0)
            {
                for (int i = 0; i < 6; i++) // Must be 6, since there could be one more element in the CountTotalValue() call
                {
                    if (bInstaSpinsEnabled)
                    {
                        delay = 0;
                        // In insta mode, both the delay and the duration are zero.
                        winItAgainValues[i].SlideAlt(delay, 0);
                    }
                    else
                    {
                        // In animated mode, each value moves over 500 ms starting at delay 0.
                        winItAgainValues[i].SlideAlt(delay, 500);
                    }
                }
                // delay grows by 500 after the slide so the splash below begins when the slide
                // ends.
                winItAgainRetnaBurnSprite.QueuePlaySound(delay, winItAgainSlideSample);
                delay += 500;
            }
            else
            {
                for (int i = 0; i < 6; i++) // Must be 6, since there could be one more element in the CountTotalValue() call
                {
                    if (bInstaSpinsEnabled)
                    {
                        delay = 0;
                    }
                    winItAgainValues[i].SlideAlt(delay, 0);
                }
            }

            //Show WIA splash effect
            if (bInstaSpinsEnabled == false)
            {
                // A spin win gets the retna burn (frames 0 to 21, about 916.67 ms) and a swipe of
                // frames 0 to 3, which is 4 / 24 seconds, about 166.67 ms. A mystery boost gets
                // the explosion of frames 0 to 11, 500 ms, with the swipe starting at 333.33 ms
                // and hidden at 500.
                if (GetSpinWinAmount() > 0)
                {
                    winItAgainRetnaBurnSprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + delay, true);
                    winItAgainRetnaBurnSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + delay, 0, 21, 24.0f);
                    winItAgainRetnaBurnSprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + delay + 916.6667f, false);
                    winItAgainSwipeFromWinMeterSprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + delay, true);
                    winItAgainSwipeFromWinMeterSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + delay, winItAgainCreditRiseSample);
                    winItAgainSwipeFromWinMeterSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + delay, 0, 3, 24.0f);
                    winItAgainSwipeFromWinMeterSprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + delay + 166.66667f, false);
                    delay += 916.6667f;
                }
                else if (winMeterBurst == true)
                {
                    winItAgainMysteryBoostExplosionSprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + delay, true);
                    winItAgainMysteryBoostExplosionSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + delay, winItAgainMysteryBoostSFXSample);
                    winItAgainMysteryBoostExplosionSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + delay, winItAgainMysteryBoostSpeechSample);
                    winItAgainMysteryBoostExplosionSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + delay, 0, 11, 24.0f);
                    winItAgainMysteryBoostExplosionSprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + delay + 500, false);
                    winItAgainSwipeFromWinMeterSprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + delay + 333.33334f, true);
                    winItAgainSwipeFromWinMeterSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + delay + 333.33334f, winItAgainCreditRiseSample);
                    winItAgainSwipeFromWinMeterSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + delay + 333.33334f, 0, 3, 24.0f);
                    winItAgainSwipeFromWinMeterSprite.QueueVisible(PhantomUtil.PhantomGetTimeMS() + delay + 500, false);
                    delay += 500;
                }
            }
        }

        /// <summary>
        /// During free spins this reports the accumulated free spin win; otherwise it reports the
        /// single spin win. The meter and the win text both read it.
        /// </summary>
        public virtual long GetSpinWinAmount()
        {
            if (m_bDoingFreeSpins)
            {
                return m_i64FreeSpinWinAmount;
            }
            else
            {
                return m_iWinAmount;
            }
        }

        public virtual bool AwardMysteryBoost()
        {
            // The boost decision and its value both come from mathModel, which must be set before
            // a spin reaches InitWinItAgainBonus.
            return mathModel.AwardMysteryBoost();
        }

        public virtual int GetMysteryBoostValue()
        {
            return mathModel.GetMysteryBoostValue();
        }

        /// <summary>
        /// Returns the array slot whose index is 0. While the six indices stay a permutation of 0
        /// to 5, such a slot exists. The final return of 0 is reached only when no value has index
        /// 0.
        /// </summary>
        public int FindIndexZero()
        {
            for (int i = 0; i < 6; i++)
            {
                if (winItAgainValues[i].GetIndex() == 0)
                {
                    return i;
                }
            }
            return 0;// if this returns a 0 it means we have overfilled the winItAgain Values
        }

        public virtual void UpdateWinItAgainBonus()
        {
            // Each call checks whether the slide and splash are done: the values in array slots 0
            // to 4 and the three splash sprites. Once they are, it shows the new total and calls
            // CheckPayoutStatus; until then it changes nothing, so it can be called repeatedly.
            bool winItAgainValuesComplete = true;
            for (int i = 0; i < 5; i++)
            {
                if (!winItAgainValues[i].ActionsComplete())
                {
                    winItAgainValuesComplete = false;
                    break;
                }
            }
            if (!winItAgainSwipeFromWinMeterSprite.ActionsComplete())
            {
                winItAgainValuesComplete = false;
            }
            if (!winItAgainMysteryBoostExplosionSprite.ActionsComplete())
            {
                winItAgainValuesComplete = false;
            }
            if (!winItAgainRetnaBurnSprite.ActionsComplete())
            {
                winItAgainValuesComplete = false;
            }
            if (winItAgainValuesComplete)
            {
                winItAgainTotalText.SetText(PhantomSlotUtil.GetCreditsString(CountTotalValue(), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
                CheckPayoutStatus();
            }
        }

        public void UpdateAwardWinItAgainBonus()
        {
            // Waits only on the cloud sprite queued in InitAwardWinItAgainBonus, whose last queued
            // action hides it at about 4417 ms. It then sets the bonus amount again and calls
            // CheckPayoutStatus.
            bool winItAgainValuesComplete = true;
            if (!winItAgainSwipeFromWIASprite.ActionsComplete())
            {
                winItAgainValuesComplete = false;
            }
            if (winItAgainValuesComplete)
            {
                m_i64BonusWinAmount = CountTotalValue();
                CheckPayoutStatus();
            }
        }

        public long CountTotalValue()
        {
            // Sums the five values on the meter, those with index 1 to 5. For example, meter
            // amounts 10, 20, 0, 40 and 50, with 60 waiting at index 0, give 120.
            long total = 0;
            for (int i = 0; i < 6; i++)
            {
                if (winItAgainValues[i].GetIndex() > 0)
                {
                    total += winItAgainValues[i].GetValue();
                }
            }
            return total;
        }

        public virtual void RenderWinItAgainBonus()
        {
            // RenderWinItAgainBonus and RenderAwardWinItAgainBonus call the same layers in the
            // same order. RenderGameOverlay comes last, so the meter effects and the popup sit
            // above the reels and dash.
            RenderReelPlateLayer();

            RenderCaseDenomination();
            RenderGameLogoAndInfoBanners();

            RenderSlotCaseButtons();
            RenderPreSymbolLayer();
            RenderSymbolsLayer();
            RenderSavedSymbolsLayer();
            RenderSymbolOverlayLayer();
            RenderPaylineLayer();
            RenderPaylineOverlayLayer();
            RenderSymbolsSecondLayer();

            RenderCreditAndBetInformation();
            RenderDashboardInformationText();
            RenderSkittles();

            //These are the elements of the WinItAgain Idle Effects
            RenderGameOverlay();
        }

        public virtual void RenderAwardWinItAgainBonus()
        {
            RenderReelPlateLayer();

            RenderCaseDenomination();
            RenderGameLogoAndInfoBanners();

            RenderSlotCaseButtons();
            RenderPreSymbolLayer();
            RenderSymbolsLayer();
            RenderSavedSymbolsLayer();
            RenderSymbolOverlayLayer();
            RenderPaylineLayer();
            RenderPaylineOverlayLayer();
            RenderSymbolsSecondLayer();

            RenderCreditAndBetInformation();
            RenderDashboardInformationText();
            RenderSkittles();

            RenderGameOverlay();
        }

        /// <summary>
        /// Need to Overload the Base version of RenderReelPlateButtons to account for enabling/disabling cashout.
        /// </summary>
        public override void RenderReelPlateButtons()
        {
            // The menu button's enabled state is refreshed only while reels are showing; in other
            // render states it keeps its last value. The button is not drawn during free spins.
            if (m_eRenderState == RenderStates.SHOWING_REELS)
            {
                //game may want to veto cashout
                menuButton.SetEnabled(!bInputDisabled && OkToFireCashOut());
            }

            if (!m_bDoingFreeSpins)
            {
                menuButton.Draw();
            }
        }

        public override void HandleInput()
        {
            // While the popup is visible, base input is skipped and only a mouse release is read,
            // which closes the popup unless the server wait is on. Without the popup, normal input
            // runs, plus M for max bet, comma and period to page the paycharts, and a click in the
            // cashout rect while placing bets.
            if (winItAgainCashoutPopupSprite.GetVisible())
            {
                if (!waitingForServerOnWinItAgainCashout)
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        winItAgainCashoutPopupSprite.SetVisible(false);
                        winItAgainCashoutSorryFooterSprite.SetVisible(false);
                        winItAgainCashoutSorryHeaderSprite.SetVisible(false);
                        winItAgainCashoutTextSprite.SetVisible(false);
                        winItAgainCashoutWinFooterSprite.SetVisible(false);
                        winItAgainCashoutWinHeaderSprite.SetVisible(false);

                        // This flag is set only by a blocked cash out and is cleared here, so only
                        // the popup close that follows it sends a cash out.
                        if (winItAgainPopupDoCashout)
                        {
                            winItAgainPopupDoCashout = false;
                            SlotEventDispatcher.Broadcast(new SlotEventDoCashout());
                        }
                    }
                }
            }
            else
            {
                base.HandleInput();

                if (Input.GetKeyUp(KeyCode.M))
                {
                    FireAction(SlotActions.MAX_BET);
                }

                //frame advance for the payboxes

                if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
                {
                    if (Input.GetKeyUp(KeyCode.Comma))
                    {
                        // Comma on the first paychart closes the charts instead of going back.
                        if (m_iCurrentPaychartIndex != 0)
                        {
                            FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
                        }
                        else
                        {
                            FireAction(SlotActions.CLOSE_PAYCHARTS);
                        }
                    }
                    if (Input.GetKeyUp(KeyCode.Period))
                    {
                        FireAction(SlotActions.SHOW_NEXT_PAYCHART);
                    }
                }

                if (m_eGameState == GameStates.PLACING_BETS)
                {
                    //Check the buttons state to see if it want to play or repeat play
                    if (Input.GetMouseButtonUp(0))
                    {
                        //Start a cashout Popup since mouse was clicked
                        if (winItAgainCashoutButtonRect.Contains(PhantomUtil.GetCurrentMouseCoord()))
                        {
                            // Opened here without setting winItAgainPopupDoCashout, so closing
                            // this popup broadcasts no cash out.
                            ShowCashoutPopup();
                        }
                    }
                }
            }
        }

        public override void RenderCreditAndBetInformation()
        {
            // Total bet is bet per line × (paylines + feature bet), drawn at 0.8 width. The win
            // font shrinks with the digit count: up to 3 digits use the large font, 4 the medium,
            // 5 or more the small. For example, 999 is large, 1000 medium and 12345 small.
            creditsText.SetText(m_iCredits.ToString());
            creditsText.Draw();

            RenderTransform renderTrans = new RenderTransform();
            renderTrans.xScale = 0.8f;
            betText.SetText((m_iBetPerLine * (m_iPaylinesBetCount + m_iFeatureBet)).ToString());
            betText.Draw(renderTrans);

            string winStr = GetSpinWinAmount().ToString();
            if(winStr.Length <= 3)
                winText.SetFont(winMeterLargeFont);
            else if(winStr.Length <= 4)
                winText.SetFont(winMeterMediumFont);
            else
                winText.SetFont(winMeterSmallFont);
            winText.SetText(winStr);
            winText.Draw();
        }

        /// <summary>
        /// This function updates the UI with the current win length
        /// </summary>
        public override void UpdateGame()
        {
            UpdateSlot();

            // Both broadcasts are the same except for the win field, which during free spins adds
            // iFreeSpinWinOffset when an offset exists. The cashout flag sent uses the same test
            // as the menu button in RenderReelPlateButtons, plus the showing-reels state.
            if (bHasFreeSpinWinOffset)
            {
                SlotEventDispatcher.Broadcast(
                new SlotEventDashInfo(
                            m_iPaylinesBetCount,
                            m_iBetPerLine,
                            m_iBetPerLine * (m_iPaylinesBetCount + m_iFeatureBet),
                            m_iCredits,
                            m_bDoingFreeSpins ? m_i64FreeSpinWinAmount + iFreeSpinWinOffset : m_iWinAmount,
                            m_iNumberOfFreeSpins,
                            (!bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS),
                            (m_eRenderState == RenderStates.SHOWING_REELS),
                            false,
                            m_strEncouragementText,
                            !m_bDoingSkillStop,
                            (!bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS),
                            m_eGameState == GameStates.SPINNING_REELS));
            }
            else
            {
                SlotEventDispatcher.Broadcast(
                new SlotEventDashInfo(
                            m_iPaylinesBetCount,
                            m_iBetPerLine,
                            m_iBetPerLine * (m_iPaylinesBetCount + m_iFeatureBet),
                            m_iCredits,
                            m_bDoingFreeSpins ? m_i64FreeSpinWinAmount : m_iWinAmount,
                            m_iNumberOfFreeSpins,
                            (!bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS),
                            (m_eRenderState == RenderStates.SHOWING_REELS),
                            false,
                            m_strEncouragementText,
                            !m_bDoingSkillStop,
                            (!bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS),
                            m_eGameState == GameStates.SPINNING_REELS));
            }
        }

        //WinItAgain ones
        public override void DoPlayRepeatBet()
        {
            // Refused while the popup is visible, so a spin cannot start under it.
            if (winItAgainCashoutPopupSprite.GetVisible())
                return;
            m_eGameState = GameStates.SPINNING_REELS;

            //don't mess with paylines or bet per line
            if (m_bDoingFreeSpins)
            {
                // A free spin uses up one from the count and costs no credits.
                m_iNumberOfFreeSpins--;
                m_iStatsFreeSpinCount++;
            }
            else
            {
                if (m_bTournamentMode)
                {
                    m_iPaylinesBetCount = m_iNumberOfPaylines;
                    m_iBetPerLine = m_iMaxBetPerLine;
                }
                UpdatePlacingBetsState();
                if (!m_bTournamentMode)
                {
                    // For example, 20 paylines, a feature bet of 5 and 2 per line take 50 credits.
                    // Tournament mode forces max lines and max bet but takes no credits.
                    m_iCredits -= (m_iPaylinesBetCount + m_iFeatureBet) * m_iBetPerLine;
                }
            }

            PreSpinCleanUp();
            SetAllReelsToSpin();

            //ensure that no actions can be fired while the reels are spinning
            m_iMaxRepeatPlayState = 2;
            playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

            // The max bet sound plays only outside free spins, when lines × bet per line equals
            // (all paylines + feature bet) × max bet per line. With a feature bet of 0, 20 lines
            // at a max of 5 give 100 on both sides.
            if ((m_iPaylinesBetCount * m_iBetPerLine) == ((m_iNumberOfPaylines + m_iFeatureBet) * m_iMaxBetPerLine) && !m_bDoingFreeSpins)
            {
                maxBetSample.Play();
            }
        }

        //WinItAgain ones
        public override void DoMaxBet()
        {
            // Forces all paylines and the max bet per line, then spins. Unlike DoPlayRepeatBet, it
            // has no free spin branch and deducts the bet unless in tournament mode.
            if (winItAgainCashoutPopupSprite.GetVisible())
                return;
            m_eGameState = GameStates.SPINNING_REELS;

            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iBetPerLine = m_iMaxBetPerLine;
            if (!m_bTournamentMode)
            {
                m_iCredits -= (m_iPaylinesBetCount + m_iFeatureBet) * m_iBetPerLine;
            }
            PreSpinCleanUp();
            SetAllReelsToSpin();

            //ensure that no actions can be fired while the reels are spinning
            m_iMaxRepeatPlayState = 2;
            playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

            if ((m_iPaylinesBetCount * m_iBetPerLine) == ((m_iNumberOfPaylines + m_iFeatureBet) * m_iMaxBetPerLine) && !m_bDoingFreeSpins)
            {
                maxBetSample.Play();
            }
        }

        //WinItAgain ones
        public override void DoBetOneCredit()
        {
            
            if (winItAgainCashoutPopupSprite.GetVisible())
                return;

            base.DoBetOneCredit();
            
            // After the base changes the bet, a meter total above zero opens the popup without the
            // pending cash out flag. ShowCashoutPopup then zeroes the meter.
            if (CountTotalValue() > 0)
            {
                //start a cashout Popup
                ShowCashoutPopup();
            }
        }

        public override void DoBetOneLessCredit()
        {
            if (winItAgainCashoutPopupSprite.GetVisible())
                return;
            
            base.DoBetOneLessCredit();
            
            if (CountTotalValue() > 0)
            {
                //start a cashout Popup
                ShowCashoutPopup();
            }
        }

        public override void DoBetOneLessPayline()
        {
            // Payline changes are blocked while the popup is visible, but they never open it.
            if (winItAgainCashoutPopupSprite.GetVisible())
                return;
            base.DoBetOneLessPayline();
        }

        public override void DoBetOnePayline()
        {
            if (winItAgainCashoutPopupSprite.GetVisible())
                return;
            base.DoBetOnePayline();
        }

        /// <summary>
        /// Each frame builds a 5 by 3 grid of symbols in use. Scatter-type winning lines mark their
        /// symbols and start those particle frames, and any frame that is unmarked but still
        /// running is stopped. Every frame is then updated and drawn, and a normal payline gets its
        /// highlight.
        /// </summary>
        public override void RenderPaylineLayer()
        {
            int looper;
            WinningLineInfo wli;
            SlotSymbolPosition sp = null;

            bool[,] done = new bool[5, 3];

            // C# bool arrays start false, so this loop only sets the default again.
            for (looper = 0; looper < 5; looper++)
            {
                for (int looper2 = 0; looper2 < 3; looper2++)
                {
                    done[looper, looper2] = false;
                }
            }

            //ESTABLISH WHAT TO RENDER
            if (m_bShowingSolidPaylines && m_eGameState == GameStates.PLACING_BETS && m_iPaylinesBetCount > 0)
            {
                //draw all the winning lines
                for (looper = 0; looper < m_iPaylinesBetCount; looper++)
                {
                    paylineRenderer.DrawPayline(looper, 0, 0, true);
                }
            }
            else if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                //show the current winning line
                if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
                {

                    wli = currentWinningLines[m_iCurrentWinningLineIndex];
                    if (wli.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        //draw a line if you want to
                        paylineRenderer.DrawPayline(wli.paylineIndex, wli.winningSymbolCount, wli.creditsWon, false);
                    }
                    else if (wli.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        //draw a frame if you need to
                        for (looper = 0; looper < wli.symbolsOfInterest.Size(); looper++)
                        {
                            sp = wli.symbolsOfInterest[looper];
                            // A frame is started only after its previous run has finished, so
                            // calling this every frame does not restart it. Rows are 1-based,
                            // hence row - 1.
                            if (scatterParticleSystemSprites[sp.reel, sp.row - 1].ActionsComplete())
                            {
                                scatterParticleSystemSprites[sp.reel, sp.row - 1].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                            }
                            done[sp.reel, sp.row - 1] = true;
                        }
                    }
                }

            }
            else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED || m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                //figure out if any free spins were awarded
                if (currentWinningLines.Size() > 0)
                {
                    // The trigger states look only at the first winning line.
                    wli = currentWinningLines[0];
                    if (wli.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        //draw a frame if you need to
                        for (looper = 0; looper < wli.symbolsOfInterest.Size(); looper++)
                        {
                            sp = wli.symbolsOfInterest[looper];
                            if (scatterParticleSystemSprites[sp.reel, sp.row - 1].ActionsComplete())
                            {
                                scatterParticleSystemSprites[sp.reel, sp.row - 1].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                            }
                            done[sp.reel, sp.row - 1] = true;
                        }
                    }
                }
            }

            for (looper = 0; looper < 5; looper++)
            {
                for (int looper2 = 0; looper2 < 3; looper2++)
                {
                    // Frames marked this frame keep running; any other frame with actions left is
                    // stopped at the current time.
                    if (done[looper, looper2] == false && !scatterParticleSystemSprites[looper, looper2].ActionsComplete())
                    {
                        scatterParticleSystemSprites[looper, looper2].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    }

                    scatterParticleSystemSprites[looper, looper2].Update();
                    scatterParticleSystemSprites[looper, looper2].Draw();
                }
            }


            // copied from base class CreateHighlight overload
            highlighter.Update();
            // The highlight is drawn only for normal paylines; scatter wins show through the
            // particle frames above.
            if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
                {

                    wli = currentWinningLines[m_iCurrentWinningLineIndex];
                    if (wli.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        highlighter.CreateHighlight(wli.paylineIndex, wli.winningSymbolCount);
                        highlighter.Draw();
                    }
                }
            }
        }

        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
        {
            // Marks the spin paid, runs the payline and scatter payouts as asked, then checks for
            // a big win before the count up starts. A big win needs the total over 25 times the
            // total bet: 2 per line on 20 lines with no feature bet is a bet of 40, so 1001 or
            // more triggers it.
            m_bPaidOutThisSpin = true;

            if (bDoPaylinePayouts)
            {
                DoPaylinePayouts();
            }

            if (bDoScatterPayouts)
            {
                SetScatterPayout();
            }

            if (GetTotalWinAmount() > (25L * m_iBetPerLine * (m_iPaylinesBetCount + m_iFeatureBet)) && DoesGameUseBigWins())
            {
                bShowingBigWin = true;

                //with sound this long, we need to preload it
                bigWinSound.Play();

                //start an effect
                bigWinTimer = PhantomUtil.PhantomGetTimeMS();
                bigWinSoundDone = false;
                pCoinSpray.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
            }

            //Start the count up here
            StartCountup();
        }

        public override void InitAnimatingTileMapsOnFocus()
        {
            // Hands each sparkle animator the tile map now held in winItAgainSparkleLoopTileMap.
            base.InitAnimatingTileMapsOnFocus();

            for (int i = 0; i < 6; i++)
            {
                winItAgainSparkleLoops[i].SetPhantomTileMap(winItAgainSparkleLoopTileMap);
            }
        }

        public override void InitPhantomTextsOnFocus()
        {
            // Points both texts at the fonts now held in their fields.
            base.InitPhantomTextsOnFocus();

            winItAgainTotalText.SetFont(winItAgainTotalFont);
            winItAgainServerText.SetFont(torvovanMessageCenterFont);
        }

        public override void InitPhantomSpritesOnFocus()
        {
            // Sets every sprite's tile map, texture, particle system or font again from its field.
            // A sprite keeps the object it was given, so after a field is rebuilt, the sprite
            // shows the old one unless it is reset here. A new Win It Again sprite needs a line
            // here too.
            base.InitPhantomSpritesOnFocus();

            winItAgainSwipeFromWinMeterSprite.SetPhantomTileMap(winItAgainSwipeFromWinMeterTileMap);
            winItAgainMysteryBoostExplosionSprite.SetPhantomTileMap(winItAgainMysteryBoostExplosionTileMap);
            winItAgainRetnaBurnSprite.SetPhantomTileMap(winItAgainRetnaBurnTileMap);
            winItAgainSwipeFromWIASprite.SetPhantomTileMap(winItAgainSwipeFromWIATileMap);

            for (int i = 0; i < 6; i++ )
            {
                winItAgainSparkleLoopSprites[i].SetAnimatingTileMap(winItAgainSparkleLoops[i]);
            }

            winItAgainWinSprite.SetPhantomTexture(winItAgainWinTexture);
            winItAgainItSprite.SetPhantomTexture(winItAgainItTexture);
            winItAgainAgainSprite.SetPhantomTexture(winItAgainAgainTexture);
            for (int i = 0; i < 6; i++)
            {
                winItAgainStreakyBurstMeterSprites[i].SetPhantomTileMap(winItAgainStreakyBurstTileMap);
            }
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    scatterParticleSystemSprites[i, j].SetParticleSystem(scatterParticleSystems[i, j]);
                }
            }

            winItAgainCashoutPopupSprite.SetPhantomTexture(winItAgainCashoutPopupPhantomTexture);
            winItAgainCashoutSorryHeaderSprite.SetPhantomTexture(winItAgainCashoutSorryHeaderPhantomTexture);
            winItAgainCashoutSorryFooterSprite.SetPhantomTexture(winItAgainCashoutSorryFooterPhantomTexture);
            winItAgainCashoutWinHeaderSprite.SetPhantomTexture(winItAgainCashoutWinHeaderPhantomTexture);
            winItAgainCashoutWinFooterSprite.SetPhantomTexture(winItAgainCashoutWinFooterPhantomTexture);
            winItAgainCashoutTextSprite.SetFont(winItAgainCashoutFont);
        }

        public override void KillAllParticleSystems()
        {
            // Stops all fifteen scatter particle systems along with the base ones.
            base.KillAllParticleSystems();

            //kill all the WIA particle systems
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    scatterParticleSystems[i, j].KillAll();
                }
            }
        }

        public override void FlushAllTextures(float fTime)
        {
            // bundle is set only by InitAssetBundles, so this needs that coroutine to have run
            // first.
            base.FlushAllTextures(fTime);
            bundle.Flush();
        }

        /// <summary>
        /// One amount on the meter, drawn as a text sprite with a mystery sprite at the same point.
        /// index is its place in the rotation: 0 is off the meter and free for reuse, and 1 to 5
        /// are meter slots, drawn at point index - 1 after a slide.
        /// </summary>
        public class WinItAgainValue
        {
            private bool mysteryBoost;
            private bool bInstaSpinsEnabled;
            private int index;
            private long value;
            private PhantomSprite valueSprite;
            private PhantomSprite mysterySprite;
            /// <summary>
            /// Six slot points plus per-index offsets for the value text and the mystery sprite.
            /// All offsets start at zero.
            /// </summary>
            protected PhantomPoint[] winItAgainWinValuePositions = new PhantomPoint[6];
            protected PhantomPoint[] winItAgainMysteryOffsets = new PhantomPoint[6];
            protected PhantomPoint[] winItAgainValueOffsets = new PhantomPoint[6];

            public WinItAgainValue(PhantomFont font, PhantomTexture mysteryTexture)
            {
                value = 0;
                index = 0;
                mysteryBoost = false;
                // Both sprites start fully faded out and the text starts as 0. The text is kept
                // within 72 / 1024 = 0.0703125 of the width.
                valueSprite = new PhantomSprite("0", font);
                valueSprite.SetTextOrientation(PhantomText.PHANTOM_TEXT_ALIGN_CENTER | PhantomText.PHANTOM_TEXT_ALIGN_MIDDLE);
                valueSprite.SetFadeLevel(0);
                valueSprite.SetDrawWithinWidth(72.0f / 1024.0f);

                mysterySprite = new PhantomSprite(mysteryTexture);
                mysterySprite.SetFadeLevel(0);
                winItAgainWinValuePositions[0] = new PhantomPoint(0.2296875f, 0.10138889f);
                winItAgainWinValuePositions[1] = new PhantomPoint(0.3296875f, 0.10138889f);
                winItAgainWinValuePositions[2] = new PhantomPoint(0.42890626f, 0.10138889f);
                winItAgainWinValuePositions[3] = new PhantomPoint(0.5257813f, 0.10138889f);
                winItAgainWinValuePositions[4] = new PhantomPoint(0.6234375f, 0.10138889f);
                // Point 5 equals point 4. SlideAlt moves a value leaving at index 6 to point 5, so
                // it fades out where the last slot stands.
                winItAgainWinValuePositions[5] = new PhantomPoint(0.6234375f, 0.10138889f);
                for (int i = 0; i < 6; i++)
                {
                    winItAgainValueOffsets[i] = new PhantomPoint(0, 0);
                }
                for (int i = 0; i < 6; i++)
                {
                    winItAgainMysteryOffsets[i] = new PhantomPoint(0, 0);
                }
            }

            public void SetPosition(float x, float y)
            {
                valueSprite.SetMidPosition(x, y);
                mysterySprite.SetMidPosition(x, y);
            }

            public void SetIndexPosition(float x, float y, int index)
            {
                // Adds the offsets for the given index to each sprite's point; the index must be 0
                // to 5.
                valueSprite.SetMidPosition(x + winItAgainValueOffsets[index].x, y + winItAgainValueOffsets[index].y);
                mysterySprite.SetMidPosition(x + winItAgainMysteryOffsets[index].x, y + winItAgainMysteryOffsets[index].y);
            }

            public void SetWinValuePositions(float[] x, float[] y)
            {
                // Both arrays need at least six entries; anything past the sixth is ignored.
                for (int i = 0; i < 6; i++)
                {
                    winItAgainWinValuePositions[i] = new PhantomPoint(x[i], y[i]);
                }
            }

            public void SetIndex(int newIndex)
            {
                index = newIndex;
                // Places the sprites at the point for the index itself, not index - 1 as the
                // slides use, and adds no offsets.
                SetPosition(winItAgainWinValuePositions[index].x, winItAgainWinValuePositions[index].y);
            }

            public void SetIndexAlt(int newIndex)
            {
                index = newIndex;
                // Like SetIndex, but it adds the per-index offsets.
                SetIndexPosition(winItAgainWinValuePositions[index].x, winItAgainWinValuePositions[index].y, index);
            }

            public int GetIndex()
            {
                return index;
            }

            public void SetValue(long newValue, bool isMysteryBoost, bool creditDenom, SlotMachineDenominations denom, long betPerLine)
            {
                // Stores the amount and the mystery flag and rebuilds the text. Zero shows empty
                // text. Credits mode formats with GetCreditsString on the value cast to int;
                // otherwise cents formatting is used, whose last flag is false when bet per line
                // is 100 or more and true below. The mystery fade level is set at once, 1 for a
                // boost.
                value = newValue;
                mysteryBoost = isMysteryBoost;
                mysterySprite.SetFadeLevel(mysteryBoost ? 1 : 0);

                if (value == 0)
                {
                    valueSprite.SetText(string.Empty);
                }
                else
                {
                    if (creditDenom == true)
                    {
                        valueSprite.SetText(PhantomSlotUtil.GetCreditsString((int)value, denom, false, false, SlotGame.CONFIG_usingCredits, betPerLine));
                    }
                    else
                    {
                        if (betPerLine >= 100)
                        {
                            valueSprite.SetText(PhantomUtil.GetFormattedFromCents(value, false, true, false));
                        }
                        else
                        {
                            valueSprite.SetText(PhantomUtil.GetFormattedFromCents(value, false, true, true));
                        }
                    }
                }
            }

            public void SetMysteryTexture(PhantomTexture mysteryTexture)
            {
                // Creates a new mystery sprite from scratch with only its fade level set to 0.
                mysterySprite = new PhantomSprite(mysteryTexture);
                mysterySprite.SetFadeLevel(0);
            }

            public void SetValueFont(PhantomFont valueFont)
            {
                // Creates a new sprite carrying over only the current text, with center and middle
                // alignment and fade level 0.
                valueSprite = new PhantomSprite(valueSprite.GetText(), valueFont);
                valueSprite.SetTextOrientation(PhantomText.PHANTOM_TEXT_ALIGN_CENTER | PhantomText.PHANTOM_TEXT_ALIGN_MIDDLE);
                valueSprite.SetFadeLevel(0);
            }

            public long GetValue()
            {
                return value;
            }

            public bool GetMystery()
            {
                return mysteryBoost;
            }

            public void Update(bool bInstaSpinsEnabledIn)
            {
                // Stores the insta spin flag for the next Slide or SlideAlt, then advances both
                // sprites' queued actions.
                bInstaSpinsEnabled = bInstaSpinsEnabledIn;

                valueSprite.Update();
                mysterySprite.Update();
            }

            public bool ActionsComplete()
            {
                // True only when neither sprite has actions left.
                if (valueSprite.ActionsComplete() == false)
                {
                    return false;
                }
                if (mysterySprite.ActionsComplete() == false)
                {
                    return false;
                }
                return true;
            }

            public void Draw()
            {
                valueSprite.Draw();
                mysterySprite.Draw();
            }

            public void DrawAlt(float textDrawWidth)
            {
                // Sets the text width limit before drawing; the limit also stays in place for
                // later Draw calls.
                valueSprite.SetDrawWithinWidth(textDrawWidth);
                valueSprite.Draw();
                mysterySprite.Draw();
            }

            public void SetMysteryScale(float xScaleToUse, float yScaleToUse)
            {
                mysterySprite.SetXScale(xScaleToUse);
                mysterySprite.SetYScale(yScaleToUse);
            }

            public void SetValueScale(float xScaleToUse, float yScaleToUse)
            {
                valueSprite.SetXScale(xScaleToUse);
                valueSprite.SetYScale(yScaleToUse);
            } 

            public void SetValuePosOffset(float xOffset, float yOffset)
            {
                // Applies one offset to all six indices. SetMysteryPosOffsetAtIndex changes a
                // single one.
                for (int i = 0; i < 6; i++ )
                {
                    winItAgainValueOffsets[i] = new PhantomPoint(xOffset, yOffset);
                }
            }

            public void SetMysteryPosOffset(float xOffset, float yOffset)
            {
                for (int i = 0; i < 6; i++)
                {
                    winItAgainMysteryOffsets[i] = new PhantomPoint(xOffset, yOffset);
                }
            }

            public void SetMysteryPosOffsetAtIndex(float xOffset, float yOffset, int iIndex) // Repositions the Mystery symbol at one index
            {
                winItAgainMysteryOffsets[iIndex] = new PhantomPoint(xOffset, yOffset);
            }

            public void Slide(float delay, float duration)
            {
                // Moves the value one place along. Entering, from 0 to 1, it snaps to point 0 and
                // fades in after an extra 500 ms unless insta spins were on at the last Update;
                // the mystery sprite fades to 1 only for a boost. Indices 2 to 5 move to point
                // index - 1.
                float instaDelay = 500;
                index++;
                // Index 6 means the value has left the meter. It fades and wraps to 0 at once,
                // dropping out of CountTotalValue, though its amount stays until SetValue
                // overwrites it.
                if (index == 6)
                {
                    valueSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + delay, 0, duration);
                    mysterySprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + delay, 0, duration);
                    index = 0;
                }
                else if (index == 1)
                {
                    //assume index is 0
                    valueSprite.SetMidPosition(winItAgainWinValuePositions[0]);
                    mysterySprite.SetMidPosition(winItAgainWinValuePositions[0]);
                    if (bInstaSpinsEnabled)
                    {
                        instaDelay = 0;
                    }
                    valueSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + delay + instaDelay, 1, duration);
                    mysterySprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + delay + instaDelay, mysteryBoost ? 1 : 0, duration);
                }
                else if (index > 0)
                {
                    //anything but index 0
                    valueSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + delay, winItAgainWinValuePositions[index - 1], duration);
                    mysterySprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + delay, winItAgainWinValuePositions[index - 1], duration);
                }
            }

            public void SlideAlt(float delay, float duration)
            {
                // Follows the same rotation as Slide, but every target point adds the per-index
                // offsets, and a leaving value also moves to point 5 while it fades. For example,
                // a value at index 2 becomes 3 and moves to point 2 plus offset 2 over duration
                // ms.
                float instaDelay = 500;
                index++;
                if (index == 6)
                {
                    valueSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + delay, 0, duration);
                    mysterySprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + delay, 0, duration);
                    valueSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + delay, new PhantomPoint(winItAgainWinValuePositions[index - 1].x + winItAgainValueOffsets[index - 1].x, winItAgainWinValuePositions[index - 1].y + winItAgainValueOffsets[index - 1].y), duration);
                    mysterySprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + delay, new PhantomPoint(winItAgainWinValuePositions[index - 1].x + winItAgainMysteryOffsets[index - 1].x, winItAgainWinValuePositions[index - 1].y + winItAgainMysteryOffsets[index - 1].y), duration);
                    index = 0;
                }
                else if (index == 1)
                {
                    //assume index is 0
                    valueSprite.SetMidPosition(winItAgainWinValuePositions[0].x + winItAgainValueOffsets[0].x, winItAgainWinValuePositions[0].y + winItAgainValueOffsets[0].y);
                    mysterySprite.SetMidPosition(winItAgainWinValuePositions[0].x + winItAgainMysteryOffsets[0].x, winItAgainWinValuePositions[0].y + winItAgainMysteryOffsets[0].y);
                    if (bInstaSpinsEnabled)
                    {
                        instaDelay = 0;
                    }
                    valueSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + delay + instaDelay, 1, duration);
                    mysterySprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + delay + instaDelay, mysteryBoost ? 1 : 0, duration);
                }
                else if (index > 0)
                {
                    //anything but index 0
                    valueSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + delay, new PhantomPoint(winItAgainWinValuePositions[index - 1].x + winItAgainValueOffsets[index - 1].x, winItAgainWinValuePositions[index - 1].y + winItAgainValueOffsets[index - 1].y), duration);
                    mysterySprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + delay, new PhantomPoint(winItAgainWinValuePositions[index - 1].x + winItAgainMysteryOffsets[index - 1].x, winItAgainWinValuePositions[index - 1].y + winItAgainMysteryOffsets[index - 1].y), duration);
                }
            }

            public void QueueVisible(float delay, bool value)
            {
                // Callers pass an absolute time, PhantomGetTimeMS() plus an offset, and it goes
                // unchanged to both sprites.
                valueSprite.QueueVisible(delay, value);
                mysterySprite.QueueVisible(delay, value);
            }
        }
    }
}
