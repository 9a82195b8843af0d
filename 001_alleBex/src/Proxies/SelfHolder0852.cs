/*
 * Sets the DesignerTitle string on a RepositoryItemSelectionFilterEditButton to the given title.
 */
using alleBex.Core.Revit.SelectionFilter;
namespace alleBex
{
    internal static class SelfHolder0852
    {
        internal static void Invoke(RepositoryItemSelectionFilterEditButton item, string title) => item.DesignerTitle = title;
    }
}
