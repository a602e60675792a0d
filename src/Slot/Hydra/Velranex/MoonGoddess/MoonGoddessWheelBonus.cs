/*
 * Runs the prize wheel as a timed state machine. ActivateBonusRound takes the prize, the bets and
 * the target stop, builds one tile per stop from the math model's prize types, and enters the
 * intro. Each UpdateLogic call compares elapsed time with the state's duration and moves through
 * intro, spin and prize display. UpdateGraphics advances the sprites' queued fades and sounds, and
 * DrawGraphics paints the strip around the current position. The strip position is a float in
 * stops, eased by GetWheelPosition, and the stop under the pointer is its rounded value. Insta
 * spins skip every wait and every fade.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MoonGoddess
{
	/// <summary>
	/// The prize wheel the moon scatter starts: one tile a wheel stop, each showing the bonus
	/// symbol of its prize type (0 to 4 the jackpots from Maxi down to Mini, 5 credits times the
	/// total bet, 6 free games) and its prize value. ActivateBonusRound brings it in, spins the
	/// tiles past the pointer bar to the chosen stop and shows the prize; UpdateLogic reports -1
	/// once the round is over.
	/// </summary>
	public class MoonGoddessWheelBonus
	{
		public const int STATE_FINISHED = -1;
		public const int STATE_INTRO = 0;
		public const int STATE_SPINNING = 1;
		public const int STATE_SHOWING_PRIZE = 2;

		protected const int PRIZE_TYPE_CREDITS = 5;
		protected const int PRIZE_TYPE_FREE_GAMES = 6;

		/// <summary>
		/// State lengths in ms; with insta spins none of them is waited for.
		/// </summary>
		protected const float fIntroDuration = 1500.0f;
		protected const float fSpinDuration = 4000.0f;
		protected const float fPrizeDuration = 2500.0f;
		/// <summary>Whole turns of the tile strip before it eases into the stop.</summary>
		protected const int iSpinTurns = 2;
		/// <summary>Tiles shown above and below the one under the pointer.</summary>
		protected const int iVisibleTilesEachSide = 2;

		protected MoonGoddessAssetMap assetMap_MoonGoddess;
		protected PhantomMathModel mathModel;
		protected DecoratedHydraSymbol[] pSymbols_Bonus;
		protected DecoratedHydraSymbol[] pSymbols_WheelTiles;

		/// <summary>
		/// Not drawn; it only carries the queued sounds.
		/// </summary>
		protected PhantomSprite pSprite_Timer = new PhantomSprite();
		protected PhantomSprite pSprite_WheelBar = new PhantomSprite();
		protected PhantomSprite pSprite_WheelPointer = new PhantomSprite();
		protected PhantomSprite pSprite_SpinTheWheel;
		protected PhantomSprite pSprite_PrizeText = new PhantomSprite();

		/// <summary>
		/// Starts finished, so IsActive is false and nothing draws until a round is activated.
		/// </summary>
		protected int iState = STATE_FINISHED;
		protected int iWheelStop;
		/// <summary>
		/// Stop the strip starts from, which is the previous round's stop.
		/// </summary>
		protected int iStartStop;
		protected float fStateStartTime;
		/// <summary>
		/// Strip position in stops, from 0 up to the stop count; a whole number puts that tile
		/// centred under the pointer.
		/// </summary>
		protected float fWheelPosition;
		protected long lWinAmount;
		protected long lTotalBet;
		protected long lBetPerLine;
		protected bool bInstaSpins;
		protected PhantomPoint pPoint_WheelMid = new PhantomPoint(0.5f, 0.5f);
		/// <summary>
		/// Spacing between tile centres, set by BuildWheelTiles.
		/// </summary>
		protected float fTileHeight;

		public MoonGoddessWheelBonus(MoonGoddessAssetMap pAssetMap, PhantomMathModel pMathModel, DecoratedHydraSymbol[] pBonusSymbols)
		{
			assetMap_MoonGoddess = pAssetMap;
			mathModel = pMathModel;
			pSymbols_Bonus = pBonusSymbols;

			// Missing art leaves the sprite empty but still placed and hidden.
			if (assetMap_MoonGoddess.pTexture_WheelBar != null)
			{
				pSprite_WheelBar.CreateFromPhantomTexture(assetMap_MoonGoddess.pTexture_WheelBar);
			}
			pSprite_WheelBar.SetMidPosition(pPoint_WheelMid);
			pSprite_WheelBar.SetFadeLevel(0.0f);

			if (assetMap_MoonGoddess.pAnim_WheelPointer != null)
			{
				pSprite_WheelPointer.CreateFromAnimatingTileMap(assetMap_MoonGoddess.pAnim_WheelPointer);
			}
			pSprite_WheelPointer.SetMidPosition(pPoint_WheelMid);
			pSprite_WheelPointer.SetFadeLevel(0.0f);

			pSprite_SpinTheWheel = assetMap_MoonGoddess.ae_SpinTheWheel != null
				? PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_MoonGoddess.ae_SpinTheWheel, pPoint_WheelMid, 1.0f)
				: new PhantomSprite();
			pSprite_SpinTheWheel.SetFadeLevel(0.0f);

			pSprite_PrizeText.CreateFromText(string.Empty, assetMap_MoonGoddess.pFont_Wheel);
			pSprite_PrizeText.SetMidPositionXY(0.5f, 0.8f);
			pSprite_PrizeText.SetFadeLevel(0.0f);
		}

		protected MoonGoddessMathModel GetMathModel()
		{
			return mathModel as MoonGoddessMathModel;
		}

		public int GetNumberOfStops()
		{
			return GetMathModel().GetWheelProbs().Length;
		}

		/// <summary>
		/// The text a tile shows: its prize value in credits, free games or nothing for a jackpot,
		/// whose tile art names it.
		/// </summary>
		public string GetPrizeText(int iStop)
		{
			// lTotalBet and lBetPerLine must already be set, as ActivateBonusRound does before
			// building tiles. For prize type 5 with value 10 at a total bet of 200, the text is
			// the abbreviated money string of 2000 pennies; type 6 with value 8 shows 8.
			int iType = GetMathModel().GetWheelProbs()[iStop];
			int iValue = GetMathModel().GetWheelPrizeValue(iStop);
			if (iType == PRIZE_TYPE_CREDITS)
			{
				return PhantomUtil.GetAbbreviatedMoneyStringFromPennies(iValue * lTotalBet, lBetPerLine >= 100, lBetPerLine < 100);
			}
			if (iType == PRIZE_TYPE_FREE_GAMES)
			{
				return iValue.ToString();
			}
			return string.Empty;
		}

		protected virtual void BuildWheelTiles()
		{
			int[] iPrizeTypes = GetMathModel().GetWheelProbs();
			pSymbols_WheelTiles = new DecoratedHydraSymbol[iPrizeTypes.Length];
			for (int i = 0; i < iPrizeTypes.Length; i++)
			{
				// A prize type outside the bonus symbol array falls back to the last bonus symbol.
				int iType = iPrizeTypes[i] >= 0 && iPrizeTypes[i] < pSymbols_Bonus.Length ? iPrizeTypes[i] : pSymbols_Bonus.Length - 1;
				// Each tile is a clone of its type's symbol, given its own text.
				pSymbols_WheelTiles[i] = pSymbols_Bonus[iType].Clone(true) as DecoratedHydraSymbol;
				pSymbols_WheelTiles[i].SetText(GetPrizeText(i));
			}
			// Tile spacing is the height of rect 44 in the game's coordinate list.
			fTileHeight = assetMap_MoonGoddess.cl_MoonGoddess.GetNewRect(44).h;
		}

		public virtual void ActivateBonusRound(float fTime, long lBonusWinAmount, long lTotalBetAmount, long lBetPerLineAmount, int iStop, bool bInstaSpinsEnabled)
		{
			lWinAmount = lBonusWinAmount;
			lTotalBet = lTotalBetAmount;
			lBetPerLine = lBetPerLineAmount;
			bInstaSpins = bInstaSpinsEnabled;
			BuildWheelTiles();

			// A new round starts the strip where the last one stopped (0 the first time); if
			// called while a round is still running, the old start is kept.
			iStartStop = iState == STATE_FINISHED ? iWheelStop : iStartStop;
			iWheelStop = iStop;
			fWheelPosition = iStartStop;
			fStateStartTime = fTime;
			iState = STATE_INTRO;

			// Pending sounds from an earlier round are dropped.
			pSprite_Timer.ClearActionsQueue();
			if (!bInstaSpins)
			{
				pSprite_WheelBar.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
				pSprite_WheelPointer.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
				pSprite_SpinTheWheel.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
				pSprite_Timer.QueuePlaySound(fTime, assetMap_MoonGoddess.pSample_WheelTransIn);
			}
		}

		/// <summary>
		/// Advances the round and returns its state; STATE_FINISHED (-1) once the prize has been
		/// shown.
		/// </summary>
		public virtual int UpdateLogic()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			float fElapsed = fTime - fStateStartTime;
			switch (iState)
			{
				case STATE_INTRO:
					// Each call moves at most one state, so with insta spins three calls take the
					// round from intro to finished.
					if (bInstaSpins || fElapsed >= fIntroDuration)
					{
						fStateStartTime = fTime;
						iState = STATE_SPINNING;
						if (!bInstaSpins)
						{
							pSprite_SpinTheWheel.QueueFadeFromCurrent(fTime, 0.0f, 250.0f);
							pSprite_Timer.QueuePlaySound(fTime, assetMap_MoonGoddess.pSample_WheelSpin);
						}
					}
				break;
				case STATE_SPINNING:
					// The fraction is elapsed time over 4000 ms; GetWheelPosition caps it at 1.
					fWheelPosition = GetWheelPosition(bInstaSpins ? 1.0f : fElapsed / fSpinDuration);
					if (bInstaSpins || fElapsed >= fSpinDuration)
					{
						// Snapped to the exact stop so float error cannot leave the strip between
						// tiles.
						fWheelPosition = iWheelStop;
						fStateStartTime = fTime;
						iState = STATE_SHOWING_PRIZE;
						pSprite_PrizeText.SetText(GetPrizeText(iWheelStop));
						if (!bInstaSpins)
						{
							pSprite_Timer.QueueStopSound(fTime, assetMap_MoonGoddess.pSample_WheelSpin);
							pSprite_Timer.QueuePlaySound(fTime, GetPrizeSample());
							pSprite_PrizeText.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
						}
					}
				break;
				case STATE_SHOWING_PRIZE:
					if (bInstaSpins || fElapsed >= fPrizeDuration)
					{
						// Everything is hidden at once, and DrawGraphics draws nothing from here
						// on.
						iState = STATE_FINISHED;
						pSprite_WheelBar.SetFadeLevel(0.0f);
						pSprite_WheelPointer.SetFadeLevel(0.0f);
						pSprite_SpinTheWheel.SetFadeLevel(0.0f);
						pSprite_PrizeText.SetFadeLevel(0.0f);
					}
				break;
			}
			return iState;
		}

		/// <summary>
		/// The strip's position in stops at a fraction of the spin: it turns iSpinTurns whole
		/// times and eases out onto the target stop.
		/// </summary>
		public float GetWheelPosition(float fFraction)
		{
			if (fFraction > 1.0f)
			{
				fFraction = 1.0f;
			}
			int iStops = GetNumberOfStops();
			// Forward distance plus two whole turns: with 12 stops, start 3 and target 1 it is 10
			// + 24 = 34. At half time the eased fraction is 0.75, giving (3 + 25.5) mod 12 = 4.5;
			// at the end it is 37 mod 12 = 1.
			float fDistance = ((iWheelStop - iStartStop + iStops) % iStops) + iSpinTurns * iStops;
			// Ease-out, so the strip moves fastest at first and slows into the stop.
			float fEased = 1.0f - (1.0f - fFraction) * (1.0f - fFraction);
			return (iStartStop + fDistance * fEased) % iStops;
		}

		public int GetStopUnderPointer()
		{
			int iStops = GetNumberOfStops();
			// Rounding picks the nearest tile, and the double modulo keeps the result between 0
			// and stops - 1: with 12 stops, 11.6 rounds to 12 and gives stop 0.
			return ((int)System.Math.Round(fWheelPosition) % iStops + iStops) % iStops;
		}

		protected PhantomSample GetPrizeSample()
		{
			// Free games and credit prizes have their own sounds; every other type, the jackpots,
			// plays the jackpot sound.
			int iType = GetMathModel().GetWheelProbs()[iWheelStop];
			if (iType == PRIZE_TYPE_FREE_GAMES)
			{
				return assetMap_MoonGoddess.pSample_WheelWinGames;
			}
			if (iType == PRIZE_TYPE_CREDITS)
			{
				return assetMap_MoonGoddess.pSample_WheelWinCredits;
			}
			return assetMap_MoonGoddess.pSample_WheelWinJackpot;
		}

		public bool IsActive()
		{
			return iState != STATE_FINISHED;
		}

		public virtual void UpdateGraphics()
		{
			pSprite_Timer.Update();
			pSprite_WheelBar.Update();
			pSprite_WheelPointer.Update();
			pSprite_SpinTheWheel.Update();
			pSprite_PrizeText.Update();
		}

		public virtual void DrawGraphics()
		{
			if (!IsActive() || pSymbols_WheelTiles == null)
			{
				return;
			}
			pSprite_WheelBar.Draw();
			int iStops = pSymbols_WheelTiles.Length;
			// Six tiles are drawn, from two before the centre tile to three after, so the extra
			// tile fills the edge left by the fractional offset: at position 4.25, tile 4 sits
			// 0.25 tiles off the middle and tile 7 sits at 2.75.
			int iCenter = (int)System.Math.Floor(fWheelPosition);
			float fOffset = fWheelPosition - iCenter;
			for (int i = -iVisibleTilesEachSide; i <= iVisibleTilesEachSide + 1; i++)
			{
				// Indices wrap around the strip in both directions.
				HydraSymbol pTile = pSymbols_WheelTiles[((iCenter + i) % iStops + iStops) % iStops];
				pTile.SetMidPosition(new PhantomPoint(pPoint_WheelMid.x, pPoint_WheelMid.y + (i - fOffset) * fTileHeight));
				pTile.Draw(new RenderTransform());
			}
			pSprite_WheelPointer.Draw();
			pSprite_SpinTheWheel.Draw();
			pSprite_PrizeText.Draw();
		}
	}
}
