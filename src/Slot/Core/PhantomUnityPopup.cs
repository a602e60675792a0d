using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A message window of the QA tools, drawn with the engine's immediate GUI: hidden until
	/// Popup, then drawn each Draw until its button closes it.
	/// </summary>
	public class PhantomUnityPopup
	{
		public enum PopupType
		{
			Okay
		}

		public static readonly Rect DEFAULT_WIN_RECT = new Rect( 200f, 150f, 400f, 160f );

		private const int WINDOW_ID = 44;

		private string m_title;
		private string m_message;
		private PopupType m_type;
		private Rect m_winRect;
		private bool m_bVisible;
		private GUIStyle m_messageStyle = new GUIStyle();

		public PhantomUnityPopup() : this( string.Empty, string.Empty, PopupType.Okay, DEFAULT_WIN_RECT )
		{
		}

		public PhantomUnityPopup( string title, string message, PopupType type, Rect winRect )
		{
			m_title = title;
			m_message = message;
			m_type = type;
			m_winRect = winRect;
			m_bVisible = false;
		}

		public void Popup()
		{
			m_bVisible = true;
		}

		public void Draw()
		{
			if( m_bVisible )
			{
				m_winRect = GUI.Window( WINDOW_ID, m_winRect, HandlePopupWindow, m_title );
			}
		}

		private void HandlePopupWindow( int windowID )
		{
			GUI.Label( new Rect( 10f, 25f, m_winRect.width - 20f, m_winRect.height - 70f ), m_message, m_messageStyle );
			if( m_type == PopupType.Okay && GUI.Button( new Rect( m_winRect.width / 2f - 40f, m_winRect.height - 40f, 80f, 30f ), "OK" ) )
			{
				m_bVisible = false;
			}
			GUI.DragWindow();
		}
	}
}
