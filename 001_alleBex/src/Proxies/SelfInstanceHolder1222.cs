/*
 * Sets the OnCopyComplete callback of a ParameterCopier2, replacing any callback set earlier.
 */
using System;

namespace alleBex
{
    internal static class SelfInstanceHolder1222
    {
        internal static void Invoke(ParameterCopier2 copier, Action<ParameterCopier2> onCopyComplete) => copier.OnCopyComplete = onCopyComplete;
    }
}
