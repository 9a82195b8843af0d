/*
 * Returns the parameter names held by a ParameterCopier2 instance.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder0936
    {
        internal static IEnumerable<string> Call(ParameterCopier2 copier) => copier.ParameterNames;
    }
}
