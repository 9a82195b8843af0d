using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class ServiceHolder062
    {
        internal static ConduitSizeSettings eca1be15dda8420c2373091f2099d2567d0(Document document) => ConduitSizeSettings.GetConduitSizeSettings(document);
    }
}
