/*
 * Declares the delegate type that user bundle callbacks return; BundleLoader chains it onto a
 * supervisor's progress callback.
 */
using UnityEngine;

namespace BELTEZA.AssetBundles
{
	public delegate void BundleDownloadProgressCallback(float progress, string bundleName);
}
