using System.Collections.Generic;
using Autodesk.Revit.DB;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Core.Revit.Settings;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal abstract partial class SpoolManagerDataBase
    {
        /// <summary>
        /// The sheet number given to the spool's sheet when its sheet is generated.
        /// </summary>
        public string DrawingNumber { get; set; }

        /// <summary>
        /// A sheet is generated only for a spool whose title block and type are chosen.
        /// </summary>
        public bool CanGenerateSheet => !string.IsNullOrEmpty(TitleBlock) && !string.IsNullOrEmpty(TitleBlockType);

        /// <summary>
        /// Takes the sheet generated for the spool. The drawing number, when one is set, becomes
        /// the sheet's number.
        /// </summary>
        public void AddSheet(ViewSheet sheet)
        {
            ViewSheet = sheet;
            if (sheet != null && !string.IsNullOrEmpty(DrawingNumber) && sheet.SheetNumber != DrawingNumber)
            {
                sheet.SheetNumber = DrawingNumber;
            }
        }

        /// <summary>
        /// Applies a rename made in the spool manager to the spool, in the spool's document.
        /// </summary>
        public void ApplySpoolRename(SpoolRenameData revision)
        {
            ApplyRename(Spool?.Document ?? DocumentProvider.Document, revision);
        }

        /// <summary>
        /// Adds a read-only column for each project parameter, showing the parameter's value on
        /// the spool's assembly.
        /// </summary>
        protected static void GenerateColumns<ElementType2>(GridView grid, BulkUpdateToolbar<ElementType2> toolbar, IEnumerable<ProjectParameterData> parameters) where ElementType2 : SpoolManagerDataBase, new()
        {
            Dictionary<GridColumn, string> parameterColumns = new Dictionary<GridColumn, string>();
            foreach (ProjectParameterData parameter in parameters ?? new ProjectParameterData[0])
            {
                if (string.IsNullOrEmpty(parameter.ParameterName) || grid.Columns.ColumnByFieldName(parameter.ParameterName) != null)
                {
                    continue;
                }

                GridColumn column = grid.Columns.AddVisible(parameter.ParameterName, parameter.ParameterName);
                column.UnboundType = UnboundColumnType.String;
                column.OptionsColumn.AllowEdit = false;
                parameterColumns.Add(column, parameter.ParameterName);
            }

            grid.CustomUnboundColumnData += (sender, e) =>
            {
                if (e.IsGetData && e.Row is SpoolManagerDataBase spoolData && spoolData.Spool != null && parameterColumns.TryGetValue(e.Column, out string parameterName))
                {
                    e.Value = RevitExtensions2.GetParameterValueOrDefault<string>(spoolData.Spool, parameterName, null, ParameterScope.Instance);
                }
            };
        }

        /// <summary>
        /// The spool's name: the text its sheets and location families are matched against.
        /// </summary>
        public override string ToString() => SpoolName ?? string.Empty;
    }
}
