/*
 * Wraps a CancellationToken in a struct so that ElementPicker's polling helpers can pass it by
 * reference between calls.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Collections.Concurrent;
using System.Threading;

namespace alleBex
{
  internal static partial class ElementPicker
    {
        private struct CancelTokenHolder
        {
            public CancellationToken token;
        }
    }
}
