/*
 * Activation callback; its model parameter is a PowerUpEnum value, not an object.
 */
namespace Jalnodor.Squash.Game
{
	public delegate void PowerUpActivateHandler(PowerUpEnum model);
}
