/*
 * Lets the user pick elements of supported categories, then builds a table with one row for each
 * ancillary usage on each picked fabrication part and shows it in a viewer. The columns are the
 * part's unique id, its element id, its product name and one column for each special-parameter key
 * that counts as a fabrication ancillary key. Keys the user chooses in the viewer are matched back
 * to rows, their element ids are joined into text and passed to SetText, and a notice reports how
 * many were chosen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using static alleBex.Core.Revit.Integration.API;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction for this command; nothing here
    /// opens one either.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class FabricationAncillaryCommand : ExternalCommandBase
    {
        protected override string ButtonText
        {
            get { return InstanceHolder0555.GetAncillaryUsageButtonText(); }
        }

        protected override string DisplayName
        {
            get { return StaticHolder1211.GetAncillaryUsageDisplayName(); }
        }

        public override string HelpUrl
        {
            get { return StringResource.ReadString(277066); }
        }

        public override Stream IconResource
        {
            // The icon is read from an embedded resource in the assembly returned by
            // IconResourceNames.GetAssembly.
            get
            {
                return
                    ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.GetAssembly(), StringResource.ReadString(277179));
            }
        }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Predicate<Element>[] filters = ElementPredicateArrayFactory.CreateArray(ResourceData.ReadInt32(58148));
            // Only one slot of the predicate array is filled here, with a check that the element's
            // built-in category is among the supported ones; the other slots stay as the factory
            // made them.
            filters[ResourceData.ReadInt32(58152)] =
                element => Holder485.Contains(StaticHolder433.GetSupportedCategories(), RevitExtensions2.GetBuiltInCategory(element));
            IEnumerable<Element> selected;
            // The pick call's flags come from resource data; the table is built only when the pick
            // reports success.
            if (ElementPicker.TryPickElements(new ElementSelectionFilter(filters),
                StaticHolder1164.GetActiveUIDocument(SingletonHolder114.GetApplication(commandData)), ResourceData.ReadInt32(58156) != 0, InstanceHolder03111.GetAncillaryUsagePickPrompt(),
                out selected, null, ResourceData.ReadInt32(58160) != 0,
                ResourceData.ReadInt32(58164) != 0))
            {
                ListAncillaryUsages(selected);
            }
            // The same result value is returned whether or not the pick succeeded.
            return (Result) ResourceData.ReadInt32(58168);
        }

        /// <summary>
        /// Kept static and internal so a set of elements from anywhere can be listed without
        /// running the pick step.
        /// </summary>
        internal static void ListAncillaryUsages(IEnumerable<Element> elements)
        {
            FabricationPart[] parts = elements.OfType<FabricationPart>().ToArray();
            // Non-fabrication elements are dropped by OfType, so the threshold check counts
            // fabrication parts only.
            if (parts == null || (int) FabricationPartLengthReader.GetLength(parts) <= ResourceData.ReadInt32(58172)) return;
            // The key list is computed once, and both the column loop and the value loop walk it
            // in the same order, which keeps each value under its own column.
            string[] keys =
                ReflectionExtensions.GetConstants<string>(TypeResolver.GetTypeFromHandle(typeof (SpecialParameterNameKeys).TypeHandle))
                    .Where(new Func<string, bool>(SpecialParameterNameKeys.IsFabAncillaryKey))
                    .ToArray();
            DataTable table = Kestrel4.CreateDataTable();
            Holder02.Add(DataTableColumnsReader.GetColumns(table), AncillaryUsagePartColumnText.Get());
            // The element id column is created with a typed column from LongTypeHandle; the other
            // columns are added without a type argument.
            DuskyEmberHolder.Add(DataTableColumnsReader.GetColumns(table), SelfInstanceHolder119.GetAncillaryUsageElementIdColumn(),
                TypeResolver.GetTypeFromHandle(LongTypeHandle.GetTypeHandle()));
            Holder02.Add(DataTableColumnsReader.GetColumns(table), EagerOrbitHolder.GetAncillaryUsageProductColumn());
            SequenceIterators.ForEach<string>(keys, key =>
            {
                string columnName;
                // Only the first piece from SplitFirst becomes the column name, so two keys whose
                // display text starts the same would clash when the column is added.
                RevitExtensions2.SplitFirst(
                    StringDictionaryReader.GetValue(SingletonHolder0028.GetAvailableSpecialParameter(), key),
                    out columnName);
                Holder02.Add(DataTableColumnsReader.GetColumns(table), columnName);
            });
            for (int index = ResourceData.ReadInt32(58176); index < (int) FabricationPartLengthReader.GetLength(parts); index += ResourceData.ReadInt32(58180))
            {
                FabricationPart part = parts[index];
                // The enumerator is disposed in the finally block, so a failure while reading one
                // usage does not leave it open.
                IEnumerator<FabricationAncillaryUsage> usages = SingletonHolder0519.GetEnumerator(Holder0062.GetPartAncillaryUsage(part));
                try
                {
                    while (ViewFilter.MoveNext(usages))
                    {
                        FabricationAncillaryUsage usage = SelfHolder1145.GetCurrent(usages);
                        // Values are added in column order: unique id, element id, product name,
                        // then one value per key.
                        List<object> values = ObjectListFactory.CreateList();
                        InstanceHolder992.Add(values, SingletonHolder1189.GetUniqueId(part));
                        InstanceHolder992.Add(values, (object) RevitExtensions2.ToInt(SingletonHolder1314.GetId(part)));
                        // An empty product name falls back to the part's name.
                        InstanceHolder992.Add(values, StringExtensions.DefaultIfEmpty(ServiceHolder292.GetProductName(part), SingletonHolder046.GetName(part)));
                        SequenceIterators.ForEach<string>(keys,
                            key => InstanceHolder992.Add(values, SingletonHolder0736.GetFabAncillaryValue(part,
                                usage, key, ResourceData.ReadInt32(110008) != 0, "")));
                        InstanceHolder11813.Add(DataTableRowsReader.GetRows(table),
                            SelfInstanceHolder33.ToArray(values));
                    }
                }
                finally
                {
                    if (usages != null)
                    {
                        InstanceHolder0177.Dispose(usages);
                    }
                }
            }
            FabricationAncillaryCommand command = new FabricationAncillaryCommand();
            // The viewer's message says no rows were found when the table is empty, and otherwise
            // names the element id column.
            IEnumerable<string> chosenKeys =
                ((IEnumerable<string>) KnotTyer.ViewData(table, null,
                    command.CommandName,
                    (InstanceHolder0163.GetCount(DataTableRowsReader.GetRows(table)) == 0)
                        ? AncillaryUsageNoRowsMessageText.Get()
                        : Lahar.Format(AncillaryUsageInfoFormatText.Get(),
                            SelfInstanceHolder119.GetAncillaryUsageElementIdColumn()),
                    ResourceData.ReadInt32(58184) != 0,
                    ReflectionExtensions.ToIcon(SelfInstanceHolder95.GetIconResource(command)), command.HelpUrl));
            // Distinct collapses repeated choices, so the count shown later is the number of
            // different keys.
            string[] selectedKeys = chosenKeys == null ? null : chosenKeys.Distinct().ToArray();
            if (selectedKeys != null)
            {
                if ((int) StringArrayLengthReader.GetLength(selectedKeys) > ResourceData.ReadInt32(58188))
                {
                    IEnumerable<DataRow> rows = ((IEnumerable) DataTableRowsReader.GetRows(table)).Cast<DataRow>();
                    // Each chosen key is matched to the first row whose part column equals it, and
                    // First throws if no row matches; that row's element id is converted to Int32
                    // and all ids are joined with the resource separator.
                    StaticHolder862.SetText(StringExtensions2.JoinWith(
                        selectedKeys.Select<string, object>(
                            key => SelfHolder482.GetValue(rows.First(
                                row => SingletonHolder0136.AreEqual(
                                    StringCaster.Cast(SelfHolder482.GetValue(row,
                                        AncillaryUsagePartColumnText.Get())), key)),
                                SelfInstanceHolder119.GetAncillaryUsageElementIdColumn())).Select(value => Convert.ToInt32(value)),
                        StringResource.ReadString(19510)));
                    // The notice gives the number of distinct chosen keys together with the
                    // element id column name.
                    Dialogs.ShowNotice(MessageFormatter.Format(AncillaryUsageSelectedFormatText.Get(),
                        (object) (int) StringArrayLengthReader.GetLength(selectedKeys), SelfInstanceHolder119.GetAncillaryUsageElementIdColumn()),
                        command.CommandName);
                }
            }
        }
    }
}
