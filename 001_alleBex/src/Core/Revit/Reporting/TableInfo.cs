using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// One reporting table stored with the document: its name, description and grouping, its data
    /// (kept as the table's XML and schema), its metadata text and the file it was imported from.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class TableInfo : IStatusProvider
    {
        [NonSerialized]
        private DataTable table;

        /// <summary>
        /// The change state of the table in the tables grid; not stored.
        /// </summary>
        [NonSerialized]
        private readonly UI.ChangeTracker statusInfo = new UI.ChangeTracker(false);

        [XmlIgnore, JsonIgnore]
        public UI.ChangeTracker StatusInfo => statusInfo;

        public string Name { get; set; }

        public string Description { get; set; }

        public string Group { get; set; }

        public string SubGroup { get; set; }

        public bool IsReadOnly { get; set; }

        /// <summary>
        /// When the table's data was last set.
        /// </summary>
        public DateTime LastUpdated { get; set; }

        public string Metadata { get; set; }

        /// <summary>
        /// The file the table's data was last imported from; empty for a table made in the model.
        /// </summary>
        public string ImportFilePath { get; set; }

        /// <summary>
        /// The table's rows as XML.
        /// </summary>
        public string DataXml { get; set; }

        /// <summary>
        /// The table's columns as an XML schema.
        /// </summary>
        public string SchemaXml { get; set; }

        /// <summary>
        /// The table was changed in a dialog and not yet saved.
        /// </summary>
        [XmlIgnore]
        public bool IsDirty { get; set; }

        /// <summary>
        /// The data read back from the stored XML: a new table whose name is the table's name.
        /// Setting it stores the data and the update time.
        /// </summary>
        [XmlIgnore]
        public DataTable Table
        {
            get => table ?? (table = ReadTable());
            set
            {
                table = value;
                WriteTable(value);
                LastUpdated = DateTime.Now;
            }
        }

        /// <summary>
        /// The table holds at least one row.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public bool HasData => Table?.Rows.Count > 0;

        /// <summary>
        /// The data differs from what is stored.
        /// </summary>
        [XmlIgnore]
        public bool HasChanges
        {
            get
            {
                if (table == null)
                {
                    return false;
                }

                string storedData = DataXml;
                string storedSchema = SchemaXml;
                WriteTable(table);
                bool changed = DataXml != storedData || SchemaXml != storedSchema;
                DataXml = storedData;
                SchemaXml = storedSchema;
                return changed;
            }
        }

        /// <summary>
        /// The rows of a table as JSON, to compare two states of a table.
        /// </summary>
        internal static string ToJson(DataTable table) => table == null ? string.Empty : JsonConvert.SerializeObject(table);

        /// <summary>
        /// A table's text is its metadata.
        /// </summary>
        public override string ToString() => Metadata ?? string.Empty;

        private DataTable ReadTable()
        {
            // Read unnamed, so the schema's own table is taken whatever the data was named when
            // stored; the table is named after this table once read.
            DataTable result = new DataTable();
            if (!string.IsNullOrEmpty(SchemaXml))
            {
                using (StringReader reader = new StringReader(SchemaXml))
                {
                    result.ReadXmlSchema(reader);
                }
            }

            if (!string.IsNullOrEmpty(DataXml))
            {
                using (StringReader reader = new StringReader(DataXml))
                {
                    result.ReadXml(reader);
                }
            }

            result.TableName = string.IsNullOrEmpty(Name) ? nameof(TableInfo) : Name;
            result.AcceptChanges();
            return result;
        }

        private void WriteTable(DataTable value)
        {
            if (value == null)
            {
                DataXml = null;
                SchemaXml = null;
                return;
            }

            // The XML needs a table name; an unnamed table is written under the table's name.
            if (string.IsNullOrEmpty(value.TableName))
            {
                value.TableName = string.IsNullOrEmpty(Name) ? nameof(TableInfo) : Name;
            }

            using (StringWriter writer = new StringWriter())
            {
                value.WriteXmlSchema(writer);
                SchemaXml = writer.ToString();
            }

            using (StringWriter writer = new StringWriter())
            {
                value.WriteXml(writer);
                DataXml = writer.ToString();
            }
        }
    }
}
