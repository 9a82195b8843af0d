using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// The name a report's data source (a data profile or a reporting table) has in the report's
    /// data set.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class DataSourceAlias
    {
        public string SourceName { get; set; }

        public string Alias { get; set; }
    }
}
