/*
 * Creates an array of tuples that pair an ExecuteOn value with two id collections; every slot
 * starts with the default ExecuteOn and both collections null.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class ExecuteOnTupleArrayFactory
    {
        internal static ValueTuple<ExecuteOn, ICollection<ElementId>, ICollection<ElementId>>[] CreateTupleArray(int length) => new ValueTuple<ExecuteOn, ICollection<ElementId>, ICollection<ElementId>>[length];
    }
}
