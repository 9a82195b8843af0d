/*
 * Lists the UI views that are open for a UI document. Call and Invoke share one body.
 */
using System.Collections.Generic;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class SingletonHolder05810
    {
        internal static IList<UIView> Call(UIDocument document) => document.GetOpenUIViews();

        internal static IList<UIView> Invoke(UIDocument document) => document.GetOpenUIViews();
    }
}
