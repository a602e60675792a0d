/*
 * Runs the pictures and sounds of a berry pick'em bonus in which the player picks one berry from
 * each row of a six-row pyramid of 7, 6, 5, 4, 3 and 2 berries. The constructor builds the shared
 * sprites and every pyramid row. InitMediaController recolours them blue or gold for each bonus,
 * Reset clears the state, and InitializePrizeList takes one prize per row. After that,
 * PerformIntroAnimation, PerformWaitingForPick, PerformClick and ResetForNewPick queue timed
 * fades, moves and sounds, with _iLayer marking the current row, until BonusShouldEnd is true;
 * then PerformOutro, GetEndTime or SkipPayout close the round. Most Perform methods return a
 * duration in milliseconds, while Update and Draw advance and render the queued sprites every
 * frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.TreeOfEternalFortune
{
    /// <summary>
    /// Holds every sprite of the bonus and the row and click state that all the Perform methods
    /// share, so the calls must come in order: InitMediaController, Reset, InitializePrizeList,
    /// then intro, picks and outro.
    /// </summary>
    public class TreeOfEternalFortuneBerryPickemMediaController : ITreeOfEternalFortuneBerryPickemMediaController
    {
        #region Member Variables....................................
        /// <summary>
        /// Chooses the berry colour: 1 selects the blue assets and any other value the gold ones.
        /// It is also used directly as an index into pSamples_BerryChanges and pTextures_BerryWin,
        /// so it must be in range for both arrays. The int is copied from the ref argument, so
        /// later changes to the caller's variable are not seen here.
        /// </summary>
        private int _BerryPicked = 0;
        /// <summary>
        /// Index of the current pyramid row: 0 is the seven-berry row and 5 is the two-berry row.
        /// Reset sets it back to 0, and ResetForNewPick is the only code that raises it.
        /// </summary>
        private int _iLayer = 0;
        /// <summary>
        /// Total win shown by the outro roll-up and by SkipPayout. Only the CreditsWon setter and
        /// Reset write it.
        /// </summary>
        private long _lCreditsWon = 0;
        /// <summary>
        /// Bet per line; only InitMediaController sets it. It scales the grand prize in
        /// PerformWaitingForPick, and whether it is at least 100 is passed to every money-string
        /// format call.
        /// </summary>
        private long _lBetPerLine = 0;
        /// <summary>
        /// Index, within the current row, of the berry that was picked. Reset and ResetForNewPick
        /// set it to -1, meaning no pick yet.
        /// </summary>
        private int _iLocationOfClick = 0;
        /// <summary>
        /// Divisor in GetCountUpDuration; with a value of zero that long division throws
        /// DivideByZeroException.
        /// </summary>
        private long _iTotalBetAmount = 0;
        /// <summary>
        /// Set by SkipPayout. Once true, Update stops rewriting the tally text, and
        /// CalibrateToPickem leaves the banners alone.
        /// </summary>
        private bool _bHasSkipped = false;
        /// <summary>
        /// When true, most Perform methods return 0 so the caller does not wait, and several of
        /// them queue nothing at all.
        /// </summary>
        private bool _bInstaSpinsEnabled = false;
        /// <summary>
        /// Sprite supplied by the caller. CalibrateToPickem fades it, and Update copies its fade
        /// level onto the reel background and reel cover.
        /// </summary>
        private PhantomSprite _pSprite_Control = null;
        /// <summary>
        /// White box tinted in the constructor and faded to 0.24 when the pyramid board shows, so
        /// it dims the reels behind the berries.
        /// </summary>
        private PhantomSprite _pSprite_BerryPickBG = null;
        private PhantomSprite _pSprite_MoonLightTrans = null;
        /// <summary>
        /// Berry win composition; InitMediaController creates it. Draw checks this field against
        /// null before drawing all the bonus sprites.
        /// </summary>
        private PhantomSprite _pSprite_BerryWin = null;
        private PhantomSprite _pSprite_BerryPickSide = null;
        private PhantomSprite _pSprite_TallyFont = null;
        private PhantomSprite _pSprite_TallyScreen = null;
        private PhantomSprite _pSprite_TopBerryFont = null;
        private PhantomSprite _pSprite_Sparkle = null;
        private PhantomSprite _pSprite_BonusTallyRight = null;
        private PhantomSprite _pSprite_BigBerry = null;
        private PhantomSprite _pSprite_Progressive = null;
        private PhantomSprite _pSprite_BerryWinShine = null;
        /// <summary>
        /// Two title banners drawn over the same rect, 23, and always faded together.
        /// </summary>
        private PhantomSprite[] _pSprites_Banner = new PhantomSprite[2];
        /// <summary>
        /// Drives the tally roll-up. PerformOutro feeds it the win amount and duration, and Update
        /// reads its current value into the tally font.
        /// </summary>
        private CreditAccumulator _pAccum_PrizeAwarded = null;
        /// <summary>
        /// Gives the index of the pick prompt sample played each time a row is scattered.
        /// </summary>
        private HydraRandomWithoutRepeat _rowr_PickABerry = null;
        /// <summary>
        /// Each slot holds its own clone of a progressive emitter. The constructor places these
        /// clones into layers of the progressive composition.
        /// </summary>
        private PhantomSprite[] _pSprites_ProgTopParticles = new PhantomSprite[2];
        private PhantomSprite[] _pSprites_ProgBottomParticles = new PhantomSprite[2];
        /// <summary>
        /// Bare sprite used only as a timeline for queued sound actions, such as the roll-up loop,
        /// the stinger and the music fades.
        /// </summary>
        private PhantomSprite _pSprite_Sounds = new PhantomSprite();
        /// <summary>
        /// Replaced in the constructor by the asset map's reel background; the same holds for the
        /// reel cover below.
        /// </summary>
        private PhantomSprite _pSprite_ReelBackground = new PhantomSprite();
        private PhantomSprite _pSprite_ReelCover = new PhantomSprite();
        private TreeOfEternalFortuneAssetMap _pAssetMap = null;
        private HydraBaseAssetMap _HydraAssetMap = null;
        private TreeOfEternalFortuneCelebrations _pCelebrate = null;
        private TreeOfEternalFortuneMathModel _pMathModel = null;
        /// <summary>
        /// Reel overlay sprites, indexed [row][column], faded out while the pyramid board is
        /// showing.
        /// </summary>
        private PhantomSprite[][] _pSprites_ReelOverlays = null;
        /// <summary>
        /// One string array per pyramid row, filled with empty strings by CreatePyrmindDictionary.
        /// </summary>
        private List<string[]> _pDict_ValueStrings = new List<string[]>();
        /// <summary>
        /// Per-berry flags indexed [row][berry]. A true flag makes Draw render that berry in the
        /// first pass with no shadow; a false flag puts it in the second pass, with its shadow,
        /// drawn over the first.
        /// </summary>
        private List<bool[]> _pDict_bShouldRenderDifferently = new List<bool[]>();
        /// <summary>
        /// This list and the four after it are parallel, indexed [row][berry], and filled in the
        /// same order by CreatePyrmindDictionary, so one pair of indexes names the same berry in
        /// each.
        /// </summary>
        private List<PhantomSprite[]> _pDict_BerrPyramid = new List<PhantomSprite[]>();
        /// <summary>
        /// Click rects for each berry. PerformClick and IsClickInsideButton test points against the
        /// current row only.
        /// </summary>
        private List<PhantomRect[]> _pDict_BerryPyramidRects = new List<PhantomRect[]>();
        private List<PhantomSprite[]> _pDict_BerryShadow = new List<PhantomSprite[]>();
        private List<PhantomSprite[]> _pDict_BerryFonts = new List<PhantomSprite[]>();
        private List<PhantomSprite[]> _pDict_ArrowUp = new List<PhantomSprite[]>();
        /// <summary>
        /// One prize per row, taken from that row's list by InitializePrizeList. PerformClick,
        /// PerformOutro and BonusShouldEnd read entry _iLayer, and PerformProgressive reads entry
        /// _iLayer + 1.
        /// </summary>
        private List<PhantomPickemPrize> _pPrize_SelectedPrize = new List<PhantomPickemPrize>();
        /// <summary>
        /// One prize list per row, shared with the caller. Each GetNext call here or in
        /// PerformClick advances it.
        /// </summary>
        private List<PhantomPickemPrizeList> _pPrizeList_Master = new List<PhantomPickemPrizeList>();
        private TreeOfEternalFortuneUtils _TEFUtils = new TreeOfEternalFortuneUtils();
        #endregion
        #region Constructor.........................................
        /// <summary>
        /// Builds the sprites that do not depend on berry colour, all six pyramid rows and the
        /// progressive art. The colour-specific win sprites stay null until InitMediaController
        /// runs. The lBetPerLine argument is not stored; _lBetPerLine is set only by
        /// InitMediaController.
        /// </summary>
        public TreeOfEternalFortuneBerryPickemMediaController(PhantomSprite controlSprite, 
                                                              HydraReelSet pSet, 
                                                              TreeOfEternalFortuneAssetMap pAssetMap,
                                                              ref int BerryPicked,
                                                              TreeOfEternalFortuneCelebrations pCelebrate,
                                                              long lBetPerLine,
                                                              TreeOfEternalFortuneMathModel pMathModel,
                                                              long iTotalBetAmount,
                                                              HydraBaseAssetMap pHydraAssetMap,
                                                              bool bInstaSpinning)
        {
            // Tint for the white box behind the pyramid. The box's fade level, queued in
            // CalibrateToPickem, decides how much of it shows.
            PhantomColor color = new PhantomColor(0.2196078f, 0.3372549f, 0.9294118f, 0.0f);
            _pSprite_Control = controlSprite;
            _pAssetMap = pAssetMap;
            _pCelebrate = pCelebrate;
            _BerryPicked = BerryPicked;
            _pMathModel = pMathModel;
            _iTotalBetAmount = iTotalBetAmount;
            _bInstaSpinsEnabled = bInstaSpinning;
            _HydraAssetMap = pHydraAssetMap;

            //==========================================
            //Back round to cover reels, and broke them up into pirces.
            _pSprite_BerryPickBG = _TEFUtils.CreateTextureSprite(_HydraAssetMap.pTexture_whiteBox, _pAssetMap.cl_pCoords.GetRect(0), 0.0f);
            // The white box is scaled by 32 on both axes (64 × 0.5) so a small texture covers the
            // whole reel area.
            _pSprite_BerryPickBG.SetXScale(64.0f * 0.5f);
            _pSprite_BerryPickBG.SetYScale(64.0f * 0.5f);
            _pSprite_BerryPickBG.SetColor(color);
            //=====================================
            //Title Card Bonus Winnings$$$$
            _pSprites_Banner[0] = _TEFUtils.CreateTextureSprite(_pAssetMap.pTexture_LeavesBanner, _pAssetMap.cl_pCoords.GetRect(23), 0.0f);
            // Both banners use rect 23, so the second one is drawn over the first.
            _pSprites_Banner[1] = _TEFUtils.CreateTextureSprite(_pAssetMap.pTexture_MoonlightTitle, _pAssetMap.cl_pCoords.GetRect(23), 0.0f);
            //======================================
            //Title Card around the berry flower for ywo of the coins!!!!
            _pSprite_MoonLightTrans = _TEFUtils.CreateAeCompSprite(_pAssetMap.ae_MoonlightAwarded, _pAssetMap.cl_pCoords.GetRect(0), 0.0f);
            //========================================
            //3 position berry land and lock animation.
            _pSprite_BerryPickSide = _TEFUtils.CreateAeCompSprite(_pAssetMap.ae_BeryPickFeature, _pAssetMap.cl_pCoords.GetRect(0), 0.0f);
            //=========================================
            _pAccum_PrizeAwarded = new CreditAccumulator(null);
            // The sparkle emitter is later swapped into layer 0 of the picked berry's arrow
            // composition by PerformClick, which makes it follow that arrow's animation.
            _pSprite_Sparkle = _TEFUtils.CreateParticleSprite(_pAssetMap.pParticle_Sparkles, _pAssetMap.cl_pCoords.GetRect(16), 0.0f);
            _pSprite_BonusTallyRight = _TEFUtils.CreateTextureSprite(_pAssetMap.pTexture_BonusWinTallyBG, _pAssetMap.cl_pCoords.GetRect(105), 0.0f);

            //================================================================================================
            //Berry pyrmind scatter locations, starting with seven, then 6, 5, 4 3 and 2.  This produces
            //the effect of having a pyrmind.
            CreatePyrmindDictionary(7, 51, 0);
            // Each row starts where the previous one ended: 51+7=58, 58+6=64, 64+5=69, 69+4=73 and
            // 73+3=76, so the 27 berries take rects 51 to 77 in order. Rows are added to the lists
            // in call order, so changing these calls changes which list index is which row, and
            // also breaks ResetDictionaires(51).
            CreatePyrmindDictionary(6, 58, 1);
            CreatePyrmindDictionary(5, 64, 2);
            CreatePyrmindDictionary(4, 69, 3);
            CreatePyrmindDictionary(3, 73, 4);
            CreatePyrmindDictionary(2, 76, 5);

            //================================================
            //Random select pick a berry.
            _rowr_PickABerry = new HydraRandomWithoutRepeat(0, 4);

            //===========================================================
            //Reel Art.
            _pSprites_ReelOverlays = _pAssetMap.GetReelOverlay();
            _pSprite_ReelBackground = _pAssetMap.GetReelBackground();
            _pSprite_ReelCover = _pAssetMap.GetReelCover();


            //=============================================================
            //Progressivie Art. Saved emitters as sepreate varbuiles, so
            //in the update func, can make the two directions of the art
            //chnage.
            for (int z = 0; z < _pSprites_ProgTopParticles.Length; z++)
            {
                // Each slot gets its own Clone of the emitter so the four particle sprites run
                // separately; sharing one emitter would tie their states together.
                _pSprites_ProgTopParticles[z] = _TEFUtils.CreateParticleSprite(_pAssetMap.pParticles_ProgressiveParticles[0].Clone(), _pAssetMap.cl_pCoords.GetRect(16), 1.0f);
                _pSprites_ProgBottomParticles[z] = _TEFUtils.CreateParticleSprite(_pAssetMap.pParticles_ProgressiveParticles[1].Clone(), _pAssetMap.cl_pCoords.GetRect(16), 1.0f);
            }
            // The bottom emitters go into layers 5 and 6 and the top emitters into layers 4 and 7
            // of the shared progressive composition. Looping is turned on before the composition
            // is wrapped in _pSprite_Progressive.
            _pAssetMap.ae_ProgressiveAwarded.ReplaceLayerWithPhantomSprite(5, _pSprites_ProgBottomParticles[0], false);
            _pAssetMap.ae_ProgressiveAwarded.ReplaceLayerWithPhantomSprite(6, _pSprites_ProgBottomParticles[1], false);
            _pAssetMap.ae_ProgressiveAwarded.ReplaceLayerWithPhantomSprite(4, _pSprites_ProgTopParticles[0], false);
            _pAssetMap.ae_ProgressiveAwarded.ReplaceLayerWithPhantomSprite(7, _pSprites_ProgTopParticles[1], false);
            _pAssetMap.ae_ProgressiveAwarded.SetLoopFlag(true);
            _pSprite_Progressive = _TEFUtils.CreateAeCompSprite(_pAssetMap.ae_ProgressiveAwarded, _pAssetMap.cl_pCoords.GetRect(106), 0.0f);
        }
        #endregion
        #region Properties..........................................
        /// <summary>
        /// Set by the caller before the outro; PerformOutro rolls it up and SkipPayout shows it at
        /// once.
        /// </summary>
        public long CreditsWon
        {
            get { return _lCreditsWon; }
            set { _lCreditsWon = value; }
        }
        #endregion
        #region Other Functions.....................................
        #region Methods.............................................
        //Fades the reels out and the berry board in, or
        //the other way around when calibrating out.
        private float CalibrateToPickem(float fTime, 
                                        bool bCalibrateIn)
        {
            // Fades the reel overlays and the control sprite to 0 when calibrating in, or to 1
            // when calibrating out, over 500 ms. Banners go to 1 in and 0 out. The white box goes
            // to 0.24 in and 0 out, over 350 ms.
            float fDuration = 350.0f;
            float fStartTime = fTime;

            // The reels and the board move in opposite directions: calibrating in hides the reels
            // (0) and shows the board, and calibrating out does the reverse.
            float fCalibratingFadeDestination = bCalibrateIn ? 0.0f :
                                                               1.0f;
            float fWhiteBoxDestination = bCalibrateIn ? 
                             1.0f : 
                             0.0f;
            float fWhiteBoxOpacity = bCalibrateIn ?
                              0.24f :
                              0.0f;

            //=======================================
            //fade out reels.
            for (int y = 0; y < _pSprites_ReelOverlays.Length; y++)
            {
                for (int x = 0; x < _pSprites_ReelOverlays[y].Length; x++)
                {
                    // Clearing the queue first stops any fade still pending on an overlay from
                    // overriding this one.
                    _pSprites_ReelOverlays[y][x].ClearActionsQueue();
                    _pSprites_ReelOverlays[y][x].QueueFade(
                                                fTime,
                                                _pSprites_ReelOverlays[y][x].GetFadeLevel(),
                                                fCalibratingFadeDestination,
                                                500.0f);
                }
            }
            //===========================================
            //Fade out boarders on reels.
            if (_bHasSkipped == false)
            {
                // Skipped when SkipPayout has run, because SkipPayout has already queued its own
                // banner fade to 0.
                for (int x = 0; x < _pSprites_Banner.Length; x++)
                {
                    // Pending banner actions are cleared only when calibrating in; calibrating out
                    // adds its fade behind whatever is still queued.
                    if(bCalibrateIn)
                       _pSprites_Banner[x].ClearActionsQueue();
                    _pSprites_Banner[x].QueueFade(fTime,
                                                  _pSprites_Banner[x].GetFadeLevel(),
                                                  fWhiteBoxDestination,
                                                  500.0f);
                }
            }
            //==========================================
            //Black out reels, and paint a square berry board.
            _pSprite_Control.ClearActionsQueue();
            _pSprite_Control.QueueFade(fTime,
                                       _pSprite_Control.GetFadeLevel(),
                                       fCalibratingFadeDestination,
                                       500.0f);
            _pSprite_BerryPickBG.ClearActionsQueue();
            _pSprite_BerryPickBG.QueueFade(fTime,
                                           _pSprite_BerryPickBG.GetFadeLevel(),
                                           fWhiteBoxOpacity,
                                           fDuration);

            // fTime is never advanced in this method, so the value returned is 0 in both branches,
            // and a caller's next step starts at the same moment as these fades.
            return _bInstaSpinsEnabled ? 0.0f : fTime - fStartTime;
        }
        //Creates the Berry Pyrmind dictionaires, 
        //takes the size of the pyrmind, and the 
        //start location for the rects on the 9x5
        //grid, and then the key that you can use 
        //to call the dictionary later.
        private void CreatePyrmindDictionary(int iArraySize,
                                             int IRectStartLocation,
                                             int iKey)
        {
            // Builds one pyramid row of iArraySize berries. Each berry gets four sprites on the
            // same rect: a cloned berry composition, a cloned arrow composition, a shadow texture
            // and a font. The rect index rises by one per berry, and all arrays are added at the
            // end so the row lands at the same list index in every parallel list.
            PhantomSprite[] pSprites = new PhantomSprite[iArraySize];
            PhantomSprite[] pFonts = new PhantomSprite[iArraySize];
            PhantomSprite[] berryShawow = new PhantomSprite[iArraySize];
            PhantomSprite[] pArrowUp = new PhantomSprite[iArraySize];
            PhantomRect[] berryPyrmindRects = new PhantomRect[iArraySize];
            string[] stringValues = new string[iArraySize];
            bool[] bShouldRenderDifferently = new bool[iArraySize];
            AnimatingAEComposition ae_BerryPyrmind;
            PhantomTexture pBerryTexture;

            // Colour is chosen from the _BerryPicked given to the constructor; InitMediaController
            // later rebuilds the berry composition and shadow for the colour picked each bonus.
            ae_BerryPyrmind = (_BerryPicked == 1) ? _pAssetMap.ae_BeryPyramidBlue :
                                                    _pAssetMap.ae_BerryPyramidGold;
            pBerryTexture = (_BerryPicked == 1) ? _pAssetMap.pTextures_BerryShadow[0] :
                                                    _pAssetMap.pTextures_BerryShadow[1];


            for (int x = 0; x < iArraySize; x++)
            {
                // Each berry gets its own Clone so its animation can start, stop and have layers
                // replaced without touching the other berries.
                pSprites[x] = _TEFUtils.CreateAeCompSprite(ae_BerryPyrmind.Clone() as AnimatingAEComposition,
                                                           _pAssetMap.cl_pCoords.GetRect(IRectStartLocation),
                                                           0.0f);
                pArrowUp[x] = _TEFUtils.CreateAeCompSprite(_pAssetMap.ae_PyrmidProgressionAnim.Clone() as AnimatingAEComposition,
                                                           _pAssetMap.cl_pCoords.GetRect(IRectStartLocation),
                                                           0.0f);
                berryShawow[x] = _TEFUtils.CreateTextureSprite(pBerryTexture,
                                                               _pAssetMap.cl_pCoords.GetRect(IRectStartLocation),
                                                               0.0f);
                pFonts[x] = _TEFUtils.CreateFontSprite(_pAssetMap.pFont_BerryPyramid,
                                                       _pAssetMap.cl_pCoords.GetRect(IRectStartLocation),
                                                       0.0f);

                // Stores the same rect the sprites were placed on, so clicks are tested against
                // where each berry sits at rest.
                berryPyrmindRects[x] = _pAssetMap.cl_pCoords.GetRect(IRectStartLocation);
                stringValues[x] = string.Empty;
                bShouldRenderDifferently[x] = false;
                IRectStartLocation++;
            }

            _pDict_bShouldRenderDifferently.Add(bShouldRenderDifferently);
            _pDict_ValueStrings.Add(stringValues);
            _pDict_BerrPyramid.Add(pSprites);
            _pDict_BerryPyramidRects.Add(berryPyrmindRects);
            _pDict_BerryShadow.Add(berryShawow);
            _pDict_ArrowUp.Add(pArrowUp);
            _pDict_BerryFonts.Add(pFonts);
        }
        //Performs the fade out on the sprites in the stage.
        private float FadeOutPickemSprites()
        {
            // Clears and fades to 0 over 250 ms every pyramid sprite in all rows, plus the big
            // berry, win, shine and top font. The shine's particles are also queued to die. It
            // needs InitMediaController to have run, because it uses sprites that method creates.
            float fTime = PhantomUtil.PhantomGetTimeMS();
            float fStartTime = fTime;
            for (int outLayer = 0; outLayer < _pDict_BerrPyramid.Count; outLayer++)
            {
                for (int inLayer = 0; inLayer < _pDict_BerrPyramid[outLayer].Length; inLayer++)
                {
                    _pDict_ArrowUp[outLayer][inLayer].ClearActionsQueue();
                    _pDict_BerrPyramid[outLayer][inLayer].ClearActionsQueue();
                    _pDict_BerryFonts[outLayer][inLayer].ClearActionsQueue();
                    _pDict_BerryShadow[outLayer][inLayer].ClearActionsQueue();

                    _pDict_ArrowUp[outLayer][inLayer].QueueFade(fTime,
                                                                _pDict_ArrowUp[outLayer][inLayer].GetFadeLevel(),
                                                                0.0f,
                                                                250.0f);
                    _pDict_BerrPyramid[outLayer][inLayer].QueueFade(fTime,
                                                                _pDict_BerrPyramid[outLayer][inLayer].GetFadeLevel(),
                                                                0.0f,
                                                                250.0f);
                    _pDict_BerryFonts[outLayer][inLayer].QueueFade(fTime,
                                                                _pDict_BerryFonts[outLayer][inLayer].GetFadeLevel(),
                                                                0.0f,
                                                                250.0f);
                    _pDict_BerryShadow[outLayer][inLayer].QueueFade(fTime,
                                                                _pDict_BerryShadow[outLayer][inLayer].GetFadeLevel(),
                                                                0.0f,
                                                                250.0f);


                }
            }

            _pSprite_BigBerry.ClearActionsQueue();
            _pSprite_BerryWin.ClearActionsQueue();
            _pSprite_BerryWinShine.ClearActionsQueue();
            _pSprite_BerryWinShine.QueueKillParticles(fTime);
            _pSprite_TopBerryFont.ClearActionsQueue();

            _pSprite_BigBerry.QueueFade(fTime, _pSprite_BigBerry.GetFadeLevel(), 0.0f, 250.0f);
            _pSprite_BerryWin.QueueFade(fTime, _pSprite_BerryWin.GetFadeLevel(), 0.0f, 250.0f);
            _pSprite_BerryWinShine.QueueFade(fTime, _pSprite_BerryWinShine.GetFadeLevel(), 0.0f, 250.0f);
            _pSprite_TopBerryFont.QueueFade(fTime, _pSprite_TopBerryFont.GetFadeLevel(), 0.0f, 250.0f);

            // fTime is never advanced here, so outside insta-spins the result is also 0, and
            // PerformOutro's next steps begin as these 250 ms fades start.
            return _bInstaSpinsEnabled ? 0.0f : fTime - fStartTime;

        }
        //Instaclibrate the back to pickem overlay if player,
        //skips all animations related to berry pick em outro.
        private void ResetDictionaires(int iStartLocationForRect)
        {
            // Moves each berry back to the center of its rect, walking rows in list order and
            // raising the rect index once per berry. Starting at 51 reproduces the 51 to 77 layout
            // from the constructor. The scatter methods read each berry's mid position as the end
            // point of its flight, so this puts the targets back in place.
            for (int outerLayer = 0; outerLayer < _pDict_BerrPyramid.Count; outerLayer++)
            {
                for (int innerLayer = 0; innerLayer < _pDict_BerrPyramid[outerLayer].Length; innerLayer++)
                {
                    _pDict_BerrPyramid[outerLayer][innerLayer].SetMidPosition(
                                                   _pAssetMap.cl_pCoords.GetRect(iStartLocationForRect).Center());
                    iStartLocationForRect++;
                }
            }
        }
        //Counter to calculate how long the enries 
        //countup period lasts. Used to set duration's
        //for countups depending on how many times the
        //total bet the win amount is.
        private float GetCountUpDuration(long WinAmount)
        {
            // Integer division, so any fraction is dropped: a win of 350 on a total bet of 100
            // gives 3, winType 4, and a 13000 ms roll-up. A win of 99 on 100 gives 0 and 2000 ms,
            // and 7 times the bet or more is capped at 40000 ms.
            long winMultiplier = WinAmount / _iTotalBetAmount;
            int winType = 0;
            float fDuration = 0.0f;

            if (winMultiplier >= 7)
            {
                winType = 8;
            }
            else if (winMultiplier >= 6)
            {
                winType = 7;
            }
            else if (winMultiplier >= 5)
            {
                winType = 6;
            }
            else if (winMultiplier >= 4)
            {
                winType = 5;
            }
            else if (winMultiplier >= 3)
            {
                winType = 4;
            }
            else if (winMultiplier >= 2)
            {
                winType = 3;
            }
            else if (winMultiplier >= 1)
            {
                winType = 2;
            }
            else
            {
                // Also reached when the multiplier is negative, which gives the shortest, 2000 ms,
                // roll-up.
                winType = 1;
            }

            switch (winType)
            {
                case 1:
                // Shares case 1, so any winType not listed also gets 2000 ms.
                default:
                    fDuration = 2000.0f;
                    break;

                case 2:
                    fDuration = 4000.0f;
                    break;

                case 3:
                    fDuration = 8000.0f;
                    break;

                case 4:
                    fDuration = 13000.0f;
                    break;

                case 5:
                    fDuration = 22000.0f;
                    break;

                case 6:
                    fDuration = 28000.0f;
                    break;

                case 7:
                    fDuration = 32000.0f;
                    break;

                case 8:
                    fDuration = 40000.0f;
                    break;
            }

            return fDuration;
        }
        #endregion
        #region ITreeOfEternalFortuneBerryPickemMediaController Functions..........
        //The first Animation of the Section, plays title card for berry pick feature
        //displaying there current level.
        public float PerformIntroAnimation(float fTime)
        {
            // Queues the opening sequence from fTime. It waits 550 ms, plays the moonlight card,
            // calibrates the board in, plays the three-position berry landing, then the berry win
            // with its shine and big berry, and fades the banners out. It returns the total span.
            // With insta-spins on it returns 0 at once and queues nothing.
            if (_bInstaSpinsEnabled)
               return 0.0f;

            float fStartTime = fTime;
            float fDuration = _pSprite_MoonLightTrans.GetAnimatingTileMap().GetAnimationDuration();
            float fTallyUpSubstactor = 250.0f;
            float fDurationFadeInOut = 550.0f;
            fTime = fTime + fDurationFadeInOut;
            // These samples are read later by PerformOutro and SkipPayout through _pCelebrate.
            _pCelebrate.BangUps = _pAssetMap.pSample_BonusRollup;
            _pCelebrate.Stinger = _pAssetMap.pSample_BonusTerminator;

            // Zero-duration fade: the card appears fully at the moment its animation starts.
            _pSprite_MoonLightTrans.QueueFade(fTime,
                                              _pSprite_MoonLightTrans.GetFadeLevel(),
                                              1.0f,
                                              0.0f);
            _pSprite_MoonLightTrans.QueueStartAnimation(fTime);
            // The next step starts 250 ms before the card's animation ends, so the two overlap.
            fTime += (fDuration - fTallyUpSubstactor);
            // CalibrateToPickem adds 0, so this step only adds the 550 ms gap, while the 500 ms
            // reel fade runs during that gap.
            fTime += CalibrateToPickem(fTime, true) + fDurationFadeInOut;
            _pAssetMap.pSample_BonusMusic.SetVolume(50.0f);
            _pAssetMap.pSample_BonusMusic.Loop();
            // The roll-up sample starts looping here, and the outro later fades it in and stops it
            // through _pSprite_Sounds.
            _pCelebrate.BangUps.Loop(0);
            // The berry change sound is placed 800 ms (550 + 250) before the landing animation
            // starts, so it plays during the calibration gap.
            _pSprite_Sounds.QueuePlaySound((fTime - (fDurationFadeInOut + fTallyUpSubstactor)),
                                           _pAssetMap.pSamples_BerryChanges[_BerryPicked]);
            _pSprite_BerryPickSide.QueueFade(fTime,
                                             _pSprite_BerryPickSide.GetFadeLevel(),
                                             1.0f,
                                             0.0f);
            _pSprite_BerryPickSide.QueueStartAnimation(fTime);
            // The landing animation is cut 550 ms short: the landing sprite is hidden and the
            // berry win shown at that point.
            fTime += _pSprite_BerryPickSide.GetAnimatingTileMap().
                                            GetAnimationDuration() -
                                            fDurationFadeInOut;
            _pSprite_BerryPickSide.QueueFade(fTime,
                                             _pSprite_BerryPickSide.GetFadeLevel(),
                                             0.0f,
                                             0.0f);
            _pSprite_BerryWin.QueueFade(fTime,
                                        _pSprite_BerryWin.GetFadeLevel(),
                                        1.0f,
                                        0.0f);
            _pSprite_BerryWin.QueueStartAnimation(fTime);
            // The shine and big berry appear 1200 ms before the berry win animation ends.
            fTime += _pSprite_BerryWin.GetAnimatingTileMap().GetAnimationDuration() - 1200.0f;
            _pSprite_BerryWinShine.QueueFade(fTime,
                                             _pSprite_BerryWinShine.GetFadeLevel(),
                                             1.0f,
                                             0.0f); 
            _pSprite_BerryWinShine.QueueStartAnimation(fTime);


            _pSprite_BigBerry.QueueFade(fTime,
                                        _pSprite_BigBerry.GetFadeLevel(),
                                        1.0f,
                                        0.0f);
            for (int x = 0; x < _pSprites_Banner.Length; x++)
            {
                _pSprites_Banner[x].QueueFade(fTime,
                                              _pSprites_Banner[x].GetFadeLevel(),
                                              0.0f,
                                              fDurationFadeInOut);
            }
            // A further hold equal to the moonlight card's length is added after the shine starts,
            // before the returned span ends.
            fTime += fDuration;

            return fTime - fStartTime;
        }
        //Plays where the player is waiting for the player to pick
        //a berry for the bonus round.  Scatters out the berries over
        //the top of the goldern berry symbol on the three position
        //berry picking level
        public float PerformWaitingForPick()
        {
            // Queues the scatter of the current row from the present clock time and shows the
            // grand prize on the top font. With insta-spins on it returns 0 and queues nothing,
            // unlike ResetForNewPick, which still queues its scatter.
            if (_bInstaSpinsEnabled)
                return 0.0f;

            float fStartTime = PhantomUtil.PhantomGetTimeMS();
            float fStartTimePyrmidInterval = fStartTime;
            float fPyrmidintervalMod = fStartTime;
            int yPos;
            int rand = _rowr_PickABerry.GetNextIndex();
            // Grand prize for the berry colour times the bet per line, so _lBetPerLine must
            // already be set by InitMediaController.
            long guaranteedWin = _pMathModel.lGetBonusRoundCreditGrandPrize(_BerryPicked) * _lBetPerLine;
            PhantomPoint midPosition;
            PhantomSprite[] berryPyrmind = _pDict_BerrPyramid[_iLayer];
            string moneyStringGrandPrize = HydraUtil.GetMoneyStringFromPennies(guaranteedWin,
                                                                               true,
                                                                               _lBetPerLine >= 100,
                                                                               false,
                                                                               1);
            float fDuration = 500.0f;

            _pSprite_TopBerryFont.QueueChangeText(fStartTime, moneyStringGrandPrize);
            _pSprite_TopBerryFont.QueueFade(fStartTime, 
                                            _pSprite_TopBerryFont.GetFadeLevel(),
                                            1.0f,
                                            0.0f);

            //Pyrmind animation queing
            for (yPos = berryPyrmind.Length - 1; yPos >= 0; yPos--)
            {
                // Each berry flies from the center of rect 46 to its current mid position, so
                // ResetDictionaires must have put the berries at their rect centers first.
                midPosition = berryPyrmind[yPos].GetMidPosition();
                berryPyrmind[yPos].QueueSkewedParabola(fStartTimePyrmidInterval,
                                                       _pAssetMap.cl_pCoords.GetRect(46).Center(),
                                                       midPosition,
                                                       -0.3f,
                                                       fDuration);
                berryPyrmind[yPos].QueueFade(fStartTimePyrmidInterval, berryPyrmind[yPos].GetFadeLevel(),
                                             1.0f,
                                             0.0f);
                berryPyrmind[yPos].QueuePlaySound(fStartTimePyrmidInterval,
                                                  _pAssetMap.pSamples_BonusBerryPopulate[0]);
                // Start times are spread across 500 ms: with 7 berries each one leaves about 71.4
                // ms after the one before, the last berry first because the loop counts down.
                fStartTimePyrmidInterval += fDuration / berryPyrmind.Length;
            }
            // All berries pop and start animating together, 500 ms after the first one left, even
            // though the later ones are still in flight.
            fStartTime += fDuration;
            foreach (PhantomSprite berry in berryPyrmind)
            {
                PhantomSample popAnimation = _pAssetMap.pSamples_BonusBerryPopulate[1];
                berry.QueuePlaySound(
                        fStartTime,
                        popAnimation);
                berry.QueueStartAnimation(fStartTime);
            }
            // The returned span is 500 ms plus one berry animation, taken from berry 0 since all
            // berries in a row use the same composition.
            fStartTime += berryPyrmind[0].GetAnimatingTileMap().GetAnimationDuration();

            // Played straight away rather than queued, so the prompt sounds as the scatter begins.
            _pAssetMap.pSamples_BerryPickPrompt[rand].Play();
            return fStartTime - fPyrmidintervalMod;
        }
        //Called to the controller when player makes pick, or by the
        //controller if the player scipts the pick, and it needs to
        //finalize out the intervals of the pick and user interaction.
        public float PerformClick(PhantomPoint pPoint, float fTime)
        {
            // Reveals the picked berry and then, one at a time, every other berry in the row, each
            // reveal taking 500 ms (0 under insta-spins). The click position must fall inside a
            // rect of the current row unless insta-spins is on; otherwise no berry is chosen. The
            // return value covers all reveals plus the picked arrow's animation.
            int count;
            float fColorToTransitionDuration = _bInstaSpinsEnabled ? 0.0f : 500.0f;
            float StartTime = fTime;

            // Counting down means that if several rects contain the point, the lowest index is the
            // one kept.
            for (count = _pDict_BerryPyramidRects[_iLayer].Length - 1; count >= 0; count--)
            {
                //If player clicks land on the closet berry, can skip ahead and animation of
                //normal picking will resume in insta spin mode.
                if (_pDict_BerryPyramidRects[_iLayer][count].Contains(pPoint) ||
                    (_bInstaSpinsEnabled && count == _pDict_BerryPyramidRects[_iLayer].Length - 1))
                {
                    // Under insta-spins the last berry is chosen first, and a rect that holds the
                    // point and is checked later in the countdown replaces it.
                    _iLocationOfClick = count;
                }
                
                //So if this is the count, we change coler to nocolor mis mode...
                //we chnage the duration of the color modifier to instant 0, which
                //in return, can spend the fTime updates twice once for when the 
                // strings are changes, the other for when the animation are 
                //hapening.
                if (count == _iLocationOfClick)
                {
                    // The picked berry is drawn in the first pass of Draw, without its shadow.
                    _pDict_bShouldRenderDifferently[_iLayer][count] = true;
                    //if not a high win or grand prize, the sparkle should remian on the
                    //chosen berry
                    if (_pPrize_SelectedPrize[_iLayer].iPrizeType == 0 ||
                        _pPrize_SelectedPrize[_iLayer].iPrizeType == 2)
                    {
                        _pDict_ArrowUp[_iLayer][count].QueueFade(fTime,
                                                                 _pDict_ArrowUp[_iLayer][count].GetFadeLevel(),
                                                                 0.35f,
                                                                 fColorToTransitionDuration);
                    }

                    //Grand and High Win Font change
                    if (_pPrize_SelectedPrize[_iLayer].iPrizeType == 2 ||
                        _pPrize_SelectedPrize[_iLayer].iPrizeType == 3)
                    {
                        // Text is set straight away rather than queued, so it is there before the
                        // font fades in.
                        _pDict_BerryFonts[_iLayer][count].SetText("COLLECT ALL");
                        _pDict_BerryFonts[_iLayer][count].QueuePlaySound(fTime, _pAssetMap.pSample_CollectAll);
                    }
                    else
                    {
                        _pDict_BerryFonts[_iLayer][count].SetText(
                            HydraUtil.GetMoneyStringFromPennies(_pPrize_SelectedPrize[_iLayer].iPrizeValue,
                                                                 true,
                                                                 (_lBetPerLine >= 100),
                                                                 false,
                                                                 1));
                    }
                    //Count up to win tally gong off on click.
                    _pCelebrate.SpoofCountUp(_pPrize_SelectedPrize[_iLayer].iPrizeValue,
                                             fColorToTransitionDuration,
                                             fTime);
                    _pDict_BerryFonts[_iLayer][count].QueueFade(fTime,
                                                             _pDict_BerryFonts[_iLayer][count].GetFadeLevel(),
                                                             1.0f,
                                                             fColorToTransitionDuration);
                    _pDict_BerryShadow[_iLayer][count].QueueFade(fTime,
                                                                 _pDict_BerryShadow[_iLayer][count].GetFadeLevel(),
                                                                 0.2f,
                                                                 fColorToTransitionDuration);
                    _pDict_BerryShadow[_iLayer][count].QueuePlaySound(fTime, _pAssetMap.pSample_BerrySelected);
                    //=================
                    //Rest to strings.
                    fTime += fColorToTransitionDuration;
                }
            }

            for (count = _pDict_BerryPyramidRects[_iLayer].Length - 1; count >= 0; count--)
            {
                if (count != _iLocationOfClick)
                {
                    //So if it is a high or grand win, the berries will slowly gethte gold color
                    //overtime because they are both do win categories which means the player has won 
                    //an award and the play esdently randoml prizling across the top layers gets turnd off for two reasons
                    //that could hpapen at the end of a duration or hwne teh player makes a pick.
                    PhantomPickemPrize pPrize = _pPrizeList_Master[_iLayer].GetNext();
                    // When the selected prize is type 2 or 3, every berry in the row is flagged,
                    // so Draw puts them all in the shadowless first pass.
                    _pDict_bShouldRenderDifferently[_iLayer][count] = 
                                _pPrize_SelectedPrize[_iLayer].iPrizeType == 2||
                                _pPrize_SelectedPrize[_iLayer].iPrizeType == 3 ? true : false;

                    //Set the berry shadow to pure white, so we can use a color
                    //map of our choosing over the emitter and when it changes from
                    //the white into what ever the color is in question it will 
                    //show the prize value int he process, since it uses the same 
                    //duration as the color shift.
                    _pDict_BerryShadow[_iLayer][count].QueueFade(fTime,
                                                                _pDict_BerryShadow[_iLayer][count].GetFadeLevel(),
                                                                1.0f,
                                                                fColorToTransitionDuration);
                    _pDict_BerryShadow[_iLayer][count].QueuePlaySound(fTime, _pAssetMap.pSample_NonPickedBerryReveal);

                    //================================================
                    //So if it is not a high win, or grand win, this cloer should fade, but if it is
                    //a high win or grand win, the blue prel going across the top disappears over 
                    //the first color fade duration.
                    if (pPrize.iPrizeType == 0 || pPrize.iPrizeType == 2)
                    {
                        (_pDict_ArrowUp[_iLayer][count].GetAnimatingTileMap() as AnimatingAEComposition).
                                                        ReplaceLayerWithPhantomSprite(0, new PhantomSprite(), false);
                        _pDict_ArrowUp[_iLayer][count].QueueFade(fTime,
                                                                 _pDict_ArrowUp[_iLayer][count].GetFadeLevel(),
                                                                 0.2f,
                                                                 fColorToTransitionDuration);
                    }

                    //Grand and High Win Font change
                    if (pPrize.iPrizeType == 2 ||
                        pPrize.iPrizeType == 3)
                    {
                        _pDict_BerryFonts[_iLayer][count].SetText("COLLECT ALL");
                    }
                    else
                    {
                        // The fourth formatting argument here is true, while for the picked berry
                        // it is false.
                        _pDict_BerryFonts[_iLayer][count].SetText(
                            HydraUtil.GetMoneyStringFromPennies(pPrize.iPrizeValue,
                                                                 true,
                                                                 (_lBetPerLine >= 100),
                                                                 true,
                                                                 1));
                    }
                    _pDict_BerryFonts[_iLayer][count].QueueFade(fTime,
                                                             _pDict_BerryFonts[_iLayer][count].GetFadeLevel(),
                                                             0.7f,
                                                             fColorToTransitionDuration);
                    //Rest to strings.
                    fTime += fColorToTransitionDuration;
                }
            }
            //The arow bllick up top, is also stopeed over the course of the first fade,
            //the one used to set the berry to pure white.
            if (_pPrize_SelectedPrize[_iLayer].iPrizeType == 0 ||
                _pPrize_SelectedPrize[_iLayer].iPrizeType == 2)
            {
                (_pDict_ArrowUp[_iLayer][_iLocationOfClick].GetAnimatingTileMap() as AnimatingAEComposition).
                                                         ReplaceLayerWithPhantomSprite(0, _pSprite_Sparkle, false);
                // The sparkle placed in layer 0 of the picked arrow moves with that arrow's
                // animation; this runs only for selected prize types 0 and 2.
                _pDict_ArrowUp[_iLayer][_iLocationOfClick].QueueStartAnimation(fTime);
                _pSprite_Sparkle.QueueFade(fTime,
                                   _pSprite_Sparkle.GetFadeLevel(),
                                   1.0f,
                                   fColorToTransitionDuration);
                _pSprite_Sparkle.QueueStartAnimation(fTime);
                _pSprite_Sparkle.QueuePlaySound(fTime, _pAssetMap.pSample_ArrowBlink);
                _pSprite_Sparkle.QueuePlaySound(fTime, _pAssetMap.pSample_ArrowAwarded);
            }

            // Added whatever the prize type, so the return always includes the picked arrow's
            // animation length.
            fTime += _pDict_ArrowUp[_iLayer][_iLocationOfClick].GetAnimatingTileMap().GetAnimationDuration();

            return _bInstaSpinsEnabled ? 0.0f : fTime - StartTime;
        }
        //Tells the controller that it is over and to perform the outro,
        public float PerformOutro(float fTime)
        {
            // Queues the closing sequence from fTime: pyramid fade-out, the progressive for
            // selected types 0 and 2, the tally roll-up with its sounds and music, a 3000 ms hold,
            // a 2000 ms fade-out, then another 3000 ms. Example: a 350 win on a bet of 100 with
            // type 1 gives 13000 + 3000 + 3000 = 19000 ms, and 12250 ms more when the progressive
            // plays.
            if (_bInstaSpinsEnabled)
                return 0.0f;

            long WinAmount = CreditsWon;
            float fStartTime = fTime;
            // CreditsWon must be set before this call, because it sets both the roll-up length and
            // the amount counted.
            float fRollUpDuration = GetCountUpDuration(WinAmount);
            int i;
            fTime += FadeOutPickemSprites();

            //Play the progressive animation for the
            //prize types that lead on to it.
            if (_pPrize_SelectedPrize[_iLayer].iPrizeType == 0 ||
                _pPrize_SelectedPrize[_iLayer].iPrizeType == 2)
            {
                // PerformProgressive reads the selected prize of the next row, so this path needs
                // a prize list beyond the current row.
                fTime += PerformProgressive(fTime);
            }
            //Fade out progressive animationation.
            _pSprite_Progressive.QueueFade(fTime,
                                           _pSprite_Progressive.GetFadeLevel(),
                                           0.0f,
                                           500.0f);
            // The four emitter sprites are faded starting from the progressive sprite's fade
            // level, not from their own.
            _pSprites_ProgTopParticles[0].QueueFade(fTime,
                                                    _pSprite_Progressive.GetFadeLevel(),
                                                    0.0f,
                                                    500.0f);
            _pSprites_ProgTopParticles[1].QueueFade(fTime,
                                                   _pSprite_Progressive.GetFadeLevel(),
                                                   0.0f,
                                                   500.0f);
            _pSprites_ProgBottomParticles[0].QueueFade(fTime,
                                                  _pSprite_Progressive.GetFadeLevel(),
                                                  0.0f,
                                                  500.0f);
            _pSprites_ProgBottomParticles[1].QueueFade(fTime,
                                                  _pSprite_Progressive.GetFadeLevel(),
                                                  0.0f,
                                                  500.0f);

            //Following fadeing in the win tally so play player
            //can see the total bonus winnings with all three
            //berry selections, with appropriate multipliers
            _pSprite_BonusTallyRight.QueueFade(fTime,
                                               _pSprite_BonusTallyRight.GetFadeLevel(),
                                               0.65f,
                                               500.0f);
            _pSprite_TallyScreen.QueueFade(fTime, _pSprite_TallyScreen.GetFadeLevel(),
                                          1.0f,
                                          500.0f);
            _pSprite_TallyFont.QueueFade(fTime,
                                         _pSprite_TallyFont.GetFadeLevel(),
                                         1.0f,
                                         500.0f);
            //Return to normal view of banners, so player
            //can see the win tally.
            for (i = 0; i < _pSprites_Banner.Length; i++)
            {
                _pSprites_Banner[i].QueueFade(fTime,
                                             _pSprites_Banner[i].GetFadeLevel(),
                                             1.0f,
                                             500.0f);
            }
            //Tallies up bonus winnigns and play player
            //congratulations in numbers of flashing lights!
            _pSprite_Sounds.QueueFadeInSound(fTime,
                                             250.0f,
                                             _pCelebrate.BangUps,
                                             true, 100);
            // The accumulator is reset and then given the whole win, to count over fRollUpDuration
            // starting at fTime; Update copies its value into the tally font every frame.
            _pAccum_PrizeAwarded.Reset();
            _pAccum_PrizeAwarded.Add(WinAmount,
                                     fRollUpDuration,
                                     fTime);
            // Roll-up sound stops and the stinger plays exactly when the count-up finishes.
            fTime += fRollUpDuration;
            _pSprite_Sounds.QueueStopSound(fTime, _pCelebrate.BangUps);
            _pSprite_Sounds.QueuePlaySound(fTime, _pCelebrate.Stinger);

            //Bonus round fader out, the full count up is finished and 
            // full tallt desplayed for bonus.
            _pSprite_Sounds.QueueFadeOutSound(
                       fTime,
                       50.0f,
                       _pAssetMap.pSample_BonusMusic,
                       false);
            _pSprite_Sounds.QueuePlaySound(fTime,
                                           _pAssetMap.pSample_BonusMusicOutro);
            // The full tally stays on screen for 3000 ms before the 2000 ms fade-out starts.
            fTime = fTime + 3000.0f;
            _pSprite_TallyScreen.QueueFade(fTime,
                                           _pSprite_TallyScreen.GetFadeLevel(),
                                           0.0f,
                                           2000.0f);
            _pSprite_BonusTallyRight.QueueFade(fTime,
                                               _pSprite_BonusTallyRight.GetFadeLevel(),
                                               0.0f,
                                               2000.0f);
            _pSprite_TallyFont.QueueFade(fTime,
                                          _pSprite_TallyFont.GetFadeLevel(),
                                          0.0f,
                                          2000.0f);

            for (i = 0; i < _pSprites_Banner.Length; i++)
            {
                _pSprites_Banner[i].QueueFade(fTime,
                                             _pSprites_Banner[i].GetFadeLevel(),
                                             0.0f,
                                             2000.0f);
            }
            // The last 3000 ms starts when the fade-out starts, so it includes that fade's 2000
            // ms.
            fTime = fTime + 3000.0f;

            return fTime - fStartTime;
        }
        /// <summary>
        /// Plays the progressive award: the next row's prize is counted instantly, and 1250 ms
        /// later the big berry, shine and top font are hidden and the progressive composition and
        /// its four emitters fade in over 250 ms and start. An 11000 ms hold follows, so outside
        /// insta-spins it always returns 12250. _pPrize_SelectedPrize needs an entry at _iLayer +
        /// 1, or the list index throws ArgumentOutOfRangeException.
        /// </summary>
        private float PerformProgressive(float fTime)
        {
            if (_bInstaSpinsEnabled)
                return 0.0f;

            float fProgDuration = 1000.0f;
            float fStartTime = fTime;
            // A duration of 0 makes the celebration counter jump straight to the added value.
            _pCelebrate.SpoofCountUp(_pPrize_SelectedPrize[_iLayer + 1].iPrizeValue,
                                     0.0f,
                                     fTime);
            _pSprite_TopBerryFont.QueuePlaySound(fTime, _pAssetMap.pSample_ProgressiveAwarded);
            fTime += fProgDuration + 250.0f;
            //Get rid of that big anit and sparkle thing if it was up.
            _pSprite_BigBerry.QueueFade(fTime,
                                        _pSprite_BigBerry.GetFadeLevel(),
                                        0.0f,
                                        0.0f);
            _pSprite_BerryWinShine.QueueFade(fTime,
                                             _pSprite_BerryWinShine.GetFadeLevel(),
                                             0.0f,
                                             0.0f);
            _pSprite_TopBerryFont.QueueFade(fTime,
                                     _pSprite_TopBerryFont.GetFadeLevel(),
                                     0.0f,
                                     0.0f);
            //Fade in the progressive animation.
            _pSprite_Progressive.QueueFade(fTime,
                                           _pSprite_Progressive.GetFadeLevel(),
                                           1.0f,
                                           250.0f);
            // As in PerformOutro, the emitter fades start from the progressive sprite's fade
            // level.
            _pSprites_ProgTopParticles[0].QueueFade(fTime,
                                                    _pSprite_Progressive.GetFadeLevel(),
                                                    1.0f,
                                                    250.0f);
            _pSprites_ProgTopParticles[1].QueueFade(fTime,
                                                    _pSprite_Progressive.GetFadeLevel(),
                                                    1.0f,
                                                    250.0f);
            _pSprites_ProgBottomParticles[0].QueueFade(fTime,
                                                       _pSprite_Progressive.GetFadeLevel(),
                                                       1.0f,
                                                       250.0f);
            _pSprites_ProgBottomParticles[1].QueueFade(fTime,
                                                       _pSprite_Progressive.GetFadeLevel(),
                                                       1.0f,
                                                       250.0f);

            _pSprite_Progressive.QueueStartAnimation(fTime);
            _pSprites_ProgTopParticles[0].QueueStartAnimation(fTime);
            _pSprites_ProgTopParticles[1].QueueStartAnimation(fTime);
            _pSprites_ProgBottomParticles[0].QueueStartAnimation(fTime);
            _pSprites_ProgBottomParticles[1].QueueStartAnimation(fTime);

            fTime += 11000.0f;

            return fTime - fStartTime;
        }
        //Called to controller before it is started,
        public void Reset()
        {
            //Reset Variables.
            _iLayer = 0;
            // Must run before InitializePrizeList, because it empties the selected prizes that
            // InitializePrizeList fills. It also returns every row to the top, clears every render
            // flag and moves all berries back to rects 51 to 77.
            _lCreditsWon = 0;
            // -1 marks that no berry has been picked in the current row.
            _iLocationOfClick = -1;
            _bHasSkipped = false;

            //Reset the rendering of selection color.
            for (int outer = 0; outer < _pDict_bShouldRenderDifferently.Count; outer++)
            {
                for (int inner = 0; inner < _pDict_bShouldRenderDifferently[outer].Length; inner++)
                {
                    _pDict_bShouldRenderDifferently[outer][inner] = false;
                }
            }
            //Reset Rects.
            ResetDictionaires(51);

            //Reset Random Prize Feature.
            _pPrize_SelectedPrize.Clear();
        }

        //Called to the controller after the entire animation is over
        public void EndBonus()
        {
        }


        //Called to update the controller.
        public void Update()
        {
            // Advances every sprite once per frame. It uses the sprites created by
            // InitMediaController, so that method must have run first.
            _pSprite_BerryPickBG.Update();
            _pSprite_ReelBackground.Update();
            // The reel background and cover copy the control sprite's fade level before the
            // control sprite is updated this frame, so they use the level reached by the previous
            // frame's update.
            _pSprite_ReelBackground.SetFadeLevel(_pSprite_Control.GetFadeLevel());
            _pSprite_ReelCover.Update();
            _pSprite_ReelCover.SetFadeLevel(_pSprite_Control.GetFadeLevel());
            for (int x = 0; x < _pSprites_Banner.Length; x++)
            {
                _pSprites_Banner[x].Update();
            }

            _pSprite_Progressive.Update();
            for (int z = 0; z < _pSprites_ProgTopParticles.Length; z++)
            {
                _pSprites_ProgTopParticles[z].Update();
                _pSprites_ProgBottomParticles[z].Update();
            }

            _pSprite_BerryWinShine.Update();
            _pSprite_BerryWin.Update();
            _pSprite_BerryPickSide.Update();
            _pSprite_MoonLightTrans.Update();
            _pSprite_TallyScreen.Update();
            _pSprite_BonusTallyRight.Update();
           
            _pCelebrate.UpdateAccumulator();
            // After a skip the text set by SkipPayout is left alone; otherwise the tally font
            // shows the accumulator value every frame.
            if (_bHasSkipped == false)
            {
                _pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies(
                                        _pAccum_PrizeAwarded.GetCurrentValue(),
                                        true,
                                        _lBetPerLine >= 100,
                                        true,
                                        1));
            }
            _pSprite_TallyFont.Update();
            // The accumulator advances after its value is read, so the text shown lags by one
            // update.
            _pAccum_PrizeAwarded.Update();

            _pSprite_Sparkle.Update();
            _pSprite_BigBerry.Update();

            _pSprite_TopBerryFont.Update();
            
            _pSprite_Sounds.Update();
            _pSprite_Control.Update();

            // Every row is updated, not only the current one, so fades queued on earlier rows keep
            // running.
            for (int outerLayer = 0; outerLayer < _pDict_BerrPyramid.Count; outerLayer++)
            {
                for (int innerLayer = 0; innerLayer < _pDict_BerrPyramid[outerLayer].Length; innerLayer++)
                {
                    _pDict_BerrPyramid[outerLayer][innerLayer].Update();
                    _pDict_ArrowUp[outerLayer][innerLayer].Update();
                    _pDict_BerryFonts[outerLayer][innerLayer].Update();
                    _pDict_BerryShadow[outerLayer][innerLayer].Update();
                }
            }
        }
        //Called to draw the reel plate layer of the composition.
        public void DrawReelPlateLayer()
        {
            // Draws only the reel background; Draw itself never draws it.
            _pSprite_ReelBackground.Draw();
        }
        //Called to draw the cover that goes on top, until it is faded out.
        public void DrawReelCover()
        {
            // Draws only the reel cover, whose fade level Update ties to the control sprite.
            _pSprite_ReelCover.Draw();
        }
        //If we've won something, then draw one of the winning
        //compositions.
        public void Draw()
        {
            // The white box, banners and progressive art always draw. Everything else draws only
            // after InitMediaController has created the berry win sprite.
            _pSprite_BerryPickBG.Draw();
            for (int x = 0; x < _pSprites_Banner.Length; x++)
            {
                _pSprites_Banner[x].Draw();
            }
            _pSprite_Progressive.Draw();
            for (int z = 0; z < _pSprites_ProgTopParticles.Length; z++)
            {
                _pSprites_ProgTopParticles[z].Draw();
                _pSprites_ProgBottomParticles[z].Draw();
            }

            if (_pSprite_BerryWin != null)
            {
                _pSprite_BerryWinShine.Draw();
                _pSprite_BerryWin.Draw();
                _pSprite_BerryPickSide.Draw();
                _pSprite_BigBerry.Draw();
                _pSprite_TopBerryFont.Draw();
                _pSprite_MoonLightTrans.Draw();
                _pSprite_TallyScreen.Draw();
                _pSprite_BonusTallyRight.Draw();
                _pSprite_TallyFont.Draw();
                //RenderInMoreColorImage
                for (int outerLayer = 0; outerLayer < _pDict_BerrPyramid.Count; outerLayer++)
                {
                    for (int innerLayer = 0; innerLayer < _pDict_BerrPyramid[outerLayer].Length; innerLayer++)
                    {
                        // First pass: flagged berries are drawn without their shadow sprite.
                        if (_pDict_bShouldRenderDifferently[outerLayer][innerLayer])
                        {
                            _pDict_BerrPyramid[outerLayer][innerLayer].Draw();
                            _pDict_ArrowUp[outerLayer][innerLayer].Draw();
                            _pDict_BerryFonts[outerLayer][innerLayer].Draw();
                        }
                    }
                }

                // Second pass: unflagged berries are drawn with their shadows, so they show over
                // any flagged berry drawn earlier.
                for (int outerLayer = 0; outerLayer < _pDict_BerrPyramid.Count; outerLayer++)
                {
                    for (int innerLayer = 0; innerLayer < _pDict_BerrPyramid[outerLayer].Length; innerLayer++)
                    {
                        if (!_pDict_bShouldRenderDifferently[outerLayer][innerLayer])
                        {
                            _pDict_BerrPyramid[outerLayer][innerLayer].Draw();
                            _pDict_BerryShadow[outerLayer][innerLayer].Draw();
                            _pDict_ArrowUp[outerLayer][innerLayer].Draw();
                            _pDict_BerryFonts[outerLayer][innerLayer].Draw();
                        }
                    }
                }
                // The sparkle is drawn last, so it sits over every berry.
                _pSprite_Sparkle.Draw();
            }
        }
        //Moves on to the next layer of the pyramid and scatters
        //its berries out; returns the time that transition takes.
        public float ResetForNewPick()
        {
            // Moves to the next row before anything else, so the caller must check BonusShouldEnd
            // first; going past row 5 indexes outside the pyramid lists. Unlike
            // PerformWaitingForPick, it queues the scatter even under insta-spins, returns 0 in
            // that case, and does not change the top font.
            _iLayer++;
            // Clears the previous row's pick so PerformClick starts with no berry chosen.
            _iLocationOfClick = -1;
            float fStartTime = PhantomUtil.PhantomGetTimeMS();
            float fStartTimePyrmidInterval = fStartTime;
            float fPyrmidintervalMod = fStartTime;
            int yPos;
            int rand = _rowr_PickABerry.GetNextIndex();
            PhantomSprite[] berryPyrmind = _pDict_BerrPyramid[_iLayer];
            PhantomPoint midPosition;
            float fDuration = 500.0f;

            
            //Pyrmind animation queing
            for (yPos = berryPyrmind.Length - 1; yPos >= 0; yPos--)
            {
                midPosition = berryPyrmind[yPos].GetMidPosition();
                berryPyrmind[yPos].QueueSkewedParabola(fStartTimePyrmidInterval,
                                                       _pAssetMap.cl_pCoords.GetRect(46).Center(),
                                                       midPosition,
                                                       -0.3f,
                                                       fDuration);
                berryPyrmind[yPos].QueueFade(fStartTimePyrmidInterval,
                                             berryPyrmind[yPos].GetFadeLevel(),
                                             1.0f,
                                             0.0f);
                berryPyrmind[yPos].QueuePlaySound(fStartTimePyrmidInterval,
                                                  _pAssetMap.pSamples_BonusBerryPopulate[0]);
                fStartTimePyrmidInterval += fDuration / berryPyrmind.Length;
            }

            // The new row starts with every berry unflagged, so Draw shows all of them with their
            // shadows.
            for (int x = 0; x < _pDict_bShouldRenderDifferently[_iLayer].Length; x++)
            {
                _pDict_bShouldRenderDifferently[_iLayer][x] = false;
            }


            fStartTime += fDuration;
            foreach (PhantomSprite berry in berryPyrmind)
            {
                PhantomSample popAnimation = _pAssetMap.pSamples_BonusBerryPopulate[1];
                berry.QueuePlaySound(
                        fStartTime,
                        popAnimation);
                berry.QueueStartAnimation(fStartTime);
            }
            // Returns 500 ms of flight plus one berry animation, the same span
            // PerformWaitingForPick returns.
            fStartTime += berryPyrmind[0].GetAnimatingTileMap().GetAnimationDuration();
            _pAssetMap.pSamples_BerryPickPrompt[rand].Play();
            return _bInstaSpinsEnabled ? 0.0f : fStartTime - fPyrmidintervalMod;
        }
        //Called to to if it is legal to click inside the bonus round screen.
        public bool IsClickInsideButton(PhantomPoint pPoint)
        {
            // Only the current row's rects are tested, so clicks on earlier rows return false.
            for (int x = 0; x < _pDict_BerryPyramidRects[_iLayer].Length; x++)
            {
                if (_pDict_BerryPyramidRects[_iLayer][x].Contains(pPoint))
                    return true;
            }
            return false;
        }
        //Called when player clicks to skip ahead.
        public float SkipPayout()
        {
            // Ends the bonus at once: the tally font is set to the full CreditsWon, sounds are
            // stopped or played immediately, and most bonus sprites have their queues cleared and
            // fade out from now+3000 ms. After 1000 ms more, the board calibrates back to the
            // reels and 1000 ms is added. Outside insta-spins that returns 3000 + 1000 + 0 + 1000
            // = 5000 ms.
            float fStartTime = PhantomUtil.PhantomGetTimeMS();
            float fStartTimeForTransition = fStartTime;
            string creditsValue = HydraUtil.GetMoneyStringFromPennies(_lCreditsWon, true,
                                                                    _lBetPerLine >= 100, true,
                                                                    1);
            //Making shore that all sounds are cut.
            _bHasSkipped = true;
            //Setting the font see 
            _pSprite_TallyFont.SetText(creditsValue);
            // Sample calls here run immediately rather than through the action queue, so the audio
            // changes at the moment of the skip.
            if (_pAssetMap.pSample_ProgressiveAwarded.IsPlaying())
            { 
                _pAssetMap.pSample_ProgressiveAwarded.Stop();
            }
            _pCelebrate.BangUps.Stop();
            _pCelebrate.Stinger.Play();
            _pAssetMap.pSample_BonusMusic.Stop();
            if (!_pAssetMap.pSample_BonusMusicOutro.IsPlaying())
            {
                _pAssetMap.pSample_BonusMusicOutro.Play();
            }

            //Bonus round fader out, the full count up is finished and 
            // full tallt desplayed for bonus.
            fStartTime = fStartTime + 3000.0f;
            //==========================================
            //Bunch of color transitions here like berry win parciles, 
            //progressive partciles, all liquids that is clear
            _pSprite_Progressive.ClearActionsQueue();
            // Queues are cleared before new fades are added, so actions queued by PerformOutro,
            // such as later tally fades or the music outro, cannot run after the skip.
            _pSprite_TallyScreen.ClearActionsQueue();

            _pSprites_ProgTopParticles[0].ClearActionsQueue();
            _pSprites_ProgTopParticles[1].ClearActionsQueue();
            _pSprites_ProgBottomParticles[0].ClearActionsQueue();
            _pSprites_ProgBottomParticles[1].ClearActionsQueue();

            // Particles are queued to die at the same moment the fades begin.
            _pSprites_ProgTopParticles[0].QueueKillParticles(fStartTime);
            _pSprites_ProgTopParticles[1].QueueKillParticles(fStartTime);
            _pSprites_ProgBottomParticles[0].QueueKillParticles(fStartTime);
            _pSprites_ProgBottomParticles[1].QueueKillParticles(fStartTime);
            //=========================================
            //Bunch of color transitions here like berry win particles, 
            //progressive partciles, also all things sls clear.
            _pSprite_BigBerry.ClearActionsQueue();
            _pSprite_BerryWin.ClearActionsQueue();
            _pSprite_BerryWinShine.ClearActionsQueue();
            _pSprite_BerryWinShine.QueueKillParticles(fStartTime);
            _pSprite_TopBerryFont.ClearActionsQueue();
            _pSprite_BonusTallyRight.ClearActionsQueue();


            // Clearing the sound timeline drops any queued roll-up, stinger or music actions from
            // PerformOutro.
            _pSprite_Sounds.ClearActionsQueue();
            _pSprite_TallyFont.ClearActionsQueue();

            //******************************************************************//
            //Clear queues first, then we need to make sure that we get these values in in zero
            //not in mild fashion.
            //setting the progressive to instant fade out, removing the column of sparkles!
            _pSprite_Progressive.QueueFade(fStartTime,
                                           _pSprite_Progressive.GetFadeLevel(),
                                           0.0f,
                                           250.0f);
            _pSprite_TallyScreen.QueueFade(fStartTime,
                                           _pSprite_TallyScreen.GetFadeLevel(),
                                           0.0f,
                                           750.0f);
            _pSprite_BonusTallyRight.QueueFade(fStartTime,
                                               _pSprite_BonusTallyRight.GetFadeLevel(),
                                               0.0f,
                                               750.0f);
            _pSprite_TallyFont.QueueFade(fStartTime,
                                          _pSprite_TallyFont.GetFadeLevel(),
                                          0.0f,
                                          750.0f);
            _pSprite_BigBerry.QueueFade(fStartTime, _pSprite_BigBerry.GetFadeLevel(),
                                        0.0f,
                                        750.0f);
            _pSprite_BerryWin.QueueFade(fStartTime, _pSprite_BerryWin.GetFadeLevel(),
                                        0.0f,
                                        750.0f);
            _pSprite_BerryWinShine.QueueFade(fStartTime,
                                             _pSprite_BerryWinShine.GetFadeLevel(),
                                             0.0f,
                                             750.0f);
            _pSprite_TopBerryFont.QueueFade(fStartTime, _pSprite_TopBerryFont.GetFadeLevel(),
                                     0.0f, 
                                     750.0f);

            //You can fade out banner action stack, loop through banners.
            for (int i = 0; i < _pSprites_Banner.Length; i++)
            {
                _pSprites_Banner[i].ClearActionsQueue();
                // Banners are faded here because CalibrateToPickem skips them once _bHasSkipped is
                // true.
                _pSprites_Banner[i].QueueFade(fStartTime,
                                              _pSprites_Banner[i].GetFadeLevel(),
                                              0.0f,
                                              750.0f);
            }
            fStartTime = fStartTime + 1000.0f;
            //*******************************************************************//
            fStartTime += CalibrateToPickem(fStartTime, false);
            fStartTime += 1000.0f;
            return _bInstaSpinsEnabled ? 0.0f : fStartTime - fStartTimeForTransition;
        }
        //Called to set the Prize List that player will win from when they make theri
        //pick
        public void InitializePrizeList(List<PhantomPickemPrizeList> pPrizeList, long betPerLine)
        {
            //Assigning the prize ist to the media controler for out manipulation of it.
            _pPrizeList_Master = pPrizeList;
            // Stores the caller's list itself, not a copy, so each GetNext call here and in
            // PerformClick advances the caller's lists. The first prize drawn from each list
            // becomes that row's selected prize, added after whatever is already there, which is
            // why Reset must empty the selected prizes first.
            for (int x = 0; x < _pPrizeList_Master.Count; x++)
            {
                _pPrize_SelectedPrize.Add(_pPrizeList_Master[x].GetNext());
            }
        }
        //Don't call update after this...
        public float GetEndTime()
        {
            // Queues the full outro from the present clock time, then 1000 ms, calibration back to
            // the reels, and 1000 ms. Example: a 19000 ms outro gives 21000. With insta-spins on,
            // PerformOutro queues nothing and the clock reading taken at entry is returned instead
            // of a duration.
            float fStartTime = PhantomUtil.PhantomGetTimeMS();
            float fStartTimeForOutroDuration = fStartTime;
            fStartTime += PerformOutro(fStartTime);
            fStartTime += 1000.0f;
            fStartTime += CalibrateToPickem(fStartTime, false);
            fStartTime += 1000.0f;
            return _bInstaSpinsEnabled ? fStartTimeForOutroDuration : (fStartTime - fStartTimeForOutroDuration);
        }
        //Used hydra made to prepare to play  the bonus feature again, sind Hydra initialize media
        //controller is only called once on game bootup.
        public void InitMediaController(int iPicked,
                                        long lBetPerLine,
                                        long lTotalBetAmount)
        {
            // Prepares the controller for a new bonus and must run before Update, Draw or any
            // Perform call. It stores the pick and bet values and builds the colour-specific
            // sprites: berry win, tally font, tally screen, top font, big berry and shine. It also
            // rebuilds every pyramid berry and shadow in the chosen colour.
            _BerryPicked = iPicked;
            _lBetPerLine = lBetPerLine;
            _iTotalBetAmount = lTotalBetAmount;
            AnimatingAEComposition ae_BerryPyrmind;
            PhantomTexture pBerryTexture;
           
            // As in CreatePyrmindDictionary, 1 picks blue assets and any other value picks gold.
            ae_BerryPyrmind = (_BerryPicked == 1) ? _pAssetMap.ae_BeryPyramidBlue :
                                                    _pAssetMap.ae_BerryPyramidGold;
            pBerryTexture = (_BerryPicked == 1) ? _pAssetMap.pTextures_BerryShadow[0] :
                                                    _pAssetMap.pTextures_BerryShadow[1];
            //Berry Win Animations.
            _pSprite_BerryWin = _TEFUtils.CreateAeCompSprite((_BerryPicked == 1) ? _pAssetMap.ae_BlueBerryWin : _pAssetMap.ae_GoldBerryWin,
                                                             _pAssetMap.cl_pCoords.GetRect(0), 0.0f);
            _pSprite_TallyFont = _TEFUtils.CreateFontSprite((_BerryPicked == 1) ? _pAssetMap.pFont_BlueBerryWinTally : _pAssetMap.pFont_GoldBerryWinTally,
                                                                   _pAssetMap.cl_pCoords.GetRect(108), 0.0f);
            _pSprite_TallyScreen = _TEFUtils.CreateTextureSprite(_pAssetMap.pTexture_BonusWinTally,
                                                                 _pAssetMap.cl_pCoords.GetRect(107),
                                                                 0.0f);
            _pSprite_TopBerryFont = _TEFUtils.CreateFontSprite((_BerryPicked == 1) ? _pAssetMap.pFont_BlueBerryWinTally : _pAssetMap.pFont_GoldBerryWinTally,
                                                                     _pAssetMap.cl_pCoords.GetRect(46), 0.0f);
            // _BerryPicked is used as an index here, so it must be in range for
            // pTextures_BerryWin.
            _pSprite_BigBerry = _TEFUtils.CreateTextureSprite(_pAssetMap.pTextures_BerryWin[_BerryPicked],
                                                                _pAssetMap.cl_pCoords.GetRect(46),
                                                                0.0f);
            _pSprite_BerryWinShine = _TEFUtils.CreateAeCompSprite((_BerryPicked == 1) ? _pAssetMap.ae_BerryLandBlueEFX.Clone() as AnimatingAEComposition :
                                                                                        _pAssetMap.ae_BerryLandGoldEFX.Clone() as AnimatingAEComposition,
                                                                _pAssetMap.cl_pCoords.GetRect(46), 0.0f);
            // Additive blending for the shine composition.
            _pSprite_BerryWinShine.SetAdditive(true);
            //Setting up the Berry Pyrmid.
            for (int outLayer = 0; outLayer < _pDict_ArrowUp.Count; outLayer++)
            {
                for (int inLayer = 0; inLayer < _pDict_ArrowUp[outLayer].Length; inLayer++)
                {
                    // Each berry gets a fresh Clone so its animation state is its own, replacing
                    // the composition from the previous bonus.
                    _pDict_BerrPyramid[outLayer][inLayer].CreateFromAnimatingTileMap(ae_BerryPyrmind.Clone()
                                                                    as AnimatingAEComposition);
                    _pDict_BerryShadow[outLayer][inLayer].CreateFromPhantomTexture(pBerryTexture);
                }
            }
        }
        #endregion
        #region Read Only Functions.................................
        /// <summary>
        /// Reports whether the round should stop after the current pick. The bonus continues only
        /// when a later prize list exists, the row is not 5 and the selected prize is type 0 or 2.
        /// Example: with 6 lists, row 2 and type 0 gives false, while row 5 or any type 1 or 3
        /// gives true.
        /// </summary>
        public bool BonusShouldEnd()
        {
            //Check to see if you can actaully pick again, or if it is time for the bonus
            //round to go away automatically like in a a base game Win or in the 2nd layer of 
            //berry pick em.
            if (_iLayer < _pPrizeList_Master.Count - 1 && _iLayer != 5)
            {
                // Prize types 1 and 3 end the round early, even with rows left.
                return (_pPrize_SelectedPrize[_iLayer].iPrizeType == 1 ||
                       _pPrize_SelectedPrize[_iLayer].iPrizeType == 3) ? true : false;
            }
            //Else, there are no layers left to pick from, so the bonus ends.
            return true;
        }
        #endregion
        #endregion
    }
}
