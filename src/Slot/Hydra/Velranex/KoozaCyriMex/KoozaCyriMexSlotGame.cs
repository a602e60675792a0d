/*
 * Sets up the base game of the slot. It registers the asset map, builds the math model from it,
 * and cuts the reel window into five reels of four rows. It then builds three symbol arrays and
 * three reel sets (main, trickster, wheel of death) that share paylines and bet but each use their
 * own reel probabilities. The init methods read each other's results: the asset map comes first,
 * then the math model and coordinates, then symbols and reel sets. Only the main set starts
 * active, and the flow part switches sets for the free games. The bonus wheel strip, its jackpot
 * highlight and the box pick's click handler live here and are driven from the flow part.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.KoozaCyriMex
{
	/// <summary>
	/// The base game: five reels of four rows on the paylines of its bundle, its symbols drawn by
	/// their compositions, and the sprites of its bonuses (built in KoozaCyriMexSlotGameBonus).
	/// The reels window (coordinate 1) and the counts and timings below are made for this build.
	/// </summary>
	public partial class KoozaCyriMexSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Reel and row counts size pRects_Reels, the reels built in InitReelSet and the cell scan
		/// in UpgradeTricksterSymbols.
		/// </summary>
		public const int NUM_REELS = 5;
		public const int NUM_ROWS = 4;
		/// <summary>
		/// Reel set IDs; each is also the key given to GetReelProbsForSet and the index
		/// pListReelSets.At is called with.
		/// </summary>
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_TRICKSTER = 1;
		public const int REEL_SET_WHEEL_OF_DEATH = 2;
		/// <summary>
		/// CreateSymbols builds this many symbols per set and indexes pAEComp_SymbolAnims and the
		/// symbol pays by the same numbers, so the asset map must hold at least this many
		/// compositions.
		/// </summary>
		public const int NUM_SYMBOLS = 14;
		/// <summary>
		/// Read by InitBaseGameCoords, which also puts this rect in place of base coordinate 0.
		/// </summary>
		const int COORDS_REELS = 1;
		// The bonus wheel's badge that names the jackpot wheel (textureBonusWheelBadges).
		const int WHEEL_BADGE_JACKPOT = 8;

		/// <summary>
		/// Created in InitializeAssetMaps; every later init reads from it, so that method must run
		/// first.
		/// </summary>
		KoozaCyriMexAssetMap pAssetMap;
		/// <summary>
		/// Same object as the inherited mathModel, kept with its own type for this game's draws.
		/// </summary>
		KoozaCyriMexMathModel pMath;
		/// <summary>
		/// One symbol array per reel set, each built separately by CreateSymbols.
		/// </summary>
		HydraSymbol[] pSymbols_Main;
		HydraSymbol[] pSymbols_Trickster;
		HydraSymbol[] pSymbols_WheelOfDeath;
		AmbientMusicController pAmbientMusic_Base;
		AmbientMusicController pAmbientMusic_Stingers;

		/// <summary>
		/// Filled by InitBaseGameCoords and read by InitReelSet when it builds reels, so
		/// coordinates must be set before the reel sets.
		/// </summary>
		PhantomRect[] pRects_Reels;
		/// <summary>
		/// Size of one symbol cell; CreateSymbols sizes every symbol by it.
		/// </summary>
		PhantomRect rect_Symbol;

		/// <summary>
		/// Length of the bonus wheel strip; SetupBonusWheelStrips wraps badge indices by it.
		/// </summary>
		int iNumWheelBadges = 15;
		/// <summary>
		/// Minimum counts of wheel and pick symbols on the main set that queue their bonus.
		/// </summary>
		int iNumWheelSymsToTriggerBonus = 3;
		int iNumBoxSymsToTriggerBonus = 3;
		/// <summary>
		/// Number of pick boxes; every loop over hpButtons_BoxPick runs to this count.
		/// </summary>
		int iNumberBoxSymbols = 3;
		int iJPWheelNumBadges;
		int iMaxPrecogStacks;
		int iNumFullStacks;
		/// <summary>
		/// Box that was picked, or -1 while none is; BoxPickClicked accepts only the first pick.
		/// </summary>
		int iWinningBoxSelectionNum;
		/// <summary>
		/// Award of the pick, counted up on the pick font and paid when the pick ends.
		/// </summary>
		long lBoxWinAmount;
		/// <summary>
		/// True while the bonus wheel waits for a touch before it turns.
		/// </summary>
		bool bPressToSpin;

		/// <summary>
		/// Phases of the spin in milliseconds; UpdateBonus holds the bonus wheel's turn for their
		/// sum, 500 + 1500 + 3000 = 5000 ms.
		/// </summary>
		float fWheelOfDeathRampUpDuration = 500.0f;
		float fWheelOfDeathMaxSpeedDuration = 1500.0f;
		float fWheelOfDeathRampDownDuration = 3000.0f;
		float fWheelOfDeathMaxSpeed = 540.0f;

		/// <summary>
		/// Counts the pick award up; UpdateBonus keeps the pick open while it is still adjusting.
		/// </summary>
		CreditAccumulator Pickem_Accumulator;
		PhantomSprite font_Colossal1;
		PhantomSprite font_Colossal2;
		PhantomSprite font_Grand1;
		PhantomSprite font_Grand2;
		PhantomSprite font_Mini1;
		PhantomSprite font_Mini2;
		PhantomSprite font_Tres1;
		PhantomSprite font_Tres2;
		HydraPhantomButton[] hpButtons_BoxPick;
		CreditAccumulator jackpotAccumulator1;
		CreditAccumulator jackpotAccumulator2;
		List<int> listStackReels;
		Dictionary<int, List<int>> pDict_ReelIdToListOfAnimationsAlreadyPlaced;
		Dictionary<int, List<KoozaCyriMexSymbolAnimationStack>> pDict_ReelIdToListOfStacks;
		Dictionary<int, PhantomSprite> pDict_ReelIdToRetriggerLandingAnimation;
		Dictionary<int, PhantomSprite> pDict_ReelIdToRetriggerTriggerAnimation;
		Dictionary<int, Dictionary<int, PhantomRect>> pDict_ReelIdToStackAmountToSymbolAnimRect;
		Dictionary<int, List<int>> pDict_WheelOfDeathNumSymsLandedToFreeSpinsAmounts;
		PhantomSprite[] pFonts_JPTallies;
		int[][] pInts_WheelBadgeCoords;
		List<HydraSymbol> pList_SymbolsToHide;
		List<HydraSymbol> pList_SymbolsToUpgrade;
		List<HydraSymbol> pList_SymbolsToUpgradeTo;
		List<int> pList_SymbolsWithStackAnimations;
		List<int> pList_WheelOfDeathInitialFreeSpinsAmounts;
		List<int> pList_WheelOfDeathInitialMultiplierAmounts;
		List<PhantomSprite> pList_WheelOfDeathMultiplierGraphics;
		List<PhantomSprite> pList_WheelOfDeathPrimaryBadgeLandingColorParticles;
		List<int> pList_WheelOfDeathReelsWithRetriggerSymbolsLanded;
		List<PhantomSprite> pList_WheelOfDeathSecondaryBadgeLandingColorParticles;
		List<KoozaCyriMexWheelOfDeathWheelBadges> pList_WheelOfDeathWheelBadges;
		List<KoozaCyriMexSymbolAnimationStack> pList_introAnimStacks;
		PhantomPoint[] pPointBonusSyMidPos;
		PhantomPoint[] pPointBoxSyMidPos;
		PhantomPoint[] pPoint_Info_Texts;
		PhantomSprite pReel_Underlay;
		PhantomSprite pReel_frame;
		PhantomSprite pSprite_AnticipationSprite;
		PhantomSprite pSprite_BigWin;
		PhantomSprite pSprite_BonusDummyAction;
		PhantomSprite pSprite_BonusDummySound;
		PhantomSprite pSprite_Box_Anim;
		PhantomSprite pSprite_Box_BonusWheel_Loser;
		PhantomSprite pSprite_Box_BonusWheel_Winner;
		PhantomSprite[] pSprite_Box_Bonus_Sym_Land;
		PhantomSprite[] pSprite_Box_Bonus_Sym_Trigger;
		PhantomSprite pSprite_Box_Info_Text_Intro;
		PhantomSprite pSprite_Box_Pick_Shade;
		PhantomSprite pSprite_Box_Selected_Anim;
		PhantomSprite pSprite_Box_Selected_Particle;
		PhantomSprite pSprite_Box_Table;
		PhantomSprite pSprite_Box_Table_In;
		PhantomSprite pSprite_HugeWin;
		PhantomSprite pSprite_HugeWinParticle;
		PhantomSprite pSprite_InfoText1;
		PhantomSprite pSprite_InfoTextTres;
		PhantomSprite pSprite_InfoText_Winner;
		PhantomSprite[] pSprite_InfoText_Winner_Particles;
		PhantomSprite pSprite_JPTallyParticle;
		PhantomSprite[] pSprite_JPWheel_Badges;
		PhantomSprite pSprite_JPWheel_Overlay;
		PhantomSprite pSprite_JPWheel_PressToSpinIntro;
		PhantomSprite pSprite_JPWheel_PressToSpinLoop;
		PhantomSprite pSprite_JPWheel_PressToSpinSideParticle;
		PhantomSprite pSprite_JPWheel_Spin;
		PhantomSprite pSprite_KiteTansition;
		PhantomSprite pSprite_Pickem_Font;
		PhantomSprite pSprite_Pickem_LoserFont1;
		PhantomSprite pSprite_Pickem_LoserFont2;
		PhantomSprite pSprite_PrecogMovie;
		PhantomSprite pSprite_Tally;
		PhantomSprite pSprite_TallyFont;
		PhantomSprite pSprite_TallyParticle;
		PhantomSprite pSprite_Tally_DimmedBackground;
		PhantomSprite pSprite_TricksterBackground;
		PhantomSprite pSprite_TricksterIntro;
		PhantomSprite pSprite_TricksterIntroBackground;
		PhantomSprite pSprite_TricksterMainInfoText;
		PhantomSprite pSprite_TricksterReelBackground;
		PhantomSprite pSprite_TricksterReelLayout;
		PhantomSprite pSprite_TricksterReelsBlackOverlay;
		PhantomSprite pSprite_TricksterSymbolUpgradeAnim;
		PhantomSprite pSprite_TricksterSymbolUpgradeAnimParticle;
		PhantomSprite pSprite_TricksterSymbolUpgradeParticle;
		PhantomSprite pSprite_TricksterUpgradeInfoText;
		PhantomSprite pSprite_WheelOfDeathBackground;
		PhantomSprite pSprite_WheelOfDeathFireBackground;
		PhantomSprite pSprite_WheelOfDeathFireBackgroundForIntro;
		PhantomSprite pSprite_WheelOfDeathFreeGamesExplode;
		PhantomSprite pSprite_WheelOfDeathFreeGamesGlow;
		PhantomSprite pSprite_WheelOfDeathIntroAnim;
		PhantomSprite pSprite_WheelOfDeathIntroParticle;
		PhantomSprite pSprite_WheelOfDeathMainInfotext;
		PhantomSprite pSprite_WheelOfDeathMeterMultiplierInfotext;
		PhantomSprite pSprite_WheelOfDeathMultiplierExplode;
		PhantomSprite pSprite_WheelOfDeathMultiplierGlow;
		PhantomSprite pSprite_WheelOfDeathNumberOfFreeGamesFont;
		PhantomSprite pSprite_WheelOfDeathNumberOfFreeGamesInfoText;
		PhantomSprite pSprite_WheelOfDeathPrimaryBadgeFireMovingParticle;
		PhantomSprite pSprite_WheelOfDeathPrimaryBadgeLandingFireParticle;
		PhantomSprite pSprite_WheelOfDeathPrimaryBadgeRetriggerFireMovingParticle;
		PhantomSprite pSprite_WheelOfDeathReelLayout;
		PhantomSprite pSprite_WheelOfDeathReelsBlackBackground;
		PhantomSprite pSprite_WheelOfDeathReelsBlackBackgroundForIntro;
		PhantomSprite pSprite_WheelOfDeathReelsExplode;
		PhantomSprite pSprite_WheelOfDeathSecondaryBadgeFireMovingParticle;
		PhantomSprite pSprite_WheelOfDeathSecondaryBadgeLandingFireParticle;
		PhantomSprite pSprite_WheelOfDeathSecondaryBadgeRetriggerFireMovingParticle;
		PhantomSprite pSprite_WheelOfDeathWheelGraphic;
		PhantomSprite[] pSprite_Wheel_Badges;
		PhantomSprite[] pSprite_Wheel_Bonus_Sym_Land;
		PhantomSprite[] pSprite_Wheel_Bonus_Sym_Trigger;
		PhantomSprite pSprite_Wheel_Overlay;
		PhantomSprite pSprite_Wheel_PressToSpin;
		PhantomSprite pSprite_Wheel_Spin;
		PhantomSprite[] pSprites_JPWheel_Static_Tally;
		PhantomSprite[] pSprites_JPWheel_Winning_Badges;
		PhantomSprite[] pSprites_Payboxes;
		PhantomSprite[][] pSprites_PreCogSymHighlights;
		PhantomSprite[][] pSprites_PreCogSyms;
		PhantomSprite[][] pSprites_PreCogSymsBackground;
		HydraWheelv2 pWheel_WheelOfDeath;
		PhantomPickemPrizeList ppBoxPicks;

		public override string GetSlotName()
		{
			return "Kooza Cyri Mex";
		}

		/// <summary>
		/// Its asset map holds no help pages: the pay table's pages come on demand from the game's
		/// folder on the streaming asset server.
		/// </summary>
		protected override HydraPaychart GetNewHydraPaychart()
		{
			return new HydraOnDemandPaychart("KoozaCyriMex");
		}

		public override PhantomSample GetIntroMusic()
		{
			// The intro plays the same base loop that both ambient music controllers use.
			return pAssetMap.pSample_Kooza_BG_Loop;
		}

		protected override void InitializeAssetMaps()
		{
			// The base maps are registered first, then this game's map built on the shared atlas.
			base.InitializeAssetMaps();
			pAssetMap = new KoozaCyriMexAssetMap(atlas);
			assetMapManager.Add(pAssetMap);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// All forty lines are bet, so the total bet is 40 times the bet per line: at 5 a line
			// that is 200.
			m_iNumberOfPaylines = 40;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			pMath = new KoozaCyriMexMathModel();
			// The same instance goes into the inherited mathModel so base code and this game's
			// draws share it; the loader is attached before InitMathVars runs.
			mathModel = pMath;
			mathModel.SetMathLoader(pAssetMap.pMaths);
			mathModel.InitMathVars();
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			// The reel window replaces base coordinate 0, then is cut into reels and a symbol
			// cell.
			PhantomRect rect = pAssetMap.pCoords.GetRect(COORDS_REELS);
			pList_HydraBaseCoords.ReplaceAt(0, rect);

			// The window is split in five reels of four symbols each.
			pRects_Reels = new PhantomRect[NUM_REELS];
			// With a window 1000 wide and 600 high, reel 2 starts at x + 400 and is 200 wide, and
			// a symbol cell is 200 by 150.
			for (int i = 0; i < NUM_REELS; i++)
			{
				pRects_Reels[i] = new PhantomRect(rect.x + i * rect.w / NUM_REELS, rect.y, rect.w / NUM_REELS, rect.h);
			}
			rect_Symbol = new PhantomRect(rect.x, rect.y, rect.w / NUM_REELS, rect.h / NUM_ROWS);
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			// Each reel set gets its own symbol objects; CreateSymbols reads rect_Symbol and
			// mathModel, so coordinates and the math model must be set up first.
			pSymbols_Main = CreateSymbols();
			pSymbols_Trickster = CreateSymbols();
			pSymbols_WheelOfDeath = CreateSymbols();
		}

		private HydraSymbol[] CreateSymbols()
		{
			// Each symbol takes its index as type, a clone of the composition at that index and
			// its pays from the math model.
			HydraSymbol[] pSymbols = new HydraSymbol[NUM_SYMBOLS];
			for (int i = 0; i < pSymbols.Length; i++)
			{
				// Every symbol is drawn by its composition; there is no tile art.
				pSymbols[i] = new HydraSymbol(i, null, rect_Symbol.w, rect_Symbol.h);
				pSymbols[i].SetAECompAsSymbolAnimation(pAssetMap.pAEComp_SymbolAnims[i].Clone() as AnimatingAEComposition);
				pSymbols[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			}
			// Symbol 0 takes wild behaviour with both of its flags set.
			pSymbols[0].SetWildBehavior(true, true);
			// The bonus wheel, pick and free games bonus symbols.
			for (int i = 10; i <= 12; i++)
			{
				// Types 10 to 12 are the same numbers as SYMBOL_WHEEL_BONUS, SYMBOL_PICK_BONUS and
				// SYMBOL_FREE_GAMES_BONUS in the flow part.
				pSymbols[i].SetIsBonusSymbol(true);
				pSymbols[i].SetRenderBehavior(true, true);
			}
			return pSymbols;
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();
			// All three sets share the bundle's payline shapes and colours and the one bet per
			// line; only the symbol array and reel probabilities differ. They are created in ID
			// order, and pListReelSets.At(reelSetID) elsewhere expects each set at the index of
			// its ID.
			pPaylineConfigData = pAssetMap.pPaylines;
			InitReelSet(REEL_SET_MAIN, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(),
				pPaylineConfigData.GetPaylineColors(), pMath.GetReelProbsForSet(REEL_SET_MAIN));
			InitReelSet(REEL_SET_TRICKSTER, m_iBetPerLine, pSymbols_Trickster, pPaylineConfigData.GetPaylineShapes(),
				pPaylineConfigData.GetPaylineColors(), pMath.GetReelProbsForSet(REEL_SET_TRICKSTER));
			InitReelSet(REEL_SET_WHEEL_OF_DEATH, m_iBetPerLine, pSymbols_WheelOfDeath, pPaylineConfigData.GetPaylineShapes(),
				pPaylineConfigData.GetPaylineColors(), pMath.GetReelProbsForSet(REEL_SET_WHEEL_OF_DEATH));
		}

		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			// Each set gets the landing handler, which chains the reel stops, and the multiplier
			// callback used in the wheel of death games.
			HydraReelSet pReelSet = new HydraReelSet();
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

			// Reel i takes its strip from reelProbs[i], so the probabilities must have one entry
			// for each of the five reels.
			for (int i = 0; i < NUM_REELS; i++)
			{
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], NUM_ROWS, pRects_Reels[i], true);
				pReel.SetUseDirectSymbolSizeOption(true);
				pReel.SetReelStopSound(pAssetMap.pSamples_Reelstop[i]);
				pReelSet.Add(pReel);
			}

			pReelSet.AttachPaylineRenderer(new HydraPaylineRendererHD(null, null));

			// Only the main set starts active, visible and broadcasting lines; SwitchReelSets
			// moves these three flags together when free games start or end.
			bool bActive = (reelSetID == REEL_SET_MAIN);
			pReelSet.SetIsActive(bActive);
			pReelSet.SetIsVisible(bActive);
			pReelSet.SetDoBroadcastLineInfo(bActive);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			// Both controllers play the base loop and differ in one timing argument. The base one
			// goes into the celebrations' constructor, the stinger one through its setter.
			pAmbientMusic_Base = new AmbientMusicController(pAssetMap.pSample_Kooza_BG_Loop, 500.0f, 1000.0f, true, 100, 10000.0f, false);
			pAmbientMusic_Stingers = new AmbientMusicController(pAssetMap.pSample_Kooza_BG_Loop, 500.0f, 1000.0f, true, 100, 4000.0f, false);
			KoozaCyriMexCelebrations pCelebrations = new KoozaCyriMexCelebrations(m_bShowAsCash, pAssetMap, pAmbientMusic_Base);
			pCelebrations.SetAmbientMusicController(pAmbientMusic_Stingers);
			pCelebrations.InitBaseSamples(new PhantomSample[] { pAssetMap.pSample_Kooza_BG_CR_Sync }, null);
			pCelebrations.InitFreeSpinSamples(pAssetMap.pSample_Kooza_TFG_Loop, pAssetMap.pSample_Kooza_TFG_CR_Sync, pAssetMap.pSample_Kooza_TFG_CR_Stop);
			pSlotCelebrationManager = pCelebrations;
		}

		/// <summary>
		/// The middle of the screen, where the full-screen compositions stand.
		/// </summary>
		private PhantomPoint GetScreenCenter()
		{
			// Positions are fractions of the screen, so 0.5 and 0.5 is its centre.
			return new PhantomPoint(0.5f, 0.5f);
		}

		/// <summary>
		/// The bonus wheel's strip: its badges laid on the strip's layers in wheel order, the badge
		/// iFirstBadge on the first layer.
		/// </summary>
		private AnimatingAEComposition SetupBonusWheelStrips(int iFirstBadge)
		{
			// The asset map's composition is edited in place and returned, so each call replaces
			// the previous layout. Layer i gets badge (iFirstBadge + i) mod 15: with iFirstBadge
			// 8, layer 0 shows badge 8, layer 6 badge 14, and layer 7 wraps to badge 0.
			AnimatingAEComposition pStrip = pAssetMap.pAEComp_Wheel_Bonus_WheelStrip_All_AECompData;
			for (int i = 0; i < iNumWheelBadges; i++)
			{
				pStrip.ReplaceLayerWithPhantomSprite(i, pSprite_Wheel_Badges[(iFirstBadge + i) % iNumWheelBadges], false);
			}
			pStrip.SetAttachedLayersToAnimateSimultaneously(true);
			return pStrip;
		}

		/// <summary>
		/// The jackpot badge of the bonus wheel shows lit while the wheel may stop on it.
		/// </summary>
		private void TurnJackpotWheelHighlightOn(bool bOn)
		{
			// Full white when on, 60 percent grey when off; only the jackpot badge's tint changes.
			pSprite_Wheel_Badges[WHEEL_BADGE_JACKPOT].SetColor(bOn ? new PhantomColor(1f, 1f, 1f, 1f) : new PhantomColor(0.6f, 0.6f, 0.6f, 1f));
		}

		/// <summary>
		/// A box of the pick is chosen: the other boxes close, and the pick's award (times the
		/// total bet) is counted up on the pick font where the box stands.
		/// </summary>
		private void BoxPickClicked(ButtonEvent e)
		{
			// Only the first pick counts: later clicks, and the auto-pick with insta spins, find a
			// box already chosen and return.
			if (iWinningBoxSelectionNum != -1)
				return;

			float fTime = PhantomUtil.PhantomGetTimeMS();
			iWinningBoxSelectionNum = e.eventID;
			// All buttons are disabled at once so no second box can be chosen.
			for (int i = 0; i < iNumberBoxSymbols; i++)
			{
				hpButtons_BoxPick[i].SetEnabled(false);
			}
			// The boxes stand at coordinates 20, 18, 16 (as InitPhantomSprites places their buttons).
			PhantomPoint pPoint = pAssetMap.pCoords.GetMidPoint(20 - 2 * iWinningBoxSelectionNum);
			pSprite_Box_Selected_Anim.SetMidPosition(pPoint);
			pSprite_Box_Selected_Anim.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			pSprite_Box_Selected_Anim.QueueStartAnimation(fTime);
			pSprite_Box_Selected_Particle.SetMidPosition(pPoint);
			pSprite_Box_Selected_Particle.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			pSprite_Box_Selected_Particle.QueueStartAnimation(fTime);
			pSprite_Box_Selected_Anim.QueuePlaySound(fTime, pAssetMap.pSample_Kooza_PF_PickSound);

			// The award is drawn from the math with the total bet, bet per line times lines bet:
			// at 5 a line and 40 lines the math gets 200.
			lBoxWinAmount = pMath.GetBonusBoxResult(m_iBetPerLine * m_iPaylinesBetCount);
			// A zero award shows no font and adds nothing to the accumulator.
			if (lBoxWinAmount > 0)
			{
				pSprite_Pickem_Font.SetMidPosition(pPoint);
				pSprite_Pickem_Font.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				// Counted up over 1000 ms; UpdateBonus closes the pick only after the accumulator
				// stops adjusting.
				Pickem_Accumulator.Add(lBoxWinAmount, 1000.0f, fTime);
			}
		}
	}
}
