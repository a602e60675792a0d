/*
 * Runs one slot game on top of HydraBladeSlotGameHD using four reel sets. Sets 0, 1 and 2 sit in
 * pListReelSets at their own index: 0 is a five-reel layer that lands gold bars and is then
 * blanked, 1 is the base game and 2 is free spins. Set 3 is a 16-cell grid handed to the chest
 * feature. Reel-landed events from sets 0 to 2 drive anticipation, bonus-landing effects, gold-bar
 * and expanding-wild animations, and the chained stop of the next reel in both the landing set and
 * set 0. After a spin, AddPrePayBonusRoundsToQueue queues bonuses by unique ID: 0 picture pay, 1
 * delay, 2 chest, 3 pick'em, and 92 to 94 for free spins and their transitions. InitBonus and
 * UpdateBonus switch on that ID and call CheckPayoutStatus when the running bonus ends. The
 * pick'em prize list decides the free spin count and multiplier.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.TropicalFish
{
    public class TropicalFishSlotGame : HydraBladeSlotGameHD
    {
        /// <summary>
        /// One timer handle per reel, -1 until InitPostAssetVariables swaps in the handle that
        /// HydraTime.InitializeTimer returns for the matching BlankReelN callback.
        /// HandleReelLandedEvent starts a reel's timer with a delay of 100 when a gold reel lands
        /// in set 0.
        /// </summary>
        int[] iBlankTimers = new int[] { -1, -1, -1, -1, -1 };
        /// <summary>
        /// Makes StartStoryboardMusic start the looping background sample only on its first call;
        /// later calls only change its fade.
        /// </summary>
        bool bFirstTime = true;

        /// <summary>
        /// 33 symbols each, built in InitSymbolLists. Reel sets 0, 1 and 3 use the main list and
        /// set 2 uses the free list; both lists index their art by the same symbol numbers.
        /// </summary>
        HydraSymbol[] pSymbols_Main;
        HydraSymbol[] pSymbols_Free;

        // AssetMaps
        TropicalFishAssetMap pAssetMap_TropicalFish;

        /// <summary>
        /// The same object as pSlotCelebrationManager, held under its concrete type so the free
        /// spin music can be assigned.
        /// </summary>
        TropicalFishCelebrations pCelebrate;

        /// <summary>
        /// The line type the free spin and pick lines are shown with.
        /// </summary>
        WinningLineTypes freeSpinsLineType;

        #region GraphicsVars

        //Main Game
        PhantomSprite[] pSprite_WildExpands;
        /// <summary>
        /// One expanding-wild sprite and one particle sprite per reel. InitPhantomSprites fills
        /// them with faded placeholders so every update and draw has a sprite, and ExpandWild
        /// replaces a reel's entries when its wild expands.
        /// </summary>
        PhantomSprite[] pSprite_WildExpandsParticle;

        /// <summary>
        /// Transition animation for the free spin trans-in; it is primed hidden in
        /// InitPhantomSprites, started by InitFSTransIn and drawn in RenderBonusRound.
        /// </summary>
        PhantomSprite _pSprite_PicturePayTrans;

        /// <summary>
        /// Shared control sprite: picture pays gets it as ControlSprite, and
        /// bShouldTriggerPicturePay assigns it as pSprite_Controller to each symbol it scans.
        /// ResetSpinBasedVariables fades it back to 1 every spin.
        /// </summary>
        PhantomSprite _pSprite_Control = new PhantomSprite();

        /// <summary>
        /// Never given art; used only as a timing queue. QueueDummyAction adds waits, and
        /// ActionsComplete gates UpdateFSTransIn, UpdateFSRetrigger and the delay bonus (ID 1).
        /// DoSkillStop clears the queue so those waits end at once.
        /// </summary>
        PhantomSprite pSprite_Timer;
        PhantomSprite pSprite_Retrigger;
        /// <summary>
        /// True for a reel where a wild landed on a gold reel in set 1 or 2 during this spin. The
        /// delay bonus turns those reels fully wild, and ResetSpinBasedVariables clears the flags
        /// at the start of the next spin.
        /// </summary>
        bool[] bReelExpanding;
        PhantomSprite[] _pSprites_GoldReel;
        PhantomSprite[] _pSprites_CoinFlip;

        // Bonuses
        int _iFreeSpinsMultipier = 2;

        TropicalFishPicturePays _TF_PP;
        /// <summary>
        /// Celebration accumulator value saved when the chest bonus starts during free spins; it is
        /// written back into the accumulator once the chest ends.
        /// </summary>
        long nStoredAccumValue;
        /// <summary>
        /// Cheat window button indices, captured in InitCheatWindow so button text and colour can
        /// be updated later.
        /// </summary>
        int iCheatChestFeatureID = 1;
        int iCheatChestSpinsID = 1;

        BonusInformation pInfo_ChestFeature;
        TropicalFishChestFeature pBonus_ChestFeature;

        TropicalFishPickemBonusRound _TF_Pickem;
        TropicalFishPickemMediaController _TF_PickemMC;
        PhantomPickemPrizeList _pList_PickemPrizes;
        /// <summary>
        /// Free spins won from the pick'em script, set by GeneratePrizeList and returned by
        /// GetNumberOfFreeSpinsAwarded.
        /// </summary>
        private int _iNumberOfFreeSpins;

        //FreeSpins
        PhantomSprite pSprite_ReelFrame;
        PhantomSprite[] pSprites_Paycharts;
        PhantomSprite pSprite_FishBackground;
        PhantomSprite pSprite_Anticipation;
        PhantomSprite pSprite_AntParticle;

        /// <summary>
        /// Row (1 to 4) of the first wild found by the latest ReelHasWildSymbol call, or -1 if
        /// none. ExpandWild reads it, so it must run right after ReelHasWildSymbol checks the same
        /// reel.
        /// </summary>
        int iWildPosition = -1;
        PhantomSprite pSprite_ChestBG;



        #endregion
        #region SamplesVars

        //Bonuses
        PhantomSample[] pSample_ExpWild;

        #endregion

        #region Cheat
        int _iCheatPicturePayID;
        int _iCheatPickemID = 1;
        bool _bCheatPickem;
        bool _bCheatPicturePay;
        bool bCheatChestFeature;
        int[] iCheat_GoldReels = new int[5];
        bool _bCheatUnderlay;

        #endregion  
        /// <summary>
        /// Win stack panel drawn behind the symbols. It is configured in InitPostAssetVariables,
        /// faded with the reel sets during the chest feature and destroyed in OnDestroy.
        /// </summary>
        NewWinstack pNewWinstack;

        /// <summary>
        /// When true, the chest bonus is not queued unless the chest cheat flag is set.
        /// </summary>
        public bool ExcludeChestFeature { get; set; }

        /// <summary>
        /// When true, the free spins bonus, its trans-in and the pick'em are not queued.
        /// </summary>
        public bool ExcludeFreeSpins { get; set; }
        #region Naming

        public override string GetSlotName() { return "Tropical Fish"; }
        #endregion

        // game logic
        #region InitFunctions

        public TropicalFishSlotGame()
            : base()
        {
        }

        #region Initialization Rigmarole
        /// <summary>
        /// Both transitions into and out of free spins are run by this game's own InitFS/UpdateFS
        /// overrides.
        /// </summary>
        protected override bool GameDoesDoTransIn()
        {
            return true;
        }

        protected override bool GameDoesDoTransOut()
        {
            return true;
        }

        public override bool DoesScatterIncludeFeatureBet() { return true; }

        /// <summary>
        /// Starts at index 1, so set 0 never gets a scatter payout. The bet passed includes the
        /// feature bet because DoesScatterIncludeFeatureBet returns true.
        /// </summary>
        public override void SetScatterPayout()
        {
            for (int i = 1; i < pListReelSets.Size(); i++)
            {
                if (pListReelSets[i].GetIsActive())
                {
                    pListReelSets[i].SetScatterPayout(GetTotalBetAmount(DoesScatterIncludeFeatureBet()), m_iBetPerLine, m_bDoingFreeSpins);
                }
            }
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            pAssetMap_TropicalFish = new TropicalFishAssetMap(atlas);
            assetMapManager.Add(pAssetMap_TropicalFish);
        }

        /// <summary>
        /// Must run after asset maps, symbol lists, reel sets and the math model exist, since it
        /// reads all of them.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            
            // The picture pays object is bound to whichever reel set is active now;
            // AddPicturePayBonusToQueue rebinds it to the active set whenever the bonus triggers.
            _TF_PP = new TropicalFishPicturePays(pAssetMap_TropicalFish, assetMap_HydraBase, GetCurrentlyActiveReelSet(),bInstaSpinsEnabled);
            _TF_PP.ControlSprite = _pSprite_Control;
            _TF_PP.TriggerSymbolID = 0; // Pretty much a special case, because we can't initialize the PP sprites until we have our assetmaps. 
            
            // Scale overrides for the scatter (13) and the four wild variants (29 to 32) in the
            // win stack. Payline index -5 is the one AddPicturePayBonusToQueue gives the picture
            // pay line, so the fade target for non-winning symbols there is 1.
            pNewWinstack = new NewWinstack(pAssetMap_TropicalFish);
            pNewWinstack.AddScaleOverrideForSymbolIndex(13, 0.35f);
            pNewWinstack.AddScaleOverrideForSymbolIndex(29, 0.3f);
            pNewWinstack.AddScaleOverrideForSymbolIndex(30, 0.3f);
            pNewWinstack.AddScaleOverrideForSymbolIndex(31, 0.3f);
            pNewWinstack.AddScaleOverrideForSymbolIndex(32, 0.3f);
            pNewWinstack.AddNonWinningSymbolFadeTargetForPaylineIndex(-5, 1.0f);
            pNewWinstack.AddSymbolUsesAECompForMiniSymbol(13, true);
            pNewWinstack.MiniSymbolSpacingFactor = 1.5f;
            pNewWinstack.Reset(true);
            // Puts every reel of set 0 at stop 0 before the first spin.
            for(int i = 0; i < 5; i++)
            {
                pListReelSets[0].GetReel(i).SetReelPosition(0);
            }
            // Built once and reused each time the chest triggers. Its unique ID 2 selects the
            // chest branch in InitBonus, UpdateBonus and GetBonusPaidText.
            pInfo_ChestFeature = new BonusInformation();
            pInfo_ChestFeature.iUniqueID = 2;
            pInfo_ChestFeature.eTaskType = BonusRoundTasks.BONUS;
            pInfo_ChestFeature.bNeedsToShowPaylineInfo = true;
            pInfo_ChestFeature.fTimeToShowTriggered = 0;
            pInfo_ChestFeature.fTimeToTransitionOutOf = 3500;
            pInfo_ChestFeature.line.winningLineType = WinningLineTypes.BONUS;

            _TF_PickemMC = new TropicalFishPickemMediaController(pAssetMap_TropicalFish,bInstaSpinsEnabled);
            _TF_Pickem = new TropicalFishPickemBonusRound(_TF_PickemMC, mathModel as TropicalFishMathModel, 20, bInstaSpinsEnabled, 3);
            _pList_PickemPrizes = new PhantomPickemPrizeList();

            // The timer callbacks take no arguments, so each reel gets its own wrapper that calls
            // BlankReel with that index.
            Action[] actions = new Action[5] {BlankReel0, BlankReel1, BlankReel2, BlankReel3, BlankReel4 };
            for(int i = 0; i < 5; i++)
            {
                iBlankTimers[i] = HydraTime.InitializeTimer(iBlankTimers[i], actions[i]);
            }
        }

        /// <summary>
        /// All 33 symbols take their width and height from coordinate rect 45, so main and free art
        /// share one cell size.
        /// </summary>
        protected override void InitSymbolLists()
        {
            /* This function is intended to create the symbol lists for the two different screens.
             * All symbols must be created for each screen-type (eg. normal and reveal).
             * Although the symbols will render differently from the different symbol lists, the effect would normally be to render
             * the same symbol lookup indices but with different art. So the an[0] for list[0] might be "Hello World"
             * and the art for "Hello World" would come from the animating tilemap set in list[0][X].
             * an[0] for list[1] might be "Hello Universe", and the art for "HelloUniverse" would come from 
             * the animating tilemap set in list[1][X].
             * 
             * To put it another way, this function is named InitSymbolLists because it should create
             * a different symbol list for every different visual representation of symbols that requires
             * a different overlay and background. So a different overlay and background is a different
             * visual representation.
            */

            PhantomRect temp = pAssetMap_TropicalFish.pCoordLoader_TropicalFish.GetRect(45);

            base.InitSymbolLists();
            pSymbols_Main = new HydraSymbol[33];
            pSymbols_Free = new HydraSymbol[33];
            for (int i = 0; i < 33; i++)
            {
                
                HydraSymbol iSym = new HydraSymbol(i, pAssetMap_TropicalFish.pAnimTileMap_MainStaticSymbols[i],temp.w,temp.h);
                HydraSymbol iFreeSym = new HydraSymbol(i, pAssetMap_TropicalFish.pAnimTileMap_FreeStaticSymbols[i], temp.w, temp.h);

                // Symbols 29 to 32 are the extra wild variants and borrow the pays of symbol 0, so
                // a wild pays the same whichever variant lands.
                if (i < 29)
                {
                    iSym.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                    iFreeSym.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                }
                else
                {
                    iSym.SetSymbolPay(mathModel.GetHydraSymbolPays(0));
                    iFreeSym.SetSymbolPay(mathModel.GetHydraSymbolPays(0));
                }

                //Symbol Animations 
                switch (i)
                {
                    // Symbols 14 to 24 get their animation only in the main list; the free list
                    // keeps static art for them.
                    case 14:
                        iSym.SetAECompAsSymbolAnimation(pAssetMap_TropicalFish.GetSymbolAnimation(i));
                        break;
                    case 15:
                        iSym.SetAECompAsSymbolAnimation(pAssetMap_TropicalFish.GetSymbolAnimation(i));
                        break;
                    case 16:
                        iSym.SetAECompAsSymbolAnimation(pAssetMap_TropicalFish.GetSymbolAnimation(i));
                        break;
                    case 17:
                        iSym.SetAECompAsSymbolAnimation(pAssetMap_TropicalFish.GetSymbolAnimation(i));
                        break;
                    case 18:
                        iSym.SetAECompAsSymbolAnimation(pAssetMap_TropicalFish.GetSymbolAnimation(i));
                        break;
                    case 19:
                        iSym.SetAECompAsSymbolAnimation(pAssetMap_TropicalFish.GetSymbolAnimation(i));
                        break;
                    case 20:
                        iSym.SetAECompAsSymbolAnimation(pAssetMap_TropicalFish.GetSymbolAnimation(i));
                        break;
                    case 21:
                        iSym.SetAECompAsSymbolAnimation(pAssetMap_TropicalFish.GetSymbolAnimation(i));
                        break;
                    case 22:
                        iSym.SetAECompAsSymbolAnimation(pAssetMap_TropicalFish.GetSymbolAnimation(i));
                        break;
                    case 23:
                        iSym.SetAECompAsSymbolAnimation(pAssetMap_TropicalFish.GetSymbolAnimation(i));
                        break;
                    case 24:
                        iSym.SetAECompAsSymbolAnimation(pAssetMap_TropicalFish.GetSymbolAnimation(i));
                        break;
                    default:
                        break;

                }

                //Symbol Ranks
                iSym.SetSymbolRank(iSymbolRank[i]);
                // Ranks 0 to 12 are set in InitSymbolRanks; the rest come from
                // base.InitSymbolRanks.
                iFreeSym.SetSymbolRank(iSymbolRank[i]);

                pSymbols_Main[i] = iSym;
                pSymbols_Free[i] = iFreeSym;


                // Symbols 0 and 29 to 32 are wild in both lists. Symbol 13 is the bonus and
                // scatter symbol in both lists and shares one bonus animation.
                switch (i)
                {
                    //Wilds
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                    case 0:
                        iSym.SetRenderBehavior(true, true);
                        iSym.SetWildBehavior(true, true);

                        iFreeSym.SetRenderBehavior(true, true);
                        iFreeSym.SetWildBehavior(true, true);
                        break;

                    //Scatter
                    case 13:
                        iSym.SetRenderBehavior(true, true);
                        iSym.SetIsBonusSymbol(true);
                        iSym.SetIsScatterSymbol(true);
                        iSym.SetAECompAsSymbolAnimation(pAssetMap_TropicalFish.pAEComp_SymbolBonusAECompData);

                        iFreeSym.SetRenderBehavior(true, true);
                        iFreeSym.SetIsBonusSymbol(true);
                        iFreeSym.SetIsScatterSymbol(true);
                        iFreeSym.SetAECompAsSymbolAnimation(pAssetMap_TropicalFish.pAEComp_SymbolBonusAECompData);
                        break;
                    // Symbols 27 and 28 get render behaviour only in the main list, and 28 is also
                    // made not adjustable.
                    case 27:
                    case 28:
                        iSym.SetRenderBehavior(true, true);
                        if (i == 28)
                        {
                            iSym.SetIsAdjustable(false);
                        }
                        break;

                }
            }
        }



        protected override void InitSymbolRanks()
        {
            base.InitSymbolRanks();

            // Wild is rank 0 and symbols 1 to 12 take their own index as rank.
            iSymbolRank[0] = 0;

            //Main Symbols
            iSymbolRank[1] = 1;
            iSymbolRank[2] = 2;
            iSymbolRank[3] = 3;
            iSymbolRank[4] = 4;
            iSymbolRank[5] = 5;
            iSymbolRank[6] = 6;
            iSymbolRank[7] = 7;
            iSymbolRank[8] = 8;
            iSymbolRank[9] = 9;
            iSymbolRank[10] = 10;
            iSymbolRank[11] = 11;
            iSymbolRank[12] = 12;
        }

        protected override void InitReelSets()
        {
            base.InitReelSets();

            InitScalingVariables();

            // Each call appends to pListReelSets in this order, so list index equals reelSetID for
            // sets 0 to 2; set 3 is not appended.
            InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), (mathModel as TropicalFishMathModel).GetReelProbsForSet(0));
            InitReelSet(1, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), (mathModel as TropicalFishMathModel).GetReelProbsForSet(1));
            InitReelSet(2, m_iBetPerLine, pSymbols_Free, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), (mathModel as TropicalFishMathModel).GetReelProbsForSet(2));
            // The chest set has 16 one-row reels, so it needs 16 strips rather than the five the
            // math model provides.
            int[][] probsToPass = CompileReelProbsForChest();
            InitReelSet(3, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), probsToPass);
            // pBonus_ChestFeature is created inside InitReelSet(3), so this line has to come after
            // that call.
            pBonus_ChestFeature.AddReelFadeDelegate(FadeReelSets);

            // base game:
            pListReelSets.At(1).SetIsActive(true);
            // Base game starts with set 1 shown and broadcasting line info, and set 0 active
            // beneath it; set 2 stays off until the pick'em ends.
            pListReelSets.At(1).SetIsVisible(true);
            pListReelSets.At(1).SetDoBroadcastLineInfo(true);

            pListReelSets.At(0).SetIsActive(true);
            pListReelSets.At(0).SetIsVisible(true);

        }

        private int[][] CompileReelProbsForChest()
        {
            // Every one of the 16 chest cells uses the first strip of probability set 3. Example:
            // index 9 gets the same strip as index 0.
            int[][] resultArray = new int[16][];
            for(int i = 0; i < resultArray.Length; i++)
            {
                resultArray[i] = (mathModel as TropicalFishMathModel).GetReelProbsForSet(3)[0];
                
            }
            return resultArray;
        }

        protected override void InitPaylineConfigData()
        {
            // Uses the 40-line layout, matching the 40 paylines set in InitPreAssetVariables.
            pPaylineConfigData = new PaylineConfigData(assetMap_HydraBase.GetTextAssetData("PaylineConfiguration_40_Lines_Blade"));
        }

        public override void InitPhantomSamples()
        {
            base.InitPhantomSamples();

            // One expanding-wild sample per reel, played by ExpandWild for the reel that expands.
            pSample_ExpWild = new PhantomSample[5];
            for (int i = 0; i < 5; i++)
            {
                pSample_ExpWild[i] = pAssetMap_TropicalFish.pSample_EXP_WILD[i];
            }

        }

        public override void InitCelebrations()
        {

            // The manager is created as the game's own celebration type and then set up through
            // its HydraBladeSlotCelebrationsHD surface: bangups, stingers, free spin music,
            // particles, big win meter and sounds.
            pSlotCelebrationManager = new TropicalFishCelebrations(m_bShowAsCash, bCountupFreeSpinsInstantly);

            (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).SetBangups(pAssetMap_Blade.pSamples_BladeBangUps);
            (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).SetStingers(pAssetMap_Blade.pSamples_BladeStingers);
            (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).InitFreeSpinSamples(pAssetMap_TropicalFish.pSample_2X_FS_MUSIC, null, null);

            pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_Blade.pParticle_CoinSpray, 3);
            pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_Blade.pParticle_Jewels, 4);

            (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).SetUsingWinMeter(true);
            (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).InitBigWinBeams(pAssetMap_Blade.pParticle_BladeHoG);
            (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).InitBigWinFaderSprite(assetMap_HydraBase.pTexture_coloredBox);
            (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).SetBigWinFont(pAssetMap_Blade.pFont_BigWinFont, pList_HydraBladeCoords[17]);
            (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).InitBigWinMeterGlowAndFlash(pAssetMap_Blade.pParticle_BladeWinMeter);
            (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).AddBigWinMeterBackgroundTextureAndCountupRect(pAssetMap_Blade.pTexture_BigWinMeter, pList_HydraBladeCoords[16], pList_HydraBladeCoords[17]);

            pCelebrate = pSlotCelebrationManager as TropicalFishCelebrations;
            pCelebrate.FreeSpinMusic = pAssetMap_TropicalFish.pSample_2X_FS_MUSIC;

            // The first three coin samples become the big win sounds, in that order.
            PhantomSample[] coinSamples = pAssetMap_Blade.pSample_Coins;
            (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).SetBigWinSounds( coinSamples[0], coinSamples[1], coinSamples[2]);
        }

        /// <summary>
        /// Reads pBonus_ChestFeature at the end, so InitReelSets must have built reel set 3 before
        /// this runs.
        /// </summary>
        public override void InitPhantomSprites()
        {
            float CURRENT_TIME = PhantomUtil.PhantomGetTimeMS();
            base.InitPhantomSprites(); // many of the phantom sprites are actually in the superclass HydraBladeSlotGameHD

            spriteReelPlate = new PhantomSprite();
            spriteReelPlate.CreateFromPhantomTexture(pAssetMap_TropicalFish.pTexture_ReelPlate);
            spriteReelPlate.SetMidPosition(pAssetMap_TropicalFish.GetCenterPoint());

            pSprite_ChestBG = pAssetMap_TropicalFish.GetChestChestJackpotBG();
            pSprite_ChestBG.SetFadeLevel(1f);

            pSprite_ReelFrame = pAssetMap_TropicalFish.GetReelFrame();
            pSprite_FishBackground = pAssetMap_TropicalFish.GetFishBackground();
            pSprite_FishBackground.StartAnimation();
            pSprite_FishBackground.SetMidPosition(pAssetMap_TropicalFish.GetCenterPoint());

            _pSprite_PicturePayTrans = pAssetMap_TropicalFish.GetTransitionParticleSprite();

            // The transition sprite is started at a near-zero fade and faded to 0 250 ms later, so
            // it is ready but hidden until InitFSTransIn fades it in.
            _pSprite_PicturePayTrans.QueueFade(CURRENT_TIME, .01f,.01f,1);
            _pSprite_PicturePayTrans.QueueStartAnimation(CURRENT_TIME);
            _pSprite_PicturePayTrans.QueueFade(CURRENT_TIME + 250, 0f, 0f);

            pSprite_WildExpands = new PhantomSprite[5];
            pSprite_WildExpandsParticle = new PhantomSprite[5];
            for (int i = 0; i < 5; i++)
            {
                pSprite_WildExpands[i] = new PhantomSprite();
                // Placeholder from row 1 kept at fade 0, so Update and Draw in the overlay layers
                // always have a sprite before any wild expands.
                pSprite_WildExpands[i] = pAssetMap_TropicalFish.GetExpandingWild(i, 1);
                pSprite_WildExpands[i].SetFadeLevel(0f);
                pSprite_WildExpandsParticle[i] = new PhantomSprite();
            }

            pSprite_AntParticle = PhantomSpriteFactory.CreateParticleSprite(pAssetMap_TropicalFish.pParticleSystem_Anticipation, pAssetMap_TropicalFish.GetCenterPoint());
            // Clones the composition so that looping it and putting the particle sprite in layer 0
            // leaves the asset map's copy unchanged.
            AnimatingAEComposition comp = pAssetMap_TropicalFish.pAEComp_AnticipationAECompData.Clone() as AnimatingAEComposition;

            comp.SetLoopFlag(true);
            comp.ReplaceLayerWithPhantomSprite(0, pSprite_AntParticle);
            pSprite_Anticipation = PhantomSpriteFactory.CreateAnimatingAECompSprite(comp, pAssetMap_TropicalFish.GetCenterPoint(), 0);

            // The retrigger banner shows "7", the count GetNumberOfRetriggerSpinsAwarded returns.
            // It is placed into layer 4 of the asset map's additional-spins composition and starts
            // hidden.
            PhantomSprite retriggerText = PhantomSpriteFactory.CreateFontSprite(pAssetMap_TropicalFish.pFont_JackpotFont, new PhantomPoint(0, 0), 1, "7", pAssetMap_TropicalFish.pCoordLoader_TropicalFish.GetRect(132).w);
            pAssetMap_TropicalFish.pAEComp_AdditionalSpinsAwarded.ReplaceLayerWithPhantomSprite(4, retriggerText, false);
            pSprite_Retrigger = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_TropicalFish.pAEComp_AdditionalSpinsAwarded, new PhantomPoint(0, 0), 1);
            pSprite_Retrigger.SetFadeLevel(0);
            pSprite_Retrigger.SetMidPosition(pAssetMap_TropicalFish.GetCenterPoint());

            pSprite_Timer = new PhantomSprite();

            //This variable tracks if one of the reels have a wild and will need to expand
            bReelExpanding = new bool[5];
            // One gold reel sprite and one coin flip sprite per reel. RenderPreSymbolLayer and
            // UpdatePreSymbolLayer loop over the length of the gold array, so the coin flip array
            // must be at least as long.
            _pSprites_GoldReel = pAssetMap_TropicalFish.GetGoldReelSprites();
            _pSprites_CoinFlip = pAssetMap_TropicalFish.GetCoinFlipSprites();

            // A coloured box at the screen centre scaled by 50 so it covers the screen, given to
            // the chest feature as its darkener.
            PhantomSprite darkSprite = PhantomSpriteFactory.CreateTextureSprite(assetMap_HydraBase.pTexture_coloredBox, new PhantomPoint(.5f,.5f), 0f);
            darkSprite.SetScale(50f);
            pBonus_ChestFeature.Sprite_ScreenDarkener = darkSprite;
        }

        public override void ClearOverlaysAndSetSymbolTypes()
        {
            // After the base reset, turns off the forced gold-bar overlays on all five reels in
            // the math model, so a gold bar cheat lasts one spin.
            base.ClearOverlaysAndSetSymbolTypes();
            (mathModel as TropicalFishMathModel).CheatOverlayReels = false;
            for (int i = 0; i < 5; i++)
            {
                (mathModel as TropicalFishMathModel).SetCheatOverlayReel(i, false);
            }
        }

        #endregion

        #endregion

        #region SpinningBehavior

        /// <summary>
        /// Attached to reel sets 0 to 2; set 3 sends its events to the chest feature. Set 0
        /// landings only run gold-bar work and end the set's activity after reel 4. Set 1 and 2
        /// landings run anticipation, bonus-landing effects and wild expansion, then stop the next
        /// reel in both the landing set and set 0, so stops in set 0 follow the visible set.
        /// </summary>
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {

            float CURRENT_TIME = PhantomUtil.PhantomGetTimeMS();
            // Delay before the next reel stops. It stays 250 ms unless anticipation starts, in
            // which case it becomes the anticipation length.
            float fTime = 250f;
            int iLastReel = 4;
            int iTempReelID = reelID + 1;
            // Set 0 is the gold-bar layer; sets 1 and 2 are the visible game.
            bool bRegularReelset = reelSetID == 0;



            // this means that anticipation was playing and we have 2 scatters on the last reel
            if (m_bDoingAnticipation && !bRegularReelset)
            {
                // Any landing on a visible set ends the anticipation flag; the anticipation and
                // particle sprites are only faded out and the particles killed once reel 4 lands.
                m_bDoingAnticipation = false;
                if (reelID == 4)
                {
                    pSprite_Anticipation.ClearActionsQueue();
                    pSprite_Anticipation.QueueFade(CURRENT_TIME, pSprite_Anticipation.GetFadeLevel(), 0);
                    pSprite_AntParticle.ClearActionsQueue();
                    pSprite_AntParticle.QueueFade(CURRENT_TIME, pSprite_AntParticle.GetFadeLevel(), 0);
                    pSprite_AntParticle.QueueKillParticles(CURRENT_TIME);
                }
                if (!bInstaSpinsEnabled)
                {
                    pAssetMap_TropicalFish.pSample_ANTICIPATION.Stop();
                }

            }

            // Runs after the anticipation check and before the game's own landing effects.
            base.HandleReelLandedEvent(reelSetID, reelID);

            if ((!bRegularReelset) && CanPlayReelLanding(reelID))
            {
                PlayBonusLanding(reelID, CURRENT_TIME);
            }


            // Anticipation starts once at least two of reels 0..reelID hold a bonus symbol, except
            // on the last reel or during a skill stop. Rect 41+reelID is the rect
            // GetRectForReel(reelID+1) reads, so the effect sits over the reel about to stop.
            // Example: reelID 2 uses rect 43, which is reel 3.
            if (!bRegularReelset && !(GetNumberOfBonusSymbolsSoFar(reelID) < 2))
            {
                if (!m_bDoingSkillStop
                    && reelID != iLastReel && !(reelID >= 5))
                {
                    pSprite_Anticipation.SetMidPosition(pAssetMap_TropicalFish.pCoordLoader_TropicalFish.GetRect(41 + reelID).Center());
                    pSprite_AntParticle.QueueFade(CURRENT_TIME, pSprite_AntParticle.GetFadeLevel(), 1); //top off the particle sprite too;
                    pSprite_Anticipation.QueueFade(CURRENT_TIME, pSprite_Anticipation.GetFadeLevel(), 1);
                    fTime = PlayAnticipation();

                    m_bDoingAnticipation = true;
                }
            }

            // Coin Flips & Gold on Gold Reels 
            if (bRegularReelset && IsGoldReel(reelID))
            {
                // Coin flip and gold bar effects play on set 0, and the blank timer later sets
                // that reel's rows to symbol 26.
                DoGoldBarAnimations(reelID);
                HydraTime.StartTimer(100, false, iBlankTimers[reelID]);
            }

            // ResetSpinBasedVariables turns set 0 back on before the next spin.
            if (bRegularReelset && reelID == 4)
            {
                // Stopping base game reels
                pListReelSets[0].SetIsActive(false);
            }
            // The flag is set even during a skill stop, so the delay bonus still turns the reel
            // wild. The animation and the timer wait run only without a skill stop, and the wait
            // is skipped in insta spins.
            if (!bRegularReelset && ReelHasWildSymbol(reelID) && IsGoldReel(reelID))
            {
                if (!m_bDoingSkillStop)
                {
                    ExpandWild(reelID);
                    if (!bInstaSpinsEnabled)
                    {
                        // Makes the delay bonus wait until the expansion animation has played out.
                        pSprite_Timer.QueueDummyAction(CURRENT_TIME, pSprite_WildExpands[reelID].GetAnimatingTileMap().GetAnimationDuration());
                    }

                }
                bReelExpanding[reelID] = true;
            }


            // Chains the stops: reel n landing stops reel n+1 in this set and in set 0 after
            // fTime. Example: reel 1 lands with no anticipation, so reel 2 of both sets stops 250
            // ms later; reel 4 landing stops nothing.
            if (!bRegularReelset && iTempReelID <= iLastReel)
            {
                pListReelSets.At(reelSetID).StopReel(iTempReelID, fTime);
                pListReelSets.At(0).StopReel(iTempReelID, fTime);
            }

        }

        /// <summary>
        /// Nothing plays in insta spins. Otherwise the gold sprite is centred on the reel, both
        /// sprites fade in, and their animations and sounds start together. ResetSpinBasedVariables
        /// fades them out on the next spin.
        /// </summary>
        private void DoGoldBarAnimations(int reelID)
        {
            if (!bInstaSpinsEnabled)
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();
                _pSprites_GoldReel[reelID].SetMidPosition(GetRectForReel(reelID).Center());
                _pSprites_CoinFlip[reelID].QueueFade(fTime, _pSprites_CoinFlip[reelID].GetFadeLevel(), 1f);
                _pSprites_GoldReel[reelID].QueueFade(fTime, _pSprites_GoldReel[reelID].GetFadeLevel(), 1f);
                _pSprites_CoinFlip[reelID].QueueStartAnimation(fTime);

                _pSprites_CoinFlip[reelID].QueuePlaySound(fTime, pAssetMap_TropicalFish.pSample_TRESURECHEST_COIN_ENTER);
                _pSprites_GoldReel[reelID].QueueStartAnimation(fTime);
                _pSprites_GoldReel[reelID].QueuePlaySound(fTime, pAssetMap_TropicalFish.pSample_PROG_BUBBLES1);
            }
        }
        /// <summary>
        /// Changes set 0 only. Every slot symbol from index 1 to the end becomes symbol 26, and
        /// index 0 is left as it was.
        /// </summary>
        private void BlankReel(int reelID)
        {
            HydraReelSet associatedSet = pListReelSets.At(0);
            HydraSlotReel reelOfInterest = associatedSet.GetReel(reelID);
            for(int i = 1; i < reelOfInterest.slotSymbols.Length; i++)
            {
                reelOfInterest.SetSymbolType(i, 26);
            }
        }
        private void BlankReel0()
        {
            BlankReel(0);
        }
        private void BlankReel1()
        {
            BlankReel(1);
        }
        private void BlankReel2()
        {
            BlankReel(2);
        }
        private void BlankReel3()
        {
            BlankReel(3);
        }
        private void BlankReel4()
        {
            BlankReel(4);
        }
        /// <summary>
        /// Scans rows 1 to 4 of the set GetAppropriateReelSet names (2 in free spins, otherwise 1)
        /// and stops at the first wild. It also resets iWildPosition to -1, or sets it to that
        /// wild's row.
        /// </summary>
        private bool ReelHasWildSymbol(int iReelID)
        {
            int i;
            bool found = false;
            int numberOfRows = 4;
            iWildPosition = -1;
            for (i = 1; !found && (i <= numberOfRows); i++)
            {
                if (pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(iReelID, i).SymbolIsWild())
                {
                    found = true;
                    iWildPosition = i;
                }
            }
            return found;
        }

        /// <summary>
        /// A gold reel is one the math model says will land an overlay this spin; gold-bar effects,
        /// wild expansion and the chest trigger all use this test.
        /// </summary>
        private bool IsGoldReel(int iReelID)
        {
            return (mathModel as TropicalFishMathModel).bReelWillLandOverlay(iReelID);
        }

        /// <summary>
        /// Does nothing in insta spins; the reel is still turned wild by the delay bonus.
        /// </summary>
        private void ExpandWild(int iReelID)
        {
            if (!bInstaSpinsEnabled)
            {

                float CURRENT_TIME = PhantomUtil.PhantomGetTimeMS();

                // Picks the expanding art for this reel and for the wild's row, so
                // ReelHasWildSymbol must have just run for this reel.
                pSprite_WildExpands[iReelID] = pAssetMap_TropicalFish.GetExpandingWild(iReelID, iWildPosition);
                pSprite_WildExpands[iReelID].QueueFade(CURRENT_TIME, 1, 0f);
                pSprite_WildExpands[iReelID].QueueStartAnimation(CURRENT_TIME);

                pSprite_WildExpandsParticle[iReelID] = pAssetMap_TropicalFish.GetExpandingWildParticle(iReelID);
                pSprite_WildExpandsParticle[iReelID].QueueFade(CURRENT_TIME, 1, 0);
                pSprite_WildExpandsParticle[iReelID].QueueStartAnimation(CURRENT_TIME);

                pSample_ExpWild[iReelID].Play();

                // Moves the particle's next fade and its placement at the reel's wild coordinate
                // to the moment the wild animation ends.
                CURRENT_TIME += pSprite_WildExpands[iReelID].GetAnimatingTileMap().GetAnimationDuration();
                pSprite_WildExpandsParticle[iReelID].QueueFade(CURRENT_TIME, 0f, 1f);
                PhantomPoint pTemp = pAssetMap_TropicalFish.pCoordLoader_TropicalFish.GetRect(TropicalFishSlotEnums.COORDS_SymbolWild[iReelID]).Center();
                pSprite_WildExpandsParticle[iReelID].SetMidPosition(pTemp);

            }
        }

        // <summary>
        // Returns Desired Pause
        // </summary>
        private float PlayAnticipation()
        {
            // Starts the anticipation sound, animation and particles now. It returns the
            // animation's duration as the delay before the next reel stops, or 0 in insta spins so
            // nothing waits.
            float _TIME = PhantomUtil.PhantomGetTimeMS();
            float interim_Time = _TIME;

            pSprite_Anticipation.QueueFade(_TIME, pSprite_Anticipation.GetFadeLevel(), 1);
            pSprite_Anticipation.QueuePlaySound(_TIME, pAssetMap_TropicalFish.pSample_ANTICIPATION);
            pSprite_Anticipation.QueueStartAnimation(_TIME);
            pSprite_AntParticle.QueueStartAnimation(_TIME);
            _TIME += pSprite_Anticipation.GetAnimatingTileMap().GetAnimationDuration();

            return bInstaSpinsEnabled ? 0 : _TIME - interim_Time;
        }

        /// <summary>
        /// True only when this reel holds a bonus symbol and one of these holds: more than two
        /// reels so far have one, the reel is 0 to 2, or it is reel 3 with at least two so far.
        /// Never true during a skill stop or insta spins. Example: reel 4 with a bonus and only two
        /// bonus reels in total gives false.
        /// </summary>
        public virtual bool CanPlayReelLanding(int iReelID)
        {
            int numSymbols = GetNumberOfBonusSymbolsSoFar(iReelID);
            if (ReelHasBonusSymbol(iReelID))
            {

                if (
                    //normal rule:
                    numSymbols > 2
                    //also play on reel 1 and 2 and 3
                    || iReelID <= 2
                    //play if we have two scatters on the last reel
                    || (numSymbols >= 2 && iReelID == 3)
                    )
                {

                    if (!m_bDoingSkillStop && !bInstaSpinsEnabled)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Counts reels 0 to iReelID that hold at least one bonus symbol, so two bonus symbols on
        /// one reel count once and the result never exceeds iReelID+1.
        /// </summary>
        protected virtual int GetNumberOfBonusSymbolsSoFar(int iReelID)
        {
            int i;
            int found = 0;
            for (i = 0; i <= iReelID; i++)
            {
                if (ReelHasBonusSymbol(i))
                {
                    found += 1;
                }
            }
            return found;
        }

        /// <summary>
        /// Plays that reel's landing sample and starts the animation of every symbol in rows 1 to 4
        /// of the reel, not only the bonus symbol.
        /// </summary>
        protected void PlayBonusLanding(int iReelID, float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                pAssetMap_TropicalFish.pSample_BonusLanding[iReelID].Play();

                int i;
                HydraSymbol pSymbol;
                for (i = 1; i < 5; i++)
                {
                    pSymbol = pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(iReelID, i);
                    pSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                }
            }
        }

        #endregion

        #region OtherSoundFunctions
        /// <summary>
        /// The loop is started once and never stopped here. Later calls fade it in outside free
        /// spins, and the intro is faded out on every call.
        /// </summary>
        public override void StartStoryboardMusic(float fFadeInTime)
        {
            if (bFirstTime)
            {
                pAssetMap_TropicalFish.pSample_NORVATIX1.Loop();
                bFirstTime = false;
            }

            if (!m_bDoingFreeSpins)
            {
                pAssetMap_TropicalFish.pSample_NORVATIX1.SetFade(250f, 0, 100);
            }

            FadeOutIntro(500f);
        }

        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            // Fades the loop out but leaves it running, which is why StartStoryboardMusic only
            // fades it back in.
            if (!m_bDoingFreeSpins)
            {
                pAssetMap_TropicalFish.pSample_NORVATIX1.SetFade(250f, 100, 0);
            }
        }

        #endregion

        #region OverridableFuncs 
        /// <summary>
        /// Same row 1 to 4 scan as ReelHasWildSymbol, but for bonus symbols and with no side
        /// effect.
        /// </summary>
        protected virtual bool ReelHasBonusSymbol(int iReelID)
        {
            int i;
            bool found = false;
            int numberOfRows = 4;
            for (i = 1; !found && (i <= numberOfRows); i++)
            {
                if (pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(iReelID, i).IsBonusSymbol())
                {
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// Initialize the ReelSet of the Game With Parameters for Which to Use
        /// </summary>
        /// <param name="reelSetID">ID of the ReelSets to Initialize</param>
        /// <param name="betPerLine"> Money Values Per Line in Game</param>
        /// <param name="symbols">Symbols that will be Utilized</param>
        /// <param name="paylines">The Paylines that can be bet on in the Game</param>
        /// <param name="paylineColors">The Color Values of the Paylines</param>
        /// <param name="reelProbs">The Probability of Each Reel</param>
        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {

            // Besides the base call, builds a separate HydraReelSet with its own reels and
            // renderer. Only sets other than 3 are appended to pListReelSets, so the chest feature
            // is the only holder of set 3.
            base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
            HydraReelSet reelSet = new HydraReelSet();
            HydraSlotReel reel;
            /* 
             * Create the HydraReelSet object and all the HydraSlotReel objects 
             * and add the HydraSlotReel objects to the HydraReelSet object
             * 
             * Then add the HydraReelset to the list of reelSets.
             * 
             */
            //===========Attach Slot Game Delegates to the Specific Reelset==========
            if (reelSetID == 3)
            {
                // The chest feature is created here, with set 3, the math model and the callback
                // that adds its wins to the celebration accumulator, and it takes over set 3's
                // landing events.
                pBonus_ChestFeature = new TropicalFishChestFeature(reelSet,
                    pAssetMap_TropicalFish,
                    mathModel as TropicalFishMathModel,
                    AddWinningsToCelebrations,
                    bInstaSpinsEnabled);

                reelSet.AttachHandleReelLandedEventDelegate(pBonus_ChestFeature.HandleReelLandedEvent);
            }
            else
            {
                reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            }
            // Every set, including the chest set, pays through GetMultiplierForPayout, so the free
            // spin multiplier applies to chest wins made during free spins.
            reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
            //-----------------------------------------------------------------

            reelSet.SetReelSetID(reelSetID);
            reelSet.AttachPaylineShapes(paylines);
            reelSet.AttachPaylineColors(paylineColors);
            reelSet.SetBetPerLine(this.m_iBetPerLine);
            reelSet.SetPaylinesBetCount(this.m_iPaylinesBetCount);



            //======Aligns and Populates Specific Reel Based on the ID==============
            int iNumReels = (reelSetID == 3) ? 16 : 5;
            // The chest set has 16 reels of one row each. The other sets have 5 reels of 4 rows,
            // so reelProbs must hold at least as many strips as there are reels.
            int iNumRows = reelSetID == 3 ? 1 : 4;
            for (int i = 0; i < iNumReels; i++)
            {
                // Chest cells take their rects from GetRectForChestReels; all other reels use
                // GetRectForReel.
                PhantomRect rect = (reelSetID != 3) ? GetRectForReel(i) : GetRectForChestReels(i);
                reel = new HydraSlotReel(i, symbols, reelProbs[i], iNumRows, rect,true);

                // Set 0 is given no reel stop sound.
                if (reelSetID != 0)
                {
                    reel.SetReelStopSound(pAssetMap_Blade.pSample_ReelStop);//The audio when stopping over different symbols.  
                }

                reel.SetMinimumScalePosition(pPoint_ReelframeMinCenter);
                reel.SetStandardNorvaTixSpeed(0.003f);

                if (reelSetID != 0)
                {
                    reel.SetReelStopSound(pAssetMap_TropicalFish.pSample_REELSTOP1);
                }

                reel.SetUseDirectSymbolSizeOption(true);
                reelSet.Add(reel);
            }
            //----------------------------------------------------------------
            HydraSymbolScalingPaylineRenderer newPaylineRenderer = new HydraSymbolScalingPaylineRenderer(GetGlobalReelframeScale, null,
                GetWinningSymbolMaxScale(), GetPaylineCycleInterval() * .4f, pPoint_ReelframeMinCenter, null, null, null,
                new PhantomPoint(0.0048828125f, 0.008680556f));

            // Payline cycling uses 0.4 of the 1000 ms cycle interval for the renderer's timing
            // argument and the full interval as the cycle rate.
            newPaylineRenderer.SetShouldAllClonedSymbolsAnimate(true);

            newPaylineRenderer.SetPaylineCycleRate(GetPaylineCycleInterval());

            //Gold Set
            for (int i = 0; i < 14; i++)
            {
                // Symbols 0 to 13 get shadow textures with the same index.
                newPaylineRenderer.SetCustomShadowTextureForSymbol(symbols[i], pAssetMap_TropicalFish.pTexture_Shadows[i]);
            }
            //Wilds
            for (int i = 0; i < 4; i++)
            {
                // Wild variants 29 to 32 take shadows 15 to 18. Example: i = 0 maps symbol 29 to
                // shadow 15.
                newPaylineRenderer.SetCustomShadowTextureForSymbol(symbols[i + 29], pAssetMap_TropicalFish.pTexture_Shadows[i + 1 + 14]);
            }

            //===========Setting Reelset Attributes',  more overriding of settings==========
            reelSet.AttachPaylineRenderer(newPaylineRenderer);

            // Every set starts hidden, inactive and silent; InitReelSets and the bonus flow decide
            // which sets come on.
            reelSet.SetIsActive(false);
            reelSet.SetIsVisible(false);
            reelSet.SetDoBroadcastLineInfo(false);
            SetFirstNorvaTixDuration(1200);
            //---------------------------------------------

            reelSet.Init();

            if (reelSetID != 3)
            {
                pListReelSets.Add(reelSet);
            }
        }
        public override float GetPaylineCycleInterval() { return 1000f; }

       
        #endregion

        #region IGraphicsFunctions
        /// <summary>
        /// Mini reel coordinates start at rect 6 and step by four per reel, with rows counted from
        /// 1. Example: reel 2 row 3 gives 14 + 2 = rect 16. A reel outside 0 to 4 falls back to a
        /// base of 0.
        /// </summary>
        private PhantomPoint GetCoordForMiniReel(int iReel, int iRow)
        {
            int initCoord = 0;
            switch (iReel)
            {
                case 0:
                    initCoord = 6;
                    break;
                case 1:
                    initCoord = 10;
                    break;
                case 2:
                    initCoord = 14;
                    break;
                case 3:
                    initCoord = 18;
                    break;
                case 4:
                    initCoord = 22;
                    break;
                default:
                    break;
            }

            return pAssetMap_TropicalFish.pCoordLoader_TropicalFish.GetRect(initCoord + (iRow - 1)).Center();
        }


        /// <summary>
        /// Rect 6 plus the reel index.
        /// </summary>
        private PhantomRect GetWinStackGridRects(int iReel)
        {
            return pAssetMap_TropicalFish.pCoordLoader_TropicalFish.GetRect(6 + iReel);
        }

        #endregion

        #region IInitialize

        protected override void InitCoords()
        {
            base.InitCoords();

            // Blade coordinate 0 becomes rect 39.
            PhantomRect temp = pAssetMap_TropicalFish.pCoordLoader_TropicalFish.GetRect(39);
            pList_HydraBladeCoords.ReplaceAt(0, temp);

            // Coordinate 1 becomes a zero-height strip at the bottom edge of rect 39. Example: y
            // 0.1 and h 0.2 give y 0.3 and h 0.
            temp.y += temp.h; temp.h = 0;
            pList_HydraBladeCoords.ReplaceAt(1, temp);
        }

        public override void InitPaycharts()
        {
            m_pPaychartObject = new HydraPaychart();
            // The count is 6, since InitPreAssetVariables sets it to 5 and then to 6, and the
            // asset map must hold that many paychart compositions.
            pSprites_Paycharts = new PhantomSprite[m_iNumberOfPaycharts];

            for (int i = 0; i < m_iNumberOfPaycharts; i++)
            {
                pSprites_Paycharts[i] = new PhantomSprite();
                pSprites_Paycharts[i].CreateFromAnimatingTileMap(pAssetMap_TropicalFish.pAEComp_Paycharts[i] as AnimatingTileMap);
                pSprites_Paycharts[i].SetMidPosition(.5f, .5f);
                pSprites_Paycharts[i].SetFadeLevel(1f);
                m_pPaychartObject.AddPaychartPageSprite(pSprites_Paycharts[i]);
            }
        }
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // Each of the 40 paylines is bet at 1 per line, plus a feature bet of 20.
            m_iBetPerLine = 1;
            m_iFeatureBet = 20;
            m_iNumberOfPaylines = 40;
            m_iPaylinesBetCount = 40;
            m_iNumberOfPaycharts = 5;
            freeSpinsLineType = WinningLineTypes.BONUS;
            m_iNumberOfPaycharts = 6;
        }
        protected override PhantomSprite GetGlobalReelframeScalingSprite()
        {
            return pSprite_ReelFrame;
        }
        public override void InitMathModel()
        {
            base.InitMathModel();

            // Every "mathModel as TropicalFishMathModel" cast in this class relies on this
            // concrete type being created here.
            mathModel = new TropicalFishMathModel();
            mathModel.SetMathLoader(pAssetMap_TropicalFish.pMathLoader_TropicalFish);
            mathModel.InitMathVars();
        }

        public override PhantomSample GetIntroMusic()
        {
            return pAssetMap_TropicalFish.pSample_FRENZY_INTRO_FANFARE;
        }

        #endregion
        #region IMathFunctions

        /// <summary>
        /// Sums winning lines from all active sets. During a picture pay it also removes lines from
        /// the lists it reads.
        /// </summary>
        public override long GetTotalWinAmount()
        {
            //Method includes wins from all win lines, including non-payline wins.
            if (_TF_PP.TriggerSymbolID > 0)
            {
                // While a picture pay is set up (TriggerSymbolID above 0), only lines with a
                // negative payline index, such as the -5 picture pay line, count toward the total.
                // Lines with an index of 0 or more are removed from the set's list.
                int i, j;
                long retVal = 0;
                WinningLineInfo temp;
                PhantomArrayList<WinningLineInfo> tempArray;
                PhantomArrayList<WinningLineInfo> tempToRemove = new PhantomArrayList<WinningLineInfo>();
                for (j = 0; (j < pListReelSets.Size()); j++)
                {
                    if (pListReelSets[j].GetIsActive())
                    {
                        tempArray = pListReelSets[j].GetCurrentWinningLines();
                        i = 0;
                        for (; i < tempArray.Size(); i++)
                        {
                            temp = tempArray[i];
                            if (temp.paylineIndex < 0)
                            {
                                retVal += temp.creditsWon;
                            }
                            else
                            {
                                tempToRemove.Add(temp);
                            }
                        }
                        i = 0;
                        for (; i < tempToRemove.Size(); i++)
                        {
                            tempArray.Remove(tempToRemove.At(i));
                        }
                    }
                }
                return retVal;
            }

            return base.GetTotalWinAmount();
        }
        #endregion

        #region IHelperFunctions
        /// <summary>
        /// True while reel 4's expanding wild animation is still running.
        /// </summary>
        private bool IsReelFiveExpanding()
        {
            return pSprite_WildExpands[4].GetAnimatingTileMap().IsAnimating();
        }
        /// <summary>
        /// Gives one position per reel, with the row taken from the payline shape. A negative index
        /// gives an empty list.
        /// </summary>
        protected PhantomArrayList<SlotSymbolPosition> GetSlotSymbolPositionsForPayline(int iPaylineIndex)
        {
            PhantomArrayList<SlotSymbolPosition> temp = new PhantomArrayList<SlotSymbolPosition>();
            if (iPaylineIndex > -1)
            {
                int i;
                int[][] iMatrix = pPaylineConfigData.GetPaylineShapes();
                int[] iPayline = iMatrix[iPaylineIndex];
                for (i = 0; i < iPayline.Length; i++)
                {
                    temp.Add(new SlotSymbolPosition(i, iPayline[i]));
                }
            }
            return temp;
        }

        /// <summary>
        /// Builds the free spins win line from set 1, the base game set that triggered it, by
        /// collecting every symbol 13 in rows 1 to 4. Its credits are the free spin total and its
        /// winning symbol count is the number of those symbols found.
        /// </summary>
        protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
        {
            WinningLineInfo tempLine = new WinningLineInfo();
            PhantomArrayList<HydraSymbol> paylineSymbols = new PhantomArrayList<HydraSymbol>();
            tempLine.creditsWon = this.m_i64FreeSpinWinAmount;
            tempLine.text = GetFreeSpinsPaidText(tempLine.creditsWon);
            tempLine.winningLineType = this.freeSpinsLineType;
            int iNumberOfFishMatches = 0;
            for (int i = 0; i < 5; i++)
            {
                for (int j = 1; j < 5; j++)
                {
                    HydraSymbol tempSymbol = pListReelSets[1].GetHydraSymbolImage(i, j);
                    if (tempSymbol.GetIndex() == 13)
                    {

                        tempLine.AddSlotSymbolPositionForWinningSymbol(new SlotSymbolPosition(i, j));
                        tempLine.AddSymbolOfInterest(i, j);
                        // Called for each match, so the line keeps the last symbol 13 found as its
                        // winning symbol.
                        tempLine.SetWinningHydraSymbol(tempSymbol);
                        paylineSymbols.Add(tempSymbol);
                        iNumberOfFishMatches++;
                    }
                }
            }
            tempLine.SetSymbolsInPayline(paylineSymbols);
            tempLine.payboxColor = new PhantomColor(0.2f, 0.5f, 0f, 1f);

            
            tempLine.winningSymbolCount = iNumberOfFishMatches;

            // Added to set 1 rather than the active set, so the summary shows over the base game
            // reels.
            pListReelSets[1].AddWinningLine(tempLine);
        }

        #endregion

        #region OverrideGraphics

        /// <summary>
        /// Draw order behind the symbols: fish background, chest background, win stack (except
        /// during the pick'em, ID 3), reel frame, then the gold reel and coin flip effects.
        /// </summary>
        public override void RenderPreSymbolLayer()
        {
            base.RenderPreSymbolLayer();
            pSprite_FishBackground.Draw();
            pSprite_ChestBG.Draw();
            if(GetCurrentBonusID() != 3)
                pNewWinstack.Draw();
            DrawGlobalReelframeScalingSprite();

            PhantomSprite SpriteToAdjust = GetGlobalReelframeScalingSprite();
            PhantomSprite pPicturePaySprite = _TF_PP.PicturePaySprite;
            // Keeps the picture pay overlay matched to the reel frame every frame. Its centre is
            // interpolated between the frame's max and min centres by the current global scale,
            // and its scale is copied from the frame sprite.
            PhantomPoint ReelAdjustedCenter = PhantomUtil.InterpolatePointsGlobally(pPoint_ReelframeMaxCenter, pPoint_ReelframeMinCenter, GetGlobalReelframeScale());
            pPicturePaySprite.SetScale(SpriteToAdjust.GetScale());
            pPicturePaySprite.SetMidPosition(ReelAdjustedCenter);

            for (int i = 0; i < _pSprites_GoldReel.Length; i++)
            {
                _pSprites_GoldReel[i].Draw();
                _pSprites_CoinFlip[i].Draw();
            }
        }

        public override void RenderBonusRound()
        {
            base.RenderBonusRound();

            _pSprite_PicturePayTrans.Update();
            _pSprite_PicturePayTrans.Draw();
        }
        private float GetAdjustedScale()
        {
            return HydraUtil.Normalize(GetGlobalReelframeScale(), 1f, GetGlobalScaleMin());
        }

        public override void UpdatePreSymbolLayer()
        {
            base.UpdatePreSymbolLayer();
            pSprite_ChestBG.Update();
            pSprite_FishBackground.Update();

            // Asks the asset map to restart background fish whose swim has ended; this runs every
            // frame.
            pAssetMap_TropicalFish.CheckBackgroundFishForReset();

            pNewWinstack.Update();

            pSprite_ReelFrame.Update();
            for (int i = 0; i < _pSprites_GoldReel.Length; i++)
            {
                _pSprites_GoldReel[i].Update();
                _pSprites_CoinFlip[i].Update();
            }

        }

        public override void UpdateGameOverlayLayer()
        {
            base.UpdateGameOverlayLayer();

            // Advances the timing sprite and all expanding-wild sprites every frame. Picture pay
            // and chest graphics also update here whether or not their bonus is running.
            pSprite_Timer.Update();
            foreach (PhantomSprite iWildEx in pSprite_WildExpands) { iWildEx.Update(); }
            foreach (PhantomSprite iWildEx in pSprite_WildExpandsParticle) { iWildEx.Update(); }

            _TF_PP.UpdateBonusGraphics();
            pBonus_ChestFeature.UpdateGraphics();
            pSprite_Anticipation.Update();
            pSprite_AntParticle.Update();
            pSprite_Retrigger.Update();
        }

        /// <summary>
        /// Fills rows 1 to 4 of the reel with the four wild variants, one per row: row 1 becomes 29
        /// and row 4 becomes 32.
        /// </summary>
        private void SetReelWild(int iReelID)
        {
            for (int i = 1; i <= 4; i++)
            {
                GetCurrentlyActiveReelSet().GetReel(iReelID).SetSymbolType(i, 28 + i);
            }
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            #region DrawingWilds

            // Each reel's wild expansion is clipped to that reel's rect, and the clip is cleared
            // before the next reel is drawn.
            for (int i = 0; i < 5; i++)
            {
                DrawUtils.SetClipRect(GetRectForReel(i));
                pSprite_WildExpands[i].Draw();
                pSprite_WildExpandsParticle[i].Draw();
                DrawUtils.UnSetClipRect();
            }
            #endregion

            _TF_PP.DrawBonus();
            _TF_Pickem.DrawGraphics();
            pSprite_Anticipation.Draw();
            pSprite_AntParticle.Draw();
            pBonus_ChestFeature.Render();
            pSprite_Retrigger.Draw();
        }

        /// <summary>
        /// Rect 40 plus the reel index, with the top moved down by a small inset and the height
        /// reduced by the same amount, so the bottom edge stays in place.
        /// </summary>
        protected PhantomRect GetRectForReel(int iReelID)
        {
            PhantomRect temp = pAssetMap_TropicalFish.pCoordLoader_TropicalFish.GetRect(40 + iReelID);
            temp.y += .00173611111f;
            temp.h -= .00173611111f;
            return temp;
        }

        /// <summary>
        /// Lays the 16 chest cells out as four groups of four, starting at rects 51, 59, 67 and 75;
        /// the index within a group is iReelId % 4.
        /// </summary>
        protected PhantomRect GetRectForChestReels(int iReelId)
        {
            PhantomRect temp;

            int relativeRow = iReelId % 4;
            // Example: cell 9 is in the third group, so it uses 67 + 1 = rect 68.
            int rowOffset = iReelId < 4 ? 51 : iReelId < 8 ? 59 : iReelId < 12 ? 67 : 75;
            temp = pAssetMap_TropicalFish.pCoordLoader_TropicalFish.GetRect(rowOffset + iReelId % 4);
            // Every cell is inset from the left. Only cells that are not first in their group are
            // also inset from the top.
            temp.x += .00086805556f;
            temp.w -= .00086805556f;
            if(relativeRow > 0){
                temp.y += .00086805556f;
                temp.h -= .00086805556f;
            }
            return temp;
        }


        #endregion

        #region BonusFunctions
        /// <summary>
        /// Nothing is queued in insta spins. Otherwise celebrations stop, the transition animation
        /// fades in, and a 500 ms wait gates UpdateFSTransIn.
        /// </summary>
        protected override void InitFSTransIn()
        {
            if (!bInstaSpinsEnabled)
            {
                pSlotCelebrationManager.StopCelebrations();
                float _TIME = PhantomUtil.PhantomGetTimeMS();
                HydraReelSet pTempSet = pListReelSets.At(2);
                _pSprite_PicturePayTrans.QueueFade(_TIME, _pSprite_PicturePayTrans.GetFadeLevel(), 1);
                _pSprite_PicturePayTrans.QueueStartAnimation(_TIME);
                pSprite_Timer.QueueDummyAction(_TIME, 500f);
                // Shows every visible row of the free spin set and lets the set control each
                // symbol's fade, so the symbols fade in with the set.
                for (int iBufferIndex = 0; iBufferIndex < 5; iBufferIndex++)
                {
                    HydraSymbol iSym;
                    HydraSlotReel reel = pTempSet.GetReel(iBufferIndex);
                    for (int i = 1; (i < reel.GetNumberOfVisibleRows() + 1); i++)
                    {
                        iSym = reel.GetHydraSymbolOnRow(i);
                        iSym.SetVisibility(true);
                        iSym.SetReelSetAlsoControlsFadeLevel(true);
                    }
                }
            }
        }

        //This Should only ever Happen During a FreeSpin TransitionIn Or TransitionOut
        private void SwapReels()
        {
            // Toggles by set 2's visibility. If set 2 is shown it is hidden and deactivated while
            // set 1 comes back; otherwise the reverse. Set 2's reels are randomized either way.
            HydraReelSet pDeactivatingSet = pListReelSets.At(2);
            HydraReelSet pActivatingSet = pListReelSets.At(1);
            bool isCurrentlyActive = pDeactivatingSet.GetIsVisible();

            bool shouldBeActive = !isCurrentlyActive;
            pDeactivatingSet.SetIsVisible(shouldBeActive);
            pDeactivatingSet.SetIsActive(shouldBeActive);
            pDeactivatingSet.SetDoBroadcastLineInfo(shouldBeActive);
            pDeactivatingSet.RandomizeReels();

            pActivatingSet.SetIsVisible(isCurrentlyActive);
            pActivatingSet.SetIsActive(isCurrentlyActive);
            pActivatingSet.SetDoBroadcastLineInfo(isCurrentlyActive);
        }

        /// <summary>
        /// Both the transition out of free spins and its fade last 5500 ms.
        /// </summary>
        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            return 5500f;
        }
        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {
            return 5500f;
        }

        /// <summary>
        /// Free spins bonus, unique ID 92. Its spin count is the pick'em result from
        /// GeneratePrizeList, which runs earlier during the trans-in queueing.
        /// </summary>
        protected override void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation temp = new BonusInformation();

            temp.bHideHUDItems = false;
            temp.bNeedsToShowPaylineInfo = true;
            temp.bNeedToShowTriggeredText = true;

            temp.eTaskType = BonusRoundTasks.FREE_SPINS;
            temp.iUniqueID = 92;
            temp.fTimeToShowTriggered = bInstaSpinsEnabled ? 0 : GetTimeToShowTriggeredForBonus(temp.iUniqueID);
            temp.fTimeToTransitionOutOf = 0f;
            temp.m_bUsePayoutTaskQueue = true;
            temp.iFreeSpinCount = GetNumberOfFreeSpinsAwarded();
            temp.line.winningLineType = freeSpinsLineType;
            if(!ExcludeFreeSpins)
                AddBonusToQueue(temp, theQueue);
        }

        /// <summary>
        /// Trans-out bonus, unique ID 94. It shows no payline or triggered text, and it lasts 10 ms
        /// each way, or 0 in insta spins.
        /// </summary>
        protected override void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation temp = new BonusInformation();
            temp.bHideHUDItems = false;
            temp.bNeedsToShowPaylineInfo = false;
            temp.bNeedToShowTriggeredText = false;
            temp.eTaskType = BonusRoundTasks.BONUS;
            temp.iUniqueID = 94;
            temp.fTimeToShowTriggered = bInstaSpinsEnabled ? 0 : 10;
            temp.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 0 : 10;
            temp.m_bUsePayoutTaskQueue = false;
            temp.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            AddBonusToQueue(temp, theQueue);
        }

        /// <summary>
        /// Once the trans-in wait ends, hides sets 0 and 1, the chest background and the reel frame
        /// so the pick'em plays on a clear screen. UpdateBonus case 3 brings back set 2, set 0, the
        /// chest background and the frame.
        /// </summary>
        protected override void UpdateFSTransIn()
        {
            if (pSprite_Timer.ActionsComplete())
            {
                pListReelSets.At(1).SetIsVisible(false);
                pListReelSets.At(1).SetIsActive(false);
                pListReelSets.At(1).SetDoBroadcastLineInfo(false);
                pListReelSets.At(0).SetIsVisible(false);
                pListReelSets.At(0).SetIsActive(false);
                pSprite_ChestBG.SetVisible(false);
                pSprite_ReelFrame.SetVisible(false);
                CheckPayoutStatus();

            }
        }

        protected override void InitFSRetrigger()
        {
            float _TIME = PhantomUtil.PhantomGetTimeMS();
            // The retrigger spins are added at once, before any animation.
            AdjustNumberOfFreeSpins(GetNumberOfRetriggerSpinsAwarded(), true);
            if (!bInstaSpinsEnabled)
            {
                pSprite_Retrigger.QueueFade(_TIME, 0, 1, 250);
                pSprite_Retrigger.QueueStartAnimation(_TIME);
                // The banner fades in over 250 ms and starts fading out 1250 ms later. The 1500 ms
                // wait on the timing sprite holds UpdateFSRetrigger until the banner is gone.
                pSprite_Timer.QueueDummyAction(_TIME, 1500f);
                _TIME += 1250f;
                pSprite_Retrigger.QueueFade(_TIME, 1, 0, 250);
                pAssetMap_TropicalFish.pSample_TROP_FISH_FS_RETRIGGER.Play();
            }
        }

        /// <summary>
        /// Does all of its work in one call and reports payout status straight away, without
        /// waiting on the timing sprite.
        /// </summary>
        protected override void UpdateFSTransOut()
        {
            PhantomSample pOutSample = pAssetMap_TropicalFish.pSample_2X_FS_MUSIC_END;
            HydraReelSet pTempSet = GetCurrentlyActiveReelSet();
            pSlotCelebrationManager.StopFreeSpinMusic(250);
            pOutSample.Play();
            // Sets the shared control sprite to full fade and hands symbol fades back to the reel
            // set.
            _TF_PP._pSprite_Control.SetFadeLevel(1);
            for (int iBufferIndex = 0; iBufferIndex < 5; iBufferIndex++)
            {
                HydraSymbol iSym;
                HydraSlotReel reel = pTempSet.GetReel(iBufferIndex);
                for (int i = 1; (i < reel.GetNumberOfVisibleRows() + 1); i++)
                {
                    iSym = reel.GetHydraSymbolOnRow(i);
                    iSym.SetReelSetAlsoControlsFadeLevel(true);
                }
            }
            // Called while set 2 is visible, so this hides set 2 and shows set 1 again.
            SwapReels();

            KillTheFish();

            CheckPayoutStatus();
        }

        /// <summary>
        /// Hides the picture pay overlay at once by setting its fade to 0.
        /// </summary>
        private void KillTheFish()
        {
            _TF_PP.PicturePaySprite.SetFadeLevel(0);
        }

        protected override int GetNumberOfFreeSpinsAwarded() { return _iNumberOfFreeSpins; }

        /// <summary>
        /// Fixed at 7, matching the banner text made in InitPhantomSprites.
        /// </summary>
        protected override int GetNumberOfRetriggerSpinsAwarded()
        {
            return 7; }

        /// <summary>
        /// During free spins every payout uses the pick'em multiplier, which GeneratePrizeList
        /// resets to 2 before applying any multiplier prize; the base multiplier is not combined
        /// with it.
        /// </summary>
        public override int GetMultiplierForPayout()
        {
            // in TropFish - only use the free spins mulitiplier
            return m_bDoingFreeSpins? _iFreeSpinsMultipier : base.GetMultiplierForPayout();
        }

        /// <summary>
        /// True when free spins are running and reel 4 is a gold reel this spin.
        /// </summary>
        private bool FreeSpinningAndGoldFive()
        {
            bool bDoingFreeSpins = m_bDoingFreeSpins;
            bool bTopReelRetrigger = false;

            bTopReelRetrigger = (mathModel as TropicalFishMathModel).bReelWillLandOverlay(4);
            return bDoingFreeSpins && bTopReelRetrigger;
        }

        /// <summary>
        /// Queues in this order after the base bonuses: gold-reel-five delay, wild delay, picture
        /// pay, then either the chest or a free spin retrigger. Both delays share ID 1, so both can
        /// be queued. A spin that queues the chest never also queues a retrigger.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);
            if (FreeSpinningAndGoldFive())
            {
                AddFreeSpinGoldFiveToQueue(theQueue);
            }
            if (ExpandingAnyWilds())
            {
                AddDelayBonusToQueue(theQueue);
            }
            if (bShouldTriggerPicturePay())
            {
                AddPicturePayBonusToQueue(theQueue);
            }
            // The chest runs when its cheat flag is set. Otherwise it needs a gold reel this spin,
            // a non-zero chest spin count from the math model and ExcludeChestFeature off. Its
            // shared line is also added to the active set's winning lines.
            if (bCheatChestFeature || (HaveWeLandedAnyGoldReels() && (mathModel as TropicalFishMathModel).GetNumberOfChestSpins() != 0 && !ExcludeChestFeature))
            {

                theQueue.Add(pInfo_ChestFeature);
                GetCurrentlyActiveReelSet().AddWinningLine(pInfo_ChestFeature.line);
            }
            else if (bShouldRetrigger())
            {
                AddRetriggerBonusToQueue(theQueue);
                // Marks the retrigger for the base class; the banner and extra spins come from
                // InitFSRetrigger.
                bHasRetriggered = true;
            }
        }

        protected override void UpdateFSRetrigger()
        {
            if (pSprite_Timer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        #endregion
        #region ReelWilds

        /// <summary>
        /// True during free spins when at least three of the five reels hold a bonus symbol.
        /// </summary>
        protected bool bShouldRetrigger()
        {
            if (m_bDoingFreeSpins
                && GetNumberOfBonusSymbolsSoFar(4) >= 3)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True if the math model reports an overlay on any of the five reels.
        /// </summary>
        private bool HaveWeLandedAnyGoldReels()
        {
            for (int i = 0; i < 5; i++)
            {
                if ((mathModel as TropicalFishMathModel).bReelWillLandOverlay(i))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region Additional

        private bool ExpandingAnyWilds()
        {
            foreach (bool iWild in bReelExpanding)
            {
                if (iWild) return iWild;
            }
            return false;
        }

        /// <summary>
        /// Stops and fades out every wild expansion, kills its particles and ends any running
        /// anticipation. bReelExpanding is left set, so the delay bonus still turns those reels
        /// wild.
        /// </summary>
        public override void DoSkillStop()
        {
            base.DoSkillStop();

            #region Anticipation
            float _TIME = PhantomUtil.PhantomGetTimeMS();
            foreach (PhantomSprite w in pSprite_WildExpands)
            {
                w.ClearActionsQueue();
                w.QueueStopAnimation(_TIME);
                w.QueueFade(_TIME, w.GetFadeLevel(), 0f);
            }

            foreach (PhantomSprite w in pSprite_WildExpandsParticle)
            {
                w.ClearActionsQueue();
                w.QueueStopAnimation(_TIME);
                w.QueueKillParticles(_TIME);
                w.QueueFade(_TIME, w.GetFadeLevel(), 0);
            }

            //STOP THE ANTICIPATION (IF IT IS PLAYING)
            if (!pSprite_Anticipation.ActionsComplete())
            {
                pSprite_Anticipation.ClearActionsQueue();
                pSprite_AntParticle.ClearActionsQueue();
                pSprite_Anticipation.QueueFade(_TIME, pSprite_Anticipation.GetFadeLevel(), 0);
                pSprite_AntParticle.QueueKillParticles(_TIME);
                pSprite_AntParticle.QueueFade(_TIME, pSprite_AntParticle.GetFadeLevel(), 0);
            }
            #endregion

            // Clearing the timing queue releases any wait that the delay, trans-in or retrigger
            // was holding on.
            pSprite_Timer.ClearActionsQueue();

        }

        /// <summary>
        /// Also overwrites iWildPosition, because it calls ReelHasWildSymbol.
        /// </summary>
        private bool ReelFiveHasExpandingWilds()
        {
            return ReelHasWildSymbol(4) && IsGoldReel(4);
        }

        /// <summary>
        /// Delay bonus, ID 1. UpdateBonus holds it until the timing sprite is idle, then turns each
        /// flagged reel wild.
        /// </summary>
        private void AddDelayBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation temp = new BonusInformation();
            temp.fTimeToShowTriggered = 0;
            temp.eTaskType = BonusRoundTasks.BONUS;
            temp.iUniqueID = 1;
            AddBonusToQueue(temp, theQueue);

        }

        /// <summary>
        /// Same ID 1 delay, but with 500 ms to show as triggered, for a gold reel 5 during free
        /// spins.
        /// </summary>
        private void AddFreeSpinGoldFiveToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation temp = new BonusInformation();
            temp.fTimeToShowTriggered = 500;
            temp.eTaskType = BonusRoundTasks.BONUS;
            temp.iUniqueID = 1;
            AddBonusToQueue(temp, theQueue);
        }

        /// <summary>
        /// Picture pay bonus, ID 0. Its line uses payline index -5 and marks all twenty cells
        /// (reels 0 to 4, rows 1 to 4) as winning.
        /// </summary>
        private void AddPicturePayBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            HydraReelSet pWinningSet = GetCurrentlyActiveReelSet();
            BonusInformation temp = new BonusInformation();
            temp.eTaskType = BonusRoundTasks.BONUS;
            temp.iUniqueID = 0;
            temp.bNeedsToShowPaylineInfo = true;
            temp.line.winningLineType = WinningLineTypes.BONUS;
            temp.fTimeToShowTriggered = 0;
            temp.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 0 : 1500;
            temp.line.paylineIndex = -5;
            // The line is added to the active set before its positions and colour are set below.
            GetCurrentlyActiveReelSet().AddWinningLine(temp.line);
            for (int i = 0; i < 5; i++)
            {
                for (int j = 1; j < 5; j++)
                {
                    temp.line.AddSlotSymbolPositionForWinningSymbol(new SlotSymbolPosition(i, j));
                }
            }
            temp.line.payboxColor = new PhantomColor(.3f, .6f, .1f, 1f);
            AddBonusToQueue(temp, theQueue);

            // The trigger symbol is read from reel 0 row 1. bShouldTriggerPicturePay has already
            // required every visible cell to match it, and a non-zero value switches
            // GetTotalWinAmount to its picture pay path.
            _TF_PP.ResetBonus();
            _TF_PP.TriggerSymbolID = pWinningSet.GetHydraSymbolImage(0, 1).GetIndex();
            _TF_PP.ReelSet = GetCurrentlyActiveReelSet();
        }

        /// <summary>
        /// Trans-in bonus, ID 93, followed by the pick'em (ID 3). The bells sample plays even when
        /// ExcludeFreeSpins stops both from being queued.
        /// </summary>
        protected override void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            pAssetMap_Blade.pSample_Bells.Play();
            BonusInformation temp = new BonusInformation();
            temp.bHideHUDItems = false;
            temp.bNeedsToShowPaylineInfo = false;
            temp.bNeedToShowTriggeredText = false;

            temp.eTaskType = BonusRoundTasks.BONUS;
            temp.iUniqueID = 93;
            // In insta spins both times are 10 ms instead of the per-bonus values.
            temp.fTimeToShowTriggered = bInstaSpinsEnabled ? 10 : GetTimeToShowTriggeredForBonus(temp.iUniqueID); 
            temp.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 10 : GetTimeToTransitionOutOfForBonus(temp.iUniqueID); 
            temp.m_bUsePayoutTaskQueue = false;
            temp.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            if(!ExcludeFreeSpins)
            {
                AddBonusToQueue(temp, theQueue);
                AddPickemBonusToQueue(theQueue);
            }
        }
        /// <summary>
        /// Pick'em bonus, ID 3. The prize list and the free spin count and multiplier it sets are
        /// prepared here, before the bonus runs.
        /// </summary>
        private void AddPickemBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation temp = new BonusInformation();
            temp.bHideHUDItems = false;
            temp.bNeedsToShowPaylineInfo = false;
            temp.bNeedToShowTriggeredText = false;

            temp.eTaskType = BonusRoundTasks.BONUS;
            temp.iUniqueID = 3;
            temp.fTimeToShowTriggered = 0;
            temp.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 0 : 500;
            temp.m_bUsePayoutTaskQueue = false;
            temp.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            // A cheated list is kept. Otherwise the old list is emptied and GeneratePrizeList
            // draws a new one.
            if (!_bCheatPickem)
            {
                _pList_PickemPrizes.Clear(); 
            }
            GeneratePrizeList();
            _TF_Pickem.ResetBonus();
            if(!ExcludeFreeSpins)
                AddBonusToQueue(temp, theQueue);
        }

        /// <summary>
        /// Fills the prize list, then takes the base free spin count from the last prize and the
        /// multiplier and any extra spins from all prizes. The list must hold at least one prize.
        /// Example: prizes BONUS_FREE_SPINS 3 then FREE_SPINS_UP_15 15 give 15 + 3 = 18 spins at
        /// multiplier 2.
        /// </summary>
        private void GeneratePrizeList()
        {
            if (!_bCheatPickem)
            {
                _pList_PickemPrizes = (mathModel as TropicalFishMathModel).GenerateFreeSpinPickemScript();
            }
            else
            {
                // A cheated list is used once. Clearing the flag here means the next pick'em draws
                // normally.
                _bCheatPickem = !_bCheatPickem;
            }
            // Only the FREE_SPINS_UP_ prize types set a base count; any other last prize leaves it
            // at 0 before the extras are added.
            PhantomPickemPrize currentPrize = _pList_PickemPrizes.prizes[_pList_PickemPrizes.prizes.Count - 1];
            switch (currentPrize.iPrizeType)
            {
                case PhantomPickemPrize.PrizeType.FREE_SPINS_UP_7:
                    _iNumberOfFreeSpins = (int)currentPrize.iPrizeValue;
                    break;
                case PhantomPickemPrize.PrizeType.FREE_SPINS_UP_15:
                    _iNumberOfFreeSpins = (int)currentPrize.iPrizeValue;
                    break;
                case PhantomPickemPrize.PrizeType.FREE_SPINS_UP_20:
                    _iNumberOfFreeSpins = (int)currentPrize.iPrizeValue;
                    break;
                case PhantomPickemPrize.PrizeType.FREE_SPINS_UP_30:
                    _iNumberOfFreeSpins = (int)currentPrize.iPrizeValue;
                    break;
                case PhantomPickemPrize.PrizeType.FREE_SPINS_UP_50:
                    _iNumberOfFreeSpins = (int)currentPrize.iPrizeValue;
                    break;
                default:
                    _iNumberOfFreeSpins = 0;
                    break;

            }
            // Reset before the scan, so a list with no multiplier prize gives 2. With several
            // multiplier prizes, the last one wins.
            _iFreeSpinsMultipier = 2;


            for (int i = 0; i < _pList_PickemPrizes.prizes.Count; i++)
            {
                PhantomPickemPrize iPrize = _pList_PickemPrizes.prizes[i];
                if (iPrize.iPrizeType == PhantomPickemPrize.PrizeType.FREE_SPIN_MULTIPLIER_x2)
                {
                    _iFreeSpinsMultipier = (int)iPrize.iPrizeValue;
                }
                else if (iPrize.iPrizeType == PhantomPickemPrize.PrizeType.BONUS_FREE_SPINS)
                {
                    _iNumberOfFreeSpins += (int)iPrize.iPrizeValue;
                }
            }
        }

        #endregion
        #region Functions For Additional Bonus

        public override void UpdateBonus()
        {
            pSlotCelebrationManager.UpdateAccumulator();
            UpdateGameLayers();
            // The bonus ID is read before base.UpdateBonus runs. Each branch below sets a flag
            // when its bonus ends, and CheckPayoutStatus is called once afterwards.
            int iBonusID = GetCurrentBonusID();
            base.UpdateBonus();
            bool needsToCheckPayoutStatus = false;
            _TF_PP.UpdateBonusGraphics();
            _TF_Pickem.UpdateGraphics();
            #region Picklist Calculation
            switch (iBonusID)
            {
                case 0: // picture pay
                    _TF_PP.UpdateBonus();
                    if (_TF_PP.IsFinished)
                    {
                        // The blackout pay for the trigger symbol times the bet per line is added
                        // to the bonus win.
                        m_i64BonusWinAmount += ((mathModel as TropicalFishMathModel).GetBlackoutPay(_TF_PP.TriggerSymbolID) * m_iBetPerLine);
                        needsToCheckPayoutStatus = true;
                    }
                    break;
                // Runs once the wild animations are done (the timing sprite is idle). Each flagged
                // reel is then filled with wild symbols and its overlay hidden, so the wilds take
                // part in the payout.
                case 1: // delay
                    if (pSprite_Timer.ActionsComplete())
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            if (bReelExpanding[i])
                            {
                                SetReelWild(i);
                                pSprite_WildExpands[i].SetFadeLevel(0);
                            }
                        }
                        needsToCheckPayoutStatus = true;
                    }
                    break;
                case 2: // chest feature
                    pBonus_ChestFeature.UpdateBonus();
                    if (pBonus_ChestFeature.IsFinished())
                    {
                        // The chest result replaces the bonus win rather than adding to it. During
                        // free spins the accumulator is reset and refilled with the total saved
                        // when the chest began.
                        m_i64BonusWinAmount = pBonus_ChestFeature.EndBonus();
                        if (m_bDoingFreeSpins)
                        {
                            
                            pSlotCelebrationManager.ResetWinAmount();
                            (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).AddPickemWinsToAccumulator(nStoredAccumValue, 0);
                        }
                        else
                        {
                            pSlotCelebrationManager.ResetWinAmount();
                        }
                        needsToCheckPayoutStatus = true;
                        
                    }
                    break;
                // When the pick'em ends, the free spin set is shown, activated and randomized, and
                // set 0, the chest background and the reel frame return. The free spin music then
                // starts.
                case 3: // free spins pick'em
                    _TF_Pickem.UpdateLogic();
                    if (_TF_Pickem.IsFinsihed)
                    {
                        pListReelSets.At(2).SetIsVisible(true);
                        pListReelSets.At(2).SetIsActive(true);
                        pListReelSets.At(2).SetDoBroadcastLineInfo(true);
                        pListReelSets.At(2).RandomizeReels();
                        pListReelSets.At(0).SetIsVisible(true);
                        pListReelSets.At(0).SetIsActive(true);
                        pSprite_ChestBG.SetVisible(true);
                        pSprite_ReelFrame.SetVisible(true);
                        pSlotCelebrationManager.StartFreeSpinMusic();
                        // Resets the pick'em cheat button text that CheatPickem changed.
                        pCheatWindow.SetCheatText(_iCheatPickemID, "Click to Set Winning Pick");
                        needsToCheckPayoutStatus = true;
                    }
                    break;
            }
            #endregion
            if (needsToCheckPayoutStatus)
                CheckPayoutStatus();
        }

        public override void InitBonus()
        {
            #region InitBonusVars
            float _TIME = PhantomUtil.PhantomGetTimeMS();
            RenderGameLayers();
            // Read before base.InitBonus, matching UpdateBonus. IDs 1, 92, 93 and 94 need no setup
            // here.
            int iBonusIndex = GetCurrentBonusID();
            base.InitBonus();
            #endregion

            switch (iBonusIndex)
            {
                
                case 0: // picture pay
                    _TF_PP.InitBonus(GetCurrentlyActiveReelSet());
                    break;

                case 2: // chest feature
                    // During free spins the music is faded out and the accumulator saved, so
                    // UpdateBonus can restore it after the chest.
                    if (m_bDoingFreeSpins)
                    {
                        pSlotCelebrationManager.FadeOutFreeSpinMusic(150, 0);
                        nStoredAccumValue = pSlotCelebrationManager.GetCurrentValue();
                    }
                    pBonus_ChestFeature.InitBonus();
                    break;
                case 3: // free spins pick'em
                    _TF_Pickem.InitBonus(_TIME, this._pList_PickemPrizes);
                    break;
            }
        }

        public override void InitBonusTriggered()
        {

            // Only the trans-in (ID 93) clears winning lines when triggered; the base
            // InitBonusTriggered is not called.
            if (GetCurrentBonusID() == 93)
            {
                TransInClearWinningLines();
            }

        }

        protected override void TransInClearWinningLines()
        {
            ClearWinningLines();
            ClearWinningLinesOnActiveSets();
        }

        #endregion
        /// <summary>
        /// True only when every visible cell of the active set has the same index as reel 0 row 1.
        /// The check is by index only, so a wild among matching fish gives false. It stops at the
        /// first mismatch.
        /// </summary>
        private bool bShouldTriggerPicturePay()
        {
            HydraReelSet pTempReelSet = GetCurrentlyActiveReelSet();
            
            HydraSlotReel currReel;
            HydraSymbol currSym;
            int idToMatch = pTempReelSet.GetHydraSymbolImage(0,1).GetIndex();
            int i1;
            int i2 = 0;
            for (i1 = 0; i1 < pTempReelSet.GetNumberOfReels(); i1++)
            {
                currReel = pTempReelSet.GetReel(i1);
                for (i2 = 1; i2 < currReel.GetNumberOfVisibleRows() + 1; i2++)
                {
                    currSym = pTempReelSet.GetHydraSymbolImage(i1, i2);

                    // Each symbol scanned, up to the first mismatch, has its controller set to the
                    // shared control sprite.
                    currSym.pSprite_Controller = _pSprite_Control;
                    if (currSym.GetIndex() != idToMatch)
                    {
                        return false;
                    }
                    
                }
            }
            return true;
        }

        public override string GetBonusPaidText(long credits)
        {
            // IDs 0 and 2 get picture pay and chest labels; every other ID uses the base text.
            if (GetCurrentBonusID() == 0) { return "Picture Pay Paid: " + HydraUtil.GetMoneyStringFromPennies(credits, true, m_iBetPerLine >= 100, true, 1); }
            if (GetCurrentBonusID() == 2) { return "Treasure Chest Paid: " + HydraUtil.GetMoneyStringFromPennies(credits, true, m_iBetPerLine >= 100, true, 1); }
            return base.GetBonusPaidText(credits);
        }
        #region SpinManagementFunctions

        public override void SpinActiveReels()
        {
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                // Every set, active or not, gets the current insta flag before the active sets
                // spin.
                pListReelSets[i].m_bInstaSpinsEnabled = this.bInstaSpinsEnabled;
                if (pListReelSets[i].GetIsActive())
                {
                    pListReelSets[i].SpinAllReels(fFirstNorvaTixDuration, mathModel);
                }
            }

            // Analytics are recorded once per spin call, after all active sets have started.
            RecordSlotAnalyticsThisSpin();
        }

        /// <summary>
        /// The reel frame scales up when a spin starts and back down when it ends.
        /// </summary>
        protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaledown() { return SlotEventTypes.SPIN_ENDED; }

        protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaleup() { return SlotEventTypes.SPIN_STARTED; }

        /// <summary>
        /// Evaluates to 1.0.
        /// </summary>
        protected override float GetGlobalScaleMin()
        {
            return 0.5f + .5f;
        }

        protected override void ResetSpinBasedVariables()
        {
            float _TIME = PhantomUtil.PhantomGetTimeMS();
            base.ResetSpinBasedVariables();
            // Set 0 was deactivated when its reel 4 landed on the previous spin, so it is turned
            // back on here.
            pListReelSets[0].SetIsActive(true);

            for (int i = 0; i < bReelExpanding.Length; i++)
            {
                bReelExpanding[i] = false;
            }
            // A zero trigger ID sends GetTotalWinAmount back to its base path.
            _TF_PP.TriggerSymbolID = 0;
            // Fades the picture pay overlay out and the control sprite back in over 250 ms.
            _TF_PP.PicturePaySprite.QueueFade(_TIME, _TF_PP.PicturePaySprite.GetFadeLevel(), 0f, 250f);
            _pSprite_Control.QueueFade(_TIME, _pSprite_Control.GetFadeLevel(), 1, 250f);
            // Gold reel and coin flip effects from the last spin lose their particles and fade
            // out.
            for(int i = 0; i < _pSprites_CoinFlip.Length; i++)
            {
                _pSprites_CoinFlip[i].QueueKillParticles(_TIME);
                _pSprites_GoldReel[i].QueueKillParticles(_TIME);
                _pSprites_CoinFlip[i].QueueFade(_TIME, _pSprites_CoinFlip[i].GetFadeLevel(), 0);
                _pSprites_GoldReel[i].QueueFade(_TIME, _pSprites_GoldReel[i].GetFadeLevel(), 0);
            }
        }

        #region Misc Functions
        /// <summary>
        /// Returns the same set that GetAppropriateReelSet indexes: set 2 during free spins,
        /// otherwise set 1.
        /// </summary>
        private HydraReelSet GetCurrentlyActiveReelSet()
        {
            if (m_bDoingFreeSpins) { return pListReelSets.At(2); }
            else { return pListReelSets.At(1); }
        }

        /// <summary>
        /// The fish background is faded out when the paycharts open and faded back in on return to
        /// the game.
        /// </summary>
        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
            pSprite_FishBackground.QueueFade(PhantomUtil.PhantomGetTimeMS(), pSprite_FishBackground.GetFadeLevel(), 1);
        }

        public override void HandleNextPaychart(SlotEvent e)
        {
            assetMap_HydraBase.pSample_helpNext[1].Play();
        }

        public override void HandlePreviousPaychart(SlotEvent e)
        {
            assetMap_HydraBase.pSample_helpPrevious[1].Play();
        }

        public override void HandleOpenPaycharts()
        {
            assetMap_HydraBase.pSample_help.Play();
            base.HandleOpenPaycharts();
            pSprite_FishBackground.QueueFade(PhantomUtil.PhantomGetTimeMS(), pSprite_FishBackground.GetFadeLevel(), 0);
        }
        #endregion

        #endregion

        #region Overriding HbR
        /// <summary>
        /// Only sets 0 to 2 are in the list; set 3 belongs to the chest feature and is not touched
        /// here.
        /// </summary>
        protected override void SetRenderTransformForSymbolDrawing()
        {
            RenderTransform defaultTransform = new RenderTransform(0f, new PhantomColor(1f, 1f, 1f, 1f), GetGlobalReelframeScale());

            for (int i = 0; i < 3; i++)
            {
                if (pListReelSets[i].GetIsActive())
                    pListReelSets[i].SetRenderTransformForSymbols(defaultTransform);
            }
        }
        /// <summary>
        /// Index form of GetCurrentlyActiveReelSet, used by the reel scans and cheats.
        /// </summary>
        protected override int GetAppropriateReelSet()
        {
            if (m_bDoingFreeSpins)
            {
                return 2;
            }
            else
            {
                return 1;
            }
        }
        #endregion

        #region Helper Functions
        public override void CalibrateFreeSpins()
        {
        }

        public override void CalibrateNormalSpins()
        {
        }
        #endregion

        #region Cheats

        /// <summary>
        /// Button indices are read with GetLastCustomButtonIndex straight after each
        /// AddCustomCheat, so the order of these calls decides which index each field holds.
        /// </summary>
        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();
            // Reads every reel set in pListReelSets, so it needs InitReelSets to have run.
            GenerateFreeSpinsArray();
            pCheatWindow.AddCustomCheat("Trigger Picture Pays", CheatPicturePay, true);
            _iCheatPicturePayID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat("Wilds On 4 Reels", CheatWilds,false);
            pCheatWindow.AddCustomCheat("Force Trigger Chest", ForceTriggerChest, true);
            iCheatChestFeatureID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(_iCheatPicturePayID, _bCheatPicturePay);
            pCheatWindow.SetCheatTextColor(iCheatChestFeatureID, bCheatChestFeature);
            pCheatWindow.AddCustomCheat("Pause Chest Spins", PauseChestSpins, true);
            iCheatChestSpinsID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(iCheatChestSpinsID, false);
            pCheatWindow.AddCustomCheat("Click to Set Winning Pick", CheatPickem, false);
            _iCheatPickemID = pCheatWindow.GetLastCustomButtonIndex();
            // Empty-label entries call a handler that does nothing; they only pad the button
            // layout.
            pCheatWindow.AddCustomCheat(string.Empty, BufferCheat, true);
            pCheatWindow.AddCustomCheat("Cheat Gold Bar Reel 1", CheatReelOneGoldBar, true);
            iCheat_GoldReels[0] = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat("Cheat Gold Bar Reel 2", CheatReelTwoGoldBar, true);
            iCheat_GoldReels[1] = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat(string.Empty, BufferCheat, true);
            pCheatWindow.AddCustomCheat("Cheat Gold Bar Reel 3", CheatReelThreeGoldBar, true);
            iCheat_GoldReels[2] = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat("Cheat Gold Bar Reel 4", CheatReelFourGoldBar, true);
            iCheat_GoldReels[3] = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat("Cheat Gold Bar Reel 5", CheatReelFiveGoldBar, true);
            iCheat_GoldReels[4] = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat("Cheat Clump", CheatClump, true);
            pCheatWindow.AddCustomCheat("Cheat Chest Jackpot", TriggerChestJackpot, true);
            pCheatWindow.AddCustomCheat(string.Empty, BufferCheat, true);
            pCheatWindow.AddCustomCheat(string.Empty, BufferCheat, true);
            pCheatWindow.AddCustomCheat("Gaffing Treasure Chest", BufferCheat, true);
            pCheatWindow.AddCustomCheat("May Cause Spin Counter", BufferCheat, true);
            pCheatWindow.AddCustomCheat("To Display Nonsense", BufferCheat, true);
        }

        /// <summary>
        /// Flips the math model's chest jackpot flag each click.
        /// </summary>
        private void TriggerChestJackpot(ButtonEvent e)
        {
            (mathModel as TropicalFishMathModel).CheatTriggerJackpot = !((TropicalFishMathModel)mathModel).CheatTriggerJackpot;
        }
        private void BufferCheat(ButtonEvent e) { }
        /// <summary>
        /// Marks the reel for a gold bar overlay in the math model. ClearOverlaysAndSetSymbolTypes
        /// clears these marks again.
        /// </summary>
        private void CheatReelForGoldBar(int iReelId)
        {
            (mathModel as TropicalFishMathModel).CheatOverlayReels = true;
            (mathModel as TropicalFishMathModel).SetCheatOverlayReel(iReelId, true);
        }

        private void CheatReelOneGoldBar(ButtonEvent e)
        {
            CheatReelForGoldBar(0);
        }
        private void CheatReelTwoGoldBar(ButtonEvent e)
        {
            CheatReelForGoldBar(1);
        }

        private void CheatReelThreeGoldBar(ButtonEvent e)
        {
            CheatReelForGoldBar(2);
        }

        private void CheatReelFourGoldBar(ButtonEvent e)
        {
            CheatReelForGoldBar(3);
        }

        private void CheatReelFiveGoldBar(ButtonEvent e)
        {
            CheatReelForGoldBar(4);
        }

        /// <summary>
        /// Cycles the math model's clump value by one per click. The post-increment compares the
        /// old value with 8, so 8 goes to 9 and 9 wraps to 0. Values 1 to 8 have a log label; 0 and
        /// 9 log an empty string.
        /// </summary>
        private void CheatClump(ButtonEvent e)
        {
            (mathModel as TropicalFishMathModel).BaseGameCheatedClump = (mathModel as TropicalFishMathModel).BaseGameCheatedClump++ > 8 ? (mathModel as TropicalFishMathModel).BaseGameCheatedClump = 0 : (mathModel as TropicalFishMathModel).BaseGameCheatedClump;
            string temp = string.Empty;

            switch ((mathModel as TropicalFishMathModel).BaseGameCheatedClump)
            {
                case 1:
                    temp = "Cheating Gold Fish Clump";
                    break;
                case 2:
                    temp = "Cheating Red Fish Clump";
                    break;
                case 3:
                    temp = "Cheating Green Fish Clump";
                    break;
                case 4:
                    temp = "Cheating Blue Fish Clump";
                    break;
                case 5:
                    temp = "Cheating Pink Fish Clump";
                    break;
                case 6:
                    temp = "Cheating Star Fish Clump";
                    break;
                case 7:
                    temp = "Cheating Turtle Fish Clump";
                    break;
                case 8:
                    temp = "Cheating Jelly Fish Clump";
                    break;
            }
            Debug.Log(temp);
        }

        /// <summary>
        /// Shows or hides set 1 using the flag's current value, then flips the flag. The flag
        /// starts false, so the first call hides the set.
        /// </summary>
        private void CheatUnderlay(ButtonEvent e)
        {
            HydraReelSet iTempSet = pListReelSets.At(1);
            iTempSet.SetIsVisible(_bCheatUnderlay);
            iTempSet.SetIsActive(_bCheatUnderlay);
            iTempSet.SetDoBroadcastLineInfo(_bCheatUnderlay);
            _bCheatUnderlay = !_bCheatUnderlay;
        }
        private void CheatPickem(ButtonEvent e)
        {

            // Draws a pick'em script now and raises the flag, so AddPickemBonusToQueue keeps this
            // list instead of drawing a new one.
            _bCheatPickem = true;
            _pList_PickemPrizes = (mathModel as TropicalFishMathModel).GenerateFreeSpinPickemScript();
            // The button shows the last prize's value, which is the prize that sets the base free
            // spin count.
            pCheatWindow.SetCheatText(_iCheatPickemID, _pList_PickemPrizes.prizes[_pList_PickemPrizes.prizes.Count - 1].iPrizeValue.ToString());

        }
        
        /// <summary>
        /// Each click flips the flag and recolours the button, and also loads fixed picture pay
        /// stops into the active set.
        /// </summary>
        private void CheatPicturePay(ButtonEvent e)
        {
            _bCheatPicturePay = !_bCheatPicturePay;
            GeneratePicturePays();
            pCheatWindow.SetCheatTextColor(_iCheatPicturePayID, _bCheatPicturePay);
        }
        private void CheatWilds(ButtonEvent e)
        {
            // Has no effect during free spins or a free spin test.
            if (m_bDoingFreeSpins || bTestFreeSpins)
                return;
            int i;
            int[][] iWildArray = new int[5][];
            iWildArray[0] = new int[1];
            iWildArray[1] = new int[1];
            iWildArray[2] = new int[1];
            iWildArray[3] = new int[1];
            iWildArray[4] = new int[1];
            HydraReelSet iTempSet = pListReelSets.At(GetAppropriateReelSet());
            iWildArray[0][0] = 16;
            iWildArray[1][0] = 141;
            iWildArray[2][0] = 118;
            iWildArray[3][0] = 111;
            iWildArray[4][0] = 30;
            // Sets each reel's position and cheat stop from the fixed table; the table has one
            // entry per reel, so the set must have five reels.
            for (i = 0; i < iTempSet.GetNumberOfReels(); i++)
            {
                iTempSet.GetReel(i).SetReelPosition(iWildArray[i][0]);
            }
            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(iWildArray);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }

        /// <summary>
        /// Builds per-set stop tables for the free spin cheat.
        /// </summary>
        private void GenerateFreeSpinsArray()
        {
            // Sized from pListReelSets, which holds sets 0 to 2.
            int[][][] iChestArray = new int[pListReelSets.Size()][][];
            // Set 0 gets stop 0 on all five reels.
            iChestArray[0] = new int[5][];
            iChestArray[0][0] = new int[1];
            iChestArray[0][1] = new int[1];
            iChestArray[0][2] = new int[1];
            iChestArray[0][3] = new int[1];
            iChestArray[0][4] = new int[1];
            iChestArray[0][0][0] = 0;
            iChestArray[0][1][0] = 0;
            iChestArray[0][2][0] = 0;
            iChestArray[0][3][0] = 0;
            iChestArray[0][4][0] = 0;
            for (int i = 1; i < pListReelSets.Size(); i++)
            {
                iChestArray[i] = new int[pListReelSets.At(i).GetNumberOfReels()][];

                for (int j = 0; j < pListReelSets.At(i).GetNumberOfReels(); j++)
                {
                    iChestArray[i][j] = new int[1];
                    // Sets 1 and above get, on each reel, a random stop that lands symbol 13, so
                    // every reel shows a bonus symbol.
                    iChestArray[i][j][0] = pListReelSets.At(i).GetReel(j).GetRandomReelStopForDesiredLandingSymbol(13);
                }
            }

            pCheatWindow.ActivateFreeSpinCheat(iChestArray);
        }

        /// <summary>
        /// Same steps as CheatWilds, but with stops meant to fill the active set for a picture pay.
        /// </summary>
        private void GeneratePicturePays()
        {
            int i;
            int[][] cheatArray = new int[5][];
            cheatArray[0] = new int[1];
            cheatArray[1] = new int[1];
            cheatArray[2] = new int[1];
            cheatArray[3] = new int[1];
            cheatArray[4] = new int[1];
            HydraReelSet iTempSet = pListReelSets.At(GetAppropriateReelSet());
            cheatArray[0][0] = 68;
            cheatArray[1][0] = 90;
            cheatArray[2][0] = 64;
            cheatArray[3][0] = 38;
            cheatArray[4][0] = 58;
            for (i = 0; i < iTempSet.GetNumberOfReels(); i++)
            {
                iTempSet.GetReel(i).SetReelPosition(cheatArray[i][0]);
            }
            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(cheatArray);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }

        /// <summary>
        /// Flips the chest trigger only while no reel of the active set is spinning; the flag is
        /// passed to the math model and coloured on its button.
        /// </summary>
        private void ForceTriggerChest(ButtonEvent e)
        {
            if (GetCurrentlyActiveReelSet().AnyReelIsSpinning() == false)
            {
                bCheatChestFeature = !bCheatChestFeature;
                pCheatWindow.SetCheatTextColor(iCheatChestFeatureID, bCheatChestFeature);
                (mathModel as TropicalFishMathModel).ForceChestTrigger(bCheatChestFeature);
            }
        }

        /// <summary>
        /// Flips the chest feature's spin pause and colours the button to match.
        /// </summary>
        private void PauseChestSpins(ButtonEvent e)
        {
            pBonus_ChestFeature.PauseSpins = !pBonus_ChestFeature.PauseSpins;
            pCheatWindow.SetCheatTextColor(iCheatChestSpinsID, pBonus_ChestFeature.PauseSpins);
        }
        #endregion
        #region Animations
        /// <summary>
        /// Passed to the chest feature as its reel fade delegate. Fading out hides and deactivates
        /// the active set and set 0, and fading in restores them.
        /// </summary>
        private void FadeReelSets(bool bFadeOut)
        {
            HydraReelSet reelSetToPoke = GetCurrentlyActiveReelSet();
            HydraReelSet baseGameSet = pListReelSets.At(0);
            float fadeTarget = bFadeOut ? 0 : 1;
            float fTime = HydraTime.Time;
            reelSetToPoke.SetIsActive(!bFadeOut);
            reelSetToPoke.SetIsVisible(!bFadeOut);
            baseGameSet.SetIsActive(!bFadeOut);
            baseGameSet.SetIsVisible(!bFadeOut);
            // The chest background changes fade at once, while the reel frame and fish background
            // use queued fades from the current time.
            pSprite_ChestBG.SetFadeLevel(fadeTarget);
            pNewWinstack.FadePanel(!bFadeOut,0f);
            // The grid, pay text and mini symbol areas are faded with false in both directions;
            // only the panel and logo follow bFadeOut.
            pNewWinstack.FadeGridArea(false, 0f);
            pNewWinstack.FadePayText(false, 0f);
            pNewWinstack.FadeLogo(!bFadeOut, 0f);
            pNewWinstack.FadeMiniSymbolsArea(false, 0f);
            pSprite_ReelFrame.QueueFade(fTime, pSprite_ReelFrame.GetFadeLevel(), fadeTarget);
            pSprite_FishBackground.QueueFade(fTime, pSprite_FishBackground.GetFadeLevel(), fadeTarget);
        }
        #endregion

        #region Bonus Function
        /// <summary>
        /// Callback the chest feature uses to add each win to the celebration accumulator, with
        /// 1000 as the count-up argument.
        /// </summary>
        private void AddWinningsToCelebrations(long lWinAmount)
        {
            (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).AddPickemWinsToAccumulator(lWinAmount, 1000f);
        }

        public override float GetYCoordForTheTopOfDashboard()
        {
            return .8f;
        }

        #endregion
        #region Overrides
        public override void OnDestroy()
        {
            base.OnDestroy();
            // The win stack is destroyed after the base teardown.
            pNewWinstack.Destroy();
        }
        #endregion
    }
}
