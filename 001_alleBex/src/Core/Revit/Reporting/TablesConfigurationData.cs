using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Reporting.Forms;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// The reporting tables stored with a document.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class TablesConfigurationData : ConfigurationDataBase
    {
        public TableInfo[] Tables { get; set; } = Array.Empty<TableInfo>();

        /// <summary>
        /// Where the tables are kept, to check that they can be changed now.
        /// </summary>
        [XmlIgnore]
        internal TablesEnvironment Environment => new TablesEnvironment(this);

        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("5F3A9C21-7E4B-4D18-A6C2-91B0E8D47F36");

        internal override string RevitFieldName => "ReportingTables";

        internal override ICommandInfo GetCommandInfo() => new TablesConfigurationDialog();

        internal override string DefaultConfigurationData => LibraryDataFactory.Serialize<object>(new TablesConfigurationData());

        /// <summary>
        /// The table of the given name, or null; names compare ordinally.
        /// </summary>
        internal TableInfo Table(string name) => Tables.FirstOrDefault(table => string.Equals(table.Name, name, StringComparison.Ordinal));

        /// <summary>
        /// Null when every table has a name and no name is used twice; otherwise the first problem.
        /// </summary>
        internal string Validate()
        {
            if (Tables.Any(table => string.IsNullOrWhiteSpace(table.Name)))
            {
                return Labels.TableNameRequired;
            }

            string duplicate = Tables.GroupBy(table => table.Name, StringComparer.Ordinal).Where(group => group.Count() > 1).Select(group => group.Key).FirstOrDefault();
            return duplicate == null ? null : string.Format(Labels.TableNameDuplicateFormat, duplicate);
        }
    }
}
