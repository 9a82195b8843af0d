/*
 * Invoke, Apply and Call are interchangeable: each returns the ids of the Revit assembly's member
 * elements as an ICollection.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1192
    {
        internal static ICollection<ElementId> Invoke(AssemblyInstance assembly) => assembly.GetMemberIds();

        internal static ICollection<ElementId> Apply(AssemblyInstance assembly) => assembly.GetMemberIds();

        internal static ICollection<ElementId> Call(AssemblyInstance assembly) => assembly.GetMemberIds();
    }
}
