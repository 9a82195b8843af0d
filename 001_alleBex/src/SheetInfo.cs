/*
 * Groups model elements by their package parameter value into SheetInfo objects and writes each
 * group's name, level, title block and status back onto its elements. CollectSheets queries
 * non-type elements that pass the mark filter and groups them by package value. It builds one
 * SheetInfo per kept group through CreateSheet, which calls AssignElements to split assemblies
 * from other elements and derive the level text. GetElements, GetSpools and FindSheet cache their
 * results in fields: the first call queries the active document and later calls reuse the stored
 * array or sheet. ValidateSpool and TryRename then act on the active document through those cached
 * collections.
 */
#region Imports

using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Core.Revit.UI;

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace alleBex {
    internal sealed partial class SheetInfo : IStatusProvider, IStatusReporter, IRenamerNameProvider, ISheetInfo {
        /// <summary>
        /// Package value for the group; GetElements, GetSpools and IsThisSheet all compare against
        /// it.
        /// </summary>
        private string _name;

        private string _status;

        /// <summary>
        /// Set by the element constructor from a parameter, or by AssignElements from the levels of
        /// the grouped elements.
        /// </summary>
        private string _level;

        private string _titleBlock;

        private string _titleBlockType;

        /// <summary>
        /// Created in each constructor with a flag read from resource data and
        /// StringFuncCache.Cache, and never replaced afterwards.
        /// </summary>
        private readonly ChangeTracker _statusInfo;

        /// <summary>
        /// A null array means not loaded yet, which is what GetSpools and GetElements test for. An
        /// empty array is cached like any other and is not queried again.
        /// </summary>
        private AssemblyInstance[] _spools;
        private Element[] _elements;

        /// <summary>
        /// Filled by FindSheet; once it is non-null, FindSheet returns it without searching.
        /// </summary>
        private ViewSheet _viewSheet;

        /// <summary>
        /// Used by CreateSheet, which fills Name, status and the element arrays after construction.
        /// </summary>
        public SheetInfo() {
            _statusInfo = new ChangeTracker(ResourceData.ReadInt32(45412) != 0, StringFuncCache.Cache);
        }

        /// <summary>
        /// Reads the package value, status and level from one element. Spools and Elements stay
        /// null, so the first GetSpools or GetElements call loads them from the active document.
        /// </summary>
        public SheetInfo(Element element) {
            _statusInfo = new ChangeTracker(ResourceData.ReadInt32(45416) != 0, StringFuncCache.Cache);
            Name = PackageController.GetPackageParameterValue(element);
            StaticHolder1222.SetStatus(this, RevitExtensions2.GetParameterValueOrDefault<string>(element, StringResource.ReadString(207195), null, (ParameterScope)ResourceData.ReadInt32(45420)));
            Level = RevitExtensions2.GetParameterValueOrDefault<string>(element, StringResource.ReadString(207125), null, (ParameterScope)ResourceData.ReadInt32(45424));
        }

        public string Name {
            get {
                return _name;
            }
            set {
                _name = value;
            }
        }

        /// <summary>
        /// Recomputed on every read from the current Name.
        /// </summary>
        public string DisplayName {
            get {
                return BuildDisplayName();
            }
        }

        /// <summary>
        /// The name renames are matched against: the package's display name.
        /// </summary>
        public string NameSource => DisplayName;

        public string Status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }

        public string Level {
            get {
                return _level;
            }

            private set {
                _level = value;
            }
        }

        /// <summary>
        /// When a title block type is present this is ChosenTitleBlock's display text, otherwise
        /// the no-title-block tag; ApplySpoolParameters writes this value onto elements.
        /// </summary>
        public string TitleBlockName {
            get {
                if (!HasNoTitleBlockType) {
                    return ChosenTitleBlock.ToDisplayText();
                }
                return AmberFerry.GetNoTitleBlockTag();
            }
        }

        public string TitleBlock {
            get {
                return _titleBlock;
            }
            set {
                _titleBlock = value;
            }
        }

        public string TitleBlockType {
            get {
                return _titleBlockType;
            }
            set {
                _titleBlockType = value;
            }
        }

        public ChangeTracker StatusInfo {
            get {
                return _statusInfo;
            }
        }

        internal AssemblyInstance[] Spools {
            get {
                return _spools;
            }

            private set {
                _spools = value;
            }
        }

        internal Element[] Elements {
            get {
                return _elements;
            }

            private set {
                _elements = value;
            }
        }

        public ViewSheet ViewSheet {
            get {
                return _viewSheet;
            }
            set {
                _viewSheet = value;
            }
        }

        /// <summary>
        /// Looks the parameter up by name in the active document on each access and falls back to
        /// ElementIdCache.Cache when none is found. GetSheets uses this id even when it is given a
        /// different document.
        /// </summary>
        static private ElementId MarkParameterId {
            get {
                return RevitExtensions2.FindParameterByName(DocumentProvider.ActiveDocument, StringResource.ReadString(207100))?.Id ?? ElementIdCache.Cache;
            }
        }

        /// <summary>
        /// Builds a contains rule on the mark parameter with the same marker string that
        /// BuildDisplayName searches Name for.
        /// </summary>
        static ElementParameterFilter GetMarkFilter() {
            return new ElementParameterFilter(new FilterStringRule(new ParameterValueProvider(MarkParameterId),
                                                                   TauHolder.CreateContainsEvaluator(),
                                                                   StringResource.ReadString(207087),
                                                                   ResourceData.ReadInt32(45348) != 0),
                                              ResourceData.ReadInt32(45352) != 0);
        }

        /// <summary>
        /// With a null or empty spoolName, returns every sheet that passes the mark filter.
        /// Otherwise it compares the mark parameter with spoolName using an operator read from
        /// resource data.
        /// </summary>
        internal static ViewSheet[] GetSheets(Document document, string spoolName = null) {
            return new FilteredElementCollector(document).
                OfClass(typeof(ViewSheet)).
                WherePasses(StringExtensions.IsNullOrEmpty(spoolName)
                    ? GetMarkFilter()
                    : new ElementParameterFilter(RevitExtensions2.CreateParameterFilterRule(MarkParameterId,
                                                                                            (RevitExtensions2.FilterOperator)ResourceData.ReadInt32(45356),
                                                                                            spoolName))).
                Cast<ViewSheet>().
                ToArray();
        }

        /// <summary>
        /// With a filterValue, only the group whose key equals it is kept. Without one, a resource
        /// flag keeps or drops every group alike. Keys come from PackageController, so elements
        /// with the same package value share one SheetInfo.
        /// </summary>
        public static SheetInfo[] CollectSheets(Document document, bool loadElements = false, bool loadSheets = false, string filterValue = null) {
            SheetInfo[] sheets = new FilteredElementCollector(document).
                WhereElementIsNotElementType().
                WherePasses(GetMarkFilter()).
                GroupBy(element => PackageController.GetPackageParameterValue(element)).
                Where(elementGroup => !StringExtensions.IsNullOrEmpty(filterValue)
                    ? elementGroup.Key == filterValue
                    : ResourceData.ReadInt32(107608) != 0).
                Select(CreateSheet).
                ToArray();
            // Runs per sheet after every sheet has been built, so each sheet's arrays come from
            // AssignElements.
            if (loadElements) {
                foreach (SheetInfo sheet in sheets) {
                    sheet.GetElements(ResourceData.ReadInt32(107584) != 0);
                    sheet.GetSpools();
                }
            }
            if (loadSheets) {
                // Queries the sheets once and shares that array across every SheetInfo, so
                // FindSheet does not run a collector per sheet.
                ViewSheet[] viewSheets = GetSheets(document, StringHolder.Text);
                foreach (SheetInfo sheet in sheets) {
                    sheet.FindSheet(viewSheets);
                }
            }

            return sheets;
        }

        /// <summary>
        /// GroupBy never yields an empty group, so First() always has an element to read the status
        /// parameter from.
        /// </summary>
        private static SheetInfo CreateSheet(IGrouping<string, Element> elementGroup) {
            SheetInfo sheet = new SheetInfo();
            sheet.Name = elementGroup.Key;
            StaticHolder1222.SetStatus(sheet, RevitExtensions2.GetParameterValueOrDefault<string>(elementGroup.First(), StringResource.ReadString(207195), null, (ParameterScope)ResourceData.ReadInt32(107580)));
            sheet.AssignElements(elementGroup);
            return sheet;
        }

        /// <summary>
        /// Both arrays are assigned before GetAllElements runs, so GetSpools and GetElements return
        /// them instead of querying. The input is enumerated twice, so a lazy sequence is evaluated
        /// twice.
        /// </summary>
        internal void AssignElements(IEnumerable<Element> elements) {
            Spools = elements.OfType<AssemblyInstance>().ToArray();
            Elements = elements.Where(IsNotAssembly).ToArray();
            // Levels are grouped by Id, so two elements on level A and one on level B count as two
            // levels.
            IEnumerable<Level> levels = GetAllElements(ResourceData.ReadInt32(45360) != 0)
                .Select(element => RevitExtensions2.GetLevel(element))
                .Where(level => RevitExtensions2.IsValid((Element)level))
                .GroupBy(level => level.Id)
                .Select(levelGroup => levelGroup.First());

            string levelName;
            // At or below the resource threshold, the first level's name is used, or
            // StringHolder.Text when no valid level exists; above it, the multiple-levels text is
            // used.
            if (levels.Count() <= ResourceData.ReadInt32(45364)) {
                Level level = levels.FirstOrDefault();
                levelName = (object)level == null ? StringHolder.Text : level.Name;
            }
            else {
                levelName = SharedHolder522.GetSheetMultipleLevelsText();
            }
            Level = levelName;
        }

        /// <summary>
        /// The cached array holds every match regardless of includeAuxiliary. When it is false,
        /// centre-line and insulation elements are filtered against resource flags on each call,
        /// and a new array is returned.
        /// </summary>
        internal Element[] GetElements(bool includeAuxiliary = true) {
            if (Elements == null) {
                // Queries non-type elements through an AssemblyInstance class filter whose
                // inversion flag comes from resource data, a mark rule against Name, and a
                // usability check, then drops assemblies.
                Elements = new FilteredElementCollector(DocumentProvider.ActiveDocument).
                    WhereElementIsNotElementType().
                    WherePasses(new ElementClassFilter(typeof(AssemblyInstance), ResourceData.ReadInt32(45376) != 0)).
                    WherePasses(new ElementParameterFilter(RevitExtensions2.CreateParameterFilterRule(MarkParameterId,
                                                                                                      (RevitExtensions2.FilterOperator)ResourceData.ReadInt32(45380),
                                                                                                      Name))).
                    Where(element => (RevitExtensions2.IsUsableElement(element) ? 1 : 0) == ResourceData.ReadInt32(107588)).
                    Where(IsNotAssembly).
                    ToArray();
            }

            if (!includeAuxiliary) {
                return Elements.
                    Where(element => (RevitExtensions2.IsCenterLine(element) ? 1 : 0) == ResourceData.ReadInt32(107592)).
                    Where(element => (RevitExtensions2.IsInsulation(element) ? 1 : 0) == ResourceData.ReadInt32(107596)).
                    ToArray();
            }
            return Elements;
        }

        /// <summary>
        /// Follows the same lazy pattern as GetElements, keyed on Name, and stores the result in
        /// Spools.
        /// </summary>
        internal AssemblyInstance[] GetSpools() {
            AssemblyInstance[] spools = Spools;
            if (spools == null) {
                spools = new FilteredElementCollector(DocumentProvider.ActiveDocument).
                    WhereElementIsNotElementType().
                    WherePasses(new ElementClassFilter(typeof(AssemblyInstance), ResourceData.ReadInt32(45384) != 0)).
                    WherePasses(new ElementParameterFilter(RevitExtensions2.CreateParameterFilterRule(MarkParameterId,
                                                                                                      (RevitExtensions2.FilterOperator)ResourceData.ReadInt32(45388),
                                                                                                      Name))).
                    OfType<AssemblyInstance>().
                    ToArray();
                Spools = spools;
            }

            return spools;
        }

        /// <summary>
        /// Order is spool members, then the spools themselves when includeSpools is true, then
        /// loose elements. Duplicates are not removed here.
        /// </summary>
        internal Element[] GetAllElements(bool includeSpools = false) {
            AssemblyInstance[] spools = GetSpools();
            return spools.SelectMany(spool => RevitExtensions2.GetAssemblyMembers(spool)).
                Concat(includeSpools ? Spools : Array.Empty<AssemblyInstance>()).
                Concat(GetElements(ResourceData.ReadInt32(45392) != 0)).
                ToArray();
        }

        /// <summary>
        /// Stores the first sheet whose package value equals Name. If none matches, ViewSheet stays
        /// null and a later call searches again.
        /// </summary>
        internal ViewSheet FindSheet(IEnumerable<ViewSheet> viewSheets = null) {
            if ((object)ViewSheet == null) {
                if (viewSheets == null) {
                    // Without a supplied list, only sheets whose mark matches Name are fetched.
                    viewSheets = GetSheets(DocumentProvider.ActiveDocument, Name);
                }
                ViewSheet = viewSheets.FirstOrDefault(IsThisSheet);
            }
            return ViewSheet;
        }

        /// <summary>
        /// TryExecute runs SetPackage with Name and the spools plus elements, then
        /// ScheduleTransaction for this sheet; its outcome and message are returned as they are.
        /// </summary>
        internal bool TryRename(out string message) {
            AssemblyViewPackage package = new AssemblyViewPackage(DocumentProvider.ActiveDocument,
                                                                  BandHeaderBuilder.GetTitleBlock(this),
                                                                  NuAnchor.GetTitleBlockType(this));
            return package.TryExecute(out message,
                () => package.SetPackage(Name, GetSpools().Cast<Element>().Concat(GetElements(ResourceData.ReadInt32(107612) != 0)).ToArray()),
                () => package.ScheduleTransaction(this),
                null,
                ResourceData.ReadInt32(45396) != 0);
        }

        /// <summary>
        /// Name must be non-null, because Contains is called on it. A Name without the marker is
        /// returned unchanged; otherwise Name and the marker's length go to
        /// SingletonHolder1298.Substring.
        /// </summary>
        public string BuildDisplayName() {
            if (!Name.Contains(StringResource.ReadString(207087))) {
                return Name;
            }
            return SingletonHolder1298.Substring(Name, Slot023.GetLength(StringResource.ReadString(207087)));
        }

        /// <summary>
        /// With a target, only the spool with the same Id is kept; without one, a resource flag
        /// keeps all spools or none. When no spool and no element remains, it returns a
        /// resource-defined result before writing anything.
        /// </summary>
        internal bool ValidateSpool(AssemblyInstance targetAssembly = null, bool includeNested = false) {
            AssemblyInstance[] spools = GetSpools().
                Where(spool => (object)targetAssembly != null
                    ? spool.Id == targetAssembly.Id
                    : ResourceData.ReadInt32(107644) != 0).
                ToArray();
            if (EnumerableExtensions.IsNullOrEmpty<AssemblyInstance>(spools)) {
                if (EnumerableExtensions.IsNullOrEmpty<Element>(GetElements(ResourceData.ReadInt32(45400) != 0))) {
                    return ResourceData.ReadInt32(45404) != 0;
                }
            }

            // Reads the ViewSheet field as it stands; FindSheet is what sets it.
            AssemblyViewPackage.UpdateParameter(DocumentProvider.ActiveDocument, PackageController.GetPackageParameterValue(ViewSheet), Name);
            // ToArray forces every element to be written before All checks the results, because
            // All alone would stop at the first false and skip the remaining elements.
            bool succeeded = spools.
                Concat<Element>(spools.SelectMany(spool => RevitExtensions2.GetAssemblyMembers(spool))).
                Concat(GetElements(ResourceData.ReadInt32(45408) != 0).Where(IsNotAssembly)).
                SelectMany(element => RevitExtensions2.GetNestedElements(element, ResourceData.ReadInt32(107600) != 0, ResourceData.ReadInt32(107604) != 0)).
                Select(element => ApplySpoolParameters(element, includeNested)).
                ToArray().
                All(result => result);
            // The cache reload uses the first spool's document and is skipped when the selection
            // is empty.
            if (spools.Any()) {
                SpoolManagerBase.LoadDocumentSpoolCache(spools.First().Document);
            }
            return succeeded;
        }

        /// <summary>
        /// When includeNested is true, nothing is written, and the result comes from one of two
        /// resource flags depending on whether the element has package parameters.
        /// </summary>
        private bool ApplySpoolParameters(Element element, bool includeNested) {
            if (!includeNested || !PackageController.HasPackageParameters(element)) {
                if (!includeNested) {
                    // The non-short-circuit & makes all four writes run even when an earlier one
                    // fails, and the result is true only if all four succeed.
                    return RevitExtensions2.SetParameterValue(element, StringResource.ReadString(207100), Name, ResourceData.ReadInt32(107648) != 0, (ParameterScope)ResourceData.ReadInt32(107652)) &
                           RevitExtensions2.SetParameterValue(element, StringResource.ReadString(207125), Level, ResourceData.ReadInt32(107656) != 0, (ParameterScope)ResourceData.ReadInt32(107660)) &
                           RevitExtensions2.SetParameterValue(element, StringResource.ReadString(207156), TitleBlockName, ResourceData.ReadInt32(107664) != 0, (ParameterScope)ResourceData.ReadInt32(107668)) &
                           RevitExtensions2.SetParameterValue(element, StringResource.ReadString(207195), SingletonHolder100.GetStatus(this), ResourceData.ReadInt32(107672) != 0, (ParameterScope)ResourceData.ReadInt32(107676));
                }
                return ResourceData.ReadInt32(107680) != 0;
            }
            return ResourceData.ReadInt32(107684) != 0;
        }

        /// <summary>
        /// Plain string equality on the package value, so the match is case-sensitive.
        /// </summary>
        private bool IsThisSheet(ViewSheet viewSheet) {
            return PackageController.GetPackageParameterValue(viewSheet) == Name;
        }
    }
}
