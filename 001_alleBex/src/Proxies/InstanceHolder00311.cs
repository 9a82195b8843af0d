/*
 * Finds a ViewSheet under its number key; an absent number throws KeyNotFoundException.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder00311
    {
        internal static ViewSheet Call(Dictionary<string, ViewSheet> sheets, string number) => sheets[number];
    }
}
