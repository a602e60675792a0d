using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Shared base for the five-reel, three-row games of the classic line (and the families built
    /// on them: awesome reels, money burst, win it again, hot hot penny, the plus deluxe games).
    /// It holds the per-game configuration statics that the controllers set before a game starts
    /// and the hooks the games override on top of FiveReelSlotGame.
    /// </summary>
    public abstract class TORVOVANFiveReelSlotGame : FiveReelSlotGame
    {
        /// <summary>
        /// Retail cabinets show information text and option buttons on the dashboard; a client that
        /// is not a retail build turns both off before the game starts.
        /// </summary>
        public static bool CONFIG_ShowRetailDashboardText = true;
        public static bool CONFIG_ShowRetailDashboardButtons = true;

        /// <summary>
        /// Passed to the bundle loader together with the resource path when the family's bundle is
        /// opened.
        /// </summary>
        public static int TORVOVANFiveReelSlotGameBundleVersion = 1;
        public static string TORVOVANFiveReelSlotGameResourcePath = string.Empty;

        /// <summary>
        /// These statics act as per-game configuration. OnDestroy puts them back to their defaults,
        /// so the next game does not inherit them.
        /// </summary>
        public static bool drawSlotInPaycharts = true;
        public static bool useHelpScreenSubRegion = false;
        public static PhantomRect helpScreenSubRegion = new PhantomRect(0f, 0f, 1f, 1f);
        public static bool drawDenom = true;
        public static bool denomFixedAtOneCent = false;

        /// <summary>
        /// Draws the message center text over the dashboard; a game's controller may turn it off.
        /// </summary>
        public static bool CONFIG_drawingRetailMessageText = true;

        /// <summary>
        /// The reel and row counts that the loops in this class assume.
        /// </summary>
        protected const int GAME_REEL_COUNT = 5;
        protected const int GAME_ROW_COUNT = 3;

        /// <summary>
        /// Reel anticipation: which reel is anticipating and the sound it plays.
        /// </summary>
        protected bool bDoingAnticipation;
        protected int anticipationReel;
        protected PhantomSample anticipationSound;
        protected PhantomSample spinMusic;

        /// <summary>
        /// Big win: set while its banner and sound play; bigWinTimer is when the sound started.
        /// </summary>
        protected bool bShowingBigWin;
        protected PhantomSample bigWinSound;
        protected float bigWinTimer;
        protected bool bigWinSoundDone;

        /// <summary>
        /// Win-meter animation, shown for wins over five times the total line bet.
        /// </summary>
        protected bool bShowingWinAnimation;
        protected bool bWinAnimFirstLoop;
        protected int currentWinAnimFrame;
        protected float lastWinAnimUpdateTime;

        /// <summary>
        /// Pay of the reels as they stood when the free spins were won, shown on top of the free-spin
        /// win while bHasFreeSpinWinOffset is set.
        /// </summary>
        protected bool bHasFreeSpinWinOffset;
        protected long iFreeSpinWinOffset;

        /// <summary>
        /// Which spin button is live: 0 is max bet, 1 is play and 2 is repeat bet.
        /// </summary>
        protected int m_iMaxRepeatPlayState;

        public bool storyboardOn = true;

        /// <summary>
        /// Set while the game takes no input (a transition or celebration is running); the
        /// dashboard buttons are disabled meanwhile.
        /// </summary>
        protected bool bInputDisabled;

        /// <summary>
        /// Count-up sounds: how many small pay sounds and normal pay loops the game has, the small
        /// pay sound playing, the max bet sound, and the font of the pay info texts.
        /// </summary>
        protected int m_iNumberOfSmallPaySounds;
        protected int m_iNumberOfNormalPayCounterLoops;
        protected PhantomSample m_pSampleSmallPay;
        /// <summary>
        /// Set when a count-up played the small-pay sample, or started the count-up loop.
        /// </summary>
        protected bool m_bPlayedSmallPaySound;
        protected bool m_bPlayedCounterLoop;
        protected PhantomSample maxBetSample;
        protected PhantomFont payInfoFont;

        /// <summary>
        /// Set once the game's assets are loaded.
        /// </summary>
        protected bool doneLoadingAssets;

        /// <summary>
        /// A game with its own big win sets bUsesCustomBigWin; useBaseClassFunctionality keeps the
        /// family's own handling that a game may replace.
        /// </summary>
        protected bool bUsesCustomBigWin;
        protected bool useBaseClassFunctionality = true;

        /// <summary>
        /// Paychart and help screen navigation areas, and the help pages past the seventh.
        /// </summary>
        protected PhantomRect previousPaychartRect;
        protected PhantomRect nextPaychartRect;
        protected PhantomRect closePaychartRect;
        protected PhantomRect helpScreenLeftArrowRect;
        protected PhantomRect helpScreenRightArrowRect;
        protected PhantomRect helpScreenCloseRect;
        protected Texture2D payglass1Texture;
        protected Texture2D payglass2Texture;
        protected Texture2D payglass3Texture;
        protected Texture2D payglass4Texture;
        protected Texture2D payglass5Texture;
        protected Texture2D payglass6Texture;
        protected Texture2D payglass7Texture;
        protected Texture2D payglass8Texture;
        protected Texture2D payglass9Texture;
        protected Texture2D payglass10Texture;
        protected Texture2D payglass11Texture;
        protected PhantomTexture payglass8Drawable;
        protected PhantomTexture payglass9Drawable;
        protected PhantomTexture payglass10Drawable;
        protected PhantomTexture payglass11Drawable;

        protected PhantomText torvovanMessageCenterText;
        protected PhantomText torvovanMessageStrokeText;

        /// <summary>
        /// The family's dashboard, case buttons, meters, pay boxes, paychart buttons and their
        /// sounds, shared by the games: a game sets those of its own art and layout, and the rect
        /// defaults are those of the classic dashboard.
        /// </summary>
        protected AnimatingTileMap anticipationAnimatingTileMap;
        protected PhantomSample[] bangSamples = new PhantomSample[19];
        protected PhantomText betText;
        protected PhantomRect bigWinDrawRect = new PhantomRect(0.228125f, 0.018055556f, 0.5445312f, 0.19861111f);
        protected PhantomTexture bigWinDrawable;
        protected PhantomText bigWinText;
        protected PhantomButton collectButton;
        protected PhantomButton creditsPerLineMinusButton;
        protected PhantomButton creditsPerLinePlusButton;
        protected PhantomText creditsText;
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
        protected PhantomSample fiveOfAKindSample;
        protected PhantomSprite fiveOfAKindSprite;
        protected Texture2D[] fiveOfAKindTextures = new Texture2D[2];
        /// <summary>
        /// The frames of the reel anticipation (8 by 2 cells), which anticipationAnimatingTileMap plays.
        /// </summary>
        protected Texture2D reelAnticipationTexture;
        protected Texture2D fontWinMeterFontL;
        protected Texture2D fontWinMeterFontM;
        protected Texture2D fontWinMeterFontS;
        /// <summary>
        /// The dashboard's digit strips: credits and total bet, and the bet per line and lines played.
        /// </summary>
        protected Texture2D torvovanDashboardCreditsFontTexture;
        protected Texture2D torvovanBetPerLineFontTexture;
        protected PhantomText freeSpinsRemainingText;
        protected PhantomTexture largeOneCent;
        protected PhantomSample[] lineSamples = new PhantomSample[30];
        protected PhantomSample[] linemechSamples = new PhantomSample[5];
        protected PhantomButton linesPlayedMinusButton;
        /// <summary>
        /// The dashboard's help menu, denomination and bet arrow buttons; games whose reel plate
        /// has its own set them to null and build theirs.
        /// </summary>
        protected TORVOVANBigDashboardButton menuButton;
        protected TORVOVANBigDashboardButton denomButton;
        protected TORVOVANSmallDashboardButton decreaseBetButton;
        protected TORVOVANSmallDashboardButton increaseBetButton;
        /// <summary>
        /// Updated before the other buttons each frame, so that it takes a press first; null for
        /// none.
        /// </summary>
        protected PhantomButton firstPriorityButton;
        protected TORVOVANPaylineHighlighter highlighter;
        protected TORVOVANSkittleRenderer skittleRenderer;
        /// <summary>
        /// The count-up music of the win meter.
        /// </summary>
        protected TORVOVANSlotCounterLoop payoutMusic;
        protected PhantomButton linesPlayedPlusButton;
        protected bool m_bShouldDoFreeSpinMusicFadeIn;
        protected float m_fCreditCounterStartTime;
        protected float m_fFreeSpinsMusicFadeInTimer;
        protected long m_iCreditCounterStartValue;
        protected long m_iCreditCounterWinValue;
        protected PhantomSample m_pBetPerLineSound;
        protected PhantomSample m_pDenomSound;
        protected PhantomSample m_pLineBetSound;
        protected PhantomSample m_pMenuButtonSound;
        protected PhantomSample m_pMenuExitButtonSound;
        protected PhantomSample m_pMenuNextButtonSound;
        protected PhantomSample m_pMenuPreviousButtonSound;
        protected PhantomSample mouseOverSample;
        protected PhantomSample mousePressSample;
        protected PhantomSample mouseReleaseSample;
        protected PhantomSprite pCoinSpray;
        protected PhantomRect paychartButtonPanelDrawRect = new PhantomRect(0.33671874f, 0.6513889f, 0.32734376f, 0.059722222f);
        protected Texture2D paychartButtonPanelTexture;
        protected PhantomTexture paychartButtonPanelDrawable;
        protected PhantomRect paychartButtonPanelUVRect = new PhantomRect(0f, 0.0078125f, 0.8183594f, 0.34375f);
        protected PhantomRect paychartDrawRect = new PhantomRect(0.1f, 0f, 0.8f, 0.7111111f);
        protected PhantomRect paychartNextButtonDisabledDrawRect = new PhantomRect(0.61640626f, 0.7638889f, 0.0375f, 0.030555556f);
        protected PhantomRect paychartNextButtonDisabledUVRect = new PhantomRect(0.9042969f, 0.5703125f, 0.09375f, 0.171875f);
        protected PhantomRect paychartNextButtonMODrawRect = new PhantomRect(0.6171875f, 0.6611111f, 0.0375f, 0.030555556f);
        protected PhantomRect paychartNextButtonMOUVRect = new PhantomRect(0.9042969f, 0.1953125f, 0.09375f, 0.171875f);
        protected PhantomRect paychartPrevButtonDisabledDrawRect = new PhantomRect(0.3453125f, 0.7638889f, 0.0375f, 0.030555556f);
        protected PhantomRect paychartPrevButtonDisabledUVRect = new PhantomRect(0.9042969f, 0.3828125f, 0.09375f, 0.171875f);
        /// <summary>
        /// Where the previous, return and next paychart buttons are hit and drawn; the games set them
        /// with their paychart layout (an empty rect turns the button off).
        /// </summary>
        protected PhantomRect paychartPrevButtonRect;
        protected PhantomRect paychartReturnButtonRect;
        protected PhantomRect paychartNextButtonRect;
        /// <summary>
        /// When set, the paychart buttons light up under the mouse; otherwise only while pressed.
        /// </summary>
        public static bool CONFIG_bUseHelpscreenButtonMouseOverHighlights = false;
        protected PhantomRect paychartPrevButtonDrawRect;
        protected PhantomRect paychartReturnButtonDrawRect;
        protected PhantomRect paychartNextButtonDrawRect;
        protected PhantomRect paychartPrevButtonMODrawRect = new PhantomRect(0.34609374f, 0.6611111f, 0.0375f, 0.030555556f);
        protected PhantomRect paychartPrevButtonMOUVRect = new PhantomRect(0.9042969f, 0.0078125f, 0.09375f, 0.171875f);
        protected PhantomRect paychartReturnButtonDisabledDrawRect = new PhantomRect(0.4421875f, 0.7625f, 0.11484375f, 0.033333335f);
        protected PhantomRect paychartReturnButtonDisabledUVRect = new PhantomRect(0.296875f, 0.375f, 0.28710938f, 0.1953125f);
        protected PhantomRect paychartReturnButtonMODrawRect = new PhantomRect(0.44296876f, 0.6597222f, 0.11484375f, 0.034722224f);
        protected PhantomRect paychartReturnButtonMOUVRect = new PhantomRect(0.00390625f, 0.375f, 0.28710938f, 0.1953125f);
        public PhantomSprite playButtonParticleSprite;
        protected PhantomParticleSystem playButtonParticleSystem;
        protected PhantomParticleSystem coinSprayParticleSystem;
        protected PhantomTexture slotCaseDrawable;
        protected Texture2D slotCaseTexture;
        protected PhantomSample[] stingerSamples = new PhantomSample[19];
        protected PhantomTexture torvovanAtlas;
        protected Texture2D torvovanAtlasTexture;
        protected PhantomFont torvovanCreditsPerLineFont;
        protected PhantomText torvovanCreditsPerLineText;
        protected PhantomFont torvovanDashboardCreditsFont;
        protected PhantomTexture torvovanInnerPaybox;
        protected Texture2D torvovanInnerPayboxTexture;
        protected PhantomFont torvovanLinesPlayedFont;
        protected PhantomText torvovanLinesPlayedText;
        protected PhantomButton torvovanMaxBetButton;
        protected PhantomFont torvovanMessageCenterFont;
        protected Texture2D torvovanMessageCenterFontTexture;
        protected PhantomFont torvovanMessageStrokeFont;
        protected Texture2D torvovanMessageStrokeFontTexture;
        protected PhantomTexture torvovanOuterPaybox;
        protected Texture2D torvovanOuterPayboxTexture;
        protected PhantomTexture torvovanPayline;
        protected Texture2D torvovanPaylineAnimation1Texture;
        protected Texture2D torvovanPaylineAnimation2Texture;
        protected PhantomTileMap torvovanPaylineAnimationTileMap;
        protected PhantomTexture torvovanPaylineSurround;
        protected Texture2D torvovanPaylineSurroundTexture;
        protected Texture2D torvovanPaylineTexture;
        protected PhantomButton torvovanPlayButton;
        protected PhantomButton torvovanRepeatBetButton;
        protected PhantomTexture torvovanSkittles;
        protected Texture2D torvovanSkittlesTexture;
        protected PhantomRect winAnimDrawRect = new PhantomRect(0.64023435f, 0.7097222f, 0.140625f, 0.14027777f);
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
        protected PhantomRect winAreaCashCreditsToggleRect;
        protected PhantomButton winAreaCreditsOrCashToggleButton;
        protected PhantomFont winMeterLargeFont;
        protected PhantomFont winMeterMediumFont;
        protected PhantomFont winMeterSmallFont;
        protected PhantomText winText;

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            // Starts with no anticipation, no big win, no win animation and the max-bet button live.
            bDoingAnticipation = false;
            anticipationReel = -1;
            bShowingWinAnimation = false;
            currentWinAnimFrame = 0;
            bShowingBigWin = false;
            bigWinSoundDone = true;
            m_iMaxRepeatPlayState = 0;
            // No free-spin win offset at start. It is only added while this flag is set.
            bHasFreeSpinWinOffset = false;
            iFreeSpinWinOffset = 0L;
            // The count-up music needs no asset, so it is there for every game, also those that
            // build their other assets without the family's.
            payoutMusic = new TORVOVANSlotCounterLoop();
            // So is the classic count-up loop the games start and stop with their own sounds.
            m_pSlotCounterLoop = new TORVOVANClassicSlotCounterLoop();
            // The small pay sound and the spin music the games fade out; a game that has its own
            // sets it over this silent one.
            m_pSampleSmallPay = new PhantomSample();
            spinMusic = new PhantomSample();
        }

        /// <summary>
        /// The classic dashboard's help menu, denomination and bet arrow buttons, from the family
        /// atlas; games with their own dashboard replace them after this runs or set them to null.
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();
            denomButton = new TORVOVANBigDashboardButton(torvovanAtlas, new PhantomPoint(0.33046874f, 0.77708334f), new PhantomRect(0.305859f, 0.75069445f, 0.0515625f, 0.06388889f), new PhantomRect(0.2783203f, 0.30371094f, 0.05859375f, 0.03515625f));
            denomButton.buttonEventHandler = HandleDenomButton;
            denomButton.SetLabelOffset(new PhantomRect(0f, 0.025f, 0f, 0f));
            denomButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            denomButton.SetKeybind(KeyCode.I);
            decreaseBetButton = new TORVOVANSmallDashboardButton(torvovanAtlas, new PhantomPoint(0.5328125f, 0.8055556f), new PhantomRect(0.528125f, 0.7916667f, 0.01015625f, 0.027777778f), new PhantomRect(0.29492188f, 0.34765625f, 0.0126953125f, 0.01953125f));
            decreaseBetButton.buttonEventHandler = HandleDecreaseBetButton;
            increaseBetButton = new TORVOVANSmallDashboardButton(torvovanAtlas, new PhantomPoint(0.61640626f, 0.8055556f), new PhantomRect(0.6117188f, 0.7888889f, 0.01015625f, 0.027777778f), new PhantomRect(0.2783203f, 0.34765625f, 0.0126953125f, 0.01953125f));
            increaseBetButton.buttonEventHandler = HandleIncreaseBetButton;
            menuButton = new TORVOVANBigDashboardButton(torvovanAtlas, new PhantomPoint(0.25546876f, 0.77708334f), new PhantomRect(0.23085937f, 0.75069445f, 0.0515625f, 0.06388889f), new PhantomRect(0.27734375f, 0.25390625f, 0.064453125f, 0.044921875f));
            menuButton.buttonEventHandler = HandleMenuButton;
            menuButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            menuButton.SetKeybind(KeyCode.Period);
            // The case buttons (collect, lines and bet per line, max bet, repeat bet, play) that
            // the games draw, update and enable, from the family atlas.
            PhantomRect drawRect, touchRect, normalUVRect, hoverUVRect, pressedUVRect;
            SlotUtilityFunctions.GetTORVOVANCollectButtonRects(out drawRect, out touchRect, out hoverUVRect, out pressedUVRect, m_eSlotType);
            collectButton = new PhantomButton(drawRect, touchRect, torvovanAtlas, hoverUVRect, pressedUVRect);
            collectButton.buttonEventHandler = HandleCashOutButtonEvent;
            collectButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            collectButton.SetKeybind(KeyCode.C);
            SlotUtilityFunctions.GetTORVOVANLinesPlayedMinusButtonRects(out drawRect, out touchRect, out hoverUVRect, out pressedUVRect, m_eSlotType);
            linesPlayedMinusButton = new PhantomButton(drawRect, touchRect, torvovanAtlas, hoverUVRect, pressedUVRect);
            linesPlayedMinusButton.buttonEventHandler = HandleSelectLinesMinusButtonEvent;
            linesPlayedMinusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            SlotUtilityFunctions.GetTORVOVANLinesPlayedPlusButtonRects(out drawRect, out touchRect, out hoverUVRect, out pressedUVRect, m_eSlotType);
            linesPlayedPlusButton = new PhantomButton(drawRect, touchRect, torvovanAtlas, hoverUVRect, pressedUVRect);
            linesPlayedPlusButton.buttonEventHandler = HandleSelectLinesButtonEvent;
            linesPlayedPlusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            linesPlayedPlusButton.SetKeybind(KeyCode.L);
            SlotUtilityFunctions.GetTORVOVANCreditsPerLineMinusButtonRects(out drawRect, out touchRect, out hoverUVRect, out pressedUVRect, m_eSlotType);
            creditsPerLineMinusButton = new PhantomButton(drawRect, touchRect, torvovanAtlas, hoverUVRect, pressedUVRect);
            creditsPerLineMinusButton.buttonEventHandler = HandleBetPerLineMinusButtonEvent;
            creditsPerLineMinusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            SlotUtilityFunctions.GetTORVOVANCreditsPerLinePlusButtonRects(out drawRect, out touchRect, out hoverUVRect, out pressedUVRect, m_eSlotType);
            creditsPerLinePlusButton = new PhantomButton(drawRect, touchRect, torvovanAtlas, hoverUVRect, pressedUVRect);
            creditsPerLinePlusButton.buttonEventHandler = HandleBetPerLineButtonEvent;
            creditsPerLinePlusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            creditsPerLinePlusButton.SetKeybind(KeyCode.N);
            SlotUtilityFunctions.GetTORVOVANMaxBetButtonRects(out drawRect, out touchRect, out normalUVRect, out hoverUVRect, out pressedUVRect, m_eSlotType);
            torvovanMaxBetButton = new PhantomButton(drawRect, touchRect, torvovanAtlas, normalUVRect, hoverUVRect, pressedUVRect);
            torvovanMaxBetButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
            torvovanMaxBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            torvovanMaxBetButton.SetKeybind(KeyCode.Space);
            SlotUtilityFunctions.GetTORVOVANRepeatBetButtonRects(out drawRect, out touchRect, out normalUVRect, out hoverUVRect, out pressedUVRect, m_eSlotType);
            torvovanRepeatBetButton = new PhantomButton(drawRect, touchRect, torvovanAtlas, normalUVRect, hoverUVRect, pressedUVRect);
            torvovanRepeatBetButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
            torvovanRepeatBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            torvovanRepeatBetButton.SetKeybind(KeyCode.Space);
            SlotUtilityFunctions.GetTORVOVANPlayButtonRects(out drawRect, out touchRect, out normalUVRect, out hoverUVRect, out pressedUVRect, m_eSlotType);
            torvovanPlayButton = new PhantomButton(drawRect, touchRect, torvovanAtlas, normalUVRect, hoverUVRect, pressedUVRect);
            torvovanPlayButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
            torvovanPlayButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            torvovanPlayButton.SetKeybind(KeyCode.Space);
        }

        /// <summary>
        /// The family's fonts: the win meter in three sizes (the games pick one by the length of
        /// the win), the dashboard digits and the message line.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
            winMeterLargeFont = NewDigitFont(fontWinMeterFontL, 58, 78, 1024f, 128f, 54);
            winMeterMediumFont = NewDigitFont(fontWinMeterFontM, 42, 78, 1024f, 128f, 41);
            winMeterSmallFont = NewDigitFont(fontWinMeterFontS, 30, 78, 512f, 128f, 28);
            // The credits of a pay shown over the reels, in the small win meter digits.
            payInfoFont = NewDigitFont(fontWinMeterFontS, 30, 78, 512f, 128f, 28);
            torvovanDashboardCreditsFont = NewDigitFont(torvovanDashboardCreditsFontTexture, 14, 32, 256f, 32f, 14);
            torvovanCreditsPerLineFont = NewDigitFont(torvovanBetPerLineFontTexture, 25, 32, 512f, 32f, 22);
            torvovanLinesPlayedFont = NewDigitFont(torvovanBetPerLineFontTexture, 25, 32, 512f, 32f, 22);
            torvovanMessageCenterFont = new PhantomFont(torvovanMessageCenterFontTexture, 1024f, 96f);
            torvovanMessageStrokeFont = new PhantomFont(torvovanMessageStrokeFontTexture, 1024f, 96f);
        }

        /// <summary>
        /// A font of one row of cells: the digits, then '$', '.', ',', '+' and 'x'.
        /// </summary>
        protected static PhantomFont NewDigitFont(Texture2D texture, int cellWidth, int cellHeight, float textureWidth, float textureHeight, int digitWidth)
        {
            PhantomFont font = new PhantomFont(texture, cellWidth, cellHeight, 15, textureWidth, textureHeight);
            font.SetPixelPerScreenDimensions(1280f, 720f);
            for (char c = '0'; c <= '9'; c++)
            {
                font.AddCharacter(c, digitWidth);
            }
            font.AddCharacter('$', digitWidth * 2 / 3);
            font.AddCharacter('.', digitWidth / 2);
            font.AddCharacter(',', digitWidth / 2);
            font.AddCharacter('+', digitWidth);
            font.AddCharacter('x', digitWidth);
            return font;
        }

        /// <summary>
        /// The dashboard's meters (credits, total bet, win, free spins left, bet per line, lines
        /// played) and the message line; the games move them to their own layout.
        /// </summary>
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();
            betText = new PhantomText(torvovanDashboardCreditsFont);
            betText.SetCenterAligned();
            betText.SetMiddleAligned();
            betText.SetAnchorPosition(SlotUtilityFunctions.GetTotalBetTextAnchorPoint(m_eSlotType));
            creditsText = new PhantomText(torvovanDashboardCreditsFont);
            creditsText.SetCenterAligned();
            creditsText.SetMiddleAligned();
            creditsText.SetAnchorPosition(SlotUtilityFunctions.GetCreditsTextAnchorPoint(m_eSlotType));
            bigWinText = new PhantomText(winMeterLargeFont);
            bigWinText.SetCenterAligned();
            bigWinText.SetMiddleAligned();
            bigWinText.SetAnchorPosition(0.50039065f, 0.07777778f);
            freeSpinsRemainingText = new PhantomText(winMeterSmallFont);
            freeSpinsRemainingText.SetCenterAligned();
            freeSpinsRemainingText.SetMiddleAligned();
            freeSpinsRemainingText.SetAnchorPosition(SlotUtilityFunctions.GetFreeSpinCounterTextAnchorPoint(m_eSlotType));
            winText = new PhantomText(winMeterSmallFont);
            winText.SetCenterAligned();
            winText.SetMiddleAligned();
            winText.SetAnchorPosition(new PhantomPoint(0.6622f, 0.8f));
            torvovanCreditsPerLineText = new PhantomText(torvovanCreditsPerLineFont);
            torvovanCreditsPerLineText.SetAnchorPosition(SlotUtilityFunctions.GetBetPerLineTextAnchorPoint(m_eSlotType));
            torvovanLinesPlayedText = new PhantomText(torvovanLinesPlayedFont);
            torvovanLinesPlayedText.SetCenterAligned();
            torvovanLinesPlayedText.SetMiddleAligned();
            torvovanLinesPlayedText.SetAnchorPosition(SlotUtilityFunctions.GetLinesBetTextAnchorPoint(m_eSlotType));
            torvovanMessageCenterText = new PhantomText(torvovanMessageCenterFont);
            torvovanMessageCenterText.SetAnchorPosition(new PhantomPoint(0.5f, 0.745f));
            torvovanMessageStrokeText = new PhantomText(torvovanMessageStrokeFont);
            torvovanMessageStrokeText.SetAnchorPosition(new PhantomPoint(0.5f, 0.745f));
        }

        /// <summary>
        /// The particles over the play button, centred on its rect for the slot type; the games
        /// move, start and draw them.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            SlotUtilityFunctions.GetTORVOVANPlayButtonRects(out var rect, out var rect2, out var texRect, out var texRect2, out var overTexRect, m_eSlotType);
            playButtonParticleSprite = new PhantomSprite(playButtonParticleSystem);
            playButtonParticleSprite.SetMidPosition(rect.Center());
            PhantomTileMap fiveOfAKindTileMap = new PhantomTileMap(fiveOfAKindTextures[0], 0.5078125f, 0.15625f, 520f, 120f, 1, 8, 1, 1024f, 1024f);
            fiveOfAKindTileMap.AddTexture(fiveOfAKindTextures[1], 1, 6, 1024f, 1024f);
            // The coins sprayed over a big win.
            pCoinSpray = new PhantomSprite(coinSprayParticleSystem);
            pCoinSpray.SetMidPosition(0.5f, 0.5f);
            fiveOfAKindSprite = new PhantomSprite(fiveOfAKindTileMap);
            fiveOfAKindSprite.SetMidPosition(0.5f, 0.5f);
            fiveOfAKindSprite.SetVisible(false);
        }

        /// <summary>
        /// The family's line renderers; games with their own build theirs after this runs.
        /// </summary>
        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();
            highlighter = new TORVOVANPaylineHighlighter(torvovanPaylineSurround, m_eSlotType, m_iNumberOfPaylines);
            paylineRenderer = new TORVOVANPaylineRenderer(torvovanPayline, torvovanInnerPaybox, torvovanOuterPaybox, torvovanPaylineAnimationTileMap, m_eSlotType, m_iNumberOfPaylines);
            skittleRenderer = new TORVOVANSkittleRenderer(torvovanSkittles, m_eSlotType, m_iNumberOfPaylines, SlotGame.CONFIG_drawSkittles);
        }

        /// <summary>
        /// The surround of a winning line's symbols, from the family bundle.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            // The pay table's previous, return and next buttons, which the games draw under their
            // pages.
            paychartButtonPanelDrawable = new PhantomTexture(paychartButtonPanelTexture);
            torvovanPaylineSurround = new PhantomTexture(torvovanPaylineSurroundTexture, 0.0140625f, 0.025f);
            torvovanAtlas = new PhantomTexture(torvovanAtlasTexture, 1f, 1f);
            torvovanPayline = new PhantomTexture(torvovanPaylineTexture);
            torvovanInnerPaybox = new PhantomTexture(torvovanInnerPayboxTexture, 0.140625f, 0.22916667f);
            torvovanOuterPaybox = new PhantomTexture(torvovanOuterPayboxTexture, 0.140625f, 0.22916667f);
            torvovanPaylineAnimationTileMap = new PhantomTileMap(torvovanPaylineAnimation1Texture, 0.140625f, 0.22916667f, 128f, 128f, 8, 8, 0, 1024f, 1024f);
            // The help pages from the page textures the game loaded, as the family's five by four
            // and money burst bases make them; RenderPaycharts draws them. A game that cuts its
            // pages otherwise makes its own after this runs.
            if (payglass1Texture != null) payglass1Drawable = new PhantomTexture(payglass1Texture, 1f, 1f);
            if (payglass2Texture != null) payglass2Drawable = new PhantomTexture(payglass2Texture, 1f, 1f);
            if (payglass3Texture != null) payglass3Drawable = new PhantomTexture(payglass3Texture, 1f, 1f);
            if (payglass4Texture != null) payglass4Drawable = new PhantomTexture(payglass4Texture, 1f, 1f);
            if (payglass5Texture != null) payglass5Drawable = new PhantomTexture(payglass5Texture, 1f, 1f);
            if (payglass6Texture != null) payglass6Drawable = new PhantomTexture(payglass6Texture, 1f, 1f);
            if (payglass7Texture != null) payglass7Drawable = new PhantomTexture(payglass7Texture, 1f, 1f);
            if (payglass8Texture != null) payglass8Drawable = new PhantomTexture(payglass8Texture, 1f, 1f);
            if (payglass9Texture != null) payglass9Drawable = new PhantomTexture(payglass9Texture, 1f, 1f);
            if (payglass10Texture != null) payglass10Drawable = new PhantomTexture(payglass10Texture, 1f, 1f);
            if (payglass11Texture != null) payglass11Drawable = new PhantomTexture(payglass11Texture, 1f, 1f);
        }

        /// <summary>
        /// The reel anticipation, played over a reel while the games wait on it to land.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();
            PhantomTileMap reelAnticipationTileMap = new PhantomTileMap(reelAnticipationTexture, 0.1546875f, 0.7625f, 128f, 256f, 8, 2, 0, 1024f, 512f);
            anticipationAnimatingTileMap = new AnimatingTileMap(reelAnticipationTileMap, 0, 14, 16f);
        }

        /// <summary>
        /// The count-up music follows the frame: its stinger comes on the beat after a stop, and it
        /// fades down while the game is paused or out of focus.
        /// </summary>
        public override void UpdateSlot()
        {
            base.UpdateSlot();
            if (payoutMusic != null)
            {
                payoutMusic.Update(isPaused, hasFocus);
            }
            if (m_pSlotCounterLoop != null)
            {
                m_pSlotCounterLoop.Update();
            }
        }

        /// <summary>
        /// Runs the five-of-a-kind state, which the five reel base's state switch leaves out.
        /// </summary>
        public override void UpdateGameState()
        {
            if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                UpdateFiveOfAKindState();
            }
            base.UpdateGameState();
        }

        /// <summary>
        /// The skittles of the lines bet, when the game has a skittle renderer.
        /// </summary>
        public override void RenderSkittles()
        {
            if (skittleRenderer != null)
            {
                skittleRenderer.CreateSkittles(m_iPaylinesBetCount, m_iBetPerLine);
                skittleRenderer.Update();
                skittleRenderer.Draw();
            }
        }

        /// <summary>
        /// The family's own pay charts (useBaseClassFunctionality): the current help page, drawn
        /// over the pay glass.
        /// </summary>
        public override void RenderPaycharts()
        {
            PhantomTexture[] pages = { payglass1Drawable, payglass2Drawable, payglass3Drawable, payglass4Drawable, payglass5Drawable, payglass6Drawable,
                payglass7Drawable, payglass8Drawable, payglass9Drawable, payglass10Drawable, payglass11Drawable };
            pages[m_iCurrentPaychartIndex].Draw(paychartDrawRect);
        }

        /// <summary>
        /// Free-spin music volume during the count-up. Zero silences it, and games may override
        /// this.
        /// </summary>
        public virtual int GetFreeSpinMusicVolumeDuringBangup()
        {
            return 0;
        }

        /// <summary>
        /// Records the spin's payout and either credits it at once (insta spins) or enters
        /// SHOWING_PAYOUTS to count it up.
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
            // Insta spins skip the count-up and move the whole amount at once into credits or the
            // free-spin total.
            if (bInstaSpinsEnabled)
            {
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
            // The win-meter animation runs only for wins over 5x the total line bet.
            if (winAmount > m_iBetPerLine * m_iPaylinesBetCount * 5L)
            {
                bShowingWinAnimation = true;
                bWinAnimFirstLoop = true;
                currentWinAnimFrame = 0;
            }
        }

        /// <summary>
        /// Fades the free-spin music back in if it has stopped, is fading, or is silent. It starts
        /// the music if there is no sample yet.
        /// </summary>
        public virtual void ContinueFreeSpinMusic()
        {
            if (m_pSampleFreeSpinMusic != null)
            {
                if (!m_pSampleFreeSpinMusic.IsPlaying() || m_pSampleFreeSpinMusic.IsFading() || m_pSampleFreeSpinMusic.GetVolume() <= 0)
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
        /// While free spins pay out, the free-spin music keeps playing under the count-up.
        /// </summary>
        public virtual void UpdateMusicFreeSpinsPayingOutState()
        {
            if (m_bDoingFreeSpins && m_i64CreditsToPayout <= 0L)
            {
                ContinueFreeSpinMusic();
            }
        }

        /// <summary>
        /// Starts the anticipation of a reel: its sound starts over and the spin music fades out
        /// until the reel lands.
        /// </summary>
        public virtual void DoReelAnticipation(int reel)
        {
            if (anticipationSound != null)
            {
                anticipationSound.Stop();
                anticipationSound.Play();
            }
            bDoingAnticipation = true;
            anticipationReel = reel;
            if (spinMusic != null)
            {
                spinMusic.SetFadeOut(100f);
            }
        }

        /// <summary>
        /// Draws the anticipation effect over the anticipating reel; the games draw their own.
        /// </summary>
        public virtual void RenderAnticipationTileMap()
        {
        }

        /// <summary>
        /// The symbols layer. bIsOverSymbolOverlayLayer is set on the pass drawn over the symbol
        /// overlay layer; the base draws the symbols the same way on both passes. A game's own
        /// RenderSymbolsLayer() that calls its base reaches this one (the family's override of it
        /// is the nearer match), so this draws through the five reel base, not the game again.
        /// </summary>
        public virtual void RenderSymbolsLayer(bool bIsOverSymbolOverlayLayer)
        {
            base.RenderSymbolsLayer();
        }

        /// <summary>
        /// Draws only the animations that belong above the payline layer (those flagged by
        /// SymbolAnimatesOnSecondLayer); RenderSymbolsLayer leaves them out.
        /// </summary>
        public virtual void RenderSymbolsSecondLayer()
        {
            for (int reel = 0; reel < GAME_REEL_COUNT; ++reel)
            {
                for (int row = 1; row <= GAME_ROW_COUNT; ++row)
                {
                    if (slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING && SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[row]))
                    {
                        RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[row], reel, row);
                    }
                }
            }
        }

        /// <summary>
        /// Works out the payout of the current reels with the base rules, records it as the offset
        /// shown during free spins, then clears the lines so nothing from it is displayed.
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

        public virtual void ClearFreeSpinWinOffset()
        {
            iFreeSpinWinOffset = 0L;
            bHasFreeSpinWinOffset = false;
        }

        /// <summary>
        /// The five-of-a-kind celebration: the games draw it between StartFiveOfAKindAnim and the
        /// end of their animation; the base has nothing to show and pays out at once.
        /// </summary>
        public virtual void StartFiveOfAKindAnim()
        {
        }

        public virtual void UpdateFiveOfAKindState()
        {
            PostFiveOfAKind();
        }

        /// <summary>
        /// Cuts the celebration short; the payout still runs, so the win is never skipped.
        /// </summary>
        public virtual void StopFiveOfAKindAnim()
        {
            PostFiveOfAKind();
        }

        /// <summary>
        /// Does the payout bookkeeping that StartCountup would do after the celebration, and moves
        /// to SHOWING_PAYOUTS with no insta-spin shortcut.
        /// </summary>
        public virtual void PostFiveOfAKind()
        {
            if (m_bDoingFreeSpins && currentWinningLines.Size() > 0 && m_pSampleFreeSpinMusic != null)
            {
                m_pSampleFreeSpinMusic.SetFade(250f, 100, GetFreeSpinMusicVolumeDuringBangup());
            }
            // This payout event sends GetTotalBetAmount, as StartCountup does.
            SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(), GetTotalBetAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));
            // The win is added to any credits still waiting, not substituted for them.
            m_i64CreditsToPayout += GetTotalWinAmount();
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
            if (!m_bDoingFreeSpins)
            {
                UpdateSessionStats(PaidForSpin());
            }
            m_eGameState = GameStates.SHOWING_PAYOUTS;
            m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
        }

        /// <summary>
        /// Whether this spin shows the five-of-a-kind celebration before paying out.
        /// </summary>
        public virtual bool NeedToShowFiveOfAKind()
        {
            return false;
        }

        /// <summary>
        /// Whether wins over the big-win threshold show the big-win celebration.
        /// </summary>
        public virtual bool DoesGameUseBigWins()
        {
            return true;
        }

        /// <summary>
        /// Starts the big-win banner and sound; the games with big wins override it.
        /// </summary>
        public virtual void BigWinHelperMethod()
        {
        }

        /// <summary>
        /// Length in ms of the big-win sound, which times the banner.
        /// </summary>
        public virtual float GetBigWinSoundDuration()
        {
            return 0f;
        }

        /// <summary>
        /// Whether the winning paybox is drawn around the symbols of this type only.
        /// </summary>
        public virtual bool DrawPayboxesAroundSpecificSymbols(int winningSymbolType)
        {
            return false;
        }

        /// <summary>
        /// The count-up loop and stinger of a kind of win; null when the game has none, and the
        /// count-up then runs silent.
        /// </summary>
        public virtual PhantomSample GetCounterLoopSFXFilename(CreditCounterLoopTypes eType)
        {
            return null;
        }

        public virtual PhantomSample GetStingerSFXFilename(CreditCounterLoopTypes eType)
        {
            return null;
        }

        /// <summary>
        /// The sample played instead of a count-up loop for a win of at most the bet; null when
        /// the game has none.
        /// </summary>
        public virtual PhantomSample GetSmallPaySFXFilename()
        {
            return null;
        }

        /// <summary>
        /// The dashboard and case buttons: the base draws and updates the dashboard buttons it
        /// built (those still set); the games add their case buttons.
        /// </summary>
        public virtual void RenderReelPlateButtons()
        {
            if (menuButton != null)
            {
                menuButton.Draw();
            }
            if (denomButton != null && drawDenom && !denomFixedAtOneCent)
            {
                denomButton.Draw();
            }
            if (decreaseBetButton != null)
            {
                decreaseBetButton.Draw();
            }
            if (increaseBetButton != null)
            {
                increaseBetButton.Draw();
            }
        }

        public virtual void UpdateReelPlateButtons()
        {
            if (menuButton != null)
            {
                menuButton.Update();
            }
            if (denomButton != null && drawDenom && !denomFixedAtOneCent)
            {
                denomButton.Update();
            }
            if (decreaseBetButton != null)
            {
                decreaseBetButton.Update();
            }
            if (increaseBetButton != null)
            {
                increaseBetButton.Update();
            }
        }

        public virtual void UpdateButtons()
        {
            if (firstPriorityButton != null)
            {
                firstPriorityButton.Update();
            }
            UpdateReelPlateButtons();
        }

        public virtual void SetFirstPriorityButton(PhantomButton button)
        {
            firstPriorityButton = button;
        }

        protected virtual void SetCaseButtonsEnabled(bool bEnabled)
        {
        }

        /// <summary>
        /// The bet buttons: one credit more or less on each line.
        /// </summary>
        public virtual void HandleIncreaseBetButton(ButtonEvent e)
        {
            FireAction(SlotActions.BET_ONE_CREDIT);
        }

        public virtual void HandleDecreaseBetButton(ButtonEvent e)
        {
            FireAction(SlotActions.BET_ONE_LESS_CREDIT);
        }

        /// <summary>
        /// The denomination button shows the insert money screen.
        /// </summary>
        public virtual void HandleDenomButton(ButtonEvent e)
        {
            DoShowInsertMoney();
        }

        public virtual void HandleMenuButton(ButtonEvent e)
        {
            FireAction(SlotActions.SHOW_PAYCHART);
        }

        /// <summary>
        /// The dashboard message, drawn twice: a stroke text under a center text that takes the
        /// color. The games that show messages create both texts.
        /// </summary>
        public virtual void SetMessageText(string text, PhantomColor color)
        {
            if (torvovanMessageStrokeText != null)
            {
                torvovanMessageStrokeText.SetText(text);
            }
            if (torvovanMessageCenterText != null)
            {
                torvovanMessageCenterText.SetText(text);
                torvovanMessageCenterText.SetColor(color);
            }
        }

        public virtual void SetMessagePosition(float x, float y)
        {
            if (torvovanMessageStrokeText != null)
            {
                torvovanMessageStrokeText.SetAnchorPosition(x, y);
            }
            if (torvovanMessageCenterText != null)
            {
                torvovanMessageCenterText.SetAnchorPosition(x, y);
            }
        }

        /// <summary>
        /// Draws the dashboard message: the stroke text under the center text.
        /// </summary>
        public virtual void DrawMessageCenterText()
        {
            if (torvovanMessageStrokeText != null)
            {
                torvovanMessageStrokeText.Draw(null);
            }
            if (torvovanMessageCenterText != null)
            {
                torvovanMessageCenterText.Draw(null);
            }
        }

        /// <summary>
        /// The cash/credits toggle of the win area; allowed only when lowering the bet would be
        /// allowed.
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
        /// The max bet button: bets every line at the top bet and spins.
        /// </summary>
        public virtual void HandleMaxBetButtonEvent(ButtonEvent e)
        {
            FireAction(SlotActions.MAX_BET);
        }

        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            // Queues the family's bundle loading after the base loaders; the size is the number of
            // steps it counts.
            InitCoroutineQueue.Add(InitAssetBundles(), 97);
        }

        /// <summary>
        /// Loads the family's shared assets (pay boxes, message and win meter fonts, payline
        /// surround, the pay table's button panel, the dashboard and paychart sounds, the line, bang
        /// and stinger sounds) one step at a time. Each step calls Increment so the init queue can
        /// track progress; the bundle is unloaded after the last load.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            PhantomAssetBundle bundle = new PhantomAssetBundle();
            bundle.Init("TORVOVANFiveReelSlotGame.unity3d", TORVOVANFiveReelSlotGameBundleVersion, TORVOVANFiveReelSlotGameResourcePath);
            // Nothing can be loaded until the bundle reports it is ready, so this waits a frame at
            // a time.
            while (!bundle.ReadyForLoad())
            {
                yield return null;
            }

            torvovanInnerPayboxTexture = bundle.Load<Texture2D>("TORVOVANOverlayInner");
            if (InitCoroutineQueue.Increment())
                yield return null;
            torvovanOuterPayboxTexture = bundle.Load<Texture2D>("TORVOVANOverlayOuter");
            if (InitCoroutineQueue.Increment())
                yield return null;
            torvovanMessageCenterFontTexture = bundle.Load<Texture2D>("Message_Font_White");
            if (InitCoroutineQueue.Increment())
                yield return null;
            torvovanMessageStrokeFontTexture = bundle.Load<Texture2D>("Message_Font_Stroke");
            if (InitCoroutineQueue.Increment())
                yield return null;
            fontWinMeterFontL = bundle.Load<Texture2D>("WinMeterLarge_New");
            if (InitCoroutineQueue.Increment())
                yield return null;
            fontWinMeterFontM = bundle.Load<Texture2D>("WinMeterMedium_New");
            if (InitCoroutineQueue.Increment())
                yield return null;
            fontWinMeterFontS = bundle.Load<Texture2D>("WinMeterSmall_New");
            if (InitCoroutineQueue.Increment())
                yield return null;
            torvovanDashboardCreditsFontTexture = bundle.Load<Texture2D>("CreditsBetFont");
            if (InitCoroutineQueue.Increment())
                yield return null;
            torvovanBetPerLineFontTexture = bundle.Load<Texture2D>("BetPerLineFont");
            if (InitCoroutineQueue.Increment())
                yield return null;
            playButtonParticleSystem = new PhantomParticleSystem();
            playButtonParticleSystem.LoadFromEFXFile(bundle, "PlayButton");
            if (InitCoroutineQueue.Increment())
                yield return null;
            torvovanAtlasTexture = bundle.Load<Texture2D>("TORVOVANBaseAtlas");
            if (InitCoroutineQueue.Increment())
                yield return null;
            reelAnticipationTexture = bundle.Load<Texture2D>("ReelAnticipation");
            if (InitCoroutineQueue.Increment())
                yield return null;
            paychartButtonPanelTexture = bundle.Load<Texture2D>("HelpInterface");
            if (InitCoroutineQueue.Increment())
                yield return null;
            torvovanPaylineTexture = bundle.Load<Texture2D>("PaylineColors");
            if (InitCoroutineQueue.Increment())
                yield return null;
            coinSprayParticleSystem = new PhantomParticleSystem();
            coinSprayParticleSystem.LoadFromEFXFile(bundle, "CoinSpray");
            if (InitCoroutineQueue.Increment())
                yield return null;
            // The five of a kind animation: 8 frames on the first sheet, 6 on the second.
            for (int i = 0; i < fiveOfAKindTextures.Length; i++)
            {
                fiveOfAKindTextures[i] = bundle.Load<Texture2D>("5ofakind.00" + i);
                if (InitCoroutineQueue.Increment())
                    yield return null;
            }
            torvovanPaylineSurroundTexture = bundle.Load<Texture2D>("TORVOVANPaylineSurround");
            if (InitCoroutineQueue.Increment())
                yield return null;
            // The payline win animation frames; the games build torvovanPaylineAnimationTileMap from them.
            torvovanPaylineAnimation1Texture = bundle.Load<Texture2D>("PayboxAnim.000");
            if (InitCoroutineQueue.Increment())
                yield return null;
            torvovanPaylineAnimation2Texture = bundle.Load<Texture2D>("PayboxAnim.001");
            if (InitCoroutineQueue.Increment())
                yield return null;

            anticipationSound = LoadFamilySample(bundle, "anticipation");
            if (InitCoroutineQueue.Increment())
                yield return null;
            bigWinSound = LoadFamilySample(bundle, "BigWin2");
            if (InitCoroutineQueue.Increment())
                yield return null;
            fiveOfAKindSample = LoadFamilySample(bundle, "SymbolTransition");
            if (InitCoroutineQueue.Increment())
                yield return null;
            m_pDenomSound = LoadFamilySample(bundle, "denom");
            if (InitCoroutineQueue.Increment())
                yield return null;
            m_pMenuButtonSound = LoadFamilySample(bundle, "help");
            if (InitCoroutineQueue.Increment())
                yield return null;
            m_pMenuExitButtonSound = LoadFamilySample(bundle, "helpexit");
            if (InitCoroutineQueue.Increment())
                yield return null;
            m_pMenuNextButtonSound = LoadFamilySample(bundle, "helpforward");
            if (InitCoroutineQueue.Increment())
                yield return null;
            m_pMenuPreviousButtonSound = LoadFamilySample(bundle, "helpback");
            if (InitCoroutineQueue.Increment())
                yield return null;
            mouseOverSample = LoadFamilySample(bundle, "MouseOver");
            if (InitCoroutineQueue.Increment())
                yield return null;
            mousePressSample = LoadFamilySample(bundle, "MousePress");
            if (InitCoroutineQueue.Increment())
                yield return null;
            mouseReleaseSample = LoadFamilySample(bundle, "MouseRelease");
            if (InitCoroutineQueue.Increment())
                yield return null;
            maxBetSample = LoadFamilySample(bundle, "maxbet");

            // Line sounds keep two-digit names: line01 .. line30.
            for (int i = 0; i < lineSamples.Length; i++)
            {
                lineSamples[i] = LoadFamilySample(bundle, "line" + (i + 1).ToString("00"));
                if (InitCoroutineQueue.Increment())
                    yield return null;
            }

            // bang1 .. bang19; every stinger slot gets a sample, but only stinger4 on are loaded.
            for (int i = 0; i < bangSamples.Length; i++)
            {
                bangSamples[i] = LoadFamilySample(bundle, "bang" + (i + 1).ToString());
                if (InitCoroutineQueue.Increment())
                    yield return null;
                stingerSamples[i] = new PhantomSample();
                if (i > 2)
                {
                    stingerSamples[i].LoadSound(bundle, "stinger" + (i + 1).ToString());
                    if (InitCoroutineQueue.Increment())
                        yield return null;
                }
            }
            bundle.Unload();
            InitCoroutineQueue.EndInitCoroutine();
        }

        private static PhantomSample LoadFamilySample(PhantomAssetBundle bundle, string name)
        {
            PhantomSample sample = new PhantomSample();
            sample.LoadSound(bundle, name);
            return sample;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Resets the static configuration so that a later game starts from the defaults.
            drawSlotInPaycharts = true;
            useHelpScreenSubRegion = false;
            helpScreenSubRegion = new PhantomRect(0f, 0f, 1f, 1f);
            drawDenom = true;
            denomFixedAtOneCent = false;
            CONFIG_drawingRetailMessageText = true;
        }
    }
}
