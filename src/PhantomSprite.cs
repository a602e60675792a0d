/*
 * Draws a sprite from one content source (texture, tile map, animating tile map, text, either of
 * two particle systems, or a movie clip) and animates it with a time-ordered queue of actions.
 * Queue* methods build PhantomSpriteQueuedAction objects and append them. Once per frame, Update
 * resets the current transform and position from their base values and folds in the modifier
 * transform. It then interpolates each action whose start time has passed and removes each action
 * whose span has ended, writing final values into the base. Draw renders the content at the
 * resulting mid point, repeated for motion or static blur and split across two frames during a
 * cross-fade. Set* methods change base and current values together, while Modify* methods change
 * only current values, which hold until the next Update.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Implements ITransformable through the properties at the end of the class, which forward to
	/// the matching get and set methods.
	/// </summary>
	public class PhantomSprite : ITransformable 
	{
		protected PhantomSpriteQueuedAction currentAction;
		/// <summary>
		/// Actions in the order they were queued. Update walks the list from front to back every
		/// frame, so if two active actions write the same field, the later one in the list sets its
		/// value for that frame.
		/// </summary>
		protected PhantomArrayList<PhantomSpriteQueuedAction> m_queuedActions = new PhantomArrayList<PhantomSpriteQueuedAction>();
		/// <summary>
		/// The parameterless constructor leaves this false until a Create* method or SetVisible
		/// sets it. Draw returns at once while it is false.
		/// </summary>
		protected bool m_bVisible;
		/// <summary>
		/// The per-frame result that Draw uses. Update rebuilds it from the base at the start of
		/// each frame, then the modifier and the active actions change it.
		/// </summary>
		protected RenderTransform m_RenderTransform = new RenderTransform();
		/// <summary>
		/// The persistent transform. Set* methods and completed actions write here so their values
		/// survive the reset at the start of the next Update.
		/// </summary>
		protected RenderTransform m_BaseRenderTransform = new RenderTransform();
		/// <summary>
		/// An optional transform folded into the current one on every Update. Null means no
		/// modification.
		/// </summary>
		protected RenderTransform m_ModifierRenderTransform;
		/// <summary>
		/// The frame index used for tile maps when no animating tile map supplies its own current
		/// frame.
		/// </summary>
		protected int m_iCurrentTile;
		/// <summary>
		/// The current mid (centre) point. Update recomputes it every frame from the base point
		/// plus any active move-type action.
		/// </summary>
		protected float m_iXPos;
		protected float m_iYPos;
		/// <summary>
		/// The persistent mid point. It changes only when set directly, when ClearActionsQueue
		/// adopts the current point, or when a move-type action completes.
		/// </summary>
		protected float m_iBaseXPos;
		protected float m_iBaseYPos;
		/// <summary>
		/// The content size captured at creation. GetPosition uses it to turn the mid point into a
		/// corner.
		/// </summary>
		protected float m_fWidth;
		protected float m_fHeight;
		
		/// <summary>
		/// The clip rectangle passed to tile map draws. ANIMATED_CLIP actions interpolate it, and
		/// Init resets it to all zeros.
		/// </summary>
		protected PhantomRect m_CurrentClipRect = new PhantomRect();

		/// <summary>
		/// CROSS_FADE actions write this state. The two frame numbers and the blend percentage take
		/// effect only in DrawAtPosition's tile map branch.
		/// </summary>
		protected bool m_bDoingCrossFade;
		protected int m_iStartCrossFadeFrame;
		protected int m_iEndCrossFadeFrame;
		protected float m_fCrossFadePct;

		protected bool m_bStartedBinkPlayback;
		
		protected PhantomTexture m_PhantomTexture;
		protected PhantomTileMap m_TileMap;
		protected AnimatingTileMap m_AnimatingTilemap;
		protected PhantomText m_PhantomText;
		protected PhantomParticleSystem m_PhantomParticleSystem;
		protected NewPhantomParticleSystem m_NewPhantomParticleSystem;
		protected PhantomMovieTexture m_pMovieClip;
		
		//delegate for recording time
		public delegate float GetTimeFunction();
		/// <summary>
		/// The clock Update reads for action timing, in milliseconds to match ComputeTravelTime.
		/// Assigning another function drives the queue from a different time source.
		/// </summary>
		public GetTimeFunction GetTimeMS = new GetTimeFunction(PhantomUtil.PhantomGetTimeMS);
		
		/// <summary>
		/// A value below 1 makes text draw through DrawWithinWidth with that value. At 1 or more,
		/// text draws normally.
		/// </summary>
		protected float m_fDrawTextWithinWidth = 1.0f;

		protected bool bUseTransformDraw = false;

		// for blur
		protected float blurXStep;
		/// <summary>
		/// The static blur offset per step. Draw repeats the sprite at whole multiples of the x and
		/// y steps.
		/// </summary>
		protected float blurYStep;
		/// <summary>
		/// The trail of motion-blur snapshots, oldest first. Update removes one entry for each one
		/// it adds, so the length stays at the count set when the blur started.
		/// </summary>
		protected PhantomArrayList<BlurPosition> blurLastPositions = new PhantomArrayList<BlurPosition>();
		protected bool blurIsBidirectional;
		protected int blurStepCount;
		/// <summary>
		/// The number of Updates skipped between motion-blur snapshots. blurSkipCounter counts up
		/// to it.
		/// </summary>
		protected int blurSkipCount;
		protected int blurSkipCounter;
		protected bool bDoingMotionBlur;
		/// <summary>
		/// The alpha removed per blur step, always 1 / (blurStepCount + 1).
		/// </summary>
		protected float blurAlphaStep;

		/// <summary>
		/// When true, the particle system is updated without a position and drawn at the sprite's
		/// point. When false, the point is passed to its Update and it is drawn without one.
		/// </summary>
		protected bool m_bAffectParticlePosition = false;
		
		// variables for queueing some common behaviors
		protected bool bIsPulsingFade;
		/// <summary>
		/// While a pulse flag is set, Update requeues that pulse each time the queue runs empty.
		/// The pulse fields keep the parameters needed for the requeue.
		/// </summary>
		protected bool bIsPulsingScale;
		protected float pulseBottomFade;
		protected float pulseTopFade;
		protected float pulseFadeDuration;
		protected float pulseDelayFade;
		protected float pulseBottomScale;
		protected float pulseTopScale;
		protected float pulseScaleDuration;
		protected float pulseDelayScale;
		
		/// <summary>
		/// Creates an empty, invisible sprite. Content is attached later through a Create* or Set*
		/// method.
		/// </summary>
		public PhantomSprite() 
		{
			nullPointers();
			Init();
		}
		
		/// <summary>
		/// Width and height come from the tile map's draw size, and the tile starts at 0.
		/// </summary>
		public PhantomSprite(PhantomTileMap tileMap)
		{
			nullPointers();
			m_TileMap = tileMap;
			m_fWidth = tileMap.GetDrawWidth();
			m_fHeight = tileMap.GetDrawHeight();
			m_bVisible = true;
			m_iCurrentTile = 0;
			Init();
		}  
		
		public PhantomSprite(PhantomTexture drawable) 
		{
			nullPointers();
			m_PhantomTexture = drawable;
			m_fWidth = drawable.GetWidth();
			m_fHeight = drawable.GetHeight();
			m_bVisible = true;
			Init();
		}

		public PhantomSprite(AnimatingTileMap animatingSymbol)
		{
			nullPointers();
			m_AnimatingTilemap = animatingSymbol;
			m_fWidth = m_AnimatingTilemap.GetWidth();
			m_fHeight = m_AnimatingTilemap.GetHeight();
			m_bVisible = true;
			Init();
		}
		
		/// <summary>
		/// Builds its own PhantomText from the font and updates it once so its layout is ready
		/// before the first frame.
		/// </summary>
		public PhantomSprite(string text, PhantomFont font)
		{
			nullPointers();
			m_PhantomText = new PhantomText(font);
			m_PhantomText.SetText(text);
			m_PhantomText.Update();
			m_bVisible =  true;
			Init();
		}
		
		/// <summary>
		/// Uses the given text object as it is, updating it once.
		/// </summary>
		public PhantomSprite(PhantomText text)
		{
			nullPointers();
			m_PhantomText = text;
			m_PhantomText.Update();
			m_bVisible =  true;
			Init();
		}

		/// <summary>
		/// Marks the new text to survive scene loads. Unlike the other text constructors, it does
		/// not call Update on the text.
		/// </summary>
		public PhantomSprite(string text, PhantomFont font, bool keepBetweenScenes)
		{
			nullPointers();
			m_PhantomText = new PhantomText(font);
			m_PhantomText.SetText(text);
			m_PhantomText.KeepGameObjectBetweenScenes();
			m_bVisible = true;
			Init();
		}

		public PhantomSprite(PhantomParticleSystem pPhantomParticleSystem)
		{
			nullPointers();
			m_PhantomParticleSystem = pPhantomParticleSystem;
			m_bAffectParticlePosition = false;
			m_bVisible = true;
			Init();
		}

		public PhantomSprite(NewPhantomParticleSystem pPhantomParticleSystem)
		{
			nullPointers();
			m_NewPhantomParticleSystem = pPhantomParticleSystem;
			m_bAffectParticlePosition = false;
			m_bVisible = true;
			Init();
		}

		/// <summary>
		/// affectParticlePosition decides whether the sprite's point goes to the particle system's
		/// Update or to its Draw (see m_bAffectParticlePosition).
		/// </summary>
		public PhantomSprite(PhantomParticleSystem pPhantomParticleSystem, bool affectParticlePosition)
		{
			nullPointers();
			m_PhantomParticleSystem = pPhantomParticleSystem;
			m_bAffectParticlePosition = affectParticlePosition;
			m_bVisible = true;
			Init();
		}
		
		public PhantomSprite(NewPhantomParticleSystem pPhantomParticleSystem, bool affectParticlePosition)
		{
			nullPointers();
			m_NewPhantomParticleSystem = pPhantomParticleSystem;
			m_bAffectParticlePosition = affectParticlePosition;
			m_bVisible = true;
			Init();
		}
		
		/// <summary>
		/// Detaches every content source so that only the one set next is drawn. The movie clip is
		/// unloaded before it is dropped; the other sources are only dereferenced.
		/// </summary>
		public void nullPointers()
		{
			m_PhantomTexture = null;
			m_TileMap = null;
			m_AnimatingTilemap = null;
			m_PhantomText = null;
			m_PhantomParticleSystem = null;
			m_NewPhantomParticleSystem = null;
			
			if (m_pMovieClip != null)
			{
				m_pMovieClip.Unload();
				m_pMovieClip = null;
			}
		}
		
		/// <summary>
		/// Resets cross-fade, clip and blur state. The action queue, both transforms, the position
		/// and visibility are left unchanged.
		/// </summary>
		public void Init()
		{
			m_bDoingCrossFade = false;
			
			m_CurrentClipRect.Init(0, 0, 0, 0);
			
			m_bStartedBinkPlayback = false;
			
			blurXStep = 0.0f;
			blurYStep = 0.0f;
			blurIsBidirectional = false;
			blurStepCount = 0;
			blurSkipCount = 0;
			// Clears the snapshot trail so a later motion blur starts from a fresh set of
			// placeholders.
			blurLastPositions.Clear();
			bDoingMotionBlur = false;
			blurAlphaStep = 0.0f;
			blurSkipCounter = 0;
		}

		public void KeepTextObjectBetweenScenes()
		{
			if (m_PhantomText != null)
			{
				m_PhantomText.KeepGameObjectBetweenScenes();
			}
		}

		public void SetVisible(bool bVis)
		{
			m_bVisible = bVis;
		}

		//Non fixed this funciton needed to be pixel specific, so that it could
		//		be used as translations in the openGL layer
		public PhantomPoint GetPosition()
		{
			// Turns the mid point into the top-left corner using the creation size. For example,
			// mid (60,45) with a 100x50 size gives (10,20).
			return new PhantomPoint(m_iXPos-m_fWidth/2, m_iYPos-m_fHeight/2);
		}
		
		//Fixed: this getter should be relative [0,1]
		public PhantomPoint GetMidPosition()
		{
			// Returns the current point, which includes any move in progress as of the last
			// Update.
			return new PhantomPoint(m_iXPos, m_iYPos);
		}
		
		public float GetFadeLevel()
		{
			// Reads the current transform, so the value includes active fades and the modifier,
			// not just the base.
			return m_RenderTransform.color.a;
		}
		
		public float GetRotation()
		{
			return m_RenderTransform.rotate;
		}

		public float GetScale()
		{
			return m_RenderTransform.globalScale;
		}

		public float GetXScale()
		{
			return m_RenderTransform.xScale;
		}

		public float GetYScale()
		{
			return m_RenderTransform.yScale;
		}

		public RenderTransform GetRenderTransform()
		{
			// Returns the live object. Changes made to it last only until the next Update rebuilds
			// it from the base.
			return m_RenderTransform;
		}

		public void SetRenderTransform(RenderTransform newTrans)
		{
			if (newTrans != null)
			{
				// A null argument is ignored. The values go into the base first and then into the
				// current transform, so they persist across Updates.
				newTrans.CopyTo(m_BaseRenderTransform);
				m_BaseRenderTransform.CopyTo(m_RenderTransform);
			}
		}

		public void SetModifierRenderTransform(RenderTransform newTrans)
		{
			// Stored by reference, so changes the caller later makes to this object show up on the
			// next Update.
			m_ModifierRenderTransform = newTrans;
		}

		public RenderTransform GetModifierRenderTransformCopy()
		{
			// Returns a new RenderTransform filled by CopyTo, or null when no modifier is set.
			if (m_ModifierRenderTransform != null)
			{
				RenderTransform rtCopy = new RenderTransform();
				m_ModifierRenderTransform.CopyTo(rtCopy);
				return rtCopy;
			}

			return null;
		}
		
		public int GetCurrentTile()
		{
			// An animating tile map tracks its own frame, so its value takes precedence over
			// m_iCurrentTile.
			if (m_AnimatingTilemap != null)
			{
				return m_AnimatingTilemap.GetCurrentFrame();
			}
			
			return m_iCurrentTile;
		}
		
		public int GetNumberOfTiles()
		{
			// A tile map reports its frame count, and an animating tile map counts frames 0
			// through its end frame (an end frame of 11 gives 12). Any other content gives 0.
			int iTiles = 0;
			
			if (m_TileMap != null)
			{
				iTiles = m_TileMap.GetNumFrames();
			}
			else if (m_AnimatingTilemap != null)
			{
				iTiles = m_AnimatingTilemap.GetEndFrame() + 1;
			}
			
			return iTiles;
		}
		
		public bool GetVisible()
		{
			return m_bVisible;
		}

		public bool GetHorizontalFlip()
		{
			return m_RenderTransform.horizFlip;
		}
		
		public float GetCurrentTextWidth()
		{
			if (m_PhantomText != null)
			{
				return m_PhantomText.GetCurrentTextWidth();
			}
			
			return 0.0f;
		}

		public void SetGravityPosition(float x, float y)
		{
			// Only particle content has a gravity well, so with neither particle system set this
			// does nothing. If both are set, the old system gets the call.
			if (m_PhantomParticleSystem != null)
			{
				m_PhantomParticleSystem.PlaceGravityWell(x, y);
			}
			else if (m_NewPhantomParticleSystem != null)
			{
				m_NewPhantomParticleSystem.PlaceGravityWell(x, y);
			}
		}
		public void SetGravityPosition(PhantomPoint v)
		{
			SetGravityPosition(v.x, v.y);
		}

		//Fixed: this should be relative [0,1]
		public void SetMidPosition(float x, float y)
		{
            // Sets the base and current point together so the change survives the next Update.
            // Text is re-anchored at once rather than on the next Update.
            m_iBaseXPos = x;
            m_iBaseYPos = y;
			m_iXPos = m_iBaseXPos;
			m_iYPos = m_iBaseYPos;
			if (m_PhantomText != null)
			{
				m_PhantomText.SetAnchorPosition(m_iXPos, m_iYPos);
				m_PhantomText.Update();
			}
		}
		
		public void SetMidPosition(PhantomPoint v)
		{
			SetMidPosition(v.x, v.y);
		}
		
		public void SetPosition(float x, float y)
		{
			// Takes a top-left corner and stores the mid point by adding half the content size: a
			// 100x50 texture placed at (10,20) gets mid (60,45). For text, particles and movies no
			// branch matches, so the base point stays as it was and the current point is reset to
			// it.
			if (m_PhantomTexture != null)
			{
				m_iBaseXPos = x + m_PhantomTexture.GetWidth()/2;
				m_iBaseYPos = y + m_PhantomTexture.GetHeight()/2;
			}
			else if (m_TileMap != null)
			{
                m_iBaseXPos = x + m_TileMap.GetDrawWidth()/2;
                m_iBaseYPos = y + m_TileMap.GetDrawHeight()/2;
			}
			else if (m_AnimatingTilemap != null)
			{
				m_iBaseXPos = x + m_AnimatingTilemap.GetWidth()/2;
				m_iBaseYPos = y + m_AnimatingTilemap.GetHeight()/2;
			}
			m_iXPos = m_iBaseXPos;
			m_iYPos = m_iBaseYPos;
		}
		
		public PhantomSprite SetCurrentTile(int tile)
		{
			// Sets both the animating tile map's frame and m_iCurrentTile. A running
			// TILE_MAP_ANIMATION action overwrites m_iCurrentTile on the next Update.
			if (m_AnimatingTilemap != null)
			{
				m_AnimatingTilemap.SetCurrentFrame(tile);
			}
			
			m_iCurrentTile = tile;
			
			//allows chaining
			return this;
		}
		
		public void PauseMovie()
		{
			if (m_pMovieClip != null)
			{
				m_pMovieClip.Pause();
			}
		}

		public void SetCurrentTileToFinalFrame()
		{
			// Without an animating tile map, this resets the tile to 0.
			int iFinalFrame = 0;
			
			if (m_AnimatingTilemap != null)
			{
				// With flipped playback the end frame is chosen; otherwise the start frame is.
				if (m_AnimatingTilemap.IsFlippedPlayback() == true)
				{
					iFinalFrame = m_AnimatingTilemap.GetEndFrame();
				}
				else
				{
					iFinalFrame = m_AnimatingTilemap.GetStartFrame();
				}
				
				m_AnimatingTilemap.SetCurrentFrame(iFinalFrame);
			}
			
			m_iCurrentTile = iFinalFrame;
		}
		
		public void SetPhantomText(PhantomText text)
		{
			m_PhantomText = text;
		}
		
		public PhantomText GetPhantomText()
		{
			return m_PhantomText;
		}
		
		public void SetText(string text)
		{
			if (m_PhantomText != null)
			{
				m_PhantomText.SetText(text);
			}
		}
		
		public string GetText()
		{
			if (m_PhantomText != null)
			{
				return m_PhantomText.GetText();
			}
						
			return string.Empty;
		}
		
		/// <summary>
		/// Each alignment bit is tested separately, so one call can apply several. Horizontal bits
		/// run left, centre, right and vertical bits run top, middle, bottom, so when two bits on
		/// the same axis are set, the later one in that order is applied last.
		/// </summary>
		public void SetTextOrientation(int iValue)
		{
			if (m_PhantomText != null)
			{
				if ((iValue & PhantomText.PHANTOM_TEXT_ALIGN_LEFT) != 0)
				{
					m_PhantomText.SetLeftAligned();
				}
				
				if ((iValue & PhantomText.PHANTOM_TEXT_ALIGN_CENTER) != 0)
				{
					m_PhantomText.SetCenterAligned();
				}
				
				if ((iValue & PhantomText.PHANTOM_TEXT_ALIGN_RIGHT) != 0)
				{
					m_PhantomText.SetRightAligned();
				}
				
				if ((iValue & PhantomText.PHANTOM_TEXT_ALIGN_TOP) != 0)
				{
					m_PhantomText.SetTopAligned();
				}
				
				if ((iValue & PhantomText.PHANTOM_TEXT_ALIGN_MIDDLE) != 0)
				{
					m_PhantomText.SetMiddleAligned();
				}
				
				if ((iValue & PhantomText.PHANTOM_TEXT_ALIGN_BOTTOM) != 0)
				{
					m_PhantomText.SetBottomAligned();
				}
			}
		}

		/// <summary>
		/// Does nothing for sprites without text.
		/// </summary>
		public void SetTextWrapped(string text, int lineWidth, int maxLines)
		{
			if (m_PhantomText != null)
			{
				m_PhantomText.SetTextWrapped(text, lineWidth, maxLines);
			}
		}
		
		public void SetHorizontalFlip(bool bFlip)
		{
			// Written to both transforms so the flip shows at once and persists. Update then XORs
			// in the modifier's flip every frame.
			m_BaseRenderTransform.horizFlip = bFlip;
			m_RenderTransform.horizFlip = m_BaseRenderTransform.horizFlip;
		}
		
		public void SetVerticalFlip(bool bFlip)
		{
			m_BaseRenderTransform.vertFlip = bFlip;
			m_RenderTransform.vertFlip = m_BaseRenderTransform.vertFlip;
		}
		
		public void SetPivot(PhantomPoint pivotPoint)
		{
			// The pivot takes part only while usePivot is set. ResetPivot clears both the pivot
			// and the flag, in both transforms.
			m_BaseRenderTransform.pivot = pivotPoint;
			m_BaseRenderTransform.usePivot = true;
			
			m_RenderTransform.pivot = m_BaseRenderTransform.pivot;
			m_RenderTransform.usePivot = true;
		}
		
		public void ResetPivot()
		{
			m_BaseRenderTransform.pivot = new PhantomPoint(0.0f, 0.0f);
			m_BaseRenderTransform.usePivot = false;
			
			m_RenderTransform.pivot = m_BaseRenderTransform.pivot;
			m_RenderTransform.usePivot = false;
		}
		
		public PhantomPoint GetPivot()
		{
			// Reads the base pivot. Update copies the base into the current transform, so the two
			// match after each frame.
			return m_BaseRenderTransform.pivot;
		}
		
		//updates the animation
		
		public void Update()
		{
			// Each frame starts from the persistent base. Anything written only to
			// m_RenderTransform since the last Update, such as Modify* calls or last frame's
			// action values, is discarded here.
			m_BaseRenderTransform.CopyTo(m_RenderTransform);
			// Colours and scales are multiplied, rotation is added and the flags are XORed. For
			// example, a base alpha of 0.8 with a modifier alpha of 0.5 gives 0.4, and a flipped
			// base with a flipped modifier draws unflipped.
			if (m_ModifierRenderTransform != null)
			{
				m_RenderTransform.color.r *= m_ModifierRenderTransform.color.r;
				m_RenderTransform.color.g *= m_ModifierRenderTransform.color.g;
				m_RenderTransform.color.b *= m_ModifierRenderTransform.color.b;
				m_RenderTransform.color.a *= m_ModifierRenderTransform.color.a;
				m_RenderTransform.globalScale *= m_ModifierRenderTransform.globalScale;
				m_RenderTransform.xScale *= m_ModifierRenderTransform.xScale;
				m_RenderTransform.yScale *= m_ModifierRenderTransform.yScale;
				m_RenderTransform.rotate += m_ModifierRenderTransform.rotate;
				m_RenderTransform.horizFlip ^= m_ModifierRenderTransform.horizFlip;
				m_RenderTransform.vertFlip ^= m_ModifierRenderTransform.vertFlip;
				m_RenderTransform.bAdditive ^= m_ModifierRenderTransform.bAdditive;
			}

			// The position also restarts from the base; active move-type actions below replace it.
			m_iXPos = m_iBaseXPos;
			m_iYPos = m_iBaseYPos;

			//animate if necessary
			for (int ii = 0; ii < m_queuedActions.Count; ++ii)
			{
                PhantomSpriteQueuedAction a = m_queuedActions[ii]; //non fixed actes as a C++ type "reference" variable
				bool dontConsume = false;
				// An action runs on every frame from its start time until it is removed. An action
				// with a span repeats its effect each frame, and a one-shot action such as
				// PLAY_SOUND fires only once if its span has already ended by the first frame that
				// reaches it.
				if (GetTimeMS() >= a.startTime)
				{
					//figure out where we are in the time range
					float fPctComplete = (GetTimeMS()-a.startTime)/a.duration;
					// Progress is clamped to 0..1, so early or late frames hold the end values.
					// Example: start 1000, duration 500 and time 1250 give 0.5. With a duration of
					// 0, any time past the start divides to infinity, which clamps to 1.
					fPctComplete = Mathf.Min(Mathf.Max(fPctComplete, 0.0f), 1.0f);
					
					// Reversal happens before the curve, so a backwards action applies the curve
					// to the mirrored progress.
					if (a.interpolateBackwards)
					{
						fPctComplete = 1.0f - fPctComplete;
					}

					// The curves reshape progress. With interpParam1 of 2, EXPONENTIAL maps 0.5 to
					// 0.25 (slow start) and SWAPPED_EXPONENTIAL maps it to 1 - 0.5^2 = 0.75 (fast
					// start). A parameter of 0 or less is replaced by 1 on the action itself,
					// which keeps progress linear. Other curve types leave progress unchanged.
					switch (a.interpolationType)
					{
					case PhantomSpriteInterpolationCurveTypes.EXPONENTIAL:
						if(a.interpParam1 <= 0.0f)
						{
							a.interpParam1 = 1.0f;
						}
						else if(a.interpParam1 != 1.0f)
						{
							fPctComplete = Mathf.Pow(fPctComplete, a.interpParam1);
						}
						break;
					case PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL:
						if(a.interpParam1 <= 0.0f)
						{
							a.interpParam1 = 1.0f;
						}
						else if(a.interpParam1 != 1.0f)
						{
							fPctComplete = 1.0f - Mathf.Pow(1.0f - fPctComplete, a.interpParam1);
						}
						break;
					}
					

					// The branches below write only the current values; the completion block
					// further down updates the base. While an action runs, its value replaces the
					// one built from base and modifier for the field it animates.
					if (a.actionType == PhantomSpriteQueuedActionTypes.FADE)
					{
						m_RenderTransform.color.a = a.startPct + (a.endPct-a.startPct)*fPctComplete;
					}
					else if (a.actionType == PhantomSpriteQueuedActionTypes.MOVE)
					{
						m_iXPos = a.startPos.x + (a.endPos.x-a.startPos.x)*fPctComplete;
						m_iYPos = a.startPos.y + (a.endPos.y-a.startPos.y)*fPctComplete;
					}
					else if (a.actionType == PhantomSpriteQueuedActionTypes.TILE_MAP_ANIMATION)
					{
						// The looping form cycles frames within framesInOneLoop, starting at
						// loopFrameOffset. Example: maxTileMapFrames 20, startFrame 0, offset 2,
						// loop length 6 and progress 0.5 give (10 + 0 - 2) % 6 + 2 = 4.
						if (a.framesInOneLoop > 0)
						{
							m_iCurrentTile = (int)((a.maxTileMapFrames * fPctComplete + a.startFrame - a.loopFrameOffset) % (a.framesInOneLoop) + a.loopFrameOffset);
						}
						else
						{
							// Without looping, the tile runs linearly from startFrame across
							// maxTileMapFrames, and the int cast truncates it. For example, 20
							// frames at progress 0.33 from frame 3 give 9.6, which becomes tile 9.
							m_iCurrentTile = (int)(a.maxTileMapFrames * fPctComplete + a.startFrame);	
						}
					}
					else if (a.actionType == PhantomSpriteQueuedActionTypes.SET_VISIBLE)
					{
						SetVisible(a.bVis);
					}
					else if (a.actionType == PhantomSpriteQueuedActionTypes.CROSS_FADE)
					{
						// The blend factor and both frames are stored here; Draw uses them only
						// while m_bDoingCrossFade is set.
						m_bDoingCrossFade = true;
						m_iStartCrossFadeFrame = a.startFrame;
						m_iEndCrossFadeFrame = a.endFrame;
						m_fCrossFadePct = fPctComplete;
					}
					else if (a.actionType == PhantomSpriteQueuedActionTypes.SCALE)
					{
						m_RenderTransform.globalScale = a.startPct + (a.endPct-a.startPct)*fPctComplete;
					}
					else if (a.actionType == PhantomSpriteQueuedActionTypes.SCALE_X)
					{
						m_RenderTransform.xScale = a.startPct + (a.endPct-a.startPct)*fPctComplete;
					}
					else if (a.actionType == PhantomSpriteQueuedActionTypes.SCALE_Y)
					{
						m_RenderTransform.yScale = a.startPct + (a.endPct-a.startPct)*fPctComplete;
					}
					else if (a.actionType == PhantomSpriteQueuedActionTypes.ROTATE)
					{
						m_RenderTransform.rotate = a.startPct + (a.endPct-a.startPct)*fPctComplete;
					}
					else if (a.actionType == PhantomSpriteQueuedActionTypes.ANIMATED_CLIP)
					{
						// Each edge of the clip rectangle is interpolated separately from
						// startRect to endRect.
						float tempX = a.startRect.x + (a.endRect.x - a.startRect.x)*fPctComplete;
						float tempY = a.startRect.y + (a.endRect.y - a.startRect.y)*fPctComplete;
						float tempWidth = a.startRect.w + (a.endRect.w - a.startRect.w)*fPctComplete;
						float tempHeight = a.startRect.h + (a.endRect.h - a.startRect.h)*fPctComplete;
						
						// Once a clip edge reaches or passes 1 the size is clamped so the rect
						// ends at 1, so nothing past the normalised edge is drawn.
						if (tempX + tempWidth >= 1.0f)
						{
							// Example: x 0.7 with width 0.5 reaches 1.2, so the width becomes 0.3.
							// An x above 1 gives a width of 0.
							tempWidth = Mathf.Max(1.0f - tempX, 0.0f);
						}
						if (tempY + tempHeight >= 1.0f)
						{
							tempHeight = Mathf.Max(1.0f - tempY, 0.0f);
						}
						m_CurrentClipRect = new PhantomRect(tempX, tempY, tempWidth, tempHeight);
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.START_ANIMATION)
					{
						// Start, stop and kill are forwarded to whichever animated content is set;
						// a plain texture or text is unaffected.
						StartAnimation();
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.STOP_ANIMATION)
					{
						StopAnimation();
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.KILL_PARTICLES)
					{
						KillParticles();
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.HORIZONTAL_FLIP)
					{
						// Flip actions also write the base, so the flip persists after the action
						// is removed.
						m_BaseRenderTransform.horizFlip = a.bFlip;
						m_RenderTransform.horizFlip = m_BaseRenderTransform.horizFlip;
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.VERTICAL_FLIP)
					{
						m_BaseRenderTransform.vertFlip = a.bFlip;
						m_RenderTransform.vertFlip = m_BaseRenderTransform.vertFlip;
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.SKEWED_PARABOLA)
					{
						m_iXPos = a.startPos.x + (a.endPos.x-a.startPos.x)*fPctComplete;
						// x moves linearly while y follows PhantomUtil.SkewedParabola between the
						// start and end heights using parabolaHeight. The horizontal variant below
						// swaps the roles of the two axes.
						m_iYPos = PhantomUtil.SkewedParabola(a.startPos.y, a.endPos.y, a.parabolaHeight, fPctComplete);
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.SKEWED_PARABOLA_HORIZONTAL)
					{
						m_iXPos = PhantomUtil.SkewedParabola(a.startPos.x, a.endPos.x, a.parabolaWidth, fPctComplete);
						m_iYPos = a.startPos.y + (a.endPos.y-a.startPos.y)*fPctComplete;
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.MOTION_BLUR)
					{
						// Starting motion blur rebuilds the trail as blurStepCount placeholder
						// entries, which the snapshot code near the end of Update replaces one at
						// a time. For example, 3 steps give an alpha step of 0.25.
						blurStepCount = a.blurStepCount;
						blurSkipCount = a.blurSkipCount;
						bDoingMotionBlur = true;
						blurAlphaStep = 1.0f / (blurStepCount + 1.0f);
						blurIsBidirectional = false;
						blurLastPositions.Clear();
						for (int j = 0; j < blurStepCount; j++)
						{
							blurLastPositions.PushBack(new BlurPosition());
						}
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.STATIC_BLUR)
					{
						// Static blur turns motion blur off. A step count of 0, as queued by
						// QueueStopBlur, gives an alpha step of 1 and makes Draw fall back to a
						// single draw.
						blurXStep = a.blurXStep;
						blurYStep = a.blurYStep;
						blurStepCount = a.blurStepCount;
						blurIsBidirectional = a.blurIsBidirectional;
						blurAlphaStep = 1.0f / (blurStepCount + 1.0f);
						bDoingMotionBlur = false;
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.PLAY_SOUND)
					{
						// bLoopSample chooses between Loop and Play on the same sample.
						if (a.bLoopSample)
						{
							a.sample.Loop();
						}
						else
						{
							a.sample.Play();
						}
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.STOP_SOUND)
					{
						a.sample.Stop();
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.FADE_IN_SOUND)
					{
						// The fade is handed to the sample with its duration, target volume and a
						// mode value that depends on bLoopSample. This action's own progress is
						// not used.
						if (a.bLoopSample)
						{
							//start the sample playing and fade it in
							a.sample.SetFadeIn(a.sampleFadeDuration, a.endSampleVolume, 2);
						}
						else 
						{
							a.sample.SetFadeIn(a.sampleFadeDuration, a.endSampleVolume, 1);
						}
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.FADE_OUT_SOUND)
					{
						// bPauseSampleAfterFade selects the mode value passed to SetFadeOut. The
						// volume argument is -1 in both cases.
						if (a.bPauseSampleAfterFade)
						{
							a.sample.SetFadeOut(a.sampleFadeDuration, -1, 4);
						}
						else
						{
							a.sample.SetFadeOut(a.sampleFadeDuration, -1, 8);
						}
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.CHANGE_TEXT)
					{
						// Ignored for sprites without text.
						if (m_PhantomText != null)
						{
							m_PhantomText.SetText(a.newText);
						}
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.CHANGE_TEXTURE)
					{
						// A content swap clears every source first, unloading a movie clip, so the
						// new content is the only one drawn.
						nullPointers();
						m_PhantomTexture = a.newTexture;
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.CHANGE_TILEMAP)
					{
						nullPointers();
						m_TileMap = a.newTilemap;
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.CHANGE_ANIMATING_TILEMAP)
					{
						nullPointers();
						m_AnimatingTilemap = a.newAnimatingTileMap;
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.CHANGE_PARTICLE_SYSTEM)
					{
						nullPointers();
						m_NewPhantomParticleSystem = a.ParticleSystem;
					}
					else if (a.actionType == PhantomSpriteQueuedActionTypes.COLOR_SHIFT)
					{
						// Builds a new colour each frame by interpolating each channel, replacing
						// the whole current colour, alpha included.
						PhantomColor currentColor = new PhantomColor();
						currentColor.r = a.startColor.r + (a.endColor.r-a.startColor.r)*fPctComplete;
						currentColor.g = a.startColor.g + (a.endColor.g-a.startColor.g)*fPctComplete;
						currentColor.b = a.startColor.b + (a.endColor.b-a.startColor.b)*fPctComplete;
						currentColor.a = a.startColor.a + (a.endColor.a-a.startColor.a)*fPctComplete;
						m_RenderTransform.color = currentColor;
					}
					else if (a.actionType == PhantomSpriteQueuedActionTypes.COLOR_SHIFT_AE_COMP_LAYER)
					{
						// Uses the same interpolation but applies it to one layer of the
						// composition from GetAEComp, not to the sprite's own colour. The sprite's
						// animating tile map must be an AnimatingAEComposition.
						PhantomColor currentColor = new PhantomColor();
						currentColor.r = a.startColor.r + (a.endColor.r-a.startColor.r)*fPctComplete;
						currentColor.g = a.startColor.g + (a.endColor.g-a.startColor.g)*fPctComplete;
						currentColor.b = a.startColor.b + (a.endColor.b-a.startColor.b)*fPctComplete;
						currentColor.a = a.startColor.a + (a.endColor.a-a.startColor.a)*fPctComplete;
						GetAEComp().SetColorForLayer(a.iLayer, currentColor);
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.DISABLE_AE_COMP_LAYER)
					{
						// Layer actions also require the animating tile map to be an
						// AnimatingAEComposition.
						GetAEComp().SetLayerDisabled(a.iLayer, a.bDisableLayer);
					}
                    else if (a.actionType == PhantomSpriteQueuedActionTypes.REPLACE_AE_COMP_LAYER_WITH_PHANTOM_SPRITE)
					{
						GetAEComp().ReplaceLayerWithPhantomSprite(a.iLayer, a.sprite_Replacement, false);
					}
					
					// On completion, final values are written into the base so they survive later
					// Updates, and then the action is removed. Because this check follows the
					// interpolation above, an action whose whole span passes between two frames
					// still applies its end value once.
					if (GetTimeMS() >= a.startTime + a.duration)
					{
						if (a.actionType == PhantomSpriteQueuedActionTypes.FADE)
						{
							m_BaseRenderTransform.color.a = a.endPct;
							m_RenderTransform.color.a = m_BaseRenderTransform.color.a;
						}
						else if (a.actionType == PhantomSpriteQueuedActionTypes.MOVE)
						{
							m_iBaseXPos = a.endPos.x;
							m_iBaseYPos = a.endPos.y;
							m_iXPos = m_iBaseXPos;
							m_iYPos = m_iBaseYPos;
						}
						else if (a.actionType == PhantomSpriteQueuedActionTypes.CROSS_FADE)
						{
							// Ending a cross-fade stops the split draw, sets alpha to fully opaque
							// and leaves the end frame showing.
							m_bDoingCrossFade = false;
							m_BaseRenderTransform.color.a = 1.0f;
							m_RenderTransform.color.a = m_BaseRenderTransform.color.a;
							m_iCurrentTile = a.endFrame;
						}
						else if (a.actionType == PhantomSpriteQueuedActionTypes.SCALE)
						{
							m_BaseRenderTransform.globalScale = a.endPct;
							m_RenderTransform.globalScale = m_BaseRenderTransform.globalScale;
						}
						else if (a.actionType == PhantomSpriteQueuedActionTypes.SCALE_X)
						{
							m_BaseRenderTransform.xScale = a.endPct;
							m_RenderTransform.xScale = m_BaseRenderTransform.xScale;
						}
						else if (a.actionType == PhantomSpriteQueuedActionTypes.SCALE_Y)
						{
							m_BaseRenderTransform.yScale = a.endPct;
							m_RenderTransform.yScale = m_BaseRenderTransform.yScale;
						}
						else if (a.actionType == PhantomSpriteQueuedActionTypes.ROTATE)
						{
							m_BaseRenderTransform.rotate = a.endPct;
							m_RenderTransform.rotate = m_BaseRenderTransform.rotate;
						}
						else if (a.actionType == PhantomSpriteQueuedActionTypes.ANIMATED_CLIP)
						{
							m_CurrentClipRect = a.endRect;
						}
						else if (a.actionType == PhantomSpriteQueuedActionTypes.SKEWED_PARABOLA)
						{
							m_iBaseXPos = a.endPos.x;
							m_iBaseYPos = a.endPos.y;
							m_iXPos = m_iBaseXPos;
							m_iYPos = m_iBaseYPos;
						}
						else if (a.actionType == PhantomSpriteQueuedActionTypes.SKEWED_PARABOLA_HORIZONTAL)
						{
							m_iBaseXPos = a.endPos.x;
							m_iBaseYPos = a.endPos.y;
							m_iXPos = m_iBaseXPos;
							m_iYPos = m_iBaseYPos;
						}
						else if (a.actionType == PhantomSpriteQueuedActionTypes.TILE_MAP_ANIMATION)
						{
							// A backwards animation finishes on startFrame; a forward one finishes
							// on endFrame.
							m_iCurrentTile = a.endFrame;				
							if (a.interpolateBackwards)
							{
								m_iCurrentTile = a.startFrame;				
							}
						}
						else if (a.actionType == PhantomSpriteQueuedActionTypes.FLIP_ANIMATION_PLAYBACK)
						{
							// The playback flip and playback info are applied only at completion,
							// not on every frame of the span.
							if (m_AnimatingTilemap != null)
							{
								m_AnimatingTilemap.FlipPlayback();
							}
						}
						else if (a.actionType == PhantomSpriteQueuedActionTypes.SET_PLAYBACK_INFO)
						{
							if (m_AnimatingTilemap != null)
							{
								m_AnimatingTilemap.SetPlaybackInfo(a.startFrame, a.endFrame, a.fps, a.bLoops, a.fLoopDelay, a.iHoldFrameIn, a.iLoopBackToFrame);
							}
						}
						else if (a.actionType == PhantomSpriteQueuedActionTypes.COLOR_SHIFT)
						{
							// Only the base colour is set here. The current colour already holds
							// the value interpolated at full progress above.
							m_BaseRenderTransform.color = a.endColor;
						}
						
						if (dontConsume == false)
						{
							// Stepping ii back keeps the loop from skipping the action that slides
							// into this slot.
							m_queuedActions.RemoveAt(ii);
							ii--;
						}
					}
				}
			}
			
			// The animating tile map advances its own frames after the actions, so a flip or
			// playback change completed this frame takes effect at once.
			if (m_AnimatingTilemap != null)
			{
				m_AnimatingTilemap.Update();
			}
			
			if (m_PhantomText != null)
			{
				// Text is placed by its anchor, not by Draw's coordinates, so it is re-anchored to
				// the final point on every Update.
				m_PhantomText.SetAnchorPosition(m_iXPos, m_iYPos);
				m_PhantomText.Update();
			}
			
			if (m_PhantomParticleSystem != null)
			{
				// With m_bAffectParticlePosition set, the system is updated without the sprite's
				// point and drawn at it in DrawAtPosition; otherwise the point is passed in here.
				if (m_bAffectParticlePosition)
				{
					m_PhantomParticleSystem.Update();
				}
				else
				{
					m_PhantomParticleSystem.Update(m_iXPos, m_iYPos);
				}
			}
			else if (m_NewPhantomParticleSystem != null)
			{
				if (m_bAffectParticlePosition)
				{
					m_NewPhantomParticleSystem.Update();
				}
				else
				{
					m_NewPhantomParticleSystem.Update(m_iXPos, m_iYPos);
				}
			}
			
			// Motion-blur snapshot: once every blurSkipCount + 1 Updates, the oldest entry is
			// dropped and the current point, a transform built from the current one and the frame
			// numbers are appended. For example, a skip count of 2 records on every third Update.
			if (bDoingMotionBlur && blurStepCount > 0)
			{
				if (blurSkipCounter >= blurSkipCount)
				{
					if (blurLastPositions.Count > 0)
					{
						blurLastPositions.RemoveAt(0);
					}
	
					if (m_AnimatingTilemap != null)
					{
                        // When an animating tile map is present, its own frame is recorded,
                        // matching what Draw shows.
                        blurLastPositions.PushBack(new BlurPosition(new PhantomPoint(m_iXPos, m_iYPos), new RenderTransform(m_RenderTransform), m_AnimatingTilemap.GetCurrentFrame(), m_iStartCrossFadeFrame, m_iEndCrossFadeFrame));
					}
					else
					{
                        blurLastPositions.PushBack(new BlurPosition(new PhantomPoint(m_iXPos, m_iYPos), new RenderTransform(m_RenderTransform), m_iCurrentTile, m_iStartCrossFadeFrame, m_iEndCrossFadeFrame));
					}
					
					blurSkipCounter = 0;
				}
				else
				{
					blurSkipCounter += 1;
				}
			}
						
			// Pulses are checked after the queue has run, so a new cycle starts only once every
			// queued action has finished.
			if (bIsPulsingFade)
			{
				UpdatePulseFade();
			}
			
			if (bIsPulsingScale)
			{
				UpdatePulseScale();
			}
		}
		
		public void Draw()  
		{
			// An invisible or fully transparent sprite skips all drawing, blur trails and particle
			// draws included.
			if (m_bVisible == false || m_RenderTransform.color.a <= 0.0f)
			{
				return;
			}
			
			int currentFrameTile = m_iCurrentTile;
			if (m_AnimatingTilemap != null)
			{
				currentFrameTile = m_AnimatingTilemap.GetCurrentFrame();
			}
			
			// Trail entries are drawn oldest first and fade with age. With 3 entries and an alpha
			// step of 0.25, they draw at 0.5, 0.75 and 1.0 times the alpha, and then the sprite
			// itself draws on top at full strength. Entries whose draw flag is not set are
			// skipped.
			if (bDoingMotionBlur && blurStepCount > 0)
			{
				for (int j = 0; j < blurLastPositions.Count; j++)
				{
					if (blurLastPositions[j].draw)
					{
						DrawAtPosition(blurLastPositions[j].coord.x, blurLastPositions[j].coord.y, 1.0f - blurAlphaStep * (blurLastPositions.Count - (j+1)), blurLastPositions[j].tile, blurLastPositions[j].startTile, blurLastPositions[j].endTile, blurLastPositions[j].trans);
					}
				}
				DrawAtPosition(m_iXPos, m_iYPos, 1.0f, currentFrameTile, m_iStartCrossFadeFrame, m_iEndCrossFadeFrame, m_RenderTransform);
			}
			else
			{
				// Static blur needs a step count and a non-zero offset; otherwise a single draw is
				// made.
				if (blurStepCount > 0 && (blurXStep != 0f || blurYStep != 0f))
				{
					// The backward copies are drawn only for bidirectional blur; otherwise the
					// loop condition ends this loop at once.
					for (int j = blurStepCount; j > 0 && blurIsBidirectional; j--)
					{
						DrawAtPosition(m_iXPos - blurXStep * j, m_iYPos - blurYStep * j, 1.0f - blurAlphaStep * j, currentFrameTile, m_iStartCrossFadeFrame, m_iEndCrossFadeFrame, m_RenderTransform);
					}
					// Forward copies run from the farthest step down to j = 0, so the
					// full-strength sprite is drawn last. For example, 2 steps with an alpha step
					// of 1/3 draw at offsets 2, 1 and 0 with alpha 1/3, 2/3 and 1.
					for (int j = blurStepCount; j >= 0; j--)
					{
						DrawAtPosition(m_iXPos + blurXStep * j, m_iYPos + blurYStep * j, 1.0f - blurAlphaStep * j, currentFrameTile, m_iStartCrossFadeFrame, m_iEndCrossFadeFrame, m_RenderTransform);
					}
				}
				else
				{
					DrawAtPosition(m_iXPos, m_iYPos, 1.0f, currentFrameTile, m_iStartCrossFadeFrame, m_iEndCrossFadeFrame, m_RenderTransform);
				}
			}
		}
		
		/// <summary>
		/// Draws one copy of the content. The first source set, in the order texture, tile map,
		/// animating tile map, text, old particles, new particles, movie clip, is the only one
		/// drawn.
		/// </summary>
		protected void DrawAtPosition(float x, float y, float alphaMod, int tile, int startTile, int endTile, RenderTransform trans)
		{
			// Skips copies whose scaled alpha is zero or less, such as a blur step whose alpha
			// modifier reaches 0.
			if (trans.color.a * alphaMod <= 0.0f)
			{
				//no sense in drawing an invisible image
				return;
			}

			RenderTransform uTrans = new RenderTransform(trans);
			uTrans.color.a *= alphaMod;

			if (m_PhantomTexture != null)
			{
				m_PhantomTexture.DrawMid(x, y, uTrans);
			}
			else if (m_TileMap != null)
			{
				// A cross-fade splits the alpha between the two frames: at 25 percent with alpha
				// 0.8, the start frame draws at 0.6 and the end frame at 0.2. The tile argument is
				// not used in this case.
				if (m_bDoingCrossFade == true)
				{
					float temp = uTrans.color.a;
					uTrans.color.a = (1.0f-m_fCrossFadePct)*temp;
                    m_TileMap.DrawMid(startTile, x, y, m_CurrentClipRect, uTrans);
					uTrans.color.a = (m_fCrossFadePct)*temp;
                    m_TileMap.DrawMid(endTile,   x, y, m_CurrentClipRect, uTrans);
					uTrans.color.a = temp;
				}
				else
				{
					m_TileMap.DrawMid(tile, x, y, m_CurrentClipRect, uTrans);
				}
			}
			else if (m_AnimatingTilemap != null)
			{
                m_AnimatingTilemap.DrawMid(x, y, tile, m_CurrentClipRect, uTrans);
			}
			else if (m_PhantomText != null)
			{
				// Text ignores x and y here; its position comes from the anchor set in Update.
				if (m_fDrawTextWithinWidth < 1.0f)
				{
					m_PhantomText.DrawWithinWidth(m_fDrawTextWithinWidth, uTrans);
				}
				else
				{
					m_PhantomText.Draw(uTrans);
				}
			}
			else if (m_PhantomParticleSystem != null)
			{
				// Each particle system receives the point either in Draw or in Update, never both
				// (see m_bAffectParticlePosition).
				if (m_bAffectParticlePosition)
				{
					m_PhantomParticleSystem.Draw(x, y);
				}
				else
				{
					m_PhantomParticleSystem.Draw();
				}
			}
			else if (m_NewPhantomParticleSystem != null)
			{
				// The new particle system and the movie clip take each axis scale as global scale
				// times that axis's scale; for example, 2 and 0.5 give 1.0 on that axis.
				m_NewPhantomParticleSystem.SetScale(uTrans.globalScale * uTrans.xScale, uTrans.globalScale * uTrans.yScale);
				if (m_bAffectParticlePosition)
				{
					m_NewPhantomParticleSystem.Draw(x, y);
				}
				else
				{
					m_NewPhantomParticleSystem.Draw();
				}
			}
			else if (m_pMovieClip != null)
			{
				m_pMovieClip.SetScale(uTrans.globalScale * uTrans.xScale, uTrans.globalScale * uTrans.yScale);
				m_pMovieClip.SetColor(uTrans.color);
				m_pMovieClip.DrawMid(x, y);
			}
		}
		
		public void SetDrawWithinWidth(float fDrawTextWithinWidth)
		{
			m_fDrawTextWithinWidth = fDrawTextWithinWidth;
		}
		
		/// <summary>
		/// Unlike SetTextOrientation, these three methods call the text object without a null
		/// check, so the sprite must hold text.
		/// </summary>
		public void SetLeftAligned()
		{
			m_PhantomText.SetLeftAligned();
		}
		
		public void SetRightAligned()
		{
			m_PhantomText.SetRightAligned();
		}
		
		public void SetCenterAligned()
		{
			m_PhantomText.SetCenterAligned();
		}

		public void SetUseTransformObject(bool useTransform)
		{
			bUseTransformDraw = useTransform;
		}

		/// <summary>
		/// Scales the content to a target size by dividing the target by the content's natural
		/// size. A value of -1 marks that no sized content exists, and then nothing changes. For
		/// example, a 200x100 texture asked for 100x100 gets xScale 0.5 and yScale 1.
		/// </summary>
		public void SetDesiredDimensions(float fXWidth, float fYHeight)
		{
			float fStandardXWidth = -1.0f;
			float fStandardYHeight = -1.0f;

			//determine how large the drawable currently is
			if (m_PhantomTexture != null)
			{
				fStandardXWidth = m_PhantomTexture.GetWidth();
				fStandardYHeight = m_PhantomTexture.GetHeight();
			}
			else if (m_TileMap != null)
			{
				fStandardXWidth = m_TileMap.GetDrawWidth();
				fStandardYHeight = m_TileMap.GetDrawHeight();
			}
			else if (m_AnimatingTilemap != null)
			{
				fStandardXWidth = m_AnimatingTilemap.GetWidth();
				fStandardYHeight = m_AnimatingTilemap.GetHeight();
			}

			//compute and set the scale
			if ((fStandardXWidth != -1.0f) && (fStandardYHeight != -1.0f))
			{
				SetXScale(fXWidth/fStandardXWidth);
				SetYScale(fYHeight/fStandardYHeight);
			}
		}
		
		public void SetScale(float fScale)
		{
			// Base and current are both written so the change shows before the next Update and
			// then persists.
			m_BaseRenderTransform.globalScale = fScale;
			m_RenderTransform.globalScale = m_BaseRenderTransform.globalScale;
		}
		
		public void SetXScale(float fScale)
		{
			m_BaseRenderTransform.xScale = fScale;
			m_RenderTransform.xScale = m_BaseRenderTransform.xScale;
		}
		
		public void SetYScale(float fScale)
		{
			m_BaseRenderTransform.yScale = fScale;
			m_RenderTransform.yScale = m_BaseRenderTransform.yScale;
		}
		
		public void SetFadeLevel(float level)
		{
			m_BaseRenderTransform.color.a = level;
			m_RenderTransform.color.a = m_BaseRenderTransform.color.a;
		}
		
		public void SetFadeLevel(float fade, PhantomRect affectedRect)
		{
			SetFadeLevel(fade);
		}
		
		public void SetRotation(float rotation)
		{
			m_BaseRenderTransform.rotate = rotation;
			m_RenderTransform.rotate = m_BaseRenderTransform.rotate;
		}
		
		public void QueueFade(float startTime, float startFade, float endFade, float duration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitFadeAction(startTime, duration, startFade, endFade);
			m_queuedActions.Add(action);
		}
		
		/// <summary>
		/// Starts from the base alpha read at the time of this call, not when the fade begins. A
		/// fade queued behind another pending fade therefore starts from the value before both.
		/// </summary>
		public void QueueFade(float startTime, float endFade, float duration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitFadeAction(startTime, duration, m_BaseRenderTransform.color.a, endFade);
			m_queuedActions.Add(action);
		}

		public void QueueScale(float startTime, float startScale, float endScale, float duration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitScaleAction(startTime, duration, startScale, endScale);
			m_queuedActions.Add(action);
		}

		/// <summary>
		/// Queues a rise to maxBounceScale, then numBounces*2 swings around endScale, each half the
		/// distance of the one before, then a settle onto endScale. The span from bounceStartTime
		/// to endTime is split into numBounces*2+1 equal parts. Example: start 0, bounce start 200,
		/// end 700, scale 0 to 1 with max 1.4 and 2 bounces give parts of 100 and targets 1.4, 0.8,
		/// 1.1, 0.95, 1.025, then 1.0 at 700.
		/// </summary>
		public void QueueScaleBounce(float startTime, float endTime, float bounceStartTime, float startScale, float endScale, float maxBounceScale, int numBounces)
		{
			var bounceDuration = (endTime - bounceStartTime) / (numBounces * 2 + 1);  //two extra for the move to and from the maxBounceScale
			float bounceCurrentTime = bounceStartTime;
			float bounceCurrentAmplitude = maxBounceScale - endScale; //adjusts so bounce decreases over each
			float bounceCurrentTarget = maxBounceScale;
			bool isGoingDown = false;

			QueueScale(startTime, startScale, maxBounceScale, bounceStartTime - startTime);
			for (int i = 0; i < numBounces * 2; i++)
			{
				// Halving comes before each swing, so the first swing already falls short of
				// endScale by half the overshoot.
				bounceCurrentAmplitude /= 2;	
				if (isGoingDown == false)
				{
					QueueScale(bounceCurrentTime, bounceCurrentTarget, endScale - bounceCurrentAmplitude, bounceDuration);				
					bounceCurrentTarget = endScale - bounceCurrentAmplitude;
				}
				else
				{
					QueueScale(bounceCurrentTime, bounceCurrentTarget, endScale + bounceCurrentAmplitude, bounceDuration);				
					bounceCurrentTarget = endScale + bounceCurrentAmplitude;
				}
				isGoingDown = !isGoingDown;
				bounceCurrentTime += bounceDuration;
			}
			QueueScale(bounceCurrentTime, bounceCurrentTarget, endScale, bounceDuration);
		}
		
		public void QueueXScale(float startTime, float startScale, float endScale, float duration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitXScaleAction(startTime, duration, startScale, endScale);
			m_queuedActions.Add(action);
		}
		
		public void QueueYScale(float startTime, float startScale, float endScale, float duration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitYScaleAction(startTime, duration, startScale, endScale);
			m_queuedActions.Add(action);
		}

		public void QueueMove(float startTime, PhantomPoint startPos, PhantomPoint endPos, float duration)
		{
			QueueMove(startTime, startPos, endPos, duration, PhantomSpriteInterpolationCurveTypes.NONE, 0.0f, 0.0f);
		}
		
		/// <summary>
		/// Follows the same pattern along the line from startMove to endMove. It overshoots past
		/// endMove by maxBounceMove, swings to alternate sides with the distance halved each time,
		/// then settles. Example: (0,0) to (1,0), max 0.2 and one bounce give x = 1.2, 0.9, 1.05,
		/// then 1. startMove and endMove must differ, because the direction is divided by the
		/// distance between them.
		/// </summary>
		public void QueueMoveBounce(float startTime, float endTime, float bounceStartTime, PhantomPoint startMove, PhantomPoint endMove, float maxBounceMove, int numBounces)
		{
			var bounceDuration = (endTime - bounceStartTime) / (numBounces * 2 + 1);  //two extra for the move to and from the maxBounceMove
			float bounceCurrentTime = bounceStartTime;
			float bounceCurrentAmplitude = maxBounceMove;
			PhantomPoint movement = new PhantomPoint(endMove.x - startMove.x, endMove.y - startMove.y);
			float distanceForward = Mathf.Sqrt(movement.x * movement.x + movement.y * movement.y);
			movement = new PhantomPoint(movement.x / distanceForward, movement.y / distanceForward); //normalized vector in the direction of endMove - startMove
			PhantomPoint bounceCurrentTarget = new PhantomPoint(endMove.x + movement.x * maxBounceMove, endMove.y + movement.y * maxBounceMove);
			bool isGoingBackward = false;
			
			QueueMove(startTime, startMove, bounceCurrentTarget, bounceStartTime - startTime);
			for (int i = 0; i < numBounces * 2; i++)
			{
				bounceCurrentAmplitude /= 2;
				
				if (isGoingBackward == false)
				{
					QueueMove(bounceCurrentTime, bounceCurrentTarget, new PhantomPoint(endMove.x - movement.x * bounceCurrentAmplitude, endMove.y - movement.y * bounceCurrentAmplitude), bounceDuration);				
					bounceCurrentTarget = new PhantomPoint(endMove.x - movement.x * bounceCurrentAmplitude, endMove.y - movement.y * bounceCurrentAmplitude);
				}
				else
				{
					QueueMove(bounceCurrentTime, bounceCurrentTarget, new PhantomPoint(endMove.x + movement.x * bounceCurrentAmplitude, endMove.y + movement.y * bounceCurrentAmplitude), bounceDuration);				
					bounceCurrentTarget = new PhantomPoint(endMove.x + movement.x * bounceCurrentAmplitude, endMove.y + movement.y * bounceCurrentAmplitude);
				}
				isGoingBackward = !isGoingBackward;
				bounceCurrentTime += bounceDuration;
			}
			QueueMove(bounceCurrentTime, bounceCurrentTarget, endMove, bounceDuration);
		}
		
		/// <summary>
		/// The core move builder that the other QueueMove forms feed. Curve settings are stored on
		/// the action and applied in Update.
		/// </summary>
		public void QueueMove(float startTime, PhantomPoint startPos, PhantomPoint endPos, 
		                                    float duration, PhantomSpriteInterpolationCurveTypes interpolationType, 
		                               		float interpParam1, float interpParam2)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitMoveAction(startTime, duration, startPos, endPos, interpolationType, interpParam1, interpParam2);
			m_queuedActions.Add(action);
		}
		
		//creates a queued action that change the midpoint of the sprite to the end point
		//uses its current midpoint as the starting point of the action
		public void QueueMove(float startTime, PhantomPoint endPos, float duration)
		{
			QueueMove(startTime, endPos, duration, PhantomSpriteInterpolationCurveTypes.NONE, 0.0f, 0.0f);
		}
		
		/// <summary>
		/// The start point is the base position read at the time of this call, so a move queued
		/// behind another pending move does not start from that move's end.
		/// </summary>
		public void QueueMove(float startTime, PhantomPoint endPos, 
		                      float duration, PhantomSpriteInterpolationCurveTypes interpolationType, 
		                      float interpParam1, float interpParam2)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitMoveAction(startTime, duration, new PhantomPoint(m_iBaseXPos, m_iBaseYPos), endPos, interpolationType, interpParam1, interpParam2);
			m_queuedActions.Add(action);
		}
		
		public float QueueMoveAtSpeed(float startTime, PhantomPoint startPos, PhantomPoint endPos, float screenPctPerSecond)
		{
			return QueueMoveAtSpeed(startTime, startPos, endPos, screenPctPerSecond, PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f);
		}
		
		/// <summary>
		/// Derives the duration from distance and speed with ComputeTravelTime and returns it so
		/// callers can schedule what follows.
		/// </summary>
		public float QueueMoveAtSpeed(float startTime, PhantomPoint startPos, PhantomPoint endPos, float screenPctPerSecond,
		                                PhantomSpriteInterpolationCurveTypes interpolationType, float interpParam1 = 0f)
		{
			float fDuration = ComputeTravelTime(startPos, endPos, screenPctPerSecond);
			QueueMove(startTime, startPos, endPos, fDuration, interpolationType, interpParam1, 0f);
			return fDuration;
		}
		
		public float QueueMoveAtSpeed(float startTime, PhantomPoint startPos, PhantomPoint endPos, float screenPctPerSecond,
		                                PhantomSpriteInterpolationCurveTypes interpolationType, float interpParam1, float interpParam2 )
		{
			float fDuration = ComputeTravelTime( startPos, endPos, screenPctPerSecond );
			QueueMove(startTime, startPos, endPos, fDuration, interpolationType, interpParam1, interpParam2);
			return fDuration;
		}
		
		//creates a queued action that change the midpoint of the sprite to the end point
		//uses its current midpoint as the starting point of the action
		public float QueueMoveAtSpeed(float startTime, PhantomPoint endPos, float screenPctPerSecond)
		{
			return QueueMoveAtSpeed(startTime, endPos, screenPctPerSecond, PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f);
		}
		
		/// <summary>
		/// Travel time is measured from the base position read at the time of this call.
		/// </summary>
		public float QueueMoveAtSpeed(float startTime, PhantomPoint endPos, float screenPctPerSecond,
		                               PhantomSpriteInterpolationCurveTypes interpolationType, float interpParam1 )
		{
			float fDuration = ComputeTravelTime(new PhantomPoint(m_iBaseXPos, m_iBaseYPos), endPos, screenPctPerSecond);
			QueueMove(startTime, endPos, fDuration, interpolationType, interpParam1, 0f);
			return fDuration;
		}
		
		public float QueueMoveAtSpeed(float startTime, PhantomPoint endPos, float screenPctPerSecond,
		                               PhantomSpriteInterpolationCurveTypes interpolationType, float interpParam1, float interpParam2)
		{
			float fDuration = ComputeTravelTime(new PhantomPoint(m_iBaseXPos, m_iBaseYPos), endPos, screenPctPerSecond);
			QueueMove(startTime, endPos, fDuration, interpolationType, interpParam1, interpParam2);
			return fDuration;
		}
		
		/// <summary>
		/// The loop settings are stored on the action. When framesInOneLoop is above 0, Update's
		/// TILE_MAP_ANIMATION branch switches to the looping formula.
		/// </summary>
		public void QueueTileMapAnimation(float startTime, int startTile, int endTile, float fps, int loopCount,
		                                  int framesInOneLoop, int loopStartsAtFrame = 0,
		                                  PhantomSpriteInterpolationCurveTypes interpolationType = PhantomSpriteInterpolationCurveTypes.NONE, float interpParam1 = 0f, float interpParam2 = 0f)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitTileMapAnimationAction(startTime, startTile, endTile, fps, interpolationType, interpParam1, 
			                                  interpParam2, loopCount, framesInOneLoop, loopStartsAtFrame, false);
			m_queuedActions.Add(action);
		}
		
		/// <summary>
		/// A plain forward animation with no curve and no looping.
		/// </summary>
		public void QueueTileMapAnimation(float startTime, int startTile, int endTile, float fps)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitTileMapAnimationAction(startTime, startTile, endTile, fps, 
			                                  PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f, 0, 0, 0, false);
			m_queuedActions.Add(action);
		}
		
		/// <summary>
		/// Marked to interpolate backwards, so Update mirrors the progress and the animation ends
		/// on startTile.
		/// </summary>
		public void QueueBackwardsTileMapAnimation(float startTime, int startTile, int endTile, float fps, int loopCount,
		                                  int framesInOneLoop, int loopStartsAtFrame,
		                                  PhantomSpriteInterpolationCurveTypes interpolationType, float interpParam1, float interpParam2)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitTileMapAnimationAction(startTime, startTile, endTile, fps, interpolationType, interpParam1, 
			                                  interpParam2, loopCount, framesInOneLoop, loopStartsAtFrame, true);
			m_queuedActions.Add(action);
		}
		
		public void QueueBackwardsTileMapAnimation(float startTime, int startTile, int endTile, float fps)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitTileMapAnimationAction(startTime, startTile, endTile, fps, 
			                                  PhantomSpriteInterpolationCurveTypes.NONE, 0f, 0f, 0, 0, 0, true);
			m_queuedActions.Add(action);
		}
		
		public void QueueVisible(float startTime, bool visible)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitSetVisibleAction(startTime, visible);
			m_queuedActions.Add(action);
		}
		
		/// <summary>
		/// The blend only affects a PhantomTileMap; DrawAtPosition's other branches ignore the
		/// cross-fade state.
		/// </summary>
		public void QueueCrossFade(float startTime, int startFrame, int endFrame, float duration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitCrossFadeAction(startTime, startFrame, endFrame, duration);
			m_queuedActions.Add(action);
		}
		
		/// <summary>
		/// Update interpolates the clip rectangle edge by edge and shrinks it so it ends at 1 while
		/// animating.
		/// </summary>
		public void QueueAnimatedClip(float startTime, PhantomRect startClip, PhantomRect endClip, float duration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitAnimatedClipAction(startTime, startClip, endClip, duration);	
			m_queuedActions.Add(action);
		}
		
		public void QueueStartAnimation(float startTime)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitStartAnimationAction(startTime);
			m_queuedActions.Add(action);
		}

		public void QueueStopAnimation(float startTime)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitStopAnimationAction(startTime);
			m_queuedActions.Add(action);
		}

		public void QueueKillParticles(float startTime)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitKillParticlesAction(startTime);
			m_queuedActions.Add(action);
		}
		
		public void QueueHorizontalFlip(float startTime, bool bFlip)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitHorizontalFlipAction(startTime, bFlip);	
			m_queuedActions.Add(action);
		}
		
		public void QueueVerticalFlip(float startTime, bool bFlip)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitVerticalFlipAction(startTime, bFlip);	
			m_queuedActions.Add(action);
		}
		
		public void QueueSkewedParabola(float startTime, PhantomPoint startPos, PhantomPoint endPos, float height, float duration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitSkewedParabola(startTime, duration, startPos, endPos, height);
			m_queuedActions.Add(action);
		}
		
		/// <summary>
		/// Both overloads without a start point use the base position read at the time of the call.
		/// </summary>
		public void QueueSkewedParabola(float startTime, PhantomPoint endPos, float height, float duration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitSkewedParabola(startTime, duration, new PhantomPoint(m_iBaseXPos, m_iBaseYPos), endPos, height);
			m_queuedActions.Add(action);
		}
		
		public void QueueSkewedParabolaFromCurrentPos(float startTime, PhantomPoint endPos, float height, float duration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitSkewedParabola(startTime, duration, new PhantomPoint(m_iBaseXPos, m_iBaseYPos), endPos, height);
			m_queuedActions.Add(action);
		}
		
		public void QueueSkewedParabolaHorizontal(float startTime, PhantomPoint startPos, PhantomPoint endPos, float width, float duration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitSkewedParabolaHorizontal(startTime, duration, startPos, endPos, width);
			m_queuedActions.Add(action);
		}
		
		/// <summary>
		/// The duration comes from the straight-line distance, not from the length of the arc.
		/// </summary>
		public float QueueSkewedParabolaAtSpeed(float startTime, PhantomPoint startPos, PhantomPoint endPos, float height, float screenPctPerSecond)
		{
			float fDuration = ComputeTravelTime( startPos, endPos, screenPctPerSecond );
			QueueSkewedParabola(startTime, startPos, endPos, height, fDuration);
			return fDuration;
		}
		
		//creates a queued action that change the midpoint of the sprite along a parabola to the end point
		//uses its current midpoint as the starting point of the action
		public float QueueSkewedParabolaAtSpeed(float startTime, PhantomPoint endPos, float height, float screenPctPerSecond)
		{
			float fDuration = ComputeTravelTime(new PhantomPoint(m_iBaseXPos, m_iBaseYPos), endPos, screenPctPerSecond);
			QueueSkewedParabola(startTime, endPos, height, fDuration);
			return fDuration;
		}
		
		public float QueueSkewedParabolaHorizontalAtSpeed(float startTime, PhantomPoint startPos, PhantomPoint endPos, float width, float screenPctPerSecond)
		{
			float fDuration = ComputeTravelTime( startPos, endPos, screenPctPerSecond );
			QueueSkewedParabolaHorizontal(startTime, startPos, endPos, width, fDuration);
			return fDuration;
		}
		
		/// <summary>
		/// stepCount sets how many past positions trail the sprite, and skipCount sets how many
		/// Updates pass between snapshots.
		/// </summary>
		public void QueueMotionBlur(float startTime, int stepCount, int skipCount)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitMotionBlur(startTime, stepCount, skipCount);
			m_queuedActions.Add(action);
		}
		
		/// <summary>
		/// Draws stepCount extra copies offset by (xStep, yStep) per step, each fainter with
		/// distance. isBidirectional mirrors them to the other side.
		/// </summary>
		public void QueueStaticBlur(float startTime, float xStep, float yStep, int stepCount, bool isBidirectional)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitStaticBlur(startTime, xStep, yStep, stepCount, isBidirectional);
			m_queuedActions.Add(action);
		}
		
		/// <summary>
		/// Queues a static blur with no steps, which also ends motion blur and leaves a single
		/// draw.
		/// </summary>
		public void QueueStopBlur(float startTime)
		{
			QueueStaticBlur(startTime, 0.0f, 0.0f, 0, false);
		}

		public void QueuePlaySound(float startTime, PhantomSample sample)
		{
			QueuePlaySound(startTime, sample, false);
		}

		public void QueuePlaySound(float startTime, PhantomSample sample, bool loop)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitPlaySound(startTime, sample, loop);
			m_queuedActions.Add(action);
		}
		
		public void QueueStopSound(float startTime, PhantomSample sample)
		{
			QueueStopSound(startTime, sample, false);
		}
		
		public void QueueStopSound(float startTime, PhantomSample sample, bool bLoop)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitStopSound(startTime, sample, bLoop);
			m_queuedActions.Add(action);
		}

		/// <summary>
		/// endVolume defaults to 100.
		/// </summary>
		public void QueueFadeInSound(float startTime, float fadeDuration, PhantomSample sample, bool bLoop = false, int endVolume = 100)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitFadeInSound(startTime, fadeDuration, sample, bLoop, endVolume);
			m_queuedActions.Add(action);
		}
		
		public void QueueFadeOutSound(float startTime, float fadeDuration, PhantomSample sample, bool bPauseAfterFade = false)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitFadeOutSound(startTime, fadeDuration, sample, bPauseAfterFade);
			m_queuedActions.Add(action);
		}
		
		/// <summary>
		/// Interpolated linearly from start to end without wrapping, so 350 to 10 turns back
		/// through 180.
		/// </summary>
		public void QueueRotation(float startTime, float duration, float fStartDegrees, float fEndDegrees)
		{
			QueueRotation(startTime, duration, fStartDegrees, fEndDegrees, PhantomSpriteInterpolationCurveTypes.NONE, 0.0f, 0.0f);
		}
		
		public void QueueRotation(float startTime, float duration, float fStartDegrees, float fEndDegrees, 
		                                       PhantomSpriteInterpolationCurveTypes interpolationType, float interpParam1, float interpParam2)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitRotateAction(startTime, duration, fStartDegrees, fEndDegrees, interpolationType, interpParam1, interpParam2);
			m_queuedActions.Add(action);
		}
		
		/// <summary>
		/// The switch happens when Update first reaches the action; see the CHANGE_TEXTURE branch
		/// there.
		/// </summary>
		public void QueueChangeTexture(float startTime, PhantomTexture newTexture)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitChangeTextureAction(startTime, newTexture);	
			m_queuedActions.Add(action);
		}
		
		public void QueueChangeText(float startTime, string newText)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitChangeTextAction(startTime, newText);
			m_queuedActions.Add(action);
		}
		
		public void QueueChangeTilemap(float startTime, PhantomTileMap newTilemap)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitChangeTilemapAction(startTime, newTilemap);
			m_queuedActions.Add(action);
		}
		
		public void QueueChangeAnimatingTilemap(float startTime, AnimatingTileMap newAnimatingTilemap)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitChangeAnimatingTilemapAction(startTime, newAnimatingTilemap);
			m_queuedActions.Add(action);
		}
		
		public void QueueChangeParticleSystem(float fStartTime, NewPhantomParticleSystem particleSystem_Queued)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitChangeParticleSystemAction(fStartTime, particleSystem_Queued);
			m_queuedActions.Add(action);
		}
		
		public void QueueDisableAECompLayer(float startTime, int iLayer, bool bDisabled)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitDisableAECompLayerAction(startTime, iLayer, bDisabled);
			m_queuedActions.Add(action);
		}
		
		/// <summary>
		/// An action with no effect. It only occupies the queue until startTime + duration, keeping
		/// ActionsComplete false until then; pulses use it for the delay between cycles.
		/// </summary>
		public void QueueDummyAction(float startTime, float duration = 0)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitDummyAction(startTime, duration);
			m_queuedActions.Add(action);
		}
		
		/// <summary>
		/// Applied once, when the action completes, and only to an animating tile map.
		/// </summary>
		public void QueueSetPlaybackInfo(float startTime, int iStartFrameIn, int iEndFrameIn, float fFpsIn,
		                                          bool bLoops, float fLoopDelay, int iHoldFrameIn, int iLoopBackToFrame)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitSetPlaybackInfoAction(startTime, iStartFrameIn, iEndFrameIn, fFpsIn, bLoops, fLoopDelay, iHoldFrameIn, iLoopBackToFrame);
			m_queuedActions.Add(action);
		}
		
		public void QueueReplaceAECompLayerWithPhantomSprite(float fStartTime, int iLayer, PhantomSprite sprite)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitReplaceAECompLayerWithPhantomSprite(fStartTime, iLayer, sprite);
			m_queuedActions.Add(action);
		}
			
		//convenience function to return if we are done processing queued actions.
		public bool ActionsComplete()
		{
			// For animated content, an empty queue is not enough: the animating tile map or
			// particle system must also have stopped. Only the first of these three that is set is
			// checked.
			if (m_AnimatingTilemap != null)
			{
				return (m_AnimatingTilemap.IsAnimating() == false && ActionsQueueEmpty());
			}
			else if (m_PhantomParticleSystem != null)
			{
				return (m_PhantomParticleSystem.IsAnimating() == false && ActionsQueueEmpty());
			}
			else if (m_NewPhantomParticleSystem != null)
			{
				return (m_NewPhantomParticleSystem.IsAnimating() == false && ActionsQueueEmpty());
			}
			return ActionsQueueEmpty();
		}
		
		//replaces ActionsComplete, since each sprite stores only a static action copy and we need to see if
		//the queue has emptied out
		public bool ActionsQueueEmpty()
		{
			return m_queuedActions.Count == 0;
		}
		
		public void ClearActionsQueue()
		{
			// Adopting the current point as base keeps the sprite where an interrupted move left
			// it. Fades, scales and other values return to their base on the next Update.
			m_queuedActions.Clear();
			m_iBaseXPos = m_iXPos;
			m_iBaseYPos = m_iYPos;
		}
		
		public float ComputeTravelTime(PhantomPoint startPos, PhantomPoint endPos, float screenPctPerSecond)
		{
			// The duration in milliseconds is distance / speed * 1000. Example: from (0,0) to
			// (0.3,0.4) the distance is 0.5, and at 0.25 per second that gives 2000. A speed of 0
			// gives infinity.
			return 1000f * Mathf.Pow(Mathf.Pow(endPos.x - startPos.x, 2) + Mathf.Pow(endPos.y - startPos.y, 2), 0.5f) / screenPctPerSecond;
		}

		public void SetFont(PhantomFont font)
		{
			if (m_PhantomText != null)
			{
				m_PhantomText.SetFont(font);
			}
		}

		//DOESNT CLEAR TILEMAPS
		public void InitForTexture(PhantomTexture newTexture)
		{
			// The other sources stay set, and the texture comes first in DrawAtPosition's order.
			m_PhantomTexture = newTexture;	
		}
		
		/// <summary>
		/// Has no effect without an animating tile map; GetLastFrameToPlay then reports 0.
		/// </summary>
		public void SetLastFrameToPlay(int end)
		{
			if (m_AnimatingTilemap != null)
			{
				m_AnimatingTilemap.SetEndFrame(end);
			}
		}
		
		public int GetLastFrameToPlay()
		{
			if (m_AnimatingTilemap != null)
			{
				return m_AnimatingTilemap.GetEndFrame();
			}
			
			return 0;
		}

		public void FlipAnimationPlayback()
		{
			if (m_AnimatingTilemap != null)
			{
				m_AnimatingTilemap.FlipPlayback();
			}
		}

		public bool IsAnimationPlaybackFlipped()
		{
			if (m_AnimatingTilemap != null)
			{
				return m_AnimatingTilemap.IsFlippedPlayback();
			}
			
			return false;	
		}
		
		public void SetAnimationFlipped(bool bFlipped)
		{
			// Flips only when the current state differs, so two calls with the same value flip
			// once.
			if (IsAnimationPlaybackFlipped() != bFlipped)
			{
				FlipAnimationPlayback();
			}
		}
		
		public void QueueFlipAnimationPlayback(float startTime)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitFlipAnimationPlaybackAction(startTime);
			m_queuedActions.Add(action);
		}
		
		/// <summary>
		/// Modify* methods change only the current transform or position, so their effect lasts
		/// until the next Update resets from the base. To hold, they must be applied again after
		/// each Update.
		/// </summary>
		public void ModifyFadeLevel(float level)
		{
			m_RenderTransform.color.a = level;	
		}
		
		public void ModifyColor(PhantomColor newColor)
		{
			m_RenderTransform.color.r = newColor.r;
			m_RenderTransform.color.g = newColor.g;
			m_RenderTransform.color.b = newColor.b;
			m_RenderTransform.color.a = newColor.a;			
		}
		
		/// <summary>
		/// Also pushes the point to the text and, when the particle system takes its position
		/// through Update, to the particle system, so both match before the next Update.
		/// </summary>
		public void ModifyMidPosition(PhantomPoint p)
		{
			m_iXPos = p.x;
			m_iYPos = p.y;
			
			if (m_PhantomText != null)
			{
				m_PhantomText.SetAnchorPosition(m_iXPos, m_iYPos);
				m_PhantomText.Update();
			}
			
			if (m_PhantomParticleSystem != null && !m_bAffectParticlePosition)
			{
				m_PhantomParticleSystem.Update(m_iXPos, m_iYPos);
			}
			if (m_NewPhantomParticleSystem != null && !m_bAffectParticlePosition)
			{
				m_NewPhantomParticleSystem.Update(m_iXPos, m_iYPos);
			}
		}
		
		public void ModifyScale(float scale)
		{
			m_RenderTransform.globalScale = scale;	
		}
		
		public void ModifyXScale(float scale)
		{
			m_RenderTransform.xScale = scale;	
		}
		
		public void ModifyYScale(float scale)
		{
			m_RenderTransform.yScale = scale;	
		}
		
		public void ModifyRotation(float rotation)
		{
			m_RenderTransform.rotate = rotation;
		}

		/// <summary>
		/// Works like SetMidPosition but does not re-anchor text; the text picks up the point on
		/// the next Update.
		/// </summary>
		public void SetMidPositionXY(float x, float y)
		{
			m_iBaseXPos = x;
			m_iBaseYPos = y;
			m_iXPos = m_iBaseXPos;
			m_iYPos = m_iBaseYPos;
		}
	
		/// <summary>
		/// A linear move from the base position read at the time of this call.
		/// </summary>
		public void QueueMoveFromCurrentPosition(float startTime, PhantomPoint endPos, float duration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitMoveAction(startTime, duration, new PhantomPoint(m_iBaseXPos, m_iBaseYPos), endPos);
			m_queuedActions.Add(action);
		}
		
		public void QueueFadeFromCurrent(float startTime, float endFade, float duration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitFadeAction(startTime, duration, m_BaseRenderTransform.color.a, endFade);
			m_queuedActions.Add(action);
		}
	
		/// <summary>
		/// Also sets the text object's colour when text is present.
		/// </summary>
		public void SetColor(PhantomColor c)
		{
			m_BaseRenderTransform.color = c;
			m_RenderTransform.color = m_BaseRenderTransform.color;
			
			if (m_PhantomText != null)
			{
				m_PhantomText.SetColor(c);
			}
		}

		/// <summary>
		/// Update XORs this flag with the modifier's flag on every frame.
		/// </summary>
		public void SetAdditive(bool bAdditive)
		{
			m_BaseRenderTransform.bAdditive = bAdditive;
			m_RenderTransform.bAdditive = bAdditive;
		}

		/// <summary>
		/// These setters attach content without clearing the other sources or updating the stored
		/// size; DrawAtPosition's order decides which source shows.
		/// </summary>
		public void SetPhantomTileMap(PhantomTileMap tileMap)
		{
			m_TileMap = tileMap;
		}
		
		public PhantomTileMap GetPhantomTileMap()
		{
			return m_TileMap;
		}

		public void SetPhantomTexture(PhantomTexture texture)
		{
			m_PhantomTexture = texture;
		}
		
		public PhantomTexture GetPhantomTexture()
		{
			if (m_PhantomTexture != null)
			{
				return m_PhantomTexture;
			}
			
			return null;
		}

		public void SetAnimatingTileMap(AnimatingTileMap tileMap)
		{
			m_AnimatingTilemap = tileMap;
		}
		
		public void SetParticleSystem(PhantomParticleSystem particleSystem)
		{
			m_PhantomParticleSystem = particleSystem;
		}
		
		public void SetParticleSystem(NewPhantomParticleSystem particleSystem)
		{
			m_NewPhantomParticleSystem = particleSystem;
		}
		
		public NewPhantomParticleSystem GetNewPhantomParticleSystem()
		{
			return m_NewPhantomParticleSystem;
		}

		/// <summary>
		/// Starts a repeating fade: up from bottom to top over half the period, back down over the
		/// other half, then a dummy action for the delay. Each time ActionsComplete becomes true,
		/// Update requeues the cycle from the current time. For example, a period of 1000 with a
		/// delay of 500 gives a 1500 ms cycle.
		/// </summary>
		public void SetPulseFade(float startTime, float bottomFade, float topFade, float oscilationDuration, float delayBetweenPulses)
		{
			bIsPulsingFade = true;
			pulseBottomFade = bottomFade;
			pulseTopFade = topFade;
			pulseFadeDuration = oscilationDuration;
			pulseDelayFade = delayBetweenPulses;
			
			float currentStartTime = startTime;
			QueueFade(currentStartTime, pulseBottomFade, pulseTopFade, pulseFadeDuration/2f);
			currentStartTime += pulseFadeDuration/2f;
			QueueFade(currentStartTime, pulseTopFade, pulseBottomFade, pulseFadeDuration/2f);
			currentStartTime += pulseFadeDuration/2f;
			QueueDummyAction(currentStartTime, pulseDelayFade);
		}
		
		/// <summary>
		/// Works like SetPulseFade but on global scale. Both pulses share the same queue, so a new
		/// cycle of either waits until the other's actions have finished too.
		/// </summary>
		public void SetPulseScale(float startTime, float bottomScale, float topScale, float oscilationDuration, float delayBetweenPulses)
		{
			bIsPulsingScale = true;
			pulseBottomScale = bottomScale;
			pulseTopScale = topScale;
			pulseScaleDuration = oscilationDuration;
			pulseDelayScale = delayBetweenPulses;
			
			float currentStartTime = startTime;
			QueueScale(currentStartTime, pulseBottomScale, pulseTopScale, pulseScaleDuration/2f);
			currentStartTime += pulseScaleDuration/2f;
			QueueScale(currentStartTime, pulseTopScale, pulseBottomScale, pulseScaleDuration/2f);
			currentStartTime += pulseScaleDuration/2f;
			QueueDummyAction(currentStartTime, pulseDelayScale);
		}
		
		protected void UpdatePulseFade()
		{
			// Runs on every Update while pulsing. Any other action in the queue holds back the
			// next cycle until it finishes as well.
			if (ActionsComplete())
			{
				SetPulseFade(PhantomUtil.PhantomGetTimeMS(), pulseBottomFade, pulseTopFade, pulseFadeDuration, pulseDelayFade);
			}
		}
		
		protected void UpdatePulseScale()
		{
			if (ActionsComplete())
			{
				SetPulseScale(PhantomUtil.PhantomGetTimeMS(), pulseBottomScale, pulseTopScale, pulseScaleDuration, pulseDelayScale);
			}
		}
		
		//ends pulsing feature gracefully
		public void EndPulseFade(float endFadeLevel)
		{
			// Clears the whole queue, not only the pulse actions, and then fixes alpha at
			// endFadeLevel.
			ClearActionsQueue();
			
			bIsPulsingFade = false;
			pulseBottomFade = 0f;
			pulseTopFade = 0f;
			pulseFadeDuration = 0f;
			pulseDelayFade = 0f;
			
			SetFadeLevel(endFadeLevel);
		}
		
		//ends scaling feature gracefully
		public void EndPulseScale(float endScaleValue)
		{
			// Clears the whole queue, not only the pulse actions, and then fixes the global scale
			// at endScaleValue.
			ClearActionsQueue();
			
			bIsPulsingScale = false;
			pulseBottomScale = 0f;
			pulseTopScale = 0f;
			pulseScaleDuration = 0f;
			pulseDelayScale = 0f;
			
			SetScale(endScaleValue);
		}
		
		/// <summary>
		/// Interpolates all four channels, alpha included, and leaves endColor as the base colour
		/// when done.
		/// </summary>
		public void QueueColorShift(float startTime, PhantomColor startColor, PhantomColor endColor, float duration)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitColorShiftAction(startTime, startColor, endColor, duration);
			m_queuedActions.Add(action);
		}
		
		/// <summary>
		/// Needs the animating tile map to be an AnimatingAEComposition; the sprite's own colour is
		/// not touched.
		/// </summary>
		public void QueueColorShiftOnAECompLayer(float startTime, PhantomColor startColor, PhantomColor endColor, float duration, int layer)
		{
			PhantomSpriteQueuedAction action = new PhantomSpriteQueuedAction();
			action.InitColorShiftAECompLayerAction(startTime, startColor, endColor, duration, layer);
			m_queuedActions.Add(action);
		}
		
		
		
		//USE THE FUNCTIONS IN PHANTOM SPRITE MANAGER TO CONTROL SPRITES, NOT THINGS
		//LIKE SWAPPING WITH THE ASSIGNMENT OPERATOR, BECAUSE THE SPRITE MANAGER FUNCTION
		//WILL POST-PROCESS THINGS LIKE QUEUES
		public void CreateFromTileMap(PhantomTileMap tileMap)
		{
			// The same set-up as the matching constructor, applied to an existing sprite. Queued
			// actions, transforms and position are kept.
			nullPointers();
			m_TileMap = tileMap;
			m_fWidth = tileMap.GetDrawWidth();
			m_fHeight = tileMap.GetDrawHeight();
			m_bVisible = true;
			m_iCurrentTile = 0;
			Init();
		}
		
		//USE THE FUNCTIONS IN PHANTOM SPRITE MANAGER TO CONTROL SPRITES, NOT THINGS
		//LIKE SWAPPING WITH THE ASSIGNMENT OPERATOR, BECAUSE THE SPRITE MANAGER FUNCTION
		//WILL POST-PROCESS THINGS LIKE QUEUES
		public void CreateFromPhantomTexture(PhantomTexture drawable)
		{
			nullPointers();
			m_PhantomTexture = drawable;
			m_fWidth = drawable.GetWidth();
			m_fHeight = drawable.GetHeight();
			m_bVisible = true;
			Init();
		}

		//USE THE FUNCTIONS IN PHANTOM SPRITE MANAGER TO CONTROL SPRITES, NOT THINGS
		//LIKE SWAPPING WITH THE ASSIGNMENT OPERATOR, BECAUSE THE SPRITE MANAGER FUNCTION
		//WILL POST-PROCESS THINGS LIKE QUEUES
		public void CreateFromAnimatingTileMap(AnimatingTileMap animatingSymbol)
		{
			nullPointers();
			m_AnimatingTilemap = animatingSymbol;
			m_fWidth = m_AnimatingTilemap.GetWidth();
			m_fHeight = m_AnimatingTilemap.GetHeight();
			m_bVisible = true;
			Init();
		}
		
		//USE THE FUNCTIONS IN PHANTOM SPRITE MANAGER TO CONTROL SPRITES, NOT THINGS
		//LIKE SWAPPING WITH THE ASSIGNMENT OPERATOR, BECAUSE THE SPRITE MANAGER FUNCTION
		//WILL POST-PROCESS THINGS LIKE QUEUES		
		public void CreateFromText(string text, PhantomFont font)
		{
			nullPointers();
			m_PhantomText = new PhantomText(font);
			m_PhantomText.SetText(text);
			m_PhantomText.Update();
			m_bVisible =  true;
			Init();
		}

		//USE THE FUNCTIONS IN PHANTOM SPRITE MANAGER TO CONTROL SPRITES, NOT THINGS
		//LIKE SWAPPING WITH THE ASSIGNMENT OPERATOR, BECAUSE THE SPRITE MANAGER FUNCTION
		//WILL POST-PROCESS THINGS LIKE QUEUES
		public void CreateFromText(string text, PhantomFont font, bool keepBetweenScenes)
		{
			nullPointers();
			m_PhantomText = new PhantomText(font);
			m_PhantomText.SetText(text);
			m_PhantomText.KeepGameObjectBetweenScenes();
			m_bVisible = true;
			Init();
		}

		//USE THE FUNCTIONS IN PHANTOM SPRITE MANAGER TO CONTROL SPRITES, NOT THINGS
		//LIKE SWAPPING WITH THE ASSIGNMENT OPERATOR, BECAUSE THE SPRITE MANAGER FUNCTION
		//WILL POST-PROCESS THINGS LIKE QUEUES
		public void CreateFromParticleSystem(PhantomParticleSystem pPhantomParticleSystem)
		{
			nullPointers();
			m_PhantomParticleSystem = pPhantomParticleSystem;
			m_bAffectParticlePosition = false;
			m_bVisible = true;
			Init();
		}
		
		//USE THE FUNCTIONS IN PHANTOM SPRITE MANAGER TO CONTROL SPRITES, NOT THINGS
		//LIKE SWAPPING WITH THE ASSIGNMENT OPERATOR, BECAUSE THE SPRITE MANAGER FUNCTION
		//WILL POST-PROCESS THINGS LIKE QUEUES
		public void CreateFromParticleSystem(PhantomParticleSystem pPhantomParticleSystem,
				bool affectParticlePosition)
		{
			nullPointers();
			m_PhantomParticleSystem = pPhantomParticleSystem;
			m_bAffectParticlePosition = affectParticlePosition;
			m_bVisible = true;
			Init();
		}

		//USE THE FUNCTIONS IN PHANTOM SPRITE MANAGER TO CONTROL SPRITES, NOT THINGS
		//LIKE SWAPPING WITH THE ASSIGNMENT OPERATOR, BECAUSE THE SPRITE MANAGER FUNCTION
		//WILL POST-PROCESS THINGS LIKE QUEUES
		public void CreateFromParticleSystem(NewPhantomParticleSystem pPhantomParticleSystem)
		{
			nullPointers();
			m_NewPhantomParticleSystem = pPhantomParticleSystem;
			m_bAffectParticlePosition = false;
			m_bVisible = true;
			Init();
		}
		
		//USE THE FUNCTIONS IN PHANTOM SPRITE MANAGER TO CONTROL SPRITES, NOT THINGS
		//LIKE SWAPPING WITH THE ASSIGNMENT OPERATOR, BECAUSE THE SPRITE MANAGER FUNCTION
		//WILL POST-PROCESS THINGS LIKE QUEUES
		public void CreateFromParticleSystem(NewPhantomParticleSystem pPhantomParticleSystem,
				bool affectParticlePosition)
		{
			nullPointers();
			m_NewPhantomParticleSystem = pPhantomParticleSystem;
			m_bAffectParticlePosition = affectParticlePosition;
			m_bVisible = true;
			Init();
		}
		
		//USE THE FUNCTIONS IN PHANTOM SPRITE MANAGER TO CONTROL SPRITES, NOT THINGS
		//LIKE SWAPPING WITH THE ASSIGNMENT OPERATOR, BECAUSE THE SPRITE MANAGER FUNCTION
		//WILL POST-PROCESS THINGS LIKE QUEUES
		public void CreateFromMovieClip(string filename, int loopCount, float fps, int screenWidth, int screenHeight)
		{
			// The sprite creates this movie clip itself, so nullPointers unloads it when the
			// sprite is re-created or its content is swapped.
			nullPointers();
			m_pMovieClip = new PhantomMovieTexture();
			m_pMovieClip.Init(filename, fps, screenWidth, screenHeight, true);
			m_pMovieClip.SetLoopCount(loopCount);
			m_bVisible = true;
			Init();
		}
		
		public AnimatingTileMap GetAnimatingTileMap()
		{
			return m_AnimatingTilemap;
		}
		
		/// <summary>
		/// Starts each animated source that is set. Of the two particle systems only one is
		/// started, the old one first.
		/// </summary>
		public void StartAnimation()
		{
			if (m_AnimatingTilemap != null)
			{
				m_AnimatingTilemap.StartAnimating();
			}
			
			if (m_PhantomParticleSystem != null)
			{
				m_PhantomParticleSystem.Start();
			}
			else if (m_NewPhantomParticleSystem != null)
			{
				m_NewPhantomParticleSystem.Start();
			}
			
			if (m_pMovieClip != null)
			{
				m_pMovieClip.Play(false);
			}
		}
		
		public void StopAnimation()
		{
			if (m_AnimatingTilemap != null)
			{
				m_AnimatingTilemap.StopAnimating();
			}
			
			if (m_PhantomParticleSystem != null)
			{
				m_PhantomParticleSystem.Stop();
			}
			else if (m_NewPhantomParticleSystem != null)
			{
				m_NewPhantomParticleSystem.Stop();
			}
			
			if (m_pMovieClip != null)
			{
				m_pMovieClip.Stop();
			}
		}

		/// <summary>
		/// Removes the live particles of whichever particle system is set, the old one first.
		/// </summary>
		public void KillParticles()
		{
			if(m_PhantomParticleSystem != null)
			{
				m_PhantomParticleSystem.KillAll();
			}
			else if (m_NewPhantomParticleSystem != null)
			{
				m_NewPhantomParticleSystem.KillAll();
			}
		}

		public void UnloadParticles()
		{
			if(m_PhantomParticleSystem != null)
			{
				m_PhantomParticleSystem.Unload();
			}
			else if (m_NewPhantomParticleSystem != null)
			{
				m_NewPhantomParticleSystem.Unload();
			}
		}

		public AnimatingAEComposition GetAEComp()
		{
			// Null unless the animating tile map is an AnimatingAEComposition.
			return m_AnimatingTilemap as AnimatingAEComposition;
		}

		public NewPhantomParticleSystem GetParticleSystem()
		{
			return m_NewPhantomParticleSystem;
		}
		
		/// <summary>
		/// Builds a new sprite that shares the texture, tile map, text, old particle system and
		/// movie clip. It gets its own clones of the animating tile map and the new particle
		/// system, so their frames and particles advance separately. Position, base transform and
		/// queued actions are not carried over, and Init resets blur and cross-fade state.
		/// </summary>
		public PhantomSprite Clone()
		{
			PhantomSprite toReturn = new PhantomSprite();
			toReturn.nullPointers();
			toReturn.m_PhantomTexture = m_PhantomTexture;
			toReturn.m_TileMap = m_TileMap;
			toReturn.m_PhantomText = m_PhantomText;
			
			if (m_NewPhantomParticleSystem != null)
			{
				toReturn.m_NewPhantomParticleSystem = m_NewPhantomParticleSystem.Clone();
			}
			
			if (m_AnimatingTilemap != null)
			{
				toReturn.m_AnimatingTilemap = m_AnimatingTilemap.Clone();
			}
			
			toReturn.m_bVisible = m_bVisible;
			toReturn.m_pMovieClip = m_pMovieClip;
			toReturn.m_PhantomParticleSystem = m_PhantomParticleSystem;
			toReturn.m_fWidth = m_fWidth;
			toReturn.m_fHeight = m_fHeight;
			toReturn.m_bAffectParticlePosition = m_bAffectParticlePosition;
			toReturn.m_RenderTransform = m_RenderTransform;
			toReturn.m_ModifierRenderTransform = m_ModifierRenderTransform;
			toReturn.Init();
			return toReturn;
		}
		
		public void CopyFrom(PhantomSprite sprite_ToCopyFrom)
		{
			// Takes over every content reference without cloning, so both sprites drive the same
			// animating tile map and particle system. nullPointers runs first, so this sprite's
			// own movie clip is unloaded before the other sprite's clip is adopted.
			nullPointers();
			m_PhantomTexture = sprite_ToCopyFrom.m_PhantomTexture;
			m_TileMap = sprite_ToCopyFrom.m_TileMap;
			m_PhantomText = sprite_ToCopyFrom.m_PhantomText;
			m_NewPhantomParticleSystem = sprite_ToCopyFrom.m_NewPhantomParticleSystem;
			m_AnimatingTilemap = sprite_ToCopyFrom.m_AnimatingTilemap;
			m_bVisible = sprite_ToCopyFrom.m_bVisible;
			m_pMovieClip = sprite_ToCopyFrom.m_pMovieClip;
			m_PhantomParticleSystem = sprite_ToCopyFrom.m_PhantomParticleSystem;
			m_fWidth = sprite_ToCopyFrom.m_fWidth;
			m_fHeight = sprite_ToCopyFrom.m_fHeight;
			m_bAffectParticlePosition = sprite_ToCopyFrom.m_bAffectParticlePosition;
			m_RenderTransform = sprite_ToCopyFrom.m_RenderTransform;
			m_ModifierRenderTransform = sprite_ToCopyFrom.m_ModifierRenderTransform;
			Init();
		}

		#region ITransformable Interface

		/// <summary>
		/// Setting MidPosition goes through SetMidPosition, so the base and current point move
		/// together and text is re-anchored.
		/// </summary>
		public PhantomPoint MidPosition 
		{
			get { return GetMidPosition();  }
			set { SetMidPosition(value); }
		}

		public float Rotation
		{
			get { return GetRotation(); }
			set { SetRotation(value);   }
		}

		/// <summary>
		/// The scale setters write both transforms, as the Set* methods do.
		/// </summary>
		public float Scale
		{
			get { return GetScale(); }
			set { SetScale(value);   }
		}
		public float XScale
		{
			get { return GetXScale(); }
			set { SetXScale(value);   }
		}
		public float YScale
		{
			get { return GetYScale(); }
			set { SetYScale(value);   }
		}

		#endregion
	}
}
