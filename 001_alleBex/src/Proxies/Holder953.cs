/*
 * Builds a SpoolRenameManager from a document, a rename algorithm and the two SheetInfo sequences
 * for all packages and selected packages, passing the four arguments to the constructor in the
 * same order.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using alleBex.Core.Revit.Spooling.Forms;

namespace alleBex
{
    internal static class Holder953
    {
        internal static SpoolRenameManager RenamePackages(Document document, SpoolRenameAlgorithm algorithm, IEnumerable<SheetInfo> allPackages, IEnumerable<SheetInfo> selectedPackages) => new SpoolRenameManager(document, algorithm, allPackages, selectedPackages);
    }
}
