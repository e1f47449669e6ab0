/*
 * Base for runnable commands: Execute does the work, and a command that must wait calls Delay,
 * then later Complete, which notifies completeDelegate; Complete without a pending Delay does
 * nothing.
 */
namespace Jalnodor.EventSystem
{
	public abstract class Command
	{
		public delegate void ExecutionCompleteDelegate();

		public ExecutionCompleteDelegate			completeDelegate;
		
		public bool									isWaiting;
		
		protected Command()
		{
		}
		
		public abstract void Execute( object param );
		
		protected void Delay()
		{
			isWaiting = true;
		}
	
		protected void Complete()
		{
			if ( isWaiting )
			{
				isWaiting = false;
			
				if ( completeDelegate != null )
				{
					completeDelegate();
				}
			}
		}
	}
}
