/*
 * Extension methods on a Revit Document and Parameter that find parameters, resolve parameter
 * names, collect parameter ids across categories, and add categories to existing parameter
 * bindings. The ElementId overload of TryGetBuiltInParameter decides whether an id is built-in.
 * That choice steers each lookup either to a BuiltInParameter or to the Definition of a
 * ParameterElement. TryBindParameter first calls TryFindBinding to get the current definition and
 * binding, builds a copy with the extra categories, and re-inserts it through
 * LoadActivityTransaction.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using System.Collections.Generic;

namespace alleBex
{
    static partial class RevitExtensions2
    {
        #region Parameter

        /// <summary>
        /// Определяет встроенный параметр <see cref="BuiltInParameter"/> для заданного <see cref="Parameter"/>.
        /// Если параметр <c>null</c>, используется <see cref="ElementId.InvalidElementId"/>.
        /// </summary>
        public static bool TryGetBuiltInParameter(this Parameter parameter, out BuiltInParameter builtInParameter)
        {
            // A null parameter gives a null id, which the next step replaces, so the ElementId
            // overload never receives null.
            ElementId parameterId = parameter is null ? null : parameter.Id;

            if (parameterId is null)
            {
                parameterId = ElementId.InvalidElementId;
            }

            // Delegates to the ElementId overload; for a null parameter the lookup runs on
            // InvalidElementId.
            return TryGetBuiltInParameter(parameterId, out builtInParameter);
        }

        /// <summary>
        /// Найти параметр <see cref="Parameter"/> для данного <paramref name="appliedElementId"/> ID в категориях <see cref="BuiltInCategory"/>.
        /// </summary>
        public static Parameter FindParameter(this Document doc, ElementId appliedElementId, IEnumerable<BuiltInCategory> builtInCategories = null)
        {
            IEnumerable<BuiltInCategory> categories = builtInCategories;
            // When no categories are given, every category in the document settings is used, cast
            // from its integer id.
            if (builtInCategories is null)
            {
                categories = doc.Settings.Categories.Cast<Category>().Select(category => (BuiltInCategory)category.Id.IntegerValue);
            }

            // One category filter per category, combined below into a single OR filter that both
            // searches reuse.
            ElementCategoryFilter[] categoryFilters = categories.Select(builtInCategory => new ElementCategoryFilter(builtInCategory)).ToArray();

            Func<Element, Parameter> findParameter;
            // Built-in ids are looked up by BuiltInParameter; other ids are looked up by the
            // Definition of their ParameterElement. The null-conditional lets the delegate return
            // null for a null element, which the last return relies on.
            if (TryGetBuiltInParameter(appliedElementId, out BuiltInParameter builtInParam))
            {
                findParameter = parameterContainer => parameterContainer?.get_Parameter(builtInParam);
            }
            else
            {
                // Precondition: a non-built-in id must refer to a ParameterElement, or this cast
                // throws.
                ParameterElement paramElement = (ParameterElement)doc.GetElement(appliedElementId);
                Definition definition = paramElement.GetDefinition();
                findParameter = parameterContainer => parameterContainer?.get_Parameter(definition);
            }

            LogicalOrFilter categoryParamFilter = new LogicalOrFilter(categoryFilters);

            // The first non-type element in the chosen categories is the sample. The search order
            // is the instance, then its type, then the owning family of a FamilySymbol.
            FilteredElementCollector collector = new FilteredElementCollector(doc).WhereElementIsNotElementType().WherePasses(categoryParamFilter);
            Element element = collector.FirstElement();
            if (element != null)
            {
                if (findParameter(element) is Parameter p)
                    return p;

                Element type = doc.GetElement(element.GetTypeId());
                if (type != null)
                {
                    if (findParameter(type) is Parameter tp)
                        return tp;

                    // The family step is tried only for built-in ids.
                    if (TryGetBuiltInParameter(appliedElementId, out BuiltInParameter typeParameterId))
                    {
                        if (type is FamilySymbol familySymbol && findParameter(familySymbol.Family) is Parameter fp)
                            return fp;
                    }
                }
            }

            // Fallback search when the sample yields nothing. Each AND pair combines the has-value
            // and has-no-value rules for the same id, with one filter's inversion flag read from
            // ResourceData.
            FilterRule hasValueRule = ParameterFilterRuleFactory.CreateHasValueParameterRule(appliedElementId);
            FilterRule hasNoValueRule = ParameterFilterRuleFactory.CreateHasNoValueParameterRule(appliedElementId);

            LogicalOrFilter filter = new LogicalOrFilter(
                new LogicalAndFilter(new ElementParameterFilter(hasValueRule), new ElementParameterFilter(hasNoValueRule, ResourceData.ReadInt32(67896) != 0)),
                new LogicalAndFilter(new ElementParameterFilter(hasValueRule, ResourceData.ReadInt32(67900) != 0), new ElementParameterFilter(hasNoValueRule)));

            // Unlike the sample search, this collector does not exclude element types; if nothing
            // matches, FirstElement is null and the delegate returns null.
            collector = new FilteredElementCollector(doc).WherePasses(categoryParamFilter).WherePasses(filter);
            return findParameter(collector.FirstElement());
        }

        /// <summary>
        /// Возвращает имя параметра по его идентификатору.
        /// </summary>
        public static string GetParameterName(this Document doc, ElementId parameterId)
        {
            // Non-built-in ids take the name from their ParameterElement definition; built-in ids
            // go through GetBuiltInParameterName.
            if (!TryGetBuiltInParameter(parameterId, out BuiltInParameter builtInParameter))
            {
                return ((ParameterElement)doc.GetElement(parameterId)).GetDefinition().Name;
            }

            return GetBuiltInParameterName(builtInParameter);
        }

        #endregion

        public static SharedParameterElement FindSharedParameter(this Document doc, Guid paramId)
        {
            // Linear scan over all shared parameter elements; returns the first GUID match, or
            // null if there is none.
            return new FilteredElementCollector(doc).OfClass(typeof(SharedParameterElement)).Cast<SharedParameterElement>()
                .FirstOrDefault(p => p.GuidValue == paramId);
        }

        /// <param name="builtInCategory">Категория поиска элементов-контейнеров параметра.</param>
        /// <param name="parameterScope">Тип контейнера параметра.</param>
        public static IEnumerable<ElementId> GetParameterIds(this Document doc, BuiltInCategory builtInCategory, ParameterScope parameterScope = ParameterScope.All,
            bool getExistSharedParameter = false, Func<Parameter, bool> parameterPredicate = null)
        {
            Category category = doc.Settings.Categories.get_Item(builtInCategory);

            // get_Item gives null for a category missing from the document; that case yields an
            // empty sequence.
            if (category is null) return System.Array.Empty<ElementId>();

            // Flattens the grouped ids and keeps those whose element passes IsFamilyModel; this
            // filtering is deferred until the result is enumerated.
            return doc.GetParameterBindings(category, parameterScope, getExistSharedParameter, parameterPredicate)
                .SelectMany(ids => ids)
                .Where(id => doc.GetElement(id).IsFamilyModel());
        }

        public static HashSet<ElementId> CollectParameterIds(this Document doc, IEnumerable<BuiltInCategory> builtInCategories,
            ParameterScope parameterScope = ParameterScope.All, bool getExistSharedParameter = false, Func<Parameter, bool> parameterPredicate = null)
        {
            HashSet<ElementId> parametersIds = new HashSet<ElementId>();
            // The flag read here and the one at 134 decide whether a category seeds the set or
            // intersects it. If the first is set and the second is cleared, category A with
            // {1,2,3} and category B with {2,3,4} give {1,2,3}, then {2,3}. Categories with no ids
            // are skipped, so they never empty the set.
            bool isFirstCategory = ResourceData.ReadInt32(67904) != 0;
            foreach (BuiltInCategory builtInCategory in builtInCategories)
            {
                ElementId[] appliedElementIds = doc.GetParameterIds(builtInCategory, parameterScope, getExistSharedParameter, parameterPredicate).ToArray();
                if (isFirstCategory)
                {
                    isFirstCategory = ResourceData.ReadInt32(67908) != 0;
                    parametersIds.AddRange(appliedElementIds);
                }
                else if (appliedElementIds.Any())
                {
                    parametersIds.IntersectWith(appliedElementIds);
                }
            }

            return parametersIds;
        }

        public static bool TryFindBinding(this Document doc, string name, out Definition definition, out Binding binding)
        {
            definition = null;
            binding = null;
            DefinitionBindingMapIterator definitionBindingMapIterator = doc.ParameterBindings.ForwardIterator();
            // Reset positions the iterator before the first entry, so MoveNext starts the scan
            // from the beginning.
            definitionBindingMapIterator.Reset();
            while (definitionBindingMapIterator.MoveNext())
            {
                Definition bindingDefinition = definitionBindingMapIterator.Key;
                // Matching is an ordinal equality test. The first binding in iteration order
                // whose name equals the given text wins.
                if (string.Equals(bindingDefinition.Name, name, StringComparison.Ordinal))
                {
                    definition = bindingDefinition;
                    // Current is the binding stored for the Key just matched.
                    binding = (Binding)definitionBindingMapIterator.Current;
                    return ResourceData.ReadInt32(67932) != 0;
                }
            }

            // When no name matches, both out values stay null; each outcome is returned as a flag
            // read from ResourceData.
            return ResourceData.ReadInt32(67936) != 0;
        }

        /// <summary>
        /// Связывает параметр с заданными <paramref name="builtInCategories"/> категориями.
        /// </summary>
        /// <param name="name">Имя параметра.</param>
        /// <exception cref="ArgumentNullException">Параметр с <paramref name="name"/> отсутствует.</exception>
        public static bool TryBindParameter(this Document doc, string name, IEnumerable<BuiltInCategory> builtInCategories)
        {
            if (!doc.TryFindBinding(name, out Definition definition, out Binding binding))
            {
                throw new ArgumentNullException($"definition_bindingMap.Contains(definition) ?? {name}");
            }

            CategorySet appliedCategories = null;
            ElementBinding newBinding = null;
            // The new binding has the same kind as the found one and is seeded with its current
            // categories, so ReInsert replaces the binding with one that covers the old categories
            // plus the new ones.
            if (binding is InstanceBinding instanceBinding)
            {
                InstanceBinding newInstanceBinding = new InstanceBinding();
                appliedCategories = newInstanceBinding.Categories;
                newBinding = newInstanceBinding;
                instanceBinding.Categories.Cast<Category>().ForEach(category => appliedCategories.Insert(category));
            }
            else if (binding is TypeBinding typeBinding)
            {
                TypeBinding newTypeBinding = new TypeBinding();
                appliedCategories = newTypeBinding.Categories;
                newBinding = newTypeBinding;
                typeBinding.Categories.Cast<Category>().ForEach(category => appliedCategories.Insert(category));
            }

            // Only categories not already bound are kept. For example, bound {Walls} and requested
            // {Walls, Doors} leaves only Doors.
            Category[] categories = builtInCategories.Select(builtInCategory => doc.Settings.Categories.get_Item(builtInCategory)).Where(category => !appliedCategories.Contains(category)).ToArray();
            // With nothing new to add, the method returns before opening any transaction.
            if (!categories.Any())
            {
                return ResourceData.ReadInt32(67940) != 0;
            }

            // The initial value is read from ResourceData; the ReInsert outcome overwrites it
            // inside the transaction callback.
            bool result = ResourceData.ReadInt32(67944) != 0;
            categories.ForEach(category => appliedCategories.Insert(category));

            // ReInsert runs inside the action passed to LoadActivityTransaction, under the given
            // transaction name, so the returned result reflects ReInsert only if that action runs.
            TransactionStatus transactionStatus = LoadActivityTransaction(doc, "Загрузить параметр в проект", () =>
            {
                result = doc.ParameterBindings.ReInsert(definition, newBinding);
            });

            return result;
        }
    }
}
