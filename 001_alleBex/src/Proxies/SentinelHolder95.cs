/*
 * Builds a Revit class filter for the given type; when inverted is true, it matches elements that
 * are not of that type.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder95
    {
        internal static ElementClassFilter Invoke(Type type, bool inverted) => new ElementClassFilter(type, inverted);
    }
}
