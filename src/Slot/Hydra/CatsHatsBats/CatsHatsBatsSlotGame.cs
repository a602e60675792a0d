/*
 * Sets up and runs a five-reel, fifty-line slot whose main reels carry webbed copies of symbols
 * and whose bat splat bonus pays before the line pays. The other Init overrides read from
 * assetMap_CHB, so InitializeAssetMaps must have run before them. On each main spin,
 * AddPrePayBonusRoundsToQueue reads the web rows of the first two main reels, asks the math for a
 * bat count and keeps it in iBatsHit. InitBonus turns that count into a timed sound sequence and
 * the bonus win, and UpdateBonus hands over to the payout once the timer ends.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.CatsHatsBats
{
	/// <summary>
	/// Five reels of three rows on 50 lines. The math puts a web on every third symbol of the
	/// first two main reels: a webbed symbol (its id plus SYMBOL_COUNT_BASE) pays as its plain
	/// one, and when both reels show a web the bats the math rolls for the lines the two webs touch
	/// splat for the math's bat credits. Three or more bonus symbols start the free spins, which
	/// three or more retrigger.
	/// </summary>
	public class CatsHatsBatsSlotGame : HydraCommonSlotGame
	{
		private const int NUM_PAYLINES = 50;
		private const int NUM_WEB_REELS = 2;
		private const int BONUS_SYMBOLS_NEEDED = 3;

		private CatsHatsBatsAssetMap assetMap_CHB;
		private CatsHatsBatsMathModel pMath;
		private PhantomSprite pSprite_Web;
		/// <summary>
		/// Built at declaration and never given artwork: it only carries the bat splat's timed
		/// sounds and its end time.
		/// </summary>
		private PhantomSprite pSprite_BatTimer = new PhantomSprite();
		/// <summary>
		/// The bats the math gave for the current main spin. It is set in
		/// AddPrePayBonusRoundsToQueue and read by InitBonus, so it is reset on every spin.
		/// </summary>
		private int iBatsHit;

		public CatsHatsBatsSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Cats Hats Bats";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_CHB.pSample_CHB_Intro;
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			iNumberOfReels = CatsHatsBatsHDSlotEnums.NUM_REELS;
			iNumberOfRows = CatsHatsBatsHDSlotEnums.NUM_ROWS;
			m_iNumberOfPaylines = NUM_PAYLINES;
			// Every payline is always bet, because the bet count equals the fifty lines.
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			fBaseReelStopTime = 250.0f;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_CHB = new CatsHatsBatsAssetMap(atlas);
			assetMapManager.Add(assetMap_CHB);
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			// Entry 0 of the base coords is swapped for this game's reel plate rectangle.
			pList_HydraBaseCoords.ReplaceAt(0, assetMap_CHB.cl_pCoords.GetRect(CatsHatsBatsHDSlotEnums.COORDS_ReelPlate));
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			pMath = new CatsHatsBatsMathModel();
			// pMath keeps the typed model for the bat splat calls, while mathModel is the same
			// object for the shared code. The loader is set before InitMathVars runs.
			mathModel = pMath;
			mathModel.SetMathLoader(assetMap_CHB.ml_pMath);
			mathModel.InitMathVars();
		}

		public override void InitPaylineRenderer()
		{
			pPaylineConfiguration = new PaylineConfiguration_50_Lines_GarteZo_CatsHatsBats();
		}

		/// <summary>
		/// The house is the wild and the knocker the bonus symbol (drawn from their compositions);
		/// the other symbols are tiles of the main sheet, or of the free games sheet in the free
		/// spins.
		/// </summary>
		private HydraSymbol CreateSymbol(int iSymbol, AnimatingTileMap[] pAnims, PhantomRect rSize)
		{
			// A webbed symbol's id is its plain id plus SYMBOL_COUNT_BASE, so the remainder gives
			// the plain id: SYMBOL_COUNT_BASE + 2 gives 2. Pays and the wild and bonus flags all
			// come from this plain id.
			int iBase = iSymbol % CatsHatsBatsHDSlotEnums.SYMBOL_COUNT_BASE;
			AnimatingTileMap pAnim;
			if (iBase == CatsHatsBatsHDSlotEnums.SYMBOL_WILD)
			{
				pAnim = assetMap_CHB.ae_HouseSymbolAECompData;
			}
			else if (iBase == CatsHatsBatsHDSlotEnums.SYMBOL_BONUS)
			{
				pAnim = assetMap_CHB.ae_KnockerSymbolAECompData;
			}
			else
			{
				// Other symbols take their tile by the full id, so the main tile map must also
				// hold a tile for every webbed id.
				pAnim = pAnims[iSymbol];
			}
			// Each symbol gets its own clone of the animation, so animating one symbol does not
			// move another.
			HydraSymbol pSymbol = new HydraSymbol(iSymbol, pAnim.Clone(), rSize.w, rSize.h);
			pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(iBase));
			pSymbol.SetWildBehavior(iBase == CatsHatsBatsHDSlotEnums.SYMBOL_WILD);
			pSymbol.SetIsBonusSymbol(iBase == CatsHatsBatsHDSlotEnums.SYMBOL_BONUS);
			return pSymbol;
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			PhantomRect rSize = assetMap_CHB.cl_pCoords.GetRect(CatsHatsBatsHDSlotEnums.COORDS_SymbolSize);
			// The main set holds the plain and the webbed symbols, SYMBOL_COUNT_WEB in all, so the
			// main strips can carry either.
			pSymbols_Main = new HydraSymbol[CatsHatsBatsHDSlotEnums.SYMBOL_COUNT_WEB];
			for (int i = 0; i < pSymbols_Main.Length; i++)
			{
				pSymbols_Main[i] = CreateSymbol(i, assetMap_CHB.pAnimTileMap_Main, rSize);
			}
			// A webbed symbol and its plain one pay together.
			for (int i = CatsHatsBatsHDSlotEnums.SYMBOL_A; i < CatsHatsBatsHDSlotEnums.SYMBOL_BONUS; i++)
			{
				HydraSymbol pPlain = pSymbols_Main[i];
				HydraSymbol pWeb = pSymbols_Main[i + CatsHatsBatsHDSlotEnums.SYMBOL_COUNT_BASE];
				pPlain.SetAnySymbolPay(mathModel.GetHydraSymbolPays(i));
				pWeb.SetAnySymbolPay(mathModel.GetHydraSymbolPays(i));
				pPlain.AddAnyPaySymbol(pWeb.GetIndex());
				pWeb.AddAnyPaySymbol(i);
			}

			// The free spins set stops at SYMBOL_COUNT_BASE, so it holds no webbed symbols.
			pSymbols_Free = new HydraSymbol[CatsHatsBatsHDSlotEnums.SYMBOL_COUNT_BASE];
			for (int i = 0; i < pSymbols_Free.Length; i++)
			{
				pSymbols_Free[i] = CreateSymbol(i, assetMap_CHB.pAnimTileMap_FS, rSize);
			}
		}

		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet pReelSet = new HydraReelSet();
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(iSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.AttachPaylineRenderer(new CatsHatsBatsPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable));

			for (int i = 0; i < iNumberOfReels; i++)
			{
				// Reel i takes coordinate COORDS_Reel1 + i, so the reel rectangles must be
				// consecutive entries. Every reel shares the first reel stop sound.
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], iNumberOfRows, assetMap_CHB.cl_pCoords.GetRect(CatsHatsBatsHDSlotEnums.COORDS_Reel1 + i));
				pReel.SetReelStopSound(assetMap_CHB.pSamples_ReelStop[0]);
				pReelSet.Add(pReel);
			}

			// Only the main set starts active, visible and broadcasting line info. Every other set
			// starts inactive and hidden.
			bool bIsBaseSet = (iSetID == CatsHatsBatsHDSlotEnums.REEL_SET_MAIN);
			pReelSet.SetIsActive(bIsBaseSet);
			pReelSet.SetIsVisible(bIsBaseSet);
			pReelSet.SetDoBroadcastLineInfo(bIsBaseSet);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable = assetMap_CHB.pTexture_ReelPlate;
			freeSpinReelPlateDrawable = assetMap_CHB.pTexture_FGReelPlate;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			pSprite_Web = new PhantomSprite();
			pSprite_Web.CreateFromAnimatingTileMap(assetMap_CHB.pAnimTileMap_SpiderWeb);
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();
			m_pPaychartObject.AddPaychartPage(assetMap_CHB.pTexture_PayTable);
			m_pPaychartObject.AddPaychartPage(assetMap_CHB.pTexture_BatSplatFeature);
			m_pPaychartObject.AddPaychartPage(assetMap_CHB.pTexture_FreeGames);
			m_pPaychartObject.AddPaychartPage(assetMap_CHB.pTexture_GameRules);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
			pSlotCelebrationManager.InitBaseSamples(assetMap_CHB.pSamples_Win, new PhantomSample[] { assetMap_CHB.pSample_AllUp });
		}

		#region Free Spins
		/// <summary>
		/// A reel counts one bonus symbol however many it shows (the math's counts run to five).
		/// </summary>
		protected override bool OneTriggerSymbolPerReelMax()
		{
			return true;
		}

		protected override bool FreeSpinTriggerConditionsMet()
		{
			// Because one bonus symbol is counted per reel, this needs bonus symbols on at least
			// three different reels.
			return GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet()) >= BONUS_SYMBOLS_NEEDED;
		}

		protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			// The count of reels with bonus symbols picks the award from the math's initial table.
			// Retriggers use the separate retrigger table below.
			return mathModel.GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID));
		}

		protected override int GetNumberOfRetriggerSpinsAwarded(int iSetID)
		{
			return mathModel.GetNumberOfRetriggerFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID));
		}

		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			assetMap_CHB.pSample_FeatureTrigger.Play();
		}
		#endregion

		#region Bat Splat
		/// <summary>
		/// The row (1 to 3) of the web on a web reel of the main set, or -1 when it shows none.
		/// </summary>
		private int GetWebRow(int iReelID)
		{
			HydraReelSet pSet = pListReelSets.At(CatsHatsBatsHDSlotEnums.REEL_SET_MAIN);
			for (int iRow = 1; iRow <= iNumberOfRows; iRow++)
			{
				// Any id from SYMBOL_COUNT_BASE up is a webbed symbol. Rows are read top down from
				// 1, so the first web found is returned. The main set is read even while another
				// set is showing.
				if (pSet.GetSymbolImageIndex(iReelID, iRow) >= CatsHatsBatsHDSlotEnums.SYMBOL_COUNT_BASE)
				{
					return iRow;
				}
			}
			return -1;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			// Cleared before the free spins check, so a count from an earlier spin never reaches
			// InitBonus.
			iBatsHit = 0;
			if (m_bDoingFreeSpins)
			{
				return;
			}
			int iRowReelOne = GetWebRow(0);
			int iRowReelTwo = GetWebRow(1);
			// Bats need a web on both reels, and a web on only one reel gives nothing.
			if (iRowReelOne > 0 && iRowReelTwo > 0)
			{
				iBatsHit = pMath.GetNumBatSplatTriggers(iRowReelOne, iRowReelTwo);
			}
			if (iBatsHit > 0)
			{
				// Queued only when the math gave at least one bat, so a pair of webs can still end
				// without the bonus.
				AddBonusToQueue(CreateBonusInformation(CatsHatsBatsHDSlotEnums.BOUNS_BAT_SPLAT, false, true), theQueue);
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();
			if (GetCurrentBonusID() == CatsHatsBatsHDSlotEnums.BOUNS_BAT_SPLAT)
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				// Cleared first, so nothing left from a previous bat splat runs on.
				pSprite_BatTimer.ClearActionsQueue();
				if (!bInstaSpinsEnabled)
				{
					pSprite_BatTimer.QueuePlaySound(fTime, assetMap_CHB.pSample_BatSplat_Intro, false);
					// One splat a bat.
					for (int i = 0; i < iBatsHit; i++)
					{
						// Splats fall 500 ms apart after the intro: with 3 bats they play at 500,
						// 1000 and 1500 ms.
						pSprite_BatTimer.QueuePlaySound(fTime + 500f * (i + 1), assetMap_CHB.pSample_BatSplat_SymbolSplat, false);
					}
					// The timer runs 500 × (bats + 2) ms, which ends one second after the last
					// splat: 2500 ms for 3 bats. With insta spins nothing is queued.
					pSprite_BatTimer.QueueDummyAction(fTime, 500f * (iBatsHit + 2));
				}
				// The win is the math's bat credits times the bet per line, multiplied as a long.
				// It is set whether or not the sounds play.
				m_i64BonusWinAmount = (long)pMath.GetBatCredits(iBatsHit) * m_iBetPerLine;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			if (GetCurrentBonusID() == CatsHatsBatsHDSlotEnums.BOUNS_BAT_SPLAT)
			{
				pSprite_BatTimer.Update();
				// The payout check waits until the whole queued sequence has run.
				if (pSprite_BatTimer.ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
		}
		#endregion

		/// <summary>
		/// The web over each webbed symbol on the main reels.
		/// </summary>
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			// Free spins use the plain set, so no webs are drawn then.
			if (m_bDoingFreeSpins)
			{
				return;
			}
			for (int iReelID = 0; iReelID < NUM_WEB_REELS; iReelID++)
			{
				int iRow = GetWebRow(iReelID);
				if (iRow > 0)
				{
					// One sprite serves both web reels: it is moved to each webbed symbol's
					// centre, then updated and drawn there.
					pSprite_Web.SetMidPosition(GetSymbolMidPosition(CatsHatsBatsHDSlotEnums.REEL_SET_MAIN, iReelID, iRow));
					pSprite_Web.Update();
					pSprite_Web.Draw();
				}
			}
		}
	}
}
