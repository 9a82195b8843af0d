/*
 * Runs the given InstanceCallback with the describable instance and the action, passing both
 * straight through.
 */
using System;

namespace alleBex
{
    internal static class Host021
    {
        internal static void Invoke(InstanceCallback callback, IDescribable instance, Action action) => callback(instance, action);
    }
}
