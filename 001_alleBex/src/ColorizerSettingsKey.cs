using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// The session's documents, owner windows, product names and folders, as commands and screens
    /// read them; each member reads the application state that <see cref="ApplicationBase"/> holds.
    /// </summary>
    internal static class ColorizerSettingsKey
    {
        public static Document ActiveDocument => ApplicationBase.ActiveDocument;

        public static Document Document => ApplicationBase.ActiveDocument;

        public static Document CurrentDocument => ApplicationBase.ActiveDocument;

        public static Document Default => ApplicationBase.ActiveDocument;

        public static UIDocument ActiveUIDocument => ApplicationBase.ActiveUIDocument;

        public static UIDocument ActiveUiDocument => ApplicationBase.ActiveUIDocument;

        public static UIDocument UIDocument => ApplicationBase.ActiveUIDocument;

        public static UIDocument Current => ApplicationBase.ActiveUIDocument;

        public static Autodesk.Revit.DB.View ActiveView => ApplicationBase.ActiveView;

        /// <summary>
        /// The active view, in which new reference planes are drawn.
        /// </summary>
        public static Autodesk.Revit.DB.View DefaultKey => ApplicationBase.ActiveView;

        public static IWin32Window MainWindow => ApplicationBase.MainWindow;

        public static IWin32Window RevitWindow => ApplicationBase.MainWindow;

        public static IWin32Window OwnerWindow => ApplicationBase.MainWindow;

        public static IWin32Window Owner => ApplicationBase.MainWindow;

        public static IWin32Window Window => ApplicationBase.MainWindow;

        public static IWin32Window DialogOwner => ApplicationBase.MainWindow;

        public static IWin32Window DefaultOwner => ApplicationBase.MainWindow;

        public static IWin32Window Colorizer => ApplicationBase.MainWindow;

        public static IWin32Window Instance => ApplicationBase.MainWindow;

        public static string ProductName => ApplicationBase.CurrentProductName;

        public static string Value => ApplicationBase.CurrentProductName;

        public static string ProductLabel => ApplicationBase.CurrentProductName;

        public static string MessageArgument => ApplicationBase.CurrentProductName;

        public static string DisplayNameKey => ApplicationBase.CurrentProductName;

        public static string KeyName => ApplicationBase.CurrentProductName;

        public static string ApplicationName => ApplicationBase.CurrentProductName;

        public static string Identifier => ApplicationBase.CurrentProductName;

        public static string HelpBaseUrl => ApplicationBase.HelpBaseUrl;

        public static string AddinFolder => ApplicationBase.AddinFolder;

        public static string BasePath => ApplicationBase.AddinFolder;

        public static string ContentFolder => ApplicationBase.AddinFolder;

        public static string EulaFolder => ApplicationBase.AddinFolder;

        public static string GetUserDataFolder() => ApplicationBase.UserDataFolder;

        /// <summary>
        /// The key under which the PowerShell configuration is kept in the session's settings.
        /// </summary>
        public static string PowerShellConfigurationData => nameof(PowerShellConfigurationData);

        /// <summary>
        /// The buttons of an input box: OK and Cancel.
        /// </summary>
        public static DialogResult[] DefaultButtons => new[] { DialogResult.OK, DialogResult.Cancel };

        /// <summary>
        /// Lets Revit's window process its pending messages while a pick loop waits.
        /// </summary>
        public static void ProcessOnDispatcher() => System.Windows.Forms.Application.DoEvents();

        /// <summary>
        /// The product and Revit versions, and the session's settings (name and value), for the
        /// About box.
        /// </summary>
        public static string GetSettings(out Dictionary<string, string> settings)
        {
            settings = new Dictionary<string, string>();
            UIApplication application = ApplicationBase.UIApplication;
            if (application != null)
            {
                settings[nameof(application.Application.VersionName)] = application.Application.VersionName;
                settings[nameof(application.Application.VersionBuild)] = application.Application.VersionBuild;
            }
            settings[nameof(ApplicationBase.AddinFolder)] = ApplicationBase.AddinFolder;
            settings[nameof(ApplicationBase.UserDataFolder)] = ApplicationBase.UserDataFolder;
            settings[nameof(ApplicationBase.IsDeveloperMode)] = ApplicationBase.IsDeveloperMode.ToString();
            return string.Concat(ApplicationBase.CurrentProductName, " ", typeof(ApplicationBase).Assembly.GetName().Version);
        }
    }
}
