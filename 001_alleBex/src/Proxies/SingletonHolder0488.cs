/*
 * Returns the family type name stored on the given rod embed data.
 */
using alleBex.Mechanical.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SingletonHolder0488
    {
        internal static string Invoke(RodEmbedData rodEmbed) => rodEmbed.FamilyTypeName;
    }
}
