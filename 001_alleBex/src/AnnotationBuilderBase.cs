/*
 * Sets up a title block sheet and the specs for its views. The constructor loads the title block
 * family when needed and picks a symbol from it. It then runs the subclass hooks in a fixed order
 * and fills one spec array per view kind through abstract factory methods that subclasses supply.
 * The title block id and crop box are built lazily on first access and then cached. One static
 * default 3D view is shared by all instances and is rebuilt when it becomes invalid or another
 * document asks for it.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    /// <summary>
    /// Base class that sets up a title block sheet and its views
    /// </summary>
    abstract partial class AnnotationBuilderBase
    {
        private readonly Document document;
        private readonly Family titleBlockFamily;
        private readonly FamilySymbol titleBlockType;
        private readonly string titleBlockFamilyName;
        private readonly string titleBlockTypeName;
        private readonly bool assignTemplate;
        /// <summary>
        /// Static, so all builders share it; read and replaced only through GetDefault3DView.
        /// </summary>
        private static View3D defaultView3D;
        /// <summary>
        /// Stays null until TitleBlockId is first read.
        /// </summary>
        private ElementId titleBlockId;
        /// <summary>
        /// Stays null until CropBox is first read.
        /// </summary>
        private BoundingBoxXYZ cropBox;
        private Dictionary<string, AnnotationRecord[]> viewPlacementInfos;
        private ViewSheet viewSheet;

        private readonly ScheduleCreatorBase[] scheduleSpecs;
        /// <summary>
        /// Assigned twice in the constructor when extra 3D specs are appended, which readonly
        /// allows inside a constructor.
        /// </summary>
        private readonly View3DCreator[] ortho3dViews;
        private readonly PlanSpec[] planSpecs;
        private readonly SectionCreator[] sectionSpecs;
        private readonly OffsetSectionCreator[] elevationSpecs;
        private readonly List<string> errorMessages = new List<string>();
        private Action closeSheetAction;

        #region Virtual Methods

        protected abstract bool ResolveAssignTemplate();
        protected abstract (string, string) GetTitleBlockNames();
        protected abstract void ApplyViewSettings(View view);
        protected abstract void SetParameter(string parameterName, string parameterValue);
        protected abstract ElementId FindTypeId(string name);
        protected abstract bool HasParameter(string name);
        protected abstract BoundingBoxXYZ CreateCropBox();
        protected abstract ElementId CreateTitleBlockId();
        protected abstract View3DCreator CreateViewTemplate(AnnotationRecord info);
        protected abstract View3D Create3DView(View3DCreator spec);
        protected abstract PlanSpec CreatePlanSpec(AnnotationRecord info);
        protected abstract ViewPlan CreatePlan(PlanSpec spec);
        protected abstract SectionCreator CreateSectionSpec(AnnotationRecord info);
        protected abstract ViewSection CreateSection(SectionCreator spec);
        protected abstract OffsetSectionCreator CreateElevationSpec(AnnotationRecord info);
        protected abstract ViewSection CreateElevation(OffsetSectionCreator spec, IEnumerable<ViewPlan> planViews, ElevationMarker marker);
        protected abstract ScheduleCreatorBase BuildRecord(AnnotationRecord info);
        protected abstract ViewSchedule CreateSchedule(ScheduleCreatorBase spec);

        #endregion Virtual Methods

        #region Constructors

        /// <summary>
        /// The abstract and virtual members called here run before the derived constructor body, so
        /// overrides must not rely on fields that the derived constructor sets.
        /// </summary>
        protected AnnotationBuilderBase(Document document, string titleBlockFamilyName, string titleBlockTypeName)
        {
            this.document = document;
            this.titleBlockFamilyName = titleBlockFamilyName;
            this.titleBlockTypeName = titleBlockTypeName;

            StaticHolder91.Invoke().LogDebug(SharedHolder05.Invoke(StringResource.ReadString(48807), TitleBlockFamilyName, StringResource.ReadString(48852), titleBlockTypeName));
            // The reload flag comes from a resource integer and counts as true when it is
            // non-zero.
            titleBlockFamily = RevitExtensions2.LoadFamilyIfNeeded(Document, TitleBlockFamilyName, "", ResourceData.ReadInt32(8660) != 0, FamilyLoadOptionsRegistry.FamilyLoadOptions);

            Family family = TitleBlockFamily;
            // When no family is loaded, the shared fallback symbol is used. Otherwise the first
            // symbol accepted by ShouldIncludeSymbol is taken, which leaves null when none
            // matches.
            titleBlockType = family is null
                ? FamilySymbolHolder.Symbol
                : RevitExtensions2.ToElements(Holder465.Invoke(family), Document).Cast<FamilySymbol>().FirstOrDefault(ShouldIncludeSymbol);
            // OnInitialized runs before ResolveAssignTemplate and BuildViewGroups, so state set in
            // the hook is already in place for both.
            OnInitialized();
            assignTemplate = ResolveAssignTemplate();
            BuildViewGroups();

            // Generate Components
            scheduleSpecs = GetAllElevationViews();
            // Each call filters by one group name and maps every record through the given factory
            // into a spec array.
            ortho3dViews = GetViewsOfType<View3DCreator>(StringResource.ReadString(48859), CreateViewTemplate);

            // The second 3D group is appended after the first one. For example, 2 specs plus 3
            // specs give 5, with the appended specs at indices 2 to 4.
            if (IsEnabled)
            {
                var elevationViews = GetViewsOfType<View3DCreator>(StringResource.ReadString(48874), CreateViewTemplate);
                // An empty group is neither logged nor concatenated, so the array is not rebuilt.
                if (elevationViews.Any())
                {
                    StaticHolder91.Invoke().LogDebug(MessageFormatter.Invoke(StringResource.ReadString(48891), StringResource.ReadString(48874), elevationViews.Length));
                    ortho3dViews = ortho3dViews.Concat(elevationViews).ToArray();
                }
            }

            // Plan, section and elevation specs each come from their own group and factory, in
            // this order.
            planSpecs = GetViewsOfType<PlanSpec>(StringResource.ReadString(48402), CreatePlanSpec);
            sectionSpecs = GetViewsOfType<SectionCreator>(StringResource.ReadString(48950), CreateSectionSpec);
            elevationSpecs = GetViewsOfType<OffsetSectionCreator>(StringResource.ReadString(48975), CreateElevationSpec);

            StaticHolder91.Invoke().LogInfo(MessageFormatter.Invoke(StringResource.ReadString(49004), StringResource.ReadString(49021), SharedHolder492.Get(Lotus.Invoke(this))));
        }

        #endregion Constructors

        #region Main Document Setup

        private static (HashSet<string>, HashSet<string>) ignoredParameterSets = (new HashSet<string>(), new HashSet<string>());

        protected internal Document Document => document;

        internal Family TitleBlockFamily => titleBlockFamily;

        internal FamilySymbol TitleBlockType => titleBlockType;

        internal string TitleBlockFamilyName => titleBlockFamilyName;

        internal string TitleBlockTypeName => titleBlockTypeName;

        protected internal bool AssignTemplate => assignTemplate;

        internal static View3D GetDefault3DView(Document document)
        {
            // Created on first request, and again when the cached view belongs to a different
            // document; later calls for the same document return the cached view.
            if (defaultView3D is null || !defaultView3D.IsValidObject || !defaultView3D.Document.Equals(document))
            {
                StaticHolder91.Invoke()?.LogInfo(StringResource.ReadString(47122));
                // The view name is built from resource strings together with the current UI
                // language.
                defaultView3D = RevitExtensions2.CreateDefault3DView(document, SingletonHolder055.Invoke(StringResource.ReadString(47213), ApplicationBase.CurrentLanguage, StringResource.ReadString(47250)));
                StaticHolder91.Invoke()?.LogInfo(Canyon3.Invoke(StringResource.ReadString(47285), SingletonHolder046.Get(defaultView3D)));
                // The reset callback is stored in DelegateCache.OnClear the first time and reused
                // on every later subscription.
                Holder0744.Invoke().Subscribe(StringResource.ReadString(47290), DelegateCache.OnClear ?? (DelegateCache.OnClear = DelegateCache.Instance.ResetStaticCache));
            }

            return defaultView3D;
        }

        /// <summary>
        /// CreateTitleBlockId runs on first access only. If it returns null, it runs again on the
        /// next access.
        /// </summary>
        protected ElementId TitleBlockId => titleBlockId ?? (titleBlockId = CreateTitleBlockId());

        /// <summary>
        /// Works the same lazy way as TitleBlockId, but with CreateCropBox.
        /// </summary>
        protected BoundingBoxXYZ CropBox => cropBox ?? (cropBox = CreateCropBox());

        /// <summary>
        /// Default no-op hook that subclasses can override. It is called from the base constructor
        /// before the specs are gathered.
        /// </summary>
        protected virtual void OnInitialized()
        {
        }

        /// <summary>
        /// Anyone can read the map, but only code in the same assembly can replace it.
        /// </summary>
        protected internal Dictionary<string, AnnotationRecord[]> ViewPlacementInfos { get => viewPlacementInfos; internal set => viewPlacementInfos = value; }

        #endregion Main Document Setup
    }
}
