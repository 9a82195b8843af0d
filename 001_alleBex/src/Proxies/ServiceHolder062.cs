/*
 * Returns the document's ConduitSizeSettings through Revit's static GetConduitSizeSettings, which
 * gives the conduit size settings of that document.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class ServiceHolder062
    {
        internal static ConduitSizeSettings GetConduitSizeSettings(Document document) => ConduitSizeSettings.GetConduitSizeSettings(document);
    }
}
