/*
 * Returns the runtime type handle of Talnelia.Points.Properties.Resources, obtained through
 * typeof.
 */
using System;

namespace alleBex
{
    internal static class ResourcesTypeProvider
    {
        internal static RuntimeTypeHandle GetPointsResourcesTypeHandle() => typeof(Talnelia.Points.Properties.Resources).TypeHandle;
    }
}
