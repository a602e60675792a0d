using System;

namespace RENNOTIA.Foundation.Slot
{
// Slot event kinds that carry the game's winning lines, reel stop lists or spin records.

public class SlotEventShowWinningLine : SlotEvent
{
	public PhantomArrayList<WinningLineInfo> winningLines;
	public int currentShowingIndex;
	public bool bIsBonus;

	public SlotEventShowWinningLine( PhantomArrayList<WinningLineInfo> _winningLines, int _currentShowingIndex, bool _bIsBonus = false )
		: base( SlotEventTypes.SHOW_WINNING_LINE )
	{
		winningLines = _winningLines;
		currentShowingIndex = _currentShowingIndex;
		bIsBonus = _bIsBonus;
	}
}

/// <summary>
/// Shows the solid line of currentPaylineIndex out of the winning lines; an index of -1 clears it.
/// </summary>
public class SlotEventShowSinglePayline : SlotEvent
{
	public PhantomArrayList<WinningLineInfo> currentWinningLines;
	public int currentPaylineIndex;
	public int nLinesToShow;

	public SlotEventShowSinglePayline( PhantomArrayList<WinningLineInfo> _currentWinningLines, int _currentPaylineIndex, int _nLinesToShow )
		: base( SlotEventTypes.SHOW_SINGLE_LINE )
	{
		currentWinningLines = _currentWinningLines;
		currentPaylineIndex = _currentPaylineIndex;
		nLinesToShow = _nLinesToShow;
	}
}

/// <summary>
/// Stops for the next spin, one list of reel stops per reel set (null keeps a set's own stops).
/// </summary>
public class SlotEventForceReelStops : SlotEvent
{
	public PhantomArrayList<PhantomArrayList<int>> reelStops;

	public SlotEventForceReelStops( PhantomArrayList<PhantomArrayList<int>> _reelStops ) : base( SlotEventTypes.FORCE_REEL_STOPS )
	{
		reelStops = _reelStops;
	}
}

public class SlotEventRecordSlotAnalytics : SlotEvent
{
	public HydraSlotAnalytics slotAnalytics;

	public SlotEventRecordSlotAnalytics( HydraSlotAnalytics _slotAnalytics ) : base( SlotEventTypes.RECORD_ANALYTICS )
	{
		slotAnalytics = _slotAnalytics;
	}
}

public class SlotEventMathResults : SlotEvent
{
	public HydraMathData mathData;

	public SlotEventMathResults( HydraMathData _mathData ) : base( SlotEventTypes.RECORD_MATH_RESULTS )
	{
		mathData = _mathData;
	}
}
}
