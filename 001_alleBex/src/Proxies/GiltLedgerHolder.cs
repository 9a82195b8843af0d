using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class GiltLedgerHolder
    {
        internal static Application Call(UIApplication application) => application.Application;

        internal static Application ec2d74bf3d0b90b77cdf0b75d79b761a960(UIApplication application) => application.Application;
    }
}
