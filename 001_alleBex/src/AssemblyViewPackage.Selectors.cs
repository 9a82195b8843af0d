using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class AssemblyViewPackage
    {
        internal sealed partial class Selectors
        {
            /// <summary>
            /// An element given directly counts as a package member unless it is an assembly,
            /// whose members are counted instead.
            /// </summary>
            internal bool IsPackageElement(Element element)
            {
                return RevitExtensions2.IsValid(element) && !(element is AssemblyInstance);
            }
        }
    }
}
