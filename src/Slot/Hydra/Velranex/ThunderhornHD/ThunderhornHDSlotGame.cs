/*
 * Runs a five-reel anyway-pay slot game on top of HydraReelSlotGame. Reel set 0 is the base game
 * and reel set 1 is the free-spin game. The Init overrides build the asset maps, sprites, math
 * model, symbols and both reel sets, and later steps read what earlier ones created. After each
 * spin, AddPrePayBonusRoundsToQueue applies free-spin wild multipliers and queues bonus steps,
 * each keyed by a numeric ID. InitBonus and UpdateBonus dispatch on that ID: each Init step queues
 * sprite actions plus a dummy action on pSprite_Timer, and the matching Update step waits for the
 * timer before calling CheckPayoutStatus. Per-spin state is cleared in ResetSpinBasedVariables and
 * built up by reel-landed events; that state is the bonus symbol count, wild multiplier, retrigger
 * flag and overlays.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ThunderhornHD
{
	/// <summary>
	/// The <code>ThunderhornHDSlotGame</code> class is the game class of the remake Thunderhorn .
	/// </summary>
	public class ThunderhornHDSlotGame : HydraReelSlotGame 
	{
		// GENERAL ASSETS
		
		private ThunderhornHDAssetMap assetMap_TH;
		/// <summary>
		/// Second asset map, built from the same atlas as assetMap_TH; here it only supplies the
		/// coin particle systems used in InitCelebrations.
		/// </summary>
		private HydraVelranexAssetMap assetMap_VelranexBase;
		
		// PHANTOM SPRITES
		
		private PhantomSprite pSprite_FiveOfAKind;
		/// <summary>
		/// Each overlay sprite starts at fade 0 in InitPhantomSprites. It becomes visible only
		/// through fades queued by the bonus Init methods, and RenderGameOverlay updates and draws
		/// it every frame.
		/// </summary>
		private PhantomSprite pSprite_TransitionIn;
		private PhantomSprite pSprite_TransitionOut;
		private PhantomSprite pSprite_Retrigger;
		private PhantomSprite pSprite_WinText;
		private PhantomSprite pSprite_ClickToContinue;
		/// <summary>
		/// The FS-remaining pair and the win-multiplier pair occupy the info area in turn.
		/// HandleInfoText fades one pair out as it fades the other in.
		/// </summary>
		private PhantomSprite pSprite_FSRemaining;
		private PhantomSprite pSprite_FSRemainingText;
		private PhantomSprite pSprite_WinMultiplier;
		private PhantomSprite pSprite_WinMultiplierText;
		
		// REEL ITERATORS
		
		private HydraReelSetIterator pIterator_Main;
		/// <summary>
		/// pIterator_Main walks reel set 0 and pIterator_Free walks reel set 1.
		/// ResetSpinBasedVariables uses them to restore every symbol's controller sprite after
		/// blinking.
		/// </summary>
		private HydraReelSetIterator pIterator_Free;
		
		// SYMBOLS
		
		private HydraSymbol[] pSymbols_Main = new HydraSymbol[13];
		/// <summary>
		/// Thirteen symbols per reel set, indexed as InitSymbolLists sets them up: 0 is the wild, 1
		/// gets the Rhino animation and sample, 12 is the bonus and scatter symbol, and 2 to 11 are
		/// ordinary.
		/// </summary>
		private HydraSymbol[] pSymbols_Free = new HydraSymbol[13];
		
		// WILD OVERLAYS
		
		private PhantomArrayList<PhantomSprite> pSprites_WildOverlays = new PhantomArrayList<PhantomSprite>();
		
		// SYMBOL BACKGROUNDS
		
		private PhantomArrayList<PhantomSprite> pSprites_SymbolBackgrounds = new PhantomArrayList<PhantomSprite>();
		
		// INFOTEXTS
		
		protected HydraInfotext pInfoText_Base;
		
		// TIMERS
		
		private PhantomSprite pSprite_Timer = new PhantomSprite();
		
		// MISCELLANEOUS

		private bool bRetriggered = false;
		
		/// <summary>
		/// Running count of index-12 symbols on the reels that have landed so far this spin, summed
		/// in CheckForBonusLanding. It selects the free-spin count and the trigger multiplier from
		/// the math model.
		/// </summary>
		private int iNumberOfBonusSymbols = 0;
		
		/// <summary>
		/// Product of every wild multiplier rolled this spin, starting from 1. For example, a 2x
		/// wild and a 3x wild give 6. It feeds GetMultiplierForPayout and GetTriggerAward.
		/// </summary>
		private int iWildMultiplier;
		
		/// <summary>
		/// A 250 ms step, used as the blink interval in BlinkSymbol and also as the fade length for
		/// info texts, music and the trans-out pause.
		/// </summary>
		private const float SymbolBlink = 250.0f;
		
		/// <summary>
		/// Empty; all setup happens in the Init overrides below.
		/// </summary>
		public ThunderhornHDSlotGame() 
		{
		}
		
		public override string GetSlotName()
		{
			return "Thunderhorn";
		}
		
		/// <summary>
		/// Calls the base first, then builds both maps from the shared atlas and registers them.
		/// Every later Init method dereferences assetMap_TH, so they all depend on this having run.
		/// </summary>
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_TH = new ThunderhornHDAssetMap(atlas);
			assetMap_VelranexBase = new HydraVelranexAssetMap(atlas);
			
			assetMapManager.Add(assetMap_TH);
			assetMapManager.Add(assetMap_VelranexBase);
		}
		
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			
			// m_iNumberOfPaylines also scales the celebration thresholds in InitCelebrations, so
			// it must be set before that method runs.
			m_iNumberOfPaylines = 40;
			m_iPaylinesBetCount = 40;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
		}

		#region Assets - Graphics - Base Game Coordinates
		
		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			
			// Replaces the first base coordinate with rect 0 of the Thunderhorn layout; the other
			// entries stay as the base set them.
			pList_HydraBaseCoords[0] = assetMap_TH.cl_Thunderhorn.GetRect(0);
		}
		
		#endregion
		
		#region Assets - Graphics - Paycharts
		
		public override void InitPaycharts()
		{
			// The payglass uses rect 2, the same rect that the projector copy below is moved away
			// from.
			m_pPaychartObject = new HydraPaychart();
			m_pPaychartObject.SetPayglassDrawRect(assetMap_TH.cl_Thunderhorn.GetRect(2));
			
			// NOTE: F. This will push this drawRect off screen as we are using our own graphics for the paychart.
			
			PhantomRect newProjectorRect = assetMap_TH.cl_Thunderhorn.GetNewRect(2);
			// Setting y to minus the rect's own height places it so that it spans -h to 0. For
			// example, h 0.3 gives y -0.3.
			newProjectorRect.y = -(newProjectorRect.h);
			
			m_pPaychartObject.SetOffScreenDrawRectAndMoveDuration(newProjectorRect, 250.0f);
			
			// One sprite per help-page composition, added in list order, so the paychart page
			// order follows pAEComp_HelpPages.
			foreach (AnimatingAEComposition comp in assetMap_TH.pAEComp_HelpPages) 
			{
				PhantomSprite sprite = new PhantomSprite();
				sprite.CreateFromAnimatingTileMap(comp);
				
				m_pPaychartObject.AddPaychartPageSprite(sprite);
			}
			
			m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
		}
		
 		/// <summary>
 		/// The three paychart navigation handlers only play a sound, each taking element 1 of its
 		/// sample array.
 		/// </summary>
 		public override void HandleNextPaychart(SlotEvent e)
		{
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
		
		#endregion
		
		#region Assets - Graphics - Reels
		
		public override void InitPhantomTextures()
		{
			// The base reel plate and the free-spin reel plate are assigned separately.
			reelPlateDrawable = assetMap_TH.pTexture_ReelPlate;
			freeSpinReelPlateDrawable = assetMap_TH.pTexture_FSReelPlate;
		}

		#endregion
		
		#region Assets - Graphics - Miscellaneous

		public override void InitPhantomSprites()
		{
			// Every sprite below is created at fade level 0 and stays hidden until a bonus step
			// queues a fade.
			base.InitPhantomSprites();
			
			// FIVE OF A KIND
			
			pSprite_FiveOfAKind = new PhantomSprite();
			pSprite_FiveOfAKind.CreateFromPhantomTexture(assetMap_TH.pTexture_FiveOfAKind);
			// Centred on rect 8 of the layout.
			pSprite_FiveOfAKind.SetMidPosition(assetMap_TH.cl_Thunderhorn.GetNewRect(8).Center());
			pSprite_FiveOfAKind.SetFadeLevel(0.0f);
			
			// TRANSITION IN
			
			pSprite_TransitionIn = new PhantomSprite();
			pSprite_TransitionIn.CreateFromAnimatingTileMap(assetMap_TH.pAEComp_FSGamesWon);
			pSprite_TransitionIn.SetMidPositionXY(0.5f, 0.5f);
			pSprite_TransitionIn.SetFadeLevel(0.0f);
			
			// TRANSITION OUT
			
			pSprite_TransitionOut = new PhantomSprite();
			pSprite_TransitionOut.CreateFromAnimatingTileMap(assetMap_TH.pAEComp_FSTally);
			pSprite_TransitionOut.SetMidPositionXY(0.5f, 0.5f);
			pSprite_TransitionOut.SetFadeLevel(0.0f);
			
			// RETRIGGER
			
			pSprite_Retrigger = new PhantomSprite();
			pSprite_Retrigger.CreateFromAnimatingTileMap(assetMap_TH.pAEComp_FSMoreGamesWon);
			pSprite_Retrigger.SetMidPositionXY(0.5f, 0.5f);
			pSprite_Retrigger.SetFadeLevel(0.0f);
			
			// WIN TEXT
			
			pSprite_WinText = new PhantomSprite();
			// Created empty. The trans-in, retrigger and tally steps each set its text, position
			// (rect 9) and width before fading it in.
			pSprite_WinText.CreateFromText(string.Empty, assetMap_TH.pFont_Large);
			pSprite_WinText.SetFadeLevel(0.0f);
			
			// CLICK TO CONTINUE
			
			pSprite_ClickToContinue = new PhantomSprite();
			pSprite_ClickToContinue.CreateFromAnimatingTileMap(assetMap_TH.pAEComp_FSPressToSpin);
			pSprite_ClickToContinue.SetMidPositionXY(0.5f, 0.5f);
			pSprite_ClickToContinue.SetFadeLevel(0.0f);
			
			// FREE SPINS REMAINING
			
			pSprite_FSRemaining = new PhantomSprite();
			// Info textures 2 and 3 back the FS-remaining and multiplier labels; textures 0 and 1
			// are used by the rotating info text in InitInfotexts.
			pSprite_FSRemaining.CreateFromPhantomTexture(assetMap_TH.pTextures_InfoTexts[2]);
			pSprite_FSRemaining.SetMidPosition(assetMap_TH.cl_Thunderhorn.GetMidPoint(13));
			pSprite_FSRemaining.SetFadeLevel(0.0f);
			
			// FREE SPINS REMAINING TEXT
			
			pSprite_FSRemainingText = new PhantomSprite();
			pSprite_FSRemainingText.CreateFromText(string.Empty, assetMap_TH.pFont_Small);
			pSprite_FSRemainingText.SetMidPosition(assetMap_TH.cl_Thunderhorn.GetMidPoint(14));
			// Limits the text to the width of rect 14, so long spin counts stay inside the label
			// area.
			pSprite_FSRemainingText.SetDrawWithinWidth(assetMap_TH.cl_Thunderhorn.GetNewRect(14).w);
			pSprite_FSRemainingText.SetFadeLevel(0.0f);
			
			// WIN MULTIPLIER
			
			pSprite_WinMultiplier = new PhantomSprite();
			pSprite_WinMultiplier.CreateFromPhantomTexture(assetMap_TH.pTextures_InfoTexts[3]);
			pSprite_WinMultiplier.SetMidPosition(assetMap_TH.cl_Thunderhorn.GetMidPoint(15));
			pSprite_WinMultiplier.SetFadeLevel(0.0f);
			
			// WIN MULTIPLIER TEXT
			
			pSprite_WinMultiplierText = new PhantomSprite();
			// The multiplier value uses the pFont_AllWins font, unlike the FS-remaining count,
			// which uses pFont_Small.
			pSprite_WinMultiplierText.CreateFromText(string.Empty, assetMap_TH.pFont_AllWins);
			pSprite_WinMultiplierText.SetMidPosition(assetMap_TH.cl_Thunderhorn.GetMidPoint(16));
			pSprite_WinMultiplierText.SetDrawWithinWidth(assetMap_TH.cl_Thunderhorn.GetNewRect(16).w);
			pSprite_WinMultiplierText.SetFadeLevel(0.0f);
		}

		/// <summary>
		/// Builds the rotating base-game info text with two pages (info textures 0 and 1). Each
		/// page gets ShowInfotext and HideInfotext as its transition delegates, and the pages
		/// update when a SPIN_STARTED event arrives.
		/// </summary>
		public override void InitInfotexts()
		{
			PhantomSprite pInfoTextSprite = new PhantomSprite();
			
			base.InitInfotexts();

			pInfoText_Base = new HydraInfotext(1, 3);
			pInfoText_Base.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_STARTED);
			
			pInfoTextSprite = new PhantomSprite();
			pInfoTextSprite.CreateFromPhantomTexture(assetMap_TH.pTextures_InfoTexts[0]);
			pInfoTextSprite.SetMidPosition(assetMap_TH.cl_Thunderhorn.GetNewMidPoint(11));
			pInfoTextSprite.SetFadeLevel(0.0f);
			// Both pages use the same show and hide delegates, so every page change is a 500 ms
			// cross-fade.
			pInfoText_Base.AddInfotextSpriteAndTransitionDelegates(pInfoTextSprite, ShowInfotext, HideInfotext);

			pInfoTextSprite = new PhantomSprite();
			pInfoTextSprite.CreateFromPhantomTexture(assetMap_TH.pTextures_InfoTexts[1]);
			pInfoTextSprite.SetMidPosition(assetMap_TH.cl_Thunderhorn.GetNewMidPoint(12));
			pInfoTextSprite.SetFadeLevel(0.0f);
			pInfoText_Base.AddInfotextSpriteAndTransitionDelegates(pInfoTextSprite, ShowInfotext, HideInfotext);
		}
		
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			
			// GetReelSet(0) and GetReelSet(1) must already return the two sets built in
			// InitReelSets.
			pIterator_Main = new HydraReelSetIterator(GetReelSet(0), false);
			pIterator_Free = new HydraReelSetIterator(GetReelSet(1), false);
		}
		
		#endregion
		
		#region Assets - Audio - Celebrations

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			
			// Replaces whatever celebration manager the base call created with a new
			// HydraSlotCelebrations instance.
			pSlotCelebrationManager = new HydraSlotCelebrations(true);
			
			pSlotCelebrationManager.InitBaseSamples(assetMap_TH.pSamples_Bangup, null);
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_TH.pSample_FGMusic, assetMap_TH.pSample_FGBangup, assetMap_TH.pSample_FGStinger);
			
			pSlotCelebrationManager.SetFreeSpinMusicFadeInDuration(SymbolBlink);
			
			// Thresholds are multiples of the line count. With 40 lines they are 0, 80, 200, 320,
			// 480, 1000, 2000, 4000 and 10000. They pair index by index with the nine count-up
			// durations below.
			int[] bangThresholds = new int[] {(0 * m_iNumberOfPaylines), (2 * m_iNumberOfPaylines), (5 * m_iNumberOfPaylines), (8 * m_iNumberOfPaylines), (12 * m_iNumberOfPaylines), (25 * m_iNumberOfPaylines), (50 * m_iNumberOfPaylines), (100 * m_iNumberOfPaylines), (250 * m_iNumberOfPaylines)};
			float[] bangDurations = new float[] {669.0f, 2611.0f, 3215.0f, 5090.0f, 10178.0f, 23035.0f, 33742.0f, 76606.0f, 181604.0f};
			
			pSlotCelebrationManager.SetWinAmountsAndCountupDurations(bangThresholds, bangDurations);
			
			pSlotCelebrationManager.SetPlayTrailingAudioForBangups(true);
			
			pSlotCelebrationManager.SetThreshold(0, 0.0f);
			pSlotCelebrationManager.SetThreshold(1, 25.0f);
			pSlotCelebrationManager.SetThreshold(2, 100.0f);

			// Particle systems 1 and 2 are registered here and then set to loop every 3250 ms and
			// 3750 ms respectively.
			pSlotCelebrationManager.AddMainParticleSystem(assetMap_VelranexBase.pParticle_Coins, 1);
			pSlotCelebrationManager.AddMainParticleSystem(assetMap_VelranexBase.pParticle_CoinsAndBills, 2);
			
			pSlotCelebrationManager.SetMainAreaParticleSystemToLoopWithDelay(1, true, 3250.0f, null);
			pSlotCelebrationManager.SetMainAreaParticleSystemToLoopWithDelay(2, true, 3750.0f, null);
		}
		
		#endregion
		
		public override void InitMathModel()
		{
			// Other methods cast mathModel to ThunderhornHDMathModel at each use, so this
			// assignment fixes that type for the whole class.
			mathModel = new ThunderhornHDMathModel();
			mathModel.SetMathLoader(assetMap_TH.ml_Thunderhorn);

			mathModel.InitMathVars();
		}

		protected override void InitSymbolRanks()
		{
			base.InitSymbolRanks();
			
			// Ranks 0 to 7 equal their indexes. Entries 8 to 12 keep the values from the base
			// call, and InitSymbolLists reads all thirteen.
			iSymbolRank[0] = 0;
			iSymbolRank[1] = 1;
			iSymbolRank[2] = 2;
			iSymbolRank[3] = 3;
			iSymbolRank[4] = 4;
			iSymbolRank[5] = 5;
			iSymbolRank[6] = 6;
			iSymbolRank[7] = 7;
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			int i = 0;
			
			// Both symbol sets share the size of rect 17, enlarged slightly by the workaround
			// below.
			PhantomRect pAnimationSize = assetMap_TH.cl_Thunderhorn.GetNewRect(17);
			
			// NOTE: F. Workaround for an issue with symbol bleedthrough with the top CLI border. ~sigh~
			
			pAnimationSize.w += 0.00048828125f;
			pAnimationSize.h += 0.00086805556f;
			
			// BASE GAME SYMBOLS
			
			for (i = 0; i < 13; i++)
			{
				// Builds the base-game symbol for index i, with pays taken from the math model for
				// the same index.
				HydraSymbol pNewSymbol = new HydraSymbol(i, assetMap_TH.pAnims_BaseSymbols[i], pAnimationSize.w, pAnimationSize.h);

				pNewSymbol.SetSymbolPay((mathModel as ThunderhornHDMathModel).GetHydraSymbolPays(i));
				
				pNewSymbol.SetSymbolRank(iSymbolRank[i]);
				
				// In the base set, ordinary symbols 2 to 11 animate for one payline cycle (2000
				// ms). Indexes 0, 1 and 12 get AE-composition durations after the loop.
				if (i > 1 && i < 12)
				{
					pNewSymbol.SetAnimationDuration(GetPaylineCycleInterval());
				}
				
				if (i == 1)
				{
					// Only index 1 has a winning sound in the base set; the free-spin set assigns
					// none.
					pNewSymbol.SetWinningSound(assetMap_TH.pSample_Rhino);
				}

				pSymbols_Main[i] = pNewSymbol;
				
				// The free-spin copy uses the free-spin animation set but the same pays as the
				// base copy.
				HydraSymbol pNewFreeSpinsSymbol = new HydraSymbol(i, assetMap_TH.pAnims_FreeSymbols[i], pAnimationSize.w, pAnimationSize.h);
				pNewFreeSpinsSymbol.SetSymbolPay((mathModel as ThunderhornHDMathModel).GetHydraSymbolPays(i));
				
				// This range includes index 12, so the free-spin bonus symbol keeps the
				// payline-cycle duration; no AE composition overrides it later.
				if (i > 1 && i <= 12)
				{
					pNewFreeSpinsSymbol.SetAnimationDuration(GetPaylineCycleInterval());
				}
				
				pSymbols_Free[i] = pNewFreeSpinsSymbol;
			}
			
			// WILD / RHINO / BONUS SYMBOLS
			
			pSymbols_Main[0].SetWildBehavior(true, true);

			// The wild's animation length is taken from its composition, so wild celebrations run
			// for the full clip instead of the payline cycle.
			pSymbols_Main[0].SetAECompAsSymbolAnimation(assetMap_TH.pAEComp_WildAnim);
			pSymbols_Main[0].SetAnimationDuration(assetMap_TH.pAEComp_WildAnim.GetAnimationDuration());
			
			pSymbols_Main[1].SetAECompAsSymbolAnimation(assetMap_TH.pAEComp_RhinoAnim);
			pSymbols_Main[1].SetAnimationDuration(assetMap_TH.pAEComp_RhinoAnim.GetAnimationDuration());
			
			// Index 12 is flagged as both bonus and scatter. SetWinningLinesForBonus,
			// HandleShowWinningLine and the five-of-a-kind check all test the bonus flag.
			pSymbols_Main[12].SetWildBehavior(false, false);
			pSymbols_Main[12].SetIsBonusSymbol(true);
			pSymbols_Main[12].SetIsScatterSymbol(true);
			
			pSymbols_Main[12].SetAECompAsSymbolAnimation(assetMap_TH.pAEComp_BonusAnim);
			pSymbols_Main[12].SetAnimationDuration(assetMap_TH.pAEComp_BonusAnim.GetAnimationDuration());

			// The free-spin wild gets the same wild behaviour and animation as the base wild;
			// DoWildTrigger adds multipliers on top of it.
			pSymbols_Free[0].SetWildBehavior(true, true);

			pSymbols_Free[0].SetAECompAsSymbolAnimation(assetMap_TH.pAEComp_WildAnim);
			pSymbols_Free[0].SetAnimationDuration(assetMap_TH.pAEComp_WildAnim.GetAnimationDuration());
			
			pSymbols_Free[1].SetAECompAsSymbolAnimation(assetMap_TH.pAEComp_RhinoAnim);
			pSymbols_Free[1].SetAnimationDuration(assetMap_TH.pAEComp_RhinoAnim.GetAnimationDuration());
			
			pSymbols_Free[12].SetWildBehavior(false, false);
			pSymbols_Free[12].SetIsBonusSymbol(true);
			pSymbols_Free[12].SetIsScatterSymbol(true);
		}

		/// <summary>
		/// InitReelSet appends to pListReelSets, so sets must be built in ID order. That is how
		/// pListReelSets.At(id) returns set 0 for the base game and set 1 for free spins.
		/// </summary>
		protected override void InitReelSets()
		{
			base.InitReelSets();
			
			InitReelSet(0, m_iBetPerLine, pSymbols_Main, null, null, (mathModel as ThunderhornHDMathModel).GetReelProbsForSet(0));
			InitReelSet(1, m_iBetPerLine, pSymbols_Free, null, null, (mathModel as ThunderhornHDMathModel).GetReelProbsForSet(1));
		}

		/// <summary>
		/// Paylines and colours are accepted but not used, because the set is configured as
		/// anyway-pay. The reel count comes from the length of reelProbs.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraAnywayPayReelSet pReelSet;
			
			int iReelID = 0;
			int iReelCount  = reelProbs.Length;
			
			// Only set 0 starts active and visible; CalibrateFreeSpins and CalibrateNormalSpins
			// swap the two sets later.
			bool bIsActive  = iSetID == 0;

			pReelSet = new ThunderhornHDReelSet();
			// These delegates route reel-stop events and payout multipliers back to this class,
			// giving HandleReelLandedEvent and GetMultiplierForPayout their effect.
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			
			pReelSet.SetReelSetID(iSetID);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetUsePaylineColorOnMessageText(false);
			pReelSet.SetUseConstantPaylineCycleRate(false);
			
			for (iReelID = 0; iReelID < iReelCount; iReelID++)
			{
				// Each reel gets its own probability strip and screen rect. GetRectForReel covers
				// only IDs 0 to 4.
				HydraSlotReel pReel = new HydraSlotReel(iReelID, symbols, reelProbs[iReelID], 4, GetRectForReel(iReelID), true);
				pReel.SetUseDirectSymbolSizeOption(true);
				pReelSet.Add(pReel);
			}
		
			pReelSet.AttachPaylineRenderer(new HydraPaylineRenderer(null, null));
			
			pReelSet.SetIsActive(bIsActive);
			pReelSet.SetIsVisible(bIsActive);
			pReelSet.SetDoBroadcastLineInfo(true);
			
			if (!bIsActive)
			{
				// The inactive set at build time is the free-spin set, so this message belongs to
				// set 1.
				pReelSet.SetEncouragementMessage("Bonus Reels in Play!");
			}
			
			pReelSet.SetIsAnywayPayGame(true, true, false);
			
			pReelSet.Init();
			
			pListReelSets.Add(pReelSet);
		}
		
		/// <summary>
		/// Maps reel IDs 0 to 4 onto layout rects 7 down to 3, in reverse order. Any other ID keeps
		/// the default rect and is then adjusted.
		/// </summary>
		private PhantomRect GetRectForReel(int iReelID)
		{
			PhantomRect pRect = new PhantomRect();
			
			switch (iReelID)
			{
				case 0:
					pRect = assetMap_TH.cl_Thunderhorn.GetNewRect(7);
					break;
				case 1:
					pRect = assetMap_TH.cl_Thunderhorn.GetNewRect(6);
					break;
				case 2:
					pRect = assetMap_TH.cl_Thunderhorn.GetNewRect(5);
					break;
				case 3:
					pRect = assetMap_TH.cl_Thunderhorn.GetNewRect(4);
					break;
				case 4:
					pRect = assetMap_TH.cl_Thunderhorn.GetNewRect(3);
					break;
			}
			
			// Raising y and growing h by the same amount keeps the bottom edge (y + h) fixed and
			// extends the reel only upward. For example, y 0.2 with h 0.5 becomes y 0.19913 with h
			// 0.50087, and the bottom stays at 0.7.
			pRect.y -= 0.00086805556f;
			pRect.h += 0.00086805556f;
			
			return pRect;
		}

		#region Assets - Audio - Music

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_TH.pSample_Intro;
		}

		#endregion
		
		/// <summary>
		/// 2000 ms is also the animation duration given to ordinary symbols in InitSymbolLists.
		/// </summary>
		public override float GetPaylineCycleInterval()
		{
			return 2000.0f;
		}
		
		/// <summary>
		/// Returns set 1 while free spins are running and set 0 otherwise, through
		/// GetAppropriateReelSetID.
		/// </summary>
		private HydraReelSet GetAppropriateReelSet()
		{
			return pListReelSets.At(GetAppropriateReelSetID());
		}

		/// <summary>
		/// Clears the per-spin state before each spin: retrigger flag, bonus symbol count, wild
		/// overlays and multiplier (back to 1).
		/// </summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			bRetriggered = false;
			
			iNumberOfBonusSymbols = 0;
			
			pSprites_WildOverlays.Clear();

			// During free spins, each new spin puts the remaining-spins label back up, replacing
			// any multiplier shown on the previous spin.
			if (m_bDoingFreeSpins)
			{
				HandleInfoText(-9998, m_iNumberOfFreeSpins);
			}
			
			iWildMultiplier = 1;

			// Hides every blink background, since BlinkSymbol may have left one mid-sequence.
			foreach (PhantomSprite pBackgroundSprite in pSprites_SymbolBackgrounds)
			{
				pBackgroundSprite.ClearActionsQueue();
				pBackgroundSprite.SetFadeLevel(0.0f);
			}
			
			// Picks the iterator for the current mode and forces every symbol sprite to fade 1,
			// undoing any partial blink left by HandleShowWinningLine.
			HydraReelSetIterator it = (m_DoingFreeSpins ? pIterator_Free : pIterator_Main);
			
			it.Reset();
			while (it.GetNext())
			{
				PhantomSprite pSprite = it.pSymbol.pSprite_Controller;
				
				pSprite.ClearActionsQueue();
				pSprite.SetFadeLevel(1.0f);
			}
		}

		private int GetAppropriateReelSetID()
		{
			// NOTE: F. This is used to return the correct reel set ID which will be used to obtain the correct instance of the HydraReelSet class.
			
			if (m_bDoingFreeSpins)
			{
				return 1;
			}
			
			return 0;
		}
		
		/// <summary>
		/// Award = total bet × math-model multiplier for the current bonus symbol count × wild
		/// multiplier. For example, a bet of 40, a multiplier of 2 for three scatters and a wild
		/// multiplier of 6 give 480. A multiplier of 0 yields 0.
		/// </summary>
		private long GetTriggerAward()
		{
			long i64TriggerLineBet = GetTotalBetAmount(true);
			int iMultiplier = (mathModel as ThunderhornHDMathModel).GetFSTriggerMultiplier(iNumberOfBonusSymbols);
			
			return (i64TriggerLineBet * iMultiplier) * iWildMultiplier;
		}

		#region Assets - Audio - SFX
		
		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
			
			// ID 93 opens free spins: it sets the win offset, stores the trigger award and rings
			// the trigger bell. ID 95 stores the award and rings the retrigger bell. Insta-spins
			// suppresses both sounds.
			if (GetCurrentBonusID() == 93)
			{
				SetFreeSpinWinOffset();
				m_i64BonusWinAmount = GetTriggerAward();
				
				if (!bInstaSpinsEnabled && GetTriggeredBellSample() != null) GetTriggeredBellSample().Play();
			} 
			else if (GetCurrentBonusID() == 95)
			{
				// NOTE: Retriggered freezer
				
				m_i64BonusWinAmount = GetTriggerAward();
				
				if (!bInstaSpinsEnabled && GetRetriggerBellSample() != null) GetRetriggerBellSample().Play();
			}
		}
		
		/// <summary>
		/// Virtual, so a derived game can change either bell or return null to skip it.
		/// </summary>
		protected virtual PhantomSample GetRetriggerBellSample()
		{
			return assetMap_TH.pSample_RetriggerAlarm;
		}
		
		protected virtual PhantomSample GetTriggeredBellSample()
		{
			return assetMap_TH.pSample_Alarm;
		}
		
		#endregion
		
		#region Assets - Graphics - Infotexts
		
		/// <summary>
		/// Both delegates replace any pending fade with a 500 ms fade and return that duration,
		/// which HydraInfotext receives back from the delegate.
		/// </summary>
		private float ShowInfotext(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
		{
			float fDuration = 500.0f;
			
			pSprite.ClearActionsQueue();
			pSprite.QueueFade(fStartTime, 0.0f, 1.0f, fDuration);

			return fDuration;
		}
		
		private float HideInfotext(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
		{
			float fDuration = 500.0f;
			
			pSprite.ClearActionsQueue();
			pSprite.QueueFade(fStartTime, 1.0f, 0.0f, fDuration);

			return fDuration;
		}
		
		/// <summary>
		/// The info text has its own slot-event listeners (SPIN_STARTED), so it must be detached
		/// along with the base ones.
		/// </summary>
		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();

			// INFOTEXTS
			
			pInfoText_Base.RemoveSlotEventListeners();
		}
		
		/// <summary>
		/// Three modes. -9999 shows the wild multiplier, -9998 shows free spins remaining, and any
		/// other ID restores the rotating info text and hides all four labels at once. Clearing the
		/// four queues first lets a new call override fades still pending from an earlier one.
		/// </summary>
		public virtual void HandleInfoText(int id, int textValue) 
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			pSprite_FSRemaining.ClearActionsQueue();
			pSprite_FSRemainingText.ClearActionsQueue();
			pSprite_WinMultiplier.ClearActionsQueue();
			pSprite_WinMultiplierText.ClearActionsQueue();
			
			// Multiplier mode, called at time t: FS remaining fades out from t+750 over 250 ms,
			// then the multiplier fades in from t+1000. The rotating info text is disabled.
			if (id == -9999)
			{
				pInfoText_Base.SetEnabled(false);
				
				fTime += 750.0f;
				
				pSprite_FSRemaining.QueueFadeFromCurrent(fTime, 0.0f, SymbolBlink);
				pSprite_FSRemainingText.QueueFadeFromCurrent(fTime, 0.0f, SymbolBlink);
				
				pSprite_WinMultiplierText.SetText(textValue.ToString());
				
				fTime += SymbolBlink;
				
				pSprite_WinMultiplier.QueueFadeFromCurrent(fTime, 1.0f, SymbolBlink);
				pSprite_WinMultiplierText.QueueFadeFromCurrent(fTime, 1.0f, SymbolBlink);
			} 
			else 
			{
				// The TreeMult sample, started by DoWildTrigger alongside the -9999 call, is cut
				// off by any other mode.
				if (assetMap_TH.pSample_TreeMult.IsPlaying())
				{
					assetMap_TH.pSample_TreeMult.Stop();
				}
				// Remaining-spins mode: the multiplier fades out immediately, and the new count
				// fades in 250 ms later.
				if (id == -9998)
				{
					pInfoText_Base.SetEnabled(false);
					
					pSprite_WinMultiplier.QueueFadeFromCurrent(fTime, 0.0f, SymbolBlink);
					pSprite_WinMultiplierText.QueueFadeFromCurrent(fTime, 0.0f, SymbolBlink);
					
					pSprite_FSRemainingText.SetText(textValue.ToString());
					
					fTime += SymbolBlink;
					
					pSprite_FSRemaining.QueueFadeFromCurrent(fTime, 1.0f, SymbolBlink);
					pSprite_FSRemainingText.QueueFadeFromCurrent(fTime, 1.0f, SymbolBlink);
				} 
				else 
				{
					// Restarts the rotating info text from its first page and snaps all free-spin
					// labels to invisible.
					pInfoText_Base.SetEnabled(true);
					
					pInfoText_Base.ResetToFirstFrame();
					
					pSprite_FSRemaining.SetFadeLevel(0.0f);
					pSprite_FSRemainingText.SetFadeLevel(0.0f);
					pSprite_WinMultiplier.SetFadeLevel(0.0f);
					pSprite_WinMultiplierText.SetFadeLevel(0.0f);
				}
			}
		}

		#endregion
		
		#region Assets - Graphics - Bonuses
		
		/// <summary>
		/// Dispatch table: 93 trans-in, 97 click to continue, 95 retrigger, 94 trans-out, 98 five
		/// of a kind, 96 tally. ID 92 (the free-spin round itself) has no case here. UpdateBonus
		/// uses the same mapping.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			
			if (GetCurrentBonusID() == 93) 
			{
				InitFSTransIn();
			} 
			else if (GetCurrentBonusID() == 97) 
			{
				InitFSClickToContinue();
			} 
			else if (GetCurrentBonusID() == 95) 
			{
				InitFSRetrigger();
			} 
			else if (GetCurrentBonusID() == 94) 
			{
				InitFSTransOut();
			} 
			else if (GetCurrentBonusID() == 98) 
			{
				InitFiveOfAKind();
			} 
			else if (GetCurrentBonusID() == 96) 
			{
				InitFSTally();
			}
		}
		
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			
			if (GetCurrentBonusID() == 93) 
			{
				UpdateFSTransIn();
			} 
			else if (GetCurrentBonusID() == 97) 
			{
				UpdateFSClickToContinue();
			} 
			else if (GetCurrentBonusID() == 95) 
			{
				UpdateFSRetrigger();
			} 
			else if (GetCurrentBonusID() == 94) 
			{
				UpdateFSTransOut();
			} 
			else if (GetCurrentBonusID() == 98) 
			{
				UpdateFiveOfAKind();
			} 
			else if (GetCurrentBonusID() == 96) 
			{
				UpdateFSTally();
			}
		}

		/// <summary>
		/// With animations on, the banner fades in over 500 ms with its sound, starts fading out at
		/// +1750 and finishes at +2250. The timer action is queued at +2750. Under insta-spins the
		/// timer action is queued immediately.
		/// </summary>
		protected void InitFiveOfAKind()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			if (!bInstaSpinsEnabled) 
			{
				pSprite_FiveOfAKind.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
				pSprite_FiveOfAKind.QueuePlaySound(fTime, assetMap_TH.pSample_FiveOfAKind);
				fTime += 1750.0f;
				pSprite_FiveOfAKind.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
				fTime += 1000.0f;
			}
			
			pSprite_Timer.QueueDummyAction(fTime, 1.0f);
		}
		
		/// <summary>
		/// Polled every frame while bonus 98 is current; it hands control back only once the
		/// timer's queue has emptied.
		/// </summary>
		protected void UpdateFiveOfAKind()
		{
			// NOTE: F. Only continue the game if we are done.
			
			if (pSprite_Timer.ActionsComplete()) 
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Timeline from start time s: the games-won composition and intro voice start at s, and
		/// the award count fades in at s+3000. When the voice ends, the waiting loop starts and the
		/// intro fades out. The composition stops at s+animDuration. At s+8000 press-to-spin
		/// appears, and the count fades out at s+8500.
		/// </summary>
		protected virtual void InitFSTransIn()
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			
			if (!bInstaSpinsEnabled) 
			{
				float fAnimationDuration = assetMap_TH.pAEComp_FSGamesWon.GetAnimationDuration();
				float fFreezeVoiceOverLength = assetMap_TH.pSample_FGIntro.GetSampleLength();
				
				float fTheShieldShowsTime = 8000.0f;
				float fWinTextFadeInDelay = 3000;

				pSprite_TransitionIn.QueueFadeInSound(fStartTime, SymbolBlink, assetMap_TH.pSample_FGIntro, false, 100);
				pSprite_TransitionIn.QueueFade(fStartTime, 0.0f, 1.0f, 0.0f);
				pSprite_TransitionIn.QueueStartAnimation(fStartTime);
				
				pSprite_WinText.SetText(GetNumberOfFreeSpinsAwarded().ToString());
				pSprite_WinText.SetMidPosition(assetMap_TH.cl_Thunderhorn.GetMidPoint(9));
				pSprite_WinText.SetDrawWithinWidth(assetMap_TH.cl_Thunderhorn.GetNewRect(9).w);
				pSprite_WinText.QueueFade(fStartTime + fWinTextFadeInDelay, 0.0f, 1.0f, 150.0f);
				
				pSprite_ClickToContinue.QueuePlaySound(fStartTime + fFreezeVoiceOverLength, assetMap_TH.pSample_FGWait, true);
				
				pSprite_TransitionIn.QueueFadeOutSound(fStartTime + fFreezeVoiceOverLength, SymbolBlink, assetMap_TH.pSample_FGIntro, false);
				pSprite_TransitionIn.QueueStopAnimation(fStartTime + fAnimationDuration);
				pSprite_TransitionIn.QueueFade(fStartTime + fAnimationDuration, 1.0f, 0.0f, 0.0f);
				
				fStartTime += fTheShieldShowsTime;
				
				pSprite_WinText.QueueFade(fStartTime + 500.0f, 1.0f, 0.0f, 150.0f);
				
				pSprite_ClickToContinue.QueueFade(fStartTime, 0.0f, 1.0f, 0.0f);
				pSprite_ClickToContinue.QueueStartAnimation(fStartTime);
			}
			
			// The timer fires at s+8000 (or at once under insta-spins), which is when
			// UpdateFSTransIn switches to the free-spin reels.
			pSprite_Timer.QueueDummyAction(fStartTime,  1.0f);
		}

		protected virtual void UpdateFSTransIn()
		{
			// NOTE: F. Only continue the game if we are done.
			
			if (pSprite_Timer.ActionsComplete())
			{
				float fAnimationDuration = assetMap_TH.pAEComp_FSGamesWon.GetAnimationDuration();
				float fTheShieldShowsTime = 8000.0f;
				
				float fTime = PhantomUtil.PhantomGetTimeMS();
				// Queues the rest of the composition (its duration minus 8000 ms) on
				// pSprite_Timer. The click-to-continue step that follows also waits on this timer,
				// so it cannot end before the animation has played out.
				pSprite_Timer.QueueDummyAction(fTime, fAnimationDuration - fTheShieldShowsTime);
				
				// Shows the awarded count as spins remaining, then makes the free-spin reel set
				// live before handing control back.
				HandleInfoText(-9998, GetNumberOfFreeSpinsAwarded());
				CalibrateFreeSpins();
				
				CheckPayoutStatus();
			}
		}
		
		/// <summary>
		/// Adds the trigger award, stored in m_i64BonusWinAmount by InitBonusTriggered for ID 93,
		/// to the free-spin total.
		/// </summary>
		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();
			
			// NOTE: The total free spin award is the award from the free spins status update combined with the "free spins" won at 
			// the trigger paytable xfactor. The wins should be added as it was increased after the free spins status update.
			
			m_i64FreeSpinWinAmount += m_i64BonusWinAmount;
		}

		/// <summary>
		/// Waits for fTimeToShowTriggered of the last stacked bonus (0 ms for ID 92), then enters
		/// free-spin mode. It broadcasts the running total so listeners start from the trigger
		/// award. CalibrateFreeSpins is called again here, so set 1 gets a fresh random position.
		/// </summary>
		public override void UpdateFreeSpinsTriggeredState()
		{
			if ((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > m_CurrentBonusStack.Last().fTimeToShowTriggered) 
			{
				m_eGameState = GameStates.FINISH_SHOWING_FREE_SPINS_TRIGGERED;
				
				ClearWinningLines();
				
				CalibrateFreeSpins();
				
				iFreeSpinWinOffset = 0;
				
				m_bDoingFreeSpins = true;
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted(m_i64FreeSpinWinAmount));
				
				m_bShownAllWinningPaylines = true;
				
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		
		/// <summary>
		/// Holds for at least 2000 ms before UpdateFSClickToContinue starts reacting to input.
		/// </summary>
		protected virtual void InitFSClickToContinue()
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			
			float fContinueAfterPressToSpinDisplayDuration = 2000.0f;
			
			pSprite_Timer.QueueDummyAction(fStartTime, fContinueAfterPressToSpinDisplayDuration);			
		}
		
		/// <summary>
		/// After the hold, a mouse-button release or insta-spins ends the step. Only a real click
		/// fades out the prompt and its loop and starts the free-spin music.
		/// </summary>
		protected virtual void UpdateFSClickToContinue() 
		{
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			
			// NOTE: F. Fast forward exit
			
			if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
			{
				if (!bInstaSpinsEnabled)
				{
					// NOTE: F. Hide the press to spin Graphics
					
					float fTime = PhantomUtil.PhantomGetTimeMS();
					
					pSprite_ClickToContinue.QueueFadeFromCurrent(fTime, 0.0f, 150.0f);
					pSprite_ClickToContinue.QueueFadeOutSound(fTime, 150.0f, assetMap_TH.pSample_FGWait, false);
					pSprite_ClickToContinue.QueueStopAnimation(fTime);
					
					pSlotCelebrationManager.StartFreeSpinMusic();
				}
				
				CheckPayoutStatus();
			}
		}
		
		/// <summary>
		/// Shows the retrigger composition and the extra spin count for 3500 ms, then queues a 10
		/// ms timer action. Under insta-spins the timer action is queued immediately.
		/// </summary>
		protected virtual void InitFSRetrigger()
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			
			if (!bInstaSpinsEnabled) 
			{
				pSprite_Retrigger.QueueFade(fStartTime, 0.0f, 1.0f, 150.0f);
				pSprite_Retrigger.QueueStartAnimation(fStartTime);

				pSprite_WinText.SetText(GetNumberOfFreeSpinsAwarded().ToString());
				pSprite_WinText.SetMidPosition(assetMap_TH.cl_Thunderhorn.GetMidPoint(9));
				pSprite_WinText.SetDrawWithinWidth(assetMap_TH.cl_Thunderhorn.GetNewRect(9).w);
				pSprite_WinText.QueueFade(fStartTime + 150.0f, 0.0f, 1.0f, 150.0f);
				
				fStartTime += 3500.0f;
			}
			
			pSprite_Timer.QueueDummyAction(fStartTime, 10.0f);
		}

		/// <summary>
		/// m_i64BonusWinAmount was set for ID 95 in InitBonusTriggered and is added to the
		/// free-spin total here. The count is then hidden, the graphic 150 ms later, and the extra
		/// spins are added.
		/// </summary>
		protected virtual void UpdateFSRetrigger() 
		{
			// NOTE: F. Only continue the game if we are done.
			
			if (pSprite_Timer.ActionsComplete()) 
			{
				m_i64FreeSpinWinAmount += m_i64BonusWinAmount;
				
				// NOTE: F. Hide the retrigger effect
				
				float fStartTime = PhantomUtil.PhantomGetTimeMS();
				
				pSprite_WinText.ClearActionsQueue();
				pSprite_WinText.QueueFadeFromCurrent(fStartTime, 0.0f, 150.0f);
				
				fStartTime += 150.0f;
				
				pSprite_Retrigger.ClearActionsQueue();
				pSprite_Retrigger.QueueFadeFromCurrent(fStartTime, 0.0f, 150.0f);
				pSprite_Retrigger.QueueStopAnimation(fStartTime);
				
				AdjustNumberOfFreeSpins(GetNumberOfFreeSpinsAwarded(), true);
				
				CheckPayoutStatus();
			}
		}
		
		/// <summary>
		/// Timeline from s: the bell rings, the free-spin music fades over 250 ms, and the outro
		/// composition and voice start. The formatted free-spin total fades in at s+1750 and fades
		/// out at s+7250, which is also when the timer fires.
		/// </summary>
		protected virtual void InitFSTally()
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			
			if (!bInstaSpinsEnabled) 
			{
				float fAnimationDuration = assetMap_TH.pAEComp_FSTally.GetAnimationDuration();
				float fFreezeVoiceOverLength = assetMap_TH.pSample_FGOutro.GetSampleLength();
				
				float fTheShieldShowsTime = 7250.0f;
				float fWinTextFadeInDelay = 1750;
				
				// NOTE: Play the bell clip
				if (GetTriggeredBellSample() != null) GetTriggeredBellSample().Play();
				
				pSlotCelebrationManager.StopFreeSpinMusic(SymbolBlink);

				// NOTE: F. Initial positioning
				pSprite_TransitionOut.QueueFadeInSound(fStartTime, SymbolBlink, assetMap_TH.pSample_FGOutro, false, 100);
				pSprite_TransitionOut.QueueFade(fStartTime, 0.0f, 1.0f, 0.0f);
				pSprite_TransitionOut.QueueStartAnimation(fStartTime);
				
				// NOTE: F. Concurrent tally up
				
				pSprite_WinText.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount, true, (m_iBetPerLine >= 100), true, 1));
				pSprite_WinText.SetMidPosition(assetMap_TH.cl_Thunderhorn.GetMidPoint(9));
				pSprite_WinText.SetDrawWithinWidth(assetMap_TH.cl_Thunderhorn.GetNewRect(9).w);
				pSprite_WinText.QueueFade(fStartTime + fWinTextFadeInDelay, 0.0f, 1.0f, 150.0f);
				
				pSprite_TransitionOut.QueueFadeOutSound(fStartTime + fFreezeVoiceOverLength, SymbolBlink, assetMap_TH.pSample_FGOutro, false);
				pSprite_TransitionOut.QueueStopAnimation(fStartTime + fAnimationDuration);
				pSprite_TransitionOut.QueueFade(fStartTime + fAnimationDuration, 1.0f, 0.0f, 0.0f);
				
				fStartTime += fTheShieldShowsTime;
				
				// NOTE: F. Hide the tally amount after showing it to the player.
				
				pSprite_WinText.QueueFade(fStartTime, 1.0f, 0.0f, 150.0f);
			}

			pSprite_Timer.QueueDummyAction(fStartTime, 1.0f);
		}
		
		/// <summary>
		/// -9997 falls into the catch-all mode of HandleInfoText, which restores the rotating info
		/// text before the base reels come back.
		/// </summary>
		protected virtual void UpdateFSTally() 
		{
			// NOTE: F. Only continue the game if we are done.
			
			if (pSprite_Timer.ActionsComplete()) 
			{
				// NOTE: F. Handle free spin completed infotext.
				
				HandleInfoText(-9997, 0);
				CalibrateNormalSpins();
				
				CheckPayoutStatus();
			}
		}
		
		/// <summary>
		/// Adds a 250 ms pause. Under insta-spins nothing is queued, so UpdateFSTransOut proceeds
		/// as soon as the timer's queue is empty.
		/// </summary>
		protected virtual void InitFSTransOut() {
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			
			if (!bInstaSpinsEnabled) 
			{
				pSprite_Timer.QueueDummyAction(fStartTime, SymbolBlink);
			}
		}
		
		protected virtual void UpdateFSTransOut()
		{
			// NOTE: F. Only continue the game if we are done.
			
			if (pSprite_Timer.ActionsComplete()) 
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Hides and deactivates set 0, randomizes set 1, then shows and activates it. Set 1
		/// therefore never appears with its previous stops.
		/// </summary>
		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			
			pListReelSets.At(0).SetIsActive(false);
			pListReelSets.At(0).SetIsVisible(false);
			
			pListReelSets.At(1).RandomizeReels();
			pListReelSets.At(1).SetIsVisible(true);
			pListReelSets.At(1).SetIsActive(true);
		}

		/// <summary>
		/// Wild overlays belong to free-spin reel positions, so they are dropped before set 0 is
		/// shown again.
		/// </summary>
		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			
			pSprites_WildOverlays.Clear();
			
			pListReelSets.At(1).SetIsActive(false);
			pListReelSets.At(1).SetIsVisible(false);

			pListReelSets.At(0).SetIsVisible(true);
			pListReelSets.At(0).SetIsActive(true);
		}
		#endregion


		#region Assets - Graphics - Durations

		protected override float GetTransitionOutOfFreeSpinsFadeDuration()
		{
			return 10.0f;
		}
		
		/// <summary>
		/// IDs 92 and 93 show no triggered delay, and the other listed IDs use 10 ms. An unlisted
		/// ID waits 3000 ms, or 10 ms under insta-spins.
		/// </summary>
		protected virtual float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			switch(iBonusID)
			{
				case 92:
					return 0.0f;
				case 93:
					return 0.0f;
				case 94:
					return 10.0f;
				case 95:
					return 10.0f;
				case 97:
					return 10.0f;
				case 98:
					return 10.0f;
				case 96:
					return 10.0f;
				default:
					return bInstaSpinsEnabled ? 10.0f : 3000.0f;
			}
		}
		
		/// <summary>
		/// Every listed bonus transitions out in 10 ms; unlisted IDs follow the same 3000/10 ms
		/// rule as the triggered time.
		/// </summary>
		protected virtual float GetTimeToTransitionOutOfForBonus(int iBonusID)
		{
			switch(iBonusID)
			{
				case 92:
					return 10.0f;
				case 93:
					return 10.0f;
				case 94:
					return 10.0f;
				case 95:
					return 10.0f;
				case 97:
					return 10.0f;
				case 98:
					return 10.0f;
				case 96:
					return 10.0f;
				default:
					return bInstaSpinsEnabled ? 10.0f : 3000.0f;
			}
		}
		
		#endregion


		#region Assets - Graphics - Text

		/// <summary>
		/// Credit mode formats the amount as penny credits; cash mode uses the same money formatter
		/// as the tally. GetBonusPaidText below builds the same string.
		/// </summary>
		public override string GetFreeSpinsPaidText(long credits)
		{
			if (!m_bShowAsCash)
				return "Bonus Pays " + PhantomSlotUtil.GetCreditsString(credits, SlotMachineDenominations.PENNY, m_bShowAsCash, false, !SlotGame.CONFIG_usingCredits, m_iBetPerLine);
			else
				return "Bonus Pays " + HydraUtil.GetMoneyStringFromPennies(credits, true, (m_iBetPerLine >= 100), true, 1);
		}

		public override string GetBonusPaidText(long credits)
		{
			if (!m_bShowAsCash)
				return "Bonus Pays " + PhantomSlotUtil.GetCreditsString(credits, SlotMachineDenominations.PENNY, m_bShowAsCash, false, !SlotGame.CONFIG_usingCredits, m_iBetPerLine);
			else
				return "Bonus Pays " + HydraUtil.GetMoneyStringFromPennies(credits, true, (m_iBetPerLine >= 100), true, 1);
		}

		#endregion
		
		#region Bonus - Free Spins - Trigger / Priority
		
		/// <summary>
		/// Reads the retrigger table during free spins and the initial table otherwise, both keyed
		/// by the bonus symbol count for this spin. A return of 0 means no free spins.
		/// </summary>
		private int GetNumberOfFreeSpinsAwarded()
		{
			if (m_bDoingFreeSpins)
			{
				return (mathModel as ThunderhornHDMathModel).GetNumberOfRetriggerFreeSpins(iNumberOfBonusSymbols);
			}
			
			return (mathModel as ThunderhornHDMathModel).GetNumberOfInitialFreeSpins(iNumberOfBonusSymbols);
		}

		#region Assets - Audio - Bonuses
		
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// The wild multiplier must be final before any bonus is queued, because
			// SetWinningLinesForBonus calls GetTriggerAward, which multiplies by iWildMultiplier.
			DoWildTrigger(); // NOTE: F. Do this after we see all scatters, but before anything else happens.
			
			if (ShouldTriggerFSBonus())
			{
				if (m_bDoingFreeSpins)
				{
					AddRetriggerBonusToQueue(theQueue);
				}
				else
				{
					// The base-game order is trans-in (93) first, then the free-spin round (92),
					// which carries click-to-continue (97) in its own task queue.
					AddTransInBonusToQueue(theQueue);
					AddFreeSpinsBonusToQueue(theQueue);
				}
			}
			
			// Checked on every spin in both modes, after any free-spin bonuses.
			AddFiveOfAKindBonusToQueue(theQueue);
		}
		
		/// <summary>
		/// Free spins end with tally (96) then trans-out (94) only when no spins remain and this
		/// spin did not retrigger. A retrigger on the last spin therefore keeps the round going.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// NOTE: F. What to do after we pay winning lines

			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bRetriggered)
			{
				AddTallyBonusToQueue(theQueue);
				AddTransOutBonusToQueue(theQueue);
			}
		}
		
		#endregion

		/// <summary>
		/// Reached through the delegate attached in InitReelSet, so every reel-set payout in either
		/// mode is scaled by this spin's wild product.
		/// </summary>
		public override int GetMultiplierForPayout()
		{
			return iWildMultiplier;
		}
		
		/// <summary>
		/// Proceeds only if the reels show a dummy win or the scatter count earns a trigger
		/// multiplier. In free spins, each reel 0 to 4 for which GetSymbolRowOnReel(reel, 0)
		/// returns a row above 0 adds a position.
		/// </summary>
		protected virtual void DoWildTrigger() 
		{
			int i;
			HydraReelSet pReelSet = GetAppropriateReelSet();
			PhantomArrayList<WinningLineInfo> winLines = pReelSet.GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);
			
			if (winLines.Size() > 0 || (mathModel as ThunderhornHDMathModel).GetFSTriggerMultiplier(iNumberOfBonusSymbols) > 0)
			{
				if (m_bDoingFreeSpins)
				{
					PhantomArrayList<SlotSymbolPosition> pWildPositions = new PhantomArrayList<SlotSymbolPosition>();
					
					for (i = 0; i < 5; i++)
					{
						int iCenterRow = pReelSet.GetSymbolRowOnReel(i, 0);
						
						if (iCenterRow > 0)
						{
							pWildPositions.Add(new SlotSymbolPosition(i, iCenterRow));
						}
					}
					
					if (pWildPositions.Size() > 0) 
					{
						for (i = 0; i < pWildPositions.Size(); i++)
						{
							// Each position draws its own multiplier from the math model and
							// multiplies it into the running product. For example, positions
							// rolling 2 and 3 leave iWildMultiplier at 6, and HandleInfoText shows
							// 6.
							int iMultiplier = (mathModel as ThunderhornHDMathModel).GetWildMultiplier();
							
							// A cheat value n forces n + 1, so the cheat cycle 1 and 2 gives 2x
							// and 3x. Values 0 and -1 leave the math-model draw in place.
							if (pWildPositions.At(i).reel == 1 && cheat_Wild1Multiplier > 0)
							{
								iMultiplier = cheat_Wild1Multiplier + 1;
							}
							if (pWildPositions.At(i).reel == 2 && cheat_Wild2Multiplier > 0)
							{
								iMultiplier = cheat_Wild2Multiplier + 1;
							}
							if (pWildPositions.At(i).reel == 3 && cheat_Wild3Multiplier > 0)
							{
								iMultiplier = cheat_Wild3Multiplier + 1;
							}
							
							iWildMultiplier *= iMultiplier;
							
							if (!bInstaSpinsEnabled)
							{
								PhantomSprite newSpriteWildOverlay = new PhantomSprite();
								
								// Multiplier 2 gets the 2x composition; any other value gets the
								// 3x one.
								newSpriteWildOverlay.CreateFromAnimatingTileMap((iMultiplier == 2 ? assetMap_TH.pAEComp_Wild2XAnim : assetMap_TH.pAEComp_Wild3XAnim));

								newSpriteWildOverlay.SetFadeLevel(0.0f);
								newSpriteWildOverlay.SetMidPosition(pReelSet.GetSymbolMidPosition(pWildPositions.At(i).reel, pWildPositions.At(i).row));
								
								float fTime = PhantomUtil.PhantomGetTimeMS();
								
								newSpriteWildOverlay.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
								newSpriteWildOverlay.QueueStartAnimation(fTime);
								
								pSprites_WildOverlays.Add(newSpriteWildOverlay);
							}
						}
						
						if (!bInstaSpinsEnabled)
						{
							assetMap_TH.pSample_TreeMult.Play();
							HandleInfoText(-9999, iWildMultiplier);
						}
					}
				}
				else
				{
					// Base game: the tree sound plays at most once per spin, on the first winning
					// line that contains a paying wild.
					if (!bInstaSpinsEnabled)
					{
						for (i = 0; i < winLines.Size(); i++) 
						{
							WinningLineInfo winLine = winLines.At(i);
							
							if (winLine.ContainsAPayingWildSymbol())
							{
								assetMap_TH.pSample_Tree.Play();
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Looks at the first dummy winning line of five or more non-bonus symbols and returns true
		/// only if that line has a symbol of interest on every reel 0 to 4. Later lines are not
		/// checked. For example, five symbols with none on reel 4 give false.
		/// </summary>
		protected virtual bool GetIsFiveOfAKindOnReels()
		{
			HydraReelSet pReelSet = GetAppropriateReelSet();
			PhantomArrayList<WinningLineInfo> winLines = pReelSet.GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);
			
			for (int i = 0; i < winLines.Size(); i++) 
			{
				WinningLineInfo winLine = winLines.At(i);
				
				// NOTE: F. We are looking for a win line that is 5 or higher that isn't a bonus symbol.
 
				if (winLine.winningSymbolCount >= 5 && !winLine.GetWinningHydraSymbol().IsBonusSymbol()) 
				{
					for (int j = 0; j < 5; j++) 
					{
						// NOTE: F. Look for symbols of interest on every reel.

						bool bSymbolOnReelFound = false;
						
						for (int iSymbolOfInterest = 0; !bSymbolOnReelFound && iSymbolOfInterest < winLine.GetSymbolsOfInterestCount(); iSymbolOfInterest++) 
						{
							if (winLine.GetSymbolOfInterest(iSymbolOfInterest).reel == j) 
							{
								bSymbolOnReelFound = true;
							}
						}
						
						if (!bSymbolOnReelFound)
						{
							return false;
						}
					}
					
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Bonus 98 skips triggered text, does not use the payout task queue and shows no payline
		/// info, so only the banner plays.
		/// </summary>
		protected virtual void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// NOTE: F. Five of a kind never has a triggered.
			
			if (GetIsFiveOfAKindOnReels())
			{
				BonusInformation bonus = new BonusInformation();
				
				bonus.eTaskType = BonusRoundTasks.BONUS;
				bonus.iUniqueID = 98;
				bonus.bNeedToShowTriggeredText = false;
				bonus.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonus.iUniqueID);
				bonus.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonus.iUniqueID);
				bonus.m_bUsePayoutTaskQueue = false;

				bonus.bNeedsToShowPaylineInfo = false;
				
				AddBonusToQueue(bonus, theQueue);
			}
		}

		/// <summary>
		/// Bonus 92 carries the awarded spin count. Click-to-continue (97) goes into this bonus's
		/// own m_TaskQueue, so it runs as part of the free-spin round rather than as a sibling
		/// step.
		/// </summary>
		protected virtual void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue) 
		{
			BonusInformation bonus = new BonusInformation();
			
			bonus.bHideHUDItems = false;

			bonus.bNeedsToShowPaylineInfo = true;
			bonus.bNeedToShowTriggeredText = false;
			bonus.eTaskType = BonusRoundTasks.FREE_SPINS;
			bonus.iUniqueID = 92;
			
			bonus.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonus.iUniqueID);
			bonus.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonus.iUniqueID);
			bonus.m_bUsePayoutTaskQueue = true;
			bonus.iFreeSpinCount = GetNumberOfFreeSpinsAwarded();
			bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			AddClickToContinueBonusToQueue(bonus.m_TaskQueue);
			
			// Attaches the scatter line and its trigger award. Because bNeedsToShowPaylineInfo is
			// true, the line is also added to the reel set whenever the award is above 0.
			SetWinningLinesForBonus(bonus, GetAppropriateReelSetID());
			
			AddBonusToQueue(bonus, theQueue);
		}
		
		protected virtual void AddClickToContinueBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonus = new BonusInformation();
			
			bonus.bHideHUDItems = false;

			bonus.bNeedsToShowPaylineInfo = false;
			bonus.bNeedToShowTriggeredText = false;
			bonus.eTaskType = BonusRoundTasks.BONUS;
			bonus.iUniqueID = 97;
			
			bonus.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonus.iUniqueID);
			bonus.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonus.iUniqueID);
			bonus.m_bUsePayoutTaskQueue = false;
			bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			
			AddBonusToQueue(bonus, theQueue);
		}

		/// <summary>
		/// Setting bRetriggered here, while the queue is built, makes AddPostPayBonusRoundsToQueue
		/// skip the tally and trans-out for this spin.
		/// </summary>
		protected virtual void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// NOTE: F. We are retriggering, do not run payment response for free spins over.

			bRetriggered = true;
			
			BonusInformation bonus = new BonusInformation();
			
			bonus.bHideHUDItems = false;
			
			bonus.bNeedsToShowPaylineInfo = true;
			bonus.bNeedToShowTriggeredText = false;
			bonus.eTaskType = BonusRoundTasks.BONUS;
			bonus.iUniqueID = 95;
			
			bonus.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonus.iUniqueID);
			bonus.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonus.iUniqueID);
			bonus.m_bUsePayoutTaskQueue = false;
			bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					
			SetWinningLinesForBonus(bonus, GetAppropriateReelSetID());
			
			AddBonusToQueue(bonus, theQueue);
		}
		
		protected virtual void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonus = new BonusInformation();
			
			bonus.bHideHUDItems = false;
			bonus.bNeedsToShowPaylineInfo = false;
			bonus.bNeedToShowTriggeredText = false;
			bonus.eTaskType = BonusRoundTasks.BONUS;
			bonus.iUniqueID = 93;
			
			bonus.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonus.iUniqueID);
			bonus.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonus.iUniqueID);
			bonus.m_bUsePayoutTaskQueue = false;
			bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					
			AddBonusToQueue(bonus, theQueue);
		}
		
		protected virtual void AddTallyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonus = new BonusInformation();
			
			bonus.bHideHUDItems = false;
			bonus.bNeedsToShowPaylineInfo = false;
			bonus.bNeedToShowTriggeredText = false;
			bonus.eTaskType = BonusRoundTasks.BONUS;
			bonus.iUniqueID = 96;
			
			bonus.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonus.iUniqueID);
			bonus.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonus.iUniqueID);
			bonus.m_bUsePayoutTaskQueue = false;
			bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					
			AddBonusToQueue(bonus, theQueue);
		}		
		
		protected virtual void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonus = new BonusInformation();
			
			bonus.bHideHUDItems = false;
			bonus.bNeedsToShowPaylineInfo = false;
			bonus.bNeedToShowTriggeredText = false;
			bonus.eTaskType = BonusRoundTasks.BONUS;
			bonus.iUniqueID = 94;
			
			bonus.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonus.iUniqueID);
			bonus.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonus.iUniqueID);
			bonus.m_bUsePayoutTaskQueue = false;
			bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			
			AddBonusToQueue(bonus, theQueue);
		}

		/// <summary>
		/// Any award above 0 spins triggers, in both the initial and the retrigger table.
		/// </summary>
		protected virtual bool ShouldTriggerFSBonus()
		{
			return GetNumberOfFreeSpinsAwarded() > 0;
		}

		#region Bonus - Free Spins - Lines of Interest
		
		/// <summary>
		/// Scans rows 1 through the visible-row count on every reel; row 0 is skipped, so 3 visible
		/// rows means rows 1, 2 and 3. Every bonus symbol is added as a symbol of interest. The
		/// line always replaces pBonusInfo.line, but it joins the reel set's winning lines only if
		/// it pays and the bonus shows payline info.
		/// </summary>
		protected virtual void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetID)
		{
			PhantomArrayList<HydraSymbol> winningSymbols = new PhantomArrayList<HydraSymbol>();
			HydraSymbol pFirstWinningSymbol = null;
			
			HydraReelSet pReelSet = pListReelSets.At(iSetID);
			
			int reel, row;
			WinningLineInfo line = new WinningLineInfo();
			
			line.winningLineType = pBonusInfo.line.winningLineType;
			
			for (reel = 0; reel < pReelSet.GetNumberOfReels(); reel++) 
			{
				for (row = 1; row < pReelSet.GetNumberOfVisibleRowsForReel(reel) + 1 ; row++) 
				{
					pFirstWinningSymbol = pReelSet.GetHydraSymbolImage(reel, row);
					
					// NOTE: F. It's a free spins / scatter bonus symbol.
					
					if (pFirstWinningSymbol.IsBonusSymbol() && ShouldTriggerFSBonus()) 
					{
						line.AddSymbolOfInterest(reel, row);
						line.SetWinningHydraSymbol(pFirstWinningSymbol);
						winningSymbols.Add(pFirstWinningSymbol);
					}
				}
			}
			
			line.winningSymbolCount = winningSymbols.Size();
			line.SetSymbolsInPayline(winningSymbols);
			line.creditsWon = GetTriggerAward();
			
			if (line.creditsWon > 0 && pBonusInfo.bNeedsToShowPaylineInfo) 
			{
				pReelSet.AddWinningLine(line);
			}
			
			pBonusInfo.line = line;
		}
		
		#endregion
		#endregion
		
		#region Game Loop Event Handlers
		
		/// <summary>
		/// Counts bonus symbols (index 12) on the reel that just landed. The count is added after
		/// the sound decision, so the sample alternates between entries 0 and 1 by the running
		/// total.
		/// </summary>
		public virtual void CheckForBonusLanding(int reelSetID, int reelID) 
		{
			int iSymbolCount = pListReelSets.At(reelSetID).GetNumberOfSymbolsOnReel(reelID, 12);
			
			// The hit sound plays only while a trigger is still reachable. With one bonus already
			// counted, reel 3 gives 3 - 1 = 2, which is below 3, so it plays; reel 4 gives 3,
			// which is not below 3, so it stays silent.
			if (!bInstaSpinsEnabled && iSymbolCount > 0 && reelID - iNumberOfBonusSymbols < 3) 
			{
				int i = iNumberOfBonusSymbols % 2;
				assetMap_TH.pSamples_BonusHit[i].Play();
			}
			
			iNumberOfBonusSymbols += iSymbolCount;
		}
		#endregion
		
		/// <summary>
		/// Reels stop in a chain: each landing event stops the next reel 150 ms later, and the last
		/// reel stops none.
		/// </summary>
		public override void HandleReelLandedEvent(int reelSetID, int reelID) 
		{
			HydraReelSet pReelSet = GetReelSet(reelSetID);
			
			// NOTE: F. Do some cool stuff if we land a bonus.
			
			CheckForBonusLanding(reelSetID, reelID);

			const float fReelStopDelay = 150.0f;
			
			if (reelID < pReelSet.GetNumberOfReels() - 1)
			{
				pReelSet.StopReel(reelID + 1, fReelStopDelay);
			}
			
			// BUG FIX: THUND-25 Multiple audio samples going off at the same time.
			if (!bInstaSpinsEnabled) assetMap_TH.pSample_ReelStop.Play();
		}

		/// <summary>
		/// The symbol goes off at t, on at t+250, off at t+500 and back on at t+750. The background
		/// at this index is shown from t to t+750 behind it. Insta-spins skips the whole effect.
		/// </summary>
		private void BlinkSymbol(PhantomSprite sprite, float ftime, int index, PhantomPoint position) 
		{
			// NOTE: F. Just flash the sprite passed in, cool ¿no?
			
			if(!bInstaSpinsEnabled) {
			PhantomSprite BackgroundSprite = GetBackgroundSprite(index);
			
			BackgroundSprite.ClearActionsQueue();
			BackgroundSprite.SetMidPosition(position);
			BackgroundSprite.QueueFade(ftime, 0.0f, 1.0f, 0.0f);
			
			sprite.ClearActionsQueue();
			sprite.QueueFade(ftime, 1.0f, 0.0f, 0.0f);
			
			ftime += SymbolBlink;
			
			sprite.QueueFade(ftime, 0.0f, 1.0f, 0.0f);
			
			ftime += SymbolBlink;
			
			sprite.QueueFade(ftime, 1.0f, 0.0f, 0.0f);
			
			ftime += SymbolBlink;
			
			sprite.QueueFade(ftime, 0.0f, 1.0f, 0.0f);
			
			BackgroundSprite.QueueFade(ftime, 1.0f, 0.0f, 0.0f);
			}
		}
		
		/// <summary>
		/// HandleShowWinningLine asks for indexes 0, 1, 2 and so on in order. Each miss therefore
		/// appends the new sprite at exactly the requested index, and the pool grows to the largest
		/// line shown.
		/// </summary>
		private PhantomSprite GetBackgroundSprite(int index)
		{
			// NOTE: F. Make a background sprite for a row / column if we don't have one...
			
			if (pSprites_SymbolBackgrounds.Size() > index) 
			{
				return pSprites_SymbolBackgrounds.At(index);
			} 
			else 
			{
				PhantomSprite pNewBackgroundSprite = new PhantomSprite();
				
				pNewBackgroundSprite.CreateFromPhantomTexture(assetMap_TH.pTexture_SymbolBackground);

				pNewBackgroundSprite.SetFadeLevel(0.0f);
				
				pSprites_SymbolBackgrounds.Add(pNewBackgroundSprite);
				
				return pNewBackgroundSprite;
			}
		}

		/// <summary>
		/// Blinks every symbol of interest in the current line except wilds, index-1 symbols, and
		/// bonus symbols outside free spins. The position within the line selects the background
		/// sprite.
		/// </summary>
		protected override void HandleShowWinningLine(SlotEvent e)
		{
			int i;
			
			float fTime = PhantomUtil.PhantomGetTimeMS();

			SlotEventShowWinningLine winningLineEvent = e as SlotEventShowWinningLine;
			
			WinningLineInfo line = winningLineEvent.winningLines.At(winningLineEvent.currentShowingIndex);
			
			for (i = 0; i < line.symbolsOfInterest.Size(); i++) 
			{
				SlotSymbolPosition pos = line.symbolsOfInterest.At(i);
				
				HydraSymbol pHydraImage = GetAppropriateReelSet().GetHydraSymbolImage(pos.reel, pos.row);

				// NOTE: F. Wilds have a special behavior.
				
				if (!pHydraImage.SymbolIsWild())
				{
					if (!pHydraImage.IsBonusSymbol() || m_bDoingFreeSpins) // NOTE: F. This will show bonus symbols as well...
					{
						if (pHydraImage.GetIndex() != 1)
						{
							BlinkSymbol(pHydraImage.pSprite_Controller, fTime, i, pHydraImage.GetMidPosition());
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Backgrounds are drawn in the pre-symbol layer, so they appear behind the blinking
		/// symbols.
		/// </summary>
		public override void RenderPreSymbolLayer()
		{
			base.RenderPreSymbolLayer();
			
			foreach (PhantomSprite sprite in pSprites_SymbolBackgrounds)
			{
				sprite.Draw();
			}
		}
		
		/// <summary>
		/// Overlays are updated here rather than in UpdateGameObjects, so they only advance while
		/// this layer is rendered.
		/// </summary>
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			
			for (int i = 0; i < pSprites_WildOverlays.Size(); i++)
			{
				pSprites_WildOverlays.At(i).Update();
				pSprites_WildOverlays.At(i).Draw();
			}
		}

		#region Rendering / Animations

		/// <summary>
		/// Draw order sets stacking: the info labels go first and the win text last, on top of
		/// every bonus graphic.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
			// NOTE: F. If we are showing the infotext then it will screw up the paycharts
			
			if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
			{
				pInfoText_Base.Update();
				pInfoText_Base.Draw();
			}
			
			// INFO TEXTS
			
			pSprite_FSRemaining.Update();
			pSprite_FSRemaining.Draw();
			pSprite_FSRemainingText.Update();
			pSprite_FSRemainingText.Draw();
			pSprite_WinMultiplier.Update();
			pSprite_WinMultiplier.Draw();
			pSprite_WinMultiplierText.Update();
			pSprite_WinMultiplierText.Draw();
			
			pSprite_FiveOfAKind.Update();
			pSprite_FiveOfAKind.Draw();
			
			pSprite_ClickToContinue.Update();
			pSprite_ClickToContinue.Draw();
			
			pSprite_TransitionIn.Update();
			pSprite_TransitionIn.Draw();

			pSprite_TransitionOut.Update();
			pSprite_TransitionOut.Draw();
			
			pSprite_Retrigger.Update();
			pSprite_Retrigger.Draw();

			pSprite_WinText.Update();
			pSprite_WinText.Draw();
		}		
		
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			
			RenderGameLayers();
		}
		
		#endregion
		
		#region Updates
		
		/// <summary>
		/// Every bonus Update method polls pSprite_Timer, so it must advance each frame for bonus
		/// steps to finish. The blink backgrounds are advanced here too.
		/// </summary>
		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

			// NOTE: F. Remember to do this even when the game is paused.
			pSprite_Timer.Update();
			
			foreach (PhantomSprite Sprite in pSprites_SymbolBackgrounds)
			{
				Sprite.Update();
			}
		}
		
		#endregion
		
		/* Cheats... */
		
		private int cheat_BonusSymbolCount = -1;
		/// <summary>
		/// The cheat counters start at -1, so the first handler call in InitCheatWindow brings each
		/// to 0.
		/// </summary>
		private int cheat_WildSymbolCount = -1;
		private int cheat_Wild1Multiplier = -1;
		private int cheat_Wild2Multiplier = -1;
		private int cheat_Wild3Multiplier = -1;
		
		private int cheat_BonusSymbolIndex;
		private int cheat_WildSymbolIndex;
		private int cheat_Wild1Index;
		private int cheat_Wild2Index;
		private int cheat_Wild3Index;
		
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			
			// Stops for 2 reel sets × 5 reels. In both sets, reels 0, 2 and 4 are forced to land a
			// bonus symbol (index 12) and reels 1 and 3 get random stops.
			int[][][] stops = HydraUtil.CreateActiveReelStops(2, 5);
			
			HydraReelSet Reels = null;
			
			Reels = pListReelSets.At(0);
			
			stops[0][0][0] = Reels.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(12);
			stops[0][1][0] = Reels.GetReel(1).GetRandomReelStop();
			stops[0][2][0] = Reels.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(12);
			stops[0][3][0] = Reels.GetReel(3).GetRandomReelStop();
			stops[0][4][0] = Reels.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(12);
			
			Reels = pListReelSets.At(1);
			
			stops[1][0][0] = Reels.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(12);
			stops[1][1][0] = Reels.GetReel(1).GetRandomReelStop();
			stops[1][2][0] = Reels.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(12);
			stops[1][3][0] = Reels.GetReel(3).GetRandomReelStop();
			stops[1][4][0] = Reels.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(12);
			
			pCheatWindow.ActivateFreeSpinCheat(stops);
			
			// Each custom button is added and its index stored, then its handler is called once
			// with null. That sets the first label without applying any reel stops.
			pCheatWindow.AddCustomCheat("", Cheat_BonusSymbols, true);
			cheat_BonusSymbolIndex = pCheatWindow.GetLastCustomButtonIndex();
			Cheat_BonusSymbols(null);
			
			pCheatWindow.AddCustomCheat("", Cheat_WildSymbols, true);
			cheat_WildSymbolIndex = pCheatWindow.GetLastCustomButtonIndex();
			Cheat_WildSymbols(null);
			
			pCheatWindow.AddCustomCheat("", Cheat_Wild1, true);
			cheat_Wild1Index = pCheatWindow.GetLastCustomButtonIndex();
			Cheat_Wild1(null);
			
			pCheatWindow.AddCustomCheat("", Cheat_Wild2, true);
			cheat_Wild2Index = pCheatWindow.GetLastCustomButtonIndex();
			Cheat_Wild2(null);
			
			pCheatWindow.AddCustomCheat("", Cheat_Wild3, true);
			cheat_Wild3Index = pCheatWindow.GetLastCustomButtonIndex();
			Cheat_Wild3(null);
			
			pCheatWindow.AddCustomCheat("Kill Free Spins", Cheat_KillFreeSpins, true);
		}
		
		/// <summary>
		/// Cycles through 0 to 5. The first N reels land a bonus symbol, and every other reel is
		/// rerolled until GetSymbolCountOnReel reports no bonus symbol on it. Stops reach the reels
		/// only when a real button event arrives.
		/// </summary>
		private void Cheat_BonusSymbols(ButtonEvent e)
		{
			HydraReelSet Reels = GetAppropriateReelSet();

			int[][] stops = new int[Reels.GetNumberOfReels()][];
			
			pSprites_WildOverlays.Clear();
			
			cheat_BonusSymbolCount++;
			if (cheat_BonusSymbolCount > 5)
				cheat_BonusSymbolCount = 0;
			
			pCheatWindow.SetCheatText(cheat_BonusSymbolIndex, "Bonus Symbols " + cheat_BonusSymbolCount.ToString());
			
			int i = 0;
			while (i < 5)
			{
				stops[i] = new int[1];
				
				if (i < cheat_BonusSymbolCount)
				{
					stops[i][0] = Reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(12);
					Reels.GetReel(i).SetReelPosition(stops[i][0]);
					i++;
				}
				else
				{
					stops[i][0] = Reels.GetReel(i).GetRandomReelStop();
					Reels.GetReel(i).SetReelPosition(stops[i][0]);
					if (Reels.GetReel(i).GetSymbolCountOnReel(12, true) == 0)
						i++;
				}
			}
			
			if (e != null) {
				Reels.CheatAllReels(stops);
				Reels.SetReelsToCheat();
			}			
		}
		
		/// <summary>
		/// Cycles through 0 to 3, placing a wild on reels 1 up to the count, so 2 gives wilds on
		/// reels 1 and 2. Reels 0 and 4, and any reels past the count, are rerolled until
		/// GetSymbolCountOnReel reports no wild on them.
		/// </summary>
		private void Cheat_WildSymbols(ButtonEvent e)
		{
			HydraReelSet Reels = GetAppropriateReelSet();
			int[][] stops = new int[Reels.GetNumberOfReels()][];
			
			pSprites_WildOverlays.Clear();
			
			cheat_WildSymbolCount++;
			if (cheat_WildSymbolCount > 3)
				cheat_WildSymbolCount = 0;
			
			pCheatWindow.SetCheatText(cheat_WildSymbolIndex, "Wild Symbols " + cheat_WildSymbolCount.ToString());
			
			int i = 0;
			while (i < 5)
			{
				stops[i] = new int[1];
				
				if (i <= cheat_WildSymbolCount && i >= 1 && i <= 3)
				{
					stops[i][0] = Reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(0);
					Reels.GetReel(i).SetReelPosition(stops[i][0]);
					i++;
				}
				else
				{
					stops[i][0] = Reels.GetReel(i).GetRandomReelStop();
					Reels.GetReel(i).SetReelPosition(stops[i][0]);
					if (Reels.GetReel(i).GetSymbolCountOnReel(0, true) == 0)
						i++;
				}
			}
			
			if (e != null) { 
				Reels.CheatAllReels(stops);
				Reels.SetReelsToCheat();
			}
		}

		/// <summary>
		/// Cycles through 0, 1 and 2. Values 1 and 2 are shown as x2 and x3, matching the forced
		/// multiplier in DoWildTrigger, and 0 restores the plain label. Cheat_Wild2 and Cheat_Wild3
		/// repeat this for reels 2 and 3.
		/// </summary>
		private void Cheat_Wild1(ButtonEvent e)
		{
			cheat_Wild1Multiplier += 1;
			if (cheat_Wild1Multiplier > 2)
			{
				cheat_Wild1Multiplier = 0;
			}
			string cheatText = (cheat_Wild1Multiplier + 1).ToString();
			if (cheat_Wild1Multiplier > 0)
			{
				pCheatWindow.SetCheatText(cheat_Wild1Index, "Wild 1 x" + cheatText);
				pCheatWindow.SetCheatTextColor(cheat_Wild1Index, true);
			}
			else
			{
				pCheatWindow.SetCheatText(cheat_Wild1Index, "Wild 1");
				pCheatWindow.SetCheatTextColor(cheat_Wild1Index, false);
			}
		}
		
		private void Cheat_Wild2(ButtonEvent e)
		{
			cheat_Wild2Multiplier += 1;
			if (cheat_Wild2Multiplier > 2)
			{
				cheat_Wild2Multiplier = 0;
			}
			string cheatText = (cheat_Wild2Multiplier + 1).ToString();
			if (cheat_Wild2Multiplier > 0)
			{
				pCheatWindow.SetCheatText(cheat_Wild2Index, "Wild 2 x" + cheatText);
				pCheatWindow.SetCheatTextColor(cheat_Wild2Index, true);
			}
			else
			{
				pCheatWindow.SetCheatText(cheat_Wild2Index, "Wild 2");
				pCheatWindow.SetCheatTextColor(cheat_Wild2Index, false);
			}
		}
		
		private void Cheat_Wild3(ButtonEvent e)
		{
			cheat_Wild3Multiplier += 1;
			if (cheat_Wild3Multiplier > 2)
			{
				cheat_Wild3Multiplier = 0;
			}
			string cheatText = (cheat_Wild3Multiplier + 1).ToString();
			if (cheat_Wild3Multiplier > 0)
			{
				pCheatWindow.SetCheatText(cheat_Wild3Index, "Wild 3 x" + cheatText);
				pCheatWindow.SetCheatTextColor(cheat_Wild3Index, true);
			}
			else
			{
				pCheatWindow.SetCheatText(cheat_Wild3Index, "Wild 3");
				pCheatWindow.SetCheatTextColor(cheat_Wild3Index, false);
			}
		}

		private void Cheat_KillFreeSpins(ButtonEvent e)
		{
			// Leaves one free spin remaining.
			SetNumberOfFreeSpins(1);
		}
	}
}
