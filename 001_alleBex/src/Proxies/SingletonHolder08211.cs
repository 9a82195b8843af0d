/*
 * Reads the association method from a box-out placement definition.
 */
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SingletonHolder08211
    {
        internal static BoxOutAssociationMethod Invoke(BoxOutPlacementDefinition definition) => definition.AssociationMethod;
    }
}
