using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Shared base for the colossal reel games: a main five by three reel set beside a colossal
    /// five by twelve set that spin together, with colossal wilds and the top and bottom bonus
    /// symbols that trigger the free spins.
    /// </summary>
    public abstract class TORVOVANColossalReelsSlotGame : TORVOVANFiveReelSlotGame
    {
        /// <summary>
        /// Shows the denomination buttons (minus 10, plus 10, max denom level and denom).
        /// </summary>
        public static bool CONFIG_bUseChangeDenomButton = true;

        /// <summary>
        /// Draws this family's own colossal dashboard (meters and buttons) over the game.
        /// </summary>
        public static bool CONFIG_bDisplayColossalUI = true;

        /// <summary>
        /// The heat meter starts full (250 credits) unless this is set; then it starts empty and
        /// fills up.
        /// </summary>
        public static bool CONFIG_bDisplayInvertedHeatMeter = false;

        /// <summary>
        /// Math model of a colossal game: the games' own math classes derive from it. The reels of
        /// both sets hold symbol images (see SetSymbolImageIndices); mystery clumps on them are
        /// revealed after each spin as the symbol the model draws for that spin.
        /// </summary>
        public abstract class ColossalMathClass : PhantomMathModel
        {
            public abstract void InitReelProbs(SlotReel[] slotReels);
            public abstract void SetReelProbs(SlotReel[] slotReels);
            public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);
            public abstract void SetFreeSpinReelProbs(SlotReel[] slotReels);
            public abstract void InitSymbolPays(int[,] slotGameSymbolPays);

            /// <summary>
            /// Draws the symbols this spin's mystery clumps reveal (base or free-spin tables).
            /// </summary>
            public abstract void SetRevealSymbol(bool bDoingFreeSpins);

            /// <summary>
            /// Piece position of a mystery clump image, or -1 for an image that is not one.
            /// </summary>
            public abstract int GetClumpSymbolOffset(int symbol);

            /// <summary>
            /// The image the piece at clusterOffset of a clump shows once revealed, on the main set
            /// (bMainReelSet) or on the colossal set.
            /// </summary>
            public abstract int GetSymbolToRevealOnReel(int clusterOffset, bool bDoingFreeSpins, bool bMainReelSet, int reel);

            /// <summary>
            /// The image drawn for a symbol on a reel, with mystery pieces swapped for their reveal.
            /// </summary>
            public abstract int GetSymbolImageIndex(int symbol, int reel, bool bDoingFreeSpins);

            public abstract int GetFreeSpinMultiplier();
        }

        /// <summary>
        /// The game's math model; its controller sets it before the game starts.
        /// </summary>
        public ColossalMathClass mathModel;

        /// <summary>
        /// Reels of both sets: the five main reels and the five colossal ones after them.
        /// </summary>
        protected int m_iTotalNumberOfReels = 10;

        /// <summary>
        /// Symbol art of the main and colossal sets, with the oversized symbols drawn from their own
        /// maps: a symbol flagged in bSymbolIsOversized is drawn from tile idxTileOversizedSymbols
        /// of the oversized map, moved by fOversizedSymbolYOffsets.
        /// </summary>
        protected PhantomTileMap tileMapSymbols;
        protected PhantomTileMap tileMapColossalSymbols;
        protected PhantomTileMap tileMapOversizedSymbols;
        protected PhantomTileMap tileMapColossalOversizedSymbols;
        protected bool[] bSymbolIsOversized;
        protected int[] idxTileOversizedSymbols;
        protected float[] fOversizedSymbolYOffsets;

        /// <summary>
        /// The info images shown in turn on the banner, and where each is drawn.
        /// </summary>
        protected int m_iNumOfInfoImages;
        protected PhantomArrayList<PhantomTexture> m_pInfoTextures;
        protected PhantomArrayList<PhantomPoint> m_pInfoPoints;

        protected bool bFreeSpinsTriggered;
        protected bool bNeedToDrawSpecialSymbolsLayer;
        protected bool usesWildTransferBonus;
        protected bool usesShrinkingWilds = true;

        protected PhantomButton touchToStartButton;
        protected PhantomSprite pSprite_DummySprite = new PhantomSprite();
        protected PhantomSprite pSprite_DarkOverlay;

        protected PhantomRect paychartPrevButtonHitRect;
        protected PhantomRect paychartNextButtonHitRect;
        protected PhantomRect paychartReturnButtonHitRect;

        /// <summary>
        /// The bonuses a colossal game has: the heat meter bonus, the wild reel nudge and the top and
        /// bottom halves of the bonus symbol.
        /// </summary>
        public static bool usesStandardHeatMeterBonus = false;
        protected bool usesWildReelNudgeBonus;
        protected bool bColossalSetup_DoesGameHaveBonusTopAndBot;

        /// <summary>
        /// Wilds carried from the colossal set to the main one: set once the transfer ran this spin;
        /// bSavedShrinkingWilds keeps, per reel, whether a shrinking wild is held for the next spin.
        /// </summary>
        protected bool bWildTransferActivated;
        protected bool[] bSavedShrinkingWilds;
        protected ShrinkingWild[,] shrinkingWilds = new ShrinkingWild[5, 12];
        protected float m_fNudgeDelayAmount;
        public virtual void SetNudgeDelayAmount(float fDelay) { m_fNudgeDelayAmount = fDelay; }

        /// <summary>
        /// The heat meter and its sounds.
        /// </summary>
        protected PhantomRect heatMeterRect;
        protected PhantomTexture pTextureHeatMeter;
        protected PhantomSample pSample_heatS_blue;
        protected PhantomSample pSample_heatS_green;

        /// <summary>
        /// The paylines shown in turn: the winning lines found this spin, the one shown and its
        /// timer.
        /// </summary>
        protected PhantomArrayList<WinningLineInfo> currentWinningLinesFound;
        protected int currentPaylineShown;
        protected PhantomSimpleTimer paylineTimer = new PhantomSimpleTimer();
        protected bool bHasPaylineTimerStarted;

        /// <summary>
        /// Anticipation over the main and colossal sets.
        /// </summary>
        protected Texture2D mainReelsAnticipationTexture;
        protected Texture2D colossalReelsAnticipationTexture;
        protected Texture2D colossalReelsAnticipation2Texture;
        protected PhantomTileMap tileMapMainReelsAnticipation;
        protected PhantomTileMap tileMapColossalReelsAnticipation;
        protected AnimatingTileMap anticipationMainReelAnimatingTileMap;
        protected AnimatingTileMap anticipationColossalAnimatingTileMap;

        /// <summary>
        /// Free spins awarded and more free spins: their banners and fonts.
        /// </summary>
        protected PhantomTexture pTextureFreeSpinsAwarded;
        protected PhantomTexture pTextureMoreSpinsAwarded;
        protected PhantomFont pFont_FreeSpinsAwardedFont;
        protected PhantomFont pFont_MoreFSAwardedFont;

        /// <summary>
        /// Win celebration sprites over each reel (scatter) and each symbol spot of both sets.
        /// </summary>
        protected PhantomSprite[] pBigWinScatter;
        protected PhantomSprite[] pColossalWinScatter;
        protected PhantomSprite[,] pSprite_BigWinSmall;
        protected PhantomSprite[,] pSprite_ColossalWinSmall;

        /// <summary>
        /// The family's own UI (reel frames, overlays, help pages, the history meters) and sounds.
        /// </summary>
        protected Texture2D mainUITexture;
        protected Texture2D t2d_DarkOverlay;
        protected PhantomTexture pTexture_DarkOverlay;
        protected PhantomTexture pTextureMainReelFrame;
        protected PhantomTexture pTextureColossalReelFrame;
        protected PhantomTexture pTextureColossalUI;
        protected PhantomTexture pTextureHelpPaysOverlay;
        protected PhantomTexture pTextureFreeSpinsOverlay;
        protected PhantomTexture pTextureChangeDenomOverlay;
        protected PhantomButton helpButton;
        protected PhantomRect r_HisBetAmount;
        protected PhantomRect r_HisLines;
        protected PhantomRect r_HisTotalWin;
        protected int m_iInfoToDisplay;
        protected PhantomSample pSample_ZBELL_03a2;
        protected PhantomSample pSample_WildsTranfer;
        protected PhantomSample[] pSampleNorvaTixs;

        public static int TORVOVANColossalReelsSlotGameBundleVersion = 1;

        /// <summary>
        /// The family's own art, loaded from its bundle before the game's: the heat meter, the free
        /// spins awarded and more spins banners and their digits, the touch to start and help
        /// buttons, the dashboard overlays and the win celebration frames.
        /// </summary>
        protected Texture2D t2d_HeatMeter;
        protected Texture2D t2d_FreeSpinsAwarded;
        protected Texture2D t2d_MoreSpinsAwarded;
        protected Texture2D t2d_FreeSpinsAwardedFont;
        protected Texture2D t2d_TouchToStart;
        protected Texture2D t2d_HelpButton;
        protected Texture2D t2d_HelpPaysOverlay;
        protected Texture2D t2d_FreeSpinsOverlay;
        protected Texture2D t2d_ChangeDenomOverlay;
        protected Texture2D t2d_BigWinScatter;
        protected Texture2D t2d_BigWinSmall;

        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            // Queued before the games' own loaders (they call this first), so a game may replace
            // any of these with its own.
            InitCoroutineQueue.Add(InitColossalAssetBundles(), 16);
        }

        /// <summary>
        /// Loads the family's shared pieces from its bundle, one step at a time.
        /// </summary>
        private IEnumerator InitColossalAssetBundles()
        {
            PhantomAssetBundle bundle = new PhantomAssetBundle();
            bundle.Init("TORVOVANColossalReelsSlotGame.unity3d", TORVOVANColossalReelsSlotGameBundleVersion);
            while (!bundle.ReadyForLoad())
            {
                yield return null;
            }

            t2d_DarkOverlay = bundle.Load<Texture2D>("ColossalDarkOverlay");
            mainReelsAnticipationTexture = bundle.Load<Texture2D>("ColossalMainReelsAnticipation");
            colossalReelsAnticipationTexture = bundle.Load<Texture2D>("ColossalReelsAnticipation1");
            colossalReelsAnticipation2Texture = bundle.Load<Texture2D>("ColossalReelsAnticipation2");
            if (InitCoroutineQueue.Increment())
                yield return null;
            t2d_HeatMeter = bundle.Load<Texture2D>("ColossalHeatMeter");
            t2d_FreeSpinsAwarded = bundle.Load<Texture2D>("ColossalFreeSpinsAwarded");
            t2d_MoreSpinsAwarded = bundle.Load<Texture2D>("ColossalMoreSpinsAwarded");
            t2d_FreeSpinsAwardedFont = bundle.Load<Texture2D>("ColossalFreeSpinsAwardedFont");
            if (InitCoroutineQueue.Increment())
                yield return null;
            t2d_TouchToStart = bundle.Load<Texture2D>("ColossalTouchToStart");
            t2d_HelpButton = bundle.Load<Texture2D>("ColossalHelpButton");
            t2d_HelpPaysOverlay = bundle.Load<Texture2D>("ColossalHelpPaysOverlay");
            t2d_FreeSpinsOverlay = bundle.Load<Texture2D>("ColossalFreeSpinsOverlay");
            t2d_ChangeDenomOverlay = bundle.Load<Texture2D>("ColossalChangeDenomOverlay");
            if (InitCoroutineQueue.Increment())
                yield return null;
            t2d_BigWinScatter = bundle.Load<Texture2D>("ColossalBigWinScatter");
            t2d_BigWinSmall = bundle.Load<Texture2D>("ColossalBigWinSmall");
            pSample_ZBELL_03a2 = new PhantomSample();
            pSample_ZBELL_03a2.LoadSound(bundle, "ZBELL_03a2");
            if (InitCoroutineQueue.Increment())
                yield return null;

            bundle.Unload();
            InitCoroutineQueue.EndInitCoroutine();
        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            pTexture_DarkOverlay = new PhantomTexture(t2d_DarkOverlay);
            pTextureHeatMeter = new PhantomTexture(t2d_HeatMeter);
            pTextureFreeSpinsAwarded = new PhantomTexture(t2d_FreeSpinsAwarded);
            pTextureMoreSpinsAwarded = new PhantomTexture(t2d_MoreSpinsAwarded);
            pTextureHelpPaysOverlay = new PhantomTexture(t2d_HelpPaysOverlay);
            pTextureFreeSpinsOverlay = new PhantomTexture(t2d_FreeSpinsOverlay);
            pTextureChangeDenomOverlay = new PhantomTexture(t2d_ChangeDenomOverlay);
        }

        /// <summary>
        /// The digits of the free spins awarded count, ten cells side by side in its font texture
        /// (the cells are made for this build).
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
            pFont_FreeSpinsAwardedFont = new PhantomFont(t2d_FreeSpinsAwardedFont, 512f, 128f);
            for (int i = 0; i < 10; i++)
            {
                pFont_FreeSpinsAwardedFont.AddCharacter((char)('0' + i), new PhantomRect(i * 0.1f, 0f, 0.1f, 1f));
            }
            pFont_MoreFSAwardedFont = pFont_FreeSpinsAwardedFont;
        }

        /// <summary>
        /// The dark overlay behind the banners, and a win celebration over each reel (scatter) and
        /// each symbol spot of both sets, all hidden until a game fades them in.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            pSprite_DarkOverlay = new PhantomSprite(pTexture_DarkOverlay);
            pSprite_DarkOverlay.SetFadeLevel(0f);
            pSprite_DarkOverlay.SetMidPosition(0.5f, 0.4f);

            int rows = Mathf.Max(SlotUtilityFunctions.GetColossalSlotRowCount(m_eSlotType), SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1);
            pBigWinScatter = new PhantomSprite[5];
            pColossalWinScatter = new PhantomSprite[5];
            pSprite_BigWinSmall = new PhantomSprite[5, rows];
            pSprite_ColossalWinSmall = new PhantomSprite[5, rows];
            PhantomTexture scatter = new PhantomTexture(t2d_BigWinScatter);
            PhantomTexture small = new PhantomTexture(t2d_BigWinSmall);
            for (int reel = 0; reel < 5; reel++)
            {
                pBigWinScatter[reel] = new PhantomSprite(scatter);
                pBigWinScatter[reel].SetFadeLevel(0f);
                pColossalWinScatter[reel] = new PhantomSprite(scatter);
                pColossalWinScatter[reel].SetFadeLevel(0f);
                for (int row = 0; row < rows; row++)
                {
                    pSprite_BigWinSmall[reel, row] = new PhantomSprite(small);
                    pSprite_BigWinSmall[reel, row].SetFadeLevel(0f);
                    pSprite_ColossalWinSmall[reel, row] = new PhantomSprite(small);
                    pSprite_ColossalWinSmall[reel, row].SetFadeLevel(0f);
                }
            }
        }

        /// <summary>
        /// The touch to start button of the free spins transition (hidden until a game shows it)
        /// and the help button beside the denomination button, which opens the paycharts.
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();
            PhantomRect touchRect = new PhantomRect(0.375f, 0.57f, 0.25f, 0.1f);
            touchToStartButton = new PhantomButton(touchRect, touchRect, new PhantomTexture(t2d_TouchToStart), new PhantomRect(0f, 0f, 1f, 1f), new PhantomRect(0f, 0f, 1f, 1f), new PhantomRect(0f, 0f, 1f, 1f));
            touchToStartButton.SetVisible(false);
            touchToStartButton.SetEnabled(false);
            PhantomRect helpRect = new PhantomRect(0.1484375f, 0.72638887f, 0.04375f, 0.048611112f);
            helpButton = new PhantomButton(helpRect, helpRect, new PhantomTexture(t2d_HelpButton), new PhantomRect(0f, 0f, 1f, 1f), new PhantomRect(0f, 0f, 1f, 1f), new PhantomRect(0f, 0f, 1f, 1f));
            helpButton.buttonEventHandler = HandleMenuButton;
        }

        /// <summary>
        /// The reels of both sets: the five main reels, then the five colossal ones (taller reels of
        /// their own kind), each with a hidden saved copy.
        /// </summary>
        public override void InitReels()
        {
            slotReels = new SlotReel[m_iTotalNumberOfReels];
            m_SavedReels = new SlotReel[m_iTotalNumberOfReels];
            for (int i = 0; i < m_iTotalNumberOfReels; i++)
            {
                slotReels[i] = i < 5 ? new SlotReel(i, 0, this) : new ColossalSlotReel(i, 0, this);
                m_SavedReels[i] = i < 5 ? new SlotReel(i, 0, this) : new ColossalSlotReel(i, 0, this);
                m_SavedReels[i].SetInvisible();
            }
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            // The games draw their reveal symbol from the math as they set up (Kiss), so it is
            // set up first.
            InitMathModel();
            bSavedShrinkingWilds = new bool[m_iTotalNumberOfReels];
            bWildTransferActivated = false;
            currentPaylineShown = 0;
            bHasPaylineTimerStarted = false;
            // Sized by the game's symbol count, so the game flags its oversized symbols right
            // after this.
            bSymbolIsOversized = new bool[GetSymbolCount()];
            idxTileOversizedSymbols = new int[GetSymbolCount()];
            fOversizedSymbolYOffsets = new float[GetSymbolCount()];
            m_pInfoTextures = new PhantomArrayList<PhantomTexture>();
            m_pInfoPoints = new PhantomArrayList<PhantomPoint>();
            bFreeSpinsTriggered = false;
        }

        /// <summary>
        /// The symbol the reel itself shows at a row, before anything the game draws over it (the
        /// games' GetSymbolImageIndex adds those).
        /// </summary>
        public virtual int GetSymbolImageIndexIgnoringOverlays(int reel, int row)
        {
            return slotReels[reel].GetReelSymbol(row);
        }

        /// <summary>
        /// Counts a symbol (and, with bCountWild, the wilds) over the visible rows of a reel of
        /// either set, as the reel shows it.
        /// </summary>
        public virtual int GetNumberOfSymbolsOnReelIgnoringOverlays(int reel, int symbolType, bool bCountWild)
        {
            int numSymbols = 0;
            for (int row = 1; row <= slotReels[reel].GetNumberOfVisibleRows(); row++)
            {
                int symbolOnLine = GetSymbolImageIndexIgnoringOverlays(reel, row);
                if (symbolOnLine == symbolType || (bCountWild && SymbolIsWild(symbolOnLine)))
                {
                    numSymbols++;
                }
            }
            return numSymbols;
        }

        /// <summary>
        /// The symbols of the family: wilds (base and free spins, plain and colossal) and the top
        /// and bottom halves of the bonus symbol on either set.
        /// </summary>
        public abstract int GetFSWildSymbol();
        public abstract int GetColossalWildSymbol();
        public abstract int GetFSColossalWildSymbol();
        public abstract int GetBonusSymbolTop();
        public abstract int GetBonusSymbolBottom();
        public abstract int GetColossalBonusSymbolTop();
        public abstract int GetColossalBonusSymbolBottom();

        /// <summary>
        /// Whether candidateSymbol counts as controlSymbol on a line (wilds and colossal pieces of a
        /// symbol do).
        /// </summary>
        public abstract bool SymbolCountsAsSymbol(int controlSymbol, int candidateSymbol);

        /// <summary>
        /// Whether a symbol stays drawn over a wild carried across from the colossal set.
        /// </summary>
        public abstract bool SymbolDrawsOverWildTransfer(int symbol);

        /// <summary>
        /// Pay of count symbols of a type that pays in any position.
        /// </summary>
        public abstract int GetAnySymbolPay(int symbolType, int count);

        /// <summary>
        /// The stinger that ends the count-up.
        /// </summary>
        public abstract void PlayStinger();

        /// <summary>
        /// Draws what special symbols add over the reels; nothing unless the game has some.
        /// </summary>
        public virtual void DrawSpecialCasesForSpecialSymbols()
        {
        }

        /// <summary>
        /// The gold boxes drawn around winning symbols, and their fade.
        /// </summary>
        public virtual void RenderGoldPayboxes()
        {
        }

        public virtual void SetGoldBoxesFadeLevel(float fFadeLevel)
        {
        }
    }
}
