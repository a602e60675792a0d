/*
 * Sets up a MoneyBurst slot variant by filling the base class's init hooks: its asset map, math
 * loader, 13-symbol lists for three reel sets (main, free, locked free), paycharts, sprites,
 * celebration sounds and infotexts. During free spins whose trigger style has the 2 bit set, every
 * spin reset runs a wild feature on reels 2 onward. Door sprites animate in, the reel picked by
 * the math model becomes a full-reel wild, and each other reel gets one wild overlay. The picked
 * positions are stored in bIsWildlocation. When a free-spin reel lands, those positions are
 * rewritten to symbol 0, the wild. The remaining overrides handle storyboard music, bonus and
 * retrigger sounds, the retrigger banner and payline-bar placement.
 */
using System;
using UnityEngine;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.BruceLee
{
    public class BruceLeeHydraSlotGame : HydraMoneyBurstSlotGame 
    {
        /// <summary>
        /// Built in InitPaylineRenderer and read by InitReelSets for every reel set's shapes and
        /// colors, so the renderer hook has to run before the reel sets are built.
        /// </summary>
        protected PaylineConfiguration m_pPaylineConfiguration;

        /// <summary>
        /// Indexed by symbol ID 0 to 12. InitSymbolLists makes index 0 wild and index 12 the bonus
        /// symbol in all three arrays.
        /// </summary>
        public HydraSymbol[] pSymbols_Main = new HydraSymbol[13];
        public HydraSymbol[] pSymbols_Free = new HydraSymbol[13];
        /// <summary>
        /// Symbols for reel set 2. They are built from the main-game animations, not the free-spin
        /// ones.
        /// </summary>
        public HydraSymbol[] pSymbols_Free_Locked = new HydraSymbol[13];
        protected BruceLeeHydraAssetMap assetMap_BruceLeeHydra;

        /// <summary>
        /// Per-reel overlay sprites drawn in RenderSymbolOverlayLayer. StartFSFeature only queues
        /// actions on reels 2 onward.
        /// </summary>
        public PhantomSprite[] pSprites_FullReelDoors = new PhantomSprite[5];
        public PhantomSprite[] pSprites_FullReelWild = new PhantomSprite[5];
        /// <summary>
        /// These get no image at creation. StartFSFeature gives each one the wild overlay texture
        /// when it is used.
        /// </summary>
        public PhantomSprite[] pSprites_SingleWilds = new PhantomSprite[5];
        public PhantomSprite pSprite_Retrigger = new PhantomSprite();

        /// <summary>
        /// Supplies the wild-kick sample index for both StartFSFeature and
        /// PlaySubReelBonusTriggeredSounds.
        /// </summary>
        protected RandomWithoutRepeat randKickSound;
        protected PhantomRect pRect_BurstLines;
        /// <summary>
        /// Index of the storyboard track last started by StartStoryboardMusic. It stays -1 until
        /// the first pick.
        /// </summary>
        protected int iCurrentNorvaTixTrack;
        protected RandomWithoutRepeat RWOR_StoryboardRandomizer;

        /// <summary>
        /// One row of flags per reel, marking positions the free-spin feature turned wild. The
        /// inner arrays are only allocated in InitPostAssetVariables, so ResetWildLocations and the
        /// landing handler depend on that having run.
        /// </summary>
        private bool[][] bIsWildlocation = new bool[5][];

        public BruceLeeHydraSlotGame () : base()
        {
        }

        public override string GetSlotName()
        {
            return "Bruce Lee Hydra";
        }

        /// <summary>
        /// A bonus ID of 0 gives "Free Spins". Any other ID gives an empty string.
        /// </summary>
        public static String GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
	        {
                case 0:
                    return "Free Spins";
	        }

            return string.Empty;
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            // Every later hook reads assets from this map, so it must be created and registered
            // before any of them run.
            assetMap_BruceLeeHydra = new BruceLeeHydraAssetMap(atlas);
            assetMapManager.Add(assetMap_BruceLeeHydra);
        }

        protected override void InitTransitionObject()
        {
            base.InitTransitionObject();
            // The message position comes from the base MoneyBurst layout, so the base init must
            // run first.
            pFSTransition.SetFSTransitionMessageTileMap(assetMap_BruceLeeHydra.pTileMap_TransMessage, assetMap_MoneyBurst.cl_HydraMoneyBurst.GetNewMidPoint(43));
        }


        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // Matches the seven pages InitPaycharts adds.
            m_iNumberOfPaycharts = 7;
            iCurrentNorvaTixTrack = -1;

            // Picks the track that StartStoryboardMusic plays.
            RWOR_StoryboardRandomizer = new RandomWithoutRepeat(0, 9);
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            int iSpin, iReel;
            // Despite its name, iSpin walks the reels here, and each reel gets five row flags.
            for (iSpin = 0; iSpin < iNumberOfReels; ++iSpin)
            {
                bIsWildlocation[iSpin] = new bool[5];
                for (iReel = 0; iReel < 5; ++iReel)
                {
                    bIsWildlocation[iSpin][iReel] = false;
                }
            }
            randKickSound = new RandomWithoutRepeat(0, 3);
            // Both teeth sprites start fully faded out.
            pSprite_BaseTeeth.SetFadeLevel(0.0f);
            pSprite_FSTeeth.SetFadeLevel(0.0f);
        }

        public override void InitPaycharts()
        {
            base.InitPaycharts();


            m_pPaychartObject.AddPaychartPage(assetMap_BruceLeeHydra.pTexture_PayglassPage1);
            m_pPaychartObject.AddPaychartPage(assetMap_BruceLeeHydra.pTexture_PayglassPage2);
            m_pPaychartObject.AddPaychartPage(assetMap_BruceLeeHydra.pTexture_PayglassPage3);
            m_pPaychartObject.AddPaychartPage(assetMap_BruceLeeHydra.pTexture_PayglassPage4);
            m_pPaychartObject.AddPaychartPage(assetMap_BruceLeeHydra.pTexture_PayglassPage5);
            m_pPaychartObject.AddPaychartPage(assetMap_BruceLeeHydra.pTexture_PayglassPage6);
            m_pPaychartObject.AddPaychartPage(assetMap_BruceLeeHydra.pTexture_PayglassPage7);
        }
        protected override void InitSymbolRanks()
        {

            base.InitSymbolRanks();

            // Symbols 0 to 7 get ranks equal to their IDs. Ranks 8 to 12 keep whatever the base
            // assigned.
            iSymbolRank[0] = 0;
            iSymbolRank[1] = 1;
            iSymbolRank[2] = 2;
            iSymbolRank[3] = 3;
            iSymbolRank[4] = 4;
            iSymbolRank[5] = 5;
            iSymbolRank[6] = 6;
            iSymbolRank[7] = 7;
        }

        public override void InitMathModel()
        {
            // The loader is set before InitMathVars. Symbol pays, reel probabilities and the
            // full-reel-wild choice are all read from this model later.
            mathModel.SetMathLoader(assetMap_BruceLeeHydra.ml_BruceLeeHydra);
            mathModel.InitMathVars();
        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            reelPlateDrawable = assetMap_BruceLeeHydra.pTexture_ReelPlateDrawable;
            freeSpinReelPlateDrawable = assetMap_BruceLeeHydra.pTexture_FreeSpinReelPlateDrawable;
        }

        public override void InitPaylineRenderer()
        {
            m_pPaylineConfiguration = new PaylineConfiguration_60_Lines_MoneyBurst();
        }

        protected override void InitSymbolLists()
        {
            int i;
            // Relies on iSymbolRank and the math model already being initialised. All three lists
            // use the same symbol size.
            for (i = 0; i < 13; ++i)
            {
                HydraSymbol hs = new HydraSymbol(i, assetMap_BruceLeeHydra.pAnimTilemap_Main[i], 0.103125f, 0.15555556f);
                hs.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                hs.SetSymbolRank(iSymbolRank[i]);
                pSymbols_Main[i] = hs;
            }
            // Free-spin symbols get pays but no rank from this method.
            for (i = 0; i < 13; ++i)
            {
                HydraSymbol hs = new HydraSymbol(i, assetMap_BruceLeeHydra.pAnimTilemap_Free[i], 0.103125f, 0.15555556f);
                hs.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                pSymbols_Free[i] = hs;
            }
            for (i = 0; i < 13; ++i)
            {
                HydraSymbol hs = new HydraSymbol(i, assetMap_BruceLeeHydra.pAnimTilemap_Main[i], 0.103125f, 0.15555556f);
                hs.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                pSymbols_Free_Locked[i] = hs;
            }


            // Symbol 0 is set up as wild and symbol 12 as a non-wild bonus in every list. This
            // matches GetBonusSymbolIndex and the symbol 0 written by
            // HandleReelLandedEventForFreeSet.
            pSymbols_Main[0].SetWildBehavior(true, true);
            pSymbols_Main[12].SetWildBehavior(false, false);
            pSymbols_Main[12].SetIsBonusSymbol(true);

            pSymbols_Free[0].SetWildBehavior(true, true);
            pSymbols_Free[12].SetWildBehavior(false, false);
            pSymbols_Free[12].SetIsBonusSymbol(true);

            pSymbols_Free_Locked[0].SetWildBehavior(true, true);
            pSymbols_Free_Locked[12].SetWildBehavior(false, false);
            pSymbols_Free_Locked[12].SetIsBonusSymbol(true);


        }

        protected override void InitReelSets()
        {
            base.InitReelSets();
            // Set IDs 0, 1 and 2 pair the main, free and locked-free symbols with the probability
            // tables of the same index.
            InitReelSet(0, m_iBetPerLine, pSymbols_Main, m_pPaylineConfiguration.GetPaylineShapes(), m_pPaylineConfiguration.GetPaylineColors(), (mathModel as BruceLeeHydraMathClass).GetReelProbsForSet(0));
            InitReelSet(1, m_iBetPerLine, pSymbols_Free, m_pPaylineConfiguration.GetPaylineShapes(), m_pPaylineConfiguration.GetPaylineColors(), (mathModel as BruceLeeHydraMathClass).GetReelProbsForSet(1));
            InitReelSet(2, m_iBetPerLine, pSymbols_Free_Locked, m_pPaylineConfiguration.GetPaylineShapes(), m_pPaylineConfiguration.GetPaylineColors(), (mathModel as BruceLeeHydraMathClass).GetReelProbsForSet(2));

            // Only the main set has the constant payline cycle rate turned off.
            pListReelSets.At(0).SetUseConstantPaylineCycleRate(false);
        }

        public override PhantomSample GetIntroMusic()
        {
            return assetMap_BruceLeeHydra.pSample_BL_SLOT_INTRO;
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            int i;

            for (i = 0; i < iNumberOfReels; ++i)
            {
                pSprites_FullReelDoors[i] = new PhantomSprite();
                pSprites_FullReelDoors[i].CreateFromTileMap(assetMap_BruceLeeHydra.pTileMap_LongDoor);
                pSprites_FullReelDoors[i].SetFadeLevel(0.0f);

                pSprites_FullReelWild[i] = new PhantomSprite();
                // Each reel's sprite is built from its own Clone() of the long-wild animation, so
                // the reels do not share one animating tilemap.
                pSprites_FullReelWild[i].CreateFromAnimatingTileMap((AnimatingTileMap)assetMap_BruceLeeHydra.pAnim_LongWild.Clone());
                pSprites_FullReelWild[i].SetFadeLevel(0.0f);

                pSprites_SingleWilds[i] = new PhantomSprite();
                pSprites_SingleWilds[i].SetFadeLevel(0.0f);
            }

            pSprite_BaseReelFrame = new PhantomSprite();
            pSprite_BaseReelFrame.CreateFromPhantomTexture(assetMap_BruceLeeHydra.pTexture_ReelFrame);
            // The base and free-spin frames use the same texture and midpoint. Only the free-spin
            // frame starts hidden.
            pSprite_BaseReelFrame.SetMidPosition(assetMap_BruceLeeHydra.cl_BruceLeeHydra.GetMidPoint(0));

            pSprite_FSReelFrame = new PhantomSprite();
            pSprite_FSReelFrame.CreateFromPhantomTexture(assetMap_BruceLeeHydra.pTexture_ReelFrame);
            pSprite_FSReelFrame.SetMidPosition(assetMap_BruceLeeHydra.cl_BruceLeeHydra.GetMidPoint(0));
            pSprite_FSReelFrame.SetFadeLevel(0.0f);

            // The rect is kept so GetWhiteRectangleMidPosition can place the payline bars from it.
            pRect_BurstLines = assetMap_BruceLeeHydra.cl_BruceLeeHydra.GetRect(2);
            pSprite_BurstLines.SetMidPosition(pRect_BurstLines.Center());

            pSprite_Retrigger.CreateFromPhantomTexture(assetMap_BruceLeeHydra.pTexture_Retrigger);
            pSprite_Retrigger.SetMidPosition(assetMap_BruceLeeHydra.cl_BruceLeeHydra.GetMidPoint(3));
            pSprite_Retrigger.SetFadeLevel(0.0f);
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // The bang-up and stinger are passed here and again through the MoneyBurst setters
            // below. The cast requires the manager to be a HydraMoneyBurstSlotCelebrations.
            pSlotCelebrationManager.InitFreeSpinSamples(assetMap_BruceLeeHydra.pSample_BL_FreeSpinTuneNOcymbals, assetMap_BruceLeeHydra.pSample_BruceLeeBangUp, assetMap_BruceLeeHydra.pSample_BruceLeeStinger);

            ((HydraMoneyBurstSlotCelebrations)pSlotCelebrationManager).SetBangup(assetMap_BruceLeeHydra.pSample_BruceLeeBangUp);
            ((HydraMoneyBurstSlotCelebrations)pSlotCelebrationManager).SetStinger(assetMap_BruceLeeHydra.pSample_BruceLeeStinger);
        }

        public override void InitInfotexts()
        {
             base.InitInfotexts();

             // This replaces whatever manager the base created. The infotext set switches when
             // free spins start or end, and updates are checked at each spin end.
             pInfotextManager = new BruceLeeHydraInfotextManager(3, 3);
             pInfotextManager.SetSwitchInfotextSetEvent(SlotEventTypes.FREE_SPINS_STARTED);
             pInfotextManager.SetSwitchInfotextSetEvent(SlotEventTypes.FREE_SPINS_ENDED);
             pInfotextManager.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_ENDED);

             pInfotextManager.InitAssets(assetMap_BruceLeeHydra);
             (pInfotextManager as BruceLeeHydraInfotextManager).InitCoords(assetMap_BruceLeeHydra.cl_BruceLeeHydra.GetMidPoint(1));

        }

        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();
            // Only bonus ID 96 adds the retrigger sample, on top of the base handling.
            if (GetCurrentBonusID() == 96)
            {
                assetMap_BruceLeeHydra.pSample_RETRIGGER.Play();
            }
        }

        protected override void PlaySubReelBonusTriggeredSounds()
        {
            // Each call plays a randomly chosen wild-kick sample.
            int iRand = randKickSound.GetNextIndex();
            assetMap_BruceLeeHydra.pSamples_WildKickSounds[iRand].Play();
        }

        protected override void PlayBonusLanding(int iSetID, int iReelID)
        {
            base.PlayBonusLanding(iSetID, iReelID);

            // No landing cues play under insta spins. Counts 0, 1 and 2 play trigger sounds 1, 2
            // and 3, and any higher count plays nothing extra.
            if (bInstaSpinsEnabled == false)
            {
                switch (iNumberOfBonusSymbolsLanded)
                {
                    case 0: assetMap_BruceLeeHydra.pSample_BONUS_TRIGGER1.Play();
                        break;
                    case 1: assetMap_BruceLeeHydra.pSample_BONUS_TRIGGER2.Play();
                        break;
                    case 2: assetMap_BruceLeeHydra.pSample_BONUS_TRIGGER3.Play();
                        break;
                }

            }
        }

        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();
            int i;

            // For each reel, the doors are drawn last, so while they are visible they cover that
            // reel's wild overlays.
            for (i = 0; i < iNumberOfReels; ++i)
            {
                pSprites_FullReelWild[i].Update();
                pSprites_FullReelWild[i].Draw();
                pSprites_SingleWilds[i].Update();
                pSprites_SingleWilds[i].Draw();
                pSprites_FullReelDoors[i].Update();
                pSprites_FullReelDoors[i].Draw();
            }
        }


        protected override PhantomSample GetAnticipationSound()
        {
            return assetMap_BruceLeeHydra.pSample_anticipation;
        }



        protected override void InitFSTransIn()
        {
            base.InitFSTransIn();

            float fTime = PhantomUtil.PhantomGetTimeMS();
            // The transition sample fades in over 150 ms, queued on the dummy timer from the
            // current time.
            pSprite_DummyTimer.QueueFadeInSound(fTime, 150.0f, assetMap_BruceLeeHydra.pSample_BL5TransitionScreen, true, 100);
        }

        protected override void UpdateFSTRansInB()
        {
            base.UpdateFSTRansInB();
            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Once the dummy timer's queued actions are done, the transition sample fades out and
            // free-spin music starts.
            if (pSprite_DummyTimer.ActionsComplete())
            {
                pSprite_DummyTimer.QueueFadeOutSound(fTime, 150.0f, assetMap_BruceLeeHydra.pSample_BL5TransitionScreen, false);
                pSlotCelebrationManager.StartFreeSpinMusic();
            }
        }

        protected override void UpdateFSTransOut()
        {
            base.UpdateFSTransOut();
            if (pSprite_DummyTimer.ActionsComplete())
            {
                // Stops the tally sample that InitFSTallyBonus started, once the timer's actions
                // complete.
                assetMap_BruceLeeHydra.pSample_BL5TallyScreenUnpitched.Stop();
            }

        }

        protected override void InitFSTallyBonus()
        {
            base.InitFSTallyBonus();
            assetMap_BruceLeeHydra.pSample_BL5TallyScreenUnpitched.Play();
            // Free-spin music fades out over 2000 ms while the tally sample plays.
            pSlotCelebrationManager.StopFreeSpinMusic(2000.0f);
        }

        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            // Old flags are cleared before StartFSFeature marks new ones, so one spin's wilds
            // never carry into the next.
            ResetWildLocations();

            if (ShouldDoFSFeature())
            {
                StartFSFeature();
            }

            // The retrigger banner is hidden and its queued fades dropped at every spin reset.
            pSprite_Retrigger.ClearActionsQueue();
            pSprite_Retrigger.SetFadeLevel(0.0f);
        }

        protected void StartFSFeature()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();


            int iReel;
            int iRow = 0;
            int iDoubleFullReelWild = 0;
            // One kick sample is chosen per spin and queued on every door.
            int iReelToHolyFuckWho = randKickSound.GetNextIndex();
          
            HydraReelSet ReelSet;
            ReelSet = pListReelSets.At(GetAppropriateReelSet());

            // Reels 0 and 1 never take part in the feature.
            for (iReel = 2; iReel < iNumberOfReels; ++iReel)
            {
                pSprites_FullReelDoors[iReel].ClearActionsQueue();
                // Each door is centred on its reel's clip rect for row 0, then shown at once and
                // played through all its tiles at rate 16.
                pSprites_FullReelDoors[iReel].SetMidPosition(GetClipRectForReelOnSet(GetAppropriateReelSet(), iReel, iRow).Center());
                pSprites_FullReelDoors[iReel].QueueFade(fTime, 0.0f, 1.0f, 0.0f);
                pSprites_FullReelDoors[iReel].QueueTileMapAnimation(fTime, 0, pSprites_FullReelDoors[iReel].GetNumberOfTiles() - 1, 16.0f);
                pSprites_FullReelDoors[iReel].QueuePlaySound(fTime, assetMap_BruceLeeHydra.pSamples_WildKickSounds[iReelToHolyFuckWho], false);
            }

            // 62.5 is 1000/16, matching the 16.0 door rate, so this adds half the door animation.
            // For example, 8 frames add 250, and the wilds appear halfway through the doors.
            fTime += 62.5f * assetMap_BruceLeeHydra.pTileMap_LongDoor.GetNumFrames() / 2.0f;
            // The reel is chosen by the math model. If it returns a reel below 2 or past the last
            // reel, no reel in this loop gets the full-reel wild and every one gets a single wild.
            iDoubleFullReelWild = GetRandomReelID();
            for (iReel = 2; iReel < iNumberOfReels; ++iReel)
            {

                // The row is drawn for every reel. The full-reel branch uses it only to position
                // the sprite, then reuses iRow as its loop counter.
                iRow = GetRandomRowID(iReel);

                pSprites_FullReelWild[iReel].ClearActionsQueue();
                pSprites_FullReelWild[iReel].QueueStopAnimation(fTime);
                pSprites_FullReelWild[iReel].SetFadeLevel(0.0f);

                if (iReel == iDoubleFullReelWild)
                {
                    pSprites_FullReelWild[iReel].QueueFade(fTime, 0.0f, 1.0f, 0.0f);
                    pSprites_FullReelWild[iReel].SetMidPosition(GetClipRectForReelOnSet(GetAppropriateReelSet(), iReel, iRow).Center());
                    pSprites_FullReelWild[iReel].QueueStartAnimation(fTime);
                    // Rows 1 to 4 are flagged so that landing turns that reel's positions wild.
                    // The reel's stop sound is also removed.
                    for (iRow = 1; iRow < 5; ++iRow)
                    {
                        bIsWildlocation[iReel][iRow] = true;
                    }
                    (pListReelSets.At(GetAppropriateReelSet()) as HydraStackedReelsReelSet).GetReel(iReel).SetReelStopSound(null);
                }
                else
                {
                    pSprites_SingleWilds[iReel].ClearActionsQueue();
                    pSprites_SingleWilds[iReel].CreateFromPhantomTexture(assetMap_BruceLeeHydra.pTexture_WildSymbolOverlay);
                    pSprites_SingleWilds[iReel].QueueFade(fTime, 0.0f, 1.0f, 0.0f);
                    pSprites_SingleWilds[iReel].SetMidPosition(ReelSet.GetSymbolMidPosition(iReel, iRow));
                    // Only the drawn row is flagged, and this reel keeps the large reel-stop
                    // sound.
                    bIsWildlocation[iReel][iRow] = true;
                    (pListReelSets.At(GetAppropriateReelSet()) as HydraStackedReelsReelSet).GetReel(iReel).SetReelStopSound(GetLargeReelStopSound());
                }
            }

            // The doors fade out a further half animation later, one full door animation after
            // they appeared.
            fTime += 62.5f * assetMap_BruceLeeHydra.pTileMap_LongDoor.GetNumFrames() / 2.0f;
            for (iReel = 2; iReel < iNumberOfReels; ++iReel)
            {
                pSprites_FullReelDoors[iReel].QueueFade(fTime, 1.0f, 0.0f, 0.0f);
            }
        }

        private int GetRandomReelID()
        {
            return (mathModel as BruceLeeHydraMathClass).GetFullReelWild();
        }

        private int GetRandomRowID(int iReelID)
        {
            // Unity's integer Range excludes its maximum, so this gives 1 up to the visible row
            // count. For example, 3 visible rows give 1, 2 or 3.
            return UnityEngine.Random.Range(1, pListReelSets.At(GetAppropriateReelSet()).GetNumberOfVisibleRowsForReel(iReelID) + 1);     
        }

        private void ResetWildLocations()
        {
            int iReel;
            int iRow;
            for (iReel = 0; iReel < iNumberOfReels; ++iReel)
            {
                for (iRow = 0; iRow < 5; ++iRow)
                {
                    bIsWildlocation[iReel][iRow] = false;
                }
            }
        }

        private void ClearWildOverlays()
        {
            int iReel;
            for (iReel = 0; iReel < iNumberOfReels; ++iReel)
            {
                pSprites_FullReelDoors[iReel].ClearActionsQueue();
                pSprites_FullReelDoors[iReel].SetFadeLevel(0.0f);
                pSprites_FullReelWild[iReel].ClearActionsQueue();
                pSprites_FullReelWild[iReel].SetFadeLevel(0.0f);
                pSprites_SingleWilds[iReel].ClearActionsQueue();
                pSprites_SingleWilds[iReel].SetFadeLevel(0.0f);
            }
        }

        protected override void InitFSTransOut()
        {
            base.InitFSTransOut();
            // Clears every door and wild overlay when leaving free spins, so none stay drawn over
            // the base reels.
            ClearWildOverlays();
        }


        protected override void HandleReelLandedEventForFreeSet(int iSetID, int iReelID)
        {
            base.HandleReelLandedEventForFreeSet(iSetID, iReelID);
            int iRow;

            // As each feature reel lands, its single-wild overlay is hidden. Each flagged row is
            // then set to symbol 0, so the drawn wild becomes a real reel symbol that pays.
            if (ShouldDoFSFeature())
            {
                for (iRow = 0; iRow < 5; ++iRow)
                {
                    pSprites_SingleWilds[iReelID].ClearActionsQueue();
                    pSprites_SingleWilds[iReelID].SetFadeLevel(0.0f);
                    if (bIsWildlocation[iReelID][iRow])
                    {
                        SetSymbolType(GetAppropriateReelSet(), iReelID, iRow, 0);
                    }
                }
            }
        }

        private bool ShouldDoFSFeature()
        {
            // True only in free spins with the 2 bit of the trigger style set. For example, 2 or 3
            // pass and 1 fails.
            return ((m_bDoingFreeSpins == true) && (iBonusTriggerStyle & 2) == 2);
        }


        protected override float PlayFSRetrigger(float fTime)
        {
            // The banner shows at once, holds, then fades over 500 ms. With fTime 1000, it returns
            // 2500, and the fade ends at 3000.
            float fHoldLength = 1500.0f;
            pSprite_Retrigger.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
            fTime += fHoldLength;
            pSprite_Retrigger.QueueFade(fTime, 1.0f, 0.0f, fHoldLength / 3.0f);

            return fTime;
        }


        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            pSprite_Retrigger.Update();
            pSprite_Retrigger.Draw();
        }


        /// <summary>
        /// Both empty overrides make calls to these hooks change no reel frame in this game.
        /// </summary>
        public override void FadeToNormalReelFrame(float fTime, float fDuration)
        {

        }

        public override void FadeToFSReelFrame(float fTime, float fDuration)
        {

        }

        

        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);
            // Needs both the 1 and 2 bits, such as 3 or 7, and only fires outside free spins.
            if (m_bDoingFreeSpins ==  false && (iBonusTriggerStyle & 3) == 3)
            {
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
                Debug.Log("Achievement Broadcast: #25 Hit the 20 Free Spins Bonus. Special Event, ID = 0, Incr. = 1");
            }
        }

        public override float GetPaylineCycleInterval()
        {
            // Lines cycle every 5 ms under insta spins, otherwise every 2000 ms.
            return (bInstaSpinsEnabled == true) ? 5.0f : 2000.0f;
        }

        protected override int GetBonusSymbolIndex()
        {
            // Matches the symbol 12 set as bonus in InitSymbolLists.
            return 12;
        }


        protected override int GetSymbolCount()
        {
            // Matches the 13-entry symbol arrays.
            return 13;
        }

        protected override PhantomPoint GetWhiteRectangleMidPosition(int payline)
        {
            PhantomRect pRectBurstLines= new PhantomRect();
            PhantomRect pRectFirst = new PhantomRect();
            float fBarHeight;
            float fBarHeight_Half;
            int iPayline = payline;

            //Bar is a quad offsetted from Burst Lines
            pRectBurstLines = this.pRect_BurstLines;
            // The bar height comes from the MoneyBurst bar texture, and the bar rectangle starts
            // at the burst-lines rect.
            fBarHeight = assetMap_MoneyBurst.pTexture_BurstBar.GetHeight();
            pRectFirst = new PhantomRect(pRectBurstLines.x, pRectBurstLines.y, pRectBurstLines.w, fBarHeight);
            pRectFirst.y += 0.00078125f;
            fBarHeight_Half = fBarHeight / 2.0f;
            // Each payline adds one and a half bar heights. With a height of 0.02, payline 2 ends
            // at burst y + 0.00078125 + 0.03 × 3 before the centre is taken.
            pRectFirst.y += pRectFirst.h + fBarHeight_Half;
            for (int i = 0; i < iPayline; ++i)
            {
                pRectFirst.y += pRectFirst.h + fBarHeight_Half;
            }

            return pRectFirst.Center();

        }

        public override void StartStoryboardMusic(float fFadeInTime)
        {
            // During free spins no new track is picked; only the intro fades out.
            if (m_bDoingFreeSpins == false)
            {
                iCurrentNorvaTixTrack = RWOR_StoryboardRandomizer.GetNextIndex();
                assetMap_BruceLeeHydra.pSamples_StoryboardMusic[iCurrentNorvaTixTrack].Play();
            }

            FadeOutIntro(500.0f);
        }

        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            // Under insta spins, no storyboard fade happens at all.
            if (bInstaSpinsEnabled == false)
            {
                // iCurrentNorvaTixTrack starts at -1. If a stop happens before any start, the
                // indexing runs ahead of the null check.
                if (assetMap_BruceLeeHydra.pSamples_StoryboardMusic[iCurrentNorvaTixTrack] != null && assetMap_BruceLeeHydra.pSamples_StoryboardMusic[iCurrentNorvaTixTrack].IsPlaying() == true)
                {
                    assetMap_BruceLeeHydra.pSamples_StoryboardMusic[iCurrentNorvaTixTrack].SetFadeOut(fFadeOutTime, -1, 8);
                }
            }

        }
    }
}
