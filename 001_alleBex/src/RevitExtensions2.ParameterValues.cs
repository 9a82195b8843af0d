using System;
using System.Collections.Generic;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Contains helper methods for working with parameters in Revit.
    /// </summary>
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// Narrows the binding of a parameter with a given name to the categories that belong to a given set of categories.
        /// </summary>
        /// <param name="document">Document to search parameters in.</param>
        /// <param name="parameterName">Name of the parameter to look for.</param>
        /// <param name="validCategoryIds">The valid category Ids for the parameter.</param>
        /// <returns>True if the parameter is bound only to valid categories or its binding was updated; False otherwise</returns>
        public static bool BindSharedParameter(this Document document, string parameterName,
            IEnumerable<BuiltInCategory> validCategoryIds)
        {
            // An unbound name is treated as a caller error rather than a false result, so callers
            // can rely on false never meaning "not found".
            if (!TryFindBinding(document, parameterName, out Definition definition, out Binding binding)) {
                throw new ArgumentException(
                    $"Parameter named '{parameterName}' Doesn't exists in {document.Title} document.");
            }

            CategorySet categorySet = null;
            Binding newBinding = null;
            var parameterCategories = Array.Empty<Category>();

            // A fresh binding of the same kind is built instead of editing the existing one.
            // ReInsert then swaps it in, which keeps the instance or type nature of the original
            // binding.
            if (binding is InstanceBinding bindingInstance) {
                var instanceBinding = new InstanceBinding();
                categorySet = instanceBinding.Categories;
                newBinding = instanceBinding;
                parameterCategories = bindingInstance.Categories.Cast<Category>().ToArray();
            }
            else if (binding is TypeBinding bindingType) {
                var typeBinding = new TypeBinding();
                categorySet = typeBinding.Categories;
                newBinding = typeBinding;
                parameterCategories = bindingType.Categories.Cast<Category>().ToArray();
            }

            // The category id's integer value is cast to BuiltInCategory. Categories whose ids
            // fall outside the enum simply fail the Contains test and are dropped.
            var filteredCategoryIds = parameterCategories.Where(category => validCategoryIds.Contains
                ((BuiltInCategory)category.Id.IntegerValue)).ToArray();
            // Equal counts mean every bound category is already in the allowed set, so the binding
            // is left untouched and no transaction is opened.
            var valid = filteredCategoryIds.Length == parameterCategories.Length;

            if (valid) {
                return true;
            }

            var committed = true;

            filteredCategoryIds.ForEach(category =>
            {
                if (category.Parent != null) {
                    category = category.Parent;
                }

                categorySet.Insert(category);
            });

            // ReInsert runs inside SafeRun, which receives the parameter name; its own result is
            // discarded. The method reports true whenever it got this far.
            if (committed) {
                _ = SafeRun(document, parameterName, () => document.ParameterBindings.ReInsert(definition, newBinding));
            }

            return committed;
        }


        /// <summary>
        /// Collects the parameter definitions of the given Document object that match the specified parameter names
        /// or name prefixes and adds them in a transaction.
        /// </summary>
        /// <param name="document">The document to search parameters in.</param>
        /// <param name="parameterNames">The names of the parameters to check.</param>
        /// <param name="parameterSearchList">The list of parameter name prefixes to search for (optional).</param>
        /// <param name="excludedParameterNames">The list of parameter names to exclude from the search (optional).</param>
        /// <returns>The result of the operation.</returns>
        public static int CollectMatchingDefinitions(this Document document, IEnumerable<string>? parameterNames = null,
            IEnumerable<string>? parameterSearchList = null, IEnumerable<string>? excludedParameterNames = null)
        {
            // Null filters become empty arrays so the Contains and Any checks below need no null
            // checks.
            parameterNames ??= Array.Empty<string>();
            parameterSearchList ??= Array.Empty<string>();
            excludedParameterNames ??= Array.Empty<string>();

            // With no names and no prefixes nothing could match, so the document's bindings are
            // never iterated.
            if (parameterNames.IsNoE() && parameterSearchList.IsNoE()) {
                return 0;
            }

            var outValues = new List<Definition>();
            var iterator = document.ParameterBindings.ForwardIterator();
            iterator.Reset();

            while (iterator.MoveNext()) {
                var definition = iterator.Key;

                // Exclusions take precedence over both exact names and prefixes.
                if (!excludedParameterNames.Contains(definition.Name)) {
                    // Prefix matching is case-sensitive and culture-sensitive through
                    // string.StartsWith.
                    if (parameterNames.Contains(definition.Name) || parameterSearchList.Any(definition.Name.StartsWith)) {
                        outValues.Add(definition);
                    }
                }
            }

            if (outValues.IsNoE()) {
                return 0;
            }

            var result = 0;

            var transactionStatus = SafeRun(document, StringResource.ReadString(298805), () =>
            {
                ParameterAdder.ParameterAdder.AddParameters(document, outValues.Select(x => x.ToParameterDescriptor(BuiltInParameterGroup.PG_DATA)).ToArray());
            });
            // The shared-parameter guid cache is rebuilt after adding parameters so later name
            // lookups see the new definitions.
            _ = GetSharedParameterGuids(document, true);


            // The returned value is always 0, whatever the transaction status.
            return result;
        }

        private static Dictionary<string, Dictionary<string, Guid>> DocumentParameterLookup
        {
            get { return documentParameterCache; }
        }

        /// <summary>
        /// Tries to find a parameter with a given name in an element.
        /// </summary>
        /// <param name="element">Revit element.</param>
        /// <param name="parameterName">Name, built-in parameter id or shared parameter guid of the parameter to look for.</param>
        /// <param name="parameter">Variable to store the found parameter (may return null).</param>
        /// <param name="parameterScope">
        /// Parameter on if the parameter can be an instance
        /// or type parameter (<see cref="ParameterScope.All"/>) or acknowledge only one type of parameter.
        /// </param>
        /// <returns>True if a parameter with the given name was found; False otherwise</returns>
        public static bool TryGetParameter(this Element element, string parameterName, out Parameter? parameter,
            ParameterScope parameterScope = ParameterScope.All)
        {
            parameter = null;

            if (element is null || !element.IsValidObject
                                || StringExtensions.IsNullOrEmpty(parameterName)) {
                return false;
            }

            // SplitFirst strips a suffix from the name before any lookup, so every branch below
            // searches by the bare name only.
            parameterName = SplitFirst(parameterName, out var suffix);

            // In family documents only the name lookup is used; numeric ids and guids are not
            // interpreted there.
            if (element.Document.IsFamilyDocument) {
                parameter = element.LookupParameter(parameterName);

                return parameter != null;
            }

            var builtInParameterType = BuiltInParameter.INVALID;
            var guid = Guid.Empty;

            // A numeric name is read as a built-in parameter id and any other name is tried as a
            // guid. For example "-1002500" takes the built-in branch, while a plain text name
            // leaves both at their empty values and falls through to the name lookup.
            if (int.TryParse(parameterName, out var outBuiltInParameter)) {
                _ = TryGetBuiltInParameter(ToElementId(outBuiltInParameter), out builtInParameterType);
            }
            else {
                _ = Guid.TryParse(parameterName, out guid);
            }

            if (parameterScope.HasFlag(ParameterScope.Instance)) {
                if (builtInParameterType != BuiltInParameter.INVALID) {
                    parameter = element.get_Parameter(builtInParameterType);
                }
                else if (!guid.Equals(Guid.Empty)) {
                    parameter = element.get_Parameter(guid);
                }
                else {
                    // The per-document cache maps names to shared-parameter guids. On a miss the
                    // guids are gathered without forcing a refresh, so a name lookup first prefers
                    // the shared parameter's guid.
                    if (!DocumentParameterLookup.TryGetValue(GetDocumentKey(element.Document), out var docParameters)) {
                        docParameters = GetSharedParameterGuids(element.Document, false);
                    }

                    if (docParameters.TryGetValue(parameterName, out var parameterId)) {
                        parameter = element.get_Parameter(parameterId);
                    }

                    // The name lookup runs when the guid path found nothing or found a parameter
                    // with no value. The earlier hit is kept if the name lookup returns null.
                    if (parameter == null || !parameter.HasValue) {
                        parameter = element.LookupParameter(parameterName) ?? parameter;
                    }
                }
            }

            if (parameterScope.HasFlag(ParameterScope.Type)) {
                // Type parameters are consulted only when the instance search found nothing
                // usable, so an instance value always wins over the type value.
                if (parameter == null || !parameter.HasValue) {
                    // Elements without a valid type id, such as types themselves, skip the type
                    // search.
                    if (IsValid(element.GetTypeId())) {
                        if (builtInParameterType != BuiltInParameter.INVALID) {
                            parameter = GetTypeParameter(element, builtInParameterType) ?? parameter;
                        }
                        else if (!guid.Equals(Guid.Empty)) {
                            parameter = GetTypeParameter(element, guid) ?? parameter;
                        }
                        else {
                            parameter = GetElementType(element)?.LookupParameter(parameterName) ?? parameter;
                        }
                    }
                }
            }

            return parameter != null;
        }

        /// <summary>
        /// Gets the display text of a parameter value, taking into account its storage type.
        /// </summary>
        /// <param name="parameter">The Revit parameter object</param>
        /// <param name="preferValueString">Returns the formatted value string when it is not empty</param>
        /// <returns>The parameter value as text</returns>
        public static string AsDisplayString(this Parameter parameter, bool preferValueString = true)
        {
            var parameterValue = parameter.AsValueString();

            // The non-short-circuit '&' still evaluates both sides; the formatted string is always
            // fetched first, even when preferValueString is false.
            if (!StringExtensions.IsNullOrEmpty(parameterValue) & preferValueString) {
                return parameterValue;
            }

            switch (parameter.StorageType) {
                case StorageType.Double:
                    var doubleValue = parameter.AsDouble();
                    return doubleValue.ToString();
                case StorageType.Integer:
                    // Yes/No parameters are stored as integers, so any nonzero value is shown as
                    // "True" rather than as the raw number.
                    if (ItemEqualityComparer2.ItemsEqual(GetDataType(parameter), ItemComparerType.YesNo)) {
                        return parameter.AsInteger() != 0 ? bool.TrueString : bool.FalseString;
                    }

                    var integerValue = parameter.AsInteger();
                    return integerValue.ToString();
                case StorageType.String:
                    return parameter.AsString();
                case StorageType.ElementId:
                    return parameter.AsValueString();
                default:
                    return "";
            }
        }

        /// <summary>
        /// Gets the value of a <see cref="Element"/> parameter with a given name, taking into account its storage type.
        /// </summary>
        /// <typeparam name="ElementType2">Expected return <see cref="Element"/> parameter value type</typeparam>
        /// <param name="element">Revit element</param>
        /// <param name="parameterName"><see cref="Element"/> parameter name</param>
        /// <param name="defaultValue">Default value to return if the parameter won't be found or has no value</param>
        /// <param name="parameterScope">
        /// Set if the parameter can be an instance
        /// or type parameter (<see cref="ParameterScope.All"/>) or acknowledge only one type of parameter.
        /// </param>
        /// <returns>Converted to a specified type of <see cref="Element"/> parameter value with a given name if it exists or the default value</returns>
        public static ElementType2 GetParameterValueOrDefault<ElementType2>(this Element element, string parameterName,
            ElementType2 defaultValue = default, ParameterScope parameterScope = ParameterScope.All)
        {
            // A parameter that exists but has no value yields the default, not a converted zero or
            // an empty string.
            if (!element.TryGetParameter(parameterName, out var parameter, parameterScope) || !parameter.HasValue) {
                return defaultValue;
            }

            return parameter.ConvertTo<ElementType2>();
        }

        /// <summary>
        /// Gets the value of a <see cref="Element"/> parameter with a given name, taking into account its storage type.
        /// </summary>
        /// <param name="element">Revit element</param>
        /// <param name="parameterName"><see cref="Element"/> parameter name</param>
        /// <param name="parameterScope">
        /// Set if the parameter can be an instance, type or both.
        /// </param>
        /// <param name="asValueString">Returns element id values as their formatted value string</param>
        /// <returns>Value of a <see cref="Element"/> parameter with a given name if it exists or null</returns>
        public static object? GetParameterValue(this Element element, string parameterName,
            ParameterScope parameterScope = ParameterScope.All, bool asValueString = false)
        {
            return !element.TryGetParameter(parameterName, out var parameter, parameterScope) ? null
                : parameter.ToObject(asValueString);
        }

        /// <summary>
        /// This function returns the value of a parameter in the specified type.
        /// </summary>
        /// <param name="parameter">The Revit parameter object</param>
        /// <returns>The value of the Revit parameter object in the specified type</returns>
        public static ElementType2 ConvertTo<ElementType2>(this Parameter parameter)
        {
            // A bool is derived from the integer value, so 1 or any larger value gives true, and 0
            // or a negative value gives false. Every other type is an unboxing cast of the raw
            // storage value. For example, ConvertTo<double> on an Integer parameter throws
            // InvalidCastException.
            return (ElementType2)(typeof(ElementType2) == typeof(bool)
                ? (object)(parameter.ConvertTo<int>() >= 1)
                : parameter.ToObject(false));
        }

        /// <summary>
        /// This function gets a parameter value of a Revit element based on its storage type.
        /// </summary>
        /// <param name="parameter">The Parameter object whose value is to be retrieved.</param>
        /// <param name="asValueString">Returns element id values as their formatted value string</param>
        /// <returns>The value of the parameter, or null if its storage type is not supported.</returns>
        public static object? ToObject(this Parameter parameter, bool asValueString = false)
        {
            switch (parameter.StorageType) {
                case StorageType.Integer:
                    return parameter.AsInteger();
                case StorageType.Double:
                    return parameter.AsDouble();
                case StorageType.String:
                    return parameter.AsString();
                case StorageType.ElementId:
                    // Element id values can be returned as display text for callers that show
                    // them, instead of as an ElementId.
                    if (asValueString) {
                        return parameter.AsValueString();
                    }

                    return parameter.AsElementId();
                default:
                    return null;
            }
        }
    }
}
