using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.RubyStarHD
{
	/// <summary>
	/// Ruby Star HD: six reels of four rows on the Blade 80 lines, the girl two rows tall (her top
	/// and bottom pieces), whole reels turned wild by the math on every spin. Three or more star
	/// bonus symbols start the free spins the math awards, shown until a touch; a free spin round
	/// that wins less than the math's bonus guarantee (times the total bet) is topped up to it.
	/// </summary>
	public class RubyStarHDSlotGame : HydraBladeSlotGameHD
	{
		// The symbols as RubyStarHDAssetMap lists them.
		private const int SYMBOL_WILD = 0;
		private const int SYMBOL_GIRL_TOP = 1;
		private const int SYMBOL_GIRL_BOT = 2;
		private const int SYMBOL_BONUS = 12;
		private const int SYMBOL_COUNT = 13;

		private const int REEL_COUNT = 6;
		private const int ROW_COUNT = 4;

		// Places in the game's coord file (RS_BG_Coodfile); made for this build, but for the symbol
		// rect (40), by which the asset map clips the bonus compositions.
		private const int COORD_BACKGROUND = 0;
		private const int COORD_REEL_FRAME = 1;
		private const int COORD_REEL_1 = 2;
		private const int COORD_WINSTACK_PANEL = 8;
		private const int COORD_WINSTACK_REEL_1 = 9;
		private const int COORD_WINSTACK_MINI_TEXT = 15;
		private const int COORD_WINSTACK_LINE_TEXT = 16;
		private const int COORD_WINSTACK_PAYS_TEXT = 17;
		private const int COORD_WINSTACK_PAYS_ICON = 18;
		private const int COORD_INFO_TEXT = 19;
		private const int COORD_BONUS_TRIGGERED = 20;
		private const int COORD_FREE_SPINS = 21;
		private const int COORD_TOUCH_TO_START = 22;
		private const int COORD_TALLY_PAYS = 23;
		private const int COORD_BONUS_GUARANTEE = 24;
		private const int COORD_SYMBOL = 40;

		private static readonly PhantomPoint _CENTER = new PhantomPoint(0.5f, 0.5f);

		protected RubyStarHDAssetMap assetMap_RS;

		private HydraSymbol[] pSymbols_Main;
		private HydraSymbol[] pSymbols_Free;

		private PhantomSprite pSprite_ReelPlate;
		private PhantomSprite[] pSprites_Info;
		private PhantomSprite pSprite_BonusTriggered;
		private PhantomSprite pSprite_FreeSpins;
		private PhantomSprite pSprite_TouchToStart;
		private PhantomSprite pSprite_TallyPays;
		private PhantomSprite pSprite_BonusGuarantee;
		private PhantomSprite pSprite_Celebration;
		private PhantomSprite pSprite_Timer = new PhantomSprite();

		private int iInfoIndex = 0;
		private bool bTransInShowingAward = false;
		private int iBonusReelsLanded = 0;

		public RubyStarHDSlotGame() : base()
		{
		}

		public override string GetSlotName()
		{
			return "Ruby Star";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_RS.pSample_RubyStar_GameIntro;
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// The Blade 80 lines of the six reels, all bet.
			m_iNumberOfPaylines = 80;
			m_iPaylinesBetCount = 80;
			m_iBetPerLine = CONFIG_defaultBetPerLine;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_RS = new RubyStarHDAssetMap(atlas);
			assetMapManager.Add(assetMap_RS);
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			mathModel = new RubyStarHDMathModel();
			mathModel.SetMathLoader(assetMap_RS.ml_RS);
			mathModel.InitMathVars();
		}

		protected override void InitCoords()
		{
			base.InitCoords();
			PhantomRect tmpRect = assetMap_RS.cl_RS.GetRect(COORD_REEL_FRAME);
			pList_HydraBladeCoords[0] = tmpRect.Clone();
			tmpRect.y += tmpRect.h;
			tmpRect.h = 0;
			pList_HydraBladeCoords[1] = tmpRect.Clone();
			InitScalingVariables();
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			pList_HydraBaseCoords[0] = assetMap_RS.cl_RS.GetRect(COORD_BACKGROUND);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			CoordLoader c = assetMap_RS.cl_RS;

			pSprite_ReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_RS.PLT_BG_AECompData, _CENTER);
			pSprites_Info = new PhantomSprite[assetMap_RS.pTextures_Info.Length];
			for (int i = 0; i < pSprites_Info.Length; i++)
			{
				pSprites_Info[i] = PhantomSpriteFactory.CreateTextureSprite(assetMap_RS.pTextures_Info[i], c.GetMidPoint(COORD_INFO_TEXT), i == 0 ? 1f : 0f);
			}
			pSprite_BonusTriggered = PhantomSpriteFactory.CreateTextureSprite(assetMap_RS.pTexture_INF_BG_Text_BonusTrigger, c.GetMidPoint(COORD_BONUS_TRIGGERED), 0f);
			pSprite_FreeSpins = PhantomSpriteFactory.CreateTextureSprite(assetMap_RS.pTexture_INF_FS_Text_FreeSpins, c.GetMidPoint(COORD_FREE_SPINS), 0f);
			pSprite_TouchToStart = PhantomSpriteFactory.CreateTextureSprite(assetMap_RS.pTexture_INF_FS_Text_Touch2Start, c.GetMidPoint(COORD_TOUCH_TO_START), 0f);
			pSprite_TallyPays = PhantomSpriteFactory.CreateTextureSprite(assetMap_RS.pTexture_INF_FS_Text_Tally_Pays, c.GetMidPoint(COORD_TALLY_PAYS), 0f);
			pSprite_BonusGuarantee = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_Blade.pTexture_BonusGuarantee, c.GetMidPoint(COORD_BONUS_GUARANTEE), 0f);
			pSprite_Celebration = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_RS.CEL_FS_Over_8_AECompData, _CENTER, 0f);
		}

		protected override void InitSymbolLists()
		{
			PhantomRect symbolRect = assetMap_RS.cl_RS.GetRect(COORD_SYMBOL);
			pSymbols_Main = new HydraSymbol[SYMBOL_COUNT];
			pSymbols_Free = new HydraSymbol[SYMBOL_COUNT];

			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				pSymbols_Main[i] = new HydraSymbol(i, assetMap_RS.pAnim_MainSymbols[i], symbolRect.w, symbolRect.h);
				pSymbols_Free[i] = new HydraSymbol(i, assetMap_RS.pAnim_MainSymbols[i], symbolRect.w, symbolRect.h);
				pSymbols_Main[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Free[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			}

			// The girl is one symbol over two rows: each piece is the other's tall piece.
			HydraSymbol[][] sets = new HydraSymbol[][] { pSymbols_Main, pSymbols_Free };
			foreach (HydraSymbol[] syms in sets)
			{
				syms[SYMBOL_GIRL_TOP].AddTallSymbolPiece(SYMBOL_GIRL_BOT);
				syms[SYMBOL_GIRL_BOT].AddTallSymbolPiece(SYMBOL_GIRL_TOP);
				syms[SYMBOL_WILD].SetWildBehavior(true, false);
				syms[SYMBOL_WILD].SetAECompAsSymbolAnimation(assetMap_RS.SYM_XX_Wild_AECompData);
				syms[SYMBOL_BONUS].SetWildBehavior(false, false);
				syms[SYMBOL_BONUS].SetIsBonusSymbol(true);
				syms[SYMBOL_BONUS].SetIsScatterSymbol(true);
				syms[SYMBOL_BONUS].SetScattersMustBeAdjacentBehavior(false);
				syms[SYMBOL_BONUS].SetRenderBehavior(true, true);
				syms[SYMBOL_BONUS].SetAECompAsSymbolAnimation(assetMap_RS.SYM_XX_Bonus_Hit_AECompData);
			}
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfiguration = new PaylineConfiguration_80_Lines_Blade_6x4();
		}

		protected override void InitReelSets()
		{
			InitWinstack();
			int[][] shapes = pPaylineConfiguration.GetPaylineShapes();
			PhantomColor[] colors = pPaylineConfiguration.GetPaylineColors();
			InitReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN, m_iBetPerLine, pSymbols_Main, shapes, colors, (mathModel as RubyStarHDMathModel).GetReelProbsForSet(HydraBladeSlotGameEnums.REEL_SET_MAIN));
			InitReelSet(HydraBladeSlotGameEnums.REEL_SET_FREE, m_iBetPerLine, pSymbols_Free, shapes, colors, (mathModel as RubyStarHDMathModel).GetReelProbsForSet(HydraBladeSlotGameEnums.REEL_SET_FREE));
			ActivateReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN);
		}

		/// <summary>The win stack: a mini reel a reel, its label, line number, pays and guarantee.</summary>
		private void InitWinstack()
		{
			CoordLoader c = assetMap_RS.cl_RS;
			PhantomArrayList<PhantomRect> pRects = new PhantomArrayList<PhantomRect>();
			for (int i = 0; i < REEL_COUNT; i++)
			{
				pRects.Add(c.GetRect(COORD_WINSTACK_REEL_1 + i));
			}
			pWinstack = new RubyStarHDWinstack(assetMap_RS.pTexture_MiniReelFrame, c.GetRect(COORD_WINSTACK_PANEL), 1f);
			pWinstack.InitGrid(assetMap_HydraBase.pTexture_whiteBox, c.GetRect(COORD_SYMBOL), pRects, ROW_COUNT, assetMap_RS.pTilemap_miniReelTextTextures, 1f, c.GetRect(COORD_WINSTACK_MINI_TEXT), 0, 1, 2);
			pWinstack.InitLineText(pAssetMap_Blade.pFont_Blue, c.GetRect(COORD_WINSTACK_LINE_TEXT), 0.5f);
			pWinstack.InitWinningSymbolArea(pRects, 0.3f, c.GetRect(COORD_WINSTACK_LINE_TEXT), c.GetRect(COORD_WINSTACK_LINE_TEXT));
			pWinstack.InitPaysArea(pAssetMap_Blade.pFont_Meter, c.GetRect(COORD_WINSTACK_PAYS_TEXT), 1f, assetMap_RS.pTexture_INF_FS_Text_Tally_Pays, c.GetRect(COORD_WINSTACK_PAYS_ICON));
			pWinstack.InitBonusGuaranteeComponents(pAssetMap_Blade.pTexture_BonusGuarantee, c.GetRect(COORD_BONUS_GUARANTEE), 1f);
			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				pWinstack.SetWinstackAnimatingTilemapForSymbol(i, assetMap_RS.pAnim_MiniSymbols[i].Clone(), 0);
			}
		}

		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraReelSet reelSet = new HydraReelSet();
			reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			reelSet.SetReelSetID(iSetID);
			reelSet.AttachPaylineShapes(paylines);
			reelSet.AttachPaylineColors(paylineColors);
			reelSet.SetBetPerLine(betPerLine);
			reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			reelSet.SetShouldStopAnimationsWhenCyclingPaylines(true);
			reelSet.SetUseConstantPaylineCycleRate(iSetID != HydraBladeSlotGameEnums.REEL_SET_MAIN);

			HydraSymbolScalingPaylineRenderer pr = new HydraSymbolScalingPaylineRenderer(GetGlobalReelframeScale, pWinstack, GetWinningSymbolMaxScale(), 600, pPoint_ReelframeMinCenter, assetMap_RS.pTexture_SYM_XX_Shadow, null, null, new PhantomPoint(0, 0));
			pr.SetShouldAllClonedSymbolsAnimate();
			reelSet.AttachPaylineRenderer(pr);

			for (int i = 0; i < reelProbs.Length; i++)
			{
				HydraSlotReel reel = new HydraSlotReel(i, symbols, reelProbs[i], ROW_COUNT, assetMap_RS.cl_RS.GetRect(COORD_REEL_1 + i), true);
				reel.SetReelStopSound(pAssetMap_Blade.pSample_ReelStop);
				reel.SetRenderSymbolsOrder(false);
				reel.SetUseDirectSymbolSizeOption(true);
				reelSet.Add(reel);
			}

			reelSet.Init();
			pListReelSets.Add(reelSet);
		}

		/// <summary>Shows and runs one of the two sets, the other hidden and still.</summary>
		private void ActivateReelSet(int iSetID)
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				bool bActive = (i == iSetID);
				pListReelSets.At(i).SetIsActive(bActive);
				pListReelSets.At(i).SetIsVisible(bActive);
				pListReelSets.At(i).SetDoBroadcastLineInfo(bActive);
			}
		}

		public override float GetPaylineCycleInterval()
		{
			if (bInstaSpinsEnabled)
			{
				return 5f;
			}
			return m_bDoingFreeSpins ? 650f : 1500f;
		}

		protected override HydraPaychart GetNewHydraPaychart()
		{
			return new HydraOnDemandPaychart("RubyStarHD");
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();
			m_pPaychartObject.SetPayglassDrawRect(assetMap_RS.cl_RS.GetRect(COORD_REEL_FRAME));
		}

		protected override PhantomSprite GetGlobalReelframeScalingSprite()
		{
			return pSprite_ReelPlate;
		}

		public override void UpdateGame()
		{
			base.UpdateGame();
			pSprite_Timer.Update();
		}

		public override void RenderReelPlateLayer()
		{
			pSprite_ReelPlate.Update();
			pSprite_ReelPlate.Draw();
			if (pWinstack != null)
			{
				pWinstack.Draw();
			}
			for (int i = 0; i < pSprites_Info.Length; i++)
			{
				pSprites_Info[i].Update();
				pSprites_Info[i].Draw();
			}
			base.RenderReelPlateLayer();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			PhantomSprite[] banners = new PhantomSprite[] { pSprite_BonusTriggered, pSprite_FreeSpins, pSprite_TouchToStart, pSprite_TallyPays };
			foreach (PhantomSprite sprite in banners)
			{
				sprite.Update();
				sprite.Draw();
			}
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			pSprite_Celebration.Update();
			pSprite_Celebration.Draw();
			pSprite_BonusGuarantee.Update();
			pSprite_BonusGuarantee.Draw();
		}

		/// <summary>
		/// The info banner: in the base game the logo and the ruby wild take turns a spin each; in
		/// the free spins it tells how many reels the math turned wild (two or three).
		/// </summary>
		private void ShowInfo(int iIndex)
		{
			iInfoIndex = iIndex;
			for (int i = 0; i < pSprites_Info.Length; i++)
			{
				pSprites_Info[i].SetFadeLevel(i == iIndex ? 1f : 0f);
			}
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			iBonusReelsLanded = 0;
			if (!m_bDoingFreeSpins)
			{
				ShowInfo((iInfoIndex + 1) % 2);
			}
		}

		/// <summary>
		/// Each reel that lands stops the next; a reel landing star bonus symbols plays the next
		/// Blade bonus trigger sound, rising with each.
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);
			if (iReelID < REEL_COUNT - 1)
			{
				pListReelSets.At(iSetID).StopReel(iReelID + 1, 150f);
			}
			if (GetNumberOfBonusSymbolsOnReel(iSetID, iReelID) > 0)
			{
				if (!bInstaSpinsEnabled && iBonusReelsLanded < pAssetMap_Blade.pSamples_BladeBonusTrigs.Length)
				{
					pAssetMap_Blade.pSamples_BladeBonusTrigs[iBonusReelsLanded].Play();
				}
				iBonusReelsLanded++;
			}
			if (m_bDoingFreeSpins && iReelID == REEL_COUNT - 1)
			{
				ShowInfo(GetNumberOfWildReels(iSetID) >= 3 ? 3 : 2);
			}
		}

		private int GetNumberOfWildReels(int iSetID)
		{
			int iCount = 0;
			for (int iReel = 0; iReel < REEL_COUNT; iReel++)
			{
				if (GetNumberOfSymbolsOnReel(iSetID, iReel, SYMBOL_WILD) == ROW_COUNT)
				{
					iCount++;
				}
			}
			return iCount;
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			ActivateReelSet(HydraBladeSlotGameEnums.REEL_SET_FREE);
			pListReelSets.At(HydraBladeSlotGameEnums.REEL_SET_FREE).RandomizeReels();
			ShowInfo(2);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			ActivateReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN);
			ShowInfo(0);
		}

		protected override int GetNumberOfFreeSpinsAwarded()
		{
			return mathModel.GetNumberOfInitialFreeSpins(GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()));
		}

		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			return mathModel.GetNumberOfRetriggerFreeSpins(GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()));
		}

		/// <summary>Three bonus symbols in the free spins add the retrigger's spins before the pays.</summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			if (m_bDoingFreeSpins && GameDoesRetriggerFreeSpins() && ShouldTriggerFSBonus())
			{
				bHasRetriggered = true;
				AddRetriggerBonusToQueue(theQueue);
			}
		}

		/// <summary>The trigger: the bonus triggered banner, then the spins awarded until a touch.</summary>
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			SetBonusGuaranteeOffset(0);
			bTransInShowingAward = false;
			pSprite_BonusTriggered.QueueFade(fStartTime, 0f, 1f, 250f);
			if (!bInstaSpinsEnabled)
			{
				assetMap_RS.pSample_RS_BONUS_INTRO_V4.Play();
				pSprite_Timer.QueueDummyAction(fStartTime, assetMap_RS.SYM_XX_Bonus_Trigger_AECompData.GetAnimationDuration() + 1000f);
			}
		}

		protected override void UpdateFSTransIn()
		{
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			if (!bTransInShowingAward)
			{
				bTransInShowingAward = true;
				pSprite_BonusTriggered.QueueFade(fStartTime, 1f, 0f, 250f);
				pSprite_FreeSpins.QueueFade(fStartTime, 0f, 1f, 250f);
				pSprite_TouchToStart.QueueFade(fStartTime, 0f, 1f, 250f);
			}
			else if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
			{
				pSprite_FreeSpins.QueueFade(fStartTime, 1f, 0f, 250f);
				pSprite_TouchToStart.QueueFade(fStartTime, 1f, 0f, 250f);
				CheckPayoutStatus();
			}
		}

		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_FreeSpins.QueueFade(fStartTime, 0f, 1f, 250f);
			pSprite_FreeSpins.QueueFade(fStartTime + 1500f, 1f, 0f, 250f);
			if (!bInstaSpinsEnabled)
			{
				pSprite_Timer.QueueDummyAction(fStartTime, 1750f);
			}
		}

		protected override void UpdateFSRetrigger()
		{
			if (pSprite_Timer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// The end of the free spins: the guarantee is checked, the win celebrated (past 8 and 15
		/// times the total bet) with the tally's pays, and the base reels come back.
		/// </summary>
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			long lTotalBet = GetTotalBetAmount(false);
			bUseBonusGuarantee = m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset < GetBonusGuarantee();

			AnimatingAEComposition pCel = null;
			if (m_i64FreeSpinWinAmount >= 15 * lTotalBet)
			{
				pCel = assetMap_RS.CEL_FS_Over_15_AECompData;
			}
			else if (m_i64FreeSpinWinAmount >= 8 * lTotalBet)
			{
				pCel = assetMap_RS.CEL_FS_Over_8_AECompData;
			}
			float fDuration = 1500f;
			if (pCel != null && !bInstaSpinsEnabled)
			{
				pSprite_Celebration.CreateFromAnimatingTileMap(pCel.Clone());
				pSprite_Celebration.SetMidPosition(_CENTER);
				pSprite_Celebration.QueueFade(fStartTime, 0f, 1f, 1f);
				pSprite_Celebration.QueueStartAnimation(fStartTime);
				fDuration = System.Math.Max(fDuration, pCel.GetAnimationDuration());
				pSprite_Celebration.QueueFade(fStartTime + fDuration, 1f, 0f, 250f);
			}
			pSprite_TallyPays.QueueFade(fStartTime, 0f, 1f, 250f);
			pSprite_TallyPays.QueueFade(fStartTime + fDuration, 1f, 0f, 250f);
			pSlotCelebrationManager.StopFreeSpinMusic(0);
			if (!bInstaSpinsEnabled)
			{
				assetMap_RS.pSample_RS_BONUS_OUTRO_V4.Play();
				pSprite_Timer.QueueDummyAction(fStartTime, fDuration);
			}
		}

		protected override void UpdateFSTransOut()
		{
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			if (bUseBonusGuarantee)
			{
				float fStartTime = PhantomUtil.PhantomGetTimeMS();
				pSprite_BonusGuarantee.QueueFade(fStartTime, 0f, 1f, 100f);
				pSprite_BonusGuarantee.QueueFade(fStartTime + 3000f, 1f, 0f, 100f);
				assetMap_RS.pSample_BonusGuarantee.Play();
			}
			CheckPayoutStatus();
		}

		/// <summary>The guaranteed free spin win: the math's bonus guarantee times the total bet.</summary>
		private long GetBonusGuarantee()
		{
			return (mathModel as RubyStarHDMathModel).GetBonusGuaranteeCredits() * GetTotalBetAmount(false);
		}

		protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
		{
			if (m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset < GetBonusGuarantee())
			{
				m_i64FreeSpinWinAmount = GetBonusGuarantee() - i64BonusGuaranteeOffset;
			}
			base.AddFreeSpinWinInfoToRelevantPaylineList(line);
			line.winningLineType = WinningLineTypes.BONUS;
		}
	}
}
