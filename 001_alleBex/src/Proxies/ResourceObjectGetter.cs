/*
 * Looks up a named object in the given ComponentResourceManager; GetObject returns null when no
 * resource has that name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.ComponentModel;

namespace alleBex
{
    internal static class ResourceObjectGetter
    {
        internal static object Invoke(ComponentResourceManager resources, string name) => resources.GetObject(name);
    }
}
