/*
 * Fills the properties grid from the Revit selection. Parameters of all selected elements are
 * grouped by definition name into one row each, showing the shared value or the mixed-values text.
 * Each row has two editors: the parameter's value and a check box saying whether its name is in
 * the document's carry-over list.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.Data;
using DevExpress.XtraVerticalGrid.Rows;

namespace alleBex.Mechanical.Revit.PropertiesPanel;

internal sealed partial class PropertiesGridControl
{
    /// <summary>
    /// One row for each parameter the selected elements have: its value (or the mixed-values text
    /// when the elements differ) and whether its value is carried over. Read-only parameters show
    /// but are not edited.
    /// </summary>
    protected override void LoadSelection(ICollection<ElementId> elementIds)
    {
        Document document = DocumentProvider.Document;
        // GetElement returns null for ids no longer in the document, and those entries are
        // dropped.
        SelectedElements = elementIds.Select(id => document.GetElement(id)).Where(element => element != null).ToList();

        var carryOverNames = new HashSet<string>(FabricationExtensions.GetPropertiesData(document).CarryOverValuesParameterNames);
        // This query is lazy and runs inside the foreach, after the rows are cleared. Parameters
        // with no definition or with storage type None are skipped. Same-named parameters from
        // different elements form one group, and the groups are sorted by name.
        var properties = SelectedElements
            .SelectMany(element => element.Parameters.Cast<Parameter>())
            .Where(parameter => parameter.Definition != null && parameter.StorageType != StorageType.None)
            .GroupBy(parameter => parameter.Definition.Name)
            .OrderBy(group => group.Key)
            .Select(group => ToGridProperty(group.Key, group.ToArray()));

        PropertiesGrid.Rows.Clear();
        foreach (var (property, readOnly) in properties)
        {
            var row = new MultiEditorRow { Name = property.Name, Tag = property };
            row.PropertiesCollection.Add(new MultiEditorRowProperties
            {
                Caption = property.Name,
                Value = property.StringValue,
                UnboundType = ToUnboundType(property.Type),
                ReadOnly = readOnly
            });
            // The second editor is a check box holding the carry-over flag.
            row.PropertiesCollection.Add(new MultiEditorRowProperties
            {
                Caption = property.Name,
                Value = carryOverNames.Contains(property.Name),
                UnboundType = UnboundColumnType.Boolean
            });
            PropertiesGrid.Rows.Add(row);
        }

        // This counts the elements that were found, which can be fewer than the ids passed in.
        SelectionInfoLabelControl.Text = SelectedElements.Count.ToString();
    }

    private static (GridPropertyData Property, bool ReadOnly) ToGridProperty(string name, Parameter[] parameters)
    {
        var property = GetGridProperty(name, false);
        // For example, three elements showing "10", "10" and "12" give two distinct values, so the
        // row shows EmptyValue.
        string[] values = parameters.Select(parameter => parameter.AsDisplayString()).Distinct().ToArray();
        property.StringValue = values.Length == 1 ? values[0] : GridPropertyData.EmptyValue;
        // Groups from GroupBy are never empty, so parameters[0] always exists.
        property.Type = parameters[0].StorageType;
        // The row is read-only if any one of its parameters is.
        return (property, parameters.Any(parameter => parameter.IsReadOnly));
    }

    /// <summary>
    /// Integer and Double get numeric editors, and every other storage type, such as String or
    /// ElementId, is shown as text.
    /// </summary>
    private static UnboundColumnType ToUnboundType(StorageType storageType) =>
        storageType == StorageType.Integer ? UnboundColumnType.Integer
        : storageType == StorageType.Double ? UnboundColumnType.Decimal
        : UnboundColumnType.String;
}
