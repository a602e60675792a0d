/*
 * Reacts to reels landing in the base game and in the five room reel sets: each landing stops the
 * next reel and plays landing animations. It then builds the queue of bonuses run before the line
 * pay. Base landings count detectives and clue folders and set the free spins anticipation. Room
 * landings track whether every reel so far held a progressive, which lengthens the next stop.
 * AddPrePayBonusRoundsToQueue chooses between the base bonuses and the room ones. The rest builds,
 * resets, shows and updates the detective pick's board and fades the ambience.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// What the reels' landings trigger: the landing animations of each reel set, the bonuses
	/// queued before the pay (detective pick, room spins, free spins, room effects, progressive,
	/// room pick), the detective pick's graphics and buttons, and the ambience.
	/// </summary>
	public partial class Clue2SlotGame : HydraReelSlotGame
	{
		#region Reel Landings
		private void HandleBaseReelLandedEvent(int iReelSetID, int iReelID)
		{
			HydraReelSet pSet = pListReelSets.At(iReelSetID);
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

			// The first reel to land starts the spin's counts again.
			if (iReelID == 0) {
				iDetectiveSymbolsLanded = 0;
				nFreeGameSymbolsLanded = 0;
			}

			// Only the first three reels can hold the detectives that start the pick.
			if (iReelID < Clue2Constants.DETECTIVE_NEEDED_TO_TRIGGER_BONUS) {
				PlayDectectiveBonusLanding(iReelSetID, iReelID);
			}

			// A room symbol filling its own reel lights the room's landing animation.
			int nRoomSymbol = pDict_ReelIdsToSingleSpinSymbolIndices[iReelID];
			// The dictionary gives each reel its own room symbol. Insta spins skip only the
			// animation, because the room trigger is decided again in AddBaseGameBonusesToQueue
			// from the landed reels.
			if (IsReelFullOfSymbol(pSet, iReelID, nRoomSymbol) && !bInstaSpinsEnabled) {
				PlayLandingAnimation(pSprites_SingleSpinLandingAnim[iReelID], pSet, iReelID, nRoomSymbol, fCurrentTime);
			}

			// Clue folders count as their reels land (the strips hold them on reels 0, 2 and 4).
			if (pSet.GetNumberOfSymbolsOnReel(iReelID, Clue2Constants.CLUE_FOLDER_SYMBOL_IND) > 0) {
				// A reel adds one, however many folders it shows.
				nFreeGameSymbolsLanded++;
				if (!bInstaSpinsEnabled) {
					PlayLandingAnimation(pSprites_FreeSpinsLandingAnim[iReelID], pSet, iReelID, Clue2Constants.CLUE_FOLDER_SYMBOL_IND, fCurrentTime);
				}
			}
			// Anticipation holds only while exactly two folders have landed. Folders on reels 0
			// and 2 turn it on, and a third folder on reel 4 turns it off again.
			bIsAnticipatingFreeSpins = nFreeGameSymbolsLanded == 2;

			// The base reels always stop after the normal delay.
			StopNextReel(pSet, iReelID, fNormalReelStopTime);
		}

		/// <summary>
		/// Only a reel set's first reel is given its stop when it spins: each reel that lands
		/// stops the next one.
		/// </summary>
		private void StopNextReel(HydraReelSet pSet, int iReelID, float fDelay)
		{
			// The last reel has no next reel, so its landing ends the chain.
			if (iReelID + 1 < pSet.GetNumberOfReels()) {
				pSet.StopReel(iReelID + 1, fDelay);
			}
		}

		private void HandleConservatoryReelLandedEvent(int iReelSetID, int iReelID)
		{
			// All five room handlers do the same work.
			HandleRoomReelLanded(iReelSetID, iReelID);
		}

		private void HandleBilliardsReelLandedEvent(int iReelSetID, int iReelID)
		{
			HandleRoomReelLanded(iReelSetID, iReelID);
		}

		private void HandleLibraryReelLandedEvent(int iReelSetID, int iReelID)
		{
			HandleRoomReelLanded(iReelSetID, iReelID);
		}

		private void HandleKitchenReelLandedEvent(int iReelSetID, int iReelID)
		{
			HandleRoomReelLanded(iReelSetID, iReelID);
		}

		private void HandleDiningRoomReelLandedEvent(int iReelSetID, int iReelID)
		{
			HandleRoomReelLanded(iReelSetID, iReelID);
		}

		/// <summary>
		/// A progressive landing in a room plays its magnifier hit on the symbol.
		/// </summary>
		private void HandleRoomReelLanded(int iReelSetID, int iReelID)
		{
			HydraReelSet pSet = pListReelSets.At(iReelSetID);
			bool bReelHoldsProgressive = false;

			for (int nRow = 1; nRow <= pSet.GetNumberOfVisibleRowsForReel(iReelID); nRow++) {
				HydraSymbol pCurrent = pSet.GetHydraSymbolImage(iReelID, nRow);
				if (IsSymbolAProgressive(pCurrent.GetIndex())) {
					bReelHoldsProgressive = true;
					if (!bInstaSpinsEnabled) {
						// The symbol's own animations are dropped, so only the magnifier hit plays
						// on it.
						pCurrent.ClearListOfAECompsAsSymbolsAnimations();
						pCurrent.SetAECompAsSymbolAnimation(pAssetMap.pAEComp_MagHitAnimFullFirst);
						pCurrent.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
					}
				}
			}

			// A progressive on every reel so far holds the next reel back longer.
			bIsAnticipatingProgressive = bReelHoldsProgressive && (iReelID == 0 || bIsAnticipatingProgressive);
			StopNextReel(pSet, iReelID, bIsAnticipatingProgressive && iReelID >= 2 ? fProgressiveAnticipationReelStopTime : fNormalReelStopTime);
		}

		private void PlayLandingAnimation(PhantomSprite pSprite, HydraReelSet pSet, int iReelID, int nSymbol, float fStartTime)
		{
			// The sprite is centred on the row where the symbol stands on this reel.
			int nRow = pSet.GetSymbolRowOnReel(iReelID, nSymbol);

			pSprite.ClearActionsQueue();
			pSprite.SetMidPosition(pSet.GetSymbolMidPosition(iReelID, nRow));
			// The sprite fades in as the animation starts, and it fades out once the animation's
			// duration has passed.
			pSprite.QueueFade(fStartTime, 0f, 1f, fFreeSpinLandAnimFadeInDuration);
			pSprite.QueueStartAnimation(fStartTime);
			float fEndTime = fStartTime + pSprite.GetAnimatingTileMap().GetAnimationDuration();
			pSprite.QueueFade(fEndTime, 1f, 0f, fFreeSpinLandAnimFadeOutDuration);

			// The landing timer is cleared on each call, so it waits only for the animation
			// started last, until 1 ms past its end.
			pSprite_LandingTimer.ClearActionsQueue();
			pSprite_LandingTimer.QueueDummyAction(fEndTime, 1f);
		}

		// the room symbol stands on every visible row of its reel (a room cheat lands a full reel)
		private bool IsReelFullOfSymbol(HydraReelSet pSet, int iReelID, int nSymbol)
		{
			// A reel with fewer matches than visible rows is not full, so a room symbol on only
			// some rows of its reel triggers nothing.
			return pSet.GetNumberOfSymbolsOnReel(iReelID, nSymbol) == pSet.GetNumberOfVisibleRowsForReel(iReelID);
		}

		/// <summary>
		/// The reels, from the first, that landed holding a clue folder. With bLandedReelsOnly the
		/// count stops at the first reel still spinning.
		/// </summary>
		private int GetConsecutiveFreeSpinsSymbolsLandedOnReelset(HydraReelSet pSet, bool bLandedReelsOnly)
		{
			int nCount = 0;
			for (int nReel = 0; nReel < pSet.GetNumberOfReels(); nReel++) {
				// With bLandedReelsOnly, the count ends at the first spinning reel even if later
				// reels have landed.
				if (bLandedReelsOnly && pSet.GetReel(nReel).IsSpinning()) {
					break;
				}
				// A reel without a folder does not end the count; it adds nothing.
				if (pSet.GetNumberOfSymbolsOnReel(nReel, Clue2Constants.CLUE_FOLDER_SYMBOL_IND) > 0) {
					nCount++;
				}
			}
			return nCount;
		}

		// the jackpot symbol (0) is the room's progressive
		private bool IsSymbolAProgressive(int nSymbolIndex)
		{
			return nSymbolIndex == 0;
		}

		private PhantomArrayList<HydraSymbol> GetProgressiveSymbols(HydraReelSet pSet)
		{
			PhantomArrayList<HydraSymbol> pProgressives = new PhantomArrayList<HydraSymbol>();
			// A null set gives an empty list, so callers can compare its size without a null test.
			if (pSet == null) {
				return pProgressives;
			}

			for (int nReel = 0; nReel < pSet.GetNumberOfReels(); nReel++) {
				for (int nRow = 1; nRow <= pSet.GetNumberOfVisibleRowsForReel(nReel); nRow++) {
					HydraSymbol pCurrent = pSet.GetHydraSymbolImage(nReel, nRow);
					if (IsSymbolAProgressive(pCurrent.GetIndex())) {
						pProgressives.Add(pCurrent);
					}
				}
			}
			return pProgressives;
		}

		// waits on the landing timer (bonus 135) before the bonus queue goes on
		private BonusInformation MakeLandingBonusInformation()
		{
			BonusInformation pLanding = new BonusInformation();

			pLanding.bHideHUDItems = false;
			pLanding.bNeedsToShowPaylineInfo = false;
			pLanding.bNeedToShowTriggeredText = false;
			pLanding.eTaskType = BonusRoundTasks.BONUS;
			pLanding.fTimeToShowTriggered = 0f;
			pLanding.fTimeToTransitionOutOf = 0f;
			pLanding.iUniqueID = 135;

			return pLanding;
		}
		#endregion

		#region Bonus Queue
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			// A base spin outside free spins gets the base bonuses and nothing else. Every other
			// case is treated as a room spin.
			if (IsCurrentReelsetBase() && !m_bDoingFreeSpins) {
				AddBaseGameBonusesToQueue(theQueue);
				return;
			}

			// Without a current room set there is no room spin, so nothing is added.
			if (pSet_CurrentSingleSpin == null) {
				return;
			}

			// In a room: its effect turns symbols wild before the pay, then a full line of
			// progressives pays the room's jackpot.
			if (DoesCurrentRoomTriggerARoomEffect()) {
				AddRoomSpecificBonusToQueue(theQueue);
			}

			// The progressives on all visible rows are counted together and compared with the reel
			// count. With five reels, any five progressives meet it, not only one on each reel.
			if (GetProgressiveSymbols(pSet_CurrentSingleSpin).Size() >= pSet_CurrentSingleSpin.GetNumberOfReels()) {
				AddProgressivePayoutBonusToQueue(pSet_CurrentSingleSpin, theQueue);
			}

			// A room move in the free spins of rooms 1 to 4 is decided by the folder pick.
			if (DoingTheActualFreeSpins() && DidTransitionToNewFreeSpinsReelset() && nCurrentReelSet < Clue2Constants.ROOM_NUMBER_FIVE) {
				AddFreeSpinsReelsetProgressionPickemBonusToQueue(theQueue);
			}
		}

		private void AddBaseGameBonusesToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// The room spin list and its totals are cleared on each base spin before anything is
			// queued.
			pList_TriggeredSingleSpinBonusIds.Clear();
			nTotalSingleSpinsTriggered = 0;
			i64TotalSingleSpinTriggerPays = 0;
			i64SingleRoomSpinWinsSoFar = 0;

			// Queue order: the detective pick, then the darkening and the room spins, then free
			// spins last.
			if (DidTriggerDetectiveBonus()) {
				AddDetectiveBonusToQueue(theQueue);
			}

			// Each room symbol filling its own reel gives one spin in that room, in reel order.
			for (int nReel = 0; nReel < pReelset_Base.GetNumberOfReels(); nReel++) {
				// For example, full rooms on reels 1 and 3 queue those two reels' room bonuses in
				// that order and set the total to 2.
				if (IsReelFullOfSymbol(pReelset_Base, nReel, pDict_ReelIdsToSingleSpinSymbolIndices[nReel])) {
					pList_TriggeredSingleSpinBonusIds.Add(pDict_ReelIdsToSingleSpinBonusIds[nReel]);
				}
			}

			if (pList_TriggeredSingleSpinBonusIds.Size() > 0) {
				nTotalSingleSpinsTriggered = pList_TriggeredSingleSpinBonusIds.Size();

				// bonus 100 darkens the base reels before the first room comes in
				BonusInformation pSingleSpinTransIn = new BonusInformation();
				pSingleSpinTransIn.bHideHUDItems = false;
				pSingleSpinTransIn.bNeedsToShowPaylineInfo = false;
				pSingleSpinTransIn.bNeedToShowTriggeredText = false;
				pSingleSpinTransIn.eTaskType = BonusRoundTasks.BONUS;
				pSingleSpinTransIn.fTimeToShowTriggered = 0f;
				pSingleSpinTransIn.fTimeToTransitionOutOf = 0f;
				pSingleSpinTransIn.iUniqueID = 100;
				AddBonusToQueue(pSingleSpinTransIn, theQueue);

				for (int i = 0; i < pList_TriggeredSingleSpinBonusIds.Size(); i++) {
					AddRoomSingleSpinBonusToQueue(pReelset_Base, theQueue, pList_TriggeredSingleSpinBonusIds.At(i));
				}
			}

			if (DidTriggerFreeSpins()) {
				AddFreeSpinsBonusToQueue(theQueue);
			}
		}
		#endregion

		#region Detective Pickem Bonus
		private void InitDetectivePickemGraphics()
		{
			CoordLoader pCoords = pAssetMap.pCoords;
			int i, j;

			for (i = 0; i < pSprites_DetectiveLandingAnim.Length; i++) {
				pSprites_DetectiveLandingAnim[i] = new PhantomSprite();
				// Each landing sprite takes its own clone and starts invisible.
				pSprites_DetectiveLandingAnim[i].CreateFromAnimatingTileMap(pAssetMap.pAEComp_PickBonusSymbolAnim.Clone());
				pSprites_DetectiveLandingAnim[i].SetFadeLevel(0f);
			}

			pSprite_PickemBackground.CreateFromPhantomTexture(pAssetMap.pTexture_PickemBackground);
			pSprite_PickemBackground.SetMidPositionXY(0.50f, 0.50f);

			// the five case folders along the top, each with its three card lights
			for (i = 0; i < 5; i++) {
				pSprites_FolderGraphics[i] = new PhantomSprite();
				pSprites_FolderGraphics[i].CreateFromPhantomTexture(pAssetMap.pTextures_Folders[i]);
				pSprites_FolderNames[i] = new PhantomSprite();
				pSprites_FolderNames[i].CreateFromPhantomTexture(pAssetMap.pTextures_FolderNames[i]);

				// Each folder nests two compositions. The placement holds the folder graphic on
				// layer 0 and its name on layer 1, and the movement carries the placement sprite
				// on layer 0. Both are centred on coordinate 111 + i.
				AnimatingAEComposition pAEFolder = (AnimatingAEComposition)pAssetMap.pAEComp_SmallCaseFoldersPlacement.Clone();
				pAEFolder.ReplaceLayerWithPhantomSprite(0, pSprites_FolderGraphics[i], false);
				pAEFolder.ReplaceLayerWithPhantomSprite(1, pSprites_FolderNames[i], false);
				pSprites_FoldersPlacement[i] = new PhantomSprite();
				pSprites_FoldersPlacement[i].CreateFromAnimatingTileMap(pAEFolder);
				pSprites_FoldersPlacement[i].SetMidPosition(pCoords.GetMidPoint(111 + i));

				AnimatingAEComposition pAEFolderMovement = (AnimatingAEComposition)pAssetMap.pAEComp_SmallCaseFoldersMovement.Clone();
				pAEFolderMovement.ReplaceLayerWithPhantomSprite(0, pSprites_FoldersPlacement[i], false);
				pSprites_FoldersMovement[i] = new PhantomSprite();
				pSprites_FoldersMovement[i].CreateFromAnimatingTileMap(pAEFolderMovement);
				pSprites_FoldersMovement[i].SetMidPosition(pCoords.GetMidPoint(111 + i));

				pSprites_CardLights[i] = new PhantomSprite[3];
				for (j = 0; j < 3; j++) {
					pSprites_CardLights[i][j] = new PhantomSprite();
					pSprites_CardLights[i][j].CreateFromPhantomTexture(pAssetMap.pTexture_PickCardLit);
					// The three lights sit on their folder's point. ResetDetectivePickemCards
					// fades them out.
					pSprites_CardLights[i][j].SetMidPosition(pCoords.GetMidPoint(111 + i));
				}
			}

			for (i = 0; i < pSprites_ColorSolved.Length; i++) {
				pSprites_ColorSolved[i] = new PhantomSprite();
				pSprites_ColorSolved[i].CreateFromPhantomTexture(pAssetMap.pTextures_PickemSolvedImages[i]);
			}

			pSprite_CaseSolved.CreateFromAnimatingTileMap(pAssetMap.pAEComp_CaseSolvedPlacement.Clone());
			pSprite_CaseSolvedIntro.CreateFromAnimatingTileMap(pAssetMap.pAEComp_CaseSolvedIntro.Clone());
			pSprite_CaseSolvedIntro.SetMidPositionXY(0.50f, 0.50f);
			pSprite_CaseSolvedCongrats.CreateFromPhantomTexture(pAssetMap.pTexture_CaseSolvedCongrats);
			pSprite_CaseSolvedCongrats.SetMidPositionXY(0.50f, 0.50f);

			// the cards' faces, indexed by the card's value (0 to 17)
			for (i = 0; i < 18; i++) {
				pSprites_PickemStaticCards[i] = new PhantomSprite();
				pSprites_PickemStaticCards[i].CreateFromPhantomTexture(pAssetMap.pTexture_PickemCard);
				// Card i takes coordinate 93 + i for its face-down card, its face and its button.
				pSprites_PickemStaticCards[i].SetMidPosition(pCoords.GetMidPoint(93 + i));
				pSprites_CardBackground[i] = new PhantomSprite();
				pSprites_CardBackground[i].CreateFromPhantomTexture(pAssetMap.pTexture_CardReg);
				pSprites_FolderCardBackground[i] = new PhantomSprite();
				pSprites_FolderCardBackground[i].CreateFromPhantomTexture(pAssetMap.pTexture_CardReg);
				pSprites_PickemCardTitles[i] = new PhantomSprite();
				pSprites_PickemCardTitles[i].CreateFromPhantomTexture(pAssetMap.pTextures_PickemTitles[i]);
				pSprites_PickemCardBluedOutTitles[i] = new PhantomSprite();
				pSprites_PickemCardBluedOutTitles[i].CreateFromPhantomTexture(pAssetMap.pTextures_PickemBluedOutTitles[i]);
				pSprites_PickemCardImages[i] = new PhantomSprite();
				pSprites_PickemCardImages[i].CreateFromPhantomTexture(pAssetMap.pTextures_PickemImages[i]);
				pSprites_PickemCardBluedOutImages[i] = new PhantomSprite();
				pSprites_PickemCardBluedOutImages[i].CreateFromPhantomTexture(pAssetMap.pTextures_PickemBluedOutImages[i]);

				// a case's cards fly to the folder of their case (value / 3)
				pSprites_PickemFolderCards[i] = new PhantomSprite();
				pSprites_PickemFolderCards[i].CreateFromPhantomTexture(pAssetMap.pTexture_PickemCard);
				// Card 7 goes to 7 / 3 = 2, coordinate 113. For cards 15 to 17, i / 3 gives 5, and
				// the Min keeps them at 4, coordinate 115, along with cards 12 to 14.
				pSprites_PickemFolderCards[i].SetMidPosition(pCoords.GetMidPoint(111 + System.Math.Min(i / 3, 4)));
			}

			pColors_CardColors[0] = new PhantomColor(210f / 255f, 1f / 255f, 15f / 255f, 1f);
			pColors_CardColors[1] = new PhantomColor(3f / 255f, 161f / 255f, 3f / 255f, 1f);
			pColors_CardColors[2] = new PhantomColor(146f / 255f, 35f / 255f, 199f / 255f, 1f);
			pColors_CardColors[3] = new PhantomColor(0f, 114f / 255f, 196f / 255f, 1f);
			pColors_CardColors[4] = new PhantomColor(215f / 255f, 136f / 255f, 9f / 255f, 1f);
			pColors_CardColors[5] = new PhantomColor(1f, 1f, 1f, 1f);
			pColor_BluedOut = new PhantomColor(0.4f, 0.5f, 1f, 1f);

			// The text starts from whatever iPicksRemaining holds now. InitDetectivePickemBonus
			// sets it again to 7 at each pick.
			pSprite_CardPickRemainingText.CreateFromText(iPicksRemaining.ToString(), pAssetMap.pFont_PicksRemaining);
			pSprite_CardPickRemainingText.SetMidPosition(pCoords.GetMidPoint(116));
			pSprite_CardPickRemainingInfoText.CreateFromPhantomTexture(pAssetMap.pTexture_CardPickRemainingInfoText);
			pSprite_CardPickRemainingInfoText.SetMidPosition(pCoords.GetMidPoint(117));
			pSprite_ExtraPicksInfoText.CreateFromPhantomTexture(pAssetMap.pTexture_ExtraPicksInfoText);
			pSprite_ExtraPicksInfoText.SetMidPosition(pCoords.GetMidPoint(119));

			pSprite_MagGlassIntro.CreateFromAnimatingTileMap(pAssetMap.pAEComp_MagGlassIntroWin.Clone());
			pSprite_MagGlassIntro.SetMidPositionXY(0.50f, 0.50f);
			pSprite_ExtraPickAwarded.CreateFromAnimatingTileMap(pAssetMap.pAEComp_PicksAwardedMagGlass.Clone());
			pSprite_ExtraPickAwarded.SetMidPositionXY(0.50f, 0.50f);

			// the tally: the win meter on layer 3, the multiplier lines on layers 4 and 5
			pSprite_TallyOutWinMeter.CreateFromText(string.Empty, pAssetMap.pFont_WinMeter);
			pSprite_TallyOutMultiplierFont1.CreateFromText(string.Empty, pAssetMap.pFont_CommonMeter);
			pSprite_TallyOutMultiplierFont2.CreateFromText(string.Empty, pAssetMap.pFont_CommonMeter);
			AnimatingAEComposition pAETally = (AnimatingAEComposition)pAssetMap.pAEComp_MagGlassIntroBigWin.Clone();
			pAETally.ReplaceLayerWithPhantomSprite(3, pSprite_TallyOutWinMeter, false);
			pAETally.ReplaceLayerWithPhantomSprite(4, pSprite_TallyOutMultiplierFont1, false);
			pAETally.ReplaceLayerWithPhantomSprite(5, pSprite_TallyOutMultiplierFont2, false);
			pSprite_TallyOut.CreateFromAnimatingTileMap(pAETally);
			pSprite_TallyOut.SetMidPositionXY(0.50f, 0.50f);

			// The board is built invisible, and InitDetectivePickemBonus raises it when a pick
			// starts.
			ResetDetectivePickemCards();
			SetDetectivePickemFadeLevel(0f);
		}

		/// <summary>
		/// The eighteen cards face down, their glows, reveals and prize texts, as a new pick
		/// starts.
		/// </summary>
		private void ResetDetectivePickemCards()
		{
			CoordLoader pCoords = pAssetMap.pCoords;

			for (int i = 0; i < 18; i++) {
				// New sprites on each call drop any actions queued during the last pick.
				pSprites_PickemCards[i] = new PhantomSprite();
				pSprites_PickemCards[i].CreateFromPhantomTexture(pAssetMap.pTexture_PickemCard);
				pSprites_PickemCards[i].SetMidPosition(pCoords.GetMidPoint(93 + i));

				// The reveal face starts as the card's static face built in
				// InitDetectivePickemGraphics, so that must have run first.
				pSprites_PickemRevealCards[i] = pSprites_PickemStaticCards[i];

				pSprites_PickemCardRevealAnim[i] = new PhantomSprite();
				pSprites_PickemCardRevealAnim[i].CreateFromAnimatingTileMap(pAssetMap.pAEComp_PickCardRevealAnim.Clone());
				pSprites_PickemCardRevealAnim[i].SetMidPosition(pCoords.GetMidPoint(93 + i));

				pSprites_PickemCardGlow[i] = new PhantomSprite();
				pSprites_PickemCardGlow[i].CreateFromAnimatingTileMap(pAssetMap.pAEComp_PickCardGlow.Clone());
				pSprites_PickemCardGlow[i].SetMidPosition(pCoords.GetMidPoint(93 + i));

				PhantomSprite pPrizeText = new PhantomSprite();
				pPrizeText.CreateFromText(string.Empty, pAssetMap.pFont_Jackpot);
				pSprites_PickemPrizeValues[i] = new PhantomSpriteWithHydraActionQueue(pPrizeText);
				pSprites_PickemPrizeGreyValues[i] = new PhantomSprite();
				pSprites_PickemPrizeGreyValues[i].CreateFromText(string.Empty, pAssetMap.pFont_CommonMeter);
				pSprites_PickemPrizeGreyValues[i].SetFadeLevel(0f);

				bHasCardBeenSelected[i] = false;
				// -1 marks a card not yet picked.
				iAlreadyPickedOrder[i] = -1;
			}

			for (int i = 0; i < 5; i++) {
				for (int j = 0; j < 3; j++) {
					pSprites_CardLights[i][j].ClearActionsQueue();
					pSprites_CardLights[i][j].SetFadeLevel(0f);
				}
			}
		}

		private void SetDetectivePickemFadeLevel(float fFade)
		{
			pSprite_PickemBackground.SetFadeLevel(fFade);
			pSprite_CardPickRemainingText.SetFadeLevel(fFade);
			pSprite_CardPickRemainingInfoText.SetFadeLevel(fFade);
			pSprite_ExtraPicksInfoText.SetFadeLevel(fFade);
			for (int i = 0; i < 5; i++) {
				pSprites_FoldersMovement[i].SetFadeLevel(fFade);
			}
			for (int i = 0; i < 18; i++) {
				pSprites_PickemCards[i].SetFadeLevel(fFade);
				pSprites_PickemCardGlow[i].SetFadeLevel(fFade);
				pSprites_PickemCardRevealAnim[i].SetFadeLevel(fFade);
			}
			// The overlays always go to 0 whatever fFade is, so raising the board leaves them
			// hidden.
			pSprite_CaseSolvedIntro.SetFadeLevel(0f);
			pSprite_CaseSolvedCongrats.SetFadeLevel(0f);
			pSprite_ExtraPickAwarded.SetFadeLevel(0f);
			pSprite_TallyOut.SetFadeLevel(0f);
			pSprite_TallyOutMultiplierFont1.SetFadeLevel(0f);
			pSprite_TallyOutMultiplierFont2.SetFadeLevel(0f);
			pSprite_TallyOutWinMeter.SetFadeLevel(0f);
		}

		/// <summary>
		/// One button on each card; a tap on a card while the pick waits picks it.
		/// </summary>
		private void InitDetectivePickemButtons()
		{
			for (int i = 0; i < 18; i++) {
				PhantomRect pRect_Card = pAssetMap.pCoords.GetRect(93 + i);
				// The button covers the card's own rectangle and carries the card's index as its
				// event id, so HandlePickemButton receives 0 to 17.
				HydraPhantomButton pButton = new HydraPhantomButton(pRect_Card, pRect_Card.Center(), null, null, null, null);
				pButton.SetEventID(i);
				pButton.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(HandlePickemButton);
				pPalette_PickemButtons.AddButton(pButton);
			}
			// The buttons start inactive. In this code they are enabled only when a pick starts
			// without insta spins.
			pPalette_PickemButtons.SetAllChildrenActive(false);
			pPalette_PickemButtons.SetActive(false);
		}

		private void InitDetectivePickemBonus()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

			iCurrentPick = 0;
			iCurrentMovingCard = 0;
			// Every pick starts with seven picks and with no solved cases, multipliers or extra
			// pick used.
			iPicksRemaining = 7;
			iSolvedCases = 0;
			iPickemMultipliers = 0;
			bUsedExtraPick = false;
			pList_UnattachedPrizeTextSprites.Clear();

			InitCurrentPickOrder();
			ResetDetectivePickemCards();
			pSprite_CardPickRemainingText.SetText(iPicksRemaining.ToString());

			if (bInstaSpinsEnabled) {
				// With insta spins, the win is the math's pick total times the bet per line, taken
				// at once. No board, sound or button is shown.
				m_i64BonusWinAmount = ((Clue2MathModel)mathModel).iDetectivePickemPrizeTotal * m_iBetPerLine;
				return;
			}

			FadeOutAmbience(500f);
			// Reel set 0 is switched off while the board covers it.
			pListReelSets.At(0).SetIsActive(false);
			SetDetectivePickemFadeLevel(1f);
			pPalette_PickemButtons.SetAllChildrenActive(true);

			pSprite_Sounds.QueuePlaySound(fCurrentTime, pAssetMap.pSample_TRANSITION_TO_PICK);
			pSprite_Sounds.QueuePlaySound(fCurrentTime, pAssetMap.pSample_PICK_INTRO);
			// All three sounds start together, and only the loop is flagged to repeat.
			pSprite_Sounds.QueuePlaySound(fCurrentTime, pAssetMap.pSample_PICK_LOOP, true);

			// the magnifier comes in over the board, then goes out again (substate 2)
			if (pSprite_MagGlassIntro.GetAnimatingTileMap().IsFlippedPlayback()) {
				pSprite_MagGlassIntro.GetAnimatingTileMap().FlipPlayback();
			}
			pSprite_MagGlassIntro.SetFadeLevel(1f);
			pSprite_MagGlassIntro.QueueStartAnimation(fCurrentTime);
			pSprite_MagGlassIntro.QueuePlaySound(fCurrentTime, pAssetMap.pSample_PICK_MAG_IN);

			pSprite_PickemTimer.ClearActionsQueue();
			// The pick timer ends 1 ms after the intro animation's length has passed.
			pSprite_PickemTimer.QueueDummyAction(fCurrentTime + pSprite_MagGlassIntro.GetAnimatingTileMap().GetAnimationDuration(), 1f);
			pSprite_PickemIdleTimer.ClearActionsQueue();
			iPickemSubState = 1;
		}

		private void DetectiveBonusPlayIntroOut()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

			// Flipping plays the intro backwards, taking the magnifier off the board. It stays
			// flipped until the next pick flips it back.
			pSprite_MagGlassIntro.GetAnimatingTileMap().FlipPlayback();
			pSprite_MagGlassIntro.QueueStartAnimation(fCurrentTime);
			pSprite_MagGlassIntro.QueuePlaySound(fCurrentTime, pAssetMap.pSample_PICK_MAG_OUT);

			for (int i = 0; i < 18; i++) {
				pSprites_PickemCardGlow[i].QueueStartAnimation(fCurrentTime);
			}

			// This is added behind the intro's action without a clear, so the timer now ends when
			// the out animation does.
			pSprite_PickemTimer.QueueDummyAction(fCurrentTime + pSprite_MagGlassIntro.GetAnimatingTileMap().GetAnimationDuration(), 1f);
		}

		private void UpdateDetectivePickemBonusSprites()
		{
			int i;

			pPalette_PickemButtons.Update();
			pSprite_PickemBackground.Update();
			pSprite_CardPickRemainingText.Update();
			pSprite_CardPickRemainingInfoText.Update();
			pSprite_ExtraPicksInfoText.Update();
			for (i = 0; i < 5; i++) {
				pSprites_FoldersMovement[i].Update();
				for (int j = 0; j < 3; j++) {
					pSprites_CardLights[i][j].Update();
				}
			}
			for (i = 0; i < 18; i++) {
				pSprites_PickemCards[i].Update();
				pSprites_PickemCardGlow[i].Update();
				pSprites_PickemCardRevealAnim[i].Update();
				pSprites_PickemPrizeValues[i].Update();
				pSprites_PickemPrizeGreyValues[i].Update();
			}
			foreach (PhantomSprite pSprite in pList_UnattachedPrizeTextSprites) {
				pSprite.Update();
			}
			pSprite_CaseSolvedIntro.Update();
			pSprite_CaseSolvedCongrats.Update();
			pSprite_ExtraPickAwarded.Update();
			pSprite_MagGlassIntro.Update();
			pSprite_TallyOut.Update();
			pSprite_TallyOutWinMeter.Update();
			pSprite_TallyOutMultiplierFont1.Update();
			pSprite_TallyOutMultiplierFont2.Update();

			// the board goes away with the pick's end (substate 10 hands back to the payout)
			if (GetCurrentBonusID() != Clue2BonusConstants.DETECTIVE_PICKEM_BONUS && pPalette_PickemButtons.GetActive()) {
				pPalette_PickemButtons.SetAllChildrenActive(false);
				pPalette_PickemButtons.SetActive(false);
				SetDetectivePickemFadeLevel(0f);
			}
		}
		#endregion

		#region Ambience
		private void FadeOutAmbience(float fFadeDuration)
		{
			// Clearing the controller's queue drops any queued ambience action. The fade only
			// starts when the ambience is playing.
			pSprite_AmbientController.ClearActionsQueue();
			if (pAssetMap.pSample_CLUE_AMBIENCE.IsPlaying()) {
				pAssetMap.pSample_CLUE_AMBIENCE.SetFadeOut(fFadeDuration);
			}
		}
		#endregion
	}
}
