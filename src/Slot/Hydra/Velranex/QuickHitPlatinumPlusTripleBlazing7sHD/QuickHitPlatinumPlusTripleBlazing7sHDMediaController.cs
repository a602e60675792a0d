/*
 * Plays the pick-em bonus on screen by replaying the outcome already fixed by the math model.
 * ResetGFX copies the prize list, pick total and winning type from the model. Each PlayShowPicked
 * then takes the next prize in the order the model drew it, so reveals and meters match the award.
 * Play* methods queue sprite actions at an absolute time fTime and return how much time they used.
 * Update and Draw run every frame over the fixed sprites and the lists filled by the Play* calls.
 * AttachGetPickemButtonRectDelegate must come before InitializeGrapihcs, and ResetGFX must come
 * before the first pick.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPlatinumPlusTripleBlazing7sHD {
	public class QuickHitPlatinumPlusTripleBlazing7sHDMediaController : IPickemBonusMediaController {
		/// <summary>
		/// Maps a button index from 0 to 19 to its screen rectangle. It places the button sprites
		/// and the match particles.
		/// </summary>
		public delegate PhantomRect													DelegateGetPickemButtonRect(int buttonIndex);

		private QuickHitPlatinumPlusTripleBlazing7sHDAssetMap						assetMap_QH;
		private QuickHitPlatinumPlusTripleBlazing7sHDMathModel						math;
		public DelegateGetPickemButtonRect											delegateGetPickemButtonRect;

		/// <summary>
		/// Sprites.
		/// </summary>
		private PhantomSprite														pSprite_SoundPlayer;
		private PhantomSprite														pSprite_Background;
		private PhantomSprite[]														pSprite_CoveredButtons;
		/// <summary>
		/// Indexed [button][prize type]; every button has one reveal anim for each of the seven
		/// prize types, so any button can show any prize.
		/// </summary>
		private PhantomSprite[][]													pSprite_ButtonRevealAnims;
		private PhantomSprite[][]													pSprite_MeterFillingAnims;
		private PhantomSprite[]														pSprite_MatchParticles;
		private PhantomSprite														pSprite_TransitionToTouchToContinue;


		private PhantomArrayList<PhantomSprite>										pList_WinningPicksToDraw;
		private PhantomArrayList<PhantomSprite>										pList_PickRevealAnimToUpdateAndDraw;
		private PhantomArrayList<PhantomSprite>										pList_MeterFillingAnimSpriteToUpdateAndDraw;
		private PhantomArrayList<PhantomSprite>										pList_UnchosenSpritesToUpdateAndDraw;

		private PhantomSprite[]														pSprite_Meters;
		/// <summary>
		/// Number of fill stages shown on each meter, used as the index of the next stage in
		/// pSprite_MeterFillingAnims[meter].
		/// </summary>
		private int[]																iMeterFillCounts;

		private PhantomSprite														pSprite_Infotext_Pick;
		private PhantomSprite														pSprite_Infotext_Pick_LoopTimer;

		/// <summary>
		/// While true, Update keeps restarting the pick infotext animation; PlayIntro sets it and
		/// PlayOutro clears it.
		/// </summary>
		private bool																bLoopTimerStarted;

		private bool[]																bHasButtonBeenClicked;

		private int																	iPicksMade;
		private int																	iTotalPicks;

		private PhantomPickemPrizeList												prizes;
		private int																	iWinningPrize;
		/// <summary>
		/// Counts picks that matched the winner or were free spins, and picks the next of the three
		/// match-particle sprites.
		/// </summary>
		private int																	iFinalPrizeRevealCount;
		/// <summary>
		/// Set by PlayShowUnpicked and cleared by PlayPayAndLeave; while set, Draw repeats the
		/// winning picks above the unchosen reveals.
		/// </summary>
		private bool																bShowingUnpicked;

		#region ---------- INIT ----------
		public QuickHitPlatinumPlusTripleBlazing7sHDMediaController(QuickHitPlatinumPlusTripleBlazing7sHDAssetMap assetMap_Game, QuickHitPlatinumPlusTripleBlazing7sHDMathModel math){
			assetMap_QH = assetMap_Game;
			this.math = math;

			// Sized to the 20 pick buttons that InitializeGrapihcs creates.
			bHasButtonBeenClicked = new bool[20];
		}

		public void AttachGetPickemButtonRectDelegate(DelegateGetPickemButtonRect delegateMethod){
			delegateGetPickemButtonRect = delegateMethod;
		}

		public void InitializeGrapihcs(PhantomTexture pTexture_Black){

			// SoundPlayer
			pSprite_SoundPlayer = new PhantomSprite();

			// Background
			pSprite_Background = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_Pickem_Background, new PhantomPoint(0.5f, 0.5f));

			// Covered Buttons --> One for each unpicked prize, for clearing out the prize they don't pick.
			pSprite_CoveredButtons = new PhantomSprite[20];
			pSprite_ButtonRevealAnims = new PhantomSprite[20][];
			for(int i=0; i<pSprite_CoveredButtons.Length; ++i){
				// The delegate is called here, so it must already be attached.
				PhantomRect pRect = delegateGetPickemButtonRect.Invoke(i);
				PhantomPoint pMidPoint = pRect.Center();

				// Create the clear/cover button sprite
				pSprite_CoveredButtons[i] = PhantomSpriteFactory.CreateTextureSprite(assetMap_QH.pTexture_PickemButton, pMidPoint);
				
				// Create the Revealed anim sprites
				pSprite_ButtonRevealAnims[i] = new PhantomSprite[7];
				for(int j=0; j<pSprite_ButtonRevealAnims[i].Length; ++j){
					AnimatingAEComposition ae = (assetMap_QH.ae_Pick_RevealAnims[j].Clone() as AnimatingAEComposition);
					PhantomSprite spr_Particles = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_ATTACH_PickCardReveal.Clone(), new PhantomPoint(), 1.0f, true, true);
					ae.SetAttachedLayersToAnimateSimultaneously(true);
					// Free spins take particles on layer 6 of their reveal anim; the other six
					// prize types use layer 5.
					switch(j){
						case 0://Free Spins
							ae.ReplaceLayerWithPhantomSprite(6, spr_Particles);
						break;
						case 1://Bar
							ae.ReplaceLayerWithPhantomSprite(5, spr_Particles);
						break;
						case 2://3X
							ae.ReplaceLayerWithPhantomSprite(5, spr_Particles);
						break;
						case 3://7
							ae.ReplaceLayerWithPhantomSprite(5, spr_Particles);
						break;
						case 4://BLAZING 7
							ae.ReplaceLayerWithPhantomSprite(5, spr_Particles);
						break;
						case 5://DOUBLE BLAZING 7
							ae.ReplaceLayerWithPhantomSprite(5, spr_Particles);
						break;
						case 6://TRIPLE BLAZING 7
							ae.ReplaceLayerWithPhantomSprite(5, spr_Particles);
						break;
					}
					pSprite_ButtonRevealAnims[i][j] = PhantomSpriteFactory.CreateAnimatingAECompSprite(ae, pMidPoint);
				}
			}

			// Draw in all the meters, currently blank
			pSprite_Meters = new PhantomSprite[assetMap_QH.pTexture_PickemMeters.Length];
			pSprite_MeterFillingAnims = new PhantomSprite[pSprite_Meters.Length][];
			iMeterFillCounts = new int[pSprite_Meters.Length];
			for(int i=0; i<pSprite_Meters.Length; ++i){
				PhantomPoint pMidPoint = GetMeterMidpoint(i);

				// Create the Meter sprites
				pSprite_Meters[i] = PhantomSpriteFactory.CreateTextureSprite(assetMap_QH.pTexture_PickemMeters[i], pMidPoint);

				// Create the Meter Filling Anims
				pSprite_MeterFillingAnims[i] = new PhantomSprite[assetMap_QH.ae_PickemMeterFillAnim.Length];
				for(int j=0; j<pSprite_MeterFillingAnims[i].Length; ++j){
					AnimatingAEComposition ae = (assetMap_QH.ae_PickemMeterFillAnim[j].Clone() as AnimatingAEComposition);
					PhantomSprite spr_Particles = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_ATTACH_PickBarBurst.Clone(), new PhantomPoint(), 1.0f, true, true);
					ae.SetAttachedLayersToAnimateSimultaneously(true);
					ae.ReplaceLayerWithPhantomSprite(10, spr_Particles);
					pSprite_MeterFillingAnims[i][j] = PhantomSpriteFactory.CreateAnimatingAECompSprite(ae, pMidPoint);
				}
			}

			// Matched Prize Particles
			pSprite_MatchParticles = new PhantomSprite[3];
			for (int i = 0; i < pSprite_MatchParticles.Length; ++i) {
				pSprite_MatchParticles[i] = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_PickCardMatched.Clone(), new PhantomPoint(), 0f, true, true);
			}

			// Infotext Pick
			PhantomSprite spr_Particles_Pick = PhantomSpriteFactory.CreateParticleSprite(assetMap_QH.pPart_ATTACH_Infotext_Pick.Clone(), new PhantomPoint(), 1.0f, true, true);
			// Unlike the reveal anims, the shared asset-map composition is changed here directly
			// rather than a clone.
			assetMap_QH.ae_Infotext_Pick.ReplaceLayerWithPhantomSprite(1, spr_Particles_Pick);
			assetMap_QH.ae_Infotext_Pick.SetAttachedLayersToAnimateSimultaneously(true);
			pSprite_Infotext_Pick = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_Infotext_Pick, new PhantomPoint(0.5f, 0.5f));
			pSprite_Infotext_Pick_LoopTimer = new PhantomSprite();

			// Touch To Start Sprite
			pSprite_TransitionToTouchToContinue = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_QH.ae_Transition_Logo, new PhantomPoint(0.5f, 0.5f));

			// Misc Lists
			pList_PickRevealAnimToUpdateAndDraw = new PhantomArrayList<PhantomSprite>();
			pList_WinningPicksToDraw = new PhantomArrayList<PhantomSprite>();
			pList_MeterFillingAnimSpriteToUpdateAndDraw = new PhantomArrayList<PhantomSprite>();
			pList_UnchosenSpritesToUpdateAndDraw = new PhantomArrayList<PhantomSprite>();
		}

		/// <summary>
		/// Meter i takes midpoint 17 − i of cl_QH for i from 0 to 5; any other index gets a default
		/// point.
		/// </summary>
		private PhantomPoint GetMeterMidpoint(int i) {
			switch(i) {
				case 0: return assetMap_QH.cl_QH.GetMidPoint(17);
				case 1: return assetMap_QH.cl_QH.GetMidPoint(16);
				case 2: return assetMap_QH.cl_QH.GetMidPoint(15);
				case 3: return assetMap_QH.cl_QH.GetMidPoint(14);
				case 4: return assetMap_QH.cl_QH.GetMidPoint(13);
				case 5: return assetMap_QH.cl_QH.GetMidPoint(12);
				default: return new PhantomPoint();
			}
		}

		#endregion --------- INIT ----------

		#region ---------- DATA HANDLING ----------
		public void Update(){
			// Update Sounds and synced timer via pSprite_SoundPlayer
			pSprite_SoundPlayer.Update();

			// Update Sprites
			pSprite_Background.Update();
			for(int i=0; i<pSprite_CoveredButtons.Length; ++i){
				pSprite_CoveredButtons[i].Update();
			}
			for(int i=0; i<pSprite_Meters.Length; ++i){
				pSprite_Meters[i].Update();
			}

			// Infotext Pick
			pSprite_Infotext_Pick.Update();
			pSprite_Infotext_Pick_LoopTimer.Update();
			// When the timer's queued dummy action finishes, the infotext restarts and a new dummy
			// action one animation long is queued. This loops the infotext until PlayOutro clears
			// the flag and the queue.
			if(bLoopTimerStarted && pSprite_Infotext_Pick_LoopTimer.ActionsComplete()){
				pSprite_Infotext_Pick.StartAnimation();
				pSprite_Infotext_Pick_LoopTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + assetMap_QH.ae_Infotext_Pick.GetAnimationDuration(), 0);
			}

			for(int i=0; i<pList_PickRevealAnimToUpdateAndDraw.Size(); ++i){
				pList_PickRevealAnimToUpdateAndDraw.At(i).Update();
			}

			for(int i=0; i<pList_MeterFillingAnimSpriteToUpdateAndDraw.Size(); ++i){
				pList_MeterFillingAnimSpriteToUpdateAndDraw.At(i).Update();
			}

			for(int i=0; i<pSprite_MatchParticles.Length; ++i){
				pSprite_MatchParticles[i].Update();
			}

			for(int i=0; i<pList_UnchosenSpritesToUpdateAndDraw.Size(); ++i){
				pList_UnchosenSpritesToUpdateAndDraw.At(i).Update();
			}

			pSprite_TransitionToTouchToContinue.Update();
		}

		/// <summary>
		/// Drawing order sets layering: sprites drawn later appear on top, ending with meter fills
		/// and the transition logo.
		/// </summary>
		public void Draw(){
			pSprite_Background.Draw();
			pSprite_Infotext_Pick.Draw();
			for(int i=0; i<pSprite_CoveredButtons.Length; ++i){
				pSprite_CoveredButtons[i].Draw();
			}
			for(int i=0; i<pSprite_Meters.Length; ++i){
				pSprite_Meters[i].Draw();
			}

			for(int i=0; i<pList_UnchosenSpritesToUpdateAndDraw.Size(); ++i){
				pList_UnchosenSpritesToUpdateAndDraw.At(i).Draw();
			}

			for(int i=0; i<pList_PickRevealAnimToUpdateAndDraw.Size(); ++i){
				pList_PickRevealAnimToUpdateAndDraw.At(i).Draw();
			}

			for(int i=0; i<pSprite_MatchParticles.Length; ++i){
				pSprite_MatchParticles[i].Draw();
			}

			// Winning Prizes should be drawn above the match-unpicked sprites
			if(bShowingUnpicked) {
				for(int i=0; i<pList_WinningPicksToDraw.Size(); ++i){
					pList_WinningPicksToDraw.At(i).Draw();
				}
			}

			for(int i=0; i<pList_MeterFillingAnimSpriteToUpdateAndDraw.Size(); ++i){
				pList_MeterFillingAnimSpriteToUpdateAndDraw.At(i).Draw();
			}

			pSprite_TransitionToTouchToContinue.Draw();
		}
		#endregion --------- DATA HANDLING ----------


		#region ---------- INFOTEXT ----------
		/// <summary>
		/// Must run after the math has rolled and before any pick, since the prize list clone, pick
		/// total and winning type are read only here.
		/// </summary>
		public void ResetGFX(){
			iPicksMade = 0;

			prizes = math.GetFreeSpinPickemPrizeList();
			iTotalPicks = math.GetPickemPrizeTotalPicksMade();
			iWinningPrize = math.GetWinningPickemPrizeType();
			iFinalPrizeRevealCount = 0;

			for(int i=0; i<bHasButtonBeenClicked.Length; ++i){
				bHasButtonBeenClicked[i] = false;
			}

			for(int i=0; i<iMeterFillCounts.Length; ++i){
				iMeterFillCounts[i] = 0;
			}

			// Turns the black overlay back on for every reveal anim; PlayShowPicked turns it off
			// only on the one actually picked.
			for(int i=0; i<pSprite_ButtonRevealAnims.Length; ++i){
				for(int j=0; j<pSprite_ButtonRevealAnims[i].Length; ++j){
					pSprite_ButtonRevealAnims[i][j].GetAEComp().SetLayerDisabled(GetRevealAnimBlackOverlayLayer(j), false);
				}
			}
		}

		/// <summary>
		/// Every prize type from 0 to 6 uses layer 11; any other value returns 0.
		/// </summary>
		private int GetRevealAnimBlackOverlayLayer(int prizeType){
			int layer = 0;
			switch(prizeType){
				case 0: layer = 11; break;
				case 1: layer = 11; break;
				case 2: layer = 11; break;
				case 3: layer = 11; break;
				case 4: layer = 11; break;
				case 5: layer = 11; break;
				case 6: layer = 11; break;
			}

			return layer;
		}
		#endregion ---------- INFOTEXT ----------



		#region ---------- GFX ----------
		/// <summary>
		/// Fades in background, buttons, meters and infotext over 200 ms and always returns 200.
		/// </summary>
		public float PlayIntro(float fTime){
			float fDuration = fTime;

			pSprite_Background.QueueFadeFromCurrent(fTime, 1.0f, 200);
			for(int i=0; i<pSprite_CoveredButtons.Length; ++i){
				pSprite_CoveredButtons[i].QueueFadeFromCurrent(fTime, 1.0f, 200);
			}
			for(int i=0; i<pSprite_Meters.Length; ++i){
				pSprite_Meters[i].QueueFadeFromCurrent(fTime, 1.0f, 200);
			}
			pSprite_Infotext_Pick.QueueFadeFromCurrent(fTime, 1.0f, 200);

			bLoopTimerStarted = true;
			fTime += 200;

			return fTime - fDuration;
		}

		public float PlayActivateButtons(float fTime){
			return 0;
		}

		/// <summary>
		/// iWinningID is the button pressed, not a prize. The prize comes from the list, so the Nth
		/// press shows the math model's Nth pick whichever button it was.
		/// </summary>
		public float PlayShowPicked(float fTime, int iWinningID){
			float fDuration = fTime;
			float fUntilNextPick;

			PhantomPickemPrize winningPrize = prizes.GetNext();
			int thisPrize = winningPrize.iPrizeType;
			++iPicksMade;

			pSprite_SoundPlayer.QueuePlaySound(fTime, assetMap_QH.pSample_QHP_Pick);

			// Cover the button and show the reveal anims
			bHasButtonBeenClicked[iWinningID] = true;
			pSprite_CoveredButtons[iWinningID].QueueFadeFromCurrent(fTime, 0, 0);
			PhantomSprite rvlSprite = pSprite_ButtonRevealAnims[iWinningID][thisPrize];
			rvlSprite.QueueFadeFromCurrent(fTime, 1.0f, 0);
			rvlSprite.QueueStartAnimation(fTime);
			rvlSprite.GetAEComp().SetLayerDisabled(GetRevealAnimBlackOverlayLayer(thisPrize), true);
			pList_PickRevealAnimToUpdateAndDraw.Add(rvlSprite);

			// Determine how long until we go back to the Infotext
			fUntilNextPick = fTime + (((rvlSprite.GetAEComp().GetAnimationDuration()) / 3.0f) * 2.0f);

			// If Prize type is this type, fill in the type meter and check for "PickAgain();"
			if(thisPrize == 0){
				// Free spins picked with more picks to come: fill every meter
				if(ShouldPickAgain(iWinningID)){
					for(int i=0; i<iMeterFillCounts.Length; ++i){
						int iMeter = iMeterFillCounts[i];

						// Hide the final frame graphics before overlaying it with the next filled graphic
						if(iMeter > 0){
							pSprite_MeterFillingAnims[i][iMeter-1].QueueFadeFromCurrent(fUntilNextPick, 0, 0);
							pSprite_MeterFillingAnims[i][iMeter-1].QueueStopAnimation(fUntilNextPick);
						}

						// Fill it in
						PhantomSprite meterFillAnimSprite = pSprite_MeterFillingAnims[i][iMeter];
						meterFillAnimSprite.QueueFadeFromCurrent(fUntilNextPick, 1.0f, 0);
						meterFillAnimSprite.QueueStartAnimation(fUntilNextPick);
						pList_MeterFillingAnimSpriteToUpdateAndDraw.Add(meterFillAnimSprite);

						++iMeterFillCounts[i];
					}
				}
				// Last pick is free spins: complete the first meter holding two, replay the others
				else{
					bool bIsSecondFreeSpinPicked = false;
					for(int i=0; i<iMeterFillCounts.Length; ++i){
						int iMeter = iMeterFillCounts[i];
						if(iMeter == 2 && !bIsSecondFreeSpinPicked){
							pSprite_MeterFillingAnims[i][iMeter-1].QueueFadeFromCurrent(fUntilNextPick, 0, 0);
							pSprite_MeterFillingAnims[i][iMeter-1].QueueStopAnimation(fUntilNextPick);
							PhantomSprite meterFillAnimSprite = pSprite_MeterFillingAnims[i][iMeter];
							meterFillAnimSprite.QueueFadeFromCurrent(fUntilNextPick, 1.0f, 0);
							meterFillAnimSprite.QueueStartAnimation(fUntilNextPick);
							pList_MeterFillingAnimSpriteToUpdateAndDraw.Add(meterFillAnimSprite);

							++iMeterFillCounts[i];
							bIsSecondFreeSpinPicked = true;
						}
						else if(iMeter > 0){
							pSprite_MeterFillingAnims[i][iMeter-1].QueueStartAnimation(fUntilNextPick);
						}
					}
				}
			}
			// If prize type is not zero, fill in prize column
			else{
				// Prize types 1 to 6 fill meters 0 to 5.
				int columnNum = thisPrize - 1;
				int iMeter = iMeterFillCounts[columnNum];
				if(iMeter > 0){
					pSprite_MeterFillingAnims[columnNum][iMeter-1].QueueFadeFromCurrent(fUntilNextPick, 0, 0);
					pSprite_MeterFillingAnims[columnNum][iMeter-1].QueueStopAnimation(fUntilNextPick);
				}

				// Fill it in
				PhantomSprite meterFillAnimSprite = pSprite_MeterFillingAnims[columnNum][iMeter];
				meterFillAnimSprite.QueueFadeFromCurrent(fUntilNextPick, 1.0f, 0);
				meterFillAnimSprite.QueueStartAnimation(fUntilNextPick);
				pList_MeterFillingAnimSpriteToUpdateAndDraw.Add(meterFillAnimSprite);

				++iMeterFillCounts[columnNum];
			}

			// Need to store the winning prizes and pop them on top of any matched-unpicked sprites.
			if(thisPrize == iWinningPrize || thisPrize == 0){
				pList_WinningPicksToDraw.Add(rvlSprite);

				pSprite_MatchParticles[iFinalPrizeRevealCount].SetMidPosition(delegateGetPickemButtonRect.Invoke(iWinningID).Center());
				++iFinalPrizeRevealCount;
			}

			// Quit Early if we expect to pick again due to freespins being involved ^^
			if(!ShouldPickAgain(iWinningID)){
				fTime = fUntilNextPick + 1000;
			}

			return fTime - fDuration;
		}

		public bool ShouldPickAgain(int iWinningID){
			// Another pick is allowed only while fewer picks have been shown than the math made
			// and the list still has a prize.
			return (iPicksMade < iTotalPicks && prizes.CheckNext() != null);
		}

		public float PlayShowUnpicked(float fTime){
			float fDuration = fTime;

			bShowingUnpicked = true;
			pSprite_SoundPlayer.QueuePlaySound(fTime, assetMap_QH.pSample_QHP_Match);

			// Bring the unclicked buttons into view with their results
			for(int i=0; i<bHasButtonBeenClicked.Length; ++i){
				// If the button has not been clicked, get the result and show it!
				if(!bHasButtonBeenClicked[i]){
					// Unpressed buttons take the remaining prizes in button order after the picked
					// ones.
					PhantomPickemPrize winningPrize = prizes.GetNext();
					PhantomSprite rvlSprite = pSprite_ButtonRevealAnims[i][winningPrize.iPrizeType];
					AnimatingAEComposition rvlAnimComp = rvlSprite.GetAEComp();
					// Jumping to the end frame shows the prize already revealed, without playing
					// the reveal.
					rvlAnimComp.SetCurrentFrame(rvlAnimComp.GetEndFrame());
					rvlSprite.QueueFadeFromCurrent(fTime, 1.0f, 0);
					pList_UnchosenSpritesToUpdateAndDraw.Add(rvlSprite);
				}
			}

			for(int i=0; i<pSprite_MatchParticles.Length; ++i){
				pSprite_MatchParticles[i].QueueFadeFromCurrent(fTime, 1.0f, 0);
				pSprite_MatchParticles[i].QueueStartAnimation(fTime);
			}

			// The step lasts as long as the match sound.
			fTime += assetMap_QH.pSample_QHP_Match.GetSampleLength();

			return fTime - fDuration;
		}

		/// <summary>
		/// Stops the loop sound, then after 500 ms shows the transition logo and fades every bonus
		/// sprite out.
		/// </summary>
		public float PlayOutro(float fTime){
			float fDuration = fTime;

			pSprite_SoundPlayer.QueueStopSound(fTime, assetMap_QH.pSample_QHP_Wheel_Loop);
			pSprite_SoundPlayer.QueuePlaySound(fTime, assetMap_QH.pSample_QHP_TransToTouchToStart);
			fTime += 500;

			pSprite_TransitionToTouchToContinue.QueueFadeFromCurrent(fTime, 1.0f, 0);
			pSprite_TransitionToTouchToContinue.QueueStartAnimation(fTime);

			pSprite_Background.QueueFadeFromCurrent(fTime, 0, 0);

			for(int i=0; i<pSprite_CoveredButtons.Length; ++i){
				pSprite_CoveredButtons[i].QueueFadeFromCurrent(fTime, 0, 0);
			}
			for(int i=0; i<pSprite_Meters.Length; ++i){
				pSprite_Meters[i].QueueFadeFromCurrent(fTime, 0, 0);
			}

			for(int i=0; i<pList_PickRevealAnimToUpdateAndDraw.Size(); ++i){
				pList_PickRevealAnimToUpdateAndDraw.At(i).QueueFadeFromCurrent(fTime, 0, 0);
			}

			for(int i=0; i<pList_MeterFillingAnimSpriteToUpdateAndDraw.Size(); ++i){
				pList_MeterFillingAnimSpriteToUpdateAndDraw.At(i).QueueFadeFromCurrent(fTime, 0, 0);
			}

			for(int i=0; i<pList_UnchosenSpritesToUpdateAndDraw.Size(); ++i){
				pList_UnchosenSpritesToUpdateAndDraw.At(i).QueueFadeFromCurrent(fTime, 0, 0);
			}

			for(int i=0; i<pSprite_MatchParticles.Length; ++i){
				pSprite_MatchParticles[i].QueueFadeFromCurrent(fTime, 0, 0);
				pSprite_MatchParticles[i].QueueStopAnimation(fTime);
			}

			pSprite_Infotext_Pick.QueueFadeFromCurrent(fTime, 0, 200);
			pSprite_Infotext_Pick.QueueStopAnimation(fTime);
			pSprite_Infotext_Pick_LoopTimer.ClearActionsQueue();
			bLoopTimerStarted = false;

			// The returned duration is the full transition sound: 500 + (length − 500). A 2000 ms
			// sound returns 2000.
			float fAfterTimingDuration = assetMap_QH.pSample_QHP_TransToTouchToStart.GetSampleLength() - 500;
			fTime += fAfterTimingDuration;

			// The logo is hidden one more fAfterTimingDuration after the returned time; a 2000 ms
			// sound gives start + 3500.
			pSprite_TransitionToTouchToContinue.QueueFadeFromCurrent(fTime + fAfterTimingDuration, 0, 0);
			pSprite_TransitionToTouchToContinue.QueueStopAnimation(fTime + fAfterTimingDuration);

			return fTime - fDuration;
		}

		public float PlayPayAndLeave(float fTime){
			// Ends the redraw of winning picks above the unchosen reveals; takes no time.
			bShowingUnpicked = false;

			return 0;
		}

		/// <summary>
		/// Empties the per-bonus sprite lists so the next bonus starts with none; the sprites
		/// created in InitializeGrapihcs are kept.
		/// </summary>
		public void DeInit(){
			pList_PickRevealAnimToUpdateAndDraw.Clear();
			pList_MeterFillingAnimSpriteToUpdateAndDraw.Clear();
			pList_UnchosenSpritesToUpdateAndDraw.Clear();
			pList_WinningPicksToDraw.Clear();
		}

		#endregion ---------- GFX ----------
	}
}
