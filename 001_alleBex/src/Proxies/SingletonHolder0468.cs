/*
 * Returns the array of elements exposed by a ConnectedElementSet's Elements property.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0468
    {
        internal static Element[] Invoke(ConnectedElementSet elementSet) => elementSet.Elements;
    }
}
