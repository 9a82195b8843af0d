namespace alleBex.Core.Revit.FamilyBrowser
{
    /// <summary>
    /// A content library file as found on disk: the folder it lies in, its name, and the library
    /// data read from it (null when the file could not be read).
    /// </summary>
    internal sealed class AssetReference<TFolder, TName, TLibrary>
    {
        public AssetReference(TFolder folder, TName name, TLibrary library)
        {
            Folder = folder;
            Name = name;
            Library = library;
        }

        public TFolder Folder { get; }

        public TName Name { get; }

        public TLibrary Library { get; }
    }
}
