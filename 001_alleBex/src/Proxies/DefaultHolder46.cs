/*
 * Reads the selection object of a UI document, through which Revit exposes the current selection
 * and picking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class DefaultHolder46
    {
        /// <summary>
        /// Call and Invoke are interchangeable; both return uiDocument.Selection.
        /// </summary>
        internal static Autodesk.Revit.UI.Selection.Selection Call(UIDocument uiDocument) => uiDocument.Selection;

        internal static Autodesk.Revit.UI.Selection.Selection Invoke(UIDocument uiDocument) => uiDocument.Selection;
    }
}
