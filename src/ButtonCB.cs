/*
 * Implements a clickable on-screen button that polls Unity mouse and keyboard input once per frame
 * in Update and draws itself in Draw or DrawFaded from the state flags Update leaves behind.
 * Update hit-tests the pointer against a rectangle or a triangle region. It then sets the hover,
 * pressed and clicked flags, plays the matching sounds and invokes the press and release delegates
 * with a ButtonEvent. Drawing uses one of two modes, chosen by the constructor or by
 * SetButtonTextures: a separate texture per state drawn centred on the draw rect, or regions of
 * one texture picked by UV rects. Update must run each frame before drawing for the look to follow
 * input, and WasClicked reflects only the latest Update.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// Data handed to both delegates; every event built in this file carries eventID 0, the pointer
    /// position read at the start of Update and the button's control name.
    /// </summary>
    public class ButtonEvent
    {
        public int eventID;
        public PhantomPoint p;
        public string controlName;
    }

    /// <summary>
    /// Input state lives in three flags: m_bIsBeingMousedOver and m_bIsBeingClicked persist between
    /// frames and drive drawing, while m_bWasClicked is cleared at the start of every Update.
    /// </summary>
    public class PhantomButton
    {
        /// <summary>
        /// buttonEventHandler is invoked on a release inside the region or a key-up of keyBind;
        /// onClickEventHandler on the frame the left mouse button goes down inside the region. Both
        /// delegate types share one signature.
        /// </summary>
        public delegate void HandleButtonEvent(ButtonEvent e);
        public delegate void HandleOnClickEvent(ButtonEvent e);


        public enum State
        {
            NORMAL = 0, // Default
            MOUSE_OVER, // Mouse over behavior
            PRESSED, // On Click behavior
            DISABLED, // Disabled behavior
            LAST
        };

        /// <summary>
        /// Equals the count of State members including LAST: NORMAL = 0 through LAST = 4 gives 5.
        /// </summary>
        public const int STATE_ENUM_LENGTH = 5;



        // Variables
        protected PhantomTexture m_Drawable;
        /// <summary>
        /// Hit-test region for the pointer, kept apart from m_buttonDrawRect so the clickable area
        /// can differ from the drawn area; ignored while bDoesUseTriangleMORegion is true.
        /// </summary>
        protected PhantomRect m_moRect;
        protected PhantomRect m_buttonDrawRect;
        protected PhantomRect m_baseUVRect;		// UV Location that will be drawn
        protected PhantomRect m_MOUVRect;			// UV Location to draw the Mouse Over drawable
        protected PhantomRect m_OCUVRect;			// UV Location to draw the On Click drawable
        protected PhantomRect m_disabledUVRect;		// UV Location of the disabled button texture
        /// <summary>
        /// Used for hit-testing instead of m_moRect when bDoesUseTriangleMORegion is set;
        /// SetLocation and SetMidPosition move only the rects, not this triangle.
        /// </summary>
        protected PhantomTriangle m_moTriangle;

        protected bool m_bIsBeingMousedOver;		// Whether we are currently within the MO region
        protected bool m_bIsBeingClicked;			// Whether we are currently being clicked
        /// <summary>
        /// True only during the Update that saw a release inside the region or a key-up of keyBind.
        /// </summary>
        protected bool m_bWasClicked;

        /// <summary>
        /// In UV mode the disabled look is drawn only when bUseDisabledUVRect is set by
        /// AddDisabledUVRect, and the normal look only when bUseBaseUVRect is set.
        /// </summary>
        protected bool bUseDisabledUVRect;
        protected bool bUseBaseUVRect;

        protected KeyCode keyBind;						// keyCode is used by the unity input system. Mouse 1 = Mouse Button 0

        protected PhantomSample m_pSampleMouseOver;
        protected PhantomSample m_pSamplePressed;
        protected PhantomSample m_pSampleReleased;
        public HandleButtonEvent buttonEventHandler;
        public HandleOnClickEvent onClickEventHandler;



        /// <summary>
        /// When true, Draw overlays the mouse-over image with an alpha that rises and falls over
        /// time; see the wave computed in Draw.
        /// </summary>
        protected bool m_bIsFlashing;

        /// <summary>
        /// Each additive flag makes separate-texture drawing paint the base texture first and the
        /// state texture over it, instead of the state texture alone.
        /// </summary>
        protected bool m_bMOAdditive;
        protected bool m_bOCAdditive;
        protected bool m_bDisabledAdditive;

        /// <summary>
        /// Half period in milliseconds of the flash wave, and the time the wave started; both are
        /// set by SetButtonFlashing.
        /// </summary>
        protected float m_fButtonFlashFadeInOutTime;
        protected float m_fBaseFadeTime;
        /// <summary>
        /// Alpha written into the transform by Draw(); DrawFaded takes its own level instead.
        /// </summary>
        protected float m_fFadeLevel;
        protected bool m_bHorizFlip;
        protected bool m_bVertFlip;
        protected float m_fXScale;
        protected float m_fYScale;


        protected bool bEnabled = true;//Functional, can be clicked on and off
        protected bool bVisible = true;//Render, won't check to see if enabled, useful for some things still wanting to be visible when disabled.
        protected bool bAllowMOSounds = true; //Allow onMouseOver sound to happen.


        /// <summary>
        /// Selects the drawing mode: true draws the four m_*Texture fields whole, false draws
        /// regions of m_Drawable through the UV rects.
        /// </summary>
        protected bool m_bUseSeparateTextures;
        protected bool bDoesUseTriangleMORegion;


        protected string strControlName = string.Empty;

        /// <summary>
        /// Tint copied into each transform; its alpha is replaced by the fade level before drawing.
        /// </summary>
        protected PhantomColor pColorOverride;


        //StateButton
        protected PhantomTexture m_BaseTexture;
        protected PhantomTexture m_MOTexture;
        protected PhantomTexture m_OCTexture;
        protected PhantomTexture m_DisabledTexture;

        /// <summary>
        /// The three UV rects are set to the full 0..1 square, but this mode draws the textures
        /// whole with DrawMid and does not read them.
        /// </summary>
        public PhantomButton(PhantomRect moRect, PhantomRect drawRect, PhantomTexture base_Texture, 
            PhantomTexture mo_Texture, PhantomTexture oc_Texture, PhantomTexture disabled_Texture)
        {
            // Only this constructor and SetButtonTextures select separate-texture drawing. The
            // others draw regions of a single texture through UV rects.
            m_bUseSeparateTextures = true;
            m_BaseTexture = base_Texture;
            m_MOTexture = mo_Texture;
            m_OCTexture = oc_Texture;
            m_DisabledTexture = disabled_Texture;
         
            m_Drawable = null;
            m_moRect = moRect;
            m_buttonDrawRect = drawRect;

            m_baseUVRect = new PhantomRect(0, 0, 1, 1);	// UV Location that will be drawn
            m_MOUVRect = new PhantomRect(0, 0, 1, 1);	// UV Location that will be drawn
            m_OCUVRect = new PhantomRect(0, 0, 1, 1);	// UV Location that will be drawn
            bUseBaseUVRect = false;
            bUseDisabledUVRect = false;
            SetFadeLevel(1.0f);
            m_bIsFlashing = false;
            m_fButtonFlashFadeInOutTime = 0.0f;
            m_fFadeLevel = 1.0f;
            m_bHorizFlip = false;
            m_bVertFlip = false;
            m_fXScale = 1.0f;
            m_fYScale = 1.0f;

            pColorOverride = new PhantomColor(1,1,1,1);
        }



        /// <summary>
        /// UV mode with a base region: bUseBaseUVRect is set, so the normal state is drawn from
        /// baseDrawableUVRect. No disabled region exists until AddDisabledUVRect is called.
        /// </summary>
        public PhantomButton(PhantomRect moRect, PhantomRect drawRect, PhantomTexture drawable, PhantomRect baseDrawableUVRect, PhantomRect moUVRect, PhantomRect ocUVRect)
        {
            m_moRect = moRect;
            m_buttonDrawRect = drawRect;

            m_baseUVRect = baseDrawableUVRect;
            m_Drawable = drawable;
            m_MOUVRect = moUVRect;
            m_OCUVRect = ocUVRect;

            m_bUseSeparateTextures = false;

            m_bIsBeingMousedOver = false;
            m_bIsBeingClicked = false;
            m_bWasClicked = false;
            bUseBaseUVRect = true;

            m_bIsFlashing = false;
            m_fButtonFlashFadeInOutTime = 0.0f;
            m_fFadeLevel = 1.0f;
            m_bHorizFlip = false;
            m_bVertFlip = false;
            m_fXScale = 1.0f;
            m_fYScale = 1.0f;

            pColorOverride = new PhantomColor(1, 1, 1, 1);
        }



        /// <summary>
        /// UV mode without a base region: bUseBaseUVRect keeps its default of false, so nothing is
        /// drawn in the normal state and only the pressed and mouse-over regions appear.
        /// </summary>
        public PhantomButton(PhantomRect moRect, PhantomRect drawRect, PhantomTexture drawable, PhantomRect moUVRect, PhantomRect ocUVRect)
        {
            m_moRect = moRect;
            m_buttonDrawRect = drawRect;

            m_Drawable = drawable;
            m_MOUVRect = moUVRect;
            m_OCUVRect = ocUVRect;

            m_bUseSeparateTextures = false;

            m_bIsBeingMousedOver = false;
            m_bIsBeingClicked = false;
            m_bWasClicked = false;
            m_fFadeLevel = 1.0f;
            m_bHorizFlip = false;
            m_bVertFlip = false;
            m_fXScale = 1.0f;
            m_fYScale = 1.0f;

            pColorOverride = new PhantomColor(1, 1, 1, 1);
        }

        /// <summary>
        /// No texture is set here. Textures must be supplied with SetButtonTextures, which turns
        /// m_bUseSeparateTextures on.
        /// </summary>
        public PhantomButton(PhantomRect moRect, PhantomRect drawRect)
        {
            m_moRect = moRect;
            m_buttonDrawRect = drawRect;
            m_Drawable = null;


            // Until SetButtonTextures is called the button stays in UV mode with no drawable: the
            // pressed and hover branches skip the null drawable, and the normal branch draws
            // nothing because bUseBaseUVRect is false.
            m_bUseSeparateTextures = false;

            m_bIsBeingMousedOver = false;
            m_bIsBeingClicked = false;
            m_bWasClicked = false;
            m_fFadeLevel = 1.0f;
            m_bHorizFlip = false;
            m_bVertFlip = false;
            m_fXScale = 1.0f;
            m_fYScale = 1.0f;

            pColorOverride = new PhantomColor(1, 1, 1, 1);
        }

        /// <summary>
        /// Key whose release counts as a click in Update, wherever the pointer is.
        /// </summary>
        public void SetKeybind( KeyCode newKeyBind)
        {
            keyBind = newKeyBind;
        }

        public void SetControlName(string name)
        {
            strControlName = name;
        }

        public string GetControlName()
        {
            return strControlName;
        }

        /// <summary>
        /// Affects UV mode only; separate-texture mode uses m_DisabledTexture instead.
        /// </summary>
        public void AddDisabledUVRect(PhantomRect disabledUVRect)
        {
            bUseDisabledUVRect = true;
            m_disabledUVRect = disabledUVRect;
        }

        
        // Virtual Functions
        public virtual void Update()
        {
            bool bInside = false;
            // Cleared first so a click is reported for one frame only.
            m_bWasClicked = false;

            // A disabled button drops its hover and press state on every frame, so Draw falls back
            // to the normal or disabled look and no sound or event fires.
            if (!bEnabled)
            {
                m_bIsBeingClicked = false;
                m_bIsBeingMousedOver = false;
                return;
            }

            //Check if Keybind hit:
            PhantomPoint currentPos = PhantomUtil.GetCurrentMouseCoord(); 
            // A key release counts as a click whatever the pointer position and leaves the hover
            // and press flags unchanged; the pointer checks below still run in the same frame.
            if (Input.GetKeyUp(keyBind))
            {
                if (m_pSampleReleased != null)
                {
                    m_pSampleReleased.Play();
                }
                m_bWasClicked = true;

                if (buttonEventHandler != null)
                {
                    ButtonEvent eventData = new ButtonEvent();

                    eventData.eventID = 0;
                    eventData.p = currentPos;
                    eventData.controlName = strControlName;

                    buttonEventHandler(eventData);
                }
            }


            // Otherwise determine if we're over the button region
            if (bDoesUseTriangleMORegion)
            {
                bInside = PhantomUtil.IsPointInTriangle(currentPos, m_moTriangle);
            }
            else
            {
                bInside = PhantomUtil.IsPointInRect(currentPos, m_moRect);
            }



            if (bInside)
            {
                // On the press frame GetMouseButton(0) is also true and GetMouseButtonUp(0) false,
                // so the held branch below runs in the same Update and plays the pressed sound.
                if (Input.GetMouseButtonDown(0))
                {
                    if (onClickEventHandler != null)
                    {
                        var eventData = new ButtonEvent();

                        eventData.eventID = 0;
                        eventData.p = currentPos;
                        eventData.controlName = strControlName;

                        onClickEventHandler(eventData);
                    }

                }
                // This branch leaves m_bIsBeingClicked unchanged, so the pressed look stays for
                // this frame and becomes the hover look in the next Update once no button is held.
                if (Input.GetMouseButtonUp(0)) // Mouse released
                {
                    if (m_pSampleReleased != null)
                    {
                        m_pSampleReleased.Play();
                    }
                    if (bInside)
                    {
                        m_bWasClicked = true;

                        if (buttonEventHandler != null)
                        {
                            ButtonEvent eventData = new ButtonEvent();

                            eventData.eventID = 0;
                            eventData.p = currentPos;
                            eventData.controlName = strControlName;

                            buttonEventHandler(eventData);
                        }
                    }
                }
                else if (Input.GetMouseButton(0)) // Mouse held down
                {
                    // Testing !m_bIsBeingClicked plays the pressed sound only on entering the
                    // pressed state, not on every held frame.
                    if (m_pSamplePressed != null && !m_bIsBeingClicked)
                    {
                        m_pSamplePressed.Play();
                    }
                    m_bIsBeingClicked = true;
                    // Clearing hover here means the mouse-over sound plays again after release if
                    // the pointer is still inside.
                    m_bIsBeingMousedOver = false;

                }
                else if (bInside)
                {
                    // Plays only when entering hover from outside or from the pressed state, and
                    // only while bAllowMOSounds is set.
                    if (m_pSampleMouseOver != null && !m_bIsBeingMousedOver && bAllowMOSounds)
                    {
                        m_pSampleMouseOver.Play();
                    }
                    m_bIsBeingClicked = false;
                    m_bIsBeingMousedOver = true;


                }
            }
            else
            {
                // Leaving the region cancels both states, so a press dragged outside is not
                // reported as a click when released there.
                m_bIsBeingClicked = false;
                m_bIsBeingMousedOver = false;
            }
        }

        /// <summary>
        /// Set flag to disable Mouse Over sounds from happening for Menu Screens & stuff that
        /// disables/enables buttons.
        /// </summary>
        /// <param name="bAllow"></param>
        public virtual void SetAllowMOSounds(bool bAllow)
        {
            bAllowMOSounds = bAllow;
        }


        /// <summary>
        /// Update clears the hover and press flags from its next call on; Draw switches to the
        /// disabled look at once.
        /// </summary>
        public virtual void SetEnabled(bool bEnable)
        {
            this.bEnabled = bEnable;
        }

        public bool GetEnabled()
        {
            return bEnabled;
        }


        /// <summary>
        /// Update never reads bVisible, so a hidden but enabled button still reacts to input and
        /// fires its events.
        /// </summary>
        public virtual void SetVisible(bool bVisible)
        {
            this.bVisible = bVisible;
        }

        public bool GetVisible()
        {
            return bVisible;
        }

        /// <summary>
        /// Forces the hover flag; the next enabled Update recomputes it from the pointer.
        /// </summary>
        public virtual void SetMousedOver(bool bIsMousedOver)
        {
            m_bIsBeingMousedOver = bIsMousedOver;
        }

        /// <summary>
        /// Clears the persistent state flags but not m_bWasClicked, which Update resets itself.
        /// </summary>
        public virtual void ResetButton()
        {
            m_bIsBeingMousedOver = false;
            m_bIsBeingClicked = false;
        }

        /// <summary>
        /// Unlike Draw(), uses the given alpha and ignores the stored fade level, flip, scale and
        /// flashing. Nothing is drawn when the button is hidden or when the level is exactly 0.
        /// </summary>
        public virtual void DrawFaded(float fFadeLevel)
        {
            //Set the fade level (Set the texture color if this inheritance is normal)
            RenderTransform trans = new RenderTransform();
            trans.color = pColorOverride;
            trans.color.a = fFadeLevel;

            if (!bVisible || fFadeLevel == 0)
                return;

            if (m_bUseSeparateTextures)
            {
                // Disabled takes priority only when a disabled texture exists; otherwise a
                // disabled button, whose flags Update has cleared, is drawn with the base texture.
                if (!bEnabled && m_DisabledTexture != null)
                {
                    if (m_BaseTexture != null && m_bDisabledAdditive)
                    {
                        m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), trans);
                    }
                    if (m_DisabledTexture != null)
                    {
                        m_DisabledTexture.DrawMid(m_buttonDrawRect.Center(), trans);
                    }
                }
                else if (!this.m_bIsBeingClicked && !this.m_bIsBeingMousedOver)
                {
                    if (m_BaseTexture != null)
                    {
                        m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), trans);
                    }
                }
                else if (this.m_bIsBeingClicked)
                {
                    // Pressed state uses the first texture that is set, in the order pressed,
                    // mouse-over, base; the additive base underlay applies only when the pressed
                    // texture itself is drawn.
                    if (m_OCTexture != null)
                    {
                        if (m_BaseTexture != null && m_bOCAdditive)
                        {
                            m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), trans);

                        }
                        m_OCTexture.DrawMid(m_buttonDrawRect.Center(), trans);
                    }
                    else if (m_MOTexture != null)
                    {
                        m_MOTexture.DrawMid(m_buttonDrawRect.Center(), trans);
                    }
                    else if (m_BaseTexture != null)
                    {
                        m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), trans);
                    }
                }
                else if (m_bIsBeingMousedOver)
                {
                    if (m_MOTexture != null)
                    {
                        if (m_BaseTexture != null && m_bMOAdditive)
                        {
                            m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), trans);
                        }
                        m_MOTexture.DrawMid(m_buttonDrawRect.Center(), trans);
                    }
                    else if (m_BaseTexture != null)
                    {
                        m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), trans);
                    }
                }
            }
            //Use UV Rect
            else
            {
                // The UV branches keep the same priority: disabled region, then the normal,
                // pressed and hovered regions of the one drawable.
                if (!bEnabled && bUseDisabledUVRect)
                {
                    m_Drawable.Draw(m_buttonDrawRect, m_disabledUVRect, trans);
                }
                else if (!m_bIsBeingClicked && !m_bIsBeingMousedOver)
                {
                    if (bUseBaseUVRect)
                    {
                        m_Drawable.Draw(m_buttonDrawRect, m_baseUVRect, trans);
                    }
                }
                else if (m_bIsBeingClicked)
                { // Mouse is pressing down on the button
                    if (m_Drawable != null)
                    {
                        m_Drawable.Draw(m_buttonDrawRect, m_OCUVRect, trans);
                    }
                }
                else if (m_bIsBeingMousedOver)
                {
                    if (m_Drawable != null)
                    {
                        m_Drawable.Draw(m_buttonDrawRect, m_MOUVRect, trans);
                    }
                }
            }
        }


        /// <summary>
        /// Builds the transform from the values stored by SetColor, SetFadeLevel and the flip and
        /// scale setters, then draws with it.
        /// </summary>
        public virtual void Draw()
        {
            //Set the fade level (Set the texture color if this inheritance is normal)
            RenderTransform trans = new RenderTransform();
            trans.color = pColorOverride;
            trans.color.a = m_fFadeLevel;
            trans.horizFlip = m_bHorizFlip;
            trans.vertFlip = m_bVertFlip;
            trans.xScale = m_fXScale;
            trans.yScale = m_fYScale;


            Draw(trans);
        }

        /// <summary>
        /// State priority matches DrawFaded. The flash overlay is drawn after the state image, so
        /// it sits on top; in separate-texture mode it is skipped while the disabled texture is
        /// shown.
        /// </summary>
        public virtual void Draw(RenderTransform rTrans)
        {
            if (!bVisible)
                return;

            if (m_bUseSeparateTextures)
            {
                if (!bEnabled && m_DisabledTexture != null)
                {
                    if (m_BaseTexture != null && m_bDisabledAdditive)
                    {
                        m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rTrans);
                    }
                    if (m_DisabledTexture != null)
                    {
                        m_DisabledTexture.DrawMid(m_buttonDrawRect.Center(), rTrans);
                    }
                }
                else
                {
                    if (!this.m_bIsBeingClicked && !this.m_bIsBeingMousedOver)
                    {
                        if (m_BaseTexture != null)
                        {
                            m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rTrans);
                        }
                    }
                    else if (this.m_bIsBeingClicked)
                    {
                        if (m_OCTexture != null)
                        {
                            if (m_BaseTexture != null && m_bOCAdditive)
                            {
                                m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rTrans);
                            }
                            m_OCTexture.DrawMid(m_buttonDrawRect.Center(), rTrans);
                        }
                        else if (m_MOTexture != null)
                        {
                            m_MOTexture.DrawMid(m_buttonDrawRect.Center(), rTrans);
                        }
                        else if (m_BaseTexture != null)
                        {
                            m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rTrans);
                        }
                    }
                    else if (m_bIsBeingMousedOver)
                    {
                        if (m_MOTexture != null)
                        {
                            if (m_BaseTexture != null && m_bMOAdditive)
                            {
                                m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rTrans);
                            }
                            m_MOTexture.DrawMid(m_buttonDrawRect.Center(), rTrans);
                        }
                        else if (m_BaseTexture != null)
                        {
                            m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rTrans);
                        }
                    }

                    if (m_bIsFlashing)
                    {
                        //Solve for X in y = abs((x % y) / z - t - 1) + 1
                        //y = m_fButtonFlashFadeInOutTime * 2 
                        //z = m_fButtonFlashFadeInOutTime
                        //t = -1
                        float tempX = (PhantomUtil.PhantomGetTimeMS() - m_fBaseFadeTime) % (2 * m_fButtonFlashFadeInOutTime) /
                            m_fButtonFlashFadeInOutTime;
                        float fFade;
                        // tempX runs from 0 to just under 2 over one full period of 2 ×
                        // m_fButtonFlashFadeInOutTime ms, and folding values at or above 1 gives a
                        // triangle wave of alpha 0 to 1 to 0. With a half period of 500 ms, 1200
                        // ms after SetButtonFlashing gives 1200 % 1000 = 200 and 200 / 500 = 0.4,
                        // so alpha is 0.4; at 1700 ms, 700 / 500 = 1.4, so alpha is 2 − 1.4 = 0.6.
                        if (tempX >= 1)
                        {
                            fFade = 2 - tempX;
                        }
                        else
                        {
                            fFade = tempX;
                        }

                        // The wave alpha replaces the fade level in rTrans for the overlay, which
                        // uses the mouse-over texture; nothing is overlaid if that texture is not
                        // set.
                        rTrans.color.a = fFade;
                        if (m_MOTexture != null)
                        {
                            m_MOTexture.DrawMid(m_buttonDrawRect.Center(), rTrans);
                        }
                    }
                }
            }
            //Use UV Rect
            else
            {
                if (!bEnabled && bUseDisabledUVRect)
                {
                    // The disabled look is drawn with the caller's transform.
                    m_Drawable.Draw(m_buttonDrawRect, m_disabledUVRect, rTrans);
                }
                else if (!this.m_bIsBeingClicked && !this.m_bIsBeingMousedOver)
                {
                    if (bUseBaseUVRect)
                    {
                        m_Drawable.Draw(m_buttonDrawRect, m_baseUVRect, rTrans);
                    }
                }
                else if (this.m_bIsBeingClicked)
                {	// Mouse is pressing down on the button
                    if (m_Drawable != null)
                    {
                        m_Drawable.Draw(m_buttonDrawRect, m_OCUVRect, rTrans);
                    }
                }
                else if (this.m_bIsBeingMousedOver && m_Drawable != null)
                {
                    m_Drawable.Draw(m_buttonDrawRect, m_MOUVRect, rTrans);
                }

                // Same wave as above, overlaid with the mouse-over region of the drawable.
                if (m_bIsFlashing)
                {
                    //Solve for X in y = abs((x % y) / z - t - 1) + 1
                    //y = m_fButtonFlashFadeInOutTime * 2 
                    //z = m_fButtonFlashFadeInOutTime
                    //t = -1
                    float tempX = (PhantomUtil.PhantomGetTimeMS() - m_fBaseFadeTime) % (2 * m_fButtonFlashFadeInOutTime) /
                        m_fButtonFlashFadeInOutTime;
                    float fFade;
                    if (tempX >= 1)
                    {
                        fFade = 2 - tempX;
                    }
                    else
                    {
                        fFade = tempX;
                    }

                    rTrans.color.a = fFade;
                    m_Drawable.Draw(m_buttonDrawRect, m_MOUVRect, rTrans);
                }
            }
        }

        //========================================
        public bool IsBeingMousedOver()
        {
            return this.m_bIsBeingMousedOver;
        }

        public bool IsBeingClicked()
        {
            return this.m_bIsBeingClicked;
        }

        /// <summary>
        /// True only for the Update that registered the click, so read it after Update in the same
        /// frame.
        /// </summary>
        public bool WasClicked()
        {
            return m_bWasClicked;
        }

        /// <summary>
        /// Any sound may be null; Update checks each one before playing it.
        /// </summary>
        public void SetEventSounds(PhantomSample pressed, PhantomSample released, PhantomSample mouseOver)
        {
            m_pSamplePressed = pressed;
            m_pSampleReleased = released;
            m_pSampleMouseOver = mouseOver;

        }

        /// <summary>
        /// Uses one rect for both the hit region and drawing.
        /// </summary>
        public void SetLocation(PhantomRect drawRect)
        {
            SetLocation(drawRect, drawRect);
        }

        public void SetMOAdditive(bool isAdditive)
        {
            m_bMOAdditive = isAdditive;
        }

        public void SetOCAdditive(bool isAdditive)
        {
            m_bOCAdditive = isAdditive;
        }

        public void SetDisabledAdditive(bool isAdditive)
        {
            m_bDisabledAdditive = isAdditive;
        }


        public void SetAllAdditive(bool isAdditive)
        {
            m_bMOAdditive = isAdditive;
            m_bOCAdditive = isAdditive;
            m_bDisabledAdditive = isAdditive;
        }


        public void SetLocation(PhantomRect moRect, PhantomRect drawRect)
        {
            m_moRect = moRect;
            m_buttonDrawRect = drawRect;
        }


        public void SetRotation(float fDraw, float fMO, float fOC)
        {

        }

        /// <summary>
        /// Its alpha is overwritten by the fade level on every draw, so only the colour part tints.
        /// </summary>
        public void SetColor(PhantomColor newColor)
        {
            pColorOverride = newColor;

        }


        /// <summary>
        /// Records the current time as the wave origin, so the flash starts at alpha 0 and each
        /// call restarts it. fadeInOutTime is the half period in ms and must be non-zero; a zero
        /// divisor in the float modulo gives a NaN alpha.
        /// </summary>
        public void SetButtonFlashing(bool bFlash, float fadeInOutTime)
        {
            m_bIsFlashing = bFlash;
            m_fButtonFlashFadeInOutTime = fadeInOutTime;
            m_fBaseFadeTime = PhantomUtil.PhantomGetTimeMS();
        }

        public bool GetButtonFlashing()
        {
            return m_bIsFlashing;
        }

        /// <summary>
        /// Read only by Draw(); DrawFaded takes its own level instead.
        /// </summary>
        public void SetFadeLevel(float fVal)
        {
            m_fFadeLevel = fVal;
        }

        public void SetHorizontalFlip(bool bFlip)
        {
            m_bHorizFlip = bFlip;
        }


        public void SetVerticalFlip(bool bFlip)
        {
            m_bVertFlip = bFlip;
        }


        /// <summary>
        /// Sets both axes to the same factor.
        /// </summary>
        public void SetScale(float fScale)
        {
            SetXScale(fScale);
            SetYScale(fScale);
        }


        public void SetXScale(float fScale)
        {
            m_fXScale = fScale;
        }


        public void SetYScale(float fScale)
        {
            m_fYScale = fScale;
        }



        /// <summary>
        /// Built from the fields, so changing the returned rect does not move the button.
        /// </summary>
        public PhantomRect GetDrawRect()
        {
            return new PhantomRect(m_buttonDrawRect.x, m_buttonDrawRect.y, m_buttonDrawRect.w, m_buttonDrawRect.h);
        }


        /// <summary>
        /// Centres the draw rect on p and keeps the hit rect at the same offset from the draw
        /// rect's centre, keeping both sizes. Example: draw rect (0,0,100,50) has centre (50,25)
        /// and hit rect (20,0,100,50) has centre (70,25), so xDif = 20 and yDif = 0; with p =
        /// (200,100) the draw rect is centred at (200,100) and the hit rect at (220,100).
        /// </summary>
        public void SetMidPosition(PhantomPoint p)
        {
            //Find the difference from this new location to the center of the drawRect / moRect;
            PhantomPoint dPoint = new PhantomPoint(m_buttonDrawRect.x + m_buttonDrawRect.w / 2, m_buttonDrawRect.y + m_buttonDrawRect.h / 2);
            PhantomPoint moPoint = new PhantomPoint(m_moRect.x + m_moRect.w / 2, m_moRect.y + m_moRect.h / 2);
            float xDif = moPoint.x - dPoint.x;
            float yDif = moPoint.y - dPoint.y;

            PhantomRect tempRect = new PhantomRect();
            tempRect = tempRect.CreateRectFromCenterCoord(p.x, p.y, m_buttonDrawRect.w, m_buttonDrawRect.h);
            m_buttonDrawRect = tempRect;

            tempRect = new PhantomRect();
            tempRect = tempRect.CreateRectFromCenterCoord(p.x + xDif, p.y + yDif, m_moRect.w, m_moRect.h);
            m_moRect = tempRect;
        }

        /// <summary>
        /// True hit-tests with the given triangle; false stores the triangle but goes back to
        /// m_moRect.
        /// </summary>
        public void SetUseTriangleMO(bool bValue, PhantomTriangle moTriangle)
        {
            bDoesUseTriangleMORegion = bValue;
            m_moTriangle = moTriangle;
        }



        /// <summary>
        /// Switches a button built in UV mode to separate-texture drawing. Any texture may be null,
        /// and the draw code skips or falls back past null ones; with no disabled texture a
        /// disabled button shows the base texture.
        /// </summary>
        public void SetButtonTextures(PhantomTexture pBaseTexture,PhantomTexture pMOTexture,PhantomTexture pOCTexture,PhantomTexture pDisabledTexture)
        {
            m_bUseSeparateTextures = true;
            m_BaseTexture = pBaseTexture;
            m_MOTexture = pMOTexture;
            m_OCTexture = pOCTexture;
            m_DisabledTexture = pDisabledTexture;
        }
    }



}
