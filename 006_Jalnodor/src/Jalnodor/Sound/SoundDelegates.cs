/*
 * Completion callback that names the audio source controller whose sound finished.
 */
namespace Jalnodor.Sound
{
	public delegate void SoundCompleteHandler(IAudioSourceController controller);
}
