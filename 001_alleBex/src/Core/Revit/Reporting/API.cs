/*
 * Exposes Revit Document extension methods that list, read, save and configure named reporting
 * tables kept in a tables configuration stored in the document. Every method first makes sure data
 * profiles are loaded through the integration API. Names and last-updated times are read straight
 * from the loaded configuration, while table contents come through TableDataCache. SaveTable
 * writes the configuration back into the document and then clears that document's cache, so later
 * GetTable calls do not serve the old contents.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.DB;

using DevExpress.XtraReports.Expressions;


namespace alleBex.Core.Revit.Reporting
{
    public static class API
    {
        public static bool IsLicensed => Integration.API.IsLicensed();

        public static string[] GetTableNames(this Document document)
        {
            Integration.API.EnsureDataProfilesLoaded();

            // Names are sorted with the default string comparer before being returned as an array.
            return document.LoadConfiguration<TablesConfigurationData>()
                .Tables.Select(table => table.Name)
                .OrderBy(table => table)
                .ToArray();
        }

        public static DateTime GetLastUpdated(this Document document, string tableName)
        {
            Integration.API.EnsureDataProfilesLoaded();

            var table = document.LoadConfiguration<TablesConfigurationData>().Table(tableName);

            // A missing table raises an exception instead of returning a default date.
            if (table == null)
            {
                throw new Exception($"A Reporting Table was not found with a name of [{tableName}].");
            }

            return table.LastUpdated;
        }

        public static DataTable GetTable(this Document document, string name, out string metadata)
        {
            Integration.API.EnsureDataProfilesLoaded();

            // Contents and metadata both come from the same per-document cache lookup.
            DataTable dataTable = TableDataCache.GetTable(document, name, out metadata);

            if (dataTable == null)
            {
                throw new Exception($"A Reporting Table was not found with a name of [{name}].");
            }

            return dataTable;
        }

        public static void SaveTable(this Document document, string name, string description, bool isReadOnly, DataTable data, string metadata)
        {
            Integration.API.EnsureDataProfilesLoaded();

            // Get the existing, or create a new, tables configuration.
            TablesConfigurationData configurationData = document.LoadConfiguration<TablesConfigurationData>();

            // The environment check runs before anything is changed, so an invalid environment
            // leaves the stored configuration untouched and its message ends up in the exception
            // text.
            if (!configurationData.Environment.IsValid(document, out string message))
            {
                throw new Exception($"Cannot save the Reporting Table because {message}");
            }

            // Get the existing, or create a new, table configuration.
            TableInfo tableInfo = configurationData.Table(name);

            // An unknown name creates a new TableInfo and appends it to the Tables array with
            // Union, so the same object is then filled in below as an existing entry would be.
            if (tableInfo == null)
            {
                TableInfo temp = new TableInfo();

                temp.Name = name;

                tableInfo = temp;

                configurationData.Tables = configurationData.Tables.Union(new[] { tableInfo }).ToArray();
            }

            tableInfo.Name = name;
            tableInfo.IsReadOnly = isReadOnly;
            tableInfo.Table = data;
            tableInfo.Metadata = metadata;

            // A null description keeps whatever description the table already had, while name,
            // read-only flag, data and metadata are always overwritten.
            if (description != null)
            {
                tableInfo.Description = description;
            }

            // Save the configuration.
            document.StoreInDocument(configurationData);

            // Clear the in memory cache of tables.
            TableDataCache.ClearDocumentDataCache(document);
        }

        public static void OpenTablesConfigurationDialog(this Document document)
        {
            Integration.API.EnsureDataProfilesLoaded();

            // Opens the configuration form for the tables configuration of this document.
            document.ShowConfigurationForm<TablesConfigurationData>();
        }
    }
}
