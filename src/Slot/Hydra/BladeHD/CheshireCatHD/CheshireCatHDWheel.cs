using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.CheshireCatHD
{
	/// <summary>
	/// Wheel that adds needle ticks, a looping slow-down sample and a stop sparkle on top of the
	/// base spin sounds.
	/// </summary>
	public class CheshireCatHDWheel : HydraWheelv2
	{
		#region Member Variables

		private PhantomSample[] pSamples_NeedleTick;
		private PhantomSample pSample_WheelSlowDown;
		private PhantomSample pSample_WheelStopSparkle;
		private int iCurrentWedgeID;
		private int iPreviousTick;

		#endregion //Member variables...

		#region Constructors

		public CheshireCatHDWheel()
						: base()
		{
		}

		#endregion //Constructors...

		#region Member Functions

		public void SetNeedleTickSamples( PhantomSample[] ticks )
		{
			pSamples_NeedleTick = ticks; 
		}
		public void SetSlowDownSample( PhantomSample slowDown )
		{
			pSample_WheelSlowDown = slowDown;
		}
		public void SetStopSparkleSample( PhantomSample sparkle )
		{
			pSample_WheelStopSparkle = sparkle;
		}

		#endregion //Member functions...

		#region Virtual Funcs

		/**
		 *  Update
		 * @brief updates the wheel and plays a needle tick sample when the wedge changes
		 * 
		 * @return No return value.
		*/
		
		override public void Update()
		{
			base.Update();  //Call HydraWheelv2 Update first to make sure we have value changes...
			
			//Play needle ticks if needed...
			if ( ( iCurrentWedgeID != GetCurrentWedgeID() ) && ( pSamples_NeedleTick != null ) )
			{
				iCurrentWedgeID = GetCurrentWedgeID(); 
				
				//Play a sample
				
				if ( pSamples_NeedleTick.Length > 0 )
				{
					// With a single tick sample the do-while below exits at once, because
					// Random.Range(0, 1) always returns 0 and that sample must repeat.
					int iNewTickSample;

					//Randomly get a new sample
					do
					{
						// Random.Range with int arguments excludes the maximum, so the index stays
						// within 0 to Length - 1.
						iNewTickSample = Random.Range( 0, pSamples_NeedleTick.Length );
					}
					while ( ( pSamples_NeedleTick.Length > 1 ) && ( iNewTickSample == iPreviousTick ) ); //Keep doing this until we don't play the same sample twice in a row
					
					iPreviousTick = iNewTickSample;

					//Play that lucky sample!
					pSamples_NeedleTick[ iNewTickSample ].Play();
				}
			}
		}

		override public void OnSpinStarted()
		{
			//Loop the spin start sample
			if ( pSample_SpinStarted != null )
				pSample_SpinStarted.Loop();
		}
		
		//Override
		override public void OnSpinStopped()
		{
			//Stop slow down sample

			if ( pSample_WheelSlowDown != null )
				pSample_WheelSlowDown.Stop();
			
			//Play spin stop sample
			if ( pSample_SpinStopped != null )
				pSample_SpinStopped.Play();
				
			//Let's play the wheel sparkle effect
			if ( pSample_WheelStopSparkle != null )
				pSample_WheelStopSparkle.Play();
			
		}	//OnSpinStopped...
		
		protected override void UpdateMaxSpeed()
		{
			//Determine time spent at max speed
			float fElapsedTime = fTime - fStateStartTime;
			// This runs every frame once the minimum time at max speed has passed, so Stop and
			// Loop are called again each frame until the base moves to another state.
			if ( fElapsedTime >= fMinDurationAtMaxSpeed )
			{
				//Stop the spin start loop
				if ( pSample_SpinStarted != null )
					pSample_SpinStarted.Stop();
				
				//Start slowing down sample
				if ( pSample_WheelSlowDown != null )
					pSample_WheelSlowDown.Loop();
			}
			
			//Call base version for old stuff to happen
			base.UpdateMaxSpeed();
		}
		#endregion
	}
}
