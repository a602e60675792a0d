/*
 * Runs the detective pick'em bonus, where 18 face-down cards are filled from a sequence the math
 * model draws up front. The nth pick always reveals the nth entry, whichever slot the player taps.
 * HandlePickemButton resolves each pick: it counts cards toward five three-card cases, grants
 * picks for solved cases or a single extra pick, and sets iPickemSubState.
 * UpdateDetectivePickemBonus advances that state only once pSprite_PickemTimer has finished its
 * queued actions. When picks run out, unpicked cards are revealed greyed out, the prize total,
 * multiplier and clear-all award are tallied, and control returns through CheckPayoutStatus.
 */
using UnityEngine;
using System.Collections.Generic;
using RENNOTIA.Foundation.Slot.Hydra.Clue2;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	public partial class Clue2SlotGame : HydraReelSlotGame
	{
		private delegate void VoidFunc();
		private delegate void StateChangeFunc(float value, int nState);

		//========================================
		//Bonus Game Functions
		//========================================
		private void UpdateDetectivePickemBonus()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			// When bInstaSpinsEnabled is set, no animation or sub-state runs and each update goes
			// straight to CheckPayoutStatus.
			if (bInstaSpinsEnabled)
			{
				CheckPayoutStatus();
				return;
			}

			// Both timers serve as queues of dummy actions: a sub-state change below waits until
			// the main timer's queued delay has elapsed, and idle glows restart each time the idle
			// timer drains.
			pSprite_PickemTimer.Update();
			pSprite_PickemIdleTimer.Update();
			
			// Sub-states are 1 intro out, 2 enabling buttons, 3 waiting for a pick, 4 deciding
			// whether picks remain, 5 and 6 case-solved banner, 7 and 8 extra-pick banner, and 9
			// and 10 tally out and exit. A branch either queues a dummy action to hold the next
			// state or, as 2 to 3 and 4 to 3 do, lets it run on the next update.
			if(pSprite_PickemTimer.ActionsComplete()){
				if(iPickemSubState == 1){
					DetectiveBonusPlayIntroOut();
					iPickemSubState = 2;
				} else if(iPickemSubState == 2){
					pPalette_PickemButtons.SetActive(true);
					((AnimatingAEComposition)pSprite_MagGlassIntro.GetAnimatingTileMap()).FlipPlayback();
					iPickemSubState = 3;
				} else if(iPickemSubState == 4){

					// Play continues while picks are left and fewer than 18 cards are turned; a
					// full board ends the bonus even with picks left over.
					if(iPicksRemaining > 0 && iCurrentPick < 18){
						iPickemSubState = 3;
					} else {

						iPickemSubState = 9;
						
						pSprite_TallyOut.QueueFadeOutSound(fCurrentTime, 1.0f, pAssetMap.pSample_PICK_LOOP);
						pSprite_TallyOut.QueuePlaySound(fCurrentTime, pAssetMap.pSample_PICK_END);
						// Unpicked slots get the rest of the predetermined sequence and are shown
						// greyed out before the tally animation starts 2000 later.
						RevealReaminingPicks();
						fCurrentTime += 2000;

						
						pSprite_TallyOut.SetFadeLevel(1.0f);
						pSprite_TallyOut.QueueStartAnimation(fCurrentTime);
						pSprite_TallyOut.QueuePlaySound(fCurrentTime, pAssetMap.pSample_PICK_MAG_IN);					
						
						// The bonus win is the math model's prize total scaled by bet per line;
						// for example, a total of 500 at 25 per line gives 12500 pennies.
						m_i64BonusWinAmount = ((Clue2MathModel)mathModel).iDetectivePickemPrizeTotal*m_iBetPerLine;
						string sPrizeTotal = HydraUtil.GetMoneyStringFromPennies(m_i64BonusWinAmount, true, m_iBetPerLine >= 100, true, 1);
						
						//hack for strings that are too long, ick
						if(m_i64BonusWinAmount >= 1000000){
							sPrizeTotal = sPrizeTotal.Replace(".0", string.Empty);
						}
						pSprite_TallyOutWinMeter.SetText(sPrizeTotal);
						pSprite_TallyOutWinMeter.QueueFade(fCurrentTime + 1250, 0.0f, 1.0f, 1.0f);
						
						// With all five cases solved, the breakdown shown is (win - 1200 x bet) /
						// (2 x multipliers), then x (2 x multipliers), then + clear-all award. For
						// example, bet 10, win 60000 and two multiplier cards give award 12000,
						// shown as 12000 x 4 plus 12000.
						if(iSolvedCases == 5){
							long iAward = 1200*m_iBetPerLine;
							string sMultiplier = HydraUtil.GetMoneyStringFromPennies((m_i64BonusWinAmount - iAward)/((long)iPickemMultipliers*2), true, m_iBetPerLine >= 100, true, 1);
							if(((m_i64BonusWinAmount/((long)iPickemMultipliers*2)) - iAward) >= 1000000){
								sMultiplier = sMultiplier.Replace(".0", string.Empty);
							}
							pSprite_TallyOutMultiplierFont2.SetText(sMultiplier + " x " + ((iPickemMultipliers)*2));
							pSprite_TallyOutMultiplierFont2.SetFadeLevel(1.0f);
						
							string sClearAllAward= HydraUtil.GetMoneyStringFromPennies(iAward, true, m_iBetPerLine >= 100, true, 1);
							if(1200*m_iBetPerLine >= 1000000){
								sClearAllAward = sClearAllAward.Replace(".0", string.Empty);
							}
							pSprite_TallyOutMultiplierFont1.SetText("+ " + sClearAllAward + " clear all award =");
							pSprite_TallyOutMultiplierFont1.SetFadeLevel(1.0f);
							pSprite_TallyOutWinMeter.QueueFade(fCurrentTime + 1250, 0.0f, 1.0f, 1.0f);
						} else if(iPickemMultipliers > 0){
							string sMultiplier = HydraUtil.GetMoneyStringFromPennies(m_i64BonusWinAmount/((long)iPickemMultipliers*2), true, m_iBetPerLine >= 100, true, 1);
							if((m_i64BonusWinAmount/((long)iPickemMultipliers*2)) >= 1000000){
								sMultiplier = sMultiplier.Replace(".0", string.Empty);
							}
							pSprite_TallyOutMultiplierFont1.SetText(sMultiplier + " x " + ((iPickemMultipliers)*2) + " =");
							pSprite_TallyOutMultiplierFont1.SetFadeLevel(1.0f);
							pSprite_TallyOutWinMeter.QueueFade(fCurrentTime + 1250, 0.0f, 1.0f, 1.0f);
						}

						// Timeline from this update: greyed reveal at once, tally animation at
						// +2000, win meter fading in at +3250, and board fade-out from +7250.
						// State 9 runs once the dummy action queued at +3250 completes.
						fCurrentTime += 1250;
						float fAfterDisplayTime = fCurrentTime + 4000;
						pSprite_PickemBackground.QueueFade(fAfterDisplayTime, 1.0f, 0.0f, 1000f);
						for(int i = 0; i < 5; i++){
							pSprites_FoldersMovement[i].QueueFade(fAfterDisplayTime, 1.0f, 0.0f, 1000f);
						}
						for(int i = 0; i < 18; i++){
							pSprites_PickemCards[i].QueueFade(fAfterDisplayTime, 1.0f, 0.0f, 1000f);
							pSprites_PickemCardGlow[i].QueueFade(fAfterDisplayTime, 1.0f, 0.0f, 1000f);

							// Unpicked slots fade their reveal animation and grey value, while
							// picked slots fade the Sprite of their pSprites_PickemPrizeValues
							// entry.
							if(!bHasCardBeenSelected[i]){
								pSprites_PickemCardRevealAnim[i].QueueFade(fAfterDisplayTime, 1.0f, 0.0f, 1000f);
								pSprites_PickemPrizeGreyValues[i].QueueFade(fAfterDisplayTime, 1.0f, 0.0f, 1000f);
							} else {
								pSprites_PickemPrizeValues[i].Sprite.QueueFade(fAfterDisplayTime, 1.0f, 0.0f, 1000f);
							}

						}
						pSprite_CardPickRemainingText.QueueFade(fAfterDisplayTime, 1.0f, 0.0f, 1000f);
						pSprite_CardPickRemainingInfoText.QueueFade(fAfterDisplayTime, 1.0f, 0.0f, 1000f);
						pSprite_ExtraPicksInfoText.QueueFade(fAfterDisplayTime, 1.0f, 0.0f, 1000f);
						
						pSprite_PickemTimer.QueueDummyAction(fCurrentTime, 1000);
						
					}
				} else if(iPickemSubState == 5){
					// Case-solved banner: the picks counter, already raised in HandlePickemButton,
					// is refreshed, and after 3000 the banner fades out and the counters fade back
					// in.
					pSprite_CardPickRemainingText.SetText(iPicksRemaining.ToString());
					fCurrentTime += 3000;	//let the win animation play a bit
					pSprite_CaseSolvedCongrats.QueueFade(fCurrentTime, 1.0f, 0.0f, 1f);
					pSprite_CaseSolvedIntro.QueueFade(fCurrentTime, 1.0f, 0.0f, 1f);
					pSprite_CardPickRemainingInfoText.QueueFade(fCurrentTime, 0.0f, 1.0f, 1f);
					pSprite_CardPickRemainingText.QueueFade(fCurrentTime, 0.0f, 1.0f, 1f);
					pSprite_ExtraPicksInfoText.QueueFade(fCurrentTime, 0.0f, 1.0f, 1f);
					pSprite_PickemTimer.QueueDummyAction(fCurrentTime, 1f);
					iPickemSubState = 6;
				} else if(iPickemSubState == 6){ 
					// After a solve, a full board goes to state 4 to end the bonus; otherwise
					// picking resumes without rechecking the count, which the solve has just
					// raised by 2 or 3.
					if(iCurrentPick == 18){
						iPickemSubState = 4;
					} else {
						iPickemSubState = 3;
					}
				} else if(iPickemSubState == 7){ // extra pick awarded
					((AnimatingAEComposition)pSprite_ExtraPickAwarded.GetAnimatingTileMap()).FlipPlayback();
					// FlipPlayback is called here and again in state 8, so the composition's
					// direction is restored before the award can be shown again.
					pSprite_ExtraPickAwarded.QueueStartAnimation(fCurrentTime);

					float fSoundStart = fCurrentTime + pSprite_ExtraPickAwarded.GetAnimatingTileMap().GetAnimationDuration()*0.6f;//needs to be precisely timed with animation
					pSprite_Sounds.QueuePlaySound(fSoundStart, pAssetMap.pSample_PICK_MAG_OUT);

					// The 5000 hold keeps state 8 from running until the award animation has had
					// time to play out.
					pSprite_PickemTimer.QueueDummyAction(fCurrentTime, 5000);
					pSprite_CardPickRemainingText.SetText(iPicksRemaining.ToString());
					iPickemSubState = 8;
				} else if(iPickemSubState == 8){ // extra pick award animation finishing
					((AnimatingAEComposition)pSprite_ExtraPickAwarded.GetAnimatingTileMap()).FlipPlayback();
					iPickemSubState = 3;
				} else if(iPickemSubState == 9){

					iPickemSubState = 10;

					// The tally-out composition is flipped and replayed with its sound at 60% of
					// its length, and state 10 waits for the dummy action 4000 later.
					pSprite_TallyOut.GetAnimatingTileMap().FlipPlayback();
					pSprite_TallyOut.QueueStartAnimation(fCurrentTime);
					float fSoundStart = fCurrentTime + pSprite_TallyOut.GetAnimatingTileMap().GetAnimationDuration()*0.6f;//needs to be precisely timed with animation
					pSprite_TallyOut.QueuePlaySound(fSoundStart, pAssetMap.pSample_PICK_MAG_OUT);

					pSprite_PickemTimer.QueueDummyAction(fCurrentTime + 4000, 1);

				} else  if(iPickemSubState == 10){
					// Final cleanup restores the tally composition's direction and reactivates the
					// first reel set. It also blanks the tally texts and empties the detached
					// prize-text list so those texts stop being drawn, then hands control to
					// CheckPayoutStatus.
					pSprite_TallyOut.GetAnimatingTileMap().FlipPlayback();
					pListReelSets.At(0).SetIsActive(true);
					pSprite_TallyOutWinMeter.SetText(string.Empty);
					pSprite_TallyOutMultiplierFont1.SetText(string.Empty);
					pSprite_TallyOutMultiplierFont2.SetText(string.Empty);
					pList_UnattachedPrizeTextSprites.Clear();

					CheckPayoutStatus();
				}
			}
			

			if(pSprite_PickemIdleTimer.ActionsComplete()){
				// While waiting for a pick, every 20000 each card whose glow has no pending
				// actions replays it; picked cards had their glow fade level set to 0 when chosen.
				if(iPickemSubState == 3){
					for(int i = 0; i < 18; i++){
						if(pSprites_PickemCardGlow[i].ActionsComplete()){
							pSprites_PickemCardGlow[i].QueueStartAnimation(fCurrentTime);
						}
										
					}
					pSprite_PickemIdleTimer.QueueDummyAction(fCurrentTime, 20000);
				}
			}			
		}

		/// <summary>
		/// Resolves a tap on card slot e.eventID, acting only in state 3; the slot is disabled and
		/// shows the next value of iPickOrder rather than a value tied to the slot.
		/// </summary>
		private void HandlePickemButton(ButtonEvent e)
		{
			if(iPickemSubState != 3){
				return;
			}

			
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			iCurrentMovingCard = e.eventID;
			bHasCardBeenSelected[e.eventID] = true;
			pPalette_PickemButtons.SetChildActive(e.eventID, false);

			// Pick n always reveals iPickOrder[n]. The copy into iAlreadyPickedOrder must come
			// before the increment, because GetTotalCardsFoundForCase scans only the first
			// iCurrentPick entries.
			iAlreadyPickedOrder[iCurrentPick] = iPickOrder[iCurrentPick];
			iCurrentPick++;
			iPicksRemaining--;

			pSprites_PickemCardGlow[e.eventID].SetFadeLevel(0);

			SetSelectedCardToPickValue(e.eventID, iPickOrder[iCurrentPick-1], iCurrentPick-1, false);
			// Values 0 to 14 are case cards (case = value / 3), and the tier sound index is cards
			// found in that case minus one, so a case's third card plays tier 2. Value 17 plays
			// tier 0, and 15 and 16 each add one multiplier card.
			if(iPickOrder[iCurrentPick-1] < 15){
				pAssetMap.pSample_PICK_CARD_SELECT.Play();		
				pSprites_PickemCards[e.eventID].QueuePlaySound(fCurrentTime + 1000, pAssetMap.pSamples_PICK_TOPBOX_TIER[GetTotalCardsFoundForCase(iPickOrder[iCurrentPick-1]/3) - 1]);
			} else {
				pAssetMap.pSample_PICK_CARD_NOMOVE.Play();
				if(iPickOrder[iCurrentPick-1] == 17){
					pSprites_PickemCards[e.eventID].QueuePlaySound(fCurrentTime + 1000, pAssetMap.pSamples_PICK_TOPBOX_TIER[0]);
				} else {
					iPickemMultipliers++;
				}
			}


			// The card is hidden and its reveal animation plays with the reveal card in layer 1;
			// after 1500 the animation fades out and the card fades back in.
			pSprites_PickemCards[e.eventID].SetFadeLevel(0);			
			((AnimatingAEComposition)pSprites_PickemCardRevealAnim[e.eventID].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(1, pSprites_PickemRevealCards[e.eventID]);
			pSprites_PickemCardRevealAnim[e.eventID].QueueStartAnimation(fCurrentTime);
			
			fCurrentTime += 1500;
			pSprites_PickemCardRevealAnim[e.eventID].QueueFade(fCurrentTime, 1.0f, 0.0f, 1.0f);
			pSprites_PickemCards[e.eventID].QueueFade(fCurrentTime, 0.0f, 1.0f, 1.0f);
			// Case cards then move to their folder slot and shrink to 0.56 over 500, and the light
			// at [case][value % 3] turns on as the move ends.
			if(iPickOrder[iCurrentPick-1] < 15){
				pSprites_PickemCards[e.eventID].QueueMove(fCurrentTime, pSprites_PickemFolderCards[iPickOrder[iCurrentPick-1]].GetMidPosition(), 500);
				pSprites_PickemCards[e.eventID].QueueScale(fCurrentTime, 1f, 0.56f, 500);
				pSprites_CardLights[iPickOrder[iCurrentPick-1]/3][iPickOrder[iCurrentPick-1]%3]. QueueFade(fCurrentTime + 500, 0.0f, 1.0f, 0f);				
			}


			fCurrentTime += 1000;
			pSprite_CardPickRemainingText.SetText(iPicksRemaining.ToString());

			// After another 1000, a completed case shows its banner; the sound index uses
			// iSolvedCases before the increment, so solves play entries 0 to 4.
			if(GetWasCaseSolvedThisPick(iPickOrder[iCurrentPick-1])){
				SetCaseSolvedSprite(iPickOrder[iCurrentPick-1]/3);
				pSprite_CaseSolvedIntro.QueueFade(fCurrentTime, 0.0f, 1.0f, 1f);
				pSprite_CaseSolvedIntro.QueueStartAnimation(fCurrentTime);
				pSprite_CaseSolvedIntro.QueuePlaySound(fCurrentTime, pAssetMap.pSamples_PICK_CASESOLVED[iSolvedCases]);
				pSprite_CaseSolvedCongrats.QueueFade(fCurrentTime, 0.0f, 1.0f, 1f);
				pSprite_CardPickRemainingInfoText.QueueFade(fCurrentTime, 1.0f, 0.0f, 1f);
				pSprite_CardPickRemainingText.QueueFade(fCurrentTime, 1.0f, 0.0f, 1f);
				pSprite_ExtraPicksInfoText.QueueFade(fCurrentTime, 1.0f, 0.0f, 1f);
				// A first solve after the extra pick was granted adds 2 rather than 3, so with the
				// extra pick counted that solve still yields 3 more picks.
				if(bUsedExtraPick && iSolvedCases == 0){
					iPicksRemaining+=2;
				} else {
					iPicksRemaining+=3;
				}
				iSolvedCases++;
				iPickemSubState = 5;
				pSprite_PickemTimer.QueueDummyAction(fCurrentTime, 1f);
			}

			// Order matters here: iSolvedCases was raised above, so no extra pick is granted on or
			// after a solving pick, and states 5 and 7 are never both set.
			if(GetExtraPickAwarded()){
				bUsedExtraPick = true;
				iPicksRemaining++;
				pSprite_ExtraPickAwarded.QueueFade(fCurrentTime, 0.0f, 1.0f, 1.0f);
				pSprite_ExtraPickAwarded.QueueStartAnimation(fCurrentTime);
				
				float fSoundStart = fCurrentTime;
				pSprite_Sounds.QueuePlaySound(fSoundStart, pAssetMap.pSample_PICK_MAG_IN);
				
				iPickemSubState = 7;
				pSprite_PickemTimer.QueueDummyAction(fCurrentTime + 1500, 1f);
			} else {
				// A plain pick goes to state 4, which chooses between another pick and the end of
				// the bonus.
				if(iPickemSubState != 5){
					iPickemSubState = 4;
					pSprite_PickemTimer.QueueDummyAction(fCurrentTime, 1f);
				}
			}
		}
		/// <summary>
		/// Grants the single extra pick only when no case is solved yet, none was granted before,
		/// picks are exhausted, and some case has exactly two of its three cards found.
		/// </summary>
		public bool GetExtraPickAwarded(){
			if(iSolvedCases > 0 || bUsedExtraPick || iPicksRemaining > 0){
				return false;
			}
			for(int i = 0; i < 5; i++){
				if(GetTotalCardsFoundForCase(i) == 2){
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Counts how many distinct values of case iCaseNumber (values 3c to 3c+2) appear among the
		/// revealed values; the break stops a value being counted twice, so the result is 0 to 3.
		/// For example, case 2 checks values 6, 7 and 8.
		/// </summary>
		public int GetTotalCardsFoundForCase(int iCaseNumber){
			int iNumberFound = 0;
			for(int i = iCaseNumber*3; i < iCaseNumber*3+3; i++){
				for(int j = 0; j < iCurrentPick; j++){
					if(iAlreadyPickedOrder[j] == i){
						iNumberFound++;
						break;
					}
				}
			}
			return iNumberFound;
		}
		/// <summary>
		/// True for a case card (value under 15) when its case now has all three values found;
		/// values 15 to 17 never solve a case.
		/// </summary>
		public bool GetWasCaseSolvedThisPick(int iCurrentlySelectedCard){
			int iCaseArrayPlacement;
			if(iCurrentlySelectedCard < 15){
				iCaseArrayPlacement = iCurrentlySelectedCard/3;
				if(GetTotalCardsFoundForCase(iCaseArrayPlacement) == 3){
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Builds the case-solved composition for case iSolvedSprite: its folder graphic, name and
		/// three color sprites (indices 3c to 3c+2) fill layers 1 to 5. That composition then
		/// becomes layer 0 of the intro animation that HandlePickemButton starts.
		/// </summary>
		public void SetCaseSolvedSprite(int iSolvedSprite){
			((AnimatingAEComposition)pSprite_CaseSolved.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(1, pSprites_FolderGraphics[iSolvedSprite]);
			((AnimatingAEComposition)pSprite_CaseSolved.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(2, pSprites_FolderNames[iSolvedSprite]);
			((AnimatingAEComposition)pSprite_CaseSolved.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(3, pSprites_ColorSolved[iSolvedSprite*3]);
			((AnimatingAEComposition)pSprite_CaseSolved.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(4, pSprites_ColorSolved[iSolvedSprite*3 + 1]);
			((AnimatingAEComposition)pSprite_CaseSolved.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(5, pSprites_ColorSolved[iSolvedSprite*3 + 2]);
		
			((AnimatingAEComposition)pSprite_CaseSolvedIntro.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(0, pSprite_CaseSolved);		
		}


		/// <summary>
		/// Draws the board, then every card except iCurrentMovingCard, then that card last so it
		/// passes over its neighbours while moving. Detached prize texts and banners are drawn
		/// above all cards, and iCurrentMovingCard must already be a valid slot index.
		/// </summary>
		private void RenderDetectivePickemBonus()
		{
			pSprite_PickemBackground.Draw();
			pSprite_CardPickRemainingText.Draw();
			pSprite_CardPickRemainingInfoText.Draw();
			pSprite_ExtraPicksInfoText.Draw();
			for(int i = 0; i < 5; i++){
				pSprites_FoldersMovement[i].Draw();
			}
			for(int i = 0; i < 18; i++){

				pSprites_PickemCardGlow[i].Draw();
				if(i != iCurrentMovingCard){
					pSprites_PickemCards[i].Draw();
					pSprites_PickemCardRevealAnim[i].Draw();
				}		
			}
			pSprites_PickemCardGlow[iCurrentMovingCard].Draw();
			pSprites_PickemCards[iCurrentMovingCard].Draw();
			pSprites_PickemCardRevealAnim[iCurrentMovingCard].Draw();
			
			foreach(PhantomSprite sprite in pList_UnattachedPrizeTextSprites)
			{
				sprite.Draw();
			}

			pSprite_CaseSolvedIntro.Draw();
			pSprite_CaseSolvedCongrats.Draw();
			pSprite_ExtraPickAwarded.Draw();
			pSprite_MagGlassIntro.Draw();
			pSprite_TallyOut.Draw();

		}
		/// <summary>
		/// Rebuilds slot iCardSelected's card and reveal card from fresh clones of the placement
		/// composition at coordinate 93 + slot, filled for value iCardValue, with iPickCount
		/// choosing the prize in iPrizeOrder. The layers are 4 image, 3 title and 0 background; the
		/// reveal card adds 2 prize text and 1 grey prize text.
		/// </summary>
		private void SetSelectedCardToPickValue(int iCardSelected, int iCardValue, int iPickCount, bool bShouldBlueOutCard){
			//Create sprites
			pSprites_PickemCards[iCardSelected] = new PhantomSprite();
			pSprites_PickemCards[iCardSelected].CreateFromAnimatingTileMap(pAssetMap.pAEComp_CardGraphicPlacement.Clone());
			pSprites_PickemCards[iCardSelected].SetMidPosition(pAssetMap.pCoords.GetMidPoint(93 + iCardSelected));
			pSprites_PickemRevealCards[iCardSelected] = new PhantomSprite();
			pSprites_PickemRevealCards[iCardSelected].CreateFromAnimatingTileMap(pAssetMap.pAEComp_CardGraphicPlacement.Clone());
			pSprites_PickemRevealCards[iCardSelected].SetMidPosition(pAssetMap.pCoords.GetMidPoint(93 + iCardSelected));
		



			//add the right sprites depending on if the card needs to be bluedout or not
			if(!bShouldBlueOutCard){
				((AnimatingAEComposition)pSprites_PickemCards[iCardSelected].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(4, pSprites_PickemCardImages[iCardValue]);
				((AnimatingAEComposition)pSprites_PickemCards[iCardSelected].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(3, pSprites_PickemCardTitles[iCardValue]);
				// The background sprite for each value is placed in both compositions, so one tint
				// covers both: case color value / 3, with values 15 to 17 all using index 5.
				pSprites_CardBackground[iCardValue].SetColor(pColors_CardColors[iCardValue/3]);
				((AnimatingAEComposition)pSprites_PickemCards[iCardSelected].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(0, pSprites_CardBackground[iCardValue]);

				((AnimatingAEComposition)pSprites_PickemRevealCards[iCardSelected].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(4, pSprites_PickemCardImages[iCardValue]);
				((AnimatingAEComposition)pSprites_PickemRevealCards[iCardSelected].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(3, pSprites_PickemCardTitles[iCardValue]);
				((AnimatingAEComposition)pSprites_PickemRevealCards[iCardSelected].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(2, pSprites_PickemPrizeValues[iCardSelected].Sprite);
				
				// Halfway through the reveal, the prize text is detached from layer 2 and added to
				// pList_UnattachedPrizeTextSprites, so it stays drawn in place after the card
				// moves away. Both actions are queued on the prize sprite itself, which becomes
				// the parent the detach moves.
				float fSpriteMoveBegin = PhantomUtil.PhantomGetTimeMS() + pSprites_PickemRevealCards[iCardSelected].GetAnimatingTileMap().GetAnimationDuration()*0.5f;
				
				HydraAction pDetachSprite = new HydraActionDetachSpriteFromAEComp(pSprites_PickemRevealCards[iCardSelected], 2, fSpriteMoveBegin, 0);
				HydraAction pAddToOtherList = new HydraActionAddSpriteToList(pSprites_PickemPrizeValues[iCardSelected].Sprite, (System.Collections.Generic.ICollection< PhantomSprite >)pList_UnattachedPrizeTextSprites, fSpriteMoveBegin, 0);
				
				pSprites_PickemPrizeValues[iCardSelected].AddHydraActionToQueue(pDetachSprite);
				pSprites_PickemPrizeValues[iCardSelected].AddHydraActionToQueue(pAddToOtherList);
				
				((AnimatingAEComposition)pSprites_PickemRevealCards[iCardSelected].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(1, pSprites_PickemPrizeGreyValues[iCardSelected]);
				((AnimatingAEComposition)pSprites_PickemRevealCards[iCardSelected].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(0, pSprites_CardBackground[iCardValue]);
			} else {
				((AnimatingAEComposition)pSprites_PickemCards[iCardSelected].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(4, pSprites_PickemCardBluedOutImages[iCardValue]);
				((AnimatingAEComposition)pSprites_PickemCards[iCardSelected].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(3, pSprites_PickemCardBluedOutTitles[iCardValue]);
				pSprites_CardBackground[iCardValue].SetColor(pColor_BluedOut);
				((AnimatingAEComposition)pSprites_PickemCards[iCardSelected].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(0, pSprites_CardBackground[iCardValue]);

				((AnimatingAEComposition)pSprites_PickemRevealCards[iCardSelected].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(4, pSprites_PickemCardBluedOutImages[iCardValue]);
				((AnimatingAEComposition)pSprites_PickemRevealCards[iCardSelected].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(3, pSprites_PickemCardBluedOutTitles[iCardValue]);
				((AnimatingAEComposition)pSprites_PickemRevealCards[iCardSelected].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(2, pSprites_PickemPrizeValues[iCardSelected].Sprite);
				((AnimatingAEComposition)pSprites_PickemRevealCards[iCardSelected].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(1, pSprites_PickemPrizeGreyValues[iCardSelected]);
				((AnimatingAEComposition)pSprites_PickemRevealCards[iCardSelected].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(0, pSprites_CardBackground[iCardValue]);
			} 
			
			// Prize text is set for case cards and value 17, while 15 and 16 blank both texts;
			// blued-out cards get the amount only on their grey text.
			if(iCardValue < 15 || iCardValue == 17){
				string sPrizeString = HydraUtil.GetMoneyStringFromPennies(iPrizeOrder[iPickCount], true, m_iBetPerLine >= 100, true, 1);
				if(iPrizeOrder[iPickCount] >= 1000000){
					sPrizeString = sPrizeString.Replace(".0", string.Empty);
				}
				if(!bShouldBlueOutCard){
					pSprites_PickemPrizeValues[iCardSelected].Sprite.SetText(sPrizeString);
				} else {
					pSprites_PickemPrizeGreyValues[iCardSelected].SetText(sPrizeString);;
				}
			} else {
				pSprites_PickemPrizeValues[iCardSelected].Sprite.SetText(string.Empty);;
				pSprites_PickemPrizeGreyValues[iCardSelected].SetText(string.Empty);;
			}
		}
		/// <summary>
		/// Draws the bonus from the math model and stores 18 prizes in pick order: the type goes in
		/// iPickOrder and the value times bet per line in iPrizeOrder, so 40 at 25 per line gives
		/// 1000. This must run before the first pick.
		/// </summary>
		private void InitCurrentPickOrder(){
			int i;
			PhantomPickemPrizeList pList = ((Clue2MathModel)mathModel).InitDetectivePickemBonus();
			
			for(i = 0; i < 18; i++){
				PhantomPickemPrize pPrize = pList.GetNext();
				iPickOrder[i] = pPrize.iPrizeType;
				iPrizeOrder[i]= pPrize.iPrizeValue*m_iBetPerLine;
			}
		}
		/// <summary>
		/// Deals the unused tail of the sequence, starting at iCurrentPick, to unselected slots in
		/// index order; after 7 picks, for example, those slots get iPickOrder[7], [8] and so on.
		/// Each is built blued out with its reveal animation set to the last frame, so it appears
		/// already turned.
		/// </summary>
		private void RevealReaminingPicks(){
			int i;
			int j;
			int sequence = iCurrentPick;
			for(i = 0; i < 18; i++){
				if(!bHasCardBeenSelected[i]){
					SetSelectedCardToPickValue(i, iPickOrder[sequence], sequence, true);
					j = pSprites_PickemCardRevealAnim[i].GetAnimatingTileMap().GetEndFrame();
					pSprites_PickemCardRevealAnim[i].GetAnimatingTileMap().SetCurrentFrame(j);
					pSprites_PickemPrizeGreyValues[i].SetFadeLevel(1.0f);
					((AnimatingAEComposition)pSprites_PickemCardRevealAnim[i].GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(1, pSprites_PickemRevealCards[i]);
					sequence++;
				}

				
			}
			pAssetMap.pSample_PICK_GRID_REVEAL.Play();
		}
		/// <summary>
		/// Toggles the math model's bCheating flag and shows the new state through the cheat
		/// window's text color.
		/// </summary>
		private void HandleToggleCheatingDetectivePickem(ButtonEvent e)
		{
			((Clue2MathModel)mathModel).bCheating = !((Clue2MathModel)mathModel).bCheating;
			pCheatWindow.SetCheatTextColor(iTogglePickemCheatID, ((Clue2MathModel)mathModel).bCheating);
		}
		/// <summary>
		/// Counts reels with symbol 17 in order from reel 0, since a reel counts only when
		/// iDetectiveSymbolsLanded equals its index. For example, if reels 0 and 1 hit and reel 2
		/// misses, a hit on reel 3 is ignored.
		/// </summary>
		private void PlayDectectiveBonusLanding(int iSetId, int iReelId){
			HydraReelSet pSet =  pListReelSets.At(iSetId);
			int rowOn;
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			if(pSet.GetNumberOfSymbolsOnReel(iReelId, 17) > 0 && iDetectiveSymbolsLanded == iReelId) { 
				if(!bInstaSpinsEnabled){
					rowOn = pSet.GetSymbolRowOnReel(iReelId, 17);
					// The landing animation starts 400 after this call at the symbol's position,
					// the landing timer is reset to end with it, and it fades out at +1400. The
					// trigger sound is chosen by how many symbols landed before this one.
					fCurrentTime += 400;
					pSprites_DetectiveLandingAnim[iReelId].SetMidPosition(pSet.GetSymbolMidPosition(iReelId, rowOn));
					pSprites_DetectiveLandingAnim[iReelId].QueueFade(fCurrentTime, 0.0f, 1.0f, 1.0f);
					pSprites_DetectiveLandingAnim[iReelId].QueueStartAnimation(fCurrentTime);
					float fDuration = pSprites_DetectiveLandingAnim[iReelId].GetAnimatingTileMap().GetAnimationDuration();
					pSprite_LandingTimer.ClearActionsQueue();
					pSprite_LandingTimer.QueueDummyAction(fCurrentTime + fDuration, 1);
					
					fCurrentTime += 1000;
					pSprites_DetectiveLandingAnim[iReelId].QueueFade(fCurrentTime, 1.0f, 0.0f, 150.0f);

					pAssetMap.pSamples_PICK_TRIGGER[iDetectiveSymbolsLanded].Play();
				}
				// The count rises even with insta-spins, which skip only the visuals and sound.
				iDetectiveSymbolsLanded++;
			}
		}
	}
}
