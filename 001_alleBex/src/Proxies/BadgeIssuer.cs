/*
 * Reports whether a UI view object is still valid; Call and Invoke are identical.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class BadgeIssuer
    {
        internal static bool Call(UIView view) => view.IsValidObject;

        internal static bool Invoke(UIView view) => view.IsValidObject;
    }
}
