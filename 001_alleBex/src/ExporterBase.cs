using System.Data;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.LorbenixApi;
using alleBex.Core.Revit.Reporting;

namespace alleBex
{
    /// <summary>
    /// A part of the dashboard's sync with the cloud service that builds one table from the cloud
    /// project and keeps it in the document as a reporting table, under the exporter's name.
    /// </summary>
    internal abstract class ExporterBase : ILorbenixImplementation
    {
        public abstract string Description { get; }

        public abstract string Name { get; }

        /// <summary>
        /// The progress shows the name the table is saved under.
        /// </summary>
        public string GetDisplayName() => GetTableName();

        /// <summary>
        /// Builds the table and saves it in the document (replacing the table of the same name),
        /// read only, with the serialized records it was built from as its metadata.
        /// </summary>
        public void BuildMaterialsTable(Document document, string projectId)
        {
            BuildMaterialsTable(projectId, out string recordsJson, out DataTable table);
            document.SaveTable(GetTableName(), Description, true, table, recordsJson);
        }

        /// <summary>
        /// Builds the table from the cloud project with the given id; gives the serialized records
        /// read and returns the number of rows written.
        /// </summary>
        protected abstract int BuildMaterialsTable(string projectId, out string recordsJson, out DataTable table);

        /// <summary>
        /// The name the table is saved under: the exporter's name.
        /// </summary>
        protected string GetTableName() => Name;

        /// <summary>
        /// A location of the cloud project as the locations service gives it.
        /// </summary>
        internal sealed class Location
        {
            public string Id { get; set; }

            public string Name { get; set; }

            public string Number { get; set; }

            public string Material { get; set; }

            /// <summary>
            /// The names of the location and the locations it lies in, joined by the separator.
            /// </summary>
            public string FullPath { get; set; }

            public string Level { get; set; }

            public string Department { get; set; }

            public double Area { get; set; }

            /// <summary>
            /// The location's name with its parents', unique in the project.
            /// </summary>
            public string FullName { get; set; }

            public string Description { get; set; }

            public string Notes { get; set; }
        }
    }

    /// <summary>
    /// The names the exporters' tables are saved under.
    /// </summary>
    internal static class ExporterNames
    {
        internal static string Materials => nameof(Materials);
    }
}
