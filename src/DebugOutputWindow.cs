/*
 * Keeps an in-memory log of numbered lines and shows it, when made visible, in a draggable Unity
 * IMGUI window on the right half of the screen. Init must run first, because it sizes every
 * rectangle from the current screen and creates the buffer that the append methods and the window
 * rely on. Draw must be called during OnGUI, as GUI.Window requires. The window callback draws the
 * hide, clear and text-size controls and a scroll view of the buffer.
 */
using UnityEngine;
using System;
using System.Text;

namespace RENNOTIA.Foundation
{
    static public class DebugOutputWindow
    {
        /// <summary>
        /// AppendLine stops adding after this many numbered lines until Clear is called. Append has
        /// no such limit.
        /// </summary>
        const int MAX_BUFFER_LINES = 999;

        const int CX = 5;
        const int CY = 25;
        const int CHEIGHT = 23;
        static int sh;
        static int sw;
        static int wh;
        static int ww;
        static Rect rectMainWindow;
        static Rect rectInitialWin;
        static Rect rectClearButton;
        static Rect rectHideButton;
        static Rect rectTextSizeToggle;
        static Rect rectScrollBoxPlacement;
        static Rect rectScrollBoxArea;
        static Rect rectSvOutputLabel;
        static Rect rectSvEndLabel;

        static bool m_toggleShowLargeText;
        static Vector2 m_scrollPosition = Vector2.zero;
        static StringBuilder m_outputBuilder;
        static bool m_visible = false;
        static int m_lineNumber = 1; // My file lines start at 1 not 0

        static public void Init()
        {
            sh = Screen.height;
            sw = Screen.width;
            // The window is half the screen wide and 10 pixels shorter than the screen. A
            // 1920x1080 screen gives a 960x1070 window at x 960.
            wh = sh - 10;
            ww = sw / 2;

            rectMainWindow = new Rect(sw / 2, 0, ww, wh);
            rectHideButton = new Rect(CX, 0, ww / 4, CHEIGHT);
            rectClearButton = new Rect(ww * 0.75f, 0, ((ww / 4) - CX), CHEIGHT);
            rectTextSizeToggle = new Rect(CX, CY, (ww - 5), CHEIGHT);
            rectScrollBoxPlacement = new Rect(CX, 62.5f, ww - 5, wh * 0.85f);
            // The scroll content is 1.5 window widths wide and 5 heights tall. The log label fills
            // 4.9 heights, and the end marker sits just below it.
            rectScrollBoxArea = new Rect(0, 0, ww * 1.5f, wh * 5);
            rectSvOutputLabel = new Rect(0, 0, ww * 1.5f, wh * 4.9f);
            rectSvEndLabel = new Rect(0, rectSvOutputLabel.height, rectSvOutputLabel.width, CHEIGHT);
            
            m_toggleShowLargeText = false;
            Clear();
        }

        static public void DeInit()
        {

        }

        static public void Update()
        {
        }

        static public void HandleMainGuiWindow(int windowID)
        {
            GUIStyle alignLeft = new GUIStyle("Label");
            alignLeft.alignment = TextAnchor.MiddleCenter;

            GUIStyle toggleTextSize = new GUIStyle(GUI.skin.toggle);
            toggleTextSize.fontSize = 18;

            GUIStyle debugLogStyle = new GUIStyle();
            debugLogStyle.normal.textColor = Color.white;
            if(m_toggleShowLargeText)
                debugLogStyle.fontSize = 18;

            if (GUI.Button(rectHideButton, "HIDE"))
            {
                m_visible = false;
            }
            if (GUI.Button(rectClearButton, "Clear"))
            {
                Clear();
            }
            m_toggleShowLargeText = GUI.Toggle(rectTextSizeToggle, m_toggleShowLargeText, "Show Large Text", toggleTextSize);

            // The scroll position is kept in a static, so it carries over between frames.
            m_scrollPosition = GUI.BeginScrollView(rectScrollBoxPlacement, m_scrollPosition, rectScrollBoxArea);
            string output = m_outputBuilder.ToString();
            GUI.Label(rectSvOutputLabel, output, debugLogStyle);
            GUI.Label(rectSvEndLabel, " -- End-Of-Buffer -- ", alignLeft);
            GUI.EndScrollView();

            // DragWindow with no rect makes the whole window draggable. It comes last so the
            // controls above still get their clicks.
            GUI.DragWindow();
        }

        // Main logging gui
        static public void Draw()
        {
            if (m_visible)
            {
                // The returned rect is stored back, so a drag moves the window on later frames.
                rectMainWindow = GUI.Window(44, rectMainWindow, HandleMainGuiWindow, "DEBUG/TEST OUTPUT");
            }
        }

        // Append plus carriage return.
        static public void AppendLine(string text)
        {
            if (m_lineNumber <= MAX_BUFFER_LINES)
            {
                m_outputBuilder.AppendLine(m_lineNumber.ToString("D3") + ": " + text);
                m_lineNumber++;
            }
        }

        // Append without carriage return.
        static public void Append(string text)
        {
            // Adds no number and does not advance the counter. The text goes wherever the buffer
            // ends, which after AppendLine is the start of an unnumbered line.
            m_outputBuilder.Append(text);
        }

        // Clear out.  Recreate builder.
        static public void Clear()
        {
            // The new builder drops the old text, and resetting the counter starts the line limit
            // over.
            m_outputBuilder = new StringBuilder();
            m_lineNumber = 1;
        }

        //Pop open window
        static public void SetVisible(bool visible)
        {
            m_visible = visible;
        }

        // Is window open
        static public bool IsVisible()
        {
            return m_visible;
        }
    } // DebugOutputWindow
}
