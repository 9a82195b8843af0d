/*
 * Assigns the ParameterNames sequence of a ParameterCopier2, replacing the earlier sequence.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder1278
    {
        internal static void Invoke(ParameterCopier2 copier, IEnumerable<string> parameterNames) => copier.ParameterNames = parameterNames;
    }
}
