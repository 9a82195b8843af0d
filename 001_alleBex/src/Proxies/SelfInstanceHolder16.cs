/*
 * Returns the assembly detail view orientation held by a SectionViewCreator.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder16
    {
        internal static AssemblyDetailViewOrientation Invoke(SectionViewCreator creator) => creator.ViewOrientation;
    }
}
