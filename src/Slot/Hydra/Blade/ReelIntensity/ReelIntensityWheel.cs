/*
 * Draws and drives a two-layer prize wheel: a main wheel inherited from HydraWheel and an inner
 * mystery wheel, with a frame, arrow, three overlay wedges, a tally meter and a touch-to-spin
 * button. Every frame, Update repositions each of these pieces relative to the main wheel's
 * control sprite, so moving or rotating that sprite carries them all along. A touch sets a ready
 * flag and disables the button; outside code polls IsReadyToSpin. A mystery spin is then started
 * with ReadyMysterySpin and SpinMysteryWheelToWedgeID. Win and mystery-prize amounts are pushed in
 * by setters and shown as text by the tally. Reset returns the widget to its pre-spin state.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.Blade.ReelIntensity
{ 
	public class ReelIntensityWheel : HydraWheel 
	{
		protected HydraReelIntensityAssetMap pAssetMap;
		protected HydraWheel pWheel_Mystery;
		protected PhantomSprite pSprite_Frame;
		protected PhantomSprite pSprite_Arrow;
		protected PhantomSprite pSprite_TallyBackground;
		protected PhantomSprite pSprite_Tally;
		protected PhantomFont pFont_Tally;
		protected HydraPhantomButton pButton_TouchToSpin;
		protected PhantomSprite pSprite_TouchToSpinOverlay;
		protected PhantomSprite pSprite_GoodLuckOverlay;
		/// <summary>
		/// While true, the mystery wheel copies the main wheel's rotation each frame.
		/// SpinMysteryWheelToWedgeID clears it so the inner wheel can turn on its own, and Reset
		/// sets it again.
		/// </summary>
		protected bool bLockMysteryWheel = true;
		/// <summary>
		/// Sized to three to match the fixed loops and the three angles in UpdateMysteryWedges.
		/// </summary>
		protected PhantomSprite[] pSprites_MysteryWedges = new PhantomSprite[3];
		/// <summary>
		/// Carries no image and serves only as a timeline for queued sound starts and stops.
		/// </summary>
		protected PhantomSprite pSprite_MusicDummy;
		protected long lCurrentWinAmount;
		/// <summary>
		/// Any value of zero or below counts as "no mystery prize" in UpdateTally, and Reset puts
		/// it back to -1.
		/// </summary>
		protected long lCurrentMysteryPrize = -1L;
		protected long lBetPerLine;
		protected bool bReadyToSpin;
		protected bool bTallyEnabled = true;
		protected bool bMysteryPrizeOnly = true;
		protected bool CONFIG_usingCredits = true;
		
		public ReelIntensityWheel(HydraReelIntensityAssetMap pReelIntensityAssetMap) 
		{
			pAssetMap = pReelIntensityAssetMap;
			Init();
		}

		protected void Init()
		{
			base.Init();

			pSprite_MusicDummy = new PhantomSprite();
			
			pSprite_Control = new PhantomSprite();
			pSprite_Control.CreateFromPhantomTexture(pAssetMap.pTexture_RIWheel);
			
			
			// The arguments appear to be start angle, end angle, wedge ID and wedge value; the
			// first wedge wraps across 0°. IDs 1, 5 and 9 carry -1, which GetSampleForWedgeValue
			// maps to the low sound, and ReadyMysterySpin keys on those same IDs.
			AddWedge(new HydraWheelWedge(345f, 15f, 0, 25));
			AddWedge(new HydraWheelWedge(15f, 45f, 1, -1));
			AddWedge(new HydraWheelWedge(45f, 75f, 2, 7));
			AddWedge(new HydraWheelWedge(75f, 105f, 3, 8));
			AddWedge(new HydraWheelWedge(105f, 135f, 4, 10));
			AddWedge(new HydraWheelWedge(135f, 165f, 5, -1));
			AddWedge(new HydraWheelWedge(165f, 195f, 6, 7));
			AddWedge(new HydraWheelWedge(195f, 225f, 7, 12));
			AddWedge(new HydraWheelWedge(225f, 255f, 8, 8));
			AddWedge(new HydraWheelWedge(255f, 285f, 9, -1));
			AddWedge(new HydraWheelWedge(285f, 315f, 10, 18));
			AddWedge(new HydraWheelWedge(315f, 345f, 11, 8));
			
			
			CreateMysteryWheel(pAssetMap.pTexture_RIMysteryWheel);
			CreateMysteryWedges(pAssetMap.pTexture_RIMysteryWedge);
			CreateFrame(pAssetMap.pTexture_RIWheelFrame);
			CreateArrow(pAssetMap.pTexture_RIArrow);
			CreateTallyMeter(pAssetMap.pTexture_RITallyBackground, pAssetMap.pFont_ReelIntensity);
			CreateTouchToStartButton(pAssetMap.pTexture_RITouchToSpinOverlay, pAssetMap.pTextures_RITouchToSpinButtonStates);
			CreateGoodLuck(pAssetMap.pTexture_RIGoodLuck);
		}

		private void CreateMysteryWheel(PhantomTexture pTexture_MysteryWheel)
		{
			pWheel_Mystery = new HydraWheel();
			PhantomSprite pControlSprite = new PhantomSprite();
			pControlSprite.CreateFromPhantomTexture(pTexture_MysteryWheel);
			pControlSprite.SetMidPosition(0.5f, 0.5f);
			pWheel_Mystery.AttachControlSprite(pControlSprite);
			// Same 30° layout as the main wheel, but the three -1 slots carry positive values
			// here.
			pWheel_Mystery.AddWedge(new HydraWheelWedge(345f, 15f, 0, 25));
			pWheel_Mystery.AddWedge(new HydraWheelWedge(15f, 45f, 1, 10));
			pWheel_Mystery.AddWedge(new HydraWheelWedge(45f, 75f, 2, 7));
			pWheel_Mystery.AddWedge(new HydraWheelWedge(75f, 105f, 3, 8));
			pWheel_Mystery.AddWedge(new HydraWheelWedge(105f, 135f, 4, 18));
			pWheel_Mystery.AddWedge(new HydraWheelWedge(135f, 165f, 5, 12));
			pWheel_Mystery.AddWedge(new HydraWheelWedge(165f, 195f, 6, 7));
			pWheel_Mystery.AddWedge(new HydraWheelWedge(195f, 225f, 7, 12));
			pWheel_Mystery.AddWedge(new HydraWheelWedge(225f, 255f, 8, 8));
			pWheel_Mystery.AddWedge(new HydraWheelWedge(255f, 285f, 9, 7));
			pWheel_Mystery.AddWedge(new HydraWheelWedge(285f, 315f, 10, 10));
			pWheel_Mystery.AddWedge(new HydraWheelWedge(315f, 345f, 11, 8));
		}

		private void CreateMysteryWedges(PhantomTexture pTexture_MysteryWedge)
		{
			for (int i = 0; i < 3; i++)
			{
				pSprites_MysteryWedges[i] = new PhantomSprite();
				pSprites_MysteryWedges[i].CreateFromPhantomTexture(pTexture_MysteryWedge);
			}
		}
		
		private void CreateFrame(PhantomTexture pTexture_Frame)
		{
			pSprite_Frame = new PhantomSprite();
			pSprite_Frame.CreateFromPhantomTexture(pTexture_Frame);
		}
		
		private void CreateArrow(PhantomTexture pTexture_Arrow)
		{
			pSprite_Arrow = new PhantomSprite();
			pSprite_Arrow.CreateFromPhantomTexture(pTexture_Arrow);
		}
		
		private void CreateTallyMeter(PhantomTexture pTexture_MeterBackground, PhantomFont pFont_Tally)
		{
			this.pFont_Tally = pFont_Tally;
			pSprite_TallyBackground = new PhantomSprite();
			pSprite_TallyBackground.CreateFromPhantomTexture(pTexture_MeterBackground);
			pSprite_Tally = new PhantomSprite();
			pSprite_Tally.CreateFromText(string.Empty, pFont_Tally);
			// Keeps the tally text within a fixed width, so long credit strings don't spill past
			// the meter background.
			pSprite_Tally.SetDrawWithinWidth(0.5703125f);
		}

		private void CreateTouchToStartButton(PhantomTexture pTexture_TouchToSpin, PhantomTexture[] pTextures_ButtonStates)
		{
			pSprite_TouchToSpinOverlay = new PhantomSprite();
			pSprite_TouchToSpinOverlay.CreateFromPhantomTexture(pTexture_TouchToSpin);
			
			// The rect's top-left plus half its size gives a centre of (0.5, 0.5). For example,
			// 0.4453125 + 0.109375/2 = 0.5.
			pButton_TouchToSpin = new HydraPhantomButton(new PhantomRect(0.4453125f, 0.4027778f, 0.109375f, 0.19444445f), 
				new PhantomPoint(0.5f, 0.5f), pTextures_ButtonStates[0], pTextures_ButtonStates[1], pTextures_ButtonStates[2], pTextures_ButtonStates[3]);
			pButton_TouchToSpin.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(HandleTouchToSpin);
		}

		private void CreateGoodLuck(PhantomTexture pTexture_GoodLuck)
		{
			pSprite_GoodLuckOverlay = new PhantomSprite();
			pSprite_GoodLuckOverlay.CreateFromPhantomTexture(pTexture_GoodLuck);
		}

		public override void Update()
		{
			base.Update();
			pSprite_MusicDummy.Update();
			UpdateMysteryWheel();
			UpdateFrame();
			UpdateArrow();
			UpdateMysteryWedges();
			// The tally is refreshed only when it will be drawn; Draw applies the same condition.
			if (bTallyEnabled || bMysteryPrizeOnly) { UpdateTally(); }
			UpdateTouchToSpin();
		}

		private void UpdateMysteryWheel()
		{
			pWheel_Mystery.Update();
			// Recentres the inner wheel on the main wheel every frame, even after it has been
			// unlocked and is spinning.
			PhantomPoint pPos = new PhantomPoint(pSprite_Control.GetMidPosition().x, pSprite_Control.GetMidPosition().y);
			pWheel_Mystery.GetControlSprite().SetMidPosition(pPos);
			if (bLockMysteryWheel)
			{
				pWheel_Mystery.GetControlSprite().SetRotation(pSprite_Control.GetRotation());
			}
		}

		private void UpdateFrame()
		{
			pSprite_Frame.Update();
			PhantomPoint pPos = new PhantomPoint(pSprite_Control.GetMidPosition().x, pSprite_Control.GetMidPosition().y);
			pPos.x -= 0.00078125f;
			pSprite_Frame.SetMidPosition(pPos);
		}
		
		private void UpdateArrow()
		{
			pSprite_Arrow.Update();
			PhantomPoint pPos = new PhantomPoint(pSprite_Control.GetMidPosition().x, pSprite_Control.GetMidPosition().y);
			pPos.y -= 0.2611111f;
			pSprite_Arrow.SetMidPosition(pPos);
		}
		
		private void UpdateMysteryWedges()
		{
			// 30, 150 and 270 are the midpoints of main-wheel wedges 1 (15–45), 5 (135–165) and 9
			// (255–285). So each overlay sits on one of the -1 wedges and turns with it.
			float[] fWedgeStartAngles = new float[] {30f, 150f, 270f};
			int index;
			
			// Get Reference to our position, and the target position to rotate to
			PhantomPoint pCenter = pSprite_Control.GetMidPosition();
			// The start point is straight off the centre by a fixed distance. Each overlay is then
			// swung round the centre by its own angle.
			PhantomPoint pWedgePosition = new PhantomPoint(pCenter.x, pCenter.y - 0.17222223f);
			
			float fTargetAngle = 0.0f;
			
			
			for (index = 0; index < 3; index++)
			{
				pSprites_MysteryWedges[index].Update();
				
				fTargetAngle = pSprite_Control.GetRotation() + fWedgeStartAngles[index];
				
				pSprites_MysteryWedges[index].SetRotation(fTargetAngle);
				
				// Degrees are converted to radians, and the aspect ratio is passed so the orbit
				// stays circular on a non-square screen.
				pSprites_MysteryWedges[index].SetMidPosition(pWedgePosition.RotateAroundPointWithAspectRatio(pCenter, (fTargetAngle * 3.1415927f) / 180.0f, DrawUtils.GetAspectRatio()));
			}
		}
		
		private void UpdateTally()
		{
			pSprite_TallyBackground.Update();
			PhantomPoint pPos = new PhantomPoint(pSprite_Control.GetMidPosition().x, pSprite_Control.GetMidPosition().y);
			pPos.y -= 0.3402778f;
			pSprite_TallyBackground.SetMidPosition(pPos);
			pSprite_Tally.Update();
			PhantomPoint name = new PhantomPoint(pSprite_Control.GetMidPosition().x, pSprite_Control.GetMidPosition().y);
			name.y -= 0.3472222f;
			pSprite_Tally.SetMidPosition(name);

			// Stays empty when bMysteryPrizeOnly is set and no prize exists, so the tally then
			// shows nothing.
			string wedgeVal = string.Empty;
			if (!bMysteryPrizeOnly)
			{
				// Example: win amount 100 and main wedge value 8 gives 800 credits. If the main
				// wedge is a -1 slot but a mystery prize is set, the mystery wheel's current value
				// is multiplied instead.
				if (GetCurrentWedgeValue() > 0 || lCurrentMysteryPrize > 0)
				{
					if (GetCurrentWedgeValue() > 0)
					{
						wedgeVal = PhantomSlotUtil.GetCreditsString(lCurrentWinAmount * GetCurrentWedgeValue(), SlotMachineDenominations.PENNY, !CONFIG_usingCredits, false, !CONFIG_usingCredits, lBetPerLine);
					}
					else
					{
						wedgeVal = PhantomSlotUtil.GetCreditsString(lCurrentWinAmount * GetMysteryCurrentWedgeValue(), SlotMachineDenominations.PENNY, !CONFIG_usingCredits, false, !CONFIG_usingCredits, lBetPerLine);
					}
				}
				else
				{
					// Placeholder shown while neither the main wedge nor a mystery prize has
					// produced a value.
					wedgeVal = "$$$$$";
				}
			}
			if (lCurrentMysteryPrize > 0)
			{
				string txt = string.Empty;
				string mysteryVal = PhantomSlotUtil.GetCreditsString(lCurrentMysteryPrize, SlotMachineDenominations.PENNY, !CONFIG_usingCredits, false, !CONFIG_usingCredits, lBetPerLine);
				if (bMysteryPrizeOnly)
				{
					txt = mysteryVal;
				}
				else
				{
					// With a prize of 500 and a wedge result of 800, the tally shows both strings
					// joined by " + ".
					txt = mysteryVal + " + " + wedgeVal;
				}
				pSprite_Tally.SetText(txt);
			}
			else
			{
				pSprite_Tally.SetText(wedgeVal);
			}
		}
		
		private void UpdateTouchToSpin()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_TouchToSpinOverlay.Update();
			PhantomPoint pos = new PhantomPoint(pSprite_Control.GetMidPosition().x, pSprite_Control.GetMidPosition().y);
			pos.y -= 0.004166667f;
			pSprite_TouchToSpinOverlay.SetMidPosition(pos);
			
			PhantomPoint pPos = new PhantomPoint(pSprite_Control.GetMidPosition().x, pSprite_Control.GetMidPosition().y);
			pButton_TouchToSpin.SetMidPosition(pPos);
			// The hover/touch rect is rebuilt each frame around the overlay position, so the hit
			// area follows the wheel.
			pButton_TouchToSpin.SetMORect(PhantomUtil.CreateRectFromCenterCoord(pos, 0.109375f, 0.19444445f));
			pButton_TouchToSpin.Update();
			if (pButton_TouchToSpin.GetEnabled())
			{  
				// Hovering cancels any running pulse and holds the overlay at half scale.
				if (pButton_TouchToSpin.IsBeingMousedOver() && !pSprite_TouchToSpinOverlay.ActionsQueueEmpty())
				{
					pSprite_TouchToSpinOverlay.ClearActionsQueue();
					pSprite_TouchToSpinOverlay.SetScale(0.5f);
				}
				else if (!pButton_TouchToSpin.IsBeingMousedOver() && pSprite_TouchToSpinOverlay.ActionsComplete())
				{
					// When not hovered and the last pulse has finished, queues one 1 s pulse: 0.5
					// to 1 over 500 ms, then back to 0.5. The next pulse is queued only after this
					// one completes.
					pSprite_TouchToSpinOverlay.QueueScale(currentTime, 0.5f, 1f, 500f);
					pSprite_TouchToSpinOverlay.QueueScale(currentTime + 500f, 1f, 0.5f, 500f);
				}
			}
			pSprite_GoodLuckOverlay.Update();
			pSprite_GoodLuckOverlay.SetMidPosition(pos);
		}

		
		/// <summary>
		/// The win amount multiplies the current wedge value in UpdateTally. The bet per line is
		/// passed on to the credit formatting.
		/// </summary>
		public void SetCurrentWinAmount(long lWinAmount, long m_iBetPerLine)
		{
			lCurrentWinAmount = lWinAmount;
			lBetPerLine = m_iBetPerLine;
		}
		
		public void SetCurrentMysteryPrize(long lMysteryPrize)
		{
			lCurrentMysteryPrize = lMysteryPrize;
		}

		/// <summary>
		/// Back-to-front: frame, mystery wheel, overlay wedges, then the main wheel from base.Draw
		/// so it covers the inner layers, then arrow, tally and button.
		/// </summary>
		public override void Draw()
		{
			pSprite_Frame.Draw();
			pWheel_Mystery.Draw();
			for (int index = 0; index < 3; index++)
			{
				pSprites_MysteryWedges[index].Draw();
			}
			base.Draw();
			pSprite_Arrow.Draw();
			if (bTallyEnabled || bMysteryPrizeOnly)
			{
				pSprite_TallyBackground.Draw();
				pSprite_Tally.Draw();
			}
			pButton_TouchToSpin.Draw();
			// The button is disabled from a touch until Reset, so the good-luck overlay replaces
			// the touch-to-spin prompt during that span.
			if (pButton_TouchToSpin.GetEnabled())
			{
				pSprite_TouchToSpinOverlay.Draw();
			}
			else
			{
				pSprite_GoodLuckOverlay.Draw();
			}
		}

		public void SetTallyEnabled(bool bEnabled)
		{
			bTallyEnabled = bEnabled;
		}
		
		public void SetMysteryPrizeOnly(bool bOnly)
		{
			bMysteryPrizeOnly = bOnly;
		}

		public void SpinMysteryWheelToWedgeID(int ID)
		{
			// The stop sound is chosen from the target wedge's value before the spin starts, so
			// the wheel can play it on stopping.
			pWheel_Mystery.SetSpinStoppedSound(GetSampleForWedgeValue(pWheel_Mystery.GetWedgeValueAtID(ID)));
			// Must be cleared before spinning, or UpdateMysteryWheel would keep overwriting the
			// inner wheel's rotation with the main wheel's.
			bLockMysteryWheel = false;
			pWheel_Mystery.SpinToWedgeID(ID, true);
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_MusicDummy.QueuePlaySound(currentTime, pAssetMap.pSample_RI_WHEEL_RATCHET, false);
			pSprite_MusicDummy.QueuePlaySound(currentTime, pAssetMap.pSample_RI_SECONDARY_WHEEL_SPIN, false);
		}

		public bool IsMysteryWheelStopped()
		{
			return pWheel_Mystery.IsStopped();
		}
		
		public int GetMysteryCurrentWedgeID()
		{
			return pWheel_Mystery.GetCurrentWedgeID();
		}
		
		public int GetMysteryCurrentWedgeValue()
		{
			return pWheel_Mystery.GetCurrentWedgeValue();
		}
		
		/// <summary>
		/// Fades out the overlay wedge covering the main wheel's landing wedge, if it landed on ID
		/// 1, 5 or 9, which exposes the mystery wheel beneath. Other IDs leave the overlays alone.
		/// </summary>
		public void ReadyMysterySpin()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			switch (GetCurrentWedgeID())
			{
			case 1:
				pSprites_MysteryWedges[0].QueueFade(currentTime, 1f, 0f, 500f);
				break;
			case 5:
				pSprites_MysteryWedges[1].QueueFade(currentTime, 1f, 0f, 500f);
				break;
			case 9:
				pSprites_MysteryWedges[2].QueueFade(currentTime, 1f, 0f, 500f);
				break;
			}
		}

		public void Reset()
		{
			// Fades from each overlay's current level back to fully visible. Overlays that never
			// faded just stay at 1.
			ResetMysteryWedges();
			bLockMysteryWheel = true;
			bReadyToSpin = false;
			pButton_TouchToSpin.SetEnabled(true);
			lCurrentMysteryPrize = -1L;
			// Sets false rather than the field's initial true, so after a reset the tally also
			// shows wedge results, subject to bTallyEnabled.
			bMysteryPrizeOnly = false;
		}

		private void ResetMysteryWedges()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			for (int i = 0; i < 3; i++)
			{
				pSprites_MysteryWedges[i].QueueFade(currentTime, pSprites_MysteryWedges[i].GetFadeLevel(), 1f, 500f);
			}
		}

		/// <summary>
		/// Declared with new rather than override, so a call made through a HydraWheel reference
		/// reaches the base method, not this one.
		/// </summary>
		new public void InstaSpinClick()
		{
			// Runs the same path as a real touch, using an empty event.
			HandleTouchToSpin(new ButtonEvent());
		}
		
		private void HandleTouchToSpin(ButtonEvent e)
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			pButton_TouchToSpin.SetEnabled(false);
			// Only sets the flag. Outside code reads IsReadyToSpin and starts the actual spin, and
			// only Reset clears the flag.
			bReadyToSpin = true;
			// Insta spins skip the spin audio.
			if (!bInstaSpinsEnabled)
			{
				pSprite_MusicDummy.QueuePlaySound(currentTime, pAssetMap.pSample_RI_WHEEL_RATCHET, false);
				pSprite_MusicDummy.QueuePlaySound(currentTime, pAssetMap.pSample_RI_PRIMARY_WHEEL_SPIN, false);
			}
		}
		
		public bool IsReadyToSpin()
		{
			return bReadyToSpin;
		}
		
		public override void OnSpinStopped()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			// Stops the two looping sounds queued when the main spin was triggered, then plays the
			// reveal plus the value-specific sound.
			pSprite_MusicDummy.QueueStopSound(currentTime, pAssetMap.pSample_RI_WHEEL_RATCHET);
			pSprite_MusicDummy.QueueStopSound(currentTime, pAssetMap.pSample_RI_PRIMARY_WHEEL_SPIN);
			pAssetMap.pSample_RI_PRIMARY_MULTIPLIER_REVEAL.Play();
			GetSampleForWedgeValue(GetCurrentWedgeValue()).Play();
		}

		/// <summary>
		/// Unlisted values get a fresh empty PhantomSample rather than null, so callers can call
		/// Play without a check.
		/// </summary>
		private PhantomSample GetSampleForWedgeValue(int iWedgeValue)
		{
			switch (iWedgeValue)
			{
			case 7:
				return pAssetMap.pSample_RI_MULT_FLASH_FINAL_3;
			case 8:
				return pAssetMap.pSample_RI_MULT_FLASH_FINAL_4;
			case 10:
				return pAssetMap.pSample_RI_MULT_FLASH_FINAL_5;
			case 12:
				return pAssetMap.pSample_RI_MULT_FLASH_FINAL_6;
			case 18:
				return pAssetMap.pSample_RI_MULT_FLASH_FINAL_7;
			case 25:
				return pAssetMap.pSample_RI_MULT_FLASH_FINAL_8;
			case -1:
				return pAssetMap.pSample_RI_MULT_FLASH_LO;
			default:
				return new PhantomSample();
			}
		}

		public override void SetInstaSpinsEnabled(bool bEnabled)
		{
			base.SetInstaSpinsEnabled(bEnabled);
			// Forwarded so the inner wheel follows the same insta-spin setting as the main wheel.
			pWheel_Mystery.SetInstaSpinsEnabled(bEnabled);
		}
	}
}
