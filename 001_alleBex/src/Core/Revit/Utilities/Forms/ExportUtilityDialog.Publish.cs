/*
 * Runs the export dialog's publish step. Selected preview items are grouped by destination, and
 * each destination is initialized; a failure there can end the run if the user declines to
 * continue. The exports then run under a progress dialog through a shared PublishContext, and the
 * temp folder is removed. Excel destinations that succeeded are finalized, and a per-destination
 * count of each output format is reported. Any collected failure messages can be written to a temp
 * file and opened.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using alleBex;
using alleBex.Core.IO;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Core.UI;
using alleBex.Core.UI.Forms;
using alleBex.Core.Validation;
using static alleBex.Core.Revit.Utilities.API;
using WeGenerate.Data;
using WeGenerate.Properties;

namespace alleBex.Core.Revit.Utilities.Forms;

internal sealed partial class ExportUtilityDialog : ValidatableForm, IConfigurationProvider<ExportUtilityConfigurationData>, ICommandInfo
{
    #region Control Events

    private void OnPublishClick(object sender, EventArgs e)
    {
        // PublishContext carries all per-run state: the items, the temp path, the destination id
        // sets and the result collections that context.Export fills in.
        var context = new PublishContext();
        context.form = this;
        Logger2.Instance.LogInfo(StringResource.ReadString(127477));

        // Only items whose Export flag is set take part; the array length also sets the progress
        // maximum and the count in the info message.
        context.publishItems = BuildPreviewItems().Where(publishItem => publishItem.Export)
                                                  .ToArray();
        context.configuration = Configuration;
        context.tempPath = TextTools.FilterChars(Path.Combine(Path.GetTempPath(), Text));
        context.tempPath.Refresh();
        // Item1 holds every destination id referenced by an exported item, Item2 the ids whose
        // initialization failed, and Item3 the ids of Excel destinations; HashSets drop duplicate
        // ids.
        context.exporters = (EnumerableExtensions.ToHashSet(context.publishItems
                                                                   .SelectMany(publishItem => publishItem.Destinations)
                                                                   .Select(exportDestination => exportDestination.ExportDestinationId)),
                             new HashSet<string>(),
                             new HashSet<string>());

        // Only destinations that context.IsSelected accepts are initialized; the rest are never
        // touched in this run.
        foreach(var (id, destination) in this.GetDestinationDictionary()
                                             .Where(context.IsSelected))
        {
            Logger2.Instance.LogInfo(string.Concat(StringResource.ReadString(127508),
                                               destination.Name,
                                               StringResource.ReadString(127537),
                                               id));

            try
            {
                // This takes the ModelData of the first item destination with this id. If no item
                // uses the id, First throws, and the catch below treats that like a failed
                // initialization.
                var publishDestination = context.publishItems
                                                .SelectMany(publishItem => publishItem.Destinations)
                                                .First(exportDestination => exportDestination.ExportDestinationId == id)
                                                .ModelData;
                var destinationRootPath = string.Empty;

                // InitializePublish may fill destinationRootPath even when it fails, so the error
                // message can include it; a null path is replaced with an empty string.
                if(!destination.InitializePublish(DocumentProvider.ActiveDocument, publishDestination, ref destinationRootPath))
                {
                    throw new ApplicationException(FormatPathMessage(destination,
                                                                     destinationRootPath ?? ""));
                }

                if(!StringExtensions.IsNullOrEmpty(destinationRootPath)) { Logger2.Instance.LogInfo(FormatPathMessage(destination, destinationRootPath)); }

                // This is recorded only after a successful initialization, so a failing Excel
                // destination never reaches Item3 and is never finalized later.
                if(destination.ModelDataType == ModelDataType.Excel) { context.exporters.Item3.Add(id); }
            }
            catch(Exception exception)
            {
                // Adding the id to Item2 marks the destination as failed but lets the loop go on
                // to the next one.
                context.exporters.Item2.Add(id);
                Logger2.Instance.LogError(exception);

                if(!Dialogs.Confirm(string.Format(string.Concat(Resources.Msg_ModelDataPublishDestination_ExportError,
                                                                StringResource.ReadString(1349),
                                                                exception.Message),
                                                  destination.Name),
                                    StringHolder.Text))
                {
                    // If the user declines to continue, the method returns here. No export runs,
                    // no temp cleanup is done and no summary is shown.
                    Logger2.Instance.LogInfo(StringResource.ReadString(127544));
                    return;
                }
            }
        }

        // The counters are keyed by every id in Item1, including ones that failed to initialize.
        // context.Export is expected to fill the inner format-to-count maps.
        context.outputFormatSuccessCount = context.exporters.Item1.ToDictionary(outputFormat => outputFormat,
                                                                                _ => new Dictionary<ModelDataExportFormat, int>());
        context.failureMessages = new List<string>();

        new ProgressTrackerDialog().SetTitle(Text)
                                   .SetInfo(string.Format(Resources.Export_Utility_ExportMessage, context.publishItems.Length))
                                   .SetProgressValue(context.publishItems.Length)
                                   .Run(context.Export);

        // Temp folder deletion is retried, with the attempt count and delay read from resource
        // data, and it runs before finalization and the summary.
        RetryHelper.TryExecute(context.DeleteTempPath,
                               null,
                               null,
                               ResourceData.ReadInt32(26300),
                               ResourceData.ReadInt32(26304));

        // Finalization is limited to destinations that both succeeded and are Excel exports,
        // matching the ids gathered in Item3 above.
        foreach(var destination in this.GetDestinationDictionary()
                                       .Where(context.HasSucceeded)
                                       .Where(context.IsExcelExport)
                                       .Select(keyValuePair => keyValuePair.Value))
        {
            Logger2.Instance.LogInfo(string.Concat(StringResource.ReadString(127599),
                                               destination.Name,
                                               StringResource.ReadString(127537),
                                               destination.Id));

            try
            {
                var destinationRootPath = string.Empty;

                destination.FinalizePublish(DocumentProvider.ActiveDocument, ref destinationRootPath);

                if(!StringExtensions.IsNullOrEmpty(destinationRootPath)) { Logger2.Instance.LogInfo(FormatPathMessage(destination, destinationRootPath)); }
            }
            catch(Exception ex) { Logger2.Instance.LogError(ex); }
        }

        var ExportMessages = new List<string>();

        // Destinations are listed in key order. Each gets a header line, its nonzero format counts
        // such as "Xlsx: 3", and a blank separator line.
        foreach(var outputFormatCount in context.outputFormatSuccessCount.OrderBy(keyValuePair => keyValuePair.Key))
        {
            ExportMessages.Add(string.Concat(DestinationGridColumn.Caption,
                                             StringResource.ReadString(31793),
                                             this.GetDestinationDictionary()[outputFormatCount.Key].Name));
            ExportMessages.AddRange(outputFormatCount.Value
                                                     .Where(formatCount => formatCount.Value > 0)
                                                     .Select(formatCount => $"{formatCount.Key}: {formatCount.Value}"));
            ExportMessages.Add("");
        }

        // The list is non-empty whenever any destination id was collected, even if every count was
        // zero, so the success header is then inserted at resource-defined positions.
        if(ExportMessages.Any())
        {
            ExportMessages.Insert(ResourceData.ReadInt32(26308), Resources.Msg_ModelData_ExportSuccess);
            ExportMessages.Insert(ResourceData.ReadInt32(26312), "");
        }
        else
        {
            ExportMessages.Add(Resources.Msg_ModelData_NothingExported);
        }

        var message = string.Join(StringResource.ReadString(1973), ExportMessages);

        Logger2.Instance.LogInfo(message);
        Dialogs.ShowNotice(message, Text);

        // Failures gathered during export are logged as one block, headed by their count, whether
        // or not the user chooses to view them.
        if(context.failureMessages.Any())
        {
            Logger2.Instance.LogError(string.Join(StringResource.ReadString(1973),
                                              EnumerableExtensions.PrependItem(context.failureMessages,
                                                                               string.Format(StringResource.ReadString(127624),
                                                                                             context.failureMessages.Count))));

            if(Dialogs.Confirm(string.Format(Resources.Msg_ModelData_ViewFailures, context.failureMessages.Count),
                               StringHolder.Text))
            {
                // The file name comes from the dialog title with invalid characters removed, so
                // repeated runs overwrite the same temp file.
                var outputPath = Path.Combine(Path.GetTempPath(),
                                              TextTools.ReplaceInvalidChars(Text, "") + StringResource.ReadString(4852));
                File.WriteAllLines(outputPath, context.failureMessages.ToArray());
                Process.Start(outputPath);
            }
        }

        Logger2.Instance.LogInfo(StringResource.ReadString(127671));
    }

    #endregion
}
