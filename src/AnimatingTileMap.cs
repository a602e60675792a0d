
namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Frame-based playback over a range of tile-map frames, with an optional static tile map shown
	/// when not animating. Time is in milliseconds from PhantomUtil.PhantomGetTimeMS, and one frame
	/// lasts 1000/fps ms, so 16 fps is 62.5 ms per frame.
	/// </summary>
	public class AnimatingTileMap
	{
		protected int staticFrame;
		protected int startFrame;
		protected int endFrame;
		protected int holdFrame;
		/// <summary>
		/// Only values of zero or more are used as the loop target; any negative value falls back
		/// to startFrame (forward) or endFrame (reverse).
		/// </summary>
		protected int loopBackToFrame; // when looping, reset back to this frame instead of reseting back to startFrame. Use -1 to loop at start.
		protected bool bLoops;
		protected bool pingPong;
		protected float fps;
		protected PhantomTileMap staticSymbolTileMap;
		protected PhantomTileMap animationTileMap;
		protected bool isAnimating;
		protected float lastUpdateTime;
		protected float loopDelay;
		protected int currentFrame;
		protected bool bPaused;
		protected float pausedStartTime;
		protected bool bIsAnimatingForward; // true - normal, false - reverse

		public AnimatingTileMap(
			PhantomTileMap staticTileMapIn,
			PhantomTileMap animationTileMapIn,
			int staticFrameIn,
			int startFrameIn,
			int endFrameIn,
			float fpsIn)
		{
			staticSymbolTileMap = staticTileMapIn;
			animationTileMap = animationTileMapIn;
			staticFrame = staticFrameIn;
			isAnimating = false;
			currentFrame = startFrameIn;
			lastUpdateTime = PhantomUtil.PhantomGetTimeMS();

			bPaused = false;
			pausedStartTime = PhantomUtil.PhantomGetTimeMS();

			bIsAnimatingForward = true;

			// Defaults: looping on, no loop delay, hold frame 0, and -1 so loops restart at
			// startFrame.
			SetPlaybackInfo(startFrameIn, endFrameIn, fpsIn, true, 0, 0, -1);
		}

		/// <summary>
		/// Callers leave off the trailing arguments: a lone map is a static symbol on frame 0, and
		/// the playback defaults are those of the six-argument form (16 fps, looping, no delay).
		/// </summary>
		public AnimatingTileMap(
			PhantomTileMap staticTileMapIn,
			PhantomTileMap animationTileMapIn = null,
			int staticFrameIn = 0,
			int startFrameIn = 0,
			int endFrameIn = 0,
			float rate = 16.0f,
			bool loops = true,
			float fLoopDelay = 0,
			int	holdFrameIn = 0,
			int loopBackToFrame = -1)
		{
			staticSymbolTileMap = staticTileMapIn;
			animationTileMap = animationTileMapIn;
			staticFrame = staticFrameIn;
			isAnimating = false;
			currentFrame = startFrameIn;
			lastUpdateTime = PhantomUtil.PhantomGetTimeMS();

			bPaused = false;
			pausedStartTime = PhantomUtil.PhantomGetTimeMS();

			bIsAnimatingForward = true;

			SetPlaybackInfo(startFrameIn, endFrameIn, rate, loops, fLoopDelay, holdFrameIn, loopBackToFrame);
		}

		// Open ended to support any array of animation frames
		public AnimatingTileMap(
			PhantomTileMap animationTileMapIn, 
			int startFrameIn, 
			int endFrameIn, 
			float fpsIn)
		{
			// There is no static map here, so GetWidth and GetHeight return 0 and GetStaticTexture
			// cannot be used.
			staticSymbolTileMap = null;
			animationTileMap = animationTileMapIn;
			staticFrame = 0;
			isAnimating = false;
			currentFrame = startFrameIn;
			lastUpdateTime = PhantomUtil.PhantomGetTimeMS();
			bPaused = false;
			pausedStartTime = PhantomUtil.PhantomGetTimeMS();

			bIsAnimatingForward = true;

			SetPlaybackInfo(startFrameIn, endFrameIn, fpsIn, true, 0, 0, -1);
		}

		// Open ended to support any array of animation frames
		public AnimatingTileMap(
			PhantomTileMap animationTileMapIn, 
			int startFrameIn, 
			int endFrameIn, 
			float fpsIn,
			bool loops)
		{
			staticSymbolTileMap = null;
			animationTileMap = animationTileMapIn;
			staticFrame = 0;
			isAnimating = false;
			currentFrame = startFrameIn;
			lastUpdateTime = PhantomUtil.PhantomGetTimeMS();

			bPaused = false;
			pausedStartTime = PhantomUtil.PhantomGetTimeMS();

			bIsAnimatingForward = true;

			SetPlaybackInfo(startFrameIn, endFrameIn, fpsIn, loops, 0, 0, -1);
		}

		// Open ended to support any array of animation frames
		public AnimatingTileMap(
			PhantomTileMap animationTileMapIn, 
			int startFrameIn, 
			int endFrameIn, 
			float fpsIn, 
			bool loops, 
			float fLoopDelay, 
			int holdFrameIn, 
			int loopBackToFrame)
		{
			staticSymbolTileMap = null;
			animationTileMap = animationTileMapIn;
			staticFrame = 0;
			isAnimating = false;
			currentFrame = startFrameIn;
			lastUpdateTime = PhantomUtil.PhantomGetTimeMS();
			bPaused = false;
			pausedStartTime = PhantomUtil.PhantomGetTimeMS();
			bIsAnimatingForward = true;
			
			SetPlaybackInfo(startFrameIn, endFrameIn, fpsIn, loops, fLoopDelay, holdFrameIn, loopBackToFrame);
		}

		// Empty constructor (Clone, etc.)
		public AnimatingTileMap()
		{
			staticSymbolTileMap = null;
			animationTileMap = null;
			staticFrame = 0;
			isAnimating = false;
			currentFrame = 0;
			lastUpdateTime = PhantomUtil.PhantomGetTimeMS();

			bPaused = false;
			pausedStartTime = PhantomUtil.PhantomGetTimeMS();

			bIsAnimatingForward = true;

			// 16 fps keeps the per-frame interval finite, since Update divides by fps.
			SetPlaybackInfo(0, 0, 16.0f, false, 0, 0, -1);
		}

		/// <summary>
		/// Advances as many frames as real time has passed since lastUpdateTime, so a slow frame
		/// catches up instead of slowing the animation. fps must be above zero: at zero the
		/// interval is infinite and nothing advances, and a negative fps makes the interval
		/// negative, so the loop never ends.
		/// </summary>
		public virtual void Update()
		{
			if(IsAnimating())
			{
				float localTime = PhantomUtil.PhantomGetTimeMS();
				// IsAnimating is checked again because a non-looping animation can finish partway
				// through the catch-up.
				while (localTime > lastUpdateTime + 1000.0f/fps && IsAnimating())
				{	
                    // Adding one interval, rather than setting the time to now, keeps the leftover
                    // time so frame timing does not drift.
                    lastUpdateTime += 1000.0f/fps;

					// During a loop delay the frame stays on holdFrame. Ticks are still used up so
					// time does not pile up for when the delay ends.
					if (bPaused)
					{
						// The delay is measured from real time, not from ticks, so it ends on the
						// first tick after loopDelay ms.
						if (PhantomUtil.PhantomGetTimeMS() - pausedStartTime > loopDelay)
						{
							bPaused = false;

							if(loopBackToFrame >= 0)
							{
								currentFrame = loopBackToFrame;
							}
							else if(bIsAnimatingForward)
							{
								currentFrame = startFrame;
							}
							else
							{
								currentFrame = endFrame;
							}
						}
					}
					else if (bIsAnimatingForward)
					{
						currentFrame++;

						if (currentFrame > endFrame)
						{
							if (bLoops)
							{
								if(pingPong)
								{
									// Ping-pong stays on the end frame and reverses; it takes
									// priority over the loop delay and the loop-back frame.
									currentFrame = endFrame;
									// Left as function because other classes (subclasses) might change behavior based on flips
									FlipPlayback(); 
								}
								else if(loopDelay > 0)
								{
									currentFrame = holdFrame;

									// The pause is also entered when playing in reverse, and on
									// resume the loop-back frame is used before the direction
									// fallback.
									bPaused = true;

									pausedStartTime = PhantomUtil.PhantomGetTimeMS();
								}
								else if(loopBackToFrame >= 0)
								{
									currentFrame = loopBackToFrame;
								}
								else
								{
									currentFrame = startFrame;
								}
							}
							else
							{
								// A non-looping run finishes by holding its last frame in the
								// direction of play.
								currentFrame = endFrame;

								isAnimating = false;
							}
						}
					}
					else
					{
						currentFrame--;

						if(currentFrame < startFrame)
						{
							if(bLoops)
							{
								if(pingPong)
								{
									// In reverse, the ping-pong bounce happens at startFrame and
									// the default wrap goes to endFrame.
									currentFrame = startFrame;
									// Left as function because other classes (subclasses) might change behavior based on flips
									FlipPlayback(); 
								}
								else if(loopDelay > 0)
								{
									currentFrame = holdFrame;

									bPaused = true;

									pausedStartTime = PhantomUtil.PhantomGetTimeMS();
								}
								else if(loopBackToFrame >= 0)
								{
									currentFrame = loopBackToFrame;
								}
								else
								{
									currentFrame = endFrame;
								}
							}
							else
							{
								currentFrame = startFrame;

								isAnimating = false;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The frame passed in is drawn as given, whatever the playback state. The static map is
		/// drawn only when no animation map is set.
		/// </summary>
		public virtual void DrawMid(float xMid, float yMid, int frame, PhantomRect rectModifier, RenderTransform transform)
		{
			if(animationTileMap != null)
			{
				animationTileMap.DrawMid(frame, xMid, yMid, rectModifier, transform);
			}
			else if(staticSymbolTileMap != null)
			{
				staticSymbolTileMap.DrawMid(staticFrame, xMid, yMid, rectModifier, transform);
			}
		}

		/// <summary>
		/// When not animating, nothing is drawn if there is no static map, even if an animation map
		/// is set.
		/// </summary>
		public void DrawMid(float xMid, float yMid, bool animating, RenderTransform transform = null)
		{
			if(animating)
			{
				if(animationTileMap != null)
				{
					animationTileMap.DrawMid(currentFrame, xMid, yMid, transform);
				}
				else if(staticSymbolTileMap != null)
				{
					staticSymbolTileMap.DrawMid(staticFrame, xMid, yMid, transform);
				}
			}
			else
			{
				if(staticSymbolTileMap != null)
				{
					staticSymbolTileMap.DrawMid(staticFrame, xMid, yMid, transform);
				}
			}
		}

		public void DrawMid(PhantomPoint mid, bool animating, RenderTransform transform = null)
		{
			DrawMid(mid.x, mid.y, animating, transform);
		}

		public void DrawMid(float xMid, float yMid, RenderTransform transform = null)
		{
			DrawMid(xMid, yMid, IsAnimating(), transform);
		}

		public void DrawMid(PhantomPoint pPoint, RenderTransform pRenderTransform = null)
		{
			DrawMid(pPoint.x, pPoint.y, IsAnimating(), pRenderTransform);
		}	

		/// <summary>
		/// Does nothing without an animation map, so IsAnimating stays false. Resetting
		/// lastUpdateTime keeps the first Update from jumping ahead over time that passed while
		/// stopped.
		/// </summary>
		public virtual void StartAnimating()
		{
			if(animationTileMap != null)
			{
				isAnimating = true;
				lastUpdateTime = PhantomUtil.PhantomGetTimeMS(); // Make sure we catch up to proper time
				
				if(bIsAnimatingForward)
				{
					currentFrame = startFrame;
				}
				else
				{
					currentFrame = endFrame;
				}

			}
		}

		/// <summary>
		/// Also clears any loop-delay pause and resets to the frame where playback begins in the
		/// current direction.
		/// </summary>
		public virtual void StopAnimating()
		{
			bPaused = false;
			isAnimating = false;

			if(bIsAnimatingForward)
			{
				currentFrame = startFrame;
			}
			else
			{
				currentFrame = endFrame;
			}
		}

		/// <summary>
		/// Only stores the values. currentFrame, the direction and any pause in progress are left
		/// as they are.
		/// </summary>
		public void SetPlaybackInfo(int startFrameIn, int endFrameIn, float fpsIn, bool loopFlag, float fLoopDelay = 0, int holdFrameIn = 0, int loopBackToFrame = -1)
		{
			startFrame = startFrameIn;
			endFrame = endFrameIn;
			fps = fpsIn;
			bLoops = loopFlag;
			loopDelay = fLoopDelay;
			holdFrame = holdFrameIn;
			this.loopBackToFrame = loopBackToFrame;
		}

		/// <summary>
		/// The size comes from the static map only; with no static map it is 0.
		/// </summary>
		public float GetWidth()
		{
			if(staticSymbolTileMap != null)
			{
				return staticSymbolTileMap.GetDrawWidth();
			}

			return 0.0f;
		}

		public float GetHeight()
		{
			if(staticSymbolTileMap != null)
			{
				return staticSymbolTileMap.GetDrawHeight();
			}

			return 0.0f;
		}

		public bool IsAnimating()
		{
			return isAnimating;
		}

		public bool IsFlippedPlayback()
		{
			return !bIsAnimatingForward;
		}

		public int GetCurrentFrame()
		{
			return currentFrame;
		}

		public void SetStaticFrame(int staticFrameIn)
		{
			staticFrame = staticFrameIn;
		}

		public void SetCurrentFrame(int index)
		{
			currentFrame = index;
		}

		public void SetLoopFlag(bool enabled)
		{
			this.bLoops = enabled;
		}

		public bool Loops()
		{
			return bLoops;
		}

		public int GetStartFrame()
		{
			return startFrame;
		}

		public int GetEndFrame()
		{
			return endFrame;
		}

		public float GetFrameRate()
		{
			return fps;
		}

		public void SetFrameRate(float fNewFPS)
		{
			fps = fNewFPS;
		}

		/// <summary>
		/// Measured from frame 0, so the start frame is ignored. Example: endFrame 30 at 15 fps
		/// gives 2000 ms.
		/// </summary>
		public float GetAnimationDuration()
		{
			// Hard coded to use endframe instead of abs(endframe-startframe) to maintain legacy duration calculations
			return 1000.0f / GetFrameRate() * GetEndFrame();
		}

		/// <summary>
		/// -1 in any argument means use the current value. Example: frames 10 to 30 at 20 fps give
		/// 1000 ms. An end before the start gives a negative result.
		/// </summary>
		public float GetAnimationDurationGivenStartAndEndFrame(int iStartFrame = -1, int iEndFrame = -1, float fFrameRate = -1)
		{
			// Defaults to the frame index
			if(iStartFrame == -1)
			{
				iStartFrame = GetStartFrame();
			}
			if(iEndFrame == -1)
			{
				iEndFrame = GetEndFrame();
			}
			if(fFrameRate == -1)
			{
				fFrameRate = GetFrameRate();
			}

			// Just calculate using the passed parameters (either provided the defaults from above.)
			return 1000.0f / fFrameRate * ( iEndFrame - iStartFrame );
		}

		public void SetStartFrame(int start)
		{
			startFrame = start;
		}

		public void SetEndFrame(int end)
		{
			endFrame = end;
		}

		/// <summary>
		/// This draws exactly the same as DrawMid(x, y, animating, transform).
		/// </summary>
		public void DrawMidWithAnimationOverride(float xMid, float yMid, bool animating, RenderTransform transform)
		{
			if(animating)
			{
				if(animationTileMap != null)
				{
					animationTileMap.DrawMid(currentFrame, xMid, yMid, transform);
				}
				else if(staticSymbolTileMap != null)
				{
					staticSymbolTileMap.DrawMid(staticFrame, xMid, yMid, transform);
				}
			}
			else
			{
				if(staticSymbolTileMap != null)
				{
					staticSymbolTileMap.DrawMid(staticFrame, xMid, yMid, transform);
				}
			}
		}

		public int GetStaticFrameImageIndex()
		{
			int iIndex = staticFrame;
			return iIndex;
		}

		public virtual void FlipPlayback()
		{
			bIsAnimatingForward = !bIsAnimatingForward;
		}

		public virtual void SetPingPong(bool newPingPong)
		{
			pingPong = newPingPong;
		}

		public void SetPhantomTileMap(PhantomTileMap staticTileMapIn, PhantomTileMap animationTileMapIn)
		{
			staticSymbolTileMap = staticTileMapIn;
			animationTileMap = animationTileMapIn;
		}

		public void SetPhantomTileMap(PhantomTileMap animationTileMapIn)
		{
			staticSymbolTileMap = null;
			animationTileMap = animationTileMapIn;
		}

		/// <summary>
		/// A shallow copy: both tile maps are shared with the original, while all playback state,
		/// including timers, is copied.
		/// </summary>
		public virtual AnimatingTileMap Clone()
		{
			AnimatingTileMap copyAnim = new AnimatingTileMap();
			
			copyAnim.staticFrame = staticFrame;
			copyAnim.startFrame = startFrame;
			copyAnim.endFrame = endFrame;
			copyAnim.holdFrame = holdFrame;
			copyAnim.loopBackToFrame = loopBackToFrame;

			copyAnim.bLoops = bLoops;
			copyAnim.pingPong = pingPong;

			copyAnim.fps = fps;

			copyAnim.staticSymbolTileMap = staticSymbolTileMap;
			copyAnim.animationTileMap = animationTileMap;

			copyAnim.isAnimating = isAnimating;
			copyAnim.lastUpdateTime = lastUpdateTime;

			copyAnim.loopDelay = loopDelay;
			copyAnim.currentFrame = currentFrame;

			copyAnim.bPaused = bPaused;
			copyAnim.pausedStartTime = pausedStartTime;

			copyAnim.bIsAnimatingForward = bIsAnimatingForward;

			return copyAnim;
		}

		/// <summary>
		/// Reads from the static map, so it needs a static map to be set.
		/// </summary>
		public PhantomTexture GetStaticTexture()
		{
			return staticSymbolTileMap.GetTilemapTexture(staticFrame);
		}
		
		/// <summary>
		/// The index selects a frame of the static map, not of the animation map.
		/// </summary>
		public PhantomTexture GetTexture(int iFrameIndex)
		{
			return staticSymbolTileMap.GetTilemapTexture(iFrameIndex);
		}

		/// <summary>
		/// Copies the same fields as Clone, sharing the tile-map references.
		/// </summary>
		public virtual void CopyAnimationStateFrom(AnimatingTileMap pAnimationFrom)
		{
			AnimatingTileMap anim = pAnimationFrom;
			staticFrame = anim.staticFrame;
			startFrame = anim.startFrame;
			endFrame = anim.endFrame;
			holdFrame = anim.holdFrame;
			loopBackToFrame = anim.loopBackToFrame;
			
			bLoops = anim.bLoops;
			pingPong = anim.pingPong;
			
			fps = anim.fps;
			
			staticSymbolTileMap = anim.staticSymbolTileMap;
			animationTileMap = anim.animationTileMap;
			
			isAnimating = anim.isAnimating;
			lastUpdateTime = anim.lastUpdateTime;
			
			loopDelay = anim.loopDelay;
			currentFrame = anim.currentFrame;
			
			bPaused = anim.bPaused;
			pausedStartTime = anim.pausedStartTime;
			
			bIsAnimatingForward = anim.bIsAnimatingForward;
		}

	}
}
