/*
 * Assigns the given XYZ to BankADirectionVector on a FabricationPairBuilder, in place of the value
 * it held before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder035
    {
        internal static void Invoke(FabricationPairBuilder builder, XYZ direction) => builder.BankADirectionVector = direction;
    }
}
