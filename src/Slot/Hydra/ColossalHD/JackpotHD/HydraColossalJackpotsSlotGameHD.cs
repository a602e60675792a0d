/*
 * Runs a slot game with a normal reel block and a colossal reel block inside one reel set, plus a
 * second reel set that takes over during free spins. Each reel landing stops the next reel, plays
 * bonus and anticipation effects, and starts an anticipation when the bonus count allows one. Once
 * the normal reels stop, any fully wild normal reel is copied onto its matching colossal reel. The
 * count of bonus reels, plus any bonus symbols that copy overwrote, decides which bonus rounds are
 * queued. InitBonusTriggered, InitBonus and UpdateBonus then pick a step by bonus id: transitions,
 * touch to start, retrigger, tally and a heat meter count-up that reveals a bar through a growing
 * clip rect. A free-spin win below the guarantee threshold is topped up before it is added.
 */
using RENNOTIA.Foundation.Slot.Hydra.BladeHD;
using RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD
{
    /// <summary>
    /// Subclasses set the reel and row knobs and override hooks such as
    /// GetColossalSymbolHeightIndex, GetBonusSymbolIndices and the frame textures before the init
    /// methods here run.
    /// </summary>
    public abstract class HydraColossalJackpotsSlotGameHD : HydraReelSlotGame
    {
        /// <summary>
        /// Unique ids of the family's bonus rounds (values made for this build).
        /// </summary>
        public const int REVEALTRANSITIONINTOBONUS_ID = 200;
        public const int REVEALFREESPINSTALLY_BONUS_ID = 201;
        public const int REVEALTOUCHTOSTART_BONUS_ID = 202;
        public const int REVEALFREESPINSRETRIGGER_TRIG_ID = 203;
        public const int REVEALTALLY_BONUS_ID = 204;
        public const int REVEALTRANSITIONOUTOFBONUS_ID = 205;
        /// <summary>
        /// Queued for every spin that is not an insta spin, after any trigger bonuses, to run the
        /// heat meter count-up that draws the paid lines one by one.
        /// </summary>
        public const int REVEALCOUNTUPTIMERAWARDS_ID = 206;

        /* knobs */
        protected int nNumberOfNormalReels = -1;
        protected int nNumberOfColossalReels = -1;
        protected int nNumberOfNormalRows = -1;
        protected int nNumberOfColossalRows = -1;
        protected int nNumberOfTotalReels = -1;

        /// <summary>
        /// Built in InitWinstack, which InitSymbolLists calls before the base symbol setup; it is
        /// reset at the start of each spin and on each switch between base and free spins.
        /// </summary>
        protected HydraWinstack pWinstack;

        /// <summary>
        /// Dummy paylines fetched when the heat meter count-up starts; UpdateBonusCountupHeatMeter
        /// draws them in order and EndHeatMeter uses its size to finish the bar.
        /// </summary>
        protected PhantomArrayList<WinningLineInfo> pList_CurrentWinningLines	= new PhantomArrayList<WinningLineInfo>();
        /// <summary>
        /// Set when a retrigger is queued during free spins and cleared at the start of each free
        /// spin; while set, it keeps the tally and exit bonuses out of the queue on that spin.
        /// </summary>
        protected bool bHasRetriggered = false;
        protected bool FinishedCountingUpAllPaylines = false;
        /// <summary>
        /// Index into pList_CurrentWinningLines of the last line the heat meter count-up drew; it
        /// is recomputed from the timer's progress on each update.
        /// </summary>
        protected int iCurrentWinningLine = 0;
        
        //reveal variables
        protected bool bTransferBorderRendersBelowSymbol = false;
        protected bool[]	bReelHasBeenCheckedForTransfer;				//not saved - has the reel had its symbols for transfer checked?
        protected bool[]	bReelIsQueuedToTurnToTransferedSymbol;		//saved - has the reel decided to become the transfer symbol it will become?
        protected PhantomSprite[][]	    pSprites_TransferSprites;						//not saved - the transfer animation
        protected PhantomSprite pSprite_TallyScreen				= null;
        protected PhantomSprite pSprite_TallyFont				= null;
        /// <summary>
        /// One list per transfer source, indexed by normal reel id: CreateTransferSprites fills it,
        /// RenderGameOverlay draws it and ChangeTransferredSymbols empties it.
        /// </summary>
        protected PhantomArrayList<PhantomSprite>[]	pList_TransferSprites			= null;	

        protected HydraSymbol[]		pTransfered_Symbols;					//saved - what are the symbols identities on the reel?
        /// <summary>
        /// Counts colossal reels whose bonus symbol is overwritten by a transfer;
        /// AddPrePayBonusRoundsToQueue adds it to the visible bonus reel count, and it is zeroed
        /// each spin.
        /// </summary>
        protected int				iNumberOfBonusSymbolsBeforeTransfer;	//saved - variable to determine retriggering on transfer

        //multiplier variables
        protected bool					bTransfersWildSymbols = true;		//variable to trigger the transfer check
        protected bool					bUseFSMultiplier;					//variable to determine if the reel on the free spin set is a multiplier reel type
        /// <summary>
        /// Read only by GetColossalReelMultiplier, which applies it when bUseFSMultiplier is set,
        /// free spins are running and the value exceeds 1.
        /// </summary>
        protected int					iFSMultiplier = 5;					//the amount of the multiplier
        protected bool[]				bReelHasBonusSymbol;				//quick var to check if reel is a bonus reel
        /// <summary>
        /// True while the heat meter count-up runs; AwardRemainingCredits clears it instead of
        /// calling the base award while it is set.
        /// </summary>
        protected bool					bDoingHeatMeterCountup = false;

        /// <summary>
        /// Line index drawn before the current one, so each count-up update widens the bar by
        /// exactly the number of lines it advanced.
        /// </summary>
        protected int previousWinningLine = 0;
        /// <summary>
        /// EndHeatMeter hands this to the reel set once the count-up ends, after
        /// ResetSpinBasedVariables has forced numeric sorting at the start of the spin.
        /// </summary>
        protected bool bSortWinningLinesNumerically;
        protected bool bDrawWithinWidthOnMessageBarFont;
        /// <summary>
        /// Passed to the celebration manager's SetShowCelebrations when the free spins are entered
        /// and left.
        /// </summary>
        protected bool bPlayCelebrationsDuringFreeSpins;

        /// <summary>
        /// Running totals filled by GetTotalWinAmount, split by payline index modulo 4, and zeroed
        /// in ResetSpinBasedVariables.
        /// </summary>
        protected long lTempMainSetWinnings = 0;
        protected long lTempColossalSetWinnings = 0;

        /// <summary>
        /// Built in InitializeAssetMaps; most init methods below read these maps, so that method
        /// has to run before them.
        /// </summary>
        protected HydraColossalJackpotsGraphicsAssetMapHD	pAssetMap_HCJ; 
        protected HydraColossalJackpotsSoundAssetMapHD		pAssetMap_ColossalJackpots_Sounds;
        protected HydraBladeAssetMapHD		pAssetMap_Blade;

        /* persistent variables */
        protected long  lScatterWinAmountForBonusGuaranteeCalculation = 0;

        /* render time variables */
        //reveal
        protected PhantomSprite pSprite_NormalReel_Anticipation = new PhantomSprite();
        /// <summary>
        /// Each block has one shared anticipation sprite: starting a new anticipation clears its
        /// queue and moves it, so at most one normal and one colossal effect show at a time.
        /// </summary>
        protected PhantomSprite pSprite_ColossalReel_Anticipation = new PhantomSprite();

        protected float fBasePaylineCycleRate;	// tweakable variable for the own game's non-geometric cycle times
        /// <summary>
        /// Delay handed to StopReel when one reel's landing stops the next; taken from
        /// SetBaseReelStopTime, 125 by default.
        /// </summary>
        protected float fBaseReelStopTime;

        //heat meter variables
        protected PhantomSprite	pSprite_HeatMeterFrame						= null;
        protected PhantomSprite	pSprite_HeatMeterText						= null;
        protected PhantomSprite pSprite_DummyTimer							= new PhantomSprite();
        protected PhantomSprite pSprite_HeatMeterTimer						= new PhantomSprite();
        protected PhantomSprite pSprite_HeatMeter							= new PhantomSprite();
        /// <summary>
        /// Clip rect the heat meter bar is drawn through; its width starts at 0 and grows during
        /// the count-up, so more of the bar shows from its x edge.
        /// </summary>
        protected PhantomRect	pRect_HeatMeterClipRect;
        /// <summary>
        /// Fixed copy of the full bar rect; its width divided by the payline count is how far the
        /// bar grows for each line drawn.
        /// </summary>
        protected PhantomRect   pRect_HeatMeterClipRect_Full;
        protected PhantomRect   pRect_HeatMeter_Position;

        protected PhantomSprite pSprite_NormalReelFrame				= null;
        protected PhantomSprite pSprite_ColossalReelFrame			= null;
        protected PhantomSprite	pSprite_BonusTriggered				= null;
        protected PhantomSprite	pSprite_FreeSpinsAwarded			= null;
        protected PhantomSprite	pSprite_FreeSpinsAwardedText		= null;
        protected PhantomSprite pSprite_TouchToStartBonus			= null;

        protected PhantomSprite pSprite_RetriggerScreen				= new PhantomSprite();
        protected PhantomSprite pSprite_RetriggerFont				= new PhantomSprite();
        protected int iNumberOfScattersBeforeFreeSpins				= 0;

        protected PhantomSprite pSprite_BonusGuarantee				= null;

        //store story boards
        protected RandomWithoutRepeat	rwor_StoryboardSelector;
        /// <summary>
        /// Index of the storyboard sample last started, read by StopStoryboardMusic; -1 until one
        /// has played.
        /// </summary>
        protected int					iLastStoryboardTrackPlayed;

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            // Set after the base defaults so these values replace whatever the base chose.
            m_iLinesPerBet = 2;
            previousWinningLine = 0;
            bSortWinningLinesNumerically = true;

            bDrawWithinWidthOnMessageBarFont = true;
            bPlayCelebrationsDuringFreeSpins = true;

            // Kept in fBasePaylineCycleRate as well, which GetPaylineCycleInterval returns.
            fBasePaylineCycleRate = 750f;
            SetBasePaylineCycleRate(fBasePaylineCycleRate);

            lScatterWinAmountForBonusGuaranteeCalculation = 0;
            iNumberOfScattersBeforeFreeSpins = 0;

            // Built with bounds 0 and 9; StartStoryboardMusic indexes pSample_NorvaTixSamples with
            // each value it returns.
            rwor_StoryboardSelector=new RandomWithoutRepeat(0,9);
            iLastStoryboardTrackPlayed=-1;

            // SetBaseReelStopTime acts as a virtual getter; the default gives 125, the gap used
            // between consecutive reel stops.
            fBaseReelStopTime = SetBaseReelStopTime();
        }
        
        protected override void InitSymbolLists()
        {
            // The winstack is built before the base symbol lists, and InitWinstack reads
            // pAssetMap_HCJ, so the asset maps must already exist when this runs.
            InitWinstack();
            base.InitSymbolLists();
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            // Set after the base call so it overrides whatever the base allowed.
            bAllowLineChanging = false;
            //reveal vars
            pList_TransferSprites		            = new PhantomArrayList<PhantomSprite>[nNumberOfColossalReels];
            bReelHasBeenCheckedForTransfer          = new bool[nNumberOfNormalReels];		
            bReelIsQueuedToTurnToTransferedSymbol   = new bool[nNumberOfTotalReels];
            pTransfered_Symbols			            = new HydraSymbol[nNumberOfColossalReels];
            bReelHasBonusSymbol			            = new bool[nNumberOfColossalReels];
            iNumberOfBonusSymbolsBeforeTransfer     = 0;
            // Transfer sprite lists are created per normal reel id, since normal reel i feeds
            // colossal reel i + nNumberOfNormalReels.
            for (int i = 0; i < nNumberOfNormalReels; i++)
            {
                bReelHasBeenCheckedForTransfer[i]   = false;
                pList_TransferSprites[i]	        = new PhantomArrayList<PhantomSprite>();
            }
            for (int i = 0; i < nNumberOfColossalReels; i++)
            {
                bReelHasBonusSymbol[i]              = false;
            }
            for (int i = 0; i < nNumberOfTotalReels; i++)
            {
                bReelIsQueuedToTurnToTransferedSymbol[i]= false;
            }
            // The winstack already exists from InitSymbolLists; resetting it here starts the first
            // spin with an empty stack.
            if(pWinstack != null)
            {
                pWinstack.ResetForNewSpin();
            }
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            // All three maps read the same atlas and are registered with assetMapManager; the
            // Blade map supplies the shared celebration, bonus guarantee and bonus landing assets
            // used below.
            pAssetMap_HCJ                       = new HydraColossalJackpotsGraphicsAssetMapHD(atlas);
            pAssetMap_Blade                       = new RENNOTIA.Foundation.Slot.Hydra.BladeHD.HydraBladeAssetMapHD(atlas);
            pAssetMap_ColossalJackpots_Sounds   = new HydraColossalJackpotsSoundAssetMapHD(atlas);

            assetMapManager.Add(pAssetMap_HCJ);
            assetMapManager.Add(pAssetMap_ColossalJackpots_Sounds);
            assetMapManager.Add(pAssetMap_Blade);
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            
            // The two reel frames are centred on coord rects 1 and 2, the same rects whose centres
            // GetReelFrameMinPos returns.
            pSprite_NormalReelFrame = new PhantomSprite();
            pSprite_NormalReelFrame.CreateFromPhantomTexture(GetNormalReelFrameTexture());
            pSprite_NormalReelFrame.SetMidPosition(GetMidPointForNormalSet());

            pSprite_ColossalReelFrame = new PhantomSprite();
            pSprite_ColossalReelFrame.CreateFromPhantomTexture(GetColossalReelFrameTexture());
            pSprite_ColossalReelFrame.SetMidPosition(GetMidPointForColossalSet());

            pSprite_BonusTriggered = PhantomSpriteFactory.CreateTextureSprite(GetTextureBonusTriggered(), pAssetMap_HCJ.coordLoader.GetMidPoint(8), 0);
            pSprite_FreeSpinsAwarded = PhantomSpriteFactory.CreateTextureSprite(GetTextureFreeSpinsAwarded(), pAssetMap_HCJ.coordLoader.GetMidPoint(9), 0);
            pSprite_FreeSpinsAwardedText = PhantomSpriteFactory.CreateFontSprite(GetFontFreeSpinsAwarded(), pAssetMap_HCJ.coordLoader.GetMidPoint(11), 0, "", 1f);
            // Starts fully faded; InitBonusTouchToStart and UpdateBonusTouchToStart pulse it while
            // the game waits for a tap.
            pSprite_TouchToStartBonus = PhantomSpriteFactory.CreateTextureSprite(GetTextureTouchToStartButton(), pAssetMap_HCJ.coordLoader.GetMidPoint(28), 0);
            pSprite_TouchToStartBonus.SetColor(GetTouchToStartColor());
            pSprite_TouchToStartBonus.SetFadeLevel(0);

            // Heat meter caption, empty until InitBonusCountupHeatMeter writes the paid line count
            // and cleared again each spin.
            pSprite_HeatMeterText = PhantomSpriteFactory.CreateFontSprite(GetFontHeatMeter(), pAssetMap_HCJ.coordLoader.GetMidPoint(57), 1f, "", 1f);
            pSprite_HeatMeterText.SetScale(GetHeatMeterFontScale());

            // Placed at point (0.5, 0.5) and faded in only when
            // AddFreeSpinWinInfoToRelevantPaylineList applies the guarantee.
            pSprite_BonusGuarantee = PhantomSpriteFactory.CreateTextureSprite(GetTextureBonusGuarantee(),new PhantomPoint(0.5f,0.5f),0);

            //reveal
            pSprite_NormalReel_Anticipation = new PhantomSprite();
            pSprite_NormalReel_Anticipation.CreateFromAnimatingTileMap(GetNormalReelAnticipationAnimation());
            pSprite_NormalReel_Anticipation.SetFadeLevel(0);

            pSprite_ColossalReel_Anticipation = new PhantomSprite();
            pSprite_ColossalReel_Anticipation.CreateFromAnimatingTileMap(GetColossalReelAnticipationAnimation());
            pSprite_ColossalReel_Anticipation.SetFadeLevel(0);

            // The retrigger sprites exist from their declarations and are only faded to 0 here;
            // InitRetriggerBonusAndReturnDuration fades them in.
            PhantomSprite[] pSprites = new PhantomSprite[] { pSprite_RetriggerScreen, pSprite_RetriggerFont };
            foreach(PhantomSprite adjSprite in pSprites)
            {
                adjSprite.SetFadeLevel(0f);
            }

            InitHeatMeter();
        }

        /// <summary>
        /// The default is an empty 0 by 0 texture, so subclasses return a real frame for one to
        /// show.
        /// </summary>
        protected virtual PhantomTexture GetNormalReelFrameTexture()
        {
            return new PhantomTexture(new UnityEngine.Texture2D(0,0));
        }

        protected virtual PhantomTexture GetColossalReelFrameTexture()
        {
            return new PhantomTexture(new UnityEngine.Texture2D(0,0));
        }

        protected virtual PhantomTexture GetTextureBonusTriggered()
        {
            return pAssetMap_HCJ.pTexture_BonusTriggered;
        }

        protected virtual PhantomTexture GetTextureFreeSpinsAwarded()
        {
            return pAssetMap_HCJ.pTexture_FreeSpinsAwarded;
        }

        protected virtual PhantomTexture GetTextureTouchToStartButton()
        {
            return pAssetMap_HCJ.pTexture_TouchToStartBonus;
        }

        protected virtual PhantomTexture GetTextureBonusGuarantee()
        {
            return pAssetMap_Blade.pTexture_BonusGuarantee;
        }

        protected virtual PhantomFont GetFontFreeSpinsAwarded()
        {
            return pAssetMap_HCJ.pFont_FreeSpinCountFont;
        }

        protected virtual PhantomFont GetFontHeatMeter()
        {
            return pAssetMap_HCJ.pFont_HeatMeterBarFont;
        }

        protected virtual float GetHeatMeterFontScale()
        {
            return .4f;
        }

        protected virtual void InitHeatMeter()
        {
            // Not drawn here; its fade level, run from 0 to 1, is the count-up progress that
            // UpdateBonusCountupHeatMeter reads.
            pSprite_HeatMeterTimer = new PhantomSprite();

            
            PhantomRect rectHeatMeterLocation = GetHeatMeterBarLocation();
            pSprite_HeatMeter = PhantomSpriteFactory.CreateTextureSprite(GetHeatMeterBarTexture(), rectHeatMeterLocation.Center(), 1f);
            pRect_HeatMeter_Position = rectHeatMeterLocation;

            // Starts at the bar's origin with width 0, so the bar is fully hidden until the
            // count-up widens the clip.
            pRect_HeatMeterClipRect = new PhantomRect(rectHeatMeterLocation.x, rectHeatMeterLocation.y, 0, rectHeatMeterLocation.h);
            // A separate rect with the bar's full size, so its width stays fixed while the clip
            // rect changes.
            pRect_HeatMeterClipRect_Full = new PhantomRect(rectHeatMeterLocation.x, rectHeatMeterLocation.y, rectHeatMeterLocation.w, rectHeatMeterLocation.h);

            pSprite_HeatMeterFrame = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_HCJ.pTexture_HeatMeterFrame,
                pAssetMap_HCJ.coordLoader.GetMidPoint(57), 1f);
        }

        protected virtual PhantomTexture GetHeatMeterBarTexture()
        {
            return pAssetMap_HCJ.pTexture_HeatMeter;
        }

        protected virtual PhantomRect GetHeatMeterBarLocation()
        {
            return pAssetMap_HCJ.coordLoader.GetRect(56);
        }

        public virtual void InitWinstack()
        {
            // Lays out the winstack from the coord loader: background, colossal frame and the two
            // text backgrounds first, then five mini-reel rects per grid.
            PhantomRect rectBackground = pAssetMap_HCJ.coordLoader.GetRect(49);

            PhantomRect rectColossalFrameLocation = pAssetMap_HCJ.coordLoader.GetRect(42);

            PhantomRect rectTextBGRect = pAssetMap_HCJ.coordLoader.GetRect(58);
            PhantomRect rectColossalTextBGRect = pAssetMap_HCJ.coordLoader.GetRect(59);

            pWinstack = new HydraColossalJackpotsWinstackHD(pAssetMap_HCJ.pTexture_MainMiniReelFrame, rectBackground, 0.85f, 0.7f);

            PhantomArrayList<PhantomRect> mainSymbolRects = new PhantomArrayList<PhantomRect>();
            PhantomArrayList<PhantomRect> colossalSymbolRects = new PhantomArrayList<PhantomRect>();
            PhantomArrayList<PhantomRect> winningSymbolRects = new PhantomArrayList<PhantomRect>();

            // Named coords carry a suffix 1 to 5, e.g. Coord_MainMiniReel1 to Coord_MainMiniReel5,
            // one per mini reel.
            for (int i = 1; i <= 5; i++)
            {
                mainSymbolRects.Add(pAssetMap_HCJ.coordLoader.GetRect("Coord_MainMiniReel" + i.ToString()));
                colossalSymbolRects.Add(pAssetMap_HCJ.coordLoader.GetRect("Coord_ColossalMiniReel" + i.ToString()));
                winningSymbolRects.Add(pAssetMap_HCJ.coordLoader.GetRect("Coord_WinstackMain_SYM" + i.ToString()));
            }
            
            PhantomRect rectFirstWinCounterText = pAssetMap_HCJ.coordLoader.GetRect(12);
            PhantomRect rectLineText = pAssetMap_HCJ.coordLoader.GetRect(14);

            // The text background rects are cloned before the winstack receives them; the casts
            // that follow succeed because pWinstack was created as HydraColossalJackpotsWinstackHD
            // above.
            pWinstack.InitGrid(assetMap_HydraBase.pTexture_whiteBox, rectTextBGRect.Clone(), mainSymbolRects, 4, pAssetMap_HCJ.pTileMap_MiniReelTexts, 1f, rectFirstWinCounterText, 0, 1, 2);
            pWinstack.InitPaysArea(pAssetMap_HCJ.pFont_WinstackFont, pAssetMap_HCJ.coordLoader.GetRect(5), 1f, pAssetMap_HCJ.pTexture_WinstackPaysTexture, pAssetMap_HCJ.coordLoader.GetRect(6));
            pWinstack.InitLineText(pAssetMap_HCJ.pFont_MiniReelFont, rectLineText, 1f);
            pWinstack.InitWinningSymbolArea(winningSymbolRects, 0.4f, pAssetMap_HCJ.coordLoader.GetRect(12), pAssetMap_HCJ.coordLoader.GetRect(14));

            PhantomRect rectWinCountersText = pAssetMap_HCJ.coordLoader.GetRect(13);
            PhantomRect rectLineTextForColossal = pAssetMap_HCJ.coordLoader.GetRect(15);

            (pWinstack as HydraColossalJackpotsWinstackHD).SetColossalBackground(pAssetMap_HCJ.pTexture_ColossalMiniReelFrame, rectColossalFrameLocation);
            (pWinstack as HydraColossalJackpotsWinstackHD).InitColossalGrid(assetMap_HydraBase.pTexture_whiteBox, rectColossalTextBGRect.Clone(), colossalSymbolRects, 12, rectWinCountersText);
            (pWinstack as HydraColossalJackpotsWinstackHD).InitColossalLineTextLocation(rectLineTextForColossal);
            (pWinstack as HydraColossalJackpotsWinstackHD).SetGridOverlays(pAssetMap_HCJ.pTexture_MainMiniGridOverlay, pAssetMap_HCJ.coordLoader.GetRect(50), pAssetMap_HCJ.pTexture_ColossalMiniGridOverlay, pAssetMap_HCJ.coordLoader.GetRect(43));
            (pWinstack as HydraColossalJackpotsWinstackHD).InitBonusPaysGraphic(GetTextureWinstackBonusPays(), pAssetMap_HCJ.coordLoader.GetRect(8));
            (pWinstack as HydraColossalJackpotsWinstackHD).InitScatterPaysGraphic(GetTextureWinstackScatterPays(), pAssetMap_HCJ.coordLoader.GetRect(8));
            (pWinstack as HydraColossalJackpotsWinstackHD).SetColossalWinningSymbolScale(.65f);
            (pWinstack as HydraColossalJackpotsWinstackHD).SetBonusSymbolIndices(GetBonusSymbolIndices());
            // The bonus guarantee parts reuse coord rect 49, the same rect as the winstack
            // background.
            pWinstack.InitBonusGuaranteeComponents(pAssetMap_Blade.pTexture_BonusGuarantee, pAssetMap_HCJ.coordLoader.GetRect(49), 0.2f);
            pWinstack.SetVisibility(true);
}

        protected virtual PhantomTexture GetTextureWinstackBonusPays()
        {
            return pAssetMap_HCJ.pTexture_BonusPays;
        }

        protected virtual PhantomTexture GetTextureWinstackScatterPays()
        {
            return pAssetMap_HCJ.pTexture_ScatterPays;
        }

        /// <summary>
        /// Empty by default, so the winstack gets no bonus symbol indices unless a subclass fills
        /// the list.
        /// </summary>
        protected virtual PhantomArrayList<int> GetBonusSymbolIndices()
        {
            PhantomArrayList<int> pContents = new PhantomArrayList<int>();
            return pContents;
        }

        public override void InitCelebrations()
        {
            // The casts that follow succeed because the manager is created here as
            // HydraColossalJackpotsSlotCelebrationsHD.
            pSlotCelebrationManager = new HydraColossalJackpotsSlotCelebrationsHD(m_bShowAsCash,false);

            // Free spin music comes from GetFreeSpinMusicSample, which returns null unless
            // overridden.
            pSlotCelebrationManager.InitFreeSpinSamples(GetFreeSpinMusicSample(), null,null);
            (pSlotCelebrationManager as HydraColossalJackpotsSlotCelebrationsHD).SetBangups(pAssetMap_Blade.pSamples_BladeBangUps);
            (pSlotCelebrationManager as HydraColossalJackpotsSlotCelebrationsHD).SetStingers(pAssetMap_Blade.pSamples_BladeStingers);
            pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_Blade.pParticle_CoinSpray, 3);
            pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_Blade.pParticle_Jewels, 4);
            (pSlotCelebrationManager as HydraColossalJackpotsSlotCelebrationsHD).SetUsingWinMeter(true);
            (pSlotCelebrationManager as HydraColossalJackpotsSlotCelebrationsHD).InitBigWinBeams(pAssetMap_Blade.pParticle_BladeHoG);
            (pSlotCelebrationManager as HydraColossalJackpotsSlotCelebrationsHD).InitBigWinFaderSprite(assetMap_HydraBase.pTexture_coloredBox);
            (pSlotCelebrationManager as HydraColossalJackpotsSlotCelebrationsHD).SetBigWinFont(pAssetMap_Blade.pFont_BigWinFont, pAssetMap_Blade.pCoords.GetRect(0));
            (pSlotCelebrationManager as HydraColossalJackpotsSlotCelebrationsHD).InitBigWinMeterGlowAndFlash(pAssetMap_Blade.pParticle_BladeWinMeter);
            (pSlotCelebrationManager as HydraColossalJackpotsSlotCelebrationsHD).AddBigWinMeterBackgroundTextureAndCountupRect(pAssetMap_Blade.pTexture_BigWinMeter, pAssetMap_Blade.pCoords.GetRect(0), pAssetMap_Blade.pCoords.GetRect(0));
        }

        public override void InitPaylineRenderer()
        {
            base.InitPaylineRenderer();
            // The payline configuration is replaced after the base setup;
            // GetSlotSymbolPositionsForPayline reads its payline shapes.
            pPaylineConfiguration = new PaylineConfiguration_100_ColossalJackpots();
        }

        protected virtual void InitColossalReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, HydraSymbol[] colossalSymbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            // Builds one reel set that holds every reel, with the normal block first, and appends
            // it to pListReelSets.
            HydraColossalReelSet pSet;
            int i = 0;

            pSet = new HydraColossalReelSet();

            // The landing handler comes from GetHandlerFunctionForReelSet, and both multiplier
            // delegates call back into this game.
            pSet.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(iSetID));
            pSet.AttachGetMultiplierForPayoutDelegate(this.GetMultiplierForPayout);
            pSet.AttachGetColossalReelMultiplierForPayoutDelegate(this.GetColossalReelMultiplier);

            pSet.SetReelSetID(iSetID);
            pSet.AttachPaylineShapes(paylines);
            pSet.AttachPaylineColors(paylineColors);

            pSet.SetBetPerLine(betPerLine);
            pSet.SetPaylinesBetCount(m_iPaylinesBetCount);

            // Each reel takes its own strip from reelProbs[i], so reelProbs needs an entry for
            // every reel up to nNumberOfTotalReels - 1.
            for (i = 0; i < nNumberOfTotalReels; i++)
            {
                HydraSlotReel pReel;
                if (i < nNumberOfNormalReels)
                {
                    pReel = new HydraSlotReel(i, symbols, reelProbs[i], nNumberOfNormalRows, GetRectForReel(iSetID, i), true);
                }
                else
                {
                    // Colossal reels use the colossal row count and a symbol height from
                    // colossalSymbols at GetColossalSymbolHeightIndex.
                    pReel = new HydraSlotReel(i, symbols, reelProbs[i], nNumberOfColossalRows, GetRectForReel(iSetID, i), true);

                    float symbolHeight = colossalSymbols[GetColossalSymbolHeightIndex()].GetSymbolHeight();
                    pReel.fSlotSymbolHeight = symbolHeight;

                    // Bounce heights scale with the symbol height: a height of 200 gives 184, 76
                    // and 30.
                    pReel.SetBounceHeight(0.92f * symbolHeight, 0.38f * symbolHeight, 0.15f * symbolHeight);
                }

                pSet.Add(pReel);
            }

            pSet.AttachPaylineRenderer(GetHydraPaylineRenderer());

            // Set 1 starts hidden, inactive and not broadcasting line info; CalibrateFreeSpins and
            // CalibrateNormalSpins swap it with set 0.
            if (iSetID == 1)
            {
                pSet.SetIsActive(false);
                pSet.SetIsVisible(false);
                pSet.SetDoBroadcastLineInfo(false);
            }
            else
            {
                pSet.SetIsActive(true);
                pSet.SetIsVisible(true);
                pSet.SetDoBroadcastLineInfo(true);
            }

            pSet.Init();

            // Sets are looked up later by list position (pListReelSets[0] and [1]), so creating id
            // 0 before id 1 keeps positions equal to ids.
            this.pListReelSets.Add(pSet);
        }

        protected virtual PhantomRect GetRectForReel(int iSetID, int iReelID)
        {
            PhantomRect rect = new PhantomRect();
            // Ids below 5 belong to the normal block, matching the five cases in
            // GetReelRectForNormalSet; iSetID does not change the rect.
            bool bIsReelInNormalSet = iReelID < 5 ? true : false;
            if (bIsReelInNormalSet)
            {
                rect = GetReelRectForNormalSet(iReelID);
            }
            else
            {
                rect = GetReelRectForColossalSet(iReelID);
            }
            return rect;
        }

        /// <summary>
        /// InitColossalReelSet indexes colossalSymbols with this value, and -1 is not a valid array
        /// index, so a subclass returns a real one.
        /// </summary>
        protected virtual int GetColossalSymbolHeightIndex()
        {
            return -1;
        }

        protected virtual HydraPaylineRenderer GetHydraPaylineRenderer()
        {
            // GetGlobalReelframeScale is passed as a method group, not a value; the fourth
            // argument is 0.4 times the cycle rate, e.g. 300 when the rate is 750.
            HydraColossalJackpotsPaylineRenderer pRenderer = new HydraColossalJackpotsPaylineRenderer(GetGlobalReelframeScale, pWinstack, GetWinningSymbolMaxScale(), m_fPaylineCycleRate * 0.4f, GetReelFrameMinPos(0), GetReelFrameMinPos(1), null, null, null, GetMaxShadowOffset());
            pRenderer.SetPaylineCycleRate(m_fPaylineCycleRate);
            pRenderer.SetPaylineTexture(assetMap_HydraBase.paylineDrawable);
            return pRenderer;
        }

        public override void StartStoryboardMusic(float fFadeInTime)
        {
            //Store board music goes here...
            if(!m_bDoingFreeSpins){
                // Storyboard samples play only in the base game; the chosen index is stored so
                // StopStoryboardMusic fades the same sample.
                int index=rwor_StoryboardSelector.GetNextIndex();
                pAssetMap_ColossalJackpots_Sounds.pSample_NorvaTixSamples[index].Play();
                iLastStoryboardTrackPlayed=index;
            }
        }
        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            // Fades the last started sample over fFadeOutTime, only outside free spins and only
            // while it is still playing.
            if(!m_bDoingFreeSpins && pAssetMap_ColossalJackpots_Sounds.pSample_NorvaTixSamples[iLastStoryboardTrackPlayed].IsPlaying())
            {
                pAssetMap_ColossalJackpots_Sounds.pSample_NorvaTixSamples[iLastStoryboardTrackPlayed].SetFadeOut(fFadeOutTime);
            }
        }

        /// <summary>
        /// Last handler built by GetHandlerFunctionForReelSet; for ids other than 0 and 1 the
        /// switch leaves it unchanged and that earlier value is returned.
        /// </summary>
        public HydraReelSet.DelegateHandleReelLandedEvent handler;

        public HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int reelSetID)
        {
            switch(reelSetID)
            {
                case 0:
                    handler = new HydraReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEventForMainNormalSet);
                    break;
                case 1:
                    handler= new HydraReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEventForFreeNormalSet);
                    break;

            }
            return handler;
        }

        public virtual bool CanPlayReelLanding(int iReelID)
        {
            // Decides whether the bonus landing sample plays: the reel must show a bonus symbol,
            // and under skill stop or insta spins nothing plays.
            if (ReelHasBonusSymbol(iReelID))
            {

                //reveal
                if ((iReelID > nNumberOfNormalReels) && 
                    (GetNumberOfBonusSymbolsSoFar(iReelID) < 2))
                {
                    // For reel ids above nNumberOfNormalReels the sample needs at least two bonus
                    // reels so far, this reel included.
                    return false;
                }

                //general HydraReelSlotGameHD - if our machine isn't doing the skill stop, we count the bonus overall up.  Otherwise, we count it on a per reel basis
                if( (!m_bDoingSkillStop) && (!bInstaSpinsEnabled))
                {
                    //reveal has a special case - we don't want to check if there's a bonus symbol on a reel that doesn't exist. so we check to see that we're the last reel AND we need more than 2 bonus symbols OR we're just any reel
                    if( ((iReelID == (this.nNumberOfTotalReels-1)) && GetNumberOfBonusSymbolsSoFar(iReelID) > 2) 
                        || (iReelID < (this.nNumberOfTotalReels-1)))
                    {                   
                        // The last reel plays only when more than two reels so far show bonus
                        // symbols, e.g. three counting itself; any earlier reel that passed the
                        // checks above plays.
                        return true;  //did the check here 
                    }
                }
            }
            return false;
        }

        //could flip this around to check for scatters...
        protected virtual bool ReelHasBonusSymbol(int iReelID)
        {
            int iCheck;
            bool bReelHasBonusSymbol = false;
            // Checks rows 1 up to the reel's row count (colossal rows for ids from
            // nNumberOfNormalReels up) on the set in play, and stops at the first bonus symbol.
            for (iCheck = 1; ((!bReelHasBonusSymbol) && (iCheck <= ((iReelID > this.nNumberOfNormalReels - 1) ? this.nNumberOfColossalRows : this.nNumberOfNormalRows))); iCheck++)
            {
                if (pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(iReelID, iCheck).IsBonusSymbol())
                {
                    bReelHasBonusSymbol = true;
                }
            }
            return bReelHasBonusSymbol;
        }

        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            // Base handling runs first; the rest ends any running anticipation, plays bonus and
            // landing sounds, and then starts an anticipation or stops the next reel.
            base.HandleReelLandedEvent(iSetID, iReelID);

            // With the default 125, each landing stops the next reel 125 later unless an
            // anticipation takes over.
            float fReelStopTime = fBaseReelStopTime;
            float fTime = PhantomUtil.PhantomGetTimeMS();

            //reveal
            if (m_bDoingAnticipation)
            {
                // An anticipation lasts one landing: the reel it targeted has now landed, so the
                // flag is cleared and its sample and sprites are faded before any new one starts.
                m_bDoingAnticipation = false;
                if (!bInstaSpinsEnabled)
                {
                    StopAnticipationSample(iReelID);
                    FadeOutAnticipations(fTime);
                }

            }
            
            //general HydraReelSlotGameHD - if the reel being processed has a bonus symbol and we can play it we start the sample
            if (CanPlayReelLanding(iReelID))
            {
                PlayBonusLanding(iReelID, fTime);
            }

            //reveal - if we have more than 2 bonus symbols so far, we stop the reel, get ready to anticipate
            if (GetNumberOfBonusSymbolsSoFar(iReelID) >= 2 && !m_bDoingSkillStop)
            {
                // With two or more bonus reels, landing reel 3 anticipates normal reel 4, and
                // landing reel 4, 6 or 8 anticipates colossal reel 5, 7 or 9. Reels 5 and 7 start
                // none, so after reel 4's anticipation ends on reel 5, reel 6 is stopped on the
                // normal timer.
                if (iReelID == 3)
                {
                    PlayAnticipationSample(iReelID);
                    m_bDoingAnticipation = true;
                    if (!bInstaSpinsEnabled)
                    {
                        // The anticipation method stops its target reel with
                        // GetAnticipationStopDelay, which is why the normal stop below is skipped
                        // while the flag is set.
                        DoNormalReelAnticipationOnReel(iReelID + 1);
                    }
                }
                else if ((iReelID == 4) || (iReelID == 6) || (iReelID == 8))
                {
                    PlayAnticipationSample(iReelID);
                    m_bDoingAnticipation = true;
                    if (!bInstaSpinsEnabled)
                    {
                        DoColossalReelAnticipationOnReel(iReelID + 1);
                    }
                }
            }
            else if (ShouldGameAnticipateFullReelWilds() && GetNumberOfFullReelWildsSoFar(iReelID) >= 2 && iReelID < (nNumberOfNormalReels - 1))
            {
                // Off by default; when enabled, two fully wild reels landed before the last normal
                // reel anticipate the next reel.
                m_bDoingAnticipation = true;
                if (!bInstaSpinsEnabled)
                {
                    PlayAnticipationSample(iReelID + 1);
                    DoNormalReelAnticipationOnReel(iReelID + 1);
                }
            }


            //general HydraReelSlotGameHD - if we aren't on the skillstop or auto spin option, the reel stops on time
            if (!m_bDoingAnticipation)
            {
                // The last reel has no next reel to stop, so the chain ends there.
                if (iReelID < (nNumberOfTotalReels - 1))
                {
                    // Crossing from the last normal reel to the first colossal reel adds
                    // GetDelayBeforeColossalReelsStop only when that delay is positive and
                    // ShouldReelsDelayBeforeStoppingColossal is true; the defaults give neither.
                    if ((iReelID == (nNumberOfNormalReels - 1)) && GetDelayBeforeColossalReelsStop() > 0f && ShouldReelsDelayBeforeStoppingColossal())
                    {
                        pListReelSets[iSetID].StopReel((iReelID + 1), fReelStopTime + GetDelayBeforeColossalReelsStop());
                    }
                    else
                    {
                        pListReelSets[iSetID].StopReel((iReelID + 1), fReelStopTime);
                    }
                }
            }

            // The landing sound follows the block the reel belongs to and is muted for insta
            // spins.
            if (iReelID < nNumberOfNormalReels)
            {
                if (!bInstaSpinsEnabled)
                {
                    PlayNormalReelLandingSample();
                }
            }
            else
            {
                if (!bInstaSpinsEnabled)
                {
                    PlayColossalReelLandingSample();
                }
            }
        }

        protected virtual bool ShouldReelsDelayBeforeStoppingColossal()
        {
            return false;
        }

        protected virtual float GetDelayBeforeColossalReelsStop()
        {
            return 0f;
        }

        //general HydraReelSlotGameHD - plays the sample
        protected virtual void PlayBonusLanding(int iReelID, float fTime)
        {
            PlayBonusLandingSample(iReelID, fTime);
        }

        protected virtual void PlayBonusLandingSample(int iReelID, float fTime)
        {
            // Counts reels with a bonus symbol up to this one and picks the sample from that
            // count: 1 plays index 0, 4 plays index 3, and 6 or more share index 5.
            int bonusSymbolsSoFar = GetNumberOfBonusSymbolsSoFar(iReelID);

            if (bonusSymbolsSoFar > 0)
            {
                if (bonusSymbolsSoFar == 1)
                    pAssetMap_Blade.pSamples_BladeBonusTrigs[0].Play();
                else if (bonusSymbolsSoFar == 2)
                    pAssetMap_Blade.pSamples_BladeBonusTrigs[1].Play();
                else if (bonusSymbolsSoFar == 3)
                    pAssetMap_Blade.pSamples_BladeBonusTrigs[2].Play();
                else if (bonusSymbolsSoFar == 4)
                    pAssetMap_Blade.pSamples_BladeBonusTrigs[3].Play();
                else if (bonusSymbolsSoFar == 5)
                    pAssetMap_Blade.pSamples_BladeBonusTrigs[4].Play();
                else if (bonusSymbolsSoFar >= 6)
                    pAssetMap_Blade.pSamples_BladeBonusTrigs[5].Play();
            }
        }

        protected virtual void PlayNormalReelLandingSample()
        {
            assetMap_HydraBase.pSample_reelstop.Play();
        }

        protected virtual void PlayColossalReelLandingSample()
        {
            pAssetMap_ColossalJackpots_Sounds.pSample_GroupReelStop.Play();
        }

        protected virtual bool ShouldGameAnticipateFullReelWilds()
        {
            return false;
        }

        //reveal - simply casts the reel
        protected virtual void HandleReelLandedEventForMainNormalSet(int iSetID, int iReelID)
        {
            // Both set handlers forward to HandleReelLandedEvent unchanged; the set id they
            // receive tells the sets apart.
            this.HandleReelLandedEvent(iSetID, iReelID);
        }

        //reveal - simply casts the reel
        protected virtual void HandleReelLandedEventForFreeNormalSet(int iSetID, int iReelID)
        {
            this.HandleReelLandedEvent(iSetID, iReelID);
        }

        //general HydraReelSlotGameHD
        
        protected virtual void FadeOutAnticipations(float fTime)
        {
            // Under skill stop the anticipations vanish at once (0); otherwise they fade over 150
            // from their current level.
            float fOutTime = m_bDoingSkillStop ? 0 : 150;

            // Clearing the queues first cancels any fade in still running, so the fade out starts
            // from the level already reached.
            pSprite_NormalReel_Anticipation.ClearActionsQueue();
            pSprite_ColossalReel_Anticipation.ClearActionsQueue();

            //don't queue a command if there's nothing to fade
            if (pSprite_NormalReel_Anticipation.GetFadeLevel() > 0)
            {
                pSprite_NormalReel_Anticipation.QueueFade(fTime, pSprite_NormalReel_Anticipation.GetFadeLevel(), 0, fOutTime);
            }

            if (pSprite_ColossalReel_Anticipation.GetFadeLevel() > 0)
            {
                pSprite_ColossalReel_Anticipation.QueueFade(fTime, pSprite_ColossalReel_Anticipation.GetFadeLevel(), 0, fOutTime);
            }
        }

        protected virtual void DoNormalReelAnticipationOnReel(int iReelIDToAnticipate)
        {
            //general HydraReelSlotGameHD

            float fTime = PhantomUtil.PhantomGetTimeMS();
            // Positions come from the set in play, so anticipation also works on the free spin
            // set.
            int iAppropriateSetID = this.GetAppropriateReelSet();

            // Any earlier anticipation on this sprite is cancelled and its particles killed before
            // the sprite moves to the new reel.
            pSprite_NormalReel_Anticipation.ClearActionsQueue();
            pSprite_NormalReel_Anticipation.QueueKillParticles(fTime);
            // Uses row (int)(rows / 2), e.g. 3 normal rows gives row 1, then shifts the point in y
            // by half the height of coord rect 39.
            PhantomPoint ppMidPos = GetSymbolMidPosition(iAppropriateSetID, iReelIDToAnticipate, (int)(nNumberOfNormalRows / 2f));
            ppMidPos.y += pAssetMap_HCJ.coordLoader.GetRect(39).h / 2f;
            pSprite_NormalReel_Anticipation.SetMidPosition(ppMidPos);
            // Fades in over 100 and starts the animation at the same moment.
            pSprite_NormalReel_Anticipation.QueueFade(fTime, 0f, 1f, 100f);
            pSprite_NormalReel_Anticipation.QueueStartAnimation(fTime);
            // Stops the anticipated reel using GetAnticipationStopDelay (2000 by default) in place
            // of fBaseReelStopTime.
            pListReelSets[iAppropriateSetID].StopReel(iReelIDToAnticipate, GetAnticipationStopDelay());
        }

        protected virtual void DoColossalReelAnticipationOnReel(int iReelIDToAnticipate)
        {

            //general HydraReelSlotGameHD

            float fTime = PhantomUtil.PhantomGetTimeMS();
            int iAppropriateSetID = this.GetAppropriateReelSet();

            pSprite_ColossalReel_Anticipation.ClearActionsQueue();
            pSprite_ColossalReel_Anticipation.QueueKillParticles(fTime);
            // Same placement rule on the colossal block with coord rect 40: 6 colossal rows gives
            // row 3.
            PhantomPoint ppMidPos = GetSymbolMidPosition(iAppropriateSetID, iReelIDToAnticipate, (int)(nNumberOfColossalRows / 2.0f));
            ppMidPos.y += pAssetMap_HCJ.coordLoader.GetRect(40).h / 2f;
            pSprite_ColossalReel_Anticipation.SetMidPosition(ppMidPos);
            pSprite_ColossalReel_Anticipation.QueueFade(fTime, 0f, 1f, 100f);
            pSprite_ColossalReel_Anticipation.QueueStartAnimation(fTime);
            pListReelSets[iAppropriateSetID].StopReel(iReelIDToAnticipate, GetAnticipationStopDelay());
        }

        protected virtual void PlayAnticipationSample(int iReelID)
        {
            //this lives in the base game
        }

        protected virtual void StopAnticipationSample(int iReelID)
        {
            //this lives in the base game
        }

        protected virtual float GetAnticipationStopDelay()
        {
            //this lives in the base game
            return 2000f;
        }

        protected override void ResetSpinBasedVariables()
        {
            // Clears per-spin state after the base reset: heat meter bar, line sorting, transfer
            // flags and counts, temporary win splits and the guarantee banner.
            base.ResetSpinBasedVariables();

            // A width of 0 hides the heat meter bar until the next count-up widens it.
            pRect_HeatMeterClipRect.w = 0;
            ((pListReelSets[GetAppropriateReelSet()] as HydraColossalReelSet)).SetSortLinesNumerically(true);

            iNumberOfBonusSymbolsBeforeTransfer = 0;
            bDoingHeatMeterCountup = false;

            previousWinningLine = 0;

            lTempMainSetWinnings = 0;
            lTempColossalSetWinnings = 0;

            // During free spins the retrigger flag is cleared for the new spin; in the base game
            // celebrations are turned back on, since the bonus transitions set them to
            // bPlayCelebrationsDuringFreeSpins.
            if(m_bDoingFreeSpins)
            {
                bHasRetriggered = false;
            }
            else
            {
                pSlotCelebrationManager.SetShowCelebrations(true);
            }

            // The transfer checks are redone each spin because UpdateSpinningReelsState checks a
            // normal reel only while its flag is false.
            for (int i = 0; i < this.bReelHasBeenCheckedForTransfer.Length; i++)
            {
                this.bReelHasBeenCheckedForTransfer[i] = false;
            }

            for (int i = 0; i < this.bReelIsQueuedToTurnToTransferedSymbol.Length; i++)
            {
                this.bReelIsQueuedToTurnToTransferedSymbol[i] = false;
            }

            if(pWinstack != null)
            {
                pWinstack.ResetForNewSpin();
            }

            FadeLogo(1f);
            pSprite_HeatMeterText.SetText(string.Empty);
            pWinstack.SetBonusGuaranteeShouldAppear(false);

            // Scatter payout is re-enabled on the base set at the start of each base spin.
            if (!m_bDoingFreeSpins)
            {
                ((pListReelSets.At(GetAppropriateReelSet()) as HydraColossalReelSet)).IgnoreScatterPayoutAfterFreeSpins(false);
            }
        }

        protected override void PostSpinCleanup()
        {
            base.PostSpinCleanup();

            // Any anticipation still flagged when the spin ends is cleared, so the next spin
            // starts without one.
            if (m_bDoingAnticipation)
            {
                m_bDoingAnticipation = false;
            }
        }

        protected virtual int GetAppropriateReelSet()
        {
            // Free spins use reel set 1 and the base game uses set 0; most reel lookups in this
            // class go through here.
            return m_bDoingFreeSpins ? 1 : 0;
        }

        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Triggers on three or more: reels showing a bonus symbol across both blocks plus
            // bonus symbols overwritten by transfers, e.g. two visible bonus reels and one
            // overwritten gives 3. bTestBaseGameOnly blocks any trigger.
            if (GetNumberOfBonusSymbolsSoFar(nNumberOfTotalReels - 1) + iNumberOfBonusSymbolsBeforeTransfer >= 3 &&
                !bTestBaseGameOnly)
                //did we trigger a bonus round?                                 //did we trigger a bonus round???           //are we testing?
            {
                // From the base game the queue gets transition in, touch to start, then free
                // spins, in that order; during free spins only the retrigger is queued.
                if (!m_bDoingFreeSpins)
                {
                    AddTransInBonusToQueue(theQueue);
                    AddColossalJackpotTouchToStart(theQueue);
                    AddFreeSpinsBonusToQueue(theQueue);
                }
                else
                {
                    AddRetriggerBonusToQueue(theQueue);
                    bHasRetriggered = true;
                }
            }

            // Added after any trigger rounds on every spin; the method itself leaves it out when
            // insta spins are on.
            AddPaylineAndHeatMeterCountupBonusToQueue(theQueue);
        }

        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);

            // Tally and exit are queued after the base post-pay rounds once no free spins remain
            // and this spin did not retrigger.
            if (m_bDoingFreeSpins && !bHasRetriggered && m_iNumberOfFreeSpins == 0)
            {
                AddTallyBonusToQueue(theQueue);
                AddTransOutBonusToQueue(theQueue);
            }
        }

        protected virtual int GetNumberOfBonusSymbolsSoFar(int iReelID)
        {
            // Counts reels, not symbols: a reel with two bonus symbols adds 1, and every reel from
            // 0 to iReelID is checked, so nNumberOfTotalReels - 1 covers both blocks.
            int iCheck = 0;
            int iBonusesFound = 0;
            for (iCheck = 0; iCheck <= iReelID; iCheck++)
            {
                if (ReelHasBonusSymbol(iCheck)) iBonusesFound++;
            }
            return iBonusesFound;
        }

        protected virtual int GetNumberOfFullReelWildsSoFar(int iReelID)
        {
            // Counts fully wild reels from reel 0 to iReelID, using ReelIsFullWilds for each.
            int iReelToCheck;
            int iFullReels = 0;

            for (iReelToCheck = 0; iReelToCheck <= iReelID; iReelToCheck++)
            {
                if (ReelIsFullWilds(iReelToCheck)) iFullReels++;
            }

            return iFullReels;
        }

        protected virtual bool ReelIsFullWilds(int iReelID)
        {
            int iRowToCheck;
            int iWilds = 0;
            bool bFullWild = false;
            // Only rows 1 to nNumberOfNormalRows are checked, and the reel counts as full only if
            // each of them is wild; with 3 rows, 2 wilds gives false.
            for (iRowToCheck = 1; iRowToCheck <= this.nNumberOfNormalRows; iRowToCheck++)
            {
                if (pListReelSets[this.GetAppropriateReelSet()].GetHydraSymbolImage(iReelID, iRowToCheck).SymbolIsWild())
                {
                    iWilds++;
                }
            }

            if (iWilds == this.nNumberOfNormalRows)
                bFullWild = true;

            return bFullWild;
        }

        protected virtual float GetTimeToShowTriggeredForBonus(int iBonusID)
        {
            // Triggered display time per bonus id: 2000 for the transition in, 5 for the other
            // listed family ids and 2000 for any id not listed; insta spins force 5 for every id.
            float fTimeToShowTriggered = 0f;
            switch (iBonusID)
            {
                case REVEALTRANSITIONINTOBONUS_ID: 
                    fTimeToShowTriggered = 2000f;
                    break;
                case REVEALFREESPINSTALLY_BONUS_ID: 
                    fTimeToShowTriggered = 5f;
                    break;
                case REVEALFREESPINSRETRIGGER_TRIG_ID: 
                    fTimeToShowTriggered = 5f;
                    break;
                case REVEALTALLY_BONUS_ID: 
                    fTimeToShowTriggered = 5f;
                    break;
                case REVEALTRANSITIONOUTOFBONUS_ID: 
                    fTimeToShowTriggered = 5f;
                    break;
                case REVEALCOUNTUPTIMERAWARDS_ID: 
                    fTimeToShowTriggered = 5f;
                    break;
                default:
                    fTimeToShowTriggered = bInstaSpinsEnabled ? 5f : 2000f;
                    break;
            }
            return bInstaSpinsEnabled ? 5f : fTimeToShowTriggered;
        }

        protected virtual float GetTimeToTransitionOutOfForBonus(int iBonusID)
        {
            return 5f;
        }

        /// <summary>
        /// Spins granted on a trigger; CountupNumberOfFreeSpinsWon also counts up to this number on
        /// screen.
        /// </summary>
        protected virtual int GetNumberOfFreeSpinsAwarded()
        {
            return 3;
        }

        /// <summary>
        /// Spins added by each retrigger in InitBonusTriggeredRetrigger and written on the
        /// retrigger font.
        /// </summary>
        protected virtual int GetNumberOfRetriggerSpinsAwarded()
        {
            return 2;
        }

        protected virtual void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Transition-in bonus: shows triggered text, no payline info, and does not use the
            // payout task queue.
            BonusInformation pBonusToAdd = new BonusInformation();
            pBonusToAdd.bHideHUDItems = false;
            pBonusToAdd.bNeedsToShowPaylineInfo = false;
            pBonusToAdd.bNeedToShowTriggeredText = true;
            pBonusToAdd.eTaskType = BonusRoundTasks.BONUS;
            pBonusToAdd.iUniqueID = REVEALTRANSITIONINTOBONUS_ID;
            pBonusToAdd.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(pBonusToAdd.iUniqueID);
            pBonusToAdd.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(pBonusToAdd.iUniqueID);
            pBonusToAdd.m_bUsePayoutTaskQueue = false;
            pBonusToAdd.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(pBonusToAdd, theQueue);
        }

        protected virtual void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Sets the scatter payout on the set in play from the total bet and bet per line
            // before the bonus is built.
            pListReelSets.At(GetAppropriateReelSet()).SetScatterPayout(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);
                        
            BonusInformation pBonusToAdd = new BonusInformation();
            pBonusToAdd.bHideHUDItems = false;
            // The only family bonus that shows payline info, so SetWinningLinesForBonus also adds
            // its bonus line to the set's winning lines.
            pBonusToAdd.bNeedsToShowPaylineInfo = true;
            pBonusToAdd.bNeedToShowTriggeredText = true;
            pBonusToAdd.eTaskType = BonusRoundTasks.FREE_SPINS;
            pBonusToAdd.iUniqueID = REVEALFREESPINSTALLY_BONUS_ID;
            pBonusToAdd.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(pBonusToAdd.iUniqueID);
            pBonusToAdd.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(pBonusToAdd.iUniqueID);
            pBonusToAdd.m_bUsePayoutTaskQueue = true;
            pBonusToAdd.iFreeSpinCount = GetNumberOfFreeSpinsAwarded();
            pBonusToAdd.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            pBonusToAdd.line.iReelSet = 0;
            // Gathers every visible bonus symbol of the set in play into one BONUS line and stores
            // it on the bonus.
            SetWinningLinesForBonus(pBonusToAdd, GetAppropriateReelSet());
            AddBonusToQueue(pBonusToAdd, theQueue);
        }

        protected virtual void AddColossalJackpotTouchToStart(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pBonusToAdd = new BonusInformation();
            pBonusToAdd.bHideHUDItems = false;
            pBonusToAdd.bNeedsToShowPaylineInfo = false;
            pBonusToAdd.bNeedToShowTriggeredText = false;
            pBonusToAdd.eTaskType = BonusRoundTasks.BONUS;
            pBonusToAdd.iUniqueID = REVEALTOUCHTOSTART_BONUS_ID;
            // Uses fixed times of 5 instead of GetTimeToShowTriggeredForBonus and shows no
            // triggered text.
            pBonusToAdd.fTimeToShowTriggered = 5f;
            pBonusToAdd.fTimeToTransitionOutOf = 5f;
            pBonusToAdd.m_bUsePayoutTaskQueue = false;
            pBonusToAdd.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(pBonusToAdd, theQueue);
        }

        protected virtual void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pBonusToAdd = new BonusInformation();
            pBonusToAdd.bHideHUDItems = false;
            pBonusToAdd.bNeedsToShowPaylineInfo = false;
            pBonusToAdd.bNeedToShowTriggeredText = true;
            pBonusToAdd.eTaskType = BonusRoundTasks.BONUS;
            pBonusToAdd.iUniqueID = REVEALFREESPINSRETRIGGER_TRIG_ID;
            pBonusToAdd.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(pBonusToAdd.iUniqueID);
            pBonusToAdd.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(pBonusToAdd.iUniqueID);
            pBonusToAdd.m_bUsePayoutTaskQueue = false;
            pBonusToAdd.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(pBonusToAdd, theQueue);
        }

        protected virtual void AddTallyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pBonusToAdd = new BonusInformation();
            pBonusToAdd.bHideHUDItems = false;
            pBonusToAdd.bNeedsToShowPaylineInfo = false;
            pBonusToAdd.bNeedToShowTriggeredText = false;
            pBonusToAdd.eTaskType = BonusRoundTasks.BONUS;
            pBonusToAdd.iUniqueID = REVEALTALLY_BONUS_ID;
            pBonusToAdd.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(pBonusToAdd.iUniqueID);
            pBonusToAdd.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(pBonusToAdd.iUniqueID);
            pBonusToAdd.m_bUsePayoutTaskQueue = false;
            pBonusToAdd.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(pBonusToAdd, theQueue);
        }

        protected virtual void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pBonusToAdd = new BonusInformation();
            pBonusToAdd.bHideHUDItems = false;
            pBonusToAdd.bNeedsToShowPaylineInfo = false;
            pBonusToAdd.bNeedToShowTriggeredText = false;
            pBonusToAdd.eTaskType = BonusRoundTasks.BONUS;
            pBonusToAdd.iUniqueID = REVEALTRANSITIONOUTOFBONUS_ID;
            pBonusToAdd.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(pBonusToAdd.iUniqueID);
            pBonusToAdd.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(pBonusToAdd.iUniqueID);
            pBonusToAdd.m_bUsePayoutTaskQueue = false;
            pBonusToAdd.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(pBonusToAdd, theQueue);
        }

        protected virtual void AddPaylineAndHeatMeterCountupBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pBonusToAdd = new BonusInformation();
            pBonusToAdd.bHideHUDItems = false;
            pBonusToAdd.bNeedsToShowPaylineInfo = false;
            pBonusToAdd.bNeedToShowTriggeredText = false;
            pBonusToAdd.eTaskType = BonusRoundTasks.BONUS;
            pBonusToAdd.iUniqueID = REVEALCOUNTUPTIMERAWARDS_ID;
            pBonusToAdd.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(pBonusToAdd.iUniqueID);
            pBonusToAdd.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(pBonusToAdd.iUniqueID);
            pBonusToAdd.m_bUsePayoutTaskQueue = false;
            pBonusToAdd.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            // With insta spins the bonus is built but not queued, so the heat meter does not run
            // for those spins.
            if (!bInstaSpinsEnabled)
            {
                AddBonusToQueue(pBonusToAdd, theQueue);
            }
        }

        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();

            // Starts the triggered step by bonus id; touch to start and the free spins bonus have
            // no triggered step here.
            if (GetCurrentBonusID() == REVEALTRANSITIONINTOBONUS_ID)
            {
                InitBonusTriggeredTransIn();
            }
            else if (GetCurrentBonusID() == REVEALFREESPINSRETRIGGER_TRIG_ID)
            {
                InitBonusTriggeredRetrigger();
            }
            else if (GetCurrentBonusID() == REVEALTRANSITIONOUTOFBONUS_ID)
            {
                InitBonusTriggeredTransOut();
            }
            else if (GetCurrentBonusID() == REVEALTALLY_BONUS_ID)
            {
                InitBonusTriggeredTally();
            }
            else if (GetCurrentBonusID() == REVEALCOUNTUPTIMERAWARDS_ID)
            {
                InitBonusTriggeredCountUpHeatMeter();
            }
        }

        protected virtual void InitBonusTriggeredTransIn()
        {
            // Celebrations follow bPlayCelebrationsDuringFreeSpins for the free spins;
            // ResetSpinBasedVariables turns them back on for base spins.
            pSlotCelebrationManager.SetShowCelebrations(bPlayCelebrationsDuringFreeSpins);
            if (GetTriggeredBellSample() != null)
            {
                GetTriggeredBellSample().Play();
            }
            float fTime = PhantomUtil.PhantomGetTimeMS();
            FadeLogo(0f);
            // The triggered banner fades in over 250; InitBonusTransIn later fades it out.
            pSprite_BonusTriggered.QueueFade(fTime, 0f, 1f, 250f);
        }

        protected virtual void InitBonusTriggeredRetrigger()
        {
            // Retrigger spins are added when the retrigger is triggered, before its screen shows.
            SetNumberOfFreeSpins(m_iNumberOfFreeSpins + GetNumberOfRetriggerSpinsAwarded());
            if (GetTriggeredBellSample() != null)
            {
                GetTriggeredBellSample().Play();
            }
        }

        protected virtual void InitBonusTriggeredTransOut()
        {
            // Celebrations are set from bPlayCelebrationsDuringFreeSpins again as the free spins
            // end.
            pSlotCelebrationManager.SetShowCelebrations(bPlayCelebrationsDuringFreeSpins);
        }

        protected virtual void InitBonusTriggeredTally()
        {
        }

        protected virtual void InitBonusTriggeredCountUpHeatMeter()
        {
        }

        public override void InitBonus()
        {
            base.InitBonus();

            // Starts the bonus step by id; the free spins bonus itself is left to the base.
            if (GetCurrentBonusID() == REVEALTRANSITIONINTOBONUS_ID)
            {
                InitBonusTransIn();
            }
            else if (GetCurrentBonusID() == REVEALFREESPINSRETRIGGER_TRIG_ID)
            {
                InitBonusRetrigger();
            }
            else if (GetCurrentBonusID() == REVEALTRANSITIONOUTOFBONUS_ID)
            {
                InitBonusTransOut();
            }
            else if (GetCurrentBonusID() == REVEALTALLY_BONUS_ID)
            {
                InitBonusTally();
            }
            else if (GetCurrentBonusID() == REVEALCOUNTUPTIMERAWARDS_ID)
            {
                InitBonusCountupHeatMeter();
            }
            else if (GetCurrentBonusID() == REVEALTOUCHTOSTART_BONUS_ID)
            {
                InitBonusTouchToStart();
            }
        }

        public override void UpdateBonus()
        {
            base.UpdateBonus();

            // Called on each update while a bonus runs; every branch calls CheckPayoutStatus once
            // its step is finished.
            if (GetCurrentBonusID() == REVEALTRANSITIONINTOBONUS_ID)
            {
                UpdateBonusTransIn();
            }
            else if (GetCurrentBonusID() == REVEALFREESPINSRETRIGGER_TRIG_ID)
            {
                UpdateBonusRetrigger();
            }
            else if (GetCurrentBonusID() == REVEALTRANSITIONOUTOFBONUS_ID)
            {
                UpdateBonusTransOut();
            }
            else if (GetCurrentBonusID() == REVEALTALLY_BONUS_ID)
            {
                UpdateBonusTally();
            }
            else if (GetCurrentBonusID() == REVEALCOUNTUPTIMERAWARDS_ID)
            {
                UpdateBonusCountupHeatMeter();
            }
            else if (GetCurrentBonusID() == REVEALTOUCHTOSTART_BONUS_ID)
            {
                UpdateBonusTouchToStart();
            }
        }

        protected virtual void InitBonusTransIn()
        {
            if (!bInstaSpinsEnabled)
            {
                // Timeline from now: at +250 the triggered banner starts a 250 fade out, at +500
                // the awarded banner and count fade in, then the count ticks every 100; with 3
                // spins the text reads 1, 2, 3 at +600, +700, +800 and the returned time is +900.
                float fTime = PhantomUtil.PhantomGetTimeMS();
                fTime += 250f; //tracks again, do 1000 total
                pSprite_BonusTriggered.QueueFade(fTime, 1f, 0f, 250f);
                fTime += 250f;
                pSprite_FreeSpinsAwarded.QueueFade(fTime, 0f, 1f, 250f);
                pSprite_FreeSpinsAwardedText.QueueFade(fTime, 0f, 1f, 250f);
                fTime = CountupNumberOfFreeSpinsWon(fTime);
                // A dummy action on the shared timer sprite marks the end, and UpdateBonusTransIn
                // waits for it; with insta spins nothing is queued here, so the wait can end on
                // the first update.
                pSprite_DummyTimer.QueueDummyAction(fTime, 1f);
            }
        }

        protected virtual void UpdateBonusTransIn()
        {
            if (pSprite_DummyTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        protected virtual void InitBonusRetrigger()
        {
            if (!bInstaSpinsEnabled)
            {
                // The retrigger screen fades in now, and the dummy timer ends 2000 later.
                float fTime = InitRetriggerBonusAndReturnDuration(PhantomUtil.PhantomGetTimeMS());
                pSprite_DummyTimer.QueueDummyAction(fTime, 1f);
            }
        }

        protected virtual void UpdateBonusRetrigger()
        {
            if (pSprite_DummyTimer.ActionsComplete())
            {
                if (!bInstaSpinsEnabled)
                {
                    float fTime = PhantomUtil.PhantomGetTimeMS();
                    // After the wait both retrigger sprites fade out over 250 while the payout
                    // check goes ahead.
                    pSprite_RetriggerScreen.QueueFade(fTime, 1f, 0f, 250f);
                    pSprite_RetriggerFont.QueueFade(fTime, 1f, 0f, 250f);
                }
                CheckPayoutStatus();
            }
        }

        protected virtual void InitBonusTransOut()
        {
            //no graphical reevaluation
        }

        protected virtual void UpdateBonusTransOut()
        {
            if (pSprite_DummyTimer.ActionsComplete())
            {
                // Leaving free spins: the base set and music are restored before the payout check.
                CalibrateNormalSpins();

                CheckPayoutStatus();
            }
        }

        protected virtual void InitBonusTally()
        {
            //graphical reevaluation removed
        }

        protected virtual void UpdateBonusTally()
        {
            // No timeline is queued for the tally, so this waits only on whatever the dummy timer
            // still holds.
            if (pSprite_DummyTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        protected virtual void InitBonusCountupHeatMeter()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Fetches the dummy paylines for the set in play from the total bet; with none, the
            // bonus ends at once through CheckPayoutStatus.
            pList_CurrentWinningLines = pListReelSets[GetAppropriateReelSet()].GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);
            if (pList_CurrentWinningLines.Size() > 0)
            {
                
                pSprite_HeatMeterTimer.ClearActionsQueue();
                // The timer sprite's fade level, run from 0 to 1, is the count-up progress.
                pSprite_HeatMeterTimer.SetFadeLevel(0);
                bDoingHeatMeterCountup = true;
                iCurrentWinningLine = 0;

                
                // A full sweep takes 8250 (3000 x 2.75), scaled by the share of paylines paid: 21
                // lines of 100 gives 20 / 100 x 8250 = 1650 for the whole fade.
                float totalPaylineCountupTime = 3000 * 2.75f;
                // The line count is cast to float before the division, so 20 / 100 yields 0.2
                // rather than 0; a single line gives 0 and the count-up ends on its first update.
                float res = (float)(pList_CurrentWinningLines.Size() - 1) / m_iNumberOfPaylines;
                float timePerSegment = res * totalPaylineCountupTime;

                pSprite_HeatMeterTimer.QueueFade(fTime, 0f, 1.0f, timePerSegment);
                PlayHeatMeterSample();
            }
            else
            {
                CheckPayoutStatus();
            }

            (pListReelSets.At(GetAppropriateReelSet()).GetPaylineRenderer() as HydraColossalJackpotsPaylineRenderer).SetUsingSoldPaylines(pList_CurrentWinningLines.Size() > 0);
            if (pList_CurrentWinningLines.Size() > 0)
            {
                // The caption shows the paid line count, e.g. Pays On 21 Lines! for 21 lines.
                pSprite_HeatMeterText.SetText("Pays On " + pList_CurrentWinningLines.Size().ToString() + " Lines!");
            }
        }

        protected virtual void UpdateBonusCountupHeatMeter()
        {
            // Once the last line is reached, sold paylines are switched off on the renderer.
            if (iCurrentWinningLine + 1 >= pList_CurrentWinningLines.Size())
            {
                (pListReelSets.At(GetAppropriateReelSet()).GetPaylineRenderer() as HydraColossalJackpotsPaylineRenderer).SetUsingSoldPaylines(false);
            }

            pSprite_HeatMeterTimer.Update();

            // A tap skips the rest: the bar is completed, every NON_SPECIFIC_SYMBOLS line is drawn
            // at once, and the payout check runs.
            if (PhantomUtil.IsMouseButtonUp())
            {
                (pListReelSets.At(GetAppropriateReelSet()).GetPaylineRenderer() as HydraColossalJackpotsPaylineRenderer).SetUsingSoldPaylines(false);
                EndHeatMeter();

                for (int i = 0; i < pList_CurrentWinningLines.Size(); i++)
                {
                    if (pList_CurrentWinningLines.At(i).winningLineType == WinningLineTypes.NON_SPECIFIC_SYMBOLS)
                    {
                        // Payline indices that are multiples of 4 draw at thickness 9 and the rest
                        // at 4.5, e.g. index 8 gives 9 and index 5 gives 4.5.
                        if (pList_CurrentWinningLines[i].paylineIndex % 4 == 0)
                        {
                            (pListReelSets[GetAppropriateReelSet()] as HydraColossalReelSet).SetPaylineThickness(9f);
                        }
                        else
                        {
                            (pListReelSets[GetAppropriateReelSet()] as HydraColossalReelSet).SetPaylineThickness(4.5f);
                        }
                        this.pListReelSets.At(GetAppropriateReelSet()).CreatePayline(pList_CurrentWinningLines.At(i));
                    }
                }

                CheckPayoutStatus();
            }
            else
            {
                // Each line advanced widens the bar by the full width over the payline count: a
                // 500-wide bar with 100 paylines grows 5 per line.
                float fHeatMeterChange = pRect_HeatMeterClipRect_Full.w / ((float)m_iNumberOfPaylines);
                float fTimeLeft = pSprite_HeatMeterTimer.GetFadeLevel();

                if (iCurrentWinningLine + 1 < pList_CurrentWinningLines.Size())
                {
                    previousWinningLine = iCurrentWinningLine;
                    iCurrentWinningLine = (int)(fTimeLeft * (float)(pList_CurrentWinningLines.Size() - 1));
                    fHeatMeterChange *= iCurrentWinningLine - previousWinningLine;
                    pRect_HeatMeterClipRect = new PhantomRect(pRect_HeatMeterClipRect.x, pRect_HeatMeterClipRect.y, pRect_HeatMeterClipRect.w + fHeatMeterChange, pRect_HeatMeterClipRect.h);

                    if (pList_CurrentWinningLines[iCurrentWinningLine].paylineIndex % 4 == 0)
                    {
                        (pListReelSets[GetAppropriateReelSet()] as HydraColossalReelSet).SetPaylineThickness(9f);
                    }
                    else
                    {
                        (pListReelSets[GetAppropriateReelSet()] as HydraColossalReelSet).SetPaylineThickness(4.5f);
                    }
                    // Only the line reached is drawn; lines passed over between two updates are
                    // not drawn.
                    pListReelSets[GetAppropriateReelSet()].CreatePayline(pList_CurrentWinningLines[iCurrentWinningLine]);
                }
                else
                {
                    // Reaching the last line clears the count-up flag, finishes the bar and calls
                    // the payout check.
                    bDoingHeatMeterCountup = false;
                    EndHeatMeter();
                    CheckPayoutStatus();
                }
            }
        }

        protected virtual void EndHeatMeter()
        {
            PlayHeatMeterEndSample();

            int resMod = pList_CurrentWinningLines.Size() - iCurrentWinningLine;
            float modifiedHeatMeterChange = (pRect_HeatMeterClipRect_Full.w / 100f) * resMod;
            pRect_HeatMeterClipRect = new PhantomRect(pRect_HeatMeterClipRect.x, pRect_HeatMeterClipRect.y, pRect_HeatMeterClipRect.w + modifiedHeatMeterChange, pRect_HeatMeterClipRect.h);

            (pListReelSets[GetAppropriateReelSet()] as HydraColossalReelSet).SetSortLinesNumerically(bSortWinningLinesNumerically);
        }

        protected virtual float InitRetriggerBonusAndReturnDuration(float fTime)
        {
            // Returns the moment the retrigger display should end, 2000 after fTime, with the font
            // text set to the retrigger spin count.
            pSprite_RetriggerScreen.QueueFade(fTime, 0f, 1f, 250f);
            pSprite_RetriggerFont.QueueFade(fTime, 0f, 1f, 250f);
            pSprite_RetriggerFont.QueueChangeText(fTime, GetNumberOfRetriggerSpinsAwarded().ToString());
            fTime += 2000f;
            return fTime;
        }

        protected virtual void InitBonusTouchToStart()
        {
            if (!bInstaSpinsEnabled)
            {
                // One pulse of the button, a 500 fade in then a 500 fade out;
                // UpdateBonusTouchToStart queues another each time one ends.
                float fTime = PhantomUtil.PhantomGetTimeMS();
                pSprite_TouchToStartBonus.QueueFade(fTime, 0f, 1f, 500f);
                fTime += 500f;
                pSprite_TouchToStartBonus.QueueFade(fTime, 1f, 0f, 500f);
            }
        }

        protected virtual void UpdateBonusTouchToStart()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (pSprite_TouchToStartBonus.ActionsComplete() && !bInstaSpinsEnabled)
            {
                pSprite_TouchToStartBonus.QueueFade(fTime, 0f, 1f, 500f);
                fTime += 500f;
                pSprite_TouchToStartBonus.QueueFade(fTime, 1f, 0f, 500f);
            }
            // A tap, or insta spins, ends the wait: the intro sample plays, the awarded banners
            // and button hide with 0 duration, free spin music starts, and then the payout check
            // runs.
            if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
            {
                if (!bInstaSpinsEnabled)
                {
                    PlayFreeSpinsIntroSample();
                    pSprite_FreeSpinsAwardedText.QueueFade(fTime, 1f, 0f, 0f);
                    pSprite_FreeSpinsAwarded.QueueFade(fTime, 1f, 0f, 0f);
                    pSprite_TouchToStartBonus.ClearActionsQueue();
                    pSprite_TouchToStartBonus.QueueFade(fTime, pSprite_TouchToStartBonus.GetFadeLevel(), 0f, 0f);
                    pSlotCelebrationManager.StartFreeSpinMusic();
                }
                this.CheckPayoutStatus();
            }
        }

        protected virtual void PlayFreeSpinsIntroSample()
        {
        }

        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {
            // Both free spin exit durations are cut to 5.
            return 5f;
        }

        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            return 5f;
        }

        public override void UpdatePaylineLayer()
        {
            //human stopped the game and the payline cycles happen too quickly
            if (bInstaSpinsEnabled) return;

            // Moves to the next winning line once its dwell time passes, only while showing
            // payouts; insta spins return before any of this.
            float fToUse = m_fPaylineCycleRate;
            PhantomArrayList<WinningLineInfo> pListLines = pListReelSets[GetAppropriateReelSet()].GetCurrentWinningLines();
            if (m_eGameState == GameStates.SHOWING_PAYOUTS)
            {
                if (m_iCurrentWinningLineIndex >= 0 && pListLines.Size() > 0)
                {
                    if (m_iCurrentWinningLineIndex + 1 < pListLines.Size())
                    {
                        // Lines with payline index -1 stay twice as long: at a rate of 750 they
                        // stay 1500.
                        if (pListLines[m_iCurrentWinningLineIndex].paylineIndex == -1)
                        {
                            fToUse *= 2.0f;
                        }
                    }
                    else
                    {
                        if (pListLines.At(0).paylineIndex <= -1)
                        {
                            fToUse *= 2.0f;
                        }
                    }
                }

                if (PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer > fToUse || bInstaSpinsEnabled)
                {
                    AdvanceWinningLines();
                    m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                }
            }
        }

        public override void CalibrateFreeSpins()
        {
            base.CalibrateFreeSpins();
            // Hides set 0 and shows a freshly randomized set 1; only the visible set broadcasts
            // line info.
            pListReelSets[0].SetIsActive(false);
            pListReelSets[0].SetIsVisible(false);
            pListReelSets[0].SetDoBroadcastLineInfo(false);
            pListReelSets[1].RandomizeReels();
            pListReelSets[1].SetIsActive(true);
            pListReelSets[1].SetIsVisible(true);
            pListReelSets[1].SetDoBroadcastLineInfo(true);

            pSlotCelebrationManager.StartFreeSpinMusic();
            pWinstack.ResetForNewSpin();
        }

        public override void CalibrateNormalSpins()
        {
            // The free spin win offset is stored before base.CalibrateNormalSpins, so it is
            // already in place during that call; AddFreeSpinWinInfoToRelevantPaylineList adds it
            // to the guarantee total and zeroes it.
            lScatterWinAmountForBonusGuaranteeCalculation = this.iFreeSpinWinOffset;
            base.CalibrateNormalSpins();
            pListReelSets[0].SetIsActive(true);
            pListReelSets[0].SetIsVisible(true);
            pListReelSets[0].SetDoBroadcastLineInfo(true);
            // Ends set 1's payline cycle before hiding it; the music then fades over 1000 and the
            // heat meter bar is emptied.
            pListReelSets[1].EndPaylineCycle(true);
            pListReelSets[1].SetIsActive(false);
            pListReelSets[1].SetIsVisible(false);
            pListReelSets[1].SetDoBroadcastLineInfo(false);

            pSlotCelebrationManager.StopFreeSpinMusic(1000);

            pWinstack.ResetForNewSpin();

            pRect_HeatMeterClipRect.w = 0;
        }

        protected virtual AnimatingTileMap GetNormalReelAnticipationAnimation()
        {
            return pAssetMap_HCJ.aeComp_AnticipationMain;
        }

        protected virtual AnimatingTileMap GetColossalReelAnticipationAnimation()
        {
            return pAssetMap_HCJ.aeComp_AnticipationCol;
        }

        protected virtual PhantomColor GetTouchToStartColor()
        {
            return new PhantomColor(1f, 1f, 1f, 1f);
        }

        protected virtual float CountupNumberOfFreeSpinsWon(float fTime)
        {
            int iOn;
            int iWinsToCountup = GetNumberOfFreeSpinsAwarded();
            float interval = 100f;

            // Queues one text change and one sound per spin awarded, 100 apart, and returns the
            // time one interval after the last.
            pSprite_FreeSpinsAwardedText.SetText("0");
            fTime += interval;
            for (iOn = 0; iOn < iWinsToCountup; iOn++)
            {
                pSprite_FreeSpinsAwardedText.QueueChangeText(fTime, (iOn + 1).ToString());
                pSprite_FreeSpinsAwardedText.QueuePlaySound(fTime, assetMap_HydraBase.pSample_menuup);
                fTime += interval;
            }

            return fTime;
        }

        protected virtual void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
        {
            PhantomArrayList<HydraSymbol> pListSymbols = new PhantomArrayList<HydraSymbol>();
            HydraSymbol pCurSymbol = null;
            int setID = iSetIDToQuery;

            int reelID, rowID;

            WinningLineInfo pLine = new WinningLineInfo();
            pLine.winningLineType = WinningLineTypes.BONUS;
            // Walks every visible row, counted from 1, of every reel in the set; the last bonus
            // symbol found becomes the line's winning symbol.
            for (reelID = 0; reelID < pListReelSets.At(setID).GetNumberOfReels(); reelID++)
            {
                for (rowID = 1; rowID < pListReelSets.At(setID).GetNumberOfVisibleRowsForReel(reelID) + 1; rowID++)
                {
                    pCurSymbol = pListReelSets.At(setID).GetHydraSymbolImage(reelID, rowID);
                    if (pCurSymbol.IsBonusSymbol())
                    {
                        pLine.AddSymbolOfInterest(reelID, rowID);
                        pLine.SetWinningHydraSymbol(pCurSymbol);
                        pListSymbols.Add(pCurSymbol);
                    }
                }
            }
            // The count is the number of bonus symbols found, e.g. 3 for three bonus symbols
            // spread over different reels.
            pLine.winningSymbolCount = pListSymbols.Size();
            pLine.SetSymbolsInPayline(pListSymbols);

            // Only bonuses that show payline info add the line to the set's winning lines; the
            // bonus keeps the line either way.
            if (pBonusInfo.bNeedsToShowPaylineInfo)
            {
                pListReelSets.At(setID).AddWinningLine(pLine);
            }

            pBonusInfo.line = pLine;
        }

        protected virtual PhantomSample GetTriggeredBellSample()
        {
            return pAssetMap_Blade.pSample_Bells;
        }

        protected virtual PhantomRect GetReelRectForNormalSet(int iReelID)
        {
            // Ids outside the switch fall back to a 1 by 1 rect at the origin.
            PhantomRect rToReturn = new PhantomRect(0, 0, 1, 1);
            switch (iReelID)
            {
                case 0: rToReturn = pAssetMap_HCJ.coordLoader.GetRect(29); break;
                case 1: rToReturn = pAssetMap_HCJ.coordLoader.GetRect(30); break;
                case 2: rToReturn = pAssetMap_HCJ.coordLoader.GetRect(31); break;
                case 3: rToReturn = pAssetMap_HCJ.coordLoader.GetRect(32); break;
                case 4: rToReturn = pAssetMap_HCJ.coordLoader.GetRect(33); break;
            }
            return rToReturn;
        }

        protected virtual PhantomRect GetReelRectForColossalSet(int iReelID)
        {
            PhantomRect rToReturn = new PhantomRect(0, 0, 1, 1);
            switch (iReelID)
            {
                case 5: rToReturn = pAssetMap_HCJ.coordLoader.GetRect(34); break;
                case 6: rToReturn = pAssetMap_HCJ.coordLoader.GetRect(35); break;
                case 7: rToReturn = pAssetMap_HCJ.coordLoader.GetRect(36); break;
                case 8: rToReturn = pAssetMap_HCJ.coordLoader.GetRect(37); break;
                case 9: rToReturn = pAssetMap_HCJ.coordLoader.GetRect(38); break;
            }
            return rToReturn;
        }

        protected virtual PhantomPoint GetMidPointForNormalSet()
        {
            return pAssetMap_HCJ.coordLoader.GetRect(1).Center();
        }

        protected virtual PhantomPoint GetMidPointForColossalSet()
        {
            return pAssetMap_HCJ.coordLoader.GetRect(2).Center();
        }

        protected virtual PhantomRect GetRectForNormalSet()
        {
            // Bounding box from reel 0's top-left corner to the far corner of the last normal
            // reel: reel 0 at (10, 20) and the last at (400, 20) with size 80 x 300 gives (10, 20,
            // 470, 300).
            PhantomPoint upperLeftMostPoint = new PhantomPoint(GetRectForReel(GetAppropriateReelSet(), 0).x, GetRectForReel(GetAppropriateReelSet(), 0).y);
            PhantomPoint lowerRightMostPoint = new PhantomPoint(GetRectForReel(GetAppropriateReelSet(), (nNumberOfNormalReels - 1)).x + GetRectForReel(GetAppropriateReelSet(), (nNumberOfNormalReels - 1)).w, GetRectForReel(GetAppropriateReelSet(), (nNumberOfNormalReels - 1)).y + GetRectForReel(GetAppropriateReelSet(), (nNumberOfNormalReels - 1)).h);
            return new PhantomRect(upperLeftMostPoint.x, upperLeftMostPoint.y, lowerRightMostPoint.x - upperLeftMostPoint.x, lowerRightMostPoint.y - upperLeftMostPoint.y);
        }

        protected virtual PhantomRect GetRectForColossalSet()
        {
            // Same bounding box for the colossal block, from reel nNumberOfNormalReels to the last
            // reel.
            PhantomPoint upperLeftMostPoint = new PhantomPoint(GetRectForReel(GetAppropriateReelSet(), nNumberOfNormalReels).x, GetRectForReel(GetAppropriateReelSet(), nNumberOfNormalReels).y);
            PhantomPoint lowerRightMostPoint = new PhantomPoint(GetRectForReel(GetAppropriateReelSet(), (nNumberOfTotalReels - 1)).x + GetRectForReel(GetAppropriateReelSet(), (nNumberOfTotalReels - 1)).w, GetRectForReel(GetAppropriateReelSet(), (nNumberOfTotalReels - 1)).y + GetRectForReel(GetAppropriateReelSet(), (nNumberOfTotalReels - 1)).h);
            return new PhantomRect(upperLeftMostPoint.x, upperLeftMostPoint.y, lowerRightMostPoint.x - upperLeftMostPoint.x, lowerRightMostPoint.y - upperLeftMostPoint.y);
        }

        protected virtual void PlayHeatMeterSample()
        {
            pAssetMap_ColossalJackpots_Sounds.pSample_HeatMeter.Play();
        }

        protected virtual void PlayHeatMeterEndSample()
        {
            // The looping heat meter sample is stopped before the end sample plays.
            pAssetMap_ColossalJackpots_Sounds.pSample_HeatMeter.Stop();
            pAssetMap_ColossalJackpots_Sounds.pSample_HeatMeter_end.Play();
        }

        public virtual bool AreNormalReelsDoneSpinning()
        {
            bool bToReturn = true;
            // True when each normal reel in the set in play has stopped; the loop exits at the
            // first reel still spinning.
            for (int iReel = 0; bToReturn == true && iReel < nNumberOfNormalReels; iReel++)
            {
                if (!pListReelSets[GetAppropriateReelSet()].IsReelDoneSpinning(iReel))
                {
                    bToReturn = false;
                }
            }
            return bToReturn;
        }

        public override void UpdateSpinningReelsState()
        {
            int iReelID;
            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Once all normal reels stop and transfers are on, each normal reel is checked once
            // per spin; a fully transferable reel queues colossal reel i + nNumberOfNormalReels
            // and picks the symbol that reel becomes.
            if ((AreNormalReelsDoneSpinning()) && (bTransfersWildSymbols))
            {
                for (iReelID = 0; iReelID < nNumberOfNormalReels; iReelID++)
                {
                    if (!bReelHasBeenCheckedForTransfer[iReelID])
                    {
                        bReelHasBeenCheckedForTransfer[iReelID] = true;

                        if (DoesReelMeetTransferRequirements(iReelID))
                        {
                            bReelIsQueuedToTurnToTransferedSymbol[iReelID + nNumberOfNormalReels] = true;

                            DetermineTransferedSymbolForReel(iReelID);

                            // Under skill stop no sprites are made, but the symbol change still
                            // happens in ChangeTransferredSymbols.
                            if (!m_bDoingSkillStop)
                            {
                                CreateTransferSprites(iReelID);
                                PerformTransferOnSprites(fTime, iReelID);
                            }
                        }

                    }
                }
            }
            // The base state update runs after the transfer checks.
            base.UpdateSpinningReelsState();
        }

        protected virtual bool IsSymbolTransferable(HydraSymbol pSymbol)
        {
            bool bTransferable = false;
            // Default rule: a symbol transfers only if it is wild.
            if (pSymbol.SymbolIsWild())
            {
                bTransferable = true;
            }
            return bTransferable;
        }

        protected virtual bool DoesReelMeetTransferRequirements(int iReelID)
        {
            int iBaseRow;
            bool bReelMeetsTransferReqs = false;
            bool bReelFailsTransferReq = false;
            HydraReelSet pSet = pListReelSets[GetAppropriateReelSet()];

            // A reel qualifies only if every normal row holds a transferable symbol; the loop
            // stops at the first one that does not.
            for (iBaseRow = 1; !bReelFailsTransferReq && iBaseRow <= nNumberOfNormalRows; iBaseRow++)
            {
                HydraSymbol pSymbol = pSet.GetHydraSymbolImage(iReelID, iBaseRow);
                if (!IsSymbolTransferable(pSymbol))
                {
                    bReelFailsTransferReq = true;
                }
            }

            if (!bReelFailsTransferReq)
            {
                bReelMeetsTransferReqs = true;
            }

            return bReelMeetsTransferReqs;
        }

        protected virtual void DetermineTransferedSymbolForReel(int iReelID)
        {
            // Finds the first transferable entry in the reel's symbol list and stores the entry
            // GetNumberOfNormalSymbols places further on: a wild at position 9 with an offset of
            // 12 stores entry 21, and with the default offset 0 the wild itself. If none is found,
            // position 0 is used.
            HydraSymbol[] pSymbolListForReel = pListReelSets[GetAppropriateReelSet()].GetReel(iReelID).pListSymbols;
            int symbolID;
            int iTransferedSymbolIndex = 0;
            bool bFoundSymbol = false;
            for (symbolID = 0; !bFoundSymbol && symbolID < pSymbolListForReel.Length; symbolID++)
            {
                if (IsSymbolTransferable(pSymbolListForReel[symbolID]))
                {
                    bFoundSymbol = true;
                    iTransferedSymbolIndex = symbolID;
                }
            }

            // Stored under the normal reel id; ChangeTransferredSymbols reads it back with the
            // colossal reel id minus nNumberOfNormalReels.
            pTransfered_Symbols[iReelID] = pSymbolListForReel[iTransferedSymbolIndex + GetNumberOfNormalSymbols()];
        }

        protected virtual int GetNumberOfNormalSymbols()
        {
            return 0;
        }

        protected virtual void CreateTransferSprites(int iReelID)
        {
            int iBaseCoordTrack;
            int iBaseRow = 1;
            int iRowTrack = 0;
            // One sprite per colossal row, stacked over the source reel's rows in groups: 6
            // colossal rows over 3 normal rows gives 2 per row, so sprites 0-1 start on row 1, 2-3
            // on row 2 and 4-5 on row 3.
            int coordOffsetsForEachRow = (int)((float)nNumberOfColossalRows / (float)nNumberOfNormalRows);

            HydraSymbol[] pListSymbols = pListReelSets[GetAppropriateReelSet()].GetReel(iReelID).pListSymbols;
            for (iBaseCoordTrack = 0; iBaseCoordTrack < nNumberOfColossalRows; iBaseCoordTrack++)
            {
                //create a sprite
                PhantomSprite pSprite = new PhantomSprite();
                // The animation comes from the reel's own list at the transferred symbol's index
                // minus the same offset used when picking it, cloned for each sprite.
                pSprite.CreateFromAnimatingTileMap(pListSymbols[pTransfered_Symbols[iReelID].GetIndex() - GetNumberOfNormalSymbols()].GetAnimatingTileMap().Clone());
                // Sprites start invisible; PerformTransferOnSprites makes them appear.
                pSprite.SetFadeLevel(0);
                pSprite.SetMidPosition(GetSymbolMidPosition(GetAppropriateReelSet(), iReelID, iBaseRow));
                pList_TransferSprites[iReelID].Add(pSprite);

                iRowTrack++;
                if (iRowTrack >= coordOffsetsForEachRow)
                {
                    iRowTrack = 0;
                    iBaseRow++;
                }
            }
        }

        protected virtual float PerformTransferOnSprites(float fTime, int iReelID)
        {
            if (!bInstaSpinsEnabled)
            {
                pSprite_DummyTimer.QueuePlaySound(fTime, pAssetMap_ColossalJackpots_Sounds.pSample_BonusTransfer);
            }

            // Sprite k moves to row k + 1 of the matching colossal reel over 375, scaling to 0.68
            // and appearing at once; with insta spins neither the sound nor any movement is
            // queued.
            for (int iSymbolTrack = 0; iSymbolTrack < pList_TransferSprites[iReelID].Size(); iSymbolTrack++)
            {
                PhantomPoint spriteStart = pList_TransferSprites[iReelID].At(iSymbolTrack).GetMidPosition();
                PhantomPoint spriteFinish = this.GetSymbolMidPosition(GetAppropriateReelSet(), iReelID + nNumberOfNormalReels, iSymbolTrack + 1);

                if (!bInstaSpinsEnabled)
                {
                    pList_TransferSprites[iReelID].At(iSymbolTrack).QueueFade(fTime, 0f, 1f, 0f);
                    pList_TransferSprites[iReelID].At(iSymbolTrack).QueueMove(fTime, spriteStart, spriteFinish, 375f);
                    pList_TransferSprites[iReelID].At(iSymbolTrack).QueueScale(fTime, pList_TransferSprites[iReelID].At(iSymbolTrack).GetScale(), 0.68f, 375f);
                }
            }

            // Returns fTime unchanged, so callers get no extra duration from the animation.
            return fTime;
        }

        public override void ClearOverlaysAndSetSymbolTypes()
        {
            base.ClearOverlaysAndSetSymbolTypes();
            // Transfers change the symbols after the base has cleared overlays and set symbol
            // types.
            ChangeTransferredSymbols();
        }

        protected virtual void ChangeTransferredSymbols()
        {
            int iChangeRow;
            int iChangeReel;

            int iChangeSet = GetAppropriateReelSet();

            // Tracks one bonus per reel, so a colossal reel with several bonus symbols adds only 1
            // to iNumberOfBonusSymbolsBeforeTransfer.
            bool[] bBonusSymbolSwitched = new bool[nNumberOfTotalReels];

            for (iChangeReel = 0; iChangeReel < bBonusSymbolSwitched.Length; iChangeReel++)
            {
                bBonusSymbolSwitched[iChangeReel] = false;
            }

            // After the loop the total is handed to the set as its count of hidden scatter
            // symbols.
            for (iChangeReel = 0; iChangeReel < nNumberOfTotalReels; iChangeReel++)
            {
                int rowsForReel = (iChangeReel < nNumberOfNormalReels) ? nNumberOfNormalRows : nNumberOfColossalRows;

                if (bReelIsQueuedToTurnToTransferedSymbol[iChangeReel])
                {
                    for (iChangeRow = 1; iChangeRow < rowsForReel + 1; iChangeRow++)
                    {
                        // Each row is checked for a bonus symbol before it is overwritten, so a
                        // bonus covered by the transfer still counts toward the trigger.
                        if ((pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(iChangeReel, iChangeRow).IsBonusSymbol()) && !bBonusSymbolSwitched[iChangeReel])
                        {
                            bBonusSymbolSwitched[iChangeReel] = true;
                            iNumberOfBonusSymbolsBeforeTransfer++;
                        }

                        if (bTransfersWildSymbols)
                        {
                            // Every row of the queued colossal reel becomes the symbol chosen for
                            // normal reel iChangeReel - nNumberOfNormalReels.
                            SetSymbolType(iChangeSet, iChangeReel, iChangeRow, pTransfered_Symbols[iChangeReel - nNumberOfNormalReels].GetIndex());
                        }
                    }
                    // That source reel's transfer sprites are dropped once the real symbols
                    // replace them.
                    pList_TransferSprites[iChangeReel - nNumberOfNormalReels].Clear();
                }
            }
            (pListReelSets[iChangeSet] as HydraColossalReelSet).SetNumberHiddenScatterSymbols(iNumberOfBonusSymbolsBeforeTransfer);
        }

        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
        {
            // Before the base payout, each dummy payline, valued from GetTotalBetAmount(false),
            // goes into the winstack with its reel positions under index 0; the base then runs
            // with scatter payouts forced off.
            PhantomArrayList<WinningLineInfo> pFakePaylines = pListReelSets.At(GetAppropriateReelSet()).GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);
            if(pWinstack != null) 
            {
                for (int i = 0; i < pFakePaylines.Size(); i++)
                {
                    PhantomArrayList<SlotSymbolPosition> pListPositions = GetSlotSymbolPositionsForPayline(pFakePaylines[i].paylineIndex);
                    pWinstack.AddPaylineInformationForPaylineIndex(0, pFakePaylines[i].paylineIndex, pListPositions, pFakePaylines[i], pFakePaylines[i].winningSymbolCount, m_iBetPerLine);
                }
            }
            base.SetSlotToPayout(bDoPaylinePayouts, false, bDoBonusOnlyPayout);
        }


        protected override void HandleWinningSpin(long lWinAmount)
        {
            base.HandleWinningSpin(lWinAmount);
            FadeLogo(0f);
        }

        protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
        {
            // The threshold is the total bet times GetBonusGuaranteeThreshold (1 by default). With
            // a total bet of 100, free spin wins of 30 and 20 carried from scatters, the total of
            // 50 falls short, so the line pays 30 + 50 = 80 and the banner shows.
            long lThreshold = GetTotalBetAmount(true) * GetBonusGuaranteeThreshold();

            long WinTotal = m_i64FreeSpinWinAmount + lScatterWinAmountForBonusGuaranteeCalculation;
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // The carried scatter amount is used once and zeroed on both paths.
            lScatterWinAmountForBonusGuaranteeCalculation = 0;

            if (WinTotal >= lThreshold)
            {
                // At or above the threshold the base adds the line unchanged.
                base.AddFreeSpinWinInfoToRelevantPaylineList(line);
            }
            else
            {
                //top the win up to the guaranteed amount
                long lGuarantee = lThreshold - WinTotal;
                lScatterWinAmountForBonusGuaranteeCalculation = 0;
                line.creditsWon = m_i64FreeSpinWinAmount + lGuarantee;
                line.text = GetFreeSpinsPaidText(line.creditsWon);
                pWinstack.SetBonusGuaranteeShouldAppear(true);
                // The guarantee banner fades in over 100, holds for 2500, then fades out over 100.
                pSprite_BonusGuarantee.QueueFade(fTime, 0f, 1f, 100f);
                fTime += 2500f;
                pSprite_BonusGuarantee.QueueFade(fTime, 1f, 0f, 100f);
            }
        }

        public override long GetTotalWinAmount()
        {
            int iLineTrack;
            int iSetTrack;

            long ret = 0;

            // Sums creditsWon of current lines on active sets only; during free spins set 0 is
            // inactive, so only set 1 counts.
            for (iSetTrack = 0; iSetTrack < pListReelSets.Size(); iSetTrack++)
            {
                if (pListReelSets[iSetTrack].GetIsActive())
                {
                    WinningLineInfo currLine;
                    PhantomArrayList<WinningLineInfo> currLines = pListReelSets[iSetTrack].GetCurrentWinningLines();

                    for (iLineTrack = 0; iLineTrack < currLines.Size(); iLineTrack++)
                    {
                        currLine = currLines[iLineTrack];
                        ret += currLine.creditsWon;

                        // Lines whose index is a multiple of 4 add to lTempMainSetWinnings, others
                        // to lTempColossalSetWinnings; in C# -1 % 4 is -1, so index -1 lines go to
                        // the colossal total. Both totals grow on each call until
                        // ResetSpinBasedVariables zeroes them.
                        if (currLine.paylineIndex % 4 == 0)
                        {
                            lTempMainSetWinnings += currLine.creditsWon;
                        }
                        else
                        {
                            lTempColossalSetWinnings += currLine.creditsWon;
                        }

                    }
                }
            }

            return ret;
        }

        protected virtual long GetBonusGuaranteeThreshold()
        {
            return 1;
        }

        public virtual int GetColossalReelMultiplier(int iPaylineID)
        {
            // Returns 1 unless the free spin multiplier applies, e.g. 5 with bUseFSMultiplier set
            // during free spins and iFSMultiplier at 5.
            int multiplierToReturn = 1;
            if (bUseFSMultiplier && m_bDoingFreeSpins && iFSMultiplier > 1)
            {
                multiplierToReturn = iFSMultiplier;
            }

            return multiplierToReturn;
        }

        public override void AwardRemainingCredits()
        {
            // While the count-up runs, the base award is skipped once and the flag cleared, so the
            // next call awards normally.
            if (!bDoingHeatMeterCountup)
            {
                base.AwardRemainingCredits();
            }
            else
            {
                bDoingHeatMeterCountup = false;
            }
        }

        protected override bool IsCountupAndSpinCompleted()
        {
            // Complete when betting has resumed or no payout check is pending, input is enabled,
            // and the celebration manager is not adjusting the win amount.
            return (m_eGameState == GameStates.PLACING_BETS || !m_bNeedToCheckPayoutStatus)
                && !bInputDisabled && !pSlotCelebrationManager.IsWinAmountAdjusting();
        }

        protected PhantomArrayList<SlotSymbolPosition> GetSlotSymbolPositionsForPayline(int iPaylineIndex)
        {
            PhantomArrayList<SlotSymbolPosition> pListPositions = new PhantomArrayList<SlotSymbolPosition>();
            // Index -1 yields an empty list; otherwise position i pairs i with the row in the
            // payline shape, e.g. shape {1, 2, 3} gives (0, 1), (1, 2) and (2, 3).
            if (iPaylineIndex > -1)
            {
                int[] paylineShape = this.pPaylineConfiguration.GetPaylineShapes()[iPaylineIndex];
                for (int i = 0; i < paylineShape.Length; i++)
                {
                    pListPositions.Add(new SlotSymbolPosition(i, paylineShape[i]));
                }
            }
            return pListPositions;
        }

        protected virtual void FadeLogo(float fFadeTarget)
        {
            //Right now, do nothing, the logo is handled elsewhere
        }

        protected virtual PhantomSample GetFreeSpinMusicSample()
        {
            return null;
        }

        public override float GetPaylineCycleInterval()
        {
            return this.fBasePaylineCycleRate;
        }

        protected virtual PhantomPoint GetMaxShadowOffset()
        {
            PhantomPoint ppToReturn = new PhantomPoint(0, 0);
            return ppToReturn;
        }

        protected virtual PhantomPoint GetReelFrameMinPos(int reelType)
        {
            PhantomRect rect;

            // Returns the centre of coord rect 1 for reelType 0 and of rect 2 for any other value.
            if (reelType == 0) rect = this.pAssetMap_HCJ.coordLoader.GetRect(1);
            else rect = this.pAssetMap_HCJ.coordLoader.GetRect(2);

            float x = rect.x + (rect.w / 2);
            float y = rect.y + (rect.h / 2);

            PhantomPoint retPoint = new PhantomPoint(x, y);

            return retPoint;
        }
	
		protected virtual float GetWinningSymbolMaxScale()
		{
			return 1.06f; //obviates half of the 1.12 full symbol scale
		}
		
		protected virtual float GetGlobalReelframeScale()
		{
			return 1f;
		}

        public override void DoSkillStop()
        {
            base.DoSkillStop();
            // Anticipation sprites are faded right after the base skill stop; the fade takes 0 if
            // m_bDoingSkillStop is already set by then.
            FadeOutAnticipations(PhantomUtil.PhantomGetTimeMS());
        }

        public override void RenderBonusRound()
        {
            // Bonus rounds draw the normal game layers, so reels and overlays stay visible during
            // them.
            RenderGameLayers();
        }

        public override void RenderPreSymbolLayer()
        {
            base.RenderPreSymbolLayer();

            // Reel frames are drawn after the base pre-symbol layer and before the symbols.
            pSprite_NormalReelFrame.Update();
            pSprite_NormalReelFrame.Draw();
            pSprite_ColossalReelFrame.Update();
            pSprite_ColossalReelFrame.Draw();
        }

        public override void RenderGameLogoAndInfoBanners()
        {
            base.RenderGameLogoAndInfoBanners();
            pSprite_HeatMeterFrame.Update();
            pSprite_HeatMeterFrame.Draw();

            // The bar draws through the clip rect, so only its first pRect_HeatMeterClipRect.w of
            // width shows; clipping is removed before the caption and winstack draw.
            DrawUtils.SetClipRect(pRect_HeatMeterClipRect);
            pSprite_HeatMeter.Update();
            pSprite_HeatMeter.Draw();
            DrawUtils.UnSetClipRect();

            pSprite_HeatMeterText.Update();
            pSprite_HeatMeterText.Draw();

            if(pWinstack != null)
            {
                pWinstack.Draw();
            }
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            // Updated here each frame so the dummy actions that bonus steps wait on can progress.
            pSprite_DummyTimer.Update();

            //start reveal
            pSprite_NormalReel_Anticipation.Update();
            pSprite_NormalReel_Anticipation.Draw();
            pSprite_ColossalReel_Anticipation.Update();
            pSprite_ColossalReel_Anticipation.Draw();

            // Overlays draw in this order: anticipations, retrigger, tally, transfer sprites,
            // bonus banners and, last, the bonus guarantee.
            DrawRetriggerGraphics();

            // Tally sprites are drawn only once assigned; this class leaves them null.
            if (pSprite_TallyScreen != null)
            {
                pSprite_TallyScreen.Update();
                pSprite_TallyScreen.Draw();
                pSprite_TallyFont.Update();
                pSprite_TallyFont.Draw();
            }

            // Transfer sprites draw for every source list until ChangeTransferredSymbols clears
            // them.
            for (int arrayTrack = 0; arrayTrack < nNumberOfColossalReels; arrayTrack++)
            {
                for (int transferTrack = 0; transferTrack < pList_TransferSprites[arrayTrack].Size(); transferTrack++)
                {
                    pList_TransferSprites[arrayTrack].At(transferTrack).Update();
                    pList_TransferSprites[arrayTrack].At(transferTrack).Draw();
                }
            }

            pSprite_BonusTriggered.Update();
            pSprite_BonusTriggered.Draw();
            pSprite_FreeSpinsAwarded.Update();
            pSprite_FreeSpinsAwarded.Draw();
            pSprite_FreeSpinsAwardedText.Update();
            pSprite_FreeSpinsAwardedText.Draw();
            pSprite_TouchToStartBonus.Update();
            pSprite_TouchToStartBonus.Draw();


            pSprite_BonusGuarantee.Update();
            pSprite_BonusGuarantee.Draw();
        }

        protected virtual void DrawRetriggerGraphics()
        {
            pSprite_RetriggerScreen.Update();
            pSprite_RetriggerScreen.Draw();
            pSprite_RetriggerFont.Update();
            pSprite_RetriggerFont.Draw();
        }
        public override void OnDestroy()
        {
            //any memory cleanup code
            base.OnDestroy();
        }

        protected virtual float SetBaseReelStopTime()
        {
            // Gap between consecutive reel stops used by HandleReelLandedEvent.
            return 125f;
        }
		public override void HandleNextPaychart(SlotEvent e)
		{
			// The paychart handlers only play sounds; the first three use index 1 of their sample
			// arrays.
			assetMap_HydraBase.pSample_helpNext[ 1 ].Play();
		}
		
		public override void HandlePreviousPaychart(SlotEvent e)
		{
			assetMap_HydraBase.pSample_helpPrevious[ 1 ].Play();
		}
		
		public override void HandleReturnToGamePaychart(SlotEvent e)
		{
			assetMap_HydraBase.pSample_helpReturnToGame[ 1 ].Play();
		}
		
		public override void HandleShowPaycharts(SlotEvent e)
		{
			assetMap_HydraBase.pSample_help.Play();
		}
        
        protected virtual void SetupTallSymbol(HydraSymbol pSymbol, int iSymbolsSpot, int iStartingSymbol, int iLastSymbol)
        {
            // Marks iStartingSymbol to iLastSymbol as pieces of the tall symbol, skipping its own
            // spot, and sets it non-adjustable whenever the range has more than one entry: spot 2
            // over 2 to 4 adds pieces 3 and 4.
            for (int j = iStartingSymbol; j <= iLastSymbol; j++)
			{
                if (j != iSymbolsSpot)
				{
                    pSymbol.AddTallSymbolPiece(j);
				}
				
				if(j != iLastSymbol)
				{
					pSymbol.SetIsAdjustable(false);
				}
			}
        }
    }
}
