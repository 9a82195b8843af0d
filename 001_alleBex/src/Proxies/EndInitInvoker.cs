/*
 * Calls EndInit on a component, closing the initialization that a matching BeginInit call opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.ComponentModel;

namespace alleBex
{
    internal static class EndInitInvoker
    {
        internal static void Invoke(ISupportInitialize component) => component.EndInit();
    }
}
