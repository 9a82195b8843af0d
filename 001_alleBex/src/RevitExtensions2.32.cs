/*
 * Holds the small state objects that the Revit parameter helpers in RevitExtensions2 hand to loops
 * and delegates. Filters match definition groups and definitions against parsed ParameterData, and
 * several contexts gather categories into a CategorySet and bind a definition through a
 * BindingMap. A collector reads named parameters from many elements into name/value pairs and
 * writes them to a StringBuilder, and a resolver turns a delimited token into a readable parameter
 * name. The creator of each object sets its fields before calling its methods, which read and
 * update those fields instead of taking most inputs as arguments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        private sealed partial class ParameterIdCollector
        {
            private sealed partial class ElementIdGroupIterator : IEnumerable<IEnumerable<ElementId>>, IEnumerable, IEnumerator<IEnumerable<ElementId>>, IDisposable, IEnumerator
            {
                /// <summary>
                /// Both Current properties return the same current field, so generic and
                /// non-generic callers see the same group.
                /// </summary>
                IEnumerable<ElementId> IEnumerator<IEnumerable<ElementId>>.Current
                {
                    get { return current; }
                }

                /// <summary>
                /// Reset is not supported: it always throws the exception built by Slot1182.Call.
                /// </summary>
                void IEnumerator.Reset()
                {
                    throw Slot1182.Call();
                }

                object IEnumerator.Current
                {
                    get { return current; }
                }

                /// <summary>
                /// The iterator reuses itself only when it is still in the starting state and the
                /// caller is on the thread recorded as initialThreadId. Before returning itself it
                /// moves to another state, so a second request gets a fresh iterator with
                /// independent state.
                /// </summary>
                IEnumerator<IEnumerable<ElementId>> IEnumerable<IEnumerable<ElementId>>.GetEnumerator()
                {
                    if (currentState == ResourceData.ReadInt32(123620) && initialThreadId == Document2.Call())
                    {
                        currentState = ResourceData.ReadInt32(123624);
                        return this;
                    }

                    // The fresh iterator copies Owner, so it walks the same source as this one.
                    ElementIdGroupIterator iterator = new ElementIdGroupIterator(ResourceData.ReadInt32(123628));
                    iterator.Owner = Owner;
                    return iterator;
                }

                /// <summary>
                /// Routing through the generic method gives non-generic callers the same reuse
                /// rule.
                /// </summary>
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<IEnumerable<ElementId>>)this).GetEnumerator();
                }
            }
        }

        /// <summary>
        /// Shared by GroupFilter and ParameterBindingUpdater, which reach it through
        /// filter.groupFilter.context.
        /// </summary>
        private sealed class BindingContext3
        {
            public Autodesk.Revit.ApplicationServices.Application RevitApplication;
            public BindingMap Bindings;
        }

        private sealed class GroupFilter
        {
            public IGrouping<string, ParameterData> parameterGroup;
            public BindingContext3 context;

            /// <summary>
            /// Passes the group's name and this grouping's key to SingletonHolder0136.Call and
            /// returns its answer.
            /// </summary>
            internal bool MatchesGroup(DefinitionGroup group)
            {
                return SingletonHolder0136.Call(DefinitionGroupNameAccessor.Invoke(group), GroupingKeyAccessor.Invoke(parameterGroup));
            }
        }

        private sealed class DefinitionFilter
        {
            public ParameterData category;
            public GroupFilter groupFilter;

            /// <summary>
            /// Compares the definition with the ParameterData in category through the same
            /// SingletonHolder0136.Call used for groups.
            /// </summary>
            internal bool MatchesDefinition(Definition definition)
            {
                return SingletonHolder0136.Call(InstanceHolder03010.Invoke(definition), Holder376.Invoke(category));
            }

            internal bool MatchesCategory(Category revitCategory)
            {
                // The Revit category is first converted to a BuiltInCategory, because
                // ParameterData tests against built-in values.
                return category.AppliesToCategory(RevitExtensions2.GetBuiltInCategory(revitCategory));
            }
        }

        /// <summary>
        /// The categories field fills up through CheckCategory. ApplyBinding reads it afterwards,
        /// so it should run only after every wanted category has been added.
        /// </summary>
        private sealed class ParameterBindingUpdater
        {
            public ExternalDefinition definition;
            public CategorySet categories;
            public DefinitionFilter filter;

            internal void CheckCategory(Category revitCategory)
            {
                SingletonHolder952.Invoke(categories, revitCategory);
            }

            internal void ApplyBinding()
            {
                // The instance binding covers whatever is in categories at this moment.
                InstanceBinding binding = InstanceHolder0813.Invoke(Juniper.Invoke(filter.groupFilter.context.RevitApplication), categories);
                BindingMap bindings = filter.groupFilter.context.Bindings;
                // Because of the short-circuit &&, AmberJetty is tried only when
                // SingletonHolder06111 returns false. The exception is thrown only when both
                // return false, and its message includes the value Holder376 gives for the
                // category.
                if (!SingletonHolder06111.Invoke(bindings, definition) && !AmberJetty.Invoke(bindings, definition, binding))
                {
                    throw StaticHolder08.Call(SingletonHolder055.Call(StaticHolder442.Call(), StringResource.ReadString(1962), Holder376.Invoke(filter.category)));
                }
            }
        }

        /// <summary>
        /// isValid is false unless the creator sets it to true. Since both validators combine with
        /// &amp;=, one false result keeps it false for the rest of the run.
        /// </summary>
        private sealed class BindingContext
        {
            public CategorySet categories;
            public Document document;
            public bool isValid;
            public Definition definition;
            public Binding binding;

            internal void AddCategory(Category revitCategory)
            {
                SingletonHolder952.Invoke(categories, revitCategory);
            }

            internal void HasCategory(Category revitCategory)
            {
                SingletonHolder952.Invoke(categories, revitCategory);
            }

            internal Category GetCategory(BuiltInCategory builtInCategory)
            {
                return InstanceHolder0014.Call(document, builtInCategory);
            }

            internal bool ContainsCategory(Category revitCategory)
            {
                // The call's result becomes 1 or 0 and is compared with the integer stored in
                // ResourceData, so that stored value decides which outcome counts as a match.
                return (SentinelHolder34.Invoke(categories, revitCategory) ? 1 : 0) == ResourceData.ReadInt32(112372);
            }

            internal void ValidateCategory(Category revitCategory)
            {
                isValid &= SingletonHolder952.Invoke(categories, revitCategory);
            }

            internal void ValidateBinding()
            {
                isValid &= HolderLeek.Invoke(Pine2.Invoke(document), definition, binding);
            }
        }

        /// <summary>
        /// Follows the same pattern as BindingContext, with an extra list of built-in categories
        /// used to pick which categories qualify.
        /// </summary>
        private sealed class SharedParameterBindingContext
        {
            public IEnumerable<BuiltInCategory> builtInCategories;
            public bool isValid;
            public CategorySet categories;
            public Document document;
            public Definition definition;
            public Binding binding;

            internal bool IsBuiltInCategory(Category revitCategory)
            {
                // The category is mapped to a BuiltInCategory and searched for in
                // builtInCategories. The 1 or 0 result is compared with a stored integer, as in
                // ContainsCategory.
                return (builtInCategories.Contains(RevitExtensions2.GetBuiltInCategory(revitCategory)) ? 1 : 0) == ResourceData.ReadInt32(112376);
            }

            internal void ValidateCategory(Category revitCategory)
            {
                isValid &= SingletonHolder952.Invoke(categories, revitCategory);
            }

            internal void ValidateBinding()
            {
                isValid &= HolderLeek.Invoke(Pine2.Invoke(document), definition, binding);
            }
        }

        private sealed class DefinitionCollectionContext
        {
            public List<Definition> definitions;
            public int bindingCount;
            public Document document;

            /// <summary>
            /// Walks definitions with an explicit enumerator inside try/finally, so Dispose runs
            /// even when a call throws partway through.
            /// </summary>
            internal void CountBindings()
            {
                List<Definition>.Enumerator enumerator = SelfHolder0172.Invoke(definitions);
                try
                {
                    while (DefinitionEnumeratorAdvancer.Call(ref enumerator))
                    {
                        Definition definition = SentinelHolder084.Call(ref enumerator);
                        // The boolean becomes 0 or 1 and is compared, as unsigned values, with a
                        // stored integer. bindingCount grows by one only when the result is
                        // greater.
                        bindingCount += (uint)(InstanceHolder0457.Invoke(Pine2.Invoke(document), definition) ? 1 : 0) > (uint)ResourceData.ReadInt32(112380) ? 1 : 0;

                        // Only internal definitions go on to the element-id query; other
                        // definition types are counted but skip it.
                        InternalDefinition internalDefinition = InternalDefinitionCaster2.TryCast(definition);
                        if (internalDefinition != null)
                        {
                            ICollection<ElementId> elementIds = Monitor.Invoke(document, SelfInstanceHolder692.Invoke(internalDefinition));
                        }
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
        }

        /// <summary>
        /// CollectParameter appends pairs to entries, and AppendEntry writes a single pair into
        /// builder. Both share the scope, filter and unit settings stored here.
        /// </summary>
        private sealed class ParameterJoinContext
        {
            public IEnumerable<Element> elements2;
            public Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope scope2;
            public Func<Parameter, bool> parameterFilter;
            public List<ValueTuple<string, string>> entries;
            public bool includeUnits;
            public StringBuilder builder;

            internal void CollectParameter(string parameterName)
            {
                // Each name gets its own closure, so ReadParameter sees the right name while it
                // runs over every element. One name can therefore add one entry per element that
                // has the parameter.
                ParameterCollectorClosure closure = new ParameterCollectorClosure();
                closure.collector = this;
                closure.parameterName = parameterName;
                SequenceIterators.ForEach<Element>(elements2, new Action<Element>(closure.ReadParameter));
            }

            internal void AppendEntry(ValueTuple<string, string> entry)
            {
                StringBuilder target = builder;
                string name = entry.Item1;
                string value = entry.Item2;
                // A null value is written as an empty string, so builder never receives null.
                if (value == null)
                {
                    value = "";
                }
                InstanceHolder36.Invoke(target, name, value);
            }
        }

        private sealed class ParameterCollectorClosure
        {
            public string parameterName;
            public ParameterJoinContext collector;

            internal void ReadParameter(Element element)
            {
                Parameter parameter;
                // The lookup uses the trimmed name, but the stored pair keeps the original
                // parameterName. parameterFilter is consulted only after a parameter has been
                // found.
                if (RevitExtensions2.TryGetParameter(element, RevitExtensions2.TrimDelimiters(parameterName), out parameter, collector.scope2)
                    && HarborBeacon.Invoke(collector.parameterFilter, parameter))
                {
                    PairListAdder.Invoke(collector.entries, new ValueTuple<string, string>(parameterName, RevitExtensions2.AsDisplayString(parameter, collector.includeUnits)));
                }
            }
        }

        private sealed class NameResolveContext
        {
            public bool cacheEnabled;
            public Dictionary<string, string> aliasMap;
            public Document document2;

            /// <summary>
            /// Resolves in this order: an alias from aliasMap, then a numeric built-in parameter
            /// id, then a Guid of a shared parameter. When none applies, the trimmed head is
            /// returned.
            /// </summary>
            internal string ResolveName2(string name)
            {
                string alias = null;
                int parameterIdValue = 0;
                Guid guid = Guid.Empty;

                NameHolder holder = new NameHolder();
                holder.name = name;
                // In cache mode, names without delimiters skip every lookup and come back
                // unchanged.
                if (cacheEnabled && !RevitExtensions2.IsDelimited(holder.name))
                {
                    return holder.name;
                }

                string suffix;
                // Delimiters are trimmed before splitting, so head and suffix are free of them. A
                // missing suffix becomes an empty string.
                holder.name = RevitExtensions2.SplitFirst(RevitExtensions2.TrimDelimiters(holder.name), out suffix);
                if (suffix == null)
                {
                    suffix = "";
                }
                // fallbackName joins the suffix with either a resource string or nothing,
                // depending on a comparison of the suffix against another resource string. The
                // suffix is replaced by an empty default if needed before comparing.
                holder.fallbackName = Canyon3.Call(!ListStore.Invoke(StringExtensions.DefaultIfEmpty(suffix, ""), StringResource.ReadString(370667), (StringComparison)ResourceData.ReadInt32(112384)) ? StringResource.ReadString(383161) : "", suffix);

                if (ServiceHolder902.Invoke(aliasMap, holder.name, ref alias))
                {
                    // The alias wins, and the head is appended to it only when the alias does not
                    // already contain it.
                    holder.name = RevitExtensions2.AppendIfMissing(alias, holder.name);
                }
                else
                {
                    ParameterValueContext valueContext = new ParameterValueContext();
                    valueContext.Context = holder;
                    if (StaticHolder1210.Call(valueContext.Context.name, ref parameterIdValue)
                        && RevitExtensions2.TryGetBuiltInParameter(RevitExtensions2.ToElementId(parameterIdValue), out valueContext.ParameterId))
                    {
                        // RestoreFallback is the error handler, so if ApplyParameterValue throws,
                        // name becomes fallbackName. The id text is appended in either case.
                        RetryHelper.TryExecute(new Action(valueContext.ApplyParameterValue), new Action<Exception>(valueContext.Context.RestoreFallback), null, ResourceData.ReadInt32(112388), ResourceData.ReadInt32(112392));
                        valueContext.Context.name = RevitExtensions2.AppendIfMissing(valueContext.Context.name, InstanceHolder0276.Call(ref parameterIdValue));
                    }
                    else if (InstanceHolder0884.Call(valueContext.Context.name, ref guid))
                    {
                        NameHolder target = valueContext.Context;
                        SharedParameterElement sharedParameter = RevitExtensions2.FindSharedParameter(document2, guid);
                        string sharedName = sharedParameter == null ? null : SingletonHolder046.Invoke(sharedParameter);
                        // When the shared parameter is missing or its name is empty, fallbackName
                        // is used instead. The Guid text is appended if it is not already present.
                        target.name = RevitExtensions2.AppendIfMissing(StringExtensions.DefaultIfEmpty(sharedName, valueContext.Context.fallbackName), guid.ToString());
                    }
                }

                if (cacheEnabled)
                {
                    // Delimiters are escaped only in cache mode, so plain names returned early are
                    // never escaped.
                    holder.name = RevitExtensions2.EscapeDelimiters(holder.name);
                }
                return holder.name;
            }
        }

        /// <summary>
        /// A single instance is shared between ResolveName2 and ParameterValueContext, so a change
        /// made by the retry error handler is visible when ResolveName2 returns.
        /// </summary>
        private sealed class NameHolder
        {
            public string name;
            public string fallbackName;

            internal void RestoreFallback(Exception exception)
            {
                name = fallbackName;
            }
        }

        private sealed partial class ParameterValueContext
        {
            /// <summary>
            /// Filled through the out argument of TryGetBuiltInParameter before ApplyParameterValue
            /// can run.
            /// </summary>
            public BuiltInParameter ParameterId;
            public NameHolder Context;
        }
    }
}
