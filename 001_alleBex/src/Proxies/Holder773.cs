/*
 * Assigns the given ViewSheet to the annotation builder's Sheet property.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder773
    {
        internal static void Call(AnnotationBuilderBase builder, ViewSheet sheet) => builder.Sheet = sheet;
    }
}
