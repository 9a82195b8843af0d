/*
 * Stores the given Guid in a static field of the application base class.
 */
using alleBex.Core.Revit.Framework;
using System;

namespace alleBex
{
    internal static class InstanceHolder1328
    {
        internal static void Invoke(Guid value) => ApplicationBase.Id248113 = value;
    }
}
