/*
 * Runs the shared part of a family of five-reel, four-row slot games on top of FiveReelSlotGame:
 * it loads the asset bundle, builds textures, fonts, texts, sprites and buttons, and handles
 * input, payout count-up and drawing each frame. InitAssetBundles is queued by
 * AddInitAssetBundlesMethods and fills the Texture2D and sample fields. The Init* overrides then
 * wrap those fields into drawables, fonts, texts and sprites, so the loader must finish before
 * they run. A spin's result goes from SetSlotToPayout, which picks a big-win or five-of-a-kind
 * presentation, to StartCountup or PostFiveOfAKind. From there the paying-out updates move
 * m_i64CreditsToPayout into the meters tick by tick, at a pace set by PlayPayingOutSound, and
 * AwardRemainingCredits pays any remainder at once.
 */
using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Abstract base for the concrete games. Derived games fill the payglass textures with their
    /// help pages; this class only wraps them and draws them, and it relies on the base for reels,
    /// payout rules and most state flags.
    /// </summary>
    public abstract class TORVOVANFiveByFourSlotGame : FiveReelSlotGame
    {

        /// <summary>
        /// Passed with TORVOVANFiveByFourSlotGameResourcePath to bundle.Init in InitAssetBundles.
        /// Both are static, so a value set before the loader runs applies to every instance that
        /// loads afterwards.
        /// </summary>
        public static int TORVOVANFiveByFourSlotGameBundleVersion = 1;
        public static string TORVOVANFiveByFourSlotGameResourcePath = string.Empty;

        /// <summary>
        /// When false, Draw skips the whole reel scene while paycharts are open and only keeps the
        /// skittle renderer and highlighter updated. This flag and the next six are static, so
        /// OnDestroy sets them back to the defaults written here; a game that changes them does not
        /// pass its settings on to the next one.
        /// </summary>
        public static bool drawSlotInPaycharts = true;
        /// <summary>
        /// When true, both HandleInput and Draw switch DrawUtils to helpScreenSubRegion around the
        /// paychart hit tests and RenderPaycharts, and then restore whatever region was set before.
        /// </summary>
        public static bool useHelpScreenSubRegion = false;
        public static PhantomRect helpScreenSubRegion = new PhantomRect(0f, 0f, 1f, 1f);
        /// <summary>
        /// RenderDashboardInformationText draws a denomination badge only while this is set.
        /// denomFixedAtOneCent then chooses the large one-cent image instead of the lookup through
        /// denomValues.
        /// </summary>
        public static bool drawDenom = true;
        public static bool denomFixedAtOneCent = false;
        /// <summary>
        /// When false, RenderSlotCaseButtons returns at once, HandleInput updates no dashboard
        /// button except the cash/credits toggle, and the credits, bet and win meters are not
        /// drawn.
        /// </summary>
        public static bool CONFIG_NeedToDisplayMenuButtons = true;
        /// <summary>
        /// Read by InitAssetBundles, InitPhantomTileMaps and SetSlotToPayout. True loads a single
        /// still image for each of the super and mega levels; false loads multi-sheet animations.
        /// All three methods must see the same value, so it has to be set before loading starts and
        /// left alone afterwards.
        /// </summary>
        public static bool CONFIG_StaticSuperAndMegaBigWin = false;

        /// <summary>
        /// The stage scale the games multiply their fractional screen positions by (x, y) and the
        /// scale of the dashboard texts' x positions; 1 on the stage the games are laid out for.
        /// </summary>
        public static float CONFIG_screenScaleX = 1f;
        public static float CONFIG_screenScaleY = 1f;
        public static float CONFIG_shiftX = 1f;

        /// <summary>
        /// UpdateGameObjects uses the reel count to chain reel stops. The four rows match the
        /// 5-by-4 highlight grids that RenderPaylineLayer builds for scatter wins.
        /// </summary>
        protected const int GAME_REEL_COUNT = 5;
        protected const int GAME_ROW_COUNT = 4;

        /// <summary>
        /// Reads go straight to the base. Writes also push the new value into the highlighter's
        /// FreeSpinsMode when a highlighter exists, so leaving free spins in
        /// UpdateTransitionOutOfFreeSpinMode switches the highlight style back as well.
        /// </summary>
        protected override bool m_bDoingFreeSpins
        {
            get
            {
                return base.m_bDoingFreeSpins;
            }
            set
            {
                base.m_bDoingFreeSpins = value;
                if (highlighter != null)
                {
                    highlighter.FreeSpinsMode = value;
                }
            }
        }

        /// <summary>
        /// Loaded only when CONFIG_drawCaseTexture is set, except for the canvas slot type, which
        /// always loads it. InitPhantomTextures wraps it in slotCaseDrawable only when the same
        /// flag is set.
        /// </summary>
        protected Texture2D slotCaseTexture;

        protected PhantomTexture slotCaseDrawable;
        /// <summary>
        /// Main atlas. The wide-case slot type loads a widescreen variant. The case buttons,
        /// denomination badges and the atlas-based digit fonts all cut their images out of it.
        /// </summary>
        protected Texture2D torvovanAtlasTexture;
        /// <summary>
        /// Dashboard atlas that the menu button and the two bet-step buttons built in InitButtons
        /// draw from.
        /// </summary>
        protected Texture2D torvovan5x4AtlasTexture;

        protected PhantomTexture torvovanAtlas;
        /// <summary>
        /// Glyph strips for the small, medium and large win-meter fonts.
        /// RenderCreditAndBetInformation switches between the fonts built from them according to
        /// the length of the win string.
        /// </summary>
        protected Texture2D fontWinMeterFontS;
        protected Texture2D fontWinMeterFontM;
        protected Texture2D fontWinMeterFontL;

        protected Texture2D fontWinMeterDynamicFontS;
        protected Texture2D fontWinMeterDynamicFontM;
        protected Texture2D fontWinMeterDynamicFontL;
        protected Texture2D texture2dCanvas_CreditsBetFont;
        protected Texture2D texture2dCanvas_BetPerLineFont;
        protected PhantomTexture torvovan5x4Atlas;

        /// <summary>
        /// Win-meter animation of 13 frames. RenderCreditAndBetInformation draws it at the centre
        /// of winAnimDrawRect while bShowingWinAnimation is set.
        /// </summary>
        protected PhantomTileMap m_pWinAnimationTilemap;
        protected Texture2D gfx5x4WinAnimationTilemap;

        /// <summary>
        /// Frame sheets for the three big-win levels. InitPhantomTileMaps chains each level's
        /// sheets into one tile map in m_pBigWinTilemap. When CONFIG_StaticSuperAndMegaBigWin is
        /// set, only the first super and mega fields are loaded, each with a single still image.
        /// </summary>
        protected Texture2D gfx5x4AnimBigWin0;
        protected Texture2D gfx5x4AnimBigWin1;
        protected Texture2D gfx5x4AnimSuperBigWin0;
        protected Texture2D gfx5x4AnimSuperBigWin1;
        protected Texture2D gfx5x4AnimSuperBigWin2;
        protected Texture2D gfx5x4AnimSuperBigWin3;
        protected Texture2D gfx5x4AnimMegaWin0;
        protected Texture2D gfx5x4AnimMegaWin1;
        protected Texture2D gfx5x4AnimMegaWin2;
        protected Texture2D gfx5x4AnimMegaWin3;
        protected Texture2D gfx5x4AnimMegaWin4;

        /// <summary>
        /// Big-win level of the latest big win: -1 until one happens, then 0 (big), 1 (super) or 2
        /// (mega). It indexes m_pBigWinSprite, m_pBigWinTilemap, pCoinSpray and
        /// BigWinTextAnchorPoints. It is not reset between spins, so bShowingBigWin decides whether
        /// the value is in effect.
        /// </summary>
        protected int iBigWinType;

        /// <summary>
        /// Looping anticipation glow over a reel. DoReelAnticipation fades it in and
        /// HandleReelLandedEvent fades it out.
        /// </summary>
        protected PhantomSprite m_pReelAnticipationSprite;

        /// <summary>
        /// Small coin burst. StartCountup starts it for wins of more than five times the total bet,
        /// and RenderCreditAndBetInformation keeps asking it to stop while no win animation is
        /// showing.
        /// </summary>
        protected PhantomParticleSystem miniCoinSprayParticle;
        protected PhantomSprite miniCoinSpraySprite;

        protected PhantomTexture paychartBackgroundTexture;

        protected Texture2D gfxPaychartBackground;

        /// <summary>
        /// Raw payline and paybox images. InitPhantomTextures wraps them, and InitAllOtherAssets
        /// hands them to the payline renderer, the highlighter and the skittle renderer.
        /// </summary>
        protected Texture2D torvovanPaylineTexture;
        protected Texture2D torvovanInnerPayboxTexture;
        protected Texture2D torvovanOuterPayboxTexture;
        protected Texture2D torvovanPaylineSurroundTexture;
        protected Texture2D torvovanPaylineAnimation1Texture;
        protected Texture2D torvovanPaylineAnimation2Texture;
        protected Texture2D torvovanSkittlesTexture;

        /// <summary>
        /// Drawn in place of the denomination lookup when denomFixedAtOneCent is set.
        /// </summary>
        protected Texture2D largeOneCentTexture;
        protected PhantomTexture largeOneCent;

        /// <summary>
        /// Number sheet, plus the singular and plural banners, used by StartFiveOfAKindAnim. The
        /// plural banner and a number are shown when two to ten five-symbol lines win.
        /// </summary>
        protected Texture2D FiveOfAKind_NumbersTexture2D;
        protected Texture2D fiveOfAKindSingularTexture;
        protected Texture2D fiveOfAKindPluralTexture;
        protected PhantomSample fiveOfAKindSample;

        protected PhantomTexture torvovanPayline;
        protected PhantomTexture torvovanInnerPaybox;
        protected PhantomTexture torvovanOuterPaybox;
        protected PhantomTexture torvovanPaylineSurround;
        protected PhantomTileMap torvovanPaylineAnimationTileMap;

        protected PhantomTexture torvovanSkittles;

        /// <summary>
        /// The help pages the games load; InitPhantomTextures wraps those loaded as the pay glass
        /// drawables drawn over the paychart area.
        /// </summary>
        protected Texture2D payglass1Texture;
        protected Texture2D payglass2Texture;
        protected Texture2D payglass3Texture;
        protected Texture2D payglass4Texture;
        protected Texture2D payglass5Texture;
        protected Texture2D payglass6Texture;
        protected Texture2D payglass7Texture;

        /// <summary>
        /// How many small pay sounds and normal count-up loops the game has to pick from.
        /// </summary>
        protected int m_iNumberOfSmallPaySounds;
        protected int m_iNumberOfNormalPayCounterLoops;

        /// <summary>
        /// Dashboard fonts. The credits font serves the credits, bet and free-spins texts; the
        /// win-meter fonts are swapped on winText by string length.
        /// </summary>
        protected PhantomFont torvovanDashboardCreditsFont;
        protected PhantomFont winMeterLargeFont;
        protected PhantomFont winMeterMediumFont;
        protected PhantomFont winMeterSmallFont;
        protected PhantomFont skittlesFont;
        protected PhantomFont torvovanLinesPlayedFont;
        protected PhantomText torvovanLinesPlayedText;
        protected Texture2D winMeterLargeTexture;
        protected PhantomFont torvovanCreditsPerLineFont;
        protected PhantomText torvovanCreditsPerLineText;
        protected Texture2D torvovanMessageCenterFontTexture;
        protected Texture2D torvovanMessageStrokeFontTexture;
        /// <summary>
        /// The message line is drawn twice with the same text and anchor: the stroke text first,
        /// then the center text over it. Only the center text is tinted by SetMessageText.
        /// </summary>
        protected PhantomFont torvovanMessageStrokeFont;
        protected PhantomFont torvovanMessageCenterFont;
        protected PhantomText torvovanMessageCenterText;
        protected PhantomText torvovanMessageStrokeText;

        /// <summary>
        /// Case buttons built in InitButtons from rects that SlotUtilityFunctions returns for the
        /// slot type. HandleInput updates them and RenderSlotCaseButtons draws them.
        /// </summary>
        protected PhantomButton collectButton;
        protected PhantomButton linesPlayedMinusButton;
        protected PhantomButton linesPlayedPlusButton;
        protected PhantomButton creditsPerLineMinusButton;
        protected PhantomButton creditsPerLinePlusButton;
        /// <summary>
        /// At any time only one of these three is visible and enabled, chosen in
        /// SetCaseButtonsEnabled from m_iMaxRepeatPlayState. All three call
        /// HandlePlayRepeatBetButtonEvent and are bound to the Space key.
        /// </summary>
        protected PhantomButton torvovanMaxBetButton;
        protected PhantomButton torvovanRepeatBetButton;
        protected PhantomButton torvovanPlayButton;
        /// <summary>
        /// A hit area over the win meter with no textures. HandleInput updates it only when
        /// CONFIG_allowCashCreditsToggle is set.
        /// </summary>
        protected PhantomButton winAreaCreditsOrCashToggleButton;
        /// <summary>
        /// Menu, denomination and bet-step buttons on the dashboard. RenderReelPlateButtons draws
        /// the menu and bet-step buttons, and InitButtons wires each one to its handler.
        /// </summary>
        protected TORVOVANBigDashboardButton menuButton;
        protected TORVOVANBigDashboardButton changeDenomButton;
        protected TORVOVANSmallDashboardButton decreaseBetButton;
        protected TORVOVANSmallDashboardButton increaseBetButton;

        protected Texture2D anticipationTexture;

        protected PhantomTileMap anticipationTileMap;
        protected AnimatingTileMap anticipationAnimatingTileMap;

        /// <summary>
        /// Set by DoReelAnticipation with the reel number it was called for, and cleared again
        /// whenever any reel lands.
        /// </summary>
        protected bool bDoingAnticipation;
        protected int anticipationReel;

        protected PhantomText creditsText;
        protected PhantomText betText;
        protected PhantomText winText;

        protected PhantomText freeSpinsRemainingText;
        /// <summary>
        /// Win-meter animation state: the current frame (0–12), the time of the last frame step,
        /// whether the animation is shown, and whether it is still on its first, fading-in pass.
        /// </summary>
        protected int currentWinAnimFrame;
        protected float lastWinAnimUpdateTime;
        protected bool bShowingWinAnimation;
        protected bool bWinAnimFirstLoop;

        /// <summary>
        /// Holds a fresh, empty sample until SetAllReelsToSpin points it at one of norvaTixSamples.
        /// The fade-out calls in UpdateSpinningReelsState and DoReelAnticipation therefore always
        /// have an object to act on.
        /// </summary>
        protected PhantomSample spinMusic;
        /// <summary>
        /// Plays the bang and stinger that PlayPayingOutSound picks. UpdateSlot passes it the pause
        /// and focus state every frame, and RenderGameOverlay fades it back in after a big-win
        /// sound.
        /// </summary>
        protected TORVOVANSlotCounterLoop payoutMusic;

        /// <summary>
        /// Filled by InitCoords from SlotUtilityFunctions for the slot type. InitButtons builds the
        /// toggle button from it, so InitCoords must have run first; InitPreAssetVariables calls
        /// it.
        /// </summary>
        protected PhantomRect winAreaCashCreditsToggleRect;

        protected Texture2D paychartButtonPanelTexture;
        protected PhantomTexture paychartButtonPanelDrawable;

        protected Texture2D bigWinTexture;
        protected PhantomTexture bigWinDrawable;

        protected PhantomText bigWinText;

        /// <summary>
        /// True from SetSlotToPayout's big-win branch until PreSpinCleanUp or DoShowInsertMoney
        /// clears it. It gates both the big-win amount text and the payout-music fade-in in
        /// RenderGameOverlay.
        /// </summary>
        protected bool bShowingBigWin;

        protected PhantomSample bigWinSound;
        protected PhantomSample m_pSampleSuperBigWin;
        protected PhantomSample m_pSampleMegaBigWin;

        /// <summary>
        /// Time at which the big-win sound started, and whether the payout music has already been
        /// faded back in after it. Both are reset for each new big win.
        /// </summary>
        protected float bigWinTimer;
        protected bool bigWinSoundDone;

        protected PhantomSample m_pSampleMaxBet;

        /// <summary>
        /// An extra amount that UpdateGame adds to the free-spin win shown on the dashboard.
        /// SetFreeSpinWinOffset sets it, and ClearFreeSpinWinOffset clears it when free spins end.
        /// </summary>
        protected bool bHasFreeSpinWinOffset;
        protected long iFreeSpinWinOffset;
        public PhantomParticleSystem playButtonParticleSystem;
        public PhantomSprite playButtonParticleSprite;
        protected PhantomSample mousePressSample;
        protected PhantomSample mouseReleaseSample;
        protected PhantomSample mouseOverSample;
        protected PhantomSample reelStopSample;
        protected PhantomSample zBellSample;

        /// <summary>
        /// Count of Line_Increment samples loaded into lineIncrementSamples.
        /// </summary>
        protected const int NUM_OF_LINE_INCREMENTS = 50;
        /// <summary>
        /// Used both as the count of the two-digit line samples line01–line09 and as the count of
        /// norvatix spin samples.
        /// </summary>
        protected const int NUM_OF_REEL_SPIN_SAMPLES = 9;

        private TORVOVANPaylineHighlighter m_highlighter;

        /// <summary>
        /// Replacing an existing highlighter copies the old one's FreeSpinsMode into the new one,
        /// so a highlighter that is rebuilt in the middle of free spins keeps the free-spin style.
        /// </summary>
        protected TORVOVANPaylineHighlighter highlighter
        {
            get
            {
                return this.m_highlighter;
            }
            set
            {
                if (value != null && m_highlighter != null)
                {
                    value.FreeSpinsMode = this.m_highlighter.FreeSpinsMode;
                }
                m_highlighter = value;
            }
        }

        /// <summary>
        /// Draws the line markers. RenderSkittles rebuilds its contents every frame from the
        /// current lines bet and bet per line.
        /// </summary>
        protected TORVOVANSkittleRenderer skittleRenderer;

        /// <summary>
        /// These hold references to entries of the loaded sample arrays. The bet handlers repoint
        /// them to the sample they play, so whatever they held before is only replaced, never
        /// changed.
        /// </summary>
        protected PhantomSample m_pLineBetSound;
        protected PhantomSample m_pMenuButtonSound;
        protected PhantomSample m_pMenuExitButtonSound;
        protected PhantomSample m_pMenuNextButtonSound;
        protected PhantomSample m_pMenuPreviousButtonSound;
        protected PhantomSample m_pBetPerLineSound;
        protected PhantomSample m_pDenomSound;

        protected PhantomTileMap m_pFiveKindNumberTilemap;
        protected PhantomSprite m_pFiveKindNumberSprite;

        /// <summary>
        /// Set by PlayPayingOutSound. UpdateFreeSpinsPayingOutState fades the free-spin music back
        /// in once m_fFreeSpinsMusicFadeInDelay milliseconds have passed since this timer, and
        /// clears the flag so the fade-in happens once.
        /// </summary>
        protected float m_fFreeSpinsMusicFadeInTimer;
        protected bool m_bShouldDoFreeSpinMusicFadeIn;

        /// <summary>
        /// Number of normal-payline wins with five symbols found by SetSlotToPayout. It stays 0
        /// when the spin is a big win or when insta spins are on, because the count is skipped in
        /// both cases.
        /// </summary>
        protected int iFiveKindCount;

        /// <summary>
        /// Snapshot taken by PlayPayingOutSound: the start time, the credits (or the free-spin win
        /// during free spins) at that moment, and the total win. The paying-out updates move the
        /// meter in a straight line from the start value to start plus win over
        /// m_fFreeSpinsMusicFadeInDelay milliseconds.
        /// </summary>
        protected float m_fCreditCounterStartTime;
        protected long m_iCreditCounterStartValue;
        protected long m_iCreditCounterWinValue;

        /// <summary>
        /// Indexed by iBigWinType: 0 big, 1 super, 2 mega. Every sprite starts faded out and is
        /// shown by SetSlotToPayout.
        /// </summary>
        protected PhantomTileMap[] m_pBigWinTilemap = new PhantomTileMap[3];
        protected PhantomSprite[] m_pBigWinSprite = new PhantomSprite[3];
        protected bool m_bShowBigWinText = true;

        /// <summary>
        /// Entry 0 is the singular banner and entry 1 the plural banner. Both are centred on
        /// fiveOfAKindAnimCoord.
        /// </summary>
        protected PhantomTileMap[] fiveOfAKindTileMap = new PhantomTileMap[2];
        protected PhantomSprite[] fiveOfAKindSprite = new PhantomSprite[2];
        protected PhantomPoint fiveOfAKindAnimCoord = new PhantomPoint(0.5f, 0.33333334f);

        /// <summary>
        /// Selects the spin button the case shows: 0 is max bet (set by InitPreAssetVariables), 1
        /// is play (set after any bet change) and 2 is repeat bet (set after a spin starts).
        /// SetCaseButtonsEnabled reads it.
        /// </summary>
        protected int m_iMaxRepeatPlayState;

        /// <summary>
        /// When false, SetAllReelsToSpin starts no spin music.
        /// </summary>
        public bool storyboardOn = true;
        /// <summary>
        /// anticipationSound holds Anticipation1–4, one for each reel from 1 to 4 that
        /// DoReelAnticipation can be called for.
        /// </summary>
        protected PhantomSample[] anticipationSound = new PhantomSample[4];
        /// <summary>
        /// line01–line30. The line and bet handlers pick an entry from the number of lines bet.
        /// </summary>
        protected PhantomSample[] lineSamples = new PhantomSample[30];
        protected PhantomSample[] norvaTixSamples = new PhantomSample[9];
        /// <summary>
        /// bang1–bang19, and stinger4–stinger19, are read at index sound level minus one. Stinger
        /// entries 0–2 exist but are never loaded, which matches PlayPayingOutSound passing no
        /// stinger for levels 1–3.
        /// </summary>
        protected PhantomSample[] bangSamples = new PhantomSample[19];
        protected PhantomSample[] stingerSamples = new PhantomSample[19];
        /// <summary>
        /// linemech1–linemech5. DoBetOneCredit and DoBetOneLessCredit index them with the
        /// restricted bet-per-line index.
        /// </summary>
        protected PhantomSample[] linemechSamples = new PhantomSample[5];
        protected PhantomSample[] lineIncrementSamples = new PhantomSample[50];

        /// <summary>
        /// Draw rects are in the fractional screen space the rest of the class uses, as (x, y,
        /// width, height). UV rects are fractions of the source texture.
        /// </summary>
        protected PhantomRect paychartDrawRect = new PhantomRect(0.1f, 0f, 0.8f, 0.7111111f);
        protected PhantomRect paychartBackgroundDrawRect = PhantomUtil.CreateRectFromCenterCoord(0.50078124f, 0.37916666f, 0.8f, 0.6666667f);
        protected PhantomRect paychartButtonPanelDrawRect = new PhantomRect(0.33671874f, 0.6513889f, 0.32734376f, 0.059722222f);
        protected PhantomRect paychartPrevButtonMODrawRect = new PhantomRect(0.34609374f, 0.6611111f, 0.0375f, 0.030555556f);
        /// <summary>
        /// Each ...MORect is the area HandleInput and RenderPaycharts test the mouse against. The
        /// matching ...MODrawRect and UV rect draw that button's highlight over the button panel.
        /// </summary>
        protected PhantomRect paychartPrevButtonMORect = new PhantomRect(0.3078125f, 0.6333333f, 0.075f, 0.06111111f);
        protected PhantomRect paychartPrevButtonDisabledDrawRect = new PhantomRect(0.3453125f, 0.7638889f, 0.0375f, 0.030555556f);
        protected PhantomRect paychartReturnButtonMODrawRect = new PhantomRect(0.44296876f, 0.6597222f, 0.11484375f, 0.034722224f);
        protected PhantomRect paychartReturnButtonMORect = new PhantomRect(0.4421875f, 0.62916666f, 0.11484375f, 0.06666667f);
        protected PhantomRect paychartReturnButtonDisabledDrawRect = new PhantomRect(0.4421875f, 0.7625f, 0.11484375f, 0.033333335f);
        protected PhantomRect paychartNextButtonMODrawRect = new PhantomRect(0.6171875f, 0.6611111f, 0.0375f, 0.030555556f);
        protected PhantomRect paychartNextButtonMORect = new PhantomRect(0.61640626f, 0.6333333f, 0.075f, 0.06111111f);
        protected PhantomRect paychartNextButtonDisabledDrawRect = new PhantomRect(0.61640626f, 0.7638889f, 0.0375f, 0.030555556f);
        protected PhantomRect paychartButtonPanelUVRect = new PhantomRect(0f, 0.0078125f, 0.8183594f, 0.34375f);
        protected PhantomRect paychartPrevButtonMOUVRect = new PhantomRect(0.9042969f, 0.0078125f, 0.09375f, 0.171875f);
        protected PhantomRect paychartPrevButtonDisabledUVRect = new PhantomRect(0.9042969f, 0.3828125f, 0.09375f, 0.171875f);
        protected PhantomRect paychartReturnButtonMOUVRect = new PhantomRect(0.00390625f, 0.375f, 0.28710938f, 0.1953125f);
        protected PhantomRect paychartReturnButtonDisabledUVRect = new PhantomRect(0.296875f, 0.375f, 0.28710938f, 0.1953125f);
        protected PhantomRect paychartNextButtonMOUVRect = new PhantomRect(0.9042969f, 0.1953125f, 0.09375f, 0.171875f);
        protected PhantomRect paychartNextButtonDisabledUVRect = new PhantomRect(0.9042969f, 0.5703125f, 0.09375f, 0.171875f);
        /// <summary>
        /// Only its centre is used, as the midpoint for the win-meter animation.
        /// </summary>
        protected PhantomRect winAnimDrawRect = new PhantomRect(0.64023435f, 0.7097222f, 0.140625f, 0.14027777f);
        protected PhantomRect bigWinDrawRect = new PhantomRect(0.228125f, 0.018055556f, 0.5445312f, 0.19861111f);

        protected PhantomRect[] winAnimUVRects = new PhantomRect[]{new PhantomRect(0.46435547f, 0.69628906f, 0.17578125f, 0.09863281f),
                                                                   new PhantomRect(0.6411133f, 0.69628906f, 0.17578125f, 0.09863281f),
                                                                   new PhantomRect(0.8178711f, 0.69628906f, 0.17578125f, 0.09863281f),
                                                                   new PhantomRect(0.110839844f, 0.796875f, 0.17578125f, 0.09863281f),
                                                                   new PhantomRect(0.28759766f, 0.796875f, 0.17578125f, 0.09863281f),
                                                                   new PhantomRect(0.46435547f, 0.796875f, 0.17578125f, 0.09863281f),
                                                                   new PhantomRect(0.6411133f, 0.796875f, 0.17578125f, 0.09863281f),
                                                                   new PhantomRect(0.8178711f, 0.796875f, 0.17578125f, 0.09863281f),
                                                                   new PhantomRect(0.110839844f, 0.89746094f, 0.17578125f, 0.09863281f),
                                                                   new PhantomRect(0.28759766f, 0.89746094f, 0.17578125f, 0.09863281f),
                                                                   new PhantomRect(0.46435547f, 0.89746094f, 0.17578125f, 0.09863281f),
                                                                   new PhantomRect(0.6411133f, 0.89746094f, 0.17578125f, 0.09863281f),
                                                                   new PhantomRect(0.8178711f, 0.89746094f, 0.17578125f, 0.09863281f)};

        /// <summary>
        /// denomDrawRects, denomUVRects and denomValues run in parallel with 17 entries each.
        /// RenderDashboardInformationText draws entry i of the two rect arrays for the first i
        /// whose denomValues entry equals the current denomination. Start moves every draw rect
        /// 0.025 down, once per instance.
        /// </summary>
        protected PhantomRect[] denomDrawRects = new PhantomRect[]{new PhantomRect(0.3125f, 0.73055553f, 0.0359375f, 0.048611112f),
                                                                   new PhantomRect(0.3109375f, 0.73055553f, 0.0390625f, 0.048611112f),
                                                                   new PhantomRect(0.31054688f, 0.73055553f, 0.03984375f, 0.048611112f),
                                                                   new PhantomRect(0.31054688f, 0.73055553f, 0.03984375f, 0.048611112f),
                                                                   new PhantomRect(0.30390626f, 0.73055553f, 0.053125f, 0.048611112f),
                                                                   new PhantomRect(0.30390626f, 0.73055553f, 0.053125f, 0.048611112f),
                                                                   new PhantomRect(0.3035156f, 0.73055553f, 0.05390625f, 0.048611112f),
                                                                   new PhantomRect(0.30429688f, 0.73055553f, 0.05234375f, 0.048611112f),
                                                                   new PhantomRect(0.3046875f, 0.73055553f, 0.0515625f, 0.048611112f),
                                                                   new PhantomRect(0.31289062f, 0.7291667f, 0.03515625f, 0.05138889f),
                                                                   new PhantomRect(0.31054688f, 0.7291667f, 0.03984375f, 0.05138889f),
                                                                   new PhantomRect(0.31015626f, 0.7291667f, 0.040625f, 0.05138889f),
                                                                   new PhantomRect(0.30390626f, 0.7291667f, 0.053125f, 0.05138889f),
                                                                   new PhantomRect(0.3046875f, 0.7291667f, 0.0515625f, 0.05138889f),
                                                                   new PhantomRect(0.30390626f, 0.7291667f, 0.053125f, 0.05138889f),
                                                                   new PhantomRect(0.30390626f, 0.7291667f, 0.053125f, 0.05138889f),
                                                                   new PhantomRect(0.3046875f, 0.7291667f, 0.0515625f, 0.05138889f)};

        protected PhantomRect[] denomUVRects = new PhantomRect[]{new PhantomRect(0.0009765625f, 0.5888672f, 0.044921875f, 0.034179688f),
                                                                 new PhantomRect(0.046875f, 0.5888672f, 0.048828125f, 0.034179688f),
                                                                 new PhantomRect(0.09765625f, 0.5888672f, 0.049804688f, 0.034179688f),
                                                                 new PhantomRect(0.1484375f, 0.5888672f, 0.049804688f, 0.034179688f),
                                                                 new PhantomRect(0.19921875f, 0.5888672f, 0.06640625f, 0.034179688f),
                                                                 new PhantomRect(0.26660156f, 0.5888672f, 0.06640625f, 0.034179688f),
                                                                 new PhantomRect(0.33496094f, 0.5888672f, 0.06738281f, 0.034179688f),
                                                                 new PhantomRect(0.40429688f, 0.5888672f, 0.06542969f, 0.034179688f),
                                                                 new PhantomRect(0.47070312f, 0.5888672f, 0.064453125f, 0.034179688f),
                                                                 new PhantomRect(0.5361328f, 0.5878906f, 0.043945312f, 0.036132812f),
                                                                 new PhantomRect(0.5810547f, 0.5878906f, 0.049804688f, 0.036132812f),
                                                                 new PhantomRect(0.63183594f, 0.5878906f, 0.05078125f, 0.036132812f),
                                                                 new PhantomRect(0.68359375f, 0.5878906f, 0.06640625f, 0.036132812f),
                                                                 new PhantomRect(0.75097656f, 0.5878906f, 0.064453125f, 0.036132812f),
                                                                 new PhantomRect(0.81640625f, 0.5878906f, 0.06640625f, 0.036132812f),
                                                                 new PhantomRect(0.88378906f, 0.5878906f, 0.06640625f, 0.036132812f),
                                                                 new PhantomRect(0.7890625f, 0.55078125f, 0.064453125f, 0.036132812f)};

        /// <summary>
        /// Anchor for the big-win amount text at each level, indexed by iBigWinType.
        /// </summary>
        protected PhantomPoint[] BigWinTextAnchorPoints = new PhantomPoint[]{new PhantomPoint(0.5f, 0.11805555f),
                                                                             new PhantomPoint(0.5f, 0.18888889f),
                                                                             new PhantomPoint(0.5f, 0.13333334f)};

        protected SlotMachineDenominations[] denomValues = new SlotMachineDenominations[]{SlotMachineDenominations.PENNY,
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
                                                                                          SlotMachineDenominations.PENNY};

        /// <summary>
        /// Kept after InitAssetBundles unloads it, so that FlushAllTextures can still call Flush on
        /// it.
        /// </summary>
        private PhantomAssetBundle bundle;

        /// <summary>
        /// Coin sprays for big-win levels 0–2, loaded in that order from CoinSpray,
        /// CoinsAndDiamonds and CoinsAndAllGems.
        /// </summary>
        protected PhantomParticleSystem[] pCoinSprayParticleSystem = new PhantomParticleSystem[3];
        protected PhantomSprite[] pCoinSpray = new PhantomSprite[3];

        /// <summary>
        /// Does nothing beyond the base constructor; all setup happens in Awake, Start and the
        /// Init* overrides.
        /// </summary>
        protected TORVOVANFiveByFourSlotGame()
            : base()
        {

        }

        public override void Awake()
        {
            // The family's reels show four rows: the reels read the slot type when they are made.
            m_eSlotType = SlotTypes.TORVOVAN_5X4;
            base.Awake();
            // Set after base.Awake, so this value replaces any value the base sets there.
            // InitPreAssetVariables writes this field too (1000), and whichever of the two runs
            // last decides how long each winning line is shown.
            m_fPaylineCycleRate = 2000f;
        }

        public override void Start()
        {
            // The base starts first. Then the denomination rects are shifted, and any free-spin
            // win offset left from earlier is cleared.
            base.Start();
            lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
            // Moves all 17 denomination draw rects 0.025 down the screen. The arrays are
            // per-instance fields, so this happens once per game object; for example, y 0.73055553
            // becomes about 0.75555553.
            for (int i = 0; i < 17; i++)
            {
                denomDrawRects[i].y += 0.025f;
            }

            bHasFreeSpinWinOffset = false;
            iFreeSpinWinOffset = 0L;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // The skittle renderer is released by its own OnDestroy. It is still null if
            // InitAllOtherAssets never ran, hence the check.
            if (skittleRenderer != null)
            {
                skittleRenderer.OnDestroy();
            }
            // Static settings outlive this instance. Putting them back to their declared defaults
            // keeps a derived game that changed them from passing its layout and options on to the
            // next game loaded.
            drawSlotInPaycharts = true;
            useHelpScreenSubRegion = false;
            helpScreenSubRegion = new PhantomRect(0f, 0f, 1f, 1f);
            drawDenom = true;
            denomFixedAtOneCent = false;
            CONFIG_NeedToDisplayMenuButtons = true;
            CONFIG_StaticSuperAndMegaBigWin = false;
        }

        public override void AddInitAssetBundlesMethods()
        {
            // Adds this class's loader to InitCoroutineQueue after whatever loaders the base adds.
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(InitAssetBundles(), 181);
        }

        /// <summary>
        /// Loads every texture, sound and particle effect from TORVOVANFiveByFourSlotGame.unity3d,
        /// one asset per frame. Each load is followed by InitCoroutineQueue.Increment and yield
        /// return null, and Unity resumes the coroutine on the next frame. Where a CONFIG flag
        /// skips a load, Increment still runs, so the number of steps depends only on
        /// CONFIG_StaticSuperAndMegaBigWin.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            bundle = new PhantomAssetBundle();
            bundle.Init("TORVOVANFiveByFourSlotGame.unity3d", TORVOVANFiveByFourSlotGameBundleVersion, TORVOVANFiveByFourSlotGameResourcePath);
            // Polls once per frame until the bundle reports that it can load.
            while (!bundle.ReadyForLoad())
            {
                yield return null;
            }

            // Every sample object is created before any loading starts, so each of these fields
            // already holds an object before its own LoadSound step runs.
            bigWinSound = new PhantomSample();
            fiveOfAKindSample = new PhantomSample();
            m_pDenomSound = new PhantomSample();
            m_pMenuButtonSound = new PhantomSample();
            m_pMenuExitButtonSound = new PhantomSample();
            m_pMenuNextButtonSound = new PhantomSample();
            m_pMenuPreviousButtonSound = new PhantomSample();
            m_pSampleMaxBet = new PhantomSample();
            m_pSampleMegaBigWin = new PhantomSample();
            m_pSampleSuperBigWin = new PhantomSample();
            mouseOverSample = new PhantomSample();
            mousePressSample = new PhantomSample();
            mouseReleaseSample = new PhantomSample();
            reelStopSample = new PhantomSample();
            zBellSample = new PhantomSample();
            spinMusic = new PhantomSample();

            // The case, case-button and base-atlas textures depend on the slot type. The wide case
            // loads widescreen variants, the canvas type always loads its case texture, and the
            // default type loads TORVOVAN_SlotCase only when the case is drawn.
            if (m_eSlotType == SlotTypes.TORVOVAN_5X4_WIDE_CASE)
            {
                if (CONFIG_drawCaseTexture)
                {
                    slotCaseTexture = bundle.Load<Texture2D>("TORVOVAN_SlotCaseWide", "BundleAssets/Gfx/");
                }
                InitCoroutineQueue.Increment();

                yield return null;

                caseButtonsTexture = bundle.Load<Texture2D>("5x4_Widescreen_CaseButtonAssets", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;

                torvovanAtlasTexture = bundle.Load<Texture2D>("TORVOVANBaseAtlas_Widescreen", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;
            }
            else if (m_eSlotType == SlotTypes.TORVOVAN_5X4_HHSR_CANVAS)
            {
                slotCaseTexture = bundle.Load<Texture2D>("TORVOVAN_CanvasSlotCase", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;

                caseButtonsTexture = bundle.Load<Texture2D>("TORVOVAN_5x4_CaseButtonAssets", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;

                torvovanAtlasTexture = bundle.Load<Texture2D>("TORVOVANBaseAtlas", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;
            }
            else
            {
                if (CONFIG_drawCaseTexture)
                {
                    slotCaseTexture = bundle.Load<Texture2D>("TORVOVAN_SlotCase", "BundleAssets/Gfx/");
                }
                InitCoroutineQueue.Increment();

                yield return null;

                caseButtonsTexture = bundle.Load<Texture2D>("TORVOVAN_5x4_CaseButtonAssets", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;

                torvovanAtlasTexture = bundle.Load<Texture2D>("TORVOVANBaseAtlas", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;
            }
            // From here on the loads are the same for every slot type.
            torvovan5x4AtlasTexture = bundle.Load<Texture2D>("TORVOVAN_5x4_DashAssets", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            gfxPaychartBackground = bundle.Load<Texture2D>("HelpBackGround", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            torvovanPaylineTexture = bundle.Load<Texture2D>("PaylineColors_100", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            torvovanInnerPayboxTexture = bundle.Load<Texture2D>("TORVOVANOverlayInner", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            torvovanOuterPayboxTexture = bundle.Load<Texture2D>("TORVOVANOverlayOuter", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            torvovanPaylineSurroundTexture = bundle.Load<Texture2D>("TORVOVANPaylineSurround", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            torvovanPaylineAnimation1Texture = bundle.Load<Texture2D>("PayboxAnim.000", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            torvovanPaylineAnimation2Texture = bundle.Load<Texture2D>("PayboxAnim.001", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            // Skipped when skittles are off; torvovanSkittlesTexture then stays null, and
            // InitPhantomTextures and InitAllOtherAssets test the same flag.
            if (CONFIG_drawSkittles)
            {
                torvovanSkittlesTexture = bundle.Load<Texture2D>("TORVOVAN_5x4_Skittles100", "BundleAssets/Gfx/");
            }
            InitCoroutineQueue.Increment();

            yield return null;

            winMeterLargeTexture = bundle.Load<Texture2D>("WinMeterLarge", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            fontWinMeterFontS = bundle.Load<Texture2D>("Canvas_WinMeterSmall", "BundleAssets/Fonts/");
            InitCoroutineQueue.Increment();

            yield return null;

            fontWinMeterFontM = bundle.Load<Texture2D>("Canvas_WinMeterMedium", "BundleAssets/Fonts/");
            InitCoroutineQueue.Increment();

            yield return null;

            fontWinMeterFontL = bundle.Load<Texture2D>("Canvas_WinMeterLarge", "BundleAssets/Fonts/");
            InitCoroutineQueue.Increment();

            yield return null;

            torvovanMessageCenterFontTexture = bundle.Load<Texture2D>("Message_Font_White", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            torvovanMessageStrokeFontTexture = bundle.Load<Texture2D>("Message_Font_Stroke", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            fontWinMeterDynamicFontS = bundle.Load<Texture2D>("GI_BASE_FONT_DynamicCredits_QuarterSize", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            fontWinMeterDynamicFontM = bundle.Load<Texture2D>("GI_BASE_FONT_DynamicCredits_HalfSize", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            fontWinMeterDynamicFontL = bundle.Load<Texture2D>("GI_BASE_FONT_DynamicCredits", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            texture2dCanvas_CreditsBetFont = bundle.Load<Texture2D>("Canvas_CreditsBetFont", "BundleAssets/Fonts/");
            InitCoroutineQueue.Increment();

            yield return null;

            texture2dCanvas_BetPerLineFont = bundle.Load<Texture2D>("Canvas_BetPerLineFont", "BundleAssets/Fonts/");
            InitCoroutineQueue.Increment();

            yield return null;

            gfx5x4WinAnimationTilemap = bundle.Load<Texture2D>("WinMeterBigWinAnim", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            gfx5x4AnimBigWin0 = bundle.Load<Texture2D>("BigWin.000", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            gfx5x4AnimBigWin1 = bundle.Load<Texture2D>("BigWin.001", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            // The static option loads one image per level, two steps in total. The animated option
            // loads four super and five mega sheets, which InitPhantomTileMaps then chains
            // together.
            if (CONFIG_StaticSuperAndMegaBigWin)
            {
                gfx5x4AnimSuperBigWin0 = bundle.Load<Texture2D>("SuperBigWin", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;

                gfx5x4AnimMegaWin0 = bundle.Load<Texture2D>("MegaBigWin", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;
            }
            else
            {
                gfx5x4AnimSuperBigWin0 = bundle.Load<Texture2D>("SuperBigWin.000", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;

                gfx5x4AnimSuperBigWin1 = bundle.Load<Texture2D>("SuperBigWin.001", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;

                gfx5x4AnimSuperBigWin2 = bundle.Load<Texture2D>("SuperBigWin.002", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;

                gfx5x4AnimSuperBigWin3 = bundle.Load<Texture2D>("SuperBigWin.003", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;

                gfx5x4AnimMegaWin0 = bundle.Load<Texture2D>("MegaBigWin.000", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;

                gfx5x4AnimMegaWin1 = bundle.Load<Texture2D>("MegaBigWin.001", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;

                gfx5x4AnimMegaWin2 = bundle.Load<Texture2D>("MegaBigWin.002", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;

                gfx5x4AnimMegaWin3 = bundle.Load<Texture2D>("MegaBigWin.003", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;

                gfx5x4AnimMegaWin4 = bundle.Load<Texture2D>("MegaBigWin.004", "BundleAssets/Gfx/");
                InitCoroutineQueue.Increment();

                yield return null;
            }

            FiveOfAKind_NumbersTexture2D = bundle.Load<Texture2D>("5ofAKind_Numbers", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            fiveOfAKindSingularTexture = bundle.Load<Texture2D>("5OfAKind_Singular", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            fiveOfAKindPluralTexture = bundle.Load<Texture2D>("5OfAKind_Plural", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            anticipationTexture = bundle.Load<Texture2D>("ReelAnticipation", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            paychartButtonPanelTexture = bundle.Load<Texture2D>("HelpInterface", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            largeOneCentTexture = bundle.Load<Texture2D>("GI_Base_Denoms_Large", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            // Sound loads. Each sample was created above, so LoadSound fills an object that
            // already exists.
            bigWinSound.LoadSound(bundle, "BigWin2", "BundleAssets/Sounds/");
            InitCoroutineQueue.Increment();

            yield return null;

            fiveOfAKindSample.LoadSound(bundle, "SymbolTransition", "BundleAssets/Sounds/");
            InitCoroutineQueue.Increment();

            yield return null;

            m_pDenomSound.LoadSound(bundle, "denom", "BundleAssets/Sounds/");
            InitCoroutineQueue.Increment();

            yield return null;

            m_pMenuButtonSound.LoadSound(bundle, "help", "BundleAssets/Sounds/");
            InitCoroutineQueue.Increment();

            yield return null;

            m_pMenuExitButtonSound.LoadSound(bundle, "helpexit", "BundleAssets/Sounds/");
            InitCoroutineQueue.Increment();

            yield return null;

            m_pMenuNextButtonSound.LoadSound(bundle, "helpforward", "BundleAssets/Sounds/");
            InitCoroutineQueue.Increment();

            yield return null;

            m_pMenuPreviousButtonSound.LoadSound(bundle, "helpback", "BundleAssets/Sounds/");
            InitCoroutineQueue.Increment();

            yield return null;

            m_pSampleMaxBet.LoadSound(bundle, "maxbet", "BundleAssets/Sounds/");
            InitCoroutineQueue.Increment();

            yield return null;

            m_pSampleMegaBigWin.LoadSound(bundle, "MEGA_BIG_WIN", "BundleAssets/Sounds/");
            InitCoroutineQueue.Increment();

            yield return null;

            m_pSampleSuperBigWin.LoadSound(bundle, "GPlusMechSuperBigWin", "BundleAssets/Sounds/");
            InitCoroutineQueue.Increment();

            yield return null;

            mouseOverSample.LoadSound(bundle, "MouseOver", "BundleAssets/Sounds/");
            InitCoroutineQueue.Increment();

            yield return null;

            mousePressSample.LoadSound(bundle, "SlotButtonPress", "BundleAssets/Sounds/");
            InitCoroutineQueue.Increment();

            yield return null;

            mouseReleaseSample.LoadSound(bundle, "SlotButtonRelease", "BundleAssets/Sounds/");
            InitCoroutineQueue.Increment();

            yield return null;

            reelStopSample.LoadSound(bundle, "reelstop", "BundleAssets/Sounds/");
            InitCoroutineQueue.Increment();

            yield return null;

            zBellSample.LoadSound(bundle, "ZBELL_03a2", "BundleAssets/Sounds/");
            InitCoroutineQueue.Increment();

            yield return null;

            // Anticipation1 to Anticipation4 go into indices 0–3; the name is built from the index
            // plus one.
            for (int i = 0; i < 4; i++)
            {
                anticipationSound[i] = new PhantomSample();
                anticipationSound[i].LoadSound(bundle, "Anticipation" + (i + 1).ToString(), "BundleAssets/Sounds/");
                InitCoroutineQueue.Increment();

                yield return null;
            }

            // All 30 line samples are created first, so the two loops below load into objects that
            // already exist.
            for (int i = 0; i < 30; i++)
            {
                lineSamples[i] = new PhantomSample();
            }

            // Indices 0–8 load line01–line09. The name pads single digits with a zero, so looper 0
            // gives "line0" + "1".
            for (int looper = 0; looper < NUM_OF_REEL_SPIN_SAMPLES; looper++)
            {
                lineSamples[looper].LoadSound(bundle, "line0" + (looper + 1).ToString(),
                                              "BundleAssets/Sounds/");
                InitCoroutineQueue.Increment();

                yield return null;
            }
            // Indices 9–29 load line10–line30; for example, looper 9 gives "line10".
            for (int looper = 9; looper < 30; looper++)
            {
                lineSamples[looper].LoadSound(bundle, "line" + (looper + 1).ToString(), "BundleAssets/Sounds/");
                InitCoroutineQueue.Increment();

                yield return null;
            }

            // norvatix1 to norvatix9 at indices 0–8. Each entry is created here, just before it is
            // loaded.
            for (int looper = 0; looper < NUM_OF_REEL_SPIN_SAMPLES; looper++)
            {
                norvaTixSamples[looper] = new PhantomSample();
                norvaTixSamples[looper].LoadSound(bundle, "norvatix" + (looper + 1).ToString(), 1,
                                                  "BundleAssets/Sounds/");
                InitCoroutineQueue.Increment();

                yield return null;
            }

            // Loads bang1–bang19. Stingers load only from looper 3 on (stinger4–stinger19), yet
            // every index still gets a sample object and its own step, so stingerSamples has no
            // null entries.
            for (int looper = 0; looper < 19; looper++)
            {
                bangSamples[looper] = new PhantomSample();
                bangSamples[looper].LoadSound(bundle, "bang" + (looper + 1).ToString(), "BundleAssets/Sounds/");
                InitCoroutineQueue.Increment();

                yield return null;

                stingerSamples[looper] = new PhantomSample();
                if (looper > 2)
                {
                    stingerSamples[looper].LoadSound(bundle, "stinger" + (looper + 1).ToString(), "BundleAssets/Sounds/");
                }
                InitCoroutineQueue.Increment();

                yield return null;
            }

            for (int looper = 0; looper < 5; looper++)
            {
                linemechSamples[looper] = new PhantomSample();
                linemechSamples[looper].LoadSound(bundle, "linemech" + (looper + 1).ToString(), "BundleAssets/Sounds/");
                InitCoroutineQueue.Increment();

                yield return null;
            }

            // Line_Increment1 to Line_Increment50, one step each.
            for (int looper = 0; looper < NUM_OF_LINE_INCREMENTS; looper++)
            {
                lineIncrementSamples[looper] = new PhantomSample();
                lineIncrementSamples[looper].LoadSound(bundle, "Line_Increment" + (looper + 1).ToString(), "BundleAssets/Sounds/");
                InitCoroutineQueue.Increment();

                yield return null;
            }

            for (int i = 0; i < 3; i++)
            {
                pCoinSprayParticleSystem[i] = new PhantomParticleSystem();
            }

            // Spray order follows the big-win level index used by SetSlotToPayout and
            // RenderGameOverlay.
            pCoinSprayParticleSystem[0].LoadFromEFXFile(bundle, "CoinSpray", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            pCoinSprayParticleSystem[1].LoadFromEFXFile(bundle, "CoinsAndDiamonds", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            pCoinSprayParticleSystem[2].LoadFromEFXFile(bundle, "CoinsAndAllGems", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            playButtonParticleSystem = new PhantomParticleSystem();
            playButtonParticleSystem.LoadFromEFXFile(bundle, "PlayButton", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            miniCoinSprayParticle = new PhantomParticleSystem();
            miniCoinSprayParticle.LoadFromEFXFile(bundle, "SmallCoinSpray", "BundleAssets/Gfx/");
            InitCoroutineQueue.Increment();

            yield return null;

            // The bundle is unloaded only after the last asset has been read. After that, the
            // queue is told this loader is done.
            bundle.Unload();

            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Wraps the loaded textures in drawables. Textures skipped at load time because of
        /// CONFIG_drawCaseTexture or CONFIG_drawSkittles are skipped here by the same flags, so the
        /// loader and this method must see the same settings.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            // Drawn at a fixed point on the dashboard by RenderDashboardInformationText when
            // denomFixedAtOneCent is set.
            largeOneCent = new PhantomTexture(largeOneCentTexture, 0.1f, 0.17777778f);
            paychartButtonPanelDrawable = new PhantomTexture(paychartButtonPanelTexture);
            paychartBackgroundTexture = new PhantomTexture(gfxPaychartBackground, 0.8f, 0.6666667f);
            // slotCaseDrawable stays null when the case is not drawn; RenderReelPlateLayer tests
            // the same flag before using it.
            if (CONFIG_drawCaseTexture)
            {
                slotCaseDrawable = new PhantomTexture(slotCaseTexture, 1f, 1f);
            }
            torvovan5x4Atlas = new PhantomTexture(torvovan5x4AtlasTexture, 1f, 1f);
            torvovanAtlas = new PhantomTexture(torvovanAtlasTexture, 1f, 1f);
            torvovanInnerPaybox = new PhantomTexture(torvovanInnerPayboxTexture, 0.1109375f, 0.16111112f);
            torvovanOuterPaybox = new PhantomTexture(torvovanOuterPayboxTexture, 0.1109375f, 0.16111112f);
            torvovanPayline = new PhantomTexture(torvovanPaylineTexture);
            torvovanPaylineSurround = new PhantomTexture(torvovanPaylineSurroundTexture, 0.0140625f, 0.025f);
            if (CONFIG_drawSkittles)
            {
                torvovanSkittles = new PhantomTexture(torvovanSkittlesTexture);
            }
            if (payglass1Texture != null) payglass1Drawable = new PhantomTexture(payglass1Texture, 1f, 1f);
            if (payglass2Texture != null) payglass2Drawable = new PhantomTexture(payglass2Texture, 1f, 1f);
            if (payglass3Texture != null) payglass3Drawable = new PhantomTexture(payglass3Texture, 1f, 1f);
            if (payglass4Texture != null) payglass4Drawable = new PhantomTexture(payglass4Texture, 1f, 1f);
            if (payglass5Texture != null) payglass5Drawable = new PhantomTexture(payglass5Texture, 1f, 1f);
            if (payglass6Texture != null) payglass6Drawable = new PhantomTexture(payglass6Texture, 1f, 1f);
            if (payglass7Texture != null) payglass7Drawable = new PhantomTexture(payglass7Texture, 1f, 1f);
        }

        /// <summary>
        /// Builds the tile maps from the loaded sheets. AddTexture appends another sheet to a map
        /// that already exists, so one map spans several sheets; the big-win frame ranges queued in
        /// SetSlotToPayout (0–28, 0–26 and 0–55) reach into those added sheets.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();
            anticipationTileMap = new PhantomTileMap(anticipationTexture, 0.1546875f, 0.7625f, 128f, 256f, 8, 2, 0, 1024f, 512f);
            fiveOfAKindTileMap[0] = new PhantomTileMap(fiveOfAKindSingularTexture, 0.46875f, 0.1388889f, 510f, 100f, 2, 8, 1, 1024f, 1024f);
            fiveOfAKindTileMap[1] = new PhantomTileMap(fiveOfAKindPluralTexture, 0.46875f, 0.1388889f, 510f, 100f, 2, 8, 1, 1024f, 1024f);
            m_pFiveKindNumberTilemap = new PhantomTileMap(FiveOfAKind_NumbersTexture2D, 0.1f, 0.17777778f, 128f, 128f, 8, 8, 0, 1024f, 1024f);
            m_pWinAnimationTilemap = new PhantomTileMap(gfx5x4WinAnimationTilemap, 0.16015625f, 0.125f, 205f, 90f, 4, 9, 1, 1024f, 1024f);
            // Paybox animation spread over two sheets, PayboxAnim.000 and PayboxAnim.001.
            torvovanPaylineAnimationTileMap = new PhantomTileMap(torvovanPaylineAnimation1Texture, 0.1109375f, 0.16111112f, 128f, 128f, 8, 8, 0, 1024f, 1024f);
            torvovanPaylineAnimationTileMap.AddTexture(torvovanPaylineAnimation2Texture, 8, 4, 1024f, 512f);
            m_pBigWinTilemap[0] = new PhantomTileMap(gfx5x4AnimBigWin0, 0.625f, 0.2777778f, 510f, 126f, 2, 8, 1, 1024f, 1024f);
            m_pBigWinTilemap[0].AddTexture(gfx5x4AnimBigWin1, 2, 7, 1024f, 1024f);
            // Must follow the same flag as the loader: the static branch makes a map of one tile
            // from each still image, and the other branch chains the four super and five mega
            // sheets.
            if (CONFIG_StaticSuperAndMegaBigWin)
            {
                m_pBigWinTilemap[1] = new PhantomTileMap(gfx5x4AnimSuperBigWin0, 0.625f, 0.32777777f, 510f, 236f, 1, 1, 1, 512f, 256f);
                m_pBigWinTilemap[2] = new PhantomTileMap(gfx5x4AnimMegaWin0, 0.625f, 0.37222221f, 510f, 168f, 1, 1, 1, 512f, 256f);
            }
            else
            {
                m_pBigWinTilemap[1] = new PhantomTileMap(gfx5x4AnimSuperBigWin0, 0.625f, 0.35277778f, 510f, 254f, 2, 4, 1, 1024f, 1024f);
                m_pBigWinTilemap[1].AddTexture(gfx5x4AnimSuperBigWin1, 2, 4, 1024f, 1024f);
                m_pBigWinTilemap[1].AddTexture(gfx5x4AnimSuperBigWin2, 2, 4, 1024f, 1024f);
                m_pBigWinTilemap[1].AddTexture(gfx5x4AnimSuperBigWin3, 2, 2, 1024f, 512f);
                m_pBigWinTilemap[2] = new PhantomTileMap(gfx5x4AnimMegaWin0, 0.625f, 0.37222221f, 510f, 168f, 2, 6, 1, 1024f, 1024f);
                m_pBigWinTilemap[2].AddTexture(gfx5x4AnimMegaWin1, 2, 6, 1024f, 1024f);
                m_pBigWinTilemap[2].AddTexture(gfx5x4AnimMegaWin2, 2, 6, 1024f, 1024f);
                m_pBigWinTilemap[2].AddTexture(gfx5x4AnimMegaWin3, 2, 6, 1024f, 1024f);
                m_pBigWinTilemap[2].AddTexture(gfx5x4AnimMegaWin4, 2, 6, 1024f, 1024f);
            }
        }

        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();
            // Plays anticipation frames 0 to 14 and loops them until HandleReelLandedEvent stops
            // the sprite.
            anticipationAnimatingTileMap = new AnimatingTileMap(anticipationTileMap, 0, 14, 16f);
            anticipationAnimatingTileMap.SetLoopFlag(true);
        }

        /// <summary>
        /// Builds every bitmap font, either from glyph rects given as fractions of the font texture
        /// or from per-character widths. The canvas slot type takes both its bet-per-line and
        /// lines-played digits, plus '.', ',' and '$', from Canvas_BetPerLineFont; the other types
        /// cut plain digits from the main atlas.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
            if (this.m_eSlotType == SlotTypes.TORVOVAN_5X4_HHSR_CANVAS)
            {
                torvovanCreditsPerLineFont = new PhantomFont(texture2dCanvas_BetPerLineFont, 512f, 32f);
                torvovanCreditsPerLineFont.AddCharacter('0', new PhantomRect(0f, 0f, 0.048828125f, 1f));
                torvovanCreditsPerLineFont.AddCharacter('1', new PhantomRect(0.048828125f, 0f, 0.02734375f, 1f));
                torvovanCreditsPerLineFont.AddCharacter('2', new PhantomRect(0.09765625f, 0f, 0.04296875f, 1f));
                torvovanCreditsPerLineFont.AddCharacter('3', new PhantomRect(0.14648438f, 0f, 0.04296875f, 1f));
                torvovanCreditsPerLineFont.AddCharacter('4', new PhantomRect(0.1953125f, 0f, 0.044921875f, 1f));
                torvovanCreditsPerLineFont.AddCharacter('5', new PhantomRect(0.24414062f, 0f, 0.041015625f, 1f));
                torvovanCreditsPerLineFont.AddCharacter('6', new PhantomRect(0.29296875f, 0f, 0.04296875f, 1f));
                torvovanCreditsPerLineFont.AddCharacter('7', new PhantomRect(0.34179688f, 0f, 0.041015625f, 1f));
                torvovanCreditsPerLineFont.AddCharacter('8', new PhantomRect(0.390625f, 0f, 0.04296875f, 1f));
                torvovanCreditsPerLineFont.AddCharacter('9', new PhantomRect(0.43945312f, 0f, 0.04296875f, 1f));
                torvovanCreditsPerLineFont.AddCharacter('.', new PhantomRect(0.48828125f, 0f, 0.013671875f, 1f));
                torvovanCreditsPerLineFont.AddCharacter(',', new PhantomRect(0.5371094f, 0f, 0.015625f, 1f));
                torvovanCreditsPerLineFont.AddCharacter('$', new PhantomRect(0.5859375f, 0f, 0.017578125f, 1f));
                torvovanCreditsPerLineFont.SetPixelPerScreenDimensions(1280f, 720f);
                torvovanLinesPlayedFont = new PhantomFont(texture2dCanvas_BetPerLineFont, 512f, 32f);
                torvovanLinesPlayedFont.SetPixelPerScreenDimensions(1280f, 720f);
                torvovanLinesPlayedFont.AddCharacter('0', new PhantomRect(0f, 0f, 0.048828125f, 1f));
                torvovanLinesPlayedFont.AddCharacter('1', new PhantomRect(0.048828125f, 0f, 0.02734375f, 1f));
                torvovanLinesPlayedFont.AddCharacter('2', new PhantomRect(0.09765625f, 0f, 0.04296875f, 1f));
                torvovanLinesPlayedFont.AddCharacter('3', new PhantomRect(0.14648438f, 0f, 0.04296875f, 1f));
                torvovanLinesPlayedFont.AddCharacter('4', new PhantomRect(0.1953125f, 0f, 0.044921875f, 1f));
                torvovanLinesPlayedFont.AddCharacter('5', new PhantomRect(0.24414062f, 0f, 0.041015625f, 1f));
                torvovanLinesPlayedFont.AddCharacter('6', new PhantomRect(0.29296875f, 0f, 0.04296875f, 1f));
                torvovanLinesPlayedFont.AddCharacter('7', new PhantomRect(0.34179688f, 0f, 0.041015625f, 1f));
                torvovanLinesPlayedFont.AddCharacter('8', new PhantomRect(0.390625f, 0f, 0.04296875f, 1f));
                torvovanLinesPlayedFont.AddCharacter('9', new PhantomRect(0.43945312f, 0f, 0.04296875f, 1f));
                torvovanLinesPlayedFont.AddCharacter('.', new PhantomRect(0.48828125f, 0f, 0.013671875f, 1f));
                torvovanLinesPlayedFont.AddCharacter(',', new PhantomRect(0.5371094f, 0f, 0.015625f, 1f));
                torvovanLinesPlayedFont.AddCharacter('$', new PhantomRect(0.5859375f, 0f, 0.017578125f, 1f));
            }
            else
            {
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
            }
            // The win-meter fonts give each character a width instead of a rect. Digits, '+' and
            // 'x' share one width per size (54, 41 and 28), while '$', '.' and ',' are narrower.
            winMeterLargeFont = new PhantomFont(fontWinMeterFontL, 58, 78, 15, 1024f, 128f);
            winMeterLargeFont.SetPixelPerScreenDimensions(1280f, 720f);
            winMeterLargeFont.AddCharacter('$', 37);
            winMeterLargeFont.AddCharacter('.', 25);
            winMeterLargeFont.AddCharacter('0', 54);
            winMeterLargeFont.AddCharacter('1', 54);
            winMeterLargeFont.AddCharacter('2', 54);
            winMeterLargeFont.AddCharacter('3', 54);
            winMeterLargeFont.AddCharacter('4', 54);
            winMeterLargeFont.AddCharacter('5', 54);
            winMeterLargeFont.AddCharacter('6', 54);
            winMeterLargeFont.AddCharacter('7', 54);
            winMeterLargeFont.AddCharacter('8', 54);
            winMeterLargeFont.AddCharacter('9', 54);
            winMeterLargeFont.AddCharacter('+', 54);
            winMeterLargeFont.AddCharacter('x', 54);
            winMeterLargeFont.AddCharacter(',', 26);
            winMeterMediumFont = new PhantomFont(fontWinMeterFontM, 42, 78, 15, 1024f, 128f);
            winMeterMediumFont.SetPixelPerScreenDimensions(1280f, 720f);
            winMeterMediumFont.AddCharacter('$', 29);
            winMeterMediumFont.AddCharacter('.', 22);
            winMeterMediumFont.AddCharacter('0', 41);
            winMeterMediumFont.AddCharacter('1', 41);
            winMeterMediumFont.AddCharacter('2', 41);
            winMeterMediumFont.AddCharacter('3', 41);
            winMeterMediumFont.AddCharacter('4', 41);
            winMeterMediumFont.AddCharacter('5', 41);
            winMeterMediumFont.AddCharacter('6', 41);
            winMeterMediumFont.AddCharacter('7', 41);
            winMeterMediumFont.AddCharacter('8', 41);
            winMeterMediumFont.AddCharacter('9', 41);
            winMeterMediumFont.AddCharacter('+', 41);
            winMeterMediumFont.AddCharacter('x', 41);
            winMeterMediumFont.AddCharacter(',', 23);
            winMeterSmallFont = new PhantomFont(fontWinMeterFontS, 30, 78, 15, 512f, 128f);
            winMeterSmallFont.SetPixelPerScreenDimensions(1280f, 720f);
            winMeterSmallFont.AddCharacter('$', 21);
            winMeterSmallFont.AddCharacter('.', 14);
            winMeterSmallFont.AddCharacter('0', 28);
            winMeterSmallFont.AddCharacter('1', 28);
            winMeterSmallFont.AddCharacter('2', 28);
            winMeterSmallFont.AddCharacter('3', 28);
            winMeterSmallFont.AddCharacter('4', 28);
            winMeterSmallFont.AddCharacter('5', 28);
            winMeterSmallFont.AddCharacter('6', 28);
            winMeterSmallFont.AddCharacter('7', 28);
            winMeterSmallFont.AddCharacter('8', 28);
            winMeterSmallFont.AddCharacter('9', 28);
            winMeterSmallFont.AddCharacter('+', 28);
            winMeterSmallFont.AddCharacter('x', 28);
            winMeterSmallFont.AddCharacter(',', 16);
            // Small digits cut from the main atlas for the line markers.
            skittlesFont = new PhantomFont(torvovanAtlasTexture, 1024f, 1024f);
            skittlesFont.AddCharacter('0', new PhantomRect(0.5029297f, 0.3486328f, 0.009765625f, 0.0126953125f));
            skittlesFont.AddCharacter('1', new PhantomRect(0.51464844f, 0.3486328f, 0.0078125f, 0.0126953125f));
            skittlesFont.AddCharacter('2', new PhantomRect(0.5263672f, 0.3486328f, 0.009765625f, 0.0126953125f));
            skittlesFont.AddCharacter('3', new PhantomRect(0.53808594f, 0.3486328f, 0.0107421875f, 0.0126953125f));
            skittlesFont.AddCharacter('4', new PhantomRect(0.5498047f, 0.3486328f, 0.0107421875f, 0.0126953125f));
            skittlesFont.AddCharacter('5', new PhantomRect(0.56152344f, 0.3486328f, 0.009765625f, 0.0126953125f));
            skittlesFont.AddCharacter('6', new PhantomRect(0.5732422f, 0.3486328f, 0.0107421875f, 0.0126953125f));
            skittlesFont.AddCharacter('7', new PhantomRect(0.58496094f, 0.3486328f, 0.0107421875f, 0.0126953125f));
            skittlesFont.AddCharacter('8', new PhantomRect(0.5966797f, 0.3486328f, 0.0107421875f, 0.0126953125f));
            skittlesFont.AddCharacter('9', new PhantomRect(0.60839844f, 0.3486328f, 0.009765625f, 0.0126953125f));
            // Credits font shared by the credits, bet and free-spins-remaining texts; it holds
            // digits plus '$', ',' and '.'.
            torvovanDashboardCreditsFont = new PhantomFont(texture2dCanvas_CreditsBetFont, 256f, 32f);
            torvovanDashboardCreditsFont.AddCharacter('0', new PhantomRect(0f, 0f, 0.0546875f, 1f));
            torvovanDashboardCreditsFont.AddCharacter('1', new PhantomRect(0.05859375f, 0f, 0.0546875f, 1f));
            torvovanDashboardCreditsFont.AddCharacter('2', new PhantomRect(0.1171875f, 0f, 0.0546875f, 1f));
            torvovanDashboardCreditsFont.AddCharacter('3', new PhantomRect(0.17578125f, 0f, 0.0546875f, 1f));
            torvovanDashboardCreditsFont.AddCharacter('4', new PhantomRect(0.234375f, 0f, 0.0546875f, 1f));
            torvovanDashboardCreditsFont.AddCharacter('5', new PhantomRect(0.29296875f, 0f, 0.0546875f, 1f));
            torvovanDashboardCreditsFont.AddCharacter('6', new PhantomRect(0.3515625f, 0f, 0.0546875f, 1f));
            torvovanDashboardCreditsFont.AddCharacter('7', new PhantomRect(0.41015625f, 0f, 0.0546875f, 1f));
            torvovanDashboardCreditsFont.AddCharacter('8', new PhantomRect(0.46875f, 0f, 0.0546875f, 1f));
            torvovanDashboardCreditsFont.AddCharacter('9', new PhantomRect(0.52734375f, 0f, 0.0546875f, 1f));
            torvovanDashboardCreditsFont.AddCharacter('$', new PhantomRect(0.5859375f, 0f, 0.03515625f, 1f));
            torvovanDashboardCreditsFont.AddCharacter(',', new PhantomRect(0.64453125f, 0f, 0.02734375f, 1f));
            torvovanDashboardCreditsFont.AddCharacter('.', new PhantomRect(0.703125f, 0f, 0.0234375f, 1f));
            // Printable ASCII laid out in three rows of the texture, starting at v 0, 1/3 and 2/3.
            // The center font below repeats this layout on its own texture so that the two layers
            // line up.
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
            torvovanMessageCenterFont.SetOverlap(14, 0);
            torvovanMessageStrokeFont.SetOverlap(14, 0);
        }

        /// <summary>
        /// Creates the dashboard texts. The fonts must already exist, so InitPhantomFonts has to
        /// run first. Anchors are either fixed points, moved slightly for the wide case, or points
        /// SlotUtilityFunctions returns for the slot type.
        /// </summary>
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();
            betText = new PhantomText(torvovanDashboardCreditsFont);
            betText.SetCenterAligned();
            betText.SetMiddleAligned();
            if (this.m_eSlotType == SlotTypes.TORVOVAN_5X4_WIDE_CASE)
            {
                betText.SetAnchorPosition(new PhantomPoint(0.5640625f, 0.8125f));
            }
            else
            {
                betText.SetAnchorPosition(new PhantomPoint(0.57421875f, 0.80972224f));
            }
            // Its anchor here is only a starting point; RenderGameOverlay moves it to the anchor
            // for the current big-win level before each draw.
            bigWinText = new PhantomText(winMeterLargeFont);
            bigWinText.SetMiddleAligned();
            bigWinText.SetCenterAligned();
            bigWinText.SetAnchorPosition(0.50039065f, 0.09166667f);
            creditsText = new PhantomText(torvovanDashboardCreditsFont);
            creditsText.SetCenterAligned();
            creditsText.SetMiddleAligned();
            if (this.m_eSlotType == SlotTypes.TORVOVAN_5X4_WIDE_CASE)
            {
                creditsText.SetAnchorPosition(new PhantomPoint(0.4375f, 0.8125f));
            }
            else
            {
                creditsText.SetAnchorPosition(new PhantomPoint(0.4375f, 0.80972224f));
            }
            freeSpinsRemainingText = new PhantomText(torvovanDashboardCreditsFont);
            freeSpinsRemainingText.SetCenterAligned();
            freeSpinsRemainingText.SetMiddleAligned();
            freeSpinsRemainingText.SetAnchorPosition(SlotUtilityFunctions.GetFreeSpinCounterTextAnchorPoint(m_eSlotType));
            // Starts with the small font. RenderCreditAndBetInformation swaps the font every frame
            // to fit the win string.
            winText = new PhantomText(winMeterSmallFont);
            winText.SetCenterAligned();
            winText.SetMiddleAligned();
            winText.SetAnchorPosition(new PhantomPoint(0.71054685f, 0.7777778f));
            torvovanCreditsPerLineText = new PhantomText(torvovanCreditsPerLineFont);
            torvovanCreditsPerLineText.SetAnchorPosition(SlotUtilityFunctions.GetBetPerLineTextAnchorPoint(m_eSlotType));
            torvovanLinesPlayedText = new PhantomText(torvovanLinesPlayedFont);
            torvovanLinesPlayedText.SetCenterAligned();
            torvovanLinesPlayedText.SetMiddleAligned();
            torvovanLinesPlayedText.SetAnchorPosition(SlotUtilityFunctions.GetLinesBetTextAnchorPoint(m_eSlotType));
            // Both message layers share one anchor, which SetMessagePosition later moves for both
            // at once.
            torvovanMessageCenterText = new PhantomText(torvovanMessageCenterFont);
            torvovanMessageCenterText.SetAnchorPosition(new PhantomPoint(0.5f, 0.745f));
            torvovanMessageStrokeText = new PhantomText(torvovanMessageStrokeFont);
            torvovanMessageStrokeText.SetAnchorPosition(new PhantomPoint(0.5f, 0.745f));
        }

        /// <summary>
        /// Sprites wrap the tile maps, animating tile maps and particle systems.
        /// InitPhantomTileMaps, InitAnimatingTileMaps and the asset load therefore have to come
        /// first.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            // Both banners stay hidden until StartFiveOfAKindAnim shows one of them.
            fiveOfAKindSprite[0] = new PhantomSprite(fiveOfAKindTileMap[0]);
            fiveOfAKindSprite[0].SetMidPosition(fiveOfAKindAnimCoord);
            fiveOfAKindSprite[0].SetVisible(false);
            fiveOfAKindSprite[1] = new PhantomSprite(fiveOfAKindTileMap[1]);
            fiveOfAKindSprite[1].SetMidPosition(fiveOfAKindAnimCoord);
            fiveOfAKindSprite[1].SetVisible(false);
            m_pReelAnticipationSprite = new PhantomSprite(anticipationAnimatingTileMap);
            // Fully faded out, so nothing shows until DoReelAnticipation queues a fade-in.
            m_pReelAnticipationSprite.SetFadeLevel(0f);
            // All three big-win sprites start invisible; SetSlotToPayout raises the fade of the
            // chosen one to 1.
            for (int i = 0; i < 3; i++)
            {
                m_pBigWinSprite[i] = new PhantomSprite(m_pBigWinTilemap[i]);
                m_pBigWinSprite[i].SetFadeLevel(0f);
            }
            // Each level is centred at its own height to suit its artwork.
            m_pBigWinSprite[0].SetMidPosition(0.5f, 0.15694444f);
            m_pBigWinSprite[1].SetMidPosition(0.5f, 0.25833333f);
            m_pBigWinSprite[2].SetMidPosition(0.5f, 0.20416667f);
            m_pFiveKindNumberSprite = new PhantomSprite(m_pFiveKindNumberTilemap);
            m_pFiveKindNumberSprite.SetFadeLevel(0f);
            for (int i = 0; i < 3; i++)
            {
                // Every spray is centred at the same point over the reels.
                pCoinSpray[i] = new PhantomSprite(pCoinSprayParticleSystem[i]);
                pCoinSpray[i].SetMidPosition(0.5f, 0.43055555f);
            }
            miniCoinSpraySprite = new PhantomSprite(miniCoinSprayParticle);
            miniCoinSpraySprite.SetMidPosition(0.5f, 0.5f);
            playButtonParticleSprite = new PhantomSprite(playButtonParticleSystem);
            // Only the play button's draw rect is needed, to centre the particles on it, so the
            // four other outputs all go into unusedRect.
            PhantomRect playRect, unusedRect;
            SlotUtilityFunctions.GetTORVOVANPlayButtonRects(out playRect, out unusedRect, out unusedRect, out unusedRect, out unusedRect, m_eSlotType);
            playButtonParticleSprite.SetMidPosition(playRect.Center());
        }

        /// <summary>
        /// Builds the case and dashboard buttons and connects each one to its handler. Sounds come
        /// from the samples loaded in InitAssetBundles and images from the atlases wrapped in
        /// InitPhantomTextures, so both must already be in place.
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();
            PhantomRect drawRect, touchRect, normalUVRect, hoverUVRect, pressedUVRect;
            // The collect button cashes out and is bound to the C key.
            SlotUtilityFunctions.GetTORVOVANCollectButtonRects(out drawRect, out touchRect, out hoverUVRect, out pressedUVRect, m_eSlotType);
            collectButton = new PhantomButton(drawRect, touchRect, torvovanAtlas, hoverUVRect, pressedUVRect);
            collectButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleCashOutButtonEvent);
            collectButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            collectButton.SetKeybind(KeyCode.C);
            // The lines-minus button has no key; lines-plus is bound to L.
            SlotUtilityFunctions.GetTORVOVANLinesPlayedMinusButtonRects(out drawRect, out touchRect, out hoverUVRect, out pressedUVRect, m_eSlotType);
            linesPlayedMinusButton = new PhantomButton(drawRect, touchRect, torvovanAtlas, hoverUVRect, pressedUVRect);
            linesPlayedMinusButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleSelectLinesMinusButtonEvent);
            linesPlayedMinusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            SlotUtilityFunctions.GetTORVOVANLinesPlayedPlusButtonRects(out drawRect, out touchRect, out hoverUVRect, out pressedUVRect, m_eSlotType);
            linesPlayedPlusButton = new PhantomButton(drawRect, touchRect, torvovanAtlas, hoverUVRect, pressedUVRect);
            linesPlayedPlusButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleSelectLinesButtonEvent);
            linesPlayedPlusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            linesPlayedPlusButton.SetKeybind(KeyCode.L);
            // The bet-per-line buttons step the bet per line through the same handlers as the
            // BET_ONE actions; only the plus button has a key, N.
            SlotUtilityFunctions.GetTORVOVANCreditsPerLineMinusButtonRects(out drawRect, out touchRect, out hoverUVRect, out pressedUVRect, m_eSlotType);
            creditsPerLineMinusButton = new PhantomButton(drawRect, touchRect, torvovanAtlas, hoverUVRect, pressedUVRect);
            creditsPerLineMinusButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleBetPerLineMinusButtonEvent);
            creditsPerLineMinusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            SlotUtilityFunctions.GetTORVOVANCreditsPerLinePlusButtonRects(out drawRect, out touchRect, out hoverUVRect, out pressedUVRect, m_eSlotType);
            creditsPerLinePlusButton = new PhantomButton(drawRect, touchRect, torvovanAtlas, hoverUVRect, pressedUVRect);
            creditsPerLinePlusButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleBetPerLineButtonEvent);
            creditsPerLinePlusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            creditsPerLinePlusButton.SetKeybind(KeyCode.N);
            // The spin buttons take a normal-state UV rect in addition to the hover and pressed
            // ones.
            SlotUtilityFunctions.GetTORVOVANMaxBetButtonRects(out drawRect, out touchRect, out normalUVRect, out hoverUVRect, out pressedUVRect, m_eSlotType);
            torvovanMaxBetButton = new PhantomButton(drawRect, touchRect, torvovanAtlas, normalUVRect, hoverUVRect, pressedUVRect);
            torvovanMaxBetButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePlayRepeatBetButtonEvent);
            torvovanMaxBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            torvovanMaxBetButton.SetKeybind(KeyCode.Space);
            SlotUtilityFunctions.GetTORVOVANRepeatBetButtonRects(out drawRect, out touchRect, out normalUVRect, out hoverUVRect, out pressedUVRect, m_eSlotType);
            torvovanRepeatBetButton = new PhantomButton(drawRect, touchRect, torvovanAtlas, normalUVRect, hoverUVRect, pressedUVRect);
            torvovanRepeatBetButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePlayRepeatBetButtonEvent);
            torvovanRepeatBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            torvovanRepeatBetButton.SetKeybind(KeyCode.Space);
            SlotUtilityFunctions.GetTORVOVANPlayButtonRects(out drawRect, out touchRect, out normalUVRect, out hoverUVRect, out pressedUVRect, m_eSlotType);
            torvovanPlayButton = new PhantomButton(drawRect, touchRect, torvovanAtlas, normalUVRect, hoverUVRect, pressedUVRect);
            torvovanPlayButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePlayRepeatBetButtonEvent);
            torvovanPlayButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            torvovanPlayButton.SetKeybind(KeyCode.Space);
            // The menu button opens or steps through the paycharts. Its Period keybind only takes
            // effect while the button is updated, which happens while reels show; while paycharts
            // show, HandleInput maps Period to the next page itself.
            menuButton = new TORVOVANBigDashboardButton(torvovan5x4Atlas, new PhantomPoint(0.25585938f, 0.78125f), new PhantomRect(0.2234375f, 0.72083336f, 0.06484375f, 0.12083333f), new PhantomRect(0.0078125f, 0.00390625f, 0.32421875f, 0.16992188f));
            menuButton.SetMidPosition(new PhantomPoint(0.25585938f, 0.78402776f));
            menuButton.buttonEventHandler = new TORVOVANBigDashboardButton.HandleButtonEvent(HandleMenuButton);
            menuButton.SetPlayAnimations(false);
            menuButton.SetDrawLabel(false);
            menuButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            menuButton.SetKeybind(KeyCode.Period);
            menuButton.SetButtonRects(new PhantomRect(0f, 0f, 0f, 0f), new PhantomRect(0f, 0f, 0f, 0f), new PhantomRect(0.0078125f, 0.00390625f, 0.32421875f, 0.16992188f));
            changeDenomButton = new TORVOVANBigDashboardButton(torvovanAtlas, new PhantomPoint(0.33046874f, 0.77708334f), new PhantomRect(0.305859f, 0.75069445f, 0.0515625f, 0.06388889f), new PhantomRect(0.2783203f, 0.30371094f, 0.05859375f, 0.03515625f));
            changeDenomButton.buttonEventHandler = new TORVOVANBigDashboardButton.HandleButtonEvent(HandleDenomButton);
            changeDenomButton.SetLabelOffset(new PhantomRect(0f, 0.025f, 0f, 0f));
            changeDenomButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            changeDenomButton.SetKeybind(KeyCode.I);
            // The bet-step buttons move the total bet through fixed tiers; see
            // HandleIncreaseBetButton and HandleDecreaseBetButton.
            decreaseBetButton = new TORVOVANSmallDashboardButton(torvovan5x4Atlas, new PhantomPoint(0.5210937f, 0.80625f), new PhantomRect(0.50703126f, 0.76944447f, 0.028125f, 0.07361111f), new PhantomRect(0.0078125f, 0.80859375f, 0.140625f, 0.103515625f));
            decreaseBetButton.buttonEventHandler = new TORVOVANSmallDashboardButton.HandleButtonEvent(HandleDecreaseBetButton);
            decreaseBetButton.SetPlayAnimations(false);
            increaseBetButton = new TORVOVANSmallDashboardButton(torvovan5x4Atlas, new PhantomPoint(0.6082031f, 0.80625f), new PhantomRect(0.59453124f, 0.76944447f, 0.02734375f, 0.07361111f), new PhantomRect(0.15625f, 0.80859375f, 0.13671875f, 0.103515625f));
            increaseBetButton.buttonEventHandler = new TORVOVANSmallDashboardButton.HandleButtonEvent(HandleIncreaseBetButton);
            increaseBetButton.SetPlayAnimations(false);
            // Uses the same rect for drawing and touch and has no textures, so it works as an
            // invisible hit area over the win meter.
            winAreaCreditsOrCashToggleButton = new PhantomButton(winAreaCashCreditsToggleRect, winAreaCashCreditsToggleRect, (PhantomTexture)null, (PhantomTexture)null, (PhantomTexture)null, (PhantomTexture)null);
            winAreaCreditsOrCashToggleButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleCreditsOrCashButtonEvent);
        }

        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();
            // The renderers take the drawables built in InitPhantomTextures and the payline count.
            // torvovanSkittles is null when skittles are off, so CONFIG_drawSkittles is passed in
            // alongside it.
            highlighter = new TORVOVANPaylineHighlighter(torvovanPaylineSurround, m_eSlotType, m_iNumberOfPaylines);
            paylineRenderer = new TORVOVANPaylineRenderer(torvovanPayline, torvovanInnerPaybox, torvovanOuterPaybox, torvovanPaylineAnimationTileMap, m_eSlotType, m_iNumberOfPaylines);
            skittleRenderer = new TORVOVANSkittleRenderer(torvovanSkittles, m_eSlotType, m_iNumberOfPaylines, CONFIG_drawSkittles);
            payoutMusic = new TORVOVANSlotCounterLoop();
        }

        public override void RenderReelPlateLayer()
        {
            // The case is drawn first, beneath everything the base draws on the reel plate.
            if (CONFIG_drawCaseTexture)
            {
                slotCaseDrawable.DrawMid(0.5f, 0.5f, null);
            }
            base.RenderReelPlateLayer();
        }

        public override void UpdateSlot()
        {
            base.UpdateSlot();
            // Advances the bang-up and stinger playback each frame, passing the pause and focus
            // state to the loop.
            if (payoutMusic != null)
            {
                payoutMusic.Update(isPaused, hasFocus);
            }
        }

        /// <summary>
        /// Central dispatcher for player actions coming from keys and buttons. Most actions follow
        /// one pattern. If their OkTo check passes, they act. Otherwise, while a payout is counting
        /// up, they pay the rest at once; while the five-of-a-kind banner shows, they first stop
        /// it, which queues the win and enters SHOWING_PAYOUTS, and then pay it. A press during a
        /// presentation therefore skips it rather than starting anything new.
        /// </summary>
        public override void FireAction(SlotActions action)
        {
            // Cost of a max-bet spin: the maximum bet per line times the paylines, divided by
            // lines per bet, plus the feature bet at the maximum per line. The multiplication runs
            // before the integer division; for example, a maximum of 5 per line, 40 lines, 1 line
            // per bet and feature bet 0 give 200.
            long maxBetAmount = GetMaxBetPerLine() * m_iNumberOfPaylines / m_iLinesPerBet + m_iFeatureBet * GetMaxBetPerLine();
            long totalBetAmount = GetTotalBetAmount(true);
            switch (action)
            {
                case SlotActions.MAX_BET:
                    // During free spins the max-bet key behaves like repeat bet and never
                    // broadcasts insufficient funds.
                    if (m_bDoingFreeSpins)
                    {
                        if (OkToFireRepeatBet())
                        {
                            DoPlayRepeatBet();
                        }
                        else if (OkayToDoSkillStop())
                        {
                            DoSkillStop();
                        }
                        else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                        {
                            AwardRemainingCredits();
                        }
                        else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
                        {
                            StopFiveOfAKindAnim();
                            AwardRemainingCredits();
                        }
                        break;
                    }
                    if (OkToFireMaxBet())
                    {
                        DoMaxBet();
                    }
                    else if (OkayToDoSkillStop())
                    {
                        DoSkillStop();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                        // After paying out the rest, warns if the credits still fall short of a
                        // max-bet spin.
                        if (m_iCredits < maxBetAmount)
                        {
                            SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
                        }
                    }
                    else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
                    {
                        StopFiveOfAKindAnim();
                        AwardRemainingCredits();
                    }
                    else if (m_iCredits < maxBetAmount)
                    {
                        if (m_eGameState == GameStates.PLACING_BETS || m_eGameState == GameStates.SHOWING_PAYOUTS)
                        {
                            SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
                        }
                    }
                    break;
                case SlotActions.PLAY_REPEAT_BET:
                    if (OkToFireRepeatBet())
                    {
                        DoPlayRepeatBet();
                    }
                    else if (OkayToDoSkillStop())
                    {
                        DoSkillStop();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                        // Outside free spins, warns when the remaining credits cannot cover the
                        // current total bet.
                        if (m_iCredits < totalBetAmount && !m_bDoingFreeSpins)
                        {
                            SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
                        }
                    }
                    else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
                    {
                        StopFiveOfAKindAnim();
                        AwardRemainingCredits();
                    }
                    else if (m_iCredits < totalBetAmount)
                    {
                        if (m_eGameState == GameStates.PLACING_BETS || m_eGameState == GameStates.SHOWING_PAYOUTS)
                        {
                            SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
                        }
                    }
                    break;
                case SlotActions.BET_ONE_CREDIT:
                    if (OkToFireBetOneCredit())
                    {
                        DoBetOneCredit();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                    }
                    else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
                    {
                        StopFiveOfAKindAnim();
                        AwardRemainingCredits();
                    }
                    break;
                case SlotActions.BET_ONE_PAYLINE:
                    if (OkToFireBetOnePayline())
                    {
                        // If the last spin's count-up and the spin itself are finished, the old
                        // result is cleared (winning lines, symbol states, win meter) and the game
                        // returns to PLACING_BETS before the line count changes.
                        if (IsCountupAndSpinCompleted())
                        {
                            m_eGameState = GameStates.PLACING_BETS;
                            ClearWinningLines();
                            SetAllSymbolsState(SymbolStates.IDLE);
                            m_iWinAmount = 0L;
                        }
                        DoBetOnePayline();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                    }
                    else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
                    {
                        StopFiveOfAKindAnim();
                        AwardRemainingCredits();
                    }
                    break;
                case SlotActions.BET_ONE_LESS_CREDIT:
                    if (OkToFireBetOneLessCredit())
                    {
                        DoBetOneLessCredit();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {

                        AwardRemainingCredits();
                    }
                    else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
                    {
                        StopFiveOfAKindAnim();
                        AwardRemainingCredits();
                    }
                    break;
                case SlotActions.BET_ONE_LESS_PAYLINE:
                    if (OkToFireBetOneLessPayline())
                    {
                        if (IsCountupAndSpinCompleted())
                        {
                            m_eGameState = GameStates.PLACING_BETS;
                            ClearWinningLines();
                            SetAllSymbolsState(SymbolStates.IDLE);
                            m_iWinAmount = 0L;
                        }
                        DoBetOneLessPayline();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                    }
                    else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
                    {
                        StopFiveOfAKindAnim();
                        AwardRemainingCredits();
                    }
                    break;
                case SlotActions.SHOW_PREVIOUS_PAYCHART:
                    if (OkToShowOrChangePaychart())
                    {
                        DoShowPreviousPaychart();
                    }
                    break;
                // Opens the paycharts at page 0, or moves to the next page if they are already
                // open (see DoShowNextPaychart).
                case SlotActions.SHOW_PAYCHART:
                    if (OkToShowOrChangePaychart())
                    {
                        DoShowNextPaychart();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                    }
                    else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
                    {
                        StopFiveOfAKindAnim();
                        AwardRemainingCredits();
                    }
                    break;
                case SlotActions.SHOW_NEXT_PAYCHART:
                    if (OkToShowOrChangePaychart())
                    {
                        DoShowNextPaychart();
                    }
                    break;
                case SlotActions.CLOSE_PAYCHARTS:
                    if (OkToShowOrChangePaychart())
                    {
                        DoClosePaycharts();
                    }
                    break;
                case SlotActions.SHOW_INSERT_MONEY:
                    if (OkToShowInsertMoneyDiaglogue())
                    {
                        DoShowInsertMoney();
                    }
                    break;
                case SlotActions.FINISH_PAYOUTS:
                    // Pays out unconditionally; AwardRemainingCredits calls CheckPayoutStatus
                    // itself when nothing is left to pay.
                    AwardRemainingCredits();
                    break;
                case SlotActions.CASH_OUT:
                    if (OkToFireCashOut())
                    {
                        DoCashOut();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                    }
                    else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
                    {
                        StopFiveOfAKindAnim();
                        AwardRemainingCredits();
                    }
                    break;
            }
        }

        public override void DoPlayRepeatBet()
        {
            // After the base starts the spin, the case switches to the repeat-bet button (state
            // 2). The max-bet sound plays only for a max-bet spin outside free spins, and the
            // play-button particles start.
            base.DoPlayRepeatBet();
            m_iMaxRepeatPlayState = 2;
            if (IsAMaxBetSpin() && !m_bDoingFreeSpins)
            {
                m_pSampleMaxBet.Play();
            }
            playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
        }

        public override void DoMaxBet()
        {
            // Same follow-up as DoPlayRepeatBet, except that the max-bet sound plays for any spin
            // outside free spins.
            base.DoMaxBet();
            m_iMaxRepeatPlayState = 2;
            if (!m_bDoingFreeSpins)
            {
                m_pSampleMaxBet.Play();
            }
            playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
        }

        public override void UpdateGame()
        {
            // Runs the slot update, then broadcasts the dashboard state every frame. The win shown
            // is m_iWinAmount normally, and the free-spin win during free spins plus
            // iFreeSpinWinOffset when an offset is set. The flags report whether input is allowed,
            // whether reels show, whether skill stop is off, whether cash-out is allowed and
            // whether reels spin.
            UpdateSlot();
            if (bHasFreeSpinWinOffset)
            {
                SlotEventDispatcher.Broadcast(new SlotEventDashInfo(m_iPaylinesBetCount, m_iBetPerLine, GetTotalBetAmount(), m_iCredits, (!m_bDoingFreeSpins) ? m_iWinAmount : m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_iNumberOfFreeSpins, !bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS, m_eRenderState == RenderStates.SHOWING_REELS, false, m_strEncouragementText, !m_bDoingSkillStop, !bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS, m_eGameState == GameStates.SPINNING_REELS));
            }
            else
            {
                SlotEventDispatcher.Broadcast(new SlotEventDashInfo(m_iPaylinesBetCount, m_iBetPerLine, GetTotalBetAmount(), m_iCredits, (!m_bDoingFreeSpins) ? m_iWinAmount : m_i64FreeSpinWinAmount, m_iNumberOfFreeSpins, !bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS, m_eRenderState == RenderStates.SHOWING_REELS, false, m_strEncouragementText, !m_bDoingSkillStop, !bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS, m_eGameState == GameStates.SPINNING_REELS));
            }
        }

        public override void UpdateGameState()
        {
            // Symbol animations advance before the state handlers, so those handlers see this
            // frame's animation progress.
            int i = 0;
            while (i < animatingSymbolCount)
            {
                animatingSymbols[i].Update();
                i++;
            }
            switch (m_eGameState)
            {
                case GameStates.INSERTING_MONEY:
                    break;
                case GameStates.PLACING_BETS:
                    UpdatePlacingBetsState();
                    break;
                case GameStates.SHOWING_PAYOUTS:
                    // Free spins pay into the free-spin win, not into credits, and have their own
                    // handler.
                    if (m_bDoingFreeSpins)
                    {
                        UpdateFreeSpinsPayingOutState();
                        break;
                    }
                    UpdatePayingOutState();
                    break;
                case GameStates.SHOWING_FIVE_OF_A_KIND:
                    UpdateFiveOfAKindState();
                    break;
                case GameStates.SPINNING_REELS:
                    UpdateSpinningReelsState();
                    break;
                case GameStates.SHOWING_FREE_SPINS_TRIGGERED:
                    UpdateFreeSpinsTriggeredState();
                    break;
                case GameStates.TRANSITION_OUT_OF_FREE_SPINS:
                    UpdateTransitionOutOfFreeSpinMode();
                    break;
                case GameStates.TRANSITION_OUT_OF_BONUS:
                    UpdateTransitionOutOfBonusRound();
                    break;
                case GameStates.SHOWING_BONUS_TRIGGERED:
                    UpdateBonusTriggeredState();
                    break;
            }
            // The paycharts path updates the same reel layers except the game overlay and adds the
            // paycharts, so the reels keep animating behind the help pages.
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
                case RenderStates.SHOWING_BONUS:
                    UpdateBonus();
                    break;
            }
        }

        /// <summary>
        /// Advances both banners each frame. Once both have finished their queued actions, it hands
        /// over to PostFiveOfAKind; StartFiveOfAKindAnim queues actions on only one of them.
        /// </summary>
        public virtual void UpdateFiveOfAKindState()
        {
            fiveOfAKindSprite[0].Update();
            fiveOfAKindSprite[1].Update();
            if (fiveOfAKindSprite[0].ActionsComplete() && fiveOfAKindSprite[1].ActionsComplete())
            {
                PostFiveOfAKind();
            }
        }

        /// <summary>
        /// Ends the five-of-a-kind presentation and starts the payout much as StartCountup does,
        /// without its insta-spin and no-win branches. SetSlotToPayout only takes this path with
        /// insta spins off. It always ends in SHOWING_PAYOUTS with the paying-out tick timer reset,
        /// and it starts no win-meter animation.
        /// </summary>
        public void PostFiveOfAKind()
        {
            // During free spins the free-spin music is turned down to the bang-up volume while the
            // win counts up.
            if (m_bDoingFreeSpins && currentWinningLines.Size() > 0)
            {
                m_pSampleFreeSpinMusic.SetFade(250f, 100, GetFreeSpinMusicVolumeDuringBangup());
            }
            fiveOfAKindSprite[0].SetVisible(false);
            fiveOfAKindSprite[1].SetVisible(false);
            m_pFiveKindNumberSprite.ClearActionsQueue();
            m_pFiveKindNumberSprite.SetFadeLevel(0f);
            // This payout event sends GetTotalBetAmount, as StartCountup does.
            SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(), GetTotalBetAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));
            // The win is added to whatever is still owed rather than replacing it.
            long winAmount = GetTotalWinAmount();
            m_i64CreditsToPayout += winAmount;
            // PlayPayingOutSound also records the count-up start time, start value and win, which
            // the paying-out update reads from its first tick on.
            if (m_i64CreditsToPayout > 0L)
            {
                PlayPayingOutSound();
            }
            if (GetTotalWinAmount() > 0L)
            {
                HandleWinningSpin();
            }
            else if (GetTotalWinAmount() == 0L)
            {
                HandleLosingSpin();
            }
            // Session statistics count only spins outside free spins.
            if (!m_bDoingFreeSpins)
            {
                UpdateSessionStats(PaidForSpin());
            }
            m_eGameState = GameStates.SHOWING_PAYOUTS;
            m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
        }

        /// <summary>
        /// Enables the dashboard buttons only while the reels show, and draws the menu and bet-step
        /// buttons only outside free spins. The denomination button needs OkToFireCashOut to pass,
        /// and both bet-step buttons share OkToFireBetOneCredit.
        /// </summary>
        public virtual void RenderReelPlateButtons()
        {
            if (m_eRenderState == RenderStates.SHOWING_REELS)
            {
                menuButton.SetEnabled(!bInputDisabled);
                changeDenomButton.SetEnabled(!bInputDisabled && OkToFireCashOut());
                decreaseBetButton.SetEnabled(!bInputDisabled && OkToFireBetOneCredit());
                increaseBetButton.SetEnabled(!bInputDisabled && OkToFireBetOneCredit());
            }
            if (!m_bDoingFreeSpins)
            {
                menuButton.Draw();
                if (CONFIG_NeedToDisplayMenuButtons)
                {
                    decreaseBetButton.Draw();
                    increaseBetButton.Draw();
                }
            }
        }

        public override void RenderSlotCaseButtons()
        {
            // Nothing on the case is drawn when the menu buttons are hidden; the enable states
            // then stay as they were last set.
            if (!CONFIG_NeedToDisplayMenuButtons)
            {
                return;
            }
            if (m_eRenderState == RenderStates.SHOWING_REELS)
            {
                SetCaseButtonsEnabled(!bInputDisabled);
            }
            RenderReelPlateButtons();
            collectButton.Draw();
            linesPlayedMinusButton.Draw();
            linesPlayedPlusButton.Draw();
            // The lines-played readout is rebuilt from the current count every frame.
            torvovanLinesPlayedText.SetText(m_iPaylinesBetCount.ToString());
            torvovanLinesPlayedText.Draw(null);
            creditsPerLineMinusButton.Draw();
            creditsPerLinePlusButton.Draw();
            // Shows the bet per line either as a bare number or in the same credits/cash format as
            // the meters.
            if (CONFIG_bShouldDisplayBetPerLineAsCredit)
            {
                torvovanCreditsPerLineText.SetText(m_iBetPerLine.ToString());
            }
            else
            {
                torvovanCreditsPerLineText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine));
            }
            torvovanCreditsPerLineText.Draw(null);
            torvovanMaxBetButton.Draw();
            torvovanRepeatBetButton.Draw();
            torvovanPlayButton.Draw();
        }

        /// <summary>
        /// Shows exactly one of max bet, play and repeat bet according to m_iMaxRepeatPlayState and
        /// enables it with bEnabled; the other two are hidden and disabled. Any other state value
        /// leaves all three as they were. The remaining case buttons follow bInputDisabled instead
        /// of bEnabled.
        /// </summary>
        protected virtual void SetCaseButtonsEnabled(bool bEnabled)
        {
            if (m_iMaxRepeatPlayState == 0)
            {
                torvovanMaxBetButton.SetEnabled(bEnabled);
                torvovanMaxBetButton.SetVisible(true);
                torvovanRepeatBetButton.SetEnabled(false);
                torvovanRepeatBetButton.SetVisible(false);
                torvovanPlayButton.SetEnabled(false);
                torvovanPlayButton.SetVisible(false);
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
            collectButton.SetEnabled(!bInputDisabled);
            linesPlayedMinusButton.SetEnabled(!bInputDisabled);
            linesPlayedPlusButton.SetEnabled(!bInputDisabled);
            creditsPerLineMinusButton.SetEnabled(!bInputDisabled);
            creditsPerLinePlusButton.SetEnabled(!bInputDisabled);
        }

        /// <summary>
        /// Draws the credits and bet meters, the win-meter animation with the mini coin spray, and
        /// the win amount. The meters are skipped when the menu buttons are hidden.
        /// </summary>
        public override void RenderCreditAndBetInformation()
        {
            if (CONFIG_NeedToDisplayMenuButtons)
            {
                creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine));
                creditsText.DrawWithinWidth(0.15625f);
                betText.SetText(PhantomSlotUtil.GetCreditsString(GetTotalBetAmount(), m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine));
                betText.DrawWithinWidth(0.046875f);
            }
            // Steps the animation one frame whenever more than 77 ms have passed and wraps after
            // 13 frames. The first pass fades in with alpha frame/12 (frame 6 is at 0.5, frame 12
            // is opaque), and later passes draw fully opaque.
            if (bShowingWinAnimation)
            {
                if (PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 77f)
                {
                    if (++currentWinAnimFrame >= 13)
                    {
                        currentWinAnimFrame = 0;
                        bWinAnimFirstLoop = false;
                    }
                    lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
                }
                if (bWinAnimFirstLoop)
                {
                    RenderTransform fadeTransform = new RenderTransform();
                    fadeTransform.color.a = currentWinAnimFrame / 12f;
                    m_pWinAnimationTilemap.DrawMid(currentWinAnimFrame, winAnimDrawRect.Center(), fadeTransform);
                }
                else
                {
                    m_pWinAnimationTilemap.DrawMid(currentWinAnimFrame, winAnimDrawRect.Center(), null);
                }
            }
            else
            {
                // With no win animation running, the mini coin spray is asked to stop on every
                // frame.
                miniCoinSpraySprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
            }
            miniCoinSpraySprite.Update();
            miniCoinSpraySprite.Draw();
            if (CONFIG_NeedToDisplayMenuButtons)
            {
                // During free spins the win meter shows the running free-spin total instead of the
                // last win.
                long winAmount = m_iWinAmount;
                if (m_bDoingFreeSpins)
                {
                    winAmount = m_i64FreeSpinWinAmount;
                }
                string str = PhantomSlotUtil.GetCreditsString(winAmount, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine);
                // The font follows the string length. Credits of up to 3 characters use the large
                // font, 4 the medium, more the small. Cash uses large up to 5 characters and
                // medium at 6. A 6-character cash string such as "$12.50" therefore gets the
                // medium font.
                if (!m_bShowAsCash)
                {
                    if (str.Length <= 3)
                    {
                        winText.SetFont(winMeterLargeFont);
                    }
                    else if (str.Length <= 4)
                    {
                        winText.SetFont(winMeterMediumFont);
                    }
                    else
                    {
                        winText.SetFont(winMeterSmallFont);
                    }
                }
                else if (str.Length <= 5)
                {
                    winText.SetFont(winMeterLargeFont);
                }
                else if (str.Length <= 6)
                {
                    winText.SetFont(winMeterMediumFont);
                }
                else
                {
                    winText.SetFont(winMeterSmallFont);
                }
                winText.SetText(str);
                winText.DrawWithinWidth(0.1484375f);
            }
        }

        /// <summary>
        /// Draws the denomination badge and the one-line message under the reels. The message is
        /// chosen from the game state every frame.
        /// </summary>
        public override void RenderDashboardInformationText()
        {
            if (drawDenom)
            {
                if (denomFixedAtOneCent)
                {
                    largeOneCent.DrawMid(0.33046874f, 0.77708334f, null);
                }
                else
                {
                    // The first entry whose denomination matches is drawn and the search stops;
                    // nothing is drawn if there is no match.
                    for (int i = 0; i < 17; i++)
                    {
                        if (m_eCurrentDenomination == denomValues[i])
                        {
                            torvovanAtlas.Draw(denomDrawRects[i], denomUVRects[i], null);
                            break;
                        }
                    }
                }
            }
            // Message precedence: the current winning line's text in its paybox colour while
            // paying out, then "Bonus Trigger" for either trigger state, "Good Luck!" while the
            // reels of a non-free spin are spinning, "Bonus Reels In Play" for the rest of free
            // spins, and otherwise nothing.
            if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
            {
                SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text, currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
            }
            else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                SetMessageText("Bonus Trigger", new PhantomColor(1f, 1f, 1f, 1f));
            }
            else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                SetMessageText("Bonus Trigger", new PhantomColor(1f, 1f, 1f, 1f));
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
            // During free spins the message moves slightly left of centre.
            if (m_bDoingFreeSpins)
            {
                SetMessagePosition(0.47f, 0.745f);
            }
            else
            {
                SetMessagePosition(0.5f, 0.745f);
            }
            // Both layers are drawn with the same squashed scale; the stroke goes first so the
            // tinted center text sits on top.
            RenderTransform transform = new RenderTransform();
            transform.xScale = 0.65f;
            transform.yScale = 0.9f;
            torvovanMessageStrokeText.Draw(transform);
            torvovanMessageCenterText.Draw(transform);
        }

        public override string GetFreeSpinsPaidText(long credits)
        {
            // Amount texts are formatted with the same denomination, cash/credits and bet-per-line
            // settings as the meters.
            return "Free Spins Pay " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine);
        }

        public override string GetBonusPaidText(long credits)
        {
            return "Bonus Pay " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine);
        }

        public override string GetLinePayText(int paylineIndex, long creditsWon)
        {
            return "Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine);
        }

        /// <summary>
        /// Both layers get the text, but only the center layer takes the colour, so the stroke
        /// layer keeps its own.
        /// </summary>
        public void SetMessageText(string text, PhantomColor color)
        {
            torvovanMessageStrokeText.SetText(text);
            torvovanMessageCenterText.SetText(text);
            torvovanMessageCenterText.SetColor(color);
        }

        /// <summary>
        /// Keeps the two layers on the same anchor so they stay aligned.
        /// </summary>
        public void SetMessagePosition(float x, float y)
        {
            torvovanMessageStrokeText.SetAnchorPosition(x, y);
            torvovanMessageCenterText.SetAnchorPosition(x, y);
        }

        /// <summary>
        /// Resets the presentation state before the assets load and runs InitCoords, which
        /// InitButtons later needs for the toggle rect. The game starts with the max-bet button
        /// (state 0), no big-win level (-1) and a 1000 ms winning-line cycle.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            InitCoords();
            bDoingAnticipation = false;
            bShowingWinAnimation = false;
            currentWinAnimFrame = 0;
            bInputDisabled = false;
            m_bIncreasedPaylineBetCount = false;
            bShowingBigWin = false;
            iBigWinType = -1;
            m_fPaylineCycleRate = 1000f;
            lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
            m_bShouldDoFreeSpinMusicFadeIn = false;
            m_iMaxRepeatPlayState = 0;
        }

        public override void InitCoords()
        {
            base.InitCoords();
            // Fills the hit rect of the credits/cash toggle for the current slot type.
            SlotUtilityFunctions.GetWinAreaCashCreditsToggleRect(out winAreaCashCreditsToggleRect, m_eSlotType);
        }

        /// <summary>
        /// Updates and draws the overlay in a fixed order: anticipation glow, five-of-a-kind number
        /// and banners, big-win sprites with their coin sprays, the big-win amount, and the
        /// play-button particles last, on top.
        /// </summary>
        public override void RenderGameOverlay()
        {
            m_pReelAnticipationSprite.Update();
            m_pReelAnticipationSprite.Draw();
            m_pFiveKindNumberSprite.Update();
            m_pFiveKindNumberSprite.Draw();
            fiveOfAKindSprite[0].Draw();
            fiveOfAKindSprite[1].Draw();
            for (int i = 0; i < 3; i++)
            {
                m_pBigWinSprite[i].Update();
                m_pBigWinSprite[i].Draw();
                pCoinSpray[i].Update();
                pCoinSpray[i].Draw();
            }
            // The amount is drawn only while a big win is in effect and m_bShowBigWinText allows
            // it, at the anchor for that level.
            if (bShowingBigWin && m_bShowBigWinText)
            {
                switch (iBigWinType)
                {
                    case 0:
                        bigWinText.SetAnchorPosition(BigWinTextAnchorPoints[0]);
                        break;
                    case 1:
                        bigWinText.SetAnchorPosition(BigWinTextAnchorPoints[1]);
                        break;
                    case 2:
                        bigWinText.SetAnchorPosition(BigWinTextAnchorPoints[2]);
                        break;
                }
                // Shows m_iWinAmount, which grows tick by tick as the payout counts up.
                bigWinText.SetText(PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine));
                bigWinText.Draw(null);
                // How long the big-win sound runs before the payout music returns: 7000 ms for big
                // and super, 36000 ms for mega. After that the music fades in over 500 ms, once
                // per big win, because StartCountup had set its volume to 0.
                float bigWinSoundDuration = 0f;
                switch (iBigWinType)
                {
                    case 0:
                        bigWinSoundDuration = 7000f;
                        break;
                    case 1:
                        bigWinSoundDuration = 7000f;
                        break;
                    case 2:
                        bigWinSoundDuration = 36000f;
                        break;
                }
                if (!bigWinSoundDone && PhantomUtil.PhantomGetTimeMS() - bigWinTimer >= bigWinSoundDuration)
                {
                    bigWinSoundDone = true;
                    payoutMusic.SetFadeIn(500f);
                }
            }
            playButtonParticleSprite.Update();
            playButtonParticleSprite.Draw();
        }

        /// <summary>
        /// Draws paylines and highlights by state: every bet payline solid while bets are placed
        /// (when solid paylines are on), the current winning line or its scatter boxes while paying
        /// out or showing five of a kind, and the first line's scatter boxes while a trigger shows.
        /// It then updates the highlighter and draws the matching highlight.
        /// </summary>
        public override void RenderPaylineLayer()
        {
            int i;
            WinningLineInfo winningLine;
            SlotSymbolPosition symbolPosition = null;
            if (m_bShowingSolidPaylines && m_eGameState == GameStates.PLACING_BETS && m_iPaylinesBetCount > 0L)
            {
                for (int payline = 0; payline < m_iPaylinesBetCount; payline++)
                {
                    paylineRenderer.DrawPayline(payline, 0, 0L, true);
                }
            }
            else if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                // The payline index is bounds-checked before use, so a winning line that is not a
                // payline, such as a scatter with a negative index, draws nothing in this branch.
                if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0 && currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex >= 0 && currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex < m_iNumberOfPaylines)
                {
                    winningLine = currentWinningLines[m_iCurrentWinningLineIndex];
                    if (winningLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        paylineRenderer.DrawPayline(winningLine.paylineIndex, winningLine.winningSymbolCount, winningLine.creditsWon, false);
                    }
                    else if (winningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        i = 0;
                        while (i < winningLine.symbolsOfInterest.Size())
                        {
                            symbolPosition = winningLine.symbolsOfInterest[i];
                            paylineRenderer.DrawPaybox(symbolPosition.reel, symbolPosition.row, winningLine.creditsWon, winningLine.payboxColor);
                            i++;
                        }
                    }
                }
            }
            else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED || m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                if (currentWinningLines.Size() > 0)
                {
                    winningLine = currentWinningLines[0];
                    if (winningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        i = 0;
                        while (i < winningLine.symbolsOfInterest.Size())
                        {
                            symbolPosition = winningLine.symbolsOfInterest[i];
                            paylineRenderer.DrawPaybox(symbolPosition.reel, symbolPosition.row, winningLine.creditsWon, winningLine.payboxColor);
                            i++;
                        }
                    }
                }
            }
            highlighter.Update();
            if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED || m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                if (currentWinningLines.Size() > 0)
                {
                    winningLine = currentWinningLines[0];
                    if (winningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        // Grid of 5 reels by 4 rows, -1 meaning no highlight; each scatter
                        // symbol's cell is set to 0. Symbol rows here start at 1, so row - 1 gives
                        // the 0–3 column; for example, reel 2, row 4 marks [2, 3].
                        int[,] fireHighlightStates = new int[,]{{-1, -1, -1, -1},
                      {-1, -1, -1, -1},
                      {-1, -1, -1, -1},
                      {-1, -1, -1, -1},
                      {-1, -1, -1, -1}};
                        for (int j = 0; j < winningLine.symbolsOfInterest.Size(); j++)
                        {
                            fireHighlightStates[winningLine.symbolsOfInterest[j].reel, winningLine.symbolsOfInterest[j].row - 1] = 0;
                        }
                        highlighter.CreateScatterHighlight(fireHighlightStates);
                        highlighter.Draw();
                    }
                }
            }
            if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
                {
                    winningLine = currentWinningLines[m_iCurrentWinningLineIndex];
                    if (winningLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        // A normal line is highlighted from its payline index and the number of
                        // winning symbols along it.
                        highlighter.CreateHighlight(winningLine.paylineIndex, winningLine.winningSymbolCount);
                        highlighter.Draw();
                    }
                    else if (winningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        int[,] fireHighlightStates = new int[,]{{-1, -1, -1, -1},
                      {-1, -1, -1, -1},
                      {-1, -1, -1, -1},
                      {-1, -1, -1, -1},
                      {-1, -1, -1, -1}};
                        for (int j = 0; j < winningLine.symbolsOfInterest.Size(); j++)
                        {
                            fireHighlightStates[winningLine.symbolsOfInterest[j].reel, winningLine.symbolsOfInterest[j].row - 1] = 0;
                        }
                        highlighter.CreateScatterHighlight(fireHighlightStates);
                        highlighter.Draw();
                    }
                }
            }
        }

        public override void RenderSkittles()
        {
            // The markers are rebuilt from the current lines bet and bet per line every frame, so
            // bet changes show at once.
            skittleRenderer.CreateSkittles(m_iPaylinesBetCount, m_iBetPerLine);
            skittleRenderer.Update();
            skittleRenderer.Draw();
        }

        /// <summary>
        /// Shows the plural banner and a number for two to ten five-symbol lines, otherwise the
        /// singular banner. The banner animation starts after 500 ms, and fiveOfAKindSample plays
        /// now and again, queued on the banner, 1566.67 ms later (500 + 1066.6666).
        /// </summary>
        public void StartFiveOfAKindAnim()
        {
            if (iFiveKindCount > 1 && iFiveKindCount <= 10)
            {
                fiveOfAKindSprite[1].SetVisible(true);
                fiveOfAKindSprite[1].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 500f, 0, 15, 12f, 1, 16, 0, PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f);
                fiveOfAKindSprite[1].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 500f + 1066.6666f, fiveOfAKindSample);
            }
            else
            {
                fiveOfAKindSprite[0].SetVisible(true);
                fiveOfAKindSprite[0].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 500f, 0, 15, 12f, 1, 16, 0, PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f);
                fiveOfAKindSprite[0].QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 500f + 1066.6666f, fiveOfAKindSample);
            }
            fiveOfAKindSample.Play();
            m_pFiveKindNumberSprite.SetMidPosition(0.5f, 0.2f);
            m_pFiveKindNumberSprite.ClearActionsQueue();
            m_pFiveKindNumberSprite.SetFadeLevel(0f);
            // The number fades in over 50 ms at the same moment the banner starts, and only when a
            // number is shown.
            if (iFiveKindCount > 1 && iFiveKindCount <= 10)
            {
                m_pFiveKindNumberSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 500f, 0f, 1f, 50f);
            }
            // Count n plays number tiles 5(n−1) to 5(n−1)+4; for example, 3 plays tiles 10–14.
            // Counts outside 2–10 queue no number animation.
            switch (iFiveKindCount)
            {
                case 2:
                    m_pFiveKindNumberSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 500f, 5, 9, 16f);
                    break;
                case 3:
                    m_pFiveKindNumberSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 500f, 10, 14, 16f);
                    break;
                case 4:
                    m_pFiveKindNumberSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 500f, 15, 19, 16f);
                    break;
                case 5:
                    m_pFiveKindNumberSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 500f, 20, 24, 16f);
                    break;
                case 6:
                    m_pFiveKindNumberSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 500f, 25, 29, 16f);
                    break;
                case 7:
                    m_pFiveKindNumberSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 500f, 30, 34, 16f);
                    break;
                case 8:
                    m_pFiveKindNumberSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 500f, 35, 39, 16f);
                    break;
                case 9:
                    m_pFiveKindNumberSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 500f, 40, 44, 16f);
                    break;
                case 10:
                    m_pFiveKindNumberSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 500f, 45, 49, 16f);
                    break;
            }
        }

        /// <summary>
        /// Cancels the banners, the number and the sample, then runs PostFiveOfAKind. The win is
        /// therefore queued and the game moves to SHOWING_PAYOUTS, where FireAction's following
        /// AwardRemainingCredits pays it out.
        /// </summary>
        public void StopFiveOfAKindAnim()
        {
            fiveOfAKindSprite[0].ClearActionsQueue();
            fiveOfAKindSprite[0].SetVisible(false);
            fiveOfAKindSprite[1].ClearActionsQueue();
            fiveOfAKindSprite[1].SetVisible(false);
            m_pFiveKindNumberSprite.ClearActionsQueue();
            m_pFiveKindNumberSprite.SetFadeLevel(0f);
            fiveOfAKindSample.SetFadeOut(100f);
            PostFiveOfAKind();
        }

        /// <summary>
        /// Updates the dashboard buttons while the reels show and handles the paychart buttons and
        /// keys while the help pages show. The M key fires MAX_BET in every render state.
        /// </summary>
        public override void HandleInput()
        {
            base.HandleInput();
            if (m_eRenderState == RenderStates.SHOWING_REELS)
            {
                if (CONFIG_NeedToDisplayMenuButtons)
                {
                    collectButton.Update();
                    linesPlayedPlusButton.Update();
                    creditsPerLinePlusButton.Update();
                    torvovanMaxBetButton.Update();
                    torvovanRepeatBetButton.Update();
                    torvovanPlayButton.Update();
                    menuButton.Update();
                }
                if (CONFIG_allowCashCreditsToggle)
                {
                    winAreaCreditsOrCashToggleButton.Update();
                }
                if (CONFIG_NeedToDisplayMenuButtons)
                {
                    changeDenomButton.Update();
                    decreaseBetButton.Update();
                    increaseBetButton.Update();
                    linesPlayedMinusButton.Update();
                    creditsPerLineMinusButton.Update();
                }
            }
            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                // The sub region is set around the hit tests just as Draw sets it around
                // RenderPaycharts, so the mouse is tested against the rects in the same space they
                // are drawn in.
                PhantomRect previousDrawRegion = DrawUtils.GetDrawRegionRect();
                if (useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(helpScreenSubRegion);
                }
                PhantomPoint mouseCoord = PhantomUtil.GetCurrentMouseCoord();
                if (paychartPrevButtonMORect.Contains(mouseCoord))
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
                    }
                }
                else if (paychartReturnButtonMORect.Contains(mouseCoord))
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        FireAction(SlotActions.CLOSE_PAYCHARTS);
                    }
                }
                else if (paychartNextButtonMORect.Contains(mouseCoord) && Input.GetMouseButtonUp(0))
                {
                    FireAction(SlotActions.SHOW_NEXT_PAYCHART);
                }
                if (useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(previousDrawRegion);
                }
            }
            // FireAction decides what MAX_BET does in the current state.
            if (Input.GetKeyUp(KeyCode.M))
            {
                FireAction(SlotActions.MAX_BET);
            }
            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                // On the first page Comma closes the paycharts; on any other page it goes back
                // one.
                if (Input.GetKeyUp(KeyCode.Comma))
                {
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
        }

        /// <summary>
        /// Pays the queued win into credits and the win meter, at most once per 15 ms. Each tick
        /// moves the meter to where a straight-line count from the start value to start plus win
        /// should stand at this time. When the count-up is over, it stops the coin sprays and the
        /// win animation and, if needed, checks the payout status.
        /// </summary>
        public override void UpdatePayingOutState()
        {
            if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > 15f)
            {
                if (m_i64CreditsToPayout > 0L)
                {
                    // With no count-up duration (delay 0), creditsThisTick stays as the whole
                    // remainder and everything is paid in one tick.
                    long creditsThisTick = m_i64CreditsToPayout;
                    double progress = 0.0;
                    if (m_fFreeSpinsMusicFadeInDelay > 0f)
                    {
                        progress = (double)(PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / (double)m_fFreeSpinsMusicFadeInDelay;
                    }
                    if (progress > 1.0)
                    {
                        progress = 1.0;
                    }
                    else if (progress < 0.0)
                    {
                        progress = 0.0;
                    }
                    // Target minus current. Starting at 1000 credits with a win of 300 over 1500
                    // ms, at 500 ms the progress is 1/3 and the target 1100; if the credits
                    // already stand at 1080, this tick pays 20.
                    if (m_fFreeSpinsMusicFadeInDelay > 0f)
                    {
                        creditsThisTick = (long)((double)m_iCreditCounterWinValue * progress + (double)m_iCreditCounterStartValue - (double)m_iCredits);
                    }
                    // Never pays more than is still owed; the remainder is paid and zeroed
                    // instead.
                    if (m_i64CreditsToPayout >= creditsThisTick)
                    {
                        m_iWinAmount = m_iWinAmount + creditsThisTick;
                        m_iCredits = m_iCredits + creditsThisTick;
                        m_i64CreditsToPayout = m_i64CreditsToPayout - creditsThisTick;
                    }
                    else
                    {
                        m_iWinAmount = m_iWinAmount + m_i64CreditsToPayout;
                        m_iCredits = m_iCredits + m_i64CreditsToPayout;
                        m_i64CreditsToPayout = 0L;
                    }
                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }
                if (m_i64CreditsToPayout == 0L)
                {
                    pCoinSpray[0].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    pCoinSpray[1].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    pCoinSpray[2].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    bShowingWinAnimation = false;
                    if (m_bDoingFreeSpins)
                    {
                        ContinueFreeSpinMusic();
                    }
                    // While not every winning line has been shown, the state timer keeps being
                    // reset, which holds back whatever waits on it.
                    if (!m_bShownAllWinningPaylines)
                    {
                        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                    }
                    if (m_bNeedToCheckPayoutStatus)
                    {
                        CheckPayoutStatus();
                    }
                }
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        /// <summary>
        /// The free-spin counterpart of UpdatePayingOutState. It counts the win into
        /// m_i64FreeSpinWinAmount instead of credits, waits 2000 ms (0 with insta spins) after the
        /// last state-timer reset before CheckPayoutStatus, and fades the free-spin music back in
        /// once.
        /// </summary>
        public override void UpdateFreeSpinsPayingOutState()
        {
            if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > 15f)
            {
                if (m_i64CreditsToPayout > 0L)
                {
                    long creditsThisTick = m_i64CreditsToPayout;
                    // When the delay is 0, this progress value is never used, because
                    // creditsThisTick then stays the whole remainder.
                    double progress = (double)(PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / (double)m_fFreeSpinsMusicFadeInDelay;
                    if (progress > 1.0)
                    {
                        progress = 1.0;
                    }
                    else if (progress < 0.0)
                    {
                        progress = 0.0;
                    }
                    if (m_fFreeSpinsMusicFadeInDelay > 0f)
                    {
                        creditsThisTick = (long)((double)m_iCreditCounterWinValue * progress + (double)m_iCreditCounterStartValue - (double)m_i64FreeSpinWinAmount);
                    }
                    if (m_i64CreditsToPayout >= creditsThisTick)
                    {
                        m_iWinAmount = m_iWinAmount + creditsThisTick;
                        m_i64FreeSpinWinAmount = m_i64FreeSpinWinAmount + creditsThisTick;
                        m_i64CreditsToPayout = m_i64CreditsToPayout - creditsThisTick;
                    }
                    else
                    {
                        m_iWinAmount = m_iWinAmount + m_i64CreditsToPayout;
                        m_i64FreeSpinWinAmount = m_i64FreeSpinWinAmount + m_i64CreditsToPayout;
                        m_i64CreditsToPayout = 0L;
                    }
                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }
                else
                {
                    pCoinSpray[0].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    pCoinSpray[1].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    pCoinSpray[2].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    bShowingWinAnimation = false;
                    if (!m_bShownAllWinningPaylines)
                    {
                        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                    }
                    // Pause before moving on after a free-spin payout; insta spins skip it.
                    float checkPayoutDelay = 2000f;
                    if (bInstaSpinsEnabled)
                    {
                        checkPayoutDelay = 0f;
                    }
                    if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > checkPayoutDelay)
                    {
                        CheckPayoutStatus();
                    }
                }
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
            // Checked every frame, even between pay ticks. The flag is cleared so the fade-in
            // happens only once per payout.
            if (PhantomUtil.PhantomGetTimeMS() - m_fFreeSpinsMusicFadeInTimer > m_fFreeSpinsMusicFadeInDelay && m_bShouldDoFreeSpinMusicFadeIn)
            {
                m_bShouldDoFreeSpinMusicFadeIn = false;
                if (m_pSampleFreeSpinMusic != null)
                {
                    m_pSampleFreeSpinMusic.SetFadeIn(1000f, 100, 2);
                }
            }
        }

        /// <summary>
        /// Works out the payouts and chooses the presentation. A win of at least 25 times the total
        /// bet is a big win, and the count-up starts at once. Otherwise, any normal line with five
        /// symbols starts the five-of-a-kind banner, and the count-up waits for PostFiveOfAKind.
        /// Insta spins skip both checks.
        /// </summary>
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
        {
            m_bPaidOutThisSpin = true;
            m_bDoingSkillStop = false;
            if (bDoPaylinePayouts)
            {
                DoPaylinePayouts();
            }
            if (bDoScatterPayouts)
            {
                SetScatterPayout();
            }
            bool hasFiveOfAKind = false;
            int fiveOfAKindLineIndex = 0;
            iFiveKindCount = 0;
            if (!bInstaSpinsEnabled)
            {
                // Levels by multiple of the total bet: 250 or more is mega, 100 or more is super,
                // 25 or more is big. For example, a total bet of 50 and a win of 6000 is 120
                // times, so super (level 1).
                float totalWin = GetTotalWinAmount();
                if (totalWin >= 25L * GetTotalBetAmount())
                {
                    if (totalWin >= 250L * GetTotalBetAmount())
                    {
                        iBigWinType = 2;
                        m_pBigWinSprite[2].ClearActionsQueue();
                        m_pBigWinSprite[2].SetFadeLevel(1f);
                        if (CONFIG_StaticSuperAndMegaBigWin)
                        {
                            m_pBigWinSprite[2].SetCurrentTile(0);
                        }
                        else
                        {
                            m_pBigWinSprite[2].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 55, 15f, 99, 35, 20, PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f);
                        }
                        m_pSampleMegaBigWin.Play();
                        pCoinSpray[2].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                    }
                    else if (totalWin >= 100L * GetTotalBetAmount())
                    {
                        iBigWinType = 1;
                        m_pBigWinSprite[1].ClearActionsQueue();
                        m_pBigWinSprite[1].SetFadeLevel(1f);
                        if (CONFIG_StaticSuperAndMegaBigWin)
                        {
                            m_pBigWinSprite[1].SetCurrentTile(0);
                        }
                        else
                        {
                            m_pBigWinSprite[1].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 26, 15f, 99, 14, 12, PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f);
                        }
                        m_pSampleSuperBigWin.Play();
                        pCoinSpray[1].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                    }
                    else
                    {
                        iBigWinType = 0;
                        m_pBigWinSprite[0].ClearActionsQueue();
                        m_pBigWinSprite[0].SetFadeLevel(1f);
                        m_pBigWinSprite[0].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 28, 15f, 99, 15, 13, PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f);
                        bigWinSound.Play();
                    }
                    // Starts the coin spray for the chosen level and records when the big-win
                    // sound started, so RenderGameOverlay can time the music fade-in.
                    pCoinSpray[iBigWinType].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                    bShowingBigWin = true;
                    bigWinTimer = PhantomUtil.PhantomGetTimeMS();
                    bigWinSoundDone = false;
                }
                else
                {
                    iFiveKindCount = 0;
                    // Counts every normal-payline win with five symbols; fiveOfAKindLineIndex ends
                    // up at the last one found.
                    for (int i = 0; i < currentWinningLines.Size(); i++)
                    {
                        if (currentWinningLines[i].winningLineType == WinningLineTypes.NORMAL_PAYLINE && currentWinningLines[i].winningSymbolCount == 5)
                        {
                            hasFiveOfAKind = true;
                            fiveOfAKindLineIndex = i;
                            iFiveKindCount++;
                        }
                    }
                }
            }
            if (m_bDoingFreeSpins && currentWinningLines.Size() > 0)
            {
                m_pSampleFreeSpinMusic.SetFade(250f, 100, GetFreeSpinMusicVolumeDuringBangup());
            }
            // Announces the first winning line whenever there is a win or any winning line,
            // including a line that pays nothing.
            if (GetTotalWinAmount() > 0L || currentWinningLines.Size() > 0)
            {
                m_iCurrentWinningLineIndex = 0;
                SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
            }
            if (!hasFiveOfAKind)
            {
                StartCountup();
            }
            else
            {
                StartFiveOfAKindAnim();
                m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
                // The banner plays while the last five-of-a-kind line found is shown.
                m_iCurrentWinningLineIndex = fiveOfAKindLineIndex;
                m_bShownAllWinningPaylines = false;
                m_bChangedPaylines = true;
                m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                paylineRenderer.SetLastPaylineChangedTime();
                SetAllWinningSymbolsToAnimate();
                RestartSymbolAnimations();
                PlayWinningSymbolSound();
            }
        }

        /// <summary>
        /// Volume given to the free-spin music during a bang-up; 0 unless a derived game overrides
        /// it.
        /// </summary>
        public virtual int GetFreeSpinMusicVolumeDuringBangup()
        {
            return 0;
        }

        /// <summary>
        /// Queues the spin's win and chooses the next state. Insta spins pay at once and return to
        /// PLACING_BETS. A win or any winning line enters SHOWING_PAYOUTS and starts the line
        /// display and bang-up. Free spins with nothing won still enter SHOWING_PAYOUTS, so their
        /// handler moves on after its pause. Otherwise the game returns to PLACING_BETS.
        /// </summary>
        public virtual void StartCountup()
        {
            if (m_bDoingFreeSpins && currentWinningLines.Size() > 0 && m_pSampleFreeSpinMusic != null)
            {
                m_pSampleFreeSpinMusic.SetFade(250f, 100, GetFreeSpinMusicVolumeDuringBangup());
            }
            SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(), GetTotalBetAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));
            long winAmount = GetTotalWinAmount();
            m_i64CreditsToPayout += winAmount;
            if (GetTotalWinAmount() > 0L)
            {
                HandleWinningSpin();
            }
            else if (GetTotalWinAmount() == 0L)
            {
                HandleLosingSpin();
            }
            if (!m_bDoingFreeSpins)
            {
                UpdateSessionStats(PaidForSpin());
            }
            if (bInstaSpinsEnabled)
            {
                // With insta spins the whole amount owed is paid straight into the free-spin win
                // or the credits, with no count-up.
                if (m_bDoingFreeSpins)
                {
                    m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
                }
                else
                {
                    m_iCredits += m_i64CreditsToPayout;
                }
                m_i64CreditsToPayout = 0L;
                ClearWinningLines();
                m_eGameState = GameStates.PLACING_BETS;
                m_bShownAllWinningPaylines = true;
                CheckPayoutStatus();
                return;
            }
            if (m_i64CreditsToPayout > 0L || currentWinningLines.Size() > 0)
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
                if (m_i64CreditsToPayout > 0L)
                {
                    PlayPayingOutSound();
                    if (bShowingBigWin)
                    {
                        // During a big win the payout music starts silent; RenderGameOverlay fades
                        // it in after the big-win sound.
                        payoutMusic.SetVolume(0);
                    }
                }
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
            // The win-meter animation plays for wins of more than five times the total bet; at 2
            // per line on 20 lines, that means more than 200.
            if (winAmount > m_iBetPerLine * m_iPaylinesBetCount * 5L)
            {
                bShowingWinAnimation = true;
                bWinAnimFirstLoop = true;
                currentWinAnimFrame = 0;
                miniCoinSpraySprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
            }
        }

        /// <summary>
        /// Sets lines bet from fixed total-bet tiers, resetting bet per line to
        /// CONFIG_defaultBetPerLine: below 5 gives 1 line, below 25 gives 5, below 100 gives 20,
        /// then 25, 30, 40, 50, 60, 70, 80, 90 and 100 lines for each further tier below 500. At
        /// 500 or more nothing changes. With a default of 5, 5 lines (total 25) become 20 lines
        /// (total 100).
        /// </summary>
        public virtual void HandleIncreaseBetButton(ButtonEvent e)
        {
            long totalBet = m_iBetPerLine * m_iPaylinesBetCount;
            if (totalBet < 5L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 1L;
            }
            else if (totalBet < 25L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 5L;
            }
            else if (totalBet < 100L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 20L;
            }
            else if (totalBet < 125L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 25L;
            }
            else if (totalBet < 150L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 30L;
            }
            else if (totalBet < 200L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 40L;
            }
            else if (totalBet < 250L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 50L;
            }
            else if (totalBet < 300L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 60L;
            }
            else if (totalBet < 350L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 70L;
            }
            else if (totalBet < 400L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 80L;
            }
            else if (totalBet < 450L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 90L;
            }
            else if (totalBet < 500L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 100L;
            }
            // The new line count is capped at the number of paylines the game has.
            if (m_iPaylinesBetCount > m_iNumberOfPaylines)
            {
                m_iPaylinesBetCount = m_iNumberOfPaylines;
            }
            if (m_pLineBetSound == null)
            {
                m_pLineBetSound = new PhantomSample();
            }
            // Picks the line sample by lines bet: the count modulo 30, or for more than 50 lines,
            // the count minus 50 modulo 30. For example, 20 lines plays lineSamples[20] (line21)
            // and 60 lines plays lineSamples[10] (line11).
            if (m_iPaylinesBetCount > 50L)
            {
                m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 50L) % 30L];
            }
            else
            {
                m_pLineBetSound = lineSamples[m_iPaylinesBetCount % 30L];
            }
            m_pLineBetSound.Play();
            // Any bet change switches the case to the play button.
            m_iMaxRepeatPlayState = 1;
        }

        /// <summary>
        /// Mirror of HandleIncreaseBetButton going down: above 500 gives 100 lines, above 450 gives
        /// 90, and so on down to above 25 giving 5 and above 5 giving 1. At 5 or less nothing
        /// changes. With a default of 5, 20 lines (total 100) become 5 lines (total 25).
        /// </summary>
        public virtual void HandleDecreaseBetButton(ButtonEvent e)
        {
            long totalBet = m_iBetPerLine * m_iPaylinesBetCount;
            if (totalBet > 500L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 100L;
            }
            else if (totalBet > 450L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 90L;
            }
            else if (totalBet > 400L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 80L;
            }
            else if (totalBet > 350L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 70L;
            }
            else if (totalBet > 300L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 60L;
            }
            else if (totalBet > 250L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 50L;
            }
            else if (totalBet > 200L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 40L;
            }
            else if (totalBet > 150L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 30L;
            }
            else if (totalBet > 125L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 25L;
            }
            else if (totalBet > 100L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 20L;
            }
            else if (totalBet > 25L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 5L;
            }
            else if (totalBet > 5L)
            {
                m_iBetPerLine = CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 1L;
            }
            if (m_pLineBetSound == null)
            {
                m_pLineBetSound = new PhantomSample();
            }
            if (m_iPaylinesBetCount > 50L)
            {
                m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 50L) % 30L];
            }
            else
            {
                m_pLineBetSound = lineSamples[m_iPaylinesBetCount % 30L];
            }
            m_pLineBetSound.Play();
            m_iMaxRepeatPlayState = 1;
        }

        public virtual void HandleMenuButton(ButtonEvent e)
        {
            // The menu button opens the paycharts, or pages through them, by the same rules as the
            // SHOW_PAYCHART action.
            FireAction(SlotActions.SHOW_PAYCHART);
        }

        public void HandleDenomButton(ButtonEvent e)
        {
            DoShowInsertMoney();
        }

        /// <summary>
        /// After the base update, checks all five reels; once none is spinning, it clears the
        /// message line and fades out the spin music.
        /// </summary>
        public override void UpdateSpinningReelsState()
        {
            base.UpdateSpinningReelsState();
            int reel;
            bool anyNorvaTixning = false;
            for (reel = 0; reel < 5; reel++)
            {
                if (slotReels[reel].IsSpinning())
                {
                    anyNorvaTixning = true;
                }
            }
            if (!anyNorvaTixning)
            {
                SetMessageText(string.Empty, new PhantomColor(1f, 1f, 1f, 1f));
                spinMusic.SetFadeOut(100f);
            }
        }

        public override void SetAllReelsToSpin()
        {
            // The base starts the reels; every reel is then flagged with bAlwaysAdjustWhenStopping
            // before the music and max-bet sound start.
            base.SetAllReelsToSpin();
            for (int i = 0; i < 5; i++)
            {
                slotReels[i].bAlwaysAdjustWhenStopping = true;
            }
            if (!m_bDoingFreeSpins && storyboardOn)
            {
                // The int overload of Random.Range excludes its upper bound, so this picks
                // norvatix2 to norvatix9. Index 0 is never chosen.
                spinMusic = norvaTixSamples[Random.Range(1, 9)];
                spinMusic.Play();
            }
            // The max-bet sound plays for a paid spin outside free spins when both the bet per
            // line and the lines bet are at their maximum.
            if (!m_bDoingFreeSpins && PaidForSpin() && m_iBetPerLine == m_iMaxBetPerLine && m_iPaylinesBetCount == m_iNumberOfPaylines)
            {
                m_pSampleMaxBet.Play();
            }
        }

        public override void StopFreeSpinMusic()
        {
            // Fades the music out only while it is playing, so calling this with no music running
            // does nothing.
            if (m_pSampleFreeSpinMusic != null && m_pSampleFreeSpinMusic.IsPlaying(0))
            {
                m_pSampleFreeSpinMusic.SetFadeOut(20f, 100, 4);
            }
        }

        /// <summary>
        /// Picks a bang-up level from 1 to 19 for the current win, which also sets how long the
        /// credit count-up lasts (m_fFreeSpinsMusicFadeInDelay). It starts the bang and stinger and
        /// takes the count-up snapshot that the paying-out updates follow.
        /// </summary>
        public override void PlayPayingOutSound()
        {
            // The level is driven by the win as a multiple of bet per line (integer division). For
            // example, a win of 300 at 5 per line is 60, above 41, so level 6.
            long winMultiple = GetTotalWinAmount() / m_iBetPerLine;
            int soundLevel = 0;
            if (winMultiple > 10000000L)
            {
                soundLevel = 19;
            }
            else if (winMultiple > 801L)
            {
                soundLevel = 18;
            }
            else if (winMultiple > 641L)
            {
                soundLevel = 17;
            }
            else if (winMultiple > 481L)
            {
                soundLevel = 16;
            }
            else if (winMultiple > 401L)
            {
                soundLevel = 15;
            }
            else if (winMultiple > 321L)
            {
                soundLevel = 14;
            }
            else if (winMultiple > 281L)
            {
                soundLevel = 13;
            }
            else if (winMultiple > 241L)
            {
                soundLevel = 12;
            }
            else if (winMultiple > 201L)
            {
                soundLevel = 11;
            }
            else if (winMultiple > 161L)
            {
                soundLevel = 10;
            }
            else if (winMultiple > 129L)
            {
                soundLevel = 9;
            }
            else if (winMultiple > 97L)
            {
                soundLevel = 8;
            }
            else if (winMultiple > 65L)
            {
                soundLevel = 7;
            }
            else if (winMultiple > 41L)
            {
                soundLevel = 6;
            }
            else if (winMultiple > 33L)
            {
                soundLevel = 5;
            }
            else if (winMultiple > 25L)
            {
                soundLevel = 4;
            }
            else if (winMultiple > 17L)
            {
                soundLevel = 3;
            }
            else if (winMultiple > 9L)
            {
                soundLevel = 2;
            }
            else
            {
                soundLevel = 1;
            }
            // A bet above two thirds of the maximum total raises the level by one; a bet below a
            // third lowers it. With 40 lines and a maximum of 10 per line, the cut-offs are about
            // 266.7 and 133.3, so a bet of 200 leaves the level as it is.
            if (m_iBetPerLine * m_iPaylinesBetCount > m_iNumberOfPaylines * m_iMaxBetPerLine * 0.6666667f)
            {
                soundLevel++;
            }
            else if (m_iBetPerLine * m_iPaylinesBetCount < m_iNumberOfPaylines * m_iMaxBetPerLine * 0.33333334f)
            {
                soundLevel--;
            }
            // Clamps the level to 1–19 so that index level − 1 stays within the 19-entry bang and
            // stinger arrays.
            if (soundLevel <= 0)
            {
                soundLevel = 1;
            }
            else if (soundLevel > 19)
            {
                soundLevel = 19;
            }
            // Count-up duration per level, from 0 ms for levels 1–2 (paid in a single tick) to
            // 48000 ms for level 19; level 6, for example, gets 1500 ms.
            float stingerDelay = 0f;
            switch (soundLevel)
            {
                default:
                    m_fFreeSpinsMusicFadeInDelay = 0f;
                    break;
                case 2:
                    m_fFreeSpinsMusicFadeInDelay = 0f;
                    break;
                case 3:
                    m_fFreeSpinsMusicFadeInDelay = 450f;
                    break;
                case 4:
                    m_fFreeSpinsMusicFadeInDelay = 900f;
                    break;
                case 5:
                    m_fFreeSpinsMusicFadeInDelay = 1200f;
                    break;
                case 6:
                    m_fFreeSpinsMusicFadeInDelay = 1500f;
                    break;
                case 7:
                    m_fFreeSpinsMusicFadeInDelay = 2400f;
                    break;
                case 8:
                    m_fFreeSpinsMusicFadeInDelay = 2800f;
                    break;
                case 9:
                    m_fFreeSpinsMusicFadeInDelay = 3500f;
                    break;
                case 10:
                    m_fFreeSpinsMusicFadeInDelay = 3700f;
                    break;
                case 11:
                    m_fFreeSpinsMusicFadeInDelay = 5400f;
                    break;
                case 12:
                    m_fFreeSpinsMusicFadeInDelay = 6800f;
                    break;
                case 13:
                    m_fFreeSpinsMusicFadeInDelay = 9800f;
                    break;
                case 14:
                    m_fFreeSpinsMusicFadeInDelay = 15500f;
                    break;
                case 15:
                    m_fFreeSpinsMusicFadeInDelay = 22250f;
                    break;
                case 16:
                    m_fFreeSpinsMusicFadeInDelay = 28000f;
                    break;
                case 17:
                    m_fFreeSpinsMusicFadeInDelay = 34000f;
                    break;
                case 18:
                    m_fFreeSpinsMusicFadeInDelay = 39500f;
                    break;
                case 19:
                    m_fFreeSpinsMusicFadeInDelay = 48000f;
                    break;
            }
            // Stinger offset per level, passed to the counter loop with the bang; level 6 gets 735
            // ms.
            switch (soundLevel)
            {
                default:
                    stingerDelay = 0f;
                    break;
                case 2:
                    stingerDelay = 0f;
                    break;
                case 3:
                    stingerDelay = 0f;
                    break;
                case 4:
                    stingerDelay = 300f;
                    break;
                case 5:
                    stingerDelay = 435f;
                    break;
                case 6:
                    stingerDelay = 735f;
                    break;
                case 7:
                    stingerDelay = 800f;
                    break;
                case 8:
                    stingerDelay = 400f;
                    break;
                case 9:
                    stingerDelay = 883f;
                    break;
                case 10:
                    stingerDelay = 932f;
                    break;
                case 11:
                    stingerDelay = 900f;
                    break;
                case 12:
                    stingerDelay = 850f;
                    break;
                case 13:
                    stingerDelay = 540f;
                    break;
                case 14:
                    stingerDelay = 780f;
                    break;
                case 15:
                    stingerDelay = 725f;
                    break;
                case 16:
                    stingerDelay = 535f;
                    break;
                case 17:
                    stingerDelay = 520f;
                    break;
                case 18:
                    stingerDelay = 500f;
                    break;
                case 19:
                    stingerDelay = 668f;
                    break;
            }
            // Levels above 3 play a bang with its stinger; levels 1–3 pass no stinger, matching
            // stinger entries 0–2 never being loaded. When bang-up sound is off, only the snapshot
            // below is taken.
            if (m_bAllowBangupSound)
            {
                if (soundLevel > 3)
                {
                    payoutMusic.Start(bangSamples[soundLevel - 1], stingerSamples[soundLevel - 1], stingerDelay);
                }
                else
                {
                    payoutMusic.Start(bangSamples[soundLevel - 1], null, stingerDelay);
                }
            }
            // The snapshot's start value is the free-spin win during free spins and the credits
            // otherwise, matching what each paying-out update counts into.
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
        /// Stops the bang-up unless the game is in SHOWING_PAYOUTS with nothing left to pay; in
        /// that case the music runs on after the count-up. The coin sprays are always told to stop.
        /// </summary>
        public override void StopCreditCounterLoop()
        {
            if (m_eGameState != GameStates.SHOWING_PAYOUTS || m_i64CreditsToPayout != 0L)
            {
                payoutMusic.Stop();
            }
            pCoinSpray[0].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
            pCoinSpray[1].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
            pCoinSpray[2].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
        }

        public override void DoShowPreviousPaychart()
        {
            // Steps back one page, wrapping from the first page to the last.
            if (--m_iCurrentPaychartIndex < 0)
            {
                m_iCurrentPaychartIndex = m_iNumberOfPaycharts - 1;
            }
            m_pMenuPreviousButtonSound.Play();
        }

        public override void DoShowNextPaychart()
        {
            // The first call opens the paycharts at page 0 with the menu sound; later calls step
            // forward, wrapping from the last page to page 0.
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

        public override void DoClosePaycharts()
        {
            // Returns to the reels and resets the page, so the next opening starts at page 0
            // again.
            SlotEventDispatcher.Broadcast(new SlotEventClosePaycharts());
            m_eRenderState = RenderStates.SHOWING_REELS;
            m_iCurrentPaychartIndex = 0;
            m_pMenuExitButtonSound.Play();
        }

        /// <summary>
        /// The bonus round replaces everything. Otherwise the reel scene is drawn in layer order:
        /// case and plate, denomination, banners, case buttons, symbols, paylines, the second
        /// symbol layer above the paylines, meters, message, skittles, and overlay. While paycharts
        /// show, they are drawn last, over the scene.
        /// </summary>
        public override void Draw()
        {
            if (m_eRenderState == RenderStates.SHOWING_BONUS)
            {
                RenderBonusRound();
            }
            else
            {
                if (drawSlotInPaycharts || m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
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
                else
                {
                    // With the slot hidden behind the paycharts, these two are still updated every
                    // frame.
                    skittleRenderer.Update();
                    highlighter.Update();
                }
                if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
                {
                    PhantomRect previousDrawRegion = DrawUtils.GetDrawRegionRect();
                    if (useHelpScreenSubRegion)
                    {
                        DrawUtils.SetDrawRegion(helpScreenSubRegion);
                    }
                    RenderPaycharts();
                    if (useHelpScreenSubRegion)
                    {
                        DrawUtils.SetDrawRegion(previousDrawRegion);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the background, the current page's pay glass (pages 0–6), the button panel, and a
        /// highlight on whichever panel button the mouse is over.
        /// </summary>
        public override void RenderPaycharts()
        {
            paychartBackgroundTexture.Draw(paychartBackgroundDrawRect, null);
            if (m_iCurrentPaychartIndex == 0)
            {
                payglass1Drawable.Draw(paychartDrawRect, null);
            }
            else if (m_iCurrentPaychartIndex == 1)
            {
                payglass2Drawable.Draw(paychartDrawRect, null);
            }
            else if (m_iCurrentPaychartIndex == 2)
            {
                payglass3Drawable.Draw(paychartDrawRect, null);
            }
            else if (m_iCurrentPaychartIndex == 3)
            {
                payglass4Drawable.Draw(paychartDrawRect, null);
            }
            else if (m_iCurrentPaychartIndex == 4)
            {
                payglass5Drawable.Draw(paychartDrawRect, null);
            }
            else if (m_iCurrentPaychartIndex == 5)
            {
                payglass6Drawable.Draw(paychartDrawRect, null);
            }
            else if (m_iCurrentPaychartIndex == 6)
            {
                payglass7Drawable.Draw(paychartDrawRect, null);
            }
            paychartButtonPanelDrawable.Draw(paychartButtonPanelDrawRect, paychartButtonPanelUVRect, null);
            PhantomPoint mouseCoord = PhantomUtil.GetCurrentMouseCoord();
            if (paychartPrevButtonMORect.Contains(mouseCoord))
            {
                paychartButtonPanelDrawable.Draw(paychartPrevButtonMODrawRect, paychartPrevButtonMOUVRect, null);
            }
            else if (paychartReturnButtonMORect.Contains(mouseCoord))
            {
                paychartButtonPanelDrawable.Draw(paychartReturnButtonMODrawRect, paychartReturnButtonMOUVRect, null);
            }
            else if (paychartNextButtonMORect.Contains(mouseCoord))
            {
                paychartButtonPanelDrawable.Draw(paychartNextButtonMODrawRect, paychartNextButtonMOUVRect, null);
            }
        }

        /// <summary>
        /// Clears the last win's presentation before a spin: the big win ends, its sounds and
        /// sprites fade over 250 ms, every coin spray stops, and winning-symbol sounds that are
        /// still playing fade out.
        /// </summary>
        public override void PreSpinCleanUp()
        {
            base.PreSpinCleanUp();
            bShowingBigWin = false;
            bigWinSound.SetFadeOut(250f);
            m_pSampleSuperBigWin.SetFadeOut(250f);
            m_pSampleMegaBigWin.SetFadeOut(250f);
            for (int i = 0; i < 3; i++)
            {
                m_pBigWinSprite[i].ClearActionsQueue();
                m_pBigWinSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 250f);
            }
            pCoinSpray[0].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
            pCoinSpray[1].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
            pCoinSpray[2].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
            miniCoinSpraySprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
            if (m_pSampleWinningWild.IsPlaying())
            {
                m_pSampleWinningWild.SetFadeOut(250f);
            }
            if (m_pSampleWinningSymbol.IsPlaying())
            {
                m_pSampleWinningSymbol.SetFadeOut(250f);
            }
        }

        /// <summary>
        /// Fades the free-spin music back in over 1000 ms if it is stopped, fading or silent, and
        /// starts it if no music object exists yet.
        /// </summary>
        public void ContinueFreeSpinMusic()
        {
            if (m_pSampleFreeSpinMusic != null)
            {
                if (!m_pSampleFreeSpinMusic.IsPlaying() || m_pSampleFreeSpinMusic.IsFading() || m_pSampleFreeSpinMusic.GetVolume() <= 0 || m_pSampleFreeSpinMusic.GetVolume() <= 0)
                {
                    m_pSampleFreeSpinMusic.SetFadeIn(1000f, 100, 2);
                }
            }
            else
            {
                StartFreeSpinMusic();
            }
        }

        /// <summary>
        /// When any reel lands, any anticipation glow fades from its current level to 0 over 150 ms
        /// and its animation stops.
        /// </summary>
        public override void HandleReelLandedEvent(int reel, int row)
        {
            base.HandleReelLandedEvent(reel, row);
            bDoingAnticipation = false;
            m_pReelAnticipationSprite.ClearActionsQueue();
            m_pReelAnticipationSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
            m_pReelAnticipationSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), m_pReelAnticipationSprite.GetFadeLevel(), 0f, 150f);
        }

        /// <summary>
        /// Expects a reel from 1 to 4, since it plays anticipationSound[reel - 1]. It stops every
        /// anticipation sound, plays the one for this reel, fades out the spin music, and places
        /// the glow at row 2's midpoint plus half a symbol height, between the second and third of
        /// the four rows.
        /// </summary>
        public virtual void DoReelAnticipation(int reel)
        {
            for (int i = 0; i < 4; i++)
            {
                anticipationSound[i].Stop();
            }
            anticipationSound[reel - 1].Play();
            bDoingAnticipation = true;
            anticipationReel = reel;
            spinMusic.SetFadeOut(100f);
            m_pReelAnticipationSprite.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType).y + SlotUtilityFunctions.GetSymbolHeight(m_eSlotType) / 2f);
            m_pReelAnticipationSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 150f);
            m_pReelAnticipationSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
        }

        /// <summary>
        /// Draws every reel's six symbol slots with the reel's fade alpha, offset by the reel's
        /// scroll position. Non-animating symbols are clipped to the reel window. Animating symbols
        /// in the visible rows are drawn by RenderSymbolAnimation here, unless they belong to the
        /// second layer.
        /// </summary>
        public override void RenderSymbolsLayer()
        {
            int reel = 0;
            int row = 0;
            float x = 0f;
            float y = 0f;
            RenderTransform transform = new RenderTransform();
            reel = 0;
            while (reel < 5)
            {
                row = 0;
                while (row < 6)
                {
                    if (slotReels[reel].iFadeState != 0 && slotReels[reel].slotSymbolAnimStates[row] != SymbolAnimStates.INVISIBLE)
                    {
                        // The alpha follows the fade's elapsed fraction, clamped to 0–1. For a 400
                        // ms fade started 100 ms ago, a fade-in gives 0.25 and a fade-out 0.75.
                        if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
                        {
                            transform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
                        }
                        else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
                        {
                            transform.color.a = 1f - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
                        }
                        else
                        {
                            transform.color.a = 1f;
                        }
                        if (transform.color.a > 1f)
                        {
                            transform.color.a = 1f;
                        }
                        else if (transform.color.a < 0f)
                        {
                            transform.color.a = 0f;
                        }
                        PhantomPoint midPoint = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
                        x = midPoint.x;
                        y = midPoint.y + slotReels[reel].fCurrentYOffset;
                        if (slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING && row >= 1 && row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
                        {
                            if (!SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[row]))
                            {
                                RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[row], reel, row);
                            }
                        }
                        else
                        {
                            DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
                            animatingSymbols[slotReels[reel].slotSymbolTypes[row]].DrawMid(x, y, false, transform);
                            DrawUtils.UnSetClipRect();
                        }
                    }
                    ++row;
                }
                ++reel;
            }
        }

        /// <summary>
        /// Draws only the animating symbols that SymbolAnimatesOnSecondLayer claims. Draw calls it
        /// after the payline layers, so these symbols appear above the paylines.
        /// </summary>
        public virtual void RenderSymbolsSecondLayer()
        {
            int reel = 0;
            int row = 0;
            RenderTransform transform = new RenderTransform();
            reel = 0;
            while (reel < 5)
            {
                row = 0;
                while (row < 6)
                {
                    if (slotReels[reel].iFadeState != 0 && slotReels[reel].slotSymbolAnimStates[row] != SymbolAnimStates.INVISIBLE)
                    {
                        if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
                        {
                            transform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
                        }
                        else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
                        {
                            transform.color.a = 1f - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
                        }
                        else
                        {
                            transform.color.a = 1f;
                        }
                        if (transform.color.a > 1f)
                        {
                            transform.color.a = 1f;
                        }
                        else if (transform.color.a < 0f)
                        {
                            transform.color.a = 0f;
                        }
                        if (slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING && row >= 1 && row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) && SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[row]))
                        {
                            RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[row], reel, row);
                        }
                    }
                    ++row;
                }
                ++reel;
            }
        }

        /// <summary>
        /// After the base adds a line, plays the line sample for the new count, (lines − 1) modulo
        /// 30, or for more than 50 lines (lines − 51) modulo 30; 1 line and 51 lines both play
        /// line01. It also switches the case to the play button.
        /// </summary>
        public override void DoBetOnePayline()
        {
            base.DoBetOnePayline();
            m_iMaxRepeatPlayState = 1;
            if (m_pLineBetSound == null)
            {
                m_pLineBetSound = new PhantomSample();
            }
            if (m_iPaylinesBetCount > 50L)
            {
                m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 50L - 1L) % 30L];
            }
            else
            {
                m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1L) % 30L];
            }
            m_pLineBetSound.Play();
        }

        /// <summary>
        /// Same sound choice as DoBetOnePayline, made for the count after the base removes a line.
        /// </summary>
        public override void DoBetOneLessPayline()
        {
            base.DoBetOneLessPayline();
            m_iMaxRepeatPlayState = 1;
            if (m_pLineBetSound == null)
            {
                m_pLineBetSound = new PhantomSample();
            }
            if (m_iPaylinesBetCount > 50L)
            {
                m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 50L - 1L) % 30L];
            }
            else
            {
                m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1L) % 30L];
            }
            m_pLineBetSound.Play();
        }

        public override void DoBetOneCredit()
        {
            // The restricted index is read before the base changes the bet, so the linemech sound
            // matches the bet per line before the change; it must lie within the five linemech
            // samples.
            int betIndex = GetBetPerLineRestrictedIndex();
            base.DoBetOneCredit();
            m_iMaxRepeatPlayState = 1;
            if (CONFIG_playBetChangeSamples)
            {
                if (m_pBetPerLineSound == null)
                {
                    m_pBetPerLineSound = new PhantomSample();
                }
                m_pBetPerLineSound = linemechSamples[betIndex];
                m_pBetPerLineSound.Play();
            }
        }

        public override void DoBetOneLessCredit()
        {
            int betIndex = GetBetPerLineRestrictedIndex();
            base.DoBetOneLessCredit();
            m_iMaxRepeatPlayState = 1;
            if (CONFIG_playBetChangeSamples)
            {
                if (m_pBetPerLineSound == null)
                {
                    m_pBetPerLineSound = new PhantomSample();
                }
                m_pBetPerLineSound = linemechSamples[betIndex];
                m_pBetPerLineSound.Play();
            }
        }

        /// <summary>
        /// Resets all symbols to idle, then animates the current winning line's symbols. For a
        /// payline, it walks reels 0 up to the winning count along the payline shape and animates
        /// matching or wild symbols. For a scatter win, it animates every listed position.
        /// </summary>
        public override void SetAllWinningSymbolsToAnimate()
        {
            SetAllSymbolsState(SymbolStates.IDLE);
            if (m_iCurrentWinningLineIndex >= 0 && m_iCurrentWinningLineIndex < currentWinningLines.Size())
            {
                int reel = 0;
                int row = 0;
                SlotSymbolPosition slotPos = null;
                WinningLineInfo winningLineInfo = currentWinningLines[m_iCurrentWinningLineIndex];
                if (winningLineInfo.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                {
                    for (reel = 0; reel < winningLineInfo.winningSymbolCount; reel++)
                    {
                        row = SlotUtilityFunctions.GetPaylineShape(winningLineInfo.paylineIndex, m_eSlotType).paylineIndexes[reel];
                        if (winningLineInfo.IsWinningSymbolType(slotReels[reel].GetReelSymbol(row)) || slotReels[reel].GetReelSymbol(row) == GetWildSymbol())
                        {
                            slotReels[reel].SetSymbolToAnimate(row);
                        }
                    }
                }
                else if (winningLineInfo.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    for (int i = 0; i < winningLineInfo.symbolsOfInterest.Size(); i++)
                    {
                        slotPos = winningLineInfo.symbolsOfInterest[i];
                        slotReels[slotPos.reel].SetSymbolToAnimate(slotPos.row);
                    }
                }
            }
        }

        /// <summary>
        /// Moves to the next winning line. It wraps to 0 after the last one and marks every line as
        /// shown; with 3 lines, index 2 becomes 0. The winning-symbol sound plays again only before
        /// that first wrap.
        /// </summary>
        public override void AdvanceWinningLines()
        {
            int previousLineIndex = m_iCurrentWinningLineIndex;
            if (++m_iCurrentWinningLineIndex >= currentWinningLines.Size())
            {
                m_iCurrentWinningLineIndex = 0;
                m_bShownAllWinningPaylines = true;
            }
            if (m_iCurrentWinningLineIndex != previousLineIndex)
            {
                m_bChangedPaylines = true;
            }
            paylineRenderer.SetLastPaylineChangedTime();
            SetAllWinningSymbolsToAnimate();
            RestartSymbolAnimations();
            m_pSampleWinningSymbol.Stop();
            if (!m_bShownAllWinningPaylines)
            {
                PlayWinningSymbolSound();
            }
        }

        /// <summary>
        /// While a payout or five-of-a-kind shows, advances the winning line once
        /// m_fPaylineCycleRate ms have passed and no non-looping symbol animation is still running,
        /// then announces the new line. With no winning lines, it only marks them as shown.
        /// </summary>
        public override void UpdatePaylineLayer()
        {
            if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                if (currentWinningLines.Size() < 1)
                {
                    m_bShownAllWinningPaylines = true;
                    return;
                }
                bool symbolStillAnimating = false;
                for (int i = 0; i < m_iNumberOfReels; i++)
                {
                    for (int j = 0; j < 6; j++)
                    {
                        if (slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING && !animatingSymbols[GetSymbolImageIndex(i, j)].Loops() && animatingSymbols[GetSymbolImageIndex(i, j)].IsAnimating())
                        {
                            symbolStillAnimating = true;
                            break;
                        }
                    }
                }
                if (!symbolStillAnimating && PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer > m_fPaylineCycleRate)
                {
                    AdvanceWinningLines();
                    m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                    SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
                }
            }
        }

        public override void PlayWinningSymbolSound()
        {
            base.PlayWinningSymbolSound();
        }

        /// <summary>
        /// Ends the count-up at once: stops the symbol sounds, the bang-up and the big-win sounds,
        /// resumes free-spin music, and moves everything still owed into the free-spin win or the
        /// credits, and into the win meter. With nothing owed, it checks the payout status instead.
        /// </summary>
        public override void AwardRemainingCredits()
        {
            m_pSampleWinningSymbol.Stop();
            m_pSampleWinningWild.Stop();
            StopCreditCounterLoop();
            bigWinSound.SetFadeOut(100f);
            m_pSampleSuperBigWin.SetFadeOut(100f);
            m_pSampleMegaBigWin.SetFadeOut(100f);
            if (m_bDoingFreeSpins)
            {
                m_bShouldDoFreeSpinMusicFadeIn = false;
                ContinueFreeSpinMusic();
            }
            if (m_i64CreditsToPayout > 0L)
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
                m_i64CreditsToPayout = 0L;
                m_bShownAllWinningPaylines = true;
            }
            else
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Returns a duration in milliseconds for a reel: 60% of rolls give 125, 30% a whole value
        /// from 125 to 200 (Random.Range's int upper bound 201 is excluded), and 10% give 200. A
        /// reel that is slowing down adds 1500 and reel 0 adds 1000; for example, a roll of 75 on
        /// reel 0 gives 1125–1200.
        /// </summary>
        public override float GetNorvaTixDuration(int reel)
        {
            float duration = 0f;
            int roll = Random.Range(0, 100);
            if (roll < 60)
            {
                duration = 125f;
            }
            else if (roll < 90)
            {
                duration = Random.Range(125, 201);
            }
            else
            {
                duration = 200f;
            }
            if (slotReels[reel].bDoingReelSlowDown)
            {
                duration += 1500f;
            }
            if (reel == 0)
            {
                duration += 1000f;
            }
            return duration;
        }

        public override void UpdateGameObjects()
        {
            int i = 0;
            for (; i < 5; i++)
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
            // Reels may stop only in order: reel 0 always may, and each later reel may once the
            // one before it has finished spinning.
            slotReels[0].SetOKToStopSpinning(true);
            i = 0;
            for (; i < GAME_REEL_COUNT - 1; i++)
            {
                if (slotReels[i].IsDoneSpinning())
                {
                    slotReels[i + 1].SetOKToStopSpinning(true);
                }
            }
            i = 0;
            for (; i < animatingSymbolCount; i++)
            {
                animatingSymbols[i].Update();
            }
        }

        /// <summary>
        /// Works out what the current reels would pay through the base payout methods directly,
        /// skipping any override a derived game makes, and keeps a positive total as the dashboard
        /// offset. Winning lines are cleared before and after, so the list is left empty.
        /// </summary>
        public virtual void SetFreeSpinWinOffset()
        {
            ClearWinningLines();
            base.DoPaylinePayouts();
            base.SetScatterPayout();
            if (GetTotalWinAmount() > 0L)
            {
                iFreeSpinWinOffset = GetTotalWinAmount();
                bHasFreeSpinWinOffset = true;
            }
            ClearWinningLines();
        }

        /// <summary>
        /// Called when free spins end, so the next feature starts with no offset.
        /// </summary>
        public virtual void ClearFreeSpinWinOffset()
        {
            iFreeSpinWinOffset = 0L;
            bHasFreeSpinWinOffset = false;
        }

        /// <summary>
        /// Payouts are always taken at a multiplier of 1.
        /// </summary>
        public override int GetMultiplierForPayout()
        {
            return 1;
        }

        public override void DoShowInsertMoney()
        {
            // Opening the insert-money view also ends any big-win display, fading its sprites out
            // over 250 ms; null sprites are skipped in case this runs before InitPhantomSprites.
            base.DoShowInsertMoney();
            bShowingBigWin = false;
            for (int i = 0; i < 3; i++)
            {
                if (m_pBigWinSprite[i] != null)
                {
                    m_pBigWinSprite[i].ClearActionsQueue();
                    m_pBigWinSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 250f);
                }
            }
        }

        public override void HandleChangeDenomButtonState(SlotEvent e)
        {
            // Shows or hides the denomination button as the event says.
            changeDenomButton.SetVisible(((SlotEventChangeDenomButtonState)(object)e).visible);
        }

        public override void OnApplicationFocus(bool focus)
        {
            base.OnApplicationFocus(focus);
            // Only on Android, and only when focus returns, the highlighter and skittle renderer
            // are told to refresh.
            if (Application.platform == RuntimePlatform.Android && focus)
            {
                highlighter.OnApplicationFocus();
                skittleRenderer.OnApplicationFocus();
            }
        }

        /// <summary>
        /// Points every sprite back at the tile maps and particle systems now held in the fields,
        /// so re-created objects reach the sprites that draw them.
        /// </summary>
        public override void InitPhantomSpritesOnFocus()
        {
            base.InitPhantomSpritesOnFocus();
            fiveOfAKindSprite[0].SetPhantomTileMap(fiveOfAKindTileMap[0]);
            fiveOfAKindSprite[1].SetPhantomTileMap(fiveOfAKindTileMap[1]);
            m_pReelAnticipationSprite.SetAnimatingTileMap(anticipationAnimatingTileMap);
            for (int i = 0; i < 3; i++)
            {
                m_pBigWinSprite[i].SetPhantomTileMap(m_pBigWinTilemap[i]);
            }
            m_pFiveKindNumberSprite.SetPhantomTileMap(m_pFiveKindNumberTilemap);
            for (int i = 0; i < 3; i++)
            {
                pCoinSpray[i].SetParticleSystem(pCoinSprayParticleSystem[i]);
            }
            miniCoinSpraySprite.SetParticleSystem(miniCoinSprayParticle);
            playButtonParticleSprite.SetParticleSystem(playButtonParticleSystem);
        }

        public override void InitAnimatingTileMapsOnFocus()
        {
            base.InitAnimatingTileMapsOnFocus();
            anticipationAnimatingTileMap.SetPhantomTileMap(null, anticipationTileMap);
        }

        /// <summary>
        /// Gives every text its font again from the current font fields; winText gets the small
        /// font back until the next frame chooses one by length.
        /// </summary>
        public override void InitPhantomTextsOnFocus()
        {
            base.InitPhantomTextsOnFocus();
            betText.SetFont(torvovanDashboardCreditsFont);
            bigWinText.SetFont(winMeterLargeFont);
            creditsText.SetFont(torvovanDashboardCreditsFont);
            freeSpinsRemainingText.SetFont(torvovanDashboardCreditsFont);
            winText.SetFont(winMeterSmallFont);
            torvovanCreditsPerLineText.SetFont(torvovanCreditsPerLineFont);
            torvovanLinesPlayedText.SetFont(torvovanLinesPlayedFont);
            torvovanMessageCenterText.SetFont(torvovanMessageCenterFont);
            torvovanMessageStrokeText.SetFont(torvovanMessageStrokeFont);
        }

        /// <summary>
        /// Clears live particles from every coin spray and the play-button effect, in addition to
        /// whatever the base clears.
        /// </summary>
        public override void KillAllParticleSystems()
        {
            base.KillAllParticleSystems();
            for (int i = 0; i < 3; i++)
            {
                pCoinSprayParticleSystem[i].KillAll();
            }
            miniCoinSprayParticle.KillAll();
            playButtonParticleSystem.KillAll();
        }

        /// <summary>
        /// Updates the highlighter and skittle renderer if they exist, then flushes the asset
        /// bundle kept from loading.
        /// </summary>
        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);
            if (highlighter != null)
            {
                highlighter.Update();
            }
            if (skittleRenderer != null)
            {
                skittleRenderer.Update();
            }
            bundle.Flush();
        }

        /// <summary>
        /// Toggles showing amounts as cash or credits only when lowering the bet would be allowed,
        /// and broadcasts the new choice.
        /// </summary>
        public virtual void HandleCreditsOrCashButtonEvent(ButtonEvent e)
        {
            if (OkToFireBetOneLessCredit())
            {
                m_bShowAsCash = !m_bShowAsCash;
                SlotEventDispatcher.Broadcast(new SlotEventSetShowCashOrCredits(m_bShowAsCash));
            }
        }

        /// <summary>
        /// Once the transition time has passed (5 ms with insta spins), leaves free spins in order:
        /// clears the flag (which also resets the highlighter), adjusts stats, broadcasts the final
        /// free-spin win, restores the saved reels, clears the win offset and anything still owed,
        /// stops the music, and checks the payout status.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            float transitionDuration = GetTransitionOutOfFreeSpinsDuration();
            if (bInstaSpinsEnabled)
            {
                transitionDuration = 5f;
            }
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > transitionDuration)
            {
                m_bDoingFreeSpins = false;
                AdjustFreeSpinStats();
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
                ClearWinningLines();
                InitReelProbs();
                RestoreSavedReels();
                ClearFreeSpinWinOffset();
                m_i64CreditsToPayout = 0L;
                m_iWinAmount = 0L;
                StopFreeSpinMusic();
                m_bPaidOutThisSpin = false;
                CheckPayoutStatus();
            }
        }
    }
}
