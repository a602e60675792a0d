/*
 * Runs the shared game logic for a family of five-reel, four-row slot games. A coroutine loads
 * textures and sounds from one asset bundle, and later init steps turn them into textures, fonts,
 * sprites, texts and dashboard buttons. Each frame the class draws the dashboard, reel plate,
 * symbols, paylines and overlays. The symbols are drawn at a scale and position that a queue of
 * shrink, grow and flip transitions animates; ScaleReels and FlipReels fill the queue and
 * RenderSymbolsLayer consumes it. The free spin entry and exit states use these animations: the
 * reels shrink to half size, flip while the reel sets are swapped, and grow back. Payouts add
 * backward payline wins, choose a big-win or five-of-a-kind presentation, and pick a bang-up sound
 * tier from the size of the win.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace RENNOTIA {
namespace Foundation {
namespace Slot {
    /// <summary>
    /// Subclasses supply the free spin bonus id through GetFreeSpinValue and mark backward-paying
    /// symbols through SymbolPaysBackwards. Here these return 0 and false. The rest overrides the
    /// five-reel base for a grid whose reels can shrink, grow and flip around a moving centre.
    /// </summary>
    public abstract class TORVOVAN5x4GPlusDeluxeSlotGame : TORVOVANFiveReelSlotGame {
        /// <summary>
        /// Static, so every instance shares it. It is passed with the bundle file name to
        /// PhantomAssetBundle.Init, so changing it changes the version every game of this family
        /// opens the bundle with.
        /// </summary>
        public static int TORVOVAN5x4GPlusDeluxeSlotGameBundleVersion = 1;

        /// <summary>
        /// These CONFIG flags are static and read every frame during rendering and input, so a
        /// change affects every game of this family at once. This flag gates the credits, bet and
        /// win meter text and the message line under the reels.
        /// </summary>
        public static bool CONFIG_UseRetailDashBoardInformationText = true;
        /// <summary>
        /// Gates whether the help, denomination and bet arrow buttons are enabled and drawn, and
        /// whether HandleInput updates any dashboard button at all. With it false, no case button
        /// reacts to the mouse or its key through that path.
        /// </summary>
        public static bool CONFIG_UseRetailDashBoardButtons = true;
        /// <summary>
        /// When true, RenderGameOverlay updates and draws the play button particle sprite after
        /// every other overlay.
        /// </summary>
        public static bool CONFIG_UseRetailSpinButtonParticle = true;
        
        /// <summary>
        /// Read in InitPhantomTextures. When true, the start button frames come from
        /// TouchToStartButton and the cell rects are replaced with shorter ones.
        /// </summary>
        public static bool CONFIG_UseTouchToStart = false;
        /// <summary>
        /// When true, RenderCreditAndBetInformation skips the base and free spin meter backgrounds
        /// but still draws the meter text.
        /// </summary>
        public static bool CONFIG_UseNonBaseUI = false;

        /// <summary>
        /// Raw textures that InitAssetBundles fills one per frame. InitPhantomTextures wraps each
        /// one in a PhantomTexture, so they must be loaded before that step runs.
        /// </summary>
        protected Texture2D Big_Win_Exclam_Magnificent;
        protected Texture2D Big_Win_Exclam_Outstanding;
        protected Texture2D Big_Win_Exclam_Terrific;
        protected Texture2D Big_Win_Exclam_Unbelievable;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08;
        protected Texture2D Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09;
        protected Texture2D Big_Win_GP_AwardText_FreeSpins;
        protected Texture2D Big_Win_KronosFreeSpinsAwardedFixedWidthFont80x109;
        protected Texture2D Big_Win_TallyAwardOverlay;
        protected Texture2D Big_Win_Title_BigWin;
        protected Texture2D Big_Win_Title_MegaWin;
        protected Texture2D Big_Win_Title_SuperBigWin;
        protected Texture2D KronosFreeSpinsAwardedFixedWidthFont80x109;
        protected Texture2D ClickToStartButton;
        protected Texture2D TouchToStartButton;
        protected Texture2D MoreSpinsAwardedOval;
        /// <summary>
        /// Atlas of dashboard pieces. InitPhantomTextures cuts the denomination tiles, both meter
        /// backgrounds, the bubbles, the arrows and the denomination highlight out of it, and sizes
        /// each piece as pixels over a 1280 by 720 screen.
        /// </summary>
        protected Texture2D t2d_ReelPlateAssets;
        /// <summary>
        /// Wrapped as torvovan5x4Payline and handed to the payline renderer in InitAllOtherAssets.
        /// </summary>
        protected Texture2D t2d_PaylineColors_100;
        /// <summary>
        /// Loaded only when CONFIG_drawSkittles is set; otherwise it stays null.
        /// </summary>
        protected Texture2D t2d_TORVOVAN_5x4_Skittles100;
        /// <summary>
        /// Read from the same bundle asset name as MoreSpinsAwardedOval, so both fields are filled
        /// from one source.
        /// </summary>
        protected Texture2D t2d_MoreFreeSpinsAwardedBanner;
        /// <summary>
        /// Source for pFont_MoreFreeSpinsFont, whose glyph rects are fractions of this sheet.
        /// </summary>
        protected Texture2D t2d_MoreFreeSpinsFont;

        /// <summary>
        /// Both are built in InitPhantomTextures. torvovan5x4Skittles stays null unless
        /// CONFIG_drawSkittles is set, and the skittle renderer receives that null together with
        /// the flag.
        /// </summary>
        protected PhantomTexture torvovan5x4Payline;
        protected PhantomTexture torvovan5x4Skittles;

        protected PhantomTexture paychartButtonPanelNextMODrawable;
        protected PhantomTexture paychartButtonPanelPrevMODrawable;
        protected PhantomTexture paychartButtonPanelReturnMODrawable;

        /// <summary>
        /// Built from t2d_MoreFreeSpinsAwardedBanner and drawn through pSprite_MoreFreeSpinsBanner
        /// in RenderGameOverlay.
        /// </summary>
        protected PhantomTexture pTexture_MoreFreeSpinsBanner;

        /// <summary>
        /// In this class both sprites serve only as timers. InitFreeSpinsTriggered and
        /// UpdateFreeSpinsTriggeredState queue dummy actions on them, UpdateGame advances them, and
        /// UpdateFreeSpinsTriggeredState asks whether their actions are complete. Neither sprite is
        /// drawn.
        /// </summary>
        protected PhantomSprite ps_DummySprite;
        protected PhantomSprite pSprite_Dummy;

        protected PhantomSprite m_pAnticipationSprite;

        protected PhantomSprite pSprite_MoreFreeSpinsBanner;
        protected PhantomSprite pSprite_TextMoreFreeSpins;

        protected PhantomTexture reelsBackgroundTexture;
        protected PhantomTexture reelsBackgroundTexture2;
        protected PhantomSprite reelsBackgroundSprite;
        protected PhantomPoint ppReelsBackgroundSpriteHomePosition;
        protected PhantomTexture bigWinReelPlateTexture;
        protected PhantomSprite bigWinReelPlateSprite;

        protected PhantomTexture helpPageButtonMOTexture;
        protected PhantomTexture freeSpinRemainOverlayTexture;

        /// <summary>
        /// Created in InitAllOtherAssets. StartCountup, TriggerBonus, SetSlotToPayout and
        /// AdvanceWinningLines all call SetLastPaylineChangedTime5x4 on it, so it must exist before
        /// the first spin is resolved.
        /// </summary>
        protected TORVOVAN5x4GPlusDeluxePaylineRenderer paylineRenderer;

        protected PhantomSprite m_pFreeSpinCounterSprite;

        protected bool bNeedsToDoFireworksCelebration;

        protected PhantomFont bonusWinMeterFont;
        protected PhantomSprite bonusWinMeterTextSprite;

        protected PhantomParticleSystem m_pFireworksPartSys;
        protected PhantomSprite m_pFireworksspritePartSys;

        protected PhantomTexture pTextureCreditsWonPopup;
        protected PhantomSprite pSprCreditsWonPopup;
        protected PhantomSprite pSprCreditsWonFont;

        /// <summary>
        /// The 5x4 dashboard font replaces the base dashboard font for the bet, credits and free
        /// spins remaining texts when focus returns. The three meter fonts are swapped on the win
        /// text according to the length of the win string.
        /// </summary>
        protected PhantomFont torvovan5x4DashboardCreditsFont;
        protected PhantomFont winMeter5x4LargeFont;
        protected PhantomFont winMeter5x4MediumFont;
        protected PhantomFont winMeter5x4SmallFont;
        protected PhantomFont pFont_MoreFreeSpinsFont;

        protected PhantomSample superBigWinSound;
        protected PhantomSample megaBigWinSound;

        /// <summary>
        /// Built in InitButtons, enabled and drawn by RenderReelPlateButtons and updated in
        /// HandleInput.
        /// </summary>
        protected PhantomButton pbChangeDenomButton;
        protected PhantomButton pbHelpScreenButton;
        
        protected PhantomButton pbIncreaseBetButton;
        protected PhantomButton pbDecreaseBetButton;

        /// <summary>
        /// Length in milliseconds of one shrink, one grow or one whole flip. It is also the spacing
        /// between the start times of queued transitions. InitPreAssetVariables sets it to 500.
        /// </summary>
        protected float scaleLength = 500f;

        protected PhantomRect cashOutButtonRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect payTablesButtonRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect selectLinesPlusButtonRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect selectLinesMinusButtonRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect betPerLinePlusButtonRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect betPerLineMinusButtonRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect spinButtonRect = new PhantomRect(0.7f, 0.8902778f, 0.13984375f, 0.10277778f);
        protected PhantomRect cashOutButtonMOUVRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect payTablesButtonMOUVRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect selectLinesPlusButtonMOUVRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect selectLinesMinusButtonMOUVRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect betPerLinePlusButtonMOUVRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect betPerLineMinusButtonMOUVRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect maxBetButtonMOUVRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect spinButtonMOUVRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect cashOutButtonOCUVRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect payTablesButtonOCUVRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect selectLinesPlusButtonOCUVRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect selectLinesMinusButtonOCUVRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect betPerLinePlusButtonOCUVRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect betPerLineMinusButtonOCUVRect = new PhantomRect(0f, 0f, 0f, 0f);
        protected PhantomRect spinButtonOCUVRect = new PhantomRect(0f, 0f, 0f, 0f);

        /// <summary>
        /// Read in step with denomValues and denomUVRects in RenderDashboardInformationText, so
        /// entry i is where the tile for denomination value i is drawn. All three arrays must keep
        /// the same order and 17 entries.
        /// </summary>
        protected PhantomRect[] denom5x4DrawRects = new PhantomRect[]
        {
            new PhantomRect(0.2890625f, 0.75f, 0.0359f, 0.0486f),
            new PhantomRect(0.2890625f, 0.75f, 0.039f, 0.0486f),
            new PhantomRect(0.28945312f, 0.75f, 0.0398f, 0.0486f),
            new PhantomRect(0.28945312f, 0.75f, 0.0398f, 0.0486f),
            new PhantomRect(0.28515625f, 0.75416666f, 0.0501f, 0.0456f),
            new PhantomRect(0.28515625f, 0.75416666f, 0.0501f, 0.0456f),
            new PhantomRect(0.28515625f, 0.75416666f, 0.0509f, 0.0456f),
            new PhantomRect(0.28515625f, 0.75416666f, 0.0493f, 0.0446f),
            new PhantomRect(0.28515625f, 0.75416666f, 0.0495f, 0.0446f),
            new PhantomRect(0.28515625f, 0.75f, 0.0341f, 0.0503f),
            new PhantomRect(0.28515625f, 0.75f, 0.0388f, 0.0503f),
            new PhantomRect(0.28515625f, 0.75f, 0.0396f, 0.0503f),
            new PhantomRect(0.28125f, 0.75277776f, 0.0501f, 0.0483f),
            new PhantomRect(0.28125f, 0.75277776f, 0.0485f, 0.0483f),
            new PhantomRect(0.28125f, 0.75277776f, 0.0501f, 0.0483f),
            new PhantomRect(0.28125f, 0.75277776f, 0.0501f, 0.0483f),
            new PhantomRect(0.28125f, 0.75277776f, 0.0475f, 0.0483f)
        };

        /// <summary>
        /// Hit rects for the paychart previous, return and next buttons, as screen fractions.
        /// HandleInput tests the mouse against them while the paycharts are shown.
        /// </summary>
        protected PhantomRect paychartPrevButtonMORect = new PhantomRect(0.335f, 0.63f, 0.105f, 0.07f);
        protected PhantomRect paychartReturnButtonMORect = new PhantomRect(0.46f, 0.63f, 0.09f, 0.07f);
        protected PhantomRect paychartNextButtonMORect = new PhantomRect(0.565f, 0.63f, 0.105f, 0.07f);

        /// <summary>
        /// Scale state for the reel animation. The current scale is what symbol placement, the clip
        /// rect and the full-scale tests read. Origin and target are the two ends each transition
        /// interpolates between. A value of 1 means full size.
        /// </summary>
        protected float xTransOriginScale = 1f;
        protected float yTransOriginScale = 1f;
        protected float xTransScale = 1f;
        protected float yTransScale = 1f;
        protected float xTransTargetScale = 1f;
        protected float yTransTargetScale = 1f;
        /// <summary>
        /// Positions start at the plate centre for this slot type. An idle game therefore places
        /// symbols around that centre with no extra offset.
        /// </summary>
        protected float xTransOriginPos = SlotUtilityFunctions.GetReelPlateMidCoord(SlotTypes.TORVOVAN_G_PLUS_DELUXE_5X4).x;
        protected float yTransOriginPos = SlotUtilityFunctions.GetReelPlateMidCoord(SlotTypes.TORVOVAN_G_PLUS_DELUXE_5X4).y;
        protected float xTransPos = SlotUtilityFunctions.GetReelPlateMidCoord(SlotTypes.TORVOVAN_G_PLUS_DELUXE_5X4).x;
        protected float yTransPos = SlotUtilityFunctions.GetReelPlateMidCoord(SlotTypes.TORVOVAN_G_PLUS_DELUXE_5X4).y;
        protected float xTransTargetPos = SlotUtilityFunctions.GetReelPlateMidCoord(SlotTypes.TORVOVAN_G_PLUS_DELUXE_5X4).x;
        protected float yTransTargetPos = SlotUtilityFunctions.GetReelPlateMidCoord(SlotTypes.TORVOVAN_G_PLUS_DELUXE_5X4).y;

        /// <summary>
        /// First-in first-out queue of pending transitions. ScaleReels or FlipReels pushes each
        /// entry as an eight-float array. RenderSymbolsLayer pops at most one entry per frame, and
        /// only while reelState is neutral.
        /// </summary>
        protected PhantomArrayList<float[]> scalingQueue = new PhantomArrayList<float[]>();

        protected const int NUM_OF_LINE_INCREMENTS = 50;

        protected bool isClickToStartFSButtonPressed = false;
        /// <summary>
        /// UpdateFreeSpinsTriggeredState sets this true on frames where the start button may be
        /// used. The mouse-up in HandleInput starts the flip only while it is true, and that same
        /// branch clears it.
        /// </summary>
        protected bool isOkToClick = false;
        /// <summary>
        /// One-shot request. DoReelAnticipation reads it, plays the feature anticipation sound for
        /// that call, and sets it back to false.
        /// </summary>
        protected bool bUsingFeatureAnticipationSound = false;

        /// <summary>
        /// Taken from the popped queue entry, and reset when a flip enters its exhale half. It can
        /// lie in the future; until then every interpolation clamps to 0 and stays at its origin.
        /// </summary>
        protected float scaleStartTime;

        /// <summary>
        /// These values are stored as floats inside queue entries and cast back to int when popped,
        /// so they must stay small whole numbers.
        /// </summary>
        protected const int REEL_STATE_NEUTRAL = 0;
        protected const int REEL_STATE_SHRINKING = 1;
        protected const int REEL_STATE_GROWING = 2;
        protected const int REEL_STATE_FLIPPING = 3;
        /// <summary>
        /// Only RenderSymbolsLayer changes it. It returns to neutral when a transition finishes,
        /// which lets the next queued entry be popped.
        /// </summary>
        protected int reelState = REEL_STATE_NEUTRAL;

        protected const int REEL_SUB_STATE_NEUTRAL = 0;
        protected const int REEL_SUB_STATE_INHALE = 1;
        protected const int REEL_SUB_STATE_EXHALE = 2;
        /// <summary>
        /// Starts at inhale and is set to inhale again whenever a flip entry is popped. The free
        /// spin update methods watch for the exhale value to know the reels are edge-on.
        /// </summary>
        protected int reelSubState = REEL_SUB_STATE_INHALE;

        /// <summary>
        /// UpdateFreeSpinsTriggeredState recomputes clickable every frame of the trigger state. lit
        /// and blinkStartTime alternate the start button between its basic and hover frames every
        /// blinkLength milliseconds.
        /// </summary>
        protected bool clickable = false;
        protected bool lit = true;
        protected float blinkLength = 1000f;
        protected float blinkStartTime;

        #region PhantomTextures
        /// <summary>
        /// Each texture here is built in InitPhantomTextures, either from a raw texture of the same
        /// base name or from a region of the reel plate atlas.
        /// </summary>
        protected PhantomTexture ptBig_Win_Exclam_Magnificent;
        protected PhantomTexture ptBig_Win_Exclam_Outstanding;
        protected PhantomTexture ptBig_Win_Exclam_Terrific;
        protected PhantomTexture ptBig_Win_Exclam_Unbelievable;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08;
        protected PhantomTexture ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09;
        protected PhantomTexture ptBig_Win_GP_AwardText_FreeSpins;
        protected PhantomTexture ptBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109;
        protected PhantomTexture ptBig_Win_TallyAwardOverlay;
        protected PhantomTexture ptBig_Win_Title_BigWin;
        protected PhantomTexture ptBig_Win_Title_MegaWin;
        protected PhantomTexture ptBig_Win_Title_SuperBigWin;
        protected PhantomTexture ptKronosFreeSpinsAwardedFixedWidthFont80x109;
        protected PhantomTexture ptClickToStartButtonBasic;
        protected PhantomTexture ptClickToStartButtonHover;
        protected PhantomTexture ptClickToStartButtonClick;
        /// <summary>
        /// Eighteen slots, filled in InitPhantomTextures from the reel plate atlas in an order that
        /// does not follow the index.
        /// </summary>
        protected PhantomTexture[] ptDenoms;
        protected PhantomTexture pTexture_BottomMeter;
        protected PhantomTexture pTexture_BubbleOff;
        protected PhantomTexture pTexture_BubbleOn;
        protected PhantomTexture pTexture_DenomHilite;
        protected PhantomTexture pTexture_DownArrow1;
        protected PhantomTexture pTexture_DownArrow2;
        protected PhantomTexture pTexture_DownArrow3;
        protected PhantomTexture pTexture_FreeSpinMeter;
        protected PhantomTexture pTexture_UpArrow1;
        protected PhantomTexture pTexture_UpArrow2;
        protected PhantomTexture pTexture_UpArrow3;
        #endregion

        #region PhantomSprites

        /// <summary>
        /// One sheet serves the collect, lines, credits-per-line, max bet, play and repeat bet
        /// buttons. InitButtons wraps it once and passes the same PhantomTexture to each of them.
        /// </summary>
        protected Texture2D t2d_HotHotCaseButtons;

        /// <summary>
        /// Sprites built in InitPhantomSprites over the textures above. InitPhantomSpritesOnFocus
        /// reattaches those textures when focus returns.
        /// </summary>
        protected PhantomSprite psBig_Win_Exclam_Magnificent;
        protected PhantomSprite psBig_Win_Exclam_Outstanding;
        protected PhantomSprite psBig_Win_Exclam_Terrific;
        protected PhantomSprite psBig_Win_Exclam_Unbelievable;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08;
        protected PhantomSprite psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09;
        protected PhantomSprite psBig_Win_GP_AwardText_FreeSpins;
        protected PhantomSprite psBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109;
        protected PhantomSprite psBig_Win_TallyAwardOverlay;
        protected PhantomSprite psBig_Win_Title_BigWin;
        protected PhantomSprite psBig_Win_Title_MegaWin;
        protected PhantomSprite psBig_Win_Title_SuperBigWin;
        protected PhantomSprite psKronosFreeSpinsAwardedFixedWidthFont80x109;
        protected PhantomSprite psClickToStartButtonBasic;
        protected PhantomSprite psClickToStartButtonHover;
        protected PhantomSprite psClickToStartButtonClick;
        #endregion

        /// <summary>
        /// Fixed-width digit font used by the free spins awarded count, the free spin win total and
        /// the retrigger count.
        /// </summary>
        protected PhantomFont pfFreeSpinsAwardedFont;
        protected PhantomSprite psFreeSpinsAwarded;
        /// <summary>
        /// Shows the free spin total plus its offset on the tally overlay when free spins end.
        /// </summary>
        protected PhantomSprite psFreeSpinWinAmount;

        /// <summary>
        /// Oval and count shown when free spins are retriggered. PlayRetriggerAnimation queues the
        /// fades on both.
        /// </summary>
        protected PhantomTexture bonusRetriggerOvalTexture;
        protected PhantomSprite bonusRetriggerOvalSprite;
        protected PhantomSprite bonusRetriggerTextSprite;

        #region PhantomSamples
        /// <summary>
        /// InitAssetBundles creates and loads each sample from the bundle. PlayPayingOutSound picks
        /// the Bangup and Stinger samples by tier.
        /// </summary>
        protected PhantomSample Bangup1;
        protected PhantomSample Bangup2;
        protected PhantomSample Bangup3;
        protected PhantomSample Bangup4;
        protected PhantomSample Bangup5;
        protected PhantomSample Bangup10Tempo159;
        protected PhantomSample Bangup11_7_743Tempo155;
        protected PhantomSample Bangup12_10_838Tempo155;
        protected PhantomSample Bangup13_15_486Tempo155;
        protected PhantomSample Bangup14_19_742Tempo155;
        protected PhantomSample Bangup15_31_561Tempo152;
        protected PhantomSample Bangup16_46_561Tempo152;
        protected PhantomSample Bangup6Tempo140;
        protected PhantomSample Bangup7Tempo143;
        protected PhantomSample Bangup8Tempo147;
        protected PhantomSample Bangup9Tempo147;
        protected PhantomSample BONUS_TRIGGER_1;
        protected PhantomSample BONUS_TRIGGER_2;
        protected PhantomSample BONUS_TRIGGER_3;
        protected PhantomSample BONUS_TRIGGER_4;
        protected PhantomSample BONUS_TRIGGER_5;
        protected PhantomSample BW_ExplosionFXAt15225;
        protected PhantomSample DummyFileForGraphicExplosionSync;
        protected PhantomSample Explosion1;
        protected PhantomSample Explosion2;
        protected PhantomSample Explosion3;
        protected PhantomSample ExplosionCoinsGlitter;
        protected PhantomSample ExplosionGlitter;
        protected PhantomSample ExplosionGlitter2;
        protected PhantomSample freespinstart;
        protected PhantomSample GPlus2Anticipation2;
        protected PhantomSample GPlus2Anticipation2SymbolLands;
        protected PhantomSample GPlus2AnticStretched;
        protected PhantomSample GPlus2ProgressiveHit;
        protected PhantomSample launchSparkle;
        protected PhantomSample MBW_ExplosionFXAt34049;
        protected PhantomSample reelstop;
        protected PhantomSample REVISEDBigWinwFX;
        protected PhantomSample REVISEDMegaWinwFX;
        protected PhantomSample REVISEDSuperWinwFX;
        protected PhantomSample RocketLaunch1wWhistle;
        protected PhantomSample RocketLaunch2;
        protected PhantomSample RocketLaunch2wWhistle;
        protected PhantomSample RocketLaunch3wWhistle;
        protected PhantomSample SBW_ExplosionFXAt24638;
        protected PhantomSample Stinger11to14;
        protected PhantomSample Stinger15;
        protected PhantomSample Stinger16;
        protected PhantomSample Stinger2to10;
        protected PhantomSample SymbolTransition;
        protected PhantomSample TrophyAward1;
        protected PhantomSample ZBELL_03a2;
        protected PhantomSample StartButton;
        protected PhantomSample BigWinStinger;
        #endregion

        /// <summary>
        /// InitAssetBundles creates and unloads it. The field keeps the object afterwards, so
        /// FlushAllTextures can still call Flush on it.
        /// </summary>
        PhantomAssetBundle bundle;

        #region PhantomInits

        /// <summary>
        /// HandleInput compares this with GetCurrentBonusID to decide whether the start button can
        /// respond. Unless a subclass overrides it, that check is tied to bonus id 0.
        /// </summary>
        virtual public int GetFreeSpinValue() { return 0; }

        public override void Awake()
        {
            // The family's reels show four rows: the reels read the slot type when they are made.
            m_eSlotType = SlotTypes.TORVOVAN_G_PLUS_DELUXE_5X4;
            base.Awake();
        }

        /// <summary>
        /// The base registrations run first, so this coroutine joins the queue after them.
        /// </summary>
        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(InitAssetBundles(), 84);
        }

        /// <summary>
        /// Inits the asset bundles.
        /// </summary>
        IEnumerator InitAssetBundles()
        {
            // Each asset below is followed by Increment and a one-frame yield, so loading is
            // spread over frames and progress advances step by step. The 84 is given to the queue
            // with this coroutine at registration.
            bundle = new PhantomAssetBundle();
            // The bundle is opened by file name with the shared version number. Nothing is loaded
            // from it until ReadyForLoad returns true.
            bundle.Init("WMSGPlusDeluxeSlotGame.unity3d", TORVOVAN5x4GPlusDeluxeSlotGameBundleVersion);
            // The bundle is polled once a frame until it can be loaded from.
            while (!bundle.ReadyForLoad())
            {
                yield return null;
            }

            // The case texture is loaded only when CONFIG_drawCaseTexture is set.
            // RenderReelPlateLayer draws slotCaseDrawable under the same flag.
            if (CONFIG_drawCaseTexture)
            {
                slotCaseTexture = bundle.Load<Texture2D>("SlotCase_HHSJ", "");
            }

            InitCoroutineQueue.Increment();
            yield return null;
            // The denomination tiles, meters, bubbles and arrows built in InitPhantomTextures all
            // come from this atlas.
            t2d_ReelPlateAssets = bundle.Load<Texture2D>("ReelPlateAssets", "");

            InitCoroutineQueue.Increment();
            yield return null;
            // Button sheet shared by every case button in InitButtons.
            t2d_HotHotCaseButtons = bundle.Load<Texture2D>("HotHotCaseButtons", "");

            InitCoroutineQueue.Increment();
            yield return null;
            // The big win exclamation, explosion frame and title textures are loaded one per
            // frame. Each is wrapped in InitPhantomTextures and attached to a sprite in
            // InitPhantomSprites.
            Big_Win_Exclam_Magnificent = bundle.Load<Texture2D>("Big_Win_Exclam_Magnificent", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_Exclam_Outstanding = bundle.Load<Texture2D>("Big_Win_Exclam_Outstanding", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_Exclam_Terrific = bundle.Load<Texture2D>("Big_Win_Exclam_Terrific", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_Exclam_Unbelievable = bundle.Load<Texture2D>("Big_Win_Exclam_Unbelievable", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09 = bundle.Load<Texture2D>("Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09", "");
            InitCoroutineQueue.Increment();
            yield return null;
            // Award text shown with the start button. HandleInput hides its sprite when the button
            // is pressed and when it is released.
            Big_Win_GP_AwardText_FreeSpins = bundle.Load<Texture2D>("Big_Win_GP_AwardText_FreeSpins", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_KronosFreeSpinsAwardedFixedWidthFont80x109 = bundle.Load<Texture2D>("Big_Win_KronosFreeSpinsAwardedFixedWidthFont80x109", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_TallyAwardOverlay = bundle.Load<Texture2D>("Big_Win_TallyAwardOverlay", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_Title_BigWin = bundle.Load<Texture2D>("Big_Win_Title_BigWin", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_Title_MegaWin = bundle.Load<Texture2D>("Big_Win_Title_MegaWin", "");
            InitCoroutineQueue.Increment();
            yield return null;
            Big_Win_Title_SuperBigWin = bundle.Load<Texture2D>("Big_Win_Title_SuperBigWin", "");
            InitCoroutineQueue.Increment();
            yield return null;
            // Source for pfFreeSpinsAwardedFont, whose glyph rects assume 80-pixel cells in a 1024
            // by 128 sheet.
            KronosFreeSpinsAwardedFixedWidthFont80x109 = bundle.Load<Texture2D>("KronosFreeSpinsAwardedFixedWidthFont80x109", "");
            InitCoroutineQueue.Increment();
            yield return null;
            // Both button sheets are always loaded. CONFIG_UseTouchToStart decides in
            // InitPhantomTextures which one is used.
            ClickToStartButton = bundle.Load<Texture2D>("ClickToStartButton.000", "");
            InitCoroutineQueue.Increment();
            yield return null;
            TouchToStartButton = bundle.Load<Texture2D>("TouchToStartButton.000", "");
            InitCoroutineQueue.Increment();
            yield return null;
            // Loaded under the same asset name that t2d_MoreFreeSpinsAwardedBanner uses further
            // down.
            MoreSpinsAwardedOval = bundle.Load<Texture2D>("MoreFreeSpinsBanner", "");
            InitCoroutineQueue.Increment();
            yield return null;
            t2d_PaylineColors_100 = bundle.Load<Texture2D>("PaylineColors_100", "");
            InitCoroutineQueue.Increment();
            yield return null;
            // The skittle sheet loads only when skittles are drawn, but Increment still runs
            // either way, so progress takes the same number of steps.
            if (CONFIG_drawSkittles)
            {
                t2d_TORVOVAN_5x4_Skittles100 = bundle.Load<Texture2D>("TORVOVAN_5x4_Skittles100", "");
            }
            InitCoroutineQueue.Increment();
            yield return null;
            t2d_MoreFreeSpinsAwardedBanner = bundle.Load<Texture2D>("MoreFreeSpinsBanner", "");
            InitCoroutineQueue.Increment();
            yield return null;
            t2d_MoreFreeSpinsFont = bundle.Load<Texture2D>("MoreFreeSpinsAwardedFont", "");
            InitCoroutineQueue.Increment();
            yield return null;
            // From here on each sound is created as a new PhantomSample and filled from the bundle
            // by name, one per frame.
            Bangup1 = new PhantomSample();
             Bangup1.LoadSound(bundle, "Bangup1");
             InitCoroutineQueue.Increment();
             yield return null;
             Bangup2 = new PhantomSample();
             Bangup2.LoadSound(bundle, "Bangup2");
             InitCoroutineQueue.Increment();
             yield return null;
             Bangup3 = new PhantomSample();
             Bangup3.LoadSound(bundle, "Bangup3");
             InitCoroutineQueue.Increment();
             yield return null;
             Bangup4 = new PhantomSample();
             Bangup4.LoadSound(bundle, "Bangup4");
             InitCoroutineQueue.Increment();
             yield return null;
             Bangup5 = new PhantomSample();
             Bangup5.LoadSound(bundle, "Bangup5");
             InitCoroutineQueue.Increment();
             yield return null;
             Bangup10Tempo159 = new PhantomSample();
             Bangup10Tempo159.LoadSound(bundle, "Bangup10Tempo159");
             InitCoroutineQueue.Increment();
             yield return null;
             Bangup11_7_743Tempo155 = new PhantomSample();
             Bangup11_7_743Tempo155.LoadSound(bundle, "Bangup11_7_743Tempo155");
             InitCoroutineQueue.Increment();
             yield return null;
             Bangup12_10_838Tempo155 = new PhantomSample();
             Bangup12_10_838Tempo155.LoadSound(bundle, "Bangup12_10_838Tempo155");
             InitCoroutineQueue.Increment();
             yield return null;
             Bangup13_15_486Tempo155 = new PhantomSample();
             Bangup13_15_486Tempo155.LoadSound(bundle, "Bangup13_15_486Tempo155");
             InitCoroutineQueue.Increment();
             yield return null;
             Bangup14_19_742Tempo155 = new PhantomSample();
             Bangup14_19_742Tempo155.LoadSound(bundle, "Bangup14_19_742Tempo155");
             InitCoroutineQueue.Increment();
             yield return null;
             Bangup15_31_561Tempo152 = new PhantomSample();
             Bangup15_31_561Tempo152.LoadSound(bundle, "Bangup15_31_561Tempo152");
             InitCoroutineQueue.Increment();
             yield return null;
             Bangup16_46_561Tempo152 = new PhantomSample();
             Bangup16_46_561Tempo152.LoadSound(bundle, "Bangup16_46_561Tempo152");
             InitCoroutineQueue.Increment();
             yield return null;
             Bangup6Tempo140 = new PhantomSample();
             Bangup6Tempo140.LoadSound(bundle, "Bangup6Tempo140");
             InitCoroutineQueue.Increment();
             yield return null;
             Bangup7Tempo143 = new PhantomSample();
             Bangup7Tempo143.LoadSound(bundle, "Bangup7Tempo143");
             InitCoroutineQueue.Increment();
             yield return null;
             Bangup8Tempo147 = new PhantomSample();
             Bangup8Tempo147.LoadSound(bundle, "Bangup8Tempo147");
             InitCoroutineQueue.Increment();
             yield return null;
             Bangup9Tempo147 = new PhantomSample();
             Bangup9Tempo147.LoadSound(bundle, "Bangup9Tempo147");
             InitCoroutineQueue.Increment();
             yield return null;
             BONUS_TRIGGER_1 = new PhantomSample();
             BONUS_TRIGGER_1.LoadSound(bundle, "BONUS_TRIGGER_1");
             InitCoroutineQueue.Increment();
             yield return null;
             BONUS_TRIGGER_2 = new PhantomSample();
             BONUS_TRIGGER_2.LoadSound(bundle, "BONUS_TRIGGER_2");
             InitCoroutineQueue.Increment();
             yield return null;
             BONUS_TRIGGER_3 = new PhantomSample();
             BONUS_TRIGGER_3.LoadSound(bundle, "BONUS_TRIGGER_3");
             InitCoroutineQueue.Increment();
             yield return null;
             BONUS_TRIGGER_4 = new PhantomSample();
             BONUS_TRIGGER_4.LoadSound(bundle, "BONUS_TRIGGER_4");
             InitCoroutineQueue.Increment();
             yield return null;
             BONUS_TRIGGER_5 = new PhantomSample();
             BONUS_TRIGGER_5.LoadSound(bundle, "BONUS_TRIGGER_5");
             InitCoroutineQueue.Increment();
             yield return null;
             BW_ExplosionFXAt15225 = new PhantomSample();
             BW_ExplosionFXAt15225.LoadSound(bundle, "BW_ExplosionFXAt15225");
             InitCoroutineQueue.Increment();
             yield return null;
             DummyFileForGraphicExplosionSync = new PhantomSample();
             DummyFileForGraphicExplosionSync.LoadSound(bundle, "DummyFileForGraphicExplosionSync");
             InitCoroutineQueue.Increment();
             yield return null;
             Explosion1 = new PhantomSample();
             Explosion1.LoadSound(bundle, "Explosion1");
             InitCoroutineQueue.Increment();
             yield return null;
             Explosion2 = new PhantomSample();
             Explosion2.LoadSound(bundle, "Explosion2");
             InitCoroutineQueue.Increment();
             yield return null;
             Explosion3 = new PhantomSample();
             Explosion3.LoadSound(bundle, "Explosion3");
             InitCoroutineQueue.Increment();
             yield return null;
             ExplosionCoinsGlitter = new PhantomSample();
             ExplosionCoinsGlitter.LoadSound(bundle, "ExplosionCoinsGlitter");
             InitCoroutineQueue.Increment();
             yield return null;
             ExplosionGlitter = new PhantomSample();
             ExplosionGlitter.LoadSound(bundle, "ExplosionGlitter");
             InitCoroutineQueue.Increment();
             yield return null;
             ExplosionGlitter2 = new PhantomSample();
             ExplosionGlitter2.LoadSound(bundle, "ExplosionGlitter2");
             InitCoroutineQueue.Increment();
             yield return null;
             freespinstart = new PhantomSample();
             freespinstart.LoadSound(bundle, "freespinstart");
             InitCoroutineQueue.Increment();
             yield return null;
             // Feature anticipation sound. DoReelAnticipation uses it only when
             // bUsingFeatureAnticipationSound was set.
             GPlus2Anticipation2 = new PhantomSample();
             GPlus2Anticipation2.LoadSound(bundle, "GPlus2Anticipation2");
             InitCoroutineQueue.Increment();
             yield return null;
             GPlus2Anticipation2SymbolLands = new PhantomSample();
             GPlus2Anticipation2SymbolLands.LoadSound(bundle, "GPlus2Anticipation2SymbolLands");
             InitCoroutineQueue.Increment();
             yield return null;
             // Stretched anticipation sound, assigned as the default anticipation sound once
             // loading ends.
             GPlus2AnticStretched = new PhantomSample();
             GPlus2AnticStretched.LoadSound(bundle, "GPlus2AnticStretched");
             InitCoroutineQueue.Increment();
             yield return null;
             GPlus2ProgressiveHit = new PhantomSample();
             GPlus2ProgressiveHit.LoadSound(bundle, "GPlus2ProgressiveHit");
             InitCoroutineQueue.Increment();
             yield return null;
             launchSparkle = new PhantomSample();
             launchSparkle.LoadSound(bundle, "launchSparkle");
             InitCoroutineQueue.Increment();
             yield return null;
             MBW_ExplosionFXAt34049 = new PhantomSample();
             MBW_ExplosionFXAt34049.LoadSound(bundle, "MBW_ExplosionFXAt34049");
             InitCoroutineQueue.Increment();
             yield return null;
             // HandleReelLandedEvent plays this on every reel landing unless instant spins are on.
             reelstop = new PhantomSample();
             reelstop.LoadSound(bundle, "reelstop");
             InitCoroutineQueue.Increment();
             yield return null;
             REVISEDBigWinwFX = new PhantomSample();
             REVISEDBigWinwFX.LoadSound(bundle, "REVISEDBigWinwFX");
             InitCoroutineQueue.Increment();
             yield return null;
             REVISEDMegaWinwFX = new PhantomSample();
             REVISEDMegaWinwFX.LoadSound(bundle, "REVISEDMegaWinwFX");
             InitCoroutineQueue.Increment();
             yield return null;
             REVISEDSuperWinwFX = new PhantomSample();
             REVISEDSuperWinwFX.LoadSound(bundle, "REVISEDSuperWinwFX");
             InitCoroutineQueue.Increment();
             yield return null;
             RocketLaunch1wWhistle = new PhantomSample();
             RocketLaunch1wWhistle.LoadSound(bundle, "RocketLaunch1wWhistle");
             InitCoroutineQueue.Increment();
             yield return null;
             RocketLaunch2 = new PhantomSample();
             RocketLaunch2.LoadSound(bundle, "RocketLaunch2");
             InitCoroutineQueue.Increment();
             yield return null;
             RocketLaunch2wWhistle = new PhantomSample();
             RocketLaunch2wWhistle.LoadSound(bundle, "RocketLaunch2wWhistle");
             InitCoroutineQueue.Increment();
             yield return null;
             RocketLaunch3wWhistle = new PhantomSample();
             RocketLaunch3wWhistle.LoadSound(bundle, "RocketLaunch3wWhistle");
             InitCoroutineQueue.Increment();
             yield return null;
             SBW_ExplosionFXAt24638 = new PhantomSample();
             SBW_ExplosionFXAt24638.LoadSound(bundle, "SBW_ExplosionFXAt24638");
             InitCoroutineQueue.Increment();
             yield return null;
             Stinger11to14 = new PhantomSample();
             Stinger11to14.LoadSound(bundle, "Stinger11to14");
             InitCoroutineQueue.Increment();
             yield return null;
             Stinger15 = new PhantomSample();
             Stinger15.LoadSound(bundle, "Stinger15");
             InitCoroutineQueue.Increment();
             yield return null;
             Stinger16 = new PhantomSample();
             Stinger16.LoadSound(bundle, "Stinger16");
             InitCoroutineQueue.Increment();
             yield return null;
             Stinger2to10 = new PhantomSample();
             Stinger2to10.LoadSound(bundle, "Stinger2to10");
             InitCoroutineQueue.Increment();
             yield return null;
             SymbolTransition = new PhantomSample();
             SymbolTransition.LoadSound(bundle, "SymbolTransition");
             InitCoroutineQueue.Increment();
             yield return null;
             TrophyAward1 = new PhantomSample();
             TrophyAward1.LoadSound(bundle, "TrophyAward1");
             InitCoroutineQueue.Increment();
             yield return null;
             ZBELL_03a2 = new PhantomSample();
             ZBELL_03a2.LoadSound(bundle, "ZBELL_03a2");
             InitCoroutineQueue.Increment();
             yield return null;
             // Played on mouse-down over the free spin start button.
             StartButton = new PhantomSample();
             StartButton.LoadSound(bundle, "StartButton");
             InitCoroutineQueue.Increment();
             yield return null;
             // Played by AwardRemainingCredits when a big win is ended with credits still to pay.
             BigWinStinger = new PhantomSample();
             BigWinStinger.LoadSound(bundle, "BigWinStinger");
             InitCoroutineQueue.Increment();
             yield return null;
            // GPlus2AnticStretched is the default anticipation sound. DoReelAnticipation swaps to
            // the feature sound only when asked.
            anticipationSound = GPlus2AnticStretched;

            // The bundle is unloaded only after every texture and sample has been taken from it.
            bundle.Unload();
            // Tells the queue this coroutine has finished.
            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Every constructor below reads a Texture2D loaded by the bundle coroutine, so that
        /// coroutine must finish before this runs. The base textures are built first.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            ptBig_Win_Exclam_Magnificent = new PhantomTexture(Big_Win_Exclam_Magnificent);
            ptBig_Win_Exclam_Outstanding = new PhantomTexture(Big_Win_Exclam_Outstanding);
            ptBig_Win_Exclam_Terrific = new PhantomTexture(Big_Win_Exclam_Terrific);
            ptBig_Win_Exclam_Unbelievable = new PhantomTexture(Big_Win_Exclam_Unbelievable);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08);
            ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09 = new PhantomTexture(Big_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09);
            // The size is given as a pixel width over 1280 and a pixel height over 720. The
            // extraction rect 0,0,1,1 uses the whole texture.
            ptBig_Win_GP_AwardText_FreeSpins = new PhantomTexture(Big_Win_GP_AwardText_FreeSpins, 
                    ((float)(503)/(float)(1280)),
                    ((float)(64)/(float)(720)),
                    (new PhantomRect(0, 0, 1, 1)));
            ptBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109 = new PhantomTexture(Big_Win_KronosFreeSpinsAwardedFixedWidthFont80x109);
            // Same pattern as the award text: 617 by 339 pixels against 1280 by 720, using the
            // whole texture.
            ptBig_Win_TallyAwardOverlay = new PhantomTexture(Big_Win_TallyAwardOverlay,
                                                                        ((float)(617)/(float)(1280)),
                                                                        ((float)(339)/(float)(720)),
                                                                        new PhantomRect(0f, 0f, 1f, 1f));
            ptBig_Win_Title_BigWin = new PhantomTexture(Big_Win_Title_BigWin);
            ptBig_Win_Title_MegaWin = new PhantomTexture(Big_Win_Title_MegaWin);
            ptBig_Win_Title_SuperBigWin = new PhantomTexture(Big_Win_Title_SuperBigWin);

            // All three button states are cut from one sheet. They share a draw size, taken from
            // ctsbDrawRect as it stands when this runs, and use different extraction rects for
            // basic, hover and click.
            ptClickToStartButtonBasic = new PhantomTexture(ClickToStartButton, ctsbDrawRect.w, ctsbDrawRect.h, ctsbExtrRectBasic);
            ptClickToStartButtonHover = new PhantomTexture(ClickToStartButton, ctsbDrawRect.w, ctsbDrawRect.h, ctsbExtrRectHover);
            ptClickToStartButtonClick = new PhantomTexture(ClickToStartButton, ctsbDrawRect.w, ctsbDrawRect.h, ctsbExtrRectClick);

            // The touch variant replaces the click textures and uses 340 px tall cells instead of
            // 350.
            if (CONFIG_UseTouchToStart)
            {
                // The field rects are overwritten as well as the textures, so anything that reads
                // ctsbExtrRect* later sees the touch layout.
                ctsbExtrRectBasic = new PhantomRect(0f, 0f, ((float)(295) / (float)(1024)), ((float)(340) / (float)(1024)));
                ctsbExtrRectHover = new PhantomRect(((float)(295) / (float)(1024)), 0f, ((float)(295) / (float)(1024)), ((float)(340) / (float)(1024)));
                ctsbExtrRectClick = new PhantomRect(((float)(590) / (float)(1024)), 0f, ((float)(295) / (float)(1024)), ((float)(340) / (float)(1024)));

                ptClickToStartButtonBasic = new PhantomTexture(TouchToStartButton, ctsbDrawRect.w, ctsbDrawRect.h, ctsbExtrRectBasic);
                ptClickToStartButtonHover = new PhantomTexture(TouchToStartButton, ctsbDrawRect.w, ctsbDrawRect.h, ctsbExtrRectHover);
                ptClickToStartButtonClick = new PhantomTexture(TouchToStartButton, ctsbDrawRect.w, ctsbDrawRect.h, ctsbExtrRectClick);
            }

            // The retrigger oval uses the whole MoreSpinsAwardedOval texture.
            bonusRetriggerOvalTexture = new PhantomTexture(MoreSpinsAwardedOval);

            if (CONFIG_drawSkittles)
            {
                torvovan5x4Skittles = new PhantomTexture(t2d_TORVOVAN_5x4_Skittles100);
            }
            
            // Payline colour sheet, wrapped for the payline renderer.
            torvovan5x4Payline = new PhantomTexture(t2d_PaylineColors_100);

            pTexture_MoreFreeSpinsBanner = new PhantomTexture(t2d_MoreFreeSpinsAwardedBanner);

            // Each tile is 49 by 24 pixels against the 1280 by 720 screen. Callers use the index,
            // so changing an index number changes which tile that denomination gets, while
            // reordering the lines changes nothing.
            ptDenoms = new PhantomTexture[18];
            float ReelTexW = 1280f;
            float ReelTexH = 720f;
            // The denomination tiles are cut from the reel plate atlas and indexed by denomination
            // slot, not in atlas order.
            ptDenoms[8] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.15136719f, 0.89453125f, 0.047851562f, 0.09375f));
            ptDenoms[11] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.15136719f, 0.79296875f, 0.047851562f, 0.09375f));
            ptDenoms[15] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.1015625f, 0.89453125f, 0.047851562f, 0.09375f));
            ptDenoms[9] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.1015625f, 0.79296875f, 0.047851562f, 0.09375f));
            ptDenoms[12] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.051757812f, 0.89453125f, 0.047851562f, 0.09375f));
            ptDenoms[16] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.051757812f, 0.79296875f, 0.047851562f, 0.09375f));
            ptDenoms[13] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.001953125f, 0.89453125f, 0.047851562f, 0.09375f));
            ptDenoms[10] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.001953125f, 0.79296875f, 0.047851562f, 0.09375f));
            ptDenoms[14] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.93359375f, 0.67578125f, 0.047851562f, 0.09375f));
            ptDenoms[17] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.8613281f, 0.69140625f, 0.047851562f, 0.09375f));
            ptDenoms[0] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.9433594f, 0.57421875f, 0.047851562f, 0.09375f));
            ptDenoms[5] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.8613281f, 0.58984375f, 0.047851562f, 0.09375f));
            ptDenoms[6] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.9433594f, 0.47265625f, 0.047851562f, 0.09375f));
            ptDenoms[1] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.8613281f, 0.48828125f, 0.047851562f, 0.09375f));
            ptDenoms[2] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.9433594f, 0.37109375f, 0.047851562f, 0.09375f));
            ptDenoms[7] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.8613281f, 0.38671875f, 0.047851562f, 0.09375f));
            ptDenoms[3] = new PhantomTexture(t2d_ReelPlateAssets, 49 / ReelTexW, 24 / ReelTexH, new PhantomRect(0.8613281f, 0.28515625f, 0.047851562f, 0.09375f));

            // Base game meter background, 878 by 87 pixels. The free spin meter below has the same
            // size but a different atlas region, so the two can swap without moving.
            pTexture_BottomMeter = new PhantomTexture(t2d_ReelPlateAssets, 878 / ReelTexW, 87 / ReelTexH, new PhantomRect(0.001953125f, 0.35546875f, 0.8574219f, 0.33984375f));

            // Off and on states of the same 21 by 13 pixel bubble, cut from neighbouring atlas
            // regions.
            pTexture_BubbleOff = new PhantomTexture(t2d_ReelPlateAssets, 21 / ReelTexW, 13 / ReelTexH, new PhantomRect(0.9111328f, 0.6953125f, 0.020507812f, .05078125f));
            pTexture_BubbleOn = new PhantomTexture(t2d_ReelPlateAssets, 21 / ReelTexW, 13 / ReelTexH, new PhantomRect(0.9111328f, 0.63671875f, 0.020507812f, .05078125f));

            // InitButtons passes this to the help and denomination buttons as their only state
            // texture.
            pTexture_DenomHilite = new PhantomTexture(t2d_ReelPlateAssets, 94 / ReelTexW, 69 / ReelTexH, new PhantomRect(0.8613281f, 0.0078125f, 0.091796875f, 0.26953125f));
            // The three down-arrow textures and the three up-arrow textures go, in this order, to
            // the decrease and increase bet buttons.
            pTexture_DownArrow1 = new PhantomTexture(t2d_ReelPlateAssets, 31 / ReelTexW, 28 / ReelTexH, new PhantomRect(0.9111328f, 0.51953125f, 0.030273438f, 0.109375f));
            pTexture_DownArrow2 = new PhantomTexture(t2d_ReelPlateAssets, 31 / ReelTexW, 28 / ReelTexH, new PhantomRect(0.9111328f, 0.40234375f, 0.030273438f, 0.109375f));
            pTexture_DownArrow3 = new PhantomTexture(t2d_ReelPlateAssets, 31 / ReelTexW, 28 / ReelTexH, new PhantomRect(0.9111328f, 0.28515625f, 0.030273438f, 0.109375f));


            pTexture_FreeSpinMeter = new PhantomTexture(t2d_ReelPlateAssets, 878 / ReelTexW, 87 / ReelTexH, new PhantomRect(0.001953125f, 0.0078125f, 0.8574219f, 0.33984375f));
            pTexture_UpArrow1 = new PhantomTexture(t2d_ReelPlateAssets, 31 / ReelTexW, 29 / ReelTexH, new PhantomRect(0.9550781f, 0.25f, 0.030273438f, 0.11328125f));
            pTexture_UpArrow2 = new PhantomTexture(t2d_ReelPlateAssets, 31 / ReelTexW, 29 / ReelTexH, new PhantomRect(0.9550781f, 0.12890625f, 0.030273438f, 0.11328125f));
            pTexture_UpArrow3 = new PhantomTexture(t2d_ReelPlateAssets, 31 / ReelTexW, 29 / ReelTexH, new PhantomRect(0.9550781f, 0.0078125f, 0.030273438f, 0.11328125f));
        }

        /// <summary>
        /// Fonts are built after the textures they read. In this first font each character has an
        /// 80-pixel cell in a 1024 by 128 sheet, so character n starts at n × 80 / 1024; '3' starts
        /// at 240/1024. The '$', ',' and '.' glyphs are narrower than their cells.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
            pfFreeSpinsAwardedFont = new PhantomFont(KronosFreeSpinsAwardedFixedWidthFont80x109, 1024, 128);
            pfFreeSpinsAwardedFont.AddCharacter('0', new PhantomRect(0 / 1024f, 0 / 128f, 80 / 1024f, 109 / 128f));
            pfFreeSpinsAwardedFont.AddCharacter('1', new PhantomRect(80 / 1024f, 0 / 128f, 80 / 1024f, 109 / 128f));
            pfFreeSpinsAwardedFont.AddCharacter('2', new PhantomRect(160 / 1024f, 0 / 128f, 80 / 1024f, 109 / 128f));
            pfFreeSpinsAwardedFont.AddCharacter('3', new PhantomRect(240 / 1024f, 0 / 128f, 80 / 1024f, 109 / 128f));
            pfFreeSpinsAwardedFont.AddCharacter('4', new PhantomRect(320 / 1024f, 0 / 128f, 80 / 1024f, 109 / 128f));
            pfFreeSpinsAwardedFont.AddCharacter('5', new PhantomRect(400 / 1024f, 0 / 128f, 80 / 1024f, 109 / 128f));
            pfFreeSpinsAwardedFont.AddCharacter('6', new PhantomRect(480 / 1024f, 0 / 128f, 80 / 1024f, 109 / 128f));
            pfFreeSpinsAwardedFont.AddCharacter('7', new PhantomRect(560 / 1024f, 0 / 128f, 80 / 1024f, 109 / 128f));
            pfFreeSpinsAwardedFont.AddCharacter('8', new PhantomRect(640 / 1024f, 0 / 128f, 80 / 1024f, 109 / 128f));
            pfFreeSpinsAwardedFont.AddCharacter('9', new PhantomRect(720 / 1024f, 0 / 128f, 80 / 1024f, 109 / 128f));
            pfFreeSpinsAwardedFont.AddCharacter('$', new PhantomRect(800 / 1024f, 0 / 128f, 57 / 1024f, 109 / 128f));
            pfFreeSpinsAwardedFont.AddCharacter(',', new PhantomRect(880 / 1024f, 0 / 128f, 27 / 1024f, 109 / 128f));
            pfFreeSpinsAwardedFont.AddCharacter('.', new PhantomRect(960 / 1024f, 0 / 128f, 27 / 1024f, 109 / 128f));

            // Glyph rects here are given directly as fractions of the sheet width and differ per
            // character. Every glyph is 120 of the 128 rows tall.
            pFont_MoreFreeSpinsFont = new PhantomFont(t2d_MoreFreeSpinsFont, 1024, 128);
            pFont_MoreFreeSpinsFont.AddCharacter('$', new PhantomRect(0f, 0f, 0.0674f, 120f/128f));
            pFont_MoreFreeSpinsFont.AddCharacter('+', new PhantomRect(0.0674f, 0, 0.0625f, 120f/128f));
            pFont_MoreFreeSpinsFont.AddCharacter(',', new PhantomRect(0.1299f, 0, 0.0234f, 120f/128f));
            pFont_MoreFreeSpinsFont.AddCharacter('-', new PhantomRect(0.1533f, 0, 0.0381f, 120f/128f));
            pFont_MoreFreeSpinsFont.AddCharacter('.', new PhantomRect(0.1914f, 0, 0.0244f, 120f/128f));
            pFont_MoreFreeSpinsFont.AddCharacter('/', new PhantomRect(0.2158f, 0, 0.0537f, 120f/128f));
            pFont_MoreFreeSpinsFont.AddCharacter('0', new PhantomRect(0.2695f, 0, 0.0654f, 120f/128f));
            pFont_MoreFreeSpinsFont.AddCharacter('1', new PhantomRect(0.335f, 0, 0.0645f, 120f/128f));
            pFont_MoreFreeSpinsFont.AddCharacter('2', new PhantomRect(0.3994f, 0, 0.0654f, 120f/128f));
            pFont_MoreFreeSpinsFont.AddCharacter('3', new PhantomRect(0.4648f, 0, 0.0645f, 120f/128f));
            pFont_MoreFreeSpinsFont.AddCharacter('4', new PhantomRect(0.5293f, 0, 0.0654f, 120f/128f));
            pFont_MoreFreeSpinsFont.AddCharacter('5', new PhantomRect(0.5947f, 0, 0.0645f, 120f/128f));
            pFont_MoreFreeSpinsFont.AddCharacter('6', new PhantomRect(0.6592f, 0, 0.0654f, 120f/128f));
            pFont_MoreFreeSpinsFont.AddCharacter('7', new PhantomRect(0.7246f, 0, 0.0654f, 120f/128f));
            pFont_MoreFreeSpinsFont.AddCharacter('8', new PhantomRect(0.79f, 0, 0.0645f, 120f/128f));
            pFont_MoreFreeSpinsFont.AddCharacter('9', new PhantomRect(0.8545f, 0, 0.0645f, 120f/128f));

            // Built on torvovanAtlasTexture from the base class. The digits step by about 0.0166
            // along one row; '1' and ',' are narrower than the rest.
            torvovan5x4DashboardCreditsFont = new PhantomFont(torvovanAtlasTexture, 1024, 1024);
            torvovan5x4DashboardCreditsFont.AddCharacter('0', new PhantomRect(0.3154297f, 0.34960938f, 0.015625f, 0.0244140625f));
            torvovan5x4DashboardCreditsFont.AddCharacter('1', new PhantomRect(0.33203125f, 0.34960938f, 0.01f, 0.0244140625f));
            torvovan5x4DashboardCreditsFont.AddCharacter('2', new PhantomRect(0.3486328f, 0.34960938f, 0.015625f, 0.0244140625f));
            torvovan5x4DashboardCreditsFont.AddCharacter('3', new PhantomRect(0.36523438f, 0.34960938f, 0.015625f, 0.0244140625f));
            torvovan5x4DashboardCreditsFont.AddCharacter('4', new PhantomRect(0.38183594f, 0.34960938f, 0.015625f, 0.0244140625f));
            torvovan5x4DashboardCreditsFont.AddCharacter('5', new PhantomRect(0.3984375f, 0.34960938f, 0.015625f, 0.0244140625f));
            torvovan5x4DashboardCreditsFont.AddCharacter('6', new PhantomRect(0.41503906f, 0.34960938f, 0.015625f, 0.0244140625f));
            torvovan5x4DashboardCreditsFont.AddCharacter('7', new PhantomRect(0.43164062f, 0.34960938f, 0.015625f, 0.0244140625f));
            torvovan5x4DashboardCreditsFont.AddCharacter('8', new PhantomRect(0.4482422f, 0.34960938f, 0.015625f, 0.0244140625f));
            torvovan5x4DashboardCreditsFont.AddCharacter('9', new PhantomRect(0.46484375f, 0.34960938f, 0.015625f, 0.0244140625f));
            torvovan5x4DashboardCreditsFont.AddCharacter(',', new PhantomRect(0.4814453f, 0.34960938f, 0.0075f, 0.0244140625f));

            // Uses the constructor that takes numeric layout values instead of rects. Each
            // AddCharacter call gives only a width, and the digits, '+' and 'x' share one width.
            winMeter5x4LargeFont = new PhantomFont(fontWinMeterFontL, 54, 128, 15, 1024, 128);
            // The large, medium and small meter fonts are given the 1280 by 720 reference size;
            // the dashboard credits font is not.
            winMeter5x4LargeFont.SetPixelPerScreenDimensions(1280, 720);

            winMeter5x4LargeFont.AddCharacter('$', 37);
            winMeter5x4LargeFont.AddCharacter('.', 25);
            winMeter5x4LargeFont.AddCharacter('0', 51);
            winMeter5x4LargeFont.AddCharacter('1', 51);
            winMeter5x4LargeFont.AddCharacter('2', 51);
            winMeter5x4LargeFont.AddCharacter('3', 51);
            winMeter5x4LargeFont.AddCharacter('4', 51);
            winMeter5x4LargeFont.AddCharacter('5', 51);
            winMeter5x4LargeFont.AddCharacter('6', 51);
            winMeter5x4LargeFont.AddCharacter('7', 51);
            winMeter5x4LargeFont.AddCharacter('8', 51);
            winMeter5x4LargeFont.AddCharacter('9', 51);
            winMeter5x4LargeFont.AddCharacter('+', 51);
            winMeter5x4LargeFont.AddCharacter('x', 51);
            winMeter5x4LargeFont.AddCharacter(',', 26);

            // The medium meter digits sit in one atlas row, about 0.039 of the width apart, with a
            // comma half as wide.
            winMeter5x4MediumFont = new PhantomFont(torvovanAtlasTexture, 1024, 1024);
            winMeter5x4MediumFont.SetPixelPerScreenDimensions(1280, 720);

            winMeter5x4MediumFont.AddCharacter('0', new PhantomRect(0.0009765625f, 0.69726562f, 0.038085938f, 0.0703125f));
            winMeter5x4MediumFont.AddCharacter('1', new PhantomRect(0.040039062f, 0.69726562f, 0.038085938f, 0.0703125f));
            winMeter5x4MediumFont.AddCharacter('2', new PhantomRect(0.07910156f, 0.69726562f, 0.038085938f, 0.0703125f));
            winMeter5x4MediumFont.AddCharacter('3', new PhantomRect(0.11816406f, 0.69726562f, 0.038085938f, 0.0703125f));
            winMeter5x4MediumFont.AddCharacter('4', new PhantomRect(0.15722656f, 0.69726562f, 0.038085938f, 0.0703125f));
            winMeter5x4MediumFont.AddCharacter('5', new PhantomRect(0.19628906f, 0.69726562f, 0.038085938f, 0.0703125f));
            winMeter5x4MediumFont.AddCharacter('6', new PhantomRect(0.23535156f, 0.69726562f, 0.038085938f, 0.0703125f));
            winMeter5x4MediumFont.AddCharacter('7', new PhantomRect(0.27441406f, 0.69726562f, 0.038085938f, 0.0703125f));
            winMeter5x4MediumFont.AddCharacter('8', new PhantomRect(0.31347656f, 0.69726562f, 0.038085938f, 0.0703125f));
            winMeter5x4MediumFont.AddCharacter('9', new PhantomRect(0.35253906f, 0.69726562f, 0.038085938f, 0.0703125f));
            winMeter5x4MediumFont.AddCharacter(',', new PhantomRect(0.39160156f, 0.69726562f, 0.019085938f, 0.0703125f));

            // The small meter digits sit in another atlas row, about 0.029 apart.
            winMeter5x4SmallFont = new PhantomFont(torvovanAtlasTexture, 1024, 1024);
            winMeter5x4SmallFont.SetPixelPerScreenDimensions(1280, 720);

            winMeter5x4SmallFont.AddCharacter('0', new PhantomRect(0.58203125f, 0.62597656f, 0.026367188f, 0.0703125f));
            winMeter5x4SmallFont.AddCharacter('1', new PhantomRect(0.6113281f, 0.62597656f, 0.026367188f, 0.0703125f));
            winMeter5x4SmallFont.AddCharacter('2', new PhantomRect(0.640625f, 0.62597656f, 0.026367188f, 0.0703125f));
            winMeter5x4SmallFont.AddCharacter('3', new PhantomRect(0.6699219f, 0.62597656f, 0.026367188f, 0.0703125f));
            winMeter5x4SmallFont.AddCharacter('4', new PhantomRect(0.69921875f, 0.62597656f, 0.026367188f, 0.0703125f));
            winMeter5x4SmallFont.AddCharacter('5', new PhantomRect(0.7285156f, 0.62597656f, 0.026367188f, 0.0703125f));
            winMeter5x4SmallFont.AddCharacter('6', new PhantomRect(0.7578125f, 0.62597656f, 0.026367188f, 0.0703125f));
            winMeter5x4SmallFont.AddCharacter('7', new PhantomRect(0.7871094f, 0.62597656f, 0.026367188f, 0.0703125f));
            winMeter5x4SmallFont.AddCharacter('8', new PhantomRect(0.81640625f, 0.62597656f, 0.026367188f, 0.0703125f));
            winMeter5x4SmallFont.AddCharacter('9', new PhantomRect(0.8457031f, 0.62597656f, 0.026367188f, 0.0703125f));
            winMeter5x4SmallFont.AddCharacter(',', new PhantomRect(0.875f, 0.62597656f, 0.014367187f, 0.0703125f));
        }

        /// <summary>
        /// Sprites are built from the textures and fonts made in the two earlier steps, so this
        /// step runs after them. Most overlay sprites start fully faded, so nothing shows until an
        /// event raises their fade level.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            psBig_Win_Exclam_Magnificent = new PhantomSprite(ptBig_Win_Exclam_Magnificent);
            psBig_Win_Exclam_Outstanding = new PhantomSprite(ptBig_Win_Exclam_Outstanding);
            psBig_Win_Exclam_Terrific = new PhantomSprite(ptBig_Win_Exclam_Terrific);
            psBig_Win_Exclam_Unbelievable = new PhantomSprite(ptBig_Win_Exclam_Unbelievable);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09 = new PhantomSprite(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09);
            psBig_Win_Title_BigWin = new PhantomSprite(ptBig_Win_Title_BigWin);
            psBig_Win_Title_MegaWin = new PhantomSprite(ptBig_Win_Title_MegaWin);
            psBig_Win_Title_SuperBigWin = new PhantomSprite(ptBig_Win_Title_SuperBigWin);
            // Text sprite with an empty string in the free spins awarded font, hidden and drawn at
            // 0.3 scale.
            psBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109 = new PhantomSprite(String.Empty, pfFreeSpinsAwardedFont);
            psBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109.SetMidPosition(0.5f, 0.5f);
            psBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109.SetFadeLevel(0f);
            psBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109.SetScale(0.3f / 1f);

            // Hidden at first. HandleInput hides it again on press and on release of the start
            // button.
            psFreeSpinsAwarded = new PhantomSprite(String.Empty, pfFreeSpinsAwardedFont);
            psFreeSpinsAwarded.SetMidPosition(0.5f, 0.15f);
            psFreeSpinsAwarded.SetFadeLevel(0f);

            // Drawn at 1.2 scale at 0.3 in y, hidden at first.
            psBig_Win_GP_AwardText_FreeSpins = new PhantomSprite(ptBig_Win_GP_AwardText_FreeSpins);
            psBig_Win_GP_AwardText_FreeSpins.SetMidPosition(0.5f, 0.3f);
            psBig_Win_GP_AwardText_FreeSpins.SetScale(1.2f);
            psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(0f);

            // Tally overlay that TransitionOutOfFreeSpins shows. UpdateTransitionOutOfFreeSpinMode
            // waits for its fade level of 1 before queuing the return flip.
            psBig_Win_TallyAwardOverlay = new PhantomSprite(ptBig_Win_TallyAwardOverlay);
            psBig_Win_TallyAwardOverlay.SetMidPosition(0.5f, 0.5f);
            psBig_Win_TallyAwardOverlay.SetFadeLevel(0f);
            psBig_Win_TallyAwardOverlay.SetScale(1f);

            // The texture only gives the timer sprites something to hold; they are never drawn.
            ps_DummySprite = new PhantomSprite(ptBig_Win_TallyAwardOverlay);
            ps_DummySprite.SetFadeLevel(0f);

            pSprite_Dummy = new PhantomSprite(ptBig_Win_TallyAwardOverlay);

            // Placed 0.05 in y from the tally overlay's centre and drawn within a width of 0.4, so
            // a long total is fitted to that width.
            psFreeSpinWinAmount = new PhantomSprite(String.Empty, pfFreeSpinsAwardedFont);
            psFreeSpinWinAmount.SetMidPosition(psBig_Win_TallyAwardOverlay.GetMidPosition().x, psBig_Win_TallyAwardOverlay.GetMidPosition().y + 0.05f);
            psFreeSpinWinAmount.SetFadeLevel(0f);
            psFreeSpinWinAmount.SetDrawWithinWidth(.4f);

            // Replaces the field's initial rect. HandleInput hit-tests the start button against
            // ctsbDrawRect, so this centred rect is the clickable area from now on.
            ctsbDrawRect = PhantomUtil.CreateRectFromCenterCoord(0.50f, 0.50f, 0.41203123f, 0.42f);

            psClickToStartButtonBasic = new PhantomSprite(ptClickToStartButtonBasic);
            psClickToStartButtonBasic.SetMidPosition(0.50f, 0.50f);
            psClickToStartButtonBasic.SetFadeLevel(0f);

            psClickToStartButtonHover = new PhantomSprite(ptClickToStartButtonHover);
            psClickToStartButtonHover.SetMidPosition(0.50f, 0.50f);
            psClickToStartButtonHover.SetFadeLevel(0f);

            psClickToStartButtonClick = new PhantomSprite(ptClickToStartButtonClick);
            psClickToStartButtonClick.SetMidPosition(0.50f, 0.50f);
            psClickToStartButtonClick.SetFadeLevel(0f);

            // Scaled 0.91 by 0.80 and placed at 0.63, 0.55. It stays hidden until
            // PlayRetriggerAnimation fades it in.
            bonusRetriggerOvalSprite = new PhantomSprite(bonusRetriggerOvalTexture);
            bonusRetriggerOvalSprite.SetXScale(0.91f);
            bonusRetriggerOvalSprite.SetYScale(0.80f);
            bonusRetriggerOvalSprite.SetMidPosition(0.63f, 0.55f);
            bonusRetriggerOvalSprite.SetFadeLevel(0.0f);

            // The "10" is replaced with the awarded count in PlayRetriggerAnimation.
            bonusRetriggerTextSprite = new PhantomSprite("10", pfFreeSpinsAwardedFont);
            bonusRetriggerTextSprite.SetMidPositionXY(0.5f, 0.25f);
            bonusRetriggerTextSprite.SetFadeLevel(0f);

            // The banner and its text use the same placement and scale as the retrigger oval and
            // its text.
            pSprite_MoreFreeSpinsBanner = new PhantomSprite(pTexture_MoreFreeSpinsBanner);
            pSprite_MoreFreeSpinsBanner.SetXScale(0.91f);
            pSprite_MoreFreeSpinsBanner.SetYScale(0.80f);
            pSprite_MoreFreeSpinsBanner.SetMidPosition(0.63f, 0.55f);
            pSprite_MoreFreeSpinsBanner.SetFadeLevel(0.0f);

            pSprite_TextMoreFreeSpins = new PhantomSprite("10", pFont_MoreFreeSpinsFont);
            pSprite_TextMoreFreeSpins.SetMidPositionXY(0.5f, 0.25f);
            pSprite_TextMoreFreeSpins.SetFadeLevel(0f);

            // InitAllOtherAssets moves this sprite as well, so its final position comes from
            // whichever of the two runs later.
            playButtonParticleSprite.SetMidPosition(0.85f, 0.92f);
        }

        /// <summary>
        /// Replaces the base dashboard. The first-priority button is cleared, the base menu and bet
        /// buttons are dropped, and this class's help, denomination, arrow and case buttons are
        /// created. Every button uses the same press, release and over sounds.
        /// </summary>
        public override void InitButtons()
        {
            SetFirstPriorityButton(null);

            // With these set to null, bet changes come only through the arrow buttons and case
            // buttons created below.
            menuButton = null;
            decreaseBetButton = null;
            increaseBetButton = null;

            PhantomRect temp_drawRect, temp_UV1,
                    temp_drawMOUVRect, temp_drawOCUVRect,
                    temp_MOUVRect, temp_UVRect;

            // These are the real ones
            temp_drawRect = new PhantomRect(0.20078126f, 0.7430556f, .0734375f, 0.09583333f);
            // The help button uses the denomination highlight as its only state image and is bound
            // to Period. HandleInput also reads Period as next paychart while the paycharts are
            // shown.
            pbHelpScreenButton = new PhantomButton(temp_drawRect, temp_drawRect, null, pTexture_DenomHilite, null, null);
            pbHelpScreenButton.buttonEventHandler += HandleMenuButton;
            pbHelpScreenButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            pbHelpScreenButton.SetKeybind(KeyCode.Period);

            temp_drawRect = new PhantomRect(0.27109376f, 0.7430556f, .0734375f, 0.09583333f);
            // Same size as the help button, on the same row to its right, bound to I.
            pbChangeDenomButton = new PhantomButton(temp_drawRect, temp_drawRect, null, pTexture_DenomHilite, null, null);
            pbChangeDenomButton.buttonEventHandler += HandleDenomButton;
            pbChangeDenomButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            pbChangeDenomButton.SetKeybind(KeyCode.I);


            // The arrow buttons are 31 by 29 pixels against 1280 by 720.
            temp_drawRect = new PhantomRect(0.54296875f, 0.7861111f, 31f / 1280f, 29f / 720f);
            pbDecreaseBetButton = new PhantomButton(temp_drawRect, temp_drawRect, pTexture_DownArrow1, pTexture_DownArrow2,
                    pTexture_DownArrow3, null);
            pbDecreaseBetButton.buttonEventHandler += HandleDecreaseBetButton;
            pbDecreaseBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);

            temp_drawRect = new PhantomRect(0.6226562f, 0.7861111f, 31f / 1280f, 29f / 720f);
            pbIncreaseBetButton = new PhantomButton(temp_drawRect, temp_drawRect, pTexture_UpArrow1, pTexture_UpArrow2,
                    pTexture_UpArrow3, null);
            pbIncreaseBetButton.buttonEventHandler += HandleIncreaseBetButton;
            pbIncreaseBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);

            // CollectButton
            PhantomTexture buttonPanelTexture = new PhantomTexture(t2d_HotHotCaseButtons);
            //hh json data
            SlotUtilityFunctions.GetTORVOVANCollectButtonRects(out temp_drawRect, out temp_MOUVRect, out temp_drawMOUVRect,
                            out temp_drawOCUVRect, m_eSlotType);

            collectButton = new PhantomButton(temp_drawRect, temp_MOUVRect, buttonPanelTexture, temp_drawMOUVRect,
                    temp_drawOCUVRect);
            collectButton.buttonEventHandler += HandleCashOutButtonEvent;
            collectButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            collectButton.SetKeybind(KeyCode.C);

            // CreditsPerLineMinusButton
            //hh json data
            SlotUtilityFunctions.GetTORVOVANCreditsPerLineMinusButtonRects(out temp_drawRect, out temp_MOUVRect,
                            out temp_drawMOUVRect, out temp_drawOCUVRect, m_eSlotType);
            creditsPerLineMinusButton = new PhantomButton(temp_drawRect, temp_MOUVRect, buttonPanelTexture,
                    temp_drawMOUVRect, temp_drawOCUVRect);
            creditsPerLineMinusButton.buttonEventHandler += HandleBetPerLineMinusButtonEvent;
            creditsPerLineMinusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);

            // CreditsPerLinePlusButton
            //hh json data
            SlotUtilityFunctions.GetTORVOVANCreditsPerLinePlusButtonRects(out temp_drawRect, out temp_MOUVRect,
                            out temp_drawMOUVRect, out temp_drawOCUVRect, m_eSlotType);

            creditsPerLinePlusButton = new PhantomButton(temp_drawRect, temp_MOUVRect, buttonPanelTexture,
                    temp_drawMOUVRect, temp_drawOCUVRect);
            creditsPerLinePlusButton.buttonEventHandler += HandleBetPerLineButtonEvent;
            creditsPerLinePlusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            creditsPerLinePlusButton.SetKeybind(KeyCode.N);

            // LinesPlayedMinusButton
            //hh json data
            SlotUtilityFunctions.GetTORVOVANLinesPlayedMinusButtonRects(out temp_drawRect, out temp_MOUVRect,
                            out temp_drawMOUVRect, out temp_drawOCUVRect, m_eSlotType);

            linesPlayedMinusButton = new PhantomButton(temp_drawRect, temp_MOUVRect, buttonPanelTexture,
                    temp_drawMOUVRect, temp_drawOCUVRect);
            linesPlayedMinusButton.buttonEventHandler += HandleSelectLinesMinusButtonEvent;
            linesPlayedMinusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            // LinesPlayedPlusButton
            //hh json data
            SlotUtilityFunctions.GetTORVOVANLinesPlayedPlusButtonRects(out temp_drawRect, out temp_MOUVRect,
                            out temp_drawMOUVRect, out temp_drawOCUVRect, m_eSlotType);

            linesPlayedPlusButton = new PhantomButton(temp_drawRect, temp_MOUVRect, buttonPanelTexture,
                    temp_drawMOUVRect, temp_drawOCUVRect);
            linesPlayedPlusButton.buttonEventHandler += HandleSelectLinesButtonEvent;
            linesPlayedPlusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            linesPlayedPlusButton.SetKeybind(KeyCode.L);

            // MaxBetButton
            //hh json data
            SlotUtilityFunctions.GetTORVOVANMaxBetButtonRects(out temp_drawRect, out temp_UV1, out temp_drawMOUVRect,
                            out temp_drawOCUVRect, out temp_UVRect, m_eSlotType);

            // Max bet, play and repeat bet share one handler and the Space key. HandleInput
            // updates repeat bet only when a changeable denomination is shown.
            torvovanMaxBetButton = new PhantomButton(temp_drawRect, temp_UV1, buttonPanelTexture, temp_drawMOUVRect,
                    temp_drawOCUVRect, temp_UVRect);
            torvovanMaxBetButton.buttonEventHandler += HandlePlayRepeatBetButtonEvent;
            torvovanMaxBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            torvovanMaxBetButton.SetKeybind(KeyCode.Space); // space bar

            // PlayButton
            //hh json data
            SlotUtilityFunctions.GetTORVOVANPlayButtonRects(out temp_drawRect, out temp_UV1, out temp_drawMOUVRect,
                            out temp_drawOCUVRect, out temp_UVRect, m_eSlotType);
            torvovanPlayButton = new PhantomButton(temp_drawRect, temp_UV1, buttonPanelTexture, temp_drawMOUVRect,
                    temp_drawOCUVRect, temp_UVRect);
            torvovanPlayButton.buttonEventHandler += HandlePlayRepeatBetButtonEvent;
            torvovanPlayButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            torvovanPlayButton.SetKeybind(KeyCode.Space); // space bar

            // RepeatBetButton
            //hh json data
            SlotUtilityFunctions.GetTORVOVANRepeatBetButtonRects(out temp_drawRect, out temp_UV1, out temp_drawMOUVRect,
                            out temp_drawOCUVRect, out temp_UVRect, m_eSlotType);
            torvovanRepeatBetButton = new PhantomButton(temp_drawRect, temp_UV1, buttonPanelTexture, temp_drawMOUVRect,
                    temp_drawOCUVRect, temp_UVRect);
            torvovanRepeatBetButton.buttonEventHandler += HandlePlayRepeatBetButtonEvent;
            torvovanRepeatBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            torvovanRepeatBetButton.SetKeybind(KeyCode.Space); // space bar
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            // The scaling length is reset before assets load, so subclasses that change it in an
            // earlier step are overridden here.
            scaleLength = 500F;
        }

        /// <summary>
        /// The base texts are built first and then replaced. Bet and credits use the base dashboard
        /// font here; InitPhantomTextsOnFocus later switches them to the 5x4 dashboard font.
        /// </summary>
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();

            betText = new PhantomText(torvovanDashboardCreditsFont);
            betText.SetCenterAligned();
            betText.SetMiddleAligned();
            betText.SetAnchorPosition(new PhantomPoint(0.5949219f, 0.8138889f));

            creditsText = new PhantomText(torvovanDashboardCreditsFont);
            creditsText.SetCenterAligned();
            creditsText.SetMiddleAligned();
            creditsText.SetAnchorPosition(new PhantomPoint(0.4675781f, 0.8138889f));

            freeSpinsRemainingText = new PhantomText(winMeter5x4LargeFont);
            freeSpinsRemainingText.SetCenterAligned();
            freeSpinsRemainingText.SetMiddleAligned();
            freeSpinsRemainingText.SetAnchorPosition(new PhantomPoint(0.23632812f, 0.79097223f));

            // Starts with the small meter font, but RenderCreditAndBetInformation picks the font
            // and anchor again every frame from the string length.
            winText = new PhantomText(winMeter5x4SmallFont);
            winText.SetCenterAligned();
            winText.SetMiddleAligned();
            winText.SetAnchorPosition(new PhantomPoint(0.7453125f, 0.79097223f));

            // Drawn only during a big win, by RenderGameOverlay, within a width of 0.3125.
            bigWinText = new PhantomText(winMeter5x4LargeFont);
            bigWinText.SetMiddleAligned();
            bigWinText.SetCenterAligned();
            bigWinText.SetAnchorPosition(0.5003906f, 0.07777778f);
        }
        #endregion

        /// <summary>
        /// Centre used for both dashboard meter backgrounds. The default transform draws them
        /// without extra scaling.
        /// </summary>
        protected PhantomPoint ppDashboardMid = new PhantomPoint(0.50078124f, 0.79097223f);
        protected RenderTransform rtDashboardTrans = new RenderTransform();

        protected PhantomRect prDenomDrawRect = new PhantomRect(0.2890625f, 0.76111114f, 0.0375f, 0.033333335f);

        /// <summary>
        /// Initial start button rect, 293 by 168 pixels centred at 0.5, 0.4. InitPhantomSprites
        /// replaces it.
        /// </summary>
        protected PhantomRect ctsbDrawRect = PhantomUtil.CreateRectFromCenterCoord(0.50f,
                                                                         0.40f,
                                                                         ((float)(293) / (float)(1280)),
                                                                         ((float)(168) / (float)(720)));

        /// <summary>
        /// Three cells sit side by side in a 1024-pixel-wide sheet, each 295 pixels wide: basic at
        /// 0, hover at 295 and click at 590, all 350 rows tall.
        /// </summary>
        protected PhantomRect ctsbExtrRectBasic = new PhantomRect(0f, 0f, ((float)(295) / (float)(1024)), ((float)(350) / (float)(1024)));
        protected PhantomRect ctsbExtrRectHover = new PhantomRect(((float)(295) / (float)(1024)), 0f, ((float)(295) / (float)(1024)), ((float)(350) / (float)(1024)));
        protected PhantomRect ctsbExtrRectClick = new PhantomRect(((float)(590) / (float)(1024)), 0f, ((float)(295) / (float)(1024)), ((float)(350) / (float)(1024)));

        public override void RenderReelPlateButtons()
        {
            // Enable flags change only while the reels are shown. In other render states the
            // buttons keep their last enabled state but can still be drawn below.
            if (m_eRenderState == RenderStates.SHOWING_REELS)
            {
                // The help and denomination buttons follow the cash-out rule and the bet arrows
                // follow the bet-one rule, both gated by input and by the retail setting.
                this.pbHelpScreenButton.SetEnabled(!this.bInputDisabled && OkToFireCashOut() && CONFIG_UseRetailDashBoardButtons);
                this.pbChangeDenomButton.SetEnabled(!this.bInputDisabled && OkToFireCashOut() && CONFIG_UseRetailDashBoardButtons);
                this.pbDecreaseBetButton.SetEnabled(!this.bInputDisabled && OkToFireBetOneCredit() && CONFIG_UseRetailDashBoardButtons);
                this.pbIncreaseBetButton.SetEnabled(!this.bInputDisabled && OkToFireBetOneCredit() && CONFIG_UseRetailDashBoardButtons);
            }

            // None of these buttons is drawn during free spins.
            if (!m_bDoingFreeSpins && CONFIG_UseRetailDashBoardButtons)
            {
                this.pbHelpScreenButton.Draw();

                // The denomination button is drawn only when a denomination is shown and can be
                // changed.
                if (drawDenom && !denomFixedAtOneCent)
                {
                    this.pbChangeDenomButton.Draw();
                }

                this.pbDecreaseBetButton.Draw();
                this.pbIncreaseBetButton.Draw();
            }

        }

        /// <summary>
        /// The oval and the count share one timeline. Each fades in over 250 ms from now, then
        /// fades out over 250 ms starting 1900 ms later, so both are gone 2150 ms after the call.
        /// </summary>
        public void PlayRetriggerAnimation(int numberOfFreeSpinsWon)
        {
            // The count is turned into text once, when the animation starts.
            int copyNumberOfFreeSpinsWon = numberOfFreeSpinsWon;
            // Both fade timelines are measured from this single clock reading.
            float currentTime = PhantomUtil.PhantomGetTimeMS();

            bonusRetriggerOvalSprite.QueueFade(currentTime, 0f, 1.0f, 250f);
            bonusRetriggerOvalSprite.QueueFade(currentTime + 1900f, 1f, 0f, 250f);

            bonusRetriggerTextSprite.SetText(copyNumberOfFreeSpinsWon.ToString());

            bonusRetriggerTextSprite.QueueFade(currentTime, 0f, 1.0f, 250f);
            bonusRetriggerTextSprite.QueueFade(currentTime + 1900f, 1f, 0f, 250f);

        }

        /// <summary>
        /// Input is read in a fixed order each frame: dashboard buttons, cheat keys, state-specific
        /// mouse handling, the paychart button rects, the M and paychart keys, and last the free
        /// spin start button.
        /// </summary>
        public override void HandleInput()
        {

            // Buttons are updated only while the reels are shown and retail buttons are on, so no
            // dashboard button reacts in the bonus or paychart states.
            if (m_eRenderState == RenderStates.SHOWING_REELS && CONFIG_UseRetailDashBoardButtons)
            {
                this.collectButton.Update();
                this.linesPlayedPlusButton.Update();
                this.creditsPerLinePlusButton.Update();
                this.torvovanMaxBetButton.Update();
                // The repeat bet button reacts only when the denomination can be changed.
                if (drawDenom && !denomFixedAtOneCent)
                {
                    this.torvovanRepeatBetButton.Update();
                }
                this.torvovanPlayButton.Update();
                this.pbHelpScreenButton.Update();
                this.pbChangeDenomButton.Update();
                this.pbDecreaseBetButton.Update();
                this.pbIncreaseBetButton.Update();

                this.linesPlayedMinusButton.Update();
                this.creditsPerLineMinusButton.Update();
            }

            // The mouse point is read once here for the first paychart tests and read again
            // further down.
            PhantomPoint temp_mousePoint = PhantomUtil.GetCurrentMouseCoord();
            // Cheat input is handled in every state, before any state branch.
            HandleCheatInput();

            if (m_eRenderState == RenderStates.SHOWING_BONUS)
            {
                HandleBonusInput();
            }
            else if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                // A mouse-up inside the base class's paychart rects steps through the charts or
                // closes them.
                if (Input.GetMouseButtonUp(0))
                {
                    if (PhantomUtil.IsPointInRect(temp_mousePoint, nextPaychartRect))
                    {
                        FireAction(SlotActions.SHOW_NEXT_PAYCHART);
                    }
                    else if (PhantomUtil.IsPointInRect(temp_mousePoint, previousPaychartRect))
                    {
                        FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
                    }
                    else if (PhantomUtil.IsPointInRect(temp_mousePoint, closePaychartRect))
                    {
                        FireAction(SlotActions.CLOSE_PAYCHARTS);
                    }
                }
            }
            else if (m_bDoingFreeSpins)
            {
                // During free spins any mouse-up starts the next spin, unless the cheat window has
                // paused between spins.
                if (Input.GetMouseButtonUp(0) && !CheatWindow.IsPausedBetweenFreeSpins())
                {
                    FireAction(SlotActions.PLAY_REPEAT_BET);
                }
            }
            else if (m_eRenderState == RenderStates.SHOWING_REELS)
            {

            }

            // The draw region is switched to the help sub-region for these tests and restored
            // afterwards, so later drawing this frame uses the earlier region.
            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                PhantomRect oldClip = DrawUtils.GetDrawRegionRect();
                if (useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(helpScreenSubRegion);
                }
                temp_mousePoint = PhantomUtil.GetCurrentMouseCoord();
                if (paychartPrevButtonMORect.Contains(temp_mousePoint))
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
                    }
                }
                else if (paychartReturnButtonMORect.Contains(temp_mousePoint))
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        FireAction(SlotActions.CLOSE_PAYCHARTS);
                    }
                }
                else if (paychartNextButtonMORect.Contains(temp_mousePoint))
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        FireAction(SlotActions.SHOW_NEXT_PAYCHART);
                    }
                }
                if (useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(oldClip);
                }
            }

            // The M key fires max bet in every render state.
            if (Input.GetKeyUp(KeyCode.M))
            {
                FireAction(SlotActions.MAX_BET);
            }

            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                if (Input.GetKeyUp(KeyCode.Comma))
                {
                    // On the first paychart, the previous-page key closes the charts instead.
                    if (m_iCurrentPaychartIndex != 0)
                    {
                        FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
                    }
                    else
                    {
                        FireAction(SlotActions.CLOSE_PAYCHARTS);
                    }
                }
                // Period always asks for the next chart; whether one exists is left to the action
                // handler.
                if (Input.GetKeyUp(KeyCode.Period))
                {
                    FireAction(SlotActions.SHOW_NEXT_PAYCHART);
                }
            }

            #region START
            // The start button responds only while the free spin bonus is current and the reels
            // have settled at half size (clickable).
            if (GetCurrentBonusID() == GetFreeSpinValue() && clickable
                                                            && ctsbDrawRect.Contains(PhantomUtil.GetCurrentMouseCoord()) && clickable)
            {
                // Pressing shows the click frame and hides the award text. The reels are released
                // only on mouse-up, after isOkToClick has been set.
                if (Input.GetMouseButtonDown(0))
                {
                    // The press sound plays on mouse-down even before isOkToClick is true. Only
                    // the release below checks that flag.
                    StartButton.Play();
                    psClickToStartButtonClick.SetFadeLevel(1.0f);
                    psClickToStartButtonHover.SetFadeLevel(0f);
                    psClickToStartButtonBasic.SetFadeLevel(0f);
                    psFreeSpinsAwarded.SetFadeLevel(0f);
                    psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(0f);
                }
                else
                {
                    // While the pointer is inside the rect and the button is not being pressed,
                    // the hover frame is shown.
                    psClickToStartButtonHover.SetFadeLevel(1.0f);
                    psClickToStartButtonBasic.SetFadeLevel(0f);
                    psClickToStartButtonClick.SetFadeLevel(0f);
                }

                if (Input.GetMouseButtonUp(0) && isOkToClick == true)
                {
                    // Records that the start button was released while it was live.
                    isClickToStartFSButtonPressed = true;

                    psClickToStartButtonHover.SetFadeLevel(0f);
                    psClickToStartButtonBasic.SetFadeLevel(0f);
                    psClickToStartButtonClick.SetFadeLevel(0f);
                    psBig_Win_GP_AwardText_FreeSpins.SetFadeLevel(0f);
                    psFreeSpinsAwarded.SetFadeLevel(0f);
                    
                    // Both flags are cleared before queuing, so later frames cannot queue a second
                    // flip.
                    clickable = false;
                    isOkToClick = false;

                    // The flip is queued first and the grow second. The reels flip at half size
                    // and then grow back to full size at the plate centre.
                    FlipReels();
                    // The grow entry is pushed after the flip, so its start time is one
                    // scaleLength later. From half size with an empty queue and scaleLength 500,
                    // the flip runs from 0 to 500 ms, then the grow takes the reels from 0.5 to 1
                    // over the next 500 ms and moves them to the plate centre.
                    ScaleReels(1f, 1f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
                }
            }
            #endregion
        }

        /// <summary>
        /// Draws the dashboard in order: meter background, credits and bet text, win meter, and
        /// finally the reel plate buttons.
        /// </summary>
        public override void RenderCreditAndBetInformation()
        {
            RenderTransform localTransform = new RenderTransform();
            localTransform.globalScale = 0.55f;

            if (!CONFIG_UseNonBaseUI)
            {
                if (!m_bDoingFreeSpins)
                {
                    // The base meter is swapped for the free spin meter while free spins run; both
                    // are drawn at the same centre.
                    pTexture_BottomMeter.DrawMid(ppDashboardMid, rtDashboardTrans);
                }
                else
                {
                    pTexture_FreeSpinMeter.DrawMid(ppDashboardMid, rtDashboardTrans);
                }
            }

            bShowingWinAnimation = false;

            if (CONFIG_UseRetailDashBoardInformationText)
            {
                // Credits are formatted every frame from the current credits and denomination, as
                // money or as credits depending on CONFIG_usingCredits.
                creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
                creditsText.Draw(null);

                // The bet text is narrowed to 0.8 in x. The bet shown is bet per line times lines
                // bet, so 5 per line on 50 lines shows 250 before formatting.
                RenderTransform betScale = new RenderTransform();
                betScale.xScale = 0.8f;

                betText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine * m_iPaylinesBetCount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
                betText.Draw(betScale);
            }

            if (bShowingWinAnimation)
            {
                // The win animation steps every 77 ms through 13 frames. On the first loop the
                // alpha rises as frame/12 (frame 6 is 0.5). Later loops draw fully opaque.
                if ((PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime) > 77f)
                {
                    if ((++currentWinAnimFrame) >= 13)
                    {
                        currentWinAnimFrame = 0;
                        bWinAnimFirstLoop = false;
                    }
                    lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
                }
                if (bWinAnimFirstLoop)
                {
                    RenderTransform WinAnimTransform = new RenderTransform();
                    WinAnimTransform.color.a = (float)currentWinAnimFrame / 12;
                    torvovanAtlas.Draw(winAnimDrawRect, winAnimUVRects[currentWinAnimFrame], WinAnimTransform);
                }
                else
                {
                    torvovanAtlas.Draw(winAnimDrawRect, winAnimUVRects[currentWinAnimFrame], null);
                }
            }

            if (CONFIG_UseRetailDashBoardInformationText)
            {
                string winAmountString;
                // Outside free spins the meter shows the last win amount.
                long winningMeter = m_iWinAmount;
                if (m_bDoingFreeSpins)
                {
                    // During free spins the meter shows the running free spin total plus the
                    // offset, not the last spin's win.
                    winningMeter = m_i64FreeSpinWinAmount + this.iFreeSpinWinOffset;
                }
                winAmountString = PhantomSlotUtil.GetCreditsString(winningMeter, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);

                // The meter font depends on the length of the formatted string: large below 4
                // characters, medium below 6, and small otherwise. Each has its own anchor so the
                // baseline lines up.
                if (winAmountString.Length < 4)
                {
                    // With the string lengths above, "250" has 3 characters and uses the large
                    // font, "1,250" has 5 and uses the medium font, and "12,500" has 6 and uses
                    // the small font.
                    winText.SetAnchorPosition(new PhantomPoint(0.7476562f, 0.7875f));
                    winText.SetFont(winMeter5x4LargeFont);
                }
                else if (winAmountString.Length < 6)
                {
                    winText.SetAnchorPosition(new PhantomPoint(0.7476562f, 0.7986111f));
                    winText.SetFont(winMeter5x4MediumFont);
                }
                else
                {
                    winText.SetAnchorPosition(new PhantomPoint(0.7476562f, 0.79583335f));
                    winText.SetFont(winMeter5x4SmallFont);
                }
                // Whichever font is chosen, the meter text is drawn at 0.85 of its size.
                RenderTransform globalScaleTransform = new RenderTransform();
                globalScaleTransform.globalScale = 0.85f;

                winText.SetText(winAmountString);
                winText.Draw(globalScaleTransform);
                
            }

            // The buttons are drawn after the meter text.
            RenderReelPlateButtons();
        }

        /// <summary>
        /// Draws the denomination tile and the message line. The message is chosen in priority
        /// order: current winning line, free spin or bonus trigger, base game spinning, free spins
        /// in play, then empty.
        /// </summary>
        public override void RenderDashboardInformationText()
        {
            if (CONFIG_UseRetailDashBoardInformationText)
            {
                // The denomination is shown only in the base game and only when drawDenom is set.
                if (!m_bDoingFreeSpins && drawDenom)
                {
                    if (denomFixedAtOneCent)
                    {
                        // When the denomination is fixed at one cent, the large one-cent image is
                        // drawn instead of a tile.
                        largeOneCent.DrawMid(0.33046874f, 0.77708334f, null);
                    }
                    else
                    {
                        // The 17 entries of denomValues, denom5x4DrawRects and denomUVRects line
                        // up by index. Nothing is drawn if no denomination matches.
                        for (int i = 0; i < 17; i++)
                        {
                            if (m_eCurrentDenomination == denomValues[i])
                            {
                                // The first matching denomination is drawn and the search stops.
                                torvovanAtlas.Draw(denom5x4DrawRects[i], denomUVRects[i], null);
                                break;
                            }
                        }
                    }
                }

                // While payouts are shown, the message follows the text and colour of the current
                // winning line as AdvanceWinningLines steps through the lines.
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
                    // During free spins this branch is skipped and the free spins message below is
                    // used instead.
                    SetMessageText("Good Luck!", new PhantomColor(1f, 1f, 1f, 1f));
                }
                else if (m_bDoingFreeSpins)
                {
                    SetMessageText("Bonus Reels In Play", new PhantomColor(1f, 1f, 1f, 1f));
                }
                else
                {
                    // Any other state clears the message with an empty string.
                    SetMessageText(string.Empty, new PhantomColor(1f, 1f, 1f, 1f));
                }

                // The message moves 0.015 to the right during free spins.
                if (m_bDoingFreeSpins)
                {
                    SetMessagePosition(0.515f, 0.755f);
                }
                else
                {
                    SetMessagePosition(0.5f, 0.755f);
                }

                // The stroke text is drawn first, so the centre text sits on top of it.
                torvovanMessageStrokeText.Draw(null);
                torvovanMessageCenterText.Draw(null);
            }
        }

        /// <summary>
        /// Draws the case, then the reel plates: both plates during the trigger and exit fades,
        /// only the free spin plate during free spins, and only the base plate otherwise.
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            if (CONFIG_drawCaseTexture)
            {
                slotCaseDrawable.DrawMid(0.5f, 0.5f);
            }

            // Stretches the plate height by 0.8 percent, so a plate y scale of 1 becomes 1.008.
            float heightOffset = 0.008f;

            // The change-list transform carries the fade alpha for the free spin plate, while the
            // draw transform keeps the base plate opaque. Both use the same scale.
            RenderTransform reelPlateChangeList = new RenderTransform();
            reelPlateChangeList.xScale = TORVOVANFiveReelSlotGame.reelPlateXScale;
            reelPlateChangeList.yScale = TORVOVANFiveReelSlotGame.reelPlateYScale * (1f + heightOffset);

            RenderTransform reelPlateDrawTransform = new RenderTransform();
            reelPlateDrawTransform.xScale = TORVOVANFiveReelSlotGame.reelPlateXScale;
            reelPlateDrawTransform.yScale = TORVOVANFiveReelSlotGame.reelPlateYScale * (1f + heightOffset);

            // Every plate draw is shifted this much in y, on top of the plate centre and the base
            // class's plate offset.
            float yOffest = 0.0625f;

            if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                // The free spin plate fades in over 2000 ms of state time, on top of the base
                // plate.
                reelPlateChangeList.color.a = Mathf.Min(Mathf.Max(GetLastStateUpdateTimeMS() / 2000f), 1f);

                // The base plate is drawn first, fully opaque, and the free spin plate is blended
                // over it.
                if (reelPlateDrawable != null)
                {
                    reelPlateDrawable.DrawMid(
                            SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + TORVOVANFiveReelSlotGame.reelPlateXOffset,
                                    SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + TORVOVANFiveReelSlotGame.reelPlateYOffset + yOffest,
                                    reelPlateDrawTransform);
                }
                if (freeSpinReelPlateDrawable != null)
                {
                    freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + TORVOVANFiveReelSlotGame.reelPlateXOffset,
                            SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + TORVOVANFiveReelSlotGame.reelPlateYOffset + yOffest,
                            reelPlateChangeList);
                }
            }
            else if (m_eGameState == GameStates.TRANSITION_OUT_OF_FREE_SPINS)
            {
                // This is the reverse of the trigger fade: the free spin plate fades out over 2000
                // ms.
                reelPlateChangeList.color.a = 1f - Mathf.Min(Mathf.Max(GetLastStateUpdateTimeMS() / 2000f), 1f);

                if (reelPlateDrawable != null)
                {
                    reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + TORVOVANFiveReelSlotGame.reelPlateXOffset,
                            SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + TORVOVANFiveReelSlotGame.reelPlateYOffset + yOffest, reelPlateDrawTransform);
                }
                if (this.freeSpinReelPlateDrawable != null)
                {
                    freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + TORVOVANFiveReelSlotGame.reelPlateXOffset,
                            SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + TORVOVANFiveReelSlotGame.reelPlateYOffset + yOffest, reelPlateChangeList);
                }
            }
            else if (m_bDoingFreeSpins)
            {
                // If there is no free spin plate, the base plate is drawn instead.
                if (this.freeSpinReelPlateDrawable != null)
                {
                    freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + TORVOVANFiveReelSlotGame.reelPlateXOffset,
                            SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + TORVOVANFiveReelSlotGame.reelPlateYOffset + yOffest, reelPlateDrawTransform);
                }
                else if (reelPlateDrawable != null)
                {
                    reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + TORVOVANFiveReelSlotGame.reelPlateXOffset,
                            SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + TORVOVANFiveReelSlotGame.reelPlateYOffset + yOffest, reelPlateDrawTransform);
                }
            }
            else
            {
                if (reelPlateDrawable != null)
                {
                    reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + TORVOVANFiveReelSlotGame.reelPlateXOffset,
                            SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + TORVOVANFiveReelSlotGame.reelPlateYOffset + yOffest, reelPlateDrawTransform);
                }
            }
        }

        /// <summary>
        /// The skittles are rebuilt every frame from the lines bet and the restricted bet index
        /// plus 1, so index 0 is passed as 1.
        /// </summary>
        public override void RenderSkittles()
        {
            skittleRenderer.CreateSkittles(m_iPaylinesBetCount, GetBetPerLineRestrictedIndex() + 1);
            skittleRenderer.Update();
            // Skittles are drawn only at full scale, so they do not float beside shrunken reels.
            // The same xTransScale == 1f test gates the payboxes and highlights below.
            if (xTransScale == 1f)
            {
                skittleRenderer.Draw();
            }
        }

        /// <summary>
        /// Draws either the base paychart view or one of eleven pay glass images for chart indexes
        /// 0 to 10. Any other index draws no glass.
        /// </summary>
        public override void RenderPaycharts()
        {
            if (useBaseClassFunctionality)
            {
                base.RenderPaycharts();
            }
            else
            {
                // Every page uses the same draw rect for this slot type.
                PhantomRect payGlassDrawRect = SlotUtilityFunctions.GetPayGlassDrawRect(m_eSlotType);
                if (m_iCurrentPaychartIndex == 0)
                {
                    payglass1Drawable.Draw(payGlassDrawRect);
                }
                else if (m_iCurrentPaychartIndex == 1)
                {
                    payglass2Drawable.Draw(payGlassDrawRect);
                }
                else if (m_iCurrentPaychartIndex == 2)
                {
                    payglass3Drawable.Draw(payGlassDrawRect);
                }
                else if (m_iCurrentPaychartIndex == 3)
                {
                    payglass4Drawable.Draw(payGlassDrawRect);
                }
                else if (m_iCurrentPaychartIndex == 4)
                {
                    payglass5Drawable.Draw(payGlassDrawRect);
                }
                else if (m_iCurrentPaychartIndex == 5)
                {
                    payglass6Drawable.Draw(payGlassDrawRect);
                }
                else if (m_iCurrentPaychartIndex == 6)
                {
                    payglass7Drawable.Draw(payGlassDrawRect);
                }
                else if (m_iCurrentPaychartIndex == 7)
                {
                    payglass8Drawable.Draw(payGlassDrawRect);
                }
                else if (m_iCurrentPaychartIndex == 8)
                {
                    payglass9Drawable.Draw(payGlassDrawRect);
                }
                else if (m_iCurrentPaychartIndex == 9)
                {
                    payglass10Drawable.Draw(payGlassDrawRect);
                }
                else if (m_iCurrentPaychartIndex == 10)
                {
                    payglass11Drawable.Draw(payGlassDrawRect);
                }

                PhantomPoint mousePoint = PhantomUtil.GetCurrentMouseCoord();
                // YES, these buttons are intentionally over so the player isnt confused
                // (the graphics say over, but the buttons were meant to be under)
                if (paychartPrevButtonMORect.Contains(mousePoint))
                {
                }
                else if (paychartReturnButtonMORect.Contains(mousePoint))
                {
                }
                else if (paychartNextButtonMORect.Contains(mousePoint))
                {
                }
            }
        }

        /// <summary>
        /// StartCountup fades the free spin music to this volume while a win counts up, so 0
        /// silences it during the bang-up.
        /// </summary>
        public override int GetFreeSpinMusicVolumeDuringBangup()
        {
            return 0;
        }

        /// <summary>
        /// Starts presenting a resolved spin. It broadcasts the payout, adds the win to the credits
        /// waiting to be paid, and picks the next game state from whether there is anything to
        /// show.
        /// </summary>
        public override void StartCountup()
        {
            if (m_bDoingFreeSpins && currentWinningLines.Size() > 0)
            {
                // During free spins the free spin music fades to the bang-up volume (0 here) while
                // a win counts up.
                m_pSampleFreeSpinMusic.SetFade(250f, 100, GetFreeSpinMusicVolumeDuringBangup());
            }
            // The payout event is sent before the win is added to the pending payout.
            SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(), GetTotalBetAmount(), (int)m_eCurrentDenomination,
                    bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));

            long totalWinAmount = GetTotalWinAmount();
            // Added rather than assigned, so any amount already pending stays and this spin's win
            // joins it.
            m_i64CreditsToPayout += totalWinAmount;
            // A total of exactly zero counts as a losing spin; a negative total would call neither
            // handler.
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
                // Session stats count base game spins only.
                UpdateSessionStats(PaidForSpin());
            }

            // Payouts are shown if there are credits to pay or lines to show, even lines worth
            // zero. A losing free spin still goes through SHOWING_PAYOUTS; a losing base spin goes
            // straight back to betting.
            if (m_i64CreditsToPayout > 0 || currentWinningLines.Size() > 0)
            {
                // Resets the payline display cycle to the first winning line, together with its
                // timers and the renderer's change time.
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                m_iCurrentWinningLineIndex = 0;
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
                m_bShownAllWinningPaylines = false;
                m_bChangedPaylines = true;
                m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                paylineRenderer.SetLastPaylineChangedTime5x4();
                SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex,
                        false));
                // With instant spins on, winning symbols do not animate and no win sound plays,
                // but the state still changes.
                if (!bInstaSpinsEnabled)
                {
                    SetAllWinningSymbolsToAnimate();
                    RestartSymbolAnimations();
                    PlayWinningSymbolSound();
                }
                if (m_i64CreditsToPayout > 0)
                {
                    if (!bInstaSpinsEnabled)
                    {
                        PlayPayingOutSound();
                    }
                    if (bShowingBigWin)
                    {
                        // During a big win the payout music starts silent. RenderGameOverlay fades
                        // it in 7000 ms into the big win.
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
            // Every branch restarts the state timer.
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();

            // The dashboard win animation runs only for wins above 100.
            if (totalWinAmount > 100)
            {
                bShowingWinAnimation = true;
                bWinAnimFirstLoop = true;
                currentWinAnimFrame = 0;
            }
        }

        /// <summary>
        /// Enters the bonus trigger state, clears the bonus win amount, and runs InitBonusTriggered
        /// before the newest bonus on the stack is read.
        /// </summary>
        public override void TriggerBonus()
        {
            m_eGameState = GameStates.SHOWING_BONUS_TRIGGERED;
            m_i64BonusWinAmount = 0;
            InitBonusTriggered();
            // A bonus with no trigger display time goes straight into its trigger state update.
            if (m_CurrentBonusStack.Last().fTimeToShowTriggered > 0f)
            {
                RestartSymbolAnimations();
                SetTriggeredBonusSymbolsToAnimate(m_CurrentBonusStack.Last().line);
            }
            else
            {
                // The timer is zeroed for the immediate update and then set to the current time at
                // the end of this method, as in the other branch.
                m_fStateUpdateTimer = 0f;
                UpdateBonusTriggeredState();
            }
            // The payline timers are reset so the trigger line display starts fresh.
            paylineRenderer.SetLastPaylineChangedTime5x4();
            m_bChangedPaylines = true;
            m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }

        /// <summary>
        /// Starts the anticipation effect on one reel. The chosen sound is stored in
        /// anticipationSound even when a skill stop skips playing it.
        /// </summary>
        public override void DoReelAnticipation(int reel)
        {
            bool usingFeatureSound = false;
            // The feature anticipation sound is used once, then the flag resets to the stretched
            // sound.
            if (bUsingFeatureAnticipationSound)
            {
                anticipationSound = GPlus2Anticipation2;
                bUsingFeatureAnticipationSound = false;
                usingFeatureSound = true;
            }
            else
            {
                anticipationSound = GPlus2AnticStretched;
            }

            // A skill stop skips anticipation entirely.
            if (!m_bDoingSkillStop)
            {
                if (usingFeatureSound)
                {
                    // The feature sound is not restarted if it is already playing. The stretched
                    // sound restarts on every reel.
                    if (!anticipationSound.IsPlaying())
                    {
                        anticipationSound.Play();
                    }
                }
                else
                {
                    anticipationSound.Play();
                }
                // While this flag is set, RenderGameOverlay draws the anticipation tile map over
                // this reel. DoSkillStop clears it.
                bDoingAnticipation = true;
                anticipationReel = reel;
                anticipationAnimatingTileMap.StartAnimating();
                // Spin music fades out over 100 ms so the anticipation sound plays alone.
                spinMusic.SetFadeOut(100f);
            }
        }

        public override void HandleReelLandedEvent(int reel, int row)
        {
            // The base landing logic runs before the stop sound plays.
            base.HandleReelLandedEvent(reel, row);
            if (!bInstaSpinsEnabled)
            {
                reelstop.Play();
            }
        }

        #region HandleInput
        public override void RenderSlotCaseButtons()
        {
            // The lines played text is moved before the base draws the case buttons, so it is
            // drawn at this position every frame.
            torvovanLinesPlayedText.SetAnchorPosition(0.396875f, 0.93333334f);
            base.RenderSlotCaseButtons();
        }
        #endregion

        /// <summary>
        /// Draws nothing when instant spins are on. Otherwise paylines or payboxes are drawn first,
        /// then the highlighter is updated and drawn over them.
        /// </summary>
        public override void RenderPaylineLayer()
        {
            if (bInstaSpinsEnabled)
            {
                return;
            }

            int i;
            WinningLineInfo wli;
            SlotSymbolPosition slotPos = null;

            if (m_bShowingSolidPaylines && m_eGameState == GameStates.PLACING_BETS && m_iPaylinesBetCount > 0)
            {
                for (int payline = 0; payline < m_iPaylinesBetCount; ++payline)
                {
                    paylineRenderer.DrawPayline(payline, 0, 0, true);
                }
            }
            else if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                // Only the winning line at the current index is drawn. AdvanceWinningLines moves
                // that index.
                if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
                {
                    wli = currentWinningLines[m_iCurrentWinningLineIndex];
                    if (wli.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        // A normal line is drawn with its symbol count and credits. A
                        // specific-symbols win instead gets one paybox per symbol, drawn only at
                        // full scale.
                        paylineRenderer.DrawPayline(wli.paylineIndex, wli.winningSymbolCount, wli.creditsWon, false);
                    }
                    else if (wli.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        for (i = 0; i < wli.symbolsOfInterest.Size(); ++i)
                        {
                            slotPos = wli.symbolsOfInterest[i];
                            if (xTransScale == 1f)
                            {
                                paylineRenderer.DrawPaybox(slotPos.reel, slotPos.row, wli.creditsWon, wli.payboxColor);
                            }
                        }
                    }
                }
            }
            else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED ||
                    m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                // In the trigger states only the first winning line is shown, and only when it is
                // a specific-symbols win.
                if (currentWinningLines.Size() > 0)
                {
                    wli = currentWinningLines[0];
                    if (wli.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        for (i = 0; i < wli.symbolsOfInterest.Size(); ++i)
                        {
                            slotPos = wli.symbolsOfInterest[i];
                            if (xTransScale == 1f)
                            {
                                paylineRenderer.DrawPaybox(slotPos.reel, slotPos.row, wli.creditsWon, wli.payboxColor);
                            }
                        }
                    }
                }
            }

            // The highlighter is updated every frame, whether or not anything is drawn afterwards.
            highlighter.Update();

            if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED || m_eGameState ==
                    GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                if (currentWinningLines.Size() > 0)
                {
                    wli = currentWinningLines[0];
                    if (wli.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        // One entry per reel and visible row: -1 leaves a cell unlit and 0 marks a
                        // symbol to highlight.
                        int[,] tileCode = new int[,]
                        {
                            {-1, -1, -1, -1},
                            {-1, -1, -1, -1},
                            {-1, -1, -1, -1},
                            {-1, -1, -1, -1},
                            {-1, -1, -1, -1}
                        };
                        for (i = 0; i < wli.symbolsOfInterest.Size(); ++i)
                        {
                            // The highlight grid covers only the four visible rows, so row 1 maps
                            // to index 0. Rows 0 and 5 are the buffer rows above and below.
                            tileCode[wli.symbolsOfInterest[i].reel, wli.symbolsOfInterest[i].row - 1] = 0;
                        }
                        // The highlight is rebuilt every frame from the current symbols and drawn
                        // only at full scale.
                        highlighter.CreateScatterHighlight(tileCode);
                        if (xTransScale == 1f)
                        {
                            highlighter.Draw();
                        }
                    }
                }
            }
            if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
                {
                    // The same current line as in the drawing pass above, now used to build the
                    // highlight.
                    wli = currentWinningLines[m_iCurrentWinningLineIndex];
                    if (wli.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        // A normal line is highlighted from its payline index and the number of
                        // symbols in the win.
                        highlighter.CreateHighlight(wli.paylineIndex, wli.winningSymbolCount);
                        if (xTransScale == 1f)
                        {
                            highlighter.Draw();
                        }
                    }
                    else if (wli.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        int[,] tileCode = new int[,]
                        {
                            {-1, -1, -1, -1},
                            {-1, -1, -1, -1},
                            {-1, -1, -1, -1},
                            {-1, -1, -1, -1},
                            {-1, -1, -1, -1}
                        };
                        for (i = 0; i < wli.symbolsOfInterest.Size(); ++i)
                        {
                            // Same row mapping as in the trigger pass: row 1 goes to column index
                            // 0.
                            tileCode[wli.symbolsOfInterest[i].reel, wli.symbolsOfInterest[i].row - 1] = 0;
                        }
                        highlighter.CreateScatterHighlight(tileCode);
                        if (xTransScale == 1f)
                        {
                            highlighter.Draw();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Symbol positions are taken from the animated reel centre and scale, so symbols follow
        /// the shrink and flip.
        /// </summary>
        public virtual PhantomPoint GetScalableSymbolMidPosition(int reel, int idx, SlotTypes slotType)
        {
            // Reel 2 and row 2 sit at the plate centre. Reels are 174/1280 of the screen apart and
            // rows 120/720 apart, both multiplied by the current scale. For example, reel 0 at
            // scale 0.5 sits 2 × 0.1359 × 0.5 ≈ 0.136 left of the centre. The whole grid is also
            // raised by 50 px times the y scale.
            return new PhantomPoint(
                    xTransPos +
                            (((reel - 2) * (174f / 1280f)) * xTransScale) + SlotUtilityFunctions.GetSymbolOffset().x,
                    yTransPos - (((1f / 720f) * 50f) * yTransScale) +
                            (((idx - 2) * (120f / 720f)) * yTransScale) + SlotUtilityFunctions.GetSymbolOffset().y
            );
        }

        /// <summary>
        /// At scale 0.5 the window is about 0.34 of the screen wide (870/1280 × 0.5) and 0.33 tall
        /// (480/720 × 0.5), centred on the reels' current position.
        /// </summary>
        public virtual PhantomRect GetScalableSlotReelsClipRect(SlotTypes slotType)
        {
            // The clip window is 870 × 480 px at full scale and shrinks with the reels. It is
            // nudged 10 px down, scaled by y.
            return PhantomUtil.CreateRectFromCenterCoord(
                    xTransPos, yTransPos + ((1f / 720f) * 10f) * yTransScale,
                    (870f / 1280f) * xTransScale, (480f / 720f) * yTransScale);
        }

        /// <summary>
        /// The saved reels are drawn at the same scale and position as the live reels.
        /// </summary>
        public override void RenderSavedSymbolsLayer()
        {
            Render5x4SavedSymbolsLayer();
        }

        /// <summary>
        /// The symbols are drawn before the scale is advanced, so each frame shows the scale from
        /// the previous frame.
        /// </summary>
        public override void RenderSymbolsLayer()
        {
            Render5x4SymbolsLayer();
            // The position moves in every reel state, including neutral, timed against the
            // scaleStartTime of the latest popped transition. After that transition's time has run
            // out, it stays at the target.
            AdjustPos();
            switch (reelState)
            {
                // Only the neutral state pops entries, so transitions never overlap.
                case REEL_STATE_NEUTRAL:
                    if (scalingQueue.Size() > 0)
                    {
                        // Entries are read in the order ScaleReels and FlipReels write them.
                        float[] reelTransition = scalingQueue.PopFront();
                        reelState = (int)reelTransition[0];
                        xTransTargetScale = reelTransition[1];
                        yTransTargetScale = reelTransition[2];
                        xTransTargetPos = reelTransition[3];
                        yTransTargetPos = reelTransition[4];
                        // The origin scales are the values recorded when the entry was queued, not
                        // the current scale. A transition queued behind another starts from the
                        // scale at the moment it was queued.
                        xTransOriginScale = reelTransition[5];
                        yTransOriginScale = reelTransition[6];
                        scaleStartTime = reelTransition[7];
                        // The position interpolates from wherever the reels are now, not from a
                        // stored origin. This way a transition popped mid-move does not jump.
                        xTransOriginPos = xTransPos;
                        yTransOriginPos = yTransPos;
                        // Every flip starts with the inhale half. The sub-state may still hold a
                        // value left over from a previous flip.
                        if (reelState == REEL_STATE_FLIPPING)
                        {
                            reelSubState = REEL_SUB_STATE_INHALE;
                        }
                    }
                    break;
                // For example, a shrink from 1 to 0.5 with scaleLength 500 is at 0.5 × (0.5 − 1) +
                // 1 = 0.75 after 250 ms.
                case REEL_STATE_SHRINKING:
                    // The progress is clamped to 0..1. While the start time is still in the future
                    // (a transition queued behind another), the scale stays at its origin.
                    xTransScale = (Mathf.Clamp((PhantomUtil.PhantomGetTimeMS() - scaleStartTime) / scaleLength, 0f, 1f)) *
                            (xTransTargetScale - xTransOriginScale) + xTransOriginScale;
                    yTransScale = (Mathf.Clamp((PhantomUtil.PhantomGetTimeMS() - scaleStartTime) / scaleLength, 0f, 1f)) *
                            (yTransTargetScale - yTransOriginScale) + yTransOriginScale;
                    // This branch ends only when both axes have reached their targets. The final
                    // values are then snapped to the targets exactly, so equality tests elsewhere
                    // hold.
                    if (xTransScale <= xTransTargetScale && yTransScale <= yTransTargetScale)
                    {
                        reelState = REEL_STATE_NEUTRAL;
                        xTransScale = xTransTargetScale;
                        yTransScale = yTransTargetScale;
                    }
                    break;
                // The grow branch uses the same interpolation as the shrink branch.
                case REEL_STATE_GROWING:
                    xTransScale = (Mathf.Clamp((PhantomUtil.PhantomGetTimeMS() - scaleStartTime) / scaleLength, 0f, 1f)) *
                            (xTransTargetScale - xTransOriginScale) + xTransOriginScale;
                    yTransScale = (Mathf.Clamp((PhantomUtil.PhantomGetTimeMS() - scaleStartTime) / scaleLength, 0f, 1f)) *
                            (yTransTargetScale - yTransOriginScale) + yTransOriginScale;
                    // The grow branch mirrors the shrink branch: it ends at or above the target
                    // and snaps to it.
                    if (xTransScale >= xTransTargetScale && yTransScale >= yTransTargetScale)
                    {
                        reelState = REEL_STATE_NEUTRAL;
                        xTransScale = xTransTargetScale;
                        yTransScale = yTransTargetScale;
                    }
                    break;
                // A flip animates x only; y keeps its value the whole time.
                case REEL_STATE_FLIPPING:
                    switch (reelSubState)
                    {
                        // This sub-state is reached only after a flip has ended, so nothing moves
                        // here.
                        case REEL_SUB_STATE_NEUTRAL:
                            break;
                        case REEL_SUB_STATE_INHALE:
                            // The inhale half uses scaleLength / 2, so the full flip takes one
                            // scaleLength. With the default 500 ms, each half takes 250 ms.
                            xTransScale = (Mathf.Clamp((PhantomUtil.PhantomGetTimeMS() - scaleStartTime) / (scaleLength / 2), 0f, 1f)) *
                                    (xTransTargetScale - xTransOriginScale) + xTransOriginScale;
                            // At zero width the reels are edge-on. The exhale sub-state begins
                            // here, and UpdateFreeSpinsTriggeredState and
                            // UpdateTransitionOutOfFreeSpinMode watch for it to swap the reel sets
                            // while nothing is visible.
                            if (xTransScale <= 0)
                            {
                                // The exhale half restarts the clock and interpolates x from 0
                                // back to the current y scale. At half size, x goes from 0 to 0.5
                                // over the next 250 ms.
                                scaleStartTime = PhantomUtil.PhantomGetTimeMS();
                                reelSubState = REEL_SUB_STATE_EXHALE;
                                xTransTargetScale = yTransScale;
                                xTransOriginScale = 0;
                            }
                            break;
                        case REEL_SUB_STATE_EXHALE:
                            float time = PhantomUtil.PhantomGetTimeMS();
                            xTransScale = (Mathf.Clamp((time - scaleStartTime) / (scaleLength / 2), 0f, 1f)) *
                                    (xTransTargetScale - xTransOriginScale) + xTransOriginScale;
                            // Once the width is back, both states return to neutral so the next
                            // queued transition can be popped. The x scale is forced to match y
                            // exactly, because other code tests xTransScale == 1f or == 0.5f.
                            if (xTransScale >= xTransTargetScale)
                            {
                                reelSubState = REEL_SUB_STATE_NEUTRAL;
                                reelState = REEL_STATE_NEUTRAL;
                                xTransScale = yTransScale;
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Draws the live reels: five reels of six rows, with rows 0 and 5 as buffer rows, at the
        /// current animated scale and position.
        /// </summary>
        public virtual void Render5x4SymbolsLayer()
        {
            int reel, row;
            float x, y;
            RenderTransform temp = new RenderTransform();
            for (reel = 0; reel < 5; ++reel)
            {
                // Rows 0 and 5 are drawn too, so symbols scrolling in and out appear inside the
                // clip rect.
                for (row = 0; row < 6; ++row)
                {
                    // Whole invisible reels and single invisible symbols are skipped.
                    if (slotReels[reel].iFadeState == ReelFadeStates.INVISIBLE || slotReels[reel].slotSymbolAnimStates[row] ==
                            SymbolAnimStates.INVISIBLE)
                    {
                        continue;
                    }

                    if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
                    {
                        // Fade-in alpha is elapsed time divided by the fade length, so 150 ms into
                        // a 300 ms fade gives 0.5.
                        temp.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) /
                                slotReels[reel].fFadeLength;
                    }
                    else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
                    {
                        temp.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) /
                                slotReels[reel].fFadeLength;
                    }
                    else
                    {
                        temp.color.a = 1.0f;
                    }
                    // A fade running past its length would give alpha outside 0..1, so it is
                    // clamped.
                    if (temp.color.a > 1f)
                    {
                        temp.color.a = 1.0f;
                    }
                    else if (temp.color.a < 0f)
                    {
                        temp.color.a = 0f;
                    }

                    x = GetScalableSymbolMidPosition(reel, row, m_eSlotType).x;
                    // y adds the reel's current scroll offset, so spinning symbols move inside the
                    // clip rect.
                    y = GetScalableSymbolMidPosition(reel, row, m_eSlotType).y + slotReels[reel].fCurrentYOffset;
                    // Symbols use the reel scale, so they shrink and flip together with the clip
                    // rect.
                    temp.xScale = xTransScale;
                    temp.yScale = yTransScale;
                    // Only visible rows (1 through the row count) use the animated path. Buffer
                    // rows always draw the static symbol.
                    if (slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING && row >= 1 && row <=
                            SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
                    {
                        // While animating, symbols that animate on the second layer are not drawn
                        // in this pass at all.
                        if (!SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[row]))
                        {
                            RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[row], reel, row);
                        }
                    }
                    else
                    {
                        // The clip rect is set only around the static draw and removed straight
                        // after it, so other drawing is not clipped.
                        DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));
                        animatingSymbols[slotReels[reel].slotSymbolTypes[row]].DrawMid(x, y, false, temp);
                        DrawUtils.UnSetClipRect();
                    }

                }
            }
        }

        /// <summary>
        /// Same drawing as Render5x4SymbolsLayer, but read from m_SavedReels, the base game reels
        /// stored when free spins start.
        /// </summary>
        public virtual void Render5x4SavedSymbolsLayer()
        {
            int reel, row;
            float x, y;
            RenderTransform temp = new RenderTransform();

            for (reel = 0; reel < 5; ++reel)
            {
                for (row = 0; row < 6; ++row)
                {
                    if (m_SavedReels[reel].iFadeState == ReelFadeStates.INVISIBLE || m_SavedReels[reel].slotSymbolAnimStates[row]
                            == SymbolAnimStates.INVISIBLE)
                    {
                        continue;
                    }

                    if (m_SavedReels[reel].iFadeState == ReelFadeStates.FADE_IN)
                    {
                        temp.color.a = (PhantomUtil.PhantomGetTimeMS() - m_SavedReels[reel].fFadeTimer) /
                                m_SavedReels[reel].fFadeLength;
                    }
                    else if (m_SavedReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
                    {
                        temp.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - m_SavedReels[reel].fFadeTimer) /
                                m_SavedReels[reel].fFadeLength;
                    }
                    else
                    {
                        temp.color.a = 1.0f;
                    }
                    if (temp.color.a > 1f)
                    {
                        temp.color.a = 1.0f;
                    }
                    else if (temp.color.a < 0f)
                    {
                        temp.color.a = 0f;
                    }

                    x = GetScalableSymbolMidPosition(reel, row, m_eSlotType).x;
                    y = GetScalableSymbolMidPosition(reel, row, m_eSlotType).y + m_SavedReels[reel].fCurrentYOffset;
                    temp.xScale = xTransScale;
                    temp.yScale = yTransScale;
                    if (m_SavedReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING && row >= 1 && row <=
                            SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
                    {
                        if (!SymbolAnimatesOnSecondLayer(m_SavedReels[reel].slotSymbolTypes[row]))
                        {
                            RenderSymbolAnimation(m_SavedReels[reel].slotSymbolTypes[row], reel, row);
                        }
                    }
                    else
                    {
                        DrawUtils.SetClipRect(GetScalableSlotReelsClipRect(m_eSlotType));
                        animatingSymbols[m_SavedReels[reel].slotSymbolTypes[row]].DrawMid(x, y, false, temp);
                        DrawUtils.UnSetClipRect();
                    }

                }
            }
        }

        /// <summary>
        /// Draws one animating symbol at its scaled position. Its alpha comes from the reel's fade
        /// and is clamped to 0..1, as in the static path.
        /// </summary>
        public override void RenderSymbolAnimation(int symbolType, int reel, int row)
        {
            RenderTransform temp = new RenderTransform();
            if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
            {
                temp.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
            }
            else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
            {
                temp.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) /
                        slotReels[reel].fFadeLength;
            }
            else
            {
                temp.color.a = 1.0f;
            }
            if (temp.color.a > 1f)
            {
                temp.color.a = 1.0f;
            }
            else if (temp.color.a < 0f)
            {
                temp.color.a = 0f;
            }
            // The animation uses the reel scale, so it matches the static symbols.
            temp.xScale = xTransScale;
            temp.yScale = yTransScale;

            float x = GetScalableSymbolMidPosition(reel, row, m_eSlotType).x;
            float y = GetScalableSymbolMidPosition(reel, row, m_eSlotType).y + slotReels[reel].fCurrentYOffset;
            // No clip rect is set here, unlike in the static path.
            animatingSymbols[symbolType].DrawMid(x, y, true, temp);
        }

        /// <summary>
        /// This runs every frame from RenderSymbolsLayer, so it needs the scaleStartTime of the
        /// transition in progress.
        /// </summary>
        private void AdjustPos()
        {
            // The position follows the same clock and length as the scale. oldPhaseXPos compares
            // the current position with the interpolated one to choose which way to clamp, so the
            // position never overshoots the target in either direction.
            float oldPhaseXPos = xTransPos - ((Mathf.Clamp(((PhantomUtil.PhantomGetTimeMS() - scaleStartTime) / scaleLength), 0f, 1f))
                    * (xTransTargetPos - xTransOriginPos) + xTransOriginPos);

            // For example, halfway through a move from 0.4 to 0.6 the position is 0.5.
            xTransPos = (Mathf.Clamp((PhantomUtil.PhantomGetTimeMS() - scaleStartTime) / scaleLength, 0f, 1f)) *
                    (xTransTargetPos - xTransOriginPos) + xTransOriginPos;

            if (0 >= oldPhaseXPos)
            {
                if (xTransPos >= xTransTargetPos)
                {
                    xTransPos = xTransTargetPos;
                }
            }
            else if (xTransPos <= xTransTargetPos)
            {
                xTransPos = xTransTargetPos;
            }

            // The y position repeats the x logic with its own origin and target.
            float oldPhaseYPos = yTransPos - ((Mathf.Clamp(((PhantomUtil.PhantomGetTimeMS() - scaleStartTime) / scaleLength), 0f, 1f))
                    * (yTransTargetPos - yTransOriginPos) + yTransOriginPos);

            yTransPos = (Mathf.Clamp((PhantomUtil.PhantomGetTimeMS() - scaleStartTime) / scaleLength, 0f, 1f)) *
                    (yTransTargetPos - yTransOriginPos) + yTransOriginPos;

            if (0 >= oldPhaseYPos)
            {
                if (yTransPos >= yTransTargetPos)
                {
                    yTransPos = yTransTargetPos;
                }
            }
            else if (yTransPos <= yTransTargetPos)
            {
                yTransPos = yTransTargetPos;
            }
        }

        #region ScalingRelated
        /// <summary>
        /// The transition keeps the reels at their current position.
        /// </summary>
        public virtual void ScaleReels(float xScale, float yScale)
        {
            ScaleReels(xScale, yScale, xTransPos, yTransPos);
        }

        /// <summary>
        /// Takes the target centre as a point.
        /// </summary>
        public virtual void ScaleReels(float xScale, float yScale, PhantomPoint pos)
        {
            ScaleReels(xScale, yScale, pos.x, pos.y);
        }

        public virtual void ScaleReels(float xScale, float yScale, float xPos, float yPos)
        {
            // A smaller x scale is queued as a shrink and anything else as a grow. The shrink and
            // grow branches stop on <= or >= their target, so the direction has to match the
            // target or the transition never settles.
            if (xScale < xTransScale)
            {
                // Each queued transition starts one scaleLength after the one queued before it, so
                // transitions play one after another instead of overlapping. With scaleLength 500
                // and one entry already queued, this one starts 500 ms from now. The entry layout
                // is {state, target x scale, target y scale, target x, target y, origin x scale,
                // origin y scale, start time}; RenderSymbolsLayer pops it in the same order.
                scalingQueue.PushBack(new float[]{REEL_STATE_SHRINKING, xScale, yScale, xPos, yPos, xTransScale, yTransScale,
                                PhantomUtil.PhantomGetTimeMS() + scaleLength * scalingQueue.Size()});
            }
            else
            {
                // Equal scales also end up here. A grow whose origin equals its target finishes on
                // the frame it is popped, but AdjustPos still moves the position over scaleLength.
                scalingQueue.PushBack(new float[]{REEL_STATE_GROWING, xScale, yScale, xPos, yPos, xTransScale, yTransScale,
                                PhantomUtil.PhantomGetTimeMS() + scaleLength * scalingQueue.Size()});
            }
        }

        /// <summary>
        /// Flips the reels in place at their current position.
        /// </summary>
        public virtual void FlipReels()
        {
            FlipReels(xTransPos, yTransPos);
        }

        /// <summary>
        /// Takes the flip centre as a point.
        /// </summary>
        public virtual void FlipReels(PhantomPoint pos)
        {
            FlipReels(pos.x, pos.y);
        }

        public virtual void FlipReels(float xPos, float yPos)
        {
            // A flip aims the x scale at 0 while y stays as it is. When x reaches 0 the exhale
            // half swaps in the current y scale as the new x target, so the reels end as wide as
            // they are tall.
            scalingQueue.PushBack(new float[]{REEL_STATE_FLIPPING, 0, yTransScale, xPos, yPos, xTransScale, yTransScale,
                            PhantomUtil.PhantomGetTimeMS() + scaleLength * scalingQueue.Size()});
        }
        #endregion

        /// <summary>
        /// Runs every frame of the free spin trigger state. With the timers from
        /// InitFreeSpinsTriggered and scaleLength 500, the shrink is queued about 2500 ms in, the
        /// reels reach half size about 3000 ms in, and the start button goes live then.
        /// </summary>
        public override void UpdateFreeSpinsTriggeredState()
        {
            // The reels shrink to half size once the dummy's timers have run out. The 6000 ms
            // dummy action then blocks a new shrink from being queued every frame.
            if (pSprite_Dummy.ActionsComplete() && !bInstaSpinsEnabled)
            {
                // Targets half scale, centred on the plate horizontally and at 0.53 in y.
                ScaleReels(0.5f, 0.5f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, 0.53f);
                pSprite_Dummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 6000f);
            }


            // The start button is live only after the second dummy timer has ended and the reels
            // are exactly at 0.5. The shrink snaps to exactly that value.
            if (ps_DummySprite.ActionsComplete() && xTransScale == 0.5f)
            {
                // Both flags follow this condition every frame, so they fall back to false as soon
                // as the scale leaves 0.5, for example when the flip starts.
                isOkToClick = true;
                clickable = true;
            }
            else
            {
                isOkToClick = false;
                clickable = false;
            }

            if (clickable)
            {
                // While waiting, the button switches between its basic and hover frames every
                // blinkLength ms (1000 by default).
                if (PhantomUtil.PhantomGetTimeMS() > blinkStartTime + blinkLength)
                {
                    // While lit the basic frame shows; otherwise the hover frame shows.
                    lit = !lit;
                    blinkStartTime = PhantomUtil.PhantomGetTimeMS();
                }
                if (lit)
                {
                    psClickToStartButtonBasic.SetFadeLevel(1.0f);
                    psClickToStartButtonClick.SetFadeLevel(0f);
                    psClickToStartButtonHover.SetFadeLevel(0f);
                }
                else
                {
                    psClickToStartButtonBasic.SetFadeLevel(0f);
                    psClickToStartButtonClick.SetFadeLevel(0f);
                    psClickToStartButtonHover.SetFadeLevel(1.0f);
                }
            }

            // The exhale half of the flip is where the base reels are saved and the free spin
            // reels are switched in. This happens while the reels are edge-on.
            if (reelSubState == REEL_SUB_STATE_EXHALE)
            {
                // Setting the game state to SHOWING_PAYOUTS ends the trigger state.
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                SetAllSymbolsState(SymbolStates.IDLE);
                ClearWinningLines();
                this.m_bDoingFreeSpins = true;
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
                this.m_bShownAllWinningPaylines = true;
                this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                this.m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();

                // SetSavedReels runs before InitFreeSpinReelProbs, so the base reels are stored
                // before the free spin reels replace them. RestoreSavedReels brings them back when
                // free spins end.
                SetSavedReels();
                InitFreeSpinReelProbs();

            }
        }

        /// <summary>
        /// The anticipation flag is cleared too, so RenderGameOverlay stops drawing the
        /// anticipation effect.
        /// </summary>
        public override void DoSkillStop()
        {
            base.DoSkillStop();
            bDoingAnticipation = false;
        }

        /// <summary>
        /// Needs textures built in InitPhantomTextures: the skittle sheet (null when skittles are
        /// off), the payline sheet, and the base class paybox and surround textures.
        /// </summary>
        public override void InitAllOtherAssets()
        {
            highlighter = new TORVOVANPaylineHighlighter(torvovanPaylineSurround,
                    m_eSlotType, m_iNumberOfPaylines);
            skittleRenderer = new TORVOVANSkittleRenderer(torvovan5x4Skittles, m_eSlotType, m_iNumberOfPaylines, CONFIG_drawSkittles);
            paylineRenderer = new TORVOVAN5x4GPlusDeluxePaylineRenderer(torvovan5x4Payline, torvovanInnerPaybox, torvovanOuterPaybox,
                    torvovanPaylineAnimationTileMap, m_eSlotType, m_iNumberOfPaylines);
            playButtonParticleSprite.SetMidPosition(new PhantomPoint(0.78f, 0.91f));
        }

        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
        {
            // The spin is marked as paid and the skill stop cleared before any win is counted.
            m_bPaidOutThisSpin = true;
            m_bDoingSkillStop = false;

            if (CONFIG_AntiCheatEnabled)
            {
                // The bet per line is checked against its tracked copy before any payout is worked
                // out, and the result is recorded for the spin.
                this.valueTracker.DoComparisonOnValue(betPerLineTrackerHandle, m_iBetPerLine);
                this.slotAnalytics.RecordIsSpinClean(betPerLineTrackerHandle.GetIsSecure());
            }

            if (bDoPaylinePayouts)
            {
                // Backward wins are added before forward wins, so they come first in the list that
                // is cycled through for display.
                DoBackwardPaylinePayouts();
                DoPaylinePayouts();
            }
            if (bDoScatterPayouts)
            {
                // Scatter wins are added after the payline wins.
                SetScatterPayout();
            }
            bool bFiveOfAKindPayout = false;
            // The total is read after every payout has been added.
            long winAmount = GetTotalWinAmount();

            if (!bInstaSpinsEnabled)
            {
                // A big win is a total win of at least 25 times the total bet. For example, 5 per
                // line on 50 lines is a total bet of 250, so the threshold is 6250.
                if (winAmount >= 25 * m_iBetPerLine * m_iPaylinesBetCount)
                {
                    bShowingBigWin = true;
                    bigWinSound.Play();
                    bigWinTimer = PhantomUtil.PhantomGetTimeMS();
                    bigWinSoundDone = false;
                    // The coin spray starts now; AwardRemainingCredits queues its stop.
                    pCoinSpray.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                }
                else
                {
                    // The five-of-a-kind animation is only checked when the win is not a big win.
                    // A big win takes precedence.
                    for (int i = 0; i < currentWinningLines.Size(); ++i)
                    {
                        if (currentWinningLines[i].winningLineType == WinningLineTypes.NORMAL_PAYLINE &&
                                currentWinningLines[i].winningSymbolCount == 5)
                        {
                            bFiveOfAKindPayout = true;
                            break;
                        }
                    }
                }
                if (!bFiveOfAKindPayout)
                {
                    // A big win, or a win without a five-symbol normal line, goes to the normal
                    // count-up.
                    StartCountup();
                }
                else
                {
                    // A five-of-a-kind win starts its own animation and state and does not call
                    // StartCountup here.
                    StartFiveOfAKindAnim();
                    m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
                    m_iCurrentWinningLineIndex = 0;
                    m_bShownAllWinningPaylines = false;
                    m_bChangedPaylines = true;
                    m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                    paylineRenderer.SetLastPaylineChangedTime5x4();

                    // need to specifically set states and restart animations here.
                    SetAllWinningSymbolsToAnimate();
                    RestartSymbolAnimations();

                    PlayWinningSymbolSound();
                }
                // The winning line event is sent when there is money to pay or at least one line
                // to show.
                if (GetTotalWinAmount() > 0 || currentWinningLines.Size() > 0)
                {
                    m_iCurrentWinningLineIndex = 0;
                    SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex,
                            false));
                }
            }
            else
            {
                // Instant spins skip every presentation and go straight to the count-up.
                StartCountup();
            }
        }

        /// <summary>
        /// Only the lines currently bet are checked. Each line's symbols are read reel by reel
        /// through that line's row shape.
        /// </summary>
        public void DoBackwardPaylinePayouts()
        {
            int i, j;
            PhantomArrayList<int> paylineSymbols = new PhantomArrayList<int>();
            for (i = 0; i < m_iPaylinesBetCount; ++i)
            {
                paylineSymbols.Clear();
                for (j = 0; j < m_iNumberOfReels; ++j)
                {
                    paylineSymbols.PushBack(GetSymbolImageIndex(j, SlotUtilityFunctions.GetPaylineShape(i, m_eSlotType).GetRowForReel(j)));
                }
                SetBackwardsPaylinePayout(paylineSymbols, i);
            }
        }

        /// <summary>
        /// Returns false by default, so no symbol pays backwards unless a subclass overrides it.
        /// </summary>
        public virtual bool SymbolPaysBackwards(int symbol) { return false; }

        /// <summary>
        /// Worked example: reels 0 to 4 show B, C, A, W, W, where W is wild and counts for A. The
        /// run starts as W with one wild. Reel 3 adds a second wild. Reel 2 turns the run into A
        /// with a count of 3. Reel 1 ends it. The line pays the larger of A×3 with the wild
        /// multiplier and W×2, but only if A pays backwards.
        /// </summary>
        public void SetBackwardsPaylinePayout(PhantomArrayList<int> paylineSymbols, int payline)
        {
            WinningLineInfo wli = new WinningLineInfo();

            float creditsWonThisLine = 0f;
            int reel;
            int currentSymbolCount = 1;
            int wildCount = 0;
            int wildMultCount = 0;
            // Backward pays read the line from the rightmost reel (index 4) toward reel 0. This
            // fixes the line length at five reels.
            int winningSymbol = paylineSymbols[4];
            int winningSymbolOfInterest = 0;
            if (SymbolIsWild(winningSymbol))
            {
                // A wild on the last reel is counted both as a wild run and as a reason to apply
                // the wild multiplier.
                wildCount = 1; // we always count the first wild, since if it is wild, it has to be the first wild we see
                wildMultCount = 1;
            }
            for (reel = 3; reel >= 0; --reel)
            {
                // A match on the run symbol extends the run, and while that symbol is still the
                // wild, the wild count grows too.
                if (paylineSymbols[reel] == winningSymbol)
                {
                    ++currentSymbolCount;
                    if (SymbolIsWild(winningSymbol))
                    {
                        ++wildCount;
                        wildMultCount = 1;
                    }
                }
                else if (SymbolIsWild(paylineSymbols[reel]) && WildsCountForSymbol(winningSymbol))
                {
                    // A wild after a non-wild run extends the run when wilds count for that
                    // symbol, without raising wildCount.
                    ++currentSymbolCount;
                    wildMultCount = 1;
                }
                else if (SymbolIsWild(winningSymbol) && WildsCountForSymbol(paylineSymbols[reel]))
                {
                    // A leading run of wilds takes on the first non-wild symbol that wilds count
                    // for. After that, wildCount stops growing.
                    winningSymbol = paylineSymbols[reel];
                    ++currentSymbolCount;
                    wildMultCount = 1;
                }
                else
                {
                    // The first symbol that fits none of these rules ends the run.
                    break;
                }
            }

            // Scatters never pay backwards here. They are paid by SetScatterPayout.
            if (winningSymbol == GetScatterSymbol())
            {
                // we dont care about a scatter symbol on a backwards payline.  that could be really lucky.. or unlucky, i suppose.
                return;
            }

            float wildWin = 0;
            float symbolWin = 0;

            if (!SymbolIsWild(winningSymbol))
            {
                // Symbol pay times bet per line times the payline multiplier, then times
                // GetWildMultiplier when a wild took part. For example, a pay of 10 at 5 per line
                // with multiplier 1 gives 50 before the wild multiplier.
                symbolWin = GetSymbolPayout(winningSymbol, currentSymbolCount) * m_iBetPerLine * GetMultiplierForPayline(payline);
                if (wildMultCount > 0)
                {
                    symbolWin *= GetWildMultiplier(paylineSymbols, currentSymbolCount);
                }
            }

            if (wildCount > 0) // treat as wild either way
            {
                // The wild run pays as the wild symbol at wildCount, even when the run later
                // turned into another symbol.
                wildWin = GetSymbolPayout(GetWildSymbol(), wildCount) * m_iBetPerLine * GetMultiplierForPayline(payline);
            }

            // The line pays whichever is larger: the pure wild run at its own count, or the symbol
            // run with wilds substituted. A tie goes to the symbol.
            if (wildWin > symbolWin)
            {
                creditsWonThisLine = wildWin;
                wli.AddWinningSymbol(GetWildSymbol());
                wli.winningSymbolCount = wildCount;
                winningSymbolOfInterest = GetWildSymbol();
            }
            else if (symbolWin > 0)
            {
                creditsWonThisLine = symbolWin;
                wli.AddWinningSymbol(winningSymbol);
                wli.winningSymbolCount = currentSymbolCount;
                winningSymbolOfInterest = winningSymbol;
            }
            else
            {
                // If neither run pays, nothing is added.
                return;
            }

            // Only symbols marked by SymbolPaysBackwards pay this way, and only on runs shorter
            // than five. A five-symbol run reads the same from both ends and is already paid by
            // DoPaylinePayouts.
            if (creditsWonThisLine > 0 && SymbolPaysBackwards(winningSymbolOfInterest) && currentSymbolCount < 5)
            {
                wli.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
                wli.paylineIndex = payline;
                wli.isBackwardPayline = true;
                // The credit value is truncated to whole credits before the payout and power
                // multipliers are applied.
                wli.creditsWon = ((long)creditsWonThisLine) * GetMultiplierForPayout() * m_iPowerMultiplier;
                // The line text uses the line number counted from 1.
                wli.text = GetLinePayText(payline + 1, wli.creditsWon);
                wli.payboxColor = SlotUtilityFunctions.GetPaylineColor(payline, m_eSlotType, m_iNumberOfPaylines);
                // The line pay event reports the winning symbol's rank and count.
                SlotEventDispatcher.Broadcast(new SlotEventLinePay(iSymbolRank[winningSymbolOfInterest], wli.winningSymbolCount,
                        m_bDoingFreeSpins));
                // The line is added with isBackwardPayline set.
                this.AddWinningLine(wli);
            }
        }

        public override void InitFreeSpinsTriggered()
        {
            if (bInstaSpinsEnabled)
            {
                // With instant spins there is no animation, so the exhale state is set directly
                // and the switch to free spins happens on the next update.
                reelSubState = REEL_SUB_STATE_EXHALE;
                return;
            }
            // The trigger bell plays when the trigger state begins.
            ZBELL_03a2.Play();

            // The shrink is held for 2500 ms after the trigger sound. The start button can become
            // live 2050 ms after the trigger, once the reels are at half size.
            pSprite_Dummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2500);
            // This timer starts 2000 ms from now and lasts 50 ms.
            ps_DummySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 2000, 50);
        }

        /// <summary>
        /// Starts leaving free spins: it clears the lines, shrinks the reels and shows the tally
        /// overlay with the free spin total. With instant spins only the state, the lines and the
        /// timer change.
        /// </summary>
        public override void TransitionOutOfFreeSpins()
        {
            m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
            ClearWinningLines();
            if (!bInstaSpinsEnabled)
            {
                // Leaving free spins shrinks the reels to half size behind the tally overlay.
                ScaleReels(.5f, .5f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, 0.53f);
            }
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
            if (!bInstaSpinsEnabled)
            {
                psBig_Win_TallyAwardOverlay.SetFadeLevel(1.0f);
                // The total includes iFreeSpinWinOffset, the same sum the win meter shows during
                // free spins.
                psFreeSpinWinAmount.SetText(
                        PhantomSlotUtil.GetCreditsString(
                                m_i64FreeSpinWinAmount + this.iFreeSpinWinOffset,
                                m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false,
                                SlotGame.CONFIG_usingCredits, m_iBetPerLine));
                psFreeSpinWinAmount.SetFadeLevel(1.0f);
            }
        }

        /// <summary>
        /// Timeline with scaleLength 500: the shrink queued by TransitionOutOfFreeSpins ends after
        /// 500 ms. At 3000 ms the flip and grow are queued. The flip ends at about 3500 ms and the
        /// grow at about 4000 ms, and free spins end on the next check after that.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            // With instant spins the tally wait drops from 3000 ms to 5 ms.
            float length = 3000;
            if (bInstaSpinsEnabled)
            {
                length = 5f;
            }
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > length)
            {
                // Only the frame that still sees the overlay at full fade queues the flip and
                // grow. The overlay is hidden right after, so the flip is queued once.
                if (psBig_Win_TallyAwardOverlay.GetFadeLevel() == 1.0f || bInstaSpinsEnabled)
                {
                    if (!bInstaSpinsEnabled)
                    {
                        psBig_Win_TallyAwardOverlay.SetFadeLevel(0.0f);
                        psFreeSpinWinAmount.SetFadeLevel(0.0f);

                        FlipReels();
                        ScaleReels(1f, 1f, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));

                    }

                    // Winning lines are cleared again on the frame the flip is queued.
                    ClearWinningLines();
                }
            }

            // The base reels are restored during the exhale half of the return flip.
            if (reelSubState == REEL_SUB_STATE_EXHALE)
            {
                // The base probabilities and base reels return while the reels are edge-on. This
                // mirrors the swap made when free spins started.
                InitReelProbs();
                RestoreSavedReels();
            }

            // Free spins end only after the tally time has passed, the reels are back at full
            // scale, and no transition is still queued.
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > length && xTransScale == 1f && scalingQueue.Size()
                    == 0)
            {
                // Free spin mode ends here. Stats are adjusted, and the end event carries the free
                // spin total without the offset. Then the pending payout and win amount are
                // zeroed, the music stops and the offset is cleared.
                m_bDoingFreeSpins = false;

                AdjustFreeSpinStats();

                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)
                        m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));

                m_i64CreditsToPayout = 0;
                m_iWinAmount = 0;
                StopFreeSpinMusic();
                ClearFreeSpinWinOffset();
                m_bPaidOutThisSpin = false;
                // CheckPayoutStatus runs after the paid flag has been cleared.
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// The two timer sprites are advanced after the base game update, once per game update.
        /// </summary>
        public override void UpdateGame()
        {
            base.UpdateGame();
            ps_DummySprite.Update();
            pSprite_Dummy.Update();
        }

        public override void UpdateGameOverlayLayer()
        {
            base.UpdateGameOverlayLayer();
        }

        /// <summary>
        /// Overlays are drawn in a fixed order, and later ones appear over earlier ones: tally,
        /// award text, counts, start button frames, retrigger, banner, award count, anticipation,
        /// five of a kind, big win, then the play button particle.
        /// </summary>
        public override void RenderGameOverlay()
        {
            psBig_Win_TallyAwardOverlay.Update();
            psBig_Win_TallyAwardOverlay.Draw();
            psBig_Win_GP_AwardText_FreeSpins.Update();
            psBig_Win_GP_AwardText_FreeSpins.Draw();
            psFreeSpinsAwarded.Update();
            psFreeSpinsAwarded.Draw();

            psFreeSpinWinAmount.Update();
            psFreeSpinWinAmount.Draw();

            // The start button sprites are drawn before they are updated, unlike the other sprites
            // here.
            psClickToStartButtonClick.Draw();
            psClickToStartButtonClick.Update();
            psClickToStartButtonHover.Draw();
            psClickToStartButtonHover.Update();
            psClickToStartButtonBasic.Draw();
            psClickToStartButtonBasic.Update();

            bonusRetriggerOvalSprite.Update();
            bonusRetriggerOvalSprite.Draw();

            bonusRetriggerTextSprite.Update();
            bonusRetriggerTextSprite.Draw();

            pSprite_MoreFreeSpinsBanner.Update();
            pSprite_MoreFreeSpinsBanner.Draw();
            pSprite_TextMoreFreeSpins.Update();
            pSprite_TextMoreFreeSpins.Draw();

            psBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109.Update();
            psBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109.Draw();

            RenderTransform anticipationScale = new RenderTransform();
            anticipationScale.xScale = 1.2f;
            anticipationScale.yScale = 1.23f;

            if (bDoingAnticipation)
            {
                anticipationAnimatingTileMap.Update();
                // The anticipation effect is centred on row 2 of the anticipating reel, using the
                // unscaled symbol position offset 0.0125 in y, and drawn at 1.2 by 1.23.
                anticipationAnimatingTileMap.DrawMid(
                        SlotUtilityFunctions.GetSymbolMidPosition(anticipationReel, 2, m_eSlotType).x,
                        SlotUtilityFunctions.GetSymbolMidPosition(anticipationReel, 2, m_eSlotType).y + 0.0125f, anticipationScale);
            }

            fiveOfAKindSprite.Draw();

            if (bShowingBigWin)
            {
                // The big win meter shows m_iWinAmount, formatted like the dashboard meter.
                string sBigWinMeterString = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
                bigWinDrawable.Draw(bigWinDrawRect);
                bigWinText.SetText(sBigWinMeterString);
                bigWinText.DrawWithinWidth(0.3125f);
                pCoinSpray.Update();
                pCoinSpray.Draw();

                // Payout music fades back in 7000 ms into a big win.
                if (!bigWinSoundDone && PhantomUtil.PhantomGetTimeMS() - bigWinTimer >= 7000f)
                {
                    bigWinSoundDone = true;
                    payoutMusic.SetFadeIn(500);
                }
            }
            if (CONFIG_UseRetailSpinButtonParticle)
            {
                playButtonParticleSprite.Update();
                playButtonParticleSprite.Draw();
            }
        }

        public override void InitAnimatingTileMapsOnFocus()
        {
            base.InitAnimatingTileMapsOnFocus();
        }

        /// <summary>
        /// Runs when focus returns. Bet, credits and free spins remaining switch to the 5x4
        /// dashboard font, and the win and big win texts go back to their default meter fonts.
        /// </summary>
        public override void InitPhantomTextsOnFocus()
        {
            base.InitPhantomTextsOnFocus();
            betText.SetFont(torvovan5x4DashboardCreditsFont);
            creditsText.SetFont(torvovan5x4DashboardCreditsFont);
            freeSpinsRemainingText.SetFont(torvovan5x4DashboardCreditsFont);
            winText.SetFont(winMeter5x4SmallFont);
            bigWinText.SetFont(winMeter5x4LargeFont);
        }

        /// <summary>
        /// Reattaches textures and fonts to the existing sprite objects after focus returns.
        /// </summary>
        public override void InitPhantomSpritesOnFocus()
        {
            base.InitPhantomSpritesOnFocus();
            psBig_Win_Exclam_Magnificent.SetPhantomTexture(ptBig_Win_Exclam_Magnificent);
            psBig_Win_Exclam_Outstanding.SetPhantomTexture(ptBig_Win_Exclam_Outstanding);
            psBig_Win_Exclam_Terrific.SetPhantomTexture(ptBig_Win_Exclam_Terrific);
            psBig_Win_Exclam_Unbelievable.SetPhantomTexture(ptBig_Win_Exclam_Unbelievable);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01
                    .SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz01);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02
                    .SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz02);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03
                    .SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz03);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04
                    .SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz04);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05
                    .SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz05);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06
                    .SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz06);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07
                    .SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz07);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08
                    .SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz08);
            psBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09
                    .SetPhantomTexture(ptBig_Win_ExclamationFXFrames_Exclamation_XPL_Horiz09);
            psBig_Win_Title_BigWin.SetPhantomTexture(ptBig_Win_Title_BigWin);
            psBig_Win_Title_MegaWin.SetPhantomTexture(ptBig_Win_Title_MegaWin);
            psBig_Win_Title_SuperBigWin.SetPhantomTexture(ptBig_Win_Title_SuperBigWin);
            psBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109
                    .SetPhantomTexture(ptBig_Win_KronosFreeSpinsAwardedFixedWidthFont80x109);
            psFreeSpinsAwarded.SetFont(pfFreeSpinsAwardedFont);
            psBig_Win_GP_AwardText_FreeSpins.SetPhantomTexture(ptBig_Win_GP_AwardText_FreeSpins);
            psBig_Win_TallyAwardOverlay.SetPhantomTexture(ptBig_Win_TallyAwardOverlay);
            psFreeSpinWinAmount.SetFont(pfFreeSpinsAwardedFont);

            psClickToStartButtonBasic.SetPhantomTexture(ptClickToStartButtonBasic);
            psClickToStartButtonHover.SetPhantomTexture(ptClickToStartButtonHover);
            psClickToStartButtonClick.SetPhantomTexture(ptClickToStartButtonClick);

            bonusRetriggerOvalSprite.SetPhantomTexture(bonusRetriggerOvalTexture);
            bonusRetriggerTextSprite.SetFont(pfFreeSpinsAwardedFont);
        }

        public override void KillAllParticleSystems()
        {
            base.KillAllParticleSystems();
        }

        public override void FlushAllTextures(float fTime)
        {
            base.FlushAllTextures(fTime);
            // The bundle is flushed along with the base textures; this requires InitAssetBundles
            // to have run.
            bundle.Flush();
        }

        /// <summary>
        /// The sample is chosen from the line count before it changes. For example, 10 lines plays
        /// sample 9, and then the count becomes 11.
        /// </summary>
        public override void DoBetOnePayline()
        {
            // Sets the repeat-play state to 1, as the bet per line changes also do.
            m_iMaxRepeatPlayState = 1;
            if (m_pLineBetSound == null)
            {
                m_pLineBetSound = new PhantomSample();
            }
            // At 30 lines or more the 30 line-bet samples repeat. For example, 35 lines uses
            // sample 4. The bet count must be at least 1 here for the index to be valid.
            if (m_iPaylinesBetCount >= 30)
            {
                m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1) % 30];
            }
            else
            {
                m_pLineBetSound = lineSamples[m_iPaylinesBetCount - 1];
            }
            m_pLineBetSound.Play();
            if (m_eGameState != GameStates.PLACING_BETS)
            {
                m_eGameState = GameStates.PLACING_BETS;
            }
            // Going past the number of paylines wraps the line count back to 1.
            if (++m_iPaylinesBetCount > m_iNumberOfPaylines)
            {
                m_iPaylinesBetCount = 1;
            }
            // Solid paylines make RenderPaylineLayer draw every bet line while bets are placed.
            m_bIncreasedPaylineBetCount = true;
            m_bShowingSolidPaylines = true;
            // Symbols go back to idle, so no win animation stays on after the bet changes.
            SetAllSymbolsState(SymbolStates.IDLE);
        }

        /// <summary>
        /// The sample is chosen before the decrement. For example, 1 line plays sample 0, and then
        /// the count wraps to the number of paylines.
        /// </summary>
        public override void DoBetOneLessPayline()
        {
            m_iMaxRepeatPlayState = 1;
            if (m_pLineBetSound == null)
            {
                m_pLineBetSound = new PhantomSample();
            }
            if (m_iPaylinesBetCount >= 30)
            {
                m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1) % 30];
            }
            else
            {
                m_pLineBetSound = lineSamples[m_iPaylinesBetCount - 1];
            }
            m_pLineBetSound.Play();
            if (m_eGameState != GameStates.PLACING_BETS)
            {
                m_eGameState = GameStates.PLACING_BETS;
            }
            // Going below 1 wraps the line count to the full number of paylines.
            if (--m_iPaylinesBetCount < 1)
            {
                m_iPaylinesBetCount = m_iNumberOfPaylines;
            }
            m_bIncreasedPaylineBetCount = true;
            m_bShowingSolidPaylines = true;
            SetAllSymbolsState(SymbolStates.IDLE);
        }

        /// <summary>
        /// Moving past the last winning line wraps to the first and marks all lines as shown. After
        /// that the winning-symbol sound is no longer replayed.
        /// </summary>
        public override void AdvanceWinningLines()
        {
            int oldValue = m_iCurrentWinningLineIndex;
            if (++m_iCurrentWinningLineIndex >= currentWinningLines.Size())
            {
                m_iCurrentWinningLineIndex = 0;
                m_bShownAllWinningPaylines = true;
            }
            if (m_iCurrentWinningLineIndex != oldValue)
            {
                m_bChangedPaylines = true;
            }
            // The renderer's change time is reset on every call, even when the index did not move.
            paylineRenderer.SetLastPaylineChangedTime5x4();

            // need to specifically set states and restart animations here.
            SetAllWinningSymbolsToAnimate();
            RestartSymbolAnimations();

            // Both win sounds stop before the next one is chosen.
            m_pSampleWinningSymbol.Stop();
            m_pSampleWinningWild.Stop();
            if (!m_bShownAllWinningPaylines)
            {
                PlayWinningSymbolSound();
            }
        }

        /// <summary>
        /// Picks a bang-up tier from 1 to 16 based on the win and the bet. For that tier it sets
        /// the free spin music fade-in delay, the start offset and the bang-up and stinger samples,
        /// then starts the credit count-up.
        /// </summary>
        public override void PlayPayingOutSound()
        {
            // The sound tier is based on the win measured in units of the bet per line. For
            // example, a win of 2000 at 5 per line is 400, which falls in the > 281 band and gives
            // tier 10.
            long winAmount = GetTotalWinAmount() / m_iBetPerLine;
            // The division above is integer division and needs a nonzero bet per line; a win of 7
            // at 5 per line gives 1. The bands below never choose tier 7; it is reached only
            // through the bet adjustment.
            int soundIndex = 0;
            float offset = 0;
            if (winAmount > 10000000)
            {
                soundIndex = 16;
            }
            else if (winAmount > 1500)
            {
                soundIndex = 15;
            }
            else if (winAmount > 1250)
            {
                soundIndex = 14;
            }
            else if (winAmount > 1000)
            {
                soundIndex = 13;
            }
            else if (winAmount > 800)
            {
                soundIndex = 12;
            }
            else if (winAmount > 520)
            {
                soundIndex = 11;
            }
            else if (winAmount > 281)
            {
                soundIndex = 10;
            }
            else if (winAmount > 241)
            {
                soundIndex = 9;
            }
            else if (winAmount > 201)
            {
                soundIndex = 8;
            }
            else if (winAmount > 161)
            {
                soundIndex = 6;
            }
            else if (winAmount > 129)
            {
                soundIndex = 5;
            }
            else if (winAmount > 97)
            {
                soundIndex = 4;
            }
            else if (winAmount > 65)
            {
                soundIndex = 3;
            }
            else if (winAmount > 41)
            {
                soundIndex = 2;
            }
            else
            {
                // Any win of 41 or less per line, including 0, starts at tier 1.
                soundIndex = 1;
            }
            // The tier goes up one when the total bet is above two-thirds of the maximum, and down
            // one when it is below one-third. With 50 lines and a maximum of 5 per line, the
            // maximum is 250, so the cut points are about 166.7 and 83.3.
            if (m_iBetPerLine * m_iPaylinesBetCount > m_iNumberOfPaylines * GetMaxBetPerLine() * (2.0 / 3.0))
            {
                soundIndex += 1;
            }
            else if (m_iBetPerLine * m_iPaylinesBetCount < m_iNumberOfPaylines * GetMaxBetPerLine() * (1.0 / 3.0))
            {
                soundIndex -= 1;
            }
            // The tier is clamped to 1..16, the range the three switches below handle.
            if (soundIndex <= 0)
            {
                soundIndex = 1;
            }
            else if (soundIndex > 16)
            {
                soundIndex = 16;
            }

            UnityEngine.Debug.Log("Temp index: " + soundIndex);

            // This fade-in delay decides when the free spin music returns after the bang-up plays.
            // Each tier has its own length.
            switch (soundIndex)
            {
                case 1:
                    m_fFreeSpinsMusicFadeInDelay = 0f;
                    break;
                case 2:
                    m_fFreeSpinsMusicFadeInDelay = 567f;
                    break;
                case 3:
                    m_fFreeSpinsMusicFadeInDelay = 754f;
                    break;
                case 4:
                    m_fFreeSpinsMusicFadeInDelay = 1126f;
                    break;
                case 5:
                    m_fFreeSpinsMusicFadeInDelay = 1500f;
                    break;
                case 6:
                    m_fFreeSpinsMusicFadeInDelay = 2123f;
                    break;
                case 7:
                    m_fFreeSpinsMusicFadeInDelay = 2492f;
                    break;
                case 8:
                    m_fFreeSpinsMusicFadeInDelay = 3244f;
                    break;
                case 9:
                    m_fFreeSpinsMusicFadeInDelay = 4074f;
                    break;
                case 10:
                    m_fFreeSpinsMusicFadeInDelay = 6037f;
                    break;
                case 11:
                    m_fFreeSpinsMusicFadeInDelay = 7441f;
                    break;
                case 12:
                    m_fFreeSpinsMusicFadeInDelay = 10838f;
                    break;
                case 13:
                    m_fFreeSpinsMusicFadeInDelay = 15483f;
                    break;
                case 14:
                    m_fFreeSpinsMusicFadeInDelay = 19741f;
                    break;
                case 15:
                    m_fFreeSpinsMusicFadeInDelay = 31562f;
                    break;
                case 16:
                    m_fFreeSpinsMusicFadeInDelay = 46562f;
                    break;
            }

            // The offset is passed to payoutMusic.Start together with each bang-up sample. Tier 1
            // uses 0.
            switch (soundIndex)
            {
                case 1:
                default:
                    offset = 0f;
                    break;
                case 2:
                    offset = 382f;
                    break;
                case 3:
                    offset = 382f;
                    break;
                case 4:
                    offset = 382f;
                    break;
                case 5:
                    offset = 382f;
                    break;
                case 6:
                    offset = 428f;
                    break;
                case 7:
                    offset = 419f;
                    break;
                case 8:
                    offset = 408f;
                    break;
                case 9:
                    offset = 408f;
                    break;
                case 10:
                    offset = 377f;
                    break;
                case 11:
                    offset = 387f;
                    break;
                case 12:
                    offset = 387f;
                    break;
                case 13:
                    offset = 387f;
                    break;
                case 14:
                    offset = 387f;
                    break;
                case 15:
                    offset = 394f;
                    break;
                case 16:
                    offset = 394f;
                    break;
                case 20:
                    offset = 387f;
                    break;
            }

            // Tiers 2–10, 11–14, 15 and 16 each end on their own stinger. Tier 1 has none.
            switch (soundIndex)
            {
                case 1:
                    payoutMusic.Start(Bangup1, null, offset);
                    break;
                case 2:
                    payoutMusic.Start(Bangup2, Stinger2to10, offset);
                    break;
                case 3:
                    payoutMusic.Start(Bangup3, Stinger2to10, offset);
                    break;
                case 4:
                    payoutMusic.Start(Bangup4, Stinger2to10, offset);
                    break;
                case 5:
                    payoutMusic.Start(Bangup5, Stinger2to10, offset);
                    break;
                case 6:
                    payoutMusic.Start(Bangup6Tempo140, Stinger2to10, offset);
                    break;
                case 7:
                    payoutMusic.Start(Bangup7Tempo143, Stinger2to10, offset);
                    break;
                case 8:
                    payoutMusic.Start(Bangup8Tempo147, Stinger2to10, offset);
                    break;
                case 9:
                    payoutMusic.Start(Bangup9Tempo147, Stinger2to10, offset);
                    break;
                case 10:
                    payoutMusic.Start(Bangup10Tempo159, Stinger2to10, offset);
                    break;
                case 11:
                    payoutMusic.Start(Bangup11_7_743Tempo155, Stinger11to14, offset);
                    break;
                case 12:
                    payoutMusic.Start(Bangup12_10_838Tempo155, Stinger11to14, offset);
                    break;
                case 13:
                    payoutMusic.Start(Bangup13_15_486Tempo155, Stinger11to14, offset);
                    break;
                case 14:
                    payoutMusic.Start(Bangup14_19_742Tempo155, Stinger11to14, offset);
                    break;
                case 15:
                    payoutMusic.Start(Bangup15_31_561Tempo152, Stinger15, offset);
                    break;
                case 16:
                    payoutMusic.Start(Bangup16_46_561Tempo152, Stinger16, offset);
                    break;
            }

            // Kick off the credit counting animation
            m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
            // In free spins the count-up starts from the free spin win total; otherwise it starts
            // from the player's credits.
            if (m_bDoingFreeSpins)
            {
                m_iCreditCounterStartValue = m_i64FreeSpinWinAmount;
            }
            else
            {
                m_iCreditCounterStartValue = m_iCredits;
            }
            // The count-up adds the whole total win to the start value.
            m_iCreditCounterWinValue = GetTotalWinAmount();

            // The free spin music fade-in is armed now and waits for the tier's delay.
            m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
            m_bShouldDoFreeSpinMusicFadeIn = true;
        }

        public override void ContinueFreeSpinMusic()
        {
            // Free spin music that is stopped, fading or silent is brought back over 1000 ms.
            // Music already playing normally is left alone.
            if (m_pSampleFreeSpinMusic != null)
            {
                // dont fade the free spin music in free spins, no matter what
                if (!m_pSampleFreeSpinMusic.IsPlaying() || m_pSampleFreeSpinMusic.IsFading() ||
                        m_pSampleFreeSpinMusic.GetVolume() <= 0)
                {
                    m_pSampleFreeSpinMusic.SetFadeIn(1000, 100, 2);
                }
            }
            else
            {
                // With no free spin music object, the music is started fresh.
                StartFreeSpinMusic();
            }
        }

        /// <summary>
        /// After the base class awards what is left, an active big win is ended. The stinger may
        /// play, the coin spray stop is queued, and a big win sound still playing fades out over
        /// 250 ms.
        /// </summary>
        public override void AwardRemainingCredits()
        {
            base.AwardRemainingCredits();
            // The big win stinger plays only if credits were still left to pay when the win was
            // cut short.
            if (bShowingBigWin)
            {
                if (m_i64CreditsToPayout > 0)
                {
                    BigWinStinger.Play();
                }
                bShowingBigWin = false;
                pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                if (bigWinSound.IsPlaying())
                {
                    bigWinSound.SetFadeOut(250f);
                }
            }
        }

        /// <summary>
        /// For example, raising from 3 per line picks mechanical sample 3. The bet then moves to
        /// GetNextBetPerLineAmount and the state becomes PLACING_BETS.
        /// </summary>
        public override void DoBetOneCredit()
        {
            // The sample is chosen from the bet per line before the change;
            // GetBetPerLineSampleToPlay assumes that.
            int paylineSampleToUse = GetBetPerLineSampleToPlay(true);

            // if it is currently one of the states that allows bet/lines, go ahead and set it to this state
            if (m_eGameState != GameStates.PLACING_BETS)
            {
                m_eGameState = GameStates.PLACING_BETS;
            }
            // The new amount comes from GetNextBetPerLineAmount; no limit is checked here.
            m_iBetPerLine = GetNextBetPerLineAmount();
            
            SetAllSymbolsState(SymbolStates.IDLE);
            // this allows for the base class functionality to kick in and play the right line bet sound (mech sound)
            m_iMaxRepeatPlayState = 1;
            //has to wait until bet values are updated before playing sound
            if(CONFIG_playBetChangeSamples == true){
                // The sample plays only when CONFIG_playBetChangeSamples is true.
                m_pBetPerLineSound = linemechSamples[paylineSampleToUse];
                m_pBetPerLineSound.Play();
            }
        }

        /// <summary>
        /// For example, lowering from 5 per line picks mechanical sample 3 before the bet moves to
        /// GetPreviousBetPerLineAmount.
        /// </summary>
        public override void DoBetOneLessCredit()
        {
            // As with increasing, the sample is chosen from the bet before it changes.
            int paylineSampleToUse = GetBetPerLineSampleToPlay(false);

            // if it is currently one of the states that allows bet/lines, go ahead and set it to this state
            if (m_eGameState != GameStates.PLACING_BETS)
            {
                m_eGameState = GameStates.PLACING_BETS;
            }
            m_iBetPerLine = GetPreviousBetPerLineAmount();
            SetAllSymbolsState(SymbolStates.IDLE);
            // this allows for the base class functionality to kick in and play the right line bet sound (mech sound)
            m_iMaxRepeatPlayState = 1;
            //has to wait unti bet values are updated before playing sound
            if(CONFIG_playBetChangeSamples == true){
                m_pBetPerLineSound = linemechSamples[paylineSampleToUse];
                m_pBetPerLineSound.Play();
            }
        }

        /// <summary>
        /// This maps the current bet per line (1–5) to a mechanical sample index, in the direction
        /// of the change. A bet outside 1–5 gives index 0.
        /// </summary>
        public int GetBetPerLineSampleToPlay(bool bUsingBetOneCredit)
        {
            int betPerLineSampleToUse = 0;
            if (bUsingBetOneCredit)
            {
                if (m_iBetPerLine == 1)
                {
                    betPerLineSampleToUse = 1;
                }
                else if (m_iBetPerLine == 2)
                {
                    betPerLineSampleToUse = 2;
                }
                else if (m_iBetPerLine == 3)
                {
                    betPerLineSampleToUse = 3;
                }
                else if (m_iBetPerLine == 4)
                {
                    betPerLineSampleToUse = 4;
                }
                else if (m_iBetPerLine == 5)
                {
                    // Raising from 5 uses sample 0.
                    betPerLineSampleToUse = 0;
                }
            }
            else
            {
                if (m_iBetPerLine == 5)
                {
                    betPerLineSampleToUse = 3;
                }
                else if (m_iBetPerLine == 4)
                {
                    betPerLineSampleToUse = 2;
                }
                else if (m_iBetPerLine == 3)
                {
                    betPerLineSampleToUse = 1;
                }
                else if (m_iBetPerLine == 2)
                {
                    betPerLineSampleToUse = 0;
                }
                else if (m_iBetPerLine == 1)
                {
                    // Lowering from 1 uses sample 4.
                    betPerLineSampleToUse = 4;
                }
            }


            return betPerLineSampleToUse;
        }
    }
}
}
}
