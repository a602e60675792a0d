/*
 * Runs a reel bonus as a four-step state machine driven by repeated UpdateBonus calls after
 * InitBonus. It checks reel 2 for a symbol with index 20, fires one billiard-ball sprite from that
 * symbol toward each flagged cell, then turns those cells wild with the replacement pays. The wild
 * grid comes from the math model for room 2, or from CheatedLocations when that has been set. A
 * single timer sprite gates each step, and BonusIsFinished waits for both the end state and that
 * timer to go idle. Ball overlays pile up in a list that only Reset empties.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	public class BilliardsRoomEffect : IRoomEffect
	{
		HydraReelSet _pSet;
		Clue2MathModel _pMathModel;

		/// <summary>
		/// Current step; it advances in the order of the constants below, and InitBonus can jump
		/// straight to END.
		/// </summary>
		private int _iState;
		private const int _STATE_INITIAL = 0;
		private const int _STATE_PLAY_ANIMATION = 1;
		private const int _STATE_SET_WILDS = 2;
		private const int _STATE_END = 3;

		/// <summary>
		/// Picks which ball texture each new overlay uses; its range is fixed by the arguments 0
		/// and 5.
		/// </summary>
		private RandomWithoutRepeat rwor_BilliardColor = new RandomWithoutRepeat(0, 5);

		/// <summary>
		/// Milliseconds for a ball to travel from the cue symbol to its target; this is also the
		/// length of the whole animation step.
		/// </summary>
		private const float _BILLIARD_BALL_MOVE_DURATION = 300f;

		/// <summary>
		/// Carries only dummy actions, so the length of its queue is what spaces out the steps and
		/// what BonusIsFinished waits on.
		/// </summary>
		private PhantomSprite _pSprite_Timer;

        private PhantomTexture[] pTextures_BilliardBallTextures;

		private List<PhantomSprite> _pList_SymbolOverlays;		

		private PhantomSample _wildShootSample;
		private AnimatingAEComposition _wildAnimation;

        private PhantomSprite _soundSprite;
        private HydraSymbol _cueBallSymbol;

        /// <summary>
        /// Pay table given to every cell the bonus turns wild.
        /// </summary>
        private int[] replacementSymbolPays;

        /// <summary>
        /// When non-null, this replaces the math model's grid at the next InitBonus; Reset sets it
        /// back to null.
        /// </summary>
        bool[][] cheatedLocations;

		/// <summary>
		/// Indexed [reel][row]; row 0 and the last row of each reel are never read by the animation
		/// or by SetSymbolsToWild.
		/// </summary>
		private bool[][] _bArray_WildLocations;
		private bool bInstaSpinsEnabled; 

		// Constructor
		public BilliardsRoomEffect(HydraReelSet pSet, Clue2AssetMap pAssetMap, Clue2MathModel mathModel, int[] replacementPays, bool bInstaSpinsEnabled)
		{
			_pSet = pSet;
			_pMathModel = mathModel;

			CreateAssets(pAssetMap);
			
			_pList_SymbolOverlays = new List<PhantomSprite>();

			// Placeholder grid sized to each reel's symbol array with every cell false, used until
			// InitBonus loads the real one.
			_bArray_WildLocations = new bool[_pSet.GetNumberOfReels()][];
			_soundSprite = new PhantomSprite();
			replacementSymbolPays = replacementPays;
			this.bInstaSpinsEnabled = bInstaSpinsEnabled;

			for (int y=0; y < _bArray_WildLocations.Length; y++)
			{
				_bArray_WildLocations[y] = new bool[_pSet.GetReel(y).slotSymbols.Length];
				
				for (int x=0; x < _bArray_WildLocations[y].Length; x++)
				{
					_bArray_WildLocations[y][x] = false;
				}
			}
		}

        public bool[][] CheatedLocations
        {
            set { cheatedLocations = value; }
        }

		#region IRoomEffect Members
		
		public bool BonusIsFinished
		{
			get
			{
				// If InitBonus jumped straight to END, this reduces to whether the timer has
				// anything left queued.
				return ((_iState == _STATE_END) && _pSprite_Timer.ActionsComplete());
			}
		}

		public void InitBonus()
		{
			_iState = _STATE_INITIAL;

			// Without an index-20 symbol on reel 2 the bonus skips both the animation and the wild
			// step, so no cell changes.
			if(WildAppearsOnMiddleReel())
			{
				SetupWildPositionsFromMathModel();			
			}
			else
				_iState = _STATE_END;
			
			// Cleared here and set only when the animation runs; EndBonus uses it when it is set
			// and instant spins are off.
			_cueBallSymbol = null;
		}

		public void UpdateBonus()
		{
            float fTime = PhantomUtil.PhantomGetTimeMS();
			_pSprite_Timer.Update();
			_soundSprite.Update();


			if (_iState == _STATE_INITIAL)
			{
				// PerformEffectAnimation runs right away as the argument, creating the sprites and
				// queuing their moves; its return value (300 ms) only sets how long the dummy
				// action holds the state machine.
				if(!bInstaSpinsEnabled)				
					_pSprite_Timer.QueueDummyAction(fTime, PerformEffectAnimation(fTime));

				// With instant spins on, nothing new is queued here, and the 1500 ms hold in the
				// wild step is skipped as well.
				_iState = _STATE_PLAY_ANIMATION;
			}
			else if ((_iState == _STATE_PLAY_ANIMATION) && _pSprite_Timer.ActionsComplete())
				_iState = _STATE_SET_WILDS;
			else if (_iState == _STATE_SET_WILDS)
			{
				// Wilds are applied only after the ball animation has finished; the following 1500
				// ms dummy action keeps BonusIsFinished false while the result shows.
				SetSymbolsToWild();
				if(!bInstaSpinsEnabled)
					_pSprite_Timer.QueueDummyAction(fTime, 1500f);
				
				_iState = _STATE_END;
			}
		}

		public void EndBonus()
		{
			if(!bInstaSpinsEnabled && _cueBallSymbol != null)
				_cueBallSymbol.ClearListOfAECompsAsSymbolsAnimations();			
		}

        public void Reset()
        {
            // Overlays from the last bonus stay drawn until this runs.
            _pList_SymbolOverlays.Clear();
            cheatedLocations = null;
        }

		#endregion

		public void UpdateGraphics()
		{
            for (int i = 0; i < _pList_SymbolOverlays.Count; i++)
            {
                _pList_SymbolOverlays[i].Update();
            }
		}

		public void DrawGraphics()
		{
            for (int i = 0; i < _pList_SymbolOverlays.Count; i++)
            {
                _pList_SymbolOverlays[i].Draw();
            }
		}
		
        #region "Private Functions"
		private void CreateAssets(Clue2AssetMap pAssetMap)
		{
			_pSprite_Timer = new PhantomSprite();

            pTextures_BilliardBallTextures = pAssetMap.pTexture_BilliardBallTextures;
			_wildShootSample = pAssetMap.pSample_BILLIARD_WILD_2;
			_wildAnimation = pAssetMap.pAEComp_BilliardsWildLandingAnim;
		}

		private void SetupWildPositionsFromMathModel()
		{
			// A set cheat grid replaces the math model's grid entirely rather than merging with
			// it.
			_bArray_WildLocations = _pMathModel.GetWildArrayForRoom(2);
            if (cheatedLocations != null)
            {
                _bArray_WildLocations = cheatedLocations;
            }
		}

		// Find out if there is a wild on the middle reel.
		private bool WildAppearsOnMiddleReel()
		{
			bool result = false;

			HydraSlotReel trimmedMiddleReel = _pSet.GetReel(2);
            // The loop stops at the first symbol whose index is 20.
            for (int index = 0; !result && index < trimmedMiddleReel.slotSymbols.Length; index++)
            {
                HydraSymbol symbol = trimmedMiddleReel.slotSymbols[index];
                if (symbol.GetIndex() == 20)
                    result = true;
            }


			return result;
		}

		private float PerformEffectAnimation(float fTime)
		{
			float fStartingTime = fTime;
			
            PhantomPoint pBillardStartingPoint = GetOriginPointForWildCueBall();
            PhantomPoint pColumnMidpoint = new PhantomPoint(0.5f, 0.5f);
			HydraSlotReel pReel;
			
            for (int iReelID = 0; iReelID < _bArray_WildLocations.Length; iReelID++)
			{
				// track which windows are going to be hit..	
				pReel = _pSet.GetReel(iReelID);
			
				// Rows run from 1 to Length - 2; for a reel of 6 entries that is rows 1 to 4.
				for (int i = 1; i < _bArray_WildLocations[iReelID].Length - 1;i++)
				{
					if (_bArray_WildLocations[iReelID][i])
					{
						pColumnMidpoint = pReel.GetSymbolMidPosition(i);

						PhantomSprite pBilliardBallSprite = new PhantomSprite();
						// Each ball takes the next texture index from rwor_BilliardColor, and all
						// balls start moving at the same fTime.
						pBilliardBallSprite.CreateFromPhantomTexture(pTextures_BilliardBallTextures[rwor_BilliardColor.GetNextIndex()]);
						pBilliardBallSprite.SetMidPosition(pBillardStartingPoint);
						pBilliardBallSprite.QueueMove(fTime, pBillardStartingPoint, pColumnMidpoint, _BILLIARD_BALL_MOVE_DURATION);
						_pList_SymbolOverlays.Add(pBilliardBallSprite);
					}
				}
			}

			//Select the wild symbol to start the animation on
            for (int iReelID = 1; iReelID <= _pSet.GetNumberOfVisibleRowsForReel(2); iReelID++)
			{
				// Walks visible rows 1 through reel 2's visible-row count and animates only the
				// first index-20 symbol found; it is remembered so EndBonus can clear the attached
				// animation.
				HydraSymbol symbol = _pSet.GetHydraSymbolImage(2, iReelID) ;
				if (symbol.GetIndex() == 20)
				{
					symbol.SetAECompAsSymbolAnimation(_wildAnimation);
					symbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
					_cueBallSymbol = symbol;
					break;
				}
			}
			
			_soundSprite.QueuePlaySound(fTime, _wildShootSample);
            // Every ball starts together, so the step lasts one move duration: with fTime 1000 the
            // result is 1300 - 1000 = 300.
            fTime += _BILLIARD_BALL_MOVE_DURATION;

			return (fTime - fStartingTime);
		}

        private PhantomPoint GetOriginPointForWildCueBall()
        {
            int iReelArrayID;
            PhantomPoint midPoint = new PhantomPoint(0.5f, 0.5f);

            // There is no break, so when several index-20 symbols sit on reel 2 the last one sets
            // the origin; with none, the point stays at (0.5, 0.5).
            for (iReelArrayID = 0; iReelArrayID < _pSet.GetReel(2).slotSymbols.Length; iReelArrayID++)
            {
                if (_pSet.GetReel(2).slotSymbols[iReelArrayID].GetIndex() == 20)
                {
                    midPoint = _pSet.GetReel(2).slotSymbols[iReelArrayID].GetMidPosition();
                }
            }
            return midPoint;
        }

		// This method substitutes the appropriate symbols on the reels
		// with the wild backup symbol.
		private void SetSymbolsToWild()
		{
			for (int i = 0; i < _bArray_WildLocations.Length; i++)
			{
				// This uses the same row range as the animation, so the cells that received a ball
				// are exactly the cells made wild.
				for (int j = 1; j < _bArray_WildLocations[i].Length - 1; j++)
				{
					if (_bArray_WildLocations[i][j])
					{
						_pSet.GetReel(i).slotSymbols[j].SetWildBehavior(true, true);
						_pSet.GetReel(i).slotSymbols[j].SetSymbolPay(replacementSymbolPays);
					}
				}
			}
		}
        #endregion
    }
}
