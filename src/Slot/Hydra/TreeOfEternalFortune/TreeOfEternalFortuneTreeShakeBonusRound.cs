/*
 * Runs the tree-shake bonus as a frame-driven state machine that moves from initial through intro,
 * shake and outro to end, handing all visuals to the media controller. InitBonus must be called
 * first. It draws every prize from the math model, scales each one by bet per line and splits them
 * into three waves. It also totals the credit prizes up front, so EndBonus's result is fixed
 * before any animation plays. Negative wave entries mark reels to turn wild; the flag array and
 * the wave lists are shared with the media controller, which empties the lists as berries drop,
 * and once the shake ends the flagged reels get new symbols before the outro.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.TreeOfEternalFortune
{
	public class TreeOfEternalFortuneTreeShakeBonusRound : ITEFBonusRound 
	{
		//MEMBER CONSTANTS-------------------------------------------------------------
		private const int _STATE_INITIAL = 0;
		private const int _STATE_INTRO = 1;
		private const int _STATE_SHAKE = 2;
		private const int _STATE_TALLY = 5;
		private const int _STATE_PAYOUT = 6;
		private const int _STATE_OUTRO = 7;
		private const int _STATE_END = 8;
		//-----------------------------------------------------------------------------
		
		
		//CLASS VARIABLES--------------------------------------------------------------
		private int _iState = 0;
		private bool _bInstaSpinEnabled = false;
		/// <summary>
		/// One flag per reel, set by InitBonus from negative wave entries: -1 flags reel 0, -2
		/// flags reel 1 and -3 flags reel 2. InitBonus only sets flags and Reset clears them.
		/// </summary>
		private bool[] _bArray_ReelToTurn = new bool[3]; 
		
		
		/// <summary>
		/// Total winnings
		/// </summary>
		private long _lTotalWinnings = 0;

		private PhantomSprite _pSprite_Timer = null;
		

		/// <summary>
		/// Holds the reel info for the game
		/// </summary>
		private HydraReelSet _pSet = null;

	    /// <summary>
	    /// Three prize lists, one per wave, filled by GeneratePrizeList. Positive entries are
	    /// credit amounts already multiplied by bet per line, and negative entries are wild-reel
	    /// markers. The same list objects are handed to the media controller, which removes entries
	    /// as berries drop.
	    /// </summary>
	    private List<long>[] _pArrayList_Waves;

		/// <summary>
		/// The Controller for the animationas and sounds of this Bonus Game.
		/// </summary>
		private TreeOfEternalFortuneTreeShakeMediaController _pMediaController = null;

		private TreeOfEternalFortuneMathModel _pMathModel = null;

        /// <summary>
        /// Picks the wave each large prize and wild marker joins; it is built with the range 0 to 3
        /// to index the three-element wave array.
        /// </summary>
        private HydraRandomWithoutRepeat rwor_WaveSelector;

		//-----------------------------------------------------------------------------
		
		
		//CONSTRUCTOR------------------------------------------------------------------
        public TreeOfEternalFortuneTreeShakeBonusRound(TreeOfEternalFortuneTreeShakeMediaController pMediaController, TreeOfEternalFortuneMathModel pMathModel, HydraReelSet pSet, int iBonusID, bool bInstaSpinning)
		{
			_pMediaController = pMediaController;
			_pMathModel = pMathModel;
			_pSet = pSet;
		    _bInstaSpinEnabled = bInstaSpinning;

		    _pSprite_Timer = new PhantomSprite();
            _pArrayList_Waves = new List<long>[3];
            
            rwor_WaveSelector = new HydraRandomWithoutRepeat(0, 3);
		}
		//-----------------------------------------------------------------------------
		
		
		//MEMBER PROPERTIES------------------------------------------------------------
        //Required To Handle Both Of These Bonus Types

        public bool IsFinished
        {
            get
            {
                // True once the outro wait has finished and UpdateLogic has moved to the end
                // state.
                return _iState == _STATE_END;
            }
        }

        public bool IsInstaSpinEndabled
        {
            // Updates only this round's copy; the media controller keeps the value passed to its
            // own constructor.
            set { _bInstaSpinEnabled = value;}
        }
		//-----------------------------------------------------------------------------
		
		//MEMBER FUNCTIONS-------------------------------------------------------------
        public void InitBonus(float fTime, long iBetPerLine, int iPicked, long lTotalBetAmount)
        {
            // Going back to the initial state with zero winnings lets the same object run the
            // bonus again; the reel flags are not cleared here, which is Reset's job.
            _iState = _STATE_INITIAL;
            _lTotalWinnings = 0;

		    GeneratePrizeList(iBetPerLine);

            for (int iWave = 0; iWave < _pArrayList_Waves.Length; iWave++)
            {
                for (int iPrize = 0; iPrize < _pArrayList_Waves[iWave].Count; iPrize++)
                {
                     if (_pArrayList_Waves[iWave][iPrize] > 0)
                    {
                        _lTotalWinnings += _pArrayList_Waves[iWave][iPrize];
                    }
                    else
                    {
                        _bArray_ReelToTurn[Math.Abs(_pArrayList_Waves[iWave][iPrize]) - 1] = true;
                    }
                }
            }
            
		    // Hands over the array reference itself, so later changes on this side, including
		    // Reset clearing the flags, are seen by the media controller.
		    _pMediaController.bArray_ReelToTurn = _bArray_ReelToTurn;

		    // Without insta-spin, the 4000 ms returned by InitMediaController is queued as a wait
		    // starting at fTime, holding the machine in the initial state until the timer reports
		    // complete.
		    if (!_bInstaSpinEnabled)
		    {
		        // With insta-spin no timer action is queued, but InitMediaController still runs so
		        // the media controller gets the new prize list.
		        _pSprite_Timer.QueueDummyAction(fTime, _pMediaController.InitMediaController(iBetPerLine, _pArrayList_Waves, _pSet));
		    }
		    else
		    {
		        _pMediaController.InitMediaController(iBetPerLine, _pArrayList_Waves, _pSet);
		    }
        }

        /// <summary>
        /// Called every frame, and each call makes at most one state transition. The initial, intro
        /// and outro states advance only when the timer sprite reports its queued actions complete.
        /// </summary>
        public void UpdateLogic()
        {
            //Miliseconds Ellapsed System Has Been Running
            float fTime = PhantomUtil.PhantomGetTimeMS();

            _pSprite_Timer.Update();
            if (_iState == _STATE_INITIAL && _pSprite_Timer.ActionsComplete())
		    {
		        if (!_bInstaSpinEnabled)
		        {
		            // Queues the intro fade's total duration so the intro state waits for it;
		            // under insta-spin nothing is queued here.
		            _pSprite_Timer.QueueDummyAction(fTime, _pMediaController.PerformIntroAnimation(fTime));
		        }
				_iState = _STATE_INTRO;
		    }
            else if (_iState == _STATE_INTRO && _pSprite_Timer.ActionsComplete())
			{
				//This Hides The Reels So The Shake Graphics Can Be Shown
				_pSet.SetIsVisible(false);
				_iState = _STATE_SHAKE;
			}
			else if (_iState == _STATE_SHAKE)
			{
				// While shaking, the media controller reads input and spawns berries. This state
				// ends only when every wave is empty and all berry sprites have finished.
				_pMediaController.UpdateShakeState();
				
				if (_pMediaController.MediaControllerIsFinished())
				{
					// Reels are made visible again and the flagged reels then get their new
					// symbols, ahead of the queued outro.
					_pSet.SetIsVisible(true);

					TurnReelsWild();

                    if (!_bInstaSpinEnabled)
                    {
                        _pSprite_Timer.QueueDummyAction(fTime, _pMediaController.PerformOutro(fTime));
                    }

                    _iState = _STATE_OUTRO;
					Debug.Log("shake outro state");
				}
            }
            else if (_iState == _STATE_OUTRO && _pSprite_Timer.ActionsComplete())
            {	
                _iState = _STATE_END;
            }
		}

		/// <summary>
		/// Update the graphics
		/// </summary>
		public void UpdateGraphics()
		{
			_pMediaController.Update();
		}

		/// <summary>
		/// Update the reelplatelayer after the reels draw graphics
		/// </summary>
		public void DrawReelPlateLayerGraphics()
		{
			_pMediaController.DrawReelPlateLayer();
		}

		public void DrawReelCover()
		{
			_pMediaController.DrawReelCover();
		}

		/// <summary>
		/// Draw
		/// </summary>
		public void DrawGraphics()
		{
			_pMediaController.Draw();
		}

		public void Reset()
		{
            // Clearing the shared flag array also clears the media controller's view of it, since
            // both hold the same array.
            for (int iReel = 0; iReel < _bArray_ReelToTurn.Length; iReel++)
            {
                _bArray_ReelToTurn[iReel] = false;
            }

		    _pMediaController.ResetGraphics();
		}

		/// <summary>
		/// We want to tell the player module to credit the amount of credits we won from the bonus.
		/// </summary>
		/// <returns>Amount of Credits We Won.</returns>
		public long EndBonus()
		{
			// Returns the total computed in InitBonus, not a running tally, so the value is
			// already complete before any berry has dropped.
			return _lTotalWinnings;
		}

        /// <summary>
        /// Each wave's small prizes come from the math model and are multiplied in place by bet per
        /// line. Each large prize and each enabled wild reel is then appended to a wave picked by
        /// the wave selector.
        /// </summary>
        private void GeneratePrizeList(long iBetPerLine)
        {
            List<long> pLargePrizes = _pMathModel.GetLargeMysteryPrizes();
            List<bool> pWildReels = _pMathModel.GetWildReelPrize();

            //Grab The All Of The Smalll Prizes
            for (int iWave = 0; iWave < 3; iWave++)
            {
                _pArrayList_Waves[iWave] = _pMathModel.GetSmallMysteryPrizes(iWave);

                //Multiply By Bet Per Line
                for (int iPrize = 0; iPrize < _pArrayList_Waves[iWave].Count; iPrize++)
                {
                    _pArrayList_Waves[iWave][iPrize] *= iBetPerLine;
                }
            }

            for (int iBerry = 0; iBerry < pLargePrizes.Count; iBerry++)
            {
                //No Cap Needed In This Version
                long lPrizeToAdd = pLargePrizes[iBerry] * iBetPerLine;

                _pArrayList_Waves[rwor_WaveSelector.GetNextIndex()].Add(lPrizeToAdd);
            }

            //Grab All Of The Wild Reels
            for (int iBerry = 0; iBerry < pWildReels.Count; iBerry++)
            {
                //If We Want To Add Wild Reel To Prize Pool, Add It
                if (pWildReels[iBerry])
                {
                    // The position in the math model's wild list picks the reel: entry 0 becomes
                    // -1, entry 1 becomes -2 and entry 2 becomes -3, which InitBonus maps back to
                    // reels 0, 1 and 2.
                    _pArrayList_Waves[rwor_WaveSelector.GetNextIndex()].Add(GetWildReelPrizeID(iBerry));
                }
            }
		}

        /// <summary>
        /// Any index other than 0, 1 or 2 maps to 0.
        /// </summary>
        private long GetWildReelPrizeID(int index)
        {
            switch (index)
            {
                case 0:
                    return -1;
                case 1:
                    return -2;
                case 2:
                    return -3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Rewrites rows 2 to 4 of each flagged reel. Reels other than 1 get symbol type 2 in all
        /// three rows, while reel 1 gets types 1, 0 and 1 in rows 2, 3 and 4. Each changed cell is
        /// then handed to the media controller, which hides its symbol image and ties it to the
        /// shared control sprite.
        /// </summary>
        private void TurnReelsWild()
        {
            for (int iReel = 0; iReel < _bArray_ReelToTurn.Length; iReel++)
            {
                if (_bArray_ReelToTurn[iReel] && iReel != 1)
                {
                    HydraSlotReel pReel = _pSet.GetReel(iReel);

                    pReel.SetSymbolType(2, 2);
                    pReel.SetSymbolType(3, 2);
                    pReel.SetSymbolType(4, 2);

                    _pMediaController.SetSymbolSpriteController(iReel, 2);
                    _pMediaController.SetSymbolSpriteController(iReel, 3);
                    _pMediaController.SetSymbolSpriteController(iReel, 4);
                }
                else if(_bArray_ReelToTurn[iReel] && iReel == 1)
                {
                    HydraSlotReel pReel = _pSet.GetReel(iReel);

                    pReel.SetSymbolType(2, 1);
                    pReel.SetSymbolType(3, 0);
                    pReel.SetSymbolType(4, 1);

                    _pMediaController.SetSymbolSpriteController(iReel, 2);
                    _pMediaController.SetSymbolSpriteController(iReel, 3);
                    _pMediaController.SetSymbolSpriteController(iReel, 4);
                }
            }
        }
		//-----------------------------------------------------------------------------
	}
}
