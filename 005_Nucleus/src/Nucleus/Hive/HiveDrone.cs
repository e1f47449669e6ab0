using Nucleus.DependencyQueue;

namespace Nucleus.Hive
{
    /// <summary>
    /// a component of <see cref="HiveManager"/> that its assigned to. these are the children nodes of <see cref="HiveManager"/>, they do initialization and you can listen to the <see cref="HiveManager"/>
    /// when one completes over and over with <see cref="HiveManager"/>
    /// </summary>
    public abstract class HiveDrone : DependencyNode
    {
        /// <summary>
        /// Progress of this drone's process; HiveManager averages it over all drones, so it is
        /// expected to stay between 0 and 1.
        /// </summary>
        public abstract float processProgress { get; }
    }
}
