/*
 * Configures a six-reel reel boost slot and drives its features. Setup is spread over overrides of
 * the base class's init methods: asset maps and math, coordinates, textures, sprites and
 * paycharts, and, after the assets, the lines, pays and symbol lists. On each spin, landing reels
 * play bonus sounds and anticipation, AddPrePayBonusRoundsToQueue and AddPostPayBonusRoundsToQueue
 * queue the nudge, full reel wild, free spin, retrigger and tally rounds, and InitBonus and
 * UpdateBonus run them. Three overlay sprites per reel show full reel wilds; the clear, update and
 * render overrides hide, advance and draw them.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoost.ZeusIII
{
	/// <summary>
	/// Six-reel reel boost game on the reel boost layout (two to seven rows, the free set
	/// mirrored). Zeus comes as a face and as a two-row figure (top and bottom pieces); a reel
	/// whose rows all show Zeus turns wild from top to bottom (bonus 1), and a reel one stop short
	/// of that is nudged into place first (bonus 0). Two or more reels holding the bonus symbol
	/// award the math's free spins, which retrigger the same way. The layout, lines and screen
	/// places are made for this build.
	/// </summary>
	public class ZeusIIISlotGame : TORVOVANReelBoostSlotGame
	{
		/// <summary>
		/// Unique ID of the free spins round, the only ID GetBonusStatsName names.
		/// </summary>
		protected const int BONUS_FREE_SPINS = 2;
		/// <summary>
		/// Must equal the number of lines InitPaylineRenderer builds (2 x 3 x 4 x 8), since both
		/// payline arrays are sized by it.
		/// </summary>
		protected const int NUM_PAYLINES = 192;
		/// <summary>Width and height of one symbol place (the reels stand on a common bottom line).</summary>
		protected const float SYMBOL_W = 0.1f;
		protected const float SYMBOL_H = 0.1f;
		/// <summary>
		/// The left edge of reel 0 and the bottom line all reels stand on; InitBaseGameCoords
		/// builds every reel rect upward from it.
		/// </summary>
		protected const float REELS_LEFT = 0.2f;
		protected const float REELS_BOTTOM = 0.85f;

		protected ZeusIIIAssetMap assetMap_Z3;
		protected int[][] paylines;
		protected int[][] fsPaylines;
		protected PhantomColor[] paylineColors;
		/// <summary>
		/// Chooses the storyboard track; iLastRandomNorvaTixMusic keeps the last pick, -1 until the
		/// first, so StopStoryboardMusic knows which to fade.
		/// </summary>
		protected RandomWithoutRepeat pRandom_StoryboardMusicSelector;
		protected int iLastRandomNorvaTixMusic = -1;
		/// <summary>
		/// Bonus symbols landed on the current spin; picks the trigger sound and is reset per spin.
		/// </summary>
		protected int iNumberOfBonusTrigs;

		/// <summary>
		/// One overlay per reel, each created hidden in InitPhantomSprites; until then the entries
		/// are null, which the null checks in ClearOverlaysAndSetSymbolTypes and UpdateGameObjects
		/// allow for.
		/// </summary>
		protected PhantomSprite[] pSprites_FullReelFrame = new PhantomSprite[NUM_REELS];
		protected PhantomSprite[] pSprites_FullReelZeus = new PhantomSprite[NUM_REELS];
		protected PhantomSprite[] pSprites_WildOverlayText = new PhantomSprite[NUM_REELS];

		public ZeusIIISlotGame() : base()
		{
		}

		public override string GetSlotName()
		{
			return "Zeus III";
		}

		public static string GetBonusStatsName(int iUniqueID)
		{
			// Only the free spins ID has a name; any other ID yields an empty string.
			switch (iUniqueID)
			{
			case BONUS_FREE_SPINS:
				return "Free Spins";
			}
			return string.Empty;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			this.assetMap_Z3 = new ZeusIIIAssetMap(this.atlas);
			this.assetMapManager.Add(this.assetMap_Z3);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			this.animatingSymbolCount = ZeusIIISlotEnums.SYMBOL_COUNT;
			this.m_iNumberOfPaylines = NUM_PAYLINES;
			this.m_iPaylinesBetCount = NUM_PAYLINES;
			this.m_iBetPerLine = (int)HydraReelSlotGame.CONFIG_defaultBetPerLine;
			this.pRandom_StoryboardMusicSelector = new RandomWithoutRepeat(0, 11);
		}

		public override PhantomSample GetIntroMusic()
		{
			return this.assetMap_Z3.pSample_Z3_SLOT_INTRO;
		}

		public override void InitMathModel()
		{
			// The loader is set first so that InitMathVars works on this game's math data.
			this.mathModel.SetMathLoader(this.assetMap_Z3.ml_ZeusIII);
			this.mathModel.InitMathVars();
		}

		protected override void InitSymbolPays()
		{
			base.InitSymbolPays();
			// MAX_SYMBOL_COUNT rows of NUM_REELS pays are allocated here and filled by the math
			// class; the cast throws InvalidCastException if mathModel is of another type.
			this.iSymbolPay = new int[MAX_SYMBOL_COUNT][];
			for (int iSymbol = 0; iSymbol < MAX_SYMBOL_COUNT; iSymbol++)
			{
				this.iSymbolPay[iSymbol] = new int[NUM_REELS];
			}
			((ZeusIIIMathClass)this.mathModel).InitSymbolPays(this.iSymbolPay);
		}

		/// <summary>
		/// The reels stand side by side on one bottom line, reel r of the base set with r + 2 rows
		/// and of the free set with 7 - r; the paychart and its buttons sit over the reels.
		/// </summary>
		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			// The plate spans the tallest reel, seven rows, with a 0.02 margin on each side: with
			// six reels it starts at (0.18, 0.13) and is 0.64 wide and 0.74 tall.
			this.pList_RBBaseCoords[COORDS_RB_REELPLATE] = new PhantomRect(REELS_LEFT - 0.02f, REELS_BOTTOM - 7 * SYMBOL_H - 0.02f, NUM_REELS * SYMBOL_W + 0.04f, 7 * SYMBOL_H + 0.04f);
			for (int iReel = 0; iReel < NUM_REELS; iReel++)
			{
				// Row counts come from the base class for each set, so main and free reels with
				// the same index share x but differ in height.
				float fMainH = this.GetNumberOfRowsOnReel(REEL_SET_MAIN, iReel) * SYMBOL_H;
				float fFreeH = this.GetNumberOfRowsOnReel(REEL_SET_FREE, iReel) * SYMBOL_H;
				// Example: main reel 0 with two rows is 0.2 high, so its rect starts at (0.2,
				// 0.65); free reel 0 with seven rows starts at (0.2, 0.15).
				this.pList_RBBaseCoords[COORDS_RB_MAIN_REEL_1 + iReel] = new PhantomRect(REELS_LEFT + iReel * SYMBOL_W, REELS_BOTTOM - fMainH, SYMBOL_W, fMainH);
				this.pList_RBBaseCoords[COORDS_RB_FREE_REEL_1 + iReel] = new PhantomRect(REELS_LEFT + iReel * SYMBOL_W, REELS_BOTTOM - fFreeH, SYMBOL_W, fFreeH);
			}
			this.pList_RBPaychartCoords[TORVOVANReelBoostSlotPayChartEnums.POSITION_BACKGROUND] = new PhantomRect(0.125f, 0.0166f, 0.75f, 0.8333f);
			for (int i = 0; i < 3; i++)
			{
				// Three buttons 0.0875 apart, at x 0.375, 0.4625 and 0.55; each rect is stored
				// both for the button position and for the matching page position.
				PhantomRect pButton = new PhantomRect(0.375f + i * 0.0875f, 0.73f, 0.075f, 0.1f);
				this.pList_RBPaychartCoords[TORVOVANReelBoostSlotPayChartEnums.POSITION_PREV_BUTTON + i] = pButton;
				this.pList_RBPaychartCoords[TORVOVANReelBoostSlotPayChartEnums.POSITION_PREV_PAGE + i] = pButton;
			}
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			this.reelPlateDrawable = this.assetMap_Z3.pTexture_ReelPlateDrawable;
			this.pTexture_FSReelPlate = this.assetMap_Z3.pTexture_FSReelPlateDrawable;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			for (int i = 0; i < NUM_REELS; i++)
			{
				// The overlays start at each main reel's centre; ShowFullReelWild later moves them
				// to the point it is given.
				this.pSprites_FullReelFrame[i] = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_Z3.pTextures_FullReelFrame[i]), this.GetReelRect(REEL_SET_MAIN, i).Center());
				this.pSprites_FullReelZeus[i] = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_Z3.pTileMap_FullReelZeus), this.GetReelRect(REEL_SET_MAIN, i).Center());
				this.pSprites_WildOverlayText[i] = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_Z3.pTileMap_WildOverlayText), this.GetReelRect(REEL_SET_MAIN, i).Center());
			}
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();
			// One paychart page per help texture, in array order.
			for (int i = 0; i < this.assetMap_Z3.pTextures_HelpPage.Length; i++)
			{
				this.m_pPaychartObject.AddPaychartPage(this.assetMap_Z3.pTextures_HelpPage[i]);
			}
		}

		public override void InitCelebrations()
		{
			// The casts below require the celebration manager to be a
			// TORVOVANReelBoostSlotCelebrations; free spins get this game's bonus music and the
			// second bang-up sample.
			base.InitCelebrations();
			((TORVOVANReelBoostSlotCelebrations)this.pSlotCelebrationManager).InitFreeSpinSamples(this.assetMap_Z3.pSample_BONUS_MUSIC, this.assetMap_RB.pSample_BangUps[1], null);
			((TORVOVANReelBoostSlotCelebrations)this.pSlotCelebrationManager).SetFreeSpinMusicFadeInDuration(500.0f);
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			// The order matters: the symbol lists read paylines, paylineColors and iSymbolPay, so
			// the lines and pays must exist first.
			this.InitPaylineRenderer();
			this.InitSymbolPays();
			this.InitZeusSymbolLists();
			this.InitSlotAnalytics();
		}

		/// <summary>
		/// The lines (made for this build) run left to right: a row on each of the first three
		/// reels, then on each later reel the same row or one lower, 2 x 3 x 4 x 8 = 192 lines; the
		/// free set reads them mirrored. The colours follow the matching count, 3 to 6.
		/// </summary>
		public override void InitPaylineRenderer()
		{
			this.paylines = new int[NUM_PAYLINES][];
			this.fsPaylines = new int[NUM_PAYLINES][];
			int iLine = 0;
			for (int r0 = 1; r0 <= 2; r0++)
			{
				for (int r1 = 1; r1 <= 3; r1++)
				{
					for (int r2 = 1; r2 <= 4; r2++)
					{
						for (int iSteps = 0; iSteps < 8; iSteps++)
						{
							// The bits of iSteps pick which of the last three reels step one row
							// lower: iSteps 5 (binary 101) from r2 = 2 gives r3 = 3, r4 = 3, r5 =
							// 4.
							int r3 = r2 + (iSteps & 1);
							int r4 = r3 + ((iSteps >> 1) & 1);
							int r5 = r4 + ((iSteps >> 2) & 1);
							// Each row value stays within the reel index + 2 rows of the main set,
							// e.g. r5 at most 7; the mirrored copy fits the free set, whose reel 0
							// has seven rows and reel 5 two.
							this.paylines[iLine] = new int[] { r0, r1, r2, r3, r4, r5 };
							this.fsPaylines[iLine] = new int[] { r5, r4, r3, r2, r1, r0 };
							iLine++;
						}
					}
				}
			}
			// Indexed by matching count, hence NUM_REELS + 1 entries; counts 0 to 2 get opaque
			// black.
			this.paylineColors = new PhantomColor[NUM_REELS + 1];
			for (int i = 0; i < 3; i++)
			{
				this.paylineColors[i] = new PhantomColor(0.0f, 0.0f, 0.0f, 1.0f);
			}
			this.paylineColors[3] = new PhantomColor(0.0f, 1.0f, 0.0f, 1.0f);
			this.paylineColors[4] = new PhantomColor(1.0f, 1.0f, 0.0f, 1.0f);
			this.paylineColors[5] = new PhantomColor(1.0f, 0.5f, 0.0f, 1.0f);
			this.paylineColors[6] = new PhantomColor(1.0f, 0.0f, 0.0f, 1.0f);
		}

		public override PhantomColor GetPayDetailsColor(int matchingSymbolCount)
		{
			// A count outside 0 to NUM_REELS throws IndexOutOfRangeException.
			return this.paylineColors[matchingSymbolCount];
		}

		/// <summary>
		/// The seventeen symbols of each set: the wild and Zeus's wild forms are wild, the bonus is
		/// the scatter that triggers the free spins.
		/// </summary>
		protected void InitZeusSymbolLists()
		{
			HydraSymbol[] pSymbols_Main = new HydraSymbol[ZeusIIISlotEnums.SYMBOL_COUNT];
			HydraSymbol[] pSymbols_Free = new HydraSymbol[ZeusIIISlotEnums.SYMBOL_COUNT];
			for (int i = 0; i < ZeusIIISlotEnums.SYMBOL_COUNT; i++)
			{
				// Each symbol is built twice, once with the main set's animation and once with the
				// free set's.
				pSymbols_Main[i] = this.CreateZeusSymbol(i, this.assetMap_Z3.pAnims_Main[i]);
				pSymbols_Free[i] = this.CreateZeusSymbol(i, this.assetMap_Z3.pAnims_Free[i]);
			}
			// Both sets share the symbol pays and colours; the free set reads the mirrored lines
			// and its own reel probabilities.
			this.InitReelSet(REEL_SET_MAIN, this.m_iBetPerLine, pSymbols_Main, this.paylines, this.paylineColors, ((HydraReelBoostMathClass)this.mathModel).GetReelProbsForSet(REEL_SET_MAIN));
			this.InitReelSet(REEL_SET_FREE, this.m_iBetPerLine, pSymbols_Free, this.fsPaylines, this.paylineColors, ((HydraReelBoostMathClass)this.mathModel).GetReelProbsForSet(REEL_SET_FREE));
		}

		protected HydraSymbol CreateZeusSymbol(int iSymbol, AnimatingTileMap pAnim)
		{
			HydraSymbol pSymbol = new HydraSymbol(iSymbol, pAnim, SYMBOL_W, SYMBOL_H);
			pSymbol.SetSymbolPay(this.iSymbolPay[iSymbol]);
			if (iSymbol == ZeusIIISlotEnums.SYMBOL_WILD || this.IsZeusWild(iSymbol))
			{
				pSymbol.SetWildBehavior(true, true);
				pSymbol.SetRenderBehavior(true, true);
			}
			// The bonus check runs after the wild check and switches wild behaviour off, so the
			// bonus symbol is never wild even if a wild test matched it.
			if (iSymbol == ZeusIIISlotEnums.SYMBOL_BONUS)
			{
				pSymbol.SetIsScatterSymbol(true);
				pSymbol.SetIsBonusSymbol(true);
				pSymbol.SetWildBehavior(false, false);
				pSymbol.SetRenderBehavior(true, true);
				pSymbol.SetToAnimateOnce();
			}
			// Symbols numbered up to SYMBOL_HEART take their own number as rank; the others keep
			// whatever rank HydraSymbol gives by default.
			if (iSymbol <= ZeusIIISlotEnums.SYMBOL_HEART)
			{
				pSymbol.SetSymbolRank(iSymbol);
			}
			return pSymbol;
		}

		//======================================================
		// Zeus on the reels
		protected override bool IsFullReelFigure(int iSymbol)
		{
			// The face and both figure pieces all count toward a reel filled with Zeus.
			return iSymbol == ZeusIIISlotEnums.SYMBOL_ZEUS || iSymbol == ZeusIIISlotEnums.SYMBOL_ZEUS_TOP || iSymbol == ZeusIIISlotEnums.SYMBOL_ZEUS_BOT;
		}

		protected bool IsZeusWild(int iSymbol)
		{
			return iSymbol == ZeusIIISlotEnums.SYMBOL_ZEUS_WILD || iSymbol == ZeusIIISlotEnums.SYMBOL_ZEUS_TOP_WILD || iSymbol == ZeusIIISlotEnums.SYMBOL_ZEUS_BOT_WILD;
		}

		protected override int GetFullReelWildSymbol(int iSymbol)
		{
			// The top piece maps to the top wild and the bottom piece to the bottom wild; anything
			// else, such as the face, maps to SYMBOL_ZEUS_WILD.
			return (iSymbol == ZeusIIISlotEnums.SYMBOL_ZEUS_TOP) ? ZeusIIISlotEnums.SYMBOL_ZEUS_TOP_WILD : (iSymbol == ZeusIIISlotEnums.SYMBOL_ZEUS_BOT) ? ZeusIIISlotEnums.SYMBOL_ZEUS_BOT_WILD : ZeusIIISlotEnums.SYMBOL_ZEUS_WILD;
		}

		/// <summary>Reels holding the bonus symbol.</summary>
		protected int GetNumberOfReelsWithBonus(int iSetID)
		{
			// Counts reels, not symbols, so a reel holding two bonus symbols adds one.
			int iCount = 0;
			for (int iReel = 0; iReel < NUM_REELS; iReel++)
			{
				if (this.GetNumberOfSymbolsOnReel(iSetID, iReel, ZeusIIISlotEnums.SYMBOL_BONUS) > 0)
				{
					iCount++;
				}
			}
			return iCount;
		}

		public override int GetNumberOfFreeSpinsWon()
		{
			int iReels = this.GetNumberOfReelsWithBonus(this.GetAppropriateReelSet());
			// The same reel count is looked up in the retrigger table during free spins and in the
			// initial table otherwise; zero spins makes GetIsBonusTriggered false.
			return this.m_bDoingFreeSpins ? this.mathModel.GetNumberOfRetriggerFreeSpins(iReels) : this.mathModel.GetNumberOfInitialFreeSpins(iReels);
		}

		protected override bool GetIsBonusTriggered()
		{
			return this.GetNumberOfFreeSpinsWon() > 0;
		}

		//======================================================
		// Reels landing
		public override void HandleReelLandedEventForMainSet(int iSetID, int iReelID)
		{
			// The bonus sound and anticipation start before the base handler's own landing work.
			this.PlayBonusLanding(iSetID, iReelID);
			base.HandleReelLandedEventForMainSet(iSetID, iReelID);
		}

		public override void HandleReelLandedEventForFreeSet(int iSetID, int iReelID)
		{
			this.PlayBonusLanding(iSetID, iReelID);
			base.HandleReelLandedEventForFreeSet(iSetID, iReelID);
		}

		/// <summary>Each bonus symbol landing plays the next trigger sound; from the second on the reels still spinning glow.</summary>
		protected void PlayBonusLanding(int iSetID, int iReelID)
		{
			if (this.GetNumberOfSymbolsOnReel(iSetID, iReelID, ZeusIIISlotEnums.SYMBOL_BONUS) > 0)
			{
				this.iNumberOfBonusTrigs++;
				// The sound index is the landing count, clamped to the array length, minus one:
				// with three samples the first bonus plays sample 0 and a fourth replays sample 2.
				this.assetMap_Z3.pSample_BONUS_TRIGGER[Mathf.Min(this.iNumberOfBonusTrigs, this.assetMap_Z3.pSample_BONUS_TRIGGER.Length) - 1].Play();
				// Anticipation is skipped with insta spins and on the last reel, which has no
				// later reel to glow.
				if (!this.bInstaSpinsEnabled && this.iNumberOfBonusTrigs >= 1 && iReelID < NUM_REELS - 1)
				{
					if (iSetID == REEL_SET_FREE)
					{
						this.DoReelAnticipationOnFreeReelSet(iReelID + 1);
					}
					else
					{
						this.DoReelAnticipationOnMainReelSet(iReelID + 1);
					}
				}
			}
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			// Reset per spin so the trigger sounds start again from the first.
			this.iNumberOfBonusTrigs = 0;
			for (int i = 0; i < NUM_REELS; i++)
			{
				this.bFullReelWild[i] = false;
				this.iNudgeStops[i] = -1;
			}
		}

		public override void ClearOverlaysAndSetSymbolTypes()
		{
			base.ClearOverlaysAndSetSymbolTypes();
			for (int i = 0; i < NUM_REELS; i++)
			{
				// All three overlay arrays are filled in the same loop, so checking the frame
				// entry covers the other two.
				if (this.pSprites_FullReelFrame[i] != null)
				{
					this.pSprites_FullReelFrame[i].ClearActionsQueue();
					this.pSprites_FullReelFrame[i].SetFadeLevel(0.0f);
					this.pSprites_FullReelZeus[i].ClearActionsQueue();
					this.pSprites_FullReelZeus[i].SetFadeLevel(0.0f);
					this.pSprites_WildOverlayText[i].ClearActionsQueue();
					this.pSprites_WildOverlayText[i].SetFadeLevel(0.0f);
				}
			}
		}

		//======================================================
		// Bonus rounds
		protected BonusInformation CreateZeusBonusInformation(int iUniqueID, BonusRoundTasks eTaskType, float fTimeToShowTriggered)
		{
			BonusInformation pInfo = new BonusInformation();
			pInfo.eTaskType = eTaskType;
			pInfo.iUniqueID = iUniqueID;
			// With insta spins the triggered display lasts 10 instead of the time asked for.
			pInfo.fTimeToShowTriggered = this.bInstaSpinsEnabled ? 10.0f : fTimeToShowTriggered;
			// The remaining options start off; callers switch on the payout queue and payline info
			// where a round needs them.
			pInfo.fTimeToTransitionOutOf = 0.0f;
			pInfo.m_bUsePayoutTaskQueue = false;
			pInfo.bHideHUDItems = false;
			pInfo.bNeedsToShowPaylineInfo = false;
			return pInfo;
		}

		/// <summary>
		/// Before the pays: the nudges and the full reel wilds; then, outside the free spins, the
		/// trigger and the free spins, and in them a retrigger.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			int iSetID = this.GetAppropriateReelSet();
			bool bNudge, bWild;
			// FindFullReelWilds reports through its two flags whether to queue the nudge and wild
			// rounds; the nudge is queued first so it runs before the reels turn wild.
			this.FindFullReelWilds(iSetID, out bNudge, out bWild);
			if (bNudge)
			{
				this.AddBonusToQueue(this.CreateZeusBonusInformation(ZeusIIISlotEnums.BONUS_NUDGE, BonusRoundTasks.BONUS, 0.0f), theQueue);
			}
			if (bWild)
			{
				this.AddBonusToQueue(this.CreateZeusBonusInformation(ZeusIIISlotEnums.BONUS_FULL_REEL_WILDS, BonusRoundTasks.BONUS, 0.0f), theQueue);
			}

			// Counted from the reels as they stand when the rounds are queued.
			int iSpinsWon = this.GetNumberOfFreeSpinsWon();
			if (iSpinsWon <= 0)
			{
				return;
			}
			if (!this.m_bDoingFreeSpins)
			{
				// The trigger round shows the bonus symbols for 2000 before the free spins round,
				// which carries the number of spins won.
				BonusInformation pTrigger = this.CreateZeusBonusInformation(BONUS_TRANS_IN, BonusRoundTasks.BONUS, 2000.0f);
				pTrigger.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				pTrigger.line.AddWinningSymbol(ZeusIIISlotEnums.SYMBOL_BONUS);
				this.SetWinningLinesForBonus(pTrigger, iSetID);
				this.AddBonusToQueue(pTrigger, theQueue);

				BonusInformation pFreeSpins = this.CreateZeusBonusInformation(BONUS_FREE_SPINS, BonusRoundTasks.FREE_SPINS, 0.0f);
				pFreeSpins.m_bUsePayoutTaskQueue = true;
				pFreeSpins.iFreeSpinCount = iSpinsWon;
				pFreeSpins.bNeedsToShowPaylineInfo = true;
				pFreeSpins.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				this.SetWinningLinesForBonus(pFreeSpins, iSetID);
				this.AddBonusToQueue(pFreeSpins, theQueue);
			}
			else
			{
				// bFSRetriggered makes AddPostPayBonusRoundsToQueue skip the tally after this
				// spin.
				this.bFSRetriggered = true;
				BonusInformation pRetrigger = this.CreateZeusBonusInformation(BONUS_RETRIGGER, BonusRoundTasks.BONUS, 2000.0f);
				pRetrigger.line.AddWinningSymbol(ZeusIIISlotEnums.SYMBOL_BONUS);
				this.SetWinningLinesForBonus(pRetrigger, iSetID);
				this.AddBonusToQueue(pRetrigger, theQueue);
			}
		}

		/// <summary>After the last free spin (unless it retriggered) comes the tally.</summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			// The tally follows the free spin that leaves the count at zero, unless that spin
			// retriggered.
			if (this.m_iNumberOfFreeSpins == 0 && this.m_bDoingFreeSpins && !this.bFSRetriggered)
			{
				this.AddBonusToQueue(this.CreateZeusBonusInformation(BONUS_TRANS_OUT, BonusRoundTasks.BONUS, 0.0f), theQueue);
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();
			switch (this.GetCurrentBonusID())
			{
			// Other bonus IDs are left to base.InitBonus.
			case ZeusIIISlotEnums.BONUS_NUDGE:				this.InitNudgeBonus(this.assetMap_RB.pSample_SymbolTransition); break;
			case ZeusIIISlotEnums.BONUS_FULL_REEL_WILDS:	this.InitFullReelWildsBonus(); break;
			default: break;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			// The overlays advance on every bonus frame so their fades and animations run during
			// the rounds.
			for (int i = 0; i < NUM_REELS; i++)
			{
				this.pSprites_FullReelFrame[i].Update();
				this.pSprites_FullReelZeus[i].Update();
				this.pSprites_WildOverlayText[i].Update();
			}
			this.UpdateFullReelWildRounds(ZeusIIISlotEnums.BONUS_NUDGE, ZeusIIISlotEnums.BONUS_FULL_REEL_WILDS);
		}

		/// <summary>Every reel showing only Zeus turns into his wild forms, framed, before the pays.</summary>
		protected void InitFullReelWildsBonus()
		{
			// The reels turn wild first, and the feature timer then holds the round for 1750 while
			// the sound plays.
			this.TurnFullReelsWild();
			this.assetMap_Z3.pSample_ZUES_EXP_WILD.Play();
			this.StartFeatureTimer(1750.0f);
		}

		protected override void ShowFullReelWild(int iReelID, PhantomPoint pMid, float fTime)
		{
			// All three overlays move to the given point and fade in over 250 from fTime; the Zeus
			// figure plays tiles 0 to 27 and the text tiles 0 to 11.
			this.pSprites_FullReelFrame[iReelID].SetMidPosition(pMid);
			this.pSprites_FullReelZeus[iReelID].SetMidPosition(pMid);
			this.pSprites_WildOverlayText[iReelID].SetMidPosition(pMid);
			this.pSprites_FullReelFrame[iReelID].QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			this.pSprites_FullReelZeus[iReelID].QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			this.pSprites_FullReelZeus[iReelID].QueueTileMapAnimation(fTime, 0, 27, 16.0f);
			this.pSprites_WildOverlayText[iReelID].QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			this.pSprites_WildOverlayText[iReelID].QueueTileMapAnimation(fTime, 0, 11, 16.0f);
		}

		public override void InitTransInBonus()
		{
			if (!this.bInstaSpinsEnabled)
			{
				// The intro music plays only without insta spins and is queued on the reel frame
				// sprite.
				this.pSprite_ReelFrame.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), this.assetMap_Z3.pSample_ZEUS3_BONUS_MUSIC_INTRO, true);
			}
			// The free reels are randomized before the base transition, so the free set opens on a
			// new layout.
			this.pListReelSets[REEL_SET_FREE].RandomizeReels();
			base.InitTransInBonus();
		}

		public override void UpdateTransInBonus()
		{
			// Once the walk step's dummy timing is done and the mouse button is up, the intro
			// music fades out over 500 ms, before the base update runs.
			if (this.m_eSubGameState == SubGameState.TRANS_IN_WALK && this.pSprite_TransitionDummy.ActionsComplete() && PhantomUtil.IsMouseButtonUp())
			{
				this.pSprite_ReelFrame.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 500.0f, this.assetMap_Z3.pSample_ZEUS3_BONUS_MUSIC_INTRO, false);
			}
			base.UpdateTransInBonus();
		}

		public override void InitTransOutBonus()
		{
			// The tally and end music start as the free spin music stops within 100.
			this.assetMap_Z3.pSample_BONUS_TALLY.Play();
			this.assetMap_Z3.pSample_ZEUS3_BONUS_MUSIC_END.Play();
			((TORVOVANReelBoostSlotCelebrations)this.pSlotCelebrationManager).StopFreeSpinMusic(100.0f);
			base.InitTransOutBonus();
		}

		public override void InitRetriggerBonus()
		{
			// The spin count is worked out again from the current reels when the round starts,
			// then added to the free spins and shown in the retrigger text.
			int iSpins = this.GetNumberOfFreeSpinsWon();
			this.AdjustNumberOfFreeSpins(iSpins, true);
			this.pSprite_RetriggerText.SetText(iSpins.ToString());
			base.InitRetriggerBonus();
		}

		//======================================================
		// Updating and drawing
		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			for (int i = 0; i < NUM_REELS; i++)
			{
				if (this.pSprites_FullReelFrame[i] != null)
				{
					this.pSprites_FullReelFrame[i].Update();
					this.pSprites_FullReelZeus[i].Update();
					this.pSprites_WildOverlayText[i].Update();
				}
			}
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			for (int i = 0; i < NUM_REELS; i++)
			{
				this.pSprites_FullReelFrame[i].Draw();
				this.pSprites_FullReelZeus[i].Draw();
				this.pSprites_WildOverlayText[i].Draw();
			}
		}

		/// <summary>The reels stay in sight under the bonus rounds.</summary>
		public override void RenderBonusRound()
		{
			// The reels are drawn first so the bonus round draws over them.
			this.RenderGameLayers();
			base.RenderBonusRound();
		}

		public override void StartStoryboardMusic(float fFadeInTime)
		{
			base.StartStoryboardMusic(fFadeInTime);
			if (!this.m_bDoingFreeSpins)
			{
				// A new track starts only outside free spins, and its index is stored for
				// StopStoryboardMusic.
				this.iLastRandomNorvaTixMusic = this.pRandom_StoryboardMusicSelector.GetNextIndex();
				this.assetMap_Z3.pSample_NORVATIX[this.iLastRandomNorvaTixMusic].Play();
			}
		}

		public override void StopStoryboardMusic(float fFadeOutTime)
		{
			base.StopStoryboardMusic(fFadeOutTime);
			// The stored index stays -1 until the first track is chosen, so nothing is faded
			// before then.
			if (!this.m_bDoingFreeSpins && this.iLastRandomNorvaTixMusic >= 0)
			{
				this.assetMap_Z3.pSample_NORVATIX[this.iLastRandomNorvaTixMusic].SetFadeOut(fFadeOutTime);
			}
		}
	}
}
