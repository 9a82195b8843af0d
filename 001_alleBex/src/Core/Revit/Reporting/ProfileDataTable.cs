using System.Collections.Generic;
using System.Data;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// The values a data profile collected, as a table: one row for each collected row and one
    /// text column for each field, in the order the fields first appear.
    /// </summary>
    internal sealed class ProfileDataTable : DataTable
    {
        /// <summary>
        /// The name of the column that holds the row keys, when they are kept.
        /// </summary>
        internal const string RowKeyColumnName = "Key";

        /// <param name="rows">The collected rows: each row key with the row's values by field name.</param>
        /// <param name="tableName">The name of the table.</param>
        /// <param name="includeRowKeys">Whether the row keys are kept in a first column.</param>
        /// <param name="document">The document the values were read from; its title is kept with the table.</param>
        /// <param name="caption">The caption the table is shown under.</param>
        public ProfileDataTable(Dictionary<string, Dictionary<string, string>> rows, string tableName, bool includeRowKeys, Document document, string caption)
            : base(tableName)
        {
            ExtendedProperties["Caption"] = caption;
            ExtendedProperties["Document"] = document?.Title;

            if (includeRowKeys)
            {
                Columns.Add(RowKeyColumnName, typeof(string));
            }

            foreach (string field in rows.Values.SelectMany(values => values.Keys).Distinct())
            {
                if (!Columns.Contains(field))
                {
                    Columns.Add(field, typeof(string));
                }
            }

            BeginLoadData();
            foreach (KeyValuePair<string, Dictionary<string, string>> entry in rows)
            {
                DataRow row = NewRow();
                if (includeRowKeys)
                {
                    row[RowKeyColumnName] = entry.Key;
                }
                foreach (KeyValuePair<string, string> value in entry.Value)
                {
                    row[value.Key] = value.Value ?? "";
                }
                Rows.Add(row);
            }
            EndLoadData();
        }
    }
}
