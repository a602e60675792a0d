/*
 * A single-line text entry built on PhantomText. The real string lives in currentTextString, and
 * the base text only ever receives the shown part: the characters from m_iDisplayedSubStringBase
 * on, masked with '*' in password mode. HandleInput reads the characters typed each frame and
 * edits at the cursor, returning the text when Enter is pressed. UpdateCursor blinks the cursor,
 * and Update sets focus from clicks against the active rect and watches for tab. With manual
 * cursor adjustment, clicks, arrows, Home, End and Delete move or edit at the cursor, and
 * SetCursorPosition scrolls the shown window so the cursor stays inside the rect width.
 */
using UnityEngine;

namespace RENNOTIA.Foundation {
    public class PhantomEditableText : PhantomText {
        protected string currentTextString = string.Empty;
        protected char cursorCharacter = '_';
        /// <summary>
        /// A negative value means no length limit.
        /// </summary>
        protected int maxLength = -1;
        protected bool bAllowEditing = true;
        protected bool bHasFocus;
        /// <summary>
        /// Extra font-pixel shift added to the cursor's x position.
        /// </summary>
        protected int m_iCursorOffset;
        protected float fCursorChangeTime;
        protected bool bShowCursor;
        protected bool bUseActiveRect;
        protected bool bTabOut;
        protected PhantomRect rActiveRect;
        protected bool m_bDrawBackgColor;
        protected PhantomColor m_cBackgColor;

        protected float m_fInternalPadding;
        protected bool m_bPasswordDisplay;
        protected bool m_bAllowManualCursorAdjustment;
        /// <summary>
        /// Index into currentTextString where new characters are inserted, from 0 to the text
        /// length.
        /// </summary>
        protected int m_iCursorPosition;
        protected PhantomText m_pCursor;
        protected float m_fLastDebounceTime;
        protected float m_fKeyDebounceSpeed;
        /// <summary>
        /// Index of the first character shown; raising it scrolls the text left.
        /// </summary>
        protected int m_iDisplayedSubStringBase = 0;

        //Don't allow these characters
        protected bool m_bRestrictToAlphaNumeric = false;
        protected bool m_bRestrictToNumeric = false;

        //store the render transform
        protected RenderTransform renderTransform = new RenderTransform();
        protected RenderTransform bkgRenderTransform = new RenderTransform();
        /// <summary>
        /// Taken from the render transform's globalScale and applied to measured widths.
        /// </summary>
        protected float m_fWidthScalar = 1;

        public PhantomEditableText(PhantomFont font, int maxChars)
            : base(font) {
            maxLength = maxChars;
            SetCursorCharacter(cursorCharacter, 0);
        }

        public PhantomEditableText(PhantomFont font)
            : base(font) {
            maxLength = -1;
            SetCursorCharacter(cursorCharacter, 0);
        }

        public void SetCursorCharacter(char cursor, int iOffset) {
            cursorCharacter = cursor;
            m_iCursorOffset = iOffset;
            // The cursor text is created once with this text's font; later calls only change its
            // character and color.
            if (m_pCursor == null) {
                m_pCursor = new PhantomText(GetFont());
                m_pCursor.SetLeftAligned();
                m_pCursor.SetMiddleAligned();
            }
            m_pCursor.SetText(cursorCharacter.ToString());
            m_pCursor.SetColor(GetColor());
            SetCursorPosition();
        }

        public void SetFocus(bool hasFocus) {
            bHasFocus = hasFocus;
            if(!bHasFocus)
            {
                bShowCursor = false;
            }
            else
            {
                bShowCursor = true;
                fCursorChangeTime = PhantomUtil.PhantomGetTimeMS();
            }
        }

        public bool GetHasFocus()
        {
            return bHasFocus;
        }

        /// <summary>
        /// Resets scroll to the start, puts the cursor at the start with manual cursor adjustment
        /// or at the end otherwise, and hides the cursor until the next blink.
        /// </summary>
        public override void SetText(string text)
        {
            m_iDisplayedSubStringBase = 0;
            // In manual mode the cursor goes to 0, otherwise to the end of the new text.
            m_iCursorPosition = (m_bAllowManualCursorAdjustment || text == null) ? 0 : text.Length;
            this.currentTextString = text;
            string visibleStr = currentTextString;
            if (m_bPasswordDisplay)
            {
                visibleStr = new string('*', currentTextString.Length);
            }
            base.SetText(visibleStr);
            fCursorChangeTime = PhantomUtil.PhantomGetTimeMS();
            // Hides the cursor until the next blink toggle, about 1000 ms later.
            bShowCursor = false;
        }

        public void UpdateCursor()
        {
            if (bHasFocus && bAllowEditing)
            {
                // Toggles cursor visibility every 1000 ms while focused and editable. Otherwise it
                // only refreshes the shown text, and SetFocus(false) has already hidden the
                // cursor.
                if (PhantomUtil.PhantomGetTimeMS() > fCursorChangeTime + 1000)
                {
                    fCursorChangeTime = PhantomUtil.PhantomGetTimeMS();
                    bShowCursor = !bShowCursor;
                    SetVisibleText();
                }
            }
            else
            {
                SetVisibleText();
            }
        }

        public string GetCurrentText() {
            return currentTextString;
        }

        public string HandleInput() {
            if (bHasFocus && bAllowEditing) {


                // Clicks and the arrow, Home, End and Delete keys are only handled in manual
                // cursor mode.
                if (m_bAllowManualCursorAdjustment)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        mousePress(0);
                    }

                    HandleSpecialKeys();
                }
                    
                // Input.inputString holds the characters typed this frame. They are applied in
                // order, and the focus check above is made only once for the whole batch.
                foreach (char c in Input.inputString) {
                    if (c == "\b"[0]) {
                        // In manual mode with characters after the cursor, the character before
                        // the cursor is removed. Example: "abc" with the cursor at 1 becomes "bc"
                        // with the cursor at 0. A cursor at 0 removes nothing. With the cursor at
                        // the end, the trim path below gives the same result.
                        if (m_bAllowManualCursorAdjustment && currentTextString.Length > m_iCursorPosition)
                        {
                            if (m_iCursorPosition > 0)
                            {
                                currentTextString = currentTextString.Remove(m_iCursorPosition - 1, 1);
                                m_iCursorPosition--;
                                SetCursorPosition();
                            }
                        }
                        else if (currentTextString.Length > 0) {
                            currentTextString = currentTextString.Substring(0, currentTextString.Length - 1);
                            // In the trim path the cursor is kept within the shortened text.
                            m_iCursorPosition = Mathf.Min(m_iCursorPosition, currentTextString.Length);
                            SetCursorPosition();
                        }
                    }
                    else if (c == "\t"[0]) {
                        // Tab drops focus; any later characters in this frame's batch are still
                        // applied.
                        SetFocus(false);
                    }
                    else {
                        if (c == "\n"[0] || c == "\r"[0]) {
                            // Enter returns at once, so any characters after it in the same frame
                            // are dropped.
                            return PressEnter();
                        }
                        // don't add new chars if it's going to make the text bigger than the max
                        if (maxLength < 0 || currentTextString.Length < maxLength) {
                            if (m_bRestrictToAlphaNumeric)
                            {
                                // The pattern matches any non-alphanumeric character, so a
                                // character is only added when it does not match. The character
                                // must also have a nonzero width in the font. Example: '-' matches
                                // and is rejected. This check takes precedence over the
                                // numeric-only one when both are set.
                                System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex("[^0-9a-zA-Z]");
                                if (!rx.IsMatch(c.ToString()) && (GetFont().GetCharacterFullWidth(c) > 0))
                                {
                                    currentTextString = currentTextString.Insert(m_iCursorPosition, c.ToString());
                                    m_iCursorPosition++;
                                    SetCursorPosition();
                                }
                            }
                            else if (m_bRestrictToNumeric)
                            {
                                System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex("[^0-9]");
                                if (!rx.IsMatch(c.ToString()) && (GetFont().GetCharacterFullWidth(c) > 0))
                                {
                                    currentTextString = currentTextString.Insert(m_iCursorPosition, c.ToString());
                                    m_iCursorPosition++;
                                    SetCursorPosition();
                                }
                            }
                            else
                            {
                                if (GetFont().GetCharacterFullWidth(c) > 0)
                                {
                                    currentTextString = currentTextString.Insert(m_iCursorPosition, c.ToString());
                                    m_iCursorPosition++;
                                    SetCursorPosition();
                                }
                            }
                        }
                    }
                    // Refreshes the shown text after each character so the display follows every
                    // edit.
                    SetVisibleText();
                }
            }
            // An empty result means Enter was not pressed this frame, although PressEnter on empty
            // text also returns empty.
            return string.Empty;
        }

        protected void SetVisibleText()
        {
            // Shows only the part from the scroll base on, masked to the same length in password
            // mode.
            string visibleStr = currentTextString.Substring(m_iDisplayedSubStringBase);
            if (m_bPasswordDisplay)
            {
                visibleStr = new string('*', visibleStr.Length);
            }
            base.SetText(visibleStr);
        }

        public override void Update()
        {
            base.Update();
            // Tab released while focused is recorded for WasTabbedOut to report.
            bTabOut = (bHasFocus && Input.GetKeyUp("tab"));
            // Releasing the mouse button outside the active rect drops focus, and releasing it
            // inside gives focus.
            if (bUseActiveRect && Input.GetMouseButtonUp(0))
            {
                if (!rActiveRect.Contains(PhantomUtil.GetCurrentMouseCoord()))
                    SetFocus(false);
                else
                    SetFocus(true);

            }
        }

        public void SetRestrictToAlphaNumberic(bool bRestrict)
        {
            m_bRestrictToAlphaNumeric = bRestrict;
        }

        public void SetRestrictToNumeric(bool bRestrict)
        {
            m_bRestrictToNumeric = bRestrict;
        }

        public void SetActiveRect(PhantomRect rRect, float fSpace)
        {
            bUseActiveRect = true;
            rActiveRect = rRect;
            m_fInternalPadding = fSpace;
            // Places the text at the rect's left edge plus padding, centered vertically, and
            // limits its width to the rect width.
            SetAnchorPosition(rActiveRect.x + m_fInternalPadding, rActiveRect.y + rActiveRect.h / 2);
            SetMaxTextWidth(rActiveRect.w);
            SetCursorPosition();
        }

        public bool HasFocus() {
            return bHasFocus;
        }

        public bool WasTabbedOut() {
            // Reading a tab-out also drops focus.
            if (bTabOut)
                SetFocus(false);
            return bTabOut;
        }

        public void SetAllowEditing(bool bFlag) {
            bAllowEditing = bFlag;
        }

        public void SetBackgColor(PhantomColor cColor)
        {
            m_bDrawBackgColor = true;
            m_cBackgColor = cColor;
            bkgRenderTransform.color = m_cBackgColor;
        }

        // use this to animate the editable text
        public void SetRenderTransform(RenderTransform rTransIn) {
            renderTransform = rTransIn;
            // globalScale becomes the width scalar used by GetTextWidth and by cursor placement
            // outside manual mode.
            m_fWidthScalar = rTransIn.globalScale;
        }

        public void Draw() {
            //If there's a background color, draw it (for selected options menu option or whatever)
            if (m_bDrawBackgColor && bUseActiveRect)
            {
                // A background is only drawn when an active rect has been given.
                PhantomTexture.DrawColoredQuad(rActiveRect, bkgRenderTransform);
            }

            base.Draw(renderTransform);
            if (bShowCursor)
                m_pCursor.Draw(renderTransform);

        }

        public void SetPasswordDisplay(bool bFlag)
        {
            // Changing the mode does not re-mask the current display; that happens on the next
            // SetText or SetVisibleText.
            if (m_bPasswordDisplay != bFlag)
            {
                m_bPasswordDisplay = bFlag;
            }
        }

        protected bool mousePress(int id)
        {
            bool bGotPress = false;
            PhantomPoint mousePos = PhantomUtil.GetCurrentMouseCoord();
            if (rActiveRect.Contains(mousePos) && id == 0)
            {
                bGotPress = true;
                if (m_bAllowManualCursorAdjustment)
                {
                    // Mouse x relative to the rect's left edge, converted to font pixels by
                    // multiplying by GetPixelsPerScreenWidth.
                    m_iCursorPosition = GetCursorPositionForXPosition((int)((mousePos.x - rActiveRect.x) * GetFont().GetPixelsPerScreenWidth()));
                    SetCursorPosition();
                }
            }
            return bGotPress;
        }

        /// <summary>
        /// Sums character widths from the scroll base and returns the absolute index of the first
        /// character whose right edge passes xPos, or the text length if none does. Example: widths
        /// of 10, base 0 and xPos 25 give edges at 10 and 20, then 30 passes 25, so the result is
        /// 2.
        /// </summary>
        protected int GetCursorPositionForXPosition(int xPos)
        {
            int characterWidth = 0;
            int fullWidth = 0;
            for (int i = m_iDisplayedSubStringBase; i < currentTextString.Length; i++)
            {
                if (m_bPasswordDisplay)
                {
                    characterWidth = GetFont().GetCharacterFullWidth('*');
                }
                else
                {
                    characterWidth = GetFont().GetCharacterFullWidth(currentTextString[i]);
                }
                if (fullWidth + characterWidth > xPos)
                {
                    return i;
                }
                else
                {
                    fullWidth += characterWidth;
                }
            }
            return currentTextString.Length;
        }

        protected int GetXPositionForCursorPosition()
        {
            int characterWidth = 0;
            int fullWidth = 0;
            // Font-pixel width of the shown characters before the cursor; a cursor at or before
            // the scroll base gives 0.
            int indexRange = Mathf.Min(m_iCursorPosition, currentTextString.Length) - m_iDisplayedSubStringBase;
            for (int i = 0; i < indexRange; i++)
            {
                if (m_bPasswordDisplay)
                {
                    characterWidth = GetFont().GetCharacterFullWidth('*');
                }
                else
                {
                    characterWidth = GetFont().GetCharacterFullWidth(currentTextString[m_iDisplayedSubStringBase + i]);
                }
                fullWidth += characterWidth;
            }
            return fullWidth;
        }

        public void AllowManualCursorAdjustment()
        {
            m_bAllowManualCursorAdjustment = true;
            m_fLastDebounceTime = PhantomUtil.PhantomGetTimeMS();
            // While held, arrow and Delete keys repeat at most every 200 ms.
            m_fKeyDebounceSpeed = 200;
        }

        protected void SetCursorPosition()
        {
            if (m_bAllowManualCursorAdjustment)
            {
                bool bShifted = false;
                // The cursor moved left of the window, so the window now starts at the cursor.
                if (m_iDisplayedSubStringBase > m_iCursorPosition)
                {
                    //Means we backspaced or used the left arrow to move the cursor off of the editable text box range
                    m_iDisplayedSubStringBase = m_iCursorPosition;
                }

                int xPos = GetXPositionForCursorPosition() + m_iCursorOffset;
                // Pulls the window left while the text starting one character earlier still fits
                // the rect width. Each pulled character's width is added to xPos so the cursor
                // keeps its place.
                while (m_iDisplayedSubStringBase > 0 && GetTextWidth(currentTextString.Substring(m_iDisplayedSubStringBase - 1), 0f) < rActiveRect.w)
                {
                    //Means we backspaced or used the left arrow to move the cursor off of the editable text box range
                    if (m_bPasswordDisplay)
                    {
                        xPos += GetFont().GetCharacterFullWidth('*');
                    }
                    else
                    {
                        xPos += GetFont().GetCharacterFullWidth(currentTextString[m_iDisplayedSubStringBase - 1]);
                    }
                    m_iDisplayedSubStringBase--;
                }
                // xPos is in font pixels and the rect in screen units. Example: a scale of 2, rect
                // width 100, character widths of 10 and xPos 210 give 105 then 100, both too wide,
                // and then 95. The base advances by 2.
                if (xPos / GetFont().GetPixelsPerScreenWidth() >= rActiveRect.w)
                {
                    bShifted = true;
                    while (xPos / GetFont().GetPixelsPerScreenWidth() >= rActiveRect.w)
                    {
                        if (m_bPasswordDisplay)
                        {
                            xPos -= GetFont().GetCharacterFullWidth('*');
                        }
                        else
                        {
                            xPos -= GetFont().GetCharacterFullWidth(currentTextString[m_iDisplayedSubStringBase]);
                        }
                        m_iDisplayedSubStringBase++;
                    }
                }

                if (bShifted)
                {
                    SetVisibleText();
                }
                m_pCursor.SetAnchorPosition(rActiveRect.x + (xPos / GetFont().GetPixelsPerScreenWidth()), GetAnchorPosition().y);
            }
            else
            {
                // Without manual adjustment there is no scrolling; the cursor is placed from the
                // text start, scaled by the width scalar.
                m_pCursor.SetAnchorPosition(rActiveRect.x + ((GetXPositionForCursorPosition() + m_iCursorOffset) * m_fWidthScalar) / GetFont().GetPixelsPerScreenWidth(), GetAnchorPosition().y);
            }
        }

        public override void SetColor(PhantomColor c)
        {
            base.SetColor(c);
            // m_pCursor stays null until SetCursorCharacter first runs, so it is checked before
            // use.
            if (m_pCursor != null)
            {
                m_pCursor.SetColor(c);
            }
        }


        public override void SetFadeLevel(float fFade)
        {
            base.SetFadeLevel(fFade);
            if (m_pCursor != null)
            {
                m_pCursor.SetFadeLevel(fFade);
            }
        }

        protected void HandleSpecialKeys()
        {
            // An action fires only when more than m_fKeyDebounceSpeed ms have passed since the
            // last one.
            bool bCanDebounce = ((PhantomUtil.PhantomGetTimeMS() - m_fLastDebounceTime) > m_fKeyDebounceSpeed);
            if (Input.GetKey(KeyCode.LeftArrow))
            {
                bShowCursor = true;
                if (bCanDebounce)
                {
                    m_fLastDebounceTime = PhantomUtil.PhantomGetTimeMS();
                    if (m_iCursorPosition > 0)
                    {
                        m_iCursorPosition--;
                        SetCursorPosition();
                    }
                }
            }
            else if (Input.GetKey(KeyCode.RightArrow))
            {
                bShowCursor = true;
                if (bCanDebounce)
                {
                    m_fLastDebounceTime = PhantomUtil.PhantomGetTimeMS();
                    if (m_iCursorPosition < currentTextString.Length)
                    {
                        m_iCursorPosition++;
                        SetCursorPosition();
                    }
                }
            }
            else if (Input.GetKey(KeyCode.Delete))
            {
                bShowCursor = true;
                if (bCanDebounce)
                {
                    m_fLastDebounceTime = PhantomUtil.PhantomGetTimeMS();
                    if (currentTextString.Length > m_iCursorPosition)
                    {
                        // Delete removes the character at the cursor and leaves the cursor where
                        // it is.
                        currentTextString = currentTextString.Remove(m_iCursorPosition, 1);
                    }
                }
            }



            if (Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.Delete))
            {
                // Backdating the last action time lets the next press act immediately instead of
                // waiting for the repeat interval.
                m_fLastDebounceTime = PhantomUtil.PhantomGetTimeMS() - m_fKeyDebounceSpeed;
            }

            // Home and End act when the key is released and are not debounced.
            if (Input.GetKeyUp(KeyCode.Home))
            {
                m_iCursorPosition = 0;
                SetCursorPosition();
            }

            if (Input.GetKeyUp(KeyCode.End))
            {
                m_iCursorPosition = currentTextString.Length;
                SetCursorPosition();
            }
        }

        public void MimicEndKey()
        {
            m_iCursorPosition = currentTextString.Length;
            SetCursorPosition();
        }

        public override float GetTextWidth(string sStr, float fMax)
        {
            if (m_bPasswordDisplay)
            {
                // In password mode the width is measured on a string of '*' characters of the same
                // length.
                return base.GetTextWidth(new string('*', sStr.Length), fMax) * m_fWidthScalar;
            }
            else
            {
                return base.GetTextWidth(sStr, fMax) * m_fWidthScalar;
            }
        }

        public int GetMaxCharacters()
        {
            return maxLength;
        }

        /// <summary>
        /// Leaves the text as is but rewinds scroll to the start, and the cursor to the start with
        /// manual cursor adjustment or to the end otherwise.
        /// </summary>
        public string PressEnter() {
            // Scrolling and the cursor are reset before the text is returned, so the entry shows
            // from its start.
            m_iDisplayedSubStringBase = 0;
            m_iCursorPosition = m_bAllowManualCursorAdjustment ? 0 : currentTextString.Length;
            SetCursorPosition();
            SetVisibleText();
            return currentTextString;
        }
    }
}
