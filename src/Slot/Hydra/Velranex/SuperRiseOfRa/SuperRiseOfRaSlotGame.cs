/*
 * Runs a five-reel slot game with two reel sets: set 0 for base spins and set 1 for free spins.
 * Setup builds symbols, reels, sprites, infotexts and celebrations, then each frame updates and
 * draws them in fixed layers. After each spin, the pre-pay and post-pay hooks queue numbered bonus
 * rounds. These cover expanding wilds around obelisk symbols, a pick screen that sets the free
 * spin count and multiplier, retriggers, a red envelope jackpot and the tally and transition out
 * of free spins. InitBonus and UpdateBonus route each queued ID to its handler, and most handlers
 * wait on the shared timer sprite before calling CheckPayoutStatus to move on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using RENNOTIA.Foundation.Slot.Hydra.Velranex;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRiseOfRa
{
	public class SuperRiseOfRaSlotGame : HydraReelSlotGame {
		private SuperRiseOfRaAssetMap assetMap_SRoR;
		private HydraVelranexAssetMap assetMap_Velranex;
		/// <summary>
		/// Symbol table indexed by symbol ID (0–22), shared by both reel sets; the special IDs set
		/// up in InitSymbolLists are the ones the bonus checks test for.
		/// </summary>
		private HydraSymbol[] pSymbols_Base;

		/// <summary>
		/// Current substate of the free spins pick bonus (1 intro, 2 setup, 3 wait, 4 end); -1
		/// means no substate is running.
		/// </summary>
		private int					iBonusSubstate = -1;
		/// <summary>
		/// Counts how far the scatter anticipation chain has got across reels as they land; reset
		/// to -1 when the last reel lands.
		/// </summary>
		private int					iBonusAnt = -1;
		/// <summary>
		/// Time in ms the free spins tally takes to count up on the transition-out screen.
		/// </summary>
		private float				fTallyDuration = 5000;

		/// <summary>
		/// Holds no image; dummy actions queued on it act as timers, and bonus update methods poll
		/// ActionsComplete to know when a wait is over.
		/// </summary>
		private PhantomSprite 		pSprite_BonusTimer;
		/// <summary>
		/// Pool of wild-explosion particle clones; each expanding wild overlay takes the next entry
		/// by index.
		/// </summary>
		private PhantomArrayList<PhantomSprite> pList_ParticleSprites;

		private HydraInfotext		pInfoTextBaseLeft;
		private HydraInfotext		pInfoTextBaseRight;
		private HydraInfotext		pInfoTextFSLeft;
		private HydraInfotext		pInfoTextFSRight;

		private PhantomSprite		pSprite_FSTallyText;
		private PhantomSprite		pSprite_JackpotTallyText;

		private PhantomSprite		pSprite_ReelFrame;
		private PhantomSprite		pSprite_FSReelFrame;

		private PhantomSprite		pSprite_TransitionOpen;
		private PhantomSprite		pSprite_TransitionClose;
		private PhantomSprite		pSprite_DustParticle;
		private PhantomSprite		pSprite_FSPickBackground;
		/// <summary>
		/// Holds no image; used only to schedule sounds to play or stop at given times.
		/// </summary>
		private PhantomSprite		pSprite_Sounds;

		private PhantomSprite		pSprite_InfotextMultiplier;
		private PhantomSprite		pSprite_FSJewel;
		private PhantomSprite		pSprite_Retrigger;
		private PhantomSprite		pSprite_Jackpot;
		private PhantomSprite		pSprite_RedRainParticle;
		private PhantomSprite		pSprite_FollowFlameParticle;
		private PhantomSprite		pSprite_FollowFlame2Particle;
		private PhantomSprite		pSprite_FireWorksSplashParticle;
		private PhantomSprite		pSprite_FireWorksParticle;

		private PhantomSprite[]		pSprite_RedEnvelopes;

		private PhantomColor[]		pColors_FSBackgrounds;
		private PhantomSprite[]		pSprites_PickUm;
		private PhantomSprite[]		pSprites_Tally;

		/// <summary>
		/// Counts up the free spins total into pSprite_FSTallyText during the transition-out tally.
		/// </summary>
		private CreditAccumulator	pAccum_FS;

		private int 				iCurrentReelSet;
		/// <summary>
		/// Payout multiplier for free spins, set by the pick and returned by GetMultiplierForPayout
		/// while free spins run.
		/// </summary>
		private int 				iFSPayoutMultiplier;
		/// <summary>
		/// Free spin counts and multipliers per pick button, indexed by the button's event ID
		/// (0–3); entry 2, for example, gives 10 spins at ×3.
		/// </summary>
		private int[]				iFreeSpinCount;
		private int[]				iFreeSpinMultiplier;
		/// <summary>
		/// Snapshots of the 5×5 symbol images taken before wilds expand, one for base and one for
		/// free spins, used by ResetSpinBasedVariables to put the original symbols back.
		/// </summary>
		private int[][]				iSymbolState;
		private int[][]				iSymbolStateFreeSpins;
		/// <summary>
		/// Reel set ID (0 or 1) where wilds last expanded; -1 until the first expansion.
		/// </summary>
		private int					iWildsExpandedInReelSet = -1;

		/// <summary>
		/// Rows of the last left-group and right-group red envelope symbols found by
		/// DidRedEnvelopeSymbolsLandOnReels; InitRedEnvelopeBonus places the envelope animations on
		/// these rows.
		/// </summary>
		private int					iRowIndexL;
		private int					iRowIndexR;

		private bool				bIsInfotextActionQueued;
		private bool				bIsInfotextToBeEnabled;
		/// <summary>
		/// Set when a retrigger is queued this spin so the post-pay queue does not add the
		/// transition out of free spins.
		/// </summary>
		private bool				bDidRetrigger;
		/// <summary>
		/// Set when reel 0 lands with symbol 19, so that reel 4 can play the second red envelope
		/// anticipation sound.
		/// </summary>
		private bool				bShouldAnticipateForRedEnv;
		/// <summary>
		/// Mark that base or free spin wilds expanded, so the next ResetSpinBasedVariables restores
		/// the saved symbols.
		/// </summary>
		private bool				bExpandingWildsHappened;
		private bool				bExpandingWildsHappenedFreeSpins;

		/// <summary>
		/// Four pick buttons, disabled until the pick wait substate; each button's event ID is its
		/// array index.
		/// </summary>
		private HydraPhantomButton[]	pButtons_FSPicks;

		/// <summary>
		/// Aura animations for positions about to turn wild in the current expansion; cleared once
		/// the symbols are converted.
		/// </summary>
		private Dictionary<SlotSymbolPosition, PhantomSprite>	pDict_SymbolPositionsToBecomeWild;
		/// <summary>
		/// Same positions as above but only from base spins; kept through free spins so the base
		/// wilds can be reapplied when free spins end.
		/// </summary>
		private Dictionary<SlotSymbolPosition, PhantomSprite>	pDict_SymbolPositionsToBecomeWildBaseOnly;
		/// <summary>
		/// Overlays showing each wild's replacement symbol, one dictionary for base and one for
		/// free spins; faded out at each spin reset and animated when their payline is shown.
		/// </summary>
		private Dictionary<SlotSymbolPosition, PhantomSprite>	pDict_WildOverlays;
		private Dictionary<SlotSymbolPosition, PhantomSprite>	pDict_WildOverlaysFreeSpins;

		public SuperRiseOfRaSlotGame() {
		}

		public override string GetSlotName() {
			return "Super Rise Of Ra";
		}

		public override void InitPhantomTextures() {
			base.InitPhantomTextures();
		}

		protected override void InitializeAssetMaps() {
			base.InitializeAssetMaps();

			// Both maps are built from the same atlas and registered so the base class manages
			// them with its own maps.
			assetMap_SRoR   = new SuperRiseOfRaAssetMap( atlas );
			assetMap_Velranex = new HydraVelranexAssetMap( atlas );

			assetMapManager.Add( assetMap_SRoR );
			assetMapManager.Add( assetMap_Velranex );
		}

		public override void InitMathModel() {
			base.InitMathModel();

			// The math loader comes from the game's asset map, so asset maps must exist before
			// this runs; InitSymbolLists and InitReelSets cast this model.
			mathModel = new SuperRiseOfRaMathModel();
			mathModel.SetMathLoader(assetMap_SRoR.pMaths);
			mathModel.InitMathVars();
		}

		protected override void InitSymbolLists() {
			base.InitSymbolLists();
			// Feature bet amount added on top of the line bet; scatter pays include it (see
			// DoesScatterIncludeFeatureBet).
			m_iFeatureBet = 15;
	
			pSymbols_Base = new HydraSymbol[23];
			HydraPhantomMathModel pMath = (HydraPhantomMathModel) mathModel;
			// Every symbol gets the same width and height, taken from one coordinate rect.
			PhantomRect pOverridenSymbolDimensions = assetMap_SRoR.pCoords.GetRect(18);
			for (int i = 0; i < pSymbols_Base.Length; i++) {
				// Symbols that have an AE composition are built with no animation list; the
				// composition becomes their animation unless the ID is a wild, whose animation is
				// shown through overlays instead.
				if (assetMap_SRoR.pAEComps_Symbols[i] != null) {
					pSymbols_Base[i] = new HydraSymbol(i, null, pOverridenSymbolDimensions.w, pOverridenSymbolDimensions.h);

					if (!IsWildID(i)) {
						pSymbols_Base[i].SetAECompAsSymbolAnimation(assetMap_SRoR.pAEComps_Symbols[i]);
					}
				} else {
					pSymbols_Base[i] = new HydraSymbol(i, assetMap_SRoR.pAnims_Symbols[i], 
						pOverridenSymbolDimensions.w, pOverridenSymbolDimensions.h);
				}

				// Base pays come from the math model; the scatter symbol's pay is replaced just
				// below.
				pSymbols_Base[i].SetSymbolPay(pMath.GetHydraSymbolPays(i));
			}

			// Scatter - Bonus
			pSymbols_Base[15].SetRenderBehavior(true, true);
			// Symbol 15 is the only symbol flagged as a bonus symbol, which
			// AddBonusSymbolsToBonusInfoWinningLine relies on.
			pSymbols_Base[15].SetIsScatterSymbol(true);
			pSymbols_Base[15].SetIsBonusSymbol(true);
			pSymbols_Base[15].SetWildBehavior(false, false);
			pSymbols_Base[15].SetSymbolPay(((SuperRiseOfRaMathModel) mathModel).GetScatterPay());
			
			// Golden Idol [Anyways to 1]
			pSymbols_Base[16].SetRenderBehavior(true, true);
			// Each AddAnyPaySymbol call links a symbol to another ID it pays as; 16 and 12 pair
			// both ways, as do 17 and 13.
			pSymbols_Base[16].AddAnyPaySymbol(12);
			pSymbols_Base[12].AddAnyPaySymbol(16);

			// Statue of Guarding Sphinx [Anyways to 2]
			pSymbols_Base[17].SetRenderBehavior(true, true);
			pSymbols_Base[17].AddAnyPaySymbol(13);
			pSymbols_Base[13].AddAnyPaySymbol(17);

			// Necklace of Life [Anyways to 3]
			pSymbols_Base[18].SetRenderBehavior(true, true);
			pSymbols_Base[18].AddAnyPaySymbol(14);
			pSymbols_Base[14].AddAnyPaySymbol(18);
			// Symbols 18 and 19 both pair with 14 and with each other.
			pSymbols_Base[18].AddAnyPaySymbol(19);

			// Scarab Beetle [Anyways to 4]
			pSymbols_Base[19].SetRenderBehavior(true, true);
			pSymbols_Base[19].AddAnyPaySymbol(14);
			pSymbols_Base[14].AddAnyPaySymbol(19);
			pSymbols_Base[19].AddAnyPaySymbol(18);

			// Wild-Red Envelope
			pSymbols_Base[21].SetRenderBehavior(true, true);
			// The wild IDs set up here (21, 22, 20, 0) match IsWildID and the results of
			// GetWildReplacementSymbolId.
			pSymbols_Base[21].SetWildBehavior(true, true);

			// Wild-None
			pSymbols_Base[22].SetRenderBehavior(true, true);
			pSymbols_Base[22].SetWildBehavior(true, true);

			// Expanding Wild - Scatter Pay
			pSymbols_Base[20].SetRenderBehavior(true, true);
			// Symbol 20 is both wild and scatter, so it counts with symbol 15 in
			// DidBonusSymbolLandOnReels and AddScatterPayWinningLine.
			pSymbols_Base[20].SetWildBehavior(true, true);
			pSymbols_Base[20].SetIsScatterSymbol(true);
	
			// Wild - Radiating Wild
			pSymbols_Base[0].SetRenderBehavior(true, true);
			pSymbols_Base[0].SetWildBehavior(true, true);
		}
		
		/// <summary>
		/// Makes the base class include the feature bet in the bet that scatter pays are multiplied
		/// by.
		/// </summary>
		public override bool DoesScatterIncludeFeatureBet() {
			return true;
		}

		protected override void InitReelSets() {
			base.InitReelSets();

			HydraPhantomMathModel pMath = (HydraPhantomMathModel) mathModel;

			// Both reel sets share symbols, payline shapes and colours and differ only in the reel
			// probabilities the math model gives for set 0 and set 1.
			InitReelSet( 0, m_iBetPerLine, pSymbols_Base,
						 assetMap_SRoR.pPaylineData.GetPaylineShapes(), assetMap_SRoR.pPaylineData.GetPaylineColors(),
						 pMath.GetReelProbsForSet(0) );

			InitReelSet( 1, m_iBetPerLine, pSymbols_Base,
						 assetMap_SRoR.pPaylineData.GetPaylineShapes(), assetMap_SRoR.pPaylineData.GetPaylineColors(),
						 pMath.GetReelProbsForSet(1) );	
		}

		protected override void InitReelSet( int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs ) {
			base.InitReelSet( reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs );

			// Builds this game's own reel set after the base call and wires the landing,
			// multiplier and payline-multiplier callbacks back into this class.
			HydraReelSet pReelSet = new HydraReelSet();
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.AttachPaylineUsesMultiplierForPayoutDelegate(PaylineUsesMultiplierForPayout);
			pReelSet.SetReelSetID( reelSetID );
			pReelSet.AttachPaylineShapes( paylines );
			pReelSet.AttachPaylineColors( paylineColors );
			pReelSet.SetBetPerLine( betPerLine );
			pReelSet.SetPaylinesBetCount( m_iPaylinesBetCount );

			HydraSlotReel pReel;
			// Reel i takes its rect from this table, so reel 0 uses coordinate 17 and reel 4 uses
			// coordinate 13.
			int[] iReelInverseOrder = { 17, 16, 15, 14, 13 };
			for (int i = 0; i < 5; i++) {
				PhantomRect pRealCoords = assetMap_SRoR.pCoords.GetRect(iReelInverseOrder[i]);
				// A second clip rect that keeps the reel's vertical bounds but uses x 0 and width
				// 1.
				PhantomRect pTruncatedBoundsToPreventAntiCheat = new PhantomRect(0f, pRealCoords.y, 1f, pRealCoords.h);
				pReel = new HydraSlotReel(i, symbols, reelProbs[i], 4, pRealCoords, true);
				pReel.SetSecondaryClipRect(pTruncatedBoundsToPreventAntiCheat);
				// Reels 0–3 share one stop sound and reel 4 plays another.
				pReel.SetReelStopSound(i < 4 ? assetMap_SRoR.pSample_ST_BG_ReelStop1_4 : assetMap_SRoR.pSample_ST_BG_ReelStop5);
				pReelSet.Add(pReel);
			}

			pReelSet.AttachPaylineRenderer(new HydraPaylineRenderer(null, null));
			// Only set 0 starts active, visible and broadcasting line info; CalibrateFreeSpins and
			// CalibrateNormalSpins swap these flags.
			pReelSet.SetIsActive(reelSetID == 0);
			pReelSet.SetIsVisible(reelSetID == 0);
			pReelSet.SetDoBroadcastLineInfo(reelSetID == 0);

			pReelSet.Init();

			// Sets go into pListReelSets in call order, so set 0 and set 1 sit at list index 0 and
			// 1.
			pListReelSets.Add( pReelSet );
		}//end InitReelSet

		public bool PaylineUsesMultiplierForPayout(PhantomArrayList<HydraSymbol> pList_PaylineSymbols, int iPaylineIndex) {
			// Returns false only for payline index -1 during free spins; -1 is the index used for
			// scatter line text, so scatter wins in free spins skip the pick multiplier.
			return (!((iPaylineIndex == -1) && (m_bDoingFreeSpins)));
		}

		public override void InitPaycharts() {
			m_pPaychartObject = new HydraPaychart();

			PhantomSprite pPaychartPageSprite;
			PhantomRect ScreenDimensions;
			// Each help page is centred on the centre of a freshly constructed PhantomRect.
			for (int i = 0; i < assetMap_SRoR.pAECompsHelpPages.Length; i++) {
				pPaychartPageSprite = new PhantomSprite();
				pPaychartPageSprite.CreateFromAnimatingTileMap(assetMap_SRoR.pAECompsHelpPages[i]);
				ScreenDimensions = new PhantomRect();
				pPaychartPageSprite.SetMidPosition(ScreenDimensions.Center());
				m_pPaychartObject.AddPaychartPageSprite(pPaychartPageSprite);
			}
		}

		public override void InitInfotexts() {
			// Base infotexts refresh on SPIN_ENDED; the free spin ones have one sprite each and
			// start disabled until the pick setup substate enables them.
			pInfoTextBaseLeft = new HydraInfotext(1, 3);
			pInfoTextBaseLeft.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_ENDED);
			pInfoTextBaseRight = new HydraInfotext(1, 3);
			pInfoTextBaseRight.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_ENDED);

			pInfoTextFSLeft = new HydraInfotext(1, 1);
			pInfoTextFSRight = new HydraInfotext(1, 1);

			PhantomSprite pInfoTextSprite;
			// The loop indexes both coordinate arrays and the right texture array with the left
			// array's length, so both texture arrays need at least that many entries, at most two.
			int[] iCoordIndices = new int[] { 4, 6 };
			int[] iCoordIndicesRight = new int[] { 7, 5 };
			for (int i = 0; i < assetMap_SRoR.pTexturesInfoTextBaseLeft.Length; i++) {
                pInfoTextSprite = new PhantomSprite();
                pInfoTextSprite.CreateFromPhantomTexture(assetMap_SRoR.pTexturesInfoTextBaseLeft[i]);
                pInfoTextSprite.SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(iCoordIndices[i]));
                pInfoTextBaseLeft.AddInfotextSpriteAndTransitionDelegates(pInfoTextSprite, null, null);

				pInfoTextSprite = new PhantomSprite();
				pInfoTextSprite.CreateFromPhantomTexture(assetMap_SRoR.pTexturesInfoTextBaseRight[i]);
				pInfoTextSprite.SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(iCoordIndicesRight[i]));
				pInfoTextBaseRight.AddInfotextSpriteAndTransitionDelegates(pInfoTextSprite, null, null);
			}
			
			pInfoTextSprite = new PhantomSprite();
			pInfoTextSprite.CreateFromPhantomTexture(assetMap_SRoR.pTextureInfoTextFSLeft);
			pInfoTextSprite.SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(3));
			pInfoTextFSLeft.AddInfotextSpriteAndTransitionDelegates(pInfoTextSprite, null, null);
			pInfoTextFSLeft.SetEnabled(false);
	
			pInfoTextSprite = new PhantomSprite();
			pInfoTextSprite.CreateFromPhantomTexture(assetMap_SRoR.pTextureInfoTextFSRight);
			pInfoTextSprite.SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(2));
			pInfoTextFSRight.AddInfotextSpriteAndTransitionDelegates(pInfoTextSprite, null, null);
			pInfoTextFSRight.SetEnabled(false);
		}

		public override void InitPhantomSprites() {
			base.InitPhantomSprites();

			// The free spin reel plate uses the pick background composition; OnFSPickSelected
			// tints it with the chosen level's colour.
			spriteReelPlate = new PhantomSprite();
			spriteReelPlate.SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			spriteReelPlate.CreateFromAnimatingTileMap(assetMap_SRoR.pAEComp_SuperRiseofRaUnityLayout_Background_AECompData);

			spriteFreeSpinReelPlate = new PhantomSprite();
			spriteFreeSpinReelPlate.SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			spriteFreeSpinReelPlate.CreateFromAnimatingTileMap(assetMap_SRoR.pAEComp_PickUmBackground_AECompData);
			
			pSprite_ReelFrame = new PhantomSprite();
			pSprite_ReelFrame.SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			pSprite_ReelFrame.CreateFromAnimatingTileMap(assetMap_SRoR.pAEComp_SuperRiseofRaUnityLayout_ReelPlate_AECompData);
			
			pSprite_FSReelFrame = new PhantomSprite();
			pSprite_FSReelFrame.SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			pSprite_FSReelFrame.CreateFromAnimatingTileMap(assetMap_SRoR.pAEComp_SuperRiseofRaUnityLayout_FSReelBackground_AECompData);
			// Most sprites below start fully faded and are shown only by queued fades in the bonus
			// timelines.
			pSprite_FSReelFrame.SetFadeLevel(0f);
			
			pSprite_DustParticle = new PhantomSprite();
			pSprite_DustParticle.CreateFromParticleSystem(assetMap_SRoR.pParticle_TransDust);
			pSprite_DustParticle.SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			pSprite_DustParticle.SetFadeLevel(0f);

			pSprite_TransitionOpen = new PhantomSprite();
			pSprite_TransitionOpen.CreateFromAnimatingTileMap(assetMap_SRoR.pAEComp_SymbolAnimations_TransitionScreenOpen_AECompData);
			pSprite_TransitionOpen.SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			pSprite_TransitionOpen.SetFadeLevel(0f);
			
			pSprite_TransitionClose = new PhantomSprite();
			pSprite_TransitionClose.CreateFromAnimatingTileMap(assetMap_SRoR.pAEComp_SymbolAnimations_TransitionScreenClose_AECompData);
			pSprite_TransitionClose.SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			pSprite_TransitionClose.SetFadeLevel(0f);
			
			pSprite_FSPickBackground = new PhantomSprite();
			pSprite_FSPickBackground.CreateFromAnimatingTileMap(assetMap_SRoR.pAEComp_PickUmBackground_AECompData);
			pSprite_FSPickBackground.SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			pSprite_FSPickBackground.SetFadeLevel(0f);
			
			pSprite_InfotextMultiplier = new PhantomSprite();
			pSprite_InfotextMultiplier.CreateFromTileMap(assetMap_SRoR.pTileMapFSMultiplier);
			pSprite_InfotextMultiplier.SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(20));
			pSprite_InfotextMultiplier.SetFadeLevel(0f);
			
			pSprite_FSJewel = new PhantomSprite();
			pSprite_FSJewel.CreateFromTileMap(assetMap_SRoR.pTileMapFSJewel);
			pSprite_FSJewel.SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(19));
			pSprite_FSJewel.SetFadeLevel(0f);
			
			// Pick sprites 0–3 are the coloured results for buttons 0–3; sprite 4 is the still
			// screen shown while waiting.
			pSprites_PickUm = new PhantomSprite[5];
			pSprites_PickUm[0] = new PhantomSprite();
			pSprites_PickUm[0].CreateFromAnimatingTileMap(assetMap_SRoR.pAEComp_SymbolAnimations_PickUmBlue_AECompData);
			pSprites_PickUm[0].SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			pSprites_PickUm[0].SetFadeLevel(0f);
			pSprites_PickUm[1] = new PhantomSprite();
			pSprites_PickUm[1].CreateFromAnimatingTileMap(assetMap_SRoR.pAEComp_SymbolAnimations_PickUmGreen_AECompData);
			pSprites_PickUm[1].SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			pSprites_PickUm[1].SetFadeLevel(0f);
			pSprites_PickUm[2] = new PhantomSprite();
			pSprites_PickUm[2].CreateFromAnimatingTileMap(assetMap_SRoR.pAEComp_SymbolAnimations_PickUmPurple_AECompData);
			pSprites_PickUm[2].SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			pSprites_PickUm[2].SetFadeLevel(0f);
			pSprites_PickUm[3] = new PhantomSprite();
			pSprites_PickUm[3].CreateFromAnimatingTileMap(assetMap_SRoR.pAEComp_SymbolAnimations_PickUmYellow_AECompData);
			pSprites_PickUm[3].SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			pSprites_PickUm[3].SetFadeLevel(0f);
			pSprites_PickUm[4] = new PhantomSprite();
			pSprites_PickUm[4].CreateFromAnimatingTileMap(assetMap_SRoR.pAEComp_SymbolAnimations_PickUmStill_AECompData);
			pSprites_PickUm[4].SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			pSprites_PickUm[4].SetFadeLevel(0f);

			// Tally sprites play in order: enter, stay, exit (see InitTransOutBonus).
			pSprites_Tally = new PhantomSprite[3];
			pSprites_Tally[0] = new PhantomSprite();
			pSprites_Tally[0].CreateFromAnimatingTileMap(assetMap_SRoR.pAEComp_CelebrationAnimations_TallyEnter_AECompData);
			pSprites_Tally[0].SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			pSprites_Tally[0].SetFadeLevel(0f);
			pSprites_Tally[1] = new PhantomSprite();
			pSprites_Tally[1].CreateFromAnimatingTileMap(assetMap_SRoR.pAEComp_CelebrationAnimations_TallyStay_AECompData);
			pSprites_Tally[1].SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			pSprites_Tally[1].SetFadeLevel(0f);
			pSprites_Tally[2] = new PhantomSprite();
			pSprites_Tally[2].CreateFromAnimatingTileMap(assetMap_SRoR.pAEComp_CelebrationAnimations_TallyExit_AECompData);
			pSprites_Tally[2].SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			pSprites_Tally[2].SetFadeLevel(0f);
			
			PhantomRect pPickUmTallyRect = assetMap_SRoR.pCoords.GetRect(21);
			pSprite_FSTallyText = new PhantomSprite();
			pSprite_FSTallyText.CreateFromText(string.Empty, assetMap_SRoR.pFont_FSFont);
			pSprite_FSTallyText.SetMidPosition(pPickUmTallyRect.Center());
			pSprite_FSTallyText.SetDrawWithinWidth(pPickUmTallyRect.w);
			pSprite_FSTallyText.SetFadeLevel(0f);
			
			// Only given text in InitRedEnvelopeBonus, where CreateFromText sets the jackpot
			// amount.
			PhantomRect pJackpotTallyRect = assetMap_SRoR.pCoords.GetRect(22);
			pSprite_JackpotTallyText = new PhantomSprite();
			pSprite_JackpotTallyText.SetDrawWithinWidth(pJackpotTallyRect.w);
			pSprite_JackpotTallyText.SetFadeLevel(0f);
			
			pSprite_RedRainParticle = new PhantomSprite();
			pSprite_RedRainParticle.CreateFromParticleSystem(assetMap_SRoR.pParticle_RedRain);
			pSprite_RedRainParticle.SetFadeLevel(0f);
			
			pSprite_FollowFlameParticle = new PhantomSprite();
			pSprite_FollowFlameParticle.CreateFromParticleSystem(assetMap_SRoR.pParticle_FollowFlame);
			pSprite_FollowFlameParticle.SetFadeLevel(0f);
			
			pSprite_FollowFlame2Particle = new PhantomSprite();
			// A cloned particle system, so the two flame layers of the jackpot composition each
			// run their own copy.
			pSprite_FollowFlame2Particle.CreateFromParticleSystem(assetMap_SRoR.pParticle_FollowFlame.Clone());
			pSprite_FollowFlame2Particle.SetFadeLevel(0f);
			
			pSprite_FireWorksSplashParticle = new PhantomSprite();
			pSprite_FireWorksSplashParticle.CreateFromParticleSystem(assetMap_SRoR.pParticle_FireWorkSplash);
			pSprite_FireWorksSplashParticle.SetFadeLevel(0f);
			
			pSprite_FireWorksParticle = new PhantomSprite();
			pSprite_FireWorksParticle.CreateFromParticleSystem(assetMap_SRoR.pParticle_FireWorks);
			pSprite_FireWorksParticle.SetFadeLevel(0f);
			
			AnimatingAEComposition pAEComp_Jackpot = assetMap_SRoR.pAEComp_CelebrationAnimations_Jackpot_AECompData;
			// These sprites replace layers of the shared jackpot composition, so fading and
			// starting them in InitRedEnvelopeBonus drives those layers inside pSprite_Jackpot.
			pAEComp_Jackpot.ReplaceLayerWithPhantomSprite(12, pSprite_JackpotTallyText, false);
			pAEComp_Jackpot.ReplaceLayerWithPhantomSprite(8, pSprite_RedRainParticle, false);
			pAEComp_Jackpot.ReplaceLayerWithPhantomSprite(0, pSprite_FollowFlame2Particle, false);
			pAEComp_Jackpot.ReplaceLayerWithPhantomSprite(1, pSprite_FollowFlameParticle, false);
			pAEComp_Jackpot.ReplaceLayerWithPhantomSprite(10, pSprite_FireWorksSplashParticle, false);
			pAEComp_Jackpot.ReplaceLayerWithPhantomSprite(13, pSprite_FireWorksParticle, false);
			
			pSprite_Jackpot = new PhantomSprite();
			pSprite_Jackpot.CreateFromAnimatingTileMap(pAEComp_Jackpot);
			pSprite_Jackpot.SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
			pSprite_Jackpot.SetFadeLevel(0f);

			// Twenty clones, one per expanding wild overlay; CreateAndAnimateExpandingWildOverlay
			// takes them by index.
			int iNumParticles = 20;
			pList_ParticleSprites = new PhantomArrayList<PhantomSprite>( iNumParticles );
			for( int i = 0; i < iNumParticles; i++ ) {
				// Wild spark
				PhantomSprite pParticle = new PhantomSprite();
				pParticle.CreateFromParticleSystem( assetMap_SRoR.pParticle_WildExplode.Clone() );
				pParticle.SetFadeLevel( 0f );
				pList_ParticleSprites.Add( pParticle );
			}

			pDict_WildOverlays = new Dictionary<SlotSymbolPosition, PhantomSprite> ();
			pDict_WildOverlaysFreeSpins = new Dictionary<SlotSymbolPosition, PhantomSprite> ();

			pSprite_Retrigger = new PhantomSprite();
			pSprite_Retrigger.CreateFromParticleSystem(assetMap_SRoR.pParticle_Retrigger);
			// Parked at (2, 2) until InitRetriggerBonus centres it; UpdateRetriggerBonus returns
			// it here.
			pSprite_Retrigger.SetMidPositionXY(2f, 2f);
		}

		public override void UpdateGameObjects() {
			base.UpdateGameObjects();

			// Every sprite is updated each frame whether shown or not, so queued fades, animations
			// and timer actions advance; this needs InitPreAssetVariables, InitPhantomSprites and
			// InitButtons to have created them all.
			pSprite_BonusTimer.Update();

			pInfoTextBaseLeft.Update();
			pInfoTextBaseRight.Update();

			pInfoTextFSLeft.Update();
			pInfoTextFSRight.Update();

			pSprite_ReelFrame.Update();
			pSprite_FSReelFrame.Update();

			pSprite_TransitionOpen.Update();
			pSprite_TransitionClose.Update();
			pSprite_FSPickBackground.Update();

			pSprite_Sounds.Update();
			pSprite_InfotextMultiplier.Update();
			pSprite_FSJewel.Update();
			pSprite_Retrigger.Update();
			pSprite_Jackpot.Update();
			pSprite_FSTallyText.Update();
			pSprite_DustParticle.Update();
			pSprite_JackpotTallyText.Update();
			
			spriteReelPlate.Update();
			spriteFreeSpinReelPlate.Update();
			
			pSprite_RedRainParticle.Update();
			pSprite_FollowFlameParticle.Update();
			pSprite_FollowFlame2Particle.Update();
			pSprite_FireWorksSplashParticle.Update();
			pSprite_FireWorksParticle.Update();

			for (int i = 0; i < 5; i++) {
				pSprites_PickUm[i].Update();
			}

			for (int j = 0; j < pButtons_FSPicks.Length; j++) {
				pButtons_FSPicks[j].Update();
			}

			for (int k = 0; k < 3; k++) {
				pSprites_Tally[k].Update();
			}

			foreach (SlotSymbolPosition key in pDict_SymbolPositionsToBecomeWild.Keys) {
				pDict_SymbolPositionsToBecomeWild[key].Update();
			}

			foreach (SlotSymbolPosition key in pDict_SymbolPositionsToBecomeWildBaseOnly.Keys) {
				pDict_SymbolPositionsToBecomeWildBaseOnly[key].Update();
			}

			for (int l = 0; l < pSprite_RedEnvelopes.Length; l++) {
				pSprite_RedEnvelopes[l].Update();
			}

			for (int m = 0; m < pList_ParticleSprites.Size(); m++) {
				pList_ParticleSprites.At(m).Update();
			}

			foreach (SlotSymbolPosition key in pDict_WildOverlays.Keys) {
				pDict_WildOverlays[key].Update();
			}

			foreach (SlotSymbolPosition key in pDict_WildOverlaysFreeSpins.Keys) {
				pDict_WildOverlaysFreeSpins[key].Update();
			}
		}

		/// <summary>
		/// Later draws cover earlier ones: the base plate and frame over the free spin ones, then
		/// infotexts, the multiplier tile and the jewel.
		/// </summary>
		public override void RenderPreSymbolLayer() {
			base.RenderPreSymbolLayer();

			spriteFreeSpinReelPlate.Draw();
			spriteReelPlate.Draw();
			
			pSprite_FSReelFrame.Draw();
			pSprite_ReelFrame.Draw();
			
			pInfoTextBaseLeft.Draw();
			pInfoTextBaseRight.Draw();

			pInfoTextFSLeft.Draw();
			pInfoTextFSRight.Draw();
			
			pSprite_InfotextMultiplier.Draw();
			
			pSprite_FSJewel.Draw();
		}
	
		public override void RenderSymbolsLayer() {
			base.RenderSymbolsLayer();

			// Wild overlays first so those symbols underneath don't draw over it
			foreach (SlotSymbolPosition key in pDict_WildOverlays.Keys) {
				pDict_WildOverlays[key].Draw();
			}

			foreach (SlotSymbolPosition key in pDict_WildOverlaysFreeSpins.Keys) {
				pDict_WildOverlaysFreeSpins[key].Draw();
			}

			// Aura animations of positions about to turn wild, then the red envelope animations,
			// draw above the symbols.
			foreach (SlotSymbolPosition key in pDict_SymbolPositionsToBecomeWild.Keys) {
				pDict_SymbolPositionsToBecomeWild[key].Draw();
			}

			for (int i = 0; i < pSprite_RedEnvelopes.Length; i++) {
				pSprite_RedEnvelopes[i].Draw();
			}
		}

		public override void RenderGameOverlay() {
			base.RenderGameOverlay();

			// Pick screen, tally and transition sprites draw over everything else, with retrigger
			// and jackpot on top.
			pSprite_FSPickBackground.Draw();
			
			for (int i = 0; i < 5; i++) {
				pSprites_PickUm[i].Draw();
			}
			
			for (int i = 0; i < 3; i++) {
				pSprites_Tally[i].Draw();
			}
			
			pSprite_FSTallyText.Draw();
			
			pSprite_TransitionOpen.Draw();
			pSprite_TransitionClose.Draw();

			pSprite_Retrigger.Draw();
			pSprite_Jackpot.Draw();
		}

		public override void InitPreAssetVariables() {
			base.InitPreAssetVariables();

			// Objects here must exist before assets load because UpdateGameObjects and the spin
			// reset touch them.
			pSprite_Sounds = new PhantomSprite();
			// Colours indexed by pick button ID; index 4 is the neutral tint used during the pick
			// intro.
			pColors_FSBackgrounds = new PhantomColor[] {
				new PhantomColor(2f/255f, 73f/255f, 124f/255f, 1f), // Blue
				new PhantomColor(35f/255f, 111f/255f, 11f/255f, 1f), // Green
				new PhantomColor(73f/255f, 9f/255f, 121f/255f, 1f), // Purple
				new PhantomColor(166f/255f, 131f/255f, 0f/255f, 1f), // Yellow
				new PhantomColor(221f/255f, 151f/255f, 65f/255f, 1f) // None
			};
			
			pSprite_BonusTimer = new PhantomSprite();
			// All 40 paylines are always bet.
			m_iNumberOfPaylines = 40;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = CONFIG_defaultBetPerLine;
			pDict_SymbolPositionsToBecomeWild = new Dictionary<SlotSymbolPosition, PhantomSprite>();
			pDict_SymbolPositionsToBecomeWildBaseOnly = new Dictionary<SlotSymbolPosition, PhantomSprite>();
			pSprite_RedEnvelopes = new PhantomSprite[2];
			pSprite_RedEnvelopes[0] = new PhantomSprite();
			pSprite_RedEnvelopes[1] = new PhantomSprite();
			
			// Multiplier ×1 until a pick sets it.
			iFSPayoutMultiplier = 1;
			iFreeSpinCount = new int[] { 15, 30, 10, 6 };
			iFreeSpinMultiplier = new int[] { 2, 1, 3, 5 };

			// Symbol snapshots start at -1 in every cell until the first wild expansion fills
			// them.
			iSymbolState = new int[5][];
			for (int i = 0; i < 5; i++) {
				iSymbolState[i] = new int[5];
				for (int j = 0; j < 5; j++) {
					iSymbolState[i][j] = -1;
				}
			}

			iSymbolStateFreeSpins = new int[5][];
			for (int i = 0; i < 5; i++) {
				iSymbolStateFreeSpins[i] = new int[5];
				for (int j = 0; j < 5; j++) {
					iSymbolStateFreeSpins[i][j] = -1;
				}
			}
		}

		public override void InitPostAssetVariables() {
			base.InitPostAssetVariables();

			// The accumulator needs the tally text sprite, so it is built after the sprites exist.
			pAccum_FS = new CreditAccumulator(pSprite_FSTallyText);
			pAccum_FS.SetUsesAbbreviatedMoneyString(true);
			pAccum_FS.AttachBangupAndStinger(assetMap_SRoR.pSample_TallyBangup, assetMap_SRoR.pSample_RP_CreditRackStop_01);
		}

		protected override void ResetSpinBasedVariables() {
			base.ResetSpinBasedVariables();

			// Clears the retrigger flag each spin so AddPostPayBonusRoundsToQueue only sees this
			// spin's retrigger.
			bDidRetrigger = false;

			// The base-only wild list is cleared only outside free spins, so base wilds survive
			// the whole free spins round for UpdateTransOutBonus to reapply.
			if (!m_bDoingFreeSpins) {
				pDict_SymbolPositionsToBecomeWildBaseOnly.Clear();
			}
			// Loop through all wild overlays and set them to see-through so we can reveal the symbols underneath.
			foreach (SlotSymbolPosition key in pDict_WildOverlays.Keys) {
				pDict_WildOverlays[key].SetFadeLevel(0f);
			}
			
			foreach (SlotSymbolPosition key in pDict_WildOverlaysFreeSpins.Keys) {
				pDict_WildOverlaysFreeSpins[key].SetFadeLevel(0f);
			}

			// Undoes the last expansion on the reel set it happened in by writing the snapshot
			// symbols back into every 5×5 cell, and clears that set's overlays.
			if (bExpandingWildsHappened || bExpandingWildsHappenedFreeSpins) {
				if (iWildsExpandedInReelSet == 1) {
					pDict_WildOverlaysFreeSpins.Clear();
					bExpandingWildsHappenedFreeSpins = false;
					for (int i = 0; i < 5; i++) {
						for (int j = 0; j < 5; j++) {
							SetSymbolType(1, i, j, iSymbolStateFreeSpins[i][j]);
						}
					}
				} else {
					// Any case other than set 1, including -1 or 0, restores the base reel set
					// from the base snapshot.
					bExpandingWildsHappened = false;
					bExpandingWildsHappenedFreeSpins = false;
					pDict_WildOverlays.Clear();
					for (int i = 0; i < 5; i++) {
						for (int j = 0; j < 5; j++) {
							SetSymbolType(0, i, j, iSymbolState[i][j]);
						}
					}
				}
			}
		}
			
		/// <summary>
		/// Runs as each reel lands: queues anticipation and stack sounds, then stops the next reel,
		/// so reels stop one after another in order.
		/// </summary>
		public override void HandleReelLandedEvent(int reelSetID, int reelID) {
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			HydraReelSet pSet = pListReelSets.At(reelSetID);

			// Symbols 1 and 4 are obelisk pieces; either one on the landed reel plays the wild
			// stack sound.
			if (pSet.GetNumberOfSymbolsOnReel(reelID, 4) + pSet.GetNumberOfSymbolsOnReel(reelID, 1) > 0) {
				pSprite_Sounds.QueuePlaySound(fCurrentTime, assetMap_SRoR.pSample_SRR_WildStack_WithGliss);
			}
			
			// The scatter chain goes on only while each landed reel is the next one expected.
			// Trace with no scatter on reel 0 and scatters on reels 1 and 2: reel 0 moves
			// iBonusAnt to 0; reel 1 plays sample 0 and moves it to 1; reel 2 plays sample 1 and
			// moves it to 2.
			if (iBonusAnt + 1 == reelID) {
				if (reelID == 0 || reelID == 4) {
					// We don't want the Bonus Anticipation on reels 1 or 5
					iBonusAnt++;
				}

				if (pSet.GetNumberOfSymbolsOnReel(reelID, 15) > 0) {
					pSprite_Sounds.QueuePlaySound(fCurrentTime, assetMap_SRoR.pSamples_BonusAnt[iBonusAnt]);
					iBonusAnt++;
				}

				// Landing reel 3 stops the second anticipation sample if it is still playing.
				if (reelID == 3) {
					pSprite_Sounds.QueueStopSound(fCurrentTime, assetMap_SRoR.pSamples_BonusAnt[1]);
				}
			}

			// The first red envelope sound starts only when symbol 19 lands on reel 0.
			if (reelID == 0 && pSet.GetNumberOfSymbolsOnReel(reelID, 19) > 0) {
				pSprite_Sounds.QueuePlaySound(fCurrentTime, assetMap_SRoR.pSamples_RedEnvAnt[0]);
				bShouldAnticipateForRedEnv = true;
			}
			
			// Reel 4 plays the second red envelope sound only if reel 0 had symbol 19 and reel 4
			// has a right-group symbol (16, 17 or 18); the first sound stops in every case.
			if (reelID == 4) {
				if ((pSet.GetNumberOfSymbolsOnReel(reelID, 18) > 0 || pSet.GetNumberOfSymbolsOnReel(reelID, 17) > 0 ||
				    pSet.GetNumberOfSymbolsOnReel(reelID, 16) > 0) && bShouldAnticipateForRedEnv) {
					pSprite_Sounds.QueuePlaySound(fCurrentTime, assetMap_SRoR.pSamples_RedEnvAnt[1]);
					pSprite_Sounds.QueueStopSound(fCurrentTime, assetMap_SRoR.pSamples_RedEnvAnt[0]);
				}
				else {
					pSprite_Sounds.QueueStopSound(fCurrentTime, assetMap_SRoR.pSamples_RedEnvAnt[0]);
				}
			}
			
			bool bLastReel = (reelID + 1) >= pSet.GetNumberOfReels();
			float fSuperStopSpeed = 150f;
			float fSuperSlowSpeed = 1970f;
			// The next reel gets the slow stop value only when it is reel 3 and the chain matches
			// the landed reel; in the trace above, iBonusAnt is 2 when reel 2 lands, so reel 3
			// stops with 1970.
			if (bLastReel == false) {
				// Stop the next reel
				if( reelID + 1 == 3 ) { // Slow stop reel 4 if there's a scatter anticipation
					if( iBonusAnt == reelID ) {
						pSet.StopReel( reelID + 1, fSuperSlowSpeed );
					}
					else {
						pSet.StopReel( reelID + 1, fSuperStopSpeed );
					}
				}
				else {
					pSet.StopReel( reelID + 1, fSuperStopSpeed );
				}
			}

			// The anticipation state resets when the last reel lands, ready for the next spin.
			if (bLastReel) {
				bShouldAnticipateForRedEnv = false;
				iBonusAnt = -1;
			}
		}//end HandleReelLandedEvent

		/// <summary>
		/// During free spins the pick multiplier (1, 2, 3 or 5) replaces the base multiplier.
		/// </summary>
		public override int GetMultiplierForPayout() {
			return m_bDoingFreeSpins ? iFSPayoutMultiplier : base.GetMultiplierForPayout();
		}

		protected override void InitBaseGameCoords() {
			base.InitBaseGameCoords();

			// Replaces the first base coordinate rect with this game's coordinate 12.
			pList_HydraBaseCoords.ReplaceAt( 0, assetMap_SRoR.pCoords.GetRect( 12 ) );
		}

		public override void InitButtons() {
			base.InitButtons();
			
			CoordLoader pCoordLoader = assetMap_SRoR.pCoords;

			// Button i takes its rect from this table and sends event ID i, which indexes
			// iFreeSpinCount, iFreeSpinMultiplier, pSprites_PickUm and the background colours.
			int[] iButtons = { 9, 8, 10, 11 };
			pButtons_FSPicks = new HydraPhantomButton[iButtons.Length];
			for (int i = 0; i < pButtons_FSPicks.Length; i++) {
				PhantomRect pButtonDims = pCoordLoader.GetRect(iButtons[i]);
				pButtons_FSPicks[i] = new HydraPhantomButton( pButtonDims, pButtonDims.Center() );
				pButtons_FSPicks[i].SetEnabled(false);
				pButtons_FSPicks[i].buttonEventHandler = OnFSPickSelected;
				pButtons_FSPicks[i].SetEventID(i);
			}
		}

		public override void InitCelebrations() {
			base.InitCelebrations();

			// The celebration manager is built with m_bShowAsCash and 2000.
			pSlotCelebrationManager = new SuperRiseOfRaCelebrations(m_bShowAsCash, 2000f);

			// Eighteen countup durations in ms, in pairs of equal values, passed with a null
			// win-amount table.
			float[] bigwinCountupDurations = new float[] {
				959f,   959f,   2165f,  2165f,  2600f,  2600f,
				4381f,  4381f,  9686f,  9686f,  26107f, 26107f,
				35000f, 35000f, 80172f, 80172f, 160922f,160922f
			};

			((SuperRiseOfRaCelebrations) pSlotCelebrationManager).SetBigWinSound(assetMap_SRoR.pSample_SRP_BigWin_NoWingFlap);

			// Bangup samples
			pSlotCelebrationManager.InitBaseSamples(assetMap_SRoR.pSamples_BangUp, null);
			pSlotCelebrationManager.SetWinAmountsAndCountupDurations( null, bigwinCountupDurations );
			pSlotCelebrationManager.SetPlayTrailingAudioForBangups(true);

			// Thresholds for celebration levels 0–3; levels 1–3 each get a particle system, a
			// looping coin sound and the big win animation below.
			pSlotCelebrationManager.SetThreshold(0, 0);
			pSlotCelebrationManager.SetThreshold(1, 10);
			pSlotCelebrationManager.SetThreshold(2, 20);
			pSlotCelebrationManager.SetThreshold(3, 30f);

			pSlotCelebrationManager.AddMainParticleSystem(assetMap_Velranex.pParticle_GlowCoins, 		1);
			pSlotCelebrationManager.AddMainParticleSystem(assetMap_Velranex.pParticle_GlowCoins, 		2);
			pSlotCelebrationManager.AddMainParticleSystem(assetMap_Velranex.pParticle_GlowCoinsAndGems,	3);

			// Levels 1–3 loop their main particles with delays of 2000, 2500 and 2500 ms.
			pSlotCelebrationManager.SetMainAreaParticleSystemToLoopWithDelay( 1, true, 2000, assetMap_SRoR.pSample_Set3_Coins );
			pSlotCelebrationManager.SetMainAreaParticleSystemToLoopWithDelay( 2, true, 2500, assetMap_SRoR.pSample_Set3_Coins );
			pSlotCelebrationManager.SetMainAreaParticleSystemToLoopWithDelay( 3, true, 2500, assetMap_SRoR.pSample_Set3_CoinsAndGems );
			
			pSlotCelebrationManager.InitFreeSpinSamples( assetMap_SRoR.pSample_RP_FGLoop_01, assetMap_SRoR.pSample_RP_CreditRackSync_01, assetMap_SRoR.pSample_RP_CreditRackStop_01 );

			((SuperRiseOfRaCelebrations)pSlotCelebrationManager).AddMainAreaAnimatingTileMap(assetMap_SRoR.pAEComp_CelebrationAnimations_BigWin_AECompData, assetMap_SRoR.pCoords.GetMidPoint( 0 ), 1);
			((SuperRiseOfRaCelebrations)pSlotCelebrationManager).AddMainAreaAnimatingTileMap(assetMap_SRoR.pAEComp_CelebrationAnimations_BigWin_AECompData, assetMap_SRoR.pCoords.GetMidPoint( 0 ), 2);
			((SuperRiseOfRaCelebrations)pSlotCelebrationManager).AddMainAreaAnimatingTileMap(assetMap_SRoR.pAEComp_CelebrationAnimations_BigWin_AECompData, assetMap_SRoR.pCoords.GetMidPoint( 0 ), 3);
		}

		/// <summary>
		/// Each paychart handler plays the button click after the base handler runs.
		/// </summary>
		public override void HandleOpenPaycharts() {
			base.HandleOpenPaycharts();
			assetMap_HydraBase.pSample_ButtonClick.Play();
		}
		
		public override void HandleClosePaycharts(SlotEvent e) {
			base.HandleClosePaycharts(e);
			assetMap_HydraBase.pSample_ButtonClick.Play();
		}

		public override void HandleNextPaychart(SlotEvent e) {
			base.HandleNextPaychart(e);
			assetMap_HydraBase.pSample_ButtonClick.Play();
		}

		public override void HandlePreviousPaychart(SlotEvent e) {
			base.HandlePreviousPaychart(e);
			assetMap_HydraBase.pSample_ButtonClick.Play();
		}

		public override PhantomSample GetIntroMusic() {
			return assetMap_SRoR.pSample_SRR_GameIntro;
		}
	
		public override void SetupPostSpinVariables() {
			// Runs only during free spins and looks for a reel whose four visible rows hold
			// obelisk pieces 1, 2, 3 and 4 in row order.
			base.SetupPostSpinVariables();
			HydraReelSet pReelSet = pListReelSets.At(1);
			int iObeliskCount;
			float currTime = PhantomUtil.PhantomGetTimeMS();
			if(m_bDoingFreeSpins == true) {
				// Loop through each reel
				for(int i = 0; i < pReelSet.GetNumberOfReels(); i++) {
					iObeliskCount = 0;
					// Loop through each row
					for(int j = 1; j <= pReelSet.GetNumberOfVisibleRowsForReel(i); j++) {
						HydraSymbol pSymbol = pReelSet.GetHydraSymbolImage(i, j);
						// Count the obelisk part that belongs in this row
						switch(j) {
						case 1:
							if(pSymbol.GetIndex() == 1)
								iObeliskCount++;
							break;
						case 2:
							if(pSymbol.GetIndex() == 2)
								iObeliskCount++;
							break;
						case 3:
							if(pSymbol.GetIndex() == 3)
								iObeliskCount++;
							break;
						case 4:
							if(pSymbol.GetIndex() == 4)
								iObeliskCount++;
							break;
						default:
							break;
						}
					}
					
					// If the current reel holds a full obelisk, play the sound once
					if(iObeliskCount == 4)
					{
						// The break leaves the reel loop, so the sound plays once however many
						// reels hold a full obelisk.
						pSprite_Sounds.QueuePlaySound(currTime, assetMap_SRoR.pSample_SRP_PreCog_NoWingFlap);
						break;
					}
				}
			}
		}//end SetupPostSpinVariables

		protected override void InitCheatWindow() {
			base.InitCheatWindow();

			// Two stop-position sets, one entry per reel, passed to the free spin cheat.
			int[][][] iBaseGameCheat = new int[2][][];

			iBaseGameCheat[0] = new int[5][];
			iBaseGameCheat[0][0] = new int[1];
			iBaseGameCheat[0][1] = new int[1];
			iBaseGameCheat[0][2] = new int[1];
			iBaseGameCheat[0][3] = new int[1];
			iBaseGameCheat[0][4] = new int[1];
			iBaseGameCheat[0][0][0] = 0;
			iBaseGameCheat[0][1][0] = 23;
			iBaseGameCheat[0][2][0] = 7;
			iBaseGameCheat[0][3][0] = 24;
			iBaseGameCheat[0][4][0] = 29;

			iBaseGameCheat[1] = new int[5][];
			iBaseGameCheat[1][0] = new int[1];
			iBaseGameCheat[1][1] = new int[1];
			iBaseGameCheat[1][2] = new int[1];
			iBaseGameCheat[1][3] = new int[1];
			iBaseGameCheat[1][4] = new int[1];
			iBaseGameCheat[1][0][0] = 0;
			iBaseGameCheat[1][1][0] = 26;
			iBaseGameCheat[1][2][0] = 7;
			iBaseGameCheat[1][3][0] = 7;
			iBaseGameCheat[1][4][0] = 29;

			pCheatWindow.ActivateFreeSpinCheat( iBaseGameCheat );
			// Two custom cheat buttons that force fixed reel stops.
			pCheatWindow.AddCustomCheat("Trigger Red Envelope Jackpot", RedEnvJP, true);
			pCheatWindow.AddCustomCheat("Trigger Radiating Wilds", RadWilds, true);
		}

		private void RedEnvJP(ButtonEvent e) {
			int m;

			int[][] reelNums = new int[5][];
			reelNums[0] = new int[1];
			reelNums[1] = new int[1];
			reelNums[2] = new int[1];
			reelNums[3] = new int[1];
			reelNums[4] = new int[1];

			HydraReelSet pReelSet = pListReelSets.At(0);
			reelNums[0][0] = 59;
			reelNums[1][0] = 9;
			reelNums[2][0] = 20;
			reelNums[3][0] = 8;
			reelNums[4][0] = 11;

			// Sets each reel's position and also registers the stops with CheatAllReels, always on
			// the base reel set.
			for (m = 0; m < pReelSet.GetNumberOfReels(); m++) {
				pReelSet.GetReel(m).SetReelPosition(reelNums[m][0]);
			}
			
			pListReelSets.At(0).CheatAllReels(reelNums);
			pListReelSets.At(0).SetReelsToCheat();
		}

		private void RadWilds(ButtonEvent e) {
			int i;

			int[][] reelNums = new int[5][];
			reelNums[0] = new int[1];
			reelNums[1] = new int[1];
			reelNums[2] = new int[1];
			reelNums[3] = new int[1];
			reelNums[4] = new int[1];

			// Uses the free spins reel set and its stop table while free spins run, otherwise the
			// base set.
			HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
			reelNums[0][0] = m_bDoingFreeSpins ? 31 : 60;
			reelNums[1][0] = m_bDoingFreeSpins ? 17 : 14;
			reelNums[2][0] = m_bDoingFreeSpins ? 6 : 7;
			reelNums[3][0] = m_bDoingFreeSpins ? 16 : 15;
			reelNums[4][0] = m_bDoingFreeSpins ? 47 : 60;
			for (i = 0; i < pReelSet.GetNumberOfReels(); i++) {
				pReelSet.GetReel(i).SetReelPosition(reelNums[i][0]);
			}

			pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(reelNums);
			pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
		}

		/// <summary>
		/// Maps the game mode to the reel set index: 1 in free spins, 0 otherwise.
		/// </summary>
		protected int GetAppropriateReelSet() {return (m_bDoingFreeSpins) ? 1 : 0;}

		// Super Rise of Ra Slot Game Specific Bonus Queues
		
		// Pre Pay Queue
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue) {
			// Bonuses are queued in this order: expanding wilds, then free spins or retrigger,
			// then red envelope, so wild conversion comes first when several trigger on one spin.
			base.AddPrePayBonusRoundsToQueue(theQueue);
			
			// Any visible obelisk piece queues the expanding wild bonus (ID 100).
			if(DidObeliskSymbolLandOnReels()) {
				AddExpandingWildBonusToQueue( theQueue );
			}
			
			// Exactly three scatter or scatter-wild symbols retrigger inside free spins, or start
			// the pick plus free spins and the transition wait in the base game.
			if (DidBonusSymbolLandOnReels() == true) {
				if (m_bDoingFreeSpins) {
					bDidRetrigger = true;
					AddRetriggerBonusToQueue(theQueue);
				}
				else if (!m_bDoingFreeSpins) {
					AddFreeSpinsBonusToQueue(theQueue);
					AddTransOutWaitBonusToQueue(theQueue);
				}
			}
			
			if(DidRedEnvelopeSymbolsLandOnReels() == true)
			{
				AddRedEnvelopeBonusToQueue( theQueue );
			}
		}
		
		// Post Pay Queue
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue) {
			base.AddPostPayBonusRoundsToQueue(theQueue);
			
			// The transition out (ID 105) is queued only on the last free spin, when no retrigger
			// happened this spin.
			if (m_iNumberOfFreeSpins == 0 && !bDidRetrigger && m_bDoingFreeSpins) {
				AddTransOutBonusToQueue(theQueue);
			}
		}
		
		// Report whether a symbol ID is a wild ID.
		private bool IsWildID(int iSymbolID) {
			// Symbol IDs that act as wilds; InitSymbolLists skips setting their AE composition as
			// the symbol animation.
			return ((iSymbolID == 0) || (iSymbolID == 22) || (iSymbolID == 21) || (iSymbolID == 20));
		}
		
		// Report whether an obelisk symbol has landed on the reels.
		private bool DidObeliskSymbolLandOnReels() {
			// Returns true at the first symbol with ID 1–4 found on the current reel set.
			HydraReelSetIterator pIterator = GetReelSetIteratorForCurrentReelset();
			while (pIterator.GetNext()) {
				if (IsSymbolPartOfAnObelisk(pIterator.pSymbol)) {
					return true;
				}
			}
			return false;
		}

		// Report whether Red Envelope symbols have landed on both the left and the right side.
		private bool DidRedEnvelopeSymbolsLandOnReels() {
			// Left group is 19 and its wild 21; right group is 16, 17, 18 and their wild 22. Each
			// match overwrites the stored row, so the row kept is the last one the iterator
			// visits.
			HydraReelSetIterator pIterator = GetReelSetIteratorForCurrentReelset();
			bool bLeftFlag = false;
			bool bRightFlag = false; 
			while (pIterator.GetNext()) {
				// check to see if any Red Envelope Symbols landed on the reels
				if(pIterator.pSymbol.GetIndex() == 19 || pIterator.pSymbol.GetIndex() == 21 )
				{
					iRowIndexL = pIterator.iRowID;
					bLeftFlag = true;
				}
				
				if(pIterator.pSymbol.GetIndex() == 18 || 
				   pIterator.pSymbol.GetIndex() == 17 || 
				   pIterator.pSymbol.GetIndex() == 16 || 
				   pIterator.pSymbol.GetIndex() == 22)
				{
					iRowIndexR = pIterator.iRowID;
					bRightFlag = true;
				}
			}	
			// Both sides must land
			return (bLeftFlag && bRightFlag) ? (bLeftFlag) : false;
			
		}

		// Report whether the SuperRise Bonus symbol has landed on the reels.
		private bool DidBonusSymbolLandOnReels() {
			// Counts symbols 15 and 20 together and needs exactly three; two or four give false.
			HydraReelSetIterator pIterator = GetReelSetIteratorForCurrentReelset();
			int iCount = 0;
			while (pIterator.GetNext()) {
				if (pIterator.pSymbol.GetIndex() == 15 || pIterator.pSymbol.GetIndex() == 20) {
					iCount++;
				}
			}
			return (iCount == 3) ? (true) : (false);
		}
		
		// Report whether an index is an obelisk symbol index
		private bool IsSymbolPartOfAnObelisk(HydraSymbol pSymbol) {
			int iSymbolIndex = pSymbol.GetIndex();
			return ( iSymbolIndex == 1 || iSymbolIndex == 2 || iSymbolIndex == 3 || iSymbolIndex == 4 );
		}
		
		// Get a HydraReelSetIterator on the base game or free spins reelset
		private HydraReelSetIterator GetReelSetIteratorForCurrentReelset() {
			// Reads reel set 1 during free spins and set 0 otherwise.
			HydraReelSet pSet = GetCurrentReelset() ;
			HydraReelSetIterator pIterator = new HydraReelSetIterator(pSet, false);
			return pIterator;
		}
		
		// Get a HydraReelSet to operate on.
		private HydraReelSet GetCurrentReelset() {
			int iReelSetID = (m_bDoingFreeSpins) ? (1) : (0);
			HydraReelSet pSet = pListReelSets.At(iReelSetID);
			return pSet;
		}

		// Make expanding wild bonus
		private void AddExpandingWildBonusToQueue(PhantomArrayList<BonusInformation> theQueue) {
			// Expanding wild bonus: no trigger display and no transition time, so
			// UpdateExpandingWildBonus sets the pace.
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.bHideHUDItems = false;
			bonusInfo.iUniqueID = 100;
			bonusInfo.fTimeToShowTriggered = 0f;
			bonusInfo.fTimeToTransitionOutOf = 0f;
			AddBonusToQueue( bonusInfo, theQueue );
		}

		// Make free spins bonus
		private void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue) {
			// ID 101 runs the pick screen; it goes in the outer queue ahead of the free spins
			// entry.
			BonusInformation bonusInfoBonusFiller1 = new BonusInformation();
			bonusInfoBonusFiller1.bHideHUDItems = false;
			bonusInfoBonusFiller1.bNeedsToShowPaylineInfo = false;
			bonusInfoBonusFiller1.bNeedToShowFreeSpinsRemainText = false;
			bonusInfoBonusFiller1.eTaskType = BonusRoundTasks.BONUS;
			bonusInfoBonusFiller1.iUniqueID = 101;
			bonusInfoBonusFiller1.m_bUsePayoutTaskQueue = false;
			bonusInfoBonusFiller1.fTimeToShowTriggered = 0f;
			bonusInfoBonusFiller1.fTimeToTransitionOutOf = 0f;
			AddBonusToQueue(bonusInfoBonusFiller1, theQueue);

			BonusInformation bonusInfoBonusWinLine = new BonusInformation();
			bonusInfoBonusWinLine.bHideHUDItems = false;
			bonusInfoBonusWinLine.bNeedsToShowPaylineInfo = true;
			bonusInfoBonusWinLine.bNeedToShowTriggeredText = true;
			bonusInfoBonusWinLine.eTaskType = BonusRoundTasks.FREE_SPINS;
			bonusInfoBonusWinLine.iUniqueID = 102;
			bonusInfoBonusWinLine.fTimeToShowTriggered = 0f;
			bonusInfoBonusWinLine.fTimeToTransitionOutOf = 0f;
			bonusInfoBonusWinLine.m_bUsePayoutTaskQueue = true;
			// The count here is 6, but the pick sets the real count through SetNumberOfFreeSpins.
			bonusInfoBonusWinLine.iFreeSpinCount = 6;
			bonusInfoBonusWinLine.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			bonusInfoBonusWinLine.m_bUsePayoutTaskQueue = true;
			// Bonus symbols are gathered from reel set 0, since free spins are triggered from the
			// base game.
			AddBonusSymbolsToBonusInfoWinningLine( bonusInfoBonusWinLine, 0 );

			BonusInformation bonusInfoBonusFiller2 = new BonusInformation();
			bonusInfoBonusFiller2.bHideHUDItems = false;
			bonusInfoBonusFiller2.bNeedsToShowPaylineInfo = false;
			bonusInfoBonusFiller2.bNeedToShowFreeSpinsRemainText = false;
			bonusInfoBonusFiller2.eTaskType = BonusRoundTasks.BONUS;
			bonusInfoBonusFiller2.iUniqueID = 103;
			bonusInfoBonusFiller2.m_bUsePayoutTaskQueue = false;
			bonusInfoBonusFiller2.fTimeToShowTriggered = 0f;
			bonusInfoBonusFiller2.fTimeToTransitionOutOf = 0f;
			// The wait bonus (ID 103) goes into the free spins entry's own task queue, not the
			// outer queue, so it runs as part of free spins.
			AddBonusToQueue(bonusInfoBonusFiller2, bonusInfoBonusWinLine.m_TaskQueue);
			AddBonusToQueue( bonusInfoBonusWinLine, theQueue );
		}
		
		// Make retrigger bonus
		private void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue) {
			// Retrigger entry (ID 104); InitRetriggerBonus adds the extra spins.
			BonusInformation m_RetriggerBonus = new BonusInformation();
			m_RetriggerBonus.bHideHUDItems = false;
			m_RetriggerBonus.bNeedsToShowPaylineInfo = true;
			m_RetriggerBonus.bNeedToShowTriggeredText = true;
			m_RetriggerBonus.eTaskType = BonusRoundTasks.BONUS;
			m_RetriggerBonus.iUniqueID = 104;
			// The trigger display lasts 5 with instant spins and otherwise the full bonus symbol
			// animation.
			m_RetriggerBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 5f : assetMap_SRoR.pAEComp_SymbolAnimations_BonusSymbol_AECompData.GetAnimationDuration();
			m_RetriggerBonus.fTimeToTransitionOutOf = 0f;
			m_RetriggerBonus.m_bUsePayoutTaskQueue = false;
			m_RetriggerBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			AddBonusToQueue( m_RetriggerBonus, theQueue );
		}

		// Make transition out bonus
		private void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue) {
			// ID 105: tally, outro and return to base visuals (see InitTransOutBonus).
			BonusInformation m_TransitionOutOfFreeSpinsBonus = new BonusInformation();
			m_TransitionOutOfFreeSpinsBonus.bHideHUDItems = false;
			m_TransitionOutOfFreeSpinsBonus.bNeedsToShowPaylineInfo = false;
			m_TransitionOutOfFreeSpinsBonus.bNeedToShowFreeSpinsRemainText = false;
			m_TransitionOutOfFreeSpinsBonus.eTaskType = BonusRoundTasks.BONUS;
			m_TransitionOutOfFreeSpinsBonus.iUniqueID = 105;
			m_TransitionOutOfFreeSpinsBonus.m_bUsePayoutTaskQueue = false;
			m_TransitionOutOfFreeSpinsBonus.fTimeToShowTriggered = 0f;
			m_TransitionOutOfFreeSpinsBonus.fTimeToTransitionOutOf = 0f;
			AddBonusToQueue( m_TransitionOutOfFreeSpinsBonus, theQueue );
		}

		// Make transition out wait bonus
		private void AddTransOutWaitBonusToQueue(PhantomArrayList<BonusInformation> theQueue) {
			// ID 106: waits on the outro sound length before the game moves on (see
			// InitTransOutWaitBonus).
			BonusInformation m_TransWaitBonus = new BonusInformation();
			m_TransWaitBonus.bHideHUDItems = false;
			m_TransWaitBonus.bNeedsToShowPaylineInfo = false;
			m_TransWaitBonus.bNeedToShowFreeSpinsRemainText = false;
			m_TransWaitBonus.eTaskType = BonusRoundTasks.BONUS;
			m_TransWaitBonus.iUniqueID = 106;
			m_TransWaitBonus.m_bUsePayoutTaskQueue = false;
			m_TransWaitBonus.fTimeToShowTriggered = 0f;
			m_TransWaitBonus.fTimeToTransitionOutOf = 0f;
			AddBonusToQueue( m_TransWaitBonus, theQueue );
		}

		// Make RedEnvelope Bonus
		private void AddRedEnvelopeBonusToQueue(PhantomArrayList<BonusInformation> theQueue) {
			// ID 107: the jackpot's winning line holds every left and right red envelope symbol on
			// reel set 0, and is added to that set so it can be shown.
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = true;
			bonusInfo.bNeedToShowFreeSpinsRemainText = false;
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = 107;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			bonusInfo.fTimeToShowTriggered = 0f;
			bonusInfo.fTimeToTransitionOutOf = 0f;
			HydraReelSet pSet = pListReelSets.At(0);
			PhantomArrayList<HydraSymbol> bonusList = new PhantomArrayList<HydraSymbol>();
			HydraReelSetIterator pIterator = new HydraReelSetIterator(pSet, false);
			while(pIterator.GetNext()) {
				if( (pIterator.pSymbol.GetIndex() == 19 ) || 
				   (pIterator.pSymbol.GetIndex() == 21 ) ||
				   (pIterator.pSymbol.GetIndex() == 18 ) || 
				   (pIterator.pSymbol.GetIndex() == 17 ) || 
				   (pIterator.pSymbol.GetIndex() == 16 ) || 
				   (pIterator.pSymbol.GetIndex() == 22 ) ) {
					bonusList.Add( pIterator.pSymbol);
				}
			}
			// The winning symbol count is the number of envelope symbols collected, whatever their
			// group.
			bonusInfo.line.winningSymbolCount = bonusList.Count;
			bonusInfo.line.SetSymbolsInPayline(bonusList);
			bonusInfo.line.winningLineType = WinningLineTypes.BONUS;
			pSet.AddWinningLine( bonusInfo.line );
			AddBonusToQueue( bonusInfo, theQueue );
		}

		// Add Bonus Symbols to specified win line
		private void AddBonusSymbolsToBonusInfoWinningLine(BonusInformation bonusInfo, int iReelSetID) {
			int i, j;
			// Walks visible rows from 1 and marks each bonus-flagged symbol (only ID 15) as a
			// symbol of interest on the line.
			HydraReelSet pSet = pListReelSets.At( iReelSetID );
			PhantomArrayList<HydraSymbol> pList_BonusSymbols = new PhantomArrayList<HydraSymbol>();
			for( i = 0; i < pSet.GetNumberOfReels(); i++ ) {
				for( j = 1; j <= pSet.GetNumberOfVisibleRowsForReel( i ); j++ ) {
					HydraSymbol pPayingSymbol = pSet.GetHydraSymbolImage( i, j );
					if( pPayingSymbol.IsBonusSymbol() ) {
						bonusInfo.line.AddSymbolOfInterest( i, j );
						bonusInfo.line.SetWinningHydraSymbol( pPayingSymbol );
						pList_BonusSymbols.Add( pPayingSymbol );
					}
				}
			}
			bonusInfo.line.winningSymbolCount = pList_BonusSymbols.Size();
			bonusInfo.line.SetSymbolsInPayline(pList_BonusSymbols);
			bonusInfo.line.winningLineType = WinningLineTypes.BONUS;
			// The line is added to the reel set only when the bonus asks for payline info.
			if (bonusInfo.bNeedsToShowPaylineInfo) pSet.AddWinningLine( bonusInfo.line );
		}
		
		// Add Scatter pay to win line to know which payline to show
		private void AddScatterPayWinningLine(HydraReelSet pSet) {
			// Builds a scatter line only when at least one scatter wild (20) is present, since
			// that symbol is the one that changes which scatter line should be shown.
			PhantomArrayList<HydraSymbol> pList_ScatterSymbols = new PhantomArrayList<HydraSymbol>();
			HydraReelSetIterator pIterator = new HydraReelSetIterator(pSet, false);
			bool bFlag = false; 
			while (pIterator.GetNext()) {
				if (pIterator.pSymbol.GetIndex() == 15) {
					pList_ScatterSymbols.Add(pIterator.pSymbol);
				}
				else if (pIterator.pSymbol.GetIndex() == 20) {
					pList_ScatterSymbols.Add(pIterator.pSymbol);
					bFlag = true;
				}
			}
			if (bFlag) {
				WinningLineInfo tempLine = new WinningLineInfo();
				tempLine.SetSymbolsInPayline(pList_ScatterSymbols);
				tempLine.winningSymbolCount = pList_ScatterSymbols.Count;
				tempLine.winningLineType = WinningLineTypes.SCATTER;
				// Pays as symbol 15 by the total count times the total bet with feature bet; for
				// example two 15s and one 20 use the pay for three.
				tempLine.creditsWon = pSymbols_Base[15].GetSymbolPay(pList_ScatterSymbols.Count) * GetTotalBetAmount( true );
				// Uses payline index -1 so PaylineUsesMultiplierForPayout can recognise the line
				// as a scatter.
				tempLine.text = pSet.GetLinePayTextForPayline(-1, tempLine.creditsWon, GetMultiplierForPayout());
				// Winning Lines
				pSet.AddWinningLine( tempLine );
			}
		}

		public override void InitBonusTriggered() {
			// For the pick (101) and retrigger (104), the scatter line is added before the base
			// trigger display runs so it can show that line.
			switch( GetCurrentBonusID() ) {
			case 101:
			case 104:
				// Override payline info
				int iReelSet = (m_bDoingFreeSpins) ? 1 : 0;
				AddScatterPayWinningLine(pListReelSets[iReelSet]);
				break;
			}
			base.InitBonusTriggered();
		}
		
		public override void InitBonus() {
			// Routes each queued ID to its own init method; 102 and unknown IDs go to the base
			// class.
			switch( GetCurrentBonusID() ) {
			case 100:
				InitExpandingWildBonus();
				break;
			case 101:
				InitFSPickBonus();
				break;
			case 103:
				InitFSWaitBonus();
				break;
			case 105:
				InitTransOutBonus();
				break;
			case 104:
				InitRetriggerBonus();
				break;
			case 106:
				InitTransOutWaitBonus();
				break;
			case 107:
				InitRedEnvelopeBonus();
				break;
			default:
				base.InitBonus();
				break;
			}
		}

		public override void UpdateBonus() {
			// Same routing as InitBonus, called each frame while a bonus runs.
			switch( GetCurrentBonusID() ) {
			case 100:
				UpdateExpandingWildBonus();
				break;
			case 101:
				UpdateFSPickBonus();
				break;
			case 103:
				UpdateFSWaitBonus();
				break;
			case 105:
				UpdateTransOutBonus();
				break;
			case 104:
				UpdateRetriggerBonus();
				break;
			case 106:
				UpdateTransOutWaitBonus();
				break;
			case 107:
				UpdateRedEnvelopeBonus();
				break;
			default:
				base.UpdateBonus();
				break;
			}
		}
		
		public override void RenderBonusRound() {
			base.RenderBonusRound();
			// Also calls RenderGameLayers, so the slot's own layers are drawn while a bonus round
			// runs.
			RenderGameLayers();
		}

		// Super Rise of Ra Bonus Rounds
		private void InitExpandingWildBonus() {
			// Every obelisk piece turns its own position and the cells to its left and right on
			// the same row into wild positions.
			HydraReelSetIterator pIterator = GetReelSetIteratorForCurrentReelset();
			HydraReelSet pSet = GetCurrentReelset() ;
			// Only the current mode's overlay dictionary is cleared, so base overlays survive a
			// free spin expansion.
			pDict_SymbolPositionsToBecomeWild.Clear();
			if (m_bDoingFreeSpins) {
				pDict_WildOverlaysFreeSpins.Clear();
			}
			else {
				pDict_WildOverlays.Clear();
			}
			AnimatingAEComposition pAEComp = assetMap_SRoR.pAEComp_SymbolAnimations_WildSymbolLand_AECompData;
			SlotSymbolPosition pCenterReelPos;
			SlotSymbolPosition pLeftReelPos;
			SlotSymbolPosition pRightReelPos;
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			float fDuration = pAEComp.GetAnimationDuration();
			float fDelayToStartAnim = 0f;
			float fNextOverlayDelay = 0f;
			float fEffectivePerSymbolSoundDuration = .5f;
			int nIndex = 0;
			
			// Snapshots the 5×5 symbol images before any change so ResetSpinBasedVariables can
			// restore them next spin.
			if (m_bDoingFreeSpins) {
				iWildsExpandedInReelSet = pSet.GetReelSetID();
				bExpandingWildsHappenedFreeSpins = true;
				for (int i = 0; i < 5; i++) {
					for (int j = 0; j < 5; j++) {
						iSymbolStateFreeSpins[i][j] = pSet.GetSymbolImageIndex(i, j);
					}
				}
			}
			else {
				iWildsExpandedInReelSet = pSet.GetReelSetID();
				bExpandingWildsHappened = true;
				for (int i = 0; i < 5; i++) {
					for (int j = 0; j < 5; j++) {
						iSymbolState[i][j] = pSet.GetSymbolImageIndex(i, j);
					}
				}
			}

			// Trace: obelisk pieces on reel 2, rows 1–4, give 12 positions on reels 1, 2 and 3; an
			// obelisk on reel 0 has no left neighbour because reel -1 is skipped.
			while (pIterator.GetNext()) {
				if (IsSymbolPartOfAnObelisk(pIterator.pSymbol)) {
					pCenterReelPos = new SlotSymbolPosition(pIterator.iReelID, pIterator.iRowID);
					pLeftReelPos = new SlotSymbolPosition(pCenterReelPos.reel - 1, pCenterReelPos.row);
					pRightReelPos = new SlotSymbolPosition(pCenterReelPos.reel + 1, pCenterReelPos.row);

					// ContainsKey keeps each position to one overlay even when neighbouring
					// obelisks overlap.
					if (pLeftReelPos.reel > -1 && !pDict_SymbolPositionsToBecomeWild.ContainsKey(pLeftReelPos)) {
						// A neighbour that is itself an obelisk piece starts at once; any other
						// symbol starts 500 ms later.
						fDelayToStartAnim = (IsSymbolPartOfAnObelisk(pSet.GetHydraSymbolImage(pLeftReelPos.reel, pLeftReelPos.row)) ? 0f : 500f);

						CreateAndAnimateExpandingWildOverlay(pSet, pAEComp, pLeftReelPos, fCurrentTime + fDelayToStartAnim, nIndex);
						nIndex++;
					}

					if (!pDict_SymbolPositionsToBecomeWild.ContainsKey(pCenterReelPos)) {
						CreateAndAnimateExpandingWildOverlay(pSet, pAEComp, pCenterReelPos, fCurrentTime, nIndex);
						nIndex++;
					}

					// Reel IDs past the last reel are skipped on the right.
					if (pRightReelPos.reel < pSet.GetNumberOfReels() && !pDict_SymbolPositionsToBecomeWild.ContainsKey(pRightReelPos)) {
						fDelayToStartAnim = (IsSymbolPartOfAnObelisk(pSet.GetHydraSymbolImage(pRightReelPos.reel, pRightReelPos.row)) ? 0f : 500f);

						CreateAndAnimateExpandingWildOverlay(pSet, pAEComp, pRightReelPos, fCurrentTime + fDelayToStartAnim, nIndex);
						nIndex++;
					}
				}
			}

			// The timer ends at 1.5 times the land animation length; with a 1000 ms animation the
			// bonus waits 1500 ms.
			fNextOverlayDelay = fDuration + fDuration * fEffectivePerSymbolSoundDuration;
			pSprite_Sounds.QueuePlaySound(fCurrentTime, assetMap_SRoR.pSample_SRP_PhoenixExpanding_NoHawk);
			fCurrentTime += fNextOverlayDelay;
			if (!bInstaSpinsEnabled) {
				// With instant spins no wait is queued.
				pSprite_BonusTimer.QueueDummyAction(fCurrentTime, 1f);
			}
		}
		
		// This helper function creates the overlay and sets it ontop of the position passed in.  It also replaces the
		// particle sprite in the animating tilemap!
		private void CreateAndAnimateExpandingWildOverlay(HydraReelSet pSet, AnimatingAEComposition originalAEComp, SlotSymbolPosition ssp, float fTime, int nIndex) {
			// Wild Symbol Expanding Animation
			PhantomSprite pWildSymbolSprite;

			// Each overlay gets its own clone of the composition so its animation and particle
			// layer run independently.
			AnimatingAEComposition pAEComp = (AnimatingAEComposition) originalAEComp.Clone();
			
			// Particle
			PhantomSprite pParticle = pList_ParticleSprites.At( nIndex );
			// Layer 27 of the clone is replaced by the pool particle for this index, so the index
			// must be below the pool size of 20.
			pAEComp.ReplaceLayerWithPhantomSprite(27, pParticle, false);
			
			// Aura
			pWildSymbolSprite = new PhantomSprite();
			pWildSymbolSprite.CreateFromAnimatingTileMap( pAEComp );
			pWildSymbolSprite.SetMidPosition(pSet.GetSymbolMidPosition(ssp.reel, ssp.row));
			pWildSymbolSprite.SetFadeLevel( 0f );
			// With instant spins nothing fades in; the positions still become wild in
			// UpdateExpandingWildBonus.
			if (!bInstaSpinsEnabled) {
				pWildSymbolSprite.QueueFade(fTime, 0f, 1f, 0);
				pWildSymbolSprite.QueueStartAnimation(fTime);
				
				pParticle.QueueFade( fTime, 0f, 1f, 0f );
				pParticle.QueueStartAnimation( fTime );
			}
			
			// Dictionary.Add throws on a repeated key; the caller's ContainsKey check on this
			// dictionary keeps keys unique, and the base-only list is refilled from the same
			// positions.
			pDict_SymbolPositionsToBecomeWild.Add(ssp, pWildSymbolSprite);
			if (!m_bDoingFreeSpins) {
				pDict_SymbolPositionsToBecomeWildBaseOnly.Add(ssp, pWildSymbolSprite);
			}

			// Wild Symbol
			pWildSymbolSprite = new PhantomSprite();
			
			// Get the symbol the wild replaced and cache it in a wild overlay
			int iTargetSymbol = GetWildReplacementSymbolId(ssp.reel, ssp.row, pSet);
			// The overlay shows the animated wild version of the symbol at this position (see
			// GetWildReplacementSymbolId).
			pWildSymbolSprite.CreateFromAnimatingTileMap(assetMap_SRoR.pAEComps_Symbols[iTargetSymbol].Clone());
			pWildSymbolSprite.SetFadeLevel(0f);
			pWildSymbolSprite.SetMidPosition(pSet.GetSymbolMidPosition(ssp.reel, ssp.row));
			
			// This symbol should start dim and brighten at the same time as the expanding wild particle effect
			if (!bInstaSpinsEnabled) {
				// Fades in once the land animation has played from this overlay's start time.
				pWildSymbolSprite.QueueFade(fTime + assetMap_SRoR.pAEComp_SymbolAnimations_WildSymbolLand_AECompData.GetAnimationDuration(), 0f, 1f, 0);
			}
			
			if (m_bDoingFreeSpins) {
				pDict_WildOverlaysFreeSpins.Add(ssp, pWildSymbolSprite);
			}
			else {
				pDict_WildOverlays.Add(ssp, pWildSymbolSprite);
			}
		}
		
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout) {
			// Order matters: payline and scatter payouts fill the winning lines first, then the
			// scatter text is rewritten, then the total win is read for the event.
			m_bPaidOutThisSpin = true;
			m_bDoingSkillStop = false;
			
			if( bDoPaylinePayouts ) DoPaylinePayouts();
			if( bDoScatterPayouts ) SetScatterPayout();

			// Rewrites the text of scatter and specific-symbol lines with multiplier 1.
			ChangePaylineTextForScatterPay();

			// When CONFIG_AntiCheatEnabled is set, compares the tracked bet per line and records
			// the result in analytics.
			if (CONFIG_AntiCheatEnabled) {
				valueTracker.DoComparisonOnValue(betPerLineTrackerHandle,
				                                                          m_iBetPerLine);
				slotAnalytics.RecordIsSpinClean(betPerLineTrackerHandle.GetIsSecure());
			}
			long totalWinAmount = GetTotalWinAmount();
			// The payout event is built before any temporary winning lines are set and is
			// broadcast after.
			SlotEventPayout e = new SlotEventPayout(totalWinAmount,
			                                        GetTotalBetAmount(true), (SlotMachineDenominations)m_eCurrentDenomination, bDreamWorld,
			                                        m_bDoingFreeSpins,
			                                        PaidForSpin());
			if(bDoWeNeedToSetTempWinningLines == true) {
				SetTempWinningLines();
			}

			SlotEventDispatcher.Broadcast(e);
			// Session stats are updated only for base spins.
			if (!m_bDoingFreeSpins) {
				UpdateSessionStats(PaidForSpin());
			}
			if (totalWinAmount > 0) {
				HandleWinningSpin(totalWinAmount);
			}
			else  {
				HandleLosingSpin();
			}

			// Restarts the state timer from the moment of payout.
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}

		private void ChangePaylineTextForScatterPay() {
			// Text is written with multiplier 1 for these line types.
			int iReelSetID = (m_bDoingFreeSpins) ? 1 : 0;
			HydraReelSet pSet = pListReelSets.At(iReelSetID);
			PhantomArrayList<WinningLineInfo> winningLines = pSet.GetCurrentWinningLines();
			foreach (WinningLineInfo pLine in winningLines) {
				if (pLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS ||
				    pLine.winningLineType == WinningLineTypes.SCATTER) {
					pLine.text = pSet.GetLinePayTextForPayline( -1, pLine.creditsWon, 1);
				}
			}
		}

		// Evaluate which wild symbols need to be shown based on current payline
		protected override void HandleShowWinningLine( SlotEvent e ) {
			// Animates wild overlays on the shown payline for one wild symbol animation length,
			// using the overlay dictionary for the current mode.
			base.HandleShowWinningLine(e);

			SlotEventShowWinningLine swlEvent = (SlotEventShowWinningLine) e;
			SlotSymbolPosition pSSP;
			// The initial array is replaced by the payline shape before it is read.
			int[] iPaylineShape = new int[10];
			float timeToStartAnimating = PhantomUtil.PhantomGetTimeMS();
			int iReelSetID = (m_bDoingFreeSpins) ? 1 : 0;
			HydraReelSet pReelSet = pListReelSets.At(iReelSetID);
			// Only plain payline wins (the enum's default value) are handled, and the unbraced
			// outer check means nothing runs with instant spins.
			WinningLineInfo pWinningLine = swlEvent.winningLines.At(swlEvent.currentShowingIndex);
			if(m_bDoingFreeSpins) {
				if(bInstaSpinsEnabled == false)
				if(pWinningLine.winningLineType == default(WinningLineTypes)) {
					
					iPaylineShape = pReelSet.GetPaylineShape(pWinningLine.paylineIndex);
					// Reel j's row comes from the payline shape, and only the first
					// winningSymbolCount reels, the ones in the win, are checked.
					for (int j = 0; j < pWinningLine.winningSymbolCount; j++) {
						pSSP = new SlotSymbolPosition(j, iPaylineShape[j]);
						
						if (pDict_WildOverlaysFreeSpins.ContainsKey(pSSP)) {
							pDict_WildOverlaysFreeSpins[pSSP].QueueStartAnimation(timeToStartAnimating);
							pDict_WildOverlaysFreeSpins[pSSP].QueueStopAnimation(timeToStartAnimating +
							                                                     assetMap_SRoR.pAEComps_Symbols[0].GetAnimationDuration());
						}
					}
				}
			}
			else {
				if(bInstaSpinsEnabled == false)
				if(pWinningLine.winningLineType == default(WinningLineTypes)) {
					
					iPaylineShape = pReelSet.GetPaylineShape(pWinningLine.paylineIndex);
					for (int j = 0; j < pWinningLine.winningSymbolCount; j++) {
						pSSP = new SlotSymbolPosition(j, iPaylineShape[j]);
						
						if (pDict_WildOverlays.ContainsKey(pSSP)) {
							pDict_WildOverlays[pSSP].QueueStartAnimation(timeToStartAnimating);
							pDict_WildOverlays[pSSP].QueueStopAnimation(timeToStartAnimating +
							                                            assetMap_SRoR.pAEComps_Symbols[0].GetAnimationDuration());
						}
					}
				}
				
			}
		}
		
		//Bonus Round Substates

		/** Expanding Wilds Bonus (100) Start **/
		private void UpdateExpandingWildBonus() {
			// Once the expansion timer is done, every marked position becomes its wild symbol
			// before the bonus ends.
			if (pSprite_BonusTimer.ActionsComplete()) {
				HydraReelSet pSet = GetCurrentReelset();
				foreach (SlotSymbolPosition key in pDict_SymbolPositionsToBecomeWild.Keys) {
					ChangeSymbolToWildVersion(pSet, key);
				}
				// Empty the 'ToBecomeWild' list
				pDict_SymbolPositionsToBecomeWild.Clear();
				// Hands control to the next queued bonus or payout.
				CheckPayoutStatus();
			}
		}
		
		private void ChangeSymbolToWildVersion(HydraReelSet pSet, SlotSymbolPosition pos) {
			// Reads the symbol still shown at the position, picks its wild version and writes it
			// back to the reel set.
			int iTargetSymbol = GetWildReplacementSymbolId(pos.reel, pos.row, pSet);
			pSet.SetSymbolType(pos.reel, pos.row, iTargetSymbol);
			AttachAdditionalGraphicsToWildSymbol(pSet.GetHydraSymbolImage(pos.reel, pos.row));
		}
		
		private void AttachAdditionalGraphicsToWildSymbol(HydraSymbol pSymbol) {
			pSymbol.SetSymbolAsDirty();
		}
		
		private int GetWildReplacementSymbolId(int nReel, int nRow, HydraReelSet pSet) {
			// Get the symbol that the wild overlaps
			int targetSymbol = pSet.GetSymbolImageIndex(nReel, nRow);
			
			// Mapping: 19 becomes 21, 15 becomes 20, 16, 17 and 18 become 22, and every other ID
			// becomes 0; for example a 17 under the wild turns into a 22.
			switch (targetSymbol) {
			case 19:
				targetSymbol = 21; // Red envelope symbol converts to the red envelope wild
				break;
			case 15:
				targetSymbol = 20; // Bonus converts to Wild
				break;
			case 18:
			case 17:
			case 16:
				targetSymbol = 22; // Right side envelope symbols convert to their wild
				break;
			// Any other symbol - replace with the normal wild
			default:
				targetSymbol = 0;
				break;
			}
			
			return targetSymbol;
		}
		/** Expanding Wilds Bonus (100) End **/
		
		public override void CalibrateFreeSpins() {
			base.CalibrateFreeSpins();
			
			// Hides base set 0 and shows free spins set 1, randomizing set 1's reels before it
			// appears.
			pListReelSets.At(0).SetIsActive(false);
			pListReelSets.At(0).SetIsVisible(false);
			pListReelSets.At(0).SetDoBroadcastLineInfo(false);
			pListReelSets.At(1).RandomizeReels();
			pListReelSets.At(1).SetIsActive(true);
			pListReelSets.At(1).SetIsVisible(true);
			pListReelSets.At(1).SetDoBroadcastLineInfo(true);
		}
		
		public override void TriggerFreeSpins() {
			// Saves the free spin count before the base call and sets it back afterwards, so the
			// count survives whatever the base call does to it.
			int iFreeSpins = m_iNumberOfFreeSpins;
			base.TriggerFreeSpins();
			SetNumberOfFreeSpins( iFreeSpins );
		}

		public override void CalibrateNormalSpins() {
			base.CalibrateNormalSpins();
			
			// Mirror of CalibrateFreeSpins: hides set 1 and shows set 0.
			pListReelSets.At(1).SetIsActive(false);
			pListReelSets.At(1).SetIsVisible(false);
			pListReelSets.At(1).SetDoBroadcastLineInfo(false);
			pListReelSets.At(0).SetIsActive(true);
			pListReelSets.At(0).SetIsVisible(true);
			pListReelSets.At(0).SetDoBroadcastLineInfo(true);
		}
		
		//FS Vars
		/** FS Pick Bonus (101) Start **/
		private void InitFSPickBonus() {
			// Any win made before the pick is counted up once through the celebration manager,
			// after which its win offset is reset.
			SetFreeSpinWinOffset();

			pSlotCelebrationManager.DoPrePayCountup( iFreeSpinWinOffset, 0f, PhantomUtil.PhantomGetTimeMS() );
			pSlotCelebrationManager.UpdateAccumulator();
			pSlotCelebrationManager.ResetWinOffset();
			// Starts the pick at the intro substate.
			SwitchToFSPickSubstate(1);
			// Undo the extra Expanding Wild pick bonus
			bExpandingWildsHappened = false;
		}
		
		private void UpdateFSPickBonus() {
			// Each frame runs the current substate's update; substate -1 does nothing.
			switch (iBonusSubstate) {
			case 1: UpdateFSPickIntroSubstate(); break;
			case 2: UpdateFSPickSetupSubstate(); break;
			case 3: UpdateFSPickWaitSubstate(); break;
			case 4: UpdateFSPickEndSubstate(); break;
			}
		}
		
		private void SwitchToFSPickSubstate(int iNewSubstate) {
			float currTime = PhantomUtil.PhantomGetTimeMS();
			// Runs the old substate's exit, then the new one's enter, and only then stores the new
			// value, so enter methods still see the old substate as the previous one.
			ExitFSPickSubstate(iNewSubstate, iBonusSubstate, currTime);
			
			currTime = PhantomUtil.PhantomGetTimeMS();
			EnterFSPickSubstate(iNewSubstate, iBonusSubstate, currTime);
			
			iBonusSubstate = iNewSubstate;
			
			// With instant spins the wait substate picks at once; this call switches to substate 4
			// from inside this switch.
			if(bInstaSpinsEnabled == true && iBonusSubstate == 3) {
				ButtonEvent buttonEvent = new ButtonEvent();
				// Random.Range with int bounds leaves out the upper bound, so the instant pick is
				// button 0, 1 or 2.
				buttonEvent.eventID = UnityEngine.Random.Range(0, 3);
				OnFSPickSelected(buttonEvent);  //Pick a random free spins level
			}
		}
		
		private void ExitFSPickSubstate(int iNewSubstate, int iCurrentSubstate, float fTime) {
			switch (iCurrentSubstate) {
			case 1: ExitFSPickIntroSubstate(iNewSubstate, fTime); break;
			case 2: ExitFSPickSetupSubstate(iNewSubstate, fTime); break;
			case 3: ExitFSPickWaitSubstate(iNewSubstate, fTime); break;
			case 4: ExitFSPickEndSubstate(iNewSubstate, fTime); break;
			}
		}
		
		private void EnterFSPickSubstate(int iNewSubstate, int iCurrentSubstate, float fTime) {
			switch (iNewSubstate) {
			case 1: EnterFSPickIntroSubstate(iCurrentSubstate, fTime); break;
			case 2: EnterFSPickSetupSubstate(iCurrentSubstate, fTime); break;
			case 3: EnterFSPickWaitSubstate(iCurrentSubstate, fTime); break;
			case 4: EnterFSPickEndSubstate(iCurrentSubstate, fTime); break;
			}
		}
		
		// Substate 1: Intro
		private void EnterFSPickIntroSubstate(int iPreviousSubstate, float fStartTime) {
			float currTime = fStartTime;
			
			// Switches the reel to the free spins plate colour before the intro plays.
			UpdateReelPlateLayer();  // Change the reel to the Free Spin's unique color
			pSprite_Sounds.QueuePlaySound(currTime, assetMap_SRoR.pSample_AlarmBell);
			// Every step below is timed from when the alarm bell ends.
			currTime += assetMap_SRoR.pSample_AlarmBell.GetSampleLength();
			if(bInstaSpinsEnabled == false) {
				pSprite_Sounds.QueuePlaySound(currTime, assetMap_SRoR.pSample_RP_TransToChooseGame_01);
				pSprite_Sounds.QueuePlaySound(currTime, assetMap_SRoR.pSample_RP_FG_WaitLoop_02, /*Loop*/true);

				// Dust blows on screen and the background turns gold
				currTime += 1059f - assetMap_SRoR.pAEComp_SymbolAnimations_TransitionScreenOpen_AECompData.GetAnimationDuration();
				// The open transition starts so that it ends 1059 ms after the bell.
				pSprite_TransitionOpen.QueueFade(currTime, 0f, 1f, 0f);
				pSprite_DustParticle.QueueFade(currTime, 0f, 1f, 0f);
				pSprite_TransitionOpen.QueueStartAnimation(currTime);
				pSprite_DustParticle.QueueStartAnimation(currTime);

				// Dust blows off screen and both backgrounds are gold
				currTime += assetMap_SRoR.pAEComp_SymbolAnimations_TransitionScreenOpen_AECompData.GetAnimationDuration() + 1141f;
				// Counted from the bell's end, the close transition starts 1059 + 1141 = 2200 ms
				// later, as the pick background and the still pick screen fade in.
				pSprite_TransitionOpen.QueueFade(currTime, 1f, 0f, 0f);
				pSprite_TransitionClose.QueueFade(currTime, 0f, 1f, 0f);
				pSprite_FSPickBackground.QueueFade(currTime, 0f, 1f, 0f);
				pSprites_PickUm[4].QueueFade(currTime, 0f, 1f, 0f);
				pSprite_TransitionClose.QueueStartAnimation(currTime);

				// Dust is gone and background is gold
				currTime += assetMap_SRoR.pAEComp_SymbolAnimations_TransitionScreenClose_AECompData.GetAnimationDuration();
				pSprite_DustParticle.QueueFade(currTime, 1f, 0f, 0f);
				pSprite_TransitionClose.QueueFade(currTime, 1f, 0f, 0f);
				// The intro ends once the close transition has played; with instant spins no wait
				// is queued.
				pSprite_BonusTimer.QueueDummyAction(currTime, 1f);
			}
		}
		
		private void UpdateFSPickIntroSubstate() {
			// Once the pick background is fully shown, it gets the neutral tint (colour index 4).
			if (pSprite_FSPickBackground.GetFadeLevel() == 1f) {
				pSprite_FSPickBackground.SetColor(pColors_FSBackgrounds[4]);
			}
			if (pSprite_BonusTimer.ActionsComplete()) {
				SwitchToFSPickSubstate(2);
			}
		}
		
		private void ExitFSPickIntroSubstate(int iNextSubstate, float fStartTime) {
		}
		
		// Substate 2: Free Spins levels appear/setup
		private void EnterFSPickSetupSubstate(int iPreviousSubstate, float fStartTime) {
			
			// Swaps base infotexts for free spin ones and shows the free spins frame, except with
			// instant spins.
			if(bInstaSpinsEnabled == false) {
				pInfoTextBaseLeft.SetEnabled(false);
				pInfoTextBaseRight.SetEnabled(false);

				pInfoTextFSLeft.SetEnabled(true);
				pInfoTextFSRight.SetEnabled(true);

				pSprite_FSReelFrame.SetFadeLevel(1f);
			}
		}
		
		private void UpdateFSPickSetupSubstate() {
			// The setup substate queues no wait of its own, so it moves on as soon as the timer
			// reports all actions done.
			if (pSprite_BonusTimer.ActionsComplete()) {
				SwitchToFSPickSubstate(3);
			}
		}
		
		private void ExitFSPickSetupSubstate(int iNextSubstate, float fStartTime) {
		}
		
		// Substate 3: Wait for players to pick a free spins level
		private void EnterFSPickWaitSubstate(int iPreviousSubstate, float fStartTime) {
			// Buttons are enabled only here; OnFSPickSelected disables them all at once so only
			// one pick counts.
			for (int i = 0; i < pButtons_FSPicks.Length; i++) {
				pButtons_FSPicks[i].SetEnabled(true);
			}
		}
		
		private void OnFSPickSelected(ButtonEvent e) {
			int iNumOfFSForSelection = 1;
			float currTime = PhantomUtil.PhantomGetTimeMS();
			float fCurrAnimLength = 0f;
			// Update multiplier & number of Free Spins for selection
			iNumOfFSForSelection = iFreeSpinCount[e.eventID];
			// The button's event ID picks the level; button 1, for example, gives 30 spins at ×1.
			iFSPayoutMultiplier = iFreeSpinMultiplier[e.eventID];
			// Disable all buttons first
			for (int i = 0; i < pButtons_FSPicks.Length; i++) {
				pButtons_FSPicks[i].SetEnabled(false);
			}
			
			// The chosen level's reveal animation length sets when the transition back to the
			// reels starts.
			fCurrAnimLength = pSprites_PickUm[e.eventID].GetAnimatingTileMap().GetAnimationDuration();
			if(bInstaSpinsEnabled == false) {
				// Starts the retrigger effect right away, at whatever position the sprite holds.
				pSprite_Retrigger.StartAnimation();
				pSprites_PickUm[4].QueueFade(currTime, 1f, 0f, 0f);
				pSprites_PickUm[e.eventID].QueueFade(currTime, 0f, 1f, 0f);
				pSprites_PickUm[e.eventID].QueueStartAnimation(currTime);
				
				// Everything after this point is timed from the end of the reveal animation.
				currTime += fCurrAnimLength;
				pSprite_DustParticle.QueueStartAnimation(currTime);
				pSprite_Sounds.QueuePlaySound(currTime, assetMap_SRoR.pSample_RP_TransToFreeGame_01);
				
				// Transition to select level
				currTime += 1111f - assetMap_SRoR.pAEComp_SymbolAnimations_TransitionScreenOpen_AECompData.GetAnimationDuration();
				// The open transition is timed to end 1111 ms after the reveal; the close
				// transition starts 889 ms after that.
				pSprite_TransitionOpen.QueueFade(currTime, 0f, 1f, 0f);
				pSprite_DustParticle.QueueFade(currTime, 0f, 1f, 0f);
				pSprite_TransitionOpen.QueueStartAnimation(currTime);
				pSprite_DustParticle.QueueStartAnimation(currTime);
				
				// Dust blows off screen and both backgrounds are gold
				currTime += assetMap_SRoR.pAEComp_SymbolAnimations_TransitionScreenOpen_AECompData.GetAnimationDuration() + 889f;
				pSprite_TransitionOpen.QueueFade(currTime, 1f, 0f, 0f);
				pSprite_TransitionClose.QueueFade(currTime, 0f, 1f, 0f);
				pSprites_PickUm[e.eventID].QueueFade(currTime, 1f, 0f, 0f);
				// The reel plate tint, multiplier tile and jewel tile switch to the chosen level
				// while the transition covers the screen.
				spriteFreeSpinReelPlate.SetColor(pColors_FSBackgrounds[e.eventID]);
				
				pSprite_InfotextMultiplier.SetFadeLevel(1f);
				pSprite_InfotextMultiplier.SetCurrentTile(e.eventID);
				pSprite_FSJewel.SetFadeLevel(1f);
				pSprite_FSJewel.SetCurrentTile(e.eventID);
				
				pSprite_TransitionClose.QueueStartAnimation(currTime);
				// Dust is gone and background is gold
				pSprite_DustParticle.QueueFade(currTime, 1f, 0f, 0f);
				currTime += assetMap_SRoR.pAEComp_SymbolAnimations_TransitionScreenClose_AECompData.GetAnimationDuration();
				pSprite_TransitionClose.QueueFade(currTime, 1f, 0f, 0f);
			}

			// Hides the base game wild overlays so they do not show over the free spins reels.
			foreach (SlotSymbolPosition key in pDict_WildOverlays.Keys) {
				pDict_WildOverlays[key].SetFadeLevel(0f);
			}
			
			// Sets the count, then moves straight to the end substate; the exit of the wait
			// substate plays the touch sound.
			SetNumberOfFreeSpins( iNumOfFSForSelection );
			SwitchToFSPickSubstate(4);
		}
		
		private void UpdateFSPickWaitSubstate() {
			// Process button events
			for (int i = 0; i < pButtons_FSPicks.Length; i++) {
				// Updates the buttons so presses are processed while waiting.
				pButtons_FSPicks[i].Update();
			}
		}
		
		private void ExitFSPickWaitSubstate(int iNextSubstate, float fStartTime) {
			float currTime = fStartTime;
			if(bInstaSpinsEnabled == false) {
				pSprite_Sounds.QueuePlaySound(currTime, assetMap_SRoR.pSample_RP_Touch_01);
			}
		}

		// Substate 4: Ending
		private void EnterFSPickEndSubstate(int iPreviousSubstate, float fStartTime) {
			float currTime = fStartTime;
			
			float fDetachAnimDuration = assetMap_SRoR.pAEComp_SymbolAnimations_PickUmYellow_AECompData.GetAnimationDuration();
			float fTransOutDuration = assetMap_SRoR.pAEComp_SymbolAnimations_TransitionScreenClose_AECompData.GetAnimationDuration();
			// The end waits for one pick reveal length (the yellow one) plus the close transition
			// plus 300 ms.
			currTime += fDetachAnimDuration + fTransOutDuration + 300;
			if(bInstaSpinsEnabled == false)
			pSprite_BonusTimer.QueueDummyAction(currTime, 1f);
		}
		
		private void UpdateFSPickEndSubstate() {
			if (pSprite_BonusTimer.ActionsComplete()) {
				// Computes the win offset again before leaving the pick, then switches to -1 so no
				// substate runs.
				SetFreeSpinWinOffset();
				SwitchToFSPickSubstate(-1); //Move to next bonus
			}
		}
		
		private void ExitFSPickEndSubstate(int iNextSubstate, float fStartTime) {
			float currTime = fStartTime;
			if(bInstaSpinsEnabled == false) {
				// Fades out the pick screen, stops the waiting loop and starts free spin music,
				// unless instant spins are on.
				pSprite_FSPickBackground.QueueFade(currTime, 1f, 0f, 0f);
				pSprite_Sounds.QueueStopSound(currTime, assetMap_SRoR.pSample_RP_FG_WaitLoop_02);
				pSlotCelebrationManager.StartFreeSpinMusic();
			}
			// Finishing the pick substates hands control to the next queued bonus.
			CheckPayoutStatus();
		}
		/** FS Pick Bonus End **/
		
		
		/** FS Wait Bonus (103) Start **/
		private void InitFSWaitBonus() {
			// Clears the free spins tally so it starts from zero.
			pAccum_FS.Reset();
			float currTime = PhantomUtil.PhantomGetTimeMS();
			// A 1.5 s wait, skipped with instant spins.
			float fTimeoutOnWait = 1.5f * 1000.0f;
			if(bInstaSpinsEnabled == false)
			pSprite_BonusTimer.QueueDummyAction(currTime + fTimeoutOnWait, 1f);
		}
		
		private void UpdateFSWaitBonus() {
			if (pSprite_BonusTimer.ActionsComplete()) {
				// Moves on when the wait ends.
				CheckPayoutStatus();
			}
		}
		/** FS Wait Bonus End **/


		/** Transition Out Bonus (105) Start **/
		private void InitTransOutBonus() {
			// Tally timeline: the enter animation, then the stay screen with text while the
			// accumulator counts up, then the exit animation, then the outro and the screen
			// transitions.
			float currTime = PhantomUtil.PhantomGetTimeMS();
			if(bInstaSpinsEnabled == false) {
				pSprites_Tally[0].QueueFade(currTime, 0f, 1f, 0f);
				currTime += pSprites_Tally[0].GetAnimatingTileMap().GetAnimationDuration();
				pSprites_Tally[0].QueueFade(currTime, 1f, 0f, 0f);
				pSprites_Tally[1].QueueFade(currTime, 0f, 1f, 0f);
				pSprite_FSTallyText.QueueFade(currTime, 0f, 1f, 0f);
				
				// Counts up free spin wins plus the offset over fTallyDuration, only when the
				// total is above zero.
				if (m_i64FreeSpinWinAmount + iFreeSpinWinOffset > 0) {
					pAccum_FS.Add(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, fTallyDuration, currTime);
				}

				// pad in between sounds
				currTime += fTallyDuration + 500;
				
				// The first timer action lands 500 ms after the countup should finish.
				pSprite_BonusTimer.QueueDummyAction(currTime, 1f);
				pSprites_Tally[1].QueueFade(currTime, 1f, 0f, 0f);
				pSprites_Tally[2].QueueFade(currTime, 0f, 1f, 0f);
				currTime += pSprites_Tally[2].GetAnimatingTileMap().GetAnimationDuration();
				pSprites_Tally[2].QueueFade(currTime, 1f, 0f, 0f);
				pSprite_FSTallyText.QueueFade(currTime, 1f, 0f, 0f);

				// The outro sound plays 300 ms after the exit animation; the open transition ends
				// 1035 ms after that.
				currTime += 300;
				pSprite_Sounds.QueuePlaySound(currTime, assetMap_SRoR.pSample_RP_OutroTransition_01);
				// The close transition begins 1365 ms after the open transition ends.
				currTime += 1035f - assetMap_SRoR.pAEComp_SymbolAnimations_TransitionScreenOpen_AECompData.GetAnimationDuration();
				pSprite_TransitionOpen.QueueFade(currTime, 0f, 1f, 0f);
				pSprite_DustParticle.QueueFade(currTime, 0f, 1f, 0f);
				pSprite_TransitionOpen.QueueStartAnimation(currTime);
				pSprite_DustParticle.QueueStartAnimation(currTime);
				
				// Dust blows off screen and both backgrounds are gold
				currTime += assetMap_SRoR.pAEComp_SymbolAnimations_TransitionScreenOpen_AECompData.GetAnimationDuration() + 1365f;
				pSprite_TransitionOpen.QueueFade(currTime, 1f, 0f, 0f);
				pSprite_TransitionClose.QueueFade(currTime, 0f, 1f, 0f);
				
				pSprite_TransitionClose.QueueStartAnimation(currTime);
				// Dust is gone and background is gold
				pSprite_DustParticle.QueueFade(currTime, 1f, 0f, 0f);
				pSprite_TransitionClose.QueueFade(currTime + assetMap_SRoR.pAEComp_SymbolAnimations_TransitionScreenClose_AECompData.GetAnimationDuration(), 1f, 0f, 0f);

				// A second timer action at the close transition's start, where the reel frames
				// swap from free spins back to base.
				pSprite_BonusTimer.QueueDummyAction(currTime, 1f);
				// The base frame fades back in as the free spins frame fades out.
				pSprite_FSReelFrame.QueueFade(currTime, 1f, 0f, 0f);
				pSprite_ReelFrame.QueueFade(currTime, 0f, 1f, 0f);
			}
		}

		private void UpdateTransOutBonus() {

			// The accumulator is updated each frame so its countup advances and writes into the
			// tally text.
			pAccum_FS.Update((SlotMachineDenominations)m_eCurrentDenomination, m_bShowAsCash, m_iBetPerLine);
			// Waits for both the countup to finish (or instant spins) and all timer actions before
			// restoring base visuals.
			if (!pAccum_FS.IsAdjusting() || bInstaSpinsEnabled) {
				if (pSprite_BonusTimer.ActionsComplete()) {
					pSlotCelebrationManager.StopFreeSpinMusic(150.0f);
					
					// Enable Base Infotexts
					pInfoTextBaseLeft.SetEnabled(true);
					pInfoTextBaseRight.SetEnabled(true);

					// Disable FS Infotexts
					pInfoTextFSLeft.SetEnabled(false);
					pInfoTextFSRight.SetEnabled(false);
					
					// Hides the free spin multiplier and jewel tiles.
					pSprite_InfotextMultiplier.SetFadeLevel(0f);
					pSprite_FSJewel.SetFadeLevel(0f);

					// hide the temp wild overlays
					foreach (SlotSymbolPosition key in pDict_WildOverlaysFreeSpins.Keys) {
						pDict_WildOverlaysFreeSpins[key].SetFadeLevel(0f);
					}

					// Switch the temp wild overlays back to normal
					foreach (SlotSymbolPosition key in pDict_WildOverlays.Keys) {
						pDict_WildOverlays[key].SetFadeLevel(1f);
					}
					
					// Restore the base game's expanded wilds
					foreach (SlotSymbolPosition key in pDict_SymbolPositionsToBecomeWildBaseOnly.Keys) {
						// Turns the base-only positions back into wilds on reel set 0 and marks
						// set 0 as expanded, so the next spin reset restores the base snapshot.
						ChangeSymbolToWildVersion(pListReelSets[0], key);
						bExpandingWildsHappened = true;
						iWildsExpandedInReelSet = 0;
					}
					
					// Ends the transition out and hands on to the next queued step.
					CheckPayoutStatus();
				}
			}
		}
		/** Transition Out Bonus End **/
		
		
		/** Transition Out Wait Bonus (106) Start **/
		private void InitTransOutWaitBonus() {
			float currTime = PhantomUtil.PhantomGetTimeMS();
			// Waits the outro sound length minus 5696 ms, skipped with instant spins.
			float fTransitionOutWaitTimeout = assetMap_SRoR.pSample_RP_OutroTransition_01.GetSampleLength() - 5696.0f;
			if(bInstaSpinsEnabled == false) {
				pSprite_BonusTimer.QueueDummyAction(currTime + fTransitionOutWaitTimeout, 1f);
			}
		}
		
		private void UpdateTransOutWaitBonus() {
			if (pSprite_BonusTimer.ActionsComplete()) {
				CheckPayoutStatus();
			}
		}
		
		/// <summary>
		/// Both overrides return 0, so the base class adds no transition time out of free spins;
		/// the queued bonuses 105 and 106 do that work.
		/// </summary>
		protected override float GetTransitionOutOfFreeSpinModeDuration() {
			return 0f;
		}
		
		protected override float GetTransitionOutOfFreeSpinsFadeDuration() {
			return 0f;
		}
		/** Transition Out Bonus End **/
		
		
		/** Retrigger Bonus (104) Start **/
		private void InitRetriggerBonus() {
			// Shows the retrigger effect centred for its estimated particle length; five spins are
			// added whether or not instant spins are on.
			float currTime = PhantomUtil.PhantomGetTimeMS();
			if(bInstaSpinsEnabled == false) {
				pSprite_Retrigger.SetMidPosition(assetMap_SRoR.pCoords.GetMidPoint(0));
				pSprite_Retrigger.StartAnimation();
				pSprite_Sounds.QueuePlaySound(currTime, assetMap_SRoR.pSample_HE_FGTrigger_01);				
				
				float fRetriggerDisplayDuration = assetMap_SRoR.pParticle_Retrigger.GetEstimatedDuration();
				currTime += fRetriggerDisplayDuration;
				pSprite_BonusTimer.QueueDummyAction(currTime, 1f);
			}

			// add free spins here
			m_iNumberOfFreeSpins += 5;
		}
		
		private void UpdateRetriggerBonus() {
			if (pSprite_BonusTimer.ActionsComplete()) {
				// Parks the effect back at (2, 2) before moving on.
				pSprite_Retrigger.SetMidPositionXY(2f, 2f);
				CheckPayoutStatus();
			}
		}
		/** Retrigger Bonus End **/
		
		
		/** Red Envelope Bonus (107) Start **/
		private void InitRedEnvelopeBonus() {
			// Checks the reels again, which also refreshes the stored rows used to place the
			// envelopes below.
			if(DidRedEnvelopeSymbolsLandOnReels() == true) {
				int iLeftReelCount = 0;		// Red envelopes sit on reels 1 and 5
				int iRightReelCount = 4;
				HydraReelSet pSet = GetCurrentReelset() ;
				string tempString;				
				float currTime = PhantomUtil.PhantomGetTimeMS();
				// The envelope animation length sets when the jackpot animation starts.
				float fCurrAnimLength = assetMap_SRoR.pAEComp_SymbolAnimations_WildSymbolDAnim_AECompData.GetAnimationDuration();
				
				// Left Red Envelope
				pSprite_RedEnvelopes = new PhantomSprite[2];
				// A new two-sprite array replaces the one from InitPreAssetVariables;
				// UpdateGameObjects and RenderSymbolsLayer then use these sprites.
				pSprite_RedEnvelopes[0] = new PhantomSprite();
				pSprite_RedEnvelopes[0].CreateFromAnimatingTileMap( assetMap_SRoR.pAEComp_SymbolAnimations_WildSymbolDAnim_AECompData);
				// The left envelope sits on reel 0 at the left row, the right one on reel 4 at the
				// right row.
				pSprite_RedEnvelopes[0].SetMidPosition(pSet.GetSymbolMidPosition(iLeftReelCount, iRowIndexL));
				pSprite_RedEnvelopes[0].SetFadeLevel( 0f );

				// Right Red Envelope
				pSprite_RedEnvelopes[1] = new PhantomSprite();				
				pSprite_RedEnvelopes[1].CreateFromAnimatingTileMap( assetMap_SRoR.pAEComp_SymbolAnimations_WildSymbolEAnim_AECompData);
				pSprite_RedEnvelopes[1].SetMidPosition(pSet.GetSymbolMidPosition(iRightReelCount, iRowIndexR));
				pSprite_RedEnvelopes[1].SetFadeLevel( 0f );

				if (!bInstaSpinsEnabled) {
					// Bell and jackpot sounds start at once; the envelopes appear 700 ms later.
					pSprite_Sounds.QueuePlaySound(currTime, assetMap_SRoR.pSample_AlarmBell);
					pSprite_Sounds.QueuePlaySound(currTime, assetMap_SRoR.pSample_RedEnvelope_ProgressiveSFX);
					currTime += 700f;
					pSprite_RedEnvelopes[0].QueueFade(currTime, 0f, 1f, 0f );
					pSprite_RedEnvelopes[0].QueueStartAnimation( currTime );
					
					pSprite_RedEnvelopes[1].QueueFade(currTime, 0f, 1f, 0f );
					pSprite_RedEnvelopes[1].QueueStartAnimation( currTime );

					// Fade actions are queued on the reel symbols under each envelope, starting
					// 150 ms after the envelopes appear.
					pSet.GetHydraSymbolImage(iLeftReelCount, iRowIndexL).AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(currTime + 150f, 0f, 1f, 0f, 0f));
					pSet.GetHydraSymbolImage(iRightReelCount, iRowIndexR).AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(currTime + 150f, 0f, 1f, 0f, 0f));

					// The jackpot starts when the envelope animations end.
					currTime += fCurrAnimLength;
					fCurrAnimLength = assetMap_SRoR.pAEComp_CelebrationAnimations_Jackpot_AECompData.GetAnimationDuration();
					pSprite_Jackpot.QueueFade( currTime, 0f, 1f, 0f );
					pSprite_Jackpot.QueueStartAnimation( currTime );

					// Hide all the symbols
					pSprite_RedEnvelopes[0].QueueFade(currTime + fCurrAnimLength / 2f, 1f, 0f, 0f);
					// Halfway through the jackpot animation, the envelope sprites fade out and
					// fade actions are queued on the two reel symbols.
					pSprite_RedEnvelopes[1].QueueFade(currTime + fCurrAnimLength / 2f, 1f, 0f, 0f);
					pSet.GetHydraSymbolImage(iLeftReelCount, iRowIndexL).AddHydraActionToQueue(
						new HydraSymbolActionFadeSymbol(currTime + fCurrAnimLength / 2f, 0f, 0f, 1f, 0f));
					pSet.GetHydraSymbolImage(iRightReelCount, iRowIndexR).AddHydraActionToQueue(
						new HydraSymbolActionFadeSymbol(currTime + fCurrAnimLength / 2f, 0f, 0f, 1f, 0f));
				}
				long lProgDenomTotalPay = ((SuperRiseOfRaMathModel) mathModel).GetProgPay() * m_iBetPerLine;
				tempString = HydraUtil.GetMoneyStringFromPennies(lProgDenomTotalPay,
				                                                      true, (m_iBetPerLine >= 100), false, 1);
				// Sets the bonus win to the jackpot even with instant spins, where no animation
				// plays.
				m_i64BonusWinAmount = lProgDenomTotalPay;

				if (!bInstaSpinsEnabled) {
					// The tally text and particle layers sit inside the jackpot composition (see
					// InitPhantomSprites), so they start with it.
					pSprite_JackpotTallyText.CreateFromText(tempString, assetMap_SRoR.pFont_RaJackpot);
					pSprite_JackpotTallyText.QueueFade(currTime, 0f, 1f, 0f);
					pSprite_JackpotTallyText.QueueStartAnimation(currTime);

					pSprite_RedRainParticle.QueueFade(currTime, 0f, 1f, 0f);
					pSprite_RedRainParticle.QueueStartAnimation(currTime);

					pSprite_FollowFlameParticle.QueueFade(currTime, 0f, 1f, 0f);
					pSprite_FollowFlameParticle.QueueStartAnimation(currTime);

					pSprite_FollowFlame2Particle.QueueFade(currTime, 0f, 1f, 0f);
					pSprite_FollowFlame2Particle.QueueStartAnimation(currTime);

					pSprite_FireWorksSplashParticle.QueueFade(currTime, 0f, 1f, 0f);
					pSprite_FireWorksSplashParticle.QueueStartAnimation(currTime);

					pSprite_FireWorksParticle.QueueFade(currTime, 0f, 1f, 0f);
					pSprite_FireWorksParticle.QueueStartAnimation(currTime);

					// The jackpot fades out and the timer ends when the full jackpot animation has
					// played.
					currTime += fCurrAnimLength;
					// Hide animation
					pSprite_Jackpot.QueueFade(currTime, 1f, 0f, 0f);
					pSprite_BonusTimer.QueueDummyAction(currTime, 1f);
				}
			}
		}
		
		private void UpdateRedEnvelopeBonus() {
			// Moves on when the jackpot timeline ends, or with instant spins, where no timer
			// action is queued.
			if (pSprite_BonusTimer.ActionsComplete()) {
				CheckPayoutStatus();
			}
		}
		/** FS Red Envelope End **/
	}
}
