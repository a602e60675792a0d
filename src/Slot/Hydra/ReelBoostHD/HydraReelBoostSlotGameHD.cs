/*
 * Runs a six reel slot whose base and free spin reels grow in rows across the reels, and adds its
 * own rounds to the shared bonus queue around each spin's pays. Each landing reel stops its own
 * glow, adds its bonus symbols to a per-spin count, and may light the next reel before that reel
 * is told to stop. Rounds are queued as BonusInformation entries keyed by id; InitBonus starts the
 * current one, and UpdateBonus ticks its timer sprites each frame until the round calls
 * CheckPayoutStatus to move on. The rounds share one sub state field and one transition timer
 * sprite, and each round resets both on entry. Per-spin fields are cleared in
 * ResetSpinBasedVariables before the next spin builds its queue.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD
{
	/// <summary>
	/// Base of the HD reel boost games: six reels, the base set growing a row a reel from two to
	/// seven and the free spin set mirrored (seven down to two), on the 192 lines the family's
	/// reel boost games use. Each reel that lands stops the next; a bonus symbol landing plays
	/// its sound and the next reel's glow runs while the trigger can still come. Before the pays
	/// the heat meter climbs with each winning line, six of a kind lines show their celebration
	/// and the symbol overlays are cleared. The free spins run through the family's rounds by id:
	/// the transition in (95) shows the spins won and waits for a touch, the free spins (94), a
	/// retrigger (97) adds spins, and the transition out (96) shows the tally. The coordinates
	/// come from the family's coordinate list (ReelBoostBase_UnityHD).
	/// </summary>
	public abstract class HydraReelBoostSlotGameHD : HydraSixReelBoostSlotGame
	{
		/// <summary>
		/// Round ids for the queue; InitBonus and UpdateBonus switch on them to pick the round's
		/// init and update.
		/// </summary>
		public const int BONUS_HEAT_METER = 90;
		public const int BONUS_6OAK = 91;
		public const int BONUS_SYMBOL_OVERLAY_CLEANUP = 92;
		public const int BONUS_FREE_SPINS = 94;

		/// <summary>Sub states of the rounds: the transition in waits for a touch (202), the reels scale away (203), then it ends (204).</summary>
		public const int SUB_NONE = 0;
		public const int SUB_TRANS_IN_WAIT_FOR_TOUCH = 202;
		public const int SUB_TRANS_IN_TRANSITION = 203;
		public const int SUB_TRANS_IN_DONE = 204;
		/// <summary>
		/// Retrigger display, then transition out tally, then heat meter climb; each round's update
		/// acts only while the state holds its own value.
		/// </summary>
		public const int SUB_RETRIGGER_SHOW = 205;
		public const int SUB_TRANS_OUT_TALLY = 206;
		public const int SUB_HEAT_METER = 207;
		public const int SUB_6OAK = 208;

		/// <summary>The places of the family's coordinate list.</summary>
		public const int COORDS_RB_BACKGROUND = 0;
		public const int COORDS_RB_REEL_AREA = 1;
		public const int COORDS_RB_SYMBOL = 7;
		/// <summary>
		/// Main reels sit at places 8 to 13 and free reels at 14 to 19, one place per reel;
		/// GetReelRect adds the reel index to these.
		/// </summary>
		public const int COORDS_RB_MAIN_REEL_1 = 8;
		public const int COORDS_RB_FREE_REEL_1 = 14;
		public const int COORDS_RB_HEAT_METER = 20;
		/// <summary>
		/// Base meter rects are at places 21 to 25 and free meter rects at 26 to 30, five of each.
		/// </summary>
		public const int COORDS_RB_HEAT_METER_RECT_1 = 21;
		public const int COORDS_RB_FS_HEAT_METER_RECT_1 = 26;
		public const int COORDS_RB_PAY_DETAILS = 31;
		public const int COORDS_RB_FS_BUTTON = 32;
		public const int COORDS_RB_FS_AWARDED = 33;
		public const int COORDS_RB_FS_AWARDED_TEXT = 34;
		/// <summary>
		/// Only the last of the five rects in each meter array moves: it is the growing bar.
		/// </summary>
		public const int HEAT_METER_RECT_COUNT = 5;

		/// <summary>
		/// Created in InitializeAssetMaps; every texture, sound, particle system and the coordinate
		/// loader used below are read through it, so it must exist before InitCelebrations and
		/// InitPhantomSprites run.
		/// </summary>
		protected HydraReelBoostAssetMapHD assetMap_ReelBoost;
		protected HydraReelBoostSlotCelebrationsHD pCelebrations_ReelBoost;

		/// <summary>
		/// Row numbers per reel for each of the 192 lines, starting at 1; built in
		/// InitPaylineRenderer.
		/// </summary>
		protected int[][] paylines;
		protected int[][] fsPaylines;
		/// <summary>
		/// Indexed by a line's winning symbol count (0 to 6): counts below three are black, then
		/// green, yellow, orange and red for six.
		/// </summary>
		protected PhantomColor[] paylineColors;

		/// <summary>
		/// One state shared by every round. A value can outlive its round (SUB_TRANS_IN_DONE is
		/// never cleared), so each update checks for its own value before acting.
		/// </summary>
		protected int m_eSubGameState = SUB_NONE;
		/// <summary>
		/// Set while the pre-pay rounds are queued and read by AddPostPayBonusRoundsToQueue in the
		/// same spin; cleared per spin.
		/// </summary>
		protected bool bHasRetriggered;
		/// <summary>
		/// Counts bonus symbols, not reels: a reel showing two bonus symbols adds two. It
		/// accumulates across the reels of one spin and is cleared in ResetSpinBasedVariables.
		/// </summary>
		protected int iNumberOfBonusSymbolsLanded;

		/// <summary>
		/// Filled by InitHeatMeterBonus and walked one entry per timer tick by
		/// UpdateHeatMeterBonus.
		/// </summary>
		protected PhantomArrayList<WinningLineInfo> pList_CurrentWinningLinesFound = new PhantomArrayList<WinningLineInfo>();
		/// <summary>Sprites the games lay over symbols for a spin; the cleanup round clears them.</summary>
		protected PhantomArrayList<PhantomSprite> pList_SymbolOverlaySprites = new PhantomArrayList<PhantomSprite>();
		/// <summary>The n of a kind lines the heat meter has shown this spin.</summary>
		protected PhantomArrayList<WinningLineInfo> pList_nthOfAKindPayline = new PhantomArrayList<WinningLineInfo>();

		// heat meter
		protected PhantomRect heatMeterRect;
		/// <summary>
		/// Fields start as new arrays, but the rects are only filled in InitPhantomSprites.
		/// </summary>
		protected PhantomRect[] heatMeterRects = new PhantomRect[HEAT_METER_RECT_COUNT];
		protected PhantomRect[] pRect_FSHeatMeterRects = new PhantomRect[HEAT_METER_RECT_COUNT];
		/// <summary>
		/// Top edge and height of the bar. The bar grows upward from the meter's bottom edge, so y
		/// falls as h rises.
		/// </summary>
		protected float heatMeterY;
		protected float heatMeterH;
		/// <summary>
		/// Milliseconds each winning line holds the meter before the next line is shown; instant
		/// spins use 1.
		/// </summary>
		protected float heatMeterTimePerLine = 250f;
		protected float heatMeterSparkleHeight;
		protected float heatMeterSparkleAdjuster = 0.5f;
		protected float fPercentOfWinningLinesForHeatMeter;
		protected int iHeatMeterSoundTracker;
		protected int currentPaylineShown;
		protected int previousPaylineShown;
		protected int previousWinningSymbolCount;
		protected bool bHasPaylineTimerStarted;
		/// <summary>
		/// Indexed by reel set id, one meter sprite for the base set and one for the free set. The
		/// entries stay null until InitPhantomSprites creates them.
		/// </summary>
		protected PhantomSprite[] pSprites_HeatMeter = new PhantomSprite[2];
		protected PhantomSprite pSprite_HeatMeterSparkle = new PhantomSprite();
		protected PhantomSprite pSprite_PaylineTimer = new PhantomSprite();

		// pay details, timers and the bonus rounds' art
		protected PhantomSprite pSprite_PayDetailsSprite = new PhantomSprite();
		protected PhantomSprite pSprite_PayDetailsText = new PhantomSprite();
		/// <summary>
		/// Its timer is updated each frame in UpdateGameObjects.
		/// </summary>
		protected PhantomSprite pSprite_DummyTimer = new PhantomSprite();
		/// <summary>
		/// Shared countdown for the transition in, the retrigger and the transition out; each of
		/// them restarts it and waits for ActionsComplete.
		/// </summary>
		protected PhantomSprite pSprite_TransitionDummy = new PhantomSprite();
		protected PhantomSprite pSprite_FSAwarded = new PhantomSprite();
		protected PhantomSprite pSprite_FSA_Text = new PhantomSprite();
		protected PhantomSprite pSprite_FSButtonUnderlay = new PhantomSprite();
		protected PhantomSprite pSprite_FSButtonOverlay = new PhantomSprite();
		protected PhantomSprite pSprite_FSButtonHit = new PhantomSprite();
		protected PhantomSprite pSprite_MoreSpins = new PhantomSprite();
		protected PhantomSprite pSprite_TallyFrame = new PhantomSprite();
		protected PhantomSprite pSprite_TallyText = new PhantomSprite();
		protected PhantomSprite pSprite_WhiteBox = new PhantomSprite();
		protected PhantomSprite pSprite_BigWinBackground = new PhantomSprite();
		/// <summary>Its scale is the reels' scale: the big win and the transition in shrink the reels through it.</summary>
		protected PhantomSprite pControlSprite_ReelScaling = new PhantomSprite();

		// six of a kind
		protected PhantomSprite[] pSprite_6ofAKindComps = new PhantomSprite[5];
		/// <summary>
		/// Its queued dummy action marks when the six of a kind celebration ends.
		/// </summary>
		protected PhantomSprite pSprite_6OAKindTimer = new PhantomSprite();
		protected PhantomSprite pSprite_6ofAKindSoundController = new PhantomSprite();

		/// <summary>
		/// Picks storyboard music indices. Its range is fixed in InitPhantomSprites from
		/// GetStoryboardSampleArray, so an override must return its array by then.
		/// </summary>
		protected RandomWithoutRepeat pStoryboardSampleSelector;

		protected HydraReelBoostSlotGameHD() : base()
		{
		}

		//======================================================
		// Assets and coordinates
		public override void InitPreAssetVariables()
		{
			// The base sets its defaults first; the two assignments after it then override them.
			base.InitPreAssetVariables();
			this.m_iNumberOfPaylines = 192;
			this.m_iPaylinesBetCount = 192;
		}

		protected override void InitializeAssetMaps()
		{
			// The base maps are registered first; the reel boost map is then built on the same
			// atlas and added to the manager so it loads with them.
			base.InitializeAssetMaps();
			this.assetMap_ReelBoost = new HydraReelBoostAssetMapHD(this.atlas);
			this.assetMapManager.Add(this.assetMap_ReelBoost);
		}

		/// <summary>
		/// The 192 lines: rows on reels one and two, then a row on reel three held or climbing by
		/// at most a row a reel; the free set reads them mirrored. Colours by matching count.
		/// </summary>
		public override void InitPaylineRenderer()
		{
			// Row ranges follow the growing reels: reel one uses rows 1 to 2 (j), reel two rows 1
			// to 3 (k), reel three rows 1 to 4 (i). Reel four stays on i or moves up one, and
			// reels five and six each add at most one more row, so the highest row is 4+1+2 = 7.
			// The loops give 2*3*4*2 = 48 passes of four lines each, which is 192.
			int iCounter = 0;
			this.paylines = new int[192][];
			this.fsPaylines = new int[192][];
			for (int j = 1; j <= 2; j++)
			{
				for (int k = 1; k <= 3; k++)
				{
					for (int i = 1; i <= 4; i++)
					{
						for (int iPlusMod = 0; iPlusMod <= 1; iPlusMod++)
						{
							// The four lines of a pass differ only in where the climb happens on
							// reels five and six. For example j=2, k=3, i=4, iPlusMod=1 gives
							// {2,3,4,5,5,5}, {2,3,4,5,5,6}, {2,3,4,5,6,6} and {2,3,4,5,6,7}.
							this.paylines[iCounter] = new int[] { j, k, i, i + iPlusMod, i + iPlusMod, i + iPlusMod };
							this.paylines[iCounter + 1] = new int[] { j, k, i, i + iPlusMod, i + iPlusMod, i + iPlusMod + 1 };
							this.paylines[iCounter + 2] = new int[] { j, k, i, i + iPlusMod, i + iPlusMod + 1, i + iPlusMod + 1 };
							this.paylines[iCounter + 3] = new int[] { j, k, i, i + iPlusMod, i + iPlusMod + 1, i + iPlusMod + 2 };
							iCounter += 4;
						}
					}
				}
			}
			// The free set's reels run from seven rows down to two, so each free line is its base
			// line read backwards: {2,3,4,5,6,7} becomes {7,6,5,4,3,2}.
			for (int i = 0; i < 192; i++)
			{
				this.fsPaylines[i] = new int[NUM_REELS];
				for (int j = 0; j < NUM_REELS; j++)
				{
					this.fsPaylines[i][j] = this.paylines[i][NUM_REELS - 1 - j];
				}
			}
			// Seven entries, so a winning symbol count from 0 to 6 can index the array directly.
			this.paylineColors = new PhantomColor[7];
			for (int i = 0; i < 3; i++)
			{
				this.paylineColors[i] = new PhantomColor(0f, 0f, 0f, 1f);
			}
			this.paylineColors[3] = new PhantomColor(0f, 1f, 0f, 1f);
			this.paylineColors[4] = new PhantomColor(1f, 1f, 0f, 1f);
			this.paylineColors[5] = new PhantomColor(1f, 126f / 255f, 0f, 1f);
			this.paylineColors[6] = new PhantomColor(1f, 0f, 0f, 1f);
		}

		protected override PhantomRect GetReelRect(int iSetID, int iReelID)
		{
			// Example: the free set's third reel (iReelID 2) reads place 14 + 2 = 16.
			return this.assetMap_ReelBoost.coordLoader_ReelBoost.GetRect(((iSetID == REEL_SET_FREE) ? COORDS_RB_FREE_REEL_1 : COORDS_RB_MAIN_REEL_1) + iReelID);
		}

		//======================================================
		// Celebrations and sprites
		public override void InitCelebrations()
		{
			// Everything the big win shows is handed over here: tally meter, borders, bang-up and
			// stinger sounds, and the big, super and mega win sounds. The scaling control sprite
			// is also passed in, so the celebrations shrink the reels by scaling it.
			HydraReelBoostSlotCelebrationsHD cels = new HydraReelBoostSlotCelebrationsHD(this.m_bShowAsCash);
			cels.SetCoordLoader(this.assetMap_ReelBoost.coordLoader_ReelBoost);
			cels.AddTallyMeter(this.assetMap_ReelBoost.pTileMap_BigWinMeter, this.assetMap_ReelBoost.pFont_CreditsWon);
			cels.AddBigWinBorders(this.assetMap_ReelBoost.pTexture_BigWinBoarder, this.assetMap_ReelBoost.pTexture_BigWinBoarderMeter);
			cels.SetBigWinBorderTexture(this.assetMap_ReelBoost.pTexture_BWBorderWhiteRight);
			cels.SetBangups(this.assetMap_ReelBoost.pSample_BangUps);
			cels.SetStingers(this.assetMap_ReelBoost.pSample_Stingers);
			cels.SetBigWinSounds(this.assetMap_ReelBoost.pSample_REVISEDBigWinwFX, this.assetMap_ReelBoost.pSample_REVISEDSuperWinwFX, this.assetMap_ReelBoost.pSample_REVISEDMegaWinwFX);
			cels.SetBigWinBackgroundSprite(this.pSprite_BigWinBackground);
			cels.SetControlSpriteForScaling(this.pControlSprite_ReelScaling);
			cels.SetWhiteBoxForFlash(this.pSprite_WhiteBox);
			// the big, super and mega wins' particles and art over the reels (levels 1 to 3)
			PhantomRect pRect_Reels = this.assetMap_ReelBoost.coordLoader_ReelBoost.GetRect(COORDS_RB_REEL_AREA);
			cels.AddMainParticleSystem(this.assetMap_ReelBoost.pParticle_BigWinCoins, HydraSlotCelebrations.WIN_LEVEL1);
			cels.AddMainParticleSystem(this.assetMap_ReelBoost.pParticle_BigWinGems, HydraSlotCelebrations.WIN_LEVEL2);
			cels.AddMainParticleSystem(this.assetMap_ReelBoost.pParticle_BigWinStar, HydraSlotCelebrations.WIN_LEVEL3);
			cels.AddMainTexture(this.assetMap_ReelBoost.pTexture_BigWin, HydraSlotCelebrations.WIN_LEVEL1, pRect_Reels);
			cels.AddMainTexture(this.assetMap_ReelBoost.pTexture_SuperBigWin, HydraSlotCelebrations.WIN_LEVEL2, pRect_Reels);
			cels.AddMainTexture(this.assetMap_ReelBoost.pTexture_MegaBigWin, HydraSlotCelebrations.WIN_LEVEL3, pRect_Reels);
			// Kept twice: the typed field lets this class reach reel boost calls, and the base
			// manager field is what the shared code drives.
			this.pCelebrations_ReelBoost = cels;
			this.pSlotCelebrationManager = cels;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			CoordLoader cl = this.assetMap_ReelBoost.coordLoader_ReelBoost;
			PhantomPoint pCenter = cl.GetNewMidPoint(COORDS_RB_REEL_AREA);

			// Scale 1 is the reels' full size; the reels are drawn at this sprite's scale.
			this.pControlSprite_ReelScaling.SetScale(1f);
			// Both fields are replaced here with the sprites CreateHiddenSprite returns.
			// Celebrations built earlier still hold the sprites from the field initialisers, so
			// they are handed the new ones just below.
			this.pSprite_BigWinBackground = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_ReelBoost.pTexture_BigWinBackground), pCenter);
			this.pSprite_WhiteBox = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_ReelBoost.pTexture_BaseReelFrame), pCenter);
			if (this.pCelebrations_ReelBoost != null)
			{
				this.pCelebrations_ReelBoost.SetBigWinBackgroundSprite(this.pSprite_BigWinBackground);
				this.pCelebrations_ReelBoost.SetWhiteBoxForFlash(this.pSprite_WhiteBox);
			}

			this.pSprite_FSAwarded = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_ReelBoost.pTexture_FreeSpinsAwarded), cl.GetNewMidPoint(COORDS_RB_FS_AWARDED));
			// Holds the number of spins won, or the spins a retrigger adds; the text is set when
			// those rounds start.
			this.pSprite_FSA_Text = this.CreateHiddenSprite(new PhantomSprite(string.Empty, this.assetMap_ReelBoost.pFont_FreeSpinsFont), cl.GetNewMidPoint(COORDS_RB_FS_AWARDED_TEXT));
			this.pSprite_FSButtonUnderlay = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_ReelBoost.pTexture_TouchToStartButton01), cl.GetNewMidPoint(COORDS_RB_FS_BUTTON));
			this.pSprite_FSButtonOverlay = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_ReelBoost.pTexture_TouchToStartButton02), cl.GetNewMidPoint(COORDS_RB_FS_BUTTON));
			this.pSprite_FSButtonHit = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_ReelBoost.pTexture_TouchToStartButton03), cl.GetNewMidPoint(COORDS_RB_FS_BUTTON));
			this.pSprite_MoreSpins = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_ReelBoost.pTexture_MoreSpins), cl.GetNewMidPoint(COORDS_RB_FS_AWARDED));
			this.pSprite_TallyFrame = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_ReelBoost.pTexture_TallyFrame), pCenter);
			this.pSprite_TallyText = this.CreateHiddenSprite(new PhantomSprite(string.Empty, this.assetMap_ReelBoost.pFont_CreditsWon), pCenter);

			// the pay details: the n of a kind art and the count beside it
			this.pSprite_PayDetailsSprite = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_ReelBoost.pTileMap_PayDetailsGfx), cl.GetNewMidPoint(COORDS_RB_PAY_DETAILS));
			this.pSprite_PayDetailsText = this.CreateHiddenSprite(new PhantomSprite(string.Empty, this.assetMap_ReelBoost.pFont_LinesFont), cl.GetNewMidPoint(COORDS_RB_PAY_DETAILS));

			// the heat meters: the base set's and the free set's
			this.heatMeterRect = cl.GetRect(COORDS_RB_HEAT_METER);
			for (int i = 0; i < HEAT_METER_RECT_COUNT; i++)
			{
				this.heatMeterRects[i] = cl.GetRect(COORDS_RB_HEAT_METER_RECT_1 + i);
				this.pRect_FSHeatMeterRects[i] = cl.GetRect(COORDS_RB_FS_HEAT_METER_RECT_1 + i);
			}
			// The rects must be read from the coordinate loader before the reset, which only sets
			// the bar rect's y and height.
			this.ResetHeatMeterRects();
			for (int i = 0; i < 2; i++)
			{
				// Both meters sit at the meter's centre; only the active set's meter is drawn.
				this.pSprites_HeatMeter[i] = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_ReelBoost.pTileMap_HeatMeter), this.heatMeterRect.Center());
			}
			this.pSprite_HeatMeterSparkle = PhantomSpriteFactory.CreateParticleSprite(this.assetMap_ReelBoost.pParticle_HeatMeterBase, this.heatMeterRect.Center(), 1f);
			this.heatMeterSparkleHeight = this.heatMeterRect.h / 140f;

			for (int i = 0; i < this.pSprite_6ofAKindComps.Length; i++)
			{
				this.pSprite_6ofAKindComps[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.assetMap_ReelBoost.aeComp_6ofAKinds[i], pCenter, 0f);
			}
			// When the game has no storyboard samples the range is set to 0 to 1, so the selector
			// is never built with an empty range.
			this.pStoryboardSampleSelector = new RandomWithoutRepeat(0, (this.GetStoryboardSampleArray() != null) ? this.GetStoryboardSampleArray().Length : 1);
		}

		/// <summary>The meter's bar (its last rect) starts empty at the meter's bottom.</summary>
		protected virtual void ResetHeatMeterRects()
		{
			// The bottom edge is y + h. An empty bar starts there with height 0 in both the base
			// and free arrays, so whichever set is active next starts empty.
			this.heatMeterY = this.heatMeterRect.y + this.heatMeterRect.h;
			this.heatMeterH = 0f;
			this.heatMeterRects[HEAT_METER_RECT_COUNT - 1].y = this.heatMeterY;
			this.heatMeterRects[HEAT_METER_RECT_COUNT - 1].h = 0f;
			this.pRect_FSHeatMeterRects[HEAT_METER_RECT_COUNT - 1].y = this.heatMeterY;
			this.pRect_FSHeatMeterRects[HEAT_METER_RECT_COUNT - 1].h = 0f;
		}

		//======================================================
		// Reel sets
		protected override HydraReelSet CreateReelSet()
		{
			return new HydraReelBoostReelSetHD();
		}

		/// <summary>The free set comes in at full size and the white flash of the transition fades.</summary>
		public override void CalibrateFreeSpins()
		{
			// The free set becomes active, and any scaling the transition queued on the control
			// sprite is dropped so the free reels show at full size. The flash fades from wherever
			// it stands over 250 ms.
			base.CalibrateFreeSpins();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			this.SetActiveReelSet(REEL_SET_FREE);
			this.pControlSprite_ReelScaling.ClearActionsQueue();
			this.pControlSprite_ReelScaling.SetScale(1f);
			this.pSprite_WhiteBox.QueueFadeFromCurrent(fTime, 0f, 250f);
			this.ResetHeatMeterRects();
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			// The free set's line display is ended before the main set becomes active again, so
			// its lines stop cycling.
			this.pListReelSets[REEL_SET_FREE].EndPaylineCycle(true);
			this.SetActiveReelSet(REEL_SET_MAIN);
			this.pControlSprite_ReelScaling.ClearActionsQueue();
			this.pControlSprite_ReelScaling.SetScale(1f);
			this.ResetHeatMeterRects();
		}

		//======================================================
		// Reels landing and anticipation
		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			// Order matters here. The landed reel's glow stops first, its bonus symbols are
			// counted next, then the next reel may start glowing, and only after that is it told
			// to stop.
			base.HandleReelLandedEvent(reelSetID, reelID);
			this.StopAnticipation(reelSetID, reelID);
			this.HandlePossibilityOfBonusSymbolLanding(reelSetID, reelID);
			this.StopNextReel(reelSetID, reelID);
		}

		/// <summary>
		/// A bonus symbol on the landed reel plays its landing sound; while the bonus symbols
		/// landed so far (and those still to come) can reach the trigger count, the next reel
		/// glows.
		/// </summary>
		protected virtual void HandlePossibilityOfBonusSymbolLanding(int iSetID, int iReelID)
		{
			HydraReelSet pReelSet = this.GetReelSet(iSetID);
			// Rows are numbered from 1 up to the landed reel's visible row count.
			for (int iRow = 1; iRow <= pReelSet.GetNumberOfVisibleRowsForReel(iReelID); iRow++)
			{
				HydraSymbol pSymbol = pReelSet.GetHydraSymbolImage(iReelID, iRow);
				if (pSymbol != null && pSymbol.IsBonusSymbol())
				{
					this.PlayBonusLanding(iSetID, iReelID, pSymbol);
					this.iNumberOfBonusSymbolsLanded++;
				}
			}
			// Example with 3 needed: after the second reel (index 1) with two bonus symbols
			// counted, reels left is 6-1-1 = 4. Then 2+4 >= 3 and 2 >= 3-1, so the third reel
			// glows. With only one symbol counted, 1 >= 2 fails and no glow starts. The last reel
			// has no reels left, so nothing starts after it. A result of 0 disables the glow
			// entirely.
			int iNeeded = this.GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID);
			int iReelsLeft = pReelSet.GetNumberOfReels() - 1 - iReelID;
			if (iNeeded > 0 && iReelsLeft > 0 && this.iNumberOfBonusSymbolsLanded + iReelsLeft >= iNeeded && this.iNumberOfBonusSymbolsLanded >= iNeeded - 1)
			{
				this.DoReelAnticipation(iSetID, iReelID + 1);
			}
		}

		/// <summary>Bonus symbols that trigger the free spins; 0 when the game triggers them otherwise.</summary>
		protected virtual int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(int iSetID)
		{
			return 3;
		}

		protected virtual void PlayBonusLanding(int iSetID, int iReelID, HydraSymbol pSymbol)
		{
			this.assetMap_ReelBoost.pSample_GPlus2Anticipation2SymbolLands.Play();
		}

		/// <summary>The reel's glow starts; the anticipation sound plays once a spin.</summary>
		protected virtual void DoReelAnticipation(int iSetID, int iReelID)
		{
			// Out of range reels are ignored; this covers a call for the reel after the last one.
			if (iReelID < 0 || iReelID >= NUM_REELS)
			{
				return;
			}
			this.assetMap_ReelBoost.pSystem_ReelGlow[iSetID][iReelID].Start();
			// The flag is inherited and cleared per spin in ResetSpinBasedVariables, so many
			// glowing reels still play the sound once.
			if (!this.bAnticipationSoundPlayed)
			{
				this.bAnticipationSoundPlayed = true;
				this.assetMap_ReelBoost.pSample_ANTICIPATION.Play();
			}
		}

		protected virtual void StopAnticipation(int iSetID, int iReelID)
		{
			this.assetMap_ReelBoost.pSystem_ReelGlow[iSetID][iReelID].Stop();
		}

		protected virtual void StopAllAnticipations()
		{
			// Sets 0 and 1 are the base and free sets; every glow in both stops, and so does the
			// anticipation sound.
			for (int iSet = 0; iSet < 2; iSet++)
			{
				for (int iReel = 0; iReel < NUM_REELS; iReel++)
				{
					this.StopAnticipation(iSet, iReel);
				}
			}
			this.assetMap_ReelBoost.pSample_ANTICIPATION.Stop();
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			this.iNumberOfBonusSymbolsLanded = 0;
			this.bAnticipationSoundPlayed = false;
			this.bHasRetriggered = false;
			// The heat meter list gets a fresh list object, while the n of a kind list is emptied
			// in place.
			this.pList_CurrentWinningLinesFound = new PhantomArrayList<WinningLineInfo>();
			this.pList_nthOfAKindPayline.Clear();
			// Both fades run with zero duration, so the pay details and both meters vanish at
			// once. The pay details start from their current level; the meters start from 1.
			this.FadePayDetails(PhantomUtil.PhantomGetTimeMS(), this.pSprite_PayDetailsSprite.GetFadeLevel(), 0f, 0f);
			this.FadeHeatMeters(PhantomUtil.PhantomGetTimeMS(), 1f, 0f, 0f);
			this.ResetHeatMeterRects();
		}

		//======================================================
		// Paylines shown
		public override void AddSlotEventListeners()
		{
			base.AddSlotEventListeners();
			// The listener is added and removed in pairs; if the removal were skipped, this game
			// would keep answering line events.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, this.HandleShowNewWinningLine);
		}

		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, this.HandleShowNewWinningLine);
		}

		/// <summary>The line shown puts its n of a kind art on the pay details.</summary>
		protected virtual void HandleShowNewWinningLine(SlotEvent e)
		{
			SlotEventShowWinningLine pEvent = e as SlotEventShowWinningLine;
			// Empty or mismatched events are dropped, so the index read below is always inside the
			// list.
			if (pEvent == null || pEvent.winningLines == null || pEvent.currentShowingIndex >= pEvent.winningLines.Size())
			{
				return;
			}
			WinningLineInfo pLine = pEvent.winningLines.At(pEvent.currentShowingIndex);
			if (pLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE && pLine.winningSymbolCount >= 3)
			{
				// Three of a kind maps to frame 0 and six of a kind to frame 3. The text here is
				// the line's own count, whereas the heat meter round writes the running number of
				// lines.
				this.SwitchToPayDetails(pLine.winningSymbolCount - 3);
				this.SetPayDetailsFont(pLine.winningSymbolCount.ToString(), this.paylineColors[pLine.winningSymbolCount]);
			}
		}

		/// <summary>Shows the pay details art iFrame (three to six of a kind; the last frame past them).</summary>
		protected virtual void SwitchToPayDetails(int iFrame)
		{
			// An index past the end clamps to the last frame; with four frames, index 5 shows
			// frame 3.
			int iFrames = this.assetMap_ReelBoost.pTileMap_PayDetailsGfx.GetNumFrames();
			this.pSprite_PayDetailsSprite.SetCurrentTile((iFrame < iFrames) ? iFrame : (iFrames - 1));
			this.pSprite_PayDetailsSprite.SetFadeLevel(1f);
		}

		protected virtual void SetPayDetailsFont(string sText, PhantomColor pColor)
		{
			this.pSprite_PayDetailsText.SetText(sText);
			this.pSprite_PayDetailsText.SetColor(pColor);
			this.pSprite_PayDetailsText.SetFadeLevel(1f);
		}

		protected virtual void FadePayDetails(float fTime, float fFrom, float fTo, float fDuration)
		{
			// Clearing first means a new fade replaces any fade still queued rather than running
			// after it.
			this.pSprite_PayDetailsSprite.ClearActionsQueue();
			this.pSprite_PayDetailsText.ClearActionsQueue();
			this.pSprite_PayDetailsSprite.QueueFade(fTime, fFrom, fTo, fDuration);
			this.pSprite_PayDetailsText.QueueFade(fTime, fFrom, fTo, fDuration);
		}

		protected virtual void FadeHeatMeters(float fTime, float fFrom, float fTo, float fDuration)
		{
			// Entries are null until InitPhantomSprites creates them, so a spin reset before then
			// skips them.
			for (int i = 0; i < this.pSprites_HeatMeter.Length; i++)
			{
				if (this.pSprites_HeatMeter[i] != null)
				{
					this.pSprites_HeatMeter[i].ClearActionsQueue();
					this.pSprites_HeatMeter[i].QueueFade(fTime, fFrom, fTo, fDuration);
				}
			}
		}

		//======================================================
		// Bonus sounds
		protected virtual void PlayBonusIntroLoopSample()
		{
		}

		protected virtual void StopBonusIntroLoopSample()
		{
		}

		protected virtual void PlayBonusTallySample()
		{
		}

		protected virtual PhantomSample[] GetStoryboardSampleArray()
		{
			return null;
		}

		/// <summary>One of the game's storyboard pieces, never the same twice running.</summary>
		public override PhantomSample GetStoryboardMusicSample()
		{
			PhantomSample[] pSamples = this.GetStoryboardSampleArray();
			// Returns null when the game has no storyboard pieces.
			if (pSamples == null || pSamples.Length == 0)
			{
				return null;
			}
			// The modulo keeps the index inside the array even if the selector's range differs
			// from the array's length, for example when it was set to 0 to 1 because the array was
			// null at setup.
			return pSamples[this.pStoryboardSampleSelector.GetNextIndex() % pSamples.Length];
		}

		//======================================================
		// The bonus queue
		protected virtual bool HasBonusTriggered()
		{
			// Counts every visible bonus symbol on the active set, wherever it landed. With 3
			// needed, two on the first reel and one on the fifth trigger the free spins. A needed
			// count of 0 never triggers.
			return this.GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(this.GetAppropriateReelSet()) > 0 && this.GetTotalNumberOfBonusSymbols(this.GetAppropriateReelSet()) >= this.GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(this.GetAppropriateReelSet());
		}

		protected int GetTotalNumberOfBonusSymbols(int iSetID)
		{
			HydraReelSet pReelSet = this.GetReelSet(iSetID);
			int iCount = 0;
			for (int iReel = 0; iReel < pReelSet.GetNumberOfReels(); iReel++)
			{
				for (int iRow = 1; iRow <= pReelSet.GetNumberOfVisibleRowsForReel(iReel); iRow++)
				{
					HydraSymbol pSymbol = pReelSet.GetHydraSymbolImage(iReel, iRow);
					if (pSymbol != null && pSymbol.IsBonusSymbol())
					{
						iCount++;
					}
				}
			}
			return iCount;
		}

		/// <summary>
		/// A game overrides these to give its spin counts; 0 is returned otherwise.
		/// </summary>
		protected virtual int GetNumberOfFreeSpinsAwarded()
		{
			return 0;
		}

		protected virtual int GetNumberOfRetriggerSpinsAwarded()
		{
			return 0;
		}

		/// <summary>Times in milliseconds; instant spins cut them to 10.</summary>
		protected virtual float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			// Instant spins shorten every round's display to 10 ms; otherwise only the transitions
			// in and out show for a full second.
			if (this.bInstaSpinsEnabled)
			{
				return 10f;
			}
			switch (iBonusID)
			{
			case BONUS_TRANS_IN:	return 1000f;
			case BONUS_TRANS_OUT:	return 1000f;
			default: break;
			}
			return 10f;
		}

		protected virtual float GetTimeToTransitionOutOfForBonus(int iBonusID)
		{
			return 10f;
		}

		protected BonusInformation CreateReelBoostBonusInformation(int iUniqueID, BonusRoundTasks eTaskType, bool bShowTriggeredText, bool bUsePayoutTaskQueue)
		{
			BonusInformation pInfo = new BonusInformation();
			// These rounds keep the HUD and show no line information, and their line is of the
			// specific symbols kind.
			pInfo.bHideHUDItems = false;
			pInfo.bNeedsToShowPaylineInfo = false;
			pInfo.bNeedToShowTriggeredText = bShowTriggeredText;
			pInfo.eTaskType = eTaskType;
			pInfo.iUniqueID = iUniqueID;
			pInfo.fTimeToShowTriggered = this.GetTimeToShowTriggeredForBonus(iUniqueID);
			pInfo.fTimeToTransitionOutOf = this.GetTimeToTransitionOutOfForBonus(iUniqueID);
			pInfo.m_bUsePayoutTaskQueue = bUsePayoutTaskQueue;
			pInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			return pInfo;
		}

		protected virtual void AddHeatMeterBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			this.AddBonusToQueue(this.CreateReelBoostBonusInformation(BONUS_HEAT_METER, BonusRoundTasks.BONUS, false, false), theQueue);
		}

		protected virtual void Add6OAKBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			this.AddBonusToQueue(this.CreateReelBoostBonusInformation(BONUS_6OAK, BonusRoundTasks.BONUS, false, false), theQueue);
		}

		protected virtual void AddSymbolOverlayCleanupToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			this.AddBonusToQueue(this.CreateReelBoostBonusInformation(BONUS_SYMBOL_OVERLAY_CLEANUP, BonusRoundTasks.BONUS, false, false), theQueue);
		}

		protected virtual void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation pInfo = this.CreateReelBoostBonusInformation(BONUS_TRANS_IN, BonusRoundTasks.BONUS, true, false);
			// The transition in and the free spins take the bonus symbols of the active set as
			// their line.
			this.SetWinningLinesForBonus(pInfo, this.GetAppropriateReelSet());
			this.AddBonusToQueue(pInfo, theQueue);
		}

		protected virtual void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation pInfo = this.CreateReelBoostBonusInformation(BONUS_FREE_SPINS, BonusRoundTasks.FREE_SPINS, true, true);
			// The spins won are read when the round is queued and carried in the round's
			// information.
			pInfo.iFreeSpinCount = this.GetNumberOfFreeSpinsAwarded();
			this.SetWinningLinesForBonus(pInfo, this.GetAppropriateReelSet());
			this.AddBonusToQueue(pInfo, theQueue);
		}

		protected virtual void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			this.AddBonusToQueue(this.CreateReelBoostBonusInformation(BONUS_RETRIGGER, BonusRoundTasks.BONUS, true, false), theQueue);
		}

		protected virtual void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			this.AddBonusToQueue(this.CreateReelBoostBonusInformation(BONUS_TRANS_OUT, BonusRoundTasks.BONUS, false, false), theQueue);
		}

		/// <summary>One line holding every visible bonus symbol of the set; it is the bonus's line.</summary>
		protected override void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
		{
			// The line is replaced with a new empty one before the base fills it, so nothing from
			// an earlier line carries over.
			pBonusInfo.line = new WinningLineInfo();
			pBonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			base.SetWinningLinesForBonus(pBonusInfo, iSetIDToQuery);
		}

		/// <summary>
		/// Before the pays: the heat meter, a free spin trigger (the transition in, then the free spins),
		/// the six of a kind celebration and the overlay cleanup.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			// The heat meter is queued first on every spin, so it climbs before any trigger round
			// and before the pays.
			this.AddHeatMeterBonusToQueue(theQueue);
			if (this.HasBonusTriggered() && !this.bTestBaseGameOnly)
			{
				// A trigger during free spins adds spins through the retrigger round instead of
				// starting the free spins again.
				if (!this.m_bDoingFreeSpins)
				{
					this.AddTransInBonusToQueue(theQueue);
					this.AddFreeSpinsBonusToQueue(theQueue);
				}
				else
				{
					this.bHasRetriggered = true;
					this.AddRetriggerBonusToQueue(theQueue);
				}
			}
			// The six of a kind round and the cleanup are queued on every spin; each ends itself
			// at once when it has nothing to do.
			this.Add6OAKBonusToQueue(theQueue);
			this.AddSymbolOverlayCleanupToQueue(theQueue);
		}

		/// <summary>After the last free spin (unless it retriggered) the transition out shows the tally.</summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			// A zero spin count during free spins marks the last spin. bHasRetriggered, set while
			// this spin's pre-pay rounds were queued, stops a last spin that retriggered from
			// queueing the transition out; the retrigger round adds its spins through
			// AdjustNumberOfFreeSpins.
			if (this.m_bDoingFreeSpins && this.m_iNumberOfFreeSpins == 0 && !this.bHasRetriggered)
			{
				this.AddTransOutBonusToQueue(theQueue);
			}
		}

		//======================================================
		// The bonus rounds
		public override void InitBonus()
		{
			base.InitBonus();
			// Rounds with no case here, such as the free spins themselves, get only the base's
			// handling.
			switch (this.GetCurrentBonusID())
			{
			case BONUS_HEAT_METER:				this.InitHeatMeterBonus(); break;
			case BONUS_6OAK:					this.Init6OAKBonus(); break;
			case BONUS_SYMBOL_OVERLAY_CLEANUP:	this.InitSymbolOverlayCleanupBonus(); break;
			case BONUS_TRANS_IN:				this.InitTransInBonus(); break;
			case BONUS_RETRIGGER:				this.InitRetriggerBonus(); break;
			case BONUS_TRANS_OUT:				this.InitTransOutBonus(); break;
			default: break;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			// The shared timers and art advance before the switch, so each round's ActionsComplete
			// check sees this frame's time. The cleanup has no update case because it ends inside
			// its init.
			this.UpdateBonusSprites();
			switch (this.GetCurrentBonusID())
			{
			case BONUS_HEAT_METER:	this.UpdateHeatMeterBonus(); break;
			case BONUS_6OAK:		this.Update6OAKBonus(); break;
			case BONUS_TRANS_IN:	this.UpdateTransInBonus(); break;
			case BONUS_RETRIGGER:	this.UpdateRetriggerBonus(); break;
			case BONUS_TRANS_OUT:	this.UpdateTransOutBonus(); break;
			default: break;
			}
		}

		/// <summary>
		/// The heat meter climbs a step for each winning line of the spin, showing each line's
		/// n of a kind on the pay details as it goes.
		/// </summary>
		protected virtual void InitHeatMeterBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			this.m_eSubGameState = SUB_HEAT_METER;
			this.ResetHeatMeterRects();
			// The lines come from the active set, built from the total bet, the bet per line and
			// whether free spins are running.
			this.pList_CurrentWinningLinesFound = this.GetReelSet(this.GetAppropriateReelSet()).GetDummyPaylines(this.GetTotalBetAmount(true), this.m_iBetPerLine, this.m_bDoingFreeSpins);
			this.currentPaylineShown = 0;
			this.previousPaylineShown = 0;
			this.previousWinningSymbolCount = 0;
			this.bHasPaylineTimerStarted = false;
			this.pSprite_PaylineTimer.ClearActionsQueue();
			// With no lines, no timer is queued and the meters stay hidden; the round then ends
			// when the update sees there is nothing left to show.
			if (this.pList_CurrentWinningLinesFound.Size() > 0)
			{
				this.FadeHeatMeters(fTime, 0f, 1f, 100f);
				this.pSprite_PaylineTimer.QueueDummyAction(fTime, this.bInstaSpinsEnabled ? 1f : this.heatMeterTimePerLine);
			}
		}

		protected virtual void UpdateHeatMeterBonus()
		{
			this.pSprite_PaylineTimer.Update();
			// One line is handled each time the timer completes, and each handled line queues the
			// next wait. Ten lines therefore take about 10 * 250 ms before the round ends.
			if (this.m_eSubGameState != SUB_HEAT_METER || !this.pSprite_PaylineTimer.ActionsComplete())
			{
				return;
			}
			// Past the last line the state is cleared and the round hands control back.
			if (this.currentPaylineShown >= this.pList_CurrentWinningLinesFound.Size())
			{
				this.m_eSubGameState = SUB_NONE;
				this.CheckPayoutStatus();
				return;
			}
			WinningLineInfo pLine = this.pList_CurrentWinningLinesFound.At(this.currentPaylineShown);
			// Lines of other kinds show nothing but still cost one tick.
			if (pLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
			{
				this.pList_nthOfAKindPayline.Add(pLine);
				// Each normal line raises the bar by the meter's height over the line count (192).
				// A 384 high meter rises 2 per line, so ten lines give a bar 20 high, and all 192
				// lines fill it exactly to the meter's top.
				float fStep = this.heatMeterRect.h / (float)this.m_iNumberOfPaylines;
				this.heatMeterY -= fStep;
				this.heatMeterH += fStep;
				// Only the active set's bar rect moves.
				PhantomRect[] pRects = this.m_bDoingFreeSpins ? this.pRect_FSHeatMeterRects : this.heatMeterRects;
				pRects[HEAT_METER_RECT_COUNT - 1].y = this.heatMeterY;
				pRects[HEAT_METER_RECT_COUNT - 1].h = this.heatMeterH;
				if (pLine.winningSymbolCount >= 3)
				{
					this.SwitchToPayDetails(pLine.winningSymbolCount - 3);
					// Example: the third normal line, a five of a kind, shows frame 2 with the
					// text "3" in orange, and sets meter tile 2.
					this.SetPayDetailsFont(this.pList_nthOfAKindPayline.Size().ToString(), this.paylineColors[pLine.winningSymbolCount]);
					this.pSprites_HeatMeter[this.GetAppropriateReelSet()].SetCurrentTile(pLine.winningSymbolCount - 3);
				}
				this.previousWinningSymbolCount = pLine.winningSymbolCount;
			}
			this.previousPaylineShown = this.currentPaylineShown;
			this.currentPaylineShown++;
			this.pSprite_PaylineTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), this.bInstaSpinsEnabled ? 1f : this.heatMeterTimePerLine);
		}

		/// <summary>Lines of six show the six of a kind celebration (one art a count of such lines, five at most).</summary>
		protected virtual void Init6OAKBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iCount = 0;
			// The lines are fetched again here rather than read from the heat meter's list, and a
			// line counts only when it is normal and spans every reel.
			PhantomArrayList<WinningLineInfo> pLines = this.GetReelSet(this.GetAppropriateReelSet()).GetDummyPaylines(this.GetTotalBetAmount(true), this.m_iBetPerLine, this.m_bDoingFreeSpins);
			for (int i = 0; i < pLines.Size(); i++)
			{
				if (pLines.At(i).winningSymbolCount == NUM_REELS && pLines.At(i).winningLineType == WinningLineTypes.NORMAL_PAYLINE)
				{
					iCount++;
				}
			}
			// With no such lines, or with instant spins, the round ends at once.
			if (iCount < 1 || this.bInstaSpinsEnabled)
			{
				this.CheckPayoutStatus();
				return;
			}
			// One line picks art 0 and five or more pick art 4; for example seven lines clamp to
			// index 4. Four or more lines play the other sound.
			int iIndex = (iCount > this.pSprite_6ofAKindComps.Length) ? (this.pSprite_6ofAKindComps.Length - 1) : (iCount - 1);
			this.pSprite_6ofAKindSoundController.QueuePlaySound(fTime, (iCount >= 4) ? this.assetMap_ReelBoost.pSample_4_OF_6_OF_A_KIND : this.assetMap_ReelBoost.pSample_6_OF_A_KIND);
			this.pSprite_6ofAKindComps[iIndex].QueueFade(fTime, 0f, 1f, 250f);
			this.pSprite_6ofAKindComps[iIndex].QueueStartAnimation(fTime);
			// A 1 ms dummy starting 1250 ms from now makes the timer complete roughly 1.25 s after
			// the art starts.
			this.pSprite_6OAKindTimer.QueueDummyAction(fTime + 1250f, 1f);
		}

		/// <summary>The celebration ends with its timer; the art fades.</summary>
		protected virtual void Update6OAKBonus()
		{
			if (this.pSprite_6OAKindTimer.ActionsComplete())
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				for (int i = 0; i < this.pSprite_6ofAKindComps.Length; i++)
				{
					// Only art that is showing fades out. Its fade keeps running after the round
					// ends because UpdateGameObjects keeps updating it.
					if (this.pSprite_6ofAKindComps[i].GetFadeLevel() > 0f)
					{
						this.pSprite_6ofAKindComps[i].ClearActionsQueue();
						this.pSprite_6ofAKindComps[i].QueueFadeFromCurrent(fTime, 0f, 250f);
					}
				}
				this.CheckPayoutStatus();
			}
		}

		protected virtual void InitSymbolOverlayCleanupBonus()
		{
			// Only this list is emptied; the round ends in the same call.
			this.pList_SymbolOverlaySprites.Clear();
			this.CheckPayoutStatus();
		}

		/// <summary>The spins won show with the touch to start button, after the intro loop starts.</summary>
		protected virtual void InitTransInBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			this.m_eSubGameState = SUB_TRANS_IN_WAIT_FOR_TOUCH;
			// Any reel glow and the anticipation sound stop before the free spin art appears.
			this.StopAllAnticipations();
			this.PlayBonusIntroLoopSample();
			this.assetMap_ReelBoost.pSample_SymbolTransition.Play();
			this.pSprite_FSA_Text.SetText(this.GetNumberOfFreeSpinsAwarded().ToString());
			this.pSprite_FSAwarded.QueueFade(fTime, 0f, 1f, 250f);
			this.pSprite_FSA_Text.QueueFade(fTime, 0f, 1f, 250f);
			this.pSprite_FSButtonUnderlay.QueueFade(fTime, 0f, 1f, 250f);
			this.pSprite_TransitionDummy.ClearActionsQueue();
			// The 500 ms wait means a touch only counts after the awarded art has had time to
			// show.
			this.pSprite_TransitionDummy.QueueDummyAction(fTime, this.bInstaSpinsEnabled ? 1f : 500f);
		}

		/// <summary>
		/// A touch (or instant spins) starts the free spins: the button flashes, the reels scale
		/// away under a white flash, and the round ends once the flash is up.
		/// </summary>
		protected virtual void UpdateTransInBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// Both the wait and a released mouse button are needed, unless instant spins skip the
			// touch.
			if (this.m_eSubGameState == SUB_TRANS_IN_WAIT_FOR_TOUCH && this.pSprite_TransitionDummy.ActionsComplete() && (PhantomUtil.IsMouseButtonUp() || this.bInstaSpinsEnabled))
			{
				this.m_eSubGameState = SUB_TRANS_IN_TRANSITION;
				this.StopBonusIntroLoopSample();
				this.assetMap_ReelBoost.pSample_StartButton.Play();
				// The hit art flashes for 125 ms in and 125 ms out, and the underlay starts fading
				// as the flash peaks.
				this.pSprite_FSButtonHit.QueueFade(fTime, 0f, 1f, 125f);
				this.pSprite_FSButtonHit.QueueFade(fTime + 125f, 1f, 0f, 125f);
				this.pSprite_FSButtonUnderlay.QueueFadeFromCurrent(fTime + 125f, 0f, 125f);
				this.pSprite_FSAwarded.QueueFadeFromCurrent(fTime, 0f, 250f);
				this.pSprite_FSA_Text.QueueFadeFromCurrent(fTime, 0f, 250f);
				this.pSlotCelebrationManager.StartFreeSpinMusic();
				// The round waits 750 ms more, or 1 ms with instant spins, before finishing.
				this.RestartTransitionDummy(fTime, this.bInstaSpinsEnabled ? 1f : 750f);
			}
			else if (this.m_eSubGameState == SUB_TRANS_IN_TRANSITION && this.pSprite_TransitionDummy.ActionsComplete())
			{
				this.m_eSubGameState = SUB_TRANS_IN_DONE;
				this.CheckPayoutStatus();
			}
		}

		private void RestartTransitionDummy(float fTime, float fDuration)
		{
			// Clearing first means ActionsComplete waits for the new duration rather than a
			// shorter one still queued.
			this.pSprite_TransitionDummy.ClearActionsQueue();
			this.pSprite_TransitionDummy.QueueDummyAction(fTime, fDuration);
		}

		/// <summary>The retrigger's spins are added and shown for a while.</summary>
		protected virtual void InitRetriggerBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iSpins = this.GetNumberOfRetriggerSpinsAwarded();
			this.m_eSubGameState = SUB_RETRIGGER_SHOW;
			// The spins are added as the round starts; the spin count text sprite is shared with
			// the transition in.
			this.AdjustNumberOfFreeSpins(iSpins, true);
			this.pSprite_FSA_Text.SetText(iSpins.ToString());
			this.pSprite_MoreSpins.QueueFade(fTime, 0f, 1f, 250f);
			this.pSprite_FSA_Text.QueueFade(fTime, 0f, 1f, 250f);
			// Shows for 2 s, or 1 ms with instant spins.
			this.RestartTransitionDummy(fTime, this.bInstaSpinsEnabled ? 1f : 2000f);
		}

		protected virtual void UpdateRetriggerBonus()
		{
			if (this.m_eSubGameState == SUB_RETRIGGER_SHOW && this.pSprite_TransitionDummy.ActionsComplete())
			{
				this.m_eSubGameState = SUB_NONE;
				this.HideBonusSprites();
				this.CheckPayoutStatus();
			}
		}

		/// <summary>The free spins' win shows on the tally before the base reels come back.</summary>
		protected virtual void InitTransOutBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			this.m_eSubGameState = SUB_TRANS_OUT_TALLY;
			this.PlayBonusTallySample();
			// The whole free spin win is formatted as cash or credits by the game's display
			// setting.
			this.pSprite_TallyText.SetText(PhantomSlotUtil.GetCreditsString(this.m_i64FreeSpinWinAmount, SlotMachineDenominations.PENNY, this.m_bShowAsCash, false, !this.m_bShowAsCash, this.m_iBetPerLine));
			this.pSprite_TallyFrame.QueueFade(fTime, 0f, 1f, 250f);
			this.pSprite_TallyText.QueueFade(fTime, 0f, 1f, 250f);
			// The tally shows for 3 s, or 1 ms with instant spins.
			this.RestartTransitionDummy(fTime, this.bInstaSpinsEnabled ? 1f : 3000f);
		}

		protected virtual void UpdateTransOutBonus()
		{
			if (this.m_eSubGameState == SUB_TRANS_OUT_TALLY && this.pSprite_TransitionDummy.ActionsComplete())
			{
				this.m_eSubGameState = SUB_NONE;
				// The art is hidden before the round ends, so nothing of it shows once the base
				// reels come back.
				this.HideBonusSprites();
				this.CheckPayoutStatus();
			}
		}

		protected virtual void HideBonusSprites()
		{
			PhantomSprite[] pSprites = new PhantomSprite[] { this.pSprite_FSAwarded, this.pSprite_FSA_Text, this.pSprite_FSButtonUnderlay, this.pSprite_FSButtonOverlay, this.pSprite_FSButtonHit, this.pSprite_MoreSpins, this.pSprite_TallyFrame, this.pSprite_TallyText };
			for (int i = 0; i < pSprites.Length; i++)
			{
				// Queues are cleared before the fade level is set to 0, so no queued fade can
				// bring a sprite back.
				pSprites[i].ClearActionsQueue();
				pSprites[i].SetFadeLevel(0f);
			}
		}

		protected virtual void UpdateBonusSprites()
		{
			// These sprites advance only while a round runs; the pay details, the meters and the
			// six of a kind art advance in UpdateGameObjects instead.
			this.pSprite_TransitionDummy.Update();
			this.pSprite_6OAKindTimer.Update();
			this.pSprite_6ofAKindSoundController.Update();
			this.pSprite_FSAwarded.Update();
			this.pSprite_FSA_Text.Update();
			this.pSprite_FSButtonUnderlay.Update();
			this.pSprite_FSButtonOverlay.Update();
			this.pSprite_FSButtonHit.Update();
			this.pSprite_MoreSpins.Update();
			this.pSprite_TallyFrame.Update();
			this.pSprite_TallyText.Update();
		}

		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			// The free spin art is drawn over whatever the base draws for the round.
			this.pSprite_FSAwarded.Draw();
			this.pSprite_FSA_Text.Draw();
			this.pSprite_FSButtonUnderlay.Draw();
			this.pSprite_FSButtonOverlay.Draw();
			this.pSprite_FSButtonHit.Draw();
			this.pSprite_MoreSpins.Draw();
			this.pSprite_TallyFrame.Draw();
			this.pSprite_TallyText.Draw();
		}

		//======================================================
		// Updating and drawing
		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			// The scaling control must advance every frame, since the celebrations drive the reel
			// size through it.
			this.pControlSprite_ReelScaling.Update();
			this.pSprite_DummyTimer.Update();
			this.pSprite_PayDetailsSprite.Update();
			this.pSprite_PayDetailsText.Update();
			this.pSprite_HeatMeterSparkle.Update();
			for (int i = 0; i < this.pSprites_HeatMeter.Length; i++)
			{
				this.pSprites_HeatMeter[i].Update();
			}
			for (int i = 0; i < this.pSprite_6ofAKindComps.Length; i++)
			{
				this.pSprite_6ofAKindComps[i].Update();
			}
			// the anticipation glows sit on their reels
			for (int iSet = 0; iSet < 2; iSet++)
			{
				for (int iReel = 0; iReel < NUM_REELS; iReel++)
				{
					// Each glow is moved to its reel's centre every frame, for both sets,
					// including the inactive one.
					PhantomPoint pMid = this.GetReelRect(iSet, iReel).Center();
					this.assetMap_ReelBoost.pSystem_ReelGlow[iSet][iReel].Update(pMid.x, pMid.y);
				}
			}
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			// Only the active set's meter is drawn, so the free set's meter shows during free
			// spins.
			this.pSprites_HeatMeter[this.GetAppropriateReelSet()].Draw();
			this.pSprite_HeatMeterSparkle.Draw();
			this.pSprite_PayDetailsSprite.Draw();
			this.pSprite_PayDetailsText.Draw();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			for (int i = 0; i < this.pSprite_6ofAKindComps.Length; i++)
			{
				this.pSprite_6ofAKindComps[i].Draw();
			}
			for (int iReel = 0; iReel < NUM_REELS; iReel++)
			{
				this.assetMap_ReelBoost.pSystem_ReelGlow[this.GetAppropriateReelSet()][iReel].Draw();
			}
			// The white box is drawn last in this layer, so the flash covers the six of a kind art
			// and the glows.
			this.pSprite_WhiteBox.Draw();
		}
	}
}
