/*
 * A static debug window that forces the slot's reel stops so a chosen symbol lands along a
 * horizontal line, either on request or by stepping through the regular symbols automatically.
 * Update reads reel and symbol data from CheatWindow each frame and runs the timed auto-run.
 * HandleTestGuiWindow, drawn through Draw, turns button and slider input into the same calls.
 * CalcSymbolPays fills m_symbolPayLists with one reel-stop array per symbol, and
 * RunSinglePayTestSpin broadcasts one of them as a cheat, followed by a repeat-bet request.
 * m_readyToSpin, set by the READY_FOR_NEW_SPIN listener that Init registers and DeInit removes,
 * lets only one cheat go out per spin.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	public static class DebugPayTestsWindow
	{
		/// <summary>
		/// Draw shows the window only while this is true, and SetVisible treats a change from false
		/// to true as the moment to place the window and show the warning popup.
		/// </summary>
		static bool m_visible			= false;
		static bool m_oneTimeUpdateCalled = false;
		
		/// <summary>
		/// Slider positions 0 to 3 map to CheatWindow's symbol values through
		/// SpecialEnumToSpecialInt. LAST is the slider's maximum, so a new entry needs LAST moved
		/// too.
		/// </summary>
		enum SpecialSymbolsEnum
		{
			FS = 0,
			WILD,
			SCAT,
			BONUS,
			LAST = BONUS
		}

		//Properties:
		//-----------
		//Button Layout
		static Rect rectResetTestsControl = new Rect( CX, 17.5F, 2 * CWIDTH / 4, CHEIGHT );
		/// <summary>
		/// Half-width buttons side by side: the first spans x 5 to 155 and this one starts at 5 +
		/// 2*300/4 = 155 with width 150.
		/// </summary>
		static Rect rectNextPayTestControl = new Rect( CX + ( 2 * CWIDTH / 4 ), 17.5F, 2 * CWIDTH / 4, CHEIGHT );
			
		//SliderControlRect		
		static Rect rectReelStopOffsetLabel	= new Rect( CX, 62.5F, 1 * CWIDTH, CHEIGHT );
		static Rect rectReelStopOffsetControl	= new Rect( CX, 87.5F, 1 * CWIDTH, CHEIGHT );
		static Rect rectCurrentSymbolLabel	= new Rect( CX, 132.5F, 1 * CWIDTH, CHEIGHT );
		static Rect rectCurrentSymbolControl	= new Rect( CX, 157.5F, 1 * CWIDTH, CHEIGHT );
		static Rect rectSliderCountLabel = new Rect( CX, 202.5F, 1 * CWIDTH, CHEIGHT );
		static Rect rectSliderCountControl = new Rect( CX, 227.5F, 1 * CWIDTH, CHEIGHT );

		static Rect rectRunAllPayTestsControl = new Rect( CX, 262.5F, 1 * CWIDTH, CHEIGHT );		
		static Rect rectTriggerSpecialControl = new Rect( CX, 297.5F, 1 * CWIDTH, CHEIGHT );
		static Rect rectTriggerSliderSymbolValueControl = new Rect( CX, 332.5F, 135F, CHEIGHT );
		/// <summary>
		/// Sits beside the 135-wide slider, starting at x 155, pushed down by LABEL_OFFSET to y
		/// 342.5.
		/// </summary>
		static Rect rectTriggerSliderSymbolLabel = new Rect( CX + ( 2 * CWIDTH / 4 ), 332.5F + LABEL_OFFSET, 1 * ( 9F * CWIDTH / 18 ), CHEIGHT );		

		static Rect rectTestingWin = new Rect();
		/// <summary>
		/// Init copies this into rectTestingWin, and SetVisible later replaces only its y.
		/// </summary>
		static Rect rectInitialTestWin						= new Rect(0, 250f, 310, 384.5f);
	
		/// <summary>
		/// HandleInitialPopup replaces this for the Moneyburst slot types, and Draw draws it every
		/// frame while the window is visible.
		/// </summary>
		static PhantomUnityPopup popupWarning = new PhantomUnityPopup();
		
		/// <summary>
		/// These are constants resolved at compile time, so the rect initializers above can use
		/// them even though they are declared later.
		/// </summary>
		const int CX = 5;
		const int CY = 35;
		const int CWIDTH = 300;
		const int CHEIGHT = 30;
		const int LABEL_OFFSET = 10;

		/// <summary>
		/// Init sets -1, which RunSinglePayTestSpin sees as below m_firstSymbol and answers with a
		/// reset.
		/// </summary>
		static int m_currentCheatSymbol = 0;	//Value for slide control
		static SpecialSymbolsEnum m_triggerSpecialSymbol = SpecialSymbolsEnum.FS;
		/// <summary>
		/// Number of reels, counted from the left, that get the symbol. The slider allows 1 to 5,
		/// and the auto-run raises it up to 5.
		/// </summary>
		static int m_symbolLandCount = 3;	//Value for slide control
		static int m_symbolCount = 0;
		static int m_lastSymbol = 0;
		static bool m_readyToSpin = false;
		static bool m_bDoingFreeSpins = false;
		static bool m_runningAllPayTests = false;

		/// <summary>
		/// Number of positions each chosen reel index is stepped back before it is sent. The slider
		/// allows 0 to 4.
		/// </summary>
		static int m_reelstopOffset = 2;

		/// <summary>
		/// Entry i holds the reel stops for symbol m_firstSymbol + i, with one index per reel.
		/// </summary>
		static List<int[]> m_symbolPayLists;
		static SlotReel[] m_slotReels;

		static int m_bonusSymbol;
		static int m_wildSymbol;
		static int m_scatterSymbol;
		static int m_freespinSymbol;
		static int m_firstSymbol;
		static int m_numberOfReels;
		
		static SlotTypes m_slotType;
		
		/// <summary>
		/// Delays the first automatic test case after the auto-run starts.
		/// </summary>
		static PhantomSimpleTimer m_timerBetweenTestCases = new PhantomSimpleTimer();
		
		public static void Init()
		{
			m_visible			= false;
			m_oneTimeUpdateCalled = false;
			rectTestingWin 	= rectInitialTestWin;
			m_currentCheatSymbol = -1;
			m_readyToSpin = false;
			m_symbolLandCount = 3;
			m_triggerSpecialSymbol = SpecialSymbolsEnum.FS;
			
			// DeInit removes this same handler, so calls to Init and DeInit should be paired.
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.READY_FOR_NEW_SPIN, HandleReadyForNewSpinEvent );	
		}
		
		public static void DeInit()
		{
			SlotEventDispatcher.RemoveSlotEventListener( SlotEventTypes.READY_FOR_NEW_SPIN, HandleReadyForNewSpinEvent );			
		}
		
		/// <summary>
		/// Re-reads every CheatWindow value each frame, so the symbol range and reels follow
		/// whatever CheatWindow currently reports.
		/// </summary>
		public static void Update()
		{
			m_slotReels = CheatWindow.GetSlotReels();
			m_bonusSymbol = CheatWindow.GetBonusSymbol();
			m_wildSymbol = CheatWindow.GetWildSymbol();
			m_scatterSymbol = CheatWindow.GetScatterSymbol();
			m_freespinSymbol = CheatWindow.GetFreeSpinSymbol();
			m_symbolCount = CheatWindow.GetSymbolCount();
			m_lastSymbol = CheatWindow.GetLastSymbol();
			m_bDoingFreeSpins = CheatWindow.IsDoingFreeSpins();
			m_numberOfReels = CheatWindow.GetNumberOfReels();
			m_slotType = CheatWindow.GetSlotType();


			// Picks where the symbol range starts. With a count of 10 and a last symbol of 8 it
			// starts at 0; with a last symbol of 19 it starts at 10.
			if(m_lastSymbol < m_symbolCount)
				m_firstSymbol = 0;
			else
				m_firstSymbol = m_symbolCount;
			
			// In free spins the auto-run is stopped and readiness is forced on, so manual cheats
			// don't wait for a READY_FOR_NEW_SPIN event.
			if( m_bDoingFreeSpins )
			{
				m_runningAllPayTests = false;
				m_readyToSpin = true;
			}
			
			UpdateRunPayTestCases( );
				
			if(!m_oneTimeUpdateCalled)
			{
				OneTimeUpdate();
			}
		
		}
		
		static void OneTimeUpdate( )
		{
			m_oneTimeUpdateCalled = true;
		}

		/// <summary>
		/// Once the timer is done, each call tries a spin. RunSinglePayTestSpin sends a cheat only
		/// when m_readyToSpin is set, so calls in between return false and advance nothing.
		/// </summary>
		static void UpdateRunPayTestCases()
		{
			if( m_runningAllPayTests)
			{
				if( !m_timerBetweenTestCases.IsStarted() )
				{
					m_timerBetweenTestCases.StartTimer( 300f );
				}
				else if( m_timerBetweenTestCases.IsDone()  )
				{
					bool bDidSpin = RunSinglePayTestSpin( m_currentCheatSymbol, 42 );
					//Reselect (if necessary) the next symbol after a spin
					if( bDidSpin )
					{
						// When IncrementSymbol returns true, the land count is raised and every
						// pay list is rebuilt for the new count.
						bool bNeedsIncrement = IncrementSymbol( ref m_currentCheatSymbol, m_firstSymbol, m_lastSymbol );
						if( bNeedsIncrement )
						{
							CalcNextSymbolPays( ); 
						}
					}								
				}
			}
		}

		/// <summary>
		/// Starting one below symbolStart and incrementing makes symbolStart the first candidate,
		/// subject to how DebugUtils.IncrementSymbol treats the special symbols that
		/// IncrementSymbol passes it.
		/// </summary>
		static void ResetPayTests( int symbolStart, int countStart )
		{
			PhantomDebug.TestLog( "Reset Pay Tests.  Symbols " + m_firstSymbol + " to " + m_lastSymbol, true );
			m_currentCheatSymbol =  symbolStart - 1;
			m_symbolLandCount = countStart;
			IncrementSymbol( ref m_currentCheatSymbol, m_firstSymbol, m_lastSymbol );

			m_symbolPayLists = CalcSymbolPays( m_firstSymbol, m_lastSymbol, m_symbolLandCount );	
		}
		
		/// <summary>
		/// When Increment reports overflow past 5, the auto-run stops, but the lists are still
		/// rebuilt for whatever count Increment left.
		/// </summary>
		static void CalcNextSymbolPays( )
		{
			bool bDidOverflow = DebugUtils.Increment(ref m_symbolLandCount, 5);
			
			if(bDidOverflow)
			{
				m_runningAllPayTests = false;
			}

			m_symbolPayLists = CalcSymbolPays( m_firstSymbol, m_lastSymbol, m_symbolLandCount );
		}
		
		/// <summary>
		/// Runs inside GUI.Window on every GUI event. Each slider's value is written back to its
		/// field on every call, so the fields always match the controls.
		/// </summary>
		public static void HandleTestGuiWindow( int windowID )
		{
			//Symbol Test Window
			float lastSliderVal;

			GUIStyle labelStyle = new GUIStyle();
			labelStyle.fontSize = 18;
			labelStyle.fontStyle = FontStyle.Bold;
			labelStyle.normal.textColor = Color.white;

			GUIStyle buttonStyle = new GUIStyle("Button");
			buttonStyle.fontStyle = FontStyle.Bold;

			//2 Buttons
			if(GUI.Button( rectResetTestsControl, "Reset Tests", buttonStyle ))
			{
				// A manual reset always restarts from the first symbol with a count of 2.
				ResetPayTests(m_firstSymbol, 2);
			}

			if(GUI.Button( rectNextPayTestControl, "Run 1 Test Case", buttonStyle ))
			{
				bool bDidSpin = RunSinglePayTestSpin( m_currentCheatSymbol, 42 );
				//Reselect (if necessary) the next symbol after a spin
				if( bDidSpin )
				{
					bool bNeedsIncrement = IncrementSymbol( ref m_currentCheatSymbol, m_firstSymbol, m_lastSymbol );
					if( bNeedsIncrement )
					{
						CalcNextSymbolPays( ); 
					}
				}								

			}

			//2 Sliders
			lastSliderVal = GUI.HorizontalSlider( rectCurrentSymbolControl, m_currentCheatSymbol, m_firstSymbol,  m_lastSymbol );
			// The cast truncates, so the symbol changes only when the thumb passes the next whole
			// value.
			m_currentCheatSymbol = (int)lastSliderVal;
			GUI.Label( rectCurrentSymbolLabel, "Symbol: " + m_currentCheatSymbol, labelStyle);

			//RUN ALL BUTTON
			if( m_bDoingFreeSpins ){
				GUI.Label( rectRunAllPayTestsControl, "--no auto-test in free spin--", labelStyle);
			}
			else
			{
				string strRun = m_runningAllPayTests ? "Stop" : "Run";
				if(GUI.Button( rectRunAllPayTestsControl, strRun + " All Pay Tests", buttonStyle ))
				{
					// Both Run and Stop reset the lists from the symbol and count currently shown,
					// so a run begins where the sliders point.
					ResetPayTests(m_currentCheatSymbol, m_symbolLandCount);
					m_runningAllPayTests = !m_runningAllPayTests;
				}
			}

			//Reelstop Control
			lastSliderVal = GUI.HorizontalSlider( rectReelStopOffsetControl, m_reelstopOffset, 0, 4f );
			m_reelstopOffset = (int)lastSliderVal;
			GUI.Label( rectReelStopOffsetLabel, "ReelStop: " + m_reelstopOffset.ToString(), labelStyle);

			// The float slider value is truncated to an int, then cast to the enum, giving 0 to 3.
			m_triggerSpecialSymbol = (SpecialSymbolsEnum)(int)GUI.HorizontalSlider( rectTriggerSliderSymbolValueControl, (int)m_triggerSpecialSymbol, 0, (int)(SpecialSymbolsEnum.LAST) );
			GUI.Label( rectTriggerSliderSymbolLabel, "Trigger Sym", labelStyle);
			

			//"trigger" and Number Slider
			int previousSliderValue = m_symbolLandCount;
			m_symbolLandCount = (int)GUI.HorizontalSlider( rectSliderCountControl, m_symbolLandCount, 1, 5 );
			GUI.Label( rectSliderCountLabel, "Count: " + m_symbolLandCount.ToString(), labelStyle);
			// Rebuilds only when the count changed, not on every GUI event.
			if( m_symbolLandCount != previousSliderValue )
			{
				m_symbolPayLists = CalcSymbolPays( m_firstSymbol, m_lastSymbol, m_symbolLandCount );	
			}
			//TriggerSpecialSymbol
			if(GUI.Button( rectTriggerSpecialControl, "TRIGGER " + m_triggerSpecialSymbol.ToString(), buttonStyle ))
			{
				// Builds a payline directly for the special symbol. This skips both m_readyToSpin
				// and the precomputed lists.
				SpinForSpecificSymbol( SpecialEnumToSpecialInt(m_triggerSpecialSymbol), m_symbolLandCount );
			}

			

		
			// Called last so the buttons and sliders above get input before the window-wide drag
			// area.
			GUI.DragWindow();
		}

		public static void Draw( ) 
		{
			if(m_visible)
			{
				// Storing the returned rect keeps the position the user dragged the window to.
				rectTestingWin = GUI.Window(43, rectTestingWin, HandleTestGuiWindow, "AUTO PAY-TESTS");
				
				popupWarning.Draw();
			}
		}
		
		/// <summary>
		/// Only the two Moneyburst types show a warning; every other slot type shows nothing.
		/// </summary>
		static void HandleInitialPopup()
		{
			bool bShowingPopup = false;
			
			switch( m_slotType )
			{
				case SlotTypes.TORVOVAN_MONEYBURST_NARROW:
				case SlotTypes.TORVOVAN_MONEYBURST_WIDE:
				
					bShowingPopup = true;
					popupWarning = new PhantomUnityPopup("Moneyburst Warning!", "Moneyburst only works with the reelStop offset of 2.\n Payline is along the top", PhantomUnityPopup.PopupType.Okay, PhantomUnityPopup.DEFAULT_WIN_RECT);
					break;
					
				default:
					break;
			}
			if(bShowingPopup)
			{
				popupWarning.Popup();
			}
			
		}
		
		/// <summary>
		/// The pay list is indexed by offset from the first symbol: with a first symbol of 10,
		/// symbol 12 uses entry 2. The repeat-bet request goes out on every call, even when no
		/// cheat was sent.
		/// </summary>
		static bool RunSinglePayTestSpin( int symbolValue, int testNumber )
		{
			bool bSpinExecuted = false;
			if((m_symbolPayLists != null) && m_symbolPayLists.Count > 0)
			{
				if( symbolValue < m_firstSymbol )
				{
					ResetPayTests( m_firstSymbol, 2 );
					symbolValue = m_currentCheatSymbol;
				}
				
				int[] payLine = m_symbolPayLists[ symbolValue  - m_firstSymbol ];
				//Only do spin if ready to
				if( m_readyToSpin )
				{
					m_readyToSpin = false;
					bSpinExecuted = true;
					SlotEventDispatcher.Broadcast( new SlotEventSetCheatForNextSpin(payLine) );
				}

				SlotEventDispatcher.Broadcast( new SlotEventRequestRepeatBetExternal( ) );
			}
			else
			{
				PhantomDebug.TestLog("Error: No Unit Test Symbol Pays Available", true );
			}
			return bSpinExecuted;
		}
		
		/// <summary>
		/// Sends the cheat and the repeat bet straight away, then logs each reel as "reel:index".
		/// </summary>
		static void SpinForSpecificSymbol( int symbol, int count )
		{
			int[] payLine = GetHorizontalPaylineFor( symbol, count );
			SlotEventDispatcher.Broadcast( new SlotEventSetCheatForNextSpin(payLine) );
			
			// The log lists one index per reel.
			string reelsText = "";
			for( int i = 0; i < payLine.Length; i++ )
			{
				reelsText += ( i > 0 ? ",  " : "" ) + i + ":" + payLine[i];
			}
			PhantomDebug.TestLog("Set Reels for Symbol: " + symbol +  ", reels: " + reelsText,  true );

			SlotEventDispatcher.Broadcast( new SlotEventRequestRepeatBetExternal( ) );
		}
		
		/// <summary>
		/// Finds the symbol's last stop on the reel. If the symbol isn't there, it uses the first
		/// stop that isn't wild. It then steps back reelStopOffset times within 0..iMaxReelStop-1
		/// through DebugUtils.Decrement; for example, found at 7 with an offset of 2 gives 5. It
		/// returns 0 when no reels are loaded.
		/// </summary>
		static int GetLastIndexOnReelOf( int symbol, int reel, int reelStopOffset )
		{
			int lastListIndex = 0;
			
			if( m_slotReels == null)
			{
				PhantomDebug.TestLog("Error: No Reel Probs loaded", true );
			}
			else
			{
				//last instance, can come back around the bottom
				lastListIndex = m_slotReels[reel].GetLastInstanceOf( symbol );

				//Case where there is no symbol on the reel, then we can force it with anything that is not wild on the reel
				if( lastListIndex == -1 )
				{
					PhantomDebug.TestLog( "Symbol " + symbol + " not found on reel " + reel, true );
					lastListIndex = m_slotReels[reel].GetFirstUnmatchingSymbol( 0, new int[]{m_wildSymbol} );
				}
				
				for( int currIterate = 0; currIterate < reelStopOffset; currIterate++ )
				{
					DebugUtils.Decrement( ref lastListIndex, 0, m_slotReels[reel].iMaxReelStop - 1 );
				}
			}
			return lastListIndex;
		}
		
		/// <summary>
		/// Picks a stop that shows neither the symbol nor a wild, so this reel breaks the line. A
		/// result of -1 is returned without shifting.
		/// </summary>
		static int GetFirstUnmatchingIndexOnReel( int symbol, int reel, int reelStopOffset)
		{
			int firstListIndex = 0;
			
			if( m_slotReels == null)
			{
				PhantomDebug.TestLog("Error: No Reel Probs loaded", true );
			}
			else
			{
				firstListIndex = m_slotReels[reel].GetFirstUnmatchingSymbol( 0, new int[]{symbol, m_wildSymbol} );
				if( firstListIndex != -1 )
				{
					for( int currIterate = 0; currIterate < reelStopOffset; currIterate++ )
					{
						DebugUtils.Decrement( ref firstListIndex, 0, m_slotReels[reel].iMaxReelStop - 1 ); 
					}
				}
			}
			return firstListIndex;		
		}
		
		/// <summary>
		/// By default the first count reels get the symbol and the rest get a breaker; with 5 reels
		/// and count 3, that is reels 0 to 2 and then 3 to 4. For Moneyburst, reels 2 and 3 always
		/// get a breaker, so count 3 places the symbol on reels 0, 1 and 4. Reels after 3 use an
		/// offset one lower, and it stays lower for every later reel.
		/// </summary>
		static void BuildHorizontalPaylineBySlotType( int[] indexList, int symbol, int count, SlotTypes slotType )
		{
			switch( slotType )
			{
				case SlotTypes.TORVOVAN_MONEYBURST_NARROW:
				case SlotTypes.TORVOVAN_MONEYBURST_WIDE:
					int reelstopOffset = m_reelstopOffset;
					for( int currReel = 0; currReel < m_numberOfReels; currReel++ )
					{
						//For MONEYBURST, reels5+ need the reelstop set to 1 because the payline is far out
						if( currReel > 3 && m_reelstopOffset > 0 )
						{
							reelstopOffset = m_reelstopOffset - 1;
						}
					
						//Reelstop 1 = top, 
						if( currReel < count + 2 && currReel != 2 && currReel != 3 )
						{
							indexList[currReel] =  GetLastIndexOnReelOf( symbol, currReel, reelstopOffset );
						}
						else
						{
							indexList[currReel] = GetFirstUnmatchingIndexOnReel( symbol, currReel, reelstopOffset );
						}
					}
					break;
			default:
			
				for( int currReel = 0; currReel < m_numberOfReels; currReel++ )
				{
					if( currReel < count )
					{
						indexList[currReel] =  GetLastIndexOnReelOf( symbol, currReel, m_reelstopOffset );
					}
					else
					{
						indexList[currReel] = GetFirstUnmatchingIndexOnReel( symbol, currReel, m_reelstopOffset );
					}
				}
				break;
			}
		}
		
		/// <summary>
		/// On the error path it returns an array of m_numberOfReels zeros.
		/// </summary>
		static int[] GetHorizontalPaylineFor( int symbol, int count)
		{
			int[] indexList = new int[m_numberOfReels];
			
			if(m_slotReels == null || count > m_slotReels.Length)
			{
				PhantomDebug.TestLog("CHEAT ERROR: tried to make a payline longer than row (or reels aren't loaded)", true);
			}
			else
			{
				BuildHorizontalPaylineBySlotType( indexList, symbol, count, m_slotType );
			
				string stringToPrint = "Cheats for Symbol " + symbol + ": ";
				for(int i = 0; i < indexList.Length; i++)
				{
					stringToPrint += indexList[i].ToString() + ", ";
				}

				PhantomDebug.LogWithTime( PhantomDebug.DebugLevelEnum.MINOR, stringToPrint );
			}
			return indexList;
		}

		/// <summary>
		/// Iterates m_firstSymbol to m_lastSymbol inclusive, giving m_lastSymbol - m_firstSymbol +
		/// 1 entries, or an empty list when no reels are loaded.
		/// </summary>
		static List<int[]> CalcSymbolPays( int firstSymbol, int lastSymbol, int countPay )
		{
			List<int[]> ret = new List<int[]>();
			
			if( m_slotReels != null )
			{
				for( int currSymbol = m_firstSymbol; currSymbol <= m_lastSymbol; currSymbol++ )
				{
					ret.Add(GetHorizontalPaylineFor(currSymbol, countPay));	
				}
			}
			else
			{
				PhantomDebug.TestLog("Error: No Reel Probs loaded", true );	
			}
			return ret;
		}

		public static void SetVisible(bool visible)
		{
			//If it was NOT visible, establish the rect
			if(visible && m_visible != visible)
			{
				Rect testWindowRect = CheatWindow.GetWindowRect();

				// Places this window 5 units below CheatWindow's window.
				rectTestingWin.y = testWindowRect.y + testWindowRect.height + 5f;

				HandleInitialPopup();
			}
			
			m_visible = visible;
		}
		
		public static bool IsVisible()
		{
			return m_visible;
		}
		
		/// <summary>
		/// Each defined entry maps to the matching symbol read in Update; -1 is left only for
		/// values outside the enum.
		/// </summary>
		static int SpecialEnumToSpecialInt(SpecialSymbolsEnum specialEnum)
		{
			int resultSpecialInt = -1;
			switch(specialEnum)
			{
				case SpecialSymbolsEnum.FS:
					resultSpecialInt = m_freespinSymbol;
					break;
				case SpecialSymbolsEnum.WILD:
					resultSpecialInt = m_wildSymbol;
					break;
				case SpecialSymbolsEnum.SCAT:
					resultSpecialInt = m_scatterSymbol;
					break;
				case SpecialSymbolsEnum.BONUS:
					resultSpecialInt = m_bonusSymbol;
					break;
				default:
					break;
			}
			return resultSpecialInt;
		}
		
		/// <summary>
		/// The four special symbols are passed along, so the symbol stepping treats them separately
		/// from regular symbols.
		/// </summary>
		public static bool IncrementSymbol(ref int symbol,   int minValue, int maxValue)
		{
			return DebugUtils.IncrementSymbol(ref symbol, minValue, maxValue, new int[]{ m_bonusSymbol, m_wildSymbol, m_scatterSymbol, m_freespinSymbol} );
		}
		
		/// <summary>
		/// Scans every stop on every reel and keeps the largest symbol value, starting from 0. It
		/// needs m_slotReels to be loaded.
		/// </summary>
		static int FindHighestSymbol()
		{
			int highestSymbol = 0;
			for(int reel = 0; reel < m_slotReels.Length; reel++)
			{
				for(int stop = 0; stop < m_slotReels[reel].GetNumberOfStops(); stop++)
				{
					if(m_slotReels[reel].GetSymbolOnReelAt(stop) > highestSymbol)
					{
						highestSymbol = m_slotReels[reel].GetSymbolOnReelAt(stop);
					}
				}
			}
			return highestSymbol;
		}
		
		/// <summary>
		/// Allows the next cheat to be sent.
		/// </summary>
		static void HandleReadyForNewSpinEvent( SlotEvent e )
		{
			m_readyToSpin = true;
		}
	}
}
