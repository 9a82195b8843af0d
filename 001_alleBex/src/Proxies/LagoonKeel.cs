/*
 * Stores a Guid in the static ApplicationBase.Id239481 field.
 */
using alleBex.Core.Revit.Framework;
using System;

namespace alleBex
{
    internal static class LagoonKeel
    {
        internal static void Invoke(Guid value) => ApplicationBase.Id239481 = value;
    }
}
