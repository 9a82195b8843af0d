/*
 * Tells the runtime not to run the finalizer of the given object; a null argument throws.
 */
using System;

namespace alleBex
{
    internal static class StaticHolder464
    {
        internal static void Invoke(object instance) => GC.SuppressFinalize(instance);
    }
}
