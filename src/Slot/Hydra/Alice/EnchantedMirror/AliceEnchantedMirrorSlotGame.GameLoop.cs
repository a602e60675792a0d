/*
 * Drives the per-frame life of the slot game. It routes bonus Init and Update calls by the current
 * bonus ID, updates and then draws every feature sprite in a fixed layer order, reacts to each
 * reel landing, and runs the Mad Hatter teacup pick as a timer-gated state machine.
 * SetBonusToTrigger chooses a mid-spin random bonus into iCurrentRandomBonusID. SpinActiveReels
 * starts it through InitMidSpinBonus before the reels spin, UpdateGame advances it each frame, and
 * HandleReelLandedEvent and ClearOverlaysAndSetSymbolTypes read its states at the end. Ambient
 * music rotates through a track list guarded by bAmbientTrackIsPlaying, so the start, stop and
 * fade calls all depend on that flag.
 */
using System;
using RENNOTIA;
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
	public partial class AliceEnchantedMirrorSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// After the base setup, the trans-in-A bonus adds the winning overlay sprite to every
		/// symbol on the payline of the newest entry on m_CurrentBonusStack, so that stack must
		/// hold at least one entry when this runs.
		/// </summary>
		public override void InitBonusTriggered ()
		{
			base.InitBonusTriggered ();

			//Starting to get complicated, we'll see how it evolves.
			if(GetCurrentBonusID() == BONUS_TRANS_IN_A)
			{
				int counter = 0;
				WinningLineInfo wli = m_CurrentBonusStack.Last().line;
				for(counter = 0; counter < wli.GetSymbolsInPayline().Size(); counter ++)
				{
					wli.GetSymbolsInPayline().At(counter).AddOverlayAnimationSprite(GetBonusWinningOverlaySprite());
				}
			}
		}

		/// <summary>
		/// Runs the base setup first, then starts the bonus matching the current ID; IDs with no
		/// case do nothing. The mirror pick'em, Queen, Mad Hatter and trans-in-A cases stop the
		/// idle animations before their own setup.
		/// </summary>
		public override void InitBonus ()
		{
			base.InitBonus ();
			switch (GetCurrentBonusID ())
			{
			case BONUS_CASCADE:
				InitCascadeBeginBonus();
				break;
			case BONUS_VANISH:
				InitVanishBonus();
				break;
			case BONUS_MIRROR_PICKEM:
				pIdleAnims.StopIdleAnimations();
				InitMirrorPickemBonus ();
				break;
			case BONUS_CATERPILLAR_END:
				InitCaterpillarEndBonus();
				break;
			case BONUS_QUEEN:
				pIdleAnims.StopIdleAnimations();
				InitQueenBonus();
				break;
			case BONUS_MAD_HATTER:
				pIdleAnims.StopIdleAnimations();
				InitMadHatterBonus();
				break;
			case BONUS_TRANS_IN_A:
				pIdleAnims.StopIdleAnimations();
				InitTransInABonus();
				break;
			case BONUS_TRANS_IN_B:
				InitTransInBBonus();
				break;
			case BONUS_TRANS_OUT_A:
				InitTransOutABonus();
				break;
			case BONUS_TRANS_OUT_B:
				InitTransOutBBonus();
				break;
			case BONUS_RETRIGGER:
				InitRetriggerBonus();
				break;
			}
		}

		/// <summary>
		/// Called every frame while a bonus runs; its cases mirror InitBonus, so a bonus ID added
		/// to one switch needs its partner in the other.
		/// </summary>
		public override void UpdateBonus ()
		{
			base.UpdateBonus ();
			switch (GetCurrentBonusID ())
			{
			case BONUS_CASCADE:
				UpdateCascadeBeginBonus();
				break;
			case BONUS_VANISH:
				UpdateVanishBonus();
				break;
			case BONUS_MIRROR_PICKEM:
				UpdateMirrorPickemBonus();
				break;
			case BONUS_CATERPILLAR_END:
				UpdateCaterpillarEndBonus();
				break;
			case BONUS_QUEEN:
				UpdateQueenBonus();
				break;
			case BONUS_MAD_HATTER:
				UpdateMadHatterBonus();
				break;
			case BONUS_TRANS_IN_A:
				UpdateTransInABonus();
				break;
			case BONUS_TRANS_IN_B:
				UpdateTransInBBonus();
				break;
			case BONUS_TRANS_OUT_A:
				UpdateTransOutABonus();
				break;
			case BONUS_TRANS_OUT_B:
				UpdateTransOutBBonus();
				break;
			case BONUS_RETRIGGER:
				UpdateRetriggerBonus();
				break;
			}
		}

		/// <summary>
		/// Advances every sprite and timer of every feature each frame, whether or not that feature
		/// is active, so animations queued by a state machine keep playing after the machine moves
		/// on. Drawing happens separately in the Render methods.
		/// </summary>
		public override void UpdateGame ()
		{
			base.UpdateGame ();
			
			int counter = 0;
			int counter2 = 0;
			int counter3 = 0;

			//Update Sprites.
			pSpriteTimer.Update();
			pSpriteTimerMusic.Update();
			pMirrorPickem.Update();
			pSprite_CurtainTally.Update();
			pSprite_CurtainTransitionIn.Update();
			pSprite_TallyText.Update();
			pSprite_RetriggerMessage.Update();
			pIdleAnims.Update ();

			//Furniture
			if(m_bDoingFreeSpins)
			{
				UpdateAliceFalling();
				pSprite_RetriggerMessage.Update();
				pSprite_ReelFrames.Update();
			}

			//if show bonus hit, update.
			for(counter3 = 0; counter3 < 3; counter3++)
			{
				pSprites_BonusHit[counter3].Update();
			}

			// While cheats are enabled, the cheat window labels are refreshed every frame so they
			// show the current forced values.
			if(PhantomGame.CONFIG_IsCheatingEnabled)
			{
				pCheatWindow.SetCheatText(iCheatForceRandomBonusID,      CheatGetForceRandomBonusString());
				pCheatWindow.SetCheatText(iCheatForceCheshireCatNumberOfWildsID, CheatGetForceCheshireCatNumberOfWildsString());
				pCheatWindow.SetCheatText(iCheatForceCaterpillarMultiplierOutcomeID, CheatGetForceCaterpillarMultiplierOutcomeString());
				pCheatWindow.SetCheatText(iCheatForceAliceNumberOfFullReelWildsID, CheatGetForceAliceNumberOfFullReelWildsString());
			}

			pSprite_AmbientMusicController.Update();

			for(counter = 0; counter < pSprites_ReelOverlay.Length; counter ++)
			{
				pSprites_ReelOverlay[counter].Update();
			}

			//Cheshire Cat
			pSprite_CheshireCatDummyTimer.Update();
			pSprite_CheshireCatBackground.Update();
			pSprite_CheshireCatLickAndFly.Update();
			pSprite_CheshireCatStanding.Update();
			pSprite_CheshireCatDummyTimer.Update();
			// The Cheshire Cat grids are 5 reels by 4 rows, the same bounds
			// RenderSymbolOverlayLayer draws.
			for(counter = 0; counter < 5; counter ++)
			{
				for(counter2 = 0; counter2 < 4; counter2 ++)
				{
					pSprites_CheshireCatWilds[counter][counter2].Update();
					pSprites_CheshireCatTailWhip[counter][counter2].Update();
				}
			}

			//Alice
			pSprite_AliceWildsDummyTimer.Update();
			pSprite_AliceExit.Update();
			pSprite_AliceBonus.Update();
			pSprite_AliceWildsBackground.Update();
			for(counter = 0; counter < pSprites_AliceFullReelWilds.Length; counter ++)
			{
				pSprites_AliceFullReelWilds[counter].Update();
			}
			// Each music part's volume follows its controller's fade level scaled by 100, so a
			// fade level of 0.5 gives volume 50. The controller array and the sample array are
			// indexed together and must line up.
			for(counter3 = 0; counter3 < pSprites_AliceFeatureMusicController.Length; counter3++)
			{
				pSprites_AliceFeatureMusicController[counter3].Update();
				assetMap_Common.pSamples_AliceFeatureMusicPart[counter3].SetVolume(pSprites_AliceFeatureMusicController[counter3].GetFadeLevel() * 100.0f);
			}

			//Caterpillar
			pSprite_CaterpillarBackground.Update();
			pSprite_CaterpillarWalk.Update();
			pSprite_CaterpillarSmoke.Update();
			pSprite_CaterpillarMultiplier.Update();
			pSprite_CaterpillarDummyTimer.Update();
			pSprite_CaterpillarExit.Update();

			//Queen
			pSprite_QueenBackground.Update();
			pSprite_QueenWalk.Update();
			pSprite_QueenPickACard.Update();
			pSprite_QueenDummyTimer.Update();
			pSprite_QueenVoiceTimer.Update();
			pSprite_QueenCardHighlightTimer.Update();
			pSprite_QueenSoundController.Update();
			for(counter = 0; counter < pSprites_QueenCardsHighlight.Length; counter ++)
			{
				pSprites_QueenCardsHighlight[counter].Update();
			}
			for(counter = 0; counter < pSprites_QueenCardsWalk.Length; counter ++)
			{
				pSprites_QueenCardsWalk[counter].Update();
			}
			for(counter = 0; counter < pSprites_QueenCardsRevealStart.Length; counter ++)
			{
				pSprites_QueenCardsRevealStart[counter].Update();
			}
			for(counter = 0; counter < pSprites_QueenCardsRevealFlag.Length; counter ++)
			{
				pSprites_QueenCardsRevealFlag[counter].Update();
			}
			for(counter = 0; counter < pSprites_QueenCardsRevealGrey.Length; counter ++)
			{
				pSprites_QueenCardsRevealGrey[counter].Update();
			}
			for(counter = 0; counter < pSprites_QueenCardsRevealFlagFont.Length; counter ++)
			{
				pSprites_QueenCardsRevealFlagFont[counter].Update();
			}
			for(counter = 0; counter < pSprites_QueenCardsRevealGreyFont.Length; counter ++)
			{
				pSprites_QueenCardsRevealGreyFont[counter].Update();
			}

			//CHEAT PRIZES
			if(bCheatShowPrizes)
			{
				for(counter = 0; counter < pSprites_CHEATQueenCardsRevealFlag.Length; counter ++)
				{
					//Showing the value of win, not the number of wilds.
					pSprites_CHEATQueenCardsRevealFlag[counter].SetCurrentTile(pSprites_CHEATQueenCardsRevealFlag[counter].GetNumberOfTiles() - 1);
					pSprites_CHEATQueenCardsRevealFlag[counter].Update();	
				}
				for(counter = 0; counter < pSprites_CHEATQueenCardsRevealFlagFont.Length; counter ++)
				{
					pSprites_CHEATQueenCardsRevealFlagFont[counter].Update();	
				}
			}

			pButtonPalette_QueenSoldiers.Update();
			for(counter = 0; counter < pSprites_QueenWild.Length; counter ++)
			{
				for(counter2 = 0; counter2 < pSprites_QueenWild[counter].Length; counter2 ++)
				{
					pSprites_QueenWild[counter][counter2].Update();
				}
			}

			//Mad Hatter
			for(counter = 0; counter < 10; counter++)
			{
				pSprites_MadHatterCups[counter].Update();
				pSprites_MadHatterCupDisappearFX[counter].Update();
				pSprites_MadHatterPrizesGrey[counter].Update();
				pSprites_MadHatterRabbits[counter].Update();
				pSprites_MadHatterDiamonds[counter].Update();
				pSprites_MadHatterPrizeFont[counter].Update();
				pSprites_MadHatterKeepPicking[counter].Update();

				if(bCheatShowPrizes)
				{
					pSprites_CHEATMadHatterPrizes[counter].Update();
				}
			}
			for(counter = 0; counter < 7; counter++)
			{
				pSprites_MadHatterCakes[counter].Update();
			}
			for(counter = 0; counter < 3; counter++)
			{
				pSprites_MadHatterMultipliers[counter].Update();
			}
			pSprite_MadHatterBackground.Update();
			pSprite_MadHatterTable.Update();
			pSprite_MadHatterIntro.Update();
			pSprite_MadHatterClapping.Update();
			pSprite_MadHatterCoversFace.Update();
			pSprite_MadHatterBlinks.Update();
			pSprite_MadHatterArmOut.Update();
			pSprite_MadHatterPickATeacup.Update();
			pSprite_MadHatterDummyTimer.Update();
			pSprite_MadHatterVoiceTimer.Update();
			pButtonPalette_MadHatterTeacups.Update();
			
			pSprite_WhiteFlash.Update();


			// The mid-spin bonus state machines advance here only when insta-spins are off.
			if(!bInstaSpinsEnabled)
			{
				UpdateMidSpinBonus();
			}
		}

		/// <summary>
		/// Fills the path for Alice's fall with four midpoints from the mirror layout, in the order
		/// 13, 12, 14, 12, and starts the falling and furniture animations. UpdateAliceFalling
		/// treats the list as a rotating queue, so it must be filled before free spins start
		/// updating it.
		/// </summary>
		private void BeginAliceFalling()
		{
			pList_AliceFallingPoints.Clear();
			pList_AliceFallingPoints.Add(assetMap_Mirror.cl_AliceEnchantedMirror.GetMidPoint(13));
			pList_AliceFallingPoints.Add(assetMap_Mirror.cl_AliceEnchantedMirror.GetMidPoint(12));
			pList_AliceFallingPoints.Add(assetMap_Mirror.cl_AliceEnchantedMirror.GetMidPoint(14));
			pList_AliceFallingPoints.Add(assetMap_Mirror.cl_AliceEnchantedMirror.GetMidPoint(12));
			pSprite_AliceFalling.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
			pSprite_FurnitureBackground.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
		}
		
		/// <summary>
		/// The furniture loops by re-queuing its animation whenever its actions finish. Alice
		/// follows an unseen control sprite: the control's midpoint is copied onto Alice before
		/// Alice updates. Each time the control finishes a move, it is sent from the first list
		/// point to the second at speed 0.075, and the first point goes to the back. With points A,
		/// B, C, B the moves run A to B, B to C, C to B, B to A, then repeat.
		/// </summary>
		private void UpdateAliceFalling()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			//Let the furniture float around
			pSprite_FurnitureBackground.Update();
			if(pSprite_FurnitureBackground.ActionsComplete())
			{
				pSprite_FurnitureBackground.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
			}

			
			pSprite_AliceFallingControl.Update();
			pSprite_AliceFalling.SetMidPosition(pSprite_AliceFallingControl.GetMidPosition());
			pSprite_AliceFalling.Update();
			if(pSprite_AliceFallingControl.ActionsComplete())
			{
				pSprite_AliceFallingControl.QueueMoveAtSpeed(fTime,pList_AliceFallingPoints.At(0),pList_AliceFallingPoints.At(1),.075f);
				pList_AliceFallingPoints.PushBack(pList_AliceFallingPoints.PopFront());
			}
		}

		/// <summary>
		/// Draw order sets the layering: the free-spin furniture, Alice and reel frames come first,
		/// then each feature's background, and the white flash last so it covers all of them.
		/// </summary>
		public override void RenderReelPlateLayer ()
		{
			base.RenderReelPlateLayer ();

			//Start of furniture
			if(m_bDoingFreeSpins)
			{
				pSprite_FurnitureBackground.Draw();
				pSprite_AliceFalling.Draw();
				pSprite_ReelFrames.Draw();
			}

			//Bonus backgrounds.
			pSprite_AliceWildsBackground.Draw();
			pSprite_CheshireCatBackground.Draw();
			pSprite_CaterpillarBackground.Draw();
			pSprite_QueenBackground.Draw();
			pSprite_MadHatterBackground.Draw();

			pSprite_WhiteFlash.Draw();
		}

		/// <summary>
		/// Game layers are drawn before the base bonus round, so the bonus round lands on top of
		/// them.
		/// </summary>
		public override void RenderBonusRound ()
		{
			RenderGameLayers ();
			base.RenderBonusRound ();
		}

		/// <summary>
		/// Draw order within this layer, from bottom to top: Cheshire Cat wilds, Queen wilds, Alice
		/// full-reel wilds, reel overlays, then the Cheshire Cat tail whips over everything else
		/// here.
		/// </summary>
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			int counter = 0;
			int counter2 = 0;

			//Cheshire Cat Wilds have to be drawn over the symbols.
			for(counter = 0; counter < 5; counter ++)
			{
				for(counter2 = 0; counter2 < 4; counter2 ++)
				{
				pSprites_CheshireCatWilds[counter][counter2].Draw();
				}
			}
			//Queen Wilds too

			for(counter = 0; counter < 5; counter ++)
			{
				// Queen wilds are clipped to each reel's rectangle on the active reel set, so a
				// wild reaching past its reel is cut off at the reel edge. The clip is cleared
				// after each reel so it does not affect later draws.
				DrawUtils.SetClipRect(GetRectForReel(GetCurrentlyActiveSetID(),counter));
				for(counter2 = 0; counter2 < 4; counter2 ++)
				{
					pSprites_QueenWild[counter][counter2].Draw();
				}
				DrawUtils.UnSetClipRect();
			}

			//Random Bonus 1.
			for(counter = 0; counter < pSprites_AliceFullReelWilds.Length; counter ++)
			{
				pSprites_AliceFullReelWilds[counter].Draw();
			}

			for(counter = 0; counter < pSprites_ReelOverlay.Length; counter ++)
			{
				pSprites_ReelOverlay[counter].Draw();
			}

			for(counter = 0; counter < 5; counter++)
			{
				for(counter2 = 0; counter2 < 4; counter2++)
				{
					pSprites_CheshireCatTailWhip[counter][counter2].Draw();
				}
			}
			
		}
		
		/// <summary>
		/// Draws every feature's foreground sprites in order, so later draws land on top, ending
		/// with the retrigger message, the curtains and the tally text.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			int counter = 0;

			//Bonus Game sprites

			pSprite_CheshireCatLickAndFly.Draw();
			pSprite_CheshireCatStanding.Draw();
			pSprite_AliceBonus.Draw();
			pSprite_AliceExit.Draw();
			pSprite_CaterpillarWalk.Draw();
			pSprite_CaterpillarMultiplier.Draw();
			pSprite_CaterpillarSmoke.Draw();
			pSprite_CaterpillarExit.Draw();
			pSprite_QueenWalk.Draw();
			pSprite_QueenPickACard.Draw();
			for(counter = 0; counter < pSprites_QueenCardsWalk.Length; counter ++)
			{
				pSprites_QueenCardsWalk[counter].Draw();
			}
			for(counter = 0; counter < pSprites_QueenCardsHighlight.Length; counter ++)
			{
				pSprites_QueenCardsHighlight[counter].Draw();
			}
			for(counter = 0; counter < pSprites_QueenCardsRevealStart.Length; counter ++)
			{
				pSprites_QueenCardsRevealStart[counter].Draw();
			}
			for(counter = 0; counter < pSprites_QueenCardsRevealFlag.Length; counter ++)
			{
				pSprites_QueenCardsRevealFlag[counter].Draw();
			}
			for(counter = 0; counter < pSprites_QueenCardsRevealGrey.Length; counter ++)
			{
				pSprites_QueenCardsRevealGrey[counter].Draw();
			}
			for(counter = 0; counter < pSprites_QueenCardsRevealFlagFont.Length; counter ++)
			{
				pSprites_QueenCardsRevealFlagFont[counter].Draw();
			}
			for(counter = 0; counter < pSprites_QueenCardsRevealGreyFont.Length; counter ++)
			{
				pSprites_QueenCardsRevealGreyFont[counter].Draw();
			}
			
			//CHEAT PRIZES
			if(bCheatShowPrizes && pButtonPalette_QueenSoldiers.GetActive())
			{
				for(counter = 0; counter < pSprites_CHEATQueenCardsRevealFlag.Length; counter ++)
				{
					pSprites_CHEATQueenCardsRevealFlag[counter].Draw();	
				}
				for(counter = 0; counter < pSprites_CHEATQueenCardsRevealFlagFont.Length; counter ++)
				{
					pSprites_CHEATQueenCardsRevealFlagFont[counter].Draw();	
				}
			}

			pSprite_MadHatterTable.Draw();
			pSprite_MadHatterIntro.Draw();
			for(counter = 0; counter < 7; counter++)
			{
				pSprites_MadHatterCakes[counter].Draw();
			}
			pSprite_MadHatterClapping.Draw();
			pSprite_MadHatterCoversFace.Draw();
			// The blink is drawn only when the arm-out, covers-face and clapping poses are all
			// fully faded out, so it never shows together with another Mad Hatter pose.
			if(pSprite_MadHatterArmOut.GetFadeLevel() == 0 && pSprite_MadHatterCoversFace.GetFadeLevel() == 0 && pSprite_MadHatterClapping.GetFadeLevel() == 0)
			{
				pSprite_MadHatterBlinks.Draw();
			}
			pSprite_MadHatterArmOut.Draw();
			pSprite_MadHatterPickATeacup.Draw();
			for(counter = 0; counter < 3; counter++)
			{
				pSprites_MadHatterMultipliers[counter].Draw();
			}
			for(counter = 0; counter < 10; counter++)
			{
				pSprites_MadHatterKeepPicking[counter].Draw();
				pSprites_MadHatterCups[counter].Draw();
				pSprites_MadHatterCupDisappearFX[counter].Draw();
				pSprites_MadHatterPrizesGrey[counter].Draw();
				pSprites_MadHatterRabbits[counter].Draw();
				pSprites_MadHatterDiamonds[counter].Draw();
				// A teacup's cheat prize is drawn only while the palette is active and that
				// teacup's button is still enabled.
				if(bCheatShowPrizes && pButtonPalette_MadHatterTeacups.GetActive() && pButtons_MadHatterTeacups[counter].GetEnabled())
				{
					pSprites_CHEATMadHatterPrizes[counter].Draw();
				}
			}
			for(counter = 0; counter < 10; counter++)
			{
				pSprites_MadHatterPrizeFont[counter].Draw();
			}

			for(counter = 0; counter < 3; counter++)
			{
				pSprites_BonusHit[counter].Draw();
			}
			
			pMirrorPickem.Render();
			// Idle animations are not drawn during insta-spins.
			if(!bInstaSpinsEnabled)
			{
				pIdleAnims.Render();
			}
			
			pSprite_RetriggerMessage.Draw();
			pSprite_CurtainTransitionIn.Draw();
			pSprite_CurtainTally.Draw();
			pSprite_TallyText.Draw();
		}


		/// <summary>
		/// Scans the reel sets in order and returns the first one marked active. If none is active,
		/// the loop runs out and the last set checked is returned; with an empty list the result is
		/// null.
		/// </summary>
		private HydraReelSet GetCurrentlyActiveSet()
		{
			HydraReelSet set = null;
			int iCounter = 0;
			
			for(iCounter = 0; iCounter < pListReelSets.Size(); iCounter ++)
			{
				set = pListReelSets.At(iCounter);
				if(set.GetIsActive())
				{
					break;
				}
			}
			return set;
		}
		
		
		private int GetCurrentlyActiveSetID()
		{
			return GetCurrentlyActiveSet().GetReelSetID();
		}

		/// <summary>
		/// Reels stop one after another: every landing except the last stops or slows the next
		/// reel, so reel n + 1 never stops before reel n lands. The last reel's landing also ends
		/// the Cheshire Cat and Alice wild sequences when they sit in their waiting states.
		/// </summary>
		public override void HandleReelLandedEvent (int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);

			float fTime = PhantomUtil.PhantomGetTimeMS();
			HydraReelSet set = pListReelSets.At(iSetID);
			bool bIsLastReel = (iReelID == set.GetNumberOfReels() - 1);

			//Detect a new bonus symbol on the reels, play sound to give user rewarding auditory feedback, don't do this in bonus, bonus has custom logic.
			if(!m_bDoingFreeSpins && iReelID % 2 == 0 && iReelID / 2 ==iNumberOfBonusSymbols && GetNumberOfSymbolsOnReel(0,iReelID,12) > 0)
			{
				iNumberOfBonusSymbols ++;
				PlayBonusHit( iReelID);
			}

			if(iReelID < set.GetNumberOfReels() - 1)
			{
				// During the Alice wilds bonus (random ID 1) with more than one full-reel wild
				// shown, a next reel that is not a full-reel wild location is slowed instead of
				// stopped at once.
				if(iCurrentRandomBonusID == 1 && iAliceNumberOfFullReelWildsShown > 1 && !bAliceFullReelWildLocations[iReelID+1])
				{
					SlowDownReel(iReelID+1);
				}
				else
				{
					set.StopReel(iReelID+1, 0.0f);
				}
			}
			if(bIsLastReel)
			{
				// Cheshire Cat state 4 and Alice state 6 wait for the reels; the last landing
				// fades their music and starts the exit animation.
				if(iCheshireCatBonusState == 4)
				{
					assetMap_Common.pSample_CheshireCatMusic_LOOP.SetFadeOut(150.0f,100,4);
					PlayCheshireCatShrugging(fTime);

				}
				if(iAliceWildsBonusState == 6)
				{
					bAliceShouldStopSamples = true;
					PlayAliceBackgroundFadeOut(fTime);
					// More than two full-reel wilds ends with Alice fading; two or fewer ends with
					// her shrinking.
					if(iAliceNumberOfFullReelWilds > 2)
					{
						PlayAliceFading(fTime);
					}
					else
					{
						PlayAliceShrinking(fTime);
					}
				}
			}
		}
		
		/// <summary>
		/// Plays the rising trigger sound for reels 0, 2 and 4. On reel 4 the ambient music also
		/// fades over 150 ms, and the triggered sound follows 500 ms after the third trigger sound.
		/// The hit sprite is then placed on the row of symbol type 12 on reel set 0, and 400 ms
		/// later it fades from 1 to 0 while scaling from 1 to 1.5 over 500 ms.
		/// HandleReelLandedEvent calls this for even reels, so iReelID / 2 stays within the three
		/// hit sprites.
		/// </summary>
		protected void PlayBonusHit( int iReelID)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			switch(iReelID)
			{
			case 0:
				pSpriteTimerMusic.QueuePlaySound(fTime,assetMap_Common.pSample_BonusTrigger1);
				break;
			case 2:
				pSpriteTimerMusic.QueuePlaySound(fTime,assetMap_Common.pSample_BonusTrigger2);
				break;
			case 4:
				FadeOutAmbientMusic(150);
				pSpriteTimerMusic.QueuePlaySound(fTime, assetMap_Common.pSample_BonusTrigger3);
				pSpriteTimerMusic.QueuePlaySound(fTime + 500, assetMap_Common.pSample_BonusTriggered);
				break;
			}
			
			HydraReelSet set = pListReelSets.At(0);
			int iSymbolRow = set.GetSymbolRowOnReel(iReelID,12);
			int iBonusID = iReelID/2;
			
			float fDuration = 500.0f;
			
			pSprites_BonusHit[iBonusID].SetMidPosition(set.GetSymbolMidPosition(iReelID,iSymbolRow));
			pSprites_BonusHit[iBonusID].SetScale(1.0f);
			fTime += 400.0f;
			pSprites_BonusHit[iBonusID].QueueFade(fTime,1.0f,0.0f,fDuration);
			pSprites_BonusHit[iBonusID].QueueScale(fTime,1.0f,1.5f,fDuration);
		}

		/// <summary>
		/// After the base clears overlays, re-applies the random bonus's effect to rows 1 to 3 of
		/// each of the 5 reels on set 0. For random bonus 3, every Cheshire Cat wild location that
		/// landed on a mirror symbol plays the rest of its wild animation. For bonus 1, every Alice
		/// wild location becomes wild, and the Alice state is set to 7.
		/// </summary>
		public override void ClearOverlaysAndSetSymbolTypes ()
		{
			base.ClearOverlaysAndSetSymbolTypes ();
			int counter = 0;
			int counter2 = 0;
			HydraReelSet set = pListReelSets.At(0);
			HydraSymbol symbol = null;
			float fTime = PhantomUtil.PhantomGetTimeMS();

			switch(iCurrentRandomBonusID)
			{
			case 3:
				for(counter = 0; counter < 5; counter ++)
				{
					for(counter2 = 1; counter2 < 4; counter2 ++)
					{
						if(bCheshireCatWildLocations[counter][counter2])
						{
							symbol = set.GetHydraSymbolImage(counter, counter2);
							if(SymbolIsMirror(symbol.GetIndex()))
							{
								PlayCheshireCatTheRestOfWildAnimation(fTime, counter, counter2);
							}
						}
					}
				}
				break;
			case 1:
				for(counter = 0; counter < 5; counter ++)
				{
					for(counter2 = 1; counter2 < 4; counter2 ++)
					{
						if(bAliceWildLocations[counter][counter2])
						{
							symbol = set.GetHydraSymbolImage(counter, counter2);
							symbol.SetWildBehavior(true, true);
						}
					}
				}
				iAliceWildsBonusState = 7; //This is the finish state.
				break;
			}
		}
		
		/// <summary>
		/// Symbol types 13, 14 and 15 count as mirror; every other type does not.
		/// </summary>
		private bool SymbolIsMirror(int iSymbolType)
		{
			if(iSymbolType == 13 || iSymbolType == 14 || iSymbolType == 15)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the current ambient track. StartStoryboardMusic advances the index before fading
		/// in, so this returns the track just chosen.
		/// </summary>
		public override PhantomSample GetStoryboardMusicSample()
		{
			return assetMap_Common.pSamples_AliceContinuousNorvaTix[iCurrentAmbientMusicTrack];
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_Common.pSample_en_US_A_WelcomeToWonderlandGoodLuck;
		}

		protected override void HandleFinishedLoading (SlotEvent e)
		{
			base.HandleFinishedLoading (e);

			// Ambient music starts with an 800 ms fade once loading finishes.
			StartStoryboardMusic(800.0f);
		}

		/// <summary>
		/// Does nothing if a track is already playing, so repeated calls neither restart nor
		/// advance the music. Otherwise it moves to the next track in rotation and fades it in to
		/// volume 100.
		/// </summary>
		public override void StartStoryboardMusic(float fFadeInTime)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS ();
			if(!bAmbientTrackIsPlaying)
			{
				if(bSampleIntroPlaying && GetIntroMusic() != null)
				{
					fTime += GetIntroMusic().GetSampleLength();
				}
				
				//Pick the next ambient, on a rotating basis.
				iCurrentAmbientMusicTrack = (iCurrentAmbientMusicTrack + 1) % assetMap_Common.pSamples_AliceContinuousNorvaTix.Length;
				
				GetStoryboardMusicSample().SetFadeIn(fFadeInTime,100,2);
				bAmbientTrackIsPlaying = true;
			}
		}
		
		/// <summary>
		/// Stopping is ignored in plain base-game spins: only free spins, a mid-spin bonus or a
		/// random bonus fade the track out. Clearing bAmbientTrackIsPlaying lets the next
		/// StartStoryboardMusic pick the following track.
		/// </summary>
		public override void StopStoryboardMusic(float fFadeOutTime)
		{
			if(m_bDoingFreeSpins || bDoingMidSpinBonus || bDoingRandomBonus)
			{
				if(bAmbientTrackIsPlaying)
				{
					GetStoryboardMusicSample().SetFadeOut(fFadeOutTime,0,8);
					bAmbientTrackIsPlaying = false;
				}
			}
		}
		
		/// <summary>
		/// Unlike StopStoryboardMusic, this keeps bAmbientTrackIsPlaying set. The same track stays
		/// current, so FadeInAmbientMusic can bring it back, while StartStoryboardMusic will not
		/// move on to another track.
		/// </summary>
		private void FadeOutAmbientMusic(float fFadeOutTime)
		{
			if(bAmbientTrackIsPlaying)
			{
				GetStoryboardMusicSample().SetFadeOut(fFadeOutTime,0,2);
			}
		}

		private void FadeInAmbientMusic(float fFadeInTime)
		{
			if(bAmbientTrackIsPlaying)
			{
				GetStoryboardMusicSample().SetFadeIn(fFadeInTime,100,2);
			}
		}

		/// <summary>
		/// Chooses this spin's random bonus. When set 0 will trigger free spins, or free spins are
		/// running, the ID is 0 and ShouldDoMidSpinBonus returns false. Otherwise the math model's
		/// mystery bonus ID is recorded in iBonusTracker before any override. The Alice test with
		/// insta-spins then forces 1, and the cheat override comes last so it wins over both.
		/// </summary>
		private void SetBonusToTrigger()
		{
			if(!ShouldTriggerFSThisSpin(0) && !m_bDoingFreeSpins)
			{
				iCurrentRandomBonusID = ((AliceEnchantedMirrorMathModel)mathModel).GetMysteryBonusID();
				iBonusTracker = iCurrentRandomBonusID;
				if(bTestAlice && bInstaSpinsEnabled)
				{
					iCurrentRandomBonusID = 1;
				}

				if(bCheatForceRandomBonus)
				{
					iCurrentRandomBonusID = iCheatForcedBonus;
				}
			}
			else
			{
				iCurrentRandomBonusID = 0;
			}
		}
		
		/// <summary>
		/// Counts symbol type 12 across all reels of the given set; three or more returns true.
		/// </summary>
		private bool ShouldTriggerFSThisSpin(int iSetID)
		{
			HydraReelSet set = pListReelSets.At(iSetID);
			int count = 0;
			count += set.GetTotalNumberOfSymbolsOnReels(12,false);
			return count >= 3;
		}

		/// <summary>
		/// Skill stops are refused while a mid-spin bonus runs.
		/// </summary>
		public override bool OkayToDoSkillStop ()
		{
			if(bDoingMidSpinBonus)
			{
				return false;
			}

			return base.OkayToDoSkillStop ();
		}

		/// <summary>
		/// Random bonus IDs 1, 3 and 5 are the mid-spin ones, the same IDs InitMidSpinBonus and
		/// UpdateMidSpinBonus switch on.
		/// </summary>
		public bool ShouldDoMidSpinBonus()
		{
			if(iCurrentRandomBonusID == 1 || iCurrentRandomBonusID == 3 || iCurrentRandomBonusID == 5)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Clears the mid-spin flag, starts the mid-spin bonus before any reel spins so its state
		/// is ready for the landing events, then spins every active reel set with the current
		/// insta-spin setting. Analytics are recorded once, after all sets have spun.
		/// </summary>
		public override void SpinActiveReels ()
		{
			HydraReelSet set;
			bool bFirstReel = true;
			int counter = 0;
			bDoingMidSpinBonus = false;

			bool bAnticipationOutcome = ShouldDoMidSpinBonus();

			if(bAnticipationOutcome || bTestAlice)
			{
				InitMidSpinBonus();
			}

			for(counter = 0; counter < pListReelSets.Size(); counter ++)
			{
				set = pListReelSets.At(counter);
				set.m_bInstaSpinsEnabled = bInstaSpinsEnabled;
				if(set.GetIsActive())
				{
					if(bFirstReel)
					{
						// The first active set gets fFirstNorvaTixDuration unless a mid-spin bonus
						// is due outside free spins. In that case every set spins with -1.0f.
						if(m_bDoingFreeSpins || !bAnticipationOutcome) //don't play special be slow first reel if we are doing free spins (we have all the time in the world in free spins!).
						{
							bFirstReel = false;	
							set.SpinAllReels(fFirstNorvaTixDuration, mathModel);
							continue;
						}
					}
					set.SpinAllReels(-1.0f, mathModel);	
				}
			}
			
			RecordSlotAnalyticsThisSpin();
		}
		
		/// <summary>
		/// Setting bDoingMidSpinBonus blocks skill stops and lets StopStoryboardMusic fade the
		/// ambient track during the bonus.
		/// </summary>
		private void InitMidSpinBonus()
		{
			bDoingMidSpinBonus = true;
			pIdleAnims.StopIdleAnimations();
			switch(iCurrentRandomBonusID)
			{
			case 3:
				InitCheshireCatBonus();
				break;
			case 1:
				InitAliceWildsBonus();
				break;
			case 5:
				InitCaterpillarBonus();
				break;
			}
		}
		
		private void UpdateMidSpinBonus()
		{
			switch(iCurrentRandomBonusID)
			{
			case 3:
				UpdateCheshireCatBonus();
				break;
			case 1:
				UpdateAliceWildsBonus();
				break;
			case 5:
				UpdateCaterpillarBonus();
				break;
			}
		}
		
		/// <summary>
		/// Queues a Mad Hatter entry that shows the triggering payline and triggered text, keeps
		/// the HUD visible, uses zero show and transition-out times, and adds a bonus-only payout
		/// event.
		/// </summary>
		private void AddMadHatterBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bi = new BonusInformation();
			bi.bHideHUDItems = false;
			bi.bNeedsToShowPaylineInfo = true;
			bi.bNeedToShowTriggeredText = true;
			bi.eTaskType = BonusRoundTasks.BONUS;
			bi.fTimeToShowTriggered = 0.0f;
			bi.fTimeToTransitionOutOf = 0.0f;
			bi.bAddBonusOnlyPayoutEvent = true;
			// BONUS_MAD_HATTER is the case in InitBonus and UpdateBonus that runs the Mad Hatter bonus.
			bi.iUniqueID = BONUS_MAD_HATTER;
			AddBonusToQueue(bi,theQueue);
		}
		
		/// <summary>
		/// Resets all pick state before each round: no teacup picked and no prize type (-1),
		/// multiplier 1, zero picks and no stored rabbit location. Prize values are set up before
		/// the graphics, every teacup button is enabled, and state 1 lets UpdateMadHatterBonus
		/// start the intro.
		/// </summary>
		private void InitMadHatterBonus()
		{
			int counter = 0;
			bDoingRandomBonus = true;
			iMadHatterTeacupPickedID 		= -1;
			iMadHatterPickedPrizeType 	= -1;
			iMadHatterMultiplierValue 		= 1;
			iMadHatterNumberOfTeacupsPicked 	= 0;
			iMadHatterStoredWhiteRabbitLocation = -1;
			
			SetupMadHatterPrizeValues();
			SetupMadHatterGraphics();
			
			bMadHatterJustEnteredWaitForPick = true;
			// Praise lines are drawn at random, without repeats, across the praise sample list.
			rwor_MadHatterPraise = new HydraRandomWithoutRepeat(0,assetMap_Common.pSamples_en_US_MH_Praise.Length);
			
			for(counter = 0; counter < pButtons_MadHatterTeacups.Length; counter++ )
			{
				pButtons_MadHatterTeacups[counter].SetEnabled(true);
			}
			
			iMadHatterBonusState = 1;
		}
		
		/// <summary>
		/// A state machine that steps only when the dummy timer has no pending actions. Queuing a
		/// dummy action that ends at fTime makes the next step wait until the animations just
		/// started have finished. With insta-spins no waits are queued, so states advance on
		/// consecutive frames. The states run 1 intro and 2 wait for a pick, then 3 reveal. After
		/// that, 4 goes back to picking, while 5 or 6 leads to 7 grey prizes and 8 payout. State 9
		/// has no case, so the machine stops there.
		/// </summary>
		private void UpdateMadHatterBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if(pSprite_MadHatterDummyTimer.ActionsComplete())
			{
				switch(iMadHatterBonusState)
				{
				case 1:
					StopStoryboardMusic(150.0f);
					if(!bInstaSpinsEnabled)
					{
						assetMap_Common.pSample_MadHatterMusic.SetFadeIn(1000.0f,100,2);
						fTime += PlayMadHatterIntro(fTime);
						pSprite_MadHatterDummyTimer.QueueDummyAction(fTime,0.0f);
					}
					iMadHatterBonusState = 2;
					break;
				case 2:
					// On the first frame of each wait the teacup palette is activated. After that,
					// the voice timer repeats the pick prompt each time it runs out. With
					// insta-spins no timer is queued, and a random still-enabled teacup is picked
					// at once.
					if(bMadHatterJustEnteredWaitForPick && !pButtonPalette_MadHatterTeacups.GetActive())
					{
						pButtonPalette_MadHatterTeacups.SetActive(true);
						bMadHatterJustEnteredWaitForPick = false;
					}
					else if(pSprite_MadHatterVoiceTimer.ActionsComplete())
					{
						fTime += PlayPickATeacupAnimAndVoice(fTime);
						if(!bInstaSpinsEnabled)
						{
							pSprite_MadHatterVoiceTimer.QueueDummyAction(fTime,0.0f);			
						}
						else
						{
							ButtonEvent be = new ButtonEvent();
							int choice = 0;
							do
							{
								choice = UnityEngine.Random.Range(0,pButtons_MadHatterTeacups.Length);
							}while(!pButtons_MadHatterTeacups[choice].GetEnabled());
							be.eventID = choice;
							HandleMadHatterTeacupPicked(be);
						}
					}
					break;
				case 3:
					fTime += PlayMadHatterTeacupExplosion(fTime);
					bMadHatterJustEnteredWaitForPick = true;
					if(!bInstaSpinsEnabled)
					{
						pSprite_MadHatterDummyTimer.QueueDummyAction(fTime,0.0f);
					}
					// Prize type 1 returns to picking through state 4, -1 goes to the diamond
					// reveal in 6, and -2 goes to the rabbit reveal in 5.
					if(iMadHatterPickedPrizeType == 1)
					{
						iMadHatterBonusState = 4;
					}
					else if(iMadHatterPickedPrizeType == -1)
					{
						iMadHatterBonusState = 6;
					}
					else if(iMadHatterPickedPrizeType == -2)
					{
						iMadHatterBonusState = 5;
					}
					break;
				case 4:
					if(!bInstaSpinsEnabled)
					{
						fTime += PlayMadHatterCakeFlying(fTime);
						// Praise plays after every third pick, such as the 3rd and 6th.
						if(iMadHatterNumberOfTeacupsPicked % 3 == 0)
						{
							fTime += PlayMadHatterRandomPraise(fTime);
						}
					}
					// After the seventh pick the round does not wait for another choice: the
					// stored rabbit location is picked automatically.
					if(iMadHatterNumberOfTeacupsPicked != 7)
					{
						iMadHatterBonusState = 2;
						if(!bInstaSpinsEnabled)
						{
							pSprite_MadHatterDummyTimer.QueueDummyAction(fTime,0.0f);
						}
					}
					else
					{
						ButtonEvent be = new ButtonEvent();
						be.eventID = iMadHatterStoredWhiteRabbitLocation;
						HandleMadHatterTeacupPicked(be);
					}
					break;
				case 6:
					assetMap_Common.pSample_MadHatterMusic.Stop();
					fTime += PlayMadHatterDiamondAppear(fTime);
					if(!bInstaSpinsEnabled)
					{
						pSprite_MadHatterDummyTimer.QueueDummyAction(fTime,0.0f);
					}
					iMadHatterBonusState = 7;
					break;
				case 5:
					assetMap_Common.pSample_MadHatterMusic.Stop();
					fTime += PlayMadHatterRabbitAppear(fTime);
					if(!bInstaSpinsEnabled)
					{
						pSprite_MadHatterDummyTimer.QueueDummyAction(fTime,0.0f);			
					}
					iMadHatterBonusState = 7;
					break;
				case 7:
					assetMap_Common.pSample_MadHatterPooperTag.Play();
					if(!bInstaSpinsEnabled)
					{
						fTime += PlayMadHatterGreyPrizesAppear(fTime);
						pSprite_MadHatterDummyTimer.QueueDummyAction(fTime,0.0f);
					}
					iMadHatterBonusState = 8;
					break;
				case 8:
					// The bonus's payline is added to reel set 0's winning lines before
					// CheckPayoutStatus runs.
					pListReelSets.At(0).AddWinningLine(m_CurrentBonusStack.Last().line);
					if(!bInstaSpinsEnabled)
					{
						PlayMadHatterEverythingFades(fTime);
					}
					// With insta-spins, special event 51 is broadcast carrying the number of
					// teacups picked.
					if(bInstaSpinsEnabled)
					{
						SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(51,iMadHatterNumberOfTeacupsPicked));
					}
					CheckPayoutStatus();
					iMadHatterBonusState = 9;
					break;
				}
			}
		}
	}
}
