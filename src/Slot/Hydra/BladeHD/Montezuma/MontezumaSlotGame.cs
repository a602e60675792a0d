/*
 * Runs the Montezuma slot on the Blade HD free spin game. It supplies the assets, math, reels,
 * symbols, win stack and sprites, and draws its own layers around the base class's rendering. When
 * free spins are awarded, the math model picks two wheel stops. Those stops set the spin count and
 * the multiplier, and the way into the free spins turns the two wheels to them one after the
 * other. The multiplier persists through the free spins and scales each payout. The info banner
 * shows the spins left, and normal spins reset the multiplier to 1.
 */
using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Montezuma
{
	/// <summary>
	/// Montezuma: five reels of four rows on the Blade 40 lines, the disk wild. Three or more
	/// disks start the free spins: the big wheel turns to the math's free spin wheel stop, whose
	/// prize is the number of spins, then the small wheel to its multiplier wheel stop, whose prize
	/// multiplies every free spin win; the award shows until a touch. Disks enough in the free
	/// spins add another turn of the free spin wheel's spins. A free spin round that wins less
	/// than the bonus guarantee (times the total bet) is topped up to it.
	/// </summary>
	public class MontezumaSlotGame : HydraBladeHDFreeSpinSlotGame
	{
		// The symbols as MontezumaAssetMap lists them.
		private const int SYMBOL_DISK = 11;
		/// <summary>
		/// Symbol indices run from 0 to 11. The symbol lists and the win stack's mini symbol
		/// animations are built for this many.
		/// </summary>
		private const int SYMBOL_COUNT = 12;

		/// <summary>
		/// Used for the win stack's mini reels (coords 9 to 13) and its grid rows.
		/// </summary>
		private const int REEL_COUNT = 5;
		private const int ROW_COUNT = 4;

		// Places in the game's coord file (Montezuma_Coords_Unity), made for this build (the reel frame and first reel are the base's 1 and 2).
		private const int COORD_BACKGROUND = 0;
		/// <summary>
		/// The symbol plate's five parts take coords 34 to 38, counted up from COORD_SYMBOL_PLATE.
		/// </summary>
		private const int COORD_SYMBOL = 7;
		private const int COORD_WINSTACK_PANEL = 8;
		private const int COORD_WINSTACK_REEL_1 = 9;
		/// <summary>
		/// Coord 14 follows the five mini reel coords that start at COORD_WINSTACK_REEL_1.
		/// </summary>
		private const int COORD_WINSTACK_LINE_TEXT = 14;
		private const int COORD_WINSTACK_PAYS_TEXT = 15;
		private const int COORD_WINSTACK_PAYS_ICON = 16;
		/// <summary>
		/// Each mini reel caption texture takes the next coord from here on.
		/// </summary>
		private const int COORD_WINSTACK_MINI_TEXT_1 = 17;
		private const int COORD_WINSTACK_LOGO = 20;
		private const int COORD_BONUS_TRIGGERED = 21;
		private const int COORD_FREE_SPINS_AWARDED = 22;
		private const int COORD_TOUCH_TO_START = 23;
		private const int COORD_INFO_TEXT = 24;
		private const int COORD_BIG_WHEEL = 25;
		private const int COORD_SMALL_WHEEL = 26;
		/// <summary>
		/// The three more free spins parts take coords 27, 28 and 29.
		/// </summary>
		private const int COORD_MORE_FREE_SPINS = 27;
		private const int COORD_BONUS_GUARANTEE = 30;
		private const int COORD_BOTTOM_BLOCKER = 31;
		private const int COORD_FREE_SPINS_COUNT = 32;
		private const int COORD_MULTIPLIER = 33;
		private const int COORD_SYMBOL_PLATE = 34;

		// The steps of the way into the free spins.
		private const int TRANS_IN_TRIGGERED = 0;
		/// <summary>
		/// Order matters: RenderGameOverlay draws the multiplier wheel only once iTransInStep is at
		/// least TRANS_IN_SMALL_WHEEL, so the award step must stay numerically higher.
		/// </summary>
		private const int TRANS_IN_BIG_WHEEL = 1;
		private const int TRANS_IN_SMALL_WHEEL = 2;
		private const int TRANS_IN_AWARD = 3;

		/// <summary>
		/// Set in CreateGameAssetMap. Most of the overrides below dereference it, so that call has
		/// to come before them.
		/// </summary>
		protected MontezumaAssetMap assetMap_MZ;

		private MontezumaFreeSpinWheel pWheel_FreeSpins;
		private MontezumaFreeSpinWheel pWheel_Multiplier;
		/// <summary>
		/// Both stops are set in GetNumberOfFreeSpinsAwarded and read in UpdateFSTransIn, which
		/// turns each wheel to its stop.
		/// </summary>
		private int iFreeSpinWheelStop;
		private int iMultiplierWheelStop;
		/// <summary>
		/// Starts at 1 and goes back to 1 in CalibrateNormalSpins. It feeds both the payout and the
		/// "X" text.
		/// </summary>
		private int iFreeSpinMultiplier = 1;
		private int iTransInStep;
		/// <summary>
		/// Turned on when the big wheel starts and off at the touch after the award. It keeps the
		/// wheels from drawing outside the way in.
		/// </summary>
		private bool bShowingWheels = false;

		private PhantomSprite[] pSprites_SymbolPlate;
		private PhantomSprite pSprite_BottomBlocker;
		private PhantomSprite pSprite_WinstackLogo;
		private PhantomSprite pSprite_TempleGlows;
		private PhantomSprite pSprite_Backdrop;
		private PhantomSprite pSprite_BigWheel;
		private PhantomSprite pSprite_SmallWheel;
		private PhantomSprite pSprite_SmallWheelSheen;
		private PhantomSprite pSprite_FlameTransition;
		private PhantomSprite pSprite_FreeSpinsCount;
		private PhantomSprite pSprite_Multiplier;
		private PhantomSprite[] pSprites_MoreFreeSpins;
		private PhantomSprite[] pSprites_FreeSpinsInfo;

		public MontezumaSlotGame() : base()
		{
		}

		public override string GetSlotName()
		{
			return "Montezuma";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_MZ.pSample_MontezumaMusicIntro;
		}

		protected override int GetPaylineCount()
		{
			return 40;
		}

		protected override AssetMap CreateGameAssetMap()
		{
			// Assigns the field and returns the same map, so the base class and this class share
			// one asset map.
			return assetMap_MZ = new MontezumaAssetMap(atlas);
		}

		protected override HydraPhantomMathModel CreateMathModel()
		{
			return new MontezumaMathModel();
		}

		protected override MathLoader GetMathLoader()
		{
			return assetMap_MZ.ml_Montezuma;
		}

		protected override CoordLoader GetCoordLoader()
		{
			return assetMap_MZ.cl_Montezuma;
		}

		protected override PhantomTexture GetSymbolShadowTexture()
		{
			return assetMap_MZ.pTexture_SYM_BG_DefaultShadow;
		}

		protected override HydraReelSet CreateReelSet()
		{
			return new MontezumaReelSet();
		}

		/// <summary>Each line is shown as long as its longest symbol animation; the disk has a shadow of its own.</summary>
		protected override HydraSymbolScalingPaylineRenderer CreatePaylineRenderer(int iSetID)
		{
			// Uses the free or main symbol array to match the reel set, so the disk's custom
			// shadow is registered on the symbol objects that set actually uses.
			MontezumaScalingPaylineRenderer pr = new MontezumaScalingPaylineRenderer(GetGlobalReelframeScale, pWinstack, GetWinningSymbolMaxScale(), 600, pPoint_ReelframeMinCenter, GetSymbolShadowTexture(), null, null, new PhantomPoint(0, 0));
			HydraSymbol[] symbols = iSetID == HydraBladeSlotGameEnums.REEL_SET_FREE ? pSymbols_Free : pSymbols_Main;
			pr.SetCustomShadowTextureForSymbol(symbols[SYMBOL_DISK], assetMap_MZ.pTexture_SYM_BG_DiskShadow);
			return pr;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			CoordLoader c = assetMap_MZ.cl_Montezuma;

			// The reel plate sprite the base declares is replaced with this game's back plate,
			// placed at the background coord.
			pSprite_ReelPlate = PhantomSpriteFactory.CreateTextureSprite(assetMap_MZ.pTexture_PLT_XX_Back_L0, c.GetMidPoint(COORD_BACKGROUND));
			PhantomTexture[] plate = new PhantomTexture[] { assetMap_MZ.pTexture_FRM_Reel_L1_MainSymPlate_Body, assetMap_MZ.pTexture_FRM_Reel_L1_MainSymPlate_Top, assetMap_MZ.pTexture_FRM_Reel_L1_MainSymPlate_Bottom, assetMap_MZ.pTexture_FRM_Reel_L1_MainSymPlate_Left, assetMap_MZ.pTexture_FRM_Reel_L1_MainSymPlate_Right };
			pSprites_SymbolPlate = new PhantomSprite[plate.Length];
			for (int i = 0; i < plate.Length; i++)
			{
				pSprites_SymbolPlate[i] = PhantomSpriteFactory.CreateTextureSprite(plate[i], c.GetMidPoint(COORD_SYMBOL_PLATE + i));
			}
			pSprite_BottomBlocker = PhantomSpriteFactory.CreateTextureSprite(assetMap_MZ.pTexture_PLT_Reel_L0_BottomBlocker, c.GetMidPoint(COORD_BOTTOM_BLOCKER));
			pSprite_WinstackLogo = PhantomSpriteFactory.CreateTextureSprite(assetMap_MZ.pTexture_INF_FS_Over_L1_logo_winstack, c.GetMidPoint(COORD_WINSTACK_LOGO));
			pSprite_TempleGlows = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MZ.ae_TempleGlows, _CENTER, 0f);

			// Sprites given 0f here are the ones that later code brings up with fades or
			// SetFadeLevel.
			pSprite_BonusTriggered = PhantomSpriteFactory.CreateTextureSprite(assetMap_MZ.pTexture_INF_FS_Over_L1_winstack_bonustriggered, c.GetMidPoint(COORD_BONUS_TRIGGERED), 0f);
			pSprite_FreeSpins = PhantomSpriteFactory.CreateTextureSprite(assetMap_MZ.pTexture_INF_FS_Over_L1_winstack_fsawarded, c.GetMidPoint(COORD_FREE_SPINS_AWARDED), 0f);
			pSprite_FreeSpinsCount = PhantomSpriteFactory.CreateFontSprite(assetMap_MZ.pFont_PayFont, c.GetMidPoint(COORD_FREE_SPINS_COUNT), 0f, "0", c.GetRect(COORD_FREE_SPINS_COUNT).w);
			pSprite_Multiplier = PhantomSpriteFactory.CreateFontSprite(assetMap_MZ.pFont_PayFont, c.GetMidPoint(COORD_MULTIPLIER), 0f, "1X", c.GetRect(COORD_MULTIPLIER).w);
			pSprite_TouchToStart = PhantomSpriteFactory.CreateTextureSprite(assetMap_MZ.pTexture_INF_FS_Over_L1_winstack_touchstart_small, c.GetMidPoint(COORD_TOUCH_TO_START), 0f);
			pSprite_Celebration = PhantomSpriteFactory.CreateParticleSprite(assetMap_MZ.pPart_FlameTransition, _CENTER);
			// Both names refer to one particle sprite. InitFSTransIn starts it as the flame
			// transition, and RenderGameOverlay draws it.
			pSprite_FlameTransition = pSprite_Celebration;
			pSprite_BonusGuarantee = PhantomSpriteFactory.CreateTextureSprite(assetMap_MZ.pTexture_CEL_B0_Over_BonusGuarantee_Small, c.GetMidPoint(COORD_BONUS_GUARANTEE), 0f);
			pSample_BonusGuarantee = assetMap_MZ.pSample_BonusGuarantee;

			PhantomTexture[] more = new PhantomTexture[] { assetMap_MZ.pTexture_INF_FS_Over_L3_MoreFreeSpins_Main, assetMap_MZ.pTexture_INF_FS_Over_L3_MoreFreeSpins_Top, assetMap_MZ.pTexture_INF_FS_Over_L3_MoreFreeSpins_Bottom };
			pSprites_MoreFreeSpins = new PhantomSprite[more.Length];
			for (int i = 0; i < more.Length; i++)
			{
				pSprites_MoreFreeSpins[i] = PhantomSpriteFactory.CreateTextureSprite(more[i], c.GetMidPoint(COORD_MORE_FREE_SPINS + i), 0f);
			}
			// The free spins' info: more spins, one more spin, the last spin (the multiplier beside it).
			PhantomTexture[] info = new PhantomTexture[] { assetMap_MZ.pTexture_INF_FS_Over_L1_More_FSpins_Info, assetMap_MZ.pTexture_INF_FS_Over_L1_More_FSpin_Info, assetMap_MZ.pTexture_INF_FS_Over_L1_Last_FS_Info, assetMap_MZ.pTexture_INF_FS_Over_L1_Adding_Spins_At_Info };
			pSprites_FreeSpinsInfo = new PhantomSprite[info.Length];
			for (int i = 0; i < info.Length; i++)
			{
				// All four info sprites sit at one coord, overlapping. ShowFreeSpinsInfo picks
				// which ones are visible.
				pSprites_FreeSpinsInfo[i] = PhantomSpriteFactory.CreateTextureSprite(info[i], c.GetMidPoint(COORD_INFO_TEXT), 0f);
			}

			pSprite_Backdrop = PhantomSpriteFactory.CreateTextureSprite(assetMap_MZ.pTexture_INF_FS_Over_L0_Backdrop, _CENTER, 0f);
			pSprite_BigWheel = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MZ.ae_BigSpinningWheel, c.GetMidPoint(COORD_BIG_WHEEL), 0f);
			pSprite_SmallWheel = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MZ.ae_LittleSpinningWheel, c.GetMidPoint(COORD_SMALL_WHEEL), 0f);
			pSprite_SmallWheelSheen = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MZ.ae_SmallWheel_Sheen, c.GetMidPoint(COORD_SMALL_WHEEL), 0f);
			// Needs the asset map and coords already loaded, so it runs last.
			InitWheels();
		}

		/// <summary>
		/// The two wheels: the big one's wedges are the free spin wheel's prizes, the small one's
		/// the multiplier wheel's, each an equal share of the turn, their art turning with them.
		/// </summary>
		private void InitWheels()
		{
			CoordLoader c = assetMap_MZ.cl_Montezuma;
			MathLoader math = assetMap_MZ.ml_Montezuma;
			// One sprite per number part texture, all at the big wheel coord, so together they
			// make the wheel's face.
			PhantomSprite[] bigParts = new PhantomSprite[assetMap_MZ.pTexture_CEL_BO_Over_L1_NumbersSpinParts.Length];
			for (int i = 0; i < bigParts.Length; i++)
			{
				bigParts[i] = PhantomSpriteFactory.CreateTextureSprite(assetMap_MZ.pTexture_CEL_BO_Over_L1_NumbersSpinParts[i], c.GetMidPoint(COORD_BIG_WHEEL));
			}
			// The prize tables come from the math file. Wedge indices match the stops the math
			// model returns.
			pWheel_FreeSpins = CreateWheel(bigParts, math.GetValueTable("FreeSpinWheelPrizes"), assetMap_MZ.pSample_BigWheelSpin, assetMap_MZ.pSample_BigWheelStop);
			PhantomSprite[] smallParts = new PhantomSprite[] { PhantomSpriteFactory.CreateTextureSprite(assetMap_MZ.pTexture_CEL_BO_Over_L0_MultiplierWheel, c.GetMidPoint(COORD_SMALL_WHEEL)) };
			pWheel_Multiplier = CreateWheel(smallParts, math.GetValueTable("FSMultiplierWheelPrizes"), assetMap_MZ.pSample_SmallWheelSpin, assetMap_MZ.pSample_SmallWheelStop);
		}

		private MontezumaFreeSpinWheel CreateWheel(PhantomSprite[] parts, PhantomArrayList<int> prizes, PhantomSample pSpin, PhantomSample pStop)
		{
			MontezumaFreeSpinWheel wheel = new MontezumaFreeSpinWheel();
			wheel.AttachWheelTextureAsSprites(parts);
			// Splits the turn evenly. With 8 prizes each wedge spans 45 degrees: wedge 2 covers 90
			// to 135, with ID 2 and value prizes.At(2).
			float fWedge = 360f / prizes.Size();
			for (int i = 0; i < prizes.Size(); i++)
			{
				wheel.AddWedge(new HydraWheelWedge(i * fWedge, (i + 1) * fWedge, i, prizes.At(i)));
			}
			wheel.SetControlVariables(500f, 1500f, 2500f, 540f);
			wheel.SetSpinStartedSound(pSpin);
			wheel.SetSpinStoppedSound(pStop);
			return wheel;
		}

		private void FadeSprites(PhantomSprite[] sprites, float fFade)
		{
			// One start time is shared so every sprite fades in step. fFade 1 fades from 0 to 1
			// and fFade 0 from 1 to 0, over 250 ms.
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			foreach (PhantomSprite sprite in sprites)
			{
				sprite.QueueFade(fStartTime, 1f - fFade, fFade, 250f);
			}
		}

		protected override void InitSymbolLists()
		{
			// The same main symbol animations are passed for both arguments.
			CreateSymbolLists(assetMap_MZ.cl_Montezuma.GetRect(COORD_SYMBOL), SYMBOL_COUNT, assetMap_MZ.pAnim_MainSymbols, assetMap_MZ.pAnim_MainSymbols);
			HydraSymbol[][] sets = new HydraSymbol[][] { pSymbols_Main, pSymbols_Free };
			// Main and free sets both get the disk's wild, bonus and render settings, so the disk
			// behaves the same in the free spins.
			foreach (HydraSymbol[] syms in sets)
			{
				syms[SYMBOL_DISK].SetWildBehavior(true, false);
				syms[SYMBOL_DISK].SetIsBonusSymbol(true);
				syms[SYMBOL_DISK].SetRenderBehavior(true, true);
			}
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			// Set after the base call, so this game's 40 line Blade configuration replaces
			// whatever the base set up.
			pPaylineConfiguration = new PaylineConfiguration_40_Lines_Blade();
		}

		/// <summary>The win stack: a mini reel a reel, the bonus, lines and scatter pay captions, the line number, pays and guarantee.</summary>
		protected override void InitWinstack()
		{
			CoordLoader c = assetMap_MZ.cl_Montezuma;
			// Five rects, one per mini reel, starting at coord 9. The grid and the winning symbol
			// area both reuse them.
			PhantomArrayList<PhantomRect> pRects = GetCoordRects(COORD_WINSTACK_REEL_1, REEL_COUNT);
			PhantomArrayList<PhantomPoint> pCaptions = new PhantomArrayList<PhantomPoint>();
			for (int i = 0; i < assetMap_MZ.pTexture_miniReelTextTextures.Length; i++)
			{
				pCaptions.Add(c.GetMidPoint(COORD_WINSTACK_MINI_TEXT_1 + i));
			}
			MontezumaWinstack stack = new MontezumaWinstack(assetMap_MZ.pTexture_Winstack_MiniReelFrame, c.GetRect(COORD_WINSTACK_PANEL), 1f);
			stack.InitGridWithMultipleMiniReelTextCoords(assetMap_HydraBase.pTexture_whiteBox, c.GetRect(COORD_WINSTACK_REEL_1), pRects, ROW_COUNT, assetMap_MZ.pTexture_miniReelTextTextures, 1f, pCaptions, 0, 1, 2);
			stack.InitLineText(assetMap_MZ.pFont_MiniPayFont, c.GetRect(COORD_WINSTACK_LINE_TEXT), 0.5f);
			stack.InitWinningSymbolArea(pRects, 0.3f, c.GetRect(COORD_WINSTACK_LINE_TEXT), c.GetRect(COORD_WINSTACK_LINE_TEXT));
			stack.InitPaysArea(assetMap_MZ.pFont_PayFont, c.GetRect(COORD_WINSTACK_PAYS_TEXT), 1f, assetMap_MZ.pTexture_Winstack_Pays, c.GetRect(COORD_WINSTACK_PAYS_ICON));
			stack.InitBonusGuaranteeComponents(assetMap_MZ.pTexture_CEL_B0_Over_BonusGuarantee_Small, c.GetRect(COORD_BONUS_GUARANTEE), 1f);
			// Each symbol gets a clone of its mini animation rather than the shared one.
			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				stack.SetWinstackAnimatingTilemapForSymbol(i, assetMap_MZ.pAnim_MiniSymbols[i].Clone(), 0);
			}
			// Assigned only once fully built. Render code checks pWinstack for null until then.
			pWinstack = stack;
		}

		/// <summary>The help pages: one page a picture.</summary>
		public override void InitPaycharts()
		{
			base.InitPaycharts();
			foreach (PhantomTexture page in assetMap_MZ.pTexture_PaychartPages)
			{
				m_pPaychartObject.AddPaychartPage(page);
			}
		}

		public override void InitCelebrations()
		{
			MontezumaCelebrations cels = new MontezumaCelebrations(m_bShowAsCash, bCountupFreeSpinsInstantly);
			InitBladeCelebrationsHD(cels);
			cels.SetFreeSpinsIntroMusic(assetMap_MZ.pSample_MontezumaMusicIntroLoop);
			cels.SetFreeSpinsMusic(assetMap_MZ.pSample_MontezumaMusicLoop);
			pSlotCelebrationManager = cels;
		}

		public override void UpdateGame()
		{
			base.UpdateGame();
			// The wheels update every frame, even when hidden, so a spin started in
			// UpdateFSTransIn keeps moving. Drawing is gated separately.
			pWheel_FreeSpins.Update();
			pWheel_Multiplier.Update();
		}

		public override void RenderReelPlateLayer()
		{
			pSprite_ReelPlate.Update();
			pSprite_ReelPlate.Draw();
			// Draw order sets layering: the plate, the symbol plate, the glows, the win stack and
			// the logo. The base call comes last, so whatever it draws lies on top of these.
			UpdateAndDraw(pSprites_SymbolPlate);
			pSprite_TempleGlows.Update();
			pSprite_TempleGlows.Draw();
			if (pWinstack != null)
			{
				pWinstack.Draw();
			}
			pSprite_WinstackLogo.Update();
			pSprite_WinstackLogo.Draw();
			base.RenderReelPlateLayer();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			pSprite_BottomBlocker.Update();
			pSprite_BottomBlocker.Draw();
			// These banners draw after the base logo and the bottom blocker, so they sit above
			// both.
			UpdateAndDraw(pSprite_BonusTriggered, pSprite_FreeSpins, pSprite_FreeSpinsCount, pSprite_TouchToStart, pSprite_BonusGuarantee);
			UpdateAndDraw(pSprites_FreeSpinsInfo);
			pSprite_Multiplier.Update();
			pSprite_Multiplier.Draw();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			pSprite_Backdrop.Update();
			pSprite_Backdrop.Draw();
			pSprite_BigWheel.Update();
			pSprite_BigWheel.Draw();
			// The wheel art sprites always update and draw, and they are hidden by fade level. The
			// wedge wheels draw only while bShowingWheels is on.
			if (bShowingWheels)
			{
				pWheel_FreeSpins.Draw();
			}
			pSprite_SmallWheel.Update();
			pSprite_SmallWheel.Draw();
			// The multiplier wheel is drawn only from its own step on. Before then it has not been
			// spun to its stop.
			if (bShowingWheels && iTransInStep >= TRANS_IN_SMALL_WHEEL)
			{
				pWheel_Multiplier.Draw();
			}
			pSprite_SmallWheelSheen.Update();
			pSprite_SmallWheelSheen.Draw();
			UpdateAndDraw(pSprites_MoreFreeSpins);
			// Drawn last, so the flames cover everything in the overlay.
			pSprite_FlameTransition.Update();
			pSprite_FlameTransition.Draw();
		}

		/// <summary>In the free spins the info tells the spins left (the last one on its own) beside the multiplier.</summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			if (m_bDoingFreeSpins)
			{
				// Picks the banner from the spins left: 3 left gives 0, 1 left gives 1, and 0
				// gives 2.
				int iInfo = m_iNumberOfFreeSpins > 1 ? 0 : (m_iNumberOfFreeSpins == 1 ? 1 : 2);
				ShowFreeSpinsInfo(iInfo);
			}
		}

		private void ShowFreeSpinsInfo(int iInfo)
		{
			for (int i = 0; i < pSprites_FreeSpinsInfo.Length; i++)
			{
				// Shows the chosen sprite, plus the last one whenever any banner is up. iInfo 1
				// shows sprites 1 and 3, and -1 hides all four.
				pSprites_FreeSpinsInfo[i].SetFadeLevel(i == iInfo || (iInfo >= 0 && i == pSprites_FreeSpinsInfo.Length - 1) ? 1f : 0f);
			}
			// A multiplier of 3 reads "3X". The text is hidden along with the banners when iInfo
			// is -1.
			pSprite_Multiplier.SetText(iFreeSpinMultiplier.ToString() + "X");
			pSprite_Multiplier.SetFadeLevel(iInfo >= 0 ? 1f : 0f);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			// Resetting here clears the previous round's multiplier before the next award. It also
			// matters for the next "X" text.
			iFreeSpinMultiplier = 1;
			ShowFreeSpinsInfo(-1);
			pSprite_WinstackLogo.SetFadeLevel(1f);
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			// The win stack logo is hidden during the free spins. CalibrateNormalSpins brings it
			// back to full.
			pSprite_WinstackLogo.SetFadeLevel(0f);
		}

		/// <summary>Free spin wins are paid at the small wheel's multiplier.</summary>
		public override int GetMultiplierForPayout()
		{
			return m_bDoingFreeSpins ? iFreeSpinMultiplier : 1;
		}

		/// <summary>The spins are the prize of the free spin wheel's stop, the multiplier the multiplier wheel's: both turned to them in the way in.</summary>
		protected override int GetNumberOfFreeSpinsAwarded()
		{
			// Takes the free spin wheel's stop first, then the multiplier wheel's. The multiplier
			// is settled here, before the way in shows it.
			MontezumaMathModel math = mathModel as MontezumaMathModel;
			iFreeSpinWheelStop = math.GetNextWheelStop(false);
			iMultiplierWheelStop = math.GetNextWheelStop(true);
			iFreeSpinMultiplier = math.GetWheelPrize(true, iMultiplierWheelStop);
			return math.GetWheelPrize(false, iFreeSpinWheelStop);
		}

		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			MontezumaMathModel math = mathModel as MontezumaMathModel;
			// A retrigger draws a fresh free spin wheel stop only for its prize. It changes
			// neither the saved stops nor the multiplier, and no wheel is turned for it.
			return math.GetWheelPrize(false, math.GetNextWheelStop(false));
		}

		/// <summary>The trigger: the bonus triggered text, the fireball and the flames, then the wheels.</summary>
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			float fStartTime = ShowBonusTriggered();
			iTransInStep = TRANS_IN_TRIGGERED;
			// With insta spins, both wheels get the setting, and no fireball sound, flames or 1500
			// ms hold are queued.
			pWheel_FreeSpins.SetInstaSpinsEnabled(bInstaSpinsEnabled);
			pWheel_Multiplier.SetInstaSpinsEnabled(bInstaSpinsEnabled);
			if (!bInstaSpinsEnabled)
			{
				assetMap_MZ.pSample_MontFireball.Play();
				pSprite_FlameTransition.QueueStartAnimation(fStartTime);
				// UpdateFSTransIn returns at once until this 1500 ms dummy action finishes, so the
				// flames play before the wheels appear.
				pSprite_Timer.QueueDummyAction(fStartTime, 1500f);
			}
		}

		/// <summary>
		/// The big wheel turns to the spins, the small one to the multiplier (the tenfold with its
		/// own sound), then the award shows until a touch.
		/// </summary>
		protected override void UpdateFSTransIn()
		{
			// This wait also covers timer actions the base queues, such as the bonus triggered
			// display.
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			PhantomSprite[] big = new PhantomSprite[] { pSprite_Backdrop, pSprite_BigWheel };
			PhantomSprite[] small = new PhantomSprite[] { pSprite_SmallWheel, pSprite_SmallWheelSheen };
			switch (iTransInStep)
			{
			case TRANS_IN_TRIGGERED:
				bShowingWheels = true;
				// The backdrop and big wheel art fade in while the wedge wheel spins to its saved
				// stop.
				FadeSprites(big, 1f);
				pWheel_FreeSpins.SpinToWedgeID(iFreeSpinWheelStop, true);
				iTransInStep = TRANS_IN_BIG_WHEEL;
				break;
			case TRANS_IN_BIG_WHEEL:
				// Polled each frame. The small wheel only starts once the big one has fully
				// stopped.
				if (pWheel_FreeSpins.IsStopped())
				{
					FadeSprites(small, 1f);
					pWheel_Multiplier.SpinToWedgeID(iMultiplierWheelStop, true);
					iTransInStep = TRANS_IN_SMALL_WHEEL;
				}
				break;
			case TRANS_IN_SMALL_WHEEL:
				if (pWheel_Multiplier.IsStopped())
				{
					// A multiplier of 10 or more gets its own sound, but never with insta spins.
					if (iFreeSpinMultiplier >= 10 && !bInstaSpinsEnabled)
					{
						assetMap_MZ.pSample_10xSFX.Play();
					}
					// The count comes from the wedge the wheel landed on, which is the same prize
					// GetNumberOfFreeSpinsAwarded returned.
					pSprite_FreeSpinsCount.SetText(pWheel_FreeSpins.GetCurrentWedgeValue().ToString());
					iTransInStep = TRANS_IN_AWARD;
					// The base trans-in update is first called only at this point, once both
					// wheels have stopped.
					base.UpdateFSTransIn();
				}
				break;
			default:
				// In the award step, a touch (or insta spins) hides the wheels and fades out both
				// wheel groups. The base update still runs every frame of this step.
				if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
				{
					bShowingWheels = false;
					FadeSprites(big, 0f);
					FadeSprites(small, 0f);
				}
				base.UpdateFSTransIn();
				break;
			}
		}

		protected override PhantomSprite[] GetAwardSprites()
		{
			// The free spins awarded text, the spin count and touch to start make up the award
			// display.
			return new PhantomSprite[] { pSprite_FreeSpins, pSprite_FreeSpinsCount, pSprite_TouchToStart };
		}

		/// <summary>The retrigger: more free spins, in three parts.</summary>
		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			foreach (PhantomSprite sprite in pSprites_MoreFreeSpins)
			{
				// All three parts fade in together over 250 ms, and a fade out is queued to start
				// 1500 ms later.
				sprite.QueueFade(fStartTime, 0f, 1f, 250f);
				sprite.QueueFade(fStartTime + 1500f, 1f, 0f, 250f);
			}
		}

		/// <summary>The end of the free spins: the guarantee checked, the ending music, the base reels back.</summary>
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			// The ending music is passed with 1500 ms.
			PlayFreeSpinsEnding(assetMap_MZ.pSample_MontezumaMusicEnding, 1500f);
		}

		/// <summary>The guaranteed free spin win: the math's bonus guarantee times the total bet.</summary>
		protected override long GetBonusGuarantee()
		{
			// The table's first value times the total bet: a value of 20 at a total bet of 40
			// gives 800.
			return assetMap_MZ.ml_Montezuma.GetValueTable("BonusGuarantee").At(0) * GetTotalBetAmount(false);
		}
	}
}
