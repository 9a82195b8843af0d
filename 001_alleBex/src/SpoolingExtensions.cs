/*
 * Extension helpers for Revit assembly instances treated as spools, covering naming, length
 * totals, member filtering, parameter-name lookup, and sheet and level lookup. RenameSpool sets
 * the assembly type name, pushes it onto fabrication-part members through PropagateSpoolName and
 * ApplySpoolName, and then has AssemblyViewSpooler update the views under the old name. Several
 * filters compare against values read from ResourceData rather than literals, so their effect
 * depends on those stored values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Settings;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;

namespace alleBex
{
    internal static class SpoolingExtensions
    {
        public static void PropagateSpoolName(
            this AssemblyInstance spool)
        {
            // Reads the current AssemblyTypeName, so it must run after a new name has been
            // assigned.
            ApplySpoolName(
                spool.GetAssemblyMembers(),
                spool.AssemblyTypeName);
        }

        public static void ApplySpoolName(
            this IEnumerable<Element> elements,
            string spoolName)
        {
            // Members that are not FabricationPart are skipped, since only fabrication parts
            // receive a SpoolName here.
            elements
                .OfType<FabricationPart>()
                .ForEach(_ => _.SpoolName = spoolName);
        }

        public static double GetTotalLength(
            this AssemblyInstance spool)
        {
            // Keeps members whose centerline flag, taken as 1 or 0, equals a stored integer, and
            // sums their lengths; an assembly with no matching members yields 0.
            return spool
                .GetAssemblyMembers()
                .Where(_ => (_.IsCenterLine() ? 1 : 0) == ResourceData.ReadInt32(107824))
                .Sum(_ =>
                {
                    var fabricationPart = _ as FabricationPart;

                    // Non-fabrication members have no CenterlineLength, so their length is read
                    // from a named parameter, with a stored default used when the parameter is
                    // absent.
                    if (fabricationPart == null)
                    {
                        return _.GetParameterValueOrDefault<double>(
                            StringResource.ReadString(66151),
                            ResourceData.ReadDouble(107828),
                            (ParameterScope)(byte)ResourceData.ReadInt32(107836));
                    }

                    return fabricationPart.CenterlineLength;
                });
        }

        public static IEnumerable<FabricationPart> GetFabricationParts(
            this AssemblyInstance spool)
        {
            return spool
                .GetAssemblyMembers()
                .OfType<FabricationPart>();
        }

        public static string[] GetParameterNames(
            Document document)
        {
            // Returns a materialised array, whereas the enumerable below re-queries the document
            // each time it is enumerated.
            return EnumerateSelectableParameterNames(document)
                .DistinctSorted()
                .ToArray();
        }

        public static IEnumerable<string> EnumerateSelectableParameterNames(
            Document document)
        {
            SelectionFilter selectionFilter;
            // The filter comes back through the out parameter, and its built-in categories decide
            // which parameter names are collected.
            SharedHolder21
                .Invoke(HolderLichen.Invoke(), document)
                .CreateSelectionFilter(
                    (SelectionConfigurationFeatures)ResourceData.ReadInt32(45832),
                    out selectionFilter);

            return selectionFilter
                .GetBuiltInCategories()
                .SelectMany(_ => document
                    .GetParameterNamesOfCategories(
                        _.ToSingleItemEnumerable(),
                        (ParameterScope)(byte)ResourceData.ReadInt32(107852),
                        ResourceData.ReadInt32(107856) != 0,
                        ParameterFilterSlot.CachedParameterFilter))
                .OrderBy(_ => _)
                .Distinct();
        }

        internal static Element[] GetDistinctChildElements(
            IEnumerable<Element> elementsOrdered)
        {
            // Expands each element into its children, keeps those whose category test matches a
            // stored flag, and drops repeated Ids while keeping the first occurrence, so input
            // order is preserved.
            return elementsOrdered
                .SelectMany(_ => _.GetElements(ResourceData.ReadInt32(107840) != 0))
                .Where(_ => ((int)_.GetBuiltInCategory() == ResourceData.ReadInt32(107844) ? 1 : 0)
                                == ResourceData.ReadInt32(107848))
                .DistinctBy(_ => _.Id)
                .ToArray();
        }

        public static void RenameSpool(
            this AssemblyInstance spool,
            string name)
        {
            // Ordinal comparison: an unchanged name returns before any member or view is touched.
            if (string.Equals(spool.AssemblyTypeName, name))
            {
                return;
            }

            // Captured before the assignment because UpdateSpoolViews needs the previous name.
            var oldName = spool.AssemblyTypeName;

            spool.AssemblyTypeName = name;
            PropagateSpoolName(spool);

            AssemblyViewSpooler.UpdateSpoolViews(spool, oldName);
        }

        public static string GetSpoolName(
            this AssemblyInstance spool)
        {
            return NormalizeName(
                spool.AssemblyTypeName);
        }

        public static string NormalizeName(
            string value)
        {
            return value;
        }

        public static ViewSheet FindSpoolSheet(
            this AssemblyInstance spool)
        {
            if (spool == null)
            {
                return null;
            }

            // The first sheet whose name starts with the spool name is taken, skipping sheets that
            // start with a longer spool name sharing this spool name as a prefix.
            var spoolName = GetSpoolName(spool);
            // Example: for spool S1 with other spools S10 and S12, a sheet named S10-Plan is
            // skipped and S1-Plan is returned; with no match the result is null.
            var longerSpoolNames = new FilteredElementCollector(spool.Document)
                .OfClass(typeof(AssemblyInstance))
                .Cast<AssemblyInstance>()
                .Select(_ => GetSpoolName(_))
                .Where(_ => _ != null && _.Length > spoolName.Length && _.StartsWithOrdinal(spoolName))
                .ToArray();

            var spoolSheet = spool
                .Document
                .GetViewSheets()
                .FirstOrDefault(_ =>
                    _.Name.StartsWithOrdinal(
                        spoolName)
                    && !longerSpoolNames.Any(longerName => _.Name.StartsWithOrdinal(longerName)));

            return spoolSheet;
        }

        public static Level GetSpoolLevel(
            this AssemblyInstance spool)
        {
            if (spool == null)
            {
                return null;
            }

            var document = spool.Document;

            // A valid level on the assembly itself wins, and only otherwise are member levels
            // consulted.
            if (spool.LevelId.IsValid())
            {
                return (Level)document.GetElement(spool.LevelId);
            }
            else
            {
                // Member levels are filtered to valid ones, and FirstOrDefaultById then picks one
                // keyed by LevelId.
                var levelPossibilities = spool.GetAssemblyMembers()
                    .Select(_ => _.GetLevel())
                    .Where(_ => _.IsValid());

                {
                    return levelPossibilities
                        .FirstOrDefaultById(
                            _ => _.LevelId);
                }
            }
        }

        [Serializable]
        public sealed class SpoolingException :
            Exception
        {
            public SpoolingException(
                string message)
                : base(message)
            {
            }
        }
    }
}
