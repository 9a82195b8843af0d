/*
 * Returns the ConduitSizes value of a key-value pair passed by reference.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class SelfHolder0012
    {
        internal static ConduitSizes Call(ref KeyValuePair<string, ConduitSizes> pair) => pair.Value;
    }
}
