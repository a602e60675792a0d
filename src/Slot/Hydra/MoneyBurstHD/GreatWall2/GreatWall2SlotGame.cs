using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra.MoneyBurst;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurstHD.GreatWall2
{
	/// <summary>
	/// Great Wall 2 on the money burst family: five reels of four rows, the first two of one-row
	/// sub-reels, on the family's 60 lines. Each spin the math picks the symbol its clumps show.
	/// Free spins come from the first four sub-reel symbols alike, from the bonus symbol on reels 2
	/// to 4, or both, the math giving their count for each; when the sub-reels triggered, their
	/// symbol is locked there and the free clumps show it too. The info banners roll on a scroll in
	/// the base game.
	/// </summary>
	public class GreatWall2SlotGame : HydraMoneyBurstSlotGame
	{
		//=============Constants===============
		/// <summary>
		/// The symbols in the order of the asset map's symbol tiles.
		/// </summary>
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_MAN = 1;
		public const int SYMBOL_WOMAN = 2;
		public const int SYMBOL_BONUS = 12;
		public const int SYMBOL_COUNT = 13;

		/// <summary>
		/// The game's own coordinates (GreatWall2_Coords): the free spin banner and the free spins
		/// won and retrigger celebrations.
		/// </summary>
		public const int COORDS_Banner = 5;
		public const int COORDS_FreeSpinsWon = 9;

		private const int NUM_PAYCHART_PAGES = 7;
		private const int NUM_INFOTEXTS = 6;
		private const int NUM_SPINS_TILL_INFOTEXT_CHANGE = 3;

		//=============Variables===============
		private GreatWall2AssetMap assetMap_GW2;
		private HydraMoneyBurstAssetMapHD assetMap_MoneyBurstHD;
		private GreatWall2MathModel pMath_GW2;

		private HydraSymbol[] pSymbols_FreeLocked = new HydraSymbol[SYMBOL_COUNT];

		private PhantomSprite pSprite_FreeSpinsWon;
		private PhantomSprite pSprite_Retrigger;
		private PhantomSprite pSprite_FreeSpinsBanner;

		//============Constructor============
		public GreatWall2SlotGame() : base()
		{
		}

		public override string GetSlotName()
		{
			return "Great Wall 2";
		}

		//=============Initialisation===============
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_GW2 = new GreatWall2AssetMap(atlas);
			assetMapManager.Add(assetMap_GW2);
			assetMap_MoneyBurstHD = new HydraMoneyBurstAssetMapHD(atlas);
			assetMapManager.Add(assetMap_MoneyBurstHD);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			m_iNumberOfPaycharts = NUM_PAYCHART_PAGES;
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			AmbientMusicFadeIn(250.0f);
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			mathModel = new GreatWall2MathModel();
			mathModel.SetMathLoader(assetMap_GW2.mathLoader);
			mathModel.InitMathVars();
			pMath_GW2 = mathModel as GreatWall2MathModel;
		}

		protected override void InitSymbolRanks()
		{
			base.InitSymbolRanks();

			// Ranked in pay order, the wild first; the bonus has no rank.
			for (int i = 0; i < SYMBOL_BONUS; i++)
			{
				iSymbolRank[i] = i;
			}
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable = assetMap_GW2.pTexture_PLT_BG_Back;
			freeSpinReelPlateDrawable = assetMap_GW2.pTexture_PLT_FS_Back;
		}

		public override void InitPaylineRenderer()
		{
			pPaylineConfiguration = new PaylineConfiguration_60_Lines_MoneyBurst();
		}

		protected override void InitSymbolLists()
		{
			PhantomRect pSymbolRect = assetMap_MoneyBurst.cl_HydraMoneyBurst.GetRect(COORDS_SubReelSymbol);

			pSymbols_Main = new HydraSymbol[SYMBOL_COUNT];
			pSymbols_Free = new HydraSymbol[SYMBOL_COUNT];
			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				pSymbols_Main[i] = CreateSymbol(i, assetMap_GW2.pAnims_BaseSymbols[i], pSymbolRect);
				pSymbols_Main[i].SetSymbolRank(iSymbolRank[i]);
				pSymbols_Free[i] = CreateSymbol(i, assetMap_GW2.pAnims_FreeSymbols[i], pSymbolRect);
				pSymbols_FreeLocked[i] = CreateSymbol(i, assetMap_GW2.pAnims_FreeSymbols[i], pSymbolRect);
			}
		}

		/// <summary>
		/// A symbol with its pay; the wild, the man, the woman and the bonus animate their
		/// compositions when they win.
		/// </summary>
		private HydraSymbol CreateSymbol(int iSymbol, AnimatingTileMap pAnim, PhantomRect pSymbolRect)
		{
			HydraSymbol pSymbol = new HydraSymbol(iSymbol, pAnim, pSymbolRect.w, pSymbolRect.h);
			pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(iSymbol));

			switch (iSymbol)
			{
				case SYMBOL_WILD:
					pSymbol.SetWildBehavior(true, true);
					pSymbol.SetAECompAsSymbolAnimation(assetMap_GW2.ae_SYM_XX_Wild_Anim);
					pSymbol.SetAECompAsSymbolAnimation(assetMap_GW2.ae_SYM_XX_Wild_AnimOverlay);
					break;
				case SYMBOL_MAN:
					pSymbol.SetAECompAsSymbolAnimation(assetMap_GW2.ae_SYM_XX_Man_Anim);
					break;
				case SYMBOL_WOMAN:
					pSymbol.SetAECompAsSymbolAnimation(assetMap_GW2.ae_SYM_XX_Woman_Anim);
					break;
				case SYMBOL_BONUS:
					pSymbol.SetWildBehavior(false, false);
					pSymbol.SetIsBonusSymbol(true);
					pSymbol.SetAECompAsSymbolAnimation(assetMap_GW2.ae_SYM_XX_Bonus_Anim);
					break;
			}
			return pSymbol;
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			// The main set, the free set and the locked free set, on the math's sets of the same
			// ids.
			InitReelSet(BASEGAME_REEL_SET, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), pMath_GW2.GetReelProbsForSet(BASEGAME_REEL_SET));
			InitReelSet(FREESPIN_REEL_SET, m_iBetPerLine, pSymbols_Free, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), pMath_GW2.GetReelProbsForSet(FREESPIN_REEL_SET));
			InitReelSet(FREESPIN_LOCKED_REEL_SET, m_iBetPerLine, pSymbols_FreeLocked, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), pMath_GW2.GetReelProbsForSet(FREESPIN_LOCKED_REEL_SET));

			GreatWall2PaylineRenderer pRenderer = new GreatWall2PaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets.At(i).SetUseConstantPaylineCycleRate(false);
				pListReelSets.At(i).AttachPaylineRenderer(pRenderer);
			}
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();

			// Each page is the background with its pieces over it.
			PhantomTexture[][] pPages = { assetMap_GW2.pTextures_PAY_P0, assetMap_GW2.pTextures_PAY_P1, assetMap_GW2.pTextures_PAY_P2, assetMap_GW2.pTextures_PAY_P3, assetMap_GW2.pTextures_PAY_P4, assetMap_GW2.pTextures_PAY_P5, assetMap_GW2.pTextures_PAY_P6 };
			PhantomRect pRect = assetMap_MoneyBurst.cl_HydraMoneyBurst.GetRect(COORDS_Paychart);
			for (int iPage = 0; iPage < pPages.Length; iPage++)
			{
				m_pPaychartObject.AddPaychartPage(assetMap_GW2.pTexture_PAY_BackgroundAllPages);
				for (int iPiece = 0; iPiece < pPages[iPage].Length; iPiece++)
				{
					m_pPaychartObject.AddElementTexture(pPages[iPage][iPiece], pRect, iPage, false, 1);
				}
			}
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			pSprite_FreeSpinsWon = new PhantomSprite(assetMap_GW2.pTileMap_TRN_XX_FreeSpins);
			pSprite_FreeSpinsWon.SetMidPosition(assetMap_GW2.coordLoader.GetMidPoint(COORDS_FreeSpinsWon));
			pSprite_FreeSpinsWon.SetFadeLevel(0.0f);

			pSprite_Retrigger = new PhantomSprite(assetMap_GW2.ae_CEL_FS_Retrigger_5);
			pSprite_Retrigger.SetMidPosition(assetMap_GW2.coordLoader.GetMidPoint(COORDS_FreeSpinsWon));
			pSprite_Retrigger.SetFadeLevel(0.0f);

			pSprite_FreeSpinsBanner = new PhantomSprite(assetMap_GW2.pTexture_INF_FS_Over_BonusReels);
			pSprite_FreeSpinsBanner.SetMidPosition(assetMap_GW2.coordLoader.GetMidPoint(COORDS_Banner));
			pSprite_FreeSpinsBanner.SetFadeLevel(0.0f);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			HydraMoneyBurstSlotCelebrations pCelebrations = pSlotCelebrationManager as HydraMoneyBurstSlotCelebrations;
			pCelebrations.SetBangup(assetMap_GW2.pSample_Basegame_Bangup);
			pCelebrations.SetStinger(assetMap_GW2.pSample_Bonus_Bangup_End);
			pCelebrations.SetFreeSpinsMusic(assetMap_GW2.pSample_Bonus_Music);
		}

		public override void InitInfotexts()
		{
			base.InitInfotexts();

			GreatWall2InfoTextManager pManager = new GreatWall2InfoTextManager(NUM_INFOTEXTS, NUM_SPINS_TILL_INFOTEXT_CHANGE);
			pManager.SetSwitchInfotextSetEvent(SlotEventTypes.FREE_SPINS_STARTED);
			pManager.SetSwitchInfotextSetEvent(SlotEventTypes.FREE_SPINS_ENDED);
			pManager.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_ENDED);
			// The second banner is the family's logo, so the family's map comes first.
			pManager.SetBaseAssetmap(assetMap_MoneyBurstHD);
			pManager.InitAssets(assetMap_GW2);
			pInfotextManager = pManager;
		}

		//=============Free Spins===============
		protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			return pMath_GW2.GetNumberOfFreeSpinsAwarded(iBonusTriggerStyle);
		}

		/// <summary>
		/// In the free spins only the bonus symbols retrigger.
		/// </summary>
		protected override int GetNumberOfRetriggerSpinsAwarded(int iSetID)
		{
			return pMath_GW2.GetNumberOfFreeSpinsAwarded(BONUS_SYMBOLS_TRIGGERED);
		}

		/// <summary>
		/// The free spins won, shown while the transition closes.
		/// </summary>
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();

			float fTime = PhantomUtil.PhantomGetTimeMS();
			assetMap_GW2.pSample_Tang_Trigger.Play();
			pSprite_FreeSpinsWon.SetCurrentTile(Mathf.Clamp(iBonusTriggerStyle - 1, 0, 2));
			pSprite_FreeSpinsWon.ClearActionsQueue();
			pSprite_FreeSpinsWon.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			pSprite_FreeSpinsWon.QueueFade(fTime + 2500.0f, 1.0f, 0.0f, 250.0f);
		}

		/// <summary>
		/// When the sub-reels triggered, their symbol stays on the free clumps; the banner tells
		/// which way the free spins were won.
		/// </summary>
		public override void CalibrateFreeSpins()
		{
			if (DidSubreelsTriggerFreeSpinBonus())
			{
				pMath_GW2.SetLockedSymbol(GetSubReelTriggerSymbol());
			}

			base.CalibrateFreeSpins();

			PhantomTexture pBanner;
			if (DidSubreelsTriggerFreeSpinBonus() && DidBonusSymbolsTriggerFreeSpinBonus())
				pBanner = assetMap_GW2.pTexture_INF_FS_Over_AllPaysBonusReels;
			else if (DidSubreelsTriggerFreeSpinBonus())
				pBanner = assetMap_GW2.pTexture_INF_FS_Over_AllPays;
			else
				pBanner = assetMap_GW2.pTexture_INF_FS_Over_BonusReels;
			pSprite_FreeSpinsBanner.CreateFromPhantomTexture(pBanner);
			pSprite_FreeSpinsBanner.SetMidPosition(assetMap_GW2.coordLoader.GetMidPoint(COORDS_Banner));
			pSprite_FreeSpinsBanner.SetFadeLevel(1.0f);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			pMath_GW2.SetLockedSymbol(-1);
			pSprite_FreeSpinsBanner.SetFadeLevel(0.0f);
		}

		/// <summary>
		/// The symbol of the first four sub-reel symbols (rows 1 and 2 of reels 0 and 1): their pay
		/// symbol, or the wild when all four are wild.
		/// </summary>
		private int GetSubReelTriggerSymbol()
		{
			HydraReelSet pSet = pListReelSets.At(BASEGAME_REEL_SET);
			for (int iReelID = 0; iReelID < 2; iReelID++)
			{
				for (int iRowID = 1; iRowID <= 2; iRowID++)
				{
					if (!pSet.GetHydraSymbolImage(iReelID, iRowID).SymbolIsWild())
					{
						return pSet.GetSymbolImageIndex(iReelID, iRowID);
					}
				}
			}
			return SYMBOL_WILD;
		}

		/// <summary>
		/// The retrigger's celebration of the spins it adds (5, 15 or 25).
		/// </summary>
		protected override float PlayFSRetrigger(float fTime)
		{
			if (bInstaSpinsEnabled)
				return fTime;

			int iSpins = GetNumberOfRetriggerSpinsAwarded(GetAppropriateReelSet());
			AnimatingAEComposition pComp = iSpins >= 25 ? assetMap_GW2.ae_CEL_FS_Retrigger_25 : (iSpins >= 15 ? assetMap_GW2.ae_CEL_FS_Retrigger_15 : assetMap_GW2.ae_CEL_FS_Retrigger_5);
			pSprite_Retrigger.CreateFromAnimatingTileMap(pComp);
			pSprite_Retrigger.SetMidPosition(assetMap_GW2.coordLoader.GetMidPoint(COORDS_FreeSpinsWon));
			pSprite_Retrigger.ClearActionsQueue();
			pSprite_Retrigger.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			pSprite_Retrigger.QueueStartAnimation(fTime);
			pSprite_Retrigger.QueuePlaySound(fTime, assetMap_GW2.pSample_Tang_Trigger);
			fTime += 2000.0f;
			pSprite_Retrigger.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
			return fTime + 250.0f;
		}

		//=============Sounds===============
		protected override void PlayBonusLanding(int iSetID, int iReelID)
		{
			// The trigger sounds rise with the bonus symbols landed on reels 2 to 4.
			int iSound = Mathf.Clamp(iReelID - 2, 0, assetMap_GW2.pSample_TriggerCaribbean.Length - 1);
			assetMap_GW2.pSample_TriggerCaribbean[iSound].Play();
			if (iReelID == NUM_REELS - 2 && DidBonusSymbolsTriggerFreeSpinBonusSoFar(iSetID))
			{
				assetMap_GW2.pSample_Tang_3rd_Trigger_Rampup_Loop.Play();
			}
		}

		/// <summary>
		/// Reels 2 and 3 both hold the bonus symbol: the last one may trigger.
		/// </summary>
		private bool DidBonusSymbolsTriggerFreeSpinBonusSoFar(int iSetID)
		{
			return GetNumberOfBonusSymbolsOnReel(iSetID, 2) > 0 && GetNumberOfBonusSymbolsOnReel(iSetID, 3) > 0;
		}

		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);
			if (iReelID == NUM_REELS - 1)
			{
				assetMap_GW2.pSample_Tang_3rd_Trigger_Rampup_Loop.Stop();
			}
		}

		protected override void PlaySubReelBonusTriggeredSounds()
		{
			assetMap_GW2.pSample_TriggerCaribbean[assetMap_GW2.pSample_TriggerCaribbean.Length - 1].Play();
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_GW2.pSample_Intro_Music;
		}

		public override PhantomSample GetAmbientMusic()
		{
			return assetMap_GW2.pSample_Ambience_Music;
		}

		//=============Drawing===============
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			pSprite_FreeSpinsBanner.Update();
			pSprite_FreeSpinsBanner.Draw();
			pSprite_FreeSpinsWon.Update();
			pSprite_FreeSpinsWon.Draw();
			pSprite_Retrigger.Update();
			pSprite_Retrigger.Draw();
		}

		protected override int GetBonusSymbolIndex() { return SYMBOL_BONUS; }
		protected override int GetSymbolCount() { return SYMBOL_COUNT; }
	}
}
