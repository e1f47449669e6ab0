/*
 * Callback receiving the name of an animation event as a string.
 */
namespace Jalnodor.Squash.Game
{
	public delegate void AnimationEventHandler(string eventName);
}
