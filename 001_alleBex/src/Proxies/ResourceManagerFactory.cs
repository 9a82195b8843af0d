/*
 * Builds resource managers: both Type overloads create a ComponentResourceManager for that type's
 * resources and behave the same, while the string overload builds a plain ResourceManager from a
 * base name and assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.ComponentModel;

namespace alleBex
{
    internal static class ResourceManagerFactory
    {
        internal static ComponentResourceManager InvokeDirect(Type type) => new ComponentResourceManager(type);

        internal static ComponentResourceManager Invoke(Type type) => new ComponentResourceManager(type);

        internal static System.Resources.ResourceManager Invoke(string baseName, System.Reflection.Assembly assembly) => new System.Resources.ResourceManager(baseName, assembly);
    }
}
