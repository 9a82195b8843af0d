using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// The class Revit starts the add-in through (an <see cref="IExternalApplication"/>), and the
    /// holder of the application-wide state: the controlled application, the event router, the
    /// settings that the product's static constructor sets, the operation log and the error
    /// reporting that commands, panes and updaters share.
    /// </summary>
    public abstract class ApplicationBase : IExternalApplication
    {
        private static readonly Dictionary<string, Stopwatch> runningOperations = new Dictionary<string, Stopwatch>();

        private List<IAppLifecycle> modules = new List<IAppLifecycle>();

        #region Application state

        /// <summary>
        /// The running application, set when Revit starts it.
        /// </summary>
        internal static ApplicationBase Instance { get; private set; }

        /// <summary>
        /// The application object Revit handed to OnStartup.
        /// </summary>
        internal static UIControlledApplication ControlledApplication { get; private set; }

        /// <summary>
        /// Routes Revit's document events to the add-in's subscriptions; created at startup.
        /// </summary>
        internal static AppEventRouter EventRouter { get; private set; }

        /// <summary>
        /// The log of the session.
        /// </summary>
        internal static Logger2 Logger { get; } = new Logger2();

        /// <summary>
        /// Posts an item's follow-up action to Revit's API context; set by RevitEventDispatcher.
        /// </summary>
        internal static InstanceCallback PostCallback { get; set; }

        /// <summary>
        /// The vendor id under which the add-in stores its data in documents (extensible storage).
        /// </summary>
        internal static string VendorId { get; set; }

        /// <summary>
        /// The vendor id under which the add-in stores its data in documents.
        /// </summary>
        internal static string Path => VendorId;

        /// <summary>
        /// Developer mode: features still in development are available and a command can be run
        /// against a saved test selection.
        /// </summary>
        internal static bool IsDeveloperMode { get; set; }

        /// <summary>
        /// Whether diagnostics (the licence dialog's details) are shown.
        /// </summary>
        internal static bool DiagnosticsEnabled { get; set; }

        /// <summary>
        /// Features flagged as in development are available only in developer mode.
        /// </summary>
        internal static bool IsFeatureAvailable => IsDeveloperMode;

        /// <summary>
        /// Whether the licence was found valid: set by the sign-in's check, cleared when a
        /// command's licence check fails; false until a check has passed.
        /// </summary>
        internal static bool IsLicenseValid { get; private set; }

        /// <summary>
        /// The embedded resource name of the product icon.
        /// </summary>
        internal static string IconResourceName { get; set; } = "Resources.ProductIcon.ico";

        /// <summary>
        /// The embedded resource name of the image of a shortcut button that has no icon of its own.
        /// </summary>
        internal static string ShortcutImageResourceName { get; set; } = "Resources.ShortcutImage.png";

        /// <summary>
        /// A new stream of the product icon, for dialogs.
        /// </summary>
        internal static Stream IconStream => ReflectionExtensions.OpenEmbeddedResource(typeof(ApplicationBase).Assembly, IconResourceName);

        /// <summary>
        /// A new stream of the product icon.
        /// </summary>
        internal static Stream Resources => IconStream;

        /// <summary>
        /// The product icon.
        /// </summary>
        internal static Icon ProductIcon
        {
            get
            {
                using (Stream stream = IconStream)
                {
                    return new Icon(stream);
                }
            }
        }

        /// <summary>
        /// The image of a shortcut button that has no icon of its own.
        /// </summary>
        internal static Stream DefaultShortcutImage => ReflectionExtensions.OpenEmbeddedResource(typeof(ApplicationBase).Assembly, ShortcutImageResourceName);

        /// <summary>
        /// The language Revit runs in.
        /// </summary>
        internal static string CurrentLanguage => ControlledApplication?.ControlledApplication.Language.ToString();

        /// <summary>
        /// The handle of Revit's main window, the owner of the add-in's dialogs.
        /// </summary>
        internal static IntPtr MainWindowHandle => ControlledApplication != null ? ControlledApplication.MainWindowHandle : IntPtr.Zero;

        /// <summary>
        /// Revit's main window, as the owner of the add-in's dialogs.
        /// </summary>
        internal static IWin32Window MainWindow => new WindowHandle(MainWindowHandle);

        /// <summary>
        /// The session's UI application, taken from Revit's idling calls.
        /// </summary>
        internal static UIApplication UIApplication { get; set; }

        /// <summary>
        /// The active UI document, or null when no document is open.
        /// </summary>
        internal static UIDocument ActiveUIDocument => UIApplication?.ActiveUIDocument;

        /// <summary>
        /// The active document, or null when no document is open.
        /// </summary>
        internal static Document ActiveDocument => ActiveUIDocument?.Document;

        /// <summary>
        /// The active view of the active document.
        /// </summary>
        internal static Autodesk.Revit.DB.View ActiveView => ActiveDocument?.ActiveView;

        /// <summary>
        /// The product name of the running application: the name of its ribbon tab.
        /// </summary>
        internal static string CurrentProductName => Instance?.ProductName;

        /// <summary>
        /// The folder the add-in is installed in, beside its assembly; its bundled templates,
        /// content and documents lie under it.
        /// </summary>
        internal static string AddinFolder => System.IO.Path.GetDirectoryName(typeof(ApplicationBase).Assembly.Location);

        /// <summary>
        /// The folder of the user's own files of the product (settings, layouts, saved selections).
        /// </summary>
        internal static string UserDataFolder => System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), CurrentProductName ?? "");

        /// <summary>
        /// Creates the product's validatable form; set by the product.
        /// </summary>
        internal static Func<ValidatableForm> CreateValidatableForm { get; set; }

        /// <summary>
        /// The address the help links are relative to.
        /// </summary>
        internal static string HelpBaseUrl { get; set; }

        /// <summary>
        /// The name of the theme (skin) the add-in's windows are drawn in.
        /// </summary>
        internal static Setting<string> ThemeName { get; } = new Setting<string>(nameof(ThemeName));

        /// <summary>
        /// Switches the add-in's windows to a theme.
        /// </summary>
        internal static class ThemeExtensions
        {
            /// <summary>
            /// Draws the add-in's windows in the named skin from now on.
            /// </summary>
            internal static void ToggleTheme(string themeName)
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(themeName);
            }
        }

        #endregion

        #region Settings of the product

        // The settings that the product's static constructor sets, each from hidden data that is
        // not part of this build: the number in a name is the key of the hidden string (or number)
        // it is set from. What each one is for is not shown by any other code.

        internal static string Value238263 { get; set; }

        internal static string Value238376 { get; set; }

        internal static string Value238504 { get; set; }

        internal static string Value238577 { get; set; }

        internal static string Value238690 { get; set; }

        internal static string Value238803 { get; set; }

        internal static string Value238916 { get; set; }

        internal static string Value239029 { get; set; }

        internal static string Value239142 { get; set; }

        internal static string Value239255 { get; set; }

        internal static string Value239368 { get; set; }

        internal static Guid Id239481 { get; set; }

        internal static string Value239780 { get; set; }

        internal static string Value240006 { get; set; }

        internal static Guid Id240119 { get; set; }

        internal static string Value240192 { get; set; }

        internal static string Value240305 { get; set; }

        internal static string Value240418 { get; set; }

        internal static string Value240531 { get; set; }

        internal static string Value240644 { get; set; }

        internal static string Value240757 { get; set; }

        internal static string Value240870 { get; set; }

        internal static string Value240983 { get; set; }

        internal static string Value241096 { get; set; }

        internal static string Value241209 { get; set; }

        internal static string Value241322 { get; set; }

        internal static string Value241613 { get; set; }

        internal static string Value241726 { get; set; }

        internal static string Value241839 { get; set; }

        internal static string Value241952 { get; set; }

        internal static string Value242029 { get; set; }

        internal static string Value242142 { get; set; }

        internal static string Value242255 { get; set; }

        internal static string Value242368 { get; set; }

        internal static string Value242469 { get; set; }

        internal static string Value242582 { get; set; }

        internal static string Value242695 { get; set; }

        // A second setting that the start sets from the same key.
        internal static string Value242695Second { get; set; }

        internal static string Value242808 { get; set; }

        internal static string Value242921 { get; set; }

        internal static string Value243034 { get; set; }

        internal static string Value243147 { get; set; }

        internal static string Value243260 { get; set; }

        internal static string Value243373 { get; set; }

        internal static string Value243486 { get; set; }

        internal static string Value243599 { get; set; }

        internal static string Value243712 { get; set; }

        internal static string Value243825 { get; set; }

        internal static string Value243938 { get; set; }

        internal static string Value244051 { get; set; }

        internal static string Value244277 { get; set; }

        internal static string Value244390 { get; set; }

        internal static string Value244503 { get; set; }

        internal static string Value244616 { get; set; }

        internal static string Value244729 { get; set; }

        internal static string Value244915 { get; set; }

        internal static string Value245234 { get; set; }

        internal static bool Flag53004 { get; set; }

        internal static bool Flag53008 { get; set; }

        internal static string Value245347 { get; set; }

        internal static string Value245460 { get; set; }

        internal static string Value245573 { get; set; }

        internal static string Value245686 { get; set; }

        internal static string Value245799 { get; set; }

        internal static string Value245912 { get; set; }

        internal static string Value246025 { get; set; }

        internal static string Value246157 { get; set; }

        internal static string Value246230 { get; set; }

        internal static string Value246343 { get; set; }

        internal static string Value246682 { get; set; }

        internal static string Value246795 { get; set; }

        internal static string Value246908 { get; set; }

        internal static string Value247001 { get; set; }

        internal static string Value247074 { get; set; }

        internal static string Value247413 { get; set; }

        internal static string Value247526 { get; set; }

        internal static bool Flag53020 { get; set; }

        internal static string Value237701 { get; set; }

        internal static string Value247774 { get; set; }

        internal static string Value247887 { get; set; }

        internal static string Value248000 { get; set; }

        internal static Guid Id248113 { get; set; }

        internal static string Value248186 { get; set; }

        internal static string Value248259 { get; set; }

        internal static string Value248372 { get; set; }

        internal static string Value248485 { get; set; }

        internal static string Value248598 { get; set; }

        internal static string Value248711 { get; set; }

        internal static string Value248824 { get; set; }

        #endregion

        #region Operation log and error reporting

        /// <summary>
        /// Logs the start of a command or operation and starts timing it.
        /// </summary>
        internal static void LogCommandStart(string name, string action, bool grouped, string details)
        {
            lock (runningOperations)
            {
                runningOperations[name ?? ""] = Stopwatch.StartNew();
            }
            Logger.LogInfo(string.Join(" ", new[] { name, action, grouped ? "(grouped)" : null, details }.Where(part => !string.IsNullOrEmpty(part))));
        }

        internal static void BeginOperation(string name, string action, bool grouped, string details) => LogCommandStart(name, action, grouped, details);

        internal static void StartCommand(string name, string action, bool grouped, string details) => LogCommandStart(name, action, grouped, details);

        internal static void ShowStatus(string name, string action, bool grouped, string details) => LogCommandStart(name, action, grouped, details);

        /// <summary>
        /// Logs the result of a command or operation with the time it took.
        /// </summary>
        internal static void LogCommandResult(string name, string result)
        {
            Stopwatch stopwatch;
            lock (runningOperations)
            {
                if (runningOperations.TryGetValue(name ?? "", out stopwatch))
                {
                    runningOperations.Remove(name ?? "");
                }
            }
            string elapsed = stopwatch != null ? " (" + stopwatch.Elapsed + ")" : "";
            Logger.LogInfo(string.Concat(name, ": ", result, elapsed));
        }

        internal static void EndOperation(string name, string result) => LogCommandResult(name, result);

        internal static void CompleteCommand(string name, string result) => LogCommandResult(name, result);

        internal static void ClearStatus(string name, string result) => LogCommandResult(name, result);

        /// <summary>
        /// Logs an exception raised while running the named command or operation and shows it.
        /// </summary>
        internal static void HandleException(Exception exception, string name)
        {
            Logger.LogError(exception);
            Dialogs.ShowError(string.Concat(name, Environment.NewLine, exception.GetDecendentExceptionMessage()), name);
        }

        internal static void ReportError(Exception exception, string name) => HandleException(exception, name);

        /// <summary>
        /// Logs a notification and, when asked, shows it to the user.
        /// </summary>
        internal static void ShowNotification(string message, bool show)
        {
            Logger.LogInfo(message);
            if (show)
            {
                alleBex.Core.Revit.UI.NotificationPopup.ShowNotification(CurrentProductName, message, null);
            }
        }

        /// <summary>
        /// Shows a message box owned by Revit's main window.
        /// </summary>
        internal static DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(new WindowHandle(MainWindowHandle), text, caption, buttons, icon);
        }

        /// <summary>
        /// Records the licence state of the session.
        /// </summary>
        internal static void SetLicenseValid(bool valid)
        {
            IsLicenseValid = valid;
        }

        internal static void SetLicensed(bool valid) => SetLicenseValid(valid);

        #endregion

        #region Product

        /// <summary>
        /// The product name: the name of its ribbon tab.
        /// </summary>
        protected abstract string ProductName { get; }

        /// <summary>
        /// The modules that join the start and the end of the add-in, in the order they run.
        /// </summary>
        internal abstract IEnumerable<IAppLifecycle> CreateRibbonModules();

        /// <summary>
        /// Adds the product's panels and buttons to its ribbon tab.
        /// </summary>
        protected abstract void BuildRibbon(UIControlledApplication application, string productTabName);

        /// <summary>
        /// Fills the product's panel on Revit's Modify tab.
        /// </summary>
        protected abstract void BuildModifyPanel(RibbonPanel modifyPanel);

        private protected abstract GlobalUserSettingsDataBase LoadUserSettingsData();

        private protected abstract void SaveUserSettingsData();

        /// <summary>
        /// Subscribes the product's own document handlers.
        /// </summary>
        private protected abstract void CaptureTopLevelStats();

        /// <summary>
        /// Imports and binds the product's shared parameters in a project document.
        /// </summary>
        private protected abstract void LoadSharedParameters(Document document);

        #endregion

        #region Start and end

        /// <summary>
        /// Loads the user settings, starts the dispatcher and the event router, starts every module
        /// (they register the panes, updaters and handlers), then builds the product's ribbon tab.
        /// </summary>
        public Result OnStartup(UIControlledApplication application)
        {
            Instance = this;
            ControlledApplication = application;
            try
            {
                application.Idling += OnIdling;
                LoadUserSettingsData();
                RevitEventDispatcher.Initialize();
                EventRouter = new AppEventRouter(application, OnDocumentEventException);
                EventRouter.CreateSubscription(DocumentLifecycleState.DocumentOpened, DocumentLifecycleState.DocumentCreated)
                    .Attach(OnDocumentReady);
                DockablePaneRegistry.RegisterPaneHandlers();

                modules = CreateRibbonModules().ToList();
                foreach (IAppLifecycle module in modules)
                {
                    StartModule(module, application);
                }

                application.CreateRibbonTab(ProductName);
                BuildRibbon(application, ProductName);
                BuildModifyPanel(application.CreateRibbonPanel(Tab.AddIns, ProductName));
                CaptureTopLevelStats();
                return Result.Succeeded;
            }
            catch (Exception exception)
            {
                HandleException(exception, ProductName);
                return Result.Failed;
            }
        }

        /// <summary>
        /// Ends the modules in reverse order and saves the user settings.
        /// </summary>
        public Result OnShutdown(UIControlledApplication application)
        {
            Result result = Result.Succeeded;
            foreach (IAppLifecycle module in Enumerable.Reverse(modules))
            {
                try
                {
                    module.OnShutdown(application);
                }
                catch (Exception exception)
                {
                    Logger.LogError(exception);
                    result = Result.Failed;
                }
            }
            modules.Clear();
            application.Idling -= OnIdling;
            SaveUserSettingsData();
            return result;
        }

        /// <summary>
        /// Starts one module; a module that fails is logged and the start goes on with the next.
        /// </summary>
        private static void StartModule(IAppLifecycle module, UIControlledApplication application)
        {
            try
            {
                if (!module.OnStartup(application))
                {
                    Logger.LogWarn(string.Concat(module.GetType().Name, " did not start."));
                }
            }
            catch (Exception exception)
            {
                Logger.LogError(exception);
            }
        }

        private static void OnIdling(object sender, Autodesk.Revit.UI.Events.IdlingEventArgs e)
        {
            if (sender is UIApplication application)
            {
                UIApplication = application;
            }
        }

        private void OnDocumentReady(DocumentChangedEventArgs args)
        {
            if (args.Document != null && !args.Document.IsFamilyDocument)
            {
                LoadSharedParameters(args.Document);
            }
        }

        private static void OnDocumentEventException(DocumentChangedEventArgs args, Exception exception)
        {
            HandleException(exception, args.ChangeType.ToString());
        }

        #endregion

        /// <summary>
        /// Revit's main window as the owner of a message box.
        /// </summary>
        private sealed class WindowHandle : IWin32Window
        {
            public WindowHandle(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; }
        }
    }
}
