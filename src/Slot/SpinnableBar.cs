/*
 * Scrolls one strip of items at a base velocity and brings it to rest on a final index. Start
 * records the final stop and arms a timer for three quarters of the duration. When the timer
 * fires, or Interrupt is called, the bar computes the distance left to the final index. At the
 * next item despawn it begins slowing, scaling the base speed by one minus an easing of the
 * fraction travelled. It stops once the index provider has no next index. Init fills the visible
 * items before spinning, and Update has to be called every frame because it also ticks the timer.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	public class SpinnableBar : ISpinnable
	{
		private IPositionController pPostionController;
		private IIndexProvider pIndexProvider;
		
		private IPositionMapper pPositionMapper;
		
		private HydraTimer pTimer_SwitchToSlowingState;
		private float fSpinDurationToSlowDown;
		private int iState;
		private const int STATE_SPINNING = 0;
		private const int STATE_BEGIN_SLOWING = 1;
		private const int STATE_SLOWING = 2;
		private const int STATE_WAITING = 3;
		private const int STATE_STOPPED = 4;
		private const int STATE_COUNT = 5;
		private float fPercentageOfSlowDown = .75f;
		private PhantomPoint zeroPoint = new PhantomPoint(0.0f, 0.0f);
		private PhantomPoint pPoint_DistanceTillStopped;
		private PhantomPoint pPoint_DistanceTraveledWhileSlowing;
		/// <summary>
		/// Offsets recorded while slowing; only those after the first are added to the stopping
		/// distance.
		/// </summary>
		private List<PhantomPoint> allOffsets = new List<PhantomPoint>();
		private PhantomPoint pPointBaseSpeed;
		private IEasingFunction slowingFunction;

		/// <summary>
		/// Starts in the waiting state, so Update moves nothing until Start; the timer calls
		/// Interrupt when it fires.
		/// </summary>
		public SpinnableBar (IPositionController positioner, IIndexProvider indexProvider, IPositionMapper positionMapper, IEasingFunction slowingFunc, float PixelsPerSecondX = -0.87890625f, float PixelsPerSecondY = 0.0f)
		{
			pPostionController = positioner;
			pPointBaseSpeed = new PhantomPoint (PixelsPerSecondX, PixelsPerSecondY);
			pPostionController.PixelsPerSecond = pPointBaseSpeed.Clone ();
			
			pIndexProvider = indexProvider;
			
			pPositionMapper = positionMapper;
			
			iState = STATE_WAITING;
			
			pTimer_SwitchToSlowingState = new HydraTimer (Interrupt);
			
			slowingFunction = slowingFunc;
		}
		
		public float DurationPercentageBeforeSlowing
		{
			set
			{
				fPercentageOfSlowDown = .75f;
			}
		}
		
		public void Start (float fDuration, int iFinalStop)
		{
			ResetPixelsPerSecond ();
			
			iState = STATE_SPINNING;
			// For example, a duration of 2000 switches to slowing after 1500.
			fSpinDurationToSlowDown = fDuration * fPercentageOfSlowDown;
			
			pIndexProvider.FinalStop = iFinalStop;

			pTimer_SwitchToSlowingState.StartTimer(fSpinDurationToSlowDown, false);
		}
		
		/// <summary>
		/// Only acts while spinning, so a second call, or the timer firing after a manual call,
		/// changes nothing.
		/// </summary>
		public void Interrupt ()
		{
			if (iState == STATE_SPINNING){
				SwitchToBeginSlowing();
			}
		}

		private void SwitchToBeginSlowing ()
		{
			PhantomPoint normalizedVelocity = pPostionController.PixelsPerSecond;
			iState = STATE_BEGIN_SLOWING;

			allOffsets.Clear();

			pIndexProvider.SetupFinalIndices();
		
			int distanceToReachFinalIndex = pIndexProvider.CalculateDistanceToFinalIndex ();
			PhantomPoint toNorm = normalizedVelocity.Normalized();
			// Example: a velocity of (-0.88, 0) normalizes to (-1, 0). With a rect width of 100
			// and a distance of 5 indices, this gives (-400, 0).
			pPoint_DistanceTillStopped = new PhantomPoint (toNorm.x * pPositionMapper.TransformableRect.w * (distanceToReachFinalIndex-1), toNorm.y * pPositionMapper.TransformableRect.h * (distanceToReachFinalIndex-1));
		}
		
		private void SwitchToSlowing ()
		{
			iState = STATE_SLOWING;
			pPoint_DistanceTraveledWhileSlowing = new PhantomPoint (0.0f, 0.0f);
		}
		
		/// <summary>
		/// Each new item is inserted at the front, so the first index fetched ends up last in the
		/// list.
		/// </summary>
		public void Init (int iCurrentIndex)
		{
			List<ITransformable> pList = new List<ITransformable> ();
			for (int I = 0; I < pPositionMapper.TotalNumberOfVisible; I++){
				int iNextIndex = pIndexProvider.GetNextIndex ();
				ITransformable pTransformableMapped = pPositionMapper.GetMappedValue (iCurrentIndex, iNextIndex);
				pList.Insert (0, pTransformableMapped);
			}
			
			pPostionController.Init (pList);
		}
		
		public void Update ()
		{
			if (pTimer_SwitchToSlowingState != null)
				pTimer_SwitchToSlowingState.Update ();
			switch (iState) {
			case STATE_SPINNING:
			// Begin-slowing still moves at spinning speed; the switch to slowing waits for the
			// next despawned item.
			case STATE_BEGIN_SLOWING:
				UpdateSpinningState ();
				break;
			case STATE_SLOWING:
				UpdateSlowingState ();
				break;
			case STATE_WAITING:
				UpdateWaitingState ();
				break;
			}
		}
	
		private void UpdateSpinningState ()
		{
			UpdatePositionerAndMoveTransformables ();
		}
		
		private void UpdateSlowingState ()
		{
			if (pIndexProvider.CanGetNextIndex ()) {
				UpdatePositionerAndMoveTransformables ();
				
				PhantomPoint currentVelocity = GetSlowingVelocity ();
				pPostionController.PixelsPerSecond = currentVelocity;
			} else {
				iState = STATE_STOPPED;
			}
		}
		
		private PhantomPoint GetSlowingVelocity ()
		{
			PhantomPoint ppDistTraveled = pPostionController.DistanceTraveledThisFrame ();
			pPoint_DistanceTraveledWhileSlowing.x += ppDistTraveled.x;
			pPoint_DistanceTraveledWhileSlowing.y += ppDistTraveled.y;
			
			float traveled = PhantomUtil.GetDistanceBetweenTwoPoints (zeroPoint, pPoint_DistanceTraveledWhileSlowing);
			float totalDistance = PhantomUtil.GetDistanceBetweenTwoPoints (zeroPoint, pPoint_DistanceTillStopped);
			
			// Example: 200 travelled out of 400 gives 0.5. If the easing returns 0.75, the speed
			// becomes a quarter of the base speed, and it reaches zero when the easing returns 1.
			float interpolate = 1 - slowingFunction.Interpolate(traveled / totalDistance);
			float newSX = pPointBaseSpeed.x * interpolate;
			float newSY = pPointBaseSpeed.y * interpolate;

			PhantomPoint newVelocity = new PhantomPoint (newSX, newSY);
			return newVelocity;
		}
		
		private void UpdatePositionerAndMoveTransformables ()
		{
			pPostionController.Update ();
			
			List<ITransformable> pTransformablesToDespawn = pPostionController.GetTransformablesToDespawn();

			for (int I=0; I<pTransformablesToDespawn.Count; I++){
				pPositionMapper.Release(pTransformablesToDespawn[I]);
				
				if (iState == STATE_BEGIN_SLOWING ){
					SwitchToSlowing();
				}
				
				int iNextIndex = pIndexProvider.GetNextIndex ();
				// New items get 0 as the first argument, where Init passes the current index.
				ITransformable pNextTransformable = pPositionMapper.GetMappedValue (0, iNextIndex);

				pPostionController.AddTransformable (pNextTransformable);
				if (iState == STATE_SLOWING){
					if (allOffsets.Count > 0)
					{
						pPoint_DistanceTillStopped = pPoint_DistanceTillStopped.Add(pPostionController.LastOffset.Clone());
					}
					allOffsets.Add(pPostionController.LastOffset.Clone());
				}
			}
		}
		
		private void UpdateWaitingState ()
		{
			//Nothing here
		}
		
		public void Reset ()
		{
			ResetPixelsPerSecond ();
			iState = STATE_WAITING;
		}
		
		private void ResetPixelsPerSecond ()
		{
			pPostionController.PixelsPerSecond = pPointBaseSpeed.Clone();
		}
		
		public bool IsFinished ()
		{
			return iState == STATE_STOPPED;
		}
		
		/// <summary>
		/// True while spinning, beginning to slow or slowing.
		/// </summary>
		public bool HasStarted ()
		{
			return (iState != STATE_STOPPED) && (iState != STATE_WAITING);
		}
	}
}
