/*
 * Turns a wheel sprite through three phases: it ramps up, holds a constant speed, then slows down.
 * A tick sound and a pointer swing play whenever the wedge under the pointer changes. Each Update
 * converts the millisecond clock to seconds and runs the handler for the current state. It then
 * compares the current wedge with the one from the previous frame. During ramp-up and constant
 * speed the control sprite is rotated directly. The slow-down is a queued sprite rotation, sized
 * so it ends on fDegreeToLandOn. With bInstaSpinsEnabled the states fall through to STATE_STOPPED
 * over three updates without moving the wheel, and the wedge ID comes from FinalWedge.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MichaelJacksonKingOfPop
{
	public class MichaelJacksonKingOfPopWheel : HydraWheel
	{
		protected const float MS2SEC = 0.001f;

		protected float fTime;
		protected float fTimeSec;
		protected float fDeltaTimeSec;

		protected float finalSlowDownDistance;
		protected float startingSlowDownDegree;
		protected float currentSlowDownDegree;
		protected float slowDownAcceleration;

		protected float lastDeg;

		protected float fSlowDownInterpParam = 4.0f;

		protected PhantomSample sample_WheelTick;
		/// <summary>
		/// A sprite used only as a timer. Its queued dummy action spaces out tick sounds, which is
		/// why Update ticks it first.
		/// </summary>
		private   PhantomSprite _sprite_DummyTimmer;

		public float SlowDownInterpParam
		{
			get { return fSlowDownInterpParam; }
			set { fSlowDownInterpParam = value; }
		}

		/// <summary>
		/// The wedge ID from the previous Update, or -1 when no wedge zone held the pointer.
		/// </summary>
		protected int iLastWedge;

		public int iterations = 3;

		private PhantomSprite _sprite_Pointer;
		private float         _fPointerMoveDuration;
		private float         _fPointerMoveDegrees;

		public MichaelJacksonKingOfPopWheel()
		{
			_sprite_DummyTimmer = new PhantomSprite();
		}

		public override void Update()
		{
			_sprite_DummyTimmer.Update();

			fTime				= PhantomUtil.PhantomGetTimeMS();
			// fDeltaTimeSec is the seconds since the previous Update, computed before fTimeSec is
			// overwritten with the current time.
			fDeltaTimeSec		= (fTime * MS2SEC) - fTimeSec;
			fTimeSec			= fTime * MS2SEC;

			switch (iState)
			{
				case STATE_RAMPING_UP:
					UpdateRampUp();
					break;
				case STATE_MAX_SPEED:
					UpdateMaxSpeed();
					break;
				case STATE_SLOWING_DOWN:
					UpdateSlowDown();
					break;
				default:
					break;
			}

			if (HaveWeChangedCurrentWedge())
			{
				PlayWheelPointerAndTick();
			}

			// Updated after the change check, so each wedge change fires the tick and pointer
			// once.
			iLastWedge = GetCurrentWedgeID();

			pSprite_Control.Update();
		}

	    public void SetGraphicalRotationOffset(float offset)
	    {
	        fDegreeOffset = offset;
	        SetCurrentRotation(fCurrentDegree);
	    }

		/// <summary>
		/// If one full turn at the chosen speed takes longer than the requested slow-down, the
		/// shortfall is taken from the max-speed phase. For example, at 180 deg/s the minimum
		/// slow-down is 2000 ms. A 1500 ms slow-down with 3000 ms at max speed becomes 2000 ms and
		/// 2500 ms. If the max-speed time would go below zero, it throws instead.
		/// </summary>
		public override void SetControlVariables(float fNewRampUpDuration, float fNewMaxSpeedDuration, float fNewSlowDownDuration, float fNewMaxSpeedInDegreesPerSecond)
		{
			fDurationRampUp				= fNewRampUpDuration;
			fMinDurationAtMaxSpeed		= fNewMaxSpeedDuration;
			fMinDurationToSlowDown		= fNewSlowDownDuration;
			fMaxDegreesPerSecond		= fNewMaxSpeedInDegreesPerSecond;

			if(!bInstaSpinsEnabled)
			{
				float fCurrentMinSlowDownDurationForMaxSpeed = CalcualteMinimumSlowDownTimeMS(fMaxDegreesPerSecond);
				if (fCurrentMinSlowDownDurationForMaxSpeed > fMinDurationToSlowDown)
				{
					float fTimeToMove = fCurrentMinSlowDownDurationForMaxSpeed - fMinDurationToSlowDown;

					fMinDurationAtMaxSpeed -= fTimeToMove;
					fMinDurationToSlowDown = fCurrentMinSlowDownDurationForMaxSpeed;

					if (fMinDurationAtMaxSpeed < 0)
					{
						throw new Exception("The given maxSpeed[" + fNewMaxSpeedInDegreesPerSecond + "] is too slow for the given slowDownDuration[" + fNewSlowDownDuration + "] & maxSpeedDuration[" + fNewMaxSpeedDuration + "]");
					}

					UnityEngine.Debug.LogWarning("slowDownDuration[" + fNewSlowDownDuration + "] wasn't long enough for given maxSpeed[" + fNewMaxSpeedInDegreesPerSecond + "]" +
						"\nModified maxSpeedDuration[" + "from:" + fNewMaxSpeedDuration + ",to:" + fMinDurationAtMaxSpeed + "]" +
						"\nModified slowDownDuration[" + "from:" + fNewSlowDownDuration + ",to:" + fMinDurationToSlowDown + "]\n");
				}
			}

		}

		protected override void UpdateRampUp()
		{
			if (!bInstaSpinsEnabled)
			{
				// aSpeed = (fFinalRadiansPerSecond - fCurrentRadianDistancePerSecond) / fDurationRampUp
				float fADegreeSpeed = fMaxDegreesPerSecond / (fDurationRampUp * MS2SEC);

				fCurrentDegreesPerSecond	+= fADegreeSpeed * fDeltaTimeSec;

				float fNewDegree = fCurrentDegree + fCurrentDegreesPerSecond * fDeltaTimeSec;

				SetCurrentRotation(fNewDegree);

				// Transition to next state
				float fStateTime = fTime - fStateStartTime;
				if (fStateTime >= fDurationRampUp)
				{
					fStateStartTime = fTime;

					// Speed snaps to exactly the maximum, which removes any overshoot from
					// frame-sized steps.
					fCurrentDegreesPerSecond = fMaxDegreesPerSecond;
					iState = STATE_MAX_SPEED;
				}
			}
			else
			{
				iState = STATE_MAX_SPEED;
			}
		}

		protected override void UpdateMaxSpeed()
		{
			float fNewRotation		= fCurrentDegree + fMaxDegreesPerSecond * (fDeltaTimeSec);

			if (!bInstaSpinsEnabled)
			{
				SetCurrentRotation(fNewRotation);

				float fStateTime = fTime - fStateStartTime;
				if (fStateTime >= fMinDurationAtMaxSpeed)
				{
					fStateStartTime			= fTime;
					fCurrentDegreesPerSecond = fMaxDegreesPerSecond;

					startingSlowDownDegree = fCurrentDegree;
					currentSlowDownDegree = fCurrentDegree;

					// The distance is computed from the current speed and slow-down time. It is
					// handed to a queued rotation on pSprite_Control, which from here on animates
					// the wheel itself.
					finalSlowDownDistance = CalculateSlowDownDistance(fCurrentDegreesPerSecond, fCurrentDegree, fDegreeToLandOn, fMinDurationToSlowDown);

					pSprite_Control.QueueRotation(fTime, this.fMinDurationToSlowDown, this.startingSlowDownDegree, this.finalSlowDownDistance + startingSlowDownDegree, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, this.fSlowDownInterpParam, 1.0f);
					fDegreesTravelledLastSlowDownUpdate = 0.0f;

					iState = STATE_SLOWING_DOWN;
				}
			}
			else
			{
				iState = STATE_SLOWING_DOWN;
			}
		}

		/// <summary>
		/// Does not rotate anything itself; the queued rotation moves the sprite. When the duration
		/// has passed, it clears that queue and snaps to fDegreeToLandOn, so a late frame still
		/// ends on the target.
		/// </summary>
		protected override void UpdateSlowDown()
		{
			float fStateTime		= fTime - fStateStartTime;
			float fN				= fStateTime / fMinDurationToSlowDown;

			if (!bInstaSpinsEnabled)
			{
				if (fN >= 1)
				{
					pSprite_Control.ClearActionsQueue();
					SetCurrentRotation(fDegreeToLandOn);
					fStateStartTime         = fTime;
					iState					= STATE_STOPPED;
					OnSpinStopped();
				}
			}
			else
			{
				iState = STATE_STOPPED;
				OnSpinStopped();
			}
		}

	    public override void Randomize()
	    {
	        SetCurrentRotation(UnityEngine.Random.Range(0.0f, 360.0f));
	    }

		public virtual void RandomizeToWedgeCenter()
		{
			int iRandomIndex = UnityEngine.Random.Range(0, pList_Wedges.Size());
			SetCurrentRotation(pList_Wedges.At(iRandomIndex).GetCenterDegree());
		}

	    public override int GetCurrentWedgeID()
	    {
			if (bInstaSpinsEnabled)
			{
				if (FinalWedge != null)
				{
					return FinalWedge.GetUniqueID();
				}
				else
				{
					return -1;
				}
			}

	        for (int i = 0; i < pList_Wedges.Size(); i++)
	        {
	            // Reads the sprite's rotation rather than fCurrentDegree, so ticks continue during
	            // the queued slow-down. The angle is the rotation minus fDegreeOffset, wrapped:
	            // rotation 30 with offset 90 gives (30 + 270) % 360 = 300.
	            float currentSigDegrees = HydraUtil.Mod(pSprite_Control.GetRotation() + (360 - fDegreeOffset), 360.0f);

	            if (pList_Wedges.At(i).IsInZone(currentSigDegrees))
	            {
	                return pList_Wedges.At(i).GetUniqueID();
	            }
	        }

	        return -1;
	    }

		public void SetRotationToDegree(float fDegree)
		{
			SetCurrentRotation(fDegree);
		}

		protected virtual void SetCurrentRotation(float targetRotation)
		{
			// C# % keeps the sign, so a negative input stays negative; -30 stays -30 rather than
			// becoming 330.
			fCurrentDegree		= targetRotation % 360;
			pSprite_Control.SetRotation(fCurrentDegree);
		}

		protected virtual float CalcualteMinimumSlowDownTimeMS(float theMaxSpeedInDegreesPerSecond)
		{
			// The time, in milliseconds, of one full turn at that speed; at 180 deg/s it is 2000
			// ms.
			return ((360.0f / theMaxSpeedInDegreesPerSecond) * 1000.0f);
		}


		protected virtual float CalculateSlowDownDistance(float currentSpeedInDegreesPerSecond, float currentDegree, float targetDegree, float requestedMinTime)
		{
			if (targetDegree <= currentDegree)
			{
				targetDegree		+= 360;
			}

			float aRequestedMinSecs		= requestedMinTime * MS2SEC;

			float currentAcceleration   = currentSpeedInDegreesPerSecond / aRequestedMinSecs;

			// A uniform slow-down from speed v to zero over t seconds covers v·t/2, which is the
			// natural stopping point.
			float finalDegree			= currentDegree + currentSpeedInDegreesPerSecond * aRequestedMinSecs - (0.5f * currentAcceleration * aRequestedMinSecs * aRequestedMinSecs);

			int sectorNumberFinalDegree = (int)(finalDegree / 360.0f);

			float currentSectorDegree   = finalDegree % 360.0f;

			float targetSigDegree		= targetDegree % 360.0f;

			float newTargetSigDegree    = targetSigDegree;

			if (targetSigDegree < currentSectorDegree)
			{
				newTargetSigDegree += 360;
			}

			newTargetSigDegree += sectorNumberFinalDegree * 360;

			// Returns the distance from currentDegree to the first angle at or after the natural
			// stopping point that matches the target. For current 100, v 360 deg/s, t 2 s and
			// target 50, the natural stop is 460 (sector 1, at 100). Since 50 < 100 the target
			// moves to 410, sector 1 adds 360 to reach 770, and the result is 670.
			return newTargetSigDegree - currentDegree;
		}

		public float Lerp(float current, float target, float ammount)
		{
			float fChange	= target - current;

			// ammount 0 gives current, 1 gives target, and values outside 0 to 1 extrapolate.
			return (current + (fChange * ammount));
		}

        public HydraWheelWedge GetWedgeAtID(int iWedgeID)
		{
			// Indexes pList_Wedges by list position, not by a wedge's unique ID.
			return pList_Wedges.At(iWedgeID);
	    }

	    public void SetWheelTickSample(PhantomSample pSample_Input)
	    {
	        sample_WheelTick = pSample_Input;
	    }

		public void SetWheelPointer(PhantomSprite pSprite_Input, float fMoveDegrees, float fMoveDuration)
		{
			_sprite_Pointer        = pSprite_Input;
			_fPointerMoveDegrees   = fMoveDegrees;
			_fPointerMoveDuration  = fMoveDuration;
		}

		private void PlayWheelPointerAndTick()
		{
			PlayWheelTickSound();
			PlayWheelPointerAnimation();
		}

		public override void OnSpinStarted()
		{
			base.OnSpinStarted();

			// Resets the baseline to the wedge at spin start, so change detection does not count
			// the jump from the last spin's resting wedge.
			iLastWedge  = GetCurrentWedgeID();
		}

		private void PlayWheelTickSound()
		{
			if (DoWeHaveAWheelTickSound() && _sprite_DummyTimmer.ActionsComplete() && !bInstaSpinsEnabled)
			{
				sample_WheelTick.Play();
				// Blocks further ticks until the dummy action, which begins 100 ms from now,
				// completes; rapid wedge changes therefore yield fewer ticks.
				_sprite_DummyTimmer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 100, 1.0f);
			}
		}

		private bool DoWeHaveAWheelTickSound()
		{
			return !(sample_WheelTick == null);
		}

		private void PlayWheelPointerAnimation()
		{
			if (DoWeHaveWheelPointer())
			{
				var fCurrentTime = PhantomUtil.PhantomGetTimeMS();
				// Swings the pointer from 0 to _fPointerMoveDegrees and back, each leg lasting
				// _fPointerMoveDuration.
				_sprite_Pointer.QueueRotation(fCurrentTime, _fPointerMoveDuration, 0, _fPointerMoveDegrees);
				_sprite_Pointer.QueueRotation(fCurrentTime + _fPointerMoveDuration, _fPointerMoveDuration, _fPointerMoveDegrees, 0);
			}
		}

		private bool DoWeHaveWheelPointer()
		{
			return !(_sprite_Pointer == null);
		}

		protected bool HaveWeChangedCurrentWedge()
		{
			return !(iLastWedge == GetCurrentWedgeID());
		}
	}
}
