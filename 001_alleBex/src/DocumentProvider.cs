using System.IO;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// The session's documents, windows and product names, as commands and screens read them; each
    /// member reads the application state that <see cref="ApplicationBase"/> holds.
    /// </summary>
    internal static class DocumentProvider
    {
        public static UIApplication UIApplication => ApplicationBase.UIApplication;

        public static UIDocument UIDocument => ApplicationBase.ActiveUIDocument;

        public static UIDocument ActiveUIDocument => ApplicationBase.ActiveUIDocument;

        public static Document ActiveDocument => ApplicationBase.ActiveDocument;

        public static Document Document => ApplicationBase.ActiveDocument;

        public static Document CurrentDocument => ApplicationBase.ActiveDocument;

        public static Autodesk.Revit.DB.View ActiveView => ApplicationBase.ActiveView;

        public static IWin32Window MainWindow => ApplicationBase.MainWindow;

        public static IWin32Window RevitWindow => ApplicationBase.MainWindow;

        public static IWin32Window OwnerWindow => ApplicationBase.MainWindow;

        public static IWin32Window Owner => ApplicationBase.MainWindow;

        public static System.IntPtr MainWindowHandle => ApplicationBase.MainWindowHandle;

        public static string ApplicationName => ApplicationBase.CurrentProductName;

        public static string ComponentName => ApplicationBase.CurrentProductName;

        public static string ModuleName => ApplicationBase.CurrentProductName;

        public static string ProductAreaName => ApplicationBase.CurrentProductName;

        public static string SelectByIdCaption => UIResources.SelectByIdCaption;

        /// <summary>
        /// Brings Revit's main window to the front, so a command posted next acts on it.
        /// </summary>
        public static bool ActivateRevitWindow() => NativeMethods.SetForegroundWindow(MainWindowHandle);

        public static string RootFolder => ApplicationBase.UserDataFolder;

        public static string FolderWarning => Properties.Resources.LibraryFolderWarning;

        /// <summary>
        /// A path relative to the add-in's folder made absolute; an absolute path stays as it is.
        /// </summary>
        public static string GetAbsolutePath(string path) => Path.GetFullPath(Path.Combine(ApplicationBase.AddinFolder, path));
    }
}
