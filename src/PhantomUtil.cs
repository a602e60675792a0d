/*
 * Holds shared helpers for Unity code built on the Phantom point, rect, texture and colour types:
 * a typewriter text wrapper, per-frame mouse and keyboard state, point-in-shape tests, mapping the
 * mouse to normalised coordinates, rectangle interpolation, and formatting for money and credit
 * strings. PhantomTypedText drives a PhantomWordWrapText one character at a time and times itself
 * with PhantomUtil.PhantomGetTimeMS. SetInputInformation copies input from Unity into
 * PhantomUtil's static fields, and the values stay there until ResetInputData clears the per-frame
 * parts, so each frame calls the first, then does its reads, then calls the second. The
 * rectangle-scaling helpers build on the three Interpolate methods. The credit abbreviation
 * expects the comma-grouped text that GetFormattedCreditsString produces.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Plain holder for three corners. The constructor and Init assign the same fields, so Init can
	/// refill an existing triangle. IsPointInTriangle reads the corners in the order a, b, c.
	/// </summary>
	public struct PhantomTriangle
	{
		public PhantomPoint a, b, c;

		public PhantomTriangle(PhantomPoint newA, PhantomPoint newB, PhantomPoint newC)
		{
			a = newA;
			b = newB;
			c = newC;
		}

		public void Init(PhantomPoint newA, PhantomPoint newB, PhantomPoint newC)
		{
			a = newA;
			b = newB;
			c = newC;
		}
	}
};

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Typewriter wrapper around a PhantomWordWrapText. SetTextToType stores the target string and
	/// StartTyping clears the shown text. After that, each Update appends at most one more
	/// character once the per-character interval in milliseconds has passed. Most other methods
	/// forward straight to the wrapped sprite.
	/// </summary>
	public class PhantomTypedText
	{
		
		//-------------------------------------------------------
		public PhantomTypedText(PhantomFont font, PhantomRect textRect)
		{
			textSprite = new PhantomWordWrapText(font, textRect);
			textToType = string.Empty;
			textIndex = 0;
			typingText = false;
			// Default of 500 ms per character until StartTyping supplies a speed.
			updateThreshold = 500;
			TextDelay = 0f;
			handledDelay = false;
		}
		//-------------------------------------------------------
		public void ShowAllText()
		{
			// Ends the effect early: shows the whole target and stops typing, so ActionsComplete
			// can become true once the sprite's own actions finish.
			textSprite.SetText(textToType);
			typingText = false;
		}
		//-------------------------------------------------------
		public void SetFadeLevel(float fadeLevel)
		{
			textSprite.SetFadeLevel(fadeLevel);
		}
		//-------------------------------------------------------
		public void Draw()
		{
			textSprite.Draw();
		}
		//-------------------------------------------------------
		public void Update()
		{
			// Timing is in milliseconds from PhantomGetTimeMS, the same unit as updateThreshold
			// and TextDelay.
			float nowTime = PhantomUtil.PhantomGetTimeMS();

			// Update the ActionStack
			textSprite.Update();

			if(typingText)
			{
				if(handledDelay == false)
				{
					// The first Update after StartTyping pushes the timer forward by the delay, so
					// the first character appears after delay + speed ms. Example: with speed 50
					// and delay 1000, a first Update at t=0 sets lastUpdateTime to 1000. The 'H'
					// of "Hi" then appears on the first Update after t=1050, and the 'i' 50 ms
					// later.
					lastUpdateTime = nowTime + TextDelay;
					handledDelay = true;
				}
				else if(nowTime > lastUpdateTime + updateThreshold)
				{
					// Only one character is appended per Update even if several intervals have
					// passed, so typing never runs faster than one character per frame. textIndex
					// is both the count typed so far and the index of the next character in
					// textToType.
					textSprite.SetText(textSprite.GetText() + textToType[textIndex]);
					lastUpdateTime = nowTime;
					textIndex += 1;
				}

				// Completion is detected by comparing the shown text with the target. An empty
				// target therefore ends typing on the first Update without indexing into it.
				if(textSprite.GetText().Equals(textToType))
				{
					typingText = false;
				}
			}
		}
		//-------------------------------------------------------
		public void StartTyping(float speed, float delay)
		{
			// This does not set the target, so SetTextToType must be called before typing starts.
			// The delay goes both to the sprite, as a queued dummy action, and to TextDelay, which
			// Update uses for its own timing.
			typingText = true;
			textSprite.SetText(string.Empty);
			textSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), delay);
			handledDelay = false;
			TextDelay = delay;
			updateThreshold = speed;
			textIndex = 0;
		}
		//-------------------------------------------------------
		public void StartTyping(float speed)
		{
			StartTyping(speed, 0);
		}
		//-------------------------------------------------------
		public bool ActionsComplete()
		{
			// True only when the wrapped sprite reports its actions complete and no typing is in
			// progress.
			return textSprite.ActionsComplete() &&
					!typingText;
		}
		//-------------------------------------------------------
		public void SetScale(float scale)
		{
			textSprite.SetScale(scale);
		}
		//-------------------------------------------------------
		public void SetLineHeight(int height)
		{
			textSprite.SetLineHeight(height);
		}
		//-------------------------------------------------------
		public void SetTextOrientation(int val)
		{
			textSprite.SetTextOrientation(val);
		}
		//-------------------------------------------------------
		public void SetText(string text)
		{
			textSprite.SetText(text);
		}
		//-------------------------------------------------------
		public void SetTextToType(string text)
		{
			textToType = text;
		}
		//-------------------------------------------------------
		public void SetColor(PhantomColor color)
		{
			textSprite.SetColor(color);
		}
		//-------------------------------------------------------
		public void SetVisible(bool visible)
		{
			textSprite.SetVisible(visible);
		}
		//-------------------------------------------------------
		public void ClearActionsQueue()
		{
			textSprite.ClearActionsQueue();
		}
		//-------------------------------------------------------
		public PhantomRect GetRect()
		{
			return textSprite.getRect();
		}
		//-------------------------------------------------------
		public void SetPosition(float x, float y)
		{
			// Moves the top-left corner and keeps the current width and height.
			textSprite.setRect(new PhantomRect(x, y, textSprite.getRect().w, textSprite.getRect().h));
		}
		//-------------------------------------------------------
		// Data
		protected PhantomWordWrapText textSprite;
		protected string textToType;
		protected bool typingText;
		/// <summary>
		/// Count of characters already appended; also the index of the next one to append.
		/// </summary>
		protected int textIndex;
		/// <summary>
		/// Milliseconds between characters, taken from the speed given to StartTyping.
		/// </summary>
		protected float updateThreshold;
		/// <summary>
		/// Time in ms of the last appended character. Before the first character it holds the
		/// moment the delay ends.
		/// </summary>
		protected float lastUpdateTime;
		protected float TextDelay;
		/// <summary>
		/// False until the first Update after StartTyping has applied TextDelay.
		/// </summary>
		protected bool handledDelay;
		//-------------------------------------------------------
	};
};

namespace RENNOTIA.Foundation
{
  /// <summary>
  /// Every member apart from the empty constructor is static. The class holds global input state,
  /// mouse-mapping adjustments and a time offset shared by all callers.
  /// </summary>
  public class PhantomUtil
  {
    public PhantomUtil()
    {
    }
    
    /// <summary>
    /// 999 means "no key". SetInputInformation only stores codes below 256, so the marker cannot
    /// clash with a real key.
    /// </summary>
    private static uint keyCodeReleased = 999;
    private static uint keyCodeIsDown = 999;
    
    /// <summary>
    /// Seconds subtracted from Time.time by PhantomGetTimeMS, so the millisecond clock can be
    /// rebased.
    /// </summary>
    public static float timeOffset;

    //Positive values shift mouse coordinates UP. 
    public static float fGlobalMouseYOffset = 0.0f;
    //Positive values shift mouse coordinates RIGHT.    
    public static float fGlobalMouseXOffset = 0.0f;

    //Positive values shirnks scale
    public static float fGlobalMouseYScale = 1.0f;
    //Positive values shirnks scale
    public static float fGlobalMouseXScale = 1.0f;

    //Used for rect to rect collision
    public static bool IsPointInRect(PhantomPoint p, PhantomRect r)
    {
      // Points on an edge count as inside. If w or h is negative, no point passes.
      if( p.x >= r.x &&
          p.y >= r.y &&
          p.x <= r.x + r.w &&
          p.y <= r.y + r.h)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Per-frame click and release flags, plus a held flag. ResetInputData clears the click and
    /// release flags; only a release clears the held flag.
    /// </summary>
    private static bool bMouseButtonIsUp = false;
    private static bool bMouseButtonClickedThisFrame = false;
    private static bool bMouseButtonIsDown = false;
    
    //Mouse specific
    public static void SetMouseButtonIsUp()
    {
      // A release clears the held flag and also any click recorded in the same frame.
      bMouseButtonIsUp = true;
      bMouseButtonClickedThisFrame = false;
      bMouseButtonIsDown = false;
    }
    
    public static void SetMouseButtonIsDown()
    {
      bMouseButtonClickedThisFrame = true;
      bMouseButtonIsDown = true;
      bMouseButtonIsUp = false;
    }
    
    //Keyboard specific
    public static void SetKeyReleased(uint keyCode)
    {
      // A release clears the held key code even if that code belonged to a different key. The same
      // scan in SetInputInformation may set it again if another key is still held.
      keyCodeReleased = keyCode;
      keyCodeIsDown = 999; 
    }
    
    public static void SetKeyPressed(uint keyCode)
    {
      // Later calls overwrite earlier ones, so with several keys held the scan leaves the highest
      // code.
      keyCodeIsDown = keyCode;
    }
    
    public static uint GetKeyPressed(uint keyCode)
    { 
      // Returns the stored held code, or 999 for none. The argument plays no part, so callers
      // compare the result with the key they want.
      return keyCodeIsDown;  
    }
    
    public static uint GetKeyReleased()
    {
      return keyCodeReleased;
    }
    
    public static void ResetInputData()
    {
      // Clears the one-frame click and release data. The held mouse flag and held key code stay
      // until a release arrives. Call this once per frame after all reads, or a single click is
      // seen again on later frames.
      bMouseButtonClickedThisFrame = false;
		bMouseButtonIsUp = false;
		keyCodeReleased = 999;
    }
    
    //Used for buttons to show buttons being pressed down
    public static bool IsMouseButtonBeingHeld()
    {
      return bMouseButtonIsDown;
    }
    
    //Used for actual clicks
    public static bool IsMouseButtonDown()
    {
      return bMouseButtonClickedThisFrame;
    }
    
    //Used for actual clicks
    public static bool IsMouseButtonUp()
    {
      return bMouseButtonIsUp;
    }
    
    public static void SetInputInformation()
    {
      // Up is checked before down, so if both happen in one frame the button ends up both clicked
      // and held.
      if(Input.GetMouseButtonUp(0))
      {
        SetMouseButtonIsUp();      
      }

      if(Input.GetMouseButtonDown(0))
      {
        SetMouseButtonIsDown();      
      }

      // Scans key codes 0–255 by casting them to Unity's KeyCode. Codes above that range, such as
      // mouse and joystick buttons, are not scanned.
      for(uint i = 0; i < 256; i++)
      {
        if(Input.GetKeyUp((KeyCode) i))
        {
          SetKeyReleased(i);
        }

        if(Input.GetKey((KeyCode) i))
        {
          SetKeyPressed(i);
        }
      }
    }
    
    /// <summary>
    /// Copies the uvRect sub-area of the source texture into TextureReturned, resizes that texture
    /// to match, and returns the same object. uvRect is given in fractions from 0 to 1 with y
    /// measured from the top, so y is flipped for Unity's bottom-up GetPixels, which also needs a
    /// readable source. Example: a 512×512 source with uvRect (0.25, 0.5, 0.5, 0.25) gives a
    /// 256×128 copy read from x=128, y=(1−0.5−0.25)×512=128.
    /// </summary>
    public static Texture2D GetTexture2DFromPhantomTexture(PhantomTexture textureToConvert, Texture2D TextureReturned)
    {
      Vector2 textureSize = new Vector2(textureToConvert.texture.width, textureToConvert.texture.height);
      
      //resize the sampled size
      TextureReturned.Resize((int) (textureSize.x * textureToConvert.uvRect.w), (int) (textureSize.y * textureToConvert.uvRect.h));
      // copy the sampled pixels
      Color[] pixels = textureToConvert.texture.GetPixels((int) (textureSize.x * textureToConvert.uvRect.x),      //x
                                                          (int) ((1.0f - textureToConvert.uvRect.y - textureToConvert.uvRect.h) * textureSize.y), //y
                                                          (int) (textureToConvert.uvRect.w * textureSize.x),      //width
                                                          (int) (textureToConvert.uvRect.h * textureSize.y));    //height
      TextureReturned.SetPixels(pixels);
      TextureReturned.Apply();

      return TextureReturned;
    }
    
    public static bool IsPointInCircle(PhantomPoint pCircleCenter, float fCircleRadius, PhantomPoint pCandidatePoint)
    {
      // Both points are scaled into a 1024×768 space before the test, so fCircleRadius is measured
      // in those units. Example: centre (0.5, 0.5) and point (0.6, 0.5) give dx 102.4 and a
      // squared distance of 10485.76. Radius 100 (squared 10000) excludes the point, while radius
      // 103 (squared 10609) includes it. A point exactly on the circle counts as inside.
      pCircleCenter.x *= 1024.0f;
      pCircleCenter.y *= 768.0f;
      
      pCandidatePoint.x *= 1024.0f;
      pCandidatePoint.y *= 768.0f;

      float radius2 = (pCandidatePoint.x - pCircleCenter.x)
                      *(pCandidatePoint.x - pCircleCenter.x) 
                      +(pCandidatePoint.y - pCircleCenter.y)
                      *(pCandidatePoint.y - pCircleCenter.y);
      
      float fRadiusSquared = fCircleRadius * fCircleRadius;
      
      if(radius2 <= fRadiusSquared)
      {
        return true;
      }
      else
      {
        return false;
      }
    }
	
    public static int Phantom_Min(int a, int b)
    {
		return (a < b) ? a : b;
    }

    public static int Phantom_Max(int a, int b)
    {
		return (a > b) ? a : b;
    }

    public static bool IsPointInTriangle(PhantomPoint pointToTest, PhantomTriangle triangle)
    {
      // Each Sign call tells which side of one edge the point lies on. The point is inside when
      // all three results agree, which works for either winding order of a, b, c.
      bool b1 = Sign(pointToTest, triangle.a, triangle.b) < 0.0f;
      bool b2 = Sign(pointToTest, triangle.b, triangle.c) < 0.0f;
      bool b3 = Sign(pointToTest, triangle.c, triangle.a) < 0.0f;

      return((b1 == b2) && (b2 == b3));
    }

    private static float Sign(PhantomPoint p1, PhantomPoint p2, PhantomPoint p3)
    {
      // Cross product of (p1−p3) and (p2−p3). It is positive on one side of the line through p2
      // and p3, negative on the other, and zero on the line.
      return (p1.x - p3.x) * (p2.y - p3.y) - (p2.x - p3.x) * (p1.y - p3.y);
    }

    public static PhantomPoint GetCurrentMouseCoord()
    {
      float aspectRatio;
      // Maps Unity's mouse position, in pixels with the origin at the bottom-left, to coordinates
      // with y = 0 at the top. Under FILL_SCREEN the screen's own aspect ratio is used; otherwise
      // the one DrawUtils reports.
      if( DrawUtils.GetStretchMode() == StretchMode.FILL_SCREEN )
      {
        aspectRatio = ((float)Screen.width / (float)Screen.height);
      }
      else
      {
        aspectRatio = DrawUtils.GetAspectRatio();
      }
      
      // height holds Screen.height × aspectRatio, the pixel width of the aspect-fitted area, and
      // xOffset is its side margin. x first spans 0 to aspectRatio, so fGlobalMouseXOffset is in
      // those units, and x is divided back to 0..1 afterwards. Example: a 1920×1080 screen in
      // FILL_SCREEN with the mouse at (960, 270) gives aspect 1.778 and offset 0. x starts at
      // 0.889 and ends at 0.5, and y is 1−0.25=0.75.
      float height = Screen.height * aspectRatio;
      float xOffset = (Screen.width - height)/2.0f;
      PhantomPoint point = new PhantomPoint((Input.mousePosition.x - xOffset) * (aspectRatio / height), 1.0f - Input.mousePosition.y / Screen.height);
      point.y += fGlobalMouseYOffset;
      point.x += fGlobalMouseXOffset;

      point.x *= fGlobalMouseXScale;
      point.y *= fGlobalMouseYScale;
	point.x = point.x / aspectRatio;
      // When a draw region is set, the point is re-expressed relative to that region, so the
      // region's edges map to 0 and 1.
      if (DrawUtils.IsDrawRegionSet())
      {
        PhantomRect region = DrawUtils.GetDrawRegionRect();
        point.x = (point.x - region.x) / region.w;
        point.y = (point.y - region.y) / region.h;
      }
      return point;
    }
    
    /**
      WARNING: unity only
        Gets the current time in milliseconds
    */
    public static float PhantomGetTimeMS()
    {
      // Time.time is in seconds since startup. Example: Time.time 12.5 with timeOffset 2 gives
      // 10500 ms.
      float timeSinceStartInMS = (Time.time - timeOffset) * 1000.0f;
      return timeSinceStartInMS;
    }
    
    public static Color GetUnityColorFromPhantomColor(PhantomColor c)
    {
      return new Color(c.r, c.g, c.b, c.a);
    }
    
    /// <summary>
    /// Returns a straight line from y1 to y2 with a bump added. The bump is 0 at interp 0 and 1 and
    /// reaches height at 0.5; interp is clamped to 0..1 first. Example: y1 0, y2 10, height 5 gives
    /// 0 at interp 0, 5+5=10 at 0.5, and 10 at 1.
    /// </summary>
    public static float SkewedParabola(float y1, float y2, float height, float interp)
    {
      if( interp < 0.0f )
      {
        interp = 0.0f;
      }
      else if( interp > 1.0f )
      {
        interp = 1.0f;
      }

      return height*( -Mathf.Pow(2.0f * (interp - 0.5f), 2.0f ) +1.0f) + interp*(y2-y1) + y1;
    }
    
    public static PhantomRect CreateRectFromCenterCoord(float centerX, float centerY, float width, float height)
    {
      // The result's x and y are the top-left corner, half the size up and to the left of the
      // centre.
      return new PhantomRect((centerX - width/2.0f), (centerY - height/2.0f), width, height);
    }
    
    public static PhantomRect CreateRectFromCenterCoord(PhantomPoint midPoint, float width, float height)
    {
      return CreateRectFromCenterCoord(midPoint.x, midPoint.y, width, height);
    }
    
    public static Rect CreateRectForGUI(float x, float y, float w, float h)
    {
      // y and h scale by the screen height. x and w scale by 1280×(height/720), the width of a
      // 16:9 area of that height, and x is centred by subtracting half of that area's overflow.
      // Example: a 1024×768 screen gives a width of 1365.33 and an offset of 170.67, so x 0.5
      // lands on pixel 512.
      float height = 1280.0f * (Screen.height / 720.0f); //720.0f is the height of the screen we developed this game at
      float xOffset = (height - Screen.width)/2.0f;
      return new Rect(x * height - xOffset, y * Screen.height,
                      w * height, h * Screen.height);
    }
    
    //########################################################   
    //The code below is used to help find coordinates and assits in AABB collision
    
    /**
      press the arrow keys to move a particular sprite so we find it's true coordinates.  
      Pressing SHIFT while clicking the arrow keys moves the sprite further.  
    */
    public static void MoveSpriteDevHelper(PhantomSprite sprite)
    {
      PhantomPoint spriteCoords = sprite.GetMidPosition();
      // Meant to be called every frame. GetKeyDown moves the sprite once per press, by 0.01, or
      // 0.1 with Shift. The else-if chain handles only one arrow per frame, and Up lowers y. The
      // sprite is forced fully opaque on every call.
      sprite.SetFadeLevel(1.0f);

      bool bDidChange = false;
      float nudgeAmount = 0.01f;
      float multiplier = 1.0f;
      if(Input.GetKey(KeyCode.LeftShift)
         || Input.GetKey(KeyCode.RightShift))
      {
        multiplier = 10.0f;
      }

      if(Input.GetKeyDown(KeyCode.UpArrow))
      {
        spriteCoords.y -= nudgeAmount * multiplier;
        bDidChange = true;
      }
      else if(Input.GetKeyDown(KeyCode.DownArrow))
      {
        spriteCoords.y += nudgeAmount * multiplier;
        bDidChange = true;
      }
      else if(Input.GetKeyDown(KeyCode.LeftArrow))
      {
        spriteCoords.x -= nudgeAmount * multiplier;
        bDidChange = true;
      }
      else if(Input.GetKeyDown(KeyCode.RightArrow))
      {
        spriteCoords.x += nudgeAmount * multiplier;
        bDidChange = true;
      }

      if(bDidChange)
      {
        sprite.SetMidPosition(spriteCoords);
        // Logs the new centre so it can be copied into code.
        PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "sprite coords = " + sprite.GetMidPosition().x + ":" + sprite.GetMidPosition().y);
      }
    }
    
    /**
      press the WASD keys to move a particular subregion and the arrow keys to change its size
      Pressing SHIFT while clicking the keys moves the subregion further.  
      Pressing the CTRL key allows for more finer adjustments.
    */
    public static void SubRegionHelper(ref PhantomRect subregionRect)
    {
      float nudgeAmount = 0.01f;
      float multiplier = 1.0f;
      bool bDidChange = false;

      // Shift takes priority over Ctrl: a press moves 0.1 with Shift, 0.001 with Ctrl and 0.01
      // otherwise. WASD move the rect and the arrows resize it: Up shrinks the height and Right
      // widens it. Only one key is handled per frame.
      if(Input.GetKey(KeyCode.LeftShift)
         || Input.GetKey(KeyCode.RightShift))
      {
        multiplier = 10.0f;
      }
      else if(Input.GetKey(KeyCode.LeftControl)
               || Input.GetKey(KeyCode.RightControl))
      {
        multiplier = 0.1f;
      }

      if(Input.GetKeyDown(KeyCode.W))//up
      {
        subregionRect.y -= nudgeAmount * multiplier;
        bDidChange      = true;
      }
      else if(Input.GetKeyDown(KeyCode.S))//down
      {
        subregionRect.y += nudgeAmount * multiplier;
        bDidChange      = true;
      }
      else if(Input.GetKeyDown(KeyCode.A))//left
      {
        subregionRect.x -= nudgeAmount * multiplier;
        bDidChange      = true;
      }
      else if(Input.GetKeyDown(KeyCode.D))//right
      {
        subregionRect.x += nudgeAmount * multiplier;
        bDidChange      = true;
      }
      else if(Input.GetKeyDown(KeyCode.UpArrow))
      {
        subregionRect.h -= nudgeAmount * multiplier;
        bDidChange      = true;
      }
      else if(Input.GetKeyDown(KeyCode.DownArrow))
      {
        subregionRect.h += nudgeAmount * multiplier;
        bDidChange      = true;
      }
      else if(Input.GetKeyDown(KeyCode.LeftArrow))
      {
        subregionRect.w -= nudgeAmount * multiplier;
        bDidChange      = true;
      }
      else if(Input.GetKeyDown(KeyCode.RightArrow))
      {
        subregionRect.w += nudgeAmount * multiplier;
        bDidChange      = true;
      }

      if(bDidChange)
      {
        // Logs the rect as a ready-to-paste constructor line. The caller's rect has already
        // changed through the ref parameter.
        PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "XSubregionRect = new PhantomRect(" + subregionRect.x + "f, " + subregionRect.y + "f, " + subregionRect.w + "f, " + subregionRect.h + "f);");
      }
    }
    
    public static PhantomPoint InterpolatePointsGlobally(PhantomPoint pPoint_Max, PhantomPoint pPoint_Min, float fInterpScale)
    {
      // Linear interpolation: scale 0 gives pPoint_Min, 1 gives pPoint_Max, and values outside
      // 0..1 extrapolate. Example: Min (0,0), Max (10,20) and scale 0.25 give (2.5, 5).
      return new PhantomPoint(pPoint_Min.x + (pPoint_Max.x-pPoint_Min.x) * fInterpScale, 
                              pPoint_Min.y + (pPoint_Max.y-pPoint_Min.y) * fInterpScale);
    }
    
    public static PhantomPoint InterpolatePointsHorizontally(PhantomPoint pPoint_Max, PhantomPoint pPoint_Min, float fInterpXScale)
    {
      // Only x is interpolated; y comes from pPoint_Max.
      return new PhantomPoint(pPoint_Min.x + (pPoint_Max.x-pPoint_Min.x) * fInterpXScale, 
                              pPoint_Max.y);
    }
    
    public static PhantomPoint InterpolatePointsVertically(PhantomPoint pPoint_Max, PhantomPoint pPoint_Min, float fInterpYScale)
    {
      // Only y is interpolated; x comes from pPoint_Max.
      return new PhantomPoint(pPoint_Max.x, 
                              pPoint_Min.y + (pPoint_Max.y-pPoint_Min.y) * fInterpYScale);
    }
    
    /**
      Interpolates a rectangle based on a common anchor point (point_Min).  This means all points of the Rectangle move and away from a chosen location
    */
    public static PhantomRect GetGlobalScaledRect(PhantomRect pRect_Max, PhantomPoint pPoint_Min, float fDesiredScale)
    {
      PhantomRect pScaledRectangle;

      // Both corners move by the same scale toward the same centre, so the width and height come
      // out as fDesiredScale times the originals. Example: rect (0,0,1,1), anchor (0,0) and scale
      // 0.5 move the centre from (0.5,0.5) to (0.25,0.25) and the corners to (0.125,0.125) and
      // (0.625,0.625). The result is (0,0,0.5,0.5), the rect shrunk toward the anchor.
      PhantomPoint pTopLeftCoord = new PhantomPoint(pRect_Max.x, pRect_Max.y);
      PhantomPoint pBottomRightCoord = new PhantomPoint(pRect_Max.x + pRect_Max.w, pRect_Max.y + pRect_Max.h);

      // The centre moves from the anchor toward the full rectangle's centre, and the corners then
      // move toward that centre by the same scale. Both the resulting width and height are used.
      PhantomPoint newCenterCoord = InterpolatePointsGlobally(pRect_Max.Center(), pPoint_Min, fDesiredScale);

      pTopLeftCoord = InterpolatePointsGlobally(pTopLeftCoord, newCenterCoord, fDesiredScale);
      pBottomRightCoord = InterpolatePointsGlobally(pBottomRightCoord, newCenterCoord, fDesiredScale);
      
      pScaledRectangle = CreateRectFromCenterCoord(newCenterCoord.x, newCenterCoord.y, (pBottomRightCoord.x - pTopLeftCoord.x), (pBottomRightCoord.y - pTopLeftCoord.y));
      return pScaledRectangle;
    }

    /// <summary>
    /// Scales horizontally only. The left edge is interpolated between the anchor's x and the
    /// rect's x, the width is scaled, and the top edge and height are kept. Example: rect
    /// (0.2,0.3,0.4,0.1), anchor (0,0) and scale 0.5 give (0.1,0.3,0.2,0.1).
    /// </summary>
    public static PhantomRect GetXScaledRect(PhantomRect pRect_Max, PhantomPoint pPoint_Min, float fDesiredXScale)
    {
      PhantomRect pScaledRectangle;

      PhantomPoint pTopLeftCoord = new PhantomPoint(pRect_Max.x, pRect_Max.y);
      PhantomPoint newCoord = InterpolatePointsHorizontally(pTopLeftCoord, pPoint_Min, fDesiredXScale);
      float newWidth = fDesiredXScale * pRect_Max.w;
      
      pScaledRectangle = new PhantomRect(newCoord.x, newCoord.y, newWidth, pRect_Max.h);
      return pScaledRectangle;
    }

    /// <summary>
    /// Vertical counterpart of GetXScaledRect: the top edge is interpolated toward the anchor's y,
    /// the height is scaled, and x and the width are kept.
    /// </summary>
    public static PhantomRect GetYScaledRect(PhantomRect pRect_Max, PhantomPoint pPoint_Min, float fDesiredYScale)
    {
      PhantomRect pScaledRectangle;

      PhantomPoint pTopLeftCoord = new PhantomPoint(pRect_Max.x, pRect_Max.y);
      PhantomPoint newCoord = InterpolatePointsVertically(pTopLeftCoord, pPoint_Min, fDesiredYScale);
	  float newHeight = fDesiredYScale * pRect_Max.h;
      
      pScaledRectangle = new PhantomRect(newCoord.x, newCoord.y, pRect_Max.w, newHeight);
      return pScaledRectangle; 
    }

    public static float GetDistanceBetweenTwoPoints(PhantomPoint p1, PhantomPoint p2)
    {
      return Vector2.Distance(new Vector2(p1.x, p1.y), new Vector2(p2.x, p2.y));
    }

    public static string GetAbbreviatedMoneyStringFromPennies(long number, bool truncate, bool showDecimal = true, int significantDigitsAfterDecimal = 1)
    { 
        // With truncate, the value is comma-grouped and then shortened to at most three characters
        // with up to one decimal. Example: 1234567 becomes "1,234,567", then "1M". Without
        // truncate, only the grouped string is returned.
        if(truncate)
        {
            return AbbreviatedCredits(GetFormattedCreditsString(number), 3, 1);
        }
        else
        {
            return GetFormattedCreditsString(number);
        }
    }
		
    public static string GetFormattedFromCents(long amount, bool bShowCommas, bool bShowMoney, bool bShowCents)
    {
        string FormattedBaseString      = "G";
        string FormattedDollarsString   = string.Empty;
        string FormattedCentsString     = string.Empty;
        
        // % and / split the amount into dollars and cents. Example: 123456 with every flag on
        // gives "$1,234.56", and 5 cents is padded to ".05". "G" prints the plain integer, and
        // "N0" adds the current culture's group separators.
        long cents = amount % 100;
        amount /= 100;
        
        if(bShowMoney)
        {
            FormattedDollarsString = "$";
        }

        if(bShowCommas)
        {
            FormattedBaseString = "N0";
        }

        if(bShowCents)
        {
            FormattedCentsString = ".";
            if(cents < 10)
            {
                FormattedCentsString += "0";
            }

            FormattedCentsString += cents.ToString();
        }

        return FormattedDollarsString + amount.ToString(FormattedBaseString) + FormattedCentsString;
    }
    
    public static string GetFormattedCreditsString(int ivalue)
    {
        string returnString = ivalue.ToString();
        int    countOfInserts = 0;
        int    buffer = 0;

        if(ivalue < 0)
        {
            buffer = 1;
        }
        
        // Commas go in from the right after every third digit. Inserting at i, to the left of the
        // digits already passed, keeps the remaining indices valid. Example: "1234567" gets commas
        // at index 4 and then at index 1, giving "1,234,567". For negative values, buffer stops
        // the loop before the minus sign, so "-123" gets no comma and "-1234" becomes "-1,234".
        for(int i = returnString.Length; i>buffer; i--)
        {
            if((countOfInserts > 0) && (countOfInserts % 3 == 0))
            {
                returnString = returnString.Insert(i, ",");
            }
            countOfInserts++;
        }
        
        return returnString;
    }
    
    public static string GetFormattedCreditsString(long lvalue)
    {
        string returnString = lvalue.ToString();
        int countOfInserts = 0;
        int buffer = 0;

        if(lvalue < 0)
        {
            buffer = 1;
        }

        // Same grouping as the int overload, applied to long values.
        for(int i = returnString.Length; i>buffer; i--)
        {
            if((countOfInserts > 0) && (countOfInserts % 3 == 0))
            {
                returnString = returnString.Insert(i, ",");
            }
            countOfInserts++;
        }
        
        return returnString;
    }
    
    public static string AbbreviatedCredits(string credits, int maxSizeInCharacters, int maxTrailingDecimals)
    {
        // Expects comma-grouped text like GetFormattedCreditsString's output. Strings already
        // within maxSizeInCharacters are returned unchanged.
        if(credits.Length <= maxSizeInCharacters)
        {
            return credits;
        }
        
        string creditsBeforeDecimals    = string.Empty;
        string decimals                 = string.Empty;
        string unitChar                 = string.Empty;
        
        // The comma count sets the unit: one comma gives "k", two or more give "M".
        int countOfComma                = credits.Length - credits.Replace(",", string.Empty).Length;
        
        if(countOfComma >= 2)
        {
            unitChar = "M";
        }
        else if (countOfComma == 1)
        {
            unitChar = "k";
        }
        
        int creditIndex = 0;
        //to set the index to the proper spot for the 'k'
        if (countOfComma > 2 && credits.Length >= 8)
        {
            creditIndex = credits.Length - 8;
        }
        
        // If there is no comma, there is nothing to abbreviate, so the string is returned as is.
        int commaLocation   = credits.IndexOf(",", creditIndex);        
        if(commaLocation < 0)
        {
            return credits;
        }
        creditsBeforeDecimals           = credits.Substring(0, commaLocation);        
        // The number of decimal digits allowed is the smaller of maxTrailingDecimals and the room
        // left after the digits, the unit and a decimal point. Example: with maxSize 5 and one
        // decimal, "1,234" keeps "1" and has room 5−1−1−1=2, so one digit "2" gives "1.2k". With
        // maxSize 3 the room is 0 and the result is "1k".
        int extraPossbleDecimalSlots    = Phantom_Min(maxTrailingDecimals, maxSizeInCharacters - creditsBeforeDecimals.Length - unitChar.Length - 1);
        
        if(extraPossbleDecimalSlots > 0)
        {
            string trailingString   = credits.Substring(commaLocation);
            trailingString          = trailingString.Replace(",", string.Empty);
            trailingString          = trailingString.Replace(".", string.Empty);
            
            if(trailingString.Length > extraPossbleDecimalSlots)
            {
                trailingString = trailingString.Substring(0, extraPossbleDecimalSlots);
            }
            
            bool FlagForDecimalDraw = false;
            int indexOfFlaggedDecimal = 0;
            // Finds the last non-zero digit and drops the digits after it. So "20" becomes ".2",
            // "05" stays ".05", and "00" adds no decimals.
            for(int i=0; i<trailingString.Length; i++)
            {
                if(trailingString[i] != '0')
                {
                    FlagForDecimalDraw = true;
                    indexOfFlaggedDecimal = i;
                }
            }
            
            if(FlagForDecimalDraw == true)
            {
                if(indexOfFlaggedDecimal == 0)
                {
                    decimals = "." + trailingString.Substring(0, 1);
                }
                else if(indexOfFlaggedDecimal >= trailingString.Length - 1)
                {
                    decimals = "." + trailingString;
                }
                else
                {
                    decimals = "." + trailingString.Substring(0, indexOfFlaggedDecimal + 1);
                }
            }
        }
        
        return creditsBeforeDecimals + decimals + unitChar;
    }
    
    /**
      returns a rectangle of the smallest common area of all the rectangles
    */
    public static PhantomRect GetCommonAreaOfMultipleRectangles(List<PhantomRect> listOfRectangles)
    {
      int iterator;

      float new_x = 0;
      float new_y = 0;
      float new_w;
      float new_h;

      // Intersects the rectangles starting from the unit square, so the result never extends
      // outside 0..1, and an empty list returns (0,0,1,1). maximumBottomCoord holds the largest
      // top-edge y, and minimumTopCoord holds the smallest y + h.
      float maximumLeftCoord    = 0.0f;
      float minimumRightCoord   = 1.0f;
      float maximumBottomCoord  = 0.0f;
      float minimumTopCoord     = 1.0f;
      for(iterator = 0; iterator<listOfRectangles.Count; iterator++)
      {
        PhantomRect rect = listOfRectangles[iterator];
        
        float left = rect.x;
        if(left > maximumLeftCoord)
        {
          maximumLeftCoord = left;
        }
        
        float right = rect.x + rect.w;
        if(right < minimumRightCoord)
        {
          minimumRightCoord = right;
        }

        float top = rect.y;
        if(top > maximumBottomCoord)
        {
          maximumBottomCoord = top;
        }
        
        float bottom = rect.y + rect.h;
        if(bottom < minimumTopCoord)
        {
          minimumTopCoord = bottom;
        }
      }

      new_x = maximumLeftCoord;
      new_y = maximumBottomCoord;

      new_w = minimumRightCoord - maximumLeftCoord;
      new_h = minimumTopCoord   - maximumBottomCoord;

      // When there is no overlap, the size is clamped to zero while x and y remain the largest
      // left and top edges found.
      if(new_w < 0.0f)
      {
        new_w = 0.0f;
      }
      
      if(new_h < 0.0f)
      {
        new_h = 0.0f;
      }

      return new PhantomRect(new_x, new_y, new_w, new_h);
    }
    
    public static bool bInstaSpinsEnabled
    {
      get { return _bInstaSpinsEnabled; }
      set { _bInstaSpinsEnabled = value; }
    }

    private static bool _bInstaSpinsEnabled;
  };
};
