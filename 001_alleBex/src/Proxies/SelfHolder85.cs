/*
 * Creates a new CreatePackageOrSpoolDialog from a title and a package name. Each call builds a
 * fresh dialog.
 */
using alleBex.Core.Revit.Spooling.Forms;

namespace alleBex
{
    internal static class SelfHolder85
    {
        internal static CreatePackageOrSpoolDialog Invoke(string title, string packageName) => new CreatePackageOrSpoolDialog(title, packageName);
    }
}
