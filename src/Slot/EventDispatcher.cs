using System;
using UnityEngine;
using System.Reflection;

namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// Each event type is an index into the handler and vetoer lists, so an event type must lie from
/// zero to below the count given to the constructor.
/// </summary>
public abstract class EventDispatcher
{
	/// <summary>
	/// EventHandler 
	/// <para>A delegate used to handle EventEntities in implementations of EntityEventDispatcher.</para>
	/// <para>Note that the EventEntity will be cast into the proper derived type before being passed as a parameter in the EventHandler delegate.</para>
	/// <para>Thus, for an example, the EventEntity passed into an instance of an EventHandler should be accessible as (DerivedEventEntity)e,
	/// given the EventHandler's parameter is named e</para>
	/// </summary>
	public delegate void EventHandler( EventEntity e );

	/// <summary>
	/// EventVetoer
	/// <para>A delegate used to handle VetoableBroadcasts in implementations of EntityEventDispatcher. Returns a VetoVote return value
	/// as the vote on whether to Allow or Deny this VetoableBroadcast.</para>
	/// <para>Note that the EventEntity will be cast into the proper derived type before being passed as a parameter in the EventVetoer delegate.</para>
	/// <para>Thus, for an example, the EventEntity passed into an instance of an EventVetoer should be accessible as (DerivedEventEntity)e,
	/// given the EventVetoer's parameter is named e</para>
	/// </summary>
	public delegate VetoVote EventVetoer( EventEntity e );


	#region Event Handling data and implemented methods
	// eventHandlers
	// eventVetoers
	// the implemented methods for handling EventHandlers and EventVetoers for a given event
	
	protected PhantomArrayList<EventHandler> eventHandlers = new PhantomArrayList<EventHandler>();
	protected PhantomArrayList<EventVetoer> eventVetoers = new PhantomArrayList<EventVetoer>();
	
	
	protected EventDispatcher( int numOfEvents )
	{
		// Fills each list with one null delegate per event type. A null slot means no listener,
		// which Broadcast checks for.
		eventHandlers = PhantomArrayList<EventHandler>.RepeatedDefault( numOfEvents );
		eventVetoers = PhantomArrayList<EventVetoer>.RepeatedDefault( numOfEvents );
	}
	
	
	protected void AddEventListener( int eventType, EventHandler handler )
	{
		// A handler is added only once per event. If it is already there, the add is skipped and
		// only a warning is logged.
		if ( !DoesHandlerAlreadyExist( eventType, handler ) )
		{
			eventHandlers[eventType] += handler;
		}
		else
		{
			// The warning is not logged on Windows Store players.
			if( Application.platform != RuntimePlatform.WSAPlayerARM && Application.platform != RuntimePlatform.WSAPlayerX64 && Application.platform != RuntimePlatform.WSAPlayerX86 )
			{
                LogWarningExistingObject(handler.GetType().Name, handler.Method.ToString(), eventType, MethodBase.GetCurrentMethod().Name);
			}
		}
	}
	
	
	protected void AddEventListener( int eventType, EventVetoer vetoer )
	{
		if ( !DoesVetoerAlreadyExist( eventType, vetoer ) )
		{
			eventVetoers[eventType] += vetoer;
		}
		else
		{
			if( Application.platform != RuntimePlatform.WSAPlayerARM && Application.platform != RuntimePlatform.WSAPlayerX64 && Application.platform != RuntimePlatform.WSAPlayerX86 )
			{
                LogWarningExistingObject(vetoer.GetType().Name, vetoer.Method.ToString(), eventType, MethodBase.GetCurrentMethod().Name);
			}
		}
	}
	
	
	protected void RemoveEventListener( int eventType, EventHandler handler )
	{
		// Removing a handler that was never added leaves the slot as it was. Removing the last one
		// sets the slot to null.
		eventHandlers[eventType] -= handler;
	}
	
	
	protected void RemoveEventListener( int eventType, EventVetoer vetoer )
	{
		eventVetoers[eventType] -= vetoer;
	}
	
	
	protected void AddEventListener( int eventType, EventHandler handler, EventVetoer vetoer )
	{
		AddEventListener( eventType, handler );
		AddEventListener( eventType, vetoer );
	}
	
	
	protected void RemoveEventListener( int eventType, EventHandler handler, EventVetoer vetoer )
	{
		RemoveEventListener( eventType, handler );
		RemoveEventListener( eventType, vetoer );
	}
	
	
	/// <summary>
	/// Removes the handler from every event type, for use when a listener goes away.
	/// </summary>
	public void RemoveAllEventListeners( EventHandler handler )
	{
		for ( int i = 0; i < eventHandlers.Size(); i++ )
		{
			eventHandlers[i] -= handler;
		}
	}
	
	public void RemoveAllEventVetoers( EventVetoer vetoer )
	{
		for ( int i = 0; i < eventVetoers.Size(); i++ )
		{
			eventVetoers[i] -= vetoer;
		}
	}
	
	
	/// <summary>
	/// Broadcast 
	/// <para>Invokes all EventHandlers waiting for a particular event.</para>
	/// <para>Note that the VetoResult returned is useful in situations where some action is to be taken immediately (usually in the calling class'
	/// context), to respond to issues including NO_LISTENERS.</para>
	/// </summary>
	public VetoResult Broadcast( EventEntity e )
	{
		int nrOfCalls = 0;
		if ( eventHandlers[e.eventType] != null )
		{
			nrOfCalls = eventHandlers[e.eventType].GetInvocationList().Length;
		}

		if ( nrOfCalls == 0 )
		{
			return VetoResult.NO_LISTENERS;
		}

		if ( eventHandlers[e.eventType] != null )
		{
			eventHandlers[e.eventType]( e );
		}

		return VetoResult.ALLOWED;
	}

	
	/// <summary>
	/// VetoableBroadcast 
	/// <para>Gets a collective decision on whether an event should be allowed by an EntityEventDispatcher via Vetoers tied
	/// to an EventType, and if allowed, invokes all EventHandlers waiting for a particular event.</para>
	/// <para>Note that the VetoResult returned is useful in situations where some action is to be taken immediately (usually in the calling class'
	/// context), to respond to issues including VetoResult.NO_LISTENERS and VetoResult.DENIED (such as events like a spin being denied because the player
	/// has no money, and thus cannot spin.</para>
	/// </summary>
	public VetoResult VetoableBroadcast( EventEntity e )
	{
		// Begins as ALLOWED, so if no vetoer is listening or none votes, the handlers run.
		VetoResult vetoResult = VetoResult.ALLOWED;

		if ( eventVetoers[e.eventType] != null )
		{
			foreach ( EventVetoer v in eventVetoers[e.eventType].GetInvocationList() )
			{
				// v() should be the vote function associated with an instance of the Vetoer-delegate that has been added to the list of vetoers.
				VetoVote vote = v( e );
				// The first DENY stops the vote, so vetoers after it are never called.
				if ( vote == VetoVote.DENY )
				{
					vetoResult = VetoResult.DENIED;
					break;
				}
				else if ( vote == VetoVote.ALLOW )
				{
					vetoResult = VetoResult.ALLOWED;
				}
			}
		}

		int nrOfCalls = 0;
		if ( eventHandlers[e.eventType] != null )
		{
			nrOfCalls = eventHandlers[e.eventType].GetInvocationList().Length;
		}

		// With no handlers the result is NO_LISTENERS even if a vetoer denied, because the check
		// for no handlers comes first.
		if ( nrOfCalls == 0 )
		{
			vetoResult = VetoResult.NO_LISTENERS;
		}
		else if ( vetoResult == VetoResult.ALLOWED )
		{
			if ( eventHandlers[e.eventType] != null )
			{
				eventHandlers[e.eventType]( e );
			}
		}

		return vetoResult;
	}


	/// <summary>
	/// DoesHandlerAlreadyExist 
	/// <para>Error Checker that ensures no more than one handler is wired to a event ID (avoids double-calling
	/// of delegates by accidental dupe addition)</para>
	/// </summary>
	/// <returns>
	/// <c>true</c>, if handler already exists, <c>false</c> otherwise.
	/// </returns>
	/// <param name='eventType'>
	/// Event type.
	/// </param>
	/// <param name='handler'>
	/// Handler.
	/// </param>
	protected virtual bool DoesHandlerAlreadyExist( int eventType, EventHandler handler )
	{
		if ( eventHandlers[eventType] != null )
		{
			foreach ( EventHandler h in eventHandlers[eventType].GetInvocationList() )
			{
				// Delegate equality matches the same method on the same target, so the same method
				// on another object counts as new.
				if ( h == handler )
				{

					return true;
				}
			}
		}

		return false;
	}


	/// <summary>
	/// DoesVetoerAlreadyExist 
	/// <para>Error Checker that ensures no more than one vetoer is wired to a event ID (avoids double-calling
	/// of delegates by accidental dupe addition)</para>
	/// </summary>
	/// <returns>
	/// <c>true</c>, if Vetoer already exists, <c>false</c> otherwise.
	/// </returns>
	/// <param name='eventType'>
	/// Event type.
	/// </param>
	/// <param name='vetoer'>
	/// Vetoer.
	/// </param>
	protected virtual bool DoesVetoerAlreadyExist( int eventType, EventVetoer vetoer )
	{
		if ( eventVetoers[eventType] != null )
		{
			foreach ( EventVetoer h in eventVetoers[eventType].GetInvocationList() )
			{
				if ( h == vetoer )
				{
					return true;
				}
			}
		}

		return false;
	}

	protected void LogWarningExistingObject( string objectTypeName, string objectMethodName, int eventType, string callerMethodName )
	{
		Debug.Log( "Warning: tried to add existing " + objectTypeName + ": " + objectMethodName + " to event: " + eventType + " in " + this.ToString() + "." + callerMethodName );
	}
	#endregion

}
}
