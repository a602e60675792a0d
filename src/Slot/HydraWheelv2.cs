/*
 * Reworks the wheel spin so this class tracks rotation itself and hands the slow-down to the
 * sprite as one queued rotation curve. Update records the time in ms and seconds, plus the seconds
 * since the last Update, and steps the state before updating the sprite. After the minimum time at
 * top speed, UpdateMaxSpeed measures a stop distance that ends on fDegreeToLandOn and queues it
 * over fMinDurationToSlowDown. UpdateSlowDown only waits out that time, then clears the queue and
 * snaps to the target. With insta-spins on, the rotation is left alone and each Update advances
 * one state.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
	public class HydraWheelv2 : HydraWheel {
		protected const float MS2SEC = 0.001f;
		//I'm keeping two representions of time because I don't know which one will be more stable.
		//the "SEC" value lets me use units relevant to my calculations (degrees/sec) - it may not be numerically stable
		protected float fTime = 0;
		protected float fTimeSec = 0;
		protected float fDeltaTimeSec = 0;

		public int iterations = 3;

		protected float finalSlowDownDistance;
		protected float startingSlowDownDegree;
		protected float currentSlowDownDegree;
		protected float slowDownAcceleration;

		protected float fSlowDownInterpParam = 4;

		protected float lastDeg;

		public bool blurSpin;

		public HydraWheelv2():base() {
			
		}

		public float SlowDownInterpParam{
			get{ return fSlowDownInterpParam; }
			set { fSlowDownInterpParam = value; }
		}

		public override void Update(){
			fTime = PhantomUtil.PhantomGetTimeMS();
			fDeltaTimeSec = fTime*MS2SEC - fTimeSec;
			fTimeSec = fTime*MS2SEC;

			switch (iState) {
			case STATE_RAMPING_UP: UpdateRampUp(); break;
			case STATE_MAX_SPEED: UpdateMaxSpeed(); break;
			case STATE_SLOWING_DOWN: UpdateSlowDown(); break;
			}	
			pSprite_Control.Update ();
		}

		/// <summary>
		/// Re-applies fCurrentDegree to the sprite after the offset changes.
		/// </summary>
		public void SetGraphicalRotationOffset(float offset){
			fDegreeOffset = offset;
			SetCurrentRotation( fCurrentDegree );
		}

		/// <summary>
		/// Raises a slow-down that is too short to one full turn at top speed, e.g. 360 / 270 ×
		/// 1000 ≈ 1333 ms. The extra 333 ms comes off the max-speed time (3000 becomes 2667), so
		/// the total stays the same; it throws if that time would go below zero. Insta-spins skip
		/// the check.
		/// </summary>
		public override void SetControlVariables (float fNewRampUpDuration, float fNewMaxSpeedDuration, float fNewSlowDownDuration, float fNewMaxSpeedInDegreesPerSecond) {
			fDurationRampUp = fNewRampUpDuration;
			fMinDurationAtMaxSpeed = fNewMaxSpeedDuration;
			fMinDurationToSlowDown = fNewSlowDownDuration;
			fMaxDegreesPerSecond = fNewMaxSpeedInDegreesPerSecond;

			//we can't handle slow downs that are too fast, let's check!
			if(!bInstaSpinsEnabled){
				float fMinSlowDownTimeMS = CalcualteMinimumSlowDownTimeMS(fMaxDegreesPerSecond);
				if( fMinSlowDownTimeMS > fMinDurationToSlowDown){
					float fTimeAdjust = fMinSlowDownTimeMS - fMinDurationToSlowDown;
					fMinDurationAtMaxSpeed -= fTimeAdjust;
					fMinDurationToSlowDown = fMinSlowDownTimeMS;
					if( fMinDurationAtMaxSpeed < 0 ){
						throw new System.Exception("The given maxSpeed["+fNewMaxSpeedInDegreesPerSecond+"] is too slow for the given slowDownDuration["+fNewSlowDownDuration+"] & maxSpeedDuration["+fNewMaxSpeedDuration+"]");
					}
					UnityEngine.Debug.LogWarning("slowDownDuration["+fNewSlowDownDuration+"] wasn't long enough for given maxSpeed["+fNewMaxSpeedInDegreesPerSecond+"]\nModified maxSpeedDuration[from:"+fNewMaxSpeedDuration+",to:"+fMinDurationAtMaxSpeed+"]\nModified slowDownDuration[from:"+fNewSlowDownDuration+",to:"+fMinDurationToSlowDown+"]\n");
				}
			}

		}

		protected override void UpdateRampUp() {
			if(!bInstaSpinsEnabled){
				float fMaxAcceleration = fMaxDegreesPerSecond / (fDurationRampUp * MS2SEC);			
				
				fCurrentDegreesPerSecond +=  fMaxAcceleration * fDeltaTimeSec;			
				// Builds on fCurrentDegree, kept by SetCurrentRotation, rather than reading the
				// sprite back.
				float fDegreeChange = fCurrentDegree + fCurrentDegreesPerSecond * fDeltaTimeSec;			
				SetCurrentRotation( fDegreeChange );			
				
				float fTimeInState = fTime - fStateStartTime;
				
				if (fTimeInState >= fDurationRampUp) {
					fStateStartTime = fTime;
					// Speed is snapped to the maximum on leaving, dropping any overshoot from the
					// last step.
					fCurrentDegreesPerSecond = fMaxDegreesPerSecond;
					iState = STATE_MAX_SPEED;
				}
			}else{
				//this is instaspins
				iState = STATE_MAX_SPEED;
			}
		}
		
		protected override void UpdateMaxSpeed() {
			float fDegreeChange = fCurrentDegree + fMaxDegreesPerSecond * fDeltaTimeSec;

			if(!bInstaSpinsEnabled){
				SetCurrentRotation( fDegreeChange );				
				float fTimeInState = fTime - fStateStartTime;
				
				// There is no start-window test here: slow-down begins at once, and the distance
				// is chosen to fit.
				if (fTimeInState >= fMinDurationAtMaxSpeed) {
					fStateStartTime = fTime;
					fCurrentDegreesPerSecond = fMaxDegreesPerSecond;
					startingSlowDownDegree = fCurrentDegree;
					currentSlowDownDegree = fCurrentDegree;
					finalSlowDownDistance = CalculateSlowDownDistance( fCurrentDegreesPerSecond, fCurrentDegree, fDegreeToLandOn, fMinDurationToSlowDown );
					// The sprite now animates from the start degree to start plus distance over
					// fMinDurationToSlowDown ms, shaped by fSlowDownInterpParam; fCurrentDegree is
					// not updated meanwhile.
					pSprite_Control.QueueRotation( fTime, fMinDurationToSlowDown, startingSlowDownDegree, finalSlowDownDistance+startingSlowDownDegree, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, fSlowDownInterpParam, 1f );
					fDegreesTravelledLastSlowDownUpdate = 0;
					iState = STATE_SLOWING_DOWN;
				}
			}else{
				//instaspins
				iState = STATE_SLOWING_DOWN;
			}
		}
		
		protected override void UpdateSlowDown() {		
			float fTimeInState = fTime - fStateStartTime;
			float elapsedRatio = fTimeInState / fMinDurationToSlowDown;

			if(!bInstaSpinsEnabled){
				// The sprite's curve does the motion. This only ends the spin after the full
				// duration, clearing the queued rotation and snapping to the exact target.
				if( elapsedRatio >= 1.0f){
					pSprite_Control.ClearActionsQueue();
					SetCurrentRotation(fDegreeToLandOn);
					fStateStartTime = fTime;
					iState = STATE_STOPPED;
					OnSpinStopped();
				}
			}else{
				iState = STATE_STOPPED;
				OnSpinStopped();
			}
		}
		
		public override void Randomize() {
			SetCurrentRotation( Random.Range(0f, 360f));
		}

		/// <summary>
		/// Uses the raw wedge centre, without the needle offset.
		/// </summary>
		public virtual void RandomizeToWedgeCenter(){
			int wedgeIndex = Random.Range(0, pList_Wedges.Size());
			SetCurrentRotation( pList_Wedges.At(wedgeIndex).GetCenterDegree() );
		}
		
		public override int GetCurrentWedgeID(){

			// Insta-spins never move the sprite, so the chosen wedge is reported instead of the
			// needle position.
			if(bInstaSpinsEnabled){
				if(FinalWedge != null){
					return FinalWedge.GetUniqueID();
				}else{
					return -1;
				}
			}

			for (int a=0;a<this.pList_Wedges.Size();a++) {
				// Reads the sprite, not fCurrentDegree, so the result is right during the queued
				// slow-down. Adding 360 - offset removes the needle offset.
				float fCurrentDegree = HydraUtil.Mod( pSprite_Control.GetRotation() + (360.0f-fDegreeOffset), 360);
				if (this.pList_Wedges.At(a).IsInZone(fCurrentDegree)) {
					return this.pList_Wedges.At(a).GetUniqueID();
				}
			}
			
			return -1;		
		}

		public void SetRotationToDegree(float fDegree) {
			SetCurrentRotation(fDegree );
		}

		protected virtual void SetCurrentRotation(float targetRotation){
			// C# % keeps the sign, so negative inputs stay negative.
			fCurrentDegree = targetRotation%360;
			pSprite_Control.SetRotation( targetRotation %360 );
		}

		protected virtual float CalcualteMinimumSlowDownTimeMS(float theMaxSpeedInDegreesPerSecond){
			// The time for one full turn at the given speed, in ms.
			float minSlowdownTimeMS = 360 / theMaxSpeedInDegreesPerSecond * 1000;
			return minSlowdownTimeMS;
		}

		/// <summary>
		/// Returns the forward distance from currentDegree to the first angle matching targetDegree
		/// at or beyond the natural stop point d = current + v t / 2. Example: v 270, t 1333 ms,
		/// current 50, target 100 gives d = 230, so 100 is pushed to 460 and the result is 410.
		/// </summary>
		protected virtual float CalculateSlowDownDistance(float currentSpeedInDegreesPerSecond, float currentDegree, float targetDegree, float requestedMinTime){	
			//if we're past the star we want to go to, we need to add a full rotation to our target
			if( targetDegree <= currentDegree ){
				targetDegree += 360;
			}

			float it = requestedMinTime * MS2SEC; 
			float a = currentSpeedInDegreesPerSecond / it;
			float d = currentDegree + currentSpeedInDegreesPerSecond*it - 0.5f*a*it*it;
			int doneRots = (int)((float)d / 360.0f);
			float lDeg = d % 360;
			float tDeg = targetDegree % 360;
			float acDeg = tDeg;
			if(tDeg < lDeg )
				acDeg += 360;
			acDeg += doneRots*360;

			return acDeg - currentDegree;
		}
	
		/// <summary>
		/// Linear blend: Lerp(10, 20, 0.25) is 12.5, and amounts outside [0, 1] extrapolate.
		/// </summary>
		public float Lerp(float current, float target, float ammount){
			float difference = target - current;
			return current + difference*ammount;
		}

		public override void Draw ()
		{
			base.Draw ();
		}
	}
}
