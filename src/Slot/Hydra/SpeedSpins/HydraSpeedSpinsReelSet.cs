using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins
{
	/// <summary>
	/// The master reel set of a speed spins game: nine reels and the jackpot reel (reel 9). A spin
	/// stops the reels of one mini set (five reels, a 5x3 window) at a time; when a mini set has
	/// landed the game pays it, and Shift moves the reels to the next layout and stops the next
	/// mini set, up to the reverse helm. Which reels make each mini set is made for this build.
	/// </summary>
	public class HydraSpeedSpinsReelSet : HydraReelSet
	{
		/// <summary>
		/// The reels of each mini set, in pay order (made for this build): the reverse helm reads
		/// the last five reels right to left.
		/// </summary>
		protected static readonly int[][] MINI_SET_REELS = new int[][]
		{
			new int[] { 0, 1, 2, 3, 4 },
			new int[] { 2, 3, 4, 5, 6 },
			new int[] { 4, 5, 6, 7, 8 },
			new int[] { 5, 6, 7, 8, 9 },
			new int[] { 8, 7, 6, 5, 4 }
		};
		protected const float REEL_STOP_INTERVAL = 200.0f;

		protected PhantomArrayList<HydraReelSet> pListMiniSets = new PhantomArrayList<HydraReelSet>();
		protected int iActiveSetIndex = 0;
		protected bool bWaitingForPayout = false;
		protected bool bStoppingAll = false;
		protected bool bJustLeftFS = false;
		protected bool bNeedToCycleMasterSetPaylines = false;
		protected long lInitiatingSpinValue = 0;

		protected PhantomArrayList<PhantomRect[]> pList_ReelLayouts;
		protected PhantomArrayList<PhantomRect> pList_ReelFrameRects;
		protected PhantomArrayList<int> pList_Multipliers;
		protected PhantomArrayList<HydraPicturePay> pList_PicturePays = new PhantomArrayList<HydraPicturePay>();
		protected HydraPicturePay pCurrentPicturePay = null;
		protected PhantomSample pSample_JackpotAnticipation;
		protected PhantomSample[] pSamples_ShiftSFX;
		protected PhantomSample[] pSamples_ShiftNotes;

		protected PhantomSprite pSprite_Underlay = new PhantomSprite();
		protected PhantomSprite pSprite_FinalReel = new PhantomSprite();
		protected PhantomSprite pSprite_SpeedSpinReels = new PhantomSprite();
		protected PhantomSprite pSprite_SkinnyFrame = new PhantomSprite();
		protected PhantomSprite pSprite_SkinnyFrameArrow = new PhantomSprite();
		protected PhantomSprite pSprite_SkinnyFrameBackground = new PhantomSprite();
		protected PhantomSprite pSprite_SpeedSpinsFrameMiniInfoText = new PhantomSprite();
		protected PhantomSprite pSprite_MeterText = new PhantomSprite();
		protected PhantomSprite pSprite_Reel10Top = new PhantomSprite();
		protected PhantomSprite pSprite_Reel10Bottom = new PhantomSprite();
		protected PhantomArrayList<AnimatingTileMap> pList_MultiplierAnims;
		protected PhantomPoint pPoint_ReelFrame;
		protected PhantomPoint pPoint_SkinnyFrameArrow;
		protected float fGraphicWidth;
		protected PhantomPoint[] pPoints_GraphicOffsets;

		public HydraSpeedSpinsReelSet() : base()
		{
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleNewWinningLine);
		}

		public override void OnDestroy()
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleNewWinningLine);
			base.OnDestroy();
		}

		/// <summary>
		/// Builds the mini sets once every reel is added: each holds the master's own reels (their
		/// landings stay with the master) and the master's paylines, bet and multiplier.
		/// </summary>
		public override void Init()
		{
			base.Init();

			int iFirstMiniSetID = (GetReelSetID() == (int)HydraSpeedSpinsReelSetIDIndices.SET_ID_BASE_GAME_MASTER_SET) ?
				(int)HydraSpeedSpinsReelSetIDIndices.SET_ID_FIRST_LINE : (int)HydraSpeedSpinsReelSetIDIndices.SET_ID_FS_FIRST_LINE;

			pListMiniSets.Clear();
			for (int setIndex = 0; setIndex < MINI_SET_REELS.Length; setIndex++)
			{
				HydraReelSet miniSet = new HydraReelSet();
				miniSet.AttachHandleReelLandedDelegatesToSlotReels = false;
				miniSet.handleReelLandedEvent = handleReelLandedEvent;
				miniSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
				miniSet.AttachPaylineShapes(pActivePaylinesShapes);
				miniSet.SetReelSetID(iFirstMiniSetID + setIndex);
				miniSet.SetBetPerLine(m_iBetPerLine);
				miniSet.SetPaylinesBetCount(GetNumberOfActivePaylines());
				miniSet.SetDoBroadcastLineInfo(false);
				for (int i = 0; i < MINI_SET_REELS[setIndex].Length; i++)
				{
					miniSet.Add(pListReels[MINI_SET_REELS[setIndex][i]]);
				}
				miniSet.Init();
				pListMiniSets.Add(miniSet);
			}
		}

		#region attach
		public void SetCoordinateArraysForReels(PhantomArrayList<PhantomRect[]> pLayouts)
		{
			pList_ReelLayouts = pLayouts;
		}
		public void SetCoordinateArraysForReelFrames(PhantomArrayList<PhantomRect> pFrames)
		{
			pList_ReelFrameRects = pFrames;
		}
		public void SetFinalReelGraphics(PhantomTexture pTexture)
		{
			pSprite_FinalReel.CreateFromPhantomTexture(pTexture);
		}
		public void SetShiftSoundEffects(PhantomSample[] pSFX, PhantomSample[] pNotes)
		{
			pSamples_ShiftSFX = pSFX;
			pSamples_ShiftNotes = pNotes;
		}
		public void AttachUnderlayTexture(PhantomTexture pTexture)
		{
			pSprite_Underlay.CreateFromPhantomTexture(pTexture);
		}
		public void SetReelFramePosition(PhantomPoint pPoint)
		{
			pPoint_ReelFrame = pPoint;
			pSprite_Underlay.SetMidPosition(pPoint);
		}
		public void AttachSpeedSpinReelFrameAssets
		(
			PhantomTexture pTexture_Reels, PhantomTexture pTexture_Box, PhantomTexture pTexture_SkinnyFrame,
			PhantomTexture pTexture_SkinnyFrameArrow, PhantomPoint pPoint_Arrow, PhantomTexture pTexture_SkinnyFrameBackground,
			PhantomFont pFont_Meter, PhantomArrayList<AnimatingTileMap> pMultiplierAnims, PhantomTileMap pTileMap_MiniInfoText
		)
		{
			pSprite_SpeedSpinReels.CreateFromPhantomTexture(pTexture_Reels);
			pSprite_SpeedSpinReels.SetMidPosition(pPoint_ReelFrame);
			pSprite_SkinnyFrame.CreateFromPhantomTexture(pTexture_SkinnyFrame);
			pSprite_SkinnyFrameArrow.CreateFromPhantomTexture(pTexture_SkinnyFrameArrow);
			pPoint_SkinnyFrameArrow = pPoint_Arrow;
			pSprite_SkinnyFrameArrow.SetMidPosition(pPoint_Arrow);
			pSprite_SkinnyFrameBackground.CreateFromPhantomTexture(pTexture_SkinnyFrameBackground);
			pSprite_MeterText.CreateFromText(string.Empty, pFont_Meter);
			pSprite_MeterText.SetFadeLevel(0f);
			pList_MultiplierAnims = pMultiplierAnims;
			pSprite_SpeedSpinsFrameMiniInfoText.CreateFromTileMap(pTileMap_MiniInfoText);
			pSprite_SpeedSpinsFrameMiniInfoText.SetFadeLevel(0f);
		}
		public void AttachTenthReelOverlay(PhantomTexture pTexture_Top, PhantomTexture pTexture_Bottom)
		{
			pSprite_Reel10Top.CreateFromPhantomTexture(pTexture_Top);
			pSprite_Reel10Bottom.CreateFromPhantomTexture(pTexture_Bottom);
		}
		/// <summary>
		/// The skinny frame's width and its offsets from the arrow place: inactive right, active,
		/// inactive (left), active right and wild right.
		/// </summary>
		public void SetGraphicOffsets
		(
			float fWidth, PhantomPoint pInactiveRight, PhantomPoint pActive, PhantomPoint pInactive,
			PhantomPoint pActiveRight, PhantomPoint pWildRight
		)
		{
			fGraphicWidth = fWidth;
			pPoints_GraphicOffsets = new PhantomPoint[] { pInactiveRight, pActive, pInactive, pActiveRight, pWildRight };
		}
		public void SetPaylineCycleRate(float fRate)
		{
			fPaylineCycleDelay = fRate;
		}
		public void SetMultipliersList(PhantomArrayList<int> pList)
		{
			pList_Multipliers = pList;
		}
		public void SetJackpotAnticipationSample(PhantomSample pSample)
		{
			pSample_JackpotAnticipation = pSample;
		}
		public void RegisterPicturePay(HydraPicturePay pPicturePay)
		{
			pList_PicturePays.Add(pPicturePay);
		}
		#endregion

		#region mini sets
		public HydraReelSet GetActiveMiniSet()
		{
			return pListMiniSets[iActiveSetIndex];
		}
		public int GetActiveSetIndex()
		{
			return iActiveSetIndex;
		}
		public void SetBetPerLineOnMiniSets(long lBetPerLine)
		{
			SetBetPerLine(lBetPerLine);
			for (int i = 0; i < pListMiniSets.Size(); i++)
			{
				pListMiniSets[i].SetBetPerLine(lBetPerLine);
			}
		}
		/// <summary>
		/// The first registered picture pay whose symbols fill the active mini set, or null.
		/// </summary>
		public HydraPicturePay GetEligiblePicturePay()
		{
			PhantomArrayList<HydraSlotReel> pList_ActiveReels = GetActiveReels();

			for (int i = 0; i < pList_PicturePays.Size(); i++)
			{
				if (pList_PicturePays[i].IsEligible(pList_ActiveReels))
				{
					return pList_PicturePays[i];
				}
			}
			return null;
		}
		/// <summary>
		/// Anticipation plays while the reels landed so far in the active mini set still hold a
		/// picture pay's symbols and some of its reels are spinning.
		/// </summary>
		public bool GetShouldPicturePayAnticipationOccur()
		{
			PhantomArrayList<HydraSlotReel> pList_Landed = new PhantomArrayList<HydraSlotReel>();
			PhantomArrayList<HydraSlotReel> pList_ActiveReels = GetActiveReels();

			for (int i = 0; i < pList_ActiveReels.Size(); i++)
			{
				if (!pList_ActiveReels[i].IsDoneSpinning())
				{
					return pList_Landed.Size() > 0 && pList_PicturePays.Size() > 0 && ReelsShareOnePicturePaySymbol(pList_Landed);
				}
				pList_Landed.Add(pList_ActiveReels[i]);
			}
			return false;
		}
		private bool ReelsShareOnePicturePaySymbol(PhantomArrayList<HydraSlotReel> pList_Landed)
		{
			for (int p = 0; p < pList_PicturePays.Size(); p++)
			{
				bool bAll = true;
				for (int r = 0; r < pList_Landed.Size() && bAll; r++)
				{
					bool bFound = false;
					for (int row = 1; row < pList_Landed[r].GetNumberOfVisibleRows() + 1; row++)
					{
						if (pList_PicturePays[p].GetEligibleSymbolsList().Contains(pList_Landed[r].GetReelSymbol(row).GetIndex()))
						{
							bFound = true;
						}
					}
					bAll = bFound;
				}
				if (bAll)
				{
					return true;
				}
			}
			return false;
		}
		protected PhantomArrayList<HydraSlotReel> GetActiveReels()
		{
			PhantomArrayList<HydraSlotReel> pList = new PhantomArrayList<HydraSlotReel>();
			for (int i = 0; i < MINI_SET_REELS[iActiveSetIndex].Length; i++)
			{
				pList.Add(pListReels[MINI_SET_REELS[iActiveSetIndex][i]]);
			}
			return pList;
		}
		#endregion

		#region spinning
		public override void SpinAllReels(float firstNorvaTixDuration, PhantomMathModel mathModel)
		{
			if (!bIsActive)
			{
				return;
			}

			GoToMiniSet(0);
			bWaitingForPayout = false;
			bStoppingAll = false;
			pCurrentPicturePay = null;
			lInitiatingSpinValue = 0;
			pSprite_MeterText.SetFadeLevel(0f);
			pSprite_SpeedSpinsFrameMiniInfoText.SetFadeLevel(0f);

			base.SpinAllReels(firstNorvaTixDuration, mathModel);

			if (m_bInstaSpinsEnabled)
			{
				return;
			}
			StopNextReelOfActiveSet(GetNorvaTixDuration(0));
		}
		/// <summary>
		/// A reel of the master set has landed: stop the next reel of the active mini set, or,
		/// once all of them have landed, wait for the game to pay the mini set.
		/// </summary>
		public void Proceed(int iReelID, float fExtraDelay)
		{
			if (!StopNextReelOfActiveSet(REEL_STOP_INTERVAL + fExtraDelay) && ActiveSetHasLanded())
			{
				bWaitingForPayout = true;
			}
		}
		public bool ShouldHandleReelLandedEvent()
		{
			return !bStoppingAll;
		}
		/// <summary>
		/// True once when the active mini set has landed: the game then pays it.
		/// </summary>
		public bool GetIsWaitingForPayout()
		{
			bool bWaiting = bWaitingForPayout;
			bWaitingForPayout = false;
			return bWaiting;
		}
		public bool GetControlSpriteActionsComplete()
		{
			return true;
		}
		/// <summary>
		/// Moves the reels to the next mini set's layout and stops its reels.
		/// </summary>
		public void Shift()
		{
			if (iActiveSetIndex + 1 >= pListMiniSets.Size())
			{
				return;
			}

			GoToMiniSet(iActiveSetIndex + 1);
			pSprite_MeterText.SetFadeLevel(0f);
			pSprite_SpeedSpinsFrameMiniInfoText.SetFadeLevel(0f);

			if (!m_bInstaSpinsEnabled && pSamples_ShiftSFX != null && pSamples_ShiftSFX[iActiveSetIndex % pSamples_ShiftSFX.Length] != null)
			{
				pSamples_ShiftSFX[iActiveSetIndex % pSamples_ShiftSFX.Length].Play();
			}

			if (!StopNextReelOfActiveSet(REEL_STOP_INTERVAL) && ActiveSetHasLanded())
			{
				bWaitingForPayout = true;
			}
		}
		/// <summary>
		/// The active mini set pays nothing: every reel still spinning stops and the spin ends.
		/// </summary>
		public void StopAllReels()
		{
			bStoppingAll = true;
			bWaitingForPayout = false;
			GoToMiniSet(pListMiniSets.Size() - 1);
			for (int i = 0; i < pListReels.Size(); i++)
			{
				if (!pListReels[i].IsDoneSpinning())
				{
					pListReels[i].Stop(0f);
				}
			}
		}
		public bool OkToDoSkillStop()
		{
			return !bWaitingForPayout && OkayToDoSkillStop();
		}
		/// <summary>
		/// Stops the rest of the active mini set's reels at once, one skill-stop delay apart.
		/// </summary>
		public void DoSpeedSpinSkillStop(float fSkillStopDelay)
		{
			float fDelay = 0f;
			for (int i = 0; i < MINI_SET_REELS[iActiveSetIndex].Length; i++)
			{
				HydraSlotReel pReel = pListReels[MINI_SET_REELS[iActiveSetIndex][i]];
				if (!pReel.IsDoneSpinning())
				{
					pReel.DoSkillStop(fDelay);
					fDelay += fSkillStopDelay;
				}
			}
		}
		public bool AllReelsHaveStopped()
		{
			return !AnyReelIsSpinning();
		}
		/// <summary>
		/// Back to the first mini set's layout, nothing pending (entering free spins).
		/// </summary>
		public void ResetToDefault()
		{
			GoToMiniSet(0);
			bWaitingForPayout = false;
			bStoppingAll = false;
			pCurrentPicturePay = null;
			ClearWinningLines();
		}
		public void SetJustLeftFS(bool bLeft)
		{
			bJustLeftFS = bLeft;
		}
		public void SetNeedToCycleMasterSetPaylines()
		{
			bNeedToCycleMasterSetPaylines = true;
		}
		public void SetInitiatingSpinValue(long lValue)
		{
			lInitiatingSpinValue = lValue;
		}
		public float GetSymbolScaleOnReel(int iReelID)
		{
			for (int i = 0; i < MINI_SET_REELS[iActiveSetIndex].Length; i++)
			{
				if (MINI_SET_REELS[iActiveSetIndex][i] == iReelID)
				{
					return 1.0f;
				}
			}
			// Reels outside the active mini set (the settling reels) are drawn smaller.
			return 0.6f;
		}

		/// <summary>
		/// Stops the first reel of the active mini set that has not been told to stop; false when
		/// there is none left.
		/// </summary>
		private bool StopNextReelOfActiveSet(float fDelay)
		{
			for (int i = 0; i < MINI_SET_REELS[iActiveSetIndex].Length; i++)
			{
				HydraSlotReel pReel = pListReels[MINI_SET_REELS[iActiveSetIndex][i]];
				if (pReel.IsSpinning() && !pReel.bOKToStopSpinning)
				{
					pReel.Stop(fDelay);
					return true;
				}
			}
			return false;
		}
		private bool ActiveSetHasLanded()
		{
			for (int i = 0; i < MINI_SET_REELS[iActiveSetIndex].Length; i++)
			{
				if (!pListReels[MINI_SET_REELS[iActiveSetIndex][i]].IsDoneSpinning())
				{
					return false;
				}
			}
			return true;
		}
		private void GoToMiniSet(int iSetIndex)
		{
			iActiveSetIndex = iSetIndex;
			pCurrentPicturePay = null;

			if (pList_ReelLayouts != null && iSetIndex < pList_ReelLayouts.Size())
			{
				PhantomRect[] pRects = pList_ReelLayouts[iSetIndex];
				for (int i = 0; i < pListReels.Size() && i < pRects.Length; i++)
				{
					pListReels[i].SetClipRect(pRects[i]);
				}
			}
			if (pList_ReelFrameRects != null && iSetIndex < pList_ReelFrameRects.Size())
			{
				pSprite_SkinnyFrame.SetMidPosition(pList_ReelFrameRects[iSetIndex].Center());
				pSprite_SkinnyFrameBackground.SetMidPosition(pList_ReelFrameRects[iSetIndex].Center());
				pSprite_SpeedSpinsFrameMiniInfoText.SetMidPosition(pList_ReelFrameRects[iSetIndex].Center());
				pSprite_MeterText.SetMidPosition(pList_ReelFrameRects[iSetIndex].Center());
			}
		}
		#endregion

		#region winning lines and drawing
		/// <summary>
		/// Shows the win of the line on screen in the mini info panel of the active set.
		/// </summary>
		protected virtual void HandleNewWinningLine(SlotEvent e)
		{
			SlotEventShowWinningLine pEvent = (SlotEventShowWinningLine)e;

			if (pEvent.winningLines.Size() > 0 && bIsActive)
			{
				pSprite_SpeedSpinsFrameMiniInfoText.SetCurrentTile(0);
				pSprite_SpeedSpinsFrameMiniInfoText.SetFadeLevel(1);
				pSprite_MeterText.SetFadeLevel(1);
				pSprite_MeterText.SetText(pEvent.winningLines[pEvent.currentShowingIndex].creditsWon.ToString());
			}
		}

		public override void Update()
		{
			base.Update();
			pSprite_Underlay.Update();
			pSprite_SkinnyFrame.Update();
			pSprite_SpeedSpinsFrameMiniInfoText.Update();
			pSprite_MeterText.Update();
		}

		public override void Render()
		{
			if (!bIsVisible)
			{
				return;
			}
			pSprite_Underlay.Draw();
			pSprite_SkinnyFrameBackground.Draw();
			base.Render();
			pSprite_SkinnyFrame.Draw();
			pSprite_SkinnyFrameArrow.Draw();
			pSprite_SpeedSpinsFrameMiniInfoText.Draw();
			pSprite_MeterText.Draw();
		}
		#endregion
	}
}
