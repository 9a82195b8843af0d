/*
 * Creates a new RepositoryItemSelectionFilterEditButton on every call and never reuses an earlier
 * one.
 */
using alleBex.Core.Revit.SelectionFilter;
namespace alleBex
{
    internal static class Holder0116
    {
        internal static RepositoryItemSelectionFilterEditButton Call() => new RepositoryItemSelectionFilterEditButton();
    }
}
