/*
 * Returns the UIApplication held by ApplicationBase.
 */
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ActiveDocumentHolder
    {
        internal static UIApplication Call() => ApplicationBase.UIApplication;
    }
}
