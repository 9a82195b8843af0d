using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// The aliases of a report's data sources and the relations between them.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class ReportItemRelationships
    {
        public DataSourceAlias[] profiles = Array.Empty<DataSourceAlias>();

        public DataSourceAlias[] dataTableAliases = Array.Empty<DataSourceAlias>();

        public RelationshipDefinition[] relationships = Array.Empty<RelationshipDefinition>();

        /// <summary>
        /// The relations are built with constraints, so a child row needs a parent row.
        /// </summary>
        public bool enforceConstraints;

        /// <summary>
        /// Without constraints, the child rows that have no parent row are put in a table of their
        /// own.
        /// </summary>
        public bool createOrphanChildTable;

        /// <summary>
        /// Null when every relation names aliases that exist and fields of those sources;
        /// otherwise the first problem.
        /// </summary>
        internal string Validate(Document document)
        {
            DataSourceAlias[] aliases = (profiles ?? Array.Empty<DataSourceAlias>()).Concat(dataTableAliases ?? Array.Empty<DataSourceAlias>()).ToArray();
            foreach (RelationshipDefinition relationship in relationships ?? Array.Empty<RelationshipDefinition>())
            {
                foreach ((string source, string field) in new[] { (relationship.ParentSourceName, relationship.ParentFieldName), (relationship.ChildSourceName, relationship.ChildFieldName) })
                {
                    if (string.IsNullOrEmpty(source) || string.IsNullOrEmpty(field))
                    {
                        return Labels.RelationshipIncomplete;
                    }

                    if (!aliases.Any(alias => string.Equals(alias.Alias, source, StringComparison.Ordinal)))
                    {
                        return string.Format(Labels.RelationshipSourceNotFoundFormat, source);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Adds the relations to a data set whose tables are named by the aliases.
        /// </summary>
        internal void ApplyTo(DataSet dataSet)
        {
            dataSet.EnforceConstraints = enforceConstraints;
            foreach (RelationshipDefinition relationship in relationships ?? Array.Empty<RelationshipDefinition>())
            {
                DataTable parent = dataSet.Tables[relationship.ParentSourceName];
                DataTable child = dataSet.Tables[relationship.ChildSourceName];
                if (parent == null || child == null || !parent.Columns.Contains(relationship.ParentFieldName) || !child.Columns.Contains(relationship.ChildFieldName))
                {
                    continue;
                }

                DataColumn parentColumn = parent.Columns[relationship.ParentFieldName];
                DataColumn childColumn = child.Columns[relationship.ChildFieldName];
                string relationName = string.Concat(parent.TableName, "_", child.TableName);
                dataSet.Relations.Add(relationName, parentColumn, childColumn, enforceConstraints);

                if (!enforceConstraints && createOrphanChildTable)
                {
                    DataTable orphans = child.Clone();
                    orphans.TableName = string.Concat(child.TableName, "_", parent.TableName);
                    foreach (DataRow row in child.Rows.Cast<DataRow>().Where(row => row.GetParentRow(relationName) == null))
                    {
                        orphans.ImportRow(row);
                    }

                    if (!dataSet.Tables.Contains(orphans.TableName))
                    {
                        dataSet.Tables.Add(orphans);
                    }
                }
            }
        }
    }
}
