using System.Collections.Generic;
using System.Data;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// Keeps the reporting tables read from each document, so a table is read from the stored XML
    /// once until the document's cache is cleared. Callers get copies, so they cannot change the
    /// cached table.
    /// </summary>
    internal static class TableDataCache
    {
        private static readonly Dictionary<string, Dictionary<string, (DataTable Table, string Metadata)>> cache =
            new Dictionary<string, Dictionary<string, (DataTable Table, string Metadata)>>();

        /// <summary>
        /// A copy of the named table of the document, or null when it has none of that name.
        /// </summary>
        internal static DataTable GetTable(Document document, string name, out string metadata)
        {
            metadata = null;
            string documentKey = DocumentKey(document);
            lock (cache)
            {
                if (!cache.TryGetValue(documentKey, out Dictionary<string, (DataTable Table, string Metadata)> tables))
                {
                    tables = new Dictionary<string, (DataTable Table, string Metadata)>();
                    cache[documentKey] = tables;
                }

                if (!tables.TryGetValue(name ?? string.Empty, out (DataTable Table, string Metadata) entry))
                {
                    TableInfo tableInfo = RevitConfigurationExtensions.LoadConfiguration<TablesConfigurationData>(document).Table(name);
                    if (tableInfo == null)
                    {
                        return null;
                    }

                    entry = (tableInfo.Table, tableInfo.Metadata);
                    tables[name ?? string.Empty] = entry;
                }

                metadata = entry.Metadata;
                return entry.Table.Copy();
            }
        }

        /// <summary>
        /// Forgets the tables read from the document, so the next read sees what is stored now.
        /// </summary>
        internal static void ClearDocumentDataCache(Document document)
        {
            lock (cache)
            {
                cache.Remove(DocumentKey(document));
            }
        }

        /// <summary>
        /// Forgets the tables read from every document.
        /// </summary>
        internal static void ClearAppWideDataCache()
        {
            lock (cache)
            {
                cache.Clear();
            }
        }

        private static string DocumentKey(Document document) => document?.PathName ?? string.Empty;
    }
}
