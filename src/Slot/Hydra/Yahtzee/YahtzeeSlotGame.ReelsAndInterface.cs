/*
 * Sets up the Yahtzee slot game's reels, Play Bonus button, dice storage, paychart pages,
 * celebration effects and change-bet warning popup, as overrides of the base reel-slot game's init
 * hooks. Each reel set passes reel-landed events and multiplier questions back to this class
 * through delegates. A payline that holds at least one wild is paid with the multiplier held in
 * iWildMultiplierTotal.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Yahtzee
{
	public partial class YahtzeeSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// The button is created disabled and is routed to PlayBonusButtonHandler with event ID 0.
		/// Coordinate entry 16 gives both its rectangle and its center, and its four state textures
		/// come from pTexture_PlayBonusButtons in order.
		/// </summary>
		public override void InitButtons()
		{
			pButton_PlayBonus = new HydraPhantomButton(pList_YahtzeeCoords.At(16), pList_YahtzeeCoords.At(16).Center(), pAssetMap_Yahtzee.pTexture_PlayBonusButtons[0], pAssetMap_Yahtzee.pTexture_PlayBonusButtons[1], pAssetMap_Yahtzee.pTexture_PlayBonusButtons[2], pAssetMap_Yahtzee.pTexture_PlayBonusButtons[3]);
			pButton_PlayBonus.SetEnabled(false);
			pButton_PlayBonus.SetControlName(sPlayBonusControlName);
			
			pButton_PlayBonus.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(PlayBonusButtonHandler);
			pButton_PlayBonus.SetEventID(0);
		}
		
		public override void InitPostAssetVariables()
		{
			// The base setup runs first, then the rolled and locked dice lists start out empty.
			base.InitPostAssetVariables();
			
			rolledDiceStorage = new PhantomArrayList< YahtzeeBonusDice >();
			lockedDiceStorage = new PhantomArrayList< YahtzeeBonusDice >();
		}
		
		/// <summary>
		/// Builds one reel set and appends it to pListReelSets. The three delegates send landing
		/// events and payout-multiplier questions back to this game, so the multiplier logic below
		/// applies to every set built here.
		/// </summary>
		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraReelSet reelSet = new HydraReelSet();
			
			reelSet.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEvent));
			reelSet.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(GetMultiplierForPayout));
			reelSet.AttachPaylineUsesMultiplierForPayoutDelegate(new HydraReelSet.DelegatePaylineUsesMultiplierForPayout(PaylineUsesMultiplierForPayout));
			reelSet.SetReelSetID(reelSetID);
			reelSet.SetBetPerLine(m_iBetPerLine);
			reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			reelSet.AttachPaylineShapes(paylines);
			reelSet.AttachPaylineColors(paylineColors);
			
			// The count of five is fixed, so reelProbs must hold at least five entries; each reel
			// shows three rows and is clipped to the rectangle for its own index on this set.
			for (int iReelIndex = 0; iReelIndex < 5; iReelIndex ++)
			{
				HydraSlotReel reel = new HydraSlotReel(iReelIndex , symbols, reelProbs[iReelIndex], 3/*Screen symbol rows*/, GetClipRectForReelOnSet(reelSetID, iReelIndex), true);
				reel.SetReelStopSound(assetMap_HydraBase.pSample_reelstop);
				reelSet.Add(reel);
			}
			
			HydraPaylineRenderer pPaylineRenderer = new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
			pPaylineRenderer.SetPaylineThickness(12.0f);
			reelSet.AttachPaylineRenderer(pPaylineRenderer);
			
			// Init runs only after all reels and the payline renderer are attached.
			reelSet.Init();
			
			pListReelSets.Add(reelSet);
		}
		
		/// <summary>
		/// The reel set calls this through the delegate attached in InitReelSet; the value is the
		/// current iWildMultiplierTotal whatever the payline.
		/// </summary>
		public override int GetMultiplierForPayout()
		{
			return iWildMultiplierTotal;
		}
		
		/// <summary>
		/// Stops at the first wild, so [A, Wild, B] returns true at index 1; an empty list or one
		/// with no wild returns false, and the payline index is not used.
		/// </summary>
		public virtual bool PaylineUsesMultiplierForPayout(PhantomArrayList<HydraSymbol> pList_PaylineSymbols, int iPaylineIndex)
		{
			for (int iPaylineSymbol = 0; iPaylineSymbol < pList_PaylineSymbols.Size(); iPaylineSymbol ++)
			{
				if (pList_PaylineSymbols.At(iPaylineSymbol).SymbolIsWild() == true)
				{
					return true;
				}
			}
			
			return false;
		}

		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();
			m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());
			
			// Adds one page for each paychart texture, in array order.
			for (int pagesDone = 0; pagesDone < pAssetMap_Yahtzee.pTextures_Paycharts.Length; pagesDone ++)
			{
				m_pPaychartObject.AddPaychartPage(pAssetMap_Yahtzee.pTextures_Paycharts[pagesDone]);
			}
			
			// Each navigation button's rectangle and center are read from the coordinate list at
			// its enum value.
			m_pPaychartObject.ActivateNavigationButton(PaychartNavButtonIndex.NavButtonNext, pAssetMap_Yahtzee.pTextures_NextButton , pList_HydraPaychartCoords.At((int)PaychartNavButtonIndex.NavButtonNext), pList_HydraPaychartCoords.At((int)PaychartNavButtonIndex.NavButtonNext).Center(), assetMap_HydraBase.pSample_helpNext);
			m_pPaychartObject.ActivateNavigationButton(PaychartNavButtonIndex.NavButtonBack, pAssetMap_Yahtzee.pTextures_BackButton, pList_HydraPaychartCoords.At((int)PaychartNavButtonIndex.NavButtonBack), pList_HydraPaychartCoords.At((int)PaychartNavButtonIndex.NavButtonBack).Center(), assetMap_HydraBase.pSample_helpPrevious);
			m_pPaychartObject.ActivateNavigationButton(PaychartNavButtonIndex.NavButtonReturn, pAssetMap_Yahtzee.pTextures_ReturnButton, pList_HydraPaychartCoords.At((int)PaychartNavButtonIndex.NavButtonReturn), pList_HydraPaychartCoords.At((int)PaychartNavButtonIndex.NavButtonReturn).Center(), assetMap_HydraBase.pSample_helpReturnToGame);
			m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
		}
		
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			// Replaces the manager the base call set up. The repeated casts assume
			// pSlotCelebrationManager is still this YahtzeeCelebrations.
			pSlotCelebrationManager = new YahtzeeCelebrations(m_bShowAsCash);
			(pSlotCelebrationManager as YahtzeeCelebrations).SetCounterLoop(pAssetMap_Yahtzee.pSample_BangupYahzeeLOOP);
			
			(pSlotCelebrationManager as YahtzeeCelebrations).SetStinger(pAssetMap_Yahtzee.pSample_BangupYahtzeeEnd1);
			
			(pSlotCelebrationManager as YahtzeeCelebrations).SetBigWinTextures(
				pAssetMap_Yahtzee.pTexture_BigWin,
				pList_YahtzeeCoords.At(138),
				pAssetMap_Yahtzee.pAnims_ChanceyBigWin,
				pList_YahtzeeCoords.At(262),
				pAssetMap_Yahtzee.pAnims_BigWinLoop,
				pList_YahtzeeCoords.At(140),
				pList_YahtzeeCoords.At(141)
			);
			(pSlotCelebrationManager as YahtzeeCelebrations).SetBigWinSound(pAssetMap_Yahtzee.pSample_BigWin);
			// Enables the counter loop, which uses the loop sample set above; the coin spray is
			// registered as the main particle system for the big celebration.
			pSlotCelebrationManager.SetUsesCounterloop(true);
			
			pSlotCelebrationManager.AddMainParticleSystem(assetMap_HydraBase.pParticle_CoinSpray, (int)ParticleSystemIndex.CelebrationBig);
		}
		
		public override void InitInfotexts()
		{
			// dummy func. no infotexts in Yahtzee
		}
		
		protected override void InitChangeBetWarningInterface()
		{
			// The popup is centered on coordinate entry 9; choice 0 uses the yes textures at entry
			// 10 and choice 1 the no textures at entry 11, each passing null as the last argument.
			pSlotChangeBetWarningInterface = new HydraChangeBetWarningInterface(assetMap_HydraBase.pTexture_whiteBox);
			pSlotChangeBetWarningInterface.ActivatePopupTexture(pAssetMap_Yahtzee.pTexture_Warning);
			pSlotChangeBetWarningInterface.SetPopupMidPosition(pList_YahtzeeCoords.At(9).Center());
			
			pSlotChangeBetWarningInterface.ActivateChoiceButton(0, pAssetMap_Yahtzee.pTextures_YesButtons, pList_YahtzeeCoords.At(10), pList_YahtzeeCoords.At(10).Center(), null);
			pSlotChangeBetWarningInterface.ActivateChoiceButton(1, pAssetMap_Yahtzee.pTextures_NoButtons, pList_YahtzeeCoords.At(11), pList_YahtzeeCoords.At(11).Center(), null);
		}
	}
}
