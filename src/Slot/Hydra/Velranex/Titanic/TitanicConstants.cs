namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
	/// <summary>
	/// Made for this build: the values are worked out from how the game's pieces use them (the
	/// substate numbers its switches name, the wheel wedges that pay no credits, the clock prize
	/// codes its reveal reads); bonus ids are made for this build, each once.
	/// </summary>
	public static class TitanicConstants
	{
		// Bonus ids (BonusInformation.iUniqueID); 104 is the HOTO pick the wheel names.
		public const int nMysteryJackpotPickemBonusIndex = 100;
		public const int nMysteryDrawingPickemBonusIndex = 101;
		public const int nMysteryFeatureNoWheelBonusSpinIndex = 102;
		public const int nWheelCashoutBonusIndex = 103;
		public const int nHotoPickBonusIndex = 104;
		public const int nHotoExpandingSymbolBonusIndex = 105;
		public const int nHotoTallyAndTransOutBonusIndex = 106;
		public const int nSafeBonusIndex = 107;
		public const int nPickupBonusIndex = 108;
		public const int nMicWaitToStartBonusIndex = 109;
		public const int nMicFreeSpinsBonusIndex = 110;
		public const int nMicClockAwardBonusIndex = 111;
		public const int nMicTallyAndTransitionOutIndex = 112;
		public const int nMicFiveOfAKindBonusIndex = 113;
		public const int nHotoFreeSpinsBonusIndex = 114;

		// Mystery features (the math's Mystery_Feature_Triggers ids; 0 is none).
		public const int nFeatureWildReels = 1;
		public const int nFeatureScatteredWilds = 2;
		public const int nFeatureJackpotPickem = 3;
		public const int nFeatureNoMysteryWheelBonusSpin = 4;

		// Bonus substates, as the drawing and wheel switches number them.
		public const int nBonusSubstateSetup = 0;
		public const int nBonusSubstateWaitForPick = 1;
		public const int nBonusSubstateRevealPick = 2;
		public const int nBonusSubstateEvaluate = 3;
		public const int nBonusSubstateWinHighlight = 4;
		public const int nBonusSubstateTally = 5;
		public const int nBonusSubstateExit = 6;
		public const int nBonusSubstateIntroMovie = 7;

		// Wheel wedges that start a bonus (the ones iWheelCreditIndices leaves out).
		public const int nWheelIndex_HotoPick = 0;
		public const int nWheelIndex_MysteryChange = 2;
		public const int nWheelIndex_PickUp = 8;
		public const int nWheelIndex_Safe = 10;

		public const int nBonusSymbolsToTriggerMysteryWheelBonus = 3;

		// Clock prize codes above the credit awards (GetMICAwardByReel: 0-3 are credits).
		public const int nTicketClockPrizeIndex = 4;
		public const int nWildClockPrizeIndex = 5;
		public const int nEmptyClockPrizeIndex = 6;

		// The MIC free spins' clock symbol: the one MIC symbol the asset map gives its own art
		// besides the locked wild (40) the clocks turn into.
		public const int nMicClockSymbolIndex = 29;

		// Symbol indices of the wilds.
		public const int nHydraSymbolIndex1xWild = 12;
		public const int nHydraSymbolIndex1xBLUE = 13;
		public const int nHydraSymbolIndex1xWHITE = 14;
		public const int nHydraSymbolIndex2xBLUE = 16;
		public const int nHydraSymbolIndex2xWHITE = 17;
		public const int nHydraSymbolIndex2xWild = 40;

		public const int nPaylineMiddleRow = 2;

		// Tiles of the banner and free-spin reel plate, and the banner's coords.
		public const int nMysteryFeatureBannerNormalSpinTile = 0;
		public const int nMysteryFeatureBannerOnTile = 59;
		public const int nMysteryFeatureBannerOffTile = 60;
		public const int nFGReelPlateTile = 61;

		public const float fFGReelPlateAlpha = 1.0f;
		public const float fTimeBeforeBonusTransOutAfterHUDReset = 1000.0f;
		public const float fTimeBeforeBonusTransOutAfterHUDResetInInstaSpins = 0.0f;
	}
}
