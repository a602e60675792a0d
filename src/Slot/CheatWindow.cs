/*
 * Provides a static debug overlay for a slot game, drawn with Unity's immediate-mode GUI. Init
 * registers slot event listeners, turns on the test override and sets up three child debug
 * windows, and DeInit undoes those same steps, so the two calls belong in pairs. Each frame the
 * game pushes reel and symbol state through Update, which caches it for the getters and refreshes
 * the pay-test and payline-test windows. Draw renders the main window and, when it is expanded,
 * the child windows. The main window's controls set toggles that other code reads, replay the last
 * reel stops through cheat and repeat-bet events, load a CSV of expected pays and payline shapes,
 * and switch test logging to a file.
 */
using UnityEngine;

using System.IO;
using DeviceIO = System.IO;


namespace RENNOTIA.Foundation.Slot
{
    public static class CheatWindow
    {
        //---------------------------------------------------------------------
        private const bool EXTRA_DEBUG_OUTPUT = true;
        //---------------------------------------------------------------------
        private static readonly int SW = Screen.width;
        private const int CY = 30;
        /// <summary>
        /// Control width is a third of the screen less 5 pixels; on a 1920-pixel-wide screen that
        /// gives 1920 / 3 - 5 = 635.
        /// </summary>
        private static readonly int CWIDTH = SW / 3 - 5;
        private const int CHEIGHT = 30;
		
		//---------------------------------------------------------------------
		// Window Variables
        private static bool m_visible = true;

        /// <summary>
        /// The window starts collapsed to the DEBUG button, and the child windows are drawn only
        /// while this flag is false.
        /// </summary>
        private static bool m_minimized = true;
        
		private static Rect rectMainWindow = new Rect();
        /// <summary>
        /// The collapsed window sits a sixth of the screen width from the left and is the same size
        /// as the hide button: a ninth of the width by one control row.
        /// </summary>
        private static Rect rectInitialWin = new Rect(SW/6, 5, SW/9, CY);
        /// <summary>
        /// Content drawn inside GUI.Window uses window-local coordinates, so this button always
        /// sits at the window's top-left corner.
        /// </summary>
        private static Rect rectHideButton = new Rect(0, 0, SW/9, CY);
        
		// This is the master save location
		private static Rect rectSavedWin = new Rect((SW/6), 5, CWIDTH, 285);
        
		/// <summary>
		/// Holds the last applied state of the file-log toggle; HandleMainGuiWindow compares the
		/// new toggle value against it so that the file name and file output change only when the
		/// toggle flips, not on every GUI pass.
		/// </summary>
		private static bool m_writeToTestLog;
        //---------------------------------------------------------------------
		
		// Cheat Controls
        private static bool m_pauseBetweenFsToggle = false;
		/// <summary>
		/// Control rows are stacked 30 pixels apart starting at 45, which leaves the first row free
		/// for the hide button.
		/// </summary>
		private static readonly Rect rectPauseFsControl = new Rect(0, 45, CWIDTH, CY);
        
		/// <summary>
		/// Set only by Init(string); it becomes part of both the verification input file name and
		/// the log output file name.
		/// </summary>
		private static string m_gameClassName;
		private static bool m_allowBigWinToggle = true;
        private static readonly Rect rectAllowBigWinControl = new Rect(0, 75, CWIDTH, CY);
		
        private static readonly Rect rectRepeatLastSpinControl = new Rect(0, 105, CWIDTH, CY);
		
		private static readonly Rect rectShowSymbolPayTestWinControl = new Rect(0, 135, CWIDTH, CY);
		
		private static readonly Rect rectShowPaylineTestsControl = new Rect(0, 165, CWIDTH , CY);
		
        private static readonly Rect rectShowDebugOutputControl = new Rect(0, 195, CWIDTH, CY);
		
		private static readonly Rect rectLoadVerificationControl = new Rect(0, 225, CWIDTH, CY);
		
		/// <summary>
		/// This last row runs from 255 to 255 + 30 = 285, which matches the height of the saved
		/// expanded window.
		/// </summary>
		private static readonly Rect rectTestLogToFileControl = new Rect(0, 255, CWIDTH, CY);
        //---------------------------------------------------------------------
        
		
		//---------------------------------------------------------------------
		// Cached data from last update cycle
        private static SlotReel[] m_slotReels;
        /// <summary>
        /// These fields mirror the arguments of the most recent Update call and are returned
        /// unchanged by the getters; until Update first runs they hold their default values.
        /// </summary>
        private static int m_bonusSymbol;
        private static int m_wildSymbol;
        private static int m_scatterSymbol;
        private static int m_freespinSymbol;
        private static int m_symbolCount = 0;
        private static int m_lastSymbol = 0;
        private static bool m_bDoingFreeSpins = false;
        private static SlotTypes m_slotType;
        private static int m_numberOfPaylines;
        private static int m_numberOfReels;
        private static long m_betPerLine;
		// Last reel stops set either by the cheatwindow or by the reel controller
        private static int[] m_lastReelStops;
		
		/// <summary>
		/// Replaced only when LoadVerificationData reads a file without errors, so a failed load
		/// leaves the previous data in place.
		/// </summary>
		private static TestVerificationData m_verificationData;
        //---------------------------------------------------------------------

		//---------------------------------------------------------------------
		public static void Init()
        {
            // Every Init resets the window to its collapsed state and initial position, which
            // discards any earlier drag position.
            m_visible = true;
			m_minimized = true;
            // Rect is a struct, so this copies the initial rect and later drags do not alter
            // rectInitialWin.
            rectMainWindow = rectInitialWin;
            
			m_pauseBetweenFsToggle = false;
            m_allowBigWinToggle = true;
			
            // DeInit removes these same four handlers, so every Init call needs a matching DeInit.
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, HandleReadyForNewSpinEvent);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.LINE_PAY, HandleLinePayEvent);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, HandlePayoutEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLineEvent);
			
			// The test override stays on until DeInit turns it off.
			PhantomDebug.SetTestOverrideOn(true);
			
			DebugPayTestsWindow.Init();
			DebugOutputWindow.Init();
			DebugPaylineTestsWindow.Init();
        }
		//---------------------------------------------------------------------
		public static void Init(string gameClassName)
		{
			// The name is stored before Init runs, so the file paths built later in
			// HandleMainGuiWindow include it.
			m_gameClassName = gameClassName;
			Init();
		}
		//---------------------------------------------------------------------
		public static void DeInit()
        {
            PhantomDebug.SetTestOverrideOn(false);
			
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, HandleReadyForNewSpinEvent);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.LINE_PAY, HandleLinePayEvent);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.PAYOUT, HandlePayoutEvent);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLineEvent);
			
            DebugPayTestsWindow.DeInit();
            DebugOutputWindow.DeInit();
            DebugPaylineTestsWindow.DeInit();
   			
			// Only the reel reference is cleared, so GetSlotReels returns null after shutdown; the
			// other cached values keep their last contents.
			m_slotReels = null;
        }
		//---------------------------------------------------------------------
        public static void Update(SlotReel[] slotReels,
                                  int bonusSymbol,
                                  int wildSymbol, 
                                  int scatterSymbol,
                                  int freespinSymbol,
                                  int lastSymbol,
                                  int symbolCount,
                                  bool doingFreeSpins,
                                  SlotTypes slotType,
                                  int numberOfPaylines,
                                  int numberOfReels,
                                  long betPerLine)
        {
            // The reels array reference is stored, not copied, so later changes the caller makes
            // to it show through GetSlotReels.
            m_slotReels = slotReels;
            m_bonusSymbol = bonusSymbol;
            m_wildSymbol = wildSymbol;
            m_scatterSymbol = scatterSymbol;
            m_freespinSymbol = freespinSymbol;
            m_symbolCount = symbolCount;
            m_lastSymbol = lastSymbol;
            m_bDoingFreeSpins = doingFreeSpins;
            m_slotType = slotType;
            m_numberOfPaylines = numberOfPaylines;
            m_numberOfReels = numberOfReels;
            m_betPerLine = betPerLine;
            
			// The child windows are refreshed only after the cache is written, so anything they
			// read through this class's getters reflects the values from this call.
			DebugPayTestsWindow.Update();
            DebugPaylineTestsWindow.Update();
        }
		//---------------------------------------------------------------------
		public static void HandleMainGuiWindow(int windowID)
		{
            // A new style is built on every GUI pass by copying the current skin's toggle style
            // and enlarging its font.
            GUIStyle toggleStyle = new GUIStyle(GUI.skin.toggle);
            toggleStyle.fontSize = 18;
            
			if ( m_minimized )
			{
				if( GUI.Button(rectHideButton, "DEBUG") )
				{
					m_minimized = false;
					// Expanding keeps the window's current position but restores the saved width
					// and height, which start at CWIDTH by 285.
					rectMainWindow = new Rect(rectMainWindow.x, rectMainWindow.y, rectSavedWin.width, rectSavedWin.height);
				}
			}
			else //not minimized
			{
				if( GUI.Button(rectHideButton, "HIDE") )
					{
						m_minimized = true;
						// The whole expanded rect is saved before the window shrinks to the
						// button's size, so the next expand restores its size.
						rectSavedWin = rectMainWindow;
						rectMainWindow = new Rect(rectMainWindow.x, rectMainWindow.y, rectHideButton.width, rectHideButton.height);
				}
			}
			
			// The toggles below are drawn even while the window is minimized, but they then fall
			// outside the button-sized window area and are clipped.
			m_pauseBetweenFsToggle = GUI.Toggle(rectPauseFsControl, m_pauseBetweenFsToggle,"Pause Between FreeSpins", toggleStyle);
			m_allowBigWinToggle = GUI.Toggle(rectAllowBigWinControl, m_allowBigWinToggle, "Allow Big Win Pop-Ups", toggleStyle );
			if( GUI.Button( rectRepeatLastSpinControl, "Repeat Last Spin" ) )
			{
				// The button does nothing until SetLastReelStops has recorded some stops.
				if( m_lastReelStops != null )
				{
					SpinReels(m_lastReelStops);
				}
			}
			
			// Each child window's visibility is read and written back on every pass, so the
			// checkbox both shows and drives that window's state.
			DebugPayTestsWindow.SetVisible( GUI.Toggle(rectShowSymbolPayTestWinControl, DebugPayTestsWindow.IsVisible(),"Show Symbol-Pay Tests Win", toggleStyle ));
			DebugPaylineTestsWindow.SetVisible( GUI.Toggle(rectShowPaylineTestsControl, DebugPaylineTestsWindow.IsVisible(), "Show Payline Tests Win", toggleStyle ));
			DebugOutputWindow.SetVisible( GUI.Toggle(rectShowDebugOutputControl, DebugOutputWindow.IsVisible(),"Show Debug Output Win", toggleStyle ));
			
			if( GUI.Button( rectLoadVerificationControl, "Load Verification Data" ))
			{
				// The input file name is built from the game class name and a fixed suffix inside
				// a fixed folder.
				string filePath = "C:\\Temp\\" + m_gameClassName + "_test_input.csv";
				LoadVerificationData( filePath );
			}
			
			bool writeToTestLog = GUI.Toggle(rectTestLogToFileControl, m_writeToTestLog, "Write Log To File", toggleStyle );
			// Work happens only when the toggle changes; while it stays on, the file name is not
			// rebuilt.
			if( writeToTestLog != m_writeToTestLog )
			{
				m_writeToTestLog = writeToTestLog;
				
				if( writeToTestLog == true )
				{
					// The file name carries the current date as month-day-year, so turning logging
					// on again on another day writes to a new file.
					string date = System.DateTime.Now.ToString("MM-dd-yyyy");
					string outputFilePath = "C:\\Temp\\" + m_gameClassName + "_test_output_" + date + ".txt";
					PhantomDebug.SetTestLogOutputFileName(outputFilePath);
					PhantomDebug.SetAllowTestLogOutputToFile(true);
				}
				else
				{
					PhantomDebug.SetAllowTestLogOutputToFile(false);
				}
			}
			
			// Called last, so the buttons and toggles above get their clicks first; the rest of
			// the window area then acts as a drag handle.
			GUI.DragWindow();
		}
		//---------------------------------------------------------------------
		public static void Draw()
		{
			if( m_visible )
			{
				// GUI.Window returns the rect after any drag, and storing it keeps the window's
				// position from one frame to the next.
				rectMainWindow = GUI.Window(42, rectMainWindow, HandleMainGuiWindow, "DEBUG MODE" );
			}
			
			// Child windows depend only on the expanded state, not on m_visible.
			if( m_minimized == false )
			{
				DebugPayTestsWindow.Draw();
				DebugOutputWindow.Draw();
				DebugPaylineTestsWindow.Draw();
			}
		}
		//---------------------------------------------------------------------
		public static bool IsPausedBetweenFreeSpins()
		{
            return m_pauseBetweenFsToggle;
		}
		//---------------------------------------------------------------------
		public static bool IsBigWinPopupAllowed()
		{
            return m_allowBigWinToggle;
		}
		//---------------------------------------------------------------------
		public static int GetBonusSymbol()
		{
			return m_bonusSymbol;
		}
		//---------------------------------------------------------------------
		public static int GetWildSymbol()
		{
			return m_wildSymbol;
		}
		//---------------------------------------------------------------------
		public static int GetScatterSymbol()
		{
			return m_scatterSymbol;
		}
		//---------------------------------------------------------------------
		public static int GetFreeSpinSymbol()
		{
			return m_freespinSymbol;
		}
		//---------------------------------------------------------------------
		public static int GetLastSymbol()
		{
			return m_lastSymbol;
		}
		//---------------------------------------------------------------------
		public static int GetSymbolCount()
		{
			return m_symbolCount;
		}
		//---------------------------------------------------------------------
		public static bool IsDoingFreeSpins()
		{
			return m_bDoingFreeSpins;
		}
		//---------------------------------------------------------------------
		public static SlotReel[] GetSlotReels()
		{
			return m_slotReels;
		}
		//---------------------------------------------------------------------
		public static SlotTypes GetSlotType()
		{
			return m_slotType;
		}
		//---------------------------------------------------------------------
		public static int GetNumberOfPaylines()
		{
			return m_numberOfPaylines;
		}
		//---------------------------------------------------------------------
		public static int GetNumberOfReels()
		{
			return m_numberOfReels;
		}
		//---------------------------------------------------------------------
		public static TestVerificationData GetTestVerificationData()
		{
			return m_verificationData;
		}
		//---------------------------------------------------------------------
		public static long GetBetPerLine()
		{
			return m_betPerLine;
		}
		//---------------------------------------------------------------------
		public static string GetGameClassName()
		{
			return m_gameClassName;
		}
		//---------------------------------------------------------------------
		public static void SetVisible(bool visible)
		{
			m_visible = visible;
		}
		//---------------------------------------------------------------------
		public static bool IsVisible()
		{
			return m_visible;
		}
		//---------------------------------------------------------------------
		public static Rect GetWindowRect()
		{
			return rectMainWindow;
		}
		//---------------------------------------------------------------------
		public static void SetLastReelStops(int[] reelStops)
		{
			// The array reference is kept, not copied, so Repeat Last Spin replays whatever the
			// array holds at the moment of the click.
			m_lastReelStops = reelStops;
		}
		//---------------------------------------------------------------------
		private static void TestLog(string msg)
		{
			// Used by LoadVerificationData for its per-line progress messages.
			PhantomDebug.TestLog(msg, true);
		}
		//---------------------------------------------------------------------
		public static bool LoadVerificationData(string filePath)
		{
			// Expects a CSV with a header line, then one line per symbol, then one line per
			// payline, and returns true only when every part parses and the number of payline
			// lines matches the header.
			bool valid = true;
			string gameName = "unloaded";
			int numSymbols = 0;
			int numPaylines = 0;
			int paylinesRead = 0;
			// These one-element arrays keep the locals assigned; the header line replaces them
			// with arrays sized to the declared counts.
			int[,] symbolPays = new int[1,1];
			string[] symbolNames = new string[1];
			PaylineShape[] paylineShapes = new PaylineShape[1];
            
			try
			{
				string[] lines = DeviceIO.File.ReadAllLines(filePath);
				// A file with fewer than four lines is rejected before any parsing starts.
				if( lines.Length < 4 )
				{
					valid = false;
					PhantomDebug.TestLog("!!! Verification File Not Long Enough", true);
				}
				
				for( int index = 0; index < lines.Length && valid; index++ )
				{
					TestLog("Input File - Reading Line # " + index + "--------------------------------");
					string line = lines[index];
					// Values are split on commas with no quote handling, so a symbol name cannot
					// contain a comma.
					string[] values = line.Split(new char[] { ',' });
					
					if( index == 0 )
					{
						//Header
						//  GameName    NumSymbols  NumPaylines
						//Read header info
						if( values.Length < 6 )
						{
							valid = false;
							PhantomDebug.TestLog("!!! Header Line not long enough", true);
						}
						else
						{
							// Fields come from columns 1, 3 and 5; for example, a header such as
							// "x,MyGame,x,8,x,20" gives 8 symbols and 20 paylines.
							gameName = (string)values[1];
							numSymbols = System.Convert.ToInt32(values[3]);
							numPaylines = System.Convert.ToInt32(values[5]);
							
							TestLog("   Header Read -> " + gameName + ", Symbols: " + numSymbols + ", paylines: " + numPaylines );
							
							// Each symbol line carries exactly five pay values.
							symbolPays = new int[numSymbols, 5];
							symbolNames = new string[numSymbols];
							paylineShapes = new PaylineShape[numPaylines];
						}
					}
					else if( index < numSymbols + 1 )
					{
						//I1,SYM_1_NAME,10,40,100,400,1000
						//Read symbol info
						//Subtract 1 to offset for the header
						int symbolIndex = index - 1;
						symbolNames[symbolIndex] = values[1];
						for( int reelStop = 0; reelStop < 5; reelStop++ )
						{
							symbolPays[symbolIndex, reelStop] = System.Convert.ToInt32(values[reelStop + 2]);
						}
						
						TestLog("   Symbol Info Read: " + symbolNames[symbolIndex] );
					}
					else
					{
						//P0,N,N,M,N,N
						//Subtract 1 to offset for the header and numSymbols
						int paylineIndex = index - numSymbols - 1;
						
						if( paylineIndex >= numPaylines )
						{
							valid = false;
							PhantomDebug.TestLog("!!! INPUT FILE HAS TOO MANY LINES", true);
						}
						
						// Columns 1 to 5 are passed in order to the PaylineShape constructor.
						paylineShapes[paylineIndex] = new PaylineShape(	System.Convert.ToInt32(values[1]), 
																		System.Convert.ToInt32(values[2]), 
																		System.Convert.ToInt32(values[3]), 
																		System.Convert.ToInt32(values[4]), 
																		System.Convert.ToInt32(values[5]));
						TestLog( "   Payline Info Read for Payline Index # " + paylineIndex );
						paylinesRead++;
					}
				}
				
				// Rejects files that end before every declared payline has its own line.
				if( paylinesRead < numPaylines )
				{
					valid = false;
					PhantomDebug.TestLog("!!! INPUT FILE DID NOT HAVE ENOUGH LINES", true);
				}
			}
			catch
			{
				// Any exception lands here and marks the load invalid, such as a missing or locked
				// file or a cell that Convert.ToInt32 cannot parse.
				PhantomDebug.TestLog("!!! Verification File Failed to Load. \nEnsure you don't have it open in Excel", true);
				valid = false;
			}
			
			if( valid == true )
			{
				// The stored data is replaced only on success, and the new data is logged right
				// away.
				m_verificationData = new TestVerificationData( gameName, symbolPays, symbolNames, paylineShapes );
				DisplayVerificationData( m_verificationData );
			}
			else
			{
				PhantomDebug.TestLog("No Verification File Loaded...", true);
			}
			return valid;
		}
		//---------------------------------------------------------------------
		public static void DisplayVerificationData(TestVerificationData data)
		{
			// A null argument logs a notice and returns, so callers may pass
			// GetTestVerificationData before any file has been loaded.
			if( data == null )
			{
				PhantomDebug.TestLog("Verification Data is NULL");
				return;
			}
			
			int symbolCount = data.GetSymbolCount();
			int paylineCount = data.GetPaylineCount();
			
			PhantomDebug.TestLog("-------- Verification Data ----------");
			PhantomDebug.TestLog("Game Title: " + data.GetGameName() );
			PhantomDebug.TestLog("Symbol Count: " + symbolCount);
			PhantomDebug.TestLog("Payline Count: " + paylineCount );
			
			
			for( int index = 0; index < symbolCount; index++ )
			{
				string message = index + " -> " + data.GetSymbolName(index) + ": ";
				int[] pays = data.GetSymbolPays(index);
				// Exactly five pays are printed per symbol, matching the five columns read from
				// the file.
				message = message + pays[0] + ", " + pays[1] + ", " + pays[2] + ", " + pays[3] + ", " + pays[4] + ", " ;
				
				PhantomDebug.TestLog( message );
			}
			
			PhantomDebug.TestLog("Paylines ---------------------- ");
			for( int index = 0; index < paylineCount; index++ )
			{
				PhantomDebug.TestLog( "Payline Index: " + index + ": " + data.GetPaylineShape(index).ToString());
			}
		}
		//---------------------------------------------------------------------
		public static void SpinReels( int[] reelStops )
		{
            // The cheat stops are broadcast before the repeat-bet request, so they are already set
            // when that request goes out.
            SlotEventDispatcher.Broadcast(new SlotEventSetCheatForNextSpin(reelStops));
            SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
		}
		//---------------------------------------------------------------------
        //	Event handlers ---------------------------------------------------
        //---------------------------------------------------------------------
        private static void HandleReadyForNewSpinEvent(SlotEvent e)
        {
        }
		//---------------------------------------------------------------------
        private static void HandleLinePayEvent(SlotEvent e)
        {
        }
		//---------------------------------------------------------------------
        private static void HandlePayoutEvent(SlotEvent e)
        {
        }
		//---------------------------------------------------------------------
        private static void HandleShowWinningLineEvent(SlotEvent e)
        {
            // The cast relies on Init registering this handler only for SHOW_WINNING_LINE events.
            SlotEventShowWinningLine showWinningLineEvent = (SlotEventShowWinningLine)e;
            for( int index = 0; index < showWinningLineEvent.winningLines.Size(); index ++ )
            {
            }
        }
    }
}
