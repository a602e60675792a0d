using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	/// <summary>
	/// The game board shown over the reels: 40 spaces in four zones of ten (one per party train,
	/// with the railroads at 0, 10, 20 and 30). It moves the train token space by space, wrapping
	/// past space 39, shows the dice and the card of the space landed on, and works out the
	/// credits a move feature pays for its landing space from the math model.
	/// </summary>
	public class MonopolyPartyTrainBoard
	{
		private const int _NUMBER_OF_SPACES = 40;
		private const int _SPACES_PER_ZONE = 10;
		private const int _NUMBER_OF_ZONES = 4;
		/// <summary>
		/// Index of the board composition that shows all four train colours (used outside free spins).
		/// </summary>
		private const int _BOARD_ALL_TRAINS = 4;

		private const int _SAMPLE_TRANSITION = 0;
		private const int _SAMPLE_SPACE_MOVE = 1;

		/// <summary>
		/// Times here are milliseconds, matching PhantomGetTimeMS.
		/// </summary>
		private const float _FADE_DURATION = 250f;
		private const float _MOVE_DURATION_PER_SPACE = 200f;
		private const float _CARD_DISPLAY_DURATION = 1500f;

		private MonopolyPartyTrainAssetMap _pAssetMap;
		private MonopolyPartyTrainMathModel _pMathModel;
		private bool _bInstaSpinsEnabled;

		private int _iCurrentProperty;
		private bool _bIsUpgraded;
		private bool _bDoingFreeSpins;
		private bool _bIsShowing;
		private long _lPropertyWinnings;

		private Dictionary<int, PhantomPoint> _pDictionary_Spots;
		private Dictionary<int, PhantomSample> _pDictionary_PropertyNames;
		private Dictionary<int, PhantomSprite> _pDictionary_PropertyCards;

		private PhantomSprite[][] _pSpriteArray_Panels;
		private PhantomSprite[] _pSpriteArray_Boards;
		private PhantomSprite[] _pSpriteArray_Trains;
		private PhantomSprite[] _pSpriteArray_IntrosFS;
		private PhantomSprite _pSprite_CurrentCard;
		private PhantomSprite _pSprite_RollMoveCard;
		private PhantomSprite _pSprite_MovementAmount;
		private PhantomSprite _pSprite_TotalWinnings;
		private PhantomSprite[] _pSpriteArray_Dice;
		private PhantomSprite _pSprite_SoundController;

		private PhantomSample[] _pSampleArray_Board;

		public MonopolyPartyTrainBoard(MonopolyPartyTrainAssetMap pAssetMap, MonopolyPartyTrainMathModel pMathModel, bool bInstaSpinning)
		{
			_pAssetMap = pAssetMap;
			_pMathModel = pMathModel;
			_bInstaSpinsEnabled = bInstaSpinning;

			_iCurrentProperty = 0;
			_lPropertyWinnings = 0;

			CreateBoard();
		}

		/// <summary>
		/// The space the token stands on, 0–39.
		/// </summary>
		public int CurrentProperty
		{
			get { return _iCurrentProperty; }
			set
			{
				_iCurrentProperty = value % _NUMBER_OF_SPACES;
				PlaceToken();
			}
		}

		/// <summary>
		/// Set during free spins once the board is upgraded; the math model then reads the upgraded
		/// free spins table and the B panels are shown.
		/// </summary>
		public bool IsUpgraded
		{
			get { return _bIsUpgraded; }
			set { _bIsUpgraded = value; }
		}

		/// <summary>
		/// While set the board shows only the train of the current zone.
		/// </summary>
		public bool DoingFreeSpins
		{
			get { return _bDoingFreeSpins; }
			set { _bDoingFreeSpins = value; }
		}

		public bool IsShowing
		{
			get { return _bIsShowing; }
		}

		/// <summary>
		/// Credits paid by the last GoToSpot, already scaled by bet per line; zero when the landing
		/// space pays nothing.
		/// </summary>
		public long PropertyWinnings
		{
			get { return _lPropertyWinnings; }
		}

		/// <summary>
		/// Length of the spoken name of the current space, so callers can wait for it to finish.
		/// </summary>
		public float VoiceoverLengthForCurrentSpot
		{
			get
			{
				PhantomSample pSample_Name;
				if (_bInstaSpinsEnabled || !_pDictionary_PropertyNames.TryGetValue(_iCurrentProperty, out pSample_Name) || pSample_Name == null)
				{
					return 0f;
				}
				return pSample_Name.GetSampleLength();
			}
		}

		/// <summary>
		/// Zone 0–3 of the current space; it picks the party train of the free spins.
		/// </summary>
		public int GetCurrentZone()
		{
			return (_iCurrentProperty / _SPACES_PER_ZONE) % _NUMBER_OF_ZONES;
		}

		/// <summary>
		/// Fades the board in and returns the time it takes.
		/// </summary>
		public float ShowBoard(float fTime)
		{
			_bIsShowing = true;
			PlaceToken();

			float fDuration = _bInstaSpinsEnabled ? 0f : _FADE_DURATION;
			GetCurrentBoard().QueueFade(fTime, 0f, 1f, fDuration);
			GetCurrentBoard().QueueStartAnimation(fTime);
			GetCurrentTrain().QueueFade(fTime, 0f, 1f, fDuration);
			foreach (PhantomSprite pSprite_Panel in GetCurrentPanels())
			{
				pSprite_Panel.QueueFade(fTime, 0f, 1f, fDuration);
			}
			_pSprite_SoundController.QueuePlaySound(fTime, _pSampleArray_Board[_SAMPLE_TRANSITION]);

			return fDuration;
		}

		/// <summary>
		/// Shows the board for free spins. With bIntro the train transition of the current zone plays
		/// first and its length is added to the returned time.
		/// </summary>
		public float ShowBoardForFS(float fTime, bool bIntro)
		{
			float fIntroDuration = 0f;
			if (bIntro && !_bInstaSpinsEnabled)
			{
				PhantomSprite pSprite_Intro = _pSpriteArray_IntrosFS[GetCurrentZone()];
				AnimatingAEComposition aeComp = pSprite_Intro.GetAnimatingTileMap() as AnimatingAEComposition;
				fIntroDuration = (aeComp.GetEndFrame() * 1000.0f) / aeComp.GetFrameRate();
				pSprite_Intro.QueueFade(fTime, 0f, 1f, 0f);
				pSprite_Intro.QueueStartAnimation(fTime);
				pSprite_Intro.QueueFade(fTime + fIntroDuration, 1f, 0f, 0f);
			}
			return fIntroDuration + ShowBoard(fTime + fIntroDuration);
		}

		/// <summary>
		/// Fades the board, its dice and move card out.
		/// </summary>
		public float HideBoard(float fTime)
		{
			_bIsShowing = false;

			float fDuration = _bInstaSpinsEnabled ? 0f : _FADE_DURATION;
			foreach (PhantomSprite pSprite_Board in _pSpriteArray_Boards)
			{
				pSprite_Board.QueueFade(fTime, pSprite_Board.GetFadeLevel(), 0f, fDuration);
			}
			foreach (PhantomSprite pSprite_Train in _pSpriteArray_Trains)
			{
				pSprite_Train.QueueFade(fTime, pSprite_Train.GetFadeLevel(), 0f, fDuration);
			}
			foreach (PhantomSprite[] pSpriteArray_Row in _pSpriteArray_Panels)
			{
				foreach (PhantomSprite pSprite_Panel in pSpriteArray_Row)
				{
					pSprite_Panel.QueueFade(fTime, pSprite_Panel.GetFadeLevel(), 0f, fDuration);
				}
			}
			_pSprite_RollMoveCard.QueueFade(fTime, _pSprite_RollMoveCard.GetFadeLevel(), 0f, fDuration);
			_pSprite_MovementAmount.QueueFade(fTime, _pSprite_MovementAmount.GetFadeLevel(), 0f, fDuration);
			foreach (PhantomSprite pSprite_Die in _pSpriteArray_Dice)
			{
				if (pSprite_Die != null)
				{
					pSprite_Die.QueueFade(fTime, pSprite_Die.GetFadeLevel(), 0f, fDuration);
				}
			}

			return fDuration;
		}

		/// <summary>
		/// Leaves free spins: hides the board and clears the free spins look.
		/// </summary>
		public float HideBoardForFS(float fTime)
		{
			float fDuration = HideBoard(fTime);
			PerformOutro(fTime);
			return fDuration;
		}

		/// <summary>
		/// Fades out the card of the space landed on and its winnings.
		/// </summary>
		public void PerformOutro(float fTime)
		{
			float fDuration = _bInstaSpinsEnabled ? 0f : _FADE_DURATION;
			if (_pSprite_CurrentCard != null)
			{
				_pSprite_CurrentCard.QueueFade(fTime, _pSprite_CurrentCard.GetFadeLevel(), 0f, fDuration);
			}
			_pSprite_TotalWinnings.QueueFade(fTime, _pSprite_TotalWinnings.GetFadeLevel(), 0f, fDuration);
		}

		/// <summary>
		/// Moves the token iSpaces forward, one space at a time, wrapping past space 39, and returns
		/// the time the move takes. With dice results (iRollNumber of 0 or more) the two dice and the
		/// number of spaces are shown first.
		/// </summary>
		public float MoveSpaces(int iSpaces, int iRollNumber, int[] iDiceResults, float fTime)
		{
			float fStartTime = fTime;

			if (iRollNumber >= 0 && iDiceResults != null && !_bInstaSpinsEnabled)
			{
				for (int iSide = 0; iSide < iDiceResults.Length && iSide < _pSpriteArray_Dice.Length; iSide++)
				{
					_pSpriteArray_Dice[iSide] = _pAssetMap.GetDiceForResult(iDiceResults[iSide], iSide);
					_pSpriteArray_Dice[iSide].QueueFade(fTime, 0f, 1f, _FADE_DURATION);
				}
				_pSprite_RollMoveCard.QueueFade(fTime, 0f, 1f, _FADE_DURATION);
				_pSprite_MovementAmount.QueueChangeText(fTime, iSpaces.ToString());
				_pSprite_MovementAmount.QueueFade(fTime, 0f, 1f, _FADE_DURATION);
				fTime += _FADE_DURATION;
			}

			HideCurrentCard(fTime);
			fTime = QueueTokenSteps(iSpaces, fTime);

			return fTime - fStartTime;
		}

		/// <summary>
		/// Moves the token forward to iSpot and works out what the landing pays: the math model's
		/// move value for that space times bet per line, or nothing. Returns the time it takes.
		/// </summary>
		public float GoToSpot(int iSpot, long betPerLine, float fTime)
		{
			float fStartTime = fTime;

			int iSpaces = iSpot - _iCurrentProperty;
			if (iSpaces < 0)
			{
				iSpaces += _NUMBER_OF_SPACES;
			}

			int iCredits = _pMathModel.GetCreditsAwardedFromMove(iSpot);
			_lPropertyWinnings = (iCredits > 0) ? iCredits * betPerLine : 0;

			HideCurrentCard(fTime);
			fTime = QueueTokenSteps(iSpaces, fTime);

			if (_lPropertyWinnings > 0 && !_bInstaSpinsEnabled)
			{
				_pSprite_TotalWinnings.QueueChangeText(fTime, HydraUtil.GetMoneyStringFromPennies(_lPropertyWinnings, true, false, (betPerLine >= 100), 1));
				_pSprite_TotalWinnings.QueueFade(fTime, 0f, 1f, _FADE_DURATION);
				fTime += _CARD_DISPLAY_DURATION;
			}

			return fTime - fStartTime;
		}

		public void UpdateBoardGraphicsBelowReels()
		{
			foreach (PhantomSprite[] pSpriteArray_Row in _pSpriteArray_Panels)
			{
				foreach (PhantomSprite pSprite_Panel in pSpriteArray_Row)
				{
					pSprite_Panel.Update();
				}
			}
		}

		public void DrawBoardGraphicsBelowReels()
		{
			foreach (PhantomSprite pSprite_Panel in GetCurrentPanels())
			{
				pSprite_Panel.Draw();
			}
		}

		public void UpdateBoardGraphics()
		{
			_pSprite_SoundController.Update();
			foreach (PhantomSprite pSprite_Board in _pSpriteArray_Boards)
			{
				pSprite_Board.Update();
			}
			foreach (PhantomSprite pSprite_Train in _pSpriteArray_Trains)
			{
				pSprite_Train.Update();
			}
			foreach (PhantomSprite pSprite_Intro in _pSpriteArray_IntrosFS)
			{
				pSprite_Intro.Update();
			}
			foreach (PhantomSprite pSprite_Die in _pSpriteArray_Dice)
			{
				if (pSprite_Die != null)
				{
					pSprite_Die.Update();
				}
			}
			if (_pSprite_CurrentCard != null)
			{
				_pSprite_CurrentCard.Update();
			}
			_pSprite_RollMoveCard.Update();
			_pSprite_MovementAmount.Update();
			_pSprite_TotalWinnings.Update();
		}

		public void DrawBoardGraphics()
		{
			GetCurrentBoard().Draw();
			GetCurrentTrain().Draw();
			if (_bDoingFreeSpins)
			{
				_pSpriteArray_IntrosFS[GetCurrentZone()].Draw();
			}
			_pSprite_RollMoveCard.Draw();
			_pSprite_MovementAmount.Draw();
			foreach (PhantomSprite pSprite_Die in _pSpriteArray_Dice)
			{
				if (pSprite_Die != null)
				{
					pSprite_Die.Draw();
				}
			}
			if (_pSprite_CurrentCard != null)
			{
				_pSprite_CurrentCard.Draw();
			}
			_pSprite_TotalWinnings.Draw();
		}

		/// <summary>
		/// Queues one move per space for the token, sets the new current space, then shows its card
		/// and speaks its name. Returns the time the last step ends.
		/// </summary>
		private float QueueTokenSteps(int iSpaces, float fTime)
		{
			PhantomSprite pSprite_Train = GetCurrentTrain();
			int iSpace = _iCurrentProperty;

			for (int i = 0; i < iSpaces; i++)
			{
				iSpace = (iSpace + 1) % _NUMBER_OF_SPACES;
				if (!_bInstaSpinsEnabled)
				{
					pSprite_Train.QueueMove(fTime, _pDictionary_Spots[iSpace], _MOVE_DURATION_PER_SPACE);
					_pSprite_SoundController.QueuePlaySound(fTime, _pSampleArray_Board[_SAMPLE_SPACE_MOVE]);
					fTime += _MOVE_DURATION_PER_SPACE;
				}
			}

			_iCurrentProperty = iSpace;
			if (_bInstaSpinsEnabled)
			{
				PlaceToken();
				return fTime;
			}

			_pDictionary_PropertyCards.TryGetValue(_iCurrentProperty, out _pSprite_CurrentCard);
			if (_pSprite_CurrentCard != null)
			{
				_pSprite_CurrentCard.QueueFade(fTime, 0f, 1f, _FADE_DURATION);
				_pSprite_CurrentCard.QueueStartAnimation(fTime);
			}

			PhantomSample pSample_Name;
			if (_pDictionary_PropertyNames.TryGetValue(_iCurrentProperty, out pSample_Name) && pSample_Name != null)
			{
				_pSprite_SoundController.QueuePlaySound(fTime, pSample_Name);
			}

			return fTime + _FADE_DURATION;
		}

		private void HideCurrentCard(float fTime)
		{
			if (_pSprite_CurrentCard != null)
			{
				_pSprite_CurrentCard.QueueFade(fTime, _pSprite_CurrentCard.GetFadeLevel(), 0f, 0f);
			}
		}

		/// <summary>
		/// Puts every train on the current space at once.
		/// </summary>
		private void PlaceToken()
		{
			foreach (PhantomSprite pSprite_Train in _pSpriteArray_Trains)
			{
				pSprite_Train.SetMidPosition(_pDictionary_Spots[_iCurrentProperty]);
			}
		}

		private PhantomSprite GetCurrentBoard()
		{
			return _bDoingFreeSpins ? _pSpriteArray_Boards[GetCurrentZone()] : _pSpriteArray_Boards[_BOARD_ALL_TRAINS];
		}

		private PhantomSprite GetCurrentTrain()
		{
			return _pSpriteArray_Trains[GetCurrentZone()];
		}

		private PhantomSprite[] GetCurrentPanels()
		{
			return _pSpriteArray_Panels[_bIsUpgraded ? 1 : 0];
		}

		private void CreateBoard()
		{
			_pDictionary_Spots = _pAssetMap.GetSpotDictionary();
			_pDictionary_PropertyNames = _pAssetMap.GetPropertyNameDictionary();
			_pDictionary_PropertyCards = _pAssetMap.GetPropertyCardDictionary();

			_pSpriteArray_Panels = _pAssetMap.GetBoardPanels();
			_pSpriteArray_Boards = _pAssetMap.GetBoardAEComps();
			_pSpriteArray_Trains = _pAssetMap.GetTrains();
			_pSpriteArray_IntrosFS = _pAssetMap.GetBoardIntrosFS();
			_pSprite_RollMoveCard = _pAssetMap.GetRollMoveCard();
			_pSprite_RollMoveCard.SetFadeLevel(0f);
			_pSprite_MovementAmount = _pAssetMap.GetMovementAmountFontSprite();
			_pSprite_TotalWinnings = _pAssetMap.GetBoardGBCardTotalWinningsFont();
			_pSpriteArray_Dice = new PhantomSprite[2];

			_pSampleArray_Board = _pAssetMap.GetMonopolyBoardSamples();
			_pSprite_SoundController = new PhantomSprite();

			foreach (PhantomSprite pSprite_Train in _pSpriteArray_Trains)
			{
				pSprite_Train.SetFadeLevel(0f);
			}
			foreach (PhantomSprite pSprite_Card in _pDictionary_PropertyCards.Values)
			{
				pSprite_Card.SetFadeLevel(0f);
			}
			PlaceToken();
		}
	}
}
