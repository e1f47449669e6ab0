/*
 * Keeps a list of handler delegates for each key and, when the key is dispatched, calls them in
 * the order they were added, passing an optional parameter. Keys left with no handlers are
 * removed, and dispatching an unknown key does nothing.
 */
using System.Collections.Generic;

namespace Jalnodor.EventSystem
{
	public class EventDispatcher
	{
		public delegate void EventHandlerDelegate( object param );

		private Dictionary<object, List<EventHandlerDelegate>> eventHandlers = new Dictionary<object, List<EventHandlerDelegate>>();

		public EventDispatcher()
		{
		}

		/*========================================================================================
            PUBLIC FUNCTIONS
		=========================================================================================*/
		public void AddListener( object key, EventHandlerDelegate listener )
		{
			if ( !eventHandlers.ContainsKey( key ) )
			{
				eventHandlers.Add( key, new List< EventHandlerDelegate >() );
			}

			eventHandlers[ key ].Add( listener );
		}

		public void RemoveListener( object key, EventHandlerDelegate listener )
		{
			if ( eventHandlers.ContainsKey( key ) )
			{
				eventHandlers[ key ].Remove( listener );

				if ( eventHandlers[key].Count == 0 )
				{
					eventHandlers.Remove( key );
				}
			}
		}

		public void Dispatch( object key, object param )
		{
			if ( !eventHandlers.ContainsKey( key ) )
			{
				return;
			}

			// Handlers run from a copy, so a handler may add or remove listeners during dispatch,
			// as the command classes do. A handler removed mid-dispatch still runs this time, and
			// a newly added one does not.
			List< EventHandlerDelegate > handlers		=	new List<EventHandlerDelegate>( eventHandlers[ key ] );

			for ( int i = 0; i < handlers.Count; i++ )
			{
				handlers[ i ]( param );
			}
		}

		public void Dispatch( object key )
		{
			Dispatch( key, null );
		}
	}
}
