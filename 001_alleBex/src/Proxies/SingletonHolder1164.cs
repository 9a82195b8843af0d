/*
 * Reads the AssociationValue of a box-out placement definition as a double.
 */
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SingletonHolder1164
    {
        internal static double Invoke(BoxOutPlacementDefinition definition) => definition.AssociationValue;
    }
}
