namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	/// <summary>
	/// Visuals of the free spins character pick: the party train's character stands over six
	/// hidden prizes; one pick reveals the prize in colour at the clicked spot and the five missed
	/// ones in grey at the others. Driven by MonopolyPickUntilBonus (bonus 13, six prizes a pick).
	/// </summary>
	public class MonopolyPartyTrainCharacterPickem : IMonopolyPickemMediaController
	{
		private const int _BUTTON_COUNT = 6;

		/// <summary>
		/// Times here are milliseconds, matching PhantomGetTimeMS.
		/// </summary>
		private const float _FADE_DURATION = 250f;
		private const float _REVEAL_OTHERS_DELAY = 750f;
		private const float _PRIZE_DISPLAY_PAUSE_DURATION = 2000f;

		private int _iTrainID;
		private bool _bInstaSpinsEnabled;
		private float _fBonusEndTime;

		private MonopolyPartyTrainAssetMap _pAssetMap;
		private MonopolyButton[] _pButtonArray;
		private PhantomRect[] _pRectArray_Buttons;
		private PhantomPickemPrizeList _pPickemPrizeList;

		private PhantomSprite _pSprite_Character;
		private PhantomSprite _pSprite_Title;
		private PhantomSprite _pSprite_Glow;
		private PhantomSprite _pSprite_PickedParticle;
		private PhantomSprite[] _pSpriteArray_Prizes;

		public MonopolyPartyTrainCharacterPickem(MonopolyPartyTrainAssetMap pAssetMap, MonopolyPartyTrainMathModel pMathModel, int iTrainID, bool bInstaSpinning)
		{
			_pAssetMap = pAssetMap;
			_iTrainID = iTrainID;
			_bInstaSpinsEnabled = bInstaSpinning;
			CreateBonusRound();
		}

		/// <summary>
		/// The cursor of the list already stands past the total winnings, so the next entries are the
		/// picked prize and then the missed ones.
		/// </summary>
		public void InitializePrizeList(PhantomPickemPrizeList pickPrizeList, long iBetPerLine)
		{
			_pPickemPrizeList = pickPrizeList;
			_fBonusEndTime = PhantomUtil.PhantomGetTimeMS();
		}

		public float PerformIntroAnimation(float fTime)
		{
			if (_bInstaSpinsEnabled)
			{
				return 0f;
			}

			_pSprite_Character.QueueFade(fTime, 0f, 1f, _FADE_DURATION);
			_pSprite_Title.QueueFade(fTime, 0f, 1f, _FADE_DURATION);
			return _FADE_DURATION;
		}

		public bool IsClickInsideButton(PhantomPoint pPoint)
		{
			return GetButtonAt(pPoint) >= 0;
		}

		/// <summary>
		/// Shows the picked prize at the clicked spot (the first spot when the point is on none), then
		/// the missed prizes at the other spots, and returns how long that takes.
		/// </summary>
		public float PerformClick(PhantomPoint pPoint_ClickPoint, float fTime)
		{
			float fStartTime = fTime;
			int iPicked = GetButtonAt(pPoint_ClickPoint);
			if (iPicked < 0)
			{
				iPicked = 0;
			}

			PhantomPickemPrize pPrize = _pPickemPrizeList.GetNext();
			_pSpriteArray_Prizes[iPicked] = CreatePrizeSprite(pPrize, true, iPicked);
			_pSpriteArray_Prizes[iPicked].QueueFade(fTime, 0f, 1f, _FADE_DURATION);
			_pSpriteArray_Prizes[iPicked].QueueStartAnimation(fTime);

			_pSprite_Glow.SetMidPosition(GetButtonMidPoint(iPicked));
			_pSprite_Glow.QueueFade(fTime, 0f, 1f, _FADE_DURATION);
			_pSprite_Glow.QueueStartAnimation(fTime);
			_pSprite_PickedParticle.SetMidPosition(GetButtonMidPoint(iPicked));
			_pSprite_PickedParticle.QueueStartAnimation(fTime);

			fTime += _REVEAL_OTHERS_DELAY;
			for (int i = 0; i < _BUTTON_COUNT; i++)
			{
				if (i == iPicked)
				{
					continue;
				}
				pPrize = _pPickemPrizeList.GetNext();
				if (pPrize == null)
				{
					break;
				}
				_pSpriteArray_Prizes[i] = CreatePrizeSprite(pPrize, false, i);
				_pSpriteArray_Prizes[i].QueueFade(fTime, 0f, 1f, _FADE_DURATION);
			}

			fTime += _FADE_DURATION + _PRIZE_DISPLAY_PAUSE_DURATION;
			_fBonusEndTime = fTime;
			return fTime - fStartTime;
		}

		public void ResetForNewPick()
		{
			for (int i = 0; i < _pSpriteArray_Prizes.Length; i++)
			{
				_pSpriteArray_Prizes[i] = null;
			}
			_pSprite_Glow.SetFadeLevel(0f);
		}

		public void EnteringWaitForPick()
		{
			_pSprite_Character.SetFadeLevel(1f);
			_pSprite_Title.SetFadeLevel(1f);
		}

		public void Update()
		{
			_pSprite_Character.Update();
			_pSprite_Title.Update();
			_pSprite_Glow.Update();
			_pSprite_PickedParticle.Update();
			foreach (PhantomSprite pSprite_Prize in _pSpriteArray_Prizes)
			{
				if (pSprite_Prize != null)
				{
					pSprite_Prize.Update();
				}
			}
		}

		public void Draw()
		{
			_pSprite_Character.Draw();
			_pSprite_Title.Draw();
			_pSprite_Glow.Draw();
			foreach (PhantomSprite pSprite_Prize in _pSpriteArray_Prizes)
			{
				if (pSprite_Prize != null)
				{
					pSprite_Prize.Draw();
				}
			}
			_pSprite_PickedParticle.Draw();
		}

		public void EndBonus()
		{
			ResetForNewPick();
			_pSprite_Character.SetFadeLevel(0f);
			_pSprite_Title.SetFadeLevel(0f);
		}

		/// <summary>
		/// There is no count-up to cut short, so nothing is skipped.
		/// </summary>
		public float SkipPayout()
		{
			return 0f;
		}

		public float GetBonusEndTime()
		{
			return _fBonusEndTime;
		}

		private int GetButtonAt(PhantomPoint pPoint)
		{
			for (int i = 0; i < _pButtonArray.Length; i++)
			{
				if (_pButtonArray[i].ClickIsInsideButton(pPoint))
				{
					return i;
				}
			}
			return -1;
		}

		private PhantomPoint GetButtonMidPoint(int iButton)
		{
			PhantomRect pRect = _pRectArray_Buttons[iButton];
			return new PhantomPoint(pRect.x + (pRect.w * 0.5f), pRect.y + (pRect.h * 0.5f));
		}

		private PhantomSprite CreatePrizeSprite(PhantomPickemPrize pPrize, bool bPicked, int iButton)
		{
			PhantomSprite pSprite_Prize = _pAssetMap.GetCharacterPickemPrize(pPrize.iPrizeType, pPrize.iPrizeValue, bPicked);
			pSprite_Prize.SetMidPosition(GetButtonMidPoint(iButton));
			pSprite_Prize.SetFadeLevel(0f);
			return pSprite_Prize;
		}

		private void CreateBonusRound()
		{
			_pRectArray_Buttons = _pAssetMap.GetCharacterPickemButtonRects();
			_pButtonArray = new MonopolyButton[_pRectArray_Buttons.Length];
			for (int i = 0; i < _pButtonArray.Length; i++)
			{
				_pButtonArray[i] = new MonopolyButton(_pRectArray_Buttons[i]);
			}

			_pSprite_Character = _pAssetMap.GetCharacterPickemAEComp(_iTrainID);
			_pSprite_Character.SetFadeLevel(0f);
			_pSprite_Title = _pAssetMap.GetPickACharacterTitle();
			_pSprite_Title.SetFadeLevel(0f);
			_pSprite_Glow = _pAssetMap.GetCharacterPickemGlow();
			_pSprite_Glow.SetFadeLevel(0f);
			_pSprite_PickedParticle = _pAssetMap.GetPickedParticle();
			_pSpriteArray_Prizes = new PhantomSprite[_BUTTON_COUNT];
		}
	}
}
