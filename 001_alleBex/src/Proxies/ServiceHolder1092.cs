/*
 * Invoke, Call and Get are identical: each returns the linked document of a Revit link instance.
 * Revit gives null when the link is not loaded.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder1092
    {
        internal static Document Invoke(RevitLinkInstance link) => link.GetLinkDocument();

        internal static Document Call(RevitLinkInstance link) => link.GetLinkDocument();

        internal static Document Get(RevitLinkInstance link) => link.GetLinkDocument();
    }
}
