/*
 * Returns a viewport placement's view template id. The object overload casts first and throws
 * InvalidCastException for any other type.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AlphaAnchor
    {
        internal static ElementId Invoke(ViewportPlacement placement) => placement.ViewTemplateId;

        internal static ElementId Invoke(object placement) => ((ViewportPlacement)placement).ViewTemplateId;
    }
}
