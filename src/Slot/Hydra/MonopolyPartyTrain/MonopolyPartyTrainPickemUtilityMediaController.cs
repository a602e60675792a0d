/*
 * Runs a two-card pick bonus in which each pick takes a pair of prizes from a prize list. The
 * first prize is shown on the chosen card and the second greyed on the other card, and the chosen
 * prize feeds a credit and multiplier tally. InitializePrizeList must run before any PerformClick,
 * because each click reads the list. Timed methods queue sprite and sound actions at millisecond
 * times and return how long those actions take. Update and Draw advance and show the queued work.
 * When the list runs out, credit times multiplier is counted up through a credit accumulator and
 * the celebrations object.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	public class MonopolyPartyTrainPickemUtilityMediaController : IMonopolyPickemMediaController
	{
		// CONSTANT VARIABLES
		private const int _BUTTON_LEFT								= 0;
		private const int _BUTTON_RIGHT								= 1;
		private const int _BUTTON_COUNT								= 2;
		
		/// <summary>
		/// Indices into _pSprite_TallyText; the same three sprites fill layers 1 to 3 of the tally
		/// composition.
		/// </summary>
		private const int _TALLY_CREDIT								= 0;
		private const int _TALLY_MULTI								= 1;
		private const int _TALLY_TOTAL								= 2;
		private const int _TALLY_PART_COUNT							= 3;
		
		/// <summary>
		/// Milliseconds, like the times from PhantomUtil.PhantomGetTimeMS that the methods queue
		/// against.
		/// </summary>
		private const float _PICK_INFO_FADE_DURATION				= 250f;
		private const float _PRIZE_DISPLAY_PAUSE_DURATION			= 2000f;
		
		private int _iBonusID;
		/// <summary>
		/// Counts picks that were followed by another pick; FadePickMessage switches to the
		/// last-pick message when it equals 4.
		/// </summary>
		private int _iNumberOfPicks;
		/// <summary>
		/// Starts at 1 so that a bonus with no multiplier prize pays its credit times one.
		/// </summary>
		private long _iCurrentMulti;
		private long _iCurrentCredit;
		private long _iBetPerLine;
		private bool _bInstaSpinsEnabled;
		
		private CreditAccumulator _pCreditAccumulator;
		private MonopolyPartyTrainAssetMap _pAssetMap;
		private MonopolyButton[] _pButtonArray;
		private PhantomPickemPrizeList _pPickemPrizeList;
		private PhantomPickemPrize _pPrize_Picked;
		/// <summary>
		/// Second prize of the current pair, shown greyed on the card that was not chosen; null
		/// once the list is exhausted, which ends the picking.
		/// </summary>
		private PhantomPickemPrize _pPrize_Unpicked;
		private MonopolyPartyTrainCelebrations _pSlotCelebrations;
		
		// Visual elements
		private PhantomSprite _pSprite_AECompMaster;
		private PhantomSprite _pSprite_BonusName;
		private PhantomSprite _pSprite_PickEncouragement_First;
		private PhantomSprite _pSprite_PickEncouragement_Last;
		private PhantomSprite _pSprite_TallyAEComp;
		private PhantomSprite[] _pSprite_TallyText;
		private PhantomSprite[] _pSprite_CardGlowBackground;
		private PhantomSprite[] _pSprite_PickIcon;
		private PhantomSprite[] _pSprite_CardFlipColored;
		private PhantomSprite[] _pSprite_CardFlipGrey;
		private PhantomSprite[] _pSprite_PrizeText_Colored;
		private PhantomSprite[] _pSprite_PrizeText_Grey;
		
		// Audio playback
		private PhantomSprite _pSprite_SoundController;
		/// <summary>
		/// Holds only the queued reminder sound; clearing its queue cancels a reminder that has not
		/// yet played.
		/// </summary>
		private PhantomSprite _pSprite_KeepPickingTimer;
		/// <summary>
		/// Carries the dummy action queued by StartAccumulator; Update advances the celebrations
		/// accumulator only once this queue is done.
		/// </summary>
		private PhantomSprite _pSprite_Timer;
		private PhantomSample _pSample_Countup;
		private PhantomSample _pSample_Stinger;
		private PhantomSample _pSample_CreditPick;
		private PhantomSample _pSample_MultiPick;
		private PhantomSample _pSample_MusicLoop;
		private PhantomSample _pSample_MusicEnd;
		private PhantomSample[] _pSampleArray_KeepPicking;
		private PhantomSample _pSample_PickACardIntro;
		
		/// <summary>
		/// Set only by StartAccumulator, so it stays 0 until the last pick.
		/// </summary>
		private float _fBonusEndTime;
		
		// Creation and Destruction

		public MonopolyPartyTrainPickemUtilityMediaController(MonopolyPartyTrainAssetMap pAssetMap, MonopolyPartyTrainCelebrations pSlotCeleb, int iBonusID, bool bInstaSpinning)
		{
			_pAssetMap = pAssetMap;
			_pSlotCelebrations = pSlotCeleb;
			_iBonusID = iBonusID;
			_bInstaSpinsEnabled = bInstaSpinning;
			CreateBonusRound();
			
			// Created outside CreateBonusRound; PerformIntroAnimation and Update queue reminder
			// sounds on it.
			_pSprite_KeepPickingTimer = new PhantomSprite();
		}

		/// <summary>
		/// Resets the tally to 0 credit and a 1x multiplier, then takes the first pair: the first
		/// prize is revealed on the chosen card and the second on the other card.
		/// </summary>
		public void InitializePrizeList(PhantomPickemPrizeList pickPrizeList, long iBetPerLine)
		{
			_iCurrentCredit = 0;
			_iCurrentMulti = 1;
			_iNumberOfPicks = 0;
			
			_pPickemPrizeList = pickPrizeList;
			_pPrize_Picked = _pPickemPrizeList.GetNext();
			_pPrize_Unpicked = _pPickemPrizeList.GetNext();
			_iBetPerLine = iBetPerLine;
		}
		
		/// <summary>
		/// Returns the intro length measured from fTime, which is the 250 ms fade of the name, pick
		/// message and tally. In insta mode nothing is queued and it returns 0.
		/// </summary>
		public float PerformIntroAnimation(float fTime)
		{
			if (_bInstaSpinsEnabled)
			{
				return 0f;
			}
			else
			{
				float fStartingTime = fTime;
				
				// Icons become fully visible at once and sit in layer 2 of each glow card. The
				// glow cards fill layers 0 and 1 of the master composition, which is how Draw
				// reaches them.
				_pSprite_PickIcon[_BUTTON_LEFT].QueueFade(fTime, 0f, 1f, 0.0f);
				_pSprite_PickIcon[_BUTTON_RIGHT].QueueFade(fTime, 0f, 1f, 0.0f);
				
				((_pSprite_CardGlowBackground[_BUTTON_LEFT].GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(2, _pSprite_PickIcon[_BUTTON_LEFT], false);
				((_pSprite_CardGlowBackground[_BUTTON_RIGHT].GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(2, _pSprite_PickIcon[_BUTTON_RIGHT], false);
				
				((_pSprite_AECompMaster.GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(0, _pSprite_CardGlowBackground[_BUTTON_LEFT], false);
				((_pSprite_AECompMaster.GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(1, _pSprite_CardGlowBackground[_BUTTON_RIGHT], false);
				
				_pSprite_CardGlowBackground[_BUTTON_LEFT].QueueStartAnimation(fTime);
				_pSprite_CardGlowBackground[_BUTTON_RIGHT].QueueStartAnimation(fTime);
				
				_pSprite_BonusName.QueueFade(fTime, 0f, 1f, _PICK_INFO_FADE_DURATION);
				_pSprite_PickEncouragement_First.QueueFade(fTime, 0f, 1f, _PICK_INFO_FADE_DURATION);
				_pSprite_TallyAEComp.QueueFade(fTime, 0f, 1f, _PICK_INFO_FADE_DURATION);
				// Matches the 1x starting multiplier set by InitializePrizeList.
				_pSprite_TallyText[_TALLY_MULTI].QueueChangeText(fTime, "1x");
				_pSprite_SoundController.QueuePlaySound(fTime, _pSample_MusicLoop, true);
				_pSprite_SoundController.QueuePlaySound(fTime, _pSample_PickACardIntro);
				// Replays the pick-a-card prompt 18 seconds later unless a click clears the
				// reminder first.
				_pSprite_KeepPickingTimer.QueuePlaySound(fTime + 18000f, _pSample_PickACardIntro);
				
				fTime += _PICK_INFO_FADE_DURATION;
				
				return fTime - fStartingTime;
			}
		}
		
		public bool IsClickInsideButton(PhantomPoint pPoint)
		{
			return WasClickInsideButton(_BUTTON_LEFT, pPoint) || WasClickInsideButton(_BUTTON_RIGHT, pPoint);
		}
		
		/// <summary>
		/// Any click that is not inside the left card is treated as the right card, so a caller
		/// should check IsClickInsideButton first. Returns the time used: the card reveal, plus
		/// 1000 ms before the count-up when the list is exhausted, or plus the 2000 ms display
		/// pause when another pick follows. For example, a 1500 ms reveal with more picks returns
		/// 3500.
		/// </summary>
		public float PerformClick(PhantomPoint pPoint_ClickPoint, float fTime)
		{
			float fStartingTime = fTime;
			int iPickedButton = _pButtonArray[_BUTTON_LEFT].ClickIsInsideButton(pPoint_ClickPoint) ? _BUTTON_LEFT : _BUTTON_RIGHT;
			
			// Cancels any pending reminder so that it cannot play over the reveal.
			_pSprite_KeepPickingTimer.ClearActionsQueue();
			
			// Runs before the pick count changes, so it hides the same message sprite that was
			// being shown.
			FadePickMessage(false, fTime);
			fTime += SetPrizeForPickedButton(iPickedButton, fTime);
			
			if (!SetupNextPrizes())
			{
				fTime += 1000f;
				StartAccumulator(fTime);
			}
			else
			{
				fTime += _PRIZE_DISPLAY_PAUSE_DURATION;
				// Incremented before the fade-in, so after the fourth pick the last-pick message
				// is the one shown.
				_iNumberOfPicks++;
				FadePickMessage(true, fTime);
			}
			
			return fTime - fStartingTime;
		}

		/// <summary>
		/// Puts both face-down glow cards back into master layers 0 and 1 in place of the flipped
		/// cards. It also hides all four prize texts so that the next reveal starts blank.
		/// </summary>
		public void ResetForNewPick()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			((_pSprite_AECompMaster.GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(0, _pSprite_CardGlowBackground[_BUTTON_LEFT], false);
			((_pSprite_AECompMaster.GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(1, _pSprite_CardGlowBackground[_BUTTON_RIGHT], false);
			_pSprite_CardGlowBackground[_BUTTON_LEFT].QueueStartAnimation(fTime);
			_pSprite_CardGlowBackground[_BUTTON_RIGHT].QueueStartAnimation(fTime);
			
			for(int i=0; i<_pSprite_PrizeText_Colored.Length; i++)
			{
				_pSprite_PrizeText_Colored[i].SetFadeLevel(0.0f);
				_pSprite_PrizeText_Grey[i].SetFadeLevel(0.0f);
			}
		}
		
		public void Update()
		{
			_pSprite_KeepPickingTimer.Update();
			
			// While no pick has been made, the reminder is the pick-a-card prompt. After that it
			// is a random keep-picking sample, queued only while a picked prize remains. Each
			// reminder is queued 18 seconds out once the previous one has finished or been
			// cleared.
			if (_iNumberOfPicks == 0 && _pSprite_KeepPickingTimer.ActionsComplete() && !_bInstaSpinsEnabled)
			{
				_pSprite_KeepPickingTimer.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 18000f, _pSample_PickACardIntro);
			}
			else if (_pSprite_KeepPickingTimer.ActionsComplete() && _pPrize_Picked != null && !_bInstaSpinsEnabled)
			{
				// Random.Range with int bounds excludes the upper bound, so any index of the
				// sample array can be drawn.
				_pSprite_KeepPickingTimer.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 18000f, _pSampleArray_KeepPicking[UnityEngine.Random.Range(0, _pSampleArray_KeepPicking.Length)]);
			}
			
			_pSprite_SoundController.Update();
			_pSprite_Timer.Update();
			_pCreditAccumulator.Update();
			
			// The celebrations accumulator advances only after the timer's 2000 ms pause, which is
			// queued by StartAccumulator, has finished.
			if (_pSprite_Timer.ActionsComplete ())
			{
				_pSlotCelebrations.UpdateAccumulator();	
			}
			
			_pSprite_AECompMaster.Update();
			_pSprite_TallyAEComp.Update();
			_pSprite_BonusName.Update();
			_pSprite_PickEncouragement_First.Update();
			_pSprite_PickEncouragement_Last.Update();
		}
				
		/// <summary>
		/// Only the compositions and messages are drawn directly; cards, icons and prize or tally
		/// texts appear as layers inside the master and tally compositions.
		/// </summary>
		public void Draw()
		{
			_pSprite_AECompMaster.Draw();
			_pSprite_TallyAEComp.Draw();
			_pSprite_BonusName.Draw();
			_pSprite_PickEncouragement_First.Draw();
			_pSprite_PickEncouragement_Last.Draw();
		}
		
		/// <summary>
		/// Cancels any pending reminder and puts one empty sprite into both card layers. The tally,
		/// name and both messages fade out from their current level over 250 ms, and the three
		/// tally texts are cleared.
		/// </summary>
		public void EndBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			PhantomSprite pBlankerAECompSprite = new PhantomSprite();
			
			_pSprite_KeepPickingTimer.ClearActionsQueue();
			((_pSprite_AECompMaster.GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(0, pBlankerAECompSprite, false);
			((_pSprite_AECompMaster.GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(1, pBlankerAECompSprite, false);
			
			_pSprite_TallyAEComp.QueueFade(fTime, _pSprite_TallyAEComp.GetFadeLevel(), 0f, _PICK_INFO_FADE_DURATION);
			_pSprite_BonusName.QueueFade(fTime, _pSprite_BonusName.GetFadeLevel(), 0f, _PICK_INFO_FADE_DURATION);
			_pSprite_PickEncouragement_First.QueueFade(fTime, _pSprite_PickEncouragement_First.GetFadeLevel(), 0f, _PICK_INFO_FADE_DURATION);
			_pSprite_PickEncouragement_Last.QueueFade(fTime, _pSprite_PickEncouragement_Last.GetFadeLevel(), 0f, _PICK_INFO_FADE_DURATION);

			for (int i = 0; i < _pSprite_TallyText.Length; i++)
			{
				_pSprite_TallyText[i].QueueChangeText(fTime, string.Empty);
			}
		}
		
		/// <summary>
		/// Holds an absolute time 6500 ms after the count-up ends, or 5 in insta mode, or 0 before
		/// the last pick.
		/// </summary>
		public float GetBonusEndTime()
		{
			return _fBonusEndTime;
		}

		// Private methods
		
		private bool WasClickInsideButton(int iButton, PhantomPoint pPoint)
		{
			bool bWasClickInsideButton = false;
			if (_pButtonArray[iButton].ClickIsInsideButton (pPoint))
			{
				bWasClickInsideButton = true;
			}
			return bWasClickInsideButton;
		}
		
		/// <summary>
		/// The chosen card flips colored with the picked prize in its layer 3, and the other card
		/// flips grey with the unpicked prize in its layer 2. The left card sits in master layer 0
		/// and the right card in layer 1. Returns the colored flip length as 1000 × end frame /
		/// frame rate, so end frame 45 at 30 fps gives 1500 ms. In insta mode it returns 0 at once.
		/// </summary>
		private float SetPrizeForPickedButton(int iPickedButton, float fTime)
		{
			if (_bInstaSpinsEnabled)
			{
				return 0f;
			}
			else
			{
				float iFrameRate = 0f;
				int iEndFrame = 0;
				// Reads _pPrize_Picked, which SetupNextPrizes replaces only after this method
				// returns.
				UpdateTallyForPickedPrize();
				
				if (iPickedButton == _BUTTON_LEFT)
				{
					SetFontSprite(_BUTTON_LEFT, _pPrize_Picked, true);
					((_pSprite_CardFlipColored[_BUTTON_LEFT].GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(3, _pSprite_PrizeText_Colored[_BUTTON_LEFT], false);
					SetFontSprite(_BUTTON_RIGHT, _pPrize_Unpicked, false);
					((_pSprite_CardFlipGrey[_BUTTON_RIGHT].GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(2, _pSprite_PrizeText_Grey[_BUTTON_RIGHT], false);
					((_pSprite_AECompMaster.GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(0, _pSprite_CardFlipColored[_BUTTON_LEFT], false);
					((_pSprite_AECompMaster.GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(1, _pSprite_CardFlipGrey[_BUTTON_RIGHT], false);
					_pSprite_CardFlipColored[_BUTTON_LEFT].QueueStartAnimation(fTime);
					_pSprite_CardFlipGrey[_BUTTON_RIGHT].QueueStartAnimation(fTime);
					
					iFrameRate = _pSprite_CardFlipColored[_BUTTON_LEFT].GetAnimatingTileMap().GetFrameRate();
    				iEndFrame = _pSprite_CardFlipColored[_BUTTON_LEFT].GetAnimatingTileMap().GetEndFrame();
				}
				else
				{
					SetFontSprite(_BUTTON_RIGHT, _pPrize_Picked, true);
					((_pSprite_CardFlipColored[_BUTTON_RIGHT].GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(3, _pSprite_PrizeText_Colored[_BUTTON_RIGHT], false);
					SetFontSprite(_BUTTON_LEFT, _pPrize_Unpicked, false);
					((_pSprite_CardFlipGrey[_BUTTON_LEFT].GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(2, _pSprite_PrizeText_Grey[_BUTTON_LEFT], false);
					((_pSprite_AECompMaster.GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(0, _pSprite_CardFlipGrey[_BUTTON_LEFT], false);
					((_pSprite_AECompMaster.GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(1, _pSprite_CardFlipColored[_BUTTON_RIGHT], false);
					_pSprite_CardFlipGrey[_BUTTON_LEFT].QueueStartAnimation(fTime);
					_pSprite_CardFlipColored[_BUTTON_RIGHT].QueueStartAnimation(fTime);
					
					iFrameRate = _pSprite_CardFlipColored[_BUTTON_RIGHT].GetAnimatingTileMap().GetFrameRate();
    				iEndFrame = _pSprite_CardFlipColored[_BUTTON_RIGHT].GetAnimatingTileMap().GetEndFrame();
				}
				return 1000f * iEndFrame / iFrameRate;
			}
		}
				
		/// <summary>
		/// Takes the next pair. Picking continues only when the second prize is not null, so a
		/// single leftover prize also ends the picking.
		/// </summary>
		private bool SetupNextPrizes()
		{
			bool bContinue = false;
			
			_pPrize_Picked = _pPickemPrizeList.GetNext();
			_pPrize_Unpicked = _pPickemPrizeList.GetNext();
			
			if (_pPrize_Unpicked != null)
			{
				bContinue = true;
			}
			
			return bContinue;
		}
		
		private void SetFontSprite(int iSide, PhantomPickemPrize pPrize, bool bWinningPick)
		{
			if (bWinningPick)
			{
				_pSprite_PrizeText_Colored[iSide].SetText(GetPrizeTextForPrize(pPrize));
				_pSprite_PrizeText_Colored[iSide].SetFadeLevel(1f);
			}
			else
			{
				_pSprite_PrizeText_Grey[iSide].SetText(GetPrizeTextForPrize(pPrize));
				_pSprite_PrizeText_Grey[iSide].SetFadeLevel(1f);
			}
		}
		
		/// <summary>
		/// Type 1 shows as a multiplier, so value 3 gives "3x". Type 0 shows as money from a penny
		/// value. Any other type gives an empty string. Both shown types carry the modifier for
		/// this bonus.
		/// </summary>
		private string GetPrizeTextForPrize(PhantomPickemPrize pPrize)
		{
			string sPrizeString = string.Empty;
			if (pPrize.iPrizeType == 1)
			{
				sPrizeString = GetModifierForPrize(pPrize.iPrizeType) +  pPrize.iPrizeValue.ToString() + "x";
			}
			else if (pPrize.iPrizeType == 0)
			{
				sPrizeString = GetModifierForPrize(pPrize.iPrizeType) + HydraUtil.GetMoneyStringFromPennies(pPrize.iPrizeValue, true, _iBetPerLine >= 100, false, 1);
			}
			return sPrizeString;
		}
		
		private string GetModifierForPrize(int iPrizeType)
		{
			// Marks with "+" the prize type that adds to the tally: multipliers when the bonus id
			// is 1, credits otherwise. This matches UpdateTallyForPickedPrize, where the other
			// type replaces the current value.
			string modifier = (_iBonusID == 1 ? iPrizeType == 1 : iPrizeType == 0) ? "+" : string.Empty;
			return modifier;
		}
		
		private void FadePickMessage(bool bFadeIn, float fTime)
		{
			// Uses the last-pick message only when exactly 4 picks are counted; the sprite fades
			// fully in or fully out over 250 ms.
			PhantomSprite pSprite = (_iNumberOfPicks == 4 ? _pSprite_PickEncouragement_Last : _pSprite_PickEncouragement_First);
			
			pSprite.QueueFade(fTime, bFadeIn ? 0 : 1, bFadeIn ? 1 : 0, _PICK_INFO_FADE_DURATION);
		}
		
		private void UpdateTallyForPickedPrize()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			// For bonus 1, multipliers add and credits replace; for any other bonus it is the
			// reverse. For example, bonus 1 at 1x with a 2x prize gives 3x, while another bonus at
			// 1x with a 2x prize gives 2x. Any prize type other than 1 counts as credit.
			if (_pPrize_Picked.iPrizeType == 1)
			{
				_iCurrentMulti = _iBonusID == 1 ? _iCurrentMulti + _pPrize_Picked.iPrizeValue : _pPrize_Picked.iPrizeValue;
				_pSprite_TallyText[_TALLY_MULTI].SetText(_iCurrentMulti.ToString() + "x");
				_pSprite_SoundController.QueuePlaySound(fTime, _pSample_MultiPick, false);
			}
			else
			{
				// Special condition for Train Tracks 
				// (Ding will now display the prize earned, overwrites the Biased line added earlier. 
				// Instead of bias then going back down to the new dinged amount)
				_iCurrentCredit = (_iBonusID == 1) ? _pPrize_Picked.iPrizeValue : _iCurrentCredit + _pPrize_Picked.iPrizeValue;
				_pSprite_TallyText[_TALLY_CREDIT].SetText(HydraUtil.GetMoneyStringFromPennies(_iCurrentCredit, true, _iBetPerLine >= 100, false, 1));
				_pSprite_SoundController.QueuePlaySound(fTime, _pSample_CreditPick, false);
			}
		}
		
		private void StartAccumulator(float fTime)
		{
			// The payout is credit times multiplier, so 500 pennies at 3x pays 1500.
			float fDuration = GetDurationForCountup(_iCurrentCredit * _iCurrentMulti);
			
			_pSprite_TallyText[_TALLY_TOTAL].SetText(HydraUtil.GetMoneyStringFromPennies(_iCurrentCredit * _iCurrentMulti, true, _iBetPerLine >= 100, false, 1));
			// The accumulator and celebrations both start counting after the 2000 ms display
			// pause, using the same duration and amount.
			_pCreditAccumulator.Add(_iCurrentCredit * _iCurrentMulti, fDuration, fTime + _PRIZE_DISPLAY_PAUSE_DURATION);
			
			_pSlotCelebrations.AddToAccumulator(fDuration, _iCurrentCredit*_iCurrentMulti, fTime + _PRIZE_DISPLAY_PAUSE_DURATION);
			
			
			_pSprite_Timer.QueueDummyAction(fTime, _PRIZE_DISPLAY_PAUSE_DURATION);
			
			// The looping count-up sound plays only for durations of at least 2000 ms, which means
			// the 3000, 4500 and 8000 tiers.
			if (fDuration >= _PRIZE_DISPLAY_PAUSE_DURATION)
			{
				_pSprite_SoundController.QueuePlaySound(fTime + _PRIZE_DISPLAY_PAUSE_DURATION, _pSample_Countup, true);
			}
			
			// End sounds are queued at fTime + pause + count-up, when the count-up has finished.
			fTime += fDuration + _PRIZE_DISPLAY_PAUSE_DURATION;
			
			_pSprite_SoundController.QueueStopSound(fTime, _pSample_Countup);
			_pSprite_SoundController.QueuePlaySound(fTime, _pSample_Stinger);
			_pSprite_SoundController.QueueStopSound(fTime, _pSample_MusicLoop);
			_pSprite_SoundController.QueuePlaySound(fTime, _pSample_MusicEnd);
			
			if (_bInstaSpinsEnabled)
			{
				_fBonusEndTime = 5f;
			}
			else
			{
				// The bonus ends 6500 ms after the end music starts.
				_fBonusEndTime = (fTime + 6500f);
			}
		}
		
		private float GetDurationForCountup(float winRatio)
		{
			if (_bInstaSpinsEnabled)
			{
				return 0f;
			}
			else
			{
				float fAccumTime = 0f;
				
				winRatio /= (_iBetPerLine * 20);
				
				if (winRatio < 1)
				{
					fAccumTime = 750f;
				}
				else if (winRatio >= 1 && winRatio < 3)
				{
					fAccumTime = 1500f;
				}
				else if (winRatio >= 3 && winRatio < 7)
				{
					fAccumTime = 3000f;
				}
				else if (winRatio >= 7 && winRatio < 15)
				{
					fAccumTime = 4500f;
				}
				else
				{
					fAccumTime = 8000f;
				}
				
				return fAccumTime;
			}
		}

		/// <summary>
		/// Builds both buttons from the asset map's card rects, plus one glow card, icon, colored
		/// card, grey card and prize text pair for each side. The three tally texts go into layers
		/// 1 to 3 of the tally composition.
		/// </summary>
		private void CreateBonusRound()
		{	
			_pSprite_SoundController = new PhantomSprite();
			_pSprite_Timer = new PhantomSprite();

			_pCreditAccumulator = new CreditAccumulator(new PhantomSprite());
			
			_pButtonArray = new MonopolyButton[_BUTTON_COUNT];
			_pButtonArray[_BUTTON_LEFT] = new MonopolyButton(_pAssetMap.GetElectricWaterButtonRect(_BUTTON_LEFT));
			_pButtonArray[_BUTTON_RIGHT] = new MonopolyButton(_pAssetMap.GetElectricWaterButtonRect(_BUTTON_RIGHT));
			
			_pSprite_AECompMaster = _pAssetMap.GetWaterElectricMasterAEComp();
			_pSprite_BonusName = _pAssetMap.GetWaterElectricBonusName(_iBonusID);
			_pSprite_PickEncouragement_First = _pAssetMap.GetPickMessage(_iBonusID);
			// The last-pick message is message 0, whatever the bonus id.
			_pSprite_PickEncouragement_Last = _pAssetMap.GetPickMessage(_TALLY_CREDIT);

			_pSprite_TallyText = new PhantomSprite[_TALLY_PART_COUNT];
			_pSprite_TallyText[_TALLY_CREDIT] = _pAssetMap.GetMultiFontColored(true);
			_pSprite_TallyText[_TALLY_MULTI] = _pAssetMap.GetMultiFontColored(true);
			_pSprite_TallyText[_TALLY_TOTAL] = _pAssetMap.GetMultiFontColored(true);
			_pSprite_TallyAEComp = _pAssetMap.GetWaterElectricTallyAEComp();
			((_pSprite_TallyAEComp.GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(1, _pSprite_TallyText[_TALLY_CREDIT], false);		
			((_pSprite_TallyAEComp.GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(2, _pSprite_TallyText[_TALLY_MULTI], false);
			((_pSprite_TallyAEComp.GetAnimatingTileMap() as AnimatingAEComposition)).ReplaceLayerWithPhantomSprite(3, _pSprite_TallyText[_TALLY_TOTAL], false);
			
			_pSprite_CardGlowBackground = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_CardGlowBackground[_BUTTON_LEFT] = _pAssetMap.GetCardPickGlowSprite();
			_pSprite_CardGlowBackground[_BUTTON_RIGHT] = _pAssetMap.GetCardPickGlowSprite();
			
			_pSprite_PickIcon = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PickIcon[_BUTTON_LEFT] = _pAssetMap.GetWaterWorksElectricCompanyIconSprite(_iBonusID);
			_pSprite_PickIcon[_BUTTON_RIGHT] = _pAssetMap.GetWaterWorksElectricCompanyIconSprite(_iBonusID);
			
			_pSprite_CardFlipColored = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_CardFlipColored[_BUTTON_LEFT] = _pAssetMap.GetCardPickColored();
			_pSprite_CardFlipColored[_BUTTON_RIGHT] = _pAssetMap.GetCardPickColored();
			
			_pSprite_CardFlipGrey = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_CardFlipGrey[_BUTTON_LEFT] = _pAssetMap.GetCardPickGrey();
			_pSprite_CardFlipGrey[_BUTTON_RIGHT] = _pAssetMap.GetCardPickGrey();
			
			_pSprite_PrizeText_Colored = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PrizeText_Colored[_BUTTON_LEFT] = _pAssetMap.GetMultiFontColored(true);
			_pSprite_PrizeText_Colored[_BUTTON_RIGHT] = _pAssetMap.GetMultiFontColored(true);
			
			_pSprite_PrizeText_Grey = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PrizeText_Grey[_BUTTON_LEFT] = _pAssetMap.GetMultiFontGrey(true);
			_pSprite_PrizeText_Grey[_BUTTON_RIGHT] = _pAssetMap.GetMultiFontGrey(true);
			
			// Pickem music indices 0 to 3 serve as credit pick, multiplier pick, end music and
			// loop.
			_pSample_CreditPick = _pAssetMap.GetMoveFeaturePickemMusics(0);
			_pSample_MultiPick = _pAssetMap.GetMoveFeaturePickemMusics(1);
			_pSample_MusicEnd = _pAssetMap.GetMoveFeaturePickemMusics(2);
			_pSample_MusicLoop = _pAssetMap.GetMoveFeaturePickemMusics(3);

			_pSample_PickACardIntro = _pAssetMap.GetPickACardForUtility(_iBonusID);
			
			_pSampleArray_KeepPicking = _pAssetMap.GetKeepPickingSamples();
			
			_pSample_Countup = _pAssetMap.GetNonFSBonusBangupSound();
			_pSample_Stinger = _pAssetMap.GetNonFSBonusStingerSound();
		}
		
		public void EnteringWaitForPick()
		{
		}
		
		/// <summary>
		/// Clearing the sound queue drops the stop, stinger and end-music actions queued by
		/// StartAccumulator, so they are carried out here directly. Both accumulators first pay out
		/// what remains. Returns the length of the end music.
		/// </summary>
		public float SkipPayout()
		{
			_pSprite_SoundController.ClearActionsQueue();
			_pCreditAccumulator.AwardRemainingCredits();
			_pSlotCelebrations.AwardRemainingCredits();
			if (_pSample_Countup.IsPlaying())
			{
				_pSample_Countup.Stop();
				_pSample_Stinger.Play();
			}
			_pSample_MusicLoop.Stop();
			if (!_pSample_MusicEnd.IsPlaying())
			{
				_pSample_MusicEnd.Play();
			}
			
			_pSample_MusicEnd.Play();
			return _pSample_MusicEnd.GetSampleLength();
		}
	}
}
