/*
 * Lists the stages a bundle supervisor can report. BundleLoader hands back an existing supervisor
 * at once only when it is Complete or Unloaded, and reports NotStarted for a bundle that has no
 * supervisor.
 */
using UnityEngine;

namespace BELTEZA.AssetBundles
{
	public enum DownloadStatus
	{
		NotStarted,
		Downloading_Manifest,
		Downloading_Bundle,
		Complete,
		Failed_Downloading_Manifest,
		Failed_Downloading_Bundle,
		Unloaded
	}
}
