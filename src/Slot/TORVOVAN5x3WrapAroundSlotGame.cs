/*
 * Runs a five-reel slot game whose 100 paylines fall into five blocks of 20, and each block starts
 * its lines on a different reel and reads the reels in order modulo five. Start-up runs in stages:
 * InitAssetBundles streams textures and sounds from an asset bundle, one per frame, and the
 * InitPhantom* methods then wrap those textures into drawables, tile maps, sprites and buttons, so
 * they need the loads to have finished. During play, SetAllReelsToSpin starts the reels one after
 * another and DoPaylinePayouts scores the wrapped lines. SetSlotToPayout then picks a big win, a
 * five-of-a-kind animation or a plain countup. The paying-out update methods then move the pending
 * win into credits or into the free-spin total, over a time span that PlayPayingOutSound chooses.
 * The block that the shown winning line belongs to also picks the reel underlay, the status bar
 * tile and the payline overlays that Draw renders.
 */
using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Abstract, so only a subclass can be created. Most reference fields below start null and are
    /// filled by the init overrides in the order their data becomes available: textures first, then
    /// drawables, tile maps, animations, sprites and buttons.
    /// </summary>
    public abstract class TORVOVAN5x3WrapAroundSlotGame : TORVOVANFiveReelSlotGame
    {
        // Constants.
        public static int TORVOVAN5x3WrapAroundSlotGameBundleVersion = 1;
        public static string TORVOVAN5x3WrapAroundSlotGameResourcePath = string.Empty;
        /// <summary>
        /// Created and loaded by InitAssetBundles and unloaded when that coroutine ends.
        /// FlushAllTextures also calls into it, so it relies on the coroutine having run first.
        /// </summary>
        private PhantomAssetBundle bundle;

        /// <summary>
        /// When true, InitPhantomSprites moves the wrap-around corner banner's centre from x 0.1758
        /// to x 0.2246. The field is static, so one setting covers every instance.
        /// </summary>
        public static bool CONFIG_usingJPSCFormat = false;

        /// <summary>
        /// True while StartCountup has lowered the free-spin music for a bangup.
        /// UpdateFreeSpinsPayingOutState clears it when the music comes back, and
        /// AwardRemainingCredits and InitAllOtherAssets also clear it.
        /// </summary>
        public bool bDoingBangup;

        // Textures.
        protected Texture2D t2d_ReelOverlay;
        /// <summary>
        /// One texture per block of 20 paylines, loaded as Paylines1 to Paylines5 and wrapped by
        /// pTexturePaylineOverlay with the same index.
        /// </summary>
        protected Texture2D[] t2d_PaylineOverlay;
        protected Texture2D t2d_torvovanDashboardFont;
        /// <summary>
        /// The five-of-a-kind, retrigger and gold-frame images each hold two textures (.000 and
        /// .001), and one tile map spans each pair.
        /// </summary>
        protected Texture2D[] t2d_fiveOfAKind;
        protected Texture2D[] t2d_Retrigger;
        protected Texture2D t2d_AnticipationEffect;
        protected Texture2D t2d_WrapAroundPaylinesCornerBanner;
        protected Texture2D t2d_ReelColorUnderlays;
        protected Texture2D[] t2d_ReelGoldFrameUnderlays;
        protected Texture2D t2d_StatusBarOverlays;
        protected Texture2D t2d_HelpButtons;
        protected Texture2D t2d_ChangeDenomButtons;
        protected Texture2D t2d_WinBoxes;
        protected Texture2D t2d_Skittles;

        // PhantomTextures.
        protected PhantomTexture pTexture_ReelOverlay;
        /// <summary>
        /// Normal, MO, OC and disabled states, cut from side-by-side strips of one texture.
        /// InitCaseButtons passes all four to the paytable button.
        /// </summary>
        protected PhantomTexture pTexturePaytableButton;
        protected PhantomTexture pTexturePaytableButtonMO;
        protected PhantomTexture pTexturePaytableButtonOC;
        protected PhantomTexture pTexturePaytableButtonDisabled;
        /// <summary>
        /// The same four-state layout for the change-denomination button, cut from its own texture.
        /// </summary>
        protected PhantomTexture pTextureChangeDenomButton;
        protected PhantomTexture pTextureChangeDenomButtonMO;
        protected PhantomTexture pTextureChangeDenomButtonOC;
        protected PhantomTexture pTextureChangeDenomButtonDisabled;
        protected PhantomTexture pTexture_StatusBarOverlays;

        // PhantomTileMaps.
        protected PhantomTileMap tileMapFiveOfAKind;
        /// <summary>
        /// Tile maps over the textures loaded above. Several of them are wrapped again in
        /// AnimatingTileMap or shown through a sprite.
        /// </summary>
        protected PhantomTileMap pTileMapAnticipationEffect;
        protected PhantomTileMap pTileMapWraparoundPaylinesCornerBanner;
        protected PhantomTileMap pTileMapReelColorUnderlays;
        protected PhantomTileMap pTileMapReelGoldFrameUnderlays;
        protected PhantomTileMap pTileMapStatusBarOverlays;
        protected PhantomTileMap pTileMapWinBoxes;
        protected PhantomTileMap pTileMapRetrigger;

        // AnimatingTileMaps.
        protected AnimatingTileMap pAnimAnticipationEffect;
        protected AnimatingTileMap pAnimTileMapWraparoundPaylinesCornerBanner;
        protected AnimatingTileMap pAnimReelGoldFrameUnderlays;

        // Sprites.
        protected PhantomSprite pSprReelOverlay;
        protected PhantomSprite pSprFiveOfAKind;
        protected PhantomSprite pSprAnticipationEffect;
        protected PhantomSprite pSprWraparoundPaylinesCornerBanner;
        /// <summary>
        /// One sprite shows all five underlay colours. The block of the current winning line, or
        /// the highest block that has bets, sets its tile and the reel it sits on.
        /// </summary>
        protected PhantomSprite pSprReelColorUnderlays;
        protected PhantomSprite pSprReelGoldFrameUnderlays;
        protected PhantomSprite pSprStatusBarOverlays;
        /// <summary>
        /// One overlay sprite per block of 20 lines. RenderPaylineOverlays draws each one whose
        /// block has at least one line bet.
        /// </summary>
        protected PhantomSprite[] pSprPaylineOverlay = new PhantomSprite[5];
        /// <summary>
        /// A grid of 5 columns by 20 markers. Column i sits beside reel i, and RenderSkittles shows
        /// or hides whole columns by line count.
        /// </summary>
        protected PhantomSprite[,] pSprSkittles = new PhantomSprite[5, 20];

        // Samples.
        protected PhantomSample pSample_ReelStop;
        /// <summary>
        /// Loaded as bang1 to bang19. PlayPayingOutSound picks entry selection − 1, where selection
        /// runs from 1 to 19.
        /// </summary>
        protected PhantomSample[] pSample_BangUp = new PhantomSample[19];
        /// <summary>
        /// Nine tracks loaded as norvatix1 to norvatix9. The storyboard music picks one of them at
        /// random each time.
        /// </summary>
        protected PhantomSample[] pSample_SpinMusic = new PhantomSample[9];
        /// <summary>
        /// Stinger sounds that pair with the bang sounds by index. PlayPayingOutSound uses them
        /// only for selections 4 and above.
        /// </summary>
        protected PhantomSample[] pSample_BangUpStinger = new PhantomSample[19];

        // Event Boxes.
        protected PhantomButton payTablesButton;
        protected PhantomButton changeDenomButton;

        /// <summary>
        /// The same rect serves as both rect arguments of the paytable button in InitCaseButtons.
        /// </summary>
        protected PhantomRect payTablesButtonRect = new PhantomRect(0.20507812f, 0.7421875f, 0.087890625f, 0.106770836f);
        protected PhantomRect changeDenomButtonRect = new PhantomRect(0.29296875f, 0.7473958f, 0.078125f, 0.096354164f);
        protected PhantomRect spinButtonRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect payTablesButtonMOUVRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect payTablesButtonOCUVRect = new PhantomRect(0f, 0f, 0f, 0f);

        /// <summary>
        /// Set by SetDashboardTextAnchorPositions. The count of free spins left is drawn only while
        /// it is true.
        /// </summary>
        protected bool bRenderFreeSpinText = false;
        /// <summary>
        /// Scale 0.85. Set in InitAllOtherAssets and shared by the free spins left text and by
        /// short win strings.
        /// </summary>
        protected RenderTransform rtRemainingSpinsText;
        /// <summary>
        /// Scale 0.66, used for win strings of four or more characters so that longer amounts fit.
        /// </summary>
        protected RenderTransform rtWinTextWithComma;

        protected PhantomTexture[] pTexturePaylineOverlay = new PhantomTexture[5];
        protected PhantomTexture[] pTexture_Skittles = new PhantomTexture[5];
        /// <summary>
        /// The mid point of each reel at row index 2, cached in InitPreAssetVariables. The underlay
        /// sprites are moved onto these points.
        /// </summary>
        protected PhantomPoint[] ppReelMidPositions = new PhantomPoint[5];

        protected TORVOVAN5x3WrapAroundSlotGame()
        {
        }

        /// <summary>
        /// Drops the first character and the last two of the substituted keyword string. For a
        /// 10-character string, Substring(1, 7) keeps indexes 1 to 7. A string of four characters
        /// or fewer returns an empty string.
        /// </summary>
        public override string GetLastRevInfo()
        {
            string revInfo = string.Empty;
            if (revKeywordSubstitionIdString.Length > 4)
            {
                revInfo = revKeywordSubstitionIdString.Substring(1, (revKeywordSubstitionIdString.Length - 3));
            }
            return (revInfo);
        }

        /// <summary>
        /// Flushes the base textures and then the bundle, so it needs the bundle that
        /// InitAssetBundles creates.
        /// </summary>
        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);
            bundle.Flush();
        }

        /// <summary>
        /// Fills revKeywordSubstitionIdString, which GetLastRevInfo reads, and then logs the result
        /// at trivial level. Awake calls it right after the base Awake.
        /// </summary>
        protected override void InitRevInfo()
        {
            revKeywordSubstitionIdString = "$Id: TORVOVAN5x3WrapAroundSlotGame.cs 16039 2013-08-07 23:09:26Z builder $";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, ("File's Last Change: " + GetLastRevInfo()));
        }

        /// <summary>
        /// The base Awake runs first. Then the revision string is set, and m_fPaylineCycleRate is
        /// set to 500, the least time in ms between winning-line changes in UpdatePaylineLayer.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
            InitRevInfo();
            m_fPaylineCycleRate = 500f;
        }
        public override void Start()
        {
            base.Start();
        }

        /// <summary>
        /// Queues InitAssetBundles after the base class's loaders. Calling an iterator method only
        /// creates the enumerator, so none of its body runs until the queue steps it.
        /// </summary>
        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(InitAssetBundles(), 68);
        }

        public override void Init()
        {
            base.Init();
        }

        /// <summary>
        /// Sets counts and screen layout that need no loaded assets, after the base values, so the
        /// values here win.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            // All 100 lines are bet at first. DoBetOnePayline and DoBetOneLessPayline later move
            // the count in steps of 20.
            m_iNumberOfPaylines = 100;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            // Area and button rects for the paychart screen. The three buttons share one size and
            // one y, and only their x differs.
            paychartDrawRect = new PhantomRect(0.09765625f, 0f, 0.9375f, 0.78125f);

            paychartPrevButtonRect = new PhantomRect(0.21972656f, 0.76171875f, 0.11230469f, 0.078125f);
            paychartReturnButtonRect = new PhantomRect(0.43945312f, 0.76171875f, 0.11230469f, 0.078125f);
            paychartNextButtonRect = new PhantomRect(0.6640625f, 0.76171875f, 0.11230469f, 0.078125f);

            // Seventeen screen rects that pair by index with denomUVRects and denomValues.
            // RenderDashboardInformationText draws the pair whose index matches the current
            // denomination, and InitPostAssetVariables later shifts every x and y.
            denomDrawRects[0] = new PhantomRect(0.3125f, 0.73055553f, 0.035937500f, 0.048611112f);
            denomDrawRects[1] = new PhantomRect(0.3109375f, 0.73055553f, 0.039062500f, 0.048611112f);
            denomDrawRects[2] = new PhantomRect(0.31054688f, 0.73055553f, 0.03984375f, 0.048611112f);
            denomDrawRects[3] = new PhantomRect(0.31054688f, 0.73055553f, 0.03984375f, 0.048611112f);
            denomDrawRects[4] = new PhantomRect(0.30390626f, 0.73055553f, 0.053125000f, 0.048611112f);
            denomDrawRects[5] = new PhantomRect(0.30390626f, 0.73055553f, 0.053125000f, 0.048611112f);
            denomDrawRects[6] = new PhantomRect(0.3035156f, 0.73055553f, 0.05390625f, 0.048611112f);
            denomDrawRects[7] = new PhantomRect(0.30429688f, 0.73055553f, 0.05234375f, 0.048611112f);
            denomDrawRects[8] = new PhantomRect(0.3046875f, 0.73055553f, 0.05156250f, 0.048611112f);
            denomDrawRects[9] = new PhantomRect(0.31289062f, 0.7291667f, 0.03515625f, 0.051388890f);
            denomDrawRects[10] = new PhantomRect(0.31054688f, 0.7291667f, 0.03984375f, 0.051388890f);
            denomDrawRects[11] = new PhantomRect(0.31015626f, 0.7291667f, 0.04062500f, 0.051388890f);
            denomDrawRects[12] = new PhantomRect(0.30390626f, 0.7291667f, 0.05312500f, 0.051388890f);
            denomDrawRects[13] = new PhantomRect(0.3046875f, 0.7291667f, 0.05156250f, 0.051388890f);
            denomDrawRects[14] = new PhantomRect(0.30390626f, 0.7291667f, 0.05312500f, 0.051388890f);
            denomDrawRects[15] = new PhantomRect(0.30390626f, 0.7291667f, 0.05312500f, 0.051388890f);
            denomDrawRects[16] = new PhantomRect(0.3046875f, 0.7291667f, 0.05156250f, 0.051388890f);

            // Where each denomination label sits in the shared atlas, in the same order as
            // denomDrawRects. Entries 0 to 8 share one v row, and entries 9 to 16 use a slightly
            // taller row.
            denomUVRects[0] = new PhantomRect(0.0009765625f, 0.5888672f, 0.044921875f, 0.034179688f);
            denomUVRects[1] = new PhantomRect(0.046875f, 0.5888672f, 0.048828125f, 0.034179688f);
            denomUVRects[2] = new PhantomRect(0.09765625f, 0.5888672f, 0.049804688f, 0.034179688f);
            denomUVRects[3] = new PhantomRect(0.1484375f, 0.5888672f, 0.049804688f, 0.034179688f);
            denomUVRects[4] = new PhantomRect(0.19921875f, 0.5888672f, 0.06640625f, 0.034179688f);
            denomUVRects[5] = new PhantomRect(0.26660156f, 0.5888672f, 0.06640625f, 0.034179688f);
            denomUVRects[6] = new PhantomRect(0.33496094f, 0.5888672f, 0.06738281f, 0.034179688f);
            denomUVRects[7] = new PhantomRect(0.40429688f, 0.5888672f, 0.06542969f, 0.034179688f);
            denomUVRects[8] = new PhantomRect(0.47070312f, 0.5888672f, 0.064453125f, 0.034179688f);
            denomUVRects[9] = new PhantomRect(0.5361328f, 0.5878906f, 0.043945312f, 0.036132812f);
            denomUVRects[10] = new PhantomRect(0.5810547f, 0.5878906f, 0.049804688f, 0.036132812f);
            denomUVRects[11] = new PhantomRect(0.63183594f, 0.5878906f, 0.05078125f, 0.036132812f);
            denomUVRects[12] = new PhantomRect(0.68359375f, 0.5878906f, 0.06640625f, 0.036132812f);
            denomUVRects[13] = new PhantomRect(0.75097656f, 0.5878906f, 0.064453125f, 0.036132812f);
            denomUVRects[14] = new PhantomRect(0.81640625f, 0.5878906f, 0.06640625f, 0.036132812f);
            denomUVRects[15] = new PhantomRect(0.88378906f, 0.5878906f, 0.06640625f, 0.036132812f);
            denomUVRects[16] = new PhantomRect(0.7890625f, 0.55078125f, 0.064453125f, 0.036132812f);

            // Caches reel 0 to 4 at row index 2. RenderReelPlateLayer and RenderPaylineOverlays
            // read these cached points so they need not ask the utility again each frame.
            for (int idx = 0; idx < 5; ++idx)
            {
                ppReelMidPositions[idx] = new PhantomPoint(SlotUtilityFunctions.GetSymbolMidPosition(idx, 2, m_eSlotType).x,
                    SlotUtilityFunctions.GetSymbolMidPosition(idx, 2, m_eSlotType).y);
            }
        }

        /// <summary>
        /// Coroutine that fills the texture and sample fields from the bundle. It yields after each
        /// load, so the init queue's progress count rises by one per frame.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            bundle = new PhantomAssetBundle();
            bundle.Init("TORVOVAN5x3WrapAroundPaysBase.unity3d", TORVOVAN5x3WrapAroundSlotGameBundleVersion);
            // Polls once per frame until the bundle can serve loads, so nothing below runs before
            // that.
            while (!bundle.ReadyForLoad())
                yield return null;

            // These samples are only constructed here, not loaded, so later Play, Stop or fade
            // calls have an object to act on. StartStoryboardMusic, for one, stops
            // m_pSampleStoryBoardMusic before it swaps in a track.
            genericCreditCounterSample = new PhantomSample();
            m_pSampleCurrentSlotSound = new PhantomSample();

            m_pSampleInsertBill = new PhantomSample();
            m_pSampleLeverPull = new PhantomSample();
            m_pSampleReelSlowDownLoop = new PhantomSample();
            m_pSampleSlotButtonPressed = new PhantomSample();
            m_pSampleSlotButtonReleased = new PhantomSample();
            m_pSampleSlotButtonMouseOver = new PhantomSample();

            m_pSampleSmallPay = new PhantomSample();
            m_pSampleStoryBoardMusic = new PhantomSample();

            m_pSampleTriggeredFeature = new PhantomSample();
            m_pSampleWinningSymbol = new PhantomSample();
            m_pSampleWinningWild = new PhantomSample();
            m_pSlotCounterLoop = new TORVOVANClassicSlotCounterLoop();

            // The array sizes match the load loops below: five payline overlays, and two parts for
            // each texture pair that feeds a two-texture tile map.
            t2d_PaylineOverlay = new Texture2D[5];
            t2d_fiveOfAKind = new Texture2D[2];
            t2d_ReelGoldFrameUnderlays = new Texture2D[2];
            t2d_Retrigger = new Texture2D[2];
            // Every load is followed by Increment and a yield, which spreads the loads over frames
            // and reports progress one step at a time.
            t2d_ReelOverlay = bundle.Load<Texture2D>("ReelFrameOverlay"); InitCoroutineQueue.Increment(); yield return null;
            t2d_torvovanDashboardFont = bundle.Load<Texture2D>("MetersFont"); InitCoroutineQueue.Increment(); yield return null;
            t2d_AnticipationEffect = bundle.Load<Texture2D>("ReelOverlayAnim.000"); InitCoroutineQueue.Increment(); yield return null;
            t2d_WrapAroundPaylinesCornerBanner = bundle.Load<Texture2D>("WrapAroundLogoAnim.000"); InitCoroutineQueue.Increment(); yield return null;
            t2d_ReelColorUnderlays = bundle.Load<Texture2D>("ReelColorsOverlays.000"); InitCoroutineQueue.Increment(); yield return null;

            t2d_StatusBarOverlays = bundle.Load<Texture2D>("StatusOverlays.000"); InitCoroutineQueue.Increment(); yield return null;
            // Moves the progress count on once without loading anything.
            InitCoroutineQueue.Increment(); yield return null;

            t2d_HelpButtons = bundle.Load<Texture2D>("HelpPaysButton.000"); InitCoroutineQueue.Increment(); yield return null;
            t2d_ChangeDenomButtons = bundle.Load<Texture2D>("ChangeDenomButton"); InitCoroutineQueue.Increment(); yield return null;
            t2d_WinBoxes = bundle.Load<Texture2D>("Winboxes.000"); InitCoroutineQueue.Increment(); yield return null;
            t2d_Skittles = bundle.Load<Texture2D>("Skittles_30"); InitCoroutineQueue.Increment(); yield return null;

            // Loads Paylines1 to Paylines5 into blocks 0 to 4, since the name uses i + 1.
            for (int i = 0; i < 5; ++i)
            {
                t2d_PaylineOverlay[i] = bundle.Load<Texture2D>("Paylines" + (i + 1)); InitCoroutineQueue.Increment(); yield return null;
            }
            // i is only 0 or 1, so the names end in .000 and .001, which are the two parts that
            // AddTexture later joins.
            for (int i = 0; i < 2; ++i)
            {
                t2d_fiveOfAKind[i] = bundle.Load<Texture2D>("5ofakind.00" + i); InitCoroutineQueue.Increment(); yield return null;
                t2d_Retrigger[i] = bundle.Load<Texture2D>("Retrigger.00" + i); InitCoroutineQueue.Increment(); yield return null;
                t2d_ReelGoldFrameUnderlays[i] = bundle.Load<Texture2D>("ReelsFlashAnim.00" + i); InitCoroutineQueue.Increment(); yield return null;
            }
            pSample_ReelStop = new PhantomSample(); pSample_ReelStop.LoadSound(bundle, "reelstop"); InitCoroutineQueue.Increment(); yield return null;
            // Stinger slots 0 to 2 all load stinger4. The next loop loads stinger4 to stinger19
            // into slots 3 to 18, and slot 3 gets stinger4 because i + 1 is 4.
            for (int i = 0; i < 3; ++i)
            {
                pSample_BangUpStinger[i] = new PhantomSample(); pSample_BangUpStinger[i].LoadSound(bundle, "stinger4"); InitCoroutineQueue.Increment(); yield return null;
            }
            for (int i = 3; i < 19; ++i)
            {
                pSample_BangUpStinger[i] = new PhantomSample(); pSample_BangUpStinger[i].LoadSound(bundle, "stinger" + (i + 1)); InitCoroutineQueue.Increment(); yield return null;
            }
            // Slots 0 to 18 get bang1 to bang19, so a bangup selection s reads slot s − 1.
            for (int i = 0; i < 19; ++i)
            {
                pSample_BangUp[i] = new PhantomSample(); pSample_BangUp[i].LoadSound(bundle, "bang" + (i + 1)); InitCoroutineQueue.Increment(); yield return null;
            }
            // Nine spin tracks, norvatix1 to norvatix9, which the storyboard music chooses from at
            // random.
            for (int i = 0; i < 9; ++i)
            {
                pSample_SpinMusic[i] = new PhantomSample(); pSample_SpinMusic[i].LoadSound(bundle, "norvatix" + (i + 1)); InitCoroutineQueue.Increment(); yield return null;
            }


            // Unloads the bundle once every asset has been pulled, then tells the queue that this
            // coroutine has finished, which lets later init stages go on.
            bundle.Unload(); InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Wraps the loaded textures in PhantomTexture drawables, each with a draw size and an
        /// optional UV crop, so the texture fields filled by InitAssetBundles must already be set.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            PhantomPoint midCoord = new PhantomPoint();
            midCoord.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
            midCoord.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);
            PhantomRect payglass1UVRect = SlotUtilityFunctions.GetPayGlassExtractUVRect(m_eSlotType);

            // All eleven paychart drawables share the crop from GetPayGlassExtractUVRect, and
            // RenderPaycharts picks one by chart index.
            payglass1Drawable = new PhantomTexture(payglass1Texture, 1.0f, 1.0f, payglass1UVRect);
            payglass2Drawable = new PhantomTexture(payglass2Texture, 1.0f, 1.0f, payglass1UVRect);
            payglass3Drawable = new PhantomTexture(payglass3Texture, 1.0f, 1.0f, payglass1UVRect);
            payglass4Drawable = new PhantomTexture(payglass4Texture, 1.0f, 1.0f, payglass1UVRect);
            payglass5Drawable = new PhantomTexture(payglass5Texture, 1.0f, 1.0f, payglass1UVRect);
            payglass6Drawable = new PhantomTexture(payglass6Texture, 1.0f, 1.0f, payglass1UVRect);
            payglass7Drawable = new PhantomTexture(payglass7Texture, 1.0f, 1.0f, payglass1UVRect);
            payglass8Drawable = new PhantomTexture(payglass8Texture, 1.0f, 1.0f, payglass1UVRect);
            payglass9Drawable = new PhantomTexture(payglass9Texture, 1.0f, 1.0f, payglass1UVRect);
            payglass10Drawable = new PhantomTexture(payglass10Texture, 1.0f, 1.0f, payglass1UVRect);
            payglass11Drawable = new PhantomTexture(payglass11Texture, 1.0f, 1.0f, payglass1UVRect);
            pTexture_ReelOverlay = new PhantomTexture(t2d_ReelOverlay, 0.90625f, 0.82421875f);
            for (int i = 0; i < 5; ++i)
            {
                // Every payline overlay uses the same crop, from u 0.1318 to u 0.8154 (0.1318 +
                // 0.6836), across the full height of its texture.
                pTexturePaylineOverlay[i] = new PhantomTexture(t2d_PaylineOverlay[i], 0.6347656f, 1.6f, new PhantomRect(0.13183594f, 0.0f, 0.68359375f, 1f));
            }
            // The four paytable states sit side by side at u 0.002, 0.230, 0.459 and 0.688, each
            // 0.2246 wide, in the order normal, MO, OC, disabled.
            pTexturePaytableButton = new PhantomTexture(t2d_HelpButtons, 0.087890625f, 0.106770836f, new PhantomRect(0.001953125f, 0.0078125f, 0.22460938f, 0.6015625f));
            pTexturePaytableButtonMO = new PhantomTexture(t2d_HelpButtons, 0.087890625f, 0.106770836f, new PhantomRect(0.23046875f, 0.0078125f, 0.22460938f, 0.6015625f));
            pTexturePaytableButtonOC = new PhantomTexture(t2d_HelpButtons, 0.087890625f, 0.106770836f, new PhantomRect(0.45898438f, 0.0078125f, 0.22460938f, 0.6015625f));
            pTexturePaytableButtonDisabled = new PhantomTexture(t2d_HelpButtons, 0.087890625f, 0.106770836f, new PhantomRect(0.6875f, 0.0078125f, 0.22460938f, 0.6015625f));

            // The change-denomination states follow the same pattern at u 0.002, 0.174, 0.346 and
            // 0.520, each 0.168 wide.
            pTextureChangeDenomButton = new PhantomTexture(t2d_ChangeDenomButtons, 0.060546875f, 0.104166664f, new PhantomRect(0.001953125f, 0.0078125f, 0.16796875f, 0.578125f));
            pTextureChangeDenomButtonMO = new PhantomTexture(t2d_ChangeDenomButtons, 0.060546875f, 0.104166664f, new PhantomRect(0.17382812f, 0.0078125f, 0.16796875f, 0.578125f));
            pTextureChangeDenomButtonOC = new PhantomTexture(t2d_ChangeDenomButtons, 0.060546875f, 0.104166664f, new PhantomRect(0.34570312f, 0.0078125f, 0.16796875f, 0.578125f));
            pTextureChangeDenomButtonDisabled = new PhantomTexture(t2d_ChangeDenomButtons, 0.060546875f, 0.104166664f, new PhantomRect(0.51953125f, 0.0078125f, 0.16796875f, 0.578125f));

            // Each skittle column gets its own crop of Skittles_30. Columns 0 and 4 come from v 0,
            // and columns 1 to 3 from v 0.1016.
            pTexture_Skittles[0] = new PhantomTexture(t2d_Skittles, 0.0375f, 0.04f, new PhantomRect(0.119140625f, 0.0f, 0.03515625f, 0.09375f));
            pTexture_Skittles[1] = new PhantomTexture(t2d_Skittles, 0.0375f, 0.04f, new PhantomRect(0.35351562f, 0.1015625f, 0.03515625f, 0.09375f));
            pTexture_Skittles[2] = new PhantomTexture(t2d_Skittles, 0.0375f, 0.04f, new PhantomRect(0.23632812f, 0.1015625f, 0.03515625f, 0.09375f));
            pTexture_Skittles[3] = new PhantomTexture(t2d_Skittles, 0.0375f, 0.04f, new PhantomRect(0.43164062f, 0.1015625f, 0.03515625f, 0.09375f));
            pTexture_Skittles[4] = new PhantomTexture(t2d_Skittles, 0.0375f, 0.04f, new PhantomRect(0.15820312f, 0.0f, 0.03515625f, 0.09375f));
        }

        /// <summary>
        /// Builds tile maps over the loaded textures. The five-of-a-kind, gold-frame and retrigger
        /// maps span two textures, with the second joined by AddTexture.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();
            tileMapFiveOfAKind = new PhantomTileMap(t2d_fiveOfAKind[0], 0.5078125f, 0.15625f, 520f, 120f, 1, 8, 1, 1024f, 1024f);
            tileMapFiveOfAKind.AddTexture(t2d_fiveOfAKind[1], 1, 6, 1024f, 1024f);

            pTileMapAnticipationEffect = new PhantomTileMap(t2d_AnticipationEffect, 0.16601562f, 0.6380208f, 170f, 400f, 5, 2, 1, 1024f, 1024f);
            pTileMapWraparoundPaylinesCornerBanner = new PhantomTileMap(t2d_WrapAroundPaylinesCornerBanner, 0.08203125f, 0.0703125f, 94f, 54f, 10, 13, 1, 1024f, 1024f);
            pTileMapReelColorUnderlays = new PhantomTileMap(t2d_ReelColorUnderlays, 0.17089844f, 0.6510417f, 187f, 425f, 5, 1, 1, 1024f, 512f);
            pTileMapReelGoldFrameUnderlays = new PhantomTileMap(t2d_ReelGoldFrameUnderlays[0], 0.15625f, 0.6510417f, 187f, 425f, 5, 2, 1, 1024f, 1024f);
            pTileMapReelGoldFrameUnderlays.AddTexture(t2d_ReelGoldFrameUnderlays[1], 2, 1, 1024f, 1024f);
            pTileMapStatusBarOverlays = new PhantomTileMap(t2d_StatusBarOverlays, 0.5419922f, 0.037760418f, 702f, 28f, 1, 5, 1, 1024f, 256f);
            // The win box size follows the symbol width and height for the slot type, so boxes fit
            // the symbols whatever the layout.
            pTileMapWinBoxes = new PhantomTileMap(t2d_WinBoxes, SlotUtilityFunctions.GetSymbolWidth(m_eSlotType), SlotUtilityFunctions.GetSymbolHeight(m_eSlotType), 146f, 132f, 6, 2, 1, 1024f, 512f);
            pTileMapRetrigger = new PhantomTileMap(t2d_Retrigger[0], 0.5078125f, 0.15625f, 520f, 120f, 1, 8, 1, 1024f, 1024f);
            pTileMapRetrigger.AddTexture(t2d_Retrigger[1], 1, 6, 1024f, 1024f);
        }

        /// <summary>
        /// Wraps the anticipation, corner banner and gold-frame tile maps in animations, so
        /// InitPhantomTileMaps must have filled them first.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();
            pAnimAnticipationEffect = new AnimatingTileMap(pTileMapAnticipationEffect, 0, 7, 16.0f);
            pAnimTileMapWraparoundPaylinesCornerBanner = new AnimatingTileMap(pTileMapWraparoundPaylinesCornerBanner, 0, 128, 16.0f);
            pAnimReelGoldFrameUnderlays = new AnimatingTileMap(pTileMapReelGoldFrameUnderlays, 0, 11, 16.0f);
        }

        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
        }

        /// <summary>
        /// Builds the dashboard texts from the base class's fonts without calling the base method.
        /// Their anchors match the non-free-spin layout that SetDashboardTextAnchorPositions
        /// restores.
        /// </summary>
        public override void InitPhantomTexts()
        {
            betText = new PhantomText(torvovanDashboardCreditsFont);
            betText.SetCenterAligned();
            betText.SetMiddleAligned();
            betText.SetAnchorPosition(new PhantomPoint(0.3970f, 0.785f));

            bigWinText = new PhantomText(winMeterLargeFont);
            bigWinText.SetMiddleAligned();
            bigWinText.SetCenterAligned();
            bigWinText.SetAnchorPosition(0.50039065f, 0.07777778f);

            creditsText = new PhantomText(torvovanDashboardCreditsFont);
            creditsText.SetCenterAligned();
            creditsText.SetMiddleAligned();
            creditsText.SetAnchorPosition(new PhantomPoint(0.495f, 0.785f));

            freeSpinsRemainingText = new PhantomText(winMeterSmallFont);
            freeSpinsRemainingText.SetCenterAligned();
            freeSpinsRemainingText.SetMiddleAligned();
            freeSpinsRemainingText.SetAnchorPosition(new PhantomPoint(0.5263672f, 0.775f));

            winText = new PhantomText(winMeterSmallFont);
            winText.SetCenterAligned();
            winText.SetMiddleAligned();
            winText.SetAnchorPosition(new PhantomPoint(0.6622f, 0.8000f));

            // The per-line and lines-played texts keep the font's default alignment and set only
            // an anchor.
            torvovanCreditsPerLineText = new PhantomText(torvovanCreditsPerLineFont);
            torvovanCreditsPerLineText.SetAnchorPosition(0.59453124f, 0.9284722f);

            torvovanLinesPlayedText = new PhantomText(torvovanLinesPlayedFont);
            torvovanLinesPlayedText.SetAnchorPosition(0.40234375f, 0.93333334f);

            // The stroke text and the centre text share one anchor. RenderDashboardInformationText
            // draws the stroke first, so the centre text lands on top of it.
            torvovanMessageCenterText = new PhantomText(torvovanMessageCenterFont);
            torvovanMessageCenterText.SetAnchorPosition(new PhantomPoint(0.5f, 0.715f));

            torvovanMessageStrokeText = new PhantomText(torvovanMessageStrokeFont);
            torvovanMessageStrokeText.SetAnchorPosition(new PhantomPoint(0.5f, 0.715f));
        }


        /// <summary>
        /// Builds sprites from the drawables, tile maps and animations made earlier, so it needs
        /// those init stages to have run.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            pSprReelOverlay = new PhantomSprite(pTexture_ReelOverlay);
            // The reel frame overlay is centred on reel 2 at row index 2, raised by 0.00083 in y.
            pSprReelOverlay.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(2, 2, m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(2, 2, m_eSlotType).y + 0.00083333335f);

            pSprFiveOfAKind = new PhantomSprite(tileMapFiveOfAKind);
            // Starts at fade level 0, even though RenderGameOverlay draws it every frame.
            pSprFiveOfAKind.SetFadeLevel(0f);
            pSprFiveOfAKind.SetMidPosition(0.5f, 0.065104164f);

            pSprWraparoundPaylinesCornerBanner = new PhantomSprite(pAnimTileMapWraparoundPaylinesCornerBanner);
            // The banner animation is queued at creation time, so it plays from start-up without
            // any trigger.
            pSprWraparoundPaylinesCornerBanner.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
            pSprWraparoundPaylinesCornerBanner.SetMidPosition(0.17578125f, 0.05859375f);
            if (CONFIG_usingJPSCFormat)
            {
                pSprWraparoundPaylinesCornerBanner.SetMidPosition(0.22460938f, 0.05859375f);
            }
            pSprReelColorUnderlays = new PhantomSprite(pTileMapReelColorUnderlays);

            pSprReelGoldFrameUnderlays = new PhantomSprite(pAnimReelGoldFrameUnderlays);
            pSprReelGoldFrameUnderlays.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

            pSprStatusBarOverlays = new PhantomSprite(pTileMapStatusBarOverlays);
            // Tile 5 is the tile that SetStatusBarOverlayColor picks whenever no normal payline is
            // being shown.
            pSprStatusBarOverlays.SetCurrentTile(5);
            pSprStatusBarOverlays.SetMidPosition(0.50341797f, 0.70963544f);

            for (int i = 0; i < 5; i++)
            {
                pSprPaylineOverlay[i] = new PhantomSprite(pTexturePaylineOverlay[i]);
                // All five overlays share one centre, so the blocks that are drawn stack on top of
                // one another.
                pSprPaylineOverlay[i].SetMidPosition(0.5f, 0.7421875f);
            }

            // Half the horizontal distance between the middles of reel 0 and reel 1. It puts each
            // skittle column half a reel to the left of its reel's middle.
            float xOffset = (SlotUtilityFunctions.GetSymbolMidPosition(1, 2, m_eSlotType).x - SlotUtilityFunctions.GetSymbolMidPosition(0, 2, m_eSlotType).x) / 2;
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 20; j++)
                {
                    pSprSkittles[i, j] = new PhantomSprite(pTexture_Skittles[i]);
                    // The markers step 0.025 in y from 0.155, so marker j = 19 lands at 0.155 +
                    // 0.475 = 0.63. Every marker is drawn at 0.6 scale.
                    pSprSkittles[i, j].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, 2, m_eSlotType).x - xOffset, 0.155f + 0.025f * j);
                    pSprSkittles[i, j].SetScale(0.6f);
                    // Columns 1 to 3 are mirrored, and columns 0 and 4 are not.
                    if (i == 1 || i == 2 || i == 3)
                    {
                        pSprSkittles[i, j].SetHorizontalFlip(true);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the case buttons after the base buttons. They use the button textures from
        /// InitPhantomTextures.
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();
            InitCaseButtons();
        }


        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();

            // Clears the bangup flag so that a restart does not inherit it.
            bDoingBangup = false;

            // The payline renderer is given the line count of 100 and the inner paybox; the other
            // arguments are passed as null.
            paylineRenderer = new TORVOVAN5x3WrapAroundPaylineRenderer(null, torvovanInnerPaybox, null, null, m_eSlotType, m_iNumberOfPaylines);
            rtRemainingSpinsText = new RenderTransform();
            rtRemainingSpinsText.globalScale = 0.85f;

            rtWinTextWithComma = new RenderTransform();
            rtWinTextWithComma.globalScale = 0.66f;
        }

        /// <summary>
        /// Runs the base method and then the changes below, so these values win over the base ones.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            // Passed along in the SlotEventSpinStarted broadcast from SetAllReelsToSpin.
            m_iLinesPerBet = 2;

            // The shift stacks on the rects set in InitPreAssetVariables. Entry 0 goes from
            // (0.3125, 0.7306) to (0.3140625, 0.7402777).
            for (int i = 0; i < 17; i++)
            {
                denomDrawRects[i].x += 0.0015625f;
                denomDrawRects[i].y += 0.0097222230f;
            }
        }

        /// <summary>
        /// Empty at this level. UpdateTransitionOutOfFreeSpinMode still calls InitReelProbs when
        /// free spins end, so any reel setup must come from a subclass override.
        /// </summary>
        public override void InitReelProbs()
        {
        }

        public override void InitSymbolPays()
        {
        }

        public override void InitFreeSpinReelProbs()
        {
        }

        /// <summary>
        /// These overrides do nothing here, so no sounds, resources or textures are released by
        /// this class through them.
        /// </summary>
        public override void DeleteSounds()
        {
        }

        public override void DeleteAllocatedResources()
        {
        }

        public override void UnloadTextures()
        {
        }



        /// <summary>
        /// Passes the reels, the special symbol ids, the free-spin flag and the bet setup to
        /// CheatWindow each frame, so its debug tools see the current state.
        /// </summary>
        public override void UpdateTestDebugMode()
        {
            CheatWindow.Update(slotReels, GetBonusSymbol(), GetWildSymbol(), GetScatterSymbol(), GetFreeSpinSymbol(), GetLastSymbol(), GetSymbolCount(), m_bDoingFreeSpins, m_eSlotType, m_iNumberOfPaylines, m_iNumberOfReels,
                m_iBetPerLine);
        }

        /// <summary>
        /// Advances the slot and then broadcasts a snapshot for the dashboard. During free spins
        /// the win shown is the free-spin total. Spin and cash-out count as allowed only with input
        /// enabled and the reels on screen.
        /// </summary>
        public override void UpdateGame()
        {
            UpdateSlot();

            SlotEventDispatcher.Broadcast(
                new SlotEventDashInfo(m_iPaylinesBetCount,
                    m_iBetPerLine,
                    GetTotalBetAmount(),
                    m_iCredits,
                    (m_bDoingFreeSpins ? (m_i64FreeSpinWinAmount) : (m_iWinAmount)),
                    m_iNumberOfFreeSpins,
                    !(bInputDisabled) && (m_eRenderState == RenderStates.SHOWING_REELS),
                    m_eRenderState == RenderStates.SHOWING_REELS,
                    false,
                    m_strEncouragementText,
                    !(m_bDoingSkillStop),
                    (!bInputDisabled) && (OkToFireCashOut()) && (m_eRenderState == RenderStates.SHOWING_REELS),
                    m_eGameState == GameStates.SPINNING_REELS));

        }

        /// <summary>
        /// Steps the symbol animations first, then the handler for the game state, then the layer
        /// updates for the render state.
        /// </summary>
        public override void UpdateGameState()
        {
            uint i = 0;

            for (i = 0; i < animatingSymbolCount; i++) animatingSymbols[i].Update();

            // INSERTING_MONEY and any unlisted state do nothing here. Payouts go to the free-spin
            // or base-game handler depending on the free-spin flag.
            switch (m_eGameState)
            {
                case GameStates.INSERTING_MONEY: break;
                case GameStates.PLACING_BETS: UpdatePlacingBetsState(); break;
                case GameStates.SHOWING_PAYOUTS:
                    if (m_bDoingFreeSpins) UpdateFreeSpinsPayingOutState();
                    else UpdatePayingOutState();
                    break;
                case GameStates.SHOWING_FIVE_OF_A_KIND: UpdateFiveOfAKindState(); break;

                case GameStates.SPINNING_REELS: UpdateSpinningReelsState(); break;
                case GameStates.SHOWING_FREE_SPINS_TRIGGERED: UpdateFreeSpinsTriggeredState(); break;
                case GameStates.TRANSITION_OUT_OF_FREE_SPINS: UpdateTransitionOutOfFreeSpinMode(); break;
                case GameStates.TRANSITION_OUT_OF_BONUS: UpdateTransitionOutOfBonusRound(); break;
                case GameStates.SHOWING_BONUS_TRIGGERED: UpdateBonusTriggeredState(); break;
                default:
                    break;
            }

            switch (m_eRenderState)
            {
                case RenderStates.SHOWING_REELS:
                    UpdateReelPlateLayer();
                    UpdatePreSymbolLayer();
                    UpdateSymbolsLayer();
                    UpdateSavedSymbolsLayer();
                    UpdateSymbolOverlayLayer();
                    UpdatePaylineLayer();
                    UpdatePaylineOverlayLayer();
                    UpdateGameOverlayLayer();
                    break;
                // Paychart view updates the same layers as the reel view, except that
                // UpdatePaycharts takes the place of the game overlay update. The bonus view hands
                // the whole frame to UpdateBonus.
                case RenderStates.SHOWING_PAYCHARTS:
                    UpdateReelPlateLayer();
                    UpdatePreSymbolLayer();
                    UpdateSymbolsLayer();
                    UpdateSavedSymbolsLayer();
                    UpdateSymbolOverlayLayer();
                    UpdatePaylineLayer();
                    UpdatePaylineOverlayLayer();
                    UpdatePaycharts();
                    break;
                case RenderStates.SHOWING_BONUS: UpdateBonus(); break;
            }
        }
        /// <summary>
        /// Polls fiveOfAKindSprite, which StartFiveOfAKindAnim fills with an animation and a sound.
        /// Once its queued actions are done, PostFiveOfAKind moves the game on to payouts. With a
        /// null sprite this method does nothing.
        /// </summary>
        public override void UpdateFiveOfAKindState()
        {
            if (fiveOfAKindSprite != null)
            {
                fiveOfAKindSprite.Update();

                if (fiveOfAKindSprite.ActionsComplete())
                {
                    PostFiveOfAKind();
                }
            }
        }
        /// <summary>
        /// Does the payout bookkeeping that StartCountup does when no five-of-a-kind is shown:
        /// payout event, pending amount, win or loss handling, stats and the paying-out sound.
        /// </summary>
        public override void PostFiveOfAKind()
        {
            // During free spins with a winning line, the free-spin music is faded to the bangup
            // volume.
            if (m_bDoingFreeSpins && currentWinningLines.Size() > 0 && m_pSampleFreeSpinMusic != null)
            {
                m_pSampleFreeSpinMusic.SetFade(250, 100, GetFreeSpinMusicVolumeDuringBangup());
            }
            if (fiveOfAKindSprite != null)
            {
                fiveOfAKindSprite.SetVisible(false);
            }
            // Reports the bet as GetTotalBetAmount(), the same as StartCountup.
            SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(), GetTotalBetAmount(), (int)(m_eCurrentDenomination), bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));

            float totalWin = GetTotalWinAmount();
            // The whole win is added to the pending payout. The paying-out update methods then
            // move it to credits or to the free-spin total in steps.
            m_i64CreditsToPayout += (long)totalWin;

            // A negative total would reach neither the win nor the loss handler.
            if (GetTotalWinAmount() > 0)
            {
                HandleWinningSpin();
            }
            else if (GetTotalWinAmount() == 0)
            {
                HandleLosingSpin();
            }

            // Session stats are updated only outside free spins, with whether the spin was paid
            // for.
            if (!m_bDoingFreeSpins)
            {
                UpdateSessionStats(PaidForSpin());
            }

            m_eGameState = GameStates.SHOWING_PAYOUTS;
            m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();

            // A zero win starts no paying-out sound, so the counter fields that PlayPayingOutSound
            // sets keep their earlier values.
            if (m_i64CreditsToPayout > 0)
            {
                PlayPayingOutSound();
            }
        }
        /// <summary>
        /// Updates the five reels and the saved reels, then sets which reels may stop.
        /// </summary>
        public override void UpdateGameObjects()
        {
            int i;

            for (i = 0; i < 5; i++)
            {
                if (slotReels[i] != null)
                {
                    slotReels[i].Update();
                }
                if (m_SavedReels[i] != null)
                {
                    m_SavedReels[i].Update();
                }
            }

            // Reel 0 may always stop, and each later reel may stop only once the reel before it
            // has finished. So once reel 3 is done, reel 4 may stop, and the stops land left to
            // right.
            slotReels[0].SetOKToStopSpinning(true);


            for (i = 0; i < 4; i++)
            {
                if (slotReels[i].IsDoneSpinning())
                {
                    slotReels[i + 1].SetOKToStopSpinning(true);
                }
            }

            // Symbol animations are stepped here as well as in UpdateGameState.
            for (i = 0; i < animatingSymbolCount; i++) animatingSymbols[i].Update();
        }
        /// <summary>
        /// Counts the pending win into both m_iWinAmount and the free-spin total, over the span
        /// that PlayPayingOutSound chose. After that it waits, then calls CheckPayoutStatus, and
        /// restores the free-spin music once the span has passed.
        /// </summary>
        public override void UpdateFreeSpinsPayingOutState()
        {
            // With insta-spins everything is paid at once and both timers are set to 0. The checks
            // below then pass at once and go straight to the CheckPayoutStatus timing.
            if (bInstaSpinsEnabled)
            {
                m_fCreditPaidOutTimer = 0;
                m_iWinAmount += m_i64CreditsToPayout;
                m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
                m_i64CreditsToPayout = 0;
                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = 0;
            }

            // At most one payout step runs per 15 ms.
            if ((PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer) > 15)
            {
                if (m_i64CreditsToPayout > 0)
                {
                    long amount = m_i64CreditsToPayout;

                    // The fraction of the bangup span (m_fFreeSpinsMusicFadeInDelay) that has
                    // passed since PlayPayingOutSound, clamped to between 0 and 1.
                    double timePercent = (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / m_fFreeSpinsMusicFadeInDelay;

                    if (timePercent > 1.0)
                        timePercent = 1.0;
                    else if (timePercent < 0.0)
                        timePercent = 0.0;

                    // The step is whatever brings the free-spin total up to the point on a
                    // straight line from the start value to start plus win. With a span of 900 ms
                    // and 450 ms passed, a win of 200, a start of 1000 and a current total of
                    // 1050, the step is floor(0.5 × 200 + 1000 − 1050) = 50. With a span of 0,
                    // selections 1 and 2, the whole pending sum is paid in one step.
                    if (m_fFreeSpinsMusicFadeInDelay > 0) amount = (long)Mathf.Floor((float)(timePercent * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_i64FreeSpinWinAmount));

                    // At 100 or more per line, steps are rounded down to whole hundreds and are
                    // never below 100, so 250 becomes 200 and 40 becomes 100.
                    if (m_iBetPerLine >= 100)
                    {
                        if (amount < 100) amount = 100;
                        amount -= (amount % 100);
                    }

                    // No step pays more than is pending. The last step pays only the remainder.
                    if (m_i64CreditsToPayout >= amount)
                    {
                        m_iWinAmount += amount;
                        m_i64FreeSpinWinAmount += amount;
                        m_i64CreditsToPayout -= amount;
                    }
                    else
                    {
                        m_iWinAmount += m_i64CreditsToPayout;
                        m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
                        m_i64CreditsToPayout = 0;
                    }
                    // Records when the last payout step ran. The 2000 ms wait below counts from
                    // here.
                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }
                else
                {
                    // While lines are still being cycled the timer keeps resetting. So
                    // CheckPayoutStatus runs 2000 ms after the later of the last payout step and
                    // the moment every line had been shown.
                    if (!(m_bShownAllWinningPaylines)) m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                    if ((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > 2000)
                    {
                        CheckPayoutStatus();
                    }
                }

                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();

            }

            // Once the bangup span has passed since PlayPayingOutSound, the lowered free-spin
            // music is brought back a single time and the bangup flag is cleared.
            if ((PhantomUtil.PhantomGetTimeMS() - m_fFreeSpinsMusicFadeInTimer) > m_fFreeSpinsMusicFadeInDelay && m_bShouldDoFreeSpinMusicFadeIn)
            {
                m_bShouldDoFreeSpinMusicFadeIn = false;
                bDoingBangup = false;
                ContinueFreeSpinMusic();
            }
        }
        /// <summary>
        /// Base-game version of the free-spin countup, run after the base method's own update. The
        /// pending amount goes into m_iCredits and the target line is measured against credits.
        /// When nothing is left, CheckPayoutStatus waits on m_bNeedToCheckPayoutStatus rather than
        /// on a 2000 ms pause.
        /// </summary>
        public override void UpdatePayingOutState()
        {
            base.UpdatePayingOutState();
            if (bInstaSpinsEnabled)
            {
                m_fCreditPaidOutTimer = 0;
                m_iWinAmount += m_i64CreditsToPayout;
                m_iCredits += m_i64CreditsToPayout;
                m_i64CreditsToPayout = 0;
                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = 0;
            }

            if ((PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer) > 15)
            {
                if (m_i64CreditsToPayout > 0)
                {
                    float amount = (float)m_i64CreditsToPayout;
                    float timePercent = 0.0f;
                    // With a span of 0, timePercent stays 0 and the guard at the next step also
                    // skips, so the amount stays at the whole pending sum.
                    if (m_fFreeSpinsMusicFadeInDelay > 0) timePercent = (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / m_fFreeSpinsMusicFadeInDelay;

                    if (timePercent > 1.0)
                        timePercent = 1.0f;
                    else if (timePercent < 0.0)
                        timePercent = 0.0f;

                    // With a span of 2800 ms and 1400 ms passed, a win of 1000, starting credits
                    // of 5000 and credits now at 5300, the step is 0.5 × 1000 + 5000 − 5300 = 200.
                    if (m_fFreeSpinsMusicFadeInDelay > 0) amount = (long)(timePercent * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_iCredits);

                    // The same rounding to hundreds with a floor of 100 as the free-spin version,
                    // done here on a float.
                    if (m_iBetPerLine >= 100)
                    {
                        if (amount < 100) amount = 100.0f;
                        amount -= (amount % 100);
                    }

                    if (m_i64CreditsToPayout >= amount)
                    {
                        m_iWinAmount += (long)amount;
                        m_iCredits += (long)amount;
                        m_i64CreditsToPayout -= (long)amount;
                    }
                    else
                    {
                        m_iWinAmount += m_i64CreditsToPayout;
                        m_iCredits += m_i64CreditsToPayout;
                        m_i64CreditsToPayout = 0;
                    }
                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }
                else
                {
                    // If free spins are active while this runs, the free-spin music is resumed on
                    // each idle tick.
                    if (m_bDoingFreeSpins)
                    {
                        ContinueFreeSpinMusic();
                    }
                    if (!(m_bShownAllWinningPaylines)) m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                    if (m_bNeedToCheckPayoutStatus)
                    {
                        CheckPayoutStatus();
                    }
                }

                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }
        /// <summary>
        /// Checks every reel up to m_iNumberOfReels without stopping early and returns true if any
        /// one is spinning.
        /// </summary>
        public override bool AreAnyReelsSpinning()
        {
            bool bAnyNorvaTixning = false;

            for (int iReel = 0; iReel < m_iNumberOfReels; iReel++)
            {
                if (slotReels[iReel].IsSpinning())
                {
                    bAnyNorvaTixning = true;

                }
            }

            return bAnyNorvaTixning;
        }
        /// <summary>
        /// After the base update, once none of the five reels is spinning, the message line is
        /// cleared and the spin music fades out over 100. This repeats on every frame the state
        /// lasts.
        /// </summary>
        public override void UpdateSpinningReelsState()
        {
            base.UpdateSpinningReelsState();

            int iReel;

            bool bAnyNorvaTixning = false;

            for (iReel = 0; iReel < 5; iReel++)
            {
                if (slotReels[iReel].IsSpinning())
                {
                    bAnyNorvaTixning = true;

                }
            }

            if (!bAnyNorvaTixning)
            {
                SetMessageText(string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
                if (spinMusic != null) spinMusic.SetFadeOut(100.0f);
            }

        }
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            // Waits 3000 ms after m_fStateUpdateTimer, or 5 ms with insta-spins, before leaving
            // free spins.
            float delay = 3000f;
            if (bInstaSpinsEnabled)
            {
                delay = 5;
            }
            if ((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > delay)
            {
                // The free-spin flag is cleared before the stats and the end event. The event
                // still carries the final free-spin total, which is not reset here.
                m_bDoingFreeSpins = false;
                AdjustFreeSpinStats();
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)(m_eCurrentDenomination), bDreamWorld, m_iLastFreeSpinsID));
                ClearWinningLines();

                // Reel setup is redone and the saved base-game reels are restored before the next
                // base spin.
                InitReelProbs();

                RestoreSavedReels();

                // Pending and shown wins are cleared, and m_bPaidOutThisSpin is reset before
                // CheckPayoutStatus runs.
                m_i64CreditsToPayout = 0;
                m_iWinAmount = 0;

                StopFreeSpinMusic();

                m_bPaidOutThisSpin = false;
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// During payouts or the five-of-a-kind state, steps through the winning lines at most once
        /// per m_fPaylineCycleRate (500 ms). It broadcasts each new current line.
        /// </summary>
        public override void UpdatePaylineLayer()
        {
            if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                int reel;

                // With no winning lines there is nothing to cycle, so every line counts as shown
                // at once.
                if (currentWinningLines.Size() < 1)
                {
                    m_bShownAllWinningPaylines = true;
                }
                else
                {
                    bool bAnyNonLoopingAnimationsPlaying = false;
                    // A line stays on screen while any non-looping symbol animation in rows 0 to 5
                    // of any reel is still running. The break leaves only the row loop, but the
                    // flag stays set.
                    for (reel = 0; reel < m_iNumberOfReels; reel++)
                    {
                        for (int row = 0; row < 6; row++)
                        {
                            if ((slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING) &&
                                !(animatingSymbols[GetSymbolImageIndex(reel, row)].Loops()) &&
                                animatingSymbols[GetSymbolImageIndex(reel, row)].IsAnimating())
                            {
                                bAnyNonLoopingAnimationsPlaying = true;
                                break;
                            }
                        }
                    }

                    if ((bAnyNonLoopingAnimationsPlaying == false) && (PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer > m_fPaylineCycleRate))
                    {
                        AdvanceWinningLines();
                        m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();

                        if (GetTotalWinAmount() > 0 || currentWinningLines.Size() > 0)
                        {
                            SlotEventDispatcher.Broadcast(
                                new SlotEventShowWinningLine(currentWinningLines,
                                m_iCurrentWinningLineIndex, false));
                        }

                    }
                }
            }
        }
        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();

            // Applies only to base-game payouts of a normal payline. Free spins and symbol-group
            // wins get no underlay here.
            if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1 && !m_bDoingFreeSpins && currentWinningLines[m_iCurrentWinningLineIndex].winningLineType == WinningLineTypes.NORMAL_PAYLINE)
            {
                if (currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex < 20)
                {
                    pSprReelColorUnderlays.SetCurrentTile(0);
                    pSprReelColorUnderlays.SetMidPosition(ppReelMidPositions[0]);
                    pSprReelGoldFrameUnderlays.SetMidPosition(ppReelMidPositions[0]);
                }
                else if (currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex < 40)
                {
                    pSprReelColorUnderlays.SetCurrentTile(1);
                    pSprReelColorUnderlays.SetMidPosition(ppReelMidPositions[1]);
                    pSprReelGoldFrameUnderlays.SetMidPosition(ppReelMidPositions[1]);
                }
                else if (currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex < 60)
                {
                    pSprReelColorUnderlays.SetCurrentTile(2);
                    pSprReelColorUnderlays.SetMidPosition(ppReelMidPositions[2]);
                    pSprReelGoldFrameUnderlays.SetMidPosition(ppReelMidPositions[2]);
                }
                else if (currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex < 80)
                {
                    pSprReelColorUnderlays.SetCurrentTile(3);
                    pSprReelColorUnderlays.SetMidPosition(ppReelMidPositions[3]);
                    pSprReelGoldFrameUnderlays.SetMidPosition(ppReelMidPositions[3]);
                }
                else if (currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex < 100)
                {
                    pSprReelColorUnderlays.SetCurrentTile(4);
                    pSprReelColorUnderlays.SetMidPosition(ppReelMidPositions[4]);
                    pSprReelGoldFrameUnderlays.SetMidPosition(ppReelMidPositions[4]);
                }
                // Lines of 100 or more keep the last position but are not drawn.
                if (currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex < 100)
                {
                    pSprReelColorUnderlays.Update();
                    pSprReelColorUnderlays.Draw();
                    pSprReelGoldFrameUnderlays.Update();
                    pSprReelGoldFrameUnderlays.Draw();
                }
            }
            else if (m_bShowingSolidPaylines && m_eGameState == GameStates.PLACING_BETS && m_iPaylinesBetCount > 0)
            {
                pSprReelColorUnderlays.Update();
                pSprReelColorUnderlays.Draw();
                pSprReelGoldFrameUnderlays.Update();
                pSprReelGoldFrameUnderlays.Draw();
            }
        }

        /// <summary>
        /// Builds the two case buttons from the state textures made in InitPhantomTextures, so it
        /// must run after that method. InitButtons calls it after the base buttons.
        /// </summary>
        public void InitCaseButtons()
        {
            payTablesButton = new PhantomButton(payTablesButtonRect,
                payTablesButtonRect,
                pTexturePaytableButton,
                pTexturePaytableButtonMO,
                pTexturePaytableButtonOC,
                pTexturePaytableButtonDisabled
                );
            // Pressing the paytable button runs HandleMenuButton, and the denomination button runs
            // HandleDenomButton.
            payTablesButton.buttonEventHandler = HandleMenuButton;

            changeDenomButton = new PhantomButton(changeDenomButtonRect,
                changeDenomButtonRect,
                pTextureChangeDenomButton,
                pTextureChangeDenomButtonMO,
                pTextureChangeDenomButtonOC,
                pTextureChangeDenomButtonDisabled
                );
            changeDenomButton.buttonEventHandler = HandleDenomButton;
        }

        /// <summary>
        /// The reel frame overlay is drawn before the base symbols, so the symbols appear on top of
        /// it.
        /// </summary>
        public override void RenderSymbolsLayer(bool bIsOverSymbolOverlayLayer = false)
        {
            pSprReelOverlay.Update();
            pSprReelOverlay.Draw();
            base.RenderSymbolsLayer(bIsOverSymbolOverlayLayer);
        }

        public override void RenderPaylineLayer()
        {
            if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED || m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                if (currentWinningLines.Size() > 0)
                {
                    WinningLineInfo wli = currentWinningLines[0];
                    if (wli.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        int[] iSymbolRows = new int[5];
                        for (int i = 0; i < 5; i++) iSymbolRows[i] = -1;

                        for (int i = 0; i < wli.symbolsOfInterest.Size(); i++)
                        {
                            iSymbolRows[wli.symbolsOfInterest[i].reel] = wli.symbolsOfInterest[i].row;
                        }
                    }
                }
            }
            if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                if ((m_iCurrentWinningLineIndex >= 0) && (currentWinningLines.Size() > 0))
                {
                    WinningLineInfo wli = currentWinningLines[m_iCurrentWinningLineIndex];
                    if (wli.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        int[] iSymbolRows = new int[5];
                        for (int i = 0; i < 5; i++) iSymbolRows[i] = -1;

                        for (int i = 0; i < wli.symbolsOfInterest.Size(); i++)
                        {
                            iSymbolRows[wli.symbolsOfInterest[i].reel] = wli.symbolsOfInterest[i].row;
                        }
                    }
                }
            }

            // Solid overlays are drawn while bets are placed. During payouts the current line is
            // drawn as a full payline, or as one paybox per symbol for a symbol-group win. In the
            // trigger states only the first winning line's boxes are drawn.
            if (m_bShowingSolidPaylines && (m_eGameState == GameStates.PLACING_BETS) && (m_iPaylinesBetCount > 0))
            {
                RenderPaylineOverlays();
            }
            else if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                if ((m_iCurrentWinningLineIndex >= 0) && (currentWinningLines.Size() > 0))
                {
                    WinningLineInfo wli = currentWinningLines[m_iCurrentWinningLineIndex];
                    if (wli.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        // Passes the line index, the number of matched symbols and the credits, so
                        // the renderer can draw that line and its win.
                        paylineRenderer.DrawPayline(wli.paylineIndex, wli.winningSymbolCount, wli.creditsWon, false);
                    }
                    else if (wli.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        for (int i = 0; i < wli.symbolsOfInterest.Size(); i++)
                        {
                            SlotSymbolPosition ssp = wli.symbolsOfInterest[i];
                            paylineRenderer.DrawPaybox(ssp.reel, ssp.row, wli.creditsWon, wli.payboxColor);
                        }
                    }
                }
            }
            else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED || m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                if (currentWinningLines.Size() > 0)
                {
                    WinningLineInfo wli = currentWinningLines[0];
                    if (wli.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        for (int i = 0; i < wli.symbolsOfInterest.Size(); i++)
                        {
                            SlotSymbolPosition ssp = wli.symbolsOfInterest[i];
                            paylineRenderer.DrawPaybox(ssp.reel, ssp.row, wli.creditsWon, wli.payboxColor);
                        }
                    }
                }
            }
        }

        public override void RenderCreditAndBetInformation()
        {
            // Above 100,000,000, the formatted credit string is cut to its first three characters.
            if (m_iCredits > 100000000)
            {
                string count = PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
                count = count.Substring(0, 3);
                creditsText.SetText(count);
            }
            else
            {
                creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
            }


            // Credits are drawn within a width of 0.1816 of the screen.
            creditsText.DrawWithinWidth(0.18157895f);

            // The bet string is formatted with the (m_iBetPerLine >= 100) flag, as is the win
            // string, while the credit string above passes false there.
            betText.SetText(PhantomSlotUtil.GetCreditsString(GetTotalBetAmount(), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, (m_iBetPerLine >= 100), SlotGame.CONFIG_usingCredits, m_iBetPerLine));
            betText.Draw(null);

            string WinAmount;

            if (!m_bDoingFreeSpins)
            {
                WinAmount = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, (m_iBetPerLine >= 100), SlotGame.CONFIG_usingCredits, m_iBetPerLine);
            }
            else
            {
                WinAmount = PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, (m_iBetPerLine >= 100), SlotGame.CONFIG_usingCredits, m_iBetPerLine);
            }

            winText.SetText(WinAmount);
            // Win strings of one to three characters are drawn at scale 0.85, and longer ones such
            // as 1,000 at 0.66.
            if (WinAmount.Length < 4)
            {
                winText.Draw(rtRemainingSpinsText);
            }
            else
            {
                winText.Draw(rtWinTextWithComma);
            }

            // The count of free spins left is drawn only while SetDashboardTextAnchorPositions has
            // turned it on.
            if (bRenderFreeSpinText)
            {
                freeSpinsRemainingText.SetText(m_iNumberOfFreeSpins.ToString());
                freeSpinsRemainingText.Draw(rtRemainingSpinsText);
            }
        }

        public override void RenderDashboardInformationText()
        {
            // The denomination label shows only outside free spins. Either the fixed one-cent
            // image is drawn, or the atlas entry for the current denomination.
            if (TORVOVANFiveReelSlotGame.drawDenom && !m_bDoingFreeSpins)
            {
                if (TORVOVANFiveReelSlotGame.denomFixedAtOneCent)
                {
                    largeOneCent.DrawMid(0.33046874f, 0.77708334f, (RenderTransform)null);
                }
                else
                {
                    // The first index whose denomValues entry matches is drawn. If none matches,
                    // no label is drawn.
                    for (int i = 0; i < 17; i++)
                    {
                        if (m_eCurrentDenomination == denomValues[i])
                        {
                            torvovanAtlas.Draw(denomDrawRects[i], denomUVRects[i], (RenderTransform)null);
                            break;
                        }
                    }
                }
            }

            // The status bar tile is picked before it is drawn, so it always follows the current
            // line.
            SetStatusBarOverlayColor();
            pSprStatusBarOverlays.Update();
            pSprStatusBarOverlays.Draw();

            // Message priority: the current line's text during payouts, then BONUS! for either
            // trigger state, then Good Luck! while spinning in the base game, then Bonus Reels In
            // Play for the rest of free spins, and otherwise empty.
            if ((m_eGameState == GameStates.SHOWING_PAYOUTS) && (currentWinningLines.Size() >= 1))
            {
                SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }
            else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }
            else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }
            else if ((m_eGameState == GameStates.SPINNING_REELS) && !(m_bDoingFreeSpins))
            {
                SetMessageText("Good Luck!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }
            else if (m_bDoingFreeSpins)
            {
                SetMessageText("Bonus Reels In Play", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }
            else
            {
                SetMessageText(string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }

            // The stroke is drawn first and the centre text over it at the same anchor.
            torvovanMessageStrokeText.Draw(null);
            torvovanMessageCenterText.Draw(null);
        }

        /// <summary>
        /// When skittles are on, columns 1 to 4 are hidden and then columns 1 to numPaylines − 1
        /// are shown. Column 0's fade level is never changed here. Betting 60 lines gives 3, so
        /// columns 1 and 2 show. Betting 20 shows none of columns 1 to 4.
        /// </summary>
        public override void RenderSkittles()
        {
            if (SlotGame.CONFIG_drawSkittles)
            {
                for (int i = 1; i < 5; ++i)
                {
                    for (int j = 0; j < 20; ++j)
                    {
                        pSprSkittles[i, j].SetFadeLevel(0f);
                    }
                }
                // Integer division by the block size: 100 lines gives 5, 45 lines gives 2.
                long numPaylines = m_iPaylinesBetCount / 20;
                for (int i = 1; i < numPaylines; ++i)
                {
                    for (int j = 0; j < 20; ++j)
                    {
                        pSprSkittles[i, j].SetFadeLevel(1f);
                    }
                }
                for (int i = 0; i < 5; ++i)
                {
                    for (int j = 0; j < 20; ++j)
                    {
                        pSprSkittles[i, j].Update();
                        pSprSkittles[i, j].Draw();
                    }
                }
            }
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            pSprWraparoundPaylinesCornerBanner.Update();
            pSprWraparoundPaylinesCornerBanner.Draw();

            // The anticipation effect plays over the anticipating reel, at row index 2, until any
            // reel lands.
            if (bDoingAnticipation)
            {
                pAnimAnticipationEffect.Update();
                pAnimAnticipationEffect.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(anticipationReel, 2, m_eSlotType), (RenderTransform)null);
            }

            pSprFiveOfAKind.Draw();

            if (bShowingBigWin)
            {
                string WinAmount;
                WinAmount = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);

                bigWinDrawable.Draw(bigWinDrawRect, (RenderTransform)null);

                bigWinText.SetText(WinAmount);
                bigWinText.Draw(null);

                pCoinSpray.Update();
                pCoinSpray.Draw();

                // Seven seconds after the big win began, the payout music fades in over 500, a
                // single time. StartCountup starts it at volume 0 during a big win.
                if ((bigWinSoundDone == false) && (PhantomUtil.PhantomGetTimeMS() - bigWinTimer >= 7000))
                {
                    bigWinSoundDone = true;
                    payoutMusic.SetFadeIn(500);
                }
            }
            playButtonParticleSprite.Update();
            playButtonParticleSprite.Draw();
        }

        /// <summary>
        /// Plays the reel stop sound after the base handling. Any reel landing ends anticipation,
        /// not only the reel being anticipated.
        /// </summary>
        public override void HandleReelLandedEvent(int reel, int row)
        {
            base.HandleReelLandedEvent(reel, row);

            pSample_ReelStop.Play();

            if (bDoingAnticipation)
            {
                bDoingAnticipation = false;
            }
        }

        public override void DoPaylinePayouts()
        {
            int pli, pi;

            PhantomArrayList<int> symbolIndexes = new PhantomArrayList<int>();

            for (pli = 0; pli < m_iPaylinesBetCount; pli++)
            {
                // The list is reused for each line, so it is cleared before the new line's symbols
                // are added.
                symbolIndexes.Clear();

                int wrappedIdx;
                if (pli < 20)
                {
                    wrappedIdx = 0;
                }
                else if (pli < 40)
                {
                    wrappedIdx = 1;
                }
                else if (pli < 60)
                {
                    wrappedIdx = 2;
                }
                else if (pli < 80)
                {
                    wrappedIdx = 3;
                }
                else if (pli < 100)
                {
                    wrappedIdx = 4;
                }
                else
                {
                    wrappedIdx = 0;
                }

                for (pi = 0; pi < m_iNumberOfReels; pi++)
                {
                    symbolIndexes.Add(GetSymbolImageIndex(((wrappedIdx + pi) % 5), SlotUtilityFunctions.GetPaylineShape(pli, m_eSlotType).GetRowForReel(pi)));
                }

                // The symbols arrive in line order rather than reel order, so matching runs along
                // the wrapped line.
                SetPaylinePayout(symbolIndexes, pli);
            }
        }

        public override string GetFreeSpinsPaidText(long credits)
        {
            return "Free Spins Pay " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
        }

        public override string GetBonusPaidText(long credits)
        {
            return "Bonus Pays " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
        }

        /// <summary>
        /// The line number is printed as passed, followed by the formatted credits.
        /// </summary>
        public override string GetLinePayText(int paylineIndex, long creditsWon)
        {
            return "Line " + paylineIndex + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
        }

        public override void DoPlayRepeatBet()
        {
            // Repeat and max bet set the repeat/max state to 2, and the single-step bet changes
            // below set it to 1.
            base.DoPlayRepeatBet();
            m_iMaxRepeatPlayState = 2;
        }
        public override void DoMaxBet()
        {
            base.DoMaxBet();
            m_iMaxRepeatPlayState = 2;
        }
        public override void DoBetOneCredit()
        {
            base.DoBetOneCredit();
            m_iMaxRepeatPlayState = 1;
        }

        /// <summary>
        /// Cycles the line count through 20, 40, 60, 80 and 100, and any step past 100 wraps back
        /// to 20. The game is forced into betting, symbols go idle, and the solid overlays turn on.
        /// </summary>
        public override void DoBetOnePayline()
        {
            if (m_eGameState != GameStates.PLACING_BETS)
            {
                m_eGameState = GameStates.PLACING_BETS;
            }

            m_iPaylinesBetCount += 20;
            if (m_iPaylinesBetCount > m_iNumberOfPaylines)
            {
                m_iPaylinesBetCount = 20;
            }
            m_bIncreasedPaylineBetCount = true;
            m_bShowingSolidPaylines = true;
            SetAllSymbolsState(SymbolStates.IDLE);
            m_iMaxRepeatPlayState = 1;

            // The line bet sound index is count / 4 − 1, so 20 gives 4, 40 gives 9 and 100 gives
            // 24.
            m_pLineBetSound = lineSamples[m_iPaylinesBetCount / 4 - 1];
            m_pLineBetSound.Play();
        }
        public override void DoBetOneLessCredit()
        {
            base.DoBetOneLessCredit();
            m_iMaxRepeatPlayState = 1;
        }
        /// <summary>
        /// Cycles down by 20, and 20 − 20 = 0 wraps to 100. It uses the same sound index rule as
        /// DoBetOnePayline.
        /// </summary>
        public override void DoBetOneLessPayline()
        {
            if (m_eGameState != GameStates.PLACING_BETS)
            {
                m_eGameState = GameStates.PLACING_BETS;
            }

            m_iPaylinesBetCount -= 20;
            if (m_iPaylinesBetCount < 1)
            {
                m_iPaylinesBetCount = 100;
            }
            m_bIncreasedPaylineBetCount = true;
            m_bShowingSolidPaylines = true;
            SetAllSymbolsState(SymbolStates.IDLE);
            m_iMaxRepeatPlayState = 1;

            m_pLineBetSound = lineSamples[m_iPaylinesBetCount / 4 - 1];
            m_pLineBetSound.Play();
        }

        /// <summary>
        /// Steps back one chart and wraps from chart 0 to the last chart.
        /// </summary>
        public override void DoShowPreviousPaychart()
        {
            if (--m_iCurrentPaychartIndex < 0)
            {
                m_iCurrentPaychartIndex = m_iNumberOfPaycharts - 1;
            }
            m_pMenuPreviousButtonSound.Play();
        }

        /// <summary>
        /// The first call opens the paycharts at chart 0 and broadcasts that. Later calls step
        /// forward and wrap from the last chart to 0.
        /// </summary>
        public override void DoShowNextPaychart()
        {
            if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
            {
                SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
                m_eRenderState = RenderStates.SHOWING_PAYCHARTS;
                m_iCurrentPaychartIndex = 0;
                m_pMenuButtonSound.Play();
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
        /// Broadcasts the close, returns to the reel view and resets the chart index, so the next
        /// opening starts at chart 0.
        /// </summary>
        public override void DoClosePaycharts()
        {
            SlotEventDispatcher.Broadcast(new SlotEventClosePaycharts());
            m_eRenderState = RenderStates.SHOWING_REELS;
            m_iCurrentPaychartIndex = 0;
            m_pMenuExitButtonSound.Play();
        }

        /// <summary>
        /// Resets the symbol offset and saves the special data before the vetoable cash-out event,
        /// so the save happens whatever listeners decide.
        /// </summary>
        public override void DoCashOut()
        {
            SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0.0f, 0.0f));
            SlotEventDispatcher.Broadcast(new SlotEventSaveSpecialData(GetSpecialData()));
            SlotEventDispatcher.VetoableBroadcast(new SlotEventCashOut(m_iCredits, (int)(m_eCurrentDenomination), bDreamWorld, true));
        }

        /// <summary>
        /// Clears the win display and the solid paylines first, then does the same save and
        /// cash-out as DoCashOut, with the last flag false.
        /// </summary>
        public override void DoCashOutForDenomChange()
        {
            ClearWinningLines();
            SetAllSymbolsState(SymbolStates.IDLE);
            m_iWinAmount = 0;
            m_bShowingSolidPaylines = false;
            SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0.0f, 0.0f));
            SlotEventDispatcher.Broadcast(new SlotEventSaveSpecialData(GetSpecialData()));
            SlotEventDispatcher.VetoableBroadcast(new SlotEventCashOut(m_iCredits, (int)(m_eCurrentDenomination), bDreamWorld, false));
            // Credits are zeroed after the event, so a denomination change cash-out reports the
            // held credits.
            m_iCredits = 0;
        }

        /// <summary>
        /// Skips the rest of the countup and stops the winning sounds and the counter loop. Any
        /// pending amount goes to the free-spin total during free spins, or to credits otherwise,
        /// and is added to m_iWinAmount in both cases. With nothing pending it goes straight to
        /// CheckPayoutStatus.
        /// </summary>
        public override void AwardRemainingCredits()
        {
            bDoingBangup = false;

            m_pSampleWinningSymbol.Stop();
            m_pSampleWinningWild.Stop();
            StopCreditCounterLoop();
            // The free-spin music resumes now instead of waiting for the fade-in timer, which is
            // disarmed.
            if (m_bDoingFreeSpins)
            {
                m_bShouldDoFreeSpinMusicFadeIn = false;
                ContinueFreeSpinMusic();
            }

            if (m_i64CreditsToPayout > 0)
            {
                if (m_bDoingFreeSpins)
                {
                    m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
                    m_bShownAllWinningPaylines = true;
                }
                else
                {
                    m_iCredits += m_i64CreditsToPayout;
                }
                m_iWinAmount += m_i64CreditsToPayout;

                m_i64CreditsToPayout = 0;
                m_bShownAllWinningPaylines = true;
            }
            else
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Scores the spin and then picks how the win is shown: a big win, a five-of-a-kind
        /// animation, or a plain countup. With insta-spins it always goes straight to the countup.
        /// </summary>
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
        {
            m_bPaidOutThisSpin = true;
            m_bDoingSkillStop = false;
            // When the config flag is on, the tracked bet-per-line value is compared with the live
            // one and the result is recorded in analytics for this spin.
            if (SlotGame.CONFIG_AntiCheatEnabled)
            {
                valueTracker.DoComparisonOnValue(betPerLineTrackerHandle, m_iBetPerLine);
                slotAnalytics.RecordIsSpinClean(betPerLineTrackerHandle.GetIsSecure());
            }

            if (bDoPaylinePayouts)
            {
                DoPaylinePayouts();
            }
            if (bDoScatterPayouts)
            {
                SetScatterPayout();
            }

            if (!bInstaSpinsEnabled)
            {
                bool bShowedFiveOfAKind = false;

                // A big win needs more than 25 times the total line bet. At 5 per line on 100
                // lines, that means a win above 12,500.
                if (GetTotalWinAmount() > 25 * m_iBetPerLine * m_iPaylinesBetCount)
                {
                    bShowingBigWin = true;
                    bigWinSound.Play();
                    bigWinTimer = PhantomUtil.PhantomGetTimeMS();
                    bigWinSoundDone = false;
                    pCoinSpray.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                }
                else
                {
                    // Only when there is no big win, the first normal line with five matched
                    // symbols lets NeedToShowFiveOfAKind decide whether to show the animation.
                    for (int i = 0; i < currentWinningLines.Size(); i++)
                    {
                        if (currentWinningLines[i].winningLineType == WinningLineTypes.NORMAL_PAYLINE && currentWinningLines[i].winningSymbolCount == 5)
                        {
                            bShowedFiveOfAKind = NeedToShowFiveOfAKind();
                            break;
                        }
                    }
                }
                if (!bShowedFiveOfAKind)
                {
                    StartCountup();
                }
                else
                {
                    // The animation starts and the state switches. PostFiveOfAKind then does the
                    // countup bookkeeping once the animation finishes.
                    StartFiveOfAKindAnim();
                    m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
                    m_iCurrentWinningLineIndex = 0;
                    m_bShownAllWinningPaylines = false;
                    m_bChangedPaylines = true;
                    m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                    paylineRenderer.SetLastPaylineChangedTime();
                    SetAllWinningSymbolsToAnimate();
                    RestartSymbolAnimations();
                    PlayWinningSymbolSound();
                }
                if (GetTotalWinAmount() > 0 || currentWinningLines.Size() > 0)
                {
                    m_iCurrentWinningLineIndex = 0;
                    SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
                }
            }
            else
            {
                StartCountup();
            }
        }

        /// <summary>
        /// Books the win as pending, handles win or loss and stats, then enters the payout display
        /// or goes back to betting.
        /// </summary>
        public override void StartCountup()
        {
            // During free spins with a winning line, the music is lowered for the bangup and the
            // flag is set so that UpdateFreeSpinsPayingOutState can bring it back.
            if (m_bDoingFreeSpins && currentWinningLines.Size() > 0 && m_pSampleFreeSpinMusic != null)
            {
                m_pSampleFreeSpinMusic.SetFade(250, 100, GetFreeSpinMusicVolumeDuringBangup());
                bDoingBangup = true;
            }
            SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(), GetTotalBetAmount(), (int)(m_eCurrentDenomination), bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));

            float totalWin = GetTotalWinAmount();
            m_i64CreditsToPayout += (long)totalWin;

            if (GetTotalWinAmount() > 0)
            {
                HandleWinningSpin();
            }
            else if (GetTotalWinAmount() == 0)
            {
                HandleLosingSpin();
            }

            if (!m_bDoingFreeSpins)
            {
                UpdateSessionStats(PaidForSpin());
            }

            // Enters SHOWING_PAYOUTS if anything is pending or any winning line exists, even a
            // line worth 0 credits.
            if (m_i64CreditsToPayout > 0 || currentWinningLines.Size() > 0)
            {
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                m_iCurrentWinningLineIndex = 0;
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
                m_bShownAllWinningPaylines = false;
                m_bChangedPaylines = true;
                m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                paylineRenderer.SetLastPaylineChangedTime();
                SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
                SetAllWinningSymbolsToAnimate();
                RestartSymbolAnimations();
                PlayWinningSymbolSound();
                if (m_i64CreditsToPayout > 0)
                {
                    PlayPayingOutSound();
                    // During a big win the payout music starts silent, and RenderGameOverlay fades
                    // it in after 7000 ms.
                    if (bShowingBigWin)
                    {
                        payoutMusic.SetVolume(0);
                    }
                }
            }
            else
            {
                // With nothing to show, free spins still pass through SHOWING_PAYOUTS, so
                // UpdateFreeSpinsPayingOutState calls CheckPayoutStatus after its 2000 ms pause.
                // The base game goes straight back to betting.
                if (m_bDoingFreeSpins)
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
            }

            // Marks the start of the payout state. The free-spin 2000 ms wait and the
            // end-of-free-spins delay count from this timer.
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }

        public override void StartFiveOfAKindAnim()
        {
            if (fiveOfAKindSprite != null)
            {
                fiveOfAKindSprite.SetVisible(true);
                // Queues the tile animation and the sound at the same moment.
                // UpdateFiveOfAKindState waits for both to finish.
                fiveOfAKindSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 14, 16);
                fiveOfAKindSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), fiveOfAKindSample, false);
            }
        }

        /// <summary>
        /// Stops the animation early and goes straight to PostFiveOfAKind, so the payout still
        /// happens.
        /// </summary>
        public override void StopFiveOfAKindAnim()
        {
            if (fiveOfAKindSprite != null)
            {
                fiveOfAKindSprite.ClearActionsQueue();
                fiveOfAKindSprite.SetVisible(false);
            }
            PostFiveOfAKind();
        }

        public override void PreSpinCleanUp()
        {
            base.PreSpinCleanUp();
            // A new spin clears skill stop and the big-win display.
            m_bDoingSkillStop = false;
            bShowingBigWin = false;
        }

        /// <summary>
        /// Only REEL_STOP has a sample here, and every other sound type returns null.
        /// </summary>
        public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
        {
            base.GetSlotSoundFilename(eSoundType);
            switch (eSoundType)
            {
                case SoundTypes.INTRO: return null;
                case SoundTypes.LEVER_PULL: return null;
                case SoundTypes.REEL_STOP: return pSample_ReelStop;
                case SoundTypes.SMALL_JACKPOT: return null;
                case SoundTypes.LARGE_JACKPOT: return null;
                default: return null;
            }
        }

        public override PhantomSample GetStoryboardMusicFilename()
        {
            // Integer Random.Range leaves out its upper bound, so 0 to 8 covers all nine tracks.
            return pSample_SpinMusic[Random.Range(0, 9)];
        }

        /// <summary>
        /// Outside free spins, stops the current storyboard track and fades in a randomly chosen
        /// one. During free spins it does nothing.
        /// </summary>
        public override void StartStoryboardMusic(float fFadeInTime = 250)
        {
            if (!m_bDoingFreeSpins)
            {
                m_pSampleStoryBoardMusic.Stop();
                m_pSampleStoryBoardMusic = pSample_SpinMusic[Random.Range(0, 9)];
                m_pSampleStoryBoardMusic.SetFadeIn(fFadeInTime, 100, 2);
            }
        }

        /// <summary>
        /// Normally spins the reel to a random stop for its computed duration. With insta-spins it
        /// jumps straight to a random stop.
        /// </summary>
        public override void SetReelToSpin(int iReel)
        {
            if (!bInstaSpinsEnabled)
            {
                slotReels[iReel].SpinReel(PhantomUtil.PhantomGetTimeMS(), GetNorvaTixDuration(iReel), Random.Range(0, slotReels[iReel].GetNumberOfStops()), NorvaTixDirections.FORWARDS);
            }
            else
            {
                slotReels[iReel].SetReelPosition(Random.Range(0, slotReels[iReel].GetNumberOfStops()));
            }
        }

        /// <summary>
        /// Base duration: 60% of spins get 125, 30% get 125 to 200 (the upper bound is left out, so
        /// 201 allows 200), and 10% get 200. A reel slowdown adds 1500, reel 0 adds 1000, and
        /// anticipation adds 1500. For example, reel 0 at 125 with a slowdown gives 2625.
        /// </summary>
        public override float GetNorvaTixDuration(int reel)
        {
            float norvaTixDuration = 0;

            int randomPercent = Random.Range(0, 100);
            if (randomPercent < 60)
            {
                norvaTixDuration = 125;
            }
            else if (randomPercent < 90)
            {
                norvaTixDuration = Random.Range(125, 201);
            }
            else
            {
                norvaTixDuration = 200;
            }

            if (slotReels[reel].bDoingReelSlowDown)
            {
                norvaTixDuration += 1500;
            }

            if (reel == 0)
            {
                norvaTixDuration += 1000;
            }

            // During a skill stop the duration is 0, whatever was added above.
            if (m_bDoingSkillStop)
            {
                return 0;
            }
            if (bDoingAnticipation)
            {
                norvaTixDuration += 1500;
            }

            return norvaTixDuration;
        }

        public override void SetAllReelsToSpin()
        {
            // The spin counts as free when free spins are active or when it was not paid for.
            SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxBet(), (m_bDoingFreeSpins || !PaidForSpin()), GetTotalFeatureBet(), m_iLinesPerBet));
            StartStoryboardMusic();
            // Insta-spins move each unlocked reel straight to a stop. A landed event with row 0 is
            // raised for every reel, locked or not.
            if (bInstaSpinsEnabled)
            {
                for (int i = 0; i < m_iNumberOfReels; i++)
                {
                    if (!IsReelLocked(i)) slotReels[i].SetReelPosition(Random.Range(0, slotReels[i].iMaxReelStop));
                    HandleReelLandedEvent(i, 0);
                }
            }
            else
            {
                // Reel i starts 150 ms × i after now, so reel 4 starts 600 ms after reel 0. Locked
                // reels are not spun.
                int whichStop = 0;
                for (int i = 0; i < m_iNumberOfReels; i++)
                {
                    // A stop is drawn for every reel, even a locked reel or a cheat spin that
                    // ignores it.
                    whichStop = Random.Range(0, slotReels[i].GetNumberOfStops());
                    if (!IsReelLocked(i))
                    {
                        if (bShouldNextSpinBeCheat)
                        {
                            // A cheat spin lands each reel on the preset stop from iCheatSymbols.
                            slotReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + (150.0f * i), GetNorvaTixDuration(i), iCheatSymbols[i], NorvaTixDirections.FORWARDS);
                        }
                        else
                        {
                            slotReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + (150.0f * i), GetNorvaTixDuration(i), whichStop, NorvaTixDirections.FORWARDS);
                        }
                    }
                }
            }
            // The cheat flag lasts for one spin only.
            bShouldNextSpinBeCheat = false;
            PlaySlotSoundEffect(SoundTypes.LEVER_PULL);

            for (int reel = 0; reel < 5; reel++)
            {
                slotReels[reel].bAlwaysAdjustWhenStopping = true;
            }

        }

        /// <summary>
        /// With insta-spins nothing animates. Otherwise all symbols go idle, then only the symbols
        /// of the current winning line animate.
        /// </summary>
        public override void SetAllWinningSymbolsToAnimate()
        {
            if (bInstaSpinsEnabled) return;

            SetAllSymbolsState(SymbolStates.IDLE);
            if (m_iCurrentWinningLineIndex >= 0 && m_iCurrentWinningLineIndex < currentWinningLines.Size())
            {
                WinningLineInfo wli = currentWinningLines[m_iCurrentWinningLineIndex];

                if (wli.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                {
                    int row;
                    int index = wli.paylineIndex;

                    int wrappedIdx;
                    if (index < 20)
                    {
                        wrappedIdx = 0;
                    }
                    else if (index < 40)
                    {
                        wrappedIdx = 1;
                    }
                    else if (index < 60)
                    {
                        wrappedIdx = 2;
                    }
                    else if (index < 80)
                    {
                        wrappedIdx = 3;
                    }
                    else if (index < 100)
                    {
                        wrappedIdx = 4;
                    }
                    else
                    {
                        wrappedIdx = 0;
                    }

                    for (int reel = 0; reel < wli.winningSymbolCount; reel++)
                    {
                        row = SlotUtilityFunctions.GetPaylineShape(wli.paylineIndex, m_eSlotType).paylineIndexes[reel];
                        if (wli.IsWinningSymbolType(slotReels[((wrappedIdx + reel) % 5)].GetReelSymbol(row)) || (slotReels[((wrappedIdx + reel) % 5)].GetReelSymbol(row) == GetWildSymbol()))
                            slotReels[((wrappedIdx + reel) % 5)].SetSymbolToAnimate(row);
                    }
                }
                else if (wli.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    // Symbol-group wins animate each listed position as given, with no wrapping.
                    for (int i = 0; i < wli.symbolsOfInterest.Size(); i++)
                    {
                        SlotSymbolPosition ssp = wli.symbolsOfInterest[i];
                        slotReels[ssp.reel].SetSymbolToAnimate(ssp.row);
                    }
                }
            }
        }

        public override void DoShowInsertMoney()
        {
            base.DoShowInsertMoney();
            // Showing the insert-money screen also ends the big-win display.
            bShowingBigWin = false;
        }

        public override void HandleChangeDenomButtonState(SlotEvent e)
        {

        }

        public override void InitAnimatingTileMapsOnFocus()
        {

        }

        public override void InitPhantomTextsOnFocus()
        {

        }

        public override void InitPhantomSpritesOnFocus()
        {

        }

        /// <summary>
        /// Maps a screen rect into reel-plate space and squeezes it to 0.75 width around the
        /// plate's centre. A rect at the plate's left edge gets x (0 − 0.5) × 0.75 + 0.5 = 0.125,
        /// and a width of half the plate becomes 0.375.
        /// </summary>
        public PhantomRect ScaleHelpRect(PhantomRect rect)
        {
            PhantomRect reelPlateRect = PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x,
                SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y,
                SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType),
                SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));

            float helpHorzScale = 0.75f;

            return new PhantomRect(((rect.x - reelPlateRect.x) / reelPlateRect.w - 0.5f) * helpHorzScale + 0.5f, (rect.y - reelPlateRect.y) / reelPlateRect.h, rect.w / reelPlateRect.w * helpHorzScale, rect.h / reelPlateRect.h);
        }

        /// <summary>
        /// Switches the credits, bet, win, message and status bar between the base-game layout and
        /// the free-spin layout. The same flag decides whether the free spins left count is drawn.
        /// </summary>
        public void SetDashboardTextAnchorPositions(bool bDoingFreeSpins)
        {
            if (!bDoingFreeSpins)
            {
                creditsText.SetAnchorPosition(new PhantomPoint(0.495f, 0.785f));
                betText.SetAnchorPosition(new PhantomPoint(0.3970f, 0.785f));

                winText.SetAnchorPosition(new PhantomPoint(0.6622f, 0.8000f));
                SetMessagePosition(0.5f, 0.715f);

                pSprStatusBarOverlays.SetMidPosition(0.50341797f, 0.70963544f);
            }
            else
            {
                creditsText.SetAnchorPosition(new PhantomPoint(0.3020f, 0.775f));
                betText.SetAnchorPosition(new PhantomPoint(0.43f, 0.775f));

                winText.SetAnchorPosition(new PhantomPoint(0.659f, 0.773f));
                SetMessagePosition(0.5f, 0.706f);

                pSprStatusBarOverlays.SetMidPosition(0.5f, 0.70182294f);
            }
            bRenderFreeSpinText = bDoingFreeSpins;
        }

        /// <summary>
        /// The case buttons are drawn and updated only in the base game with the reels on screen.
        /// </summary>
        public override void RenderReelPlateButtons()
        {
            if (!m_bDoingFreeSpins && m_eRenderState == RenderStates.SHOWING_REELS)
            {
                payTablesButton.Draw();
                changeDenomButton.Draw();
            }
        }

        public override void UpdateReelPlateButtons()
        {
            if (!m_bDoingFreeSpins && m_eRenderState == RenderStates.SHOWING_REELS)
            {
                payTablesButton.Update();
                // The denomination button is enabled only when input is on and cash-out is
                // allowed.
                changeDenomButton.SetEnabled(!(bInputDisabled) && (OkToFireCashOut()));
                changeDenomButton.Update();
            }
        }

        public void SetStatusBarOverlayColor()
        {
            if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1 && currentWinningLines[m_iCurrentWinningLineIndex].winningLineType == WinningLineTypes.NORMAL_PAYLINE)
            {
                if (currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex < 20)
                {
                    pSprStatusBarOverlays.SetCurrentTile(0);
                }
                else if (currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex < 40)
                {
                    pSprStatusBarOverlays.SetCurrentTile(1);
                }
                else if (currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex < 60)
                {
                    pSprStatusBarOverlays.SetCurrentTile(2);
                }
                else if (currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex < 80)
                {
                    pSprStatusBarOverlays.SetCurrentTile(3);
                }
                else if (currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex < 100)
                {
                    pSprStatusBarOverlays.SetCurrentTile(4);
                }
            }
            else
            {
                pSprStatusBarOverlays.SetCurrentTile(5);
            }
        }

        /// <summary>
        /// Draws the overlay for each block with any lines bet: 45 lines draws blocks 0, 1 and 2,
        /// since 0, 20 and 40 are all below 45.
        /// </summary>
        public void RenderPaylineOverlays()
        {
            for (int i = 0; i < 5; i++)
            {
                if (i * 20 < m_iPaylinesBetCount)
                {
                    pSprPaylineOverlay[i].Update();
                    pSprPaylineOverlay[i].Draw();
                }
            }
            // Searches down from the top block and moves the underlays to the highest block that
            // has bets, so 45 lines puts tile 2 at reel 2. They are only positioned here and are
            // drawn by RenderReelPlateLayer.
            for (int i = 4; i >= 0; i--)
            {
                if (i * 20 < m_iPaylinesBetCount)
                {
                    pSprReelColorUnderlays.SetCurrentTile(i);
                    pSprReelColorUnderlays.SetMidPosition(ppReelMidPositions[i]);
                    pSprReelGoldFrameUnderlays.SetMidPosition(ppReelMidPositions[i]);
                    break;
                }
            }
        }

        /// <summary>
        /// Steps the total bet up through fixed tiers, always at 5 per line: below 5 → 1 line,
        /// below 25 → 5, below 100 → 20, below 125 → 25, below 150 → 30, below 200 → 40. For
        /// example, 5 × 20 = 100 becomes 5 × 25 = 125. Bets of 200 or more are left unchanged.
        /// </summary>
        public override void HandleIncreaseBetButton(ButtonEvent e)
        {
            long currentBet = m_iBetPerLine * (long)m_iPaylinesBetCount;
            if (currentBet < 5)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 1;
            }
            else if (currentBet < 25)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 5;
            }
            else if (currentBet < 100)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 20;
            }
            else if (currentBet < 125)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 25;
            }
            else if (currentBet < 150)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 30;
            }
            else if (currentBet < 200)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 40;
            }

            // The line count is capped at the game's 100 lines.
            if (m_iPaylinesBetCount > m_iNumberOfPaylines)
            {
                m_iPaylinesBetCount = m_iNumberOfPaylines;
            }
            m_iMaxRepeatPlayState = 1;
        }
        /// <summary>
        /// The mirror of the increase tiers: above 150 → 30 lines, above 125 → 25, above 100 → 20,
        /// above 25 → 5, above 5 → 1, all at 5 per line. So 125 steps down to 100. Bets of 5 or
        /// less are left unchanged.
        /// </summary>
        public override void HandleDecreaseBetButton(ButtonEvent e)
        {
            long currentBet = m_iBetPerLine * (long)m_iPaylinesBetCount;
            if (currentBet > 150)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 30;
            }
            else if (currentBet > 125)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 25;
            }
            else if (currentBet > 100)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 20;
            }
            else if (currentBet > 25)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 5;
            }
            else if (currentBet > 5)
            {
                m_iBetPerLine = 5;
                m_iPaylinesBetCount = 1;
            }
            m_iMaxRepeatPlayState = 1;
        }
        /// <summary>
        /// Fades the free-spin music out only when it exists and is playing.
        /// </summary>
        public override void StopFreeSpinMusic()
        {
            if (m_pSampleFreeSpinMusic != null && m_pSampleFreeSpinMusic.IsPlaying(0))
            {
                m_pSampleFreeSpinMusic.SetFadeOut(20.0f, 100, 2);
            }
        }

        /// <summary>
        /// Fades the free-spin music from its current unscaled volume up to 100 over 1000, or
        /// starts it if there is none.
        /// </summary>
        public override void ContinueFreeSpinMusic()
        {
            if (m_pSampleFreeSpinMusic != null)
            {
                m_pSampleFreeSpinMusic.SetFade(1000.0f, m_pSampleFreeSpinMusic.GetUnscaledVolume(), 100);
            }
            else
            {
                StartFreeSpinMusic();
            }
        }

        /// <summary>
        /// Picks a bangup level from the win measured in line bets. It sets how long the countup
        /// runs and the free-spin music volume during it, starts the payout music, and records the
        /// start values that the paying-out states count from.
        /// </summary>
        public override void PlayPayingOutSound()
        {
            // For example, a win of 500 at 5 per line gives 100, which is above 97, so selection
            // 8.
            float payingOutRatio = GetTotalWinAmount() / m_iBetPerLine;
            int selection = 0;
            if (payingOutRatio > 10000000)
            {
                selection = 19;
            }
            else if (payingOutRatio > 1500)
            {
                selection = 18;
            }
            else if (payingOutRatio > 1250)
            {
                selection = 17;
            }
            else if (payingOutRatio > 1000)
            {
                selection = 16;
            }
            else if (payingOutRatio > 800)
            {
                selection = 15;
            }
            else if (payingOutRatio > 520)
            {
                selection = 14;
            }
            else if (payingOutRatio > 281)
            {
                selection = 13;
            }
            else if (payingOutRatio > 241)
            {
                selection = 12;
            }
            else if (payingOutRatio > 201)
            {
                selection = 11;
            }
            else if (payingOutRatio > 161)
            {
                selection = 10;
            }
            else if (payingOutRatio > 129)
            {
                selection = 9;
            }
            else if (payingOutRatio > 97)
            {
                selection = 8;
            }
            else if (payingOutRatio > 65)
            {
                selection = 7;
            }
            else if (payingOutRatio > 41)
            {
                selection = 6;
            }
            else if (payingOutRatio > 33)
            {
                selection = 5;
            }
            else if (payingOutRatio > 25)
            {
                selection = 4;
            }
            else if (payingOutRatio > 17)
            {
                selection = 3;
            }
            else if (payingOutRatio > 9)
            {
                selection = 2;
            }
            else
            {
                selection = 1;
            }
            // The level goes up one when the total bet is above two thirds of the maximum bet (100
            // lines × max per line), and down one when it is below one third. At a max of 5 per
            // line those limits are about 333 and 167.
            if (GetTotalBetAmount() > m_iNumberOfPaylines * GetMaxBetPerLine() * (2.0 / 3.0))
            {
                selection++;
            }
            else if (GetTotalBetAmount() < m_iNumberOfPaylines * GetMaxBetPerLine() * (1.0 / 3.0))
            {
                selection--;
            }
            // Clamped to 1 to 19, so the array index selection − 1 stays within the 19 bang
            // samples.
            if (selection <= 0)
            {
                selection = 1;
            }
            else if (selection > 19)
            {
                selection = 19;
            }
            float freeSpinsMusicVolume = 0;
            // Sets the bangup span. It is the delay before the free-spin music comes back, and
            // also the time the paying-out states take to count the win up. Selections 1 and 2
            // give 0, so the win is paid in one step.
            switch (selection)
            {
                case 1:
                default:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 0;
                    }
                    break;
                case 2:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 0;
                    }
                    break;
                case 3:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 450.0f;
                    }
                    break;
                case 4:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 900.0f;
                    }
                    break;
                case 5:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 1200.0f;
                    }
                    break;
                case 6:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 1500.0f;
                    }
                    break;
                case 7:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 2400.0f;
                    }
                    break;
                case 8:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 2800.0f;
                    }
                    break;
                case 9:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 3500.0f;
                    }
                    break;
                case 10:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 3700.0f;
                    }
                    break;
                case 11:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 5400.0f;
                    }
                    break;
                case 12:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 6800.0f;
                    }
                    break;
                case 13:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 9800.0f;
                    }
                    break;
                case 14:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 15500.0f;
                    }
                    break;
                case 15:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 22250.0f;
                    }
                    break;
                case 16:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 28000.0f;
                    }
                    break;
                case 17:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 34000.0f;
                    }
                    break;
                case 18:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 39500.0f;
                    }
                    break;
                case 19:
                    {
                        m_fFreeSpinsMusicFadeInDelay = 48000.0f;
                    }
                    break;
            }

            // The music volume passed to the payout music for each level. Levels 1 to 3 pass 0.
            switch (selection)
            {
                case 1:
                default:
                    {
                        freeSpinsMusicVolume = 0;
                    }
                    break;
                case 2:
                    {
                        freeSpinsMusicVolume = 0;
                    }
                    break;
                case 3:
                    {
                        freeSpinsMusicVolume = 0;
                    }
                    break;
                case 4:
                    {
                        freeSpinsMusicVolume = 300.0f;
                    }
                    break;
                case 5:
                    {
                        freeSpinsMusicVolume = 435.0f;
                    }
                    break;
                case 6:
                    {
                        freeSpinsMusicVolume = 735.0f;
                    }
                    break;
                case 7:
                    {
                        freeSpinsMusicVolume = 800.0f;
                    }
                    break;
                case 8:
                    {
                        freeSpinsMusicVolume = 400.0f;
                    }
                    break;
                case 9:
                    {
                        freeSpinsMusicVolume = 883.0f;
                    }
                    break;
                case 10:
                    {
                        freeSpinsMusicVolume = 932.0f;
                    }
                    break;
                case 11:
                    {
                        freeSpinsMusicVolume = 900.0f;
                    }
                    break;
                case 12:
                    {
                        freeSpinsMusicVolume = 850.0f;
                    }
                    break;
                case 13:
                    {
                        freeSpinsMusicVolume = 540.0f;
                    }
                    break;
                case 14:
                    {
                        freeSpinsMusicVolume = 780.0f;
                    }
                    break;
                case 15:
                    {
                        freeSpinsMusicVolume = 725.0f;
                    }
                    break;
                case 16:
                    {
                        freeSpinsMusicVolume = 535.0f;
                    }
                    break;
                case 17:
                    {
                        freeSpinsMusicVolume = 520.0f;
                    }
                    break;
                case 18:
                    {
                        freeSpinsMusicVolume = 500.0f;
                    }
                    break;
                case 19:
                    {
                        freeSpinsMusicVolume = 668.0f;
                    }
                    break;
            }


            // Levels 1 to 3 play a bang sound alone, and levels 4 and up add the stinger in the
            // same slot. Level 8 plays bang8 with stinger8.
            if (selection < 4)
            {
                payoutMusic.Start(pSample_BangUp[selection - 1], (PhantomSample)null, freeSpinsMusicVolume);
            }
            else
            {
                payoutMusic.Start(pSample_BangUp[selection - 1], pSample_BangUpStinger[selection - 1], freeSpinsMusicVolume);
            }
            

            // The start time, start value and win value set here are what both paying-out states
            // use to place the counter on its straight line.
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

        public override void StopCreditCounterLoop()
        {
            // Stops the payout music unless the game is in free spins, showing payouts, with
            // nothing left to pay. In that case the music keeps playing.
            if (!(m_bDoingFreeSpins) || m_eGameState != GameStates.SHOWING_PAYOUTS || m_i64CreditsToPayout != 0)
            {
                if (payoutMusic != null) payoutMusic.Stop();
            }
        }

        /// <summary>
        /// The bonus view draws only the bonus round. Otherwise the reel layers are drawn back to
        /// front, and the paycharts, if open, are drawn on top.
        /// </summary>
        public override void Draw()
        {
            if (m_eRenderState == RenderStates.SHOWING_BONUS)
            {
                RenderBonusRound();
            }
            else
            {
                // When the slot is not drawn behind the paycharts, only the skittles and the game
                // overlay are drawn under them.
                if (TORVOVANFiveReelSlotGame.drawSlotInPaycharts || m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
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
                    RenderGameOverlay();
                }
                else
                {
                    RenderSkittles();
                    RenderGameOverlay();
                }

                // The paycharts can be confined to a sub-region, and the previous draw region is
                // put back afterwards so later drawing is not clipped.
                if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
                {
                    PhantomRect oldDrawRect = DrawUtils.GetDrawRegionRect();

                    if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
                    {
                        DrawUtils.SetDrawRegion(TORVOVANFiveReelSlotGame.helpScreenSubRegion);
                    }
                    RenderPaycharts();
                    if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
                    {
                        DrawUtils.SetDrawRegion(oldDrawRect);
                    }
                }
            }
        }

        /// <summary>
        /// Ignored during a skill stop. Otherwise it starts the effect on the given reel, and
        /// outside free spins it also plays the anticipation sound and stops the storyboard music
        /// at once.
        /// </summary>
        public override void DoReelAnticipation(int reel)
        {
            if (!m_bDoingSkillStop)
            {
                bDoingAnticipation = true;
                anticipationReel = reel;
                pAnimAnticipationEffect.StartAnimating();
                if (!m_bDoingFreeSpins)
                {
                    anticipationSound.Play();
                    StopStoryboardMusic(0f);
                }
            }
        }

        /// <summary>
        /// Chart index 0 to 10 draws payglass1 to payglass11 over the reel plate rect. Any other
        /// index draws nothing.
        /// </summary>
        public override void RenderPaycharts()
        {
            PhantomRect payglassDrawRect = SlotUtilityFunctions.GetReelPlateDrawRect(m_eSlotType);
            if (m_iCurrentPaychartIndex == 0)
            {
                payglass1Drawable.Draw(payglassDrawRect, (RenderTransform)null);
            }
            else if (m_iCurrentPaychartIndex == 1)
            {
                payglass2Drawable.Draw(payglassDrawRect, (RenderTransform)null);
            }
            else if (m_iCurrentPaychartIndex == 2)
            {
                payglass3Drawable.Draw(payglassDrawRect, (RenderTransform)null);
            }
            else if (m_iCurrentPaychartIndex == 3)
            {
                payglass4Drawable.Draw(payglassDrawRect, (RenderTransform)null);
            }
            else if (m_iCurrentPaychartIndex == 4)
            {
                payglass5Drawable.Draw(payglassDrawRect, (RenderTransform)null);
            }
            else if (m_iCurrentPaychartIndex == 5)
            {
                payglass6Drawable.Draw(payglassDrawRect, (RenderTransform)null);
            }
            else if (m_iCurrentPaychartIndex == 6)
            {
                payglass7Drawable.Draw(payglassDrawRect, (RenderTransform)null);
            }
            else if (m_iCurrentPaychartIndex == 7)
            {
                payglass8Drawable.Draw(payglassDrawRect, (RenderTransform)null);
            }
            else if (m_iCurrentPaychartIndex == 8)
            {
                payglass9Drawable.Draw(payglassDrawRect, (RenderTransform)null);
            }
            else if (m_iCurrentPaychartIndex == 9)
            {
                payglass10Drawable.Draw(payglassDrawRect, (RenderTransform)null);
            }
            else if (m_iCurrentPaychartIndex == 10)
            {
                payglass11Drawable.Draw(payglassDrawRect, (RenderTransform)null);
            }
        }
    }
}
