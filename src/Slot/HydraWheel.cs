/*
 * Drives a wheel sprite through a spin that ramps up, holds a top speed, then slows to stop on a
 * chosen degree, and reports which wedge sits under the needle. SpinToWedgeID or SpinToRandomWedge
 * sets fDegreeToLandOn and calls Spin. After that, Update must run every frame: it reads the
 * sprite's rotation into fCurrentDegree and steps the state held in iState. The state goes from
 * stopped to ramping up, max speed and slowing down, then back to stopped, and each phase is timed
 * in milliseconds from fStateStartTime. Wedges are added with AddWedge and found by unique ID.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
	public class HydraWheel {
		protected const int STATE_STOPPED = 0;
		protected const int STATE_RAMPING_UP = 1;
		protected const int STATE_MAX_SPEED = 2;
		protected const int STATE_SLOWING_DOWN = 3;
		protected int iState;

		protected PhantomArrayList<HydraWheelWedge> pList_Wedges;
		protected PhantomSprite pSprite_Control;
		protected float fCurrentDegree;
		/// <summary>
		/// Needle offset in degrees: it is added to landing degrees and removed before wedge hit
		/// tests.
		/// </summary>
		protected float fDegreeOffset;
		protected float fCurrentDegreesPerSecond;
		protected float fStateStartTime;
		protected float fUpdateTime;
		protected float fActualDurationToSlowDown;
		protected float fDegreeSlowDownStartedOn;
		/// <summary>
		/// Degrees from the slow-down start to the stop point; UpdateSlowDown derives its
		/// deceleration from this value.
		/// </summary>
		protected float fTotalSlowDownTravelDegrees;
		/// <summary>
		/// Target rotation, brought back into [0, 360) by ReadyToSlowDown once the travel is fixed;
		/// the sprite snaps to it when the spin ends.
		/// </summary>
		protected float fDegreeToLandOn;
		protected float fDegreesTravelledLastSlowDownUpdate;
		/// <summary>
		/// Durations are in milliseconds and speed in degrees per second, matching
		/// PhantomGetTimeMS.
		/// </summary>
		protected float fDurationRampUp = 500;
		protected float fMinDurationAtMaxSpeed = 3000;
		protected float fMinDurationToSlowDown = 1000;
		protected float fMaxDurationToSlowDown = 3000;
		protected float fMaxDegreesPerSecond = 270;
		protected PhantomSample pSample_SpinStarted = null;
		/// <summary>
		/// Only the stop sound has a default instance; the start sound stays null until
		/// SetSpinStartedSound, and the OnSpin handlers skip null samples.
		/// </summary>
		protected PhantomSample pSample_SpinStopped = new PhantomSample();
		protected bool bInstaSpinsEnabled = false;
		private bool bInstaTimingSaved = false;
		private float fSavedDurationRampUp;
		private float fSavedMinDurationAtMaxSpeed;
		private float fSavedMinDurationToSlowDown;
		private float fSavedMaxDegreesPerSecond;
		protected HydraWheelWedge finalWedge;

		public HydraWheel () {
			Init ();
		}

		public HydraWheelWedge FinalWedge{
			get{ return finalWedge; }
		}

		public virtual void SetInstaSpinsEnabled(bool bEnabled){
			bInstaSpinsEnabled = bEnabled;
		}

		private void RestoreInstaSpinTiming(){
			if(this.bInstaTimingSaved){
				this.bInstaTimingSaved = false;
				this.SetControlVariables(this.fSavedDurationRampUp, this.fSavedMinDurationAtMaxSpeed, this.fSavedMinDurationToSlowDown, this.fSavedMaxDegreesPerSecond);
			}
		}

		/// <summary>
		/// Replaces the sprite made in Init, so the rotation Randomize gave that sprite does not
		/// carry over.
		/// </summary>
		public void AttachControlSprite(PhantomSprite pSprite){
			this.pSprite_Control = pSprite;
		}

		/// <summary>
		/// Runs from the constructor. The sprite and list are created before Randomize, which
		/// rotates the sprite.
		/// </summary>
		protected virtual void Init () {
			this.pSprite_Control = new PhantomSprite ();
			this.pList_Wedges = new PhantomArrayList<HydraWheelWedge> ();
			this.iState = STATE_STOPPED;

			Randomize ();
		}

		public void AddWedge(HydraWheelWedge pWedge) {
			this.pList_Wedges.Add (pWedge);
		}
	
		/// <summary>
		/// Takes durations in milliseconds and speed in degrees per second; fMaxDurationToSlowDown
		/// is not set here and keeps its 3000 ms.
		/// </summary>
		public virtual void SetControlVariables (float fNewRampUpDuration, float fNewMaxSpeedDuration, float fNewSlowDownDuration, float fNewMaxSpeedInDegreesPerSecond) {
			this.fDurationRampUp = fNewRampUpDuration;
			this.fMinDurationAtMaxSpeed = fNewMaxSpeedDuration;
			this.fMinDurationToSlowDown = fNewSlowDownDuration;
			this.fMaxDegreesPerSecond = fNewMaxSpeedInDegreesPerSecond;
		}
	
		public void SpinToWedgeID (int ID, bool bForceCenter) {
			int a;	
			// Placeholder with ID -1. If no wedge matches, it stays, fDegreeToLandOn keeps its
			// previous value and finalWedge is unchanged.
			HydraWheelWedge pLandingWedge = new HydraWheelWedge(0, 0, -1, -1);

			// Insta-spins replace the stored timing until a spin is made with them disabled.
			if(bInstaSpinsEnabled){
				// Saved only once, so repeated insta-spins keep the normal timing rather than the
				// insta values.
				if(!this.bInstaTimingSaved){
					this.fSavedDurationRampUp = this.fDurationRampUp;
					this.fSavedMinDurationAtMaxSpeed = this.fMinDurationAtMaxSpeed;
					this.fSavedMinDurationToSlowDown = this.fMinDurationToSlowDown;
					this.fSavedMaxDegreesPerSecond = this.fMaxDegreesPerSecond;
					this.bInstaTimingSaved = true;
				}
				// Insta timing is 1 ms for each phase and 1080 degrees per second.
				this.SetControlVariables(1.0f, 1.0f,1.0f, 1080.0f);
			}else{
				RestoreInstaSpinTiming();
			}
	
			// The loop has no break, so with duplicate IDs the last matching wedge wins.
			for (a=0;a<this.pList_Wedges.Size();a++) {
				if (this.pList_Wedges.At(a).GetUniqueID() == ID) {
					pLandingWedge = this.pList_Wedges.At(a);
					this.finalWedge = pLandingWedge;
				}
			}
	
			if (pLandingWedge.GetUniqueID() != -1) {
				if (!bForceCenter) {
					// The offset moves the wedge degree into needle space, and % 360 wraps it: 350
					// + 30 becomes 20.
					this.fDegreeToLandOn = (pLandingWedge.GetRandomDegree() + this.fDegreeOffset) % 360;
				}else{
					this.fDegreeToLandOn = (pLandingWedge.GetCenterDegree() + this.fDegreeOffset) % 360;
				}
			}
	
			Spin();
		}

		public void SpinToRandomWedge(bool bForceCenter){

			RestoreInstaSpinTiming();

			if(!bForceCenter){
				// A free degree ignores the needle offset and leaves finalWedge as it was.
				this.fDegreeToLandOn = Random.Range(0f, 360f);
			}else{
				// Random.Range with ints excludes the upper bound, so the index falls in [0,
				// Size).
				HydraWheelWedge wedge = this.pList_Wedges.At(Random.Range(0,this.pList_Wedges.Size()));
				this.fDegreeToLandOn = (wedge.GetCenterDegree() + this.fDegreeOffset) % 360;
				this.finalWedge = wedge;
			}

			this.Spin();

		}
	
		/// <summary>
		/// Speed restarts from zero and both timers reset, so a spin started mid-spin ramps up
		/// again from the current rotation.
		/// </summary>
		protected virtual void Spin() {
			this.fCurrentDegreesPerSecond = 0;
			this.fStateStartTime = PhantomUtil.PhantomGetTimeMS();
			this.fUpdateTime = PhantomUtil.PhantomGetTimeMS();
			this.iState = STATE_RAMPING_UP;
			OnSpinStarted();
		}
	
		/// <summary>
		/// The sprite updates first, so fCurrentDegree is read after the sprite's own update;
		/// STATE_STOPPED runs no step.
		/// </summary>
		public virtual void Update() {

			this.pSprite_Control.Update ();			
	
			this.fCurrentDegree = this.pSprite_Control.GetRotation() % 360;
			switch (this.iState) {
			case STATE_RAMPING_UP: UpdateRampUp(); break;
			case STATE_MAX_SPEED: UpdateMaxSpeed(); break;
			case STATE_SLOWING_DOWN: UpdateSlowDown(); break;
			}
	
		}
	
		protected virtual void UpdateRampUp() {
			float fTimeNow = PhantomUtil.PhantomGetTimeMS();		
					
			// Constant acceleration that reaches fMaxDegreesPerSecond after fDurationRampUp; with
			// defaults that is 270 / 0.5 s = 540 degrees per second squared.
			float fMaxAcceleration = this.fMaxDegreesPerSecond / (this.fDurationRampUp / 1000.0f);			
			float fDeltaTimeMS = fTimeNow - this.fUpdateTime;			
			
			this.fCurrentDegreesPerSecond += fMaxAcceleration * (fDeltaTimeMS / 1000.0f);			
			// Steps from the current rotation by speed times the frame's seconds. Speed is not
			// clamped here; the next state uses fMaxDegreesPerSecond directly.
			float fDegreeChange = this.pSprite_Control.GetRotation() % 360 + this.fCurrentDegreesPerSecond * (fDeltaTimeMS / 1000.0f);			
			this.pSprite_Control.SetRotation(fDegreeChange );			
			this.fUpdateTime = fTimeNow;
			
			float fTimeInState = fTimeNow - this.fStateStartTime;

			if (fTimeInState >= this.fDurationRampUp) {
				this.fStateStartTime = fTimeNow;
				this.iState = STATE_MAX_SPEED;
			}
		}
	
		protected virtual void UpdateMaxSpeed() {
			float fTimeNow = PhantomUtil.PhantomGetTimeMS();
			
			float fDeltaTimeMS = fTimeNow - this.fUpdateTime;
			
			float fDegreeChange = this.pSprite_Control.GetRotation() % 360 + this.fMaxDegreesPerSecond * (fDeltaTimeMS / 1000.0f);
			this.pSprite_Control.SetRotation(fDegreeChange );
			
			this.fUpdateTime = fTimeNow;
			
			float fTimeInState = fTimeNow - this.fStateStartTime;

			// After the minimum time at top speed, slow-down begins only once the wheel passes
			// through the start window that ReadyToSlowDown computes, so this state can last
			// longer than the minimum.
			if (fTimeInState >= this.fMinDurationAtMaxSpeed) {
				if (this.ReadyToSlowDown()) {
					this.fStateStartTime = fTimeNow;
					this.fCurrentDegreesPerSecond = this.fMaxDegreesPerSecond;
					// Reset so that UpdateSlowDown's first backward-motion check compares against
					// zero.
					this.fDegreesTravelledLastSlowDownUpdate = 0;
					this.iState = STATE_SLOWING_DOWN;
				}
			}	
		}
	
		protected virtual void UpdateSlowDown() {
			float fTimeNow = PhantomUtil.PhantomGetTimeMS();
		
			float fTimeInState = fTimeNow - this.fStateStartTime;
			
			// Deceleration a = -v² / (2D) brings speed v to zero exactly after D degrees: v 270
			// and D 260 give about -140.2, stopping after about 1.93 s.
			float fAcceleration = -(this.fMaxDegreesPerSecond * this.fMaxDegreesPerSecond) / (2.0f * this.fTotalSlowDownTravelDegrees);
			// Position is v t + a t² / 2 measured from the start degree, not accumulated frame by
			// frame.
			float fDegreeChange = this.fMaxDegreesPerSecond * (fTimeInState / 1000.0f) + 0.5f * fAcceleration * Mathf.Pow((fTimeInState / 1000.0f), 2.0f);
	
			float fDestinationDegree = this.fDegreeSlowDownStartedOn + fDegreeChange;

			this.fUpdateTime = fTimeNow;
			
			// The spin ends when the curve turns back (the change falls below last frame's), when
			// the full distance is covered, or when fMaxDurationToSlowDown has passed; the sprite
			// then snaps to the exact target.
			if (fDegreeChange < this.fDegreesTravelledLastSlowDownUpdate || fDegreeChange >= this.fTotalSlowDownTravelDegrees || fTimeInState > this.fMaxDurationToSlowDown) {
				this.pSprite_Control.SetRotation(this.fDegreeToLandOn);
				this.fStateStartTime = fTimeNow;
				this.iState = STATE_STOPPED;
				OnSpinStopped();
			}else{
				// Not reduced mod 360 here; Update reduces it when reading the rotation back.
				this.pSprite_Control.SetRotation(fDestinationDegree);
				this.fDegreesTravelledLastSlowDownUpdate = fDegreeChange;
			}
		}

		/// <summary>
		/// Decides whether slowing now from top speed can land on fDegreeToLandOn within the
		/// allowed slow-down times. Constant deceleration from v to zero over t covers v t / 2,
		/// which with defaults is 135 degrees at 1000 ms and 405 at 3000 ms.
		/// </summary>
		protected virtual bool ReadyToSlowDown() {
			float fMinDecelPerMS = -this.fMaxDegreesPerSecond / (this.fMinDurationToSlowDown / 1000.0f);
			float fMaxDecelPerMS = -this.fMaxDegreesPerSecond / (this.fMaxDurationToSlowDown / 1000.0f);	
			
			float fStopDegreeMIN = this.fMaxDegreesPerSecond * (this.fMinDurationToSlowDown/1000.0f) + 0.5f * fMinDecelPerMS * Mathf.Pow(this.fMinDurationToSlowDown/1000.0f,2.0f);
	
			float fStopDegreeMAX = this.fMaxDegreesPerSecond * (this.fMaxDurationToSlowDown/1000.0f) + 0.5f* fMaxDecelPerMS * Mathf.Pow(this.fMaxDurationToSlowDown/1000.0f,2.0f);
	
			float fTempTravel = this.fDegreeToLandOn;
			// C# % keeps the dividend's sign, so 360 is added until the remainder is non-negative.
			// Target 100 gives the start window [55, 325): 100 - 405 becomes 55 and 100 - 135
			// becomes 325.
			while ((fTempTravel - fStopDegreeMAX)%360 < 0) {
				fTempTravel+=360;
			}
			float fMinDegree = (fTempTravel - fStopDegreeMAX)%360.0f;
	
			fTempTravel = this.fDegreeToLandOn;
			while ((fTempTravel - fStopDegreeMIN)%360 < 0) {
				fTempTravel+=360;
			}
			float fMaxDegree = (fTempTravel - fStopDegreeMIN)%360.0f;
					
			// The second test covers a window that wraps through 0, where the minimum exceeds the
			// maximum.
			if ((fMinDegree < fMaxDegree && this.fCurrentDegree >= fMinDegree && this.fCurrentDegree < fMaxDegree) || 
				(fMinDegree > fMaxDegree && (this.fCurrentDegree >= fMinDegree || this.fCurrentDegree < fMaxDegree))){
				this.fDegreeSlowDownStartedOn = this.fCurrentDegree;
				// Unwrap the target so it lies ahead of the current degree by at least the
				// shortest stop distance.
				while (this.fDegreeToLandOn < this.fCurrentDegree + fStopDegreeMIN) {
					this.fDegreeToLandOn += 360;
				}
				// Example: current 200, target 100, shortest stop 135. The target becomes 460, so
				// the travel is 260, inside [135, 405].
				this.fTotalSlowDownTravelDegrees = this.fDegreeToLandOn - this.fCurrentDegree;
				this.fDegreeToLandOn = this.fDegreeToLandOn % 360;
				return true;
			}
			
			return false;
		}
	
		public virtual void Draw() {
			this.pSprite_Control.Draw();
		}
		public PhantomSprite GetControlSprite() {
			return this.pSprite_Control;
		}
	
		public bool IsStopped() {
			return this.iState == STATE_STOPPED;
		}
	
		public virtual void Randomize() {
			this.pSprite_Control.SetRotation(Random.Range(0f, 360f));
		}
	
		public virtual int GetCurrentWedgeID(){
			for (int a=0;a<this.pList_Wedges.Size();a++) {
				// Returns the first matching wedge, so overlapping wedges resolve in insertion
				// order. The needle offset is removed first.
				if (this.pList_Wedges.At(a).IsInZone(((this.fCurrentDegree - this.fDegreeOffset) % 360 + 360) % 360)) {
					return this.pList_Wedges.At(a).GetUniqueID();
				}
			}
	
			return -1;		
		}
		public int GetCurrentWedgeValue(){
			// Looks the value up by wedge ID; 0 is returned when no wedge is under the needle.
			return GetWedgeValueAtID(GetCurrentWedgeID());
		}
	
		/// <summary>
		/// Linear scan by ID; returns the first match's value, or 0 when no wedge has the ID.
		/// </summary>
		public int GetWedgeValueAtID(int ID) {
			for (int a=0;a<this.pList_Wedges.Size();a++) {
				if (this.pList_Wedges.At(a).GetUniqueID() == ID) {
					return this.pList_Wedges.At(a).GetValue();
				}
			}
			
			return 0;	
		}
	
		/// <summary>
		/// Stops the start sound before playing the stop sound; null samples are skipped.
		/// </summary>
		public virtual void OnSpinStopped(){
			if (this.pSample_SpinStarted != null) {
				this.pSample_SpinStarted.Stop ();
			}
			if (this.pSample_SpinStopped != null) {
				this.pSample_SpinStopped.Play ();
			}
		}
	
		public virtual void OnSpinStarted(){
			if (this.pSample_SpinStarted != null) {
				this.pSample_SpinStarted.Play ();
			}
		}
	
		public void SetSpinStoppedSound(PhantomSample pSample) {
			this.pSample_SpinStopped = pSample;
		}
	
		public void SetSpinStartedSound(PhantomSample pSample) {
			this.pSample_SpinStarted = pSample;
		}

		/// <summary>
		/// Degrees between the wheel's zero and the needle; it affects the next landing target and
		/// wedge lookups.
		/// </summary>
		public virtual void SetNeedleLocationOffset(float fDegreeOffset){
			this.fDegreeOffset = fDegreeOffset;
		}
	}
}
