using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class InstanceHolder0329
    {
        /// <summary>
        /// Overwrites the library name shown for the item.
        /// </summary>
        internal static void Call(FamilyItem item, string libraryName) => item.LibraryName = libraryName;
    }
}
