using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The cheat window's payline tests: picks a payline and a symbol, and spins the reels forced
	/// so that the symbol lands on every reel of that payline, to check the line pays as the pay
	/// table says.
	/// </summary>
	public static class DebugPaylineTestsWindow
	{
		static bool m_visible = false;

		const int CX = 5;
		const int CWIDTH = 300;
		const int CHEIGHT = 30;

		static Rect rectPaylineLabel = new Rect( CX, 20f, CWIDTH, CHEIGHT );
		static Rect rectPreviousPaylineControl = new Rect( CX, 50f, CWIDTH / 2, CHEIGHT );
		static Rect rectNextPaylineControl = new Rect( CX + CWIDTH / 2, 50f, CWIDTH / 2, CHEIGHT );
		static Rect rectSymbolLabel = new Rect( CX, 90f, CWIDTH, CHEIGHT );
		static Rect rectPreviousSymbolControl = new Rect( CX, 120f, CWIDTH / 2, CHEIGHT );
		static Rect rectNextSymbolControl = new Rect( CX + CWIDTH / 2, 120f, CWIDTH / 2, CHEIGHT );
		static Rect rectSpinPaylineControl = new Rect( CX, 160f, CWIDTH, CHEIGHT );

		static Rect rectInitialTestWin = new Rect( 320f, 250f, 310f, 200f );
		static Rect rectTestingWin = new Rect();

		static int m_currentPayline = 0;
		static int m_currentSymbol = 0;
		static SlotReel[] m_slotReels;
		static SlotTypes m_slotType;
		static int m_numberOfPaylines;
		static int m_numberOfReels;
		static int m_symbolCount;

		public static void Init()
		{
			m_visible = false;
			rectTestingWin = rectInitialTestWin;
			m_currentPayline = 0;
			m_currentSymbol = 0;
		}

		public static void DeInit()
		{
			m_slotReels = null;
		}

		public static void Update()
		{
			m_slotReels = CheatWindow.GetSlotReels();
			m_slotType = CheatWindow.GetSlotType();
			m_numberOfPaylines = CheatWindow.GetNumberOfPaylines();
			m_numberOfReels = CheatWindow.GetNumberOfReels();
			m_symbolCount = CheatWindow.GetSymbolCount();
		}

		/// <summary>
		/// The payline tests run from this window while it is shown; games keep the reels a test
		/// sets up instead of choosing new strips before each spin.
		/// </summary>
		public static bool IsRunningAllPaylineTests()
		{
			return m_visible;
		}

		public static void SetVisible( bool visible )
		{
			// A window made visible opens below the cheat window.
			if( visible && !m_visible )
			{
				Rect cheatWindowRect = CheatWindow.GetWindowRect();
				rectTestingWin.y = cheatWindowRect.y + cheatWindowRect.height + 5f;
			}
			m_visible = visible;
		}

		public static bool IsVisible()
		{
			return m_visible;
		}

		public static void Draw()
		{
			if( m_visible )
			{
				rectTestingWin = GUI.Window( 45, rectTestingWin, HandleTestGuiWindow, "PAYLINE TESTS" );
			}
		}

		static void HandleTestGuiWindow( int windowID )
		{
			GUIStyle labelStyle = new GUIStyle();
			labelStyle.fontSize = 18;
			labelStyle.fontStyle = FontStyle.Bold;
			labelStyle.normal.textColor = Color.white;
			GUIStyle buttonStyle = new GUIStyle( "Button" );

			GUI.Label( rectPaylineLabel, "Payline: " + ( m_currentPayline + 1 ) + " of " + m_numberOfPaylines, labelStyle );
			if( GUI.Button( rectPreviousPaylineControl, "Previous", buttonStyle ) && m_numberOfPaylines > 0 )
			{
				m_currentPayline = ( m_currentPayline + m_numberOfPaylines - 1 ) % m_numberOfPaylines;
			}
			if( GUI.Button( rectNextPaylineControl, "Next", buttonStyle ) && m_numberOfPaylines > 0 )
			{
				m_currentPayline = ( m_currentPayline + 1 ) % m_numberOfPaylines;
			}

			GUI.Label( rectSymbolLabel, "Symbol: " + m_currentSymbol, labelStyle );
			if( GUI.Button( rectPreviousSymbolControl, "Previous", buttonStyle ) && m_symbolCount > 0 )
			{
				m_currentSymbol = ( m_currentSymbol + m_symbolCount - 1 ) % m_symbolCount;
			}
			if( GUI.Button( rectNextSymbolControl, "Next", buttonStyle ) && m_symbolCount > 0 )
			{
				m_currentSymbol = ( m_currentSymbol + 1 ) % m_symbolCount;
			}

			if( GUI.Button( rectSpinPaylineControl, "Spin Symbol On Payline", buttonStyle ) )
			{
				SpinSymbolOnPayline( m_currentSymbol, m_currentPayline );
			}

			GUI.DragWindow();
		}

		/// <summary>
		/// Forces the next spin so that symbol shows on the row of payline on every reel. A reel
		/// without the symbol keeps a stop that shows another symbol there.
		/// </summary>
		static void SpinSymbolOnPayline( int symbol, int payline )
		{
			if( m_slotReels == null )
			{
				PhantomDebug.TestLog( "Error: No Reel Probs loaded", true );
				return;
			}

			PaylineShape shape = SlotUtilityFunctions.GetPaylineShape( payline, m_slotType );
			int[] reelStops = new int[m_numberOfReels];
			for( int reel = 0; reel < m_numberOfReels; reel++ )
			{
				SlotReel slotReel = m_slotReels[reel];
				int stripIndex = slotReel.GetLastInstanceOf( symbol );
				if( stripIndex == -1 )
				{
					PhantomDebug.TestLog( "Symbol " + symbol + " not found on reel " + reel, true );
					stripIndex = 0;
				}
				// A reel set to stop s shows strip[s + row] at row, so the stop is the symbol's place
				// less the payline's row on this reel.
				reelStops[reel] = ( stripIndex - shape.GetRowForReel( reel ) + slotReel.iMaxReelStop ) % slotReel.iMaxReelStop;
			}

			PhantomDebug.TestLog( "Set Reels for Symbol: " + symbol + " on payline " + ( payline + 1 ), true );
			CheatWindow.SpinReels( reelStops );
		}
	}
}
