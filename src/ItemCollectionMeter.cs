/*
 * Tracks a count of collected items against a capacity of divisions times items per division, and
 * animates a fill sprite to match. In one mode the fill sprite itself slides inside a clip rect.
 * In the other it stays put while an invisible control sprite is tweened along x, and Draw turns
 * that sprite's x into the clip rect's width or height each frame. Add, Remove and their timed
 * variants change the count at once, replace any queued animation with a new move plus optional
 * sound, and fire divisionFilledHandler when the division index rises. Update must run every frame
 * to start removals queued by QueueRemoveWithDuration and to tick the sprites before Draw.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public class ItemCollectionMeter
    {
        /// <summary>
        /// A removal deferred by QueueRemoveWithDuration; startTime is compared against
        /// PhantomUtil.PhantomGetTimeMS in Update, and duration is passed on to RemoveWithDuration.
        /// </summary>
        private class RemoveCollectedItemQueuedAction
        {
            public int iItemsToRemove;
            public float startTime;
            public float duration;
        }
        /// <summary>
        /// Pending removals in the order they were queued; Update takes each entry out once its
        /// start time has passed, and ActionsComplete reports false while any remain.
        /// </summary>
        private PhantomArrayList<RemoveCollectedItemQueuedAction> m_queuedActions = new PhantomArrayList<RemoveCollectedItemQueuedAction>();
		public delegate void HandleDivisionFilledEvent();

		private bool bIsVerticalMeter;
		private bool bMoveFillSprite;
		private int iDivisions;
		private int iItemsPerDivision;
		private int iItemsCollected;
		private PhantomRect clip_Rect;
		/// <summary>
		/// Distance the fill travels per item: meter size divided by MaximumCount. With a 320-wide
		/// fill texture, 4 divisions and 5 items each, it is 320 / 20 = 16.
		/// </summary>
		private float fFillMovementPerAdd;
		/// <summary>
		/// Fill distance for the current count in Add, AddWithDuration and every clip branch; in
		/// the moving-fill branch of Remove and RemoveWithDuration it holds only the distance for
		/// the items removed.
		/// </summary>
		private float fTargetFillValue;
		/// <summary>
		/// Fill texture height for a vertical meter, width for a horizontal one;
		/// SetItemsPerDivision and SetClipRect reuse it.
		/// </summary>
		private float fMeterSize;
		private PhantomPoint emptyMeterScreenPoint;
		private PhantomSprite pBackground_Sprite;
		private PhantomSprite pFill_Sprite;
		private PhantomSprite pParticleEffect_Sprite;
		/// <summary>
		/// Helper used only when the fill sprite does not move: its x position is tweened between 0
		/// and the fill distance, and Draw copies that x into the clip rect, so this sprite's
		/// action queue is what animates the clip.
		/// </summary>
		private PhantomSprite pClipRectControl_Sprite;
		private PhantomSample pFillMeterSample;
		private bool bInstaSpinsEnabled;
		/// <summary>
		/// Invoked with no arguments from Add, AddWithDuration, Remove and RemoveWithDuration when
		/// the division index after the change is higher than before; it fires once per call even
		/// if several divisions are crossed.
		/// </summary>
		public HandleDivisionFilledEvent divisionFilledHandler;


        // ===========================================================
        // public
        // ===========================================================
                 
        // rect for the clipRect you want it to have - on x, width or height this rect doesnt control which you put in
		public ItemCollectionMeter(bool verticalMeter, bool moveTheFillSprite, int divisions, int itemsPerDivision, PhantomRect rect, PhantomTexture pFill_Texture, PhantomTexture pBackground_Texture, PhantomParticleSystem pParticle_EFX)
		{
			bIsVerticalMeter = verticalMeter;
			bMoveFillSprite = moveTheFillSprite;
			clip_Rect = rect;

			// (x, y + h) is the rect's edge at the largest y; Draw grows a vertical clip from here
			// toward smaller y, and a vertical moving fill targets this y minus the fill distance.
			emptyMeterScreenPoint = new PhantomPoint(rect.x, rect.y+rect.h);
			iDivisions = divisions;
			iItemsPerDivision = itemsPerDivision;

			if (bIsVerticalMeter == true)
			{
				if (bMoveFillSprite == true)
				{
					emptyMeterScreenPoint.y += pFill_Texture.GetHeight() / 2f;
				}
				// MaximumCount reads iDivisions and iItemsPerDivision, so both must be assigned
				// before this division.
				fFillMovementPerAdd = pFill_Texture.GetHeight() / MaximumCount();
				fMeterSize = pFill_Texture.GetHeight();
			}
			else
			{
				fFillMovementPerAdd = pFill_Texture.GetWidth() / MaximumCount();
				fMeterSize = pFill_Texture.GetWidth();
			}

			fTargetFillValue = 0f;


			iItemsCollected = 0;

			pFill_Sprite = new PhantomSprite(pFill_Texture);
			// A clip-rect meter centres the fill sprite in the rect and never moves it; a moving
			// meter starts it offset from the centre by the full meter size along +y (vertical) or
			// −x (horizontal), the same empty position Empty and SetClipRect use.
			if (bMoveFillSprite == false)
			{
				pFill_Sprite.SetMidPosition(clip_Rect.Center());
			}
			else
			{
				if (bIsVerticalMeter == true)
				{
					pFill_Sprite.SetMidPosition(clip_Rect.Center().x, clip_Rect.Center().y + (fMeterSize));			
				}
				else
				{
					pFill_Sprite.SetMidPosition(clip_Rect.Center().x - (fMeterSize), clip_Rect.Center().y);				
				}
			}


			if (bMoveFillSprite == false)
			{
				pClipRectControl_Sprite = new PhantomSprite(pFill_Texture);
				// Fade level 0 keeps the helper invisible, and it is never drawn; its position (0,
				// 0) stands for zero fill.
				pClipRectControl_Sprite.SetFadeLevel(0f);
                pClipRectControl_Sprite.SetMidPosition(0f, 0f);
			}
			else
			{
				pClipRectControl_Sprite = null;
			}

			pBackground_Sprite = null;
			pParticleEffect_Sprite = null;

			if (pBackground_Texture != null)
			{
				pBackground_Sprite = new PhantomSprite(pBackground_Texture);
				pBackground_Sprite.SetMidPosition(clip_Rect.Center());
			}
			if (pParticle_EFX != null)
			{
				pParticleEffect_Sprite = new PhantomSprite(pParticle_EFX);
				pParticleEffect_Sprite.SetMidPosition(clip_Rect.Center());
			}

			// No fill sound until SetFillSample supplies one; every sound step checks for null.
			pFillMeterSample = null;
		}

        public PhantomPoint GetFillTextureMidPosition()
        {
            return pFill_Sprite.GetMidPosition();
        }

		/// <summary>
		/// While true, Add and Remove still change the count and clear pending moves but queue no
		/// move, sound or particle animation; the duration variants and Empty ignore this flag.
		/// </summary>
		public void SetInstaSpinsEnabled(bool bInstaSpinning)
		{
			bInstaSpinsEnabled = bInstaSpinning;
		}


        public void Update()
        {
            // Index-based loop because entries are removed while iterating; --i re-checks the slot
            // that the following entry shifts into.
            for (int i=0; i < m_queuedActions.Count; ++i)
            {
                RemoveCollectedItemQueuedAction queuedAction = m_queuedActions[i];
                // A due entry starts at the current time rather than its stored start time, so a
                // late Update delays the removal animation by the same amount.
                if (PhantomUtil.PhantomGetTimeMS() >= queuedAction.startTime)
                {
                    // queue remove
                    RemoveWithDuration(queuedAction.iItemsToRemove, queuedAction.duration, PhantomUtil.PhantomGetTimeMS()); 
                    m_queuedActions.RemoveAt(i);
                    --i;
                }
            }

			// The clip helper is updated like the visible sprites even though it is never drawn,
			// since Draw reads its position.
			pFill_Sprite.Update();
			if (pClipRectControl_Sprite != null)
			{
				pClipRectControl_Sprite.Update();
			}

			if (pBackground_Sprite != null)
			{
				pBackground_Sprite.Update();
			}
			if (pParticleEffect_Sprite != null)
			{
				pParticleEffect_Sprite.Update();
			}
		}

        /// <summary>
        /// True only when no removal is pending and the fill, clip helper and particle sprites
        /// report their actions complete; a missing helper or particle sprite counts as complete,
        /// and the background sprite is not checked.
        /// </summary>
        public bool ActionsComplete()
        {
            if (m_queuedActions.Count > 0)
            {
                return false;
            }

            return (pClipRectControl_Sprite == null || pClipRectControl_Sprite.ActionsComplete()) && 
                    pFill_Sprite.ActionsComplete() && 
                    ( pParticleEffect_Sprite == null ||
                     (pParticleEffect_Sprite != null && pParticleEffect_Sprite.ActionsComplete())
                     );
        }

		public void Draw()
		{
            // For a clip-rect meter, rebuild the clip from the helper's x: horizontal keeps x and
            // sets the width, vertical keeps the edge at emptyMeterScreenPoint.y and sets the
            // height toward smaller y. A helper x of 160 gives a 160-wide clip, or a 160-high clip
            // ending at that edge.
            if (bMoveFillSprite == false)
			{
				if (bIsVerticalMeter == true)
				{
                    // Recentre the clip horizontally on the fill sprite; the width given in the
                    // rect is kept.
                    clip_Rect.x = pFill_Sprite.GetMidPosition().x - clip_Rect.w / 2;
					clip_Rect.y = emptyMeterScreenPoint.y - pClipRectControl_Sprite.GetMidPosition().x;
					clip_Rect.h = pClipRectControl_Sprite.GetMidPosition().x;
				}
				else
				{
					clip_Rect.w = pClipRectControl_Sprite.GetMidPosition().x;
				}
			}

			if (pBackground_Sprite != null)
			{
				pBackground_Sprite.Draw();
			}
			// Order matters: background first, then the clipped fill, then the particle unclipped
			// on top; UnSetClipRect follows so later draws are not clipped.
			DrawUtils.SetClipRect(clip_Rect);
			pFill_Sprite.Draw();
			DrawUtils.UnSetClipRect();

			if (pParticleEffect_Sprite != null)
			{
				pParticleEffect_Sprite.Draw();
			}
		}

		public void Add(int howMany)
		{
			// Does nothing when already full or when howMany is not positive.
			if ((iItemsCollected < MaximumCount()) && (howMany > 0))
			{
				// Integer division gives the division index: with 5 per division, 3 items are in
				// division 0 and 11 in division 2. iItemsPerDivision must not be 0.
				int iStartDivision = iItemsCollected / iItemsPerDivision;

				// add
				if (howMany > MaximumCount() - iItemsCollected)
				{
					// This caps howMany at the space left, so the total never goes past
					// MaximumCount.
					howMany = MaximumCount() - iItemsCollected;
				}

				iItemsCollected += (int)howMany;

				int iDivisionAfterAdd = iItemsCollected / iItemsPerDivision;

				var fStartTimeForCompletionAnimations = PhantomUtil.PhantomGetTimeMS();

				// Fires once per call: going from 3 to 11 items crosses two divisions but gives
				// one particle animation and one callback.
				if (iStartDivision < iDivisionAfterAdd)
				{
					if (pParticleEffect_Sprite != null)
					{
						// This table has eight entries indexed by iDivisionAfterAdd − 1, so the
						// clip-mode branch needs that index between 1 and 8.
						float[] division_locationX = { 258f, 322f, 386f, 450f, 514f, 578f, 642f,706f};

						if (bMoveFillSprite == true)
						{
							// In moving mode the particle goes to the fill sprite's current
							// mid-point plus half the meter size along x, read before the new move
							// is queued.
							pParticleEffect_Sprite.SetMidPosition(pFill_Sprite.GetMidPosition().x + (fMeterSize/2f), pFill_Sprite.GetMidPosition().y);
						}
						else
						{
							pParticleEffect_Sprite.SetMidPosition(new PhantomPoint((float)division_locationX[iDivisionAfterAdd-1] / (float)1024, (float)(710 / 768f)));
						}

						if (bInstaSpinsEnabled == false)
						{
							pParticleEffect_Sprite.QueueStartAnimation(fStartTimeForCompletionAnimations);
						}
					}
					
					// execute callback
					if(divisionFilledHandler != null)
						divisionFilledHandler();
				}

				if (bMoveFillSprite == true)
				{
					// Target covers the whole new count, e.g. 10 items × 16 = 160.
					fTargetFillValue = fFillMovementPerAdd * iItemsCollected;

					// Dropping queued actions lets this move replace one still in progress; the
					// new move starts from wherever the sprite currently is.
					pFill_Sprite.ClearActionsQueue();

					// play sound and queue meter animation
					if (pFillMeterSample != null)
					{
						// Stopped even with insta-spins enabled, so a fill sound already playing
						// is cut off either way.
						pFillMeterSample.Stop();
						if (bInstaSpinsEnabled == false)
						{
							pFill_Sprite.QueuePlaySound(fStartTimeForCompletionAnimations, pFillMeterSample, true);
						}

					}

					if (bInstaSpinsEnabled == false)
					{
						// queue animation
						if (bIsVerticalMeter == true)
						{
                            // The value QueueMoveAtSpeed returns is added to the start time, so
                            // the sound fade-out below is queued for the end of the move.
                            fStartTimeForCompletionAnimations += pFill_Sprite.QueueMoveAtSpeed(fStartTimeForCompletionAnimations, pFill_Sprite.GetMidPosition(), new PhantomPoint(pFill_Sprite.GetMidPosition().x, emptyMeterScreenPoint.y - fTargetFillValue), 100f/1000f);
						}
						else
						{
                            // The horizontal target runs from centre.x − meter size at zero items
                            // to centre.x when full; with size 320 and 160 filled it is centre.x −
                            // 160.
                            fStartTimeForCompletionAnimations += pFill_Sprite.QueueMoveAtSpeed(fStartTimeForCompletionAnimations, pFill_Sprite.GetMidPosition(), new PhantomPoint(clip_Rect.Center().x - (fMeterSize) + fTargetFillValue, pFill_Sprite.GetMidPosition().y), 100f/1000f);
						}

						// stop sound
						if (pFillMeterSample != null)
						{
							pFill_Sprite.QueueFadeOutSound(fStartTimeForCompletionAnimations, 500, pFillMeterSample, false);
						}
					}
				}
				else // its bar fill and we are just controlling a clip rect across it
				{
					// The helper's x becomes the clip size Draw uses, so a target of 160 reveals
					// 160 units of the fill.
					fTargetFillValue = fFillMovementPerAdd * iItemsCollected;

					pClipRectControl_Sprite.ClearActionsQueue();
					if (pFillMeterSample != null)
					{
						pFillMeterSample.Stop();
						if (bInstaSpinsEnabled == false)
						{
							pClipRectControl_Sprite.QueuePlaySound(fStartTimeForCompletionAnimations, pFillMeterSample, true);
						}

					}

					if (bInstaSpinsEnabled == false)
					{
                        fStartTimeForCompletionAnimations += pClipRectControl_Sprite.QueueMoveAtSpeed(fStartTimeForCompletionAnimations, pClipRectControl_Sprite.GetMidPosition(), new PhantomPoint(fTargetFillValue, 0), 100f/1000f);
					}
					
					// stop sound
					if (pFillMeterSample != null)
                    {
                        if (bInstaSpinsEnabled == false)
                        {
                            pClipRectControl_Sprite.QueueFadeOutSound(fStartTimeForCompletionAnimations, 500, pFillMeterSample, false);
                        }
					}
				}
			}
		}

        /// <summary>
        /// Same as Add, but the move takes a fixed fDuration and starts at fWhen. It ignores
        /// insta-spins, and caps howMany at the space left like Add.
        /// </summary>
        public void AddWithDuration(int howMany, float fDuration, float fWhen)
        {
            if ((iItemsCollected < MaximumCount()) && (howMany > 0))
            {
                int iStartDivision = iItemsCollected / iItemsPerDivision;

                // add
                if (howMany > MaximumCount() - iItemsCollected)
                {
                    howMany = MaximumCount() - iItemsCollected;
                }
                iItemsCollected += (int)howMany;

                int iDivisionAfterAdd = iItemsCollected / iItemsPerDivision;

                // Animations start at fWhen instead of the current time.
                var fStartTimeForCompletionAnimations = fWhen;

                if (iStartDivision < iDivisionAfterAdd)
                {
                    if (pParticleEffect_Sprite != null)
                    {
                        float[] division_locationX = { 258f, 322f, 386f, 450f, 514f, 578f, 642f, 706f };

                        if (bMoveFillSprite == true)
                        {
                            pParticleEffect_Sprite.SetMidPosition(pFill_Sprite.GetMidPosition().x + (fMeterSize / 2f), pFill_Sprite.GetMidPosition().y);
                        }
                        else
                        {
                            pParticleEffect_Sprite.SetMidPosition(new PhantomPoint((float)division_locationX[iDivisionAfterAdd - 1] / (float)1024, (float)(710 / 768f)));
                        }

                        pParticleEffect_Sprite.QueueStartAnimation(fStartTimeForCompletionAnimations);
                    }

                    // execute callback
                    if (divisionFilledHandler != null)
                        divisionFilledHandler();
                }

                if (bMoveFillSprite == true)
                {
                    fTargetFillValue = fFillMovementPerAdd * iItemsCollected;

                    pFill_Sprite.ClearActionsQueue();

                    // play sound and queue meter animation
                    if (pFillMeterSample != null)
                    {
                        pFillMeterSample.Stop();
                        pFill_Sprite.QueuePlaySound(fStartTimeForCompletionAnimations, pFillMeterSample, true);
                    }

                    if (bIsVerticalMeter == true)
                    {
                        pFill_Sprite.QueueMove(fStartTimeForCompletionAnimations, pFill_Sprite.GetMidPosition(), new PhantomPoint(pFill_Sprite.GetMidPosition().x, emptyMeterScreenPoint.y - fTargetFillValue), fDuration);
                    }
                    else
                    {
                        pFill_Sprite.QueueMove(fStartTimeForCompletionAnimations, pFill_Sprite.GetMidPosition(), new PhantomPoint(clip_Rect.Center().x - (fMeterSize) + fTargetFillValue, pFill_Sprite.GetMidPosition().y), fDuration);
                    }

                    // End of the fixed-length move, fWhen + fDuration, which is where the sound
                    // fade-out is queued.
                    fStartTimeForCompletionAnimations += fDuration;

                    // stop sound
                    if (pFillMeterSample != null)
                    {
                        pFill_Sprite.QueueFadeOutSound(fStartTimeForCompletionAnimations, 500, pFillMeterSample, false);
                    }
                }
                else // its bar fill and we are just controlling a clip rect across it
                {
                    fTargetFillValue = fFillMovementPerAdd * iItemsCollected;

                    pClipRectControl_Sprite.ClearActionsQueue();
                    if (pFillMeterSample != null)
                    {
                        pFillMeterSample.Stop();
                        pClipRectControl_Sprite.QueuePlaySound(fStartTimeForCompletionAnimations, pFillMeterSample, true);
                    }

                    pClipRectControl_Sprite.QueueMove(fStartTimeForCompletionAnimations, pClipRectControl_Sprite.GetMidPosition(), new PhantomPoint(fTargetFillValue, 0), fDuration);

                    fStartTimeForCompletionAnimations += fDuration;

                    // stop sound
                    if (pFillMeterSample != null)
                    {
                        pClipRectControl_Sprite.QueueFadeOutSound(fStartTimeForCompletionAnimations, 500, pFillMeterSample, false);
                    }
                }
            }
        }

		/// <summary>
		/// Sets the count to 0 at once and animates back to the empty position at speed 250f/1000f;
		/// it fires no callback and plays no sound.
		/// </summary>
		public void Empty()
		{
			iItemsCollected = 0;

			if (pFill_Sprite != null)
			{
				pFill_Sprite.ClearActionsQueue();
			}

			if (pClipRectControl_Sprite != null)
			{
				pClipRectControl_Sprite.ClearActionsQueue();
			}

			if (bMoveFillSprite == true)
			{
				// queue animation
				if (bIsVerticalMeter == true)
				{
					// Same empty positions as the constructor: one meter size from the centre
					// along +y or −x.
					pFill_Sprite.QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(clip_Rect.Center().x, clip_Rect.Center().y + (fMeterSize)), 250f/1000f);
				}
				else
				{
					pFill_Sprite.QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(clip_Rect.Center().x - (fMeterSize), clip_Rect.Center().y), 250f/ 1000f);
				}
			}
			else
			{
                // Returning the helper to x = 0 shrinks the clip to nothing.
                pClipRectControl_Sprite.QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS(), pClipRectControl_Sprite.GetMidPosition(), new PhantomPoint(0, 0), 250f/ 1000f);
			}
		}

		/// <summary>
		/// Fades fill, background and particle from 0 to 1 whatever their current level; the clip
		/// helper stays invisible.
		/// </summary>
		public void FadeIn(float fWhen, float fDuration)
		{
			pFill_Sprite.QueueFade(fWhen, 0f, 1f, fDuration);

			if (pBackground_Sprite != null)
			{
				pBackground_Sprite.QueueFade(fWhen, 0f, 1f, fDuration);
			}

			if (pParticleEffect_Sprite != null)
			{
				pParticleEffect_Sprite.QueueFade(fWhen, 0f, 1f, fDuration);
			}
		}

		public void FadeOut(float fWhen, float fDuration)
		{
            // Each fade starts from the sprite's current level, so a partly faded sprite does not
            // jump.
            pFill_Sprite.QueueFade(fWhen, pFill_Sprite.GetFadeLevel(), 0f, fDuration);

			if (pBackground_Sprite != null)
			{
                pBackground_Sprite.QueueFade(fWhen, pBackground_Sprite.GetFadeLevel(), 0f, fDuration);
			}

			if (pParticleEffect_Sprite != null)
			{
                pParticleEffect_Sprite.QueueFade(fWhen, pParticleEffect_Sprite.GetFadeLevel(), 0f, fDuration);
			}
		}

		/// <summary>
		/// Capacity, e.g. 4 divisions × 5 items = 20; the constructor and SetItemsPerDivision
		/// divide by it.
		/// </summary>
		public int MaximumCount()
		{
			return (iDivisions * iItemsPerDivision);
		}

		/// <summary>
		/// Uses &gt;= because SetItemsPerDivision can lower the capacity below the current count.
		/// </summary>
		public bool IsFull()
		{
			return (iItemsCollected >= MaximumCount());
		}

		/// <summary>
		/// Used by later Add and Remove calls; null turns fill sounds off.
		/// </summary>
		public void SetFillSample(PhantomSample pSample)
		{
			pFillMeterSample = pSample;
		}

		public bool IsEmpty()
		{
			return (iItemsCollected <= 0);
		}

		/// <summary>
		/// Takes effect at the current time and honours insta-spins like Add, but moves the fill
		/// back by the removed amount.
		/// </summary>
		public void Remove(int howMany)
		{
			if (iItemsCollected <= 0)
				return;
			int iStartDivision = 0;

			// Unlike Add, a removal larger than the count is ignored rather than capped.
			if (howMany > iItemsCollected)
            {
				return;
            }

			iStartDivision = iItemsCollected / iItemsPerDivision;

			iItemsCollected -= (int)howMany;
			if(iItemsCollected < 0)
			{
				iItemsCollected = 0;
			}

			int iDivisionAfterAdd = iItemsCollected / iItemsPerDivision;

			var fStartTimeForCompletionAnimations = PhantomUtil.PhantomGetTimeMS();

			if (iStartDivision < iDivisionAfterAdd)
			{
				if (pParticleEffect_Sprite != null)
				{
					float[] division_locationX = { 258f, 322f, 386f, 450f, 514f, 578f, 642f,706f};
					
					if (bMoveFillSprite == true)
					{
						pParticleEffect_Sprite.SetMidPosition(pFill_Sprite.GetMidPosition().x + (fMeterSize/2f), pFill_Sprite.GetMidPosition().y);
					}
					else
					{
						//Dont forget we border these so scale down a tad
						pParticleEffect_Sprite.SetMidPosition(new PhantomPoint((float)division_locationX[iDivisionAfterAdd-1] / (float)1024, (float)(710 / 768f)));
					}

					if (bInstaSpinsEnabled == false)
					{
						pParticleEffect_Sprite.QueueStartAnimation(fStartTimeForCompletionAnimations);
					}
				}
				
				// execute callback
				if(divisionFilledHandler != null)
					divisionFilledHandler();
			}

			if (bMoveFillSprite == true)
			{
				// Here the target is only the distance for the removed items: removing 3 at 16
				// each gives 48.
				fTargetFillValue = fFillMovementPerAdd * howMany;

				pFill_Sprite.ClearActionsQueue();

				if (bInstaSpinsEnabled == false)
				{
					// play sound and queue meter animation
					if (pFillMeterSample != null)
					{
						pFillMeterSample.Stop();
						pFill_Sprite.QueuePlaySound(fStartTimeForCompletionAnimations, pFillMeterSample, true);
					}

					// queue animation
					if (bIsVerticalMeter == true)
					{
                        // Vertical moves to an absolute position for the remaining count,
                        // emptyMeterScreenPoint.y minus the per-item step times the items left.
                        fStartTimeForCompletionAnimations += pFill_Sprite.QueueMoveAtSpeed(fStartTimeForCompletionAnimations, pFill_Sprite.GetMidPosition(), new PhantomPoint(pFill_Sprite.GetMidPosition().x, emptyMeterScreenPoint.y - fFillMovementPerAdd * iItemsCollected), 100f/1000f);
					}
					else
					{
						// Horizontal shifts left from the current x by the removed distance, so
						// the result depends on how far any cleared move had got.
						fStartTimeForCompletionAnimations += pFill_Sprite.QueueMoveAtSpeed(fStartTimeForCompletionAnimations, pFill_Sprite.GetMidPosition(), new PhantomPoint(pFill_Sprite.GetMidPosition().x - fTargetFillValue, pFill_Sprite.GetMidPosition().y), 100f/1000f);
					}

					// stop sound
					if (pFillMeterSample != null)
					{
						pFill_Sprite.QueueFadeOutSound(fStartTimeForCompletionAnimations, 500, pFillMeterSample, false);
					}
				}
			}
			else // its bar fill and we are just controlling a clip rect across it
			{
				// The clip branch uses the remaining count, as Add does.
				fTargetFillValue = fFillMovementPerAdd * iItemsCollected;

				pClipRectControl_Sprite.ClearActionsQueue();

				if (bInstaSpinsEnabled == false)
				{
					// play sound and queue meter animation
					if (pFillMeterSample != null)
					{
						pFillMeterSample.Stop();
						pClipRectControl_Sprite.QueuePlaySound(fStartTimeForCompletionAnimations, pFillMeterSample, true);
					}

					// queue animation
					fStartTimeForCompletionAnimations += pClipRectControl_Sprite.QueueMoveAtSpeed(fStartTimeForCompletionAnimations, pClipRectControl_Sprite.GetMidPosition(), new PhantomPoint(fTargetFillValue, 0), 100f/1000f);
					
					// stop sound
                    if (pFillMeterSample != null)
                    {
                        pClipRectControl_Sprite.QueueFadeOutSound(fStartTimeForCompletionAnimations, 500, pFillMeterSample, false);
                    }
				}
			}
		}

        /// <summary>
        /// Remove with a fixed duration starting at fWhen, ignoring insta-spins; Update calls it
        /// for queued removals.
        /// </summary>
        public void RemoveWithDuration(int howMany, float fDuration, float fWhen)
        {
            if (iItemsCollected <= 0)
                return;
            int iStartDivision = 0;

            // Oversized removals are dropped; a queued one is still taken off the queue by Update,
            // so it has no effect.
            if (howMany > iItemsCollected)
            {
                return;
            }

            iStartDivision = iItemsCollected / iItemsPerDivision;

            iItemsCollected -= (int)howMany;
            if(iItemsCollected < 0)
            {
                iItemsCollected = 0;
            }

            int iDivisionAfterAdd = iItemsCollected / iItemsPerDivision;

            var fStartTimeForCompletionAnimations = fWhen;

            if (iStartDivision < iDivisionAfterAdd)
            {
                if (pParticleEffect_Sprite != null)
                {
                    float[] division_locationX = { 258f, 322f, 386f, 450f, 514f, 578f, 642f,706f};

                    if (bMoveFillSprite == true)
                    {
                        pParticleEffect_Sprite.SetMidPosition(pFill_Sprite.GetMidPosition().x + (fMeterSize/2f), pFill_Sprite.GetMidPosition().y);
                    }
                    else
                    {
                        //Dont forget we border these so scale down a tad
                        pParticleEffect_Sprite.SetMidPosition(new PhantomPoint((float)division_locationX[iDivisionAfterAdd-1] / (float)1024, (float)(710 / 768f)));
                    }

                    pParticleEffect_Sprite.QueueStartAnimation(fStartTimeForCompletionAnimations);
                }

                // execute callback
                if(divisionFilledHandler != null)
                    divisionFilledHandler();
            }

            if (bMoveFillSprite == true)
            {
                fTargetFillValue = fFillMovementPerAdd * howMany;

                pFill_Sprite.ClearActionsQueue();

                // play sound and queue meter animation
                if (pFillMeterSample != null)
                {
                    pFillMeterSample.Stop();
                    pFill_Sprite.QueuePlaySound(fStartTimeForCompletionAnimations, pFillMeterSample, true);
                }

                if (bIsVerticalMeter == true)
                {
                    pFill_Sprite.QueueMove(fStartTimeForCompletionAnimations, pFill_Sprite.GetMidPosition(), new PhantomPoint(pFill_Sprite.GetMidPosition().x, emptyMeterScreenPoint.y - fFillMovementPerAdd * iItemsCollected), fDuration);
                }
                else
                {
                    pFill_Sprite.QueueMove(fStartTimeForCompletionAnimations, pFill_Sprite.GetMidPosition(), new PhantomPoint(pFill_Sprite.GetMidPosition().x - fTargetFillValue, pFill_Sprite.GetMidPosition().y), fDuration);
                }

                fStartTimeForCompletionAnimations += fDuration;

                // stop sound
                if (pFillMeterSample != null)
                {
                    pFill_Sprite.QueueFadeOutSound(fStartTimeForCompletionAnimations, 500, pFillMeterSample, false);
                }
            }
            else // its bar fill and we are just controlling a clip rect across it
            {
                fTargetFillValue = fFillMovementPerAdd * iItemsCollected;

                pClipRectControl_Sprite.ClearActionsQueue();

                // play sound and queue meter animation
                if (pFillMeterSample != null)
                {
                    pFillMeterSample.Stop();
                    pClipRectControl_Sprite.QueuePlaySound(fStartTimeForCompletionAnimations, pFillMeterSample, true);
                }

                pClipRectControl_Sprite.QueueMove(fStartTimeForCompletionAnimations, pClipRectControl_Sprite.GetMidPosition(), new PhantomPoint(fTargetFillValue, 0), fDuration);

                fStartTimeForCompletionAnimations += fDuration;

                // stop sound
                if (pFillMeterSample != null)
                {
                    pClipRectControl_Sprite.QueueFadeOutSound(fStartTimeForCompletionAnimations, 500, pFillMeterSample, false);
                }
            }
        }

        /// <summary>
        /// Nothing is checked or changed now; Update applies each queued entry separately, in queue
        /// order, once fWhen is reached.
        /// </summary>
        public void QueueRemoveWithDuration(float fWhen, int howMany, float duration)
        {
            RemoveCollectedItemQueuedAction theAction = new RemoveCollectedItemQueuedAction();
            theAction.iItemsToRemove = howMany;
            theAction.duration = duration;
            theAction.startTime = fWhen;
            m_queuedActions.Add(theAction);
        }

		public int GetItemsCollected()
		{
			return iItemsCollected;
		}

		/// <summary>
		/// Divides by MaximumCount. With 5 items per division and 10 items
		/// collected in 4 divisions, it returns 0.5.
		/// </summary>
		public float GetPercentFull()
		{
			// Float division, so zero capacity gives NaN or infinity instead of throwing.
			return ((float)iItemsCollected) / ((float)MaximumCount());
		}

        /// <summary>
        /// Recomputes the per-item step from the stored meter size, the same in both branches. The
        /// count, target and sprite positions stay as they are until the next Add or Remove
        /// animates to the new scale.
        /// </summary>
        public void SetItemsPerDivision(int newItemsPerDivision)
        {
            iItemsPerDivision = newItemsPerDivision;
            if (bIsVerticalMeter == true)
            {
                fFillMovementPerAdd = fMeterSize / (MaximumCount());
            }
            else
            {
                fFillMovementPerAdd = fMeterSize / (MaximumCount());
            }
        }

        /// <summary>
        /// Queues one shared start and end point on the background, fill and particle sprites; the
        /// clip helper does not move, and a later Add or Remove clears the fill's queued move.
        /// </summary>
        public void QueueMoveXAxis(float startTime, PhantomPoint startPos, PhantomPoint endPos, float duration)
        {
            if (pBackground_Sprite != null)
            {
                pBackground_Sprite.QueueMove(startTime, startPos, endPos, duration);
            }

            if (pFill_Sprite != null)
            {
                pFill_Sprite.QueueMove(startTime, startPos, endPos, duration);
            }
            
            if (pParticleEffect_Sprite != null)
            {
                pParticleEffect_Sprite.QueueMove(startTime, startPos, endPos, duration);
            }
        }
        /// <summary>
        /// Rebuilds the empty point and puts the fill sprite at its empty-state position whatever
        /// the current count; background and particle go back to the rect centre. Queued actions
        /// are not cleared.
        /// </summary>
        public void SetClipRect(PhantomRect newClipRect)
        {
            clip_Rect = newClipRect;

            emptyMeterScreenPoint = new PhantomPoint(clip_Rect.x, clip_Rect.y + (clip_Rect.h));
            if (bIsVerticalMeter == true && bMoveFillSprite == true)
            {
                // fMeterSize is the fill height here, matching the constructor's half-height
                // offset.
                emptyMeterScreenPoint.y += fMeterSize / 2f;
            }

            if (bMoveFillSprite == false)
            {
                pFill_Sprite.SetMidPosition(clip_Rect.Center());
            }
            else
            {
                if (bIsVerticalMeter == true)
                {
                    pFill_Sprite.SetMidPosition(clip_Rect.Center().x, clip_Rect.Center().y + (fMeterSize));			
                }
                else
                {
                    pFill_Sprite.SetMidPosition(clip_Rect.Center().x - (fMeterSize), clip_Rect.Center().y);				
                }
            }

            if (pBackground_Sprite != null)
            {
                pBackground_Sprite.SetMidPosition(clip_Rect.Center());
            }
            if (pParticleEffect_Sprite != null)
            {
                pParticleEffect_Sprite.SetMidPosition(clip_Rect.Center());
            }
        }
	}
}
