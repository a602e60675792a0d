using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DragonWheel
{
	/// <summary>
	/// Queues rotation transitions on one sprite; angles are in degrees and times in ms.
	/// </summary>
	public class DragonWheelWheel 
	{
		private PhantomSprite _pSprite_SpinningObject;
		private bool _bIsInstantStop;
		
		public DragonWheelWheel(PhantomSprite pSprite_SpinningObject)
		{        
			_pSprite_SpinningObject = pSprite_SpinningObject;
		}
		
		/// <summary>
		/// Performs the logic necessary to queue instant stops, spinning, or normal stops
		/// </summary>
		/// <param name="fFinalPosition">Final position of the wheel</param>
		/// <param name="fSpinTime">How long the wheel should spin</param>
		/// <param name="fMSPerFullRotation">How long one full rotation should take</param>
		/// <param name="fSlowdownTime">How long for the wheel to slow down near the end.</param>
		/// <param name="fTime">Optional time parameter to queue all spins in. A time will be grabbed if none is provided.</param>
		public void Spin( float fFinalPosition, float fSpinTime, float fMSPerFullRotation, float fSlowdownTime = 0, float fTime = 0 )
		{
			if (fTime == 0)
			{
				fTime = PhantomUtil.PhantomGetTimeMS();
			}
			
			float differenceInPostion;
			float fStartingPosition = _pSprite_SpinningObject.GetRotation();

			// Moves the start angle into 0..360 so the difference below stays under one turn.
			while (fStartingPosition > 360)
			{
				 fStartingPosition -= 360;
				 _pSprite_SpinningObject.SetRotation(fStartingPosition);
			}
			// Adds a turn so the wheel always moves forward; e.g. start 300 and target 90 become a
			// move to 450, which is 150 degrees.
			if ( fStartingPosition > fFinalPosition )
			{
				fFinalPosition += 360;
			}
			
			differenceInPostion = fFinalPosition - fStartingPosition;
			
			// Only a spin with no slowdown is queued; with a slowdown time set, nothing is queued.
			if ( fSlowdownTime == 0 )
			{
				FullSpeedSpins( fTime, fFinalPosition, differenceInPostion, fSpinTime, fMSPerFullRotation, fStartingPosition );
			}
		}
		
		
		/// <summary>
		/// Queues spins of a fixed length in a pattern that will expire, then move to a final position. Will reuturns time at the end of the queued transitions
		/// </summary>
		/// <param name="fTime">Time to start queuing transitions at</param>
		/// <param name="fFinalPosition">Final position the sprite should be at</param>
		/// <param name="fDifferenceInPosition">How far from its original position it will be (used to calculate actual time to travel)</param>
		/// <param name="fSpinTime">How long, in in ms, the transition should take place</param>
		/// <param name="fMSPerFullRotation">How long it should take to travel a full rotation, in ms</param>
		private void FullSpeedSpins(float fTime, float fFinalPosition, float fDifferenceInPosition, float fSpinTime,
			float fMSPerFullRotation, float fStartingPosition)
		{
			// Time for the last part of the move at full speed, e.g. 150 degrees at 1200 ms per
			// turn is 500 ms.
			float time = fDifferenceInPosition * fMSPerFullRotation / 360; // how long from the current position to the final
			float tTime = fSpinTime - time;
			// The spare time becomes whole turns, each stretched to fill it; if less than one turn
			// fits, numSpins is 0 and the division gives a non-finite time, though no turn is
			// queued.
			int numSpins = (int) (tTime / fMSPerFullRotation);
			float time1 = tTime / numSpins;
			for (int i = 0; i < numSpins; i++)
			{
				fTime = QueueFullSpin(fTime, time1);
			}
			if (fStartingPosition > fFinalPosition)
			{
				fFinalPosition += 360;
			}
			_pSprite_SpinningObject.QueueRotation(fTime, time, fStartingPosition, fFinalPosition);
			
			
		}
		
		/// <summary>
		/// Queues the animation to spin a complete rotation and finish exactly where it started.
		/// </summary>
		/// <param name="fTime">Time we should start queering up at</param>
		/// <param name="fMSPerRotation">How long one spin should take</param>
		/// <returns></returns>
		private float QueueFullSpin(float fTime, float fMSPerRotation) // full 360
		{
			// Every turn starts at the sprite's current angle, so chained turns leave the wheel
			// where it started.
			float startAngle = _pSprite_SpinningObject.GetRotation();
			float endAngle = startAngle + 360;
			
			_pSprite_SpinningObject.QueueRotation(fTime, fMSPerRotation, startAngle, endAngle);
			
			fTime += fMSPerRotation;
			return fTime;
		}
	}
}
