// Stand-in for the Unity engine (not the engine's code): the immediate-mode GUI. Controls draw
// nothing. A button or toggle answers only the clicks that the host queued for its label
// (GUI.QueueClick, used by Player/ and Tests/ alone); each queued click is used up by the first
// control with that label that asks for it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUI
	{
		public delegate void WindowFunction(int id);

		private static readonly List<string> s_queuedClicks = new List<string>();
		private static GUISkin s_skin;
		private static string s_focusedControl;

		// Host input: the next control drawn with this label is clicked once.
		public static void QueueClick(string label)
		{
			lock (s_queuedClicks)
			{
				s_queuedClicks.Add(label);
			}
		}

		// Host input: forgets every click not used yet.
		public static void ClearQueuedClicks()
		{
			lock (s_queuedClicks)
			{
				s_queuedClicks.Clear();
			}
		}

		internal static bool TakeClick(string label)
		{
			lock (s_queuedClicks)
			{
				return s_queuedClicks.Remove(label);
			}
		}

		public static GUISkin skin
		{
			get
			{
				if (s_skin == null)
				{
					s_skin = new GUISkin();
				}
				return s_skin;
			}
		}

		public static bool Button(Rect position, string text)
		{
			return TakeClick(text);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return TakeClick(text);
		}

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			return TakeClick(text) ? !value : value;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
		}

		// Nobody drags the thumb: the value stays.
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			return value;
		}

		// Nobody scrolls: the position stays.
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			return scrollPosition;
		}

		public static void EndScrollView()
		{
		}

		// The window's controls run at once, so that queued clicks reach them; nobody drags it.
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			func(id);
			return clientRect;
		}

		public static void DragWindow()
		{
		}

		public static void FocusControl(string name)
		{
			s_focusedControl = name;
		}
	}

	public class GUILayout
	{
		public static void BeginVertical()
		{
		}

		public static void EndVertical()
		{
		}

		public static void Label(string text)
		{
		}

		public static bool Toggle(bool value, string text)
		{
			return GUI.TakeClick(text) ? !value : value;
		}
	}

	public class GUIStyleState
	{
		public Color textColor;

		internal GUIStyleState Copy()
		{
			GUIStyleState copy = new GUIStyleState();
			copy.textColor = textColor;
			return copy;
		}
	}

	public class GUIStyle
	{
		private string m_styleName = string.Empty;
		private int m_fontSize;
		private FontStyle m_fontStyle = FontStyle.Normal;
		private TextAnchor m_alignment = TextAnchor.UpperLeft;
		private GUIStyleState m_normal = new GUIStyleState();
		private GUIStyleState m_hover = new GUIStyleState();
		private GUIStyleState m_onHover = new GUIStyleState();

		public GUIStyle()
		{
		}

		public GUIStyle(GUIStyle other)
		{
			m_styleName = other.m_styleName;
			m_fontSize = other.m_fontSize;
			m_fontStyle = other.m_fontStyle;
			m_alignment = other.m_alignment;
			m_normal = other.m_normal.Copy();
			m_hover = other.m_hover.Copy();
			m_onHover = other.m_onHover.Copy();
		}

		// A copy of the current skin's style of that name ("Label", "Button", "Toggle").
		public GUIStyle(string styleName) : this(GUI.skin.GetStyle(styleName))
		{
		}

		internal GUIStyle(string styleName, TextAnchor alignment) : this()
		{
			m_styleName = styleName;
			m_alignment = alignment;
		}

		internal string styleName { get { return m_styleName; } }

		public int fontSize { get { return m_fontSize; } set { m_fontSize = value; } }
		public FontStyle fontStyle { get { return m_fontStyle; } set { m_fontStyle = value; } }
		public TextAnchor alignment { get { return m_alignment; } set { m_alignment = value; } }
		public GUIStyleState normal { get { return m_normal; } set { m_normal = value; } }
		public GUIStyleState hover { get { return m_hover; } set { m_hover = value; } }
		public GUIStyleState onHover { get { return m_onHover; } set { m_onHover = value; } }
	}

	public sealed class GUISkin : Object
	{
		private readonly GUIStyle m_label = new GUIStyle("Label", TextAnchor.UpperLeft);
		private readonly GUIStyle m_button = new GUIStyle("Button", TextAnchor.MiddleCenter);
		private readonly GUIStyle m_toggle = new GUIStyle("Toggle", TextAnchor.UpperLeft);

		public GUIStyle toggle { get { return m_toggle; } }

		// An unknown name gives a plain style.
		internal GUIStyle GetStyle(string styleName)
		{
			foreach (GUIStyle style in new GUIStyle[] { m_label, m_button, m_toggle })
			{
				if (string.Equals(style.styleName, styleName, System.StringComparison.OrdinalIgnoreCase))
				{
					return style;
				}
			}
			return new GUIStyle();
		}
	}
}
