using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD
{
	/// <summary>
	/// What the Blade HD games written for this build share: a main and a free reel set, each
	/// reel stopping the next, a reel landing bonus symbols playing the next Blade bonus trigger
	/// sound; bonus symbols start the free spins the math awards (and retrigger them), shown until
	/// a touch; a free spin round that wins less than the game's bonus guarantee is topped up to
	/// it. The games give their coords, symbols, win stack, banners and the free spins' way in and
	/// out.
	/// </summary>
	public abstract class HydraBladeHDFreeSpinSlotGame : HydraBladeSlotGameHD
	{
		protected static readonly PhantomPoint _CENTER = new PhantomPoint(0.5f, 0.5f);

		protected HydraSymbol[] pSymbols_Main;
		protected HydraSymbol[] pSymbols_Free;

		protected PhantomSprite pSprite_ReelPlate;
		protected PhantomSprite pSprite_BonusTriggered;
		protected PhantomSprite pSprite_FreeSpins;
		protected PhantomSprite pSprite_TouchToStart;
		protected PhantomSprite pSprite_Celebration;
		protected PhantomSprite pSprite_Timer = new PhantomSprite();
		// The guarantee's banner and sound at the end of a round topped up to it (none where the game shows none).
		protected PhantomSprite pSprite_BonusGuarantee;
		protected PhantomSample pSample_BonusGuarantee;

		protected bool bTransInShowingAward = false;
		protected int iBonusReelsLanded = 0;

		protected HydraBladeHDFreeSpinSlotGame() : base()
		{
		}

		/// <summary>The game's own asset map, added after the Blade ones.</summary>
		protected abstract AssetMap CreateGameAssetMap();

		/// <summary>The game's math model, read from its math file.</summary>
		protected abstract HydraPhantomMathModel CreateMathModel();
		protected abstract MathLoader GetMathLoader();

		/// <summary>The game's coord file.</summary>
		protected abstract CoordLoader GetCoordLoader();

		/// <summary>The rects of iCount places of the coord file from iFirstCoord on (a win stack's mini reels).</summary>
		protected PhantomArrayList<PhantomRect> GetCoordRects(int iFirstCoord, int iCount)
		{
			PhantomArrayList<PhantomRect> pRects = new PhantomArrayList<PhantomRect>();
			for (int i = 0; i < iCount; i++)
			{
				pRects.Add(GetCoordLoader().GetRect(iFirstCoord + i));
			}
			return pRects;
		}

		/// <summary>The places in the coord file of the background, the reel frame and the first reel (most games' first three).</summary>
		protected virtual int GetBackgroundCoord()
		{
			return 0;
		}

		protected virtual int GetReelFrameCoord()
		{
			return 1;
		}

		protected virtual int GetFirstReelCoord(int iSetID)
		{
			return 2;
		}

		/// <summary>The visible rows of a set's reels.</summary>
		protected virtual int GetRowCount(int iSetID)
		{
			return 4;
		}

		/// <summary>The shadow the payline renderer draws under a winning symbol.</summary>
		protected abstract PhantomTexture GetSymbolShadowTexture();

		/// <summary>The win stack, built before the reel sets (their payline renderers show on it).</summary>
		protected abstract void InitWinstack();

		/// <summary>The least a free spin round pays, in credits.</summary>
		protected abstract long GetBonusGuarantee();

		/// <summary>The Blade lines of the game's reels, all bet.</summary>
		protected virtual int GetPaylineCount()
		{
			return 80;
		}

		/// <summary>The lines a set's wins are on (the free set may have more rows than the main).</summary>
		protected virtual PaylineConfiguration GetPaylineConfiguration(int iSetID)
		{
			return pPaylineConfiguration;
		}

		protected virtual HydraReelSet CreateReelSet()
		{
			return new HydraReelSet();
		}

		protected virtual HydraSlotReel CreateReel(int iSetID, int iReel, HydraSymbol[] symbols, int[] reelProbs, PhantomRect clipRect)
		{
			return new HydraSlotReel(iReel, symbols, reelProbs, GetRowCount(iSetID), clipRect, true);
		}

		/// <summary>The renderer of a set's winning lines: its symbols grow towards the reel plate's scaling point.</summary>
		protected virtual HydraSymbolScalingPaylineRenderer CreatePaylineRenderer(int iSetID)
		{
			return new HydraSymbolScalingPaylineRenderer(GetGlobalReelframeScale, pWinstack, GetWinningSymbolMaxScale(), 600, pPoint_ReelframeMinCenter, GetSymbolShadowTexture(), null, null, new PhantomPoint(0, 0));
		}

		/// <summary>The main and free symbols, iCount of each on their set's tile maps at the symbol rect's size, paying the math's pays.</summary>
		protected void CreateSymbolLists(PhantomRect symbolRect, int iCount, AnimatingTileMap[] pMainAnims, AnimatingTileMap[] pFreeAnims)
		{
			pSymbols_Main = new HydraSymbol[iCount];
			pSymbols_Free = new HydraSymbol[iCount];
			for (int i = 0; i < iCount; i++)
			{
				pSymbols_Main[i] = new HydraSymbol(i, pMainAnims[i], symbolRect.w, symbolRect.h);
				pSymbols_Free[i] = new HydraSymbol(i, pFreeAnims[i], symbolRect.w, symbolRect.h);
				pSymbols_Main[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Free[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			}
		}

		/// <summary>The symbols (as CreateSymbolLists); on both sets the wild substitutes and the bonus symbol scatters.</summary>
		protected void InitSymbolLists(PhantomRect symbolRect, int iCount, AnimatingTileMap[] pMainAnims, AnimatingTileMap[] pFreeAnims, int iWild, int iBonus)
		{
			CreateSymbolLists(symbolRect, iCount, pMainAnims, pFreeAnims);
			HydraSymbol[][] sets = new HydraSymbol[][] { pSymbols_Main, pSymbols_Free };
			foreach (HydraSymbol[] syms in sets)
			{
				syms[iWild].SetWildBehavior(true, false);
				SetScatterBonus(syms, iBonus);
			}
		}

		/// <summary>A bonus symbol: no wild, scattered anywhere on the reels, drawn and animated over the others.</summary>
		protected void SetScatterBonus(HydraSymbol[] symbols, int iBonus)
		{
			symbols[iBonus].SetWildBehavior(false, false);
			symbols[iBonus].SetIsBonusSymbol(true);
			symbols[iBonus].SetIsScatterSymbol(true);
			symbols[iBonus].SetScattersMustBeAdjacentBehavior(false);
			symbols[iBonus].SetRenderBehavior(true, true);
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMapManager.Add(CreateGameAssetMap());
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			mathModel = CreateMathModel();
			mathModel.SetMathLoader(GetMathLoader());
			mathModel.InitMathVars();
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			m_iNumberOfPaylines = GetPaylineCount();
			m_iPaylinesBetCount = GetPaylineCount();
			m_iBetPerLine = CONFIG_defaultBetPerLine;
		}

		protected override void InitCoords()
		{
			base.InitCoords();
			PhantomRect tmpRect = GetCoordLoader().GetRect(GetReelFrameCoord());
			pList_HydraBladeCoords[0] = tmpRect.Clone();
			tmpRect.y += tmpRect.h;
			tmpRect.h = 0;
			pList_HydraBladeCoords[1] = tmpRect.Clone();
			InitScalingVariables();
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			pList_HydraBaseCoords[0] = GetCoordLoader().GetRect(GetBackgroundCoord());
		}

		protected override void InitReelSets()
		{
			InitWinstack();
			HydraPhantomMathModel math = mathModel as HydraPhantomMathModel;
			int[] sets = new int[] { HydraBladeSlotGameEnums.REEL_SET_MAIN, HydraBladeSlotGameEnums.REEL_SET_FREE };
			foreach (int iSetID in sets)
			{
				PaylineConfiguration lines = GetPaylineConfiguration(iSetID);
				HydraSymbol[] symbols = iSetID == HydraBladeSlotGameEnums.REEL_SET_MAIN ? pSymbols_Main : pSymbols_Free;
				InitReelSet(iSetID, m_iBetPerLine, symbols, lines.GetPaylineShapes(), lines.GetPaylineColors(), math.GetReelProbsForSet(iSetID));
			}
			ActivateReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN);
		}

		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraReelSet reelSet = CreateReelSet();
			reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			reelSet.SetReelSetID(iSetID);
			reelSet.AttachPaylineShapes(paylines);
			reelSet.AttachPaylineColors(paylineColors);
			reelSet.SetBetPerLine(betPerLine);
			reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			reelSet.SetShouldStopAnimationsWhenCyclingPaylines(true);
			reelSet.SetUseConstantPaylineCycleRate(iSetID != HydraBladeSlotGameEnums.REEL_SET_MAIN);

			HydraSymbolScalingPaylineRenderer pr = CreatePaylineRenderer(iSetID);
			pr.SetShouldAllClonedSymbolsAnimate();
			reelSet.AttachPaylineRenderer(pr);

			for (int i = 0; i < reelProbs.Length; i++)
			{
				HydraSlotReel reel = CreateReel(iSetID, i, symbols, reelProbs[i], GetCoordLoader().GetRect(GetFirstReelCoord(iSetID) + i));
				reel.SetReelStopSound(pAssetMap_Blade.pSample_ReelStop);
				reel.SetRenderSymbolsOrder(false);
				reel.SetUseDirectSymbolSizeOption(true);
				reelSet.Add(reel);
			}

			reelSet.Init();
			pListReelSets.Add(reelSet);
		}

		/// <summary>Each sprite updated and drawn, in the order given.</summary>
		protected static void UpdateAndDraw(params PhantomSprite[] sprites)
		{
			foreach (PhantomSprite sprite in sprites)
			{
				sprite.Update();
				sprite.Draw();
			}
		}

		/// <summary>Shows and runs one of the two sets, the other hidden and still.</summary>
		protected void ActivateReelSet(int iSetID)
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

		public override void InitPaycharts()
		{
			base.InitPaycharts();
			m_pPaychartObject.SetPayglassDrawRect(GetCoordLoader().GetRect(GetReelFrameCoord()));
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

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			iBonusReelsLanded = 0;
		}

		/// <summary>
		/// Each reel that lands stops the next; a reel landing bonus symbols plays the next Blade
		/// bonus trigger sound, rising with each.
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);
			if (iReelID < pListReelSets.At(iSetID).GetNumberOfReels() - 1)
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
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			ActivateReelSet(HydraBladeSlotGameEnums.REEL_SET_FREE);
			pListReelSets.At(HydraBladeSlotGameEnums.REEL_SET_FREE).RandomizeReels();
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			ActivateReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN);
		}

		protected override int GetNumberOfFreeSpinsAwarded()
		{
			return mathModel.GetNumberOfInitialFreeSpins(GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()));
		}

		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			return mathModel.GetNumberOfRetriggerFreeSpins(GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()));
		}

		/// <summary>Bonus symbols enough in the free spins add the retrigger's spins before the pays.</summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			if (m_bDoingFreeSpins && GameDoesRetriggerFreeSpins() && ShouldTriggerFSBonus())
			{
				bHasRetriggered = true;
				AddRetriggerBonusToQueue(theQueue);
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

		/// <summary>The way in begins (in the game's InitFSTransIn): no guarantee offset, the award not yet shown, the bonus triggered banner in; its start time.</summary>
		protected float ShowBonusTriggered()
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			SetBonusGuaranteeOffset(0);
			bTransInShowingAward = false;
			pSprite_BonusTriggered.QueueFade(fStartTime, 0f, 1f, 250f);
			return fStartTime;
		}

		/// <summary>A transition sprite plays its composition once and fades; the timer waits for it, a second at least.</summary>
		protected void PlayTransition(PhantomSprite pSprite, AnimatingAEComposition pFlash, float fStartTime)
		{
			pSprite.QueueFade(fStartTime, 0f, 1f, 1f);
			pSprite.QueueStartAnimation(fStartTime);
			pSprite.QueueFade(fStartTime + pFlash.GetAnimationDuration(), 1f, 0f, 250f);
			pSprite_Timer.QueueDummyAction(fStartTime, System.Math.Max(pFlash.GetAnimationDuration(), 1000f));
		}

		/// <summary>The free spins' award banners: shown once the trigger has played, gone on a touch.</summary>
		protected virtual PhantomSprite[] GetAwardSprites()
		{
			return new PhantomSprite[] { pSprite_FreeSpins, pSprite_TouchToStart };
		}

		/// <summary>The award banners come in (the game may show more with them).</summary>
		protected virtual void ShowFreeSpinsAward(float fStartTime)
		{
			foreach (PhantomSprite sprite in GetAwardSprites())
			{
				sprite.QueueFade(fStartTime, 0f, 1f, 250f);
			}
		}

		/// <summary>
		/// The trigger plays (the game's InitFSTransIn queued it on the timer), then the bonus
		/// triggered banner gives way to the award, which stays until a touch.
		/// </summary>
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
				ShowFreeSpinsAward(fStartTime);
			}
			else if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
			{
				foreach (PhantomSprite sprite in GetAwardSprites())
				{
					sprite.QueueFade(fStartTime, 1f, 0f, 250f);
				}
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// The way out begins (in the game's InitFSTransOut): whether the round is topped up to the
		/// guarantee, the free spins' music stopped, the ending sound and the timer's wait; its start time.
		/// </summary>
		protected float PlayFreeSpinsEnding(PhantomSample pEnding, float fDuration)
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			bUseBonusGuarantee = m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset < GetBonusGuarantee();
			pSlotCelebrationManager.StopFreeSpinMusic(0);
			if (!bInstaSpinsEnabled)
			{
				pEnding.Play();
				pSprite_Timer.QueueDummyAction(fStartTime, fDuration);
			}
			return fStartTime;
		}

		/// <summary>Once the ending has played, a round topped up to the guarantee shows its banner (where the game has one).</summary>
		protected override void UpdateFSTransOut()
		{
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			if (bUseBonusGuarantee && pSprite_BonusGuarantee != null)
			{
				float fStartTime = PhantomUtil.PhantomGetTimeMS();
				pSprite_BonusGuarantee.QueueFade(fStartTime, 0f, 1f, 100f);
				pSprite_BonusGuarantee.QueueFade(fStartTime + 3000f, 1f, 0f, 100f);
				pSample_BonusGuarantee.Play();
			}
			CheckPayoutStatus();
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
