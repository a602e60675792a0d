using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// The one dispatcher that every slot game, celebration, dashboard and controller talks through.
/// Listeners are kept per SlotEventTypes value; a handler or vetoer is added only once per event.
/// </summary>
public static class SlotEventDispatcher
{
	/// <summary>
	/// Receives the broadcast event; cast it to the derived SlotEvent kind of its eventType.
	/// </summary>
	public delegate void EventHandler( SlotEvent e );

	/// <summary>
	/// Votes on a VetoableBroadcast before any handler runs; one DENY holds the event back.
	/// </summary>
	public delegate VetoVote EventVetoer( SlotEvent e );

	private static EventHandler[] eventHandlers = new EventHandler[(int)SlotEventTypes.COUNT];
	private static EventVetoer[] eventVetoers = new EventVetoer[(int)SlotEventTypes.COUNT];

	public static void AddSlotEventListener( SlotEventTypes eventType, EventHandler handler )
	{
		if ( handler == null )
		{
			return;
		}
		if ( !Contains( eventHandlers[(int)eventType], handler ) )
		{
			eventHandlers[(int)eventType] += handler;
		}
		else
		{
			Debug.Log( "Warning: tried to add existing handler " + handler.Method + " to slot event: " + eventType );
		}
	}

	public static void AddSlotEventListener( SlotEventTypes eventType, EventHandler handler, EventVetoer vetoer )
	{
		AddSlotEventListener( eventType, handler );
		if ( vetoer != null && !Contains( eventVetoers[(int)eventType], vetoer ) )
		{
			eventVetoers[(int)eventType] += vetoer;
		}
	}

	public static void RemoveSlotEventListener( SlotEventTypes eventType, EventHandler handler )
	{
		eventHandlers[(int)eventType] -= handler;
	}

	public static void RemoveSlotEventListener( SlotEventTypes eventType, EventHandler handler, EventVetoer vetoer )
	{
		eventHandlers[(int)eventType] -= handler;
		eventVetoers[(int)eventType] -= vetoer;
	}

	/// <summary>
	/// Hands the event to every handler of its type, in the order they were added.
	/// </summary>
	public static void Broadcast( SlotEvent e )
	{
		EventHandler handlers = eventHandlers[(int)e.eventType];
		if ( handlers != null )
		{
			handlers( e );
		}
	}

	/// <summary>
	/// Asks the vetoers of the event's type first. The first DENY stops the vote (later vetoers are
	/// not asked) and no handler runs; otherwise the handlers run and ALLOW is returned.
	/// </summary>
	public static VetoVote VetoableBroadcast( SlotEvent e )
	{
		EventVetoer vetoers = eventVetoers[(int)e.eventType];
		if ( vetoers != null )
		{
			foreach ( EventVetoer v in vetoers.GetInvocationList() )
			{
				if ( v( e ) == VetoVote.DENY )
				{
					return VetoVote.DENY;
				}
			}
		}
		Broadcast( e );
		return VetoVote.ALLOW;
	}

	/// <summary>
	/// Drops every listener, for when the game that registered them goes away.
	/// </summary>
	public static void DeInit()
	{
		eventHandlers = new EventHandler[(int)SlotEventTypes.COUNT];
		eventVetoers = new EventVetoer[(int)SlotEventTypes.COUNT];
	}

	private static bool Contains( Delegate list, Delegate d )
	{
		if ( list != null )
		{
			foreach ( Delegate h in list.GetInvocationList() )
			{
				if ( h.Equals( d ) )
				{
					return true;
				}
			}
		}
		return false;
	}
}
}
