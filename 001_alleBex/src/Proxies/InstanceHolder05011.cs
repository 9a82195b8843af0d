using System;

namespace alleBex
{
    internal static class InstanceHolder05011
    {
        /// <summary>
        /// Returns the current callback, which may be null if nothing has been assigned.
        /// </summary>
        internal static Action<ParameterCopier2> Call(ParameterCopier2 copier) => copier.OnCopyComplete;
    }
}
