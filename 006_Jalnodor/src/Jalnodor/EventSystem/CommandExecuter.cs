/*
 * Runs a list of command groups in order. Each command type is instantiated fresh, given the
 * shared parameter and executed, and the group counts how many of its commands are left waiting.
 * The next group starts when that count reaches zero. Once every group is done, the executer marks
 * itself complete and calls its delegate.
 */
using System;
using System.Collections.Generic;

namespace Jalnodor.EventSystem
{
	public class			CommandExecuter
	{
		public delegate void												CommandExecuterCompleteDelegate( CommandExecuter executer );

		private CommandExecuterCompleteDelegate								_completeDelegate;
		private object														_param;

		private int															_numberOfCommandsWaiting;
		private int															_executionIndex;
		private bool														_isComplete;
		private List< List< Type > >										_commands							=	new List< List< Type > >();

		public CommandExecuter( List< List< Type > > commands, CommandExecuterCompleteDelegate completed, object param )
		{
			_param				=	param;
			// Only the outer list is copied, so ClearCommands empties this executer's copy without
			// touching the caller's list.
			_commands			=	new List< List< Type > >( commands );
			_completeDelegate	=	completed;

			ExecuteCommands();
		}

		public void ClearCommands()
		{
			_commands.Clear();
		}

		public int NumberOfCommands()
		{
			return _commands.Count;
		}

		/// <summary>
		/// True once completion has been reported, which for commands that finish synchronously
		/// happens inside the constructor.
		/// </summary>
		public bool IsComplete()
		{
			return _isComplete;
		}

		private void ExecuteCommands()
		{
			if ( _executionIndex >= _commands.Count )
			{
				// Example: with [[A, B], [C]], if A waits and B does not, the count is 1; A's
				// Complete moves on to [C], and after C the index reaches 2 and completion is
				// reported.
				_executionIndex	=	0;
				_isComplete		=	true;

				if ( _completeDelegate != null )
				{
					_completeDelegate( this );
				}

				return;
			}
			else
			{
				_numberOfCommandsWaiting	=	0;

				for ( int i = 0; i < _commands[ _executionIndex ].Count; i++ )
				{
					var command = (Command)Activator.CreateInstance(_commands[_executionIndex][i]);
					command.completeDelegate = CommandExecutionComplete;
					command.Execute( _param );

					if ( command.isWaiting )
					{
						_numberOfCommandsWaiting++;
					}

					// Stops starting commands if one of them cleared the list during its Execute.
					if ( _executionIndex >= _commands.Count )
					{
						break;
					}
				}

				if ( _numberOfCommandsWaiting == 0 )
				{
					_executionIndex++;
					ExecuteCommands();
				}
			}
		}

		private void CommandExecutionComplete()
		{
			// This ignores completions while nothing is counted, such as from a lone command that
			// calls Delay and Complete inside its own Execute.
			if ( _numberOfCommandsWaiting <= 0 )
			{
				return;
			}
			
			_numberOfCommandsWaiting--;

			if ( _numberOfCommandsWaiting == 0 )
			{
				_executionIndex++;
				ExecuteCommands();
			}
		}
	}
}
