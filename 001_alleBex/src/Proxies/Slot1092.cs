/*
 * Reads the named table from the document through the reporting API and passes the table's
 * metadata back through the out parameter.
 */
using System.Data;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Slot1092
    {
        internal static DataTable ReadTable(Document document, string tableName, out string metadata) => alleBex.Core.Revit.Reporting.API.GetTable(document, tableName, out metadata);
    }
}
