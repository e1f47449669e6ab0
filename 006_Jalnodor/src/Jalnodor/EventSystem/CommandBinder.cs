/*
 * Maps event keys to Binding objects and registers each binding's Execute as a dispatcher
 * listener, so dispatching the key runs that binding's commands. The Execute methods run a binding
 * directly, without the dispatcher, and do nothing for unknown keys.
 */
using System.Collections.Generic;

namespace Jalnodor.EventSystem
{
	public class CommandBinder
	{
		private EventDispatcher									_dispatcher;
		private Dictionary< object, Binding >					bindings		=	new Dictionary< object, Binding >();
		
		public CommandBinder( EventDispatcher eventDispatcher )
		{
			_dispatcher = eventDispatcher;
		}
	
		public Binding Bind( object key )
		{
			if ( !bindings.ContainsKey( key ) )
			{
				bindings.Add( key, new Binding() );
				bindings[ key ].SetEventDispatcher( _dispatcher );
			}

			// This runs on every Bind call, including for an existing key, so binding one key
			// twice makes each dispatch run the binding twice.
			_dispatcher.AddListener( key, bindings[ key ].Execute );

			return bindings[ key ];
		}
		
		public void Unbind( object key )
		{
			if ( bindings.ContainsKey( key ) )
			{
				_dispatcher.RemoveListener( key, bindings[ key ].Execute );
				bindings.Remove( key );
			}
		}
	
		public void Execute( object key, object param )
		{
			if ( !bindings.ContainsKey( key ) )
			{
				return;
			}

			bindings[ key ].Execute( param );
		}
	
		public void Execute( object key )
		{
			if ( !bindings.ContainsKey( key ) )
			{
				return;
			}

			bindings[ key ].Execute();
		}

		public Binding GetBinding( object key )
		{
			if ( !bindings.ContainsKey( key ) )
			{
				return null;
			}

			return bindings[ key ];
		}
	}
}
