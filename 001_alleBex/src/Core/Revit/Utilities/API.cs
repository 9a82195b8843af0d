/*
 * Extension helpers for exporting Revit data. They keep a registry of export-destination types
 * matched by the Id each instance reports. A view-publishing pipeline drives a destination through
 * initialize, modify, publish, restore and finalize stages. Two exporters write fabrication parts
 * through SaveAsFabricationJob or ExportToPCF. Each public export first runs the licensing check,
 * and output paths go through WithNullableFileExtension, which may show a save dialog and deletes
 * any existing file. Boolean results are read from resource data rather than written as literals.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.Utilities
{
    public static class API
    {
        /// <summary>
        /// Register appends without checking for duplicates, so registering one type twice lists it
        /// twice. Unregister removes only the first match.
        /// </summary>
        private static readonly List<Type> modelDataExporters = new List<Type>();
        internal static List<Type> ModelDataExporters
        {
            get
            {
                return modelDataExporters;
            }
        }
        /// <summary>
        /// A throwaway instance is built only to read its Id. A null or empty Id throws
        /// ArgumentNullException and the type is not added. The new() constraint also guarantees
        /// the parameterless constructor that Unregister uses through Activator.
        /// </summary>
        public static void RegisterModelDataExportDestination<T>() where T : class, IModelDataExportDestination, new()
        {
            var id = new T().Id;
            if (StringExtensions.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException(string.Concat(Properties.Resources.InvalidExportDestination, StringResource.ReadString(115234)));
            }
            Trace.WriteLine(id);
            ModelDataExporters.Add(typeof(T));
        }
        /// <summary>
        /// A null id does nothing. Registered types are instantiated one by one until the first
        /// whose Id equals the given string by ordinal comparison, and only that type is removed.
        /// </summary>
        public static void UnregisterModelDataExportDestination(string id)
        {
            if (id == null)
            {
                return;
            }

            var match = ModelDataExporters.FirstOrDefault(x => ((IModelDataExportDestination)Activator.CreateInstance(x)).Id == id);
            if (match != null)
            {
                _ = ModelDataExporters.Remove(match);
            }
        }

        public enum ModelDataExportFormat
        {
            DWG,
            DWF,
            DXF,
            IFC,
            NWC,
            PDF
        }

        /// <summary>
        /// A null view or document returns at once with an empty messages array. Each later stage
        /// may write to message, and OnSync moves it into the list and clears it so stages never
        /// see each other's text. An early return when the view is unsupported still runs the
        /// finally block, with exportFileName still null.
        /// </summary>
        public static bool PublishToExporter(this View view, IModelDataExportDestination exportDestination, string exportLocation, ModelDataExportFormat exportFormat, out string[] messages)
        {
            alleBex.Core.Revit.ProductInfo.API.EnsureLicensed();

            messages = Array.Empty<string>();
            var document = view?.Document;
            if (document == null)
            {
                return ResourceData.ReadInt32(23564) != 0;
            }

            var messageList = new List<string>();
            string message = null;
            string exportFileName = null;

            try
            {
                // When the destination modifies the view for all exporters, the modify stages
                // receive null instead of the format. Otherwise they receive the chosen format.
                var exportFormatControl = !exportDestination.ModifiesViewForAllExporters ? exportFormat : default(ModelDataExportFormat?);
                var destinationSupportsView = exportDestination.InitializePublish(document, exportLocation, ref message);
                if (!destinationSupportsView)
                {
                    return ResourceData.ReadInt32(23568) != 0;
                }

                exportDestination.ModifyViewBeforeGeneration(document, view, exportFormatControl, ref message);
                OnSync();
                // The file name comes from configuration loaded from the document, applied to the
                // view, its view type and the format.
                exportFileName = RevitConfigurationExtensions.LoadConfiguration<ExportUtilityConfigurationData>(document).GetExportFileNameFromView(view, view.ViewType, exportFormat, null);
                _ = exportDestination.PublishFile(document, view.UniqueId, exportLocation, exportFileName, ref message);
                OnSync();

                _ = exportDestination.ModifyViewAfterPublish(document, view, exportFormatControl, ref message);
                OnSync();

                exportDestination.FinalizePublish(document, ref message);
                OnSync();
            }
            finally
            {
                // This collects any message left by a stage that threw before its own OnSync ran.
                OnSync();
                messages = EnumerableExtensions.WhereNotNull(messageList).ToArray();
                // A delete of the generated file name is attempted whether publishing succeeded or
                // threw, and its outcome is ignored.
                _ = TextTools.TryDeleteFile(exportFileName, out _);
            }

            return ResourceData.ReadInt32(23572) != 0;

            void OnSync()
            {
                messageList.Add(StringExtensions.DefaultIfEmpty(message, null));
                message = null;
            }
        }

        internal static string FabricationPartStatusParameter { get; set; }
        /// <summary>
        /// The emptiness of FabricationPartStatusParameter becomes 1 (empty) or 0 (set) and is
        /// compared with a value from resource data.
        /// </summary>
        public static bool SupportsMajStatusUpdates
        {
            get
            {
                return (StringExtensions.IsNullOrEmpty(FabricationPartStatusParameter) ? 1 : 0) == ResourceData.ReadInt32(23576);
            }
        }

        /// <summary>
        /// Only FabricationPart elements are exported, all in the document of the first one. With
        /// no fabrication part, exportedIds stays null and nothing is written.
        /// </summary>
        public static bool TryExportToMaj(this IEnumerable<Element> partsToExport, bool includeTaps, string saveFilePath, out HashSet<ElementId> exportedIds, string updateStatus = null)
        {
            alleBex.Core.Revit.ProductInfo.API.EnsureLicensed();
            exportedIds = null;
            var fabricationParts = partsToExport.OfType<FabricationPart>().ToArray();
            var firstOrDefaultFabPart = fabricationParts.FirstOrDefault();
            var dbDoc = firstOrDefaultFabPart?.Document;
            if (dbDoc == null)
            {
                return ResourceData.ReadInt32(23580) != 0;
            }

            // A null result means no usable path, either because the dialog closed without the
            // expected result or because the name was empty. The method then returns before any
            // status update or save.
            saveFilePath = saveFilePath.WithNullableFileExtension(StringResource.ReadString(115239));
            if (StringExtensions.IsNullOrEmpty(saveFilePath))
            {
                return ResourceData.ReadInt32(23584) != 0;
            }

            // The status update runs in its own transaction before the save, and only when updates
            // are supported and a status is given.
            if (SupportsMajStatusUpdates && updateStatus != null)
            {
                _ = RevitExtensions2.Transact(dbDoc, string.Concat(Properties.Resources.UpdateStatusTransactionName, FabricationPartStatusParameter), () =>
                {
                    SequenceIterators.ForEach(fabricationParts, ef =>
                    {
                        _ = RevitExtensions2.SetParameterValue(ef, FabricationPartStatusParameter, updateStatus,
                            ResourceData.ReadInt32(102128) != 0,
                            (ParameterScope)(byte)ResourceData.ReadInt32(102132));
                    });
                });
            }

            // The ids reported back by SaveAsFabricationJob, not the requested ones, become
            // exportedIds.
            exportedIds = EnumerableExtensions.ToHashSet(FabricationPart.SaveAsFabricationJob(dbDoc,
                EnumerableExtensions.ToHashSet(RevitExtensions2.ToElementIds(fabricationParts)), saveFilePath, new FabricationSaveJobOptions(includeTaps)));
            return ResourceData.ReadInt32(23588) != 0;
        }

        /// <summary>
        /// Unlike the fabrication-job export, elements are not filtered by type. The first
        /// element's document is used and every element's id is passed to ExportToPCF.
        /// </summary>
        public static bool TryExportToPcf(this IEnumerable<Element> partsToExport, string saveFilePath)
        {
            alleBex.Core.Revit.ProductInfo.API.EnsureLicensed();
            var firstOrDefaultFabPart = partsToExport.FirstOrDefault();
            var dbDoc = firstOrDefaultFabPart?.Document;
            if (dbDoc is null)
            {
                return ResourceData.ReadInt32(23592) != 0;
            }

            saveFilePath = saveFilePath.WithNullableFileExtension(StringResource.ReadString(115246));
            if (StringExtensions.IsNullOrEmpty(saveFilePath))
            {
                return ResourceData.ReadInt32(23596) != 0;
            }

            FabricationUtils.ExportToPCF(dbDoc, RevitExtensions2.ToElementIds(partsToExport).ToList(),
                saveFilePath);

            return ResourceData.ReadInt32(23600) != 0;
        }

        /// <summary>
        /// Returns a path to write to, or null. For a non-empty value, condition0 compares whether
        /// the value contains a directory separator with a stored flag. For an empty value,
        /// condition0 comes straight from another stored value. On success, any existing file at
        /// the path is deleted, and the thread then sleeps a stored number of milliseconds.
        /// </summary>
        private static string WithNullableFileExtension(this string value, string ext)
        {
            var condition0 = (StringExtensions.IsNullOrEmpty(value)
                ? ResourceData.ReadInt32(23608)
                : (value.Contains(Path.DirectorySeparatorChar) ? 1 : 0) == ResourceData.ReadInt32(23604) ? 1 : 0) != 0;
            // The non-short-circuit | evaluates both sides, and either an empty value or
            // condition0 opens the save dialog.
            if (StringExtensions.IsNullOrEmpty(value) | condition0)
            {
                // The filter text is built from ext and from ext in upper case.
                using (var saveFileDialogControl = ControlExtensions.ApplyDialogDefaults(new XtraSaveFileDialog(), null,
                    string.Format(Properties.Resources.SaveFileFilterFormat, ext, string.Format(StringResource.ReadString(105865), ext.ToUpper()))))
                {
                    if (condition0)
                    {
                        // The dialog is prefilled with the given value only when condition0 holds.
                        saveFileDialogControl.FileName = value;
                    }

                    // Any dialog result other than the stored one returns null, and no file is
                    // deleted.
                    if ((int)saveFileDialogControl.ShowDialog(ColorizerSettingsKey.OwnerWindow) != ResourceData.ReadInt32(23612))
                    {
                        return null;
                    }

                    value = saveFileDialogControl.FileName;
                }
            }

            if (!TextTools.TryDeleteFile(value, out var error))
            {
                // A failed delete is surfaced as an IOException carrying the error text, so
                // callers never overwrite a file that could not be removed.
                throw new IOException(error);
            }
            Thread.Sleep(ResourceData.ReadInt32(23616));
            return value;
        }
    }
}
