/*
 * Reports a manifest update with an error flag, reason and whether it changed.
 */
namespace Jalnodor.Squash.Configurations
{
	public delegate void ManifestInstanceUpdateHandler(SquashManifest manifest, bool error, string errorReason, bool manifestChanged);
}
