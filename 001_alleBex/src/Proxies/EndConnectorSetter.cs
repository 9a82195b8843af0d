/*
 * Sets the bank B direction vector of a fabrication pair builder to the given XYZ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EndConnectorSetter
    {
        internal static void Invoke(FabricationPairBuilder builder, XYZ direction) => builder.BankBDirectionVector = direction;
    }
}
