/*
 * Builds a DataTable of a project's locations, returns its row count and hands back the locations
 * as JSON. Fixed columns are followed by one level column per FullPath segment position, sized by
 * the longest split path. Rows are filled by position from an object array, then level cells by
 * header name, so both steps rely on GetColumnHeader producing the same names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;

namespace alleBex
{
    internal sealed class MaterialsTableBuilder : ExporterBase
    {
        public MaterialsTableBuilder()
        {
        }

        public override string Description
        {
            get
            {
                return ResourceStrings.Get(103356);
            }
        }

        public override string Name
        {
            get
            {
                return ExporterNames.Materials;
            }
        }

        protected override int BuildMaterialsTable(string projectId, out string locationsJson, out DataTable table)
        {
            Location[] locations = LocationsService.GetLocations(projectId);
            locationsJson = JsonConvert.SerializeObject(locations);
            string[] separators = new string[DimensionTable.Get(21956)];
            separators[DimensionTable.Get(21960)] = ResourceStrings.Get(103375);
            // ToDictionary throws if two locations share a FullName or one is null, which aborts
            // the whole build.
            Dictionary<string, string[]> levelsByLocation = locations.ToDictionary(
                location => location.FullName,
                location => location.FullPath.Split(separators, (StringSplitOptions)DimensionTable.Get(97200)));
            table = new DataTable(GetTableName());
            table.Columns.Add(ResourceStrings.Get(43013));
            table.Columns.Add(ResourceStrings.Get(103233));
            table.Columns.Add(ResourceStrings.Get(103382));
            table.Columns.Add(ColumnNames.MaterialColumn);
            table.Columns.Add(ResourceStrings.Get(103391));
            table.Columns.Add(ResourceStrings.Get(103410));
            table.Columns.Add(ResourceStrings.Get(103439));
            table.Columns.Add(ResourceStrings.Get(103472), typeof(double));
            table.Columns.Add(ColumnNames.LocationColumn);
            table.Columns.Add(ResourceStrings.Get(103497));
            table.Columns.Add(ResourceStrings.Get(103516));
            // Max over an empty collection would throw, so a table value stands in when there are
            // no locations.
            int levelCount = levelsByLocation.Any()
                ? levelsByLocation.Values.Max(levels => levels.Length)
                : DimensionTable.Get(21964);
            for (int level = DimensionTable.Get(21968); level <= levelCount; level += DimensionTable.Get(21972))
            {
                table.Columns.Add(GetColumnHeader(level));
            }
            for (int index = DimensionTable.Get(21976); index < locations.Length; index += DimensionTable.Get(22040))
            {
                Location location = locations[index];
                // Rows.Add assigns these values to columns by position, in the order the columns
                // were added above; level cells are written afterwards by name.
                object[] values = new object[DimensionTable.Get(21980)];
                values[DimensionTable.Get(21984)] = location.Id;
                values[DimensionTable.Get(21988)] = location.Name;
                values[DimensionTable.Get(21992)] = location.Number;
                values[DimensionTable.Get(21996)] = location.Material;
                values[DimensionTable.Get(22000)] = location.FullPath;
                values[DimensionTable.Get(22004)] = location.Level;
                values[DimensionTable.Get(22008)] = location.Department;
                values[DimensionTable.Get(22012)] = location.Area;
                values[DimensionTable.Get(22016)] = location.FullName;
                values[DimensionTable.Get(22020)] = location.Description;
                values[DimensionTable.Get(22024)] = location.Notes;
                DataRow row = table.Rows.Add(values);
                // The empty fallback means a location without an entry gets no level cells rather
                // than an exception.
                string[] levels = levelsByLocation.GetValueOrDefault(location.FullName, Array.Empty<string>());
                for (int level = DimensionTable.Get(22028); level <= levels.Length; level += DimensionTable.Get(22036))
                {
                    // The counter is shifted by a table value to index the segment array, so each
                    // level header receives its matching path segment; short paths leave later
                    // level columns empty.
                    row[GetColumnHeader(level)] = levels[level - DimensionTable.Get(22032)];
                }
            }
            // One row is added per location, so this equals the number of locations returned.
            return table.Rows.Count;
        }

        /// <summary>
        /// Fills a resource format template with the level number; both column creation and cell
        /// writes call it, so changing it keeps them in step.
        /// </summary>
        internal static string GetColumnHeader(int level)
        {
            return string.Format(ResourceStrings.Get(103531), level);
        }

        internal struct ColumnNames
        {
            public static string LocationColumn
            {
                get
                {
                    return ResourceStrings.Get(103318);
                }
            }

            public static string MaterialColumn
            {
                get
                {
                    return ResourceStrings.Get(355475);
                }
            }
        }
    }
}
