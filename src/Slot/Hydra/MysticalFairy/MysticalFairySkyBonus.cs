/*
 * Runs the sky pick'em, whose win combines the moon bonus's multiplier with a sky prize.
 * MysticalFairySkyBonus builds five buttons. On InitBonus it takes the first prize from
 * GetStarsInTheSkyPrizes, adds its value to the moon multiplier and multiplies by total bet. It
 * records the result as a winning line on the reel set before any sky pick is shown.
 * HydraPickemBonus and its media controller then handle the picks, and UpdateBonus latches the
 * finished flag.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace RENNOTIA.Foundation.Slot.Hydra.MysticalFairy {
	public class MysticalFairySkyBonus
	{
		private List<PhantomRect> _rects_SkyPickem = new List<PhantomRect>();
		private PhantomPickemPrizeList _pickemPrizeList_SkyPickemPrizes = new PhantomPickemPrizeList();
		private HydraPhantomButtonPalette _phantomButtonPalette_Pickem = new HydraPhantomButtonPalette();
		private bool _bInstaSpinsEnabled = PhantomUtil.bInstaSpinsEnabled;

		private MysticalFairyAssetMap _assetMap_Game;
		private MysticalFairyMathModel _mathModel;
		private MysticalFairyMoonBonus _moonBonus;

		private PhantomPickemPrize _pickemPrize_CurrentWinningPrize;
		private HydraPickemBonus _pickemBonus_SkyPickem;
		private IPickemBonusMediaController _mediaController_SkyPickem;
		private bool bIsBonusFinished;

		public MysticalFairySkyBonus(MysticalFairyAssetMap assetMap_Game, MysticalFairyMathModel mathModel, MysticalFairyMoonBonus moonBonus)
		{
			_assetMap_Game = assetMap_Game;
			_mathModel = mathModel;
			_moonBonus = moonBonus;
			_mediaController_SkyPickem = new MysticalFairySkyBonusMediaController(_assetMap_Game, _moonBonus);

			SetupSkyPickemRectsAndButtons();
		}

		private void SetupSkyPickemRectsAndButtons()
		{
			// Rects run from 51 down to 47, so button event ID 0 is rect 51 and ID 4 is rect 47.
			for(int cntRect = 51; cntRect >= 47; cntRect--)
			{
				_rects_SkyPickem.Add(_assetMap_Game.Coords.GetRect(cntRect));
			}

			for(int cntButton = 0; cntButton < _rects_SkyPickem.Count; cntButton++)
			{
				HydraPhantomButton btn = new HydraPhantomButton(_rects_SkyPickem[cntButton], _rects_SkyPickem[cntButton].Center(), null, null, null, null);
				btn.SetEventID(cntButton);
				_phantomButtonPalette_Pickem.AddButton(btn, false);
			}
		}

		public void InitBonus(long lTotalBet, long lBetPerLine, HydraReelSet reelSet, BonusInformation bonusInformation)
		{
			long lTotalWin;
			// Requires the moon bonus's InitBonus to have run first. Example: moon multiplier 10,
			// first sky prize value 3 and total bet 50 give lTotalWin 650 pennies.
			long lMoonBonusMultiplier = _moonBonus.GetTotalMultiplier();

			bIsBonusFinished = false;

			_pickemPrizeList_SkyPickemPrizes.Clear();
			_pickemPrizeList_SkyPickemPrizes = _mathModel.GetStarsInTheSkyPrizes();
			_pickemPrize_CurrentWinningPrize = _pickemPrizeList_SkyPickemPrizes.GetNext();

			(_mediaController_SkyPickem as MysticalFairySkyBonusMediaController).SetupBonusVariables(_pickemPrizeList_SkyPickemPrizes, _pickemPrize_CurrentWinningPrize, lTotalBet, lBetPerLine);

			_pickemBonus_SkyPickem = new HydraPickemBonus(_mediaController_SkyPickem, _phantomButtonPalette_Pickem, _bInstaSpinsEnabled, _bInstaSpinsEnabled);

			lMoonBonusMultiplier += _pickemPrize_CurrentWinningPrize.iPrizeValue;
			lTotalWin = lMoonBonusMultiplier * lTotalBet;

			// With insta spins, the bonus-ended event is broadcast here at init, carrying the full
			// win.
			if (_bInstaSpinsEnabled)
			{
				SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(lTotalWin, 0, false, false, 105));
			}

			// The win and its text are written into the caller's bonusInformation before a clone
			// of the line goes to the reel set.
			bonusInformation.line.creditsWon = lTotalWin;
			bonusInformation.line.text = "Bonus Paid: " + HydraUtil.GetMoneyStringFromPennies(lTotalWin, true, (lBetPerLine >= 100), false, 1);

			reelSet.AddWinningLine(bonusInformation.line.Clone());
		}

		public void UpdateBonus()
		{
			if (_pickemBonus_SkyPickem != null)
			{
				_pickemBonus_SkyPickem.UpdateBonus();

				// Once set, the flag stays true until the next InitBonus.
				if (_pickemBonus_SkyPickem.IsFinished())
				{
					bIsBonusFinished = true;
				}
			}
		}

		public bool GetIsFinished()
		{
			return bIsBonusFinished;
		}

		public long GetTotalWinAmount()
		{
			return 0;
		}

		public void Update()
		{
			if (_pickemBonus_SkyPickem != null)
			{
				_pickemBonus_SkyPickem.Update();
			}
		}

		public void RenderAboveReelFrameDividers()
		{
			if (_pickemBonus_SkyPickem != null)
			{
				_pickemBonus_SkyPickem.Draw();
			}
		}
	}
}
