using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex
{
    // The members of RevitExtensions2 that its first-commit pieces use but no piece defines.
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// The connector types that have no origin to read (the set NoOriginConnectorTypes
        /// holds), for the check HasNoOrigin makes.
        /// </summary>
        internal static HashSet<ConnectorType> ConnectorTypesWithoutOrigin => NoOriginConnectorTypes;

        /// <summary>
        /// The shared-parameter guids by name of each open document, keyed by document key (the
        /// cache DocumentParameterLookup holds).
        /// </summary>
        internal static Dictionary<string, Dictionary<string, Guid>> SharedParameterGuidCache => DocumentParameterLookup;

        /// <summary>
        /// Carries the element whose cut type GetPartCutType resolves, passed by ref so the
        /// resolver reads the same element without another parameter.
        /// </summary>
        private struct ElementHolder
        {
            public Element element;

            public Element Element => element;
        }

        private sealed partial class ParameterIdCollector
        {
            /// <summary>
            /// Enumerates the id batches of <see cref="EnumerateIdBatches"/>, one batch per
            /// MoveNext.
            /// </summary>
            private sealed partial class ElementIdGroupIterator
            {
                private int currentState;
                private IEnumerable<ElementId> current;
                private int initialThreadId;
                public ParameterIdCollector Owner;
                private IEnumerator<IEnumerable<ElementId>> batches;

                public ElementIdGroupIterator(int state)
                {
                    currentState = state;
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                bool IEnumerator.MoveNext()
                {
                    if (batches == null)
                    {
                        batches = Owner.EnumerateIdBatches().GetEnumerator();
                    }
                    if (batches.MoveNext())
                    {
                        current = batches.Current;
                        return true;
                    }
                    ((IDisposable)this).Dispose();
                    return false;
                }

                void IDisposable.Dispose()
                {
                    batches?.Dispose();
                    currentState = -1;
                }
            }
        }

        /// <summary>
        /// Enumerates <see cref="GetButtons"/> for Configuration and ServiceIndex.
        /// </summary>
        private sealed partial class FabricationButtonEnumerator
        {
            private IEnumerator<(int, int, FabricationServiceButton)> buttons;

            bool IEnumerator.MoveNext()
            {
                if (buttons == null)
                {
                    buttons = GetButtons(configuration, serviceId).GetEnumerator();
                }
                if (buttons.MoveNext())
                {
                    current = buttons.Current;
                    buttonIndex++;
                    return true;
                }
                ((IDisposable)this).Dispose();
                return false;
            }

            private void ReleaseEnumerator()
            {
                buttons?.Dispose();
                buttons = null;
            }

            (int, int, FabricationServiceButton) IEnumerator<(int, int, FabricationServiceButton)>.Current => current;

            object IEnumerator.Current => current;

            void IEnumerator.Reset()
            {
                throw new NotSupportedException();
            }

            IEnumerator<(int, int, FabricationServiceButton)> IEnumerable<(int, int, FabricationServiceButton)>.GetEnumerator()
            {
                FabricationButtonEnumerator enumerator;
                if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                {
                    state = 0;
                    enumerator = this;
                }
                else
                {
                    enumerator = new FabricationButtonEnumerator(0);
                }
                enumerator.configuration = Configuration;
                enumerator.serviceId = ServiceIndex;
                return enumerator;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<(int, int, FabricationServiceButton)>)this).GetEnumerator();
            }
        }
        // ---- Transactions -------------------------------------------------------------------

        /// <summary>
        /// Runs the action in a transaction of the given name, or directly when the document is
        /// already modifiable (a transaction is open): the same as Transact.
        /// </summary>
        internal static TransactionStatus SafeRun(Document document, string transactionName, Action action) =>
            Transact(document, transactionName, action);

        internal static TransactionStatus LoadActivityTransaction(Document document, string transactionName, Action action) =>
            SafeRun(document, transactionName, action);

        internal static TransactionStatus LockedDocAction(Document document, string transactionName, Action action) =>
            SafeRun(document, transactionName, action);

        internal static T LockedDocFunc<T>(Document document, string transactionName, Func<T> function)
        {
            T result = default(T);
            SafeRun(document, transactionName, () => result = function());
            return result;
        }

        // ---- Documents ------------------------------------------------------------------------

        /// <summary>
        /// The key the per-document caches use: the path of a saved document, else its title.
        /// </summary>
        public static string GetDocumentKey(this Document document) =>
            string.IsNullOrEmpty(document.PathName) ? document.Title : document.PathName;

        internal static string GetProjectCacheKey(Document document) => GetDocumentKey(document);

        public static string GetPathName(this Document document) => document?.PathName;

        /// <summary>
        /// How an updater message names the document: its title, and its path when it has one.
        /// </summary>
        internal static string DescribeDocument(Document document) =>
            document == null ? string.Empty : string.IsNullOrEmpty(document.PathName) ? document.Title : document.Title + " (" + document.PathName + ")";

        // ---- Collectors and filters -------------------------------------------------------

        /// <summary>
        /// A collector over the given ids when given, else over the view when one is given, else
        /// over the whole document: the same as GetElements.
        /// </summary>
        public static FilteredElementCollector CreateCollector(this Document document, ElementId viewId, ICollection<ElementId> elementIds) =>
            GetElements(document, viewId, elementIds);

        public static FilteredElementCollector GetCollector(this Document document, ElementId viewId, ICollection<ElementId> elementIds) =>
            CreateCollector(document, viewId, elementIds);

        public static ElementFilter CreateCategoryFilter(IEnumerable<BuiltInCategory> categories) =>
            new ElementMulticategoryFilter(categories.ToList());

        public static ElementCategoryFilter CreateCategoryFilter(this ElementId categoryId) => new ElementCategoryFilter(categoryId);

        internal static ElementMulticategoryFilter CreateMultiCategoryFilter(BuiltInCategory[] categories) =>
            new ElementMulticategoryFilter(categories);

        // ---- Parameters -----------------------------------------------------------------------

        public static Parameter GetParameter(this Element element, BuiltInParameter parameter) => element.get_Parameter(parameter);

        internal static string GetBuiltInParameterName(BuiltInParameter parameter) => LabelUtils.GetLabelFor(parameter);

        public static ItemComparerType GetDataType(this Parameter parameter) => GetParameterKind(parameter);

        public static ItemComparerType GetDataType(this Definition definition) => GetParameterKind(definition);

        internal static ItemComparerType GetParameterType(Definition definition) => GetParameterKind(definition);

        public static ItemComparerType GetComparerType(this Definition definition) => GetParameterKind(definition);

        internal static UnitCategory GetUnitType(Parameter parameter) => GetUnitCategory(parameter);

        /// <summary>
        /// Writes the value into the parameter after TryGetValueText has accepted it; a rejected
        /// value is reported unless suppressError is set, and leaves the parameter unchanged.
        /// </summary>
        internal static bool TrySetValueString(Parameter parameter, object value, bool suppressError)
        {
            if (!TryGetValueText(parameter, value, out string message))
            {
                if (!suppressError && !string.IsNullOrEmpty(message))
                {
                    Dialogs.ShowWarning(message);
                }
                return false;
            }
            if (value == null || parameter.StorageType == StorageType.None)
            {
                return false;
            }
            string text = value.ToString();
            switch (parameter.StorageType)
            {
                case StorageType.Integer:
                    if (value is bool flag || TryParseBool(text, out flag))
                    {
                        return parameter.Set(flag ? 1 : 0);
                    }
                    return parameter.Set(value is int number ? number : int.Parse(text, System.Globalization.CultureInfo.InvariantCulture));
                case StorageType.Double:
                    if (value is double length || double.TryParse(text, NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out length)
                        || TryParseLength(text, parameter.Element.Document, GetUnitCategory(parameter), out length))
                    {
                        return parameter.Set(length);
                    }
                    return false;
                case StorageType.ElementId:
                    return parameter.Set(value as ElementId ?? new ElementId(int.Parse(text, System.Globalization.CultureInfo.InvariantCulture)));
                default:
                    return parameter.Set(text);
            }
        }

        /// <summary>
        /// The end of the delimited range that starts at start: the position just after its
        /// closing bracket.
        /// </summary>
        internal static bool TryFindRangeEnd(string input, int start, out int end)
        {
            int close = input.IndexOf(']', start);
            end = close < 0 ? start : close + 1;
            return close >= 0;
        }

        /// <summary>
        /// Binds each definition to the categories its group is mapped to, as an instance or a
        /// type binding after TBinding, replacing an existing binding of the definition.
        /// </summary>
        internal static void BindDefinitions<TBinding>(Document document, List<(DefinitionGroup, Definition)> definitionPairs, Dictionary<string, IEnumerable<BuiltInCategory>> categoryMap) where TBinding : ElementBinding
        {
            Autodesk.Revit.Creation.Application create = document.Application.Create;
            SafeRun(document, ExtensionResources.BindParametersTransactionName, () =>
            {
                foreach ((DefinitionGroup group, Definition definition) in definitionPairs)
                {
                    CategorySet categories = create.NewCategorySet();
                    if (categoryMap.TryGetValue(group.Name, out IEnumerable<BuiltInCategory> builtInCategories))
                    {
                        foreach (BuiltInCategory builtInCategory in builtInCategories)
                        {
                            Category category = Category.GetCategory(document, builtInCategory);
                            if (category != null)
                            {
                                categories.Insert(category);
                            }
                        }
                    }
                    ElementBinding binding = typeof(TBinding) == typeof(TypeBinding)
                        ? (ElementBinding)create.NewTypeBinding(categories)
                        : create.NewInstanceBinding(categories);
                    if (!document.ParameterBindings.Insert(definition, binding))
                    {
                        document.ParameterBindings.ReInsert(definition, binding);
                    }
                }
            });
        }

        /// <summary>
        /// Makes sure a shared parameter exists and is bound for every valid parameter data:
        /// the definition is taken from (or added to) the shared parameter file, under the data's
        /// group, and bound to the data's categories when accept lets it. True when any binding
        /// was made.
        /// </summary>
        public static bool EnsureParameters(this Document document, IEnumerable<ParameterData> parameters, string sharedParametersFile, Func<Definition, bool> accept)
        {
            if (string.IsNullOrEmpty(sharedParametersFile))
            {
                return false;
            }
            Autodesk.Revit.ApplicationServices.Application application = document.Application;
            string previousFile = application.SharedParametersFilename;
            bool bound = false;
            try
            {
                application.SharedParametersFilename = sharedParametersFile;
                DefinitionFile file = application.OpenSharedParameterFile();
                if (file == null)
                {
                    return false;
                }
                SafeRun(document, ExtensionResources.BindParametersTransactionName, () =>
                {
                    foreach (ParameterData data in parameters.Where(data => data.IsValid()))
                    {
                        DefinitionGroup group = file.Groups.get_Item(data.GroupName) ?? file.Groups.Create(data.GroupName);
                        Definition definition = group.Definitions[data.ParameterName]
                            ?? group.Definitions.Create(new ExternalDefinitionCreationOptions(data.ParameterName, GetSpecTypeId(data.Type)));
                        if (!accept(definition))
                        {
                            continue;
                        }
                        CategorySet categories = application.Create.NewCategorySet();
                        foreach (BuiltInCategory builtInCategory in data.LimitToCategories)
                        {
                            Category category = Category.GetCategory(document, builtInCategory);
                            if (category != null)
                            {
                                categories.Insert(category);
                            }
                        }
                        InstanceBinding binding = application.Create.NewInstanceBinding(categories);
                        bound |= document.ParameterBindings.Insert(definition, binding) || document.ParameterBindings.ReInsert(definition, binding);
                    }
                });
            }
            finally
            {
                application.SharedParametersFilename = previousFile;
            }
            return bound;
        }

        private static ForgeTypeId GetSpecTypeId(ColumnAlignment type)
        {
            switch (type)
            {
                case ColumnAlignment.Length:
                    return SpecTypeId.Length;
                case ColumnAlignment.Area:
                    return SpecTypeId.Area;
                case ColumnAlignment.Volume:
                    return SpecTypeId.Volume;
                case ColumnAlignment.Number:
                    return SpecTypeId.Number;
                case ColumnAlignment.Integer:
                    return SpecTypeId.Int.Integer;
                case ColumnAlignment.YesNo:
                    return SpecTypeId.Boolean.YesNo;
                default:
                    return SpecTypeId.String.Text;
            }
        }

        /// <summary>
        /// The column kind a parameter kind is shown and edited as: text, whole number, plain
        /// number, length, area, volume or yes/no. Any other measured kind is a plain number, and
        /// kinds that are neither text nor numbers (element references and the like) are labels.
        /// </summary>
        internal static ColumnAlignment ToColumnAlignment(this ItemComparerType type)
        {
            switch (type)
            {
                case ItemComparerType.Text:
                case ItemComparerType.URL:
                    return ColumnAlignment.Text2;
                case ItemComparerType.MultilineText:
                    return ColumnAlignment.MultilineText;
                case ItemComparerType.Integer:
                case ItemComparerType.NumberOfPoles:
                    return ColumnAlignment.Integer;
                case ItemComparerType.Length:
                    return ColumnAlignment.Length;
                case ItemComparerType.Area:
                    return ColumnAlignment.Area;
                case ItemComparerType.Volume:
                    return ColumnAlignment.Volume;
                case ItemComparerType.YesNo:
                    return ColumnAlignment.YesNo;
                case ItemComparerType.Material:
                case ItemComparerType.Image:
                case ItemComparerType.LoadClassification:
                case ItemComparerType.Label:
                case ItemComparerType.Enumeration:
                    return ColumnAlignment.Label;
                default:
                    return ColumnAlignment.Number;
            }
        }

        // ---- Geometry -------------------------------------------------------------------------

        internal static bool AreClose(XYZ first, XYZ second, double tolerance) => first.IsAlmostEqualTo(second, tolerance);

        internal static bool CheckEndPoints(XYZ first, XYZ second) => first.IsAlmostEqualTo(second);

        public static bool IsParallel(XYZ first, XYZ second, double tolerance) => IsParallelWithin(first, second, tolerance);

        public static bool IsParallelTo(XYZ first, XYZ second, double tolerance) => IsParallelWithin(first, second, tolerance);

        internal static XYZ GetDirection(XYZ from, XYZ to) => GetUnitVectorTo(from, to);

        internal static XYZ WithZ(XYZ point, double z) => new XYZ(point.X, point.Y, z);

        /// <summary>
        /// The part of vector along the normal.
        /// </summary>
        internal static XYZ ProjectOnto(XYZ vector, XYZ normal) => normal.Multiply(vector.DotProduct(normal));

        /// <summary>
        /// The projected point when the projection found one, else the point itself.
        /// </summary>
        internal static XYZ SelectProjectedPoint(XYZ projected, XYZ point) => projected ?? point;

        internal static (SetComparisonResult Result, IntersectionResult[] Results) ToIntersectionTuple(SetComparisonResult result, IntersectionResultArray results) =>
            (result, results == null ? Array.Empty<IntersectionResult>() : results.Cast<IntersectionResult>().ToArray());

        // ---- Elements ---------------------------------------------------------------------------

        /// <summary>
        /// The elements hosted by the family instance: those whose host it is, and, when asked,
        /// its nested sub-components and the elements that depend on it.
        /// </summary>
        internal static IEnumerable<Element> GetHostedElements(FamilyInstance instance, bool includeSubComponents, bool includeDependents)
        {
            Document document = instance.Document;
            IEnumerable<Element> hosted = new FilteredElementCollector(document)
                .OfClass(typeof(FamilyInstance))
                .Cast<FamilyInstance>()
                .Where(candidate => candidate.Host != null && candidate.Host.Id == instance.Id);
            return hosted.Concat(GetNestedElements(instance, includeSubComponents, includeDependents)).GroupBy(element => element.Id).Select(group => group.First()).ToList();
        }

        /// <summary>
        /// The elements joined to element through its connectors, walking the whole connected
        /// network when recursive is set; element itself is part of the result when includeSelf
        /// is set.
        /// </summary>
        public static IEnumerable<Element> FindConnectedElements(this Element element, bool recursive, bool includeSelf)
        {
            HashSet<ElementId> seen = new HashSet<ElementId> { element.Id };
            List<Element> result = new List<Element>();
            if (includeSelf)
            {
                result.Add(element);
            }
            Queue<Element> pending = new Queue<Element>();
            pending.Enqueue(element);
            while (pending.Count > 0)
            {
                Element current = pending.Dequeue();
                foreach (Connector connector in GetConnectors(current))
                {
                    if (!connector.IsConnected)
                    {
                        continue;
                    }
                    foreach (Connector other in connector.AllRefs.Cast<Connector>())
                    {
                        Element owner = other.Owner;
                        if (owner != null && seen.Add(owner.Id))
                        {
                            result.Add(owner);
                            if (recursive)
                            {
                                pending.Enqueue(owner);
                            }
                        }
                    }
                }
            }
            return result;
        }

        public static IEnumerable<Element> CollectConnectedElements(this Element element, bool recursive, bool includeSelf) =>
            FindConnectedElements(element, recursive, includeSelf);

        /// <summary>
        /// The size of the conduit: its diameter, rounded to the increment (up when roundUp is
        /// set) when round is set, and its outer diameter when outer is set.
        /// </summary>
        public static double GetConduitSize(this Conduit conduit, bool outer, bool round, double increment, bool roundUp)
        {
            double size = outer ? conduit.get_Parameter(BuiltInParameter.RBS_CONDUIT_OUTER_DIAM_PARAM)?.AsDouble() ?? conduit.Diameter : conduit.Diameter;
            return round && increment > 0 ? NumericExtensions.RoundToIncrement(size, increment, -1, roundUp) : size;
        }

        /// <summary>
        /// Loads the family from the file, or gives the one of the same name already in the
        /// document unless reload is set. A category name, when given, must be the family's.
        /// </summary>
        internal static Family LoadFamilyAndSymbols(Document document, string familyPath, string categoryName, bool reload, IFamilyLoadOptions loadOptions)
        {
            string familyName = System.IO.Path.GetFileNameWithoutExtension(familyPath);
            Family family = new FilteredElementCollector(document).OfClass(typeof(Family)).Cast<Family>().FirstOrDefault(candidate => candidate.Name == familyName);
            if (family == null || reload)
            {
                Family loaded = null;
                LockedDocFunc(document, familyName, () => document.LoadFamily(familyPath, loadOptions ?? FamilyLoadOptionsRegistry.FamilyLoadOptions, out loaded));
                family = loaded ?? family;
            }
            if (family != null && categoryName != null && family.FamilyCategory != null && family.FamilyCategory.Name != categoryName)
            {
                return null;
            }
            return family;
        }

        /// <summary>
        /// The section view called name: the one in the document, or a new one of the view
        /// family type. The two other names are those of the sibling sections, which a new view
        /// must not take.
        /// </summary>
        internal static ViewSection CreateViewSectionId(string name, string siblingName, string otherSiblingName, Document document, ViewFamilyType viewFamilyType)
        {
            ViewSection section = new FilteredElementCollector(document).OfClass(typeof(ViewSection)).Cast<ViewSection>()
                .FirstOrDefault(view => !view.IsTemplate && view.Name == name);
            if (section != null || name == siblingName || name == otherSiblingName)
            {
                return section;
            }
            return LockedDocFunc(document, name, () =>
            {
                ViewSection created = ViewSection.CreateSection(document, viewFamilyType.Id, new BoundingBoxXYZ());
                created.Name = name;
                return created;
            });
        }

        internal sealed partial class DelegateCache
        {
            public static Func<Line, bool> cachedLineFilter;
            public static Func<Line, double> cachedLineOrderKey;
            public static Func<FabricationService, int> cachedServiceIdSelector;
            public static Func<FabricationService, string> cachedServiceNameSelector;
            public static Func<int, int> cachedStatusIdSelector;

            internal bool AcceptAll(Parameter parameter) => true;

            internal bool IsNotEmpty(string value) => !string.IsNullOrEmpty(value);

            internal string GetFirstItem((string, string) pair) => pair.Item1;

            // One entry per parameter name: the distinct values the elements gave for it, joined
            // with commas, in the order first met.
            internal (string, string) GetGroupValues(IGrouping<string, (string, string)> group) =>
                (group.Key, string.Join(", ", group.Select(pair => pair.Item2 ?? "").Distinct()));

            internal bool IsBuiltInCategory(Category category) => RevitExtensions2.IsBuiltInCategory(category);

            internal BuiltInCategory GetBuiltInCategory(Category category) => RevitExtensions2.GetBuiltInCategory(category);

            internal Category GetCategory(Category category) => category;

            internal bool IsBuiltInCategoryMatch(BuiltInCategory category) => category != BuiltInCategory.INVALID;

            internal bool IsBuiltInCategoryFlag(BuiltInCategory category) => (int)category < 0;

            internal bool IsBuiltInCategoryOther(BuiltInCategory category) => category.ToString().EndsWith("CenterLine", StringComparison.Ordinal);

            internal int GetConnectorOrder(Connector connector) => connector.Id;

            internal bool IsPhysicalConnector(Connector connector) => connector.ConnectorType == ConnectorType.End || connector.ConnectorType == ConnectorType.Curve;

            internal bool IsPairCandidate(Connector connector) => connector.Domain != Domain.Undefined;

            internal bool IsFabricationCandidate(Connector connector) => connector.ConnectorType == ConnectorType.End;

            internal bool IsGroupCandidate(Connector connector) => connector.ConnectorType == ConnectorType.End;

            internal bool IsPairGroup(IList<Connector> group) => group.Count == 2;

            internal bool IsFlowCandidate(Connector connector) => connector.ConnectorType == ConnectorType.End;

            internal bool IsLinkedConnector(Connector connector) => connector.IsConnected;

            internal bool MatchesFirstConnectorFilter(Connector connector) => connector.ConnectorType == ConnectorType.End;

            internal bool MatchesSecondConnectorFilter(Connector connector) => connector.Domain != Domain.Undefined;

            internal bool MatchesFittingConnector(Connector connector) => connector.GetMEPConnectorInfo()?.IsPrimary == true;

            internal bool IsCandidateLine(Line line) => line.IsBound;

            internal double GetLineOrderKey(Line line) => line.Length;

            internal int GetServiceId(FabricationService service) => service.ServiceId;

            internal int GetStatusId(int statusId) => statusId;

            internal ElementId GetSheetInstanceId(ScheduleSheetInstance instance) => instance.Id;
        }

        /// <summary>
        /// The default filter of the shared-parameter import for TBinding: every definition.
        /// </summary>
        private sealed class DelegateCache2<TBinding>
        {
            public static readonly DelegateCache2<TBinding> Instance2 = new DelegateCache2<TBinding>();

            internal bool IncludeDefinition(Definition definition) => true;
        }

        /// <summary>
        /// The dynamic call site DynamicElementBinder builds on first use and reuses after.
        /// </summary>
        private static class CallSiteCache
        {
            public static System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, object>> objectSite;
        }

        /// <summary>
        /// The definition with the group it is to be bound under, for ParameterAdder.
        /// </summary>
        internal static ParameterAdder.ParameterDescriptor ToParameterDescriptor(this Definition definition, BuiltInParameterGroup group)
        {
            return new ParameterAdder.ParameterDescriptor(definition, group);
        }

        // ---- Elements, parameters and connections used by the first-commit pieces ---------------

        /// <summary>
        /// The elements of the document that are not element types.
        /// </summary>
        public static FilteredElementCollector Collect(this Document document)
        {
            return new FilteredElementCollector(document).WhereElementIsNotElementType();
        }

        /// <summary>
        /// A filter that passes the elements created in the same phase as this element.
        /// </summary>
        public static ElementFilter CreatePhaseFilter(this Element element)
        {
            return new ElementPhaseStatusFilter(element.CreatedPhaseId, ElementOnPhaseStatus.New);
        }

        /// <summary>
        /// The ids of the elements joined to this element's connectors, itself left out, each
        /// once.
        /// </summary>
        public static IEnumerable<ElementId> GetHostIdsOfConnectedElements(this Element element)
        {
            return GetConnectors(element)
                .Where(connector => connector.IsConnected)
                .SelectMany(connector => connector.AllRefs.Cast<Connector>())
                .Select(other => other.Owner?.Id)
                .Where(id => id != null && id != element.Id)
                .Distinct();
        }

        /// <summary>
        /// The middle of the element's box in the view (its model box when the view has none);
        /// an element without a box gives its location point, or the origin.
        /// </summary>
        public static XYZ GetElementCenter(this View view, ElementId elementId)
        {
            Element element = view.Document.GetElement(elementId);
            BoundingBoxXYZ box = element?.get_BoundingBox(view) ?? element?.get_BoundingBox(null);
            if (box != null)
            {
                return box.Transform.OfPoint((box.Min + box.Max) * 0.5);
            }
            return (element?.Location as LocationPoint)?.Point ?? XYZ.Zero;
        }

        /// <summary>
        /// The eight corners of the box, in model coordinates (through the box's transform).
        /// </summary>
        public static IEnumerable<XYZ> EnumerateCorners(this BoundingBoxXYZ box)
        {
            foreach (double x in new[] { box.Min.X, box.Max.X })
            {
                foreach (double y in new[] { box.Min.Y, box.Max.Y })
                {
                    foreach (double z in new[] { box.Min.Z, box.Max.Z })
                    {
                        yield return box.Transform.OfPoint(new XYZ(x, y, z));
                    }
                }
            }
        }

        /// <summary>
        /// For every element of the category that holds parameters of the scope (the instances,
        /// the types, or both), the ids of its parameters that pass the predicate; shared
        /// parameters only when includeShared is set.
        /// </summary>
        internal static IEnumerable<IEnumerable<ElementId>> GetParameterBindings(this Document document, Category category, ParameterScope scope, bool includeShared, Func<Parameter, bool> predicate)
        {
            IEnumerable<Element> containers = Enumerable.Empty<Element>();
            if ((scope & ParameterScope.Instance) != 0)
            {
                containers = containers.Concat(new FilteredElementCollector(document).OfCategoryId(category.Id).WhereElementIsNotElementType());
            }
            if ((scope & ParameterScope.Type) != 0)
            {
                containers = containers.Concat(new FilteredElementCollector(document).OfCategoryId(category.Id).WhereElementIsElementType());
            }
            foreach (Element container in containers)
            {
                yield return container.Parameters.Cast<Parameter>()
                    .Where(parameter => includeShared || !parameter.IsShared)
                    .Where(parameter => predicate == null || predicate(parameter))
                    .Select(parameter => parameter.Id)
                    .ToArray();
            }
        }

        /// <summary>
        /// Whether the element is a parameter of the model (a project or shared parameter, not
        /// a built-in one); null is not.
        /// </summary>
        internal static bool IsFamilyModel(this Element element)
        {
            return element is ParameterElement;
        }

        /// <summary>
        /// The value of the element's parameter with the id (see ToObject); null when the element
        /// has no such parameter.
        /// </summary>
        public static object GetValue(this Element element, ElementId parameterId)
        {
            Parameter parameter = FindParameterById(element, parameterId);
            return parameter == null ? null : ToObject(parameter);
        }

        /// <summary>
        /// Writes the value into the element's parameter with the id; false when the element
        /// has no such parameter or the value is refused.
        /// </summary>
        public static bool SetValue(this Element element, ElementId parameterId, object value)
        {
            Parameter parameter = FindParameterById(element, parameterId);
            return parameter != null && SetValue(parameter, value, false);
        }

        /// <summary>
        /// Writes the value into the parameter (see TrySetValueString); a refused value is
        /// reported unless suppressError is set.
        /// </summary>
        public static bool SetValue(this Parameter parameter, object value, bool suppressError = false)
        {
            return TrySetValueString(parameter, value, suppressError);
        }

        /// <summary>
        /// Whether the view's document has a site location (family documents have none), which
        /// locking a perspective view needs.
        /// </summary>
        public static bool InstalledLocation(this View view)
        {
            return !view.Document.IsFamilyDocument && view.Document.SiteLocation != null;
        }

        /// <summary>
        /// A name for an element whose own name is empty: "family : type" for elements with a
        /// type, otherwise the category name (or the element's class) with its id.
        /// </summary>
        public static string GetFullName(this Element element)
        {
            if (element is FamilyInstance instance && instance.Symbol != null)
            {
                return instance.Symbol.FamilyName + " : " + instance.Symbol.Name;
            }
            if (element.Document?.GetElement(element.GetTypeId()) is ElementType type)
            {
                return type.FamilyName + " : " + type.Name;
            }
            return (element.Category?.Name ?? element.GetType().Name) + " " + element.Id;
        }

        /// <summary>
        /// The element (when includeSelf is set) followed by the family instances nested in it.
        /// </summary>
        public static IEnumerable<Element> GetElements(this Element element, bool includeSelf)
        {
            IEnumerable<Element> nested = GetNestedElements(element, true, false);
            return includeSelf ? new[] { element }.Concat(nested) : nested;
        }

        /// <summary>
        /// The item with the lowest key id (the earliest created), or the default when there is
        /// none.
        /// </summary>
        public static T FirstOrDefaultById<T>(this IEnumerable<T> source, Func<T, ElementId> keySelector)
        {
            return source.OrderBy(item => keySelector(item)?.IntegerValue ?? int.MaxValue).FirstOrDefault();
        }

        /// <summary>
        /// The names of the parameters that every one of the categories carries (see
        /// CollectParameterIds), each once.
        /// </summary>
        public static IEnumerable<string> GetParameterNamesOfCategories(this Document document, IEnumerable<BuiltInCategory> categories, ParameterScope scope, bool includeShared, Func<Parameter, bool> predicate)
        {
            return CollectParameterIds(document, categories, scope, includeShared, predicate)
                .Select(id => GetParameterName(document, id))
                .Where(name => !string.IsNullOrEmpty(name))
                .Distinct();
        }

        /// <summary>
        /// The column kind the parameter's values are shown and edited as.
        /// </summary>
        public static ColumnAlignment GetExportParamType(this Parameter parameter)
        {
            return GetParameterKind(parameter).ToColumnAlignment();
        }

        /// <summary>
        /// The instance (when includeSelf is set) and the instances it is nested in, innermost
        /// first: its super component, that one's super component, and so on up to the top.
        /// </summary>
        private static IList<Element> GetSuperComponentChain(FamilyInstance familyInstance, bool includeSelf)
        {
            List<Element> chain = new List<Element>();
            if (familyInstance == null)
            {
                return chain;
            }
            if (includeSelf)
            {
                chain.Add(familyInstance);
            }
            HashSet<ElementId> visited = new HashSet<ElementId> { familyInstance.Id };
            for (Element parent = familyInstance.SuperComponent; parent != null && visited.Add(parent.Id); parent = (parent as FamilyInstance)?.SuperComponent)
            {
                chain.Add(parent);
            }
            return chain;
        }
    }
}
