using System.Linq;

namespace alleBex
{
    /// <summary>
    /// Kinds of files the add-in's file dialogs offer, by their extensions.
    /// </summary>
    internal static class Files
    {
        /// <summary>
        /// Pictures: icons and images.
        /// </summary>
        public static FileKind Images { get; } = new FileKind("ico", "png", "bmp", "jpg", "jpeg", "gif");

        /// <summary>
        /// Revit's own files: projects, families and their templates.
        /// </summary>
        public static FileKind RevitFiles { get; } = new FileKind("rvt", "rfa", "rte", "rft");
    }

    /// <summary>
    /// One kind of file, given by its extensions.
    /// </summary>
    internal sealed class FileKind
    {
        public FileKind(params string[] extensions)
        {
            Extensions = extensions;
        }

        public string[] Extensions { get; }

        /// <summary>
        /// The entry of a file dialog's filter for this kind, under the given name.
        /// </summary>
        public string ToFilter(string name)
        {
            string patterns = string.Join(";", Extensions.Select(extension => "*." + extension));
            return string.Concat(name, " (", patterns, ")|", patterns);
        }
    }
}
