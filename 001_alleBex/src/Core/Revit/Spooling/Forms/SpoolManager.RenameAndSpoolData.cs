/*
 * Ties a spool manager's grid rows to Revit assembly instances and to rename and delete work. Each
 * SpoolManagerDataBase row is filled once from an assembly and its sheets, keeping original title
 * block and rotation values so edits can be detected. ValidateRename then writes the edited values
 * back through the row's parameter cache. Small nested helper classes hold one value each and
 * expose a predicate, which lets lookups such as FirstOrDefault and delegate-based iteration use
 * them. SpoolRenameAlgorithm is the base for rename strategies that produce and apply
 * SpoolRenameData records.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI;
using alleBex.Core.Spooling;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed partial class SpoolManager<TSpoolData> : SpoolManager
        where TSpoolData : SpoolManagerDataBase, new()
    {
        private sealed partial class DeleteContext
        {
            internal void DeleteSpools()
            {
                // Maps each spool marked for deletion to its assembly through GetSpoolAssemblyCopy
                // and passes each result to CollectSpoolElementIds.
                SequenceIterators.ForEach(spoolsToDelete.Select(DelegateCache.Instance.GetSpoolAssemblyCopy), DelegateCache.Instance.CollectSpoolElementIds);
            }

            /// <summary>
            /// Only removes the row from the manager's list; the Revit elements are not touched
            /// here.
            /// </summary>
            internal void RemoveSpool(TSpoolData spoolData)
            {
                Manager.SpoolsData.Remove(spoolData);
            }
        }

        private sealed class RenameContext
        {
            public SpoolManager<TSpoolData> owner;
            public SpoolRenameManager renamer;

            /// <summary>
            /// Finds the first row whose SpoolId equals the renamed spool's id and lets that row
            /// apply the rename; when no row matches, nothing changes.
            /// </summary>
            internal void RenameSpool(SpoolRenameData renamedSpool)
            {
                RenamedSpoolMatcher matcher = new RenamedSpoolMatcher();
                matcher.renamedSpool = renamedSpool;
                SpoolManagerDataBase spool = owner.SpoolsData.FirstOrDefault(matcher.MatchesRenamedSpool);
                if (spool == null)
                {
                    return;
                }
                spool.ApplyRename(renamer.Document, matcher.renamedSpool);
            }
        }

        private sealed class RenamedSpoolMatcher
        {
            public SpoolRenameData renamedSpool;

            internal bool MatchesRenamedSpool(TSpoolData data)
            {
                // The null-conditional yields null when the rename record has no Spool, so the
                // comparison is then against null.
                return data.SpoolId == renamedSpool.Spool?.SpoolId;
            }
        }

        private sealed class SpoolInstanceFilter
        {
            public TSpoolData spoolData;

            internal bool IsSpoolInstance(FamilyInstance instance)
            {
                // Reads the same instance parameter that InitializeSpool stores as LocationId,
                // with null when it is absent, and accepts the instance when that value begins
                // with the row's ToString().
                return StringExtensions.StartsWithOrdinal(RevitExtensions2.GetParameterValueOrDefault<string>(instance, StringResource.ReadString(51492), null, ParameterScope.Instance), spoolData.ToString());
            }
        }

        private sealed class ScopeBoxFilter
        {
            public string scopeBoxName;

            internal bool IsInScopeBox(Element element)
            {
                // string.Equals here is ordinal and case-sensitive, so "Box A" does not match "box
                // a".
                return string.Equals(element.Name, scopeBoxName);
            }
        }

        private struct LocationContext
        {
            public FamilyInstance[] locations;
        }
    }

    internal abstract partial class SpoolManagerDataBase : ISpoolData, IElementHolder<AssemblyInstance>, IStatusHolder, IRenamerNameProvider, ISpoolSettings
    {
        /// <summary>
        /// Called last by the internal InitializeSpool overload, so derived types see every base
        /// field already filled.
        /// </summary>
        public abstract void InitializeSpool(AssemblyInstance spool);
        public abstract void BindGridColumns<ElementType2>(GridView view, BulkUpdateToolbar<ElementType2> toolbar, Document document) where ElementType2 : SpoolManagerDataBase, new();
        public abstract void BuildToolbar(DevExpress.XtraBars.Bar bar, GridView view, Document document, Func<SpoolManagerDataBase[]> getSelectedSpoolsData);
        public abstract string[] GetParameterNames();
        protected SpoolManagerDataBase()
        {
            this.StatusInfo = new Core.Revit.UI.ChangeTracker(false, StringFuncCache.Cache);
        }
        public string SpoolSheetCondition { get; set; }
        public string SpoolName { get; set; }
        /// <summary>
        /// NameSource and SpoolSheetKey both come from ToString, so a derived ToString decides the
        /// sheet key as well.
        /// </summary>
        public string NameSource => this.ToString();
        public string PreFabPackageName { get; set; }
        public string SpoolSheetKey => SpoolingExtensions.NormalizeName(this.ToString());
        public string Level { get; private set; }
        public double Weight { get; private set; }
        public ViewSheet ViewSheet { get; set; }
        public string TitleBlock { get; set; }
        public string TitleBlockType { get; set; }
        public string TitleBlockOriginalValue { get; set; }
        public string TitleBlockTypeOriginalValue { get; set; }
        public string LocationId { get; set; }
        public double SpoolViewRotationAngle { get; set; }
        public double SpoolViewRotationAngleOriginalValue { get; set; }
        /// <summary>
        /// Reports a change in title block, title block type or, when a sheet exists, rotation
        /// angle. For example, an angle edited from 0 to 90 while ViewSheet is null still returns
        /// false.
        /// </summary>
        public bool IsModified
        {
            get
            {
                if (!string.Equals(this.TitleBlock, this.TitleBlockOriginalValue))
                {
                    return true;
                }
                if (!string.Equals(this.TitleBlockType, this.TitleBlockTypeOriginalValue))
                {
                    return true;
                }
                if (this.ViewSheet != null)
                {
                    // IsAlmostEqual allows a tolerance, so tiny floating differences from the
                    // parameter round-trip do not count as edits.
                    return !NumericExtensions.IsAlmostEqual(this.SpoolViewRotationAngle, this.SpoolViewRotationAngleOriginalValue, null);
                }
                return false;
            }
        }
        public ElementId SpoolId { get; private set; }
        internal AssemblyInstance Spool { get; private set; }
        public Core.Revit.UI.ChangeTracker StatusInfo { get; }
        AssemblyInstance IElementHolder<AssemblyInstance>.Element => this.Spool;
        public ParameterValueCache ParameterCache { get; private set; }
        public string SpoolStatus { get; set; }
        string IStatusHolder.Status { get => this.SpoolStatus; set => this.SpoolStatus = value; }
        /// <summary>
        /// Re-reads the element by SpoolId; the as-cast leaves Spool null if the element is missing
        /// or is not an assembly.
        /// </summary>
        internal AssemblyInstance CreateSpool()
        {
            AssemblyInstance element;
            this.Spool = element = DocumentProvider.Document.GetElement(this.SpoolId) as AssemblyInstance;
            return element;
        }
        internal void InitializeSpool(AssemblyInstance spool, ViewSheet[] sheets)
        {
            // Spool is set before the cache is built because the Predicate delegate handed to it
            // reads this.Spool.
            this.Spool = spool;
            this.SpoolId = spool.Id;
            this.ParameterCache = new ParameterValueCache(this.Spool, this.Predicate, true);
            this.SpoolName = spool.Name;
            this.PreFabPackageName = PackageController.GetPackageParameterValue(spool);
            // Picks the first sheet whose number begins with SpoolSheetKey; with key "A1", sheets
            // "A10" and "A1" both qualify and the earlier one in the array wins.
            this.ViewSheet = sheets.FirstOrDefault(HasValidSpoolName);
            SpoolSheetExtensions.LoadTitleBlocks(this);
            this.SpoolStatus = spool.TrackerStatus();
            this.SpoolViewRotationAngle = RevitExtensions2.GetParameterValueOrDefault<double>(spool, StringResource.ReadString(210551), 0.0, ParameterScope.Instance);
            // Original values are copied after LoadTitleBlocks and the rotation read, so
            // IsModified starts out false.
            this.TitleBlockOriginalValue = this.TitleBlock;
            this.TitleBlockTypeOriginalValue = this.TitleBlockType;
            this.SpoolViewRotationAngleOriginalValue = this.SpoolViewRotationAngle;
            this.SpoolSheetCondition = !string.IsNullOrEmpty(this.TitleBlock) ? SpoolManagerResources.SheetConditionAssigned : SpoolManagerResources.SheetConditionUnassigned;
            // Falls back to StringHolder.Text when the spool has no level.
            this.Level = SpoolingExtensions.GetSpoolLevel(spool)?.Name ?? StringHolder.Text;
            this.LocationId = RevitExtensions2.GetParameterValueOrDefault<string>(spool, StringResource.ReadString(51492), null, ParameterScope.Instance);
            // An assembly with no fabrication parts gets a weight of 0.
            this.Weight = SpoolingExtensions.GetFabricationParts(spool).Sum(part => part.Weight);
            this.InitializeSpool(spool);
        }
        /// <summary>
        /// Despite the name, this writes changes: it assigns the title block, sets the rotation
        /// parameter, updates sheets and commits the cache. It returns true only when no step added
        /// a failure message, while updated lists what succeeded.
        /// </summary>
        public bool ValidateRename(SpoolingConfigurationDataBase configuration, out HashSet<string> updated, out HashSet<string> failed)
        {
            failed = new HashSet<string>();
            updated = new HashSet<string>();
            if (TitleBlockAssignment.TryAssign(this.Spool, this.SpoolStatus, configuration.AutomaticTitleBlockAssignment, ((ISpoolSheetParameters)this.ParameterCache).TitleBlockType.Name))
            {
                updated.Add(SpoolManagerResources.TitleBlockLabel);
            }
            else
            {
                failed.Add(string.Format(SpoolManagerResources.UnableToSetFormat, SpoolManagerResources.TitleBlockLabel));
            }
            if (!RevitExtensions2.SetParameterValue(this.Spool, StringResource.ReadString(210551), this.SpoolViewRotationAngle, false, ParameterScope.Instance))
            {
                failed.Add(string.Format(SpoolManagerResources.UnableToSetFormat, StringResource.ReadString(210551)));
            }
            ((ISpoolSheetParameters)this.ParameterCache).UpdateSheets(configuration.AutomaticTitleBlockAssignment);
            // Commit comes after UpdateSheets so sheet updates made through the cache are
            // included.
            this.ParameterCache.CommitChanges();
            return EnumerableExtensions.IsEmpty(failed);
        }

        /// <summary>
        /// The base version does nothing, so RenameContext.RenameSpool has an effect only for
        /// derived rows that override it.
        /// </summary>
        public virtual void ApplyRename(Document document, SpoolRenameData revision)
        {
        }

        private Element[] Predicate()
        {
            // Supplies the assembly members the parameter cache works over.
            return RevitExtensions2.GetAssemblyMembers(this.Spool).ToArray();
        }

        private bool HasValidSpoolName(ViewSheet data)
        {
            return StringExtensions.StartsWithOrdinal(data.SheetNumber, SpoolSheetKey);
        }
    }

    /// <summary>
    /// A rename strategy: GenerateRenames builds rename records from a data source, and
    /// ApplyRenames, which does nothing unless overridden, writes them through a
    /// SpoolRenameManager.
    /// </summary>
    internal abstract class SpoolRenameAlgorithm
    {
        public abstract bool SupportsPreview { get; }
        public abstract IEnumerable<SpoolRenameData> GenerateRenames(SpoolRenameDataSource source);
        public abstract string GetAlgorithmName();
        protected SpoolRenameAlgorithm()
        {
        }
        /// <summary>
        /// Settable by callers; the base class never reads it.
        /// </summary>
        public Document Document { get; set; }
        public virtual void ApplyRenames(SpoolRenameManager manager, SpoolRenameData[] spoolData)
        {
        }
    }
}
