/*
 * Returns the ResourceManager of a Properties.Resources class in another namespace, for lookups by
 * name.
 */
using System.Resources;

namespace alleBex
{
    internal static class HolderDM
    {
        internal static ResourceManager Invoke() => Talnelia.Points.Properties.Resources.ResourceManager;
    }
}
