/*
 * Stores the given Guid in ApplicationBase's Id240119 member.
 */
using alleBex.Core.Revit.Framework;
using System;

namespace alleBex
{
    internal static class Holder24
    {
        internal static void Invoke(Guid value) => ApplicationBase.Id240119 = value;
    }
}
