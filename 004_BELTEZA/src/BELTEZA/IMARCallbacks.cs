using System.Collections;
using BELTEZA.Logging;

namespace BELTEZA
{
	public interface IMARCallbacks : ILogListener
	{
		/// <summary>
		/// Coroutines run on the host the user provides; BELTEZAHub.StartCoroutine forwards to this.
		/// </summary>
		UnityEngine.Coroutine StartCoroutine(IEnumerator routine);
		void OnDownloadFailed(string name, string url, string error);
	}
}
