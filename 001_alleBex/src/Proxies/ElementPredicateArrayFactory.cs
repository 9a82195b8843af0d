/*
 * Creates an array of element predicates of the given length, with every slot null.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementPredicateArrayFactory
    {
        internal static Predicate<Element>[] CreateArray(int length) => new Predicate<Element>[length];
    }
}
