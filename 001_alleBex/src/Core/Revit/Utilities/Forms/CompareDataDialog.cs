using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.Utilities.Forms
{
    /// <summary>
    /// Compares the parameter values of elements side by side: one row for each parameter, one
    /// column for each element (up to the remembered element limit). The choices (group by
    /// parameter group, count of distinct values, differences only, columns fitted to the grid)
    /// are the user's remembered compare data settings.
    /// </summary>
    internal sealed class CompareDataDialog : XtraForm
    {
        private const string ParameterColumnName = "Parameter";
        private const string GroupColumnName = "Group";
        private const string DistinctValuesColumnName = "DistinctValues";

        private readonly Element[] elements;
        private readonly CompareDataRememberedData settings;
        private readonly GridControl gridControl = new GridControl();
        private readonly GridView gridView = new GridView();
        private readonly PanelControl optionsPanel = new PanelControl();
        private readonly CheckEdit groupParametersCheckEdit = new CheckEdit();
        private readonly CheckEdit showDistinctValuesCheckEdit = new CheckEdit();
        private readonly CheckEdit showDifferencesOnlyCheckEdit = new CheckEdit();
        private readonly CheckEdit fitColumnsToGridCheckEdit = new CheckEdit();

        private CompareDataDialog(Element[] elements)
        {
            this.elements = elements ?? Array.Empty<Element>();
            settings = GlobalUserSettingsDataBase.Get()?.CompareData ?? new CompareDataRememberedData();

            Text = alleBex.Properties.Resources.CompareDataDisplayName;
            Size = new System.Drawing.Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;

            gridControl.MainView = gridView;
            gridControl.ViewCollection.Add(gridView);
            gridView.GridControl = gridControl;
            gridControl.Dock = DockStyle.Fill;
            gridView.OptionsBehavior.Editable = false;

            AddOption(groupParametersCheckEdit, Resources.CompareDataGroupParametersText, settings.GroupParameters);
            AddOption(showDistinctValuesCheckEdit, Resources.CompareDataShowDistinctValuesText, settings.ShowDistinctValues);
            AddOption(showDifferencesOnlyCheckEdit, Resources.CompareDataShowDifferencesOnlyText, settings.ShowDifferencesOnly);
            AddOption(fitColumnsToGridCheckEdit, Resources.CompareDataFitColumnsToGridText, settings.FitColumnsToGrid);
            optionsPanel.Dock = DockStyle.Top;
            optionsPanel.Height = 28;

            Controls.Add(gridControl);
            Controls.Add(optionsPanel);

            Load += (sender, e) => ShowValues();
        }

        /// <summary>
        /// Compares the elements in a dialog of its own.
        /// </summary>
        internal static void Show(IEnumerable<Element> elements) => Process(elements?.ToArray(), true);

        /// <summary>
        /// Compares the elements; modal shows the dialog and waits for it to close, otherwise it
        /// stays open beside the model.
        /// </summary>
        internal static void Process(Element[] elements, bool modal)
        {
            var dialog = new CompareDataDialog(elements);
            ControlExtensions.InitializeForm(dialog, new CompareDataCommand(), false);
            if (modal)
            {
                using (dialog)
                {
                    dialog.ShowDialog(ColorizerSettingsKey.OwnerWindow);
                }
            }
            else
            {
                dialog.Show(ColorizerSettingsKey.OwnerWindow);
            }
        }

        private void AddOption(CheckEdit checkEdit, string text, bool value)
        {
            checkEdit.Text = text;
            checkEdit.Checked = value;
            checkEdit.AutoSize = true;
            checkEdit.Dock = DockStyle.Left;
            // Each change is remembered at once and the table is built again.
            checkEdit.CheckedChanged += (sender, e) =>
            {
                settings.GroupParameters = groupParametersCheckEdit.Checked;
                settings.ShowDistinctValues = showDistinctValuesCheckEdit.Checked;
                settings.ShowDifferencesOnly = showDifferencesOnlyCheckEdit.Checked;
                settings.FitColumnsToGrid = fitColumnsToGridCheckEdit.Checked;
                ShowValues();
            };
            optionsPanel.Controls.Add(checkEdit);
        }

        /// <summary>
        /// Builds the table of the values and shows it as the options say.
        /// </summary>
        private void ShowValues()
        {
            DataTable table = BuildTable();
            gridView.Columns.Clear();
            gridControl.DataSource = table;
            gridView.PopulateColumns();
            foreach (DataColumn dataColumn in table.Columns)
            {
                var column = gridView.Columns.ColumnByFieldName(dataColumn.ColumnName);
                if (column != null)
                {
                    column.Caption = dataColumn.Caption;
                }
            }

            var groupColumn = gridView.Columns.ColumnByFieldName(GroupColumnName);
            if (groupColumn != null)
            {
                groupColumn.GroupIndex = settings.GroupParameters ? 0 : -1;
            }

            gridView.OptionsView.ColumnAutoWidth = settings.FitColumnsToGrid;
            gridView.RefreshData();
        }

        /// <summary>
        /// One row for each parameter any compared element has (by name, in the order first met),
        /// with the parameter's group and its value on each element; with differences only, the
        /// parameters whose values are all the same are left out.
        /// </summary>
        private DataTable BuildTable()
        {
            var table = new DataTable();
            table.Columns.Add(ParameterColumnName).Caption = Resources.CompareDataParameterCaption;
            table.Columns.Add(GroupColumnName).Caption = Resources.CompareDataGroupCaption;
            if (settings.ShowDistinctValues)
            {
                table.Columns.Add(DistinctValuesColumnName, typeof(int)).Caption = Resources.CompareDataDistinctValuesCaption;
            }

            // A limit of zero or less compares every element.
            Element[] compared = settings.ElementLimit > 0 ? elements.Take(settings.ElementLimit).ToArray() : elements;
            foreach (Element element in compared)
            {
                table.Columns.Add(element.Id.ToString()).Caption = element.GetDisplayName();
            }

            var parameters = compared
                .SelectMany(element => element.Parameters.Cast<Parameter>())
                .Where(parameter => parameter.Definition != null)
                .GroupBy(parameter => parameter.Definition.Name)
                .Select(group => group.First());

            foreach (Parameter parameter in parameters)
            {
                string name = parameter.Definition.Name;
                string[] values = compared.Select(element => GetValueText(element.LookupParameter(name))).ToArray();
                int distinctCount = values.Distinct(StringComparer.Ordinal).Count();
                if (settings.ShowDifferencesOnly && distinctCount <= 1)
                {
                    continue;
                }

                DataRow row = table.NewRow();
                row[ParameterColumnName] = name;
                row[GroupColumnName] = LabelUtils.GetLabelFor(parameter.Definition.ParameterGroup);
                if (settings.ShowDistinctValues)
                {
                    row[DistinctValuesColumnName] = distinctCount;
                }

                for (int index = 0; index < compared.Length; index++)
                {
                    row[compared[index].Id.ToString()] = values[index];
                }

                table.Rows.Add(row);
            }

            return table;
        }

        /// <summary>
        /// The value as Revit shows it, or its text; empty when the element has no such parameter.
        /// </summary>
        private static string GetValueText(Parameter parameter) => parameter == null ? string.Empty : RevitExtensions2.AsDisplayString(parameter) ?? string.Empty;
    }
}
