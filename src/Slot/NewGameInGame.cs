/*
 * Runs one reel set with its own math model as a self-contained mini game. Spin clears the landed
 * list, spins every reel and schedules only reel 0 to stop. The reel set's landed event calls
 * HandleReelLanded, which schedules the next reel's stop using a delay from the optional callback
 * or the default. Once every reel has landed, it computes payline payouts and invokes the
 * completion callback. Winnings are summed from the reel set's current winning lines. Fades queue
 * a fade action on every symbol, and QueueActivation toggles visibility and activity after a timer
 * or at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	public class NewGameInGame
	{
		private HydraReelSet pReelSet;
		private PhantomMathModel pMathModel;
		
		/// <summary>
		/// Spin resets this flag to false before each spin.
		/// </summary>
		private bool bHasCalculatedWinnings;
		private long lWinnings;
		
		/// <summary>
		/// Default delay between one reel landing and the next reel's stop, 250 unless the
		/// constructor is given another value.
		/// </summary>
		private float fSpinStopDelay;
		
		/// <summary>
		/// Collects the IDs of reels that have landed this spin. Completion is detected when its
		/// count reaches the number of reels.
		/// </summary>
		private List<int> list_LandedReelIDs;
		private List<WinningLineInfo> list_CurrentWinningLines;
		
		private Action onSpinComplete;
		private Func<HydraSlotReel, float> pReelCallback;

		/// <summary>
		/// Starts at -1 until InitializeTimer returns an ID bound to Activate.
		/// </summary>
		private int iTimerID_ActivationTimer = -1;
		protected bool bInstaSpinsEnabled;
		
		public NewGameInGame(HydraReelSet pSet, PhantomMathModel pMath, Action spinCompleteCallback, bool bInstaSpinsEnabledIn, float fStopDelay = 250, Func<HydraSlotReel, float> reelLandedCallBack = null)
		{
			pReelSet = pSet;
			// The handler is attached here, before any spin, so every landing during a spin
			// reaches HandleReelLanded.
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLanded);
			pMathModel = pMath;
			bInstaSpinsEnabled = bInstaSpinsEnabledIn;
			onSpinComplete = spinCompleteCallback;
			fSpinStopDelay = fStopDelay;
			list_LandedReelIDs = new List<int>();
			list_CurrentWinningLines = new List<WinningLineInfo>();
			iTimerID_ActivationTimer = HydraTime.InitializeTimer(iTimerID_ActivationTimer, Activate);
			pReelCallback = reelLandedCallBack;
		}
		
		public HydraReelSet ReelSetForGameInGame
		{
			get
			{
				return pReelSet;
			}
		}
		
		public bool bBroadcastWinningLines
		{
			get
			{
				return pReelSet.GetDoBroadcastLineInfo();
			}
			
			set
			{
				pReelSet.SetDoBroadcastLineInfo(value);
			}
		}
		
		public void ClearWinningLines()
		{
			pReelSet.ClearWinningLines();
		}

		public void FadeGameInGame(bool bFadeIn, float fFadeDuration = 250f)
		{
			if(bFadeIn)
			{
				// A fade-in runs from 0 to 1, and a fade-out runs from 1 to 0, over the given
				// duration.
				QueueFadesOnSymbols(1, 0, fFadeDuration);
			}
			else
			{
				QueueFadesOnSymbols(0, 1, fFadeDuration);
			}
		}
			
		private void QueueFadesOnSymbols(float fFadeTarget, float fFadeBeginning, float fFadeDuration)
		{
			HydraSlotReel pReel;
			float fTime = HydraTime.Time;
			
			for (int i = 0; i < pReelSet.GetNumberOfReels(); i ++)
			{
				pReel = pReelSet.GetReel(i);
				
				for (int j = 0; j < pReel.slotSymbols.Length; j ++)
				{
					// Every symbol on every reel gets an action stamped with the same start time,
					// so all of them fade together.
					pReel.slotSymbols[j].AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(fTime, 0f, fFadeBeginning, fFadeTarget, fFadeDuration));
				}
			}
		}
		
		public void UpdateReelSetOwnedByGameInGame()
		{
			pReelSet.Update();
		}
		
		public void RenderReelSetOwnedByGameInGame()
		{
			pReelSet.Render();
		}
		
		public void Spin(float fSpinDuration = 500f)
		{
			list_LandedReelIDs.Clear();
			bHasCalculatedWinnings = false;
			pReelSet.SpinAllReels(fSpinDuration, pMathModel);
			
			// With insta spins, each reel's landed handler is invoked right after the spin starts,
			// before reel 0 is scheduled to stop.
			if(bInstaSpinsEnabled)
			{
				for (int i = 0; i < pReelSet.GetNumberOfReels(); i++)
				{
					pReelSet.GetReel(i).handleReelLandedEvent(i);
				}
			}
			
			// Only reel 0 is stopped here. Each later reel is stopped from HandleReelLanded when
			// the reel before it lands, so the reels land in index order.
			pReelSet.StopReel(0, fSpinDuration);
		}
		
		public long CalculateAndGetWinnings()
		{
			if (!bHasCalculatedWinnings)
			{
				// Recomputes the total from the reel set's current winning lines, which are only
				// up to date after ClearAndCalculateWinningLines has run for the last spin.
				lWinnings = CalculateWinningsFromPaylines();
			}
			return lWinnings;
		}
		
		private long CalculateWinningsFromPaylines()
		{
			long localWinnings = 0;
			PhantomArrayList<WinningLineInfo> list_WinningLines = pReelSet.GetCurrentWinningLines();
			
			for (int i = 0; i < list_WinningLines.Size(); i ++)
			{
				localWinnings += list_WinningLines.At(i).creditsWon;
			}
			
			return localWinnings;
		}
		
		public List<WinningLineInfo> GetCurrentWinningLines()
		{
			// Returns a new list, so adding to or removing from it does not change the reel set's
			// list. The WinningLineInfo entries themselves are the ones the reel set holds.
			List<WinningLineInfo> pList = new List<WinningLineInfo>();
			
			PhantomArrayList<WinningLineInfo> pWinningLines = pReelSet.GetCurrentWinningLines();
			for (int i = 0; i < pWinningLines.Size(); i++)
			{
				pList.Add(pWinningLines.At(i));
			}
			
			return pList;
		}

		public void RepositionWithCenter(PhantomPoint pPoint)
		{
			HydraSlotReel pReel;
			int iNumReels = pReelSet.GetNumberOfReels();
			// Alignment starts at minus half the reel count and rises by 1 per reel, so the reels
			// are centred on the point horizontally. For example, with 5 reels of width 100 and
			// centre x 400, the left edges fall at 150, 250, 350, 450 and 550, spanning 150 to
			// 650. Y is moved up by half a reel's height.
			float fAlign = (float)iNumReels / 2f * -1f;
			
			for (int i = 0; i < iNumReels; i ++)
			{
				pReel = pReelSet.GetReel(i);
				
				PhantomRect pRect = pReel.prClipRect;

				PhantomRect pNewRect = new PhantomRect(pPoint.x + (pRect.w * fAlign), pPoint.y - (pRect.h * (0.5f)), pRect.w, pRect.h);
				
				pReel.SetClipRect(pNewRect);
				fAlign += 1f;
			}
		}
		
		//------------------
		// PRIVATE
		//------------------
		private void HandleReelLanded(int setId, int reelId)
		{
			// -1 marks "no delay given". A negative value returned by the callback also falls back
			// to fSpinStopDelay.
			float fDelay = -1;
			list_LandedReelIDs.Add(reelId);
			
			if(pReelCallback != null)
			{
				fDelay = pReelCallback(pReelSet.GetReel(reelId));
			}
			fDelay = fDelay >= 0 ? fDelay : fSpinStopDelay;

			// The last reel schedules no further stop.
			if (reelId + 1 < pReelSet.GetNumberOfReels())
			{
				pReelSet.StopReel(reelId + 1, fDelay);
			}

			if (list_LandedReelIDs.Count == pReelSet.GetNumberOfReels())
			{
				// Payouts are computed before the completion callback, so the callback can read
				// this spin's winnings.
				ClearAndCalculateWinningLines();
				onSpinComplete();
			}
		}
		
		private void ClearAndCalculateWinningLines()
		{
			list_CurrentWinningLines.Clear();
			// The previous spin's lines are cleared before DoPaylinePayouts, so they are not
			// counted again.
			pReelSet.ClearWinningLines();
			pReelSet.DoPaylinePayouts();
			
			PhantomArrayList<WinningLineInfo> list_WinningLines = pReelSet.GetCurrentWinningLines();
			for (int i = 0; i < list_WinningLines.Size(); i ++)
			{
				list_CurrentWinningLines.Add(list_WinningLines.At(i));
			}
		}

		public void QueueActivation(float fDuration)
		{
			// A duration of zero or less activates immediately instead of starting the timer.
			if (fDuration > 0)
			{
				HydraTime.StartTimer(fDuration, false, iTimerID_ActivationTimer);
			}
			else
			{
				Activate();
			}
		}

		private void Activate()
		{
			// Both flags are flipped rather than set, so two activations restore the original
			// state.
			pReelSet.SetIsVisible(!pReelSet.GetIsVisible());
			pReelSet.SetIsActive(!pReelSet.GetIsActive());
		}
	}
}
