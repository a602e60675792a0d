/*
 * Runs the presentation of a four-card pick bonus. The constructor builds the hit buttons, card
 * sprites and sounds. Prize text, icons, card flips and glows are then placed onto layers of the
 * intro animation composition, so drawing that one sprite shows every card. The expected order is
 * InitializePrizeList, PerformIntroAnimation, EnteringWaitForPick and then PerformClick, which
 * flips the cards and queues the credit countup, the closing sounds and the bonus end time. The
 * timed methods take a start time in milliseconds and return how long their queued actions run;
 * with insta-spins enabled they skip the visuals and return zero.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	public class MonopolyBoardwalkParkPlaceMediaController : IMonopolyPickemMediaController
	{
		private const int _BUTTON_ONE = 0;
		private const int _BUTTON_TWO = 1;
		private const int _BUTTON_THREE = 2;
		private const int _BUTTON_FOUR = 3;
		/// <summary>
		/// Sizes every per-card array and the button hit-test loop; the flip loop in
		/// SetPrizeForPickedButton also runs this many times.
		/// </summary>
		private const int _BUTTON_COUNT = 4;
		private const float _PICK_INFO_FADE_DURATION = 250.0f;
		private const float _PAUSE_UNTIL_PICKABLE = 2000.0f;
		/// <summary>
		/// Besides being the one-second pause before and after the countup, this value turns frame
		/// counts into milliseconds (frames * 1000 / frameRate).
		/// </summary>
		private const float _PRIZE_DISPLAY_PAUSE_DURATION = 1000.0f;

		//Main
		MonopolyButton[] _pButtonArray;
		PhantomSample _pSample_Countup;
		PhantomSample _pSample_Stinger;
		PhantomSample _pSample_CreditPick;
		PhantomSample _pSample_CardShuffle;
		PhantomSample _pSample_MusicLoop;
		PhantomSample _pSample_MusicEnd;
		PhantomSample[] _pSampleArray_KeepPicking;

		PhantomSprite _pSprite_Timer;
		PhantomSprite _pSprite_SoundController;

		/// <summary>
		/// Receives the awarded credits in StartAccumulator, on the same schedule as the
		/// celebrations accumulator; SkipPayout pays out whatever remains.
		/// </summary>
		private CreditAccumulator _pCreditAccumulator;
		private int _iBonusID;
		private int _iNumberOfPicks;
		private int _iCurrentMulti;
		private bool _bInstaSpinsEnabled;
		/// <summary>
		/// Set only by StartAccumulator, so it stays 0 until a pick is resolved, and always in
		/// insta-spin mode.
		/// </summary>
		private float _fBonusEndTime;
		private long _iCurrentCredit;
		private long _iBetPerLine;

		//Assets
		MonopolyPartyTrainAssetMap _pAssetMap;

		PhantomPickemPrizeList _pPickemPrizeList;
		PhantomPickemPrize _pPrize_Picked;
		MonopolyPartyTrainCelebrations _pSlotCelebrations;

		PhantomSprite _pSprite_AECompMaster;
		PhantomSprite _pSprite_IntroAnim;
		PhantomSprite _pSprite_PickTitle;
		PhantomSprite _pSprite_PickMessage;
		PhantomSprite[] _pSprite_CardGlowBackground;
		PhantomSprite[] _pSprite_PickIcon;
		PhantomSprite[] _pSprite_CardFlipColored;
		PhantomSprite[] _pSprite_CardFlipGrey;
		PhantomSprite[] _pSprite_PrizeText_Colored;
		PhantomSprite[] _pSprite_PrizeText_Grey;
		PhantomSprite[] _pSprite_PickCard;

		//Construct/Initialize/Prepare
		public MonopolyBoardwalkParkPlaceMediaController(MonopolyPartyTrainAssetMap assetMap, MonopolyPartyTrainCelebrations pSlotCeleb, int iBonusID, bool bInstaSpinning)
		{
			_pAssetMap = assetMap;
			_pSlotCelebrations = pSlotCeleb;
			_iBonusID = iBonusID;
			_bInstaSpinsEnabled = bInstaSpinning;

			CreateBonus();
		}
		public void InitializePrizeList(PhantomPickemPrizeList pickPrizeList, long iBetPerLine)
		{
			_pPickemPrizeList = pickPrizeList;
			_iBetPerLine = iBetPerLine;

			_pSprite_AECompMaster = _pAssetMap.GetFivePickemAEComp();
			// The winning prize is the first entry drawn after the list is handed over; later
			// draws for the other cards compare against this reference.
			_pPrize_Picked = _pPickemPrizeList.GetNext();
		}
		public float PerformIntroAnimation(float fTime)
		{
			if(_bInstaSpinsEnabled)
			{
				return 0.0f;
			}

			// The start time is cached so the method can return the elapsed duration rather than
			// an absolute time.
			float fCacheTime = fTime;

			// Prizes and pick cards must be spliced into the composition before its animation is
			// queued to start.
			AttachPrizesForIntroShuffle();
			_pSprite_AECompMaster.SetFadeLevel(0.0f);

			SwapIntroAnimPickCard();

			_pSprite_SoundController.QueuePlaySound(fTime, _pSample_MusicLoop, true);
            _pSprite_PickTitle.QueueFade(fTime, 0.0f, 1.0f, _PICK_INFO_FADE_DURATION);
            _pSprite_IntroAnim.QueueFade(fTime, 0.0f,1.0f, _PICK_INFO_FADE_DURATION);

			fTime += _PICK_INFO_FADE_DURATION;

			_pSprite_IntroAnim.QueueStartAnimation(fTime);

            // The shuffle sound is timed to play 1250 ms into the intro animation, not at its
            // start.
            _pSprite_SoundController.QueuePlaySound(fTime + 1250.0f, _pSample_CardShuffle, false);


			// Adds the animation length in milliseconds; for example, end frame 60 at 30 fps gives
			// 60 * 1000 / 30 = 2000, so the method returns 250 + 2000 + 250 = 2500.
			fTime += _pSprite_IntroAnim.GetAnimatingTileMap().GetEndFrame() * _PRIZE_DISPLAY_PAUSE_DURATION / _pSprite_IntroAnim.GetAnimatingTileMap().GetFrameRate(); 
			fTime += _PICK_INFO_FADE_DURATION;

			return fTime - fCacheTime;
		}
		public bool IsClickInsideButton(PhantomPoint pPoint)
		{
			return WasClickInsideButton(pPoint);
		}
		public float PerformClick(PhantomPoint pPoint_ClickPoint, float fTime)
		{
			float fCacheTime = fTime;
			// Returns -1 when the point is in no button; it is the same hit test that
			// IsClickInsideButton uses, but it reports which button was hit.
			int iPickIndex = GetWhichButtonWasClicked(pPoint_ClickPoint);

			if(_bInstaSpinsEnabled)
			{
				return 0.0f;
			}

			FadePickMessage(false, fTime);
            _pSprite_PickMessage.QueueFade(fTime, 1.0f, 0.0f, _PICK_INFO_FADE_DURATION);
			// The returned card-flip duration makes up the whole result, because the message fade
			// runs alongside it.
			fTime += SetPrizeForPickedButton(iPickIndex, fTime);

			_pSample_CreditPick.Play();

			return fTime - fCacheTime;
		}
		public void ResetForNewPick()
		{
		}

		//Operate
		public void Update()
		{
			// The celebrations accumulator is stepped every frame so that credits queued in
			// StartAccumulator count up.
			_pSlotCelebrations.UpdateAccumulator();
			_pSprite_SoundController.Update();
			_pSprite_IntroAnim.Update();
			_pSprite_PickTitle.Update();
			_pSprite_PickMessage.Update();
		}
		public void Draw()
		{
			// Cards, flips and glows are not drawn here; they appear through the layers of the
			// intro composition.
			_pSprite_IntroAnim.Draw();
			_pSprite_PickTitle.Draw();
			_pSprite_PickMessage.Draw();
		}
		public void EndBonus()
		{
			// Uses the current clock rather than a caller-supplied time, so the fades begin
			// immediately.
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (false == _bInstaSpinsEnabled)
			{
                _pSprite_PickTitle.QueueFade(fTime, 1.0f, 0.0f, _PICK_INFO_FADE_DURATION);
                _pSprite_PickMessage.QueueFade(fTime, 1.0f, 0.0f, _PICK_INFO_FADE_DURATION);
                _pSprite_IntroAnim.QueueFade(fTime, 1.0f, 0.0f, _PICK_INFO_FADE_DURATION);
			}
		}
		public float GetBonusEndTime()
		{
			return _fBonusEndTime;
		}


		//Internal
		private void AttachPrizesForIntroShuffle()
		{
			// Builds one display value per card, made of three further draws from the list plus
			// the winning value, so the winner appears somewhere in the shuffled intro.
			int iPrizeIndex = 0;
			PhantomArrayList<long> rPrizeList = new PhantomArrayList<long>();

			AnimatingAEComposition pAEComp = _pSprite_IntroAnim.GetAnimatingTileMap() as AnimatingAEComposition;

			// Rewinds the composition to frame 0 so that the swapped layers are seen from the
			// start of the animation.
			pAEComp.SetCurrentFrame(0);

			for(iPrizeIndex = 0; iPrizeIndex < _pSprite_PrizeText_Colored.Length - 1; ++iPrizeIndex)
			{
				rPrizeList.Add(_pPickemPrizeList.GetNext().iPrizeValue);
			}
			rPrizeList.Add(_pPrize_Picked.iPrizeValue);

			//Shuffle the prizes
			for(iPrizeIndex = 0; iPrizeIndex < 10; ++iPrizeIndex)
			{
				rPrizeList.Shuffle();
			}

			for(iPrizeIndex = 0; iPrizeIndex < _pSprite_PrizeText_Colored.Length; ++iPrizeIndex)
			{
				// A value of -1 marks the pick-all prize, which gets its own sprite instead of
				// money text.
				if(rPrizeList.At(iPrizeIndex) == -1)
				{
					_pSprite_PrizeText_Colored[iPrizeIndex] = _pAssetMap.GetAwardAllPrize(true);
				}
				else
				{
					_pSprite_PrizeText_Colored[iPrizeIndex] = _pAssetMap.GetMultiFontColored(true);
					_pSprite_PrizeText_Colored[iPrizeIndex].SetText(GetPrizeTextForPrizeValue(rPrizeList.At(iPrizeIndex)));
				}

				_pSprite_PrizeText_Colored[iPrizeIndex].SetFadeLevel(1.0f);

				pAEComp.ReplaceLayerWithPhantomSprite(GetReplacementLayerForCreditsIndex(iPrizeIndex), _pSprite_PrizeText_Colored[iPrizeIndex], false);
				pAEComp.ReplaceLayerWithPhantomSprite(GetReplacementLayerForPickIcon(iPrizeIndex), _pSprite_PickIcon[iPrizeIndex], false);
			}

			//Put the stored values back at their original spot in the cycle
			_pPickemPrizeList.Reset();
			// After Reset, two draws set the list cursor that GetNextUnpickedPrize continues from
			// when the other cards are filled.
			_pPickemPrizeList.GetNext();
			_pPickemPrizeList.GetNext();
		}
		private float SetPrizeForPickedButton(int iPickedButton, float fTime)
		{
			if(_bInstaSpinsEnabled)
			{
				return 0.0f;
			}

			float fAnimationFrameRate = 0.0f;
			int iFinalFrame = 0;
			// Blanks the pick-icon layers so that the flip sprites placed on those layers below
			// are the only thing shown there.
			RemovePickIcons();

			for(int iButtonIndex = 0; iButtonIndex < _BUTTON_COUNT; ++iButtonIndex)
			{
				if(iButtonIndex == iPickedButton)
				{
					// Inside the colored flip composition, layer 3 holds the prize text and layer
					// 2 holds the pick icon; the grey flip has only text on layer 2.
					SetFontSprite(iButtonIndex, _pPrize_Picked, true);
					(_pSprite_CardFlipColored[iButtonIndex].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(3, _pSprite_PrizeText_Colored[iButtonIndex], false);
					(_pSprite_CardFlipColored[iButtonIndex].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(2, _pSprite_PickIcon[iButtonIndex], false);
					(_pSprite_IntroAnim.GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(GetReplacementLayerForPickIcon(3 - iButtonIndex), _pSprite_CardFlipColored[iButtonIndex], false);
					_pSprite_CardFlipColored[iButtonIndex].QueueStartAnimation(fTime);
				}
				else
				{
					// The other cards show the next prizes from the list, skipping the winning
					// one.
					SetFontSprite(iButtonIndex, GetNextUnpickedPrize(), false);
					(_pSprite_CardFlipGrey[iButtonIndex].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(2, _pSprite_PrizeText_Grey[iButtonIndex], false);
					(_pSprite_IntroAnim.GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(GetReplacementLayerForPickIcon(3 - iButtonIndex), _pSprite_CardFlipGrey[iButtonIndex], false);
					_pSprite_CardFlipGrey[iButtonIndex].QueueStartAnimation(fTime);
				}
			}
			
			fAnimationFrameRate = _pSprite_CardFlipColored[iPickedButton].GetAnimatingTileMap().GetFrameRate();
			iFinalFrame = _pSprite_CardFlipColored[iPickedButton].GetAnimatingTileMap().GetEndFrame();

			// The countup is scheduled to begin when the picked card's flip animation ends.
			StartAccumulator(fTime + _PRIZE_DISPLAY_PAUSE_DURATION * iFinalFrame/ fAnimationFrameRate);

			return _PRIZE_DISPLAY_PAUSE_DURATION * iFinalFrame / fAnimationFrameRate;
		}
		private void SetFontSprite(int iSide, PhantomPickemPrize pPrize, bool bWinningPick)
		{
			// Each call stores a newly fetched sprite in the array slot, replacing the one created
			// in CreateBonus.
			if(bWinningPick)
			{
				if(pPrize.iPrizeType == PhantomBonusPrizeType.BONUS_PRIZE_TYPE_PICK_ALL)
				{
					_pSprite_PrizeText_Colored[iSide] = _pAssetMap.GetAwardAllPrize(bWinningPick);
				}
				else
				{
					_pSprite_PrizeText_Colored[iSide] = _pAssetMap.GetMultiFontColored(true);
					_pSprite_PrizeText_Colored[iSide].SetText(GetPrizeTextForPrize(pPrize));
				}
				_pSprite_PrizeText_Colored[iSide].SetFadeLevel(1.0f);
			}
			else
			{
				if(pPrize.iPrizeType == PhantomBonusPrizeType.BONUS_PRIZE_TYPE_PICK_ALL)
				{
					_pSprite_PrizeText_Grey[iSide] = _pAssetMap.GetAwardAllPrize(bWinningPick);
				}
				else
				{
					_pSprite_PrizeText_Grey[iSide] = _pAssetMap.GetMultiFontGrey(true);
					_pSprite_PrizeText_Grey[iSide].SetText(GetPrizeTextForPrize(pPrize));
				}
				_pSprite_PrizeText_Grey[iSide].SetFadeLevel(1.0f);
			}
			
		}
		private string GetPrizeTextForPrize(PhantomPickemPrize pPrize)
		{
			string strPrizeText = string.Empty;

			strPrizeText = GetPrizeTextForPrizeValue(pPrize.iPrizeValue);
			
			return strPrizeText;
		}
		private string GetPrizeTextForPrizeValue(long lValue)
		{
			string strPrizeText = string.Empty;

            // The third formatting flag is set when the bet per line is at least 100 pennies.
            strPrizeText = HydraUtil.GetMoneyStringFromPennies(lValue, true, _iBetPerLine >= 100, false, 1);
			
			return strPrizeText;
		}
		private PhantomPickemPrize GetNextUnpickedPrize()
		{
			PhantomPickemPrize pCachePrize = _pPickemPrizeList.GetNext();

			// The winner is skipped by reference and only once, so just the single entry right
			// after the cursor is checked.
			if(pCachePrize == _pPrize_Picked)
			{
				pCachePrize = _pPickemPrizeList.GetNext();
			}

			return pCachePrize;
		}
		private void FadePickMessage(bool bFadeIn, float fTime)
		{
		}
		private int GetReplacementLayerForCreditsIndex(int iIndex)
		{
			// Each card owns three consecutive layers: the card at 3i, the credits at 3i+1 and the
			// pick icon at 3i+2. Index 2 therefore maps to 7. The formula default applies only
			// outside 0–3.
			int iLayer = iIndex * 2 + 1;
			switch(iIndex)
			{
				case 0:
					iLayer = 1;
					break;
				case 1:
					iLayer = 4;
					break;
				case 2:
					iLayer = 7;
					break;
				case 3:
					iLayer = 10;
					break;
			}

			return iLayer;
		}
		private int GetReplacementLayerForPickIcon(int iIndex)
		{
			// The icon layer of card i is 3i+2; index 3 maps to 11.
			int iLayer = iIndex * 2 + 1;
			switch(iIndex)
			{
				case 0:
					iLayer = 2;
					break;
				case 1:
					iLayer = 5;
					break;
				case 2:
					iLayer = 8;
					break;
				case 3:
					iLayer = 11;
					break;
			}

			return iLayer;
		}
		public void EnteringWaitForPick()
		{
			if(_bInstaSpinsEnabled)
			{
				return;
			}

			AnimatingAEComposition pAEComp =  _pSprite_IntroAnim.GetAnimatingTileMap() as AnimatingAEComposition;
			for(int iIndex = 0; iIndex < _BUTTON_COUNT; ++iIndex)
			{
				// Clears layers 0, 3, 6 and 9, where SwapIntroAnimPickCard placed the pick cards,
				// before the glows are laid over the icon layers.
				pAEComp.ReplaceLayerWithPhantomSprite(3 * iIndex, new PhantomSprite(), false);
			}

			SwapIntroAnimCardGlow();
			_pSprite_PickMessage.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, _PICK_INFO_FADE_DURATION);
		}
		private void SwapIntroAnimPickCard()
		{
			if(_bInstaSpinsEnabled)
			{
				return;
			}

			AnimatingAEComposition pAEComp =  _pSprite_IntroAnim.GetAnimatingTileMap() as AnimatingAEComposition;
			for(int iIndex = 0; iIndex < _pSprite_PickCard.Length; ++iIndex)
			{
				pAEComp.ReplaceLayerWithPhantomSprite(iIndex * 3, _pSprite_PickCard[iIndex], false);
			}
		}
		private void SwapIntroAnimCardGlow()
		{		
			if(_bInstaSpinsEnabled)
			{
				return;
			}

			AnimatingAEComposition pAEComp =  _pSprite_IntroAnim.GetAnimatingTileMap() as AnimatingAEComposition;
			for(int iIndex = 0; iIndex < _pSprite_PickCard.Length; ++iIndex)
			{
				// The glow composition already holds that card's pick icon on its layer 2, set in
				// CreateBonus, so the icon stays visible inside the glow.
				pAEComp.ReplaceLayerWithPhantomSprite(GetReplacementLayerForPickIcon(iIndex), _pSprite_CardGlowBackground[iIndex], false);
				pAEComp.ReplaceLayerWithPhantomSprite(GetReplacementLayerForCreditsIndex(iIndex), new PhantomSprite(), false);
				_pSprite_CardGlowBackground[iIndex].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
			}
		}
		private void RemovePickIcons()
		{
			AnimatingAEComposition pAEComp =  _pSprite_IntroAnim.GetAnimatingTileMap() as AnimatingAEComposition;
			for(int iIndex = 0; iIndex < _pSprite_PickCard.Length; ++iIndex)
			{
				pAEComp.ReplaceLayerWithPhantomSprite(GetReplacementLayerForPickIcon(iIndex), new PhantomSprite(), false);
			}
		}
		private bool WasClickInsideButton(PhantomPoint pPoint)
		{
			bool bClickInsidePieceOfHit = false;

			// The loop stops at the first button that contains the point.
			for(int iIndex = 0; (false == bClickInsidePieceOfHit) && (iIndex < _pButtonArray.Length); ++iIndex)
			{
				if(_pButtonArray[iIndex].ClickIsInsideButton(pPoint))
				{
					bClickInsidePieceOfHit = true;
				}
			}

			return bClickInsidePieceOfHit;
		}
		private int GetWhichButtonWasClicked(PhantomPoint pPoint)
		{
			int iIndex = -1;

			if(_bInstaSpinsEnabled)
			{
				// In insta-spin mode the first button is always chosen, whatever the point.
				return 0;
			}

			for(int iClickIndex = 0; iClickIndex < _pButtonArray.Length; ++iClickIndex)
			{
				// When buttons overlap, the lowest index wins.
				if(_pButtonArray[iClickIndex].ClickIsInsideButton(pPoint))
				{
					iIndex = iClickIndex;
					break;
				}
			}

			return iIndex;
		}
		private void StartAccumulator(float fTime)
		{
			if(_bInstaSpinsEnabled)
			{
				return;
			}

			long lCreditsToAward = 0;
			float fDuration = 0.0f;

			if(_pPrize_Picked.iPrizeType == PhantomBonusPrizeType.BONUS_PRIZE_TYPE_PICK_ALL)
			{
				// A pick-all prize awards the value of the first list entry after Reset, not the
				// picked entry's own value.
				_pPickemPrizeList.Reset();
				lCreditsToAward = _pPickemPrizeList.GetNext().iPrizeValue;
			}
			else
			{
				lCreditsToAward = _pPrize_Picked.iPrizeValue;
			}


			fDuration = GetDurationForCountup(lCreditsToAward);


			// Credits start one pause after fTime. For example, with fTime 10000 and a 1500 ms
			// countup, counting runs from 11000 to 12500, the end sounds play at 12500, and the
			// bonus ends at 19000.
			_pCreditAccumulator.Add(lCreditsToAward, fDuration, fTime + _PRIZE_DISPLAY_PAUSE_DURATION);
			_pSlotCelebrations.AddToAccumulator(fDuration, lCreditsToAward, fTime + _PRIZE_DISPLAY_PAUSE_DURATION);

			_pSprite_Timer.QueueDummyAction(fTime, _PRIZE_DISPLAY_PAUSE_DURATION);
			_pSprite_SoundController.QueuePlaySound(fTime + _PRIZE_DISPLAY_PAUSE_DURATION, _pSample_Countup, true);

			fTime += fDuration + _PRIZE_DISPLAY_PAUSE_DURATION;

			_pSprite_SoundController.QueueStopSound(fTime, _pSample_Countup);
			_pSprite_SoundController.QueuePlaySound(fTime, _pSample_Stinger);
			_pSprite_SoundController.QueueStopSound(fTime, _pSample_MusicLoop);
			_pSprite_SoundController.QueuePlaySound(fTime, _pSample_MusicEnd);

			// The extra 6500 ms leaves room for the ending music after the stinger.
			_fBonusEndTime = fTime + 6500;
		}
		private float GetDurationForCountup(float winRatio)
		{
			if(_bInstaSpinsEnabled)
			{
				return 1.0f;
			}

			float duration = 0.0f;
			// The award is scaled by 20 times the bet per line. With a bet of 5 the divisor is
			// 100, so 250 credits gives 2.5 and a 1500 ms countup. A bet of 0 gives infinity or
			// NaN, and both fall through to 8000.
			winRatio /= _iBetPerLine * 20;

			if(winRatio < 1)
			{
				duration = 750.0f;
			}
			else if(winRatio >= 1 && winRatio < 3)
			{
				duration = 1500.0f;
			}
			else if(winRatio >= 3 && winRatio < 7)
			{
				duration = 3000.0f;
			}
			else if(winRatio >= 7 && winRatio < 15)
			{
				duration = 4500.0f;
			}
			else
			{
				duration = 8000.0f;
			}

			return duration;
		}
		private void CreateBonus()
		{
			_pSprite_SoundController = new PhantomSprite();
			_pSprite_Timer = new PhantomSprite();
			// The accumulator gets its own sprite, separate from the sound controller and the
			// timer.
			_pCreditAccumulator = new CreditAccumulator(new PhantomSprite());
			_pSprite_AECompMaster = _pAssetMap.GetFivePickemAEComp();

			_pSprite_IntroAnim = _pAssetMap.GetBWPPIntroAnim();
			_pSprite_PickTitle = _pAssetMap.GetBWPPPickTitle(_iBonusID);
			_pSprite_PickMessage = _pAssetMap.GetBWPPPickMessage();

			_pButtonArray = new MonopolyButton[_BUTTON_COUNT];
			_pSprite_CardGlowBackground = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PickIcon = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_CardFlipColored = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_CardFlipGrey = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PrizeText_Colored = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PrizeText_Grey = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PickCard = new PhantomSprite[_BUTTON_COUNT];
			for(int iIndex = 0; iIndex < _BUTTON_COUNT; ++iIndex)
			{
				// Button i takes its hit rectangle from the asset map by the same index used for
				// the per-card sprites.
				_pButtonArray[iIndex] = new MonopolyButton(_pAssetMap.GetBWPPButtonRects(iIndex));
				_pSprite_CardGlowBackground[iIndex] = _pAssetMap.GetCardPickGlowSprite();
				_pSprite_PickIcon[iIndex] = _pAssetMap.GetBWPPPickIcon(_iBonusID);
				_pSprite_CardFlipColored[iIndex] = _pAssetMap.GetCardPickColored();
				_pSprite_CardFlipGrey[iIndex] = _pAssetMap.GetCardPickGrey();
				_pSprite_PrizeText_Colored[iIndex] = _pAssetMap.GetMultiFontColored(true);
				_pSprite_PrizeText_Grey[iIndex] = _pAssetMap.GetMultiFontGrey(true);
				_pSprite_PickCard[iIndex] = _pAssetMap.GetPickCard();
			}

			_pSample_CreditPick = _pAssetMap.GetMoveFeaturePickemMusics(0);
			_pSample_MusicEnd = _pAssetMap.GetMoveFeaturePickemMusics(2);
			_pSample_MusicLoop = _pAssetMap.GetMoveFeaturePickemMusics(3);
			_pSample_CardShuffle = _pAssetMap.GetCardShuffleSound();
			_pSample_Countup = _pAssetMap.GetNonFSBonusBangupSound();
			_pSample_Stinger = _pAssetMap.GetNonFSBonusStingerSound();

			for(int iIndex = 0; iIndex < _pSprite_CardGlowBackground.Length; ++iIndex)
			{
				(_pSprite_CardGlowBackground[iIndex].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(2, _pSprite_PickIcon[iIndex], false);
			}
		}
		public float SkipPayout ()
		{
			// Clears the queued countup, stinger and music actions before finishing them by hand
			// below.
			_pSprite_SoundController.ClearActionsQueue();
			_pCreditAccumulator.AwardRemainingCredits();
			_pSlotCelebrations.AwardRemainingCredits();

			// The ending samples play only if their looping counterparts were still playing, so a
			// payout that has already finished makes no repeat sounds.
			if(_pSample_Countup.IsPlaying())
			{
				_pSample_Countup.Stop();
				_pSample_Stinger.Play();
			}

			if(_pSample_MusicLoop.IsPlaying())
			{
				_pSample_MusicLoop.Stop();
				_pSample_MusicEnd.Play();
			}
			
			// The caller gets the length of the ending music as the time left to wait;
			// _fBonusEndTime is left unchanged.
			return _pSample_MusicEnd.GetSampleLength ( );
		}
	}
}
