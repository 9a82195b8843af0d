using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// A relation between two of a report's data sources, named by their aliases: the parent's
    /// field matches the child's field.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class RelationshipDefinition
    {
        public string ParentSourceName { get; set; }

        public string ParentFieldName { get; set; }

        public string ChildSourceName { get; set; }

        public string ChildFieldName { get; set; }
    }
}
