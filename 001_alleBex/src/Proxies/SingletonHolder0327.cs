/*
 * Returns the InstanceCallback stored in ApplicationBase.PostCallback.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder0327
    {
        internal static InstanceCallback Call() => ApplicationBase.PostCallback;
    }
}
