using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Integration;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// The data of a report's sources: the rows of its data profiles, read from the model, and the
    /// rows of its reporting tables, each as a table named by the source's alias.
    /// </summary>
    internal static class ReportDataSources
    {
        /// <summary>
        /// The fields of the data profile the alias names.
        /// </summary>
        internal static IEnumerable<string> GetProfileFieldNames(Document document, DataSourceAlias alias)
            => document.GetProfileFieldNames(alias.SourceName, ProfileDirection.Export);

        /// <summary>
        /// The columns of the reporting table the alias names; none when there is no such table.
        /// </summary>
        internal static IEnumerable<string> GetDataTableFieldNames(Document document, DataSourceAlias alias)
        {
            DataTable table = TableDataCache.GetTable(document, alias.SourceName, out _);
            return table == null ? Enumerable.Empty<string>() : table.Columns.Cast<DataColumn>().Select(column => column.ColumnName);
        }

        /// <summary>
        /// The data set of a report: one table for each of its profiles and reporting tables, named
        /// by its alias (or its own name when it has none), with the report's relations. A row
        /// limit above zero keeps only that many rows of each table.
        /// </summary>
        internal static DataSet BuildDataSet(Document document, ReportItem report, int rowLimit)
        {
            DataSet dataSet = new DataSet(report.Name ?? string.Empty);
            ReportItemRelationships relationships = report.Relationships ?? new ReportItemRelationships();

            foreach (string profileName in report.ProfileNames.Where(name => !string.IsNullOrEmpty(name)).Distinct())
            {
                DataTable table = GetProfileTable(document, profileName);
                table.TableName = AliasOf(relationships.profiles, profileName);
                AddTable(dataSet, table, rowLimit);
            }

            foreach (string tableName in report.DataTableNames.Where(name => !string.IsNullOrEmpty(name)).Distinct())
            {
                DataTable table = TableDataCache.GetTable(document, tableName, out _);
                if (table == null)
                {
                    continue;
                }

                table.TableName = AliasOf(relationships.dataTableAliases, tableName);
                AddTable(dataSet, table, rowLimit);
            }

            relationships.ApplyTo(dataSet);
            return dataSet;
        }

        /// <summary>
        /// The rows a data profile reads from the model: one row an element, one column a field,
        /// and the row's key in the first column.
        /// </summary>
        internal static DataTable GetProfileTable(Document document, string profileName)
        {
            DataProfileDefinition profile = document.GetProfileDefinition(profileName, ProfileDirection.Export);
            LinkedElementWrapper[] elements = profile.GetProfileElements(document, out _);
            Dictionary<string, Dictionary<string, string>> rows = profile.CollectParameterValues(elements, null);

            DataTable table = new DataTable(profileName);
            table.Columns.Add(AppStrings.ID, typeof(string));
            foreach (string fieldName in document.GetProfileFieldNames(profileName, ProfileDirection.Export))
            {
                if (!table.Columns.Contains(fieldName))
                {
                    table.Columns.Add(fieldName, typeof(string));
                }
            }

            foreach (KeyValuePair<string, Dictionary<string, string>> row in rows)
            {
                DataRow dataRow = table.NewRow();
                dataRow[0] = row.Key;
                foreach (KeyValuePair<string, string> field in row.Value)
                {
                    if (!table.Columns.Contains(field.Key))
                    {
                        table.Columns.Add(field.Key, typeof(string));
                    }

                    dataRow[field.Key] = field.Value;
                }

                table.Rows.Add(dataRow);
            }

            table.AcceptChanges();
            return table;
        }

        private static string AliasOf(DataSourceAlias[] aliases, string sourceName)
        {
            DataSourceAlias alias = (aliases ?? Array.Empty<DataSourceAlias>()).FirstOrDefault(item => string.Equals(item.SourceName, sourceName, StringComparison.Ordinal));
            return alias == null || string.IsNullOrEmpty(alias.Alias) ? sourceName : alias.Alias;
        }

        private static void AddTable(DataSet dataSet, DataTable table, int rowLimit)
        {
            if (rowLimit > 0)
            {
                while (table.Rows.Count > rowLimit)
                {
                    table.Rows.RemoveAt(table.Rows.Count - 1);
                }

                table.AcceptChanges();
            }

            if (!dataSet.Tables.Contains(table.TableName))
            {
                dataSet.Tables.Add(table);
            }
        }
    }
}
