/*
 * Sets the category test that a selection filter edit button uses; the item keeps the predicate it
 * is given, so any state that predicate captures stays live.
 */
using alleBex.Core.Revit.SelectionFilter;
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RegistryAccessor
    {
        internal static void Invoke(RepositoryItemSelectionFilterEditButton item, Predicate<Category> categoryFilter) => item.SelectionFilter = categoryFilter;
    }
}
