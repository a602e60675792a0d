/*
 * Runs a 5-reel, 4-row, 50-line slot with two reel sets: set 0 for base spins and set 1 for free
 * spins. Each reel set has its own 13 symbols and reel probabilities. Setup runs through the base
 * class's Init* overrides: the math model must exist before symbol pays are read, and the symbol
 * lists and payline configuration must exist before the reel sets are built. When a winning line
 * is shown, the symbols on it get wild, index-1 or bonus particle sprites. The free-spin
 * transitions in and out, and the free-spin tally, queue timed fades on shared sprites. Each of
 * those phases is finished by polling the dummy timer in its matching Update* method.
 */
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin.ZeusIIHydraHD
{
	public class ZeusIIHydraHDSlotGame : HydraHHSRSlotGameHD
	{
		/// <summary>
		/// Art and pay data for the 13 base-game symbols, built in InitSymbolLists and used by reel
		/// set 0.
		/// </summary>
		public HydraSymbol[] pSymbols_Main = new HydraSymbol[13];

		/// <summary>
		/// Same 13 symbol indices and pays as the main list, but with free-spin art; used by reel
		/// set 1.
		/// </summary>
		public HydraSymbol[] pSymbols_Free = new HydraSymbol[13];

		/// <summary>
		/// Base and free reel plates share one midpoint and are both drawn every frame; the
		/// transitions cross-fade them by fade level.
		/// </summary>
		public PhantomSprite pSprite_ReelPlate_Base;

		public PhantomSprite pSprite_ReelPlate_Free;

		/// <summary>
		/// Per-reel particle sprites, with a base-game (BG) and a free-game (FG) copy of each kind.
		/// The Hand arrays hold only three entries (reels 0–2), and the Wild and Zeus arrays hold
		/// five.
		/// </summary>
		public PhantomSprite[] pSprite_BG_Hand_Particles;

		public PhantomSprite[] pSprite_BG_Wild_Particles;

		public PhantomSprite[] pSprite_BG_Zeus_Particles;

		public PhantomSprite[] pSprite_FG_Hand_Particles;

		public PhantomSprite[] pSprite_FG_Wild_Particles;

		public PhantomSprite[] pSprite_FG_Zeus_Particles;

		/// <summary>
		/// Full-screen white box that stays at fade 0 except while a transition flashes it in and
		/// out.
		/// </summary>
		public PhantomSprite pSprite_WhiteFlasher;

		public PhantomSprite pSprite_Tally;

		public PhantomSprite pSprite_TallyText;

		/// <summary>
		/// One clip rect per Hand sprite. Each starts as the whole unit screen and is resized to a
		/// symbol cell whenever a bonus symbol animates.
		/// </summary>
		protected PhantomRect[] pRect_ClipRects;

		public PhantomSprite pSprite_Transition;

		/// <summary>
		/// Limits the wild lightning sound to one play per spin; it is reset in
		/// ResetSpinBasedVariables.
		/// </summary>
		protected bool bPlayedWildSound;

		/// <summary>
		/// Set when a winning line is shown and cleared per spin; it gates whether particle sprites
		/// are drawn in RenderSymbolOverlayLayer.
		/// </summary>
		protected bool bDisplayingWinningLines;

		protected ZeusIIHydraHDAssetMap pAssetMap_ZeusIIHydraHD;

		public ZeusIIHydraHDSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Zeus II";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			pAssetMap_ZeusIIHydraHD = new ZeusIIHydraHDAssetMap(atlas);
			assetMapManager.Add(pAssetMap_ZeusIIHydraHD);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// Four visible rows. Code that reads symbol images uses rows 1 to iNumberOfRows, so
			// the payline row values are 1-based.
			iNumberOfRows = 4;
			bPlayedWildSound = false;
			bDisplayingWinningLines = false;
			m_iFeatureBet = 15L;
			// Every one of the 50 lines is bet, so the paylines bet count equals the payline
			// count.
			m_iNumberOfPaylines = 50;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			// Paired with the removal in RemoveSlotEventListeners, so that opening the paycharts
			// stops all symbol particles.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, CancelParticlesOnPaycharts);
		}

		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();
			m_pPaychartObject.SetPayglassDrawRect(pAssetMap_ZeusIIHydraHD.pCoordLoader_ZeusIIHydraHD.GetRect(3));
			m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
			int i = 0;
			// Help pages are added in texture-array order, which is the order the paychart shows
			// them.
			for (i = 0; i < pAssetMap_ZeusIIHydraHD.pTextures_HelpPage.Length; i++)
			{
				m_pPaychartObject.AddPaychartPage(pAssetMap_ZeusIIHydraHD.pTextures_HelpPage[i]);
			}
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			// Two 5-reel stop tables for the free-spin cheat, one stop per reel; the third entry
			// is left null.
			int[][][] crFreeSpins = new int[][][]
			{
				new int[][] { new int[1], new int[1], new int[1], new int[1], new int[1] },
				new int[][] { new int[1], new int[1], new int[1], new int[1], new int[1] },
				null
			};
			crFreeSpins[0][0][0] = 7;
			crFreeSpins[0][1][0] = 11;
			crFreeSpins[0][2][0] = 7;
			crFreeSpins[0][3][0] = 17;
			crFreeSpins[0][4][0] = 34;
			crFreeSpins[1][0][0] = 11;
			crFreeSpins[1][1][0] = 11;
			crFreeSpins[1][2][0] = 11;
			crFreeSpins[1][3][0] = 17;
			crFreeSpins[1][4][0] = 34;
			pCheatWindow.ActivateFreeSpinCheat(crFreeSpins);
			pCheatWindow.AddCustomCheat("Trigger Respin", TriggerRespin, true);
			pCheatWindow.AddCustomCheat("Remove Clip Rects", RemoveClipRects, false);
		}

		/// <summary>
		/// Cheat-window hook that asks the asset map to drop the particle clip rects, for checking
		/// particle art without clipping.
		/// </summary>
		private void RemoveClipRects(ButtonEvent e)
		{
			pAssetMap_ZeusIIHydraHD.RemoveAllParticlesClipRects();
		}

		private void TriggerRespin(ButtonEvent e)
		{
			int i = 0;
			// One stop per reel. Reel 0 is fixed at stop 2 in both modes and the other four reels
			// get random stops from the current reel set. The positions are applied directly and
			// also handed to the reel set as cheat values.
			int[][] crCheatValues = new int[5][] { new int[1], new int[1], new int[1], new int[1], new int[1] };
			HydraReelSet hydraReelSet = pListReelSets.At(GetAppropriateReelSet());
			crCheatValues[0][0] = ((!m_bDoingFreeSpins) ? 2 : 2);
			crCheatValues[1][0] = hydraReelSet.GetReel(1).GetRandomReelStop();
			crCheatValues[2][0] = hydraReelSet.GetReel(2).GetRandomReelStop();
			crCheatValues[3][0] = hydraReelSet.GetReel(3).GetRandomReelStop();
			crCheatValues[4][0] = hydraReelSet.GetReel(4).GetRandomReelStop();
			for (i = 0; i < hydraReelSet.GetNumberOfReels(); i++)
			{
				hydraReelSet.GetReel(i).SetReelPosition(crCheatValues[i][0]);
			}
			pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(crCheatValues);
			pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			pSlotCelebrationManager.SetFreeSpinsMusic(pAssetMap_ZeusIIHydraHD.pSample_Zeus2_Freespin_Musicv2);
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			// Created before the symbol lists and reel sets, since both read pays and reel
			// probabilities from it.
			mathModel = new ZeusIIHydraHDMathModel();
			mathModel.SetMathLoader(pAssetMap_ZeusIIHydraHD.pMathLoader_ZeusII94Percent);
			mathModel.InitMathVars();
			mathModel.InitWeightTables();
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable = pAssetMap_ZeusIIHydraHD.pTexture_ReelPlate;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			// Scaled by 40 around the screen centre so it covers the whole view; its fade level
			// starts at 0.
			pSprite_WhiteFlasher = new PhantomSprite();
			pSprite_WhiteFlasher.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_whiteBox);
			pSprite_WhiteFlasher.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
			pSprite_WhiteFlasher.SetScale(40f);
			pSprite_WhiteFlasher.SetFadeLevel(0f);
			pSprite_ReelPlate_Base = new PhantomSprite();
			pSprite_ReelPlate_Base.CreateFromPhantomTexture(pAssetMap_ZeusIIHydraHD.pTexture_ReelPlate);
			pSprite_ReelPlate_Base.SetMidPosition(pAssetMap_ZeusIIHydraHD.pCoordLoader_ZeusIIHydraHD.GetMidPoint(0));
			pSprite_ReelPlate_Free = new PhantomSprite();
			pSprite_ReelPlate_Free.CreateFromPhantomTexture(pAssetMap_ZeusIIHydraHD.pTexture_ReelPlateFS);
			pSprite_ReelPlate_Free.SetMidPosition(pAssetMap_ZeusIIHydraHD.pCoordLoader_ZeusIIHydraHD.GetMidPoint(0));
			// Free plate starts fully faded so only the base plate shows until InitFSTransIn swaps
			// them.
			pSprite_ReelPlate_Free.SetFadeLevel(0f);
			pSprite_Transition = new PhantomSprite();
			pSprite_Transition.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
			pSprite_Transition.CreateFromParticleSystem(pAssetMap_ZeusIIHydraHD.pParticleSystem_TRANS_FG_Lightning);
			pSprite_Tally = new PhantomSprite();
			pSprite_Tally.CreateFromPhantomTexture(pAssetMap_ZeusIIHydraHD.pTexture_Tally);
			pSprite_Tally.SetMidPosition(pAssetMap_ZeusIIHydraHD.pCoordLoader_ZeusIIHydraHD.GetRect(1).Center());
			pSprite_Tally.SetFadeLevel(0f);
			pSprite_TallyText = new PhantomSprite();
			// Starts empty; InitFSTallyBonus fills it with the win amount. The draw width is
			// limited to rect 2 so long amounts stay inside the tally box.
			pSprite_TallyText.CreateFromText(string.Empty, pAssetMap_HotHotSuperRespin.pFont_TallyFont);
			pSprite_TallyText.SetMidPosition(pAssetMap_ZeusIIHydraHD.pCoordLoader_ZeusIIHydraHD.GetRect(2).Center());
			pSprite_TallyText.SetDrawWithinWidth(pAssetMap_ZeusIIHydraHD.pCoordLoader_ZeusIIHydraHD.GetRect(2).w);
			pSprite_TallyText.SetFadeLevel(0f);
			pSprite_FiveOfAKind.SetMidPosition(new PhantomPoint(0.5f, 0.35f));
			pRect_ClipRects = new PhantomRect[3];
			pSprite_BG_Hand_Particles = new PhantomSprite[3];
			pSprite_FG_Hand_Particles = new PhantomSprite[3];
			pSprite_BG_Wild_Particles = new PhantomSprite[5];
			pSprite_BG_Zeus_Particles = new PhantomSprite[5];
			pSprite_FG_Wild_Particles = new PhantomSprite[5];
			pSprite_FG_Zeus_Particles = new PhantomSprite[5];
			// The arrays hold five entries, so this loop expects at most five reels. Hand sprites
			// and clip rects exist only for reels 0–2.
			for (int i = 0; i < iNumberOfReels; i++)
			{
				if (i < 3)
				{
					pRect_ClipRects[i] = new PhantomRect(0f, 0f, 1f, 1f);
					pSprite_BG_Hand_Particles[i] = new PhantomSprite();
					pSprite_BG_Hand_Particles[i].CreateFromParticleSystem(pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_BG_Hand[i]);
					pSprite_FG_Hand_Particles[i] = new PhantomSprite();
					pSprite_FG_Hand_Particles[i].CreateFromParticleSystem(pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_FG_Hand[i]);
				}
				pSprite_BG_Wild_Particles[i] = new PhantomSprite();
				pSprite_BG_Wild_Particles[i].CreateFromParticleSystem(pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_BG_Wild[i]);
				pSprite_BG_Zeus_Particles[i] = new PhantomSprite();
				pSprite_BG_Zeus_Particles[i].CreateFromParticleSystem(pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_BG_Zeus[i]);
				pSprite_FG_Wild_Particles[i] = new PhantomSprite();
				pSprite_FG_Wild_Particles[i].CreateFromParticleSystem(pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_FG_Wild[i]);
				pSprite_FG_Zeus_Particles[i] = new PhantomSprite();
				pSprite_FG_Zeus_Particles[i].CreateFromParticleSystem(pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_FG_Zeus[i]);
			}
			// Fills the first three bonus-landing slots of the inherited array from the asset
			// map's three bonus-landing systems.
			for (int i = 0; i < 3; i++)
			{
				pSprites_BonusLanding[i] = new PhantomSprite();
				pSprites_BonusLanding[i].CreateFromParticleSystem(pAssetMap_ZeusIIHydraHD.pParticleSystem_BonusLanding[i]);
			}
			pAssetMap_ZeusIIHydraHD.pSample_ZeusClump5.Play();
		}

		public override void InitPaylineRenderer()
		{
			pPaylineConfiguration = new PaylineConfiguration_50_Lines_5x4HHSR();
		}

		protected override void InitSymbolLists()
		{
			PhantomRect rect = pAssetMap_HotHotSuperRespin.pCoordLoader_HydraHotHotSuperRespinHD.GetRect(6);
			for (int i = 0; i < 13; i++)
			{
				// Every symbol gets the cell size of rect 6. Main and free symbols at the same
				// index share pays and differ only in their tile maps.
				HydraSymbol hydraSymbol = (pSymbols_Main[i] = new HydraSymbol(i, pAssetMap_ZeusIIHydraHD.pAnimTileMap_MainStaticSymbols[i], rect.w, rect.h));
				hydraSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			}
			for (int i = 0; i < 13; i++)
			{
				HydraSymbol hydraSymbol = (pSymbols_Free[i] = new HydraSymbol(i, pAssetMap_ZeusIIHydraHD.pAnimTileMap_FreeStaticSymbols[i], rect.w, rect.h));
				hydraSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			}
			// In both lists index 0 acts as wild and index 12 as the bonus and scatter symbol;
			// GetBonusSymbolIndex and the particle code use the same indices.
			pSymbols_Main[0].SetWildBehavior(true);
			pSymbols_Main[12].SetIsBonusSymbol(true);
			pSymbols_Main[12].SetIsScatterSymbol(true);
			pSymbols_Main[12].SetRenderBehavior(true, true);
			pSymbols_Free[0].SetWildBehavior(true);
			pSymbols_Free[12].SetIsBonusSymbol(true);
			pSymbols_Free[12].SetIsScatterSymbol(true);
			pSymbols_Free[12].SetRenderBehavior(true, true);
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();
			// Needs pPaylineConfiguration from InitPaylineRenderer and the symbol arrays from
			// InitSymbolLists, so those must run first.
			InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as ZeusIIHydraHDMathModel).GetReelProbsForSet(0));
			InitReelSet(1, m_iBetPerLine, pSymbols_Free, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as ZeusIIHydraHDMathModel).GetReelProbsForSet(1));
		}

		public override void RenderReelPlateLayer()
		{
			// Both plates are updated and drawn every frame; which one is visible depends only on
			// their fade levels.
			pSprite_ReelPlate_Base.Update();
			pSprite_ReelPlate_Base.Draw();
			pSprite_ReelPlate_Free.Update();
			pSprite_ReelPlate_Free.Draw();
		}

		protected override PhantomTileMap GetLockedSymbolTileMap(int iSetID)
		{
			PhantomTileMap phantomTileMap;
			// Set 0 uses the base-game locked tile map; any other set ID gets the free-game map.
			if (iSetID == 0)
			{
				phantomTileMap = pAssetMap_ZeusIIHydraHD.pTileMap_LockedTileMap_BaseGame;
			}
			else
			{
				phantomTileMap = pAssetMap_ZeusIIHydraHD.pTileMap_LockedTileMap_FreeGame;
			}
			return phantomTileMap;
		}

		protected override bool GetIsSymbolLockable(int iSymbolIndex)
		{
			bool result = false;
			// Only symbol indices 0 and 1 can lock; all other indices return false.
			if (iSymbolIndex == 1 || iSymbolIndex == 0)
			{
				result = true;
			}
			return result;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<global::RENNOTIA.Foundation.Slot.BonusInformation> theQueue)
		{
			// Particle overlays are set up before the base class queues pre-pay bonuses. This is
			// skipped when the current bonus ID is 199 or when reel 0 of the active reel set is
			// filled with lockable symbols.
			if (GetCurrentBonusID() != 199 && !GetIsReelFilledWithLockables(GetAppropriateReelSet(), 0))
			{
				SetupParticleOverlays();
			}
			base.AddPrePayBonusRoundsToQueue(theQueue);
		}

		protected override int GetNumberOfBonusSymbolsToTriggerFreeSpins()
		{
			return 3;
		}

		protected virtual void StopAllParticles()
		{
			// Halts each reel's six particle systems and then clears their live particles. It uses
			// the asset map's systems directly and runs for every reel index, including the Hand
			// systems.
			for (int i = 0; i < iNumberOfReels; i++)
			{
				pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_BG_Wild[i].Stop();
				pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_FG_Wild[i].Stop();
				pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_BG_Zeus[i].Stop();
				pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_FG_Zeus[i].Stop();
				pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_BG_Hand[i].Stop();
				pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_FG_Hand[i].Stop();
				pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_BG_Wild[i].KillAll();
				pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_FG_Wild[i].KillAll();
				pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_BG_Zeus[i].KillAll();
				pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_FG_Zeus[i].KillAll();
				pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_BG_Hand[i].KillAll();
				pAssetMap_ZeusIIHydraHD.pParticleSystem_SYM_FG_Hand[i].KillAll();
			}
		}

		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
			int currentBonusID = GetCurrentBonusID();
			// On bonus ID 93, every bonus symbol currently in view gets its Hand particles.
			if (currentBonusID == 93)
			{
				AnimateBonusParticleSystems();
			}
		}

		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			float time = PhantomUtil.PhantomGetTimeMS();
			StopAllParticles();
			// With insta spins on, none of the transition, flash or plate fades are queued, so the
			// plates are not swapped here.
			if (!bInstaSpinsEnabled)
			{
				pSprite_Transition.QueueStartAnimation(time);
				pSprite_Transition.QueuePlaySound(time, pAssetMap_ZeusIIHydraHD.pSample_BaseToBonusTransition);
				// Timeline: the lightning transition starts at t. At t+500 the flash fades in over
				// 100 ms while the base plate fades out and the free plate fades in. At t+600 the
				// flash fades out and a 10 ms dummy action marks the end.
				time += 500f;
				pSprite_WhiteFlasher.QueueFade(time, 0f, 1f, 100f);
				pSprite_ReelPlate_Base.QueueFade(time, 1f, 0f, 100f);
				pSprite_ReelPlate_Free.QueueFade(time, 0f, 1f, 100f);
				time += 100f;
				pSprite_DummyTimer.QueueDummyAction(time, 10f);
				pSprite_WhiteFlasher.QueueFade(time, 1f, 0f, 100f);
			}
			time += 150f;
			pAssetMap_ZeusIIHydraHD.pSample_Zeus2_Freespin_Intro.Loop();
		}

		protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			// iSetID is ignored; the award is always the math model's count for three bonus
			// symbols.
			return (mathModel as ZeusIIHydraHDMathModel).GetNumberOfInitialFreeSpins(3);
		}

		protected override void UpdateFSTransIn()
		{
			base.UpdateFSTransIn();
			// Payout checking waits until every action queued on the dummy timer has finished.
			if (pSprite_DummyTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		protected override void DoClickToStartClicked()
		{
			base.DoClickToStartClicked();
			float time = PhantomUtil.PhantomGetTimeMS();
			// Stops and clears the lightning transition and the looping intro sample, then starts
			// the free-spin music.
			pSprite_Transition.QueueStopAnimation(time);
			pSprite_Transition.QueueKillParticles(time);
			pAssetMap_ZeusIIHydraHD.pSample_Zeus2_Freespin_Intro.Stop();
			pSlotCelebrationManager.StartFreeSpinMusic();
		}

		protected override void InitFSTallyBonus()
		{
			base.InitFSTallyBonus();
			float time = PhantomUtil.PhantomGetTimeMS();
			// Formats the free-spin win in pennies; the third argument is true only when the bet
			// per line is 100 or more.
			string mystring = HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount, true, m_iBetPerLine >= 100, true);
			if (!bInstaSpinsEnabled)
			{
				pSprite_TallyText.QueueChangeText(time, mystring);
				pSprite_Tally.QueueFade(time, 0f, 1f, 250f);
				pSprite_TallyText.QueueFade(time, 0f, 1f, 250f);
			}
			pSlotCelebrationManager.StopFreeSpinMusic(250f);
			if (!bInstaSpinsEnabled)
			{
				pSprite_Tally.QueuePlaySound(time, pAssetMap_ZeusIIHydraHD.pSample_Bonus_Tallyv2);
				// Timeline: the tally and its text fade in over 250 ms with the tally sound, and
				// the free-spin music fades over 250 ms. After 2000 ms both tally sprites fade out
				// over 100 ms, and a 10 ms dummy action marks the end.
				time += 2000f;
				pSprite_Tally.QueueFade(time, 1f, 0f, 100f);
				pSprite_TallyText.QueueFade(time, 1f, 0f, 100f);
				pSprite_DummyTimer.QueueDummyAction(time, 10f);
			}
		}

		protected override void UpdateFSTallyBonus()
		{
			base.UpdateFSTallyBonus();
			if (pSprite_DummyTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			float time = PhantomUtil.PhantomGetTimeMS();
			if (!bInstaSpinsEnabled)
			{
				pSprite_WhiteFlasher.QueueFade(time, 0f, 1f, 250f);
				// The plates swap with zero-length fades at t+250, which is when the white flash
				// has fully faded in. The flash then fades out over 250 ms from t+500.
				time += 250f;
				pSprite_ReelPlate_Base.QueueFade(time, 0f, 1f, 0f);
				pSprite_ReelPlate_Free.QueueFade(time, 1f, 0f, 0f);
				pSprite_DummyTimer.QueueDummyAction(time, 10f);
				time += 250f;
				pSprite_WhiteFlasher.QueueFade(time, 1f, 0f, 250f);
			}
		}

		protected override void UpdateFSTransOut()
		{
			base.UpdateFSTransOut();
			if (pSprite_DummyTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		public override float GetTransitionIntoFreeSpinsFadeDuration()
		{
			return 1000f;
		}

		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, CancelParticlesOnPaycharts);
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			// Particle sprites are drawn only while a winning line is shown or the bonus ID is 93
			// or 95.
			if (bDisplayingWinningLines || GetCurrentBonusID() == 93 || GetCurrentBonusID() == 95)
			{
				int i;
				for (i = 0; i < iNumberOfReels; i++)
				{
					pSprite_BG_Zeus_Particles[i].Update();
					pSprite_BG_Zeus_Particles[i].Draw();
					pSprite_BG_Wild_Particles[i].Update();
					pSprite_BG_Wild_Particles[i].Draw();
					pSprite_FG_Zeus_Particles[i].Update();
					pSprite_FG_Zeus_Particles[i].Draw();
					pSprite_FG_Wild_Particles[i].Update();
					pSprite_FG_Wild_Particles[i].Draw();
				}
				// Each Hand sprite is drawn inside its own clip rect, which
				// SetBonusParticleSystemToAnimate sets to the bonus symbol's cell. The clip is
				// unset after each reel so later drawing is not clipped.
				for (i = 0; i < 3; i++)
				{
					DrawUtils.SetClipRect(pRect_ClipRects[i]);
					pSprite_BG_Hand_Particles[i].Update();
					pSprite_BG_Hand_Particles[i].Draw();
					pSprite_FG_Hand_Particles[i].Update();
					pSprite_FG_Hand_Particles[i].Draw();
					DrawUtils.UnSetClipRect();
				}
			}
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			// Draw order sets layering: transition, tally, tally text, then the white flasher on
			// top of everything.
			pSprite_Transition.Update();
			pSprite_Transition.Draw();
			pSprite_Tally.Update();
			pSprite_Tally.Draw();
			pSprite_TallyText.Update();
			pSprite_TallyText.Draw();
			pSprite_WhiteFlasher.Update();
			pSprite_WhiteFlasher.Draw();
		}

		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			// The payline and its highlight are both drawn 9 units thick.
			float paylineThickness = 9f;
			HydraReelSet hydraReelSet = new HydraReelSet();
			hydraReelSet.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(iSetID));
			hydraReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			hydraReelSet.SetReelSetID(iSetID);
			hydraReelSet.AttachPaylineShapes(paylines);
			hydraReelSet.AttachPaylineColors(paylineColors);
			hydraReelSet.SetBetPerLine(betPerLine);
			hydraReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			hydraReelSet.SetMessageFont(assetMap_GPlus.pFont_MessageFont);
			for (int i = 0; i < iNumberOfReels; i++)
			{
				// Reel i takes row i of reelProbs, so reelProbs needs one entry per reel. Every
				// reel scales toward the centre of the whole reel area.
				HydraSlotReel hydraSlotReel = new HydraSlotReel(i, symbols, reelProbs[i], iNumberOfRows, GetRectForReel(iSetID, i));
				hydraSlotReel.SetMinimumScalePosition(GetRectForAllReels(iSetID).Center());
				hydraReelSet.Add(hydraSlotReel);
			}
			hydraReelSet.SetRenderTransformForSymbols(rt_ControlSprite);
			HydraPaylineRendererHD hydraPaylineRendererHD = new HydraPaylineRendererHD(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
			hydraPaylineRendererHD.SetPaylineThickness(paylineThickness);
			hydraPaylineRendererHD.SetHighlighterThickness(paylineThickness);
			hydraReelSet.AttachPaylineRenderer(hydraPaylineRendererHD);
			// The free-spin set (ID 1) starts inactive, hidden and not broadcasting line info. Any
			// other ID starts active, visible and broadcasting.
			if (iSetID == 1)
			{
				hydraReelSet.SetIsActive(false);
				hydraReelSet.SetIsVisible(false);
				hydraReelSet.SetDoBroadcastLineInfo(false);
			}
			else
			{
				hydraReelSet.SetIsActive(true);
				hydraReelSet.SetIsVisible(true);
				hydraReelSet.SetDoBroadcastLineInfo(true);
			}
			hydraReelSet.Init();
			pListReelSets.Add(hydraReelSet);
		}

		public void CancelParticlesOnPaycharts(SlotEvent e)
		{
			StopAllParticles();
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			bDisplayingWinningLines = false;
			bPlayedWildSound = false;
		}

		public override void HandleNextPaychart(SlotEvent e)
		{
			// Each paychart navigation sound uses index 1 of its inherited sample array.
			assetMap_HydraBase.pSample_helpNext[1].Play();
		}

		public override void HandlePreviousPaychart(SlotEvent e)
		{
			assetMap_HydraBase.pSample_helpPrevious[1].Play();
		}

		public override void HandleReturnToGamePaychart(SlotEvent e)
		{
			assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
		}

		public void HandleOpenPaychart(SlotEvent e)
		{
		}

		protected override void HandleShowWinningLine(SlotEvent e)
		{
			// Clears the previous line's particles first, so only the line now being shown
			// animates.
			StopAllParticles();
			bDisplayingWinningLines = true;
			SlotEventShowWinningLine slotEventShowWinningLine = e as SlotEventShowWinningLine;
			int currentBonusID = GetCurrentBonusID();
			int iPaylineIndex = slotEventShowWinningLine.winningLines.At(slotEventShowWinningLine.currentShowingIndex).paylineIndex;
			int[][] paylineShapes = pPaylineConfiguration.GetPaylineShapes();
			WinningLineInfo theObject = slotEventShowWinningLine.winningLines.At(slotEventShowWinningLine.currentShowingIndex);
			HydraReelSet hydraReelSet = pListReelSets.At(GetAppropriateReelSet());
			hydraReelSet.DoesAWinningPaylineTouchSymbolSpot(0, 0, false, GetTotalBetAmount());
			int iWinningSymbolCount = slotEventShowWinningLine.winningLines.At(slotEventShowWinningLine.currentShowingIndex).winningSymbolCount;
			// Scatter, specific-symbol and bonus wins have no payline path, so every visible bonus
			// symbol is animated instead and the method returns.
			if (theObject.winningLineType == WinningLineTypes.SCATTER || theObject.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS || theObject.winningLineType == WinningLineTypes.BONUS)
			{
				AnimateBonusParticleSystems();
				return;
			}
			// Walks the five reels along the payline, where the row on reel i is
			// paylineShapes[line][i]. Only the first winningSymbolCount reels count. For example,
			// with a count of 3, a wild on reel 3 of the line gets no particles.
			for (int i = 0; i < 5; i++)
			{
				int index = hydraReelSet.GetHydraSymbolImage(i, paylineShapes[iPaylineIndex][i]).GetIndex();
				if (index == 0 && i < iWinningSymbolCount)
				{
					if (!bPlayedWildSound)
					{
						bPlayedWildSound = true;
						pAssetMap_ZeusIIHydraHD.pSample_Lightning1.Play();
					}
					SetWildParticleSystemToAnimate(GetSymbolMidPosition(GetAppropriateReelSet(), i, paylineShapes[iPaylineIndex][i]), i, paylineShapes[iPaylineIndex][i] - 1, PhantomUtil.PhantomGetTimeMS());
				}
				else if (index == 1 && i < iWinningSymbolCount)
				{
					SetZeusParticleSystemToAnimate(GetSymbolMidPosition(GetAppropriateReelSet(), i, paylineShapes[iPaylineIndex][i]), i, paylineShapes[iPaylineIndex][i] - 1, PhantomUtil.PhantomGetTimeMS());
				}
				else if (index == 12 && i < iWinningSymbolCount)
				{
					SetBonusParticleSystemToAnimate(GetSymbolMidPosition(GetAppropriateReelSet(), i, paylineShapes[iPaylineIndex][i]), i, paylineShapes[iPaylineIndex][i] - 1, PhantomUtil.PhantomGetTimeMS());
				}
			}
		}

		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();
			// Adds the math model's retrigger count for three bonus symbols, then animates the
			// bonus symbols that caused it.
			AdjustNumberOfFreeSpins((mathModel as ZeusIIHydraHDMathModel).GetNumberOfRetriggerFreeSpins(3), true);
			AnimateBonusParticleSystems();
		}

		protected void AnimateBonusParticleSystems()
		{
			float time = PhantomUtil.PhantomGetTimeMS();
			for (int i = 0; i < iNumberOfReels; i++)
			{
				// Rows 1 to iNumberOfRows are the visible rows. The row passed on is j - 1, so it
				// is 0-based.
				for (int j = 1; j < iNumberOfRows + 1; j++)
				{
					if (pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(i, j).GetIndex() == 12)
					{
						SetBonusParticleSystemToAnimate(GetSymbolMidPosition(GetAppropriateReelSet(), i, j), i, j - 1, time);
					}
				}
			}
		}

		protected override void AddAfterTransitionBonusToQueue(PhantomArrayList<global::RENNOTIA.Foundation.Slot.BonusInformation> theQueue)
		{
		}

		protected void SetWildParticleSystemToAnimate(PhantomPoint pPoint, int iReel, int iRow, float fTime)
		{
			// Reel set 0 uses the base-game (BG) sprite; any other set uses the free-game (FG)
			// one. With insta spins the sprite is moved but its animation is not queued. The Zeus
			// and Hand methods below follow the same pattern.
			if (GetAppropriateReelSet() == 0)
			{
				pSprite_BG_Wild_Particles[iReel].SetMidPosition(pPoint);
				if (!bInstaSpinsEnabled)
				{
					pSprite_BG_Wild_Particles[iReel].QueueStartAnimation(fTime);
				}
				return;
			}
			pSprite_FG_Wild_Particles[iReel].SetMidPosition(pPoint);
			if (!bInstaSpinsEnabled)
			{
				pSprite_FG_Wild_Particles[iReel].QueueStartAnimation(fTime);
			}
		}

		protected void SetBonusParticleSystemToAnimate(PhantomPoint pPoint, int iReel, int iRow, float fTime)
		{
			// Centres a rect of rect 6's size on the symbol and uses it as this reel's Hand clip
			// rect. iReel must be below 3, since only three clip rects and Hand sprites exist.
			PhantomRect newRect = pAssetMap_HotHotSuperRespin.pCoordLoader_HydraHotHotSuperRespinHD.GetNewRect(6);
			pRect_ClipRects[iReel] = pRect_ClipRects[iReel].CreateRectFromCenterCoord(pPoint.x, pPoint.y, newRect.w, newRect.h);
			if (GetAppropriateReelSet() == 0)
			{
				pSprite_BG_Hand_Particles[iReel].SetMidPosition(pPoint);
				if (!bInstaSpinsEnabled)
				{
					pSprite_BG_Hand_Particles[iReel].QueueStartAnimation(fTime);
				}
				return;
			}
			pSprite_FG_Hand_Particles[iReel].SetMidPosition(pPoint);
			if (!bInstaSpinsEnabled)
			{
				pSprite_FG_Hand_Particles[iReel].QueueStartAnimation(fTime);
			}
		}

		protected void SetZeusParticleSystemToAnimate(PhantomPoint pPoint, int iReel, int iRow, float fTime)
		{
			if (GetAppropriateReelSet() == 0)
			{
				pSprite_BG_Zeus_Particles[iReel].SetMidPosition(pPoint);
				if (!bInstaSpinsEnabled)
				{
					pSprite_BG_Zeus_Particles[iReel].QueueStartAnimation(fTime);
				}
				return;
			}
			pSprite_FG_Zeus_Particles[iReel].SetMidPosition(pPoint);
			if (!bInstaSpinsEnabled)
			{
				pSprite_FG_Zeus_Particles[iReel].QueueStartAnimation(fTime);
			}
		}

		protected override int GetBonusSymbolIndex()
		{
			return 12;
		}

		public override void SetupPostSpinVariables()
		{
			base.SetupPostSpinVariables();
			// Clears every particle system once the spin's post-spin setup has run.
			StopAllParticles();
		}
	}
}
