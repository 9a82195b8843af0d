using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Sleeves.Extensibility.Application
{
    /// <summary>
    /// What the hosting application lends the sleeves screens: the placement statuses a document
    /// offers and whether alignment locks are placed, both as the application registered them on
    /// <see cref="SleeveBuilder"/> at start-up.
    /// </summary>
    internal sealed class AlleBexApplication
    {
        internal static AlleBexApplication Current { get; } = new AlleBexApplication();

        /// <summary>
        /// Whether new sleeves get alignment locks unless the configuration says otherwise.
        /// </summary>
        internal static bool PlaceAlignmentLocks => SleeveBuilder.ShowPlaceAlignmentLockOption;

        /// <summary>
        /// The statuses the document offers for new sleeves; null when the application gives none.
        /// </summary>
        internal string[] GetStatusNames(Document document) => SleeveBuilder.GetStatusSelections?.Invoke(document);
    }
}
