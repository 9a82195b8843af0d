/*
 * Looks up a named string in the ComponentResourceManager; GetString returns null when no resource
 * has that name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.ComponentModel;

namespace alleBex
{
    internal static class ResourceStringGetter
    {
        internal static string Invoke(ComponentResourceManager resources, string name) => resources.GetString(name);
    }
}
