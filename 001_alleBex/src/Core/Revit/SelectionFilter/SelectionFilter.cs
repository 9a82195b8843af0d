using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// A saved selection filter: the categories it covers, its tree of conditions and the options
    /// that control how it collects and acts on elements. Filters are stored as XML.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial class SelectionFilter
    {
        private SelectionFilterOperation rootOperation = new SelectionFilterOperation { OperationType = SelectionFilterOperationType.And };

        /// <summary>
        /// The name given to a filter the user composes by hand instead of picking a saved one.
        /// </summary>
        internal static string CustomName => Properties.Resources.CustomFilterName;

        /// <summary>
        /// Categories whose elements are containers; their members are collected instead of them
        /// when ExpandAssembliesGroups is set.
        /// </summary>
        internal static BuiltInCategory[] AssemblyGroupCategories { get; } =
        {
            BuiltInCategory.OST_Assemblies,
            BuiltInCategory.OST_IOSModelGroups
        };

        /// <summary>
        /// Raised whenever a filter run moves to another phase.
        /// </summary>
        internal static event Action<SelectionFilter, Phase2> PhaseChanged;

        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string Name { get; set; }

        public string Group { get; set; }

        public string SubGroup { get; set; }

        public SelectionFilterAction Action { get; set; }

        public SelectionFilterAction DefaultAction { get; set; }

        public long[] CategoryIds { get; set; } = Array.Empty<long>();

        public bool ExpandAssembliesGroups { get; set; }

        public bool IncludeInsulation { get; set; }

        public bool IncludeNested { get; set; }

        public int Precision { get; set; }

        public bool CaseSensitiveConditions { get; set; }

        public bool ForceDotNotEvaluation { get; set; }

        public bool EnablePowerShell { get; set; }

        public bool IgnoreLinks { get; set; }

        public string[] LinkedModels { get; set; } = Array.Empty<string>();

        public bool IsReadOnly { get; set; }

        public bool IsEmbedded { get; set; }

        /// <summary>
        /// Filters read from the shared network folder are not saved back with the user's own.
        /// </summary>
        [XmlIgnore]
        public bool IsNetworkFilter { get; set; }

        /// <summary>
        /// The root of the condition tree. Every operation in the tree is pointed back at this
        /// filter when the root is set.
        /// </summary>
        public SelectionFilterOperation RootOperation
        {
            get => rootOperation;
            set
            {
                rootOperation = value;
                foreach (var operation in EnumerateOperations(value))
                {
                    operation.Filter = this;
                }
            }
        }

        /// <summary>
        /// The filter's name as shown in lists, prefixed by its group and sub group when set.
        /// </summary>
        internal string GetDisplayName()
        {
            return string.Join(" - ", new[] { Group, SubGroup, Name }.Where(part => !string.IsNullOrEmpty(part)));
        }

        internal string GetName() => Name;

        internal IEnumerable<BuiltInCategory> GetBuiltInCategories()
        {
            return (CategoryIds ?? Array.Empty<long>()).Select(id => (BuiltInCategory)id);
        }

        internal BuiltInCategory[] GetCategories() => GetBuiltInCategories().ToArray();

        /// <summary>
        /// The categories the filter covers.
        /// </summary>
        internal BuiltInCategory[] Categories => GetCategories();

        /// <summary>
        /// Two numbers count as equal when they differ by less than half a unit of the last
        /// decimal place the filter keeps (Precision).
        /// </summary>
        internal double Tolerance => 0.5 * Math.Pow(10, -Math.Max(0, Precision));

        /// <summary>
        /// Readies the filter for another run: values asked from the user or picked last time are
        /// asked again, native filters are built afresh, and every operation points back at this
        /// filter.
        /// </summary>
        internal void UpdateStateByRefresh()
        {
            RootOperation = RootOperation;
            foreach (var operation in EnumerateOperations(RootOperation))
            {
                operation.RunTimeOperandValue = null;
                operation.CachedRevitFilters.Clear();
            }
        }

        /// <summary>
        /// Before the filter is written: a filter without conditions gets an empty And root, and
        /// the operations of the tree are numbered afresh (parents before children, each child
        /// pointing at its parent's number) with no values left from a run.
        /// </summary>
        internal void IfDenormalizedNormalizeIt()
        {
            if (RootOperation == null)
            {
                RootOperation = new SelectionFilterOperation { OperationType = SelectionFilterOperationType.And };
            }

            int id = 0;
            Number(RootOperation, 0);

            void Number(SelectionFilterOperation operation, int parentId)
            {
                operation.Id = ++id;
                operation.ParentId = parentId;
                operation.RunTimeOperandValue = null;
                operation.Children = operation.Children ?? Array.Empty<SelectionFilterOperation>();
                foreach (var child in operation.Children)
                {
                    Number(child, operation.Id);
                }
            }
        }

        /// <summary>
        /// True when the element's category is covered and the condition tree accepts it. A filter
        /// without conditions accepts every element of its categories.
        /// </summary>
        internal bool IsMet(Element element)
        {
            if (element?.Category == null)
            {
                return false;
            }

            if (!GetBuiltInCategories().Contains((BuiltInCategory)element.Category.Id.Value))
            {
                return false;
            }

            return RootOperation == null || RootOperation.EvaluateElement(element) == OptionKind2.Eligible;
        }

        /// <summary>
        /// True when every category of the other filter is also covered by this one.
        /// </summary>
        internal bool IsContainingFilter(SelectionFilter other)
        {
            return other != null && other.GetBuiltInCategories().All(category => GetBuiltInCategories().Contains(category));
        }

        /// <summary>
        /// Returns the user data kept for this filter, adding an entry for it the first time.
        /// </summary>
        internal SelectionFilterUserData GetUserData()
        {
            var data = SelectionFilterStorage.GetRememberedData();
            var userData = data.UserData.FirstOrDefault(entry => string.Equals(entry.FilterId, Id));
            if (userData == null)
            {
                userData = new SelectionFilterUserData { FilterId = Id };
                data.UserData = data.UserData.Concat(new[] { userData }).ToArray();
            }

            return userData;
        }

        /// <summary>
        /// Gives the filter a new identity, so an imported copy does not share user data with the
        /// filter it came from.
        /// </summary>
        internal SelectionFilter RegenerateId()
        {
            Id = Guid.NewGuid().ToString();
            return this;
        }

        /// <summary>
        /// Copies this filter's options onto another object with properties of the same names.
        /// </summary>
        internal void CopyProperties(object target)
        {
            ReflectionExtensions.CopyProperties(this, target);
        }

        /// <summary>
        /// Collects the matching elements of the active document and applies the action to them.
        /// Returns how many elements were affected.
        /// </summary>
        internal int ApplyFilter(SelectionFilterAction action, Action refresh)
        {
            SetSelectionFilter(this, Phase2.First);
            try
            {
                UIDocument uiDocument = ColorizerSettingsKey.ActiveUIDocument;
                Document document = uiDocument.Document;
                List<ElementId> ids = new FilteredElementCollector(document, document.ActiveView.Id)
                    .WhereElementIsNotElementType()
                    .Where(IsMet)
                    .Select(element => element.Id)
                    .ToList();
                SetSelectionFilter(this, Phase2.Fourth);

                View view = document.ActiveView;
                switch (action)
                {
                    case SelectionFilterAction.Select:
                        uiDocument.Selection.SetElementIds(ids);
                        break;
                    case SelectionFilterAction.IsolateTemporary:
                        view.IsolateElementsTemporary(ids);
                        break;
                    case SelectionFilterAction.Hide:
                        RevitExtensions2.SafeRun(document, GetDisplayName(), () => view.HideElements(ids));
                        break;
                    case SelectionFilterAction.Show:
                        RevitExtensions2.SafeRun(document, GetDisplayName(), () => view.UnhideElements(ids));
                        break;
                    default:
                        uiDocument.Selection.SetElementIds(ids);
                        break;
                }

                GetUserData().LastUsed = DateTime.Now;
                refresh?.Invoke();
                return ids.Count;
            }
            finally
            {
                SetSelectionFilter(this, Phase2.Fourth);
            }
        }

        internal string ToXML() => SerializationExtensions.Serialize(this);

        /// <summary>
        /// Reads a filter from its XML form; empty text gives null.
        /// </summary>
        internal static SelectionFilter FromString(string xml)
        {
            return string.IsNullOrEmpty(xml) ? null : SerializationExtensions.Deserialize<SelectionFilter>(xml, true, true);
        }

        internal static SelectionFilter From(string xml) => FromString(xml);

        internal static SelectionFilter Load(string xml) => FromString(xml);

        /// <summary>
        /// Writes the filters to a file the user picks.
        /// </summary>
        internal static bool Export(IEnumerable<SelectionFilter> filters, string title)
        {
            return SelectionFilterApplication.SaveFilters(filters, title);
        }

        /// <summary>
        /// Moves the filter to a new phase and tells the listeners.
        /// </summary>
        internal static void SetSelectionFilter(SelectionFilter filter, Phase2 phase)
        {
            PhaseChanged?.Invoke(filter, phase);
        }

        private static IEnumerable<SelectionFilterOperation> EnumerateOperations(SelectionFilterOperation operation)
        {
            if (operation == null)
            {
                yield break;
            }

            yield return operation;
            foreach (var child in operation.Children ?? Array.Empty<SelectionFilterOperation>())
            {
                foreach (var descendant in EnumerateOperations(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}
