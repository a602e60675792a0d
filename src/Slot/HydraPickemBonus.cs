using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Drives one pick-a-box round as a state machine stepped by UpdateBonus; substates run 0 to 8,
	/// and 8 with no queued timer actions means finished.
	/// </summary>
	public class HydraPickemBonus
	{
		private HydraPhantomButtonPalette pPalette_Buttons = new HydraPhantomButtonPalette();
		private	int iSubstate;

		private ButtonEvent be_WinningButton;
		private IPickemBonusMediaController mediaController;

		/// <summary>
		/// Never drawn; its queued dummy actions act only as a clock, and each substate waits until
		/// they complete before advancing.
		/// </summary>
		private PhantomSprite pSprite_DummyTimer	= new PhantomSprite();
		private bool bInstaSpinsEnabled;
		private bool bAutoInstaClick;

		/// <summary>
		/// One flag per substate (0 to 8); when set, a mouse button release clears the timer queue
		/// so the player can skip that substate's animation.
		/// </summary>
		private bool[] _bAllowClickThroughForState;

		public HydraPickemBonus(	IPickemBonusMediaController myMediaController, HydraPhantomButtonPalette pPalette, bool bInstaSpinsEnabledIn = false, bool bAutoInstaClickEnabledIn = false)
		{
			int i;

			bInstaSpinsEnabled 			= bInstaSpinsEnabledIn;
			bAutoInstaClick 			= bAutoInstaClickEnabledIn;
			mediaController = myMediaController;
			pPalette_Buttons = pPalette;

			// Every child button reports to this bonus; the event ID it passes is used as the
			// child index when the picked box is disabled.
			for(i = 0; i < pPalette_Buttons.GetNumberOfChildren(); i++)
			{
				pPalette_Buttons.SetChildButtonEventHandler(i, HandleButtonClicked);
			}

			// Sized 9 to cover substates 0 to 8; UpdateBonus indexes it by iSubstate, so adding a
			// substate needs a larger array.
			_bAllowClickThroughForState = new bool[9];
		}

		public IPickemBonusMediaController PickemMediaController
		{
			get{return mediaController;}
		}

		public bool[] AllowClickThroughForState
		{
			get{return _bAllowClickThroughForState;}
		}

		public void Update()
		{
			pPalette_Buttons.Update();
			pSprite_DummyTimer.Update();
			mediaController.Update();
		}

		public void Draw()
		{
			mediaController.Draw();
		}

		public void UpdateBonus()
		{
			// Each media call returns its duration in ms, which is added here so the next dummy
			// action ends when that animation ends.
			float fTimeElapsed = PhantomUtil.PhantomGetTimeMS();

			// Checked before ActionsComplete so a click-through on this frame lets the switch
			// below advance in the same frame.
			if(_bAllowClickThroughForState[iSubstate])
			{
				if(PhantomUtil.IsMouseButtonUp())
				{
					pSprite_DummyTimer.ClearActionsQueue();
				}
			}

			if(pSprite_DummyTimer.ActionsComplete())
			{
				switch(iSubstate)
				{
					case 0: // Reset Buttons
					{
						pPalette_Buttons.SetAllChildrenActive(true);
						mediaController.ResetGFX();

						iSubstate = 1;
					}
					break;

					case 1: // Animate In
					{
						// With instant spins no dummy action is queued, so the timer stays
						// complete and the next substate runs on the next UpdateBonus call.
						if(!bInstaSpinsEnabled)
						{
							fTimeElapsed += mediaController.PlayIntro(fTimeElapsed);
							pSprite_DummyTimer.QueueDummyAction(fTimeElapsed, 0);
						}

						iSubstate++;
					}
					break;

					case 2: // Animate in unpicked boxes
					{
						// if the palette is already active (via an instant alteration)
						// we dont need to bother making it active.
						if(!pPalette_Buttons.GetActive())
						{
							// Re-entered after each pick-again, because a pick deactivates the
							// whole palette.
							pPalette_Buttons.SetActive(true);
						}
						fTimeElapsed += mediaController.PlayActivateButtons(fTimeElapsed);

						if(!bInstaSpinsEnabled)
						{
							// You never want a dummy action with no action length...but in this case we will force it
							// because we are waiting for input, not time. fTimetoAlterTargetState on QueueDummyAction should be ignored in this case.
							// so it doesn't matter what we use.
							pSprite_DummyTimer.QueueDummyAction(fTimeElapsed, 0);
						}

						iSubstate++;
					}
					break;
					case 3: // waiting for pick
					{
						// Without auto-click the round stays here until HandleButtonClicked or
						// InstaClick moves it to substate 4.
						if(bInstaSpinsEnabled && bAutoInstaClick)
						{ // workaround for the fact that we can't click on stuff and be in two states at the same time. The Bonus itself is polled by
						  // its containing state, so we can't have the bonus click itself in the containing state's update loop.
							AutoInstaClick();
						}
					}
				    break;
					case 4: // Show Picked
					{
						// be_WinningButton is set by whichever pick path moved the round to 4;
						// reaching 4 any other way would read a stale or null event.
						fTimeElapsed += mediaController.PlayShowPicked(fTimeElapsed, be_WinningButton.eventID);
						if(!bInstaSpinsEnabled)
						{
							pSprite_DummyTimer.QueueDummyAction(fTimeElapsed, 0);
						}

						// Asked after the show-picked animation is queued, so going back to 2
						// still waits for that animation before reactivating buttons.
						if(mediaController.ShouldPickAgain(be_WinningButton.eventID))
						{
							// If the player won the right to pick again, go back to waiting for the player's pick
							iSubstate = 2;
						}
						else
						{
							// The player was not awarded a pick again, start showing their picked item's prize
							pPalette_Buttons.SetActive(false);

							iSubstate = 5;
						}
					}
					break;

					case 5: // Show unpicked boxes
					{
						fTimeElapsed += mediaController.PlayShowUnpicked(fTimeElapsed);
						if(!bInstaSpinsEnabled)
						{
							pSprite_DummyTimer.QueueDummyAction(fTimeElapsed, 0);
						}

						iSubstate++;
					}
					break;

					case 6:
					{
						fTimeElapsed += mediaController.PlayOutro(fTimeElapsed);
						if(!bInstaSpinsEnabled)
						{
							pSprite_DummyTimer.QueueDummyAction(fTimeElapsed, 0);
						}

						iSubstate++;
					}
					break;

					case 7:
					{
						fTimeElapsed += mediaController.PlayPayAndLeave(fTimeElapsed);
						if(!bInstaSpinsEnabled)
						{
							pSprite_DummyTimer.QueueDummyAction(fTimeElapsed, 0);
						}

						iSubstate++;
					}
					break;

				}
			}
		}

		public bool IsFinished()
		{
			// Substate 8 has no case, so UpdateBonus does nothing once it is reached until
			// ResetState sets it back to 0.
			if(	iSubstate == 8 &&
				pSprite_DummyTimer.ActionsComplete())
			{
				return true;
			}

			return false;
		}

		private void HandleButtonClicked(ButtonEvent e)
		{
			// Clicks are ignored while any timed animation is still running; the substate is not
			// checked, so only the palette's active state keeps out-of-turn clicks away.
			if(pSprite_DummyTimer.ActionsComplete())
			{
				be_WinningButton = e;

				// The picked child is disabled first so an auto-pick or later pick cannot choose
				// the same box again.
				pPalette_Buttons.SetChildActive(be_WinningButton.eventID, false);
				pPalette_Buttons.SetActive(false);

				iSubstate = 4;
			}
		}

		public void DeInit()
		{
			pSprite_DummyTimer.nullPointers();
		}

		public void ResetState()
		{
			iSubstate = 0;
		}

		public void InstaClick(ButtonEvent e)
		{
			// Lets the containing state pass a pick in while instant spins are enabled,
			// as the bonus clicks cannot be handled inside the base game's update loop.
			if(bInstaSpinsEnabled && iSubstate == 3)
			{
				be_WinningButton = e;

				pPalette_Buttons.SetChildActive(be_WinningButton.eventID, false);
				pPalette_Buttons.SetActive(false);

				iSubstate = 4;
			}
		}

		private void AutoInstaClick()
		{
			int i;
			if(bInstaSpinsEnabled && bAutoInstaClick && iSubstate == 3)
			{
				// just get the first available button and press it.
				for(i = 0; i < pPalette_Buttons.GetNumberOfChildren(); i++)
				{
					if(pPalette_Buttons.GetChildActive(i))
					{
						ButtonEvent be_WinningButton = new ButtonEvent();
						be_WinningButton.eventID = i;
						this.be_WinningButton = be_WinningButton;

						pPalette_Buttons.SetChildActive(this.be_WinningButton.eventID, false);
						pPalette_Buttons.SetActive(false);

						iSubstate = 4;

						break;
					}
				}
			}
		}
	}
}
