/*
 * Creates a fresh, empty dictionary on each call, mapping string keys to Revit connectors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0918
    {
        internal static Dictionary<string, Connector> Get() => new Dictionary<string, Connector>();
    }
}
