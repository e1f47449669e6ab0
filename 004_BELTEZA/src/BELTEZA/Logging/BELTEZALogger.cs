using System.Collections.Generic;
using UnityEngine;

namespace BELTEZA.Logging
{
	public class BELTEZALogger
	{
		private static List<ILogListener> m_Loggers = new List<ILogListener>();

		public static void AddListener(ILogListener listener)
		{
			// Duplicates are not checked, so a listener added twice receives every message twice.
			m_Loggers.Add(listener);
		}

		public static void RemoveListener(ILogListener listener)
		{
			if(m_Loggers.Contains(listener))
			{
				m_Loggers.Remove(listener);
			}
		}
		
		/// <summary>
		/// Use this for cases that you want to displaying to users
		/// and to the log system.
		/// </summary>
		public static void LogError(string context, string error, bool logToConsole = false)
		{
			for(int i = 0; i < m_Loggers.Count; i++)
			{
				m_Loggers[i].LogError("BELTEZA | " + context + " Error: " + error);
			}
			// In play mode listeners always receive the message, but the console only gets it when
			// logToConsole is set. Outside play mode the console always gets it.
			if(logToConsole || !Application.isPlaying)
			{
				UnityEngine.Debug.LogError("<color=red><b>BELTEZA</b> | " + context + " Error: " + error + "</color>");
			}
		}

		/// <summary>
		/// Only to be used for warnings. it will only be printed in the editor
		/// or if the logger is configured to on.
		/// </summary>
		public static void LogWarning(string context, string warning, bool logToConsole = false)
		{
			for(int i = 0; i < m_Loggers.Count; i++)
			{
				m_Loggers[i].LogWarning("BELTEZA | " + context + " Warning: " + warning);
			}
			if(logToConsole || !Application.isPlaying)
			{
				UnityEngine.Debug.LogWarning("<color=yellow><b>BELTEZA</b> | " + context + " Warning: " + warning + "</color>");
			}
		}

		/// <summary>
		/// Log will only print to the editor, or if the logger is configured to.
		/// </summary>
		public static void Log(string context, string log, bool logToConsole = false)
		{
			for(int i = 0; i < m_Loggers.Count; i++)
			{
				m_Loggers[i].Log("BELTEZA | " + context + ": " + log);
			}

			if(logToConsole || !Application.isPlaying)
			{
				UnityEngine.Debug.Log("<color=grey><b>BELTEZA</b> | " + context + ": " + log + "</color>");
			}
		}
	}
}
