/*
 * Runs a five-reel, 30-payline slot game on the HydraReelSlotGame framework, with one reel set for
 * the base game and one for free spins. It adds its own sprites, sounds, cheat buttons and bonus
 * sequences. The init overrides build the asset maps, math model, symbols, paylines and reel sets,
 * and the base class calls them in turn. After each spin, the pre-pay and post-pay queue builders
 * push BonusInformation entries whose iUniqueID picks a branch in InitBonus and UpdateBonus. Those
 * branches queue timed sprite actions and per-frame ChinaRiverAction objects, which
 * RenderGameOverlay ticks and draws. Each branch calls CheckPayoutStatus once its timer or tap
 * condition is met.
 */
using System;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiverHD;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiver
{
	/// <summary>
	/// The ChinaRiverSlotGame.
	/// </summary>
	public class ChinaRiverSlotGame : HydraReelSlotGame
	{
		#region Protected Constants

		/// <summary>
		/// Reference resolution in pixels. Pixel offsets are divided by these values to get the
		/// normalized 0–1 coordinates that the coords tables use; for example, 4 px / 720 ≈ 0.0056.
		/// </summary>
		protected const float SCREEN_WIDTH = 1280f;
		protected const float SCREEN_HEIGHT = 720f;

		/// <summary>
		/// Reel plate nudge in pixels and vertical scale factor, both applied in
		/// InitBaseGameCoords. 1026f/1000f is 1.026, which stretches the plate 2.6% taller.
		/// </summary>
		protected const float REELPLATE_OFFSET_Y = 4f;
		protected const float REELPLATE_SCALE_Y = 1026f/1000f;

		/// <summary>
		/// Milliseconds, like every time value here, because all timers compare against
		/// PhantomGetTimeMS. It is handed to the paychart as its move duration.
		/// </summary>
		protected const float fPaychartMoveDuration = 250f;

		/// <summary>
		/// Zero makes FadeOutFreeGamesSprites queue the fade and the hide for the same instant, so
		/// the banner and total sprites vanish at once.
		/// </summary>
		protected const float fFreeGamesReelPlateFadeDuration = 0f;
		/// <summary>
		/// Used twice: InitFreeGamesTransOut adds it after the trans-out blossoms, and
		/// IsBonusOutroMusicAlmostComplete treats the last this-many ms of the outro music as
		/// already done.
		/// </summary>
		protected const float fFreeGamesOutroMusicPadding = 1500f;

		/// <summary>
		/// Delay between the blossom particles starting and the blossom tile map starting in
		/// BlowInBlossoms. It is also the free spins task's fTimeToTransitionOutOf when insta spins
		/// are off.
		/// </summary>
		protected const float fBlossomsTileMapDelay = 100f;
		/// <summary>
		/// Playback rate of the blossom tile map. InitPhantomSprites also uses it to turn the frame
		/// count into the cover and reveal durations.
		/// </summary>
		protected const float fBlossomsTileMapFps = 12f;

		/// <summary>
		/// These three stay zero until InitPhantomSprites measures the loaded blossom assets, so
		/// BlowInBlossoms gives zero-length timings if it runs before that.
		/// </summary>
		protected float fBlossomsAnimCoverScreenDuration = 0f;
		protected float fBlossomsAnimRevealScreenDuration = 0f;
		protected float fBlossomsParticlesDuration = 0f;

		/// <summary>
		/// Pixel tweaks (x, y, w, h) for reels 0–4, which GetRectForReel turns into normalized
		/// units. For example, reel 0 moves right by 2/1280 = 0.0015625, and every reel grows by
		/// 8/720 ≈ 0.011 in height.
		/// </summary>
		protected static PhantomRect[] REEL_ADJUSTMENTS = new PhantomRect[]
		{
			new PhantomRect(2f, 0f, 0f, 8f),
			new PhantomRect(1f, 0f, 0f, 8f),
			new PhantomRect(1f, 0f, 0f, 8f),
			new PhantomRect(0f, 0f, 0f, 8f),
			new PhantomRect(-1f, 0f, 0f, 8f),
		};

		#endregion

		// Nested class for carrying data during free spins transition
		protected class ChinaRiverTransitionData
		{
			/// <summary>
			/// Sprite whose action queue spans the whole blossom animation. Both transitions queue
			/// their music on it.
			/// </summary>
			private PhantomSprite pSprite;
			/// <summary>
			/// Time from the start of the transition until the blossoms cover the screen, then time
			/// from that point until the particles finish. Both are in ms and are computed by
			/// BlowInBlossoms.
			/// </summary>
			private float fCoverDuration;
			private float fRevealDuration;

			public ChinaRiverTransitionData(PhantomSprite pPrimarySprite, float fCoverScreenDuration, float fRevealScreenDuration)
			{
				pSprite = pPrimarySprite;
				fCoverDuration = fCoverScreenDuration;
				fRevealDuration = fRevealScreenDuration;
			}

			public PhantomSprite GetPrimarySprite()
			{
				return pSprite;
			}

			public float GetCoverScreenDuration()
			{
				return fCoverDuration;
			}

			public float GetRevealScreenDuration()
			{
				return fRevealDuration;
			}
		}

		/// <summary>
		/// Abstract class to handle all per-frame tasks (queue) for animation
		/// </summary>
		protected abstract class ChinaRiverAction
		{
			/// <summary>
			/// Every action lives in pList_Actions. Each frame, RenderGameOverlay calls Update and
			/// then IsComplete, and drops the action the first time IsComplete is true, so a last
			/// Update always runs before removal.
			/// </summary>
			protected ChinaRiverAction()
			{

			}

			public abstract void Update();

			public abstract bool IsComplete();
		}

		/// <summary>
		/// Handles incrementing a text string by a specified amount
		/// </summary>
		protected class ChinaRiverNumberIncrementer : ChinaRiverAction
		{
			readonly PhantomSprite pSprite;
			readonly PhantomSample pTriggerSample;
			/// <summary>
			/// Read from the sprite's text when the incrementer is built, so that text must already
			/// be a plain integer or long.Parse throws. Callers set it to "0" first, or leave the
			/// unformatted output of an earlier banner incrementer.
			/// </summary>
			readonly long iStartNum;
			/// <summary>
			/// Amount to add over the run, stored as a double so Update can scale it by a
			/// fractional percent.
			/// </summary>
			readonly double dRange;
			readonly float fStartTime;
			readonly float fEndTime;
			readonly ValueToStringDelegate funcValueToString;

			/// <summary>
			/// Makes the trigger sample play once only, on the first Update after fStartTime; a
			/// null sample is skipped.
			/// </summary>
			bool bTriggerSamplePlayed = false;

			/// <summary>
			/// Optional formatter for the displayed number. When it is null, Update shows the plain
			/// long via ToString.
			/// </summary>
			public delegate string ValueToStringDelegate(long lValue);

			public ChinaRiverNumberIncrementer(PhantomSprite pSprite, PhantomSample pTriggerSample, long iIncrementNum, float fStartTime,
				float fDuration)
				: this(pSprite, pTriggerSample, iIncrementNum, fStartTime, fDuration, null)
			{

			}

			/// <summary>
			/// End time is start plus duration. A zero duration therefore jumps straight from the
			/// start value to the final value once the start time has passed.
			/// </summary>
			public ChinaRiverNumberIncrementer(PhantomSprite pSprite, PhantomSample pTriggerSample, long iIncrementNum, float fStartTime,
				float fDuration, ValueToStringDelegate funcValueToString)
			{
				this.pSprite = pSprite;
				this.pTriggerSample = pTriggerSample;
				this.iStartNum = long.Parse(this.pSprite.GetText());
				this.dRange = (double)iIncrementNum;
				this.fStartTime = fStartTime;
				this.fEndTime = this.fStartTime + fDuration;
				this.funcValueToString = funcValueToString;
			}

			public override void Update()
			{
				// Percent stays 0 until fStartTime, so the sprite keeps showing the start value
				// before the count begins.
				double dPercent = 0;
				float fTime = PhantomUtil.PhantomGetTimeMS();

				// Past the end, the percent is pinned to 1, so the final value is exact however
				// the frames fall.
				if (fTime > fEndTime) {
					dPercent = 1;
				}
				else if (fTime > fStartTime) {
					if (bTriggerSamplePlayed == false) {
						bTriggerSamplePlayed = true;
						if (pTriggerSample != null) {
							pTriggerSample.Play();
						}
					}
					// Linear progress. Example: start 0, add 10, window 1000–1500 ms. At 1250 ms
					// the percent is 0.5, and the text becomes 0 + Round(5) = 5.
					dPercent = (fTime - fStartTime) / (fEndTime - fStartTime);
				}

				// Math.Round defaults to rounding halves to the even neighbour, so a scaled value
				// of 2.5 shows as 2.
				long lCurrentDisplayValue = iStartNum + (long)Math.Round(dPercent * dRange);
				string strCurrentDisplayText = funcValueToString != null ? funcValueToString(lCurrentDisplayValue) : lCurrentDisplayValue.ToString();

				this.pSprite.SetText(strCurrentDisplayText);
			}

			/// <summary>
			/// True only strictly after the end time. RenderGameOverlay removes the action in the
			/// frame this first holds.
			/// </summary>
			public override bool IsComplete()
			{
				return PhantomUtil.PhantomGetTimeMS() > fEndTime;
			}

			/// <summary>
			/// Lets EndFreeGamesCountUp find and drop the incrementers that write to a given
			/// sprite.
			/// </summary>
			public PhantomSprite GetTarget()
			{
				return pSprite;
			}
		}

		/// <summary>
		/// Handles a specified sample repeating a specified number of recurrences at regular intervals
		/// </summary>
		protected class ChinaRiverSampleRepeater : ChinaRiverAction
		{
			/// <summary>
			/// Plays one sample nRepeatCount times, fPlayTime ms apart. Each play is restarted from
			/// fOffset ms into the sample.
			/// </summary>
			readonly PhantomSample pSample;
			readonly float fOffset;
			readonly float fPlayTime;
			readonly int nRepeatCount;

			/// <summary>
			/// Next time a play is due. It advances by fPlayTime after each play, and at most one
			/// play happens per Update, so a long frame gap delays later plays instead of stacking
			/// them.
			/// </summary>
			float fTriggerTime;
			int nRepeats = 0;

			public ChinaRiverSampleRepeater(PhantomSample pSample, float fStartTime, float fOffset, float fPlayTime, int nRepeatCount)
			{
				this.pSample = pSample;
				this.fOffset = fOffset;
				this.fPlayTime = fPlayTime;
				this.nRepeatCount = nRepeatCount;
				this.fTriggerTime = fStartTime;
			}

			public override void Update()
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();

				// Example: start 1000, play time 125, count 3. Plays fire on the first frames
				// after 1000, 1125 and 1250 ms, and the repeater then reports complete.
				if (fTime > fTriggerTime && nRepeats < nRepeatCount) {
					fTriggerTime += fPlayTime;
					++nRepeats;

					// Rewinds the sample to fOffset ms (rounded to an int) before each play, so
					// every repeat sounds the same.
					pSample.SetCurrentPosMS(UnityEngine.Mathf.RoundToInt(fOffset));
					pSample.Play();
				}
			}

			/// <summary>
			/// A repeat count of zero or less is complete at once and never plays.
			/// </summary>
			public override bool IsComplete()
			{
				return nRepeats >= nRepeatCount;
			}

		}

		// Extra field required for correctly displaying free game winning lines
		protected class ChinaRiverFreeGameWinningLine : WinningLineInfo
		{
			/// <summary>
			/// Free spins this line awards. The queue builders sum these into iFreeSpinCount, and
			/// the count-up adds each line's amount to the banner in turn.
			/// </summary>
			public int nFreeGames = 0;

			/// <summary>
			/// Copies every display field of the source line so the reel set can cycle it like any
			/// winning line. Symbol types and symbols of interest are appended to this instance's
			/// own lists one by one.
			/// </summary>
			public ChinaRiverFreeGameWinningLine(WinningLineInfo lineInfo, int nFreeGames)
			{
				// Grab everything from the original winning line
				this.winningLineType = lineInfo.winningLineType;
				this.paylineIndex = lineInfo.paylineIndex;
				this.winningSymbolCount = lineInfo.winningSymbolCount;
				this.creditsWon = lineInfo.creditsWon;
				for(int i = 0; i < lineInfo.winningSymbolTypes.Size(); ++i) {
					this.winningSymbolTypes.Add(lineInfo.winningSymbolTypes.At(i));
				}
				for (int i = 0; i < lineInfo.symbolsOfInterest.Size(); ++i) {
					this.symbolsOfInterest.Add(lineInfo.symbolsOfInterest.At(i));
				}
				this.text = lineInfo.text;
				this.payboxColor = lineInfo.payboxColor;
				this.isBackwardPayline = lineInfo.isBackwardPayline;
				this.iReelSet = lineInfo.iReelSet;
				this.SetSymbolsInPayline(lineInfo.GetSymbolsInPayline());
				this.SetWinningHydraSymbol(lineInfo.GetWinningHydraSymbol());
				this.bUsePayboxes = lineInfo.bUsePayboxes;
				this.iPaylineMultiplier = lineInfo.iPaylineMultiplier;
				// Keep the number of free games
				this.nFreeGames = nFreeGames;
			}
		}

		/// <summary>
		/// Initializes a new instance of the game
		/// </summary>
		public ChinaRiverSlotGame()
		{

		}

		/// <summary>
		/// Gets the name of the slot.
		/// </summary>
		/// <returns>The slot name.</returns>
		public override string GetSlotName()
		{
			return "China River";
		}

		public override PhantomSample GetIntroMusic()
		{
			return this.assetMap_ChinaRiver.pSample_IntroMusic;
		}

		/// <summary>
		/// Gets the Bonus Stats name.
		/// </summary>
		/// <param name="iUniqueID">The Unique ID.</param>
		/// <returns>The Bonus Stats name.</returns>
		public static string GetBonusStatsName(int iUniqueID)
		{
			// Only ID 0 has a stats name. Every other ID falls through to string.Empty.
			switch(iUniqueID) {
			case 0: return "Free Spins";
			default:
				break;
			}
			return string.Empty;
		}

		/// <summary>
		/// Gets the Payglass draw rectangle - this is an empty stack
		/// </summary>
		/// <returns>The draw rectangle (pixel values), or null if not utilizing a Payglass.</returns>
		public PhantomRect GetPayglassDrawRect()
		{
			// Rect 1 of the game's coords table. InitPaycharts clips the help pages to it.
			return this.assetMap_ChinaRiver.pCoords.GetRect(1);
		}

		/// <summary>
		/// Inits the cheat window.
		/// </summary>
		protected override void InitCheatWindow()
		{
			// Base runs first so pCheatWindow exists before the free-spin cheat and the custom
			// buttons are added to it.
			base.InitCheatWindow();

			int k, i;
			// Both modes ([0] normal, [1] free) get the same fixed stop for each reel, one stop
			// per reel in a one-element array.
			int[][][] iArrayCheat = new int[2][][];  // index [normal/free][reel][null,null,null,pos,symbol]
			for (k = 0; k < iArrayCheat.Length; ++k)
			{
				iArrayCheat[k] = new int[5][];
				for (i = 0; i < 5; ++i)
				{
					iArrayCheat[k][i] = new int[1];
				}
				iArrayCheat[k][0][0] = 0;
				iArrayCheat[k][1][0] = 40;
				iArrayCheat[k][2][0] = 21;
				iArrayCheat[k][3][0] = 0;
				iArrayCheat[k][4][0] = 8;
			}
			pCheatWindow.ActivateFreeSpinCheat(iArrayCheat);

			// The toggle buttons (last argument true) read GetLastCustomButtonIndex right after
			// being added, because their Refresh methods recolor or relabel the button by that
			// stored index.
			pCheatWindow.AddCustomCheat("TriggerFreeSpins", TriggerFreeSpinsCheat, false);
			pCheatWindow.AddCustomCheat("TriggerFiveOfAKind", TriggerFiveOfAKind, false);
			pCheatWindow.AddCustomCheat("TriggerClumps", TriggerClumps, false);
			pCheatWindow.AddCustomCheat("TestFreeGameTransitions", TriggerTestFreeGameTransitions, true);
			iTestFreeGameTransitionsIndex = pCheatWindow.GetLastCustomButtonIndex();
			RefreshTriggerTestFreeGamesTransitionsButton();
			pCheatWindow.AddCustomCheat("ClumpsLockedWhenCheating", TriggerClumpsLockedWhenCheating, true);
			iClumpsLockedWhenCheatingIndex = pCheatWindow.GetLastCustomButtonIndex();
			RefreshClumpsLockedWhenCheatingButton();
			pCheatWindow.AddCustomCheat("ClumpsForced: Off", TriggerClumpsForcedToSymbol, true);
			this.iClumpsForcedToSymbolIndex = pCheatWindow.GetLastCustomButtonIndex();
			RefreshClumpsForcedToSymbolButton();
		}

		private void TriggerFreeSpinsCheat(ButtonEvent e)
		{
			// bail if we are doing free spins
			if (this.m_bDoingFreeSpins || this.bTestFreeSpins) {
				return;
			}

			int i;
			int[][] iArrayCheat = new int[5][];
			iArrayCheat[0] = new int[1];
			iArrayCheat[1] = new int[1];
			iArrayCheat[2] = new int[1];
			iArrayCheat[3] = new int[1];
			iArrayCheat[4] = new int[1];

			// Always the base reel set. The early return already ruled out free spins, where set 1
			// would be in play.
			HydraReelSet reelSet = this.pListReelSets.At(0);

			// Symbol 11 is the bonus symbol in InitSymbolLists, so reels 0–2 each land a bonus
			// while reels 3 and 4 stop at random.
			iArrayCheat[0][0] = reelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(11);
			iArrayCheat[1][0] = reelSet.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(11);
			iArrayCheat[2][0] = reelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(11);
			iArrayCheat[3][0] = reelSet.GetReel(3).GetRandomReelStop();
			iArrayCheat[4][0] = reelSet.GetReel(4).GetRandomReelStop();

			// Reels are moved to the chosen stops, the same stops are handed to CheatAllReels, and
			// SetReelsToCheat arms them. The five cheat methods all follow this order.
			for(i = 0; i < reelSet.GetNumberOfReels(); ++i) {
				reelSet.GetReel(i).SetReelPosition(iArrayCheat[i][0]);
			}

			reelSet.CheatAllReels(iArrayCheat);

			reelSet.SetReelsToCheat();
		}

		private void TriggerFiveOfAKind(ButtonEvent e)
		{
			// bail if we are doing free spins
			if (this.m_bDoingFreeSpins || this.bTestFreeSpins) {
				return;
			}

			int i;
			int[][] iArrayCheat = new int[5][];
			iArrayCheat[0] = new int[1];
			iArrayCheat[1] = new int[1];
			iArrayCheat[2] = new int[1];
			iArrayCheat[3] = new int[1];
			iArrayCheat[4] = new int[1];

			// Chooses the reel set for the current mode. After the early return, that is set 0.
			int setId = this.GetAppropriateReelSet();
			HydraReelSet reelSet = this.pListReelSets.At(setId);

			// Reels 0–2 land symbol 1 and reels 3–4 land symbol 0, the wild, so symbol 1 can
			// complete a five-symbol line.
			iArrayCheat[0][0] = reelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(1);
			iArrayCheat[1][0] = reelSet.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(1);
			iArrayCheat[2][0] = reelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(1);
			iArrayCheat[3][0] = reelSet.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(0);
			iArrayCheat[4][0] = reelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(0);

			for (i = 0; i < reelSet.GetNumberOfReels(); ++i) {
				reelSet.GetReel(i).SetReelPosition(iArrayCheat[i][0]);
			}

			reelSet.CheatAllReels(iArrayCheat);

			reelSet.SetReelsToCheat();
		}

		private void TriggerClumps(ButtonEvent e)
		{
			// bail if we are doing free spins
			if (this.m_bDoingFreeSpins || this.bTestFreeSpins) {
				return;
			}

			int i;
			int[][] iArrayCheat = new int[5][];
			iArrayCheat[0] = new int[1];
			iArrayCheat[1] = new int[1];
			iArrayCheat[2] = new int[1];
			iArrayCheat[3] = new int[1];
			iArrayCheat[4] = new int[1];

			int setId = this.GetAppropriateReelSet();
			HydraReelSet reelSet = this.pListReelSets.At(setId);

			// Each stop comes from the math model's clump stop for this set and reel, then is
			// applied and cheated like the other cheats.
			for (i = 0; i < reelSet.GetNumberOfReels(); ++i) {
				iArrayCheat[i][0] = (this.mathModel as ChinaRiverMathClass).GetClumpReelStop(setId, i);
				reelSet.GetReel(i).SetReelPosition(iArrayCheat[i][0]);
			}

			reelSet.CheatAllReels(iArrayCheat);

			reelSet.SetReelsToCheat();
		}

		private void TriggerTestFreeGameTransitions(ButtonEvent e)
		{
			// Each press flips the flag, and the button color follows it through the refresh.
			this.bTestFreeGamesTransitions = !this.bTestFreeGamesTransitions;
			RefreshTriggerTestFreeGamesTransitionsButton();

			// bail if we are doing free spins
			if (this.bTestFreeGamesTransitions && !m_bDoingFreeSpins &&
				!this.pListReelSets.At(0).AnyReelIsSpinning()) {
				// Turning the test on in the base game, while set 0 is idle, arms the free-spins
				// cheat at once so the next spin triggers free games.
				TriggerFreeSpinsCheat(e);
			}
		}

		private void RefreshTriggerTestFreeGamesTransitionsButton()
		{
			pCheatWindow.SetCheatTextColor(this.iTestFreeGameTransitionsIndex, this.bTestFreeGamesTransitions);
		}

		private void TriggerClumpsLockedWhenCheating(ButtonEvent e)
		{
			// Toggles whether ResetSpinBasedVariables locks the clump symbol on spins where the
			// reels are cheating.
			this.bClumpsLockedWhenCheating = !this.bClumpsLockedWhenCheating;
			RefreshClumpsLockedWhenCheatingButton();
		}

		private void RefreshClumpsLockedWhenCheatingButton()
		{
			pCheatWindow.SetCheatTextColor(this.iClumpsLockedWhenCheatingIndex, this.bClumpsLockedWhenCheating);
		}

		private void TriggerClumpsForcedToSymbol(ButtonEvent e)
		{
			// Cycles 0..11 and wraps. Pressing at 11 gives 12, which resets to 0 and relabels the
			// button "Off".
			++this.iClumpsForcedToSymbol;
			if (this.iClumpsForcedToSymbol >= 12) {
				this.iClumpsForcedToSymbol = 0;	// none symbol
			}
			RefreshClumpsForcedToSymbolButton();
		}

		private void RefreshClumpsForcedToSymbolButton()
		{
			// Values of zero or below read "Off"; any other value shows the forced symbol number.
			this.pCheatWindow.SetCheatText(this.iClumpsForcedToSymbolIndex, "Clumps Forced: " +
				(this.iClumpsForcedToSymbol <= 0 ? "Off" : this.iClumpsForcedToSymbol.ToString()));
		}

		/// <summary>
		/// Executed just prior to loading the game's assets
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// we only have one dedicated number of paylines
			m_iNumberOfPaylines = 30;

			// Every one of the 30 paylines is always bet.
			m_iPaylinesBetCount = m_iNumberOfPaylines;

			// Preferring our config default bet per line
			m_iBetPerLine = CONFIG_defaultBetPerLine;
		}

		/// <summary>
		/// Instantiates the asset map
		/// </summary>
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			// Two asset maps are registered: the shared Velranex base (dashboard, help interface,
			// coin particles) and the game-specific one. Later init methods read textures, coords
			// and samples from both.
			assetMap_VelranexBase = new HydraVelranexAssetMap(atlas);
			assetMapManager.Add(assetMap_VelranexBase);
			assetMap_ChinaRiver = new ChinaRiverAssetMap(atlas);
			assetMapManager.Add(assetMap_ChinaRiver);
		}

		/// <summary>
		/// Initializes the precise coordinates to which to draw things while in a Check/Cash Out situation
		/// </summary>
		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();

			// nudge the reel plate down a bit, as it's being fed from Velranex's .png atlas
			PhantomRect rector = this.assetMap_ChinaRiver.pCoords.GetRect(0);
			// Moves the reel plate rect down by 4/720 ≈ 0.0056 in normalized units, then writes it
			// back into slot 0 of the base coords.
			rector.y += REELPLATE_OFFSET_Y / SCREEN_HEIGHT;
			this.pList_HydraBaseCoords.ReplaceAt(0, rector);

			// reelPlateYScale is static on HydraReelSlotGame, so every call multiplies it by 1.026
			// again.
			HydraReelSlotGame.reelPlateYScale *= REELPLATE_SCALE_Y;
		}

		/// <summary>
		/// Initializes the instance of a SlotGameMathClass object that contains slot machine RTP calculations.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();
			// Must run before InitSymbolLists and InitReelSets, which read symbol pays and reel
			// probabilities from this model.
			this.mathModel = new ChinaRiverMathClass();
			mathModel.SetMathLoader(assetMap_ChinaRiver.pMaths);
			mathModel.InitMathVars();
		}

		/// <summary>
		/// Create a PhantomPixelEngine texture that is cached during Attract mode.
		/// </summary>
		public override void InitPhantomTextures()
		{
			// let the base class do its thing, first
			base.InitPhantomTextures();

			// now do my thing
			reelPlateDrawable = assetMap_ChinaRiver.pTexture_ReelPlateDrawable;
			// The game's reel plate textures are assigned after the base call, replacing any the
			// base set.
			freeSpinReelPlateDrawable = assetMap_ChinaRiver.pTexture_FSReelPlateDrawable;
		}

		/// <summary>
		/// Create a PhantomSprite that draws a texture.
		/// </summary>
		public override void InitPhantomSprites()
		{
			// let the base class do its thing, first
			base.InitPhantomSprites();

			// now do my thing
			int i;
			// Coord entries for the four reel plate border sprites, listed in border index order
			// 0–3.
			int[] iCoordIndex = { 23, 20, 22, 21 };
			for (i = 0; i < 4; ++i)
			{
				InitBorderSprite(i, assetMap_ChinaRiver.pTextures_ReelPlateBorders[i], assetMap_ChinaRiver.pCoords.GetMidPoint(iCoordIndex[i]));
			}

			// Every overlay sprite is created hidden. Bonus handlers show it through queued
			// actions, and RenderGameOverlay updates and draws it each frame.
			this.pSprite_FiveOfAKind.CreateFromAnimatingTileMap(assetMap_ChinaRiver.aeComp_FiveOfAKind);
			this.pSprite_FiveOfAKind.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
			this.pSprite_FiveOfAKind.SetVisible(false);

			this.pSprite_BigWinBackground.CreateFromPhantomTexture(assetMap_ChinaRiver.pTexture_BigWinBackground);
			this.pSprite_BigWinBackground.SetMidPosition(assetMap_ChinaRiver.pCoords.GetMidPoint(15));
			this.pSprite_BigWinBackground.SetVisible(false);

			this.pSprite_FreeGames_Banner.CreateFromPhantomTexture(assetMap_ChinaRiver.pTexture_FreeGames_Banner);
			this.pSprite_FreeGames_Banner.SetMidPosition(assetMap_ChinaRiver.pCoords.GetMidPoint(6));
			this.pSprite_FreeGames_Banner.SetVisible(false);

			this.pSprite_FreeGames_BannerText.CreateFromText(string.Empty, assetMap_ChinaRiver.pFont_SmallFGNumberFont);
			this.pSprite_FreeGames_BannerText.SetMidPosition(assetMap_ChinaRiver.pCoords.GetMidPoint(7));
			// Text sprites are limited to the width of their coord rect, so long numbers stay
			// inside the artwork.
			this.pSprite_FreeGames_BannerText.SetDrawWithinWidth(assetMap_ChinaRiver.pCoords.GetRect(7).w);
			this.pSprite_FreeGames_BannerText.SetVisible(false);

			this.pSprite_FreeGames_Total.CreateFromPhantomTexture(assetMap_ChinaRiver.pTexture_FreeGames_Total);
			this.pSprite_FreeGames_Total.SetMidPosition(assetMap_ChinaRiver.pCoords.GetMidPoint(18));
			this.pSprite_FreeGames_Total.SetVisible(false);

			this.pSprite_FreeGames_TotalText.CreateFromText(string.Empty, assetMap_ChinaRiver.pFont_LargeFGNumberFont);
			this.pSprite_FreeGames_TotalText.SetMidPosition(assetMap_ChinaRiver.pCoords.GetMidPoint(19));
			this.pSprite_FreeGames_TotalText.SetDrawWithinWidth(assetMap_ChinaRiver.pCoords.GetRect(19).w);
			this.pSprite_FreeGames_TotalText.SetVisible(false);

			this.pSprite_TouchToStart.CreateFromAnimatingTileMap(assetMap_ChinaRiver.pAnimTileMap_TouchToStart);
			this.pSprite_TouchToStart.SetMidPosition(assetMap_ChinaRiver.pCoords.GetMidPoint(14));
			this.pSprite_TouchToStart.SetVisible(false);

			this.pSprite_CreditsWon.CreateFromPhantomTexture(assetMap_ChinaRiver.pTexture_CreditsWon);
			this.pSprite_CreditsWon.SetMidPosition(assetMap_ChinaRiver.pCoords.GetMidPoint(16));
			this.pSprite_CreditsWon.SetVisible(false);

			this.pSprite_CreditsWonText.CreateFromText(string.Empty, assetMap_ChinaRiver.pFont_CreditsNumberFont);
			this.pSprite_CreditsWonText.SetMidPosition(assetMap_ChinaRiver.pCoords.GetMidPoint(17));
			this.pSprite_CreditsWonText.SetDrawWithinWidth(assetMap_ChinaRiver.pCoords.GetRect(17).w);
			this.pSprite_CreditsWonText.SetVisible(false);

			this.pSprite_BlossomsAnimation.CreateFromTileMap(assetMap_ChinaRiver.pTileMap_Blossom);
			this.pSprite_BlossomsAnimation.SetScale(2f);
			this.pSprite_BlossomsAnimation.SetMidPositionXY(0.5f, 0.333f);
			this.pSprite_BlossomsAnimation.SetVisible(false);

			this.pSprite_BlossomsParticles.CreateFromParticleSystem(assetMap_ChinaRiver.pParticle_TransitionBlossoms);
			this.pSprite_BlossomsParticles.SetMidPositionXY(0.5f, 0.5f);
			this.pSprite_BlossomsParticles.SetVisible(false);


			// Splits the blossom tile map at its middle frame. For example, 25 frames at 12 fps
			// give midpoint 12, cover 12/12×1000 = 1000 ms and reveal 13/12×1000 ≈ 1083 ms. The
			// int-by-float division keeps the fractions.
			int iBlossomFrames = assetMap_ChinaRiver.pTileMap_Blossom.GetNumFrames();
			int iMidPoint = iBlossomFrames / 2;
			this.fBlossomsAnimCoverScreenDuration = (iMidPoint / fBlossomsTileMapFps) * 1000f;
			this.fBlossomsAnimRevealScreenDuration = ((iBlossomFrames - iMidPoint) / fBlossomsTileMapFps) * 1000f;

			// find the maximum duration for the particle emitters
			for (int i2 = 0; i2 < assetMap_ChinaRiver.pParticle_TransitionBlossoms.emitters.Size(); ++i2) {
				NewPhantomParticleEmitter emitter = assetMap_ChinaRiver.pParticle_TransitionBlossoms.emitters.At(i2);
				float fEmitterTime = emitter.emissionDuration + emitter.particleLifetimeMax;
				if (fEmitterTime > this.fBlossomsParticlesDuration) {
					this.fBlossomsParticlesDuration = fEmitterTime;
				}
			}
		}

		/// <summary>
		/// Instantiates the in-game dashboard object
		/// </summary>
		protected override void InitDashboard()
		{
			// The game's own dashboard is built only when the in-game dashboard is configured.
			base.InitDashboard();
			if (CONFIG_UsingInGameDashboard) {
				pDashboard = assetMap_VelranexBase.CreateDashboard(null);
			}
		}

		/// <summary>
		/// Initializes the paylines
		/// </summary>
		public override void InitPaylineRenderer()
		{
			// Thirty lines, each listing the row it crosses on reels 0–4. Rows are numbered 1–3,
			// the same row numbers HandleReelLandedEvent records and IsBonusAnticipation compares.
			this.paylines = new int[30][];	// [line# ?][reel#]

			this.paylines[0] = new int[] { 2, 2, 2, 2, 2 };
			this.paylines[1] = new int[] { 1, 1, 1, 1, 1 };
			this.paylines[2] = new int[] { 3, 3, 3, 3, 3 };
			this.paylines[3] = new int[] { 1, 2, 3, 2, 1 };
			this.paylines[4] = new int[] { 3, 2, 1, 2, 3 };
			this.paylines[5] = new int[] { 2, 1, 1, 1, 2 };
			this.paylines[6] = new int[] { 2, 3, 3, 3, 2 };
			this.paylines[7] = new int[] { 1, 1, 2, 3, 3 };
			this.paylines[8] = new int[] { 3, 3, 2, 1, 1 };
			this.paylines[9] = new int[] { 2, 1, 2, 1, 2 };
			this.paylines[10] = new int[] { 2, 3, 2, 3, 2 };
			this.paylines[11] = new int[] { 1, 2, 2, 2, 3 };
			this.paylines[12] = new int[] { 3, 2, 2, 2, 1 };
			this.paylines[13] = new int[] { 2, 2, 1, 2, 3 };
			this.paylines[14] = new int[] { 2, 2, 3, 2, 1 };
			this.paylines[15] = new int[] { 1, 2, 1, 2, 1 };
			this.paylines[16] = new int[] { 3, 2, 3, 2, 3 };
			this.paylines[17] = new int[] { 1, 1, 3, 1, 1 };
			this.paylines[18] = new int[] { 3, 3, 1, 3, 3 };
			this.paylines[19] = new int[] { 2, 1, 3, 1, 2 };
			this.paylines[20] = new int[] { 2, 3, 1, 3, 2 };
			this.paylines[21] = new int[] { 1, 3, 1, 3, 1 };
			this.paylines[22] = new int[] { 3, 1, 3, 1, 3 };
			this.paylines[23] = new int[] { 1, 3, 3, 3, 1 };
			this.paylines[24] = new int[] { 3, 1, 1, 1, 3 };
			this.paylines[25] = new int[] { 1, 3, 2, 3, 1 };
			this.paylines[26] = new int[] { 3, 1, 2, 1, 3 };
			this.paylines[27] = new int[] { 2, 2, 3, 2, 2 };
			this.paylines[28] = new int[] { 2, 2, 1, 2, 2 };
			this.paylines[29] = new int[] { 1, 3, 1, 2, 2 };

			// One color per payline, in the same index order as paylines, 30 entries.
			this.paylineColors = new PhantomColor[]
			{
				new PhantomColor( 31f/255f, 255f/255f, 195f/255f ),	// cyan
				new PhantomColor( 255f/255f, 255f/255f, 43f/255f ),	// yellow
				new PhantomColor( 180f/255f, 108f/255f, 255f/255f ),	// purple
				new PhantomColor( 255f/255f, 181f/255f, 0f/255f ),	// orange
				new PhantomColor( 10f/255f, 251f/255f, 237f/255f ),	// light cyan
				new PhantomColor( 253f/255f, 208f/255f, 1f/255f ),	// light yellow
				new PhantomColor( 254f/255f, 164f/255f, 16f/255f ),	// light orange
				new PhantomColor( 213f/255f, 6f/255f, 220f/255f ),	// light purple
				new PhantomColor( 227f/255f, 30f/255f, 124f/255f ),	// pink
				new PhantomColor( 221f/255f, 121f/255f, 0f/255f ),	// light orange
				new PhantomColor( 144f/255f, 32f/255f, 222f/255f ),	// light purple
				new PhantomColor( 124f/255f, 245f/255f, 0f/255f ),	// yellow-green
				new PhantomColor( 232f/255f, 158f/255f, 40f/255f ),	// light orange
				new PhantomColor( 117f/255f, 9f/255f, 230f/255f ),	// violet
				new PhantomColor( 0f/255f, 182f/255f, 254f/255f ),	// light blue
				new PhantomColor( 76f/255f, 252f/255f, 155f/255f ),	// light green
				new PhantomColor( 252f/255f, 92f/255f, 74f/255f ),	// light red
				new PhantomColor( 255f/255f, 101f/255f, 3f/255f ),	// dark orange
				new PhantomColor( 189f/255f, 8f/255f, 229f/255f ),	// magenta
				new PhantomColor( 249f/255f, 2f/255f, 1f ),			// pink
				new PhantomColor( 5f/255f, 153f/255f, 1f ),			// lighter blue
				new PhantomColor( 222f/255f, 8f/255f, 246f/255f ),	// bright purple
				new PhantomColor( 1f, 59f/255f, 42f/255f ),			// red
				new PhantomColor( 72f/255f, 220f/255f, 29f/255f ),	// light green
				new PhantomColor( 161f/255f, 190f/255f, 59f/255f ),	// moss
				new PhantomColor( 238f/255f, 226f/255f, 14f/255f ),	// strong yellow
				new PhantomColor( 188f/255f, 0f, 208f/255f ),		// purple
				new PhantomColor( 239f/255f, 18f/255f, 19f/255f ),	// lighter red
				new PhantomColor( 62f/255f, 220f/255f, 22f/255f ),	// light green
				new PhantomColor( 234f/255f, 18f/255f, 1f ),		// light pink
			};
		}

		/// <summary>
		/// Initializes the ranking for each symbol (symbols with ranks that are higher will appear more often onscreen
		/// </summary>
		protected override void InitSymbolRanks()
		{
			base.InitSymbolRanks();

			// Set the symbol ranks
			iSymbolRank[0] = 0;	// Wild	- Not Ranked
			iSymbolRank[1] = 1;	// Mystery	- Not Ranked
			iSymbolRank[2] = 2;	// ECAY
			iSymbolRank[3] = 3;	// JADE
			iSymbolRank[4] = 4;	// QC
			iSymbolRank[5] = 5;	// K
			iSymbolRank[6] = 6;	// Q
			iSymbolRank[7] = 7;	// J
			iSymbolRank[8] = 8;	// 10
			iSymbolRank[9] = 9;	// 9
			iSymbolRank[10] = 10;	// 8
		}

		/// <summary>
		/// Initializes a list of HydraSymbols that correspond to the textures and rectangles for each symbol
		/// </summary>
		protected override void InitSymbolLists()
		{
			int i;
			// Every symbol in both sets uses the width and height of coord rect 8.
			PhantomRect rTileSize = assetMap_ChinaRiver.pCoords.GetRect(8);

			// main reel sprites
			for (i = 0; i < 12; ++i)
			{
				// Twelve symbols whose IDs match their array index. Pays come from the math model,
				// so InitMathModel must already have run.
				AnimatingTileMap aTileMap = assetMap_ChinaRiver.pAnimTileMap_Main[i];
				HydraSymbol symbolWithAnimation = new HydraSymbol(i, aTileMap, rTileSize.w, rTileSize.h);
				symbolWithAnimation.SetSymbolPay(this.mathModel.GetHydraSymbolPays(i));
				this.pSymbols_Main[i] = symbolWithAnimation;
			}

			// free spins sprites
			for (i = 0; i < 12; ++i)
			{
				AnimatingTileMap aTileMap = assetMap_ChinaRiver.pAnimTileMap_Free[i];
				HydraSymbol symbolWithAnimation = new HydraSymbol(i, aTileMap, rTileSize.w, rTileSize.h);
				symbolWithAnimation.SetSymbolPay(this.mathModel.GetHydraSymbolPays(i));
				this.pSymbols_Free[i] = symbolWithAnimation;
			}

			// Tell the symbols how to behave
			this.pSymbols_Main[0].SetWildBehavior(true, false);	// first symbol is wild
			// Symbol 0 is the wild and symbol 11 the bonus in both sets. HandleReelLandedEvent and
			// GetLinesTriggeringFreeGames rely on these flags.
			this.pSymbols_Main[0].SetIsBonusSymbol(false);		// not a bonus symbol
			this.pSymbols_Main[11].SetIsBonusSymbol(true);			// is a bonus symbol
			this.pSymbols_Free[0].SetWildBehavior(true, false);	// first symbol is wild
			this.pSymbols_Free[0].SetIsBonusSymbol(false);		// not a bonus symbol
			this.pSymbols_Free[11].SetIsBonusSymbol(true);			// is a bonus symbol
		}
		/// <summary>
		/// Initializes the boundaries of each element in the READ and REEL HELP interface
		/// </summary>
		protected override void InitPaychartCoords()
		{
			base.InitPaychartCoords();

			// Slot 3 gets the help stack rect; slots 0–2 get the previous, return-to-game and next
			// buttons. InitPaycharts reads them by these indices.
			this.pList_HydraPaychartCoords.ReplaceAt(3, assetMap_ChinaRiver.pCoords.GetRect(2));

			this.pList_HydraPaychartCoords.ReplaceAt(0, assetMap_ChinaRiver.pCoords.GetRect(4));
			this.pList_HydraPaychartCoords.ReplaceAt(1, assetMap_ChinaRiver.pCoords.GetRect(5));
			this.pList_HydraPaychartCoords.ReplaceAt(2, assetMap_ChinaRiver.pCoords.GetRect(3));
		}

		/// <summary>
		/// Initializes the paytable button.
		/// </summary>
		public override void InitPaycharts()
		{
			// The stack and navigation buttons come from the shared base asset map; the pages come
			// from the game's paychart textures.
			this.m_pPaychartObject = new HydraPaychart();	// instantiate our paychart (PHList)

			// set up the area where the pages are clipped before drawn
			this.m_pPaychartObject.SetPayglassDrawRect( this.GetPayglassDrawRect() );

			// add the "stack"
			this.m_pPaychartObject.AddElementTexture(assetMap_VelranexBase.pTexture_HelpInterface, pList_HydraPaychartCoords[3], 0, true, 1);

			// add the navigation buttons
			this.m_pPaychartObject.ActivateNavigationButton(0, this.assetMap_VelranexBase.pTexture_HelpInterfaceNavigation_Previous,
				pList_HydraPaychartCoords[0], pList_HydraPaychartCoords[0].Center(), null );
			this.m_pPaychartObject.ActivateNavigationButton(1, this.assetMap_VelranexBase.pTexture_HelpInterfaceNavigation_ReturnToGame,
				pList_HydraPaychartCoords[1], pList_HydraPaychartCoords[1].Center(), null);
			this.m_pPaychartObject.ActivateNavigationButton(2, this.assetMap_VelranexBase.pTexture_HelpInterfaceNavigation_Next,
				pList_HydraPaychartCoords[2], pList_HydraPaychartCoords[2].Center(), null);

			// populate the pages
			for (int i = 0; i < assetMap_ChinaRiver.pTextures_PayCharts.Length; i++) {
				// One page per paychart texture, in asset order.
				this.m_pPaychartObject.AddPaychartPage(assetMap_ChinaRiver.pTextures_PayCharts[i]);
			}

			// The off-screen rect is in normalized units; its negative y lies outside the 0–1
			// screen range. The move takes fPaychartMoveDuration ms.
			this.m_pPaychartObject.SetOffScreenDrawRectAndMoveDuration(new PhantomRect(0.16328125f, -0.57222223f, 0.6734375f, 0.64444447f),
				fPaychartMoveDuration);
		}


		/// <summary>
		/// Initializes the HydraSlotCelebrations class that controls the playback of the
		/// six bursts of coins, the sound playback of each, and when to trigger the State machine's signal for the game to continue
		/// </summary>
		public override void InitCelebrations()
		{
			// The base celebrations are set up first, then pSlotCelebrationManager is replaced
			// with this game's celebrations object.
			base.InitCelebrations();

			ChinaRiverCelebrations chinaRiverCelebrations = new ChinaRiverCelebrations(m_bShowAsCash);

			chinaRiverCelebrations.InitBaseSamples(assetMap_ChinaRiver.pSamples_Celebration_Bangups, null);
			chinaRiverCelebrations.InitFreeSpinSamples(assetMap_ChinaRiver.pSample_Bonus_LoopMusic,
				assetMap_ChinaRiver.pSample_Bonus_Bangup, assetMap_ChinaRiver.pSample_Bonus_Stinger);
			chinaRiverCelebrations.SetPlayTrailingAudioForBangups(true);

			// Levels 1 and 2 use coin particles with the coins sample; level 3 uses coins and
			// bills with the bills sample.
			chinaRiverCelebrations.AddMainParticleSystem(this.assetMap_VelranexBase.pParticle_Coins, 1);
			chinaRiverCelebrations.AddMainSample(assetMap_ChinaRiver.pSample_Celebration_Coins, 1);

			chinaRiverCelebrations.AddMainParticleSystem(this.assetMap_VelranexBase.pParticle_Coins, 2);
			chinaRiverCelebrations.AddMainSample(assetMap_ChinaRiver.pSample_Celebration_Coins, 2);

			chinaRiverCelebrations.AddMainParticleSystem(this.assetMap_VelranexBase.pParticle_CoinsAndBills, 3);
			chinaRiverCelebrations.AddMainSample(assetMap_ChinaRiver.pSample_Celebration_Bills, 3);

			// Levels 2 and 3 also show the big win symbol. CanTriggerBigWinSymbol gates it,
			// SetupBigWinSymbol starts it and KillBigWinSymbol ends it.
			chinaRiverCelebrations.AddMainAreaAnimatingTileMap(assetMap_ChinaRiver.aeComp_BigWin, new PhantomPoint(0.5f, 0.5f), 2);
			chinaRiverCelebrations.AddMainAreaPredicate(CanTriggerBigWinSymbol, 2);
			chinaRiverCelebrations.AddMainAreaCallbacks(SetupBigWinSymbol, KillBigWinSymbol, 2);

			chinaRiverCelebrations.AddMainAreaAnimatingTileMap(assetMap_ChinaRiver.aeComp_BigWin, new PhantomPoint(0.5f, 0.5f), 3);
			chinaRiverCelebrations.AddMainAreaPredicate(CanTriggerBigWinSymbol, 3);
			chinaRiverCelebrations.AddMainAreaCallbacks(SetupBigWinSymbol, KillBigWinSymbol, 3);

			this.pSlotCelebrationManager = chinaRiverCelebrations;
		}

		/// <summary>
		/// Checks to see if a winning symbol animation for a celebration can run
		/// </summary>
		/// <param name="iCelebLevel"></param>
		/// <returns></returns>
		protected virtual bool CanTriggerBigWinSymbol(int iCelebLevel)
		{
			// bBigWinDisabled is cleared for each spin in ResetSpinBasedVariables and set in
			// CalibrateNormalSpins.
			return this.bBigWinDisabled == false;
		}

		/// <summary>
		/// Sets up the winning symbol to be shown during a celebration
		/// </summary>
		/// <param name="iCelebLevel">0-index ID to track number of CelebrationsPackages currently playing</param>
		/// <param name="fAnimDuration">How long an Animator will play its contents.</param>
		protected virtual void SetupBigWinSymbol(int iCelebLevel, float fAnimDuration)
		{
			int i;
			// Starts at -1 so a line paying 0 credits can still be picked. The strict comparison
			// keeps the first of several lines that pay the same.
			long lMaxPay = -1;
			HydraSymbol symbol = null;

			// cache the index of the actual reel set for this spin - if doing free spins, then it's reel set 1
			int iReelSetID = this.GetAppropriateReelSet();

			HydraReelSet reelSet = this.pListReelSets[iReelSetID];

			PhantomArrayList<WinningLineInfo> winnings = reelSet.GetCurrentWinningLines();
			for (i = 0; i < winnings.Size(); ++i) {
				WinningLineInfo wlInfo = winnings.At(i);
				if (wlInfo.creditsWon > lMaxPay) {
					lMaxPay = wlInfo.creditsWon;
					symbol = wlInfo.GetWinningHydraSymbol();
				}
			}
			// If no line won, or the winning symbol has no tile map, the else branch runs instead
			// of showing a symbol.
			AnimatingTileMap animaTileMap = symbol != null ? symbol.GetAnimatingTileMap() : null;

			if (animaTileMap != null)
			{
				// set up the Animator's sprite for play
				this.pSprite_BigWinSymbol.CreateFromAnimatingTileMap(animaTileMap.Clone());

				// finish setting up the big win symbol sprite
				this.pSprite_BigWinSymbol.SetMidPosition(assetMap_ChinaRiver.pCoords.GetMidPoint(15));
				this.pSprite_BigWinSymbol.SetVisible(false);

				// get the symbol's animating tile map, forward it to the end frame to prepare it for play
				AnimatingTileMap winningSymbolAnimatingTileMap = this.pSprite_BigWinSymbol.GetAnimatingTileMap();
				winningSymbolAnimatingTileMap.SetCurrentFrame(winningSymbolAnimatingTileMap.GetStaticFrameImageIndex());

				// Timeline: the background and symbol show 880 ms from now and hide 520 ms before
				// the celebration ends. For example, fAnimDuration 5000 gives visible from T+880
				// to T+4480.
				float fTimeOffset = PhantomUtil.PhantomGetTimeMS();
				const float fWinningSymbolFadeInDuration = 880f;
				const float fWinningSymbolFadeOutDuration = 520f;
				fTimeOffset += fWinningSymbolFadeInDuration;

				this.pSprite_BigWinBackground.QueueVisible(fTimeOffset, true);
				this.pSprite_BigWinSymbol.QueueVisible(fTimeOffset, true);
				fTimeOffset += fAnimDuration - fWinningSymbolFadeInDuration - fWinningSymbolFadeOutDuration;
				this.pSprite_BigWinBackground.QueueVisible(fTimeOffset, false);
				this.pSprite_BigWinSymbol.QueueVisible(fTimeOffset, false);
				fTimeOffset += fWinningSymbolFadeOutDuration;
			}
			else
			{
				// A fresh empty sprite replaces the old one, so KillBigWinSymbol and
				// RenderGameOverlay still have an object and no earlier symbol lingers.
				this.pSprite_BigWinSymbol = new PhantomSprite();
			}
		}

		/// <summary>
		/// Overrides HydraReelSlotGame's certain behavior for the winning symbols animation sequence
		/// </summary>
		/// <param name="iCelebLevel">0-index ID to track number of CelebrationsPackages currently playing</param>
		protected virtual void KillBigWinSymbol(int iCelebLevel)
		{
			// Queues are cleared before hiding, so no pending show action can make the sprites
			// visible again.
			this.pSprite_BigWinSymbol.ClearActionsQueue();
			this.pSprite_BigWinSymbol.SetVisible(false);
			this.pSprite_BigWinBackground.ClearActionsQueue();
			this.pSprite_BigWinBackground.SetVisible(false);
		}

		/// <summary>
		/// Creates the HydraReelSet with HydraSlotReels inside.
		/// </summary>
		protected override void InitReelSets()
		{
			base.InitReelSets();

			// initialize the reels
			InitReelSet(0, m_iBetPerLine, pSymbols_Main, paylines, paylineColors, ((ChinaRiverMathClass)this.mathModel).GetReelProbsForSet(0));
			// Set 0 uses the main symbols and set 1 the free-spin symbols. Each reads its reel
			// probability table from the math model for that set.
			InitReelSet(1, m_iBetPerLine, pSymbols_Free, paylines, paylineColors, ((ChinaRiverMathClass)this.mathModel).GetReelProbsForSet(1));
		}

		/// <summary>
		/// Instantiates a HydraReelSet with HydraSlotReel objects.
		/// </summary>
		/// <param name="reelSetID">Reel set ID</param>
		/// <param name="betPerLine">The wager per line</param>
		/// <param name="symbols">HydraSymbols to show onscreen</param>
		/// <param name="paylines">The winning paylines</param>
		/// <param name="paylineColors">The colors to use for each corresponding payline</param>
		/// <param name="reelProbs">The reel probabilities table</param>
		/// <returns>The HydraReelSet</returns>
		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			// call the base class to do the work, first
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			// now create my reel set
			int reelID = 0;
			// The reel set calls back into this class for each reel landing and for the payout
			// multiplier.
			ChinaRiverHDReelSet curReelSet = new ChinaRiverHDReelSet();
			curReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			curReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

			curReelSet.AttachPaylineShapes(paylines);
			curReelSet.SetReelSetID(reelSetID);
			curReelSet.SetBetPerLine(betPerLine);
			curReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			curReelSet.SetUseConstantPaylineCycleRate(false);

			for (reelID = 0; reelID < 5; reelID++)
			{
				// Each reel shows 3 visible rows. It takes its probabilities from this reel's row
				// of the table and its rect from GetRectForReel.
				HydraSlotReel curReel = new HydraSlotReel(reelID, symbols, reelProbs[reelID], 3, GetRectForReel(reelSetID, reelID), true);
				curReelSet.Add(curReel);
			}

			curReelSet.Init();
			// Only the base set starts out spinning.
			curReelSet.SetSpinning(reelSetID == 0);
			this.pListReelSets.Add(curReelSet);
		}

		/// <summary>
		/// Called immediately after slot load to finish setting up variables that
		/// cannot be done prior to asset loading
		/// </summary>
		public override void InitPostAssetVariables()
		{
			// let the base class do what it needs to first
			base.InitPostAssetVariables();

			// The per-reel lists must exist before ResetSpinBasedVariables clears them and
			// HandleReelLandedEvent fills them.
			for (int i = 0; i < 5; ++i) {
				this.pArray_BonusesOnReel[i] = new PhantomArrayList<int>();
			}
		}

		/// <summary>
		/// Resets properties used for creating spin outcomes
		/// </summary>
		protected override void ResetSpinBasedVariables()
		{
			// When the current set is cheating and the lock toggle is on, the clump symbol is
			// locked for the base reset only and unlocked after it. The forced clump symbol (0 for
			// off) is passed every time. Both are set before the base call so they apply during
			// it.
			bool bWasLocking = false;
			if (this.pListReelSets.At(this.GetAppropriateReelSet()).GetIsCheating() && this.bClumpsLockedWhenCheating) {
				bWasLocking = true;
				(this.mathModel as ChinaRiverMathClass).SetLockClumpSymbol(true);
			}
			(this.mathModel as ChinaRiverMathClass).SetForceClumpSymbol(this.iClumpsForcedToSymbol);

			// do base class stuff
			base.ResetSpinBasedVariables();

			// Clearing the recorded bonus rows for each spin keeps IsBonusAnticipation from
			// matching the previous spin's landings.
			for (int i = 0; i < 5; ++i) {
				this.pArray_BonusesOnReel[i].Clear();
			}

			this.bHasRetriggered = false;
			this.bBigWinDisabled = false;

			if (bWasLocking) {
				(this.mathModel as ChinaRiverMathClass).SetLockClumpSymbol(false);
			}
		}

		public override void SetAllReelsToSpin()
		{
			base.SetAllReelsToSpin();

			// The spin sound plays only for base-game spins without insta spins.
			if (m_bDoingFreeSpins == false && bInstaSpinsEnabled == false) {
				assetMap_ChinaRiver.pSample_NorvaTix.Play();
			}
		}

		/// <summary>
		/// Prepares the unused reel set to display normal spins, and prepares the active reel set for the same
		/// </summary>
		public override void CalibrateNormalSpins()
		{
			// call the base
			base.CalibrateNormalSpins();

			// The base set becomes active, visible and broadcasting. Set 1 ends its payline cycle,
			// then is deactivated and hidden.
			this.pListReelSets.At(0).SetIsActive(true);
			this.pListReelSets.At(0).SetIsVisible(true);
			this.pListReelSets.At(0).SetDoBroadcastLineInfo(true);

			// because we're in normal spin mode, calm the Hydra reel set
			this.pListReelSets.At(1).EndPaylineCycle();

			this.pListReelSets.At(1).SetIsActive(false);
			this.pListReelSets.At(1).SetIsVisible(false);
			this.pListReelSets.At(0).SetDoBroadcastLineInfo(true);

			// The big win symbol stays off until ResetSpinBasedVariables clears this flag on the
			// next spin.
			this.bBigWinDisabled = true;

			// In transition-test mode the last spin is repeated through the cheat window, so free
			// games keep retriggering for testing.
			if (this.bTestFreeGamesTransitions) {
				pCheatWindow.HandleRepeatLastSpin(new ButtonEvent());
			}
		}

		/// <summary>
		/// Prepares the unused reel set to display free spins, and prepares the active reel set for the same
		/// </summary>
		public override void CalibrateFreeSpins()
		{
			// call the base
			base.CalibrateFreeSpins();

			// turn off the first reel set, otherwise it will merrily keep running its BaseAnimator when you re-enter the game,
			// which may cause unpredictable play
			this.pListReelSets.At(0).SetIsActive(false);
			this.pListReelSets.At(0).SetIsVisible(false);
			this.pListReelSets.At(0).SetDoBroadcastLineInfo(false);

			this.pListReelSets.At(1).RandomizeReels();	// we need this for the dummy paylines to display correctly
			this.pListReelSets.At(1).SetIsActive(true);
			this.pListReelSets.At(1).SetIsVisible(true);
			this.pListReelSets.At(1).SetDoBroadcastLineInfo(true);
		}

		protected PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
			// Reels 0–4 map to coord entries 9–13; any other ID keeps index 9.
			int iCoordsIndex = 9;

			switch (iReelID) {
			case 0:
				iCoordsIndex = 9;
				break;
			case 1:
				iCoordsIndex = 10;
				break;
			case 2:
				iCoordsIndex = 11;
				break;
			case 3:
				iCoordsIndex = 12;
				break;
			case 4:
				iCoordsIndex = 13;
				break;
			default:
				break;
			}

			PhantomRect rRect = assetMap_ChinaRiver.pCoords.GetNewRect(iCoordsIndex);

			// For example, reel 4's x moves left by 1/1280 ≈ 0.00078, and each reel's h grows by
			// 8/720 ≈ 0.0111. iReelID must be 0–4 because REEL_ADJUSTMENTS has five entries, and
			// iSetID does not affect the result.
			rRect.x += REEL_ADJUSTMENTS[iReelID].x / SCREEN_WIDTH;
			rRect.x += REEL_ADJUSTMENTS[iReelID].y / SCREEN_HEIGHT;
			rRect.w += REEL_ADJUSTMENTS[iReelID].w / SCREEN_WIDTH;
			rRect.h += REEL_ADJUSTMENTS[iReelID].h / SCREEN_HEIGHT;

			return rRect;
		}


		protected PhantomSample GetSampleForReel(int iSetID, int iReelID, bool bIsBonusAnticipation)
		{
			// Anticipation overrides the stop sound: reels 0–1 get the building sample and reels
			// 2–4 the triggered sample. Otherwise only set 0 has stop sounds, with reel 4 using
			// its own sample, and free-spin landings are silent. Unknown reel IDs return null.
			PhantomSample sample = null;

			switch (iReelID) {
			case 0:
				if (bIsBonusAnticipation) {
					sample = assetMap_ChinaRiver.pSample_Anticipation_Building;
				}
				else {
					sample = ( iSetID == 0 ) ? assetMap_ChinaRiver.pSample_ReelStop_01to04 : null;
				}
				break;
			case 1:
				if (bIsBonusAnticipation) {
					sample = assetMap_ChinaRiver.pSample_Anticipation_Building;
				}
				else {
					sample = ( iSetID == 0 ) ? assetMap_ChinaRiver.pSample_ReelStop_01to04 : null;
				}
				break;
			case 2:
				if (bIsBonusAnticipation) {
					sample = assetMap_ChinaRiver.pSample_Anticipation_Triggered;
				}
				else {
					sample = ( iSetID == 0 ) ? assetMap_ChinaRiver.pSample_ReelStop_01to04 : null;
				}
				break;
			case 3:
				if (bIsBonusAnticipation) {
					sample = assetMap_ChinaRiver.pSample_Anticipation_Triggered;
				}
				else {
					sample = ( iSetID == 0 ) ? assetMap_ChinaRiver.pSample_ReelStop_01to04 : null;
				}
				break;
			case 4:
				if (bIsBonusAnticipation) {
					sample = assetMap_ChinaRiver.pSample_Anticipation_Triggered;
				}
				else {
					sample = ( iSetID == 0 ) ? assetMap_ChinaRiver.pSample_ReelStop_05 : null;
				}
				break;
			}

			return sample;
		}

		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			// let the main class deal with things first
			base.HandleReelLandedEvent(iSetID, iReelID);

			HydraReelSet setReelSet = pListReelSets.At(iSetID);

			// stop reel after next
			if (iReelID < 4) {
				// Each landing asks the next reel to stop, passing 150f, so the reels stop one
				// after another. Reel 4 ends the chain.
				setReelSet.StopReel(iReelID + 1, 150f);
			}
			// Rows are numbered from 1 to the reel's visible row count. A row is recorded when its
			// symbol is a bonus or a wild; for example, a bonus at row 2 on reel 0 adds 2 to
			// pArray_BonusesOnReel[0].
			for (int i = 1; i <= setReelSet.GetNumberOfVisibleRowsForReel(iReelID); ++i) {
				HydraSymbol symbol = setReelSet.GetHydraSymbolImage(iReelID, i);
				if (symbol.IsBonusSymbol() || symbol.SymbolIsWild()) {
					this.pArray_BonusesOnReel[iReelID].Add(i);
				}
			}

			// This reel's rows are recorded just before the check, so anticipation can count the
			// reel that just landed.
			bool bIsBonusAnticipation = this.IsBonusAnticipation(iReelID);
			PhantomSample sample = this.GetSampleForReel(iSetID, iReelID, bIsBonusAnticipation);
			if (sample != null) {
				sample.Play();
			}
		}

		/// <summary>
		/// Gets the multiplier for a payout.
		/// </summary>
		/// <returns>The multiplier for payout.</returns>
		public override int GetMultiplierForPayout()
		{
			// Free spin payouts are doubled; for example, a 50-credit line pays 100 during free
			// spins.
			return m_bDoingFreeSpins ? 2 : 1;
		}

		/// <summary>
		/// Called when the game state is RenderBonusRound
		/// </summary>
		public override void RenderBonusRound()
		{
			// render the game layers (LCD, payglass, celebrations)
			this.RenderGameLayers();

			// let the base class do its thing
			base.RenderBonusRound();
		}

		protected virtual void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// The queue builders set iUniqueID to pick a branch in InitBonus and UpdateBonus: 0
			// five of a kind, 1 count-up, 2 total, 3 transition in, 4 touch to start, 5 free
			// spins, 6 retrigger, 7 tally, 8 transition out, 9 exit delay.
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = 0;    // five of a kind
			bonusInfo.fTimeToShowTriggered = 0;
			bonusInfo.fTimeToTransitionOutOf = 0;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;

			AddBonusToQueue(bonusInfo, theQueue);
		}

		protected virtual void AddFreeGamesCountupBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = 1;    // free games count up
			bonusInfo.fTimeToShowTriggered = 0;
			bonusInfo.fTimeToTransitionOutOf = 0;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			bonusInfo.bNeedsToShowPaylineInfo = true;

			AddBonusToQueue(bonusInfo, theQueue);
		}

		protected virtual void AddFreeGamesTotalBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = 2;    // free games total
			bonusInfo.fTimeToShowTriggered = 0;
			bonusInfo.fTimeToTransitionOutOf = 0;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			bonusInfo.bNeedsToShowPaylineInfo = true;

			AddBonusToQueue(bonusInfo, theQueue);
		}

		protected virtual void AddFreeGamesTouchToStartBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = 4;    // touch to start
			bonusInfo.fTimeToShowTriggered = 0;
			bonusInfo.fTimeToTransitionOutOf = 0;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			bonusInfo.bNeedsToShowPaylineInfo = true;

			AddBonusToQueue(bonusInfo, theQueue);
		}

		/// <summary>
		/// Gives a parent task (free spins) an extra wait queue for an initial blossom transition
		/// </summary>
		/// <param name="theQueue"></param>
		protected virtual void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = 3;    // free spin transition in
			bonusInfo.fTimeToShowTriggered = 0f;
			bonusInfo.fTimeToTransitionOutOf = 0f;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;

			AddBonusToQueue(bonusInfo, theQueue);
		}

		protected virtual void AddFreeGamesBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = true;
			bonusInfo.bNeedToShowTriggeredText = true;
			bonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
			bonusInfo.iUniqueID = 5;
			bonusInfo.fTimeToShowTriggered = 0;
			// The free spins task waits 5 ms on insta spins and 100 ms otherwise.
			bonusInfo.fTimeToTransitionOutOf = this.bInstaSpinsEnabled ?
				5f : fBlossomsTileMapDelay;
			bonusInfo.m_bUsePayoutTaskQueue = true;

			// Total spins is the sum over the trigger lines; for example, lines awarding 8 and 5
			// give 13. At(0) needs at least one line, which AddPrePayBonusRoundsToQueue checks
			// before calling.
			bonusInfo.iFreeSpinCount = 0;
			for (int i = 0; i < this.pFreeGamesWinningLines.Size(); ++i) {
				bonusInfo.iFreeSpinCount += this.pFreeGamesWinningLines.At(i).nFreeGames;
			}
			bonusInfo.line = this.pFreeGamesWinningLines.At(0);

			AddBonusToQueue(bonusInfo, theQueue);

			// Touch to start goes into the free spins task's own queue, not the outer one.
			AddFreeGamesTouchToStartBonusToQueue(bonusInfo.m_TaskQueue);

			// The exit delay (9) goes into the outer queue after the free spins task. It waits for
			// the blossoms and outro music before play continues.
			BonusInformation bonusInfo2 = new BonusInformation();
			bonusInfo2.bHideHUDItems = false;
			bonusInfo2.bNeedsToShowPaylineInfo = false;
			bonusInfo2.bNeedToShowTriggeredText = false;
			bonusInfo2.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo2.iUniqueID = 9;
			bonusInfo2.fTimeToShowTriggered = 0;
			bonusInfo2.fTimeToTransitionOutOf = 0;
			bonusInfo2.m_bUsePayoutTaskQueue = false;
			bonusInfo2.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			AddBonusToQueue(bonusInfo2, theQueue);
		}

		protected virtual void AddRetriggerFreeGamesBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// The retrigger count uses the same sum over trigger lines. UpdateFreeGamesRetrigger
			// adds it to the remaining spins once its wait ends.
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;
			bonusInfo.bNeedToShowTriggeredText = true;
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = 6;
			bonusInfo.fTimeToShowTriggered = 0;
			bonusInfo.fTimeToTransitionOutOf = 0;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			bonusInfo.iFreeSpinCount = 0;
			for (int i = 0; i < this.pFreeGamesWinningLines.Size(); ++i) {
				bonusInfo.iFreeSpinCount += this.pFreeGamesWinningLines.At(i).nFreeGames;
			}

			AddBonusToQueue(bonusInfo, theQueue);
		}

		/// <summary>
		/// Queues the tally of credits won during free spins
		/// </summary>
		protected virtual void AddTallyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Queued by AddPostPayBonusRoundsToQueue on the last free spin; it shows the session's
			// winnings counting up.
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = 7;    // free spin credits won tally
			bonusInfo.fTimeToShowTriggered = 0;
			bonusInfo.fTimeToTransitionOutOf = 0;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;

			AddBonusToQueue(bonusInfo, theQueue);
		}

		protected virtual void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Queued right after the tally; it covers the screen with blossoms while the outro
			// music plays.
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = 8;    // free spin transition out
			bonusInfo.fTimeToShowTriggered = 0;
			bonusInfo.fTimeToTransitionOutOf = 0;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;

			AddBonusToQueue(bonusInfo, theQueue);
		}


		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// The index steps back after a removal, so the action shifted into this slot is not
			// skipped.
			for (int i = 0; i < this.pList_Actions.Size(); ++i) {
				this.pList_Actions.At(i).Update();
				if (this.pList_Actions.At(i).IsComplete()) {
					this.pList_Actions.RemoveAt(i);
					--i;
				}
			}

			// Each overlay sprite is updated every frame, visible or not, so its queued actions
			// keep running on time.
			this.pSprite_FiveOfAKind.Update();
			this.pSprite_FiveOfAKind.Draw();
			this.pSprite_BigWinBackground.Update();
			this.pSprite_BigWinBackground.Draw();
			this.pSprite_BigWinSymbol.Update();
			this.pSprite_BigWinSymbol.Draw();
			this.pSprite_FreeGames_Banner.Update();
			this.pSprite_FreeGames_Banner.Draw();
			this.pSprite_FreeGames_BannerText.Update();
			this.pSprite_FreeGames_BannerText.Draw();
			this.pSprite_FreeGames_Total.Update();
			this.pSprite_FreeGames_Total.Draw();
			this.pSprite_FreeGames_TotalText.Update();
			this.pSprite_FreeGames_TotalText.Draw();
			this.pSprite_TouchToStart.Update();
			this.pSprite_TouchToStart.Draw();
			this.pSprite_CreditsWon.Update();
			this.pSprite_CreditsWon.Draw();
			this.pSprite_CreditsWonText.Update();
			this.pSprite_CreditsWonText.Draw();
			this.pSprite_BlossomsAnimation.Update();
			this.pSprite_BlossomsAnimation.Draw();
			this.pSprite_BlossomsParticles.Update();
			this.pSprite_BlossomsParticles.Draw();

			// The dummy timer is updated but never drawn. It only carries dummy actions whose
			// completion ends several bonus steps.
			this.pSprite_DummyTimer.Update();
		}

		/// <summary>
		/// Sets the bet per line amount.
		/// </summary>
		/// <param name="lNewBetPerLineAmount">The Bet amount.</param>
		public override void SetBetPerLine(long lNewBetPerLineAmount)
		{
			base.SetBetPerLine(lNewBetPerLineAmount);

			if (assetMap_ChinaRiver.pSample_SetBet != null) {
				assetMap_ChinaRiver.pSample_SetBet.Play();
			}
		}

		//--------------------------------------------------------------------
		// BONUS QUEUE HANDLING - FREE SPINS
		//--------------------------------------------------------------------
		#region Bonus Queue

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			// this is the setup phase for setting up Free Games bonus events
			this.pFreeGamesWinningLines = this.GetLinesTriggeringFreeGames();
			// Free games need at least one bonus line and are skipped in base-only test mode. A
			// retrigger during free spins queues count-up, total and retrigger; a fresh trigger
			// queues count-up, total, transition in and the free spins task.
			if (this.pFreeGamesWinningLines.Size() > 0 && !this.bTestBaseGameOnly) {
				// Remembers the reel set where the trigger happened, so the count-up shows its
				// lines there.
				this.pReelSet_TriggeringFreeGames = this.pListReelSets[this.GetAppropriateReelSet()];
				if (m_bDoingFreeSpins) {
					// Retrigger
					AddFreeGamesCountupBonusToQueue(theQueue);
					AddFreeGamesTotalBonusToQueue(theQueue);
					AddRetriggerFreeGamesBonusToQueue(theQueue);
					// Marks the retrigger so AddPostPayBonusRoundsToQueue does not queue the tally
					// and exit on this spin.
					this.bHasRetriggered = true;

				}
				else {
					AddFreeGamesCountupBonusToQueue(theQueue);
					AddFreeGamesTotalBonusToQueue(theQueue);
					AddTransInBonusToQueue(theQueue);
					AddFreeGamesBonusToQueue(theQueue);
				}
			}

			// this is the setup phase for Five of a Kind
			if (GetIsFiveOfAKindOnReels() && !bInstaSpinsEnabled) {
				// Five of a kind is queued only without insta spins, after any free-games entries.
				AddFiveOfAKindBonusToQueue(theQueue);
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			// this is the cleanup phase for tying up bonus events
			if (m_bDoingFreeSpins && this.m_iNumberOfFreeSpins == 0 && this.bHasRetriggered == false) {
				// On the last free spin (none left) with no retrigger, the tally is queued and
				// then the transition out.
				AddTallyBonusToQueue(theQueue);

				AddTransOutBonusToQueue(theQueue);
			}
		}

		#endregion

		//--------------------------------------------------------------------
		// BONUS ROUND HANDLING - FREE SPINS
		//--------------------------------------------------------------------
		#region Bonus Round

		/// <summary>
		/// Initializes the bonus round.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();

			// ID 5, the free spins task, has no branch here, so only the base calls act on it.
			switch (GetCurrentBonusID()) {
			case 0:
				InitFiveOfAKind();
				break;
			case 1:
				InitFreeGamesCountUp();
				break;
			case 2:
				InitFreeGamesTotal();
				break;
			case 3:
				InitFreeGamesTransIn();
				break;
			case 4:
				InitFreeGamesTouchToStart();
				break;
			case 6:
				InitFreeGamesRetrigger();
				break;
			case 7:
				InitFreeGamesTally();
				break;
			case 8:
				InitFreeGamesTransOut();
				break;
			case 9:
				InitFreeGamesExitDelay();
				break;
			default:
				break;
			}
		}

		/// <summary>
		/// Updates the bonus round.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();

			switch (GetCurrentBonusID()) {
			case 0:
				UpdateFiveOfAKind();
				break;
			case 1:
				UpdateFreeGamesCountUp();
				break;
			case 2:
				UpdateFreeGamesTotal();
				break;
			case 3:
				UpdateFreeGamesTransIn();
				break;
			case 4:
				UpdateFreeGamesTouchToStart();
				break;
			case 6:
				UpdateFreeGamesRetrigger();
				break;
			case 7:
				UpdateFreeGamesTally();
				break;
			case 8:
				UpdateFreeGamesTransOut();
				break;
			case 9:
				UpdateFreeGamesExitDelay();
				break;
			default:
				break;
			}
		}

		protected virtual void InitFiveOfAKind()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			// start of cinematic - show sprites, play sound
			if (this.bInstaSpinsEnabled == false) {
				this.pSprite_FiveOfAKind.QueueVisible(fTime, true);
				this.pSprite_FiveOfAKind.QueueStartAnimation(fTime);
				this.pSprite_FiveOfAKind.QueuePlaySound(fTime, assetMap_ChinaRiver.pSample_FiveOfAKind);
				// The sprite hides once its animation duration has passed. UpdateFiveOfAKind waits
				// for this queue to finish.
				fTime += this.pSprite_FiveOfAKind.GetAnimatingTileMap().GetAnimationDuration();
				this.pSprite_FiveOfAKind.QueueVisible(fTime, false);
			}
		}

		protected virtual void UpdateFiveOfAKind()
		{
			// Moves on once every queued action on the five-of-a-kind sprite has finished.
			if (this.pSprite_FiveOfAKind.ActionsComplete()) {
				CheckPayoutStatus();
			}
		}

		protected virtual void InitFreeGamesCountUp()
		{
			// replace current paylines with the winning free games
			this.pReelSet_SaveWinningLines.Clear();
			// Saves the current winning lines so EndFreeGamesCountUp can put them back after the
			// free-game lines have been shown.
			this.pReelSet_SaveWinningLines.AddRange(this.pReelSet_TriggeringFreeGames.GetCurrentWinningLines());
			float fTime = PhantomUtil.PhantomGetTimeMS();

			this.pReelSet_TriggeringFreeGames.ClearWinningLines();

			for (int i = 0; i < this.pFreeGamesWinningLines.Size(); ++i) {
				this.pReelSet_TriggeringFreeGames.GetCurrentWinningLines().Add(this.pFreeGamesWinningLines.At(i));
			}

			if (this.bInstaSpinsEnabled == false) {
				this.pSprite_FreeGames_Banner.QueueVisible(fTime, true);
				this.pSprite_FreeGames_Banner.QueueFadeFromCurrent(fTime, 1, 0f);

				this.pSprite_FreeGames_BannerText.SetText("0");
				this.pSprite_FreeGames_BannerText.QueueVisible(fTime, true);
				this.pSprite_FreeGames_BannerText.QueueFadeFromCurrent(fTime, 1, 0f);

				// Starting at -1 makes the first displayed line, index 0, count as new in
				// UpdateFreeGamesCountUp.
				this.iCountUpWinningLineIndex = -1;

				// Each free-game line stays on screen for 3000 ms in the cycle.
				this.pReelSet_TriggeringFreeGames.SetPaylinesToCycle(3000f);
			}
		}

		protected virtual void UpdateFreeGamesCountUp()
		{
			// A tap stops the current payline and ends the cycle early.
			if (PhantomUtil.IsMouseButtonUp()) {
				((ChinaRiverHDReelSet)this.pReelSet_TriggeringFreeGames).StopCurrentPayline();
				this.pReelSet_TriggeringFreeGames.EndPaylineCycle(false);
			}
			int iCurIndex = this.pReelSet_TriggeringFreeGames.GetCurrentWinningLineIndex();
			PhantomArrayList<WinningLineInfo> winningLinesToDisplay = this.pReelSet_TriggeringFreeGames.GetCurrentWinningLines();
			// An index outside the list means no line is being cycled. The count-up is wrapped up
			// and the bonus moves on.
			if (iCurIndex < 0 || iCurIndex >= winningLinesToDisplay.Size()) {
				EndFreeGamesCountUp();
				CheckPayoutStatus();
			}
			else if (iCurIndex > this.iCountUpWinningLineIndex) {
				// bail before the payline shows - we can start things up
				this.iCountUpWinningLineIndex = iCurIndex;

				// start queueing
				float fTime = PhantomUtil.PhantomGetTimeMS();
				const float fAddNumberOffset = 500f;
				const float fIncrementDuration = 500f;
				const float fSpecialExitDelay = 500f;
				const float fScrollDuration = 1250f;

				// Cast to the free-game line type to read nFreeGames. The list holds only those
				// lines while the count-up runs.
				var item = this.pReelSet_TriggeringFreeGames.GetCurrentWinningLines().At(this.iCountUpWinningLineIndex) as ChinaRiverFreeGameWinningLine;

				if (bInstaSpinsEnabled == false) {
					this.pSprite_FreeGames_Banner.QueuePlaySound(fTime, assetMap_ChinaRiver.pSample_FreeGames_Payline);

					// The incrementer starts 1000 ms after the line appears and runs for 500 ms.
					// Each new incrementer parses the banner's current text, so lines add up; for
					// example, lines of 8 then 5 show 8, then 13.
					fTime += fAddNumberOffset;
					fTime += fSpecialExitDelay;

					this.pList_Actions.Add(new ChinaRiverNumberIncrementer(this.pSprite_FreeGames_BannerText, assetMap_ChinaRiver.pSample_FreeGames_CountUp,
						item.nFreeGames, fTime, fIncrementDuration));

					fTime += fIncrementDuration;

					fTime += fScrollDuration;

					fTime += fPaychartMoveDuration;
				}
			}
		}

		protected virtual void EndFreeGamesCountUp()
		{
			// The final count is written directly, and banner incrementers are dropped so one
			// still running cannot overwrite it.
			int iFreeGamesWon = GetFreeGamesWon();
			this.pSprite_FreeGames_BannerText.SetText(iFreeGamesWon.ToString());

			for (int i = 0; i < this.pList_Actions.Size(); ++i) {
				var item = this.pList_Actions.At(i) as ChinaRiverNumberIncrementer;
				if (item != null && item.GetTarget() == this.pSprite_FreeGames_BannerText) {
					this.pList_Actions.RemoveAt(i);
					--i;
				}
			}

			// Keeps the first free-game line and appends the saved lines. For example, 2 free-game
			// lines plus 3 saved lines leave 1 + 3 = 4.
			PhantomArrayList<WinningLineInfo> winningLinesToDisplay = this.pReelSet_TriggeringFreeGames.GetCurrentWinningLines();
			while (winningLinesToDisplay.Size() > 1) {
				winningLinesToDisplay.RemoveAt(winningLinesToDisplay.Size() - 1);
			}
			winningLinesToDisplay.AddRange(this.pReelSet_SaveWinningLines);
			this.pReelSet_SaveWinningLines.Clear();
		}

		protected virtual void InitFreeGamesTotal()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			if (this.bInstaSpinsEnabled == false) {
				const float fInitialTimeOffset = 500f;
				const float fDigitScrollDuration = 250f;
				const float fFinalTimeOffset = 2750f;

				// Timeline from T: the total panel fades 0→1 over 500 ms, its number appears at
				// T+750, and the dummy timer ends the step at T+3500.
				this.pSprite_FreeGames_Total.QueueVisible(fTime, true);
				this.pSprite_FreeGames_Total.QueueFade(fTime, 0f, 1f, fInitialTimeOffset);

				if (m_bDoingFreeSpins == false) {
					// don't queue the sound if we're in a retrigger - too much audio
					this.pSprite_FreeGames_Total.QueuePlaySound(fTime, assetMap_ChinaRiver.pSample_FreeGames_Total);
				}

				fTime += fInitialTimeOffset;

				fTime += fDigitScrollDuration;

				// Copies the banner text, which EndFreeGamesCountUp set to the final count because
				// the count-up is queued before this step.
				this.pSprite_FreeGames_TotalText.SetText(this.pSprite_FreeGames_BannerText.GetText());
				this.pSprite_FreeGames_TotalText.QueueVisible(fTime, true);
				this.pSprite_FreeGames_TotalText.QueueFadeFromCurrent(fTime, 1, 0f);

				fTime += fFinalTimeOffset;

				this.pSprite_DummyTimer.QueueDummyAction(fTime);
			}
		}

		protected virtual void UpdateFreeGamesTotal()
		{
			// Moves on when the dummy timer's queued action has finished.
			if (this.pSprite_DummyTimer.ActionsComplete()) {
				CheckPayoutStatus();
			}
		}

		protected virtual void InitFreeGamesTransIn()
		{
			if (this.bInstaSpinsEnabled == false) {
				float fTime = PhantomUtil.PhantomGetTimeMS();
				// Blossoms start now, and the step ends at cover time, when the banner and total
				// sprites vanish behind them. The reveal half plays during later steps, and touch
				// to start waits for IsBlossomsComplete.
				var info = BlowInBlossoms(fTime);
				info.GetPrimarySprite().QueuePlaySound(fTime, assetMap_ChinaRiver.pSample_Bonus_IntroMusic, true);
				fTime += info.GetCoverScreenDuration();
				this.pSprite_DummyTimer.QueueDummyAction(fTime);
				this.FadeOutFreeGamesSprites(fTime, fFreeGamesReelPlateFadeDuration);
				fTime += info.GetRevealScreenDuration();
			}
		}

		protected virtual void UpdateFreeGamesTransIn()
		{
			this.UpdateReelPlateLayer();
			// The reel plate layer is updated each frame while the step waits for the dummy timer.
			if (this.pSprite_DummyTimer.ActionsComplete()) {
				CheckPayoutStatus();
			}
		}

		protected virtual void InitFreeGamesTouchToStart()
		{
			if (this.bInstaSpinsEnabled == false) {
				float fTime = PhantomUtil.PhantomGetTimeMS();

				const float fFadeInTimeOffset = 500f;
				this.pSprite_TouchToStart.QueueVisible(fTime, true);
				this.pSprite_TouchToStart.QueueFade(fTime, 0f, 1f, fFadeInTimeOffset);
				fTime += fFadeInTimeOffset;
			}
		}

		protected virtual void UpdateFreeGamesTouchToStart()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			bool activateNow = false;

			this.UpdateReelPlateLayer();
			// With insta spins, play goes on at once, with no tap and no music change.
			if (this.bInstaSpinsEnabled) {
				activateNow = true;
			}
			else if (this.IsBlossomsComplete()) {
				// The touch animation starts only after the blossoms finish, and only taps after
				// that point count.
				if (this.pSprite_TouchToStart.GetAnimatingTileMap() != null && !this.pSprite_TouchToStart.GetAnimatingTileMap().IsAnimating()) {
					this.pSprite_TouchToStart.GetAnimatingTileMap().StartAnimating();
				}
				if (PhantomUtil.IsMouseButtonUp()) {
					activateNow = true;
					assetMap_ChinaRiver.pSample_TouchToStart.Play();
				}
			}

			if (activateNow) {
				if (this.bInstaSpinsEnabled == false) {
					// The intro music fades over 500 ms as the free spin music starts, and the
					// touch sprite is hidden at once.
					assetMap_ChinaRiver.pSample_Bonus_IntroMusic.SetFadeOut(500f);
					this.pSlotCelebrationManager.StartFreeSpinMusic();

					this.pSprite_TouchToStart.QueueFadeFromCurrent(fTime, 0f, 0f);
					this.pSprite_TouchToStart.QueueStopAnimation(fTime);
					this.pSprite_TouchToStart.QueueVisible(fTime, false);
				}

				// transition to spinning
				CheckPayoutStatus();
			}
		}

		protected virtual void InitFreeGamesRetrigger()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			const float fOffset = 125f;
			const float fPlayDuration = 35f;
			const float fRepeatDuration = 3000f;
			if (this.bInstaSpinsEnabled == false) {
				// Spins awarded by this retrigger, read from the bonus currently on top of the
				// stack.
				int iNum = this.m_CurrentBonusStack.Last().iFreeSpinCount;
				// With these arguments, each play starts 35 ms into the sample, and a new play is
				// due every 125 ms, once for each spin awarded.
				this.pList_Actions.Add(new ChinaRiverSampleRepeater(assetMap_ChinaRiver.pSample_FreeGames_Retrigger,
					fTime, fPlayDuration, fOffset, iNum));

				// The wait is 125 ms per spin, capped at 3000 ms. For example, 10 spins wait 1250
				// ms and 40 spins wait 3000 ms.
				float fSampleDuration = UnityEngine.Mathf.Min(iNum * fOffset, fRepeatDuration);
				fTime += fSampleDuration;
				this.FadeOutFreeGamesSprites(fTime, fFreeGamesReelPlateFadeDuration);
				this.pSprite_DummyTimer.QueueDummyAction(fTime);
			}
		}

		protected virtual void UpdateFreeGamesRetrigger()
		{
			if (this.pSprite_DummyTimer.ActionsComplete()) {
				// The awarded spins are added only after the wait, then the bonus moves on.
				AdjustNumberOfFreeSpins(this.m_CurrentBonusStack.Last().iFreeSpinCount, true);
				CheckPayoutStatus();
			}
		}

		protected virtual void InitFreeGamesTally()
		{
			// shut off the Hydra reels that might be animating
			this.pListReelSets.At(GetAppropriateReelSet()).EndPaylineCycle(true);

			if (this.bInstaSpinsEnabled == false) {
				float fTime = PhantomUtil.PhantomGetTimeMS();
				const float fFadeInDuration = 500f;
				const float fScaleDuration = 500f;
				const float fCounterDuration = 3000f;
				const float fAdditionalDuration = 500f;
				// Timeline from T: the panel shows and scales 0→1 over 500 ms with its sound. The
				// number appears at T+1000 and counts to the total by T+4000, and the timer ends
				// the step at T+4500.
				this.pSprite_CreditsWon.QueueVisible(fTime, true);
				this.pSprite_CreditsWon.QueueFadeFromCurrent(fTime, 1f, 0f);
				this.pSprite_CreditsWon.QueueScale(fTime, 0f, 1f, fScaleDuration);
				this.pSprite_CreditsWon.QueuePlaySound(fTime, assetMap_ChinaRiver.pSample_CreditsWon);
				fTime += fFadeInDuration;
				fTime += fScaleDuration;

				// The total shown is the free spin winnings plus iFreeSpinWinOffset. The counter
				// parses the "0" set next, and CreditsDisplay formats each value.
				long amount = this.m_i64FreeSpinWinAmount + this.iFreeSpinWinOffset;
				this.pSprite_CreditsWonText.SetText("0");
				this.pSprite_CreditsWonText.QueueVisible(fTime, true);
				this.pSprite_CreditsWonText.QueueFadeFromCurrent(fTime, 1f, 0f);
				pList_Actions.Add(new ChinaRiverSlotGame.ChinaRiverNumberIncrementer(this.pSprite_CreditsWonText, 
					null, amount, fTime, fCounterDuration, this.CreditsDisplay));
				fTime += fCounterDuration;
				fTime += fAdditionalDuration;
				this.pSprite_DummyTimer.QueueDummyAction(fTime);
			}
		}

		protected virtual void UpdateFreeGamesTally()
		{
			// Moves on once the dummy timer's queued action has finished, after the count-up and
			// the extra 500 ms.
			if (this.pSprite_DummyTimer.ActionsComplete()) {
				CheckPayoutStatus();
			}
		}

		protected virtual void InitFreeGamesTransOut()
		{
			if (this.bInstaSpinsEnabled == false) {
				float fTime = PhantomUtil.PhantomGetTimeMS();
				float fMusicPad = fFreeGamesOutroMusicPadding;
				var info = BlowInBlossoms(fTime);
				info.GetPrimarySprite().QueuePlaySound(fTime, assetMap_ChinaRiver.pSample_Bonus_OutroMusic);
				// The free spin music stops over 2000 ms while the outro music begins with the
				// blossoms.
				this.pSlotCelebrationManager.StopFreeSpinMusic(2000f);
				fTime += info.GetCoverScreenDuration();
				// At cover time the step's timer ends and the credits panel and its text vanish
				// behind the blossoms.
				this.pSprite_DummyTimer.QueueDummyAction(fTime);
				this.pSprite_CreditsWon.QueueFadeFromCurrent(fTime, 0f, 0f);
				this.pSprite_CreditsWonText.QueueFadeFromCurrent(fTime, 0f, 0f);
				this.pSprite_CreditsWon.QueueVisible(fTime, false);
				this.pSprite_CreditsWonText.QueueVisible(fTime, false);
				fTime += info.GetRevealScreenDuration();
				fTime += fMusicPad;

				// A dummy action on the blossom sprite stretches its queue to cover + reveal +
				// 1500 ms, so IsBlossomsComplete in the exit delay waits that long. For example,
				// cover 1100 and reveal 1900 give T+4500.
				this.pSprite_BlossomsAnimation.QueueDummyAction(fTime);
			}
		}

		protected virtual void UpdateFreeGamesTransOut()
		{
			// Ends at cover time; the reveal and music padding continue into the exit delay step.
			if (this.pSprite_DummyTimer.ActionsComplete()) {
				CheckPayoutStatus();
			}
		}

		protected virtual void InitFreeGamesExitDelay()
		{

		}

		protected virtual void UpdateFreeGamesExitDelay()
		{
			this.UpdateGameLayers();
			// Holds until the blossoms have finished and the outro music is stopped or in its last
			// 1500 ms.
			if (this.IsBlossomsComplete() && this.IsBonusOutroMusicAlmostComplete()) {
				CheckPayoutStatus();
			}
		}

		protected override float GetPostPayDelayTime()
		{
			// No pause after a free spin once all its winning paylines have been shown; every
			// other case waits 2000 ms.
			return (m_bDoingFreeSpins && m_bShownAllWinningPaylines == true) ? 0f : 2000f;
		}

		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			return 0f;
		}

		protected override float GetTransitionOutOfFreeSpinsFadeDuration()
		{
			return 0f;
		}

		





		//--------------------------------------------------------------------
		// HELPER FUNCTIONS
		//--------------------------------------------------------------------
		protected virtual ChinaRiverTransitionData BlowInBlossoms(float fTime)
		{
			// Holds the start time, not a duration, until fCoverDuration is derived from it.
			float fCoverScreenDuration = fTime;

			// Particles start at T. The tile map starts at T+100, playing every tile at 12 fps,
			// and hides after its cover and reveal times.
			this.pSprite_BlossomsParticles.QueueVisible(fTime, true);
			this.pSprite_BlossomsParticles.QueueStartAnimation(fTime);

			fTime += fBlossomsTileMapDelay;
			this.pSprite_BlossomsAnimation.QueueVisible(fTime, true);
			this.pSprite_BlossomsAnimation.QueueTileMapAnimation(fTime, 0,
				this.pSprite_BlossomsAnimation.GetNumberOfTiles() - 1, fBlossomsTileMapFps);
			fTime += fBlossomsAnimCoverScreenDuration;

			// For example, T=0 with a 1000 ms cover animation gives a cover duration of 100 + 1000
			// = 1100.
			float fCoverDuration = fTime - fCoverScreenDuration;

			fTime += this.fBlossomsAnimRevealScreenDuration;
			this.pSprite_BlossomsAnimation.QueueVisible(fTime, false);

			// queue up emitters flip off
			fTime = fCoverScreenDuration + this.fBlossomsParticlesDuration;
			// Particles hide when the longest emitter finishes, measured from the start time.
			this.pSprite_BlossomsParticles.QueueVisible(fTime, false);
			// Reveal is the particle end minus the cover duration; for example, 2800 − 1100 = 1700
			// ms. It is negative if the particles end before the cover point.
			float fRevealDuration = this.fBlossomsParticlesDuration - fCoverDuration;

			return new ChinaRiverTransitionData(this.pSprite_BlossomsAnimation, fCoverDuration, fRevealDuration);
		}

		protected virtual bool IsBlossomsComplete()
		{
			bool b;

			b = true;

			// True only when both blossom sprites have finished their queued actions.
			return this.pSprite_BlossomsAnimation.ActionsComplete() && this.pSprite_BlossomsParticles.ActionsComplete() == b;
		}

		protected virtual void FadeOutFreeGamesSprites(float fTime, float fDuration)
		{
			// Fades all four free-games sprites from their current alpha to 0 and hides them once
			// fDuration has passed.
			this.pSprite_FreeGames_Banner.QueueFadeFromCurrent(fTime, 0f, fDuration);
			this.pSprite_FreeGames_BannerText.QueueFadeFromCurrent(fTime, 0f, fDuration);
			this.pSprite_FreeGames_Total.QueueFadeFromCurrent(fTime, 0f, fDuration);
			this.pSprite_FreeGames_TotalText.QueueFadeFromCurrent(fTime, 0f, fDuration);

			fTime += fDuration;

			this.pSprite_FreeGames_Banner.QueueVisible(fTime, false);
			this.pSprite_FreeGames_BannerText.QueueVisible(fTime, false);
			this.pSprite_FreeGames_Total.QueueVisible(fTime, false);
			this.pSprite_FreeGames_TotalText.QueueVisible(fTime, false);
		}

		protected virtual bool IsBonusOutroMusicAlmostComplete()
		{
			// For example, with a 10000 ms sample this is true once the position passes 8500 ms,
			// or whenever the sample is not playing.
			return !assetMap_ChinaRiver.pSample_Bonus_OutroMusic.IsPlaying() ||
				assetMap_ChinaRiver.pSample_Bonus_OutroMusic.GetCurrentPosMS()
				> assetMap_ChinaRiver.pSample_Bonus_OutroMusic.GetSampleLength() - fFreeGamesOutroMusicPadding;
		}

		protected int GetAppropriateReelSet()
		{
			// Index into pListReelSets: 1 during free spins, else 0.
			return m_bDoingFreeSpins ? 1 : 0;
		}

		protected bool IsBonusAnticipation(int iUpToReelID)
		{
			// True when any payline has a recorded bonus or wild at its row on every reel from 0
			// to iUpToReelID. For example, a bonus at row 2 on reel 0 and a wild at row 2 on reel
			// 1 match payline 0 at reel 1. Reels not yet landed have empty lists and cannot match.
			for (int i = 0; i < this.paylines.Length; ++i) {
				int[] line = this.paylines[i];
				int j;
				bool bIsBonusAnticipation = true;
				for (j = 0; j <= iUpToReelID; ++j) {
					// get our row position for the reel set
					if (!this.pArray_BonusesOnReel[j].Contains(line[j])) {
						bIsBonusAnticipation = false;
						break;
					}
				}

				if (bIsBonusAnticipation) {
					return true;
				}
			}
			return false;
		}

		protected virtual string CreditsDisplay(long lValue)
		{
			// Formats credit values for the tally counter using the current denomination and bet
			// per line.
			return PhantomSlotUtil.GetCreditsString(lValue, (SlotMachineDenominations)m_eCurrentDenomination, true, false, true, m_iBetPerLine);
		}

		protected bool GetIsFiveOfAKindOnReels()
		{
			int i;
			bool bFive = false;
			HydraReelSet reelSet = this.pListReelSets.At(GetAppropriateReelSet());
			// "this.bDoingFreeSpins" belongs to HydraReelSlotGame class, but when testing in C#, shouldn't be used since it
			// might not be initialized to the current status
			PhantomArrayList<WinningLineInfo> lines = reelSet.GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine,
				m_bDoingFreeSpins);
			// Any dummy payline with five or more symbols counts as five of a kind.
			for (i = 0; i < lines.Size(); i++) {
				if (lines.At(i).winningSymbolCount >= 5) {
					bFive = true;
					break;
				}
			}

			return bFive;
		}

		protected PhantomArrayList<ChinaRiverFreeGameWinningLine> GetLinesTriggeringFreeGames()
		{
			int i = 0;
			HydraReelSet reelSet = this.pListReelSets.At(GetAppropriateReelSet());
			// "this.bDoingFreeSpins" belongs to HydraReelSlotGame class, but when testing in C#, shouldn't be used since it
			// might not be initialized to the current status
			PhantomArrayList<WinningLineInfo> lines = reelSet.GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);
			// Only lines won by the bonus symbol that award at least one spin are returned,
			// wrapped with their spin count.
			PhantomArrayList<ChinaRiverFreeGameWinningLine> results = new PhantomArrayList<ChinaRiverFreeGameWinningLine>();
			for (i = 0; i < lines.Size(); ++i) {
				WinningLineInfo line = lines.At(i);

				// Evaluate the amount of bonus symbols
				if (line.GetWinningHydraSymbol().IsBonusSymbol()) {
					// The number of bonus symbols on the line decides the award through
					// GetNumberOfFreeSpinsAwarded.
					int count = line.winningSymbolCount;
					int numFreeSpins = GetNumberOfFreeSpinsAwarded(count);
					if (numFreeSpins > 0) {
						// In transition-test mode only the first qualifying line is kept.
						if (this.bTestFreeGamesTransitions == false || results.Size() <= 0) {
							results.Add(new ChinaRiverFreeGameWinningLine(line, numFreeSpins));
						}
					}
				}
			}

			return results;
		}

		protected virtual int GetNumberOfFreeSpinsAwarded(int nNumBonusSymbols)
		{
			// when testing transitions, award a single spin
			if (this.bTestFreeGamesTransitions) {
				// Test mode: each base-game bonus line gives 1 spin; during free spins only lines
				// of 5 or more give 1. For example, a 4-symbol retrigger line gives 0 and is
				// dropped.
				int n;
				if (this.m_bDoingFreeSpins == true) {
					n = (nNumBonusSymbols >= 5 ? 1 : 0);
				}
				else {
					n = 1;
				}
				return n;
			}
			// Outside test mode the math model decides, with separate tables for the first trigger
			// and for retriggers.
			return (m_bDoingFreeSpins ?
				this.mathModel.GetNumberOfRetriggerFreeSpins(nNumBonusSymbols) : this.mathModel.GetNumberOfInitialFreeSpins(nNumBonusSymbols));
		}

		protected virtual int GetFreeGamesWon()
		{
			int iWon = 0;

			// Base game: the free spins entry (5) in the bonus queue holds the total. During free
			// spins, the entry on the current stack is searched for a retrigger (6) in its task
			// queue. Returns 0 when nothing is found.
			BonusInformation bonusInfo = this.FindBonus(m_bDoingFreeSpins ? this.m_CurrentBonusStack : this.m_BonusQueue,
				BonusRoundTasks.FREE_SPINS, 5);
			if (bonusInfo != null) {
				if (this.m_bDoingFreeSpins) {
					var triggerFree = this.FindBonus(bonusInfo.m_TaskQueue, BonusRoundTasks.BONUS, 6);
					if (triggerFree != null) {
						iWon = triggerFree.iFreeSpinCount;
					}
				}
				else {
					iWon = bonusInfo.iFreeSpinCount;
				}
			}

			return iWon;
		}

		protected virtual BonusInformation FindBonus(PhantomArrayList<BonusInformation> pBonusQueue, BonusRoundTasks eTask, int iUniqueID)
		{
			int b;

			// Returns the first entry of the task type whose ID matches; a negative iUniqueID
			// matches any ID. Returns null when none matches.
			for (b = 0; b < pBonusQueue.Size(); ++b) {
				BonusInformation c = pBonusQueue.At(b);
				if (c.eTaskType == eTask) {
					if (iUniqueID < 0 || c.iUniqueID == iUniqueID) {
						return c;
					}
				}
			}
			return null;
		}

		#endregion

		#region Protected Member Variables

		/// <summary>
		/// Indexed by symbol ID 0–11; filled in InitSymbolLists.
		/// </summary>
		protected HydraSymbol[] pSymbols_Main = new HydraSymbol[12];
		protected HydraSymbol[] pSymbols_Free = new HydraSymbol[12];

		protected HydraVelranexAssetMap assetMap_VelranexBase;
		protected ChinaRiverAssetMap assetMap_ChinaRiver;

		protected PhantomSprite pSprite_FiveOfAKind = new PhantomSprite();
		protected PhantomSprite pSprite_BigWinBackground = new PhantomSprite();
		/// <summary>
		/// SetupBigWinSymbol replaces this with a new sprite when no winning symbol animation is
		/// found.
		/// </summary>
		protected PhantomSprite pSprite_BigWinSymbol = new PhantomSprite();

		protected PhantomSprite pSprite_FreeGames_Banner = new PhantomSprite();
		protected PhantomSprite pSprite_FreeGames_BannerText = new PhantomSprite();
		protected PhantomSprite pSprite_FreeGames_Total = new PhantomSprite();
		protected PhantomSprite pSprite_FreeGames_TotalText = new PhantomSprite();
		protected PhantomSprite pSprite_TouchToStart = new PhantomSprite();
		protected PhantomSprite pSprite_CreditsWon = new PhantomSprite();
		protected PhantomSprite pSprite_CreditsWonText = new PhantomSprite();

		protected PhantomSprite pSprite_BlossomsAnimation = new PhantomSprite();
		protected PhantomSprite pSprite_BlossomsParticles = new PhantomSprite();
		/// <summary>
		/// Never drawn. Queued dummy actions on it serve as the timer that ends several bonus
		/// steps.
		/// </summary>
		protected PhantomSprite pSprite_DummyTimer = new PhantomSprite();

		/// <summary>
		/// Payline shapes and colors built in InitPaylineRenderer and shared by both reel sets.
		/// </summary>
		protected int[][] paylines;
		protected PhantomColor[] paylineColors;

		// Keeps list of bonuses on each reel
		protected PhantomArrayList<int>[] pArray_BonusesOnReel = new PhantomArrayList<int>[5];

		// Used for Free Games count-up sequence
		protected int iCountUpWinningLineIndex = -1;
		/// <summary>
		/// Reel set where free games were triggered; the count-up swaps its winning lines in and
		/// out.
		/// </summary>
		protected HydraReelSet pReelSet_TriggeringFreeGames;
		/// <summary>
		/// Winning lines saved during the count-up and appended back by EndFreeGamesCountUp.
		/// </summary>
		protected PhantomArrayList<WinningLineInfo> pReelSet_SaveWinningLines = new PhantomArrayList<WinningLineInfo>();
		/// <summary>
		/// Lines that triggered free games on the current spin, rebuilt in
		/// AddPrePayBonusRoundsToQueue.
		/// </summary>
		protected PhantomArrayList<ChinaRiverFreeGameWinningLine> pFreeGamesWinningLines =
			new PhantomArrayList<ChinaRiverFreeGameWinningLine>();

		// Builds animation sequence
		protected PhantomArrayList<ChinaRiverAction> pList_Actions = new PhantomArrayList<ChinaRiverAction>();

		// Tracks if this spin retriggered a free game
		protected bool bHasRetriggered = false;

		// For hiding the big win symbol when any free games are triggered, even on the gamble game
		protected bool bBigWinDisabled = false;

		// For cheating and visualizing free game transitions without going through all the base spins and paylines
		protected bool bTestFreeGamesTransitions = false;
		/// <summary>
		/// Cheat window button indices, captured in InitCheatWindow and used by the Refresh
		/// methods.
		/// </summary>
		protected int iTestFreeGameTransitionsIndex = 0;
		protected int iClumpsLockedWhenCheatingIndex = 0;
		/// <summary>
		/// On by default, so cheated spins lock the clump symbol unless the button turns this off.
		/// </summary>
		protected bool bClumpsLockedWhenCheating = true;
		/// <summary>
		/// 0 means no forced clump symbol; 1–11 forces that symbol ID.
		/// </summary>
		protected int iClumpsForcedToSymbol = 0;
		protected int iClumpsForcedToSymbolIndex = 0;

		#endregion
	}
}
