namespace alleBex
{
    /// <summary>
    /// Filter entries of file dialogs; each ends with the separator of the next entry, except the
    /// catch-all entry, so they can be put together with string.Concat.
    /// </summary>
    internal static class FileDialogFilters
    {
        internal const string Images = "Image files (*.png;*.jpg;*.jpeg;*.bmp;*.gif;*.ico)|*.png;*.jpg;*.jpeg;*.bmp;*.gif;*.ico|";

        internal const string AllFiles = "All files (*.*)|*.*";
    }
}
