/*
 * Extension helpers for Revit elements, parameter-name strings and parameter definitions.
 * JoinParameterValues and ToLocalizedNames split a name string into tokens. Each then hands the
 * tokens to a context object that holds the shared settings and the collected or resolved results.
 * AppendIfMissing, HasDelimiter and SplitFirst work with marker strings built around the character
 * (char)999. The type-parameter lookups go through the element's type, and FindParameterById falls
 * back from built-in ids to ParameterElement definitions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// ParameterJoinContext carries every setting. CollectParameter fills entries once for each
        /// non-empty token, then AppendEntry writes the grouped entries into the builder. The final
        /// Replace strips an escaped resource string from the joined text.
        /// </summary>
        public static string JoinParameterValues(this IEnumerable<Element> elements, string paramName, 
            Func<Parameter, bool> filter = null, ParameterScope scope = ParameterScope.All, bool includeEmpty = true)
        {
            var context = new ParameterJoinContext();
            context.elements2 = elements;
            context.scope2 = scope;
            context.parameterFilter = filter;
            context.includeUnits = includeEmpty;
            // A null filter becomes the shared accept-all delegate, so CollectParameter can always
            // invoke it.
            if (context.parameterFilter == null)
                context.parameterFilter = DelegateCache.Instance.AcceptAll;
            // The list must exist before the token pass, because CollectParameter adds to it.
            context.entries = new List<(string, string)>();
            SequenceIterators.ForEach(SplitTokens(paramName).Where(DelegateCache.Instance.IsNotEmpty), context.CollectParameter);
            // The builder is seeded with the original paramName only after collection, and
            // AppendEntry then works on that text.
            context.builder = new StringBuilder(paramName);
            // Grouping by the first tuple item merges entries that share a key, so AppendEntry
            // gets each key once with all its values.
            SequenceIterators.ForEach(context.entries.GroupBy(DelegateCache.Instance.GetFirstItem).Select(DelegateCache.Instance.GetGroupValues), context.AppendEntry);
            return context.builder.ToString().Replace(EscapeDelimiters(StringResource.ReadString(298867)), "");
        }
        /// <summary>
        /// The start index, the step and every compared character come from ResourceData. When the
        /// opening character is found and TryFindRangeEnd succeeds, the whole span up to end is
        /// copied verbatim. Any other character is copied unless it matches the second excluded
        /// value.
        /// </summary>
        public static string ExpandRanges(this string input)
        {
            var sb = new StringBuilder();
            for (int i = ResourceData.ReadInt32(68272); i < input.Length; i += ResourceData.ReadInt32(68304))
            {
                char c = input[i];
                // The look-ahead is null near the end of input, so it never indexes past the
                // string.
                char? next = i >= input.Length - ResourceData.ReadInt32(68276) ? (char?)null : input[i + ResourceData.ReadInt32(68280)];
                if (c == ResourceData.ReadInt32(68284))
                {
                    if (next != ResourceData.ReadInt32(68288))
                    {
                        if (TryFindRangeEnd(input, i, out int end))
                        {
                            for (; i < end; i += ResourceData.ReadInt32(68292))
                                sb.Append(input[i]);
                            // The index is moved back before the loop's own increment runs, so
                            // scanning resumes relative to end.
                            i -= ResourceData.ReadInt32(68296);
                        }
                    }
                }
                else if (c != ResourceData.ReadInt32(68300))
                    sb.Append(c);
            }
            return sb.ToString();
        }
        /// <summary>
        /// The marker is "[", then (char)999, then value, then "]". It is appended only when input
        /// does not already end with it, ignoring case. Example: "Width" with 5 gains the marker
        /// once, and calling again with 5 returns the string unchanged.
        /// </summary>
        public static string AppendIfMissing(this string input, object value)        
        {
            var s = string.Format("[{0}{1}]", (char)999, value);
            var result = input;
            var suffix = StringExtensions.EndsWithIgnoreCase(input, s) ? "" : s;

            return result + suffix; 
        }
        /// <summary>
        /// Only a leading (char)999 counts, so a marker added by AppendIfMissing, which follows
        /// "[", does not make this true.
        /// </summary>
        public static Boolean HasDelimiter(this string paramName)
        {
            var s = paramName;
            var c = (char)999;
            return (s.StartsWith(c.ToString()));
        }
        /// <summary>
        /// Without the leading delimiter, passCode stays null and input is returned as is. With it,
        /// sp[0] is the empty text before the delimiter, and sp[1] and sp[2] are reversed into
        /// passCode and the returned name.
        /// </summary>
        public static string SplitFirst(this string input, out string passCode)
        {
            passCode = null;
            if (HasDelimiter(input))
            {
                var s = input;
                var c = (char)999;
                var sp = s.Split(new[] { c }, ResourceData.ReadInt32(68328));
                passCode = sp[1].ReverseString();
                input = sp[2].ReverseString();
            }
            return input;
        }
        /// <summary>
        /// Each token is resolved by ResolveName2 against the document, the flag and the alias map,
        /// and the results are joined with no separator.
        /// </summary>
        public static string ToLocalizedNames(this string paramName, Boolean useDisplayNames, Document document, Dictionary<string, string> nameMap = null)
        {
            var context = new NameResolveContext();
            context.cacheEnabled = useDisplayNames;
            context.aliasMap = nameMap;
            context.document2 = document;
            // A null map becomes an empty dictionary, so lookups need no null check.
            if (context.aliasMap == null)
                context.aliasMap = new Dictionary<string, string>();
            return SequenceIterators.JoinShort(SplitTokens(paramName).Select(context.ResolveName2), "");
        }
        /// <summary>
        /// The storage-type value is shifted by a ResourceData offset. Four results map to names
        /// from holder delegates, and any other value yields an empty string.
        /// </summary>
        public static string ToTypeName(this StorageType storageType)
        {
            string name;
            switch ((int)storageType - ResourceData.ReadInt32(68340))
            {
                case 0:
                    name = SelfHolder096.Invoke();
                    break;
                case 1:
                    name = SelfHolder2.Invoke();
                    break;
                case 2:
                    name = InstanceHolder723.Invoke();
                    break;
                case 3:
                    name = Holder574.Invoke();
                    break;
                default:
                    name = "";
                    break;
            }
            return name;
        }
        public static ParameterElement FindParameterByName(this Document document, string targetName)
        {
            // Matches the definition name exactly with ==, and returns null when no
            // ParameterElement matches.
            return new FilteredElementCollector(document).OfClass(typeof(ParameterElement)).Cast<ParameterElement>()
                .FirstOrDefault(m => m.GetDefinition().Name == targetName);
        }
        /// <summary>
        /// A null element yields null; otherwise the lookup runs on the type returned by
        /// GetElementType.
        /// </summary>
        public static Parameter GetTypeParameter(this Element element, BuiltInParameter id)
        {
            if (element == null)
                return null;
            return GetElementType(element).get_Parameter(id);
        }
        public static Parameter GetTypeParameter(this Element element, ElementId id)
        {
            if (element == null)
                return null;
            return FindParameterById(GetElementType(element), id);
        }
        public static Parameter GetTypeParameter(this Element element, Guid id)
        {
            if (element == null)
                return null;
            return GetElementType(element).get_Parameter(id);
        }
        public static Parameter FindParameterById(this Element element, ElementId id)
        {
            // Built-in ids are tried first. Otherwise the id must resolve to a ParameterElement in
            // the element's document, or the result is null.
            if (TryGetBuiltInParameter(id, out BuiltInParameter builtInParameter))
                return element.get_Parameter(builtInParameter);
            var parameterElement = element.Document.GetElement(id) as ParameterElement;
            if (parameterElement != null)
                return element.get_Parameter(parameterElement.GetDefinition());
            return null;
        }
        public static ItemComparerType GetParameterKind(this Parameter parameter)
        {
            return GetParameterKind(parameter.Definition);
        }
        public static ItemComparerType GetParameterKind(this Definition definition)
        {
            return ParameterTypeConverter.Convert(definition.ParameterType);
        }
        public static UnitCategory GetUnitCategory(this Parameter parameter)
        {
            return GetUnitCategory(parameter.Definition);
        }
        public static UnitCategory GetUnitCategory(this Definition definition)
        {
            return ForgeTypeIdConverter2.Convert(definition.GetDataType());
        }
    }
}
