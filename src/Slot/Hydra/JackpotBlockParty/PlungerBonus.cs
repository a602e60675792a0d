using System.Linq;

namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty
{
	/// <summary>
	/// Queues the plunger bouncing across the picked target rects, then splits, drops and explodes
	/// it, while a separate timer sprite tracks when the whole sequence has finished.
	/// </summary>
	public class PlungerBonus
	{
		protected PhantomSprite pSprite_Plunger;
		protected PhantomSprite pSprite_Timer;

		protected PhantomSample pSample_PlungerBoing;
		protected PhantomSample pSample_PlungerExplosion;

		protected PhantomSprite pSprite_ConfettiExplosion;

		protected PhantomArrayList<PhantomRect> pList_BouncePositions;
		protected PhantomRect pRect_StartPosition;
		protected PhantomRect pRect_EndPosition;

		protected bool bDoingSuperPlunger;
		protected bool bInstaSpinsEnabled;

		/// <summary>
		/// Time in milliseconds given to each squash or unsquash tile animation step.
		/// </summary>
		protected float fPlungerAnimationDuration = 312.5f;

		public PlungerBonus( JackpotBlockPartyAssetMap assetMap )
		{
            pSprite_Plunger = new PhantomSprite();
            pSprite_Plunger.CreateFromTileMap( assetMap.pTileMap_Plunger );
			
			pSample_PlungerBoing = assetMap.pSample_BOUNCE1;
			pSample_PlungerExplosion = assetMap.pSample_DETONATOR;

            pSprite_Timer = new PhantomSprite();

			pList_BouncePositions = new PhantomArrayList<PhantomRect>();
		}

		/// <summary>
		/// pList_Targets must hold at least one rect, because element 0 is read for the start
		/// position; the list is kept by reference rather than copied.
		/// </summary>
		public void InitPlungerBonus( PhantomArrayList<PhantomRect> pList_Targets, bool instaSpinsEnabled )
		{
			// Clear is called before the reference is replaced, so it empties the list the
			// previous caller passed in.
			if ( pList_BouncePositions.Size() > 0 )
				pList_BouncePositions.Clear();

			bInstaSpinsEnabled = instaSpinsEnabled;

			pList_BouncePositions = pList_Targets;
			bDoingSuperPlunger = false;

			//Start Offscreen above the top pick1 position
			PhantomRect adjPosition = new PhantomRect( pList_BouncePositions.At( 0 ).x, pList_BouncePositions.At( 0 ).y - 1.0f, pList_BouncePositions.At( 0 ).w, pList_BouncePositions.At( 0 ).h );
			// The start point sits one unit above the first target so the plunger can drop onto
			// it.
			pSprite_Plunger.SetMidPosition( adjPosition.Center() );
			pSprite_Plunger.SetCurrentTile( 0 );
		}

		/// <summary>
		/// fTime is an absolute start time in milliseconds, and every queued action offsets from
		/// it; in instant mode nothing is queued, so the timer reports finished at once.
		/// </summary>
		public void StartNormalPlungerBonus( float fTime )
		{
			if ( !bInstaSpinsEnabled )
			{
			//Fade In
            pSprite_Plunger.QueueFade( fTime, 0.0f, 1.0f, 0.0f );

			//Move from top to 1st position
            pSprite_Plunger.QueueMove( fTime, pSprite_Plunger.GetMidPosition(), pList_BouncePositions.At( 0 ).Center(), 250.0f );
			// Matches the 250 ms move, so the first squash begins when the plunger lands.
			fTime += 250.0f;

            pSprite_Plunger.QueueTileMapAnimation( fTime, 0, 5, 16.0f );
            pSprite_Plunger.QueuePlaySound( fTime, pSample_PlungerBoing );
			fTime += fPlungerAnimationDuration;

            pSprite_Plunger.QueueBackwardsTileMapAnimation( fTime, 0, 5, 16.0f );
			fTime += 250.0f;

			// Only multi-target runs bounce between points; a single target goes straight to the
			// explosion tiles.
			if ( pList_BouncePositions.Size() > 1 )
			{
				//Loop through all points expect last
				for ( int i = 0; i < pList_BouncePositions.Size() - 1; i++ )
				{
					// Pause between bounces. With n targets the loop adds n-1 times (250 +
					// 2*312.5) ms, for example 875 ms for two targets.
					fTime += 250.0f;

                    pSprite_Plunger.QueueTileMapAnimation( fTime, 1, 5, 16.0f );
                    pSprite_Plunger.QueuePlaySound( fTime, pSample_PlungerBoing );
					fTime += fPlungerAnimationDuration;

					//Move from current to next
                    pSprite_Plunger.QueueSkewedParabola( fTime, pList_BouncePositions.At( i ).Center(), pList_BouncePositions.At( i + 1 ).Center(), -0.3f, 500.0f );

                    pSprite_Plunger.QueueBackwardsTileMapAnimation( fTime, 1, 5, 16.0f );
					fTime += fPlungerAnimationDuration;
				}

				//Animate splitting in two
                pSprite_Plunger.QueueTileMapAnimation( fTime, 1, 5, 16.0f );
				fTime += fPlungerAnimationDuration;

				//Animate drop on floor
                pSprite_Plunger.QueuePlaySound( fTime, pSample_PlungerBoing );
                pSprite_Plunger.QueueBackwardsTileMapAnimation( fTime, 1, 5, 16.0f );
				fTime += fPlungerAnimationDuration;

				//Animate Explosion
                pSprite_Plunger.QueueTileMapAnimation( fTime, 6, 19, 16.0f );
                pSprite_Plunger.QueuePlaySound( fTime, pSample_PlungerExplosion );
			}
			else
			{
				// if only one pick was revealed, just do the spin animation
                pSprite_Plunger.QueueTileMapAnimation( fTime, 6, 19, 16.0f );
			}


			// Allows 750 ms for the explosion tiles before the fade out starts.
			fTime += 750.0f;

			//Animate Fade Out
            pSprite_Plunger.QueueFade( fTime, 1.0f, 0.0f, 0.0f );

			// this is a dummy action. It's sole purpose is to take some time to finish
			pSprite_Timer.QueueDummyAction( fTime, 0.0f );
			}
		}

		/// <summary>
		/// set a timer to let the rest of the game know when bonus has finished
		/// (the delay differs depending on the number of parties that were chosen)
		/// </summary>
		public void SetPlungerBonusTimer( int iNumberOfParties )
		{
			// The delay grows by 750 ms per party; for example 3 parties finish 2250 ms after now.
			float fTime = PhantomUtil.PhantomGetTimeMS() + 750.0f * iNumberOfParties;

			if ( !bInstaSpinsEnabled )
			{
			// This queues onto the same timer used by the plunger sequence, so IsBonusFinished
			// waits for both.
			pSprite_Timer.QueueDummyAction( fTime, 0.0f );
			}
		}

		public void SetDoingSuperPlunger()
		{
			bDoingSuperPlunger = true;
		}

		public bool GetDoingSuperPlunger()
		{
			return bDoingSuperPlunger;
		}

		/// <summary>
		/// Depends only on the timer sprite, not on the plunger sprite's own queue.
		/// </summary>
		public bool IsBonusFinished()
		{
			return pSprite_Timer.ActionsComplete(); 
		}

		public void Update()
		{
			pSprite_Timer.Update();

            pSprite_Plunger.Update();
		}

		public void Draw()
		{
            pSprite_Plunger.Draw();
		}
	}
}
