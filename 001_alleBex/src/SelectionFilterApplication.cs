/*
 * Registers the selection filter feature with the host at startup and handles reading and writing
 * filter sets through file dialogs. At startup it may point an environment variable at a
 * configuration file under the roaming AppData folder. It then registers a dockable pane and adds
 * a ribbon push button. A static constructor builds the container category set once. LoadFilters
 * and SaveFilters open DevExpress dialogs and move filter arrays between memory and the chosen
 * file.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Ribbon;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed class SelectionFilterApplication : IAppLifecycle
    {
        #region Common declarations

        internal const String FilterFileExtension = ".eVFilter";

        static String pPaneIdValue;
        /// <summary>
        /// Rebuilt on every access by joining the roaming AppData folder with two resource strings,
        /// so nothing is cached.
        /// </summary>
        static String ConfigurationFilePath
        {
            get { return Common.CombinePaths(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringResource.ReadString(2007), StringResource.ReadString(33625)); }
        }

        /// <summary>
        /// Backed by a static field shared by all callers, with no validation; it stays null until
        /// something assigns it.
        /// </summary>
        internal static String PaneIdValue
        {
            get { return SelectionFilterApplication.pPaneIdValue; }
            set { SelectionFilterApplication.pPaneIdValue = value; }
        }

        #endregion


        #region Container declarations

        static readonly HashSet<BuiltInCategory> pContainerCtgs;
        internal static HashSet<BuiltInCategory> ContainerCategories { get { return SelectionFilterApplication.pContainerCtgs; } }

        /// <summary>
        /// Runs once before the first static member is used. HashSet.Add ignores duplicates, so the
        /// two added categories change nothing if the supported set already holds them.
        /// </summary>
        static SelectionFilterApplication()
        {
            var ctgs = SelFilterSupportCat.SetSupportedCategories();
            ctgs.Add(BuiltInCategory.OST_DuctSystem);
            var isAdded = ctgs.Add(BuiltInCategory.OST_GenericModel);
            SelectionFilterApplication.pContainerCtgs = ctgs;
        }

        #endregion


        #region IAppLifecycle member implementation
        public Boolean OnStartup(UIControlledApplication application)
        {
            if (!Common.SchemaGuid.Equals(System.Guid.Empty))
            {
                // The variable is only set when the file exists, so a missing file leaves the
                // variable untouched.
                if (SelectionFilterApplication.ConfigurationFilePath.Exists())
                    Environment.SetEnvironmentVariable(Common.ConfigFileEnvironmentVariableName, SelectionFilterApplication.ConfigurationFilePath);
            }

            DockablePaneRegistry.RegisterPane<Core.Revit.SelectionFilter.MainForm, Core.Revit.SelectionFilter.SelectionFilterDockPane>();

            RibbonProvider.CreateButtonPushButton<SelectionFilterCommand>(application);

            // The startup result comes from resource data rather than a literal.
            return ResourceData.ReadInt32(5912) != 0;
        }

        public void OnShutdown(UIControlledApplication application)
        {
        }
        #endregion


        #region Load and Save methods

        /// <summary>
        /// Never returns null: cancelling the dialog keeps the empty array, and a null
        /// deserialization result falls back to it via ??. The error appears only after a confirmed
        /// dialog that yields no filters.
        /// </summary>
        internal static alleBex.Core.Revit.SelectionFilter.SelectionFilter[] LoadFilters(String initialDirectoryPath)
        {
            var filters = Array.Empty<alleBex.Core.Revit.SelectionFilter.SelectionFilter>();

            using (var openDialog = ControlExtensions.ApplyDialogDefaults<DevExpress.XtraEditors.XtraOpenFileDialog>(new DevExpress.XtraEditors.XtraOpenFileDialog(), initialDirectoryPath, StringResource.ReadString(33690)))
            {
                if (openDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    filters = SerializationExtensions.Deserialize<alleBex.Core.Revit.SelectionFilter.SelectionFilter[]>(System.IO.File.ReadAllText(openDialog.FileName), ResourceData.ReadInt32(5920) != 0, ResourceData.ReadInt32(5924) != 0) ?? filters;

                    if (filters.IsNullOrEmpty())
                        Dialogs.ShowError($"No filters loaded! Please check the files.", StringHolder.Text);
                }
            }

            return filters;
        }

        internal static Boolean SaveFilters(IEnumerable<alleBex.Core.Revit.SelectionFilter.SelectionFilter> filters, String initialDirectoryPath)
        {
            // Empty input returns early without opening a dialog.
            if (filters.IsNullOrEmpty())
                return ResourceData.ReadInt32(5928) != 0;

            using (var saveDialog = ControlExtensions.ApplyDialogDefaults<DevExpress.XtraEditors.XtraSaveFileDialog>(new DevExpress.XtraEditors.XtraSaveFileDialog(), initialDirectoryPath, StringResource.ReadString(33690)))
            {
                if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Normalization runs on the results of CreateCopy, not on the filter objects
                    // passed in, before the array is written.
                    SerializationExtensions.SaveToFile(filters.Select(f => ReflectionExtensions.CreateCopy(f)).Select(f => { f.IfDenormalizedNormalizeIt(); return f; }).ToArray(), saveDialog.FileName);

                    // The confirmed and cancelled outcomes each return a value read from resource
                    // data.
                    return ResourceData.ReadInt32(5936) != 0;
                }
                else
                    return ResourceData.ReadInt32(5940) != 0;
            }
        }

        #endregion
    }
}
