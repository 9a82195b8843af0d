/*
 * Sets a component's properties from the resources stored under the given object name through
 * ComponentResourceManager.ApplyResources, as WinForms designer code does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.ComponentModel;

namespace alleBex
{
    internal static class ApplyResourcesInvoker
    {
        internal static void Invoke(ComponentResourceManager resources, object value, string objectName) => resources.ApplyResources(value, objectName);
    }
}
