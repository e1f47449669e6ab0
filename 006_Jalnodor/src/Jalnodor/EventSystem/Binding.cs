/*
 * Describes what runs when one event fires: an ordered list of command groups, where the commands
 * in a group start together and the next group starts only after the whole group has finished. The
 * fluent methods build the groups. Execute runs them through a new CommandExecuter each time. When
 * a run ends with its commands intact, the WhenCompleted events are dispatched through the
 * dispatcher given by SetEventDispatcher.
 */
using System;
using System.Collections.Generic;

namespace Jalnodor.EventSystem
{
	public class Binding
	{
		private bool 										_onlyExecuteOnce;
		private bool 										_hasExecuted;

		private EventDispatcher								_eventDispatcher;
		private List< List< Type > >						_commands					=	new List< List< Type > >();
		private List< CommandExecuter >						_commandExecuters			=	new List< CommandExecuter >();

		private List< object >								_eventsToFireOnComplete		=	new List< object >();

		public Binding()
		{
		}

		public Binding To< T >() where T : Command
		{
			// Example: To<A>().To<B>().Then<C>() builds [[A, B], [C]], so A and B run together and
			// C waits for both.
			if ( _commands.Count == 0 )
			{
				return Then< T >();
			}
			else
			{
				return And< T >();
			}
		}

		public Binding And< T >() where T : Command
		{
			// Requires at least one existing group, so To or Then must come first; on an empty
			// list this index is -1 and throws.
			List< Type >	commands	=	_commands[ _commands.Count - 1 ];
			commands.Add( typeof( T ) );

			return this;
		}

		public Binding Then< T >() where T : Command
		{
			List< Type >	commands	=	new List< Type >();
			commands.Add( typeof( T ) );
			
			_commands.Add( commands );
			
			return this;
		}
		
		public Binding Once()
		{
			_onlyExecuteOnce	=	true;
		
			return this;
		}

		public Binding WhenCompleted( object eventObject )
		{
			_eventsToFireOnComplete.Add( eventObject );

			return this;
		}
		
		public void SetEventDispatcher( EventDispatcher dispatcher )
		{
			_eventDispatcher	=	dispatcher;
		}

		public void Execute()
		{
			Execute( null );
		}

		public void Execute( object param )
		{
			if ( _onlyExecuteOnce && _hasExecuted )
			{
				return;
			}

			_hasExecuted	=	true;

			CommandExecuter	commandExecuter	=	new CommandExecuter( _commands, CommandExecuterComplete, param );
			if ( !commandExecuter.IsComplete() )
			{
				_commandExecuters.Add( commandExecuter );
			}
		}

		private void CommandExecuterComplete( CommandExecuter commandExecuter )
		{
			_commandExecuters.Remove( commandExecuter );

			// A run cancelled through CancelCommandExecuters has an empty command list here, so it
			// ends without firing the completion events.
			if ( commandExecuter.NumberOfCommands() > 0 )
			{
				for ( int i = 0; i < _eventsToFireOnComplete.Count; i++ )
				{
					_eventDispatcher.Dispatch( _eventsToFireOnComplete[ i ] );
				}
			}
		}

		public void CancelCommandExecuters()
		{
			for ( int i = 0; i < _commandExecuters.Count; i++ )
			{
				_commandExecuters[ i ].ClearCommands();
			}
		}
	}
}
