/*
 * Runs one six-reel slot game on top of its reel boost base class. It loads its asset map and
 * math, builds main and free reel sets from the same symbol ids, and fills the pay table pages.
 * When a spin pays, it queues a nudge round and a full reel wild round ahead of the base class's
 * rounds; the base class turns the reels, and this class fades in a frame, a wild animation and a
 * text animation on each such reel. The badge count, looked up in the math, sets the free spins
 * and retriggers. Background and sheriff sprites are updated every frame and drawn in two layers.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.WildShootoutHD
{
	/// <summary>
	/// Six-reel HD reel boost game (two to seven rows, the free set mirrored). The sheriff comes
	/// as a face and as a two-row figure (top and bottom pieces); a reel whose rows all show the
	/// sheriff turns into his wild forms before the pays (BONUS_FULL_REEL_WILDS), and a reel one
	/// stop short of that is nudged into place first (BONUS_NUDGE). The badge is the bonus
	/// symbol: enough of them award the math's free spins, which retrigger the same way.
	/// </summary>
	public class WildShootoutSlotGameHD : HydraReelBoostSlotGameHD
	{
		/// <summary>
		/// Created in InitializeAssetMaps. The math, sounds, symbol animations, pay table and
		/// sprites all read from it, so those steps must run after it.
		/// </summary>
		protected WildShootoutAssetMapHD assetMap_WS;

		/// <summary>
		/// One sprite per reel for each sheriff overlay, indexed by reel id. ShowFullReelWild fades
		/// them in and ResetSpinBasedVariables hides them again.
		/// </summary>
		protected PhantomSprite[] pSprites_SheriffFrame = new PhantomSprite[NUM_REELS];
		protected PhantomSprite[] pSprites_SheriffWild = new PhantomSprite[NUM_REELS];
		protected PhantomSprite[] pSprites_SheriffWildText = new PhantomSprite[NUM_REELS];
		/// <summary>
		/// Indexed by reel set id. The loops in InitPhantomSprites, UpdateGameObjects and
		/// RenderReelPlateLayer run over 0 and 1, so REEL_SET_MAIN and REEL_SET_FREE must be those
		/// two values.
		/// </summary>
		protected PhantomSprite[] pSprites_Background = new PhantomSprite[2];
		/// <summary>
		/// Index of the intro loop sample last played; it stays at 0 until the first trigger.
		/// </summary>
		protected int iIntroLoop;

		public WildShootoutSlotGameHD() : base()
		{
		}

		public override string GetSlotName()
		{
			return "Wild Shootout HD";
		}

		public override PhantomSample GetIntroMusic()
		{
			return this.assetMap_WS.pSample_WS_SLOT_INTRO;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			this.assetMap_WS = new WildShootoutAssetMapHD(this.atlas);
			this.assetMapManager.Add(this.assetMap_WS);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			this.animatingSymbolCount = WildShootoutSlotEnumsHD.SYMBOL_COUNT;
		}

		public override void InitMathModel()
		{
			// The base model is replaced right away. The loader comes from assetMap_WS, so
			// InitializeAssetMaps must already have run.
			base.InitMathModel();
			this.mathModel = new WildShootoutMathModelHD();
			this.mathModel.SetMathLoader(this.assetMap_WS.mathLoader);
			this.mathModel.InitMathVars();
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			this.pCelebrations_ReelBoost.InitFreeSpinSamples(this.assetMap_WS.pSample_BONUS_MUSIC_LOOP, null, null);
			this.pCelebrations_ReelBoost.SetBonusEndSample(this.assetMap_WS.pSample_BONUS_MUSIC_END, this.assetMap_WS.pSample_BONUS_MUSIC_END.GetSampleLength());
		}

		//======================================================
		// Symbols and reels
		protected override void InitSymbolLists()
		{
		}

		protected HydraSymbol CreateSymbol(int iSymbol, AnimatingTileMap pAnim, PhantomRect pSize)
		{
			// Pays come from the math model, so InitMathModel must run before the reel sets are
			// built.
			HydraSymbol pSymbol = new HydraSymbol(iSymbol, pAnim, pSize.w, pSize.h);
			pSymbol.SetSymbolPay(this.mathModel.GetHydraSymbolPays(iSymbol));
			// The plain wild and all three sheriff wild forms substitute and draw as wilds.
			if (iSymbol == WildShootoutSlotEnumsHD.SYMBOL_WILD || this.IsSheriffWild(iSymbol))
			{
				pSymbol.SetWildBehavior(true, true);
				pSymbol.SetRenderBehavior(true, true);
			}
			// The badge is a scatter and bonus symbol that never substitutes, and it plays its
			// animation once instead of looping.
			if (iSymbol == WildShootoutSlotEnumsHD.SYMBOL_BONUS)
			{
				pSymbol.SetIsScatterSymbol(true);
				pSymbol.SetIsBonusSymbol(true);
				pSymbol.SetWildBehavior(false, false);
				pSymbol.SetRenderBehavior(true, true);
				pSymbol.SetToAnimateOnce();
			}
			return pSymbol;
		}

		protected override void InitReelSets()
		{
			PhantomRect pSize = this.assetMap_ReelBoost.coordLoader_ReelBoost.GetRect(COORDS_RB_SYMBOL);
			HydraSymbol[] pSymbols_Main = new HydraSymbol[WildShootoutSlotEnumsHD.SYMBOL_COUNT];
			HydraSymbol[] pSymbols_Free = new HydraSymbol[WildShootoutSlotEnumsHD.SYMBOL_COUNT];
			// Each symbol id gets two symbol objects, one with main and one with free animations,
			// so the two sets never share a symbol object.
			for (int i = 0; i < WildShootoutSlotEnumsHD.SYMBOL_COUNT; i++)
			{
				pSymbols_Main[i] = this.CreateSymbol(i, this.assetMap_WS.pAnims_Main[i], pSize);
				pSymbols_Free[i] = this.CreateSymbol(i, this.assetMap_WS.pAnims_Free[i], pSize);
			}
			// The as cast depends on InitMathModel having set a WildShootoutMathModelHD; with any
			// other type pMath is null and the next line cannot get the reel probabilities.
			WildShootoutMathModelHD pMath = this.mathModel as WildShootoutMathModelHD;
			this.InitReelSet(REEL_SET_MAIN, this.m_iBetPerLine, pSymbols_Main, this.paylines, this.paylineColors, pMath.GetReelProbsForSet(REEL_SET_MAIN));
			this.InitReelSet(REEL_SET_FREE, this.m_iBetPerLine, pSymbols_Free, this.fsPaylines, this.paylineColors, pMath.GetReelProbsForSet(REEL_SET_FREE));
		}

		/// <summary>
		/// The pay table: the help background a page, the asset map's help pieces over it at their
		/// places in the coord file, and the shoot out logo on every page. Which piece goes on which
		/// page (the four help texts, then the base and the free paylines) is made for this build.
		/// </summary>
		public override void InitPaycharts()
		{
			base.InitPaycharts();
			WildShootoutAssetMapHD a = this.assetMap_WS;
			CoordLoader c = a.coordLoader;
			this.m_pPaychartObject.SetPayglassDrawRect(c.GetRect(WildShootoutSlotEnumsHD.COORDS_HelpBackground));
			// The two tables are read in pairs: the texture at [page][i] is placed at the rect of
			// the coord id at [page][i], on that page, so their rows and row lengths must stay
			// matched.
			PhantomTexture[][] pPages = new PhantomTexture[][] {
				new PhantomTexture[] { a.pTexture_Help01Text01, a.pTexture_Help01Text02, a.pTexture_Help01Text03 },
				new PhantomTexture[] { a.pTexture_Help02Text01, a.pTexture_Help02Text02 },
				new PhantomTexture[] { a.pTexture_Help03Text01, a.pTexture_Help03Text02 },
				new PhantomTexture[] { a.pTexture_Help04Text01, a.pTexture_Help04Text02, a.pTexture_Help04Text03 },
				new PhantomTexture[] { a.pTexture_WinLines, a.pTexture_HelpBasePaylines01, a.pTexture_HelpBasePaylines02 },
				new PhantomTexture[] { a.pTexture_WinRules, a.pTexture_HelpFSPaylines01, a.pTexture_HelpFSPaylines02 } };
			int[][] iCoords = new int[][] {
				new int[] { WildShootoutSlotEnumsHD.COORDS_Help01Text01, WildShootoutSlotEnumsHD.COORDS_Help01Text02, WildShootoutSlotEnumsHD.COORDS_Help01Text03 },
				new int[] { WildShootoutSlotEnumsHD.COORDS_Help02Text01, WildShootoutSlotEnumsHD.COORDS_Help02Text02 },
				new int[] { WildShootoutSlotEnumsHD.COORDS_Help03Text01, WildShootoutSlotEnumsHD.COORDS_Help03Text02 },
				new int[] { WildShootoutSlotEnumsHD.COORDS_Help04Text01, WildShootoutSlotEnumsHD.COORDS_Help04Text02, WildShootoutSlotEnumsHD.COORDS_Help04Text03 },
				new int[] { WildShootoutSlotEnumsHD.COORDS_WinLines, WildShootoutSlotEnumsHD.COORDS_HelpBasePaylines01, WildShootoutSlotEnumsHD.COORDS_HelpBasePaylines02 },
				new int[] { WildShootoutSlotEnumsHD.COORDS_WinRules, WildShootoutSlotEnumsHD.COORDS_HelpFSPaylines01, WildShootoutSlotEnumsHD.COORDS_HelpFSPaylines02 } };
			for (int iPage = 0; iPage < pPages.Length; iPage++)
			{
				// Each pass adds one page with the help background and then its pieces, so page
				// numbers run 0 to 5 in table order.
				this.m_pPaychartObject.AddPaychartPage(a.pTexture_HelpBackground);
				for (int i = 0; i < pPages[iPage].Length; i++)
				{
					this.m_pPaychartObject.AddElementTexture(pPages[iPage][i], c.GetRect(iCoords[iPage][i]), iPage, false, HydraPaychartEnums.LAYER_PRE_BUTTON);
				}
			}
			this.m_pPaychartObject.AddElementTexture(a.pTexture_HelpPageShootOutLogo, c.GetRect(WildShootoutSlotEnumsHD.COORDS_HelpPageShootOutLogo), 0, true, HydraPaychartEnums.LAYER_PRE_BUTTON);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			for (int i = 0; i < 2; i++)
			{
				// Only the main set's background starts visible, at fade 1. The free one waits at
				// 0 until FadeToFreeSpinReelPlate crosses them over.
				this.pSprites_Background[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.assetMap_WS.aeComp_BackgroundAECompData[i], new PhantomPoint(0.5f, 0.5f), (i == REEL_SET_MAIN) ? 1f : 0f);
				this.pSprites_Background[i].StartAnimation();
			}
			for (int i = 0; i < NUM_REELS; i++)
			{
				// All overlays start hidden at the main set's reel centers; ShowFullReelWild moves
				// them to the reel being turned.
				PhantomPoint pMid = this.GetReelRect(REEL_SET_MAIN, i).Center();
				this.pSprites_SheriffFrame[i] = this.CreateHiddenSprite(new PhantomSprite(this.assetMap_WS.pTexture_SherrifFrameReel[i]), pMid);
				// Each reel's sprite is built from its own Clone of the composition, and
				// ShowFullReelWild starts it only when that reel turns.
				this.pSprites_SheriffWild[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.assetMap_WS.aeComp_SheriffWildCompData[REEL_SET_MAIN].Clone() as AnimatingAEComposition, pMid, 0f);
				this.pSprites_SheriffWildText[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.assetMap_WS.aeComp_SheriffWildTextAECompData.Clone() as AnimatingAEComposition, pMid, 0f);
			}
		}

		public override void FadeToFreeSpinReelPlate(float fDuration)
		{
			base.FadeToFreeSpinReelPlate(fDuration);
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// Both fades start at the same time and last the same, so the main background fades
			// out while the free one fades in.
			this.pSprites_Background[REEL_SET_MAIN].QueueFade(fTime, 1f, 0f, fDuration);
			this.pSprites_Background[REEL_SET_FREE].QueueFade(fTime, 0f, 1f, fDuration);
		}

		public override void FadeBackToBaseReelPlate(float fDuration)
		{
			base.FadeBackToBaseReelPlate(fDuration);
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// The same cross fade in reverse, bringing the main background back.
			this.pSprites_Background[REEL_SET_MAIN].QueueFade(fTime, 0f, 1f, fDuration);
			this.pSprites_Background[REEL_SET_FREE].QueueFade(fTime, 1f, 0f, fDuration);
		}

		//======================================================
		// The sheriff on the reels
		protected override bool IsFullReelFigure(int iSymbol)
		{
			// A reel must consist of these three symbols to go wild; GetFullReelWildSymbol maps
			// each one to its wild form.
			return iSymbol == WildShootoutSlotEnumsHD.SYMBOL_SHERIFF || iSymbol == WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_TOP || iSymbol == WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_BOT;
		}

		protected bool IsSheriffWild(int iSymbol)
		{
			return iSymbol == WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_WILD || iSymbol == WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_TOP_WILD || iSymbol == WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_BOT_WILD;
		}

		protected override int GetFullReelWildSymbol(int iSymbol)
		{
			// Top maps to top wild, bottom to bottom wild, and every other id, the face included,
			// to the sheriff wild, so the two-row figure keeps its halves.
			return (iSymbol == WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_TOP) ? WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_TOP_WILD : (iSymbol == WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_BOT) ? WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_BOT_WILD : WildShootoutSlotEnumsHD.SYMBOL_SHERIFF_WILD;
		}

		//======================================================
		// The badges and the free spins
		/// <summary>The fewest badges the math's free spin table pays.</summary>
		protected override int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(int iSetID)
		{
			// Counts run from 1 up to six reels of seven rows, the most badges that fit. For
			// example, if the table first pays at 3 badges, counts 1 and 2 give 0 and 3 is
			// returned. The method returns 0 only when no count pays.
			for (int i = 1; i <= NUM_REELS * 7; i++)
			{
				if (this.mathModel.GetNumberOfInitialFreeSpins(i) > 0)
				{
					return i;
				}
			}
			return 0;
		}

		protected override int GetNumberOfFreeSpinsAwarded()
		{
			// All badges on the reel set in play are counted and looked up in the initial table;
			// retriggers use the retrigger table below.
			return this.mathModel.GetNumberOfInitialFreeSpins(this.GetTotalNumberOfBonusSymbols(this.GetAppropriateReelSet()));
		}

		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			return this.mathModel.GetNumberOfRetriggerFreeSpins(this.GetTotalNumberOfBonusSymbols(this.GetAppropriateReelSet()));
		}

		protected override void PlayBonusLanding(int iSetID, int iReelID, HydraSymbol pSymbol)
		{
			// The landed count picks the sample, and counts past the array's end reuse the last
			// one. With four samples, counts 0 to 3 play their own sample and a count of 5 plays
			// index 3.
			int iIndex = (this.iNumberOfBonusSymbolsLanded < this.assetMap_WS.pSample_BONUS_TRIGGER.Length) ? this.iNumberOfBonusSymbolsLanded : (this.assetMap_WS.pSample_BONUS_TRIGGER.Length - 1);
			this.assetMap_WS.pSample_BONUS_TRIGGER[iIndex].Play();
		}

		/// <summary>The intro loops take turns from one trigger to the next.</summary>
		protected override void PlayBonusIntroLoopSample()
		{
			// The index moves on before playing, so with three loops the first trigger plays index
			// 1, then 2, then 0. Stop uses the same index, so it must follow the matching Play.
			this.iIntroLoop = (this.iIntroLoop + 1) % this.assetMap_WS.pSample_WILD_SHOOTOUT_INTRO_LOOP.Length;
			this.assetMap_WS.pSample_WILD_SHOOTOUT_INTRO_LOOP[this.iIntroLoop].Loop();
		}

		protected override void StopBonusIntroLoopSample()
		{
			this.assetMap_WS.pSample_WILD_SHOOTOUT_INTRO_LOOP[this.iIntroLoop].Stop();
		}

		protected override void PlayBonusTallySample()
		{
			this.assetMap_WS.pSample_BONUS_TALLY.Play();
		}

		protected override PhantomSample[] GetStoryboardSampleArray()
		{
			return this.assetMap_WS.pSample_NORVATIX;
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			for (int i = 0; i < NUM_REELS; i++)
			{
				// At the start of each spin no reel is marked wild and every nudge stop is back to
				// -1.
				this.bFullReelWild[i] = false;
				this.iNudgeStops[i] = -1;
				// The null check covers a reset that runs before InitPhantomSprites has made the
				// sprites. Clearing the queues drops fades and animation starts left over from the
				// last spin, and fade 0 then hides the overlays.
				if (this.pSprites_SheriffFrame[i] != null)
				{
					this.pSprites_SheriffFrame[i].ClearActionsQueue();
					this.pSprites_SheriffFrame[i].SetFadeLevel(0f);
					this.pSprites_SheriffWild[i].ClearActionsQueue();
					this.pSprites_SheriffWild[i].SetFadeLevel(0f);
					this.pSprites_SheriffWildText[i].ClearActionsQueue();
					this.pSprites_SheriffWildText[i].SetFadeLevel(0f);
				}
			}
		}

		//======================================================
		// Bonus rounds
		/// <summary>Before the family's rounds: the nudges and the full reel wilds.</summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			bool bNudge, bWild;
			// Both flags come from the reel set in play. The nudge round is queued first, so a
			// nudged reel is already in place when the wild round turns it, and the base class's
			// rounds follow both.
			this.FindFullReelWilds(this.GetAppropriateReelSet(), out bNudge, out bWild);
			if (bNudge)
			{
				this.AddBonusToQueue(this.CreateReelBoostBonusInformation(WildShootoutSlotEnumsHD.BONUS_NUDGE, BonusRoundTasks.BONUS, false, false), theQueue);
			}
			if (bWild)
			{
				this.AddBonusToQueue(this.CreateReelBoostBonusInformation(WildShootoutSlotEnumsHD.BONUS_FULL_REEL_WILDS, BonusRoundTasks.BONUS, false, false), theQueue);
			}
			base.AddPrePayBonusRoundsToQueue(theQueue);
		}

		public override void InitBonus()
		{
			base.InitBonus();
			switch (this.GetCurrentBonusID())
			{
			// Only this game's two rounds need setup here; every other id is left to
			// base.InitBonus.
			case WildShootoutSlotEnumsHD.BONUS_NUDGE:			this.InitNudgeBonus(this.assetMap_ReelBoost.pSample_SymbolTransition); break;
			case WildShootoutSlotEnumsHD.BONUS_FULL_REEL_WILDS:	this.InitFullReelWildsBonus(); break;
			default: break;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			// Both ids are passed so the shared update can tell the nudge round from the wild
			// round.
			this.UpdateFullReelWildRounds(WildShootoutSlotEnumsHD.BONUS_NUDGE, WildShootoutSlotEnumsHD.BONUS_FULL_REEL_WILDS);
		}

		/// <summary>Every reel showing only the sheriff turns into his wild forms, framed, before the pays.</summary>
		protected void InitFullReelWildsBonus()
		{
			// The gunshot plays with either the free spin or the base game wild sample, chosen by
			// whether free spins are running. The feature timer is then started at 1750f, well
			// past the 250f overlay fades.
			this.TurnFullReelsWild();
			this.assetMap_WS.pSample_WILD_GUNSHOT.Play();
			(this.m_bDoingFreeSpins ? this.assetMap_WS.pSample_EXP_WILD_FREESPIN : this.assetMap_WS.pSample_EXP_WILD_BASE_GAME).Play();
			this.StartFeatureTimer(1750f);
		}

		protected override void ShowFullReelWild(int iReelID, PhantomPoint pMid, float fTime)
		{
			// All three overlays move to the reel's middle, then fade from 0 to 1 over 250
			// starting at fTime. The wild and its text also start animating at fTime, while the
			// frame is a still texture.
			this.pSprites_SheriffFrame[iReelID].SetMidPosition(pMid);
			this.pSprites_SheriffWild[iReelID].SetMidPosition(pMid);
			this.pSprites_SheriffWildText[iReelID].SetMidPosition(pMid);
			this.pSprites_SheriffFrame[iReelID].QueueFade(fTime, 0f, 1f, 250f);
			this.pSprites_SheriffWild[iReelID].QueueFade(fTime, 0f, 1f, 250f);
			this.pSprites_SheriffWild[iReelID].QueueStartAnimation(fTime);
			this.pSprites_SheriffWildText[iReelID].QueueFade(fTime, 0f, 1f, 250f);
			this.pSprites_SheriffWildText[iReelID].QueueStartAnimation(fTime);
		}

		//======================================================
		// Updating and drawing
		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			// Every sprite is updated each frame, hidden ones too, so their queued fades and
			// starts keep time.
			for (int i = 0; i < 2; i++)
			{
				this.pSprites_Background[i].Update();
			}
			for (int i = 0; i < NUM_REELS; i++)
			{
				this.pSprites_SheriffFrame[i].Update();
				this.pSprites_SheriffWild[i].Update();
				this.pSprites_SheriffWildText[i].Update();
			}
		}

		public override void RenderReelPlateLayer()
		{
			// Both backgrounds draw before the reel plate, so they sit behind it; their fade
			// levels decide which one shows.
			for (int i = 0; i < 2; i++)
			{
				this.pSprites_Background[i].Draw();
			}
			base.RenderReelPlateLayer();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			// The overlays draw after the symbols, so a framed wild covers the sheriff symbols on
			// its reel.
			for (int i = 0; i < NUM_REELS; i++)
			{
				this.pSprites_SheriffFrame[i].Draw();
				this.pSprites_SheriffWild[i].Draw();
				this.pSprites_SheriffWildText[i].Draw();
			}
		}
	}
}
