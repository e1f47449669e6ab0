/*
 * Coroutine start and stop calls with MonoBehaviour's signatures, exposed as an interface.
 */
using UnityEngine;

using System.Collections;

namespace Jalnodor.Http.Utils
{
	public interface ICoroutineRunner
	{
		Coroutine StartCoroutine(IEnumerator routine);
		void StopCoroutine(Coroutine routine);
		void StopCoroutine(IEnumerator routine);
	}
}
