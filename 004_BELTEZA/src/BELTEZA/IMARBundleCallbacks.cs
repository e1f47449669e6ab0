/*
 * Adds bundle download hooks to the base callbacks. BELTEZAHub forwards bundle events here only
 * when the registered callbacks object implements this interface.
 */
using BELTEZA.Catalogs;
using BELTEZA.AssetBundles;

namespace BELTEZA
{
	public interface IMARBundleCallbacks : IMARCallbacks
	{
		BundleDownloadProgressCallback OnBundleDownloadRequired(string bundleName, bool isCached);
		void OnBundleDownloadComplete(string bundleName);
		void OnBundleDownloadFailed(string bundleName, string url, string error);
		void OnBundleUnloaded(string bundleName, bool unloadAllLoadedObjects);
		void OnNewBundleVersionAvailable();
	}
}
