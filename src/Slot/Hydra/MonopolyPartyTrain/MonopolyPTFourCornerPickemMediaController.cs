/*
 * Runs a pick-one-of-five card feature followed by a wheel spin and a credit count-up, with all
 * timing scheduled in milliseconds on queued sprite actions. The constructor loads every sprite,
 * button, sample and a 12-wedge wheel. InitializePrizeList then stores the prize list and takes
 * its first prize as the winning card. PerformIntroAnimation shows the cards, and PerformClick
 * flips them, reveals the multiplier and sets the state to spin. Once the timer sprite's queue
 * drains, Update spins the wheel and schedules the tally, the count-up and the end time that
 * GetBonusEndTime reports. With the insta-spin flag set, most visuals and sounds are skipped and
 * the duration methods return zero.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	/*
	 * @class MonopolyPTFourCornerPickemMediaController
	 * @brief A helper class for the four corner pickem feature
	 */ 
	public class MonopolyPTFourCornerPickemMediaController : IMonopolyPickemMediaController
	{

		//BONUS CONSTANTS
		const int _BUTTON_ONE = 0;
		const int _BUTTON_TWO = 1;
		const int _BUTTON_THREE = 2;
		const int _BUTTON_FOUR = 3;
		const int _BUTTON_FIVE = 4;
		/// <summary>
		/// The five buttons and every per-card sprite array are sized by this count, and the intro,
		/// flip and setup loops all run over it.
		/// </summary>
		const int _BUTTON_COUNT = 5;

		//INTERNAL STATE CONSTANTS
		const int _STATE_NONE = 0;
		/// <summary>
		/// _iState is set to SPIN_WHEEL in PerformClick and to DISPLAY_TALLY in Update; NONE is
		/// also the condition that allows the keep-picking reminder.
		/// </summary>
		const int _STATE_SPIN_WHEEL = 1;
		const int _STATE_WHEEL_SPINNING = 2;
		const int _STATE_DISPLAY_TALLY = 3;
		const int _STATE_WAIT_FOR_PICK = 4;

		//DURATION CONSTANTS
		const float _PICK_INFO_FADE_DURATION = 250.0f;
		const float _PAUSE_UNTIL_PICKABLE = 2000.0f;
		const float _PRIZE_DISPLAY_PAUSE_DURATION = 1000.0f;
		const float _WHEEL_SPIN_DURATION = 13000.0f;
		const float _TALLY_DURATION = 3000.0f;

		CreditAccumulator _pCreditAccumulator;
		/// <summary>
		/// _pSprite_Timer is never drawn; its queued dummy actions act as a clock, and Update waits
		/// for them before spinning the wheel.
		/// </summary>
		PhantomSprite _pSprite_Timer;
		/// <summary>
		/// _pSprite_SoundController queues sound starts and stops at future times; SkipPayout
		/// clears this queue to cancel pending count-up sounds.
		/// </summary>
		PhantomSprite _pSprite_SoundController;
		int _iBonusID;
		int _iNumberOfPicks;
		int _iCurrentMulti;
		int _iState;
		bool _bInstsSpinsEnabled;
		/// <summary>
		/// _fBonusEndTime is assigned only in PerformTally when insta-spins are off, so otherwise
		/// it keeps its default of zero.
		/// </summary>
		float _fBonusEndTime;

		//WHEEL PHYSICS CONSTANTS
		const float _WHEEL_MAX_ACCELERATION = 2.0f;
		const float _WHEEL_ACCELERATION_ADDITIVE = 0.010f;
		const float _WHEEL_ACCELERATION_SUBTRACTIVE = 0.007f;

		//CREDITS
		long _iBetPerLine;
		long _totalWinnings;

		MonopolyPartyTrainMathModel _mathModel;
		MonopolyPartyTrainAssetMap _pAssetMap;
		MonopolyButton[] _pButtonArray;
		PhantomPickemPrizeList _pPickemPrizeList;
		/// <summary>
		/// _pPrize_Picked is the first prize drawn in InitializePrizeList; it is shown on the
		/// chosen card and in the multiplier text, and GetNextUnpickedPrize skips it.
		/// </summary>
		PhantomPickemPrize _pPrize_Picked;

		MonopolyPartyTrainCelebrations _pSlotCelebrations;
		HydraWheel _pWheel;

		/// <summary>
		/// _fBangupBeginTime holds when the credit count-up starts; SkipPayout does nothing before
		/// this time.
		/// </summary>
		float _fBangupBeginTime;

		/// <summary>
		/// _pSprite_KeepPickingTimer only queues reminder voice-overs while no pick has been made;
		/// PerformClick and EndBonus clear it.
		/// </summary>
		PhantomSprite _pSprite_KeepPickingTimer;
		PhantomSprite _pSprite_AECompMaster;
		PhantomSprite _pSprite_PickTitle;
		PhantomSprite _pSprite_PickMessage;
		PhantomSprite _pSprite_Wheel;
		PhantomSprite _pSprite_TallyCenter;
		PhantomSprite _pSprite_WheelTab;
		PhantomSprite _pSprite_MultiGlow;
		PhantomSprite _pSprite_MultiplierFont;
		PhantomSprite _pSprite_TotalWonFont;

		//Back upon Card Press
		PhantomSprite[] _pSprite_CardGlowBackground;
		PhantomSprite[] _pSprite_PickIcon;

		PhantomSprite[] _pSprite_CardFlipColored;
		PhantomSprite[] _pSprite_CardFlipGrey;
		PhantomSprite[] _pSprite_PrizeText_Colored;
		PhantomSprite[] _pSprite_PrizeText_Grey;
		PhantomSprite[] _pSprite_PickCard;

		PhantomSample _pSample_Countup;
		PhantomSample _pSample_Stinger;
		PhantomSample _pSample_CreditPick;
		PhantomSample _pSample_MusicLoop;
		PhantomSample _pSample_MusicEnd;
		PhantomSample[] _pSampleArray_RandomVoiceOvers;
		PhantomSample[] _pSampleArray_KeepPicking;
		PhantomSample _pSample_PickACardForAMulti;

		/*
		 * @fn MonopolyPTFourCornerPickemMediaController()
		 * @brief Class constructor.
		 * @param[in] assetMap pointer to a MonopolyPartyTrain asset map
		 */
		public MonopolyPTFourCornerPickemMediaController(MonopolyPartyTrainAssetMap assetMap, MonopolyPartyTrainCelebrations pSlotCeleb, MonopolyPartyTrainMathModel mathModel, int
		 iBonusID, bool bInstaSpinning)
		{
			// These fields must be assigned before CreateBonus, because it reads the asset map,
			// the bonus id and the insta flag.
			_pAssetMap = assetMap;
			_pSlotCelebrations = pSlotCeleb;
			_mathModel = mathModel;
			_iBonusID = iBonusID;
			_iState = _STATE_NONE;

			_bInstsSpinsEnabled = bInstaSpinning;

			CreateBonus();
			_pSprite_KeepPickingTimer = new PhantomSprite();
		}

		/*
		 * @fn InitializePrizeList(PhantomPickemPrizeList* pickPrizeList)
		 * @brief Initializes the prize list for this feature with a max bet and reset the current pick tracking.
		 * @param[in] PhantomPickemPrizeList pickPrizeList
		 * @param[in] long iBetPerLine
		 */
		public void InitializePrizeList(PhantomPickemPrizeList pickPrizeList, long iBetPerLine)
		{
			_iBetPerLine = iBetPerLine;
			// The list's read position carries on from here: later GetNext calls in
			// GetNextUnpickedPrize fill the losing cards with the prizes that follow.
			_pPrize_Picked = pickPrizeList.GetNext();

			_pPickemPrizeList = pickPrizeList;

			if(_bInstsSpinsEnabled == false)
			{
				// The music loop starts at once with looping on; it is stopped in
				// StartAccumulator's schedule or in SkipPayout.
				_pSprite_SoundController.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), _pSample_MusicLoop, true);
			}
		}

		/*
		 * @fn PerformIntroAnimation()
		 * @brief Displays and animates the buttons and background for the feature.
		 * @return float calculated time for animation
		 */
		public float PerformIntroAnimation(float fTime)
		{
			// In insta mode nothing is shown, and returning zero adds no intro delay.
			if(_bInstsSpinsEnabled == true)
			{
				return 0.0f;
			}

			float fStartTime = fTime;
			AnimatingAEComposition pCompMaster = (_pSprite_AECompMaster.GetAnimatingTileMap() as AnimatingAEComposition);

			_pSample_PickACardForAMulti.Play();

			for(int i = 0; i < _BUTTON_COUNT; i++)
			{
				//Set up the button glows
				_pSprite_PickIcon[ i ].QueueFade( fTime, 0, 1 , 0);

				(_pSprite_CardGlowBackground[ i ].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(2, _pSprite_PickIcon[ i ], false); //Time correct from asset
				// Each card nests two compositions: the pick icon replaces layer 2 of the glow,
				// and the glow replaces master layer i, so master layer index equals button index.
				_pSprite_CardGlowBackground[ i ].QueueStartAnimation( fTime );
				pCompMaster.ReplaceLayerWithPhantomSprite(i, _pSprite_CardGlowBackground[ i ], false);
			}

			_pSprite_PickTitle.QueueFade( fTime, 0, 1 , _PICK_INFO_FADE_DURATION);
			_pSprite_AECompMaster.QueueFade( fTime, 0, 1 , _PICK_INFO_FADE_DURATION);
			_pSprite_PickMessage.QueueFade( fTime, 0, 1 , _PICK_INFO_FADE_DURATION);

			//additional delay
			fTime += _PICK_INFO_FADE_DURATION;

			// The result is always the 250 ms fade, because the icon fade above has zero duration.
			return fTime - fStartTime;
		}

		/*
		 * @fn IsClickInsideButton(PhantomPoint pPoint)
		 * @brief Checks if the given point is within Collider2D.
		 * @param[in] PhantomPoint pPoint
		 * @return bool
		 */
		public bool IsClickInsideButton(PhantomPoint pPoint)
		{
			return WasClickInsideButton(pPoint);
		}

		/*
		 * @fn PerformClick(PhantomPoint pPoint_ClickPoint)
		 * @brief Perform a click on a button.
		 * @param[in] pPoint_ClickPoint
		 * @return float The calculated duration of the click.
		 */
		public float PerformClick(PhantomPoint pPoint_ClickPoint, float fTime)
		{
			float fStartTime = fTime;
			// Insta mode always reports button 0; otherwise a point that misses every button gives
			// -1.
			int iButtonClicked = GetWhichButtonWasClicked(pPoint_ClickPoint);

			if(_bInstsSpinsEnabled == false)
			{
				// The pending keep-picking reminder is cancelled, because a pick has now been
				// made.
				_pSprite_KeepPickingTimer.ClearActionsQueue();
				_pSprite_PickMessage.QueueFade(fTime, 1, 0, _PICK_INFO_FADE_DURATION);

				// The flip length is added, so the reveal steps below start only after the cards
				// finish turning.
				fTime += SetPrizeForPickedButton(iButtonClicked, fTime);

				//fill up the median wheel number
				_pSprite_MultiplierFont.SetText(_pPrize_Picked.iPrizeValue.ToString() + "x");

				fTime += _PRIZE_DISPLAY_PAUSE_DURATION;

				// Example: a flip of 30 end frames at 30 fps adds 1000 ms. If the click is at t,
				// these fades start at t+2000, the dummy action sits at t+2500, and 2500 is
				// returned.
				_pSprite_PickTitle.QueueFade( fTime, 1, 0 , _PICK_INFO_FADE_DURATION);
				_pSprite_AECompMaster.QueueFade( fTime, 1, 0 , _PICK_INFO_FADE_DURATION);
				_pSprite_MultiplierFont.QueueFade( fTime, 0, 1 , _PICK_INFO_FADE_DURATION);
				_pSprite_Wheel.QueueFade( fTime, 0, 1 , _PICK_INFO_FADE_DURATION);
				_pSprite_WheelTab.QueueFade( fTime, 0, 1 , _PICK_INFO_FADE_DURATION);
				_pSprite_MultiGlow.QueueFade( fTime, 0, 1 , _PICK_INFO_FADE_DURATION);
				_pSprite_TallyCenter.QueueFade(fTime, 0, 1, _PICK_INFO_FADE_DURATION);

				fTime += 500.0f;
				// Update polls this zero-length action's completion to know when the wheel may
				// spin.
				_pSprite_Timer.QueueDummyAction(fTime, 0.0f);
			}
			// The state is also set in insta mode, so Update spins the wheel as soon as the timer
			// has no actions left.
			_iState = _STATE_SPIN_WHEEL;

			_pSample_CreditPick.Play();
			
			// When fast play is on, this returns zero.
			// In normal play it returns the time the click sequence consumed.
			return _bInstsSpinsEnabled == true ? 0.0f : fTime - fStartTime;
		}

		public void ResetForNewPick ()
		{
		}

		public void EnteringWaitForPick ()
		{
		}

		public void Update()
		{
			_pSprite_KeepPickingTimer.Update();

			// The reminder fires only while the reminder queue is idle, no pick is made and insta
			// is off. Queuing a sound 18 seconds ahead keeps the queue busy, so one reminder is
			// pending at a time. The integer Random.Range excludes its maximum, so any index of
			// the array can be chosen.
			if(_pSprite_KeepPickingTimer.ActionsComplete() && _iState == _STATE_NONE && ! _bInstsSpinsEnabled)
			{
				_pSprite_KeepPickingTimer.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 18000, _pSampleArray_KeepPicking[ UnityEngine.Random.Range(0, _pSampleArray_KeepPicking.Length) ]);
			}

			//Accumulators
			_pCreditAccumulator.Update();
			_pSlotCelebrations.UpdateAccumulator();

			_pSprite_SoundController.Update();

			// This frame time becomes the wheel's start time if the spin triggers below.
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

			_pSprite_Timer.Update();
			_pSprite_AECompMaster.Update();
			_pSprite_PickTitle.Update();
			_pSprite_PickMessage.Update();
			_pSprite_TallyCenter.Update();
			_pSprite_WheelTab.Update();
			_pSprite_MultiGlow.Update();
			_pSprite_MultiplierFont.Update();
			_pSprite_TotalWonFont.Update();

			_pWheel.Update();

			//SPIN THE WHEEL
			if(_iState == _STATE_SPIN_WHEEL && _pSprite_Timer.ActionsComplete())
			{
				// This block runs once, because the state leaves SPIN_WHEEL right after. The tally
				// is scheduled from spin start plus 13000 ms, or from the spin start itself in
				// insta mode.
				SpinWheel(fCurrentTime);

				if(_bInstsSpinsEnabled == false)
				{
					fCurrentTime += _WHEEL_SPIN_DURATION;
				}
				PerformTally(fCurrentTime);

				_iState = _STATE_DISPLAY_TALLY;
			}
		}

		/*
		 * @fn Draw()
		 * @brief Draw the feature and update through any PhantomSprite.
		 */
		public void Draw()
		{
			_pSprite_AECompMaster.Draw();
			_pSprite_PickTitle.Draw();
			_pSprite_PickMessage.Draw();
			_pWheel.Draw();
			_pSprite_TallyCenter.Draw();
			_pSprite_WheelTab.Draw();
			_pSprite_MultiGlow.Draw();
			_pSprite_MultiplierFont.Draw();
			_pSprite_TotalWonFont.Draw();
		}

		/*
		 * @fn EndBonus()
		 * @brief End of the feature.
		 */
		public void EndBonus()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

			_pSprite_KeepPickingTimer.ClearActionsQueue();

			if(_bInstsSpinsEnabled == false)
			{
				// The master composition fades out from its current level, because PerformClick
				// may already have faded it to zero, and starting at 1 would make it jump back.
				_pSprite_AECompMaster.QueueFade( fCurrentTime, _pSprite_AECompMaster.GetFadeLevel(), 0, _PICK_INFO_FADE_DURATION);
				_pSprite_Wheel.QueueFade( fCurrentTime, 1, 0 , _PICK_INFO_FADE_DURATION);
				_pSprite_TallyCenter.QueueFade(fCurrentTime, 1, 0, _PICK_INFO_FADE_DURATION);
				_pSprite_WheelTab.QueueFade(fCurrentTime, 1, 0, _PICK_INFO_FADE_DURATION);
				_pSprite_MultiGlow.QueueFade(fCurrentTime, 1, 0, _PICK_INFO_FADE_DURATION);
				_pSprite_TotalWonFont.QueueFade(fCurrentTime, 1, 0, _PICK_INFO_FADE_DURATION);
				_pSprite_MultiplierFont.QueueFade(fCurrentTime, 1, 0, _PICK_INFO_FADE_DURATION);
			}
		}

		public float GetBonusEndTime()
		{
			return _fBonusEndTime;
		}

		//Private functions down here.
		/*
		 * @fn PerformTally(float fTime))
		 * @brief Perform the final total calculation for the feature instances.
		 * @param[in] fTime fCurrentTime
		 * @return float The total duration of the tally.
		 */
		private float PerformTally(float fTime)
		{
			float fStartTime = fTime;

			AnimatingAEComposition wheelTabComp = (_pSprite_WheelTab.GetAnimatingTileMap() as AnimatingAEComposition);
			// The tab animation length converts frames to ms; for example, 15 end frames at 30 fps
			// gives 500 ms.
			float fWheelTabTime = (wheelTabComp.GetEndFrame() * 1000.0f) / wheelTabComp.GetFrameRate();

			if(_bInstsSpinsEnabled == false)
			{
				//first pause
				fTime += _TALLY_DURATION;

				// Called with spin start + 13000, this point falls at spin start + 16000. There
				// the spin loop sound is swapped for the spin-end sound.
				_pSprite_SoundController.QueueStopSound(fTime, _pAssetMap.GetWheelSpinSample());
				_pSprite_SoundController.QueuePlaySound(fTime, _pAssetMap.GetWheelSpinEndSample());

				//increments
				_pSprite_WheelTab.QueueStartAnimation( fTime );
				// The tab animation is restarted four times back to back, which leaves three tab
				// lengths between the first and last start.
				fTime += fWheelTabTime;
				_pSprite_WheelTab.QueueStartAnimation( fTime );
				fTime += fWheelTabTime;

				_pSprite_WheelTab.QueueStartAnimation( fTime );
				fTime += fWheelTabTime;
				_pSprite_WheelTab.QueueStartAnimation( fTime );

				//additional delay
				fTime += ( _PAUSE_UNTIL_PICKABLE - (fWheelTabTime * 3.0f) ) < 0.0f ? 0.0f : (_PAUSE_UNTIL_PICKABLE - (fWheelTabTime * 3.0f));

				// The extra delay is 2000 ms minus three tab lengths, floored at zero. With 500 ms
				// tabs that is 500 ms; with 800 ms tabs, 2400 exceeds 2000, so the delay is 0. The
				// won amount then fades in.
				_pSprite_TotalWonFont.QueueFade(fTime, 0, 1, _PICK_INFO_FADE_DURATION);

				//and then the accumilator!
				fTime += StartAccumulator(fTime);
				//and pause to enjoy the Big Win
				fTime += _TALLY_DURATION;

				// The end time is the tally start plus 3000, three tab lengths, the delay, the
				// count-up span and a final 3000.
				_fBonusEndTime = fTime;
			}

			return fTime - fStartTime;
		}

		private void SpinWheel(float fTime)
		{
			// The win value comes from the first GetNext after Reset, the same call that produced
			// _pPrize_Picked in InitializePrizeList.
			_pPickemPrizeList.Reset();
			int iWedgeId = 0;

			PhantomPickemPrize pPrize = _pPickemPrizeList.GetNext();
			long lWinValue = pPrize.iPrizeValue;

			// Total winnings are the prize value as stored, with no multiplication by the bet
			// here.
			_totalWinnings = lWinValue;

			if(_bInstsSpinsEnabled == false)
			{
				_pSprite_TotalWonFont.SetText(HydraUtil.GetMoneyStringFromPennies(lWinValue, true, _iBetPerLine >= 100, false, 1));
			}

			//Wheel integration
			iWedgeId = _mathModel.GetNextWheelStop();

			// The wedge comes from the math model and is independent of the prize. Insta mode
			// passes 1.0 for three control values instead of the timing constants.
			if(_bInstsSpinsEnabled == true)
			{
				_pWheel.SetControlVariables(1.0f, 1.0f, 1.0f, 1080.0f);
			}
			else
			{
				_pWheel.SetControlVariables(_PRIZE_DISPLAY_PAUSE_DURATION, 10000.0f, _PAUSE_UNTIL_PICKABLE, 160.0f);
			}

			// Wedge ids are assigned in CreateBonus, where the wedge at angle 0 has id 0 and the
			// ids count down as the angle rises.
			_pWheel.SpinToWedgeID(iWedgeId, true);

			if(_bInstsSpinsEnabled == false)
			{

				//sounds with a bit of a delay before VO (happens elsewhere)
				_pSprite_SoundController.QueuePlaySound(fTime, _pAssetMap.GetWheelSpinSample(), false);
				// Random.Range(0, 2) yields index 0 or 1 only.
				_pSprite_SoundController.QueuePlaySound(fTime, _pSampleArray_RandomVoiceOvers[ UnityEngine.Random.Range(0, 2) ]);

				fTime += _WHEEL_SPIN_DURATION;
			}
		}

		private float SetPrizeForPickedButton(int iPickedButton, float fTime)
		{
			if(_bInstsSpinsEnabled == true)
			{
				return 0.0f;
			}

			float fFrameRateForButtonFlips = 0;
			int iEndFrameForButtonFlips = 0;

			//First set all buttons to their randos with the appropriate flip.
			//then the clicked prize is the only non rando and is colored
			for(int i = 0; i < _BUTTON_COUNT; i++)
			{
				//set the Prize for this front button
				if(i == iPickedButton)
				{
					// The winning card gets the coloured flip, with its prize text on layer 3 and
					// the pick icon on layer 2. This flip replaces the intro glow in master layer
					// i.
					SetFontSprite(i, _pPrize_Picked, true); //Colored for Winner

					(_pSprite_CardFlipColored[ i ].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(3, _pSprite_PrizeText_Colored[ i ], false);
					(_pSprite_CardFlipColored[ i ].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(2, _pSprite_PickIcon[ i ], false);
					(_pSprite_AECompMaster.GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(i, _pSprite_CardFlipColored[ i ], false);
					_pSprite_CardFlipColored[ i ].QueueStartAnimation( fTime );
				}
				else
				{
					// Each losing card takes the next prize from the list, skipping the picked
					// one, and shows it in grey.
					SetFontSprite(i, GetNextUnpickedPrize(), false); //Offtone for those who lost
					(_pSprite_CardFlipGrey[ i ].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(2, _pSprite_PrizeText_Grey[ i ], false);
					(_pSprite_AECompMaster.GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(i, _pSprite_CardFlipGrey[ i ], false);
					_pSprite_CardFlipGrey[ i ].QueueStartAnimation( fTime );

				}
			}

			//calculate the duration of the button flip animation and the prize display pauses
			fFrameRateForButtonFlips = _pSprite_CardFlipColored[ iPickedButton ].GetAnimatingTileMap().GetFrameRate();
			iEndFrameForButtonFlips = _pSprite_CardFlipColored[ iPickedButton ].GetAnimatingTileMap().GetEndFrame();

			// Only the picked card's coloured flip is measured. For example, 24 end frames at 30
			// fps gives 1000 × 24 / 30 = 800 ms.
			return (_PRIZE_DISPLAY_PAUSE_DURATION * iEndFrameForButtonFlips) / fFrameRateForButtonFlips;
		}

		private void SetFontSprite(int iSide, PhantomPickemPrize pPrize, bool bWinningPick)
		{
			//Upon key press, all valid selections become winners. Swap out animations
			if(bWinningPick == true)
			{
				// The text is set and the fade is forced to full, so the prize shows as soon as
				// its flip composition reaches that layer.
				_pSprite_PrizeText_Colored[iSide].SetText( GetPrizeTextForPrize( pPrize ) );
				_pSprite_PrizeText_Colored[iSide].SetFadeLevel( 1 );
			}
			else
			{
				_pSprite_PrizeText_Grey[ iSide ].SetText( GetPrizeTextForPrize( pPrize ) );
				_pSprite_PrizeText_Grey[ iSide ].SetFadeLevel( 1 );
			}
		}

		private string GetPrizeTextForPrize(PhantomPickemPrize pPrize)
		{
			string strTBReturn = string.Empty;
			// For example, a prize value of 5 gives "5x".
			strTBReturn = pPrize.iPrizeValue.ToString() + "x";
			return strTBReturn;
		}

		private PhantomPickemPrize GetNextUnpickedPrize()
		{
			PhantomPickemPrize pPrize = _pPickemPrizeList.GetNext();
			// Prizes are compared by reference, and at most one prize is skipped. The list's
			// position therefore advances by one or two on each call.
			if(pPrize == _pPrize_Picked)
			{
				pPrize = _pPickemPrizeList.GetNext();
			}

			return pPrize;
		}

		private float StartAccumulator(float fTime)
		{
			if(_bInstsSpinsEnabled == true){
				return 0.0f;
			}

			float fStartTime = fTime;
			// The count-up length depends on the size of the win relative to the bet; see
			// GetDurationForCountup.
			float fCountupDuration = GetDurationForCountup(_totalWinnings);

			// Credits and the celebration accumulator both start after a 1000 ms pause, and the
			// bang-up sound starts at that same moment.
			_pCreditAccumulator.Add(_totalWinnings, fCountupDuration, fTime + _PRIZE_DISPLAY_PAUSE_DURATION);
			_pSlotCelebrations.AddToAccumulator(fCountupDuration, _totalWinnings, fTime + _PRIZE_DISPLAY_PAUSE_DURATION);

			// The dummy action makes the timer busy for the pause, so ActionsComplete stays false
			// until the count-up begins.
			_pSprite_Timer.QueueDummyAction(fTime, _PRIZE_DISPLAY_PAUSE_DURATION);
			_pSprite_SoundController.QueuePlaySound(fTime + _PRIZE_DISPLAY_PAUSE_DURATION, _pSample_Countup, true);
			_fBangupBeginTime = fTime + _PRIZE_DISPLAY_PAUSE_DURATION;

			// The result is the count-up plus the pause; for example, a 1500 ms count-up returns
			// 2500.
			fTime += fCountupDuration + _PRIZE_DISPLAY_PAUSE_DURATION;

			// At the end of the count-up the count sound stops, the stinger plays and the music
			// loop gives way to the ending music; SkipPayout replays these when it cancels this
			// queue.
			_pSprite_SoundController.QueueStopSound(fTime, _pSample_Countup);
			_pSprite_SoundController.QueuePlaySound(fTime, _pSample_Stinger);
			_pSprite_SoundController.QueueStopSound(fTime,  _pSample_MusicLoop);
			_pSprite_SoundController.QueuePlaySound(fTime,  _pSample_MusicEnd);

			return fTime - fStartTime;
		}


		private float GetDurationForCountup(float winRatio)
		{
			if (_bInstsSpinsEnabled)
			{
				return 5.0f;
			}

			float fReturn = 0.0f;

			// The win is divided by twenty times the bet per line, and the ratio is bucketed.
			// Example: a bet of 50 and a win of 2500 give 2500 / 1000 = 2.5, which takes 1500 ms.
			// A bet of 0 makes the float ratio infinite or NaN, and both fall through to 8000 ms.
			winRatio /= (_iBetPerLine * 20);

			if (winRatio < 1.0f)
			{
				fReturn = 750.0f;
			}
			else if (winRatio >= 1.0f && winRatio < 3.0f )
			{
				fReturn = 1500.0f;
			}
			else if (winRatio >= 3.0f && winRatio < 7.0f )
			{
				fReturn = _TALLY_DURATION;
			}
			else if (winRatio >= 7.0f && winRatio < 15.0f )
			{
				fReturn = 4500.0f;
			}
			else
			{
				fReturn = 8000.0f;
			}

			return fReturn;
		}

		/*
		 * @fn GetWhichButtonWasClicked(PhantomPoint pPoint)
		 * @brief Checks if the given point is within a Collider2D.
		 * @param[in] PhantomPoint pPoint
		 * @return int
		 */
		private int GetWhichButtonWasClicked(PhantomPoint pPoint)
		{
			if(_bInstsSpinsEnabled == true){
				return 0;
			}

			// If buttons overlap, the first matching index wins; -1 means no button contains the
			// point.
			int iButtonClicked = -1;

			for(int i = 0; i < _pButtonArray.Length; i++)
			{
				if(_pButtonArray[ i ].ClickIsInsideButton(pPoint))
				{
					iButtonClicked = i;
					break;
				}
			}

			return iButtonClicked;
		}

		/*
		 * @fn WasClickInsideButton(PhantomPoint pPoint)
		 * @brief Checks if the given point is within a Collider2D.
		 * @param[in] PhantomPoint pPoint
		 * @return bool
		 */
		private bool WasClickInsideButton(PhantomPoint pPoint)
		{
			bool bDidHit = false;

			// The loop stops at the first hit.
			for(int i = 0; !bDidHit && i < _pButtonArray.Length; i++)
			{
				if(_pButtonArray[ i ].ClickIsInsideButton(pPoint))
				{
					bDidHit = true;
				}
			}

			return bDidHit;
		}

		private void CreateBonus()
		{
			// The sound controller, the timer and the accumulator's sprite are plain sprites used
			// only for their action queues.
			_pSprite_SoundController = new PhantomSprite();
			_pSprite_Timer = new PhantomSprite();
			_pCreditAccumulator = new CreditAccumulator(new PhantomSprite());

			_pSprite_AECompMaster = _pAssetMap.GetFivePickemAEComp();
			_pSprite_PickTitle = _pAssetMap.GetFourCornersPickTitle(_iBonusID);
			_pSprite_PickMessage = _pAssetMap.GetFourCornersPickMessage();
			_pSprite_Wheel = _pAssetMap.GetFourCornersWheel();
			_pSprite_TallyCenter = _pAssetMap.GetFourCornersTally();
			_pSprite_WheelTab = _pAssetMap.GetFourCornersWheelTab();
			_pSprite_MultiGlow = _pAssetMap.GetMultiGlow();

			//*split to allow the multi to be in the main comp, and the won amount outside. Thanks alot AE
			_pSprite_MultiplierFont = _pAssetMap.GetFourCornersTallyFontPartOne();
			_pSprite_TotalWonFont = _pAssetMap.GetFourCornersTallyFontPartTwo();

			_pButtonArray = new MonopolyButton[_BUTTON_COUNT];

			_pSprite_CardGlowBackground = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PickIcon = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_CardFlipColored = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_CardFlipGrey = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PrizeText_Colored = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PrizeText_Grey = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PickCard = new PhantomSprite[_BUTTON_COUNT];

			for(int i=0;i<_BUTTON_COUNT;i++)
			{
				// Button rects are fetched by index, so index i here matches master composition
				// layer i and the per-card arrays.
				_pButtonArray[ i ] = new MonopolyButton(_pAssetMap.GetFourCornersButtonRect(i));
				_pSprite_CardGlowBackground[ i ] = _pAssetMap.GetCardPickGlowSprite();
				_pSprite_PickIcon[ i ] = _pAssetMap.GetFourCornersPickIcon(_iBonusID);
				_pSprite_CardFlipColored[ i ] = _pAssetMap.GetCardPickColored();
				_pSprite_CardFlipGrey[ i ] = _pAssetMap.GetCardPickGrey();
				_pSprite_PrizeText_Colored[ i ] = _pAssetMap.GetMultiFontColored(true); //Flip forwards
				_pSprite_PrizeText_Grey[ i ] = _pAssetMap.GetMultiFontGrey(true); //Flip forwards
				_pSprite_PickCard[ i ] = _pAssetMap.GetPickCard();
			}

			_pSample_CreditPick = _pAssetMap.GetMoveFeaturePickemMusics(0);
			_pSample_MusicEnd = _pAssetMap.GetMoveFeaturePickemMusics(2);
			_pSample_MusicLoop = _pAssetMap.GetMoveFeaturePickemMusics(3);
			_pSample_Countup = _pAssetMap.GetNonFSBonusBangupSound();
			_pSample_Stinger = _pAssetMap.GetNonFSBonusStingerSound();
			_pSampleArray_RandomVoiceOvers = _pAssetMap.GetWheelSpinVoiceOvers();
			_pSampleArray_KeepPicking = _pAssetMap.GetKeepPickingSamples();
			_pSample_PickACardForAMulti = _pAssetMap.GetPickACardForAMulti();

			//Wheel setup

			float fAngleRange = 15.0f;
			// The wheel has 12 wedges of 30 degrees, each spanning its center ±15, with centers at
			// 0, 30 and so on up to 330, covering the full circle. The ids are 0 at 0 degrees,
			// then 11 at 30 degrees down to 1 at 330.
			float fCenterAngle = 0.0f;
			float fWedgeAngle = 30.0f;
			int iWedges = 12;

			_pWheel = new HydraWheel();
			_pWheel.AttachControlSprite(_pSprite_Wheel);
			_pWheel.SetInstaSpinsEnabled(_bInstsSpinsEnabled);

			for(int i = 0; i < iWedges; i++)
			{
				if(i == 0)
				{
					_pWheel.AddWedge(new HydraWheelWedge(fCenterAngle - fAngleRange, fCenterAngle + fAngleRange, i, 0));
				}
				else
				{
					_pWheel.AddWedge(new HydraWheelWedge(fCenterAngle - fAngleRange, fCenterAngle + fAngleRange, iWedges - i, 0));
				}
				fCenterAngle += fWedgeAngle;
			}
		}

		public float SkipPayout()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			// Skipping works only once the count-up has started. Clearing the sound queue cancels
			// the scheduled stop, stinger and ending music, which are then handled immediately
			// below. The ending music's length is returned so the caller can wait; -1 means it is
			// too early to skip.
			if (fCurrentTime >= _fBangupBeginTime)
			{
				_pSprite_SoundController.ClearActionsQueue();
				_pCreditAccumulator.AwardRemainingCredits();
				_pSlotCelebrations.AwardRemainingCredits();

				_pSample_MusicLoop.Stop();
				if (_pSample_Countup.IsPlaying())
				{
					_pSample_Countup.Stop();
					_pSample_Stinger.Play();
				}
				if (!_pSample_MusicEnd.IsPlaying())
				{
					_pSample_MusicEnd.Play();
				}
				return _pSample_MusicEnd.GetSampleLength();
			}

			return -1f;
		}
	}
}
