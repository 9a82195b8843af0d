/*
 * Extension methods for Revit elements and parameters: they parse text into booleans, check
 * whether a value can be written to a parameter, set and copy parameter values between elements,
 * collect the GUIDs of a document's shared parameters into a cache, and handle parameter names
 * wrapped in delimiter characters. Setting goes through TryGetParameter and then
 * TrySetValueString, and copying reads with GetParameterValue before writing with
 * SetParameterValue. GetSharedParameterGuids shares a per-document cache from SelfHolder412, keyed
 * by GetProjectCacheKey. The delimiter helpers each read their characters from ResourceData
 * offsets, and SplitTokens builds its regex through EscapeDelimiters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using beldaTra.Core.Models;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// A null value is replaced by StringHolder.Text, and any other value first passes through
        /// InstanceHolder236. Matching is by prefix through StartsWithAny, and the true list is
        /// checked before the false list, so text that begins with a token from both lists takes
        /// the first branch. The result and return flags in every branch are read from
        /// ResourceData.
        /// </summary>
        public static bool TryParseBool(this string value, out bool result)
        {
            string text = value != null ? InstanceHolder236.Invoke(value) : StringHolder.Text;
            if (text != null)
            {
                string v = text;
                // The array size and slot indexes come from ResourceData, and the slots hold
                // bool.TrueString plus three resource-provided tokens.
                string[] trueStrings = new string[ResourceData.ReadInt32(68104)];
                trueStrings[ResourceData.ReadInt32(68108)] = bool.TrueString;
                trueStrings[ResourceData.ReadInt32(68112)] = StringResource.ReadString(33581);
                trueStrings[ResourceData.ReadInt32(68116)] = SharedHolder71.Invoke();
                trueStrings[ResourceData.ReadInt32(68120)] = Material2.Invoke();
                if (StringExtensions.StartsWithAny(v, trueStrings))
                {
                    result = ResourceData.ReadInt32(68124) != 0;
                    return ResourceData.ReadInt32(68128) != 0;
                }
                string v2 = text;
                string[] falseStrings = new string[ResourceData.ReadInt32(68132)];
                falseStrings[ResourceData.ReadInt32(68136)] = bool.FalseString;
                falseStrings[ResourceData.ReadInt32(68140)] = StringResource.ReadString(33578);
                falseStrings[ResourceData.ReadInt32(68144)] = FalseValueHolder.Invoke();
                falseStrings[ResourceData.ReadInt32(68148)] = InstanceHolder0248.Invoke();
                if (StringExtensions.StartsWithAny(v2, falseStrings))
                {
                    result = ResourceData.ReadInt32(68152) != 0;
                    return ResourceData.ReadInt32(68156) != 0;
                }
            }
            // Reached when the text is null or matches neither list.
            result = ResourceData.ReadInt32(68160) != 0;
            return ResourceData.ReadInt32(68164) != 0;
        }
        /// <summary>
        /// This method only validates fromObj against the parameter and never writes it. On failure
        /// resultValue holds a message formatted with the parameter name. The final return depends
        /// only on whether a message was set, so success leaves resultValue null or empty.
        /// </summary>
        public static bool TryGetValueText(this Parameter parameter, object fromObj, out string resultValue)
        {
            string parameterName = parameter.Definition.Name;
            if (parameter.IsReadOnly)
            {
                resultValue = string.Format(SentinelHolder47.Invoke(), parameterName);
                return ResourceData.ReadInt32(68168) != 0;
            }
            resultValue = null;
            // A storage type equal to the resource-read code exits early with resultValue still
            // null.
            if ((int)parameter.StorageType == ResourceData.ReadInt32(68172))
            {
                return ResourceData.ReadInt32(68176) != 0;
            }
            if (fromObj == null)
            {
                resultValue = string.Format(SentinelHolder036.Invoke(), parameterName);
                return ResourceData.ReadInt32(68180) != 0;
            }
            // For Yes/No parameters, recognised boolean text becomes a bool, which the Integer
            // case below accepts without parsing.
            if (ItemEqualityComparer2.ItemsEqual(GetParameterKind(parameter), ItemComparerType.YesNo))
            {
                if (TryParseBool(fromObj.ToString(), out bool result))
                {
                    fromObj = result;
                }
            }
            switch (parameter.StorageType)
            {
                case StorageType.Integer:
                    // Only when fromObj is neither int nor bool is its text parsed as an int. A
                    // failed parse yields a message naming both the parameter and the value.
                    bool isInteger = fromObj is int || fromObj is bool
                        ? ResourceData.ReadInt32(68184) != 0
                        : ResourceData.ReadInt32(68188) != 0;
                    if (!isInteger)
                    {
                        if (!int.TryParse(fromObj.ToString(), out int intValue))
                            resultValue = string.Format(SelfInstanceHolder852.Invoke(), parameterName, fromObj);
                    }
                    break;
                case StorageType.Double:
                    if (!(fromObj is double))
                    {
                        // Plain double parsing is tried first, then TryParseLength with the
                        // element's document and the parameter's unit type. A message is set only
                        // when both fail.
                        if (!double.TryParse(fromObj.ToString(), out double doubleValue))
                        {
                            if (!TryParseLength(fromObj.ToString(), parameter.Element.Document, GetUnitType(parameter), out doubleValue))
                                resultValue = string.Format(SelfHolder126.Invoke(), parameterName, fromObj);
                        }
                    }
                    break;
                case StorageType.ElementId:
                    // ElementId parameters accept only an actual ElementId instance, and text is
                    // never parsed into one.
                    if (!(fromObj is ElementId))
                    {
                        resultValue = string.Format(Violet2.Invoke(), parameterName);
                    }
                    break;
                case StorageType.None:
                    // StorageType.None always produces a message, so validation fails.
                    resultValue = string.Format(Ochre.Invoke(), parameterName);
                    break;
            }
            return StringExtensions.IsNullOrEmpty(resultValue);
        }
        /// <summary>
        /// A missing parameter or a read-only one returns a resource-read flag without writing.
        /// Otherwise TrySetValueString writes the value and receives supperssError.
        /// </summary>
        public static bool SetParameterValue(this Element element, string projectParameterName, object elementValue, bool supperssError = false, ParameterScope fromScope = ParameterScope.All)
        {
            if (!TryGetParameter(element, projectParameterName, out Parameter targetParameter, fromScope))
                return ResourceData.ReadInt32(68192) != 0;
            if (!targetParameter.IsReadOnly)
                return TrySetValueString(targetParameter, elementValue, supperssError);
            return ResourceData.ReadInt32(68196) != 0;
        }
        /// <summary>
        /// The source parameter is looked up once here, and then read again by name inside
        /// GetParameterValue. Unless force is set, StaticHolder1116 can stop the copy before any
        /// read. The target parameter is resolved by the same name and scope inside
        /// SetParameterValue.
        /// </summary>
        public static bool CopyParameterValue(this Element fromElement, Element element, string projectParameterName, bool force = true, ParameterScope fromScope = ParameterScope.All)
        {
            if (!TryGetParameter(fromElement, projectParameterName, out Parameter sourceParameter, fromScope))
                return ResourceData.ReadInt32(68200) != 0;
            if (!force && !StaticHolder1116.Call(sourceParameter))
                return ResourceData.ReadInt32(68204) != 0;
            object objValue = GetParameterValue(fromElement, projectParameterName, fromScope, ResourceData.ReadInt32(68208) != 0);
            // A null source value skips the write entirely.
            if (objValue != null)
                return SetParameterValue(element, projectParameterName, objValue, ResourceData.ReadInt32(68212) != 0, fromScope);
            return ResourceData.ReadInt32(68216) != 0;
        }

        /// <summary>
        /// The cache is read only when ignoreCache is false, but the rebuilt dictionary is always
        /// stored back. A default call therefore refreshes the cache for this document.
        /// </summary>
        public static Dictionary<string, Guid> GetSharedParameterGuids(this Document document, bool ignoreCache = true)
        {
            string cacheKey = GetProjectCacheKey(document);
            if (!ignoreCache)
            {
                if (SelfHolder412.Invoke().TryGetValue(cacheKey, out Dictionary<string, Guid> value))
                    return value;
            }
            Dictionary<string, Guid> dict = new Dictionary<string, Guid>();
            DefinitionBindingMapIterator bindings = document.ParameterBindings.ForwardIterator();
            bindings.Reset();
            while (bindings.MoveNext())
            {
                // A binding key that is not an InternalDefinition makes this cast throw
                // InvalidCastException.
                InternalDefinition definition = (InternalDefinition)bindings.Key;
                SharedParameterElement sharedParameterElement = document.GetElement(definition.Id) as SharedParameterElement;
                if (sharedParameterElement != null)
                {
                    // When two shared parameters have the same name, the first binding seen keeps
                    // its GUID.
                    if (!dict.ContainsKey(definition.Name))
                    {
                        dict.Add(definition.Name, sharedParameterElement.GuidValue);
                    }
                }
            }
            SelfHolder412.Invoke()[cacheKey] = dict;
            return dict;
        }
        /// <summary>
        /// Places the name between two resource-read characters using a resource format string.
        /// DistinctSorted and the SplitTokens pattern rely on this wrapping.
        /// </summary>
        public static string EscapeDelimiters(this string projectParameterName)
        {
            return string.Format(StringResource.ReadString(141583), (char)ResourceData.ReadInt32(68220), projectParameterName, (char)ResourceData.ReadInt32(68224));
        }
        public static bool IsDelimited(this string invalidString)
        {
            char delimiter = (char)ResourceData.ReadInt32(68228);
            // Only a string that starts with the first delimiter goes on to the end check against
            // the second delimiter.
            if (invalidString.StartsWith(delimiter.ToString(), (StringComparison)ResourceData.ReadInt32(68232)))
            {
                delimiter = (char)ResourceData.ReadInt32(68236);
                return invalidString.EndsWith(delimiter.ToString(), (StringComparison)ResourceData.ReadInt32(68240));
            }
            return ResourceData.ReadInt32(68244) != 0;
        }
        /// <summary>
        /// Ignored names are dropped and duplicates are removed before escaping. Names are then
        /// ordered with the default string comparer and wrapped by EscapeDelimiters.
        /// </summary>
        public static IEnumerable<string> DistinctSorted(this IEnumerable<string> parameterNames)
        {
            return parameterNames
                .Where(name => !RegexPatterns.IgnoreParameter.IsMatch(name))
                .Distinct()
                .OrderBy(p => p)
                .Select(EscapeDelimiters);
        }
        public static string TrimDelimiters(this string source)
        {
            char delimiter = (char)ResourceData.ReadInt32(68248);
            // Replace strips every occurrence of each delimiter, including any inside the text,
            // not only at the ends.
            string result = source.Replace(delimiter.ToString(), "");
            delimiter = (char)ResourceData.ReadInt32(68252);
            return result.Replace(delimiter.ToString(), "");
        }
        public static bool HasExactlyTwoParts(this string test)
        {
            // Only delimited strings are split. The resulting token count is compared with a
            // resource-read value.
            if (IsDelimited(test))
            {
                string[] array = SplitTokens(test);
                if (array != null)
                    return array.Length == ResourceData.ReadInt32(68256);
                return ResourceData.ReadInt32(68260) != 0;
            }
            return ResourceData.ReadInt32(68264) != 0;
        }
        /// <summary>
        /// Splits the input into pieces of plain text and regex matches in order, keeping both
        /// kinds. For example, with count starting at 0, a 7-character input with one match at
        /// index 3 of length 2 yields the text from 0 to 3, the match, and the text from 5 to 7.
        /// </summary>
        public static string[] SplitTokens(this string input)
        {
            if (input == null)
            {
                input = "";
            }
            List<string> list = new List<string>();
            int count = ResourceData.ReadInt32(68268);
            IEnumerator<Match> enumerator = Regex.Matches(input, EscapeDelimiters(StringResource.ReadString(298856))).Cast<Match>().GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    Match current = enumerator.Current;
                    // The text before a match is added only when a gap exists, so adjacent matches
                    // produce no empty pieces.
                    if (current.Index > count)
                    {
                        list.Add(input.Substring(count, current.Index - count));
                    }
                    list.Add(current.Value);
                    count = current.Index + current.Length;
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
            // Text after the last match, or the whole input if nothing matched, becomes the final
            // piece.
            if (input.Length > count)
            {
                list.Add(input.Substring(count));
            }
            return list.ToArray();
        }
        public static string GetParameterText(this Element element, string parameterName, Func<Parameter, bool> filter = null, ParameterScope scope = ParameterScope.All, bool includeEmpty = true)
        {
            // Wraps the single element in an enumerable so that it shares the multi-element
            // joining logic in JoinParameterValues.
            return JoinParameterValues(EnumerableExtensions.ToSingleItemEnumerable<Element>(element), parameterName, filter, scope, includeEmpty);
        }
    }
}
