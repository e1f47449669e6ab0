namespace BELTEZA.Logging
{
	public interface ILogListener
	{
		/// <summary>
		/// Messages arrive already prefixed with "BELTEZA | " and the context.
		/// </summary>
		void LogError(string error);
		void LogWarning(string warning);
		void Log(string note);
	}
}
