/*
 * Builds a Revit quick filter that matches elements by class type. Get, Invoke and Call each
 * construct a new filter in the same way.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1116
    {
        internal static ElementClassFilter Get(Type type) => new ElementClassFilter(type);

        internal static ElementClassFilter Invoke(Type type) => new ElementClassFilter(type);

        internal static ElementClassFilter Call(Type type) => new ElementClassFilter(type);
    }
}
