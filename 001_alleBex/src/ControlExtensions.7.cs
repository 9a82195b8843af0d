/*
 * Connects DevExpress grid views and editors to Revit parameter data, and adds a few form and
 * stopwatch helpers. CreateParameterColumns adds one column per parameter and stores the parameter
 * id in the column's Tag. It subscribes OnCustomColumnData, which uses that tag to read and write
 * values on each row's element. Other helpers attach filter-popup or edit-value handlers tied to a
 * document and unit category, import file records into a binding list as new items, and request
 * view changes for a batch of sheets after a size check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Autodesk.Revit.DB;
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Application = Autodesk.Revit.ApplicationServices.Application;
using System.Linq;
using UIFrameworkServices;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using System.Diagnostics;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal static partial class ControlExtensions
    {

        /// <summary>
        /// Each parameter that survives WhereNotNull produces exactly one column, and the columns
        /// come back in input order. With no optional delegates, a parameter named "Mark" gets the
        /// caption "Mark" and is visible.
        /// </summary>
        public static GridColumn[] CreateParameterColumns<T>(
            this GridView gv,
            BulkUpdateToolbar<T> es,
            IEnumerable<ParameterElement> schedulableFields,
            Func<string, string> headerTransformer = null,
            Func<string, bool> showIf = null)
            where T : new()
        {
            if (headerTransformer is null)
            {
                headerTransformer = name => name;
            }
            if (showIf is null)
            {
                showIf = _ => true;
            }
            var cs = new List<GridColumn>();
            foreach (var p in EnumerableExtensions.WhereNotNull(schedulableFields))
            {
                var fid = p.Id;
                var def = p.GetDefinition();
                // Bundles the document key, storage type, derived alignment and unit category so
                // that ConfigureColumnEditor can pick an editor for the column.
                var meta = (ColorizerSettingsKey.ActiveDocument, RevitExtensions2.GetStorageType(def), RevitExtensions2.GetComparerType(def).ToColumnAlignment(), RevitExtensions2.GetUnitCategory(def));
                var column = gv.Columns.Add();
                column.FieldName = def.Name;
                column.Name = string.Format(StringResource.ReadString(4837), def.Name, RevitExtensions2.ToInt(fid));
                column.Caption = headerTransformer(def.Name);
                column.Visible = showIf(def.Name);
                // OnCustomColumnData reads this id back to find the value, so the column only
                // shows data while the Tag holds it.
                column.Tag = fid;
                ConfigureColumnEditor(column, null, meta);
                cs.Add(column);
                // When the storage type equals the resource-read value, the converted UnitTypeId
                // is recorded instead of the definition's unit category.
                es.UserDefinedColumnInfo.Add(
                    column,
                    (int)RevitExtensions2.GetStorageType(def) == ResourceData.ReadInt32(1532)
                        ? ForgeTypeIdConverter2.Convert(ForgeTypeIdHolder.UnitTypeId)
                        : RevitExtensions2.GetUnitCategory(def));
            }
            // Each call adds another subscription, so calling this twice on one view runs the
            // handler twice per cell.
            gv.CustomColumnData += OnCustomColumnData;
            return cs.ToArray();
        }

        /// <summary>
        /// On a get, the value comes from the row's element, or the cached placeholder when the row
        /// has no element. On a set, the value is written back only if an element exists; otherwise
        /// it is dropped.
        /// </summary>
        private static void OnCustomColumnData(object _, CustomColumnDataEventArgs e)
        {
            var pid = ElementIdCasts.AsElementId(e.Column.Tag);
            // Columns without a parameter-id tag, and empty rows, keep the grid's default
            // behaviour.
            if (pid is null
                || e.Row is null)
            {
                return;
            }
            var cache = ElementHolderCaster.ToElementHolder(e.Row);
            if (e.IsGetData)
            {
                var element = cache.Element;
                e.Value = element is null ? ObjectValueSlot.CachedObjectValue : element.GetValue(pid);
                return;
            }
            if (e.IsSetData)
            {
                cache.Element?.SetValue(pid, e.Value);
            }
        }

        /// <summary>
        /// The context object keeps the column, document and unit category for its handler, which
        /// runs when the Excel-style filter popup is prepared. The cast throws if the column
        /// belongs to a view that is not a GridView.
        /// </summary>
        public static void SetFilterPopupTemplate(
            this GridColumn column,
            Document doc,
            UnitCategory fieldType)
        {
            var context = new ColumnFilterContext
            {
                Column = column,
                Document = doc,
                Options = fieldType
            };
            ((GridView)context.Column.View).FilterPopupExcelPrepareTemplate += context.OnPrepareExcelTemplate;
        }

        /// <summary>
        /// Display formatting and parsing of typed text both go through one converter bound to the
        /// same document and unit category.
        /// </summary>
        public static void SetConvertEditValueHandlers(
            this RepositoryItem e,
            Document doc,
            UnitCategory fieldType)
        {
            var converter = new EditValueConverter
            {
                ActiveDocument = doc,
                Format = fieldType
            };
            e.FormatEditValue += converter.ConvertEditValueToInternal;
            e.ParseEditValue += converter.ConvertEditValueFromString;
        }

        /// <summary>
        /// Hours are truncated total hours, so a run longer than a day does not wrap. 25h 3m 7.9s
        /// gives "RunTime 25h.3m.7s".
        /// </summary>
        public static string FormatElapsed(this Stopwatch stopwatch)
        {
            return string.Format("RunTime {0}h.{1}m.{2}s",
                (int)stopwatch.Elapsed.TotalHours,
                stopwatch.Elapsed.Minutes,
                stopwatch.Elapsed.Seconds);
                
        }
    
        public static void ImportFileRecords<T>(
            this ValidatableForm f,
            string fileTitle,
            string filterString,
            BindingList<T> source,
            GridView gv,
            Action<T> respond = null,
            bool clear = false)
            where T : class, IStatusProvider
        {
            // The clear flag only shows a suppressible message, keyed by the command title or else
            // the form name; the list is not emptied here.
            if (clear)
            {
                var key = (f as ICommandInfo)?.Title ?? f.Name;
                MessageDialogs.ShowSuppressibleMessage(
                    f,
                    key,
                    string.Concat(InstanceHolder0653.Get(), new MessageSuffix().Text),
                    fileTitle,
                    null,
                    null,
                    ResourceData.ReadInt32(1544) != 0,
                    MessageDialogs.DialogIcon.Error);
            }
            if (respond is null)
            {
                respond = _ => { };
            }
            using (var dialog = ApplyDialogDefaults(new XtraOpenFileDialog(), fileTitle, filterString))
            {
                if (dialog.ShowDialog(f) == DialogResult.OK)
                {
                    try
                    {
                        // The file is read first as an array and then as a single object. If both
                        // come back null, the loop below throws, and the catch turns that into an
                        // error dialog.
                        IEnumerable<T> result = SerializationExtensions.Deserialize<T[]>(
                            dialog.FileName,
                            ResourceData.ReadInt32(1556) != 0,
                            ResourceData.ReadInt32(1560) != 0);
                        if (result is null)
                        {
                            var single = SerializationExtensions.Deserialize<T>(
                                dialog.FileName,
                                ResourceData.ReadInt32(1564) != 0,
                                ResourceData.ReadInt32(1568) != 0);
                            result = single is null ? null : EnumerableExtensions.ToSingleItemEnumerable(single);
                        }
                        // Each item goes to respond and is marked New before being added, so the
                        // binding list sees it already adjusted.
                        foreach (var item in result)
                        {
                            respond(item);
                            ChangeTrackerGrid.SetChangeState(item, ChangeTrackerState.New);
                            source.Add(item);
                        }
                        // Runs once, after all adds have finished.
                        ChangeTrackerGrid.HasChangesPending<T>(source, StringHolder.Text);
                    }
                    catch (Exception ex)
                    {
                        Dialogs.ShowError(string.Format(SingletonHolder117.Get(), fileTitle, ex.Message), fileTitle);
                    }
                    finally
                    {
                        // Runs on success and on failure, so a partly imported batch still
                        // redraws.
                        gv.Invalidate();
                    }
                }
            }
        }
    
        /// <summary>
        /// Above the resource-read threshold the user must confirm; declining returns false and
        /// requests no view change.
        /// </summary>
        public static bool TryActivateSheets(Autodesk.Revit.UI.UIDocument doc, ViewSheet[] views)
        {
            int sheetCount = views.Count();
            if (sheetCount > ResourceData.ReadInt32(1576))
            {
                if (!Dialogs.ConfirmLocalized(
                    string.Format(StaticHolder954.Get(), sheetCount, ResourceData.ReadInt32(1580)),
                    "Proceed With Large Dataset"))
                {
                    return false;
                }
            }
            views.ForEach(doc.RequestViewChange);
            return true;
        }

        public static void AddItem(string value)
        {
            // Only the slot at the resource-read index is filled; the other entries stay null when
            // the array goes to SendReport.
            var lines = new string[ResourceData.ReadInt32(1592)];
            lines[ResourceData.ReadInt32(1596)] = value;
            SendReport(lines);
        }
    }
}
