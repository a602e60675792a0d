/*
 * Adds per-level main-area animations to the slot celebration flow. Callers register, for each
 * celebration level 0–9, an animating tile map, an optional predicate and optional start and stop
 * callbacks. The base flow then plays them through HandleMainAreaCelebrations and stops them
 * through StopMainAreaCelebrations, while Update and DrawMainAreaCelebrations tick and draw every
 * registered sprite. The win, taken as a multiple of the bet, picks the count-up duration. The
 * current level's award sprite gets a long queued series of restarts, which
 * StopWinMeterCelebrations clears.
 */
namespace RENNOTIA.Foundation.Slot
{
	class ChinaRiverCelebrations : HydraSlotCelebrations 
	{
		#region Delegates
		
		public delegate void MainAreaAnimStartDelegate( int iCelebLevel, float fAnimDuration );
		public delegate void MainAreaAnimStopDelegate( int iCelebLevel );
		/// <summary>
		/// The predicate receives the current celebration level; returning false skips that level's
		/// main-area animation, and a null predicate lets it play.
		/// </summary>
		public delegate bool MainAreaPredicateDelegate( int iCelebLevel );
		
		#endregion
		
		#region Member Variables
		
		protected PhantomSample[] pSamples_Bangup = new PhantomSample[9];
		protected PhantomSample[] pMainAreaAward_Sample = new PhantomSample[10];
		protected PhantomSprite[] pSprite_MainAreaAnim = new PhantomSprite[10];
		protected MainAreaPredicateDelegate[] pPredicate_MainAreaAnim = new MainAreaPredicateDelegate[10];
		protected MainAreaAnimStartDelegate[] pCallback_MainAreaAnimStart = new MainAreaAnimStartDelegate[10];
		protected MainAreaAnimStopDelegate[] pCallback_MainAreaAnimStop = new MainAreaAnimStopDelegate[10];
		
		#endregion
		
		#region Constructors...

		public ChinaRiverCelebrations( bool showingCash )
			:base( showingCash )
		{ 
			// The counter-loop sample this enables comes from GetCounterLoop below.
			SetUsesCounterloop( true );
		}
		
		#endregion
		
		#region Virtual Funcs
		
		public override void Update()
		{
			base.Update();
			
			for(int i = 0; i < 10; i++)
			{
				if(pSprite_MainAreaAnim[i] != null)
				{
					pSprite_MainAreaAnim[i].Update();
				}
			}
		}

		public override void DrawMainAreaCelebrations()
		{
			// These sprites are drawn before the base celebrations, so anything the base draws
			// lands on top of them.
			for(int i = 0; i < 10; i++)
			{
				if(pSprite_MainAreaAnim[i] != null)
				{
					pSprite_MainAreaAnim[i].Draw();
				}
			}
			
			base.DrawMainAreaCelebrations();
		}
	
		#endregion
		
		#region Custom Funcs...

		/// <summary>
		/// iCelebLevel must be 0–9, the length of every per-level array here; other values throw
		/// IndexOutOfRangeException.
		/// </summary>
		public void AddMainSample( PhantomSample pSample, int iCelebLevel )
		{
			pMainAreaAward_Sample[iCelebLevel] = pSample;
		}
		
		public void AddMainAreaAnimatingTileMap( AnimatingTileMap pAnim, PhantomPoint pPoint_MidPos, int iCelebLevel)
		{
			pSprite_MainAreaAnim[iCelebLevel] = new PhantomSprite();
			
			pSprite_MainAreaAnim[iCelebLevel].CreateFromAnimatingTileMap( pAnim );
			pSprite_MainAreaAnim[iCelebLevel].SetMidPosition( pPoint_MidPos );
			// The sprite stays hidden until HandleMainAreaAnims queues it visible for the length
			// of its animation.
			pSprite_MainAreaAnim[iCelebLevel].SetVisible( false );
		}

		public void AddMainAreaPredicate( MainAreaPredicateDelegate fPredicate, int iCelebLevel )
		{
			pPredicate_MainAreaAnim[iCelebLevel] = fPredicate;
		}
		
		public void AddMainAreaCallbacks( MainAreaAnimStartDelegate fStartCallback, MainAreaAnimStopDelegate fStopCallback, int iCelebLevel)
		{
			pCallback_MainAreaAnimStart[iCelebLevel] = fStartCallback;
			pCallback_MainAreaAnimStop[iCelebLevel] = fStopCallback;
		}
		
		#endregion
		
		#region Helpers

		protected override void InitVariables()
		{
			base.InitVariables();
			
			// These two arrays are paired by index: the highest entry of iWinAmounts that the win
			// multiple exceeds selects the fCountupDurations entry at the same position.
			iWinAmounts = new int[] {0,       1,     2,    5,    7,     9,     10,    25,    50,     99999999};

			fCountupDurations = new float[] {669, 2611, 3215, 5090, 10178, 23035, 33742, 76606, 181604, 0};
		}
		
		protected override void InitThresholdLevels()
		{		
			fThresholds[1] = 10f;
			fThresholds[2] = 20f;
			fThresholds[3] = 30f;
			fThresholds[4] = 1000000f;
		}

		protected override float GetCountupDuration( long betAmount, long totalWinAmount)
		{
			int idx;
			// Integer division truncates, so a win of 250 on a bet of 100 gives 2.
			long multAmt = totalWinAmount / betAmount;
			
			iBangupSampleIndex = 0;
			
			// The scan runs from the top entry down and stops at the first value the multiple
			// exceeds. A multiple of 2 stops at index 1 (2 > 1), giving 2611, and 6 stops at index
			// 3 (6 > 5), giving 5090. A multiple of 0 exceeds nothing and keeps index 0.
			for( idx = iWinAmounts.Length - 1; idx >= 0; idx-- )
			{
				if( multAmt > iWinAmounts[ idx ] )
				{
					iBangupSampleIndex = idx;
					break;
				}
			}
			
			if( iBangupSampleIndex < 0 )
				iBangupSampleIndex = 0;
			else if ( iBangupSampleIndex >( iWinAmounts.Length - 1) )
				iBangupSampleIndex = iWinAmounts.Length - 1;
			
			return fCountupDurations[ iBangupSampleIndex ];
		}

		protected override void HandleMainAreaCelebrations()
		{
			base.HandleMainAreaCelebrations();
			
			HandleMainAreaAnims();
		}

		protected override void HandleMainAreaParticles()
		{
			int i;
			
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			PhantomSprite pSprite = pMainAreaAward_Sprite[iCurrentCelebrationLevel];
			PhantomSample pSample = pMainAreaAward_Sample[iCurrentCelebrationLevel];

			if( pSprite != null )
			{
				// Each pass queues three restarts of the award animation at offsets 0, 2000 and
				// 4000, each with its sound when one is registered, then moves 9000 on. The 200
				// passes schedule 600 restarts spanning 1,800,000 timer units.
				for( i = 0; i < 200; i++ )
				{
					pSprite.QueueStartAnimation( fTime );
					if( pSample != null )
						pSprite.QueuePlaySound( fTime, pSample );
					
					fTime += 2000;
					pSprite.QueueStartAnimation( fTime );
					if( pSample != null )
						pSprite.QueuePlaySound( fTime, pSample );
					
					fTime += 2000;
					pSprite.QueueStartAnimation( fTime );
					if( pSample != null )
						pSprite.QueuePlaySound( fTime, pSample );
					
					fTime += 5000;
				}
			}
		}
		
		protected void HandleMainAreaAnims()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			if( pSprite_MainAreaAnim[iCurrentCelebrationLevel] != null)
			{
				// The sprite is turned on before the start callback runs, so the callback receives
				// the duration that was just queued.
				if ( pPredicate_MainAreaAnim[iCurrentCelebrationLevel] == null || pPredicate_MainAreaAnim[iCurrentCelebrationLevel]( iCurrentCelebrationLevel ) )
				{
					float animDuration = TurnOnMainAreaAnim(fTime, pSprite_MainAreaAnim[iCurrentCelebrationLevel]);
					
					if( pCallback_MainAreaAnimStart[iCurrentCelebrationLevel] != null )
						pCallback_MainAreaAnimStart[iCurrentCelebrationLevel](iCurrentCelebrationLevel, animDuration);
				}
			}
		}

		protected override void StopWinMeterCelebrations()
		{
			base.StopWinMeterCelebrations();
			
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			for( int i = 0; i < 10; i++ )
			{
				if( pMainAreaAward_Sprite[i] != null )
				{
					// Clearing the queue first drops the remaining restarts queued by
					// HandleMainAreaParticles, so no queued start follows the stop.
					pMainAreaAward_Sprite[i].ClearActionsQueue();
					pMainAreaAward_Sprite[i].QueueStopAnimation( fTime );
				}
			}
		}
		
		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();

			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			for(int i = 0; i < 10; i++)
			{
				// TurnOffMainAreaAnim returns true only for a sprite that still had pending
				// actions, so the stop callback fires only when an animation was interrupted.
				if(pSprite_MainAreaAnim[i] != null && TurnOffMainAreaAnim(fTime, pSprite_MainAreaAnim[i]))
				{
					if( pCallback_MainAreaAnimStop[iCurrentCelebrationLevel] != null )
						pCallback_MainAreaAnimStop[iCurrentCelebrationLevel](iCurrentCelebrationLevel);
				}
			}
		}
		
		protected float TurnOnMainAreaAnim(float fTime, PhantomSprite pMainAreaAnim)
		{
			float fDuration = 0f;
			
			pMainAreaAnim.QueueVisible(fTime, true);
			pMainAreaAnim.QueueStartAnimation(fTime);
			
			if(pMainAreaAnim.GetAnimatingTileMap() != null)
			{
				fDuration = pMainAreaAnim.GetAnimatingTileMap().GetAnimationDuration();
			}
			
			// The hide is queued at the start time plus the duration; with no tile map the
			// duration stays 0, and the sprite is shown and hidden at the same time.
			fTime += fDuration;
			pMainAreaAnim.QueueVisible(fTime, false);
			
			return fDuration;
		}
		
		protected bool TurnOffMainAreaAnim(float fTime, PhantomSprite pMainAreaAnim)
		{
			bool result = false;
			
			if(!pMainAreaAnim.ActionsComplete())
			{
				pMainAreaAnim.ClearActionsQueue();
				pMainAreaAnim.QueueStopAnimation(fTime);
				pMainAreaAnim.QueueVisible(fTime, false);
				
				result = true;
			}
			
			return result;
		}
		
		protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
		{
			// During free spins no counter-loop sample is returned; otherwise it is the
			// celebration sample for the given level.
			return (!m_bDoingFreeSpins) ? GetCelebrationSample(iCelebrationLevel) : null;
		}
		
		#endregion
	}
}
