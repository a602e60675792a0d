/*
 * Runs one five-reel, three-row any-way-pay slot. It builds the art, symbols, celebrations and two
 * reel sets: set 0 for the base game and set 1 for free spins. It also runs the bonus rounds
 * between spins. After each spin the Add methods push BonusInformation entries, and InitBonus and
 * UpdateBonus switch on their ids. InitBonus starts timed sprite and sound actions, and
 * UpdateBonus calls CheckPayoutStatus once timers, input or the music loop allow.
 * HandleReelLandedEvent counts bonus symbols into bonus_SymbolCount, which decides what is queued.
 * HandlePickemClick stores pickem_SelectedIndex, which sets the free spin count, plate and wild
 * multiplier symbols when InternalCalibrateFreeSpins switches to reel set 1.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TigerTreasuresHD {
	/// <summary>
	/// Screen state lives in three sprite lists. baseFrameSprites start shown, while pickemSprites
	/// and tallySprites start hidden. The pick-em and tally bonuses fade each list in or out as a
	/// whole, and they fade the base frame the other way at the same moment.
	/// </summary>
	public class TigerTreasuresHDSlotGame : HydraReelSlotGame {
		private const float _FLOAT0 = 0f; // GetFloat-fCarry0
		private const float _FLOAT1 = 1f; // GetFloat-fCarry2
		private const float _FLOAT_HALF = 0.5f; // GetFloat-fCarryhalf
		private const float _SPIN_SPEED_MULTIPLIER = 0.87f; // SetSpinSpeedMult
		private const float _STANDARD_DURATION = 250f; // This is a standard time chunk, used for various queues and transition
		private const float _QUICK_DURATION = 125f; // This is a standard time chunk, used for various queues and transition
		private const float _PAYCHART_MOVE_DURATION = 750f; // CreatePayCharts
		private const float _STANDARD_SMALL_DURATION = 5f; // Catchall for small time delays
		private const float _REEL_STOP_TIME = 150f; // HandleReelEvents
		private const float _BLINK_PAUSE = 500f; // BlinkSymbol
		private const float _FOK_FADE_DURATION = 125f; // InitBonus-fFOKfadeduration
		private const float _FOK_ANIMATION_DURATION = 2000f; // InitBonus-fFOKAniDuration
		private const float _FOK_BONUS_DURATION = 1000f; // InitBonus-fFOKBonusDuration
		private const float _TIGER_ANIMATION_DURATION = 2000f; // InitBonus-fTigerAniDuration
		private const float _PICKEM_SAMPLE_DURATION_INTRO = 2396f; // InitBonus-sPickEmIntro
		private const float _PICKEM_SAMPLE_DURATION_OUTRO = 3059f; // InitBonus-sPickEmOutro
		private const float _PICKEM_SAMPLE_DURATION_PICK = 2000f; // InitBonus-sPickEmSelect
		private const float _PICKEM_TRIGGER_DURATION = 750f; // InitBonus-sPickEm timer
		private const float _TRANSITION_SCREEN_HIDDEN_TIME = 875f; // Currently being used for delay of new elements in wild mult and retrigger
		/// <summary>
		/// InitBonus and HandlePickemClick start the transition's fade out at this value minus 125
		/// ms, so the fade ends exactly at 1812.5 ms.
		/// </summary>
		private const float _TRANSITION_TOTAL_DURATION = 1812.5f; // Transition length in ms
		private const float _FREE_SPINS_MUSIC_DURATION = 3689f; // InitBonus- fFreeSpinsDuration (full length of FS music)
		/// <summary>
		/// Sets the window at the start of each music loop in which the sync bonus lets the next
		/// spin go ahead.
		/// </summary>
		private const float _FREE_SPINS_MUSIC_VARIANCE = 33.333332f;// InitBonus- fFreeSpinsVariance (accounting for game loop drag)
		private const float _FREE_SPINS_TALLY_BELL_DURATION = 3514f; // InitBonus- fTallyBellDelayDuration (how long before fs music ends to start win bells)
		private PhantomSprite pSprite_PLT_XX_Back_L2_Texture; // CreatePhantomSprites
		private PhantomSprite pSprite_PLT_XX_Back_L2_TextureBonus; // CreatePhantomSprites
		private PhantomSprite pSprite_PLT_XX_Back_L0; // CreatePhantomSprites
		private PhantomSprite pSprite_PLT_FS_Back_L1_Gradient; // CreatePhantomSprites
		private PhantomSprite[] pSprites_FRM_XX_Reel_L8; // CreatePhantomSprites
        private PhantomSprite pSprite_FRM_BG_Brdr_L7_Logo; // CreatePhantomSprites
		private PhantomSprite pSprite_FRM_FS_Back_L3_Treasure_01; // CreatePhantomSprites
        private PhantomSprite pSprite_FRM_FS_Back_L3_Treasure_02; // CreatePhantomSprites
		private PhantomSprite pSprite_FRM_FS_Back_L4_ScrollGraphic_01; // CreatePhantomSprites
        private PhantomSprite pSprite_FRM_FS_Back_L4_ScrollGraphic_02; // CreatePhantomSprites
        private PhantomSprite pSprite_FRM_FS_Back_L4_ScrollGraphic_03; // CreatePhantomSprites
        private PhantomSprite pSprite_FRM_FS_Back_L4_ScrollGraphic_04; // CreatePhantomSprites
        private PhantomSprite pSprite_FRM_FS_Over_L7_Feature; // CreatePhantomSprites
        private PhantomSprite pSprite_FRM_FS_Over_L7_Logo; // CreatePhantomSprites
        private PhantomSprite pSprite_FRM_FS_Over_L7_PickYour; // CreatePhantomSprites
        private PhantomSprite pSprite_FRM_FS_Tally_L8_BottomGraphic; // CreatePhantomSprites
        private PhantomSprite pSprite_FRM_FS_Tally_L8_CongratsText; // CreatePhantomSprites
        private PhantomSprite pSprite_FRM_FS_Tally_L8_Credits; // CreatePhantomSprites
        private PhantomSprite pSprite_FRM_FS_Tally_L8_Graphic_01; // CreatePhantomSprites
        private PhantomSprite pSprite_FRM_FS_Tally_L8_Graphic_02; // CreatePhantomSprites
        private PhantomSprite pSprite_FRM_FS_Tally_L8_YouWon; // CreatePhantomSprites
        private PhantomSprite pSprite_FRM_FS_Tally_L8; // CreatePhantomSprites
		private PhantomSprite pSprite_FRM_XX_Brdr_L5_LeftRight_02; // CreatePhantomSprites
		private PhantomSprite pSprite_FRM_XX_Brdr_L5_LeftRight_04; // CreatePhantomSprites
		private PhantomSprite pSprite_FRM_XX_Brdr_L5_TopBottom_01; // CreatePhantomSprites
		private PhantomSprite pSprite_FRM_XX_Brdr_L5_TopBottom_03; // CreatePhantomSprites
		private PhantomSprite pSprite_FRM_XX_Brdr_L6_Corner_01; // CreatePhantomSprites
		private PhantomSprite pSprite_FRM_XX_Brdr_L6_Corner_02; // CreatePhantomSprites
		private PhantomSprite pSprite_FRM_XX_Brdr_L6_Corner_03; // CreatePhantomSprites
		private PhantomSprite pSprite_FRM_XX_Brdr_L6_Corner_04; // CreatePhantomSprites
        /// <summary>
        /// Drawn in RenderReelPlateLayer and updated every frame. The pick-em and tally bonuses
        /// fade this whole list back to full at the moment their own screens hide.
        /// </summary>
        private PhantomArrayList<PhantomSprite> baseFrameSprites; // CreatePhantomSprites | used to shuffle between display states
        /// <summary>
        /// Updated only while bonus 91 is current and drawn only by RenderPickemScreen. Its members
        /// start at fade 0.
        /// </summary>
        private PhantomArrayList<PhantomSprite> pickemSprites; // CreatePhantomSprites | used to shuffle between display states
        /// <summary>
        /// Updated only while bonus 94 is current and drawn only by RenderTallyScreen. Its members
        /// start at fade 0.
        /// </summary>
        private PhantomArrayList<PhantomSprite> tallySprites; // CreatePhantomSprites | used to shuffle between display states
        private TigerTreasuresHDAssetMap assetMap_TT; // InitAssetMaps
        private HydraVelranexAssetMap assetMap_VelranexBase; // InitAssetMaps
        private TigerTreasuresHDMathClass tigerMath; // InitMath
        private delegate void SetupSymbolDelegate(int symbolID, int symbolRank); // InitMath
        private delegate void SetupSymbolWildColorDelegate(int symbolID, int multA, int multB, int multC); // InitMath
        private HydraSymbol[] pSymbols_MainSymbols; // InitMath
        private HydraSymbol[] pSymbols_FreeSymbols; // InitMath
        private PhantomSprite pSprite_InfoText1; // InitInfoTexts
        private PhantomSprite pSprite_InfoText2; // InitInfoTexts
        private PhantomSprite pSprite_FiveOfKind; // InitInfoTexts
        private PhantomSprite bonus_Transition; // InitInfoTexts
        /// <summary>
        /// A value of -1 means no card has been chosen. HandlePickemClick sets it to 0–4. The free
        /// spin setup, the retrigger count and the wild multiplier lookup all index by it, so they
        /// need a pick first.
        /// </summary>
        private int pickem_SelectedIndex = -1; // InitMath
        /// <summary>
        /// Counts the reels that landed a bonus symbol this spin, in an unbroken run from reel 0. A
        /// count of three or more queues the pick-em, or the retrigger during free spins.
        /// </summary>
        private int bonus_SymbolCount; // InitBonus
        private bool pickem_WaitForInput; // InitBonus
        /// <summary>
        /// Holds one rect per card, read from the same coords as the black-and-white cards.
        /// UpdateBonus tests these rects against the mouse when the button is released.
        /// </summary>
        private PhantomRect[] pickem_ClickRects; // InitBonus
        private PhantomSprite pickem_Pulse; // InitBonus
        private PhantomSprite[] pickem_Cards_BG; // InitBonus
        private PhantomSprite[] pickem_Cards_TigerPick; // InitBonus
        private PhantomSprite[] pickem_Cards_TigerPulse; // InitBonus
        private PhantomSprite[] pickem_CardsBW; // InitBonus
        private PhantomSimpleTimer pickem_TimerTransIn = new PhantomSimpleTimer(); // InitBonus
        private PhantomSimpleTimer pickem_TimerTransOut = new PhantomSimpleTimer(); // InitBonus
        /// <summary>
        /// Set when a retrigger is queued, so the post-pay queue keeps the run going even with no
        /// spins left. ResetSpinBasedVariables clears it.
        /// </summary>
        private bool freeSpins_IsRetriggred; // InitFreeSpins
        /// <summary>
        /// Records when the current free spin track started looping. The sync bonus measures the
        /// track's position in its 3689 ms loop from this time.
        /// </summary>
        private float freeSpins_MusicStartTime; // InitFreeSpins
        /// <summary>
        /// Each entry equals the middle multiplier of that card's wild group in InitSymbolLists.
        /// Comparing the drawn multiplier with it picks the low, middle or high variant.
        /// </summary>
        private int[] freeSpins_CardMultComparer = new int[]{3, 5, 8, 10, 15}; // InitFreeSpins
        private PhantomSprite freeSpins_TallyFont; // InitFreeSpins
        private PhantomSimpleTimer freeSpins_TallyTimer = new PhantomSimpleTimer(); // InitFreeSpins
        /// <summary>
        /// Cycles from 0 to 9 through the free spin tracks. InternalCalibrateFreeSpins sets it to
        /// 9, so the first advance wraps to track 0.
        /// </summary>
        private int freeSpins_MusicIndex; // InitFreeSpins
        private bool freeSpins_MusicIsPlaying; // InitFreeSpins
        private int storyBoard_MusicIndex; // InitFreeSpins
        private bool storyBoard_IsPlaying; // InitFreeSpins
        private RandomWithoutRepeat storyBoard_Randomizer;
        /// <summary>
        /// Never drawn. Its queued dummy actions act as a timer that UpdateBonus polls with
        /// ActionsComplete.
        /// </summary>
        private PhantomSprite DummyTimer = new PhantomSprite(); // InitFreeSpins
        /// <summary>
        /// Gives every sprite made by CreateAnimatingAECompSprite the same centre point.
        /// </summary>
        private PhantomPoint mPhantomMidPoint = new PhantomPoint(0.5f, 0.5f);
		public TigerTreasuresHDSlotGame() {
		}
		public override void AddSlotEventListeners() {
			// Adds the winning-line handler on top of the base listeners. RemoveSlotEventListeners
			// removes that same handler.
			base.AddSlotEventListeners();
			// HandleShowWinningLine
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, this.HandleShowWinningLine);
		}
		public override void RemoveSlotEventListeners() {
			base.RemoveSlotEventListeners();
			// HandleShowWinningLine
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, this.HandleShowWinningLine);
		}
		public override string GetSlotName() {
			return "Tiger Treasures HD";
		}
        #region Asset Functions
		// TT-x-TT AssetMap
		protected override void InitializeAssetMaps() {
			// Both maps read from the same atlas and are registered with the manager. Every later
			// Init method reads assetMap_TT, so this has to run before them.
			base.InitializeAssetMaps();
			this.assetMap_TT = new TigerTreasuresHDAssetMap(this.atlas);
			this.assetMap_VelranexBase = new HydraVelranexAssetMap(this.atlas);
			this.assetMapManager.Add(this.assetMap_TT);
			this.assetMapManager.Add(this.assetMap_VelranexBase);
		}
        #endregion
        #region Init Functions
		// TT-x-TT Init
		public override void InitPreAssetVariables() {
			base.InitPreAssetVariables();
			// Four pay pages, matching the four pages and four pay images that InitPaycharts adds.
			this.m_iNumberOfPaycharts = 4;
			this.m_iNumberOfPaylines = 25;
			this.m_iPaylinesBetCount = 25L;
			this.m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
			// Static X scale that InitPhantomSprites applies to the base plate sprite.
			HydraReelSlotGame.reelPlateXScale = 170.6667f;
		}
		protected override void InitBaseGameCoords() {
			base.InitBaseGameCoords();
			// Slot 0 of the base coords takes the coord 0 rect, the same rect InitPaycharts uses
			// for the paytable.
			this.pList_HydraBaseCoords[0] = this.assetMap_TT.coordLoader.GetRect(0); // GetCoord
		}
		public override void InitPaycharts() {
			CoordLoader theLoader = this.assetMap_TT.coordLoader;
			this.m_pPaychartObject = new HydraPaychart();
			int loop = 0;
            // Four pages, each using the base plate texture as its background.
            for (; loop < 4; loop++) {
                this.m_pPaychartObject.AddPaychartPage(this.assetMap_TT.pTexture_PLT_XX_Back_L0);
            }
			PhantomRect paytableRect = this.assetMap_TT.coordLoader.GetRect(0); // GetCoord
			// Keeps the x, width and height but places the rect one full height higher, so the
			// chart slides straight down over 750 ms. For example, a rect at y 0.1 with height 0.8
			// starts at y -0.7.
			PhantomRect hiddenPaytableRect = new PhantomRect(paytableRect.x, paytableRect.y - paytableRect.h, paytableRect.w, paytableRect.h);
			this.m_pPaychartObject.SetPayglassDrawRect(paytableRect);
			this.m_pPaychartObject.SetOffScreenDrawRectAndMoveDuration(hiddenPaytableRect, _PAYCHART_MOVE_DURATION);
			loop = 0;
            // Forty background tiles at coords 7 to 46, the same coords InitPhantomSprites uses
            // for the frame tile sprites.
            for (; loop < 40; loop++) {
                this.m_pPaychartObject.AddElementTexture(this.assetMap_TT.pTexture_PLT_XX_Back_L2_Texture, theLoader.GetRect(7 + loop), 0, true, 0);
            }
			// The four pay images all use coord 6, each tied to its own page from 0 to 3.
			this.m_pPaychartObject.AddElementTexture(this.assetMap_TT.pTexture_PAY_P1, theLoader.GetRect(6), 0, false, 0);
			this.m_pPaychartObject.AddElementTexture(this.assetMap_TT.pTexture_PAY_P2, theLoader.GetRect(6), 1, false, 0);
			this.m_pPaychartObject.AddElementTexture(this.assetMap_TT.pTexture_PAY_P3, theLoader.GetRect(6), 2, false, 0);
			this.m_pPaychartObject.AddElementTexture(this.assetMap_TT.pTexture_PAY_P4, theLoader.GetRect(6), 3, false, 0);
			this.m_pPaychartObject.AddElementTexture(this.assetMap_TT.pTexture_FRM_XX_Brdr_L5_TopBottom, theLoader.GetRect(53), 0, true, 0);
			// The bottom border reuses the top texture flipped vertically, and the right border
			// reuses the left texture flipped horizontally. This matches the border sprites built
			// in InitPhantomSprites.
			PhantomSprite brdr5TopFlipped = new PhantomSprite();
			brdr5TopFlipped.CreateFromPhantomTexture(this.assetMap_TT.pTexture_FRM_XX_Brdr_L5_TopBottom);
			brdr5TopFlipped.SetVerticalFlip(true);
			this.m_pPaychartObject.AddElementSprite(brdr5TopFlipped, theLoader.GetRect(55), 0, true, 0); // GetCoord
			this.m_pPaychartObject.AddElementTexture(this.assetMap_TT.pTexture_FRM_XX_Brdr_L5_LeftRight, theLoader.GetRect(54), 0, true, 0); // GetCoord
			PhantomSprite brdr5LeftFlipped = new PhantomSprite();
			brdr5LeftFlipped.CreateFromPhantomTexture(this.assetMap_TT.pTexture_FRM_XX_Brdr_L5_LeftRight);
			brdr5LeftFlipped.SetHorizontalFlip(true);
			this.m_pPaychartObject.AddElementSprite(brdr5LeftFlipped, theLoader.GetRect(56), 0, true, 0); // GetCoord
			this.m_pPaychartObject.AddElementTexture(this.assetMap_TT.pTexture_FRM_XX_Brdr_L6_Corner_01, theLoader.GetRect(57), 0, true, 0); // GetCoord
			this.m_pPaychartObject.AddElementTexture(this.assetMap_TT.pTexture_FRM_XX_Brdr_L6_Corner_02, theLoader.GetRect(58), 0, true, 0); // GetCoord
			this.m_pPaychartObject.AddElementTexture(this.assetMap_TT.pTexture_FRM_XX_Brdr_L6_Corner_03, theLoader.GetRect(59), 0, true, 0); // GetCoord
			this.m_pPaychartObject.AddElementTexture(this.assetMap_TT.pTexture_FRM_XX_Brdr_L6_Corner_04, theLoader.GetRect(60), 0, true, 0); // GetCoord
		}
		public override void InitInfotexts() {
			base.InitInfotexts();
			// Both info sprites draw the same texture, at coords 62 and 61, and start fully shown.
			this.pSprite_InfoText1 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Text_L7_243Ways, 62, _FLOAT1); // GetCoord
			this.pSprite_InfoText2 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Text_L7_243Ways, 61, _FLOAT1); // GetCoord
		}
		public override void InitPhantomTextures() {
			// The base and free-spin plates start on the same texture. InternalCalibrateFreeSpins
			// later swaps the free-spin plate sprite to the picked card's texture.
			this.reelPlateDrawable = this.assetMap_TT.pTexture_PLT_XX_Back_L0;
			this.freeSpinReelPlateDrawable = this.assetMap_TT.pTexture_PLT_XX_Back_L0;
		}
		public override void InitPhantomSprites() {
			base.InitPhantomSprites();
            this.baseFrameSprites = new PhantomArrayList<PhantomSprite>();
            this.pickemSprites = new PhantomArrayList<PhantomSprite>();
            this.tallySprites = new PhantomArrayList<PhantomSprite>();
			// The base plate sprite goes only into the pick-em and tally lists, so it starts
			// hidden at the default fade of 0. It is stretched by the static X scale set in
			// InitPreAssetVariables.
			this.pSprite_PLT_XX_Back_L0 = this.CreateTextureSprite(this.assetMap_TT.pTexture_PLT_XX_Back_L0, 0);
			this.pSprite_PLT_XX_Back_L0.SetXScale(HydraReelSlotGame.reelPlateXScale);
			this.pickemSprites.Add(this.pSprite_PLT_XX_Back_L0);
			this.tallySprites.Add(this.pSprite_PLT_XX_Back_L0);
			this.pSprite_PLT_FS_Back_L1_Gradient = this.CreateTextureSprite(this.assetMap_TT.pTexture_PLT_FS_Back_L1_Gradient, 6, _FLOAT0); // GetCoord
			this.pickemSprites.Add(this.pSprite_PLT_FS_Back_L1_Gradient);
			this.tallySprites.Add(this.pSprite_PLT_FS_Back_L1_Gradient);
			int loop = 0;
            // Each of the 40 tiles is made twice. A shown copy goes into the base frame, and a
            // hidden copy is shared by the pick-em and tally lists, so fading one screen's copy
            // leaves the other alone. The fields end up holding only the last pair created.
            for (; loop < 40; loop++) {
                this.pSprite_PLT_XX_Back_L2_Texture = this.CreateTextureSprite(this.assetMap_TT.pTexture_PLT_XX_Back_L2_Texture, 7 + loop, _FLOAT1); // GetCoord
                this.baseFrameSprites.Add(this.pSprite_PLT_XX_Back_L2_Texture);
                this.pSprite_PLT_XX_Back_L2_TextureBonus = this.CreateTextureSprite(this.assetMap_TT.pTexture_PLT_XX_Back_L2_Texture, 7 + loop, _FLOAT0); // GetCoord
                this.pickemSprites.Add(this.pSprite_PLT_XX_Back_L2_TextureBonus);
                this.tallySprites.Add(this.pSprite_PLT_XX_Back_L2_TextureBonus);
            }
			// Border pieces follow the same pattern: a shown copy goes into the base frame, then a
			// new hidden copy goes into both bonus lists, reusing the field.
			this.pSprite_FRM_XX_Brdr_L5_LeftRight_02 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Brdr_L5_LeftRight, 54, _FLOAT1); // GetCoord
			this.baseFrameSprites.Add(this.pSprite_FRM_XX_Brdr_L5_LeftRight_02);
			this.pSprite_FRM_XX_Brdr_L5_LeftRight_02 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Brdr_L5_LeftRight, 54, _FLOAT0); // GetCoord
			this.pickemSprites.Add(this.pSprite_FRM_XX_Brdr_L5_LeftRight_02);
			this.tallySprites.Add(this.pSprite_FRM_XX_Brdr_L5_LeftRight_02);
			this.pSprite_FRM_XX_Brdr_L5_LeftRight_04 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Brdr_L5_LeftRight, 56, _FLOAT1); // GetCoord
			this.pSprite_FRM_XX_Brdr_L5_LeftRight_04.SetHorizontalFlip(true);
			this.baseFrameSprites.Add(this.pSprite_FRM_XX_Brdr_L5_LeftRight_04);
			this.pSprite_FRM_XX_Brdr_L5_LeftRight_04 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Brdr_L5_LeftRight, 56, _FLOAT0); // GetCoord
			this.pSprite_FRM_XX_Brdr_L5_LeftRight_04.SetHorizontalFlip(true);
			this.pickemSprites.Add(this.pSprite_FRM_XX_Brdr_L5_LeftRight_04);
			this.tallySprites.Add(this.pSprite_FRM_XX_Brdr_L5_LeftRight_04);
			this.pSprite_FRM_XX_Brdr_L5_TopBottom_01 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Brdr_L5_TopBottom, 53, _FLOAT1); // GetCoord
			this.baseFrameSprites.Add(this.pSprite_FRM_XX_Brdr_L5_TopBottom_01);
			this.pSprite_FRM_XX_Brdr_L5_TopBottom_01 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Brdr_L5_TopBottom, 53, _FLOAT0); // GetCoord
			this.pickemSprites.Add(this.pSprite_FRM_XX_Brdr_L5_TopBottom_01);
			this.tallySprites.Add(this.pSprite_FRM_XX_Brdr_L5_TopBottom_01);
			this.pSprite_FRM_XX_Brdr_L5_TopBottom_03 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Brdr_L5_TopBottom, 55, _FLOAT1); // GetCoord
			this.pSprite_FRM_XX_Brdr_L5_TopBottom_03.SetVerticalFlip(true);
			this.baseFrameSprites.Add(this.pSprite_FRM_XX_Brdr_L5_TopBottom_03);
			this.pSprite_FRM_XX_Brdr_L5_TopBottom_03 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Brdr_L5_TopBottom, 55, _FLOAT0); // GetCoord
			this.pSprite_FRM_XX_Brdr_L5_TopBottom_03.SetVerticalFlip(true);
			this.pickemSprites.Add(this.pSprite_FRM_XX_Brdr_L5_TopBottom_03);
			this.tallySprites.Add(this.pSprite_FRM_XX_Brdr_L5_TopBottom_03);
			// Corner 01 is a single shown sprite placed in all three lists, so a fade queued
			// through any list reaches it.
			this.pSprite_FRM_XX_Brdr_L6_Corner_01 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Brdr_L6_Corner_01, 57, _FLOAT1); // GetCoord
			this.baseFrameSprites.Add(this.pSprite_FRM_XX_Brdr_L6_Corner_01);
			this.pickemSprites.Add(this.pSprite_FRM_XX_Brdr_L6_Corner_01);
			this.tallySprites.Add(this.pSprite_FRM_XX_Brdr_L6_Corner_01);
			this.pSprite_FRM_XX_Brdr_L6_Corner_02 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Brdr_L6_Corner_02, 58, _FLOAT1); // GetCoord
			this.baseFrameSprites.Add(this.pSprite_FRM_XX_Brdr_L6_Corner_02);
			this.pSprite_FRM_XX_Brdr_L6_Corner_02 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Brdr_L6_Corner_02, 58, _FLOAT0); // GetCoord
			this.pickemSprites.Add(this.pSprite_FRM_XX_Brdr_L6_Corner_02);
			this.tallySprites.Add(this.pSprite_FRM_XX_Brdr_L6_Corner_02);
			this.pSprite_FRM_XX_Brdr_L6_Corner_03 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Brdr_L6_Corner_03, 59, _FLOAT1); // GetCoord
			this.baseFrameSprites.Add(this.pSprite_FRM_XX_Brdr_L6_Corner_03);
			this.pSprite_FRM_XX_Brdr_L6_Corner_03 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Brdr_L6_Corner_03, 59, _FLOAT0); // GetCoord
			this.pickemSprites.Add(this.pSprite_FRM_XX_Brdr_L6_Corner_03);
			this.tallySprites.Add(this.pSprite_FRM_XX_Brdr_L6_Corner_03);
			this.pSprite_FRM_XX_Brdr_L6_Corner_04 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Brdr_L6_Corner_04, 60, _FLOAT1); // GetCoord
			this.baseFrameSprites.Add(this.pSprite_FRM_XX_Brdr_L6_Corner_04);
			this.pSprite_FRM_XX_Brdr_L6_Corner_04 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Brdr_L6_Corner_04, 60, _FLOAT0); // GetCoord
			this.pickemSprites.Add(this.pSprite_FRM_XX_Brdr_L6_Corner_04);
			this.tallySprites.Add(this.pSprite_FRM_XX_Brdr_L6_Corner_04);
			// Five reel overlays at coords 64 to 68, drawn before the symbols and never faded in
			// this class.
			this.pSprites_FRM_XX_Reel_L8 = new PhantomSprite[5];
            loop = 0;
            for (; loop < 5; loop++) {
                this.pSprites_FRM_XX_Reel_L8[loop] = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_XX_Reel_L8, 64 + loop, _FLOAT1);
            }
			this.pSprite_FRM_BG_Brdr_L7_Logo = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_BG_Brdr_L7_Logo, 63, _FLOAT1); // GetCoord
			// The treasure, scroll and pick-em title art appears only in the bonus screens. The
			// flips mirror one texture into the opposite corners.
			this.pSprite_FRM_FS_Back_L3_Treasure_01 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_FS_Back_L3_Treasure, 47, _FLOAT0); // GetCoord
			this.pickemSprites.Add(this.pSprite_FRM_FS_Back_L3_Treasure_01);
			this.tallySprites.Add(this.pSprite_FRM_FS_Back_L3_Treasure_01);
			this.pSprite_FRM_FS_Back_L3_Treasure_02 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_FS_Back_L3_Treasure, 48, _FLOAT0); // GetCoord
			this.pSprite_FRM_FS_Back_L3_Treasure_02.SetHorizontalFlip(true);
			this.pickemSprites.Add(this.pSprite_FRM_FS_Back_L3_Treasure_02);
			this.tallySprites.Add(this.pSprite_FRM_FS_Back_L3_Treasure_02);
			this.pSprite_FRM_FS_Back_L4_ScrollGraphic_01 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_FS_Back_L4_ScrollGraphic, 49, _FLOAT0); // GetCoord
			this.pickemSprites.Add(this.pSprite_FRM_FS_Back_L4_ScrollGraphic_01);
			this.tallySprites.Add(this.pSprite_FRM_FS_Back_L4_ScrollGraphic_01);
			this.pSprite_FRM_FS_Back_L4_ScrollGraphic_02 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_FS_Back_L4_ScrollGraphic, 50, _FLOAT0); // GetCoord
			this.pSprite_FRM_FS_Back_L4_ScrollGraphic_02.SetHorizontalFlip(true);
			this.pickemSprites.Add(this.pSprite_FRM_FS_Back_L4_ScrollGraphic_02);
			this.tallySprites.Add(this.pSprite_FRM_FS_Back_L4_ScrollGraphic_02);
			this.pSprite_FRM_FS_Back_L4_ScrollGraphic_03 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_FS_Back_L4_ScrollGraphic, 51, _FLOAT0); // GetCoord
			this.pSprite_FRM_FS_Back_L4_ScrollGraphic_03.SetVerticalFlip(true);
			this.pSprite_FRM_FS_Back_L4_ScrollGraphic_03.SetHorizontalFlip(true);
			this.pickemSprites.Add(this.pSprite_FRM_FS_Back_L4_ScrollGraphic_03);
			this.tallySprites.Add(this.pSprite_FRM_FS_Back_L4_ScrollGraphic_03);
			this.pSprite_FRM_FS_Back_L4_ScrollGraphic_04 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_FS_Back_L4_ScrollGraphic, 52, _FLOAT0); // GetCoord
			this.pSprite_FRM_FS_Back_L4_ScrollGraphic_04.SetVerticalFlip(true);
			this.pickemSprites.Add(this.pSprite_FRM_FS_Back_L4_ScrollGraphic_04);
			this.tallySprites.Add(this.pSprite_FRM_FS_Back_L4_ScrollGraphic_04);
			this.pSprite_FRM_FS_Over_L7_Feature = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_FS_Over_L7_Feature, 76, _FLOAT0); // GetCoord
			this.pickemSprites.Add(this.pSprite_FRM_FS_Over_L7_Feature);
			this.pSprite_FRM_FS_Over_L7_Logo = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_FS_Over_L7_Logo, 74, _FLOAT0); // GetCoord
			this.pickemSprites.Add(this.pSprite_FRM_FS_Over_L7_Logo);
			this.pSprite_FRM_FS_Over_L7_PickYour = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_FS_Over_L7_PickYour, 75, _FLOAT0); // GetCoord
			this.pickemSprites.Add(this.pSprite_FRM_FS_Over_L7_PickYour);
			// Tally-only art, hidden until the tally bonus fades the list in. The panel at coord
			// 97 is scaled to 1.2.
			this.pSprite_FRM_FS_Tally_L8_BottomGraphic = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_FS_Tally_L8_BottomGraphic, 96, _FLOAT0); // GetCoord
			this.tallySprites.Add(this.pSprite_FRM_FS_Tally_L8_BottomGraphic);
			this.pSprite_FRM_FS_Tally_L8_CongratsText = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_FS_Tally_L8_CongratsText, 91, _FLOAT0); // GetCoord
			this.tallySprites.Add(this.pSprite_FRM_FS_Tally_L8_CongratsText);
			this.pSprite_FRM_FS_Tally_L8_Credits = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_FS_Tally_L8_Credits, 95, _FLOAT0); // GetCoord
			this.tallySprites.Add(this.pSprite_FRM_FS_Tally_L8_Credits);
			this.pSprite_FRM_FS_Tally_L8_Graphic_01 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_FS_Tally_L8_Graphic, 93, _FLOAT0); // GetCoord
			this.tallySprites.Add(this.pSprite_FRM_FS_Tally_L8_Graphic_01);
			this.pSprite_FRM_FS_Tally_L8_Graphic_02 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_FS_Tally_L8_Graphic, 94, _FLOAT0); // GetCoord
			this.pSprite_FRM_FS_Tally_L8_Graphic_02.SetHorizontalFlip(true);
			this.tallySprites.Add(this.pSprite_FRM_FS_Tally_L8_Graphic_02);
			this.pSprite_FRM_FS_Tally_L8_YouWon = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_FS_Tally_L8_YouWon, 92, _FLOAT0); // GetCoord
			this.tallySprites.Add(this.pSprite_FRM_FS_Tally_L8_YouWon);
			this.pSprite_FRM_FS_Tally_L8 = this.CreateTextureSprite(this.assetMap_TT.pTexture_FRM_FS_Tally_L8, 97, _FLOAT0); // GetCoord
			this.pSprite_FRM_FS_Tally_L8.SetScale(1.2f);
			this.tallySprites.Add(this.pSprite_FRM_FS_Tally_L8);
			// These three take fixed slots of the AE comp list and start hidden at the centre
			// point.
			this.pSprite_FiveOfKind = this.CreateAnimatingAECompSprite(this.assetMap_TT.aeCompAnimations[0], _FLOAT1); // FOA
			this.bonus_Transition = this.CreateAnimatingAECompSprite(this.assetMap_TT.aeCompAnimations[2], _FLOAT1); // Transition anim
			this.pickem_Pulse = this.CreateAnimatingAECompSprite(this.assetMap_TT.aeCompAnimations[18], _FLOAT1); // PickEM pulse anim
			// Five cards, indexed the same way as pickem_SelectedIndex.
			this.pickem_Cards_BG = new PhantomSprite[5];
			this.pickem_Cards_TigerPick = new PhantomSprite[5];
			this.pickem_Cards_TigerPulse = new PhantomSprite[5];
			this.pickem_CardsBW = new PhantomSprite[5];
			this.pickem_ClickRects = new PhantomRect[5];
			loop = 0;
            for (; loop < 5; loop++) {
                this.pickem_Cards_BG[loop] = this.CreateAnimatingAECompSprite(this.assetMap_TT.aeCompFS_Pick_BG[loop], _FLOAT1); // GetAECompAnimation
                this.pickem_Cards_TigerPick[loop] = this.CreateAnimatingAECompSprite(this.assetMap_TT.aeCompFS_Pick_Tiger[loop], _FLOAT1); // GetAECompAnimation
                // The tiger animations are centred on coords 82 to 86. The black-and-white cards
                // and the click rects share coords 77 to 81.
                this.pickem_Cards_TigerPick[loop].SetMidPosition(this.assetMap_TT.coordLoader.GetMidPoint(82 + loop));
                this.pickem_Cards_TigerPulse[loop] = this.CreateAnimatingAECompSprite(this.assetMap_TT.aeCompFS_Pulse_Tiger[loop], _FLOAT1); // GetAECompAnimation
                this.pickem_Cards_TigerPulse[loop].SetMidPosition(this.assetMap_TT.coordLoader.GetMidPoint(82 + loop));
                this.pickem_CardsBW[loop] = this.CreateTextureSprite(this.assetMap_TT.pTextures_CardsBW[loop], 77 + loop, _FLOAT0); // GetCoord
                this.pickem_ClickRects[loop] = this.assetMap_TT.coordLoader.GetRect(77 + loop); // GetCoord
            }
			// The tally amount is a text sprite centred on the panel's coord 97. It stays empty
			// and hidden until the tally bonus sets its text.
			this.freeSpins_TallyFont = new PhantomSprite();
			this.freeSpins_TallyFont.CreateFromText(string.Empty, this.assetMap_TT.pFont_Tally);
			this.freeSpins_TallyFont.SetMidPosition(this.assetMap_TT.coordLoader.GetMidPoint(97));
			this.freeSpins_TallyFont.SetFadeLevel(_FLOAT0);
		}
		/// <summary>
		/// Builds a hidden AE comp sprite at mPhantomMidPoint. Callers show it with SetFadeLevel or
		/// a queued fade.
		/// </summary>
		private PhantomSprite CreateAnimatingAECompSprite(AnimatingTileMap anim, float scale = _FLOAT1) {
			PhantomSprite animSprite = new PhantomSprite();
			animSprite.CreateFromAnimatingTileMap(anim);
			animSprite.SetMidPosition(this.mPhantomMidPoint);
			animSprite.SetScale(scale);
			animSprite.SetFadeLevel(0f);
			return animSprite;
		}
		/// <summary>
		/// Builds the same kind of sprite as CreateAnimatingAECompSprite, but centred on a coord
		/// from the TT coord loader.
		/// </summary>
		private PhantomSprite CreateAnimatingSprite(AnimatingTileMap anim, int coord, float scale = _FLOAT1) {
			PhantomSprite animSprite = new PhantomSprite();
			animSprite.CreateFromAnimatingTileMap(anim);
			animSprite.SetMidPosition(this.assetMap_TT.coordLoader.GetMidPoint(coord));
			animSprite.SetScale(scale);
			animSprite.SetFadeLevel(0f);
			return animSprite;
		}
		/// <summary>
		/// Builds a texture sprite centred on a coord at scale 1. Fade defaults to 0, so callers
		/// pass _FLOAT1 for sprites that must show at once.
		/// </summary>
		private PhantomSprite CreateTextureSprite(PhantomTexture tex, int coord, float fade = 0f) {
			PhantomSprite textureSprite = new PhantomSprite();
			textureSprite.CreateFromPhantomTexture(tex);
			textureSprite.SetMidPosition(this.assetMap_TT.coordLoader.GetMidPoint(coord));
			textureSprite.SetScale(_FLOAT1);
			textureSprite.SetFadeLevel(fade);
			return textureSprite;
		}
		public override void InitCelebrations() {
			TigerTreasuresHDCelebrations celebration = new TigerTreasuresHDCelebrations(true);
			celebration.InitBaseSamples(this.assetMap_TT.pSamples_CelebrationMusic, null);
			celebration.InitFreeSpinSamples(new PhantomSample(), this.assetMap_TT.pSample_SJSFGRack, this.assetMap_TT.pSample_SJSFGRackEnd);
			// Entry k of winAmounts pairs with entry k of countupDurations; for example, 8 pairs
			// with 4381 ms. The last, very large amount pairs with a duration of 0.
			int[] winAmounts = {0, 2, 5, 8, 12, 25, 50, 100, 250, 2000000000};
			float[] countupDurations = {959, 2165, 2600, 4381, 9686, 26107, 35000, 80172, 160922, 0};
			celebration.SetWinAmountsAndCountupDurations(winAmounts, countupDurations);
			// The five thresholds are overwritten in ascending order in the array that
			// GetThresholds returns.
			float[] thresholds = celebration.GetThresholds();
			thresholds[0] = 1e-20f;
			thresholds[1] = 10;
			thresholds[2] = 25;
			thresholds[3] = 100;
			thresholds[4] = 3.402823e+31f;
			// Levels 1 and 2 use coin particles, and level 3 uses coins and bills.
			celebration.AddMainParticleSystem(this.assetMap_VelranexBase.pParticle_Coins, 1);
			celebration.AddMainParticleSystem(this.assetMap_VelranexBase.pParticle_Coins, 2);
			celebration.AddMainParticleSystem(this.assetMap_VelranexBase.pParticle_CoinsAndBills, 3);
			celebration.playFullDurationBangups = true;
			celebration.forceLoopingParticleSystems = true;
			celebration.pSample_LoopingParticleSound = this.assetMap_TT.pSample_CoinBurst;
			this.pSlotCelebrationManager = celebration;
		}
		public override void InitMathModel() {
			// The loader is set before InitMathVars, and the pay array is read after it.
			// InitSymbolLists and InitReelSets call into tigerMath, so it has to exist before they
			// run.
			this.tigerMath = new TigerTreasuresHDMathClass();
			this.tigerMath.SetMathLoader(this.assetMap_TT.mathLoader);
			this.tigerMath.InitMathVars();
			this.iSymbolPay = this.tigerMath.GetHydraSymbolPayArray();
			this.mathModel = this.tigerMath;
		}
		protected override void InitSymbolLists() {
			HydraSymbol newSymbol;
			base.InitSymbolLists();
			// Every symbol uses this width and height; only w and h are read below.
			PhantomRect hydraSymbolSizeRect = new PhantomRect(0f, 0f, 0.13134766f, 0.1892361f);
			// The main set holds ids 0 to 12. The free set holds the same ids plus five groups of
			// four wild variants, ids 13 to 32.
			this.pSymbols_MainSymbols = new HydraSymbol[13];
			this.pSymbols_FreeSymbols = new HydraSymbol[33];
			// Main symbols take the animation whose index equals the symbol id, and their pays
			// come from the math class. The array index equals the symbol id, which InitReelSet
			// relies on when it drops index 12.
			SetupSymbolDelegate SetupSymbolFunction = (int symbolID, int symbolRank) =>
			{
			newSymbol = new HydraSymbol(symbolID, this.assetMap_TT.pAnims_Symbols[symbolID], hydraSymbolSizeRect.w, hydraSymbolSizeRect.h);
			newSymbol.SetSymbolRank(symbolRank);
			newSymbol.SetSymbolPay(this.tigerMath.GetHydraSymbolPays(symbolID)); // Set/GetHydraSymbolPays
			this.pSymbols_MainSymbols[symbolID] = newSymbol;
			};
			SetupSymbolDelegate SetupSymbolFunctionFree = (int symbolID, int symbolRank) =>
			{
			// Ids 1 to 11 use free-spin art stored 32 slots later in the symbol animations. Id 0,
			// id 12 and the wild variants use the art at their own id.
			if (symbolID > 0 && symbolID < 12) {
				newSymbol = new HydraSymbol(symbolID, this.assetMap_TT.pAnims_Symbols[symbolID + 32], hydraSymbolSizeRect.w, hydraSymbolSizeRect.h);
			} else {
				newSymbol = new HydraSymbol(symbolID, this.assetMap_TT.pAnims_Symbols[symbolID], hydraSymbolSizeRect.w, hydraSymbolSizeRect.h);
			} newSymbol.SetSymbolRank(symbolRank);
			// Wild variants above id 12 pay as symbol 0.
			if (symbolID > 12) {
				newSymbol.SetSymbolPay(this.tigerMath.GetHydraSymbolPays(0)); // Set/GetHydraSymbolPays
			} else {
				newSymbol.SetSymbolPay(this.tigerMath.GetHydraSymbolPays(symbolID)); // Set/GetHydraSymbolPays
			} this.pSymbols_FreeSymbols[symbolID] = newSymbol;
			};
			// Fills four consecutive ids: a plain wild, then three wilds carrying multipliers
			// multA, multB and multC. For example, a start of 17 gives 17 plain, 18 at ×3, 19 at
			// ×5 and 20 at ×8.
			SetupSymbolWildColorDelegate SetupSymbolFunctionWildMult = (int symbolID, int multA, int multB, int multC) =>
			{
			SetupSymbolFunctionFree(symbolID, 0);
			this.pSymbols_FreeSymbols[symbolID].SetWildBehavior(true, true);
			symbolID++;
			SetupSymbolFunctionFree(symbolID, 0);
			this.pSymbols_FreeSymbols[symbolID].SetWildBehavior(true, false);
			this.pSymbols_FreeSymbols[symbolID].SetPaylineMultiplierBehavior(multA, false);
			symbolID++;
			SetupSymbolFunctionFree(symbolID, 0);
			this.pSymbols_FreeSymbols[symbolID].SetWildBehavior(true, false);
			this.pSymbols_FreeSymbols[symbolID].SetPaylineMultiplierBehavior(multB, false);
			symbolID++;
			SetupSymbolFunctionFree(symbolID, 0);
			this.pSymbols_FreeSymbols[symbolID].SetWildBehavior(true, false);
			this.pSymbols_FreeSymbols[symbolID].SetPaylineMultiplierBehavior(multC, false);
			};
			// Ranks: ids 0 and 1 share rank 0, ids 2 to 8 take ranks 1 to 7, and ids 9 to 12 get
			// -1.
			SetupSymbolFunction(0, 0);
			SetupSymbolFunction(1, 0);
			SetupSymbolFunction(2, 1);
			SetupSymbolFunction(3, 2);
			SetupSymbolFunction(4, 3);
			SetupSymbolFunction(5, 4);
			SetupSymbolFunction(6, 5);
			SetupSymbolFunction(7, 6);
			SetupSymbolFunction(8, 7);
			SetupSymbolFunction(9, -1);
			SetupSymbolFunction(10, -1);
			SetupSymbolFunction(11, -1);
			SetupSymbolFunction(12, -1);
			// Symbol 12 is a non-wild scatter bonus that must land on adjacent reels. Symbol 0 is
			// the wild.
			this.pSymbols_MainSymbols[12].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[19]);
			this.pSymbols_MainSymbols[0].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[24]);
			this.pSymbols_MainSymbols[0].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[1]);
			this.pSymbols_MainSymbols[0].SetWildBehavior(true, true);
			this.pSymbols_MainSymbols[12].SetIsBonusSymbol(true);
			this.pSymbols_MainSymbols[12].SetWildBehavior(false, false);
			this.pSymbols_MainSymbols[12].SetIsScatterSymbol(true);
			this.pSymbols_MainSymbols[12].SetScattersMustBeAdjacentBehavior(true);
			SetupSymbolFunctionFree(0, 0);
			SetupSymbolFunctionFree(1, 0);
			SetupSymbolFunctionFree(2, 1);
			SetupSymbolFunctionFree(3, 2);
			SetupSymbolFunctionFree(4, 3);
			SetupSymbolFunctionFree(5, 4);
			SetupSymbolFunctionFree(6, 5);
			SetupSymbolFunctionFree(7, 6);
			SetupSymbolFunctionFree(8, 7);
			SetupSymbolFunctionFree(9, -1);
			SetupSymbolFunctionFree(10, -1);
			SetupSymbolFunctionFree(11, -1);
			SetupSymbolFunctionFree(12, -1);
			this.pSymbols_FreeSymbols[0].SetWildBehavior(true, true);
			this.pSymbols_FreeSymbols[12].SetIsBonusSymbol(true);
			this.pSymbols_FreeSymbols[12].SetWildBehavior(false, false);
			this.pSymbols_FreeSymbols[12].SetWildBehavior(false, false);
			this.pSymbols_FreeSymbols[12].SetIsScatterSymbol(true);
			this.pSymbols_FreeSymbols[12].SetScattersMustBeAdjacentBehavior(true);
			// Group k starts at id 13 + 4k, which is how SetVisableSymbolsToCorrectMultiplier
			// finds the group for card k.
			SetupSymbolFunctionWildMult(13, 2, 3, 5);
			SetupSymbolFunctionWildMult(17, 3, 5, 8);
			SetupSymbolFunctionWildMult(21, 5, 8, 10);
			SetupSymbolFunctionWildMult(25, 8, 10, 15);
			SetupSymbolFunctionWildMult(29, 10, 15, 30);
			// Each variant id first gets its group's standard hit comp, then its own multiplier
			// comp, in that order.
			this.pSymbols_FreeSymbols[14].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[20]); // Standard Wild Hit Aniamtion
			this.pSymbols_FreeSymbols[15].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[20]); // Standard Wild Hit Aniamtion
			this.pSymbols_FreeSymbols[16].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[20]); // Standard Wild Hit Aniamtion
			this.pSymbols_FreeSymbols[14].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[3]); // 2x Wild Animation
			this.pSymbols_FreeSymbols[15].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[4]); // 3x Wild Animation
			this.pSymbols_FreeSymbols[16].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[5]); // 5x Wild Animation
			this.pSymbols_FreeSymbols[18].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[21]); // Standard Wild Hit Aniamtion
			this.pSymbols_FreeSymbols[19].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[21]); // Standard Wild Hit Aniamtion
			this.pSymbols_FreeSymbols[20].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[21]); // Standard Wild Hit Aniamtion
			this.pSymbols_FreeSymbols[18].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[6]); // 3x Wild Animation
			this.pSymbols_FreeSymbols[19].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[7]); // 5x Wild Animation
			this.pSymbols_FreeSymbols[20].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[8]); // 8x Wild Animation
			this.pSymbols_FreeSymbols[22].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[22]); // Standard Wild Hit Aniamtion
			this.pSymbols_FreeSymbols[23].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[22]); // Standard Wild Hit Aniamtion
			this.pSymbols_FreeSymbols[24].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[22]); // Standard Wild Hit Aniamtion
			this.pSymbols_FreeSymbols[22].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[9]); // 5x Wild Animation
			this.pSymbols_FreeSymbols[23].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[10]); // 8x Wild Animation
			this.pSymbols_FreeSymbols[24].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[11]); // 10x Wild Animation
			this.pSymbols_FreeSymbols[26].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[23]); // Standard Wild Hit Aniamtion
			this.pSymbols_FreeSymbols[27].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[23]); // Standard Wild Hit Aniamtion
			this.pSymbols_FreeSymbols[28].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[23]); // Standard Wild Hit Aniamtion
			this.pSymbols_FreeSymbols[26].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[12]); // 8x Wild Animation
			this.pSymbols_FreeSymbols[27].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[13]); // 10x Wild Animation
			this.pSymbols_FreeSymbols[28].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[14]); // 15x Wild Animation
			this.pSymbols_FreeSymbols[30].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[24]); // Standard Wild Hit Aniamtion
			this.pSymbols_FreeSymbols[31].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[24]); // Standard Wild Hit Aniamtion
			this.pSymbols_FreeSymbols[32].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[24]); // Standard Wild Hit Aniamtion
			this.pSymbols_FreeSymbols[30].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[15]); // 10x Wild Animation
			this.pSymbols_FreeSymbols[31].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[16]); // 15x Wild Animation
			this.pSymbols_FreeSymbols[32].SetAECompAsSymbolAnimation(this.assetMap_TT.aeCompAnimations[17]); // 30x Wild Animation
		}
		protected override void InitReelSets() {
			base.InitReelSets();
			// Set 0 is the base game with the main symbols, and set 1 is the free spin set. No
			// paylines or colours are passed because both sets pay any way.
			this.InitReelSet(0, this.m_iBetPerLine, this.pSymbols_MainSymbols, null, null, this.tigerMath.GetReelProbsForSet(0));
			this.InitReelSet(1, this.m_iBetPerLine, this.pSymbols_FreeSymbols, null, null, this.tigerMath.GetReelProbsForSet(1));
		}
		public PhantomRect GetRectForReel(int iSetID, int iReelID) {
			// Reel rects come from coords 69 to 73 whatever the set id, so both sets share one
			// layout.
			return this.assetMap_TT.coordLoader.GetRect(69 + iReelID); // GetCoord
		}
		public int InitReel_GetRows(int iSetID, int iReelID) {
			return 3;
		}
		public void InitReel_AdditionalSetup(HydraSlotReel pReel, int iSetID, int iReelID) {
			// Only the first bounce height entry is non-zero.
			pReel.fBounceHeight = new float[]{0.052083332f, 0f, 0f};
			pReel.SetStandardNorvaTixSpeed(0.0030885f);
			pReel.fBouncePixelsPerSecond = 0.0003f;
			pReel.SetReelStopSound(this.assetMap_TT.pSample_reelstop);
		}
		public override void InitPhantomSamples() { // Randomizer
			// Randomizer over the storyboard track indices, used by StartStoryboardMusic outside
			// free spins.
			this.storyBoard_Randomizer = new RandomWithoutRepeat(0, this.assetMap_TT.pSamples_StoryboardMusic.Length);
			this.m_pSampleIntro = this.assetMap_TT.pSample_TT_SLOT_INTRO;
		}
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs) {
			int i = 0;
			// One reel is built per entry in reelProbs, so the probability table sets the reel
			// count.
			int reelCount = reelProbs.Length;
			// Only set 0 starts active, visible and broadcasting. InternalCalibrateFreeSpins
			// switches the free spin set on.
			bool bActive = iSetID == 0;
			HydraAnywayPayReelSet pReelSet = new HydraAnywayPayReelSet();
			// The landed and payout-multiplier callbacks are attached before any reel is added.
			pReelSet.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEvent));
			pReelSet.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(GetMultiplierForPayout));
			pReelSet.SetReelSetID(iSetID);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetUsePaylineColorOnMessageText(false);
			for (i = 0; i < reelCount; i++) {
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], this.InitReel_GetRows(iSetID, i), this.GetRectForReel(iSetID, i), true);
				// Each reel scales toward the centre of the rect spanning all reels, from
				// GetRectForAllReels.
				pReel.SetMinimumScalePosition(this.GetRectForAllReels(reelCount).Center());
				this.InitReel_AdditionalSetup(pReel, iSetID, i);
				pReelSet.Add(pReel);
			}
			pReelSet.AttachPaylineRenderer(this.InitReelSet_GetPaylineRenderer(iSetID));
			pReelSet.SetIsActive(bActive);
			pReelSet.SetIsVisible(bActive);
			pReelSet.SetDoBroadcastLineInfo(bActive);
            if (!bActive) {
                pReelSet.SetEncouragementMessage("Bonus Reels in Play!");
            }
			pReelSet.SetIsAnywayPayGame(true, true, false);
			// Paying symbols are the whole list minus index 12, the scatter bonus. For set 1 the
			// wild variants 13 to 32 stay in.
			PhantomArrayList<HydraSymbol> payingSymbols = new PhantomArrayList<HydraSymbol>();
			payingSymbols.AddRange(symbols);
            payingSymbols.RemoveAt(12);
			pReelSet.SetPayingSymbols(payingSymbols);
			pReelSet.Init();
            this.pListReelSets.Add(pReelSet);
		}
		private HydraPaylineRenderer InitReelSet_GetPaylineRenderer(int iSetID) {
			HydraPaylineRenderer pRenderer = new HydraPaylineRenderer((PhantomTexture)null, (PhantomTexture)null);
			return pRenderer;
		}
		public override float GetPaylineCycleInterval() {
			// Each winning line is held for 2000 ms, the same span as the tiger roar timer.
			return _TIGER_ANIMATION_DURATION;
		}
		#endregion
		#region Cheat Functions
		protected override void InitCheatWindow() {
			base.InitCheatWindow();
			// Stop table for two sets of five reels. Only the first stop entry of each reel is
			// filled in.
			int[][][] rsA = HydraUtil.CreateActiveReelStops(2, 5);
			rsA[0][0][0] = 8;
			rsA[0][1][0] = 1;
			rsA[0][2][0] = 13;
			rsA[0][3][0] = 5;
			rsA[0][4][0] = 9;
			rsA[1][0][0] = 9;
			rsA[1][1][0] = 2;
			rsA[1][2][0] = 14;
			rsA[1][3][0] = 25;
			rsA[1][4][0] = 25;
			this.pCheatWindow.ActivateFreeSpinCheat(rsA);
			this.pCheatWindow.AddCustomCheat("Kill Free Spins", new HydraPhantomButton.HandleButtonEvent(Cheat_KillFreeSpins), true);
		}
		/// <summary>
		/// The count is set rather than reduced: 0 while any reel spins, 1 otherwise. Any other
		/// remaining spins are dropped.
		/// </summary>
		private void Cheat_KillFreeSpins(ButtonEvent e) {
                  if (this.AreAnyReelsSpinning()) {
                      this.SetNumberOfFreeSpins(0);
                  } else {
                      this.SetNumberOfFreeSpins(1);
                  }
                  }
		#endregion
		#region Bonus Functions
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue) {
			// Entries are pushed in this order. In free spins the wild multiplier always comes
			// first, then a retrigger if earned. In the base game the pick-em with its free spins
			// entry comes first, then the tiger roar, then five of a kind.
			if (this.m_bDoingFreeSpins) {
				this.AddBonus_WildMult(theQueue);
				this.AddBonus_Retrigger(theQueue);
            } else {
                this.AddBonus_Pickem(theQueue);
                this.AddBonus_TigerRoar(theQueue);
                this.AddBonus_FiveOfKind(theQueue);
            }
		}
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue) {
			if (this.m_bDoingFreeSpins) {
				// Post-pay bonuses exist only in free spins. While spins remain, or a retrigger
				// was queued this spin, the sync bonus may hold the next spin for the music; after
				// the last spin the tally runs instead.
				if (this.FreeSpinsRemain() || this.freeSpins_IsRetriggred) {
					this.AddBonus_MusicSync(theQueue);
				} else {
					this.AddBonus_TallyScreen(theQueue);
                }
            }
		}
		private void AddBonus_Pickem(PhantomArrayList<BonusInformation> theQueue) {
			// A run of three or more bonus reels from reel 0 triggers the pick-em, followed
			// directly by the free spins entry.
			if (this.bonus_SymbolCount > 2) {
				BonusInformation theBonus = this.SetupNewBonus(91);
				theQueue.PushBack(theBonus);
				this.AddBonus_FreeSpins(theQueue);
			}
		}
		private void AddBonus_FreeSpins(PhantomArrayList<BonusInformation> theQueue) {
			// The free spin count is 1 here; InternalCalibrateFreeSpins sets the real count from
			// the picked card. The triggered text shows for 937.5 ms, matching
			// GetTransitionOutOfFreeSpinModeDuration, or for 5 ms under insta spins.
			BonusInformation theBonus = this.SetupNewBonus(92);
			theBonus.bNeedsToShowPaylineInfo = true;
			theBonus.bNeedToShowTriggeredText = true;
			theBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
			theBonus.m_bUsePayoutTaskQueue = true;
			theBonus.iFreeSpinCount = 1;
			theBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? _STANDARD_SMALL_DURATION : 937.5f;
			this.SetWinningLinesForBonus(theBonus);
			theQueue.PushBack(theBonus);
		}
		private void AddBonus_TigerRoar(PhantomArrayList<BonusInformation> theQueue) {
			// Scans the dummy paylines for the current set and queues at most one roar, returning
			// at the first line that holds a paying wild.
			PhantomArrayList<WinningLineInfo> dummy_Lines = this.GetAppropriateReelSet().GetDummyPaylines(this.GetTotalBetAmount(false), this.m_iBetPerLine, this.m_bDoingFreeSpins);
			WinningLineInfo theLine;
			int i = 0;
                for (i = 0; i < dummy_Lines.Size(); i++) {
                    theLine = dummy_Lines.At(i);
                    if (theLine.ContainsAPayingWildSymbol()) {
                        BonusInformation theBonus = this.SetupNewBonus(96);
                        theQueue.PushBack(theBonus);
                        return;
                    }
                }
		}
		private void AddBonus_FiveOfKind(PhantomArrayList<BonusInformation> theQueue) {
                PhantomArrayList<WinningLineInfo> dummy_Lines = this.GetAppropriateReelSet().GetDummyPaylines(this.GetTotalBetAmount(false), this.m_iBetPerLine, this.m_bDoingFreeSpins);
                SlotSymbolPosition theInterest;
                WinningLineInfo theLine;
                int i = 0;
                for (i = 0; i < dummy_Lines.Size(); i++) {
                    theLine = dummy_Lines.At(i);
                    // Reads the last symbol of interest, so each line needs at least one. Five of
                    // a kind means more than four symbols with the run ending on reel 4, the fifth
                    // reel.
                    theInterest = theLine.symbolsOfInterest.At(theLine.symbolsOfInterest.Size() - 1);
                    if ((theLine.winningSymbolCount > 4) && (theInterest.reel == 4)) {
                        BonusInformation theBonus = this.SetupNewBonus(97);
                        theQueue.PushBack(theBonus);
                        return;
                    }
                }
            }
		private void AddBonus_Retrigger(PhantomArrayList<BonusInformation> theQueue) {
			// Uses the same three-reel test as the pick-em. The flag it sets also steers
			// AddPostPayBonusRoundsToQueue.
			if (this.bonus_SymbolCount > 2) {
				this.freeSpins_IsRetriggred = true;
				BonusInformation theBonus = this.SetupNewBonus(93);
				theQueue.PushBack(theBonus);
			}
		}
		private void AddBonus_WildMult(PhantomArrayList<BonusInformation> theQueue) {
			BonusInformation theBonus = this.SetupNewBonus(98);
			theQueue.PushBack(theBonus);
        }
		private void AddBonus_TallyScreen(PhantomArrayList<BonusInformation> theQueue) {
			BonusInformation theBonus = this.SetupNewBonus(94);
			theQueue.PushBack(theBonus);
		}
		private void AddBonus_MusicSync(PhantomArrayList<BonusInformation> theQueue) {
			// Only a spin with no win and no skill stop waits for the music loop.
			if (this.GetDummyTotalWinAmount() == 0L && !this.m_bDoingSkillStop) {
				BonusInformation theBonus = this.SetupNewBonus(99);
				theQueue.PushBack(theBonus);
			}
		}
		private BonusInformation SetupNewBonus(int iUniqueID) {
			// Defaults: the HUD stays, no payline info, no triggered text, 5 ms to show and to
			// leave, no payout queue, and a specific-symbols line type. Callers override only what
			// differs.
			return new BonusInformation(){bHideHUDItems = false, bNeedsToShowPaylineInfo = false, bNeedToShowTriggeredText = false,
			fTimeToShowTriggered = _STANDARD_SMALL_DURATION, fTimeToTransitionOutOf = _STANDARD_SMALL_DURATION, m_bUsePayoutTaskQueue = false,
			iUniqueID = iUniqueID, line = {winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS}};
		}
		private void SetWinningLinesForBonus(BonusInformation pBonusInfo) {
			// Walks the current set's positions and collects bonus symbols into one line, stopping
			// once bonus_SymbolCount of them are found. For example, with a count of 3 and bonus
			// symbols on reels 0, 1, 2 and 4, the first three the iterator reaches are kept.
			PhantomArrayList<HydraSymbol> pForDrawing = new PhantomArrayList<HydraSymbol>();
			int pForDrawingCount = 0;
			WinningLineInfo theLine = new WinningLineInfo();
			HydraReelSetIterator theIterator = new HydraReelSetIterator(this.GetAppropriateReelSet(), false); // GetAppropriateReelSet
			while (theIterator.GetNext()) {
				if (theIterator.pSymbol.IsBonusSymbol()) {
					pForDrawingCount++;
					theLine.AddSymbolOfInterest(theIterator.iReelID, theIterator.iRowID);
					theLine.SetWinningHydraSymbol(theIterator.pSymbol);
					pForDrawing.Add(theIterator.pSymbol);
					if (pForDrawingCount == this.bonus_SymbolCount) { 
						break;
					}
				}
			}
			theLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			theLine.winningSymbolCount = pForDrawing.Size();
			theLine.SetSymbolsInPayline(pForDrawing);
			// The line joins the reel set's winning lines only when the bonus shows payline info,
			// as the free spins entry does. It is always stored on the bonus.
			if (pBonusInfo.bNeedsToShowPaylineInfo) {
				theIterator.pSet.AddWinningLine(theLine);
			}
			pBonusInfo.line = theLine;
		}
		public override void InitFreeSpinsTriggered() {
			base.InitFreeSpinsTriggered();
			// The base free spin setup runs first, then this game's calibration, which needs the
			// pick already made.
			this.InternalCalibrateFreeSpins();
		}
		public override void InitBonus() {
			// Each branch sets up the timers and queued actions for one id and returns, and
			// UpdateBonus then watches those timers. Under insta spins the visuals are skipped and
			// the timers start at or near zero.
			int bonusID = this.GetCurrentBonusID();
			float time = PhantomUtil.PhantomGetTimeMS();
            // Five of a kind: the animation shows at full fade at once and fades out instantly at
            // +2000 ms. The dummy timer runs the same 2000 ms, so UpdateBonus advances once the
            // animation ends. Under insta spins nothing is queued.
            if (bonusID == 97) { // Five of Kind
              if (!bInstaSpinsEnabled) {
              this.pSprite_FiveOfKind.QueueStartAnimation(time);
              this.pSprite_FiveOfKind.SetFadeLevel(_FLOAT1); // Fix for AEcomp Sprite fading weird.
              this.pSprite_FiveOfKind.QueueFade((time + _FOK_ANIMATION_DURATION), _FLOAT1, 0f, 0f);
              this.assetMap_TT.pSample_WoHo.Play();
              this.DummyTimer.QueueDummyAction(time, _FOK_ANIMATION_DURATION);
              }
              return;
            }
			// Clears the pick state, then times the entrance against the transition. The
			// transition plays from now and fades out from 1687.5 to 1812.5 ms. The pick-em
			// screen, pulse and tiger pulses fade in from 875 to 1000 ms, under it, since the
			// transition is drawn last.
			if (bonusID == 91) { // Pickem
				this.pickem_WaitForInput = false;
				this.pickem_SelectedIndex = -1;
				if (!bInstaSpinsEnabled) {
				for (int j = 0; j < this.pickemSprites.Size(); j++) {
					// Pending actions are cleared first so fades left over from an earlier pick-em
					// cannot run.
					this.pickemSprites.At(j).ClearActionsQueue();
                    this.pickemSprites.At(j).QueueFade(time + _TRANSITION_SCREEN_HIDDEN_TIME, 0f, _FLOAT1, _QUICK_DURATION);
				}
                this.bonus_Transition.SetFadeLevel(_FLOAT1);
                this.bonus_Transition.QueueStartAnimation(time);
                this.bonus_Transition.QueueFade(time + _TRANSITION_TOTAL_DURATION - _QUICK_DURATION, _FLOAT1, 0f, _QUICK_DURATION);
				this.pickem_Pulse.QueueFade(time + _TRANSITION_SCREEN_HIDDEN_TIME, 0f, _FLOAT1, _QUICK_DURATION); // Turn on pulse
				this.pickem_Pulse.QueueStartAnimation(time + _TRANSITION_SCREEN_HIDDEN_TIME); // Turn on pulse
				for (int i = 0; i < 5; i++) {
				this.pickem_Cards_TigerPulse[i].ClearActionsQueue();
                this.pickem_Cards_TigerPulse[i].QueueFade(time + _TRANSITION_SCREEN_HIDDEN_TIME, 0f, _FLOAT1, _QUICK_DURATION); // Turn on tiger pulse
                this.pickem_Cards_TigerPulse[i].QueueStartAnimation(time + _TRANSITION_SCREEN_HIDDEN_TIME); // Turn on tiger
				}
                this.assetMap_TT.pSample_Swoosh.Play();
                this.assetMap_TT.pSample_ProgressiveAlarm_5Sec.Play();
				this.assetMap_TT.pSample_JadeIntro.Play();
				}
				// Input is not accepted until this 2396 ms intro timer ends; it is 0 under insta
				// spins.
				this.pickem_TimerTransIn.StartTimer(bInstaSpinsEnabled ? 0f : _PICKEM_SAMPLE_DURATION_INTRO);
				return;
            }
			// Every symbol in a line with a paying wild reacts: wilds play their animation, and
			// the others blink off now and back on after 500 ms. The growl and the 2000 ms dummy
			// timer run only when such symbols exist and insta spins are off.
			if (bonusID == 96) { // TigerRoar
				PhantomArrayList<WinningLineInfo> winningLineList = this.GetAppropriateReelSet().GetDummyPaylines(this.GetTotalBetAmount(false), this.m_iBetPerLine, this.m_bDoingFreeSpins);
				PhantomArrayList<HydraSymbol> symbolsIncluded = new PhantomArrayList<HydraSymbol>();
				for (int i = 0; i < winningLineList.Size(); i++) {
				WinningLineInfo line = winningLineList.At(i);
				if (line.ContainsAPayingWildSymbol()) {
					symbolsIncluded.AddRange(line.GetSymbolsInPayline());
				}
				}
				if (symbolsIncluded.Size() > 0 && !bInstaSpinsEnabled) {
				for (int j = 0; j < symbolsIncluded.Size(); j++) {
					HydraSymbol theSymbol = symbolsIncluded.At(j);
					if (theSymbol.SymbolIsWild()) {
						theSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
					} else {
                    theSymbol.pSprite_Controller.QueueFade(time, _FLOAT1, 0f, 0f);
					theSymbol.pSprite_Controller.QueueFade(time + _BLINK_PAUSE, 0f, _FLOAT1, 0f);
					}
				}
				this.assetMap_TT.pSample_TigerGrowl.Play();
                this.DummyTimer.QueueDummyAction(time, _TIGER_ANIMATION_DURATION);
				}
				return;
			}
			if (bonusID == 98) { // WildMult
                // Swaps the wilds on set 1 to this spin's multiplier variant, then advances at
                // once.
                this.SetVisableSymbolsToCorrectMultiplier();
                this.CheckPayoutStatus();
				return;
			}
			if (bonusID == 93) { // Retrigger
				// Adds the picked card's free spin count to the spins remaining, the same count
				// used at the start of the run.
				this.AdjustNumberOfFreeSpins(this.tigerMath.GetFSCountFromCardColor(this.pickem_SelectedIndex), true);
                this.CheckPayoutStatus();
				return;
            }
			if (bonusID == 94) { // TallyScreen
				// The total shown is the offset plus the run's win. From now: the transition
				// plays, and the tally screen and amount fade in from 875 to 1000 ms, with the
				// alarm at 875. At 4389 ms a second transition starts. At 5264 ms the tally hides,
				// the base frame returns and the dummy timer, queued at 4389 for 875 ms, ends.
				long totalWinAmount = this.iFreeSpinWinOffset + this.m_i64FreeSpinWinAmount;
                string theString = HydraUtil.GetMoneyStringFromPennies(totalWinAmount, true, this.m_iBetPerLine >= 100L, true, 1);
				// UpdateBonus switches back to normal reels when this timer ends. It runs 875 ms,
				// the same mark where the tally screen fades in, or 1 ms under insta spins.
				this.freeSpins_TallyTimer.StartTimer(bInstaSpinsEnabled ? _FLOAT1 : _TRANSITION_SCREEN_HIDDEN_TIME);
				if (!bInstaSpinsEnabled) {
				this.bonus_Transition.SetFadeLevel(_FLOAT1);
                this.bonus_Transition.QueueStartAnimation(time);
                this.bonus_Transition.QueueFade(time + _TRANSITION_TOTAL_DURATION - _QUICK_DURATION, _FLOAT1, 0f, _QUICK_DURATION);
				for (int j = 0; j < this.tallySprites.Size(); j++) {
                    this.tallySprites.At(j).QueueFade(time + _TRANSITION_SCREEN_HIDDEN_TIME, 0f, _FLOAT1, _QUICK_DURATION);
				}
                this.freeSpins_TallyFont.QueueFade(time + _TRANSITION_SCREEN_HIDDEN_TIME, 0f, _FLOAT1, _QUICK_DURATION);
                this.freeSpins_TallyFont.SetText(theString);
				this.pSprite_FRM_FS_Tally_L8_YouWon.QueuePlaySound(time + _TRANSITION_SCREEN_HIDDEN_TIME, this.assetMap_TT.pSample_ProgressiveAlarm_5Sec);
				this.assetMap_TT.pSample_Swoosh.Play();
				time += 4389f;
                this.bonus_Transition.QueueFade(time, 0f, _FLOAT1, 0f);
                this.bonus_Transition.QueueStartAnimation(time);
                this.bonus_Transition.QueueFade(time + _TRANSITION_TOTAL_DURATION - _QUICK_DURATION, _FLOAT1, 0f, _QUICK_DURATION);
				for (int j = 0; j < this.tallySprites.Size(); j++) {
                    this.tallySprites.At(j).QueueFade(time + _TRANSITION_SCREEN_HIDDEN_TIME, _FLOAT1, 0f, _QUICK_DURATION);
				}
				for (int j = 0; j < this.baseFrameSprites.Size(); j++) {
                    this.baseFrameSprites.At(j).QueueFade(time + _TRANSITION_SCREEN_HIDDEN_TIME, 0f, _FLOAT1, _QUICK_DURATION);
				}
                this.freeSpins_TallyFont.QueueFade(time + _TRANSITION_SCREEN_HIDDEN_TIME, _FLOAT1, 0f, _QUICK_DURATION);
				this.bonus_Transition.QueuePlaySound(time, this.assetMap_TT.pSample_JadeOutro);
				this.DummyTimer.QueueDummyAction(time, _TRANSITION_SCREEN_HIDDEN_TIME);
				}
              return;
			}
		}
		public override void UpdateBonus() {
			// Polled each frame for the current bonus id. Each branch calls CheckPayoutStatus to
			// finish its bonus once the waits set up in InitBonus are over.
			int bonusID = this.GetCurrentBonusID();
			float time = PhantomUtil.PhantomGetTimeMS();
			if (bonusID == 97) { // Five of Kind
				if (this.DummyTimer.ActionsComplete()) {
					this.CheckPayoutStatus();
				}
				return;
			}
			if (bonusID == 91) { // Pickem
				// Once the intro timer ends with no pick yet, this starts the waiting loop, fades
				// out the alarm and accepts input. The selection check keeps it from running again
				// after a pick.
				if ((this.pickem_TimerTransIn.IsDone() || bInstaSpinsEnabled) && !this.pickem_WaitForInput && this.pickem_SelectedIndex == -1) { // Check for done looping
				if (!bInstaSpinsEnabled) {
				this.assetMap_TT.pSample_JadeWait.Loop();
                this.assetMap_TT.pSample_ProgressiveAlarm_5Sec.SetFadeOut(_STANDARD_DURATION);
				}
                this.pickem_WaitForInput = true;
				}
				if (this.pickem_WaitForInput) {
				// A release counts as a pick only if it lands in one of the five card rects, and
				// the first matching rect wins. Under insta spins a card from 0 to 4 is drawn at
				// random, since the integer form of Random.Range excludes its upper bound.
				if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled) {
					if (!bInstaSpinsEnabled) {
					int i;
					PhantomPoint mousePosition = PhantomUtil.GetCurrentMouseCoord();
					for (i = 0; i < 5; i++) {
						if (this.pickem_ClickRects[i].Contains(mousePosition)) {
							this.HandlePickemClick(i, time);
							this.pickem_WaitForInput = false;
							break;
							}
						}
					} else { // Randomize
                        this.HandlePickemClick(UnityEngine.Random.Range(0, 5), 0f);
                        this.pickem_WaitForInput = false;
					}
				}
				}
				// The pick-em ends once the 2875 ms out timer started by HandlePickemClick
				// finishes.
				if (this.pickem_TimerTransOut.IsDone() || bInstaSpinsEnabled) { // Final "advance" condition
                    this.CheckPayoutStatus();
				}
				return;
			}
			if (bonusID == 96) { // TigerRoar
				if (this.DummyTimer.ActionsComplete()) {
					this.CheckPayoutStatus();
				}
				return;
			}
			if (bonusID == 99) { // SyncCheck
				float currentDuration = time - this.freeSpins_MusicStartTime;
				// Advances only in the first 33.3 ms of each 3689 ms music loop. For example, with
				// the loop started at 0 and the time now 7390 ms, 7390 % 3689 = 12, so the spin
				// goes ahead. At 7420 ms the remainder is 42, so it waits for the next loop.
				if ((currentDuration % _FREE_SPINS_MUSIC_DURATION) < _FREE_SPINS_MUSIC_VARIANCE || bInstaSpinsEnabled) { // If we're close to the beginning of the loop
					this.CheckPayoutStatus();
				}
				return;
			}
			if (bonusID == 94) { // TallyScreen
				// The reel sets swap back to the base game once the tally timer ends. The bonus
				// itself stays until the dummy timer ends, about 5264 ms in.
				if (this.freeSpins_TallyTimer.IsDone() || bInstaSpinsEnabled) { // Check for done playing bells
					this.InternalCalibrateNormalSpins();
                }
				if (this.DummyTimer.ActionsComplete() || bInstaSpinsEnabled) {
					this.CheckPayoutStatus();
                }
				return;
			}
		}
        /// <summary>
        /// Times count from the click: 2000 ms for the pick sound, the transition fading in from
        /// 2000 to 2125 ms and out from 3687.5 to 3812.5 ms. At 2875 ms the pick-em screen and
        /// cards vanish and the base frame returns under the transition. The out timer runs those
        /// 2875 ms.
        /// </summary>
        private void HandlePickemClick(int selectedIndex, float fTime) {
			this.pickem_SelectedIndex = selectedIndex;
			float timeWaiting = fTime + 2000f; // Delay on sample clicking buttons
			float timeToLeave = timeWaiting + _TRANSITION_SCREEN_HIDDEN_TIME; // 875
			if (!bInstaSpinsEnabled) {
			for (int i = 0; i < this.pickemSprites.Size(); i++) {
				this.pickemSprites.At(i).QueueFade(timeToLeave, _FLOAT1, 0f, 0f);
			}
			for (int i = 0; i < this.baseFrameSprites.Size(); i++) {
				this.baseFrameSprites.At(i).QueueFade(timeToLeave, 0f, _FLOAT1, 0f);
			}
            this.bonus_Transition.QueueFade(timeWaiting, 0f, _FLOAT1, _QUICK_DURATION); // Transitoion Notification
            this.bonus_Transition.QueueFade(timeWaiting + _TRANSITION_TOTAL_DURATION - _QUICK_DURATION, _FLOAT1, 0f, _QUICK_DURATION);
            this.bonus_Transition.QueueStartAnimation(timeWaiting);
			}
            this.pickem_TimerTransOut.StartTimer(bInstaSpinsEnabled ? 0f : timeToLeave - fTime);
			if (!bInstaSpinsEnabled) {
			this.assetMap_TT.pSample_JadePick.Play();
			this.assetMap_TT.pSample_JadeWait.Stop();
			this.bonus_Transition.QueuePlaySound(timeWaiting, this.assetMap_TT.pSample_JadeOutro);
                this.pickem_Pulse.SetFadeLevel(0f);
                // The pulses go off at once. The chosen card plays its background and tiger
                // animations, the others turn black-and-white, and all of them hide at 2875 ms.
                for (int i = 0; i < 5; i++) {
                    this.pickem_Cards_TigerPulse[i].SetFadeLevel(0f);
                    if (i == selectedIndex) {
                        this.pickem_Cards_BG[i].SetFadeLevel(_FLOAT1);
                        this.pickem_Cards_BG[i].QueueStartAnimation(fTime);
                        this.pickem_Cards_BG[i].QueueFade(timeToLeave, _FLOAT1, 0f, 0f);
                        this.pickem_Cards_BG[i].QueueStopAnimation(timeToLeave);
                        this.pickem_Cards_TigerPick[i].SetFadeLevel(_FLOAT1);
                        this.pickem_Cards_TigerPick[i].QueueStartAnimation(fTime);
                        this.pickem_Cards_TigerPick[i].QueueFade(timeToLeave, _FLOAT1, 0f, 0f);
                        this.pickem_Cards_TigerPick[i].QueueStopAnimation(timeToLeave);
                    } else {
                        this.pickem_CardsBW[i].SetFadeLevel(_FLOAT1);
                        this.pickem_CardsBW[i].QueueFade(timeToLeave, _FLOAT1, 0f, 0f);
                    }
                }
			}
		}
		#endregion
		#region Overriden Audio and Events
		public override void HandleShowPaycharts(SlotEvent e) {
			// Paychart navigation here only plays the click sound.
			this.assetMap_HydraBase.pSample_ButtonClick.Play();
		}
		public override void HandleNextPaychart(SlotEvent e) {
			this.assetMap_HydraBase.pSample_ButtonClick.Play();
		}
		public override void HandlePreviousPaychart(SlotEvent e) {
			this.assetMap_HydraBase.pSample_ButtonClick.Play();
		}
		public override void HandleReturnToGamePaychart(SlotEvent e) {
			this.assetMap_HydraBase.pSample_ButtonClick.Play();
		}
		public override void HandleReelLandedEvent(int iSetID, int iReelID) {
			HydraReelSet pSet = this.GetReelSet(iSetID);
			HydraSymbol[] theSymbols = pSet.GetReel(iReelID).slotSymbols;
			// Each landing stops the next reel 150 ms later, so the reels stop one after another.
			if (iReelID < pSet.GetNumberOfReels() - 1) {
				pSet.StopReel(iReelID + 1, _REEL_STOP_TIME); // Deal with the delay on reel stops
			}
			// Scans rows 1 to 3 of slotSymbols. The count grows only when this reel's id equals
			// the count so far, so it measures an unbroken run from reel 0. For example, bonus
			// symbols on reels 0, 1 and 3 give 2, because reel 2 has none and reel 3 then no
			// longer matches.
			for (int i = 1; i < 4; i++) { // Going 1-3 rather than hardcoding row 2
				if (iReelID == this.bonus_SymbolCount && theSymbols[i].IsBonusSymbol()) {
					this.bonus_SymbolCount++;
                    if (!bInstaSpinsEnabled) {
					// The sound rises with the run: counts 1 and 5 share one sample, 2 and 4 share
					// another, and 3 has its own.
					if (this.bonus_SymbolCount == 1 || this.bonus_SymbolCount == 5) {
						this.assetMap_TT.pSample_newant1.Play();
					}
					if (this.bonus_SymbolCount == 2 || this.bonus_SymbolCount == 4) {
						this.assetMap_TT.pSample_newant2.Play();
					}
					if (this.bonus_SymbolCount == 3) {
						this.assetMap_TT.pSample_newant3.Play();
					}
                    }
					// At most one bonus symbol counts per reel; later rows on this reel are not
					// checked.
					break;
				}
				// In free spins, each wild found in the rows scanned plays a hit sound.
				if (this.m_bDoingFreeSpins && !bInstaSpinsEnabled && theSymbols[i].SymbolIsWild()) {
					this.assetMap_TT.pSample_wildhit.Play();
				}
			}
		}
		protected override void HandleShowWinningLine(SlotEvent e) {
			// Blinks each non-wild symbol of the line now shown. In the base game, bonus symbols
			// are left alone as well.
			int i;
			SlotSymbolPosition curPosition;
			HydraSymbol thingToBlink;
			float ftime = PhantomUtil.PhantomGetTimeMS();
			SlotEventShowWinningLine thisEvent = (object)e as SlotEventShowWinningLine;
			WinningLineInfo showing = thisEvent.winningLines.At(thisEvent.currentShowingIndex);
			for (i = 0; i < showing.symbolsOfInterest.Size(); i++) {
				curPosition = showing.symbolsOfInterest.At(i);
				thingToBlink = this.GetAppropriateReelSet().GetHydraSymbolImage(curPosition.reel, curPosition.row);
				if (!thingToBlink.SymbolIsWild()) {
					if (!this.m_DoingFreeSpins && thingToBlink.IsBonusSymbol()) {
						continue;
					}
					this.BlinkSymbol(thingToBlink.pSprite_Controller, ftime);
				}
			}
		}
		private void BlinkSymbol(PhantomSprite sprite, float ftime) {
			// Four instant fades 500 ms apart: off now, on at 500, off at 1000 and on at 1500. The
			// symbol blinks twice and ends visible. The queue is cleared first so an earlier blink
			// cannot overlap.
			sprite.ClearActionsQueue();
                sprite.QueueFade(ftime, _FLOAT1, 0f, 0f);
			ftime += _BLINK_PAUSE;
                sprite.QueueFade(ftime, 0f, _FLOAT1, 0f);
			ftime += _BLINK_PAUSE;
                sprite.QueueFade(ftime, _FLOAT1, 0f, 0f);
			ftime += _BLINK_PAUSE;
                sprite.QueueFade(ftime, 0f, _FLOAT1, 0f);
		}
		protected override void ResetSpinBasedVariables() {
			// Per-spin state: the bonus run starts again from reel 0 and the retrigger flag
			// clears.
			base.ResetSpinBasedVariables();
			this.freeSpins_IsRetriggred = false;
			this.bonus_SymbolCount = 0;
		}
		public override void StartStoryboardMusic(float fFadeInTime) {
			// During a free spin run with its music on, this moves to the next free spin track in
			// a 0–9 cycle and resets the loop start the sync bonus measures from. Otherwise it
			// plays a random storyboard track.
			if (this.m_bDoingFreeSpins && this.freeSpins_MusicIsPlaying) {
				this.assetMap_TT.pSamples_FreeSpinMusic[this.freeSpins_MusicIndex].Stop();
				this.freeSpins_MusicIndex++;
				if (this.freeSpins_MusicIndex > 9) {
					this.freeSpins_MusicIndex = 0;
				}
				this.assetMap_TT.pSamples_FreeSpinMusic[this.freeSpins_MusicIndex].Loop();
				this.freeSpins_MusicStartTime = PhantomUtil.PhantomGetTimeMS();
			} else {
				this.storyBoard_MusicIndex = this.storyBoard_Randomizer.GetNextIndex();
				this.assetMap_TT.pSamples_StoryboardMusic[this.storyBoard_MusicIndex].Play();
				this.storyBoard_IsPlaying = true;
			}
		}
        public override void StopStoryboardMusic(float fFadeOutTime) {
                // Fades out the last storyboard track picked, once one has been played.
                if (this.storyBoard_IsPlaying) {
                    this.assetMap_TT.pSamples_StoryboardMusic[this.storyBoard_MusicIndex].SetFadeOut(fFadeOutTime, -1, 8);
                }
        }
		#endregion
		#region New Functions
		/// <summary>
		/// Needs pickem_SelectedIndex in 0–4, because the card picks the plate texture, the generic
		/// wild, the spin count and the multiplier variant. It then starts free spin music at index
		/// 9, so StartStoryboardMusic wraps to track 0. Finally it switches reel set 0 off and
		/// turns set 1 on, freshly randomized.
		/// </summary>
		public void InternalCalibrateFreeSpins() {
                  this.SetFreeSpinWinOffset();
                  this.spriteFreeSpinReelPlate.SetPhantomTexture(this.assetMap_TT.pTextures_BonusReelPlates[this.pickem_SelectedIndex]);
                  this.tigerMath.SetGenericFreeSpinWild(this.pickem_SelectedIndex);
                  this.SetNumberOfFreeSpins(this.tigerMath.GetFSCountFromCardColor(this.pickem_SelectedIndex));
                  this.tigerMath.ResetReelProbs(true);
                  this.SetVisableSymbolsToCorrectMultiplier();
                this.freeSpins_MusicIndex = 9;
                this.freeSpins_MusicIsPlaying = true;
                  this.pSlotCelebrationManager.StartFreeSpinMusic();
                  this.GetReelSet(0).SetIsActive(false);
                  this.GetReelSet(0).SetIsVisible(false); // Reset Reels
                  this.GetReelSet(0).SetDoBroadcastLineInfo(false);
                  this.GetReelSet(1).RandomizeReels();
                  this.GetReelSet(1).SetIsActive(true);
                  this.GetReelSet(1).SetIsVisible(true);
                  this.GetReelSet(1).SetDoBroadcastLineInfo(true);
                  }
		/// <summary>
		/// Undoes InternalCalibrateFreeSpins. It fades the current free spin track over 250 ms,
		/// stops the celebration music, shows set 0 again and ends set 1's line cycle before hiding
		/// it.
		/// </summary>
		public void InternalCalibrateNormalSpins() {
                  this.assetMap_TT.pSamples_FreeSpinMusic[this.freeSpins_MusicIndex].SetFadeOut(_STANDARD_DURATION);
                  this.pSlotCelebrationManager.StopFreeSpinMusic(_STANDARD_DURATION);
                  this.freeSpins_MusicIsPlaying = false;
                  this.GetReelSet(0).SetIsActive(true);
                  this.GetReelSet(0).SetIsVisible(true); // Reset Reels
                  this.GetReelSet(0).SetDoBroadcastLineInfo(true);
                  this.GetReelSet(1).EndPaylineCycle(true);
                  this.GetReelSet(1).SetIsActive(false);
                  this.GetReelSet(1).SetIsVisible(false);
                  this.GetReelSet(1).SetDoBroadcastLineInfo(false);
        }
		protected override float GetTransitionOutOfFreeSpinModeDuration() {
			// Matches the 937.5 ms triggered text time set for the free spins bonus.
			return 937.5f;
		}
		protected override float GetTransitionOutOfFreeSpinsFadeDuration() {
			return _FLOAT0; // CalibrateNormal
		}
		private void SetVisableSymbolsToCorrectMultiplier() {
                  // Card k owns ids 13 + 4k to 16 + 4k, and the drawn multiplier is compared with
                  // the card's middle value: below picks +1, equal picks +2, above picks +3. For
                  // example, card 1 starts at 17 with a middle value of 5, so a multiplier of 8
                  // gives 20, the ×8 wild. Every wild on set 1 is then set to that id.
                  int theMult = this.tigerMath.GetFreeSpinMultiplier(this.pickem_SelectedIndex);
                  int compareMult = this.freeSpins_CardMultComparer[this.pickem_SelectedIndex];
                  HydraReelSetIterator theIterator = new HydraReelSetIterator(this.GetReelSet(1), false);
				int startingSymbol = 13 + 4 * this.pickem_SelectedIndex;
                  if (theMult < compareMult) {
                      startingSymbol += 1;
                  } else if (theMult == compareMult) {
                      startingSymbol += 2;
                  } else {
                      startingSymbol += 3;
                  }
                  while (theIterator.GetNext()) {
                      if (theIterator.pSymbol.SymbolIsWild()) {
                          theIterator.pReel.SetSymbolType(theIterator.iRowID, startingSymbol);
                      }
                  }
        }
		#endregion
		#region Render Functions
		public override void UpdateGame() {
			// Always-drawn sprites update every frame, but the pick-em and tally lists update only
			// during bonuses 91 and 94, so their queued fades advance only then. The card sprites,
			// tally font and transition always update.
			base.UpdateGame();
			this.DummyTimer.Update();
			this.pSprite_InfoText1.Update();
			this.pSprite_InfoText2.Update();
			for (int j = 0; j < this.pSprites_FRM_XX_Reel_L8.Length; j++) {
				this.pSprites_FRM_XX_Reel_L8[j].Update();
			}
            this.pSprite_FRM_BG_Brdr_L7_Logo.Update();
			for (int j = 0; j < this.baseFrameSprites.Size(); j++) {
				this.baseFrameSprites.At(j).Update();
			}
			if (this.GetCurrentBonusID() == 91) { // Pickem
                this.pickem_Pulse.Update();
				for (int j = 0; j < this.pickemSprites.Size(); j++) {
					this.pickemSprites.At(j).Update();
				}
			}
			if (this.GetCurrentBonusID() == 94) { // TallyScreen
				for (int j = 0; j < this.tallySprites.Size(); j++) {
					this.tallySprites.At(j).Update();
				}
			}
            this.pSprite_FiveOfKind.Update();
            this.freeSpins_TallyFont.Update();
			for (int i = 0; i < 5; i++) {
                this.pickem_Cards_TigerPulse[i].Update();
                this.pickem_Cards_BG[i].Update();
                this.pickem_Cards_TigerPick[i].Update();
                this.pickem_CardsBW[i].Update();
			}
            this.bonus_Transition.Update();
		}
        public override void RenderBonusRound() {
            // The game layers render first, then the pick-em or tally screen over them.
            this.RenderGameLayers();
            if (this.GetCurrentBonusID() == 91) { // Pickem
                this.RenderPickemScreen();
            } else if (this.GetCurrentBonusID() == 94) { // Tally
                this.RenderTallyScreen();
            }
        }
		public override void RenderReelPlateLayer() { // RenderReelPlates
			// The base frame draws over the base plate; the bonuses set its fades.
			base.RenderReelPlateLayer();
			for (int i = 0; i < this.baseFrameSprites.Size(); i++) {
				this.baseFrameSprites.At(i).Draw();
			}
		}
		public override void RenderPreSymbolLayer() {
			// The logo and reel overlays are drawn under the symbols.
			base.RenderPreSymbolLayer();
			this.pSprite_FRM_BG_Brdr_L7_Logo.Draw();
			for (int i = 0; i < this.pSprites_FRM_XX_Reel_L8.Length; i++) {
				this.pSprites_FRM_XX_Reel_L8[i].Draw();
			}
		}
		public override void RenderGameOverlay() {
			// Drawn over the game: the info texts, the five-of-kind animation and the transition.
			base.RenderGameOverlay();
            this.pSprite_InfoText1.Draw();
            this.pSprite_InfoText2.Draw();
            this.pSprite_FiveOfKind.Draw();
            this.bonus_Transition.Draw();
		}
		public virtual void RenderPickemScreen() {
			// Back to front: screen art, pulse, then for each card the tiger pulse, background,
			// tiger pick and black-and-white card. The transition goes last so it covers the swap.
			for (int i = 0; i < this.pickemSprites.Size(); i++) {
				this.pickemSprites.At(i).Draw();
			}
            this.pickem_Pulse.Draw();
			for (int i = 0; i < 5; i++) {
                this.pickem_Cards_TigerPulse[i].Draw();
                this.pickem_Cards_BG[i].Draw();
                this.pickem_Cards_TigerPick[i].Draw();
                this.pickem_CardsBW[i].Draw();
			}
            this.bonus_Transition.Draw();
		}
		public virtual void RenderTallyScreen() {
			// Tally art first, then the amount, then the transition on top.
			for (int i = 0; i < this.tallySprites.Size(); i++) {
				this.tallySprites.At(i).Draw();
			}
            this.freeSpins_TallyFont.Draw();
            this.bonus_Transition.Draw();
		}
		#endregion
		#region Init Language Functions
		private HydraReelSet GetAppropriateReelSet() {
			return this.pListReelSets.At(this.GetAppropriateReelSetID());
        }
		private int GetAppropriateReelSetID() { // This lets us use the main reelset for things like mult wins normally when we're not in FS
                  // Returns set 1 during free spins and set 0 otherwise. All bonus checks read
                  // their lines from this set.
                  if (this.m_bDoingFreeSpins) {
                      return 1;
				} else {
                  return 0;
				}
        }
		#endregion
		#region Phantom Functions
		private PhantomRect GetRectForAllReels(int iNumberOfReels) {
                  // Spans from reel 0's top-left corner to the last reel's bottom-right corner.
                  // For example, reels at x 0.1 and x 0.7, each 0.16 wide, give x 0.1 and a width
                  // of 0.76.
                  PhantomPoint firstMin = new PhantomPoint(this.GetRectForReel(this.GetAppropriateReelSetID(), 0).x, this.GetRectForReel(this.GetAppropriateReelSetID(), 0).y);
                  PhantomPoint lastMax = new PhantomPoint(this.GetRectForReel(this.GetAppropriateReelSetID(), iNumberOfReels - 1).x + this.GetRectForReel(this.GetAppropriateReelSetID(), iNumberOfReels - 1).w, this.GetRectForReel(this.GetAppropriateReelSetID(), iNumberOfReels - 1).y + this.GetRectForReel(this.GetAppropriateReelSetID(), iNumberOfReels - 1).h);
                  return new PhantomRect(firstMin.x, firstMin.y, lastMax.x - firstMin.x, lastMax.y - firstMin.y);
        }
        protected override void StopAllAmbientSounds() {
            // Only the intro sample is stopped.
            this.assetMap_TT.pSample_TT_SLOT_INTRO.Stop();
        }
        #endregion
	}
}
