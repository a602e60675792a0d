/*
 * Runs the pick bonus as a per-frame state machine over a script of prize lists drawn in advance
 * from the math model. InitBonus generates the script, multiplies prizes by the bet per line,
 * totals the winnings and hands everything to the media controller. UpdateLogic then moves from
 * intro to waiting for a pick, to showing the pick, and either back to waiting or on to payout and
 * the end state that IsFinished reports. Transitions wait on a dummy action in _pSprite_Timer
 * sized from the controller's returned times. EndBonus returns the total fixed at InitBonus.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.TreeOfEternalFortune
{
	
	
	public class TreeOfEternalFortunePickemBonusRound : IPickemBonusRound, ITEFBonusRound
	{
		
		private const int _STATE_INITIAL = 0;
		
		private const int _STATE_INTRO = 1;
		
		private const int _STATE_WAIT_FOR_PICK = 2;
		
		private const int _STATE_DISPLAY_TOTAL_PRIZE = 3;
		
		private const int _STATE_DISPLAY_PICK_RESULT = 4;
		
		private const int _STATE_PAYOUT = 5;
		
		private const int _STATE_OUTRO = 6;
		
		private const int _STATE_END = 7;
		
		private int _iState;
		
		private int _iPickCount;
		
		private int _iPickemID;
		
		private bool _bInstaSpinsEnabled;
		
		private bool _bHaveSkippedBonus;
		
		private long _lTotalWinnings;
		
		private ITreeOfEternalFortuneBerryPickemMediaController _pMediaController;
		
		private PhantomSprite _pSprite_Timer;
		
		private TreeOfEternalFortuneMathModel _pMathModel;
		
		private bool bCheatProgressive;
		
		private List<PhantomPickemPrizeList> _pList_PickemPrizeList = new List<PhantomPickemPrizeList>();
		
		public bool IsFinished
		{
			get
			{
				return this._iState == 7;
			}
		}
		
		
		
		public bool IsInstaSpinEndabled
		{
			set
			{
				this._bInstaSpinsEnabled = value;
			}
		}
		
		
		
		/// <summary>
		/// When set before InitBonus, the next script is redrawn until it reaches the jackpot, and
		/// GeneratePrizeList then clears the flag.
		/// </summary>
		public bool CheatProgressive
		{
			get
			{
				return this.bCheatProgressive;
			}
			set
			{
				this.bCheatProgressive = value;
			}
		}
		
		public TreeOfEternalFortunePickemBonusRound(ITreeOfEternalFortuneBerryPickemMediaController pMediaController, TreeOfEternalFortuneMathModel pMathModel, int iNumberOfPrizes, int IBonusID, bool bInstaSpinning)
		{
			this._pMediaController = pMediaController;
			this._pMathModel = pMathModel;
			this._pSprite_Timer = new PhantomSprite();
			this._bInstaSpinsEnabled = bInstaSpinning;
		}
		
		/// <summary>
		/// AdjustPrizeListForBetPerLine must scale the lists before GetTotalWinnings sums them; the
		/// controller gets CreditsWon and the scaled lists after that. Setting _iState to 0
		/// restarts UpdateLogic at the intro.
		/// </summary>
		public void InitBonus(float fTime, long iBetPerLine, int iPicked, long lTotalBetAmount)
		{
			this._iState = 0;
			this._iPickemID = iPicked;
			this._pList_PickemPrizeList.Clear();
			this.GeneratePrizeList();
			this.AdjustPrizeListForBetPerLine(iBetPerLine);
			this._pMediaController.InitMediaController(this._iPickemID, iBetPerLine, lTotalBetAmount);
			this._lTotalWinnings = this.GetTotalWinnings();
			this._pMediaController.CreditsWon = this._lTotalWinnings;
			this._pMediaController.InitializePrizeList(this._pList_PickemPrizeList, iBetPerLine);
			this._iPickCount = 0;
		}
		
		/// <summary>
		/// Adds up the first prize of each round, which is the prize PrizePickedForPick returns. It
		/// then resets each list so later reads start at its first prize again. For example, first
		/// prizes of 10, 20 and 6 after scaling give 36.
		/// </summary>
		private long GetTotalWinnings()
		{
			long num = 0L;
			for (int i = 0; i < this._pList_PickemPrizeList.Count; i++)
			{
				num += this._pList_PickemPrizeList[i].GetNext().iPrizeValue;
				this._pList_PickemPrizeList[i].Reset();
			}
			return num;
		}
		
		/// <summary>
		/// Call once per frame; the else-if chain lets each call take at most one step.
		/// </summary>
		public void UpdateLogic()
		{
			this._pSprite_Timer.Update();
			float num = PhantomUtil.PhantomGetTimeMS();
			if (this._iState == 0)
			{
				if (!this._bInstaSpinsEnabled)
				{
					this._pSprite_Timer.QueueDummyAction(num, this._pMediaController.PerformIntroAnimation(num));
				}
				this._iState = 1;
			}
			else if (this._iState == 1 && this._pSprite_Timer.ActionsComplete())
			{
				if (!this._bInstaSpinsEnabled)
				{
					// The wait for a pick is 1000 ms shorter than the controller's animation time,
					// so clicks are accepted before that animation finishes.
					this._pSprite_Timer.QueueDummyAction(num, this._pMediaController.PerformWaitingForPick() - 1000f);
				}
				this._iState = 2;
			}
			else if (this._iState == 2 && this._pSprite_Timer.ActionsComplete() && (PhantomUtil.IsMouseButtonDown() || this._bInstaSpinsEnabled) && (this._pMediaController.IsClickInsideButton(PhantomUtil.GetCurrentMouseCoord()) || this._bInstaSpinsEnabled))
			{
				// A pick needs a mouse press inside the controller's button; insta-spin skips both
				// checks. The click animation time is cut by 500 ms.
				this._iPickCount++;
				if (!this._bInstaSpinsEnabled)
				{
					this._pSprite_Timer.QueueDummyAction(num, this._pMediaController.PerformClick(PhantomUtil.GetCurrentMouseCoord(), num) - 500f);
				}
				this._iState = 4;
			}
			else if (this._iState == 4 && this._pSprite_Timer.ActionsComplete())
			{
				// The controller decides whether the last pick ends the bonus. Otherwise the board
				// is reset for the next pick and the state returns to waiting; that reset is
				// queued even with insta-spin on.
				if (this._pMediaController.BonusShouldEnd())
				{
					if (!this._bInstaSpinsEnabled)
					{
						this._pSprite_Timer.QueueDummyAction(num, this._pMediaController.GetEndTime());
					}
					this._iState = 5;
				}
				else
				{
					this._pSprite_Timer.QueueDummyAction(num, this._pMediaController.ResetForNewPick() - 500f);
					this._iState = 2;
				}
			}
			else if (this._iState == 5)
			{
				// The first press during payout, or insta-spin, replaces the payout timing with
				// the skip time. _bHaveSkippedBonus allows this only once until Reset clears it.
				// State 7 follows once the timer finishes.
				if ((PhantomUtil.IsMouseButtonDown() || this._bInstaSpinsEnabled) && !this._bHaveSkippedBonus)
				{
					this._bHaveSkippedBonus = true;
					this._pSprite_Timer.ClearActionsQueue();
					if (!this._bInstaSpinsEnabled)
					{
						this._pSprite_Timer.QueueDummyAction(num, this._pMediaController.SkipPayout());
					}
				}
				else if (this._pSprite_Timer.ActionsComplete())
				{
					this._iState = 7;
				}
			}
		}
		
		public void UpdateGraphics()
		{
			this._pMediaController.Update();
		}
		
		public void DrawReelPlateLayer()
		{
			this._pMediaController.DrawReelPlateLayer();
		}
		
		public void DrawReelCover()
		{
			this._pMediaController.DrawReelCover();
		}
		
		public void DrawGraphics()
		{
			this._pMediaController.Draw();
		}
		
		public void Reset()
		{
			this._bHaveSkippedBonus = false;
			this._pMediaController.Reset();
		}
		
		/// <summary>
		/// Returns the total computed at InitBonus, not a sum of the picks made.
		/// </summary>
		public long EndBonus()
		{
			long lTotalWinnings = this._lTotalWinnings;
			this._pMediaController.EndBonus();
			return lTotalWinnings;
		}
		
		public global::PhantomPickemPrize PrizePickedForPick(int index)
		{
			this._pList_PickemPrizeList[index].Reset();
			global::PhantomPickemPrize prize = this._pList_PickemPrizeList[index].GetNext();
			// Resets the list and returns its first entry.
			return prize;
		}
		
		/// <summary>
		/// With bCheatProgressive set, scripts are redrawn until one has seven lists, which only
		/// the jackpot path of GetBonusRoundPickScript produces. The flag then clears, so it
		/// applies to one bonus.
		/// </summary>
		private void GeneratePrizeList()
		{
			this._pList_PickemPrizeList = new List<PhantomPickemPrizeList>();
			this._pList_PickemPrizeList = this._pMathModel.GetBonusRoundPickScript();
			if (this.bCheatProgressive)
			{
				do
				{
					this._pList_PickemPrizeList = this._pMathModel.GetBonusRoundPickScript();
				}
				while (this._pList_PickemPrizeList.Count < 7);
				this.bCheatProgressive = false;
			}
		}
		
		/// <summary>
		/// Rebuilds every list with copies whose values are multiplied by iBetPerLine when the type
		/// is 0 or above; negative types keep their value. For example, a value of 7 at 3 per line
		/// becomes 21. The do-while uses the first prize before checking for null, so each list
		/// needs at least one prize; GetNext returning null marks the end.
		/// </summary>
		private void AdjustPrizeListForBetPerLine(long iBetPerLine)
		{
			List<PhantomPickemPrizeList> list = new List<PhantomPickemPrizeList>();
			long num = -1L;
			for (int i = 0; i < this._pList_PickemPrizeList.Count; i++)
			{
				global::PhantomPickemPrize next = this._pList_PickemPrizeList[i].GetNext();
				PhantomPickemPrizeList phantomPickemPrizeList = new PhantomPickemPrizeList();
				do
				{
					num = next.iPrizeValue;
					if (next.iPrizeType >= 0)
					{
						num = next.iPrizeValue * iBetPerLine;
					}
					global::PhantomPickemPrize item = new global::PhantomPickemPrize(num, next.iPrizeType);
					phantomPickemPrizeList.Add(item);
					next = this._pList_PickemPrizeList[i].GetNext();
				}
				while (next != null);
				list.Add(phantomPickemPrizeList);
			}
			// The scaled lists replace the originals in place and are reset so reads start from
			// their first prize.
			for (int j = 0; j < list.Count; j++)
			{
				this._pList_PickemPrizeList[j] = list[j];
				this._pList_PickemPrizeList[j].Reset();
			}
		}
	}
}
