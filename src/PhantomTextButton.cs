using System;

namespace RENNOTIA.Foundation
{
	//
	// PhantomTextButton
	//
	public class PhantomTextButton : PhantomButton
	{		
		//Button Text
		protected PhantomText  m_ButtonText;
		protected PhantomColor m_ButtonTextColor;
		private float m_TextXOffset;
		private float m_TextYOffset;
		private float m_TextMOxOffset;
		private float m_TextMOyOffset;
		private float m_TextOCxOffset;
		private float m_TextOCyOffset;

		private float m_TextXScale;
		private float m_TextYScale;
		private float m_TextMOxScale;
		private float m_TextMOyScale;
		private float m_TextOCxScale;
		private float m_TextOCyScale;

		// Constructors

		// Seperate Drawable mode (used for animations, movies, etc...)
		public PhantomTextButton(PhantomRect moRect, 
		                         PhantomRect drawRect, 
		                         PhantomTexture base_Texture, 
		                         PhantomTexture mo_Texture, 
		                         PhantomTexture oc_Texture,
		                         PhantomTexture disabled_Texture,
								 PhantomFont    font,
		                         string         text) 
			: base(moRect, drawRect, base_Texture, mo_Texture, oc_Texture, disabled_Texture)
		{
			// Every constructor creates m_ButtonText, which SetText, GetText and the unguarded
			// text calls in the draw code depend on.
			m_ButtonText = new PhantomText(font);
			m_ButtonText.SetText(text);

			// All four state colours start as opaque white, so the text looks the same in every
			// state until SetColors is called.
			SetColors(new PhantomColor(1.0f,1.0f,1.0f,1.0f),new PhantomColor(1.0f,1.0f,1.0f,1.0f),new PhantomColor(1.0f,1.0f,1.0f,1.0f),new PhantomColor(1.0f,1.0f,1.0f,1.0f));

			// set default button text color to the BaseColor
			m_ButtonText.SetColor(m_BaseColor);

			// Scale 1 and offset 0 leave the text unscaled and centred on the draw rect until a
			// setter changes them.
			m_TextXScale   = 1.0f;
			m_TextYScale   = 1.0f;
			m_TextMOxScale = 1.0f;
			m_TextMOyScale = 1.0f;
			m_TextOCxScale = 1.0f;
			m_TextOCyScale = 1.0f;

			m_TextXOffset   = 0;
			m_TextYOffset   = 0;
			m_TextMOxOffset = 0;
			m_TextMOyOffset = 0;
			m_TextOCxOffset = 0;
			m_TextOCyOffset = 0;
		}

		public PhantomTextButton(PhantomRect moRect, 
		                         PhantomRect drawRect, 
		                         PhantomTexture drawable, 
		                         PhantomRect baseDrawableUVRect,
		                         PhantomRect moUVRect,
		                         PhantomRect ocUVRect,
		                         PhantomFont font,
		                         string text) 
			: base(moRect, drawRect, drawable, baseDrawableUVRect, moUVRect, ocUVRect)
		{
			m_ButtonText = new PhantomText(font);
			m_ButtonText.SetText(text);

			// Same defaults as the separate-texture constructor. The base constructor has already
			// run, so the mode flags set there are in place.
			SetColors(new PhantomColor(1.0f,1.0f,1.0f,1.0f),new PhantomColor(1.0f,1.0f,1.0f,1.0f),new PhantomColor(1.0f,1.0f,1.0f,1.0f),new PhantomColor(1.0f,1.0f,1.0f,1.0f));

			// set default button text color to the BaseColor
			m_ButtonText.SetColor(m_BaseColor);

			m_TextXScale   = 1.0f;
			m_TextYScale   = 1.0f;
			m_TextMOxScale = 1.0f;
			m_TextMOyScale = 1.0f;
			m_TextOCxScale = 1.0f;
			m_TextOCyScale = 1.0f;

			m_TextXOffset   = 0;
			m_TextYOffset   = 0;
			m_TextMOxOffset = 0;
			m_TextMOyOffset = 0;
			m_TextOCxOffset = 0;
			m_TextOCyOffset = 0;
		}

		// Same Drawable mode (used for buttons that only have a state indicator on mouseover or onclick)
		public PhantomTextButton(PhantomRect moRect, 
		                         PhantomRect drawRect, 
		                         PhantomTexture drawable, 
		                         PhantomRect moUVRect,
		                         PhantomRect ocUVRect,
		                         PhantomFont font,
		                         string text) 
			: base(moRect, drawRect, drawable, moUVRect, ocUVRect)
		{
			m_ButtonText = new PhantomText(font);
			m_ButtonText.SetText(text);

			SetColors(new PhantomColor(1.0f,1.0f,1.0f,1.0f),new PhantomColor(1.0f,1.0f,1.0f,1.0f),new PhantomColor(1.0f,1.0f,1.0f,1.0f),new PhantomColor(1.0f,1.0f,1.0f,1.0f));

			// set default button text color to the BaseColor
			m_ButtonText.SetColor(m_BaseColor);

			m_TextXScale   = 1.0f;
			m_TextYScale   = 1.0f;
			m_TextMOxScale = 1.0f;
			m_TextMOyScale = 1.0f;
			m_TextOCxScale = 1.0f;
			m_TextOCyScale = 1.0f;

			m_TextXOffset   = 0;
			m_TextYOffset   = 0;
			m_TextMOxOffset = 0;
			m_TextMOyOffset = 0;
			m_TextOCxOffset = 0;
			m_TextOCyOffset = 0;
		}

		public PhantomTextButton(PhantomRect moRect, 
		                         PhantomRect drawRect, 
		                         PhantomFont font,
		                         string text) 
			: base(moRect, drawRect)
		{
			m_ButtonText = new PhantomText(font);
			m_ButtonText.SetText(text);

			// The base-only constructor gets the same text defaults. What art is drawn depends on
			// the base class setup.
			SetColors(new PhantomColor(1.0f,1.0f,1.0f,1.0f),new PhantomColor(1.0f,1.0f,1.0f,1.0f),new PhantomColor(1.0f,1.0f,1.0f,1.0f),new PhantomColor(1.0f,1.0f,1.0f,1.0f));

			// set default button text color to the BaseColor
			m_ButtonText.SetColor(m_BaseColor);

			m_TextXScale   = 1.0f;
			m_TextYScale   = 1.0f;
			m_TextMOxScale = 1.0f;
			m_TextMOyScale = 1.0f;
			m_TextOCxScale = 1.0f;
			m_TextOCyScale = 1.0f;

			m_TextXOffset   = 0;
			m_TextYOffset   = 0;
			m_TextMOxOffset = 0;
			m_TextMOyOffset = 0;
			m_TextOCxOffset = 0;
			m_TextOCyOffset = 0;
		}

		//
		// Accessors
		//
		protected PhantomColor m_BaseColor      {get; set;}
		protected PhantomColor m_MouseOverColor {get; set;}
		protected PhantomColor m_OnClickColor   {get; set;}
		protected PhantomColor m_DisabledColor  {get; set;}
		
		//
		// Mutators
		//
		public void SetColors(PhantomColor BaseColor, PhantomColor MouseOverColor, PhantomColor OnClickColor, PhantomColor DisabledColor)
		{
			// Colours are only stored. Nothing is repainted until the next Draw or DrawFaded picks
			// one for the current state.
			m_BaseColor      = BaseColor;
			m_MouseOverColor = MouseOverColor;
			m_OnClickColor   = OnClickColor;
			m_DisabledColor  = DisabledColor;
		}

		// Update Sub-System
		public override void Update()
		{
			// Adds nothing to the base update. Text state is recomputed during drawing.
			base.Update();
		}

		//
		// Visibility
		//
		public override void SetVisible(bool bVisible)
		{
			// Visibility is held by the base class. Both draw methods return early on bVisible
			// being false.
			base.SetVisible(bVisible);
		}

		//
		// Drawing
		//
		public override void DrawFaded(float fFadeLevel)
		{
			// DrawFaded never moves the text anchor. The text keeps whatever position Draw last
			// set, and keeps the constructor default if Draw has never run.
			RenderTransform rt = new RenderTransform();
			rt.color.a = fFadeLevel;
			rt.xScale = m_TextXScale;
			rt.yScale = m_TextYScale;

			// rt is built before this check, but nothing is drawn when the button is hidden or the
			// fade level is exactly 0.
			if (!bVisible || fFadeLevel == 0)			
				return;
			
			// Occur, all buttons need separate textures
			if (m_bUseSeparateTextures == true)
			{		
				// first handle the disabled case, disabled case overrides all other cases
				if (!bEnabled)
				{
					if (m_DisabledTexture != null)
					{
						// draw the base under the disabled to 'additively' show disabled button, if specifiec
						if (m_BaseTexture != null && m_bDisabledAdditive == true)
						{
							m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rt);
						}

						// draw the disabled button
						m_DisabledTexture.DrawMid(m_buttonDrawRect.Center(), rt);
					}
					else if (m_BaseTexture != null)
					{
						// draw the base under the text
						m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rt);
					}

					if (m_ButtonText != null)
					{
						m_ButtonTextColor = m_DisabledColor;
						m_ButtonText.SetColor(m_ButtonTextColor);	
						rt.xScale = m_TextXScale;
						rt.yScale = m_TextYScale;
						m_ButtonText.Draw(rt);
					}				
				}
				// second handle base case, on everything else
				else if (!m_bIsBeingClicked && !m_bIsBeingMousedOver)
				{
					if (m_BaseTexture != null)
					{
						// draw the base
						m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rt);
					}

					if (m_ButtonText != null)
					{
						// draw the button text
						m_ButtonTextColor = m_BaseColor;
						m_ButtonText.SetColor(m_ButtonTextColor);
						rt.xScale = m_TextXScale;
						rt.yScale = m_TextYScale;
						m_ButtonText.Draw(rt);
					}									
				}
				// next handle button being clicked
				else if (m_bIsBeingClicked)
				{					
					// determine which texture to use
					m_ButtonTextColor = m_OnClickColor;

					if (m_OCTexture != null)
					{
						m_OCTexture.DrawMid(m_buttonDrawRect.Center(), rt);
						m_ButtonTextColor = m_OnClickColor;
					}
					else if (m_MOTexture != null)
					{
						m_MOTexture.DrawMid(m_buttonDrawRect.Center(), rt);
						m_ButtonTextColor = m_MouseOverColor;
					}
					else if (m_BaseTexture != null)
					{
						m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rt);
						m_ButtonTextColor = m_BaseColor;
					}

					// draw the button text
					if (m_ButtonText != null)
					{
						m_ButtonText.SetColor(m_ButtonTextColor);
						rt.xScale = m_TextOCxScale;
						rt.yScale = m_TextOCyScale;
						m_ButtonText.Draw(rt);
					}
				}
				// next handle button being moused ocer
				else if (m_bIsBeingMousedOver)
				{
					m_ButtonTextColor = m_MouseOverColor;

					if (m_MOTexture != null)
					{
						// draw the mouseover button graphic
						m_MOTexture.DrawMid(m_buttonDrawRect.Center(), rt);
						m_ButtonTextColor = m_MouseOverColor;
					}
					else if (m_BaseTexture != null)
					{
						// draw the base under the button text
						m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rt);
						m_ButtonTextColor = m_BaseColor;
					}

					if (m_ButtonText != null)
					{
						// draw the button text
						m_ButtonText.SetColor(m_ButtonTextColor);
						rt.xScale = m_TextMOxScale;
						rt.yScale = m_TextMOyScale;
						m_ButtonText.Draw(rt);
					}				
				}
			}
			// Single texture mode cases, disabled, indexed UV button modes
			else
			{
				// first handle the disabled case, disabled case overrides all other cases
				if (!bEnabled && bUseDisabledUVRect)
				{
					m_Drawable.Draw(m_buttonDrawRect, m_disabledUVRect, rt);

					if (m_ButtonText != null)
					{
						m_ButtonTextColor = m_DisabledColor;
						m_ButtonText.SetColor(m_ButtonTextColor);
						rt.xScale = m_TextXScale;
						rt.yScale = m_TextYScale;
						m_ButtonText.Draw(rt);
					}	
				}
				else
				{
					// second handle base case, on everything else
					if (!m_bIsBeingClicked && !m_bIsBeingMousedOver)
					{
						// determine which texture to use
						m_ButtonTextColor = m_BaseColor;
						// If bUseBaseUVRect is false, an idle button draws no art in
						// single-texture mode. The text is still drawn by the shared block below.
						if (bUseBaseUVRect)
						{
							// draw the base
							m_Drawable.Draw(m_buttonDrawRect, m_baseUVRect, rt);				
						}
					}
					// next handle button being clicked
					else if (m_bIsBeingClicked)
					{					
						m_ButtonTextColor = m_OnClickColor;
						if (m_Drawable != null)
						{
							m_Drawable.Draw(m_buttonDrawRect, m_OCUVRect, rt);
						}
					}
					// next handle button being moused ocer
					else if (m_bIsBeingMousedOver)
					{
						m_ButtonTextColor = m_MouseOverColor;
						if (m_Drawable != null)
						{
							m_Drawable.Draw(m_buttonDrawRect, m_MOUVRect, rt);
						}
					}

					// Runs after the state block, so the text colour set there, and not any colour
					// set inside the state block, decides how this final text draw is coloured.
					if (m_ButtonText != null)
					{
						// draw the button text
						m_ButtonText.SetColor(m_ButtonTextColor);
			
						// Mouse-over is tested before clicked here. This is the reverse of the
						// anchor precedence in Draw, so with both flags set the text uses the
						// mouse-over scale but the on-click position.
						if (m_bIsBeingMousedOver)
						{
							rt.xScale = m_TextMOxScale;
							rt.yScale = m_TextMOyScale;						
						}
						else if (m_bIsBeingClicked)
						{
							rt.xScale = m_TextOCxScale;
							rt.yScale = m_TextOCyScale;						
						}
						else
						{
							rt.xScale = m_TextXScale;
							rt.yScale = m_TextYScale;						
						}

						m_ButtonText.Draw(rt);				
					}
				}						
			}
		}

		public override void Draw()
		{
			RenderTransform rt = new RenderTransform();
			// Normal drawing uses the button's own fade level. DrawFaded takes the level as an
			// argument instead.
			rt.color.a = m_fFadeLevel;

			if (!bVisible)			
				return;

			// alright...any tweaks for the text draw offset will be addressed in another function, so force this to texture center everytime
			if (m_bIsBeingClicked)
			{
				m_ButtonText.SetAnchorPosition(m_buttonDrawRect.Center().x + m_TextOCxOffset, m_buttonDrawRect.Center().y + m_TextOCyOffset);
			}
			else if (m_bIsBeingMousedOver)
			{
				m_ButtonText.SetAnchorPosition(m_buttonDrawRect.Center().x + m_TextMOxOffset, m_buttonDrawRect.Center().y + m_TextMOyOffset);
			}
			else
			{
				m_ButtonText.SetAnchorPosition(m_buttonDrawRect.Center().x + m_TextXOffset, m_buttonDrawRect.Center().y + m_TextYOffset);
			}
			
			// Occur, all buttons need separate textures
			if (m_bUseSeparateTextures == true)
			{		
				// first handle the disabled case, disabled case overrides all other cases
				if (!bEnabled)
				{
					// As in DrawFaded, every disabled button takes this branch. It falls back to
					// the base texture, and with neither texture it draws the text alone.
					if (m_DisabledTexture != null)
					{
						// draw the base under the disabled to 'additively' show disabled button, if specifiec
						if (m_BaseTexture != null && m_bDisabledAdditive == true)
						{
							m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rt);
						}

						// draw the disabled button
						m_DisabledTexture.DrawMid(m_buttonDrawRect.Center(), rt);
					}
					else if (m_BaseTexture != null)
					{
						// draw the base under the text
						m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rt);
					}

					if (m_ButtonText != null)
					{
						m_ButtonTextColor = m_DisabledColor;
						m_ButtonText.SetColor(m_ButtonTextColor);	
						rt.xScale = m_TextXScale;
						rt.yScale = m_TextYScale;
						m_ButtonText.Draw(rt);
					}				
				}
				else
				{
					// second handle base case, on everything else
					if (!m_bIsBeingClicked && !m_bIsBeingMousedOver)
					{
						if (m_BaseTexture != null)
						{
							// draw the base
							m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rt);
						}

						if (m_ButtonText != null)
						{
							// draw the button text
							m_ButtonTextColor = m_BaseColor;
							m_ButtonText.SetColor(m_ButtonTextColor);
							rt.xScale = m_TextXScale;
							rt.yScale = m_TextYScale;
							m_ButtonText.Draw(rt);
						}									
					}
					// next handle button being clicked
					else if (m_bIsBeingClicked)
					{					
						// determine which texture to use
						m_ButtonTextColor = m_OnClickColor;

						// Additive flags draw the base art underneath before the state art, so the
						// state texture can be a partial overlay.
						if (m_OCTexture != null)
						{
							// draw the base under the button if OCAdditive set to true
							if (m_bOCAdditive && m_BaseTexture != null)
							{
								m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rt);
							}

							m_OCTexture.DrawMid(m_buttonDrawRect.Center(), rt);
							m_ButtonTextColor = m_OnClickColor;
						}
						else if (m_MOTexture != null)
						{
							// draw the base under the button if MOAdditive set to true
							if (m_bMOAdditive && m_BaseTexture != null)
							{
								m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rt);
							}

							m_MOTexture.DrawMid(m_buttonDrawRect.Center(), rt);
							m_ButtonTextColor = m_MouseOverColor;
						}
						else if (m_BaseTexture != null)
						{
							m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rt);
							m_ButtonTextColor = m_BaseColor;
						}

						// draw the button text
						if (m_ButtonText != null)
						{
							m_ButtonText.SetColor(m_ButtonTextColor);
							rt.xScale = m_TextOCxScale;
							rt.yScale = m_TextOCyScale;
							m_ButtonText.Draw(rt);
						}

					}
					// next handle button being moused ocer
					else if (m_bIsBeingMousedOver)
					{
						m_ButtonTextColor = m_MouseOverColor;

						if (m_MOTexture != null)
						{
							// draw the base under the button if MOAdditive set to true
							if (m_bMOAdditive && m_BaseTexture != null)
							{
								m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rt);
							}
											
							// draw the mouseover button graphic
							m_MOTexture.DrawMid(m_buttonDrawRect.Center(), rt);
							m_ButtonTextColor = m_MouseOverColor;
						}
						else if (m_BaseTexture != null)
						{
							// draw the base under the button text
							m_BaseTexture.DrawMid(m_buttonDrawRect.Center(), rt);
							m_ButtonTextColor = m_BaseColor;
						}

						if (m_ButtonText != null)
						{
							// draw the button text
							m_ButtonText.SetColor(m_ButtonTextColor);
							rt.xScale = m_TextMOxScale;
							rt.yScale = m_TextMOyScale;
							m_ButtonText.Draw(rt);
						}
					}

					// This block sits inside the enabled branch, so a disabled button in
					// separate-texture mode never pulses. It runs after the state drawing, so the
					// mouse-over art and text are layered on top of whatever was already drawn.
					if (m_bIsFlashing)
					{
						// calculate the current opacity of the overlay
						float fCurrentCycle = (PhantomUtil.PhantomGetTimeMS() - m_fBaseFadeTime) % (2 * m_fButtonFlashFadeInOutTime)/m_fButtonFlashFadeInOutTime;

						// assuming a range of 0-2, determine whether or not to fade in our out (not the best way to do this!)
						if (fCurrentCycle >= 1)
						{
							// This alpha replaces m_fFadeLevel in rt for the overlay, so the pulse
							// ignores the screen fade.
							rt.color.a = 2.0f - fCurrentCycle;
						}
						else
						{
							rt.color.a = fCurrentCycle;
						}

						if (m_MOTexture != null)
						{
							m_MOTexture.DrawMid(m_buttonDrawRect.Center(), rt);
						}

						// draw the button text
						if (m_ButtonText != null)
						{
							m_ButtonTextColor = m_MouseOverColor;
							m_ButtonText.SetColor(m_ButtonTextColor);
							rt.xScale = m_TextMOxScale;
							rt.yScale = m_TextMOyScale;
							m_ButtonText.Draw(rt);
						}
					}					
				}
			}
			// Single texture mode cases, disabled. indexed UV button modes
			else
			{
				// first handle the disabled case, disabled case overrides all other cases
				if (!bEnabled && bUseDisabledUVRect)
				{
					// Passes null rather than rt, so the fade alpha in rt is not handed to this
					// draw.
					m_Drawable.Draw(m_buttonDrawRect, m_disabledUVRect, null);

					if (m_ButtonText != null)
					{
						m_ButtonTextColor = m_DisabledColor;
						m_ButtonText.SetColor(m_ButtonTextColor);
						rt.xScale = m_TextXScale;
						rt.yScale = m_TextYScale;
						m_ButtonText.Draw(rt);
					}	
				}
				else
				{
					// second handle base case, on everything else
					if (!m_bIsBeingClicked && !m_bIsBeingMousedOver)
					{
						// determine which texture to use
						m_ButtonTextColor = m_BaseColor;
						if (bUseBaseUVRect)
						{
							// draw the base
							m_Drawable.Draw(m_buttonDrawRect, m_baseUVRect, rt);				
						}
					}
					// next handle button being clicked
					else if (m_bIsBeingClicked)
					{					
						m_ButtonTextColor = m_OnClickColor;
						if (m_Drawable != null)
						{
							// render base under OC region if OCAdditive specified
							if (m_bOCAdditive && m_BaseTexture != null)
							{
								m_Drawable.Draw(m_buttonDrawRect, m_baseUVRect, rt);			
							}

							m_Drawable.Draw(m_buttonDrawRect, m_OCUVRect, rt);
						}
					}
					// next handle button being moused ocer
					else if (m_bIsBeingMousedOver)
					{
						m_ButtonTextColor = m_MouseOverColor;
						if (m_Drawable != null)
						{
							// render base under MO region if MOAdditive specified
							if (m_bMOAdditive && m_BaseTexture != null)
							{
								m_Drawable.Draw(m_buttonDrawRect, m_baseUVRect, rt);			
							}

							m_Drawable.Draw(m_buttonDrawRect, m_MOUVRect, rt);							
						}
					}

					if (m_ButtonText != null)
					{
						// draw the button text
						m_ButtonText.SetColor(m_ButtonTextColor);
			
						// Same precedence as above: mouse-over scale is chosen before click scale.
						if (m_bIsBeingMousedOver)
						{
							rt.xScale = m_TextMOxScale;
							rt.yScale = m_TextMOyScale;						
						}
						else if (m_bIsBeingClicked)
						{
							rt.xScale = m_TextOCxScale;
							rt.yScale = m_TextOCyScale;						
						}
						else
						{
							rt.xScale = m_TextXScale;
							rt.yScale = m_TextYScale;						
						}

						m_ButtonText.Draw(rt);				
					}
				}

				// In single-texture mode this block is outside the enabled check, so it runs
				// whenever m_bIsFlashing is set, including when the button is disabled.
				if (m_bIsFlashing)
				{
					// calculate the current opacity of the overlay
					float fCurrentCycle = (PhantomUtil.PhantomGetTimeMS() - m_fBaseFadeTime) % (2 * m_fButtonFlashFadeInOutTime)/m_fButtonFlashFadeInOutTime;

					// assuming a range of 0-2, determine whether or not to fade in our out (not the best way to do this!)
					if (fCurrentCycle >= 1)
					{
						rt.color.a = 2.0f - fCurrentCycle;
					}
					else
					{
						rt.color.a = fCurrentCycle;
					}

					// Unlike the separate-texture overlay, this has no null check on m_Drawable.
					m_Drawable.Draw(m_buttonDrawRect, m_MOUVRect, rt);

					// draw the button text
					m_ButtonTextColor = m_MouseOverColor;
					if (m_ButtonText != null)
					{
						m_ButtonText.SetColor(m_ButtonTextColor);
						rt.xScale = m_TextMOxScale;
						rt.yScale = m_TextMOyScale;
						m_ButtonText.Draw(rt);
					}
				}
			}
		}
			
		// Set text scale for the updated state
		public void SetTextScale(float scale)
		{
			// One value sets both axes, so the idle-state text always scales uniformly.
			m_TextXScale = scale;
			m_TextYScale = scale;
		}

		public void SetTextMOScale(float scaleMO)
		{
			// Used while moused-over and by the flash overlay.
			m_TextMOxScale = scaleMO;
			m_TextMOyScale = scaleMO;
		}

		public void SetTextOCScale(float scaleOC)
		{
			// Used only while the button is being clicked.
			m_TextOCxScale = scaleOC;
			m_TextOCyScale = scaleOC;
		}

		// Set xy text offset
		public void SetOffset(float x, float y)
		{
			// Offsets are added to the draw rect centre in Draw. For example, a centre of (400,
			// 300) with SetOffset(10, -5) anchors the text at (410, 295).
			m_TextXOffset = x;
			m_TextYOffset = y;
		}

		public void SetYOffset(float y)
		{
			m_TextYOffset = y;
		}

		public void SetXOffset(float x)
		{
			m_TextXOffset = x;
		}

		// Set text offset for the mouseover state
		public void SetMOoffset(float x, float y)
		{
			// Applies only while moused-over and not clicked, because the click offset takes
			// precedence in Draw.
			m_TextMOxOffset = x;
			m_TextMOyOffset = y;			
		}

		public void SetMOyOffset(float y)
		{
			m_TextMOyOffset = y;						
		}

		public void SetMOxOffset(float x)
		{
			m_TextMOxOffset = x;			
		}

		// Set text offset for the OnClick state
		public void SetOCoffset(float x, float y)
		{
			// Applies whenever the button is being clicked.
			m_TextOCxOffset = x;
			m_TextOCyOffset = y;			
		}
		
		public void SetOCyOffset(float y)
		{
			m_TextOCyOffset = y;						
		}
		
		public void SetOCxOffset(float x)
		{
			m_TextOCxOffset = x;			
		}

		public void SetText(string text)
		{
			// Forwards to the text object. The new string shows on the next draw.
			m_ButtonText.SetText(text);
		}

		public string GetText()
		{
			return m_ButtonText.GetText();
		}
	}
}
