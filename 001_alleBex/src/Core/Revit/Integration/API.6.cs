/*
 * Writes imported text values back onto Revit elements according to a data profile, and builds the
 * element lists that feed such profiles. ProfileElementProcessor walks elements grouped by unique
 * id, resolves each field's definition, evaluates it with PowerShellIntegration.EvaluateValue and
 * sets the target parameter. Missing and read-only fields accumulate in sets shared across the
 * whole run, and a progress callback can cancel the run. ElementGroupBuilder expands group and
 * assembly entries into wrapped member elements that keep their parent's link, and the small
 * closure-like classes supply the predicates and selectors these steps use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Integration
{
    public static partial class API
    {
        private sealed partial class ElementRecord
        {
            /// <summary>
            /// Pairs the field's column name with the display values this record's Element yields
            /// for that field.
            /// </summary>
            internal (string, string[]) CreateFieldEntry(DataProfileFieldDefinition field)
            {
                return (field.ColumnName, field.GetDisplayValues(Element));
            }

            internal bool HasRepeatCount(KeyValuePair<string, string[]> pair)
            {
                // Turns the length check into 0 or 1 and compares it with an integer read from
                // ResourceData, so the meaning of true depends on that stored value.
                return (pair.Value.Length == Index ? 1 : 0) == ResourceData.ReadInt32(100192);
            }

            internal void AddRepeatedValue(KeyValuePair<string, string[]> pair)
            {
                // Replaces the entry with Index copies of its first value, e.g. Index 3 and values
                // {"A"} give {"A","A","A"}; First throws if the array is empty.
                ParameterValues[pair.Key] = Enumerable.Repeat(pair.Value.First(), Index).ToArray();
            }
        }

        private sealed class FieldContext
        {
            public DataProfileFieldDefinition FieldDefinition;
            public Func<string, string> NameSelector;

            internal string ResolveName(string name)
            {
                // Returns the field definition's column name whatever name is passed in.
                return FieldDefinition.ColumnName;
            }
        }

        private sealed class ParameterLookup
        {
            public Dictionary<string, Dictionary<string, string>> ParameterNamesByGroup;
            public Document Document;
            public Dictionary<string, Func<string, object>> ValueReaders;

            /// <summary>
            /// Returns the first parameter called name found on any element listed by the group
            /// keys, in dictionary enumeration order, or null when none of them has it.
            /// </summary>
            internal Parameter FindParameter(string name)
            {
                Dictionary<string, Dictionary<string, string>>.KeyCollection keys = ParameterNamesByGroup.Keys;
                // The selector is built once and stored in a static slot on DelegateCache, so
                // later calls reuse the same delegate instead of allocating a new one.
                Func<string, string> selector = DelegateCache.TrimText;
                if (selector == null)
                {
                    selector = DelegateCache.Instance.ResolveText;
                    DelegateCache.TrimText = selector;
                }
                foreach (string uniqueId in keys.Select(selector))
                {
                    Parameter parameter;
                    // Document.GetElement resolves the selected unique id, and the parameter scope
                    // is a byte read from ResourceData.
                    if (RevitExtensions2.TryGetParameter(Document.GetElement(uniqueId), name, out parameter, (ParameterScope)(byte)ResourceData.ReadInt32(100196)))
                    {
                        return parameter;
                    }
                }
                return null;
            }
        }

        private sealed class RowWriter
        {
            public DataRow Row;
            public ParameterLookup Lookup;

            internal void WriteColumn(KeyValuePair<string, string> column)
            {
                // Converts the column's text with the reader registered under the same key; a key
                // with no reader throws KeyNotFoundException.
                Row[column.Key] = Lookup.ValueReaders[column.Key](column.Value);
            }
        }

        private sealed class ProfileElementProcessor
        {
            /// <summary>
            /// Maps each element's unique id to that element's field-name-to-text values.
            /// </summary>
            public Dictionary<string, Dictionary<string, string>> ElementGroups;
            public Document Document;
            public HashSet<ElementId> ExcludedIds;
            /// <summary>
            /// Persists across elements, so a field recorded as missing or read-only on one element
            /// still affects every later element.
            /// </summary>
            public HashSet<string> MissingFields;
            public HashSet<string> ReadOnlyFields;
            public DataProfileDefinition Profile;
            public Dictionary<string, string> FieldMap;
            public UnmappedFieldAction UnmappedAction;
            public int ProcessedCount;
            public OnElementProcessed ProcessedCallback;
            public Func<KeyValuePair<string, string>, bool> MissingFieldFilter;
            public Func<KeyValuePair<string, string>, bool> ReadOnlyFieldFilter;

            internal void ProcessElements()
            {
                // Indexes through the dictionary with ElementAt, so each step enumerates it again
                // from the start.
                int index = ResourceData.ReadInt32(100200);
                while (index < ElementGroups.Count)
                {
                    KeyValuePair<string, Dictionary<string, string>> group = ElementGroups.ElementAt(index);
                    string uniqueId = group.Key;
                    Dictionary<string, string> values = group.Value;
                    Element element = Document.GetElement(uniqueId);
                    // Elements the document cannot resolve, and those the exclusion test rejects,
                    // are set to null; they are not written, but the callback still sees them.
                    if (element != null)
                    {
                        int skip;
                        if (ExcludedIds == null)
                        {
                            skip = ResourceData.ReadInt32(100204);
                        }
                        else
                        {
                            // Membership in ExcludedIds becomes 0 or 1 and is compared with a
                            // stored integer to decide whether the element is skipped.
                            skip = (ExcludedIds.Contains(element.Id) ? 1 : 0) == ResourceData.ReadInt32(100208) ? 1 : 0;
                        }
                        if (skip != 0)
                        {
                            element = null;
                        }
                    }
                    if (element != null)
                    {
                        // Both filters are created on first use and cached in their fields, and
                        // they are tested against the shared MissingFields and ReadOnlyFields
                        // sets.
                        IEnumerable<KeyValuePair<string, string>> fields = values
                            .Where(MissingFieldFilter ?? (MissingFieldFilter = IsMissingField))
                            .Where(ReadOnlyFieldFilter ?? (ReadOnlyFieldFilter = IsReadOnlyField));
                        foreach (KeyValuePair<string, string> field in fields)
                        {
                            string fieldName = field.Key;
                            string text = field.Value;
                            try
                            {
                                // A fresh context per field gives ResolveName the current field
                                // definition when FieldMap is consulted.
                                FieldLookupContext context = new FieldLookupContext();
                                context.FieldDefinition = FindFieldDefinition(Profile, fieldName);
                                bool isReadOnly;
                                object value = PowerShellIntegration.EvaluateValue(
                                    context.FieldDefinition,
                                    element,
                                    (StorageType)ResourceData.ReadInt32(100212),
                                    out isReadOnly,
                                    ResourceData.ReadInt32(100216) != 0,
                                    EnumerableExtensions.GetValueOrDefault(FieldMap, context.FieldDefinition.PowerShellScript ?? "", context.ResolveName),
                                    text,
                                    ResourceData.ReadInt32(100220) != 0);
                                string valueText = value?.ToString();
                                // The evaluation reports whether the target is read-only; such
                                // fields are only recorded and their parameter is left untouched.
                                if (isReadOnly)
                                {
                                    ReadOnlyFields.Add(fieldName);
                                }
                                else
                                {
                                    RevitExtensions2.SetParameterValue(element, context.FieldDefinition.ParameterName, valueText, ResourceData.ReadInt32(100224) != 0, Profile.ApplicableParameterScope);
                                }
                            }
                            catch (KeyNotFoundException)
                            {
                                MissingFields.Add(fieldName);
                            }
                        }
                        // The check sees every field missed so far in the run, so a miss from an
                        // earlier element can also stop the run here.
                        if (UnmappedAction == UnmappedFieldAction.Error && MissingFields.Any())
                        {
                            throw new Exception(string.Format(Properties.Resources.UnresolvedFieldsMessage, element.Id, string.Join(StringResource.ReadString(85795), MissingFields)));
                        }
                        ProcessedCount += ResourceData.ReadInt32(100228);
                    }
                    // The callback receives the total count, an adjusted position, the element
                    // (possibly null), its values and the read-only set; returning false aborts
                    // the whole loop with OperationCanceledException.
                    if (!ProcessedCallback(ElementGroups.Count, index + ResourceData.ReadInt32(100232), element, values, ReadOnlyFields))
                    {
                        throw new OperationCanceledException();
                    }
                    index += ResourceData.ReadInt32(100236);
                }
            }

            internal bool IsMissingField(KeyValuePair<string, string> field)
            {
                return (MissingFields.Contains(field.Key) ? 1 : 0) == ResourceData.ReadInt32(100240);
            }

            internal bool IsReadOnlyField(KeyValuePair<string, string> field)
            {
                return (ReadOnlyFields.Contains(field.Key) ? 1 : 0) == ResourceData.ReadInt32(100244);
            }
        }

        private sealed class FieldLookupContext
        {
            public DataProfileFieldDefinition FieldDefinition;

            /// <summary>
            /// Returns the column name and ignores its argument.
            /// </summary>
            internal string ResolveName(string name)
            {
                return FieldDefinition.ColumnName;
            }
        }

        private sealed class DirectionFilter2
        {
            public ProfileDirection Direction;
            public string ExpectedName;

            internal bool MatchesDirection(DataProfileDefinition profile)
            {
                return profile.Direction == Direction;
            }

            internal bool MatchesName(DataProfileDefinition profile)
            {
                // Uses an ordinal prefix comparison, so case and culture rules do not apply.
                return StringExtensions.StartsWithOrdinal(profile.Name, ExpectedName);
            }
        }

        private sealed class ElementGroupBuilder
        {
            public ICollection<LinkedElementWrapper> Entries;
            public List<Element> Elements;
            public bool ExpandGroups;
            public bool FilterElements;
            public Func<Element, bool> ElementFilter;

            /// <summary>
            /// Replaces Entries with a List containing one entry per unique name from the cached
            /// selector.
            /// </summary>
            internal void ProjectEntries()
            {
                Func<LinkedElementWrapper, string> keySelector = DelegateCache.ElementLabel;
                if (keySelector == null)
                {
                    keySelector = DelegateCache.Instance.ElementUniqueName;
                    DelegateCache.ElementLabel = keySelector;
                }
                Entries = SequenceIterators.DistinctBy(Entries, keySelector).ToList();
            }

            /// <summary>
            /// Buffers the member elements, and when ExpandGroups is set, removes each Group
            /// element from the buffer and drops the parent entry from Entries before the remaining
            /// members are wrapped.
            /// </summary>
            internal void AddElements(LinkedElementWrapper entry, IEnumerable<Element> elements)
            {
                Elements.AddRange(elements.ToList());
                if (ExpandGroups)
                {
                    GroupMemberFilter filter = new GroupMemberFilter();
                    filter.GroupIds = new HashSet<ElementId>(RevitExtensions2.ToElementIds(Elements.OfType<Group>()));
                    Elements.RemoveAll(filter.IsGroupMember);
                    Entries.Remove(entry);
                }
                AddEntries(entry);
            }

            internal void AddEntries(LinkedElementWrapper entry)
            {
                // The filter runs only when FilterElements is false; otherwise every buffered
                // element is wrapped.
                IEnumerable<Element> elements = FilterElements ? Elements : Elements.Where(ElementFilter);
                foreach (Element element in elements)
                {
                    LinkedElementWrapper item = new LinkedElementWrapper(element);
                    // Each member keeps its parent entry's link, so members of a linked group stay
                    // tied to the same link.
                    item.SetLink(entry.Link);
                    Entries.Add(item);
                }
                // Clearing the buffer lets the next entry reuse the same Elements list.
                Elements.Clear();
            }

            internal void AddParameterElements(LinkedElementWrapper entry)
            {
                // Casts the linked element to Group, which throws InvalidCastException for any
                // other element type; the two flags are read from ResourceData.
                AddElements(entry, RevitExtensions2.GetGroupMembers((Group)entry.LinkedElement, ResourceData.ReadInt32(100248) != 0, ResourceData.ReadInt32(100252) != 0));
            }

            internal void AddElementsByIds(LinkedElementWrapper entry)
            {
                // Casts the linked element to AssemblyInstance and expands its members the same
                // way as group members.
                AddElements(entry, RevitExtensions2.GetAssemblyMembers((AssemblyInstance)entry.LinkedElement));
            }
        }

        private sealed class GroupMemberFilter
        {
            public HashSet<ElementId> GroupIds;

            /// <summary>
            /// Tests membership by element id, for use with List.RemoveAll.
            /// </summary>
            internal bool IsGroupMember(Element element)
            {
                return GroupIds.Contains(element.Id);
            }
        }
    }
}
