using UnityEngine;

using System.Collections;

namespace Jalnodor.Http.Utils
{
	/// <summary>
	/// Runs coroutines for code that is not a MonoBehaviour. They run on one hidden GameObject,
	/// created on first use and kept across scene loads.
	/// </summary>
	public static class CoroutineRunner
	{
		private class Runner : MonoBehaviour, ICoroutineRunner
		{
		}

		private static Runner _runner;

		private static ICoroutineRunner runner
		{
			get
			{
				if(_runner == null)
				{
					GameObject runnerObject = new GameObject("CoroutineRunner");
					runnerObject.hideFlags = HideFlags.HideAndDontSave;
					Object.DontDestroyOnLoad(runnerObject);
					_runner = runnerObject.AddComponent<Runner>();
				}
				return _runner;
			}
		}

		public static Coroutine StartCoroutine(IEnumerator routine)
		{
			return runner.StartCoroutine(routine);
		}

		/// <summary>
		/// Starts the routine when the caller does not keep the Coroutine; it can be stopped by
		/// passing the same IEnumerator to StopCoroutine.
		/// </summary>
		public static void RunCoroutine(IEnumerator routine)
		{
			runner.StartCoroutine(routine);
		}

		public static void StopCoroutine(Coroutine routine)
		{
			runner.StopCoroutine(routine);
		}

		public static void StopCoroutine(IEnumerator routine)
		{
			runner.StopCoroutine(routine);
		}
	}
}
