using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class SheetSpoolCommand
    {
        internal sealed partial class Callbacks
        {
            /// <summary>
            /// The loose elements of a pick: everything but the assemblies, whose members are taken
            /// instead.
            /// </summary>
            internal bool IsSelectableElement(Element element)
            {
                return !(element is AssemblyInstance);
            }
        }
    }
}
