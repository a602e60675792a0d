namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA
{
	/// <summary>
	/// Family base of the GARRETRA games: five reels of three visible rows paying every way from
	/// the left (GARRETRAReelSet), a main and a free reel set, reels stopping one after another,
	/// winning symbols flashed by GARRETRAPaylineRenderer and the win text in the message bar.
	/// A game gives its symbols, reel sets, art and sounds through the methods below.
	/// </summary>
	public abstract class HydraGARRETRASlotGame : HydraReelSlotGame
	{
		protected int iNumberOfReels = HydraGARRETRASlotEnums.REEL_COUNT;
		protected HydraSymbol[] pSymbols_Main;
		protected HydraSymbol[] pSymbols_Free;
		protected int[][] paylines;
		protected PhantomColor[] paylineColors;
		protected float fBaseReelStopTime = 150f;

		protected HydraGARRETRASlotGame() : base()
		{
		}

		#region Game Settings
		protected virtual bool HaveFreeSpinsConditionsBeenMet()
		{
			return false;
		}

		protected virtual PhantomFont GetGARRETRAMessageFont()
		{
			return null;
		}

		protected virtual PhantomRect GetGARRETRAMessageFontRect()
		{
			return new PhantomRect();
		}

		protected abstract PhantomTileMap GetBlankSymbolPaysTileMap();

		protected virtual int GetFirstSymbolIndex()
		{
			return 0;
		}

		protected abstract int GetHighestAnywayPayingSymbolIndex();

		protected abstract int GetWildSymbol();

		protected abstract PhantomSample GetReelStopSound();

		protected abstract PhantomRect GetRectForReel(int iSetID, int iReelID);
		#endregion

		protected virtual int GetAppropriateReelSet()
		{
			return m_bDoingFreeSpins ? HydraGARRETRASlotEnums.REEL_SET_FREE : HydraGARRETRASlotEnums.REEL_SET_MAIN;
		}

		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			GARRETRAReelSet reelSet = new GARRETRAReelSet();
			int iReel;

			reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

			reelSet.SetReelSetID(reelSetID);
			reelSet.AttachPaylineShapes(paylines);
			reelSet.AttachPaylineColors(paylineColors);
			reelSet.SetBetPerLine(betPerLine);
			reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

			for (iReel = 0; iReel < iNumberOfReels; iReel++)
			{
				HydraSlotReel pReel = new HydraSlotReel(iReel, symbols, reelProbs[iReel], HydraGARRETRASlotEnums.ROW_COUNT_VISIBLE, GetRectForReel(reelSetID, iReel), true);
				pReel.SetReelStopSound(GetReelStopSound());
				reelSet.Add(pReel);
			}

			reelSet.AttachPaylineRenderer(new GARRETRAPaylineRenderer(GetBlankSymbolPaysTileMap()));
			if (GetGARRETRAMessageFont() != null)
			{
				reelSet.SetMessageFont(GetGARRETRAMessageFont());
				reelSet.SetDashboardMessageRect(GetGARRETRAMessageFontRect());
			}

			// Every symbol from the first to the highest any way paying one pays on its own, but
			// the wild, which only stands in for the others.
			reelSet.SetIsAnywayPayGame(true, true, false);
			PhantomArrayList<HydraSymbol> pPayingSymbols = new PhantomArrayList<HydraSymbol>();
			for (int i = GetFirstSymbolIndex(); i <= GetHighestAnywayPayingSymbolIndex(); i++)
			{
				if (i != GetWildSymbol())
					pPayingSymbols.Add(symbols[i]);
			}
			reelSet.SetPayingSymbols(pPayingSymbols);

			reelSet.SetIsActive(false);
			reelSet.SetIsVisible(false);
			reelSet.SetDoBroadcastLineInfo(false);
			reelSet.Init();

			pListReelSets.Add(reelSet);
		}

		/// <summary>
		/// The active set pays every way at the bet per line.
		/// </summary>
		protected override void DoPaylinePayouts()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets[i].GetIsActive())
					((GARRETRAReelSet)pListReelSets[i]).DoAnywayPayPayouts(m_iBetPerLine);
			}
		}

		/// <summary>
		/// Reels stop in a chain: each landing stops the next reel after fBaseReelStopTime.
		/// </summary>
		public override void HandleReelLandedEvent(int iReelSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iReelSetID, iReelID);

			HydraReelSet pReelSet = pListReelSets.At(iReelSetID);
			if (iReelID < pReelSet.GetNumberOfReels() - 1)
				pReelSet.StopReel(iReelID + 1, bInstaSpinsEnabled ? 0f : fBaseReelStopTime);
		}
	}
}
