using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGKittensHydra
{
	/// <summary>
	/// OMG Kittens (Hydra): five reels of four rows on the Blade 40 lines. The three cats (Tiger,
	/// Bubbles, Whiskers) stand four rows tall, a piece a row. Each spin the math draws the cat
	/// that carries the multiplier (or none): with one, the spin plays the cat reels, whose stops
	/// land whole cats, and that cat's last piece on reel 5 is its multiplier piece; a line of that
	/// cat reaching it pays times the multiplier the math draws. Whiskers landing whole on reels 1
	/// to 4 pay their scatter award. Three or more scatters start the math's free spins, shown
	/// until a touch; there, whole cats on reels 1 to 4 send their fireballs: the Tigers raise the
	/// spin's multiplier, each Bubbles adds a free spin and the Whiskers pay the free spins' credit
	/// award.
	/// </summary>
	public class OMGKittensHydraSlotGame : HydraBladeHDFreeSpinSlotGame
	{
		// The symbols as OMGKittensHydraAssetMap lists them: a cat's four pieces from its top, the
		// wild (D), two plain symbols, the scatter, and the multiplier pieces of the three cats.
		private const int CAT_TIGER = 0;
		private const int CAT_BUBBLES = 1;
		private const int CAT_WHISKERS = 2;
		private const int CAT_COUNT = 3;
		private const int CAT_HEIGHT = 4;
		private const int SYMBOL_WILD = 12;
		private const int SYMBOL_SCATTER = 15;
		private const int SYMBOL_MULTIPLIER_TIGER = 21;
		private const int SYMBOL_COUNT = 24;

		private const int REEL_COUNT = 5;
		private const int ROW_COUNT = 4;

		// The math's cat reel sets (after the main and free sets).
		private const int REEL_SET_MAIN_CAT = 2;
		private const int REEL_SET_FREE_CAT = 3;

		// Places in the game's coord file (OMGKittensCoords), made for this build, but for 53 and
		// 59 to 80, which the asset map reads (the background, reel frame and first reel are the
		// base's 0, 1 and 2).
		private const int COORD_WINSTACK_PANEL = 7;
		private const int COORD_WINSTACK_REEL_1 = 8;
		private const int COORD_WINSTACK_LINE_TEXT = 13;
		private const int COORD_WINSTACK_PAYS_TEXT = 14;
		private const int COORD_WINSTACK_LOGO = 15;
		private const int COORD_BONUS_TRIGGERED = 16;
		private const int COORD_FREE_SPINS = 17;
		private const int COORD_TOUCH_TO_START = 18;
		private const int COORD_SYMBOL = 19;

		protected OMGKittensHydraAssetMap assetMap_OMGK;

		private PhantomSprite pSprite_ReelPlateFree;
		private PhantomSprite pSprite_Multiplier;

		private int iActiveReelSet = HydraBladeSlotGameEnums.REEL_SET_MAIN;
		private int iMultiplierCat = -1;
		private int iCatMultiplier = 1;
		private int iFreeSpinMultiplier = 1;
		private int iFreeSpinsAdded = 0;
		private bool bLineOnMultiplierCat = false;

		public OMGKittensHydraSlotGame() : base()
		{
		}

		public override string GetSlotName()
		{
			return "OMG Kittens";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_OMGK.pSample_SlotIntro;
		}

		protected override int GetPaylineCount()
		{
			return 40;
		}

		protected override AssetMap CreateGameAssetMap()
		{
			return assetMap_OMGK = new OMGKittensHydraAssetMap(atlas);
		}

		protected override HydraPhantomMathModel CreateMathModel()
		{
			return new OMGKittensHydraMathClass();
		}

		protected override MathLoader GetMathLoader()
		{
			return assetMap_OMGK.mathLoader_OMGK;
		}

		protected override CoordLoader GetCoordLoader()
		{
			return assetMap_OMGK.coordLoader_OMGK;
		}

		protected override PhantomTexture GetSymbolShadowTexture()
		{
			return assetMap_OMGK.pTexture_Shadow;
		}

		/// <summary>The kittens have no free spin guarantee.</summary>
		protected override long GetBonusGuarantee()
		{
			return 0;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			CoordLoader c = assetMap_OMGK.coordLoader_OMGK;
			pSprite_ReelPlate = PhantomSpriteFactory.CreateTextureSprite(assetMap_OMGK.pTexture_ReelPlateDrawable, _CENTER);
			pSprite_ReelPlateFree = PhantomSpriteFactory.CreateTextureSprite(assetMap_OMGK.pTexture_FreeSpinReelPlateDrawable, _CENTER, 0f);
			pSprite_BonusTriggered = PhantomSpriteFactory.CreateTextureSprite(assetMap_OMGK.pTextures_WinStackPopups[0], c.GetMidPoint(COORD_BONUS_TRIGGERED), 0f);
			pSprite_FreeSpins = PhantomSpriteFactory.CreateTextureSprite(assetMap_OMGK.pTextures_WinStackPopups[3], c.GetMidPoint(COORD_FREE_SPINS), 0f);
			pSprite_TouchToStart = PhantomSpriteFactory.CreateTextureSprite(assetMap_OMGK.pTexture_TouchToStart, c.GetMidPoint(COORD_TOUCH_TO_START), 0f);
			pSprite_Celebration = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_OMGK.pAEComp_BonusSymbol, _CENTER, 0f);
			pSprite_Multiplier = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_OMGK.pAEComp_2x, _CENTER, 0f);
		}

		/// <summary>
		/// The symbols: the asset map's tile a symbol (ids 17 to 20, which no strip holds, draw as
		/// the scatter); each cat's pieces, its multiplier piece among them, are one tall symbol;
		/// D is the wild, the scatter starts the free spins.
		/// </summary>
		protected override void InitSymbolLists()
		{
			PhantomRect symbolRect = assetMap_OMGK.coordLoader_OMGK.GetRect(COORD_SYMBOL);
			pSymbols_Main = new HydraSymbol[SYMBOL_COUNT];
			pSymbols_Free = new HydraSymbol[SYMBOL_COUNT];

			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				AnimatingTileMap anim = assetMap_OMGK.animatingSymbols[GetArtSymbol(i)];
				pSymbols_Main[i] = new HydraSymbol(i, anim, symbolRect.w, symbolRect.h);
				pSymbols_Free[i] = new HydraSymbol(i, anim, symbolRect.w, symbolRect.h);
				pSymbols_Main[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Free[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			}

			HydraSymbol[][] sets = new HydraSymbol[][] { pSymbols_Main, pSymbols_Free };
			foreach (HydraSymbol[] syms in sets)
			{
				for (int iCat = 0; iCat < CAT_COUNT; iCat++)
				{
					int[] pieces = new int[] { iCat * CAT_HEIGHT, iCat * CAT_HEIGHT + 1, iCat * CAT_HEIGHT + 2, iCat * CAT_HEIGHT + 3, SYMBOL_MULTIPLIER_TIGER + iCat };
					foreach (int iPiece in pieces)
					{
						foreach (int iOther in pieces)
						{
							if (iOther != iPiece)
							{
								syms[iPiece].AddTallSymbolPiece(iOther);
							}
						}
					}
				}
				syms[SYMBOL_WILD].SetWildBehavior(true, false);
				syms[SYMBOL_SCATTER].SetWildBehavior(false, false);
				syms[SYMBOL_SCATTER].SetIsBonusSymbol(true);
				syms[SYMBOL_SCATTER].SetIsScatterSymbol(true);
				syms[SYMBOL_SCATTER].SetScattersMustBeAdjacentBehavior(false);
				syms[SYMBOL_SCATTER].SetRenderBehavior(true, true);
			}
		}

		private static int GetArtSymbol(int iSymbol)
		{
			return (iSymbol > SYMBOL_SCATTER + 1 && iSymbol < SYMBOL_MULTIPLIER_TIGER) ? SYMBOL_SCATTER : iSymbol;
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfiguration = new PaylineConfiguration_40_Lines_Blade();
		}

		/// <summary>The win stack: a mini reel a reel, its line number, pays and logo.</summary>
		protected override void InitWinstack()
		{
			CoordLoader c = assetMap_OMGK.coordLoader_OMGK;
			PhantomArrayList<PhantomRect> pRects = new PhantomArrayList<PhantomRect>();
			for (int i = 0; i < REEL_COUNT; i++)
			{
				pRects.Add(c.GetRect(COORD_WINSTACK_REEL_1 + i));
			}
			pWinstack = new HydraWinstack(assetMap_OMGK.pTexture_WinstackPanel, c.GetRect(COORD_WINSTACK_PANEL), 1f);
			pWinstack.InitGridWithPhantomFont(assetMap_OMGK.pTexture_WinstackMiniReelBG, c.GetRect(COORD_SYMBOL), pRects, ROW_COUNT, assetMap_OMGK.pFont_SmallWinstackFont, 0.5f, c.GetRect(COORD_WINSTACK_LINE_TEXT), 0, 1, 2);
			pWinstack.InitLineText(assetMap_OMGK.pFont_SmallWinstackFont, c.GetRect(COORD_WINSTACK_LINE_TEXT), 0.5f);
			pWinstack.InitWinningSymbolArea(pRects, 0.3f, c.GetRect(COORD_WINSTACK_LINE_TEXT), c.GetRect(COORD_WINSTACK_LINE_TEXT));
			pWinstack.InitPaysArea(assetMap_OMGK.pFont_LargeWinstackFont, c.GetRect(COORD_WINSTACK_PAYS_TEXT), 1f, assetMap_OMGK.pTexutre_WinstackLogo, c.GetRect(COORD_WINSTACK_LOGO));
			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				pWinstack.SetWinstackAnimatingTilemapForSymbol(i, assetMap_OMGK.animatingSymbols[GetArtSymbol(i)].Clone(), 0);
			}
		}

		/// <summary>
		/// The four sets of the math (main, free, main cat, free cat), on the same reels; one shows
		/// at a time. A line uses the multiplier when the free spins have one, or when it is a line
		/// of the multiplier cat reaching its multiplier piece on reel 5.
		/// </summary>
		protected override void InitReelSets()
		{
			InitWinstack();
			HydraPhantomMathModel math = mathModel as HydraPhantomMathModel;
			for (int iSetID = 0; iSetID <= REEL_SET_FREE_CAT; iSetID++)
			{
				HydraSymbol[] symbols = (iSetID % 2 == 0) ? pSymbols_Main : pSymbols_Free;
				InitReelSet(iSetID, m_iBetPerLine, symbols, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), math.GetReelProbsForSet(iSetID));
				pListReelSets.At(iSetID).AttachPaylineUsesMultiplierForPayoutDelegate(LineUsesMultiplier);
			}
			ActivateReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN);
		}

		protected override int GetAppropriateReelSet()
		{
			return iActiveReelSet;
		}

		/// <summary>The set this spin plays: the cat reels when the math drew a multiplier cat.</summary>
		public int GetActiveReelSet()
		{
			return iActiveReelSet;
		}

		/// <summary>The multiplier the last spin's multiplier cat won (1 when none).</summary>
		public int GetCatMultiplier()
		{
			return iCatMultiplier;
		}

		/// <summary>The multiplier the Tigers gave the last free spin (1 when none).</summary>
		public int GetFreeSpinMultiplier()
		{
			return iFreeSpinMultiplier;
		}

		/// <summary>The free spins the Bubbles added on the last spin.</summary>
		public int GetFreeSpinsAdded()
		{
			return iFreeSpinsAdded;
		}

		/// <summary>The math draws its multiplier cat as the reels are reset; the spin plays the set it asks for.</summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			iMultiplierCat = -1;
			iCatMultiplier = 1;
			iFreeSpinMultiplier = 1;
			iFreeSpinsAdded = 0;
			pSprite_Multiplier.SetFadeLevel(0f);
			bool bCat = (mathModel as OMGKittensHydraMathClass).GetCatForMultiplier(m_bDoingFreeSpins) >= 0;
			if (m_bDoingFreeSpins)
			{
				iActiveReelSet = bCat ? REEL_SET_FREE_CAT : HydraBladeSlotGameEnums.REEL_SET_FREE;
			}
			else
			{
				iActiveReelSet = bCat ? REEL_SET_MAIN_CAT : HydraBladeSlotGameEnums.REEL_SET_MAIN;
			}
			ActivateReelSet(iActiveReelSet);
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			iActiveReelSet = HydraBladeSlotGameEnums.REEL_SET_FREE;
			pSprite_ReelPlateFree.SetFadeLevel(1f);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			iActiveReelSet = HydraBladeSlotGameEnums.REEL_SET_MAIN;
			pSprite_ReelPlateFree.SetFadeLevel(0f);
		}

		/// <summary>The cat a reel shows whole (its four pieces, the multiplier piece among them), or -1.</summary>
		public int GetWholeCatOnReel(int iSetID, int iReel)
		{
			HydraReelSet reelSet = pListReelSets.At(iSetID);
			int iCat = -1;
			for (int iRow = 1; iRow <= ROW_COUNT; iRow++)
			{
				int iSymbol = reelSet.GetHydraSymbolImage(iReel, iRow).GetIndex();
				int iThisCat = (iSymbol >= SYMBOL_MULTIPLIER_TIGER) ? iSymbol - SYMBOL_MULTIPLIER_TIGER : (iSymbol < CAT_COUNT * CAT_HEIGHT ? iSymbol / CAT_HEIGHT : -1);
				if (iThisCat < 0 || (iCat >= 0 && iThisCat != iCat))
				{
					return -1;
				}
				iCat = iThisCat;
			}
			return iCat;
		}

		/// <summary>The multiplier piece reel 5 shows, as its cat (-1 when none).</summary>
		private int GetMultiplierCatOnLastReel(int iSetID)
		{
			HydraReelSet reelSet = pListReelSets.At(iSetID);
			for (int iRow = 1; iRow <= ROW_COUNT; iRow++)
			{
				int iSymbol = reelSet.GetHydraSymbolImage(REEL_COUNT - 1, iRow).GetIndex();
				if (iSymbol >= SYMBOL_MULTIPLIER_TIGER)
				{
					return iSymbol - SYMBOL_MULTIPLIER_TIGER;
				}
			}
			return -1;
		}

		/// <summary>
		/// Whether a line's pay is multiplied: in the free spins, by the Tigers' multiplier; and, when
		/// reel 5 shows the multiplier cat, on a line whose five symbols are that cat's pieces (or
		/// wilds), by its multiplier.
		/// </summary>
		private bool LineUsesMultiplier(PhantomArrayList<HydraSymbol> pList_PaylineSymbols, int iPaylineIndex)
		{
			bLineOnMultiplierCat = iPaylineIndex >= 0 && iMultiplierCat >= 0 && pList_PaylineSymbols.Size() == REEL_COUNT;
			HydraSymbol pCat = bLineOnMultiplierCat ? pSymbols_Main[SYMBOL_MULTIPLIER_TIGER + iMultiplierCat] : null;
			for (int i = 0; bLineOnMultiplierCat && i < REEL_COUNT; i++)
			{
				HydraSymbol pSymbol = pList_PaylineSymbols.At(i);
				bLineOnMultiplierCat = pSymbol.SymbolIsWild() || pCat.SymbolIsTallSymbol(pSymbol.GetIndex());
			}
			return bLineOnMultiplierCat || (m_bDoingFreeSpins && iFreeSpinMultiplier > 1);
		}

		public override int GetMultiplierForPayout()
		{
			int iMultiplier = m_bDoingFreeSpins ? iFreeSpinMultiplier : 1;
			return bLineOnMultiplierCat ? iMultiplier * iCatMultiplier : iMultiplier;
		}

		/// <summary>
		/// The pays: the multiplier cat on reel 5 draws its multiplier, the whole cats on reels 1 to
		/// 4 give their awards (in the free spins the Tigers' multiplier and the Bubbles' spins
		/// first), the lines pay, then the Whiskers' award.
		/// </summary>
		protected override void DoPaylinePayouts()
		{
			OMGKittensHydraMathClass math = mathModel as OMGKittensHydraMathClass;
			int iSetID = GetAppropriateReelSet();
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			int[] cats = new int[CAT_COUNT];
			for (int iReel = 0; iReel < REEL_COUNT - 1; iReel++)
			{
				int iCat = GetWholeCatOnReel(iSetID, iReel);
				if (iCat >= 0)
				{
					cats[iCat]++;
					if (!bInstaSpinsEnabled && m_bDoingFreeSpins)
					{
						int iFireball = iCat == CAT_TIGER ? 0 : (iCat == CAT_BUBBLES ? 1 : 2);
						assetMap_OMGK.pParticles_Fireballs[iReel, iFireball].Start();
						assetMap_OMGK.pSample_FireballFire[iReel].Play();
					}
				}
			}

			iMultiplierCat = GetMultiplierCatOnLastReel(iSetID);
			if (iMultiplierCat >= 0)
			{
				iCatMultiplier = math.GetMultiplierForCat(m_bDoingFreeSpins);
				ShowMultiplier(iCatMultiplier, fStartTime);
			}
			if (m_bDoingFreeSpins)
			{
				iFreeSpinMultiplier = System.Math.Max(1, math.GetFSMultiplierByCatLanded(cats[CAT_TIGER]));
				iFreeSpinsAdded = cats[CAT_BUBBLES];
				m_iNumberOfFreeSpins += iFreeSpinsAdded;
			}

			base.DoPaylinePayouts();

			long lAward = m_bDoingFreeSpins ? math.GetFSScatterPayByCatLanded(cats[CAT_WHISKERS]) : math.GetWhiskersScatterPayout(cats[CAT_WHISKERS]);
			if (lAward > 0)
			{
				AddWhiskersLine(pListReelSets.At(iSetID), lAward * m_iBetPerLine);
			}
		}

		private void ShowMultiplier(int iMultiplier, float fStartTime)
		{
			AnimatingAEComposition pComp;
			switch (iMultiplier)
			{
				case 2: pComp = assetMap_OMGK.pAEComp_2x; break;
				case 3: pComp = assetMap_OMGK.pAEComp_3x; break;
				case 5: pComp = assetMap_OMGK.pAEComp_5x; break;
				case 10: pComp = assetMap_OMGK.pAEComp_10x; break;
				case 100: pComp = assetMap_OMGK.pAEComp_100x; break;
				default: return;
			}
			if (bInstaSpinsEnabled)
			{
				return;
			}
			pSprite_Multiplier.CreateFromAnimatingTileMap(pComp.Clone());
			pSprite_Multiplier.SetMidPosition(_CENTER);
			pSprite_Multiplier.QueueFade(fStartTime, 0f, 1f, 1f);
			pSprite_Multiplier.QueueStartAnimation(fStartTime);
			assetMap_OMGK.pSample_Reel5KittenHit.Play();
		}

		/// <summary>The Whiskers' award as a line of its own, over the Whiskers on reels 1 to 4.</summary>
		private void AddWhiskersLine(HydraReelSet reelSet, long lWon)
		{
			WinningLineInfo line = new WinningLineInfo();
			PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();
			for (int iReel = 0; iReel < REEL_COUNT - 1; iReel++)
			{
				if (GetWholeCatOnReel(reelSet.GetReelSetID(), iReel) != CAT_WHISKERS)
				{
					continue;
				}
				for (int iRow = 1; iRow <= ROW_COUNT; iRow++)
				{
					pSymbols.Add(reelSet.GetHydraSymbolImage(iReel, iRow));
					line.AddSymbolOfInterest(iReel, iRow);
				}
			}
			line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			line.SetWinningHydraSymbol(pSymbols.At(0));
			line.winningSymbolCount = pSymbols.Size() / ROW_COUNT;
			line.SetSymbolsInPayline(pSymbols);
			line.creditsWon = lWon;
			line.text = "WHISKERS PAYS " + lWon;
			line.payboxColor = GetColorForBonusPaybox();
			reelSet.AddWinningLine(line);
		}

		/// <summary>The help pages the asset map lists, each on its own background.</summary>
		public override void InitPaycharts()
		{
			base.InitPaycharts();
			for (int iPage = 0; iPage < assetMap_OMGK.pList_PayChartTextures.Size(); iPage++)
			{
				PhantomTexture[] textures = assetMap_OMGK.pList_PayChartTextures[iPage];
				PhantomRect[] rects = assetMap_OMGK.pList_PayChart_Rects[iPage];
				m_pPaychartObject.AddPaychartPage(textures[0]);
				for (int i = 1; i < textures.Length; i++)
				{
					m_pPaychartObject.AddElementTexture(textures[i], rects[i], iPage, false, 2);
				}
			}
		}

		public override void RenderReelPlateLayer()
		{
			pSprite_ReelPlate.Update();
			pSprite_ReelPlate.Draw();
			pSprite_ReelPlateFree.Update();
			pSprite_ReelPlateFree.Draw();
			if (pWinstack != null)
			{
				pWinstack.Draw();
			}
			base.RenderReelPlateLayer();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			PhantomSprite[] banners = new PhantomSprite[] { pSprite_BonusTriggered, pSprite_FreeSpins, pSprite_TouchToStart };
			foreach (PhantomSprite sprite in banners)
			{
				sprite.Update();
				sprite.Draw();
			}
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			pSprite_Multiplier.Update();
			pSprite_Multiplier.Draw();
			foreach (NewPhantomParticleSystem pFireball in assetMap_OMGK.pParticles_Fireballs)
			{
				pFireball.Update();
				pFireball.Draw();
			}
			pSprite_Celebration.Update();
			pSprite_Celebration.Draw();
		}

		/// <summary>The trigger: the OMG banner and the free spins' intro, then the award until a touch.</summary>
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			bTransInShowingAward = false;
			pSprite_BonusTriggered.QueueFade(fStartTime, 0f, 1f, 250f);
			if (!bInstaSpinsEnabled)
			{
				pSprite_Celebration.QueueFade(fStartTime, 0f, 1f, 1f);
				pSprite_Celebration.QueueStartAnimation(fStartTime);
				pSprite_Celebration.QueueFade(fStartTime + 1500f, 1f, 0f, 250f);
				assetMap_OMGK.pSample_FreeSpinIntro.Play();
				pSprite_Timer.QueueDummyAction(fStartTime, 1750f);
			}
		}

		/// <summary>The end of the free spins: the outro, then the base reels back.</summary>
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			pSlotCelebrationManager.StopFreeSpinMusic(0);
			if (!bInstaSpinsEnabled)
			{
				assetMap_OMGK.pSample_FreeSpinOutro.Play();
				pSprite_Timer.QueueDummyAction(fStartTime, 1500f);
			}
		}

		protected override void UpdateFSTransOut()
		{
			if (pSprite_Timer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}
	}
}
