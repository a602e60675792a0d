using System;
using System.Collections.Generic;



namespace RENNOTIA.Foundation
{
    /*
    * It is very hard to find a generic solution for displaying word wrapped text. Most systems people come up with require
    * special markup in the text, allowing you to break each line up and decide what goes on it. I decided to code a system
    * that does wrapping around a given size - not exceeding the width of the text area, and preserving any word inside the
    * area. This way, lines can be any length! I even allowed the user to do orientation on the 3 axes. This is very flexible,
    * and should work for most cases, except if some fancy graterlia spells are required.
    */
    public class PhantomWordWrapText
    {
        /// <summary>
        /// Set by SetFont, SetTextOrientation, SetColor and SetLineHeight so that the next SetText
        /// rebuilds the lines even when the string has not changed.
        /// </summary>
        private bool bNeedToReRenderText;
        private int iTextOrientation;
        private int iPixelLineHeight;
        private string m_strText;
        private PhantomRect m_TextArea_Rect;
        private PhantomColor m_Color;
        private PhantomFont pFont;
        /// <summary>
        /// Invisible anchor sprite: moves, scales and fades are queued on it, and Update moves the
        /// text area and every line to follow its mid position.
        /// </summary>
        private PhantomSprite pRectPosition_Sprite; //move the recactangle and sjnc all other lines to this

        //all sprites associated with each line; the mid position and any action is stored and handled like a sprite
        private PhantomArrayList<PhantomSprite> m_TextList;
        /// <summary>
        /// Once set, SetText also marks every newly built line sprite to last across scenes, so the
        /// setting survives a rebuild.
        /// </summary>
        private bool keepObjectsBetweenScenes;
        /*
        * Make the assignments and initialize all the arrays. The textRect is the
        * area where we have to fit our text in. First we can leave text empty
        * by calling SetText to fill it.
        */
        public PhantomWordWrapText(PhantomFont font, PhantomRect textRect)
        {
            // Starts with no lines, so Update, Draw and the Queue calls do nothing until SetText
            // builds them.
            m_TextList = new PhantomArrayList<PhantomSprite>();

            m_TextList.Clear();
            m_TextArea_Rect = textRect;
            m_strText = string.Empty;

            pFont = font;
            m_Color = new PhantomColor();
            // Line advance in font pixels; it is divided by the font's pixels per screen height
            // before use.
            iPixelLineHeight = pFont.GetMaxCharacterHeight();
            bNeedToReRenderText = false;
            iTextOrientation = PhantomText.PHANTOM_TEXT_ALIGN_LEFT | PhantomText.PHANTOM_TEXT_ALIGN_MIDDLE;

            // The anchor is created with an empty string, so it only serves as a carrier for
            // position, scale, fade and actions.
            pRectPosition_Sprite = new PhantomSprite(string.Empty, pFont);
            pRectPosition_Sprite.SetMidPosition(m_TextArea_Rect.Center());
        }

        /// <summary>
        /// The anchor gets the new font; the lines keep the old one until SetText runs again.
        /// Line widths then come from the new font; line height stays as last set.
        /// </summary>
        public void SetFont(PhantomFont font)
        {
            pFont = font;
            bNeedToReRenderText = true;
            pRectPosition_Sprite.SetFont(font);
        }
        public void setRect(PhantomRect textRect) { m_TextArea_Rect = textRect; pRectPosition_Sprite.SetMidPosition(m_TextArea_Rect.Center()); }
        public PhantomRect getRect() { return m_TextArea_Rect; }

        /// <summary>
        /// The anchor must be updated first, because the rect and the line positions are taken from
        /// its new mid position.
        /// </summary>
        public void Update()
        {
            //move the text area and all sprites
            pRectPosition_Sprite.Update();
            // Turns the anchor's mid position back into the rect's top-left corner, keeping the
            // width and height.
            m_TextArea_Rect.x = pRectPosition_Sprite.GetMidPosition().x - m_TextArea_Rect.w / 2.0f;
            m_TextArea_Rect.y = pRectPosition_Sprite.GetMidPosition().y - m_TextArea_Rect.h / 2.0f;

            //do sub sprites
            PhantomPoint New = GetBasePoint();
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].SetMidPosition(New);
                // Step per line in screen units, e.g. 32 px / 640 px per screen height * scale 1 =
                // 0.05. This matches SetText and GetTextHeight.
                New.y += iPixelLineHeight / pFont.GetPixelsPerScreenHeight() * GetScale();
                m_TextList[i].Update();
            }
        }

        public void Draw()
        {
            //draw the text objects
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].Draw();
            }
        }

        //This function lets the text be the center of an action. Since the text is a dynamic object you have to use this function to self select it
        public void QueueDummyAction(float startTime, float duration)
        {
            pRectPosition_Sprite.QueueDummyAction(startTime, duration);
        }


        /// <summary>
        /// True only when every line and the anchor have finished all queued actions.
        /// </summary>
        public bool ActionsComplete()
        {
            //simply get all actions from the text sprites
            for (int i = 0; i < m_TextList.Count; i++)
            {
                if(!m_TextList[i].ActionsComplete())
                {
                    return false;
                }
            }
            return pRectPosition_Sprite.ActionsComplete();
        }

        //Make the sprite last beetween scene changes
        public void KeepTextObjectBetweenScenes()
        {
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].KeepTextObjectBetweenScenes();
            }
            pRectPosition_Sprite.KeepTextObjectBetweenScenes();
            keepObjectsBetweenScenes = true;
        }

        //rebuild text on demand only: a check sees if the same text is being generated
        //this prevents wasteful and redundant re-generation of sprite chunks
        /*
        * Set the text, do word wrapping and create all the sprites - beautyful
        * piece of code
        */
        public void SetText(string strText)
        {
            // Wraps greedily: a word stays whole unless it alone is wider than the area, in which
            // case it is cut at the character that overflows.
            int idx = 0;
            bool bWordSubstring = true;

            //go through all characters
            int iLineCounter = 1;
            int LastSpace = 0;
            float SpaceWidth = 0;
            //save all lines in a list so we can create the sprites afterwards - we have to due ecause we want to center the lines afterwards
            PhantomArrayList<float> vLineWidth = new PhantomArrayList<float>();
            PhantomArrayList<string> vLines = new PhantomArrayList<string>();

            // Same text and no pending change means no work, and the existing sprites and their
            // queued actions are kept.
            if (strText.Replace("\t", "    ") == m_strText && !bNeedToReRenderText)
            {
                return;
            }
            else
            {
                m_strText = strText;

                // Width of one space in screen units at the current scale. All line widths below
                // use the same units as m_TextArea_Rect.w.
                SpaceWidth = GetScale() * (pFont.GetCharacterFullWidth(' ') / pFont.GetPixelsPerScreenWidth());
                // vLineWidth[iLineCounter - 1] always holds the width of the current line, so the
                // list starts with one entry.
                vLineWidth.Add(0);

                //first replace all tabs with _spaces
                while (m_strText.Contains("\t"))
                {
                    // Each tab becomes four spaces, so the '\t' case below never runs on this
                    // text.
                    m_strText = m_strText.Insert(m_strText.IndexOf("\t"), "    "); //four spaces
                    m_strText = m_strText.Remove(m_strText.IndexOf("\t"), 1);
                }


                for (idx = 0; idx < m_strText.Length; idx++)
                {//have to do traditional loop to do jumps in the loop

                    //we have to look at some special characters, specially spaces and tabs, those govern word wrapping
                    //how would we do a proportional font without having to hardcode the widths? Not sure
                    switch (m_strText[idx])
                    {
                        case ' ':
                            //if the width so far + space exceeds width, wa call that a line and prepare the next one
                            if (vLineWidth[iLineCounter - 1] + SpaceWidth >= m_TextArea_Rect.w && vLineWidth[iLineCounter - 1] != 0)
                            {
                                // LastSpace is where the current line starts; the space that
                                // caused the break is skipped.
                                vLines.Add(m_strText.Substring(LastSpace, idx - LastSpace));
                                LastSpace = idx + 1;
                                iLineCounter++;
                                vLineWidth.Add(0);
                            }
                            vLineWidth[iLineCounter - 1] += SpaceWidth;
                            bWordSubstring = true;
                            break;
                        case '\t':
                            vLineWidth[iLineCounter - 1] += SpaceWidth * 4;
                            bWordSubstring = true;
                            break;
                        case '\n'://Used to force a new line
                            vLines.Add(m_strText.Substring(LastSpace, idx - LastSpace));
                            LastSpace = idx + 1;
                            iLineCounter++;
                            vLineWidth.Add(0);
                            bWordSubstring = true;
                            break;
                        default: //any other character - if no spaces, we tend to create lines that are too wide. To pevent this
                            //we have to do this complex logic to see if we can hold teh next chunk
                            int iSubIndex = idx;
                            float subStringWidth = 0f;
                            while (iSubIndex < m_strText.Length && m_strText[iSubIndex] != ' ' && m_strText[iSubIndex] != '\t' && m_strText[iSubIndex] != '\n')
                            {
                                subStringWidth += GetScale() * (pFont.GetCharacterFullWidth(m_strText[iSubIndex]) / pFont.GetPixelsPerScreenWidth());
                                iSubIndex++;
                                //check if new ahead character would create a too wide line
                                if (vLineWidth[iLineCounter - 1] + subStringWidth >= m_TextArea_Rect.w && vLineWidth[iLineCounter - 1] != 0)
                                {
                                    // Overflow in the middle of a word on a line that is not
                                    // empty: the line ends before this word and the word is
                                    // measured again on the next line.
                                    iSubIndex = idx;
                                    subStringWidth = 0f;
                                    vLines.Add(m_strText.Substring(LastSpace, iSubIndex - LastSpace));
                                    LastSpace = iSubIndex;
                                    iLineCounter++;
                                    vLineWidth.Add(0);
                                    break;
                                }
                            }

                            if (bWordSubstring) //if it is the beginning of a word; we determined subStringWidth earlier, now we have to determine where the substring begins
                            {
                                // Check for the whole word at its start; usually the loop above
                                // has already broken the line.
                                if (vLineWidth[iLineCounter - 1] + subStringWidth >= m_TextArea_Rect.w && vLineWidth[iLineCounter - 1] != 0)
                                {
                                    vLines.Add(m_strText.Substring(LastSpace, iSubIndex - LastSpace));
                                    LastSpace = iSubIndex;
                                    iLineCounter++;
                                    vLineWidth.Add(0);
                                }
                                bWordSubstring = false;
                            }
                            // Skips the characters just measured; the loop's ++ moves idx to the
                            // first separator after the word.
                            idx = iSubIndex - 1;

                            vLineWidth[iLineCounter - 1] += subStringWidth;
                            break;
                    }
                }

                //add the last line
                vLines.Add(m_strText.Substring(LastSpace, m_strText.Length - LastSpace));

                //create all the sprites
                PhantomPoint New = GetBasePoint();

                m_TextList.Clear();
                for (idx = 0; idx < vLines.Count; idx++)
                {
                    // A line that starts with four spaces (e.g. an indent that came from a tab) is
                    // not trimmed, so it keeps its indent.
                    if (vLines[idx].Length >= 4
                    &&   vLines[idx][0] == ' '
                    &&   vLines[idx][1] == ' '
                    &&   vLines[idx][2] == ' '
                    &&   vLines[idx][3] == ' ') { }
                    else
                    {
                        vLines[idx] = vLines[idx].Trim();
                    }
                    m_TextList.Add(new PhantomSprite(vLines[idx], pFont));
                    m_TextList[idx].SetMidPosition(New);
                    m_TextList[idx].SetColor(m_Color);
                    m_TextList[idx].SetTextOrientation(iTextOrientation);
                    m_TextList[idx].SetFadeLevel(GetFadeLevel());
                    m_TextList[idx].SetScale(GetScale());
                    m_TextList[idx].SetVisible(pRectPosition_Sprite.GetVisible());

                    // Same step per line as in Update, so lines start at the same positions before
                    // and after Update.
                    New.y += iPixelLineHeight / pFont.GetPixelsPerScreenHeight() * GetScale();

                    if (keepObjectsBetweenScenes)
                    {
                        m_TextList[idx].KeepTextObjectBetweenScenes();
                    }
                }
                // Update recomputes the base point now that the line count, and so the text
                // height, is known.
                Update();

                bNeedToReRenderText = false;
            }
        }
        public string GetText() { return m_strText; }

        //Orientate a text
        public void SetTextOrientation(int val)
        {
            // Changes the lines at once, and marks the text for a rebuild so the next SetText
            // starts from a new base point.
            if (val != iTextOrientation)
            {
                iTextOrientation = val;
                bNeedToReRenderText = true;
                for (int i = 0; i < m_TextList.Count; i++)
                {
                    m_TextList[i].SetTextOrientation(iTextOrientation);
                }
            }
        }

        //Set the new color to the text
        public void SetColor(PhantomColor color)
        {
            if (!color.Equals(m_Color))
            {
                bNeedToReRenderText = true;
                m_Color = color;
                for (int i = 0; i < m_TextList.Count; i++)
                {
                    m_TextList[i].SetColor(m_Color);
                }
            }
        }

        //Clear all the actions on the text block
        public void ClearActionsQueue()
        {
            pRectPosition_Sprite.ClearActionsQueue();
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].ClearActionsQueue();
            }
        }

        //Blend the text field
        public void QueueFade(float fWhen, float fStartFade, float fEndFade, float fDuration)
        {
            // The anchor gets the fade too, so GetFadeLevel, which is copied into new lines, keeps
            // in step.
            pRectPosition_Sprite.QueueFade(fWhen, fStartFade, fEndFade, fDuration);
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].QueueFade(fWhen, fStartFade, fEndFade, fDuration);
            }
        }
        //Same as the action before but without a start fade level
        public void QueueFade(float fWhen, float fEndFade, float fDuration)
        {
            pRectPosition_Sprite.QueueFade(fWhen, fEndFade, fDuration);
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].QueueFade(fWhen, fEndFade, fDuration);
            }
        }
        //Queue a movement action
        public void QueueMove(float fWhen, PhantomPoint start, PhantomPoint end, float fDuration)
        {
            // Only the anchor moves; Update moves the lines with it every frame.
            pRectPosition_Sprite.QueueMove(fWhen, start, end, fDuration);
        }
        public float QueueMoveAtSpeed(float fWhen, PhantomPoint start, PhantomPoint end, float speed)
        {
            return pRectPosition_Sprite.QueueMoveAtSpeed(fWhen, start, end, speed);
        }
        //This scales the text from a to b within a timeframe
        public void QueueScale(float startTime, float startScale, float endScale, float duration)
        {
            pRectPosition_Sprite.QueueScale(startTime, startScale, endScale, duration);
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].QueueScale(startTime, startScale, endScale, duration);
            }
        }

        public void QueueVisible(float startTime, bool bVisible)
        {
            pRectPosition_Sprite.QueueVisible(startTime, bVisible);
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].QueueVisible(startTime, bVisible);
            }
        }
        public void SetMidPosition(PhantomPoint p) { SetMidPosition(p.x, p.y); }
        public void SetMidPosition(float x, float y)
        {
            pRectPosition_Sprite.SetMidPosition(x, y);
        }
        public void SetFadeLevel(float fFade)
        {
            pRectPosition_Sprite.SetFadeLevel(fFade);
            for (int i=0; i<m_TextList.Count; i++)
            {
                m_TextList[i].SetFadeLevel(fFade);
            }
        }
        /// <summary>
        /// The anchor, which draws no text, keeps the setting for the lines a later SetText builds.
        /// </summary>
        public void SetVisible(bool visible)
        {
            pRectPosition_Sprite.SetVisible(visible);
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].SetVisible(visible);
            }
        }
        public void SetLineHeight(int pixels)
        {
            iPixelLineHeight = pixels;
            bNeedToReRenderText = true;
        }
        public void SetScale(float scale)
        {
            pRectPosition_Sprite.SetScale(scale);
            for (int i = 0; i < m_TextList.Count; i++)
            {
                m_TextList[i].SetScale(scale);
            }
        }

        public float GetScale() { return pRectPosition_Sprite.GetScale(); }
        public float GetFadeLevel() { return pRectPosition_Sprite.GetFadeLevel(); }
        public PhantomPoint GetMidPosition() {return pRectPosition_Sprite.GetMidPosition(); }

        //calculates exact start position fo whatever the orientation is - useful for all sprites
        private PhantomPoint GetBasePoint()
        {
            PhantomPoint p = new PhantomPoint(m_TextArea_Rect.x, m_TextArea_Rect.y );

            //Horizontal text orientation
            if ((iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_LEFT) != 0)
            {
                p.Init(m_TextArea_Rect.x, m_TextArea_Rect.y);
            }
            if ((iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_CENTER) != 0)
            {
                p.x = m_TextArea_Rect.Center().x;
            }
            if ((iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_RIGHT) != 0)
            {
                p.x = m_TextArea_Rect.x + m_TextArea_Rect.w;
            }

            //Vertical text orientation
            if ((iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_TOP) != 0)
            {
                p.y = m_TextArea_Rect.y;
            }
            if ((iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_MIDDLE) != 0)
            {
                // Centers the block, e.g. 3 lines of 0.05 in a rect centered at 0.5 give a top of
                // 0.425.
                p.y = m_TextArea_Rect.Center().y - GetTextHeight() / 2.0f;
            }
            if ((iTextOrientation & PhantomText.PHANTOM_TEXT_ALIGN_BOTTOM) != 0)
            {
                p.y = m_TextArea_Rect.y + m_TextArea_Rect.h - GetTextHeight();
            }

            return p;
        }

        //get the total visible height of the text block
        private float GetTextHeight()
        {
            // Height = number of lines * line height * scale / pixels per screen height.
            float fHeight = 0.0f;
            for (int i = 0; i < m_TextList.Count; i++)
            {
                fHeight += iPixelLineHeight * GetScale();
            }
            return fHeight / pFont.GetPixelsPerScreenHeight();
        }

        //Queues a fading command which will make each line disappear one after the other
        public void QueueLineByLineFade(float fWhen, float fStartFade, float fEndFade, float fLineDuration, float fNextLineDelay, bool bStartFromBottom)
        {
            float curWhen = fWhen;

            if (bStartFromBottom)
            {
                for (int i = m_TextList.Count - 1; i >= 0; i--)
                {
                    m_TextList[i].QueueFade(curWhen, fStartFade, fEndFade, fLineDuration);

                    curWhen += fNextLineDelay;
                }
            }
            else
            {
                for (int i = 0; i < m_TextList.Count; i++)
                {
                    m_TextList[i].QueueFade(curWhen, fStartFade, fEndFade, fLineDuration);

                    curWhen += fNextLineDelay;
                }
            }
        }
    }
}
