/*
 * Turns action descriptions into single-command runs: an ActionData names a command type and
 * carries a body that becomes that command's Execute parameter. Callers can pass an ActionData, a
 * command name with an optional body, a JSON string or a list. Every path ends in
 * PerformAction(ActionData), which resolves the type, starts a CommandExecuter and keeps it
 * referenced while it still runs.
 */
using System;
using System.Collections.Generic;

using Jalnodor.Squash.Extensions;
using TinyJSON;

namespace Jalnodor.EventSystem
{
	public class ActionData
	{
		public string									actionName	=	string.Empty;
		public Dictionary< string, object >				body	=	new Dictionary< string, object >();
	}
	
	public class ActionConstructor
	{
		public delegate void ActionFailedDelegate( ActionData action );

		private List< CommandExecuter >					_commandExecuters			=	new List< CommandExecuter >();

		public ActionConstructor()
		{
		}

		public virtual void PerformAction( ActionData action, ActionFailedDelegate failDelegate = null )
		{
			// A null action or an empty name is ignored without calling failDelegate.
			if ( action == null || action.actionName == string.Empty )
			{
				return;
			}

			List< List< Type > >	actions	=	new List< List< Type > >();
            Type    type    =   action.actionName.GetTypeFromAssemblies();

			// Only a name that resolves to no type is reported through the optional failDelegate.
			if ( type == null )
			{
				if ( failDelegate != null )
				{
					failDelegate.Invoke( action );
				}

				return;
			}

            actions.Add( new List< Type >() );
			actions[ 0 ].Add( type );

			// The constructor starts execution at once. A command that completes synchronously
			// reports completion before the Add, so such an executer is not added to the list.
			CommandExecuter	executer	=	new CommandExecuter( actions, CommandExecuterComplete, action.body );

			if ( !executer.IsComplete() )
			{
				_commandExecuters.Add( executer );
			}
		}

	    public void PerformCommand( string command, Dictionary< string, object > body = null, ActionFailedDelegate failDelegate = null )
	    {
	        if ( body == null )
	        {
	            body = new Dictionary< string, object >();
	        }
            
            var actionData = new ActionData();
	        actionData.actionName = command;
            actionData.body = body;

	        PerformAction( actionData, failDelegate );
	    }

		public void PerformAction( string action, ActionFailedDelegate failDelegate = null )
		{
			// TinyJSON parses the string and maps it onto a new ActionData before the usual path
			// runs.
			ActionData	actionData	=	JSON.Load( action ).Make< ActionData >();

			PerformAction( actionData, failDelegate );
		}

		public void PerformAction( List< ActionData > actionDataList, ActionFailedDelegate failDelegate = null )
		{
			for ( int i = 0; i < actionDataList.Count; i++ )
			{
				PerformAction( actionDataList[ i ], failDelegate );
			}
		}

		private void CommandExecuterComplete( CommandExecuter commandExecuter )
		{
			// Called by the executer when its single command finishes, dropping the last reference
			// this class holds to it.
			_commandExecuters.Remove( commandExecuter );
		}
	}
}
