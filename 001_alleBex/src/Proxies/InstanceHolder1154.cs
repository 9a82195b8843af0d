/*
 * Runs the action on the copier; a null action throws.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder1154
    {
        internal static void Invoke(Action<ParameterCopier2> action, ParameterCopier2 copier) => action(copier);
    }
}
