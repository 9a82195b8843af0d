namespace alleBex.Core.Revit.FamilyBrowser
{
    /// <summary>
    /// The items of one content library, with the folder its item paths are relative to and the
    /// library's name.
    /// </summary>
    internal sealed class NamedItemSet<TFolder, TName, TItems>
    {
        public NamedItemSet(TFolder folder, TName name, TItems items)
        {
            Folder = folder;
            Name = name;
            Items = items;
        }

        public TFolder Folder { get; }

        public TName Name { get; }

        public TItems Items { get; }
    }
}
