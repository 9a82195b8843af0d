/*
 * Extension helpers for Revit categories, elements, updaters and length text, kept in one partial
 * static class. The element-gathering methods turn id collections into elements of the owning
 * document: GetNestedElements and GetGroupMembers drop ids that resolve to nothing and return
 * finished lists. Updater data is read as added and modified ids, which are combined into one
 * array or one element list, and a text description joins these with the document's description.
 * The length helpers chain together: TryFormatLength first parses the text with TryParseLength,
 * then formats it with FormatLength, which can pass the result through StripUnitSuffix.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        public static BuiltInCategory GetBuiltInCategory(this Category category)
        {
            // Every category that IsBuiltInCategory rejects gets the same fallback value read from
            // the resource table, not its own id, so those categories cannot be told apart by this
            // result.
            return (!IsBuiltInCategory(category)) ? ((BuiltInCategory)ResourceData.ReadInt32(65552)) : ((BuiltInCategory)ToInt(CategoryIds.Invoke(category)));
        }

        public static bool IsBuiltInCategory(this Category category)
        {
            // A category counts as built in when its integer id falls below a threshold read from
            // the resource table; for a null category the answer comes from a stored flag instead
            // of an id comparison.
            return category != null ? ToInt(CategoryIds.Apply(category)) < ResourceData.ReadInt32(65560) : ResourceData.ReadInt32(65556) != 0;
        }

        public static bool IsValidGuid(this string value)
        {
            Guid empty;
            // The text is parsed only when Slot023 of it matches a stored value; a null string, or
            // one that does not match, takes the stored fallback result below.
            if (value != null && Slot023.Apply(value) == ResourceData.ReadInt32(65564))
            {
                // Only the slice that StringSlicer takes with two stored arguments is handed to
                // the parse check, and the parsed Guid itself is discarded.
                return InstanceHolder0884.Apply(StringSlicer.Invoke(value, ResourceData.ReadInt32(65568), ResourceData.ReadInt32(65572)), out empty);
            }
            return ResourceData.ReadInt32(65576) != 0;
        }

        public static IEnumerable<Element> GetAssemblyMembers(this AssemblyInstance assembly)
        {
            // A null assembly, or a null from ToElements, gives an empty array instead of null, so
            // callers can enumerate the result directly.
            return (IEnumerable<Element>)(assembly == null ? null : (ToElements(Holder1192.Apply(assembly), SingletonHolder0246.Invoke(assembly)))) ?? (Array.Empty<Element>());
        }

        /// <summary>
        /// The elements that belong to the element: the family instances nested in it (when
        /// asked) and the elements that depend on it, such as those it hosts (when asked).
        /// </summary>
        public static IEnumerable<Element> GetNestedElements(this Element element, bool includeSubComponents, bool includeDependents)
        {
            // The element must not be null, because its Document is read before anything else.
            Document document = element.Document;
            // A set is used so that an id which is both a sub-component and a dependent is
            // returned only once.
            HashSet<ElementId> ids = new HashSet<ElementId>();
            if (includeSubComponents && element is FamilyInstance instance)
            {
                ids.UnionWith(instance.GetSubComponentIds());
            }
            if (includeDependents)
            {
                // Passing null asks for every dependent without a filter; the element's own id is
                // removed so the element is never among its own results.
                ids.UnionWith(element.GetDependentElements(null).Where(id => id != element.Id));
            }
            // Ids that no longer resolve in the document give null and are dropped; ToList fixes
            // the result so later changes to the document do not alter it.
            return ids.Select(document.GetElement).Where(child => child != null).ToList();
        }

        /// <summary>
        /// The members of a group. A member that is itself a group is replaced by its own members
        /// when recursive is set, and is kept as well when includeSubGroups is set. An element that
        /// is no group has no members.
        /// </summary>
        public static IEnumerable<Element> GetGroupMembers(this Element group, bool recursive, bool includeSubGroups)
        {
            // A non-group element skips the loop and gets this empty list.
            List<Element> members = new List<Element>();
            if (group is Group container)
            {
                foreach (Element member in container.GetMemberIds().Select(group.Document.GetElement).Where(member => member != null))
                {
                    // Example: group A holds wall W and group B, and B holds door D. With
                    // recursive and includeSubGroups set, the result is W, B, D; with recursive
                    // alone it is W, D; with neither it is W, B. A member group with recursive
                    // unset is added as it stands.
                    if (member is Group && recursive)
                    {
                        if (includeSubGroups)
                        {
                            members.Add(member);
                        }
                        // Recursion keeps recursive set, so nested groups at every depth are
                        // flattened in member order.
                        members.AddRange(GetGroupMembers(member, true, includeSubGroups));
                    }
                    else
                    {
                        members.Add(member);
                    }
                }
            }
            return members;
        }

        /// <summary>
        /// The names of the parameters the elements of the categories have: their instance
        /// parameters and, when the scope takes them, the parameters of their types. Read-only
        /// parameters are left out unless the scope takes them, as are those the filter (when
        /// given) refuses. Each name is given once; sorted when asked.
        /// </summary>
        public static IEnumerable<string> GetParameterNames(this Document document, IEnumerable<BuiltInCategory> categories, Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope scope, bool sorted, Func<Parameter, bool> filter)
        {
            // A null category list means no category is wanted, so the result is then empty.
            HashSet<BuiltInCategory> wanted = new HashSet<BuiltInCategory>(categories ?? Enumerable.Empty<BuiltInCategory>());
            // Category ids are cast straight to BuiltInCategory, so an element counts only when
            // its category id equals one of the wanted built-in values.
            List<Element> instances = new FilteredElementCollector(document).WhereElementIsNotElementType()
                .Where(element => element.Category != null && wanted.Contains((BuiltInCategory)element.Category.Id.Value))
                .ToList();
            List<Element> owners = new List<Element>();
            // The scope is a set of flags: Instance and Type can both be on, and then instance and
            // type parameters are gathered together.
            if (scope.HasFlag(Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.Instance))
            {
                owners.AddRange(instances);
            }
            if (scope.HasFlag(Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.Type))
            {
                // Each type is fetched once even when many instances share it; an instance without
                // a type gives an invalid id, GetElement returns null for it, and the null is
                // dropped.
                owners.AddRange(instances.Select(element => element.GetTypeId()).Distinct().Select(document.GetElement).Where(type => type != null));
            }
            bool readOnly = scope.HasFlag(Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.ReadOnly);
            IEnumerable<string> names = owners
                .SelectMany(element => element.Parameters.Cast<Parameter>())
                .Where(parameter => readOnly || !parameter.IsReadOnly)
                .Where(parameter => filter == null || filter(parameter))
                .Select(parameter => parameter.Definition.Name)
                .Distinct();
            // Sorting ignores case under the current culture, but Distinct above compares names
            // case-sensitively, so two names that differ only by case are both kept.
            return sorted ? names.OrderBy(name => name, StringComparer.CurrentCultureIgnoreCase).ToList() : names.ToList();
        }

        /// <summary>
        /// The built-in parameters' names, each mapped to its numeric id as text (the form by which
        /// a built-in parameter is named in a template).
        /// </summary>
        public static Dictionary<string, string> BuiltInParameterNames { get; } =
            Enum.GetNames(typeof(BuiltInParameter)).Distinct().ToDictionary(name => name, name => ((int)(BuiltInParameter)Enum.Parse(typeof(BuiltInParameter), name)).ToString());

        public static string SubstituteText(this string text, string replacement)
        {
            return StringExtensions.SplitJoin(text, SingletonHolder12112.Apply(StringResource.ReadString(297947)), replacement);
        }

        public static Autodesk.Revit.DB.Color ToRevitColor(this System.Drawing.Color color)
        {
            // Only three channels are passed on, so the alpha of the System.Drawing colour has no
            // counterpart in the Revit colour.
            return StaticHolder782.Apply(StaticHolder77.Apply(ref color), GreenChannelReader.Apply(ref color), HolderAD.Apply(ref color));
        }

        public static void ClearSelection(this Autodesk.Revit.UI.Selection.Selection selection)
        {
            SingletonHolder11910.Invoke(selection, SelfInstanceHolder045.Apply());
        }

        public static FamilyInstance GetTitleBlock(this ViewSheet sheet)
        {
            if (sheet != null)
            {
                IEnumerable<Element> titleBlocks = SingletonHolder10312.Invoke(SelfInstanceHolder1232.Apply(BriskKettleHolder.Apply(SingletonHolder0246.Invoke(sheet)), (BuiltInCategory)ResourceData.ReadInt32(65580)), SingletonHolder1314.Invoke(sheet));
                // Only the first element found is kept, so on a sheet with several title blocks
                // the others are ignored.
                return FamilyInstanceCaster2.AsFamilyInstance(titleBlocks.FirstOrDefault<Element>());
            }
            return (FamilyInstance)null;
        }

        public static bool TryUnregisterUpdater(this UpdaterId updaterId)
        {
            // Unregistering happens only for a non-null id that passes both SlotHolder068 and
            // UpdaterEnabledChecker; in every other case nothing is changed and the stored
            // fallback is returned.
            if (updaterId != null && SlotHolder068.Apply(updaterId) && UpdaterEnabledChecker.Apply(updaterId))
            {
                StaticHolder0722.Apply(updaterId);
                return ResourceData.ReadInt32(65584) != 0;
            }
            return ResourceData.ReadInt32(65588) != 0;
        }

        public static bool TryRegisterUpdater(this UpdaterId updaterId)
        {
            if (updaterId == null || !SlotHolder068.Apply(updaterId))
            {
                return ResourceData.ReadInt32(65592) != 0;
            }
            // Registering only when the check fails keeps the same id from being registered a
            // second time.
            if (!UpdaterEnabledChecker.Apply(updaterId))
            {
                InstanceHolder1176.Apply(updaterId);
            }
            // The check is read again after the attempt, so the result reports the state actually
            // reached rather than assuming that registration worked.
            return UpdaterEnabledChecker.Apply(updaterId);
        }

        public static string DescribeUpdater(this UpdaterData data)
        {
            // Slots chosen by stored indices receive the document description and three id lists
            // (added, modified, and those from HolderYew), each list preceded by the same stored
            // string; InstanceHolder06411 then combines the parts.
            string[] parts = StringArrayFactory.CreateArray(ResourceData.ReadInt32(65596));
            parts[ResourceData.ReadInt32(65600)] = DescribeDocument(SelfInstanceHolder28.Invoke(data));
            parts[ResourceData.ReadInt32(65604)] = StringResource.ReadString(1337);
            parts[ResourceData.ReadInt32(65608)] = SequenceIterators.JoinToString<ElementId>((IEnumerable<ElementId>)Holder1323.Invoke(data), StringResource.ReadString(296740));
            parts[ResourceData.ReadInt32(65612)] = StringResource.ReadString(1337);
            parts[ResourceData.ReadInt32(65616)] = SequenceIterators.JoinToString<ElementId>((IEnumerable<ElementId>)InstanceHolder852.Invoke(data), StringResource.ReadString(296740));
            parts[ResourceData.ReadInt32(65620)] = StringResource.ReadString(1337);
            parts[ResourceData.ReadInt32(65624)] = SequenceIterators.JoinToString<ElementId>((IEnumerable<ElementId>)HolderYew.Invoke(data), StringResource.ReadString(296740));
            return InstanceHolder06411.Apply(parts);
        }

        public static IEnumerable<ElementId> GetAllElementIds(this UpdaterData data)
        {
            ICollection<ElementId> addedIds = Holder1323.Invoke(data);
            ICollection<ElementId> modifiedIds = InstanceHolder852.Invoke(data);
            int index = ResourceData.ReadInt32(65628);
            // The array is sized to both counts together, so every id from the two collections
            // fits; an id present in both is stored twice.
            ElementId[] ids = ElementIdArrayFactory.CreateElementIdArray(CollectionCounter.Invoke(addedIds) + CollectionCounter.Invoke(modifiedIds));
            IEnumerator<ElementId> enumerator = Holder0544.Invoke(addedIds);
            try
            {
                while (ViewFilter.Invoke(enumerator))
                {
                    ElementId id = Opal3.Invoke(enumerator);
                    ids[index] = id;
                    index += ResourceData.ReadInt32(65632);
                }
            }
            finally
            {
                // The enumerator is disposed in finally, so it is released even when copying
                // throws.
                if (enumerator != null)
                {
                    InstanceHolder0177.Invoke(enumerator);
                }
            }
            // The index is not reset between the two loops, so the modified ids continue from the
            // slot where the added ids stopped.
            enumerator = Holder0544.Invoke(modifiedIds);
            try
            {
                while (ViewFilter.Invoke(enumerator))
                {
                    ElementId id = Opal3.Invoke(enumerator);
                    ids[index] = id;
                    index += ResourceData.ReadInt32(65636);
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    InstanceHolder0177.Invoke(enumerator);
                }
            }
            // The read-only wrapper keeps callers from writing into the array.
            return new ReadOnlyArray<ElementId>(ids);
        }

        public static IEnumerable<ElementType2> GetChangedElements<ElementType2>(this UpdaterData data) where ElementType2 : Element
        {
            // Added elements come before modified ones, and elements that are not of the requested
            // type are left out by OfType.
            List<ElementType2> list = new List<ElementType2>();
            list.AddRange(GetAddedElements<ElementType2>(data));
            list.AddRange(GetModifiedElements<ElementType2>(data));
            return new ReadOnlyElementList<ElementType2>(list);
        }

        public static IEnumerable<ElementType2> GetAddedElements<ElementType2>(this UpdaterData data) where ElementType2 : Element
        {
            return ToElements(Holder1323.Invoke(data), SelfInstanceHolder28.Invoke(data)).OfType<ElementType2>();
        }

        public static IEnumerable<ElementType2> GetModifiedElements<ElementType2>(this UpdaterData data) where ElementType2 : Element
        {
            return ToElements(InstanceHolder852.Invoke(data), SelfInstanceHolder28.Invoke(data)).OfType<ElementType2>();
        }

        public static double ParseLength(this string value, Document document, UnitCategory unitCategory)
        {
            double result;
            // Text that fails to parse yields a stored default rather than an error, so a failed
            // parse cannot be told apart from that value.
            return TryParseLength(value, document, unitCategory, out result) ? result : ResourceData.ReadDouble(65640);
        }

        public static bool TryParseLength(this string value, Document document, UnitCategory unitCategory, out double result)
        {
            // Null text becomes empty text before it is parsed with the document's units for the
            // category.
            return InstanceHolder0102.Apply(InstanceHolder1273.Invoke(document), ForgeTypeIdConverter.ConvertToForgeTypeId(unitCategory), (value ?? ""), out result);
        }

        /// <summary>
        /// Reads a typed length in the project's length units, or in metric ones (millimetres).
        /// </summary>
        public static bool TryParseLength(this string value, Document document, UnitFormat format, out double result)
        {
            // Project format reads the text through the document's length units, as in the
            // overload above.
            if (format == UnitFormat.Project)
            {
                return TryParseLength(value, document, UnitCategory.Length, out result);
            }

            // This fresh Units object carries only a millimetre format for lengths, so the text is
            // read as millimetres whatever units the project uses.
            Units metric = new Units();
            metric.SetFormatOptions(SpecTypeId.Length, new FormatOptions(UnitTypeId.Millimeters));
            return InstanceHolder0102.Apply(metric, SpecTypeId.Length, value ?? "", out result);
        }

        public static string FormatLength(this double value, Document document, UnitCategory unitCategory, bool stripSuffix = true)
        {
            string text = HolderRidge.Apply(InstanceHolder1273.Invoke(document), ForgeTypeIdConverter.ConvertToForgeTypeId(unitCategory), value, ResourceData.ReadInt32(65648) != 0);
            if (stripSuffix)
            {
                // Suffix stripping is on by default, so callers must pass false to keep the unit
                // text.
                text = StripUnitSuffix(text);
            }
            return text;
        }

        public static string FormatLengthOrEmpty(this string value, Document document, UnitCategory unitCategory, bool stripSuffix = true)
        {
            string formatted;
            // Text that cannot be parsed gives an empty string here, not null.
            return TryFormatLength(value, document, unitCategory, out formatted, stripSuffix) ? formatted : "";
        }

        public static bool TryFormatLength(this string value, Document document, UnitCategory unitCategory, out string formatted, bool stripSuffix = true)
        {
            if (value == null)
            {
                value = "";
            }
            // formatted stays null when the parse fails; the returned flag comes from whether
            // formatted is null or empty, not from the parse result directly.
            formatted = (string)null;
            double length;
            if (TryParseLength(value, document, unitCategory, out length))
                formatted = FormatLength(length, document, unitCategory, stripSuffix);
            return (StringExtensions.IsNullOrEmpty(formatted) ? 1 : 0) == ResourceData.ReadInt32(65652);
        }

        public static string StripUnitSuffix(this string text)
        {
            // The text changes only when it contains a stored marker; a second marker then leads
            // to a further cut at a stored position, and each step's result passes through
            // InstanceHolder236.
            if (StringContainsChecker.Invoke(text, StringResource.ReadString(33578)))
            {
                text = InstanceHolder236.Invoke(SelfHolder0503.Invoke(text, StringResource.ReadString(297974), ""));
                if (StringContainsChecker.Invoke(text, StringResource.ReadString(297983)))
                    text = InstanceHolder236.Invoke(SingletonHolder1298.Invoke(text, ResourceData.ReadInt32(65656)));
            }
            return text;
        }

        public static double ConvertToDisplayUnits(this double value, Document document, UnitCategory unitCategory)
        {
            // The document's format options for the category supply the argument that
            // StaticHolder193 uses to convert the value.
            FormatOptions formatOptions = FormatOptionsReader.Invoke(InstanceHolder1273.Invoke(document), ForgeTypeIdConverter.ConvertToForgeTypeId(unitCategory));
            return StaticHolder193.Apply(value, Obelisk.Invoke(formatOptions));
        }

        public static double ConvertUnitsForward(this double value)
        {
            // The value is multiplied by one stored factor before it is divided by the other.
            return value * ResourceData.ReadDouble(65688) / ResourceData.ReadDouble(65696);
        }

        public static double ConvertUnitsBackward(this double value)
        {
            // This direction uses its own pair of stored factors rather than inverting the forward
            // ratio.
            return value * ResourceData.ReadDouble(65704) / ResourceData.ReadDouble(65712);
        }

        public static void RestoreSavedState()
        {
            // The current foreground window is remembered, the window from Slot091 is brought to
            // the front, and then the remembered window is brought back to the front.
            IntPtr previousWindow = NativeMethods.GetForegroundWindow();
            bool activated;
            activated = NativeMethods.SetForegroundWindow(Slot091.Apply());
            NativeMethods.SetForegroundWindow(previousWindow);
        }
    }
}
