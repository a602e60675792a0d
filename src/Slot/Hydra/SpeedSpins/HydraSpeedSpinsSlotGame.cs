/*
 * Drives a speed-spins slot game with two master reel sets: the base-game set at list index 0 and
 * the free-spins set at index 1, each holding nine ordinary reels plus a jackpot reel built by a
 * subclass. GetAppropriateMasterReelSet picks between the two sets by m_bDoingFreeSpins.
 * InitBaseGameCoords, InitPhantomSprites, InitDashboard and InitReelSet all read
 * assetMap_SpeedSpins, so InitializeAssetMaps must run before any of them. During a spin, landed
 * reels feed HandleReelLandedEvent, and UpdateSpinningReelsState queues a payout whenever the
 * active mini set pays. The post-spin event then shifts the master set to its next mini set, until
 * the reverse-helm set raises bFinalCheckPayoutStatusToFinishSpin. After payouts, three or more
 * bonus symbols queue trans-in, free-spins and payout tasks, or a retrigger while in free spins;
 * InitBonus and UpdateBonus dispatch these by bonus ID and wait on queued sprite fades before
 * calling CheckPayoutStatus.
 */
using System.Linq;
using UnityEngine;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Blade;


namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins
{
    public abstract partial class HydraSpeedSpinsSlotGame : HydraReelSlotGame
    {   //asset maps that are exclusively needed for speed spins will be defined here...
        /// <summary>
        /// Blade asset map, created in InitializeAssetMaps; it supplies the celebration manager,
        /// the bell sample and the bonus-guarantee texture.
        /// </summary>
        protected Blade.HydraBladeAssetMap pAssetMap_Blade;
        /// <summary>
        /// Speed-spins asset map that owns the coordinate loader, textures, fonts and sounds used
        /// by nearly every other method here; it is null until InitializeAssetMaps has run.
        /// </summary>
        protected HydraSpeedSpinsAssetMap assetMap_SpeedSpins;
        
        //the following sprites will be used across all speed spins game subclasses...
        protected PhantomSprite pSprite_NineLines = null;
        /// <summary>
        /// Built from an animating tile map and kept transparent until an odd-indexed reel lands
        /// with picture-pay anticipation; each landing sets it back to transparent.
        /// </summary>
        protected PhantomSprite pSprite_Anticipation = null;
        /// <summary>
        /// Dimming layer shown behind the free-spins award text, faded to 0.3 when trans-in A
        /// starts and cleared after the player clicks.
        /// </summary>
        protected PhantomSprite pSprite_DarkenedOverlay = null;
        /// <summary>
        /// Full-screen flash faded in and out around the transitions into and out of free spins; it
        /// is drawn last in RenderGameOverlay so it covers everything else.
        /// </summary>
        protected PhantomSprite pSprite_FreeSpinTrans = null;
        protected PhantomSprite pSprite_TouchToStart = null;
        protected PhantomSprite pSprite_Retrigger = null;
        protected PhantomSprite pSprite_FreeSpinAwardedFont = null;
        protected PhantomSprite pSprite_BonusGuarantee = null;
        /// <summary>
        /// Offset added to the free-spins win before it is compared with ten times the total bet,
        /// in both InitTransOutBonus and AddFreeSpinWinInfoToRelevantPaylineList; at zero the raw
        /// win is compared.
        /// </summary>
        protected long i64BonusGuaranteeOffset = 0;
        /// <summary>
        /// Set in InitTransOutBonus from the same test that AddFreeSpinWinInfoToRelevantPaylineList
        /// uses to raise a small free-spins win.
        /// </summary>
        protected bool bUseBonusGuarantee = false;

        /// <summary>
        /// Latches the first mouse-up during trans-in A so that later clicks don't queue the
        /// fade-out again; ResetSpinBasedVariables clears it each spin.
        /// </summary>
        protected bool bUserHasClicked = false;
        /// <summary>
        /// Set when a retrigger is queued and used to keep the trans-out bonus from being queued on
        /// that same spin; it is cleared each spin.
        /// </summary>
        protected bool bHasRetriggered = false;

        public HydraReelSet.DelegateHandleReelLandedEvent handler;
        /// <summary>
        /// Gates the post-spin shift while in free spins: CalibrateFreeSpins clears it and
        /// ResetSpinBasedVariables sets it again at the start of each free spin.
        /// </summary>
        protected bool bFSPostSpinEventEnabled = false;
        /// <summary>
        /// Once true, FirePostSpinEvent does nothing and NeedToDoPostSpinEvent stops restarting the
        /// spin, so the chain of mini-set shifts ends; ResetSpinBasedVariables clears it and
        /// CalibrateNormalSpins sets it.
        /// </summary>
        protected bool bFinalCheckPayoutStatusToFinishSpin = false;

        /// <summary>
        /// Never drawn; it only carries dummy and queued actions, so that ActionsComplete can serve
        /// as a timer for the transition bonuses. It advances because RenderReelPlateLayer updates
        /// it each frame.
        /// </summary>
        protected PhantomSprite pSprite_Timer = new PhantomSprite();
        protected long[] i64CurrentJackpotValues = new long[3];
        /// <summary>
        /// Three meter sprites and three text sprites, one pair per progressive level; the text is
        /// rebuilt every frame from GetJackpotValue.
        /// </summary>
        protected PhantomSprite[] pSprites_JackpotMeter = new PhantomSprite[3];
        protected PhantomSprite[] pSprites_JackpotFonts = new PhantomSprite[3];

        protected HydraSpeedSpinsSlotGame() : base() { }
        public override string GetSlotName()
        {
            return string.Empty;
        }
        /// <summary>
        /// Calls the base version first, then registers the speed-spins map before the blade map,
        /// so both maps share the same atlas and both are in assetMapManager.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            //init maps
            assetMap_SpeedSpins = new HydraSpeedSpinsAssetMap(atlas);
            assetMapManager.Add(assetMap_SpeedSpins);

            // Both maps are built from the same atlas field, so that atlas must already be set
            // when this runs.
            pAssetMap_Blade = new RENNOTIA.Foundation.Slot.Hydra.Blade.HydraBladeAssetMap(atlas);
            assetMapManager.Add(pAssetMap_Blade);
        }

        /// <summary>
        /// Lets the base set up its coordinates, then overwrites entry 0 of the base coordinate
        /// list with rect 0 of the speed-spins loader; assetMap_SpeedSpins must already exist.
        /// </summary>
        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();
            // ReplaceAt swaps an existing entry, so the base call above has to have filled index 0
            // first.
            pList_HydraBaseCoords.ReplaceAt(0, assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(0));
        }

        /// <summary>
        /// Creates every overlay and meter sprite once; most start at fade level 0, so later code
        /// only needs to queue fades rather than create sprites.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            int index = 0;
            CoordLoader c = assetMap_SpeedSpins.cl_SpeedSpinsCoords;

            //nine lines text sprite
            pSprite_NineLines = new PhantomSprite();
            pSprite_NineLines.CreateFromPhantomTexture(assetMap_SpeedSpins.pTexture_NineLinesText);
            pSprite_NineLines.SetMidPosition(c.GetRect(112).Center());

            //anticipation sprite
            pSprite_Anticipation = new PhantomSprite();
            pSprite_Anticipation.CreateFromAnimatingTileMap(assetMap_SpeedSpins.pAnim_Anticipation);
            // Kept invisible until HandleReelLandedEvent positions it over a reel and raises the
            // fade level to 1.
            pSprite_Anticipation.SetFadeLevel(0.0f);

            //free spins transition sprites
            pSprite_DarkenedOverlay = new PhantomSprite();
            pSprite_DarkenedOverlay.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
            pSprite_DarkenedOverlay.SetMidPositionXY(0.5f, 0.5f);
            // A small box texture centred on the screen and scaled by 20 so that it covers the
            // whole play area.
            pSprite_DarkenedOverlay.SetScale(20f);
            pSprite_DarkenedOverlay.SetFadeLevel(0f);

            pSprite_FreeSpinTrans = new PhantomSprite();
            pSprite_FreeSpinTrans.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_whiteBox);
            pSprite_FreeSpinTrans.SetMidPositionXY(0.5f, 0.5f);
            pSprite_FreeSpinTrans.SetScale(20f);
            pSprite_FreeSpinTrans.SetFadeLevel(0f);

            pSprite_TouchToStart = new PhantomSprite();
            pSprite_TouchToStart.CreateFromPhantomTexture(assetMap_SpeedSpins.pTexture_TouchToStart);
            // The touch-to-start and retrigger sprites share the same rect; they appear in
            // different bonuses, so they don't show at the same time.
            pSprite_TouchToStart.SetMidPosition(assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(115).Center());
            pSprite_TouchToStart.SetFadeLevel(0.0f);

            pSprite_Retrigger = new PhantomSprite();
            pSprite_Retrigger.CreateFromPhantomTexture(assetMap_SpeedSpins.pTexture_Retrigger);
            pSprite_Retrigger.SetMidPosition(assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(115).Center());
            pSprite_Retrigger.SetFadeLevel(0f);

            pSprite_FreeSpinAwardedFont = new PhantomSprite();
            // Created with empty text; InitTransInABonus and InitRetriggerBonus set the awarded
            // spin count just before they fade it in.
            pSprite_FreeSpinAwardedFont.CreateFromText(string.Empty, assetMap_SpeedSpins.pFont_FSAwarded);
            pSprite_FreeSpinAwardedFont.SetMidPosition(assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(117).Center());
            pSprite_FreeSpinAwardedFont.SetFadeLevel(0f);

            //init jackpot meters and their font sprites
            for (index = 0; index < 3; index++)
            {
                // Jackpot meters and their text start fully opaque, unlike the transition sprites,
                // because they are drawn on every frame of the reel plate.
                pSprites_JackpotMeter[index] = new PhantomSprite();
                pSprites_JackpotMeter[index].CreateFromPhantomTexture(assetMap_SpeedSpins.pTextures_JackpotMeters[index]);
                pSprites_JackpotMeter[index].SetFadeLevel(1.0f);

                pSprites_JackpotFonts[index] = new PhantomSprite();
                pSprites_JackpotFonts[index].CreateFromText(string.Empty, assetMap_SpeedSpins.pFont_Meter);
                pSprites_JackpotFonts[index].SetFadeLevel(1.0f);
            }

            //place the three jackpot sprites in their specified locations
            pSprites_JackpotMeter[0].SetMidPosition(c.GetRect(119).Center());
            pSprites_JackpotFonts[0].SetMidPosition(c.GetRect(123).Center());
            // Limits the jackpot text to the width of its rect, so long amounts are kept inside
            // the meter.
            pSprites_JackpotFonts[0].SetDrawWithinWidth(c.GetRect(123).w);

            pSprites_JackpotMeter[1].SetMidPosition(c.GetRect(118).Center());
            pSprites_JackpotFonts[1].SetMidPosition(c.GetRect(124).Center());
            pSprites_JackpotFonts[1].SetDrawWithinWidth(c.GetRect(124).w);

            pSprites_JackpotMeter[2].SetMidPosition(c.GetRect(116).Center());
            pSprites_JackpotFonts[2].SetMidPosition(c.GetRect(125).Center());
            pSprites_JackpotFonts[2].SetDrawWithinWidth(c.GetRect(125).w);
        
            //bonus guarantee sprite. by default, make it transparent.
            PhantomRect rBonusGuarantee = new PhantomRect(0.32265624f, 0.08888889f, 0.3546875f, 0.6097222f);
            // Placed at the centre of a rect written out in place rather than taken from the
            // coordinate loader; ShowBonusGuaranteeAsset shows and hides it.
            pSprite_BonusGuarantee = new PhantomSprite();
            pSprite_BonusGuarantee.CreateFromPhantomTexture(pAssetMap_Blade.pTexture_BonusGuarantee);
            pSprite_BonusGuarantee.SetMidPosition(rBonusGuarantee.Center());
            pSprite_BonusGuarantee.SetFadeLevel(0f);
        }
        /// <summary>
        /// Builds a fresh dashboard; when CONFIG_UsingInGameDashboard is false the dashboard is
        /// left with no buttons, elements or meters.
        /// </summary>
        protected override void InitDashboard()
        {
            CoordLoader c = assetMap_SpeedSpins.cl_SpeedSpinsCoords;

            pDashboard = new HydraDashboard();

            // Each element below is activated once for BASEGAME and once for FREESPINS, so that it
            // stays visible when the game switches modes.
            if (CONFIG_UsingInGameDashboard)
            {
                //help button
                pDashboard.ActivateButton
                (
                    (int)Playmode.INGAME, (int)DashButtonIndex.DASH_BUTTON_HELP,
                    assetMap_SpeedSpins.pTextures_HelpButton, c.GetRect(SSClipRectIndices.CLIP_RECT_DASH_HELP_BUTTON),
                    c.GetRect(SSClipRectIndices.CLIP_RECT_DASH_HELP_BUTTON).Center()
                );

                // Only the third sound slot is filled, with the second paychart button sample; the
                // first two are passed as null.
                pDashboard.SetSpecificButtonSounds
                (
                    (int)Playmode.INGAME, (int)DashButtonIndex.DASH_BUTTON_HELP,
                    null, null, assetMap_SpeedSpins.pSamples_PaychartButtons[1]
                );

                //total bet meter
                pDashboard.ActivateDashElement
                (
                    (int)Playmode.BASEGAME, (int)DashElementID.DASH_ELEMENT_TOTALBET,
                    assetMap_SpeedSpins.pTexture_TotalBetMeter, c.GetRect(SSClipRectIndices.CLIP_RECT_DASH_TOTAL_BET_METER).Center()
                );
                // The free-spins copy of the total-bet meter, using the same texture and position
                // as the base-game copy.
                pDashboard.ActivateDashElement
                (
                    (int)Playmode.FREESPINS, (int)DashElementID.DASH_ELEMENT_TOTALBET,
                    assetMap_SpeedSpins.pTexture_TotalBetMeter, c.GetRect(SSClipRectIndices.CLIP_RECT_DASH_TOTAL_BET_METER).Center()
                );

                //win meter
                pDashboard.ActivateDashElement
                (
                    (int)Playmode.BASEGAME, (int)DashElementID.DASH_ELEMENT_LASTWIN,
                    assetMap_SpeedSpins.pTexture_WinMeter, c.GetRect(SSClipRectIndices.CLIP_RECT_DASH_WIN_METER).Center()
                );
                pDashboard.ActivateDashElement
                (
                    (int)Playmode.FREESPINS, (int)DashElementID.DASH_ELEMENT_LASTWIN,
                    assetMap_SpeedSpins.pTexture_WinMeter, c.GetRect(SSClipRectIndices.CLIP_RECT_DASH_WIN_METER).Center()
                );

                //credits meter
                pDashboard.ActivateDashElement
                (
                    (int)Playmode.BASEGAME, (int)DashElementID.DASH_ELEMENT_BANKROLL,
                    assetMap_SpeedSpins.pTexture_BankrollMeter, c.GetRect(SSClipRectIndices.CLIP_RECT_DASH_CREDIT_METER).Center()
                );
                pDashboard.ActivateDashElement
                (
                    (int)Playmode.FREESPINS, (int)DashElementID.DASH_ELEMENT_BANKROLL,
                    assetMap_SpeedSpins.pTexture_BankrollMeter, c.GetRect(SSClipRectIndices.CLIP_RECT_DASH_CREDIT_METER).Center()
                );
                // Element id 3 is passed as a raw number, with the bankroll texture and the credit
                // meter position, in both modes.
                pDashboard.ActivateDashElement
                (
                    (int)Playmode.BASEGAME, 3,
                    assetMap_SpeedSpins.pTexture_BankrollMeter, c.GetRect(SSClipRectIndices.CLIP_RECT_DASH_CREDIT_METER).Center()
                );
                pDashboard.ActivateDashElement
                (
                    (int)Playmode.FREESPINS, 3,
                    assetMap_SpeedSpins.pTexture_BankrollMeter, c.GetRect(SSClipRectIndices.CLIP_RECT_DASH_CREDIT_METER).Center()
                );

                // Raw meter ids 3 and 2 are paired with the credit and win font rects, and id 4
                // with the free-spins-remaining rect; each is given the same scale in every mode
                // where it is active.
                pDashboard.ActivateMeter
                (
                    (int)Playmode.BASEGAME, 3,
                    assetMap_SpeedSpins.pFont_Meter, c.GetRect(SSClipRectIndices.CLIP_RECT_DASH_CREDIT_FONT_SPOT)
                );
                pDashboard.ActivateMeter
                (
                    (int)Playmode.FREESPINS, 3,
                    assetMap_SpeedSpins.pFont_Meter, c.GetRect(SSClipRectIndices.CLIP_RECT_DASH_CREDIT_FONT_SPOT)
                );

                // The same scale factor is applied to every meter in both modes, so their text
                // sizes match.
                pDashboard.SetScaleForMeter
                (
                    (int)Playmode.BASEGAME, 3,
                    0.7907f
                );
                pDashboard.SetScaleForMeter
                (
                    (int)Playmode.FREESPINS, 3,
                    0.7907f
                );

                // Win meter text for both modes, placed in the win font rect.
                pDashboard.ActivateMeter
                (
                    (int)Playmode.BASEGAME, 2, 
                    assetMap_SpeedSpins.pFont_Meter, c.GetRect(SSClipRectIndices.CLIP_RECT_DASH_WIN_FONT_SPOT)
                );
                pDashboard.ActivateMeter
                (
                    (int)Playmode.FREESPINS, 2, 
                    assetMap_SpeedSpins.pFont_Meter, c.GetRect(SSClipRectIndices.CLIP_RECT_DASH_WIN_FONT_SPOT)
                );

                pDashboard.SetScaleForMeter
                (
                    (int)Playmode.BASEGAME, 2,
                    0.7907f
                );
                pDashboard.SetScaleForMeter
                (
                    (int)Playmode.FREESPINS, 2,
                    0.7907f
                );

                //free spins remaining dashboard
                pDashboard.ActivateDashElement
                (
                    (int)Playmode.FREESPINS, (int)DashElementID.DASH_ELEMENT_SPINSREMAINING,
                    assetMap_SpeedSpins.pTexture_FreeSpinsRemaining, c.GetRect(SSClipRectIndices.CLIP_RECT_DASH_FREE_SPINS_REMAINING_METER).Center()
                );

                // Remaining-spins text is activated only for FREESPINS, because the
                // spins-remaining element exists only in that mode.
                pDashboard.ActivateMeter
                (
                    (int)Playmode.FREESPINS, 4,
                    assetMap_SpeedSpins.pFont_Meter, c.GetRect(SSClipRectIndices.CLIP_RECT_DASH_REMAINING_FONT_SPOT)
                );
                pDashboard.SetScaleForMeter
                (
                    (int)Playmode.FREESPINS, 4,
                    0.7907f
                );
            }
        }
        /// <summary>
        /// Replaces the celebration manager with the blade celebrations, after the base setup.
        /// </summary>
        public override void InitCelebrations()
        {
            base.InitCelebrations();
            // The blade map's coordinates must be loaded before CreateBladeCelebrations reads
            // them.
            pAssetMap_Blade.InitCoords();

            // The celebrations are given the dashboard win meter rect and the win-amount rect from
            // the speed-spins coordinates; UpdatePayingOutState later reads and advances this
            // manager's accumulated value.
            pSlotCelebrationManager = pAssetMap_Blade.CreateBladeCelebrations
            (
                CONFIG_UsingInGameDashboard, false, true,
                assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(SSClipRectIndices.CLIP_RECT_DASH_WIN_METER), 
                assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetRect(SSClipRectIndices.CLIP_RECT_CELEBRATIONS_WIN_AMOUNT),
                assetMap_HydraBase
            );
        }
        /// <summary>
        /// Builds one master reel set and appends it to pListReelSets. GetAppropriateMasterReelSet
        /// addresses sets by list position (0 for base, 1 for free spins), so the base-game master
        /// set must be initialized first.
        /// </summary>
        protected override void InitReelSet
        (
            int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, 
            PhantomColor[] paylineColors, int[][] reelProbs
        )
        {
            HydraSpeedSpinsReelSet reelSet;
            int reelIndex = 0;
            CoordLoader c = assetMap_SpeedSpins.cl_SpeedSpinsCoords;

            //add the handler for reel landed events
            reelSet = new HydraSpeedSpinsReelSet();
            // Every landed reel calls back into HandleReelLandedEvent, and payouts take their
            // multiplier from GetMultiplierForPayout.
            reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
            reelSet.AttachPaylineShapes(paylines);        
            reelSet.SetReelSetID(reelSetID);
            reelSet.SetBetPerLine(betPerLine);
            reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
            // Uses a constant payline cycle rate, set to GetPaylineCycleInterval further down.
            reelSet.SetUseConstantPaylineCycleRate(true);

            reelSet.SetCoordinateArraysForReels(assetMap_SpeedSpins.pList_ReelSetCoords);
            reelSet.SetCoordinateArraysForReelFrames(assetMap_SpeedSpins.pList_ReelFrameCoords);
            reelSet.SetFinalReelGraphics(assetMap_SpeedSpins.pTexture_FinalReelBackground);
            reelSet.SetShiftSoundEffects(assetMap_SpeedSpins.pSamples_SlideSFX, assetMap_SpeedSpins.pSamples_SlideNotes);
            reelSet.AttachRenderAfterFirstSymbolsLayerDelegate(RenderAfterFirstSymbolsLayer);
            reelSet.AttachRenderAfterSecondSymbolsLayerDelegate(RenderAfterSecondSymbolsLayer);

            // Only the base-game master set gets the base skinny frame, base arrow and base
            // multiplier animations; every other ID takes the free-spins assets.
            if (reelSetID == (int)HydraSpeedSpinsReelSetIDIndices.SET_ID_BASE_GAME_MASTER_SET)
            {
                reelSet.AttachUnderlayTexture(assetMap_SpeedSpins.pTexture_BSReelFrame);
                reelSet.SetReelFramePosition(c.GetRect(SSClipRectIndices.CLIP_RECT_BS_REELS_FRAME).Center());

                reelSet.AttachSpeedSpinReelFrameAssets
                (
                    assetMap_SpeedSpins.pTexture_SpeedSpinReels, assetMap_HydraBase.pTexture_coloredBox, 
                    assetMap_SpeedSpins.pTexture_SkinnyFrame, assetMap_SpeedSpins.pTexture_SkinnyFrameArrow, 
                    assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(index: SSClipRectIndices.CLIP_RECT_BS_REELS_SKINNY_FRAME_ARROW).Center(), 
                    assetMap_SpeedSpins.pTexture_SkinnyFrameBackground, assetMap_SpeedSpins.pFont_Meter,
                    assetMap_SpeedSpins.pList_BaseMultiplierAnims, assetMap_SpeedSpins.pTileMap_MiniInfoText
                );

                reelSet.AttachTenthReelOverlay
                (
                    assetMap_SpeedSpins.pTexture_Reel10Top, assetMap_SpeedSpins.pTexture_Reel10Bottom
                );
            }
            else
            {
                //attach assets specific to free spins plate...
                reelSet.AttachUnderlayTexture(assetMap_SpeedSpins.pTexture_FSReelFrame);
                // The free-spins plate is placed at the base-game reel frame rect, so both plates
                // sit in the same spot.
                reelSet.SetReelFramePosition(c.GetRect(SSClipRectIndices.CLIP_RECT_BS_REELS_FRAME).Center());

                // Same layout as the base branch, with the free-spins textures and multiplier
                // animations swapped in; the arrow position is still taken from the base arrow
                // rect.
                reelSet.AttachSpeedSpinReelFrameAssets
                (
                    assetMap_SpeedSpins.pTexture_BonusSpeedSpinReels, assetMap_HydraBase.pTexture_coloredBox, 
                    assetMap_SpeedSpins.pTexture_BonusSkinnyFrame, 
                    assetMap_SpeedSpins.pTexture_FSSkinnyFrameArrow, 
                    assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(index: SSClipRectIndices.CLIP_RECT_BS_REELS_SKINNY_FRAME_ARROW).Center(), 
                    assetMap_SpeedSpins.pTexture_SkinnyFrameBackground, assetMap_SpeedSpins.pFont_Meter,
                    assetMap_SpeedSpins.pList_FSMultiplierAnims, assetMap_SpeedSpins.pTileMap_MiniInfoText
                );

                reelSet.AttachTenthReelOverlay
                (
                    assetMap_SpeedSpins.pTexture_Reel10Top, assetMap_SpeedSpins.pTexture_Reel10Bottom
                );
            }

            //calculate graphic offsets
            PhantomPoint keyCoord = c.GetRect(SSClipRectIndices.CLIP_RECT_BS_ARROW_POSITIONS).Center();
            PhantomPoint coord2 = c.GetRect(SSClipRectIndices.CLIP_RECT_FS_ARROW_POSITIONS).Center();
            // All offsets are measured from the centre of the base arrow rect. For example, a key
            // centre of (0.5, 0.5) and a free-spins arrow centre of (0.4, 0.5) give left = (-0.1,
            // 0).
            PhantomPoint left = new PhantomPoint(coord2.x - keyCoord.x, coord2.y - keyCoord.y);

            coord2 = c.GetRect(SSClipRectIndices.CLIP_RECT_SKINNY_FRAME_POSITIONS_TOP_1).Center();
            // Offset from the key point to the first top skinny-frame rect; the bottom offset
            // below is worked out the same way.
            PhantomPoint topOffset = new PhantomPoint(coord2.x - keyCoord.x, coord2.y - keyCoord.y);

            coord2 = c.GetRect(SSClipRectIndices.CLIP_RECT_SKINNY_FRAME_POSITIONS_BOTTOM_1).Center();
            PhantomPoint bottomOffset = new PhantomPoint(coord2.x - keyCoord.x, coord2.y - keyCoord.y);

            PhantomPoint top2Offset = topOffset;
            top2Offset.x += 0.0390625f;     //the x-coordinate is different for the second rect..

            PhantomPoint bottom2Offset = bottomOffset;
            bottom2Offset.x += 0.0390625f;  //the x-coordinate is different for the second rect..

            // The first width argument is the width of the first top skinny-frame rect, which the
            // set uses together with the five offsets.
            reelSet.SetGraphicOffsets
            (
                c.GetRect(SSClipRectIndices.CLIP_RECT_SKINNY_FRAME_POSITIONS_TOP_1).w,
                topOffset, bottomOffset, left, top2Offset, bottom2Offset
            );

            //add individual reels in the set...
            for (reelIndex = 0; reelIndex < reelProbs.Length-1; reelIndex++)
            {
                // The loop stops one short of reelProbs.Length, leaving the last row for the
                // jackpot reel. With ten rows it builds reels 0 to 8 with three visible rows each,
                // and GetJackpotReel adds reel 9.
                HydraSlotReel reel = new HydraSlotReel
                (
                    reelIndex, symbols, reelProbs[reelIndex], 3,
                    GetRectForReel(reelSetID, reelIndex), true
                );

                // The clip rect is not tied to global scale, so each reel keeps the exact rect
                // from GetRectForReel.
                reel.SetClipRectTiedToGlobalScale(false);

                reelSet.Add(reel);
            }

            //coming up with the jackpot reel, which is populated differently in each game
            reelSet.Add(GetJackpotReel(reelSetID, reelProbs));

            // Only the base-game master set starts active, visible and broadcasting line info;
            // CalibrateFreeSpins and CalibrateNormalSpins swap these flags between the two sets
            // later.
            if (reelSetID == (int)HydraSpeedSpinsReelSetIDIndices.SET_ID_BASE_GAME_MASTER_SET)
            {
                //force the base game master set to be active, to begin with...
                reelSet.SetIsActive(true);
                reelSet.SetIsVisible(true);
                reelSet.SetDoBroadcastLineInfo(true);
            }
            else
            {
                //defaults for free spins mode...
                reelSet.SetIsActive(false);
                reelSet.SetIsVisible(false);
                reelSet.SetDoBroadcastLineInfo(false);
            }

            // Applied after the reels are added, with the interval supplied by
            // GetPaylineCycleInterval.
            reelSet.SetPaylineCycleRate(GetPaylineCycleInterval());

            //add the multipliers list
            PhantomArrayList<int> multList = new PhantomArrayList<int>();
            // The first four entries are the ordinary multipliers.
            multList.Add(1);
            multList.Add(2);
            multList.Add(3);
            multList.Add(5);

            //add a special multiplier at the end of the list to handle the 5x5x5 payout that would've been
            //assigned to line scatter
            multList.Add(1);
            // The trailing 1 is the extra entry that CreateScatterPayline's 5x5x5 line depends on,
            // so removing it or reordering the list would change that pay.
            reelSet.SetMultipliersList(multList);

            // Init runs after all reels and settings are attached, and the set is appended only
            // afterwards, so its list index matches the order of InitReelSet calls.
            reelSet.Init();
            pListReelSets.Add(reelSet);
        }
        /// <summary>
        /// Maps reel positions 0 to 9 to their reel clip rects from the speed-spins loader; iSetID
        /// does not affect the result.
        /// </summary>
        protected PhantomRect GetRectForReel(int iSetID, int iReelID)
        {
            switch (iReelID)
            {
                case 0: return assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(SSClipRectIndices.CLIP_RECT_REELS_1);
                case 1: return assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(SSClipRectIndices.CLIP_RECT_REELS_2);
                case 2: return assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(SSClipRectIndices.CLIP_RECT_REELS_3);
                case 3: return assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(SSClipRectIndices.CLIP_RECT_REELS_4);
                case 4: return assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(SSClipRectIndices.CLIP_RECT_REELS_5);
                case 5: return assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(SSClipRectIndices.CLIP_RECT_REELS_6);
                case 6: return assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(SSClipRectIndices.CLIP_RECT_REELS_7);
                case 7: return assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(SSClipRectIndices.CLIP_RECT_REELS_8);
                case 8: return assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(SSClipRectIndices.CLIP_RECT_REELS_9);
                case 9: return assetMap_SpeedSpins.cl_SpeedSpinsCoords.GetNewRect(SSClipRectIndices.CLIP_RECT_REELS_10);

                // Any index outside 0 to 9 gets a rect spanning (0, 0) to (1, 1).
                default: return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
            }
        }
        /// <summary>
        /// Runs once per landed reel: it plays the stop sound, decides on picture-pay anticipation
        /// and tells the active master set to proceed, adding any extra delay.
        /// </summary>
        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            base.HandleReelLandedEvent(iSetID, iReelID);

            // Taken once, so the animation start and the sound are queued for the same moment.
            float time = PhantomUtil.PhantomGetTimeMS();
            HydraSpeedSpinsReelSet activeSet = GetAppropriateMasterReelSet();
            // Each landing starts by hiding the anticipation sprite; it comes back only if this
            // reel triggers it again.
            pSprite_Anticipation.SetFadeLevel(0f);
            
            // In insta-spin mode the bonus landing animation hook is skipped.
            if (!bInstaSpinsEnabled)
            {
                PlayBonusLandingAnimation(iSetID, iReelID);
            }

            // When the set reports that this landing needs no handling, outside insta-spin, the
            // stop sound plays with argument 50 and Proceed is not called.
            if (!activeSet.ShouldHandleReelLandedEvent() && !bInstaSpinsEnabled)
            {
                // Returning here skips the anticipation logic and Proceed for this landing.
                assetMap_HydraBase.pSample_reelstop.Play(50);
                return;
            }

            assetMap_HydraBase.pSample_reelstop.Play();

            float extraDelayInMilliseconds = 0.0f;

            // Anticipation is checked only after odd-indexed reels, and not during a skill stop.
            // For example, reel 3 landing shows the effect over reel 4, whose clip rect centre
            // positions the sprite.
            if (iReelID % 2 == 1 && activeSet.GetShouldPicturePayAnticipationOccur() && !m_bDoingSkillStop)
            {
                if (!bInstaSpinsEnabled)
                {
                    // GetReel(iReelID + 1) needs a following reel, so this path expects an odd
                    // index below the last reel.
                    pSprite_Anticipation.SetMidPosition(activeSet.GetReel(iReelID + 1).GetClipRect().Center());
                    pSprite_Anticipation.QueueStartAnimation(time);
                    pSprite_Anticipation.QueuePlaySound(time, assetMap_SpeedSpins.pSample_ExpandAnticipation);
                    pSprite_Anticipation.SetFadeLevel(1f);
                    // Adds 1500 ms before the next reel, giving time for the anticipation
                    // animation.
                    extraDelayInMilliseconds += 1500.0f;
                }
            }
            else if (iReelID % 2 == 0 && !bInstaSpinsEnabled)
            {
                // An even-indexed landing cancels any pending anticipation actions and queues the
                // anticipation sound to stop.
                pSprite_Anticipation.ClearActionsQueue();
                pSprite_Anticipation.QueueStopSound(time, assetMap_SpeedSpins.pSample_ExpandAnticipation);
            }

            // Hands the landed reel and the extra delay (0 or 1500 ms) back to the master set,
            // which decides how the next reel lands.
            activeSet.Proceed(iReelID, extraDelayInMilliseconds);
        }
        /// <summary>
        /// Empty hook, called on each reel landing outside insta-spin mode, for subclasses that
        /// animate bonus symbols.
        /// </summary>
        protected virtual void PlayBonusLandingAnimation(int iSetID, int iReelID)
        {
        }
        /// <summary>
        /// The tenth reel, added after the nine main reels of each set: each game builds it from its
        /// own jackpot symbols and the last row of reelProbs.
        /// </summary>
        protected abstract HydraSlotReel GetJackpotReel(int reelSetID, int[][] reelProbs);
        /// <summary>
        /// Returns list index 1 while in free spins and 0 otherwise; the `as` cast gives null if
        /// the set at that index is not a HydraSpeedSpinsReelSet.
        /// </summary>
        protected HydraSpeedSpinsReelSet GetAppropriateMasterReelSet()
        {
            return pListReelSets.At(m_bDoingFreeSpins ? 1 : 0) as HydraSpeedSpinsReelSet;
        }
        /// <summary>
        /// Draws the nine-lines text and the three jackpot meters on top of the base reel plate,
        /// and updates pSprite_Timer every frame so its queued dummy actions move forward.
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();
            // Without this update, the transition bonuses that wait on
            // pSprite_Timer.ActionsComplete would not progress.
            pSprite_Timer.Update();
            pSprite_NineLines.Update();
            pSprite_NineLines.Draw();

            //jackpot meters
            for (int index = 0; index < 3; index++)
            {
                pSprites_JackpotMeter[index].Update();
                pSprites_JackpotMeter[index].Draw();

                // Amounts below this limit use the full credits string for the current
                // denomination; larger amounts switch to an abbreviated money string with one
                // argument set to 1.
                if (GetJackpotValue(index) < 100000000)
                {
                    pSprites_JackpotFonts[index].SetText (PhantomSlotUtil.GetCreditsString 
                        (
                            GetJackpotValue(index), (SlotMachineDenominations)m_eCurrentDenomination, 
                            m_bShowAsCash, false, (m_iBetPerLine < 100), m_iBetPerLine
                        )
                    );
                }
                else
                {
                    // Abbreviated form for large jackpots, passing whether the bet per line is at
                    // least 100.
                    pSprites_JackpotFonts[index].SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(GetJackpotValue(index), (m_iBetPerLine >= 100), true, 1));
                }

                pSprites_JackpotFonts[index].Update();
                pSprites_JackpotFonts[index].Draw();
            }
        }
        /// <summary>
        /// Empty hooks, attached to each reel set as render delegates, that run after the first and
        /// second symbol layers.
        /// </summary>
        protected virtual void RenderAfterFirstSymbolsLayer()
        {

        }
        protected virtual void RenderAfterSecondSymbolsLayer()
        {

        }
        /// <summary>
        /// Draws the overlays in a fixed order, with each sprite covering the ones before it:
        /// anticipation, dimming, prompt, retrigger, award count, bonus guarantee, then the
        /// full-screen flash.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            pSprite_Anticipation.Update();
            pSprite_Anticipation.Draw();
            pSprite_DarkenedOverlay.Update();
            pSprite_DarkenedOverlay.Draw();
            pSprite_TouchToStart.Update();
            pSprite_TouchToStart.Draw();
            pSprite_Retrigger.Update();
            pSprite_Retrigger.Draw();
            pSprite_FreeSpinAwardedFont.Update();
            pSprite_FreeSpinAwardedFont.Draw();
            pSprite_BonusGuarantee.Update();
            pSprite_BonusGuarantee.Draw();
            // Drawn last so that the white flash hides every other overlay while it is opaque.
            pSprite_FreeSpinTrans.Update();
            pSprite_FreeSpinTrans.Draw();
        }
        /// <summary>
        /// Spins only the master set that matches the current mode and records analytics for the
        /// spin.
        /// </summary>
        public override void SpinActiveReels()
        {
            HydraReelSet activeSet = pListReelSets[m_bDoingFreeSpins ? 1 : 0];
            // The insta-spin flag is copied into the set before each spin, so the set follows the
            // current mode.
            activeSet.m_bInstaSpinsEnabled = bInstaSpinsEnabled;
            activeSet.SpinAllReels( -1.0f, mathModel);

            RecordSlotAnalyticsThisSpin();
        }
        /// <summary>
        /// Optionally broadcasts the spin start, spins, then immediately runs the landing handler
        /// for every reel of the active mini set, so the spin resolves without waiting for reels to
        /// stop.
        /// </summary>
        public override void InstaSpinReels(bool bBroadcastSpinStarted)
        {
            if (bBroadcastSpinStarted)
            {
                // The free-spin flag in the event is true during free spins or when the spin was
                // not paid for.
                SlotEventDispatcher.Broadcast
                (
                    new SlotEventSpinStarted
                    (
                        m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine,
                        GetTotalBetAmount(true), GetMaxTotalBetAmount(true), (m_bDoingFreeSpins || !PaidForSpin()), 
                        GetTotalFeatureBet(), m_iLinesPerBet
                    )
                );
            }

            SpinActiveReels();
            // Must follow SpinActiveReels, so the landing events act on the mini set that was just
            // spun.
            DoInstaspinHandleReelLandedEventOnActiveMiniSet();
        }
        /// <summary>
        /// Calls the active mini set's own landing handler for each reel index from 0 up to its
        /// reel count; FirePostSpinEvent also uses it after a shift in insta-spin mode.
        /// </summary>
        public virtual void DoInstaspinHandleReelLandedEventOnActiveMiniSet()
        {
            HydraReelSet tempReelSet = pListReelSets[m_bDoingFreeSpins ? 1 : 0];
            HydraReelSet activeMiniSet = (tempReelSet as HydraSpeedSpinsReelSet).GetActiveMiniSet();

            for (int i = 0; i < activeMiniSet.GetNumberOfReels(); i++)
            {
                activeMiniSet.HandleReelLandedEvent(i);
            }
        }
        /// <summary>
        /// Clears the per-spin flags before a spin. It disables the bonus queue, and in free spins
        /// it turns the post-spin shift back on.
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            bFinalCheckPayoutStatusToFinishSpin = false;

            // Disabling the queue marks this spin's pre-pay, post-pay and paid-out flags as
            // already done, which keeps bonuses from starting while the reels spin.
            SetStateOfBonusQueue(false);

            bUserHasClicked = false;
            bHasRetriggered = false;

            // Turns back on what CalibrateFreeSpins turned off, so from this free spin onward
            // NeedToDoPostSpinEvent can allow shifts.
            if (m_bDoingFreeSpins)
            {
                bFSPostSpinEventEnabled = true;
            }

            //clear the "just left free spins" flag
            GetAppropriateMasterReelSet().SetJustLeftFS(false);
        }
        /// <summary>
        /// Called each frame while reels spin. If the master set is waiting for a payout, it either
        /// queues a payout or stops the reels; once nothing spins, it ends the spin and moves to
        /// showing payouts.
        /// </summary>
        public override void UpdateSpinningReelsState()
        {
            HydraSpeedSpinsReelSet activeSet = GetAppropriateMasterReelSet();

            // While waiting for payout, this decides whether the current mini set pays or the
            // reels can just be stopped.
            if (activeSet.GetIsWaitingForPayout())
            {
                // A pay exists when the mini set has dummy paylines at the current bet or the
                // master set has an eligible picture pay.
                if (CurrentMiniSetNeedsToPay((HydraSpeedSpinsReelSet)activeSet))
                {
                    bool bDoingHydraLine = ((HydraSpeedSpinsReelSet)GetAppropriateMasterReelSet()).GetActiveSetIndex() ==
                        (int)HydraSpeedSpinsReelSetIndices.SET_HYDRA_LINE;
                    // Checks row 2 of reel 9, the jackpot reel, against the subclass jackpot
                    // symbol index.
                    bool bHasJackpotSymbol = ((HydraSpeedSpinsReelSet)GetAppropriateMasterReelSet()).GetHydraSymbolImage(9, 2).GetIndex() == 
                        GetJackpotSymbolIndex();

                    if (bDoingHydraLine && bHasJackpotSymbol)
                    {
                        // The jackpot landing bonus is queued before the payout event, so it runs
                        // first.
                        AddJackpotLandingBonusToQueue();
                    }

                    // Payout with payline payouts turned on; CheckPayoutStatus then starts working
                    // through the queue.
                    AddPayoutEventToQueue(true);
                    CheckPayoutStatus();
                }
                else
                {
                    // With nothing to pay, the reels are stopped and the spin goes on to the
                    // branch below on a later frame.
                    activeSet.StopAllReels();
                }
            }
            else if (!activeSet.AnyReelIsSpinning())
            {
                // In insta-spin mode, the spin ends only once the set's control sprite actions are
                // complete.
                if (!bInstaSpinsEnabled || activeSet.GetControlSpriteActionsComplete())
                {
                    // Only the base game sets m_bNeedToCheckPayoutStatus here.
                    if (!m_bDoingFreeSpins)
                    {
                        m_bNeedToCheckPayoutStatus = true;
                    }
                        
                    //end the payline cycle, mainly in case it didn't lign up nicely before...
                    ((HydraSpeedSpinsReelSet)GetAppropriateMasterReelSet()).GetActiveMiniSet().EndPaylineCycle();

                    // The cleanup and the spin-ended broadcast happen before the queue is
                    // re-enabled and the post-pay bonuses are added.
                    PostSpinCleanup();
                    SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());

                    if (!bInstaSpinsEnabled)
                    {
                        // Music is stopped with a 250 ms argument, and only outside insta-spin
                        // mode.
                        StopStoryboardMusic(250f);
                    }

                    // Re-enabling the queue only sets the post-pay flag in the base game, or
                    // m_bSetPayoutTasks during free spins.
                    SetStateOfBonusQueue(true);

                    // The state changes before the winning lines are cleared and the post-pay
                    // bonuses are queued, so CheckPayoutStatus sees the payout state.
                    m_eGameState = GameStates.SHOWING_PAYOUTS;
                    ClearWinningLines();

                    // Queues any free-spins trigger, retrigger or trans-out tasks, then
                    // CheckPayoutStatus starts them.
                    AddPostPayBonusRoundsToQueue(GetRelevantTaskQueue());
                    CheckPayoutStatus();
                }
            }
        }
        /// <summary>
        /// Returns null unless a subclass overrides it; GetBonusTriggeredPay dereferences the
        /// result.
        /// </summary>
        protected virtual HydraSymbol GetBonusSymbol()
        {
            return null;
        }
        /// <summary>
        /// After the base rounds, three or more bonus symbols trigger free spins. In the base game
        /// this queues trans-in A, then the free-spins bonus, then a payout; during free spins it
        /// queues a retrigger instead. Trans-out is queued once no free spins remain.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);

            // The trigger needs more than two bonus symbols; for example, 3 triggers free spins,
            // but only 4 or more also add the scatter line.
            if (TriggerConditionsForFreeSpinsMet())
            {
                // Adds a scatter line only when four or more bonus symbols are present.
                CreateScatterPayline();

                if (!m_bDoingFreeSpins)
                {
                    // Taken before the lines are cleared, so it holds what the triggering spin has
                    // already counted up.
                    long iPayAmount = pSlotCelebrationManager.GetCurrentValue();
                    // Stores the bonus symbols' own pay as the free-spin win offset; the base
                    // GetBonusSymbol returns null, so this needs a subclass override.
                    iFreeSpinWinOffset = GetBonusTriggeredPay();

                    GetAppropriateMasterReelSet().ClearWinningLines();

                    if (iPayAmount > 0)
                    {
                        // Adds a text-only line showing the triggering spin's win, but only when
                        // that win is above zero.
                        WinningLineInfo line = new WinningLineInfo();
                        line.text = "Initiating Spin Win: " + PhantomSlotUtil.GetCreditsString
                            (
                                iPayAmount, SlotMachineDenominations.PENNY, m_bShowAsCash, false, !SlotGame.CONFIG_usingCredits, m_iBetPerLine
                            );

                        GetAppropriateMasterReelSet().AddWinningLine(line);
                        // Gives the master set the same amount, so it can show the initiating spin
                        // value.
                        GetAppropriateMasterReelSet().SetInitiatingSpinValue(iPayAmount);
                    }

                    // Queue order: trans-in A, then the free-spins bonus (which carries trans-in B
                    // in its own task queue), then a payout without paylines.
                    AddTransInABonusToQueue();
                    AddFreeSpinBonusToQueue();

                    //the trigger bonuses need to be added AFTER the payout event
                    AddPayoutEventToQueue(false);
                }
                else
                {
                    // Sets bHasRetriggered and makes the free-spins set cycle its master paylines.
                    AddRetriggerBonusToQueue();

                    //clear the winning lines before we fade or we'll see the scatter payline
                    ((HydraSpeedSpinsReelSet)GetAppropriateMasterReelSet()).ClearWinningLines();

                    //if retriggered, another payout event needs to be added
                    int iBonusCount = GetNumberOfSymbols
                        (
                            GetAppropriateMasterReelSet().GetReelSetID(), GetBonusSymbolIndex(), true
                        );
                    // Matches CreateScatterPayline's threshold: only a retrigger with four or more
                    // bonus symbols needs a payout for its scatter line.
                    if (iBonusCount >= 4)
                    {
                        AddPayoutEventToQueue(false);
                    }
                }
            }

            //doing free spins (and retrigger didn't just occur, which also has a transition back)
            if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bHasRetriggered)
            {
                // Queued only when no spins remain and no retrigger happened this spin, since a
                // retrigger adds more spins.
                AddTransOutBonusToQueue();
            }
        }
        protected virtual long GetBonusTriggeredPay()
        {
            return GetBonusSymbol().GetSymbolPay
            (
                GetAppropriateMasterReelSet().GetTotalNumberOfSymbolsOnReels(GetBonusSymbol().GetIndex(), false)
            ) * GetTotalBetAmount(false);
        }
        /// <summary>
        /// Builds one line from every visible scatter symbol on the active master set and pays the
        /// math model's scatter pay for the bonus count times the total bet.
        /// </summary>
        private void CreateScatterPayline()
        {
            int iBonusCount = GetNumberOfSymbols(GetAppropriateMasterReelSet().GetReelSetID(), GetBonusSymbolIndex(), true);

            // Fewer than four bonus symbols add no line.
            if (iBonusCount >= 4)
            {
                //do 5x5x5, which is added specially to the multiplier list in the reel set...
                PhantomArrayList<HydraSymbol> symbolsInPayline = new PhantomArrayList<HydraSymbol>();
                WinningLineInfo line = new WinningLineInfo();
                
                line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

                for (int reelIndex = 0; reelIndex < GetAppropriateMasterReelSet().GetNumberOfReels(); reelIndex++)
                {
                    // Rows are read from 1 up to the visible row count inclusive, the same
                    // indexing used by CreateWinningLineForBonus and the trans-in loops.
                    for (int rowIndex = 1; rowIndex < GetAppropriateMasterReelSet().GetNumberOfVisibleRowsForReel(reelIndex) + 1; rowIndex++)
                    {
                        HydraSymbol symbol = GetAppropriateMasterReelSet().GetHydraSymbolImage(reelIndex, rowIndex);

                        if (symbol.IsScatterSymbol())
                        {
                            line.AddSymbolOfInterest(reelIndex, rowIndex);
                            // The winning symbol is overwritten on each match, so the line keeps
                            // the last scatter found in reel-then-row order.
                            line.SetWinningHydraSymbol(symbol);
                            symbolsInPayline.Add(symbol);
                        }
                    }
                }

                line.winningSymbolCount = symbolsInPayline.Size();
                line.SetSymbolsInPayline(symbolsInPayline);

                // Payline index -1 and the fixed colour below keep this line apart from the shaped
                // paylines.
                line.paylineIndex = -1;
                line.payboxColor = new PhantomColor(0.98f, 0f, 0.482f, 1f);

                line.creditsWon = ((global::HydraSpeedSpinsMathModel)this.mathModel).GetScatterPay(iBonusCount) * this.GetTotalBetAmount(true);

                line.text = "Scatter Pays: " + HydraUtil.GetMoneyStringFromPennies
                    (
                        line.creditsWon, true, (m_iBetPerLine >= 100), true, 1
                    );

                GetAppropriateMasterReelSet().AddWinningLine(line);
            }
        }
        /// <summary>
        /// Queues the first transition into free spins; its triggered text shows for 2000 ms, or 5
        /// ms in insta-spin mode, and it uses the general task queue rather than a payout queue.
        /// </summary>
        private void AddTransInABonusToQueue()
        {
            BonusInformation bonInfo = new BonusInformation();

            //when transitioning into a free spin bonus, no graphics need to be removed, so no need to hide HUD...
            bonInfo.bHideHUDItems = false;

            bonInfo.bNeedsToShowPaylineInfo = false;
            bonInfo.bNeedToShowTriggeredText = true;
            bonInfo.eTaskType = BonusRoundTasks.BONUS;
            bonInfo.iUniqueID = (int)HydraSpeedSpinsBonusIDIndices.INFO_FS_TRANS_IN_A;
            // The short insta-spin duration keeps the triggered text from holding up the spin.
            bonInfo.fTimeToShowTriggered = bInstaSpinsEnabled ? 5f : 2000f;
            bonInfo.m_bUsePayoutTaskQueue = false;

            bonInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            // The line built from the bonus symbols is only stored on bonInfo, because
            // bNeedsToShowPaylineInfo is false here.
            CreateWinningLineForBonus(bonInfo);

            AddBonusToQueue(bonInfo, GetRelevantTaskQueue());
        }
        /// <summary>
        /// Second transition stage; AddFreeSpinBonusToQueue puts it into the free-spins bonus's own
        /// task queue rather than the main one.
        /// </summary>
        protected virtual void AddTransInBBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonInfo = new BonusInformation();

            bonInfo.eTaskType = BonusRoundTasks.BONUS;
            bonInfo.iUniqueID = (int)HydraSpeedSpinsBonusIDIndices.INFO_FS_TRANS_IN_B;
            bonInfo.fTimeToShowTriggered = 0.0f;
            bonInfo.fTimeToTransitionOutOf = 0.0f;
            bonInfo.m_bUsePayoutTaskQueue = false;
            bonInfo.bNeedsToShowPaylineInfo = false;

            AddBonusToQueue(bonInfo, theQueue);
        }
        /// <summary>
        /// Queues the free-spins bonus with its spin count, its own payout task queue and its
        /// bonus-symbol line, which is shown on the master set because bNeedsToShowPaylineInfo is
        /// true.
        /// </summary>
        private void AddFreeSpinBonusToQueue()
        {
            BonusInformation bonInfo = new BonusInformation();

            bonInfo.bHideHUDItems = false;
            bonInfo.bNeedsToShowPaylineInfo = true;
            bonInfo.bNeedToShowTriggeredText = true;
            bonInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
            bonInfo.iUniqueID = (int)HydraSpeedSpinsFreeSpinIDIndices.BONUS_ID_FREE_SPINS;
            bonInfo.fTimeToShowTriggered = 0.0f;
            bonInfo.fTimeToTransitionOutOf = 0.0f;
            // Gives the free-spins bonus its own payout task queue.
            bonInfo.m_bUsePayoutTaskQueue = true;
            // Uses the subclass count; the base hook returns -1.
            bonInfo.iFreeSpinCount = GetNumberOfFreeSpinsAwarded();

            bonInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            CreateWinningLineForBonus(bonInfo);

            // Trans-in B goes into this bonus's own task queue before the bonus itself is queued.
            AddTransInBBonusToQueue(bonInfo.m_TaskQueue);
            AddBonusToQueue(bonInfo, GetRelevantTaskQueue());
        }
        /// <summary>
        /// Queues the retrigger and flags it for this spin, which keeps
        /// AddPostPayBonusRoundsToQueue from also queuing trans-out.
        /// </summary>
        protected virtual void AddRetriggerBonusToQueue()
        {
            BonusInformation bonInfo = new BonusInformation();

            bonInfo.eTaskType = BonusRoundTasks.BONUS;
            bonInfo.iUniqueID = (int)HydraSpeedSpinsBonusIDIndices.INFO_FS_RETRIGGER;
            bonInfo.fTimeToShowTriggered = 0.0f;
            bonInfo.fTimeToTransitionOutOf = 0.0f;
            bonInfo.m_bUsePayoutTaskQueue = false;
            bonInfo.bNeedsToShowPaylineInfo = false;

            AddBonusToQueue(bonInfo, GetRelevantTaskQueue());
            // Set right after queuing; checked later in the same AddPostPayBonusRoundsToQueue
            // call.
            bHasRetriggered = true;

            //we need to calibrate the set so the master set plays all winning lines for retrigger, since this is a special line payout
            (pListReelSets.At(1) as HydraSpeedSpinsReelSet).SetNeedToCycleMasterSetPaylines();
        }
        /// <summary>
        /// Queues the trans-out bonus, which InitTransOutBonus and UpdateFSTransOut handle.
        /// </summary>
        protected virtual void AddTransOutBonusToQueue()
        {
            BonusInformation bonInfo = new BonusInformation();

            bonInfo.eTaskType = BonusRoundTasks.BONUS;
            bonInfo.iUniqueID = (int)HydraSpeedSpinsBonusIDIndices.INFO_FS_TRANS_OUT;
            bonInfo.fTimeToShowTriggered = 0.0f;
            bonInfo.fTimeToTransitionOutOf = 0.0f;
            bonInfo.m_bUsePayoutTaskQueue = false;
            bonInfo.bNeedsToShowPaylineInfo = false;

            AddBonusToQueue(bonInfo, GetRelevantTaskQueue());
        }
        /// <summary>
        /// Queued from UpdateSpinningReelsState ahead of a payout when reel 9 shows the jackpot
        /// symbol on the hydra line set; its init and update hooks are empty here.
        /// </summary>
        protected virtual void AddJackpotLandingBonusToQueue()
        {
            BonusInformation bonInfo = new BonusInformation();
            
            bonInfo.eTaskType = BonusRoundTasks.BONUS;
            bonInfo.iUniqueID = (int)HydraSpeedSpinsBonusIDIndices.INFO_JACKPOT_LANDING;
            bonInfo.fTimeToShowTriggered = 0.0f;
            bonInfo.fTimeToTransitionOutOf = 0.0f;
            bonInfo.m_bUsePayoutTaskQueue = false;
            bonInfo.bNeedsToShowPaylineInfo = false;

            AddBonusToQueue(bonInfo, GetRelevantTaskQueue());
        }
        /// <summary>
        /// Subclass hook for the number of free spins; InitRetriggerBonus adds this number to the
        /// remaining spins.
        /// </summary>
        protected virtual int GetNumberOfFreeSpinsAwarded()
        {
            return -1;
        }
        /// <summary>
        /// True when more than two bonus symbols are counted on the current master set.
        /// </summary>
        private bool TriggerConditionsForFreeSpinsMet()
        {
            return GetNumberOfSymbols(GetAppropriateMasterReelSet().GetReelSetID(), GetBonusSymbolIndex(), true) > 2;
        }
        /// <summary>
        /// Default -1; subclasses give the real index, which the trigger counts, the scatter count
        /// and the trans-in animation loops compare against.
        /// </summary>
        protected virtual int GetBonusSymbolIndex()
        {
            return -1;
        }
        /// <summary>
        /// Default -1; UpdateSpinningReelsState compares reel 9 row 2 with it.
        /// </summary>
        protected virtual int GetJackpotSymbolIndex()
        {
            return -1;
        }
        /// <summary>
        /// Collects every visible bonus symbol on the master set into a SPECIFIC_SYMBOLS line and
        /// stores it on pBonusInfo, adding it to the set's winning lines only if payline info
        /// should be shown.
        /// </summary>
        protected virtual void CreateWinningLineForBonus(BonusInformation pBonusInfo)
        {
            PhantomArrayList<HydraSymbol> symbolsInPayline = new PhantomArrayList<HydraSymbol>();
            WinningLineInfo line = new WinningLineInfo();
            line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            for (int reelIndex = 0; reelIndex < GetAppropriateMasterReelSet().GetNumberOfReels(); reelIndex++)
            {
                for (int rowIndex = 1; rowIndex < GetAppropriateMasterReelSet().GetNumberOfVisibleRowsForReel(reelIndex) + 1; rowIndex++)
                {
                    HydraSymbol symbol = GetAppropriateMasterReelSet().GetHydraSymbolImage(reelIndex, rowIndex);

                    // Matches by IsBonusSymbol rather than by GetBonusSymbolIndex, unlike the
                    // trigger count.
                    if (symbol.IsBonusSymbol())
                    {
                        line.AddSymbolOfInterest(reelIndex, rowIndex);
                        line.SetWinningHydraSymbol(symbol);
                        symbolsInPayline.Add(symbol);
                    }
                }
            }

            line.winningSymbolCount = symbolsInPayline.Size();
            line.SetSymbolsInPayline(symbolsInPayline);

            // Only bonuses that show payline info, such as the free-spins bonus, put this line on
            // the reels.
            if (pBonusInfo.bNeedsToShowPaylineInfo)
            {
                GetAppropriateMasterReelSet().AddWinningLine(line);
            }

            // Always stored, so the bonus keeps its line even when nothing is shown.
            pBonusInfo.line = line;

        }
        /// <summary>
        /// Pushes a payout task straight onto the relevant queue; scatter and bonus-only payout
        /// events are always off, and only payline payouts can be turned on.
        /// </summary>
        protected void AddPayoutEventToQueue(bool bPaylinesEnabled)
        {
            BonusInformation bonInfo = new BonusInformation();

            bonInfo.eTaskType = BonusRoundTasks.PAYOUT;
            // True from UpdateSpinningReelsState for mini-set pays; false for trigger and
            // retrigger payouts, which have no payline pay.
            bonInfo.bAddPaylinePayoutsEvent = bPaylinesEnabled;
            bonInfo.bAddScatterPayoutsEvent = false;
            bonInfo.bAddBonusOnlyPayoutEvent = false;

            GetRelevantTaskQueue().PushBack(bonInfo);
        }
        /// <summary>
        /// In the base game, disabling sets the pre-pay, paid-out and post-pay flags to true.
        /// Enabling sets only the post-pay flag, so the post-pay flag ends true in both cases. In
        /// free spins it marks the current bonus's payout tasks as set.
        /// </summary>
        protected void SetStateOfBonusQueue(bool bEnable)
        {
            if (!m_bDoingFreeSpins)
            {
                //Only to be called when the game state is set to spinning, so before a pay.
                //When spinning, disable the queue to prevent any bonuses from triggering while the
                //reels are spinning, also disable flags protecting pre-pay bonus rounds and post-pay ones.
                //(pre-pay disabled when spinning, cleared when AddPrepayBonusRoundsToQueue is called)
                //(post-pay filled when spinning with m_bFilledPostpayoutBonusQueueThisSpin, cleared when
                //AddPostPayBonusRoundsToQueue is called.
                if (!bEnable)
                {
                    // The flags get the opposite of bEnable, which here is always true, since this
                    // line runs only when bEnable is false.
                    m_bFilledPrepayoutBonusQueueThisSpin = !bEnable;
                    m_bPaidOutThisSpin = !bEnable;
                }
                // Runs for both true and false, not only when disabling.
                m_bFilledPostpayoutBonusQueueThisSpin = true;
            }

            if (m_bDoingFreeSpins)
            {
                // Uses the last entry of the current bonus stack, which is the running free-spins
                // bonus.
                m_CurrentBonusStack.Last().m_bSetPayoutTasks = true;
            }
        }
        /// <summary>
        /// True when the active mini set produces dummy paylines at the current total bet and bet
        /// per line, or when the master set has an eligible picture pay.
        /// </summary>
        private bool CurrentMiniSetNeedsToPay(HydraSpeedSpinsReelSet pMasterSet)
        {
            return pMasterSet.GetActiveMiniSet().GetDummyPaylines
                (
                    GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins
                ).Size() > 0 || GetAppropriateMasterReelSet().GetEligiblePicturePay() != null;
        }
        /// <summary>
        /// Decides whether the master set should shift to its next mini set. Free spins must have
        /// the shift enabled, and the mini set must pay. On the reverse-helm set, the first call
        /// marks the spin as finishing and returns true only in free spins.
        /// </summary>
        protected override bool NeedToDoPostSpinEvent()
        {
            // After CalibrateFreeSpins and before the next ResetSpinBasedVariables, no shift
            // happens in free spins.
            if (m_bDoingFreeSpins && !bFSPostSpinEventEnabled)
            {
                return false;
            }

            HydraSpeedSpinsReelSet activeSet = GetAppropriateMasterReelSet();

            // A mini set with nothing to pay never shifts.
            if (!CurrentMiniSetNeedsToPay(activeSet))
            {
                return false;
            }
            else
            {
                // The reverse-helm sets, in base game and free spins, are the last in the shift
                // chain.
                int activeID = activeSet.GetActiveMiniSet().GetReelSetID();

                //the last speed spin reel set will have a "post spin" event, to shift reels sideways...
                if (activeID == (int)HydraSpeedSpinsReelSetIDIndices.SET_ID_REVERSE_HELM ||
                    activeID == (int)HydraSpeedSpinsReelSetIDIndices.SET_ID_FS_REVERSE_HELM)
                {
                    // Only the first call per spin on the reverse-helm set changes state; after
                    // that it returns false.
                    if (!bFinalCheckPayoutStatusToFinishSpin)
                    {
                        m_eGameState = GameStates.SPINNING_REELS;
                        bFinalCheckPayoutStatusToFinishSpin = true;

                        // In free spins this returns true once, but FirePostSpinEvent then sees
                        // the final flag and does nothing.
                        if (m_bDoingFreeSpins)
                        {
                            return true;
                        }
                        else
                        {
                            // In the base game the pending payout check is cleared instead of
                            // firing a post-spin event.
                            m_bNeedToCheckPayoutStatus = false;
                        }
                    }
                    
                    return false;
                }

                // For the other mini sets the pay test runs again and gives the answer.
                return CurrentMiniSetNeedsToPay(activeSet);
            }
        }
        /// <summary>
        /// Each frame it moves the celebration count-up forward, moves the gained amount into
        /// credits or the free-spins total, broadcasts the finished payout once, then calls
        /// CheckPayoutStatus when the queue and payline timing allow.
        /// </summary>
        public override void UpdatePayingOutState()
        {
            // Insta-spin marks every payline as shown and resets the timer, so it skips the
            // count-up.
            if (bInstaSpinsEnabled)
            {
                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = 0f;   
            }

            // Value before this frame's update, used to find how much the accumulator moved.
            long iTempAccumulatedValue = pSlotCelebrationManager.GetCurrentValue();

            if (!bInstaSpinsEnabled)
            {
                pSlotCelebrationManager.UpdateAccumulator();


                // In free spins the full accumulated value becomes the free-spins win; credits are
                // not changed here.
                if (m_bDoingFreeSpins)
                {
                    m_i64FreeSpinWinAmount = pSlotCelebrationManager.GetCurrentValue();
                }
                else
                {
                    // In the base game only the change is added; for example, an accumulator going
                    // from 200 to 250 adds 50 credits.
                    long iPayDelta = (pSlotCelebrationManager.GetCurrentValue() - iTempAccumulatedValue);
                    m_iCredits += iPayDelta;
                }
            }

            // Continues once the count-up has settled, or right away in insta-spin mode.
            if (!pSlotCelebrationManager.IsWinAmountAdjusting() || bInstaSpinsEnabled)
            {
                // The finished-payout event is broadcast at most once per payout; in insta-spin
                // mode the flag is set without broadcasting.
                if (!m_bBroadcastedFinishedPayout)
                {
                    if (!bInstaSpinsEnabled)
                    {
                        SlotEventDispatcher.Broadcast
                        (
                            new SlotEventFinishedPayout (-1, pSlotCelebrationManager.GetCurrentValue(), GetTotalBetAmount(true), 
                            m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin())
                        );
                    }
                
                    // Set in both modes, so a later frame won't broadcast for this payout.
                    m_bBroadcastedFinishedPayout = true;
                }

                //This is to force the state update timer to start the first time we show all the paylines
                //even if it happens to be multiple times per spin (happens with bonus events)
                //Used mainly for anything that doesn't check for end of payline cycle.
                if (!m_bShownAllWinningPaylines)
                {
                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }

                // The post-pay delay becomes 0 ms in insta-spin mode.
                if (m_bNeedToCheckPayoutStatus)
                {
                    float fTimeToWait = GetPostPayDelayTime();

                    if (bInstaSpinsEnabled)
                    {
                        fTimeToWait = 0f;
                    }

                    // Goes ahead when the queue is empty, when the next task is a payout and all
                    // paylines have been shown, or when the delay has passed since the timer was
                    // last reset.
                    if (m_BonusQueue.Size() == 0 ||
                        ((m_BonusQueue.First().eTaskType == BonusRoundTasks.PAYOUT && m_bShownAllWinningPaylines) ||
                        (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > fTimeToWait)))
                    {
                        // Even when the timing test passes, CheckPayoutStatus runs only once every
                        // winning payline has been shown.
                        if (m_bShownAllWinningPaylines)
                        {
                            CheckPayoutStatus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shifts the master set to its next mini set and goes back to the spinning state, so the
        /// new mini set lands; it does nothing once the spin is marked as finishing.
        /// </summary>
        protected override void FirePostSpinEvent()
        {
            // Set by NeedToDoPostSpinEvent on the reverse-helm set and by CalibrateNormalSpins, so
            // no extra shift runs after those.
            if (bFinalCheckPayoutStatusToFinishSpin)
            {
                return;
            }

            HydraSpeedSpinsReelSet activeSet = GetAppropriateMasterReelSet();

            SlotEventDispatcher.Broadcast(new SlotEventSetDashText(string.Empty));
            // Dash text is cleared just before the shift, so the old mini set's line text is not
            // left on screen.
            activeSet.Shift();

            m_eGameState = GameStates.SPINNING_REELS;

            // In insta-spin mode the new mini set's reels are landed right away instead of
            // animating.
            if (bInstaSpinsEnabled)
            {
                DoInstaspinHandleReelLandedEventOnActiveMiniSet();
            }
        }
        /// <summary>
        /// Skill stop needs both the game and the master set to allow it; the flag it sets also
        /// turns off anticipation in HandleReelLandedEvent.
        /// </summary>
        public override void DoSkillStop()
        {
            if (OkayToDoSkillStop())
            {
                if (GetAppropriateMasterReelSet().OkToDoSkillStop())
                {
                    m_bDoingSkillStop = true;
                    GetAppropriateMasterReelSet().DoSpeedSpinSkillStop(m_fSkillStopDelay);
                }
            }
        }
        /// <summary>
        /// Also waits for every reel in the current master set to stop, not only for the base
        /// count-up and spin.
        /// </summary>
        protected override bool IsCountupAndSpinCompleted ()
        {
            return base.IsCountupAndSpinCompleted() && 
                ((HydraSpeedSpinsReelSet)GetAppropriateMasterReelSet()).AllReelsHaveStopped();
        }
        private long GetJackpotValue(int iProgressiveLevel)
        { 
            return ((global::HydraSpeedSpinsMathModel)mathModel).GetJackpotPrizeValue(iProgressiveLevel) * m_iBetPerLine;
        }
        /// <summary>
        /// Plays the bells only for trans-in A, after the base setup.
        /// </summary>
        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();

            if (GetCurrentBonusID() == (int)HydraSpeedSpinsBonusIDIndices.INFO_FS_TRANS_IN_A)
            {
                pAssetMap_Blade.pSample_Bells.Play();
            }
        }
        /// <summary>
        /// Dispatches on the current bonus ID; IDs not listed here get only the base setup.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();

            if (GetCurrentBonusID() == (int)HydraSpeedSpinsBonusIDIndices.INFO_FS_TRANS_IN_A)
            {
                InitTransInABonus();
            }
            else if (GetCurrentBonusID() == (int)HydraSpeedSpinsBonusIDIndices.INFO_FS_TRANS_IN_B)
            {
                InitTransInBBonus();
            }
            else if (GetCurrentBonusID() == (int)HydraSpeedSpinsBonusIDIndices.INFO_FS_TRANS_OUT)
            {
                InitTransOutBonus();
            }
            else if (GetCurrentBonusID() == (int)HydraSpeedSpinsBonusIDIndices.INFO_FS_RETRIGGER)
            {
                InitRetriggerBonus();
            }
            else if (GetCurrentBonusID() == (int)HydraSpeedSpinsBonusIDIndices.INFO_JACKPOT_LANDING)
            {
                InitJackpotLandingBonus();
            }
        }
        /// <summary>
        /// Empty hooks for the jackpot landing bonus; UpdateJackpotLandingBonus calls nothing, so a
        /// subclass must finish this bonus itself.
        /// </summary>
        protected virtual void InitJackpotLandingBonus()
        {
        }
        protected virtual void UpdateJackpotLandingBonus()
        {
        }
        /// <summary>
        /// Resets the free-spins set, animates each bonus symbol on the current master set and
        /// fades in the award count, the touch prompt and the dimming layer over 250 ms; in
        /// insta-spin mode the animations and fades are skipped.
        /// </summary>
        protected virtual void InitTransInABonus()
        {
            float time = PhantomUtil.PhantomGetTimeMS();
            int reelIndex = 0, rowIndex = 0;
            HydraSpeedSpinsReelSet activeSet = GetAppropriateMasterReelSet();

            //get rid of the special symbol and replace with other symbols as computed
            //by the "desired strip" method - started sprite animation.
            (pListReelSets.At(1) as HydraSpeedSpinsReelSet).ResetToDefault();

            for (reelIndex = 0; reelIndex < activeSet.GetNumberOfReels(); reelIndex++)
            {
                for (rowIndex = 1; rowIndex < activeSet.GetReel(reelIndex).GetNumberOfVisibleRows() + 1; rowIndex++)
                {
                    // Matches by GetBonusSymbolIndex, so a default of -1 animates nothing.
                    if (activeSet.GetSymbolImageIndex(reelIndex, rowIndex) == GetBonusSymbolIndex())
                    {
                        if (!bInstaSpinsEnabled)
                        {
                            activeSet.GetHydraSymbolImage(reelIndex, rowIndex).StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                        }
                    }
                }
            }

            if (!bInstaSpinsEnabled)
            {
                pSprite_FreeSpinAwardedFont.SetText(GetNumberOfFreeSpinsAwarded().ToString());
                pSprite_FreeSpinAwardedFont.QueueFade(time, 0f, 1f, 250f);
                pSprite_TouchToStart.QueueFade(time, 0f, 1f, 250f);
                // Dimming stops at 0.3 so the reels stay visible behind the prompt.
                pSprite_DarkenedOverlay.QueueFade(time, 0f, 0.3f, 250f);
            }
        }
        /// <summary>
        /// Stops the bonus symbol animations, fades to the free-spins reel plate and, outside
        /// insta-spin mode, holds pSprite_Timer for 2000 ms, which UpdateFSTransInB waits on.
        /// </summary>
        protected virtual void InitTransInBBonus()
        {
            float time = PhantomUtil.PhantomGetTimeMS();

            int reelIndex = 0, rowIndex = 0;
            HydraSpeedSpinsReelSet activeSet = GetAppropriateMasterReelSet();

            for (reelIndex = 0; reelIndex < activeSet.GetNumberOfReels(); reelIndex++)
            {
                for (rowIndex = 1; rowIndex < activeSet.GetReel(reelIndex).GetNumberOfVisibleRows() + 1; rowIndex++)
                {
                    if (activeSet.GetSymbolImageIndex(reelIndex, rowIndex) == GetBonusSymbolIndex())
                    {
                        activeSet.GetHydraSymbolImage(reelIndex, rowIndex).StopAnimation();
                    }
                }
            }

            // The reel plate fade gets an argument of 1.
            FadeToFreeSpinReelPlate(1f);

            if (!bInstaSpinsEnabled)
            {
                // A 2000 ms dummy action; without it the timer's actions can complete at once.
                pSprite_Timer.QueueDummyAction(time, 2000f);
            }
        }
        /// <summary>
        /// Flashes the screen white, checks the bonus guarantee and queues the timer actions that
        /// UpdateFSTransOut waits on.
        /// </summary>
        protected virtual void InitTransOutBonus()
        {
            float time = PhantomUtil.PhantomGetTimeMS();
            
            if (!bInstaSpinsEnabled)
            {
                // Fade in over 250 ms, then fade out from 1000 ms over 250 ms, so the flash covers
                // the switch back to the base plate.
                pSprite_FreeSpinTrans.QueueFade(time, 0f, 1f, 250f);
                pSprite_Timer.QueueDummyAction(time + 250f, 1f);
                pSprite_FreeSpinTrans.QueueFade(time + 1000f, 1f, 0f, 250f);
            }

            //bonus guarantee stuff...
            bUseBonusGuarantee = m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset < 10 * GetTotalBetAmount(false);

            if (bUseBonusGuarantee)
            {
                // The insta-spin duration has no visible effect, because ShowBonusGuaranteeAsset
                // does nothing in that mode.
                float fDuration = bInstaSpinsEnabled ? 5f : 2500f;    

                // The display starts 4500 ms later on its own sprite, so it is not part of what
                // UpdateFSTransOut waits for.
                ShowBonusGuaranteeAsset(time + 4500, fDuration);
            }

            if (!bInstaSpinsEnabled)
            {
                // In insta-spin mode no timer action is queued, so the trans-out update goes ahead
                // as soon as the timer reports completion.
                pSprite_Timer.QueueDummyAction(time, 1f); 
            }
        }
        /// <summary>
        /// Shows the retrigger banner and the award count for 1500 ms plus 500 ms fades, then adds
        /// the awarded spins to the remaining count.
        /// </summary>
        protected void InitRetriggerBonus()
        {
            float time = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                pSprite_Retrigger.QueueFade(time, 0f, 1f, 500f);
                pSprite_FreeSpinAwardedFont.SetText(GetNumberOfFreeSpinsAwarded().ToString());
                pSprite_FreeSpinAwardedFont.QueueFade(time, 0f, 1f, 500f);
                // The fade-out starts 1500 ms after the fade-in began.
                time += 1500.0f;
                
                pSprite_Retrigger.QueueFade(time, 1f, 0f, 500f);
                pSprite_FreeSpinAwardedFont.QueueFade(time, 1f, 0f, 500f);
            }
            
            // The spins are added in every mode, including insta-spin, where the banner is
            // skipped.
            AdjustNumberOfFreeSpins(GetNumberOfFreeSpinsAwarded(), true);
        }
        /// <summary>
        /// Runs the update step for the current bonus ID after the base update.
        /// </summary>
        public override void UpdateBonus()
        {
            base.UpdateBonus();

            if (GetCurrentBonusID() == (int)HydraSpeedSpinsBonusIDIndices.INFO_FS_TRANS_IN_A)
            {
                UpdateFSTransInA();
            }
            else if (GetCurrentBonusID() == (int)HydraSpeedSpinsBonusIDIndices.INFO_FS_TRANS_IN_B)
            {
                UpdateFSTransInB();
            }
            else if (GetCurrentBonusID() == (int)HydraSpeedSpinsBonusIDIndices.INFO_FS_TRANS_OUT)
            {
                UpdateFSTransOut();
            }
            else if (GetCurrentBonusID() == (int)HydraSpeedSpinsBonusIDIndices.INFO_FS_RETRIGGER)
            {
                UpdateRetrigger();
            }
            else if (GetCurrentBonusID() == (int)HydraSpeedSpinsBonusIDIndices.INFO_JACKPOT_LANDING)
            {
                UpdateJackpotLandingBonus();
            }
        }
        /// <summary>
        /// Waits for the first mouse-up, or goes straight on in insta-spin mode, then queues the
        /// fade-out and finishes once pSprite_Timer's actions are done.
        /// </summary>
        protected virtual void UpdateFSTransInA()
        {
            float time = PhantomUtil.PhantomGetTimeMS();

            //Wait for the user to click...            
            if ((PhantomUtil.IsMouseButtonUp() && !bUserHasClicked) || bInstaSpinsEnabled)
            {
                // The flash fades in over 250 ms while the overlays drop out 400 ms later, so they
                // vanish under the white; the flash then fades from 500 ms.
                if (!bInstaSpinsEnabled)
                {
                    pSprite_FreeSpinTrans.QueueFade(time, 0f, 1f, 250f);
                    pSprite_DarkenedOverlay.QueueFade(time + 400f, 1f, 0f, 1f);
                    pSprite_TouchToStart.QueueFade(time + 400f, 1f, 0f, 1f);
                    pSprite_FreeSpinAwardedFont.QueueFade(time + 400f, 1f, 0f, 1f);
                    pSprite_FreeSpinTrans.QueueFade(time + 500f, 1f, 0f, 250f);
                    pSprite_Timer.QueueDummyAction(time + 400f, 1f);
                }

                // Latched, so the fade-out is queued only once and later frames only wait on the
                // timer.
                bUserHasClicked = true;
            }

            if (bUserHasClicked)
            {
                // The 1 ms dummy at +400 keeps this from finishing before the overlays are gone.
                if (pSprite_Timer.ActionsComplete())
                {
                    CheckPayoutStatus();
                }
            }
        }
        /// <summary>
        /// Finishes once the 2000 ms hold queued in InitTransInBBonus is done.
        /// </summary>
        protected virtual void UpdateFSTransInB()
        {
            if (pSprite_Timer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }
        /// <summary>
        /// After the trans-out timer finishes, it fades back to the base plate, restores normal
        /// spins and goes on with the queue.
        /// </summary>
        protected virtual void UpdateFSTransOut()
        {
            if (pSprite_Timer.ActionsComplete())
            {
                FadeBackToBaseReelPlate(1f);

                // CalibrateNormalSpins swaps the sets back and marks the spin as finishing, so no
                // shift fires afterward.
                CalibrateNormalSpins();
                CheckPayoutStatus();
            }
        }
        /// <summary>
        /// Fade duration of 100 ms when leaving free spins.
        /// </summary>
        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {
            return 100f;
        }
        /// <summary>
        /// Waits on the retrigger banner's own fades rather than on pSprite_Timer.
        /// </summary>
        protected virtual void UpdateRetrigger()
        {
            if (pSprite_Retrigger.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }
        /// <summary>
        /// Updates and draws the game layers before the base bonus rendering, so the reels stay
        /// visible beneath the bonus visuals.
        /// </summary>
        public override void RenderBonusRound()
        {
            UpdateGameLayers();
            RenderGameLayers();
            base.RenderBonusRound();
        }
        /// <summary>
        /// Two zero-length fades: the asset shows at the start time and hides once the duration has
        /// passed. Nothing is queued in insta-spin mode.
        /// </summary>
        private void ShowBonusGuaranteeAsset(float fTimeToStartShowing, float fDurationToShow)
        {
            if (!bInstaSpinsEnabled)
            {
                pSprite_BonusGuarantee.QueueFade(fTimeToStartShowing, 0f, 1f, 0f);
                fTimeToStartShowing += fDurationToShow;
                pSprite_BonusGuarantee.QueueFade(fTimeToStartShowing, 1f, 0f, 0f);
            }
        }

        /// <summary>
        /// Builds the free-spins win line, first raising the stored win to the guaranteed minimum
        /// if needed.
        /// </summary>
        protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
        {
            //if the free spins win is less than 10x the total bet, raise it to that guaranteed minimum
            if (m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset < 10*GetTotalBetAmount(false))
            {
                // With a total bet of 350 and offset 0, a win of 2000 becomes 3500; with offset
                // 500 it becomes 3000, so win plus offset reaches the minimum.
                m_i64FreeSpinWinAmount = 10 * GetTotalBetAmount(false) - i64BonusGuaranteeOffset;
            }

            // The line's credits come from the raised amount, so the shown total includes the
            // guarantee.
            line.creditsWon = m_i64FreeSpinWinAmount;
            line.text = GetFreeSpinsPaidText(line.creditsWon);
        }

        /// <summary>
        /// Starts free-spins music, hides the base set, shows and randomizes the free-spins set,
        /// and turns the post-spin shift off until the first free spin resets it.
        /// </summary>
        public override void CalibrateFreeSpins()
        {
            base.CalibrateFreeSpins();
            pSlotCelebrationManager.StartFreeSpinMusic();
            
            ((HydraSpeedSpinsReelSet)pListReelSets.At(0)).SetIsActive(false);
            ((HydraSpeedSpinsReelSet)pListReelSets.At(0)).SetIsVisible(false);
            ((HydraSpeedSpinsReelSet)pListReelSets.At(0)).SetDoBroadcastLineInfo(false);
            ((HydraSpeedSpinsReelSet)pListReelSets.At(1)).SetIsActive(true);
            ((HydraSpeedSpinsReelSet)pListReelSets.At(1)).SetIsVisible(true);
            ((HydraSpeedSpinsReelSet)pListReelSets.At(1)).SetDoBroadcastLineInfo(true);
            ((HydraSpeedSpinsReelSet)pListReelSets.At(1)).RandomizeReels();

            // ResetSpinBasedVariables turns this back on when the next free spin starts.
            bFSPostSpinEventEnabled = false;
        }
        
        /// <summary>
        /// Hands control back to the base set, stops any further shift for now and marks the master
        /// set as having just left free spins until the next reset.
        /// </summary>
        public override void CalibrateNormalSpins()
        {
            base.CalibrateNormalSpins();
            
            // Blocks FirePostSpinEvent and the reverse-helm restart until ResetSpinBasedVariables
            // clears it.
            bFinalCheckPayoutStatusToFinishSpin = true;

            ((HydraSpeedSpinsReelSet)pListReelSets.At(1)).SetIsActive(false);
            ((HydraSpeedSpinsReelSet)pListReelSets.At(1)).SetIsVisible(false);
            ((HydraSpeedSpinsReelSet)pListReelSets.At(1)).SetDoBroadcastLineInfo(false);
            ((HydraSpeedSpinsReelSet)pListReelSets.At(0)).SetIsActive(true);
            ((HydraSpeedSpinsReelSet)pListReelSets.At(0)).SetIsVisible(true);
            ((HydraSpeedSpinsReelSet)pListReelSets.At(0)).SetDoBroadcastLineInfo(true);

            //set the "need to cycle" flag for master set paylines...
            ((HydraSpeedSpinsReelSet)pListReelSets.At(0)).SetNeedToCycleMasterSetPaylines();
            // This acts on whichever set GetAppropriateMasterReelSet picks after the base call;
            // ResetSpinBasedVariables clears the flag on the next spin.
            GetAppropriateMasterReelSet().SetJustLeftFS(true);
        }

        /// <summary>
        /// Adds up creditsWon over every winning line of every active reel set; for example, lines
        /// of 100 and 250 on the active set give 350.
        /// </summary>
        public override long GetTotalWinAmount()
        {
            long iTotalWinAmount = 0;

            for (int setIndex = 0; setIndex < pListReelSets.Size(); setIndex++)
            {
                // Inactive sets are skipped, so the hidden free-spins or base set adds nothing.
                if (pListReelSets[setIndex].GetIsActive())
                {
                    for (int lineIndex = 0; lineIndex < pListReelSets[setIndex].GetCurrentWinningLines().Size(); lineIndex++)
                    {
                        WinningLineInfo winningLine = pListReelSets[setIndex].GetCurrentWinningLines()[lineIndex];
                        iTotalWinAmount += winningLine.creditsWon;
                    }
                }
            }

            return iTotalWinAmount;
        }
        public override long GetTotalBetAmount(bool includeFeatureBet)
        {
            return m_iBetPerLine * 35;
        }
        /// <summary>
        /// Maximum total bet is the maximum bet per line times the same factor of 35.
        /// </summary>
        public override long GetMaxTotalBetAmount(bool includeFeatureBet)
        {
            return GetMaxBetPerLine() * 35;
        }
        /// <summary>
        /// Applies the new bet to the game, then to every mini set of every master set, then to the
        /// jackpot reel.
        /// </summary>
        public override void SetBetPerLine(long lNewBetPerLineAmount)
        {
            base.SetBetPerLine(lNewBetPerLineAmount);

            // Every entry in pListReelSets is cast to HydraSpeedSpinsReelSet, so a set of another
            // type would cause a null dereference here.
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                (pListReelSets.At(i) as HydraSpeedSpinsReelSet).SetBetPerLineOnMiniSets(lNewBetPerLineAmount);
            }

            // Runs last, after the mini sets already have the new bet.
            SetBetPerLineOnJackpotReel();
        }
        /// <summary>
        /// Empty hook; subclasses pass the bet to their jackpot reel here.
        /// </summary>
        protected virtual void SetBetPerLineOnJackpotReel()
        {
        }
    }
}
