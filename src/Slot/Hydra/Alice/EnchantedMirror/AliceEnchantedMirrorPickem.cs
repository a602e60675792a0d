/*
 * Runs the mirror pick-em bonus as a state machine over three mirrors in the base game and five in
 * free spins. InitMirrorPickemBonus seeds the awarded prize, has the math model build a shuffled
 * prize queue and creates the mirror sprites and buttons. The host then calls Update and Render
 * each frame and polls UpdateMirrorPickemBonus until it returns true. A click pops the next queued
 * prize and reveals it, then either allows another pick or shows the remaining prizes greyed.
 * State changes wait for pSpriteTimer's queued delays, and insta spins skip most sounds and reveal
 * animations and pick a mirror at random.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
	// Visual support for Mirror Bonus
	public class AliceEnchantedMirrorPickem
	{
		// Delegates


		public delegate string GetMoneyString(int iValue);

		// Constants
		const int STATE_INTRO = 0;
		/// <summary>
		/// Normal order is INTRO, WAIT4CLICK, HANDLECLICK, OUTRO, END; a free-spin pick-again prize
		/// sends HANDLECLICK back to INTRO instead.
		/// </summary>
		const int STATE_WAIT4CLICK = 1;
		const int STATE_HANDLECLICK = 2;
		const int STATE_OUTRO = 3;
		const int STATE_END = 4;

		// variables

		int iState = STATE_INTRO;
		/// <summary>
		/// Formats credit prizes; it must be set through SetGetMoneyStringDelegate before a credit
		/// prize is revealed, because CreatePrizeSprite calls it directly.
		/// </summary>
		GetMoneyString getMoneyStringDelegate;

		AliceCommonAssetMap pAssetMapCommon;
		AliceEnchantedMirrorAssetMap pAssetMapMirror;

		bool bDoingFreeSpins = false;
		/// <summary>
		/// {type, value} of the result; for multiplier picks the value is a running product that
		/// InitMirrorPickemBonus seeds with 1.
		/// </summary>
		int[] iAwardedPrize = new int[2];

		AliceEnchantedMirrorMathModel pMathModel;

		/// <summary>
		/// Used only as a timer: its queued dummy actions hold back state changes in
		/// UpdateMirrorPickemBonus.
		/// </summary>
		PhantomSprite pSpriteTimer = new PhantomSprite();
		PhantomSprite pSpriteMusic = new PhantomSprite();

        /// <summary>
        /// Its fade level serves as a 0-to-1 width factor for the clip rect that reveals the
        /// pick-a-mirror banner in Render, not as a visible alpha.
        /// </summary>
        PhantomSprite pSpriteInterpClipRect = new PhantomSprite();

		/// <summary>
		/// Slots 0 to 2 are used in the base game and 0 to 4 in free spins; a slot's index is also
		/// its button event ID.
		/// </summary>
		HydraPhantomButton[] pButtons_PickemMirrors = new HydraPhantomButton[5];
		PhantomSprite[] pSprites_PickemMirrors = new PhantomSprite[5];
		/// <summary>
		/// A non-null prize sprite marks that mirror as already revealed, which ShowUnpickedPrizes
		/// relies on.
		/// </summary>
		PhantomSprite[] pSprites_PickemPrizes = new PhantomSprite[5];

		PhantomSprite pSprite_RevealGlow = new PhantomSprite();
		PhantomSprite pSprite_PickAMirror = new PhantomSprite();
        PhantomSprite pSprite_PickAgain = new PhantomSprite();


        PhantomSprite pSpriteTimer_Idle = new PhantomSprite();
		/// <summary>
		/// While true, the choose-a-mirror prompt replays each time the 15-second idle timer
		/// finishes.
		/// </summary>
		bool bIdleOn = false;


        bool bInstaSpinsEnabled;

		// Functions
		public AliceEnchantedMirrorPickem(AliceEnchantedMirrorAssetMap pAssetMapMirrorIn, AliceCommonAssetMap pAssetMapCommonIn, AliceEnchantedMirrorMathModel pMathModelIn, bool bInstaSpinsEnabled)
		{
			pAssetMapCommon = pAssetMapCommonIn;
			pAssetMapMirror = pAssetMapMirrorIn;

			pMathModel = pMathModelIn;

			this.bInstaSpinsEnabled = bInstaSpinsEnabled;

			// do the visual initialization
			InitPersistantGraphics();
		}

		public void SetGetMoneyStringDelegate(GetMoneyString function)
		{
			getMoneyStringDelegate = function;
		}

		void InitPersistantGraphics()
		{
			// for the image that covers the glass
			pSprite_RevealGlow.CreateFromAnimatingTileMap(pAssetMapMirror.pAnim_MirrorPickGlow);
            pSprite_RevealGlow.SetFadeLevel(0);
			
			pSprite_PickAMirror.CreateFromPhantomTexture(pAssetMapMirror.pTexture_PickAMirror);
			pSprite_PickAMirror.SetMidPosition(0.5f, 0.5f);
            pSprite_PickAMirror.SetFadeLevel(0);

            pSprite_PickAgain.CreateFromPhantomTexture(pAssetMapMirror.pTexture_PickAgain);
			pSprite_PickAgain.SetFadeLevel(0);


		}

		void InitGraphics()
		{
			float fCurTime = PhantomUtil.PhantomGetTimeMS();

            // Mirror rects come from fixed layout indices that differ between modes; GetGlowRects
            // uses the neighbouring indices for the same mirrors.
            int iNumMirrors = (!bDoingFreeSpins) ? 3 : 5;
            PhantomRect[] rectLocations = new PhantomRect[5];

            if (!bDoingFreeSpins)
            {
                rectLocations[0] = pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(0);
                rectLocations[1] = pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(3);
                rectLocations[2] = pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(6);
            }
            else
            {
                rectLocations[0] = pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(15);
                rectLocations[1] = pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(17);
                rectLocations[2] = pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(19);
                rectLocations[3] = pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(21);
                rectLocations[4] = pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(23);
            }

            pAssetMapMirror.pSample_MirrorsAppearBaseGame.Play();

			// display the mirrors (buttons)
			for (int i = 0; i < iNumMirrors; i++)
			{
				pSprites_PickemMirrors[i] = new PhantomSprite();
				pSprites_PickemMirrors[i].CreateFromAnimatingTileMap(pAssetMapMirror.pAnim_BonusMirrorEnter.Clone());

				pSprites_PickemMirrors[i].SetMidPosition(rectLocations[i].Center());
				pSprites_PickemMirrors[i].QueueStartAnimation(fCurTime);
				// create the buttons
				pButtons_PickemMirrors[i] = new HydraPhantomButton(rectLocations[i], rectLocations[i].Center(), null, null, null, null);

				// The event ID equals the slot index, so HandlePickem can index straight back into
				// the arrays.
				pButtons_PickemMirrors[i].SetEventID(i);
				pButtons_PickemMirrors[i].buttonEventHandler = HandlePickem;
				pButtons_PickemMirrors[i].SetEnabled(true);
			}


		}

	
		/// <summary>
		/// Type 0 multiplies the running value by the prize's absolute value, so a pick-again -2
		/// counts as x2: picks of -2 then 3 give 1 x 2 x 3 = 6. Any other type overwrites the
		/// value.
		/// </summary>
		void SetAwardedPrize(int[] iPrize)
		{
			iAwardedPrize[0] = iPrize[0];

			if (iAwardedPrize[0] == 0)
			{
				iAwardedPrize[1] *= Mathf.Abs(iPrize[1]);
			}
			else
			{
				iAwardedPrize[1] = iPrize[1];
			} 
		}

		public int[] GetAwardedPrize()
		{
			return iAwardedPrize;
		}
		/// <summary>
		/// Must run before polling starts: InitGraphics reads bDoingFreeSpins, and the prize queue
		/// has to exist before the first click pops from it.
		/// </summary>
		public void InitMirrorPickemBonus(bool bDoingFreeSpinsIn)
		{
			float fCurTime = PhantomUtil.PhantomGetTimeMS();
			iState = STATE_INTRO;

			bDoingFreeSpins = bDoingFreeSpinsIn;

			if (!bInstaSpinsEnabled && !bDoingFreeSpins)
			{
				pSpriteMusic.QueuePlaySound(fCurTime, pAssetMapCommon.pSample_TeapotPickingMusic, true);
		    }

			ResetIdle();

			// Type -1 matches no prize type, and 1 is the starting value for the multiplier
			// product.
			iAwardedPrize[0] = -1;
			iAwardedPrize[1] = 1;

			pMathModel.InitPickemBonusPrizeList(bDoingFreeSpins);

			InitGraphics();

			pSprite_PickAMirror.SetFadeLevel(1);
			pSpriteInterpClipRect.SetFadeLevel(0);

			if (!bInstaSpinsEnabled)
			{
				// After a 500 ms pause the banner clip opens over 1000 ms, and the timer holds the
				// intro state for that same second.
				fCurTime += 500;

				if (!bDoingFreeSpins)
				{
					pSpriteInterpClipRect.QueuePlaySound(fCurTime, pAssetMapMirror.GetNextWelcomeChooseAMirrorSound());
				}

				pSpriteInterpClipRect.QueueFade(fCurTime, 0, 1, 1000);

				// don't do anything until we're ready
				pSpriteTimer.QueueDummyAction(fCurTime, 1000);
			}
		}

		protected void ResetIdle()
		{
			float fCurTime = PhantomUtil.PhantomGetTimeMS();

			bIdleOn = true;

			if (!bInstaSpinsEnabled)
			{
				pSpriteTimer_Idle.QueueDummyAction(fCurTime, 15000);
			}
		}

		protected void UpdateIdle()
		{
			pSpriteTimer_Idle.Update();

			if (bIdleOn)
			{
				if (pSpriteTimer_Idle.ActionsComplete())
				{
					pAssetMapMirror.pSample_en_US_A_ChooseAMirror.Play();
					ResetIdle();
				}
			}
		}

		// Click Handler Function:
		private	void HandlePickem(ButtonEvent e)
		{
              Debug.Log(e.eventID.ToString() + " Button Clicked");

			// Clicks outside the wait state are ignored; moving to HANDLECLICK blocks further
			// clicks until the state returns to WAIT4CLICK.
			if (iState == STATE_WAIT4CLICK)
			{
				// Disabling the button stops the same mirror from being picked twice, and the
				// insta-spin random pick checks this same flag.
				pButtons_PickemMirrors[e.eventID].SetEnabled(false);
				iState = STATE_HANDLECLICK;

				if (!bInstaSpinsEnabled)
				{
					pAssetMapCommon.pSample_TeapotPickingMusic.Stop();
					pAssetMapMirror.pSample_MirrorPick.Play();
				}

				ActivateNextPrize(e.eventID);
			}
		}

		/// <summary>
		/// The prize comes from the front of the math model's shuffled queue, so which mirror is
		/// clicked does not change what is won.
		/// </summary>
		private void ActivateNextPrize(int iButtonID)
		{
			float fCurTime = PhantomUtil.PhantomGetTimeMS();

			//reveal the icon and activate the.....
			int[] iPrize = pMathModel.GetNextMirrorPickemPrizeIndex();

			SetAwardedPrize(iPrize);

			PhantomRect[] rectLocations = GetGlowRects();

			if (!bInstaSpinsEnabled)
			{
				pSprite_RevealGlow.SetMidPosition(rectLocations[iButtonID].Center());
            	pSprite_RevealGlow.QueueFade(fCurTime, 0f, 1f, 10f);
            	pSprite_RevealGlow.QueueStartAnimation(fCurTime);
            	// The glow fades out over 250 ms once its animation has played through.
            	pSprite_RevealGlow.QueueFade(fCurTime + pSprite_RevealGlow.GetAnimatingTileMap().GetAnimationDuration(), 1f, 0f, 250f);

            	pSprites_PickemPrizes[iButtonID] = CreatePrizeSprite(iButtonID, iPrize, true);
            	pSprites_PickemPrizes[iButtonID].SetFadeLevel(1f);
	            pSprites_PickemPrizes[iButtonID].SetScale(0f);
	            // The prize pops to 120% over 750 ms, then settles back to 100% over 250 ms,
	            // queued further down.
	            pSprites_PickemPrizes[iButtonID].QueueScale(fCurTime, 0f, 1.2f, 750f);

	            // change off your good behavior if we get a pick again
	            if (bDoingFreeSpins && iPrize[1] == -2)
	            {
	            	pSprite_PickAgain.SetFadeLevel(1f);
					pSprite_PickAgain.SetScale(0f);
		        	pSprite_PickAgain.QueueScale(fCurTime, 0f, 1.2f, 750f);
	            }
	            else if (iPrize[0] == 0 && iPrize[1] == 10)
	            {
	            	// A type-0 prize of 10 plays the ten-times callout, then an exclamation two
	            	// seconds later.
	            	pSprite_RevealGlow.QueuePlaySound(fCurTime, pAssetMapMirror.pSample_en_US_A_TenTimes);
	                pSprite_RevealGlow.QueuePlaySound(fCurTime + 2000f, pAssetMapMirror.GetNextExclamationSound());

	            }

	            fCurTime += 750;
				pSprites_PickemPrizes[iButtonID].QueueScale(fCurTime, 1.2f, 1f, 250f);

	            if (bDoingFreeSpins && iPrize[1] == -2)
		        {
		    		pSprite_PickAgain.QueueScale(fCurTime, 1.2f, 1f, 250f);
		        }

	            // Holds the next state change until 500 ms after the settle begins.
	            pSpriteTimer.QueueDummyAction(fCurTime, 500);
			}
		
			// see if we're just picking the rest of the 'free spins'
            if (bDoingFreeSpins && iPrize[0] == 0 && iPrize[1] == -2)
            {
                pAssetMapMirror.pSample_en_US_A_WonderfulPickAgain.Play();

                // Going back to INTRO rather than WAIT4CLICK makes the next pick wait for the
                // reveal timer; the banner and idle prompt stay on.
                iState = STATE_INTRO;
            }
            else
            {
            	// Any other prize ends picking: the banner is hidden and the idle prompt stops.
            	pSprite_PickAMirror.SetFadeLevel(0);
            	bIdleOn = false;
                iState = STATE_OUTRO;
            }
		}

		PhantomRect[] GetGlowRects()
		{
			PhantomRect[] rectLocations = new PhantomRect[5];

            if (!bDoingFreeSpins)
            {
                rectLocations[0] = pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(1);
                rectLocations[1] = pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(4);
                rectLocations[2] = pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(7);
            }
            else
            {
                rectLocations[0] = pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(16);
                rectLocations[1] = pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(18);
                rectLocations[2] = pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(20);
                rectLocations[3] = pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(22);
                rectLocations[4] = pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(24);
            }

            return rectLocations;
		}

		// assumes that iPrize intakes in order { type, value }
		PhantomSprite CreatePrizeSprite(int iSpriteIndex, int[] iPrize, bool bPicked)
		{
			// Type 0 shows the absolute value with an x, so -2 reads as 2x and also places the
			// shared pick-again label; type 1 shows formatted credits fitted to 90% of a base
			// mirror rect's width; type 2 shows the all-mirror image. Unpicked prizes use the grey
			// font or texture.
			PhantomRect[] rectLocation = GetGlowRects();

			PhantomSprite ret = new PhantomSprite();
			// multiplier here
			if (iPrize[0] == 0)
			{
				ret.CreateFromText(Mathf.Abs(iPrize[1]).ToString() + "x", bPicked ? pAssetMapMirror.pFont_MirrorFont : pAssetMapMirror.pFont_GMirrorFont);
				ret.SetMidPosition(pSprites_PickemMirrors[iSpriteIndex].GetMidPosition());

				// change off your good behavior if we get a pick again
	            if (iPrize[1] == -2)
	            {
					pSprite_PickAgain.QueueChangeTexture(PhantomUtil.PhantomGetTimeMS(), bPicked ? pAssetMapMirror.pTexture_PickAgain : pAssetMapMirror.pTexture_PickAgainGrey);
					PhantomPoint position = rectLocation[iSpriteIndex].Center();
					// Offsets the label by 50/720 in y from the glow centre.
					position.y += 50f / 720f;
					pSprite_PickAgain.SetMidPosition(position);
	            }
			}
			else if (iPrize[0] == 1)
			{
				ret.CreateFromText(getMoneyStringDelegate(iPrize[1]), bPicked ? pAssetMapMirror.pFont_MirrorFont : pAssetMapMirror.pFont_GMirrorFont);
				ret.SetMidPosition(pSprites_PickemMirrors[iSpriteIndex].GetMidPosition());
		        ret.SetDrawWithinWidth(pAssetMapMirror.cl_AliceEnchantedMirror.GetRect(0).w * 0.9f);
			}
			// the super double all prize mirror
			else if (iPrize[0] == 2)
			{
				ret.CreateFromPhantomTexture(bPicked ? pAssetMapMirror.pTexture_AllMirrorWild : pAssetMapMirror.pTexture_AllMirrorWildGrey);
				ret.SetMidPosition(rectLocation[iSpriteIndex].Center());
			}

			return ret;
		}

		void ShowUnpickedPrizes()
		{
			float fCurTime = PhantomUtil.PhantomGetTimeMS();

			if (!bInstaSpinsEnabled)
			{
				for (int i = 0; i < 5; i++)
				{
					// might not have been created for some combo's, but if its created and NOT picked, then show the grey prize
					if (pSprites_PickemMirrors[i] != null && pSprites_PickemPrizes[i] == null)
					{
						float transitionTime = fCurTime;
	                	// Leftover prizes are popped in queue order onto the unrevealed mirrors,
	                	// so the greyed values are exactly those still in the queue.
	                	int[] iPrize = pMathModel.GetNextMirrorPickemPrizeIndex();

	                	pSprites_PickemPrizes[i] = CreatePrizeSprite(i, iPrize, false);

						pSprites_PickemPrizes[i].SetFadeLevel(1);

						if (bDoingFreeSpins && iPrize[1] == -2)
			            {
			                pSprite_PickAgain.SetFadeLevel(1);
			            }

						transitionTime += 1000;
						// After one second the grey prize vanishes with a 1 ms fade and the mirror
						// plays its exit animation, then fades once that ends.
						pSprites_PickemPrizes[i].QueueFade(transitionTime, 1f, 0.0f, 1f);

						if (bDoingFreeSpins && iPrize[1] == -2)
			            {
			                pSprite_PickAgain.QueueFade(transitionTime, 1f, 0.0f, 1f);
			            }
						
						pSprites_PickemMirrors[i].QueueStopAnimation(transitionTime);
						pSprites_PickemMirrors[i].QueueChangeAnimatingTilemap(transitionTime, bDoingFreeSpins ? pAssetMapMirror.pAnim_BonusMirrorExit.Clone() : pAssetMapMirror.pAnim_BonusMirrorExit.Clone());
						pSprites_PickemMirrors[i].QueueStartAnimation(transitionTime);
						pSprites_PickemMirrors[i].QueueFade(transitionTime + pSprites_PickemMirrors[i].GetAnimatingTileMap().GetAnimationDuration(), 1f, 0.0f, 1f);
					}
				}

				// Keeps END from being reported until two seconds after this reveal starts.
				fCurTime += 2000;
				// don't do anything until we're ready
				pSpriteTimer.QueueDummyAction(fCurTime, 1);
			}

			// With insta spins the greyed reveal is skipped and END is reached at once.
			iState = STATE_END;
		}

		public bool UpdateMirrorPickemBonus()
		{
			// Nothing advances while queued timer actions are still running.
			if (pSpriteTimer.ActionsComplete())
			{
				if (iState == STATE_INTRO)
				{
					iState = STATE_WAIT4CLICK;

					if (bInstaSpinsEnabled)
					{
						ButtonEvent e = new ButtonEvent();

						// Retries random slots until it finds an enabled button, so at least one
						// mirror must still be enabled here.
						while (true)
						{
							int iButtonID = Random.Range(0, bDoingFreeSpins ? 5 : 3);

							if (pButtons_PickemMirrors[iButtonID].GetEnabled() == true)
							{
								e.eventID = iButtonID;
								HandlePickem(e);
								break;
							}
						}
					}
				}
				else if (iState == STATE_OUTRO)
				{
					ShowUnpickedPrizes();
				}
				else if (iState == STATE_END)
				{
					// True only after the outro has run and its timer has expired.
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Clears the sprites so Update, Render and ShowUnpickedPrizes skip them until InitGraphics
		/// runs again. Buttons are kept but disabled.
		/// </summary>
		public void Reset()
		{
			for (int i = 0; i < 5; i++)
			{
			
				if (pSprites_PickemMirrors[i] != null)
					pSprites_PickemMirrors[i] = null;

				if (pSprites_PickemPrizes[i] != null)
					pSprites_PickemPrizes[i] = null;

				if (pButtons_PickemMirrors[i] != null)
					pButtons_PickemMirrors[i].SetEnabled(false);
			}
		
			// The shared pick-again label sits outside the arrays, so it is hidden separately.
			pSprite_PickAgain.SetFadeLevel(0);
		}
		

		/// <summary>
		/// Must be called every frame for any queued action, including the state timer, to
		/// progress.
		/// </summary>
		public void Update()
		{
			pSpriteTimer.Update();
			pSpriteMusic.Update();
            pSpriteInterpClipRect.Update();

			for (int i = 0; i < 5; i++)
			{
				if (pButtons_PickemMirrors[i] != null)
					pButtons_PickemMirrors[i].Update();

				if (pSprites_PickemMirrors[i] != null)
					pSprites_PickemMirrors[i].Update();

				if (pSprites_PickemPrizes[i] != null)
					pSprites_PickemPrizes[i].Update();
			}

			pSprite_RevealGlow.Update();
			pSprite_PickAMirror.Update();

            pSprite_PickAgain.Update();

			UpdateIdle();
		}

		public void Render()
		{
			for (int i = 0; i < 5; i++)
			{
				if (pSprites_PickemMirrors[i] != null)
					pSprites_PickemMirrors[i].Draw();

				if (pSprites_PickemPrizes[i] != null)
					pSprites_PickemPrizes[i].Draw();
			}

            pSprite_PickAgain.Draw();

			pSprite_RevealGlow.Draw();

			// The blinder is open while the clip sprite's fade is below 1; the banner is then
			// clipped to a centred full-height strip 529/1280 wide times that fade, so at a fade
			// of 0.5 the strip is about 0.21 wide.
			bool isBlinderOpen = pSpriteInterpClipRect.GetFadeLevel() < 1;

			if (isBlinderOpen)
			{
				DrawUtils.SetClipRect(PhantomUtil.CreateRectFromCenterCoord(pSprite_PickAMirror.GetMidPosition(), 529f / 1280f * pSpriteInterpClipRect.GetFadeLevel(), 1f));
			}

			pSprite_PickAMirror.Draw();

			if (isBlinderOpen)
			{
				DrawUtils.UnSetClipRect();
			}

		}
	}
}
